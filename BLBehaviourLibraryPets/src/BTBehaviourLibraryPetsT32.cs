/*
 * Runs a fixed behaviour tree sequence for one agent. The steps are action 20 with string "Run",
 * then decorator 28 (float 1) guarding action 9, then action 14, then action 11. Tick enters
 * Tick0, whose child methods call back into sender.TickAgent with a node id, and TickAgent routes
 * that id to a bound forward delegate or, when none is bound, to sender.ActiveAgent. Each node
 * sets an rst flag when ticked so its Reset method only acts on nodes touched since their last
 * reset. Its init flag makes the init forward run once per activation. Forwards are bound through
 * ReflectForwards or the Set*Forward methods.
 */
using System;
using Behave.Runtime;
public class BTBehaviourLibraryPetsT32 : Tree
{
	/// <summary>
	/// Float argument of the node being ticked or reset, set by TickAgent and ResetAgent and
	/// readable by forwards through ActiveFloatParameter during that call.
	/// </summary>
	private float activeFloatParameter;

	private IAgent activeAgent;

	private object activeData;

	private Tree activeReferenceTree;

	private float lastTickTime;

	private int lastTicked;

	/// <summary>
	/// While Tick is running Tick0, Reset only records resetRequest; Tick then performs the
	/// deferred reset after Tick0 returns, so the tree is never rewound in the middle of its own
	/// tick.
	/// </summary>
	private bool tickActive;

	private bool resetRequest;

	private bool init;

	/// <summary>
	/// Forwards come in threes per node id: the first runs on a node's first tick, the second on
	/// every tick, the third on reset. Each stays null until bound, and null makes TickAgent and
	/// ResetAgent fall back to sender.ActiveAgent.
	/// </summary>
	private TickForward AIFStartAnimation;

	private TickForward ATFStartAnimation;

	private ResetForward ARFStartAnimation;

	private TickForward AIFEvadeTarget;

	private TickForward ATFEvadeTarget;

	private ResetForward ARFEvadeTarget;

	private TickForward AIFJump;

	private TickForward ATFJump;

	private ResetForward ARFJump;

	private TickForward AIFFly;

	private TickForward ATFFly;

	private ResetForward ARFFly;

	private TickForward DIFDuration;

	private TickForward DTFDuration;

	private ResetForward DRFDuration;

	/// <summary>
	/// Sequence position Tick0 resumes at, 0 to 3; Reset0 rewinds it to 0.
	/// </summary>
	private int idx0;

	/// <summary>
	/// rstN is set when node N is ticked and cleared by ResetN, so a reset skips nodes that have
	/// not run since their last reset.
	/// </summary>
	private bool rst0;

	private bool rst1;

	private bool rst2;

	private bool rst3;

	private bool rst4;

	private bool rst5;

	/// <summary>
	/// Stays -1 until the first tick; afterwards it holds the index of the node last entered.
	/// </summary>
	private int activeComponent = -1;

	private int activeID = -1;

	private string activeStringParameter = "";

	private BLBehaviourLibraryPets.ContextType activeContext = BLBehaviourLibraryPets.ContextType.Unknown;

	private BLBehaviourLibraryPets.ActionType lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;

	private BLBehaviourLibraryPets.DecoratorType lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;

	/// <summary>
	/// initN is true when node N's next tick starts a new activation, so the init forward is
	/// called; it is false while the node keeps returning Running.
	/// </summary>
	private bool init1 = true;

	private bool init2 = true;

	private bool init3 = true;

	private bool init4 = true;

	private bool init5 = true;

	public override Type LibraryActions
	{
		get
		{
			return typeof(BLBehaviourLibraryPets.ActionType);
		}
	}

	public override int ActiveContext
	{
		set
		{
			this.activeContext = (BLBehaviourLibraryPets.ContextType)value;
		}
	}

	public override float Frequency
	{
		get
		{
			return 3f;
		}
	}

	public override string ActiveStringParameter
	{
		get
		{
			return this.activeStringParameter;
		}
	}

	public override float ActiveFloatParameter
	{
		get
		{
			return this.activeFloatParameter;
		}
	}

	public override IAgent ActiveAgent
	{
		get
		{
			return this.activeAgent;
		}
	}

