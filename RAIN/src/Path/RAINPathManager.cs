using System.Collections.Generic;
using System.IO;

using RAIN.Action;
using RAIN.Core;
using RAIN.Motion;
using RAIN.Path.Dynamic;
using RAIN.Sensors;
using RAIN.Utility;

using UnityEngine;

namespace RAIN.Path
{
    using RAIN.Motion.Instantaneous;

    [System.Serializable]
    [AddComponentMenu("RAIN/Path/RAINPathManager")]
    public class RAINPathManager : PathManager
    {
        /// <summary>
        /// If true, movement will take the moving agent's KinematicObstacleAvoidance sensor, if
        /// it has one, into account, and automatically avoid those obstacles while following the path.
        /// </summary>
        public bool avoidObstacles;
        /// <summary>
        /// This method will expect to use a NavigationGrid for path finding.  Default is false.
        /// If neither this nor UseWaypointFile are set, waypoints rules will apply.
        /// </summary>
        public bool useNavigationGrid;
        /// <summary>
        /// This method will expect to use a file containing waypoints serialized in binary, to be 
        /// loaded automatically.  Default is false.  If neither UseNavigationGrid nor this are set, 
        /// waypoints rule will apply.
        /// </summary>
        public bool useWaypointFile;
        /// <summary>
        /// This method will expect to use a list of manually created waypoints serialized in the Unity editor.  
        /// Default is false.  If neither UseNavigationGrid nor UseWaypointFile are set, waypoints will rule.
        /// </summary>
        public bool useWaypointCollection;
        /// <summary>
        /// This is the container object referring to the manually created collection of waypoints to use
        /// for pathfinding.  This collection is serialized in the Unity editor.
        /// </summary>
        public GameObject waypointCollection;
        /// <summary>
        /// If set, the waypoint graph stored under customWaypointGraphName is used for pathfinding.
        /// </summary>
        public bool useCustomWaypointGraph;
        /// <summary>
        /// If true, an agent may move away from the navigation graph.  In this case, instead of
        /// pathing exactly to the target the agent will pathstep toward it in a straight line,
        /// pathfinding until they can see the agent again, and stop a precision distance
        /// away.  The agent may fly directly off the walkable section, or move in any direction.
        /// Default is false.
        /// </summary>
        public bool allow3DMovement;
        /// <summary>
        /// If true, an agent may track their look target directly (orient directly toward them, for
        /// instance).  Otherwise look may only yaw around the agent's local y axis.  Default is false.
        /// </summary>
        public bool allow3DLook;
        /// <summary>
        /// This field allows the move method to finally stop closer to its intended target.  For instance,
        /// if a precise landing spot has been set for a move action, it will stop a maximum of this
        /// distance short of its target.  Default is .1.  It uses this number in concert with the closeEnough
        /// distance set to the affiliated KinematicGoalTarget.
        /// </summary>
        public float closeEnoughDistance = .1f;
        /// <summary>
        /// This field allows the look method to finally stop closer to its intended target direction.  For
        /// instance, if a precise direction has been set for a look action, it will stop a maximum of this
        /// angle short of its target.  The unit is degrees, and default value is 5.  It uses this number
        /// in concert with the closeEnough angle set to the affiliated KinematicGoalTarget.
        /// </summary>
        public float closeEnoughAngle = 5f;
        /// <summary>
        /// If an agent is angled greater than this amount away from their move target, setting Move()
        /// will result in an orientation to face it correctly first, before moving.  Otherwise this option
        /// is ignored and they move while orienting.  The unit is degrees, and default value is 90.
        /// </summary>
        public float faceBeforeMoveAngle = 90f;
        /// <summary>
        /// The radius to use when avoiding obstacles for a move method.  Default value is .5.  The unit is
        /// meters.
        /// </summary>
        public float avoidRadius = .5f;
        /// <summary>
        /// The time in seconds to smoothly scale into the avoidance.  Default value is .3.
        /// </summary>
        public float avoidanceSmoothingTime = .3f;
        /// <summary>
        /// How many times per second to check to see if we are colliding with an obstacle.  Higher
        /// values only imply a higher chance to avoid running into the obstacle, but cost more
        /// AI processing time.  Default value is 30.  The unit is hertz (times per second).
        /// </summary>
        public float avoidanceChecksPerSecond = 30f;
        /// <summary>
        /// How much generalized avoidance to factor in as a result of an upcoming collision.  Higher
        /// values mean more generic avoidance force from every intruding obstacle, and can cause
        /// conflicts with path following (agents avoiding walls for instance).  The default is 2,
        /// and this generally does not need to be changed.
        /// </summary>
        public float avoidanceStrength = 2f;
        /// <summary>
        /// When actual pathfinding is required, how many steps of the underlying A* search to perform
        /// per frame.  Arbitrarily complex graphs could require many steps per frame.  Default value is 100.
        /// </summary>
        public int maxPathFindStepsPerFrame = 100;

