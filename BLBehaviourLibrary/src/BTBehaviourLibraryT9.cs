/*
 * Runs one fixed behaviour tree as generated code, with one private TickN/ResetN pair for each
 * node. Tick enters at Tick0, and each handler calls its children directly; progress is kept in
 * fields between calls. Library actions and decorators are reached through TickAgent and
 * ResetAgent on the tree passed as sender. Those calls go to a registered forward delegate, else
 * to the agent's own Init/Tick/Reset method when the agent is a BABehaviourLibrary_BehaviourImpl,
 * else to the agent's generic Tick and Reset. Five nodes run separate reference tree instances
 * held in fields. The debugger hooks can pause evaluation at any node.
 */
using System;
using Behave.Runtime;
using UnityEngine;
using Resources = Behave.Runtime.Resources;
using LibraryAccess = BABehaviourLibrary_BehaviourImpl; 
using Action = BLBehaviourLibrary.ActionType;
using Context = BLBehaviourLibrary.ContextType;
using Decorator = BLBehaviourLibrary.DecoratorType;

/// <summary>
/// The tree has this shape. The root sequence runs decorator 34 over a sequence, then reference
/// tree ref14. That inner sequence runs decorator 37 over a sequence, then ref13. The next sequence
/// runs decorator 45 over a three-step sequence, then decorator 44 over ref12. The three steps are
/// decorator 36 over ref8, action 19 with the string "ChangeNameColor", and ref10. Ids map to
/// handler names in ReflectForwards.
/// </summary>
public class BTBehaviourLibraryT9 : Behave.Runtime.Tree
{

	/// <summary>
	/// Node number last entered through SetActiveComponent (0 to 14), or -1 before any tick; the
	/// debugger reads it through ActiveComponent.
	/// </summary>
	private int activeComponent = -1;
	/// <summary>
	/// Library id being run by TickAgent or ResetAgent, set back to -1 once that call finishes.
	/// </summary>
	private int activeID = -1;
	/// <summary>
	/// This and activeStringParameter hold the node's parameters only for the length of a TickAgent
	/// or ResetAgent call; afterwards they return to 0 and the empty string.
	/// </summary>
	private float activeFloatParameter=0;
	private string activeStringParameter=string.Empty;
	/// <summary>
	/// Written only through the ActiveContext setter and set back to Unknown at the end of each
	/// completed Reset.
	/// </summary>
	private BLBehaviourLibrary.ContextType activeContext = BLBehaviourLibrary.ContextType.Unknown;
	/// <summary>
	/// Set only for the length of a Tick or Reset call and cleared afterwards, so ActiveAgent is
	/// null between calls.
	/// </summary>
	private Behave.Runtime.IAgent activeAgent=null;
	private object activeData=null;
	/// <summary>
	/// Reference tree belonging to the active component when that component is nodes 8, 10, 12, 13
	/// or 14; null for every other node.
	/// </summary>
	private Behave.Runtime.Tree activeReferenceTree;
	/// <summary>
	/// Holds the resource time taken at the start of each Tick.
	/// </summary>
	private float lastTickTime;
	/// <summary>
	/// Shared by both LastTicked setters, so it holds the int of whichever action or decorator was
	/// reported last.
	/// </summary>
	private int lastTicked;
	private BLBehaviourLibrary.ActionType lastTickedAction = BLBehaviourLibrary.ActionType.Unknown;
	private BLBehaviourLibrary.DecoratorType lastTickedDecorator = BLBehaviourLibrary.DecoratorType.Unknown;
	/// <summary>
	/// True only while Tick is running, so that Reset called from inside the tree is deferred
	/// rather than run mid-evaluation.
	/// </summary>
	private bool tickActive=false;
	/// <summary>
	/// Set by a Reset that came in during a tick; Tick checks it after evaluation and then runs the
	/// reset.
	/// </summary>
	private bool resetRequest=false;
	/// <summary>
	/// The init flag from the latest TickAgent call, kept after the call returns.
	/// </summary>
	private bool init=false;
	// Maintains the original .plugged property.
	private bool m_Plugged=true;
	/// <summary>
	/// Records that the constructor registered this tree with the debugger; SetActiveComponent only
	/// sends debugger updates when it is set.
	/// </summary>
	private bool m_DidRegisterDebug=false;
	/// <summary>
	/// Forward delegates for the library actions, three per id: AIF is the init call, ATF the tick
	/// call and ARF the reset call. A null field makes TickAgent and ResetAgent use the agent's own
	/// methods instead.
	/// </summary>
	private Behave.Runtime.TickForward AIFStop;
	private Behave.Runtime.TickForward ATFStop;
	private Behave.Runtime.ResetForward ARFStop;
	private Behave.Runtime.TickForward AIFWait;
	private Behave.Runtime.TickForward ATFWait;
	private Behave.Runtime.ResetForward ARFWait;
	private Behave.Runtime.TickForward AIFStartAnimation;
	private Behave.Runtime.TickForward ATFStartAnimation;
	private Behave.Runtime.ResetForward ARFStartAnimation;
	private Behave.Runtime.TickForward AIFWalkRandomDir;
	private Behave.Runtime.TickForward ATFWalkRandomDir;
	private Behave.Runtime.ResetForward ARFWalkRandomDir;
	private Behave.Runtime.TickForward AIFDieEffect;
	private Behave.Runtime.TickForward ATFDieEffect;
	private Behave.Runtime.ResetForward ARFDieEffect;
	private Behave.Runtime.TickForward AIFNotifyDeath;
	private Behave.Runtime.TickForward ATFNotifyDeath;
	private Behave.Runtime.ResetForward ARFNotifyDeath;
	private Behave.Runtime.TickForward AIFAdjustExperience;
	private Behave.Runtime.TickForward ATFAdjustExperience;
	private Behave.Runtime.ResetForward ARFAdjustExperience;
	private Behave.Runtime.TickForward AIFDestroy;
	private Behave.Runtime.TickForward ATFDestroy;
	private Behave.Runtime.ResetForward ARFDestroy;
	private Behave.Runtime.TickForward AIFStartAnimationOnce;
	private Behave.Runtime.TickForward ATFStartAnimationOnce;
	private Behave.Runtime.ResetForward ARFStartAnimationOnce;
	private Behave.Runtime.TickForward AIFSeekTarget;
	private Behave.Runtime.TickForward ATFSeekTarget;
	private Behave.Runtime.ResetForward ARFSeekTarget;
	private Behave.Runtime.TickForward AIFAttack;
	private Behave.Runtime.TickForward ATFAttack;
	private Behave.Runtime.ResetForward ARFAttack;
	private Behave.Runtime.TickForward AIFEvadeTarget;
	private Behave.Runtime.TickForward ATFEvadeTarget;
	private Behave.Runtime.ResetForward ARFEvadeTarget;
	private Behave.Runtime.TickForward AIFSendMessage;
	private Behave.Runtime.TickForward ATFSendMessage;
	private Behave.Runtime.ResetForward ARFSendMessage;
	/// <summary>
	/// Same three-delegate layout for the decorators: DIF init, DTF tick, DRF reset, each chosen by
	/// id in the Set*Forward methods.
	/// </summary>
	private Behave.Runtime.TickForward DIFDuration;
	private Behave.Runtime.TickForward DTFDuration;
	private Behave.Runtime.ResetForward DRFDuration;
	private Behave.Runtime.TickForward DIFWhileTargetNotInRange;
	private Behave.Runtime.TickForward DTFWhileTargetNotInRange;
	private Behave.Runtime.ResetForward DRFWhileTargetNotInRange;
	private Behave.Runtime.TickForward DIFWhileTargetInRange;
	private Behave.Runtime.TickForward DTFWhileTargetInRange;
	private Behave.Runtime.ResetForward DRFWhileTargetInRange;
	private Behave.Runtime.TickForward DIFWhileHealth;
	private Behave.Runtime.TickForward DTFWhileHealth;
	private Behave.Runtime.ResetForward DRFWhileHealth;
	private Behave.Runtime.TickForward DIFWhileNotHealth;
	private Behave.Runtime.TickForward DTFWhileNotHealth;
	private Behave.Runtime.ResetForward DRFWhileNotHealth;
	private Behave.Runtime.TickForward DIFWhileAlive;
	private Behave.Runtime.TickForward DTFWhileAlive;
	private Behave.Runtime.ResetForward DRFWhileAlive;
	private Behave.Runtime.TickForward DIFWhileNotCreative;
	private Behave.Runtime.TickForward DTFWhileNotCreative;
	private Behave.Runtime.ResetForward DRFWhileNotCreative;
	private Behave.Runtime.TickForward DIFWhileTargetIsPlayer;
	private Behave.Runtime.TickForward DTFWhileTargetIsPlayer;
	private Behave.Runtime.ResetForward DRFWhileTargetIsPlayer;
	private Behave.Runtime.TickForward DIFWhileNotAngry;
	private Behave.Runtime.TickForward DTFWhileNotAngry;
	private Behave.Runtime.ResetForward DRFWhileNotAngry;
	private Behave.Runtime.TickForward DIFWhileTargetIsMob;
	private Behave.Runtime.TickForward DTFWhileTargetIsMob;
	private Behave.Runtime.ResetForward DRFWhileTargetIsMob;
	/// <summary>
	/// idx0, idx2, idx4 and idx6 hold the index of the child that the sequence nodes 0, 2, 4 and 6
	/// are currently running. They go back to 0 in the matching ResetN.
	/// </summary>
	private int idx0;
	/// <summary>
	/// rstN is set when node N is ticked and cleared by ResetN. A ResetN call on a node never
	/// ticked since the last reset returns at once, so reset cascades stop at untouched branches.
	/// </summary>
	private bool rst0;
	private bool rst1;
	private int idx2;
	private bool rst2;
	private bool rst3;
	private int idx4;
	private bool rst4;
	private bool rst5;
	private int idx6;
	private bool rst6;
	private bool rst7;
	private bool rst8;
	private bool rst9;
	private bool rst10;
	private bool rst11;
	private bool rst12;
	private bool rst13;
	private bool rst14;

/// <summary>
/// For a plain agent: forwards are found by reflection on the agent.
/// </summary>
internal BTBehaviourLibraryT9(Behave.Runtime.IAgent agent) : this(agent, true) {
}

/// <summary>
/// For a BABehaviourLibrary_BehaviourImpl agent no reflection is done, because TickAgent and
/// ResetAgent already call that type's Init/Tick/Reset methods directly. C# picks this overload
/// whenever the argument's static type is that class.
/// </summary>
internal BTBehaviourLibraryT9(BABehaviourLibrary_BehaviourImpl agent) : this(agent, false) {
}

/// <summary>
/// The order is runtime core init, then debugger registration, then the base Init for the agent,
/// then the optional reflection.
/// </summary>
internal BTBehaviourLibraryT9(Behave.Runtime.IAgent agent, bool reflectAgent) {
Behave.Runtime.Core.Init();
// Register runtime tree with the debugger
Behave.Debugger.Debugging.Register(this, agent);
m_DidRegisterDebug=true;
Init(agent);
if (reflectAgent) {
ReflectForwards(agent);
}
}
	/// <summary>
	/// initN is passed as the init argument of the library call at node N. It is true on the first
	/// tick after a reset and false while that node keeps running. Field initializers run before
	/// any constructor body, so these and the ref fields are ready before Init and ReflectForwards
	/// are called, even though they are declared after the constructor.
	/// </summary>
	private bool init1 = true;
	private bool init3 = true;
	private bool init5 = true;
	private bool init7 = true;
		/// <summary>
		/// Each reference node owns its own tree instance, so ref8 and ref13 (both
		/// BTBehaviourLibraryT13) keep separate running state, as do ref10 and ref12.
		/// </summary>
		private BTBehaviourLibraryT13 ref8 = new BTBehaviourLibraryT13();
	private bool init9 = true;
		private BTBehaviourLibraryT8 ref10 = new BTBehaviourLibraryT8();
	private bool init11 = true;
		private BTBehaviourLibraryT8 ref12 = new BTBehaviourLibraryT8();
		private BTBehaviourLibraryT13 ref13 = new BTBehaviourLibraryT13();
		private BTBehaviourLibraryT11 ref14 = new BTBehaviourLibraryT11();
/// <summary>
/// Tells the runtime which enum names this tree's action ids.
/// </summary>
public override Type LibraryActions {
get { return typeof(BLBehaviourLibrary.ActionType); }
}

/// <summary>
/// Write-only; the int is cast straight to ContextType with no range check.
/// </summary>
public override int ActiveContext {
set { activeContext = (BLBehaviourLibrary.ContextType)value; }
}

/// <summary>
/// Constant value reported to the runtime for this tree.
/// </summary>
public override float Frequency {
get { return 3; }
}

public override string ActiveStringParameter {
get { return activeStringParameter; }
}

public override float ActiveFloatParameter {
get { return activeFloatParameter; }
}

public override Behave.Runtime.IAgent ActiveAgent {
get { return activeAgent; }
}

public override object ActiveData {
get { return activeData; }
}

/// <summary>
/// Converts the id to ActionType and stores the same number in lastTicked; the node handlers call
/// this right after each action TickAgent.
/// </summary>
public override int LastTickedAction {
set {
lastTickedAction = (BLBehaviourLibrary.ActionType)value;
lastTicked = (int)lastTickedAction;
}
}

/// <summary>
/// Decorator counterpart of LastTickedAction; it overwrites the same lastTicked field.
/// </summary>
public override int LastTickedDecorator {
set {
lastTickedDecorator = (BLBehaviourLibrary.DecoratorType)value;
lastTicked = (int)lastTickedDecorator;
}
}

public override string Name {
get { return @"MOB/GoblinBehaviour"; }
}

public override string ToString() { return Name; }
	public override int ActiveComponent {
	get { return activeComponent; }
	}

