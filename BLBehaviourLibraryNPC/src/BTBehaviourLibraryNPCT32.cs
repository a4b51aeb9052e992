/*
 * Runs a two-step sequence tree named "NPC/SkeletonEvade" for one agent. The first step is action
 * id 10 with the string parameter "run", and the second is action id 5. Tick stores the agent and
 * data, then drives Tick0, which picks a child by idx0. Tick1 and Tick2 call sender.TickAgent,
 * which routes each id to a bound delegate or else to the agent's own Tick. The rst and init flags
 * carry state between ticks, so a child that returned Running is resumed with init false. A Reset
 * requested during a tick is deferred to the end of that tick.
 */
using System;
using Behave.Runtime;

public class BTBehaviourLibraryNPCT32 : Behave.Runtime.Tree {
	private float activeFloatParameter;
	private Behave.Runtime.IAgent activeAgent;
	private object activeData;
	private Behave.Runtime.Tree activeReferenceTree;
	private float lastTickTime;
	private int lastTicked;
	private bool tickActive;
	private bool resetRequest;
	private bool init;
	/// <summary>
	/// Each action id has three delegate slots: an init hook checked only on the first tick of a
	/// run, a tick hook, and a reset hook. Any slot left null falls back to the agent's own Tick or
	/// Reset.
	/// </summary>
	private Behave.Runtime.TickForward AIFStartAnimation;
	private Behave.Runtime.TickForward ATFStartAnimation;
	private Behave.Runtime.ResetForward ARFStartAnimation;

	private Behave.Runtime.TickForward AIFEvadeTarget;
	private Behave.Runtime.TickForward ATFEvadeTarget;
	private Behave.Runtime.ResetForward ARFEvadeTarget;

	/// <summary>
	/// idx0 is the sequence position, 0 or 1. Each rst flag records that its node was ticked since
	/// its last reset, so a reset only reaches the agent for nodes that actually ran.
	/// </summary>
	private int idx0;
	private bool rst0 = false;
	private bool rst1 = false;
	private bool rst2 = false;
	/// <summary>
	/// Field initializers run before this body whatever their textual position, so these
	/// assignments repeat the declared defaults. Init(agent) runs before ReflectForwards so the
	/// base tree is set up before any delegates are looked up on the agent.
	/// </summary>
	internal BTBehaviourLibraryNPCT32(Behave.Runtime.IAgent agent, bool reflectAgent) {
		activeComponent = -1;
		activeID = -1;
		activeStringParameter = string.Empty;
		activeContext = BLBehaviourLibraryNPC.ContextType.Unknown;
		lastTickedAction = BLBehaviourLibraryNPC.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibraryNPC.DecoratorType.Unknown;
		init1 = true;
		init2 = true;

		Behave.Runtime.Core.Init();
		if( resetRequest) {
		}
		Init(agent);
		if( reflectAgent) {
			ReflectForwards(agent);
		}
	}
	/// <summary>
	/// Reflects forwards from the agent by default.
	/// </summary>
	internal BTBehaviourLibraryNPCT32(Behave.Runtime.IAgent agent) : this( agent, true) {}

	private int activeComponent = -1;
	private int activeID = -1;
	private string activeStringParameter = string.Empty;
	private BLBehaviourLibraryNPC.ContextType activeContext = BLBehaviourLibraryNPC.ContextType.Unknown;
	private BLBehaviourLibraryNPC.ActionType lastTickedAction = BLBehaviourLibraryNPC.ActionType.Unknown;
	private BLBehaviourLibraryNPC.DecoratorType lastTickedDecorator = BLBehaviourLibraryNPC.DecoratorType.Unknown;

	/// <summary>
	/// True means the next TickAgent call for that child passes init, so its init hook runs on the
	/// first tick of a run.
	/// </summary>
	private bool init1 = true;
	private bool init2 = true;


