// Stand-in for RAIN's perception types used by part 012: sensors, the ontology (entities, decorations, aspects) and obstacle-avoidance colliders.
using System.Collections.Generic;
using UnityEngine;
using RAIN.Core;
using RAIN.Ontology;
using RAIN.Representation;

namespace RAIN.Ontology
{
    /// <summary>
    /// A thing that can be sensed; what it is comes from the Decorations on it and its children.
    /// </summary>
    public class Entity : MonoBehaviour, Decorated
    {
        public Decoration[] GetDecorations()
        {
            return GetComponents<Decoration>();
        }

        public Decoration[] GetAllDecorations()
        {
            return GetComponentsInChildren<Decoration>();
        }
    }

    public class Decoration : MonoBehaviour
    {
        public Aspect aspect;
    }

    [System.Serializable]
    public class Aspect
    {
        public string aspectName;

        public Aspect() { }
        public Aspect(string name) { aspectName = name; }
    }

    public class Sensation
    {
        public string name;

        public Sensation(string sensationName) { name = sensationName; }
    }
}

namespace RAIN.Representation
{
    /// <summary>
    /// A sensed item bound to the entity it came from.
    /// </summary>
    public class AlignBinding
    {
        private Entity _entity;

        public AlignBinding(Entity entity) { _entity = entity; }

        public Entity GetBindingEntity() { return _entity; }
    }
}

namespace RAIN.Sensors
{
    public class ObjectTarget
    {
        private Entity _entity;

        public ObjectTarget(Entity entity) { _entity = entity; }

        public Entity GetEntity() { return _entity; }
    }

    /// <summary>
    /// Keeps the entities it has evidence of, each for persistenceTime seconds after it was last
    /// seen. While it has a focus, only entities with a focused aspect are kept.
    /// </summary>
    public abstract class Sensor : MonoBehaviour
    {
        public float persistenceTime;
        public List<Sensation> sensations = new List<Sensation>();

        private List<string> _focus = new List<string>();
        private List<Entity> _evidence = new List<Entity>();
        private List<float> _expires = new List<float>();

        public void AddFocus(string aspect)
        {
            if (!_focus.Contains(aspect)) _focus.Add(aspect);
        }

        public void LoseFocus(string aspect)
        {
            _focus.Remove(aspect);
        }

        public void FocusOn(string aspect)
        {
            _focus.Clear();
            _focus.Add(aspect);
        }

        public virtual void Sense()
        {
        }

        public virtual void Reset()
        {
            _evidence.Clear();
            _expires.Clear();
        }

        public void Update()
        {
            for (int i = _evidence.Count - 1; i >= 0; i--)
            {
                if (_evidence[i] == null || Time.time > _expires[i])
                {
                    _evidence.RemoveAt(i);
                    _expires.RemoveAt(i);
                }
            }
        }

        // Every entity in evidence that has the aspect, most recently seen first.
        public List<AlignBinding> GetData(string aspect)
        {
            List<AlignBinding> data = new List<AlignBinding>();
            foreach (Entity entity in WithAspect(aspect)) data.Add(new AlignBinding(entity));
            return data;
        }

        public List<AlignBinding> GetFirstData(string aspect)
        {
            List<AlignBinding> data = GetData(aspect);
            if (data.Count > 1) data.RemoveRange(1, data.Count - 1);
            return data;
        }

        public List<ObjectTarget> GetTargetsWithAspect(string aspect)
        {
            List<ObjectTarget> targets = new List<ObjectTarget>();
            foreach (Entity entity in WithAspect(aspect)) targets.Add(new ObjectTarget(entity));
            return targets;
        }

        private List<Entity> WithAspect(string aspect)
        {
            List<Entity> found = new List<Entity>();
            for (int i = _evidence.Count - 1; i >= 0; i--)
            {
                if (_evidence[i] != null && Time.time <= _expires[i] && HasAspect(_evidence[i], aspect)) found.Add(_evidence[i]);
            }
            return found;
        }

        private static bool HasAspect(Entity entity, string aspect)
        {
            foreach (Decoration decoration in entity.GetAllDecorations())
            {
                if (decoration.aspect != null && decoration.aspect.aspectName == aspect) return true;
            }
            return false;
        }

        // Line of sight: no solid collider outside this avatar and the target crosses the segment.
        protected bool CanSee(GameObject target)
        {
            if (target == null || !target.activeInHierarchy) return false;
            Vector3 from = transform.position;
            Vector3 to = target.transform.position;
            foreach (Collider c in Object.FindObjectsOfType<Collider>())
            {
                if (c.isTrigger || !c.enabled || c.transform.IsChildOf(transform.root) || c.transform.IsChildOf(target.transform)) continue;
                if (SegmentHitsBounds(from, to, c.bounds)) return false;
            }
            return true;
        }

