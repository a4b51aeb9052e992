/*
 * Runs a two-step sequence for an agent: the StartAnimation action (id 10) with string parameter
 * "Run", then the EvadeTarget action (id 5). The sequence succeeds once both succeed and fails as
 * soon as either fails. Tick enters Tick0, which picks the child by idx0. Each child calls
 * TickAgent on the sender tree, which runs a bound init or tick forward for that id or else the
 * agent's own Tick. The Reset methods unwind started children through ResetAgent. The agent, data
 * and parameters sit in fields only for the length of a call, so forwards can read them back
 * through the properties.
 */
using Behave.Runtime;

public class BTBehaviourLibraryNPCT25 : Tree
{
	private float activeFloatParameter;
	private IAgent activeAgent;
	private System.Object activeData;
	private Tree activeReferenceTree;
	private float lastTickTime;
	/// <summary>
	/// Both the LastTickedAction and LastTickedDecorator setters write this field, so it holds the
	/// int value of whichever was set last.
	/// </summary>
	private int lastTicked;
	private int activeComponent = -1;
	private int activeID = -1;
	private string activeStringParameter = string.Empty;
	private BLBehaviourLibraryNPC.ContextType activeContext = BLBehaviourLibraryNPC.ContextType.Unknown;
	private BLBehaviourLibraryNPC.ActionType lastTickedAction = BLBehaviourLibraryNPC.ActionType.Unknown;
	private BLBehaviourLibraryNPC.DecoratorType lastTickedDecorator = BLBehaviourLibraryNPC.DecoratorType.Unknown;
	private bool tickActive;
	/// <summary>
	/// Set when Reset is called while a Tick is running; Tick performs that reset once its
	/// evaluation has finished.
	/// </summary>
	private bool resetRequest;
	private bool init = false;
	private TickForward AIFStartAnimation;
	private TickForward ATFStartAnimation;
	private ResetForward ARFStartAnimation;
	private TickForward AIFEvadeTarget;
	private TickForward ATFEvadeTarget;
	private ResetForward ARFEvadeTarget;
	/// <summary>
	/// One init flag per child. True means the next TickAgent call for that child runs its init
	/// forward first. A flag stays false while its child keeps returning Running.
	/// </summary>
	private bool init1 = true;
	private bool init2 = true;
	/// <summary>
	/// Child that Tick0 ticks next: 0 is StartAnimation, 1 is EvadeTarget. Reset0 sets it back to
	/// 0.
	/// </summary>
	private int idx0;
	/// <summary>
	/// Reset flags are set when the matching node is ticked and cleared by its Reset method. A
	/// Reset method therefore only calls ResetAgent for an action that was started since the last
	/// reset.
	/// </summary>
	private bool rst0 = false;
	private bool rst1 = false;
	private bool rst2 = false;

	/// <summary>
	/// Initialises the runtime and the base tree with the agent. When reflectAgent is true, it then
	/// calls ReflectForwards on the agent.
	/// </summary>
	internal BTBehaviourLibraryNPCT25(IAgent agent, bool reflectAgent)
	{
		Behave.Runtime.Core.Init();
		base.Init(agent);
		if (reflectAgent)
		{
			ReflectForwards(agent);
		}
	}

	internal BTBehaviourLibraryNPCT25(IAgent agent) : this(agent, true)
	{
	}

	/// <summary>
	/// Initialises only the runtime. base.Init is not called and no forwards are reflected, so
	/// forwards stay unset until a Set method or ReflectForwards assigns them.
	/// </summary>
	internal BTBehaviourLibraryNPCT25()
	{
		Behave.Runtime.Core.Init();
	}

	/// Returns the global action list of the library where this tree belongs
	public override System.Type LibraryActions
	{
		get { return typeof(BLBehaviourLibraryNPC.ActionType); }
	}

	/// Sets the active context of the tree when evaluating a decorator
	public override int ActiveContext
	{
		set { activeContext = (BLBehaviourLibraryNPC.ContextType)value; }
	}

	/// Returns the reevaluation frequency for the tree (in seconds)
	public override float Frequency
	{
		get { return 1.0f; }
	}

	public override string ActiveStringParameter
	{
		get { return activeStringParameter; }
	}

	public override float ActiveFloatParameter
	{
		get { return activeFloatParameter; }
	}

