/*
 * Runs a two-step behaviour tree sequence for one agent: action 20 with string "Fly", then action
 * 9 with float 1. Tick enters Tick0, which dispatches to Tick1 or Tick2 by idx0. Those call
 * sender.TickAgent with the node id, and TickAgent routes the id to a bound forward delegate or,
 * when none is bound, to sender.ActiveAgent. rst flags limit resets to nodes touched since their
 * last reset, and init flags make init forwards run once per activation.
 */
using System;
using Behave.Runtime;
public class BTBehaviourLibraryPetsT33 : Tree
{
	private float activeFloatParameter;

	private IAgent activeAgent;

	private object activeData;

	private Tree activeReferenceTree;

	private float lastTickTime;

	private int lastTicked;

	/// <summary>
	/// While Tick is running Tick0, Reset only sets resetRequest; Tick performs the deferred reset
	/// once Tick0 has returned.
	/// </summary>
	private bool tickActive;

	private bool resetRequest;

	private bool init;

	/// <summary>
	/// Forwards come in threes for ids 20 and 9: the first runs on a node's first tick, the second
	/// on every tick, the third on reset. Null means fall back to sender.ActiveAgent.
	/// </summary>
	private TickForward AIFStartAnimation;

	private TickForward ATFStartAnimation;

	private ResetForward ARFStartAnimation;

	private TickForward AIFEvadeTarget;

	private TickForward ATFEvadeTarget;

	private ResetForward ARFEvadeTarget;

	/// <summary>
	/// Sequence position Tick0 resumes at: 0 for Tick1, 1 for Tick2.
	/// </summary>
	private int idx0;

	/// <summary>
	/// rstN is set when node N is ticked and cleared by ResetN, so resets skip nodes that have not
	/// run.
	/// </summary>
	private bool rst0;

	private bool rst1;

	private bool rst2;

	private int activeComponent = -1;

	private int activeID = -1;

	private string activeStringParameter = "";

	private BLBehaviourLibraryPets.ContextType activeContext = BLBehaviourLibraryPets.ContextType.Unknown;

	private BLBehaviourLibraryPets.ActionType lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;

	private BLBehaviourLibraryPets.DecoratorType lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;

	/// <summary>
	/// initN is true when node N's next tick starts a new activation; it is false while the node
	/// returns Running.
	/// </summary>
	private bool init1 = true;

	private bool init2 = true;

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
			return "FLYING/DragonEvadeEnemyFly";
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

	public override bool Plugged
	{
		get
		{
			return true;
		}
		// Assigned values are ignored; the getter always reports true.
		set
		{
		}
	}

	/// <summary>
	/// Sets both init flags, calls Core.Init and passes the agent to base.Init; with reflectAgent
	/// true the agent is searched for forwards.
	/// </summary>
	internal BTBehaviourLibraryPetsT33(IAgent agent, bool reflectAgent)
	{
		this.init1 = true;
		this.init2 = true;
		Core.Init();
		base.Init(agent);
		if (reflectAgent)
		{
			this.ReflectForwards(agent);
		}
	}

	internal BTBehaviourLibraryPetsT33(IAgent agent) : this(agent, true)
	{
	}

	/// <summary>
	/// Only calls Core.Init, leaving every forward null until bound through Set*Forward.
	/// </summary>
	internal BTBehaviourLibraryPetsT33()
	{
		Core.Init();
	}

	private void SetActiveComponent(int id)
	{
		this.activeComponent = id;
		this.activeReferenceTree = null;
	}

