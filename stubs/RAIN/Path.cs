// Stand-in for RAIN's path types used by part 012: the path manager base, move/look targets, the vector path graph, the A* search over it and the path follower.
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using RAIN.Core;
using RAIN.Action;
using RAIN.Motion.Instantaneous;

namespace RAIN.Path
{
    public abstract class PathManager : MonoBehaviour
    {
        public MoveLookTarget moveTarget = new MoveLookTarget();
        public MoveLookTarget lookTarget = new MoveLookTarget();

        public abstract void ReInit();
        public abstract void ReInit(Agent agent);
        public abstract bool MoveTo(Agent agent, float deltaTime, Vector3 position);
        public abstract bool Move(Agent agent, float deltaTime);
        public abstract void ResetPathfindingSearch(Agent agent);
        public abstract bool PrePath(Agent agent, float deltaTime, out PathBase path);
        public abstract bool GetPathToMoveTarget(Agent agent, float deltaTime, bool setPathInActionContext, out PathBase path);
        public abstract bool LookAt(Agent agent, float deltaTime, Vector3 position);
        public abstract bool Look(Agent agent, float deltaTime);
    }

    public enum MoveLookTargetEnum { NONE, VECTOR, TRANSFORM, KINEMATIC }

    /// <summary>
    /// Where to move or look: a point, a transform or a kinematic; setting one selects its kind.
    /// </summary>
    public class MoveLookTarget
    {
        public float closeEnoughDistance;

        private MoveLookTargetEnum _type = MoveLookTargetEnum.NONE;
        private Vector3 _vector;
        private Transform _transform;
        private Kinematic _kinematic;
        private Vector3 _lastPosition;

        public MoveLookTargetEnum TargetType
        {
            get { return _type; }
        }

        public Vector3 VectorTarget
        {
            get { return _vector; }
            set { _vector = value; _type = MoveLookTargetEnum.VECTOR; }
        }

        public Transform TransformTarget
        {
            get { return _transform; }
            set { _transform = value; _type = MoveLookTargetEnum.TRANSFORM; }
        }

        public Kinematic KinematicTarget
        {
            get { return _kinematic; }
            set { _kinematic = value; _type = MoveLookTargetEnum.KINEMATIC; }
        }

        // The target as a kinematic, or null when there is none.
        public Kinematic GetMoveTarget(float deltaTime)
        {
            switch (_type)
            {
                case MoveLookTargetEnum.KINEMATIC:
                    return _kinematic;
                case MoveLookTargetEnum.TRANSFORM:
                    if (_transform == null) return null;
                    Kinematic k = new Kinematic();
                    k.Position = _transform.position;
                    k.Orientation = _transform.rotation.eulerAngles;
                    return k;
                case MoveLookTargetEnum.VECTOR:
                    Kinematic v = new Kinematic();
                    v.Position = _vector;
                    return v;
            }
            return null;
        }

        public void SaveLastPosition()
        {
            Kinematic k = GetMoveTarget(0);
            if (k != null) _lastPosition = k.Position;
        }
    }

    public abstract class PathGraph
    {
        // The node nearest to the position, or -1 when the graph has none.
        public abstract int Quantize(Vector3 position);

        public virtual void InitGraph()
        {
        }
    }

    /// <summary>
    /// Nodes at points in space joined by directed edges whose cost is their length.
    /// </summary>
    public class VectorPathGraph : PathGraph
    {
        protected int _nodeCount;
        protected VectorPathNode[] _pathNodes = new VectorPathNode[0];

        public float MinEdgeCost { get; set; }

        public int NodeCount
        {
            get { return _nodeCount; }
        }

        public VectorPathNode GetNode(int index)
        {
            return _pathNodes[index];
        }

        public override void InitGraph()
        {
            _nodeCount = 0;
            _pathNodes = new VectorPathNode[0];
            MinEdgeCost = 0;
        }

