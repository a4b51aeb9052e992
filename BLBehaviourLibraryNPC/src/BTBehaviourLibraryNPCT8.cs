/// <summary>
/// Runs a fixed behaviour tree named "NPC/GoblinBehaviour" for an agent, built from nested
/// sequences and decorators. Tick stores the agent and data in fields, walks the composite methods
/// from Tick0 downward, and then clears those fields again. Decorators and actions are dispatched
/// by numeric id through the sender tree's TickAgent and ResetAgent, and six nodes hand control to
/// subtree instances this class creates itself. TickAgent maps each id to init, tick and reset
/// delegates bound by the Set*Forward methods or ReflectForwards, and falls back to the agent's own
/// Tick or Reset when none is bound. Each composite keeps a child index or init flag plus an rstN
/// flag, so its reset only touches branches entered since the last reset.
/// </summary>
public class BTBehaviourLibraryNPCT8 : Behave.Runtime.Tree
{
    #region GeneratedUnmanagedMembers
    /// <summary>
    /// Float argument of the TickAgent or ResetAgent call in progress; TickAgent and the fallback
    /// path of ResetAgent set it back to 0 when they finish.
    /// </summary>
    private float activeFloatParameter;
    /// <summary>
    /// Agent passed to Tick or Reset, held only while that call runs and set back to null at its
    /// end.
    /// </summary>
    private Behave.Runtime.IAgent activeAgent;
    /// <summary>
    /// Data object passed to Tick or Reset, exposed through ActiveData and cleared together with
    /// activeAgent.
    /// </summary>
    private object activeData;
    private Behave.Runtime.Tree activeReferenceTree;

    /// <summary>
    /// Value of Behave.Runtime.Resources.Time at the start of the most recent Tick; it is written
    /// on every Tick, but nothing shown here reads it.
    /// </summary>
    private float lastTickTime;
    /// <summary>
    /// Integer form of whichever enum value LastTickedAction or LastTickedDecorator last assigned,
    /// so it holds whichever of the two was set most recently.
    /// </summary>
    private int lastTicked;

    /// <summary>
    /// True only while Tick is running Tick0; Reset checks it to decide whether to defer.
    /// </summary>
    private bool tickActive;
    /// <summary>
    /// Set when Reset is called during a tick, so that Tick runs the reset once the traversal has
    /// unwound.
    /// </summary>
    private bool resetRequest;
    /// <summary>
    /// Init argument of the TickAgent call in progress, stored before the id is dispatched.
    /// </summary>
    private bool init;

    /// <summary>
    /// Delegate triplets per node id: the AIF/DIF fields are init forwards, the ATF/DTF fields are
    /// tick forwards and the ARF/DRF fields are reset forwards, where A marks action ids and D
    /// marks decorator ids. A null delegate makes TickAgent or ResetAgent fall back to the agent.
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
    private Behave.Runtime.TickForward AIFLookAtTarget;
    private Behave.Runtime.TickForward ATFLookAtTarget;
    private Behave.Runtime.ResetForward ARFLookAtTarget;
    private Behave.Runtime.TickForward AIFDieEffect;
    private Behave.Runtime.TickForward ATFDieEffect;
    private Behave.Runtime.ResetForward ARFDieEffect;
    private Behave.Runtime.TickForward AIFNotifyDeath;
    private Behave.Runtime.TickForward ATFNotifyDeath;
    private Behave.Runtime.ResetForward ARFNotifyDeath;
    private Behave.Runtime.TickForward AIFAdjustExperience;
    private Behave.Runtime.TickForward ATFAdjustExperience;
    private Behave.Runtime.ResetForward ARFAdjustExperience;
    private Behave.Runtime.TickForward AIFDestroy;
    private Behave.Runtime.TickForward ATFDestroy;
    private Behave.Runtime.ResetForward ARFDestroy;
    private Behave.Runtime.TickForward AIFSeekTarget;
    private Behave.Runtime.TickForward ATFSeekTarget;
    private Behave.Runtime.ResetForward ARFSeekTarget;
    private Behave.Runtime.TickForward AIFAttack;
    private Behave.Runtime.TickForward ATFAttack;
    private Behave.Runtime.ResetForward ARFAttack;
    private Behave.Runtime.TickForward AIFEvadeTarget;
    private Behave.Runtime.TickForward ATFEvadeTarget;
    private Behave.Runtime.ResetForward ARFEvadeTarget;
    private Behave.Runtime.TickForward AIFSendMessage;
    private Behave.Runtime.TickForward ATFSendMessage;
    private Behave.Runtime.ResetForward ARFSendMessage;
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
    private Behave.Runtime.TickForward DIFWhileNotCreative;
    private Behave.Runtime.TickForward DTFWhileNotCreative;
    private Behave.Runtime.ResetForward DRFWhileNotCreative;
    private Behave.Runtime.TickForward DIFWhileTargetIsPlayer;
    private Behave.Runtime.TickForward DTFWhileTargetIsPlayer;
    private Behave.Runtime.ResetForward DRFWhileTargetIsPlayer;
    private Behave.Runtime.TickForward DIFWhileNotAngry;
    private Behave.Runtime.TickForward DTFWhileNotAngry;
    private Behave.Runtime.ResetForward DRFWhileNotAngry;
    private Behave.Runtime.TickForward DIFWhileTargetIsMob;
    private Behave.Runtime.TickForward DTFWhileTargetIsMob;
    private Behave.Runtime.ResetForward DRFWhileTargetIsMob;
    private Behave.Runtime.TickForward DIFWhileAlive;
    private Behave.Runtime.TickForward DTFWhileAlive;
    private Behave.Runtime.ResetForward DRFWhileAlive;


    /// <summary>
    /// Id of the composite method currently executing, set by SetActiveComponent; it starts at -1,
    /// which no composite method passes.
    /// </summary>
    private int activeComponent;
    /// <summary>
    /// Action or decorator id being dispatched by TickAgent or ResetAgent, or -1 between calls.
    /// </summary>
    private int activeID;
    private string activeStringParameter;
    private BLBehaviourLibraryNPC.ContextType activeContext;
    private BLBehaviourLibraryNPC.ActionType lastTickedAction;
    private BLBehaviourLibraryNPC.DecoratorType lastTickedDecorator;
    /// <summary>
    /// Child index of the Tick0 sequence: 0 runs Tick18, 1 runs Tick17, and anything higher means
    /// the sequence is finished.
    /// </summary>
    private int idx0 = 0;
    /// <summary>
    /// Each rstN flag is set when composite N ticks and cleared by ResetN; ResetN returns early
    /// while it is false, so untouched branches never call ResetAgent or reset their subtree.
    /// </summary>
    private bool rst0 = false;
    private int idx1 = 0;
    private bool rst1 = false;
    /// <summary>
    /// Each initN flag is passed as the init argument of the decorator's or action's TickAgent
    /// call. It starts true, becomes false once the node reports Running, and ResetN sets it back
    /// to true, so an init forward runs on the first tick after every reset.
    /// </summary>
    private bool init2 = true;
    private bool rst2 = false;
    private int idx3 = 0;
    private bool rst3 = false;
    private bool init4 = true;
    private bool rst4 = false;
    private int idx5 = 0;
    private bool rst5 = false;
    private bool init6 = true;
    private bool rst6 = false;
    private int idx7 = 0;
    private bool rst7 = false;
    private bool init8 = true;
    private bool rst8 = false;
    /// <summary>
    /// Subtree instances the reference nodes delegate to. Each node owns its own instance, so ref13
    /// and ref15 share a type but keep separate state.
    /// </summary>
    private BTBehaviourLibraryNPCT13 ref9 = new BTBehaviourLibraryNPCT13();
    private bool rst9 = false;
    private bool init10 = true;
    private bool rst10 = false;
    private BTBehaviourLibraryNPCT12 ref11 = new BTBehaviourLibraryNPCT12();
    private bool rst11 = false;
    private bool init12 = true;
    private bool rst12 = false;
    private BTBehaviourLibraryNPCT7 ref13 = new BTBehaviourLibraryNPCT7();
    private bool rst13 = false;
    private bool init14 = true;
    private bool rst14 = false;
    private BTBehaviourLibraryNPCT7 ref15 = new BTBehaviourLibraryNPCT7();
    private bool rst15 = false;
    private BTBehaviourLibraryNPCT13 ref16 = new BTBehaviourLibraryNPCT13();
    private bool rst16 = false;
    private BTBehaviourLibraryNPCT10 ref17 = new BTBehaviourLibraryNPCT10();
    private bool rst17 = false;
    private bool init18 = true;
    private bool rst18 = false;
    #endregion GeneratedUnmanagedMembers