	/// <summary>
	/// Agent and data are exposed only while Tick0 runs. A Reset requested during Tick0 is applied
	/// afterwards with the same arguments.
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
		// Cleared after Reset0 so the next activation starts from Unknown ids and context.
		this.lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
		this.lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
		this.activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
	}

	/// <summary>
	/// A Failure from a bound init forward on an init tick ends the call with Failure. Otherwise
	/// the tick forward runs, or sender.ActiveAgent.Tick if none is bound. Ids other than 9 and 20
	/// log an error and fail.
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
		default:
			Resources.LogError("Tree evaluation error: Invalid ID: " + id, new object[0]);
			result = BehaveResult.Failure;
			break;
		}
		this.activeID = -1;
		this.activeStringParameter = "";
		this.activeFloatParameter = 0f;
		return result;
	}

	/// <summary>
	/// Calls and returns after a bound reset forward; otherwise, including unknown ids, resets
	/// sender.ActiveAgent.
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
		case 20:
			if (this.ARFStartAnimation != null)
			{
				this.ARFStartAnimation(sender);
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
	/// Accepts only ids 9 and 20; any other id stores nothing and returns false. Null unbinds the
	/// forward.
	/// </summary>
	public override bool SetInitForward(int id, TickForward init)
	{
		if (id == 9)
		{
			this.AIFEvadeTarget = init;
		}
		else
		{
			if (id != 20)
			{
				return false;
			}
			this.AIFStartAnimation = init;
		}
		return true;
	}

	public override bool SetTickForward(int id, TickForward tick)
	{
		if (id == 9)
		{
			this.ATFEvadeTarget = tick;
		}
		else
		{
			if (id != 20)
			{
				return false;
			}
			this.ATFStartAnimation = tick;
		}
		return true;
	}

	public override bool SetResetForward(int id, ResetForward reset)
	{
		if (id == 9)
		{
			this.ARFEvadeTarget = reset;
		}
		else
		{
			if (id != 20)
			{
				return false;
			}
			this.ARFStartAnimation = reset;
		}
		return true;
	}

	/// <summary>
	/// A null target binds nothing; otherwise the base class looks up forwards on target by these
	/// names.
	/// </summary>
	public override void ReflectForwards(object target)
	{
		if (target != null)
		{
			base.ReflectForwards(target, 9, "EvadeTargetAction");
			base.ReflectForwards(target, 20, "StartAnimationAction");
		}
	}

	/// <summary>
	/// A Success advances idx0, and Failure rewinds the sequence. Example: Tick1 returns Success
	/// (idx0 0 to 1), then Tick2 is ticked in the same call; if it returns Running, the next Tick
	/// resumes at Tick2.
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
		// An idx0 past the last step is treated as finished: the sequence is rewound and succeeds.
		default:
			this.Reset0(sender);
			return BehaveResult.Success;
		}
		switch (result)
		{
		case BehaveResult.Success:
			this.idx0++;
			if (this.idx0 >= 2)
			{
				this.Reset0(sender);
				return BehaveResult.Success;
			}
			// idx0 is 1 here, so the second step starts in the same tick the first one finishes.
			if (this.idx0 - 1 == 0)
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
	/// Does nothing if nothing ran since the last reset; otherwise rewinds idx0 and resets both
	/// children.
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
		this.rst0 = false;
	}

	/// <summary>
	/// Ticks action 20 with string "Fly". init1 is false while it runs; a finished result resets
	/// the node before being returned.
	/// </summary>
	private BehaveResult Tick1(Tree sender)
	{
		this.rst1 = true;
		this.SetActiveComponent(1);
		BehaveResult behaveResult = sender.TickAgent(20, this.init1, sender, "Fly", 0f);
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
		sender.ResetAgent(20, sender, "Fly", 0f);
		this.rst1 = false;
	}

	/// <summary>
	/// Action 9 with float 1; its Success makes Tick0 finish with Success, and its Failure rewinds
	/// the sequence.
	/// </summary>
	private BehaveResult Tick2(Tree sender)
	{
		this.rst2 = true;
		this.SetActiveComponent(2);
		BehaveResult behaveResult = sender.TickAgent(9, this.init2, sender, "", 1f);
		sender.LastTickedAction = 9;
		this.init2 = (behaveResult != BehaveResult.Running);
		if (behaveResult == BehaveResult.Success)
		{
			this.Reset2(sender);
			return BehaveResult.Success;
		}
		if (behaveResult == BehaveResult.Failure)
		{
			this.Reset2(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	/// <summary>
	/// Passes the same id and parameters as Tick2 so the reset forward sees matching values.
	/// </summary>
	private void Reset2(Tree sender)
	{
		if (!this.rst2)
		{
			return;
		}
		this.init2 = true;
		sender.ResetAgent(9, sender, "", 1f);
		this.rst2 = false;
	}
}