	public override IAgent ActiveAgent
	{
		get { return activeAgent; }
	}

	public override System.Object ActiveData
	{
		get { return activeData; }
	}

	public override int LastTickedAction
	{
		set
		{
			lastTickedAction = (BLBehaviourLibraryNPC.ActionType)value;
			lastTicked = (int)lastTickedAction;
		}
	}

	public override int LastTickedDecorator
	{
		set
		{
			lastTickedDecorator = (BLBehaviourLibraryNPC.DecoratorType)value;
			lastTicked = (int)lastTickedDecorator;
		}
	}

	public override string Name
	{
		get { return "NPC/MWarriorEvade"; }
	}

	public override string ToString()
	{
		return Name;
	}

	public override int ActiveComponent
	{
		get { return activeComponent; }
	}

	public override Tree ActiveReferenceTree
	{
		get { return activeReferenceTree; }
	}

	public override byte[] AssetData
	{
		get { return null; }
	}

	public override bool Plugged
	{
		get { return true; }
		set { }
	}

	/// Sets the index of the current tree component (used while using events)
	private void SetActiveComponent(int id)
	{
		activeComponent = id;
		activeReferenceTree = null;
	}

	/// <summary>
	/// Agent and data are stored only while the root sequence runs and are cleared afterwards. A
	/// Reset requested during Tick0 is applied here, after the fields are cleared, so it never
	/// interrupts the evaluation.
	/// </summary>
	public override BehaveResult Tick(IAgent agent, Tree sender, System.Object data)
	{
		tickActive = true;
		activeAgent = agent;
		activeData = data;
		lastTickTime = Resources.Time;
		BehaveResult result;
		result = Tick0(sender);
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
	/// During a Tick this only records the request. Otherwise it resets the sequence and returns
	/// the last ticked action, decorator and context to Unknown.
	/// </summary>
	public override void Reset(IAgent agent, Tree sender, System.Object data)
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
		lastTickedAction = BLBehaviourLibraryNPC.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibraryNPC.DecoratorType.Unknown;
		activeContext = BLBehaviourLibraryNPC.ContextType.Unknown;
	}

	/// <summary>
	/// On a first tick (init true), an init forward that returns Failure ends the action at once.
	/// Any other init result goes on to the tick forward in the same call. Without a tick forward,
	/// the sender's active agent ticks itself. An id with no case logs an error and fails. The
	/// parameters are readable through the properties only during this call.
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
			// &Animation
			case 10:
				// -1- = StartAnimationAction
				if (init && AIFStartAnimation != null && AIFStartAnimation(sender) == BehaveResult.Failure)
				{
					result = BehaveResult.Failure;
				}
				else if (ATFStartAnimation != null)
				{
					result = ATFStartAnimation(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}

				break;
			// &sel1
			case 5:
				// -1- = EvadeTargetAction
				if (init && AIFEvadeTarget != null && AIFEvadeTarget(sender) == BehaveResult.Failure)
				{
					result = BehaveResult.Failure;
				}
				else if (ATFEvadeTarget != null)
				{
					result = ATFEvadeTarget(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}

				break;
			default:
				// Should never happen: Invalid ID
				Resources.LogError("Tree evaluation error: Invalid ID: " + id);
				result = BehaveResult.Failure;
				break;
		}

		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0.0f;
		return result;
	}

