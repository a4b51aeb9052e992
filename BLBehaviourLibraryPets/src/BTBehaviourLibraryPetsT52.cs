/*
 * Runs a fixed behaviour tree for a pet agent, ticked as a single tree object. Tick enters the
 * root selector Tick0, which asks the agent's SelectTopPriority to pick one of two sequences: an
 * idle branch (stop, play "Idle", wait 2) or a walk branch (stop, play "Walk" or "Walk_2", then a
 * duration decorator of 1.5 around a random-direction walk of 0.6). Each node keeps its position
 * in idxN fields and its fresh-start state in initN flags, so a Running result resumes at the same
 * node on the next tick. Leaf nodes call TickAgent and ResetAgent on the sender, and those methods
 * dispatch by action id to delegates bound through the SetForward methods or ReflectForwards. A
 * Reset requested during a tick is deferred until the tick ends.
 */
using Behave.Runtime;
using System;

public class BTBehaviourLibraryPetsT52 : Behave.Runtime.Tree
{
    private float activeFloatParameter;
    private IAgent activeAgent;
    private object activeData;
    private Tree activeReferenceTree;
    private float lastTickTime;
    /// <summary>
    /// Shared by both LastTicked setters, so it holds whichever action or decorator id was reported
    /// most recently.
    /// </summary>
    private int lastTicked;
    /// <summary>
    /// True only while Tick is running the root; Reset reads it to decide whether to defer.
    /// </summary>
    private bool tickActive;
    /// <summary>
    /// Set when Reset arrives mid-tick; Tick checks it after the root returns and performs the
    /// reset then.
    /// </summary>
    private bool resetRequest;
    private bool init;
    /// <summary>
    /// Index of the node most recently entered through SetActiveComponent, or -1 before any tick.
    /// </summary>
    private int activeComponent = -1;
    /// <summary>
    /// Id being dispatched by TickAgent or ResetAgent; put back to -1 once each dispatch ends.
    /// </summary>
    private int activeID = -1;

    private string activeStringParameter = string.Empty;
    
    private BLBehaviourLibraryPets.ContextType activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
    private BLBehaviourLibraryPets.ActionType lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
    private BLBehaviourLibraryPets.DecoratorType lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;

    /// <summary>
    /// Per-node fresh-start flags: true means the next tick of that node begins anew (runs
    /// selection or passes init=true to the agent), false means it resumes a Running node.
    /// </summary>
    private bool init0 = true;
    private bool init2 = true;
    private bool init3 = true;
    private bool init4 = true;
    private bool init6 = true;
    private bool init7 = true;
    private bool init8 = true;
    private bool init9 = true;
    private bool init10 = true;
    private bool init11 = true;

    /// <summary>
    /// Delegates per action or decorator id: AIF/DIF run when a node starts, ATF/DTF on each tick,
    /// ARF/DRF on reset. Null entries fall back to the agent's own Tick or Reset.
    /// </summary>
    private TickForward AIFStop;
    private TickForward ATFStop;
    private ResetForward ARFStop;
    private TickForward AIFStartAnimation;
    private TickForward ATFStartAnimation;
    private ResetForward ARFStartAnimation;
    private TickForward AIFWait;
    private TickForward ATFWait;
    private ResetForward ARFWait;
    private TickForward AIFWalkRandomDir;
    private TickForward ATFWalkRandomDir;
    private ResetForward ARFWalkRandomDir;
    private TickForward DIFDuration;
    private TickForward DTFDuration;
    private ResetForward DRFDuration;

    /// <summary>
    /// With reflectAgent true, the agent itself is searched for forward methods after the base tree
    /// is bound to it.
    /// </summary>
    internal BTBehaviourLibraryPetsT52(IAgent agent, bool reflectAgent)
    {
        Core.Init();

        if (resetRequest)
        {
        }

        base.Init(agent);

        if (reflectAgent)
        {
            ReflectForwards(agent);
        }
    }
    
