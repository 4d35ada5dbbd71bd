// Stand-in for the Unity engine, not Unity: input, screen, time, application requests and saved
// values. The host sets the input, screen and time each frame and reads what the Application was asked.
using System.Collections.Generic;

namespace UnityEngine
{
    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

    public enum KeyCode { Escape }

    public struct Touch
    {
        public int fingerId;
        public Vector2 position;
        public TouchPhase phase;
    }

    public static class Input
    {
        public static Touch[] touches = new Touch[0];
        public static Vector3 mousePosition;
        // Set by the host for the frame in which they happen.
        public static readonly HashSet<int> mouseButtonsDown = new HashSet<int>(), mouseButtonsUp = new HashSet<int>();
        public static readonly HashSet<KeyCode> keysDown = new HashSet<KeyCode>();

        public static bool GetMouseButtonDown(int button) => mouseButtonsDown.Contains(button);
        public static bool GetMouseButtonUp(int button) => mouseButtonsUp.Contains(button);
        public static bool GetKeyDown(KeyCode key) => keysDown.Contains(key);
    }

    public static class Screen
    {
        public static int width, height;
    }

    public static class Time
    {
        public static float time, deltaTime;
    }

    // Records what it is asked; the host loads the level. Nothing ends the process or opens a browser.
    public static class Application
    {
        public static string levelToLoad, urlOpened;
        public static bool quitAsked;
        public static void LoadLevel(string name) => levelToLoad = name;
        public static void Quit() => quitAsked = true;
        public static void OpenURL(string url) => urlOpened = url;
    }

    // Kept in memory for the run.
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, int> ints = new Dictionary<string, int>();
        public static int GetInt(string key) => ints.TryGetValue(key, out var value) ? value : 0;
        public static void SetInt(string key, int value) => ints[key] = value;
    }
}