    #region GeneratedConstructors
    /// <summary>
    /// Builds the tree for an agent. When reflectAgent is true, the agent is also handed to
    /// ReflectForwards after base initialisation.
    /// </summary>
    internal BTBehaviourLibraryNPCT8(Behave.Runtime.IAgent agent, bool reflectAgent)
    {
        #region InitialLibraryInit
        // -1 and the Unknown enum values mark that nothing has been ticked yet; Reset restores the
        // same Unknown values later.
        activeComponent = -1;
        activeID = -1;
        activeStringParameter = string.Empty;
        activeContext = BLBehaviourLibraryNPC.ContextType.Unknown;
        lastTickedAction = BLBehaviourLibraryNPC.ActionType.Unknown;
        lastTickedDecorator = BLBehaviourLibraryNPC.DecoratorType.Unknown;
        #endregion InitialLibraryInit

        // Core runtime initialisation runs before base.Init, so the base tree is set up against an
        // initialised runtime.
        Behave.Runtime.Core.Init();
        #region ManagedInitialization
        #endregion ManagedInitialization

        #region ManagedExtraInputInitialization
        #endregion GeneratedExtraInputInitialization

        #region GeneratedParameterInitialization
        #endregion GeneratedParameterInitialization
        #region ManagedPostInitialization
        #endregion ManagedPostInitialization

        // ReflectForwards runs only after base.Init, so the base tree is fully set up before any
        // forwards are bound.
        base.Init(agent);
        #region ReflectionPostInitialization
        if (resetRequest) { /*ReflectionResetRequest*/ };
        // With reflectAgent false, forwards must be bound through SetInitForward, SetTickForward
        // or SetResetForward, or TickAgent uses the agent fallback for every id.
        if (reflectAgent) { ReflectForwards(agent); }
        #endregion ReflectionPostInitialization
    }
    /// <summary>
    /// Convenience constructor that always reflects forwards from the agent.
    /// </summary>
    internal BTBehaviourLibraryNPCT8(Behave.Runtime.IAgent agent) : this(agent, true)
    { }
    #endregion GeneratedConstructors

    #region GeneratedAccessors

    /// <summary>
    /// Tells the runtime which enum lists the action ids that this tree's TickAgent cases use.
    /// </summary>
    public override System.Type LibraryActions { get { return typeof(BLBehaviourLibraryNPC.ActionType); } } //Action Map

    /// <summary>
    /// Write-only; the int is cast straight to ContextType without any range check.
    /// </summary>
    public override int ActiveContext { set { activeContext = (BLBehaviourLibraryNPC.ContextType)value; } }

    /// <summary>
    /// Fixed frequency value of 3 reported to the runtime.
    /// </summary>
    public override float Frequency { get { return 3f; } }

    public override string ActiveStringParameter { get { return activeStringParameter; } }

    public override float ActiveFloatParameter { get { return activeFloatParameter; } }

    public override Behave.Runtime.IAgent ActiveAgent { get { return activeAgent; } }

    public override object ActiveData { get { return activeData; } }

    /// <summary>
    /// Write-only. Stores the enum form and copies the same number into lastTicked, overwriting any
    /// decorator id stored there.
    /// </summary>
    public override int LastTickedAction { set { lastTickedAction = (BLBehaviourLibraryNPC.ActionType)value; lastTicked = (int)lastTickedAction; } }

    /// <summary>
    /// Decorator counterpart of LastTickedAction; it shares the lastTicked field, so only the most
    /// recent assignment of the two survives.
    /// </summary>
    public override int LastTickedDecorator { set { lastTickedDecorator = (BLBehaviourLibraryNPC.DecoratorType)value; lastTicked = (int)lastTickedDecorator; } }

    public override string Name { get { return "NPC/GoblinBehaviour"; } }

    public override string ToString() { return Name; }

    #region GeneratedGenericAccessors
    /// <summary>
    /// Composite id set by SetActiveComponent during the current or last traversal.
    /// </summary>
    public override int ActiveComponent { get { return activeComponent; } }
    public override Behave.Runtime.Tree ActiveReferenceTree { get { return activeReferenceTree; } }
    /// <summary>
    /// This tree carries no serialized asset data.
    /// </summary>
    public override byte[] AssetData { get { return null; } }
    /// <summary>
    /// Always reports true; assignments are accepted and ignored.
    /// </summary>
    public override bool Plugged { get { return true; } set { /*PluggedCompilerSetter*/ } }
    #endregion GeneratedGenericAccessors
    #endregion GeneratedAccessors

    #region GeneratedMethods

    /// <summary>
    /// Records which composite method is executing and, for reference nodes, which subtree it
    /// delegates to. For example, id 9 selects ref9, and id 8, a decorator node, yields null.
    /// </summary>
    private void SetActiveComponent(int id)
    {
        activeComponent = id;
        switch (id)
        {
            case 9: activeReferenceTree = ref9; break;
            case 11: activeReferenceTree = ref11; break;
            case 13: activeReferenceTree = ref13; break;
            case 15: activeReferenceTree = ref15; break;
            case 16: activeReferenceTree = ref16; break;
            case 17: activeReferenceTree = ref17; break;
            // Ids 0–8, 10, 12, 14 and 18 are sequences, decorators or the action node, which have
            // no subtree.
            default: activeReferenceTree = null; break;
        }
    }

    /// <summary>
    /// Entry point for one evaluation step. It returns Success, Failure or Running from the root
    /// sequence Tick0.
    /// </summary>
    public override Behave.Runtime.BehaveResult Tick(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        #region GeneratedTickMethod
        // Setting the flag first means any Reset called from inside a forward during this
        // traversal is deferred instead of clearing state mid-walk.
        tickActive = true;
        activeAgent = agent;
        activeData = data;

        // Time is sampled once per Tick, before any node runs.
        lastTickTime = Behave.Runtime.Resources.Time;
        Behave.Runtime.BehaveResult result = Tick0(sender);

        // Agent and data are valid only for the duration of the tick, and the accessors return
        // null afterwards.
        activeData = null;
        activeAgent = null;
        tickActive = false;

        // A reset requested during the traversal runs here with the same agent, sender and data.
        // The result computed before that reset is still returned.
        if (resetRequest) { Reset(agent, sender, data); }
        return result;
        #endregion GeneratedTickMethod
    }

    /// <summary>
    /// Resets every composite that ran, together with the decorators, actions and subtrees below
    /// it, and then returns the last-ticked and context values to Unknown.
    /// </summary>
    public override void Reset(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        #region GeneratedResetMethod
        // Called mid-tick, this only records the request; Tick performs it after Tick0 returns.
        if (tickActive) { resetRequest = true; return; }
        // Cleared before resetting, so a deferred request is consumed exactly once.
        resetRequest = false;

        activeAgent = agent;
        activeData = data;
        // Reset0 cascades down through every ResetN that has its rstN flag set, and each of those
        // calls ResetAgent for its decorator or action.
        Reset0(sender);
        activeData = null;
        activeAgent = null;


        #region ResetAccessorDefaultInit
        // Placed after Reset0, so these values end as Unknown even if ResetAgent calls made during
        // Reset0 assigned them.
        lastTickedAction = BLBehaviourLibraryNPC.ActionType.Unknown;
        lastTickedDecorator = BLBehaviourLibraryNPC.DecoratorType.Unknown;
        activeContext = BLBehaviourLibraryNPC.ContextType.Unknown;
        #endregion ResetAccessorDefaultInit

        #endregion GeneratedResetMethod
    }

    #region TreeTick

