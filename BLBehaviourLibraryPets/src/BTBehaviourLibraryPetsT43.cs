/*
 * Runs a fixed five-step behaviour-tree sequence whose leaves are action and decorator ids, each
 * handed to a per-id delegate or, failing that, to the sender's agent. Tick and Reset are the
 * entry points: Tick0 walks the sequence with the cursor idx0, and each TickN node calls
 * sender.TickAgent with its id and fixed parameters. TickAgent routes the id to init and tick
 * delegates installed through SetInitForward, SetTickForward or ReflectForwards. Per-node init
 * flags mark a node's first tick, and rst flags let each ResetN skip nodes that have not run since
 * their last reset. A Reset that arrives during a Tick is deferred until Tick0 returns.
 */
using System;
using Behave.Runtime;

public class BTBehaviourLibraryPetsT43 : Tree
{
	/// <summary>
	/// Holds the float argument of the TickAgent or ResetAgent call in progress; TickAgent sets it
	/// back to 0 when it finishes.
	/// </summary>
	private float activeFloatParameter;
	private IAgent activeAgent;
	/// <summary>
	/// Agent and data are non-null only while Tick or Reset is running; both methods clear them
	/// before returning.
	/// </summary>
	private object activeData;
	private Tree activeReferenceTree;
	private float lastTickTime;
	/// <summary>
	/// Both LastTicked setters write this field, so it holds whichever of the action or decorator
	/// id was set most recently.
	/// </summary>
	private int lastTicked;
	/// <summary>
	/// While true, Reset only records resetRequest instead of resetting, so the node state Tick0 is
	/// walking is not torn down mid-walk.
	/// </summary>
	private bool tickActive;
	private bool resetRequest;
	private bool init;
	/// <summary>
	/// Per-id delegates: AIF runs on a node's first tick, ATF on every tick, ARF on reset. A null
	/// delegate makes TickAgent or ResetAgent fall back to sender.ActiveAgent.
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
	private TickForward AIFAttack;
	private TickForward ATFAttack;
	private ResetForward ARFAttack;
	private TickForward AIFLookAtTarget;
	private TickForward ATFLookAtTarget;
	private ResetForward ARFLookAtTarget;
	private TickForward DIFDuration;
	private TickForward DTFDuration;
	private ResetForward DRFDuration;
	/// <summary>
	/// Index of the node most recently entered through SetActiveComponent; it stays -1 until the
	/// first tick.
	/// </summary>
	private int activeComponent = -1;
	private int activeID = -1;
	private string activeStringParameter = string.Empty;
	private BLBehaviourLibraryPets.ContextType activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
	private BLBehaviourLibraryPets.ActionType lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
	private BLBehaviourLibraryPets.DecoratorType lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
	/// <summary>
	/// True when the matching node's next tick is its first, so TickAgent runs the init delegate;
	/// each flag is set back to true on that node's reset.
	/// </summary>
	private bool init1 = true;
	private bool init2 = true;
	private bool init3 = true;
	private bool init4 = true;
	private bool init5 = true;
	private bool init6 = true;
	/// <summary>
	/// Position in the five-child sequence walked by Tick0; 0 at start and after every Reset0.
	/// </summary>
	private int idx0;
	/// <summary>
	/// Each flag is set when its node ticks and cleared by its ResetN, so resets reach only nodes
	/// that actually ran.
	/// </summary>
	private bool rst0;
	private bool rst1;
	private bool rst2;
	private bool rst3;
	private bool rst4;
	private bool rst5;
	private bool rst6;

	/// <summary>
	/// Attaches the tree to the agent through base.Init; with reflectAgent true it also binds the
	/// agent's methods as forwards via ReflectForwards.
	/// </summary>
	internal BTBehaviourLibraryPetsT43(IAgent agent, bool reflectAgent)
	{
		Core.Init();
		if (resetRequest) {
		}
		base.Init(agent);
		if (reflectAgent) {
			ReflectForwards(agent);
		}
	}

	internal BTBehaviourLibraryPetsT43(IAgent agent)
		: this(agent, true)
	{
	}

	/// <summary>
	/// Creates an unbound tree; Init and the forwards must be supplied before ticking against an
	/// agent.
	/// </summary>
	internal BTBehaviourLibraryPetsT43()
	{
		Core.Init();
	}

