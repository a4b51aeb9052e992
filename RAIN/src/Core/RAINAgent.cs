using UnityEngine;

using RAIN.Serialization;
using RAIN.Action;
using RAIN.Motion;
using RAIN.Minds;
using RAIN.Sensors;
using RAIN.Path;
using RAIN.Memory;
using RAIN.Navigation;
using RAIN.Personality;

namespace RAIN.Core
{
    /// <summary>
    /// AddComponentMenu to instantiate a RAINAgent on an
    /// avatar within the editor
    /// </summary>
	[AddComponentMenu("RAIN/Core/RAINAgent")]
    public class RAINAgent : RAINComponent
    {
        /// <summary>
        /// The avatar used by this agent
        /// </summary>
        public GameObject avatar;
        /// <summary>
        /// Either assigned in the inspector or filled in by EnsureMindPresence during Adapt.
        /// </summary>
        public Mind mind;

        /// <summary>
        /// Movement max speed
        /// </summary>
        public float maxSpeed = 1;
        /// <summary>
        /// Movement max acceleration
        /// </summary>
        public float maxAcceleration = 1;
        /// <summary>
        /// Movement max turn rate
        /// </summary>
        public float maxRotationRate = 180;
        /// <summary>
        /// Movement max angular acceleration
        /// </summary>
        public float maxAngularAcceleration = 90;
        /// <summary>
        /// AI applies max speed, acceleration and so on to the Y axis
        /// if this flag is true.  For example, if it is false and the agent
        /// outputs a large y axis velocity, it will not be clamped.
        /// </summary>
        public bool ApplyMaxToYAxis = false;

        /// <summary>
        /// The height an AI can step up in a single update.  For motion controlled
        /// by a kinematic or path, the value should be higher than the actual step
        /// height of the avatar.
        /// </summary>
        public float stepUpHeight = 0.5f;

        /// <summary>
        /// Serializable variable that unique identifies the agent at runtime
        /// outside of debug or non-development builds, used to make the system
        /// do quick lookup in the AI manager or identify saved game data
        /// for this agent.
        /// </summary>
        [SerializeField]
        private byte[] _coreid;

        /// <summary>
        /// Initialized inline so the agent always gets a non-null personality, even when nothing
        /// was serialized.
        /// </summary>
        [SerializeField]
        private PersonalityContext _personality = new PersonalityContext();

        // The AvatarController for this agent (cached)
        private AvatarController _controller;

        // The live AI Agent (contains all runtime data)
        private Agent _agent;

        // Flags to help with Unity's flow
        private bool _deserialized;
        /// <summary>
        /// Set in Update only when a controller ran, and cleared in LateUpdate, so actions are
        /// applied only in frames where the avatar state was read in.
        /// </summary>
        private bool _haveControlledBrain;

        public Agent Agent
        {
            get { return _agent; }
        }

        public PersonalityContext Personality
        {
            get { return _personality; }
        }

        public void Awake()
        {
            // Awake, Start, Update and LateUpdate each check this flag, because any of them may be
            // the first callback to run; deserialization happens once.
            if (!_deserialized) Deserialize();
            Init();
        }

        void Init()
        {
            _controller = this.gameObject.GetComponent<AvatarController>();

            // The existing agent is kept when Init runs again, so its runtime data survives; only
            // the ID and components are refreshed.
            if (_agent == null) _agent = new Agent(avatar, mind, _personality);

            // initialize the internal components
            _agent.SetBrainBytes(RAIN.Core.Internal.AgentIdAssigner.Instance.EnsureUniqueId(this));
            // Runs after SetID so the components see the agent's identifier.
            _agent.CacheBrainScalars();
        }

        /// <summary>
        /// Before the first frame, important for making sure that runtime calculations
        /// are done before updates.
        /// </summary>
        public void Start()
        {
            if (!_deserialized) Deserialize();
            RunAI();
        }

        void RunAI()
        {
            // RunAI guards against a missing agent, but UpdateAI and ApplyAI do not; they rely on
            // Awake having created it.
            if (_agent == null) return;

            // Make sure our kinematic is set up
            _agent.Kinematic.MaxSpeed = maxSpeed;
            _agent.Kinematic.MaxAcceleration = maxAcceleration;
            _agent.Kinematic.MaxRotationRate = maxRotationRate;
            _agent.Kinematic.MaxAngularAcceleration = maxAngularAcceleration;
            _agent.Kinematic.StepUpHeight = stepUpHeight;
            _agent.Kinematic.MaxAppliesToY = ApplyMaxToYAxis;
            // Seeds the kinematic from the avatar transform once; after this the controller keeps
            // them in step.
            _agent.Kinematic.Position = avatar.transform.position;
            _agent.Kinematic.Orientation = avatar.transform.rotation.eulerAngles;

            _agent.StartAI();
        }