    /// <summary>
    /// Dispatches one action or decorator tick by id. If init is true and an init forward returns
    /// Success, the node succeeds without its tick forward being called. Otherwise the tick forward
    /// runs, or the agent's own Tick when none is bound. For example, id 12 with init false and
    /// ATFWait null returns sender.ActiveAgent.Tick(sender).
    /// </summary>
    public override Behave.Runtime.BehaveResult TickAgent(int id, bool init, Behave.Runtime.Tree sender, string stringParameter, float floatParameter)
    {
        Behave.Runtime.BehaveResult result = Behave.Runtime.BehaveResult.Success;

        // activeID and the parameters are visible to forwards and to the agent while the call
        // runs, and are cleared afterwards.
        activeID = id;

        // Stored in the field so code reading the tree during the call can see whether this is an
        // initial tick.
        this.init = init;
        activeStringParameter = stringParameter;
        activeFloatParameter = floatParameter;

        // Ids 1–13 are actions and 15–24 are decorators; id 14 and ids outside that range reach
        // the default case.
        switch (id)
        {
            // The same pattern repeats for every id. Inside the braces, break leaves the whole
            // switch, so a successful init forward skips the tick forward entirely. An init
            // forward that returns Failure or Running does not end the call; the tick forward
            // still runs in the same call.
            case 11:
                {
                    // The init forward is consulted only when init is true, and its result counts
                    // only when it is Success.
                    if (init && AIFStop != null && AIFStop(sender) == Behave.Runtime.BehaveResult.Success) { result = Behave.Runtime.BehaveResult.Success; break; }
                    // A bound tick forward takes priority over the agent; with none bound, the
                    // agent is ticked with the sender tree.
                    if (ATFStop != null) { result = ATFStop(sender); }
                    else { result = sender.ActiveAgent.Tick(sender); }
                }
                break;
            case 10:
                {
                    if (init && AIFStartAnimation != null && AIFStartAnimation(sender) == Behave.Runtime.BehaveResult.Success) { result = Behave.Runtime.BehaveResult.Success; break; }
                    if (ATFStartAnimation != null) { result = ATFStartAnimation(sender); }
                    else { result = sender.ActiveAgent.Tick(sender); }
                }
                break;
            case 12:
                {
                    if (init && AIFWait != null && AIFWait(sender) == Behave.Runtime.BehaveResult.Success) { result = Behave.Runtime.BehaveResult.Success; break; }
                    if (ATFWait != null) { result = ATFWait(sender); }
                    else { result = sender.ActiveAgent.Tick(sender); }
                }
                break;
            case 13:
                {
                    if (init && AIFWalkRandomDir != null && AIFWalkRandomDir(sender) == Behave.Runtime.BehaveResult.Success) { result = Behave.Runtime.BehaveResult.Success; break; }
                    if (ATFWalkRandomDir != null) { result = ATFWalkRandomDir(sender); }
                    else { result = sender.ActiveAgent.Tick(sender); }
                }
                break;
            case 6:
                {
                    if (init && AIFLookAtTarget != null && AIFLookAtTarget(sender) == Behave.Runtime.BehaveResult.Success) { result = Behave.Runtime.BehaveResult.Success; break; }
                    if (ATFLookAtTarget != null) { result = ATFLookAtTarget(sender); }
                    else { result = sender.ActiveAgent.Tick(sender); }
                }
                break;
            case 4:
                {
                    if (init && AIFDieEffect != null && AIFDieEffect(sender) == Behave.Runtime.BehaveResult.Success) { result = Behave.Runtime.BehaveResult.Success; break; }
                    if (ATFDieEffect != null) { result = ATFDieEffect(sender); }
                    else { result = sender.ActiveAgent.Tick(sender); }
                }
                break;
            case 7:
                {
                    if (init && AIFNotifyDeath != null && AIFNotifyDeath(sender) == Behave.Runtime.BehaveResult.Success) { result = Behave.Runtime.BehaveResult.Success; break; }
                    if (ATFNotifyDeath != null) { result = ATFNotifyDeath(sender); }
                    else { result = sender.ActiveAgent.Tick(sender); }
                }
                break;
            case 1:
                {
                    if (init && AIFAdjustExperience != null && AIFAdjustExperience(sender) == Behave.Runtime.BehaveResult.Success) { result = Behave.Runtime.BehaveResult.Success; break; }
                    if (ATFAdjustExperience != null) { result = ATFAdjustExperience(sender); }
                    else { result = sender.ActiveAgent.Tick(sender); }
                }
                break;
            case 3:
                {
                    if (init && AIFDestroy != null && AIFDestroy(sender) == Behave.Runtime.BehaveResult.Success) { result = Behave.Runtime.BehaveResult.Success; break; }
                    if (ATFDestroy != null) { result = ATFDestroy(sender); }
                    else { result = sender.ActiveAgent.Tick(sender); }
                }
                break;
            case 8:
                {
                    if (init && AIFSeekTarget != null && AIFSeekTarget(sender) == Behave.Runtime.BehaveResult.Success) { result = Behave.Runtime.BehaveResult.Success; break; }
                    if (ATFSeekTarget != null) { result = ATFSeekTarget(sender); }
                    else { result = sender.ActiveAgent.Tick(sender); }
                }
                break;
            case 2:
                {
                    if (init && AIFAttack != null && AIFAttack(sender) == Behave.Runtime.BehaveResult.Success) { result = Behave.Runtime.BehaveResult.Success; break; }
                    if (ATFAttack != null) { result = ATFAttack(sender); }
                    else { result = sender.ActiveAgent.Tick(sender); }
                }
                break;
            case 5:
                {
                    if (init && AIFEvadeTarget != null && AIFEvadeTarget(sender) == Behave.Runtime.BehaveResult.Success) { result = Behave.Runtime.BehaveResult.Success; break; }
                    if (ATFEvadeTarget != null) { result = ATFEvadeTarget(sender); }
                    else { result = sender.ActiveAgent.Tick(sender); }
                }
                break;
            case 9:
                {
                    if (init && AIFSendMessage != null && AIFSendMessage(sender) == Behave.Runtime.BehaveResult.Success) { result = Behave.Runtime.BehaveResult.Success; break; }
                    if (ATFSendMessage != null) { result = ATFSendMessage(sender); }
                    else { result = sender.ActiveAgent.Tick(sender); }
                }
                break;
            case 15:
                {
                    if (init && DIFDuration != null && DIFDuration(sender) == Behave.Runtime.BehaveResult.Success) { result = Behave.Runtime.BehaveResult.Success; break; }
                    if (DTFDuration != null) { result = DTFDuration(sender); }
                    else { result = sender.ActiveAgent.Tick(sender); }
                }
                break;
            case 24:
                {
                    if (init && DIFWhileTargetNotInRange != null && DIFWhileTargetNotInRange(sender) == Behave.Runtime.BehaveResult.Success) { result = Behave.Runtime.BehaveResult.Success; break; }
                    if (DTFWhileTargetNotInRange != null) { result = DTFWhileTargetNotInRange(sender); }
                    else { result = sender.ActiveAgent.Tick(sender); }
                }
                break;
            case 21:
                {
                    if (init && DIFWhileTargetInRange != null && DIFWhileTargetInRange(sender) == Behave.Runtime.BehaveResult.Success) { result = Behave.Runtime.BehaveResult.Success; break; }
                    if (DTFWhileTargetInRange != null) { result = DTFWhileTargetInRange(sender); }
                    else { result = sender.ActiveAgent.Tick(sender); }
                }
                break;
            case 17:
                {
                    if (init && DIFWhileHealth != null && DIFWhileHealth(sender) == Behave.Runtime.BehaveResult.Success) { result = Behave.Runtime.BehaveResult.Success; break; }
                    if (DTFWhileHealth != null) { result = DTFWhileHealth(sender); }
                    else { result = sender.ActiveAgent.Tick(sender); }
                }
                break;
            case 20:
                {
                    if (init && DIFWhileNotHealth != null && DIFWhileNotHealth(sender) == Behave.Runtime.BehaveResult.Success) { result = Behave.Runtime.BehaveResult.Success; break; }
                    if (DTFWhileNotHealth != null) { result = DTFWhileNotHealth(sender); }
                    else { result = sender.ActiveAgent.Tick(sender); }
                }
                break;
            case 19:
                {
                    if (init && DIFWhileNotCreative != null && DIFWhileNotCreative(sender) == Behave.Runtime.BehaveResult.Success) { result = Behave.Runtime.BehaveResult.Success; break; }
                    if (DTFWhileNotCreative != null) { result = DTFWhileNotCreative(sender); }
                    else { result = sender.ActiveAgent.Tick(sender); }
                }
                break;
            case 23:
                {
                    if (init && DIFWhileTargetIsPlayer != null && DIFWhileTargetIsPlayer(sender) == Behave.Runtime.BehaveResult.Success) { result = Behave.Runtime.BehaveResult.Success; break; }
                    if (DTFWhileTargetIsPlayer != null) { result = DTFWhileTargetIsPlayer(sender); }
                    else { result = sender.ActiveAgent.Tick(sender); }
                }
                break;
            case 18:
                {
                    if (init && DIFWhileNotAngry != null && DIFWhileNotAngry(sender) == Behave.Runtime.BehaveResult.Success) { result = Behave.Runtime.BehaveResult.Success; break; }
                    if (DTFWhileNotAngry != null) { result = DTFWhileNotAngry(sender); }
                    else { result = sender.ActiveAgent.Tick(sender); }
                }
                break;
            case 22:
                {
                    if (init && DIFWhileTargetIsMob != null && DIFWhileTargetIsMob(sender) == Behave.Runtime.BehaveResult.Success) { result = Behave.Runtime.BehaveResult.Success; break; }
                    if (DTFWhileTargetIsMob != null) { result = DTFWhileTargetIsMob(sender); }
                    else { result = sender.ActiveAgent.Tick(sender); }
                }
                break;
            case 16:
                {
                    if (init && DIFWhileAlive != null && DIFWhileAlive(sender) == Behave.Runtime.BehaveResult.Success) { result = Behave.Runtime.BehaveResult.Success; break; }
                    if (DTFWhileAlive != null) { result = DTFWhileAlive(sender); }
                    else { result = sender.ActiveAgent.Tick(sender); }
                }
                break;
            // Unbound and unknown ids are distinct cases: a valid id with no forwards still
            // reaches the agent, while an id with no case logs an error and fails.
            default:
                // The failure result feeds back into the calling composite, which then resets as
                // on any other Failure.
                Behave.Runtime.Resources.LogError("Tree evaluation error: Invalid ID: " + id);
                result = Behave.Runtime.BehaveResult.Failure; break;
        }

        // Clearing these means forwards that run outside a dispatch see -1, empty and 0.
        activeID = -1;
        activeStringParameter = string.Empty;
        activeFloatParameter = 0f;

        return result;
    }

