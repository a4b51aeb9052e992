/*
 * Runs a fixed behaviour tree for one agent as a root sequence of two stages. The first stage runs
 * Stop, a "Trot" animation and SeekTarget with 3. The second runs Stop, then an animation picked
 * by priority ("Attack" or "Jump_Attack"), then Attack and a Wait of 0.1. Tick enters Tick0, and
 * each numbered TickN/ResetN pair is one node that keeps its progress in idxN, initN and rstN
 * fields between ticks, so a Running node resumes where it stopped. Leaves call TickAgent on the
 * sender, which routes the action id to registered init and tick delegates or else to the agent's
 * own Tick, and a Reset requested during a tick is deferred until Tick has finished.
 */
using System;
using Behave.Runtime;

public class BTBehaviourLibraryWildAngryT18 : Tree
{
/// <summary>
/// Node number last passed to SetActiveComponent; -1 until a node has run.
/// </summary>
private int activeComponent = -1;
/// <summary>
/// Action id being dispatched by TickAgent or ResetAgent; every path of both methods sets it back
/// to -1 before returning.
/// </summary>
private int activeID = -1;
private string activeStringParameter = string.Empty;
private float activeFloatParameter = 0;
/// <summary>
/// Agent and data passed to Tick or Reset; they are set only for the length of that call and are
/// null otherwise.
/// </summary>
private IAgent activeAgent = null;
private object activeData = null;
private Tree activeReferenceTree = null;
private BLBehaviourLibraryWildAngry.ContextType activeContext = BLBehaviourLibraryWildAngry.ContextType.Unknown;
private float lastTickTime = 0;
private int lastTicked;
private BLBehaviourLibraryWildAngry.ActionType lastTickedAction = BLBehaviourLibraryWildAngry.ActionType.Unknown;
private BLBehaviourLibraryWildAngry.DecoratorType lastTickedDecorator = BLBehaviourLibraryWildAngry.DecoratorType.Unknown;
/// <summary>
/// True while Tick is running, so that a Reset called from inside a tick only sets resetRequest and
/// Tick performs the reset after Tick0 returns.
/// </summary>
private bool tickActive = false;
private bool resetRequest = false;
/// <summary>
/// init holds the flag of the current TickAgent call; init2 to init11 belong to the nodes of the
/// same number and are true when that node's next tick is its first since a reset or a finished
/// run.
/// </summary>
private bool init = false;
private bool init2 = true;
private bool init3 = true;
private bool init4 = true;
private bool init6 = true;
private bool init7 = true;
private bool init8 = true;
private bool init9 = true;
private bool init10 = true;
private bool init11 = true;
/// <summary>
/// Three delegates per action: AIF runs on a leaf's first tick, ATF runs on every tick, ARF runs on
/// reset; a null slot makes TickAgent or ResetAgent fall back to the agent.
/// </summary>
private TickForward AIFStop;
private TickForward ATFStop;
private ResetForward ARFStop;
private TickForward AIFStartAnimation;
private TickForward ATFStartAnimation;
private ResetForward ARFStartAnimation;
private TickForward AIFWait;
private TickForward ATFWait;
private ResetForward ARFWait;
private TickForward AIFSeekTarget;
private TickForward ATFSeekTarget;
private ResetForward ARFSeekTarget;
private TickForward AIFAttack;
private TickForward ATFAttack;
private ResetForward ARFAttack;

/// <summary>
/// Resets every field to its starting value, initialises the runtime and runs Init with the agent;
/// when reflectAgent is true it also binds forwards from the agent through ReflectForwards.
/// </summary>
internal BTBehaviourLibraryWildAngryT18(IAgent agent, bool reflectAgent)
{
	activeComponent = -1;
	activeID = -1;
	activeStringParameter = string.Empty;
	activeFloatParameter = 0;
	activeAgent = null;
	activeData = null;
	activeReferenceTree = null;
	activeContext = BLBehaviourLibraryWildAngry.ContextType.Unknown;
	lastTickTime = 0;
	lastTickedAction = BLBehaviourLibraryWildAngry.ActionType.Unknown;
	lastTickedDecorator = BLBehaviourLibraryWildAngry.DecoratorType.Unknown;
	tickActive = false;
	resetRequest = false;
	init = false;
	init2 = true;
	init3 = true;
	init4 = true;
	init6 = true;
	init7 = true;
	init8 = true;
	init9 = true;
	init10 = true;
	init11 = true;

	Behave.Runtime.Core.Init();

	if (resetRequest)
	{
	}

	Init(agent);
	if (reflectAgent)
		ReflectForwards(agent);
}
/// <summary>
/// Same as the two-argument constructor with reflection turned on.
/// </summary>
internal BTBehaviourLibraryWildAngryT18(IAgent agent): this(agent, true)
{
}
/// <summary>
/// Only initialises the runtime: Init is not called with an agent and no forwards are bound, so
/// TickAgent falls back to the agent's Tick until forwards are set.
/// </summary>
internal BTBehaviourLibraryWildAngryT18()
{
	Behave.Runtime.Core.Init();
        }

public override Type LibraryActions { get{ return typeof(BLBehaviourLibraryWildAngry.ActionType); } }
public override int ActiveContext { set { activeContext = (BLBehaviourLibraryWildAngry.ContextType)value; } }
public override float Frequency { get{ return 1; } }
public override string ActiveStringParameter { get{ return activeStringParameter; } }
public override float ActiveFloatParameter { get{ return activeFloatParameter; } }
public override IAgent ActiveAgent { get{ return activeAgent; } }
public override object ActiveData { get{ return activeData; } }
/// <summary>
/// Setting either property also stores its integer in lastTicked, so lastTicked holds whichever of
/// an action or a decorator was set last.
/// </summary>
public override int LastTickedAction { set { lastTickedAction = (BLBehaviourLibraryWildAngry.ActionType)value; lastTicked = (int)lastTickedAction;} }
public override int LastTickedDecorator { set { lastTickedDecorator = (BLBehaviourLibraryWildAngry.DecoratorType)value; lastTicked = (int)lastTickedDecorator;} }
public override string Name { get{ return "WILD/TigerChase"; } }
public override string ToString() { return Name; }
public override int ActiveComponent { get{ return activeComponent; } }
public override Tree ActiveReferenceTree { get{ return activeReferenceTree; } }
/// <summary>
/// There is no asset data, and Plugged always reads true; assignments to it are ignored.
/// </summary>
public override byte[] AssetData { get{ return null; } }
public override bool Plugged { get{ return true; } set{ } }
/// <summary>
/// Records the node being ticked; this tree has no reference subtrees, so every id clears
/// activeReferenceTree.
/// </summary>
private void SetActiveComponent(int id)
{
	activeComponent = id;
	switch (id)
	{
	default:
		activeReferenceTree = null;
		break;
	}
}
/// <summary>
/// Makes agent and data visible through ActiveAgent and ActiveData only while the root node runs,
/// and stamps lastTickTime. Afterwards it performs any Reset requested mid-tick, so the returned
/// result is that of the tick as it ran before the reset.
/// </summary>
public override BehaveResult Tick(IAgent agent, Tree sender, object data)
{
	tickActive = true;
	activeAgent = agent;
	activeData = data;
	lastTickTime = Resources.Time;
	BehaveResult result = Tick0(sender);
	activeData = null;
	activeAgent = null;
	tickActive = false;
	if (resetRequest)
		Reset(agent, sender, data);
	return result;
}
/// <summary>
/// Outside a tick, this resets the whole tree from the root: each started node's index and init
/// flag are restored and ResetAgent is called for started leaves. It then forgets the last ticked
/// action, decorator and context.
/// </summary>
public override void Reset(IAgent agent, Tree sender, object data)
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
	lastTickedAction = BLBehaviourLibraryWildAngry.ActionType.Unknown;
	lastTickedDecorator = BLBehaviourLibraryWildAngry.DecoratorType.Unknown;
	activeContext = BLBehaviourLibraryWildAngry.ContextType.Unknown;
}
/// <summary>
/// Dispatches one leaf action by id, exposing its string and float parameters through the
/// Active*Parameter properties for the length of the call. For a known id on the first tick, a
/// non-null init delegate runs first; then the tick delegate's result is returned, or without one
/// the agent's Tick. Example: id 8 with init true, AIFSeekTarget returning Running and
/// ATFSeekTarget null ticks sender.ActiveAgent and returns its result.
/// </summary>
public override BehaveResult TickAgent (int id, bool init, Tree sender, string stringParameter, float floatParameter)
{
	BehaveResult result = BehaveResult.Failure;
	activeID = id;
	this.init = init;
	activeStringParameter = stringParameter;
	activeFloatParameter = floatParameter;

	switch (id)
	{
	case 11: // StopAction
	{
		// Only Failure from the init delegate stops the call here; Success or Running falls
		// through to the tick step.
		if (init && AIFStop != null) {
			if (AIFStop(sender) == BehaveResult.Failure) {
				result = BehaveResult.Failure;
				break;
			}
		}
		if (ATFStop != null) {
			result = ATFStop(sender);
			break;
		}

		// With no tick delegate, the agent itself ticks the action.
		result = sender.ActiveAgent.Tick(sender);
		break;
	}
	case 10: // StartAnimationAction
	{
		if (init && AIFStartAnimation != null) {
			if (AIFStartAnimation(sender) == BehaveResult.Failure) {
				result = BehaveResult.Failure;
				break;
			}
		}
		if (ATFStartAnimation != null) {
			result = ATFStartAnimation(sender);
			break;
		}

		result = sender.ActiveAgent.Tick(sender);
		break;
	}
	case 13: // WaitAction
	{
		if (init && AIFWait != null) {
			if (AIFWait(sender) == BehaveResult.Failure) {
				result = BehaveResult.Failure;
				break;
			}
		}
		if (ATFWait != null) {
			result = ATFWait(sender);
			break;
		}

		result = sender.ActiveAgent.Tick(sender);
		break;
	}
	case 8: // SeekTargetAction
	{
		if (init && AIFSeekTarget != null) {
			if (AIFSeekTarget(sender) == BehaveResult.Failure) {
				result = BehaveResult.Failure;
				break;
			}
		}
		if (ATFSeekTarget != null) {
			result = ATFSeekTarget(sender);
			break;
		}

		result = sender.ActiveAgent.Tick(sender);
		break;
	}
	case 2: // AttackAction
	{
		if (init && AIFAttack != null) {
			if (AIFAttack(sender) == BehaveResult.Failure) {
				result = BehaveResult.Failure;
				break;
			}
		}
		if (ATFAttack != null) {
			result = ATFAttack(sender);
			break;
		}

		result = sender.ActiveAgent.Tick(sender);
		break;
	}
	default:
		// Unknown ids log an error and fail.
		Resources.LogError("Tree evaluation error: Invalid ID: " + id);
		result = BehaveResult.Failure;
		break;
	}

	activeID = -1;
	activeStringParameter = string.Empty;
	activeFloatParameter = 0;
	return result;
}

