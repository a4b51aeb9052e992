namespace RAIN.Motion {
	using System;
	using UnityEngine;
	using RAIN.Animation;
	using RAIN.Core;

	/// <summary>
	/// An animation controller that transitions between animation states based on an animation map. The animation map matches animation states to the agent's speed and rotation amounts.
	/// </summary>
	[AddComponentMenu("RAIN/Controllers/AIAnimationController")]
	[Serializable]
	public class AIAnimationController : AvatarController,IAnimationRequestHandler {
		[SerializeField]		
		public	AnimationMap[]			animationMap=new AnimationMap[0];
		
		private	AnimationParams			animationStateMovementOverride=null;
		private	AIAnimationExtender		animationExtender;
		private	CharacterController		characterController;
		/// <summary>
		/// -1 means no map entry matched the last sync. Rotation is then applied without setting an
		/// animation speed.
		/// </summary>
		private	int lastAnimationIndex=-1;
		
		public AIAnimationController() : base() {}
		
		/// <summary>
		/// Initializes the movement controller.
		/// </summary>
		public void Start() {
			// Both components are looked up once here, and later calls use them without null
			// checks.
			characterController=this.gameObject.GetComponent<CharacterController>();
			animationExtender=this.gameObject.GetComponent<AIAnimationExtender>();
			lastAnimationIndex=-1;
		}
		
		/// <summary>
		/// Handle this event when an animation state transition is requested.
		/// </summary>
		/// <param name="animparams">The animation state to transition to.</param>
		public virtual void HandleAIAnimationStateTransition(AnimationParams animparams) {
			if (animparams!=null) {
				// animationExtender is used directly, so an AIAnimationExtender must be on the
				// same object.
				animationExtender.SetAnimationState(animparams);
			}
		}
		
		/// <summary>
		/// Handle this event when an animation stop event is sent to the to the animation controller.
		/// </summary>
		public virtual void AIRequest_StopAnimation() {
		}
		
		/// <summary>
		/// Handle this event an animation should be played.
		/// </summary>
		/// <param name="animparams">The avatar animation state.</param>
		public virtual void HandleAIAnimationStateMovementOverride(AnimationParams animparams) {
			// Resetting the index stops a previous map state from setting the speed.
			lastAnimationIndex=-1;
			// A blank state name clears the override, which lets the animation map choose states
			// again.
			if (animparams.animationState==null || animparams.animationState.Trim().Length==0) {
				animationStateMovementOverride=null;
				return;
			}
			// Stores a copy of the request rather than the caller's object.
			animationStateMovementOverride=new AnimationParams(animparams);
			HandleAIAnimationStateTransition(animationStateMovementOverride);
		}
		
		/// <summary>
		/// Sets the agent's position, orientation and collider from the avatar.
		/// </summary>
		/// <param name="agent">The agent controlled by this controller.</param>
		/// <param name="deltaTime">The delta time since the last update.</param>
		public override void UpdateFromAvatar(Agent agent,float deltaTime) {
			UpdateFromAvatar_ExtractPhysicsLocationIntoAgent(agent,deltaTime);
		}
		
		/// <summary>
		/// Extracts the physics location from the avatar and into the agent.
		/// </summary>
		/// <param name="agent">The agent controlled by this controller.</param>
		/// <param name="deltaTime">The delta time since the last update.</param>
		void UpdateFromAvatar_ExtractPhysicsLocationIntoAgent(Agent agent,float deltaTime) { /// unused: deltaTime
			agent.Kinematic.Position=gameObject.transform.position;
			agent.Kinematic.Orientation=gameObject.transform.rotation.eulerAngles;
			// The collider is read from the CharacterController's object on every update.
			agent.Collider=characterController.GetComponent<Collider>();
		}
		
		/// <summary>
		/// Performs any modification to the agent that need to occur before running kinematic calculations.
		/// </summary>
		/// <param name="agent">The agent.</param>
		/// <param name="deltaTime">The time since the last update.</param>
		public override void CalculatePhysics(Agent agent,float deltaTime) {
			CalculatePhysics_UpdateKinematic(agent,deltaTime);
		}
		
		void CalculatePhysics_UpdateKinematic(Agent agent,float deltaTime) {
			agent.Kinematic.Update(deltaTime);
		}
		
		/// <summary>
		/// Sets the avatar's location based on the agent's physics results.
		/// </summary>
		/// <param name="agent">The agent controlled by this controller.</param>
		/// <param name="deltaTime">The delta time since the last update.</param>
		public override void ApplyPhysicsToAvatar(Agent agent,float deltaTime) {
			// Runs first so lastAnimationIndex reflects this frame's choice.
			ApplyPhysicsToAvatar_SyncAnimationAndMovement(agent,deltaTime);			
			float baseSpeed;
			// At this point we've chosen an animation state to play.
			if (lastAnimationIndex>=0) {				
				baseSpeed=1.0f;
				if (animationStateMovementOverride!=null)
					baseSpeed=animationStateMovementOverride.animationBaseSpeed;
				else
					baseSpeed=Mathf.Abs(animationMap[lastAnimationIndex].baseSpeed);
				// Moving states scale playback by linear speed. Turning states scale it by the
				// magnitude of the yaw rate.
				if (animationMap[lastAnimationIndex].isTurning==false) {
					agent.Avatar.transform.rotation=Quaternion.Euler(agent.Kinematic.Orientation);
					// A zero base speed would divide by zero, so playback speed is left as it was.
					if (!Mathf.Approximately(baseSpeed,0))
						animationExtender.SetAnimationSpeed(animationMap[lastAnimationIndex].animationState,agent.Kinematic.Speed/baseSpeed);
				}
				else {
					agent.Avatar.transform.rotation=Quaternion.Euler(agent.Kinematic.Orientation);
					if (!Mathf.Approximately(baseSpeed,0))
						animationExtender.SetAnimationSpeed(animationMap[lastAnimationIndex].animationState,Mathf.Abs(agent.Kinematic.Rotation.y)/baseSpeed);
				}
			}
			else {
				agent.Avatar.transform.rotation=Quaternion.Euler(agent.Kinematic.Orientation);
			}
			// Apply the movement values from the AnimationExtender
			animationExtender.DoAnimate(deltaTime);
			Vector3 translation,rotation;
			animationExtender.GetMotionResults(out translation,out rotation);
			// SimpleMove applies gravity and ignores the vertical part of the translation.
			characterController.SimpleMove(translation);
		}
		
		void ApplyPhysicsToAvatar_SyncAnimationAndMovement(Agent agent,float deltaTime) { /// unused: deltaTime
			if (animationMap==null)
				return;
			// Keep the movement override if there is one.
			if (animationStateMovementOverride != null)
				return;
			// Always use the movementType to select an animation state.
			int newAnimationState=-1;
			float agentRotationY=agent.Kinematic.Rotation.y;
			float agentSpeed=agent.Kinematic.Speed;
			// Read through the list of animation states to play.
			for (int i=0;i<animationMap.Length;i++) {
				if (animationMap[i]!=null &&
					agentSpeed>=animationMap[i].minSpeed &&
					agentSpeed<=animationMap[i].maxSpeed && 
					agentRotationY>=animationMap[i].minRotate && 
					agentRotationY<=animationMap[i].maxRotate) {
					newAnimationState=i;
					break;
				}
			}
			
			// If we found a new animation state to play.
			if (newAnimationState>=0) {
				AnimationMap newAnim=animationMap[newAnimationState];
				// Re-requested every frame that a state matches, as a crossfade with base speed
				// taken from the map entry.
				AnimationParams newAnimationParams=new AnimationParams(newAnim.animationState,AnimationPlayRequest.CROSSFADE,newAnim.baseSpeed,newAnim.layer,newAnim.wrapMode,0.0f);
				HandleAIAnimationStateTransition(newAnimationParams);
			}
			// Return the index
			lastAnimationIndex=newAnimationState;
		}
		
		/// <summary>
		/// An animation map Match animation state to parameters of the avatar's velocity to choose when to play the animation
		/// </summary>
		[Serializable]
		public class AnimationMap {
			/// <summary>
			/// Field names must match the animation's state names.
			/// </summary>
			public	string animationState;
			public	int layer;
			public	WrapMode wrapMode;
			public	bool isTurning;
			public	float baseSpeed;
			public	float minSpeed;
			public	float maxSpeed;
			public	float minRotate;
			public	float maxRotate;
		} // class AnimationMap
	}
}
