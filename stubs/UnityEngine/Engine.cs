// Stand-in for the Unity engine, which is not rebuilt here: its player loop, input, preferences,
// levels and settings, kept in memory. Input.Set and Engine.Frame are the host's part, which Unity
// itself does not have: a test or the example holds input and runs frames with them.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public static class Engine
    {
        // One frame of Unity's player loop: Start once before the first Update, for each enabled
        // behaviour of each object that is active in the hierarchy and still in the scene.
        public static void Frame(float deltaTime)
        {
            Time.deltaTime = deltaTime;
            foreach (var go in GameObject.scene.ToList())
            {
                foreach (var behaviour in go.components.OfType<MonoBehaviour>().ToList())
                {
                    if (!GameObject.scene.Contains(go) || !go.activeInHierarchy || !behaviour.enabled) continue;
                    if (!behaviour.started)
                    {
                        behaviour.started = true;
                        behaviour.Call("Start");
                    }
                    behaviour.Call("Update");
                }
            }
            Input.EndFrame();
        }
    }

    public static class Time
    {
        public static float deltaTime { get; internal set; }
    }

    public static class Input
    {
        static readonly Dictionary<string, float> now = new Dictionary<string, float>();
        static readonly Dictionary<string, float> last = new Dictionary<string, float>();

        // Holds a button (1 or 0) or an axis (-1, 0 or 1) at that value until it is set again.
        public static void Set(string name, float value) => now[name] = value;

        public static float GetAxisRaw(string name) => now.GetValueOrDefault(name);
        public static bool GetButton(string name) => GetAxisRaw(name) != 0;
        public static bool GetButtonDown(string name) => GetButton(name) && last.GetValueOrDefault(name) == 0;

        public static void ResetInputAxes()
        {
            now.Clear();
            last.Clear();
        }

        internal static void EndFrame()
        {
            last.Clear();
            foreach (var input in now) last[input.Key] = input.Value;
        }
    }

    public static class PlayerPrefs
    {
        static readonly Dictionary<string, float> floats = new Dictionary<string, float>();

        public static float GetFloat(string key) => floats.GetValueOrDefault(key);
        public static void SetFloat(string key, float value) => floats[key] = value;
        public static void DeleteAll() => floats.Clear();
    }

    public static class Application
    {
        public static string loadedLevelName { get; private set; }
        public static bool isPlaying { get; private set; } = true;

        public static void LoadLevel(string name)
        {
            GameObject.scene.Clear();
            loadedLevelName = name;
        }

        public static void Quit() => isPlaying = false;
    }

    public static class QualitySettings
    {
        static int level;

        public static void SetQualityLevel(int index) => level = index;
        public static int GetQualityLevel() => level;
    }

    public static class AudioListener
    {
        public static float volume { get; set; }
    }
}
