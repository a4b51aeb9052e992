namespace RAIN.Minds {
	using System;
	using UnityEngine;
	using RAIN.Action;
	using RAIN.Animation;
	using RAIN.BehaviorTrees;
	using RAIN.Core;
	
	/// <summary>
	/// A mind which encapsulates a behavior tree activation manager.
	/// </summary>
	[AddComponentMenu("RAIN/Minds/BehaviorTreeMind")]
	[Serializable]
	public class BehaviorTreeMind : Mind
	{
		/// <summary>
		/// The name of the root node to load in the behavior tree.
		/// </summary>
		public	string rootName;
		
		/// <summary>
		/// The activation manager class name set by the editor.
		/// </summary>
		[HideInInspector]
		public	string			activationManagerTriggerClass="";
		/// <summary>
		/// The load flag.
		/// </summary>
		[NonSerialized]
		[HideInInspector]
		public	bool		activationManagerTrigger=true;
		
		/// <summary>
		/// The activation manager that runs this mind's behavior tree.
		/// </summary>
		public	BTActivationManager			activationManager;
		
		/// <summary>
		/// The behavior tree file to load on start.
		/// </summary>
		public	string						behaviorTreeFilename="";
			
		public BehaviorTreeMind() : base() {}
		

		/// <summary>
		/// Called when the mind is Awake().
		/// </summary>
		/// <param name="agent">The agent for this mind.</param>
		public override void Init(Agent agent) {
			// Each Init replaces the context with a fresh one, so earlier state does not carry
			// over.
			actionContext=new ActionContext();
			LoadSensors(agent);
		}
		
		/// <summary>
		/// Called when the mind starts.
		/// </summary>
		/// <param name="agent">The agent for this mind.</param>
		public override void StartAI(Agent agent) {
			// Nothing loads if there is no manager. An empty filename still passes this check and
			// builds a path to the folder itself.
			if (activationManager!=null && behaviorTreeFilename!=null) {
				// The filename is taken as relative to this fixed resource folder.
				activationManager.LoadBehaviorTree(agent,"Assets/AI/Resources/BehaviorTrees/"+behaviorTreeFilename,rootName);
				activationManager.InitBehavior(agent);
			}
		}
		
		/// <summary>
		/// Convenience method for setting the root behavior node for the activation manager.
		/// </summary>
		/// <param name="agent">The active agent.</param>
		/// <param name="node">The node to make the new root.</param>
		public void SetBehavior(Agent agent,BTNode node) {
			if (activationManager!=null)
				activationManager.SetRootNode(agent,node);
		}
		
		/// <summary>
		/// Called to allow the mind to think.
		/// </summary>
		/// <param name="agent">The agent for this mind.</param>
		/// <param name="deltaTime">The time since the last update.</param>
		public override void Think(Agent agent,float deltaTime) { /// unused: agent, deltaTime
		}
		
		/// <summary>
		/// Called to allow the mind to act.
		/// </summary>
		/// <param name="agent">The agent for this mind.</param>
		/// <param name="deltaTime">The time since the last update.</param>
		public override void Act(Agent agent,float deltaTime) {
			// Without an activation manager the mind does nothing each frame.
			if (activationManager!=null)
				activationManager.Act(agent,deltaTime);
		}
	}
	
}
