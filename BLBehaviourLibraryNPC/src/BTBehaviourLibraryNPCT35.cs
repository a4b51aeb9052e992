/*
 * Runs a fixed behaviour tree for an agent. The root is a two-step sequence. Its first step wraps
 * reference tree T41 in the WhileTargetNotInRange decorator. Its second step wraps, in
 * WhileTargetInRange, an inner two-step sequence: T37 under WhileHealth, then T39 under
 * WhileNotHealth. Tick stores the agent and data, walks the node methods from Tick0 down, then
 * clears them again. Each node keeps its position and an rst flag, so its Reset method only
 * unwinds nodes that were ticked. Decorators are evaluated by calling TickAgent and ResetAgent on
 * the sender tree; this class's versions route each id to a registered forward delegate or to the
 * agent, and a Reset that arrives during a tick is deferred until it returns.
 */
using System;
using Behave.Runtime;

/// <summary>
/// Name, Frequency and LibraryActions are fixed values. Most other properties expose per-call state
/// from the fields below, and they only hold values while Tick, Reset or TickAgent is executing,
/// because those clear them before returning.
/// </summary>
public class BTBehaviourLibraryNPCT35 : Tree
{
    /// <summary>
    /// Core.Init runs first, then Init binds the agent. When reflectAgent is true, ReflectForwards
    /// is run against the agent, passing it each node id with its expected member name.
    /// </summary>
    internal BTBehaviourLibraryNPCT35(IAgent agent, bool reflectAgent) {
        Core.Init();
        if(resetRequest) {
        }

        Init(agent);
        if(reflectAgent)
        {
            ReflectForwards(agent);
        }
    }

    /// <summary>
    /// Shorthand for the main constructor with reflectAgent set to true.
    /// </summary>
    internal BTBehaviourLibraryNPCT35(IAgent agent) : this(agent, true) {
    }

    /// <summary>
    /// Holds the id of the last node entered through SetActiveComponent. Nothing sets it back to -1
    /// after the first tick.
    /// </summary>
    private int activeComponent = -1;
    /// <summary>
    /// Id being dispatched by TickAgent or ResetAgent; it returns to -1 once that call finishes.
    /// </summary>
    private int activeID = -1;
    /// <summary>
    /// Parameters of the dispatch in progress; TickAgent puts them back to empty and zero after its
    /// switch.
    /// </summary>
    private string activeStringParameter = string.Empty;
    private float activeFloatParameter = 0;
    /// <summary>
    /// Set only for the duration of Tick and Reset, so nested node methods and reference trees can
    /// read the agent and data through the sender; null otherwise.
    /// </summary>
    private IAgent activeAgent = null;
    private object activeData = null;
    /// <summary>
    /// Reference subtree of the active node, or null when that node is not one of the subtree nodes
    /// 2, 6 or 8.
    /// </summary>
    private Tree activeReferenceTree = null;
    /// <summary>
    /// Written through the ActiveContext setter and put back to Unknown by Reset; not read within
    /// this class.
    /// </summary>
    private BLBehaviourLibraryNPC.ContextType activeContext = BLBehaviourLibraryNPC.ContextType.Unknown;
    private BLBehaviourLibraryNPC.ActionType lastTickedAction = BLBehaviourLibraryNPC.ActionType.Unknown;
    private BLBehaviourLibraryNPC.DecoratorType lastTickedDecorator = BLBehaviourLibraryNPC.DecoratorType.Unknown;
    private float lastTickTime = 0;
    /// <summary>
    /// Holds the value of whichever of lastTickedAction or lastTickedDecorator was assigned most
    /// recently, so the two enums share one slot.
    /// </summary>
    private int lastTicked = -1;
    /// <summary>
    /// True only while Tick is running; Reset checks it to decide whether to defer itself.
    /// </summary>
    private bool tickActive = false;
    /// <summary>
    /// Set by a Reset that arrives during a tick; Tick then performs the reset after the root node
    /// has returned.
    /// </summary>
    private bool resetRequest = false;
    /// <summary>
    /// Copy of the init flag from the last TickAgent call; it is not cleared afterwards.
    /// </summary>
    private bool init = false;

    /// <summary>
    /// This constructor neither calls Init nor reflects forwards. No agent is bound, and every
    /// forward stays null until set through the Set*Forward methods.
    /// </summary>
    internal BTBehaviourLibraryNPCT35() {
        Core.Init();
    }

    public override Type LibraryActions {
        get {
            return typeof(BLBehaviourLibraryNPC.ActionType);
        }
    }