    /// <summary>
    /// Resets one action or decorator by id, using its reset forward when one is bound. Otherwise,
    /// including for unknown ids, it resets the agent.
    /// </summary>
    public override void ResetAgent(int id, Behave.Runtime.Tree sender, string stringParameter, float floatParameter)
    {
        activeID = id;
        activeStringParameter = stringParameter;
        activeFloatParameter = floatParameter;

        // There is no default case here: unknown ids fall out of the switch to the agent reset
        // with no error logged.
        switch (id)
        {
            // The same pattern repeats for every id. A bound reset forward returns early after
            // clearing only activeID, so the agent reset below is skipped and the string and float
            // parameters remain set until the next dispatch.
            case 11:
                if (ARFStop != null) { ARFStop(sender); activeID = -1; return; }
                break;
            case 10:
                if (ARFStartAnimation != null) { ARFStartAnimation(sender); activeID = -1; return; }
                break;
            case 12:
                if (ARFWait != null) { ARFWait(sender); activeID = -1; return; }
                break;
            case 13:
                if (ARFWalkRandomDir != null) { ARFWalkRandomDir(sender); activeID = -1; return; }
                break;
            case 6:
                if (ARFLookAtTarget != null) { ARFLookAtTarget(sender); activeID = -1; return; }
                break;
            case 4:
                if (ARFDieEffect != null) { ARFDieEffect(sender); activeID = -1; return; }
                break;
            case 7:
                if (ARFNotifyDeath != null) { ARFNotifyDeath(sender); activeID = -1; return; }
                break;
            case 1:
                if (ARFAdjustExperience != null) { ARFAdjustExperience(sender); activeID = -1; return; }
                break;
            case 3:
                if (ARFDestroy != null) { ARFDestroy(sender); activeID = -1; return; }
                break;
            case 8:
                if (ARFSeekTarget != null) { ARFSeekTarget(sender); activeID = -1; return; }
                break;
            case 2:
                if (ARFAttack != null) { ARFAttack(sender); activeID = -1; return; }
                break;
            case 5:
                if (ARFEvadeTarget != null) { ARFEvadeTarget(sender); activeID = -1; return; }
                break;
            case 9:
                if (ARFSendMessage != null) { ARFSendMessage(sender); activeID = -1; return; }
                break;
            case 15:
                if (DRFDuration != null) { DRFDuration(sender); activeID = -1; return; }
                break;
            case 24:
                if (DRFWhileTargetNotInRange != null) { DRFWhileTargetNotInRange(sender); activeID = -1; return; }
                break;
            case 21:
                if (DRFWhileTargetInRange != null) { DRFWhileTargetInRange(sender); activeID = -1; return; }
                break;
            case 17:
                if (DRFWhileHealth != null) { DRFWhileHealth(sender); activeID = -1; return; }
                break;
            case 20:
                if (DRFWhileNotHealth != null) { DRFWhileNotHealth(sender); activeID = -1; return; }
                break;
            case 19:
                if (DRFWhileNotCreative != null) { DRFWhileNotCreative(sender); activeID = -1; return; }
                break;
            case 23:
                if (DRFWhileTargetIsPlayer != null) { DRFWhileTargetIsPlayer(sender); activeID = -1; return; }
                break;
            case 18:
                if (DRFWhileNotAngry != null) { DRFWhileNotAngry(sender); activeID = -1; return; }
                break;
            case 22:
                if (DRFWhileTargetIsMob != null) { DRFWhileTargetIsMob(sender); activeID = -1; return; }
                break;
            case 16:
                if (DRFWhileAlive != null) { DRFWhileAlive(sender); activeID = -1; return; }
                break;
        }
        //Reset the agent as a last resort.
        sender.ActiveAgent.Reset(sender);

        activeID = -1;
        activeStringParameter = string.Empty;
        activeFloatParameter = 0f;
    }

    #endregion TreeTick

