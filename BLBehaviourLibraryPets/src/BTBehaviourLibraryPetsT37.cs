/*
 * Runs one fixed behaviour tree as a hand-unrolled state machine: Tick stores the agent and data,
 * walks the node methods from Tick0 down, and then clears them again. The root sequence ticks a
 * stop action, then a start-animation action with the string "Fly", then an inner sequence. That
 * inner sequence holds a 0.2 Duration decorator around EvadeTargetAction and a 0.5 IfRandom
 * decorator around a two-way random selector. Every leaf reaches its behaviour through
 * sender.TickAgent and sender.ResetAgent, which dispatch by id to delegates registered with the
 * Set*Forward methods or fall back to sender.ActiveAgent. Per-node idx, init and rst fields keep
 * progress between ticks, so a Running node resumes where it stopped, and Reset rewinds them,
 * deferred while a tick is in progress.
 */
using System;
using Behave.Runtime;

//This is file is generated. Changes to this file may cause incorrect behavior and will be lost if the code is regenerated.
public class BTBehaviourLibraryPetsT37 : Tree
{
    //Blackboard fields
	private float activeFloatParameter = 0f;
	/// <summary>
	/// Agent passed to Tick, exposed through ActiveAgent only while Tick0 runs; Tick and Reset set
	/// it back to null afterwards.
	/// </summary>
	private IAgent activeAgent = null;
	/// <summary>
	/// Data object passed to Tick or Reset, held only for the duration of that call and read
	/// through ActiveData.
	/// </summary>
	private object activeData = null;
    private Tree activeReferenceTree = null;
	/// <summary>
	/// Records Resources.Time at the start of each Tick call.
	/// </summary>
	private float lastTickTime = 0;

    /// <summary>
    /// Integer form of whichever last ticked action or decorator was set most recently, since both
    /// the LastTickedAction and LastTickedDecorator setters write it.
    /// </summary>
    private int lastTicked = 0;
    /// <summary>
    /// True while Tick is inside Tick0; Reset checks it so a reset requested during a tick is
    /// postponed instead of rewinding node state in the middle of the walk.
    /// </summary>
    private bool tickActive = false;
    /// <summary>
    /// Set by Reset when it is called during a tick; Tick checks it after the walk finishes and
    /// then performs the reset, and Reset clears it.
    /// </summary>
    private bool resetRequest = false;
    /// <summary>
    /// Copy of the init argument of the most recent TickAgent call.
    /// </summary>
    private bool init = true;

	//Agent instances
	private TickForward AIFStop = null;
	/// <summary>
	/// Each action id has up to three delegates. The AIF init forward is consulted by TickAgent
	/// only when its init argument is true, the ATF tick forward replaces the agent's own Tick, and
	/// the ARF reset forward is used by ResetAgent. A null entry makes TickAgent or ResetAgent fall
	/// back to sender.ActiveAgent.
	/// </summary>
	private TickForward ATFStop = null;
	private ResetForward ARFStop = null;
	private TickForward AIFStartAnimation = null;
	private TickForward ATFStartAnimation = null;
	private ResetForward ARFStartAnimation = null;
	private TickForward AIFEvadeTarget = null;
	private TickForward ATFEvadeTarget = null;
	private ResetForward ARFEvadeTarget = null;
	private TickForward AIFFlyRandomDir = null;
	private TickForward ATFFlyRandomDir = null;
	private ResetForward ARFFlyRandomDir = null;
	private TickForward AIFFlyRandomDirHorisontal = null;
	private TickForward ATFFlyRandomDirHorisontal = null;
	private ResetForward ARFFlyRandomDirHorisontal = null;

	//Decorator instances
	private TickForward DIFDuration = null;
	/// <summary>
	/// Decorator ids use the same three-delegate scheme through the DIF, DTF and DRF fields, filled
	/// by the Set*Forward methods.
	/// </summary>
	private TickForward DTFDuration = null;
	private ResetForward DRFDuration = null;
	private TickForward DIFIfRandom = null;
	private TickForward DTFIfRandom = null;
	private ResetForward DRFIfRandom = null;

	/// <summary>
	/// Primary constructor: puts all per-tree state into its starting values and calls Core.Init
	/// and the base Init for the agent. When reflectAgent is true, it then binds forwards from the
	/// agent.
	/// </summary>
	internal BTBehaviourLibraryPetsT37(Behave.Runtime.IAgent agent, bool reflectAgent)
	{

        activeComponent = -1;
        activeID = -1;
        activeStringParameter = string.Empty;
        activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
        lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
        lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
        	// Every node init flag starts true, so the first TickAgent call for each leaf or
        	// decorator is treated as a fresh start; the field initializers give the same values.
        	init1 = true;

        	init2 = true;

        	init4 = true;

        	init5 = true;

        	init6 = true;

        	init7 = true;

        	init8 = true;

        	init9 = true;

        	init10 = true;

        	init11 = true;


        Core.Init();

        if(resetRequest)
        {

        }

    	Init(agent);
        if (reflectAgent)
        {
            // ReflectForwards returns at once for a null target, so constructing with a null agent
            // binds no forwards here.
            ReflectForwards(agent);
        }
	}
	/// <summary>
	/// Convenience constructor that always reflects forwards from the agent.
	/// </summary>
	internal BTBehaviourLibraryPetsT37(Behave.Runtime.IAgent agent) : this(agent, true)
	{
	}


