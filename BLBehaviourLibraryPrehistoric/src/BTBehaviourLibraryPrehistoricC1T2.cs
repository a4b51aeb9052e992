/*
 * Runs one fixed behaviour tree, named "FLYING.BatWander", against an agent. Tick starts at a
 * top-level priority selector (Tick16), which picks one of three sequences (Tick11, Tick6 or
 * Tick0). Each leaf in those sequences calls sender.TickAgent and sender.ResetAgent with a numeric
 * id (1, 3, 4, 5, 15 or 20), a string and a float. TickAgent routes that id to callbacks bound
 * through the Set*Forward methods, which ReflectForwards fills by finding public methods or
 * properties on the agent by name, or else to the agent's own Tick. Per-node idx, init and rst
 * fields carry progress from one tick to the next, so Tick is called again each time until it
 * stops returning Running.
 */
using System;
using System.Reflection;
using Behave.Runtime;

/// <summary>
/// Holds, for each of the six ids, up to one init, one tick and one reset callback, plus the
/// per-node state of the fixed tree that the private Tick and Reset methods walk.
/// </summary>
public class BTBehaviourLibraryPrehistoricC1T2 : Tree
{
	/// <summary>
	/// Written with Resources.Time at the start of every root Tick.
	/// </summary>
	private float lastTickTime;
	/// <summary>
	/// Integer copy of whichever of lastTickedAction or lastTickedDecorator was set most recently
	/// through the two setters below.
	/// </summary>
	private int lastTicked;
	/// <summary>
	/// Copied from sender.ActiveContext on every Tick and cleared to Unknown by Reset;
	/// ActiveContext returns it as an int.
	/// </summary>
	private BLBehaviourLibraryPrehistoric.ContextType activeContext;
	/// <summary>
	/// The init flag passed to the most recent TickAgent call, exposed through TickInit so a
	/// callback can tell whether this is the first tick of its node.
	/// </summary>
	private	bool m_Init;
	/// <summary>
	/// Callbacks for id 1, grouped as two init forms, three tick forms and three reset forms. Every
	/// setter that stores a non-null value nulls the other forms of the same role. Passing null
	/// clears only its own slot. Starting from all null, each role therefore never has more than
	/// one non-null form.
	/// </summary>
	private TickForward AIFStartAnimation;
	private TickForwardShort AIFSStartAnimation;
	private TickForward ATFStartAnimation;
	private TickForwardShort ATFSStartAnimation;
	private TickForwardProperty ATFPStartAnimation;
	private ResetForward ARFStartAnimation;
	private ResetForwardShort ARFSStartAnimation;
	private ResetForwardProperty ARFPStartAnimation;
	/// <summary>
	/// Callbacks for id 3, which Tick1, Tick5, Tick7 and Tick12 use. The single-form-per-role rule
	/// above applies here too.
	/// </summary>
	private TickForward AIFStop;
	private TickForwardShort AIFSStop;
	private TickForward ATFStop;
	private TickForwardShort ATFSStop;
	private TickForwardProperty ATFPStop;
	private ResetForward ARFStop;
	private ResetForwardShort ARFSStop;
	private ResetForwardProperty ARFPStop;
	/// <summary>
	/// Callbacks for id 4, which only Tick14 uses, with a float of 0.5.
	/// </summary>
	private TickForward AIFWait;
	private TickForwardShort AIFSWait;
	private TickForward ATFWait;
	private TickForwardShort ATFSWait;
	private TickForwardProperty ATFPWait;
	private ResetForward ARFWait;
	private ResetForwardShort ARFSWait;
	private ResetForwardProperty ARFPWait;
	/// <summary>
	/// Callbacks for id 5, which only Tick10 uses, under decorator 20 in the Tick6 branch.
	/// </summary>
	private TickForward AIFRandomRotate;
	private TickForwardShort AIFSRandomRotate;
	private TickForward ATFRandomRotate;
	private TickForwardShort ATFSRandomRotate;
	private TickForwardProperty ATFPRandomRotate;
	private ResetForward ARFRandomRotate;
	private ResetForwardShort ARFSRandomRotate;
	private ResetForwardProperty ARFPRandomRotate;
	/// <summary>
	/// Callbacks for id 15, which only Tick4 uses, under decorator 20 in the Tick0 branch.
	/// </summary>
	private TickForward AIFFlyRandomDir;
	private TickForwardShort AIFSFlyRandomDir;
	private TickForward ATFFlyRandomDir;
	private TickForwardShort ATFSFlyRandomDir;
	private TickForwardProperty ATFPFlyRandomDir;
	private ResetForward ARFFlyRandomDir;
	private ResetForwardShort ARFSFlyRandomDir;
	private ResetForwardProperty ARFPFlyRandomDir;
	/// <summary>
	/// Callbacks for id 20, the one decorator id. Tick3 and Tick9 tick it with floats of 1.5 and
	/// 1.0, and it decides whether their child runs.
	/// </summary>
	private TickForward DIFDuration;
	private TickForwardShort DIFSDuration;
	private TickForward DTFDuration;
	private TickForwardShort DTFSDuration;
	private TickForwardProperty DTFPDuration;
	private ResetForward DRFDuration;
	private ResetForwardShort DRFSDuration;
	private ResetForwardProperty DRFPDuration;
	
	/// <summary>
	/// Binds the tree to an agent. When reflectAgent is true, it also wires every id's callbacks
	/// from public members of the agent object.
	/// </summary>
	internal BTBehaviourLibraryPrehistoricC1T2(IAgent agent, bool reflectAgent) : base()
	{
		// Core.Init runs before anything else, as it does in the parameterless constructor.
		Core.Init();
		Init(agent);

		// With reflectAgent false no callbacks are bound here, so TickAgent falls back to
		// agent.Tick until the Set*Forward methods are called.
		if (reflectAgent)
		{
			ReflectForwards((object) agent);
		}
	}

	/// <summary>
	/// Same as the two-argument constructor, with reflection always on.
	/// </summary>
	internal BTBehaviourLibraryPrehistoricC1T2(IAgent agent)
	: this(agent, true)
	{
	}