        /// <summary>
        /// A string indicating the place on disk holding graph data to be interpreted as a NavigationGraph.
        /// This serialized data is often set from the inspector, but can also be set from code.
        /// </summary>
        public string navgridFilename = "";
        /// <summary>
        /// A string indicating the place on disk holding graph data to be interpreted as a WaypointPathGraph.
        /// This serialized data is often set from the inspector, but can also be set from code.
        /// </summary>
        public string waypointFilename = "";
        /// <summary>
        /// The name of a waypoint graph already present within the system.  Waypoint graphs are stored
        /// by system-wide name.
        /// </summary>
        public string customWaypointGraphName = "";

        /// <summary>
        /// A reference to the current waypoint pathing graph.  There may only be one waypoint path graph
        /// per path manager, since waypoints are not layered or regionalized.  This value will be the
        /// result of loading, setting or constructing that graph, or can be grabbed from a call to
        /// LoadWaypointGraphFromFile or LoadWaypointGraphFromCollection.
        /// </summary>
        [System.NonSerialized]
        public WaypointPathGraph waypointPathGraph;
        /// <summary>
        /// A reference to the current navigation grid pathing graph.  There may only be one waypoint path graph
        /// per path manager.  This value will be the result of loading, setting or constructing that graph, 
        /// or can be grabbed from a call to LoadNavigationGridGraphFromFile.
        /// </summary>
        [System.NonSerialized]
        public NavGridMultiRegionGraph gridPathGraph;
        /// <summary>
        /// Reinitialize the path manager with current settings.  Does not reset avatar state or action velocity.
        /// </summary>
        public override void ReInit()
        {
            _initialized = false;
        }
        /// <summary>
        /// Reinitialize the path manager for a specific agent.
        /// </summary>
        public override void ReInit(Agent agent)
        {
            _initialized = false;
            LazyInit(agent);
        }
        /// <summary>
        /// These are the modifiers that influence navigation available to this path manager.
        /// </summary>
        [System.NonSerialized]
        public static List<GraphModifier> graphModifiers = new List<GraphModifier>();
        /// <summary>
        /// Resets all graph modifiers in the static list.
        /// </summary>
        public static void ResetGraphModifiers()
        {
            graphModifiers.Clear();
        }

        // Lazy loading - to not require RAIN components to be instantiated in a specific order in the editor
        [System.NonSerialized]
        private bool _initialized = false;
        [System.NonSerialized]
        private float _avoidanceTimeLeft = 0f;
        [System.NonSerialized]
        private ICollection<PhysicalEntity> _obstacles;
        [System.NonSerialized]
        private Steering _steering;
        [System.NonSerialized]
        private WaypointPathFollower _pathFollower;
        [System.NonSerialized]
        private PathGraph _currentGraph;
        [System.NonSerialized]
        private FindPathToTarget _pathFindAction;
        [System.NonSerialized]
        private Vector3 _lastMoveTarget = Vector3.zero;
        [System.NonSerialized]
        private int _lastQuantTarget;
        [System.NonSerialized]
        private bool _isNewPath = true;
        [System.NonSerialized]
        private ObstacleAvoidanceCollider _obstacleMapper;
        [System.NonSerialized]
        private GraphModifier[] _graphModifiers;

