/*
 * Runs a fixed behaviour tree for an agent. Each Tick starts at a root top-priority selector and
 * goes down into sequences, duration decorators and leaf actions. Every leaf and decorator passes
 * its work to the sender's TickAgent with a node id, an init flag, and string and float
 * parameters. TickAgent and ResetAgent send each id to a handler delegate held in this class, or
 * fall back to the agent's own Tick and Reset when none is set. Handlers come from the Set*Forward
 * methods or from ReflectForwards, which looks up public members named after each action. Per-node
 * rst, init and idx fields carry progress between ticks, and a finished root tick resets the whole
 * tree when this tree is its own sender.
 */
using Behave.Runtime;



/// <summary>
/// Node ids 1 to 5 are actions and 15 is the duration decorator. Every id-keyed switch in this
/// class handles exactly those six ids, so adding a node kind means extending TickAgent,
/// ResetAgent, all six setters and ReflectForwards together.
/// </summary>
public class BTBehaviourLibraryC0T17 : Tree
{
	/// <summary>
	/// Set from Resources.Time at the start of every Tick, before any node runs.
	/// </summary>
	private float lastTickTime;
	/// <summary>
	/// Both the LastTickedAction and LastTickedDecorator setters write the int value of their id
	/// here, so it holds whichever was set last. For example, after a duration decorator tick it
	/// reads 15, and then 2 once the wrapped random-walk leaf reports itself.
	/// </summary>
	private int lastTicked;
	/// <summary>
	/// Copy of the init argument from the most recent TickAgent call, read back through TickInit.
	/// It keeps that value after TickAgent returns and until the next call.
	/// </summary>
	private bool m_Init;
	
	/// <summary>
	/// Handler slots come in groups of eight per node id. Each group has two init slots (full
	/// five-argument and short sender-only signature), three tick slots (full, short, and a
	/// parameterless property getter) and three reset slots (full, short, and a property setter).
	/// The setters keep at most one non-null slot per kind and id, and TickAgent and ResetAgent try
	/// them in that full, short, property order.
	/// </summary>
	private TickForward AIFStartAnimation;
	private TickForwardShort AIFSStartAnimation;
	private TickForward ATFStartAnimation;
	private TickForwardShort ATFSStartAnimation;
	private TickForwardProperty ATFPStartAnimation;
	private ResetForward ARFStartAnimation;
	private ResetForwardShort ARFSStartAnimation;
	private ResetForwardProperty ARFPStartAnimation;
	private TickForward AIFWalkRandomDir;
	private TickForwardShort AIFSWalkRandomDir;
	private TickForward ATFWalkRandomDir;
	private TickForwardShort ATFSWalkRandomDir;
	private TickForwardProperty ATFPWalkRandomDir;
	private ResetForward ARFWalkRandomDir;
	private ResetForwardShort ARFSWalkRandomDir;
	private ResetForwardProperty ARFPWalkRandomDir;
	private TickForward AIFWait;
	private TickForwardShort AIFSWait;
	private TickForward ATFWait;
	private TickForwardShort ATFSWait;
	private TickForwardProperty ATFPWait;
	private ResetForward ARFWait;
	private ResetForwardShort ARFSWait;
	private ResetForwardProperty ARFPWait;
	private TickForward AIFStop;
	private TickForwardShort AIFSStop;
	private TickForward ATFStop;
	private TickForwardShort ATFSStop;
	private TickForwardProperty ATFPStop;
	private ResetForward ARFStop;
	private ResetForwardShort ARFSStop;
	private ResetForwardProperty ARFPStop;
	private TickForward AIFRandomRotate;
	private TickForwardShort AIFSRandomRotate;
	private TickForward ATFRandomRotate;
	private TickForwardShort ATFSRandomRotate;
	private TickForwardProperty ATFPRandomRotate;
	private ResetForward ARFRandomRotate;
	private ResetForwardShort ARFSRandomRotate;
	private ResetForwardProperty ARFPRandomRotate;
	/// <summary>
	/// The same eight-slot layout for the decorator with id 15. It is filled by methods and a
	/// property whose names end in Decorator rather than Action.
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
	/// Builds a tree bound to an agent. When reflectAgent is true, the agent's own public methods
	/// and properties become the node handlers; otherwise every slot stays null until a setter is
	/// called.
	/// </summary>
	internal BTBehaviourLibraryC0T17(IAgent agent, bool reflectAgent)
	{
		// These assignments give the same start state as the field initializers: no active node,
		// Unknown context and last-ticked ids, and every init flag true so each node's first call
		// starts fresh.
		activeComponent = -1;
		activeID = -1;
		activeContext = BLBehaviourLibrary.ContextType.Unknown;
		lastTickedAction = BLBehaviourLibrary.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibrary.DecoratorType.Unknown;
		init1 = true;
		init2 = true;
		init3 = true;
		init4 = true;
		init6 = true;
		init7 = true;
		init9 = true;
		init10 = true;
		init11 = true;
		init13 = true;
		init14 = true;
		init16 = true;
		init17 = true;
		init19 = true;
		init20 = true;
		init21 = true;
		init22 = true;
		
		// ReflectForwards runs after Core.Init and base.Init. With reflectAgent false no slot is
		// filled, so every TickAgent and ResetAgent call falls through to agent.Tick and
		// agent.Reset.
		Core.Init();
		base.Init(agent);
		
		if (reflectAgent)
		{
			ReflectForwards(agent);
		}
	}
	
	/// <summary>
	/// Same as the two-argument constructor with reflection always on.
	/// </summary>
	internal BTBehaviourLibraryC0T17(IAgent agent) : this(agent, true)
	{
		
	}
	
	/// <summary>
	/// activeComponent and activeID start at -1. activeID holds the id of the node whose handler
	/// TickAgent or ResetAgent is running, and every normal return from those two methods puts it
	/// back to -1.
	/// </summary>
	private int activeComponent = -1;
	private int activeID = -1;
	/// <summary>
	/// Copied from the sender's ActiveContext at the start of each Tick and cleared to Unknown by
	/// Reset. ActiveContext returns it cast to int.
	/// </summary>
	private BLBehaviourLibrary.ContextType activeContext = BLBehaviourLibrary.ContextType.Unknown;
	
	/// <summary>
	/// Written through the LastTickedAction and LastTickedDecorator setters after each leaf or
	/// decorator call, and set back to Unknown by Reset.
	/// </summary>
	private BLBehaviourLibrary.ActionType lastTickedAction = BLBehaviourLibrary.ActionType.Unknown;
	private BLBehaviourLibrary.DecoratorType lastTickedDecorator = BLBehaviourLibrary.DecoratorType.Unknown;
	
	/// <summary>
	/// One init flag per leaf, decorator and selector node, numbered after that node's Tick method.
	/// True means the next call starts the node fresh: init true for a leaf or decorator, or a new
	/// SelectTopPriority call for a selector. The sequence nodes 0, 5, 8, 12, 15 and 18 have no
	/// flag, because they track progress in their idx fields.
	/// </summary>
	private bool init1 = true;
	private bool init2 = true;
	private bool init3 = true;
	private bool init4 = true;
	
	private bool init6 = true;
	private bool init7 = true;
	
	private bool init9 = true;
	private bool init10 = true;
	private bool init11 = true;
	
	private bool init13 = true;
	private bool init14 = true;
	
	private bool init16 = true;
	private bool init17 = true;
	
	private bool init19 = true;
	private bool init20 = true;
	
	private bool init21 = true;
	private bool init22 = true;
	
	/// <summary>
	/// Creates a tree with no agent: only Core.Init runs, base.Init is not called, and every
	/// handler slot stays null until ReflectForwards or a setter fills it.
	/// </summary>
	internal BTBehaviourLibraryC0T17()
	{
		Core.Init();
	}
	
	public override int ActiveContext
	{
		// Returns the context captured by the latest Tick, or Unknown cast to int after Reset or
		// before any tick.
		get { return (int) activeContext; }
	}
	
	public override float Frequency
	{
		// Constant 3.0 for every instance; nothing in this class depends on it.
		get { return 3.0f; }
	}
	
	public override int LastTickedAction
	{
		// The cast to the enum is unchecked, so any int is accepted and also copied into
		// lastTicked.
		set { lastTickedAction = (BLBehaviourLibrary.ActionType) value; lastTicked = (int) lastTickedAction; }
	}
	
	public override int LastTickedDecorator 
	{
		// Writes the same lastTicked field as LastTickedAction, so the two setters overwrite each
		// other's value there.
		set { lastTickedDecorator = (BLBehaviourLibrary.DecoratorType) value; lastTicked = (int) lastTickedDecorator; }
	}
	
	public override string Name
	{
		// Constant tree name, also returned by ToString.
		get { return "MOB.InsectWander"; }
	}
	
	public override string ToString()
	{
		return Name;
	}
	
	public override bool TickInit
	{
		// Reports the init argument of the latest TickAgent call, so a handler running inside that
		// call sees whether its node has just started.
		get { return m_Init; }
	}
	
	public override object AssetData
	{
		// This tree carries no asset data.
		get { return null; }
	}
	
	/// <summary>
	/// Entry point for one tick. It records context and time, runs the root selector, and resets
	/// the tree once the root reports Success or Failure.
	/// </summary>
	public override BehaveResult Tick(IAgent agent, Tree sender, object data)
	{
		// The context is taken from sender. When this tree is its own sender, this reads the value
		// left by the previous tick or Reset.
		activeContext = (BLBehaviourLibrary.ContextType) sender.ActiveContext;
		lastTickTime = Resources.Time;
		
		// Tick21 is the root top-priority selector. Every tick starts there and goes down only
		// into the child it chose at the start of the current run.
		BehaveResult tickResult = Tick21(agent, sender, data);
		
		// Self-reset only happens when this tree is the sender. When another tree ticks this one
		// as a subtree, a finished result is returned without resetting here.
		if (tickResult != BehaveResult.Running && sender == (Tree) this)
		{
			Reset(agent, sender, data);
		}
		
		return tickResult;
	}
	
	/// <summary>
	/// Clears the tracking fields, then resets the root. That reset cascades through rst-guarded
	/// Reset methods, so only nodes ticked since their last reset call ResetAgent.
	/// </summary>
	public override void Reset(IAgent agent, Tree sender, object data)
	{
		lastTickedAction = BLBehaviourLibrary.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibrary.DecoratorType.Unknown;
		
		activeContext = BLBehaviourLibrary.ContextType.Unknown;
		
		Reset21(agent, sender, data);
	}
	