/// <summary>
/// Resets one action. A registered reset delegate handles it and returns early; otherwise,
/// including for unknown ids, the agent's Reset is called. Only that fallback path also clears the
/// string and float parameters.
/// </summary>
public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter)
{
	activeID = id;
	activeStringParameter = stringParameter;
	activeFloatParameter = floatParameter;

	switch (id)
	{
	case 11: // StopAction
	{
		if (ARFStop != null)
		{
			ARFStop(sender);
			activeID = -1;
			return;
		}
		break;
	}
	case 10: // StartAnimationAction
	{
		if (ARFStartAnimation != null)
		{
			ARFStartAnimation(sender);
			activeID = -1;
			return;
		}
		break;
	}
	case 13: // WaitAction
	{
		if (ARFWait != null)
		{
			ARFWait(sender);
			activeID = -1;
			return;
		}
		break;
	}
	case 8: // SeekTargetAction
	{
		if (ARFSeekTarget != null)
		{
			ARFSeekTarget(sender);
			activeID = -1;
			return;
		}
		break;
	}
	case 2: // AttackAction
	{
		if (ARFAttack != null)
		{
			ARFAttack(sender);
			activeID = -1;
			return;
		}
		break;
	}
	}

	sender.ActiveAgent.Reset(sender);
	activeID = -1;
	activeStringParameter = string.Empty;
	activeFloatParameter = 0;
}

