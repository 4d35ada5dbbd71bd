// Stand-in for the Unity engine, not Unity: sound, look, animation and camera components that keep
// their state and play or show nothing, and the inspector attributes.
using System;

namespace UnityEngine
{
    public class AudioSource : Behaviour
    {
        public float pitch = 1;
        public bool isPlaying;
        public void Play() => isPlaying = true;
        public void Pause() => isPlaying = false;
    }

    public class Material : Object
    {
        public Color color = new Color(1, 1, 1, 1);
    }

    public class Renderer : Component
    {
        public bool enabled = true;
        public Material material = new Material();
    }

    public class Animation : Behaviour
    {
        public string playing;
        public bool Play(string animation) { playing = animation; return true; }
    }

    public class Camera : Behaviour
    {
        // The scene's first active camera.
        public static Camera main => (Camera)GameObject.sceneObjects.Find(go => go.active && go.GetComponent(typeof(Camera)))?.GetComponent(typeof(Camera));
    }

    public class AddComponentMenu : Attribute
    {
        public AddComponentMenu(string menuName) { }
    }

    public class HideInInspector : Attribute { }
}