	public override Behave.Runtime.Tree ActiveReferenceTree {
	get { return activeReferenceTree; }
	}

	/// <summary>
	/// The finalizer takes the tree out of the debugger registry, matching the Register call in the
	/// constructor.
	/// </summary>
	~BTBehaviourLibraryT9() {
	Behave.Debugger.Debugging.Unregister(this);
	}

	/// <summary>
	/// Passes this tree's fixed number 9 to the library, which supplies the asset bytes.
	/// </summary>
	public override byte[] AssetData {
	get {
	// return original tree asset data.
	return BLBehaviourLibrary.TreeAssetData(9, this);
	}
	}

	/// <summary>
	/// Plain stored flag. The debugger break code in every TickN reads and clears Plugged on the
	/// sender tree.
	/// </summary>
	public override bool Plugged {
	get { return m_Plugged; }
	set { m_Plugged = value; }
	}

	/// <summary>
	/// Records which node is running and points activeReferenceTree at the tree instance of the
	/// reference nodes. For example, id 13 selects ref13 and id 9 leaves null.
	/// </summary>
	private void SetActiveComponent(int id) {
	activeComponent = id;
	switch (id) {
		case 8:
		{
		activeReferenceTree = ref8;
		break;
		}
		case 10:
		{
		activeReferenceTree = ref10;
		break;
		}
		case 12:
		{
		activeReferenceTree = ref12;
		break;
		}
		case 13:
		{
		activeReferenceTree = ref13;
		break;
		}
		case 14:
		{
		activeReferenceTree = ref14;
		break;
		}
		default:
		{
		activeReferenceTree = null;
		break;
		}

	}
	// A reference tree reporting ID 0 is registered with the debugger when it becomes active;
	// trees with any other ID are left as they are.
	if (activeReferenceTree != null) {
	if (activeReferenceTree.ID == 0) {
	Behave.Debugger.Debugging.RegisterReferenceTree(activeReferenceTree);
	}
	}
	// Skipped when the constructor did not register this tree, so no update is sent for an
	// unregistered tree.
	if (m_DidRegisterDebug) Behave.Debugger.Debugging.Update(this);
	}

	/// <summary>
	/// Entry point for one tick. It exposes the agent and data through ActiveAgent and ActiveData
	/// while the nodes run, clears them, and then runs any reset that was requested during the
	/// tick.
	/// </summary>
	public override Behave.Runtime.BehaveResult Tick(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
		tickActive = true;
		// Allow resets during tick and ensure accurate delta time.
		activeAgent = agent;
		activeData = data;
		lastTickTime = Behave.Runtime.Resources.Time;

		// The incoming sender, not this, is passed down. All TickAgent, LastTicked and ActiveAgent
		// calls in the node handlers go to that tree, and it is also handed on as sender to the
		// reference trees.
		Behave.Runtime.BehaveResult status = Tick0((Behave.Runtime.Tree)sender);

		// tickActive is cleared before the reset check, so the Reset call below really runs
		// instead of deferring again.
		activeData = null;
		activeAgent = null;
		tickActive = false;
		// The deferred reset runs after the result has been computed; the status returned is still
		// the tick's status.
		if (resetRequest) {
		// Check for and resolve reset requests.
		Reset(agent, sender, data);
		}
		return status;
	}

	/// <summary>
	/// Clears the tree's running state through Reset0 and sets the last ticked action, decorator
	/// and context back to Unknown.
	/// </summary>
	public override void Reset(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
		// A Reset that arrives in the middle of Tick only sets a flag; Tick resolves it once
		// evaluation has unwound.
		if (tickActive) {
	  // Resolve in Tick()
		resetRequest = true;
		return;
		}
		resetRequest = false;
		activeAgent = agent;
		activeData = data;
		// Reset0 only does work if the root was ticked since its last reset; otherwise nothing
		// below it is touched.
		Reset0(sender);
		activeData = null;
		activeAgent = null;

		lastTickedAction = BLBehaviourLibrary.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibrary.DecoratorType.Unknown;
		activeContext = BLBehaviourLibrary.ContextType.Unknown;
	}