    /// <summary>
    /// Index of the node method that most recently began a tick (0 to 11), or -1 before any tick;
    /// set by SetActiveComponent and left unchanged by Reset.
    /// </summary>
    private int activeComponent = -1;
    /// <summary>
    /// Id currently being dispatched by TickAgent or ResetAgent, or -1 when neither is running;
    /// both methods set it back to -1 on every path.
    /// </summary>
    private int activeID = -1;
    private string activeStringParameter = string.Empty;
    private BLBehaviourLibraryPets.ContextType activeContext = BLBehaviourLibraryPets.ContextType.Unknown;

    private BLBehaviourLibraryPets.ActionType lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
    private BLBehaviourLibraryPets.DecoratorType lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;

    /// <summary>
    /// Per-node init flags passed to TickAgent: true on a node's first tick after a reset, false
    /// while it keeps returning Running. Nodes 0 and 3 are sequences and have no flag.
    /// </summary>
    private bool init1 = true;
    private bool init2 = true;
    private bool init4 = true;
    private bool init5 = true;
    private bool init6 = true;
    private bool init7 = true;
    private bool init8 = true;
    private bool init9 = true;
    private bool init10 = true;
    private bool init11 = true;

	/// <summary>
	/// Builds a tree without an agent: only Core.Init runs, so no forwards are registered and the
	/// base Init is not called.
	/// </summary>
	internal BTBehaviourLibraryPetsT37()
	{
    	Core.Init();
	}

	public override System.Type LibraryActions
    {
		get { return typeof(BLBehaviourLibraryPets.ActionType); }
	}
    //Forced change to the tree's active context.
	public override int ActiveContext
    {
        // Write-only; Reset sets the context back to Unknown.
        set { activeContext = (BLBehaviourLibraryPets.ContextType)value; }
	}
	public override float Frequency
    {
		get { return 3; }
	}
	public override string ActiveStringParameter
    {
		get { return activeStringParameter; }
	}
	public override float ActiveFloatParameter
    {
		get { return activeFloatParameter; }
	}
	public override Behave.Runtime.IAgent ActiveAgent
    {
		get { return activeAgent; }
	}
    public override object ActiveData
    {
        get { return activeData; }
    }
    public override int LastTickedAction
    {
        // Records the action a node just ticked, both as the typed enum and as the shared
        // lastTicked integer.
        set { lastTickedAction = (BLBehaviourLibraryPets.ActionType)value; lastTicked = (int)lastTickedAction; }
    }
    public override int LastTickedDecorator
    {
        set { lastTickedDecorator = (BLBehaviourLibraryPets.DecoratorType)value; lastTicked = (int)lastTickedDecorator; }
    }
    public override string Name
    {
        get { return "FLYING/DragonSpecialActionFly"; }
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

	/// <summary>
	/// Always reports true; assignments are ignored.
	/// </summary>
	public override bool Plugged
    {
		get { return true; }
        set { }
	}

    /// <summary>
    /// Marks node id as the one being ticked and clears activeReferenceTree, which nothing in this
    /// tree assigns a non-null value.
    /// </summary>
    private void SetActiveComponent(int id)
    {
        activeComponent = id;
        object o = id;
        activeReferenceTree = null;
    }

    /// <summary>
    /// Entry point for one evaluation: stores agent and data for the walk, evaluates the root
    /// through Tick0 with the given sender, and clears them again. The root returns Success once
    /// all three children have succeeded, Failure when any of them fails, and otherwise Running.
    /// </summary>
    public override Behave.Runtime.BehaveResult Tick(Behave.Runtime.IAgent agent, Tree sender ,object data)
    {
		tickActive = true;
    	activeAgent = agent;
    	activeData = data;
    	lastTickTime = Resources.Time;
    	// The node methods call sender.TickAgent and read sender.ActiveAgent, so leaves are
    	// dispatched through the sender tree, which need not be this one.
    	Behave.Runtime.BehaveResult result = Tick0(sender);
    	activeData = null;
    	activeAgent = null;
		tickActive = false;
		// A Reset requested during the walk was only recorded; it is carried out here, after
		// tickActive is false, so indices and flags are never rewound mid-walk. The returned
		// result is still the one computed before the reset.
		if (resetRequest)
		{
		    Reset(agent, sender, data);
		}
    	return result;
    }

    /// <summary>
    /// Rewinds the whole tree: Reset0 cascades to every node ticked since its last reset and calls
    /// ResetAgent for its leaves and decorators. The last ticked action, decorator and context then
    /// go back to Unknown.
    /// </summary>
    public override void Reset(Behave.Runtime.IAgent agent, Tree sender, object data)
    {
		// Called from inside a tick, the reset is only flagged, and Tick runs it on the way out.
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

	/// <summary>
	/// Dispatches one leaf or decorator tick by id. For a known id, if init is true and an init
	/// forward exists and returns Failure, the result is Failure and the tick forward is not
	/// called. Otherwise the tick forward runs if set, else sender.ActiveAgent.Tick. Example:
	/// StopAction with init true, AIFStop returning Success and ATFStop null yields
	/// sender.ActiveAgent.Tick(sender).
	/// </summary>
	public override Behave.Runtime.BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter)
	{
		Behave.Runtime.BehaveResult result = Behave.Runtime.BehaveResult.Success;
        activeID = id;
		this.init = init;
        // The string and float parameters are held only for this call, readable through
        // ActiveStringParameter and ActiveFloatParameter, and are cleared after the switch.
        activeStringParameter = stringParameter;
    	activeFloatParameter = floatParameter;
        object o = id;

        switch (id)
        {
            case (int)BLBehaviourLibraryPets.ActionType.StopAction:
            {
            	// A Running or Success result from an init forward is discarded; only Failure
            	// keeps the tick forward from running in the same call.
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
            		result = sender.ActiveAgent.Tick(sender);
            	}
            	break;
            }
            case (int)BLBehaviourLibraryPets.ActionType.StartAnimationAction:
            {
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
            }
            case (int)BLBehaviourLibraryPets.ActionType.EvadeTargetAction:
            {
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
            }
            case (int)BLBehaviourLibraryPets.ActionType.FlyRandomDirAction:
            {
            	if (init && AIFFlyRandomDir != null && AIFFlyRandomDir(sender) == Behave.Runtime.BehaveResult.Failure)
                {
            		result = Behave.Runtime.BehaveResult.Failure;
            	}
            	else if (ATFFlyRandomDir != null)
                {
            		result = ATFFlyRandomDir(sender);
            	}
            	else
                {
            		result = sender.ActiveAgent.Tick(sender);
            	}
            	break;
            }
            case (int)BLBehaviourLibraryPets.ActionType.FlyRandomDirHorisontalAction:
            {
            	if (init && AIFFlyRandomDirHorisontal != null && AIFFlyRandomDirHorisontal(sender) == Behave.Runtime.BehaveResult.Failure)
                {
            		result = Behave.Runtime.BehaveResult.Failure;
            	}
            	else if (ATFFlyRandomDirHorisontal != null)
                {
            		result = ATFFlyRandomDirHorisontal(sender);
            	}
            	else
                {
            		result = sender.ActiveAgent.Tick(sender);
            	}
            	break;
            }
            case (int)BLBehaviourLibraryPets.DecoratorType.DurationDecorator:
            {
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
            }
            case (int)BLBehaviourLibraryPets.DecoratorType.IfRandomDecorator:
            {
            	if (init && DIFIfRandom != null && DIFIfRandom(sender) == Behave.Runtime.BehaveResult.Failure)
                {
            		result = Behave.Runtime.BehaveResult.Failure;
            	}
            	else if (DTFIfRandom != null)
                {
            		result = DTFIfRandom(sender);
            	}
            	else
                {
            		result = sender.ActiveAgent.Tick(sender);
            	}
            	break;
            }
            default:
            	// Ids other than the five actions and two decorators are logged and fail.
            	Resources.LogError("Tree evaluation error: Invalid ID: " + id);
            	result = Behave.Runtime.BehaveResult.Failure;
            	break;
		}
        // Clearing after every dispatch means ActiveStringParameter and ActiveFloatParameter read
        // empty and 0 between calls.
        activeID = -1;
		activeStringParameter = string.Empty;
        activeFloatParameter = 0;
        return result;
	}

