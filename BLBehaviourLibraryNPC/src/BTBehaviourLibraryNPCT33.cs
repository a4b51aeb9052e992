/*
 * Runs a three-step sequence tree named "NPC/SkeletonFacePlayer" for one agent. The steps are
 * action id 11, then action id 10 with the string parameter "dance", then action id 6. Tick
 * exposes the agent and data and drives Tick0, which selects a child by idx0. Each child calls
 * sender.TickAgent, which routes the id to a bound delegate or to the agent's own Tick. Unlike a
 * sequence that waits a tick per step, Tick0 re-enters itself after a success, so several steps
 * can finish within one Tick call. Resets requested mid-tick are deferred until the tick ends.
 */
using System;
using Behave.Runtime;

public class BTBehaviourLibraryNPCT33 : Behave.Runtime.Tree {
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
	/// Init, tick and reset delegate slots for id 11, then ids 10 and 6 below. A null slot means
	/// the agent's own Tick or Reset is used.
	/// </summary>
	private Behave.Runtime.TickForward AIFStop;
	private Behave.Runtime.TickForward ATFStop;
	private Behave.Runtime.ResetForward ARFStop;

	private Behave.Runtime.TickForward AIFStartAnimation;
	private Behave.Runtime.TickForward ATFStartAnimation;
	private Behave.Runtime.ResetForward ARFStartAnimation;

	private Behave.Runtime.TickForward AIFLookAtTarget;
	private Behave.Runtime.TickForward ATFLookAtTarget;
	private Behave.Runtime.ResetForward ARFLookAtTarget;

	/// <summary>
	/// idx0 ranges over 0 to 2. Each rst flag marks a node ticked since its last reset, which gates
	/// calls to ResetAgent.
	/// </summary>
	private int idx0;
	private bool rst0 = false;
	private bool rst1 = false;
	private bool rst2 = false;
	private bool rst3 = false;
	/// <summary>
	/// Declared field initializers have already run before this body. Init(agent) runs before
	/// delegates are reflected from the agent.
	/// </summary>
	internal BTBehaviourLibraryNPCT33(Behave.Runtime.IAgent agent, bool reflectAgent) {
		activeComponent = -1;
		activeID = -1;
		activeStringParameter = string.Empty;
		activeContext = BLBehaviourLibraryNPC.ContextType.Unknown;
		lastTickedAction = BLBehaviourLibraryNPC.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibraryNPC.DecoratorType.Unknown;
		init1 = true;
		init2 = true;
		init3 = true;

		Behave.Runtime.Core.Init();
		if( resetRequest) {
		}
		Init(agent);
		if( reflectAgent) {
			ReflectForwards(agent);
		}
	}
	internal BTBehaviourLibraryNPCT33(Behave.Runtime.IAgent agent) : this( agent, true) {}

	private int activeComponent = -1;
	private int activeID = -1;
	private string activeStringParameter = string.Empty;
	private BLBehaviourLibraryNPC.ContextType activeContext = BLBehaviourLibraryNPC.ContextType.Unknown;
	private BLBehaviourLibraryNPC.ActionType lastTickedAction = BLBehaviourLibraryNPC.ActionType.Unknown;
	private BLBehaviourLibraryNPC.DecoratorType lastTickedDecorator = BLBehaviourLibraryNPC.DecoratorType.Unknown;

	private bool init1 = true;
	private bool init2 = true;
	private bool init3 = true;


