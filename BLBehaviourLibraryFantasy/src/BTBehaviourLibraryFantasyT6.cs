/*
 * Runs one fixed behaviour tree as a state machine that advances a little on each call to Tick,
 * keeping every node's progress in fields between calls: idxN holds a sequence's position, initN
 * marks a node's first tick, and rstN marks a node that needs resetting. Tick enters the root
 * through Tick0, and the TickN methods call one another down the tree. Leaf actions and decorator
 * checks are not worked out here. They are sent by numeric id through sender.TickAgent and
 * sender.ResetAgent, which in this class call the delegates stored by SetInitForward,
 * SetTickForward, SetResetForward or ReflectForwards, or fall back to the agent. Five nodes hand
 * control to other Tree instances (ref6, ref18, ref21, ref22, ref23) and pass along the sender's
 * agent and data. Reset walks the same structure but undoes only the nodes that were ticked, and a
 * Reset that arrives while Tick is running waits until that tick ends.
 */
using System;
using Behave.Runtime;

/// <summary>
/// Interface implementation class for tree asset 'FANTASY/Visitors'.
/// </summary>
public class BTBehaviourLibraryFantasyT6 : Tree
{
	/// <summary>
	/// Calls Core.Init and the base Init with the agent. When reflectAgent is true it then passes
	/// the agent to ReflectForwards, so the agent's handlers are looked up as soon as the tree is
	/// built. The one-argument constructor always passes true.
	/// </summary>
	internal BTBehaviourLibraryFantasyT6(IAgent agent, bool reflectAgent)
	{
		Core.Init();

		if (resetRequest == true) {
		}

		Init(agent);

		if (reflectAgent == true) {
			ReflectForwards(agent);
		}
	}

	/// <summary>
	/// Index of the node last entered through SetActiveComponent, exposed through ActiveComponent.
	/// It starts at -1 and is never set back to -1 here, so after the first tick it keeps the last
	/// node entered.
	/// </summary>
	int activeComponent = -1;
	/// <summary>
	/// Agent id of the TickAgent or ResetAgent call in progress, or -1 between calls.
	/// </summary>
	int activeID = -1;
	/// <summary>
	/// Text parameter of the current dispatch. Handlers read it through ActiveStringParameter, and
	/// TickAgent sets it back to empty when it finishes.
	/// </summary>
	string activeStringParameter = string.Empty;
	/// <summary>
	/// Numeric parameter of the current dispatch, such as 10, 6 or 0.05 for decorators and 0.5 for
	/// Wait, read through ActiveFloatParameter.
	/// </summary>
	float activeFloatParameter;
	BLBehaviourLibraryFantasy.ContextType activeContext = BLBehaviourLibraryFantasy.ContextType.Unknown;
	/// <summary>
	/// Agent and data given to Tick or Reset, held only while that call runs so ActiveAgent and
	/// ActiveData can return them, and null at all other times.
	/// </summary>
	IAgent activeAgent = null;
	object activeData = null;
	/// <summary>
	/// Nested tree of the node last entered, or null when that node is not a reference node.
	/// SetActiveComponent keeps it up to date.
	/// </summary>
	Tree activeReferenceTree = null;
	BLBehaviourLibraryFantasy.ActionType lastTickedAction = BLBehaviourLibraryFantasy.ActionType.Unknown;
	BLBehaviourLibraryFantasy.DecoratorType lastTickedDecorator = BLBehaviourLibraryFantasy.DecoratorType.Unknown;
	float lastTickTime;
	/// <summary>
	/// Shared by the LastTickedAction and LastTickedDecorator setters, so it holds the integer of
	/// whichever was set most recently.
	/// </summary>
	int lastTicked = 0;
	/// <summary>
	/// tickActive is true only inside Tick. Together with resetRequest it lets a Reset made during
	/// a tick be run after the tick instead.
	/// </summary>
	bool tickActive = false;
	bool resetRequest = false;
	bool init = false;

	/// <summary>
	/// Each initN is true when the next TickAgent call for node N is the first of a new activation,
	/// so the init forward runs. Node N sets it to false while it returns Running and back to true
	/// when it finishes or is reset.
	/// </summary>
	bool init1 = true;
	bool init3 = true;
	bool init5 = true;
	/// <summary>
	/// Nested tree instances, built once with this object and reused on every tick, so each keeps
	/// its own progress. The number in each name matches the component id that ticks it.
	/// </summary>
	BTBehaviourLibraryFantasyT10 ref6 = new BTBehaviourLibraryFantasyT10();
	bool init7 = true;
	bool init9 = true;
	bool init11 = true;
	bool init13 = true;
	bool init14 = true;
	bool init15 = true;
	bool init16 = true;
	bool init17 = true;
	BTBehaviourLibraryFantasyT8 ref18 = new BTBehaviourLibraryFantasyT8();
	bool init19 = true;
	BTBehaviourLibraryFantasyT7 ref21 = new BTBehaviourLibraryFantasyT7();
	BTBehaviourLibraryFantasyT10 ref22 = new BTBehaviourLibraryFantasyT10();
	BTBehaviourLibraryFantasyT9 ref23 = new BTBehaviourLibraryFantasyT9();

	/// <summary>
	/// Each agent id has three delegates: an init forward (AIF or DIF), a tick forward (ATF or DTF)
	/// and a reset forward (ARF or DRF). A null delegate makes the dispatch fall back to the agent.
	/// </summary>
	TickForward AIFStartAnimation;
	TickForward ATFStartAnimation;
	ResetForward ARFStartAnimation;
	TickForward AIFStop;
	TickForward ATFStop;
	ResetForward ARFStop;
	TickForward AIFWait;
	TickForward ATFWait;
	ResetForward ARFWait;
	TickForward AIFWalkRandomDir;
	TickForward ATFWalkRandomDir;
	ResetForward ARFWalkRandomDir;
	TickForward AIFSeekTarget;
	TickForward ATFSeekTarget;
	ResetForward ARFSeekTarget;
	TickForward AIFAttack;
	TickForward ATFAttack;
	ResetForward ARFAttack;
	TickForward AIFEvadeTarget;
	TickForward ATFEvadeTarget;
	ResetForward ARFEvadeTarget;
	TickForward AIFDieEffect;
	TickForward ATFDieEffect;
	ResetForward ARFDieEffect;
	TickForward AIFNotifyDeath;
	TickForward ATFNotifyDeath;
	ResetForward ARFNotifyDeath;
	TickForward AIFAdjustExperience;
	TickForward ATFAdjustExperience;
	ResetForward ARFAdjustExperience;
	TickForward AIFDestroy;
	TickForward ATFDestroy;
	ResetForward ARFDestroy;
	TickForward AIFStartAnimationOnce;
	TickForward ATFStartAnimationOnce;
	ResetForward ARFStartAnimationOnce;
	TickForward AIFTeleportToTarget;
	TickForward ATFTeleportToTarget;
	ResetForward ARFTeleportToTarget;
	TickForward DIFDuration;
	TickForward DTFDuration;
	ResetForward DRFDuration;
	TickForward DIFWhileTargetNotInRange;
	TickForward DTFWhileTargetNotInRange;
	ResetForward DRFWhileTargetNotInRange;
	TickForward DIFWhileTargetInRange;
	TickForward DTFWhileTargetInRange;
	ResetForward DRFWhileTargetInRange;
	TickForward DIFWhileHealth;
	TickForward DTFWhileHealth;
	ResetForward DRFWhileHealth;
	TickForward DIFWhileNotHealth;
	TickForward DTFWhileNotHealth;
	ResetForward DRFWhileNotHealth;
	TickForward DIFWhileAlive;
	TickForward DTFWhileAlive;
	ResetForward DRFWhileAlive;
	TickForward DIFWhileNotCreative;
	TickForward DTFWhileNotCreative;
	ResetForward DRFWhileNotCreative;

