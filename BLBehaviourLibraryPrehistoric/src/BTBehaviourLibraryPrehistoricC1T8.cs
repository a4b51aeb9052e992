/*
 * Runs one fixed behaviour tree as hand-written node methods: a four-step sequence that ticks a
 * Stop action, then a branch gated by IfNotFlying that plays "Hit1" or "Hit2" through the agent's
 * priority choice, then a branch gated by IfFlying that plays "Fly hit", then a Wait leaf with 0.1
 * as its float parameter. Each leaf goes through the sender tree's TickAgent and ResetAgent. Those
 * dispatch by node id to delegates bound by ReflectForwards or the Set*Forward methods, and fall
 * back to the agent's own Tick and Reset. Per-node fields hold the sequence index, selected child
 * and init and reset flags, so a Running node resumes where it stopped on the next Tick.
 */
using Behave.Runtime;
/// <summary>
/// Leaves and decorators reach the agent through sender, which is this tree when it is ticked as
/// its own root and may be another tree otherwise. The dispatch tables that are used are therefore
/// the sender's, and this tree's own tables decide behaviour only when sender is this.
/// </summary>
public class BTBehaviourLibraryPrehistoricC1T8 : Behave.Runtime.Tree
{
	/// <summary>
	/// Stamped from Resources.Time at the start of each public Tick call, before any node runs.
	/// </summary>
	private float lastTickTime;
	/// <summary>
	/// Int value of whichever of LastTickedAction or LastTickedDecorator was written last. Both
	/// setters write this one field, so the value alone does not tell whether it is an action id or
	/// a decorator id.
	/// </summary>
	private int lastTicked;
	/// <summary>
	/// Copied from the sender's ActiveContext at every Tick and exposed as an int through
	/// ActiveContext; Reset puts it back to Unknown.
	/// </summary>
	private BLBehaviourLibraryPrehistoric.ContextType activeContext;
	/// <summary>
	/// Init flag of the most recent TickAgent call, readable through TickInit while a forward
	/// delegate is running; it is not cleared when the call returns.
	/// </summary>
	private bool m_Init;
	/// <summary>
	/// Each of the five node ids has two init slots (full and short), three tick slots (full,
	/// short, property) and three reset slots. Registering a non-null delegate clears the other
	/// slots of its group, so normally at most one is set. TickAgent and ResetAgent use the first
	/// non-null slot in full, short, property order.
	/// </summary>
	private Behave.Runtime.TickForward AIFStartAnimation;
	private Behave.Runtime.TickForwardShort AIFSStartAnimation;
	private Behave.Runtime.TickForward ATFStartAnimation;
	private Behave.Runtime.TickForwardShort ATFSStartAnimation;
	private Behave.Runtime.TickForwardProperty ATFPStartAnimation;
	private Behave.Runtime.ResetForward ARFStartAnimation;
	private Behave.Runtime.ResetForwardShort ARFSStartAnimation;
	private Behave.Runtime.ResetForwardProperty ARFPStartAnimation;
	private Behave.Runtime.TickForward AIFStop;
	private Behave.Runtime.TickForwardShort AIFSStop;
	private Behave.Runtime.TickForward ATFStop;
	private Behave.Runtime.TickForwardShort ATFSStop;
	private Behave.Runtime.TickForwardProperty ATFPStop;
	private Behave.Runtime.ResetForward ARFStop;
	private Behave.Runtime.ResetForwardShort ARFSStop;
	private Behave.Runtime.ResetForwardProperty ARFPStop;
	private Behave.Runtime.TickForward AIFWait;
	private Behave.Runtime.TickForwardShort AIFSWait;
	private Behave.Runtime.TickForward ATFWait;
	private Behave.Runtime.TickForwardShort ATFSWait;
	private Behave.Runtime.TickForwardProperty ATFPWait;
	private Behave.Runtime.ResetForward ARFWait;
	private Behave.Runtime.ResetForwardShort ARFSWait;
	private Behave.Runtime.ResetForwardProperty ARFPWait;
	private Behave.Runtime.TickForward DIFIfNotFlying;
	private Behave.Runtime.TickForwardShort DIFSIfNotFlying;
	private Behave.Runtime.TickForward DTFIfNotFlying;
	private Behave.Runtime.TickForwardShort DTFSIfNotFlying;
	private Behave.Runtime.TickForwardProperty DTFPIfNotFlying;
	private Behave.Runtime.ResetForward DRFIfNotFlying;
	private Behave.Runtime.ResetForwardShort DRFSIfNotFlying;
	private Behave.Runtime.ResetForwardProperty DRFPIfNotFlying;
	private Behave.Runtime.TickForward DIFIfFlying;
	private Behave.Runtime.TickForwardShort DIFSIfFlying;
	private Behave.Runtime.TickForward DTFIfFlying;
	private Behave.Runtime.TickForwardShort DTFSIfFlying;
	private Behave.Runtime.TickForwardProperty DTFPIfFlying;
	private Behave.Runtime.ResetForward DRFIfFlying;
	private Behave.Runtime.ResetForwardShort DRFSIfFlying;
	private Behave.Runtime.ResetForwardProperty DRFPIfFlying;
	/// <summary>
	/// Index of the root sequence's current child, 0 to 3: 0 Stop, 1 the IfNotFlying branch, 2 the
	/// IfFlying branch, 3 Wait. It is kept across ticks while a child is Running, and Reset0 sets
	/// it back to 0.
	/// </summary>
	private int idx0;
	/// <summary>
	/// Each rstN is set when node N is ticked and cleared by ResetN. A reset therefore calls
	/// ResetAgent only for nodes that ran since their last reset, and ResetN returns at once when
	/// its flag is false.
	/// </summary>
	private bool rst0;
	private bool rst1;
	/// <summary>
	/// Child picked by the priority selector: 3 runs Tick3 ("Hit1"), 4 runs Tick4 ("Hit2"), and
	/// Reset2 puts it back to 0. It is chosen again only while init2 is true, so a Running child
	/// keeps the same choice across ticks.
	/// </summary>
	private int idx2;
	private bool rst2;
	private bool rst3;
	private bool rst4;
	private bool rst5;
	private bool rst6;
	private bool rst7;
	private bool rst8;
	/// <summary>
	/// Sets per-node state before the runtime and base class are initialised. Every initN starts
	/// true, so each node's first tick passes init = true to TickAgent, and the -1 ids mean that no
	/// node is being dispatched yet. When reflectAgent is true the agent object itself is scanned
	/// for forward members, so an agent type that defines them is wired in without explicit
	/// Set*Forward calls.
	/// </summary>
	internal BTBehaviourLibraryPrehistoricC1T8(Behave.Runtime.IAgent agent, bool reflectAgent)
	{
		activeComponent = -1;
		activeID = -1;
		lastTickedAction = BLBehaviourLibraryPrehistoric.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibraryPrehistoric.DecoratorType.Unknown;
		init1 = true;
		init2 = true;
		init3 = true;
		init4 = true;
		init5 = true;
		init6 = true;
		init7 = true;
		init8 = true;
		// The runtime (Core) is initialised before base.Init and before any reflection binding, in that
		// order.
		Core.Init();
		base.Init(agent);
		// With reflectAgent false nothing is bound here. Every node then falls back to agent.Tick
		// and agent.Reset until forwards are registered by hand.
		if (reflectAgent)
		{
			ReflectForwards(agent);
		}
	}
	private int activeComponent;
	/// <summary>
	/// Node id currently being dispatched inside TickAgent or ResetAgent, and -1 between calls.
	/// Each return path of both methods sets it back to -1.
	/// </summary>
	private int activeID;
	private BLBehaviourLibraryPrehistoric.ActionType lastTickedAction;
	private BLBehaviourLibraryPrehistoric.DecoratorType lastTickedDecorator;
	/// <summary>
	/// init1 to init8 are passed as the init argument of each node's TickAgent call. A leaf sets
	/// its flag to false while it reports Running and back to true when it finishes or is reset, so
	/// init is true only on the first tick of each run of that node.
	/// </summary>
	private bool init1;
	private bool init2;
	private bool init3;
	private bool init4;
	private bool init5;
	private bool init6;
	private bool init7;
	private bool init8;
	/// <summary>
	/// Convenience constructor that always binds forwards by reflecting over the agent.
	/// </summary>
	internal BTBehaviourLibraryPrehistoricC1T8(Behave.Runtime.IAgent agent)
		: this(agent, true)
	{
	}
	/// <summary>
	/// Context copied from the sender on the last Tick, cast to int; it reads as Unknown after
	/// Reset.
	/// </summary>
	public override int ActiveContext
	{
		get
		{
			return (int)activeContext;
		}
	}
	public override float Frequency
	{
		get
		{
			return 0.0f;
		}
	}
	/// <summary>
	/// Write-only. Leaves set it on the sender right after their TickAgent call. The int is cast to
	/// ActionType without a range check and also copied into lastTicked.
	/// </summary>
	public override int LastTickedAction
	{
		set
		{
			lastTickedAction = (BLBehaviourLibraryPrehistoric.ActionType)value;
			lastTicked = (int)lastTickedAction;
		}
	}
	/// <summary>
	/// Decorator counterpart of LastTickedAction, sharing lastTicked with it. When sender is this
	/// tree and a Hit leaf runs after IfNotFlying in the same tick, lastTicked ends up holding the
	/// StartAnimation id.
	/// </summary>
	public override int LastTickedDecorator
	{
		set
		{
			lastTickedDecorator = (BLBehaviourLibraryPrehistoric.DecoratorType)value;
			lastTicked = (int)lastTickedDecorator;
		}
	}
	public override string Name
	{
		get
		{
			return "FLYING.DragonHit";
		}
	}
	/// <summary>
	/// Returns the Name string, so anything that prints the tree shows that name.
	/// </summary>
	public override string ToString()
	{
		return Name;
	}
	/// <summary>
	/// Lets a forward callback see whether the TickAgent call now running is the first tick of its
	/// node's run.
	/// </summary>
	public override bool TickInit
	{
		get
		{
			return m_Init;
		}
	}
	public override object AssetData
	{
		get
		{
			return null;
		}
	}
	/// <summary>
	/// Entry point for one tick of the whole tree. The sender's context is copied before any node
	/// runs, so nodes see it during this tick. Tick0 already resets its nodes when it finishes. The
	/// extra Reset here also clears the last-ticked values and the context, but only when this tree
	/// is its own sender. When another tree is the sender, those values stay as they are after
	/// Success or Failure.
	/// </summary>
	public override Behave.Runtime.BehaveResult Tick(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		activeContext = (BLBehaviourLibraryPrehistoric.ContextType)sender.ActiveContext;
		lastTickTime = Resources.Time;
		Behave.Runtime.BehaveResult result = Tick0(agent, sender, data);
		if (result != Behave.Runtime.BehaveResult.Running && sender == this)
		{
			// Running is excluded so that a tree still in progress keeps its sequence index and
			// node flags for the next tick.
			Reset(agent, sender, data);
		}
		return result;
	}
	/// <summary>
	/// Clears the tracking fields, then resets the nodes through Reset0. Reset0 does nothing if the
	/// root sequence has not been ticked since its last reset.
	/// </summary>
	public override void Reset(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		lastTickedAction = BLBehaviourLibraryPrehistoric.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibraryPrehistoric.DecoratorType.Unknown;
		activeContext = BLBehaviourLibraryPrehistoric.ContextType.Unknown;
		Reset0(agent, sender, data);
	}
	/// <summary>
	/// Dispatches one leaf or decorator tick by node id. For a known id with init true, an init
	/// forward runs first, full form before short form, and a Failure from it ends the call with
	/// Failure. Next, the first non-null tick forward in full, short, property order decides the
	/// result. An id with no tick forward, or outside the five ids, falls through to agent.Tick
	/// with the same init flag. Example: Stop with only a short tick delegate and init true runs no
	/// init delegate and returns ATFSStop(sender).
	/// </summary>
	public override Behave.Runtime.BehaveResult TickAgent(Behave.Runtime.IAgent agent, int id, bool init, Behave.Runtime.Tree sender, string stringParameter, float floatParameter, object data)
	{
		activeID = id;
		m_Init = init;
		Behave.Runtime.BehaveResult result;
		// Action and decorator ids share this one switch, so the compiler requires the five cast
		// values to be distinct ints.
		switch (id)
		{
		case (int)BLBehaviourLibraryPrehistoric.ActionType.StartAnimation:
			// A successful init forward does not end the call; it only lets the tick forward below
			// run in the same call. Any init result other than Failure is ignored.
			if (init)
			{
				if (AIFStartAnimation != null)
				{
					if (AIFStartAnimation(sender, stringParameter, floatParameter, agent, data) == Behave.Runtime.BehaveResult.Failure)
					{
						activeID = -1;
						return Behave.Runtime.BehaveResult.Failure;
					}
				}
				else if (AIFSStartAnimation != null)
				{
					if (AIFSStartAnimation(sender) == Behave.Runtime.BehaveResult.Failure)
					{
						activeID = -1;
						return Behave.Runtime.BehaveResult.Failure;
					}
				}
			}
			// The full form is tried before the short and property forms. The Set*Forward methods
			// leave only one of them non-null whenever a non-null delegate is registered.
			if (ATFStartAnimation != null)
			{
				result = ATFStartAnimation(sender, stringParameter, floatParameter, agent, data);
				activeID = -1;
				return result;
			}
			if (ATFSStartAnimation != null)
			{
				result = ATFSStartAnimation(sender);
				activeID = -1;
				return result;
			}
			if (ATFPStartAnimation != null)
			{
				// The property form takes no arguments, so the node's string and float parameters
				// do not reach it.
				result = ATFPStartAnimation();
				activeID = -1;
				return result;
			}
			// Reached when the id is known but has no tick forward. An init forward may already
			// have run, and agent.Tick below still receives init as passed in.
			break;
		case (int)BLBehaviourLibraryPrehistoric.ActionType.Stop:
			if (init)
			{
				if (AIFStop != null)
				{
					if (AIFStop(sender, stringParameter, floatParameter, agent, data) == Behave.Runtime.BehaveResult.Failure)
					{
						activeID = -1;
						return Behave.Runtime.BehaveResult.Failure;
					}
				}
				else if (AIFSStop != null)
				{
					if (AIFSStop(sender) == Behave.Runtime.BehaveResult.Failure)
					{
						activeID = -1;
						return Behave.Runtime.BehaveResult.Failure;
					}
				}
			}
			if (ATFStop != null)
			{
				result = ATFStop(sender, stringParameter, floatParameter, agent, data);
				activeID = -1;
				return result;
			}
			if (ATFSStop != null)
			{
				result = ATFSStop(sender);
				activeID = -1;
				return result;
			}
			if (ATFPStop != null)
			{
				result = ATFPStop();
				activeID = -1;
				return result;
			}
			break;
		case (int)BLBehaviourLibraryPrehistoric.ActionType.Wait:
			if (init)
			{
				if (AIFWait != null)
				{
					if (AIFWait(sender, stringParameter, floatParameter, agent, data) == Behave.Runtime.BehaveResult.Failure)
					{
						activeID = -1;
						return Behave.Runtime.BehaveResult.Failure;
					}
				}
				else if (AIFSWait != null)
				{
					if (AIFSWait(sender) == Behave.Runtime.BehaveResult.Failure)
					{
						activeID = -1;
						return Behave.Runtime.BehaveResult.Failure;
					}
				}
			}
			if (ATFWait != null)
			{
				result = ATFWait(sender, stringParameter, floatParameter, agent, data);
				activeID = -1;
				return result;
			}
			if (ATFSWait != null)
			{
				result = ATFSWait(sender);
				activeID = -1;
				return result;
			}
			if (ATFPWait != null)
			{
				result = ATFPWait();
				activeID = -1;
				return result;
			}
			break;
		// Decorator ids take the same init-then-tick path as actions. The decorator's result is
		// interpreted by Tick6 or Tick7, not here.
		case (int)BLBehaviourLibraryPrehistoric.DecoratorType.IfNotFlying:
			if (init)
			{
				if (DIFIfNotFlying != null)
				{
					if (DIFIfNotFlying(sender, stringParameter, floatParameter, agent, data) == Behave.Runtime.BehaveResult.Failure)
					{
						activeID = -1;
						return Behave.Runtime.BehaveResult.Failure;
					}
				}
				else if (DIFSIfNotFlying != null)
				{
					if (DIFSIfNotFlying(sender) == Behave.Runtime.BehaveResult.Failure)
					{
						activeID = -1;
						return Behave.Runtime.BehaveResult.Failure;
					}
				}
			}
			if (DTFIfNotFlying != null)
			{
				result = DTFIfNotFlying(sender, stringParameter, floatParameter, agent, data);
				activeID = -1;
				return result;
			}
			if (DTFSIfNotFlying != null)
			{
				result = DTFSIfNotFlying(sender);
				activeID = -1;
				return result;
			}
			if (DTFPIfNotFlying != null)
			{
				result = DTFPIfNotFlying();
				activeID = -1;
				return result;
			}
			break;
		case (int)BLBehaviourLibraryPrehistoric.DecoratorType.IfFlying:
			if (init)
			{
				if (DIFIfFlying != null)
				{
					if (DIFIfFlying(sender, stringParameter, floatParameter, agent, data) == Behave.Runtime.BehaveResult.Failure)
					{
						activeID = -1;
						return Behave.Runtime.BehaveResult.Failure;
					}
				}
				else if (DIFSIfFlying != null)
				{
					if (DIFSIfFlying(sender) == Behave.Runtime.BehaveResult.Failure)
					{
						activeID = -1;
						return Behave.Runtime.BehaveResult.Failure;
					}
				}
			}
			if (DTFIfFlying != null)
			{
				result = DTFIfFlying(sender, stringParameter, floatParameter, agent, data);
				activeID = -1;
				return result;
			}
			if (DTFSIfFlying != null)
			{
				result = DTFSIfFlying(sender);
				activeID = -1;
				return result;
			}
			if (DTFPIfFlying != null)
			{
				result = DTFPIfFlying();
				activeID = -1;
				return result;
			}
			break;
		}
		// Fallback for ids without a tick forward: the agent decides the result and sees the same
		// init flag the node passed.
		result = agent.Tick(sender, init);
		activeID = -1;
		return result;
	}
	/// <summary>
	/// Reset counterpart of TickAgent. The first non-null reset forward for the id is called once,
	/// in full, short, property order, with no init step and no result. Otherwise
	/// agent.Reset(sender) is called. activeID is set during the call so a callback can tell which
	/// node is being reset.
	/// </summary>
	public override void ResetAgent(Behave.Runtime.IAgent agent, int id, Behave.Runtime.Tree sender, string stringParameter, float floatParameter, object data)
	{
		activeID = id;
		switch (id)
		{
		case (int)BLBehaviourLibraryPrehistoric.ActionType.StartAnimation:
			if (ARFStartAnimation != null)
			{
				ARFStartAnimation(sender, stringParameter, floatParameter, agent, data);
				activeID = -1;
				return;
			}
			else if (ARFSStartAnimation != null)
			{
				ARFSStartAnimation(sender);
				activeID = -1;
				return;
			}
			else if (ARFPStartAnimation != null)
			{
				// The property form is a setter, and a reset writes Success into the property.
				ARFPStartAnimation(Behave.Runtime.BehaveResult.Success);
				activeID = -1;
				return;
			}
			break;
		case (int)BLBehaviourLibraryPrehistoric.ActionType.Stop:
			if (ARFStop != null)
			{
				ARFStop(sender, stringParameter, floatParameter, agent, data);
				activeID = -1;
				return;
			}
			else if (ARFSStop != null)
			{
				ARFSStop(sender);
				activeID = -1;
				return;
			}
			else if (ARFPStop != null)
			{
				ARFPStop(Behave.Runtime.BehaveResult.Success);
				activeID = -1;
				return;
			}
			break;
		case (int)BLBehaviourLibraryPrehistoric.ActionType.Wait:
			if (ARFWait != null)
			{
				ARFWait(sender, stringParameter, floatParameter, agent, data);
				activeID = -1;
				return;
			}
			else if (ARFSWait != null)
			{
				ARFSWait(sender);
				activeID = -1;
				return;
			}
			else if (ARFPWait != null)
			{
				ARFPWait(Behave.Runtime.BehaveResult.Success);
				activeID = -1;
				return;
			}
			break;
		case (int)BLBehaviourLibraryPrehistoric.DecoratorType.IfNotFlying:
			if (DRFIfNotFlying != null)
			{
				DRFIfNotFlying(sender, stringParameter, floatParameter, agent, data);
				activeID = -1;
				return;
			}
			else if (DRFSIfNotFlying != null)
			{
				DRFSIfNotFlying(sender);
				activeID = -1;
				return;
			}
			else if (DRFPIfNotFlying != null)
			{
				DRFPIfNotFlying(Behave.Runtime.BehaveResult.Success);
				activeID = -1;
				return;
			}
			break;
		case (int)BLBehaviourLibraryPrehistoric.DecoratorType.IfFlying:
			if (DRFIfFlying != null)
			{
				DRFIfFlying(sender, stringParameter, floatParameter, agent, data);
				activeID = -1;
				return;
			}
			else if (DRFSIfFlying != null)
			{
				DRFSIfFlying(sender);
				activeID = -1;
				return;
			}
			else if (DRFPIfFlying != null)
			{
				DRFPIfFlying(Behave.Runtime.BehaveResult.Success);
				activeID = -1;
				return;
			}
			break;
		}
		// Fallback for ids without a reset forward, including ids outside the five known ones.
		agent.Reset(sender);
		activeID = -1;
	}
	/// <summary>
	/// Registers the full-signature init delegate for one node id. A non-null delegate clears the
	/// short init slot for that id, so TickAgent never sees two init forms. Passing null clears
	/// only this slot and keeps any short one. An unknown id is logged through Resources.LogError
	/// with its IsAction and IsDecorator results and is otherwise ignored.
	/// </summary>
	public override void SetInitForward(int id, Behave.Runtime.TickForward init)
	{
		switch (id)
		{
		case (int)BLBehaviourLibraryPrehistoric.ActionType.StartAnimation:
			AIFStartAnimation = init;
			if (init != null)
			{
				AIFSStartAnimation = null;
			}
			break;
		case (int)BLBehaviourLibraryPrehistoric.ActionType.Stop:
			AIFStop = init;
			if (init != null)
			{
				AIFSStop = null;
			}
			break;
		case (int)BLBehaviourLibraryPrehistoric.ActionType.Wait:
			AIFWait = init;
			if (init != null)
			{
				AIFSWait = null;
			}
			break;
		case (int)BLBehaviourLibraryPrehistoric.DecoratorType.IfNotFlying:
			DIFIfNotFlying = init;
			if (init != null)
			{
				DIFSIfNotFlying = null;
			}
			break;
		case (int)BLBehaviourLibraryPrehistoric.DecoratorType.IfFlying:
			DIFIfFlying = init;
			if (init != null)
			{
				DIFSIfFlying = null;
			}
			break;
		default:
			Resources.LogError("Unable to register init forward for ID " + id + " - IsAction: " + (BLBehaviourLibraryPrehistoric.IsAction(id)) + ", IsDecorator: " + (BLBehaviourLibraryPrehistoric.IsDecorator(id)) + ".");
			break;
		}
	}
	/// <summary>
	/// Same contract for full tick delegates: a non-null one clears both the short and the property
	/// tick slots of the id, and null clears only this slot.
	/// </summary>
	public override void SetTickForward(int id, Behave.Runtime.TickForward tick)
	{
		switch (id)
		{
		case (int)BLBehaviourLibraryPrehistoric.ActionType.StartAnimation:
			ATFStartAnimation = tick;
			if (tick != null)
			{
				ATFSStartAnimation = null;
			}
			if (tick != null)
			{
				ATFPStartAnimation = null;
			}
			break;
		case (int)BLBehaviourLibraryPrehistoric.ActionType.Stop:
			ATFStop = tick;
			if (tick != null)
			{
				ATFSStop = null;
			}
			if (tick != null)
			{
				ATFPStop = null;
			}
			break;
		case (int)BLBehaviourLibraryPrehistoric.ActionType.Wait:
			ATFWait = tick;
			if (tick != null)
			{
				ATFSWait = null;
			}
			if (tick != null)
			{
				ATFPWait = null;
			}
			break;
		case (int)BLBehaviourLibraryPrehistoric.DecoratorType.IfNotFlying:
			DTFIfNotFlying = tick;
			if (tick != null)
			{
				DTFSIfNotFlying = null;
			}
			if (tick != null)
			{
				DTFPIfNotFlying = null;
			}
			break;
		case (int)BLBehaviourLibraryPrehistoric.DecoratorType.IfFlying:
			DTFIfFlying = tick;
			if (tick != null)
			{
				DTFSIfFlying = null;
			}
			if (tick != null)
			{
				DTFPIfFlying = null;
			}
			break;
		default:
			Resources.LogError("Unable to register tick forward for ID " + id + " - IsAction: " + (BLBehaviourLibraryPrehistoric.IsAction(id)) + ", IsDecorator: " + (BLBehaviourLibraryPrehistoric.IsDecorator(id)) + ".");
			break;
		}
	}
	/// <summary>
	/// Full reset delegates: a non-null one clears the short and property reset slots of the id;
	/// null leaves them as they are.
	/// </summary>
	public override void SetResetForward(int id, Behave.Runtime.ResetForward reset)
	{
		switch (id)
		{
		case (int)BLBehaviourLibraryPrehistoric.ActionType.StartAnimation:
			ARFStartAnimation = reset;
			if (reset != null)
			{
				ARFSStartAnimation = null;
			}
			if (reset != null)
			{
				ARFPStartAnimation = null;
			}
			break;
		case (int)BLBehaviourLibraryPrehistoric.ActionType.Stop:
			ARFStop = reset;
			if (reset != null)
			{
				ARFSStop = null;
			}
			if (reset != null)
			{
				ARFPStop = null;
			}
			break;
		case (int)BLBehaviourLibraryPrehistoric.ActionType.Wait:
			ARFWait = reset;
			if (reset != null)
			{
				ARFSWait = null;
			}
			if (reset != null)
			{
				ARFPWait = null;
			}
			break;
		case (int)BLBehaviourLibraryPrehistoric.DecoratorType.IfNotFlying:
			DRFIfNotFlying = reset;
			if (reset != null)
			{
				DRFSIfNotFlying = null;
			}
			if (reset != null)
			{
				DRFPIfNotFlying = null;
			}
			break;
		case (int)BLBehaviourLibraryPrehistoric.DecoratorType.IfFlying:
			DRFIfFlying = reset;
			if (reset != null)
			{
				DRFSIfFlying = null;
			}
			if (reset != null)
			{
				DRFPIfFlying = null;
			}
			break;
		default:
			Resources.LogError("Unable to register reset forward for ID " + id + " - IsAction: " + (BLBehaviourLibraryPrehistoric.IsAction(id)) + ", IsDecorator: " + (BLBehaviourLibraryPrehistoric.IsDecorator(id)) + ".");
			break;
		}
	}
	/// <summary>
	/// Short init delegates, called with the sender only. A non-null one clears the full init slot,
	/// which TickAgent would otherwise try first.
	/// </summary>
	public override void SetInitForward(int id, Behave.Runtime.TickForwardShort init)
	{
		switch (id)
		{
		case (int)BLBehaviourLibraryPrehistoric.ActionType.StartAnimation:
			AIFSStartAnimation = init;
			if (init != null)
			{
				AIFStartAnimation = null;
			}
			break;
		case (int)BLBehaviourLibraryPrehistoric.ActionType.Stop:
			AIFSStop = init;
			if (init != null)
			{
				AIFStop = null;
			}
			break;
		case (int)BLBehaviourLibraryPrehistoric.ActionType.Wait:
			AIFSWait = init;
			if (init != null)
			{
				AIFWait = null;
			}
			break;
		case (int)BLBehaviourLibraryPrehistoric.DecoratorType.IfNotFlying:
			DIFSIfNotFlying = init;
			if (init != null)
			{
				DIFIfNotFlying = null;
			}
			break;
		case (int)BLBehaviourLibraryPrehistoric.DecoratorType.IfFlying:
			DIFSIfFlying = init;
			if (init != null)
			{
				DIFIfFlying = null;
			}
			break;
		default:
			Resources.LogError("Unable to register init forward for ID " + id + " - IsAction: " + (BLBehaviourLibraryPrehistoric.IsAction(id)) + ", IsDecorator: " + (BLBehaviourLibraryPrehistoric.IsDecorator(id)) + ".");
			break;
		}
	}
	/// <summary>
	/// Short tick delegates, called with the sender only. A non-null one clears the full and
	/// property tick slots of the id.
	/// </summary>
	public override void SetTickForward(int id, Behave.Runtime.TickForwardShort tick)
	{
		switch (id)
		{
		case (int)BLBehaviourLibraryPrehistoric.ActionType.StartAnimation:
			ATFSStartAnimation = tick;
			if (tick != null)
			{
				ATFStartAnimation = null;
			}
			if (tick != null)
			{
				ATFPStartAnimation = null;
			}
			break;
		case (int)BLBehaviourLibraryPrehistoric.ActionType.Stop:
			ATFSStop = tick;
			if (tick != null)
			{
				ATFStop = null;
			}
			if (tick != null)
			{
				ATFPStop = null;
			}
			break;
		case (int)BLBehaviourLibraryPrehistoric.ActionType.Wait:
			ATFSWait = tick;
			if (tick != null)
			{
				ATFWait = null;
			}
			if (tick != null)
			{
				ATFPWait = null;
			}
			break;
		case (int)BLBehaviourLibraryPrehistoric.DecoratorType.IfNotFlying:
			DTFSIfNotFlying = tick;
			if (tick != null)
			{
				DTFIfNotFlying = null;
			}
			if (tick != null)
			{
				DTFPIfNotFlying = null;
			}
			break;
		case (int)BLBehaviourLibraryPrehistoric.DecoratorType.IfFlying:
			DTFSIfFlying = tick;
			if (tick != null)
			{
				DTFIfFlying = null;
			}
			if (tick != null)
			{
				DTFPIfFlying = null;
			}
			break;
		default:
			Resources.LogError("Unable to register tick forward for ID " + id + " - IsAction: " + (BLBehaviourLibraryPrehistoric.IsAction(id)) + ", IsDecorator: " + (BLBehaviourLibraryPrehistoric.IsDecorator(id)) + ".");
			break;
		}
	}
	/// <summary>
	/// Short reset delegates, called with the sender only. A non-null one clears the full and
	/// property reset slots.
	/// </summary>
	public override void SetResetForward(int id, Behave.Runtime.ResetForwardShort reset)
	{
		switch (id)
		{
		case (int)BLBehaviourLibraryPrehistoric.ActionType.StartAnimation:
			ARFSStartAnimation = reset;
			if (reset != null)
			{
				ARFStartAnimation = null;
			}
			if (reset != null)
			{
				ARFPStartAnimation = null;
			}
			break;
		case (int)BLBehaviourLibraryPrehistoric.ActionType.Stop:
			ARFSStop = reset;
			if (reset != null)
			{
				ARFStop = null;
			}
			if (reset != null)
			{
				ARFPStop = null;
			}
			break;
		case (int)BLBehaviourLibraryPrehistoric.ActionType.Wait:
			ARFSWait = reset;
			if (reset != null)
			{
				ARFWait = null;
			}
			if (reset != null)
			{
				ARFPWait = null;
			}
			break;
		case (int)BLBehaviourLibraryPrehistoric.DecoratorType.IfNotFlying:
			DRFSIfNotFlying = reset;
			if (reset != null)
			{
				DRFIfNotFlying = null;
			}
			if (reset != null)
			{
				DRFPIfNotFlying = null;
			}
			break;
		case (int)BLBehaviourLibraryPrehistoric.DecoratorType.IfFlying:
			DRFSIfFlying = reset;
			if (reset != null)
			{
				DRFIfFlying = null;
			}
			if (reset != null)
			{
				DRFPIfFlying = null;
			}
			break;
		default:
			Resources.LogError("Unable to register reset forward for ID " + id + " - IsAction: " + (BLBehaviourLibraryPrehistoric.IsAction(id)) + ", IsDecorator: " + (BLBehaviourLibraryPrehistoric.IsDecorator(id)) + ".");
			break;
		}
	}
	/// <summary>
	/// Property tick delegates take no arguments and return the node's result. A non-null one
	/// clears the full and short tick slots, because TickAgent would otherwise prefer those.
	/// </summary>
	public override void SetTickForward(int id, Behave.Runtime.TickForwardProperty tick)
	{
		switch (id)
		{
		case (int)BLBehaviourLibraryPrehistoric.ActionType.StartAnimation:
			ATFPStartAnimation = tick;
			if (tick != null)
			{
				ATFStartAnimation = null;
			}
			if (tick != null)
			{
				ATFSStartAnimation = null;
			}
			break;
		case (int)BLBehaviourLibraryPrehistoric.ActionType.Stop:
			ATFPStop = tick;
			if (tick != null)
			{
				ATFStop = null;
			}
			if (tick != null)
			{
				ATFSStop = null;
			}
			break;
		case (int)BLBehaviourLibraryPrehistoric.ActionType.Wait:
			ATFPWait = tick;
			if (tick != null)
			{
				ATFWait = null;
			}
			if (tick != null)
			{
				ATFSWait = null;
			}
			break;
		case (int)BLBehaviourLibraryPrehistoric.DecoratorType.IfNotFlying:
			DTFPIfNotFlying = tick;
			if (tick != null)
			{
				DTFIfNotFlying = null;
			}
			if (tick != null)
			{
				DTFSIfNotFlying = null;
			}
			break;
		case (int)BLBehaviourLibraryPrehistoric.DecoratorType.IfFlying:
			DTFPIfFlying = tick;
			if (tick != null)
			{
				DTFIfFlying = null;
			}
			if (tick != null)
			{
				DTFSIfFlying = null;
			}
			break;
		default:
			Resources.LogError("Unable to register tick forward for ID " + id + " - IsAction: " + (BLBehaviourLibraryPrehistoric.IsAction(id)) + ", IsDecorator: " + (BLBehaviourLibraryPrehistoric.IsDecorator(id)) + ".");
			break;
		}
	}
	/// <summary>
	/// Property reset delegates receive the value Success on reset. A non-null one clears the full
	/// and short reset slots.
	/// </summary>
	public override void SetResetForward(int id, Behave.Runtime.ResetForwardProperty reset)
	{
		switch (id)
		{
		case (int)BLBehaviourLibraryPrehistoric.ActionType.StartAnimation:
			ARFPStartAnimation = reset;
			if (reset != null)
			{
				ARFStartAnimation = null;
			}
			if (reset != null)
			{
				ARFSStartAnimation = null;
			}
			break;
		case (int)BLBehaviourLibraryPrehistoric.ActionType.Stop:
			ARFPStop = reset;
			if (reset != null)
			{
				ARFStop = null;
			}
			if (reset != null)
			{
				ARFSStop = null;
			}
			break;
		case (int)BLBehaviourLibraryPrehistoric.ActionType.Wait:
			ARFPWait = reset;
			if (reset != null)
			{
				ARFWait = null;
			}
			if (reset != null)
			{
				ARFSWait = null;
			}
			break;
		case (int)BLBehaviourLibraryPrehistoric.DecoratorType.IfNotFlying:
			DRFPIfNotFlying = reset;
			if (reset != null)
			{
				DRFIfNotFlying = null;
			}
			if (reset != null)
			{
				DRFSIfNotFlying = null;
			}
			break;
		case (int)BLBehaviourLibraryPrehistoric.DecoratorType.IfFlying:
			DRFPIfFlying = reset;
			if (reset != null)
			{
				DRFIfFlying = null;
			}
			if (reset != null)
			{
				DRFSIfFlying = null;
			}
			break;
		default:
			Resources.LogError("Unable to register reset forward for ID " + id + " - IsAction: " + (BLBehaviourLibraryPrehistoric.IsAction(id)) + ", IsDecorator: " + (BLBehaviourLibraryPrehistoric.IsDecorator(id)) + ".");
			break;
		}
	}
	/// <summary>
	/// Binds forwards from any object by reflection. For each name StartAnimationAction,
	/// StopAction, WaitAction, IfNotFlyingDecorator and IfFlyingDecorator it looks up public
	/// instance methods Init, Tick and Reset plus that name. It tries the signature (Tree, string,
	/// float, IAgent, object) first, then one with a single Tree parameter. Init and tick must
	/// return BehaveResult and reset must return void. A public BehaveResult property of the same
	/// name fills in tick (getter) or reset (setter) only where no method matched.
	/// </summary>
	public override void ReflectForwards(object target)
	{
		// A null target binds nothing and leaves any registered forwards as they are.
		if (target != null)
		{
			System.Type type = target.GetType();
			System.Reflection.MethodInfo init;
			System.Reflection.MethodInfo tick;
			System.Reflection.MethodInfo reset;
			// These flags record which delegate type each found member needs. They must start
			// false for each name, which is why they are cleared again before every following
			// name.
			bool initShort = false;
			bool tickShort = false;
			bool resetShort = false;
			bool tickProp = false;
			bool resetProp = false;
			// GetMethod with an explicit parameter array matches only that exact signature, so
			// overloads with other parameters are not picked up.
			init = type.GetMethod("InitStartAnimationAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null);
			// Return types are checked before creating delegates, because Delegate.CreateDelegate
			// throws when the method does not fit the delegate's signature.
			if (init != null && init.ReturnType != typeof(Behave.Runtime.BehaveResult))
			{
				init = null;
			}
			tick = type.GetMethod("TickStartAnimationAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null);
			if (tick != null && tick.ReturnType != typeof(Behave.Runtime.BehaveResult))
			{
				tick = null;
			}
			reset = type.GetMethod("ResetStartAnimationAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null);
			if (reset != null && reset.ReturnType != typeof(void))
			{
				reset = null;
			}
			// The one-parameter form is tried only if the full form was missing or had the wrong
			// return type. The short flag becomes true only when that form was found.
			if (init == null)
			{
				init = type.GetMethod("InitStartAnimationAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] { typeof(Behave.Runtime.Tree) }, null);
				if (init != null && init.ReturnType != typeof(Behave.Runtime.BehaveResult))
				{
					init = null;
				}
				initShort = (init != null);
			}
			if (tick == null)
			{
				tick = type.GetMethod("TickStartAnimationAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] { typeof(Behave.Runtime.Tree) }, null);
				if (tick != null && tick.ReturnType != typeof(Behave.Runtime.BehaveResult))
				{
					tick = null;
				}
				tickShort = (tick != null);
			}
			if (reset == null)
			{
				reset = type.GetMethod("ResetStartAnimationAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] { typeof(Behave.Runtime.Tree) }, null);
				if (reset != null && reset.ReturnType != typeof(void))
				{
					reset = null;
				}
				resetShort = (reset != null);
			}
			// The property is consulted only after both method forms, so a matching method always
			// wins over it. Passing BehaveResult as the return type and an empty index list
			// restricts the match to a non-indexed BehaveResult property.
			System.Reflection.PropertyInfo prop = type.GetProperty("StartAnimationAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, typeof(Behave.Runtime.BehaveResult), new System.Type[] { }, null);
			if (prop != null)
			{
				if (tick == null)
				{
					// GetGetMethod returns null for a non-public getter. tickProp is still set,
					// and the tick != null check below then registers nothing.
					tick = prop.GetGetMethod();
					tickProp = true;
				}
				if (reset == null)
				{
					// Example: with a public BehaveResult StartAnimationAction property and no
					// ResetStartAnimationAction method, the setter is bound as the reset forward,
					// and ResetAgent later writes Success into it.
					reset = prop.GetSetMethod();
					resetProp = true;
				}
			}
			// Only non-null members are registered. A name with nothing matching leaves whatever
			// was registered earlier for that id untouched.
			if (init != null)
			{
				if (initShort)
				{
					SetInitForward((int)BLBehaviourLibraryPrehistoric.ActionType.StartAnimation, (Behave.Runtime.TickForwardShort)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, init));
				}
				else
				{
					SetInitForward((int)BLBehaviourLibraryPrehistoric.ActionType.StartAnimation, (Behave.Runtime.TickForward)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, init));
				}
			}
			if (tick != null)
			{
				// The property flag is tested first. It cannot be set together with tickShort,
				// because the property is only used when no method of either form was found.
				if (tickProp)
				{
					SetTickForward((int)BLBehaviourLibraryPrehistoric.ActionType.StartAnimation, (Behave.Runtime.TickForwardProperty)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardProperty), target, tick));
				}
				else if (tickShort)
				{
					SetTickForward((int)BLBehaviourLibraryPrehistoric.ActionType.StartAnimation, (Behave.Runtime.TickForwardShort)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, tick));
				}
				else
				{
					SetTickForward((int)BLBehaviourLibraryPrehistoric.ActionType.StartAnimation, (Behave.Runtime.TickForward)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, tick));
				}
			}
			if (reset != null)
			{
				if (resetProp)
				{
					SetResetForward((int)BLBehaviourLibraryPrehistoric.ActionType.StartAnimation, (Behave.Runtime.ResetForwardProperty)System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardProperty), target, reset));
				}
				else if (resetShort)
				{
					SetResetForward((int)BLBehaviourLibraryPrehistoric.ActionType.StartAnimation, (Behave.Runtime.ResetForwardShort)System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardShort), target, reset));
				}
				else
				{
					SetResetForward((int)BLBehaviourLibraryPrehistoric.ActionType.StartAnimation, (Behave.Runtime.ResetForward)System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForward), target, reset));
				}
			}
			// Clearing the flags makes the Stop block start from the same state as the first
			// block.
			initShort = false;
			tickShort = false;
			resetShort = false;
			tickProp = false;
			resetProp = false;
			// Same search for StopAction, registered under the Stop action id.
			init = type.GetMethod("InitStopAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null);
			if (init != null && init.ReturnType != typeof(Behave.Runtime.BehaveResult))
			{
				init = null;
			}
			tick = type.GetMethod("TickStopAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null);
			if (tick != null && tick.ReturnType != typeof(Behave.Runtime.BehaveResult))
			{
				tick = null;
			}
			reset = type.GetMethod("ResetStopAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null);
			if (reset != null && reset.ReturnType != typeof(void))
			{
				reset = null;
			}
			if (init == null)
			{
				init = type.GetMethod("InitStopAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] { typeof(Behave.Runtime.Tree) }, null);
				if (init != null && init.ReturnType != typeof(Behave.Runtime.BehaveResult))
				{
					init = null;
				}
				initShort = (init != null);
			}
			if (tick == null)
			{
				tick = type.GetMethod("TickStopAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] { typeof(Behave.Runtime.Tree) }, null);
				if (tick != null && tick.ReturnType != typeof(Behave.Runtime.BehaveResult))
				{
					tick = null;
				}
				tickShort = (tick != null);
			}
			if (reset == null)
			{
				reset = type.GetMethod("ResetStopAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] { typeof(Behave.Runtime.Tree) }, null);
				if (reset != null && reset.ReturnType != typeof(void))
				{
					reset = null;
				}
				resetShort = (reset != null);
			}
			prop = type.GetProperty("StopAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, typeof(Behave.Runtime.BehaveResult), new System.Type[] { }, null);
			if (prop != null)
			{
				if (tick == null)
				{
					tick = prop.GetGetMethod();
					tickProp = true;
				}
				if (reset == null)
				{
					reset = prop.GetSetMethod();
					resetProp = true;
				}
			}
			if (init != null)
			{
				if (initShort)
				{
					SetInitForward((int)BLBehaviourLibraryPrehistoric.ActionType.Stop, (Behave.Runtime.TickForwardShort)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, init));
				}
				else
				{
					SetInitForward((int)BLBehaviourLibraryPrehistoric.ActionType.Stop, (Behave.Runtime.TickForward)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, init));
				}
			}
			if (tick != null)
			{
				if (tickProp)
				{
					SetTickForward((int)BLBehaviourLibraryPrehistoric.ActionType.Stop, (Behave.Runtime.TickForwardProperty)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardProperty), target, tick));
				}
				else if (tickShort)
				{
					SetTickForward((int)BLBehaviourLibraryPrehistoric.ActionType.Stop, (Behave.Runtime.TickForwardShort)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, tick));
				}
				else
				{
					SetTickForward((int)BLBehaviourLibraryPrehistoric.ActionType.Stop, (Behave.Runtime.TickForward)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, tick));
				}
			}
			if (reset != null)
			{
				if (resetProp)
				{
					SetResetForward((int)BLBehaviourLibraryPrehistoric.ActionType.Stop, (Behave.Runtime.ResetForwardProperty)System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardProperty), target, reset));
				}
				else if (resetShort)
				{
					SetResetForward((int)BLBehaviourLibraryPrehistoric.ActionType.Stop, (Behave.Runtime.ResetForwardShort)System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardShort), target, reset));
				}
				else
				{
					SetResetForward((int)BLBehaviourLibraryPrehistoric.ActionType.Stop, (Behave.Runtime.ResetForward)System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForward), target, reset));
				}
			}
			initShort = false;
			tickShort = false;
			resetShort = false;
			tickProp = false;
			resetProp = false;
			// Same search for WaitAction, registered under the Wait action id.
			init = type.GetMethod("InitWaitAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null);
			if (init != null && init.ReturnType != typeof(Behave.Runtime.BehaveResult))
			{
				init = null;
			}
			tick = type.GetMethod("TickWaitAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null);
			if (tick != null && tick.ReturnType != typeof(Behave.Runtime.BehaveResult))
			{
				tick = null;
			}
			reset = type.GetMethod("ResetWaitAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null);
			if (reset != null && reset.ReturnType != typeof(void))
			{
				reset = null;
			}
			if (init == null)
			{
				init = type.GetMethod("InitWaitAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] { typeof(Behave.Runtime.Tree) }, null);
				if (init != null && init.ReturnType != typeof(Behave.Runtime.BehaveResult))
				{
					init = null;
				}
				initShort = (init != null);
			}
			if (tick == null)
			{
				tick = type.GetMethod("TickWaitAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] { typeof(Behave.Runtime.Tree) }, null);
				if (tick != null && tick.ReturnType != typeof(Behave.Runtime.BehaveResult))
				{
					tick = null;
				}
				tickShort = (tick != null);
			}
			if (reset == null)
			{
				reset = type.GetMethod("ResetWaitAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] { typeof(Behave.Runtime.Tree) }, null);
				if (reset != null && reset.ReturnType != typeof(void))
				{
					reset = null;
				}
				resetShort = (reset != null);
			}
			prop = type.GetProperty("WaitAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, typeof(Behave.Runtime.BehaveResult), new System.Type[] { }, null);
			if (prop != null)
			{
				if (tick == null)
				{
					tick = prop.GetGetMethod();
					tickProp = true;
				}
				if (reset == null)
				{
					reset = prop.GetSetMethod();
					resetProp = true;
				}
			}
			if (init != null)
			{
				if (initShort)
				{
					SetInitForward((int)BLBehaviourLibraryPrehistoric.ActionType.Wait, (Behave.Runtime.TickForwardShort)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, init));
				}
				else
				{
					SetInitForward((int)BLBehaviourLibraryPrehistoric.ActionType.Wait, (Behave.Runtime.TickForward)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, init));
				}
			}
			if (tick != null)
			{
				if (tickProp)
				{
					SetTickForward((int)BLBehaviourLibraryPrehistoric.ActionType.Wait, (Behave.Runtime.TickForwardProperty)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardProperty), target, tick));
				}
				else if (tickShort)
				{
					SetTickForward((int)BLBehaviourLibraryPrehistoric.ActionType.Wait, (Behave.Runtime.TickForwardShort)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, tick));
				}
				else
				{
					SetTickForward((int)BLBehaviourLibraryPrehistoric.ActionType.Wait, (Behave.Runtime.TickForward)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, tick));
				}
			}
			if (reset != null)
			{
				if (resetProp)
				{
					SetResetForward((int)BLBehaviourLibraryPrehistoric.ActionType.Wait, (Behave.Runtime.ResetForwardProperty)System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardProperty), target, reset));
				}
				else if (resetShort)
				{
					SetResetForward((int)BLBehaviourLibraryPrehistoric.ActionType.Wait, (Behave.Runtime.ResetForwardShort)System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardShort), target, reset));
				}
				else
				{
					SetResetForward((int)BLBehaviourLibraryPrehistoric.ActionType.Wait, (Behave.Runtime.ResetForward)System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForward), target, reset));
				}
			}
			initShort = false;
			tickShort = false;
			resetShort = false;
			tickProp = false;
			resetProp = false;
			// Decorators use the Decorator suffix instead of Action; the lookup and registration
			// steps are otherwise the same. This block registers under the IfNotFlying decorator
			// id.
			init = type.GetMethod("InitIfNotFlyingDecorator", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null);
			if (init != null && init.ReturnType != typeof(Behave.Runtime.BehaveResult))
			{
				init = null;
			}
			tick = type.GetMethod("TickIfNotFlyingDecorator", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null);
			if (tick != null && tick.ReturnType != typeof(Behave.Runtime.BehaveResult))
			{
				tick = null;
			}
			reset = type.GetMethod("ResetIfNotFlyingDecorator", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null);
			if (reset != null && reset.ReturnType != typeof(void))
			{
				reset = null;
			}
			if (init == null)
			{
				init = type.GetMethod("InitIfNotFlyingDecorator", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] { typeof(Behave.Runtime.Tree) }, null);
				if (init != null && init.ReturnType != typeof(Behave.Runtime.BehaveResult))
				{
					init = null;
				}
				initShort = (init != null);
			}
			if (tick == null)
			{
				tick = type.GetMethod("TickIfNotFlyingDecorator", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] { typeof(Behave.Runtime.Tree) }, null);
				if (tick != null && tick.ReturnType != typeof(Behave.Runtime.BehaveResult))
				{
					tick = null;
				}
				tickShort = (tick != null);
			}
			if (reset == null)
			{
				reset = type.GetMethod("ResetIfNotFlyingDecorator", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] { typeof(Behave.Runtime.Tree) }, null);
				if (reset != null && reset.ReturnType != typeof(void))
				{
					reset = null;
				}
				resetShort = (reset != null);
			}
			prop = type.GetProperty("IfNotFlyingDecorator", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, typeof(Behave.Runtime.BehaveResult), new System.Type[] { }, null);
			if (prop != null)
			{
				if (tick == null)
				{
					tick = prop.GetGetMethod();
					tickProp = true;
				}
				if (reset == null)
				{
					reset = prop.GetSetMethod();
					resetProp = true;
				}
			}
			if (init != null)
			{
				if (initShort)
				{
					SetInitForward((int)BLBehaviourLibraryPrehistoric.DecoratorType.IfNotFlying, (Behave.Runtime.TickForwardShort)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, init));
				}
				else
				{
					SetInitForward((int)BLBehaviourLibraryPrehistoric.DecoratorType.IfNotFlying, (Behave.Runtime.TickForward)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, init));
				}
			}
			if (tick != null)
			{
				if (tickProp)
				{
					SetTickForward((int)BLBehaviourLibraryPrehistoric.DecoratorType.IfNotFlying, (Behave.Runtime.TickForwardProperty)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardProperty), target, tick));
				}
				else if (tickShort)
				{
					SetTickForward((int)BLBehaviourLibraryPrehistoric.DecoratorType.IfNotFlying, (Behave.Runtime.TickForwardShort)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, tick));
				}
				else
				{
					SetTickForward((int)BLBehaviourLibraryPrehistoric.DecoratorType.IfNotFlying, (Behave.Runtime.TickForward)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, tick));
				}
			}
			if (reset != null)
			{
				if (resetProp)
				{
					SetResetForward((int)BLBehaviourLibraryPrehistoric.DecoratorType.IfNotFlying, (Behave.Runtime.ResetForwardProperty)System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardProperty), target, reset));
				}
				else if (resetShort)
				{
					SetResetForward((int)BLBehaviourLibraryPrehistoric.DecoratorType.IfNotFlying, (Behave.Runtime.ResetForwardShort)System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardShort), target, reset));
				}
				else
				{
					SetResetForward((int)BLBehaviourLibraryPrehistoric.DecoratorType.IfNotFlying, (Behave.Runtime.ResetForward)System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForward), target, reset));
				}
			}
			initShort = false;
			tickShort = false;
			resetShort = false;
			tickProp = false;
			resetProp = false;
			// Same search for IfFlyingDecorator, registered under the IfFlying decorator id.
			init = type.GetMethod("InitIfFlyingDecorator", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null);
			if (init != null && init.ReturnType != typeof(Behave.Runtime.BehaveResult))
			{
				init = null;
			}
			tick = type.GetMethod("TickIfFlyingDecorator", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null);
			if (tick != null && tick.ReturnType != typeof(Behave.Runtime.BehaveResult))
			{
				tick = null;
			}
			reset = type.GetMethod("ResetIfFlyingDecorator", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null);
			if (reset != null && reset.ReturnType != typeof(void))
			{
				reset = null;
			}
			if (init == null)
			{
				init = type.GetMethod("InitIfFlyingDecorator", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] { typeof(Behave.Runtime.Tree) }, null);
				if (init != null && init.ReturnType != typeof(Behave.Runtime.BehaveResult))
				{
					init = null;
				}
				initShort = (init != null);
			}
			if (tick == null)
			{
				tick = type.GetMethod("TickIfFlyingDecorator", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] { typeof(Behave.Runtime.Tree) }, null);
				if (tick != null && tick.ReturnType != typeof(Behave.Runtime.BehaveResult))
				{
					tick = null;
				}
				tickShort = (tick != null);
			}
			if (reset == null)
			{
				reset = type.GetMethod("ResetIfFlyingDecorator", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] { typeof(Behave.Runtime.Tree) }, null);
				if (reset != null && reset.ReturnType != typeof(void))
				{
					reset = null;
				}
				resetShort = (reset != null);
			}
			prop = type.GetProperty("IfFlyingDecorator", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, typeof(Behave.Runtime.BehaveResult), new System.Type[] { }, null);
			if (prop != null)
			{
				if (tick == null)
				{
					tick = prop.GetGetMethod();
					tickProp = true;
				}
				if (reset == null)
				{
					reset = prop.GetSetMethod();
					resetProp = true;
				}
			}
			if (init != null)
			{
				if (initShort)
				{
					SetInitForward((int)BLBehaviourLibraryPrehistoric.DecoratorType.IfFlying, (Behave.Runtime.TickForwardShort)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, init));
				}
				else
				{
					SetInitForward((int)BLBehaviourLibraryPrehistoric.DecoratorType.IfFlying, (Behave.Runtime.TickForward)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, init));
				}
			}
			if (tick != null)
			{
				if (tickProp)
				{
					SetTickForward((int)BLBehaviourLibraryPrehistoric.DecoratorType.IfFlying, (Behave.Runtime.TickForwardProperty)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardProperty), target, tick));
				}
				else if (tickShort)
				{
					SetTickForward((int)BLBehaviourLibraryPrehistoric.DecoratorType.IfFlying, (Behave.Runtime.TickForwardShort)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, tick));
				}
				else
				{
					SetTickForward((int)BLBehaviourLibraryPrehistoric.DecoratorType.IfFlying, (Behave.Runtime.TickForward)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, tick));
				}
			}
			if (reset != null)
			{
				if (resetProp)
				{
					SetResetForward((int)BLBehaviourLibraryPrehistoric.DecoratorType.IfFlying, (Behave.Runtime.ResetForwardProperty)System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardProperty), target, reset));
				}
				else if (resetShort)
				{
					SetResetForward((int)BLBehaviourLibraryPrehistoric.DecoratorType.IfFlying, (Behave.Runtime.ResetForwardShort)System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardShort), target, reset));
				}
				else
				{
					SetResetForward((int)BLBehaviourLibraryPrehistoric.DecoratorType.IfFlying, (Behave.Runtime.ResetForward)System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForward), target, reset));
				}
			}
		}
	}
	/// <summary>
	/// Root sequence. It ticks the child at idx0. On Success it advances and recurses at once, so
	/// several children can finish in one tick. Only a Running child makes it return Running,
	/// keeping idx0. A Failure resets every child and fails the tree. Example: Stop succeeds (idx0
	/// 1), IfNotFlying fails so Tick6 reports Success (idx0 2), IfFlying succeeds and "Fly hit"
	/// returns Running. The tick returns Running, and the next tick resumes at Tick7.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick0(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		// Marks the sequence as started so Reset0 does its work later.
		rst0 = true;
		Behave.Runtime.BehaveResult tickResult;
		switch (idx0)
		{
		case 0:
			tickResult = Tick1(agent, sender, data);
			break;
		case 1:
			tickResult = Tick6(agent, sender, data);
			break;
		case 2:
			tickResult = Tick7(agent, sender, data);
			break;
		case 3:
			tickResult = Tick5(agent, sender, data);
			break;
		// An idx0 outside 0 to 3 resets the sequence and counts as Success.
		default:
			Reset0(agent, sender, data);
			return Behave.Runtime.BehaveResult.Success;
		}
		switch (tickResult)
		{
		case Behave.Runtime.BehaveResult.Success:
			idx0++;
			// idx0 reaching 4 means all four children succeeded, so the whole sequence succeeds
			// and is reset.
			if (idx0 >= 4)
			{
				Reset0(agent, sender, data);
				return Behave.Runtime.BehaveResult.Success;
			}
			else
			{
				// idx0 - 1 is 0, 1 or 2 here, and each case recurses to tick the next child in the
				// same call.
				switch (idx0 - 1)
				{
				case 0:
					return Tick0(agent, sender, data);
				case 1:
					return Tick0(agent, sender, data);
				case 2:
					return Tick0(agent, sender, data);
				}
			}
			return Behave.Runtime.BehaveResult.Running;
		case Behave.Runtime.BehaveResult.Failure:
			// One failing child fails the whole sequence; the reset returns idx0 to 0 so the next
			// run starts with Stop again.
			Reset0(agent, sender, data);
			return Behave.Runtime.BehaveResult.Failure;
		default:
			return Behave.Runtime.BehaveResult.Running;
		}
	}
	/// <summary>
	/// Resets the sequence index, then each child in child order: Stop, the IfNotFlying branch, the
	/// IfFlying branch, Wait. Each child reset does nothing unless that child was ticked since its
	/// own last reset.
	/// </summary>
	private void Reset0(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		if (!rst0)
		{
			return;
		}
		idx0 = 0;
		Reset1(agent, sender, data);
		Reset6(agent, sender, data);
		Reset7(agent, sender, data);
		Reset5(agent, sender, data);
		rst0 = false;
	}
	/// <summary>
	/// Stop leaf with an empty string and 0 as parameters. Its result is passed straight up, and it
	/// resets itself whenever it finishes.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick1(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		rst1 = true;
		Behave.Runtime.BehaveResult tickResult = sender.TickAgent(agent, (int)BLBehaviourLibraryPrehistoric.ActionType.Stop, init1, sender, "", 0.0f, data);
		// Recorded on the sender after the call, so during the call itself the previous value is
		// still visible.
		sender.LastTickedAction = (int)BLBehaviourLibraryPrehistoric.ActionType.Stop;
		// init1 becomes false only while Running, so later ticks of a running Stop pass init
		// false. On Success or Failure, Reset1 sets it to true anyway.
		init1 = tickResult != Behave.Runtime.BehaveResult.Running;
		if (tickResult == Behave.Runtime.BehaveResult.Success)
		{
			Reset1(agent, sender, data);
			return Behave.Runtime.BehaveResult.Success;
		}
		if (tickResult == Behave.Runtime.BehaveResult.Failure)
		{
			Reset1(agent, sender, data);
			return Behave.Runtime.BehaveResult.Failure;
		}
		return Behave.Runtime.BehaveResult.Running;
	}
	/// <summary>
	/// Restores init1 and asks the sender to reset the Stop node with the same parameters it was
	/// ticked with.
	/// </summary>
	private void Reset1(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		if (!rst1)
		{
			return;
		}
		init1 = true;
		sender.ResetAgent(agent, (int)BLBehaviourLibraryPrehistoric.ActionType.Stop, sender, "", 0.0f, data);
		rst1 = false;
	}
	/// <summary>
	/// Priority selector under IfNotFlying. On the first tick of a run it calls
	/// agent.SelectTopPriority with the array {0, 1}. PriorityOutput1 maps to Tick3 ("Hit1"),
	/// PriorityOutput2 to Tick4 ("Hit2"), and Unknown or any other value fails at once. The chosen
	/// child's finished result is passed up. Example: selection gives PriorityOutput2 and Tick4
	/// returns Running, so idx2 stays 4 and init2 becomes false. The next tick goes straight to
	/// Tick4 without selecting again.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick2(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		rst2 = true;
		if (init2)
		{
			int utilPriority = agent.SelectTopPriority(sender, new int[] { 0, 1 });
			switch (utilPriority)
			{
			case (int)BLBehaviourLibraryPrehistoric.PriorityType.PriorityOutput1:
				idx2 = 3;
				break;
			case (int)BLBehaviourLibraryPrehistoric.PriorityType.PriorityOutput2:
				idx2 = 4;
				break;
			case (int)BLBehaviourLibraryPrehistoric.PriorityType.Unknown:
				return Behave.Runtime.BehaveResult.Failure;
			default:
				return Behave.Runtime.BehaveResult.Failure;
			}
		}
		// Starts as Failure, so an idx2 other than 3 or 4 makes the selector fail.
		Behave.Runtime.BehaveResult tickResult = Behave.Runtime.BehaveResult.Failure;
		switch (idx2)
		{
		case 3:
			tickResult = Tick3(agent, sender, data);
			break;
		case 4:
			tickResult = Tick4(agent, sender, data);
			break;
		}
		switch (tickResult)
		{
		case Behave.Runtime.BehaveResult.Success:
			Reset2(agent, sender, data);
			return Behave.Runtime.BehaveResult.Success;
		case Behave.Runtime.BehaveResult.Failure:
			Reset2(agent, sender, data);
			return Behave.Runtime.BehaveResult.Failure;
		case Behave.Runtime.BehaveResult.Running:
			// Clearing init2 keeps the current choice for the following ticks until Reset2 runs.
			init2 = false;
			return Behave.Runtime.BehaveResult.Running;
		default:
			return Behave.Runtime.BehaveResult.Failure;
		}
	}
	/// <summary>
	/// Setting init2 true makes the next run select again. Both children are reset, each only if it
	/// ran since its last reset.
	/// </summary>
	private void Reset2(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		if (!rst2)
		{
			return;
		}
		init2 = true;
		idx2 = 0;
		Reset3(agent, sender, data);
		Reset4(agent, sender, data);
		rst2 = false;
	}
	/// <summary>
	/// "Hit1" leaf: ticks the StartAnimation node with "Hit1" as string parameter and 0 as float.
	/// It has its own init3 and rst3, separate from the other two StartAnimation leaves.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick3(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		rst3 = true;
		Behave.Runtime.BehaveResult tickResult = sender.TickAgent(agent, (int)BLBehaviourLibraryPrehistoric.ActionType.StartAnimation, init3, sender, "Hit1", 0.0f, data);
		sender.LastTickedAction = (int)BLBehaviourLibraryPrehistoric.ActionType.StartAnimation;
		init3 = tickResult != Behave.Runtime.BehaveResult.Running;
		if (tickResult == Behave.Runtime.BehaveResult.Success)
		{
			Reset3(agent, sender, data);
			return Behave.Runtime.BehaveResult.Success;
		}
		if (tickResult == Behave.Runtime.BehaveResult.Failure)
		{
			Reset3(agent, sender, data);
			return Behave.Runtime.BehaveResult.Failure;
		}
		return Behave.Runtime.BehaveResult.Running;
	}
	/// <summary>
	/// Passes "Hit1" again so the reset forward sees the same parameters as the tick.
	/// </summary>
	private void Reset3(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		if (!rst3)
		{
			return;
		}
		init3 = true;
		sender.ResetAgent(agent, (int)BLBehaviourLibraryPrehistoric.ActionType.StartAnimation, sender, "Hit1", 0.0f, data);
		rst3 = false;
	}
	/// <summary>
	/// "Hit2" leaf: same StartAnimation node id as Tick3 with "Hit2" as string parameter, tracked
	/// by init4 and rst4.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick4(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		rst4 = true;
		Behave.Runtime.BehaveResult tickResult = sender.TickAgent(agent, (int)BLBehaviourLibraryPrehistoric.ActionType.StartAnimation, init4, sender, "Hit2", 0.0f, data);
		sender.LastTickedAction = (int)BLBehaviourLibraryPrehistoric.ActionType.StartAnimation;
		init4 = tickResult != Behave.Runtime.BehaveResult.Running;
		if (tickResult == Behave.Runtime.BehaveResult.Success)
		{
			Reset4(agent, sender, data);
			return Behave.Runtime.BehaveResult.Success;
		}
		if (tickResult == Behave.Runtime.BehaveResult.Failure)
		{
			Reset4(agent, sender, data);
			return Behave.Runtime.BehaveResult.Failure;
		}
		return Behave.Runtime.BehaveResult.Running;
	}
	/// <summary>
	/// Passes "Hit2" so the reset forward can tell this leaf from the other StartAnimation leaves.
	/// </summary>
	private void Reset4(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		if (!rst4)
		{
			return;
		}
		init4 = true;
		sender.ResetAgent(agent, (int)BLBehaviourLibraryPrehistoric.ActionType.StartAnimation, sender, "Hit2", 0.0f, data);
		rst4 = false;
	}
	/// <summary>
	/// Wait leaf with an empty string and 0.1 as float parameter. As the last child of the
	/// sequence, its Success ends the whole tree with Success.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick5(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		rst5 = true;
		Behave.Runtime.BehaveResult tickResult = sender.TickAgent(agent, (int)BLBehaviourLibraryPrehistoric.ActionType.Wait, init5, sender, "", 0.1f, data);
		sender.LastTickedAction = (int)BLBehaviourLibraryPrehistoric.ActionType.Wait;
		init5 = tickResult != Behave.Runtime.BehaveResult.Running;
		if (tickResult == Behave.Runtime.BehaveResult.Success)
		{
			Reset5(agent, sender, data);
			return Behave.Runtime.BehaveResult.Success;
		}
		if (tickResult == Behave.Runtime.BehaveResult.Failure)
		{
			Reset5(agent, sender, data);
			return Behave.Runtime.BehaveResult.Failure;
		}
		return Behave.Runtime.BehaveResult.Running;
	}
	/// <summary>
	/// Resets the Wait node with the same 0.1 parameter it was ticked with.
	/// </summary>
	private void Reset5(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		if (!rst5)
		{
			return;
		}
		init5 = true;
		sender.ResetAgent(agent, (int)BLBehaviourLibraryPrehistoric.ActionType.Wait, sender, "", 0.1f, data);
		rst5 = false;
	}
	/// <summary>
	/// IfNotFlying decorator around the priority selector. A decorator Success ticks the selector
	/// and passes up its finished result. A decorator Failure resets the branch and reports
	/// Success, so the sequence moves on without a Hit animation. Any other decorator result still
	/// ticks the selector, but the branch stays Running whatever the selector returns, and a
	/// finished selector is reset.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick6(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		rst6 = true;
		Behave.Runtime.BehaveResult tickResult = sender.TickAgent(agent, (int)BLBehaviourLibraryPrehistoric.DecoratorType.IfNotFlying, init6, sender, "", 0.0f, data);
		sender.LastTickedDecorator = (int)BLBehaviourLibraryPrehistoric.DecoratorType.IfNotFlying;
		switch (tickResult)
		{
		case Behave.Runtime.BehaveResult.Success:
			switch (Tick2(agent, sender, data))
			{
			case Behave.Runtime.BehaveResult.Success:
				Reset6(agent, sender, data);
				return Behave.Runtime.BehaveResult.Success;
			case Behave.Runtime.BehaveResult.Failure:
				Reset6(agent, sender, data);
				return Behave.Runtime.BehaveResult.Failure;
			}
			// The selector is still running. init6 false means the next call to the decorator is
			// not an init call.
			init6 = false;
			return Behave.Runtime.BehaveResult.Running;
		case Behave.Runtime.BehaveResult.Failure:
			Reset6(agent, sender, data);
			// A failing condition is reported as Success, so the sequence goes on to the IfFlying
			// branch.
			return Behave.Runtime.BehaveResult.Success;
		}
		switch (Tick2(agent, sender, data))
		{
		case Behave.Runtime.BehaveResult.Success:
			Reset2(agent, sender, data);
			break;
		case Behave.Runtime.BehaveResult.Failure:
			Reset2(agent, sender, data);
			break;
		}
		init6 = false;
		return Behave.Runtime.BehaveResult.Running;
	}
	/// <summary>
	/// Resets the decorator node on the sender first, then its selector subtree.
	/// </summary>
	private void Reset6(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		if (!rst6)
		{
			return;
		}
		init6 = true;
		sender.ResetAgent(agent, (int)BLBehaviourLibraryPrehistoric.DecoratorType.IfNotFlying, sender, "", 0.0f, data);
		Reset2(agent, sender, data);
		rst6 = false;
	}
	/// <summary>
	/// IfFlying decorator around the "Fly hit" leaf, with the same rules as Tick6. A decorator
	/// Failure reports Success and skips the branch. A decorator Running keeps the branch Running
	/// and resets the leaf once it finishes.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick7(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		rst7 = true;
		Behave.Runtime.BehaveResult tickResult = sender.TickAgent(agent, (int)BLBehaviourLibraryPrehistoric.DecoratorType.IfFlying, init7, sender, "", 0.0f, data);
		sender.LastTickedDecorator = (int)BLBehaviourLibraryPrehistoric.DecoratorType.IfFlying;
		switch (tickResult)
		{
		case Behave.Runtime.BehaveResult.Success:
			switch (Tick8(agent, sender, data))
			{
			case Behave.Runtime.BehaveResult.Success:
				Reset7(agent, sender, data);
				return Behave.Runtime.BehaveResult.Success;
			case Behave.Runtime.BehaveResult.Failure:
				Reset7(agent, sender, data);
				return Behave.Runtime.BehaveResult.Failure;
			}
			// The leaf is still running. init7 false means the decorator's next call is not an
			// init call.
			init7 = false;
			return Behave.Runtime.BehaveResult.Running;
		case Behave.Runtime.BehaveResult.Failure:
			Reset7(agent, sender, data);
			return Behave.Runtime.BehaveResult.Success;
		}
		switch (Tick8(agent, sender, data))
		{
		case Behave.Runtime.BehaveResult.Success:
			Reset8(agent, sender, data);
			break;
		case Behave.Runtime.BehaveResult.Failure:
			Reset8(agent, sender, data);
			break;
		}
		init7 = false;
		return Behave.Runtime.BehaveResult.Running;
	}
	/// <summary>
	/// Resets the IfFlying node first, then the "Fly hit" leaf if it ran.
	/// </summary>
	private void Reset7(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		if (!rst7)
		{
			return;
		}
		init7 = true;
		sender.ResetAgent(agent, (int)BLBehaviourLibraryPrehistoric.DecoratorType.IfFlying, sender, "", 0.0f, data);
		Reset8(agent, sender, data);
		rst7 = false;
	}
	/// <summary>
	/// "Fly hit" leaf: the StartAnimation node ticked with "Fly hit" as string parameter, tracked
	/// by init8 and rst8. It runs only through Tick7.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick8(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		rst8 = true;
		Behave.Runtime.BehaveResult tickResult = sender.TickAgent(agent, (int)BLBehaviourLibraryPrehistoric.ActionType.StartAnimation, init8, sender, "Fly hit", 0.0f, data);
		sender.LastTickedAction = (int)BLBehaviourLibraryPrehistoric.ActionType.StartAnimation;
		init8 = tickResult != Behave.Runtime.BehaveResult.Running;
		if (tickResult == Behave.Runtime.BehaveResult.Success)
		{
			Reset8(agent, sender, data);
			return Behave.Runtime.BehaveResult.Success;
		}
		if (tickResult == Behave.Runtime.BehaveResult.Failure)
		{
			Reset8(agent, sender, data);
			return Behave.Runtime.BehaveResult.Failure;
		}
		return Behave.Runtime.BehaveResult.Running;
	}
	/// <summary>
	/// Passes "Fly hit" so the reset forward sees the same parameters as the tick.
	/// </summary>
	private void Reset8(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		if (!rst8)
		{
			return;
		}
		init8 = true;
		sender.ResetAgent(agent, (int)BLBehaviourLibraryPrehistoric.ActionType.StartAnimation, sender, "Fly hit", 0.0f, data);
		rst8 = false;
	}
}