    #region ForwardMethods
    /// <summary>
    /// Binds or replaces the init forward for an id and returns false for ids with no case. Passing
    /// null unbinds the forward, after which TickAgent skips the init step for that id.
    /// </summary>
    public override bool SetInitForward(int id, Behave.Runtime.TickForward init)
    {
        switch (id)
        {
            case 11: AIFStop = init; break;
            case 10: AIFStartAnimation = init; break;
            case 12: AIFWait = init; break;
            case 13: AIFWalkRandomDir = init; break;
            case 6: AIFLookAtTarget = init; break;
            case 4: AIFDieEffect = init; break;
            case 7: AIFNotifyDeath = init; break;
            case 1: AIFAdjustExperience = init; break;
            case 3: AIFDestroy = init; break;
            case 8: AIFSeekTarget = init; break;
            case 2: AIFAttack = init; break;
            case 5: AIFEvadeTarget = init; break;
            case 9: AIFSendMessage = init; break;
            case 15: DIFDuration = init; break;
            case 24: DIFWhileTargetNotInRange = init; break;
            case 21: DIFWhileTargetInRange = init; break;
            case 17: DIFWhileHealth = init; break;
            case 20: DIFWhileNotHealth = init; break;
            case 19: DIFWhileNotCreative = init; break;
            case 23: DIFWhileTargetIsPlayer = init; break;
            case 18: DIFWhileNotAngry = init; break;
            case 22: DIFWhileTargetIsMob = init; break;
            case 16: DIFWhileAlive = init; break;
            // Id 14 and all ids outside 1–24 are rejected without changing any field.
            default: return false;
        }
        return true;
    }
    /// <summary>
    /// Binds or replaces the tick forward for an id; null makes TickAgent fall back to
    /// sender.ActiveAgent.Tick.
    /// </summary>
    public override bool SetTickForward(int id, Behave.Runtime.TickForward tick)
    {
        switch (id)
        {
            case 11: ATFStop = tick; break;
            case 10: ATFStartAnimation = tick; break;
            case 12: ATFWait = tick; break;
            case 13: ATFWalkRandomDir = tick; break;
            case 6: ATFLookAtTarget = tick; break;
            case 4: ATFDieEffect = tick; break;
            case 7: ATFNotifyDeath = tick; break;
            case 1: ATFAdjustExperience = tick; break;
            case 3: ATFDestroy = tick; break;
            case 8: ATFSeekTarget = tick; break;
            case 2: ATFAttack = tick; break;
            case 5: ATFEvadeTarget = tick; break;
            case 9: ATFSendMessage = tick; break;
            case 15: DTFDuration = tick; break;
            case 24: DTFWhileTargetNotInRange = tick; break;
            case 21: DTFWhileTargetInRange = tick; break;
            case 17: DTFWhileHealth = tick; break;
            case 20: DTFWhileNotHealth = tick; break;
            case 19: DTFWhileNotCreative = tick; break;
            case 23: DTFWhileTargetIsPlayer = tick; break;
            case 18: DTFWhileNotAngry = tick; break;
            case 22: DTFWhileTargetIsMob = tick; break;
            case 16: DTFWhileAlive = tick; break;
            default: return false;
        }
        return true;
    }
    /// <summary>
    /// Binds or replaces the reset forward for an id; null makes ResetAgent fall back to
    /// sender.ActiveAgent.Reset.
    /// </summary>
    public override bool SetResetForward(int id, Behave.Runtime.ResetForward reset)
    {
        switch (id)
        {
            case 11: ARFStop = reset; break;
            case 10: ARFStartAnimation = reset; break;
            case 12: ARFWait = reset; break;
            case 13: ARFWalkRandomDir = reset; break;
            case 6: ARFLookAtTarget = reset; break;
            case 4: ARFDieEffect = reset; break;
            case 7: ARFNotifyDeath = reset; break;
            case 1: ARFAdjustExperience = reset; break;
            case 3: ARFDestroy = reset; break;
            case 8: ARFSeekTarget = reset; break;
            case 2: ARFAttack = reset; break;
            case 5: ARFEvadeTarget = reset; break;
            case 9: ARFSendMessage = reset; break;
            case 15: DRFDuration = reset; break;
            case 24: DRFWhileTargetNotInRange = reset; break;
            case 21: DRFWhileTargetInRange = reset; break;
            case 17: DRFWhileHealth = reset; break;
            case 20: DRFWhileNotHealth = reset; break;
            case 19: DRFWhileNotCreative = reset; break;
            case 23: DRFWhileTargetIsPlayer = reset; break;
            case 18: DRFWhileNotAngry = reset; break;
            case 22: DRFWhileTargetIsMob = reset; break;
            case 16: DRFWhileAlive = reset; break;
            default: return false;
        }
        return true;
    }
    /// <summary>
    /// Passes the target to the base ReflectForwards once per action and decorator id, together
    /// with a name string, for the 23 ids that TickAgent handles.
    /// </summary>
    public override void ReflectForwards(object target)
    {
        // A null target binds nothing, so every node keeps its existing forwards or the agent
        // fallback.
        if (target == null) { return; }
        // The number passed with each name must match the case numbers in TickAgent and the
        // Set*Forward methods, or a forward would be attached to a different node.
        base.ReflectForwards(target, 11, "StopAction");
        base.ReflectForwards(target, 10, "StartAnimationAction");
        base.ReflectForwards(target, 12, "WaitAction");
        base.ReflectForwards(target, 13, "WalkRandomDirAction");
        base.ReflectForwards(target, 6, "LookAtTargetAction");
        base.ReflectForwards(target, 4, "DieEffectAction");
        base.ReflectForwards(target, 7, "NotifyDeathAction");
        base.ReflectForwards(target, 1, "AdjustExperienceAction");
        base.ReflectForwards(target, 3, "DestroyAction");
        base.ReflectForwards(target, 8, "SeekTargetAction");
        base.ReflectForwards(target, 2, "AttackAction");
        base.ReflectForwards(target, 5, "EvadeTargetAction");
        base.ReflectForwards(target, 9, "SendMessageAction");
        base.ReflectForwards(target, 15, "DurationDecorator");
        base.ReflectForwards(target, 24, "WhileTargetNotInRangeDecorator");
        base.ReflectForwards(target, 21, "WhileTargetInRangeDecorator");
        base.ReflectForwards(target, 17, "WhileHealthDecorator");
        base.ReflectForwards(target, 20, "WhileNotHealthDecorator");
        base.ReflectForwards(target, 19, "WhileNotCreativeDecorator");
        base.ReflectForwards(target, 23, "WhileTargetIsPlayerDecorator");
        base.ReflectForwards(target, 18, "WhileNotAngryDecorator");
        base.ReflectForwards(target, 22, "WhileTargetIsMobDecorator");
        base.ReflectForwards(target, 16, "WhileAliveDecorator");
    }
    #endregion ForwardMethods

    #region Composites

    #region Tick0
    /// <summary>
    /// Root sequence: the branch under decorator 16 (Tick18) first, then the ref17 subtree
    /// (Tick17). It moves on only one child per tick: a child Success returns Running and the next
    /// child runs on the following Tick.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick0
    (Behave.Runtime.Tree sender)
    {
        // Marks the sequence as entered so that Reset0 will do work.
        rst0 = true;
        // Composite 0 has no subtree, so ActiveReferenceTree becomes null here.
        SetActiveComponent(0);
        Behave.Runtime.BehaveResult result;
        // Trace: idx0 0, Tick18 Success, idx0 becomes 1, Running. On the next Tick, Tick17 Success
        // makes idx0 2, which is at least 2, so Reset0 runs and Success is returned.
        switch (idx0)
        {
            case 0: result = Tick18(sender); break;
            case 1: result = Tick17(sender); break;
            // Reached only if idx0 is already past the last child, which the reset at completion
            // normally prevents.
            default: Reset0(sender); return Behave.Runtime.BehaveResult.Success;
        }
        // Any result other than Success or Failure is treated as still running, and idx0 stays
        // where it is.
        switch (result)
        {
            case Behave.Runtime.BehaveResult.Success:
                // Advancing before the bound check makes the Success of the last child complete
                // the sequence in the same call.
                ++idx0;
                if (idx0 >= 2) { Reset0(sender); return Behave.Runtime.BehaveResult.Success; }
                return Behave.Runtime.BehaveResult.Running;
            case Behave.Runtime.BehaveResult.Failure:
                // One failing child fails the whole sequence and resets it, so the next Tick
                // starts again at the first child.
                Reset0(sender); return Behave.Runtime.BehaveResult.Failure;
            default:
                return Behave.Runtime.BehaveResult.Running;
        }
    }
    /// <summary>
    /// Returns the sequence to its first child and resets both children. The rst0 guard makes
    /// repeated calls, and calls before any tick, do nothing.
    /// </summary>
    private void Reset0
    (Behave.Runtime.Tree sender)
    {
        // Every ResetN method opens with this guard, which stops a reset from reaching branches
        // that never ran.
        if (!rst0) { return; }
        idx0 = 0;
        Reset18(sender);
        Reset17(sender);
        // Cleared last, so the child resets above still run even when a child reset leads back
        // into this method.
        rst0 = false;
    }
    #endregion Tick0

    #region Tick1
    /// <summary>
    /// Sequence under decorator 16: the branch under decorator 19 (Tick2), then the ref16 subtree
    /// (Tick16). It has the same one-child-per-tick stepping as Tick0.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick1
    (Behave.Runtime.Tree sender)
    {
        rst1 = true;
        SetActiveComponent(1);
        Behave.Runtime.BehaveResult result;
        switch (idx1)
        {
            // idx1 persists across ticks; a Running child is resumed on the next Tick instead of
            // restarting the sequence.
            case 0: result = Tick2(sender); break;
            case 1: result = Tick16(sender); break;
            default: Reset1(sender); return Behave.Runtime.BehaveResult.Success;
        }
        switch (result)
        {
            case Behave.Runtime.BehaveResult.Success:
                ++idx1;
                if (idx1 >= 2) { Reset1(sender); return Behave.Runtime.BehaveResult.Success; }
                return Behave.Runtime.BehaveResult.Running;
            case Behave.Runtime.BehaveResult.Failure:
                Reset1(sender); return Behave.Runtime.BehaveResult.Failure;
            default:
                return Behave.Runtime.BehaveResult.Running;
        }
    }
    private void Reset1
    (Behave.Runtime.Tree sender)
    {
        if (!rst1) { return; }
        idx1 = 0;
        Reset2(sender);
        Reset16(sender);
        rst1 = false;
    }
    #endregion Tick1