	public override Type LibraryActions {
		get {
			return typeof(BLBehaviourLibraryPets.ActionType);
		}
	}

	/// <summary>
	/// Write-only; Reset sets it back to Unknown.
	/// </summary>
	public override int ActiveContext {
		set {
			activeContext = (BLBehaviourLibraryPets.ContextType)value;
		}
	}

	public override float Frequency {
		get {
			return 10f;
		}
	}

	public override string ActiveStringParameter {
		get {
			return activeStringParameter;
		}
	}

	public override float ActiveFloatParameter {
		get {
			return activeFloatParameter;
		}
	}

	public override IAgent ActiveAgent {
		get {
			return activeAgent;
		}
	}

	public override object ActiveData {
		get {
			return activeData;
		}
	}

	public override int LastTickedAction {
		set {
			lastTickedAction = (BLBehaviourLibraryPets.ActionType)value;
			lastTicked = (int)lastTickedAction;
		}
	}

	public override int LastTickedDecorator {
		set {
			lastTickedDecorator = (BLBehaviourLibraryPets.DecoratorType)value;
			lastTicked = (int)lastTickedDecorator;
		}
	}

	public override string Name {
		get {
			return "MECH/Attack";
		}
	}

	public override string ToString()
	{
		return Name;
	}

	public override int ActiveComponent {
		get {
			return activeComponent;
		}
	}

	public override Tree ActiveReferenceTree {
		get {
			return activeReferenceTree;
		}
	}

	public override byte[] AssetData {
		get {
			return null;
		}
	}

	/// <summary>
	/// Always reports true; assignments are ignored.
	/// </summary>
	public override bool Plugged {
		get {
			return true;
		}
		set {
		}
	}

	/// <summary>
	/// Clearing the reference tree means ActiveReferenceTree is null whenever a node of this tree
	/// is active.
	/// </summary>
	private void SetActiveComponent(int id)
	{
		activeComponent = id;
		activeReferenceTree = null;
	}

