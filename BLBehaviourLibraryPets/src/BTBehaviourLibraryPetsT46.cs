/*
 * Runs a fixed seven-step death sequence for an agent as a behaviour tree: stop, start the "Die"
 * animation, a death effect, a death notification, pet experience loss, a wait with float
 * parameter 5.0, and destroy. Tick drives Tick0, which walks the steps in order through idx0. Each
 * step method hands its action id to sender.TickAgent, which calls delegates registered through
 * SetInitForward, SetTickForward, SetResetForward or ReflectForwards, and otherwise falls back to
 * the sender's active agent. Root and step state persists between ticks, so a Running step resumes
 * on the next tick, and any failure rewinds the whole sequence to the first step. A Reset that
 * arrives during a tick is deferred until the tick ends.
 */
using System;
using Behave.Runtime;

public class BTBehaviourLibraryPetsT46 : Tree
{
    #region Temporary Data
    private float activeFloatParameter = 0.0f;
    private IAgent activeAgent = null;
    private System.Object activeData = null;
    private Tree activeReferenceTree = null;
    private float lastTickTime = 0.0f;
    private int lastTicked = 0;
    /// <summary>
    /// True only while Tick is evaluating Tick0; Reset checks it and defers itself instead of
    /// clearing step state in the middle of an evaluation.
    /// </summary>
    private bool tickActive = false;
    /// <summary>
    /// Set when Reset arrives during a tick; Tick then performs the reset once Tick0 has returned,
    /// and Reset clears the flag.
    /// </summary>
    private bool resetRequest = false;
    private bool init = false;
    #endregion
    #region Agent Forward Declarations
    /// <summary>
    /// Per-action delegates: the AIF ones run only on the first tick of a step (when init is true),
    /// the ATF ones on every tick, and the ARF ones when the step resets. A null delegate makes
    /// TickAgent or ResetAgent fall back to the sender's active agent.
    /// </summary>
    private TickForward AIFStop = null;
    private TickForward ATFStop = null;
    private ResetForward ARFStop = null;
    private TickForward AIFStartAnimation = null;
    private TickForward ATFStartAnimation = null;
    private ResetForward ARFStartAnimation = null;
    private TickForward AIFWait = null;
    private TickForward ATFWait = null;
    private ResetForward ARFWait = null;
    private TickForward AIFDieEffect = null;
    private TickForward ATFDieEffect = null;
    private ResetForward ARFDieEffect = null;
    private TickForward AIFNotifyDeath = null;
    private TickForward ATFNotifyDeath = null;
    private ResetForward ARFNotifyDeath = null;
    private TickForward AIFPetLoseExperience = null;
    private TickForward ATFPetLoseExperience = null;
    private ResetForward ARFPetLoseExperience = null;
    private TickForward AIFDestroy = null;
    private TickForward ATFDestroy = null;
    private ResetForward ARFDestroy = null;
    #endregion
    #region Constructor
    /// <summary>
    /// Calls Core.Init, puts the root index and every step's init and reset flags in their start
    /// state, and initialises the base tree with the agent. When reflectAgent is true, it also
    /// looks up forwards on the agent object itself through ReflectForwards.
    /// </summary>
    internal BTBehaviourLibraryPetsT46(IAgent agent, bool reflectAgent)
    {
		//Init Runtime
        Core.Init();
		
        activeComponent = -1;
        activeID = -1;

        //Latent node data
            idx0 = 0;
            // Each step starts with init true, so its first TickAgent call runs the init forward.
            // Its reset flag starts false, so a Reset before any tick skips ResetAgent for that
            // step.
            init1 = true;
            rst1 = false;
            init2 = true;
            rst2 = false;
            init3 = true;
            rst3 = false;
            init4 = true;
            rst4 = false;
            init5 = true;
            rst5 = false;
            init6 = true;
            rst6 = false;
            init7 = true;
            rst7 = false;

        activeStringParameter = string.Empty;
        activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
        lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
        lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
        base.Init(agent);

        if(reflectAgent)
        {
            ReflectForwards(agent);
        }

    }
    /// <summary>
    /// Convenience overload that always reflects forwards from the agent.
    /// </summary>
    internal BTBehaviourLibraryPetsT46(IAgent agent) : this(agent, true) { }
    #endregion
    #region InternalData
    private int activeComponent = -1;
    private int activeID = -1;
    /// <summary>
    /// Index of the next step in the root sequence, 0 to 6; Tick0 treats 7 or more as finished.
    /// </summary>
    private int idx0 = 0;
    private string activeStringParameter = string.Empty;
    private BLBehaviourLibraryPets.ContextType activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
    private BLBehaviourLibraryPets.ActionType lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
    private BLBehaviourLibraryPets.DecoratorType lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
    //Latent node data
    private bool init1 = true ;
    /// <summary>
    /// Each initN flag stays true until step N returns Running, so the next TickAgent for that step
    /// counts as a fresh start and runs its init forward.
    /// </summary>
    private bool init2 = true ;
    private bool init3 = true ;
    private bool init4 = true ;
    private bool init5 = true ;
    private bool init6 = true ;
    private bool init7 = true ;
    /// <summary>
    /// Each rstN flag becomes true when step N (or the root, for rst0) is ticked and false after
    /// its reset, so each reset method calls ResetAgent at most once per run.
    /// </summary>
    private bool rst0 = false ;
    private bool rst1 = false ;
    private bool rst2 = false ;
    private bool rst3 = false ;
    private bool rst4 = false ;
    private bool rst5 = false ;
    private bool rst6 = false ;
    private bool rst7 = false ;
    #endregion
    /// <summary>
    /// Only runs Core.Init; base.Init(agent) and forward reflection are skipped, and fields keep
    /// their declared initial values.
    /// </summary>
    internal BTBehaviourLibraryPetsT46() : base()
    {
        Core.Init();
    }