	/// <summary>
	/// Runs one library action or decorator by id. When init is true, the init handler runs first,
	/// and a Failure from it ends the call with Failure without ticking. The tick handler is then
	/// chosen in this order: registered delegate, typed BABehaviourLibrary_BehaviourImpl method,
	/// generic agent Tick. Every case below follows this pattern.
	/// </summary>
	public override Behave.Runtime.BehaveResult TickAgent(int id, bool init, Behave.Runtime.Tree sender, string stringParameter, float floatParameter) {
	BehaveResult status=BehaveResult.Success;
	activeID = id;
	this.init = init;
	activeStringParameter = stringParameter;
	activeFloatParameter = floatParameter;
	switch (id) {
		// If no init delegate is set and the agent is not a BABehaviourLibrary_BehaviourImpl, no
		// init call is made at all and ticking goes ahead.
		case 23: {
		if (init) {
		if (AIFStop != null) {
		if ((BehaveResult)AIFStop(sender) == BehaveResult.Failure) {
		status = BehaveResult.Failure;
		break;
		}
		} else if (sender.ActiveAgent is LibraryAccess && (BehaveResult)((LibraryAccess)sender.ActiveAgent).InitStopAction(sender) == BehaveResult.Failure) {
		status = BehaveResult.Failure;
		break;
		}
		}
		// Only Failure from init stops the call; an init that returns Success or Running falls
		// through to the tick phase within the same call.
		if (ATFStop != null) {
		status = ATFStop(sender);
		} else if (sender.ActiveAgent is LibraryAccess) {
		status = ((LibraryAccess)sender.ActiveAgent).TickStopAction(sender);
		} else {
		// Last resort for agents of any other type: their single generic Tick answers for every
		// action id.
		status = sender.ActiveAgent.Tick(sender);
		}
		break;
		}
		case 26: {
		if (init) {
		if (AIFWait != null) {
		if ((BehaveResult)AIFWait(sender) == BehaveResult.Failure) {
		status = BehaveResult.Failure;
		break;
		}
		} else if (sender.ActiveAgent is LibraryAccess && (BehaveResult)((LibraryAccess)sender.ActiveAgent).InitWaitAction(sender) == BehaveResult.Failure) {
		status = BehaveResult.Failure;
		break;
		}
		}
		if (ATFWait != null) {
		status = ATFWait(sender);
		} else if (sender.ActiveAgent is LibraryAccess) {
		status = ((LibraryAccess)sender.ActiveAgent).TickWaitAction(sender);
		} else {
		status = sender.ActiveAgent.Tick(sender);
		}
		break;
		}
		case 21: {
		if (init) {
		if (AIFStartAnimation != null) {
		if ((BehaveResult)AIFStartAnimation(sender) == BehaveResult.Failure) {
		status = BehaveResult.Failure;
		break;
		}
		} else if (sender.ActiveAgent is LibraryAccess && (BehaveResult)((LibraryAccess)sender.ActiveAgent).InitStartAnimationAction(sender) == BehaveResult.Failure) {
		status = BehaveResult.Failure;
		break;
		}
		}
		if (ATFStartAnimation != null) {
		status = ATFStartAnimation(sender);
		} else if (sender.ActiveAgent is LibraryAccess) {
		status = ((LibraryAccess)sender.ActiveAgent).TickStartAnimationAction(sender);
		} else {
		status = sender.ActiveAgent.Tick(sender);
		}
		break;
		}
		case 27: {
		if (init) {
		if (AIFWalkRandomDir != null) {
		if ((BehaveResult)AIFWalkRandomDir(sender) == BehaveResult.Failure) {
		status = BehaveResult.Failure;
		break;
		}
		} else if (sender.ActiveAgent is LibraryAccess && (BehaveResult)((LibraryAccess)sender.ActiveAgent).InitWalkRandomDirAction(sender) == BehaveResult.Failure) {
		status = BehaveResult.Failure;
		break;
		}
		}
		if (ATFWalkRandomDir != null) {
		status = ATFWalkRandomDir(sender);
		} else if (sender.ActiveAgent is LibraryAccess) {
		status = ((LibraryAccess)sender.ActiveAgent).TickWalkRandomDirAction(sender);
		} else {
		status = sender.ActiveAgent.Tick(sender);
		}
		break;
		}
		case 4: {
		if (init) {
		if (AIFDieEffect != null) {
		if ((BehaveResult)AIFDieEffect(sender) == BehaveResult.Failure) {
		status = BehaveResult.Failure;
		break;
		}
		} else if (sender.ActiveAgent is LibraryAccess && (BehaveResult)((LibraryAccess)sender.ActiveAgent).InitDieEffectAction(sender) == BehaveResult.Failure) {
		status = BehaveResult.Failure;
		break;
		}
		}
		if (ATFDieEffect != null) {
		status = ATFDieEffect(sender);
		} else if (sender.ActiveAgent is LibraryAccess) {
		status = ((LibraryAccess)sender.ActiveAgent).TickDieEffectAction(sender);
		} else {
		status = sender.ActiveAgent.Tick(sender);
		}
		break;
		}
		case 13: {
		if (init) {
		if (AIFNotifyDeath != null) {
		if ((BehaveResult)AIFNotifyDeath(sender) == BehaveResult.Failure) {
		status = BehaveResult.Failure;
		break;
		}
		} else if (sender.ActiveAgent is LibraryAccess && (BehaveResult)((LibraryAccess)sender.ActiveAgent).InitNotifyDeathAction(sender) == BehaveResult.Failure) {
		status = BehaveResult.Failure;
		break;
		}
		}
		if (ATFNotifyDeath != null) {
		status = ATFNotifyDeath(sender);
		} else if (sender.ActiveAgent is LibraryAccess) {
		status = ((LibraryAccess)sender.ActiveAgent).TickNotifyDeathAction(sender);
		} else {
		status = sender.ActiveAgent.Tick(sender);
		}
		break;
		}
		case 1: {
		if (init) {
		if (AIFAdjustExperience != null) {
		if ((BehaveResult)AIFAdjustExperience(sender) == BehaveResult.Failure) {
		status = BehaveResult.Failure;
		break;
		}
		} else if (sender.ActiveAgent is LibraryAccess && (BehaveResult)((LibraryAccess)sender.ActiveAgent).InitAdjustExperienceAction(sender) == BehaveResult.Failure) {
		status = BehaveResult.Failure;
		break;
		}
		}
		if (ATFAdjustExperience != null) {
		status = ATFAdjustExperience(sender);
		} else if (sender.ActiveAgent is LibraryAccess) {
		status = ((LibraryAccess)sender.ActiveAgent).TickAdjustExperienceAction(sender);
		} else {
		status = sender.ActiveAgent.Tick(sender);
		}
		break;
		}
		case 3: {
		if (init) {
		if (AIFDestroy != null) {
		if ((BehaveResult)AIFDestroy(sender) == BehaveResult.Failure) {
		status = BehaveResult.Failure;
		break;
		}
		} else if (sender.ActiveAgent is LibraryAccess && (BehaveResult)((LibraryAccess)sender.ActiveAgent).InitDestroyAction(sender) == BehaveResult.Failure) {
		status = BehaveResult.Failure;
		break;
		}
		}
		if (ATFDestroy != null) {
		status = ATFDestroy(sender);
		} else if (sender.ActiveAgent is LibraryAccess) {
		status = ((LibraryAccess)sender.ActiveAgent).TickDestroyAction(sender);
		} else {
		status = sender.ActiveAgent.Tick(sender);
		}
		break;
		}
		case 22: {
		if (init) {
		if (AIFStartAnimationOnce != null) {
		if ((BehaveResult)AIFStartAnimationOnce(sender) == BehaveResult.Failure) {
		status = BehaveResult.Failure;
		break;
		}
		} else if (sender.ActiveAgent is LibraryAccess && (BehaveResult)((LibraryAccess)sender.ActiveAgent).InitStartAnimationOnceAction(sender) == BehaveResult.Failure) {
		status = BehaveResult.Failure;
		break;
		}
		}
		if (ATFStartAnimationOnce != null) {
		status = ATFStartAnimationOnce(sender);
		} else if (sender.ActiveAgent is LibraryAccess) {
		status = ((LibraryAccess)sender.ActiveAgent).TickStartAnimationOnceAction(sender);
		} else {
		status = sender.ActiveAgent.Tick(sender);
		}
		break;
		}
		case 18: {
		if (init) {
		if (AIFSeekTarget != null) {
		if ((BehaveResult)AIFSeekTarget(sender) == BehaveResult.Failure) {
		status = BehaveResult.Failure;
		break;
		}
		} else if (sender.ActiveAgent is LibraryAccess && (BehaveResult)((LibraryAccess)sender.ActiveAgent).InitSeekTargetAction(sender) == BehaveResult.Failure) {
		status = BehaveResult.Failure;
		break;
		}
		}
		if (ATFSeekTarget != null) {
		status = ATFSeekTarget(sender);
		} else if (sender.ActiveAgent is LibraryAccess) {
		status = ((LibraryAccess)sender.ActiveAgent).TickSeekTargetAction(sender);
		} else {
		status = sender.ActiveAgent.Tick(sender);
		}
		break;
		}
		case 2: {
		if (init) {
		if (AIFAttack != null) {
		if ((BehaveResult)AIFAttack(sender) == BehaveResult.Failure) {
		status = BehaveResult.Failure;
		break;
		}
		} else if (sender.ActiveAgent is LibraryAccess && (BehaveResult)((LibraryAccess)sender.ActiveAgent).InitAttackAction(sender) == BehaveResult.Failure) {
		status = BehaveResult.Failure;
		break;
		}
		}
		if (ATFAttack != null) {
		status = ATFAttack(sender);
		} else if (sender.ActiveAgent is LibraryAccess) {
		status = ((LibraryAccess)sender.ActiveAgent).TickAttackAction(sender);
		} else {
		status = sender.ActiveAgent.Tick(sender);
		}
		break;
		}
		case 7: {
		if (init) {
		if (AIFEvadeTarget != null) {
		if ((BehaveResult)AIFEvadeTarget(sender) == BehaveResult.Failure) {
		status = BehaveResult.Failure;
		break;
		}
		} else if (sender.ActiveAgent is LibraryAccess && (BehaveResult)((LibraryAccess)sender.ActiveAgent).InitEvadeTargetAction(sender) == BehaveResult.Failure) {
		status = BehaveResult.Failure;
		break;
		}
		}
		if (ATFEvadeTarget != null) {
		status = ATFEvadeTarget(sender);
		} else if (sender.ActiveAgent is LibraryAccess) {
		status = ((LibraryAccess)sender.ActiveAgent).TickEvadeTargetAction(sender);
		} else {
		status = sender.ActiveAgent.Tick(sender);
		}
		break;
		}
		// Example: node 9 calls id 19 with init true and no AIFSendMessage delegate. If the
		// agent's InitSendMessageAction returns Failure, the status becomes Failure and
		// TickSendMessageAction is not called. Otherwise the Tick result becomes the status.
		case 19: {
		if (init) {
		if (AIFSendMessage != null) {
		if ((BehaveResult)AIFSendMessage(sender) == BehaveResult.Failure) {
		status = BehaveResult.Failure;
		break;
		}
		} else if (sender.ActiveAgent is LibraryAccess && (BehaveResult)((LibraryAccess)sender.ActiveAgent).InitSendMessageAction(sender) == BehaveResult.Failure) {
		status = BehaveResult.Failure;
		break;
		}
		}
		if (ATFSendMessage != null) {
		status = ATFSendMessage(sender);
		} else if (sender.ActiveAgent is LibraryAccess) {
		status = ((LibraryAccess)sender.ActiveAgent).TickSendMessageAction(sender);
		} else {
		status = sender.ActiveAgent.Tick(sender);
		}
		break;
		}
		// Decorator ids follow the same init/tick fallback; only the delegate fields and method
		// names differ.
		case 29: {
		if (init) {
		if (DIFDuration != null) {
		if ((BehaveResult)DIFDuration(sender) == BehaveResult.Failure) {
		status = BehaveResult.Failure;
		break;
		}
		} else if (sender.ActiveAgent is LibraryAccess && (BehaveResult)((LibraryAccess)sender.ActiveAgent).InitDurationDecorator(sender) == BehaveResult.Failure) {
		status = BehaveResult.Failure;
		break;
		}
		}
		if (DTFDuration != null) {
		status = DTFDuration(sender);
		} else if (sender.ActiveAgent is LibraryAccess) {
		status = ((LibraryAccess)sender.ActiveAgent).TickDurationDecorator(sender);
		} else {
		status = sender.ActiveAgent.Tick(sender);
		}
		break;
		}
		case 46: {
		if (init) {
		if (DIFWhileTargetNotInRange != null) {
		if ((BehaveResult)DIFWhileTargetNotInRange(sender) == BehaveResult.Failure) {
		status = BehaveResult.Failure;
		break;
		}
		} else if (sender.ActiveAgent is LibraryAccess && (BehaveResult)((LibraryAccess)sender.ActiveAgent).InitWhileTargetNotInRangeDecorator(sender) == BehaveResult.Failure) {
		status = BehaveResult.Failure;
		break;
		}
		}
		if (DTFWhileTargetNotInRange != null) {
		status = DTFWhileTargetNotInRange(sender);
		} else if (sender.ActiveAgent is LibraryAccess) {
		status = ((LibraryAccess)sender.ActiveAgent).TickWhileTargetNotInRangeDecorator(sender);
		} else {
		status = sender.ActiveAgent.Tick(sender);
		}
		break;
		}
		case 42: {
		if (init) {
		if (DIFWhileTargetInRange != null) {
		if ((BehaveResult)DIFWhileTargetInRange(sender) == BehaveResult.Failure) {
		status = BehaveResult.Failure;
		break;
		}
		} else if (sender.ActiveAgent is LibraryAccess && (BehaveResult)((LibraryAccess)sender.ActiveAgent).InitWhileTargetInRangeDecorator(sender) == BehaveResult.Failure) {
		status = BehaveResult.Failure;
		break;
		}
		}
		if (DTFWhileTargetInRange != null) {
		status = DTFWhileTargetInRange(sender);
		} else if (sender.ActiveAgent is LibraryAccess) {
		status = ((LibraryAccess)sender.ActiveAgent).TickWhileTargetInRangeDecorator(sender);
		} else {
		status = sender.ActiveAgent.Tick(sender);
		}
		break;
		}
		case 35: {
		if (init) {
		if (DIFWhileHealth != null) {
		if ((BehaveResult)DIFWhileHealth(sender) == BehaveResult.Failure) {
		status = BehaveResult.Failure;
		break;
		}
		} else if (sender.ActiveAgent is LibraryAccess && (BehaveResult)((LibraryAccess)sender.ActiveAgent).InitWhileHealthDecorator(sender) == BehaveResult.Failure) {
		status = BehaveResult.Failure;
		break;
		}
		}
		if (DTFWhileHealth != null) {
		status = DTFWhileHealth(sender);
		} else if (sender.ActiveAgent is LibraryAccess) {
		status = ((LibraryAccess)sender.ActiveAgent).TickWhileHealthDecorator(sender);
		} else {
		status = sender.ActiveAgent.Tick(sender);
		}
		break;
		}
		case 38: {
		if (init) {
		if (DIFWhileNotHealth != null) {
		if ((BehaveResult)DIFWhileNotHealth(sender) == BehaveResult.Failure) {
		status = BehaveResult.Failure;
		break;
		}
		} else if (sender.ActiveAgent is LibraryAccess && (BehaveResult)((LibraryAccess)sender.ActiveAgent).InitWhileNotHealthDecorator(sender) == BehaveResult.Failure) {
		status = BehaveResult.Failure;
		break;
		}
		}
		if (DTFWhileNotHealth != null) {
		status = DTFWhileNotHealth(sender);
		} else if (sender.ActiveAgent is LibraryAccess) {
		status = ((LibraryAccess)sender.ActiveAgent).TickWhileNotHealthDecorator(sender);
		} else {
		status = sender.ActiveAgent.Tick(sender);
		}
		break;
		}
		case 34: {
		if (init) {
		if (DIFWhileAlive != null) {
		if ((BehaveResult)DIFWhileAlive(sender) == BehaveResult.Failure) {
		status = BehaveResult.Failure;
		break;
		}
		} else if (sender.ActiveAgent is LibraryAccess && (BehaveResult)((LibraryAccess)sender.ActiveAgent).InitWhileAliveDecorator(sender) == BehaveResult.Failure) {
		status = BehaveResult.Failure;
		break;
		}
		}
		if (DTFWhileAlive != null) {
		status = DTFWhileAlive(sender);
		} else if (sender.ActiveAgent is LibraryAccess) {
		status = ((LibraryAccess)sender.ActiveAgent).TickWhileAliveDecorator(sender);
		} else {
		status = sender.ActiveAgent.Tick(sender);
		}
		break;
		}
		case 37: {
		if (init) {
		if (DIFWhileNotCreative != null) {
		if ((BehaveResult)DIFWhileNotCreative(sender) == BehaveResult.Failure) {
		status = BehaveResult.Failure;
		break;
		}
		} else if (sender.ActiveAgent is LibraryAccess && (BehaveResult)((LibraryAccess)sender.ActiveAgent).InitWhileNotCreativeDecorator(sender) == BehaveResult.Failure) {
		status = BehaveResult.Failure;
		break;
		}
		}
		if (DTFWhileNotCreative != null) {
		status = DTFWhileNotCreative(sender);
		} else if (sender.ActiveAgent is LibraryAccess) {
		status = ((LibraryAccess)sender.ActiveAgent).TickWhileNotCreativeDecorator(sender);
		} else {
		status = sender.ActiveAgent.Tick(sender);
		}
		break;
		}
		case 45: {
		if (init) {
		if (DIFWhileTargetIsPlayer != null) {
		if ((BehaveResult)DIFWhileTargetIsPlayer(sender) == BehaveResult.Failure) {
		status = BehaveResult.Failure;
		break;
		}
		} else if (sender.ActiveAgent is LibraryAccess && (BehaveResult)((LibraryAccess)sender.ActiveAgent).InitWhileTargetIsPlayerDecorator(sender) == BehaveResult.Failure) {
		status = BehaveResult.Failure;
		break;
		}
		}
		if (DTFWhileTargetIsPlayer != null) {
		status = DTFWhileTargetIsPlayer(sender);
		} else if (sender.ActiveAgent is LibraryAccess) {
		status = ((LibraryAccess)sender.ActiveAgent).TickWhileTargetIsPlayerDecorator(sender);
		} else {
		status = sender.ActiveAgent.Tick(sender);
		}
		break;
		}
		case 36: {
		if (init) {
		if (DIFWhileNotAngry != null) {
		if ((BehaveResult)DIFWhileNotAngry(sender) == BehaveResult.Failure) {
		status = BehaveResult.Failure;
		break;
		}
		} else if (sender.ActiveAgent is LibraryAccess && (BehaveResult)((LibraryAccess)sender.ActiveAgent).InitWhileNotAngryDecorator(sender) == BehaveResult.Failure) {
		status = BehaveResult.Failure;
		break;
		}
		}
		if (DTFWhileNotAngry != null) {
		status = DTFWhileNotAngry(sender);
		} else if (sender.ActiveAgent is LibraryAccess) {
		status = ((LibraryAccess)sender.ActiveAgent).TickWhileNotAngryDecorator(sender);
		} else {
		status = sender.ActiveAgent.Tick(sender);
		}
		break;
		}
		case 44: {
		if (init) {
		if (DIFWhileTargetIsMob != null) {
		if ((BehaveResult)DIFWhileTargetIsMob(sender) == BehaveResult.Failure) {
		status = BehaveResult.Failure;
		break;
		}
		} else if (sender.ActiveAgent is LibraryAccess && (BehaveResult)((LibraryAccess)sender.ActiveAgent).InitWhileTargetIsMobDecorator(sender) == BehaveResult.Failure) {
		status = BehaveResult.Failure;
		break;
		}
		}
		if (DTFWhileTargetIsMob != null) {
		status = DTFWhileTargetIsMob(sender);
		} else if (sender.ActiveAgent is LibraryAccess) {
		status = ((LibraryAccess)sender.ActiveAgent).TickWhileTargetIsMobDecorator(sender);
		} else {
		status = sender.ActiveAgent.Tick(sender);
		}
		break;
		}
		// An id with no case logs an error and fails, so a mismatched id shows up as a failing
		// node rather than an exception.
		default: {
		Behave.Runtime.Resources.LogError(@"Tree evaluation error: Invalid ID: " + id);
		status = BehaveResult.Failure;
		break;
		}
	}
	// The per-call fields are cleared before the override check, so the debugger sees no active id
	// during GetOverride.
	activeID = -1;
	activeStringParameter = string.Empty;
	activeFloatParameter = 0;
	// For action ids only, a debugger override set for this sender and action name replaces the
	// real result, after the handlers have still run.
	if (BLBehaviourLibrary.IsAction(id)) {
	string id_name = ((Action)id).ToString();
	if (Behave.Debugger.Debugging.HasOverride(sender, id_name)) return Behave.Debugger.Debugging.GetOverride(sender, id_name);
	}
	return status;
	}

