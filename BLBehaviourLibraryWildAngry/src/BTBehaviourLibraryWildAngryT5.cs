/*
 * Runs a fixed behaviour tree. The root is a two-step sequence: decorator id 25 wraps subtree T10,
 * then decorator id 22 wraps a second sequence of decorator 18 over subtree T7 and decorator 21
 * over subtree T9. Tick records the agent and data, walks the private TickN/ResetN methods, and
 * clears the agent and data again; those methods keep each node's progress in the idx, rst and
 * init fields between calls. Each decorator is evaluated by calling sender.TickAgent or
 * sender.ResetAgent with a numeric id. The TickAgent and ResetAgent overrides here route ids to
 * delegates installed by the Set*Forward methods or ReflectForwards, or else fall back to the
 * agent's own Tick and Reset. A Reset requested while a tick is in progress is held until that
 * tick has finished.
 */
using Behave.Runtime;

public class BTBehaviourLibraryWildAngryT5 : Tree {
    // Current parameters
    private int activeComponent = -1;
    /// <summary>
    /// Id of the action or decorator being dispatched by TickAgent or ResetAgent; both set it on
    /// entry and put it back to -1 before returning, so -1 means no dispatch is under way.
    /// </summary>
    private int activeID = -1;
    /// <summary>
    /// String and float parameters of the current dispatch, readable through ActiveStringParameter
    /// and ActiveFloatParameter while a forward or the agent handles it; TickAgent clears them to
    /// empty and 0 when it returns.
    /// </summary>
    private string activeStringParameter = string.Empty;
    private float activeFloatParameter;
    /// <summary>
    /// Written through the ActiveContext setter and set back to Unknown by Reset.
    /// </summary>
    private BLBehaviourLibraryWildAngry.ContextType activeContext = BLBehaviourLibraryWildAngry.ContextType.Unknown;
    // Agent data
    private IAgent activeAgent;
    /// <summary>
    /// Agent and data given to the Tick or Reset currently running; both are null outside those
    /// calls, so ActiveAgent and ActiveData only return something during evaluation.
    /// </summary>
    private object activeData;
    // Composite references
    private Tree activeReferenceTree;
    // Other data
    private BLBehaviourLibraryWildAngry.ActionType lastTickedAction = BLBehaviourLibraryWildAngry.ActionType.Unknown;
    /// <summary>
    /// Each of the two setters below also copies its value into lastTicked, so lastTicked holds
    /// whichever of action or decorator was written most recently.
    /// </summary>
    private BLBehaviourLibraryWildAngry.DecoratorType lastTickedDecorator = BLBehaviourLibraryWildAngry.DecoratorType.Unknown;
    /// <summary>
    /// Value of Resources.Time taken at the start of each Tick.
    /// </summary>
    private float lastTickTime;
    private int lastTicked;
    /// <summary>
    /// Per-node state, numbered by node: idxN is the current child of sequence N, rstN is true once
    /// node N has ticked since its last reset, initN stays true until decorator node N first
    /// returns Running, and refN is the subtree run by leaf node N.
    /// </summary>
    private int idx0;
    private bool rst0;
    private bool init1 = true;
    private bool rst1;
    /// <summary>
    /// Subtree instances built once with the tree and reused on every tick; they use their
    /// parameterless constructors, so no agent is bound or reflected into them here.
    /// SetActiveComponent exposes the matching one as ActiveReferenceTree.
    /// </summary>
    private BTBehaviourLibraryWildAngryT10 ref2 = new BTBehaviourLibraryWildAngryT10();
    private bool rst2;
    private bool init3 = true;
    private bool rst3;
    private int idx4;
    private bool rst4;
    private bool init5 = true;
    private bool rst5;
    private BTBehaviourLibraryWildAngryT7 ref6 = new BTBehaviourLibraryWildAngryT7();
    private bool rst6;
    private bool init7 = true;
    private bool rst7;
    private BTBehaviourLibraryWildAngryT9 ref8 = new BTBehaviourLibraryWildAngryT9();
    private bool rst8;
    /// <summary>
    /// tickActive is true only for the duration of Tick; a Reset arriving meanwhile sets
    /// resetRequest instead of resetting, and Tick performs that reset after Tick0 returns.
    /// </summary>
    private bool tickActive;
    private bool resetRequest;
    /// <summary>
    /// Init flag of the current TickAgent call, stored from its init argument.
    /// </summary>
    private bool init;
    // Forward declarations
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
    private TickForward AIFTaunt;
    private TickForward ATFTaunt;
    private ResetForward ARFTaunt;
    private TickForward AIFSeekTarget;
    private TickForward ATFSeekTarget;
    private ResetForward ARFSeekTarget;
    private TickForward AIFAttack;
    private TickForward ATFAttack;
    private ResetForward ARFAttack;
    private TickForward AIFEvadeTarget;
    private TickForward ATFEvadeTarget;
    private ResetForward ARFEvadeTarget;
    private TickForward DIFDuration;
    private TickForward DTFDuration;
    private ResetForward DRFDuration;
    private TickForward DIFWhileTargetNotInRange;
    private TickForward DTFWhileTargetNotInRange;
    private ResetForward DRFWhileTargetNotInRange;
    private TickForward DIFWhileTargetInRange;
    private TickForward DTFWhileTargetInRange;
    private ResetForward DRFWhileTargetInRange;
    private TickForward DIFWhileHealth;
    private TickForward DTFWhileHealth;
    private ResetForward DRFWhileHealth;
    private TickForward DIFWhileNotHealth;
    private TickForward DTFWhileNotHealth;
    private ResetForward DRFWhileNotHealth;
    