	/// <summary>
	/// Only initializes the runtime core: no agent is bound and no delegates are reflected.
	/// </summary>
	internal BTBehaviourLibraryNPCT32() {
		Behave.Runtime.Core.Init();
	}
	public override Type LibraryActions { get { return typeof( BLBehaviourLibraryNPC.ActionType); } }
	public override int ActiveContext { set { activeContext = (BLBehaviourLibraryNPC.ContextType)value; } }
	public override float Frequency { get { return 1f; } }
	public override string ActiveStringParameter { get { return activeStringParameter; } }
	public override float ActiveFloatParameter { get { return activeFloatParameter; } }
	public override Behave.Runtime.IAgent ActiveAgent { get { return activeAgent; } }
	public override object ActiveData { get { return activeData; } }
	/// <summary>
	/// Actions and decorators share lastTicked, so it holds whichever setter ran last.
	/// </summary>
	public override int LastTickedAction { set {
			lastTickedAction = (BLBehaviourLibraryNPC.ActionType)value;
			lastTicked = (int)lastTickedAction;
		} }
	public override int LastTickedDecorator { set {
			lastTickedDecorator = (BLBehaviourLibraryNPC.DecoratorType)value;
			lastTicked = (int)lastTickedDecorator;
		} }
	public override string Name { get { return "NPC/SkeletonEvade"; } }
	public override string ToString() { return Name; }
	public override int ActiveComponent { get { return activeComponent; } }
	public override Behave.Runtime.Tree ActiveReferenceTree { get { return activeReferenceTree; } }
	public override byte[] AssetData { get { return null; } }
	/// <summary>
	/// Always reports plugged, and assignments are ignored.
	/// </summary>
	public override bool Plugged { get { return true; } set {} }
	/// <summary>
	/// No component id here has a reference tree, so every call clears activeReferenceTree.
	/// </summary>
	void SetActiveComponent(int id) {
		activeComponent = id;
		switch (id) {
		default: activeReferenceTree = null; break;
		}
	}
	/// <summary>
	/// The agent and data are exposed through ActiveAgent and ActiveData only for the duration of
	/// Tick0, and are nulled afterwards. Clearing tickActive before the check below lets the
	/// deferred Reset run rather than defer again.
	/// </summary>
	public override Behave.Runtime.BehaveResult Tick( Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
		tickActive = true;
		activeAgent = agent;
		activeData = data;
		lastTickTime = Behave.Runtime.Resources.Time;
		
		Behave.Runtime.BehaveResult result = Tick0( sender);
		activeData = null;
		activeAgent = null;
		tickActive = false;
		if( resetRequest) Reset( agent, sender, data);
		return result;
	}

	/// <summary>
	/// While a tick is in progress this only sets resetRequest, so Tick0's counters are not cleared
	/// mid-evaluation. Tick performs the reset when it returns.
	/// </summary>
	public override void Reset( Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
		if( tickActive) {
			resetRequest = true;
			return;
		}
		resetRequest = false;
		activeAgent = agent;
		activeData = data;
		Reset0( sender);
		activeData = null;
		activeAgent = null;
		lastTickedAction = BLBehaviourLibraryNPC.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibraryNPC.DecoratorType.Unknown;
		activeContext = BLBehaviourLibraryNPC.ContextType.Unknown;
	}

	/// <summary>
	/// Publishes id, init and the parameters for the handler to read, then dispatches. For a known
	/// id, a failing init hook on the first tick yields Failure without calling the tick hook. A
	/// passing or absent hook moves on to the tick hook, or to the agent's Tick when no tick hook
	/// is bound. Unknown ids log an error and fail.
	/// </summary>
	public override Behave.Runtime.BehaveResult TickAgent( int id, bool init, Behave.Runtime.Tree sender, string stringParameter, float floatParameter) {
		Behave.Runtime.BehaveResult result = Behave.Runtime.BehaveResult.Success;
		activeID = id;
		this.init = init;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		switch (id) {
		case 10 :
			if( init && AIFStartAnimation != null && AIFStartAnimation( sender) == BehaveResult.Failure) {
				result = BehaveResult.Failure;
			} else if( ATFStartAnimation != null) {
				result = ATFStartAnimation( sender);
			} else {
				// With no tick hook bound, the agent ticked is sender's ActiveAgent, not this
				// tree's activeAgent field.
				result = sender.ActiveAgent.Tick( sender);
			}
			break;
		case 5 :
			if( init && AIFEvadeTarget != null && AIFEvadeTarget( sender) == BehaveResult.Failure) {
				result = BehaveResult.Failure;
			} else if( ATFEvadeTarget != null) {
				result = ATFEvadeTarget( sender);
			} else {
				result = sender.ActiveAgent.Tick( sender);
			}
			break;
		default :
			Behave.Runtime.Resources.LogError("Tree evaluation error: Invalid ID: " + id);
			result = BehaveResult.Failure;
			break;
		}
		// Parameters are cleared afterwards, so they are only readable during the handler call.
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0f;
		return result;
	}

	/// <summary>
	/// A bound reset hook replaces the agent's Reset for that id. Other ids, including unknown
	/// ones, go to sender.ActiveAgent.Reset.
	/// </summary>
	public override void ResetAgent( int id, Behave.Runtime.Tree sender, string stringParameter, float floatParameter) {
		activeID = id;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		switch (id) {
		case 10 :
			if( ARFStartAnimation != null) {
				ARFStartAnimation( sender);
				activeID = -1;
				return;
			}
			break;
		case 5 :
			if( ARFEvadeTarget != null) {
				ARFEvadeTarget( sender);
				activeID = -1;
				return;
			}
			break;
		}
		sender.ActiveAgent.Reset( sender);
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0f;
	}

	/// <summary>
	/// Returns false for an id this tree does not use, leaving all slots unchanged. The tick and
	/// reset setters below follow the same pattern.
	/// </summary>
	public override bool SetInitForward( int id, Behave.Runtime.TickForward init) {
		switch( id) {
		case 10 : AIFStartAnimation = (Behave.Runtime.TickForward)init; break;
		case 5 : AIFEvadeTarget = (Behave.Runtime.TickForward)init; break;
		default : return false;
		}
		return true;
	}