	/// <summary>
	/// Exposes the agent and data to delegates only for the duration of Tick0, then runs any Reset
	/// requested meanwhile, so the reset always happens after the walk finishes.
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
		if (resetRequest) {
			Reset(agent, sender, data);
		}
		return result;
	}

	/// <summary>
	/// Resets all sequence state through Reset0 and clears the last-ticked ids and context; during
	/// a Tick it only sets resetRequest for Tick to act on.
	/// </summary>
	public override void Reset(IAgent agent, Tree sender, object data)
	{
		if (tickActive) {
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
	/// Dispatches a node id to its delegates. On a first tick (init true), an init delegate that
	/// returns Running ends the call with Running. Any other init result falls through to the tick
	/// delegate or, if none is set, to sender.ActiveAgent.Tick.
	/// </summary>
	public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter)
	{
		BehaveResult result = BehaveResult.Success;
		activeID = id;
		this.init = init;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		switch (id) {
		case 1:
			if (init) {
				if (AIFAttack != null && AIFAttack(sender) == BehaveResult.Running) {
					result = BehaveResult.Running;
					break;
				}
			}
			if (ATFAttack != null) {
				result = ATFAttack(sender);
			}
			else {
				// No tick delegate is bound for this id, so the sender's agent decides the result.
				result = sender.ActiveAgent.Tick(sender);
			}
			break;
		case 15:
			if (init) {
				if (AIFLookAtTarget != null && AIFLookAtTarget(sender) == BehaveResult.Running) {
					result = BehaveResult.Running;
					break;
				}
			}
			if (ATFLookAtTarget != null) {
				result = ATFLookAtTarget(sender);
			}
			else {
				result = sender.ActiveAgent.Tick(sender);
			}
			break;
		case 20:
			if (init) {
				if (AIFStartAnimation != null && AIFStartAnimation(sender) == BehaveResult.Running) {
					result = BehaveResult.Running;
					break;
				}
			}
			if (ATFStartAnimation != null) {
				result = ATFStartAnimation(sender);
			}
			else {
				result = sender.ActiveAgent.Tick(sender);
			}
			break;
		case 22:
			if (init) {
				if (AIFStop != null && AIFStop(sender) == BehaveResult.Running) {
					result = BehaveResult.Running;
					break;
				}
			}
			if (ATFStop != null) {
				result = ATFStop(sender);
			}
			else {
				result = sender.ActiveAgent.Tick(sender);
			}
			break;
		case 25:
			if (init) {
				if (AIFWait != null && AIFWait(sender) == BehaveResult.Running) {
					result = BehaveResult.Running;
					break;
				}
			}
			if (ATFWait != null) {
				result = ATFWait(sender);
			}
			else {
				result = sender.ActiveAgent.Tick(sender);
			}
			break;
		case 28:
			if (init) {
				if (DIFDuration != null && DIFDuration(sender) == BehaveResult.Running) {
					result = BehaveResult.Running;
					break;
				}
			}
			if (DTFDuration != null) {
				result = DTFDuration(sender);
			}
			else {
				result = sender.ActiveAgent.Tick(sender);
			}
			break;
		// Ids outside the six handled ones are logged and reported as Failure.
		default:
			Resources.LogError("Tree evaluation error: Invalid ID: " + id);
			result = BehaveResult.Failure;
			break;
		}
		// Clears the per-call context so delegates never see stale parameters on the next call.
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0f;
		return result;
	}

	/// <summary>
	/// Calls the reset delegate for the id if one is bound and returns at once; otherwise it resets
	/// through sender.ActiveAgent.Reset. Unknown ids also take the agent path.
	/// </summary>
	public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter)
	{
		activeID = id;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		switch (id) {
		case 1:
			if (ARFAttack != null) {
				ARFAttack(sender);
				activeID = -1;
				return;
			}
			break;
		case 15:
			if (ARFLookAtTarget != null) {
				ARFLookAtTarget(sender);
				activeID = -1;
				return;
			}
			break;
		case 20:
			if (ARFStartAnimation != null) {
				ARFStartAnimation(sender);
				activeID = -1;
				return;
			}
			break;
		case 22:
			if (ARFStop != null) {
				ARFStop(sender);
				activeID = -1;
				return;
			}
			break;
		case 25:
			if (ARFWait != null) {
				ARFWait(sender);
				activeID = -1;
				return;
			}
			break;
		case 28:
			if (DRFDuration != null) {
				DRFDuration(sender);
				activeID = -1;
				return;
			}
			break;
		}
		sender.ActiveAgent.Reset(sender);
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0f;
	}

	/// <summary>
	/// Stores or, with null, clears the init delegate for an id; returns false and stores nothing
	/// for ids this tree does not use.
	/// </summary>
	public override bool SetInitForward(int id, TickForward init)
	{
		switch (id) {
		case 1:
			AIFAttack = init;
			break;
		case 15:
			AIFLookAtTarget = init;
			break;
		case 20:
			AIFStartAnimation = init;
			break;
		case 22:
			AIFStop = init;
			break;
		case 25:
			AIFWait = init;
			break;
		case 28:
			DIFDuration = init;
			break;
		default:
			return false;
		}
		return true;
	}

	public override bool SetTickForward(int id, TickForward tick)
	{
		switch (id) {
		case 1:
			ATFAttack = tick;
			break;
		case 15:
			ATFLookAtTarget = tick;
			break;
		case 20:
			ATFStartAnimation = tick;
			break;
		case 22:
			ATFStop = tick;
			break;
		case 25:
			ATFWait = tick;
			break;
		case 28:
			DTFDuration = tick;
			break;
		default:
			return false;
		}
		return true;
	}

	public override bool SetResetForward(int id, ResetForward reset)
	{
		switch (id) {
		case 1:
			ARFAttack = reset;
			break;
		case 15:
			ARFLookAtTarget = reset;
			break;
		case 20:
			ARFStartAnimation = reset;
			break;
		case 22:
			ARFStop = reset;
			break;
		case 25:
			ARFWait = reset;
			break;
		case 28:
			DRFDuration = reset;
			break;
		default:
			return false;
		}
		return true;
	}

	/// <summary>
	/// Binds forwards for all six ids by name through the base ReflectForwards overload; a null
	/// target binds nothing.
	/// </summary>
	public override void ReflectForwards(object target)
	{
		if (target != null) {
			ReflectForwards(target, 22, "StopAction");
			ReflectForwards(target, 20, "StartAnimationAction");
			ReflectForwards(target, 25, "WaitAction");
			ReflectForwards(target, 1, "AttackAction");
			ReflectForwards(target, 15, "LookAtTargetAction");
			ReflectForwards(target, 28, "DurationDecorator");
		}
	}

	/// <summary>
	/// Sequence node: it ticks the child at idx0 and advances on Success. Any child's Failure
	/// resets the whole sequence and fails it, and Success of the fifth child resets it and
	/// succeeds.
	/// </summary>
	private BehaveResult Tick0(Tree sender)
	{
		rst0 = true;
		SetActiveComponent(0);
		BehaveResult behaveResult;
		switch (idx0) {
		case 0:
			behaveResult = Tick1(sender);
			break;
		case 1:
			behaveResult = Tick3(sender);
			break;
		case 2:
			behaveResult = Tick6(sender);
			break;
		case 3:
			behaveResult = Tick2(sender);
			break;
		default:
			// An idx0 outside 0..4 resets the sequence and reports Success without ticking a
			// child.
			if (idx0 != 4) {
				Reset0(sender);
				return BehaveResult.Success;
			}
			behaveResult = Tick5(sender);
			break;
		}
		BehaveResult behaveResult2 = behaveResult;
		switch (behaveResult2) {
		case BehaveResult.Success:
			// Example: idx0 0 succeeds, idx0 becomes 1, and the call returns Running, so the next
			// child first runs on the next Tick.
			idx0++;
			if (idx0 >= 5) {
				Reset0(sender);
				return BehaveResult.Success;
			}
			// Only after the child at idx0 3 (Tick2) succeeds does the sequence recurse and tick
			// Tick5 in the same call, instead of waiting a tick.
			if (idx0 - 1 == 3)
				return Tick0(sender);
			return BehaveResult.Running;
		case BehaveResult.Failure:
			Reset0(sender);
			return BehaveResult.Failure;
		default:
			return BehaveResult.Running;
		}
	}

	/// <summary>
	/// Resets idx0 and then every child in sequence order; each child reset returns at once if that
	/// child has not run.
	/// </summary>
	private void Reset0(Tree sender)
	{
		if (!rst0) {
			return;
		}
		idx0 = 0;
		Reset1(sender);
		Reset3(sender);
		Reset6(sender);
		Reset2(sender);
		Reset5(sender);
		rst0 = false;
	}

	/// <summary>
	/// Leaf for action id 22; init1 turns false while the action returns Running and true once it
	/// finishes.
	/// </summary>
	private BehaveResult Tick1(Tree sender)
	{
		rst1 = true;
		SetActiveComponent(1);
		BehaveResult result = sender.TickAgent(22, init1, sender, string.Empty, 0f);
		sender.LastTickedAction = 22;
		init1 = (result != BehaveResult.Running);
		if (result == BehaveResult.Success) {
			Reset1(sender);
			return BehaveResult.Success;
		}
		if (result == BehaveResult.Failure) {
			Reset1(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	private void Reset1(Tree sender)
	{
		if (!rst1) {
			return;
		}
		init1 = true;
		sender.ResetAgent(22, sender, string.Empty, 0f);
		rst1 = false;
	}

	private BehaveResult Tick2(Tree sender)
	{
		rst2 = true;
		SetActiveComponent(2);
		// Passes the string parameter "0" to action id 1, and the same value again when resetting
		// it.
		BehaveResult result = sender.TickAgent(1, init2, sender, "0", 0f);
		sender.LastTickedAction = 1;
		init2 = (result != BehaveResult.Running);
		if (result == BehaveResult.Success) {
			Reset2(sender);
			return BehaveResult.Success;
		}
		if (result == BehaveResult.Failure) {
			Reset2(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	private void Reset2(Tree sender)
	{
		if (!rst2) {
			return;
		}
		init2 = true;
		sender.ResetAgent(1, sender, "0", 0f);
		rst2 = false;
	}

	/// <summary>
	/// Decorator id 28 with float parameter 0.2 wraps Tick4. When the decorator succeeds, the
	/// child's finished result is passed up. When the decorator fails, the node resets and reports
	/// Success, so the sequence continues.
	/// </summary>
	private BehaveResult Tick3(Tree sender)
	{
		rst3 = true;
		SetActiveComponent(3);
		BehaveResult behaveResult = sender.TickAgent(28, init3, sender, string.Empty, 0.2f);
		sender.LastTickedDecorator = 28;
		BehaveResult behaveResult2 = behaveResult;
		switch (behaveResult2) {
		case BehaveResult.Success:
			switch (Tick4(sender)) {
			case BehaveResult.Success:
				Reset3(sender);
				return BehaveResult.Success;
			case BehaveResult.Failure:
				Reset3(sender);
				return BehaveResult.Failure;
			}
			init3 = false;
			return BehaveResult.Running;
		case BehaveResult.Failure:
			Reset3(sender);
			return BehaveResult.Success;
		// While the decorator returns Running, a finished child is reset so it starts again next
		// tick. Example: Running decorator with a succeeding child gives Reset4, init4 true, and a
		// result of Running.
		default:
			switch (Tick4(sender)) {
			case BehaveResult.Success:
			case BehaveResult.Failure:
				Reset4(sender);
				break;
			}
			// init3 is cleared on every Running return, so the decorator's init delegate runs only
			// once per activation.
			init3 = false;
			return BehaveResult.Running;
		}
	}

	/// <summary>
	/// Resets the decorator and then its child, restoring init3 so the next tick re-runs the
	/// decorator's init.
	/// </summary>
	private void Reset3(Tree sender)
	{
		if (!rst3) {
			return;
		}
		init3 = true;
		sender.ResetAgent(28, sender, string.Empty, 0.2f);
		Reset4(sender);
		rst3 = false;
	}

	/// <summary>
	/// Leaf for action id 15, reached only through Tick3; its reset is also triggered from Reset3.
	/// </summary>
	private BehaveResult Tick4(Tree sender)
	{
		rst4 = true;
		SetActiveComponent(4);
		BehaveResult result = sender.TickAgent(15, init4, sender, string.Empty, 0f);
		sender.LastTickedAction = 15;
		init4 = (result != BehaveResult.Running);
		if (result == BehaveResult.Success) {
			Reset4(sender);
			return BehaveResult.Success;
		}
		if (result == BehaveResult.Failure) {
			Reset4(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	private void Reset4(Tree sender)
	{
		if (!rst4) {
			return;
		}
		init4 = true;
		sender.ResetAgent(15, sender, string.Empty, 0f);
		rst4 = false;
	}

	/// <summary>
	/// Last child of the sequence, action id 25 with float parameter 0.5; its Success completes the
	/// whole sequence.
	/// </summary>
	private BehaveResult Tick5(Tree sender)
	{
		rst5 = true;
		SetActiveComponent(5);
		BehaveResult result = sender.TickAgent(25, init5, sender, string.Empty, 0.5f);
		sender.LastTickedAction = 25;
		init5 = (result != BehaveResult.Running);
		if (result == BehaveResult.Success) {
			Reset5(sender);
			return BehaveResult.Success;
		}
		if (result == BehaveResult.Failure) {
			Reset5(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	private void Reset5(Tree sender)
	{
		if (!rst5) {
			return;
		}
		init5 = true;
		sender.ResetAgent(25, sender, string.Empty, 0.5f);
		rst5 = false;
	}

	/// <summary>
	/// Leaf for action id 20 with string parameter "Attack_1", which is reused when resetting it.
	/// </summary>
	private BehaveResult Tick6(Tree sender)
	{
		rst6 = true;
		SetActiveComponent(6);
		BehaveResult result = sender.TickAgent(20, init6, sender, "Attack_1", 0f);
		sender.LastTickedAction = 20;
		init6 = (result != BehaveResult.Running);
		if (result == BehaveResult.Success) {
			Reset6(sender);
			return BehaveResult.Success;
		}
		if (result == BehaveResult.Failure) {
			Reset6(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	private void Reset6(Tree sender)
	{
		if (!rst6) {
			return;
		}
		init6 = true;
		sender.ResetAgent(20, sender, "Attack_1", 0f);
		rst6 = false;
	}
}