        private void LazyInit(Agent agent)
        {
            // Initialization is lazy, so components may be set up in any order. ReInit clears the
            // flag, which rebuilds the state on the next call.
            if (_initialized) { return; }

            _avoidanceTimeLeft = 0f;

            _steering = new Steering();
            _pathFollower = new WaypointPathFollower();
            _pathFindAction = new FindPathToTarget();

            // This is copied again before every search in GetPathToMoveTarget, so later changes to
            // maxPathFindStepsPerFrame still take effect.
            _pathFindAction.maxIterationsPerFrame = maxPathFindStepsPerFrame;

            // Cache these mods
            _graphModifiers = agent.Avatar.GetComponentsInChildren<GraphModifier>();

            agent.actionContext.AddContextItem("__closeEnoughDistance", closeEnoughDistance);
            agent.actionContext.AddContextItem("__closeEnoughAngle", closeEnoughAngle);
            // The cached path is cleared so Move searches from scratch after a re-initialization.
            agent.actionContext.SetContextItem<PathBase>("__pathToTarget", null);

            _currentGraph = null;

            // The graph options are checked in this order: custom graph, navigation grid,
            // collection, then file. The first one set wins, even if several are true.
            if (useCustomWaypointGraph)
            {
                _pathFollower.chooseMoveTargetAction = new WaypointPathChooseMoveTarget();
                // The 'as' cast makes this null if the stored graph is not a WaypointPathGraph.
                // With a null graph, Move never searches.
                _currentGraph = RetrieveGraph(customWaypointGraphName) as WaypointPathGraph;
            }
            else if (useNavigationGrid)
            {
                if (navgridFilename != null)
                {
                    // A shared graph stored under the filename is reused, so every manager that
                    // loads the same file shares one graph object. This direct cast throws if the
                    // stored graph has a different type.
                    gridPathGraph = (NavGridMultiRegionGraph)RetrieveGraph(navgridFilename);
                    if (gridPathGraph == null)
                    {
                        LoadNavigationGridGraphFromFile(navgridFilename, false);
                    }
                    if (gridPathGraph != null)
                    {
                        // The grid reads the static modifier list, so modifiers affect every
                        // manager that uses this graph.
                        gridPathGraph.modifiers = graphModifiers;
                    }

                    _pathFollower.chooseMoveTargetAction = new NavGridPathChooseMoveTarget();
                    _currentGraph = gridPathGraph;
                }
            }
            else if (useWaypointCollection)
            {
                if (waypointCollection != null)
                {
                    // The collection is rebuilt on every initialization, because the replace flag
                    // is true.
                    LoadWaypointGraphFromCollection(waypointCollection, true);

                    _pathFollower.chooseMoveTargetAction = new WaypointPathChooseMoveTarget();
                    _currentGraph = waypointPathGraph;
                }
            }
            else if (useWaypointFile)
            {
                if (waypointFilename != null)
                {
                    waypointPathGraph = (WaypointPathGraph)RetrieveGraph(waypointFilename);
                    if (waypointPathGraph == null)
                    {
                        // The load trims the name passed in, keeps it in waypointFilename and
                        // reads that file. The graph is stored under the name passed in.
                        LoadWaypointGraphFromFile(waypointFilename, false);
                    }

                    _pathFollower.chooseMoveTargetAction = new WaypointPathChooseMoveTarget();
                    _currentGraph = waypointPathGraph;
                }
            }
            else
            {
                _currentGraph = null;
                _pathFollower.chooseMoveTargetAction = new WaypointPathChooseMoveTarget();
            }

            if (avoidObstacles)
            {
                Collider[] agentColliders = agent.Avatar.GetComponentsInChildren<Collider>();
                _obstacleMapper = agent.Avatar.GetComponentInChildren<ObstacleAvoidanceCollider>();
                if (_obstacleMapper != null)
                {
                    // The agent's own colliders are excluded so the avoidance collider does not
                    // report the agent as an obstacle to itself.
                    _obstacleMapper.IgnoreColliders(agentColliders);
                }
            }

            _pathFollower.SetActionContext(agent.actionContext);

            _isNewPath = true;
            _initialized = true;
        }