        public void AddEdge(int from, int to)
        {
            if (from == to || from < 0 || to < 0 || from >= _nodeCount || to >= _nodeCount) return;
            if (_pathNodes[from] == null || _pathNodes[to] == null || _pathNodes[from].edges.Contains(to)) return;
            _pathNodes[from].edges.Add(to);
            float cost = (_pathNodes[to].position - _pathNodes[from].position).magnitude;
            if (MinEdgeCost <= 0 || cost < MinEdgeCost) MinEdgeCost = cost;
        }

        public override int Quantize(Vector3 position)
        {
            int nearest = -1;
            float best = float.MaxValue;
            for (int i = 0; i < _nodeCount; i++)
            {
                if (_pathNodes[i] == null) continue;
                float distance = (_pathNodes[i].position - position).magnitude;
                if (distance < best) { best = distance; nearest = i; }
            }
            return nearest;
        }
    }

    /// <summary>
    /// Binary layout of the base part: int32 index, int32 edge count, int32 per edge target.
    /// </summary>
    public class VectorPathNode
    {
        public int nodeIndex;
        public Vector3 position;
        public List<int> edges = new List<int>();

        public VectorPathNode(int nodeIndex, Vector3 position)
        {
            this.nodeIndex = nodeIndex;
            this.position = position;
        }

        public VectorPathNode(BinaryReader reader)
        {
            nodeIndex = reader.ReadInt32();
            int count = reader.ReadInt32();
            for (int i = 0; i < count; i++) edges.Add(reader.ReadInt32());
        }

        public virtual void Save(BinaryWriter writer)
        {
            writer.Write(nodeIndex);
            writer.Write(edges.Count);
            foreach (int edge in edges) writer.Write(edge);
        }
    }

    /// <summary>
    /// A path through points; each point remembers the graph node it came from (-1 for none).
    /// </summary>
    public class VectorPath : PathBase
    {
        private List<Vector3> _points;
        private List<int> _nodes;

        public VectorPath(List<Vector3> points, List<int> nodes)
        {
            _points = points;
            _nodes = nodes;
        }

        public float GetLength()
        {
            float length = 0;
            for (int i = 1; i < _points.Count; i++) length += (_points[i] - _points[i - 1]).magnitude;
            return length;
        }

        public float GetDistanceFromStart(Vector3 position)
        {
            return GetDistanceFromStart(position, 0);
        }

        // Distance along the path of the point nearest to position, not before startDistance.
        public float GetDistanceFromStart(Vector3 position, float startDistance)
        {
            float best = float.MaxValue, bestDistance = startDistance, walked = 0;
            for (int i = 1; i < _points.Count; i++)
            {
                Vector3 a = _points[i - 1], segment = _points[i] - a;
                float length = segment.magnitude;
                if (walked + length >= startDistance && length > 0)
                {
                    float t = Mathf.Clamp(Vector3.Dot(position - a, segment) / (length * length), 0f, 1f);
                    float along = Mathf.Max(walked + t * length, startDistance);
                    float off = (GetPositionOnPath(along) - position).magnitude;
                    if (off < best) { best = off; bestDistance = along; }
                }
                walked += length;
            }
            return bestDistance;
        }

        public bool IsValid()
        {
            return _points.Count > 0;
        }

        public Vector3 GetPositionOnPath(float distance)
        {
            if (_points.Count == 0) return Vector3.zero;
            for (int i = 1; i < _points.Count; i++)
            {
                float length = (_points[i] - _points[i - 1]).magnitude;
                if (distance <= length) return length > 0 ? _points[i - 1] + (_points[i] - _points[i - 1]) * (distance / length) : _points[i];
                distance -= length;
            }
            return _points[_points.Count - 1];
        }

        public int GetWaypointCount()
        {
            return _points.Count;
        }

        public int GetGraphNodeIndexOfWaypoint(int waypointIndex)
        {
            return _nodes[waypointIndex];
        }
    }