        private static bool SegmentHitsBounds(Vector3 from, Vector3 to, Bounds bounds)
        {
            float enter = 0f, exit = 1f;
            Vector3 d = to - from;
            for (int axis = 0; axis < 3; axis++)
            {
                float start = from[axis], delta = d[axis], min = bounds.min[axis], max = bounds.max[axis];
                if (Mathf.Abs(delta) < 1e-6f)
                {
                    if (start < min || start > max) return false;
                    continue;
                }
                float t1 = (min - start) / delta, t2 = (max - start) / delta;
                if (t1 > t2) { float t = t1; t1 = t2; t2 = t; }
                enter = Mathf.Max(enter, t1);
                exit = Mathf.Min(exit, t2);
                if (enter > exit) return false;
            }
            return true;
        }

        protected bool AddEvidence(Entity entity, float persistence)
        {
            if (entity == null) return false;
            if (_focus.Count > 0)
            {
                bool focused = false;
                foreach (string aspect in _focus) focused |= HasAspect(entity, aspect);
                if (!focused) return false;
            }
            int index = _evidence.IndexOf(entity);
            if (index >= 0)
            {
                _evidence.RemoveAt(index);
                _expires.RemoveAt(index);
            }
            _evidence.Add(entity);
            _expires.Add(Time.time + persistence);
            return true;
        }
    }

    /// <summary>
    /// A sensor fed by its trigger collider: Enter, Stay and Exit for each object whose collider
    /// overlaps this object's collider (the overlap test stands in for the engine's trigger events).
    /// </summary>
    public abstract class RaycastSensor : Sensor
    {
        private List<GameObject> _inside = new List<GameObject>();

        public new void Update()
        {
            base.Update();
            Collider own = GetComponent<Collider>();
            if (own == null || !own.enabled) return;
            List<GameObject> now = new List<GameObject>();
            foreach (Collider c in Object.FindObjectsOfType<Collider>())
            {
                if (c == own || !c.enabled || c.transform.IsChildOf(transform.root)) continue;
                if (own.bounds.Intersects(c.bounds) && !now.Contains(c.gameObject)) now.Add(c.gameObject);
            }
            foreach (GameObject go in now)
            {
                if (_inside.Contains(go)) Stay(go); else Enter(go);
            }
            foreach (GameObject go in _inside)
            {
                if (!now.Contains(go)) Exit(go);
            }
            _inside = now;
        }

        protected virtual void Enter(GameObject evidence) { }
        protected virtual void Stay(GameObject evidence) { }
        protected virtual void Exit(GameObject evidence) { }
    }

    /// <summary>
    /// Reports the solid colliders that overlap this object's collider, as obstacles to steer around.
    /// </summary>
    public class ObstacleAvoidanceCollider : MonoBehaviour
    {
        private List<Collider> _ignored = new List<Collider>();

        public virtual float Radius
        {
            get
            {
                Collider c = GetComponent<Collider>();
                return c == null ? 0 : Mathf.Max(c.bounds.extents.x, c.bounds.extents.z);
            }
        }

        public void IgnoreColliders(Collider[] colliders)
        {
            if (colliders != null) _ignored.AddRange(colliders);
        }

        public ICollection<PhysicalEntity> Obstacles
        {
            get
            {
                List<PhysicalEntity> obstacles = new List<PhysicalEntity>();
                Collider own = GetComponent<Collider>();
                if (own == null) return obstacles;
                foreach (Collider c in Object.FindObjectsOfType<Collider>())
                {
                    if (c == own || c.isTrigger || !c.enabled || _ignored.Contains(c) || !own.bounds.Intersects(c.bounds)) continue;
                    PhysicalEntity obstacle = new PhysicalEntity();
                    obstacle.Kinematic.Position = c.bounds.center;
                    obstacle.Radius = Mathf.Max(c.bounds.extents.x, c.bounds.extents.z);
                    obstacle.Collider = c;
                    obstacles.Add(obstacle);
                }
                return obstacles;
            }
        }
    }

    [RequireComponent(typeof(SphereCollider))]
    [RequireComponent(typeof(Rigidbody))]
    public class SphereObstacleAvoidanceCollider : ObstacleAvoidanceCollider
    {
        public override float Radius
        {
            get
            {
                SphereCollider sphere = GetComponent<SphereCollider>();
                return sphere == null ? 0 : sphere.radius;
            }
        }
    }
}