        // Move to target
        public override bool MoveTo(Agent agent, float deltaTime, Vector3 position)
        {
            moveTarget.VectorTarget = position;
            return Move(agent, deltaTime);	// Call move target now that we've set it
        }
        // Move to move target
        public override bool Move(Agent agent, float deltaTime)
        {
            bool algorithmicPathing = false;
            LazyInit(agent);

            if (moveTarget == null) { return true; }

            Kinematic targetKinematics = moveTarget.GetMoveTarget(deltaTime);
            if (targetKinematics == null) { return true; }

            Vector3 targetPosition = targetKinematics.Position;
            moveTarget.SaveLastPosition();	// store the last delta position so we can reference it later

            agent.actionContext.AddContextItem("__closeEnoughDistance", closeEnoughDistance);
            agent.actionContext.AddContextItem("__closeEnoughAngle", closeEnoughAngle);
            // A faceBeforeMoveAngle of 360 can never be exceeded, so the agent moves while turning
            // instead of first facing the target.
            if (lookTarget == null || lookTarget.TargetType == MoveLookTargetEnum.NONE)
            {	// We can ignore the 'faceBeforeMoveAngle' when we have no look target.
                agent.actionContext.AddContextItem("__faceBeforeMoveAngle", faceBeforeMoveAngle);
            }
            else
            {	// Force the forward pathfinding, (ignore strafe while looking elsewhere).
                agent.actionContext.AddContextItem("__faceBeforeMoveAngle", 360f);
            }
            agent.actionContext.AddContextItem("__agentMoveTarget", moveTarget);

            // This block runs once per path, and again after each LazyInit. _lastQuantTarget
            // starts at -1 so the first target counts as a new cell.
            if (_isNewPath)
            {
                _lastMoveTarget = targetPosition;
                _lastQuantTarget = -1;
                _pathFollower.SetActionContext(agent.actionContext);
                _pathFollower.Start(agent, deltaTime);
                _isNewPath = false;
            }

            // Arrived early exit
            Vector3 distance = agent.Kinematic.Position - targetPosition;
            distance.y = 0f;
            float minimumDistance = Mathf.Max(closeEnoughDistance, moveTarget.closeEnoughDistance);
            // Arrival is tested on the horizontal plane, with the larger of the manager's and the
            // move target's close-enough distance as the radius. Example: 0.1 here and 0.5 on the
            // target gives 0.5.
            if(distance.magnitude <= minimumDistance &&
                Mathf.Abs(agent.Kinematic.Position.y-targetPosition.y)
                    <= Mathf.Max(minimumDistance,agent.Kinematic.StepUpHeight))
            {
                agent.Kinematic.SetVelocity(Vector3.zero, Vector3.zero);
                // This return comes before the modifiers are disabled, so there is nothing to
                // re-enable on this path.
                return true;
            }

            // Disable this agent's own graph modifiers while pathing
            if (_graphModifiers != null)
            {
                for (int index = 0; index < _graphModifiers.Length; index++)
                {
                    _graphModifiers[index].isActive = false;
                }
            }

            // With no graph option selected, the agent steers straight at the target and no
            // pathfinding takes place.
            if (!useNavigationGrid && !useWaypointCollection && !useWaypointFile && !useCustomWaypointGraph)
            {	// Not using a waypoint graph or navigation grid.  Direct steering only.
                SB_Arrive arrive = new SB_Arrive(0f, 0, closeEnoughDistance);
                SB_Face face = new SB_Face(Time.deltaTime, 12f, closeEnoughAngle);

                Steering movement = arrive.Steer(agent.Kinematic, moveTarget.GetMoveTarget(deltaTime));
                Steering orientation = face.Steer(agent.Kinematic, moveTarget.GetMoveTarget(deltaTime));
                Steering total = new Steering();
                
                if (allow3DMovement)
                {
                    total.Velocity = new Vector3(movement.Velocity.x, movement.Velocity.y, movement.Velocity.z);
                }
                else
                {
                    // Unless 3D movement is allowed, vertical velocity is dropped so the agent
                    // stays on its current height.
                    total.Velocity = new Vector3(movement.Velocity.x, 0, movement.Velocity.z);
                }
                // Only yaw is applied, so direct steering never pitches or rolls the agent.
                total.AngularVelocity = new Vector3(0, orientation.AngularVelocity.y, 0);
                agent.Kinematic.AddVelocity(total.Velocity, total.AngularVelocity, false);
            }
            else
            {	// We were told to use a navigation grid or a waypoint graph.
                PathBase path = agent.actionContext.GetContextItem<PathBase>("__pathToTarget");
                if (path == null && _currentGraph != null)
                {   // We previously had no path, path-find to one.
                    // GetPathToMoveTarget returns false while the search is still spread over
                    // frames. This branch then runs again on later calls until the search
                    // finishes.
                    if(GetPathToMoveTarget(agent, deltaTime, true, out path))
                    {
                        // The search finished but found no valid path. The velocity is zeroed
                        // below instead of following a path.
                        if (path == null)
                        {
                            algorithmicPathing = true;
                        }
                        _pathFollower.Stop(agent, deltaTime);
                        _pathFollower.Start(agent, deltaTime);
                        // Quantize is only reached when _currentGraph is non-null, which the
                        // branch condition guarantees.
                        _lastQuantTarget = _currentGraph.Quantize(targetPosition);
                        _lastMoveTarget = targetPosition;
                    }
                }
                else if (!Mathf.Approximately((_lastMoveTarget - targetPosition).magnitude, 0f) && _currentGraph != null)
                {	// We have a path, but the move target is new, path-find to it.
                    int newQuantTarget = _currentGraph.Quantize(targetPosition);
                    if (_lastQuantTarget != newQuantTarget)
                    {
                        PathBase newPath;
                        bool canPathToTarget;
                        canPathToTarget = GetPathToMoveTarget(agent, deltaTime, true, out newPath);
                        if (canPathToTarget)
                        {
                            path = newPath;
                            if (path == null)
                            {
                                algorithmicPathing = true;
                            }
                            _pathFollower.Stop(agent, deltaTime);
                            _pathFollower.Start(agent, deltaTime);
                            _lastQuantTarget = newQuantTarget;
                            _lastMoveTarget = targetPosition;
                        }
                    }
                    else
                    {	// Has it moved without crossing a quantization boundary, just store it
                        _lastMoveTarget = targetPosition;
                    }
                }
                else
                {	// just store it
                    _lastMoveTarget = targetPosition;
                    // The target is unchanged, so any search left running from an earlier move
                    // target is stopped here.
                    if (_pathFindAction.inProgress)
                    {	// Still path-finding from last move
                        _pathFindAction.Stop(agent, deltaTime);
                    }
                }

                // Follow the path to the target
                if(!algorithmicPathing && path != null)
                {
                    _pathFollower.Execute(agent, deltaTime);
                }
                else
                {
                    agent.Kinematic.SetVelocity(Vector3.zero, Vector3.zero);
                }
            }

            // Do any blending with steering from explicit avoidance
            if (avoidObstacles)
            {
                Avoid(agent, deltaTime);
            }
            // Re-enable Dynamic Graph Modifiers
            if (_graphModifiers != null)
            {
                for (int index = 0; index < _graphModifiers.Length; index++)
                {
                    _graphModifiers[index].isActive = true;
                }
            }

            // False means the agent is still moving. True is returned only on arrival or when
            // there is no target.
            return false;
        }
        /// <summary>
        /// Determine whether a given position is walkable with respect to all current modifiers.
        /// </summary>
        public static bool IsModifierWalkable(Vector3 position, float stepUpHeight)
        {
            Vector3 upper = position;
            upper.y = upper.y + stepUpHeight;

            foreach (GraphModifier modifier in graphModifiers)
            {
                if (modifier.Intersects(position) || modifier.Intersects(upper))
                {
                    if (modifier.unwalkable)
                    {
                        return false;
                    }
                }
            }
            return true;
        }
        /// <summary>
        /// If pathfinding is required for an agent, this method aborts it if in progress.
        /// Calling this method may be necessary if the AI has interrupted pathfinding, by 
        /// aborting an action or performing an explicit pathfind before the one automatically
        /// called in Move().  Garbage collection is also released.
        /// </summary>
        public override void ResetPathfindingSearch(Agent agent)
        {
            if (_pathFindAction != null)
            {
                _pathFindAction.Stop(agent,0);
                _pathFindAction = new FindPathToTarget();
            }
        }

