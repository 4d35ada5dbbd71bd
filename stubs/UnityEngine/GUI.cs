// Stand-in for the Unity engine, not Unity: GUI elements that are hit-tested on the screen, and the
// immediate GUI calls. Nothing is rendered: GUI keeps the values set on it and draws nothing.
namespace UnityEngine
{
    public class Texture : Object { }

    public class Texture2D : Texture { }

    public class GUIElement : Behaviour
    {
        // The element's rect in screen pixels, bottom-left origin as touches are.
        public Rect pixelInset;
        public bool HitTest(Vector3 screenPosition) => pixelInset.Contains(screenPosition);
    }

    public class GUITexture : GUIElement
    {
        public Texture texture;
    }

    public class GUIText : GUIElement
    {
        public Color color = new Color(1, 1, 1, 1);
    }

    public static class GUI
    {
        public static Color color = new Color(1, 1, 1, 1);
        public static Matrix4x4 matrix;
        public static void DrawTexture(Rect position, Texture image) { }
    }

    public static class GUIUtility
    {
        public static void RotateAroundPivot(float angle, Vector2 pivotPoint) { }
    }
}
