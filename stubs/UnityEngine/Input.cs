// A plain stand-in for Unity's engine: Input (keys, buttons, axes, mouse, typed text), Screen,
// Application and PlayerPrefs kept in a file, written from what the scripts in src/ call.
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public enum KeyCode { None, Space, Tab, Escape, LeftShift }

    public static class Input
    {
        internal static readonly HashSet<string> held = new HashSet<string>();
        static HashSet<string> before = new HashSet<string>(), down = new HashSet<string>(), up = new HashSet<string>();
        internal static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
        internal static string typed = "";
        internal static bool clickRelease;
        static readonly Dictionary<string, string[]> buttons = new Dictionary<string, string[]>
        {
            { "Fire1", new[] { "left ctrl", "mouse 0" } },
            { "Fire2", new[] { "left alt", "mouse 1" } },
            { "Jump", new[] { "space" } },
        };

        public static Vector3 mousePosition;
        public static string inputString = "";

        internal static void Clear()
        {
            held.Clear(); before.Clear(); down.Clear(); up.Clear(); axes.Clear();
            typed = ""; inputString = ""; clickRelease = false; mousePosition = Vector3.zero;
        }

        internal static void BeginFrame()
        {
            down = new HashSet<string>(held.Except(before));
            up = new HashSet<string>(before.Except(held));
            before = new HashSet<string>(held);
            inputString = typed;
            typed = "";
        }

        static string Name(KeyCode key)
        {
            return key == KeyCode.LeftShift ? "left shift" : key.ToString().ToLowerInvariant();
        }

        /// <summary>
        /// An unknown key name gives false here; Unity throws an ArgumentException.
        /// </summary>
        public static bool GetKey(string name) { return held.Contains(name); }
        public static bool GetKeyDown(string name) { return down.Contains(name); }
        public static bool GetKeyUp(string name) { return up.Contains(name); }
        public static bool GetKey(KeyCode key) { return GetKey(Name(key)); }
        public static bool GetKeyDown(KeyCode key) { return GetKeyDown(Name(key)); }
        public static bool GetKeyUp(KeyCode key) { return GetKeyUp(Name(key)); }

        public static bool GetButton(string name) { return buttons[name].Any(GetKey); }
        public static bool GetButtonDown(string name) { return buttons[name].Any(GetKeyDown); }
        public static bool GetButtonUp(string name) { return buttons[name].Any(GetKeyUp); }
        internal static bool GetMouseButtonDown(int button) { return GetKeyDown("mouse " + button); }

        public static float GetAxis(string name)
        {
            float value;
            if (axes.TryGetValue(name, out value)) return value;
            // Keys give -1, 0 or 1 at once here; Unity's default Horizontal and Vertical axes ease
            // toward the held value over a few frames.
            if (name == "Horizontal") return (GetKey("d") || GetKey("right") ? 1 : 0) - (GetKey("a") || GetKey("left") ? 1 : 0);
            if (name == "Vertical") return (GetKey("w") || GetKey("up") ? 1 : 0) - (GetKey("s") || GetKey("down") ? 1 : 0);
            // An axis name that is not set up gives 0 here, where Unity throws an
            // ArgumentException.
            return 0;
        }
    }

    public static class Screen
    {
        public static int width { get { return (int)Engine.Screen.x; } }
        public static int height { get { return (int)Engine.Screen.y; } }
    }

    public static class Application
    {
        public static string loadedLevelName = "";
        public static void LoadLevel(string name) { Engine.levelToLoad = name; }
        /// <summary>
        /// Only sets Engine.QuitRequested; the Unity player closes the application.
        /// </summary>
        public static void Quit() { Engine.QuitRequested = true; }
    }

    public static class PlayerPrefs
    {
        static readonly Dictionary<string, int> ints = new Dictionary<string, int>();

        internal static void Load()
        {
            ints.Clear();
            if (!File.Exists(Engine.PlayerPrefsPath)) return;
            foreach (var line in File.ReadAllLines(Engine.PlayerPrefsPath))
            {
                int tab = line.LastIndexOf('\t');
                if (tab > 0) ints[line.Substring(0, tab)] = int.Parse(line.Substring(tab + 1));
            }
        }

        public static int GetInt(string key) { return GetInt(key, 0); }
        public static int GetInt(string key, int defaultValue)
        {
            int value;
            return ints.TryGetValue(key, out value) ? value : defaultValue;
        }
        public static void SetInt(string key, int value)
        {
            ints[key] = value;
            File.WriteAllLines(Engine.PlayerPrefsPath, ints.Select(p => p.Key + "\t" + p.Value));
        }
    }
}
