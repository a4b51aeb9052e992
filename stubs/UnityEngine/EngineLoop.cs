// Stand-in for the Unity engine: the player loop (scenes, lifecycle messages, coroutines, Invoke,
// cloning and destruction) that the host drives frame by frame. Not an engine type: the host's handle.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static partial class EngineLoop
    {
        private static readonly List<GameObject> objects = new List<GameObject>();
        private static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
        private static readonly List<KeyValuePair<Object, float>> pendingDestroy = new List<KeyValuePair<Object, float>>();
        private static bool loading;
        private static string pendingScene;
        internal static AsyncOperation pendingOperation;

        public static string CurrentScene { get; private set; }

        /// <summary>Registers the code that builds a scene, as the engine would load it from a file.</summary>
        public static void RegisterScene(string name, Action build) { scenes[name] = build; }

        /// <summary>Every game object of the running scene, prefabs left out.</summary>
        public static IEnumerable<GameObject> SceneObjects() { return objects.Where(g => g.inScene && !g.destroyed).ToList(); }
        public static IEnumerable<GameObject> Roots() { return SceneObjects().Where(g => g.transform.parent == null); }

        /// <summary>Marks an object and its children as a prefab: an asset outside the scene, given life only by Instantiate.</summary>
        public static GameObject AsPrefab(GameObject go)
        {
            foreach (Transform t in go.transform.SelfAndDescendants()) t.gameObject.inScene = false;
            return go;
        }

        /// <summary>Forgets every object, time and input: a fresh engine.</summary>
        public static void Reset()
        {
            foreach (GameObject g in objects.ToList()) g.destroyed = true;
            objects.Clear(); pendingDestroy.Clear();
            pendingScene = null; pendingOperation = null; CurrentScene = null;
            Time.Reset(); Input.Reset();
        }

        /// <summary>Unloads the scene (but what is kept on load) and builds the named one, then wakes its objects.</summary>
        public static void LoadScene(string name)
        {
            Action build;
            if (!scenes.TryGetValue(name, out build)) { Debug.LogError("Level '" + name + "' couldn't be loaded"); return; }
            foreach (GameObject g in SceneObjects().Where(g => !g.transform.root.gameObject.keepOnLoad).ToList()) DestroyNow(g);
            CurrentScene = name;
            loading = true;
            try { build(); }
            finally { loading = false; }
            foreach (GameObject g in SceneObjects().ToList())
                foreach (MonoBehaviour m in g.components.OfType<MonoBehaviour>().ToList())
                    if (g.activeInHierarchy) Wake(m);
        }

        internal static void RequestLoad(string name, AsyncOperation op) { pendingScene = name; pendingOperation = op; }

        /// <summary>Quits, as the player quits the program: the scene's objects are destroyed (OnDisable, OnDestroy).</summary>
        public static void Quit() { foreach (GameObject g in Roots()) DestroyNow(g); }

        public static void RunSeconds(float seconds, float dt = 1f / 30f)
        {
            int frames = Math.Max(1, (int)Math.Round(seconds / dt));
            for (int i = 0; i < frames; i++) RunFrame(dt);
        }

        /// <summary>One frame: Start, FixedUpdate, Update, Invoke, coroutines, LateUpdate, end of frame.</summary>
        public static void RunFrame(float dt = 1f / 30f)
        {
            Time.Advance(dt);
            List<MonoBehaviour> live = Live();
            foreach (MonoBehaviour m in live) if (!m.started && Runs(m)) { m.started = true; CallStart(m); }
            live = Live();
            // FixedUpdate runs exactly once per frame here, with the frame's dt, unlike Unity,
            // which runs it on a fixed timestep zero or more times per frame.
            foreach (MonoBehaviour m in live) if (Runs(m)) Call(m, "FixedUpdate");
            foreach (MonoBehaviour m in live) if (Runs(m)) Call(m, "Update");
            foreach (GameObject g in SceneObjects())
                if (g.activeInHierarchy) foreach (Component c in g.components.ToList()) c.EngineUpdate(dt);
            foreach (MonoBehaviour m in live) if (m.gameObject.activeInHierarchy && !m.destroyed) RunInvokes(m);
            foreach (MonoBehaviour m in Live()) StepCoroutines(m, false);
            foreach (MonoBehaviour m in Live()) if (Runs(m)) Call(m, "LateUpdate");
            foreach (MonoBehaviour m in Live()) StepCoroutines(m, true);
            for (int i = pendingDestroy.Count - 1; i >= 0; i--)
                if (pendingDestroy[i].Value <= Time.time) { Object o = pendingDestroy[i].Key; pendingDestroy.RemoveAt(i); DestroyNow(o); }
            Input.EndFrame();
            // A requested load finishes at the end of the frame that asked for it, and its
            // AsyncOperation is marked done right then, unlike Unity, where an asynchronous load
            // completes over later frames.
            if (pendingScene != null)
            {
                string s = pendingScene; AsyncOperation op = pendingOperation;
                pendingScene = null; pendingOperation = null;
                LoadScene(s);
                if (op != null) op.Finish();
            }
        }

        private static List<MonoBehaviour> Live()
        {
            return SceneObjects().Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<MonoBehaviour>()).Where(m => !m.destroyed).ToList();
        }
        private static bool Runs(MonoBehaviour m) { return !m.destroyed && m.enabled && m.gameObject.activeInHierarchy; }

        internal static void Register(GameObject go) { objects.Add(go); }

        internal static void ComponentAdded(Component c)
        {
            MonoBehaviour m = c as MonoBehaviour;
            if (m != null && !loading && c.gameObject.inScene && c.gameObject.activeInHierarchy) Wake(m);
        }

        private static void Wake(MonoBehaviour m)
        {
            if (!m.awoken) { m.awoken = true; Call(m, "Awake"); }
            if (m.enabled && !m.destroyed) Call(m, "OnEnable");
        }

        internal static void ActiveChanged(GameObject go, bool wasActive)
        {
            if (!go.inScene || loading) return;
            bool now = go.activeInHierarchy;
            if (now == wasActive) return;
            foreach (MonoBehaviour m in go.components.OfType<MonoBehaviour>().ToList())
            {
                if (now) Wake(m);
                else if (m.enabled) { Call(m, "OnDisable"); StopAllOn(m); }
            }
        }

        internal static void EnabledChanged(Behaviour b)
        {
            MonoBehaviour m = b as MonoBehaviour;
            if (m == null || loading || !m.gameObject.inScene || !m.gameObject.activeInHierarchy) return;
            if (m.enabled) Wake(m); else Call(m, "OnDisable");
        }

        private static void StopAllOn(MonoBehaviour m) { foreach (Coroutine c in m.coroutines.ToList()) c.Stop(); }

        private static void CallStart(MonoBehaviour m)
        {
            MethodInfo start = FindMethod(m.GetType(), "Start", null);
            if (start == null) return;
            object r = Invoke(m, start, null);
            IEnumerator routine = r as IEnumerator;
            if (routine != null) StartCoroutine(m, routine, "Start");
        }

        internal static object Call(MonoBehaviour m, string method)
        {
            MethodInfo info = FindMethod(m.GetType(), method, null);
            return info == null ? null : Invoke(m, info, null);
        }

        private static object Invoke(object target, MethodInfo m, object arg)
        {
            try { return m.Invoke(target, m.GetParameters().Length == 0 ? null : new[] { arg }); }
            catch (TargetInvocationException e)
            {
                Debug.LogError(e.InnerException.GetType().Name + ": " + e.InnerException.Message + " (" + target.GetType().Name + "." + m.Name + ")\n" + e.InnerException.StackTrace);
                return null;
            }
        }

        private static readonly Dictionary<string, MethodInfo> methodCache = new Dictionary<string, MethodInfo>();
        internal static MethodInfo FindMethod(Type type, string name, object arg)
        {
            string key = type.FullName + "." + name + "/" + (arg == null ? "-" : arg.GetType().FullName);
            MethodInfo found;
            if (methodCache.TryGetValue(key, out found)) return found;
            for (Type t = type; t != null && found == null; t = t.BaseType)
            {
                foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (m.Name != name || m.IsGenericMethodDefinition) continue;
                    ParameterInfo[] ps = m.GetParameters();
                    if (ps.Length == 0 || (ps.Length == 1 && (arg == null ? !ps[0].ParameterType.IsValueType || ps.Length == 1 : ps[0].ParameterType.IsInstanceOfType(arg))))
                    {
                        if (found == null || (ps.Length == 1 && arg != null)) found = m;
                    }
                }
            }
            methodCache[key] = found;
            return found;
        }

        /// <summary>Calls the method on every enabled script of the object, as SendMessage does.</summary>
        internal static bool Deliver(GameObject go, string method, object arg)
        {
            bool any = false;
            foreach (MonoBehaviour m in go.components.OfType<MonoBehaviour>().ToList())
            {
                if (m.destroyed) continue;
                MethodInfo info = FindMethod(m.GetType(), method, arg);
                if (info == null) continue;
                any = true;
                object r = Invoke(m, info, arg);
                IEnumerator routine = r as IEnumerator;
                if (routine != null && info.ReturnType == typeof(IEnumerator)) StartCoroutine(m, routine, method);
            }
            return any;
        }

        internal sealed class PendingInvoke
        {
            public readonly string method; public float due; public readonly float repeat;
            public PendingInvoke(string method, float due, float repeat) { this.method = method; this.due = due; this.repeat = repeat; }
        }

        private static void RunInvokes(MonoBehaviour m)
        {
            foreach (PendingInvoke i in m.invokes.ToList())
            {
                if (i.due > Time.time + 1e-5f || !m.invokes.Contains(i)) continue;
                if (i.repeat >= 0f) i.due += Math.Max(i.repeat, 1e-4f); else m.invokes.Remove(i);
                Call(m, i.method);
            }
        }

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine, string methodName)
        {
            if (routine == null) return null;
            Coroutine c = new Coroutine(owner, routine, methodName);
            owner.coroutines.Add(c);
            c.Step(false);
            return c;
        }

        private static void StepCoroutines(MonoBehaviour m, bool endOfFrame)
        {
            foreach (Coroutine c in m.coroutines.ToList()) if (!c.done) c.Step(endOfFrame);
        }

        internal static Object Clone(Object original, Vector3? position, Quaternion? rotation)
        {
            if (original == null) throw new ArgumentException("The Object you want to instantiate is null.");
            GameObject source = original as GameObject ?? ((Component)original).gameObject;
            Dictionary<object, object> map = new Dictionary<object, object>();
            GameObject copy = CloneTree(source, null, map);
            foreach (KeyValuePair<object, object> pair in map.ToList())
            {
                Component c = pair.Value as Component;
                if (c != null && !(c is Transform)) Remap(c, map);
            }
            copy.name = source.name + "(Clone)";
            if (position.HasValue) copy.transform.position = position.Value;
            if (rotation.HasValue) copy.transform.rotation = rotation.Value;
            if (!loading)
                foreach (Transform t in copy.transform.SelfAndDescendants().ToList())
                    if (t.gameObject.activeInHierarchy)
                        foreach (MonoBehaviour m in t.gameObject.components.OfType<MonoBehaviour>().ToList()) Wake(m);
            return original is GameObject ? copy : (Object)map[original];
        }

        private static GameObject CloneTree(GameObject source, Transform parent, Dictionary<object, object> map)
        {
            GameObject copy = new GameObject(source.name);
            map[source] = copy;
            map[source.transform] = copy.transform;
            copy.tag = source.tag; copy.layer = source.layer;
            copy.SetActiveQuiet(source.activeSelf);
            Transform st = source.transform, ct = copy.transform;
            if (parent != null) { parent.children.Add(ct); ct.ParentQuiet(parent); }
            ct.localPosition = st.localPosition; ct.localRotation = st.localRotation; ct.localScale = st.localScale;
            foreach (Component c in source.components)
            {
                if (c is Transform || c.destroyed) continue;
                // MemberwiseClone copies every field of the component, private and unserialized
                // ones included, unlike Unity's Instantiate, which copies only serialized fields
                // and leaves the rest as a new instance sets them.
                Component clone = (Component)c.CloneObject();
                clone.Attach(copy);
                clone.destroyed = false;
                MonoBehaviour mb = clone as MonoBehaviour;
                if (mb != null) mb.ResetRuntimeState();
                clone.OnCloned();
                copy.components.Add(clone);
                map[c] = clone;
            }
            foreach (Transform child in st.children.ToList()) CloneTree(child.gameObject, ct, map);
            return copy;
        }

        // References from a clone into the original's hierarchy point into the copy, as in the engine.
        private static void Remap(Component c, Dictionary<object, object> map)
        {
            for (Type t = c.GetType(); t != null && t != typeof(Component); t = t.BaseType)
            {
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (f.IsInitOnly) continue;
                    object v = f.GetValue(c), mapped;
                    if (v == null) continue;
                    if (map.TryGetValue(v, out mapped)) { f.SetValue(c, mapped); continue; }
                    // Only plain fields and arrays of engine objects are pointed into the copy
                    // here. A List of them keeps the original references and is shared with the
                    // original through the shallow clone, unlike Unity, which also remaps
                    // serialized lists.
                    Array arr = v as Array;
                    if (arr != null && typeof(Object).IsAssignableFrom(f.FieldType.GetElementType()))
                    {
                        Array copy = (Array)arr.Clone();
                        for (int i = 0; i < copy.Length; i++)
                            if (copy.GetValue(i) != null && map.TryGetValue(copy.GetValue(i), out mapped)) copy.SetValue(mapped, i);
                        f.SetValue(c, copy);
                    }
                }
            }
        }

        internal static void Destroy(Object obj, float delay)
        {
            if (ReferenceEquals(obj, null)) return;
            pendingDestroy.Add(new KeyValuePair<Object, float>(obj, Time.time + delay));
        }

        internal static void DestroyNow(Object obj)
        {
            if (ReferenceEquals(obj, null) || obj.destroyed) return;
            GameObject go = obj as GameObject;
            if (go != null)
            {
                foreach (Transform t in go.transform.SelfAndDescendants().Reverse().ToList())
                {
                    // Scripts first: their OnDisable and OnDestroy still find the object's built-in components, as in the engine.
                    foreach (Component c in t.gameObject.components.OrderBy(c => !(c is MonoBehaviour)).ToList()) DestroyComponent(c);
                    t.gameObject.destroyed = true;
                    objects.Remove(t.gameObject);
                }
                Transform p = go.transform.parent;
                if (p != null) p.children.Remove(go.transform);
                return;
            }
            Component comp = obj as Component;
            if (comp != null) { DestroyComponent(comp); comp.gameObject.components.Remove(comp); return; }
            obj.destroyed = true;
        }

        private static void DestroyComponent(Component c)
        {
            if (c.destroyed) return;
            MonoBehaviour m = c as MonoBehaviour;
            if (m != null && m.gameObject.inScene)
            {
                if (m.awoken && m.enabled && m.gameObject.activeInHierarchy) Call(m, "OnDisable");
                if (m.awoken) Call(m, "OnDestroy");
                StopAllOn(m);
                m.invokes.Clear();
            }
            c.destroyed = true;
        }
    }

    public partial class Object
    {
        internal object CloneObject() { return MemberwiseClone(); }
        internal virtual void OnCloned() { }
    }

    public partial class MonoBehaviour
    {
        internal void ResetRuntimeState()
        {
            awoken = false; started = false;
            typeof(MonoBehaviour).GetField("coroutines", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(this, new List<Coroutine>());
            typeof(MonoBehaviour).GetField("invokes", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(this, new List<EngineLoop.PendingInvoke>());
        }
    }

    public partial class GameObject
    {
        internal void SetActiveQuiet(bool value) { typeof(GameObject).GetField("_active", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(this, value); }
    }

    public partial class Transform
    {
        internal void ParentQuiet(Transform p) { _parent = p; }
        internal override void OnCloned() { }
    }

    public partial class YieldInstruction { }

    public sealed partial class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public sealed partial class WaitForEndOfFrame : YieldInstruction { }

    /// <summary>A running coroutine: stepped by the loop after Update, or at the end of the frame.</summary>
    public sealed partial class Coroutine : YieldInstruction
    {
        private readonly MonoBehaviour owner;
        private readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
        internal readonly string methodName;
        internal bool done;
        private float resumeAt = float.NegativeInfinity;
        private bool waitEndOfFrame;
        private Coroutine waitFor;
        private AsyncOperation waitOp;
        private int steppedFrame = -1;

        internal Coroutine(MonoBehaviour owner, IEnumerator routine, string methodName)
        {
            this.owner = owner; this.methodName = methodName; stack.Push(routine);
        }
        internal bool Runs(IEnumerator routine) { return stack.Contains(routine); }
        internal void Stop() { done = true; owner.coroutines.Remove(this); }

        internal void Step(bool endOfFrame)
        {
            if (done) return;
            if (waitEndOfFrame != endOfFrame && steppedFrame >= 0) return;
            if (steppedFrame == Time.frameCount && !endOfFrame) return;
            if (Time.time + 1e-5f < resumeAt) return;
            if (waitFor != null && !waitFor.done) return;
            if (waitOp != null && !waitOp.isDone) return;
            steppedFrame = Time.frameCount;
            waitEndOfFrame = false; waitFor = null; waitOp = null; resumeAt = float.NegativeInfinity;
            while (stack.Count > 0)
            {
                IEnumerator top = stack.Peek();
                bool more;
                try { more = top.MoveNext(); }
                catch (Exception e)
                {
                    Debug.LogError(e.GetType().Name + ": " + e.Message + " (coroutine of " + owner.GetType().Name + ")\n" + e.StackTrace);
                    Stop(); return;
                }
                if (!more) { stack.Pop(); continue; }
                object y = top.Current;
                if (y is IEnumerator) { stack.Push((IEnumerator)y); continue; }
                if (y is WaitForSeconds) resumeAt = Time.time + ((WaitForSeconds)y).seconds;
                else if (y is WaitForEndOfFrame) waitEndOfFrame = true;
                else if (y is Coroutine) waitFor = (Coroutine)y;
                else if (y is AsyncOperation) waitOp = (AsyncOperation)y;
                return;
            }
            Stop();
        }
    }

    public partial class AsyncOperation : YieldInstruction
    {
        private bool _done;
        public bool isDone { get { return _done; } }
        /// <summary>
        /// Progress is fixed at 0.5 until the load finishes, unlike Unity, which reports the load's
        /// real progress.
        /// </summary>
        public float progress { get { return _done ? 1f : 0.5f; } }
        internal void Finish() { _done = true; }
    }
}