	/// <summary>
	/// Runs the handler registered for id. On an init call the init handler runs first, then one
	/// tick handler, whose result is returned. Ids with no tick handler, and any id outside 1 to 5
	/// and 15, go to agent.Tick instead.
	/// </summary>
	public override BehaveResult TickAgent(IAgent agent, int id, bool init, Tree sender, string stringParameter, float floatParameter, object data)
	{
		// activeID holds id only for the length of this call; each return path below sets it back
		// to -1 first.
		activeID = id;
		m_Init = init;
		
		switch (id)
		{
			case 1:
			{
				// The init handler runs only when init is true, which the node methods pass on a
				// node's first call of a run. A Failure from it ends the call at once, so no tick
				// handler runs; any other init result is discarded.
				if (init)
				{
					if (AIFStartAnimation != null)
					{
						if (AIFStartAnimation(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure)
						{
							activeID = -1;
							return BehaveResult.Failure;
						}
					}
					else if (AIFSStartAnimation != null)
					{
						if (AIFSStartAnimation(sender) == BehaveResult.Failure)
						{
							activeID = -1;
							return BehaveResult.Failure;
						}
					}
				}
				
				// Tick handlers are tried in the order full, short, property. The setters null the
				// other two whenever one is set, so at most one of these branches can match.
				if (ATFStartAnimation != null)
				{
					BehaveResult result = ATFStartAnimation(sender, stringParameter, floatParameter, agent, data);
					activeID = -1;
					return result;
				}
				else if (ATFSStartAnimation != null)
				{
					BehaveResult result = ATFSStartAnimation(sender);
					activeID = -1;
					return result;
				}
				else if (ATFPStartAnimation != null)
				{
					// A property-backed tick calls the getter with no arguments, so the string and
					// float parameters do not reach it.
					BehaveResult result = ATFPStartAnimation();
					activeID = -1;
					return result;
				}
				
				// Without a tick handler the case breaks out to agent.Tick below, even when an
				// init handler has just run and succeeded.
				break;
			}
			// Id 2 follows the same init-then-tick pattern as id 1, using the WalkRandomDir slots.
			case 2:
			{
				if (init)
				{
					if (AIFWalkRandomDir != null)
					{
						if (AIFWalkRandomDir(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure)
						{
							activeID = -1;
							return BehaveResult.Failure;
						}
					}
					else if (AIFSWalkRandomDir != null)
					{
						if (AIFSWalkRandomDir(sender) == BehaveResult.Failure)
						{
							activeID = -1;
							return BehaveResult.Failure;
						}
					}
				}
				
				if (ATFWalkRandomDir != null)
				{
					BehaveResult result = ATFWalkRandomDir(sender, stringParameter, floatParameter, agent, data);
					activeID = -1;
					return result;
				}
				else if (ATFSWalkRandomDir != null)
				{
					BehaveResult result = ATFSWalkRandomDir(sender);
					activeID = -1;
					return result;
				}
				else if (ATFPWalkRandomDir != null)
				{
					BehaveResult result = ATFPWalkRandomDir();
					activeID = -1;
					return result;
				}
				
				break;
			}
			// Ids 3, 4 and 5 repeat the same pattern with the Wait, Stop and RandomRotate slots.
			case 3:
			{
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
					else if (AIFSWait != null)
					{
						if (AIFSWait(sender) == BehaveResult.Failure)
						{
							activeID = -1;
							return BehaveResult.Failure;
						}
					}
				}
				
				if (ATFWait != null)
				{
					BehaveResult result = ATFWait(sender, stringParameter, floatParameter, agent, data);
					activeID = -1;
					return result;
				}
				else if (ATFSWait != null)
				{
					BehaveResult result = ATFSWait(sender);
					activeID = -1;
					return result;
				}
				else if (ATFPWait != null)
				{
					BehaveResult result = ATFPWait();
					activeID = -1;
					return result;
				}
				
				break;
			}
			case 4:
			{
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
					else if (AIFSStop != null)
					{
						if (AIFSStop(sender) == BehaveResult.Failure)
						{
							activeID = -1;
							return BehaveResult.Failure;
						}
					}
				}
				
				if (ATFStop != null)
				{
					BehaveResult result = ATFStop(sender, stringParameter, floatParameter, agent, data);
					activeID = -1;
					return result;
				}
				else if (ATFSStop != null)
				{
					BehaveResult result = ATFSStop(sender);
					activeID = -1;
					return result;
				}
				else if (ATFPStop != null)
				{
					BehaveResult result = ATFPStop();
					activeID = -1;
					return result;
				}
				
				break;
			}
			case 5:
			{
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
					else if (AIFSRandomRotate != null)
					{
						if (AIFSRandomRotate(sender) == BehaveResult.Failure)
						{
							activeID = -1;
							return BehaveResult.Failure;
						}
					}
				}
				
				if (ATFRandomRotate != null)
				{
					BehaveResult result = ATFRandomRotate(sender, stringParameter, floatParameter, agent, data);
					activeID = -1;
					return result;
				}
				else if (ATFSRandomRotate != null)
				{
					BehaveResult result = ATFSRandomRotate(sender);
					activeID = -1;
					return result;
				}
				else if (ATFPRandomRotate != null)
				{
					BehaveResult result = ATFPRandomRotate();
					activeID = -1;
					return result;
				}
				
				break;
			}
			// The decorator id 15 uses its own slots but the same flow. Its result is read by the
			// decorator node methods, not by a leaf.
			case 15:
			{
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
					else if (DIFSDuration != null)
					{
						if (DIFSDuration(sender) == BehaveResult.Failure)
						{
							activeID = -1;
							return BehaveResult.Failure;
						}
					}
				}
				
				if (DTFDuration != null)
				{
					BehaveResult result = DTFDuration(sender, stringParameter, floatParameter, agent, data);
					activeID = -1;
					return result;
				}
				else if (DTFSDuration != null)
				{
					BehaveResult result = DTFSDuration(sender);
					activeID = -1;
					return result;
				}
				else if (DTFPDuration != null)
				{
					BehaveResult result = DTFPDuration();
					activeID = -1;
					return result;
				}
				
				break;
			}
		}
		
		// The fallback passes only sender and init to the agent; stringParameter, floatParameter
		// and data are not forwarded.
		BehaveResult result2 = agent.Tick(sender, init);
		activeID = -1;
		return result2;
	}
	
	/// <summary>
	/// Runs the reset handler for id, tried in the order full, short, property. With no handler,
	/// and for any id outside 1 to 5 and 15, it calls agent.Reset(sender) instead.
	/// </summary>
	public override void ResetAgent(IAgent agent, int id, Tree sender, string stringParameter, float floatParameter, object data)
	{
		activeID = id;
		
		
		switch (id)
		{
			case 1:
			{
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
					// A property-backed reset assigns BehaveResult.Success to the property through
					// its setter.
					ARFPStartAnimation(BehaveResult.Success);
					activeID = -1;
					return;
				}
				
				break;
			}
			case 2:
			{
				if (ARFWalkRandomDir != null)
				{
					ARFWalkRandomDir(sender, stringParameter, floatParameter, agent, data);
					activeID = -1;
					return;
				}
				else if (ARFSWalkRandomDir != null)
				{
					ARFSWalkRandomDir(sender);
					activeID = -1;
					return;
				}
				else if (ARFPWalkRandomDir != null)
				{
					ARFPWalkRandomDir(BehaveResult.Success);
					activeID = -1;
					return;
				}
				
				break;
			}
			case 3:
			{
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
			}
			case 4:
			{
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
			}
			case 5:
			{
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
			}
			case 15:
			{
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
		}
		
		// Fallback reset for ids with no reset handler; only sender reaches the agent.
		agent.Reset(sender);
		activeID = -1;
	}
	
	/// <summary>
	/// Stores a full-signature init handler. A non-null handler clears the short slot for the same
	/// id. Passing null clears only this slot, so a short handler set earlier stays active. Unknown
	/// ids are logged and nothing changes.
	/// </summary>
	public override void SetInitForward(int id, TickForward init)
	{	
		switch (id)
		{
			case 1:
				AIFStartAnimation = init;
				if (init != null) AIFSStartAnimation = null;
				break;
			case 2:
				AIFWalkRandomDir = init;
				if (init != null) AIFSWalkRandomDir = null;
				break;
			case 3:
				AIFWait = init;
				if (init != null) AIFSWait = null;
				break;
			case 4:
				AIFStop = init;
				if (init != null) AIFSStop = null;
				break;
			case 5:
				AIFRandomRotate = init;
				if (init != null) AIFSRandomRotate = null;
				break;
			case 15:
				DIFDuration = init;
				if (init != null) DIFSDuration = null;
				break;
			default:
				// The message reports what BLBehaviourLibrary.IsAction and IsDecorator say about
				// the rejected id.
				Resources.LogError("Unable to register init forward for ID " + id + " - IsAction: " + BLBehaviourLibrary.IsAction(id) + ", IsDecorator: " + BLBehaviourLibrary.IsDecorator(id) + ".");
				break;
		}
	}
	
	/// <summary>
	/// Stores a full-signature tick handler. A non-null handler clears the short and property slots
	/// for the id, which keeps at most one tick handler per id. Null clears only this slot.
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
			case 2:
				ATFWalkRandomDir = tick;
				if (tick != null) ATFSWalkRandomDir = null;
				if (tick != null) ATFPWalkRandomDir = null;
				break;
			case 3:
				ATFWait = tick;
				if (tick != null) ATFSWait = null;
				if (tick != null) ATFPWait = null;
				break;
			case 4:
				ATFStop = tick;
				if (tick != null) ATFSStop = null;
				if (tick != null) ATFPStop = null;
				break;
			case 5:
				ATFRandomRotate = tick;
				if (tick != null) ATFSRandomRotate = null;
				if (tick != null) ATFPRandomRotate = null;
				break;
			case 15:
				DTFDuration = tick;
				if (tick != null) DTFSDuration = null;
				if (tick != null) DTFPDuration = null;
				break;
			default:
				Resources.LogError("Unable to register tick forward for ID " + id + " - IsAction: " + BLBehaviourLibrary.IsAction(id) + ", IsDecorator: " + BLBehaviourLibrary.IsDecorator(id) + ".");
				break;
		}
	}
	
	/// <summary>
	/// Stores a full-signature reset handler. A non-null handler clears the short and property
	/// reset slots for the id; null clears only this slot.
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
			case 2:
				ARFWalkRandomDir = reset;
				if (reset != null) ARFSWalkRandomDir = null;
				if (reset != null) ARFPWalkRandomDir = null;
				break;
			case 3:
				ARFWait = reset;
				if (reset != null) ARFSWait = null;
				if (reset != null) ARFPWait = null;
				break;
			case 4:
				ARFStop = reset;
				if (reset != null) ARFSStop = null;
				if (reset != null) ARFPStop = null;
				break;
			case 5:
				ARFRandomRotate = reset;
				if (reset != null) ARFSRandomRotate = null;
				if (reset != null) ARFPRandomRotate = null;
				break;
			case 15:
				DRFDuration = reset;
				if (reset != null) DRFSDuration = null;
				if (reset != null) DRFPDuration = null;
				break;
			default:
				Resources.LogError("Unable to register reset forward for ID " + id + " - IsAction: " + BLBehaviourLibrary.IsAction(id) + ", IsDecorator: " + BLBehaviourLibrary.IsDecorator(id) + ".");
				break;
		}
	}
	
	/// <summary>
	/// Short-signature counterpart of the first SetInitForward. A non-null handler clears the full
	/// slot, so TickAgent's full-before-short order never hides it.
	/// </summary>
	public override void SetInitForward(int id, TickForwardShort init)
	{
		switch (id)
		{
			case 1:
				AIFSStartAnimation = init;
				if (init != null) AIFStartAnimation = null;
				break;
			case 2:
				AIFSWalkRandomDir = init;
				if (init != null) AIFWalkRandomDir = null;
				break;
			case 3:
				AIFSWait = init;
				if (init != null) AIFWait = null;
				break;
			case 4:
				AIFSStop = init;
				if (init != null) AIFStop = null;
				break;
			case 5:
				AIFSRandomRotate = init;
				if (init != null) AIFRandomRotate = null;
				break;
			case 15:
				DIFSDuration = init;
				if (init != null) DIFDuration = null;
				break;
			default:
				Resources.LogError("Unable to register init forward for ID " + id + " - IsAction: " + BLBehaviourLibrary.IsAction(id) + ", IsDecorator: " + BLBehaviourLibrary.IsDecorator(id) + ".");
				break;
		}
	}
	
	/// <summary>
	/// Short-signature tick setter. A non-null handler clears the full and property slots for the
	/// id.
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
			case 2:
				ATFSWalkRandomDir = tick;
				if (tick != null) ATFWalkRandomDir = null;
				if (tick != null) ATFPWalkRandomDir = null;
				break;
			case 3:
				ATFSWait = tick;
				if (tick != null) ATFWait = null;
				if (tick != null) ATFPWait = null;
				break;
			case 4:
				ATFSStop = tick;
				if (tick != null) ATFStop = null;
				if (tick != null) ATFPStop = null;
				break;
			case 5:
				ATFSRandomRotate = tick;
				if (tick != null) ATFRandomRotate = null;
				if (tick != null) ATFPRandomRotate = null;
				break;
			case 15:
				DTFSDuration = tick;
				if (tick != null) DTFDuration = null;
				if (tick != null) DTFPDuration = null;
				break;
			default:
				Resources.LogError("Unable to register tick forward for ID " + id + " - IsAction: " + BLBehaviourLibrary.IsAction(id) + ", IsDecorator: " + BLBehaviourLibrary.IsDecorator(id) + ".");
				break;
		}
	}
	
	/// <summary>
	/// Short-signature reset setter. A non-null handler clears the full and property reset slots
	/// for the id.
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
			case 2:
				ARFSWalkRandomDir = reset;
				if (reset != null) ARFWalkRandomDir = null;
				if (reset != null) ARFPWalkRandomDir = null;
				break;
			case 3:
				ARFSWait = reset;
				if (reset != null) ARFWait = null;
				if (reset != null) ARFPWait = null;
				break;
			case 4:
				ARFSStop = reset;
				if (reset != null) ARFStop = null;
				if (reset != null) ARFPStop = null;
				break;
			case 5:
				ARFSRandomRotate = reset;
				if (reset != null) ARFRandomRotate = null;
				if (reset != null) ARFPRandomRotate = null;
				break;
			case 15:
				DRFSDuration = reset;
				if (reset != null) DRFDuration = null;
				if (reset != null) DRFPDuration = null;
				break;
			default:
				Resources.LogError("Unable to register reset forward for ID " + id + " - IsAction: " + BLBehaviourLibrary.IsAction(id) + ", IsDecorator: " + BLBehaviourLibrary.IsDecorator(id) + ".");
				break;
		}
	}
	
	/// <summary>
	/// Property-getter tick setter. A non-null handler clears the full and short slots. There is no
	/// property form for init handlers.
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
			case 2:
				ATFPWalkRandomDir = tick;
				if (tick != null) ATFWalkRandomDir = null;
				if (tick != null) ATFSWalkRandomDir = null;
				break;
			case 3:
				ATFPWait = tick;
				if (tick != null) ATFWait = null;
				if (tick != null) ATFSWait = null;
				break;
			case 4:
				ATFPStop = tick;
				if (tick != null) ATFStop = null;
				if (tick != null) ATFSStop = null;
				break;
			case 5:
				ATFPRandomRotate = tick;
				if (tick != null) ATFRandomRotate = null;
				if (tick != null) ATFSRandomRotate = null;
				break;
			case 15:
				DTFPDuration = tick;
				if (tick != null) DTFDuration = null;
				if (tick != null) DTFSDuration = null;
				break;
			default:
				Resources.LogError("Unable to register tick forward for ID " + id + " - IsAction: " + BLBehaviourLibrary.IsAction(id) + ", IsDecorator: " + BLBehaviourLibrary.IsDecorator(id) + ".");
				break;
		}
	}
	
	/// <summary>
	/// Property-setter reset setter. A non-null handler clears the full and short reset slots for
	/// the id.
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
			case 2:
				ARFPWalkRandomDir = reset;
				if (reset != null) ARFWalkRandomDir = null;
				if (reset != null) ARFSWalkRandomDir = null;
				break;
			case 3:
				ARFPWait = reset;
				if (reset != null) ARFWait = null;
				if (reset != null) ARFSWait = null;
				break;
			case 4:
				ARFPStop = reset;
				if (reset != null) ARFStop = null;
				if (reset != null) ARFSStop = null;
				break;
			case 5:
				ARFPRandomRotate = reset;
				if (reset != null) ARFRandomRotate = null;
				if (reset != null) ARFSRandomRotate = null;
				break;
			case 15:
				DRFPDuration = reset;
				if (reset != null) DRFDuration = null;
				if (reset != null) DRFSDuration = null;
				break;
			default:
				Resources.LogError("Unable to register reset forward for ID " + id + " - IsAction: " + BLBehaviourLibrary.IsAction(id) + ", IsDecorator: " + BLBehaviourLibrary.IsDecorator(id) + ".");
				break;
		}
	}
	
	/// <summary>
	/// For each of the six node kinds, looks up public instance Init, Tick and Reset methods on the
	/// target's runtime type and registers them through the setters. Full signatures are preferred,
	/// then a Tree-only signature, then a BehaveResult property. A null target registers nothing,
	/// and a kind with no matching member leaves its slots unchanged.
	/// </summary>
	public override void ReflectForwards(object target)
	{
		if (target != null)
		{
			System.Type targetType = target.GetType();
			
			System.Reflection.MethodInfo initMethod;
			System.Reflection.MethodInfo tickMethod;
			System.Reflection.MethodInfo resetMethod;
			System.Reflection.PropertyInfo actionProperty;
			// These flags record which shape was found for the current kind; they pick the
			// delegate type used at registration.
			bool fast_init = false;
			bool fast_tick = false;
			bool fast_reset = false;
			bool fast_tick_fromProp = false;
			bool fast_reset_fromProp = false;
			
			// Each lookup wants an exact (Tree, string, float, IAgent, object) parameter list. A
			// method with that name and those parameters but the wrong return type is treated as
			// missing: BehaveResult for init and tick, void for reset.
			initMethod = targetType.GetMethod("InitStartAnimationAction", System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public, null, new System.Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
			if (initMethod == null || initMethod.ReturnType != typeof(BehaveResult)) initMethod = null;
			tickMethod = targetType.GetMethod("TickStartAnimationAction", System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public, null, new System.Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
			if (tickMethod == null || tickMethod.ReturnType != typeof(BehaveResult)) tickMethod = null;
			resetMethod = targetType.GetMethod("ResetStartAnimationAction", System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public, null, new System.Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
			if (resetMethod == null || resetMethod.ReturnType != typeof(void)) resetMethod = null;
			
			// Only when no full-signature method exists is a Tree-only overload tried, and finding
			// one sets the matching flag to true.
			if (initMethod == null)
			{
				initMethod = targetType.GetMethod("InitStartAnimationAction", System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public, null, new System.Type[] { typeof(Tree) }, null);
				if (initMethod == null || initMethod.ReturnType != typeof(BehaveResult)) initMethod = null;
				fast_init = initMethod != null;
			}
			
			if (tickMethod == null)
			{
				tickMethod = targetType.GetMethod("TickStartAnimationAction", System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public, null, new System.Type[] { typeof(Tree) }, null);
				if (tickMethod == null || tickMethod.ReturnType != typeof(BehaveResult)) tickMethod = null;
				fast_tick = tickMethod != null;
			}
			
			if (resetMethod == null)
			{
				resetMethod = targetType.GetMethod("ResetStartAnimationAction", System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public, null, new System.Type[] { typeof(Tree) }, null);
				if (resetMethod == null || resetMethod.ReturnType != typeof(void)) resetMethod = null;
				fast_reset = resetMethod != null;
			}
			
			// The property must be public, non-static, of type BehaveResult and without index
			// parameters.
			actionProperty = targetType.GetProperty("StartAnimationAction", System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public, null, typeof(BehaveResult), new System.Type[0], null);
			
			// The property only fills tick and reset slots that no method has claimed. For
			// example, a target with a TickStartAnimationAction(Tree) method and a
			// StartAnimationAction property gets the method for tick and the property setter for
			// reset.
			if (actionProperty != null)
			{
				if (tickMethod == null)
				{
					tickMethod = actionProperty.GetGetMethod();
					fast_tick_fromProp = true;
				}
				if (resetMethod == null)
				{
					// GetSetMethod returns null when the property has no public setter.
					// resetMethod then stays null and no reset handler is registered, although
					// fast_reset_fromProp was set.
					resetMethod = actionProperty.GetSetMethod();
					fast_reset_fromProp = true;
				}
			}
			
			// The init delegate type follows fast_init: a short delegate when only the Tree-only
			// overload matched, otherwise the full one.
			if (initMethod != null)
			{
				if (fast_init)
				{
					SetInitForward(1, (TickForwardShort) System.Delegate.CreateDelegate(typeof(TickForwardShort), target, initMethod));
				}
				else
				{
					SetInitForward(1, (TickForward) System.Delegate.CreateDelegate(typeof(TickForward), target, initMethod));
				}
			}
			
			// The property flag is checked before fast_tick because a property getter is only
			// taken when neither method form matched. If both flags could be set, the property
			// shape would be the one that fits the method.
			if (tickMethod != null)
			{
				if (fast_tick_fromProp)
				{
					SetTickForward(1, (TickForwardProperty) System.Delegate.CreateDelegate(typeof(TickForwardProperty), target, tickMethod));
				}
				else if (fast_tick)
				{
					SetTickForward(1, (TickForwardShort) System.Delegate.CreateDelegate(typeof(TickForwardShort), target, tickMethod));
				}
				else
				{
					SetTickForward(1, (TickForward) System.Delegate.CreateDelegate(typeof(TickForward), target, tickMethod));
				}
			}
			
			if (resetMethod != null)
			{
				if (fast_reset_fromProp)
				{
					SetResetForward(1, (ResetForwardProperty) System.Delegate.CreateDelegate(typeof(ResetForwardProperty), target, resetMethod));
				}
				else if (fast_reset)
				{
					SetResetForward(1, (ResetForwardShort) System.Delegate.CreateDelegate(typeof(ResetForwardShort), target, resetMethod));
				}
				else
				{
					SetResetForward(1, (ResetForward) System.Delegate.CreateDelegate(typeof(ResetForward), target, resetMethod));
				}
			}
			
			// The flags and MethodInfo locals are reused for every kind. Clearing the flags stops
			// a shape found for StartAnimation from choosing the delegate type for WalkRandomDir;
			// the MethodInfo locals are overwritten by the next lookups.
			fast_init = false;
			fast_tick = false;
			fast_reset = false;
			fast_tick_fromProp = false;
			fast_reset_fromProp = false;
			
			// WalkRandomDir members register under id 2, using the same lookup order as
			// StartAnimation.
			initMethod = targetType.GetMethod("InitWalkRandomDirAction", System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public, null, new System.Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
			if (initMethod == null || initMethod.ReturnType != typeof(BehaveResult)) initMethod = null;
			tickMethod = targetType.GetMethod("TickWalkRandomDirAction", System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public, null, new System.Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
			if (tickMethod == null || tickMethod.ReturnType != typeof(BehaveResult)) tickMethod = null;
			resetMethod = targetType.GetMethod("ResetWalkRandomDirAction", System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public, null, new System.Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
			if (resetMethod == null || resetMethod.ReturnType != typeof(void)) resetMethod = null;
			
			if (initMethod == null)
			{
				initMethod = targetType.GetMethod("InitWalkRandomDirAction", System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public, null, new System.Type[] { typeof(Tree) }, null);
				if (initMethod == null || initMethod.ReturnType != typeof(BehaveResult)) initMethod = null;
				fast_init = initMethod != null;
			}
			
			if (tickMethod == null)
			{
				tickMethod = targetType.GetMethod("TickWalkRandomDirAction", System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public, null, new System.Type[] { typeof(Tree) }, null);
				if (tickMethod == null || tickMethod.ReturnType != typeof(BehaveResult)) tickMethod = null;
				fast_tick = tickMethod != null;
			}
			
			if (resetMethod == null)
			{
				resetMethod = targetType.GetMethod("ResetWalkRandomDirAction", System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public, null, new System.Type[] { typeof(Tree) }, null);
				if (resetMethod == null || resetMethod.ReturnType != typeof(void)) resetMethod = null;
				fast_reset = resetMethod != null;
			}
			
			actionProperty = targetType.GetProperty("WalkRandomDirAction", System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public, null, typeof(BehaveResult), new System.Type[0], null);
			
			if (actionProperty != null)
			{
				if (tickMethod == null)
				{
					tickMethod = actionProperty.GetGetMethod();
					fast_tick_fromProp = true;
				}
				if (resetMethod == null)
				{
					resetMethod = actionProperty.GetSetMethod();
					fast_reset_fromProp = true;
				}
			}
			
			if (initMethod != null)
			{
				if (fast_init)
				{
					SetInitForward(2, (TickForwardShort) System.Delegate.CreateDelegate(typeof(TickForwardShort), target, initMethod));
				}
				else
				{
					SetInitForward(2, (TickForward) System.Delegate.CreateDelegate(typeof(TickForward), target, initMethod));
				}
			}
			
			if (tickMethod != null)
			{
				if (fast_tick_fromProp)
				{
					SetTickForward(2, (TickForwardProperty) System.Delegate.CreateDelegate(typeof(TickForwardProperty), target, tickMethod));
				}
				else if (fast_tick)
				{
					SetTickForward(2, (TickForwardShort) System.Delegate.CreateDelegate(typeof(TickForwardShort), target, tickMethod));
				}
				else
				{
					SetTickForward(2, (TickForward) System.Delegate.CreateDelegate(typeof(TickForward), target, tickMethod));
				}
			}
			
			if (resetMethod != null)
			{
				if (fast_reset_fromProp)
				{
					SetResetForward(2, (ResetForwardProperty) System.Delegate.CreateDelegate(typeof(ResetForwardProperty), target, resetMethod));
				}
				else if (fast_reset)
				{
					SetResetForward(2, (ResetForwardShort) System.Delegate.CreateDelegate(typeof(ResetForwardShort), target, resetMethod));
				}
				else
				{
					SetResetForward(2, (ResetForward) System.Delegate.CreateDelegate(typeof(ResetForward), target, resetMethod));
				}
			}
			
			fast_init = false;
			fast_tick = false;
			fast_reset = false;
			fast_tick_fromProp = false;
			fast_reset_fromProp = false;
			
			// Wait members register under id 3.
			initMethod = targetType.GetMethod("InitWaitAction", System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public, null, new System.Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
			if (initMethod == null || initMethod.ReturnType != typeof(BehaveResult)) initMethod = null;
			tickMethod = targetType.GetMethod("TickWaitAction", System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public, null, new System.Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
			if (tickMethod == null || tickMethod.ReturnType != typeof(BehaveResult)) tickMethod = null;
			resetMethod = targetType.GetMethod("ResetWaitAction", System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public, null, new System.Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
			if (resetMethod == null || resetMethod.ReturnType != typeof(void)) resetMethod = null;
			
			if (initMethod == null)
			{
				initMethod = targetType.GetMethod("InitWaitAction", System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public, null, new System.Type[] { typeof(Tree) }, null);
				if (initMethod == null || initMethod.ReturnType != typeof(BehaveResult)) initMethod = null;
				fast_init = initMethod != null;
			}
			
			if (tickMethod == null)
			{
				tickMethod = targetType.GetMethod("TickWaitAction", System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public, null, new System.Type[] { typeof(Tree) }, null);
				if (tickMethod == null || tickMethod.ReturnType != typeof(BehaveResult)) tickMethod = null;
				fast_tick = tickMethod != null;
			}
			
			if (resetMethod == null)
			{
				resetMethod = targetType.GetMethod("ResetWaitAction", System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public, null, new System.Type[] { typeof(Tree) }, null);
				if (resetMethod == null || resetMethod.ReturnType != typeof(void)) resetMethod = null;
				fast_reset = resetMethod != null;
			}
			
			actionProperty = targetType.GetProperty("WaitAction", System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public, null, typeof(BehaveResult), new System.Type[0], null);
			
			if (actionProperty != null)
			{
				if (tickMethod == null)
				{
					tickMethod = actionProperty.GetGetMethod();
					fast_tick_fromProp = true;
				}
				if (resetMethod == null)
				{
					resetMethod = actionProperty.GetSetMethod();
					fast_reset_fromProp = true;
				}
			}
			
			if (initMethod != null)
			{
				if (fast_init)
				{
					SetInitForward(3, (TickForwardShort) System.Delegate.CreateDelegate(typeof(TickForwardShort), target, initMethod));
				}
				else
				{
					SetInitForward(3, (TickForward) System.Delegate.CreateDelegate(typeof(TickForward), target, initMethod));
				}
			}
			
			if (tickMethod != null)
			{
				if (fast_tick_fromProp)
				{
					SetTickForward(3, (TickForwardProperty) System.Delegate.CreateDelegate(typeof(TickForwardProperty), target, tickMethod));
				}
				else if (fast_tick)
				{
					SetTickForward(3, (TickForwardShort) System.Delegate.CreateDelegate(typeof(TickForwardShort), target, tickMethod));
				}
				else
				{
					SetTickForward(3, (TickForward) System.Delegate.CreateDelegate(typeof(TickForward), target, tickMethod));
				}
			}
			
			if (resetMethod != null)
			{
				if (fast_reset_fromProp)
				{
					SetResetForward(3, (ResetForwardProperty) System.Delegate.CreateDelegate(typeof(ResetForwardProperty), target, resetMethod));
				}
				else if (fast_reset)
				{
					SetResetForward(3, (ResetForwardShort) System.Delegate.CreateDelegate(typeof(ResetForwardShort), target, resetMethod));
				}
				else
				{
					SetResetForward(3, (ResetForward) System.Delegate.CreateDelegate(typeof(ResetForward), target, resetMethod));
				}
			}
			
			fast_init = false;
			fast_tick = false;
			fast_reset = false;
			fast_tick_fromProp = false;
			fast_reset_fromProp = false;
			
			// Stop members register under id 4.
			initMethod = targetType.GetMethod("InitStopAction", System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public, null, new System.Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
			if (initMethod == null || initMethod.ReturnType != typeof(BehaveResult)) initMethod = null;
			tickMethod = targetType.GetMethod("TickStopAction", System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public, null, new System.Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
			if (tickMethod == null || tickMethod.ReturnType != typeof(BehaveResult)) tickMethod = null;
			resetMethod = targetType.GetMethod("ResetStopAction", System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public, null, new System.Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
			if (resetMethod == null || resetMethod.ReturnType != typeof(void)) resetMethod = null;
			
			if (initMethod == null)
			{
				initMethod = targetType.GetMethod("InitStopAction", System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public, null, new System.Type[] { typeof(Tree) }, null);
				if (initMethod == null || initMethod.ReturnType != typeof(BehaveResult)) initMethod = null;
				fast_init = initMethod != null;
			}
			
			if (tickMethod == null)
			{
				tickMethod = targetType.GetMethod("TickStopAction", System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public, null, new System.Type[] { typeof(Tree) }, null);
				if (tickMethod == null || tickMethod.ReturnType != typeof(BehaveResult)) tickMethod = null;
				fast_tick = tickMethod != null;
			}
			
			if (resetMethod == null)
			{
				resetMethod = targetType.GetMethod("ResetStopAction", System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public, null, new System.Type[] { typeof(Tree) }, null);
				if (resetMethod == null || resetMethod.ReturnType != typeof(void)) resetMethod = null;
				fast_reset = resetMethod != null;
			}
			
			actionProperty = targetType.GetProperty("StopAction", System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public, null, typeof(BehaveResult), new System.Type[0], null);
			
			if (actionProperty != null)
			{
				if (tickMethod == null)
				{
					tickMethod = actionProperty.GetGetMethod();
					fast_tick_fromProp = true;
				}
				if (resetMethod == null)
				{
					resetMethod = actionProperty.GetSetMethod();
					fast_reset_fromProp = true;
				}
			}
			
			if (initMethod != null)
			{
				if (fast_init)
				{
					SetInitForward(4, (TickForwardShort) System.Delegate.CreateDelegate(typeof(TickForwardShort), target, initMethod));
				}
				else
				{
					SetInitForward(4, (TickForward) System.Delegate.CreateDelegate(typeof(TickForward), target, initMethod));
				}
			}
			
			if (tickMethod != null)
			{
				if (fast_tick_fromProp)
				{
					SetTickForward(4, (TickForwardProperty) System.Delegate.CreateDelegate(typeof(TickForwardProperty), target, tickMethod));
				}
				else if (fast_tick)
				{
					SetTickForward(4, (TickForwardShort) System.Delegate.CreateDelegate(typeof(TickForwardShort), target, tickMethod));
				}
				else
				{
					SetTickForward(4, (TickForward) System.Delegate.CreateDelegate(typeof(TickForward), target, tickMethod));
				}
			}
			
			if (resetMethod != null)
			{
				if (fast_reset_fromProp)
				{
					SetResetForward(4, (ResetForwardProperty) System.Delegate.CreateDelegate(typeof(ResetForwardProperty), target, resetMethod));
				}
				else if (fast_reset)
				{
					SetResetForward(4, (ResetForwardShort) System.Delegate.CreateDelegate(typeof(ResetForwardShort), target, resetMethod));
				}
				else
				{
					SetResetForward(4, (ResetForward) System.Delegate.CreateDelegate(typeof(ResetForward), target, resetMethod));
				}
			}
			
			fast_init = false;
			fast_tick = false;
			fast_reset = false;
			fast_tick_fromProp = false;
			fast_reset_fromProp = false;
			
			// RandomRotate members register under id 5.
			initMethod = targetType.GetMethod("InitRandomRotateAction", System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public, null, new System.Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
			if (initMethod == null || initMethod.ReturnType != typeof(BehaveResult)) initMethod = null;
			tickMethod = targetType.GetMethod("TickRandomRotateAction", System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public, null, new System.Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
			if (tickMethod == null || tickMethod.ReturnType != typeof(BehaveResult)) tickMethod = null;
			resetMethod = targetType.GetMethod("ResetRandomRotateAction", System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public, null, new System.Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
			if (resetMethod == null || resetMethod.ReturnType != typeof(void)) resetMethod = null;
			
			if (initMethod == null)
			{
				initMethod = targetType.GetMethod("InitRandomRotateAction", System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public, null, new System.Type[] { typeof(Tree) }, null);
				if (initMethod == null || initMethod.ReturnType != typeof(BehaveResult)) initMethod = null;
				fast_init = initMethod != null;
			}
			
			if (tickMethod == null)
			{
				tickMethod = targetType.GetMethod("TickRandomRotateAction", System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public, null, new System.Type[] { typeof(Tree) }, null);
				if (tickMethod == null || tickMethod.ReturnType != typeof(BehaveResult)) tickMethod = null;
				fast_tick = tickMethod != null;
			}
			
			if (resetMethod == null)
			{
				resetMethod = targetType.GetMethod("ResetRandomRotateAction", System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public, null, new System.Type[] { typeof(Tree) }, null);
				if (resetMethod == null || resetMethod.ReturnType != typeof(void)) resetMethod = null;
				fast_reset = resetMethod != null;
			}
			
			actionProperty = targetType.GetProperty("RandomRotateAction", System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public, null, typeof(BehaveResult), new System.Type[0], null);
			
			if (actionProperty != null)
			{
				if (tickMethod == null)
				{
					tickMethod = actionProperty.GetGetMethod();
					fast_tick_fromProp = true;
				}
				if (resetMethod == null)
				{
					resetMethod = actionProperty.GetSetMethod();
					fast_reset_fromProp = true;
				}
			}
			
			if (initMethod != null)
			{
				if (fast_init)
				{
					SetInitForward(5, (TickForwardShort) System.Delegate.CreateDelegate(typeof(TickForwardShort), target, initMethod));
				}
				else
				{
					SetInitForward(5, (TickForward) System.Delegate.CreateDelegate(typeof(TickForward), target, initMethod));
				}
			}
			
			if (tickMethod != null)
			{
				if (fast_tick_fromProp)
				{
					SetTickForward(5, (TickForwardProperty) System.Delegate.CreateDelegate(typeof(TickForwardProperty), target, tickMethod));
				}
				else if (fast_tick)
				{
					SetTickForward(5, (TickForwardShort) System.Delegate.CreateDelegate(typeof(TickForwardShort), target, tickMethod));
				}
				else
				{
					SetTickForward(5, (TickForward) System.Delegate.CreateDelegate(typeof(TickForward), target, tickMethod));
				}
			}
			
			if (resetMethod != null)
			{
				if (fast_reset_fromProp)
				{
					SetResetForward(5, (ResetForwardProperty) System.Delegate.CreateDelegate(typeof(ResetForwardProperty), target, resetMethod));
				}
				else if (fast_reset)
				{
					SetResetForward(5, (ResetForwardShort) System.Delegate.CreateDelegate(typeof(ResetForwardShort), target, resetMethod));
				}
				else
				{
					SetResetForward(5, (ResetForward) System.Delegate.CreateDelegate(typeof(ResetForward), target, resetMethod));
				}
			}
			
			fast_init = false;
			fast_tick = false;
			fast_reset = false;
			fast_tick_fromProp = false;
			fast_reset_fromProp = false;
			
			// The decorator lookups use names ending in Decorator and register under id 15;
			// otherwise the steps match the action kinds.
			initMethod = targetType.GetMethod("InitDurationDecorator", System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public, null, new System.Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
			if (initMethod == null || initMethod.ReturnType != typeof(BehaveResult)) initMethod = null;
			tickMethod = targetType.GetMethod("TickDurationDecorator", System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public, null, new System.Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
			if (tickMethod == null || tickMethod.ReturnType != typeof(BehaveResult)) tickMethod = null;
			resetMethod = targetType.GetMethod("ResetDurationDecorator", System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public, null, new System.Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
			if (resetMethod == null || resetMethod.ReturnType != typeof(void)) resetMethod = null;
			
			if (initMethod == null)
			{
				initMethod = targetType.GetMethod("InitDurationDecorator", System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public, null, new System.Type[] { typeof(Tree) }, null);
				if (initMethod == null || initMethod.ReturnType != typeof(BehaveResult)) initMethod = null;
				fast_init = initMethod != null;
			}
			
			if (tickMethod == null)
			{
				tickMethod = targetType.GetMethod("TickDurationDecorator", System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public, null, new System.Type[] { typeof(Tree) }, null);
				if (tickMethod == null || tickMethod.ReturnType != typeof(BehaveResult)) tickMethod = null;
				fast_tick = tickMethod != null;
			}
			
			if (resetMethod == null)
			{
				resetMethod = targetType.GetMethod("ResetDurationDecorator", System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public, null, new System.Type[] { typeof(Tree) }, null);
				if (resetMethod == null || resetMethod.ReturnType != typeof(void)) resetMethod = null;
				fast_reset = resetMethod != null;
			}
			
			// A DurationDecorator property can supply the decorator's tick getter and reset setter
			// when the methods are absent.
			actionProperty = targetType.GetProperty("DurationDecorator", System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public, null, typeof(BehaveResult), new System.Type[0], null);
			
			if (actionProperty != null)
			{
				if (tickMethod == null)
				{
					tickMethod = actionProperty.GetGetMethod();
					fast_tick_fromProp = true;
				}
				if (resetMethod == null)
				{
					resetMethod = actionProperty.GetSetMethod();
					fast_reset_fromProp = true;
				}
			}
			
			if (initMethod != null)
			{
				if (fast_init)
				{
					SetInitForward(15, (TickForwardShort) System.Delegate.CreateDelegate(typeof(TickForwardShort), target, initMethod));
				}
				else
				{
					SetInitForward(15, (TickForward) System.Delegate.CreateDelegate(typeof(TickForward), target, initMethod));
				}
			}
			
			if (tickMethod != null)
			{
				if (fast_tick_fromProp)
				{
					SetTickForward(15, (TickForwardProperty) System.Delegate.CreateDelegate(typeof(TickForwardProperty), target, tickMethod));
				}
				else if (fast_tick)
				{
					SetTickForward(15, (TickForwardShort) System.Delegate.CreateDelegate(typeof(TickForwardShort), target, tickMethod));
				}
				else
				{
					SetTickForward(15, (TickForward) System.Delegate.CreateDelegate(typeof(TickForward), target, tickMethod));
				}
			}
			
			if (resetMethod != null)
			{
				if (fast_reset_fromProp)
				{
					SetResetForward(15, (ResetForwardProperty) System.Delegate.CreateDelegate(typeof(ResetForwardProperty), target, resetMethod));
				}
				else if (fast_reset)
				{
					SetResetForward(15, (ResetForwardShort) System.Delegate.CreateDelegate(typeof(ResetForwardShort), target, resetMethod));
				}
				else
				{
					SetResetForward(15, (ResetForward) System.Delegate.CreateDelegate(typeof(ResetForward), target, resetMethod));
				}
			}
		}
	}
	
	// GROUP : LEVEL : SEQUENCE
	private int idx0;
	/// <summary>
	/// idx0 is the index of the sequence's current child. rst0 is set on every tick and cleared by
	/// Reset0, so Reset0 does nothing for a sequence that has not run since its last reset.
	/// </summary>
	private bool rst0;
	
	/// <summary>
	/// Sequence that plays Slow_Walk, then runs the duration decorator over the random walk, then
	/// Stop. It advances at most one child per call. For example, when Tick1 succeeds, idx0 becomes
	/// 1 and Running is returned, so the decorator first runs on the next Tick.
	/// </summary>
	private BehaveResult Tick0(IAgent agent, Tree sender, object data)
	{
		rst0 = true;
		
		BehaveResult childResult0;
		switch (idx0)
		{
		case 0:
			childResult0 = Tick1(agent, sender, data);
			break;
		case 1:
			childResult0 = Tick2(agent, sender, data);
			break;
		case 2:
			childResult0 = Tick4(agent, sender, data);
			break;
		// An index past the last child counts as a finished sequence, and the sequence resets
		// before reporting Success.
		default:
			Reset0(agent, sender, data);
			return BehaveResult.Success;
		}
		
		switch (childResult0)
		{
		case BehaveResult.Success:
			++idx0;
			// Reaching 3 means all three children succeeded. The reset puts idx0 back to 0 before
			// Success goes up, so the next run starts from Slow_Walk.
			if (idx0 >= 3)
			{
				Reset0(agent, sender, data);
				return BehaveResult.Success;
			}
			return BehaveResult.Running;
		case BehaveResult.Failure:
			// Any failing child fails the whole sequence and resets every child that has run.
			Reset0(agent, sender, data);
			return BehaveResult.Failure;
		default:
			return BehaveResult.Running;
		}
	}
	
	/// <summary>
	/// Resets the index and each child in order. Children never ticked since their last reset
	/// return at their own rst guard without calling ResetAgent.
	/// </summary>
	private void Reset0(IAgent agent, Tree sender, object data)
	{
		if (!rst0) return;
		
		idx0 = 0;
		Reset1(agent, sender, data);
		Reset2(agent, sender, data);
		Reset4(agent, sender, data);
		rst0 = false;
	}
	
	
	// GROUP : LEVEL 2
	// NODE NAME : Action Play Animation
	// CELL ID : 1
	private bool rst1;
	/// <summary>
	/// Leaf for action id 1 with string parameter "Slow_Walk" and float 0. The call goes through
	/// sender, not this, so when another tree is the sender, that tree's TickAgent and handlers
	/// run.
	/// </summary>
	private BehaveResult Tick1(IAgent agent, Tree sender, object data)
	{
		rst1 = true;
		BehaveResult result = sender.TickAgent(agent, 1, init1, sender, "Slow_Walk", 0, data);
		// The id is reported after TickAgent returns, so during the handler call lastTicked still
		// holds the previously ticked node's id.
		sender.LastTickedAction = 1;
		// init1 turns false while the action is Running, so its init handler runs only on the
		// first call. For example, Running, then Running, then Success passes init true, false,
		// false; the reset then makes it true again.
		init1 = result == BehaveResult.Running ? false : true;
		
		// Success and Failure both reset the leaf, which sends ResetAgent for id 1 before the
		// result goes up; Running leaves the leaf's state in place.
		switch (result)
		{
		case BehaveResult.Success:
			Reset1(agent, sender, data);
			return result;
		case BehaveResult.Failure:
			Reset1(agent, sender, data);
			return result;
		default:
			return result;
		}
	}
	
	/// <summary>
	/// Runs only after Tick1 has marked the leaf. It restores the init flag and calls the reset
	/// handler with the same parameters the tick used.
	/// </summary>
	private void Reset1(IAgent agent, Tree sender, object data)
	{
		if (!rst1) return;
		
		init1 = true;
		sender.ResetAgent(agent, 1, sender, "Slow_Walk", 0, data);
		rst1 = false;
	}
	
	// GROUP : LEVEL 2 : DECORATOR
	// NODE NAME : Duration Decorator
	// CELL ID : 15
	private bool rst2;
	
	/// <summary>
	/// Decorator node: ticks decorator id 15 with float parameter 1.5, and the decorator's result
	/// decides whether and how the random-walk child Tick3 runs.
	/// </summary>
	private BehaveResult Tick2(IAgent agent, Tree sender, object data)
	{
		rst2 = true;
		BehaveResult result = sender.TickAgent(agent, 15, init2, sender, string.Empty, 1.5f, data);
		sender.LastTickedDecorator = 15;
		
		switch (result)
		{
		// The decorator succeeded, so the child is ticked once and its result is passed up.
		// Success or Failure resets the decorator and child; Running keeps both going with init2
		// false.
		case BehaveResult.Success:
			BehaveResult tickResult2_0 = Tick3(agent, sender, data);
			switch (tickResult2_0)
			{
			case (BehaveResult.Success):
				Reset2(agent, sender, data);
				return BehaveResult.Success;
			case (BehaveResult.Failure):
				Reset2(agent, sender, data);
				return BehaveResult.Failure;
			default:
				init2 = false;
				return BehaveResult.Running;
			}
		// A failing decorator ends the node with Success, not Failure, and the child is not ticked
		// on that call.
		case BehaveResult.Failure:
			Reset2(agent, sender, data);
			return BehaveResult.Success;
		// While the decorator runs, the child is ticked each call and a finished child is reset,
		// so it starts again with init true on the next tick. Tick3 has already reset itself by
		// then, so this Reset3 returns at its guard. For example, walk Success, then decorator
		// Running, then walk restarts next tick.
		default:
			BehaveResult tickResult2_1 = Tick3(agent, sender, data);
			switch (tickResult2_1)
			{
			case (BehaveResult.Success):
			case (BehaveResult.Failure):
				Reset3(agent, sender, data);
				break;
			}
			
			init2 = false;
			return BehaveResult.Running;
		}
	}
	
	/// <summary>
	/// Resets the decorator through ResetAgent id 15, then its child. Both are guarded, so an
	/// unticked child is skipped.
	/// </summary>
	private void Reset2(IAgent agent, Tree sender, object data)
	{
		if (!rst2) return;
		
		init2 = true;
		sender.ResetAgent(agent, 15, sender, string.Empty, 1.5f, data);
		Reset3(agent, sender, data);
		rst2 = false;
	}
	
	
	// GROUP : LEVEL 3
	// NODE NAME : Action Random Walk
	// CELL ID : 2
	private bool rst3;
	/// <summary>
	/// Leaf for action id 2 with float parameter 1 and an empty string; it runs only under the
	/// decorator in Tick2.
	/// </summary>
	private BehaveResult Tick3(IAgent agent, Tree sender, object data)
	{
		rst3 = true;
		BehaveResult result = sender.TickAgent(agent, 2, init3, sender, string.Empty, 1, data);
		sender.LastTickedAction = 2;
		init3 = result == BehaveResult.Running ? false : true;
		
		switch (result)
		{
		case BehaveResult.Success:
			Reset3(agent, sender, data);
			return result;
		case BehaveResult.Failure:
			Reset3(agent, sender, data);
			return result;
		default:
			return result;
		}
	}
	
	/// <summary>
	/// Resets the random-walk leaf with the same parameters as its tick.
	/// </summary>
	private void Reset3(IAgent agent, Tree sender, object data)
	{
		if (!rst3) return;
		
		init3 = true;
		sender.ResetAgent(agent, 2, sender, string.Empty, 1, data);
		rst3 = false;
	}
	
	// GROUP : LEVEL 2
	// NODE NAME : Action Stop
	// CELL ID : 4
	private bool rst4;
	/// <summary>
	/// Leaf for action id 4, the last child of the Tick0 sequence, with float 0.
	/// </summary>
	private BehaveResult Tick4(IAgent agent, Tree sender, object data)
	{
		rst4 = true;
		BehaveResult result = sender.TickAgent(agent, 4, init4, sender, string.Empty, 0, data);
		sender.LastTickedAction = 4;
		init4 = result == BehaveResult.Running ? false : true;
		
		switch (result)
		{
		case BehaveResult.Success:
			Reset4(agent, sender, data);
			return result;
		case BehaveResult.Failure:
			Reset4(agent, sender, data);
			return result;
		default:
			return result;
		}
	}
	
	/// <summary>
	/// Resets the Stop leaf with the same parameters as its tick.
	/// </summary>
	private void Reset4(IAgent agent, Tree sender, object data)
	{
		if (!rst4) return;
		
		init4 = true;
		sender.ResetAgent(agent, 4, sender, string.Empty, 0, data);
		rst4 = false;
	}
	
	
	// GROUP : LEVEL : SEQUENCE
	private int idx5;
	private bool rst5;
	
	/// <summary>
	/// Sequence that plays Swipe_Both and then waits with float 0.3. Unlike Tick0, it moves to the
	/// second child in the same call once the first succeeds.
	/// </summary>
	private BehaveResult Tick5(IAgent agent, Tree sender, object data)
	{
		rst5 = true;
		
		BehaveResult childResult5;
		switch (idx5)
		{
		case 0:
			childResult5 = Tick6(agent, sender, data);
			break;
		case 1:
			childResult5 = Tick7(agent, sender, data);
			break;
		default:
			Reset5(agent, sender, data);
			return BehaveResult.Success;
		}
		
		switch (childResult5)
		{
		case BehaveResult.Success:
			++idx5;
			if (idx5 >= 2)
			{
				Reset5(agent, sender, data);
				return BehaveResult.Success;
			}
			// True only right after the first child succeeds (idx5 is now 1). The recursive call
			// ticks the wait leaf at once, so the wait starts on the same tick the animation ends;
			// a Running wait returns Running from here.
			if (idx5 - 1 == 0)
			{
				return Tick5(agent, sender, data);
			}
			return BehaveResult.Running;
		case BehaveResult.Failure:
			Reset5(agent, sender, data);
			return BehaveResult.Failure;
		default:
			return BehaveResult.Running;
		}
	}
	
	/// <summary>
	/// Resets the index and both children; unticked children return at their guard.
	/// </summary>
	private void Reset5(IAgent agent, Tree sender, object data)
	{
		if (!rst5) return;
		
		idx5 = 0;
		Reset6(agent, sender, data);
		Reset7(agent, sender, data);
		rst5 = false;
	}
	
	
	// GROUP : LEVEL 2
	// NODE NAME : Action Play Animation
	// CELL ID : 1
	private bool rst6;
	/// <summary>
	/// Leaf for action id 1 with string "Swipe_Both" and float 0.
	/// </summary>
	private BehaveResult Tick6(IAgent agent, Tree sender, object data)
	{
		rst6 = true;
		BehaveResult result = sender.TickAgent(agent, 1, init6, sender, "Swipe_Both", 0, data);
		sender.LastTickedAction = 1;
		init6 = result == BehaveResult.Running ? false : true;
		
		switch (result)
		{
		case BehaveResult.Success:
			Reset6(agent, sender, data);
			return result;
		case BehaveResult.Failure:
			Reset6(agent, sender, data);
			return result;
		default:
			return result;
		}
	}
	
	/// <summary>
	/// Resets the Swipe_Both leaf with matching parameters.
	/// </summary>
	private void Reset6(IAgent agent, Tree sender, object data)
	{
		if (!rst6) return;
		
		init6 = true;
		sender.ResetAgent(agent, 1, sender, "Swipe_Both", 0, data);
		rst6 = false;
	}
	
	// GROUP : LEVEL 2
	// NODE NAME : Action Wait
	// CELL ID : 3
	private bool rst7;
	/// <summary>
	/// Leaf for action id 3 with float 0.3.
	/// </summary>
	private BehaveResult Tick7(IAgent agent, Tree sender, object data)
	{
		rst7 = true;
		BehaveResult result = sender.TickAgent(agent, 3, init7, sender, string.Empty, 0.3f, data);
		sender.LastTickedAction = 3;
		init7 = result == BehaveResult.Running ? false : true;
		
		switch (result)
		{
		case BehaveResult.Success:
			Reset7(agent, sender, data);
			return result;
		case BehaveResult.Failure:
			Reset7(agent, sender, data);
			return result;
		default:
			return result;
		}
	}
	
	/// <summary>
	/// Resets the wait leaf with the same 0.3 parameter.
	/// </summary>
	private void Reset7(IAgent agent, Tree sender, object data)
	{
		if (!rst7) return;
		
		init7 = true;
		sender.ResetAgent(agent, 3, sender, string.Empty, 0.3f, data);
		rst7 = false;
	}
	
	
	// GROUP : LEVEL : SEQUENCE
	private int idx8;
	private bool rst8;
	
	/// <summary>
	/// Sequence that plays Idle and then runs the duration decorator over the random rotate. Like
	/// Tick0, it returns Running after the first child succeeds, so the decorator starts on the
	/// next tick.
	/// </summary>
	private BehaveResult Tick8(IAgent agent, Tree sender, object data)
	{
		rst8 = true;
		
		BehaveResult childResult8;
		switch (idx8)
		{
		case 0:
			childResult8 = Tick9(agent, sender, data);
			break;
		case 1:
			childResult8 = Tick10(agent, sender, data);
			break;
		default:
			Reset8(agent, sender, data);
			return BehaveResult.Success;
		}
		
		switch (childResult8)
		{
		case BehaveResult.Success:
			++idx8;
			if (idx8 >= 2)
			{
				Reset8(agent, sender, data);
				return BehaveResult.Success;
			}
			return BehaveResult.Running;
		case BehaveResult.Failure:
			Reset8(agent, sender, data);
			return BehaveResult.Failure;
		default:
			return BehaveResult.Running;
		}
	}
	
	/// <summary>
	/// Resets the index, the Idle leaf and the decorator subtree.
	/// </summary>
	private void Reset8(IAgent agent, Tree sender, object data)
	{
		if (!rst8) return;
		
		idx8 = 0;
		Reset9(agent, sender, data);
		Reset10(agent, sender, data);
		rst8 = false;
	}
	
	
	// GROUP : LEVEL 2
	// NODE NAME : Action Play Animation
	// CELL ID : 1
	private bool rst9;
	/// <summary>
	/// Leaf for action id 1 with string "Idle" and float 0.
	/// </summary>
	private BehaveResult Tick9(IAgent agent, Tree sender, object data)
	{
		rst9 = true;
		BehaveResult result = sender.TickAgent(agent, 1, init9, sender, "Idle", 0, data);
		sender.LastTickedAction = 1;
		init9 = result == BehaveResult.Running ? false : true;
		
		switch (result)
		{
		case BehaveResult.Success:
			Reset9(agent, sender, data);
			return result;
		case BehaveResult.Failure:
			Reset9(agent, sender, data);
			return result;
		default:
			return result;
		}
	}
	
	/// <summary>
	/// Resets the Idle leaf with matching parameters.
	/// </summary>
	private void Reset9(IAgent agent, Tree sender, object data)
	{
		if (!rst9) return;
		
		init9 = true;
		sender.ResetAgent(agent, 1, sender, "Idle", 0, data);
		rst9 = false;
	}
	
	// GROUP : LEVEL 2 : DECORATOR
	// NODE NAME : Duration Decorator
	// CELL ID : 15
	private bool rst10;
	
	/// <summary>
	/// Decorator id 15 with float parameter 1, wrapping the random-rotate leaf. Its branching
	/// matches Tick2: decorator Failure gives Success, and while the decorator runs the child
	/// restarts each time it finishes.
	/// </summary>
	private BehaveResult Tick10(IAgent agent, Tree sender, object data)
	{
		rst10 = true;
		BehaveResult result = sender.TickAgent(agent, 15, init10, sender, string.Empty, 1, data);
		sender.LastTickedDecorator = 15;
		
		switch (result)
		{
		case BehaveResult.Success:
			BehaveResult tickResult10_0 = Tick11(agent, sender, data);
			switch (tickResult10_0)
			{
			case (BehaveResult.Success):
				Reset10(agent, sender, data);
				return BehaveResult.Success;
			case (BehaveResult.Failure):
				Reset10(agent, sender, data);
				return BehaveResult.Failure;
			default:
				init10 = false;
				return BehaveResult.Running;
			}
		case BehaveResult.Failure:
			Reset10(agent, sender, data);
			return BehaveResult.Success;
		default:
			BehaveResult tickResult10_1 = Tick11(agent, sender, data);
			switch (tickResult10_1)
			{
			case (BehaveResult.Success):
			case (BehaveResult.Failure):
				Reset11(agent, sender, data);
				break;
			}
			
			init10 = false;
			return BehaveResult.Running;
		}
	}
	
	/// <summary>
	/// Resets the decorator with float 1, then its child.
	/// </summary>
	private void Reset10(IAgent agent, Tree sender, object data)
	{
		if (!rst10) return;
		
		init10 = true;
		sender.ResetAgent(agent, 15, sender, string.Empty, 1f, data);
		Reset11(agent, sender, data);
		rst10 = false;
	}
	
	
	// GROUP : LEVEL 3
	// NODE NAME : Action Random Rotate
	// CELL ID : 5
	private bool rst11;
	/// <summary>
	/// Leaf for action id 5 with float 0, ticked only from Tick10.
	/// </summary>
	private BehaveResult Tick11(IAgent agent, Tree sender, object data)
	{
		rst11 = true;
		BehaveResult result = sender.TickAgent(agent, 5, init11, sender, string.Empty, 0, data);
		sender.LastTickedAction = 5;
		init11 = result == BehaveResult.Running ? false : true;
		
		switch (result)
		{
		case BehaveResult.Success:
			Reset11(agent, sender, data);
			return result;
		case BehaveResult.Failure:
			Reset11(agent, sender, data);
			return result;
		default:
			return result;
		}
	}
	
	/// <summary>
	/// Resets the random-rotate leaf.
	/// </summary>
	private void Reset11(IAgent agent, Tree sender, object data)
	{
		if (!rst11) return;
		
		init11 = true;
		sender.ResetAgent(agent, 5, sender, string.Empty, 0, data);
		rst11 = false;
	}
	
	
	// GROUP : LEVEL : SEQUENCE
	private int idx12;
	private bool rst12;
	
	/// <summary>
	/// Sequence that plays Swipe_Left and then waits with float 0.3. It has the same same-call step
	/// to the wait as Tick5.
	/// </summary>
	private BehaveResult Tick12(IAgent agent, Tree sender, object data)
	{
		rst12 = true;
		
		BehaveResult childResult12;
		switch (idx12)
		{
		case 0:
			childResult12 = Tick13(agent, sender, data);
			break;
		case 1:
			childResult12 = Tick14(agent, sender, data);
			break;
		default:
			Reset12(agent, sender, data);
			return BehaveResult.Success;
		}
		
		switch (childResult12)
		{
		case BehaveResult.Success:
			++idx12;
			if (idx12 >= 2)
			{
				Reset12(agent, sender, data);
				return BehaveResult.Success;
			}
			// After the animation succeeds, the recursive call starts the wait within this tick.
			if (idx12 - 1 == 0)
			{
				return Tick12(agent, sender, data);
			}
			return BehaveResult.Running;
		case BehaveResult.Failure:
			Reset12(agent, sender, data);
			return BehaveResult.Failure;
		default:
			return BehaveResult.Running;
		}
	}
	
	/// <summary>
	/// Resets the index and both children.
	/// </summary>
	private void Reset12(IAgent agent, Tree sender, object data)
	{
		if (!rst12) return;
		
		idx12 = 0;
		Reset13(agent, sender, data);
		Reset14(agent, sender, data);
		rst12 = false;
	}
	
	
	// GROUP : LEVEL 2
	// NODE NAME : Action Play Animation
	// CELL ID : 1
	private bool rst13;
	/// <summary>
	/// Leaf for action id 1 with string "Swipe_Left" and float 0.
	/// </summary>
	private BehaveResult Tick13(IAgent agent, Tree sender, object data)
	{
		rst13 = true;
		BehaveResult result = sender.TickAgent(agent, 1, init13, sender, "Swipe_Left", 0, data);
		sender.LastTickedAction = 1;
		init13 = result == BehaveResult.Running ? false : true;
		
		switch (result)
		{
		case BehaveResult.Success:
			Reset13(agent, sender, data);
			return result;
		case BehaveResult.Failure:
			Reset13(agent, sender, data);
			return result;
		default:
			return result;
		}
	}
	
	/// <summary>
	/// Resets the Swipe_Left leaf with matching parameters.
	/// </summary>
	private void Reset13(IAgent agent, Tree sender, object data)
	{
		if (!rst13) return;
		
		init13 = true;
		sender.ResetAgent(agent, 1, sender, "Swipe_Left", 0, data);
		rst13 = false;
	}
	
	// GROUP : LEVEL 2
	// NODE NAME : Action Wait
	// CELL ID : 3
	private bool rst14;
	/// <summary>
	/// Leaf for action id 3 with float 0.3.
	/// </summary>
	private BehaveResult Tick14(IAgent agent, Tree sender, object data)
	{
		rst14 = true;
		BehaveResult result = sender.TickAgent(agent, 3, init14, sender, string.Empty, 0.3f, data);
		sender.LastTickedAction = 3;
		init14 = result == BehaveResult.Running ? false : true;
		
		switch (result)
		{
		case BehaveResult.Success:
			Reset14(agent, sender, data);
			return result;
		case BehaveResult.Failure:
			Reset14(agent, sender, data);
			return result;
		default:
			return result;
		}
	}
	
	/// <summary>
	/// Resets this wait leaf with the same 0.3 parameter.
	/// </summary>
	private void Reset14(IAgent agent, Tree sender, object data)
	{
		if (!rst14) return;
		
		init14 = true;
		sender.ResetAgent(agent, 3, sender, string.Empty, 0.3f, data);
		rst14 = false;
	}
	
	
	// GROUP : LEVEL : SEQUENCE
	private int idx15;
	private bool rst15;
	
	/// <summary>
	/// Sequence that plays Swipe_Right (Tick17) and then waits (Tick16). The order comes from
	/// idx15, not from the method numbers, and the wait starts in the same call the animation
	/// succeeds.
	/// </summary>
	private BehaveResult Tick15(IAgent agent, Tree sender, object data)
	{
		rst15 = true;
		
		BehaveResult childResult15;
		switch (idx15)
		{
		case 0:
			childResult15 = Tick17(agent, sender, data);
			break;
		case 1:
			childResult15 = Tick16(agent, sender, data);
			break;
		default:
			Reset15(agent, sender, data);
			return BehaveResult.Success;
		}
		
		switch (childResult15)
		{
		case BehaveResult.Success:
			++idx15;
			if (idx15 >= 2)
			{
				Reset15(agent, sender, data);
				return BehaveResult.Success;
			}
			// The same-call advance as in Tick5: idx15 equal to 1 here means Swipe_Right has just
			// succeeded.
			if (idx15 - 1 == 0)
			{
				return Tick15(agent, sender, data);
			}
			return BehaveResult.Running;
		case BehaveResult.Failure:
			Reset15(agent, sender, data);
			return BehaveResult.Failure;
		default:
			return BehaveResult.Running;
		}
	}
	
	/// <summary>
	/// Resets the index, then the children in sequence order.
	/// </summary>
	private void Reset15(IAgent agent, Tree sender, object data)
	{
		if (!rst15) return;
		
		idx15 = 0;
		Reset17(agent, sender, data);
		Reset16(agent, sender, data);
		rst15 = false;
	}
	
	
	// GROUP : LEVEL 2
	// NODE NAME : Action Wait
	// CELL ID : 3
	private bool rst16;
	/// <summary>
	/// Leaf for action id 3 with float 0.3, the second child of Tick15.
	/// </summary>
	private BehaveResult Tick16(IAgent agent, Tree sender, object data)
	{
		rst16 = true;
		BehaveResult result = sender.TickAgent(agent, 3, init16, sender, string.Empty, 0.3f, data);
		sender.LastTickedAction = 3;
		init16 = result == BehaveResult.Running ? false : true;
		
		switch (result)
		{
		case BehaveResult.Success:
			Reset16(agent, sender, data);
			return result;
		case BehaveResult.Failure:
			Reset16(agent, sender, data);
			return result;
		default:
			return result;
		}
	}
	
	/// <summary>
	/// Resets this wait leaf.
	/// </summary>
	private void Reset16(IAgent agent, Tree sender, object data)
	{
		if (!rst16) return;
		
		init16 = true;
		sender.ResetAgent(agent, 3, sender, string.Empty, 0.3f, data);
		rst16 = false;
	}
	
	// GROUP : LEVEL 2
	// NODE NAME : Action Play Animation
	// CELL ID : 1
	private bool rst17;
	/// <summary>
	/// Leaf for action id 1 with string "Swipe_Right" and float 0, the first child of Tick15.
	/// </summary>
	private BehaveResult Tick17(IAgent agent, Tree sender, object data)
	{
		rst17 = true;
		BehaveResult result = sender.TickAgent(agent, 1, init17, sender, "Swipe_Right", 0, data);
		sender.LastTickedAction = 1;
		init17 = result == BehaveResult.Running ? false : true;
		
		switch (result)
		{
		case BehaveResult.Success:
			Reset17(agent, sender, data);
			return result;
		case BehaveResult.Failure:
			Reset17(agent, sender, data);
			return result;
		default:
			return result;
		}
	}
	
	/// <summary>
	/// Resets the Swipe_Right leaf with matching parameters.
	/// </summary>
	private void Reset17(IAgent agent, Tree sender, object data)
	{
		if (!rst17) return;
		
		init17 = true;
		sender.ResetAgent(agent, 1, sender, "Swipe_Right", 0, data);
		rst17 = false;
	}
	
	
	// GROUP : LEVEL : SEQUENCE
	private int idx18;
	private bool rst18;
	
	/// <summary>
	/// Sequence that plays Idle and then waits with float 1. It returns Running after the first
	/// child succeeds, so the wait begins on the next tick.
	/// </summary>
	private BehaveResult Tick18(IAgent agent, Tree sender, object data)
	{
		rst18 = true;
		
		BehaveResult childResult18;
		switch (idx18)
		{
		case 0:
			childResult18 = Tick19(agent, sender, data);
			break;
		case 1:
			childResult18 = Tick20(agent, sender, data);
			break;
		default:
			Reset18(agent, sender, data);
			return BehaveResult.Success;
		}
		
		switch (childResult18)
		{
		case BehaveResult.Success:
			++idx18;
			if (idx18 >= 2)
			{
				Reset18(agent, sender, data);
				return BehaveResult.Success;
			}
			return BehaveResult.Running;
		case BehaveResult.Failure:
			Reset18(agent, sender, data);
			return BehaveResult.Failure;
		default:
			return BehaveResult.Running;
		}
	}
	
	/// <summary>
	/// Resets the index and both children.
	/// </summary>
	private void Reset18(IAgent agent, Tree sender, object data)
	{
		if (!rst18) return;
		
		idx18 = 0;
		Reset19(agent, sender, data);
		Reset20(agent, sender, data);
		rst18 = false;
	}
	
	
	// GROUP : LEVEL 2
	// NODE NAME : Action Play Animation
	// CELL ID : 1
	private bool rst19;
	/// <summary>
	/// Leaf for action id 1 with string "Idle" and float 0.
	/// </summary>
	private BehaveResult Tick19(IAgent agent, Tree sender, object data)
	{
		rst19 = true;
		BehaveResult result = sender.TickAgent(agent, 1, init19, sender, "Idle", 0, data);
		sender.LastTickedAction = 1;
		init19 = result == BehaveResult.Running ? false : true;
		
		switch (result)
		{
		case BehaveResult.Success:
			Reset19(agent, sender, data);
			return result;
		case BehaveResult.Failure:
			Reset19(agent, sender, data);
			return result;
		default:
			return result;
		}
	}
	
	/// <summary>
	/// Resets this Idle leaf.
	/// </summary>
	private void Reset19(IAgent agent, Tree sender, object data)
	{
		if (!rst19) return;
		
		init19 = true;
		sender.ResetAgent(agent, 1, sender, "Idle", 0, data);
		rst19 = false;
	}
	
	// GROUP : LEVEL 2
	// NODE NAME : Action Wait
	// CELL ID : 3
	private bool rst20;
	/// <summary>
	/// Leaf for action id 3 with float 1.
	/// </summary>
	private BehaveResult Tick20(IAgent agent, Tree sender, object data)
	{
		rst20 = true;
		BehaveResult result = sender.TickAgent(agent, 3, init20, sender, string.Empty, 1, data);
		sender.LastTickedAction = 3;
		init20 = result == BehaveResult.Running ? false : true;
		
		switch (result)
		{
		case BehaveResult.Success:
			Reset20(agent, sender, data);
			return result;
		case BehaveResult.Failure:
			Reset20(agent, sender, data);
			return result;
		default:
			return result;
		}
	}
	
	/// <summary>
	/// Resets this wait leaf with float 1.
	/// </summary>
	private void Reset20(IAgent agent, Tree sender, object data)
	{
		if (!rst20) return;
		
		init20 = true;
		sender.ResetAgent(agent, 3, sender, string.Empty, 1, data);
		rst20 = false;
	}
	
	
	// GROUP : LEVEL
	// NODE NAME : Top Priority Selector
	private bool rst21;
	/// <summary>
	/// idx21 holds the number of the chosen child node's Tick method: 22, 8 or 0.
	/// </summary>
	private int idx21;
	/// <summary>
	/// Root selector. On a fresh run it asks the agent for a top priority and maps the three
	/// outputs to the nested selector Tick22, the Idle-and-rotate sequence Tick8, or the walk
	/// sequence Tick0. It then ticks that child until it finishes.
	/// </summary>
	private BehaveResult Tick21(IAgent agent, Tree sender, object data)
	{
		rst21 = true;
		
		if (init21)
		{
			// The agent's answer is cast to PriorityType. For example, PriorityOutput2 sets idx21
			// to 8, so Tick8 runs on this and later calls until it finishes.
			BLBehaviourLibrary.PriorityType tPriority21 = (BLBehaviourLibrary.PriorityType) agent.SelectTopPriority(sender, new int[] { 0, 3, 2 });
			switch (tPriority21)
			{
			case BLBehaviourLibrary.PriorityType.PriorityOutput1:
				idx21 = 22;
				break;
			case BLBehaviourLibrary.PriorityType.PriorityOutput2:
				idx21 = 8;
				break;
			case BLBehaviourLibrary.PriorityType.PriorityOutput3:
				idx21 = 0;
				break;
			// Any other answer fails at once without a reset. init21 stays true, so the agent is
			// asked again on the next tick.
			default:
				return BehaveResult.Failure;
			}
		}
		
		// Tick the child indexied by idx
		BehaveResult result = BehaveResult.Failure;
		// result starts as Failure, so an idx21 other than 22, 8 or 0 makes the selector fail.
		switch (idx21)
		{
		case 22:
			result = Tick22(agent, sender, data);
			break;
		case 8:
			result = Tick8(agent, sender, data);
			break;
		case 0:
			result = Tick0(agent, sender, data);
			break;
		}
		
		// A finished child resets the selector, so the next tick asks the agent again. Running
		// clears init21, so the agent is not asked again until the chosen child finishes.
		switch (result)
		{
		case BehaveResult.Success:
			Reset21(agent, sender, data);
			return result;
		case BehaveResult.Failure:
			Reset21(agent, sender, data);
			return result;
		default:
			init21 = false;
			return result;
		}
	}
	
	/// <summary>
	/// Restores the fresh-choice state and resets all three children; only those ticked since their
	/// last reset call ResetAgent.
	/// </summary>
	private void Reset21(IAgent agent, Tree sender, object data)
	{
		if (!rst21) return;
		
		init21 = true;
		idx21 = 0;
		Reset22(agent, sender, data);
		Reset8(agent, sender, data);
		Reset0(agent, sender, data);
		rst21 = false;
	}
	
	
	// GROUP : LEVEL
	// NODE NAME : Top Priority Selector
	private bool rst22;
	/// <summary>
	/// idx22 holds the chosen child's node number: 5, 12, 15 or 18, or 0 after a reset.
	/// </summary>
	private int idx22;
	/// <summary>
	/// Nested selector with four outputs: the Swipe_Both, Swipe_Left and Swipe_Right sequences with
	/// their waits, and the Idle-then-wait sequence. It keeps its choice while the chosen child
	/// runs, like Tick21.
	/// </summary>
	private BehaveResult Tick22(IAgent agent, Tree sender, object data)
	{
		rst22 = true;
		
		if (init22)
		{
			// The agent picks among four outputs here. For example, PriorityOutput3 sets idx22 to
			// 15, so the Swipe_Right sequence runs.
			BLBehaviourLibrary.PriorityType tPriority22 = (BLBehaviourLibrary.PriorityType) agent.SelectTopPriority(sender, new int[] { 0, 3, 2, 1 });
			switch (tPriority22)
			{
			case BLBehaviourLibrary.PriorityType.PriorityOutput1:
				idx22 = 5;
				break;
			case BLBehaviourLibrary.PriorityType.PriorityOutput2:
				idx22 = 12;
				break;
			case BLBehaviourLibrary.PriorityType.PriorityOutput3:
				idx22 = 15;
				break;
			case BLBehaviourLibrary.PriorityType.PriorityOutput4:
				idx22 = 18;
				break;
			default:
				return BehaveResult.Failure;
			}
		}
		
		// Tick the child indexied by idx
		BehaveResult result = BehaveResult.Failure;
		// The outer switch splits 12 to 15 from the rest. Inside it only 12 and 15 tick a child;
		// 13 or 14 would leave result at Failure. idx22 is only ever set to 5, 12, 15, 18 or 0.
		switch (idx22)
		{
		case 12:
		case 13:
		case 14:
		case 15:
			switch (idx22)
			{
			case 12:
				result = Tick12(agent, sender, data);
				break;
			case 15:
				result = Tick15(agent, sender, data);
				break;
			}
			break;
		default:
			switch (idx22)
			{
			case 5:
				result = Tick5(agent, sender, data);
				break;
			case 18:
				result = Tick18(agent, sender, data);
				break;
			}
			break;
		}
		
		// As in Tick21, Success or Failure resets the selector for a fresh choice, and Running
		// keeps init22 false so the same child continues.
		switch (result)
		{
		case BehaveResult.Success:
			Reset22(agent, sender, data);
			return result;
		case BehaveResult.Failure:
			Reset22(agent, sender, data);
			return result;
		default:
			init22 = false;
			return result;
		}
	}
	
	/// <summary>
	/// Restores the fresh-choice state and resets the four child sequences; unticked ones return at
	/// their rst guards.
	/// </summary>
	private void Reset22(IAgent agent, Tree sender, object data)
	{
		if (!rst22) return;
		
		init22 = true;
		idx22 = 0;
		Reset5(agent, sender, data);
		Reset12(agent, sender, data);
		Reset15(agent, sender, data);
		Reset18(agent, sender, data);
		rst22 = false;
	}
}
