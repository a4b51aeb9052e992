/*
 * Runs a fixed behaviour tree for one agent: a root priority selector picks one of three
 * sequences. The idle sequence stops, plays one of three animations chosen by a nested selector,
 * then waits; the rotate sequence plays an idle animation, then rotates under a duration
 * decorator; the walk sequence plays a walk animation, walks in a random direction under a
 * duration decorator, then stops. Tick descends from Tick0 through the numbered node methods, and
 * every leaf calls sender.TickAgent, which on this tree dispatches by id to delegates registered
 * through the Set*Forward methods or ReflectForwards, else to the agent. Per-node init, rst and
 * idx fields let a Running node resume on the next tick, and the ResetN methods clear that state.
 */
using System;
using Behave.Runtime;

/// <summary>
/// All traversal state lives in instance fields, so two traversals sharing one instance would
/// overwrite each other's indices and init flags; the TickN/ResetN pairs further down are the
/// nodes, and the forward slots map ids 1, 3, 7, 8, 9 and 14 to handlers.
/// </summary>
public class BTBehaviourLibraryCountrysideC1T2 : Tree 
{

	/// <summary>
	/// Time stamp copied from Resources.Time at the start of each public Tick call.
	/// </summary>
	private float lastTickTime;
	/// <summary>
	/// Integer form of whichever of LastTickedAction or LastTickedDecorator was set last; both
	/// setters write here, so in Tick2 the decorator id 14 is replaced by 9 as soon as Tick3
	/// records RandomRotate.
	/// </summary>
	private int lastTicked;
	/// <summary>
	/// Context of the tree that last called Tick, copied from sender.ActiveContext; Reset puts it
	/// back to Unknown.
	/// </summary>
	private BLBehaviourLibraryCountryside.ContextType activeContext = BLBehaviourLibraryCountryside.ContextType.Unknown;
    /// <summary>
    /// Init argument of the most recent TickAgent call, exposed through TickInit.
    /// </summary>
    private bool m_Init = false;
    /// <summary>
    /// Forward slots come in groups of eight per id: full and short init delegates, full, short and
    /// property tick delegates, and full, short and property reset delegates. Because every setter
    /// clears the sibling forms when it stores a non-null value, at most one init form, one tick
    /// form and one reset form per id are non-null at any time.
    /// </summary>
    private TickForward AIFWait = null;
    private TickForwardShort AIFSWait = null;
    private TickForward ATFWait = null;
    private TickForwardShort ATFSWait = null;
    private TickForwardProperty ATFPWait = null;
    private ResetForward ARFWait = null;
    private ResetForwardShort ARFSWait = null;
    private ResetForwardProperty ARFPWait = null;
    private TickForward AIFStop = null;
    private TickForwardShort AIFSStop = null;
    private TickForward ATFStop = null;
    private TickForwardShort ATFSStop = null;
    private TickForwardProperty ATFPStop = null;
    private ResetForward ARFStop = null;
    private ResetForwardShort ARFSStop = null;
    private ResetForwardProperty ARFPStop = null;
    private TickForward AIFStartAnimation = null;
    private TickForwardShort AIFSStartAnimation = null;
    private TickForward ATFStartAnimation = null;
    private TickForwardShort ATFSStartAnimation = null;
    private TickForwardProperty ATFPStartAnimation = null;
    private ResetForward ARFStartAnimation = null;
    private ResetForwardShort ARFSStartAnimation = null;
    private ResetForwardProperty ARFPStartAnimation = null;
    private TickForward AIFWalkRandomDir = null;
    private TickForwardShort AIFSWalkRandomDir = null;
    private TickForward ATFWalkRandomDir = null;
    private TickForwardShort ATFSWalkRandomDir = null;
    private TickForwardProperty ATFPWalkRandomDir = null;
    private ResetForward ARFWalkRandomDir = null;
    private ResetForwardShort ARFSWalkRandomDir = null;
    private ResetForwardProperty ARFPWalkRandomDir = null;
    private TickForward AIFRandomRotate = null;
    private TickForwardShort AIFSRandomRotate = null;
    private TickForward ATFRandomRotate = null;
    private TickForwardShort ATFSRandomRotate = null;
    private TickForwardProperty ATFPRandomRotate = null;
    private ResetForward ARFRandomRotate = null;
    private ResetForwardShort ARFSRandomRotate = null;
    private ResetForwardProperty ARFPRandomRotate = null;
    /// <summary>
    /// Same slot layout for the Duration decorator, id 14, used by Tick2 and Tick5.
    /// </summary>
    private TickForward DIFDuration = null;
    private TickForwardShort DIFSDuration = null;
    private TickForward DTFDuration = null;
    private TickForwardShort DTFSDuration = null;
    private TickForwardProperty DTFPDuration = null;
    private ResetForward DRFDuration = null;
    private ResetForwardShort DRFSDuration = null;
    private ResetForwardProperty DRFPDuration = null;
	/// <summary>
	/// Branch chosen by the root selector: 10, 8 or 9, naming Tick10, Tick8 and Tick9; kept while
	/// the branch runs and set back to 0 by Reset0.
	/// </summary>
	private int idx0;
	/// <summary>
	/// rstN becomes true whenever node N is ticked and false again in ResetN, so a reset only does
	/// work for nodes that ran since their last reset and a leaf that never ran gets no ResetAgent
	/// call.
	/// </summary>
	private bool rst0;
	private bool rst1;
	private bool rst2;
	private bool rst3;
	private bool rst4;
	private bool rst5;
	private bool rst6;
	private bool rst7;
	/// <summary>
	/// Position in Tick8's two-child sequence: 0 runs Tick1, 1 runs Tick2, higher values end it
	/// with Success.
	/// </summary>
	private int idx8;
	private bool rst8;
	/// <summary>
	/// Position in Tick9's three-child sequence: 0 Tick4, 1 Tick5, 2 Tick7.
	/// </summary>
	private int idx9;
	private bool rst9;
	/// <summary>
	/// Position in Tick10's three-child sequence: 0 Tick11, 1 Tick15, 2 Tick16.
	/// </summary>
	private int idx10;
	private bool rst10;
	private bool rst11;
	private bool rst12;
	private bool rst13;
	private bool rst14;
	/// <summary>
	/// Animation leaf chosen by the nested selector Tick15: 12, 13 or 14, naming Tick12, Tick13 and
	/// Tick14.
	/// </summary>
	private int idx15;
	private bool rst15;
	private bool rst16;

	/// <summary>
	/// Builds a tree bound to an agent. With reflectAgent set, the agent itself is scanned by
	/// ReflectForwards and any matching public methods or properties become the forward delegates;
	/// with it clear, every slot stays null until a Set*Forward call fills it, and TickAgent and
	/// ResetAgent fall back to the agent.
	/// </summary>
	internal BTBehaviourLibraryCountrysideC1T2(IAgent agent, bool reflectAgent)
	{	
		activeComponent   = -1;
		activeID          = -1;
		lastTickedAction    = BLBehaviourLibraryCountryside.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibraryCountryside.DecoratorType.Unknown;
		// initN true means node N starts fresh on its next tick: for leaves it is the init
		// argument passed to TickAgent, for the selectors 0 and 15 it triggers a new priority
		// choice. The sequences 8, 9 and 10 have no init flag; their idx field alone tracks
		// progress.
		init0 = true;
		init1 = true;
		init2 = true;
		init3 = true;
		init4 = true;
		init5 = true;
		init6 = true;
		init7 = true;
		init11 = true;
		init12 = true;
		init13 = true;
		init14 = true;
		init15 = true;
		init16 = true;

        // Forward registration comes last, after the base tree has been initialised with the
        // agent.
        Core.Init();
        base.Init(agent);
        if (reflectAgent)
        {
            ReflectForwards(agent);
        }
    }

	/// <summary>
	/// Shorthand that always registers forwards from the agent by reflection.
	/// </summary>
	internal BTBehaviourLibraryCountrysideC1T2(IAgent agent): this(agent, true)
	{	
	}

	private int activeComponent = -1;
	/// <summary>
	/// Id being dispatched by TickAgent or ResetAgent: set before a delegate or agent call and back
	/// to -1 after it returns, so code running inside a handler can see which id is active.
	/// </summary>
	private int activeID        = -1;
	private BLBehaviourLibraryCountryside.ActionType lastTickedAction    = BLBehaviourLibraryCountryside.ActionType.Unknown;
	private BLBehaviourLibraryCountryside.DecoratorType lastTickedDecorator = BLBehaviourLibraryCountryside.DecoratorType.Unknown;
	/// <summary>
	/// These initializers hold the same values the main constructor assigns; the parameterless
	/// constructor sets none of them and relies on these alone.
	/// </summary>
	private bool init0 = true;
	private bool init1 = true;
	private bool init2 = true;
	private bool init3 = true;
	private bool init4 = true;
	private bool init5 = true;
	private bool init6 = true;
	private bool init7 = true;
	private bool init11 = true;
	private bool init12 = true;
	private bool init13 = true;
	private bool init14 = true;
	private bool init15 = true;
	private bool init16 = true;

	/// <summary>
	/// Creates a tree with no agent: neither base.Init nor ReflectForwards runs, so all forward
	/// slots start null and leaf ticks and resets go to whatever agent argument the calls carry.
	/// </summary>
	internal BTBehaviourLibraryCountrysideC1T2()
	{
        Core.Init();
    }

	/// <summary>
	/// Reports the context captured by the last Tick as an int; before any Tick and after Reset it
	/// is the Unknown value.
	/// </summary>
	public override int ActiveContext 
	{
		get { return (int)activeContext; }
	}
	
	public override float Frequency 
	{
		get { return 0; }
	}

	/// <summary>
	/// Write-only; every leaf calls it on the sender right after its TickAgent call. Any int is
	/// accepted because C# enum casts do not validate the value.
	/// </summary>
	public override int LastTickedAction
	{
		set 
		{ 
			lastTickedAction = (BLBehaviourLibraryCountryside.ActionType)value; 
			lastTicked = (int)lastTickedAction;
		}
	}

	/// <summary>
	/// Decorator counterpart of LastTickedAction, written by Tick2 and Tick5; it shares lastTicked
	/// with the action setter.
	/// </summary>
	public override int LastTickedDecorator
	{
		set 
		{ 
			lastTickedDecorator = (BLBehaviourLibraryCountryside.DecoratorType)value; 
			lastTicked = (int)lastTickedDecorator;
		}
	}

