/// <summary>
/// Runs a fixed behaviour tree for one agent: a root sequence of two decorator-guarded branches.
/// The first guard (id 24) wraps reference tree ref2, and the second (id 21) wraps an inner
/// two-step sequence of guards 17 and 20 around reference trees ref6 and ref8. Tick holds the agent
/// and data in fields while Tick0 walks the nodes Tick1 through Tick8, whose idx, rst and init
/// fields let a Running node resume at the same place on the next call. Decorator nodes go through
/// sender.TickAgent and sender.ResetAgent with numeric ids; this class's own TickAgent and
/// ResetAgent resolve such ids to delegates registered by SetInitForward, SetTickForward,
/// SetResetForward or ReflectForwards, and fall back to the agent's own Tick and Reset. A Reset
/// called during a tick is deferred until the tick ends, and each ResetN undoes only nodes that
/// have ticked since their last reset.
/// </summary>
public class BTBehaviourLibraryNPCT0 : Behave.Runtime.Tree
{
    /// <summary>
    /// Float argument of the TickAgent or ResetAgent call in progress, exposed through
    /// ActiveFloatParameter; TickAgent sets it back to 0 when done.
    /// </summary>
    float activeFloatParameter;
    /// <summary>
    /// Agent of the current Tick or Reset, set on entry and set to null on exit, so ActiveAgent is
    /// null between calls.
    /// </summary>
    Behave.Runtime.IAgent activeAgent;
    
    /// <summary>
    /// Data object of the current Tick or Reset, with the same lifetime as activeAgent.
    /// </summary>
    object activeData;
    
    /// <summary>
    /// Reference tree of the node last entered, chosen by SetActiveComponent; neither Tick nor
    /// Reset clears it.
    /// </summary>
    Behave.Runtime.Tree activeReferenceTree;
    
    /// <summary>
    /// Value of Resources.Time taken at the start of the latest Tick.
    /// </summary>
    float lastTickTime;
    
    /// <summary>
    /// Integer form of whichever of LastTickedAction or LastTickedDecorator was set last, since
    /// both setters write here.
    /// </summary>
    int lastTicked;
    
    /// <summary>
    /// True only while Tick0 runs inside Tick, so Reset can tell it was called re-entrantly.
    /// </summary>
    bool tickActive;
    
    /// <summary>
    /// Set by a Reset that arrives during a tick; Tick checks it after Tick0 returns and then
    /// performs the reset.
    /// </summary>
    bool resetRequest;
    
    /// <summary>
    /// Copy of the init argument of the TickAgent call in progress; unlike the parameters it is not
    /// cleared afterwards.
    /// </summary>
    bool init;
    
    /// <summary>
    /// Handler delegates come in threes per id: AIF/DIF fields run only on a TickAgent call whose
    /// init argument is true, ATF/DTF fields run on every tick, and ARF/DRF fields run on reset. A
    /// null field makes TickAgent or ResetAgent fall back to the agent's own Tick or Reset.
    /// </summary>
    Behave.Runtime.TickForward AIFStop;
    
    Behave.Runtime.TickForward ATFStop;
    
    Behave.Runtime.ResetForward ARFStop;
    
    Behave.Runtime.TickForward AIFStartAnimation;
    
    Behave.Runtime.TickForward ATFStartAnimation;
    
    Behave.Runtime.ResetForward ARFStartAnimation;
    
    Behave.Runtime.TickForward AIFWait;
    
    Behave.Runtime.TickForward ATFWait;
    
    Behave.Runtime.ResetForward ARFWait;
    
    Behave.Runtime.TickForward AIFWalkRandomDir;
    
    Behave.Runtime.TickForward ATFWalkRandomDir;
    
    Behave.Runtime.ResetForward ARFWalkRandomDir;
    
    Behave.Runtime.TickForward AIFSeekTarget;
    
    Behave.Runtime.TickForward ATFSeekTarget;
    
    Behave.Runtime.ResetForward ARFSeekTarget;
    
    Behave.Runtime.TickForward AIFAttack;
    
    Behave.Runtime.TickForward ATFAttack;
    
    Behave.Runtime.ResetForward ARFAttack;
    
    Behave.Runtime.TickForward AIFEvadeTarget;
    
    Behave.Runtime.TickForward ATFEvadeTarget;
    
    Behave.Runtime.ResetForward ARFEvadeTarget;
    
    Behave.Runtime.TickForward DIFDuration;
    
    Behave.Runtime.TickForward DTFDuration;
    
    Behave.Runtime.ResetForward DRFDuration;
    
    Behave.Runtime.TickForward DIFWhileTargetNotInRange;
    
    Behave.Runtime.TickForward DTFWhileTargetNotInRange;
    
    Behave.Runtime.ResetForward DRFWhileTargetNotInRange;
    
    Behave.Runtime.TickForward DIFWhileTargetInRange;
    
    Behave.Runtime.TickForward DTFWhileTargetInRange;
    
    Behave.Runtime.ResetForward DRFWhileTargetInRange;
    
    Behave.Runtime.TickForward DIFWhileHealth;
    
    Behave.Runtime.TickForward DTFWhileHealth;
    
    Behave.Runtime.ResetForward DRFWhileHealth;
    
    Behave.Runtime.TickForward DIFWhileNotHealth;
    
    Behave.Runtime.TickForward DTFWhileNotHealth;
    
    Behave.Runtime.ResetForward DRFWhileNotHealth;
    