	/// <summary>
	/// Resets one action or decorator by id. A registered reset delegate takes over entirely and
	/// returns early. Without one, a BABehaviourLibrary_BehaviourImpl agent gets its typed Reset
	/// method, and every path that reaches the end also calls the agent's generic Reset.
	/// </summary>
	public override void ResetAgent(int id, Behave.Runtime.Tree sender, string stringParameter, float floatParameter) {
	activeID = id;
	activeStringParameter = stringParameter;
	activeFloatParameter = floatParameter;
	switch (id) {
		case 23: {
		// The early return skips the generic ActiveAgent.Reset call at the end, and only activeID
		// is cleared on this path.
		if (ARFStop != null) {
		ARFStop(sender);
		activeID = -1;
		return;
		} else if (sender.ActiveAgent is LibraryAccess) {
		((LibraryAccess)sender.ActiveAgent).ResetStopAction(sender);
		}
		break;
		}
		case 26: {
		if (ARFWait != null) {
		ARFWait(sender);
		activeID = -1;
		return;
		} else if (sender.ActiveAgent is LibraryAccess) {
		((LibraryAccess)sender.ActiveAgent).ResetWaitAction(sender);
		}
		break;
		}
		case 21: {
		if (ARFStartAnimation != null) {
		ARFStartAnimation(sender);
		activeID = -1;
		return;
		} else if (sender.ActiveAgent is LibraryAccess) {
		((LibraryAccess)sender.ActiveAgent).ResetStartAnimationAction(sender);
		}
		break;
		}
		case 27: {
		if (ARFWalkRandomDir != null) {
		ARFWalkRandomDir(sender);
		activeID = -1;
		return;
		} else if (sender.ActiveAgent is LibraryAccess) {
		((LibraryAccess)sender.ActiveAgent).ResetWalkRandomDirAction(sender);
		}
		break;
		}
		case 4: {
		if (ARFDieEffect != null) {
		ARFDieEffect(sender);
		activeID = -1;
		return;
		} else if (sender.ActiveAgent is LibraryAccess) {
		((LibraryAccess)sender.ActiveAgent).ResetDieEffectAction(sender);
		}
		break;
		}
		case 13: {
		if (ARFNotifyDeath != null) {
		ARFNotifyDeath(sender);
		activeID = -1;
		return;
		} else if (sender.ActiveAgent is LibraryAccess) {
		((LibraryAccess)sender.ActiveAgent).ResetNotifyDeathAction(sender);
		}
		break;
		}
		case 1: {
		if (ARFAdjustExperience != null) {
		ARFAdjustExperience(sender);
		activeID = -1;
		return;
		} else if (sender.ActiveAgent is LibraryAccess) {
		((LibraryAccess)sender.ActiveAgent).ResetAdjustExperienceAction(sender);
		}
		break;
		}
		case 3: {
		if (ARFDestroy != null) {
		ARFDestroy(sender);
		activeID = -1;
		return;
		} else if (sender.ActiveAgent is LibraryAccess) {
		((LibraryAccess)sender.ActiveAgent).ResetDestroyAction(sender);
		}
		break;
		}
		case 22: {
		if (ARFStartAnimationOnce != null) {
		ARFStartAnimationOnce(sender);
		activeID = -1;
		return;
		} else if (sender.ActiveAgent is LibraryAccess) {
		((LibraryAccess)sender.ActiveAgent).ResetStartAnimationOnceAction(sender);
		}
		break;
		}
		case 18: {
		if (ARFSeekTarget != null) {
		ARFSeekTarget(sender);
		activeID = -1;
		return;
		} else if (sender.ActiveAgent is LibraryAccess) {
		((LibraryAccess)sender.ActiveAgent).ResetSeekTargetAction(sender);
		}
		break;
		}
		case 2: {
		if (ARFAttack != null) {
		ARFAttack(sender);
		activeID = -1;
		return;
		} else if (sender.ActiveAgent is LibraryAccess) {
		((LibraryAccess)sender.ActiveAgent).ResetAttackAction(sender);
		}
		break;
		}
		case 7: {
		if (ARFEvadeTarget != null) {
		ARFEvadeTarget(sender);
		activeID = -1;
		return;
		} else if (sender.ActiveAgent is LibraryAccess) {
		((LibraryAccess)sender.ActiveAgent).ResetEvadeTargetAction(sender);
		}
		break;
		}
		case 19: {
		if (ARFSendMessage != null) {
		ARFSendMessage(sender);
		activeID = -1;
		return;
		} else if (sender.ActiveAgent is LibraryAccess) {
		((LibraryAccess)sender.ActiveAgent).ResetSendMessageAction(sender);
		}
		break;
		}
		case 29: {
		if (DRFDuration != null) {
		DRFDuration(sender);
		activeID = -1;
		return;
		} else if (sender.ActiveAgent is LibraryAccess) {
		((LibraryAccess)sender.ActiveAgent).ResetDurationDecorator(sender);
		}
		break;
		}
		case 46: {
		if (DRFWhileTargetNotInRange != null) {
		DRFWhileTargetNotInRange(sender);
		activeID = -1;
		return;
		} else if (sender.ActiveAgent is LibraryAccess) {
		((LibraryAccess)sender.ActiveAgent).ResetWhileTargetNotInRangeDecorator(sender);
		}
		break;
		}
		case 42: {
		if (DRFWhileTargetInRange != null) {
		DRFWhileTargetInRange(sender);
		activeID = -1;
		return;
		} else if (sender.ActiveAgent is LibraryAccess) {
		((LibraryAccess)sender.ActiveAgent).ResetWhileTargetInRangeDecorator(sender);
		}
		break;
		}
		case 35: {
		if (DRFWhileHealth != null) {
		DRFWhileHealth(sender);
		activeID = -1;
		return;
		} else if (sender.ActiveAgent is LibraryAccess) {
		((LibraryAccess)sender.ActiveAgent).ResetWhileHealthDecorator(sender);
		}
		break;
		}
		case 38: {
		if (DRFWhileNotHealth != null) {
		DRFWhileNotHealth(sender);
		activeID = -1;
		return;
		} else if (sender.ActiveAgent is LibraryAccess) {
		((LibraryAccess)sender.ActiveAgent).ResetWhileNotHealthDecorator(sender);
		}
		break;
		}
		case 34: {
		if (DRFWhileAlive != null) {
		DRFWhileAlive(sender);
		activeID = -1;
		return;
		} else if (sender.ActiveAgent is LibraryAccess) {
		((LibraryAccess)sender.ActiveAgent).ResetWhileAliveDecorator(sender);
		}
		break;
		}
		case 37: {
		if (DRFWhileNotCreative != null) {
		DRFWhileNotCreative(sender);
		activeID = -1;
		return;
		} else if (sender.ActiveAgent is LibraryAccess) {
		((LibraryAccess)sender.ActiveAgent).ResetWhileNotCreativeDecorator(sender);
		}
		break;
		}
		case 45: {
		if (DRFWhileTargetIsPlayer != null) {
		DRFWhileTargetIsPlayer(sender);
		activeID = -1;
		return;
		} else if (sender.ActiveAgent is LibraryAccess) {
		((LibraryAccess)sender.ActiveAgent).ResetWhileTargetIsPlayerDecorator(sender);
		}
		break;
		}
		case 36: {
		if (DRFWhileNotAngry != null) {
		DRFWhileNotAngry(sender);
		activeID = -1;
		return;
		} else if (sender.ActiveAgent is LibraryAccess) {
		((LibraryAccess)sender.ActiveAgent).ResetWhileNotAngryDecorator(sender);
		}
		break;
		}
		case 44: {
		if (DRFWhileTargetIsMob != null) {
		DRFWhileTargetIsMob(sender);
		activeID = -1;
		return;
		} else if (sender.ActiveAgent is LibraryAccess) {
		((LibraryAccess)sender.ActiveAgent).ResetWhileTargetIsMobDecorator(sender);
		}
		break;
		}
	}
	// Reached after a typed reset, for agents of other types, and for ids with no case, so unknown
	// ids still reset the agent generically.
	sender.ActiveAgent.Reset(sender);
	activeID = -1;
	activeStringParameter = string.Empty;
	activeFloatParameter = 0;
	}