        public override bool PrePath(Agent agent, float deltaTime, out PathBase path)
        {
            LazyInit(agent);
            path = null;

            if (moveTarget == null) { return true; }

            Kinematic targetKinematics = moveTarget.GetMoveTarget(deltaTime);
            if (targetKinematics == null) { return true; }

            Vector3 targetPosition = targetKinematics.Position;

            // An unwalkable target returns true with a null path, just as when there is no target.
            // Callers cannot tell these cases apart by the return value.
            if (!IsModifierWalkable(targetPosition, agent.Kinematic.StepUpHeight))
            {
                return true;
            }

            if (_graphModifiers != null)
            {
                for (int index = 0; index < _graphModifiers.Length; index++)
                {
                    _graphModifiers[index].isActive = false;
                }
            }
            moveTarget.SaveLastPosition();	// store the last delta position so we can reference it later

            bool canPathToTarget;
            canPathToTarget = GetPathToMoveTarget(agent, deltaTime, true, out path);
            if (canPathToTarget)
            {
                _pathFollower.Stop(agent, deltaTime);
                _pathFollower.Start(agent, deltaTime);
                // With no graph the target cell is left unknown.
                _lastQuantTarget = _currentGraph != null ? _currentGraph.Quantize(targetPosition) : -1;
                _lastMoveTarget = targetPosition;
                // The next Move call sees _isNewPath as false, so the follower is not restarted
                // and the path found here is kept.
                _isNewPath = false;
            }

            if (_graphModifiers != null)
            {
                for (int index = 0; index < _graphModifiers.Length; index++)
                {
                    _graphModifiers[index].isActive = true;
                }
            }
            return canPathToTarget;
        }
        /// <summary>
        /// Runs the pathfinding search toward the move target.  Returns false while the search is
        /// still in progress and true once it has finished; path then holds the found path, or null.
        /// </summary>
        public override bool GetPathToMoveTarget(Agent agent, float deltaTime, bool setPathInActionContext, out PathBase path)
        {
            bool inProgress = false;
            path = null;

            // A navigation grid is initialized before every search step.
            if (_currentGraph is NavGridMultiRegionGraph)
            {
                _currentGraph.InitGraph();
            }

            if (_pathFindAction.inProgress)
            {
                // A search already running continues for up to maxIterationsPerFrame steps. The
                // target it started with is kept, even if the move target has since changed.
                inProgress = _pathFindAction.Execute(agent, deltaTime) == RAIN.Action.Action.ActionResult.RUNNING;
            }
            else
            {
                // An unwalkable target returns true with a null path and no search. The path
                // stored in the context is left unchanged.
                if (!IsModifierWalkable(moveTarget.GetMoveTarget(deltaTime).Position,agent.Kinematic.StepUpHeight))
                {
                    return true;
                }
                _pathFindAction.SetActionContext(agent.actionContext);
                if (_currentGraph is NavGridMultiRegionGraph)
                {
                    (_currentGraph as NavGridMultiRegionGraph).stepUpHeight = agent.Kinematic.StepUpHeight;
                }
                _pathFindAction.pathGraph = _currentGraph;
                _pathFindAction.pathTarget = moveTarget.GetMoveTarget(deltaTime);
                _pathFindAction.maxIterationsPerFrame = maxPathFindStepsPerFrame;
                _pathFindAction.Start(agent, deltaTime);
                inProgress = _pathFindAction.Execute(agent, deltaTime) == RAIN.Action.Action.ActionResult.RUNNING;
            }

            if (inProgress) { return false; }

            path = _pathFindAction.foundPath;
            // A path that fails IsValid is treated the same as no path.
            if (path != null && !path.IsValid())
            {
                path = null;
            }

            if (setPathInActionContext)
            {
                agent.actionContext.SetContextItem<PathBase>("__pathToTarget", path);
            }

            // The found path is read above before Stop is called, which releases the search state.
            _pathFindAction.Stop(agent, deltaTime);	// Releases garbage collection
            return true;
        }
        /// <summary>
        /// Sets the look target to the given position and turns the agent toward it.  Returns true
        /// once the agent faces the target within the close enough angle.
        /// </summary>
        public override bool LookAt(Agent agent, float deltaTime, Vector3 position)
        {
            lookTarget.VectorTarget = position;
            return Look(agent, deltaTime);
        }
        /// <summary>
        /// Turns the agent toward its look target.  Returns true once the agent faces the target
        /// within the close enough angle, or when there is no look target.
        /// </summary>
        public override bool Look(Agent agent, float deltaTime)
        {
            LazyInit(agent);

            if (lookTarget == null) { return true; }

            Kinematic lookKinematics = lookTarget.GetMoveTarget(deltaTime);
            if (lookKinematics == null) { return true; }

            lookTarget.SaveLastPosition();	// To check for delta changes in the target later

            agent.actionContext.AddContextItem("__closeEnoughDistance", closeEnoughDistance);
            agent.actionContext.AddContextItem("__closeEnoughAngle", closeEnoughAngle);

            bool result = false;
            Vector3 angles = MathUtils.GetLookAtVector(agent.Kinematic, lookKinematics) - agent.Kinematic.Orientation;

            angles = MathUtils.WrapAngles(angles);

            // Only yaw is checked by default. With allow3DLook, the result is cleared when
            // either the pitch or the roll error exceeds the angle.
            result = Mathf.Abs(angles.y) <= closeEnoughAngle;
            if (result && allow3DLook && 
                (Mathf.Abs(angles.x) > closeEnoughAngle ||
                Mathf.Abs(angles.z) > closeEnoughAngle))
            {
                result = false;
            }

            SB_Face orienter = new SB_Face(Time.deltaTime, 12f, closeEnoughAngle);

            Steering orientation = orienter.Steer(agent.Kinematic, lookKinematics);

            if (!allow3DLook)
            {
                orientation.AngularVelocity = new Vector3(0, orientation.AngularVelocity.y, 0);
            }

            // The angular velocity is replaced, not added, so Look overrides any turning that Move
            // added earlier in the frame.
            agent.Kinematic.SetAngularVelocity(orientation.AngularVelocity);

            return result;
        }
        /// <summary>
        /// This method uses the kinematic obstacle avoidance sensor, if one exists, to steer the agent
        /// away from any projected collisions, as direcred by their avoid radius parameter.  AI time
        /// is made predictive by a hypothetical future collision time (a calculation based on time to 
        /// reach the agent's destination at their current speed).
        /// </summary>
        public void Avoid(Agent agent, float deltaTime)
        {
            LazyInit(agent);

            if (_obstacleMapper == null) { return; }
            // The agent's speed divides the distance to get predictTime, so a stopped agent
            // returns here first to avoid dividing by zero.
            if (Mathf.Approximately(agent.Kinematic.Speed, 0f)) { return; }
            if (moveTarget == null) { return; }

            // For prediction we use the time we'll arrive at the move target, not the avoid time
            Kinematic predictive = new Kinematic(agent.Kinematic);
            float distance = (agent.Kinematic.Position - moveTarget.GetMoveTarget(deltaTime).Position).magnitude;
            // This predicts the time left to reach the target. Example: 6 m away at 3 m/s gives 2
            // s.
            float predictTime = distance / agent.Kinematic.Speed;

            SB_Avoid avoider = new SB_Avoid(avoidRadius, 0.75f, predictTime);

            // Obstacles are sampled at a fixed rate. Example: 30 checks per second adds about
            // 0.033 s after each check.
            _avoidanceTimeLeft -= deltaTime;
            if (_avoidanceTimeLeft < 0)
            {
                _obstacles = _obstacleMapper.Obstacles;
                if (_obstacles != null && _obstacles.Count > 0)
                {
                    // Update the avoidance steering
                    Kinematic restore = agent.Kinematic;
                    agent.Kinematic = predictive;
                    if (deltaTime < avoidanceSmoothingTime)
                    {
                        // Slowly scale in the avoidance for a smooth transition from no avoidance to avoiding an obstacle
                        float alpha = deltaTime / avoidanceSmoothingTime;
                        Steering newSteering = avoider.Steer(agent, _obstacleMapper.Radius, avoidanceStrength, _obstacles);
                        _steering = _steering * (1f - alpha) + newSteering * alpha;
                    }
                    else
                    {
                        _steering = avoider.Steer(agent, _obstacleMapper.Radius, avoidanceStrength, _obstacles);
                    }
                    agent.Kinematic = restore;
                }
                // A rate of zero or less adds no time, which makes the check run every frame.
                if (avoidanceChecksPerSecond > 0)
                {
                    _avoidanceTimeLeft += 1f / avoidanceChecksPerSecond;
                }
                if (_avoidanceTimeLeft < 0)
                {
                    _avoidanceTimeLeft = 0;
                }
            }
            // Apply the avoidance steering to the agent's kinematics
            agent.Kinematic.AddVelocity(_steering.Velocity, _steering.AngularVelocity, false);
        }

