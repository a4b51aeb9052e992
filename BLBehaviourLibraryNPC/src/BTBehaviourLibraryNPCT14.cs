/// <summary>
/// Runs a fixed behaviour tree for one agent. Tick starts a two-step sequence. The first step keeps
/// ticking the reference tree ref2 under the WhileTargetNotInRange decorator. The second step,
/// under WhileTargetInRange, runs ref6 under WhileHealth and then ref8 under WhileNotHealth. Each
/// numbered TickN/ResetN pair is one node, and ResetN acts only when its rstN flag shows the node
/// was ticked since the last reset. Decorator nodes get their result from sender's TickAgent, which
/// routes each id to a delegate registered through the Set*Forward methods or ReflectForwards, or
/// else to the agent's own Tick or Reset.
/// </summary>
public class BTBehaviourLibraryNPCT14 : Behave.Runtime.Tree
{
	/// <summary>
	/// Set by TickAgent and ResetAgent from the caller's float argument and cleared to 0
	/// afterwards, so ActiveFloatParameter is only meaningful while a forward is running.
	/// </summary>
	private float activeFloatParameter;
	/// <summary>
	/// Holds the agent only for the span of a Tick or Reset call; both clear it back to null before
	/// returning.
	/// </summary>
	private Behave.Runtime.IAgent activeAgent = null;
	private object activeData = null;
	private Behave.Runtime.Tree activeReferenceTree = null;

	/// <summary>
	/// Stamped from Behave.Runtime.Resources.Time at the start of every Tick.
	/// </summary>
	private float lastTickTime;

	/// <summary>
	/// Shared by both the LastTickedAction and LastTickedDecorator setters, so it holds whichever
	/// of the two was set most recently.
	/// </summary>
	private int lastTicked;

	/// <summary>
	/// True while Tick0 is running; Reset checks it to defer a reset requested from inside a tick.
	/// </summary>
	private bool tickActive = false;

	/// <summary>
	/// Set when Reset is called during a tick; Tick runs the deferred Reset once Tick0 has returned
	/// and tickActive is false again.
	/// </summary>
	private bool resetRequest = false;

	/// <summary>
	/// Each id handled by TickAgent owns three delegates here: one init and one tick forward
	/// (TickForward) and one reset forward (ResetForward). They are filled by SetInitForward,
	/// SetTickForward and SetResetForward, and null means the call falls back to the agent.
	/// </summary>
	private Behave.Runtime.TickForward AIFStop;
	private Behave.Runtime.TickForward ATFStop;
	private Behave.Runtime.ResetForward ARFStop;
	private Behave.Runtime.TickForward AIFStartAnimation;
	private Behave.Runtime.TickForward ATFStartAnimation;
	private Behave.Runtime.ResetForward ARFStartAnimation;
	private Behave.Runtime.TickForward AIFWait;
	private Behave.Runtime.TickForward ATFWait;
	private Behave.Runtime.ResetForward ARFWait;
	private Behave.Runtime.TickForward AIFWalkRandomDir;
	private Behave.Runtime.TickForward ATFWalkRandomDir;
	private Behave.Runtime.ResetForward ARFWalkRandomDir;
	private Behave.Runtime.TickForward AIFSeekTarget;
	private Behave.Runtime.TickForward ATFSeekTarget;
	private Behave.Runtime.ResetForward ARFSeekTarget;
	private Behave.Runtime.TickForward AIFAttack;
	private Behave.Runtime.TickForward ATFAttack;
	private Behave.Runtime.ResetForward ARFAttack;
	private Behave.Runtime.TickForward AIFEvadeTarget;
	private Behave.Runtime.TickForward ATFEvadeTarget;
	private Behave.Runtime.ResetForward ARFEvadeTarget;
	private Behave.Runtime.TickForward DIFDuration;
	private Behave.Runtime.TickForward DTFDuration;
	private Behave.Runtime.ResetForward DRFDuration;
	private Behave.Runtime.TickForward DIFWhileTargetNotInRange;
	private Behave.Runtime.TickForward DTFWhileTargetNotInRange;
	private Behave.Runtime.ResetForward DRFWhileTargetNotInRange;
	private Behave.Runtime.TickForward DIFWhileTargetInRange;
	private Behave.Runtime.TickForward DTFWhileTargetInRange;
	private Behave.Runtime.ResetForward DRFWhileTargetInRange;
	private Behave.Runtime.TickForward DIFWhileHealth;
	private Behave.Runtime.TickForward DTFWhileHealth;
	private Behave.Runtime.ResetForward DRFWhileHealth;
	private Behave.Runtime.TickForward DIFWhileNotHealth;
	private Behave.Runtime.TickForward DTFWhileNotHealth;
	private Behave.Runtime.ResetForward DRFWhileNotHealth;