	/**
	 * Behaviour tree constructor.
	 */
	internal BTBehaviourLibraryPrehistoricC1T2() : base()
	{
		Core.Init();
	}
	/// <summary>
	/// Reports the context taken from the sender on the latest Tick; it is Unknown after Reset.
	/// </summary>
	public override int ActiveContext
	{
		get { return (int) activeContext; } 
	}
	/// <summary>
	/// Constant value reported to the runtime; nothing in this class reads it.
	/// </summary>
	public override float Frequency
	{
		get { return 3.000000F; } 
	}
	/// <summary>
	/// Write-only. The leaves set it on the sender after each action tick, and it also updates
	/// lastTicked.
	/// </summary>
	public override int LastTickedAction
	{
		set 
		{
			lastTickedAction = (BLBehaviourLibraryPrehistoric.ActionType) value;
			lastTicked = (int) lastTickedAction;
		}
	}
	/// <summary>
	/// Write-only counterpart for decorators; Tick3 and Tick9 set it to 20 on the sender.
	/// </summary>
	public override int LastTickedDecorator
	{
		set
		{
			lastTickedDecorator = (BLBehaviourLibraryPrehistoric.DecoratorType) value;
			lastTicked = (int) lastTickedDecorator;
		}
	}
	/// <summary>
	/// Fixed tree name; ToString returns the same text.
	/// </summary>
	public override string Name
	{
		 get { return "FLYING.BatWander"; }
	}
	public override string ToString()
	{
		return Name;
	}
	/// <summary>
	/// True while the node being dispatched by TickAgent is on its first tick.
	/// </summary>
	public override bool TickInit
	{
		get { return this.m_Init; }
	}
	/// <summary>
	/// This tree carries no asset data.
	/// </summary>
	public override object AssetData
	{
		 get { return null; } 
	}
	int activeComponent = -1;
	/// <summary>
	/// Id currently being dispatched by TickAgent or ResetAgent; each path sets it back to -1
	/// before returning.
	/// </summary>
	int activeID = -1;
	/// <summary>
	/// Last action id recorded through LastTickedAction; Reset sets it back to Unknown.
	/// </summary>
	BLBehaviourLibraryPrehistoric.ActionType lastTickedAction = BLBehaviourLibraryPrehistoric.ActionType.Unknown;
	BLBehaviourLibraryPrehistoric.DecoratorType lastTickedDecorator = BLBehaviourLibraryPrehistoric.DecoratorType.Unknown;
	/// <summary>
	/// Per-leaf first-tick flags. A true value makes TickAgent run the node's init callback. Each
	/// flag turns false while its node returns Running and turns true again on completion or reset.
	/// </summary>
	bool init1 = true;
	bool init2 = true;
	bool init3 = true;
	bool init4 = true;
	bool init5 = true;
	bool init7 = true;
	bool init8 = true;
	bool init9 = true;
	bool init10 = true;
	bool init12 = true;
	bool init13 = true;
	bool init14 = true;
	bool init15 = true;
	bool init16 = true;
	bool init17 = true;
	/// <summary>
	/// Entry point for one tick of the whole tree. It records context and time, then delegates to
	/// the root selector Tick16.
	/// </summary>
	public override BehaveResult Tick(IAgent agent, Tree sender, object data)
	{
		// The context comes from the sender, so a tree ticked by another tree takes on the
		// caller's context.
		this.activeContext = (BLBehaviourLibraryPrehistoric.ContextType) sender.ActiveContext;
		this.lastTickTime = Resources.Time;
		BehaveResult result16 = Tick16(agent, sender, data);
		// The tree resets itself after finishing only when it is the root (sender is this). When
		// another tree is the sender, this tree's state is left as it is after Success or Failure.
		if (result16 != BehaveResult.Running && (object) sender == (object) this)
		{
			Reset(agent, sender, data);
		}
		return result16;

	}
	/// <summary>
	/// Clears the recorded action, decorator and context, then resets the node tree from the root.
	/// </summary>
	public override void Reset(IAgent agent, Tree sender, object data)
	{
		this.lastTickedAction = BLBehaviourLibraryPrehistoric.ActionType.Unknown;
		this.lastTickedDecorator = BLBehaviourLibraryPrehistoric.DecoratorType.Unknown;
		this.activeContext = BLBehaviourLibraryPrehistoric.ContextType.Unknown;
		// Reset16 cascades down. Only nodes that were ticked since their last reset do any work or
		// fire reset callbacks.
		Reset16(agent, sender, data);
	}
	/// <summary>
	/// Runs one tick of node id. With init true, the init callback (full form first, otherwise
	/// short) runs first, and a Failure from it ends the call with Failure without ticking. Next,
	/// the first non-null tick callback among full, short and property gives the result. An id with
	/// no tick callback, or an id outside 1, 3, 4, 5, 15 and 20, falls through to
	/// agent.Tick(sender, init). That fallback also follows a successful init callback.
	/// </summary>
	public override BehaveResult TickAgent(IAgent agent, int id, bool init, Tree sender, string stringParameter, float floatParameter, object data)
	{
		// Holds the id for the duration of the call; every return path below puts -1 back.
		activeID = id;
		this.m_Init = init;
		BehaveResult result;
		// Each case repeats the same pattern with that id's fields.
		switch (id)
		{
			// Id 1: checked in the order init, then full tick, then short tick, then property
			// getter.
			case 1:
				// Init callbacks only gate the tick. Success or Running from them is ignored and
				// the tick proceeds.
				if (init)
				{
					// The full-signature init form wins. Because the setters keep only one form
					// non-null, the else branch matters only when the full form is null.
					if (AIFStartAnimation != null)
					{
						if (AIFStartAnimation(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure)
						{
							activeID = -1;
							return BehaveResult.Failure;
						}
					}
					else if (AIFSStartAnimation != null && AIFSStartAnimation(sender) == BehaveResult.Failure)
					{
						activeID = -1;
						return BehaveResult.Failure;
					}
				}
				// The first bound tick form returns at once. If none is bound, the break below
				// leads to the agent fallback.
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
					// The property form takes no arguments, so the string, float and data of this
					// node are not passed to it.
					result = ATFPStartAnimation();
					activeID = -1;
					return result;
				}
				// Leaving the switch here sends id 1 to agent.Tick.
				break;
			// Id 3: same order as id 1, using the Stop fields.
			case 3:
				if (init)
				{
					if (AIFStop != null)
					{
						if (AIFStop(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure)
						{
							activeID = -1;
							return BehaveResult.Failure;
						}
					}
					else if (AIFSStop != null && AIFSStop(sender) == BehaveResult.Failure)
					{
						activeID = -1;
						return BehaveResult.Failure;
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
			// Id 4: same order, using the Wait fields.
			case 4:
				if (init)
				{
					if (AIFWait != null)
					{
						if (AIFWait(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure)
						{
							activeID = -1;
							return BehaveResult.Failure;
						}
					}
					else if (AIFSWait != null && AIFSWait(sender) == BehaveResult.Failure)
					{
						activeID = -1;
						return BehaveResult.Failure;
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
			// Id 5: same order, using the RandomRotate fields.
			case 5:
				if (init)
				{
					if (AIFRandomRotate != null)
					{
						if (AIFRandomRotate(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure)
						{
							activeID = -1;
							return BehaveResult.Failure;
						}
					}
					else if (AIFSRandomRotate != null && AIFSRandomRotate(sender) == BehaveResult.Failure)
					{
						activeID = -1;
						return BehaveResult.Failure;
					}
				}
				if (ATFRandomRotate != null)
				{
					result = ATFRandomRotate(sender, stringParameter, floatParameter, agent, data);
					activeID = -1;
					return result;
				}
				if (ATFSRandomRotate != null)
				{
					result = ATFSRandomRotate(sender);
					activeID = -1;
					return result;
				}
				if (ATFPRandomRotate != null)
				{
					result = ATFPRandomRotate();
					activeID = -1;
					return result;
				}
				break;
			// Id 15: same order, using the FlyRandomDir fields.
			case 15:
				if (init)
				{
					if (AIFFlyRandomDir != null)
					{
						if (AIFFlyRandomDir(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure)
						{
							activeID = -1;
							return BehaveResult.Failure;
						}
					}
					else if (AIFSFlyRandomDir != null && AIFSFlyRandomDir(sender) == BehaveResult.Failure)
					{
						activeID = -1;
						return BehaveResult.Failure;
					}
				}
				if (ATFFlyRandomDir != null)
				{
					result = ATFFlyRandomDir(sender, stringParameter, floatParameter, agent, data);
					activeID = -1;
					return result;
				}
				if (ATFSFlyRandomDir != null)
				{
					result = ATFSFlyRandomDir(sender);
					activeID = -1;
					return result;
				}
				if (ATFPFlyRandomDir != null)
				{
					result = ATFPFlyRandomDir();
					activeID = -1;
					return result;
				}
				break;
			// Id 20, the decorator: same order, using the Duration fields. Its result is read by
			// Tick3 and Tick9.
			case 20:
				if (init)
				{
					if (DIFDuration != null)
					{
						if (DIFDuration(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure)
						{
							activeID = -1;
							return BehaveResult.Failure;
						}
					}
					else if (DIFSDuration != null && DIFSDuration(sender) == BehaveResult.Failure)
					{
						activeID = -1;
						return BehaveResult.Failure;
					}
				}
				if (DTFDuration != null)
				{
					result = DTFDuration(sender, stringParameter, floatParameter, agent, data);
					activeID = -1;
					return result;
				}
				if (DTFSDuration != null)
				{
					result = DTFSDuration(sender);
					activeID = -1;
					return result;
				}
				if (DTFPDuration != null)
				{
					result = DTFPDuration();
					activeID = -1;
					return result;
				}
				break;
		}
		// Fallback for ids without a tick callback, including any id not listed above.
		result = agent.Tick(sender, init);
		activeID = -1;
		return result;
	}
	/// <summary>
	/// Runs the reset of node id through the first bound reset form (full, short, then property
	/// setter), or agent.Reset(sender) when none is bound. It returns nothing, so the results of
	/// the callbacks are discarded.
	/// </summary>
	public override void ResetAgent(IAgent agent, int id, Tree sender, string stringParameter, float floatParameter, object data)
	{
		this.activeID = id;
		switch (id)
		{
			case 1:
				// Id 1: the forms are checked in the same priority order as TickAgent uses for
				// ticks.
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
					// A property-form reset is a property setter, so it is called with Success as
					// the value assigned.
					ARFPStartAnimation(BehaveResult.Success);
					activeID = -1;
					return;
				}
				break;
			// Id 3 reset, same order.
			case 3:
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
					ARFPStop(BehaveResult.Success);
					activeID = -1;
					return;
				}
				break;
			// Id 4 reset, same order.
			case 4:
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
					ARFPWait(BehaveResult.Success);
					activeID = -1;
					return;
				}
				break;
			// Id 5 reset, same order.
			case 5:
				if (ARFRandomRotate != null)
				{
					ARFRandomRotate(sender, stringParameter, floatParameter, agent, data);
					activeID = -1;
					return;
				}
				else if (ARFSRandomRotate != null)
				{
					ARFSRandomRotate(sender);
					activeID = -1;
					return;
				}
				else if (ARFPRandomRotate != null)
				{
					ARFPRandomRotate(BehaveResult.Success);
					activeID = -1;
					return;
				}
				break;
			// Id 15 reset, same order.
			case 15:
				if (ARFFlyRandomDir != null)
				{
					ARFFlyRandomDir(sender, stringParameter, floatParameter, agent, data);
					activeID = -1;
					return;
				}
				else if (ARFSFlyRandomDir != null)
				{
					ARFSFlyRandomDir(sender);
					activeID = -1;
					return;
				}
				else if (ARFPFlyRandomDir != null)
				{
					ARFPFlyRandomDir(BehaveResult.Success);
					activeID = -1;
					return;
				}
				break;
			// Id 20 decorator reset, same order.
			case 20:
				if (DRFDuration != null)
				{
					DRFDuration(sender, stringParameter, floatParameter, agent, data);
					activeID = -1;
					return;
				}
				else if (DRFSDuration != null)
				{
					DRFSDuration(sender);
					activeID = -1;
					return;
				}
				else if (DRFPDuration != null)
				{
					DRFPDuration(BehaveResult.Success);
					activeID = -1;
					return;
				}
				break;
		}
		// Reached for ids with no reset callback and for unknown ids.
		agent.Reset(sender);
		activeID = -1;
	}
	/// <summary>
	/// Registers the full-signature init callback for an id. A non-null value displaces the short
	/// form, and null only clears this slot.
	/// </summary>
	public override void SetInitForward(int id, TickForward init)
	{
		switch (id)
		{
			case 1:
				AIFStartAnimation = init; if (init != null) AIFSStartAnimation = null;
				break;
			case 3:
				AIFStop = init; if (init != null) AIFSStop = null;
				break;
			case 4:
				AIFWait = init; if (init != null) AIFSWait = null;
				break;
			case 5:
				AIFRandomRotate = init; if (init != null) AIFSRandomRotate = null;
				break;
			case 15:
				AIFFlyRandomDir = init; if (init != null) AIFSFlyRandomDir = null;
				break;
			case 20:
				DIFDuration = init; if (init != null) DIFSDuration = null;
				break;
			// Ids outside the six handled ones are logged as errors through Resources.LogError and
			// registered nowhere; the log message reports how the library classifies the id.
			default:
				Resources.LogError("Unable to register init forward for ID " + id + " - IsAction: " + BLBehaviourLibraryPrehistoric.IsAction(id) + ", IsDecorator: " + BLBehaviourLibraryPrehistoric.IsDecorator(id) +  ".");
				break;
		}
	}
	/// <summary>
	/// Registers the full-signature tick callback. A non-null value nulls both the short and
	/// property forms, so TickAgent sees only this one.
	/// </summary>
	public override void SetTickForward(int id, TickForward tick)
	{
		switch (id)
		{
			case 1:
				ATFStartAnimation = tick;
				if (tick != null) ATFSStartAnimation = null;
				if (tick != null) ATFPStartAnimation = null;
				break;
			case 3:
				ATFStop = tick;
				if (tick != null) ATFSStop = null;
				if (tick != null) ATFPStop = null;
				break;
			case 4:
				ATFWait = tick;
				if (tick != null) ATFSWait = null;
				if (tick != null) ATFPWait = null;
				break;
			case 5:
				ATFRandomRotate = tick;
				if (tick != null) ATFSRandomRotate = null;
				if (tick != null) ATFPRandomRotate = null;
				break;
			case 15:
				ATFFlyRandomDir = tick;
				if (tick != null) ATFSFlyRandomDir = null;
				if (tick != null) ATFPFlyRandomDir = null;
				break;
			case 20:
				DTFDuration = tick;
				if (tick != null) DTFSDuration = null;
				if (tick != null) DTFPDuration = null;
				break;
			default:
				Resources.LogError("Unable to register tick forward for ID " + id + " - IsAction: " + BLBehaviourLibraryPrehistoric.IsAction(id) + ", IsDecorator: " + BLBehaviourLibraryPrehistoric.IsDecorator(id) +  ".");
				break;
		}
	}
	/// <summary>
	/// Registers the full-signature reset callback, nulling the short and property forms when
	/// non-null.
	/// </summary>
	public override void SetResetForward(int id, ResetForward reset)
	{
		switch (id)
		{
			case 1:
				ARFStartAnimation = reset;
				if (reset != null) ARFSStartAnimation = null;
				if (reset != null) ARFPStartAnimation = null;
				break;
			case 3:
				ARFStop = reset;
				if (reset != null) ARFSStop = null;
				if (reset != null) ARFPStop = null;
				break;
			case 4:
				ARFWait = reset;
				if (reset != null) ARFSWait = null;
				if (reset != null) ARFPWait = null;
				break;
			case 5:
				ARFRandomRotate = reset;
				if (reset != null) ARFSRandomRotate = null;
				if (reset != null) ARFPRandomRotate = null;
				break;
			case 15:
				ARFFlyRandomDir = reset;
				if (reset != null) ARFSFlyRandomDir = null;
				if (reset != null) ARFPFlyRandomDir = null;
				break;
			case 20:
				DRFDuration = reset;
				if (reset != null) DRFSDuration = null;
				if (reset != null) DRFPDuration = null;
				break;
			default:
				Resources.LogError("Unable to register reset forward for ID " + id + " - IsAction: " + BLBehaviourLibraryPrehistoric.IsAction(id) + ", IsDecorator: " + BLBehaviourLibraryPrehistoric.IsDecorator(id) +  ".");
				break;
		}
	}
	/// <summary>
	/// Short init form, taking only the sender tree. A non-null value nulls the full form for the
	/// same id.
	/// </summary>
	public override void SetInitForward(int id, TickForwardShort init)
	{
		switch (id)
		{
			case 1:
				AIFSStartAnimation = init; if (init != null) AIFStartAnimation = null;
				break;
			case 3:
				AIFSStop = init; if (init != null) AIFStop = null;
				break;
			case 4:
				AIFSWait = init; if (init != null) AIFWait = null;
				break;
			case 5:
				AIFSRandomRotate = init; if (init != null) AIFRandomRotate = null;
				break;
			case 15:
				AIFSFlyRandomDir = init; if (init != null) AIFFlyRandomDir = null;
				break;
			case 20:
				DIFSDuration = init; if (init != null) DIFDuration = null;
				break;
			default:
				Resources.LogError("Unable to register init forward for ID " + id + " - IsAction: " + BLBehaviourLibraryPrehistoric.IsAction(id) + ", IsDecorator: " + BLBehaviourLibraryPrehistoric.IsDecorator(id) +  ".");
				break;
		}
	}
	/// <summary>
	/// Short tick form. A non-null value nulls the full and property forms.
	/// </summary>
	public override void SetTickForward(int id, TickForwardShort tick)
	{
		switch (id)
		{
			case 1:
				ATFSStartAnimation = tick;
				if (tick != null) ATFStartAnimation = null;
				if (tick != null) ATFPStartAnimation = null;
				break;
			case 3:
				ATFSStop = tick;
				if (tick != null) ATFStop = null;
				if (tick != null) ATFPStop = null;
				break;
			case 4:
				ATFSWait = tick;
				if (tick != null) ATFWait = null;
				if (tick != null) ATFPWait = null;
				break;
			case 5:
				ATFSRandomRotate = tick;
				if (tick != null) ATFRandomRotate = null;
				if (tick != null) ATFPRandomRotate = null;
				break;
			case 15:
				ATFSFlyRandomDir = tick;
				if (tick != null) ATFFlyRandomDir = null;
				if (tick != null) ATFPFlyRandomDir = null;
				break;
			case 20:
				DTFSDuration = tick;
				if (tick != null) DTFDuration = null;
				if (tick != null) DTFPDuration = null;
				break;
			default:
				Resources.LogError("Unable to register tick forward for ID " + id + " - IsAction: " + BLBehaviourLibraryPrehistoric.IsAction(id) + ", IsDecorator: " + BLBehaviourLibraryPrehistoric.IsDecorator(id) +  ".");
				break;
		}
	}
	/// <summary>
	/// Short reset form. A non-null value nulls the full and property forms.
	/// </summary>
	public override void SetResetForward(int id, ResetForwardShort reset)
	{
		switch (id)
		{
			case 1:
				ARFSStartAnimation = reset;
				if (reset != null) ARFStartAnimation = null;
				if (reset != null) ARFPStartAnimation = null;
				break;
			case 3:
				ARFSStop = reset;
				if (reset != null) ARFStop = null;
				if (reset != null) ARFPStop = null;
				break;
			case 4:
				ARFSWait = reset;
				if (reset != null) ARFWait = null;
				if (reset != null) ARFPWait = null;
				break;
			case 5:
				ARFSRandomRotate = reset;
				if (reset != null) ARFRandomRotate = null;
				if (reset != null) ARFPRandomRotate = null;
				break;
			case 15:
				ARFSFlyRandomDir = reset;
				if (reset != null) ARFFlyRandomDir = null;
				if (reset != null) ARFPFlyRandomDir = null;
				break;
			case 20:
				DRFSDuration = reset;
				if (reset != null) DRFDuration = null;
				if (reset != null) DRFPDuration = null;
				break;
			default:
				Resources.LogError("Unable to register reset forward for ID " + id + " - IsAction: " + BLBehaviourLibraryPrehistoric.IsAction(id) + ", IsDecorator: " + BLBehaviourLibraryPrehistoric.IsDecorator(id) +  ".");
				break;
		}
	}
	/// <summary>
	/// Property tick form, a parameterless getter. A non-null value nulls the full and short forms.
	/// Init has no property form.
	/// </summary>
	public override void SetTickForward(int id, TickForwardProperty tick)
	{
		switch (id)
		{
			case 1:
				ATFPStartAnimation = tick;
				if (tick != null) ATFStartAnimation = null;
				if (tick != null) ATFSStartAnimation = null;
				break;
			case 3:
				ATFPStop = tick;
				if (tick != null) ATFStop = null;
				if (tick != null) ATFSStop = null;
				break;
			case 4:
				ATFPWait = tick;
				if (tick != null) ATFWait = null;
				if (tick != null) ATFSWait = null;
				break;
			case 5:
				ATFPRandomRotate = tick;
				if (tick != null) ATFRandomRotate = null;
				if (tick != null) ATFSRandomRotate = null;
				break;
			case 15:
				ATFPFlyRandomDir = tick;
				if (tick != null) ATFFlyRandomDir = null;
				if (tick != null) ATFSFlyRandomDir = null;
				break;
			case 20:
				DTFPDuration = tick;
				if (tick != null) DTFDuration = null;
				if (tick != null) DTFSDuration = null;
				break;
			default:
				Resources.LogError("Unable to register tick forward for ID " + id + " - IsAction: " + BLBehaviourLibraryPrehistoric.IsAction(id) + ", IsDecorator: " + BLBehaviourLibraryPrehistoric.IsDecorator(id) +  ".");
				break;
		}
	}
	/// <summary>
	/// Property reset form, a setter given a BehaveResult. A non-null value nulls the full and
	/// short forms.
	/// </summary>
	public override void SetResetForward(int id, ResetForwardProperty reset)
	{
		switch (id)
		{
			case 1:
				ARFPStartAnimation = reset;
				if (reset != null) ARFStartAnimation = null;
				if (reset != null) ARFSStartAnimation = null;
				break;
			case 3:
				ARFPStop = reset;
				if (reset != null) ARFStop = null;
				if (reset != null) ARFSStop = null;
				break;
			case 4:
				ARFPWait = reset;
				if (reset != null) ARFWait = null;
				if (reset != null) ARFSWait = null;
				break;
			case 5:
				ARFPRandomRotate = reset;
				if (reset != null) ARFRandomRotate = null;
				if (reset != null) ARFSRandomRotate = null;
				break;
			case 15:
				ARFPFlyRandomDir = reset;
				if (reset != null) ARFFlyRandomDir = null;
				if (reset != null) ARFSFlyRandomDir = null;
				break;
			case 20:
				DRFPDuration = reset;
				if (reset != null) DRFDuration = null;
				if (reset != null) DRFSDuration = null;
				break;
			default:
				Resources.LogError("Unable to register reset forward for ID " + id + " - IsAction: " + BLBehaviourLibraryPrehistoric.IsAction(id) + ", IsDecorator: " + BLBehaviourLibraryPrehistoric.IsDecorator(id) +  ".");
				break;
		}
	}
	/// <summary>
	/// Wires callbacks for each of the six ids in turn, by looking up public instance members on
	/// the target's runtime type. For init, tick and reset it first tries the name with parameters
	/// (Tree, string, float, IAgent, object), then the name with only (Tree). For tick and reset it
	/// finally tries a public property of type BehaveResult with no index parameters. Whatever is
	/// found is turned into a delegate bound to target and passed to the matching setter. A role
	/// with nothing found leaves its existing callback untouched.
	/// </summary>
	public override void ReflectForwards(object target)
	{
		// A null target binds nothing and keeps any callbacks already registered.
		if (target == null)
		{
			return;
		}

		// Lookups use the runtime type, so members declared on the concrete agent class are found
		// even when target is typed as IAgent.
		var t = target.GetType();
		bool initIsShort;
		bool tickIsShort;
		bool resetIsShort;
		bool tickIsProperty;
		bool resetIsProperty;

		MethodInfo initInvokable, tickInvokable, resetInvokable;
		// The lookup results and form flags are cleared before each id so that a form found for
		// one id cannot carry over to the next.
		initInvokable = null; tickInvokable = null; resetInvokable = null;
		initIsShort = false; tickIsShort = false; resetIsShort = false; tickIsProperty = false; resetIsProperty = false;
		// The full-signature lookup matches parameter types exactly.
		initInvokable = t.GetMethod("InitStartAnimationAction", BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod, null, new Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object )}, null);
		// A method with the right name and parameters but another return type is discarded, so the
		// lookup moves on to the short form.
		if (initInvokable == null || initInvokable.ReturnType != typeof(BehaveResult))
		{
			initInvokable = null;
		}
		tickInvokable = t.GetMethod("TickStartAnimationAction", BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod, null, new Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object )}, null);
		if (tickInvokable == null || tickInvokable.ReturnType != typeof(BehaveResult))
		{
			tickInvokable = null;
		}
		resetInvokable = t.GetMethod("ResetStartAnimationAction", BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod, null, new Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object )}, null);
		// A reset method has to return void; any other return type makes it unusable here.
		if (resetInvokable == null || resetInvokable.ReturnType != typeof(void))
		{
			resetInvokable = null;
		}
		// The short form is tried only when no usable full form exists. The IsShort flag records
		// which delegate type to build later.
		if (initInvokable == null)
		{
			initInvokable = t.GetMethod("InitStartAnimationAction", BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod, null, new Type[] { typeof(Tree) }, null);
			if (initInvokable == null || initInvokable.ReturnType != typeof(BehaveResult))
			{
				initInvokable = null;
			}
			initIsShort = initInvokable != null;
		}
		if (tickInvokable == null)
		{
			tickInvokable = t.GetMethod("TickStartAnimationAction", BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod, null, new Type[] { typeof(Tree) }, null);
			if (tickInvokable == null || tickInvokable.ReturnType != typeof(BehaveResult))
			{
				tickInvokable = null;
			}
			tickIsShort = tickInvokable != null;
		}
		if (resetInvokable == null)
		{
			resetInvokable = t.GetMethod("ResetStartAnimationAction", BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod, null, new Type[] { typeof(Tree) }, null);
			if (resetInvokable == null || resetInvokable.ReturnType != typeof(void))
			{
				resetInvokable = null;
			}
			resetIsShort = resetInvokable != null;
		}
		// The property is consulted only for roles that are still unbound after both method
		// lookups. Example: with a public TickStartAnimationAction(Tree) and a public BehaveResult
		// StartAnimationAction property, tick binds the short method and reset binds the property
		// setter.
		var propertyInvokable = t.GetProperty("StartAnimationAction", BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod, null, typeof(BehaveResult), new Type[] { }, null);
		if (propertyInvokable != null)
		{
			// The getter stands in as the tick callback. GetGetMethod returns only a public
			// getter, so a property without one leaves tick unbound.
			if (tickInvokable == null)
			{
				tickInvokable = propertyInvokable.GetGetMethod();
				tickIsProperty = true;
			}
			if (resetInvokable == null)
			{
				// The setter stands in as the reset callback. A property with no public setter
				// makes GetSetMethod return null, and the check below then skips reset.
				resetInvokable = propertyInvokable.GetSetMethod();
				resetIsProperty = true;
			}
		}

		// The delegate type follows the flags set above, so it matches the signature of the member
		// that was found.
		if (initInvokable != null)
		{
			if (initIsShort)
			{
				SetInitForward(1, (TickForwardShort) Delegate.CreateDelegate(typeof(TickForwardShort), target, initInvokable));
			}
			else
			{
				SetInitForward(1, (TickForward) Delegate.CreateDelegate(typeof(TickForward), target, initInvokable));
			}
		}
		// For tick the property form is checked first, then the short form, otherwise the full
		// form is used.
		if (tickInvokable != null)
		{
			if (tickIsProperty)
			{
				SetTickForward(1, (TickForwardProperty) Delegate.CreateDelegate(typeof(TickForwardProperty), target, tickInvokable));
			}
			else if (tickIsShort)
			{
				SetTickForward(1, (TickForwardShort) Delegate.CreateDelegate(typeof(TickForwardShort), target, tickInvokable));
			}
			else
			{
				SetTickForward(1, (TickForward) Delegate.CreateDelegate(typeof(TickForward), target, tickInvokable));
			}
		}
		// Reset follows the same order as tick: property, then short, then full.
		if (resetInvokable != null)
		{
			if (resetIsProperty)
			{
				SetResetForward(1, (ResetForwardProperty) Delegate.CreateDelegate(typeof(ResetForwardProperty), target, resetInvokable));
			}
			else if (resetIsShort)
			{
				SetResetForward(1, (ResetForwardShort) Delegate.CreateDelegate(typeof(ResetForwardShort), target, resetInvokable));
			}
			else
			{
				SetResetForward(1, (ResetForward) Delegate.CreateDelegate(typeof(ResetForward), target, resetInvokable));
			}
		}
		// Id 3: the same three-step lookup with the Stop names.
		initInvokable = null; tickInvokable = null; resetInvokable = null;
		initIsShort = false; tickIsShort = false; resetIsShort = false; tickIsProperty = false; resetIsProperty = false;
		initInvokable = t.GetMethod("InitStopAction", BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod, null, new Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object )}, null);
		if (initInvokable == null || initInvokable.ReturnType != typeof(BehaveResult))
		{
			initInvokable = null;
		}
		tickInvokable = t.GetMethod("TickStopAction", BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod, null, new Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object )}, null);
		if (tickInvokable == null || tickInvokable.ReturnType != typeof(BehaveResult))
		{
			tickInvokable = null;
		}
		resetInvokable = t.GetMethod("ResetStopAction", BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod, null, new Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object )}, null);
		if (resetInvokable == null || resetInvokable.ReturnType != typeof(void))
		{
			resetInvokable = null;
		}
		if (initInvokable == null)
		{
			initInvokable = t.GetMethod("InitStopAction", BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod, null, new Type[] { typeof(Tree) }, null);
			if (initInvokable == null || initInvokable.ReturnType != typeof(BehaveResult))
			{
				initInvokable = null;
			}
			initIsShort = initInvokable != null;
		}
		if (tickInvokable == null)
		{
			tickInvokable = t.GetMethod("TickStopAction", BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod, null, new Type[] { typeof(Tree) }, null);
			if (tickInvokable == null || tickInvokable.ReturnType != typeof(BehaveResult))
			{
				tickInvokable = null;
			}
			tickIsShort = tickInvokable != null;
		}
		if (resetInvokable == null)
		{
			resetInvokable = t.GetMethod("ResetStopAction", BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod, null, new Type[] { typeof(Tree) }, null);
			if (resetInvokable == null || resetInvokable.ReturnType != typeof(void))
			{
				resetInvokable = null;
			}
			resetIsShort = resetInvokable != null;
		}
		propertyInvokable = t.GetProperty("StopAction", BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod, null, typeof(BehaveResult), new Type[] { }, null);
		if (propertyInvokable != null)
		{
			if (tickInvokable == null)
			{
				tickInvokable = propertyInvokable.GetGetMethod();
				tickIsProperty = true;
			}
			if (resetInvokable == null)
			{
				resetInvokable = propertyInvokable.GetSetMethod();
				resetIsProperty = true;
			}
		}

		if (initInvokable != null)
		{
			if (initIsShort)
			{
				SetInitForward(3, (TickForwardShort) Delegate.CreateDelegate(typeof(TickForwardShort), target, initInvokable));
			}
			else
			{
				SetInitForward(3, (TickForward) Delegate.CreateDelegate(typeof(TickForward), target, initInvokable));
			}
		}
		if (tickInvokable != null)
		{
			if (tickIsProperty)
			{
				SetTickForward(3, (TickForwardProperty) Delegate.CreateDelegate(typeof(TickForwardProperty), target, tickInvokable));
			}
			else if (tickIsShort)
			{
				SetTickForward(3, (TickForwardShort) Delegate.CreateDelegate(typeof(TickForwardShort), target, tickInvokable));
			}
			else
			{
				SetTickForward(3, (TickForward) Delegate.CreateDelegate(typeof(TickForward), target, tickInvokable));
			}
		}
		if (resetInvokable != null)
		{
			if (resetIsProperty)
			{
				SetResetForward(3, (ResetForwardProperty) Delegate.CreateDelegate(typeof(ResetForwardProperty), target, resetInvokable));
			}
			else if (resetIsShort)
			{
				SetResetForward(3, (ResetForwardShort) Delegate.CreateDelegate(typeof(ResetForwardShort), target, resetInvokable));
			}
			else
			{
				SetResetForward(3, (ResetForward) Delegate.CreateDelegate(typeof(ResetForward), target, resetInvokable));
			}
		}
		// Id 4: the same lookup with the Wait names.
		initInvokable = null; tickInvokable = null; resetInvokable = null;
		initIsShort = false; tickIsShort = false; resetIsShort = false; tickIsProperty = false; resetIsProperty = false;
		initInvokable = t.GetMethod("InitWaitAction", BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod, null, new Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object )}, null);
		if (initInvokable == null || initInvokable.ReturnType != typeof(BehaveResult))
		{
			initInvokable = null;
		}
		tickInvokable = t.GetMethod("TickWaitAction", BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod, null, new Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object )}, null);
		if (tickInvokable == null || tickInvokable.ReturnType != typeof(BehaveResult))
		{
			tickInvokable = null;
		}
		resetInvokable = t.GetMethod("ResetWaitAction", BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod, null, new Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object )}, null);
		if (resetInvokable == null || resetInvokable.ReturnType != typeof(void))
		{
			resetInvokable = null;
		}
		if (initInvokable == null)
		{
			initInvokable = t.GetMethod("InitWaitAction", BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod, null, new Type[] { typeof(Tree) }, null);
			if (initInvokable == null || initInvokable.ReturnType != typeof(BehaveResult))
			{
				initInvokable = null;
			}
			initIsShort = initInvokable != null;
		}
		if (tickInvokable == null)
		{
			tickInvokable = t.GetMethod("TickWaitAction", BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod, null, new Type[] { typeof(Tree) }, null);
			if (tickInvokable == null || tickInvokable.ReturnType != typeof(BehaveResult))
			{
				tickInvokable = null;
			}
			tickIsShort = tickInvokable != null;
		}
		if (resetInvokable == null)
		{
			resetInvokable = t.GetMethod("ResetWaitAction", BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod, null, new Type[] { typeof(Tree) }, null);
			if (resetInvokable == null || resetInvokable.ReturnType != typeof(void))
			{
				resetInvokable = null;
			}
			resetIsShort = resetInvokable != null;
		}
		propertyInvokable = t.GetProperty("WaitAction", BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod, null, typeof(BehaveResult), new Type[] { }, null);
		if (propertyInvokable != null)
		{
			if (tickInvokable == null)
			{
				tickInvokable = propertyInvokable.GetGetMethod();
				tickIsProperty = true;
			}
			if (resetInvokable == null)
			{
				resetInvokable = propertyInvokable.GetSetMethod();
				resetIsProperty = true;
			}
		}

		if (initInvokable != null)
		{
			if (initIsShort)
			{
				SetInitForward(4, (TickForwardShort) Delegate.CreateDelegate(typeof(TickForwardShort), target, initInvokable));
			}
			else
			{
				SetInitForward(4, (TickForward) Delegate.CreateDelegate(typeof(TickForward), target, initInvokable));
			}
		}
		if (tickInvokable != null)
		{
			if (tickIsProperty)
			{
				SetTickForward(4, (TickForwardProperty) Delegate.CreateDelegate(typeof(TickForwardProperty), target, tickInvokable));
			}
			else if (tickIsShort)
			{
				SetTickForward(4, (TickForwardShort) Delegate.CreateDelegate(typeof(TickForwardShort), target, tickInvokable));
			}
			else
			{
				SetTickForward(4, (TickForward) Delegate.CreateDelegate(typeof(TickForward), target, tickInvokable));
			}
		}
		if (resetInvokable != null)
		{
			if (resetIsProperty)
			{
				SetResetForward(4, (ResetForwardProperty) Delegate.CreateDelegate(typeof(ResetForwardProperty), target, resetInvokable));
			}
			else if (resetIsShort)
			{
				SetResetForward(4, (ResetForwardShort) Delegate.CreateDelegate(typeof(ResetForwardShort), target, resetInvokable));
			}
			else
			{
				SetResetForward(4, (ResetForward) Delegate.CreateDelegate(typeof(ResetForward), target, resetInvokable));
			}
		}
		// Id 5: the same lookup with the RandomRotate names.
		initInvokable = null; tickInvokable = null; resetInvokable = null;
		initIsShort = false; tickIsShort = false; resetIsShort = false; tickIsProperty = false; resetIsProperty = false;
		initInvokable = t.GetMethod("InitRandomRotateAction", BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod, null, new Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object )}, null);
		if (initInvokable == null || initInvokable.ReturnType != typeof(BehaveResult))
		{
			initInvokable = null;
		}
		tickInvokable = t.GetMethod("TickRandomRotateAction", BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod, null, new Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object )}, null);
		if (tickInvokable == null || tickInvokable.ReturnType != typeof(BehaveResult))
		{
			tickInvokable = null;
		}
		resetInvokable = t.GetMethod("ResetRandomRotateAction", BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod, null, new Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object )}, null);
		if (resetInvokable == null || resetInvokable.ReturnType != typeof(void))
		{
			resetInvokable = null;
		}
		if (initInvokable == null)
		{
			initInvokable = t.GetMethod("InitRandomRotateAction", BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod, null, new Type[] { typeof(Tree) }, null);
			if (initInvokable == null || initInvokable.ReturnType != typeof(BehaveResult))
			{
				initInvokable = null;
			}
			initIsShort = initInvokable != null;
		}
		if (tickInvokable == null)
		{
			tickInvokable = t.GetMethod("TickRandomRotateAction", BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod, null, new Type[] { typeof(Tree) }, null);
			if (tickInvokable == null || tickInvokable.ReturnType != typeof(BehaveResult))
			{
				tickInvokable = null;
			}
			tickIsShort = tickInvokable != null;
		}
		if (resetInvokable == null)
		{
			resetInvokable = t.GetMethod("ResetRandomRotateAction", BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod, null, new Type[] { typeof(Tree) }, null);
			if (resetInvokable == null || resetInvokable.ReturnType != typeof(void))
			{
				resetInvokable = null;
			}
			resetIsShort = resetInvokable != null;
		}
		propertyInvokable = t.GetProperty("RandomRotateAction", BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod, null, typeof(BehaveResult), new Type[] { }, null);
		if (propertyInvokable != null)
		{
			if (tickInvokable == null)
			{
				tickInvokable = propertyInvokable.GetGetMethod();
				tickIsProperty = true;
			}
			if (resetInvokable == null)
			{
				resetInvokable = propertyInvokable.GetSetMethod();
				resetIsProperty = true;
			}
		}

		if (initInvokable != null)
		{
			if (initIsShort)
			{
				SetInitForward(5, (TickForwardShort) Delegate.CreateDelegate(typeof(TickForwardShort), target, initInvokable));
			}
			else
			{
				SetInitForward(5, (TickForward) Delegate.CreateDelegate(typeof(TickForward), target, initInvokable));
			}
		}
		if (tickInvokable != null)
		{
			if (tickIsProperty)
			{
				SetTickForward(5, (TickForwardProperty) Delegate.CreateDelegate(typeof(TickForwardProperty), target, tickInvokable));
			}
			else if (tickIsShort)
			{
				SetTickForward(5, (TickForwardShort) Delegate.CreateDelegate(typeof(TickForwardShort), target, tickInvokable));
			}
			else
			{
				SetTickForward(5, (TickForward) Delegate.CreateDelegate(typeof(TickForward), target, tickInvokable));
			}
		}
		if (resetInvokable != null)
		{
			if (resetIsProperty)
			{
				SetResetForward(5, (ResetForwardProperty) Delegate.CreateDelegate(typeof(ResetForwardProperty), target, resetInvokable));
			}
			else if (resetIsShort)
			{
				SetResetForward(5, (ResetForwardShort) Delegate.CreateDelegate(typeof(ResetForwardShort), target, resetInvokable));
			}
			else
			{
				SetResetForward(5, (ResetForward) Delegate.CreateDelegate(typeof(ResetForward), target, resetInvokable));
			}
		}
		// Id 15: the same lookup with the FlyRandomDir names.
		initInvokable = null; tickInvokable = null; resetInvokable = null;
		initIsShort = false; tickIsShort = false; resetIsShort = false; tickIsProperty = false; resetIsProperty = false;
		initInvokable = t.GetMethod("InitFlyRandomDirAction", BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod, null, new Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object )}, null);
		if (initInvokable == null || initInvokable.ReturnType != typeof(BehaveResult))
		{
			initInvokable = null;
		}
		tickInvokable = t.GetMethod("TickFlyRandomDirAction", BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod, null, new Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object )}, null);
		if (tickInvokable == null || tickInvokable.ReturnType != typeof(BehaveResult))
		{
			tickInvokable = null;
		}
		resetInvokable = t.GetMethod("ResetFlyRandomDirAction", BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod, null, new Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object )}, null);
		if (resetInvokable == null || resetInvokable.ReturnType != typeof(void))
		{
			resetInvokable = null;
		}
		if (initInvokable == null)
		{
			initInvokable = t.GetMethod("InitFlyRandomDirAction", BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod, null, new Type[] { typeof(Tree) }, null);
			if (initInvokable == null || initInvokable.ReturnType != typeof(BehaveResult))
			{
				initInvokable = null;
			}
			initIsShort = initInvokable != null;
		}
		if (tickInvokable == null)
		{
			tickInvokable = t.GetMethod("TickFlyRandomDirAction", BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod, null, new Type[] { typeof(Tree) }, null);
			if (tickInvokable == null || tickInvokable.ReturnType != typeof(BehaveResult))
			{
				tickInvokable = null;
			}
			tickIsShort = tickInvokable != null;
		}
		if (resetInvokable == null)
		{
			resetInvokable = t.GetMethod("ResetFlyRandomDirAction", BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod, null, new Type[] { typeof(Tree) }, null);
			if (resetInvokable == null || resetInvokable.ReturnType != typeof(void))
			{
				resetInvokable = null;
			}
			resetIsShort = resetInvokable != null;
		}
		propertyInvokable = t.GetProperty("FlyRandomDirAction", BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod, null, typeof(BehaveResult), new Type[] { }, null);
		if (propertyInvokable != null)
		{
			if (tickInvokable == null)
			{
				tickInvokable = propertyInvokable.GetGetMethod();
				tickIsProperty = true;
			}
			if (resetInvokable == null)
			{
				resetInvokable = propertyInvokable.GetSetMethod();
				resetIsProperty = true;
			}
		}

		if (initInvokable != null)
		{
			if (initIsShort)
			{
				SetInitForward(15, (TickForwardShort) Delegate.CreateDelegate(typeof(TickForwardShort), target, initInvokable));
			}
			else
			{
				SetInitForward(15, (TickForward) Delegate.CreateDelegate(typeof(TickForward), target, initInvokable));
			}
		}
		if (tickInvokable != null)
		{
			if (tickIsProperty)
			{
				SetTickForward(15, (TickForwardProperty) Delegate.CreateDelegate(typeof(TickForwardProperty), target, tickInvokable));
			}
			else if (tickIsShort)
			{
				SetTickForward(15, (TickForwardShort) Delegate.CreateDelegate(typeof(TickForwardShort), target, tickInvokable));
			}
			else
			{
				SetTickForward(15, (TickForward) Delegate.CreateDelegate(typeof(TickForward), target, tickInvokable));
			}
		}
		if (resetInvokable != null)
		{
			if (resetIsProperty)
			{
				SetResetForward(15, (ResetForwardProperty) Delegate.CreateDelegate(typeof(ResetForwardProperty), target, resetInvokable));
			}
			else if (resetIsShort)
			{
				SetResetForward(15, (ResetForwardShort) Delegate.CreateDelegate(typeof(ResetForwardShort), target, resetInvokable));
			}
			else
			{
				SetResetForward(15, (ResetForward) Delegate.CreateDelegate(typeof(ResetForward), target, resetInvokable));
			}
		}
		// Id 20 is a decorator, so its member names end in "Decorator" rather than "Action";
		// otherwise the lookup is identical.
		initInvokable = null; tickInvokable = null; resetInvokable = null;
		initIsShort = false; tickIsShort = false; resetIsShort = false; tickIsProperty = false; resetIsProperty = false;
		initInvokable = t.GetMethod("InitDurationDecorator", BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod, null, new Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object )}, null);
		if (initInvokable == null || initInvokable.ReturnType != typeof(BehaveResult))
		{
			initInvokable = null;
		}
		tickInvokable = t.GetMethod("TickDurationDecorator", BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod, null, new Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object )}, null);
		if (tickInvokable == null || tickInvokable.ReturnType != typeof(BehaveResult))
		{
			tickInvokable = null;
		}
		resetInvokable = t.GetMethod("ResetDurationDecorator", BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod, null, new Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object )}, null);
		if (resetInvokable == null || resetInvokable.ReturnType != typeof(void))
		{
			resetInvokable = null;
		}
		if (initInvokable == null)
		{
			initInvokable = t.GetMethod("InitDurationDecorator", BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod, null, new Type[] { typeof(Tree) }, null);
			if (initInvokable == null || initInvokable.ReturnType != typeof(BehaveResult))
			{
				initInvokable = null;
			}
			initIsShort = initInvokable != null;
		}
		if (tickInvokable == null)
		{
			tickInvokable = t.GetMethod("TickDurationDecorator", BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod, null, new Type[] { typeof(Tree) }, null);
			if (tickInvokable == null || tickInvokable.ReturnType != typeof(BehaveResult))
			{
				tickInvokable = null;
			}
			tickIsShort = tickInvokable != null;
		}
		if (resetInvokable == null)
		{
			resetInvokable = t.GetMethod("ResetDurationDecorator", BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod, null, new Type[] { typeof(Tree) }, null);
			if (resetInvokable == null || resetInvokable.ReturnType != typeof(void))
			{
				resetInvokable = null;
			}
			resetIsShort = resetInvokable != null;
		}
		// The Duration property can supply tick and reset for the decorator the same way as for
		// the actions.
		propertyInvokable = t.GetProperty("DurationDecorator", BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod, null, typeof(BehaveResult), new Type[] { }, null);
		if (propertyInvokable != null)
		{
			if (tickInvokable == null)
			{
				tickInvokable = propertyInvokable.GetGetMethod();
				tickIsProperty = true;
			}
			if (resetInvokable == null)
			{
				resetInvokable = propertyInvokable.GetSetMethod();
				resetIsProperty = true;
			}
		}

		if (initInvokable != null)
		{
			if (initIsShort)
			{
				SetInitForward(20, (TickForwardShort) Delegate.CreateDelegate(typeof(TickForwardShort), target, initInvokable));
			}
			else
			{
				SetInitForward(20, (TickForward) Delegate.CreateDelegate(typeof(TickForward), target, initInvokable));
			}
		}
		if (tickInvokable != null)
		{
			if (tickIsProperty)
			{
				SetTickForward(20, (TickForwardProperty) Delegate.CreateDelegate(typeof(TickForwardProperty), target, tickInvokable));
			}
			else if (tickIsShort)
			{
				SetTickForward(20, (TickForwardShort) Delegate.CreateDelegate(typeof(TickForwardShort), target, tickInvokable));
			}
			else
			{
				SetTickForward(20, (TickForward) Delegate.CreateDelegate(typeof(TickForward), target, tickInvokable));
			}
		}
		if (resetInvokable != null)
		{
			if (resetIsProperty)
			{
				SetResetForward(20, (ResetForwardProperty) Delegate.CreateDelegate(typeof(ResetForwardProperty), target, resetInvokable));
			}
			else if (resetIsShort)
			{
				SetResetForward(20, (ResetForwardShort) Delegate.CreateDelegate(typeof(ResetForwardShort), target, resetInvokable));
			}
			else
			{
				SetResetForward(20, (ResetForward) Delegate.CreateDelegate(typeof(ResetForward), target, resetInvokable));
			}
		}
	}
	/// <summary>
	/// Index of the child of Tick0 to run next, from 0 to 3. Reset0 puts it back to 0.
	/// </summary>
	int idx0;
	/// <summary>
	/// Set whenever Tick0 runs. It lets Reset0 skip work when this sequence has not run since its
	/// last reset.
	/// </summary>
	bool rst0;
	/// <summary>
	/// Sequence over four children: Tick1 (id 3), Tick2 (id 1 with "Fly forward"), Tick3 (decorator
	/// 20 around id 15) and Tick5 (id 3). Worked example with every child succeeding at once: tick
	/// A runs Tick1, idx0 becomes 1 and Running is returned. Tick B runs Tick2, idx0 becomes 2, and
	/// Tick3 runs in that same tick, leaving idx0 at 3 and Running. Tick C runs Tick5, idx0 reaches
	/// 4, and the sequence resets and returns Success.
	/// </summary>
	private BehaveResult Tick0(IAgent agent, Tree sender, object data)
	{
		rst0 = true;
		BehaveResult result;
		switch (idx0)
		{
			case 0:
				result = Tick1(agent, sender, data);
				break;
			case 1:
				result = Tick2(agent, sender, data);
				break;
			case 2:
				result = Tick3(agent, sender, data);
				break;
			case 3:
				result = Tick5(agent, sender, data);
				break;
			// An index past the last child counts as a finished sequence, so it resets and
			// succeeds.
			default:
				Reset0(agent, sender, data);
				return BehaveResult.Success;
		}
		// Running from a child leaves idx0 unchanged, so the same child is ticked again next time.
		switch (result)
		{
			case BehaveResult.Success:
				idx0++;
				// Four children, so reaching 4 means every child has succeeded.
				if (idx0 >= 4)
				{
					Reset0(agent, sender, data);
					return BehaveResult.Success;
				}
				else if (idx0 - 1 == 1)
				{
					// Only after the child at index 1 (Tick2) succeeds does the next child start
					// in the same tick, by re-entering Tick0. Other successes wait for the next
					// tick.
					return Tick0(agent, sender, data);
				}
				else
				{
					return BehaveResult.Running;
				}
			// A failing child fails the whole sequence. The reset sends the next run back to the
			// first child.
			case BehaveResult.Failure:
				Reset0(agent, sender, data);
				return BehaveResult.Failure;
			default:
				return BehaveResult.Running;
		}
	}
	/// <summary>
	/// Resets the sequence and all four children. Each child reset also checks its own rst flag, so
	/// only children that have run call ResetAgent.
	/// </summary>
	private void Reset0(IAgent agent, Tree sender, object data)
	{
		if (!rst0)
		{
			 return;
		}
		idx0 = 0;
		Reset1(agent, sender, data);
		Reset2(agent, sender, data);
		Reset3(agent, sender, data);
		Reset5(agent, sender, data);
		// Cleared last, so a second Reset0 before the next tick does nothing.
		rst0 = false;
	}
	/// <summary>
	/// Index of the next child of Tick6, from 0 to 2.
	/// </summary>
	int idx6;
	bool rst6;
	/// <summary>
	/// Three-child sequence: Tick7 (id 3), Tick8 (id 1 with "Fly in place") and Tick9 (decorator 20
	/// with 1.0 around id 5). With instant successes it finishes in two ticks. Tick7 runs on the
	/// first tick. Tick8 and Tick9 run together on the second tick, because of the re-entry below.
	/// </summary>
	private BehaveResult Tick6(IAgent agent, Tree sender, object data)
	{
		rst6 = true;
		BehaveResult result;
		switch (idx6)
		{
			case 0:
				result = Tick7(agent, sender, data);
				break;
			case 1:
				result = Tick8(agent, sender, data);
				break;
			case 2:
				result = Tick9(agent, sender, data);
				break;
			default:
				Reset6(agent, sender, data);
				return BehaveResult.Success;
		}
		switch (result)
		{
			case BehaveResult.Success:
				idx6++;
				// Three children, so an index of 3 means the sequence is done.
				if (idx6 >= 3)
				{
					Reset6(agent, sender, data);
					return BehaveResult.Success;
				}
				else if (idx6 - 1 == 1)
				{
					// As in Tick0, the success of the child at index 1 starts the next child
					// within the same tick.
					return Tick6(agent, sender, data);
				}
				else
				{
					return BehaveResult.Running;
				}
			case BehaveResult.Failure:
				Reset6(agent, sender, data);
				return BehaveResult.Failure;
			default:
				return BehaveResult.Running;
		}
	}
	/// <summary>
	/// Resets the index and the three children; it does nothing unless Tick6 ran since the last
	/// reset.
	/// </summary>
	private void Reset6(IAgent agent, Tree sender, object data)
	{
		if (!rst6)
		{
			 return;
		}
		idx6 = 0;
		Reset7(agent, sender, data);
		Reset8(agent, sender, data);
		Reset9(agent, sender, data);
		rst6 = false;
	}
	/// <summary>
	/// Index of the next child of Tick11, from 0 to 2.
	/// </summary>
	int idx11;
	bool rst11;
	/// <summary>
	/// Three-child sequence: Tick12 (id 3), the selector Tick17, then Tick14 (id 4 with 0.5). It
	/// never starts a second child in the same tick, so even instant successes take three ticks.
	/// </summary>
	private BehaveResult Tick11(IAgent agent, Tree sender, object data)
	{
		rst11 = true;
		BehaveResult result;
		switch (idx11)
		{
			case 0:
				result = Tick12(agent, sender, data);
				break;
			case 1:
				// The middle child is itself a priority selector, so the agent is asked to choose
				// again each time this sequence reaches it.
				result = Tick17(agent, sender, data);
				break;
			case 2:
				result = Tick14(agent, sender, data);
				break;
			default:
				Reset11(agent, sender, data);
				return BehaveResult.Success;
		}
		switch (result)
		{
			case BehaveResult.Success:
				idx11++;
				if (idx11 >= 3)
				{
					Reset11(agent, sender, data);
					return BehaveResult.Success;
				}
				else
				{
					// Any success short of the last child yields Running, and the next child runs
					// on the following tick.
					return BehaveResult.Running;
				}
			case BehaveResult.Failure:
				Reset11(agent, sender, data);
				return BehaveResult.Failure;
			default:
				return BehaveResult.Running;
		}
	}
	/// <summary>
	/// Reset17 in this chain in turn resets whichever of Tick13 or Tick15 ran.
	/// </summary>
	private void Reset11(IAgent agent, Tree sender, object data)
	{
		if (!rst11)
		{
			 return;
		}
		idx11 = 0;
		Reset12(agent, sender, data);
		Reset17(agent, sender, data);
		Reset14(agent, sender, data);
		rst11 = false;
	}
	/// <summary>
	/// Holds the chosen branch (11, 6 or 0) while it runs.
	/// </summary>
	int idx16;
	bool rst16;
	/// <summary>
	/// Root priority selector. On a fresh start it asks the agent to choose among three options and
	/// maps PriorityOutput1, 2 and 3 to Tick11, Tick6 and Tick0. The chosen branch's result is
	/// passed up. Success and Failure reset the selector, so the next tick chooses again.
	/// </summary>
	private BehaveResult Tick16(IAgent agent, Tree sender, object data)
	{
		rst16 = true;
		// The agent is consulted only while init16 is true, meaning on the first tick after a
		// reset. Once a branch returns Running, later ticks go straight back to it.
		if (init16)
		{
			// A new array of candidate indices is passed on every selection.
			switch ((BLBehaviourLibraryPrehistoric.PriorityType) agent.SelectTopPriority(sender, new int[] { 0, 1, 2 }))
			{
				case BLBehaviourLibraryPrehistoric.PriorityType.PriorityOutput1:
					idx16 = 11;
					break;
				case BLBehaviourLibraryPrehistoric.PriorityType.PriorityOutput2:
					idx16 = 6;
					break;
				case BLBehaviourLibraryPrehistoric.PriorityType.PriorityOutput3:
					idx16 = 0;
					break;
				case BLBehaviourLibraryPrehistoric.PriorityType.Unknown:
					// Unknown or any unmapped value fails the selector at once, without ticking a
					// branch or resetting here.
					return BehaveResult.Failure;
				default:
					return BehaveResult.Failure;
			}
		}
		// Failure is only the default. After selection, or with init16 false, idx16 is always one
		// of the three cases.
		BehaveResult result = BehaveResult.Failure;
		switch (idx16)
		{
			case 11:
				result = Tick11(agent, sender, data);
				break;
			case 6:
				result = Tick6(agent, sender, data);
				break;
			case 0:
				result = Tick0(agent, sender, data);
				break;
		}
		switch (result)
		{
			case BehaveResult.Success:
				Reset16(agent, sender, data);
				return BehaveResult.Success;
			case BehaveResult.Failure:
				Reset16(agent, sender, data);
				return BehaveResult.Failure;
			case BehaveResult.Running:
				// Locks in the chosen branch until it finishes.
				init16 = false;
				return BehaveResult.Running;
			default:
				return BehaveResult.Failure;
		}
	}
	/// <summary>
	/// Sets init16 again so that the next tick re-selects. All three branch resets are called, but
	/// only the branch that actually ran passes its rst check.
	/// </summary>
	private void Reset16(IAgent agent, Tree sender, object data)
	{
		if (!rst16)
		{
			 return;
		}
		init16 = true;
		idx16 = 0;
		Reset11(agent, sender, data);
		Reset6(agent, sender, data);
		Reset0(agent, sender, data);
		rst16 = false;
	}
	int idx17;
	bool rst17;
	/// <summary>
	/// Two-way priority selector inside Tick11. PriorityOutput1 maps to Tick13 (id 1 with "Fly in
	/// place") and PriorityOutput2 maps to Tick15 (id 1 with "Roar"). Selection happens once per
	/// run, as in Tick16.
	/// </summary>
	private BehaveResult Tick17(IAgent agent, Tree sender, object data)
	{
		rst17 = true;
		if (init17)
		{
			// Only two candidate indices are offered here, so PriorityOutput3 falls into the
			// default case and fails the selector.
			switch ((BLBehaviourLibraryPrehistoric.PriorityType) agent.SelectTopPriority(sender, new int[] { 0, 1 }))
			{
				case BLBehaviourLibraryPrehistoric.PriorityType.PriorityOutput1:
					idx17 = 13;
					break;
				case BLBehaviourLibraryPrehistoric.PriorityType.PriorityOutput2:
					idx17 = 15;
					break;
				case BLBehaviourLibraryPrehistoric.PriorityType.Unknown:
					return BehaveResult.Failure;
				default:
					return BehaveResult.Failure;
			}
		}
		BehaveResult result = BehaveResult.Failure;
		switch (idx17)
		{
			case 13:
				result = Tick13(agent, sender, data);
				break;
			case 15:
				result = Tick15(agent, sender, data);
				break;
		}
		switch (result)
		{
			case BehaveResult.Success:
				Reset17(agent, sender, data);
				return BehaveResult.Success;
			case BehaveResult.Failure:
				Reset17(agent, sender, data);
				return BehaveResult.Failure;
			case BehaveResult.Running:
				// Keeps ticking the same chosen child until it ends.
				init17 = false;
				return BehaveResult.Running;
			default:
				return BehaveResult.Failure;
		}
	}
	/// <summary>
	/// Re-arms selection and resets whichever leaf ran.
	/// </summary>
	private void Reset17(IAgent agent, Tree sender, object data)
	{
		if (!rst17)
		{
			 return;
		}
		init17 = true;
		idx17 = 0;
		Reset13(agent, sender, data);
		Reset15(agent, sender, data);
		rst17 = false;
	}
	/// <summary>
	/// Set when Tick1 runs. Reset1 calls ResetAgent only when this flag is set.
	/// </summary>
	bool rst1;
	/// <summary>
	/// Leaf that runs id 3 with an empty string and 0. It maps the result straight through and
	/// resets itself on completion.
	/// </summary>
	private BehaveResult Tick1(IAgent agent, Tree sender, object data)
	{
		rst1 = true;
		// The call goes through sender rather than this, so when another tree ticks this one, that
		// tree's callbacks for id 3 handle it.
		BehaveResult result = sender.TickAgent(agent, 3, init1, sender, string.Empty, 0f, data);
		// Records the action on the sender after the tick, whatever the result.
		sender.LastTickedAction = 3;
		// init1 stays false only while the action keeps running. That gives one init callback per
		// run of the action.
		init1 = result != BehaveResult.Running;
		switch (result)
		{
			case BehaveResult.Success:
				Reset1(agent, sender, data);
				return BehaveResult.Success;
			case BehaveResult.Failure:
				Reset1(agent, sender, data);
				return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	/// <summary>
	/// Sends the reset for id 3 with the same string and float the tick used, so a reset callback
	/// sees the same parameters.
	/// </summary>
	private void Reset1(IAgent agent, Tree sender, object data)
	{
		if (!rst1)
		{
			 return;
		}
		init1 = true;
		sender.ResetAgent(agent, 3, sender, string.Empty, 0f, data);
		rst1 = false;
	}
	bool rst2;
	/// <summary>
	/// Leaf that runs id 1 with the string "Fly forward" and 0; it is the second step of Tick0.
	/// </summary>
	private BehaveResult Tick2(IAgent agent, Tree sender, object data)
	{
		rst2 = true;
		// The string parameter is the only thing that tells this id 1 node apart from the other id
		// 1 leaves (Tick8, Tick13 and Tick15).
		BehaveResult result = sender.TickAgent(agent, 1, init2, sender, "Fly forward", 0f, data);
		sender.LastTickedAction = 1;
		init2 = result != BehaveResult.Running;
		switch (result)
		{
			case BehaveResult.Success:
				Reset2(agent, sender, data);
				return BehaveResult.Success;
			case BehaveResult.Failure:
				Reset2(agent, sender, data);
				return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	/// <summary>
	/// Resets id 1 with "Fly forward", matching the tick call.
	/// </summary>
	private void Reset2(IAgent agent, Tree sender, object data)
	{
		if (!rst2)
		{
			 return;
		}
		init2 = true;
		sender.ResetAgent(agent, 1, sender, "Fly forward", 0f, data);
		rst2 = false;
	}
	bool rst3;
	/// <summary>
	/// Decorator node that ticks id 20 with 1.5 and uses its result to control the child Tick4 (id
	/// 15 with 0.5). Success from the decorator ticks the child once and passes on the child's
	/// result. Running from the decorator also ticks the child, and restarts the child whenever it
	/// finishes. Failure from the decorator ends the node with Success.
	/// </summary>
	private BehaveResult Tick3(IAgent agent, Tree sender, object data)
	{
		rst3 = true;
		// init3 is passed as the decorator's init flag and stays true until the node first returns
		// Running, so the decorator's init callback runs at the start of each run.
		BehaveResult result = sender.TickAgent(agent, 20, init3, sender, string.Empty, 1.500000f, data);
		sender.LastTickedDecorator = 20;
		switch (result)
		{
			case BehaveResult.Success:
			  // On decorator Success the child's outcome decides the node. If the child is still
			  // running, the node keeps going next tick.
			  switch (Tick4(agent, sender, data))
				{
					case BehaveResult.Success:
						Reset3(agent, sender, data);
						return BehaveResult.Success;
					case BehaveResult.Failure:
						Reset3(agent, sender, data);
						return BehaveResult.Failure;
					// Keeps the decorator from seeing init again on the next tick.
					default:
						init3 = false;
						return BehaveResult.Running;
				}
			// Here a Failure from decorator 20 ends the node with Success after resetting the
			// decorator and the child, so Tick0 moves on to Tick5.
			case BehaveResult.Failure:
				Reset3(agent, sender, data);
				return BehaveResult.Success;
			// The decorator is still running. The child is ticked, and if it finishes it is reset
			// at once so that it starts again, init callback included, on the next tick. Example:
			// if the decorator runs for three ticks and the child succeeds each time, the child
			// starts three times.
			default:
				switch (Tick4(agent, sender, data))
				{
					case BehaveResult.Success:
					case BehaveResult.Failure:
						Reset4(agent, sender, data);
						break;
				}
				init3 = false;
				return BehaveResult.Running;
		}
	}
	/// <summary>
	/// Resets the decorator with the same 1.5, then the child. Reset4 skips its work if the child
	/// already reset itself.
	/// </summary>
	private void Reset3(IAgent agent, Tree sender, object data)
	{
		if (!rst3)
		{
			 return;
		}
		init3 = true;
		sender.ResetAgent(agent, 20, sender, string.Empty, 1.500000f, data);
		Reset4(agent, sender, data);
		rst3 = false;
	}
	bool rst4;
	/// <summary>
	/// Child of Tick3 that runs id 15 with an empty string and 0.5.
	/// </summary>
	private BehaveResult Tick4(IAgent agent, Tree sender, object data)
	{
		rst4 = true;
		BehaveResult result = sender.TickAgent(agent, 15, init4, sender, string.Empty, 0.500000f, data);
		sender.LastTickedAction = 15;
		init4 = result != BehaveResult.Running;
		switch (result)
		{
			case BehaveResult.Success:
				Reset4(agent, sender, data);
				return BehaveResult.Success;
			case BehaveResult.Failure:
				Reset4(agent, sender, data);
				return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	private void Reset4(IAgent agent, Tree sender, object data)
	{
		if (!rst4)
		{
			 return;
		}
		init4 = true;
		sender.ResetAgent(agent, 15, sender, string.Empty, 0.500000f, data);
		rst4 = false;
	}
	bool rst5;
	/// <summary>
	/// Final step of Tick0: id 3 again, with its own init and rst flags, separate from Tick1.
	/// </summary>
	private BehaveResult Tick5(IAgent agent, Tree sender, object data)
	{
		rst5 = true;
		BehaveResult result = sender.TickAgent(agent, 3, init5, sender, string.Empty, 0f, data);
		sender.LastTickedAction = 3;
		init5 = result != BehaveResult.Running;
		switch (result)
		{
			case BehaveResult.Success:
				Reset5(agent, sender, data);
				return BehaveResult.Success;
			case BehaveResult.Failure:
				Reset5(agent, sender, data);
				return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	/// <summary>
	/// Resets id 3 for this node only; Tick1 keeps its own flags.
	/// </summary>
	private void Reset5(IAgent agent, Tree sender, object data)
	{
		if (!rst5)
		{
			 return;
		}
		init5 = true;
		sender.ResetAgent(agent, 3, sender, string.Empty, 0f, data);
		rst5 = false;
	}
	bool rst7;
	/// <summary>
	/// First step of Tick6: id 3 with an empty string and 0.
	/// </summary>
	private BehaveResult Tick7(IAgent agent, Tree sender, object data)
	{
		rst7 = true;
		BehaveResult result = sender.TickAgent(agent, 3, init7, sender, string.Empty, 0f, data);
		sender.LastTickedAction = 3;
		init7 = result != BehaveResult.Running;
		switch (result)
		{
			case BehaveResult.Success:
				Reset7(agent, sender, data);
				return BehaveResult.Success;
			case BehaveResult.Failure:
				Reset7(agent, sender, data);
				return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	private void Reset7(IAgent agent, Tree sender, object data)
	{
		if (!rst7)
		{
			 return;
		}
		init7 = true;
		sender.ResetAgent(agent, 3, sender, string.Empty, 0f, data);
		rst7 = false;
	}
	bool rst8;
	/// <summary>
	/// Second step of Tick6: id 1 with "Fly in place". When it succeeds, Tick9 starts in the same
	/// tick.
	/// </summary>
	private BehaveResult Tick8(IAgent agent, Tree sender, object data)
	{
		rst8 = true;
		BehaveResult result = sender.TickAgent(agent, 1, init8, sender, "Fly in place", 0f, data);
		sender.LastTickedAction = 1;
		init8 = result != BehaveResult.Running;
		switch (result)
		{
			case BehaveResult.Success:
				Reset8(agent, sender, data);
				return BehaveResult.Success;
			case BehaveResult.Failure:
				Reset8(agent, sender, data);
				return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	private void Reset8(IAgent agent, Tree sender, object data)
	{
		if (!rst8)
		{
			 return;
		}
		init8 = true;
		sender.ResetAgent(agent, 1, sender, "Fly in place", 0f, data);
		rst8 = false;
	}
	bool rst9;
	/// <summary>
	/// Decorator node like Tick3, but with 1.0 and with child Tick10 (id 5). A Failure from the
	/// decorator likewise ends the node with Success and finishes Tick6.
	/// </summary>
	private BehaveResult Tick9(IAgent agent, Tree sender, object data)
	{
		rst9 = true;
		// The decorator gets 1.0 here, against 1.5 in Tick3.
		BehaveResult result = sender.TickAgent(agent, 20, init9, sender, string.Empty, 1.000000f, data);
		sender.LastTickedDecorator = 20;
		switch (result)
		{
			case BehaveResult.Success:
			  switch (Tick10(agent, sender, data))
				{
					case BehaveResult.Success:
						Reset9(agent, sender, data);
						return BehaveResult.Success;
					case BehaveResult.Failure:
						Reset9(agent, sender, data);
						return BehaveResult.Failure;
					default:
						init9 = false;
						return BehaveResult.Running;
				}
			case BehaveResult.Failure:
				Reset9(agent, sender, data);
				return BehaveResult.Success;
			default:
				// While the decorator runs, a finished id 5 child is reset so that it repeats on
				// the next tick.
				switch (Tick10(agent, sender, data))
				{
					case BehaveResult.Success:
					case BehaveResult.Failure:
						Reset10(agent, sender, data);
						break;
				}
				init9 = false;
				return BehaveResult.Running;
		}
	}
	/// <summary>
	/// Resets the decorator with 1.0, then the child.
	/// </summary>
	private void Reset9(IAgent agent, Tree sender, object data)
	{
		if (!rst9)
		{
			 return;
		}
		init9 = true;
		sender.ResetAgent(agent, 20, sender, string.Empty, 1.000000f, data);
		Reset10(agent, sender, data);
		rst9 = false;
	}
	bool rst10;
	/// <summary>
	/// Child of Tick9 that runs id 5 with an empty string and 0.
	/// </summary>
	private BehaveResult Tick10(IAgent agent, Tree sender, object data)
	{
		rst10 = true;
		BehaveResult result = sender.TickAgent(agent, 5, init10, sender, string.Empty, 0f, data);
		sender.LastTickedAction = 5;
		init10 = result != BehaveResult.Running;
		switch (result)
		{
			case BehaveResult.Success:
				Reset10(agent, sender, data);
				return BehaveResult.Success;
			case BehaveResult.Failure:
				Reset10(agent, sender, data);
				return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	private void Reset10(IAgent agent, Tree sender, object data)
	{
		if (!rst10)
		{
			 return;
		}
		init10 = true;
		sender.ResetAgent(agent, 5, sender, string.Empty, 0f, data);
		rst10 = false;
	}
	bool rst12;
	/// <summary>
	/// First step of Tick11: id 3 with an empty string and 0.
	/// </summary>
	private BehaveResult Tick12(IAgent agent, Tree sender, object data)
	{
		rst12 = true;
		BehaveResult result = sender.TickAgent(agent, 3, init12, sender, string.Empty, 0f, data);
		sender.LastTickedAction = 3;
		init12 = result != BehaveResult.Running;
		switch (result)
		{
			case BehaveResult.Success:
				Reset12(agent, sender, data);
				return BehaveResult.Success;
			case BehaveResult.Failure:
				Reset12(agent, sender, data);
				return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	private void Reset12(IAgent agent, Tree sender, object data)
	{
		if (!rst12)
		{
			 return;
		}
		init12 = true;
		sender.ResetAgent(agent, 3, sender, string.Empty, 0f, data);
		rst12 = false;
	}
	bool rst13;
	/// <summary>
	/// First option of the selector Tick17: id 1 with "Fly in place".
	/// </summary>
	private BehaveResult Tick13(IAgent agent, Tree sender, object data)
	{
		rst13 = true;
		BehaveResult result = sender.TickAgent(agent, 1, init13, sender, "Fly in place", 0f, data);
		sender.LastTickedAction = 1;
		init13 = result != BehaveResult.Running;
		switch (result)
		{
			case BehaveResult.Success:
				Reset13(agent, sender, data);
				return BehaveResult.Success;
			case BehaveResult.Failure:
				Reset13(agent, sender, data);
				return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	private void Reset13(IAgent agent, Tree sender, object data)
	{
		if (!rst13)
		{
			 return;
		}
		init13 = true;
		sender.ResetAgent(agent, 1, sender, "Fly in place", 0f, data);
		rst13 = false;
	}
	bool rst14;
	/// <summary>
	/// Last step of Tick11: id 4 with an empty string and 0.5.
	/// </summary>
	private BehaveResult Tick14(IAgent agent, Tree sender, object data)
	{
		rst14 = true;
		// When it succeeds, idx11 reaches 3 and Tick11 resets and succeeds.
		BehaveResult result = sender.TickAgent(agent, 4, init14, sender, string.Empty, 0.500000f, data);
		sender.LastTickedAction = 4;
		init14 = result != BehaveResult.Running;
		switch (result)
		{
			case BehaveResult.Success:
				Reset14(agent, sender, data);
				return BehaveResult.Success;
			case BehaveResult.Failure:
				Reset14(agent, sender, data);
				return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	private void Reset14(IAgent agent, Tree sender, object data)
	{
		if (!rst14)
		{
			 return;
		}
		init14 = true;
		sender.ResetAgent(agent, 4, sender, string.Empty, 0.500000f, data);
		rst14 = false;
	}
	bool rst15;
	/// <summary>
	/// Second option of the selector Tick17: id 1 with "Roar".
	/// </summary>
	private BehaveResult Tick15(IAgent agent, Tree sender, object data)
	{
		rst15 = true;
		BehaveResult result = sender.TickAgent(agent, 1, init15, sender, "Roar", 0f, data);
		sender.LastTickedAction = 1;
		init15 = result != BehaveResult.Running;
		switch (result)
		{
			case BehaveResult.Success:
				Reset15(agent, sender, data);
				return BehaveResult.Success;
			case BehaveResult.Failure:
				Reset15(agent, sender, data);
				return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	/// <summary>
	/// Resets id 1 with "Roar", matching the tick call, so a reset callback for id 1 can tell this
	/// node from the other id 1 leaves.
	/// </summary>
	private void Reset15(IAgent agent, Tree sender, object data)
	{
		if (!rst15)
		{
			 return;
		}
		init15 = true;
		sender.ResetAgent(agent, 1, sender, "Roar", 0f, data);
		rst15 = false;
	}
}