    #region Tick2
    /// <summary>
    /// Decorator node for id 19 wrapping the Tick3 sequence. When the decorator returns Success,
    /// the child is ticked once and its result is passed up. When it returns Failure, the node
    /// counts as Success and the child is skipped. Any other result, typically Running, ticks the
    /// child each Tick as a loop. Tick4, Tick6, Tick8, Tick10, Tick14 and Tick18 follow the same
    /// pattern with other ids.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick2
    (Behave.Runtime.Tree sender)
    {
        rst2 = true;
        SetActiveComponent(2);
        // The decorator is dispatched through the sender's TickAgent. init2 is true on the first
        // tick after a reset, so its init forward can fire.
        Behave.Runtime.BehaveResult result2 = sender.TickAgent(19, init2, sender, string.Empty, 0f);
        // Set after the dispatch, so the sender records this decorator even if an action ran below
        // it during the call.
        sender.LastTickedDecorator = 19;
        // Trace: decorator Running and child Tick3 Success, so Reset3 restarts the child and the
        // node returns Running; on the next Tick, Tick3 starts from its first child again.
        switch (result2)
        {
            case Behave.Runtime.BehaveResult.Success:
                switch (Tick3(sender))
                {
                    // A finished child ends the decorator as well, and Reset2 also resets
                    // decorator 19 through ResetAgent.
                    case Behave.Runtime.BehaveResult.Success: Reset2(sender); return Behave.Runtime.BehaveResult.Success;
                    case Behave.Runtime.BehaveResult.Failure: Reset2(sender); return Behave.Runtime.BehaveResult.Failure;
                    default: init2 = false; return Behave.Runtime.BehaveResult.Running;
                }
            // A failing decorator condition is reported upward as Success, so the enclosing
            // sequence moves past this branch and does not abort.
            case Behave.Runtime.BehaveResult.Failure:
                Reset2(sender); return Behave.Runtime.BehaveResult.Success;
            // Running covers any non-Success, non-Failure result from the decorator.
            default:
                // Both child outcomes restart the child: Failure jumps to the Success case of this
                // inner switch, which calls Reset3. Only a Running child is left as is.
                switch (Tick3(sender)) { case Behave.Runtime.BehaveResult.Success: Reset3(sender); break; case Behave.Runtime.BehaveResult.Failure: goto case Behave.Runtime.BehaveResult.Success; }
                // init2 becomes false once the decorator has run without finishing, so later ticks
                // pass init false until the next Reset2.
                init2 = false; return Behave.Runtime.BehaveResult.Running;
        }
    }
    /// <summary>
    /// Re-arms the init flag, resets decorator 19 and then the child sequence.
    /// </summary>
    private void Reset2
    (Behave.Runtime.Tree sender)
    {
        if (!rst2) { return; }
        // Restoring init2 means the next tick calls the decorator's init forward again.
        init2 = true;
        // Called even when decorator 19 never reported Running; the rst2 guard only requires that
        // Tick2 ran.
        sender.ResetAgent(19, sender, string.Empty, 0f);
        Reset3(sender);
        rst2 = false;
    }
    #endregion Tick2

    #region Tick3
    /// <summary>
    /// Sequence: the branch under decorator 23 (Tick4), then the branch under decorator 22
    /// (Tick14). Unlike the other sequences, Success of the first child continues into the second
    /// child in the same call.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick3
    (Behave.Runtime.Tree sender)
    {
        rst3 = true;
        SetActiveComponent(3);
        Behave.Runtime.BehaveResult result;
        // Trace: idx3 0, Tick4 Success, idx3 becomes 1 and (1 - 1) equals 0, so Tick3 recurses and
        // runs Tick14 in the same tick. If Tick14 then succeeds, idx3 reaches 2 and the sequence
        // completes.
        switch (idx3)
        {
            case 0: result = Tick4(sender); break;
            case 1: result = Tick14(sender); break;
            default: Reset3(sender); return Behave.Runtime.BehaveResult.Success;
        }
        switch (result)
        {
            case Behave.Runtime.BehaveResult.Success:
                ++idx3;
                if (idx3 >= 2) { Reset3(sender); return Behave.Runtime.BehaveResult.Success; }
                // Only the step from child 0 to child 1 recurses, so the recursion is at most one
                // level deep.
                if ((idx3 - 1) == 0) { return Tick3(sender); }
                return Behave.Runtime.BehaveResult.Running;
            case Behave.Runtime.BehaveResult.Failure:
                Reset3(sender); return Behave.Runtime.BehaveResult.Failure;
            default:
                return Behave.Runtime.BehaveResult.Running;
        }
    }
    /// <summary>
    /// Returns the sequence to child 0 and resets both decorator branches below it.
    /// </summary>
    private void Reset3
    (Behave.Runtime.Tree sender)
    {
        if (!rst3) { return; }
        idx3 = 0;
        Reset4(sender);
        Reset14(sender);
        rst3 = false;
    }
    #endregion Tick3

    #region Tick4
    /// <summary>
    /// Decorator node for id 23 wrapping the Tick5 sequence, with the same Success, Failure and
    /// Running handling as Tick2.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick4
    (Behave.Runtime.Tree sender)
    {
        rst4 = true;
        SetActiveComponent(4);
        // A Failure here makes Tick4 return Success, and Tick3 then goes straight on to the Tick14
        // branch in the same tick.
        Behave.Runtime.BehaveResult result2 = sender.TickAgent(23, init4, sender, string.Empty, 0f);
        sender.LastTickedDecorator = 23;
        switch (result2)
        {
            case Behave.Runtime.BehaveResult.Success:
                switch (Tick5(sender))
                {
                    case Behave.Runtime.BehaveResult.Success: Reset4(sender); return Behave.Runtime.BehaveResult.Success;
                    case Behave.Runtime.BehaveResult.Failure: Reset4(sender); return Behave.Runtime.BehaveResult.Failure;
                    default: init4 = false; return Behave.Runtime.BehaveResult.Running;
                }
            case Behave.Runtime.BehaveResult.Failure:
                Reset4(sender); return Behave.Runtime.BehaveResult.Success;
            default:
                switch (Tick5(sender)) { case Behave.Runtime.BehaveResult.Success: Reset5(sender); break; case Behave.Runtime.BehaveResult.Failure: goto case Behave.Runtime.BehaveResult.Success; }
                init4 = false; return Behave.Runtime.BehaveResult.Running;
        }
    }
    private void Reset4
    (Behave.Runtime.Tree sender)
    {
        if (!rst4) { return; }
        init4 = true;
        sender.ResetAgent(23, sender, string.Empty, 0f);
        Reset5(sender);
        rst4 = false;
    }
    #endregion Tick4

    #region Tick5
    /// <summary>
    /// Three-step sequence: the branch under decorator 18 (Tick6), the id 9 action (Tick12), then
    /// the ref13 subtree (Tick13). Each child success returns Running, so completing all three
    /// takes at least three ticks.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick5
    (Behave.Runtime.Tree sender)
    {
        rst5 = true;
        SetActiveComponent(5);
        Behave.Runtime.BehaveResult result;
        switch (idx5)
        {
            // Trace: Tick6 Success makes idx5 1 and returns Running; Tick12 Success makes it 2,
            // Running; Tick13 Success makes it 3, which is at least 3, so Reset5 runs and Success
            // is returned.
            case 0: result = Tick6(sender); break;
            case 1: result = Tick12(sender); break;
            case 2: result = Tick13(sender); break;
            default: Reset5(sender); return Behave.Runtime.BehaveResult.Success;
        }
        switch (result)
        {
            case Behave.Runtime.BehaveResult.Success:
                ++idx5;
                // The bound 3 matches the number of children in the switch above.
                if (idx5 >= 3) { Reset5(sender); return Behave.Runtime.BehaveResult.Success; }
                return Behave.Runtime.BehaveResult.Running;
            case Behave.Runtime.BehaveResult.Failure:
                Reset5(sender); return Behave.Runtime.BehaveResult.Failure;
            default:
                return Behave.Runtime.BehaveResult.Running;
        }
    }
    /// <summary>
    /// Resets all three children, including the action through Reset12 and the ref13 subtree
    /// through Reset13.
    /// </summary>
    private void Reset5
    (Behave.Runtime.Tree sender)
    {
        if (!rst5) { return; }
        idx5 = 0;
        Reset6(sender);
        Reset12(sender);
        Reset13(sender);
        rst5 = false;
    }
    #endregion Tick5

    #region Tick6
    /// <summary>
    /// Decorator node for id 18 wrapping the Tick7 sequence, following the Tick2 pattern.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick6
    (Behave.Runtime.Tree sender)
    {
        rst6 = true;
        SetActiveComponent(6);
        // Both the init flag and the empty string and 0 parameters are passed again on every tick
        // of this decorator.
        Behave.Runtime.BehaveResult result2 = sender.TickAgent(18, init6, sender, string.Empty, 0f);
        sender.LastTickedDecorator = 18;
        switch (result2)
        {
            case Behave.Runtime.BehaveResult.Success:
                switch (Tick7(sender))
                {
                    case Behave.Runtime.BehaveResult.Success: Reset6(sender); return Behave.Runtime.BehaveResult.Success;
                    case Behave.Runtime.BehaveResult.Failure: Reset6(sender); return Behave.Runtime.BehaveResult.Failure;
                    default: init6 = false; return Behave.Runtime.BehaveResult.Running;
                }
            case Behave.Runtime.BehaveResult.Failure:
                Reset6(sender); return Behave.Runtime.BehaveResult.Success;
            default:
                switch (Tick7(sender)) { case Behave.Runtime.BehaveResult.Success: Reset7(sender); break; case Behave.Runtime.BehaveResult.Failure: goto case Behave.Runtime.BehaveResult.Success; }
                init6 = false; return Behave.Runtime.BehaveResult.Running;
        }
    }
    private void Reset6
    (Behave.Runtime.Tree sender)
    {
        if (!rst6) { return; }
        init6 = true;
        sender.ResetAgent(18, sender, string.Empty, 0f);
        Reset7(sender);
        rst6 = false;
    }
    #endregion Tick6