    /// <summary>
    /// Id passed to the latest SetActiveComponent; -1 until the first node ticks.
    /// </summary>
    int activeComponent = -1;
    
    /// <summary>
    /// Id of the TickAgent or ResetAgent call in progress, otherwise -1.
    /// </summary>
    int activeID = -1;
    
    /// <summary>
    /// Empty outside a TickAgent or ResetAgent call.
    /// </summary>
    string activeStringParameter = string.Empty;
    
    /// <summary>
    /// Set through ActiveContext and put back to Unknown by Reset.
    /// </summary>
    BLBehaviourLibraryNPC.ContextType activeContext = BLBehaviourLibraryNPC.ContextType.Unknown;
    
    BLBehaviourLibraryNPC.ActionType lastTickedAction = BLBehaviourLibraryNPC.ActionType.Unknown;
    
    BLBehaviourLibraryNPC.DecoratorType lastTickedDecorator = BLBehaviourLibraryNPC.DecoratorType.Unknown;
    
    /// <summary>
    /// The initN flags stay true until the decorator at node N reports Running, so its init handler
    /// is called only on the first tick of an activation; ResetN sets them back to true.
    /// </summary>
    bool init1 = true;
    
    /// <summary>
    /// Subtree ticked at node 2 under decorator 24; SetActiveComponent(2) exposes it as
    /// ActiveReferenceTree.
    /// </summary>
    BTBehaviourLibraryNPCT6 ref2 = new BTBehaviourLibraryNPCT6();
    
    /// <summary>
    /// Child index of the root sequence: 0 runs Tick1, 1 runs Tick3, and reaching 2 finishes it.
    /// </summary>
    int idx0;
    
    /// <summary>
    /// The rstN flags are set when node N ticks and cleared by ResetN, which does nothing while its
    /// flag is false, so a reset never reaches the handlers or subtrees of nodes that did not run.
    /// </summary>
    bool rst0;
    
    bool rst1;
    
    bool rst2;
    
    bool init3 = true;
    
    bool rst3;
    
    /// <summary>
    /// Child index of the inner sequence: 0 runs Tick5, 1 runs Tick7.
    /// </summary>
    int idx4;
    
    bool rst4;
    
    bool init5 = true;
    
    bool rst5;
    
    bool rst6;
    
    bool init7 = true;
    
    bool rst7;
    
    /// <summary>
    /// Subtree ticked at node 6 under decorator 17.
    /// </summary>
    BTBehaviourLibraryNPCT2 ref6 = new BTBehaviourLibraryNPCT2();
    
    bool rst8;
    
    /// <summary>
    /// Subtree ticked at node 8 under decorator 20.
    /// </summary>
    BTBehaviourLibraryNPCT4 ref8 = new BTBehaviourLibraryNPCT4();
    
    /// <summary>
    /// Calls Core.Init before base.Init binds the tree to the agent; with reflectAgent true the
    /// agent is then passed to ReflectForwards so handlers get registered by name.
    /// </summary>
    internal BTBehaviourLibraryNPCT0(Behave.Runtime.IAgent agent, bool reflectAgent)
    {
        Behave.Runtime.Core.Init();
        base.Init(agent);
        if (reflectAgent)
        {
            this.ReflectForwards(agent);
        }
    }
    
    /// <summary>
    /// Same as the two-argument form with reflectAgent set to true.
    /// </summary>
    internal BTBehaviourLibraryNPCT0(Behave.Runtime.IAgent agent) : 
            this(agent, true)
    {
    }
    
    /// <summary>
    /// Calls only Core.Init and not base.Init, so no agent is bound here.
    /// </summary>
    internal BTBehaviourLibraryNPCT0()
    {
        Behave.Runtime.Core.Init();
    }
    
    /// <summary>
    /// Enum type naming the actions of this library.
    /// </summary>
    public override System.Type LibraryActions
    {
        get
        {
            return typeof(BLBehaviourLibraryNPC.ActionType);
        }
    }
    
    /// <summary>
    /// Write-only; the int is cast to ContextType without a range check, so a value outside the
    /// enum is stored as it is.
    /// </summary>
    public override int ActiveContext
    {
        set
        {
            this.activeContext = ((BLBehaviourLibraryNPC.ContextType)(value));
        }
    }
    