    /// <summary>
    /// The raw int is cast to ContextType without a range check, so a value outside the enum is
    /// stored as it is.
    /// </summary>
    public override int ActiveContext {
        set {
            activeContext = (BLBehaviourLibraryNPC.ContextType)value;
        }
    }

    public override float Frequency {
        get {
            return 5;
        }
    }

    public override string ActiveStringParameter {
        get {
            return activeStringParameter;
        }
    }

    public override float ActiveFloatParameter {
        get {
            return activeFloatParameter;
        }
    }

    public override IAgent ActiveAgent {
        get {
            return activeAgent;
        }
    }

    public override object ActiveData {
        get {
            return activeData;
        }
    }

    /// <summary>
    /// Stores the action and also overwrites lastTicked. A later LastTickedDecorator assignment,
    /// made by every decorator node below, replaces it there.
    /// </summary>
    public override int LastTickedAction {
        set {
            lastTickedAction = (BLBehaviourLibraryNPC.ActionType)value;
            lastTicked = (int)lastTickedAction;
        }
    }

    public override int LastTickedDecorator {
        set {
            lastTickedDecorator = (BLBehaviourLibraryNPC.DecoratorType)value;
            lastTicked = (int)lastTickedDecorator;
        }
    }

    public override string Name {
        get {
            return "NPC/SourceOfLifeAgressive";
        }
    }

    public override string ToString() {
        return Name;
    }

    public override int ActiveComponent {
        get {
            return activeComponent;
        }
    }

    public override Tree ActiveReferenceTree {
        get {
            return activeReferenceTree;
        }
    }

    public override byte[] AssetData {
        get {
            return null;
        }
    }

    /// <summary>
    /// Always reports true, and assignments are ignored.
    /// </summary>
    public override bool Plugged {
        get {
            return true;
        }
        set {
        }
    }

    #region Tree members

    /// <summary>
    /// Each init flag is true until its decorator node has returned Running since its last reset.
    /// The flag is passed to TickAgent, so a decorator's init forward runs only on the node's first
    /// tick. The same holds for init3, init5 and init7.
    /// </summary>
    private bool init1 = true;

    /// <summary>
    /// Reference subtrees are created once with this tree and reused across ticks: ref2 sits under
    /// decorator 24, ref6 under 17 and ref8 under 20.
    /// </summary>
    private BTBehaviourLibraryNPCT41 ref2 = new BTBehaviourLibraryNPCT41();

    private bool init3 = true;

    private bool init5 = true;

    private BTBehaviourLibraryNPCT37 ref6 = new BTBehaviourLibraryNPCT37();

    private bool init7 = true;

    private BTBehaviourLibraryNPCT39 ref8 = new BTBehaviourLibraryNPCT39();

    /// <summary>
    /// Records which node is executing. Only ids 2, 6 and 8 wrap a reference tree, so for them
    /// ActiveReferenceTree points at that subtree; every other id clears it.
    /// </summary>
    private void SetActiveComponent(int id) {
        activeComponent = id;
        switch(id) {
        case 2:
            activeReferenceTree = this.ref2;
            break;
        case 6:
            activeReferenceTree = this.ref6;
            break;
        case 8:
            activeReferenceTree = this.ref8;
            break;
        default:
            activeReferenceTree = null;
            break;
        }
    }

    #endregion

    /// <summary>
    /// Runs one pass from the root. The agent and data are stored before Tick0 and cleared after
    /// it. The deferred-reset check comes after tickActive is cleared; otherwise Reset would record
    /// the request again and return without resetting.
    /// </summary>
    public override BehaveResult Tick(IAgent agent, Tree sender, object data) {
        tickActive = true;
        activeAgent = agent;
        activeData = data;
        // Time stamp of this tick; it is stored but not read within this class.
        lastTickTime = Resources.Time;
        BehaveResult _state = Tick0(sender);
        activeData = null;
        activeAgent = null;
        tickActive = false;
        if(resetRequest)
        {
            Reset(agent, sender, data);
        }
        return _state;
    }

    /// <summary>
    /// When called during a tick, this only records the request, and Tick carries it out
    /// afterwards. Otherwise Reset0 unwinds every node ticked since the last reset, and the
    /// last-ticked markers and the context return to Unknown.
    /// </summary>
    public override void Reset(IAgent agent, Tree sender, object data) {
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
        lastTickedAction = BLBehaviourLibraryNPC.ActionType.Unknown;
        lastTickedDecorator = BLBehaviourLibraryNPC.DecoratorType.Unknown;
        activeContext = BLBehaviourLibraryNPC.ContextType.Unknown;
    }

