/*
 * Runs the MECH/CollectLoot tree, which steps through two actions in order: id 20 with "Run" and
 * 0, then id 19 with an empty string and 1. The tree succeeds when the second action succeeds and
 * fails on the first Failure. Tick exposes the agent and data for one pass of Tick0. The leaves
 * dispatch through the sender tree's TickAgent and ResetAgent, which choose a bound forward by id
 * or use the sender's agent. A Reset called mid-tick is held in resetRequest and carried out when
 * Tick finishes.
 */
using Behave.Runtime;
using System;

	public class BTBehaviourLibraryPetsT45 : Tree
	{
		float activeFloatParameter;
		IAgent activeAgent;
		object activeData;
		Tree activeReferenceTree;
		float lastTickTime;
		int lastTicked = 0;
		/// <summary>
		/// resetRequest is raised only by a Reset that arrives while tickActive is true. Tick
		/// checks it after clearing its own state and resets then, so Tick0 keeps its node state
		/// for the whole pass.
		/// </summary>
		bool tickActive = false; bool resetRequest = false;
		bool init;

		TickForward AIFStartAnimation;
		TickForward ATFStartAnimation;
	 ResetForward ARFStartAnimation;

		/// <summary>
		/// Slots for action 19 follow the same rule as action 20. The init forward is used only
		/// when init is true and can fail the call. The tick forward runs on every other call. The
		/// reset forward stands in for the agent's Reset.
		/// </summary>
		TickForward AIFSeekTarget;
		TickForward ATFSeekTarget;
	 ResetForward ARFSeekTarget;

		internal BTBehaviourLibraryPetsT45(IAgent agent, bool reflectAgent)
		{
   activeComponent = -1;
   activeID = -1;
   activeStringParameter = string.Empty;
   activeContext = BLBehaviourLibraryPets.ContextType.Unknown;

   lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
   lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;

   init1 = true;
   init2 = true;
     Core.Init();
  	  if (resetRequest) { } // avoid warnings
    base.Init(agent);

    if (reflectAgent)  { ReflectForwards(agent); }
		}

		internal BTBehaviourLibraryPetsT45(IAgent agent) : this(agent, true) { }
	


   int activeComponent = -1;
   int activeID = -1;
   string activeStringParameter = string.Empty;
   BLBehaviourLibraryPets.ContextType activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
   BLBehaviourLibraryPets.ActionType lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
   BLBehaviourLibraryPets.DecoratorType lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;

   bool init1 = true;
   bool init2 = true;

		/// <summary>
		/// Skips base Init and ReflectForwards. Forward slots start null and stay null until
		/// assigned.
		/// </summary>
		internal BTBehaviourLibraryPetsT45()
		{
			Core.Init();
		}
		public override Type LibraryActions { get { return typeof(BLBehaviourLibraryPets.ActionType); } }
		public override int ActiveContext { set { activeContext = (BLBehaviourLibraryPets.ContextType)value; } }
		public override float Frequency { get { return  10f; } }
		public override string ActiveStringParameter { get { return activeStringParameter; } }
		public override float ActiveFloatParameter { get { return activeFloatParameter; } }
		public override IAgent ActiveAgent { get { return activeAgent; } }
		public override object ActiveData { get { return activeData; } }
		public override int LastTickedAction { set { lastTickedAction = (BLBehaviourLibraryPets.ActionType)value; lastTicked = (int)lastTickedAction; } }
		public override int LastTickedDecorator { set { lastTickedDecorator = (BLBehaviourLibraryPets.DecoratorType)value; lastTicked = (int)lastTickedDecorator; } }	
		public override string Name { get { return "MECH/CollectLoot"; } }
		public override string ToString() { return Name; }
		public override int ActiveComponent { get { return activeComponent; } }
		public override Tree ActiveReferenceTree { get { return activeReferenceTree; } }
		public override byte[] AssetData { get { return null; } }
		public override bool Plugged { get { return true; } set {} }
		

		/// <summary>
		/// Stores the node id for ActiveComponent. This tree has no subtree nodes, so
		/// activeReferenceTree is null after every call.
		/// </summary>
		void SetActiveComponent(int id)
		{
			activeComponent = id;
			switch(id)
			{
			case 0: break;
			case 1: break;
			case 2: break;
			}
			
			activeReferenceTree = null;
		}


		/// <summary>
		/// tickActive is set before anything else, so a Reset fired from inside a node is deferred.
		/// The agent and data are cleared once Tick0 returns.
		/// </summary>
		public override BehaveResult Tick(IAgent agent,Tree sender,object data)
		{
			tickActive = true;
			activeAgent = agent;

			activeData = data;

			lastTickTime = Resources.Time;

			

			BehaveResult result = Tick0(sender);
		
			activeData = null;
			activeAgent = null;
			tickActive = false;
			if (resetRequest) Reset(agent, sender, data);
			return result;
		}

		public override void Reset(IAgent agent,Tree sender,object data)
		{
			if (tickActive) 
			{ 
				resetRequest = true; 
				return;
			}
			resetRequest = false;
			
			activeAgent = agent;
			activeData = data;

			Reset0(sender);

			activeData = null;
			activeAgent = null;
		   lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
		   lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;

		   activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
		}

		/// <summary>
		/// For id 19 with init true, an init forward returning Failure fails the call and the tick
		/// forward does not run. Any other init result goes on to the tick forward, or to
		/// sender.ActiveAgent.Tick when none is bound. An unknown id is logged and fails.
		/// </summary>
		public override BehaveResult TickAgent(int id,bool init, Tree sender,string stringParameter,float floatParameter)
		{ 
			BehaveResult result = BehaveResult.Success;
   activeID = id;
   this.init = init;
   activeStringParameter = stringParameter;
   activeFloatParameter = floatParameter;
			switch(id)
			{
			case 20:
				if (init && AIFStartAnimation != null && AIFStartAnimation(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; }
				else if (ATFStartAnimation != null) { result = ATFStartAnimation(sender); }
				else { result = sender.ActiveAgent.Tick(sender); }
				break;
			case 19:
				if (init && AIFSeekTarget != null && AIFSeekTarget(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; }
				else if (ATFSeekTarget != null) { result = ATFSeekTarget(sender); }
				else { result = sender.ActiveAgent.Tick(sender); }
				break;


			default:
				Resources.LogError("Tree evaluation error: Invalid ID: " + id);
				result = BehaveResult.Failure;
				break;
			}

			activeID = -1;
			activeStringParameter = string.Empty;
			activeFloatParameter = 0f;
			return result;
		}
		/// <summary>
		/// For ids 20 and 19, a bound reset forward runs and the method returns straight after it.
		/// Every other case resets the sender's agent and then clears the stored parameters.
		/// </summary>
		public override void ResetAgent(int id,Tree sender,string stringParameter,float floatParameter)
		{ 
			activeID = id;
			activeStringParameter = stringParameter;
			activeFloatParameter = floatParameter;
			switch(id)
			{
			case 20:
				if (ARFStartAnimation != null) { ARFStartAnimation(sender); activeID = -1; return; }
				break;
			case 19:
				if (ARFSeekTarget != null) { ARFSeekTarget(sender); activeID = -1; return; }
				break;

			}
			sender.ActiveAgent.Reset(sender);
			activeID = -1;
			activeStringParameter = string.Empty;
			activeFloatParameter = 0f;
		}
		/// <summary>
		/// A false return means the id has no slot in this tree. Assigning null restores the
		/// fallback to the sender's agent.
		/// </summary>
		public override bool SetInitForward(int id, TickForward init)
		{
			switch(id)
			{
			case 20: { AIFStartAnimation = init; break; }
			case 19: { AIFSeekTarget = init; break; }
			default: return false;
			}
			return true;
		}

		public override bool SetTickForward(int id, TickForward tick)
		{
			switch(id)
			{
			case 20: { ATFStartAnimation = tick; break; }
			case 19: { ATFSeekTarget = tick; break; }
			default: return false;
			}
			return true;
		}

		public override bool SetResetForward(int id, ResetForward reset)
		{
			switch(id)
			{
			case 20: { ARFStartAnimation = reset; break; }
			case 19: { ARFSeekTarget = reset; break; }
			default: return false;
			}
			return true;
		}

		public override void ReflectForwards(object target)
		{
			if (target != null)
			{
   				base.ReflectForwards(target  ,20,"StartAnimationAction");
   				base.ReflectForwards(target  ,19,"SeekTargetAction");
			}
		}

		bool rst0 = false;		
		bool rst1 = false;
		bool rst2 = false;
		int idx0;

		/// <summary>
		/// Trace: the first call, with idx0 at 0, ticks action 20. On Success the index moves to 1
		/// and the recursive call ticks action 19 at once. A Running result leaves idx0 at 1, so
		/// the next Tick resumes at action 19 with init2 false. Its Success takes idx0 to 2, resets
		/// the sequence and succeeds.
		/// </summary>
		BehaveResult Tick0(Tree sender)
		{
			rst0 = true;
			SetActiveComponent(0);
			BehaveResult resultUp0;
			switch (idx0)
			{
			case 0:
				resultUp0 = Tick1(sender);
				break;
			case 1:
				resultUp0 = Tick2(sender);
				break;

			default:
				Reset0(sender);
				return BehaveResult.Success;
			}
			switch (resultUp0)
			{
			case BehaveResult.Success:
				idx0++;
				if (idx0 >= 2)
				{
					Reset0(sender);
					return BehaveResult.Success;
				}
				if ((idx0-1)==0) { return Tick0(sender); }
				return BehaveResult.Running;

			case BehaveResult.Failure:
				Reset0(sender);
				return BehaveResult.Failure;

			default:
				return BehaveResult.Running;
			}
		}
		void Reset0(Tree sender)
		{
			if (!rst0) { return; }
			idx0 = 0; Reset1(sender); Reset2(sender);
			rst0 = false;
		}

		BehaveResult Tick1(Tree sender)
		{
			rst1 = true;
			SetActiveComponent(1);
			// Dispatch goes through sender, so when this tree is ticked as a subtree, the parent's
			// forwards handle action 20. The string Run is readable there only during the call.
			BehaveResult tickResult = sender.TickAgent(20, init1, sender,"Run", 0f);
			sender.LastTickedAction = (int)(BLBehaviourLibraryPets.ActionType.StartAnimationAction);

			// Running clears init1 so the next call continues the action. Any finished result, and
			// Reset1, set it true again.
			init1 = tickResult != BehaveResult.Running;

			if (tickResult == BehaveResult.Success)
			{
				Reset1(sender); return BehaveResult.Success;
			}
			else if (tickResult == BehaveResult.Failure)
			{
				Reset1(sender); return BehaveResult.Failure;
			}
			return BehaveResult.Running;
		}
		void Reset1(Tree sender)
		{
			// Reset1 does nothing until Tick1 has run since its last reset, so a fresh tree sends
			// no ResetAgent call for action 20.
			if (!rst1) { return; }
			init1 = true;
			sender.ResetAgent(20, sender,"Run", 0f);
			rst1 = false;
		}


		BehaveResult Tick2(Tree sender)
		{
			rst2 = true;
			SetActiveComponent(2);
			BehaveResult tickResult = sender.TickAgent(19, init2, sender,string.Empty, 1f);
			sender.LastTickedAction = (int)(BLBehaviourLibraryPets.ActionType.SeekTargetAction);

			init2 = tickResult != BehaveResult.Running;

			if (tickResult == BehaveResult.Success)
			{
				Reset2(sender); return BehaveResult.Success;
			}
			else if (tickResult == BehaveResult.Failure)
			{
				Reset2(sender); return BehaveResult.Failure;
			}
			return BehaveResult.Running;
		}
		void Reset2(Tree sender)
		{
			if (!rst2) { return; }
			init2 = true;

			sender.ResetAgent(19, sender,string.Empty, 1f);

			rst2 = false;
		}

	}