	/// <summary>
	/// Only initializes the runtime core, with no agent and no delegates bound.
	/// </summary>
	internal BTBehaviourLibraryNPCT33() {
		Behave.Runtime.Core.Init();
	}
	public override Type LibraryActions { get { return typeof( BLBehaviourLibraryNPC.ActionType); } }
	public override int ActiveContext { set { activeContext = (BLBehaviourLibraryNPC.ContextType)value; } }
	public override float Frequency { get { return 1f; } }
	public override string ActiveStringParameter { get { return activeStringParameter; } }
	public override float ActiveFloatParameter { get { return activeFloatParameter; } }
	public override Behave.Runtime.IAgent ActiveAgent { get { return activeAgent; } }
	public override object ActiveData { get { return activeData; } }
	public override int LastTickedAction { set {
			lastTickedAction = (BLBehaviourLibraryNPC.ActionType)value;
			lastTicked = (int)lastTickedAction;
		} }
	public override int LastTickedDecorator { set {
			lastTickedDecorator = (BLBehaviourLibraryNPC.DecoratorType)value;
			lastTicked = (int)lastTickedDecorator;
		} }
	public override string Name { get { return "NPC/SkeletonFacePlayer"; } }
	public override string ToString() { return Name; }
	public override int ActiveComponent { get { return activeComponent; } }
	public override Behave.Runtime.Tree ActiveReferenceTree { get { return activeReferenceTree; } }
	public override byte[] AssetData { get { return null; } }
	public override bool Plugged { get { return true; } set {} }
	void SetActiveComponent(int id) {
		activeComponent = id;
		switch (id) {
		default: activeReferenceTree = null; break;
		}
	}
	/// <summary>
	/// Agent and data are visible to handlers only while Tick0 runs. A Reset requested during that
	/// time runs once tickActive is cleared.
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
	/// Deferred while ticking, so the sequence state is not cleared under Tick0.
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
	/// For a known id, a failing init hook on a first tick gives Failure without calling the tick
	/// hook. Otherwise the tick hook runs, or the agent's Tick when none is bound.
	/// </summary>
	public override Behave.Runtime.BehaveResult TickAgent( int id, bool init, Behave.Runtime.Tree sender, string stringParameter, float floatParameter) {
		Behave.Runtime.BehaveResult result = Behave.Runtime.BehaveResult.Success;
		activeID = id;
		this.init = init;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		switch (id) {
		case 11 :
			if( init && AIFStop != null && AIFStop( sender) == BehaveResult.Failure) {
				result = BehaveResult.Failure;
			} else if( ATFStop != null) {
				result = ATFStop( sender);
			} else {
				result = sender.ActiveAgent.Tick( sender);
			}
			break;
		case 10 :
			if( init && AIFStartAnimation != null && AIFStartAnimation( sender) == BehaveResult.Failure) {
				result = BehaveResult.Failure;
			} else if( ATFStartAnimation != null) {
				result = ATFStartAnimation( sender);
			} else {
				result = sender.ActiveAgent.Tick( sender);
			}
			break;
		case 6 :
			if( init && AIFLookAtTarget != null && AIFLookAtTarget( sender) == BehaveResult.Failure) {
				result = BehaveResult.Failure;
			} else if( ATFLookAtTarget != null) {
				result = ATFLookAtTarget( sender);
			} else {
				result = sender.ActiveAgent.Tick( sender);
			}
			break;
		// Ids 7 and 9 have no handler here and fail with a logged error like any unknown id.
		case 7 :
		case 9 :
		default :
			Behave.Runtime.Resources.LogError("Tree evaluation error: Invalid ID: " + id);
			result = BehaveResult.Failure;
			break;
		}
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0f;
		return result;
	}