    #region Tick7
    /// <summary>
    /// Sequence: the branch under decorator 24 (Tick8), then the branch under decorator 21
    /// (Tick10), stepping one child per tick.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick7
    (Behave.Runtime.Tree sender)
    {
        rst7 = true;
        SetActiveComponent(7);
        Behave.Runtime.BehaveResult result;
        switch (idx7)
        {
            case 0: result = Tick8(sender); break;
            case 1: result = Tick10(sender); break;
            default: Reset7(sender); return Behave.Runtime.BehaveResult.Success;
        }
        switch (result)
        {
            case Behave.Runtime.BehaveResult.Success:
                ++idx7;
                if (idx7 >= 2) { Reset7(sender); return Behave.Runtime.BehaveResult.Success; }
                return Behave.Runtime.BehaveResult.Running;
            case Behave.Runtime.BehaveResult.Failure:
                Reset7(sender); return Behave.Runtime.BehaveResult.Failure;
            default:
                return Behave.Runtime.BehaveResult.Running;
        }
    }
    private void Reset7
    (Behave.Runtime.Tree sender)
    {
        if (!rst7) { return; }
        idx7 = 0;
        Reset8(sender);
        Reset10(sender);
        rst7 = false;
    }
    #endregion Tick7

    #region Tick8
    /// <summary>
    /// Decorator node for id 24 wrapping the ref9 subtree (Tick9), following the Tick2 pattern.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick8
    (Behave.Runtime.Tree sender)
    {
        rst8 = true;
        SetActiveComponent(8);
        // This decorator and id 21 in Tick10 are the only decorators given a float parameter, 3.
        // The same value is passed to ResetAgent in Reset8.
        Behave.Runtime.BehaveResult result2 = sender.TickAgent(24, init8, sender, string.Empty, 3f);
        sender.LastTickedDecorator = 24;
        switch (result2)
        {
            case Behave.Runtime.BehaveResult.Success:
                switch (Tick9(sender))
                {
                    case Behave.Runtime.BehaveResult.Success: Reset8(sender); return Behave.Runtime.BehaveResult.Success;
                    case Behave.Runtime.BehaveResult.Failure: Reset8(sender); return Behave.Runtime.BehaveResult.Failure;
                    default: init8 = false; return Behave.Runtime.BehaveResult.Running;
                }
            case Behave.Runtime.BehaveResult.Failure:
                Reset8(sender); return Behave.Runtime.BehaveResult.Success;
            default:
                switch (Tick9(sender)) { case Behave.Runtime.BehaveResult.Success: Reset9(sender); break; case Behave.Runtime.BehaveResult.Failure: goto case Behave.Runtime.BehaveResult.Success; }
                init8 = false; return Behave.Runtime.BehaveResult.Running;
        }
    }
    private void Reset8
    (Behave.Runtime.Tree sender)
    {
        if (!rst8) { return; }
        init8 = true;
        sender.ResetAgent(24, sender, string.Empty, 3f);
        Reset9(sender);
        rst8 = false;
    }
    #endregion Tick8

    #region Tick9
    /// <summary>
    /// Reference node: runs ref9 as a full tree with the sender's active agent and data and passes
    /// its result up. Every reference node has this shape, and each one resets its subtree when the
    /// subtree finishes.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick9
    (Behave.Runtime.Tree sender)
    {
        rst9 = true;
        SetActiveComponent(9);
        // The subtree is ticked with the sender's ActiveAgent and ActiveData, not with fields of
        // this tree.
        Behave.Runtime.BehaveResult result = ref9.Tick(sender.ActiveAgent, sender, sender.ActiveData);
        switch (result)
        {
            case Behave.Runtime.BehaveResult.Success:
                Reset9(sender); return Behave.Runtime.BehaveResult.Success;
            case Behave.Runtime.BehaveResult.Failure:
                Reset9(sender); return Behave.Runtime.BehaveResult.Failure;
            default:
                return Behave.Runtime.BehaveResult.Running;
        }
    }
    /// <summary>
    /// Resets the ref9 subtree, only if Tick9 ran since the last reset.
    /// </summary>
    private void Reset9
    (Behave.Runtime.Tree sender)
    {
        if (!rst9) { return; }
        // The subtree's own Reset may defer itself if that subtree is mid-tick, according to the
        // Reset logic it shares with this class.
        ref9.Reset(sender.ActiveAgent, sender, sender.ActiveData);
        rst9 = false;
    }
    #endregion Tick9

    #region Tick10
    /// <summary>
    /// Decorator node for id 21 wrapping the ref11 subtree (Tick11), following the Tick2 pattern.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick10
    (Behave.Runtime.Tree sender)
    {
        rst10 = true;
        SetActiveComponent(10);
        // The float value 3 is passed here and to ResetAgent in Reset10.
        Behave.Runtime.BehaveResult result2 = sender.TickAgent(21, init10, sender, string.Empty, 3f);
        sender.LastTickedDecorator = 21;
        switch (result2)
        {
            case Behave.Runtime.BehaveResult.Success:
                switch (Tick11(sender))
                {
                    case Behave.Runtime.BehaveResult.Success: Reset10(sender); return Behave.Runtime.BehaveResult.Success;
                    case Behave.Runtime.BehaveResult.Failure: Reset10(sender); return Behave.Runtime.BehaveResult.Failure;
                    default: init10 = false; return Behave.Runtime.BehaveResult.Running;
                }
            case Behave.Runtime.BehaveResult.Failure:
                Reset10(sender); return Behave.Runtime.BehaveResult.Success;
            default:
                switch (Tick11(sender)) { case Behave.Runtime.BehaveResult.Success: Reset11(sender); break; case Behave.Runtime.BehaveResult.Failure: goto case Behave.Runtime.BehaveResult.Success; }
                init10 = false; return Behave.Runtime.BehaveResult.Running;
        }
    }
    private void Reset10
    (Behave.Runtime.Tree sender)
    {
        if (!rst10) { return; }
        init10 = true;
        sender.ResetAgent(21, sender, string.Empty, 3f);
        Reset11(sender);
        rst10 = false;
    }
    #endregion Tick10

    #region Tick11
    /// <summary>
    /// Reference node delegating to the ref11 subtree, following the Tick9 pattern.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick11
    (Behave.Runtime.Tree sender)
    {
        rst11 = true;
        SetActiveComponent(11);
        Behave.Runtime.BehaveResult result = ref11.Tick(sender.ActiveAgent, sender, sender.ActiveData);
        switch (result)
        {
            case Behave.Runtime.BehaveResult.Success:
                Reset11(sender); return Behave.Runtime.BehaveResult.Success;
            case Behave.Runtime.BehaveResult.Failure:
                Reset11(sender); return Behave.Runtime.BehaveResult.Failure;
            default:
                return Behave.Runtime.BehaveResult.Running;
        }
    }
    private void Reset11
    (Behave.Runtime.Tree sender)
    {
        if (!rst11) { return; }
        ref11.Reset(sender.ActiveAgent, sender, sender.ActiveData);
        rst11 = false;
    }
    #endregion Tick11

    #region Tick12
    /// <summary>
    /// Action node: dispatches action id 9 with the string parameter "ChangeNameColor" and passes
    /// Success or Failure up, resetting itself on either.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick12
    (Behave.Runtime.Tree sender)
    {
        rst12 = true;
        SetActiveComponent(12);
        // The string reaches the forward through ActiveStringParameter during the call only;
        // TickAgent clears it afterwards.
        Behave.Runtime.BehaveResult result2 = sender.TickAgent(9, init12, sender, "ChangeNameColor", 0f);
        sender.LastTickedAction = 9;
        // init12 stays true after an immediate Success or Failure, so the init forward runs again
        // on the next start. A Running result makes later ticks pass init false.
        init12 = result2 != Behave.Runtime.BehaveResult.Running;
        // Completing the action also calls ResetAgent for id 9 through Reset12.
        if (result2 == Behave.Runtime.BehaveResult.Success) { Reset12(sender); return Behave.Runtime.BehaveResult.Success; }
        if (result2 == Behave.Runtime.BehaveResult.Failure) { Reset12(sender); return Behave.Runtime.BehaveResult.Failure; }
        return Behave.Runtime.BehaveResult.Running;
    }
    /// <summary>
    /// Re-arms the init flag and resets action 9 with the same string parameter it was ticked with.
    /// </summary>
    private void Reset12
    (Behave.Runtime.Tree sender)
    {
        if (!rst12) { return; }
        init12 = true;
        // ResetAgent without a reset forward resets the whole agent, not only this action.
        sender.ResetAgent(9, sender, "ChangeNameColor", 0f);
        rst12 = false;
    }
    #endregion Tick12