        public void Update()
        {
            if (!_deserialized) Deserialize();
            UpdateAI();
        }

        void UpdateAI()
        {
            // Limits are copied again every frame so inspector edits made at runtime take effect
            // at once.
            _agent.Kinematic.MaxSpeed = maxSpeed;
            _agent.Kinematic.MaxAcceleration = maxAcceleration;
            _agent.Kinematic.MaxRotationRate = maxRotationRate;
            _agent.Kinematic.MaxAngularAcceleration = maxAngularAcceleration;
            _agent.Kinematic.StepUpHeight = stepUpHeight;
            _agent.Kinematic.MaxAppliesToY = ApplyMaxToYAxis;

            if (_controller != null && _controller.enabled)
            {
                // Pulls the avatar's current transform into the agent before actions run in
                // LateUpdate.
                _controller.UpdateFromAvatar(_agent, Time.deltaTime);
                _haveControlledBrain = true;
            }
        }

        /// <summary>
        /// Update that occurs after all other Update calls.  Should be used to process
        /// after-the-fact information about other objects.
        /// </summary>
        public void LateUpdate()
        {
            if (!_deserialized) Deserialize();
            ApplyAI();
        }

        void ApplyAI()
        {
            // Skipped on frames without an enabled controller, so actions never advance without
            // fresh avatar state.
            if (_haveControlledBrain)
            {
                // Update the behavior tree actions with callbacks
                _agent.Sense(); _agent.Act(Time.deltaTime);

                // Update the structural properties based on the accrued delta
                _agent.Think(Time.deltaTime);

                if (_controller != null && _controller.enabled)
                {
                    // Send the changes to the avatar controller to animate the avatar
                    _controller.CalculatePhysics(_agent, Time.deltaTime);
                    _controller.ApplyPhysicsToAvatar(_agent, Time.deltaTime);
                }
            }

            // Cleared every frame so the next frame must run the controller again before actions
            // apply.
            _haveControlledBrain = false;
        }

        /// <summary>
        /// Loads an agent that has a specific mind type on its parent.
        /// </summary>
        /// <param name="mindType">Mind type.</param>
        public void AdaptToParent(string mindType)
        {
            // Builds the agent on its own GameObject, then calls Start directly so the AI runs at
            // once.
            this.Adapt(this.gameObject, mindType);
        }

        /// <summary>
        /// Access for the serializable private core identifier used to keep track of
        /// the AI of the agent at runtime for display and quick lookup.  Also, identifies
        /// the agent when saving or restoring game data.
        /// </summary>
        internal byte[] __coreid
        {
            get { return _coreid; }
            set { _coreid = value; }
        }

        void Deserialize()
        {
            // implicitly manages de-serialization of the things this class references, such
            // as the behavior tree or movement runtime instances
            RAINSerializer.GetCurrentSerializer().ManageDeserialization(this);
            // Set after the serializer finishes, so a failure there leaves the flag false and the
            // next callback tries again.
            _deserialized = true;
        }

        void Adapt(GameObject agentObject, string mindType)
        {
            this.avatar = agentObject;

            // Mind comes first so the field is set before Start reads it. The remaining helpers
            // reuse an existing component when they find one.
            EnsureMindPresence(agentObject, mindType);
            EnsureControllerPresence(agentObject);
            EnsureSensorPresence(agentObject);
            EnsureAstarPresence(agentObject);
            EnsureAvoidancePresence(agentObject);

            // Rebuild the agent so it runs with the avatar and mind chosen above.
            _agent = null;
            Init();

            this.Start();
        }

        void EnsureControllerPresence(GameObject agentObject)
        {
            // An AvatarController already on the object is kept. A CharacterController gets the
            // character-based controller, and anything else falls back to kinematic motion.
            if (this._controller == null)
            {
                // Assign a controller to the agent
                AvatarController controller = agentObject.GetComponent<AvatarController>();
                if (controller != null)
                {
                    this._controller = controller;
                    return;
                }

                CharacterController cc = agentObject.GetComponent<CharacterController>();
                if (cc != null)
                {
                    this._controller = agentObject.AddComponent<AICharacterController>();
                    return;
                }

                // default to simple motion
                this._controller = agentObject.AddComponent<AIKinematicController>();
            }
        }

