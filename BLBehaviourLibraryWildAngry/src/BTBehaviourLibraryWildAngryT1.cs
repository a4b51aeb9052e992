/*
 * Runs a fixed behaviour tree named "WILD/BearChase" for an agent. A root sequence first stops,
 * starts the "B_Walk" animation and seeks the target. It then stops again, picks one of three
 * attack animations by priority, attacks and waits. Tick enters Tick0, and each TickN/ResetN pair
 * keeps its node's progress in idxN, rstN and initN fields between calls, so a call advances the
 * tree only as far as the nodes allow and otherwise returns Running. Leaf nodes call back into
 * sender.TickAgent and sender.ResetAgent, which route by action id to the registered forwards or
 * else to the agent itself.
 */
using System;
using Behave.Runtime;
using static BLBehaviourLibraryWildAngry;

public class BTBehaviourLibraryWildAngryT1 : Tree
{
	/// <summary>
	/// Clears last-ticked and context state, runs Core.Init and initializes the base tree with the
	/// agent. When reflectAgent is true it also binds the action forwards through ReflectForwards.
	/// </summary>
	internal BTBehaviourLibraryWildAngryT1(IAgent agent, bool reflectAgent)
	{
		lastTickedAction = ActionType.Unknown;
		lastTickedDecorator = DecoratorType.Unknown;
		activeContext = ContextType.Unknown;

		Core.Init();
		if (resetRequest)
			 { /* Abort Init*/ }

		base.Init(agent);
		// reflectAgent is false when the tree is used as a reference tree
		if (reflectAgent)
			 {ReflectForwards(agent); }
	}

	/// <summary>
	/// Convenience constructor that always reflects forwards onto the agent.
	/// </summary>
	internal BTBehaviourLibraryWildAngryT1(IAgent agent) : this(agent, true)
	{
	}


	// Definitions
	float activeFloatParameter;
	/// <summary>
	/// Set only for the length of a Tick or Reset call and cleared to null afterwards, so
	/// ActiveAgent reads null outside those calls.
	/// </summary>
	IAgent activeAgent;
	object activeData;
	Tree activeReferenceTree;
	float lastTickTime;
	/// <summary>
	/// Written by both the LastTickedAction and LastTickedDecorator setters, so it holds whichever
	/// of the two was set most recently, as an int.
	/// </summary>
	int lastTicked;
	/// <summary>
	/// True only while Tick runs; Reset checks it and defers itself through resetRequest.
	/// </summary>
	bool tickActive;
	bool resetRequest;
	bool init;

	/// <summary>
	/// AIF* forwards run on a leaf's initial tick, ATF* replace the per-tick call and ARF* replace
	/// the reset. A null forward falls back to the agent's own Tick or Reset.
	/// </summary>
	TickForward AIFStop;
	TickForward ATFStop;
	ResetForward ARFStop;
	TickForward AIFStartAnimation;
	TickForward ATFStartAnimation;
	ResetForward ARFStartAnimation;
	TickForward AIFWait;
	TickForward ATFWait;
	ResetForward ARFWait;
	TickForward AIFSeekTarget;
	TickForward ATFSeekTarget;
	ResetForward ARFSeekTarget;
	TickForward AIFAttack;
	TickForward ATFAttack;
	ResetForward ARFAttack;

	/// <summary>
	/// idxN holds the child a sequence or selector node is working on. rstN is set when node N is
	/// ticked and cleared by its reset, so ResetN does nothing for a node untouched since its last
	/// reset.
	/// </summary>
	int idx0;
	bool rst0;
	int idx1;
	bool rst1;
	bool rst2;
	bool rst3;
	bool rst4;
	int idx5;
	bool rst5;
	bool rst6;
	int idx7;
	bool rst7;
	bool rst8;
	bool rst9;
	bool rst10;
	bool rst11;
	bool rst12;

	int activeComponent = -1;
	int activeID = -1;
	string activeStringParameter = string.Empty;
	ContextType activeContext = ContextType.Unknown;

	ActionType lastTickedAction = ActionType.Unknown;
	DecoratorType lastTickedDecorator = DecoratorType.Unknown;

