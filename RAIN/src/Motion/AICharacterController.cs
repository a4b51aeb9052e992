namespace RAIN.Motion {
	using UnityEngine;
	using RAIN.Animation;
	using RAIN.Core;
	
	/// <summary>
	/// An avatar controller that uses Unity's character controller to apply ai decisions to an global avatar.
	/// </summary>
	[AddComponentMenu("RAIN/Controllers/AICharacterController")]
	[RequireComponent(typeof(CharacterController))]
	public class AICharacterController : AvatarController {
		private CharacterController characterController;
		private AnimationParams animationState=null;
		
		public AICharacterController() : base() {}
		
		/// <summary>
		/// Initializes the movement controller.
		/// </summary>
		public void Start() {
			characterController=this.gameObject.GetComponent<CharacterController>();
		}
		
		/// <summary>
		/// Gets the kinematic properties of the agent from the avatar.
		/// </summary>
		/// <remarks>
		/// Extracts position and orientation according to the controller type, and takes the collider from the character controller.
		/// </remarks>
		/// <param name="agent">The agent controlled by this controller.</param>
		/// <param name="deltaTime">The delta time since the last update.</param>
		public override void UpdateFromAvatar(Agent agent,float deltaTime) { /// unused: deltaTime
			// The controller type decides which of position and orientation the avatar supplies. A
			// look-only controller leaves position to the agent.
			if (controllerType==enumControllerType.MoveLookController || controllerType==enumControllerType.MoveController)
				agent.Kinematic.Position=gameObject.transform.position;
			if (controllerType==enumControllerType.MoveLookController || controllerType==enumControllerType.LookController)
				agent.Kinematic.Orientation=gameObject.transform.rotation.eulerAngles;
			// The collider is refreshed on every update, whatever the controller type.
			agent.Collider=characterController.GetComponent<Collider>();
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
		/// Acts on the results of the agent's physics calculations to move and orient the avatar.
		/// </summary>
		/// <param name="agent">The agent controlled by this controller.</param>
		/// <param name="deltaTime">The delta time since the last update.</param>
		public override void ApplyPhysicsToAvatar(Agent agent,float deltaTime) { /// unused: deltaTime
			if (controllerType==enumControllerType.MoveLookController || controllerType==enumControllerType.MoveController)
				characterController.SimpleMove(agent.Kinematic.Velocity);
			if (controllerType==enumControllerType.MoveLookController || controllerType==enumControllerType.LookController)
				agent.Avatar.transform.rotation=Quaternion.Euler(agent.Kinematic.Orientation);
			// A base speed of zero or less skips scaling, which avoids dividing by zero.
			if (animationState!=null && animationState.animationBaseSpeed>0)
				this.GetComponent<Animation>()[animationState.animationState].normalizedSpeed=agent.Kinematic.Speed/animationState.animationBaseSpeed;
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
			this.gameObject.GetComponent<Animation>().Stop();
		}
		
		/// <summary>
		/// Handles the play animation with idle speed event.
		/// </summary>
		/// <param name="animparams">The play animation request.</param>
		public virtual void HandleAIAnimationStateMovementOverride(AnimationParams animparams) {
			// Only the returned state from the override path is kept for speed scaling. Plain
			// transitions do not change it.
			animationState=AnimationRequestHandler.AIAnimationStateTransition(this.gameObject,animparams);
		}
	}
}
