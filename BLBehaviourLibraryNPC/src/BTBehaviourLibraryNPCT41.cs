/*
 * Runs a fixed behaviour tree whose root picks one of two branches by the priority the agent
 * selects, then steps through a sequence of leaf calls. Each tree node has its own tick method and
 * reset method. Tick enters the root, and every leaf goes back through the sender's TickAgent or
 * ResetAgent. Those dispatch to delegates registered with the Set*Forward methods or by
 * reflection, and fall back to the sender's active agent. Node progress persists between calls in
 * fields: initN flags mark a fresh start, idxN fields hold a sequence's current child, and rstN
 * flags record which nodes have run since their last reset. A Reset that arrives while a tick is
 * in progress is deferred until that tick ends.
 */
using System;
using Behave.Runtime;
public class BTBehaviourLibraryNPCT41 : Tree
{
    // MEMORY
    // Property Backing Fields
    float activeFloatParameter;
    
    /// <summary>
    /// Bound by Tick and Reset only for the length of that call and null otherwise; activeData
    /// follows the same rule.
    /// </summary>
    IAgent activeAgent;
    
    object activeData;
    
    Tree activeReferenceTree;
    
    /// <summary>
    /// Time read from Resources.Time at the start of the most recent Tick.
    /// </summary>
    float lastTickTime;
    
    /// <summary>
    /// Holds the numeric value of whichever of LastTickedAction or LastTickedDecorator was set
    /// last, so the two setters share this one slot.
    /// </summary>
    int lastTicked;
    
    /// <summary>
    /// True only while Tick runs the root; Reset checks it and sets resetRequest instead of
    /// resetting in the middle of a pass.
    /// </summary>
    bool tickActive;
    
    bool resetRequest;
    
    /// <summary>
    /// The init flag of the leaf call currently inside TickAgent.
    /// </summary>
    bool init;
    
    /// <summary>
    /// Index of the node whose tick method last started, written by SetActiveComponent; -1 until
    /// the first tick.
    /// </summary>
    int activeComponent = -1;
    
    /// <summary>
    /// Leaf ID being dispatched by TickAgent or ResetAgent, and -1 when no dispatch is in progress.
    /// </summary>
    int activeID = -1;
    
    string activeStringParameter = string.Empty;
    
    BLBehaviourLibraryNPC.ContextType activeContext = BLBehaviourLibraryNPC.ContextType.Unknown;
    
    BLBehaviourLibraryNPC.ActionType lastTickedAction = BLBehaviourLibraryNPC.ActionType.Unknown;
    
    BLBehaviourLibraryNPC.DecoratorType lastTickedDecorator = BLBehaviourLibraryNPC.DecoratorType.Unknown;
    
    /// <summary>
    /// Per-node fresh-start flags. True means the node's next tick is a new start: the root re-asks
    /// for a branch, and leaves pass init=true so their init forward runs. Each flag is set back to
    /// true by its node's reset.
    /// </summary>
    bool init0 = true;
    
    bool init2 = true;
    
    bool init3 = true;
    
    bool init4 = true;
    
    bool init6 = true;
    
    bool init7 = true;
    
    bool init8 = true;
    
    bool init9 = true;
    
    /// <summary>
    /// Calls Core.Init, then Init(agent). When reflectAgent is true it also scans the agent for
    /// handler methods through ReflectForwards.
    /// </summary>
    internal BTBehaviourLibraryNPCT41(Behave.Runtime.IAgent agent, bool reflectAgent) : 
            base()
    {
        Behave.Runtime.Core.Init();
        this.Init(agent);
        if (reflectAgent)
        {
            this.ReflectForwards(agent);
        }
    }
    
    /// <summary>
    /// Same as the two-argument constructor with reflection switched on.
    /// </summary>
    internal BTBehaviourLibraryNPCT41(Behave.Runtime.IAgent agent) : 
            this(agent, true)
    {
    }
    
    /// <summary>
    /// Only initialises the runtime core; no agent is bound and no forwards are registered.
    /// </summary>
    internal BTBehaviourLibraryNPCT41() : 
            base()
    {
        Behave.Runtime.Core.Init();
        return;
    }
    