    internal BTBehaviourLibraryPetsT52(IAgent agent) : this(agent, true) { }
    
    /// <summary>
    /// Only initialises the runtime core; the tree is not bound to an agent and no forwards are
    /// reflected.
    /// </summary>
    internal BTBehaviourLibraryPetsT52()
    {
        Core.Init();
    }
    
    public override Type LibraryActions
    {
        get { return typeof(BLBehaviourLibraryPets.ActionType); }
    }

    public override int ActiveContext
    {
        set { activeContext = (BLBehaviourLibraryPets.ContextType)value; }
    }

    public override float Frequency
    {
        // Fixed tick rate reported to the runtime, 10 ticks per unit of the runtime's time.
        get { return 10f; }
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

    public override object ActiveData
    {
        get { return activeData; }
    }

    public override int LastTickedAction
    {
        // Stores the id both as the typed action and in the shared lastTicked slot, so a later
        // decorator report overwrites it.
        set
        {
            lastTickedAction = (BLBehaviourLibraryPets.ActionType)value;
            lastTicked = (int)lastTickedAction;
        }
    }

    public override int LastTickedDecorator
    {
        set
        {
            lastTickedDecorator = (BLBehaviourLibraryPets.DecoratorType)value;
            lastTicked = (int)lastTickedDecorator;
        }
    }
    
    public override string Name
    {
        get { return "MECH/Wander"; }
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
    /// Always reports true; assigned values are ignored.
    /// </summary>
    public override bool Plugged
    {
        get { return true; }
        set { }
    }

    /// <summary>
    /// Entering a node also drops any active reference tree, so activeReferenceTree is null for
    /// every node this tree ticks.
    /// </summary>
    private void SetActiveComponent(int id)
    {
        activeComponent = id;

        int temp = id;
        activeReferenceTree = null;
    }

    /// <summary>
    /// Publishes agent and data for the duration of one root tick, then clears them, so ActiveAgent
    /// and ActiveData are only non-null during Tick or Reset.
    /// </summary>
    public override BehaveResult Tick(IAgent agent, Tree sender, object data)
    {
        tickActive = true;
        activeAgent = agent;
        activeData = data;

        // Records the runtime clock at the start of this tick.
        lastTickTime = Resources.Time;

        BehaveResult result = Tick0(sender);

        activeData = null;
        activeAgent = null;
        tickActive = false;

        // A Reset called by an action during Tick0 only set resetRequest; it is carried out here,
        // once tickActive is false and the tree state is stable.
        if (resetRequest)
        {
            Reset(agent, sender, data);
        }

        return result;
    }

    /// <summary>
    /// Resets the whole tree from the root and clears the last-ticked and context values back to
    /// Unknown.
    /// </summary>
    public override void Reset(IAgent agent, Tree sender, object data)
    {
        // Resetting while the tree is mid-tick would clear state the call stack is still using, so
        // the request is recorded and Tick replays it afterwards.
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
    /// Dispatches one leaf tick by id. For each known id: if init is set and the init forward
    /// returns Failure, the node fails without ticking; otherwise the tick forward runs, or the
    /// agent's own Tick if none is bound. An init forward result other than Failure is discarded
    /// and ticking continues in the same call.
    /// </summary>
    public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter)
    {
        BehaveResult result = BehaveResult.Success;
        activeID = id;
        this.init = init;
        activeStringParameter = stringParameter;
        activeFloatParameter = floatParameter;
        int temp = id;

        switch (temp)
        {
            case 22:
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
                    // No tick forward is bound for this id, so the agent itself handles the tick.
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
            case 25:
                if (init && AIFWait != null && AIFWait(sender) == BehaveResult.Failure)
                {
                    result = BehaveResult.Failure;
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
            case 26:
                if (init && AIFWalkRandomDir != null && AIFWalkRandomDir(sender) == BehaveResult.Failure)
                {
                    result = BehaveResult.Failure;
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
            case 28:
                if (init && DIFDuration != null && DIFDuration(sender) == BehaveResult.Failure)
                {
                    result = BehaveResult.Failure;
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
            // Ids outside 20, 22, 25, 26 and 28 are logged and treated as Failure.
            default:
                Resources.LogError("Tree evaluation error: Invalid ID: " + id);
                result = BehaveResult.Failure;
                break;
        }

        // Parameters are only valid during the dispatch; clearing them means ActiveStringParameter
        // reads empty outside a TickAgent call.
        activeID = -1;
        activeStringParameter = string.Empty;
        activeFloatParameter = 0f;
        return result;
    }

    /// <summary>
    /// Dispatches a leaf reset by id: a bound reset forward handles it and returns early; unknown
    /// ids and ids without a forward fall through to the agent's own Reset.
    /// </summary>
    public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter)
    {
        activeID = id;
        activeStringParameter = stringParameter;
        activeFloatParameter = floatParameter;
        int temp = id;

        switch (temp)
        {
            case 22:
                if (ARFStop != null)
                {
                    ARFStop(sender);

                    activeID = -1;
                    return;
                }
                else
                {
                    break;
                }

            case 20:
                if (ARFStartAnimation != null)
                {
                    ARFStartAnimation(sender);

                    activeID = -1;
                    return;
                }
                else
                {
                    break;
                }

            case 25:
                if (ARFWait != null)
                {
                    ARFWait(sender);

                    activeID = -1;
                    return;
                }
                else
                {
                    break;
                }

            case 26:
                if (ARFWalkRandomDir != null)
                {
                    ARFWalkRandomDir(sender);

                    activeID = -1;
                    return;
                }
                else
                {
                    break;
                }

            case 28:
                if (DRFDuration != null)
                {
                    DRFDuration(sender);

                    activeID = -1;
                    return;
                }
                else
                {
                    break;
                }

            default:
                break;
        }

        // Reached for ids without a bound reset forward, including ids this tree does not use.
        sender.ActiveAgent.Reset(sender);
        activeID = -1;
        activeStringParameter = string.Empty;
        activeFloatParameter = 0f;
    }

    /// <summary>
    /// Stores the init delegate for a known id and returns true; unknown ids store nothing and
    /// return false. A null delegate clears the slot.
    /// </summary>
    public override bool SetInitForward(int id, TickForward init)
    {
        int temp = id;

        switch (temp)
        {
            case 22:
                AIFStop = init;
                break;
            case 20:
                AIFStartAnimation = init;
                break;
            case 25:
                AIFWait = init;
                break;
            case 26:
                AIFWalkRandomDir = init;
                break;
            case 28:
                DIFDuration = init;
                break;
            default:
                return false;
        }

        return true;
    }

    /// <summary>
    /// Same id mapping as SetInitForward, for per-tick delegates.
    /// </summary>
    public override bool SetTickForward(int id, TickForward tick)
    {
        int temp = id;

        switch (temp)
        {
            case 22:
                ATFStop = tick;
                break;
            case 20:
                ATFStartAnimation = tick;
                break;
            case 25:
                ATFWait = tick;
                break;
            case 26:
                ATFWalkRandomDir = tick;
                break;
            case 28:
                DTFDuration = tick;
                break;
            default:
                return false;
        }

        return true;
    }

    /// <summary>
    /// Same id mapping as SetInitForward, for reset delegates.
    /// </summary>
    public override bool SetResetForward(int id, ResetForward reset)
    {
        int temp = id;

        switch (temp)
        {
            case 22:
                ARFStop = reset;
                break;
            case 20:
                ARFStartAnimation = reset;
                break;
            case 25:
                ARFWait = reset;
                break;
            case 26:
                ARFWalkRandomDir = reset;
                break;
            case 28:
                DRFDuration = reset;
                break;
            default:
                return false;
        }

        return true;
    }
    /// <summary>
    /// Asks the base class to bind forwards for each id used here, paired with its action or
    /// decorator name. A null target binds nothing.
    /// </summary>
    public override void ReflectForwards(object target)
    {
        if(target != null)
        {
            base.ReflectForwards(target, 22, "StopAction");
            base.ReflectForwards(target, 20, "StartAnimationAction");
            base.ReflectForwards(target, 25, "WaitAction");
            base.ReflectForwards(target, 26, "WalkRandomDirAction");
            base.ReflectForwards(target, 28, "DurationDecorator");
        }
    }

    /// <summary>
    /// idx0 is the child chosen by the root selector (1 or 5), 0 when reset; rst0 marks that Tick0
    /// ran since the last Reset0.
    /// </summary>
    private int idx0;
    private bool rst0;
    
    /// <summary>
    /// Root priority selector. On a fresh start it asks the agent to choose a branch; while the
    /// chosen branch is Running, later ticks resume it without choosing again. Success or Failure
    /// from the branch resets the whole subtree.
    /// </summary>
    private BehaveResult Tick0(Tree sender)
    {
        // Marking the node dirty lets Reset0 know there is state to clear.
        rst0 = true;
        SetActiveComponent(0);

        // Selection happens only when init0 is true, which holds on the first tick and after every
        // reset.
        if(init0)
        {
            // The int array is passed to the agent as is; the returned value is read as a
            // PriorityType.
            switch ((BLBehaviourLibraryPets.PriorityType)sender.ActiveAgent.SelectTopPriority(sender, new int[] 
			{ 
				0,
				1,
				2,
				3,
				0,
				1,
				2,
				3,
				4,
				5,
			}))
            {
                case BLBehaviourLibraryPets.PriorityType.PriorityOutput1:
                    idx0 = 1;
                    break;
                case BLBehaviourLibraryPets.PriorityType.PriorityOutput2:
                    idx0 = 5;
                    break;
                // An unknown choice fails the root without resetting it, so rst0 stays true and
                // init0 stays true for the next attempt.
                case BLBehaviourLibraryPets.PriorityType.Unknown:
                default:
                    return BehaveResult.Failure;
            }
        }

        // If idx0 matches neither branch the result stays Failure.
        BehaveResult result_4 = BehaveResult.Failure;
        switch(idx0)
        {
            case 1:
                result_4 = Tick1(sender);
                break;
            case 5:
                result_4 = Tick5(sender);
                break;
        }
        BehaveResult result = result_4;

        switch(result)
        {
            case BehaveResult.Success:
                Reset0(sender);
                return BehaveResult.Success;
            case BehaveResult.Failure:
                Reset0(sender);
                return BehaveResult.Failure;
            // Keeping the chosen branch: init0 false makes the next tick skip selection and tick
            // idx0 again.
            case BehaveResult.Running:
                init0 = false;
                return BehaveResult.Running;
            default:
                return BehaveResult.Failure;
        }
    }
    
    /// <summary>
    /// Clears the selection and resets both branches; each branch reset is itself guarded, so only
    /// the branches that ran do any work.
    /// </summary>
    private void Reset0(Tree sender)
    {
        // Nothing ticked since the last reset, so there is nothing to clear and no agent resets
        // are sent.
        if(!rst0)
        {
            return;
        }
        
        init0 = true;
        idx0 = 0;

        Reset1(sender);
        Reset5(sender);
        rst0 = false;
    }

    /// <summary>
    /// idx1 is the position in the idle sequence (0 to 2); rst1 marks that it ran since the last
    /// reset.
    /// </summary>
    private int idx1;
    private bool rst1;
    
    /// <summary>
    /// Idle sequence: Stop, then StartAnimation "Idle", then Wait 2. A child that succeeds advances
    /// idx1 and the next child runs in the same tick; a Running child pauses the sequence there;
    /// any Failure resets and fails the sequence.
    /// </summary>
    private BehaveResult Tick1(Tree sender)
    {
        rst1 = true;
        SetActiveComponent(1);
        BehaveResult result_7 = BehaveResult.Failure;
        switch(idx1)
        {
            case 0:
                result_7 = Tick2(sender);
                break;
            case 1:
                result_7 = Tick3(sender);
                break;
            case 2:
                result_7 = Tick4(sender);
                break;
            // An index past the last child means the sequence is already complete.
            default:
                Reset1(sender);
                return BehaveResult.Success;
        }
        BehaveResult result = result_7;

        switch(result)
        {
            // Example: Stop succeeds with idx1 0, so idx1 becomes 1 and Tick1 recurses into the
            // animation; if that returns Running, Running is returned and the next tick resumes at
            // the animation.
            case BehaveResult.Success:
                idx1++;
                if(idx1 >= 3)
                {
                    Reset1(sender);
                    return BehaveResult.Success;
                }
                else 
                switch(idx1 - 1)
                {
                    case 0:
                        return Tick1(sender);
                    case 1:
                        return Tick1(sender);
                    case 2:
                        return Tick1(sender);
                    default:
                        return BehaveResult.Running;
                }
            // Failure of any child aborts the sequence and resets all three children.
            case BehaveResult.Failure:
                Reset1(sender);
                return BehaveResult.Failure;
            default:
                return BehaveResult.Running;
        }
    }
    
    /// <summary>
    /// Returns the sequence to its first child and resets each child that ran.
    /// </summary>
    private void Reset1(Tree sender)
    {
        if(!rst1)
        {
            return;
        }
        
        idx1 = 0;

        Reset2(sender);
        Reset3(sender);
        Reset4(sender);
        rst1 = false;
    }

    private bool rst2;
    
    /// <summary>
    /// Leaf for the Stop action (id 22) in the idle branch.
    /// </summary>
    private BehaveResult Tick2(Tree sender)
    {
        rst2 = true;
        SetActiveComponent(2);
        // init2 tells the agent whether this is the first tick of this run of the action.
        BehaveResult result = sender.TickAgent(22, init2, sender, string.Empty, 0f);
        sender.LastTickedAction = 22;
        // Only a Running result keeps init2 false, so the next tick continues the action instead
        // of starting it again.
        init2 = !(result == BehaveResult.Running);

        // A finished action is reset at once, which sends ResetAgent for id 22 and restores init2.
        if(result == BehaveResult.Success)
        {
            Reset2(sender);
            return BehaveResult.Success;
        }
        else
        if(result == BehaveResult.Failure)
        {
            Reset2(sender);
            return BehaveResult.Failure;
        }

        return BehaveResult.Running;
    }
    
    /// <summary>
    /// Only sends the agent reset if the leaf ticked since its last reset.
    /// </summary>
    private void Reset2(Tree sender)
    {
        if(!rst2)
        {
            return;
        }
        
        init2 = true;
        sender.ResetAgent(22, sender, string.Empty, 0f);
        rst2 = false;
    }

    private bool rst3;
    
    /// <summary>
    /// Leaf for the StartAnimation action (id 20) with the string parameter "Idle".
    /// </summary>
    private BehaveResult Tick3(Tree sender)
    {
        rst3 = true;
        SetActiveComponent(3);
        BehaveResult result = sender.TickAgent(20, init3, sender, "Idle", 0f);
        sender.LastTickedAction = 20;
        init3 = !(result == BehaveResult.Running);

        if(result == BehaveResult.Success)
        {
            Reset3(sender);
            return BehaveResult.Success;
        }
        else
        if(result == BehaveResult.Failure)
        {
            Reset3(sender);
            return BehaveResult.Failure;
        }

        return BehaveResult.Running;
    }
    
    private void Reset3(Tree sender)
    {
        if(!rst3)
        {
            return;
        }
        
        init3 = true;
        sender.ResetAgent(20, sender, "Idle", 0f);
        rst3 = false;
    }

    private bool rst4;
    
    /// <summary>
    /// Leaf for the Wait action (id 25) with float parameter 2.
    /// </summary>
    private BehaveResult Tick4(Tree sender)
    {
        rst4 = true;
        SetActiveComponent(4);
        BehaveResult result = sender.TickAgent(25, init4, sender, string.Empty, 2f);
        sender.LastTickedAction = 25;
        init4 = !(result == BehaveResult.Running);

        if(result == BehaveResult.Success)
        {
            Reset4(sender);
            return BehaveResult.Success;
        }
        else
        if(result == BehaveResult.Failure)
        {
            Reset4(sender);
            return BehaveResult.Failure;
        }

        return BehaveResult.Running;
    }
    
    private void Reset4(Tree sender)
    {
        if(!rst4)
        {
            return;
        }
        
        init4 = true;
        // The reset uses the same parameters as the tick, so the forward sees matching values.
        sender.ResetAgent(25, sender, string.Empty, 2f);
        rst4 = false;
    }

    /// <summary>
    /// idx5 is the position in the walk sequence (0 to 2); rst5 marks that it ran since the last
    /// reset.
    /// </summary>
    private int idx5;
    private bool rst5;
    
    /// <summary>
    /// Walk sequence: Stop, then the walk-animation selector, then the timed random walk. Success
    /// advances idx5; Running pauses; Failure resets and fails the whole sequence.
    /// </summary>
    private BehaveResult Tick5(Tree sender)
    {
        rst5 = true;
        SetActiveComponent(5);
        BehaveResult result_12 = BehaveResult.Failure;
        switch(idx5)
        {
            case 0:
                result_12 = Tick6(sender);
                break;
            case 1:
                result_12 = Tick7(sender);
                break;
            case 2:
                result_12 = Tick10(sender);
                break;
            // An index past the last child means the sequence is already complete.
            default:
                Reset5(sender);
                return BehaveResult.Success;
        }
        BehaveResult result = result_12;

        switch(result)
        {
            // Only success of the first child continues in the same tick. Example: Stop succeeds,
            // idx5 becomes 1, idx5 - 1 is 0, so Tick5 recurses into the selector; when the
            // selector succeeds, idx5 becomes 2, idx5 - 1 is 1, and Running is returned so the
            // decorator starts on the next tick.
            case BehaveResult.Success:
                idx5++;
                if(idx5 >= 3)
                {
                    Reset5(sender);
                    return BehaveResult.Success;
                }
                else 
                switch(idx5 - 1)
                {
                    case 0:
                        return Tick5(sender);
                    default:
                        return BehaveResult.Running;
                }
            // Failure of any child resets all three and fails the sequence.
            case BehaveResult.Failure:
                Reset5(sender);
                return BehaveResult.Failure;
            default:
                return BehaveResult.Running;
        }
    }
    
    /// <summary>
    /// Returns the sequence to its first child and resets each child that ran.
    /// </summary>
    private void Reset5(Tree sender)
    {
        if(!rst5)
        {
            return;
        }
        
        idx5 = 0;

        Reset6(sender);
        Reset7(sender);
        Reset10(sender);
        rst5 = false;
    }

    private bool rst6;
    
    /// <summary>
    /// Leaf for the Stop action (id 22) in the walk branch, with its own init flag separate from
    /// the idle branch's.
    /// </summary>
    private BehaveResult Tick6(Tree sender)
    {
        rst6 = true;
        SetActiveComponent(6);
        BehaveResult result = sender.TickAgent(22, init6, sender, string.Empty, 0f);
        sender.LastTickedAction = 22;
        init6 = !(result == BehaveResult.Running);

        if(result == BehaveResult.Success)
        {
            Reset6(sender);
            return BehaveResult.Success;
        }
        else
        if(result == BehaveResult.Failure)
        {
            Reset6(sender);
            return BehaveResult.Failure;
        }

        return BehaveResult.Running;
    }
    
    private void Reset6(Tree sender)
    {
        if(!rst6)
        {
            return;
        }
        
        init6 = true;
        sender.ResetAgent(22, sender, string.Empty, 0f);
        rst6 = false;
    }

    private int idx7;
    private bool rst7;
    
    /// <summary>
    /// Priority selector between the two walk animations: the agent chooses on a fresh start, and a
    /// Running choice is kept on later ticks.
    /// </summary>
    private BehaveResult Tick7(Tree sender)
    {
        rst7 = true;
        SetActiveComponent(7);

        // Only a fresh start asks the agent to choose; after a Running result the earlier choice
        // is kept.
        if(init7)
        {
            // The array is passed to the agent unchanged; its result picks "Walk" (node 8) or
            // "Walk_2" (node 9).
            switch ((BLBehaviourLibraryPets.PriorityType)sender.ActiveAgent.SelectTopPriority(sender, new int[] 
			{ 
				0,
				1,
				0,
				1,
				0,
				1,
			}))
            {
                case BLBehaviourLibraryPets.PriorityType.PriorityOutput1:
                    idx7 = 8;
                    break;
                case BLBehaviourLibraryPets.PriorityType.PriorityOutput2:
                    idx7 = 9;
                    break;
                // An unknown choice fails the selector without resetting it, which in turn fails
                // and resets the walk sequence.
                case BLBehaviourLibraryPets.PriorityType.Unknown:
                default:
                    return BehaveResult.Failure;
            }
        }

        // If idx7 matches neither animation node the result stays Failure.
        BehaveResult result_17 = BehaveResult.Failure;
        switch(idx7)
        {
            case 8:
                result_17 = Tick8(sender);
                break;
            case 9:
                result_17 = Tick9(sender);
                break;
        }
        BehaveResult result = result_17;

        switch(result)
        {
            case BehaveResult.Success:
                Reset7(sender);
                return BehaveResult.Success;
            case BehaveResult.Failure:
                Reset7(sender);
                return BehaveResult.Failure;
            // init7 false keeps the chosen animation for the next tick.
            case BehaveResult.Running:
                init7 = false;
                return BehaveResult.Running;
            default:
                return BehaveResult.Failure;
        }
    }
    
    /// <summary>
    /// Clears the animation choice and resets whichever animation leaf ran.
    /// </summary>
    private void Reset7(Tree sender)
    {
        if(!rst7)
        {
            return;
        }
        
        init7 = true;
        idx7 = 0;

        Reset8(sender);
        Reset9(sender);
        rst7 = false;
    }

    private bool rst8;
    
    /// <summary>
    /// Leaf for the StartAnimation action (id 20) with the string parameter "Walk".
    /// </summary>
    private BehaveResult Tick8(Tree sender)
    {
        rst8 = true;
        SetActiveComponent(8);
        BehaveResult result = sender.TickAgent(20, init8, sender, "Walk", 0f);
        sender.LastTickedAction = 20;
        init8 = !(result == BehaveResult.Running);

        if(result == BehaveResult.Success)
        {
            Reset8(sender);
            return BehaveResult.Success;
        }
        else
        if(result == BehaveResult.Failure)
        {
            Reset8(sender);
            return BehaveResult.Failure;
        }

        return BehaveResult.Running;
    }
    
    private void Reset8(Tree sender)
    {
        if(!rst8)
        {
            return;
        }
        
        init8 = true;
        sender.ResetAgent(20, sender, "Walk", 0f);
        rst8 = false;
    }

    private bool rst9;
    
    /// <summary>
    /// Leaf for the StartAnimation action (id 20) with the string parameter "Walk_2".
    /// </summary>
    private BehaveResult Tick9(Tree sender)
    {
        rst9 = true;
        SetActiveComponent(9);
        BehaveResult result = sender.TickAgent(20, init9, sender, "Walk_2", 0f);
        sender.LastTickedAction = 20;
        init9 = !(result == BehaveResult.Running);

        if(result == BehaveResult.Success)
        {
            Reset9(sender);
            return BehaveResult.Success;
        }
        else
        if(result == BehaveResult.Failure)
        {
            Reset9(sender);
            return BehaveResult.Failure;
        }

        return BehaveResult.Running;
    }
    
    private void Reset9(Tree sender)
    {
        if(!rst9)
        {
            return;
        }
        
        init9 = true;
        sender.ResetAgent(20, sender, "Walk_2", 0f);
        rst9 = false;
    }

    private bool rst10;
    
    /// <summary>
    /// Duration decorator (id 28, float 1.5) wrapping the random-direction walk. The decorator's
    /// own result decides whether the child runs and how the branch ends.
    /// </summary>
    private BehaveResult Tick10(Tree sender)
    {
        rst10 = true;
        SetActiveComponent(10);
        // init10 is not updated from this result; it is set false on the Running paths below and
        // true only by Reset10.
        BehaveResult result = sender.TickAgent(28, init10, sender, string.Empty, 1.5f);
        sender.LastTickedDecorator = 28;
        // Success from the decorator ticks the child once and passes on the child's finished
        // result; a Running child keeps the decorator running.
        switch(result)
        {
            case BehaveResult.Success:
                switch(Tick11(sender))
                {
                    case BehaveResult.Success:
                        Reset10(sender);
                        return BehaveResult.Success;
                    case BehaveResult.Failure:
                        Reset10(sender);
                        return BehaveResult.Failure;
                    default:
                        init10 = false;
                        return BehaveResult.Running;
                }
            // Failure from the decorator ends the node, but it reports Success, so the walk
            // sequence finishes successfully instead of failing.
            case BehaveResult.Failure:
                Reset10(sender);
                return BehaveResult.Success;
            // While the decorator is Running, the child keeps being ticked; a child that finishes
            // is reset so it starts again on the next tick, and the decorator stays Running.
            default:
                switch(Tick11(sender))
                {
                    case BehaveResult.Success:
                    case BehaveResult.Failure:
                        Reset11(sender);
                        break;
                }
                init10 = false;
                return BehaveResult.Running;
        }
    }
    
    /// <summary>
    /// Resets the decorator with its tick parameters and then the child walk.
    /// </summary>
    private void Reset10(Tree sender)
    {
        if(!rst10)
        {
            return;
        }
        
        init10 = true;
        sender.ResetAgent(28, sender, string.Empty, 1.5f);
        Reset11(sender);
        rst10 = false;
    }

    private bool rst11;
    
    /// <summary>
    /// Leaf for the WalkRandomDir action (id 26) with float parameter 0.6, ticked only through the
    /// decorator.
    /// </summary>
    private BehaveResult Tick11(Tree sender)
    {
        rst11 = true;
        SetActiveComponent(11);
        BehaveResult result = sender.TickAgent(26, init11, sender, string.Empty, 0.6f);
        sender.LastTickedAction = 26;
        // Only a Running result keeps init11 false, so the walk continues instead of restarting on
        // the next tick.
        init11 = !(result == BehaveResult.Running);

        if(result == BehaveResult.Success)
        {
            Reset11(sender);
            return BehaveResult.Success;
        }
        else
        if(result == BehaveResult.Failure)
        {
            Reset11(sender);
            return BehaveResult.Failure;
        }

        return BehaveResult.Running;
    }
    
    /// <summary>
    /// Only sends the agent reset if the walk ticked since its last reset, so an extra call from
    /// Tick10 after the walk already reset itself does nothing.
    /// </summary>
    private void Reset11(Tree sender)
    {
        if(!rst11)
        {
            return;
        }
        
        init11 = true;
        sender.ResetAgent(26, sender, string.Empty, 0.6f);
        rst11 = false;
    }
}