	/// <summary>
	/// A bound reset hook replaces the agent's Reset for its id. Any other id resets
	/// sender.ActiveAgent.
	/// </summary>
	public override void ResetAgent( int id, Behave.Runtime.Tree sender, string stringParameter, float floatParameter) {
		activeID = id;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		switch (id) {
		case 11 :
			if( ARFStop != null) {
				ARFStop( sender);
				activeID = -1;
				return;
			}
			break;
		case 10 :
			if( ARFStartAnimation != null) {
				ARFStartAnimation( sender);
				activeID = -1;
				return;
			}
			break;
		case 6 :
			if( ARFLookAtTarget != null) {
				ARFLookAtTarget( sender);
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
	/// Returns false and changes nothing for ids other than 11, 10 and 6. The same holds for the
	/// two setters below.
	/// </summary>
	public override bool SetInitForward( int id, Behave.Runtime.TickForward init) {
		switch( id) {
		case 11 : AIFStop = (Behave.Runtime.TickForward)init; break;
		case 10 : AIFStartAnimation = (Behave.Runtime.TickForward)init; break;
		case 6 : AIFLookAtTarget = (Behave.Runtime.TickForward)init; break;
		default : return false;
		}
		return true;
	}

	public override bool SetTickForward( int id, Behave.Runtime.TickForward tick) {
		switch( id) {
		case 11 : ATFStop = (Behave.Runtime.TickForward)tick; break;
		case 10 : ATFStartAnimation = (Behave.Runtime.TickForward)tick; break;
		case 6 : ATFLookAtTarget = (Behave.Runtime.TickForward)tick; break;
		default : return false;
		}
		return true;
	}

	public override bool SetResetForward( int id, Behave.Runtime.ResetForward reset) {
		switch( id) {
		case 11 : ARFStop = (Behave.Runtime.ResetForward)reset; break;
		case 10 : ARFStartAnimation = (Behave.Runtime.ResetForward)reset; break;
		case 6 : ARFLookAtTarget = (Behave.Runtime.ResetForward)reset; break;
		default : return false;
		}
		return true;
	}

	/// <summary>
	/// Binds hooks for each of the three action ids from the target by name; a null target binds
	/// nothing.
	/// </summary>
	public override void ReflectForwards( object target) {
		if( target == null) return;
		ReflectForwards( target, 11, "StopAction");
		ReflectForwards( target, 10, "StartAnimationAction");
		ReflectForwards( target, 6, "LookAtTargetAction");
	}

	/// <summary>
	/// Sequence node over three children: Failure resets all and fails, and Running passes through.
	/// An idx0 past the end resets and succeeds.
	/// </summary>
	Behave.Runtime.BehaveResult Tick0( Behave.Runtime.Tree sender) {
		rst0 = true;
		SetActiveComponent(0);
		Behave.Runtime.BehaveResult status;
		switch (idx0) {
		case 0 : status = Tick1(sender); break;
		case 1 : status = Tick2(sender); break;
		case 2 : status = Tick3(sender); break;
		default :
			Reset0(sender);
			return Behave.Runtime.BehaveResult.Success;
		}
		switch (status) {
		case Behave.Runtime.BehaveResult.Success: {
			++idx0;
			if((idx0) >= 3) {
				Reset0(sender);
				return Behave.Runtime.BehaveResult.Success;
			}
			// After child 0 or 1 succeeds, Tick0 calls itself to tick the next child immediately.
			// Example: if 11 and 10 succeed and 6 returns Running, one Tick returns Running with
			// idx0 at 2. If 6 then succeeds on the next tick, idx0 reaches 3, Reset0 runs, and the
			// tree succeeds.
			switch (idx0 - 1) {
			case 0 : return Tick0(sender);
			case 1 : return Tick0(sender);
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
	/// Skips entirely unless the sequence ran since its last reset. It then rewinds idx0 and resets
	/// each child that ran.
	/// </summary>
	void Reset0( Behave.Runtime.Tree sender) {
		if( !rst0) return;
		idx0 = 0;
		Reset1(sender);
		Reset2(sender);
		Reset3(sender);

		rst0 = false;
	}

	/// <summary>
	/// Ticks action 11 with no parameters. Running clears init1 so the action is continued next
	/// tick. A finished result resets the child before reporting it.
	/// </summary>
	Behave.Runtime.BehaveResult Tick1( Behave.Runtime.Tree sender) {
		rst1 = true;
		SetActiveComponent(1);
		Behave.Runtime.BehaveResult result = sender.TickAgent(11, init1, sender, string.Empty, 0f);
		sender.LastTickedAction = 11;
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
	void Reset1( Behave.Runtime.Tree sender) {
		if( !rst1) return;
		init1 = true;
		sender.ResetAgent(11, sender, string.Empty, 0f);
		rst1 = false;
	}
	Behave.Runtime.BehaveResult Tick2( Behave.Runtime.Tree sender) {
		rst2 = true;
		SetActiveComponent(2);
		// Action 10 receives "dance" here, and Reset2 passes the same string when resetting it.
		Behave.Runtime.BehaveResult result = sender.TickAgent(10, init2, sender, "dance", 0f);
		sender.LastTickedAction = 10;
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
		sender.ResetAgent(10, sender, "dance", 0f);
		rst2 = false;
	}
	/// <summary>
	/// Last step: its Success is what lets Tick0 complete the whole sequence.
	/// </summary>
	Behave.Runtime.BehaveResult Tick3( Behave.Runtime.Tree sender) {
		rst3 = true;
		SetActiveComponent(3);
		Behave.Runtime.BehaveResult result = sender.TickAgent(6, init3, sender, string.Empty, 0f);
		sender.LastTickedAction = 6;
		init3 = result != Behave.Runtime.BehaveResult.Running;
		if( result == Behave.Runtime.BehaveResult.Success) {
			Reset3(sender);
			return Behave.Runtime.BehaveResult.Success;
		}
		if( result == Behave.Runtime.BehaveResult.Failure) {
			Reset3(sender);
			return Behave.Runtime.BehaveResult.Failure;
		}
		return Behave.Runtime.BehaveResult.Running;
	}
	/// <summary>
	/// Restores init3 so a later run starts action 6 with its init hook again.
	/// </summary>
	void Reset3( Behave.Runtime.Tree sender) {
		if( !rst3) return;
		init3 = true;
		sender.ResetAgent(6, sender, string.Empty, 0f);
		rst3 = false;
	}
}
