/*
 * Runs a fixed behaviour tree named "SNOWMAN/Attack" as a Behave.Runtime.Tree. Each Tick advances
 * a five-step sequence: stop, look at a target under a timed decorator, start one of two
 * animations picked by priority, attack, then wait. Each node is a private TickN/ResetN pair
 * numbered by component. Its progress lives in fields such as idx0, idx7 and the initN and rstN
 * flags, so a node left Running resumes on the next Tick. Leaves reach the agent through
 * sender.TickAgent and sender.ResetAgent, which dispatch by ID to forwards registered with the
 * SetXForward methods, or else to the sender's ActiveAgent.
 */
using System;
using Behave.Runtime;

public class BTBehaviourLibraryPetsT53 : Behave.Runtime.Tree
{
	/// <summary>
	/// Float argument of the agent call that TickAgent is dispatching, exposed through
	/// ActiveFloatParameter; TickAgent sets it back to 0 when done.
	/// </summary>
	private float activeFloatParameter;
	/// <summary>
	/// Agent and data of the Tick or Reset in progress; both are nulled again before those methods
	/// return.
	/// </summary>
	private IAgent activeAgent;
	private object activeData;
	private Tree activeReferenceTree;
	/// <summary>
	/// Resources.Time taken at the start of the latest Tick; nothing here reads it.
	/// </summary>
	private float lastTickTime;
	/// <summary>
	/// Shared by actions and decorators, so it holds whichever of LastTickedAction or
	/// LastTickedDecorator was assigned last.
	/// </summary>
	private int lastTicked;
	/// <summary>
	/// While tickActive is true, Reset only sets resetRequest, and Tick performs that pending reset
	/// after the tree walk has returned.
	/// </summary>
	private bool tickActive;
	private bool resetRequest;
	/// <summary>
	/// Init flag of the current TickAgent call.
	/// </summary>
	private bool init;

	/// <summary>
	/// Indices handed to SelectTopPriority in Tick7; the returned value is cast to PriorityType and
	/// compared with PriorityOutput1 and PriorityOutput2.
	/// </summary>
	private const int _PRIORITYOUTPUT1 = 0;
	private const int _PRIORITYOUTPUT2 = 1;


	/// <summary>
	/// One delegate per ID and phase, filled by SetInitForward, SetTickForward and SetResetForward.
	/// In TickAgent a null AIF or DIF field is skipped, and a null ATF or DTF field falls back to
	/// sender.ActiveAgent.Tick. In ResetAgent a null ARF or DRF field falls back to
	/// sender.ActiveAgent.Reset.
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
	/// Core.Init runs before the base Init(agent). With reflectAgent true, the agent is then passed
	/// to ReflectForwards.
	/// </summary>
	internal BTBehaviourLibraryPetsT53(IAgent agent, bool reflectAgent) : base()
	{
		activeComponent = -1;
		activeID = -1;
		activeStringParameter = string.Empty;
		activeContext = BLBehaviourLibraryPets.ContextType.Unknown;

		lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;

		init1 = init2 = init3 = init4 = init5 = init6 = init7 = init8 = true;

		Core.Init();

		if (resetRequest)
		{
		}

		Init(agent);

		if (reflectAgent)
		{
			ReflectForwards(agent);
		}
	}

	/// <summary>
	/// Same as passing reflectAgent as true.
	/// </summary>
	internal BTBehaviourLibraryPetsT53(IAgent agent) : this(agent, true)
	{
	}

	private int activeComponent = -1;
	private int activeID = -1;
	private string activeStringParameter = string.Empty;

	private BLBehaviourLibraryPets.ContextType activeContext = BLBehaviourLibraryPets.ContextType.Unknown;

	private BLBehaviourLibraryPets.ActionType lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
	private BLBehaviourLibraryPets.DecoratorType lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;

	/// <summary>
	/// initN is true when component N's next tick is its first since it finished or was reset.
	/// Leaves pass it to TickAgent as the init flag; init7 instead decides whether Tick7 picks a
	/// branch again.
	/// </summary>
	private bool init1 = true;
	private bool init2 = true;
	private bool init3 = true;
	private bool init4 = true;
	private bool init5 = true;
	private bool init6 = true;
	private bool init7 = true;
	private bool init8 = true;

