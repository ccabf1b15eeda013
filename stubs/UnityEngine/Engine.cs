// Stands in for the Unity engine's time, input, GUI, scene loading, logging and preferences: only
// the members that src/ and example/ call. Loading a scene is only written as one line; the host
// (example/) sets time and input.
using System.IO;

namespace UnityEngine
{
    public static class Time
    {
        public static float time;
        public static float deltaTime;
        public static float timeScale = 1;
        public static float fixedDeltaTime = 0.02f;
        public static int frameCount;
    }

    public static class Input
    {
        public static Vector3 acceleration;
        public static bool anyKey;
        public static bool mouseButton0Down;
        public static Touch[] touches = new Touch[0];
        public static int touchCount { get { return touches.Length; } }
        public static Touch GetTouch(int index) { return touches[index]; }
        public static bool GetMouseButtonDown(int button) { return button == 0 && mouseButton0Down; }
    }

    public struct Touch
    {
        public TouchPhase phase;
    }

    public enum TouchPhase { Began, Ended = 3 }

    public static class GUI
    {
        /// <summary>The text or the Texture's name of the button pressed in this OnGUI pass.</summary>
        public static string pressed;
        public static bool Button(Rect position, string text) { return text == pressed; }
        public static bool Button(Rect position, Texture image) { return image != null && image.name == pressed; }
    }

    public static class Application
    {
        public static void LoadLevel(int index) { Object.Say("LoadLevel " + index); }
        public static void LoadLevel(string name) { Object.Say("LoadLevel " + name); }
        public static AsyncOperation LoadLevelAsync(string levelName)
        {
            Object.Say("LoadLevelAsync " + levelName);
            return new AsyncOperation();
        }
    }

    /// <summary>A scene load, done by the frame after the one it began in.</summary>
    public class AsyncOperation
    {
        readonly int frame = Time.frameCount;
        public bool isDone { get { return Time.frameCount > frame; } }
    }

    public class WaitForSeconds
    {
        public readonly float until;
        public WaitForSeconds(float seconds) { until = Time.time + seconds; }
    }

    public static class Debug
    {
        public static void Log(object message) { Object.Say(message); }
    }

    public static class PlayerPrefs
    {
        /// <summary>Writes the preferences file into the working directory; nothing in src/ sets a key.</summary>
        public static void Save() { File.WriteAllText("PlayerPrefs.txt", ""); }
    }
}