        /// <summary>
        /// Loads the path for the manager from a specified file.  Replaces the existing path if
        /// replaceExistingGraph is set, otherwise path stays the same if it already exists.
        /// </summary>
        public void LoadWaypointGraphFromFile(string filename, bool replaceExistingGraph)
        {
            if (replaceExistingGraph || waypointPathGraph == null)
            {
                waypointFilename = filename.Trim();
                if (waypointFilename.Length > 0)
                {
                    // Files are read relative to the Assets/AI/Resources/Navigation folder.
                    waypointPathGraph = WaypointPathGraph.Load("Assets/AI/Resources/Navigation/" + waypointFilename + ".bytes");
                }
                if (waypointPathGraph != null)
                {
                    StoreGraph(filename, waypointPathGraph);
                }
            }
        }
        /// <summary>
        /// Loads the path for the manager from a collection.  Replaces the existing path if
        /// replaceExistingGraph is set, otherwise path stays the same if it already exists.
        /// </summary>
        public void LoadWaypointGraphFromCollection(GameObject collection, bool replaceExistingGraph)
        {
            if (replaceExistingGraph || waypointPathGraph == null)
            {
                // This uses the collection passed in. The graph
                // is not added to the shared graphs.
                waypointPathGraph = WaypointPathGraph.Create(collection, false);
            }
        }
        /// <summary>
        /// Loads the path for the manager from a specified file.  Replaces the existing path if
        /// replaceExistingGraph is set, otherwise path stays the same if it already exists.
        /// </summary>
        public void LoadNavigationGridGraphFromFile(string filename, bool replaceExistingGraph)
        {
            if (replaceExistingGraph || gridPathGraph == null)
            {
                // The trimmed name is kept in navgridFilename. The graph is stored under the
                // untrimmed name.
                navgridFilename = filename.Trim();
                if (navgridFilename.Length > 0)
                {
                    NavGridArray navGridArray = NavGridArray.Load("Assets/AI/Resources/Navigation/" + navgridFilename);
                    if (navGridArray != null)
                    {
                        gridPathGraph = new NavGridMultiRegionGraph(navGridArray);
                        gridPathGraph.InitGraph();
                        StoreGraph(filename, gridPathGraph);
                    }
                    else
                    {
                        // A failed load leaves gridPathGraph null, and LazyInit then leaves the
                        // manager with no graph.
                        gridPathGraph = null;
                    }
                }
            }
        }
        /// <summary>
        /// Loads a navigation grid graph from the specified file, stores it under that name and returns it.
        /// Can be used for quickly loading a graph without having to create a path manager.
        /// </summary>
        public static PathGraph LoadNavigationGridGraphFromFile(string filename)
        {
            string navgridFilename = filename.Trim();
            if (navgridFilename.Length > 0)
            {
                NavGridArray navGridArray = NavGridArray.Load("Assets/AI/Resources/Navigation/" + navgridFilename);
                if (navGridArray != null)
                {
                    PathGraph graph = new NavGridMultiRegionGraph(navGridArray);
                    graph.InitGraph();
                    StoreGraph(filename, graph);
                    return graph;
                }
            }
            return null;
        }