    #region Tick13
    /// <summary>
    /// Reference node delegating to the ref13 subtree, the last step of the Tick5 sequence.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick13
    (Behave.Runtime.Tree sender)
    {
        rst13 = true;
        SetActiveComponent(13);
        Behave.Runtime.BehaveResult result = ref13.Tick(sender.ActiveAgent, sender, sender.ActiveData);
        switch (result)
        {
            case Behave.Runtime.BehaveResult.Success:
                Reset13(sender); return Behave.Runtime.BehaveResult.Success;
            case Behave.Runtime.BehaveResult.Failure:
                Reset13(sender); return Behave.Runtime.BehaveResult.Failure;
            default:
                return Behave.Runtime.BehaveResult.Running;
        }
    }
    private void Reset13
    (Behave.Runtime.Tree sender)
    {
        if (!rst13) { return; }
        ref13.Reset(sender.ActiveAgent, sender, sender.ActiveData);
        rst13 = false;
    }
    #endregion Tick13

    #region Tick14
    /// <summary>
    /// Decorator node for id 22 wrapping the ref15 subtree (Tick15), following the Tick2 pattern.
    /// It is reached right after Tick4 succeeds, because of the recursion in Tick3.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick14
    (Behave.Runtime.Tree sender)
    {
        rst14 = true;
        SetActiveComponent(14);
        // If decorator 22 fails, this node returns Success, which completes the Tick3 sequence.
        Behave.Runtime.BehaveResult result2 = sender.TickAgent(22, init14, sender, string.Empty, 0f);
        sender.LastTickedDecorator = 22;
        switch (result2)
        {
            case Behave.Runtime.BehaveResult.Success:
                switch (Tick15(sender))
                {
                    case Behave.Runtime.BehaveResult.Success: Reset14(sender); return Behave.Runtime.BehaveResult.Success;
                    case Behave.Runtime.BehaveResult.Failure: Reset14(sender); return Behave.Runtime.BehaveResult.Failure;
                    default: init14 = false; return Behave.Runtime.BehaveResult.Running;
                }
            case Behave.Runtime.BehaveResult.Failure:
                Reset14(sender); return Behave.Runtime.BehaveResult.Success;
            default:
                switch (Tick15(sender)) { case Behave.Runtime.BehaveResult.Success: Reset15(sender); break; case Behave.Runtime.BehaveResult.Failure: goto case Behave.Runtime.BehaveResult.Success; }
                init14 = false; return Behave.Runtime.BehaveResult.Running;
        }
    }
    private void Reset14
    (Behave.Runtime.Tree sender)
    {
        if (!rst14) { return; }
        init14 = true;
        sender.ResetAgent(22, sender, string.Empty, 0f);
        Reset15(sender);
        rst14 = false;
    }
    #endregion Tick14

    #region Tick15
    /// <summary>
    /// Reference node delegating to ref15, a second and separate subtree instance of the same type
    /// as ref13.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick15
    (Behave.Runtime.Tree sender)
    {
        rst15 = true;
        SetActiveComponent(15);
        Behave.Runtime.BehaveResult result = ref15.Tick(sender.ActiveAgent, sender, sender.ActiveData);
        switch (result)
        {
            case Behave.Runtime.BehaveResult.Success:
                Reset15(sender); return Behave.Runtime.BehaveResult.Success;
            case Behave.Runtime.BehaveResult.Failure:
                Reset15(sender); return Behave.Runtime.BehaveResult.Failure;
            default:
                return Behave.Runtime.BehaveResult.Running;
        }
    }
    private void Reset15
    (Behave.Runtime.Tree sender)
    {
        if (!rst15) { return; }
        ref15.Reset(sender.ActiveAgent, sender, sender.ActiveData);
        rst15 = false;
    }
    #endregion Tick15

    #region Tick16
    /// <summary>
    /// Reference node delegating to the ref16 subtree, the second step of the Tick1 sequence.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick16
    (Behave.Runtime.Tree sender)
    {
        rst16 = true;
        SetActiveComponent(16);
        Behave.Runtime.BehaveResult result = ref16.Tick(sender.ActiveAgent, sender, sender.ActiveData);
        switch (result)
        {
            case Behave.Runtime.BehaveResult.Success:
                Reset16(sender); return Behave.Runtime.BehaveResult.Success;
            case Behave.Runtime.BehaveResult.Failure:
                Reset16(sender); return Behave.Runtime.BehaveResult.Failure;
            default:
                return Behave.Runtime.BehaveResult.Running;
        }
    }
    private void Reset16
    (Behave.Runtime.Tree sender)
    {
        if (!rst16) { return; }
        ref16.Reset(sender.ActiveAgent, sender, sender.ActiveData);
        rst16 = false;
    }
    #endregion Tick16

    #region Tick17
    /// <summary>
    /// Reference node delegating to the ref17 subtree, the second step of the root sequence.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick17
    (Behave.Runtime.Tree sender)
    {
        rst17 = true;
        SetActiveComponent(17);
        Behave.Runtime.BehaveResult result = ref17.Tick(sender.ActiveAgent, sender, sender.ActiveData);
        switch (result)
        {
            case Behave.Runtime.BehaveResult.Success:
                Reset17(sender); return Behave.Runtime.BehaveResult.Success;
            case Behave.Runtime.BehaveResult.Failure:
                Reset17(sender); return Behave.Runtime.BehaveResult.Failure;
            default:
                return Behave.Runtime.BehaveResult.Running;
        }
    }
    private void Reset17
    (Behave.Runtime.Tree sender)
    {
        if (!rst17) { return; }
        ref17.Reset(sender.ActiveAgent, sender, sender.ActiveData);
        rst17 = false;
    }
    #endregion Tick17

    #region Tick18
    /// <summary>
    /// Top decorator node for id 16 wrapping the Tick1 sequence, following the Tick2 pattern. When
    /// it returns Running, Tick1 is restarted every time it finishes, and this node keeps returning
    /// Running.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick18
    (Behave.Runtime.Tree sender)
    {
        rst18 = true;
        SetActiveComponent(18);
        // init18 is true only on the first tick after construction or Reset18, and that is the
        // only tick where decorator 16's init forward can short-circuit.
        Behave.Runtime.BehaveResult result2 = sender.TickAgent(16, init18, sender, string.Empty, 0f);
        sender.LastTickedDecorator = 16;
        switch (result2)
        {
            case Behave.Runtime.BehaveResult.Success:
                switch (Tick1(sender))
                {
                    case Behave.Runtime.BehaveResult.Success: Reset18(sender); return Behave.Runtime.BehaveResult.Success;
                    case Behave.Runtime.BehaveResult.Failure: Reset18(sender); return Behave.Runtime.BehaveResult.Failure;
                    default: init18 = false; return Behave.Runtime.BehaveResult.Running;
                }
            case Behave.Runtime.BehaveResult.Failure:
                Reset18(sender); return Behave.Runtime.BehaveResult.Success;
            default:
                switch (Tick1(sender)) { case Behave.Runtime.BehaveResult.Success: Reset1(sender); break; case Behave.Runtime.BehaveResult.Failure: goto case Behave.Runtime.BehaveResult.Success; }
                init18 = false; return Behave.Runtime.BehaveResult.Running;
        }
    }
    /// <summary>
    /// Re-arms init18, resets decorator 16 and then the entire Tick1 branch beneath it.
    /// </summary>
    private void Reset18
    (Behave.Runtime.Tree sender)
    {
        if (!rst18) { return; }
        init18 = true;
        sender.ResetAgent(16, sender, string.Empty, 0f);
        // Reset1 cascades through Reset2 and Reset16 and, through their guards, down to every node
        // in the branch that ran.
        Reset1(sender);
        rst18 = false;
    }
    #endregion Tick18

    #endregion Composites

    #endregion GeneratedMethods
}