    #region Properties
    public override Type LibraryActions { get{ return typeof(BLBehaviourLibraryPets.ActionType); } }
    public override int ActiveContext {
        set { activeContext = (BLBehaviourLibraryPets.ContextType)value; }
    }

    public override float Frequency { get {return 10.0f; } }
    public override string ActiveStringParameter { get{ return activeStringParameter; } }
    public override float ActiveFloatParameter { get{ return activeFloatParameter; } }
    public override IAgent ActiveAgent { get{ return activeAgent; } }
    public override System.Object ActiveData { get { return activeData; } }
    /// <summary>
    /// Stores the id both as the action enum and as the raw int in lastTicked; the step methods set
    /// this right after each TickAgent call.
    /// </summary>
    public override int LastTickedAction { 
        set { 
            lastTickedAction = (BLBehaviourLibraryPets.ActionType)value;
            lastTicked = (int)lastTickedAction; 
        } 
    }
    public override int LastTickedDecorator { 
        set 
        { 
            lastTickedDecorator = (BLBehaviourLibraryPets.DecoratorType)value;
            lastTicked = (int)lastTickedDecorator; 
        } 
    }
    public override string Name { get { return "MECH/Death"; } }
    public override string ToString() { return Name; }
    public override int ActiveComponent { get{ return activeComponent; } }
    public override Tree ActiveReferenceTree { get{ return activeReferenceTree; } }
    public override byte[] AssetData { get { return null; } }
    /// <summary>
    /// Always reports true; assigned values are discarded.
    /// </summary>
    public override bool Plugged { get {return true;} set{} }
    #endregion

    /// <summary>
    /// Records which component is being evaluated (0 for the root, 1 to 7 for the steps) and drops
    /// any reference tree, so ActiveReferenceTree is null after every component change.
    /// </summary>
    private void SetActiveComponent(int id)
    {
        this.activeComponent = id;

        //Reset Reference Tree
        activeReferenceTree = null;
    }

    /// <summary>
    /// Exposes agent and data through ActiveAgent and ActiveData only while Tick0 runs, then clears
    /// them. A Reset requested during that evaluation is replayed here with the same agent, sender
    /// and data.
    /// </summary>
    public override BehaveResult Tick(IAgent agent, Tree sender, System.Object data)
    {
        tickActive = true;
        activeAgent = agent;
        activeData = data;
        lastTickTime = Resources.Time;

        // Returns Success only after all seven steps have succeeded (the sequence then rewinds to
        // step one), Failure as soon as one step fails, and Running otherwise.
        BehaveResult behaveResult = Tick0(sender);
        activeData = null;
        activeAgent = null;

        tickActive = false;
        // The flag is checked after tickActive is cleared, so this Reset call really rewinds the
        // tree instead of deferring itself again.
        if(resetRequest)
        {
            Reset(agent, sender, data);
        }
        return behaveResult;
    }