	/// <summary>
	/// Initialises the runtime core before the base tree. When reflectAgent is true, it binds the
	/// forward delegates by reflecting over the agent.
	/// </summary>
	internal BTBehaviourLibraryNPCT14(Behave.Runtime.IAgent agent, bool reflectAgent)
	{
		Behave.Runtime.Core.Init();

		base.Init(agent);

		if (reflectAgent)
		{
			ReflectForwards(agent);
		}
	}

	/// <summary>
	/// Same as the two-argument constructor with reflectAgent set to true.
	/// </summary>
	internal BTBehaviourLibraryNPCT14(Behave.Runtime.IAgent agent) : this(agent, true)
	{
	}

	/// <summary>
	/// Id of the node currently being ticked, set by SetActiveComponent. It stays at -1 until the
	/// first node runs.
	/// </summary>
	private int activeComponent = -1;

	/// <summary>
	/// Id of the action or decorator being dispatched by TickAgent or ResetAgent. It is set back to
	/// -1 when the dispatch ends.
	/// </summary>
	private int activeID = -1;

	/// <summary>
	/// Stores the init flag of the latest TickAgent call.
	/// </summary>
	private bool init;

	private string activeStringParameter = string.Empty;

	private BLBehaviourLibraryNPC.ContextType activeContext = BLBehaviourLibraryNPC.ContextType.Unknown;

	private BLBehaviourLibraryNPC.ActionType lastTickedAction = BLBehaviourLibraryNPC.ActionType.Unknown;

	private BLBehaviourLibraryNPC.DecoratorType lastTickedDecorator = BLBehaviourLibraryNPC.DecoratorType.Unknown;

	/// <summary>
	/// Only initialises the runtime core. It neither calls base.Init nor binds any forwards.
	/// </summary>
	internal BTBehaviourLibraryNPCT14()
	{
		Behave.Runtime.Core.Init();
	}

	public override System.Type LibraryActions
	{
		get
		{
			return typeof(BLBehaviourLibraryNPC.ActionType);
		}
	}

	/// <summary>
	/// Write-only, and the value is cast to ContextType without a range check. Reset puts it back
	/// to Unknown.
	/// </summary>
	public override int ActiveContext
	{
		set
		{
			activeContext = (BLBehaviourLibraryNPC.ContextType)value;
		}
	}