	public override bool SetTickForward( int id, Behave.Runtime.TickForward tick) {
		switch( id) {
		case 10 : ATFStartAnimation = (Behave.Runtime.TickForward)tick; break;
		case 5 : ATFEvadeTarget = (Behave.Runtime.TickForward)tick; break;
		default : return false;
		}
		return true;
	}

	public override bool SetResetForward( int id, Behave.Runtime.ResetForward reset) {
		switch( id) {
		case 10 : ARFStartAnimation = (Behave.Runtime.ResetForward)reset; break;
		case 5 : ARFEvadeTarget = (Behave.Runtime.ResetForward)reset; break;
		default : return false;
		}
		return true;
	}

	/// <summary>
	/// Binds hooks for id 10 and id 5 from the target by the given names; a null target binds
	/// nothing.
	/// </summary>
	public override void ReflectForwards( object target) {
		if( target == null) return;
		ReflectForwards( target, 10, "StartAnimationAction");
		ReflectForwards( target, 5, "EvadeTargetAction");
	}

	/// <summary>
	/// Sequence node: Success from a child advances idx0, and that child runs on the next tick.
	/// Failure resets everything and fails. Running passes through. An idx0 past the end resets and
	/// succeeds.
	/// </summary>
	Behave.Runtime.BehaveResult Tick0( Behave.Runtime.Tree sender) {
		rst0 = true;
		SetActiveComponent(0);
		Behave.Runtime.BehaveResult status;
		switch (idx0) {
		case 0 : status = Tick1(sender); break;
		case 1 : status = Tick2(sender); break;
		default :
			Reset0(sender);
			return Behave.Runtime.BehaveResult.Success;
		}
		switch (status) {
		case Behave.Runtime.BehaveResult.Success: {
			// Example: tick 1 sees child 10 succeed, idx0 becomes 1 and the tree returns Running.
			// Tick 2 sees child 5 succeed, idx0 becomes 2, so Reset0 sets it back to 0 and the
			// tree returns Success.
			++idx0;
			if((idx0) >= 2) {
				Reset0(sender);
				return Behave.Runtime.BehaveResult.Success;
			}
			return Behave.Runtime.BehaveResult.Running;
		}
		case Behave.Runtime.BehaveResult.Failure: {
			Reset0(sender);
			return Behave.Runtime.BehaveResult.Failure;
		}
		default : return Behave.Runtime.BehaveResult.Running;
		}
	}
	/// <summary>
	/// Guarded by rst0, so repeated resets without a tick in between do nothing. Child resets are
	/// guarded the same way.
	/// </summary>
	void Reset0( Behave.Runtime.Tree sender) {
		if( !rst0) return;
		idx0 = 0;
		Reset1(sender);
		Reset2(sender);

		rst0 = false;
	}

	/// <summary>
	/// Ticks action 10 with "run". A finished child, whether it succeeded or failed, is reset at
	/// once, so its reset runs before the sequence advances.
	/// </summary>
	Behave.Runtime.BehaveResult Tick1( Behave.Runtime.Tree sender) {
		rst1 = true;
		SetActiveComponent(1);
		Behave.Runtime.BehaveResult result = sender.TickAgent(10, init1, sender, "run", 0f);
		sender.LastTickedAction = 10;
		// Running makes init1 false, so the next tick continues the action rather than restarting
		// it. Any finished result sets it back to true.
		init1 = result != Behave.Runtime.BehaveResult.Running;
		if( result == Behave.Runtime.BehaveResult.Success) {
			Reset1(sender);
			return Behave.Runtime.BehaveResult.Success;
		}
		if( result == Behave.Runtime.BehaveResult.Failure) {
			Reset1(sender);
			return Behave.Runtime.BehaveResult.Failure;
		}
		return Behave.Runtime.BehaveResult.Running;
	}
	/// <summary>
	/// Resets init1 and calls ResetAgent with the same id and parameters that Tick1 used.
	/// </summary>
	void Reset1( Behave.Runtime.Tree sender) {
		if( !rst1) return;
		init1 = true;
		sender.ResetAgent(10, sender, "run", 0f);
		rst1 = false;
	}
	Behave.Runtime.BehaveResult Tick2( Behave.Runtime.Tree sender) {
		rst2 = true;
		SetActiveComponent(2);
		Behave.Runtime.BehaveResult result = sender.TickAgent(5, init2, sender, string.Empty, 0f);
		sender.LastTickedAction = 5;
		init2 = result != Behave.Runtime.BehaveResult.Running;
		if( result == Behave.Runtime.BehaveResult.Success) {
			Reset2(sender);
			return Behave.Runtime.BehaveResult.Success;
		}
		if( result == Behave.Runtime.BehaveResult.Failure) {
			Reset2(sender);
			return Behave.Runtime.BehaveResult.Failure;
		}
		return Behave.Runtime.BehaveResult.Running;
	}
	void Reset2( Behave.Runtime.Tree sender) {
		if( !rst2) return;
		init2 = true;
		sender.ResetAgent(5, sender, string.Empty, 0f);
		rst2 = false;
	}
}