    /// <summary>
    /// Called during a tick, it only sets resetRequest, and Tick calls it again afterwards.
    /// Otherwise it rewinds the sequence through Reset0, which resets each step that has been
    /// ticked, then clears the last-ticked and context markers.
    /// </summary>
    public override void Reset(IAgent agent, Tree sender, System.Object data)
    {
        if(tickActive)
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
    /// Dispatches one action tick by id. For an id with forwards, a Failure from the init forward
    /// on an init call ends the call with Failure. Otherwise the tick forward's result is returned,
    /// and with no tick forward the sender's active agent is ticked. An init forward that returns
    /// Success or Running does not stop the tick forward from running in the same call.
    /// </summary>
    public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter)
    {
        BehaveResult behaveResult = BehaveResult.Success;
        activeID = id;
        this.init = init;
        activeStringParameter = stringParameter;
        activeFloatParameter = floatParameter;

        // Ids 18, 19, 21, 23 and 24 have no forwards and return Success without calling anything;
        // ids outside the listed cases are logged and fail.
        switch(id)
        {
            case 16:
                // Example: on the first tick of the stop step (init true), if AIFStop returns
                // Running and ATFStop returns Success, the result is Success.
                if(init && AIFNotifyDeath != null && AIFNotifyDeath(sender) == BehaveResult.Failure)
                {
                    behaveResult = BehaveResult.Failure;
                }
                else if(ATFNotifyDeath != null)
                {
                    behaveResult = ATFNotifyDeath(sender);
                }
                else
                {
                    behaveResult = sender.ActiveAgent.Tick(sender);
                }
                break;
            case 17:
                if(init && AIFPetLoseExperience != null && AIFPetLoseExperience(sender) == BehaveResult.Failure)
                {
                    behaveResult = BehaveResult.Failure;
                }
                else if(ATFPetLoseExperience != null)
                {
                    behaveResult = ATFPetLoseExperience(sender);
                }
                else
                {
                    behaveResult = sender.ActiveAgent.Tick(sender);
                }
                break;
            case 18:
                break;
            case 19:
                break;
            case 20:
                if(init && AIFStartAnimation != null && AIFStartAnimation(sender) == BehaveResult.Failure)
                {
                    behaveResult = BehaveResult.Failure;
                }
                else if(ATFStartAnimation != null)
                {
                    behaveResult = ATFStartAnimation(sender);
                }
                else
                {
                    behaveResult = sender.ActiveAgent.Tick(sender);
                }
                break;
            case 21:
                break;
            case 22:
                if(init && AIFStop != null && AIFStop(sender) == BehaveResult.Failure)
                {
                    behaveResult = BehaveResult.Failure;
                }
                else if(ATFStop != null)
                {
                    behaveResult = ATFStop(sender);
                }
                else
                {
                    behaveResult = sender.ActiveAgent.Tick(sender);
                }
                break;
            case 23:
                break;
            case 24:
                break;
            case 25:
                if(init && AIFWait != null && AIFWait(sender) == BehaveResult.Failure)
                {
                    behaveResult = BehaveResult.Failure;
                }
                else if(ATFWait != null)
                {
                    behaveResult = ATFWait(sender);
                }
                else
                {
                    behaveResult = sender.ActiveAgent.Tick(sender);
                }
                break;
            case 5:
                if(init && AIFDieEffect != null && AIFDieEffect(sender) == BehaveResult.Failure)
                {
                    behaveResult = BehaveResult.Failure;
                }
                else if(ATFDieEffect != null)
                {
                    behaveResult = ATFDieEffect(sender);
                }
                else
                {
                    behaveResult = sender.ActiveAgent.Tick(sender);
                }
                break;
            case 4:
                if(init && AIFDestroy != null && AIFDestroy(sender) == BehaveResult.Failure)
                {
                    behaveResult = BehaveResult.Failure;
                }
                else if(ATFDestroy != null)
                {
                    behaveResult = ATFDestroy(sender);
                }
                else
                {
                    behaveResult = sender.ActiveAgent.Tick(sender);
                }
                break;
            default:
                Resources.LogError("Tree evaluation error: Invalid ID: " + id);
                behaveResult = BehaveResult.Failure;
                break;
        }

        // The id and parameters are only meaningful during dispatch, so they are cleared before
        // returning.
        activeID = -1;
        activeStringParameter = string.Empty;
        activeFloatParameter = 0.0f;
        return behaveResult;
    }

