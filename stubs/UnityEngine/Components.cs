// Stand-in for the Unity engine: the built-in components (colliders, bodies, renderers, animation,
// audio, camera, lights), a plain ray cast against colliders, and attributes. Nothing is drawn or heard.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public partial class Collider : Component
    {
        public bool enabled = true;
        public bool isTrigger;
        /// <summary>The world box this collider fills.</summary>
        public virtual Bounds bounds { get { return new Bounds(transform.position, transform.lossyScale); } }

        /// <summary>Where a ray first meets this collider, within the distance.</summary>
        public virtual bool Raycast(Ray ray, out RaycastHit hit, float maxDistance)
        {
            hit = new RaycastHit();
            Bounds b = bounds;
            float tmin = 0f, tmax = maxDistance;
            Vector3 n = Vector3.zero;
            for (int a = 0; a < 3; a++)
            {
                float o = ray.origin[a], d = ray.direction[a], lo = b.min[a], hi = b.max[a];
                if (Math.Abs(d) < 1e-8f) { if (o < lo || o > hi) return false; continue; }
                float t1 = (lo - o) / d, t2 = (hi - o) / d;
                float sign = -1f;
                if (t1 > t2) { float t = t1; t1 = t2; t2 = t; sign = 1f; }
                if (t1 > tmin) { tmin = t1; n = Vector3.zero; n[a] = sign; }
                tmax = Math.Min(tmax, t2);
                if (tmin > tmax) return false;
            }
            // A ray that starts inside the box does not hit it, as in the engine.
            if (tmin <= 0f) return false;
            hit = new RaycastHit(this, ray.GetPoint(tmin), n, tmin);
            return true;
        }
    }

    public partial class BoxCollider : Collider
    {
        public Vector3 center = Vector3.zero;
        public Vector3 size = Vector3.one;
        public override Bounds bounds { get { return new Bounds(transform.TransformPoint(center), Vector3.Scale(size, transform.lossyScale)); } }
    }

    public partial class SphereCollider : Collider
    {
        public Vector3 center = Vector3.zero;
        public float radius = 0.5f;
        private float WorldRadius { get { Vector3 s = transform.lossyScale; return radius * Math.Max(Math.Abs(s.x), Math.Max(Math.Abs(s.y), Math.Abs(s.z))); } }
        public override Bounds bounds { get { float r = WorldRadius; return new Bounds(transform.TransformPoint(center), new Vector3(r, r, r) * 2f); } }
        public override bool Raycast(Ray ray, out RaycastHit hit, float maxDistance)
        {
            hit = new RaycastHit();
            Vector3 c = transform.TransformPoint(center), oc = ray.origin - c;
            float r = WorldRadius, bq = Vector3.Dot(oc, ray.direction), cq = oc.sqrMagnitude - r * r, disc = bq * bq - cq;
            if (disc < 0) return false;
            float t = -bq - (float)Math.Sqrt(disc);
            if (t < 0 || t > maxDistance) return false;
            Vector3 p = ray.GetPoint(t);
            hit = new RaycastHit(this, p, (p - c).normalized, t);
            return true;
        }
    }

    public partial class CharacterController : Collider
    {
        public float height = 2f, radius = 0.5f;
        public Vector3 velocity { get; private set; }
        public override Bounds bounds { get { return new Bounds(transform.position, new Vector3(radius * 2, height, radius * 2)); } }
        /// <summary>
        /// Moves by exactly the motion, with no collision, unlike Unity, whose Move slides along
        /// colliders and returns collision flags. Velocity is the motion divided by this frame's
        /// deltaTime, or zero when deltaTime is zero.
        /// </summary>
        public void Move(Vector3 motion)
        {
            velocity = Time.deltaTime > 0 ? motion / Time.deltaTime : Vector3.zero;
            transform.position += motion;
        }
        /// <summary>
        /// Unity's SimpleMove applies gravity, collides and returns whether the controller is
        /// grounded. This stub drops the vertical part of speed, moves through everything and
        /// always returns true.
        /// </summary>
        public bool SimpleMove(Vector3 speed) { Move(new Vector3(speed.x, 0, speed.z) * Time.deltaTime); return true; }
    }

    /// <summary>A body moved by its velocity each frame; gravity pulls it down when it uses gravity.</summary>
    public partial class Rigidbody : Component
    {
        public Vector3 velocity, angularVelocity;
        public float mass = 1f, drag;
        public bool useGravity = true, isKinematic;
        public void AddForce(Vector3 force) { velocity += force / mass * Time.deltaTime; }
        public void MovePosition(Vector3 p) { transform.position = p; }
        public void MoveRotation(Quaternion q) { transform.rotation = q; }
        internal override void EngineUpdate(float dt)
        {
            if (isKinematic) return;
            // Gravity here is a fixed -9.81 on y, so setting Physics.gravity does not change how
            // bodies fall, unlike Unity. Bodies also pass through colliders.
            if (useGravity) velocity += new Vector3(0, -9.81f, 0) * dt;
            velocity *= Math.Max(0f, 1f - drag * dt);
            transform.position += velocity * dt;
        }
    }

    public partial struct SoftJointLimit
    {
        public float limit;
    }

    public partial class Joint : Component
    {
        public Rigidbody connectedBody;
        public Vector3 axis = Vector3.right, anchor;
    }

    public partial class CharacterJoint : Joint
    {
        public Vector3 swingAxis = Vector3.up;
        public SoftJointLimit lowTwistLimit, highTwistLimit, swing1Limit;
    }

    public partial struct RaycastHit
    {
        private Collider _collider;
        public Vector3 point, normal;
        public float distance;
        internal RaycastHit(Collider c, Vector3 point, Vector3 normal, float distance) { _collider = c; this.point = point; this.normal = normal; this.distance = distance; }
        public Collider collider { get { return _collider; } }
        public Transform transform { get { return _collider == null ? null : _collider.transform; } }
    }

    /// <summary>Ray casts and overlaps against the enabled colliders of active objects.</summary>
    public static partial class Physics
    {
        public const int DefaultRaycastLayers = -5;
        public static Vector3 gravity = new Vector3(0, -9.81f, 0);

        private static IEnumerable<Collider> Colliders(int layerMask)
        {
            return EngineLoop.SceneObjects().Where(g => g.activeInHierarchy && (layerMask & (1 << g.layer)) != 0)
                .SelectMany(g => g.GetComponents<Collider>()).Where(c => c.enabled);
        }

        public static RaycastHit[] RaycastAll(Ray ray, float maxDistance = float.PositiveInfinity, int layerMask = DefaultRaycastLayers)
        {
            List<RaycastHit> hits = new List<RaycastHit>();
            foreach (Collider c in Colliders(layerMask).ToList())
            {
                RaycastHit h;
                // Triggers are skipped, whereas Unity's ray casts hit triggers by default when
                // Physics.queriesHitTriggers is left on.
                if (!c.isTrigger && c.Raycast(ray, out h, maxDistance)) hits.Add(h);
            }
            // Hits are sorted nearest first, an order Unity's RaycastAll does not promise.
            return hits.OrderBy(h => h.distance).ToArray();
        }
        public static bool Raycast(Ray ray, out RaycastHit hit) { return Raycast(ray, out hit, float.PositiveInfinity, DefaultRaycastLayers); }
        public static bool Raycast(Ray ray, out RaycastHit hit, float maxDistance) { return Raycast(ray, out hit, maxDistance, DefaultRaycastLayers); }
        public static bool Raycast(Ray ray, out RaycastHit hit, float maxDistance, int layerMask)
        {
            RaycastHit[] all = RaycastAll(ray, maxDistance, layerMask);
            hit = all.FirstOrDefault();
            return all.Length > 0;
        }
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hit) { return Raycast(new Ray(origin, direction), out hit); }
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hit, float maxDistance) { return Raycast(new Ray(origin, direction), out hit, maxDistance); }
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hit, float maxDistance, int layerMask) { return Raycast(new Ray(origin, direction), out hit, maxDistance, layerMask); }
        public static bool Raycast(Vector3 origin, Vector3 direction) { RaycastHit h; return Raycast(new Ray(origin, direction), out h); }
        public static bool Raycast(Vector3 origin, Vector3 direction, float maxDistance) { RaycastHit h; return Raycast(new Ray(origin, direction), out h, maxDistance); }
        public static bool Raycast(Vector3 origin, Vector3 direction, float maxDistance, int layerMask) { RaycastHit h; return Raycast(new Ray(origin, direction), out h, maxDistance, layerMask); }
        public static Collider[] OverlapSphere(Vector3 position, float radius) { return OverlapSphere(position, radius, DefaultRaycastLayers); }
        public static Collider[] OverlapSphere(Vector3 position, float radius, int layerMask)
        {
            return Colliders(layerMask).Where(c =>
            {
                Bounds b = c.bounds;
                Vector3 p = Vector3.Max(b.min, Vector3.Min(b.max, position));
                return (p - position).sqrMagnitude <= radius * radius;
            }).ToArray();
        }
    }

    public partial class Texture : Object
    {
        public int width, height;
    }

    public partial class Texture2D : Texture
    {
        private Color[] pixels;
        public Texture2D(int width, int height) { this.width = width; this.height = height; pixels = new Color[width * height]; }
        public void SetPixel(int x, int y, Color c) { pixels[y * width + x] = c; }
        public void Apply() { }
    }

    public partial class Material : Object
    {
        private readonly Dictionary<string, object> properties = new Dictionary<string, object>();
        public Material() { }
        public Material(Material source) { if (source != null) { properties = new Dictionary<string, object>(source.properties); name = source.name; } }
        public Color color { get { return GetColor("_Color"); } set { SetColor("_Color", value); } }
        public Texture mainTexture { get { return GetTexture("_MainTex"); } set { SetTexture("_MainTex", value); } }
        public void SetColor(string name, Color c) { properties[name] = c; }
        public Color GetColor(string name) { object v; return properties.TryGetValue(name, out v) ? (Color)v : Color.white; }
        public void SetTexture(string name, Texture t) { properties[name] = t; }
        public Texture GetTexture(string name) { object v; return properties.TryGetValue(name, out v) ? (Texture)v : null; }
        public void SetTextureOffset(string name, Vector2 offset) { properties[name + "_ST"] = offset; }
        public Vector2 GetTextureOffset(string name) { object v; return properties.TryGetValue(name + "_ST", out v) ? (Vector2)v : Vector2.zero; }
        public void SetFloat(string name, float f) { properties[name] = f; }
        public float GetFloat(string name) { object v; return properties.TryGetValue(name, out v) ? (float)v : 0f; }
    }

    public partial class Renderer : Component
    {
        public bool enabled = true;
        private Material[] _materials = { new Material() };
        /// <summary>
        /// Unity's material getter gives this renderer its own copy of the shared material on first
        /// use. Here it returns the same instance, and copies are made only in OnCloned.
        /// </summary>
        public Material material { get { return _materials.Length > 0 ? _materials[0] : null; } set { _materials = new[] { value }; } }
        public Material[] materials { get { return _materials; } set { _materials = value; } }
        /// <summary>
        /// Unity takes renderer bounds from the mesh. Here they come from the transform's position
        /// and scale alone.
        /// </summary>
        public Bounds bounds { get { return new Bounds(transform.position, transform.lossyScale); } }
        internal override void OnCloned() { _materials = _materials.Select(m => m == null ? null : new Material(m)).ToArray(); }
    }

    public partial class MeshRenderer : Renderer { }

    public partial class LineRenderer : Renderer
    {
        private Vector3[] positions = new Vector3[0];
        public void SetVertexCount(int count) { Array.Resize(ref positions, count); }
        public void SetPosition(int index, Vector3 p) { positions[index] = p; }
    }

    public partial class Mesh : Object
    {
        public Vector3[] vertices = new Vector3[0], normals = new Vector3[0];
        public Vector4[] tangents = new Vector4[0];
        public Vector2[] uv = new Vector2[0];
        public Color32[] colors32 = new Color32[0];
        public Color[] colors = new Color[0];
        public int[] triangles = new int[0];
        public int vertexCount { get { return vertices.Length; } }
        public void RecalculateNormals()
        {
            Vector3[] n = new Vector3[vertices.Length];
            for (int i = 0; i + 2 < triangles.Length; i += 3)
            {
                Vector3 f = Vector3.Cross(vertices[triangles[i + 1]] - vertices[triangles[i]], vertices[triangles[i + 2]] - vertices[triangles[i]]);
                n[triangles[i]] += f; n[triangles[i + 1]] += f; n[triangles[i + 2]] += f;
            }
            normals = n.Select(v => v.normalized).ToArray();
        }
        public void Optimize() { }
    }

    public partial class MeshFilter : Component
    {
        public Mesh mesh = new Mesh();
    }

    public enum WrapMode { Default = 0, Once = 1, Clamp = 1, Loop = 2, PingPong = 4, ClampForever = 8 }

    public partial class AnimationClip : Object
    {
        public float length = 1f;
        public WrapMode wrapMode;
    }

    public partial class AnimationState
    {
        public string name;
        /// <summary>
        /// length stays 1 whatever the clip, where Unity's state length is its clip's length.
        /// EngineUpdate compares time against it to end states that do not loop.
        /// </summary>
        public float speed = 1f, weight, time, length = 1f, normalizedSpeed = 1f;
        public int layer;
        public bool enabled;
        public WrapMode wrapMode;
        public AnimationClip clip;
    }

    /// <summary>Plays named clips over game time; a clip that does not loop stops at its end.</summary>
    public partial class Animation : Behaviour
    {
        private readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
        public AnimationClip clip;
        public WrapMode wrapMode;
        public AnimationState this[string name]
        {
            get
            {
                AnimationState s;
                if (!states.TryGetValue(name, out s)) states[name] = s = new AnimationState { name = name };
                return s;
            }
        }
        public bool isPlaying { get { return states.Values.Any(s => s.enabled); } }
        public bool IsPlaying(string name) { AnimationState s; return states.TryGetValue(name, out s) && s.enabled; }
        public bool Play() { return clip == null ? false : Play(clip.name); }
        public bool Play(string name)
        {
            AnimationState st = this[name];
            foreach (AnimationState s in states.Values) if (s.layer == st.layer) s.enabled = false;
            st.enabled = true; st.time = 0; st.weight = 1;
            return true;
        }
        /// <summary>
        /// Unity fades over fadeLength, 0.3 seconds by default. Here the switch is instant and
        /// fadeLength is ignored, as it is in Blend.
        /// </summary>
        public void CrossFade(string name) { Play(name); }
        public void CrossFade(string name, float fadeLength) { Play(name); }
        public void Blend(string name) { Blend(name, 1f, 0.3f); }
        public void Blend(string name, float targetWeight) { Blend(name, targetWeight, 0.3f); }
        public void Blend(string name, float targetWeight, float fadeLength) { AnimationState s = this[name]; s.enabled = targetWeight > 0; s.weight = targetWeight; }
        public void Stop() { foreach (AnimationState s in states.Values) { s.enabled = false; s.time = 0; } }
        public void Stop(string name) { AnimationState s = this[name]; s.enabled = false; s.time = 0; }
        public void Rewind(string name) { this[name].time = 0; }
        internal override void EngineUpdate(float dt)
        {
            if (!enabled) return;
            foreach (AnimationState s in states.Values.Where(s => s.enabled).ToList())
            {
                s.time += dt * s.speed;
                WrapMode m = s.wrapMode == WrapMode.Default ? wrapMode : s.wrapMode;
                if (s.time >= s.length && (m == WrapMode.Default || m == WrapMode.Once)) { s.enabled = false; s.time = 0; }
            }
        }
    }

    public partial class AudioClip : Object
    {
        public float length = 1f;
    }

    public enum AudioRolloffMode { Logarithmic = 0, Linear = 1, Custom = 2 }

    /// <summary>Plays nothing aloud: it counts a clip's length of game time as playing, a one-shot too.</summary>
    public partial class AudioSource : Behaviour
    {
        public AudioClip clip;
        public float volume = 1f, pitch = 1f, time;
        public bool loop;
        public AudioRolloffMode rolloffMode;
        private bool playing;
        private float oneShot;
        public bool isPlaying { get { return playing || oneShot > 0; } }
        public void Play() { playing = clip != null; time = 0; }
        /// <summary>
        /// The delay is ignored and play starts at once, unlike Unity, which waits that many
        /// samples at 44.1 kHz.
        /// </summary>
        public void Play(ulong delay) { Play(); }
        public void Stop() { playing = false; time = 0; }
        public void PlayOneShot(AudioClip c) { if (c != null) oneShot = Math.Max(oneShot, c.length); }
        /// <summary>
        /// Does nothing, so isPlaying does not count this one-shot, unlike the one-argument
        /// overload. Unity plays the clip scaled by volumeScale.
        /// </summary>
        public void PlayOneShot(AudioClip c, float volumeScale) { }
        public static void PlayClipAtPoint(AudioClip c, Vector3 position) { }
        public static void PlayClipAtPoint(AudioClip c, Vector3 position, float volume) { }
        internal override void EngineUpdate(float dt)
        {
            oneShot -= dt * pitch;
            if (!playing || clip == null) return;
            time += dt * pitch;
            if (time >= clip.length) { if (loop) time = 0; else Stop(); }
        }
    }

    public partial class Light : Behaviour
    {
        public Color color = Color.white;
        public float range = 10f;
    }

    /// <summary>A camera: nothing is drawn; it turns screen points into rays from its position.</summary>
    public partial class Camera : Behaviour
    {
        public float fieldOfView = 60f;
        public static Camera main
        {
            get
            {
                return EngineLoop.SceneObjects().Where(g => g.activeInHierarchy && g.tag == "MainCamera")
                    .Select(g => g.GetComponent<Camera>()).FirstOrDefault(c => c != null && c.enabled);
            }
        }
        public Ray ScreenPointToRay(Vector3 p)
        {
            float half = (float)Math.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad);
            float x = (p.x / Screen.width * 2f - 1f) * half * Screen.width / Screen.height, y = (p.y / Screen.height * 2f - 1f) * half;
            return new Ray(transform.position, transform.rotation * new Vector3(x, y, 1f));
        }
    }

    public partial class GUITexture : Behaviour
    {
        public Texture texture;
        public Color color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
    }

    public static partial class Gizmos
    {
        public static Color color;
        public static void DrawSphere(Vector3 center, float radius) { }
    }

    [AttributeUsage(AttributeTargets.Field)] public sealed partial class SerializeField : Attribute { }
    [AttributeUsage(AttributeTargets.Field | AttributeTargets.Property)] public sealed partial class HideInInspector : Attribute { }
    [AttributeUsage(AttributeTargets.Class)] public sealed partial class AddComponentMenu : Attribute { public AddComponentMenu(string menuName) { } public AddComponentMenu(string menuName, int order) { } }
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)] public sealed partial class RequireComponent : Attribute { public RequireComponent(Type t) { } public RequireComponent(Type t, Type t2) { } }
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = true, Inherited = true)] public abstract partial class PropertyAttribute : Attribute { }
    public sealed partial class HeaderAttribute : PropertyAttribute { public readonly string header; public HeaderAttribute(string header) { this.header = header; } }
    public sealed partial class RangeAttribute : PropertyAttribute { public readonly float min, max; public RangeAttribute(float min, float max) { this.min = min; this.max = max; } }
}