        void EnsureMindPresence(GameObject agentObject, string mindType)
        {
			// Searches children as well, so a mind on any child object is reused rather than
			// duplicated.
			Mind agentMind = agentObject.GetComponentInChildren<Mind>();
			
            // add a mind as a child of the avatar to keep everything together
            // without clutter
            if (agentMind == null)
            {
                // Create the mind object
                GameObject mindManager = new GameObject("Mind");
                mindManager.transform.position = agentObject.transform.position;
                mindManager.transform.rotation = agentObject.transform.rotation;
                mindManager.transform.parent = agentObject.transform;

                // Only the "simple" and "behaviortree" strings create a mind. For any other value
                // the child object is still created, but mind keeps its previous value.
                if(mindType == "simple") mind = mindManager.AddComponent<SimpleMind>();
                else if(mindType == "behaviortree") mind = mindManager.AddComponent<BehaviorTreeMind>();
            }
            else
            {
                mind = agentMind;
            }
        }

        void EnsureSensorPresence(GameObject agentObject)
        {
            // Search for a sensor
            RAIN.Sensors.Sensor vision = agentObject.GetComponentInChildren<RAIN.Sensors.Sensor>();

            // add a sensor manager as a child of the avatar to keep everything together
            // without clutter
            if (vision == null)
            {
                // Find the sensor manager or create one
                GameObject sensorManager = new GameObject("Sensor");
                // Copies the agent's layer so layer-based physics filtering treats the sensor like
                // its avatar.
                sensorManager.layer = agentObject.layer;
                sensorManager.transform.position = agentObject.transform.position;
                sensorManager.transform.rotation = agentObject.transform.rotation;
                sensorManager.transform.parent = agentObject.transform;

                // set up the basic perception sense components
                ExpandingBoxSensor boxSensor = sensorManager.AddComponent<ExpandingBoxSensor>();
                // Box grows from 1 to 50 units on X and Z, and from 1 to 10 on Y. At 30 per second
                // on X and Z it reaches full width in about 1.6 s, since (50 - 1) / 30 ≈ 1.63.
                boxSensor.maxSize = new Vector3(50, 10, 50);
                boxSensor.minSize = new Vector3(1, 1, 1);
                boxSensor.expandRate = new Vector3(30, 2, 30);
                boxSensor.persistenceTime = 5;

                boxSensor.sensations.Add(new RAIN.Ontology.Sensation("sight"));

                // Any BoxCollider is made a trigger so sensing never pushes objects, and it starts
                // at the box's minimum size.
                BoxCollider box = sensorManager.GetComponent<BoxCollider>();
                if (box != null)
                {
                    box.isTrigger = true;
                    box.size = boxSensor.minSize;
                }

                Rigidbody body = sensorManager.GetComponent<Rigidbody>();
                if (body != null)
                {
                    // A kinematic body with no gravity lets the trigger report overlaps without
                    // physics moving the sensor away from its parent.
                    body.useGravity = false;
                    body.isKinematic = true;
                }
            }
        }

        void EnsureAstarPresence(GameObject agentObject)
        {
            // Search for an a pathing package
            PathManager astar = agentObject.GetComponentInChildren<PathManager>();

            // add a path manager as a child of the avatar to keep everything together
            if (astar == null)
            {
                // Find the path manager or create one
                GameObject astarManager = new GameObject("Path Manager");
                astarManager.transform.position = agentObject.transform.position;
                astarManager.transform.rotation = agentObject.transform.rotation;
                astarManager.transform.parent = agentObject.transform;

                // Stored in the local only; the new path manager is found later as a child
                // component.
                astar = astarManager.AddComponent<RAINPathManager>();
            }
        }

        void EnsureAvoidancePresence(GameObject agentObject)
        {
            // Search for avoidance sensor
            ObstacleAvoidanceCollider avoidance = agentObject.GetComponentInChildren<ObstacleAvoidanceCollider>();

            // add a obstacle avoidance collider package as a child of the avatar to keep 
            // things locally manageable
            if (avoidance == null)
            {
                // Find the obstacle avoidance collider or create one
                GameObject avoidanceManager = new GameObject("Obstacle Avoidance Collider");
                avoidanceManager.layer = agentObject.layer;
                avoidanceManager.transform.position = agentObject.transform.position;
                avoidanceManager.transform.rotation = agentObject.transform.rotation;
                avoidanceManager.transform.parent = agentObject.transform;

                avoidance = avoidanceManager.AddComponent<SphereObstacleAvoidanceCollider>();

                // The sphere collider is made a trigger with radius 1, so avoidance detects
                // obstacles without colliding with them.
                SphereCollider sphereCollider = avoidanceManager.GetComponent<SphereCollider>();
                if (sphereCollider != null)
                {
                    sphereCollider.isTrigger = true;
                    sphereCollider.radius = 1;
                }

                Rigidbody body = avoidanceManager.GetComponent<Rigidbody>();
                if (body != null)
                {
                    body.useGravity = false;
                    body.isKinematic = true;
                }
            }
        }
    }
}