	// Decorator invocation return values
	bool init2 = true;
	bool init3 = true;
	bool init4 = true;
	bool init6 = true;
	bool init7 = true;
	bool init8 = true;
	bool init9 = true;
	bool init10 = true;
	bool init11 = true;
	bool init12 = true;
	/// <summary>
	/// Builds the tree without an agent: only Core.Init runs, with no base.Init and no forward
	/// reflection.
	/// </summary>
	internal BTBehaviourLibraryWildAngryT1()
	{
		Core.Init();
	}

	public override Type LibraryActions
	{
		get
		{
			return typeof(BLBehaviourLibraryWildAngry.ActionType);
		}
	}

	/// <summary>
	/// Setter only; the int is cast straight to ContextType without a range check.
	/// </summary>
	public override int ActiveContext { set { activeContext = (ContextType)value; } }
	public override float Frequency { get { return 1.0f; } }
	public override string ActiveStringParameter { get { return activeStringParameter; } }
	public override float ActiveFloatParameter { get { return activeFloatParameter; } }
	public override IAgent ActiveAgent { get { return activeAgent; } }
	public override object ActiveData { get { return activeData; } }

	/// <summary>
	/// Each leaf sets this right after its TickAgent call, so it names the action ticked most
	/// recently.
	/// </summary>
	public override int LastTickedAction
	{
		set
		{
			lastTickedAction = (ActionType)value;
			lastTicked = (int)lastTickedAction;
		}
	}

	public override int LastTickedDecorator
	{
		set
		{
			lastTickedDecorator = (DecoratorType)value;
			lastTicked = (int)lastTickedDecorator;
		}
	}

	public override string Name { get { return "WILD/BearChase"; } }
	public override string ToString () { return Name; }
	public override int ActiveComponent { get { return activeComponent; } }
	public override Tree ActiveReferenceTree { get { return activeReferenceTree; } }
	public override byte[] AssetData { get { return null; } }

	/// <summary>
	/// Always reports true; assigned values are discarded.
	/// </summary>
	public override bool Plugged
	{
		get
		{
			return true;
		}

		set
		{
		}
	}


	/// <summary>
	/// Records which node is being ticked, from 0 for the root to 12 for the last leaf. It also
	/// clears activeReferenceTree, so ActiveReferenceTree is null after any node is entered.
	/// </summary>
	void SetActiveComponent (int id)
	{
		activeComponent = id;

		switch (activeComponent)
		{
		}

		activeReferenceTree = null;
	}

	// Returns the current status of the tree (Success, Failure, Running)
	public override BehaveResult Tick (IAgent agent, Tree sender, object data)
	{
		// Activate tick mode to defer resetRequest
		tickActive = true;

		// ActiveAgent can be set by either Init method
		activeAgent = agent;
		activeData = data;
		lastTickTime = Resources.Time;

		// Runs the root sequence once; it may advance several nodes in one call but returns
		// Running as soon as a node yields.
		BehaveResult result = Tick0(sender);

		// Per-call state is cleared before any deferred reset, since Reset sets it again from its
		// own arguments.
		activeData = null;
		activeAgent = null;

		tickActive = false;

		// resetRequest == true means that we attempted to Reset the tree during execution
		// Because this is unsafe, Reset will be run after tick is completed.
		if (resetRequest)
			Reset(agent, sender, data);

		return result;
	}

	/// <summary>
	/// Rewinds every node ticked since its last reset through the Reset0 cascade, which follows the
	/// rstN flags, then clears the last-ticked and context state.
	/// </summary>
	public override void Reset(IAgent agent, Tree sender, object data)
	{
			
		// Reset attempted while tree is ticking so resetRequest is true
		// Return to prevent unagented tree traversal not to mention null exceptions from ActiveAgent and ActiveAgent becoming null
		if (tickActive)
		{
			resetRequest = true;
			return;
		}

		// The request is cleared first so that a reset deferred from Tick runs only once.
		resetRequest = false;
		activeAgent = agent;
		activeData = data;
		Reset0(sender);
		activeData = null;
		activeAgent = null;
		lastTickedAction = ActionType.Unknown;
		lastTickedDecorator = DecoratorType.Unknown;
		activeContext = ContextType.Unknown;
	}

