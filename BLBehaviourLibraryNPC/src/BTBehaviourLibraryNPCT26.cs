/*
 * Runs a three-step sequence for an agent: the Stop action (id 11), the StartAnimation action (id
 * 10) with string parameter "Idle", then the LookAtTarget action (id 6). Tick enters Tick0, which
 * picks the child by idx0. When a child succeeds, Tick0 goes straight on to the next child in the
 * same call. Each child calls TickAgent on the sender tree, which runs the bound init or tick
 * forward for that id or else the agent's own Tick. The Reset methods unwind started children
 * through ResetAgent. The agent, data and parameters are held in fields only during a call.
 */
using Behave.Runtime;

public class BTBehaviourLibraryNPCT26 : Tree
{
	private float activeFloatParameter;
	private IAgent activeAgent;
	private System.Object activeData;
	private Tree activeReferenceTree;
	private float lastTickTime;
	/// <summary>
	/// Written by both last-ticked setters, so the value comes from whichever of the two was set
	/// most recently.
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
	/// Records a Reset that arrived in the middle of a Tick; Tick carries it out after the sequence
	/// returns.
	/// </summary>
	private bool resetRequest;
	private bool init = false;
	private TickForward AIFStop;
	private TickForward ATFStop;
	private ResetForward ARFStop;
	private TickForward AIFStartAnimation;
	private TickForward ATFStartAnimation;
	private ResetForward ARFStartAnimation;
	private TickForward AIFLookAtTarget;
	private TickForward ATFLookAtTarget;
	private ResetForward ARFLookAtTarget;
	/// <summary>
	/// Per-child init flags. True makes the next TickAgent call for that child start with its init
	/// forward, and a flag stays false while the child returns Running.
	/// </summary>
	private bool init1 = true;
	private bool init2 = true;
	private bool init3 = true;
	/// <summary>
	/// Next child for Tick0: 0 is Stop, 1 is StartAnimation, 2 is LookAtTarget. Reset0 returns it
	/// to 0.
	/// </summary>
	private int idx0;
	/// <summary>
	/// Each flag is set when its node is ticked and cleared when the node is reset. Reset0 and the
	/// child Reset methods therefore only call ResetAgent for actions that actually started.
	/// </summary>
	private bool rst0 = false;
	private bool rst1 = false;
	private bool rst2 = false;
	private bool rst3 = false;

	/// <summary>
	/// Initialises the runtime and the base tree with the agent. When reflectAgent is true, it
	/// calls ReflectForwards on the agent straight away.
	/// </summary>
	internal BTBehaviourLibraryNPCT26(IAgent agent, bool reflectAgent)
	{
		Behave.Runtime.Core.Init();
		base.Init(agent);
		if (reflectAgent)
		{
			ReflectForwards(agent);
		}
	}

	internal BTBehaviourLibraryNPCT26(IAgent agent) : this(agent, true)
	{
	}