	/// <summary>
	/// Constant; this tree reports a frequency of 5 regardless of state.
	/// </summary>
	public override float Frequency
	{
		get
		{
			return 5f;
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

	public override Behave.Runtime.IAgent ActiveAgent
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
	/// Casting to ActionType and back to int leaves the value unchanged, so lastTicked ends up
	/// equal to the value that was passed in.
	/// </summary>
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
		get
		{
			return "NPC/HugoAgressive";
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

	public override Behave.Runtime.Tree ActiveReferenceTree
	{
		get
		{
			return activeReferenceTree;
		}
	}

	/// <summary>
	/// Always null for this tree.
	/// </summary>
	public override byte[] AssetData
	{
		get
		{
			return null;
		}
	}

	/// <summary>
	/// Always reports true, and the setter discards any value given to it.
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
	/// Records the node being ticked. Only nodes 2, 6 and 8 wrap a reference tree, so for them
	/// ActiveReferenceTree exposes ref2, ref6 or ref8. Every other id clears it to null.
	/// </summary>
	private void SetActiveComponent(int id)
	{
		activeComponent = id;

		switch (id)
		{
			case 2:
				activeReferenceTree = ref2;
				break;
			case 6:
				activeReferenceTree = ref6;
				break;
			case 8:
				activeReferenceTree = ref8;
				break;
			default:
				activeReferenceTree = null;
				break;
		}
	}

	/// <summary>
	/// The entry point for one frame. It exposes agent and data through ActiveAgent and ActiveData
	/// for the length of Tick0, then clears them, so delegates can only read them during the tick.
	/// </summary>
	public override Behave.Runtime.BehaveResult Tick(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		tickActive = true;

		activeAgent = agent;
		activeData = data;

		lastTickTime = Behave.Runtime.Resources.Time;

		Behave.Runtime.BehaveResult result = Tick0(sender);

		activeData = null;
		activeAgent = null;

		tickActive = false;

		// A Reset called while Tick0 was running only set this flag, so the real reset happens
		// here, after the tick has finished and its state has settled.
		if (resetRequest)
		{
			Reset(agent, sender, data);
		}

		return result;
	}

	/// <summary>
	/// Calling this during a tick only queues the reset for Tick to perform. Otherwise it rewinds
	/// the whole tree through Reset0 with agent and data temporarily exposed, then clears the
	/// last-ticked and context markers.
	/// </summary>
	public override void Reset(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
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
	/// Dispatches one action or decorator id. The string and float parameters stay readable through
	/// ActiveStringParameter and ActiveFloatParameter during the dispatch, and both are cleared
	/// afterwards along with activeID.
	/// </summary>
	public override Behave.Runtime.BehaveResult TickAgent(int id, bool init, Behave.Runtime.Tree sender, string stringParameter, float floatParameter)
	{
		Behave.Runtime.BehaveResult result = Behave.Runtime.BehaveResult.Success;

		activeID = id;

		this.init = init;

		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;

		switch (id)
		{
			case 11:
				// When init is true, the init forward runs first. Only a Failure from it stops the
				// dispatch. Any other result falls through to the tick forward within this same
				// call, and if no tick forward is set, to the agent's Tick.
				if (init && AIFStop != null && AIFStop(sender) == Behave.Runtime.BehaveResult.Failure)
				{
					result = Behave.Runtime.BehaveResult.Failure;
				}
				else if (ATFStop != null)
				{
					result = ATFStop(sender);
				}
				else
				{
					// With no tick forward registered, the agent returned by sender.ActiveAgent
					// decides the result.
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			case 10:
				if (init && AIFStartAnimation != null && AIFStartAnimation(sender) == Behave.Runtime.BehaveResult.Failure)
				{
					result = Behave.Runtime.BehaveResult.Failure;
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
			case 12:
				if (init && AIFWait != null && AIFWait(sender) == Behave.Runtime.BehaveResult.Failure)
				{
					result = Behave.Runtime.BehaveResult.Failure;
				}
				else if (ATFWait != null)
				{
					result = ATFWait(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			case 13:
				if (init && AIFWalkRandomDir != null && AIFWalkRandomDir(sender) == Behave.Runtime.BehaveResult.Failure)
				{
					result = Behave.Runtime.BehaveResult.Failure;
				}
				else if (ATFWalkRandomDir != null)
				{
					result = ATFWalkRandomDir(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			case 8:
				if (init && AIFSeekTarget != null && AIFSeekTarget(sender) == Behave.Runtime.BehaveResult.Failure)
				{
					result = Behave.Runtime.BehaveResult.Failure;
				}
				else if (ATFSeekTarget != null)
				{
					result = ATFSeekTarget(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			case 2:
				if (init && AIFAttack != null && AIFAttack(sender) == Behave.Runtime.BehaveResult.Failure)
				{
					result = Behave.Runtime.BehaveResult.Failure;
				}
				else if (ATFAttack != null)
				{
					result = ATFAttack(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			case 5:
				if (init && AIFEvadeTarget != null && AIFEvadeTarget(sender) == Behave.Runtime.BehaveResult.Failure)
				{
					result = Behave.Runtime.BehaveResult.Failure;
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
			case 15:
				if (init && DIFDuration != null && DIFDuration(sender) == Behave.Runtime.BehaveResult.Failure)
				{
					result = Behave.Runtime.BehaveResult.Failure;
				}
				else if (DTFDuration != null)
				{
					result = DTFDuration(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			case 24:
				if (init && DIFWhileTargetNotInRange != null && DIFWhileTargetNotInRange(sender) == Behave.Runtime.BehaveResult.Failure)
				{
					result = Behave.Runtime.BehaveResult.Failure;
				}
				else if (DTFWhileTargetNotInRange != null)
				{
					result = DTFWhileTargetNotInRange(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			case 21:
				if (init && DIFWhileTargetInRange != null && DIFWhileTargetInRange(sender) == Behave.Runtime.BehaveResult.Failure)
				{
					result = Behave.Runtime.BehaveResult.Failure;
				}
				else if (DTFWhileTargetInRange != null)
				{
					result = DTFWhileTargetInRange(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			case 17:
				if (init && DIFWhileHealth != null && DIFWhileHealth(sender) == Behave.Runtime.BehaveResult.Failure)
				{
					result = Behave.Runtime.BehaveResult.Failure;
				}
				else if (DTFWhileHealth != null)
				{
					result = DTFWhileHealth(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			case 20:
				if (init && DIFWhileNotHealth != null && DIFWhileNotHealth(sender) == Behave.Runtime.BehaveResult.Failure)
				{
					result = Behave.Runtime.BehaveResult.Failure;
				}
				else if (DTFWhileNotHealth != null)
				{
					result = DTFWhileNotHealth(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			// An id with no forwards is logged and reported as Failure, but the parameters are
			// still cleared below.
			default:
				Behave.Runtime.Resources.LogError("Tree evaluation error: Invalid ID: " + id);
				result = Behave.Runtime.BehaveResult.Failure;
				break;
		}

		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0;

		return result;
	}

	/// <summary>
	/// Resets one action or decorator id. If a reset forward is registered, it runs and the method
	/// returns early. Otherwise control falls through to the agent's Reset.
	/// </summary>
	public override void ResetAgent(int id, Behave.Runtime.Tree sender, string stringParameter, float floatParameter)
	{
		activeID = id;

		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;

		switch (id)
		{
			case 11:
				if (ARFStop != null)
				{
					// Only activeID is cleared on this path before returning.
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
			case 12:
				if (ARFWait != null)
				{
					ARFWait(sender);
					activeID = -1;
					return;
				}
				break;
			case 13:
				if (ARFWalkRandomDir != null)
				{
					ARFWalkRandomDir(sender);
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
			case 5:
				if (ARFEvadeTarget != null)
				{
					ARFEvadeTarget(sender);
					activeID = -1;
					return;
				}
				break;
			case 15:
				if (DRFDuration != null)
				{
					DRFDuration(sender);
					activeID = -1;
					return;
				}
				break;
			case 24:
				if (DRFWhileTargetNotInRange != null)
				{
					DRFWhileTargetNotInRange(sender);
					activeID = -1;
					return;
				}
				break;
			case 21:
				if (DRFWhileTargetInRange != null)
				{
					DRFWhileTargetInRange(sender);
					activeID = -1;
					return;
				}
				break;
			case 17:
				if (DRFWhileHealth != null)
				{
					DRFWhileHealth(sender);
					activeID = -1;
					return;
				}
				break;
			case 20:
				if (DRFWhileNotHealth != null)
				{
					DRFWhileNotHealth(sender);
					activeID = -1;
					return;
				}
				break;
		}

		// Reached for ids that have no reset forward, and also for unknown ids, which are passed
		// to the agent without logging an error.
		sender.ActiveAgent.Reset(sender);
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0;
	}

	/// <summary>
	/// Stores the init forward for a known id and returns true. For an unknown id it returns false
	/// and stores nothing. Passing null clears the forward, so TickAgent skips the init step for
	/// that id.
	/// </summary>
	public override bool SetInitForward(int id, Behave.Runtime.TickForward init)
	{
		switch (id)
		{
			case 11:
				AIFStop = init;
				break;
			case 10:
				AIFStartAnimation = init;
				break;
			case 12:
				AIFWait = init;
				break;
			case 13:
				AIFWalkRandomDir = init;
				break;
			case 8:
				AIFSeekTarget = init;
				break;
			case 2:
				AIFAttack = init;
				break;
			case 5:
				AIFEvadeTarget = init;
				break;
			case 15:
				DIFDuration = init;
				break;
			case 24:
				DIFWhileTargetNotInRange = init;
				break;
			case 21:
				DIFWhileTargetInRange = init;
				break;
			case 17:
				DIFWhileHealth = init;
				break;
			case 20:
				DIFWhileNotHealth = init;
				break;
			default:
				return false;
		}

		return true;
	}

	/// <summary>
	/// Works like SetInitForward, but for the tick forwards that TickAgent calls on every dispatch
	/// of that id.
	/// </summary>
	public override bool SetTickForward(int id, Behave.Runtime.TickForward tick)
	{
		switch (id)
		{
			case 11:
				ATFStop = tick;
				break;
			case 10:
				ATFStartAnimation = tick;
				break;
			case 12:
				ATFWait = tick;
				break;
			case 13:
				ATFWalkRandomDir = tick;
				break;
			case 8:
				ATFSeekTarget = tick;
				break;
			case 2:
				ATFAttack = tick;
				break;
			case 5:
				ATFEvadeTarget = tick;
				break;
			case 15:
				DTFDuration = tick;
				break;
			case 24:
				DTFWhileTargetNotInRange = tick;
				break;
			case 21:
				DTFWhileTargetInRange = tick;
				break;
			case 17:
				DTFWhileHealth = tick;
				break;
			case 20:
				DTFWhileNotHealth = tick;
				break;
			default:
				return false;
		}

		return true;
	}

	/// <summary>
	/// Works like SetInitForward, but for the reset forwards used by ResetAgent.
	/// </summary>
	public override bool SetResetForward(int id, Behave.Runtime.ResetForward reset)
	{
		switch (id)
		{
			case 11:
				ARFStop = reset;
				break;
			case 10:
				ARFStartAnimation = reset;
				break;
			case 12:
				ARFWait = reset;
				break;
			case 13:
				ARFWalkRandomDir = reset;
				break;
			case 8:
				ARFSeekTarget = reset;
				break;
			case 2:
				ARFAttack = reset;
				break;
			case 5:
				ARFEvadeTarget = reset;
				break;
			case 15:
				DRFDuration = reset;
				break;
			case 24:
				DRFWhileTargetNotInRange = reset;
				break;
			case 21:
				DRFWhileTargetInRange = reset;
				break;
			case 17:
				DRFWhileHealth = reset;
				break;
			case 20:
				DRFWhileNotHealth = reset;
				break;
			default:
				return false;
		}

		return true;
	}

	/// <summary>
	/// Uses the base overload to bind forwards on target by pairing each id used in TickAgent with
	/// a name. A null target binds nothing.
	/// </summary>
	public override void ReflectForwards(object target)
	{
		if (target != null)
		{
			ReflectForwards(target, 11, "StopAction");
			ReflectForwards(target, 10, "StartAnimationAction");
			ReflectForwards(target, 12, "WaitAction");
			ReflectForwards(target, 13, "WalkRandomDirAction");
			ReflectForwards(target, 8, "SeekTargetAction");
			ReflectForwards(target, 2, "AttackAction");
			ReflectForwards(target, 5, "EvadeTargetAction");
			ReflectForwards(target, 15, "DurationDecorator");
			ReflectForwards(target, 24, "WhileTargetNotInRangeDecorator");
			ReflectForwards(target, 21, "WhileTargetInRangeDecorator");
			ReflectForwards(target, 17, "WhileHealthDecorator");
			ReflectForwards(target, 20, "WhileNotHealthDecorator");
		}
	}

	/// <summary>
	/// Index of the child that the root sequence is on: 0 means Tick1 and 1 means Tick3.
	/// </summary>
	private int idx0 = 0;
	/// <summary>
	/// True once Tick0 has run since the last Reset0, so Reset0 does nothing on a tree that has not
	/// been ticked.
	/// </summary>
	private bool rst0 = false;

	/// <summary>
	/// The reference tree ticked by node 2 under the WhileTargetNotInRange decorator. It is created
	/// together with this tree and reset through Reset2.
	/// </summary>
	private BTBehaviourLibraryNPCT20 ref2 = new BTBehaviourLibraryNPCT20();
	/// <summary>
	/// Passed as init to the WhileTargetNotInRange dispatch. It becomes false after the first tick
	/// that leaves the node running and goes back to true in Reset1, so the init forward runs once
	/// per activation.
	/// </summary>
	private bool init1 = true;
	private bool init3 = true;
	private bool init5 = true;
	private BTBehaviourLibraryNPCT16 ref6 = new BTBehaviourLibraryNPCT16();
	private bool init7 = true;
	private BTBehaviourLibraryNPCT18 ref8 = new BTBehaviourLibraryNPCT18();
	/// <summary>
	/// Index of the child that the inner sequence is on: 0 means Tick5 and 1 means Tick7.
	/// </summary>
	private int idx4 = 0;
	private bool rst4 = false;

	/// <summary>
	/// Each rstN marks node N as ticked since its last reset. This lets ResetN skip nodes that
	/// never ran, such as branches the sequence has not reached yet.
	/// </summary>
	private bool rst1 = false;
	private bool rst2 = false;
	private bool rst3 = false;
	private bool rst5 = false;
	private bool rst6 = false;
	private bool rst7 = false;
	private bool rst8 = false;
	/// <summary>
	/// Root sequence. It ticks only the current child once per call. Example: Tick1 succeeds, so
	/// idx0 becomes 1 and the root returns Running. On a later call Tick3 succeeds, idx0 reaches 2,
	/// and the root resets and returns Success. A Failure from either child resets the root and
	/// returns Failure.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick0(Behave.Runtime.Tree sender)
	{
		rst0 = true;
		SetActiveComponent(0);

		Behave.Runtime.BehaveResult result0;
		switch (idx0)
		{
			case 0: result0 = Tick1(sender); break;
			case 1: result0 = Tick3(sender); break;
			// An out-of-range index is treated as a finished sequence: the root resets and reports
			// Success.
			default: Reset0(sender); return Behave.Runtime.BehaveResult.Success;
		}
		switch (result0)
		{
			case Behave.Runtime.BehaveResult.Success:
			{
				idx0++;
				if (idx0 >= 2)
				{
					Reset0(sender);
					return Behave.Runtime.BehaveResult.Success;
				}
				break;
			}
			case Behave.Runtime.BehaveResult.Failure: { Reset0(sender); return Behave.Runtime.BehaveResult.Failure; }
		}
		return Behave.Runtime.BehaveResult.Running;
	}

	/// <summary>
	/// Rewinds the sequence to its first child and resets both children. Each child's own rst flag
	/// decides whether it does any work.
	/// </summary>
	private void Reset0(Behave.Runtime.Tree sender)
	{
		if (!rst0) { return; }
		idx0 = 0;

		Reset1(sender);
		Reset3(sender);
		rst0 = false;
	}

	/// <summary>
	/// Decorator node for WhileTargetNotInRange, with ref2 as its child. A decorator Success ticks
	/// the child and ends the node with the child's final result. A decorator Failure ends the node
	/// with Success. Any other decorator result keeps ticking the child, restarting it each time it
	/// finishes, while the node stays Running.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick1(Behave.Runtime.Tree sender)
	{
		rst1 = true;
		SetActiveComponent(1);

		// The decorator is dispatched through sender's TickAgent, not this tree's, so the forwards
		// registered on sender handle it. The float parameter 10 is readable there through
		// ActiveFloatParameter.
		Behave.Runtime.BehaveResult result1 = sender.TickAgent((int)BLBehaviourLibraryNPC.DecoratorType.WhileTargetNotInRange, init1, sender, string.Empty, 10f);
		// The last-ticked decorator is recorded on sender after the dispatch has returned.
		sender.LastTickedDecorator = (int)BLBehaviourLibraryNPC.DecoratorType.WhileTargetNotInRange;
		switch (result1)
		{
			case Behave.Runtime.BehaveResult.Success:
			{
				switch (Tick2(sender))
				{
					case Behave.Runtime.BehaveResult.Success: { Reset1(sender); return Behave.Runtime.BehaveResult.Success; }
					case Behave.Runtime.BehaveResult.Failure: { Reset1(sender); return Behave.Runtime.BehaveResult.Failure; }
				}
				// Reached only while the child is still Running. Clearing init1 stops the init
				// forward from running again until Reset1.
				init1 = false;
				break;
			}
			// A failing decorator is not passed up as a failure. The node resets and reports
			// Success, so the root sequence moves on to Tick3.
			case Behave.Runtime.BehaveResult.Failure: { Reset1(sender); return Behave.Runtime.BehaveResult.Success; }
			default:
			{
				// The decorator is still running, so the child is ticked. A finished child is only
				// reset, so it starts over on the next tick instead of ending this node.
				switch (Tick2(sender))
				{
					case Behave.Runtime.BehaveResult.Success: { Reset2(sender); break; }
					case Behave.Runtime.BehaveResult.Failure: { Reset2(sender); break; }
				}
				init1 = false;
				break;
			}
		}
		return Behave.Runtime.BehaveResult.Running;
	}

	/// <summary>
	/// Re-arms init1, resets the decorator through sender's ResetAgent with the same parameters
	/// used for the tick, and then resets ref2's node.
	/// </summary>
	private void Reset1(Behave.Runtime.Tree sender)
	{
		if (!rst1) { return; }
		init1 = true;
		sender.ResetAgent((int)BLBehaviourLibraryNPC.DecoratorType.WhileTargetNotInRange, sender, string.Empty, 10f);

		Reset2(sender);
		rst1 = false;
	}

	/// <summary>
	/// Ticks ref2 with sender's current agent and data. A finished result resets the subtree before
	/// being returned, so the next tick starts it fresh.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick2(Behave.Runtime.Tree sender)
	{
		rst2 = true;
		SetActiveComponent(2);

		switch (ref2.Tick(sender.ActiveAgent, sender, sender.ActiveData))
		{
			case Behave.Runtime.BehaveResult.Success: { Reset2(sender); return Behave.Runtime.BehaveResult.Success; }
			case Behave.Runtime.BehaveResult.Failure: { Reset2(sender); return Behave.Runtime.BehaveResult.Failure; }
		}
		return Behave.Runtime.BehaveResult.Running;
	}

	/// <summary>
	/// Resets ref2 using sender's ActiveAgent and ActiveData, which are only set while a Tick or
	/// Reset is in progress.
	/// </summary>
	private void Reset2(Behave.Runtime.Tree sender)
	{
		if (!rst2) { return; }
		ref2.Reset(sender.ActiveAgent, sender, sender.ActiveData);
		rst2 = false;
	}

	/// <summary>
	/// Decorator node for WhileTargetInRange with the inner sequence Tick4 as its child. It follows
	/// the same rules as Tick1: a decorator Failure ends the node with Success, and a decorator
	/// Running restarts the sequence each time it finishes.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick3(Behave.Runtime.Tree sender)
	{
		rst3 = true;
		SetActiveComponent(3);

		// Uses the same float parameter, 10, as the WhileTargetNotInRange dispatch in Tick1.
		Behave.Runtime.BehaveResult result3 = sender.TickAgent((int)BLBehaviourLibraryNPC.DecoratorType.WhileTargetInRange, init3, sender, string.Empty, 10f);
		sender.LastTickedDecorator = (int)BLBehaviourLibraryNPC.DecoratorType.WhileTargetInRange;
		switch (result3)
		{
			case Behave.Runtime.BehaveResult.Success:
			{
				switch (Tick4(sender))
				{
					case Behave.Runtime.BehaveResult.Success: { Reset3(sender); return Behave.Runtime.BehaveResult.Success; }
					case Behave.Runtime.BehaveResult.Failure: { Reset3(sender); return Behave.Runtime.BehaveResult.Failure; }
				}
				init3 = false;
				break;
			}
			case Behave.Runtime.BehaveResult.Failure: { Reset3(sender); return Behave.Runtime.BehaveResult.Success; }
			default:
			{
				switch (Tick4(sender))
				{
					case Behave.Runtime.BehaveResult.Success: { Reset4(sender); break; }
					case Behave.Runtime.BehaveResult.Failure: { Reset4(sender); break; }
				}
				init3 = false;
				break;
			}
		}
		return Behave.Runtime.BehaveResult.Running;
	}

	/// <summary>
	/// Re-arms init3, resets the WhileTargetInRange decorator through sender, then rewinds the
	/// inner sequence.
	/// </summary>
	private void Reset3(Behave.Runtime.Tree sender)
	{
		if (!rst3) { return; }
		init3 = true;
		sender.ResetAgent((int)BLBehaviourLibraryNPC.DecoratorType.WhileTargetInRange, sender, string.Empty, 10f);

		Reset4(sender);
		rst3 = false;
	}

	/// <summary>
	/// Inner sequence made of Tick5 and Tick7. It follows the same rules as Tick0: a success from
	/// the first child returns Running and moves idx4 to 1, and the sequence reports Success only
	/// after Tick7 succeeds.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick4(Behave.Runtime.Tree sender)
	{
		rst4 = true;
		SetActiveComponent(4);

		Behave.Runtime.BehaveResult result0;
		switch (idx4)
		{
			case 0: result0 = Tick5(sender); break;
			case 1: result0 = Tick7(sender); break;
			default: Reset4(sender); return Behave.Runtime.BehaveResult.Success;
		}
		switch (result0)
		{
			case Behave.Runtime.BehaveResult.Success:
			{
				idx4++;
				if (idx4 >= 2)
				{
					Reset4(sender);
					return Behave.Runtime.BehaveResult.Success;
				}
				break;
			}
			case Behave.Runtime.BehaveResult.Failure: { Reset4(sender); return Behave.Runtime.BehaveResult.Failure; }
		}
		return Behave.Runtime.BehaveResult.Running;
	}

	/// <summary>
	/// Rewinds the inner sequence to Tick5 and resets both of its children.
	/// </summary>
	private void Reset4(Behave.Runtime.Tree sender)
	{
		if (!rst4) { return; }
		idx4 = 0;

		Reset5(sender);
		Reset7(sender);
		rst4 = false;
	}

	/// <summary>
	/// Decorator node for WhileHealth with ref6 as its child. It works like Tick1, including
	/// reporting Success when the decorator fails.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick5(Behave.Runtime.Tree sender)
	{
		rst5 = true;
		SetActiveComponent(5);

		// The float parameter here is 0.1, unlike the 10 passed to the range decorators.
		Behave.Runtime.BehaveResult result5 = sender.TickAgent((int)BLBehaviourLibraryNPC.DecoratorType.WhileHealth, init5, sender, string.Empty, 0.1f);
		sender.LastTickedDecorator = (int)BLBehaviourLibraryNPC.DecoratorType.WhileHealth;
		switch (result5)
		{
			case Behave.Runtime.BehaveResult.Success:
			{
				switch (Tick6(sender))
				{
					case Behave.Runtime.BehaveResult.Success: { Reset5(sender); return Behave.Runtime.BehaveResult.Success; }
					case Behave.Runtime.BehaveResult.Failure: { Reset5(sender); return Behave.Runtime.BehaveResult.Failure; }
				}
				init5 = false;
				break;
			}
			case Behave.Runtime.BehaveResult.Failure: { Reset5(sender); return Behave.Runtime.BehaveResult.Success; }
			default:
			{
				switch (Tick6(sender))
				{
					case Behave.Runtime.BehaveResult.Success: { Reset6(sender); break; }
					case Behave.Runtime.BehaveResult.Failure: { Reset6(sender); break; }
				}
				init5 = false;
				break;
			}
		}
		return Behave.Runtime.BehaveResult.Running;
	}

	/// <summary>
	/// Re-arms init5, resets the WhileHealth decorator through sender with 0.1, then resets ref6's
	/// node.
	/// </summary>
	private void Reset5(Behave.Runtime.Tree sender)
	{
		if (!rst5) { return; }
		init5 = true;
		sender.ResetAgent((int)BLBehaviourLibraryNPC.DecoratorType.WhileHealth, sender, string.Empty, 0.1f);

		Reset6(sender);
		rst5 = false;
	}

	/// <summary>
	/// Ticks ref6 with sender's agent and data, and resets it once it reports Success or Failure.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick6(Behave.Runtime.Tree sender)
	{
		rst6 = true;
		SetActiveComponent(6);

		switch (ref6.Tick(sender.ActiveAgent, sender, sender.ActiveData))
		{
			case Behave.Runtime.BehaveResult.Success: { Reset6(sender); return Behave.Runtime.BehaveResult.Success; }
			case Behave.Runtime.BehaveResult.Failure: { Reset6(sender); return Behave.Runtime.BehaveResult.Failure; }
		}
		return Behave.Runtime.BehaveResult.Running;
	}

	/// <summary>
	/// Resets ref6 with sender's current agent and data.
	/// </summary>
	private void Reset6(Behave.Runtime.Tree sender)
	{
		if (!rst6) { return; }
		ref6.Reset(sender.ActiveAgent, sender, sender.ActiveData);
		rst6 = false;
	}

	/// <summary>
	/// Decorator node for WhileNotHealth with ref8 as its child. It is reached only after Tick5 has
	/// succeeded and works like Tick1.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick7(Behave.Runtime.Tree sender)
	{
		rst7 = true;
		SetActiveComponent(7);

		Behave.Runtime.BehaveResult result7 = sender.TickAgent((int)BLBehaviourLibraryNPC.DecoratorType.WhileNotHealth, init7, sender, string.Empty, 0.1f);
		sender.LastTickedDecorator = (int)BLBehaviourLibraryNPC.DecoratorType.WhileNotHealth;
		switch (result7)
		{
			case Behave.Runtime.BehaveResult.Success:
			{
				switch (Tick8(sender))
				{
					case Behave.Runtime.BehaveResult.Success: { Reset7(sender); return Behave.Runtime.BehaveResult.Success; }
					case Behave.Runtime.BehaveResult.Failure: { Reset7(sender); return Behave.Runtime.BehaveResult.Failure; }
				}
				init7 = false;
				break;
			}
			// A failing WhileNotHealth decorator ends this node with Success. Tick4 then advances
			// idx4 to 2, resets, and reports Success.
			case Behave.Runtime.BehaveResult.Failure: { Reset7(sender); return Behave.Runtime.BehaveResult.Success; }
			default:
			{
				switch (Tick8(sender))
				{
					case Behave.Runtime.BehaveResult.Success: { Reset8(sender); break; }
					case Behave.Runtime.BehaveResult.Failure: { Reset8(sender); break; }
				}
				init7 = false;
				break;
			}
		}
		return Behave.Runtime.BehaveResult.Running;
	}

	/// <summary>
	/// Re-arms init7, resets the WhileNotHealth decorator through sender with 0.1, then resets
	/// ref8's node.
	/// </summary>
	private void Reset7(Behave.Runtime.Tree sender)
	{
		if (!rst7) { return; }
		init7 = true;
		sender.ResetAgent((int)BLBehaviourLibraryNPC.DecoratorType.WhileNotHealth, sender, string.Empty, 0.1f);

		Reset8(sender);
		rst7 = false;
	}

	/// <summary>
	/// Ticks ref8 with sender's agent and data, and resets it once it reports Success or Failure.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick8(Behave.Runtime.Tree sender)
	{
		rst8 = true;
		SetActiveComponent(8);

		switch (ref8.Tick(sender.ActiveAgent, sender, sender.ActiveData))
		{
			case Behave.Runtime.BehaveResult.Success: { Reset8(sender); return Behave.Runtime.BehaveResult.Success; }
			case Behave.Runtime.BehaveResult.Failure: { Reset8(sender); return Behave.Runtime.BehaveResult.Failure; }
		}
		return Behave.Runtime.BehaveResult.Running;
	}

	/// <summary>
	/// Resets ref8 with sender's current agent and data, but only if node 8 was ticked since its
	/// last reset.
	/// </summary>
	private void Reset8(Behave.Runtime.Tree sender)
	{
		if (!rst8) { return; }
		ref8.Reset(sender.ActiveAgent, sender, sender.ActiveData);
		rst8 = false;
	}
}
