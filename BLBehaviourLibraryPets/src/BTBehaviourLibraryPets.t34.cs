/*
 * Runs a behaviour tree whose root sequence plays a start animation, seeks the player, and then
 * passes through a decorator that guards an inner sequence of Jump followed by Fly. Tick binds the
 * agent and data for one pass and descends through the numbered TickN methods; each leaf calls
 * sender.TickAgent with a numeric id. TickAgent routes that id to an injected init, tick or reset
 * delegate, or falls back to the agent's own Tick or Reset. The idx fields keep each sequence's
 * position between ticks, and the rst flags let each ResetN undo only nodes that have ticked since
 * their last reset.
 */
using System;
using Behave.Runtime;

public class BTBehaviourLibraryPetsT34 : Behave.Runtime.Tree
{
	float activeFloatParameter;
	IAgent activeAgent;
	object activeData;
	Behave.Runtime.Tree activeReferenceTree;
	float lastTickTime;
	int lastTicked;
	/// <summary>
	/// True only while Tick runs. A Reset arriving in that window is recorded in resetRequest and
	/// carried out after the tick finishes.
	/// </summary>
	bool tickActive;
	bool resetRequest;
	bool init;

	/// <summary>
	/// Each action or decorator id has up to three delegates: init, tick and reset. A null delegate
	/// makes TickAgent or ResetAgent fall back to the agent.
	/// </summary>
	TickForward AIFStartAnimation;
	TickForward ATFStartAnimation;
	ResetForward ARFStartAnimation;
	TickForward AIFJump;
	TickForward ATFJump;
	ResetForward ARFJump;
	TickForward AIFFly;
	TickForward ATFFly;
	ResetForward ARFFly;
	TickForward AIFDragonSeekPlayer;
	TickForward ATFDragonSeekPlayer;
	ResetForward ARFDragonSeekPlayer;
	TickForward DIFIfPlayerHigh;
	TickForward DTFIfPlayerHigh;
	ResetForward DRFIfPlayerHigh;

	private int activeComponent = -1;
	private int activeID = -1;
	private string activeStringParameter = string.Empty;
	private BLBehaviourLibraryPets.ContextType activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
	private BLBehaviourLibraryPets.ActionType lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
	private BLBehaviourLibraryPets.DecoratorType lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;

	/// <summary>
	/// The init flags start true so that a node's first TickAgent call passes init=true. They go
	/// false while the node reports Running and return to true when the node finishes or is reset.
	/// </summary>
	private bool init1 = true;
	/// <summary>
	/// Holds the root sequence's current child, from 0 to 2. It persists across ticks, so a Running
	/// child is resumed rather than restarted.
	/// </summary>
	private int idx0;
	/// <summary>
	/// Each rst flag is set when its node ticks and cleared by its ResetN. Unvisited nodes are
	/// therefore skipped during a reset.
	/// </summary>
	private bool rst0;
	private bool rst1;
	private bool rst2;
	private bool rst3;
	private int idx4;
	private bool rst4;
	private bool rst5;
	private bool rst6;
	private bool init2 = true;
	private bool init3 = true;
	private bool init5 = true;
	private bool init6 = true;

	#region Initialization

	/// <summary>
	/// Core.Init runs before Init(agent), and forward reflection on the agent is optional.
	/// </summary>
	internal BTBehaviourLibraryPetsT34(Behave.Runtime.IAgent agent, bool reflectAgent) : base()
	{
		Behave.Runtime.Core.Init();
		this.Init(agent);
		if (reflectAgent) this.ReflectForwards(agent);
	}
	internal BTBehaviourLibraryPetsT34(Behave.Runtime.IAgent agent) : this(agent, true)
	{
	}
	internal BTBehaviourLibraryPetsT34() : base()
	{
		Behave.Runtime.Core.Init();
	}

	#endregion

	#region Properties

