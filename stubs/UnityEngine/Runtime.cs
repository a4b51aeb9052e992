// Stand-in for the Unity engine: time, input state set by the host, logging, random numbers,
// preferences kept in a file, resources read from Resources folders, and the application (called members only).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;

namespace UnityEngine
{
    public static partial class Time
    {
        public static float time { get; private set; }
        public static float deltaTime { get; private set; }
        public static float fixedDeltaTime { get; set; }
        public static int frameCount { get; private set; }
        /// <summary>
        /// Returns game time advanced by the host, not wall-clock time as in Unity.
        /// </summary>
        public static float realtimeSinceStartup { get { return time; } }
        static Time() { fixedDeltaTime = 0.02f; }
        /// <summary>
        /// Also overwrites fixedDeltaTime with each frame's step, so the 0.02 default or a value
        /// set by a script lasts only until the next Advance; in Unity that value stays as set.
        /// </summary>
        internal static void Advance(float dt) { deltaTime = dt; fixedDeltaTime = dt; time += dt; frameCount++; }
        internal static void Reset() { time = 0; deltaTime = 0; frameCount = 0; }
    }

    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

    public partial struct Touch
    {
        public Vector2 position, deltaPosition;
        public float deltaTime;
        public TouchPhase phase;
    }

    public enum KeyCode
    {
        None = 0, Backspace = 8, Tab = 9, Return = 13, Escape = 27, Space = 32,
        Alpha0 = 48, Alpha1, Alpha2, Alpha3, Alpha4, Alpha5, Alpha6, Alpha7, Alpha8, Alpha9,
        A = 97, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z,
        UpArrow = 273, DownArrow, RightArrow, LeftArrow, LeftShift = 304, Mouse0 = 323, Mouse1, Mouse2
    }

    /// <summary>Input whose state the host sets: buttons and keys are held until released.</summary>
    public static partial class Input
    {
        private static readonly HashSet<string> held = new HashSet<string>(), down = new HashSet<string>(), up = new HashSet<string>();
        private static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
        public static List<Touch> touches = new List<Touch>();
        public static Vector3 mousePosition;
        public static Vector3 acceleration = new Vector3(0, -1, 0);
        public static bool multiTouchEnabled = true;
        public static int touchCount { get { return touches.Count; } }
        public static Touch GetTouch(int index) { return touches[index]; }

        /// <summary>The host's hand on a button or key (a name such as Fire1, or a key code name).</summary>
        public static void SetButton(string name, bool pressed)
        {
            if (pressed && held.Add(name)) down.Add(name);
            else if (!pressed && held.Remove(name)) up.Add(name);
        }
        public static void SetKey(KeyCode key, bool pressed) { SetButton("key:" + key, pressed); }
        public static void SetAxis(string name, float value) { axes[name] = value; }

        /// <summary>
        /// An unknown name reads as not pressed here; Unity throws ArgumentException for a button
        /// that is not set up in its input settings.
        /// </summary>
        public static bool GetButton(string name) { return held.Contains(name); }
        public static bool GetButtonDown(string name) { return down.Contains(name); }
        public static bool GetButtonUp(string name) { return up.Contains(name); }
        public static bool GetKey(KeyCode key) { return held.Contains("key:" + key); }
        public static bool GetKeyDown(KeyCode key) { return down.Contains("key:" + key); }
        public static bool GetKeyUp(KeyCode key) { return up.Contains("key:" + key); }
        /// <summary>
        /// An axis never set gives 0, and a set value comes back raw and at once; Unity throws for
        /// an axis that is not set up and smooths keyboard axes over time.
        /// </summary>
        public static float GetAxis(string name) { float v; return axes.TryGetValue(name, out v) ? v : 0f; }
        internal static void EndFrame() { down.Clear(); up.Clear(); }
        internal static void Reset() { held.Clear(); EndFrame(); axes.Clear(); touches.Clear(); }
    }

    /// <summary>Writes the log to standard output.</summary>
    public static partial class Debug
    {
        public static bool isDebugBuild = true;
        public static void Log(object message) { Console.Out.WriteLine(message); }
        public static void Log(object message, Object context) { Log(message); }
        public static void LogWarning(object message) { Console.Out.WriteLine("Warning: " + message); }
        public static void LogWarning(object message, Object context) { LogWarning(message); }
        public static void LogError(object message) { Console.Out.WriteLine("Error: " + message); }
        public static void LogError(object message, Object context) { LogError(message); }
        /// <summary>
        /// Both overloads draw nothing; Unity draws the line in the editor's Scene view.
        /// </summary>
        public static void DrawRay(Vector3 a, Vector3 d) { }
        public static void DrawRay(Vector3 a, Vector3 d, Color c) { }
    }

