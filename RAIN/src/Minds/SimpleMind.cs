namespace RAIN.Minds {
	using System;
	using System.Collections.Generic;
	using UnityEngine;
	using RAIN.Action;
	using RAIN.Core;

	/// <summary>
	/// Simple mind which just executes any assigned behaviors in the order they appear in the mind.
	/// </summary>
	[AddComponentMenu("RAIN/Minds/SimpleMind")]
	[Serializable]
	public class SimpleMind : Mind
	{
		/// <summary>
		/// When set, Act calls agent.Look after all behaviors have run.
		/// </summary>
		public	bool		autoLook=true;
		/// <summary>
		/// When set, Act calls agent.Move after all behaviors have run.
		/// </summary>
		public	bool		autoMove=true;

		/// <summary>
		/// The array of agent behaviors to run.
		/// </summary>
		public	AIBehavior[]			behaviors=new AIBehavior[0];

		/// <summary>
		/// The aiBehavior class names in the multiple behavior editor.
		/// </summary>
		[HideInInspector]
		public	List<string>			aiBehaviorTriggerClass=new List<string>();			
		/// <summary>
		/// The load flags.
		/// </summary>
		[NonSerialized]
		[HideInInspector]
		public	bool		aiBehaviorTrigger=true;

		public SimpleMind() : base() {}

		/// <summary>
		/// Called when the mind is Awake().
		/// Initializes the context and loads the sensors.
		/// </summary>
		/// <param name="agent">The agent for this mind.</param>
		public override void Init(Agent agent) {
			// Each Init replaces the context with a fresh one.
			actionContext=new ActionContext();
			LoadSensors(agent);
		}
		
		/// <summary>
		/// Called when the mind starts -- to allow for hookup or initialization.
		/// Initializes each of the behaviors.
		/// </summary>
		/// <param name="agent">The agent for this mind.</param>
		public override void StartAI(Agent agent) {
			// Null slots in the array are skipped, both here and in Act.
			foreach (AIBehavior behavior in behaviors) {
				if (behavior!=null)
					behavior.InitBehavior(agent);
			}
		}
		
		/// <summary>
		/// Called to allow the mind to think.
		/// </summary>
		/// <param name="agent">The agent for this mind.</param>
		/// <param name="deltaTime">The time since the last update.</param>
		public override void Think(Agent agent,float deltaTime) { /// unused: agent, deltaTime
		}
		
		/// <summary>
		/// Carries out an iteration of ai, executing each behavior the agent has assigned to it.
		/// If autoMove is set then afterwards it will call Move on the agent.
		/// </summary>
		public override void Act(Agent agent, float deltaTime) {
			// Forces are cleared first so each frame's behaviors add fresh forces rather than
			// adding to last frame's.
			agent.Kinematic.SetForces(Vector3.zero,Vector3.zero);
			foreach (AIBehavior behavior in behaviors) {
				if (behavior!=null)
					behavior.Act(agent,deltaTime);
			}
			// Move and Look run after every behavior, so they see the combined forces.
			if (autoMove)
				agent.Move(deltaTime);
			if (autoLook)
				agent.Look(deltaTime);
		}
		
		/// <summary>
		/// Adds the specified behavior at the end of the mind's behaviors array.
		/// </summary>
		/// <param name="behavior">The new AIBehavior.</param>
		public void Add(AIBehavior behavior) {
			// Builds a new array one slot larger. Each call copies the whole array.
			AIBehavior[] newBehaviors=new AIBehavior[behaviors.Length+1];
			behaviors.CopyTo(newBehaviors,0);
			behaviors=newBehaviors;
			// A null behavior may be added. Act and StartAI skip it.
			behaviors[behaviors.Length-1]=behavior;	
		}

	}
}