	public override Type LibraryActions { get { return typeof(BLBehaviourLibraryPets.ActionType); } }
	public override int ActiveContext { set { activeContext = (BLBehaviourLibraryPets.ContextType)value; } }
	public override float Frequency { get { return 3; } }
	public override string ActiveStringParameter { get { return activeStringParameter; } }
	public override float ActiveFloatParameter { get { return activeFloatParameter; } }
	public override IAgent ActiveAgent { get { return activeAgent; } }
	public override object ActiveData { get { return activeData; } }
	/// <summary>
	/// Stores the typed action and also mirrors it into the shared lastTicked int.
	/// LastTickedDecorator writes the same int, so lastTicked holds whichever was set most
	/// recently.
	/// </summary>
	public override int LastTickedAction { set { lastTickedAction = (BLBehaviourLibraryPets.ActionType)value; lastTicked = (int)lastTickedAction; } }
	public override int LastTickedDecorator { set { lastTickedDecorator = (BLBehaviourLibraryPets.DecoratorType)value; lastTicked = (int)lastTickedDecorator; } }
	public override string Name { get { return "FLYING/DragonFollowPlayer"; } }
	public override string ToString() { return Name; }
	public override int ActiveComponent { get { return activeComponent; } }
	public override Behave.Runtime.Tree ActiveReferenceTree { get { return activeReferenceTree; } }
	public override byte[] AssetData { get { return null; } }
	/// <summary>
	/// The setter discards its value, so Plugged always reads true.
	/// </summary>
	public override bool Plugged { get { return true; } set { ; } }

	#endregion

	void SetActiveComponent(int id)
	{
		activeComponent = id;
		activeReferenceTree = null;
	}

	/// <summary>
	/// The agent and data are exposed only for the duration of Tick0 and are cleared afterwards.
	/// The deferred reset runs after tickActive is false, so this Reset call is not deferred again.
	/// </summary>
	public override BehaveResult Tick(IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		tickActive = true;
		activeAgent = agent;
		activeData = data;

		lastTickTime = Resources.Time;
		BehaveResult result = Tick0(sender);

		activeData = null;
		activeAgent = null;
		tickActive = false;

		if (resetRequest) Reset(agent, sender, data);

		return result;
	}

	/// <summary>
	/// A call made during a tick only raises resetRequest. Otherwise it resets the whole tree and
	/// clears the last-ticked action, decorator and context.
	/// </summary>
	public override void Reset(IAgent agent, Behave.Runtime.Tree sender, object data)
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

	#region Nested I/O