	/// <summary>
	/// Leaf nodes call this through sender with an action id. The parameters are stored where the
	/// agent can read them via ActiveStringParameter and ActiveFloatParameter. On an initial tick,
	/// an init forward that returns Failure ends the call with Failure; a Success or Running from
	/// it falls through to the tick forward, or to the agent's own Tick when none is registered.
	/// Unknown ids log an error and fail.
	/// </summary>
	public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter)
	{
		BehaveResult result = BehaveResult.Success;
		activeID = id;
		this.init = init;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;

		switch (id)
		{
			case 11:
				if (init && AIFStop != null && AIFStop(sender) == BehaveResult.Failure)
					result = BehaveResult.Failure;
				else if (ATFStop != null)
					result = ATFStop(sender);
				else result = sender.ActiveAgent.Tick(sender);
				break;
			case 10:
				if (init && AIFStartAnimation != null && AIFStartAnimation(sender) == BehaveResult.Failure)
					result = BehaveResult.Failure;
				else if (ATFStartAnimation != null)
					result = ATFStartAnimation(sender);
				else result = sender.ActiveAgent.Tick(sender);
				break;
			case 13:
				if (init && AIFWait != null && AIFWait(sender) == BehaveResult.Failure)
					result = BehaveResult.Failure;
				else if (ATFWait != null)
					result = ATFWait(sender);
				else result = sender.ActiveAgent.Tick(sender);
				break;
			case 8:
				if (init && AIFSeekTarget != null && AIFSeekTarget(sender) == BehaveResult.Failure)
					result = BehaveResult.Failure;
				else if (ATFSeekTarget != null)
					result = ATFSeekTarget(sender);
				else result = sender.ActiveAgent.Tick(sender);
				break;
			case 2:
				if (init && AIFAttack != null && AIFAttack(sender) == BehaveResult.Failure)
					result = BehaveResult.Failure;
				else if (ATFAttack != null)
					result = ATFAttack(sender);
				else result = sender.ActiveAgent.Tick(sender);
				break;
			default:
				Resources.LogError("Tree evaluation error: Invalid ID: " + id);
				result = BehaveResult.Failure;
				break;
		}

		// The parameters are valid only during the call; this.init keeps its value until the next
		// call.
		activeFloatParameter = 0;
		activeID = -1;
		activeStringParameter = string.Empty;

		return result;
	}

	/// <summary>
	/// Routes resets the same way TickAgent routes ticks: a registered reset forward handles the id
	/// and returns early, otherwise the agent's Reset runs. Unlike TickAgent, an unknown id logs
	/// nothing and also reaches the agent's Reset.
	/// </summary>
	public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter)
	{
		activeID = id;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;

		switch (id)
		{
			case 11:
				if (ARFStop != null)
				{
					ARFStop(sender);
					activeID = -1;
					return;
				}
				break;
			case 10:
				if (ARFStartAnimation != null)
				{
					ARFStartAnimation(sender);
					activeID = -1;
					return;
				}
				break;
			case 13:
				if (ARFWait != null)
				{
					ARFWait(sender);
					activeID = -1;
					return;
				}
				break;
			case 8:
				if (ARFSeekTarget != null)
				{
					ARFSeekTarget(sender);
					activeID = -1;
					return;
				}
				break;
			case 2:
				if (ARFAttack != null)
				{
					ARFAttack(sender);
					activeID = -1;
					return;
				}
				break;
		}
		sender.ActiveAgent.Reset(sender);
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0;
	}

	/// <summary>
	/// All three forward setters accept the same five ids and return false for any other id,
	/// leaving every forward unchanged. Passing null removes a forward and restores the agent
	/// fallback in TickAgent or ResetAgent.
	/// </summary>
	public override bool SetInitForward(int id, TickForward init)
	{
		switch (id)
		{
				case 11:
					AIFStop = init;
					break;
				case 10:
					AIFStartAnimation = init;
					break;
				case 13:
					AIFWait = init;
					break;
				case 8:
					AIFSeekTarget = init;
					break;
				case 2:
					AIFAttack = init;
					break;
				default:
					return false;
		}
	return true;
	}

	public override bool SetTickForward(int id, TickForward tick)
	{
		switch (id)
		{
				case 11:
					ATFStop = tick;
					break;
				case 10:
					ATFStartAnimation = tick;
					break;
				case 13:
					ATFWait = tick;
					break;
				case 8:
					ATFSeekTarget = tick;
					break;
				case 2:
					ATFAttack = tick;
					break;
				default:
					return false;
		}
	return true;
	}

	public override bool SetResetForward(int id, ResetForward reset)
	{
		switch (id)
		{
				case 11:
					ARFStop = reset;
					break;
				case 10:
					ARFStartAnimation = reset;
					break;
				case 13:
					ARFWait = reset;
					break;
				case 8:
					ARFSeekTarget = reset;
					break;
				case 2:
					ARFAttack = reset;
					break;
				default:
					return false;
		}
	return true;
	}

	/// <summary>
	/// Hands each of the five action ids, together with its name, to the base ReflectForwards for
	/// the target; a null target does nothing.
	/// </summary>
	public override void ReflectForwards(object target)
	{
		if (target != null)
		{
			base.ReflectForwards(target, (int)ActionType.StopAction, "StopAction");
			base.ReflectForwards(target, (int)ActionType.StartAnimationAction, "StartAnimationAction");
			base.ReflectForwards(target, (int)ActionType.WaitAction, "WaitAction");
			base.ReflectForwards(target, (int)ActionType.SeekTargetAction, "SeekTargetAction");
			base.ReflectForwards(target, (int)ActionType.AttackAction, "AttackAction");
		}
	}

	/// <summary>
	/// Root sequence: child 0 is Tick1 (stop, walk animation, seek) and child 1 is Tick5. When
	/// Tick1 succeeds, idx0 becomes 1 and the root returns Running, so Tick5 starts on the next
	/// call. When Tick5 succeeds, idx0 reaches 2 and the root resets and succeeds. Any child
	/// failure resets the whole root and fails it.
	/// </summary>
	BehaveResult Tick0(Tree sender)
	{
		rst0 = true;
		SetActiveComponent(0);

		BehaveResult lastReturned;
		switch (idx0)
		{
			case 0: lastReturned = Tick1(sender); break;
			case 1: lastReturned = Tick5(sender); break;
			// An index past the last child means the sequence has already finished, so it resets
			// and reports Success.
			default: Reset0(sender); return BehaveResult.Success;
		}
		
		switch (lastReturned)
		{
			case BehaveResult.Success:
				idx0++;
				if (idx0 >= 2)
				{
					Reset0(sender);
					return BehaveResult.Success;
				}
				switch (idx0 - 1)
				{
					case 1: return Tick0(sender);
					default: return BehaveResult.Running;
				}
			case BehaveResult.Failure: Reset0(sender); return BehaveResult.Failure;
			default: return BehaveResult.Running;
		}
	}

	/// <summary>
	/// Guarded by rst0, so a root not ticked since its last reset skips the whole cascade.
	/// Otherwise it rewinds idx0 and resets both children, each of which is guarded the same way.
	/// </summary>
	void Reset0(Tree sender)
	{
		if (!rst0)
			return;
		idx0 = 0;
		Reset1(sender);
		Reset5(sender);
		rst0 = false;
	}

	/// <summary>
	/// Sequence of Stop, StartAnimation "B_Walk" and SeekTarget. Each child success returns
	/// Running, so the three leaves need at least three calls. For example, Stop succeeds on call 1
	/// (idx1=1), the animation on call 2 (idx1=2) and SeekTarget on call 3 (idx1=3, reset,
	/// Success).
	/// </summary>
	BehaveResult Tick1(Tree sender)
	{
		rst1 = true;
		SetActiveComponent(1);

		BehaveResult lastReturned;
		switch (idx1)
		{
			case 0: lastReturned = Tick2(sender); break;
			case 1: lastReturned = Tick3(sender); break;
			case 2: lastReturned = Tick4(sender); break;
			default: Reset1(sender); return BehaveResult.Success;
		}
		
		switch (lastReturned)
		{
			case BehaveResult.Success:
				idx1++;
				if (idx1 >= 3)
				{
					Reset1(sender);
					return BehaveResult.Success;
				}
				return BehaveResult.Running;
			case BehaveResult.Failure: Reset1(sender); return BehaveResult.Failure;
			default: return BehaveResult.Running;
		}
	}

	void Reset1(Tree sender)
	{
		if (!rst1)
			return;
		idx1 = 0;
		Reset2(sender);
		Reset3(sender);
		Reset4(sender);
		rst1 = false;
	}

	/// <summary>
	/// Leaf node: ticks the stop action through sender, records it as last ticked, and resets
	/// itself on Success or Failure so that the next entry starts fresh.
	/// </summary>
	BehaveResult Tick2(Tree sender)
	{
		rst2 = true;
		SetActiveComponent(2);

		BehaveResult result = sender.TickAgent((int)ActionType.StopAction, init2, sender, string.Empty, 0);
		sender.LastTickedAction = (int)ActionType.StopAction;
		// init2 stays false while the action is Running, so later calls skip the init forward. Any
		// finished result makes the next call an initial one again.
		init2 = result != BehaveResult.Running;

		if (result == BehaveResult.Success)
		{
			Reset2(sender);
			return BehaveResult.Success;
		}

		if (result == BehaveResult.Failure)
		{
			Reset2(sender);
			return BehaveResult.Failure;
		}

		return BehaveResult.Running;
	}

	/// <summary>
	/// Runs only if the leaf was ticked since its last reset. It restores init2 and resets the
	/// action through sender.ResetAgent with the same parameters the tick used.
	/// </summary>
	void Reset2(Tree sender)
	{
		if (!rst2)
			return;
		init2 = true;
		sender.ResetAgent((int)ActionType.StopAction, sender, string.Empty, 0);
		rst2 = false;
	}

	/// <summary>
	/// Same leaf pattern as Tick2, passing "B_Walk" as the string parameter.
	/// </summary>
	BehaveResult Tick3(Tree sender)
	{
		rst3 = true;
		SetActiveComponent(3);

		BehaveResult result = sender.TickAgent((int)ActionType.StartAnimationAction, init3, sender, "B_Walk", 0);
		sender.LastTickedAction = (int)ActionType.StartAnimationAction;
		init3 = result != BehaveResult.Running;

		if (result == BehaveResult.Success)
		{
			Reset3(sender);
			return BehaveResult.Success;
		}

		if (result == BehaveResult.Failure)
		{
			Reset3(sender);
			return BehaveResult.Failure;
		}

		return BehaveResult.Running;
	}

	void Reset3(Tree sender)
	{
		if (!rst3)
			return;
		init3 = true;
		sender.ResetAgent((int)ActionType.StartAnimationAction, sender, "B_Walk", 0);
		rst3 = false;
	}

	/// <summary>
	/// Same leaf pattern, passing the float parameter 3 to the seek action and to its reset.
	/// </summary>
	BehaveResult Tick4(Tree sender)
	{
		rst4 = true;
		SetActiveComponent(4);

		BehaveResult result = sender.TickAgent((int)ActionType.SeekTargetAction, init4, sender, string.Empty, 3);
		sender.LastTickedAction = (int)ActionType.SeekTargetAction;
		init4 = result != BehaveResult.Running;

		if (result == BehaveResult.Success)
		{
			Reset4(sender);
			return BehaveResult.Success;
		}

		if (result == BehaveResult.Failure)
		{
			Reset4(sender);
			return BehaveResult.Failure;
		}

		return BehaveResult.Running;
	}

	void Reset4(Tree sender)
	{
		if (!rst4)
			return;
		init4 = true;
		sender.ResetAgent((int)ActionType.SeekTargetAction, sender, string.Empty, 3);
		rst4 = false;
	}

	/// <summary>
	/// Sequence of Stop, the priority selector Tick7, Attack and Wait. After Stop (index 0) or
	/// Attack (index 2) succeeds, it recurses straight into the next child; after the selector
	/// (index 1) it returns Running. Example: Stop succeeds, idx5=1, and Tick7 runs in the same
	/// call. When Tick7 later succeeds, idx5=2 and Running is returned. On the next call Attack
	/// succeeds, idx5=3, and Wait is ticked at once.
	/// </summary>
	BehaveResult Tick5(Tree sender)
	{
		rst5 = true;
		SetActiveComponent(5);

		BehaveResult lastReturned;
		switch (idx5)
		{
			case 0: lastReturned = Tick6(sender); break;
			case 1: lastReturned = Tick7(sender); break;
			case 2: lastReturned = Tick11(sender); break;
			case 3: lastReturned = Tick12(sender); break;
			default: Reset5(sender); return BehaveResult.Success;
		}
		
		switch (lastReturned)
		{
			case BehaveResult.Success:
				idx5++;
				if (idx5 >= 4)
				{
					Reset5(sender);
					return BehaveResult.Success;
				}
				switch (idx5 - 1)
				{
					case 0: return Tick5(sender);
					case 2: return Tick5(sender);
					case 3: return Tick5(sender);
					default: return BehaveResult.Running;
				}
			case BehaveResult.Failure: Reset5(sender); return BehaveResult.Failure;
			default: return BehaveResult.Running;
		}
	}

	/// <summary>
	/// Rewinds idx5 and cascades into all four children; only those that ran since their last reset
	/// do any work.
	/// </summary>
	void Reset5(Tree sender)
	{
		if (!rst5)
			return;
		idx5 = 0;
		Reset6(sender);
		Reset7(sender);
		Reset11(sender);
		Reset12(sender);
		rst5 = false;
	}

	BehaveResult Tick6(Tree sender)
	{
		rst6 = true;
		SetActiveComponent(6);

		BehaveResult result = sender.TickAgent((int)ActionType.StopAction, init6, sender, string.Empty, 0);
		sender.LastTickedAction = (int)ActionType.StopAction;
		init6 = result != BehaveResult.Running;

		if (result == BehaveResult.Success)
		{
			Reset6(sender);
			return BehaveResult.Success;
		}

		if (result == BehaveResult.Failure)
		{
			Reset6(sender);
			return BehaveResult.Failure;
		}

		return BehaveResult.Running;
	}

	void Reset6(Tree sender)
	{
		if (!rst6)
			return;
		init6 = true;
		sender.ResetAgent((int)ActionType.StopAction, sender, string.Empty, 0);
		rst6 = false;
	}

	/// <summary>
	/// Priority selector: on a fresh entry it asks the agent's SelectTopPriority which output wins
	/// and maps outputs 1, 2 and 3 to the "B_Attack_1", "B_Attack_2" and "B_Jump_Attack" leaves.
	/// While the chosen leaf runs, init7 is false, so later calls keep that leaf instead of
	/// selecting again. The leaf's Success or Failure resets the selector and is returned
	/// unchanged.
	/// </summary>
	BehaveResult Tick7(Tree sender)
	{
		rst7 = true;
		SetActiveComponent(7);
		if (init7)
		{
			switch (sender.ActiveAgent.SelectTopPriority(sender, 0, 1, 2, 0, 1, 2))
			{
				case (int)PriorityType.PriorityOutput1:
					idx7 = 8;
					break;
				case (int)PriorityType.PriorityOutput2:
					idx7 = 9;
					break;
				case (int)PriorityType.PriorityOutput3:
					idx7 = 10;
					break;
				// With no winning output the selector fails without a reset; init7 is still true,
				// so the next entry selects again.
				case (int)PriorityType.Unknown:
					return BehaveResult.Failure;
				default:
					return BehaveResult.Failure;
			}
		}

		// Starts as Failure so that an idx7 outside 8 to 10 fails the node.
		BehaveResult lastReturned = BehaveResult.Failure;
		switch (idx7)
		{
			case 8: lastReturned = Tick8(sender); break;
			case 9: lastReturned = Tick9(sender); break;
			case 10: lastReturned = Tick10(sender); break;
		
		}

		switch (lastReturned)
		{
			case BehaveResult.Success:
				Reset7(sender);
				return BehaveResult.Success;
			case BehaveResult.Failure:
				Reset7(sender);
				return BehaveResult.Failure;
			case BehaveResult.Running:
				init7 = false;
				return BehaveResult.Running;
			default: return BehaveResult.Failure;
		}
	}

	/// <summary>
	/// Restores the fresh-entry state and resets all three leaves; because of their rstN guards,
	/// only the leaf that ran does real work.
	/// </summary>
	void Reset7(Tree sender)
	{
		if (!rst7)
			return;
		init7 = true;
		idx7 = 0;
		Reset8(sender);
		Reset9(sender);
		Reset10(sender);
		rst7 = false;
	}

	/// <summary>
	/// Leaf for the first priority output, passing "B_Attack_1" to the animation action.
	/// </summary>
	BehaveResult Tick8(Tree sender)
	{
		rst8 = true;
		SetActiveComponent(8);

		BehaveResult result = sender.TickAgent((int)ActionType.StartAnimationAction, init8, sender, "B_Attack_1", 0);
		sender.LastTickedAction = (int)ActionType.StartAnimationAction;
		init8 = result != BehaveResult.Running;

		if (result == BehaveResult.Success)
		{
			Reset8(sender);
			return BehaveResult.Success;
		}

		if (result == BehaveResult.Failure)
		{
			Reset8(sender);
			return BehaveResult.Failure;
		}

		return BehaveResult.Running;
	}

	void Reset8(Tree sender)
	{
		if (!rst8)
			return;
		init8 = true;
		sender.ResetAgent((int)ActionType.StartAnimationAction, sender, "B_Attack_1", 0);
		rst8 = false;
	}

	/// <summary>
	/// Leaf for the second priority output, passing "B_Attack_2".
	/// </summary>
	BehaveResult Tick9(Tree sender)
	{
		rst9 = true;
		SetActiveComponent(9);

		BehaveResult result = sender.TickAgent((int)ActionType.StartAnimationAction, init9, sender, "B_Attack_2", 0);
		sender.LastTickedAction = (int)ActionType.StartAnimationAction;
		init9 = result != BehaveResult.Running;

		if (result == BehaveResult.Success)
		{
			Reset9(sender);
			return BehaveResult.Success;
		}

		if (result == BehaveResult.Failure)
		{
			Reset9(sender);
			return BehaveResult.Failure;
		}

		return BehaveResult.Running;
	}

	void Reset9(Tree sender)
	{
		if (!rst9)
			return;
		init9 = true;
		sender.ResetAgent((int)ActionType.StartAnimationAction, sender, "B_Attack_2", 0);
		rst9 = false;
	}

	/// <summary>
	/// Leaf for the third priority output, passing "B_Jump_Attack".
	/// </summary>
	BehaveResult Tick10(Tree sender)
	{
		rst10 = true;
		SetActiveComponent(10);

		BehaveResult result = sender.TickAgent((int)ActionType.StartAnimationAction, init10, sender, "B_Jump_Attack", 0);
		sender.LastTickedAction = (int)ActionType.StartAnimationAction;
		init10 = result != BehaveResult.Running;

		if (result == BehaveResult.Success)
		{
			Reset10(sender);
			return BehaveResult.Success;
		}

		if (result == BehaveResult.Failure)
		{
			Reset10(sender);
			return BehaveResult.Failure;
		}

		return BehaveResult.Running;
	}

	void Reset10(Tree sender)
	{
		if (!rst10)
			return;
		init10 = true;
		sender.ResetAgent((int)ActionType.StartAnimationAction, sender, "B_Jump_Attack", 0);
		rst10 = false;
	}

	/// <summary>
	/// Attack leaf with empty parameters; its success makes Tick5 continue straight into the wait
	/// leaf in the same call.
	/// </summary>
	BehaveResult Tick11(Tree sender)
	{
		rst11 = true;
		SetActiveComponent(11);

		BehaveResult result = sender.TickAgent((int)ActionType.AttackAction, init11, sender, string.Empty, 0);
		sender.LastTickedAction = (int)ActionType.AttackAction;
		init11 = result != BehaveResult.Running;

		if (result == BehaveResult.Success)
		{
			Reset11(sender);
			return BehaveResult.Success;
		}

		if (result == BehaveResult.Failure)
		{
			Reset11(sender);
			return BehaveResult.Failure;
		}

		return BehaveResult.Running;
	}

	void Reset11(Tree sender)
	{
		if (!rst11)
			return;
		init11 = true;
		sender.ResetAgent((int)ActionType.AttackAction, sender, string.Empty, 0);
		rst11 = false;
	}

	/// <summary>
	/// Wait leaf with float parameter 0.1. Its Success completes Tick5 and therefore the root
	/// sequence.
	/// </summary>
	BehaveResult Tick12(Tree sender)
	{
		rst12 = true;
		SetActiveComponent(12);

		BehaveResult result = sender.TickAgent((int)ActionType.WaitAction, init12, sender, string.Empty, 0.1f);
		sender.LastTickedAction = (int)ActionType.WaitAction;
		init12 = result != BehaveResult.Running;

		if (result == BehaveResult.Success)
		{
			Reset12(sender);
			return BehaveResult.Success;
		}

		if (result == BehaveResult.Failure)
		{
			Reset12(sender);
			return BehaveResult.Failure;
		}

		return BehaveResult.Running;
	}

	/// <summary>
	/// The reset receives the same 0.1 the tick used, so a reset forward sees matching parameters.
	/// </summary>
	void Reset12(Tree sender)
	{
		if (!rst12)
			return;
		init12 = true;
		sender.ResetAgent((int)ActionType.WaitAction, sender, string.Empty, 0.1f);
		rst12 = false;
	}
}