	/// <summary>
	/// idxN is the index of the child that sequence node N is now on. rstN is set when node N is
	/// ticked and cleared by ResetN, so a reset only touches nodes that actually ran.
	/// </summary>
	int idx0 = 0;
	bool rst0 = false;
	bool rst1 = false;
	int idx2 = 0;
	bool rst2 = false;
	bool rst3 = false;
	int idx4 = 0;
	bool rst4 = false;
	bool rst5 = false;
	bool rst6 = false;
	bool rst7 = false;
	int idx8 = 0;
	bool rst8 = false;
	bool rst9 = false;
	int idx10 = 0;
	bool rst10 = false;
	bool rst11 = false;
	int idx12 = 0;
	bool rst12 = false;
	bool rst13 = false;
	bool rst14 = false;
	bool rst15 = false;
	bool rst16 = false;
	bool rst17 = false;
	bool rst18 = false;
	bool rst19 = false;
	bool rst20 = false;
	bool rst21 = false;
	bool rst22 = false;
	bool rst23 = false;

	/// <summary>
	/// Builds the tree and always reflects forwards from the agent.
	/// </summary>
	internal BTBehaviourLibraryFantasyT6(IAgent agent): this (agent, true)
	{
	}

	/// <summary>
	/// Tells callers which enum names the action ids this tree dispatches.
	/// </summary>
	public override System.Type LibraryActions
	{
		get
		{
			return typeof(BLBehaviourLibraryFantasy.ActionType);
		}
	}

	/// <summary>
	/// Write-only. Casts the integer to ContextType without a range check, and Reset puts it back
	/// to Unknown.
	/// </summary>
	public override int ActiveContext
	{
		set
		{
			activeContext = (BLBehaviourLibraryFantasy.ContextType) value;
		}
	}

	/// <summary>
	/// Constant tick rate value of 5 that the base tree reads. This class does not read it itself.
	/// </summary>
	public override float Frequency
	{
		get
		{
			return 5F;
		}
	}

	public override string ActiveStringParameter
	{
		get
		{
			return activeStringParameter;
		}
	}

	public override float ActiveFloatParameter
	{
		get
		{
			return activeFloatParameter;
		}
	}

	public override IAgent ActiveAgent
	{
		get
		{
			return activeAgent;
		}
	}

	public override object ActiveData
	{
		get
		{
			return activeData;
		}
	}

	/// <summary>
	/// Set on the sender after each action node is ticked, so it holds the action id last
	/// dispatched. It also overwrites lastTicked.
	/// </summary>
	public override int LastTickedAction
	{
		set
		{
			lastTickedAction = (BLBehaviourLibraryFantasy.ActionType) value;
			lastTicked = (int) lastTickedAction;
		}
	}

	/// <summary>
	/// Set on the sender after each decorator check, and like the action setter it overwrites
	/// lastTicked.
	/// </summary>
	public override int LastTickedDecorator
	{
		set
		{
			lastTickedDecorator = (BLBehaviourLibraryFantasy.DecoratorType) value;
			lastTicked = (int) lastTickedDecorator;
		}
	}

	public override string Name
	{
		get { return "FANTASY/Visitors"; }
	}

	public override string ToString()
	{
		return Name;
	}

	public override int ActiveComponent
	{
		get
		{
			return activeComponent;
		}
	}

	public override Tree ActiveReferenceTree
	{
		get
		{
			return activeReferenceTree;
		}
	}

	/// <summary>
	/// This tree has no serialized asset data. Plugged always reports true and ignores any value
	/// assigned to it.
	/// </summary>
	public override byte[] AssetData
	{
		get { return null; }
	}

	public override bool Plugged
	{
		get { return true; }
		set { }
	}

	/// <summary>
	/// Records which node is being ticked. Only the five reference nodes also publish their nested
	/// tree: entering component 18 sets activeReferenceTree to ref18, and entering component 17, a
	/// decorator, sets it to null.
	/// </summary>
	void SetActiveComponent(int id)
	{
		activeComponent = id;
		switch (id) {
			case 18 : {
				activeReferenceTree = ref18;
				break;
			}
			case 21 : {
				activeReferenceTree = ref21;
				break;
			}
			case 22 : {
				activeReferenceTree = ref22;
				break;
			}
			case 23 : {
				activeReferenceTree = ref23;
				break;
			}
			case 6 : {
				activeReferenceTree = ref6;
				break;
			}
			default : {
				activeReferenceTree = null;
				break;
			}
		}
	}

	/// <summary>
	/// Exposes agent and data for the whole walk from Tick0, then clears them. The order matters:
	/// tickActive must still be true while nodes run, so any Reset they trigger is only recorded.
	/// </summary>
	public override BehaveResult Tick(IAgent agent, Tree sender, object data)
	{
		tickActive = true;

		activeAgent = agent;

		activeData = data;

		// Stamps the start of this tick with Resources.Time. The value is kept in lastTickTime.
		lastTickTime = Resources.Time;

		BehaveResult status = Tick0(sender);

		activeData = null;

		activeAgent = null;

		tickActive = false;

		// A reset requested during the walk runs only now, after the status is fixed. The caller
		// still gets the tick's own result, for example Running, even though the tree has just
		// been reset.
		if (resetRequest == true) {
			Reset(agent, sender, data);
		}
		return status;
	}

	/// <summary>
	/// A call that comes during a tick only sets resetRequest, and Tick performs it afterwards.
	/// Otherwise the tree resets from the root with the given agent and data exposed, and the
	/// last-ticked and context values return to Unknown.
	/// </summary>
	public override void Reset(IAgent agent, Tree sender, object data)
	{
		if (tickActive == true) {
			resetRequest = true;
			return;
		}

		resetRequest = false;

		activeAgent = agent;

		activeData = data;

		Reset0(sender);

		activeData = null;

		activeAgent = null;

		lastTickedAction = BLBehaviourLibraryFantasy.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibraryFantasy.DecoratorType.Unknown;
		activeContext = BLBehaviourLibraryFantasy.ContextType.Unknown;
	}