	/// <summary>
	/// A bound reset forward replaces the agent's own Reset and returns early. An id without one,
	/// including an unknown id, falls through to sender.ActiveAgent.Reset.
	/// </summary>
	public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter)
	{
		activeID = id;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		switch (id)
		{
			// &Animation
			case 10:
				// -1- = StartAnimationAction
				if (ARFStartAnimation != null)
				{
					ARFStartAnimation(sender);
					activeID = -1;
					return;
				}

				break;
			// &sel1
			case 5:
				// -1- = EvadeTargetAction
				if (ARFEvadeTarget != null)
				{
					ARFEvadeTarget(sender);
					activeID = -1;
					return;
				}

				break;
		}

		sender.ActiveAgent.Reset(sender);
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0.0f;
	}

	/// <summary>
	/// Returns false for an id this tree has no action for, leaving every forward unchanged.
	/// Passing null clears the init step, so TickAgent goes straight to the tick forward or the
	/// agent.
	/// </summary>
	public override bool SetInitForward(int id, TickForward init)
	{
		switch (id)
		{
			case 10:
				AIFStartAnimation = init;
				break;
			case 5:
				AIFEvadeTarget = init;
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
			case 10:
				ATFStartAnimation = tick;
				break;
			case 5:
				ATFEvadeTarget = tick;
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
			case 10:
				ARFStartAnimation = reset;
				break;
			case 5:
				ARFEvadeTarget = reset;
				break;
			default:
				return false;
		}

		return true;
	}

	/// Reflects the AI methods of an IAgent instance and assigns them to the corresponding tree component
	public override void ReflectForwards(System.Object target)
	{
		if (target != null)
		{
			base.ReflectForwards(target, 10, "StartAnimationAction");
			base.ReflectForwards(target, 5, "EvadeTargetAction");
		}
	}

	/// <summary>
	/// Only one child is ticked per call, so success of StartAnimation returns Running and
	/// EvadeTarget starts on the next Tick. Example: on tick 1, idx0 is 0 and the child succeeds,
	/// so idx0 becomes 1 and the call returns Running. On tick 2, EvadeTarget succeeds, idx0
	/// becomes 2, Reset0 runs and the call returns Success. A Failure resets the whole sequence, so
	/// the next Tick starts at StartAnimation again.
	/// </summary>
	private BehaveResult Tick0(Tree sender)
	{
		rst0 = true;
		SetActiveComponent(0);
		// Sequence node '&'
		BehaveResult result0;
		switch (idx0)
		{
			case 0:
				result0 = Tick1(sender);
				break;
			case 1:
				result0 = Tick2(sender); 
				break;
			// Only reached when idx0 lies outside 0..1. The sequence is reset and reported as
			// done.
			default:
				Reset0(sender);
				return BehaveResult.Success;
		}

		switch (result0)
		{
			case BehaveResult.Success:
				idx0++;
				if (idx0 >= 2)
				{
					Reset0(sender);
					return BehaveResult.Success;
				}

				return BehaveResult.Running;
			case BehaveResult.Failure:
				Reset0(sender);
				return BehaveResult.Failure;
			default:
				return BehaveResult.Running;
		}
	}

	/// <summary>
	/// Skipped unless Tick0 has run since the last reset. A child that just finished has already
	/// reset itself and cleared its flag, so it is not reset twice.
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
		rst0 = false;
	}

	private BehaveResult Tick1(Tree sender)
	{
		rst1 = true;
		SetActiveComponent(1);
		// -1- = StartAnimationAction
		BehaveResult result1 = sender.TickAgent(10, init1, sender, "Run", 0.0f);
		// Recorded on the sender tree after the action returns.
		sender.LastTickedAction = 10;
		// Running keeps init1 false, so the next call continues the action without its init
		// forward. Success or Failure makes the next call a fresh start.
		init1 = (result1 != BehaveResult.Running);
		if (result1 == BehaveResult.Success)
		{
			Reset1(sender);
			return BehaveResult.Success;
		}
		else if (result1 == BehaveResult.Failure)
		{
			Reset1(sender);
			return BehaveResult.Failure;
		}

		return BehaveResult.Running;
	}

	private void Reset1(Tree sender)
	{
		if (!rst1)
		{
			return;
		}

		init1 = true;
		// -1- = StartAnimationAction
		sender.ResetAgent(10, sender, "Run", 0.0f);
		rst1 = false;
	}

	private BehaveResult Tick2(Tree sender)
	{
		rst2 = true;
		SetActiveComponent(2);
		// -1- = EvadeTargetAction
		BehaveResult result2 = sender.TickAgent(5, init2, sender, string.Empty, 0.0f);
		sender.LastTickedAction = 5;
		// EvadeTarget gets no string parameter; its init flag follows the same rule as init1.
		init2 = (result2 != BehaveResult.Running);
		if (result2 == BehaveResult.Success)
		{
			Reset2(sender);
			return BehaveResult.Success;
		}
		else if (result2 == BehaveResult.Failure)
		{
			Reset2(sender);
			return BehaveResult.Failure;
		}

		return BehaveResult.Running;
	}

	private void Reset2(Tree sender)
	{
		if (!rst2)
		{
			return;
		}

		init2 = true;
		// -1- = EvadeTargetAction
		sender.ResetAgent(5, sender, string.Empty, 0.0f);
		rst2 = false;
	}
}