	/// <summary>
	/// Initialises only the runtime, without base.Init or reflection. Forwards stay unset until
	/// assigned.
	/// </summary>
	internal BTBehaviourLibraryNPCT26()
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
		get { return "NPC/MWarriorFacePlayer"; }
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
	/// Agent and data are visible through the properties only while Tick0 runs. A reset requested
	/// during that time runs after they are cleared, with the same agent and data passed in again.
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
	/// Called during a Tick, it only sets resetRequest. Otherwise it resets the sequence and clears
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
	/// On a first tick, an init forward returning Failure fails the action. Any other init result
	/// continues to the tick forward in the same call. With no tick forward bound, the sender's
	/// active agent ticks itself. An unknown id logs an error and yields Failure. String and float
	/// parameters are cleared again before returning.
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
			// Stop
			case 11:
				// -1- = StopAction
				if (init && AIFStop != null && AIFStop(sender) == BehaveResult.Failure)
				{
					result = BehaveResult.Failure;
				}
				else if (ATFStop != null)
				{
					result = ATFStop(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}

				break;
			// Animation
			case 10:
				// -2- = StartAnimationAction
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
			// LookAtPlayer
			case 6:
				// -3- = LookAtTargetAction
				if (init && AIFLookAtTarget != null && AIFLookAtTarget(sender) == BehaveResult.Failure)
				{
					result = BehaveResult.Failure;
				}
				else if (ATFLookAtTarget != null)
				{
					result = ATFLookAtTarget(sender);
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
	/// A bound reset forward handles the id and returns early. Otherwise, and for any unknown id,
	/// the sender's active agent resets itself.
	/// </summary>
	public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter)
	{
		activeID = id;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		switch (id)
		{
			// Stop
			case 11:
				// -1- = StopAction
				if (ARFStop != null)
				{
					ARFStop(sender);
					activeID = -1;
					return;
				}

				break;
			// Animation
			case 10:
				// -2- = StartAnimationAction
				if (ARFStartAnimation != null)
				{
					ARFStartAnimation(sender);
					activeID = -1;
					return;
				}

				break;
			// LookAtPlayer
			case 6:
				// -3- = LookAtTargetAction
				if (ARFLookAtTarget != null)
				{
					ARFLookAtTarget(sender);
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
	/// Returns true only for ids 11, 10 and 6. Any other id leaves the forwards untouched and
	/// returns false. A null init forward means TickAgent skips the init step.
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
			case 6:
				AIFLookAtTarget = init;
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
			case 6:
				ATFLookAtTarget = tick;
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
			case 6:
				ARFLookAtTarget = reset;
				break;
			default:
				return false;
		}

		return true;
	}

	/// Reflects the AI methods of an IAgent instance and assigns them to the corresponding tree component
	public override void ReflectForwards(System.Object target)
	{
		// A null target is ignored. Each call pairs an id that TickAgent dispatches on with an
		// action method name.
		if (target != null)
		{
			base.ReflectForwards(target, 11, "StopAction");
			base.ReflectForwards(target, 10, "StartAnimationAction");
			base.ReflectForwards(target, 6, "LookAtTargetAction");
		}
	}

	/// <summary>
	/// Example where every action succeeds at once: idx0 0 succeeds and becomes 1, and Tick0
	/// recurses. StartAnimation succeeds and idx0 becomes 2, so Tick0 recurses again. LookAtTarget
	/// succeeds and idx0 reaches 3, so Reset0 runs and Success is returned, all in one Tick. If
	/// StartAnimation returns Running instead, Running is returned with idx0 at 1, and the next
	/// Tick resumes there without repeating Stop.
	/// </summary>
	private BehaveResult Tick0(Tree sender)
	{
		rst0 = true;
		SetActiveComponent(0);
		// Sequence node '1'
		BehaveResult result0;
		switch (idx0)
		{
			case 0:
				result0 = Tick1(sender);
				break;
			case 1:
				result0 = Tick2(sender); 
				break;
			case 2:
				result0 = Tick3(sender); 
				break;
			// Only reached when idx0 is outside 0..2. The sequence is reset and counts as
			// complete.
			default:
				Reset0(sender);
				return BehaveResult.Success;
		}

		switch (result0)
		{
			case BehaveResult.Success:
				idx0++;
				if (idx0 >= 3)
				{
					Reset0(sender);
					return BehaveResult.Success;
				}

				// idx0 - 1 is the child that just succeeded. After child 0 or 1, the next child is
				// ticked at once by recursion, whose depth is bounded because idx0 only grows
				// until it reaches 3.
				switch (idx0 - 1)
				{
					case 0: return Tick0(sender);
					case 1: return Tick0(sender);
				}

				return BehaveResult.Running;
			// Any failing child resets the whole sequence, so the next Tick begins again with
			// Stop.
			case BehaveResult.Failure:
				Reset0(sender);
				return BehaveResult.Failure;
			default:
				return BehaveResult.Running;
		}
	}

	/// <summary>
	/// Skipped unless Tick0 ran since the last reset. A child that already reset itself on
	/// finishing has its flag cleared and is not reset again.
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
		Reset3(sender);
		rst0 = false;
	}

	private BehaveResult Tick1(Tree sender)
	{
		rst1 = true;
		SetActiveComponent(1);
		// -1- = StopAction
		BehaveResult result1 = sender.TickAgent(11, init1, sender, string.Empty, 0.0f);
		// Set on the sender tree after the action has returned.
		sender.LastTickedAction = 11;
		// While Stop returns Running, init1 stays false so the init forward is not run again.
		// Success or Failure re-arms it for a fresh start.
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
		// -1- = StopAction
		sender.ResetAgent(11, sender, string.Empty, 0.0f);
		rst1 = false;
	}

	private BehaveResult Tick2(Tree sender)
	{
		rst2 = true;
		SetActiveComponent(2);
		// -2- = StartAnimationAction
		BehaveResult result2 = sender.TickAgent(10, init2, sender, "Idle", 0.0f);
		sender.LastTickedAction = 10;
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
		// -2- = StartAnimationAction
		sender.ResetAgent(10, sender, "Idle", 0.0f);
		rst2 = false;
	}

	private BehaveResult Tick3(Tree sender)
	{
		rst3 = true;
		SetActiveComponent(3);
		// -3- = LookAtTargetAction
		BehaveResult result3 = sender.TickAgent(6, init3, sender, string.Empty, 0.0f);
		sender.LastTickedAction = 6;
		// Same rule as init1: false only while LookAtTarget is still running.
		init3 = (result3 != BehaveResult.Running);
		if (result3 == BehaveResult.Success)
		{
			Reset3(sender);
			return BehaveResult.Success;
		}
		else if (result3 == BehaveResult.Failure)
		{
			Reset3(sender);
			return BehaveResult.Failure;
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
		// -3- = LookAtTargetAction
		sender.ResetAgent(6, sender, string.Empty, 0.0f);
		rst3 = false;
	}
}