    public static partial class Random
    {
        /// <summary>
        /// Seeded with 0, so every run gives the same sequence until seed is set; Unity seeds from
        /// a varying value at startup.
        /// </summary>
        private static System.Random rng = new System.Random(0);
        public static int seed { set { rng = new System.Random(value); } }
        /// <summary>
        /// NextDouble lies in [0, 1), so 1 is never returned; Unity's value includes 1.
        /// </summary>
        public static float value { get { return (float)rng.NextDouble(); } }
        public static int Range(int min, int max) { return max <= min ? min : rng.Next(min, max); }
        /// <summary>
        /// Likewise max itself is never reached, unlike Unity, where the float range includes max;
        /// e.g. Range(2f, 4f) gives 2 + u * 2 with u below 1, so always less than 4.
        /// </summary>
        public static float Range(float min, float max) { return min + (float)rng.NextDouble() * (max - min); }
        public static Vector3 insideUnitSphere
        {
            get { Vector3 v; do v = new Vector3(Range(-1f, 1f), Range(-1f, 1f), Range(-1f, 1f)); while (v.sqrMagnitude > 1f); return v; }
        }
        public static Vector2 insideUnitCircle
        {
            get { Vector2 v; do v = new Vector2(Range(-1f, 1f), Range(-1f, 1f)); while (v.sqrMagnitude > 1f); return v; }
        }
    }

    /// <summary>Preferences kept in a file under the application's data folder, written on each change.</summary>
    public static partial class PlayerPrefs
    {
        private static Dictionary<string, string> values;
        private static string File { get { return Path.Combine(Application.persistentDataPath, "prefs.txt"); } }

        private static Dictionary<string, string> Values
        {
            get
            {
                if (values != null) return values;
                values = new Dictionary<string, string>();
                if (System.IO.File.Exists(File))
                    foreach (string line in System.IO.File.ReadAllLines(File))
                    {
                        int tab = line.IndexOf('\t');
                        if (tab > 0) values[Unescape(line.Substring(0, tab))] = Unescape(line.Substring(tab + 1));
                    }
                return values;
            }
        }
        private static string Escape(string s) { return s.Replace("\\", "\\\\").Replace("\t", "\\t").Replace("\n", "\\n"); }
        private static string Unescape(string s)
        {
            StringBuilder b = new StringBuilder();
            for (int i = 0; i < s.Length; i++)
            {
                if (s[i] == '\\' && i + 1 < s.Length) { char n = s[++i]; b.Append(n == 't' ? '\t' : n == 'n' ? '\n' : n); }
                else b.Append(s[i]);
            }
            return b.ToString();
        }

        public static void Save()
        {
            Directory.CreateDirectory(Application.persistentDataPath);
            System.IO.File.WriteAllLines(File, Values.OrderBy(p => p.Key, StringComparer.Ordinal).Select(p => Escape(p.Key) + "\t" + Escape(p.Value)));
        }
        /// <summary>Forgets what was read, so the next read comes from the file (a new run of the program).</summary>
        public static void Reload() { values = null; }
        public static IEnumerable<KeyValuePair<string, string>> All() { return Values.OrderBy(p => p.Key, StringComparer.Ordinal).ToList(); }