	public override object ActiveData
	{
		get
		{
			return this.activeData;
		}
	}

	public override int LastTickedAction
	{
		set
		{
			// Writes the id to both the enum field and lastTicked, so lastTicked holds whichever
			// action or decorator id was set most recently.
			this.lastTickedAction = (BLBehaviourLibraryPets.ActionType)value;
			this.lastTicked = (int)this.lastTickedAction;
		}
	}

	public override int LastTickedDecorator
	{
		set
		{
			this.lastTickedDecorator = (BLBehaviourLibraryPets.DecoratorType)value;
			this.lastTicked = (int)this.lastTickedDecorator;
		}
	}

	public override string Name
	{
		get
		{
			return "FLYING/DragonEvadeEnemy";
		}
	}

	public override string ToString()
	{
		return this.Name;
	}

	public override int ActiveComponent
	{
		get
		{
			return this.activeComponent;
		}
	}

	public override Tree ActiveReferenceTree
	{
		get
		{
			return this.activeReferenceTree;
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
	/// Always reports true; assigned values are ignored.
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
	/// Sets every initN flag, calls Core.Init and passes the agent to base.Init; with reflectAgent
	/// true the agent is then searched for forwards through ReflectForwards.
	/// </summary>
	internal BTBehaviourLibraryPetsT32(IAgent agent, bool reflectAgent)
	{
		this.init1 = true;
		this.init2 = true;
		this.init3 = true;
		this.init4 = true;
		this.init5 = true;
		Core.Init();
		base.Init(agent);
		if (reflectAgent)
		{
			this.ReflectForwards(agent);
		}
	}

	internal BTBehaviourLibraryPetsT32(IAgent agent) : this(agent, true)
	{
	}

	/// <summary>
	/// Only calls Core.Init: no agent goes to base.Init and no forwards are bound, so nodes tick
	/// sender.ActiveAgent until Set*Forward binds something.
	/// </summary>
	internal BTBehaviourLibraryPetsT32()
	{
		Core.Init();
	}

	/// <summary>
	/// Records the index of the node being entered and drops any reference tree, since no node here
	/// delegates to one.
	/// </summary>
	private void SetActiveComponent(int id)
	{
		this.activeComponent = id;
		this.activeReferenceTree = null;
	}

	/// <summary>
	/// Agent and data are exposed through ActiveAgent and ActiveData only while Tick0 runs. A Reset
	/// requested during Tick0 is applied afterwards with the same arguments.
	/// </summary>
	public override BehaveResult Tick(IAgent agent, Tree sender, object data)
	{
		this.tickActive = true;
		this.activeAgent = agent;
		this.activeData = data;
		this.lastTickTime = Resources.Time;
		BehaveResult result = this.Tick0(sender);
		this.activeData = null;
		this.activeAgent = null;
		this.tickActive = false;
		if (this.resetRequest)
		{
			this.Reset(agent, sender, data);
		}
		return result;
	}

	public override void Reset(IAgent agent, Tree sender, object data)
	{
		if (this.tickActive)
		{
			this.resetRequest = true;
			return;
		}
		this.resetRequest = false;
		this.activeAgent = agent;
		this.activeData = data;
		this.Reset0(sender);
		this.activeData = null;
		this.activeAgent = null;
		// Cleared after Reset0, so the last-ticked ids and context start from Unknown on the next
		// activation.
		this.lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
		this.lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
		this.activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
	}

	/// <summary>
	/// When init is true and an init forward is bound, a Failure from it ends the call with
	/// Failure. Any other init result falls through to the tick forward, or to
	/// sender.ActiveAgent.Tick if none is bound. Example: id 14, init true, init forward returns
	/// Success, tick forward returns Running, so the result is Running. Unknown ids log an error
	/// and fail.
	/// </summary>
	public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter)
	{
		BehaveResult result = BehaveResult.Success;
		this.activeID = id;
		this.init = init;
		this.activeStringParameter = stringParameter;
		this.activeFloatParameter = floatParameter;
		switch (id)
		{
		case 9:
			if (init && this.AIFEvadeTarget != null && this.AIFEvadeTarget(sender) == BehaveResult.Failure)
			{
				result = BehaveResult.Failure;
			}
			else if (this.ATFEvadeTarget != null)
			{
				result = this.ATFEvadeTarget(sender);
			}
			else
			{
				result = sender.ActiveAgent.Tick(sender);
			}
			break;
		case 11:
			if (init && this.AIFFly != null && this.AIFFly(sender) == BehaveResult.Failure)
			{
				result = BehaveResult.Failure;
			}
			else if (this.ATFFly != null)
			{
				result = this.ATFFly(sender);
			}
			else
			{
				result = sender.ActiveAgent.Tick(sender);
			}
			break;
		case 14:
			if (init && this.AIFJump != null && this.AIFJump(sender) == BehaveResult.Failure)
			{
				result = BehaveResult.Failure;
			}
			else if (this.ATFJump != null)
			{
				result = this.ATFJump(sender);
			}
			else
			{
				result = sender.ActiveAgent.Tick(sender);
			}
			break;
		case 20:
			if (init && this.AIFStartAnimation != null && this.AIFStartAnimation(sender) == BehaveResult.Failure)
			{
				result = BehaveResult.Failure;
			}
			else if (this.ATFStartAnimation != null)
			{
				result = this.ATFStartAnimation(sender);
			}
			else
			{
				result = sender.ActiveAgent.Tick(sender);
			}
			break;
		case 28:
			if (init && this.DIFDuration != null && this.DIFDuration(sender) == BehaveResult.Failure)
			{
				result = BehaveResult.Failure;
			}
			else if (this.DTFDuration != null)
			{
				result = this.DTFDuration(sender);
			}
			else
			{
				result = sender.ActiveAgent.Tick(sender);
			}
			break;
		default:
			Resources.LogError("Tree evaluation error: Invalid ID: " + id, new object[0]);
			result = BehaveResult.Failure;
			break;
		}
		// Cleared so the id and parameters are visible to forwards only during the call.
		this.activeID = -1;
		this.activeStringParameter = "";
		this.activeFloatParameter = 0f;
		return result;
	}

	/// <summary>
	/// With a reset forward bound for id, calls it and returns at once; otherwise, including for
	/// unknown ids, resets sender.ActiveAgent.
	/// </summary>
	public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter)
	{
		this.activeID = id;
		this.activeStringParameter = stringParameter;
		this.activeFloatParameter = floatParameter;
		switch (id)
		{
		case 9:
			if (this.ARFEvadeTarget != null)
			{
				this.ARFEvadeTarget(sender);
				this.activeID = -1;
				return;
			}
			break;
		case 11:
			if (this.ARFFly != null)
			{
				this.ARFFly(sender);
				this.activeID = -1;
				return;
			}
			break;
		case 14:
			if (this.ARFJump != null)
			{
				this.ARFJump(sender);
				this.activeID = -1;
				return;
			}
			break;
		case 20:
			if (this.ARFStartAnimation != null)
			{
				this.ARFStartAnimation(sender);
				this.activeID = -1;
				return;
			}
			break;
		case 28:
			if (this.DRFDuration != null)
			{
				this.DRFDuration(sender);
				this.activeID = -1;
				return;
			}
			break;
		}
		sender.ActiveAgent.Reset(sender);
		this.activeID = -1;
		this.activeStringParameter = "";
		this.activeFloatParameter = 0f;
	}

