namespace RAIN.Motion {
	using UnityEngine;
	using RAIN.Animation;
	using RAIN.Core;

	/// <summary>
	/// A very simple template for a global avatar controller.  Use this class as a template for your own avatar controllers.
	/// </summary>
	[AddComponentMenu("")]
	public class AICustomController : AvatarController,IAnimationRequestHandler {
		protected bool initialized;
		protected AnimationParams currentAnimationState;

		public AICustomController() : base() {}

		public virtual void Init(Agent agent,float deltaTime) { /// unused: deltaTime
			// Init runs lazily from the first UpdateFromAvatar that has an avatar.
			InitAgentColliders(agent);
			initialized=true;
		}
		
		protected void InitAgentColliders(Agent agent) {
			// If no non-trigger collider exists, agent.Collider is left unchanged.
			Collider[] colliders=agent.Avatar.GetComponents<Collider>();
			if (colliders!=null) {
				// Assumption is that the first non-trigger collider is the avatar collider
				for (int i=0;i<colliders.Length;i++) {
					// The first non-trigger collider is used as the avatar collider. Trigger
					// colliders are skipped.
					if (colliders[i]!=null && colliders[i].isTrigger==false) {
						agent.Collider=colliders[i];
						return;
					}
				}
			}
		}

		/// <summary>
		/// Gets the kinematic properties of the agent from the avatar.
		/// </summary>
		/// <remarks>
		/// Extracts position and orientation according to the controller type, initializing the controller first if needed.
		/// </remarks>
		/// <param name="agent">The agent controlled by this controller.</param>
		/// <param name="deltaTime">The delta time since the last update.</param>
		public override void UpdateFromAvatar(Agent agent,float deltaTime) {
			// The avatar null check comes before Init, which reads agent.Avatar.
			if (agent.Avatar==null)
				return;
			if (!initialized)
				Init(agent,deltaTime);
			if (controllerType==enumControllerType.MoveLookController || controllerType==enumControllerType.MoveController)
				agent.Kinematic.Position=agent.Avatar.transform.position;
			if (controllerType==enumControllerType.MoveLookController || controllerType==enumControllerType.LookController)
				agent.Kinematic.Orientation=agent.Avatar.transform.rotation.eulerAngles;
		}
		
		/// <summary>
		/// Performs any modification to the agent that need to occur before running kinematic calculations.
		/// </summary>
		/// <param name="agent">The agent controlled by this controller.</param>
		/// <param name="deltaTime">The delta time since the last update.</param>
		public override void CalculatePhysics(Agent agent,float deltaTime) {
			agent.Kinematic.Update(deltaTime);
		}
		
		/// <summary>
		/// Applies the results of the agent's physics calculations to move and orient the avatar.
		/// </summary>
		/// <param name="agent">The agent controlled by this controller.</param>
		/// <param name="deltaTime">The delta time since the last update.</param>
		public override void ApplyPhysicsToAvatar(Agent agent,float deltaTime) {
			if (agent.Avatar==null)
				return;
			ApplyMoveLook(agent,deltaTime);
			ApplyAnimation(agent,deltaTime);
		}

		/// <summary>
		/// Applies the movement results to the avatar.
		/// </summary>
		/// <param name="agent">The agent.</param>
		/// <param name="deltaTime">Delta time.</param>
		protected void ApplyMoveLook(Agent agent,float deltaTime) { /// unused: deltaTime
			if (controllerType==enumControllerType.MoveLookController || controllerType==enumControllerType.MoveController)
				agent.Avatar.transform.position=agent.Kinematic.Position;
			if (controllerType==enumControllerType.MoveLookController || controllerType==enumControllerType.LookController)
				agent.Avatar.transform.rotation=Quaternion.Euler(agent.Kinematic.Orientation);
		}
		
		/// <summary>
		/// Applies the animation results to the avatar.
		/// </summary>
		/// <param name="agent">The agent.</param>
		/// <param name="deltaTime">Delta time.</param>
		protected void ApplyAnimation(Agent agent,float deltaTime) { /// unused: deltaTime
			// Does nothing without an Animation component, without a stored state or when the base
			// speed is zero or less.
			if (currentAnimationState!=null && currentAnimationState.animationBaseSpeed>0 && this.GetComponent<Animation>()!=null) {
				this.GetComponent<Animation>()[currentAnimationState.animationState].normalizedSpeed=agent.Kinematic.Speed/currentAnimationState.animationBaseSpeed;
			}
		}
		
		/// <summary>
		/// Handles the play animation event.
		/// </summary>
		/// <param name="animparams">The play animation request.</param>
		public virtual void HandleAIAnimationStateTransition(AnimationParams animparams) {
			AnimationRequestHandler.AIAnimationStateTransition(this.gameObject,animparams);
		}
		
		/// <summary>
		/// Handles the stop animation event.
		/// </summary>
		public virtual void AIRequest_StopAnimation() {
			if (this.GetComponent<Animation>()==null)
				return;
			this.GetComponent<Animation>().Stop();
		}
		
		/// <summary>
		/// Handles the play animation with idle speed event.
		/// </summary>
		/// <param name="animparams">The play animation request.</param>
		public virtual void HandleAIAnimationStateMovementOverride(AnimationParams animparams) {
			// The stored state is what ApplyAnimation scales each frame.
			currentAnimationState=AnimationRequestHandler.AIAnimationStateTransition(this.gameObject,animparams);
		}
	}
}
