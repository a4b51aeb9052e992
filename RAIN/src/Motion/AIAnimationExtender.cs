/*
 * Base for animation extenders whose hooks do nothing by default, so a subclass overrides only the
 * ones it needs.
 */
namespace RAIN.Motion {
	using RAIN.Core;
	using UnityEngine;
	using RAIN.Animation;
	
	public abstract class AIAnimationExtender : RAINComponent {
		protected AIAnimationExtender() {}
		
		public virtual void SetAnimationState(AnimationParams state) {}
		
		public virtual void SetAnimationSpeed(string state,float speed) {}
		
		public virtual void DoAnimate(float deltaTime) {}
		
		/// <summary>
		/// Returns zero translation and rotation unless overridden.
		/// </summary>
		public virtual void GetMotionResults(out Vector3 translation,out Vector3 rotation) {
			translation=Vector3.zero;
			rotation=Vector3.zero;
		}
	}
}