	/// <summary>
	/// Stores the init delegate for an id. Returns false and stores nothing for an id this tree
	/// does not use. Passing null clears the delegate, and TickAgent then uses the fallbacks again.
	/// </summary>
	public override bool SetInitForward(int id, Behave.Runtime.TickForward init) {
	switch (id) {
		case 23:
		{
		AIFStop = init;
		break;
		}
		case 26:
		{
		AIFWait = init;
		break;
		}
		case 21:
		{
		AIFStartAnimation = init;
		break;
		}
		case 27:
		{
		AIFWalkRandomDir = init;
		break;
		}
		case 4:
		{
		AIFDieEffect = init;
		break;
		}
		case 13:
		{
		AIFNotifyDeath = init;
		break;
		}
		case 1:
		{
		AIFAdjustExperience = init;
		break;
		}
		case 3:
		{
		AIFDestroy = init;
		break;
		}
		case 22:
		{
		AIFStartAnimationOnce = init;
		break;
		}
		case 18:
		{
		AIFSeekTarget = init;
		break;
		}
		case 2:
		{
		AIFAttack = init;
		break;
		}
		case 7:
		{
		AIFEvadeTarget = init;
		break;
		}
		case 19:
		{
		AIFSendMessage = init;
		break;
		}
		case 29:
		{
		DIFDuration = init;
		break;
		}
		case 46:
		{
		DIFWhileTargetNotInRange = init;
		break;
		}
		case 42:
		{
		DIFWhileTargetInRange = init;
		break;
		}
		case 35:
		{
		DIFWhileHealth = init;
		break;
		}
		case 38:
		{
		DIFWhileNotHealth = init;
		break;
		}
		case 34:
		{
		DIFWhileAlive = init;
		break;
		}
		case 37:
		{
		DIFWhileNotCreative = init;
		break;
		}
		case 45:
		{
		DIFWhileTargetIsPlayer = init;
		break;
		}
		case 36:
		{
		DIFWhileNotAngry = init;
		break;
		}
		case 44:
		{
		DIFWhileTargetIsMob = init;
		break;
		}
		// Unknown ids are refused here rather than ignored, so callers can tell that the id is not
		// in this tree.
		default:
		return false;
	}
	return true;
	}

	/// <summary>
	/// Same id table as SetInitForward, for the per-tick delegates that TickAgent calls after any
	/// init.
	/// </summary>
	public override bool SetTickForward(int id, Behave.Runtime.TickForward tick) {
	switch (id) {
		case 23:
		{
		ATFStop = tick;
		break;
		}
		case 26:
		{
		ATFWait = tick;
		break;
		}
		case 21:
		{
		ATFStartAnimation = tick;
		break;
		}
		case 27:
		{
		ATFWalkRandomDir = tick;
		break;
		}
		case 4:
		{
		ATFDieEffect = tick;
		break;
		}
		case 13:
		{
		ATFNotifyDeath = tick;
		break;
		}
		case 1:
		{
		ATFAdjustExperience = tick;
		break;
		}
		case 3:
		{
		ATFDestroy = tick;
		break;
		}
		case 22:
		{
		ATFStartAnimationOnce = tick;
		break;
		}
		case 18:
		{
		ATFSeekTarget = tick;
		break;
		}
		case 2:
		{
		ATFAttack = tick;
		break;
		}
		case 7:
		{
		ATFEvadeTarget = tick;
		break;
		}
		case 19:
		{
		ATFSendMessage = tick;
		break;
		}
		case 29:
		{
		DTFDuration = tick;
		break;
		}
		case 46:
		{
		DTFWhileTargetNotInRange = tick;
		break;
		}
		case 42:
		{
		DTFWhileTargetInRange = tick;
		break;
		}
		case 35:
		{
		DTFWhileHealth = tick;
		break;
		}
		case 38:
		{
		DTFWhileNotHealth = tick;
		break;
		}
		case 34:
		{
		DTFWhileAlive = tick;
		break;
		}
		case 37:
		{
		DTFWhileNotCreative = tick;
		break;
		}
		case 45:
		{
		DTFWhileTargetIsPlayer = tick;
		break;
		}
		case 36:
		{
		DTFWhileNotAngry = tick;
		break;
		}
		case 44:
		{
		DTFWhileTargetIsMob = tick;
		break;
		}
		default:
		return false;
	}
	return true;
	}

	/// <summary>
	/// Same id table again for reset delegates. A set delegate makes ResetAgent skip both the typed
	/// and the generic agent reset.
	/// </summary>
	public override bool SetResetForward(int id, Behave.Runtime.ResetForward reset) {
	switch (id) {
		case 23:
		{
		ARFStop = reset;
		break;
		}
		case 26:
		{
		ARFWait = reset;
		break;
		}
		case 21:
		{
		ARFStartAnimation = reset;
		break;
		}
		case 27:
		{
		ARFWalkRandomDir = reset;
		break;
		}
		case 4:
		{
		ARFDieEffect = reset;
		break;
		}
		case 13:
		{
		ARFNotifyDeath = reset;
		break;
		}
		case 1:
		{
		ARFAdjustExperience = reset;
		break;
		}
		case 3:
		{
		ARFDestroy = reset;
		break;
		}
		case 22:
		{
		ARFStartAnimationOnce = reset;
		break;
		}
		case 18:
		{
		ARFSeekTarget = reset;
		break;
		}
		case 2:
		{
		ARFAttack = reset;
		break;
		}
		case 7:
		{
		ARFEvadeTarget = reset;
		break;
		}
		case 19:
		{
		ARFSendMessage = reset;
		break;
		}
		case 29:
		{
		DRFDuration = reset;
		break;
		}
		case 46:
		{
		DRFWhileTargetNotInRange = reset;
		break;
		}
		case 42:
		{
		DRFWhileTargetInRange = reset;
		break;
		}
		case 35:
		{
		DRFWhileHealth = reset;
		break;
		}
		case 38:
		{
		DRFWhileNotHealth = reset;
		break;
		}
		case 34:
		{
		DRFWhileAlive = reset;
		break;
		}
		case 37:
		{
		DRFWhileNotCreative = reset;
		break;
		}
		case 45:
		{
		DRFWhileTargetIsPlayer = reset;
		break;
		}
		case 36:
		{
		DRFWhileNotAngry = reset;
		break;
		}
		case 44:
		{
		DRFWhileTargetIsMob = reset;
		break;
		}
		default:
		return false;
	}
	return true;
	}

