// Stand-in for the Unity engine, not Unity: objects, components and transforms, with only the
// members that the game's scripts and the example host use. A scene is the flat list of objects in
// GameObject.sceneObjects; there is no parenting.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Object
    {
        public string name;
        bool destroyed;

        // False for null and for a destroyed object, as Unity's is.
        public static implicit operator bool(Object o) => o is not null && !o.destroyed;

        public static void Destroy(Object o)
        {
            o.destroyed = true;
            if (o is GameObject go) GameObject.sceneObjects.Remove(go);
            else if (o is Component c) c.gameObject.components.Remove(c);
        }

        // Copies the object and its components into the scene, placed at position.
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            var source = (GameObject)original;
            var copy = new GameObject(source.name + "(Clone)") { active = source.active };
            copy.components.Clear();
            foreach (var c in source.components)
            {
                var clone = (Component)((Object)c).MemberwiseClone();
                clone.gameObject = copy;
                copy.components.Add(clone);
            }
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            return copy;
        }
    }

    public class GameObject : Object
    {
        // The objects of the loaded scene, active or not; a new object joins it.
        public static readonly List<GameObject> sceneObjects = new List<GameObject>();
        internal readonly List<Component> components = new List<Component>();
        public bool active = true;

        public GameObject(string name)
        {
            this.name = name;
            AddComponent<Transform>();
            sceneObjects.Add(this);
        }

        // Finds active objects only, as Unity's does.
        public static GameObject Find(string name) => sceneObjects.Find(go => go.active && go.name == name);

        public GameObject gameObject => this;
        public Transform transform => (Transform)GetComponent(typeof(Transform));
        public GUITexture guiTexture => (GUITexture)GetComponent(typeof(GUITexture));
        public Renderer renderer => (Renderer)GetComponent(typeof(Renderer));
        public Animation animation => (Animation)GetComponent(typeof(Animation));

        public T AddComponent<T>() where T : Component, new()
        {
            var c = new T { gameObject = this };
            components.Add(c);
            return c;
        }

        public Component GetComponent(Type type) => components.Find(type.IsInstanceOfType);
        public Component GetComponent(string type) => components.Find(c => c.GetType().Name == type);
        public Component[] GetComponents(Type type) => components.FindAll(type.IsInstanceOfType).ToArray();
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public Rigidbody rigidbody => (Rigidbody)GetComponent(typeof(Rigidbody));
        public AudioSource audio => (AudioSource)GetComponent(typeof(AudioSource));
        public GUITexture guiTexture => gameObject.guiTexture;
        public Renderer renderer => gameObject.renderer;
        public Animation animation => gameObject.animation;
        public bool active { get => gameObject.active; set => gameObject.active = value; }
        public Component GetComponent(Type type) => gameObject.GetComponent(type);
        public Component GetComponent(string type) => gameObject.GetComponent(type);
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        public static void print(object message) => Console.Error.WriteLine(message);
    }

    // World space only: with no parents, the local position is the position.
    public class Transform : Component
    {
        public Vector3 position;
        public Quaternion rotation = Quaternion.identity;
        public Vector3 localScale = new Vector3(1, 1, 1);
        public Vector3 localPosition { get => position; set => position = value; }
        public Vector3 up => rotation * new Vector3(0, 1, 0);
        public Vector3 right => rotation * new Vector3(1, 0, 0);

        public Vector3 TransformPoint(Vector3 p) =>
            position + rotation * new Vector3(p.x * localScale.x, p.y * localScale.y, p.z * localScale.z);

        public Vector3 InverseTransformPoint(Vector3 p)
        {
            var local = rotation.Inverse() * (p - position);
            return new Vector3(local.x / localScale.x, local.y / localScale.y, local.z / localScale.z);
        }

        // Turns by Euler angles about the object's own axes.
        public void Rotate(float x, float y, float z) => rotation = rotation * Quaternion.Euler(x, y, z);

        public void RotateAround(Vector3 point, Vector3 axis, float angle)
        {
            var turn = Quaternion.AngleAxis(angle, axis);
            position = point + turn * (position - point);
            rotation = turn * rotation;
        }

        // Faces the target with no roll, the world's up kept up.
        public void LookAt(Transform target)
        {
            var d = target.position - position;
            float yaw = MathF.Atan2(d.x, d.z) * Mathf.Rad2Deg;
            float pitch = -MathF.Atan2(d.y, MathF.Sqrt(d.x * d.x + d.z * d.z)) * Mathf.Rad2Deg;
            rotation = Quaternion.Euler(pitch, yaw, 0);
        }
    }
}