    // Constructors
    internal BTBehaviourLibraryWildAngryT5(IAgent agent, bool reflectAgent) {
        // Core.Init runs first in all three constructors; this form then calls Init with the agent
        // and, when reflectAgent is true, binds forwards found on that agent through
        // ReflectForwards.
        Core.Init();
        if (resetRequest) {
        }
        Init(agent);
        if (reflectAgent) {
            ReflectForwards(agent);
        }
    }
    
    /// <summary>
    /// Same as the constructor above with reflectAgent true, so forwards are reflected from the
    /// agent.
    /// </summary>
    internal BTBehaviourLibraryWildAngryT5(IAgent agent) : this(agent, true) {
    }
    
    /// <summary>
    /// Only runs Core.Init: no Init call with an agent and no forward reflection.
    /// </summary>
    internal BTBehaviourLibraryWildAngryT5() {
        Core.Init();
    }
    
    // Action type
    public override System.Type LibraryActions {
        get {
            // Exposes the enum type that names this library's actions.
            return typeof(BLBehaviourLibraryWildAngry.ActionType);
        }
    }
    
    // Context forwards
    public override int ActiveContext {
        set {
            // The int is cast straight to ContextType and stored as given.
            activeContext = (BLBehaviourLibraryWildAngry.ContextType)value;
        }
    }
    
    // Frequency
    public override float Frequency {
        get {
            // Constant; it does not depend on agent or tree state.
            return 5;
        }
    }
    
    // Active string parameter
    public override string ActiveStringParameter {
        get {
            return activeStringParameter;
        }
    }
    
    // Active float parameter
    public override float ActiveFloatParameter {
        get {
            return activeFloatParameter;
        }
    }
    
    // Active agent
    public override IAgent ActiveAgent {
        get {
            return activeAgent;
        }
    }
    
    // Active data
    public override object ActiveData {
        get {
            return activeData;
        }
    }
    
    // Last ticked action
    public override int LastTickedAction {
        set {
            // Stores the enum and its int form; the decorator setter below overwrites the same
            // lastTicked field.
            lastTickedAction = (BLBehaviourLibraryWildAngry.ActionType)value;
            lastTicked = (int)lastTickedAction;
        }
    }
    
    // Last ticked decorator
    public override int LastTickedDecorator {
        set {
            lastTickedDecorator = (BLBehaviourLibraryWildAngry.DecoratorType)value;
            lastTicked = (int)lastTickedDecorator;
        }
    }
    
    // Name forward
    public override string Name {
        get {
            // Fixed name, also returned by ToString.
            return "WILD/FeralPigAgressive";
        }
    }
    
    // Returns string representation of tree
    public override string ToString() {
        return Name;
    }
    
    // Active component forward
    public override int ActiveComponent {
        get {
            return activeComponent;
        }
    }
    
    // Active reference tree forward
    public override Tree ActiveReferenceTree {
        get {
            return activeReferenceTree;
        }
    }
    
    // Asset data forward
    public override byte[] AssetData {
        get {
            // No asset data; the tree's structure is defined entirely by the TickN and ResetN
            // methods below.
            return null;
        }
    }
    
    // Compound forward
    public override bool Plugged {
        get {
            // Always reports true; the setter discards any value assigned.
            return true;
        }
        set {
        }
    }
    
    
    // SetActiveComponent
    private void SetActiveComponent(int id) {
        // Records the node being evaluated. Only nodes 2, 6 and 8 run a subtree, so only they set
        // ActiveReferenceTree; any other id, including the sequences and decorators, clears it to
        // null. For example, Tick6 calls SetActiveComponent(6), so ActiveReferenceTree returns
        // ref6 until the next node is entered.
        activeComponent = id;
        switch(id) {
        case 2: {
            activeReferenceTree = ref2;
            break;
        }
        case 6: {
            activeReferenceTree = ref6;
            break;
        }
        case 8: {
            activeReferenceTree = ref8;
            break;
        }
        default: {
            activeReferenceTree = null;
            break;
        }
        }
    }
    
    // Tick
    public override BehaveResult Tick(IAgent agent, Tree sender, object data) {
        // Raised before evaluation so any Reset made from inside Tick0 is deferred rather than run
        // against a tree that is partway through a tick.
        tickActive = true;
        activeAgent = agent;
        activeData = data;
        lastTickTime = Resources.Time;
        BehaveResult result = Tick0(sender);
        // Agent and data are cleared before the deferred-reset check; Reset sets them again from
        // its own arguments.
        activeData = null;
        activeAgent = null;
        tickActive = false;
        // A reset requested during this tick runs now, with the same agent, sender and data; the
        // result computed by Tick0 is still returned unchanged.
        if (resetRequest) {
            Reset(agent, sender, data);
        }
        return result;
    }
    