    /// <summary>
    /// A* over a VectorPathGraph from the node nearest the agent to the node nearest pathTarget,
    /// at most maxIterationsPerFrame expansions per Execute. The path found ends at the target.
    /// </summary>
    public class FindPathToTarget : RAIN.Action.Action
    {
        public int maxIterationsPerFrame = 100;
        public bool inProgress;
        public PathGraph pathGraph;
        public Kinematic pathTarget;
        public PathBase foundPath;

        private VectorPathGraph _graph;
        private int _goal;
        private List<int> _open = new List<int>();
        private HashSet<int> _closed = new HashSet<int>();
        private Dictionary<int, float> _cost = new Dictionary<int, float>();
        private Dictionary<int, int> _cameFrom = new Dictionary<int, int>();

        public override ActionResult Start(Agent agent, float deltaTime)
        {
            Stop(agent, deltaTime);
            foundPath = null;
            _graph = pathGraph as VectorPathGraph;
            if (_graph == null || pathTarget == null) return ActionResult.FAILURE;
            int start = _graph.Quantize(agent.Kinematic.Position);
            _goal = _graph.Quantize(pathTarget.Position);
            if (start < 0 || _goal < 0) return ActionResult.FAILURE;
            _open.Add(start);
            _cost[start] = 0;
            inProgress = true;
            return ActionResult.SUCCESS;
        }

        public override ActionResult Execute(Agent agent, float deltaTime)
        {
            if (!inProgress) return foundPath != null ? ActionResult.SUCCESS : ActionResult.FAILURE;
            for (int step = 0; step < maxIterationsPerFrame; step++)
            {
                if (_open.Count == 0)
                {
                    inProgress = false;
                    return ActionResult.FAILURE;
                }
                int current = _open[0];
                foreach (int node in _open)
                {
                    if (Estimate(node) < Estimate(current)) current = node;
                }
                if (current == _goal)
                {
                    foundPath = BuildPath(current);
                    inProgress = false;
                    return ActionResult.SUCCESS;
                }
                _open.Remove(current);
                _closed.Add(current);
                VectorPathNode node_ = _graph.GetNode(current);
                foreach (int next in node_.edges)
                {
                    if (_closed.Contains(next) || _graph.GetNode(next) == null) continue;
                    float cost = _cost[current] + (_graph.GetNode(next).position - node_.position).magnitude;
                    if (_cost.ContainsKey(next) && _cost[next] <= cost) continue;
                    _cost[next] = cost;
                    _cameFrom[next] = current;
                    if (!_open.Contains(next)) _open.Add(next);
                }
            }
            return ActionResult.RUNNING;
        }

        public override ActionResult Stop(Agent agent, float deltaTime)
        {
            inProgress = false;
            _open.Clear();
            _closed.Clear();
            _cost.Clear();
            _cameFrom.Clear();
            return ActionResult.SUCCESS;
        }

        private float Estimate(int node)
        {
            return _cost[node] + (_graph.GetNode(node).position - _graph.GetNode(_goal).position).magnitude;
        }

        private PathBase BuildPath(int last)
        {
            List<Vector3> points = new List<Vector3>();
            List<int> nodes = new List<int>();
            for (int node = last; ; node = _cameFrom[node])
            {
                points.Insert(0, _graph.GetNode(node).position);
                nodes.Insert(0, node);
                if (!_cameFrom.ContainsKey(node)) break;
            }
            points.Add(pathTarget.Position);
            nodes.Add(-1);
            return new VectorPath(points, nodes);
        }
    }

    /// <summary>
    /// Picks the point to head for: lookAheadDistance further along the path than the agent.
    /// Writes it to "__pathMoveTarget"; SUCCESS once that point is the end of the path.
    /// </summary>
    public class WaypointPathChooseMoveTarget : RAIN.Action.Action
    {
        public float lookAheadDistance = 0.5f;

        private float _distance;

        public override ActionResult Start(Agent agent, float deltaTime)
        {
            _distance = 0;
            return ActionResult.SUCCESS;
        }