	/// <summary>
	/// Passes each id used in this tree, with its handler name, to the base reflection helper. The
	/// names match the suffixes of the typed methods, as in InitStopAction, TickStopAction and
	/// ResetStopAction.
	/// </summary>
	public override void ReflectForwards(object target) {
	// A null target binds nothing, leaving all forwards as they are.
	if (target != null) {
	base.ReflectForwards(target, 23, @"StopAction");
	base.ReflectForwards(target, 26, @"WaitAction");
	base.ReflectForwards(target, 21, @"StartAnimationAction");
	base.ReflectForwards(target, 27, @"WalkRandomDirAction");
	base.ReflectForwards(target, 4, @"DieEffectAction");
	base.ReflectForwards(target, 13, @"NotifyDeathAction");
	base.ReflectForwards(target, 1, @"AdjustExperienceAction");
	base.ReflectForwards(target, 3, @"DestroyAction");
	base.ReflectForwards(target, 22, @"StartAnimationOnceAction");
	base.ReflectForwards(target, 18, @"SeekTargetAction");
	base.ReflectForwards(target, 2, @"AttackAction");
	base.ReflectForwards(target, 7, @"EvadeTargetAction");
	base.ReflectForwards(target, 19, @"SendMessageAction");
	base.ReflectForwards(target, 29, @"DurationDecorator");
	base.ReflectForwards(target, 46, @"WhileTargetNotInRangeDecorator");
	base.ReflectForwards(target, 42, @"WhileTargetInRangeDecorator");
	base.ReflectForwards(target, 35, @"WhileHealthDecorator");
	base.ReflectForwards(target, 38, @"WhileNotHealthDecorator");
	base.ReflectForwards(target, 34, @"WhileAliveDecorator");
	base.ReflectForwards(target, 37, @"WhileNotCreativeDecorator");
	base.ReflectForwards(target, 45, @"WhileTargetIsPlayerDecorator");
	base.ReflectForwards(target, 36, @"WhileNotAngryDecorator");
	base.ReflectForwards(target, 44, @"WhileTargetIsMobDecorator");
	}
	}