/// <summary>
/// Stores the init delegate for one action id, or clears it when given null, and returns true. Ids
/// this tree does not use return false and store nothing. SetTickForward and SetResetForward below
/// follow the same pattern for their slots.
/// </summary>
public override bool SetInitForward (int id, TickForward init)
{
	switch (id)
	{
	case 11: // StopAction
	{
		AIFStop = init;
		break;
	}
	case 10: // StartAnimationAction
	{
		AIFStartAnimation = init;
		break;
	}
	case 13: // WaitAction
	{
		AIFWait = init;
		break;
	}
	case 8: // SeekTargetAction
	{
		AIFSeekTarget = init;
		break;
	}
	case 2: // AttackAction
	{
		AIFAttack = init;
		break;
	}
	default:
		return false;
	}

	return true;
}

public override bool SetTickForward (int id, TickForward tick)
{
	switch (id)
	{
	case 11: // StopAction
	{
		ATFStop = tick;
		break;
	}
	case 10: // StartAnimationAction
	{
		ATFStartAnimation = tick;
		break;
	}
	case 13: // WaitAction
	{
		ATFWait = tick;
		break;
	}
	case 8: // SeekTargetAction
	{
		ATFSeekTarget = tick;
		break;
	}
	case 2: // AttackAction
	{
		ATFAttack = tick;
		break;
	}
	default:
		return false;
	}

	return true;
}