	/// <summary>
	/// Stores nothing and returns false for ids other than 9, 11, 14, 20 and 28; passing null
	/// unbinds that forward.
	/// </summary>
	public override bool SetInitForward(int id, TickForward init)
	{
		switch (id)
		{
		case 9:
			this.AIFEvadeTarget = init;
			break;
		case 11:
			this.AIFFly = init;
			break;
		case 14:
			this.AIFJump = init;
			break;
		case 20:
			this.AIFStartAnimation = init;
			break;
		case 28:
			this.DIFDuration = init;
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
		case 9:
			this.ATFEvadeTarget = tick;
			break;
		case 11:
			this.ATFFly = tick;
			break;
		case 14:
			this.ATFJump = tick;
			break;
		case 20:
			this.ATFStartAnimation = tick;
			break;
		case 28:
			this.DTFDuration = tick;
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
		case 9:
			this.ARFEvadeTarget = reset;
			break;
		case 11:
			this.ARFFly = reset;
			break;
		case 14:
			this.ARFJump = reset;
			break;
		case 20:
			this.ARFStartAnimation = reset;
			break;
		case 28:
			this.DRFDuration = reset;
			break;
		default:
			return false;
		}
		return true;
	}

	/// <summary>
	/// Asks the base class to bind forwards for each of the five node ids, looked up on target by
	/// the given names; a null target binds nothing.
	/// </summary>
	public override void ReflectForwards(object target)
	{
		if (target != null)
		{
			base.ReflectForwards(target, 9, "EvadeTargetAction");
			base.ReflectForwards(target, 11, "FlyAction");
			base.ReflectForwards(target, 14, "JumpAction");
			base.ReflectForwards(target, 20, "StartAnimationAction");
			base.ReflectForwards(target, 28, "DurationDecorator");
		}
	}

