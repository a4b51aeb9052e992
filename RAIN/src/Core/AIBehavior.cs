using System;
using UnityEngine;

namespace RAIN.Core
{
	// Any behavior or reaction system will do.
	[Serializable()]
	public abstract class AIBehavior : RAINComponent
	{
		// We need to be able to act on the agent or add to the action context
		public abstract bool Act(Agent actor, float deltaTime);

		// This is for inheritors to set up and cache member data
		public virtual void InitBehavior(Agent actor) {}
	}
}