        /// <summary>
        /// static dictionary of shared PathGraphs
        /// </summary>
        [System.NonSerialized]
        private static Dictionary<string, PathGraph> _sharedPathGraphs = new Dictionary<string, PathGraph>();
        /// <summary>
        /// Clear all saved static PathGraphs
        /// </summary>
        public static void ClearSharedGraphs()
        {
            _sharedPathGraphs.Clear();
        }
        /// <summary>
        /// Return the specified PathGraph if it exists, null if not
        /// </summary>
        public static PathGraph RetrieveGraph(string graphname)
        {
            // A null name would throw, because Dictionary keys cannot be null.
            if (_sharedPathGraphs.ContainsKey(graphname))
            {
                return _sharedPathGraphs[graphname];
            }
            return null;
        }
        /// <summary>
        /// Store a named PathGraph in a dictionary
        /// </summary>
        public static void StoreGraph(string graphname, PathGraph pg, bool replaceIfExists = true)
        {
            if (_sharedPathGraphs.ContainsKey(graphname))
            {
                // By default an existing entry is replaced. With replaceIfExists set to false, the
                // first graph stored under a name is kept.
                if (!replaceIfExists){ return; }
                _sharedPathGraphs.Remove(graphname);
            }
            _sharedPathGraphs.Add(graphname, pg);
        }
        /// <summary>
        /// Remove any previously stored PathGraph by the specified name and replace it with the new graph
        /// </summary>
        [System.Obsolete("This method is obsolete.  StoreGraph can now replace previously stored graphs, and should be used in all cases.")]
        public static void ReplaceGraph(string graphname, PathGraph pg)
        {
            if (_sharedPathGraphs.ContainsKey(graphname))
            {
                _sharedPathGraphs.Remove(graphname);
            }
            _sharedPathGraphs.Add(graphname, pg);
        }

        /// <summary>
        /// Save a collection of waypoints as a path to the specified file
        /// </summary>
        public bool SaveWaypointGraph()
        {
            return SaveWaypointGraphToFile();
        }
        private bool SaveWaypointGraphToFile()
        {
            if (waypointFilename == null) return false;

            waypointFilename = waypointFilename.Trim();
            if (waypointFilename.Length == 0) return false;

            if (waypointCollection == null) return false;

            waypointPathGraph = WaypointPathGraph.Create(waypointCollection, false);
            waypointPathGraph.Save("Assets/AI/Resources/Navigation/"+waypointFilename+".bytes");

            return true;
        }
    }
}