	/// <summary>
	/// A Success advances idx0 and recurses, so the next child starts in the same tick. Running
	/// returns with idx0 kept, and Failure resets the whole sequence. Example: Tick1 succeeds (idx0
	/// 0 to 1), Tick2 returns Running, so Tick0 returns Running and the next Tick resumes at Tick2.
	/// </summary>
	private BehaveResult Tick0(Tree sender)
	{
		this.rst0 = true;
		this.SetActiveComponent(0);
		BehaveResult result;
		switch (this.idx0)
		{
		case 0:
			result = this.Tick1(sender);
			break;
		case 1:
			result = this.Tick2(sender);
			break;
		case 2:
			result = this.Tick4(sender);
			break;
		case 3:
			result = this.Tick5(sender);
			break;
		// An idx0 outside 0 to 3 is treated as finished: the sequence is rewound and reports
		// Success.
		default:
			this.Reset0(sender);
			return BehaveResult.Success;
		}
		switch (result)
		{
		case BehaveResult.Success:
			this.idx0++;
			if (this.idx0 >= 4)
			{
				this.Reset0(sender);
				return BehaveResult.Success;
			}
			// After the bound check idx0 is 1 to 3, so idx0 - 1 is 0 to 2 and one of these tests
			// holds, ticking the next child immediately.
			if (this.idx0 - 1 == 0)
			{
				return this.Tick0(sender);
			}
			if (this.idx0 - 1 == 1)
			{
				return this.Tick0(sender);
			}
			if (this.idx0 - 1 == 2)
			{
				return this.Tick0(sender);
			}
			if (this.idx0 - 1 == 3)
			{
				return this.Tick0(sender);
			}
			return BehaveResult.Running;
		case BehaveResult.Failure:
			this.Reset0(sender);
			return BehaveResult.Failure;
		default:
			return BehaveResult.Running;
		}
	}

	/// <summary>
	/// Does nothing when nothing has run since the last reset; otherwise rewinds idx0 and resets
	/// each child, each guarded by its own rst flag.
	/// </summary>
	private void Reset0(Tree sender)
	{
		if (!this.rst0)
		{
			return;
		}
		this.idx0 = 0;
		this.Reset1(sender);
		this.Reset2(sender);
		this.Reset4(sender);
		this.Reset5(sender);
		this.rst0 = false;
	}