    /// <summary>
    /// Calls the step's reset forward when one is set. Otherwise, including for ids with no
    /// forwards and for unknown ids, it resets the sender's active agent; unlike TickAgent, an
    /// unknown id is not logged.
    /// </summary>
    public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter)
    {
        activeID = id;

        activeStringParameter = stringParameter;

        activeFloatParameter = floatParameter;

        switch(id)
        {
            case 16:
                // This early return restores activeID but keeps this call's string and float
                // parameters until the next dispatch sets them.
                if(ARFNotifyDeath != null)
                {
                    ARFNotifyDeath(sender);
                    activeID = -1;
                    return;
                }
                break;
            case 17:
                if(ARFPetLoseExperience != null)
                {
                    ARFPetLoseExperience(sender);
                    activeID = -1;
                    return;
                }
                break;
            case 18:
                break;
            case 19:
                break;
            case 20:
                if(ARFStartAnimation != null)
                {
                    ARFStartAnimation(sender);
                    activeID = -1;
                    return;
                }
                break;
            case 21:
                break;
            case 22:
                if(ARFStop != null)
                {
                    ARFStop(sender);
                    activeID = -1;
                    return;
                }
                break;
            case 23:
                break;
            case 24:
                break;
            case 25:
                if(ARFWait != null)
                {
                    ARFWait(sender);
                    activeID = -1;
                    return;
                }
                break;
            case 5:
                if(ARFDieEffect != null)
                {
                    ARFDieEffect(sender);
                    activeID = -1;
                    return;
                }
                break;
            case 4:
                if(ARFDestroy != null)
                {
                    ARFDestroy(sender);
                    activeID = -1;
                    return;
                }
                break;
        }
        // Reached when no reset forward handled the id.
        sender.ActiveAgent.Reset(sender);
        activeID = -1;
        activeStringParameter = string.Empty;
        activeFloatParameter = 0.0f;
    }

    /// <summary>
    /// Stores the init forward for an action id. Returns true for every id in the switch, including
    /// 18, 19, 21, 23 and 24, which store nothing, and false for any other id. Passing null removes
    /// a forward, after which TickAgent skips the init check for that action.
    /// </summary>
    public override bool SetInitForward(int id, TickForward init)
    {
        switch(id)
        {
            case 16:
                AIFNotifyDeath = init;
                break;
            case 17:
                AIFPetLoseExperience = init;
                break;
            case 18:
                break;
            case 19:
                break;
            case 20:
                AIFStartAnimation = init;
                break;
            case 21:
                break;
            case 22:
                AIFStop = init;
                break;
            case 23:
                break;
            case 24:
                break;
            case 25:
                AIFWait = init;
                break;
            case 5:
                AIFDieEffect = init;
                break;
            case 4:
                AIFDestroy = init;
                break;
            default:
                return false;
        }
        return true;
    }

    /// <summary>
    /// Uses the same id table as SetInitForward, for the forward called on every tick; a null tick
    /// forward makes TickAgent fall back to the sender's active agent.
    /// </summary>
    public override bool SetTickForward(int id, TickForward tick)
    {
        switch(id)
        {
            case 16:
                ATFNotifyDeath = tick;
                break;
            case 17:
                ATFPetLoseExperience = tick;
                break;
            case 18:
                break;
            case 19:
                break;
            case 20:
                ATFStartAnimation = tick;
                break;
            case 21:
                break;
            case 22:
                ATFStop = tick;
                break;
            case 23:
                break;
            case 24:
                break;
            case 25:
                ATFWait = tick;
                break;
            case 5:
                ATFDieEffect = tick;
                break;
            case 4:
                ATFDestroy = tick;
                break;
            default:
                return false;
        }
        return true;
    }

    /// <summary>
    /// Uses the same id table again, for forwards called when a step resets; without one,
    /// ResetAgent resets the sender's active agent.
    /// </summary>
    public override bool SetResetForward(int id, ResetForward reset)
    {
        switch(id)
        {
            case 16:
                ARFNotifyDeath = reset;
                break;
            case 17:
                ARFPetLoseExperience = reset;
                break;
            case 18:
                break;
            case 19:
                break;
            case 20:
                ARFStartAnimation = reset;
                break;
            case 21:
                break;
            case 22:
                ARFStop = reset;
                break;
            case 23:
                break;
            case 24:
                break;
            case 25:
                ARFWait = reset;
                break;
            case 5:
                ARFDieEffect = reset;
                break;
            case 4:
                ARFDestroy = reset;
                break;
            default:
                return false;
        }
        return true;
    }

    /// <summary>
    /// Pairs each of the seven action ids with its action name and hands both to the base
    /// ReflectForwards overload; a null target is ignored.
    /// </summary>
    public override void ReflectForwards(System.Object target)
    {
        if(target == null)
        {
            return;
        }
        ReflectForwards(target, 22, "StopAction");
        ReflectForwards(target, 20, "StartAnimationAction");
        ReflectForwards(target, 25, "WaitAction");
        ReflectForwards(target, 5, "DieEffectAction");
        ReflectForwards(target, 16, "NotifyDeathAction");
        ReflectForwards(target, 17, "PetLoseExperienceAction");
        ReflectForwards(target, 4, "DestroyAction");
    }

    /*
     * Node 07: Root<BehaveRoot>
     */
    private BehaveResult Tick0(Tree sender)
    {
        // Marks the root as ticked so that a later Reset0 actually rewinds it.
        rst0 = true;
        SetActiveComponent(0);//C8:T8:BehaveRoot
        BehaveResult bt;
        // idx0 picks the step to resume, so a step that returned Running is ticked again on the
        // next call instead of the sequence restarting from the stop step.
        switch (idx0)
        {
            case 0:
                bt = Tick1(sender);//C7:T7:Sequence
                break;
            case 1:
                bt = Tick2(sender);//C6:T6:Sequence
                break;
            case 2:
                bt = Tick3(sender);//C5:T5:Sequence
                break;
            case 3:
                bt = Tick4(sender);//C4:T4:Sequence
                break;
            case 4:
                bt = Tick5(sender);//C3:T3:Sequence
                break;
            case 5:
                bt = Tick6(sender);//C2:T2:Sequence
                break;
            case 6:
                bt = Tick7(sender);//C1:T1:Sequence
                break;
            // An index outside 0 to 6 means nothing is left to run, so the sequence rewinds and
            // reports Success.
            default:
                Reset0(sender);
                return BehaveResult.Success;
        }
        BehaveResult br = bt;

        switch(br)
        {
            case BehaveResult.Success:
            {
                idx0++;
                // When the seventh step (destroy) succeeds, idx0 reaches 7, so the whole sequence
                // resets and completes.
                if (idx0 >= 7)
                {
                    Reset0(sender);
                    return BehaveResult.Success; //Completly processed sequence
                }
                // Only the first two steps chain into the next step within the same tick. Example:
                // stop succeeds at idx0 0, idx0 becomes 1, and case 0 recurses to tick the
                // animation step. If that also succeeds, idx0 becomes 2 and the death effect step
                // runs at once. When the death effect succeeds, idx0 becomes 3 and idx0 - 1 is 2,
                // so Running is returned and notify death waits for the next tick.
                switch (idx0 - 1)
                {
            case 0:
                return Tick0(sender);
            case 1:
                return Tick0(sender);
            default:
                return BehaveResult.Running;
                }
            }
            // A failing step rewinds the root and every ticked step, so the next Tick restarts at
            // the stop step.
            case BehaveResult.Failure:
                Reset0(sender);
                return BehaveResult.Failure;
            // Running from a step leaves idx0 unchanged, so the same step is resumed on the next
            // tick.
            default:
                return BehaveResult.Running;
        }
    }

    /// <summary>
    /// Rewinds idx0 and calls every step reset. Each step reset skips a step that has not been
    /// ticked since its last reset, so only touched steps get ResetAgent calls.
    /// </summary>
    private void Reset0(Tree sender)
    {
        // rst0 is false until Tick0 runs, so a Reset before any tick, or a second Reset in a row,
        // does nothing.
        if(rst0==false)
        {
            return;//Don't reset multiple time
        }
        idx0 = 0;
        Reset1(sender);
        Reset2(sender);
        Reset3(sender);
        Reset4(sender);
        Reset5(sender);
        Reset6(sender);
        Reset7(sender);
        rst0 = false;
    }


    /*
     * Node 06: Sequence01<BehaveSequence>
	 * */
    private BehaveResult Tick1(Tree sender)
    {
        // Every step method has this shape: mark the step as ticked, tick its action through
        // sender.TickAgent with the step's init flag, record the action as last ticked, and reset
        // the step itself once it finishes.
        rst1 = true;
        SetActiveComponent(1);//C7:T7:Sequence

        BehaveResult br = sender.TickAgent(22, init1, sender, string.Empty, 0.0f);
        sender.LastTickedAction = 22;
        // Init becomes false while the action is running, so the init forward is called only on
        // the first tick of each run; any finished result sets it back to true.
        init1 = (br == BehaveResult.Running ? false : true);

        // Resetting here calls ResetAgent for the action even after Success, and it clears rst1 so
        // that the later Reset0 does not reset the step again.
        if (br == BehaveResult.Success)
        {
            Reset1(sender);
            return BehaveResult.Success; //Complety processed sequence
        }
        if (br == BehaveResult.Failure)
        {
            Reset1(sender);
            return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }

    /// <summary>
    /// Restores init1 and calls the action's reset through sender.ResetAgent, but only if the step
    /// was ticked since its last reset.
    /// </summary>
    private void Reset1(Tree sender)
    {
        if(rst1==false)
        {
            return;//Don't Reset After First Time
        }
        this.init1 = true;
        sender.ResetAgent(22, sender, string.Empty, 0.0f);
        rst1 = false;
    }


    /*
     * Node 05: Sequence02<BehaveSequence>
	 * */
    private BehaveResult Tick2(Tree sender)
    {
        rst2 = true;
        SetActiveComponent(2);//C6:T6:Sequence

        // The animation step passes "Die" as the string parameter, which TickAgent exposes as
        // ActiveStringParameter while the forwards run.
        BehaveResult br = sender.TickAgent(20, init2, sender, "Die", 0.0f);
        sender.LastTickedAction = 20;
        init2 = (br == BehaveResult.Running ? false : true);

        if (br == BehaveResult.Success)
        {
            Reset2(sender);
            return BehaveResult.Success; //Complety processed sequence
        }
        if (br == BehaveResult.Failure)
        {
            Reset2(sender);
            return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }

    private void Reset2(Tree sender)
    {
        if(rst2==false)
        {
            return;//Don't Reset After First Time
        }
        this.init2 = true;
        sender.ResetAgent(20, sender, "Die", 0.0f);
        rst2 = false;
    }


    /*
     * Node 04: Sequence03<BehaveSequence>
	 * */
    private BehaveResult Tick3(Tree sender)
    {
        rst3 = true;
        SetActiveComponent(3);//C5:T5:Sequence

        // Death effect step, action id 5; it runs in the same tick as the stop step when the first
        // two steps succeed immediately.
        BehaveResult br = sender.TickAgent(5, init3, sender, string.Empty, 0.0f);
        sender.LastTickedAction = 5;
        init3 = (br == BehaveResult.Running ? false : true);

        if (br == BehaveResult.Success)
        {
            Reset3(sender);
            return BehaveResult.Success; //Complety processed sequence
        }
        if (br == BehaveResult.Failure)
        {
            Reset3(sender);
            return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }

    private void Reset3(Tree sender)
    {
        if(rst3==false)
        {
            return;//Don't Reset After First Time
        }
        this.init3 = true;
        sender.ResetAgent(5, sender, string.Empty, 0.0f);
        rst3 = false;
    }


    /*
     * Node 03: Sequence04<BehaveSequence>
	 * */
    private BehaveResult Tick4(Tree sender)
    {
        rst4 = true;
        SetActiveComponent(4);//C4:T4:Sequence

        // Notify death step, id 16; it always starts on a later tick than the death effect,
        // because Tick0 returns Running after the third step succeeds.
        BehaveResult br = sender.TickAgent(16, init4, sender, string.Empty, 0.0f);
        sender.LastTickedAction = 16;
        init4 = (br == BehaveResult.Running ? false : true);

        if (br == BehaveResult.Success)
        {
            Reset4(sender);
            return BehaveResult.Success; //Complety processed sequence
        }
        if (br == BehaveResult.Failure)
        {
            Reset4(sender);
            return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }

    private void Reset4(Tree sender)
    {
        if(rst4==false)
        {
            return;//Don't Reset After First Time
        }
        this.init4 = true;
        sender.ResetAgent(16, sender, string.Empty, 0.0f);
        rst4 = false;
    }


    /*
     * Node 02: Sequence05<BehaveSequence>
	 * */
    private BehaveResult Tick5(Tree sender)
    {
        rst5 = true;
        SetActiveComponent(5);//C3:T3:Sequence

        // Pet experience loss step, id 17; it starts on the tick after notify death succeeds.
        BehaveResult br = sender.TickAgent(17, init5, sender, string.Empty, 0.0f);
        sender.LastTickedAction = 17;
        init5 = (br == BehaveResult.Running ? false : true);

        if (br == BehaveResult.Success)
        {
            Reset5(sender);
            return BehaveResult.Success; //Complety processed sequence
        }
        if (br == BehaveResult.Failure)
        {
            Reset5(sender);
            return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }

    private void Reset5(Tree sender)
    {
        if(rst5==false)
        {
            return;//Don't Reset After First Time
        }
        this.init5 = true;
        sender.ResetAgent(17, sender, string.Empty, 0.0f);
        rst5 = false;
    }


    /*
     * Node 01: WaitAfterAll<Wait>
	 * */
    private BehaveResult Tick6(Tree sender)
    {
        rst6 = true;
        SetActiveComponent(6);//C2:T2:Sequence

        // The wait step passes 5.0 as the float parameter, and its reset passes the same value, so
        // ResetAgent sees the same parameters.
        BehaveResult br = sender.TickAgent(25, init6, sender, string.Empty, 5.0f);
        sender.LastTickedAction = 25;
        init6 = (br == BehaveResult.Running ? false : true);

        if (br == BehaveResult.Success)
        {
            Reset6(sender);
            return BehaveResult.Success; //Complety processed sequence
        }
        if (br == BehaveResult.Failure)
        {
            Reset6(sender);
            return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }

    private void Reset6(Tree sender)
    {
        if(rst6==false)
        {
            return;//Don't Reset After First Time
        }
        this.init6 = true;
        sender.ResetAgent(25, sender, string.Empty, 5.0f);
        rst6 = false;
    }


    /*
     * Node 00: DestroyAction<BehaveAction>
	 * */
    private BehaveResult Tick7(Tree sender)
    {
        rst7 = true;
        SetActiveComponent(7);//C1:T1:Sequence

        // Final step, destroy, id 4; its Success makes Tick0 reset the sequence and return
        // Success.
        BehaveResult br = sender.TickAgent(4, init7, sender, string.Empty, 0.0f);
        sender.LastTickedAction = 4;
        init7 = (br == BehaveResult.Running ? false : true);

        if (br == BehaveResult.Success)
        {
            Reset7(sender);
            return BehaveResult.Success; //Complety processed sequence
        }
        if (br == BehaveResult.Failure)
        {
            Reset7(sender);
            return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }

    /// <summary>
    /// Also called from Reset0. After a successful destroy, Reset7 has already run, so rst7 is
    /// false at that point and the step is not reset twice.
    /// </summary>
    private void Reset7(Tree sender)
    {
        if(rst7==false)
        {
            return;//Don't Reset After First Time
        }
        this.init7 = true;
        sender.ResetAgent(4, sender, string.Empty, 0.0f);
        rst7 = false;
    }
} //Tree