	/// <summary>
	/// Fixed display name; ToString returns the same string.
	/// </summary>
	public override string Name 
	{
		get { return "EVNOVO.ChickenWander"; }
	}

	public override string ToString() 
    {
    	return Name;
    }

	/// <summary>
	/// True while the node being dispatched is on its first tick since its last reset, so a handler
	/// can check whether it is starting or continuing.
	/// </summary>
	public override bool TickInit
	{
		get { return m_Init; }
	}

	public override object AssetData
	{
		get { return null; }
	}

	/// <summary>
	/// One traversal step. It records the sender's context and the time, ticks the root selector
	/// and returns its result; Running leaves all node state in place so the next call resumes the
	/// same branch and leaf.
	/// </summary>
	public override BehaveResult Tick (IAgent agent, Tree sender, object data)
	{
		// Taken from the sender, so when another tree passes itself as sender this tree reports
		// that tree's context.
		activeContext = (BLBehaviourLibraryCountryside.ContextType)sender.ActiveContext;
		lastTickTime = Resources.Time;
		BehaveResult result = Tick0(agent, sender, data);
		if (result != BehaveResult.Running)
		{
			// When Tick0 ended through its own Reset0, rst0 is already false and Reset0 does
			// nothing here, so the visible effect is clearing the last-ticked ids and the context;
			// after an early selector failure rst0 is still true and the full reset runs. No reset
			// happens here when another tree is the sender.
			if (this == (object)sender) Reset(agent, sender, data);
		}
		return result;
	}

	/// <summary>
	/// Clears the last-ticked bookkeeping and the context, then resets the root, which cascades to
	/// every node whose rst flag is set.
	/// </summary>
	public override void Reset (IAgent agent, Tree sender, object data)
	{
		lastTickedAction    = BLBehaviourLibraryCountryside.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibraryCountryside.DecoratorType.Unknown;
		activeContext = BLBehaviourLibraryCountryside.ContextType.Unknown;
		Reset0(agent, sender, data);
	}

