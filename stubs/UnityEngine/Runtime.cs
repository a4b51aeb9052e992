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
        public static float unscaledDeltaTime { get { return deltaTime; } }
        public static float fixedDeltaTime { get; set; }
        public static float timeScale = 1f;
        public static int frameCount { get; private set; }
        public static float timeSinceLevelLoad { get { return time - levelLoadedAt; } }
        public static float realtimeSinceStartup { get { return time; } }
        private static float levelLoadedAt;
        static Time() { fixedDeltaTime = 0.02f; }
        internal static void Advance(float dt) { deltaTime = dt * timeScale; fixedDeltaTime = deltaTime; time += deltaTime; frameCount++; }
        internal static void LevelLoaded() { levelLoadedAt = time; }
        internal static void Reset() { time = 0; deltaTime = 0; frameCount = 0; levelLoadedAt = 0; timeScale = 1f; }
    }

    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

    public partial struct Touch
    {
        public int fingerId;
        public Vector2 position, deltaPosition;
        public float deltaTime;
        public TouchPhase phase;
        public int tapCount;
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
        public static bool anyKey { get { return held.Count > 0; } }
        public static bool anyKeyDown { get { return down.Count > 0; } }

        /// <summary>The host's hand on a button or key (a name such as Fire1, or a key code name).</summary>
        public static void SetButton(string name, bool pressed)
        {
            if (pressed && held.Add(name)) down.Add(name);
            else if (!pressed && held.Remove(name)) up.Add(name);
        }
        public static void SetKey(KeyCode key, bool pressed) { SetButton("key:" + key, pressed); }
        public static void SetAxis(string name, float value) { axes[name] = value; }

        public static bool GetButton(string name) { return held.Contains(name); }
        public static bool GetButtonDown(string name) { return down.Contains(name); }
        public static bool GetButtonUp(string name) { return up.Contains(name); }
        public static bool GetKey(KeyCode key) { return held.Contains("key:" + key); }
        public static bool GetKeyDown(KeyCode key) { return down.Contains("key:" + key); }
        public static bool GetKeyUp(KeyCode key) { return up.Contains("key:" + key); }
        public static bool GetKey(string name) { return GetKey(ParseKey(name)); }
        public static bool GetKeyDown(string name) { return GetKeyDown(ParseKey(name)); }
        public static bool GetKeyUp(string name) { return GetKeyUp(ParseKey(name)); }
        public static bool GetMouseButton(int b) { return GetKey(KeyCode.Mouse0 + b); }
        public static bool GetMouseButtonDown(int b) { return GetKeyDown(KeyCode.Mouse0 + b); }
        public static bool GetMouseButtonUp(int b) { return GetKeyUp(KeyCode.Mouse0 + b); }
        public static float GetAxis(string name) { float v; return axes.TryGetValue(name, out v) ? v : 0f; }
        public static float GetAxisRaw(string name) { return GetAxis(name); }
        private static KeyCode ParseKey(string name)
        {
            KeyCode k; return Enum.TryParse(name, true, out k) ? k : KeyCode.None;
        }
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
        public static void LogException(Exception e) { LogError(e.ToString()); }
        public static void DrawLine(Vector3 a, Vector3 b) { }
        public static void DrawLine(Vector3 a, Vector3 b, Color c) { }
        public static void DrawRay(Vector3 a, Vector3 d) { }
        public static void DrawRay(Vector3 a, Vector3 d, Color c) { }
        public static void Break() { }
    }

    public static partial class Random
    {
        private static System.Random rng = new System.Random(0);
        public static int seed { set { rng = new System.Random(value); } }
        public static float value { get { return (float)rng.NextDouble(); } }
        public static int Range(int min, int max) { return max <= min ? min : rng.Next(min, max); }
        public static float Range(float min, float max) { return min + (float)rng.NextDouble() * (max - min); }
        public static Vector3 insideUnitSphere
        {
            get { Vector3 v; do v = new Vector3(Range(-1f, 1f), Range(-1f, 1f), Range(-1f, 1f)); while (v.sqrMagnitude > 1f); return v; }
        }
        public static Vector3 onUnitSphere { get { Vector3 v; do v = insideUnitSphere; while (v.sqrMagnitude < 1e-4f); return v.normalized; } }
        public static Vector2 insideUnitCircle
        {
            get { Vector2 v; do v = new Vector2(Range(-1f, 1f), Range(-1f, 1f)); while (v.sqrMagnitude > 1f); return v; }
        }
        public static Quaternion rotation { get { return Quaternion.Euler(Range(0f, 360f), Range(0f, 360f), Range(0f, 360f)); } }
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
        public static void DeleteKey(string key) { if (Values.Remove(key)) Save(); }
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

    /// <summary>Loads assets registered by the host's scene builders, or files under a Resources folder.</summary>
    public static partial class Resources
    {
        private static readonly Dictionary<string, Object> registered = new Dictionary<string, Object>(StringComparer.OrdinalIgnoreCase);
        /// <summary>Folders searched for resource files; the output's Resources folder first.</summary>
        public static readonly List<string> Roots = new List<string> { Path.Combine(AppContext.BaseDirectory, "Resources") };

        public static void Register(string path, Object asset) { registered[path] = asset; }

        public static Object Load(string path) { return Load(path, typeof(Object)); }
        public static T Load<T>(string path) where T : Object { return (T)Load(path, typeof(T)); }
        public static Object Load(string path, Type type)
        {
            Object asset;
            if (registered.TryGetValue(path, out asset) && (asset == null || type.IsInstanceOfType(asset))) return asset;
            string file = FindFile(path);
            if (file == null) return null;
            if (type.IsAssignableFrom(typeof(TextAsset)))
            {
                TextAsset t = new TextAsset(File.ReadAllBytes(file));
                t.name = Path.GetFileNameWithoutExtension(file);
                return t;
            }
            return null;
        }
        public static Object[] LoadAll(string path) { return LoadAll(path, typeof(Object)); }
        public static T[] LoadAll<T>(string path) where T : Object { return LoadAll(path, typeof(T)).Cast<T>().ToArray(); }
        public static Object[] LoadAll(string path, Type type)
        {
            List<Object> found = registered.Where(p => p.Key.StartsWith(path.TrimEnd('/') + "/", StringComparison.OrdinalIgnoreCase) && type.IsInstanceOfType(p.Value))
                .Select(p => p.Value).ToList();
            if (type.IsAssignableFrom(typeof(TextAsset)))
                foreach (string root in Roots)
                {
                    string dir = Path.Combine(root, path);
                    if (!Directory.Exists(dir)) continue;
                    foreach (string f in Directory.GetFiles(dir).OrderBy(f => f, StringComparer.Ordinal))
                    {
                        TextAsset t = new TextAsset(File.ReadAllBytes(f));
                        t.name = Path.GetFileNameWithoutExtension(f);
                        found.Add(t);
                    }
                }
            Array result = Array.CreateInstance(type, found.Count);
            for (int i = 0; i < found.Count; i++) result.SetValue(found[i], i);
            return (Object[])result;
        }
        private static string FindFile(string path)
        {
            foreach (string root in Roots)
            {
                string dir = Path.GetDirectoryName(Path.Combine(root, path));
                if (!Directory.Exists(dir)) continue;
                string name = Path.GetFileName(path);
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
        public static RuntimePlatform platform { get { return RuntimePlatform.LinuxPlayer; } }
        public static bool isPlaying { get { return true; } }
        public static bool isEditor { get { return false; } }
        public static bool isMobilePlatform { get { return false; } }
        public static string version = "1.0";
        public static int targetFrameRate = -1;
        public static string loadedLevelName { get { return EngineLoop.CurrentScene; } }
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
        public static void OpenURL(string url) { Debug.Log("OpenURL " + url); }
        public static void Quit() { Debug.Log("Application.Quit"); }
    }

    public static partial class SystemInfo
    {
        public static string operatingSystem { get { return Environment.OSVersion.ToString(); } }
        public static string deviceModel { get { return "PC"; } }
        public static string deviceUniqueIdentifier { get { return Environment.MachineName; } }
    }

    public static partial class Screen
    {
        public static int width = 1280, height = 720;
        public static float dpi = 96f;
    }
}