	/// <summary>
	/// The init delegate is consulted only when init is true, and only its Failure result is acted
	/// on. For example, for id 20 with init true, a non-Failure result from AIFStartAnimation falls
	/// through to ATFStartAnimation in the same call, or to sender.ActiveAgent.Tick if that
	/// delegate is null. An unknown id logs an error and fails.
	/// </summary>
	public override BehaveResult TickAgent(int id, bool init, Behave.Runtime.Tree sender, string stringParameter, float floatParameter)
	{
		BehaveResult result = BehaveResult.Success;
		activeID = id;
		this.init = init;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;

		switch (id)
		{
			case 11:

				if (init && AIFFly != null && AIFFly(sender) == BehaveResult.Failure)
				{
					result = BehaveResult.Failure;
				}
				else if (ATFFly != null)
				{
					result = ATFFly(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			case 20:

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
			case 14:

				if (init && AIFJump != null && AIFJump(sender) == BehaveResult.Failure)
				{
					result = BehaveResult.Failure;
				}
				else if (ATFJump != null)
				{
					result = ATFJump(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			case 6:

				if (init && AIFDragonSeekPlayer != null && AIFDragonSeekPlayer(sender) == BehaveResult.Failure)
				{
					result = BehaveResult.Failure;
				}
				else if (ATFDragonSeekPlayer != null)
				{
					result = ATFDragonSeekPlayer(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			case 32:

				if (init && DIFIfPlayerHigh != null && DIFIfPlayerHigh(sender) == BehaveResult.Failure)
				{
					result = BehaveResult.Failure;
				}
				else if (DTFIfPlayerHigh != null)
				{
					result = DTFIfPlayerHigh(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			default: Behave.Runtime.Resources.LogError("Tree evaluation error: Invalid ID: " + id); result = BehaveResult.Failure; break;
		}

		// The id and parameters are cleared after dispatch, so the Active* properties are
		// meaningful only inside a forwarded call.
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0;
		return result;
	}
	/// <summary>
	/// A registered reset delegate handles the id and returns early. Without one, or for an id not
	/// listed here, the agent's own Reset is called.
	/// </summary>
	public override void ResetAgent(int id, Behave.Runtime.Tree sender, string stringParameter, float floatParameter)
	{
		activeID = id;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		switch (id)
		{
			case 11:
				if (ARFFly != null)
				{
					ARFFly(sender);
					activeID = -1;
					return;
				}
				break;
			case 20:
				if (ARFStartAnimation != null)
				{
					ARFStartAnimation(sender);
					activeID = -1;
					return;
				}
				break;
			case 14:
				if (ARFJump != null)
				{
					ARFJump(sender);
					activeID = -1;
					return;
				}
				break;
			case 6:
				if (ARFDragonSeekPlayer != null)
				{
					ARFDragonSeekPlayer(sender);
					activeID = -1;
					return;
				}
				break;
			case 32:
				if (DRFIfPlayerHigh != null)
				{
					DRFIfPlayerHigh(sender);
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

	#endregion

	#region Agent Injection

	/// <summary>
	/// Returns false for an id this tree does not use, leaving every delegate unchanged.
	/// SetTickForward and SetResetForward follow the same rule.
	/// </summary>
	public override bool SetInitForward(int id, Behave.Runtime.TickForward init)
	{
		switch (id)
		{
			case 11: AIFFly = init; break;
			case 20: AIFStartAnimation = init; break;
			case 14: AIFJump = init; break;
			case 6: AIFDragonSeekPlayer = init; break;
			case 32: DIFIfPlayerHigh = init; break;
			default: return false;
		}
		return true;
	}
	public override bool SetTickForward(int id, Behave.Runtime.TickForward tick)
	{
		switch (id)
		{
			case 11: ATFFly = tick; break;
			case 20: ATFStartAnimation = tick; break;
			case 14: ATFJump = tick; break;
			case 6: ATFDragonSeekPlayer = tick; break;
			case 32: DTFIfPlayerHigh = tick; break;
			default: return false;
		}
		return true;
	}
	public override bool SetResetForward(int id, Behave.Runtime.ResetForward reset)
	{
		switch (id)
		{
			case 11: ARFFly = reset; break;
			case 20: ARFStartAnimation = reset; break;
			case 14: ARFJump = reset; break;
			case 6: ARFDragonSeekPlayer = reset; break;
			case 32: DRFIfPlayerHigh = reset; break;
			default: return false;
		}
		return true;
	}
	/// <summary>
	/// A null target is ignored. Otherwise the named forwards are looked up for each of the five
	/// ids used here.
	/// </summary>
	public override void ReflectForwards(object target)
	{
		if (target == null) return;
		ReflectForwards(target, 20, "StartAnimationAction");

		ReflectForwards(target, 14, "JumpAction");

		ReflectForwards(target, 11, "FlyAction");

		ReflectForwards(target, 6, "DragonSeekPlayerAction");

		ReflectForwards(target, 32, "IfPlayerHighDecorator");
	}

	#endregion

	#region Tick Implementation

	/// <summary>
	/// This is the root sequence. Trace: with idx0 at 0, StartAnimation succeeds, idx0 becomes 1,
	/// and idx0-1 is 0, so Tick0 recurses and DragonSeekPlayer runs in the same tick. When
	/// DragonSeekPlayer succeeds, idx0 becomes 2 and idx0-1 is 1, so the call returns Running and
	/// IfPlayerHigh waits for the next tick.
	/// </summary>
	private BehaveResult Tick0(Behave.Runtime.Tree sender) // subtree 0: DragonFollowPlayer 
	{
		rst0 = true;
		SetActiveComponent(0);
		BehaveResult activeResult;
		// Sequence
		switch (idx0)
		{
			case 0: activeResult = Tick1(sender); break;
			case 1: activeResult = Tick2(sender); break;
			case 2: activeResult = Tick3(sender); break;
			// An index past the last child resets the sequence and reports Success.
			default: Reset0(sender); return BehaveResult.Success;
		}

		switch (activeResult)
		{
			case BehaveResult.Success:
				idx0++;
				if (idx0 >= 3) // last task
				{
					Reset0(sender);
					return BehaveResult.Success;
				}

				switch (idx0 - 1)
				{
					case 0: return Tick0(sender);
					default: return BehaveResult.Running;
				}
			case BehaveResult.Failure:
				// Any child failure rewinds the whole sequence to its first child.
				Reset0(sender);
				return BehaveResult.Failure;
			default:
				return BehaveResult.Running;
		}
	}

	/// <summary>
	/// Resets the children in order, and only if the root has ticked since its last reset.
	/// </summary>
	private void Reset0(Behave.Runtime.Tree sender)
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

	private BehaveResult Tick1(Behave.Runtime.Tree sender) // node 1: StartAnimation 
	{
		rst1 = true;
		SetActiveComponent(1);
		// StartAnimation is ticked with the string "Run", and Reset1 sends the same parameters, so
		// the agent sees matching values on tick and reset.
		BehaveResult activeResult = sender.TickAgent(20, init1, sender, "Run", 0);
		sender.LastTickedAction = 20;
		// Leaving Running, by success or failure, re-arms init1. The next activation is then
		// treated as a first call.
		init1 = activeResult == BehaveResult.Running ? false : true;
		switch (activeResult)
		{
			case BehaveResult.Success:
				Reset1(sender);
				return BehaveResult.Success;
			case BehaveResult.Failure:
				Reset1(sender);
				return BehaveResult.Failure;
			default:
				return BehaveResult.Running;
		}
	}

	private void Reset1(Behave.Runtime.Tree sender)
	{
		if (!rst1)
		{
			return;
		}

		init1 = true;
		sender.ResetAgent(20, sender, "Run", 0);
		rst1 = false;
	}

	private BehaveResult Tick2(Behave.Runtime.Tree sender) // node 2: DragonSeekPlayer 
	{
		rst2 = true;
		SetActiveComponent(2);
		// DragonSeekPlayer receives 20 as its float parameter on both tick and reset.
		BehaveResult activeResult = sender.TickAgent(6, init2, sender, string.Empty, 20f);
		sender.LastTickedAction = 6;
		init2 = activeResult == BehaveResult.Running ? false : true;
		switch (activeResult)
		{
			case BehaveResult.Success:
				Reset2(sender);
				return BehaveResult.Success;
			case BehaveResult.Failure:
				Reset2(sender);
				return BehaveResult.Failure;
			default:
				return BehaveResult.Running;
		}
	}

	private void Reset2(Behave.Runtime.Tree sender)
	{
		if (!rst2)
		{
			return;
		}

		init2 = true;
		sender.ResetAgent(6, sender, string.Empty, 20f);
		rst2 = false;
	}

	/// <summary>
	/// When the decorator succeeds, the inner Jump/Fly sequence is ticked and its Success or
	/// Failure is passed up. When the decorator fails, it resets and reports Success, so the root
	/// sequence completes without the jump. While the decorator is Running, the inner sequence is
	/// still ticked, and it is reset once it stops running.
	/// </summary>
	private BehaveResult Tick3(Behave.Runtime.Tree sender) // node 3: IfPlayerHigh 
	{
		rst3 = true;
		SetActiveComponent(3);
		BehaveResult activeResult = sender.TickAgent(32, init3, sender, string.Empty, 0);
		sender.LastTickedDecorator = 32;
		switch (activeResult)
		{
			case BehaveResult.Success:
				switch (Tick4(sender))
				{
					case BehaveResult.Success:
						Reset3(sender);
						return BehaveResult.Success;
					case BehaveResult.Failure:
						Reset3(sender);
						return BehaveResult.Failure;
				}
				// init3 is cleared only on paths that return Running. Paths that finish reset it
				// through Reset3 instead.
				init3 = false;
				return BehaveResult.Running;
			case BehaveResult.Failure:
				Reset3(sender);
				return BehaveResult.Success;
			default:
				if (Tick4(sender) != BehaveResult.Running) Reset4(sender);
				init3 = false;
				return BehaveResult.Running;
		}
	}

	/// <summary>
	/// Resetting the decorator also resets its inner sequence.
	/// </summary>
	private void Reset3(Behave.Runtime.Tree sender)
	{
		if (!rst3)
		{
			return;
		}

		init3 = true;
		sender.ResetAgent(32, sender, string.Empty, 0);
		Reset4(sender);
		rst3 = false;
	}

	/// <summary>
	/// After an increment that stays under 2, idx4 can only be 1. That makes idx4-1 equal to 0, so
	/// Jump's success always recurses to run Fly within the same tick.
	/// </summary>
	private BehaveResult Tick4(Behave.Runtime.Tree sender) // subtree 4 
	{
		rst4 = true;
		SetActiveComponent(4);
		BehaveResult activeResult;
		// Sequence
		switch (idx4)
		{
			case 0: activeResult = Tick5(sender); break;
			case 1: activeResult = Tick6(sender); break;
			default: Reset4(sender); return BehaveResult.Success;
		}

		switch (activeResult)
		{
			case BehaveResult.Success:
				idx4++;
				if (idx4 >= 2) // last task
				{
					Reset4(sender);
					return BehaveResult.Success;
				}

				switch (idx4 - 1)
				{
					case 0: return Tick4(sender);
					case 1: return Tick4(sender);
					default: return BehaveResult.Running;
				}
			case BehaveResult.Failure:
				// A Jump or Fly failure rewinds the inner sequence to Jump.
				Reset4(sender);
				return BehaveResult.Failure;
			default:
				return BehaveResult.Running;
		}
	}

	/// <summary>
	/// Only resets if ticked since the last reset. It returns idx4 to 0 and resets Jump and Fly.
	/// </summary>
	private void Reset4(Behave.Runtime.Tree sender)
	{
		if (!rst4)
		{
			return;
		}

		idx4 = 0;
		Reset5(sender);
		Reset6(sender);
		rst4 = false;
	}

	private BehaveResult Tick5(Behave.Runtime.Tree sender) // node 5: Jump 
	{
		rst5 = true;
		SetActiveComponent(5);
		BehaveResult activeResult = sender.TickAgent(14, init5, sender, string.Empty, 0);
		sender.LastTickedAction = 14;
		// Re-arms init5 whenever Jump stops reporting Running.
		init5 = activeResult == BehaveResult.Running ? false : true;
		switch (activeResult)
		{
			case BehaveResult.Success:
				Reset5(sender);
				return BehaveResult.Success;
			case BehaveResult.Failure:
				Reset5(sender);
				return BehaveResult.Failure;
			default:
				return BehaveResult.Running;
		}
	}

	private void Reset5(Behave.Runtime.Tree sender)
	{
		if (!rst5)
		{
			return;
		}

		init5 = true;
		sender.ResetAgent(14, sender, string.Empty, 0);
		rst5 = false;
	}

	private BehaveResult Tick6(Behave.Runtime.Tree sender) // node 6: Fly 
	{
		rst6 = true;
		SetActiveComponent(6);
		BehaveResult activeResult = sender.TickAgent(11, init6, sender, string.Empty, 0);
		sender.LastTickedAction = 11;
		// Fly follows the same init pattern, passing id 11 with empty parameters to both TickAgent
		// and ResetAgent.
		init6 = activeResult == BehaveResult.Running ? false : true;
		switch (activeResult)
		{
			case BehaveResult.Success:
				Reset6(sender);
				return BehaveResult.Success;
			case BehaveResult.Failure:
				Reset6(sender);
				return BehaveResult.Failure;
			default:
				return BehaveResult.Running;
		}
	}

	private void Reset6(Behave.Runtime.Tree sender)
	{
		if (!rst6)
		{
			return;
		}

		// Re-arms init6 before the agent reset, so the next Fly activation starts with init=true.
		init6 = true;
		sender.ResetAgent(11, sender, string.Empty, 0);
		rst6 = false;
	}
	#endregion
}