	/// <summary>
	/// Dispatches one leaf tick by id. For a known id and init true, the registered init delegate
	/// runs first and only a Failure from it stops the tick; Success or Running fall through. Then
	/// the first non-null tick form (full, short, property) runs and its result is returned.
	/// Unknown ids, and known ids with no tick delegate, go to agent.Tick(sender, init). activeID
	/// holds the id during the call and is set to -1 on every return path.
	/// </summary>
	public override BehaveResult TickAgent(IAgent agent, int id, bool init, Tree sender, string stringParameter = null, float floatParameter = 0f, object data = null)
	{
		activeID = id;
		// Recorded before dispatch so TickInit already reflects this call while a handler runs.
		m_Init = init;
		BehaveResult result;
		switch (id)
		{
			// Example: Tick16 calls with id 1, init true and float 4 on its first tick; if only a
			// short init and a full tick delegate are registered, AIFSWait(sender) runs, then
			// ATFWait receives the empty string, 4f, the agent and data.
			case 1/*Wait*/:
				if (init)
				{
					// Only one init form can be non-null, so this else-if order just picks
					// whichever one is registered.
					if ((object)AIFWait != null)
					{
						if (AIFWait.Invoke(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure)
						{
							activeID = -1;
							return BehaveResult.Failure;
						}
					}
					else if ((object)AIFSWait != null)
					{
						if (AIFSWait.Invoke(sender) == BehaveResult.Failure)
						{
							activeID = -1;
							return BehaveResult.Failure;
						}
					}
				}
				// The tick delegate's result goes straight back to the calling node, which decides
				// whether the leaf continues or resets.
				if ((object)ATFWait != null)
				{
					result = ATFWait.Invoke(sender, stringParameter, floatParameter, agent, data);
					activeID = -1;
					return result;
				}
				else if ((object)ATFSWait != null)
				{
					// The short form receives only the sender; the string, float, agent and data
					// arguments are dropped.
					result = ATFSWait.Invoke(sender);
					activeID = -1;
					return result;
				}
				else if ((object)ATFPWait != null)
				{
					// The property form takes no arguments; the getter's value is the tick result.
					result = ATFPWait.Invoke();
					activeID = -1;
					return result;
				}
				// No tick delegate for this id: fall through to the agent below, even though an
				// init delegate may already have run.
				break;
			// Stop, id 3, follows the same init-then-tick dispatch using its own slots.
			case 3/*Stop*/:
				if (init)
				{
					if ((object)AIFStop != null)
					{
						if (AIFStop.Invoke(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure)
						{
							activeID = -1;
							return BehaveResult.Failure;
						}
					}
					else if ((object)AIFSStop != null)
					{
						if (AIFSStop.Invoke(sender) == BehaveResult.Failure)
						{
							activeID = -1;
							return BehaveResult.Failure;
						}
					}
				}
				if ((object)ATFStop != null)
				{
					result = ATFStop.Invoke(sender, stringParameter, floatParameter, agent, data);
					activeID = -1;
					return result;
				}
				else if ((object)ATFSStop != null)
				{
					result = ATFSStop.Invoke(sender);
					activeID = -1;
					return result;
				}
				else if ((object)ATFPStop != null)
				{
					result = ATFPStop.Invoke();
					activeID = -1;
					return result;
				}
				break;
			// StartAnimation, id 7; Tick1, Tick4 and Tick12 to Tick14 reach it with different
			// strings, and the full form is the only one that receives that string.
			case 7/*StartAnimation*/:
				if (init)
				{
					if ((object)AIFStartAnimation != null)
					{
						if (AIFStartAnimation.Invoke(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure)
						{
							activeID = -1;
							return BehaveResult.Failure;
						}
					}
					else if ((object)AIFSStartAnimation != null)
					{
						if (AIFSStartAnimation.Invoke(sender) == BehaveResult.Failure)
						{
							activeID = -1;
							return BehaveResult.Failure;
						}
					}
				}
				if ((object)ATFStartAnimation != null)
				{
					result = ATFStartAnimation.Invoke(sender, stringParameter, floatParameter, agent, data);
					activeID = -1;
					return result;
				}
				else if ((object)ATFSStartAnimation != null)
				{
					result = ATFSStartAnimation.Invoke(sender);
					activeID = -1;
					return result;
				}
				else if ((object)ATFPStartAnimation != null)
				{
					result = ATFPStartAnimation.Invoke();
					activeID = -1;
					return result;
				}
				break;
			// WalkRandomDir, id 8, reached from Tick6 with float 0.2.
			case 8/*WalkRandomDir*/:
				if (init)
				{
					if ((object)AIFWalkRandomDir != null)
					{
						if (AIFWalkRandomDir.Invoke(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure)
						{
							activeID = -1;
							return BehaveResult.Failure;
						}
					}
					else if ((object)AIFSWalkRandomDir != null)
					{
						if (AIFSWalkRandomDir.Invoke(sender) == BehaveResult.Failure)
						{
							activeID = -1;
							return BehaveResult.Failure;
						}
					}
				}
				if ((object)ATFWalkRandomDir != null)
				{
					result = ATFWalkRandomDir.Invoke(sender, stringParameter, floatParameter, agent, data);
					activeID = -1;
					return result;
				}
				else if ((object)ATFSWalkRandomDir != null)
				{
					result = ATFSWalkRandomDir.Invoke(sender);
					activeID = -1;
					return result;
				}
				else if ((object)ATFPWalkRandomDir != null)
				{
					result = ATFPWalkRandomDir.Invoke();
					activeID = -1;
					return result;
				}
				break;
			// RandomRotate, id 9, reached from Tick3.
			case 9/*RandomRotate*/:
				if (init)
				{
					if ((object)AIFRandomRotate != null)
					{
						if (AIFRandomRotate.Invoke(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure)
						{
							activeID = -1;
							return BehaveResult.Failure;
						}
					}
					else if ((object)AIFSRandomRotate != null)
					{
						if (AIFSRandomRotate.Invoke(sender) == BehaveResult.Failure)
						{
							activeID = -1;
							return BehaveResult.Failure;
						}
					}
				}
				if ((object)ATFRandomRotate != null)
				{
					result = ATFRandomRotate.Invoke(sender, stringParameter, floatParameter, agent, data);
					activeID = -1;
					return result;
				}
				else if ((object)ATFSRandomRotate != null)
				{
					result = ATFSRandomRotate.Invoke(sender);
					activeID = -1;
					return result;
				}
				else if ((object)ATFPRandomRotate != null)
				{
					result = ATFPRandomRotate.Invoke();
					activeID = -1;
					return result;
				}
				break;
			// Duration, the single decorator id, dispatched exactly like the actions; its tick
			// result drives the decorator logic in Tick2 and Tick5.
			case 14/*Duration*/:
				if (init)
				{
					if ((object)DIFDuration != null)
					{
						if (DIFDuration.Invoke(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure)
						{
							activeID = -1;
							return BehaveResult.Failure;
						}
					}
					else if ((object)DIFSDuration != null)
					{
						if (DIFSDuration.Invoke(sender) == BehaveResult.Failure)
						{
							activeID = -1;
							return BehaveResult.Failure;
						}
					}
				}
				if ((object)DTFDuration != null)
				{
					result = DTFDuration.Invoke(sender, stringParameter, floatParameter, agent, data);
					activeID = -1;
					return result;
				}
				else if ((object)DTFSDuration != null)
				{
					result = DTFSDuration.Invoke(sender);
					activeID = -1;
					return result;
				}
				else if ((object)DTFPDuration != null)
				{
					result = DTFPDuration.Invoke();
					activeID = -1;
					return result;
				}
				break;
		}
		// Fallback for unknown ids and ids without a tick delegate; the agent receives the sender
		// and init flag but not the string, float or data parameters.
		result = agent.Tick(sender, init);
		activeID = -1;
		return result;
	}

	/// <summary>
	/// Resets one leaf by id: the first non-null reset form (full, short, property) is called and
	/// the method returns; otherwise, including ids outside the switch, agent.Reset(sender) runs.
	/// Reset handlers return nothing that is used.
	/// </summary>
	public override void ResetAgent(IAgent agent, int id, Tree sender, string stringParameter = null, float floatParameter = 0f, object data = null)
	{
		// Set for the duration of the reset call so handlers can see which id is being reset.
		activeID = id;
		switch (id)
		{
			case 1/*Wait*/:
				{
					if ((object)ARFWait != null)
					{
						ARFWait.Invoke(sender, stringParameter, floatParameter, agent, data);
						activeID = -1;
						return;
					}
					else if ((object)ARFSWait != null)
					{
						ARFSWait.Invoke(sender);
						activeID = -1;
						return;
					}
					else if ((object)ARFPWait != null)
					{
						// The property form is reset by assigning BehaveResult.Success through its
						// setter.
						ARFPWait.Invoke(BehaveResult.Success);
						activeID = -1;
						return;
					}
				}
				break;
			case 3/*Stop*/:
				{
					if ((object)ARFStop != null)
					{
						ARFStop.Invoke(sender, stringParameter, floatParameter, agent, data);
						activeID = -1;
						return;
					}
					else if ((object)ARFSStop != null)
					{
						ARFSStop.Invoke(sender);
						activeID = -1;
						return;
					}
					else if ((object)ARFPStop != null)
					{
						ARFPStop.Invoke(BehaveResult.Success);
						activeID = -1;
						return;
					}
				}
				break;
			case 7/*StartAnimation*/:
				{
					if ((object)ARFStartAnimation != null)
					{
						ARFStartAnimation.Invoke(sender, stringParameter, floatParameter, agent, data);
						activeID = -1;
						return;
					}
					else if ((object)ARFSStartAnimation != null)
					{
						ARFSStartAnimation.Invoke(sender);
						activeID = -1;
						return;
					}
					else if ((object)ARFPStartAnimation != null)
					{
						ARFPStartAnimation.Invoke(BehaveResult.Success);
						activeID = -1;
						return;
					}
				}
				break;
			case 8/*WalkRandomDir*/:
				{
					if ((object)ARFWalkRandomDir != null)
					{
						ARFWalkRandomDir.Invoke(sender, stringParameter, floatParameter, agent, data);
						activeID = -1;
						return;
					}
					else if ((object)ARFSWalkRandomDir != null)
					{
						ARFSWalkRandomDir.Invoke(sender);
						activeID = -1;
						return;
					}
					else if ((object)ARFPWalkRandomDir != null)
					{
						ARFPWalkRandomDir.Invoke(BehaveResult.Success);
						activeID = -1;
						return;
					}
				}
				break;
			case 9/*RandomRotate*/:
				{
					if ((object)ARFRandomRotate != null)
					{
						ARFRandomRotate.Invoke(sender, stringParameter, floatParameter, agent, data);
						activeID = -1;
						return;
					}
					else if ((object)ARFSRandomRotate != null)
					{
						ARFSRandomRotate.Invoke(sender);
						activeID = -1;
						return;
					}
					else if ((object)ARFPRandomRotate != null)
					{
						ARFPRandomRotate.Invoke(BehaveResult.Success);
						activeID = -1;
						return;
					}
				}
				break;
			case 14/*Duration*/:
				{
					if ((object)DRFDuration != null)
					{
						DRFDuration.Invoke(sender, stringParameter, floatParameter, agent, data);
						activeID = -1;
						return;
					}
					else if ((object)DRFSDuration != null)
					{
						DRFSDuration.Invoke(sender);
						activeID = -1;
						return;
					}
					else if ((object)DRFPDuration != null)
					{
						DRFPDuration.Invoke(BehaveResult.Success);
						activeID = -1;
						return;
					}
				}
				break;
		}
		// Only reached when no reset delegate fired, so a registered reset delegate replaces the
		// agent's Reset for that id rather than running alongside it.
		agent.Reset(sender);
		activeID = -1;
	}

	/// <summary>
	/// Registers or clears the full-form init delegate for an id. A non-null value evicts the short
	/// form for the same id so TickAgent never has both; null clears only this slot and leaves any
	/// short form in place. Ids other than 1, 3, 7, 8, 9 and 14 are logged as errors and otherwise
	/// ignored.
	/// </summary>
	public override void SetInitForward(int id, TickForward init)
	{
		switch (id)
		{
			case 1/*Wait*/:
			{
				AIFWait = init;
				// Example: SetInitForward(1, shortInit) then SetInitForward(1, fullInit) leaves
				// AIFSWait null and only fullInit runs; a later SetInitForward(1,
				// (TickForward)null) leaves both slots null.
				if ((object)init != null) AIFSWait = null;
				break;
			}
			case 3/*Stop*/:
			{
				AIFStop = init;
				if ((object)init != null) AIFSStop = null;
				break;
			}
			case 7/*StartAnimation*/:
			{
				AIFStartAnimation = init;
				if ((object)init != null) AIFSStartAnimation = null;
				break;
			}
			case 8/*WalkRandomDir*/:
			{
				AIFWalkRandomDir = init;
				if ((object)init != null) AIFSWalkRandomDir = null;
				break;
			}
			case 9/*RandomRotate*/:
			{
				AIFRandomRotate = init;
				if ((object)init != null) AIFSRandomRotate = null;
				break;
			}
			case 14/*Duration*/:
			{
				DIFDuration = init;
				if ((object)init != null) DIFSDuration = null;
				break;
			}
			default:
				// The message reports how BLBehaviourLibraryCountryside classifies the rejected
				// id.
				Resources.LogError("Unable to register init forward for ID " + id + " - IsAction: " + BLBehaviourLibraryCountryside.IsAction(id) + ", IsDecorator: " + BLBehaviourLibraryCountryside.IsDecorator(id) + ".");
				break;
		}
	}

	/// <summary>
	/// Tick counterpart of the full-form init setter: a non-null delegate evicts both the short and
	/// the property tick forms for the id.
	/// </summary>
	public override void SetTickForward(int id, TickForward tick)
	{
		switch (id)
		{
			case 1/*Wait*/:
			{
				ATFWait = tick;
				// Two separate guarded assignments, one per sibling slot; a null tick skips both
				// and only clears the full slot.
				if ((object)tick != null) ATFSWait = null;
				if ((object)tick != null) ATFPWait = null;
				break;
			}
			case 3/*Stop*/:
			{
				ATFStop = tick;
				if ((object)tick != null) ATFSStop = null;
				if ((object)tick != null) ATFPStop = null;
				break;
			}
			case 7/*StartAnimation*/:
			{
				ATFStartAnimation = tick;
				if ((object)tick != null) ATFSStartAnimation = null;
				if ((object)tick != null) ATFPStartAnimation = null;
				break;
			}
			case 8/*WalkRandomDir*/:
			{
				ATFWalkRandomDir = tick;
				if ((object)tick != null) ATFSWalkRandomDir = null;
				if ((object)tick != null) ATFPWalkRandomDir = null;
				break;
			}
			case 9/*RandomRotate*/:
			{
				ATFRandomRotate = tick;
				if ((object)tick != null) ATFSRandomRotate = null;
				if ((object)tick != null) ATFPRandomRotate = null;
				break;
			}
			case 14/*Duration*/:
			{
				DTFDuration = tick;
				if ((object)tick != null) DTFSDuration = null;
				if ((object)tick != null) DTFPDuration = null;
				break;
			}
			default:
				Resources.LogError("Unable to register tick forward for ID " + id + " - IsAction: " + BLBehaviourLibraryCountryside.IsAction(id) + ", IsDecorator: " + BLBehaviourLibraryCountryside.IsDecorator(id) + ".");
				break;
		}
	}

	/// <summary>
	/// Full-form reset registration with the same rule: a non-null delegate clears the short and
	/// property reset slots.
	/// </summary>
	public override void SetResetForward(int id, ResetForward reset)
	{
		switch (id)
		{
			case 1/*Wait*/:
			{
				ARFWait = reset;
				if ((object)reset != null) ARFSWait = null;
				if ((object)reset != null) ARFPWait = null;
				break;
			}
			case 3/*Stop*/:
			{
				ARFStop = reset;
				if ((object)reset != null) ARFSStop = null;
				if ((object)reset != null) ARFPStop = null;
				break;
			}
			case 7/*StartAnimation*/:
			{
				ARFStartAnimation = reset;
				if ((object)reset != null) ARFSStartAnimation = null;
				if ((object)reset != null) ARFPStartAnimation = null;
				break;
			}
			case 8/*WalkRandomDir*/:
			{
				ARFWalkRandomDir = reset;
				if ((object)reset != null) ARFSWalkRandomDir = null;
				if ((object)reset != null) ARFPWalkRandomDir = null;
				break;
			}
			case 9/*RandomRotate*/:
			{
				ARFRandomRotate = reset;
				if ((object)reset != null) ARFSRandomRotate = null;
				if ((object)reset != null) ARFPRandomRotate = null;
				break;
			}
			case 14/*Duration*/:
			{
				DRFDuration = reset;
				if ((object)reset != null) DRFSDuration = null;
				if ((object)reset != null) DRFPDuration = null;
				break;
			}
			default:
				Resources.LogError("Unable to register reset forward for ID " + id + " - IsAction: " + BLBehaviourLibraryCountryside.IsAction(id) + ", IsDecorator: " + BLBehaviourLibraryCountryside.IsDecorator(id) + ".");
				break;
		}
	}

	/// <summary>
	/// Short-form init registration, mirroring the full-form overload; a non-null value clears the
	/// full init slot.
	/// </summary>
	public override void SetInitForward(int id, TickForwardShort init)
	{
		switch (id)
		{
			case 1/*Wait*/:
			{
				AIFSWait = init;
				if ((object)init != null) AIFWait = null;
				break;
			}
			case 3/*Stop*/:
			{
				AIFSStop = init;
				if ((object)init != null) AIFStop = null;
				break;
			}
			case 7/*StartAnimation*/:
			{
				AIFSStartAnimation = init;
				if ((object)init != null) AIFStartAnimation = null;
				break;
			}
			case 8/*WalkRandomDir*/:
			{
				AIFSWalkRandomDir = init;
				if ((object)init != null) AIFWalkRandomDir = null;
				break;
			}
			case 9/*RandomRotate*/:
			{
				AIFSRandomRotate = init;
				if ((object)init != null) AIFRandomRotate = null;
				break;
			}
			case 14/*Duration*/:
			{
				DIFSDuration = init;
				if ((object)init != null) DIFDuration = null;
				break;
			}
			default:
				Resources.LogError("Unable to register init forward for ID " + id + " - IsAction: " + BLBehaviourLibraryCountryside.IsAction(id) + ", IsDecorator: " + BLBehaviourLibraryCountryside.IsDecorator(id) + ".");
				break;
		}
	}

	/// <summary>
	/// Short-form tick registration, clearing the full and property tick slots when non-null, so
	/// the last non-null registration for an id decides which form TickAgent uses.
	/// </summary>
	public override void SetTickForward(int id, TickForwardShort tick)
	{
		switch (id)
		{
			case 1/*Wait*/:
			{
				ATFSWait = tick;
				if ((object)tick != null) ATFWait = null;
				if ((object)tick != null) ATFPWait = null;
				break;
			}
			case 3/*Stop*/:
			{
				ATFSStop = tick;
				if ((object)tick != null) ATFStop = null;
				if ((object)tick != null) ATFPStop = null;
				break;
			}
			case 7/*StartAnimation*/:
			{
				ATFSStartAnimation = tick;
				if ((object)tick != null) ATFStartAnimation = null;
				if ((object)tick != null) ATFPStartAnimation = null;
				break;
			}
			case 8/*WalkRandomDir*/:
			{
				ATFSWalkRandomDir = tick;
				if ((object)tick != null) ATFWalkRandomDir = null;
				if ((object)tick != null) ATFPWalkRandomDir = null;
				break;
			}
			case 9/*RandomRotate*/:
			{
				ATFSRandomRotate = tick;
				if ((object)tick != null) ATFRandomRotate = null;
				if ((object)tick != null) ATFPRandomRotate = null;
				break;
			}
			case 14/*Duration*/:
			{
				DTFSDuration = tick;
				if ((object)tick != null) DTFDuration = null;
				if ((object)tick != null) DTFPDuration = null;
				break;
			}
			default:
				Resources.LogError("Unable to register tick forward for ID " + id + " - IsAction: " + BLBehaviourLibraryCountryside.IsAction(id) + ", IsDecorator: " + BLBehaviourLibraryCountryside.IsDecorator(id) + ".");
				break;
		}
	}

	/// <summary>
	/// Short-form reset registration with the same eviction rule.
	/// </summary>
	public override void SetResetForward(int id, ResetForwardShort reset)
	{
		switch (id)
		{
			case 1/*Wait*/:
			{
				ARFSWait = reset;
				if ((object)reset != null) ARFWait = null;
				if ((object)reset != null) ARFPWait = null;
				break;
			}
			case 3/*Stop*/:
			{
				ARFSStop = reset;
				if ((object)reset != null) ARFStop = null;
				if ((object)reset != null) ARFPStop = null;
				break;
			}
			case 7/*StartAnimation*/:
			{
				ARFSStartAnimation = reset;
				if ((object)reset != null) ARFStartAnimation = null;
				if ((object)reset != null) ARFPStartAnimation = null;
				break;
			}
			case 8/*WalkRandomDir*/:
			{
				ARFSWalkRandomDir = reset;
				if ((object)reset != null) ARFWalkRandomDir = null;
				if ((object)reset != null) ARFPWalkRandomDir = null;
				break;
			}
			case 9/*RandomRotate*/:
			{
				ARFSRandomRotate = reset;
				if ((object)reset != null) ARFRandomRotate = null;
				if ((object)reset != null) ARFPRandomRotate = null;
				break;
			}
			case 14/*Duration*/:
			{
				DRFSDuration = reset;
				if ((object)reset != null) DRFDuration = null;
				if ((object)reset != null) DRFPDuration = null;
				break;
			}
			default:
				Resources.LogError("Unable to register reset forward for ID " + id + " - IsAction: " + BLBehaviourLibraryCountryside.IsAction(id) + ", IsDecorator: " + BLBehaviourLibraryCountryside.IsDecorator(id) + ".");
				break;
		}
	}

	/// <summary>
	/// Property-form tick registration; there is no property overload for init, so a
	/// property-driven action can only have a full or short init delegate.
	/// </summary>
	public override void SetTickForward(int id, TickForwardProperty tick)
	{
		switch (id)
		{
			case 1/*Wait*/:
			{
				ATFPWait = tick;
				if ((object)tick != null) ATFWait = null;
				if ((object)tick != null) ATFSWait = null;
				break;
			}
			case 3/*Stop*/:
			{
				ATFPStop = tick;
				if ((object)tick != null) ATFStop = null;
				if ((object)tick != null) ATFSStop = null;
				break;
			}
			case 7/*StartAnimation*/:
			{
				ATFPStartAnimation = tick;
				if ((object)tick != null) ATFStartAnimation = null;
				if ((object)tick != null) ATFSStartAnimation = null;
				break;
			}
			case 8/*WalkRandomDir*/:
			{
				ATFPWalkRandomDir = tick;
				if ((object)tick != null) ATFWalkRandomDir = null;
				if ((object)tick != null) ATFSWalkRandomDir = null;
				break;
			}
			case 9/*RandomRotate*/:
			{
				ATFPRandomRotate = tick;
				if ((object)tick != null) ATFRandomRotate = null;
				if ((object)tick != null) ATFSRandomRotate = null;
				break;
			}
			case 14/*Duration*/:
			{
				DTFPDuration = tick;
				if ((object)tick != null) DTFDuration = null;
				if ((object)tick != null) DTFSDuration = null;
				break;
			}
			default:
				Resources.LogError("Unable to register tick forward for ID " + id + " - IsAction: " + BLBehaviourLibraryCountryside.IsAction(id) + ", IsDecorator: " + BLBehaviourLibraryCountryside.IsDecorator(id) + ".");
				break;
		}
	}

	/// <summary>
	/// Property-form reset registration; ResetAgent later calls this delegate with
	/// BehaveResult.Success.
	/// </summary>
	public override void SetResetForward(int id, ResetForwardProperty reset)
	{
		switch (id)
		{
			case 1/*Wait*/:
			{
				ARFPWait = reset;
				if ((object)reset != null) ARFWait = null;
				if ((object)reset != null) ARFSWait = null;
				break;
			}
			case 3/*Stop*/:
			{
				ARFPStop = reset;
				if ((object)reset != null) ARFStop = null;
				if ((object)reset != null) ARFSStop = null;
				break;
			}
			case 7/*StartAnimation*/:
			{
				ARFPStartAnimation = reset;
				if ((object)reset != null) ARFStartAnimation = null;
				if ((object)reset != null) ARFSStartAnimation = null;
				break;
			}
			case 8/*WalkRandomDir*/:
			{
				ARFPWalkRandomDir = reset;
				if ((object)reset != null) ARFWalkRandomDir = null;
				if ((object)reset != null) ARFSWalkRandomDir = null;
				break;
			}
			case 9/*RandomRotate*/:
			{
				ARFPRandomRotate = reset;
				if ((object)reset != null) ARFRandomRotate = null;
				if ((object)reset != null) ARFSRandomRotate = null;
				break;
			}
			case 14/*Duration*/:
			{
				DRFPDuration = reset;
				if ((object)reset != null) DRFDuration = null;
				if ((object)reset != null) DRFSDuration = null;
				break;
			}
			default:
				Resources.LogError("Unable to register reset forward for ID " + id + " - IsAction: " + BLBehaviourLibraryCountryside.IsAction(id) + ", IsDecorator: " + BLBehaviourLibraryCountryside.IsDecorator(id) + ".");
				break;
		}
	}

	/// <summary>
	/// Binds forwards from any object by naming convention. For each of the six ids it looks for
	/// public instance methods named Init, Tick and Reset followed by WaitAction, StopAction,
	/// StartAnimationAction, WalkRandomDirAction, RandomRotateAction or DurationDecorator, first
	/// with the five-argument signature, then with a single Tree parameter, and for tick and reset
	/// finally a BehaveResult property with the bare suffix. Found members become delegates bound
	/// to the target and go through the matching Set*Forward overload. A null target registers
	/// nothing.
	/// </summary>
	public override void ReflectForwards(object target)
	{
		if (target != null)
		{
			var targetType = target.GetType();
			System.Reflection.MethodInfo methodInit;
			System.Reflection.MethodInfo methodTick;
			System.Reflection.MethodInfo methodReset;
			// Flags record which lookup stage succeeded so the right delegate type is created;
			// they are cleared again before each following id.
			bool initShort = false;
			bool tickShort = false;
			bool resetShort = false;
			bool tickProperty = false;
			bool resetProperty = false;

			// Full-form lookup by exact parameter types: Tree, string, float, IAgent, object.
			methodInit = targetType.GetMethod("InitWaitAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new Type[] {typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object)}, null);
			// A method with the right name and parameters but another return type is discarded,
			// which lets the short-form lookup below try again.
			if (methodInit != null && methodInit.ReturnType != typeof(BehaveResult)) methodInit = null;
			methodTick = targetType.GetMethod("TickWaitAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new Type[] {typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object)}, null);
			if (methodTick != null && methodTick.ReturnType != typeof(BehaveResult)) methodTick = null;
			methodReset = targetType.GetMethod("ResetWaitAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new Type[] {typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object)}, null);
			// Reset handlers must return void to be accepted.
			if (methodReset != null && methodReset.ReturnType != typeof(void)) methodReset = null;
			// The short form is tried only when the full form is missing or was rejected, so a
			// class defining both gets the full one.
			if (methodInit == null)
			{
				methodInit = targetType.GetMethod("InitWaitAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new Type[] {typeof(Tree)}, null);
				if (methodInit != null && methodInit.ReturnType != typeof(BehaveResult)) methodInit = null;
				// initShort is true only when this stage found the method, which later selects
				// TickForwardShort as the delegate type.
				initShort = (methodInit != null);
			}
			if (methodTick == null)
			{
				methodTick = targetType.GetMethod("TickWaitAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new Type[] {typeof(Tree)}, null);
				if (methodTick != null && methodTick.ReturnType != typeof(BehaveResult)) methodTick = null;
				tickShort = (methodTick != null);
			}
			if (methodReset == null)
			{
				methodReset = targetType.GetMethod("ResetWaitAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new Type[] {typeof(Tree)}, null);
				if (methodReset != null && methodReset.ReturnType != typeof(void)) methodReset = null;
				resetShort = (methodReset != null);
			}
			// Property lookup: a public instance property named WaitAction, of type BehaveResult,
			// with no index parameters.
			var propI = targetType.GetProperty("WaitAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, typeof(BehaveResult), new Type[] {}, null);
			if (propI != null)
			{
				if (methodTick == null)
				{
					 // The getter stands in for the tick method only when neither method form was
					 // found.
					 methodTick = propI.GetGetMethod();
					 tickProperty = true;
				}
				if (methodReset == null)
				{
					 // The setter stands in for the reset method in the same way; GetSetMethod
					 // returns null for a property without a public setter, and then no reset is
					 // registered.
					 methodReset = propI.GetSetMethod();
					 resetProperty = true;
				}
			}
			// Init has no property form, so only initShort decides the delegate type.
			if (methodInit != null)
			{
				if (initShort) SetInitForward(1, (TickForwardShort)Delegate.CreateDelegate(typeof(TickForwardShort), target, methodInit));
				else SetInitForward(1, (TickForward)Delegate.CreateDelegate(typeof(TickForward), target, methodInit));
			}
			if (methodTick != null)
			{
				// Property, then short, then full: the flags cannot both be set, because each
				// stage runs only when the earlier stage left the method null.
				if (tickProperty) SetTickForward(1, (TickForwardProperty)Delegate.CreateDelegate(typeof(TickForwardProperty), target, methodTick));
				else if (tickShort) SetTickForward(1, (TickForwardShort)Delegate.CreateDelegate(typeof(TickForwardShort), target, methodTick));
				else SetTickForward(1, (TickForward)Delegate.CreateDelegate(typeof(TickForward), target, methodTick));
			}
			if (methodReset != null)
			{
				if (resetProperty) SetResetForward(1, (ResetForwardProperty)Delegate.CreateDelegate(typeof(ResetForwardProperty), target, methodReset));
				else if (resetShort) SetResetForward(1, (ResetForwardShort)Delegate.CreateDelegate(typeof(ResetForwardShort), target, methodReset));
				else SetResetForward(1, (ResetForward)Delegate.CreateDelegate(typeof(ResetForward), target, methodReset));
			}

			// Flags cleared so the Stop lookup does not inherit Wait's results; the method and
			// property variables are overwritten by the lookups that follow.
			initShort = false;
			tickShort = false;
			resetShort = false;
			tickProperty = false;
			resetProperty = false;
			// Same three-stage lookup for Stop, registered under id 3.
			methodInit = targetType.GetMethod("InitStopAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new Type[] {typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object)}, null);
			if (methodInit != null && methodInit.ReturnType != typeof(BehaveResult)) methodInit = null;
			methodTick = targetType.GetMethod("TickStopAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new Type[] {typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object)}, null);
			if (methodTick != null && methodTick.ReturnType != typeof(BehaveResult)) methodTick = null;
			methodReset = targetType.GetMethod("ResetStopAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new Type[] {typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object)}, null);
			if (methodReset != null && methodReset.ReturnType != typeof(void)) methodReset = null;
			if (methodInit == null)
			{
				methodInit = targetType.GetMethod("InitStopAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new Type[] {typeof(Tree)}, null);
				if (methodInit != null && methodInit.ReturnType != typeof(BehaveResult)) methodInit = null;
				initShort = (methodInit != null);
			}
			if (methodTick == null)
			{
				methodTick = targetType.GetMethod("TickStopAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new Type[] {typeof(Tree)}, null);
				if (methodTick != null && methodTick.ReturnType != typeof(BehaveResult)) methodTick = null;
				tickShort = (methodTick != null);
			}
			if (methodReset == null)
			{
				methodReset = targetType.GetMethod("ResetStopAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new Type[] {typeof(Tree)}, null);
				if (methodReset != null && methodReset.ReturnType != typeof(void)) methodReset = null;
				resetShort = (methodReset != null);
			}
			propI = targetType.GetProperty("StopAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, typeof(BehaveResult), new Type[] {}, null);
			if (propI != null)
			{
				if (methodTick == null)
				{
					 methodTick = propI.GetGetMethod();
					 tickProperty = true;
				}
				if (methodReset == null)
				{
					 methodReset = propI.GetSetMethod();
					 resetProperty = true;
				}
			}
			if (methodInit != null)
			{
				if (initShort) SetInitForward(3, (TickForwardShort)Delegate.CreateDelegate(typeof(TickForwardShort), target, methodInit));
				else SetInitForward(3, (TickForward)Delegate.CreateDelegate(typeof(TickForward), target, methodInit));
			}
			if (methodTick != null)
			{
				if (tickProperty) SetTickForward(3, (TickForwardProperty)Delegate.CreateDelegate(typeof(TickForwardProperty), target, methodTick));
				else if (tickShort) SetTickForward(3, (TickForwardShort)Delegate.CreateDelegate(typeof(TickForwardShort), target, methodTick));
				else SetTickForward(3, (TickForward)Delegate.CreateDelegate(typeof(TickForward), target, methodTick));
			}
			if (methodReset != null)
			{
				if (resetProperty) SetResetForward(3, (ResetForwardProperty)Delegate.CreateDelegate(typeof(ResetForwardProperty), target, methodReset));
				else if (resetShort) SetResetForward(3, (ResetForwardShort)Delegate.CreateDelegate(typeof(ResetForwardShort), target, methodReset));
				else SetResetForward(3, (ResetForward)Delegate.CreateDelegate(typeof(ResetForward), target, methodReset));
			}

			initShort = false;
			tickShort = false;
			resetShort = false;
			tickProperty = false;
			resetProperty = false;
			// Same lookup for StartAnimation, registered under id 7.
			methodInit = targetType.GetMethod("InitStartAnimationAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new Type[] {typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object)}, null);
			if (methodInit != null && methodInit.ReturnType != typeof(BehaveResult)) methodInit = null;
			methodTick = targetType.GetMethod("TickStartAnimationAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new Type[] {typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object)}, null);
			if (methodTick != null && methodTick.ReturnType != typeof(BehaveResult)) methodTick = null;
			methodReset = targetType.GetMethod("ResetStartAnimationAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new Type[] {typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object)}, null);
			if (methodReset != null && methodReset.ReturnType != typeof(void)) methodReset = null;
			if (methodInit == null)
			{
				methodInit = targetType.GetMethod("InitStartAnimationAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new Type[] {typeof(Tree)}, null);
				if (methodInit != null && methodInit.ReturnType != typeof(BehaveResult)) methodInit = null;
				initShort = (methodInit != null);
			}
			if (methodTick == null)
			{
				methodTick = targetType.GetMethod("TickStartAnimationAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new Type[] {typeof(Tree)}, null);
				if (methodTick != null && methodTick.ReturnType != typeof(BehaveResult)) methodTick = null;
				tickShort = (methodTick != null);
			}
			if (methodReset == null)
			{
				methodReset = targetType.GetMethod("ResetStartAnimationAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new Type[] {typeof(Tree)}, null);
				if (methodReset != null && methodReset.ReturnType != typeof(void)) methodReset = null;
				resetShort = (methodReset != null);
			}
			propI = targetType.GetProperty("StartAnimationAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, typeof(BehaveResult), new Type[] {}, null);
			if (propI != null)
			{
				if (methodTick == null)
				{
					 methodTick = propI.GetGetMethod();
					 tickProperty = true;
				}
				if (methodReset == null)
				{
					 methodReset = propI.GetSetMethod();
					 resetProperty = true;
				}
			}
			if (methodInit != null)
			{
				if (initShort) SetInitForward(7, (TickForwardShort)Delegate.CreateDelegate(typeof(TickForwardShort), target, methodInit));
				else SetInitForward(7, (TickForward)Delegate.CreateDelegate(typeof(TickForward), target, methodInit));
			}
			if (methodTick != null)
			{
				if (tickProperty) SetTickForward(7, (TickForwardProperty)Delegate.CreateDelegate(typeof(TickForwardProperty), target, methodTick));
				else if (tickShort) SetTickForward(7, (TickForwardShort)Delegate.CreateDelegate(typeof(TickForwardShort), target, methodTick));
				else SetTickForward(7, (TickForward)Delegate.CreateDelegate(typeof(TickForward), target, methodTick));
			}
			if (methodReset != null)
			{
				if (resetProperty) SetResetForward(7, (ResetForwardProperty)Delegate.CreateDelegate(typeof(ResetForwardProperty), target, methodReset));
				else if (resetShort) SetResetForward(7, (ResetForwardShort)Delegate.CreateDelegate(typeof(ResetForwardShort), target, methodReset));
				else SetResetForward(7, (ResetForward)Delegate.CreateDelegate(typeof(ResetForward), target, methodReset));
			}

			initShort = false;
			tickShort = false;
			resetShort = false;
			tickProperty = false;
			resetProperty = false;
			// Same lookup for WalkRandomDir, registered under id 8.
			methodInit = targetType.GetMethod("InitWalkRandomDirAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new Type[] {typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object)}, null);
			if (methodInit != null && methodInit.ReturnType != typeof(BehaveResult)) methodInit = null;
			methodTick = targetType.GetMethod("TickWalkRandomDirAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new Type[] {typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object)}, null);
			if (methodTick != null && methodTick.ReturnType != typeof(BehaveResult)) methodTick = null;
			methodReset = targetType.GetMethod("ResetWalkRandomDirAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new Type[] {typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object)}, null);
			if (methodReset != null && methodReset.ReturnType != typeof(void)) methodReset = null;
			if (methodInit == null)
			{
				methodInit = targetType.GetMethod("InitWalkRandomDirAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new Type[] {typeof(Tree)}, null);
				if (methodInit != null && methodInit.ReturnType != typeof(BehaveResult)) methodInit = null;
				initShort = (methodInit != null);
			}
			if (methodTick == null)
			{
				methodTick = targetType.GetMethod("TickWalkRandomDirAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new Type[] {typeof(Tree)}, null);
				if (methodTick != null && methodTick.ReturnType != typeof(BehaveResult)) methodTick = null;
				tickShort = (methodTick != null);
			}
			if (methodReset == null)
			{
				methodReset = targetType.GetMethod("ResetWalkRandomDirAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new Type[] {typeof(Tree)}, null);
				if (methodReset != null && methodReset.ReturnType != typeof(void)) methodReset = null;
				resetShort = (methodReset != null);
			}
			propI = targetType.GetProperty("WalkRandomDirAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, typeof(BehaveResult), new Type[] {}, null);
			if (propI != null)
			{
				if (methodTick == null)
				{
					 methodTick = propI.GetGetMethod();
					 tickProperty = true;
				}
				if (methodReset == null)
				{
					 methodReset = propI.GetSetMethod();
					 resetProperty = true;
				}
			}
			if (methodInit != null)
			{
				if (initShort) SetInitForward(8, (TickForwardShort)Delegate.CreateDelegate(typeof(TickForwardShort), target, methodInit));
				else SetInitForward(8, (TickForward)Delegate.CreateDelegate(typeof(TickForward), target, methodInit));
			}
			if (methodTick != null)
			{
				if (tickProperty) SetTickForward(8, (TickForwardProperty)Delegate.CreateDelegate(typeof(TickForwardProperty), target, methodTick));
				else if (tickShort) SetTickForward(8, (TickForwardShort)Delegate.CreateDelegate(typeof(TickForwardShort), target, methodTick));
				else SetTickForward(8, (TickForward)Delegate.CreateDelegate(typeof(TickForward), target, methodTick));
			}
			if (methodReset != null)
			{
				if (resetProperty) SetResetForward(8, (ResetForwardProperty)Delegate.CreateDelegate(typeof(ResetForwardProperty), target, methodReset));
				else if (resetShort) SetResetForward(8, (ResetForwardShort)Delegate.CreateDelegate(typeof(ResetForwardShort), target, methodReset));
				else SetResetForward(8, (ResetForward)Delegate.CreateDelegate(typeof(ResetForward), target, methodReset));
			}

			initShort = false;
			tickShort = false;
			resetShort = false;
			tickProperty = false;
			resetProperty = false;
			// Same lookup for RandomRotate, registered under id 9.
			methodInit = targetType.GetMethod("InitRandomRotateAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new Type[] {typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object)}, null);
			if (methodInit != null && methodInit.ReturnType != typeof(BehaveResult)) methodInit = null;
			methodTick = targetType.GetMethod("TickRandomRotateAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new Type[] {typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object)}, null);
			if (methodTick != null && methodTick.ReturnType != typeof(BehaveResult)) methodTick = null;
			methodReset = targetType.GetMethod("ResetRandomRotateAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new Type[] {typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object)}, null);
			if (methodReset != null && methodReset.ReturnType != typeof(void)) methodReset = null;
			if (methodInit == null)
			{
				methodInit = targetType.GetMethod("InitRandomRotateAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new Type[] {typeof(Tree)}, null);
				if (methodInit != null && methodInit.ReturnType != typeof(BehaveResult)) methodInit = null;
				initShort = (methodInit != null);
			}
			if (methodTick == null)
			{
				methodTick = targetType.GetMethod("TickRandomRotateAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new Type[] {typeof(Tree)}, null);
				if (methodTick != null && methodTick.ReturnType != typeof(BehaveResult)) methodTick = null;
				tickShort = (methodTick != null);
			}
			if (methodReset == null)
			{
				methodReset = targetType.GetMethod("ResetRandomRotateAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new Type[] {typeof(Tree)}, null);
				if (methodReset != null && methodReset.ReturnType != typeof(void)) methodReset = null;
				resetShort = (methodReset != null);
			}
			propI = targetType.GetProperty("RandomRotateAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, typeof(BehaveResult), new Type[] {}, null);
			if (propI != null)
			{
				if (methodTick == null)
				{
					 methodTick = propI.GetGetMethod();
					 tickProperty = true;
				}
				if (methodReset == null)
				{
					 methodReset = propI.GetSetMethod();
					 resetProperty = true;
				}
			}
			if (methodInit != null)
			{
				if (initShort) SetInitForward(9, (TickForwardShort)Delegate.CreateDelegate(typeof(TickForwardShort), target, methodInit));
				else SetInitForward(9, (TickForward)Delegate.CreateDelegate(typeof(TickForward), target, methodInit));
			}
			if (methodTick != null)
			{
				if (tickProperty) SetTickForward(9, (TickForwardProperty)Delegate.CreateDelegate(typeof(TickForwardProperty), target, methodTick));
				else if (tickShort) SetTickForward(9, (TickForwardShort)Delegate.CreateDelegate(typeof(TickForwardShort), target, methodTick));
				else SetTickForward(9, (TickForward)Delegate.CreateDelegate(typeof(TickForward), target, methodTick));
			}
			if (methodReset != null)
			{
				if (resetProperty) SetResetForward(9, (ResetForwardProperty)Delegate.CreateDelegate(typeof(ResetForwardProperty), target, methodReset));
				else if (resetShort) SetResetForward(9, (ResetForwardShort)Delegate.CreateDelegate(typeof(ResetForwardShort), target, methodReset));
				else SetResetForward(9, (ResetForward)Delegate.CreateDelegate(typeof(ResetForward), target, methodReset));
			}

			initShort = false;
			tickShort = false;
			resetShort = false;
			tickProperty = false;
			resetProperty = false;
			// The decorator's member names end in Decorator rather than Action; registered under
			// id 14.
			methodInit = targetType.GetMethod("InitDurationDecorator", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new Type[] {typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object)}, null);
			if (methodInit != null && methodInit.ReturnType != typeof(BehaveResult)) methodInit = null;
			methodTick = targetType.GetMethod("TickDurationDecorator", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new Type[] {typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object)}, null);
			if (methodTick != null && methodTick.ReturnType != typeof(BehaveResult)) methodTick = null;
			methodReset = targetType.GetMethod("ResetDurationDecorator", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new Type[] {typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object)}, null);
			if (methodReset != null && methodReset.ReturnType != typeof(void)) methodReset = null;
			if (methodInit == null)
			{
				methodInit = targetType.GetMethod("InitDurationDecorator", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new Type[] {typeof(Tree)}, null);
				if (methodInit != null && methodInit.ReturnType != typeof(BehaveResult)) methodInit = null;
				initShort = (methodInit != null);
			}
			if (methodTick == null)
			{
				methodTick = targetType.GetMethod("TickDurationDecorator", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new Type[] {typeof(Tree)}, null);
				if (methodTick != null && methodTick.ReturnType != typeof(BehaveResult)) methodTick = null;
				tickShort = (methodTick != null);
			}
			if (methodReset == null)
			{
				methodReset = targetType.GetMethod("ResetDurationDecorator", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new Type[] {typeof(Tree)}, null);
				if (methodReset != null && methodReset.ReturnType != typeof(void)) methodReset = null;
				resetShort = (methodReset != null);
			}
			// Example: a target with a public BehaveResult DurationDecorator property having get
			// and set, and no Duration methods, gets DTFPDuration from the getter and DRFPDuration
			// from the setter.
			propI = targetType.GetProperty("DurationDecorator", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, typeof(BehaveResult), new Type[] {}, null);
			if (propI != null)
			{
				if (methodTick == null)
				{
					 methodTick = propI.GetGetMethod();
					 tickProperty = true;
				}
				if (methodReset == null)
				{
					 methodReset = propI.GetSetMethod();
					 resetProperty = true;
				}
			}
			if (methodInit != null)
			{
				if (initShort) SetInitForward(14, (TickForwardShort)Delegate.CreateDelegate(typeof(TickForwardShort), target, methodInit));
				else SetInitForward(14, (TickForward)Delegate.CreateDelegate(typeof(TickForward), target, methodInit));
			}
			if (methodTick != null)
			{
				if (tickProperty) SetTickForward(14, (TickForwardProperty)Delegate.CreateDelegate(typeof(TickForwardProperty), target, methodTick));
				else if (tickShort) SetTickForward(14, (TickForwardShort)Delegate.CreateDelegate(typeof(TickForwardShort), target, methodTick));
				else SetTickForward(14, (TickForward)Delegate.CreateDelegate(typeof(TickForward), target, methodTick));
			}
			if (methodReset != null)
			{
				if (resetProperty) SetResetForward(14, (ResetForwardProperty)Delegate.CreateDelegate(typeof(ResetForwardProperty), target, methodReset));
				else if (resetShort) SetResetForward(14, (ResetForwardShort)Delegate.CreateDelegate(typeof(ResetForwardShort), target, methodReset));
				else SetResetForward(14, (ResetForward)Delegate.CreateDelegate(typeof(ResetForward), target, methodReset));
			}

		}
	}


	/// <summary>
	/// Root priority selector. On a fresh start it asks the agent to choose among three priority
	/// outputs and maps the answer to a branch; while the branch returns Running the choice is
	/// kept, and on Success or Failure Reset0 clears it so the next tick chooses again.
	/// </summary>
	private BehaveResult Tick0(IAgent agent, Tree sender, object data)
	{
		// Marked before anything can fail, so Reset0 will do its work even after an early return
		// below.
		rst0 = true;
		if (init0)
		{
		// Priority ids are passed in the order 2, 0, 1; the agent's answer, cast to PriorityType,
		// picks branch 10, 8 or 9. Which id wins is decided by the agent's SelectTopPriority.
		switch ((BLBehaviourLibraryCountryside.PriorityType)agent.SelectTopPriority(sender, 2/*Priority.PriorityOutput3*/,0/*Priority.PriorityOutput1*/,1/*Priority.PriorityOutput2*/))
		{
			case BLBehaviourLibraryCountryside.PriorityType.PriorityOutput3:
				idx0 = 10;
				break;
			case BLBehaviourLibraryCountryside.PriorityType.PriorityOutput1:
				idx0 = 8;
				break;
			case BLBehaviourLibraryCountryside.PriorityType.PriorityOutput2:
				idx0 = 9;
				break;
			// Unknown or any unlisted value fails at once without ticking a branch; init0 stays
			// true so the next tick asks the agent again.
			case BLBehaviourLibraryCountryside.PriorityType.Unknown:
				return BehaveResult.Failure;
			default:
				return BehaveResult.Failure;
		}
		}
		// Failure is the default when idx0 matches no case.
		BehaveResult tickres = BehaveResult.Failure;
		switch (idx0)
		{
			case 10:
				tickres = Tick10(agent, sender, data);
				break;
			case 8:
				tickres = Tick8(agent, sender, data);
				break;
			case 9:
				tickres = Tick9(agent, sender, data);
				break;
		}
		// Example: the agent answers PriorityOutput1, so idx0 is 8 and Tick8 runs; it returns
		// Running, init0 becomes false, and later ticks skip the selection and run Tick8 until it
		// finishes, after which Reset0 rearms the choice.
		switch (tickres)
		{
			case BehaveResult.Success: 
				Reset0(agent, sender, data);
				return BehaveResult.Success;
			case BehaveResult.Failure:
				Reset0(agent, sender, data);
				return BehaveResult.Failure;
			case BehaveResult.Running:
				init0 = false;
				return BehaveResult.Running;
		}
		return BehaveResult.Failure;
	}

	/// <summary>
	/// Resets the selector and then every branch; each branch reset returns at once unless that
	/// branch ran, and since idx0 cannot change between resets, only the chosen branch does any
	/// work.
	/// </summary>
	private void Reset0(IAgent agent, Tree sender, object data)
	{
		// This guard makes the second reset a no-op when Tick0 has reset itself and Tick then
		// calls Reset, so no leaf gets ResetAgent twice.
		if (!rst0) return;
		init0 = true;
		idx0 = 0;
		Reset10(agent, sender, data);
		Reset8(agent, sender, data);
		Reset9(agent, sender, data);
		rst0 = false;
	}

	/// <summary>
	/// Leaf: StartAnimation (id 7) with the string Idle_1 and float 0; first step of the Tick8
	/// sequence.
	/// </summary>
	private BehaveResult Tick1(IAgent agent, Tree sender, object data)
	{
		rst1 = true;
		BehaveResult result = sender.TickAgent(agent, 7/*StartAnimation*/, init1, sender, 
			"Idle_1"
			, 0f
			, data);
		// Recorded on the sender after the call, so the sender's last-ticked value names the leaf
		// that just ran.
		sender.LastTickedAction = 7/*StartAnimation*/;
		// A finished leaf starts with init true next time; a Running one continues without
		// re-init. Reset1 also sets it true, so both paths agree.
		init1 = (result != BehaveResult.Running);
		switch(result)
		{
			case BehaveResult.Success:
				Reset1(agent, sender, data);
				return BehaveResult.Success;
			case BehaveResult.Failure:
				Reset1(agent, sender, data);
				return BehaveResult.Failure;
		}
		// Running is passed up with no reset, keeping the handler's state for the next tick.
		return BehaveResult.Running;
	}

	/// <summary>
	/// Calls ResetAgent with the same id, string and float as the tick so the reset handler sees
	/// matching arguments.
	/// </summary>
	private void Reset1(IAgent agent, Tree sender, object data)
	{
		if (!rst1) return;
		init1 = true;
		sender.ResetAgent(agent, 7/*StartAnimation*/, sender, "Idle_1", 0f, data);
		rst1 = false;
	}

	/// <summary>
	/// Duration decorator (id 14, float 1) wrapping Tick3. The decorator's own result steers the
	/// node: Success lets the child's final result end it, Failure ends it with Success, and
	/// Running keeps it Running whatever the child returns.
	/// </summary>
	private BehaveResult Tick2(IAgent agent, Tree sender, object data)
	{
		rst2 = true;
		BehaveResult result = sender.TickAgent(agent, 14/*Duration*/, init2, sender, 
			string.Empty
			, 1f
			, data);
		sender.LastTickedDecorator = 14/*Duration*/;
		switch (result)
		{
			case BehaveResult.Success:
				// Decorator reported Success: the child is ticked once more and a final child
				// result ends the node; a Running child keeps it Running with init2 false.
				switch (Tick3(agent, sender, data))
				{
					case BehaveResult.Success:
						Reset2(agent, sender, data);
						return BehaveResult.Success;
					case BehaveResult.Failure:
						Reset2(agent, sender, data);
						return BehaveResult.Failure;
				}
				init2 = false;
				return BehaveResult.Running;
			// A failing decorator maps to Success, so the parent sequence Tick8 counts this step
			// as done rather than failing.
			case BehaveResult.Failure:
				Reset2(agent, sender, data);
				return BehaveResult.Success;
		}
		// Decorator still Running: the child is ticked and, if it finishes, it has already reset
		// itself and starts again with init on the next tick; its result is not passed up. If
		// RandomRotate succeeds every tick, it is re-initialised every tick while the decorator
		// runs.
		switch (Tick3(agent, sender, data))
		{
			case BehaveResult.Success:
			case BehaveResult.Failure:
				Reset3(agent, sender, data);
				break;
		}
		// Set only on the Running paths, so the decorator gets init true only on its first tick
		// after a reset.
		init2 = false;
		return BehaveResult.Running;
	}

	/// <summary>
	/// Resets the decorator and then its child; the child reset does nothing if Tick3 already reset
	/// itself.
	/// </summary>
	private void Reset2(IAgent agent, Tree sender, object data)
	{
		if (!rst2) return;
		init2 = true;
		sender.ResetAgent(agent, 14/*Duration*/, sender, string.Empty, 1f, data);
		Reset3(agent, sender, data);
		rst2 = false;
	}

	/// <summary>
	/// Leaf: RandomRotate (id 9) with empty string and float 0, run under the Tick2 decorator.
	/// </summary>
	private BehaveResult Tick3(IAgent agent, Tree sender, object data)
	{
		rst3 = true;
		BehaveResult result = sender.TickAgent(agent, 9/*RandomRotate*/, init3, sender, 
			string.Empty
			, 0f
			, data);
		sender.LastTickedAction = 9/*RandomRotate*/;
		init3 = (result != BehaveResult.Running);
		switch(result)
		{
			case BehaveResult.Success:
				Reset3(agent, sender, data);
				return BehaveResult.Success;
			case BehaveResult.Failure:
				Reset3(agent, sender, data);
				return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	private void Reset3(IAgent agent, Tree sender, object data)
	{
		if (!rst3) return;
		init3 = true;
		sender.ResetAgent(agent, 9/*RandomRotate*/, sender, string.Empty, 0f, data);
		rst3 = false;
	}

	/// <summary>
	/// Leaf: StartAnimation with the string Walk; first step of the walk sequence.
	/// </summary>
	private BehaveResult Tick4(IAgent agent, Tree sender, object data)
	{
		rst4 = true;
		BehaveResult result = sender.TickAgent(agent, 7/*StartAnimation*/, init4, sender, 
			"Walk"
			, 0f
			, data);
		sender.LastTickedAction = 7/*StartAnimation*/;
		init4 = (result != BehaveResult.Running);
		switch(result)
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
		if (!rst4) return;
		init4 = true;
		sender.ResetAgent(agent, 7/*StartAnimation*/, sender, "Walk", 0f, data);
		rst4 = false;
	}

	/// <summary>
	/// Duration decorator with float 1.5 over Tick6; same result mapping as Tick2, so a decorator
	/// Failure still counts as Success for Tick9.
	/// </summary>
	private BehaveResult Tick5(IAgent agent, Tree sender, object data)
	{
		rst5 = true;
		BehaveResult result = sender.TickAgent(agent, 14/*Duration*/, init5, sender, 
			string.Empty
			, 1.5f
			, data);
		sender.LastTickedDecorator = 14/*Duration*/;
		switch (result)
		{
			case BehaveResult.Success:
				switch (Tick6(agent, sender, data))
				{
					case BehaveResult.Success:
						Reset5(agent, sender, data);
						return BehaveResult.Success;
					case BehaveResult.Failure:
						Reset5(agent, sender, data);
						return BehaveResult.Failure;
				}
				init5 = false;
				return BehaveResult.Running;
			case BehaveResult.Failure:
				Reset5(agent, sender, data);
				return BehaveResult.Success;
		}
		switch (Tick6(agent, sender, data))
		{
			case BehaveResult.Success:
			case BehaveResult.Failure:
				Reset6(agent, sender, data);
				break;
		}
		init5 = false;
		return BehaveResult.Running;
	}

	private void Reset5(IAgent agent, Tree sender, object data)
	{
		if (!rst5) return;
		init5 = true;
		sender.ResetAgent(agent, 14/*Duration*/, sender, string.Empty, 1.5f, data);
		Reset6(agent, sender, data);
		rst5 = false;
	}

	/// <summary>
	/// Leaf: WalkRandomDir (id 8) with empty string and float 0.2, run under the Tick5 decorator.
	/// </summary>
	private BehaveResult Tick6(IAgent agent, Tree sender, object data)
	{
		rst6 = true;
		BehaveResult result = sender.TickAgent(agent, 8/*WalkRandomDir*/, init6, sender, 
			string.Empty
			, 0.2f
			, data);
		sender.LastTickedAction = 8/*WalkRandomDir*/;
		init6 = (result != BehaveResult.Running);
		switch(result)
		{
			case BehaveResult.Success:
				Reset6(agent, sender, data);
				return BehaveResult.Success;
			case BehaveResult.Failure:
				Reset6(agent, sender, data);
				return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	private void Reset6(IAgent agent, Tree sender, object data)
	{
		if (!rst6) return;
		init6 = true;
		sender.ResetAgent(agent, 8/*WalkRandomDir*/, sender, string.Empty, 0.2f, data);
		rst6 = false;
	}

	/// <summary>
	/// Leaf: Stop (id 3), last step of the walk sequence; its state is separate from Tick11, which
	/// uses the same id.
	/// </summary>
	private BehaveResult Tick7(IAgent agent, Tree sender, object data)
	{
		rst7 = true;
		BehaveResult result = sender.TickAgent(agent, 3/*Stop*/, init7, sender, string.Empty, 0f, data);
		sender.LastTickedAction = 3/*Stop*/;
		init7 = (result != BehaveResult.Running);
		switch(result)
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
		if (!rst7) return;
		init7 = true;
		sender.ResetAgent(agent, 3/*Stop*/, sender, string.Empty, 0f, data);
		rst7 = false;
	}

	/// <summary>
	/// Sequence over Tick1 then Tick2 that advances at most one child per tick: a child's Success
	/// bumps idx8 and returns Running, so the next child starts on the following tick. Failure of
	/// either child fails the whole sequence and resets it.
	/// </summary>
	private BehaveResult Tick8(IAgent agent, Tree sender, object data)
	{
		rst8 = true;
		BehaveResult result = BehaveResult.Failure;
		switch (idx8)
		{
			case 0:
				result = Tick1(agent, sender, data);
				break;
			case 1:
				result = Tick2(agent, sender, data);
				break;
			// An index past the last child ends the sequence with Success after resetting it.
			default:
				Reset8(agent, sender, data);
				return BehaveResult.Success;
		}
		switch (result)
		{
			case BehaveResult.Success:
				// Example: idx8 is 0, Tick1 succeeds, idx8 becomes 1 and Running is returned;
				// later Tick2 succeeds, idx8 becomes 2, which reaches the child count of 2, so the
				// sequence resets and succeeds.
				if (++idx8 >= 2)
				{
					Reset8(agent, sender, data);
					return BehaveResult.Success;
				}
				return BehaveResult.Running;
			case BehaveResult.Failure:
				Reset8(agent, sender, data);
				return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	/// <summary>
	/// Rewinds to the first child and resets both children; each child reset only acts if that
	/// child ran.
	/// </summary>
	private void Reset8(IAgent agent, Tree sender, object data)
	{
		if (!rst8) return;
		idx8 = 0;
		Reset1(agent, sender, data);
		Reset2(agent, sender, data);
		rst8 = false;
	}

	/// <summary>
	/// Walk sequence over Tick4, Tick5 and Tick7, one child per tick as in Tick8.
	/// </summary>
	private BehaveResult Tick9(IAgent agent, Tree sender, object data)
	{
		rst9 = true;
		BehaveResult result = BehaveResult.Failure;
		switch (idx9)
		{
			case 0:
				result = Tick4(agent, sender, data);
				break;
			case 1:
				result = Tick5(agent, sender, data);
				break;
			case 2:
				result = Tick7(agent, sender, data);
				break;
			default:
				Reset9(agent, sender, data);
				return BehaveResult.Success;
		}
		switch (result)
		{
			case BehaveResult.Success:
				// Success of the third child takes idx9 from 2 to 3 and completes the sequence;
				// earlier successes return Running and move on.
				if (++idx9 >= 3)
				{
					Reset9(agent, sender, data);
					return BehaveResult.Success;
				}
				return BehaveResult.Running;
			case BehaveResult.Failure:
				Reset9(agent, sender, data);
				return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	/// <summary>
	/// Rewinds to Tick4 and resets all three children, which cascades through Reset5 to the
	/// WalkRandomDir leaf.
	/// </summary>
	private void Reset9(IAgent agent, Tree sender, object data)
	{
		if (!rst9) return;
		idx9 = 0;
		Reset4(agent, sender, data);
		Reset5(agent, sender, data);
		Reset7(agent, sender, data);
		rst9 = false;
	}

	/// <summary>
	/// Idle sequence over Tick11 (Stop), Tick15 (animation choice) and Tick16 (Wait), one child per
	/// tick.
	/// </summary>
	private BehaveResult Tick10(IAgent agent, Tree sender, object data)
	{
		rst10 = true;
		BehaveResult result = BehaveResult.Failure;
		switch (idx10)
		{
			case 0:
				result = Tick11(agent, sender, data);
				break;
			case 1:
				result = Tick15(agent, sender, data);
				break;
			case 2:
				result = Tick16(agent, sender, data);
				break;
			default:
				Reset10(agent, sender, data);
				return BehaveResult.Success;
		}
		switch (result)
		{
			case BehaveResult.Success:
				// Only Wait succeeding ends the idle sequence; a failure at any step resets it and
				// fails the root branch.
				if (++idx10 >= 3)
				{
					Reset10(agent, sender, data);
					return BehaveResult.Success;
				}
				return BehaveResult.Running;
			case BehaveResult.Failure:
				Reset10(agent, sender, data);
				return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	/// <summary>
	/// Resets the two leaves and the nested selector Tick15, which in turn resets its animation
	/// leaves.
	/// </summary>
	private void Reset10(IAgent agent, Tree sender, object data)
	{
		if (!rst10) return;
		idx10 = 0;
		Reset11(agent, sender, data);
		Reset15(agent, sender, data);
		Reset16(agent, sender, data);
		rst10 = false;
	}

	/// <summary>
	/// Leaf: Stop, first step of the idle sequence; init11 and rst11 are separate from Tick7's
	/// state even though both use id 3.
	/// </summary>
	private BehaveResult Tick11(IAgent agent, Tree sender, object data)
	{
		rst11 = true;
		BehaveResult result = sender.TickAgent(agent, 3/*Stop*/, init11, sender, string.Empty, 0f, data);
		sender.LastTickedAction = 3/*Stop*/;
		init11 = (result != BehaveResult.Running);
		switch(result)
		{
			case BehaveResult.Success:
				Reset11(agent, sender, data);
				return BehaveResult.Success;
			case BehaveResult.Failure:
				Reset11(agent, sender, data);
				return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	private void Reset11(IAgent agent, Tree sender, object data)
	{
		if (!rst11) return;
		init11 = true;
		sender.ResetAgent(agent, 3/*Stop*/, sender, string.Empty, 0f, data);
		rst11 = false;
	}

	/// <summary>
	/// Leaf: StartAnimation with Idle_1, taken when the nested selector answers PriorityOutput1;
	/// its state is separate from Tick1, which passes the same string.
	/// </summary>
	private BehaveResult Tick12(IAgent agent, Tree sender, object data)
	{
		rst12 = true;
		BehaveResult result = sender.TickAgent(agent, 7/*StartAnimation*/, init12, sender, 
			"Idle_1"
			, 0f
			, data);
		sender.LastTickedAction = 7/*StartAnimation*/;
		init12 = (result != BehaveResult.Running);
		switch(result)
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
		if (!rst12) return;
		init12 = true;
		sender.ResetAgent(agent, 7/*StartAnimation*/, sender, "Idle_1", 0f, data);
		rst12 = false;
	}

	/// <summary>
	/// Leaf: StartAnimation with Idle_2, taken for PriorityOutput2.
	/// </summary>
	private BehaveResult Tick13(IAgent agent, Tree sender, object data)
	{
		rst13 = true;
		BehaveResult result = sender.TickAgent(agent, 7/*StartAnimation*/, init13, sender, 
			"Idle_2"
			, 0f
			, data);
		sender.LastTickedAction = 7/*StartAnimation*/;
		init13 = (result != BehaveResult.Running);
		switch(result)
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
		if (!rst13) return;
		init13 = true;
		sender.ResetAgent(agent, 7/*StartAnimation*/, sender, "Idle_2", 0f, data);
		rst13 = false;
	}

	/// <summary>
	/// Leaf: StartAnimation with Eat, taken for PriorityOutput3.
	/// </summary>
	private BehaveResult Tick14(IAgent agent, Tree sender, object data)
	{
		rst14 = true;
		BehaveResult result = sender.TickAgent(agent, 7/*StartAnimation*/, init14, sender, 
			"Eat"
			, 0f
			, data);
		sender.LastTickedAction = 7/*StartAnimation*/;
		init14 = (result != BehaveResult.Running);
		switch(result)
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
		if (!rst14) return;
		init14 = true;
		sender.ResetAgent(agent, 7/*StartAnimation*/, sender, "Eat", 0f, data);
		rst14 = false;
	}

	/// <summary>
	/// Nested priority selector with the same scheme as Tick0, but passing priority ids in the
	/// order 0, 1, 2 and mapping them to leaves 12, 13 and 14. The choice is made once per run and
	/// kept while the chosen animation leaf returns Running.
	/// </summary>
	private BehaveResult Tick15(IAgent agent, Tree sender, object data)
	{
		rst15 = true;
		if (init15)
		{
		switch ((BLBehaviourLibraryCountryside.PriorityType)agent.SelectTopPriority(sender, 0/*Priority.PriorityOutput1*/,1/*Priority.PriorityOutput2*/,2/*Priority.PriorityOutput3*/))
		{
			case BLBehaviourLibraryCountryside.PriorityType.PriorityOutput1:
				idx15 = 12;
				break;
			case BLBehaviourLibraryCountryside.PriorityType.PriorityOutput2:
				idx15 = 13;
				break;
			case BLBehaviourLibraryCountryside.PriorityType.PriorityOutput3:
				idx15 = 14;
				break;
			case BLBehaviourLibraryCountryside.PriorityType.Unknown:
				return BehaveResult.Failure;
			default:
				return BehaveResult.Failure;
		}
		}
		BehaveResult tickres = BehaveResult.Failure;
		switch (idx15)
		{
			// The index values match the leaf node numbers; an index with no case leaves tickres
			// at Failure.
			case 12/*Idle_1*/:
				tickres = Tick12(agent, sender, data);
				break;
			case 13/*Idle_2*/:
				tickres = Tick13(agent, sender, data);
				break;
			case 14/*Eat*/:
				tickres = Tick14(agent, sender, data);
				break;
		}
		switch (tickres)
		{
			case BehaveResult.Success: 
				Reset15(agent, sender, data);
				return BehaveResult.Success;
			case BehaveResult.Failure:
				Reset15(agent, sender, data);
				return BehaveResult.Failure;
			// Clearing init15 keeps the chosen leaf on later ticks instead of asking the agent
			// again mid-animation.
			case BehaveResult.Running:
				init15 = false;
				return BehaveResult.Running;
		}
		return BehaveResult.Failure;
	}

	/// <summary>
	/// Clears the choice and resets all three animation leaves; only the one that was chosen can
	/// have run since the last reset.
	/// </summary>
	private void Reset15(IAgent agent, Tree sender, object data)
	{
		if (!rst15) return;
		init15 = true;
		idx15 = 0;
		Reset12(agent, sender, data);
		Reset13(agent, sender, data);
		Reset14(agent, sender, data);
		rst15 = false;
	}

	/// <summary>
	/// Leaf: Wait (id 1) with empty string and float 4; last step of the idle sequence.
	/// </summary>
	private BehaveResult Tick16(IAgent agent, Tree sender, object data)
	{
		rst16 = true;
		BehaveResult result = sender.TickAgent(agent, 1/*Wait*/, init16, sender, string.Empty, 4f, data);
		sender.LastTickedAction = 1/*Wait*/;
		init16 = (result != BehaveResult.Running);
		switch(result)
		{
			case BehaveResult.Success:
				Reset16(agent, sender, data);
				return BehaveResult.Success;
			case BehaveResult.Failure:
				Reset16(agent, sender, data);
				return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	private void Reset16(IAgent agent, Tree sender, object data)
	{
		if (!rst16) return;
		init16 = true;
		// Same id, string and float as the tick, so a full-form reset handler also receives 4 as
		// floatParameter.
		sender.ResetAgent(agent, 1/*Wait*/, sender, string.Empty, 4f, data);
		rst16 = false;
	}
}