    /// <summary>
    /// Exposes this library's action enum type to the runtime.
    /// </summary>
    public override System.Type LibraryActions
    {
        get
        {
            return typeof(BLBehaviourLibraryNPC.ActionType);
        }
    }
    
    /// <summary>
    /// Write-only: stores the int as a ContextType, and Reset puts it back to Unknown.
    /// </summary>
    public override int ActiveContext
    {
        set
        {
            this.activeContext = ((BLBehaviourLibraryNPC.ContextType)(value));
        }
    }
    
    /// <summary>
    /// Constant 3 for every instance.
    /// </summary>
    public override float Frequency
    {
        get
        {
            return 3f;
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
    /// Stores both the enum and its int value in lastTicked; the leaf tick methods set it through
    /// sender right after each leaf call.
    /// </summary>
    public override int LastTickedAction
    {
        set
        {
            this.lastTickedAction = ((BLBehaviourLibraryNPC.ActionType)(value));
            this.lastTicked = ((int)(this.lastTickedAction));
        }
    }
    
    /// <summary>
    /// Writes the same shared lastTicked slot as LastTickedAction; Tick7 sets it after ticking ID
    /// 15.
    /// </summary>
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
            return "NPC/SourceOfLifeWander";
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
    /// No serialized asset bytes; always null.
    /// </summary>
    public override byte[] AssetData
    {
        get
        {
            return null;
        }
    }
    
    /// <summary>
    /// Always reports true; the setter discards the value.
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
    /// Records the node about to tick and drops any reference tree, so ActiveReferenceTree reads
    /// null throughout every node of this tree.
    /// </summary>
    void SetActiveComponent(int id)
    {
        this.activeComponent = id;
        this.activeReferenceTree = null;
    }
    
    /// <summary>
    /// Binds agent and data, runs the root once, then unbinds them. tickActive stays set for the
    /// whole root pass, so a Reset called from inside it, for example by a handler, only sets
    /// resetRequest. That pending reset runs here after the pass with the same agent, sender and
    /// data, and the tick's result is still returned.
    /// </summary>
    public override Behave.Runtime.BehaveResult Tick(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        this.tickActive = true;
        this.activeAgent = agent;
        this.activeData = data;
        this.lastTickTime = Behave.Runtime.Resources.Time;
        Behave.Runtime.BehaveResult result = this.Tick0(sender);
        this.activeData = null;
        this.activeAgent = null;
        this.tickActive = false;
        if (this.resetRequest)
        {
            this.Reset(agent, sender, data);
        }
        return result;
    }
    
    /// <summary>
    /// When called during a tick, it only records the request for Tick to replay. Otherwise it
    /// resets the root, which cascades to every node ticked since its last reset, with agent and
    /// data bound. It then sets the last ticked action, decorator and context back to Unknown.
    /// </summary>
    public override void Reset(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        if (this.tickActive)
        {
            this.resetRequest = true;
            return;
        }
        this.resetRequest = false;
        this.activeAgent = agent;
        this.activeData = data;
        this.Reset0(sender);
        this.activeData = null;
        this.activeAgent = null;
        this.lastTickedAction = BLBehaviourLibraryNPC.ActionType.Unknown;
        this.lastTickedDecorator = BLBehaviourLibraryNPC.DecoratorType.Unknown;
        this.activeContext = BLBehaviourLibraryNPC.ContextType.Unknown;
    }
    
    /// <summary>
    /// Handler delegates per leaf ID. The IF fields are filled by SetInitForward, the TF fields by
    /// SetTickForward and the RF fields by SetResetForward; a null field means the fallback path is
    /// used.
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
    Behave.Runtime.TickForward DIFDuration;
    Behave.Runtime.TickForward DTFDuration;
    Behave.Runtime.ResetForward DRFDuration;
    /// <summary>
    /// Dispatches one leaf call by ID; only 11, 10, 12, 13 and 15 are handled. On a fresh start
    /// (init true) the registered init forward runs first, and a Failure from it fails the leaf
    /// without ticking. Otherwise the tick forward's result is returned, or, with no tick forward,
    /// the result of sender.ActiveAgent.Tick. For example, ID 12 with ATFWait null returns
    /// sender.ActiveAgent.Tick(sender). Any other ID logs an error and fails.
    /// </summary>
    public override Behave.Runtime.BehaveResult TickAgent(int id, bool init, Behave.Runtime.Tree sender, string stringParameter, float floatParameter)
    {
        Behave.Runtime.BehaveResult result = Behave.Runtime.BehaveResult.Success;
        this.activeID = id;
        this.init = init;
        this.activeStringParameter = stringParameter;
        this.activeFloatParameter = floatParameter;
        
        switch (id) {
        
        case 11:
        // Short-circuit: the init forward runs only when init is true and a handler is registered;
        // a Running or Success from it falls through to the tick.
        if ((init && (this.AIFStop != null)) && (this.AIFStop(sender) == Behave.Runtime.BehaveResult.Failure))
        {
            result = Behave.Runtime.BehaveResult.Failure;
        }
        else
        {
            if ((this.ATFStop != null))
            {
                result = this.ATFStop(sender);
            }
            else
            {
                result = sender.ActiveAgent.Tick(sender);
            }
        }
        break;
        
        case 10:
        if ((init && (this.AIFStartAnimation != null)) && (this.AIFStartAnimation(sender) == Behave.Runtime.BehaveResult.Failure))
        {
            result = Behave.Runtime.BehaveResult.Failure;
        }
        else
        {
            if ((this.ATFStartAnimation != null))
            {
                result = this.ATFStartAnimation(sender);
            }
            else
            {
                result = sender.ActiveAgent.Tick(sender);
            }
        }
        break;
        
        case 12:
        if ((init && (this.AIFWait != null)) && (this.AIFWait(sender) == Behave.Runtime.BehaveResult.Failure))
        {
            result = Behave.Runtime.BehaveResult.Failure;
        }
        else
        {
            if ((this.ATFWait != null))
            {
                result = this.ATFWait(sender);
            }
            else
            {
                result = sender.ActiveAgent.Tick(sender);
            }
        }
        break;
        
        case 13:
        if ((init && (this.AIFWalkRandomDir != null)) && (this.AIFWalkRandomDir(sender) == Behave.Runtime.BehaveResult.Failure))
        {
            result = Behave.Runtime.BehaveResult.Failure;
        }
        else
        {
            if ((this.ATFWalkRandomDir != null))
            {
                result = this.ATFWalkRandomDir(sender);
            }
            else
            {
                result = sender.ActiveAgent.Tick(sender);
            }
        }
        break;
        
        case 15:
        if ((init && (this.DIFDuration != null)) && (this.DIFDuration(sender) == Behave.Runtime.BehaveResult.Failure))
        {
            result = Behave.Runtime.BehaveResult.Failure;
        }
        else
        {
            if ((this.DTFDuration != null))
            {
                result = this.DTFDuration(sender);
            }
            else
            {
                result = sender.ActiveAgent.Tick(sender);
            }
        }
        break;
        
        // Any ID other than the five used by the node methods.
        default:
        Behave.Runtime.Resources.LogError(("Tree evaluation error: Invalid ID: " 
                        + id));
        result = Behave.Runtime.BehaveResult.Failure;
        break;
        }
        // Clear the per-call values so the properties read empty outside a leaf call.
        this.activeID = -1;
        this.activeStringParameter = string.Empty;
        this.activeFloatParameter = 0f;
        return result;
    }
    
    /// <summary>
    /// Resets one leaf by ID. A registered reset forward handles it and returns at once. Otherwise
    /// the reset goes to the sender's active agent; an ID with no case also reaches that fallback,
    /// and no error is logged.
    /// </summary>
    public override void ResetAgent(int id, Behave.Runtime.Tree sender, string stringParameter, float floatParameter)
    {
        this.activeID = id;
        this.activeStringParameter = stringParameter;
        this.activeFloatParameter = floatParameter;
        
        switch (id) {
        
        case 11:
        if ((this.ARFStop != null))
        {
            this.ARFStop(sender);
            this.activeID = -1;
            return;
        }
        break;
        
        case 10:
        if ((this.ARFStartAnimation != null))
        {
            this.ARFStartAnimation(sender);
            this.activeID = -1;
            return;
        }
        break;
        
        case 12:
        if ((this.ARFWait != null))
        {
            this.ARFWait(sender);
            this.activeID = -1;
            return;
        }
        break;
        
        case 13:
        if ((this.ARFWalkRandomDir != null))
        {
            this.ARFWalkRandomDir(sender);
            this.activeID = -1;
            return;
        }
        break;
        
        case 15:
        if ((this.DRFDuration != null))
        {
            this.DRFDuration(sender);
            this.activeID = -1;
            return;
        }
        break;
        }
        // Reached when no reset forward handled the ID.
        sender.ActiveAgent.Reset(sender);
        this.activeID = -1;
        this.activeStringParameter = string.Empty;
        this.activeFloatParameter = 0f;
    }
    
    /// <summary>
    /// Registers the init handler for a leaf ID and returns true. For an ID this tree does not use
    /// it stores nothing and returns false. Passing null clears the handler, so TickAgent skips the
    /// init step again.
    /// </summary>
    public override bool SetInitForward(int id, Behave.Runtime.TickForward init)
    {
        switch (id) {
        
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
        
        case 15:
        this.DIFDuration = init;
        break;
        
        default:
        return false;
        }
        return true;
    }
    
    /// <summary>
    /// Same ID mapping for tick handlers; a null handler makes TickAgent fall back to the active
    /// agent's Tick.
    /// </summary>
    public override bool SetTickForward(int id, Behave.Runtime.TickForward tick)
    {
        switch (id) {
        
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
        
        case 15:
        this.DTFDuration = tick;
        break;
        
        default:
        return false;
        }
        return true;
    }
    
    /// <summary>
    /// Same ID mapping for reset handlers; a null handler makes ResetAgent fall back to the active
    /// agent's Reset.
    /// </summary>
    public override bool SetResetForward(int id, Behave.Runtime.ResetForward reset)
    {
        switch (id) {
        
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
        
        case 15:
        this.DRFDuration = reset;
        break;
        
        default:
        return false;
        }
        return true;
    }
    
    /// <summary>
    /// Hands each leaf ID with its name string to the base-class overload for lookup on target; a
    /// null target registers nothing.
    /// </summary>
    public override void ReflectForwards(object target)
    {
        if ((target != null))
        {
            this.ReflectForwards(target, 11, "StopAction");
            this.ReflectForwards(target, 10, "StartAnimationAction");
            this.ReflectForwards(target, 12, "WaitAction");
            this.ReflectForwards(target, 13, "WalkRandomDirAction");
            this.ReflectForwards(target, 15, "DurationDecorator");
        }
    }
    
    /// <summary>
    /// Set when the node ticks and cleared by its reset; the reset returns at once while it is
    /// false, so nodes that never ran get no ResetAgent call. Every rstN flag follows this rule.
    /// </summary>
    bool rst0;
    /// <summary>
    /// Root priority selector. On a fresh start it asks the agent for the top priority:
    /// PriorityOutput1 selects the sequence at Tick1 and PriorityOutput2 the one at Tick5. Unknown
    /// or any other value fails at once without a reset. While the chosen branch is Running the
    /// choice is kept and not re-asked. When the branch ends in Success or Failure, the root resets
    /// and returns that result.
    /// </summary>
    Behave.Runtime.BehaveResult Tick0(Behave.Runtime.Tree sender)
    {
        rst0 = true;
        this.SetActiveComponent(0);
        if (init0)
        {
            // The four integer arguments are passed to SelectTopPriority exactly as written.
            switch (((BLBehaviourLibraryNPC.PriorityType)(sender.ActiveAgent.SelectTopPriority(sender, 0, 1, 0, 2))))
            {
                case BLBehaviourLibraryNPC.PriorityType.PriorityOutput1:
                    idx0 = 1;
                    break;
                case BLBehaviourLibraryNPC.PriorityType.PriorityOutput2:
                    idx0 = 5;
                    break;
                case BLBehaviourLibraryNPC.PriorityType.Unknown:
                    return Behave.Runtime.BehaveResult.Failure;
                default:
                    return Behave.Runtime.BehaveResult.Failure;
            }
        }
        Behave.Runtime.BehaveResult resultidx0 = Behave.Runtime.BehaveResult.Failure;
        switch (idx0)
        {
            case 1:
                resultidx0 = Tick1(sender);
                break;
            case 5:
                resultidx0 = Tick5(sender);
                break;
        }
        switch (resultidx0)
        {
            case Behave.Runtime.BehaveResult.Success:
                Reset0(sender);
                return Behave.Runtime.BehaveResult.Success;
            case Behave.Runtime.BehaveResult.Failure:
                Reset0(sender);
                return Behave.Runtime.BehaveResult.Failure;
            case Behave.Runtime.BehaveResult.Running:
                init0 = false;
                return Behave.Runtime.BehaveResult.Running;
        }
         // A result other than the three handled ones falls back to Failure.
         return Behave.Runtime.BehaveResult.Failure;
    }
    
    /// <summary>
    /// Clears the branch choice and resets both branches; the branch that never ran does nothing
    /// because of its own rst flag.
    /// </summary>
    void Reset0(Behave.Runtime.Tree sender)
    {
        if (!rst0) {
            return;
        }
        init0 = true;
        idx0 = 0;
        this.Reset1(sender);
        this.Reset5(sender);
        rst0 = false;
    }
    
    /// <summary>
    /// idx0 holds the branch picked by Tick0 (1 or 5, or 0 after a reset); idx1 holds the current
    /// child of the Tick1 sequence.
    /// </summary>
    int idx0;
    int idx1;
    bool rst1;
    /// <summary>
    /// Sequence of IDs 11, 10 with "Idle", and 12 with 3, stepped by idx1. A child Success moves on
    /// to the next child and usually reports Running, so that child starts on a later tick. A
    /// Failure from any child resets the whole sequence and fails it. Only after the third child
    /// succeeds does the sequence reset and succeed.
    /// </summary>
    Behave.Runtime.BehaveResult Tick1(Behave.Runtime.Tree sender)
    {
        rst1 = true;
        this.SetActiveComponent(1);
        Behave.Runtime.BehaveResult resultidx1 = Behave.Runtime.BehaveResult.Failure;
        switch (idx1)
        {
            case 0:
                resultidx1 = Tick2(sender);
                break;
            case 1:
                resultidx1 = Tick3(sender);
                break;
            case 2:
                resultidx1 = Tick4(sender);
                break;
            // An index past the last child counts as finished.
            default:
                this.Reset1(sender);
                return Behave.Runtime.BehaveResult.Success;
        }
        switch (resultidx1)
        {
            case Behave.Runtime.BehaveResult.Success:
                idx1 = (idx1 + 1);
                if ((idx1 >= 3))
                {
                    this.Reset1(sender);
                    return Behave.Runtime.BehaveResult.Success;
                }
                // Trace: when Tick3 succeeds, idx1 goes from 1 to 2 and 2 - 1 == 1 holds, so Tick1
                // recurses and ticks Tick4 in the same pass. When Tick2 succeeds, idx1 becomes 1
                // and 0 == 1 is false, so Running is returned and Tick3 waits for the next tick.
                if (((idx1 - 1) 
                            == 1))
                {
                    return this.Tick1(sender);
                }
                return Behave.Runtime.BehaveResult.Running;
            case Behave.Runtime.BehaveResult.Failure:
                this.Reset1(sender);
                return Behave.Runtime.BehaveResult.Failure;
        }
        // A Running child keeps idx1 unchanged, so the same child resumes next tick.
        return Behave.Runtime.BehaveResult.Running;
    }
    
    /// <summary>
    /// Sets the index back to the first child and resets each child; children not ticked since
    /// their last reset skip by their rst flags.
    /// </summary>
    void Reset1(Behave.Runtime.Tree sender)
    {
        if (!rst1) {
            return;
        }
        idx1 = 0;
        this.Reset2(sender);
        this.Reset3(sender);
        this.Reset4(sender);
        rst1 = false;
    }
    
    bool rst2;
    /// <summary>
    /// Leaf for ID 11 with no string and 0. init2 is passed in, then set true whenever the result
    /// is not Running, so the call after a finish starts fresh; while Running it stays false. On
    /// Success or Failure the leaf resets itself before returning the result.
    /// </summary>
    Behave.Runtime.BehaveResult Tick2(Behave.Runtime.Tree sender)
    {
        rst2 = true;
        this.SetActiveComponent(2);
        Behave.Runtime.BehaveResult result2 = sender.TickAgent(11, init2, sender, string.Empty, 0f);
        sender.LastTickedAction = 11;
        init2 = (result2 != Behave.Runtime.BehaveResult.Running);
        if ((result2 == Behave.Runtime.BehaveResult.Success))
        {
            this.Reset2(sender);
            return Behave.Runtime.BehaveResult.Success;
        }
        else
        {
            if ((result2 == Behave.Runtime.BehaveResult.Failure))
            {
                this.Reset2(sender);
                return Behave.Runtime.BehaveResult.Failure;
            }
        }
        return Behave.Runtime.BehaveResult.Running;
    }
    
    void Reset2(Behave.Runtime.Tree sender)
    {
        if (!rst2) {
            return;
        }
        // init2 goes back to true so the next tick starts fresh; the reset call carries the same
        // ID and parameters as the tick.
        init2 = true;
        sender.ResetAgent(11, sender, string.Empty, 0f);
        rst2 = false;
    }
    
    bool rst3;
    /// <summary>
    /// Same leaf pattern as Tick2, for ID 10 with "Idle".
    /// </summary>
    Behave.Runtime.BehaveResult Tick3(Behave.Runtime.Tree sender)
    {
        rst3 = true;
        this.SetActiveComponent(3);
        Behave.Runtime.BehaveResult result3 = sender.TickAgent(10, init3, sender, "Idle", 0f);
        sender.LastTickedAction = 10;
        init3 = (result3 != Behave.Runtime.BehaveResult.Running);
        if ((result3 == Behave.Runtime.BehaveResult.Success))
        {
            this.Reset3(sender);
            return Behave.Runtime.BehaveResult.Success;
        }
        else
        {
            if ((result3 == Behave.Runtime.BehaveResult.Failure))
            {
                this.Reset3(sender);
                return Behave.Runtime.BehaveResult.Failure;
            }
        }
        return Behave.Runtime.BehaveResult.Running;
    }
    
    void Reset3(Behave.Runtime.Tree sender)
    {
        if (!rst3) {
            return;
        }
        init3 = true;
        sender.ResetAgent(10, sender, "Idle", 0f);
        rst3 = false;
    }
    
    bool rst4;
    /// <summary>
    /// Same leaf pattern, for ID 12 with float 3.
    /// </summary>
    Behave.Runtime.BehaveResult Tick4(Behave.Runtime.Tree sender)
    {
        rst4 = true;
        this.SetActiveComponent(4);
        Behave.Runtime.BehaveResult result4 = sender.TickAgent(12, init4, sender, string.Empty, 3f);
        sender.LastTickedAction = 12;
        init4 = (result4 != Behave.Runtime.BehaveResult.Running);
        if ((result4 == Behave.Runtime.BehaveResult.Success))
        {
            this.Reset4(sender);
            return Behave.Runtime.BehaveResult.Success;
        }
        else
        {
            if ((result4 == Behave.Runtime.BehaveResult.Failure))
            {
                this.Reset4(sender);
                return Behave.Runtime.BehaveResult.Failure;
            }
        }
        return Behave.Runtime.BehaveResult.Running;
    }
    
    void Reset4(Behave.Runtime.Tree sender)
    {
        if (!rst4) {
            return;
        }
        init4 = true;
        sender.ResetAgent(12, sender, string.Empty, 3f);
        rst4 = false;
    }
    
    /// <summary>
    /// Current child of the Tick5 sequence.
    /// </summary>
    int idx5;
    bool rst5;
    /// <summary>
    /// Sequence of ID 10 with "Walk", the decorator node at Tick7, and ID 11. Unlike Tick1, every
    /// child Success here returns Running. If each child succeeds on its first tick, the sequence
    /// takes three ticks and succeeds on the third. A Failure at any step resets the sequence and
    /// fails it.
    /// </summary>
    Behave.Runtime.BehaveResult Tick5(Behave.Runtime.Tree sender)
    {
        rst5 = true;
        this.SetActiveComponent(5);
        Behave.Runtime.BehaveResult resultidx5 = Behave.Runtime.BehaveResult.Failure;
        switch (idx5)
        {
            case 0:
                resultidx5 = Tick6(sender);
                break;
            case 1:
                resultidx5 = Tick7(sender);
                break;
            case 2:
                resultidx5 = Tick9(sender);
                break;
            default:
                this.Reset5(sender);
                return Behave.Runtime.BehaveResult.Success;
        }
        switch (resultidx5)
        {
            case Behave.Runtime.BehaveResult.Success:
                idx5 = (idx5 + 1);
                if ((idx5 >= 3))
                {
                    this.Reset5(sender);
                    return Behave.Runtime.BehaveResult.Success;
                }
                return Behave.Runtime.BehaveResult.Running;
            case Behave.Runtime.BehaveResult.Failure:
                this.Reset5(sender);
                return Behave.Runtime.BehaveResult.Failure;
        }
        return Behave.Runtime.BehaveResult.Running;
    }
    
    /// <summary>
    /// Same cascade as Reset1, for this sequence's children.
    /// </summary>
    void Reset5(Behave.Runtime.Tree sender)
    {
        if (!rst5) {
            return;
        }
        idx5 = 0;
        this.Reset6(sender);
        this.Reset7(sender);
        this.Reset9(sender);
        rst5 = false;
    }
    
    bool rst6;
    /// <summary>
    /// Same leaf pattern, for ID 10 with "Walk".
    /// </summary>
    Behave.Runtime.BehaveResult Tick6(Behave.Runtime.Tree sender)
    {
        rst6 = true;
        this.SetActiveComponent(6);
        Behave.Runtime.BehaveResult result6 = sender.TickAgent(10, init6, sender, "Walk", 0f);
        sender.LastTickedAction = 10;
        init6 = (result6 != Behave.Runtime.BehaveResult.Running);
        if ((result6 == Behave.Runtime.BehaveResult.Success))
        {
            this.Reset6(sender);
            return Behave.Runtime.BehaveResult.Success;
        }
        else
        {
            if ((result6 == Behave.Runtime.BehaveResult.Failure))
            {
                this.Reset6(sender);
                return Behave.Runtime.BehaveResult.Failure;
            }
        }
        return Behave.Runtime.BehaveResult.Running;
    }
    
    void Reset6(Behave.Runtime.Tree sender)
    {
        if (!rst6) {
            return;
        }
        init6 = true;
        sender.ResetAgent(10, sender, "Walk", 0f);
        rst6 = false;
    }
    
    bool rst7;
    /// <summary>
    /// Decorator node: ticks ID 15 with 1.5 on each pass and acts on its result around the child
    /// Tick8. If the decorator succeeds, the child is ticked and its final Success or Failure
    /// passes up after both are reset. If the decorator fails, the node ends with Success. If it is
    /// Running, the child is ticked and, if it finishes, only the child is reset so it restarts
    /// next pass while the node keeps Running.
    /// </summary>
    Behave.Runtime.BehaveResult Tick7(Behave.Runtime.Tree sender)
    {
        rst7 = true;
        this.SetActiveComponent(7);
        Behave.Runtime.BehaveResult result7 = sender.TickAgent(15, init7, sender, string.Empty, 1.5f);
        sender.LastTickedDecorator = 15;
        switch (result7)
        {
            case Behave.Runtime.BehaveResult.Success:
                switch (Tick8(sender))
                {
                    case Behave.Runtime.BehaveResult.Success:
                        this.Reset7(sender);
                        return Behave.Runtime.BehaveResult.Success;
                    case Behave.Runtime.BehaveResult.Failure:
                        this.Reset7(sender);
                        return Behave.Runtime.BehaveResult.Failure;
                    default:
                        // init7 turns false only on Running paths and returns to true only in
                        // Reset7, so the decorator sees init once per activation, not once per
                        // child restart.
                        init7 = false;
                        return Behave.Runtime.BehaveResult.Running;
                }
            // A decorator Failure is reported to the sequence as Success, which lets Tick5 advance
            // to Tick9.
            case Behave.Runtime.BehaveResult.Failure:
                this.Reset7(sender);
                return Behave.Runtime.BehaveResult.Success;
            default:
                switch (Tick8(sender))
                {
                    case Behave.Runtime.BehaveResult.Success:
                    case Behave.Runtime.BehaveResult.Failure:
                        this.Reset8(sender);
                        break;
                }
                init7 = false;
                return Behave.Runtime.BehaveResult.Running;
        }
    }
    
    /// <summary>
    /// Resets the decorator with the same parameters as its tick, then resets the child.
    /// </summary>
    void Reset7(Behave.Runtime.Tree sender)
    {
        if (!rst7) {
            return;
        }
        init7 = true;
        sender.ResetAgent(15, sender, string.Empty, 1.5f);
        this.Reset8(sender);
        rst7 = false;
    }
    
    bool rst8;
    /// <summary>
    /// Same leaf pattern, for ID 13 with float 0.33.
    /// </summary>
    Behave.Runtime.BehaveResult Tick8(Behave.Runtime.Tree sender)
    {
        rst8 = true;
        this.SetActiveComponent(8);
        Behave.Runtime.BehaveResult result8 = sender.TickAgent(13, init8, sender, string.Empty, 0.33f);
        sender.LastTickedAction = 13;
        init8 = (result8 != Behave.Runtime.BehaveResult.Running);
        if ((result8 == Behave.Runtime.BehaveResult.Success))
        {
            this.Reset8(sender);
            return Behave.Runtime.BehaveResult.Success;
        }
        else
        {
            if ((result8 == Behave.Runtime.BehaveResult.Failure))
            {
                this.Reset8(sender);
                return Behave.Runtime.BehaveResult.Failure;
            }
        }
        return Behave.Runtime.BehaveResult.Running;
    }
    
    void Reset8(Behave.Runtime.Tree sender)
    {
        if (!rst8) {
            return;
        }
        init8 = true;
        sender.ResetAgent(13, sender, string.Empty, 0.33f);
        rst8 = false;
    }
    
    bool rst9;
    /// <summary>
    /// Same leaf pattern for ID 11, with its own init9 and rst9 flags so it runs separately from
    /// Tick2.
    /// </summary>
    Behave.Runtime.BehaveResult Tick9(Behave.Runtime.Tree sender)
    {
        rst9 = true;
        this.SetActiveComponent(9);
        Behave.Runtime.BehaveResult result9 = sender.TickAgent(11, init9, sender, string.Empty, 0f);
        sender.LastTickedAction = 11;
        init9 = (result9 != Behave.Runtime.BehaveResult.Running);
        if ((result9 == Behave.Runtime.BehaveResult.Success))
        {
            this.Reset9(sender);
            return Behave.Runtime.BehaveResult.Success;
        }
        else
        {
            if ((result9 == Behave.Runtime.BehaveResult.Failure))
            {
                this.Reset9(sender);
                return Behave.Runtime.BehaveResult.Failure;
            }
        }
        return Behave.Runtime.BehaveResult.Running;
    }
    
    void Reset9(Behave.Runtime.Tree sender)
    {
        if (!rst9) {
            return;
        }
        init9 = true;
        sender.ResetAgent(11, sender, string.Empty, 0f);
        rst9 = false;
    }
}