        private static void Set(string key, string v) { Values[key] = v; Save(); }
        public static void SetInt(string key, int value) { Set(key, value.ToString(CultureInfo.InvariantCulture)); }
        public static void SetFloat(string key, float value) { Set(key, value.ToString("R", CultureInfo.InvariantCulture)); }
        public static void SetString(string key, string value) { Set(key, value ?? ""); }
        public static int GetInt(string key) { return GetInt(key, 0); }
        public static int GetInt(string key, int defaultValue)
        {
            string s; int v;
            return Values.TryGetValue(key, out s) && int.TryParse(s, NumberStyles.Integer, CultureInfo.InvariantCulture, out v) ? v : defaultValue;
        }
        public static float GetFloat(string key) { return GetFloat(key, 0f); }
        public static float GetFloat(string key, float defaultValue)
        {
            string s; float v;
            return Values.TryGetValue(key, out s) && float.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out v) ? v : defaultValue;
        }
        public static string GetString(string key) { return GetString(key, ""); }
        public static string GetString(string key, string defaultValue) { string s; return Values.TryGetValue(key, out s) ? s : defaultValue; }
        public static bool HasKey(string key) { return Values.ContainsKey(key); }
        public static void DeleteAll() { Values.Clear(); Save(); }
    }

    public partial class TextAsset : Object
    {
        private readonly byte[] _bytes;
        public TextAsset() : this(new byte[0]) { }
        public TextAsset(string text) : this(Encoding.UTF8.GetBytes(text ?? "")) { }
        internal TextAsset(byte[] bytes) { _bytes = bytes; }
        public byte[] bytes { get { return _bytes; } }
        public string text { get { return new UTF8Encoding(false).GetString(_bytes).TrimStart('\uFEFF'); } }
        public override string ToString() { return text; }
    }

    /// <summary>Loads files under a Resources folder as text assets.</summary>
    public static partial class Resources
    {
        /// <summary>Folders searched for resource files; the output's Resources folder first.</summary>
        public static readonly List<string> Roots = new List<string> { Path.Combine(AppContext.BaseDirectory, "Resources") };

        public static Object Load(string path) { return Load(path, typeof(Object)); }
        public static T Load<T>(string path) where T : Object { return (T)Load(path, typeof(T)); }
        public static Object Load(string path, Type type)
        {
            string file = FindFile(path);
            return file != null && type.IsAssignableFrom(typeof(TextAsset)) ? Read(file) : null;
        }
        public static T[] LoadAll<T>(string path) where T : Object
        {
            List<T> found = new List<T>();
            if (typeof(T).IsAssignableFrom(typeof(TextAsset)))
                foreach (string root in Roots)
                {
                    string dir = Path.Combine(root, path);
                    if (Directory.Exists(dir))
                        found.AddRange(Directory.GetFiles(dir).OrderBy(f => f, StringComparer.Ordinal).Select(f => (T)(Object)Read(f)));
                }
            return found.ToArray();
        }
        private static TextAsset Read(string file)
        {
            TextAsset t = new TextAsset(File.ReadAllBytes(file));
            t.name = Path.GetFileNameWithoutExtension(file);
            return t;
        }
        private static string FindFile(string path)
        {
            foreach (string root in Roots)
            {
                string dir = Path.GetDirectoryName(Path.Combine(root, path));
                if (!Directory.Exists(dir)) continue;
                string name = Path.GetFileName(path);
                // A name given with its extension also matches here; Unity expects the path
                // without an extension.
                string hit = Directory.GetFiles(dir).Where(f => Path.GetFileNameWithoutExtension(f).Equals(name, StringComparison.OrdinalIgnoreCase) || Path.GetFileName(f).Equals(name, StringComparison.OrdinalIgnoreCase))
                    .OrderBy(f => f, StringComparer.Ordinal).FirstOrDefault();
                if (hit != null) return hit;
            }
            return null;
        }
        public static AsyncOperation UnloadUnusedAssets() { AsyncOperation op = new AsyncOperation(); op.Finish(); return op; }
    }

    public enum RuntimePlatform { OSXEditor = 0, OSXPlayer = 1, WindowsPlayer = 2, WindowsEditor = 7, IPhonePlayer = 8, Android = 11, LinuxPlayer = 13 }

    public enum SystemLanguage
    {
        Afrikaans, Arabic, Basque, Belarusian, Bulgarian, Catalan, Chinese, Czech, Danish, Dutch, English, Estonian, Faroese,
        Finnish, French, German, Greek, Hebrew, Hungarian, Icelandic, Indonesian, Italian, Japanese, Korean, Latvian, Lithuanian,
        Norwegian, Polish, Portuguese, Romanian, Russian, SerboCroatian, Slovak, Slovenian, Spanish, Swedish, Thai, Turkish,
        Ukrainian, Vietnamese, Unknown
    }

    public static partial class Application
    {
        private static string dataPath;
        /// <summary>
        /// Always LinuxPlayer, whatever machine runs the code.
        /// </summary>
        public static RuntimePlatform platform { get { return RuntimePlatform.LinuxPlayer; } }
        public static bool isPlaying { get { return true; } }
        /// <summary>The folder for saved data: $GAME_DATA_PATH, else the user's local application data.</summary>
        public static string persistentDataPath
        {
            get
            {
                if (dataPath == null)
                {
                    string env = Environment.GetEnvironmentVariable("GAME_DATA_PATH");
                    dataPath = !string.IsNullOrEmpty(env) ? env : Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.Create), "GameScripts");
                }
                return dataPath;
            }
            set { dataPath = value; PlayerPrefs.Reload(); }
        }
        /// <summary>The machine's language, from its current culture.</summary>
        public static SystemLanguage systemLanguage
        {
            get
            {
                CultureInfo c = CultureInfo.CurrentUICulture;
                while (c.Parent != null && c.Parent != CultureInfo.InvariantCulture && c.Parent.Name != c.Name) c = c.Parent;
                SystemLanguage l;
                return c == CultureInfo.InvariantCulture || string.IsNullOrEmpty(c.Name) ? SystemLanguage.English
                    : Enum.TryParse(c.EnglishName.Split(' ')[0], out l) ? l : SystemLanguage.Unknown;
            }
        }
        public static void LoadLevel(string name) { EngineLoop.RequestLoad(name, null); }
        public static AsyncOperation LoadLevelAsync(string name)
        {
            AsyncOperation op = new AsyncOperation();
            EngineLoop.RequestLoad(name, op);
            return op;
        }
    }

    public static partial class SystemInfo
    {
        public static string operatingSystem { get { return Environment.OSVersion.ToString(); } }
        public static string deviceModel { get { return "PC"; } }
    }

    public static partial class Screen
    {
        /// <summary>
        /// Writable fields fixed at 1280 by 720 here; in Unity these are read-only properties
        /// giving the real screen size.
        /// </summary>
        public static int width = 1280, height = 720;
    }
}