	/// <summary>
	/// Only Core.Init runs here; neither Init nor ReflectForwards is called.
	/// </summary>
	internal BTBehaviourLibraryPetsT53() : base()
	{
		Core.Init();
	}

	public override System.Type LibraryActions
	{
		get
		{
			return typeof(BLBehaviourLibraryPets.ActionType);
		}
	}

	/// <summary>
	/// Write-only here; Reset sets it back to Unknown.
	/// </summary>
	public override int ActiveContext
	{
		set
		{
			activeContext = (BLBehaviourLibraryPets.ContextType)value;
		}
	}

	public override float Frequency
	{
		get
		{
			return 10;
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
	/// Called by each leaf right after its TickAgent call.
	/// </summary>
	public override int LastTickedAction
	{
		set
		{
			lastTickedAction = (BLBehaviourLibraryPets.ActionType)value;
			lastTicked = (int)lastTickedAction;
		}
	}

	public override int LastTickedDecorator
	{
		set
		{
			lastTickedDecorator = (BLBehaviourLibraryPets.DecoratorType)value;
			lastTicked = (int)lastTickedDecorator;
		}
	}

	public override string Name
	{
		get
		{
			return "SNOWMAN/Attack";
		}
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


	public override byte[] AssetData
	{
		get
		{
			return null;
		}
	}

	/// <summary>
	/// Always reports true; any assigned value is discarded.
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
	/// Lets ActiveComponent report which node, 0 to 8, is ticking. The only assignment to
	/// activeReferenceTree is this null, so ActiveReferenceTree is always null.
	/// </summary>
	private void SetActiveComponent(int id)
	{
		activeComponent = id;
		int world = id;    // Useful for debugging
		activeReferenceTree = null;
	}

	/// <summary>
	/// Agent and data are held only for the length of the walk. A Reset that arrives during Tick0,
	/// for example from an agent forward, is deferred and run here once tickActive is false again.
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
		{
			Reset(agent, sender, data);
		}

		return result;
	}

	/// <summary>
	/// Returns at once during a Tick and leaves the request for Tick to finish. Otherwise Reset0
	/// clears the whole tree, then the last-ticked markers and the context return to Unknown.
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

		lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;

		activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
	}

	/// <summary>
	/// Action and decorator IDs share one switch, so their enum values must differ for this to
	/// compile. An init forward runs only when init is true, and only a Failure from it matters;
	/// any other result lets the same call go on to the tick forward. Example: WaitAction with init
	/// true and a non-failing AIFWait runs both AIFWait and ATFWait in one call. An unknown ID is
	/// logged and fails.
	/// </summary>
	public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter)
	{
		BehaveResult result = BehaveResult.Failure;

		activeID = id;
		this.init = init;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;

		switch (id)
		{
			case (int)BLBehaviourLibraryPets.ActionType.StopAction:
			if (init && AIFStop != null && AIFStop(sender) == BehaveResult.Failure)
			{
				result = BehaveResult.Failure;
			}
			else
			{
				if (ATFStop != null)
				{
					result = ATFStop(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
			}
			break;

			case (int)BLBehaviourLibraryPets.ActionType.StartAnimationAction:
			if (init && AIFStartAnimation != null && AIFStartAnimation(sender) == BehaveResult.Failure)
			{
				result = BehaveResult.Failure;
			}
			else
			{
				if (ATFStartAnimation != null)
				{
					result = ATFStartAnimation(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
			}
			break;

			case (int)BLBehaviourLibraryPets.ActionType.WaitAction:
			if (init && AIFWait != null && AIFWait(sender) == BehaveResult.Failure)
			{
				result = BehaveResult.Failure;
			}
			else
			{
				if (ATFWait != null)
				{
					result = ATFWait(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
			}
			break;

			case (int)BLBehaviourLibraryPets.ActionType.AttackAction:
			if (init && AIFAttack != null && AIFAttack(sender) == BehaveResult.Failure)
			{
				result = BehaveResult.Failure;
			}
			else
			{
				if (ATFAttack != null)
				{
					result = ATFAttack(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
			}
			break;

			case (int)BLBehaviourLibraryPets.ActionType.LookAtTargetAction:
			if (init && AIFLookAtTarget != null && AIFLookAtTarget(sender) == BehaveResult.Failure)
			{
				result = BehaveResult.Failure;
			}
			else
			{
				if (ATFLookAtTarget != null)
				{
					result = ATFLookAtTarget(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
			}
			break;

			case (int)BLBehaviourLibraryPets.DecoratorType.DurationDecorator:
			if (init && DIFDuration != null && DIFDuration(sender) == BehaveResult.Failure)
			{
				result = BehaveResult.Failure;
			}
			else
			{
				if (DTFDuration != null)
				{
					result = DTFDuration(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
			}
			break;

			default:
			Resources.LogError("Tree evaluation error: Invalid ID: " + id);
			result = BehaveResult.Failure;
			break;

		}

		// ID and parameters are visible through the Active properties only while the dispatch
		// above runs.
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0;

		return result;
	}

	/// <summary>
	/// A registered reset forward handles the reset and returns early. Otherwise, and for unknown
	/// IDs, the sender's ActiveAgent.Reset is called.
	/// </summary>
	public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter)
	{
		activeID = id;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;

		switch (id)
		{
			case (int)BLBehaviourLibraryPets.ActionType.StopAction:
			if (ARFStop != null)
			{
				ARFStop(sender); activeID = -1; return;
			}
			break;

			case (int)BLBehaviourLibraryPets.ActionType.StartAnimationAction:
			if (ARFStartAnimation != null)
			{
				ARFStartAnimation(sender); activeID = -1; return;
			}
			break;

			case (int)BLBehaviourLibraryPets.ActionType.WaitAction:
			if (ARFWait != null)
			{
				ARFWait(sender); activeID = -1; return;
			}
			break;

			case (int)BLBehaviourLibraryPets.ActionType.AttackAction:
			if (ARFAttack != null)
			{
				ARFAttack(sender); activeID = -1; return;
			}
			break;

			case (int)BLBehaviourLibraryPets.ActionType.LookAtTargetAction:
			if (ARFLookAtTarget != null)
			{
				ARFLookAtTarget(sender); activeID = -1; return;
			}
			break;

			case (int)BLBehaviourLibraryPets.DecoratorType.DurationDecorator:
			if (DRFDuration != null)
			{
				DRFDuration(sender); activeID = -1; return;
			}
			break;

			default:
			break;
		}

		sender.ActiveAgent.Reset(sender);

		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0;
	}


	/// <summary>
	/// Returns false for any ID other than the six handled. Passing null clears a forward, so
	/// TickAgent then skips the init step for that ID.
	/// </summary>
	public override bool SetInitForward(int id, TickForward init)
	{
		// Set init forward function
		switch (id)
		{
			case (int)BLBehaviourLibraryPets.ActionType.StopAction:
			AIFStop = init;
			break;

			case (int)BLBehaviourLibraryPets.ActionType.StartAnimationAction:
			AIFStartAnimation = init;
			break;

			case (int)BLBehaviourLibraryPets.ActionType.WaitAction:
			AIFWait = init;
			break;

			case (int)BLBehaviourLibraryPets.ActionType.AttackAction:
			AIFAttack = init;
			break;

			case (int)BLBehaviourLibraryPets.ActionType.LookAtTargetAction:
			AIFLookAtTarget = init;
			break;

			case (int)BLBehaviourLibraryPets.DecoratorType.DurationDecorator:
			DIFDuration = init;
			break;

			default:
			return false;
		}

		return true;
	}

	/// <summary>
	/// Returns false for unknown IDs; a null tick forward makes TickAgent call
	/// sender.ActiveAgent.Tick instead.
	/// </summary>
	public override bool SetTickForward(int id, TickForward tick)
	{
		// Set tick forward function
		switch (id)
		{
			case (int)BLBehaviourLibraryPets.ActionType.StopAction:
			ATFStop = tick;
			break;

			case (int)BLBehaviourLibraryPets.ActionType.StartAnimationAction:
			ATFStartAnimation = tick;
			break;

			case (int)BLBehaviourLibraryPets.ActionType.WaitAction:
			ATFWait = tick;
			break;

			case (int)BLBehaviourLibraryPets.ActionType.AttackAction:
			ATFAttack = tick;
			break;

			case (int)BLBehaviourLibraryPets.ActionType.LookAtTargetAction:
			ATFLookAtTarget = tick;
			break;

			case (int)BLBehaviourLibraryPets.DecoratorType.DurationDecorator:
			DTFDuration = tick;
			break;

			default:
			return false;
		}

		return true;
	}

	/// <summary>
	/// Returns false for unknown IDs; a null reset forward makes ResetAgent call
	/// sender.ActiveAgent.Reset instead.
	/// </summary>
	public override bool SetResetForward(int id, ResetForward reset)
	{
		// Set reset forward function
		switch (id)
		{
			case (int)BLBehaviourLibraryPets.ActionType.StopAction:
			ARFStop = reset;
			break;

			case (int)BLBehaviourLibraryPets.ActionType.StartAnimationAction:
			ARFStartAnimation = reset;
			break;

			case (int)BLBehaviourLibraryPets.ActionType.WaitAction:
			ARFWait = reset;
			break;

			case (int)BLBehaviourLibraryPets.ActionType.AttackAction:
			ARFAttack = reset;
			break;

			case (int)BLBehaviourLibraryPets.ActionType.LookAtTargetAction:
			ARFLookAtTarget = reset;
			break;

			case (int)BLBehaviourLibraryPets.DecoratorType.DurationDecorator:
			DRFDuration = reset;
			break;

			default:
			return false;
		}

		return true;
	}


	/// <summary>
	/// Hands each of the six IDs, with the name of its enum member, to the base overload; a null
	/// target does nothing.
	/// </summary>
	public override void ReflectForwards(object target)
	{
		if (target != null)
		{
			base.ReflectForwards(target, (int)BLBehaviourLibraryPets.ActionType.StopAction, "StopAction");
			base.ReflectForwards(target, (int)BLBehaviourLibraryPets.ActionType.StartAnimationAction, "StartAnimationAction");
			base.ReflectForwards(target, (int)BLBehaviourLibraryPets.ActionType.WaitAction, "WaitAction");
			base.ReflectForwards(target, (int)BLBehaviourLibraryPets.ActionType.AttackAction, "AttackAction");
			base.ReflectForwards(target, (int)BLBehaviourLibraryPets.ActionType.LookAtTargetAction, "LookAtTargetAction");
			base.ReflectForwards(target, (int)BLBehaviourLibraryPets.DecoratorType.DurationDecorator, "DurationDecorator");
		}
	}

	/// <summary>
	/// idx0 is the current step, 0 to 4, of the root sequence. rst0 records that the root has
	/// ticked since its last reset, so Reset0 does nothing on an untouched tree.
	/// </summary>
	private bool rst0 = false;
	private int idx0 = 0;

	/// <summary>
	/// Root sequence: step 0 Stop, 1 timed LookAtTarget, 2 priority animation, 3 Attack, 4 Wait.
	/// Any Failure resets the whole sequence and fails it. A step's Success advances idx0 and
	/// usually ends this Tick as Running, so most steps start on the next Tick.
	/// </summary>
	private BehaveResult Tick0(Tree sender)
	{
		rst0 = true;
		SetActiveComponent(0);

		BehaveResult result;

		switch (idx0)
		{
			case 0:
			result = Tick1(sender);
			break;

			case 1:
			result = Tick2(sender);
			break;

			case 2:
			result = Tick7(sender);
			break;

			case 3:
			result = Tick5(sender);
			break;

			case 4:
			result = Tick6(sender);
			break;

			// An idx0 outside 0 to 4 counts as a finished sequence.
			default:
			Reset0(sender);
			return BehaveResult.Success;
		}

		switch (result)
		{
			case BehaveResult.Success:
			idx0++;

			// Example: Wait succeeding at step 4 makes idx0 5, so the sequence resets and
			// succeeds.
			if (idx0 >= 5)
			{
				Reset0(sender);
				return BehaveResult.Success;
			}

			// Only the step after Attack starts in the same Tick. When Attack succeeds, idx0 goes
			// from 3 to 4 and Tick0 recurses to tick Wait at once; after every other step it
			// returns Running.
			return (idx0 - 1 == 3) ? Tick0(sender) : BehaveResult.Running;

			case BehaveResult.Failure:
			Reset0(sender);
			return BehaveResult.Failure;

			default:
			return BehaveResult.Running;
		}
	}

	/// <summary>
	/// Children are reset in sequence order; each child's own rst flag turns the reset of a child
	/// that never ticked into a no-op.
	/// </summary>
	private void Reset0(Tree sender)
	{
		if (!rst0)
		{
			return;
		}

		idx0 = 0;
		Reset1(sender);
		Reset2(sender);
		Reset7(sender);
		Reset5(sender);
		Reset6(sender);
		rst0 = false;
	}

	private bool rst1 = false;

	/// <summary>
	/// Leaf pattern shared by components 1, 3, 4, 5, 6 and 8: tick one action through the sender,
	/// record it as last ticked, and reset the leaf as soon as it finishes.
	/// </summary>
	private BehaveResult Tick1(Tree sender)
	{
		rst1 = true;
		SetActiveComponent(1);

		BehaveResult result = sender.TickAgent((int)BLBehaviourLibraryPets.ActionType.StopAction, init1, sender, string.Empty, 0);
		sender.LastTickedAction = (int)BLBehaviourLibraryPets.ActionType.StopAction;
		// Example: Running leaves init1 false, so the next Tick continues the action; Success or
		// Failure sets it true so the next start runs the init forward again.
		init1 = (result != BehaveResult.Running) ? true : false;

		if (result == BehaveResult.Success)
		{
			Reset1(sender);
			return BehaveResult.Success;
		}
		else
		{
			if (result == BehaveResult.Failure)
			{
				Reset1(sender);
				return BehaveResult.Failure;
			}
		}

		return BehaveResult.Running;
	}

	/// <summary>
	/// Only touches the agent if this leaf ticked since its last reset.
	/// </summary>
	private void Reset1(Tree sender)
	{
		if (!rst1)
		{
			return;
		}

		init1 = true;
		sender.ResetAgent((int)BLBehaviourLibraryPets.ActionType.StopAction, sender, string.Empty, 0);
		rst1 = false;
	}

	private bool rst2 = false;

	/// <summary>
	/// DurationDecorator gets 0.2 as its float parameter and guards LookAtTarget (component 3).
	/// While the decorator runs, the child is ticked each time. Once the decorator succeeds, one
	/// more child tick decides the result.
	/// </summary>
	private BehaveResult Tick2(Tree sender)
	{
		rst2 = true;
		SetActiveComponent(2);

		BehaveResult result = sender.TickAgent((int)BLBehaviourLibraryPets.DecoratorType.DurationDecorator, init2, sender, string.Empty, 0.2f);
		sender.LastTickedDecorator = (int)BLBehaviourLibraryPets.DecoratorType.DurationDecorator;

		switch (result)
		{
			case BehaveResult.Success:
			switch (Tick3(sender))
			{
				case BehaveResult.Success:
				Reset2(sender);
				return BehaveResult.Success;

				case BehaveResult.Failure:
				Reset2(sender);
				return BehaveResult.Failure;

				default:
				// init2 is cleared only here and at the end, so the decorator gets init true just
				// on its first tick after a reset.
				init2 = false;
				return BehaveResult.Running;
			}

			// A failing decorator ends this node with Success, and the sequence moves on without
			// the child's result.
			case BehaveResult.Failure:
			{
				Reset2(sender);
				return BehaveResult.Success;
			}
		}

		// Decorator still running: a child that finishes is reset alone and starts over on the
		// next Tick, and its result is dropped.
		switch (Tick3(sender))
		{
			case BehaveResult.Success:
			case BehaveResult.Failure:
			Reset3(sender);
			break;
		}

		init2 = false;
		return BehaveResult.Running;
	}

	/// <summary>
	/// Resets the decorator, then its child.
	/// </summary>
	private void Reset2(Tree sender)
	{
		if (!rst2)
		{
			return;
		}

		init2 = true;
		sender.ResetAgent((int)BLBehaviourLibraryPets.DecoratorType.DurationDecorator, sender, string.Empty, 0.2f);
		Reset3(sender);
		rst2 = false;
	}

	private bool rst3 = false;

	private BehaveResult Tick3(Tree sender)
	{
		rst3 = true;
		SetActiveComponent(3);

		// LookAtTarget is ticked with no string parameter and a float of 0.
		BehaveResult result = sender.TickAgent((int)BLBehaviourLibraryPets.ActionType.LookAtTargetAction, init3, sender, string.Empty, 0);
		sender.LastTickedAction = (int)BLBehaviourLibraryPets.ActionType.LookAtTargetAction;
		init3 = (result != BehaveResult.Running) ? true : false;

		if (result == BehaveResult.Success)
		{
			Reset3(sender);
			return BehaveResult.Success;
		}
		else
		{
			if (result == BehaveResult.Failure)
			{
				Reset3(sender);
				return BehaveResult.Failure;
			}
		}

		return BehaveResult.Running;
	}

	private void Reset3(Tree sender)
	{
		if (!rst3)
		{
			return;
		}

		init3 = true;
		sender.ResetAgent((int)BLBehaviourLibraryPets.ActionType.LookAtTargetAction, sender, string.Empty, 0);
		rst3 = false;
	}

	private bool rst4 = false;

	private BehaveResult Tick4(Tree sender)
	{
		rst4 = true;
		SetActiveComponent(4);

		// "Attack1" goes to both TickAgent and ResetAgent as the string parameter; Tick8 uses
		// "Attack2" the same way.
		BehaveResult result = sender.TickAgent((int)BLBehaviourLibraryPets.ActionType.StartAnimationAction, init4, sender, "Attack1", 0);
		sender.LastTickedAction = (int)BLBehaviourLibraryPets.ActionType.StartAnimationAction;
		init4 = (result != BehaveResult.Running) ? true : false;

		if (result == BehaveResult.Success)
		{
			Reset4(sender);
			return BehaveResult.Success;
		}
		else
		{
			if (result == BehaveResult.Failure)
			{
				Reset4(sender);
				return BehaveResult.Failure;
			}
		}

		return BehaveResult.Running;
	}

	private void Reset4(Tree sender)
	{
		if (!rst4)
		{
			return;
		}

		init4 = true;
		sender.ResetAgent((int)BLBehaviourLibraryPets.ActionType.StartAnimationAction, sender, "Attack1", 0);
		rst4 = false;
	}

	private bool rst5 = false;

	private BehaveResult Tick5(Tree sender)
	{
		rst5 = true;
		SetActiveComponent(5);

		// Attack leaf; its Success makes Tick0 start Wait within the same Tick.
		BehaveResult result = sender.TickAgent((int)BLBehaviourLibraryPets.ActionType.AttackAction, init5, sender, string.Empty, 0);
		sender.LastTickedAction = (int)BLBehaviourLibraryPets.ActionType.AttackAction;
		init5 = (result != BehaveResult.Running) ? true : false;

		if (result == BehaveResult.Success)
		{
			Reset5(sender);
			return BehaveResult.Success;
		}
		else
		{
			if (result == BehaveResult.Failure)
			{
				Reset5(sender);
				return BehaveResult.Failure;
			}
		}

		return BehaveResult.Running;
	}

	private void Reset5(Tree sender)
	{
		if (!rst5)
		{
			return;
		}

		init5 = true;
		sender.ResetAgent((int)BLBehaviourLibraryPets.ActionType.AttackAction, sender, string.Empty, 0);
		rst5 = false;
	}

	private bool rst6 = false;

	private BehaveResult Tick6(Tree sender)
	{
		rst6 = true;
		SetActiveComponent(6);

		// Wait gets 0.5 as its float parameter, on tick and on reset alike.
		BehaveResult result = sender.TickAgent((int)BLBehaviourLibraryPets.ActionType.WaitAction, init6, sender, string.Empty, 0.5f);
		sender.LastTickedAction = (int)BLBehaviourLibraryPets.ActionType.WaitAction;
		init6 = (result != BehaveResult.Running) ? true : false;

		if (result == BehaveResult.Success)
		{
			Reset6(sender);
			return BehaveResult.Success;
		}
		else
		{
			if (result == BehaveResult.Failure)
			{
				Reset6(sender);
				return BehaveResult.Failure;
			}
		}

		return BehaveResult.Running;
	}

	private void Reset6(Tree sender)
	{
		if (!rst6)
		{
			return;
		}

		init6 = true;
		sender.ResetAgent((int)BLBehaviourLibraryPets.ActionType.WaitAction, sender, string.Empty, 0.5f);
		rst6 = false;
	}

	private bool rst7 = false;
	private int idx7 = 0;

	/// <summary>
	/// Priority selector over Tick4 and Tick8. The agent's SelectTopPriority is asked only while
	/// init7 is true, that is on the first tick after a reset. The choice is stored in idx7 as the
	/// chosen child's component number.
	/// </summary>
	private BehaveResult Tick7(Tree sender)
	{
		rst7 = true;
		SetActiveComponent(7);

		if (init7)
		{
			switch ((BLBehaviourLibraryPets.PriorityType)sender.ActiveAgent.SelectTopPriority(sender, _PRIORITYOUTPUT1, _PRIORITYOUTPUT2))
			{
				case BLBehaviourLibraryPets.PriorityType.PriorityOutput1:
				idx7 = 4;
				break;

				case BLBehaviourLibraryPets.PriorityType.PriorityOutput2:
				idx7 = 8;
				break;

				// This return leaves idx7, init7 and rst7 as they were.
				default: // Unknown index received from priority selection
				return BehaveResult.Failure;
			}
		}

		BehaveResult result = BehaveResult.Failure;

		switch (idx7)
		{
			case 4:
			result = Tick4(sender); break;

			case 8:
			result = Tick8(sender); break;

		}

		switch (result)
		{
			case BehaveResult.Success:
			Reset7(sender);
			return BehaveResult.Success;

			case BehaveResult.Failure:
			Reset7(sender);
			return BehaveResult.Failure;

			// Clearing init7 keeps the chosen branch on later Ticks instead of asking for priority
			// again.
			case BehaveResult.Running:
			init7 = false;
			return BehaveResult.Running;

		}

		return BehaveResult.Failure;
	}

	/// <summary>
	/// Resets both branches; the one that never ticked is skipped by its own rst flag.
	/// </summary>
	private void Reset7(Tree sender)
	{
		if (!rst7)
		{
			return;
		}

		init7 = true;
		idx7 = 0;
		Reset4(sender);
		Reset8(sender);
		rst7 = false;
	}

	private bool rst8 = false;

	/// <summary>
	/// Second branch of Tick7: the same StartAnimationAction ID as Tick4, but with "Attack2" as the
	/// string parameter.
	/// </summary>
	private BehaveResult Tick8(Tree sender)
	{
		rst8 = true;
		SetActiveComponent(8);

		BehaveResult result = sender.TickAgent((int)BLBehaviourLibraryPets.ActionType.StartAnimationAction, init8, sender, "Attack2", 0);
		sender.LastTickedAction = (int)BLBehaviourLibraryPets.ActionType.StartAnimationAction;
		init8 = (result != BehaveResult.Running) ? true : false;

		if (result == BehaveResult.Success)
		{
			Reset8(sender);
			return BehaveResult.Success;
		}
		else
		{
			if (result == BehaveResult.Failure)
			{
				Reset8(sender);
				return BehaveResult.Failure;
			}
		}

		return BehaveResult.Running;
	}

	private void Reset8(Tree sender)
	{
		if (!rst8)
		{
			return;
		}

		init8 = true;
		sender.ResetAgent((int)BLBehaviourLibraryPets.ActionType.StartAnimationAction, sender, "Attack2", 0);
		rst8 = false;
	}
}