        public override ActionResult Execute(Agent agent, float deltaTime)
        {
            PathBase path = actionContext.GetContextItem<PathBase>("__pathToTarget");
            if (path == null || !path.IsValid()) return ActionResult.FAILURE;
            _distance = path.GetDistanceFromStart(agent.Kinematic.Position, _distance);
            float ahead = Mathf.Min(_distance + lookAheadDistance, path.GetLength());
            actionContext.AddContextItem<Vector3>("__pathMoveTarget", path.GetPositionOnPath(ahead));
            return ahead >= path.GetLength() ? ActionResult.SUCCESS : ActionResult.RUNNING;
        }
    }

    /// <summary>
    /// Steers the agent along "__pathToTarget": turns first when the next point is more than
    /// "__faceBeforeMoveAngle" away, and arrives within "__closeEnoughDistance" of its end
    /// without overshooting it in one frame.
    /// </summary>
    public class WaypointPathFollower : RAIN.Action.Action
    {
        public RAIN.Action.Action chooseMoveTargetAction;

        public override void SetActionContext(ActionContext context)
        {
            base.SetActionContext(context);
            if (chooseMoveTargetAction != null) chooseMoveTargetAction.SetActionContext(context);
        }

        public override ActionResult Start(Agent agent, float deltaTime)
        {
            return chooseMoveTargetAction == null ? ActionResult.FAILURE : chooseMoveTargetAction.Start(agent, deltaTime);
        }

        public override ActionResult Execute(Agent agent, float deltaTime)
        {
            if (chooseMoveTargetAction == null) return ActionResult.FAILURE;
            ActionResult chosen = chooseMoveTargetAction.Execute(agent, deltaTime);
            if (chosen == ActionResult.FAILURE) return ActionResult.FAILURE;
            bool atEnd = chosen == ActionResult.SUCCESS;
            float closeEnoughDistance = actionContext.GetContextItem<float>("__closeEnoughDistance");
            float closeEnoughAngle = actionContext.GetContextItem<float>("__closeEnoughAngle");
            float faceBeforeMoveAngle = actionContext.ContextItemExists("__faceBeforeMoveAngle") ? actionContext.GetContextItem<float>("__faceBeforeMoveAngle") : 360f;

            Kinematic target = new Kinematic();
            target.Position = actionContext.GetContextItem<Vector3>("__pathMoveTarget");
            Vector3 angles = MathUtils.WrapAngles(MathUtils.GetLookAtVector(agent.Kinematic, target) - agent.Kinematic.Orientation);
            Steering face = new SB_Face(deltaTime, 12f, closeEnoughAngle).Steer(agent.Kinematic, target);
            Vector3 velocity = Vector3.zero;
            if (Mathf.Abs(angles.y) <= faceBeforeMoveAngle)
            {
                velocity = new SB_Arrive(atEnd ? deltaTime : 0f, 0f, atEnd ? closeEnoughDistance : 0f).Steer(agent.Kinematic, target).Velocity;
            }
            agent.Kinematic.AddVelocity(new Vector3(velocity.x, 0, velocity.z), new Vector3(0, face.AngularVelocity.y, 0), false);

            Vector3 offset = target.Position - agent.Kinematic.Position;
            offset.y = 0;
            return atEnd && offset.magnitude <= closeEnoughDistance ? ActionResult.SUCCESS : ActionResult.RUNNING;
        }

        public override ActionResult Stop(Agent agent, float deltaTime)
        {
            return chooseMoveTargetAction == null ? ActionResult.SUCCESS : chooseMoveTargetAction.Stop(agent, deltaTime);
        }
    }
}

namespace RAIN.Path.Waypoints
{
    /// <summary>
    /// One waypoint of a collection; its neighbours are the waypoints it has an edge to.
    /// </summary>
    public class Waypoint : MonoBehaviour
    {
        public float lookAheadDistance;
        public List<GameObject> neighbors = new List<GameObject>();

        public int GraphIndex { get; set; }
    }
}