	/// <summary>
	/// Ticks action 20 with string "Run". init1 is false while it runs, so the init forward fires
	/// only on its first tick; a finished result resets the node before being passed up.
	/// </summary>
	private BehaveResult Tick1(Tree sender)
	{
		this.rst1 = true;
		this.SetActiveComponent(1);
		BehaveResult behaveResult = sender.TickAgent(20, this.init1, sender, "Run", 0f);
		sender.LastTickedAction = 20;
		this.init1 = (behaveResult != BehaveResult.Running);
		if (behaveResult == BehaveResult.Success)
		{
			this.Reset1(sender);
			return BehaveResult.Success;
		}
		if (behaveResult == BehaveResult.Failure)
		{
			this.Reset1(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	private void Reset1(Tree sender)
	{
		if (!this.rst1)
		{
			return;
		}
		this.init1 = true;
		sender.ResetAgent(20, sender, "Run", 0f);
		this.rst1 = false;
	}

	/// <summary>
	/// Decorator 28 with float 1 guards action 9 (Tick3). Decorator Success ticks the child and
	/// passes up its result. Decorator Failure becomes Success, so the sequence moves to Tick4
	/// without the child. Decorator Running still ticks the child, but a finished child is only
	/// reset while this node stays Running.
	/// </summary>
	private BehaveResult Tick2(Tree sender)
	{
		this.rst2 = true;
		this.SetActiveComponent(2);
		BehaveResult behaveResult = sender.TickAgent(28, this.init2, sender, "", 1f);
		sender.LastTickedDecorator = 28;
		switch (behaveResult)
		{
		case BehaveResult.Success:
			switch (this.Tick3(sender))
			{
			case BehaveResult.Success:
				this.Reset2(sender);
				return BehaveResult.Success;
			case BehaveResult.Failure:
				this.Reset2(sender);
				return BehaveResult.Failure;
			default:
				// Keeps init2 false so the decorator's init forward is not rerun next tick.
				this.init2 = false;
				return BehaveResult.Running;
			}
		case BehaveResult.Failure:
			this.Reset2(sender);
			return BehaveResult.Success;
		default:
			switch (this.Tick3(sender))
			{
			case BehaveResult.Success:
			case BehaveResult.Failure:
				// Only the child is reset, so it starts a fresh activation next tick while the
				// decorator keeps running.
				this.Reset3(sender);
				break;
			}
			this.init2 = false;
			return BehaveResult.Running;
		}
	}

	/// <summary>
	/// Resets the decorator first, then its child.
	/// </summary>
	private void Reset2(Tree sender)
	{
		if (!this.rst2)
		{
			return;
		}
		this.init2 = true;
		sender.ResetAgent(28, sender, "", 1f);
		this.Reset3(sender);
		this.rst2 = false;
	}

	/// <summary>
	/// Action 9 with float 1, reached only through Tick2.
	/// </summary>
	private BehaveResult Tick3(Tree sender)
	{
		this.rst3 = true;
		this.SetActiveComponent(3);
		BehaveResult behaveResult = sender.TickAgent(9, this.init3, sender, "", 1f);
		sender.LastTickedAction = 9;
		this.init3 = (behaveResult != BehaveResult.Running);
		if (behaveResult == BehaveResult.Success)
		{
			this.Reset3(sender);
			return BehaveResult.Success;
		}
		if (behaveResult == BehaveResult.Failure)
		{
			this.Reset3(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	private void Reset3(Tree sender)
	{
		if (!this.rst3)
		{
			return;
		}
		this.init3 = true;
		sender.ResetAgent(9, sender, "", 1f);
		this.rst3 = false;
	}

	/// <summary>
	/// Action 14 with float 0, the third sequence step; same init and reset handling as Tick1.
	/// </summary>
	private BehaveResult Tick4(Tree sender)
	{
		this.rst4 = true;
		this.SetActiveComponent(4);
		BehaveResult behaveResult = sender.TickAgent(14, this.init4, sender, "", 0f);
		sender.LastTickedAction = 14;
		this.init4 = (behaveResult != BehaveResult.Running);
		if (behaveResult == BehaveResult.Success)
		{
			this.Reset4(sender);
			return BehaveResult.Success;
		}
		if (behaveResult == BehaveResult.Failure)
		{
			this.Reset4(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	private void Reset4(Tree sender)
	{
		if (!this.rst4)
		{
			return;
		}
		this.init4 = true;
		sender.ResetAgent(14, sender, "", 0f);
		this.rst4 = false;
	}

	/// <summary>
	/// Action 11 with float 0, the last sequence step; its Success makes Tick0 finish with Success.
	/// </summary>
	private BehaveResult Tick5(Tree sender)
	{
		this.rst5 = true;
		this.SetActiveComponent(5);
		BehaveResult behaveResult = sender.TickAgent(11, this.init5, sender, "", 0f);
		sender.LastTickedAction = 11;
		this.init5 = (behaveResult != BehaveResult.Running);
		if (behaveResult == BehaveResult.Success)
		{
			this.Reset5(sender);
			return BehaveResult.Success;
		}
		if (behaveResult == BehaveResult.Failure)
		{
			this.Reset5(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	private void Reset5(Tree sender)
	{
		if (!this.rst5)
		{
			return;
		}
		this.init5 = true;
		sender.ResetAgent(11, sender, "", 0f);
		this.rst5 = false;
	}
}