public override bool SetResetForward (int id, ResetForward reset)
{
	switch (id)
	{
	case 11: // StopAction
	{
		ARFStop = reset;
		break;
	}
	case 10: // StartAnimationAction
	{
		ARFStartAnimation = reset;
		break;
	}
	case 13: // WaitAction
	{
		ARFWait = reset;
		break;
	}
	case 8: // SeekTargetAction
	{
		ARFSeekTarget = reset;
		break;
	}
	case 2: // AttackAction
	{
		ARFAttack = reset;
		break;
	}
	default:
		return false;
	}

	return true;
}

/// <summary>
/// For a non-null target, asks the base overload to bind forwards for each of the five actions by
/// id and name; a null target changes nothing.
/// </summary>
public override void ReflectForwards(object target)
{
	if (target != null)
	{
		ReflectForwards(target, 11, "StopAction");
		ReflectForwards(target, 10, "StartAnimationAction");
		ReflectForwards(target, 13, "WaitAction");
		ReflectForwards(target, 8, "SeekTargetAction");
		ReflectForwards(target, 2, "AttackAction");
	}
}
/// <summary>
/// rst0 marks that the root has been ticked since its last reset, letting Reset0 skip work
/// otherwise; idx0 is the child the root sequence resumes at.
/// </summary>
private bool rst0 = false;
private int idx0;
/// <summary>
/// Root sequence of Tick1 then Tick5. When the first child succeeds the call returns Running, so
/// the second child begins on the next tick. Failure from either child resets the root and fails;
/// success of the second resets the root and succeeds, so the next Tick starts over from Tick1.
/// </summary>
private BehaveResult Tick0(Tree sender)
{
	rst0 = true;
	SetActiveComponent(0);
	BehaveResult r;
	switch(idx0)
	{
	case 0: r = Tick1(sender); break;
	case 1: r = Tick5(sender); break;
	// An index past the last child resets the node and reports Success.
	default: Reset0(sender); return BehaveResult.Success;
	}

	switch (r)
	{
	case BehaveResult.Success:
		idx0++;
		if (idx0 >= 2) { Reset0(sender); return BehaveResult.Success; }
		if (idx0-1 == 1) { return Tick0(sender); }
		else { return BehaveResult.Running; }
	case BehaveResult.Failure:
		Reset0(sender);
		return BehaveResult.Failure;
	default: return BehaveResult.Running;
	}
}
/// <summary>
/// Guarded by rst0 so that resetting an untouched subtree does nothing; each child reset in turn
/// only touches its own started parts.
/// </summary>
private void Reset0(Tree sender)
{
	if(!rst0)return;
	idx0 = 0;
	Reset1(sender);
	Reset5(sender);
	rst0 = false;
}
private bool rst1 = false;
private int idx1;
/// <summary>
/// Sequence of Stop, the "Trot" animation and SeekTarget. Each child's success returns Running, so
/// at most one child finishes per tick, and the third success completes the sequence.
/// </summary>
private BehaveResult Tick1(Tree sender)
{
	rst1 = true;
	SetActiveComponent(1);
	BehaveResult r;
	switch(idx1)
	{
	case 0: r = Tick2(sender); break;
	case 1: r = Tick3(sender); break;
	case 2: r = Tick4(sender); break;
	default: Reset1(sender); return BehaveResult.Success;
	}

	switch (r)
	{
	case BehaveResult.Success:
		idx1++;
		if (idx1 >= 3) { Reset1(sender); return BehaveResult.Success; }
		return BehaveResult.Running;
	case BehaveResult.Failure:
		Reset1(sender);
		return BehaveResult.Failure;
	default: return BehaveResult.Running;
	}
}
private void Reset1(Tree sender)
{
	if(!rst1)return;
	idx1 = 0;
	Reset2(sender);
	Reset3(sender);
	Reset4(sender);
	rst1 = false;
}
private bool rst2 = false;
/// <summary>
/// Leaf for StopAction. init2 stays false while the action runs, so the init delegate fires only on
/// the first tick. Any finished result resets the leaf, which calls ResetAgent and sets init2 back
/// to true. The other leaf methods below work the same way with their own ids and parameters.
/// </summary>
private BehaveResult Tick2(Tree sender)
{
	rst2 = true;
	// StopAction
	SetActiveComponent(2);
	BehaveResult result = sender.TickAgent(11, init2, sender, string.Empty, 0);
	sender.LastTickedAction = 11;
	init2 = (result == BehaveResult.Running) ? false : true;
	if (result == BehaveResult.Success)
	{
		Reset2(sender);
		return BehaveResult.Success;
	}
	else
	if (result == BehaveResult.Failure)
	{
		Reset2(sender);
		return BehaveResult.Failure;
	}
	return BehaveResult.Running;
}
private void Reset2(Tree sender)
{
	if(!rst2)return;
	init2 = true;
	sender.ResetAgent(11, sender, string.Empty, 0);
	rst2 = false;
}
private bool rst3 = false;
private BehaveResult Tick3(Tree sender)
{
	rst3 = true;
	// StartAnimationAction
	SetActiveComponent(3);
	// The string passed here is exposed through ActiveStringParameter while TickAgent runs, and
	// the same string is given again on reset.
	BehaveResult result = sender.TickAgent(10, init3, sender, "Trot", 0);
	sender.LastTickedAction = 10;
	init3 = (result == BehaveResult.Running) ? false : true;
	if (result == BehaveResult.Success)
	{
		Reset3(sender);
		return BehaveResult.Success;
	}
	else
	if (result == BehaveResult.Failure)
	{
		Reset3(sender);
		return BehaveResult.Failure;
	}
	return BehaveResult.Running;
}
private void Reset3(Tree sender)
{
	if(!rst3)return;
	init3 = true;
	sender.ResetAgent(10, sender, "Trot", 0);
	rst3 = false;
}
private bool rst4 = false;
private BehaveResult Tick4(Tree sender)
{
	rst4 = true;
	// SeekTargetAction
	SetActiveComponent(4);
	// The float 3 reaches the action through ActiveFloatParameter; Reset4 passes the same value to
	// ResetAgent.
	BehaveResult result = sender.TickAgent(8, init4, sender, string.Empty, 3.000000f);
	sender.LastTickedAction = 8;
	init4 = (result == BehaveResult.Running) ? false : true;
	if (result == BehaveResult.Success)
	{
		Reset4(sender);
		return BehaveResult.Success;
	}
	else
	if (result == BehaveResult.Failure)
	{
		Reset4(sender);
		return BehaveResult.Failure;
	}
	return BehaveResult.Running;
}
private void Reset4(Tree sender)
{
	if(!rst4)return;
	init4 = true;
	sender.ResetAgent(8, sender, string.Empty, 3.000000f);
	rst4 = false;
}
private bool rst5 = false;
private int idx5;
/// <summary>
/// Sequence of Stop, the priority selector, Attack and a 0.1 Wait. After Stop succeeds, the
/// selector is ticked in the same call; after the selector succeeds, the call returns Running.
/// After Attack succeeds, Wait runs at once, and Wait's success completes the sequence. Example: if
/// every action succeeds immediately, tick one runs Stop and the chosen animation, and tick two
/// runs Attack and Wait and succeeds.
/// </summary>
private BehaveResult Tick5(Tree sender)
{
	rst5 = true;
	SetActiveComponent(5);
	BehaveResult r;
	switch(idx5)
	{
	case 0: r = Tick6(sender); break;
	case 1: r = Tick7(sender); break;
	case 2: r = Tick10(sender); break;
	case 3: r = Tick11(sender); break;
	default: Reset5(sender); return BehaveResult.Success;
	}

	switch (r)
	{
	case BehaveResult.Success:
		idx5++;
		if (idx5 >= 4) { Reset5(sender); return BehaveResult.Success; }
		if (idx5-1 == 0) { return Tick5(sender); }
		else
		if (idx5-1 == 2) { return Tick5(sender); }
		else
		if (idx5-1 == 3) { return Tick5(sender); }
		else { return BehaveResult.Running; }
	case BehaveResult.Failure:
		Reset5(sender);
		return BehaveResult.Failure;
	default: return BehaveResult.Running;
	}
}
private void Reset5(Tree sender)
{
	if(!rst5)return;
	idx5 = 0;
	Reset6(sender);
	Reset7(sender);
	Reset10(sender);
	Reset11(sender);
	rst5 = false;
}
private bool rst6 = false;
private BehaveResult Tick6(Tree sender)
{
	rst6 = true;
	// StopAction
	SetActiveComponent(6);
	BehaveResult result = sender.TickAgent(11, init6, sender, string.Empty, 0);
	sender.LastTickedAction = 11;
	init6 = (result == BehaveResult.Running) ? false : true;
	if (result == BehaveResult.Success)
	{
		Reset6(sender);
		return BehaveResult.Success;
	}
	else
	if (result == BehaveResult.Failure)
	{
		Reset6(sender);
		return BehaveResult.Failure;
	}
	return BehaveResult.Running;
}
private void Reset6(Tree sender)
{
	if(!rst6)return;
	init6 = true;
	sender.ResetAgent(11, sender, string.Empty, 0);
	rst6 = false;
}
private bool rst7 = false;
private int idx7;
/// <summary>
/// Priority selector choosing one of two animation leaves. The choice is made only while init7 is
/// true, that is on the first tick after a reset, and is kept while the chosen child runs. Success
/// or Failure of the child resets the selector, so the next entry chooses again.
/// </summary>
private BehaveResult Tick7(Tree sender)
{
	rst7 = true;
	SetActiveComponent(7);
	if (init7)
	{
		// PriorityOutput1 selects the "Attack" animation leaf and PriorityOutput2 the
		// "Jump_Attack" one; idx7 stores the chosen child's node number, and Unknown or any other
		// output fails at once.
		switch ((BLBehaviourLibraryWildAngry.PriorityType)sender.ActiveAgent.SelectTopPriority (sender, 0, 1, 0, 1))
		{
		case BLBehaviourLibraryWildAngry.PriorityType.PriorityOutput1:
			idx7 = 8;
			break;
		case BLBehaviourLibraryWildAngry.PriorityType.PriorityOutput2:
			idx7 = 9;
			break;
		case BLBehaviourLibraryWildAngry.PriorityType.Unknown:
			return BehaveResult.Failure;
		default:
			return BehaveResult.Failure;
		}
	}
	// If idx7 matches neither child, r stays Failure.
	BehaveResult r = BehaveResult.Failure;
	switch(idx7)
	{
	case 8: r = Tick8(sender); break;
	case 9: r = Tick9(sender); break;
	}

	switch (r)
	{
	case BehaveResult.Success:
		Reset7(sender);
		return BehaveResult.Success;
	case BehaveResult.Failure:
		Reset7(sender);
		return BehaveResult.Failure;
	case BehaveResult.Running:
		// Locks the choice so later ticks resume the same child without asking for a priority
		// again.
		init7 = false;
		return BehaveResult.Running;
	default: return BehaveResult.Failure;
	}
}
private void Reset7(Tree sender)
{
	if(!rst7)return;
	init7 = true;
	idx7 = 0;
	Reset8(sender);
	Reset9(sender);
	rst7 = false;
}
private bool rst8 = false;
private BehaveResult Tick8(Tree sender)
{
	rst8 = true;
	// StartAnimationAction
	SetActiveComponent(8);
	BehaveResult result = sender.TickAgent(10, init8, sender, "Attack", 0);
	sender.LastTickedAction = 10;
	init8 = (result == BehaveResult.Running) ? false : true;
	if (result == BehaveResult.Success)
	{
		Reset8(sender);
		return BehaveResult.Success;
	}
	else
	if (result == BehaveResult.Failure)
	{
		Reset8(sender);
		return BehaveResult.Failure;
	}
	return BehaveResult.Running;
}
private void Reset8(Tree sender)
{
	if(!rst8)return;
	init8 = true;
	sender.ResetAgent(10, sender, "Attack", 0);
	rst8 = false;
}
private bool rst9 = false;
private BehaveResult Tick9(Tree sender)
{
	rst9 = true;
	// StartAnimationAction
	SetActiveComponent(9);
	BehaveResult result = sender.TickAgent(10, init9, sender, "Jump_Attack", 0);
	sender.LastTickedAction = 10;
	init9 = (result == BehaveResult.Running) ? false : true;
	if (result == BehaveResult.Success)
	{
		Reset9(sender);
		return BehaveResult.Success;
	}
	else
	if (result == BehaveResult.Failure)
	{
		Reset9(sender);
		return BehaveResult.Failure;
	}
	return BehaveResult.Running;
}
private void Reset9(Tree sender)
{
	if(!rst9)return;
	init9 = true;
	sender.ResetAgent(10, sender, "Jump_Attack", 0);
	rst9 = false;
}
private bool rst10 = false;
private BehaveResult Tick10(Tree sender)
{
	rst10 = true;
	// AttackAction
	SetActiveComponent(10);
	BehaveResult result = sender.TickAgent(2, init10, sender, string.Empty, 0);
	sender.LastTickedAction = 2;
	init10 = (result == BehaveResult.Running) ? false : true;
	if (result == BehaveResult.Success)
	{
		Reset10(sender);
		return BehaveResult.Success;
	}
	else
	if (result == BehaveResult.Failure)
	{
		Reset10(sender);
		return BehaveResult.Failure;
	}
	return BehaveResult.Running;
}
private void Reset10(Tree sender)
{
	if(!rst10)return;
	init10 = true;
	sender.ResetAgent(2, sender, string.Empty, 0);
	rst10 = false;
}
private bool rst11 = false;
private BehaveResult Tick11(Tree sender)
{
	rst11 = true;
	// WaitAction
	SetActiveComponent(11);
	// Last child of the attack sequence; its success finishes Tick5 and, through Tick0, the whole
	// tree.
	BehaveResult result = sender.TickAgent(13, init11, sender, string.Empty, 0.100000f);
	sender.LastTickedAction = 13;
	init11 = (result == BehaveResult.Running) ? false : true;
	if (result == BehaveResult.Success)
	{
		Reset11(sender);
		return BehaveResult.Success;
	}
	else
	if (result == BehaveResult.Failure)
	{
		Reset11(sender);
		return BehaveResult.Failure;
	}
	return BehaveResult.Running;
}
private void Reset11(Tree sender)
{
	if(!rst11)return;
	init11 = true;
	sender.ResetAgent(13, sender, string.Empty, 0.100000f);
	rst11 = false;
}
}