	/// <summary>
	/// Runs the handler for one agent id. The id, init flag and parameters are stored first so a
	/// handler can read them through the Active properties during the call.
	/// </summary>
	public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter)
	{
		BehaveResult status = BehaveResult.Success;

		activeID = id;
		this.init = init;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;

		// Every case follows one rule. Take id 13 with init true: if AIFWait returns Failure, the
		// result is Failure and ATFWait is not called. If AIFWait returns anything else or is
		// null, ATFWait's result is returned, or sender.ActiveAgent.Tick(sender) is used when
		// ATFWait is null.
		switch (id) {
			case 9 : {
				if (init == true && AIFStartAnimation != null && AIFStartAnimation(sender) == BehaveResult.Failure) {
					status = BehaveResult.Failure;
				}
				else if (ATFStartAnimation != null) {
					status = ATFStartAnimation(sender);
				}
				else {
					status = sender.ActiveAgent.Tick(sender);
				}
				break;
			}
			case 11 : {
				if (init == true && AIFStop != null && AIFStop(sender) == BehaveResult.Failure) {
					status = BehaveResult.Failure;
				}
				else if (ATFStop != null) {
					status = ATFStop(sender);
				}
				else {
					status = sender.ActiveAgent.Tick(sender);
				}
				break;
			}
			case 13 : {
				if (init == true && AIFWait != null && AIFWait(sender) == BehaveResult.Failure) {
					status = BehaveResult.Failure;
				}
				else if (ATFWait != null) {
					status = ATFWait(sender);
				}
				else {
					status = sender.ActiveAgent.Tick(sender);
				}
				break;
			}
			case 14 : {
				if (init == true && AIFWalkRandomDir != null && AIFWalkRandomDir(sender) == BehaveResult.Failure) {
					status = BehaveResult.Failure;
				}
				else if (ATFWalkRandomDir != null) {
					status = ATFWalkRandomDir(sender);
				}
				else {
					status = sender.ActiveAgent.Tick(sender);
				}
				break;
			}
			case 7 : {
				if (init == true && AIFSeekTarget != null && AIFSeekTarget(sender) == BehaveResult.Failure) {
					status = BehaveResult.Failure;
				}
				else if (ATFSeekTarget != null) {
					status = ATFSeekTarget(sender);
				}
				else {
					status = sender.ActiveAgent.Tick(sender);
				}
				break;
			}
			case 2 : {
				if (init == true && AIFAttack != null && AIFAttack(sender) == BehaveResult.Failure) {
					status = BehaveResult.Failure;
				}
				else if (ATFAttack != null) {
					status = ATFAttack(sender);
				}
				else {
					status = sender.ActiveAgent.Tick(sender);
				}
				break;
			}
			case 5 : {
				if (init == true && AIFEvadeTarget != null && AIFEvadeTarget(sender) == BehaveResult.Failure) {
					status = BehaveResult.Failure;
				}
				else if (ATFEvadeTarget != null) {
					status = ATFEvadeTarget(sender);
				}
				else {
					status = sender.ActiveAgent.Tick(sender);
				}
				break;
			}
			case 4 : {
				if (init == true && AIFDieEffect != null && AIFDieEffect(sender) == BehaveResult.Failure) {
					status = BehaveResult.Failure;
				}
				else if (ATFDieEffect != null) {
					status = ATFDieEffect(sender);
				}
				else {
					status = sender.ActiveAgent.Tick(sender);
				}
				break;
			}
			case 6 : {
				if (init == true && AIFNotifyDeath != null && AIFNotifyDeath(sender) == BehaveResult.Failure) {
					status = BehaveResult.Failure;
				}
				else if (ATFNotifyDeath != null) {
					status = ATFNotifyDeath(sender);
				}
				else {
					status = sender.ActiveAgent.Tick(sender);
				}
				break;
			}
			case 1 : {
				if (init == true && AIFAdjustExperience != null && AIFAdjustExperience(sender) == BehaveResult.Failure) {
					status = BehaveResult.Failure;
				}
				else if (ATFAdjustExperience != null) {
					status = ATFAdjustExperience(sender);
				}
				else {
					status = sender.ActiveAgent.Tick(sender);
				}
				break;
			}
			case 3 : {
				if (init == true && AIFDestroy != null && AIFDestroy(sender) == BehaveResult.Failure) {
					status = BehaveResult.Failure;
				}
				else if (ATFDestroy != null) {
					status = ATFDestroy(sender);
				}
				else {
					status = sender.ActiveAgent.Tick(sender);
				}
				break;
			}
			case 10 : {
				if (init == true && AIFStartAnimationOnce != null && AIFStartAnimationOnce(sender) == BehaveResult.Failure) {
					status = BehaveResult.Failure;
				}
				else if (ATFStartAnimationOnce != null) {
					status = ATFStartAnimationOnce(sender);
				}
				else {
					status = sender.ActiveAgent.Tick(sender);
				}
				break;
			}
			case 12 : {
				if (init == true && AIFTeleportToTarget != null && AIFTeleportToTarget(sender) == BehaveResult.Failure) {
					status = BehaveResult.Failure;
				}
				else if (ATFTeleportToTarget != null) {
					status = ATFTeleportToTarget(sender);
				}
				else {
					status = sender.ActiveAgent.Tick(sender);
				}
				break;
			}
			case 16 : {
				if (init == true && DIFDuration != null && DIFDuration(sender) == BehaveResult.Failure) {
					status = BehaveResult.Failure;
				}
				else if (DTFDuration != null) {
					status = DTFDuration(sender);
				}
				else {
					status = sender.ActiveAgent.Tick(sender);
				}
				break;
			}
			case 25 : {
				if (init == true && DIFWhileTargetNotInRange != null && DIFWhileTargetNotInRange(sender) == BehaveResult.Failure) {
					status = BehaveResult.Failure;
				}
				else if (DTFWhileTargetNotInRange != null) {
					status = DTFWhileTargetNotInRange(sender);
				}
				else {
					status = sender.ActiveAgent.Tick(sender);
				}
				break;
			}
			case 22 : {
				if (init == true && DIFWhileTargetInRange != null && DIFWhileTargetInRange(sender) == BehaveResult.Failure) {
					status = BehaveResult.Failure;
				}
				else if (DTFWhileTargetInRange != null) {
					status = DTFWhileTargetInRange(sender);
				}
				else {
					status = sender.ActiveAgent.Tick(sender);
				}
				break;
			}
			case 18 : {
				if (init == true && DIFWhileHealth != null && DIFWhileHealth(sender) == BehaveResult.Failure) {
					status = BehaveResult.Failure;
				}
				else if (DTFWhileHealth != null) {
					status = DTFWhileHealth(sender);
				}
				else {
					status = sender.ActiveAgent.Tick(sender);
				}
				break;
			}
			case 21 : {
				if (init == true && DIFWhileNotHealth != null && DIFWhileNotHealth(sender) == BehaveResult.Failure) {
					status = BehaveResult.Failure;
				}
				else if (DTFWhileNotHealth != null) {
					status = DTFWhileNotHealth(sender);
				}
				else {
					status = sender.ActiveAgent.Tick(sender);
				}
				break;
			}
			case 17 : {
				if (init == true && DIFWhileAlive != null && DIFWhileAlive(sender) == BehaveResult.Failure) {
					status = BehaveResult.Failure;
				}
				else if (DTFWhileAlive != null) {
					status = DTFWhileAlive(sender);
				}
				else {
					status = sender.ActiveAgent.Tick(sender);
				}
				break;
			}
			case 20 : {
				if (init == true && DIFWhileNotCreative != null && DIFWhileNotCreative(sender) == BehaveResult.Failure) {
					status = BehaveResult.Failure;
				}
				else if (DTFWhileNotCreative != null) {
					status = DTFWhileNotCreative(sender);
				}
				else {
					status = sender.ActiveAgent.Tick(sender);
				}
				break;
			}
			// Ids not in the table, such as 8, 15, 19, 23 or 24, are logged and fail.
			default : {
				Resources.LogError("Tree evaluation error: Invalid ID: " + id);
				status = BehaveResult.Failure;
				break;
			}
		}

		// Clears the dispatch context so the parameters of one node do not carry into the next.
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0F;

		return status;
	}

	/// <summary>
	/// Resets one agent id. A registered reset forward replaces the agent's own reset and returns
	/// at once. Every other case, including unknown ids, falls through to
	/// sender.ActiveAgent.Reset(sender).
	/// </summary>
	public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter)
	{
		activeID = id;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;

		switch (id) {
			case 9 : {
				if (ARFStartAnimation != null) {
					ARFStartAnimation(sender);
					activeID = -1;
					return;
				}

				break;
			}
			case 11 : {
				if (ARFStop != null) {
					ARFStop(sender);
					activeID = -1;
					return;
				}

				break;
			}
			case 13 : {
				if (ARFWait != null) {
					ARFWait(sender);
					activeID = -1;
					return;
				}

				break;
			}
			case 14 : {
				if (ARFWalkRandomDir != null) {
					ARFWalkRandomDir(sender);
					activeID = -1;
					return;
				}

				break;
			}
			case 7 : {
				if (ARFSeekTarget != null) {
					ARFSeekTarget(sender);
					activeID = -1;
					return;
				}

				break;
			}
			case 2 : {
				if (ARFAttack != null) {
					ARFAttack(sender);
					activeID = -1;
					return;
				}

				break;
			}
			case 5 : {
				if (ARFEvadeTarget != null) {
					ARFEvadeTarget(sender);
					activeID = -1;
					return;
				}

				break;
			}
			case 4 : {
				if (ARFDieEffect != null) {
					ARFDieEffect(sender);
					activeID = -1;
					return;
				}

				break;
			}
			case 6 : {
				if (ARFNotifyDeath != null) {
					ARFNotifyDeath(sender);
					activeID = -1;
					return;
				}

				break;
			}
			case 1 : {
				if (ARFAdjustExperience != null) {
					ARFAdjustExperience(sender);
					activeID = -1;
					return;
				}

				break;
			}
			case 3 : {
				if (ARFDestroy != null) {
					ARFDestroy(sender);
					activeID = -1;
					return;
				}

				break;
			}
			case 10 : {
				if (ARFStartAnimationOnce != null) {
					ARFStartAnimationOnce(sender);
					activeID = -1;
					return;
				}

				break;
			}
			case 12 : {
				if (ARFTeleportToTarget != null) {
					ARFTeleportToTarget(sender);
					activeID = -1;
					return;
				}

				break;
			}
			case 16 : {
				if (DRFDuration != null) {
					DRFDuration(sender);
					activeID = -1;
					return;
				}

				break;
			}
			case 25 : {
				if (DRFWhileTargetNotInRange != null) {
					DRFWhileTargetNotInRange(sender);
					activeID = -1;
					return;
				}

				break;
			}
			case 22 : {
				if (DRFWhileTargetInRange != null) {
					DRFWhileTargetInRange(sender);
					activeID = -1;
					return;
				}

				break;
			}
			case 18 : {
				if (DRFWhileHealth != null) {
					DRFWhileHealth(sender);
					activeID = -1;
					return;
				}

				break;
			}
			case 21 : {
				if (DRFWhileNotHealth != null) {
					DRFWhileNotHealth(sender);
					activeID = -1;
					return;
				}

				break;
			}
			case 17 : {
				if (DRFWhileAlive != null) {
					DRFWhileAlive(sender);
					activeID = -1;
					return;
				}

				break;
			}
			case 20 : {
				if (DRFWhileNotCreative != null) {
					DRFWhileNotCreative(sender);
					activeID = -1;
					return;
				}

				break;
			}
		}

		sender.ActiveAgent.Reset(sender);

		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0F;
	}

	/// <summary>
	/// Stores the init forward for one of the 20 ids TickAgent knows and returns true, or returns
	/// false for any other id. Passing null removes the forward, so TickAgent then skips the init
	/// step.
	/// </summary>
	public override bool SetInitForward(int id, TickForward init)
	{
		switch (id) {
			case 9 : {
				AIFStartAnimation = init;
				break;
			}
			case 11 : {
				AIFStop = init;
				break;
			}
			case 13 : {
				AIFWait = init;
				break;
			}
			case 14 : {
				AIFWalkRandomDir = init;
				break;
			}
			case 7 : {
				AIFSeekTarget = init;
				break;
			}
			case 2 : {
				AIFAttack = init;
				break;
			}
			case 5 : {
				AIFEvadeTarget = init;
				break;
			}
			case 4 : {
				AIFDieEffect = init;
				break;
			}
			case 6 : {
				AIFNotifyDeath = init;
				break;
			}
			case 1 : {
				AIFAdjustExperience = init;
				break;
			}
			case 3 : {
				AIFDestroy = init;
				break;
			}
			case 10 : {
				AIFStartAnimationOnce = init;
				break;
			}
			case 12 : {
				AIFTeleportToTarget = init;
				break;
			}
			case 16 : {
				DIFDuration = init;
				break;
			}
			case 25 : {
				DIFWhileTargetNotInRange = init;
				break;
			}
			case 22 : {
				DIFWhileTargetInRange = init;
				break;
			}
			case 18 : {
				DIFWhileHealth = init;
				break;
			}
			case 21 : {
				DIFWhileNotHealth = init;
				break;
			}
			case 17 : {
				DIFWhileAlive = init;
				break;
			}
			case 20 : {
				DIFWhileNotCreative = init;
				break;
			}
			default : {
				return false;
			}
		}

		return true;
	}

	/// <summary>
	/// Stores the tick forward for a known id. Passing null makes TickAgent fall back to
	/// sender.ActiveAgent.Tick.
	/// </summary>
	public override bool SetTickForward(int id, TickForward tick)
	{
		switch (id) {
			case 9 : {
				ATFStartAnimation = tick;
				break;
			}
			case 11 : {
				ATFStop = tick;
				break;
			}
			case 13 : {
				ATFWait = tick;
				break;
			}
			case 14 : {
				ATFWalkRandomDir = tick;
				break;
			}
			case 7 : {
				ATFSeekTarget = tick;
				break;
			}
			case 2 : {
				ATFAttack = tick;
				break;
			}
			case 5 : {
				ATFEvadeTarget = tick;
				break;
			}
			case 4 : {
				ATFDieEffect = tick;
				break;
			}
			case 6 : {
				ATFNotifyDeath = tick;
				break;
			}
			case 1 : {
				ATFAdjustExperience = tick;
				break;
			}
			case 3 : {
				ATFDestroy = tick;
				break;
			}
			case 10 : {
				ATFStartAnimationOnce = tick;
				break;
			}
			case 12 : {
				ATFTeleportToTarget = tick;
				break;
			}
			case 16 : {
				DTFDuration = tick;
				break;
			}
			case 25 : {
				DTFWhileTargetNotInRange = tick;
				break;
			}
			case 22 : {
				DTFWhileTargetInRange = tick;
				break;
			}
			case 18 : {
				DTFWhileHealth = tick;
				break;
			}
			case 21 : {
				DTFWhileNotHealth = tick;
				break;
			}
			case 17 : {
				DTFWhileAlive = tick;
				break;
			}
			case 20 : {
				DTFWhileNotCreative = tick;
				break;
			}
			default : {
				return false;
			}
		}

		return true;
	}

	/// <summary>
	/// Stores the reset forward for a known id. Passing null makes ResetAgent fall back to
	/// sender.ActiveAgent.Reset.
	/// </summary>
	public override bool SetResetForward(int id, ResetForward reset)
	{
		switch (id) {
			case 9 : {
				ARFStartAnimation = reset;
				break;
			}
			case 11 : {
				ARFStop = reset;
				break;
			}
			case 13 : {
				ARFWait = reset;
				break;
			}
			case 14 : {
				ARFWalkRandomDir = reset;
				break;
			}
			case 7 : {
				ARFSeekTarget = reset;
				break;
			}
			case 2 : {
				ARFAttack = reset;
				break;
			}
			case 5 : {
				ARFEvadeTarget = reset;
				break;
			}
			case 4 : {
				ARFDieEffect = reset;
				break;
			}
			case 6 : {
				ARFNotifyDeath = reset;
				break;
			}
			case 1 : {
				ARFAdjustExperience = reset;
				break;
			}
			case 3 : {
				ARFDestroy = reset;
				break;
			}
			case 10 : {
				ARFStartAnimationOnce = reset;
				break;
			}
			case 12 : {
				ARFTeleportToTarget = reset;
				break;
			}
			case 16 : {
				DRFDuration = reset;
				break;
			}
			case 25 : {
				DRFWhileTargetNotInRange = reset;
				break;
			}
			case 22 : {
				DRFWhileTargetInRange = reset;
				break;
			}
			case 18 : {
				DRFWhileHealth = reset;
				break;
			}
			case 21 : {
				DRFWhileNotHealth = reset;
				break;
			}
			case 17 : {
				DRFWhileAlive = reset;
				break;
			}
			case 20 : {
				DRFWhileNotCreative = reset;
				break;
			}
			default : {
				return false;
			}
		}

		return true;
	}

	/// <summary>
	/// Passes each of the 20 known ids, with its name string, to the three-argument ReflectForwards
	/// overload. A null target does nothing, so every forward stays as it was.
	/// </summary>
	public override void ReflectForwards(object target)
	{
		if (target != null) {
			ReflectForwards(target, 9, "StartAnimationAction");
			ReflectForwards(target, 11, "StopAction");
			ReflectForwards(target, 13, "WaitAction");
			ReflectForwards(target, 14, "WalkRandomDirAction");
			ReflectForwards(target, 7, "SeekTargetAction");
			ReflectForwards(target, 2, "AttackAction");
			ReflectForwards(target, 5, "EvadeTargetAction");
			ReflectForwards(target, 4, "DieEffectAction");
			ReflectForwards(target, 6, "NotifyDeathAction");
			ReflectForwards(target, 1, "AdjustExperienceAction");
			ReflectForwards(target, 3, "DestroyAction");
			ReflectForwards(target, 10, "StartAnimationOnceAction");
			ReflectForwards(target, 12, "TeleportToTargetAction");
			ReflectForwards(target, 16, "DurationDecorator");
			ReflectForwards(target, 25, "WhileTargetNotInRangeDecorator");
			ReflectForwards(target, 22, "WhileTargetInRangeDecorator");
			ReflectForwards(target, 18, "WhileHealthDecorator");
			ReflectForwards(target, 21, "WhileNotHealthDecorator");
			ReflectForwards(target, 17, "WhileAliveDecorator");
			ReflectForwards(target, 20, "WhileNotCreativeDecorator");
		}
	}

	/// <summary>
	/// Root sequence of Tick1 then Tick23. A child that succeeds moves idx0 on but returns Running,
	/// so the next child runs on the next tick. Trace: Tick1 succeeds, idx0 becomes 1 and Running
	/// is returned. On a later tick Tick23 succeeds, idx0 becomes 2, which is at least 2, so the
	/// node resets and succeeds.
	/// </summary>
	BehaveResult Tick0(Tree sender)
	{
		rst0 = true;
		SetActiveComponent(0);
		BehaveResult stat;
		switch (idx0) {
			case 0 : {
				stat = Tick1(sender);
				break;
			}
			case 1 : {
				stat = Tick23(sender);
				break;
			}
			// An out-of-range index counts as a finished sequence: the node resets and reports
			// Success.
			default : {
				Reset0(sender);
				return BehaveResult.Success;
			}
		}
		switch (stat) {
			case BehaveResult.Success : {
				idx0 = idx0 + 1;
				if (idx0 >= 2) {
					Reset0(sender);
					return BehaveResult.Success;
				}
				return BehaveResult.Running;
			}
			case BehaveResult.Failure : {
				Reset0(sender);
				return BehaveResult.Failure;
			}
			default : {
				return BehaveResult.Running;
			}
		}
	}

	/// <summary>
	/// Does nothing unless the node ran since its last reset. Otherwise it rewinds the index and
	/// resets both children, and each child's own rst flag skips it if it never started.
	/// </summary>
	void Reset0(Tree sender)
	{
		if (rst0 == false) {
			return;
		}
		idx0 = 0;
		Reset1(sender);
		Reset23(sender);
		rst0 = false;
	}

	/// <summary>
	/// Decorator node, id 17 in TickAgent's table, around Tick2. The decorator is checked on every
	/// tick, and LastTickedDecorator is set after the check. If the check succeeds, the child's
	/// Success or Failure resets this node and is passed up, and a running child clears init1.
	/// </summary>
	BehaveResult Tick1(Tree sender)
	{
		rst1 = true;
		SetActiveComponent(1);
		BehaveResult stat = sender.TickAgent(17, init1, sender, string.Empty, 0F);
		sender.LastTickedDecorator = 17;
		switch (stat) {
			case BehaveResult.Success : {
				switch (Tick2(sender)) {
					case BehaveResult.Success : {
						Reset1(sender);
						return BehaveResult.Success;
					}
					case BehaveResult.Failure : {
						Reset1(sender);
						return BehaveResult.Failure;
					}
					default : {
						init1 = false;
						return BehaveResult.Running;
					}
				}
			}
			// A failing decorator check makes the node succeed, not fail. The node resets itself,
			// the subtree it guards is skipped, and a parent sequence moves on to its next child.
			case BehaveResult.Failure : {
				Reset1(sender);
				return BehaveResult.Success;
			}
			// While the decorator check returns Running, the child is still ticked. A child that
			// finishes is reset on its own so it starts again next tick, and this node keeps
			// returning Running whatever the child returned.
			default : {
				switch (Tick2(sender)) {
					case BehaveResult.Success :
					case BehaveResult.Failure : {
						Reset2(sender);
						break;
					}
				}
				init1 = false;
				return BehaveResult.Running;
			}
		}
	}

	/// <summary>
	/// Resets in a fixed order: the first-tick flag, then the decorator's agent with the same
	/// parameters it was ticked with, then the child subtree.
	/// </summary>
	void Reset1(Tree sender)
	{
		if (rst1 == false) {
			return;
		}
		init1 = true;
		sender.ResetAgent(17, sender, string.Empty, 0F);
		Reset2(sender);
		rst1 = false;
	}

	/// <summary>
	/// Sequence of Tick3 then Tick22. Like the root, it starts the next child only on the following
	/// tick.
	/// </summary>
	BehaveResult Tick2(Tree sender)
	{
		rst2 = true;
		SetActiveComponent(2);
		BehaveResult stat;
		switch (idx2) {
			case 0 : {
				stat = Tick3(sender);
				break;
			}
			case 1 : {
				stat = Tick22(sender);
				break;
			}
			default : {
				Reset2(sender);
				return BehaveResult.Success;
			}
		}
		switch (stat) {
			case BehaveResult.Success : {
				idx2 = idx2 + 1;
				if (idx2 >= 2) {
					Reset2(sender);
					return BehaveResult.Success;
				}
				return BehaveResult.Running;
			}
			case BehaveResult.Failure : {
				Reset2(sender);
				return BehaveResult.Failure;
			}
			default : {
				return BehaveResult.Running;
			}
		}
	}

	void Reset2(Tree sender)
	{
		if (rst2 == false) {
			return;
		}
		idx2 = 0;
		Reset3(sender);
		Reset22(sender);
		rst2 = false;
	}

	/// <summary>
	/// Decorator id 20 around the sequence in Tick4. It follows the same rules as Tick1, so a
	/// failing check lets Tick2 go on to Tick22.
	/// </summary>
	BehaveResult Tick3(Tree sender)
	{
		rst3 = true;
		SetActiveComponent(3);
		BehaveResult stat = sender.TickAgent(20, init3, sender, string.Empty, 0F);
		sender.LastTickedDecorator = 20;
		switch (stat) {
			case BehaveResult.Success : {
				switch (Tick4(sender)) {
					case BehaveResult.Success : {
						Reset3(sender);
						return BehaveResult.Success;
					}
					case BehaveResult.Failure : {
						Reset3(sender);
						return BehaveResult.Failure;
					}
					default : {
						init3 = false;
						return BehaveResult.Running;
					}
				}
			}
			case BehaveResult.Failure : {
				Reset3(sender);
				return BehaveResult.Success;
			}
			default : {
				switch (Tick4(sender)) {
					case BehaveResult.Success :
					case BehaveResult.Failure : {
						Reset4(sender);
						break;
					}
				}
				init3 = false;
				return BehaveResult.Running;
			}
		}
	}

	void Reset3(Tree sender)
	{
		if (rst3 == false) {
			return;
		}
		init3 = true;
		sender.ResetAgent(20, sender, string.Empty, 0F);
		Reset4(sender);
		rst3 = false;
	}

	/// <summary>
	/// Sequence of the two range-checked branches, Tick5 then Tick7, moving one child per tick.
	/// </summary>
	BehaveResult Tick4(Tree sender)
	{
		rst4 = true;
		SetActiveComponent(4);
		BehaveResult stat;
		switch (idx4) {
			case 0 : {
				stat = Tick5(sender);
				break;
			}
			case 1 : {
				stat = Tick7(sender);
				break;
			}
			default : {
				Reset4(sender);
				return BehaveResult.Success;
			}
		}
		switch (stat) {
			case BehaveResult.Success : {
				idx4 = idx4 + 1;
				if (idx4 >= 2) {
					Reset4(sender);
					return BehaveResult.Success;
				}
				return BehaveResult.Running;
			}
			case BehaveResult.Failure : {
				Reset4(sender);
				return BehaveResult.Failure;
			}
			default : {
				return BehaveResult.Running;
			}
		}
	}

	void Reset4(Tree sender)
	{
		if (rst4 == false) {
			return;
		}
		idx4 = 0;
		Reset5(sender);
		Reset7(sender);
		rst4 = false;
	}

	/// <summary>
	/// Decorator id 25 with parameter 10 around the nested tree ref6. A failing check counts as
	/// success, so Tick4 goes on to Tick7.
	/// </summary>
	BehaveResult Tick5(Tree sender)
	{
		rst5 = true;
		SetActiveComponent(5);
		BehaveResult stat = sender.TickAgent(25, init5, sender, string.Empty, 10F);
		sender.LastTickedDecorator = 25;
		switch (stat) {
			case BehaveResult.Success : {
				switch (Tick6(sender)) {
					case BehaveResult.Success : {
						Reset5(sender);
						return BehaveResult.Success;
					}
					case BehaveResult.Failure : {
						Reset5(sender);
						return BehaveResult.Failure;
					}
					default : {
						init5 = false;
						return BehaveResult.Running;
					}
				}
			}
			case BehaveResult.Failure : {
				Reset5(sender);
				return BehaveResult.Success;
			}
			default : {
				switch (Tick6(sender)) {
					case BehaveResult.Success :
					case BehaveResult.Failure : {
						Reset6(sender);
						break;
					}
				}
				init5 = false;
				return BehaveResult.Running;
			}
		}
	}

	void Reset5(Tree sender)
	{
		if (rst5 == false) {
			return;
		}
		init5 = true;
		// Must pass the same 10 used in Tick5, since ResetAgent exposes it to the reset handler.
		sender.ResetAgent(25, sender, string.Empty, 10F);
		Reset6(sender);
		rst5 = false;
	}

	/// <summary>
	/// Ticks the nested tree with the sender's agent and data, not this tree's fields. Success and
	/// Failure reset the nested tree before they are passed up.
	/// </summary>
	BehaveResult Tick6(Tree sender)
	{
		rst6 = true;
		SetActiveComponent(6);
		BehaveResult stat = ref6.Tick(sender.ActiveAgent, sender, sender.ActiveData);
		switch (stat) {
			case BehaveResult.Success : {
				Reset6(sender);
				return BehaveResult.Success;
			}
			case BehaveResult.Failure : {
				Reset6(sender);
				return BehaveResult.Failure;
			}
			default : {
				return BehaveResult.Running;
			}
		}
	}

	/// <summary>
	/// Resets the nested tree only if it was ticked since its last reset.
	/// </summary>
	void Reset6(Tree sender)
	{
		if (rst6 == false) {
			return;
		}
		ref6.Reset(sender.ActiveAgent, sender, sender.ActiveData);
		rst6 = false;
	}

	/// <summary>
	/// Decorator id 22 with parameter 10 around the sequence in Tick8.
	/// </summary>
	BehaveResult Tick7(Tree sender)
	{
		rst7 = true;
		SetActiveComponent(7);
		BehaveResult stat = sender.TickAgent(22, init7, sender, string.Empty, 10F);
		sender.LastTickedDecorator = 22;
		switch (stat) {
			case BehaveResult.Success : {
				switch (Tick8(sender)) {
					case BehaveResult.Success : {
						Reset7(sender);
						return BehaveResult.Success;
					}
					case BehaveResult.Failure : {
						Reset7(sender);
						return BehaveResult.Failure;
					}
					default : {
						init7 = false;
						return BehaveResult.Running;
					}
				}
			}
			case BehaveResult.Failure : {
				Reset7(sender);
				return BehaveResult.Success;
			}
			default : {
				switch (Tick8(sender)) {
					case BehaveResult.Success :
					case BehaveResult.Failure : {
						Reset8(sender);
						break;
					}
				}
				init7 = false;
				return BehaveResult.Running;
			}
		}
	}

	void Reset7(Tree sender)
	{
		if (rst7 == false) {
			return;
		}
		init7 = true;
		sender.ResetAgent(22, sender, string.Empty, 10F);
		Reset8(sender);
		rst7 = false;
	}

	/// <summary>
	/// Sequence of Tick9, decorator id 18, then Tick19, decorator id 21, each moving on one tick at
	/// a time.
	/// </summary>
	BehaveResult Tick8(Tree sender)
	{
		rst8 = true;
		SetActiveComponent(8);
		BehaveResult stat;
		switch (idx8) {
			case 0 : {
				stat = Tick9(sender);
				break;
			}
			case 1 : {
				stat = Tick19(sender);
				break;
			}
			default : {
				Reset8(sender);
				return BehaveResult.Success;
			}
		}
		switch (stat) {
			case BehaveResult.Success : {
				idx8 = idx8 + 1;
				if (idx8 >= 2) {
					Reset8(sender);
					return BehaveResult.Success;
				}
				return BehaveResult.Running;
			}
			case BehaveResult.Failure : {
				Reset8(sender);
				return BehaveResult.Failure;
			}
			default : {
				return BehaveResult.Running;
			}
		}
	}

	void Reset8(Tree sender)
	{
		if (rst8 == false) {
			return;
		}
		idx8 = 0;
		Reset9(sender);
		Reset19(sender);
		rst8 = false;
	}

	/// <summary>
	/// Decorator id 18 with parameter 0.05 around the sequence in Tick10. A failing check succeeds
	/// at once, so Tick8 goes on to Tick19 on the next tick.
	/// </summary>
	BehaveResult Tick9(Tree sender)
	{
		rst9 = true;
		SetActiveComponent(9);
		BehaveResult stat = sender.TickAgent(18, init9, sender, string.Empty, 0.05F);
		sender.LastTickedDecorator = 18;
		switch (stat) {
			case BehaveResult.Success : {
				switch (Tick10(sender)) {
					case BehaveResult.Success : {
						Reset9(sender);
						return BehaveResult.Success;
					}
					case BehaveResult.Failure : {
						Reset9(sender);
						return BehaveResult.Failure;
					}
					default : {
						init9 = false;
						return BehaveResult.Running;
					}
				}
			}
			case BehaveResult.Failure : {
				Reset9(sender);
				return BehaveResult.Success;
			}
			default : {
				switch (Tick10(sender)) {
					case BehaveResult.Success :
					case BehaveResult.Failure : {
						Reset10(sender);
						break;
					}
				}
				init9 = false;
				return BehaveResult.Running;
			}
		}
	}

	void Reset9(Tree sender)
	{
		if (rst9 == false) {
			return;
		}
		init9 = true;
		sender.ResetAgent(18, sender, string.Empty, 0.05F);
		Reset10(sender);
		rst9 = false;
	}

	/// <summary>
	/// Sequence of Tick11 then Tick17, the same two decorator ids used one level up but with
	/// parameter 6 in place of 10.
	/// </summary>
	BehaveResult Tick10(Tree sender)
	{
		rst10 = true;
		SetActiveComponent(10);
		BehaveResult stat;
		switch (idx10) {
			case 0 : {
				stat = Tick11(sender);
				break;
			}
			case 1 : {
				stat = Tick17(sender);
				break;
			}
			default : {
				Reset10(sender);
				return BehaveResult.Success;
			}
		}
		switch (stat) {
			case BehaveResult.Success : {
				idx10 = idx10 + 1;
				if (idx10 >= 2) {
					Reset10(sender);
					return BehaveResult.Success;
				}
				return BehaveResult.Running;
			}
			case BehaveResult.Failure : {
				Reset10(sender);
				return BehaveResult.Failure;
			}
			default : {
				return BehaveResult.Running;
			}
		}
	}

	void Reset10(Tree sender)
	{
		if (rst10 == false) {
			return;
		}
		idx10 = 0;
		Reset11(sender);
		Reset17(sender);
		rst10 = false;
	}

	/// <summary>
	/// Decorator id 25 with parameter 6 around the four-action sequence in Tick12.
	/// </summary>
	BehaveResult Tick11(Tree sender)
	{
		rst11 = true;
		SetActiveComponent(11);
		BehaveResult stat = sender.TickAgent(25, init11, sender, string.Empty, 6F);
		sender.LastTickedDecorator = 25;
		switch (stat) {
			case BehaveResult.Success : {
				switch (Tick12(sender)) {
					case BehaveResult.Success : {
						Reset11(sender);
						return BehaveResult.Success;
					}
					case BehaveResult.Failure : {
						Reset11(sender);
						return BehaveResult.Failure;
					}
					default : {
						init11 = false;
						return BehaveResult.Running;
					}
				}
			}
			case BehaveResult.Failure : {
				Reset11(sender);
				return BehaveResult.Success;
			}
			default : {
				switch (Tick12(sender)) {
					case BehaveResult.Success :
					case BehaveResult.Failure : {
						Reset12(sender);
						break;
					}
				}
				init11 = false;
				return BehaveResult.Running;
			}
		}
	}

	void Reset11(Tree sender)
	{
		if (rst11 == false) {
			return;
		}
		init11 = true;
		sender.ResetAgent(25, sender, string.Empty, 6F);
		Reset12(sender);
		rst11 = false;
	}

	/// <summary>
	/// Sequence of the actions in Tick13 to Tick16. Unlike the other sequences here, a child that
	/// succeeds moves straight on to the next child in the same tick, so several actions can finish
	/// in one call.
	/// </summary>
	BehaveResult Tick12(Tree sender)
	{
		rst12 = true;
		SetActiveComponent(12);
		BehaveResult stat;
		switch (idx12) {
			case 0 : {
				stat = Tick13(sender);
				break;
			}
			case 1 : {
				stat = Tick14(sender);
				break;
			}
			case 2 : {
				stat = Tick15(sender);
				break;
			}
			case 3 : {
				stat = Tick16(sender);
				break;
			}
			default : {
				Reset12(sender);
				return BehaveResult.Success;
			}
		}
		switch (stat) {
			case BehaveResult.Success : {
				idx12 = idx12 + 1;
				if (idx12 >= 4) {
					Reset12(sender);
					return BehaveResult.Success;
				}
				// Calls itself again to run the next child now. Trace: Stop succeeds, so idx12
				// becomes 1. StartAnimation succeeds, so idx12 becomes 2. Wait returns Running, so
				// Running goes back up through both calls, and the next tick starts again at Wait.
				// The recursion is never deeper than 4.
				return Tick12(sender);
			}
			case BehaveResult.Failure : {
				Reset12(sender);
				return BehaveResult.Failure;
			}
			default : {
				return BehaveResult.Running;
			}
		}
	}

	/// <summary>
	/// Resets all four actions. The rst flags make this a no-op for actions that never started.
	/// </summary>
	void Reset12(Tree sender)
	{
		if (rst12 == false) {
			return;
		}
		idx12 = 0;
		Reset13(sender);
		Reset14(sender);
		Reset15(sender);
		Reset16(sender);
		rst12 = false;
	}

	// Stop
	BehaveResult Tick13(Tree sender)
	{
		// Action leaf for id 11. It is dispatched through the sender, and its id is recorded as
		// LastTickedAction after the call.
		rst13 = true;
		SetActiveComponent(13);
		BehaveResult stat = sender.TickAgent(11, init13, sender, string.Empty, 0F);
		sender.LastTickedAction = 11;
		// init13 stays false only while the action returns Running, so the init forward runs again
		// on the first tick of the next activation.
		init13 = (stat == BehaveResult.Running) ? false : true;
		if (stat == BehaveResult.Success) {
			Reset13(sender);
			return BehaveResult.Success;
		}
		if (stat == BehaveResult.Failure) {
			Reset13(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	/// <summary>
	/// Rearms the init flag and resets the action's agent. It does nothing if the action never ran.
	/// </summary>
	void Reset13(Tree sender)
	{
		if (rst13 == false) {
			return;
		}
		init13 = true;
		sender.ResetAgent(11, sender, string.Empty, 0F);
		rst13 = false;
	}

	// StartAnimation(surprised)
	BehaveResult Tick14(Tree sender)
	{
		rst14 = true;
		SetActiveComponent(14);
		// Action id 9 with the text parameter "surprised", which the handler reads through
		// ActiveStringParameter.
		BehaveResult stat = sender.TickAgent(9, init14, sender, "surprised", 0F);
		sender.LastTickedAction = 9;
		init14 = (stat == BehaveResult.Running) ? false : true;
		if (stat == BehaveResult.Success) {
			Reset14(sender);
			return BehaveResult.Success;
		}
		if (stat == BehaveResult.Failure) {
			Reset14(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	void Reset14(Tree sender)
	{
		if (rst14 == false) {
			return;
		}
		init14 = true;
		// The reset passes the same text parameter as the tick.
		sender.ResetAgent(9, sender, "surprised", 0F);
		rst14 = false;
	}

	// Wait
	BehaveResult Tick15(Tree sender)
	{
		rst15 = true;
		SetActiveComponent(15);
		// Action id 13 with parameter 0.5. While it returns Running, Tick12 stops at this index
		// across ticks.
		BehaveResult stat = sender.TickAgent(13, init15, sender, string.Empty, 0.5F);
		sender.LastTickedAction = 13;
		init15 = (stat == BehaveResult.Running) ? false : true;
		if (stat == BehaveResult.Success) {
			Reset15(sender);
			return BehaveResult.Success;
		}
		if (stat == BehaveResult.Failure) {
			Reset15(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	void Reset15(Tree sender)
	{
		if (rst15 == false) {
			return;
		}
		init15 = true;
		sender.ResetAgent(13, sender, string.Empty, 0.5F);
		rst15 = false;
	}

	// TeleportToTarget
	BehaveResult Tick16(Tree sender)
	{
		rst16 = true;
		SetActiveComponent(16);
		// Action id 12 with parameter 1. Its success finishes the sequence in Tick12.
		BehaveResult stat = sender.TickAgent(12, init16, sender, string.Empty, 1F);
		sender.LastTickedAction = 12;
		init16 = (stat == BehaveResult.Running) ? false : true;
		if (stat == BehaveResult.Success) {
			Reset16(sender);
			return BehaveResult.Success;
		}
		if (stat == BehaveResult.Failure) {
			Reset16(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	void Reset16(Tree sender)
	{
		if (rst16 == false) {
			return;
		}
		init16 = true;
		sender.ResetAgent(12, sender, string.Empty, 1F);
		rst16 = false;
	}

	/// <summary>
	/// Decorator id 22 with parameter 6 around the nested tree in Tick18. It mirrors Tick7 at the
	/// smaller parameter.
	/// </summary>
	BehaveResult Tick17(Tree sender)
	{
		rst17 = true;
		SetActiveComponent(17);
		BehaveResult stat = sender.TickAgent(22, init17, sender, string.Empty, 6F);
		sender.LastTickedDecorator = 22;
		switch (stat) {
			case BehaveResult.Success : {
				switch (Tick18(sender)) {
					case BehaveResult.Success : {
						Reset17(sender);
						return BehaveResult.Success;
					}
					case BehaveResult.Failure : {
						Reset17(sender);
						return BehaveResult.Failure;
					}
					default : {
						init17 = false;
						return BehaveResult.Running;
					}
				}
			}
			case BehaveResult.Failure : {
				Reset17(sender);
				return BehaveResult.Success;
			}
			default : {
				switch (Tick18(sender)) {
					case BehaveResult.Success :
					case BehaveResult.Failure : {
						Reset18(sender);
						break;
					}
				}
				init17 = false;
				return BehaveResult.Running;
			}
		}
	}

	void Reset17(Tree sender)
	{
		if (rst17 == false) {
			return;
		}
		init17 = true;
		sender.ResetAgent(22, sender, string.Empty, 6F);
		Reset18(sender);
		rst17 = false;
	}

	/// <summary>
	/// Ticks ref18 with the sender's agent and data, and resets it once it finishes.
	/// </summary>
	BehaveResult Tick18(Tree sender)
	{
		rst18 = true;
		SetActiveComponent(18);
		BehaveResult stat = ref18.Tick(sender.ActiveAgent, sender, sender.ActiveData);
		switch (stat) {
			case BehaveResult.Success : {
				Reset18(sender);
				return BehaveResult.Success;
			}
			case BehaveResult.Failure : {
				Reset18(sender);
				return BehaveResult.Failure;
			}
			default : {
				return BehaveResult.Running;
			}
		}
	}

	void Reset18(Tree sender)
	{
		if (rst18 == false) {
			return;
		}
		ref18.Reset(sender.ActiveAgent, sender, sender.ActiveData);
		rst18 = false;
	}

	/// <summary>
	/// Decorator id 21 with parameter 0.05 around Tick20. It mirrors Tick9, and a failing check
	/// counts as success.
	/// </summary>
	BehaveResult Tick19(Tree sender)
	{
		rst19 = true;
		SetActiveComponent(19);
		BehaveResult stat = sender.TickAgent(21, init19, sender, string.Empty, 0.05F);
		sender.LastTickedDecorator = 21;
		switch (stat) {
			case BehaveResult.Success : {
				switch (Tick20(sender)) {
					case BehaveResult.Success : {
						Reset19(sender);
						return BehaveResult.Success;
					}
					case BehaveResult.Failure : {
						Reset19(sender);
						return BehaveResult.Failure;
					}
					default : {
						init19 = false;
						return BehaveResult.Running;
					}
				}
			}
			case BehaveResult.Failure : {
				Reset19(sender);
				return BehaveResult.Success;
			}
			default : {
				switch (Tick20(sender)) {
					case BehaveResult.Success :
					case BehaveResult.Failure : {
						Reset20(sender);
						break;
					}
				}
				init19 = false;
				return BehaveResult.Running;
			}
		}
	}

	void Reset19(Tree sender)
	{
		if (rst19 == false) {
			return;
		}
		init19 = true;
		sender.ResetAgent(21, sender, string.Empty, 0.05F);
		Reset20(sender);
		rst19 = false;
	}

	/// <summary>
	/// Pass-through node. It adds no logic of its own, passes up its only child's result, and
	/// resets that child once it finishes.
	/// </summary>
	BehaveResult Tick20(Tree sender)
	{
		rst20 = true;
		SetActiveComponent(20);
		switch (Tick21(sender)) {
			case BehaveResult.Success : {
				Reset20(sender);
				return BehaveResult.Success;
			}
			case BehaveResult.Failure : {
				Reset20(sender);
				return BehaveResult.Failure;
			}
			default : {
				return BehaveResult.Running;
			}
		}
	}

	void Reset20(Tree sender)
	{
		if (rst20 == false) {
			return;
		}
		Reset21(sender);
		rst20 = false;
	}

	/// <summary>
	/// Ticks ref21 and passes its result up unchanged, resetting it on Success or Failure.
	/// </summary>
	BehaveResult Tick21(Tree sender)
	{
		rst21 = true;
		SetActiveComponent(21);
		BehaveResult stat = ref21.Tick(sender.ActiveAgent, sender, sender.ActiveData);
		switch (stat) {
			case BehaveResult.Success : {
				Reset21(sender);
				return BehaveResult.Success;
			}
			case BehaveResult.Failure : {
				Reset21(sender);
				return BehaveResult.Failure;
			}
			default : {
				return BehaveResult.Running;
			}
		}
	}

	void Reset21(Tree sender)
	{
		if (rst21 == false) {
			return;
		}
		ref21.Reset(sender.ActiveAgent, sender, sender.ActiveData);
		rst21 = false;
	}

	/// <summary>
	/// Second child of the sequence in Tick2. It runs only after the decorator in Tick3 reports
	/// success, and it ticks ref22, a separate instance of the same type as ref6.
	/// </summary>
	BehaveResult Tick22(Tree sender)
	{
		rst22 = true;
		SetActiveComponent(22);
		BehaveResult stat = ref22.Tick(sender.ActiveAgent, sender, sender.ActiveData);
		switch (stat) {
			case BehaveResult.Success : {
				Reset22(sender);
				return BehaveResult.Success;
			}
			case BehaveResult.Failure : {
				Reset22(sender);
				return BehaveResult.Failure;
			}
			default : {
				return BehaveResult.Running;
			}
		}
	}

	void Reset22(Tree sender)
	{
		if (rst22 == false) {
			return;
		}
		ref22.Reset(sender.ActiveAgent, sender, sender.ActiveData);
		rst22 = false;
	}

	/// <summary>
	/// Second child of the root sequence, ticking ref23. Its success, on a later tick than Tick1's,
	/// completes the whole tree.
	/// </summary>
	BehaveResult Tick23(Tree sender)
	{
		rst23 = true;
		SetActiveComponent(23);
		BehaveResult stat = ref23.Tick(sender.ActiveAgent, sender, sender.ActiveData);
		switch (stat) {
			case BehaveResult.Success : {
				Reset23(sender);
				return BehaveResult.Success;
			}
			case BehaveResult.Failure : {
				Reset23(sender);
				return BehaveResult.Failure;
			}
			default : {
				return BehaveResult.Running;
			}
		}
	}

	/// <summary>
	/// Resets ref23 with the sender's agent and data, and skips it if it was never ticked.
	/// </summary>
	void Reset23(Tree sender)
	{
		if (rst23 == false) {
			return;
		}
		ref23.Reset(sender.ActiveAgent, sender, sender.ActiveData);
		rst23 = false;
	}
}