    /// <summary>
    /// Dispatches one action or decorator id. With init true, a registered init forward runs first,
    /// and a Failure from it short-circuits the call. Any other init result is discarded; the tick
    /// forward, or else the sender's agent Tick, decides the outcome. Example: on a first tick of
    /// id 24, with DIFWhileTargetNotInRange returning Success and no DTF forward set, the result
    /// comes from sender.ActiveAgent.Tick.
    /// </summary>
    public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter) {
        BehaveResult _state = BehaveResult.Success;
        activeID = id;
        this.init = init;
        activeStringParameter = stringParameter;
        activeFloatParameter = floatParameter;
        // The ids here must match those in ResetAgent, the three Set*Forward methods and
        // ReflectForwards, so a new node needs a case in all six places.
        switch(id) {
        case 11:
            // NPC/SourceOfLifeAgressive/Stop
            if(init && AIFStop != null && AIFStop(sender) == BehaveResult.Failure)
                _state = BehaveResult.Failure;
            else if(ATFStop != null)
                _state = ATFStop(sender);
            else
                _state = sender.ActiveAgent.Tick(sender);
            break;
        case 10:
            // NPC/SourceOfLifeAgressive/StartAnimation
            if(init && AIFStartAnimation != null && AIFStartAnimation(sender) == BehaveResult.Failure)
                _state = BehaveResult.Failure;
            else if(ATFStartAnimation != null)
                _state = ATFStartAnimation(sender);
            else
                _state = sender.ActiveAgent.Tick(sender);
            break;
        case 12:
            // NPC/SourceOfLifeAgressive/Wait
            if(init && AIFWait != null && AIFWait(sender) == BehaveResult.Failure)
                _state = BehaveResult.Failure;
            else if(ATFWait != null)
                _state = ATFWait(sender);
            else
                _state = sender.ActiveAgent.Tick(sender);
            break;
        case 13:
            // NPC/SourceOfLifeAgressive/WalkRandomDir
            if(init && AIFWalkRandomDir != null && AIFWalkRandomDir(sender) == BehaveResult.Failure)
                _state = BehaveResult.Failure;
            else if(ATFWalkRandomDir != null)
                _state = ATFWalkRandomDir(sender);
            else
                _state = sender.ActiveAgent.Tick(sender);
            break;
        case 8:
            // NPC/SourceOfLifeAgressive/SeekTarget
            if(init && AIFSeekTarget != null && AIFSeekTarget(sender) == BehaveResult.Failure)
                _state = BehaveResult.Failure;
            else if(ATFSeekTarget != null)
                _state = ATFSeekTarget(sender);
            else
                _state = sender.ActiveAgent.Tick(sender);
            break;
        case 2:
            // NPC/SourceOfLifeAgressive/Attack
            if(init && AIFAttack != null && AIFAttack(sender) == BehaveResult.Failure)
                _state = BehaveResult.Failure;
            else if(ATFAttack != null)
                _state = ATFAttack(sender);
            else
                _state = sender.ActiveAgent.Tick(sender);
            break;
        case 5:
            // NPC/SourceOfLifeAgressive/EvadeTarget
            if(init && AIFEvadeTarget != null && AIFEvadeTarget(sender) == BehaveResult.Failure)
                _state = BehaveResult.Failure;
            else if(ATFEvadeTarget != null)
                _state = ATFEvadeTarget(sender);
            else
                _state = sender.ActiveAgent.Tick(sender);
            break;
        case 15:
            // NPC/SourceOfLifeAgressive/Duration
            if(init && DIFDuration != null && DIFDuration(sender) == BehaveResult.Failure)
                _state = BehaveResult.Failure;
            else if(DTFDuration != null)
                _state = DTFDuration(sender);
            else
                _state = sender.ActiveAgent.Tick(sender);
            break;
        case 24:
            // NPC/SourceOfLifeAgressive/WhileTargetNotInRange
            if(init && DIFWhileTargetNotInRange != null && DIFWhileTargetNotInRange(sender) == BehaveResult.Failure)
                _state = BehaveResult.Failure;
            else if(DTFWhileTargetNotInRange != null)
                _state = DTFWhileTargetNotInRange(sender);
            else
                _state = sender.ActiveAgent.Tick(sender);
            break;
        case 21:
            // NPC/SourceOfLifeAgressive/WhileTargetInRange
            if(init && DIFWhileTargetInRange != null && DIFWhileTargetInRange(sender) == BehaveResult.Failure)
                _state = BehaveResult.Failure;
            else if(DTFWhileTargetInRange != null)
                _state = DTFWhileTargetInRange(sender);
            else
                _state = sender.ActiveAgent.Tick(sender);
            break;
        case 17:
            // NPC/SourceOfLifeAgressive/WhileHealth
            if(init && DIFWhileHealth != null && DIFWhileHealth(sender) == BehaveResult.Failure)
                _state = BehaveResult.Failure;
            else if(DTFWhileHealth != null)
                _state = DTFWhileHealth(sender);
            else
                _state = sender.ActiveAgent.Tick(sender);
            break;
        case 20:
            // NPC/SourceOfLifeAgressive/WhileNotHealth
            if(init && DIFWhileNotHealth != null && DIFWhileNotHealth(sender) == BehaveResult.Failure)
                _state = BehaveResult.Failure;
            else if(DTFWhileNotHealth != null)
                _state = DTFWhileNotHealth(sender);
            else
                _state = sender.ActiveAgent.Tick(sender);
            break;
        default:
            // An id with no case is logged and treated as Failure rather than thrown.
            Resources.LogError("Tree evaluation error: Invalid ID: " + id);
            _state = BehaveResult.Failure;
            break;
        }
        // Clearing here keeps this call's id and parameters from showing through
        // ActiveStringParameter or ActiveFloatParameter in the next dispatch.
        activeID = -1;
        activeStringParameter = string.Empty;
        activeFloatParameter = 0;
        return _state;
    }

    /// <summary>
    /// Resets one action or decorator id. A registered reset forward replaces the agent's reset
    /// entirely and returns at once. When no forward is set, or the id has no case, the call falls
    /// through to the sender's agent. Unlike TickAgent, an unknown id is not logged.
    /// </summary>
    public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter) {
        activeID = id;
        activeStringParameter = stringParameter;
        activeFloatParameter = floatParameter;
        switch(id) {
        case 11:
            // NPC/SourceOfLifeAgressive/Stop
            if(ARFStop != null)
            {
                ARFStop(sender);
                activeID = -1;
                return;
            }
            break;
        case 10:
            // NPC/SourceOfLifeAgressive/StartAnimation
            if(ARFStartAnimation != null)
            {
                ARFStartAnimation(sender);
                activeID = -1;
                return;
            }
            break;
        case 12:
            // NPC/SourceOfLifeAgressive/Wait
            if(ARFWait != null)
            {
                ARFWait(sender);
                activeID = -1;
                return;
            }
            break;
        case 13:
            // NPC/SourceOfLifeAgressive/WalkRandomDir
            if(ARFWalkRandomDir != null)
            {
                ARFWalkRandomDir(sender);
                activeID = -1;
                return;
            }
            break;
        case 8:
            // NPC/SourceOfLifeAgressive/SeekTarget
            if(ARFSeekTarget != null)
            {
                ARFSeekTarget(sender);
                activeID = -1;
                return;
            }
            break;
        case 2:
            // NPC/SourceOfLifeAgressive/Attack
            if(ARFAttack != null)
            {
                ARFAttack(sender);
                activeID = -1;
                return;
            }
            break;
        case 5:
            // NPC/SourceOfLifeAgressive/EvadeTarget
            if(ARFEvadeTarget != null)
            {
                ARFEvadeTarget(sender);
                activeID = -1;
                return;
            }
            break;
        case 15:
            // NPC/SourceOfLifeAgressive/Duration
            if(DRFDuration != null)
            {
                DRFDuration(sender);
                activeID = -1;
                return;
            }
            break;
        case 24:
            // NPC/SourceOfLifeAgressive/WhileTargetNotInRange
            if(DRFWhileTargetNotInRange != null)
            {
                DRFWhileTargetNotInRange(sender);
                activeID = -1;
                return;
            }
            break;
        case 21:
            // NPC/SourceOfLifeAgressive/WhileTargetInRange
            if(DRFWhileTargetInRange != null)
            {
                DRFWhileTargetInRange(sender);
                activeID = -1;
                return;
            }
            break;
        case 17:
            // NPC/SourceOfLifeAgressive/WhileHealth
            if(DRFWhileHealth != null)
            {
                DRFWhileHealth(sender);
                activeID = -1;
                return;
            }
            break;
        case 20:
            // NPC/SourceOfLifeAgressive/WhileNotHealth
            if(DRFWhileNotHealth != null)
            {
                DRFWhileNotHealth(sender);
                activeID = -1;
                return;
            }
            break;
        }
        // Reached when no reset forward handled the id, so the agent itself performs the reset.
        sender.ActiveAgent.Reset(sender);
        activeID = -1;
        activeStringParameter = string.Empty;
        activeFloatParameter = 0;
    }

    #region Forwards

    /// <summary>
    /// Forwards come in three per node. The AIF and DIF fields run on a node's first tick, ATF and
    /// DTF replace the agent's tick, and ARF and DRF replace the agent's reset. The A-prefixed
    /// fields serve the seven action ids and the D-prefixed ones the five decorator ids. A null
    /// field means the agent handles that step.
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

    private TickForward AIFWalkRandomDir = null;

    private TickForward ATFWalkRandomDir = null;

    private ResetForward ARFWalkRandomDir = null;

    private TickForward AIFSeekTarget = null;

    private TickForward ATFSeekTarget = null;

    private ResetForward ARFSeekTarget = null;

    private TickForward AIFAttack = null;

    private TickForward ATFAttack = null;

    private ResetForward ARFAttack = null;

    private TickForward AIFEvadeTarget = null;

    private TickForward ATFEvadeTarget = null;

    private ResetForward ARFEvadeTarget = null;

    private TickForward DIFDuration = null;

    private TickForward DTFDuration = null;

    private ResetForward DRFDuration = null;

    private TickForward DIFWhileTargetNotInRange = null;

    private TickForward DTFWhileTargetNotInRange = null;

    private ResetForward DRFWhileTargetNotInRange = null;

    private TickForward DIFWhileTargetInRange = null;

    private TickForward DTFWhileTargetInRange = null;

    private ResetForward DRFWhileTargetInRange = null;

    private TickForward DIFWhileHealth = null;

    private TickForward DTFWhileHealth = null;

    private ResetForward DRFWhileHealth = null;

    private TickForward DIFWhileNotHealth = null;

    private TickForward DTFWhileNotHealth = null;

    private ResetForward DRFWhileNotHealth = null;

    /// <summary>
    /// Stores the init forward for an id, or clears it when given null. For an id this tree does
    /// not use, it returns false and changes nothing; otherwise it returns true. SetTickForward and
    /// SetResetForward keep the same contract.
    /// </summary>
    public override bool SetInitForward(int id, TickForward init) {
        switch(id) {
        case 11:
            AIFStop = init;
            break;
        case 10:
            AIFStartAnimation = init;
            break;
        case 12:
            AIFWait = init;
            break;
        case 13:
            AIFWalkRandomDir = init;
            break;
        case 8:
            AIFSeekTarget = init;
            break;
        case 2:
            AIFAttack = init;
            break;
        case 5:
            AIFEvadeTarget = init;
            break;
        case 15:
            DIFDuration = init;
            break;
        case 24:
            DIFWhileTargetNotInRange = init;
            break;
        case 21:
            DIFWhileTargetInRange = init;
            break;
        case 17:
            DIFWhileHealth = init;
            break;
        case 20:
            DIFWhileNotHealth = init;
            break;
        default:
            return false;
        }
        return true;
    }

    public override bool SetTickForward(int id, TickForward tick) {
        switch(id) {
        case 11:
            ATFStop = tick;
            break;
        case 10:
            ATFStartAnimation = tick;
            break;
        case 12:
            ATFWait = tick;
            break;
        case 13:
            ATFWalkRandomDir = tick;
            break;
        case 8:
            ATFSeekTarget = tick;
            break;
        case 2:
            ATFAttack = tick;
            break;
        case 5:
            ATFEvadeTarget = tick;
            break;
        case 15:
            DTFDuration = tick;
            break;
        case 24:
            DTFWhileTargetNotInRange = tick;
            break;
        case 21:
            DTFWhileTargetInRange = tick;
            break;
        case 17:
            DTFWhileHealth = tick;
            break;
        case 20:
            DTFWhileNotHealth = tick;
            break;
        default:
            return false;
        }
        return true;
    }

    public override bool SetResetForward(int id, ResetForward reset) {
        switch(id) {
        case 11:
            ARFStop = reset;
            break;
        case 10:
            ARFStartAnimation = reset;
            break;
        case 12:
            ARFWait = reset;
            break;
        case 13:
            ARFWalkRandomDir = reset;
            break;
        case 8:
            ARFSeekTarget = reset;
            break;
        case 2:
            ARFAttack = reset;
            break;
        case 5:
            ARFEvadeTarget = reset;
            break;
        case 15:
            DRFDuration = reset;
            break;
        case 24:
            DRFWhileTargetNotInRange = reset;
            break;
        case 21:
            DRFWhileTargetInRange = reset;
            break;
        case 17:
            DRFWhileHealth = reset;
            break;
        case 20:
            DRFWhileNotHealth = reset;
            break;
        default:
            return false;
        }
        return true;
    }

    /// <summary>
    /// Passes each node id with its member name to the base overload; a null target is ignored.
    /// Twelve ids are registered, seven actions then five decorators.
    /// </summary>
    public override void ReflectForwards(object target) {
        if(target == null)
            return;
        ReflectForwards(target, 11, "StopAction");
        ReflectForwards(target, 10, "StartAnimationAction");
        ReflectForwards(target, 12, "WaitAction");
        ReflectForwards(target, 13, "WalkRandomDirAction");
        ReflectForwards(target, 8, "SeekTargetAction");
        ReflectForwards(target, 2, "AttackAction");
        ReflectForwards(target, 5, "EvadeTargetAction");
        ReflectForwards(target, 15, "DurationDecorator");
        ReflectForwards(target, 24, "WhileTargetNotInRangeDecorator");
        ReflectForwards(target, 21, "WhileTargetInRangeDecorator");
        ReflectForwards(target, 17, "WhileHealthDecorator");
        ReflectForwards(target, 20, "WhileNotHealthDecorator");
    }

    #endregion
    #region BehaviorLiveCode

    /// <summary>
    /// idx0 and idx4 are the current child positions of the two sequence nodes. Each rst flag marks
    /// a node ticked since its last reset, so its Reset method can skip untouched nodes.
    /// </summary>
    private int idx0 = 0;
    private bool rst0 = false;

    private bool rst1 = false;

    private bool rst2 = false;

    private bool rst3 = false;

    private int idx4 = 0;
    private bool rst4 = false;

    private bool rst5 = false;

    private bool rst6 = false;

    private bool rst7 = false;

    private bool rst8 = false;

    /// <summary>
    /// Root sequence of Tick1 then Tick3. A child's Success advances idx0 but returns Running, so
    /// the next child only starts on a later Tick call. Example: Tick1 succeeds, idx0 goes from 0
    /// to 1 and Running is returned. A later Success from Tick3 makes idx0 2, the sequence resets
    /// and Success is reported. Any child Failure resets the sequence and fails it.
    /// </summary>
    private BehaveResult Tick0(Tree sender) {
        rst0 = true;
        SetActiveComponent(0);
        BehaveResult result = BehaveResult.Success;
        switch(idx0) {
        case 0:
            result = Tick1(sender);
            break;
        case 1:
            result = Tick3(sender);
            break;
        // A position past the last child restarts the sequence and reports Success.
        default:
            Reset0(sender);
            return BehaveResult.Success;
        }

        switch(result) {
        case BehaveResult.Success:
            ++idx0;
            if(idx0 >= 2) {
                Reset0(sender);
                return BehaveResult.Success;
            }
            return BehaveResult.Running;

        case BehaveResult.Failure:
            Reset0(sender);
            return BehaveResult.Failure;

        default:
            return BehaveResult.Running;
        }
    }

    /// <summary>
    /// Guarded by rst0 so repeated resets do nothing; each child reset is guarded again by that
    /// child's own flag.
    /// </summary>
    private void Reset0(Tree sender) {
        if(!rst0)
        {
            return;
        }
        idx0 = 0;
        Reset1(sender);
        Reset3(sender);
        rst0 = false;
    }
    /// <summary>
    /// Decorator node for id 24 with parameter 10 over ref2. Decorator Success ticks the child and
    /// passes its finished result up. Decorator Failure skips the child and reports Success, so the
    /// root sequence moves on. On any other decorator result the child is still ticked, but a
    /// finished child is only reset and the node stays Running, so the child starts over next tick.
    /// </summary>
    private BehaveResult Tick1(Tree sender) {
        rst1 = true;
        SetActiveComponent(1);

        // Dispatched through sender, so the tree passed into Tick decides how id 24 is handled.
        // init1 is true only on the first tick since the last reset.
        BehaveResult initResult = sender.TickAgent(24, init1, sender, string.Empty, 10);
        // Recorded on the sender after every decorator call, whatever it returned.
        sender.LastTickedDecorator = 24;
        switch(initResult) {
        case BehaveResult.Success:
            BehaveResult result1 = Tick2(sender);
            switch(result1) {
            case BehaveResult.Success:
                Reset1(sender);
                return BehaveResult.Success;
            case BehaveResult.Failure:
                Reset1(sender);
                return BehaveResult.Failure;
            default:
                // Clearing init1 stops the init forward from running again while the child is
                // still in progress.
                init1 = false;
                return BehaveResult.Running;
            }
        case BehaveResult.Failure:
            Reset1(sender);
            return BehaveResult.Success;
        default:
            BehaveResult result2 = Tick2(sender);
            switch(result2) {
            case BehaveResult.Success:
                Reset2(sender);
                break;
            case BehaveResult.Failure:
                Reset2(sender);
                break;
            }
            init1 = false;
            return BehaveResult.Running;
        }
    }

    /// <summary>
    /// init1 is restored so the next entry counts as a first tick. Then decorator 24 is reset
    /// through the sender, followed by the child subtree.
    /// </summary>
    private void Reset1(Tree sender) {
        if(!rst1)
        {
            return;
        }
        init1 = true;
        sender.ResetAgent(24, sender, string.Empty, 10f);
        Reset2(sender);
        rst1 = false;
    }
    /// <summary>
    /// Ticks ref2 with the sender's agent, the sender itself and the sender's data. Finished
    /// results are passed straight up after ref2 is reset, so it starts fresh when next entered.
    /// </summary>
    private BehaveResult Tick2(Tree sender) {
        rst2 = true;
        SetActiveComponent(2);
        BehaveResult result = this.ref2.Tick(sender.ActiveAgent, sender, sender.ActiveData);
        switch(result) {
        case BehaveResult.Success:
            Reset2(sender);
            return BehaveResult.Success;
        case BehaveResult.Failure:
            Reset2(sender);
            return BehaveResult.Failure;
        default:
            return BehaveResult.Running;
        }
    }

    /// <summary>
    /// Resets ref2 only when it has been ticked since its last reset.
    /// </summary>
    private void Reset2(Tree sender) {
        if(!rst2)
        {
            return;
        }
        this.ref2.Reset(sender.ActiveAgent, sender, sender.ActiveData);
        rst2 = false;
    }
    /// <summary>
    /// Same decorator pattern as Tick1, with id 21 and parameter 10 over the inner sequence Tick4.
    /// While decorator 21 keeps returning Running, a finished inner sequence is reset back to its
    /// first child.
    /// </summary>
    private BehaveResult Tick3(Tree sender) {
        rst3 = true;
        SetActiveComponent(3);

        BehaveResult initResult = sender.TickAgent(21, init3, sender, string.Empty, 10);
        sender.LastTickedDecorator = 21;
        switch(initResult) {
        case BehaveResult.Success:
            BehaveResult result1 = Tick4(sender);
            switch(result1) {
            case BehaveResult.Success:
                Reset3(sender);
                return BehaveResult.Success;
            case BehaveResult.Failure:
                Reset3(sender);
                return BehaveResult.Failure;
            default:
                init3 = false;
                return BehaveResult.Running;
            }
        case BehaveResult.Failure:
            Reset3(sender);
            return BehaveResult.Success;
        default:
            BehaveResult result2 = Tick4(sender);
            switch(result2) {
            case BehaveResult.Success:
                Reset4(sender);
                break;
            case BehaveResult.Failure:
                Reset4(sender);
                break;
            }
            init3 = false;
            return BehaveResult.Running;
        }
    }

    /// <summary>
    /// Restores init3, resets decorator 21 through the sender, then unwinds the inner sequence.
    /// </summary>
    private void Reset3(Tree sender) {
        if(!rst3)
        {
            return;
        }
        init3 = true;
        sender.ResetAgent(21, sender, string.Empty, 10f);
        Reset4(sender);
        rst3 = false;
    }
    /// <summary>
    /// Inner sequence of Tick5 then Tick7, stepping one child per tick with idx4 the same way Tick0
    /// does.
    /// </summary>
    private BehaveResult Tick4(Tree sender) {
        rst4 = true;
        SetActiveComponent(4);
        BehaveResult result = BehaveResult.Success;
        switch(idx4) {
        case 0:
            result = Tick5(sender);
            break;
        case 1:
            result = Tick7(sender);
            break;
        default:
            Reset4(sender);
            return BehaveResult.Success;
        }

        switch(result) {
        case BehaveResult.Success:
            ++idx4;
            if(idx4 >= 2) {
                Reset4(sender);
                return BehaveResult.Success;
            }
            return BehaveResult.Running;

        case BehaveResult.Failure:
            Reset4(sender);
            return BehaveResult.Failure;

        default:
            return BehaveResult.Running;
        }
    }

    /// <summary>
    /// Setting idx4 back to 0 makes the next entry start again at Tick5.
    /// </summary>
    private void Reset4(Tree sender) {
        if(!rst4)
        {
            return;
        }
        idx4 = 0;
        Reset5(sender);
        Reset7(sender);
        rst4 = false;
    }
    /// <summary>
    /// Decorator id 17 with parameter 0.1 over ref6, following the Tick1 pattern. If the decorator
    /// fails, this node succeeds and the inner sequence advances to Tick7 on the next tick.
    /// </summary>
    private BehaveResult Tick5(Tree sender) {
        rst5 = true;
        SetActiveComponent(5);

        BehaveResult initResult = sender.TickAgent(17, init5, sender, string.Empty, 0.1f);
        sender.LastTickedDecorator = 17;
        switch(initResult) {
        case BehaveResult.Success:
            BehaveResult result1 = Tick6(sender);
            switch(result1) {
            case BehaveResult.Success:
                Reset5(sender);
                return BehaveResult.Success;
            case BehaveResult.Failure:
                Reset5(sender);
                return BehaveResult.Failure;
            default:
                init5 = false;
                return BehaveResult.Running;
            }
        case BehaveResult.Failure:
            Reset5(sender);
            return BehaveResult.Success;
        default:
            BehaveResult result2 = Tick6(sender);
            switch(result2) {
            case BehaveResult.Success:
                Reset6(sender);
                break;
            case BehaveResult.Failure:
                Reset6(sender);
                break;
            }
            init5 = false;
            return BehaveResult.Running;
        }
    }

    /// <summary>
    /// Restores init5 so the init forward runs on the next entry, then resets decorator 17 and
    /// ref6.
    /// </summary>
    private void Reset5(Tree sender) {
        if(!rst5)
        {
            return;
        }
        init5 = true;
        sender.ResetAgent(17, sender, string.Empty, 0.1f);
        Reset6(sender);
        rst5 = false;
    }
    /// <summary>
    /// Same pass-through as Tick2, for ref6.
    /// </summary>
    private BehaveResult Tick6(Tree sender) {
        rst6 = true;
        SetActiveComponent(6);
        BehaveResult result = this.ref6.Tick(sender.ActiveAgent, sender, sender.ActiveData);
        switch(result) {
        case BehaveResult.Success:
            Reset6(sender);
            return BehaveResult.Success;
        case BehaveResult.Failure:
            Reset6(sender);
            return BehaveResult.Failure;
        default:
            return BehaveResult.Running;
        }
    }

    private void Reset6(Tree sender) {
        if(!rst6)
        {
            return;
        }
        this.ref6.Reset(sender.ActiveAgent, sender, sender.ActiveData);
        rst6 = false;
    }
    /// <summary>
    /// Decorator id 20 with parameter 0.1 over ref8, following the same pattern. This node reports
    /// Success when the child succeeds or the decorator fails. That is the last step of the inner
    /// sequence: idx4 reaches 2 and Tick4 reports Success.
    /// </summary>
    private BehaveResult Tick7(Tree sender) {
        rst7 = true;
        SetActiveComponent(7);

        BehaveResult initResult = sender.TickAgent(20, init7, sender, string.Empty, 0.1f);
        sender.LastTickedDecorator = 20;
        switch(initResult) {
        case BehaveResult.Success:
            BehaveResult result1 = Tick8(sender);
            switch(result1) {
            case BehaveResult.Success:
                Reset7(sender);
                return BehaveResult.Success;
            case BehaveResult.Failure:
                Reset7(sender);
                return BehaveResult.Failure;
            default:
                init7 = false;
                return BehaveResult.Running;
            }
        case BehaveResult.Failure:
            Reset7(sender);
            return BehaveResult.Success;
        default:
            BehaveResult result2 = Tick8(sender);
            switch(result2) {
            case BehaveResult.Success:
                Reset8(sender);
                break;
            case BehaveResult.Failure:
                Reset8(sender);
                break;
            }
            init7 = false;
            return BehaveResult.Running;
        }
    }

    /// <summary>
    /// init7 is restored first so the next entry runs the init forward again, then decorator 20 is
    /// reset through the sender and ref8 after it.
    /// </summary>
    private void Reset7(Tree sender) {
        if(!rst7)
        {
            return;
        }
        init7 = true;
        sender.ResetAgent(20, sender, string.Empty, 0.1f);
        Reset8(sender);
        rst7 = false;
    }
    /// <summary>
    /// Same pass-through as Tick2, for ref8.
    /// </summary>
    private BehaveResult Tick8(Tree sender) {
        rst8 = true;
        SetActiveComponent(8);
        BehaveResult result = this.ref8.Tick(sender.ActiveAgent, sender, sender.ActiveData);
        switch(result) {
        case BehaveResult.Success:
            Reset8(sender);
            return BehaveResult.Success;
        case BehaveResult.Failure:
            Reset8(sender);
            return BehaveResult.Failure;
        default:
            return BehaveResult.Running;
        }
    }

    private void Reset8(Tree sender) {
        if(!rst8)
        {
            return;
        }
        this.ref8.Reset(sender.ActiveAgent, sender, sender.ActiveData);
        rst8 = false;
    }
    #endregion
}