	/// <summary>
	/// Root sequence: the decorator-34 branch (Tick1), then reference tree ref14 (Tick14). Success
	/// means both children succeeded, and a Failure from either child ends the sequence.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick0(Behave.Runtime.Tree sender) {
	rst0 = true;
	SetActiveComponent(0);
	// When the debugger asks to break here and the sender is plugged, the sender is unplugged and
	// the node returns Running without doing any work. If the sender is already unplugged,
	// evaluation carries on as normal.
	if (Behave.Debugger.Debugging.ShouldBreak(this, 0)) {
	bool _plugged0 = sender.Plugged;
	sender.Plugged = false;
	if (_plugged0) return Behave.Runtime.BehaveResult.Running;
	}
	BehaveResult result;
	// idx0 chooses the child to resume; any value outside 0..1 is treated as a finished sequence,
	// which resets and succeeds.
	switch (idx0) {
		case 0: {
		result = Tick1((Behave.Runtime.Tree)sender);
		break;
		}
		case 1: {
		result = Tick14((Behave.Runtime.Tree)sender);
		break;
		}
		default:
		{
		Reset0((Behave.Runtime.Tree)sender); 
		return BehaveResult.Success;
		}
	}
	// Failure from a child resets the whole sequence and passes the failure up; Running leaves
	// idx0 as it is, so the same child runs again on the next tick.
	switch (result) {
		case BehaveResult.Success: {
		idx0++;
		if (idx0 >= 2) {
		Reset0((Behave.Runtime.Tree)sender); 
		return BehaveResult.Success;
		} else {
		// After the first child succeeds, idx0 is 1 and this switch takes the default branch. The
		// root reports Running, and Tick14 starts on the next tick rather than in this one.
		switch ((idx0 - 1)) {
			case 1: {
			return Tick0((Behave.Runtime.Tree)sender);
			}
			default: return Behave.Runtime.BehaveResult.Running;
		}
		}
		}
		case BehaveResult.Failure: {
		Reset0((Behave.Runtime.Tree)sender);
		return BehaveResult.Failure;
		}
		default: return Behave.Runtime.BehaveResult.Running;
	}
	}

	/// <summary>
	/// Resets the whole tree top-down: idx0 goes back to 0 and both children are reset. Child
	/// resets that were never ticked return straight away because of their rst flags.
	/// </summary>
	private void Reset0(Behave.Runtime.Tree sender) {
	if (rst0 == false) {
	return;
	}
	idx0 = 0;
	Reset1((Behave.Runtime.Tree)sender);
	Reset14((Behave.Runtime.Tree)sender);
	rst0 = false;
	}

	/// <summary>
	/// Decorator node for id 34 over Tick2. On decorator Success, the child's final result becomes
	/// the node's result. On decorator Failure, the node resets and reports Success, so the branch
	/// is skipped. On decorator Running, the child is ticked and the node keeps reporting Running.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick1(Behave.Runtime.Tree sender) {
	rst1 = true;
	SetActiveComponent(1);
	if (Behave.Debugger.Debugging.ShouldBreak(this, 1)) {
	bool _plugged1 = sender.Plugged;
	sender.Plugged = false;
	if (_plugged1) return Behave.Runtime.BehaveResult.Running;
	}
	// init1 is true only on the first evaluation after a reset, so the decorator's init handler
	// runs once per activation.
	BehaveResult result = sender.TickAgent(34, init1, sender, @"", 0);
	// The decorator is reported as last ticked after its own call, and before any child is ticked.
	sender.LastTickedDecorator = 34;
	switch (result) {
		case BehaveResult.Success: {
		// The child is only reached when the decorator has allowed it this tick; the decorator is
		// then evaluated again on every tick the child stays Running.
		switch (Tick2((Behave.Runtime.Tree)sender)) {
			case BehaveResult.Success: {
			Reset1((Behave.Runtime.Tree)sender);
			return BehaveResult.Success;
			}
			case BehaveResult.Failure: {
			Reset1((Behave.Runtime.Tree)sender);
			return BehaveResult.Failure;
			}
			// Clearing init1 means the next tick calls the decorator without init, continuing the
			// same activation.
			default:
			{
			init1 = false;

			return Behave.Runtime.BehaveResult.Running;
			}
		}
		}
		// Failure is turned into Success, so the root sequence moves on to ref14 on the next tick.
		case BehaveResult.Failure: {
		Reset1((Behave.Runtime.Tree)sender);
		return BehaveResult.Success;
		}
		// While the decorator is still Running, a child that finishes is reset on its own (Reset2,
		// not Reset1). The decorator keeps running, and the child starts again on a later tick.
		default:
		{
		switch (Tick2((Behave.Runtime.Tree)sender)) {
			case BehaveResult.Success: {
			Reset2((Behave.Runtime.Tree)sender);
			break;
			}
			case BehaveResult.Failure: {
			Reset2((Behave.Runtime.Tree)sender);
			break;
			}
		}
		init1 = false;

		return Behave.Runtime.BehaveResult.Running;
		}
	}
	}

	/// <summary>
	/// Resets decorator 34 through the sender and then its child. init1 is set back to true so the
	/// next activation runs the decorator's init again.
	/// </summary>
	private void Reset1(Behave.Runtime.Tree sender) {
	if (rst1 == false) {
	return;
	}
	init1 = true;
	sender.ResetAgent(34, (Behave.Runtime.Tree)sender, @"", 0);
	Reset2((Behave.Runtime.Tree)sender);
	rst1 = false;
	}

	/// <summary>
	/// Two-child sequence: the decorator-37 branch (Tick3), then reference tree ref13 (Tick13). As
	/// with the root, moving to the second child waits for the next tick.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick2(Behave.Runtime.Tree sender) {
	rst2 = true;
	SetActiveComponent(2);
	if (Behave.Debugger.Debugging.ShouldBreak(this, 2)) {
	bool _plugged2 = sender.Plugged;
	sender.Plugged = false;
	if (_plugged2) return Behave.Runtime.BehaveResult.Running;
	}
	BehaveResult result;
	switch (idx2) {
		case 0: {
		result = Tick3((Behave.Runtime.Tree)sender);
		break;
		}
		case 1: {
		result = Tick13((Behave.Runtime.Tree)sender);
		break;
		}
		default:
		{
		Reset2((Behave.Runtime.Tree)sender); 
		return BehaveResult.Success;
		}
	}
	switch (result) {
		case BehaveResult.Success: {
		idx2++;
		// idx2 reaching 2 means both children succeeded; the sequence resets and succeeds.
		if (idx2 >= 2) {
		Reset2((Behave.Runtime.Tree)sender); 
		return BehaveResult.Success;
		} else {
		// The first child succeeded, so idx2 is now 1 and Tick13 runs on the next tick.
		return Behave.Runtime.BehaveResult.Running;
		}
		}
		case BehaveResult.Failure: {
		Reset2((Behave.Runtime.Tree)sender);
		return BehaveResult.Failure;
		}
		default: return Behave.Runtime.BehaveResult.Running;
	}
	}

	/// <summary>
	/// Sets idx2 back to 0 and resets both children; each child reset does nothing if that child
	/// was not ticked.
	/// </summary>
	private void Reset2(Behave.Runtime.Tree sender) {
	if (rst2 == false) {
	return;
	}
	idx2 = 0;
	Reset3((Behave.Runtime.Tree)sender);
	Reset13((Behave.Runtime.Tree)sender);
	rst2 = false;
	}

	/// <summary>
	/// Decorator node for id 37 over Tick4, with the same rules as Tick1. A decorator Failure
	/// becomes Success, which lets the enclosing sequence go on to ref13.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick3(Behave.Runtime.Tree sender) {
	rst3 = true;
	SetActiveComponent(3);
	if (Behave.Debugger.Debugging.ShouldBreak(this, 3)) {
	bool _plugged3 = sender.Plugged;
	sender.Plugged = false;
	if (_plugged3) return Behave.Runtime.BehaveResult.Running;
	}
	BehaveResult result = sender.TickAgent(37, init3, sender, @"", 0);
	sender.LastTickedDecorator = 37;
	switch (result) {
		case BehaveResult.Success: {
		switch (Tick4((Behave.Runtime.Tree)sender)) {
			case BehaveResult.Success: {
			Reset3((Behave.Runtime.Tree)sender);
			return BehaveResult.Success;
			}
			case BehaveResult.Failure: {
			Reset3((Behave.Runtime.Tree)sender);
			return BehaveResult.Failure;
			}
			default:
			{
			init3 = false;

			return Behave.Runtime.BehaveResult.Running;
			}
		}
		}
		// A refused decorator skips its branch instead of failing the sequence in Tick2.
		case BehaveResult.Failure: {
		Reset3((Behave.Runtime.Tree)sender);
		return BehaveResult.Success;
		}
		// Decorator still Running: the child is ticked, and only the child is reset if it
		// finishes.
		default:
		{
		switch (Tick4((Behave.Runtime.Tree)sender)) {
			case BehaveResult.Success: {
			Reset4((Behave.Runtime.Tree)sender);
			break;
			}
			case BehaveResult.Failure: {
			Reset4((Behave.Runtime.Tree)sender);
			break;
			}
		}
		init3 = false;

		return Behave.Runtime.BehaveResult.Running;
		}
	}
	}

	/// <summary>
	/// Resets decorator 37 through the sender, then the Tick4 sequence, and sets init3 back to
	/// true.
	/// </summary>
	private void Reset3(Behave.Runtime.Tree sender) {
	if (rst3 == false) {
	return;
	}
	init3 = true;
	sender.ResetAgent(37, (Behave.Runtime.Tree)sender, @"", 0);
	Reset4((Behave.Runtime.Tree)sender);
	rst3 = false;
	}

	/// <summary>
	/// Two-child sequence: the decorator-45 branch (Tick5), then the decorator-44 branch (Tick11).
	/// Unlike the other sequences, it goes on to the next child within the same tick.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick4(Behave.Runtime.Tree sender) {
	rst4 = true;
	SetActiveComponent(4);
	if (Behave.Debugger.Debugging.ShouldBreak(this, 4)) {
	bool _plugged4 = sender.Plugged;
	sender.Plugged = false;
	if (_plugged4) return Behave.Runtime.BehaveResult.Running;
	}
	BehaveResult result;
	switch (idx4) {
		case 0: {
		result = Tick5((Behave.Runtime.Tree)sender);
		break;
		}
		case 1: {
		result = Tick11((Behave.Runtime.Tree)sender);
		break;
		}
		default:
		{
		Reset4((Behave.Runtime.Tree)sender); 
		return BehaveResult.Success;
		}
	}
	switch (result) {
		case BehaveResult.Success: {
		idx4++;
		if (idx4 >= 2) {
		Reset4((Behave.Runtime.Tree)sender); 
		return BehaveResult.Success;
		} else {
		// After the first child succeeds, idx4 is 1, so case 0 calls Tick4 again at once. That
		// call runs Tick11, and both branches can finish in a single tick.
		switch ((idx4 - 1)) {
			case 0: {
			return Tick4((Behave.Runtime.Tree)sender);
			}
			case 1: {
			return Tick4((Behave.Runtime.Tree)sender);
			}
			default: return Behave.Runtime.BehaveResult.Running;
		}
		}
		}
		case BehaveResult.Failure: {
		Reset4((Behave.Runtime.Tree)sender);
		return BehaveResult.Failure;
		}
		default: return Behave.Runtime.BehaveResult.Running;
	}
	}

	/// <summary>
	/// Sets idx4 back to 0 and resets both decorator branches; branches not ticked since their last
	/// reset are left alone.
	/// </summary>
	private void Reset4(Behave.Runtime.Tree sender) {
	if (rst4 == false) {
	return;
	}
	idx4 = 0;
	Reset5((Behave.Runtime.Tree)sender);
	Reset11((Behave.Runtime.Tree)sender);
	rst4 = false;
	}

	/// <summary>
	/// Decorator node for id 45 over the three-step sequence in Tick6. It follows the Tick1 rules,
	/// so a decorator Failure skips to the decorator-44 branch.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick5(Behave.Runtime.Tree sender) {
	rst5 = true;
	SetActiveComponent(5);
	if (Behave.Debugger.Debugging.ShouldBreak(this, 5)) {
	bool _plugged5 = sender.Plugged;
	sender.Plugged = false;
	if (_plugged5) return Behave.Runtime.BehaveResult.Running;
	}
	BehaveResult result = sender.TickAgent(45, init5, sender, @"", 0);
	sender.LastTickedDecorator = 45;
	switch (result) {
		case BehaveResult.Success: {
		switch (Tick6((Behave.Runtime.Tree)sender)) {
			case BehaveResult.Success: {
			Reset5((Behave.Runtime.Tree)sender);
			return BehaveResult.Success;
			}
			case BehaveResult.Failure: {
			Reset5((Behave.Runtime.Tree)sender);
			return BehaveResult.Failure;
			}
			default:
			{
			init5 = false;

			return Behave.Runtime.BehaveResult.Running;
			}
		}
		}
		// Because this returns Success, Tick4 goes straight on to Tick11 in the same tick.
		case BehaveResult.Failure: {
		Reset5((Behave.Runtime.Tree)sender);
		return BehaveResult.Success;
		}
		default:
		{
		switch (Tick6((Behave.Runtime.Tree)sender)) {
			case BehaveResult.Success: {
			Reset6((Behave.Runtime.Tree)sender);
			break;
			}
			case BehaveResult.Failure: {
			Reset6((Behave.Runtime.Tree)sender);
			break;
			}
		}
		init5 = false;

		return Behave.Runtime.BehaveResult.Running;
		}
	}
	}

	/// <summary>
	/// Resets decorator 45 through the sender and then the three-step sequence, and sets init5 back
	/// to true.
	/// </summary>
	private void Reset5(Behave.Runtime.Tree sender) {
	if (rst5 == false) {
	return;
	}
	init5 = true;
	sender.ResetAgent(45, (Behave.Runtime.Tree)sender, @"", 0);
	Reset6((Behave.Runtime.Tree)sender);
	rst5 = false;
	}

	/// <summary>
	/// Three-step sequence: the decorator-36 branch, action 19, then reference tree ref10. Example:
	/// tick A, Tick7 succeeds and idx6 becomes 1, Running. Tick B, the action succeeds and idx6
	/// becomes 2, Running. Tick C, ref10 succeeds and idx6 becomes 3, so the node resets and
	/// succeeds.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick6(Behave.Runtime.Tree sender) {
	rst6 = true;
	SetActiveComponent(6);
	if (Behave.Debugger.Debugging.ShouldBreak(this, 6)) {
	bool _plugged6 = sender.Plugged;
	sender.Plugged = false;
	if (_plugged6) return Behave.Runtime.BehaveResult.Running;
	}
	BehaveResult result;
	switch (idx6) {
		case 0: {
		result = Tick7((Behave.Runtime.Tree)sender);
		break;
		}
		case 1: {
		result = Tick9((Behave.Runtime.Tree)sender);
		break;
		}
		case 2: {
		result = Tick10((Behave.Runtime.Tree)sender);
		break;
		}
		default:
		{
		Reset6((Behave.Runtime.Tree)sender); 
		return BehaveResult.Success;
		}
	}
	switch (result) {
		case BehaveResult.Success: {
		idx6++;
		// Three children, so the sequence is complete at 3, not 2.
		if (idx6 >= 3) {
		Reset6((Behave.Runtime.Tree)sender); 
		return BehaveResult.Success;
		} else {
		// Each later step starts on the next tick, after the outer decorators have been evaluated
		// again.
		return Behave.Runtime.BehaveResult.Running;
		}
		}
		case BehaveResult.Failure: {
		Reset6((Behave.Runtime.Tree)sender);
		return BehaveResult.Failure;
		}
		default: return Behave.Runtime.BehaveResult.Running;
	}
	}

	/// <summary>
	/// Sets idx6 back to 0 and resets all three steps, including the action through ResetAgent if
	/// it was ticked.
	/// </summary>
	private void Reset6(Behave.Runtime.Tree sender) {
	if (rst6 == false) {
	return;
	}
	idx6 = 0;
	Reset7((Behave.Runtime.Tree)sender);
	Reset9((Behave.Runtime.Tree)sender);
	Reset10((Behave.Runtime.Tree)sender);
	rst6 = false;
	}

	/// <summary>
	/// Decorator node for id 36 over reference tree ref8, with the same rules as Tick1. A decorator
	/// Failure counts as Success, so the sequence goes on to action 19.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick7(Behave.Runtime.Tree sender) {
	rst7 = true;
	SetActiveComponent(7);
	if (Behave.Debugger.Debugging.ShouldBreak(this, 7)) {
	bool _plugged7 = sender.Plugged;
	sender.Plugged = false;
	if (_plugged7) return Behave.Runtime.BehaveResult.Running;
	}
	BehaveResult result = sender.TickAgent(36, init7, sender, @"", 0);
	sender.LastTickedDecorator = 36;
	switch (result) {
		case BehaveResult.Success: {
		switch (Tick8((Behave.Runtime.Tree)sender)) {
			case BehaveResult.Success: {
			Reset7((Behave.Runtime.Tree)sender);
			return BehaveResult.Success;
			}
			case BehaveResult.Failure: {
			Reset7((Behave.Runtime.Tree)sender);
			return BehaveResult.Failure;
			}
			default:
			{
			init7 = false;

			return Behave.Runtime.BehaveResult.Running;
			}
		}
		}
		// A refused decorator gives Success, which moves idx6 on to the action step.
		case BehaveResult.Failure: {
		Reset7((Behave.Runtime.Tree)sender);
		return BehaveResult.Success;
		}
		default:
		{
		switch (Tick8((Behave.Runtime.Tree)sender)) {
			case BehaveResult.Success: {
			Reset8((Behave.Runtime.Tree)sender);
			break;
			}
			case BehaveResult.Failure: {
			Reset8((Behave.Runtime.Tree)sender);
			break;
			}
		}
		init7 = false;

		return Behave.Runtime.BehaveResult.Running;
		}
	}
	}

	/// <summary>
	/// Resets decorator 36 through the sender, then ref8, and sets init7 back to true.
	/// </summary>
	private void Reset7(Behave.Runtime.Tree sender) {
	if (rst7 == false) {
	return;
	}
	init7 = true;
	sender.ResetAgent(36, (Behave.Runtime.Tree)sender, @"", 0);
	Reset8((Behave.Runtime.Tree)sender);
	rst7 = false;
	}

	/// <summary>
	/// Runs reference tree ref8 with the sender's agent and data; its result passes through
	/// unchanged, and the instance is reset when it finishes.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick8(Behave.Runtime.Tree sender) {
	rst8 = true;
	SetActiveComponent(8);
	if (Behave.Debugger.Debugging.ShouldBreak(this, 8)) {
	bool _plugged8 = sender.Plugged;
	sender.Plugged = false;
	if (_plugged8) return Behave.Runtime.BehaveResult.Running;
	}
	// The sender, not this tree, is passed on as the reference tree's sender, together with the
	// sender's agent and data.
	BehaveResult result = ref8.Tick(sender.ActiveAgent, sender, (object)sender.ActiveData);
	switch (result) {
		case BehaveResult.Success: {
		Reset8((Behave.Runtime.Tree)sender);
		return BehaveResult.Success;
		}
		case BehaveResult.Failure: {
		Reset8((Behave.Runtime.Tree)sender);
		return BehaveResult.Failure;
		}
		default: return Behave.Runtime.BehaveResult.Running;
	}
	}

	/// <summary>
	/// Resets ref8 with the same sender-based agent and data used when it was ticked.
	/// </summary>
	private void Reset8(Behave.Runtime.Tree sender) {
	if (rst8 == false) {
	return;
	}

	ref8.Reset(sender.ActiveAgent, sender, (object)sender.ActiveData);
	rst8 = false;
	}

	/// <summary>
	/// Action node for id 19, with string parameter "ChangeNameColor" and float 0, which are
	/// visible to handlers through ActiveStringParameter and ActiveFloatParameter during the call.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick9(Behave.Runtime.Tree sender) {
	rst9 = true;
	SetActiveComponent(9);
	if (Behave.Debugger.Debugging.ShouldBreak(this, 9)) {
	bool _plugged9 = sender.Plugged;
	sender.Plugged = false;
	if (_plugged9) return Behave.Runtime.BehaveResult.Running;
	}
	BehaveResult result = sender.TickAgent(19, init9, sender, @"ChangeNameColor", 0);
	sender.LastTickedAction = 19;
	// init9 stays false only while the action reports Running. Any finished result sets it back to
	// true, so the next run of this node starts with the action's init again.
	init9 = !(result == BehaveResult.Running);
	switch (result) {
		case BehaveResult.Success: {
		Reset9((Behave.Runtime.Tree)sender);
		return BehaveResult.Success;
		}
		case BehaveResult.Failure: {
		Reset9((Behave.Runtime.Tree)sender);
		return BehaveResult.Failure;
		}
		default: return Behave.Runtime.BehaveResult.Running;
	}
	}

	/// <summary>
	/// Resets action 19 through the sender with the same parameters used when it was ticked.
	/// </summary>
	private void Reset9(Behave.Runtime.Tree sender) {
	if (rst9 == false) {
	return;
	}
	init9 = true;
	sender.ResetAgent(19, (Behave.Runtime.Tree)sender, @"ChangeNameColor", 0);
	rst9 = false;
	}

	/// <summary>
	/// Runs reference tree ref10, the last step of the three-step sequence; its result passes
	/// through unchanged.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick10(Behave.Runtime.Tree sender) {
	rst10 = true;
	SetActiveComponent(10);
	if (Behave.Debugger.Debugging.ShouldBreak(this, 10)) {
	bool _plugged10 = sender.Plugged;
	sender.Plugged = false;
	if (_plugged10) return Behave.Runtime.BehaveResult.Running;
	}
	BehaveResult result = ref10.Tick(sender.ActiveAgent, sender, (object)sender.ActiveData);
	switch (result) {
		case BehaveResult.Success: {
		Reset10((Behave.Runtime.Tree)sender);
		return BehaveResult.Success;
		}
		case BehaveResult.Failure: {
		Reset10((Behave.Runtime.Tree)sender);
		return BehaveResult.Failure;
		}
		default: return Behave.Runtime.BehaveResult.Running;
	}
	}

	/// <summary>
	/// Resets ref10 with the sender's agent and data.
	/// </summary>
	private void Reset10(Behave.Runtime.Tree sender) {
	if (rst10 == false) {
	return;
	}

	ref10.Reset(sender.ActiveAgent, sender, (object)sender.ActiveData);
	rst10 = false;
	}

	/// <summary>
	/// Decorator node for id 44 over reference tree ref12, the second branch of Tick4, with the
	/// same rules as Tick1. A decorator Failure completes Tick4 with Success.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick11(Behave.Runtime.Tree sender) {
	rst11 = true;
	SetActiveComponent(11);
	if (Behave.Debugger.Debugging.ShouldBreak(this, 11)) {
	bool _plugged11 = sender.Plugged;
	sender.Plugged = false;
	if (_plugged11) return Behave.Runtime.BehaveResult.Running;
	}
	BehaveResult result = sender.TickAgent(44, init11, sender, @"", 0);
	sender.LastTickedDecorator = 44;
	switch (result) {
		case BehaveResult.Success: {
		switch (Tick12((Behave.Runtime.Tree)sender)) {
			case BehaveResult.Success: {
			Reset11((Behave.Runtime.Tree)sender);
			return BehaveResult.Success;
			}
			case BehaveResult.Failure: {
			Reset11((Behave.Runtime.Tree)sender);
			return BehaveResult.Failure;
			}
			default:
			{
			init11 = false;

			return Behave.Runtime.BehaveResult.Running;
			}
		}
		}
		case BehaveResult.Failure: {
		Reset11((Behave.Runtime.Tree)sender);
		return BehaveResult.Success;
		}
		default:
		{
		switch (Tick12((Behave.Runtime.Tree)sender)) {
			case BehaveResult.Success: {
			Reset12((Behave.Runtime.Tree)sender);
			break;
			}
			case BehaveResult.Failure: {
			Reset12((Behave.Runtime.Tree)sender);
			break;
			}
		}
		init11 = false;

		return Behave.Runtime.BehaveResult.Running;
		}
	}
	}

	/// <summary>
	/// Resets decorator 44 through the sender, then ref12, and sets init11 back to true.
	/// </summary>
	private void Reset11(Behave.Runtime.Tree sender) {
	if (rst11 == false) {
	return;
	}
	init11 = true;
	sender.ResetAgent(44, (Behave.Runtime.Tree)sender, @"", 0);
	Reset12((Behave.Runtime.Tree)sender);
	rst11 = false;
	}

	/// <summary>
	/// Runs reference tree ref12, a separate BTBehaviourLibraryT8 instance from ref10 with its own
	/// state.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick12(Behave.Runtime.Tree sender) {
	rst12 = true;
	SetActiveComponent(12);
	if (Behave.Debugger.Debugging.ShouldBreak(this, 12)) {
	bool _plugged12 = sender.Plugged;
	sender.Plugged = false;
	if (_plugged12) return Behave.Runtime.BehaveResult.Running;
	}
	BehaveResult result = ref12.Tick(sender.ActiveAgent, sender, (object)sender.ActiveData);
	switch (result) {
		case BehaveResult.Success: {
		Reset12((Behave.Runtime.Tree)sender);
		return BehaveResult.Success;
		}
		case BehaveResult.Failure: {
		Reset12((Behave.Runtime.Tree)sender);
		return BehaveResult.Failure;
		}
		default: return Behave.Runtime.BehaveResult.Running;
	}
	}

	/// <summary>
	/// Resets ref12 with the sender's agent and data.
	/// </summary>
	private void Reset12(Behave.Runtime.Tree sender) {
	if (rst12 == false) {
	return;
	}

	ref12.Reset(sender.ActiveAgent, sender, (object)sender.ActiveData);
	rst12 = false;
	}

	/// <summary>
	/// Runs reference tree ref13, the second child of the Tick2 sequence; it is reached only after
	/// the decorator-37 branch has succeeded or been skipped.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick13(Behave.Runtime.Tree sender) {
	rst13 = true;
	SetActiveComponent(13);
	if (Behave.Debugger.Debugging.ShouldBreak(this, 13)) {
	bool _plugged13 = sender.Plugged;
	sender.Plugged = false;
	if (_plugged13) return Behave.Runtime.BehaveResult.Running;
	}
	BehaveResult result = ref13.Tick(sender.ActiveAgent, sender, (object)sender.ActiveData);
	switch (result) {
		case BehaveResult.Success: {
		Reset13((Behave.Runtime.Tree)sender);
		return BehaveResult.Success;
		}
		case BehaveResult.Failure: {
		Reset13((Behave.Runtime.Tree)sender);
		return BehaveResult.Failure;
		}
		default: return Behave.Runtime.BehaveResult.Running;
	}
	}

	/// <summary>
	/// Resets ref13 with the sender's agent and data.
	/// </summary>
	private void Reset13(Behave.Runtime.Tree sender) {
	if (rst13 == false) {
	return;
	}

	ref13.Reset(sender.ActiveAgent, sender, (object)sender.ActiveData);
	rst13 = false;
	}

	/// <summary>
	/// Runs reference tree ref14, the root's second child; its Success completes the whole tree.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick14(Behave.Runtime.Tree sender) {
	rst14 = true;
	SetActiveComponent(14);
	if (Behave.Debugger.Debugging.ShouldBreak(this, 14)) {
	bool _plugged14 = sender.Plugged;
	sender.Plugged = false;
	if (_plugged14) return Behave.Runtime.BehaveResult.Running;
	}
	BehaveResult result = ref14.Tick(sender.ActiveAgent, sender, (object)sender.ActiveData);
	switch (result) {
		case BehaveResult.Success: {
		Reset14((Behave.Runtime.Tree)sender);
		return BehaveResult.Success;
		}
		case BehaveResult.Failure: {
		Reset14((Behave.Runtime.Tree)sender);
		return BehaveResult.Failure;
		}
		default: return Behave.Runtime.BehaveResult.Running;
	}
	}

	/// <summary>
	/// Resets ref14 with the sender's agent and data; Reset0 reaches it last in a full reset.
	/// </summary>
	private void Reset14(Behave.Runtime.Tree sender) {
	if (rst14 == false) {
	return;
	}

	ref14.Reset(sender.ActiveAgent, sender, (object)sender.ActiveData);
	rst14 = false;
	}
}