    /// <summary>
    /// Fixed at 5 for this tree, whatever the agent.
    /// </summary>
    public override float Frequency
    {
        get
        {
            return 5;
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
    
    public override Behave.Runtime.IAgent ActiveAgent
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
    
    /// <summary>
    /// Stores the enum value and also its int form in lastTicked, which LastTickedDecorator shares,
    /// so the setter that ran last decides lastTicked.
    /// </summary>
    public override int LastTickedAction
    {
        set
        {
            this.lastTickedAction = ((BLBehaviourLibraryNPC.ActionType)(value));
            this.lastTicked = ((int)(this.lastTickedAction));
        }
    }
    
    public override int LastTickedDecorator
    {
        set
        {
            this.lastTickedDecorator = ((BLBehaviourLibraryNPC.DecoratorType)(value));
            this.lastTicked = ((int)(this.lastTickedDecorator));
        }
    }
    
    /// <summary>
    /// Fixed tree name, also returned by ToString.
    /// </summary>
    public override string Name
    {
        get
        {
            return "NPC/FWarriorAgressive";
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
    
    public override Behave.Runtime.Tree ActiveReferenceTree
    {
        get
        {
            return this.activeReferenceTree;
        }
    }
    
    /// <summary>
    /// This tree carries no asset data.
    /// </summary>
    public override byte[] AssetData
    {
        get
        {
            return null;
        }
    }
    
    /// <summary>
    /// Always reports true; assigned values are discarded.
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
    /// Records the node being ticked and points activeReferenceTree at the subtree that node runs:
    /// ref2 at 2, ref6 at 6, ref8 at 8, and null for every other id. For example, Tick6 calls it
    /// with 6 before ticking ref6, so ActiveReferenceTree reads ref6 during that tick.
    /// </summary>
    private void SetActiveComponent(int id)
    {
        this.activeComponent = id;
        switch (id)
        {
            case 6:
                this.activeReferenceTree = this.ref6;
                break;
            case 7:
                this.activeReferenceTree = null;
                break;
            case 8:
                this.activeReferenceTree = this.ref8;
                break;
            case 2:
                this.activeReferenceTree = this.ref2;
                break;
            default:
                this.activeReferenceTree = null;
                break;
        }
    }
    
    /// <summary>
    /// Agent and data are held in fields only while Tick0 runs, so nodes and handlers can read them
    /// through ActiveAgent and ActiveData. tickActive brackets Tick0 so that a Reset issued from a
    /// handler mid-walk is deferred rather than clearing idx and flag fields that Tick0 is still
    /// using.
    /// </summary>
    public override Behave.Runtime.BehaveResult Tick(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        this.tickActive = true;
        this.activeAgent = agent;
        this.activeData = data;
        this.lastTickTime = Behave.Runtime.Resources.Time;
        Behave.Runtime.BehaveResult result = this.Tick0(sender);
        // Cleared after the walk, so the getters return null once Tick has returned.
        this.activeData = null;
        this.activeAgent = null;
        this.tickActive = false;
        // A reset requested during Tick0 runs here, after tickActive is false, with the same
        // agent, sender and data; the tick's result is still returned even though the tree has
        // just been reset.
        if (this.resetRequest)
        {
            this.Reset(agent, sender, data);
        }
        return result;
    }
    
    /// <summary>
    /// Returns the tree to its start state; during a tick it only sets resetRequest, and Tick calls
    /// it again afterwards.
    /// </summary>
    public override void Reset(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        if (this.tickActive)
        {
            this.resetRequest = true;
            return;
        }
        // Cleared first so a completed reset leaves no request pending.
        this.resetRequest = false;
        this.activeAgent = agent;
        this.activeData = data;
        // Reset0 cascades through the nodes that ticked since the last reset; if none did it
        // returns at once, and the last-ticked and context fields below are still set to Unknown.
        this.Reset0(sender);
        this.activeData = null;
        this.activeAgent = null;
        this.lastTickedAction = BLBehaviourLibraryNPC.ActionType.Unknown;
        this.lastTickedDecorator = BLBehaviourLibraryNPC.DecoratorType.Unknown;
        this.activeContext = BLBehaviourLibraryNPC.ContextType.Unknown;
    }
    
    /// <summary>
    /// Resolves a node id to its handlers for one tick. When init is true and an init handler
    /// exists, a Failure from it ends the call with Failure, while any other result falls through
    /// to the tick handler in the same call. With no tick handler the agent of sender is ticked
    /// directly. For example, id 24 with init true, an init handler returning Success and a tick
    /// handler returning Running yields Running. ActiveStringParameter and ActiveFloatParameter
    /// return the passed values while handlers run.
    /// </summary>
    public override Behave.Runtime.BehaveResult TickAgent(int id, bool init, Behave.Runtime.Tree sender, string stringParameter, float floatParameter)
    {
        Behave.Runtime.BehaveResult r = Behave.Runtime.BehaveResult.Success;
        this.activeID = id;
        this.init = init;
        this.activeStringParameter = stringParameter;
        this.activeFloatParameter = floatParameter;
        // Ids match those given to ReflectForwards: 11, 10, 12, 13, 8, 2 and 5 for actions; 15,
        // 24, 21, 17 and 20 for decorators.
        switch (id)
        {
            case 11:
                if (init && (this.AIFStop != null) 
                            && (this.AIFStop(sender) == Behave.Runtime.BehaveResult.Failure)) {
                    r = Behave.Runtime.BehaveResult.Failure;
                }
                else if ((this.ATFStop != null)) {
                    r = this.ATFStop(sender);
                }
                else {
                    // Without a tick handler, the agent reachable from sender handles the tick
                    // itself.
                    r = sender.ActiveAgent.Tick(sender);
                }
                break;
            case 10:
                if (init && (this.AIFStartAnimation != null) 
                            && (this.AIFStartAnimation(sender) == Behave.Runtime.BehaveResult.Failure)) {
                    r = Behave.Runtime.BehaveResult.Failure;
                }
                else if ((this.ATFStartAnimation != null)) {
                    r = this.ATFStartAnimation(sender);
                }
                else {
                    r = sender.ActiveAgent.Tick(sender);
                }
                break;
            case 12:
                if (init && (this.AIFWait != null) 
                            && (this.AIFWait(sender) == Behave.Runtime.BehaveResult.Failure)) {
                    r = Behave.Runtime.BehaveResult.Failure;
                }
                else if ((this.ATFWait != null)) {
                    r = this.ATFWait(sender);
                }
                else {
                    r = sender.ActiveAgent.Tick(sender);
                }
                break;
            case 13:
                if (init && (this.AIFWalkRandomDir != null) 
                            && (this.AIFWalkRandomDir(sender) == Behave.Runtime.BehaveResult.Failure)) {
                    r = Behave.Runtime.BehaveResult.Failure;
                }
                else if ((this.ATFWalkRandomDir != null)) {
                    r = this.ATFWalkRandomDir(sender);
                }
                else {
                    r = sender.ActiveAgent.Tick(sender);
                }
                break;
            case 8:
                if (init && (this.AIFSeekTarget != null) 
                            && (this.AIFSeekTarget(sender) == Behave.Runtime.BehaveResult.Failure)) {
                    r = Behave.Runtime.BehaveResult.Failure;
                }
                else if ((this.ATFSeekTarget != null)) {
                    r = this.ATFSeekTarget(sender);
                }
                else {
                    r = sender.ActiveAgent.Tick(sender);
                }
                break;
            case 2:
                if (init && (this.AIFAttack != null) 
                            && (this.AIFAttack(sender) == Behave.Runtime.BehaveResult.Failure)) {
                    r = Behave.Runtime.BehaveResult.Failure;
                }
                else if ((this.ATFAttack != null)) {
                    r = this.ATFAttack(sender);
                }
                else {
                    r = sender.ActiveAgent.Tick(sender);
                }
                break;
            case 5:
                if (init && (this.AIFEvadeTarget != null) 
                            && (this.AIFEvadeTarget(sender) == Behave.Runtime.BehaveResult.Failure)) {
                    r = Behave.Runtime.BehaveResult.Failure;
                }
                else if ((this.ATFEvadeTarget != null)) {
                    r = this.ATFEvadeTarget(sender);
                }
                else {
                    r = sender.ActiveAgent.Tick(sender);
                }
                break;
            case 15:
                if (init && (this.DIFDuration != null) 
                            && (this.DIFDuration(sender) == Behave.Runtime.BehaveResult.Failure)) {
                    r = Behave.Runtime.BehaveResult.Failure;
                }
                else if ((this.DTFDuration != null)) {
                    r = this.DTFDuration(sender);
                }
                else {
                    r = sender.ActiveAgent.Tick(sender);
                }
                break;
            case 24:
                if (init && (this.DIFWhileTargetNotInRange != null) 
                            && (this.DIFWhileTargetNotInRange(sender) == Behave.Runtime.BehaveResult.Failure)) {
                    r = Behave.Runtime.BehaveResult.Failure;
                }
                else if ((this.DTFWhileTargetNotInRange != null)) {
                    r = this.DTFWhileTargetNotInRange(sender);
                }
                else {
                    r = sender.ActiveAgent.Tick(sender);
                }
                break;
            case 21:
                if (init && (this.DIFWhileTargetInRange != null) 
                            && (this.DIFWhileTargetInRange(sender) == Behave.Runtime.BehaveResult.Failure)) {
                    r = Behave.Runtime.BehaveResult.Failure;
                }
                else if ((this.DTFWhileTargetInRange != null)) {
                    r = this.DTFWhileTargetInRange(sender);
                }
                else {
                    r = sender.ActiveAgent.Tick(sender);
                }
                break;
            case 17:
                if (init && (this.DIFWhileHealth != null) 
                            && (this.DIFWhileHealth(sender) == Behave.Runtime.BehaveResult.Failure)) {
                    r = Behave.Runtime.BehaveResult.Failure;
                }
                else if ((this.DTFWhileHealth != null)) {
                    r = this.DTFWhileHealth(sender);
                }
                else {
                    r = sender.ActiveAgent.Tick(sender);
                }
                break;
            case 20:
                if (init && (this.DIFWhileNotHealth != null) 
                            && (this.DIFWhileNotHealth(sender) == Behave.Runtime.BehaveResult.Failure)) {
                    r = Behave.Runtime.BehaveResult.Failure;
                }
                else if ((this.DTFWhileNotHealth != null)) {
                    r = this.DTFWhileNotHealth(sender);
                }
                else {
                    r = sender.ActiveAgent.Tick(sender);
                }
                break;
            // An id outside the table is logged and treated as Failure; at the decorators in this
            // tree a Failure makes the wrapping node return Success.
            default:
                Behave.Runtime.Resources.LogError(("Tree evaluation error: Invalid ID: " + id));
                r = Behave.Runtime.BehaveResult.Failure;
                break;
        }
        // Per-call values are cleared, so the parameter properties read empty and 0 outside a
        // call.
        this.activeID = -1;
        this.activeStringParameter = string.Empty;
        this.activeFloatParameter = 0;
        return r;
    }
    
    /// <summary>
    /// Calls the reset handler for id if one is set; otherwise, including for ids not in the
    /// switch, the agent of sender is reset. Unlike TickAgent, an unknown id is not logged.
    /// </summary>
    public override void ResetAgent(int id, Behave.Runtime.Tree sender, string stringParameter, float floatParameter)
    {
        this.activeID = id;
        this.activeStringParameter = stringParameter;
        this.activeFloatParameter = floatParameter;
        switch (id)
        {
            case 11:
                if ((this.ARFStop != null)) {
                    this.ARFStop(sender);
                    this.activeID = -1;
                    return;
                }
                break;
            case 10:
                if ((this.ARFStartAnimation != null)) {
                    this.ARFStartAnimation(sender);
                    this.activeID = -1;
                    return;
                }
                break;
            case 12:
                if ((this.ARFWait != null)) {
                    this.ARFWait(sender);
                    this.activeID = -1;
                    return;
                }
                break;
            case 13:
                if ((this.ARFWalkRandomDir != null)) {
                    this.ARFWalkRandomDir(sender);
                    this.activeID = -1;
                    return;
                }
                break;
            case 8:
                if ((this.ARFSeekTarget != null)) {
                    this.ARFSeekTarget(sender);
                    this.activeID = -1;
                    return;
                }
                break;
            case 2:
                if ((this.ARFAttack != null)) {
                    this.ARFAttack(sender);
                    this.activeID = -1;
                    return;
                }
                break;
            case 5:
                if ((this.ARFEvadeTarget != null)) {
                    this.ARFEvadeTarget(sender);
                    this.activeID = -1;
                    return;
                }
                break;
            case 15:
                if ((this.DRFDuration != null)) {
                    this.DRFDuration(sender);
                    this.activeID = -1;
                    return;
                }
                break;
            case 24:
                if ((this.DRFWhileTargetNotInRange != null)) {
                    this.DRFWhileTargetNotInRange(sender);
                    this.activeID = -1;
                    return;
                }
                break;
            case 21:
                if ((this.DRFWhileTargetInRange != null)) {
                    this.DRFWhileTargetInRange(sender);
                    this.activeID = -1;
                    return;
                }
                break;
            case 17:
                if ((this.DRFWhileHealth != null)) {
                    this.DRFWhileHealth(sender);
                    this.activeID = -1;
                    return;
                }
                break;
            case 20:
                if ((this.DRFWhileNotHealth != null)) {
                    this.DRFWhileNotHealth(sender);
                    this.activeID = -1;
                    return;
                }
                break;
        }
        // Reached for ids without a reset handler and for any id outside the switch.
        sender.ActiveAgent.Reset(sender);
        this.activeID = -1;
        this.activeStringParameter = string.Empty;
        this.activeFloatParameter = 0;
    }
    
    /// <summary>
    /// Registers or replaces the init handler for an id; null clears it, so TickAgent skips the
    /// init step. Returns false and stores nothing for an id not in the table.
    /// </summary>
    public override bool SetInitForward(int id, Behave.Runtime.TickForward init)
    {
        switch (id)
        {
            case 11:
                this.AIFStop = init;
                break;
            case 10:
                this.AIFStartAnimation = init;
                break;
            case 12:
                this.AIFWait = init;
                break;
            case 13:
                this.AIFWalkRandomDir = init;
                break;
            case 8:
                this.AIFSeekTarget = init;
                break;
            case 2:
                this.AIFAttack = init;
                break;
            case 5:
                this.AIFEvadeTarget = init;
                break;
            case 15:
                this.DIFDuration = init;
                break;
            case 24:
                this.DIFWhileTargetNotInRange = init;
                break;
            case 21:
                this.DIFWhileTargetInRange = init;
                break;
            case 17:
                this.DIFWhileHealth = init;
                break;
            case 20:
                this.DIFWhileNotHealth = init;
                break;
            default:
                return false;
        }
        return true;
    }
    
    /// <summary>
    /// Same id table as SetInitForward, for the handler TickAgent calls on every tick; without one
    /// TickAgent ticks the agent of sender instead.
    /// </summary>
    public override bool SetTickForward(int id, Behave.Runtime.TickForward tick)
    {
        switch (id)
        {
            case 11:
                this.ATFStop = tick;
                break;
            case 10:
                this.ATFStartAnimation = tick;
                break;
            case 12:
                this.ATFWait = tick;
                break;
            case 13:
                this.ATFWalkRandomDir = tick;
                break;
            case 8:
                this.ATFSeekTarget = tick;
                break;
            case 2:
                this.ATFAttack = tick;
                break;
            case 5:
                this.ATFEvadeTarget = tick;
                break;
            case 15:
                this.DTFDuration = tick;
                break;
            case 24:
                this.DTFWhileTargetNotInRange = tick;
                break;
            case 21:
                this.DTFWhileTargetInRange = tick;
                break;
            case 17:
                this.DTFWhileHealth = tick;
                break;
            case 20:
                this.DTFWhileNotHealth = tick;
                break;
            default:
                return false;
        }
        return true;
    }
    
    /// <summary>
    /// Same id table, for the handler ResetAgent calls; without one the agent of sender is reset.
    /// </summary>
    public override bool SetResetForward(int id, Behave.Runtime.ResetForward reset)
    {
        switch (id)
        {
            case 11:
                this.ARFStop = reset;
                break;
            case 10:
                this.ARFStartAnimation = reset;
                break;
            case 12:
                this.ARFWait = reset;
                break;
            case 13:
                this.ARFWalkRandomDir = reset;
                break;
            case 8:
                this.ARFSeekTarget = reset;
                break;
            case 2:
                this.ARFAttack = reset;
                break;
            case 5:
                this.ARFEvadeTarget = reset;
                break;
            case 15:
                this.DRFDuration = reset;
                break;
            case 24:
                this.DRFWhileTargetNotInRange = reset;
                break;
            case 21:
                this.DRFWhileTargetInRange = reset;
                break;
            case 17:
                this.DRFWhileHealth = reset;
                break;
            case 20:
                this.DRFWhileNotHealth = reset;
                break;
            default:
                return false;
        }
        return true;
    }
    
    /// <summary>
    /// Pairs each of the twelve node ids with a handler name and passes them to the base overload
    /// for the given target; a null target registers nothing.
    /// </summary>
    public override void ReflectForwards(object target)
    {
        if ((target != null)) {
            base.ReflectForwards(target, 11, "StopAction");
            base.ReflectForwards(target, 10, "StartAnimationAction");
            base.ReflectForwards(target, 12, "WaitAction");
            base.ReflectForwards(target, 13, "WalkRandomDirAction");
            base.ReflectForwards(target, 8, "SeekTargetAction");
            base.ReflectForwards(target, 2, "AttackAction");
            base.ReflectForwards(target, 5, "EvadeTargetAction");
            base.ReflectForwards(target, 15, "DurationDecorator");
            base.ReflectForwards(target, 24, "WhileTargetNotInRangeDecorator");
            base.ReflectForwards(target, 21, "WhileTargetInRangeDecorator");
            base.ReflectForwards(target, 17, "WhileHealthDecorator");
            base.ReflectForwards(target, 20, "WhileNotHealthDecorator");
        }
    }
    
    /// <summary>
    /// Root sequence over Tick1 and Tick3 that advances at most one child per call: after a child
    /// succeeds it returns Running, and the next child runs on the following tick. Trace: on tick
    /// one idx0 is 0, Tick1 succeeds, idx0 becomes 1 and Running is returned; on tick two Tick3
    /// succeeds, idx0 becomes 2, Reset0 runs and Success is returned. A Failure from either child
    /// resets the sequence and fails it.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick0(Behave.Runtime.Tree sender)
    {
        // Marks the root as needing a reset, so Reset0 will act.
        this.rst0 = true;
        this.SetActiveComponent(0);
        Behave.Runtime.BehaveResult lastResult9;
        switch (this.idx0)
        {
            case 0:
                lastResult9 = this.Tick1(sender);
                break;
            case 1:
                lastResult9 = this.Tick3(sender);
                break;
            // Reset0 puts idx0 back to 0 whenever it reaches 2, so this branch only guards against
            // other values; it resets the sequence and reports Success.
            default:
                this.Reset0(sender);
                return Behave.Runtime.BehaveResult.Success;
        }
        switch (lastResult9)
        {
            case Behave.Runtime.BehaveResult.Success:
                this.idx0++;
                if ((this.idx0 >= 2))
                {
                    this.Reset0(sender);
                    return Behave.Runtime.BehaveResult.Success;
                }
                else
                {
                    // Success of the first child alone does not finish the sequence.
                    return Behave.Runtime.BehaveResult.Running;
                }
            case Behave.Runtime.BehaveResult.Failure:
                this.Reset0(sender);
                return Behave.Runtime.BehaveResult.Failure;
            // Running from the child keeps idx0, so the same child resumes on the next tick.
            default:
                return Behave.Runtime.BehaveResult.Running;
        }
    }
    
    /// <summary>
    /// Puts the root back at its first child and resets both branches; each child reset checks its
    /// own flag.
    /// </summary>
    private void Reset0(Behave.Runtime.Tree sender)
    {
        if ((this.rst0 == false))
        {
            return;
        }
        this.idx0 = 0;
        this.Reset1(sender);
        this.Reset3(sender);
        this.rst0 = false;
    }
    
    /// <summary>
    /// Decorator node for id 24 with float parameter 10 around subtree node 2 (ref2). Success from
    /// the decorator ticks the child and passes on its finished result. Failure from the decorator
    /// ends this node with Success, so the root moves on to Tick3. Running from the decorator still
    /// ticks the child and restarts it whenever it finishes, while the node stays Running.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick1(Behave.Runtime.Tree sender)
    {
        this.rst1 = true;
        this.SetActiveComponent(1);
        // init1 is true only on the first tick since Reset1, so the init handler for 24 is called
        // once per activation.
        Behave.Runtime.BehaveResult decoratorResult0 = sender.TickAgent(24, this.init1, sender, string.Empty, 10);
        // Recorded on sender after the decorator call, whatever it returned.
        sender.LastTickedDecorator = 24;
        switch (decoratorResult0)
        {
            case Behave.Runtime.BehaveResult.Success:
                switch (this.Tick2(sender))
                {
                    case Behave.Runtime.BehaveResult.Success:
                        this.Reset1(sender);
                        return Behave.Runtime.BehaveResult.Success;
                    case Behave.Runtime.BehaveResult.Failure:
                        this.Reset1(sender);
                        return Behave.Runtime.BehaveResult.Failure;
                    // Child still running: init1 is cleared so later ticks call only the tick
                    // handler.
                    default:
                        this.init1 = false;
                        return Behave.Runtime.BehaveResult.Running;
                }
            // Decorator Failure becomes Success for this node, and the child is not ticked on this
            // call.
            case Behave.Runtime.BehaveResult.Failure:
                this.Reset1(sender);
                return Behave.Runtime.BehaveResult.Success;
            // Decorator Running: the child is ticked anyway, and a finished child is reset on its
            // own so it starts over next tick; the node reports Running whatever the child
            // returned.
            default:
                switch (this.Tick2(sender))
                {
                    case Behave.Runtime.BehaveResult.Success:
                    case Behave.Runtime.BehaveResult.Failure:
                        this.Reset2(sender);
                        break;
                }
                this.init1 = false;
                return Behave.Runtime.BehaveResult.Running;
        }
    }
    
    /// <summary>
    /// Sets init1 back for the next activation, resets decorator 24 through sender with the same
    /// parameters, then resets the ref2 subtree.
    /// </summary>
    private void Reset1(Behave.Runtime.Tree sender)
    {
        if ((this.rst1 == false))
        {
            return;
        }
        this.init1 = true;
        sender.ResetAgent(24, sender, string.Empty, 10);
        this.Reset2(sender);
        this.rst1 = false;
    }
    
    /// <summary>
    /// Runs ref2 with the agent and data of sender and with sender itself, passing its result
    /// straight through; a finished subtree is reset at once so the next tick starts it fresh.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick2(Behave.Runtime.Tree sender)
    {
        this.rst2 = true;
        this.SetActiveComponent(2);
        Behave.Runtime.BehaveResult lastResult10 = this.ref2.Tick(sender.ActiveAgent, sender, sender.ActiveData);
        switch (lastResult10)
        {
            case Behave.Runtime.BehaveResult.Success:
                this.Reset2(sender);
                return Behave.Runtime.BehaveResult.Success;
            case Behave.Runtime.BehaveResult.Failure:
                this.Reset2(sender);
                return Behave.Runtime.BehaveResult.Failure;
            default:
                return Behave.Runtime.BehaveResult.Running;
        }
    }
    
    /// <summary>
    /// Resets ref2 only if Tick2 ran since its last reset.
    /// </summary>
    private void Reset2(Behave.Runtime.Tree sender)
    {
        if ((this.rst2 == false))
        {
            return;
        }
        this.ref2.Reset(sender.ActiveAgent, sender, sender.ActiveData);
        this.rst2 = false;
    }
    
    /// <summary>
    /// Same decorator pattern as Tick1, for id 21 with float parameter 10 around the inner sequence
    /// Tick4; a Failure from the decorator ends this node, and with it the root sequence, in
    /// Success.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick3(Behave.Runtime.Tree sender)
    {
        this.rst3 = true;
        this.SetActiveComponent(3);
        Behave.Runtime.BehaveResult decoratorResult1 = sender.TickAgent(21, this.init3, sender, string.Empty, 10);
        sender.LastTickedDecorator = 21;
        switch (decoratorResult1)
        {
            case Behave.Runtime.BehaveResult.Success:
                switch (this.Tick4(sender))
                {
                    case Behave.Runtime.BehaveResult.Success:
                        this.Reset3(sender);
                        return Behave.Runtime.BehaveResult.Success;
                    case Behave.Runtime.BehaveResult.Failure:
                        this.Reset3(sender);
                        return Behave.Runtime.BehaveResult.Failure;
                    default:
                        this.init3 = false;
                        return Behave.Runtime.BehaveResult.Running;
                }
            case Behave.Runtime.BehaveResult.Failure:
                this.Reset3(sender);
                return Behave.Runtime.BehaveResult.Success;
            default:
                switch (this.Tick4(sender))
                {
                    case Behave.Runtime.BehaveResult.Success:
                    case Behave.Runtime.BehaveResult.Failure:
                        this.Reset4(sender);
                        break;
                }
                this.init3 = false;
                return Behave.Runtime.BehaveResult.Running;
        }
    }
    
    /// <summary>
    /// Sets init3 back, resets decorator 21 through sender, then resets the inner sequence.
    /// </summary>
    private void Reset3(Behave.Runtime.Tree sender)
    {
        if ((this.rst3 == false))
        {
            return;
        }
        this.init3 = true;
        sender.ResetAgent(21, sender, string.Empty, 10);
        this.Reset4(sender);
        this.rst3 = false;
    }
    
    /// <summary>
    /// Inner sequence over Tick5 and Tick7 with the same one-child-per-call stepping as Tick0: idx4
    /// goes from 0 to 1 on a Tick5 Success (returning Running), then to 2 on a Tick7 Success, which
    /// resets it and returns Success.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick4(Behave.Runtime.Tree sender)
    {
        this.rst4 = true;
        this.SetActiveComponent(4);
        Behave.Runtime.BehaveResult lastResult11;
        switch (this.idx4)
        {
            case 0:
                lastResult11 = this.Tick5(sender);
                break;
            case 1:
                lastResult11 = this.Tick7(sender);
                break;
            default:
                this.Reset4(sender);
                return Behave.Runtime.BehaveResult.Success;
        }
        switch (lastResult11)
        {
            case Behave.Runtime.BehaveResult.Success:
                this.idx4++;
                if ((this.idx4 >= 2))
                {
                    this.Reset4(sender);
                    return Behave.Runtime.BehaveResult.Success;
                }
                else
                {
                    return Behave.Runtime.BehaveResult.Running;
                }
            case Behave.Runtime.BehaveResult.Failure:
                this.Reset4(sender);
                return Behave.Runtime.BehaveResult.Failure;
            default:
                return Behave.Runtime.BehaveResult.Running;
        }
    }
    
    /// <summary>
    /// Puts idx4 back to 0 and resets whichever decorator branches ticked.
    /// </summary>
    private void Reset4(Behave.Runtime.Tree sender)
    {
        if ((this.rst4 == false))
        {
            return;
        }
        this.idx4 = 0;
        this.Reset5(sender);
        this.Reset7(sender);
        this.rst4 = false;
    }
    
    /// <summary>
    /// Decorator node for id 17 with float parameter 0.1 around ref6, branching like Tick1; a
    /// Failure from 17 makes this step succeed, so the inner sequence moves on to Tick7.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick5(Behave.Runtime.Tree sender)
    {
        this.rst5 = true;
        this.SetActiveComponent(5);
        Behave.Runtime.BehaveResult decoratorResult2 = sender.TickAgent(17, this.init5, sender, string.Empty, 0.1f);
        sender.LastTickedDecorator = 17;
        switch (decoratorResult2)
        {
            case Behave.Runtime.BehaveResult.Success:
                switch (this.Tick6(sender))
                {
                    case Behave.Runtime.BehaveResult.Success:
                        this.Reset5(sender);
                        return Behave.Runtime.BehaveResult.Success;
                    case Behave.Runtime.BehaveResult.Failure:
                        this.Reset5(sender);
                        return Behave.Runtime.BehaveResult.Failure;
                    default:
                        this.init5 = false;
                        return Behave.Runtime.BehaveResult.Running;
                }
            case Behave.Runtime.BehaveResult.Failure:
                this.Reset5(sender);
                return Behave.Runtime.BehaveResult.Success;
            // Running from 17 still ticks ref6 and restarts it each time it finishes.
            default:
                switch (this.Tick6(sender))
                {
                    case Behave.Runtime.BehaveResult.Success:
                    case Behave.Runtime.BehaveResult.Failure:
                        this.Reset6(sender);
                        break;
                }
                this.init5 = false;
                return Behave.Runtime.BehaveResult.Running;
        }
    }
    
    /// <summary>
    /// Sets init5 back, resets decorator 17 with the same 0.1 parameter, then resets ref6.
    /// </summary>
    private void Reset5(Behave.Runtime.Tree sender)
    {
        if ((this.rst5 == false))
        {
            return;
        }
        this.init5 = true;
        sender.ResetAgent(17, sender, string.Empty, 0.1f);
        this.Reset6(sender);
        this.rst5 = false;
    }
    
    /// <summary>
    /// Runs ref6 the way Tick2 runs ref2, resetting it once it finishes.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick6(Behave.Runtime.Tree sender)
    {
        this.rst6 = true;
        this.SetActiveComponent(6);
        Behave.Runtime.BehaveResult lastResult12 = this.ref6.Tick(sender.ActiveAgent, sender, sender.ActiveData);
        switch (lastResult12)
        {
            case Behave.Runtime.BehaveResult.Success:
                this.Reset6(sender);
                return Behave.Runtime.BehaveResult.Success;
            case Behave.Runtime.BehaveResult.Failure:
                this.Reset6(sender);
                return Behave.Runtime.BehaveResult.Failure;
            default:
                return Behave.Runtime.BehaveResult.Running;
        }
    }
    
    /// <summary>
    /// Resets ref6 only if Tick6 ran since its last reset.
    /// </summary>
    private void Reset6(Behave.Runtime.Tree sender)
    {
        if ((this.rst6 == false))
        {
            return;
        }
        this.ref6.Reset(sender.ActiveAgent, sender, sender.ActiveData);
        this.rst6 = false;
    }
    
    /// <summary>
    /// Decorator node for id 20 with float parameter 0.1 around ref8; a Failure from 20 counts as
    /// Success here and so completes the inner sequence.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick7(Behave.Runtime.Tree sender)
    {
        this.rst7 = true;
        this.SetActiveComponent(7);
        Behave.Runtime.BehaveResult decoratorResult3 = sender.TickAgent(20, this.init7, sender, string.Empty, 0.1f);
        sender.LastTickedDecorator = 20;
        switch (decoratorResult3)
        {
            case Behave.Runtime.BehaveResult.Success:
                switch (this.Tick8(sender))
                {
                    case Behave.Runtime.BehaveResult.Success:
                        this.Reset7(sender);
                        return Behave.Runtime.BehaveResult.Success;
                    case Behave.Runtime.BehaveResult.Failure:
                        this.Reset7(sender);
                        return Behave.Runtime.BehaveResult.Failure;
                    default:
                        this.init7 = false;
                        return Behave.Runtime.BehaveResult.Running;
                }
            case Behave.Runtime.BehaveResult.Failure:
                this.Reset7(sender);
                return Behave.Runtime.BehaveResult.Success;
            default:
                switch (this.Tick8(sender))
                {
                    case Behave.Runtime.BehaveResult.Success:
                    case Behave.Runtime.BehaveResult.Failure:
                        this.Reset8(sender);
                        break;
                }
                this.init7 = false;
                return Behave.Runtime.BehaveResult.Running;
        }
    }
    
    /// <summary>
    /// Sets init7 back, resets decorator 20 through sender, then resets ref8.
    /// </summary>
    private void Reset7(Behave.Runtime.Tree sender)
    {
        if ((this.rst7 == false))
        {
            return;
        }
        this.init7 = true;
        sender.ResetAgent(20, sender, string.Empty, 0.1f);
        this.Reset8(sender);
        this.rst7 = false;
    }
    
    /// <summary>
    /// Runs ref8 the same way, resetting it once it finishes.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick8(Behave.Runtime.Tree sender)
    {
        this.rst8 = true;
        this.SetActiveComponent(8);
        Behave.Runtime.BehaveResult lastResult13 = this.ref8.Tick(sender.ActiveAgent, sender, sender.ActiveData);
        switch (lastResult13)
        {
            case Behave.Runtime.BehaveResult.Success:
                this.Reset8(sender);
                return Behave.Runtime.BehaveResult.Success;
            case Behave.Runtime.BehaveResult.Failure:
                this.Reset8(sender);
                return Behave.Runtime.BehaveResult.Failure;
            default:
                return Behave.Runtime.BehaveResult.Running;
        }
    }
    
    /// <summary>
    /// Resets ref8 only if Tick8 ran since its last reset.
    /// </summary>
    private void Reset8(Behave.Runtime.Tree sender)
    {
        if ((this.rst8 == false))
        {
            return;
        }
        this.ref8.Reset(sender.ActiveAgent, sender, sender.ActiveData);
        this.rst8 = false;
    }
}
