/*
 * Runs the MECH/ChaseEnemy tree, a two-step sequence: action 20 with "Run" and float 0, then
 * action 19 with float 1. It succeeds once both succeed and fails as soon as either fails. Tick
 * holds the agent and data while the root sequence Tick0 runs. Each leaf hands its action to the
 * sender tree's TickAgent, which calls a forward bound for that id or falls back to the sender's
 * agent. A Reset asked for during a tick waits until the tick ends, and the rst flags make resets
 * of nodes not entered since their last reset do nothing.
 */
using Behave.Runtime;
using System;

	public class BTBehaviourLibraryPetsT44 : Tree
	{
		float activeFloatParameter;
		IAgent activeAgent;
		object activeData;
		Tree activeReferenceTree;
		float lastTickTime;
		int lastTicked = 0;
		/// <summary>
		/// tickActive is true only while Tick runs Tick0. A Reset that arrives then only sets
		/// resetRequest, so node state is not cleared halfway through a tick, and Tick runs the
		/// reset before returning.
		/// </summary>
		bool tickActive = false; bool resetRequest = false;
		bool init;

		/// <summary>
		/// Forward slots for action 20. The init forward is tried only on a call with init true.
		/// The tick forward runs on every call the init forward did not fail. The reset forward
		/// replaces the agent's Reset. A null slot falls back to the sender's agent.
		/// </summary>
		TickForward AIFStartAnimation;
		TickForward ATFStartAnimation;
	 ResetForward ARFStartAnimation;

		TickForward AIFSeekTarget;
		TickForward ATFSeekTarget;
	 ResetForward ARFSeekTarget;

		internal BTBehaviourLibraryPetsT44(IAgent agent, bool reflectAgent)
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

		internal BTBehaviourLibraryPetsT44(IAgent agent) : this(agent, true) { }
	


   int activeComponent = -1;
   int activeID = -1;
   string activeStringParameter = string.Empty;
   BLBehaviourLibraryPets.ContextType activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
   BLBehaviourLibraryPets.ActionType lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
   BLBehaviourLibraryPets.DecoratorType lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;

   bool init1 = true;
   bool init2 = true;

		/// <summary>
		/// Initializes only the core, with no base Init and no binding. All forward slots stay null
		/// until a Set*Forward call or ReflectForwards fills them.
		/// </summary>
		internal BTBehaviourLibraryPetsT44()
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
		public override string Name { get { return "MECH/ChaseEnemy"; } }
		public override string ToString() { return Name; }
		public override int ActiveComponent { get { return activeComponent; } }
		public override Tree ActiveReferenceTree { get { return activeReferenceTree; } }
		public override byte[] AssetData { get { return null; } }
		public override bool Plugged { get { return true; } set {} }
		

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
		/// The agent and data are readable through ActiveAgent and ActiveData only while Tick0
		/// runs. Both are cleared afterward, and a deferred Reset then runs with the same
		/// arguments.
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
		/// Example for id 20 with init true: an init forward that returns Success or Running does
		/// not end the call, so the tick forward runs next and its result is returned. With no tick
		/// forward, the sender's agent ticks. Any id other than 20 or 19 logs an error and returns
		/// Failure.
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
		public override void ResetAgent(int id,Tree sender,string stringParameter,float floatParameter)
		{ 
			activeID = id;
			activeStringParameter = stringParameter;
			activeFloatParameter = floatParameter;
			switch(id)
			{
			case 20:
				// A bound reset forward handles the reset and returns at once. Without one, and
				// for any other id, the sender's agent is reset.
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
		/// Returns false for an id other than 20 or 19, which tells the caller nothing was stored.
		/// Passing null empties the slot again.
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
		/// Trace: with idx0 at 0, action 20 succeeds, idx0 becomes 1 and Tick0 calls itself, so
		/// action 19 starts in the same tick. If action 19 returns Running, the tree returns
		/// Running. Its later Success makes idx0 2, resets the sequence and returns Success. A
		/// Failure at either step resets both nodes and fails.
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
			// The action runs through the sender's TickAgent, not this tree's, so the sender's
			// forwards and agent decide the result. init1 true marks a fresh start, and after the
			// call it stays false only while the action keeps running.
			BehaveResult tickResult = sender.TickAgent(20, init1, sender,"Run", 0f);
			sender.LastTickedAction = (int)(BLBehaviourLibraryPets.ActionType.StartAnimationAction);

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
			// rst1 is set only by Tick1, so a reset that comes before the action was ever ticked
			// sends no ResetAgent call.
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