    // Reset forward
    public override void Reset(IAgent agent, Tree sender, object data) {
        // While Tick is running, the reset is only recorded; Tick calls Reset again once Tick0 has
        // returned and tickActive is false.
        if (tickActive) {
            resetRequest = true;
            return;
        }
        resetRequest = false;
        activeAgent = agent;
        activeData = data;
        // Reset0 cascades through the whole tree, but each node's rst guard makes it touch only
        // nodes ticked since their last reset.
        Reset0(sender);
        activeData = null;
        activeAgent = null;
        // Last ticked action, decorator and context return to Unknown.
        lastTickedAction = BLBehaviourLibraryWildAngry.ActionType.Unknown;
        lastTickedDecorator = BLBehaviourLibraryWildAngry.DecoratorType.Unknown;
        activeContext = BLBehaviourLibraryWildAngry.ContextType.Unknown;
    }
    
    // Composite TickAgent forward
    public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter) {
        BehaveResult result = BehaveResult.Success;
        // Parameters of this call are stored in fields so forwards can read them through
        // ActiveStringParameter and ActiveFloatParameter while they run.
        activeID = id;
        this.init = init;
        activeStringParameter = stringParameter;
        activeFloatParameter = floatParameter;
        // Every case follows the same steps. When init is true and an init forward exists, it runs
        // first; if it reports Running, that is returned and the tick step is skipped this call.
        // Otherwise, including when the init forward returns Success or Failure, the tick forward
        // runs in the same call, or the agent's own Tick if none is set. For example, id 25 with
        // init true and an init forward returning Success still goes on to call
        // DTFWhileTargetNotInRange.
        switch(id) {
        // StopAction
        case 11: {
            if(init && AIFStop != null && AIFStop(sender) == BehaveResult.Running) {
                result = BehaveResult.Running;
            } else if(ATFStop != null) {
                result = ATFStop(sender);
            } else {
                // With no tick forward set, the sender's agent handles the tick itself.
                result = sender.ActiveAgent.Tick(sender);
            }
            break;
        }
        // StartAnimationAction
        case 10: {
            if(init && AIFStartAnimation != null && AIFStartAnimation(sender) == BehaveResult.Running) {
                result = BehaveResult.Running;
            } else if(ATFStartAnimation != null) {
                result = ATFStartAnimation(sender);
            } else {
                result = sender.ActiveAgent.Tick(sender);
            }
            break;
        }
        // WaitAction
        case 13: {
            if(init && AIFWait != null && AIFWait(sender) == BehaveResult.Running) {
                result = BehaveResult.Running;
            } else if(ATFWait != null) {
                result = ATFWait(sender);
            } else {
                result = sender.ActiveAgent.Tick(sender);
            }
            break;
        }
        // WalkRandomDirAction
        case 14: {
            if(init && AIFWalkRandomDir != null && AIFWalkRandomDir(sender) == BehaveResult.Running) {
                result = BehaveResult.Running;
            } else if(ATFWalkRandomDir != null) {
                result = ATFWalkRandomDir(sender);
            } else {
                result = sender.ActiveAgent.Tick(sender);
            }
            break;
        }
        // TauntAction
        case 12: {
            if(init && AIFTaunt != null && AIFTaunt(sender) == BehaveResult.Running) {
                result = BehaveResult.Running;
            } else if(ATFTaunt != null) {
                result = ATFTaunt(sender);
            } else {
                result = sender.ActiveAgent.Tick(sender);
            }
            break;
        }
        // SeekTargetAction
        case 8: {
            if(init && AIFSeekTarget != null && AIFSeekTarget(sender) == BehaveResult.Running) {
                result = BehaveResult.Running;
            } else if(ATFSeekTarget != null) {
                result = ATFSeekTarget(sender);
            } else {
                result = sender.ActiveAgent.Tick(sender);
            }
            break;
        }
        // AttackAction
        case 2: {
            if(init && AIFAttack != null && AIFAttack(sender) == BehaveResult.Running) {
                result = BehaveResult.Running;
            } else if(ATFAttack != null) {
                result = ATFAttack(sender);
            } else {
                result = sender.ActiveAgent.Tick(sender);
            }
            break;
        }
        // EvadeTargetAction
        case 5: {
            if(init && AIFEvadeTarget != null && AIFEvadeTarget(sender) == BehaveResult.Running) {
                result = BehaveResult.Running;
            } else if(ATFEvadeTarget != null) {
                result = ATFEvadeTarget(sender);
            } else {
                result = sender.ActiveAgent.Tick(sender);
            }
            break;
        }
        // DurationDecorator
        case 16: {
            if(init && DIFDuration != null && DIFDuration(sender) == BehaveResult.Running) {
                result = BehaveResult.Running;
            } else if(DTFDuration != null) {
                result = DTFDuration(sender);
            } else {
                result = sender.ActiveAgent.Tick(sender);
            }
            break;
        }
        // WhileTargetNotInRangeDecorator
        case 25: {
            if(init && DIFWhileTargetNotInRange != null && DIFWhileTargetNotInRange(sender) == BehaveResult.Running) {
                result = BehaveResult.Running;
            } else if(DTFWhileTargetNotInRange != null) {
                result = DTFWhileTargetNotInRange(sender);
            } else {
                result = sender.ActiveAgent.Tick(sender);
            }
            break;
        }
        // WhileTargetInRangeDecorator
        case 22: {
            if(init && DIFWhileTargetInRange != null && DIFWhileTargetInRange(sender) == BehaveResult.Running) {
                result = BehaveResult.Running;
            } else if(DTFWhileTargetInRange != null) {
                result = DTFWhileTargetInRange(sender);
            } else {
                result = sender.ActiveAgent.Tick(sender);
            }
            break;
        }
        // WhileHealthDecorator
        case 18: {
            if(init && DIFWhileHealth != null && DIFWhileHealth(sender) == BehaveResult.Running) {
                result = BehaveResult.Running;
            } else if(DTFWhileHealth != null) {
                result = DTFWhileHealth(sender);
            } else {
                result = sender.ActiveAgent.Tick(sender);
            }
            break;
        }
        // WhileNotHealthDecorator
        case 21: {
            if(init && DIFWhileNotHealth != null && DIFWhileNotHealth(sender) == BehaveResult.Running) {
                result = BehaveResult.Running;
            } else if(DTFWhileNotHealth != null) {
                result = DTFWhileNotHealth(sender);
            } else {
                result = sender.ActiveAgent.Tick(sender);
            }
            break;
        }
        default: {
            // An id with no case is logged and returned as Failure, with no forward or agent call.
            Resources.LogError("Tree evaluation error: Invalid ID: " + id);
            result = BehaveResult.Failure;
            break;
        }
        }
        // Dispatch state is cleared after every call so nothing from this call remains visible
        // afterwards.
        activeID = -1;
        activeStringParameter = string.Empty;
        activeFloatParameter = 0;
        return result;
    }
    
    // Composite ResetAgent forward
    public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter) {
        // Routes resets the same way TickAgent routes ticks. A matching reset forward handles the
        // reset and the method returns at once. An id with no forward set, or with no case at all,
        // falls through to the agent's own Reset below, so unknown ids are not logged here.
        activeID = id;
        activeStringParameter = stringParameter;
        activeFloatParameter = floatParameter;
        switch(id) {
        // StopAction
        case 11: {
            if(ARFStop != null) {
                ARFStop(sender);
                activeID = -1;
                return;
            }
            break;
        }
        // StartAnimationAction
        case 10: {
            if(ARFStartAnimation != null) {
                ARFStartAnimation(sender);
                activeID = -1;
                return;
            }
            break;
        }
        // WaitAction
        case 13: {
            if(ARFWait != null) {
                ARFWait(sender);
                activeID = -1;
                return;
            }
            break;
        }
        // WalkRandomDirAction
        case 14: {
            if(ARFWalkRandomDir != null) {
                ARFWalkRandomDir(sender);
                activeID = -1;
                return;
            }
            break;
        }
        // TauntAction
        case 12: {
            if(ARFTaunt != null) {
                ARFTaunt(sender);
                activeID = -1;
                return;
            }
            break;
        }
        // SeekTargetAction
        case 8: {
            if(ARFSeekTarget != null) {
                ARFSeekTarget(sender);
                activeID = -1;
                return;
            }
            break;
        }
        // AttackAction
        case 2: {
            if(ARFAttack != null) {
                ARFAttack(sender);
                activeID = -1;
                return;
            }
            break;
        }
        // EvadeTargetAction
        case 5: {
            if(ARFEvadeTarget != null) {
                ARFEvadeTarget(sender);
                activeID = -1;
                return;
            }
            break;
        }
        // DurationDecorator
        case 16: {
            if(DRFDuration != null) {
                DRFDuration(sender);
                activeID = -1;
                return;
            }
            break;
        }
        // WhileTargetNotInRangeDecorator
        case 25: {
            if(DRFWhileTargetNotInRange != null) {
                DRFWhileTargetNotInRange(sender);
                activeID = -1;
                return;
            }
            break;
        }
        // WhileTargetInRangeDecorator
        case 22: {
            if(DRFWhileTargetInRange != null) {
                DRFWhileTargetInRange(sender);
                activeID = -1;
                return;
            }
            break;
        }
        // WhileHealthDecorator
        case 18: {
            if(DRFWhileHealth != null) {
                DRFWhileHealth(sender);
                activeID = -1;
                return;
            }
            break;
        }
        // WhileNotHealthDecorator
        case 21: {
            if(DRFWhileNotHealth != null) {
                DRFWhileNotHealth(sender);
                activeID = -1;
                return;
            }
            break;
        }
        }
        // Default implementation (no forward set)
        sender.ActiveAgent.Reset(sender);
        // Cleared only after the agent's Reset, so the parameters stay readable through
        // ActiveStringParameter and ActiveFloatParameter while it runs.
        activeID = -1;
        activeStringParameter = string.Empty;
        activeFloatParameter = 0;
    }
    
    // Set init forward
    public override bool SetInitForward(int id, TickForward init) {
        // Stores the delegate for the given id, replacing any earlier one; passing null removes it
        // so TickAgent skips the init step for that id. Returns false and stores nothing for an id
        // outside the 13 handled here.
        switch(id) {
        // StopAction
        case 11: {
            AIFStop = init;
            break;
        }
        // StartAnimationAction
        case 10: {
            AIFStartAnimation = init;
            break;
        }
        // WaitAction
        case 13: {
            AIFWait = init;
            break;
        }
        // WalkRandomDirAction
        case 14: {
            AIFWalkRandomDir = init;
            break;
        }
        // TauntAction
        case 12: {
            AIFTaunt = init;
            break;
        }
        // SeekTargetAction
        case 8: {
            AIFSeekTarget = init;
            break;
        }
        // AttackAction
        case 2: {
            AIFAttack = init;
            break;
        }
        // EvadeTargetAction
        case 5: {
            AIFEvadeTarget = init;
            break;
        }
        // DurationDecorator
        case 16: {
            DIFDuration = init;
            break;
        }
        // WhileTargetNotInRangeDecorator
        case 25: {
            DIFWhileTargetNotInRange = init;
            break;
        }
        // WhileTargetInRangeDecorator
        case 22: {
            DIFWhileTargetInRange = init;
            break;
        }
        // WhileHealthDecorator
        case 18: {
            DIFWhileHealth = init;
            break;
        }
        // WhileNotHealthDecorator
        case 21: {
            DIFWhileNotHealth = init;
            break;
        }
        default: {
            return false;
        }
        }
        return true;
    }
    
    // Set tick forward
    public override bool SetTickForward(int id, TickForward tick) {
        // Same id table as SetInitForward; a null tick forward makes TickAgent call the agent's
        // Tick instead.
        switch(id) {
        // StopAction
        case 11: {
            ATFStop = tick;
            break;
        }
        // StartAnimationAction
        case 10: {
            ATFStartAnimation = tick;
            break;
        }
        // WaitAction
        case 13: {
            ATFWait = tick;
            break;
        }
        // WalkRandomDirAction
        case 14: {
            ATFWalkRandomDir = tick;
            break;
        }
        // TauntAction
        case 12: {
            ATFTaunt = tick;
            break;
        }
        // SeekTargetAction
        case 8: {
            ATFSeekTarget = tick;
            break;
        }
        // AttackAction
        case 2: {
            ATFAttack = tick;
            break;
        }
        // EvadeTargetAction
        case 5: {
            ATFEvadeTarget = tick;
            break;
        }
        // DurationDecorator
        case 16: {
            DTFDuration = tick;
            break;
        }
        // WhileTargetNotInRangeDecorator
        case 25: {
            DTFWhileTargetNotInRange = tick;
            break;
        }
        // WhileTargetInRangeDecorator
        case 22: {
            DTFWhileTargetInRange = tick;
            break;
        }
        // WhileHealthDecorator
        case 18: {
            DTFWhileHealth = tick;
            break;
        }
        // WhileNotHealthDecorator
        case 21: {
            DTFWhileNotHealth = tick;
            break;
        }
        default: {
            return false;
        }
        }
        return true;
    }
    
    // Set reset forward
    public override bool SetResetForward(int id, ResetForward reset) {
        // Same id table again; a null reset forward makes ResetAgent fall back to the agent's
        // Reset.
        switch(id) {
        // StopAction
        case 11: {
            ARFStop = reset;
            break;
        }
        // StartAnimationAction
        case 10: {
            ARFStartAnimation = reset;
            break;
        }
        // WaitAction
        case 13: {
            ARFWait = reset;
            break;
        }
        // WalkRandomDirAction
        case 14: {
            ARFWalkRandomDir = reset;
            break;
        }
        // TauntAction
        case 12: {
            ARFTaunt = reset;
            break;
        }
        // SeekTargetAction
        case 8: {
            ARFSeekTarget = reset;
            break;
        }
        // AttackAction
        case 2: {
            ARFAttack = reset;
            break;
        }
        // EvadeTargetAction
        case 5: {
            ARFEvadeTarget = reset;
            break;
        }
        // DurationDecorator
        case 16: {
            DRFDuration = reset;
            break;
        }
        // WhileTargetNotInRangeDecorator
        case 25: {
            DRFWhileTargetNotInRange = reset;
            break;
        }
        // WhileTargetInRangeDecorator
        case 22: {
            DRFWhileTargetInRange = reset;
            break;
        }
        // WhileHealthDecorator
        case 18: {
            DRFWhileHealth = reset;
            break;
        }
        // WhileNotHealthDecorator
        case 21: {
            DRFWhileNotHealth = reset;
            break;
        }
        default: {
            return false;
        }
        }
        return true;
    }
    
    // Reflect forwards
    public override void ReflectForwards(object target) {
        // With a null target nothing is bound and existing forwards are left as they are.
        // Otherwise the three-argument overload is called once for each of the 13 ids with its
        // action or decorator name, the same ids the Set*Forward switches accept.
        if (target == null) {
            return;
        }
        // StopAction
        ReflectForwards(target, 11, "StopAction");
        // StartAnimationAction
        ReflectForwards(target, 10, "StartAnimationAction");
        // WaitAction
        ReflectForwards(target, 13, "WaitAction");
        // WalkRandomDirAction
        ReflectForwards(target, 14, "WalkRandomDirAction");
        // TauntAction
        ReflectForwards(target, 12, "TauntAction");
        // SeekTargetAction
        ReflectForwards(target, 8, "SeekTargetAction");
        // AttackAction
        ReflectForwards(target, 2, "AttackAction");
        // EvadeTargetAction
        ReflectForwards(target, 5, "EvadeTargetAction");
        // DurationDecorator
        ReflectForwards(target, 16, "DurationDecorator");
        // WhileTargetNotInRangeDecorator
        ReflectForwards(target, 25, "WhileTargetNotInRangeDecorator");
        // WhileTargetInRangeDecorator
        ReflectForwards(target, 22, "WhileTargetInRangeDecorator");
        // WhileHealthDecorator
        ReflectForwards(target, 18, "WhileHealthDecorator");
        // WhileNotHealthDecorator
        ReflectForwards(target, 21, "WhileNotHealthDecorator");
    }
    
    // Composite definitions
    
    // Tick_0
    private BehaveResult Tick0(Tree sender) {
        // Root sequence over Tick1 then Tick3, resumed at idx0. A child success advances idx0 but
        // returns Running, so at most one child completes per tick. Example: idx0 0 and Tick1
        // Success gives idx0 1 and Running; next tick, Tick3 Success gives idx0 2, Reset0 and
        // Success. A child Failure resets the sequence and fails it.
        rst0 = true;
        // Node 0 is a sequence, so this clears ActiveReferenceTree.
        SetActiveComponent(0);
        BehaveResult result;
        switch(idx0) {
        case 0: {
            result = Tick1(sender);
            break;
        }
        case 1: {
            result = Tick3(sender);
            break;
        }
        // Between calls idx0 only holds 0 or 1, since reaching 2 triggers Reset0; any other value
        // resets the sequence and is reported as Success.
        default: {
            Reset0(sender);
            return BehaveResult.Success;
        }
        }
        switch(result) {
        case BehaveResult.Success: {
            idx0++;
            if(idx0 >= 2) {
                Reset0(sender);
                return BehaveResult.Success;
            }
            return BehaveResult.Running;
        }
        case BehaveResult.Failure: {
            Reset0(sender);
            return BehaveResult.Failure;
        }
        }
        // Running is passed up unchanged and idx0 stays put, so the same child is resumed on the
        // next tick.
        return result;
    }
    
    // Reset_0
    private void Reset0(Tree sender) {
        // The rst0 guard makes repeated resets harmless: a node not ticked since its last reset is
        // skipped, so cascades do not call ResetAgent twice. Both children are reset whichever one
        // was active; their own guards skip a child that never ran.
        if (!rst0) {
            return;
        }
        idx0 = 0;
        Reset1(sender);
        Reset3(sender);
        rst0 = false;
    }
    
    // Tick_1
    private BehaveResult Tick1(Tree sender) {
        // Decorator node 1: id 25 is ticked through sender with 10f as its float parameter, and
        // its result decides how the child Tick2, which runs subtree ref2, is handled.
        rst1 = true;
        SetActiveComponent(1);
        // WhileTargetNotInRangeDecorator
        BehaveResult local0 = sender.TickAgent(25, init1, sender, string.Empty, 10f);
        // Set after the call, so during TickAgent the previously recorded decorator is still the
        // last ticked one.
        sender.LastTickedDecorator = 25;
        // Decorator Success: the child runs, and a finished child resets the whole node and passes
        // its result up; while the child is running, init1 drops to false so the decorator's init
        // step is not repeated.
        switch(local0) {
        case BehaveResult.Success: {
            switch(Tick2(sender)) {
            case BehaveResult.Success: {
                Reset1(sender);
                return BehaveResult.Success;
            }
            case BehaveResult.Failure: {
                Reset1(sender);
                return BehaveResult.Failure;
            }
            default: {
                init1 = false;
                return BehaveResult.Running;
            }
            }
        }
        // Decorator Failure ends the node with Success, not Failure, so the root sequence moves on
        // to Tick3; the child is not ticked on this call.
        case BehaveResult.Failure: {
            Reset1(sender);
            return BehaveResult.Success;
        }
        // Decorator Running, or any other result: the child is ticked anyway, and if it finishes,
        // only the child is reset, so it starts over next tick while the decorator continues with
        // init1 false. The node reports Running whatever the child returned.
        default: {
            switch(Tick2(sender)) {
            case BehaveResult.Success:
            case BehaveResult.Failure: {
                Reset2(sender);
                break;
            }
            }
            init1 = false;
            return BehaveResult.Running;
        }
        }
    }
    
    // Reset_1
    private void Reset1(Tree sender) {
        if (!rst1) {
            return;
        }
        // init1 is restored so the decorator's init forward runs again on the next tick;
        // ResetAgent receives the same id and 10f the tick used, then the child subtree is reset.
        init1 = true;
        sender.ResetAgent(25, sender, string.Empty, 10f);
        Reset2(sender);
        rst1 = false;
    }
    
    // Tick_2
    private BehaveResult Tick2(Tree sender) {
        // Leaf node 2 runs subtree ref2 with the sender's agent and data; a finished subtree is
        // reset immediately so it starts from the beginning next time, while Running leaves its
        // progress in place.
        rst2 = true;
        SetActiveComponent(2);
        BehaveResult local0 = ref2.Tick(sender.ActiveAgent, sender, sender.ActiveData);
        switch(local0) {
        case BehaveResult.Success: {
            Reset2(sender);
            return BehaveResult.Success;
        }
        case BehaveResult.Failure: {
            Reset2(sender);
            return BehaveResult.Failure;
        }
        }
        return local0;
    }
    
    // Reset_2
    private void Reset2(Tree sender) {
        if (!rst2) {
            return;
        }
        // The subtree is reset with the agent and data the sender reports at that moment.
        ref2.Reset(sender.ActiveAgent, sender, sender.ActiveData);
        rst2 = false;
    }
    
    // Tick_3
    private BehaveResult Tick3(Tree sender) {
        // Decorator node 3 follows the same pattern as Tick1 with id 22 and 10f, but its child is
        // the sequence in Tick4 instead of a subtree.
        rst3 = true;
        SetActiveComponent(3);
        // WhileTargetInRangeDecorator
        BehaveResult local0 = sender.TickAgent(22, init3, sender, string.Empty, 10f);
        sender.LastTickedDecorator = 22;
        switch(local0) {
        case BehaveResult.Success: {
            switch(Tick4(sender)) {
            case BehaveResult.Success: {
                Reset3(sender);
                return BehaveResult.Success;
            }
            case BehaveResult.Failure: {
                Reset3(sender);
                return BehaveResult.Failure;
            }
            default: {
                init3 = false;
                return BehaveResult.Running;
            }
            }
        }
        // Decorator Failure is reported as Success; node 3 is the root's last child, so this
        // completes the root sequence.
        case BehaveResult.Failure: {
            Reset3(sender);
            return BehaveResult.Success;
        }
        // When the inner sequence finishes here, Reset4 puts idx4 back to 0 so it restarts from
        // Tick5 on the next tick.
        default: {
            switch(Tick4(sender)) {
            case BehaveResult.Success:
            case BehaveResult.Failure: {
                Reset4(sender);
                break;
            }
            }
            init3 = false;
            return BehaveResult.Running;
        }
        }
    }
    
    // Reset_3
    private void Reset3(Tree sender) {
        if (!rst3) {
            return;
        }
        // Restores init3 and resets decorator 22 with the tick's parameters before resetting the
        // inner sequence.
        init3 = true;
        sender.ResetAgent(22, sender, string.Empty, 10f);
        Reset4(sender);
        rst3 = false;
    }
    
    // Tick_4
    private BehaveResult Tick4(Tree sender) {
        // Inner sequence over Tick5 then Tick7, stepping like Tick0: one child completes per tick
        // and any Failure resets it. Example: idx4 1 and Tick7 Success gives idx4 2, Reset4 and
        // Success, which Tick3 passes up as Success after a decorator Success, or as Running after
        // a decorator Running.
        rst4 = true;
        SetActiveComponent(4);
        BehaveResult result;
        switch(idx4) {
        case 0: {
            result = Tick5(sender);
            break;
        }
        case 1: {
            result = Tick7(sender);
            break;
        }
        // idx4 only holds 0 or 1 between calls; any other value resets the sequence and is
        // reported as Success.
        default: {
            Reset4(sender);
            return BehaveResult.Success;
        }
        }
        switch(result) {
        case BehaveResult.Success: {
            idx4++;
            if(idx4 >= 2) {
                Reset4(sender);
                return BehaveResult.Success;
            }
            return BehaveResult.Running;
        }
        case BehaveResult.Failure: {
            Reset4(sender);
            return BehaveResult.Failure;
        }
        }
        return result;
    }
    
    // Reset_4
    private void Reset4(Tree sender) {
        // Guarded like Reset0; both children are reset and their own guards skip one that never
        // ran.
        if (!rst4) {
            return;
        }
        idx4 = 0;
        Reset5(sender);
        Reset7(sender);
        rst4 = false;
    }
    
    // Tick_5
    private BehaveResult Tick5(Tree sender) {
        // Decorator node 5 uses id 18 with 0.4f and wraps subtree ref6 through Tick6; its branches
        // work as in Tick1.
        rst5 = true;
        SetActiveComponent(5);
        // WhileHealthDecorator
        BehaveResult local0 = sender.TickAgent(18, init5, sender, string.Empty, 0.4f);
        sender.LastTickedDecorator = 18;
        switch(local0) {
        case BehaveResult.Success: {
            switch(Tick6(sender)) {
            case BehaveResult.Success: {
                Reset5(sender);
                return BehaveResult.Success;
            }
            case BehaveResult.Failure: {
                Reset5(sender);
                return BehaveResult.Failure;
            }
            default: {
                init5 = false;
                return BehaveResult.Running;
            }
            }
        }
        // Decorator Failure counts as success, so the inner sequence steps on to Tick7 on the next
        // tick.
        case BehaveResult.Failure: {
            Reset5(sender);
            return BehaveResult.Success;
        }
        default: {
            switch(Tick6(sender)) {
            case BehaveResult.Success:
            case BehaveResult.Failure: {
                Reset6(sender);
                break;
            }
            }
            init5 = false;
            return BehaveResult.Running;
        }
        }
    }
    
    // Reset_5
    private void Reset5(Tree sender) {
        if (!rst5) {
            return;
        }
        // Restores init5 and resets decorator 18 with the same 0.4f the tick used, then the ref6
        // subtree.
        init5 = true;
        sender.ResetAgent(18, sender, string.Empty, 0.4f);
        Reset6(sender);
        rst5 = false;
    }
    
    // Tick_6
    private BehaveResult Tick6(Tree sender) {
        // Leaf node 6 runs subtree ref6 and resets it as soon as it finishes, as in Tick2.
        rst6 = true;
        SetActiveComponent(6);
        BehaveResult local0 = ref6.Tick(sender.ActiveAgent, sender, sender.ActiveData);
        switch(local0) {
        case BehaveResult.Success: {
            Reset6(sender);
            return BehaveResult.Success;
        }
        case BehaveResult.Failure: {
            Reset6(sender);
            return BehaveResult.Failure;
        }
        }
        return local0;
    }
    
    // Reset_6
    private void Reset6(Tree sender) {
        if (!rst6) {
            return;
        }
        ref6.Reset(sender.ActiveAgent, sender, sender.ActiveData);
        rst6 = false;
    }
    
    // Tick_7
    private BehaveResult Tick7(Tree sender) {
        // Decorator node 7 uses id 21 with the same 0.4f as node 5 and wraps subtree ref8 through
        // Tick8; its branches work as in Tick1.
        rst7 = true;
        SetActiveComponent(7);
        // WhileNotHealthDecorator
        BehaveResult local0 = sender.TickAgent(21, init7, sender, string.Empty, 0.4f);
        sender.LastTickedDecorator = 21;
        switch(local0) {
        case BehaveResult.Success: {
            switch(Tick8(sender)) {
            case BehaveResult.Success: {
                Reset7(sender);
                return BehaveResult.Success;
            }
            case BehaveResult.Failure: {
                Reset7(sender);
                return BehaveResult.Failure;
            }
            default: {
                init7 = false;
                return BehaveResult.Running;
            }
            }
        }
        // Decorator Failure counts as success; node 7 is the inner sequence's last child, so this
        // completes that sequence.
        case BehaveResult.Failure: {
            Reset7(sender);
            return BehaveResult.Success;
        }
        default: {
            switch(Tick8(sender)) {
            case BehaveResult.Success:
            case BehaveResult.Failure: {
                Reset8(sender);
                break;
            }
            }
            init7 = false;
            return BehaveResult.Running;
        }
        }
    }
    
    // Reset_7
    private void Reset7(Tree sender) {
        if (!rst7) {
            return;
        }
        // Restores init7 and resets decorator 21 with 0.4f before resetting the ref8 subtree.
        init7 = true;
        sender.ResetAgent(21, sender, string.Empty, 0.4f);
        Reset8(sender);
        rst7 = false;
    }
    
    // Tick_8
    private BehaveResult Tick8(Tree sender) {
        // Leaf node 8 runs subtree ref8 and resets it once it finishes, so Running is the only
        // result that keeps its progress.
        rst8 = true;
        SetActiveComponent(8);
        BehaveResult local0 = ref8.Tick(sender.ActiveAgent, sender, sender.ActiveData);
        switch(local0) {
        case BehaveResult.Success: {
            Reset8(sender);
            return BehaveResult.Success;
        }
        case BehaveResult.Failure: {
            Reset8(sender);
            return BehaveResult.Failure;
        }
        }
        return local0;
    }
    
    // Reset_8
    private void Reset8(Tree sender) {
        // Skipped when node 8 has not ticked since its last reset, so ref8.Reset is not called for
        // a subtree that never ran.
        if (!rst8) {
            return;
        }
        ref8.Reset(sender.ActiveAgent, sender, sender.ActiveData);
        rst8 = false;
    }
}