    /// <summary>
    /// Dispatches a reset by id: the registered reset forward if there is one, otherwise
    /// sender.ActiveAgent.Reset. An unknown id is not logged and also reaches the agent's Reset.
    /// </summary>
    public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter)
    {
        activeID = id;
        activeStringParameter = stringParameter;
        activeFloatParameter = floatParameter;
        object o = id;


        switch (id)
        {
            case (int)BLBehaviourLibraryPets.ActionType.StopAction:
            {
                // With a reset forward present, the method returns early after clearing activeID
                // only.
                if (ARFStop != null)
                {
                    ARFStop(sender);
                    activeID = -1;
                    return;
                }
                break;
            }
            case (int)BLBehaviourLibraryPets.ActionType.StartAnimationAction:
            {
                if (ARFStartAnimation != null)
                {
                    ARFStartAnimation(sender);
                    activeID = -1;
                    return;
                }
                break;
            }
            case (int)BLBehaviourLibraryPets.ActionType.EvadeTargetAction:
            {
                if (ARFEvadeTarget != null)
                {
                    ARFEvadeTarget(sender);
                    activeID = -1;
                    return;
                }
                break;
            }
            case (int)BLBehaviourLibraryPets.ActionType.FlyRandomDirAction:
            {
                if (ARFFlyRandomDir != null)
                {
                    ARFFlyRandomDir(sender);
                    activeID = -1;
                    return;
                }
                break;
            }
            case (int)BLBehaviourLibraryPets.ActionType.FlyRandomDirHorisontalAction:
            {
                if (ARFFlyRandomDirHorisontal != null)
                {
                    ARFFlyRandomDirHorisontal(sender);
                    activeID = -1;
                    return;
                }
                break;
            }
            case (int)BLBehaviourLibraryPets.DecoratorType.DurationDecorator:
            {
                if (DRFDuration != null)
                {
                    DRFDuration(sender);
                    activeID = -1;
                    return;
                }
                break;
            }
            case (int)BLBehaviourLibraryPets.DecoratorType.IfRandomDecorator:
            {
                if (DRFIfRandom != null)
                {
                    DRFIfRandom(sender);
                    activeID = -1;
                    return;
                }
                break;
            }
        }
        sender.ActiveAgent.Reset(sender);
        activeID = -1;
        activeStringParameter = string.Empty;
        activeFloatParameter = 0;
    }

    /// <summary>
    /// Registers the init forward for an action or decorator id, and returns false and stores
    /// nothing for any other id. Passing null removes the forward, so TickAgent skips the init
    /// check for that id.
    /// </summary>
    public override bool SetInitForward(int id, TickForward init)
    {
        object o = id;
        switch (id)
        {
            case (int)BLBehaviourLibraryPets.ActionType.StopAction:
            {
                AIFStop = init;
                break;
            }
            case (int)BLBehaviourLibraryPets.ActionType.StartAnimationAction:
            {
                AIFStartAnimation = init;
                break;
            }
            case (int)BLBehaviourLibraryPets.ActionType.EvadeTargetAction:
            {
                AIFEvadeTarget = init;
                break;
            }
            case (int)BLBehaviourLibraryPets.ActionType.FlyRandomDirAction:
            {
                AIFFlyRandomDir = init;
                break;
            }
            case (int)BLBehaviourLibraryPets.ActionType.FlyRandomDirHorisontalAction:
            {
                AIFFlyRandomDirHorisontal = init;
                break;
            }
            case (int)BLBehaviourLibraryPets.DecoratorType.DurationDecorator:
            {
                DIFDuration = init;
                break;
            }
            case (int)BLBehaviourLibraryPets.DecoratorType.IfRandomDecorator:
            {
                DIFIfRandom = init;
                break;
            }
            default: return false;
        }
        return true;
    }

    /// <summary>
    /// Same id mapping as SetInitForward, for tick forwards; a null tick forward makes TickAgent
    /// fall back to sender.ActiveAgent.Tick.
    /// </summary>
    public override bool SetTickForward(int id, TickForward tick)
    {
        object o = id;
        switch (id)
        {
            case (int)BLBehaviourLibraryPets.ActionType.StopAction:
            {
                ATFStop = tick;
                break;
            }
            case (int)BLBehaviourLibraryPets.ActionType.StartAnimationAction:
            {
                ATFStartAnimation = tick;
                break;
            }
            case (int)BLBehaviourLibraryPets.ActionType.EvadeTargetAction:
            {
                ATFEvadeTarget = tick;
                break;
            }
            case (int)BLBehaviourLibraryPets.ActionType.FlyRandomDirAction:
            {
                ATFFlyRandomDir = tick;
                break;
            }
            case (int)BLBehaviourLibraryPets.ActionType.FlyRandomDirHorisontalAction:
            {
                ATFFlyRandomDirHorisontal = tick;
                break;
            }
            case (int)BLBehaviourLibraryPets.DecoratorType.DurationDecorator:
            {
                DTFDuration = tick;
                break;
            }
            case (int)BLBehaviourLibraryPets.DecoratorType.IfRandomDecorator:
            {
                DTFIfRandom = tick;
                break;
            }
            default: return false;
        }
        return true;
    }

    /// <summary>
    /// Same id mapping, for reset forwards; with none set, ResetAgent calls
    /// sender.ActiveAgent.Reset.
    /// </summary>
    public override bool SetResetForward(int id, ResetForward reset)
    {
        object o = id;
        switch (id)
        {
            case (int)BLBehaviourLibraryPets.ActionType.StopAction:
            {
                ARFStop = reset;
                break;
            }
            case (int)BLBehaviourLibraryPets.ActionType.StartAnimationAction:
            {
                ARFStartAnimation = reset;
                break;
            }
            case (int)BLBehaviourLibraryPets.ActionType.EvadeTargetAction:
            {
                ARFEvadeTarget = reset;
                break;
            }
            case (int)BLBehaviourLibraryPets.ActionType.FlyRandomDirAction:
            {
                ARFFlyRandomDir = reset;
                break;
            }
            case (int)BLBehaviourLibraryPets.ActionType.FlyRandomDirHorisontalAction:
            {
                ARFFlyRandomDirHorisontal = reset;
                break;
            }
            case (int)BLBehaviourLibraryPets.DecoratorType.DurationDecorator:
            {
                DRFDuration = reset;
                break;
            }
            case (int)BLBehaviourLibraryPets.DecoratorType.IfRandomDecorator:
            {
                DRFIfRandom = reset;
                break;
            }
            default: return false;
        }
        return true;
    }
    /// <summary>
    /// For each of the seven ids, hands the target, the id and its enum name to the base
    /// ReflectForwards overload; a null target does nothing.
    /// </summary>
    public override void ReflectForwards(object target)
    {
        if (target != null)
        {
        	ReflectForwards(target, (int)BLBehaviourLibraryPets.ActionType.StopAction, "StopAction");
        	ReflectForwards(target, (int)BLBehaviourLibraryPets.ActionType.StartAnimationAction, "StartAnimationAction");
        	ReflectForwards(target, (int)BLBehaviourLibraryPets.ActionType.EvadeTargetAction, "EvadeTargetAction");
        	ReflectForwards(target, (int)BLBehaviourLibraryPets.ActionType.FlyRandomDirAction, "FlyRandomDirAction");
        	ReflectForwards(target, (int)BLBehaviourLibraryPets.ActionType.FlyRandomDirHorisontalAction, "FlyRandomDirHorisontalAction");
        	ReflectForwards(target, (int)BLBehaviourLibraryPets.DecoratorType.DurationDecorator, "DurationDecorator");
        	ReflectForwards(target, (int)BLBehaviourLibraryPets.DecoratorType.IfRandomDecorator, "IfRandomDecorator");
        }
    }
	//Component: Always // ID: -1
	//SelectorSequence: False Limited: False
	private int idx0 = 0;
	/// <summary>
	/// Root sequence of three children. idx0 is the child to resume, and rst0 marks that the
	/// sequence has been ticked since its last reset, which Reset0 requires before doing any work.
	/// </summary>
	private bool rst0 = false; private Behave.Runtime.BehaveResult Tick0(Tree sender)
	{
        rst0 = true; SetActiveComponent(0);

		Behave.Runtime.BehaveResult s = Behave.Runtime.BehaveResult.Success;
		switch(idx0)
		{
			case 0: s = Tick1(sender); break;
			case 1: s = Tick2(sender); break;
			case 2: s = Tick3(sender); break;
			default: Reset0(sender); return Behave.Runtime.BehaveResult.Success;
		}
		switch(s)
		{
			case Behave.Runtime.BehaveResult.Success:
				// On success the sequence advances and re-enters Tick0 at once, so several
				// children can finish in one tick. Example: Tick1 and Tick2 succeed and Tick3
				// returns Running; idx0 goes 0, 1, 2, the call returns Running, and the next Tick
				// resumes directly at Tick3.
				idx0++;
				// After the third success idx0 is 3; Reset0 sets it back to 0 and resets the
				// children before Success is returned.
				if (idx0 >= 3){Reset0(sender); return Behave.Runtime.BehaveResult.Success;}
				else if (idx0 - 1 == 0){return Tick0(sender);}
				else if (idx0 - 1 == 1){return Tick0(sender);}
				return Behave.Runtime.BehaveResult.Running;
			// Any child failure fails the sequence and rewinds it, so the next Tick starts again
			// at the stop action.
			case Behave.Runtime.BehaveResult.Failure:
				Reset0(sender);
				return Behave.Runtime.BehaveResult.Failure;
			default: return Behave.Runtime.BehaveResult.Running;
		}
	}
	/// <summary>
	/// Resets the index and then each child; each child's own rst guard turns this into a no-op for
	/// children not ticked since their last reset.
	/// </summary>
	private void Reset0(Tree sender)
	{
        // Keeps a second reset from calling ResetAgent again, for example when the root has just
        // finished and rewound itself and then receives an external Reset.
        if (!rst0){return;}
		idx0 = 0;
		Reset1(sender);
		Reset2(sender);
		Reset3(sender);
		rst0 = false;
	}
	//Action: Then // ID: 22
	private bool rst1 = false;
	/// <summary>
	/// Leaf that ticks StopAction through the sender with empty parameters, passes its result up
	/// unchanged, and resets itself when it completes.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick1(Tree sender)
	{
        rst1 = true; SetActiveComponent(1);

		Behave.Runtime.BehaveResult result = sender.TickAgent((int)BLBehaviourLibraryPets.ActionType.StopAction, init1, sender, string.Empty, 0);
        // init1 becomes false only while the action is Running, so the next tick continues the
        // action instead of starting it again; any completed result makes the next call an initial
        // one.
        sender.LastTickedAction = (int)BLBehaviourLibraryPets.ActionType.StopAction; init1 = ( result != Behave.Runtime.BehaveResult.Running );

		if(result == Behave.Runtime.BehaveResult.Success) { Reset1(sender); return Behave.Runtime.BehaveResult.Success; }
		if(result == Behave.Runtime.BehaveResult.Failure) { Reset1(sender); return Behave.Runtime.BehaveResult.Failure; }
		return Behave.Runtime.BehaveResult.Running;
	}
	private void Reset1(Tree sender)
	{
        if (!rst1){return;}
		init1 = true;
        sender.ResetAgent((int)BLBehaviourLibraryPets.ActionType.StopAction, sender, string.Empty, 0);
		rst1 = false;
	}
	//Action: Then // ID: 20
	private bool rst2 = false;
	private Behave.Runtime.BehaveResult Tick2(Tree sender)
	{
        rst2 = true; SetActiveComponent(2);

		// Same leaf pattern as Tick1, for StartAnimationAction with the string parameter "Fly";
		// Reset2 passes the same parameters to ResetAgent.
		Behave.Runtime.BehaveResult result = sender.TickAgent((int)BLBehaviourLibraryPets.ActionType.StartAnimationAction, init2, sender, "Fly", 0);
        sender.LastTickedAction = (int)BLBehaviourLibraryPets.ActionType.StartAnimationAction; init2 = ( result != Behave.Runtime.BehaveResult.Running );

		if(result == Behave.Runtime.BehaveResult.Success) { Reset2(sender); return Behave.Runtime.BehaveResult.Success; }
		if(result == Behave.Runtime.BehaveResult.Failure) { Reset2(sender); return Behave.Runtime.BehaveResult.Failure; }
		return Behave.Runtime.BehaveResult.Running;
	}
	private void Reset2(Tree sender)
	{
        if (!rst2){return;}
		init2 = true;
        sender.ResetAgent((int)BLBehaviourLibraryPets.ActionType.StartAnimationAction, sender, "Fly", 0);
		rst2 = false;
	}
	//SelectorSequence: Serial Limited: False
	private int idx3 = 0;
	/// <summary>
	/// Inner sequence: the Duration-wrapped evade first, then the IfRandom branch. It follows
	/// Tick0's rules with two children, re-entering itself once so that the second child can start
	/// in the same tick the first one finishes.
	/// </summary>
	private bool rst3 = false; private Behave.Runtime.BehaveResult Tick3(Tree sender)
	{
        rst3 = true; SetActiveComponent(3);

		Behave.Runtime.BehaveResult s = Behave.Runtime.BehaveResult.Success;
		switch(idx3)
		{
			case 0: s = Tick4(sender); break;
			case 1: s = Tick6(sender); break;
			default: Reset3(sender); return Behave.Runtime.BehaveResult.Success;
		}
		switch(s)
		{
			case Behave.Runtime.BehaveResult.Success:
				idx3++;
				if (idx3 >= 2){Reset3(sender); return Behave.Runtime.BehaveResult.Success;}
				else if (idx3 - 1 == 0){return Tick3(sender);}
				return Behave.Runtime.BehaveResult.Running;
			case Behave.Runtime.BehaveResult.Failure:
				Reset3(sender);
				return Behave.Runtime.BehaveResult.Failure;
			default: return Behave.Runtime.BehaveResult.Running;
		}
	}
	private void Reset3(Tree sender)
	{
        if (!rst3){return;}
		idx3 = 0;
		Reset4(sender);
		Reset6(sender);
		rst3 = false;
	}
	//Decorator: Duration (0.2) // ID: 28
	private bool rst4 = false;
	/// <summary>
	/// Decorator node: TickAgent is called for DurationDecorator with parameter 0.2, and its result
	/// decides how child Tick5 is treated. On Success, the child's completion ends the decorator.
	/// On Failure, the decorator ends as Success without ticking the child. On Running, the child
	/// is ticked, but the decorator stays Running even if the child completes, and only the child
	/// is rewound.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick4(Tree sender)
	{
        rst4 = true; SetActiveComponent(4);

		// init4 is cleared only after a tick that returns Running, so the decorator sees init true
		// on its first call after each reset.
		Behave.Runtime.BehaveResult result = sender.TickAgent((int)BLBehaviourLibraryPets.DecoratorType.DurationDecorator, init4, sender, string.Empty, 0.2f);
        sender.LastTickedDecorator = (int)BLBehaviourLibraryPets.DecoratorType.DurationDecorator;

		switch(result)
		{
			case Behave.Runtime.BehaveResult.Success:
				switch (Tick5(sender))
				{
				case Behave.Runtime.BehaveResult.Success: Reset4(sender); return Behave.Runtime.BehaveResult.Success;
				case Behave.Runtime.BehaveResult.Failure: Reset4(sender); return Behave.Runtime.BehaveResult.Failure;
				}
				init4 = false;
				return Behave.Runtime.BehaveResult.Running;

			// A failing decorator is reported to the inner sequence as Success, so the sequence
			// moves on to the IfRandom branch.
			case Behave.Runtime.BehaveResult.Failure:
				Reset4(sender); return Behave.Runtime.BehaveResult.Success;
			// Example: EvadeTargetAction succeeds while Duration still returns Running; Reset5
			// rewinds the action and Running is returned, so the next tick starts the evade again
			// with init5 true.
			default:
				switch (Tick5(sender))
				{
				case Behave.Runtime.BehaveResult.Success: Reset5(sender); break;
				case Behave.Runtime.BehaveResult.Failure: Reset5(sender); break;
				}
				init4 = false;
				return Behave.Runtime.BehaveResult.Running;
		}
	}
	private void Reset4(Tree sender)
	{
        if (!rst4){return;}
		init4 = true;
        sender.ResetAgent((int)BLBehaviourLibraryPets.DecoratorType.DurationDecorator, sender, string.Empty, 0.2f);
		// Resetting the decorator also rewinds its child, so both start fresh on the next tick of
		// this branch.
		Reset5(sender);
		rst4 = false;
	}
	//Action: Then // ID: 9
	private bool rst5 = false;
	private Behave.Runtime.BehaveResult Tick5(Tree sender)
	{
        rst5 = true; SetActiveComponent(5);

		// EvadeTargetAction is ticked with float parameter 1 and an empty string; otherwise the
		// same leaf pattern as Tick1.
		Behave.Runtime.BehaveResult result = sender.TickAgent((int)BLBehaviourLibraryPets.ActionType.EvadeTargetAction, init5, sender, string.Empty, 1);
        sender.LastTickedAction = (int)BLBehaviourLibraryPets.ActionType.EvadeTargetAction; init5 = ( result != Behave.Runtime.BehaveResult.Running );

		if(result == Behave.Runtime.BehaveResult.Success) { Reset5(sender); return Behave.Runtime.BehaveResult.Success; }
		if(result == Behave.Runtime.BehaveResult.Failure) { Reset5(sender); return Behave.Runtime.BehaveResult.Failure; }
		return Behave.Runtime.BehaveResult.Running;
	}
	private void Reset5(Tree sender)
	{
        if (!rst5){return;}
		init5 = true;
        sender.ResetAgent((int)BLBehaviourLibraryPets.ActionType.EvadeTargetAction, sender, string.Empty, 1);
		rst5 = false;
	}
	//Decorator: IfRandom (0.5) // ID: 33
	private bool rst6 = false;
	/// <summary>
	/// Same decorator pattern as Tick4, here for IfRandomDecorator with parameter 0.5, around the
	/// selector Tick7.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick6(Tree sender)
	{
        rst6 = true; SetActiveComponent(6);

		Behave.Runtime.BehaveResult result = sender.TickAgent((int)BLBehaviourLibraryPets.DecoratorType.IfRandomDecorator, init6, sender, string.Empty, 0.5f);
        sender.LastTickedDecorator = (int)BLBehaviourLibraryPets.DecoratorType.IfRandomDecorator;

		switch(result)
		{
			case Behave.Runtime.BehaveResult.Success:
				switch (Tick7(sender))
				{
				case Behave.Runtime.BehaveResult.Success: Reset6(sender); return Behave.Runtime.BehaveResult.Success;
				case Behave.Runtime.BehaveResult.Failure: Reset6(sender); return Behave.Runtime.BehaveResult.Failure;
				}
				init6 = false;
				return Behave.Runtime.BehaveResult.Running;

			// When IfRandom fails, the branch is skipped and Success is returned, so the inner
			// sequence, and with it the root, still succeeds without any flying action.
			case Behave.Runtime.BehaveResult.Failure:
				Reset6(sender); return Behave.Runtime.BehaveResult.Success;
			default:
				switch (Tick7(sender))
				{
				case Behave.Runtime.BehaveResult.Success: Reset7(sender); break;
				case Behave.Runtime.BehaveResult.Failure: Reset7(sender); break;
				}
				init6 = false;
				return Behave.Runtime.BehaveResult.Running;
		}
	}
	private void Reset6(Tree sender)
	{
        if (!rst6){return;}
		init6 = true;
        sender.ResetAgent((int)BLBehaviourLibraryPets.DecoratorType.IfRandomDecorator, sender, string.Empty, 0.5f);
		Reset7(sender);
		rst6 = false;
	}
	//Selector: RandomExclusive
	private int idx7 = 0;
	/// <summary>
	/// Random selector over two children, nodes 8 and 10. On its first tick after a reset it asks
	/// sender.ActiveAgent.SelectTopPriority which branch to use and stores that node number in
	/// idx7.
	/// </summary>
	private bool rst7 = false; private Behave.Runtime.BehaveResult Tick7(Tree sender)
	{
        rst7 = true; SetActiveComponent(7);

        if(init7)
        {
        	// PriorityOutput1 selects the FlyRandomDirAction branch and PriorityOutput2 the
        	// FlyRandomDirHorisontalAction branch; any other value fails at once, without calling
        	// Reset7.
        	switch((BLBehaviourLibraryPets.PriorityType)sender.ActiveAgent.SelectTopPriority(sender, 0, 1, 0, 1))
            {
			case BLBehaviourLibraryPets.PriorityType.PriorityOutput1: idx7 = 8; break;
			case BLBehaviourLibraryPets.PriorityType.PriorityOutput2: idx7 = 10; break;
        default: return Behave.Runtime.BehaveResult.Failure;
        	}
        }

		Behave.Runtime.BehaveResult result = Behave.Runtime.BehaveResult.Failure;
		switch(idx7)
		{
			case 8: result = Tick8(sender); break;
			case 10: result = Tick10(sender); break;
		}
		switch(result)
		{
        case Behave.Runtime.BehaveResult.Success: Reset7(sender); return Behave.Runtime.BehaveResult.Success;
		case Behave.Runtime.BehaveResult.Failure: Reset7(sender); return Behave.Runtime.BehaveResult.Failure;
        // init7 goes false only on Running, so a running branch keeps the same choice on later
        // ticks; success or failure rewinds the selector, and the next entry asks for a new
        // priority.
        case Behave.Runtime.BehaveResult.Running: init7 = false; return Behave.Runtime.BehaveResult.Running;
		}
        return Behave.Runtime.BehaveResult.Failure;
	}
	/// <summary>
	/// idx7 goes back to 0, which matches neither branch, and both branches are rewound; because
	/// init7 is true again, a new choice is made before any branch is ticked.
	/// </summary>
	private void Reset7(Tree sender)
	{
        if (!rst7){return;}
		init7 = true;
		idx7 = 0;
		Reset8(sender);
		Reset10(sender);
		rst7 = false;
	}
	//Decorator: Duration (0.2) // ID: 28
	private bool rst8 = false;
	/// <summary>
	/// Duration decorator with parameter 0.2 around FlyRandomDirAction, handled exactly like Tick4,
	/// including Success when the decorator fails.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick8(Tree sender)
	{
        rst8 = true; SetActiveComponent(8);

		Behave.Runtime.BehaveResult result = sender.TickAgent((int)BLBehaviourLibraryPets.DecoratorType.DurationDecorator, init8, sender, string.Empty, 0.2f);
        sender.LastTickedDecorator = (int)BLBehaviourLibraryPets.DecoratorType.DurationDecorator;

		switch(result)
		{
			case Behave.Runtime.BehaveResult.Success:
				switch (Tick9(sender))
				{
				case Behave.Runtime.BehaveResult.Success: Reset8(sender); return Behave.Runtime.BehaveResult.Success;
				case Behave.Runtime.BehaveResult.Failure: Reset8(sender); return Behave.Runtime.BehaveResult.Failure;
				}
				init8 = false;
				return Behave.Runtime.BehaveResult.Running;

			case Behave.Runtime.BehaveResult.Failure:
				Reset8(sender); return Behave.Runtime.BehaveResult.Success;
			default:
				switch (Tick9(sender))
				{
				case Behave.Runtime.BehaveResult.Success: Reset9(sender); break;
				case Behave.Runtime.BehaveResult.Failure: Reset9(sender); break;
				}
				init8 = false;
				return Behave.Runtime.BehaveResult.Running;
		}
	}
	private void Reset8(Tree sender)
	{
        if (!rst8){return;}
		init8 = true;
        sender.ResetAgent((int)BLBehaviourLibraryPets.DecoratorType.DurationDecorator, sender, string.Empty, 0.2f);
		Reset9(sender);
		rst8 = false;
	}
	//Action: Then // ID: 12
	private bool rst9 = false;
	private Behave.Runtime.BehaveResult Tick9(Tree sender)
	{
        rst9 = true; SetActiveComponent(9);

		// FlyRandomDirAction is ticked with float parameter 1 and an empty string.
		Behave.Runtime.BehaveResult result = sender.TickAgent((int)BLBehaviourLibraryPets.ActionType.FlyRandomDirAction, init9, sender, string.Empty, 1);
        sender.LastTickedAction = (int)BLBehaviourLibraryPets.ActionType.FlyRandomDirAction; init9 = ( result != Behave.Runtime.BehaveResult.Running );

		if(result == Behave.Runtime.BehaveResult.Success) { Reset9(sender); return Behave.Runtime.BehaveResult.Success; }
		if(result == Behave.Runtime.BehaveResult.Failure) { Reset9(sender); return Behave.Runtime.BehaveResult.Failure; }
		return Behave.Runtime.BehaveResult.Running;
	}
	private void Reset9(Tree sender)
	{
        if (!rst9){return;}
		init9 = true;
        sender.ResetAgent((int)BLBehaviourLibraryPets.ActionType.FlyRandomDirAction, sender, string.Empty, 1);
		rst9 = false;
	}
	//Decorator: Duration (0.2) // ID: 28
	private bool rst10 = false;
	/// <summary>
	/// Duration decorator with parameter 0.2 around FlyRandomDirHorisontalAction, following the
	/// same rules as Tick8.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick10(Tree sender)
	{
        rst10 = true; SetActiveComponent(10);

		Behave.Runtime.BehaveResult result = sender.TickAgent((int)BLBehaviourLibraryPets.DecoratorType.DurationDecorator, init10, sender, string.Empty, 0.2f);
        sender.LastTickedDecorator = (int)BLBehaviourLibraryPets.DecoratorType.DurationDecorator;

		switch(result)
		{
			case Behave.Runtime.BehaveResult.Success:
				switch (Tick11(sender))
				{
				case Behave.Runtime.BehaveResult.Success: Reset10(sender); return Behave.Runtime.BehaveResult.Success;
				case Behave.Runtime.BehaveResult.Failure: Reset10(sender); return Behave.Runtime.BehaveResult.Failure;
				}
				init10 = false;
				return Behave.Runtime.BehaveResult.Running;

			case Behave.Runtime.BehaveResult.Failure:
				Reset10(sender); return Behave.Runtime.BehaveResult.Success;
			default:
				switch (Tick11(sender))
				{
				case Behave.Runtime.BehaveResult.Success: Reset11(sender); break;
				case Behave.Runtime.BehaveResult.Failure: Reset11(sender); break;
				}
				init10 = false;
				return Behave.Runtime.BehaveResult.Running;
		}
	}
	private void Reset10(Tree sender)
	{
        if (!rst10){return;}
		init10 = true;
        sender.ResetAgent((int)BLBehaviourLibraryPets.DecoratorType.DurationDecorator, sender, string.Empty, 0.2f);
		Reset11(sender);
		rst10 = false;
	}
	//Action: Then // ID: 13
	private bool rst11 = false;
	private Behave.Runtime.BehaveResult Tick11(Tree sender)
	{
        rst11 = true; SetActiveComponent(11);

		// FlyRandomDirHorisontalAction is also ticked with float parameter 1 and an empty string.
		Behave.Runtime.BehaveResult result = sender.TickAgent((int)BLBehaviourLibraryPets.ActionType.FlyRandomDirHorisontalAction, init11, sender, string.Empty, 1);
        sender.LastTickedAction = (int)BLBehaviourLibraryPets.ActionType.FlyRandomDirHorisontalAction; init11 = ( result != Behave.Runtime.BehaveResult.Running );

		if(result == Behave.Runtime.BehaveResult.Success) { Reset11(sender); return Behave.Runtime.BehaveResult.Success; }
		if(result == Behave.Runtime.BehaveResult.Failure) { Reset11(sender); return Behave.Runtime.BehaveResult.Failure; }
		return Behave.Runtime.BehaveResult.Running;
	}
	/// <summary>
	/// Reached from Reset10 and, through it, from Reset7's cascade; the rst11 guard means
	/// ResetAgent is called only if the action has been ticked since its last reset.
	/// </summary>
	private void Reset11(Tree sender)
	{
        if (!rst11){return;}
		init11 = true;
        sender.ResetAgent((int)BLBehaviourLibraryPets.ActionType.FlyRandomDirHorisontalAction, sender, string.Empty, 1);
		rst11 = false;
	}
}
