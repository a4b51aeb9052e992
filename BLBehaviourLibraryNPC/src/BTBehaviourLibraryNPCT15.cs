/*
 * Runs one fixed behaviour tree for an NPC agent on the Behave runtime. Tick walks a nest of
 * sequence and decorator nodes, each built as a TickN and ResetN method pair, and returns Success,
 * Failure or Running. Leaf actions and decorators are ticked by number through TickAgent on the
 * sender tree, which calls a delegate registered for that number or else falls back to
 * sender.ActiveAgent; six nodes instead tick separate tree instances held in ref fields. Per-node
 * progress lives in the idx, rst and init fields, so a Running node resumes where it stopped on
 * the next Tick, and a Success or Failure resets that node's subtree. A Reset that arrives while a
 * tick is in progress is held back until Tick finishes.
 */
using Behave.Runtime;

/// <summary>
/// Node progress is held in instance fields, so every caller ticking the same instance shares one
/// position in the tree.
/// </summary>
public class BTBehaviourLibraryNPCT15:Tree {
    /// <summary>
    /// Number of the node last entered by a TickN method, set through SetActiveComponent; -1 until
    /// the first tick. It is not restored when a child returns, so after Tick2 descends into Tick3
    /// it reads 3, not 2.
    /// </summary>
    private int activeComponent;
    /// <summary>
    /// Number of the action or decorator that TickAgent or ResetAgent is dispatching; set on entry
    /// and put back to -1 on every exit path, so it reads -1 outside those calls.
    /// </summary>
    private int activeID;

    /// <summary>
    /// Parameters of the node being dispatched, exposed through ActiveFloatParameter and
    /// ActiveStringParameter so a handler can read them; TickAgent clears both on exit, while
    /// ResetAgent clears them only when it falls back to the agent's Reset.
    /// </summary>
    private float activeFloatParameter;
    private string activeStringParameter;

    /// <summary>
    /// Agent and data of the current Tick or Reset call; both are set to null again when that call
    /// finishes, so ActiveAgent and ActiveData only hold values while Tick0 or Reset0 runs.
    /// </summary>
    private Behave.Runtime.IAgent activeAgent;

    private object activeData;

    /// <summary>
    /// Sub-tree instance of the active node as chosen by SetActiveComponent, or null when the
    /// active node is not one of the six nodes that tick a separate tree.
    /// </summary>
    private Tree activeReferenceTree;

    /// <summary>
    /// Context value written by the ActiveContext setter; a completed Reset puts it back to
    /// Unknown.
    /// </summary>
    private BLBehaviourLibraryNPC.ContextType activeContext;

    /// <summary>
    /// Resources.Time taken at the start of every Tick.
    /// </summary>
    private float lastTickTime;

    private BLBehaviourLibraryNPC.ActionType lastTickedAction;
    private BLBehaviourLibraryNPC.DecoratorType lastTickedDecorator;
    /// <summary>
    /// Holds the integer from whichever of LastTickedAction or LastTickedDecorator was set last, so
    /// an action number and a decorator number share this one field.
    /// </summary>
    private int lastTicked;

    /// <summary>
    /// True only while Tick is inside Tick0; Reset checks it to hold itself back.
    /// </summary>
    private bool tickActive;
    /// <summary>
    /// Set by a Reset that arrives while tickActive is true; Tick performs the held-back Reset once
    /// Tick0 returns, and Reset clears it when it runs.
    /// </summary>
    private bool resetRequest;

    /// <summary>
    /// Init flag of the latest TickAgent call; unlike the parameters it is not cleared when the
    /// call ends.
    /// </summary>
    private bool init;

    /// <summary>
    /// Three delegates per action: one run on the first tick after a reset, one that replaces the
    /// tick, and one that replaces the reset. Each is null until set by SetInitForward,
    /// SetTickForward or SetResetForward, and a null tick or reset delegate makes TickAgent or
    /// ResetAgent fall back to sender.ActiveAgent.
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
    private TickForward AIFLookAtTarget;
    private TickForward ATFLookAtTarget;
    private ResetForward ARFLookAtTarget;
    private TickForward AIFDieEffect;
    private TickForward ATFDieEffect;
    private ResetForward ARFDieEffect;
    private TickForward AIFNotifyDeath;
    private TickForward ATFNotifyDeath;
    private ResetForward ARFNotifyDeath;
    private TickForward AIFAdjustExperience;
    private TickForward ATFAdjustExperience;
    private ResetForward ARFAdjustExperience;
    private TickForward AIFDestroy;
    private TickForward ATFDestroy;
    private ResetForward ARFDestroy;
    private TickForward AIFSeekTarget;
    private TickForward ATFSeekTarget;
    private ResetForward ARFSeekTarget;
    private TickForward AIFAttack;
    private TickForward ATFAttack;
    private ResetForward ARFAttack;
    private TickForward AIFEvadeTarget;
    private TickForward ATFEvadeTarget;
    private ResetForward ARFEvadeTarget;
    private TickForward AIFSendMessage;
    private TickForward ATFSendMessage;
    private ResetForward ARFSendMessage;
    /// <summary>
    /// The same three delegates for each decorator, used by the decorator cases 15 to 24 of
    /// TickAgent and ResetAgent.
    /// </summary>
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
    private TickForward DIFWhileNotCreative;
    private TickForward DTFWhileNotCreative;
    private ResetForward DRFWhileNotCreative;
    private TickForward DIFWhileTargetIsPlayer;
    private TickForward DTFWhileTargetIsPlayer;
    private ResetForward DRFWhileTargetIsPlayer;
    private TickForward DIFWhileNotAngry;
    private TickForward DTFWhileNotAngry;
    private ResetForward DRFWhileNotAngry;
    private TickForward DIFWhileTargetIsMob;
    private TickForward DTFWhileTargetIsMob;
    private ResetForward DRFWhileTargetIsMob;
    private TickForward DIFWhileAlive;
    private TickForward DTFWhileAlive;
    private ResetForward DRFWhileAlive;

    /// <summary>
    /// Sequence nodes keep idxN, the position of the child to tick next. Every node keeps rstN, set
    /// when its TickN runs and cleared by its ResetN, so a ResetN on a node not ticked since its
    /// last reset does nothing, and no ResetAgent or sub-tree Reset is sent for work that never
    /// started.
    /// </summary>
    private int idx0;
    private bool rst0;
    private int idx1;
    private bool rst1;
    private bool rst2;
    private int idx3;
    private bool rst3;
    private bool rst4;
    private int idx5;
    private bool rst5;
    private bool rst6;
    private int idx7;
    private bool rst7;
    private bool rst8;
    private bool rst9;
    private bool rst10;
    private bool rst11;
    private bool rst12;
    private bool rst13;
    private bool rst14;
    private bool rst15;
    private bool rst16;
    private bool rst17;
    private bool rst18;

    /// <summary>
    /// initN is true until the decorator or action of node N has been ticked once after a reset; it
    /// is passed to TickAgent as the init argument, which is what limits the init delegate to that
    /// first tick.
    /// </summary>
    private bool init2 = true;
    private bool init4 = true;
    private bool init6 = true;
    private bool init8 = true;
    /// <summary>
    /// Each sub-tree node owns its own instance, so ref9 and ref16 are two separate trees of the
    /// same type with independent progress, as are ref13 and ref15.
    /// </summary>
    private BTBehaviourLibraryNPCT20 ref9 = new BTBehaviourLibraryNPCT20 ();
    private bool init10 = true;
    private BTBehaviourLibraryNPCT19 ref11 = new BTBehaviourLibraryNPCT19 ();
    private bool init12 = true;
    private BTBehaviourLibraryNPCT14 ref13 = new BTBehaviourLibraryNPCT14 ();
    private bool init14 = true;
    private BTBehaviourLibraryNPCT14 ref15 = new BTBehaviourLibraryNPCT14 ();
    private BTBehaviourLibraryNPCT20 ref16 = new BTBehaviourLibraryNPCT20 ();
    private BTBehaviourLibraryNPCT17 ref17 = new BTBehaviourLibraryNPCT17 ();
    private bool init18 = true;

    /// <summary>
    /// Sets the bookkeeping fields to their empty values, runs Core.Init and then base.Init with
    /// the agent, and only after that, when reflectAgent is true, binds delegates from the agent
    /// through ReflectForwards. The ref sub-trees already exist at this point because C# field
    /// initialisers run before the constructor body.
    /// </summary>
    internal BTBehaviourLibraryNPCT15(IAgent agent, bool reflectAgent) {
        activeComponent = -1;
        activeID = -1;
        activeStringParameter = string.Empty;
        activeContext = BLBehaviourLibraryNPC.ContextType.Unknown;

        lastTickedAction = BLBehaviourLibraryNPC.ActionType.Unknown;
        lastTickedDecorator = BLBehaviourLibraryNPC.DecoratorType.Unknown;
        Core.Init();
        // basic init
        base.Init(agent);
        // With reflectAgent false no delegates are bound, so until the Set methods are called
        // every action and decorator goes to sender.ActiveAgent; a null agent binds nothing
        // either, since ReflectForwards returns early on null.
        if(reflectAgent) {
            ReflectForwards(agent);
        }
    }

    /// <summary>
    /// Shorthand that always reflects delegates from the agent.
    /// </summary>
    internal BTBehaviourLibraryNPCT15(IAgent agent) : this(agent, true) {
    }

    /// <summary>
    /// Reports the action enum type of this library to the runtime.
    /// </summary>
    public override System.Type LibraryActions {
        get {
            return typeof(BLBehaviourLibraryNPC.ActionType);
        }
    }

    /// <summary>
    /// Write-only; the integer is cast to the context enum without a range check, so any value is
    /// stored.
    /// </summary>
    public override int ActiveContext {
        set {
            activeContext = (BLBehaviourLibraryNPC.ContextType)value;
        }
    }

    /// <summary>
    /// Fixed at 3 for every instance.
    /// </summary>
    public override float Frequency {
        get {
            return 3f;
        }
    }

    /// <summary>
    /// Returns the string parameter of the node being dispatched; it is empty at construction and
    /// after every completed TickAgent.
    /// </summary>
    public override string  ActiveStringParameter {
        get {
            return activeStringParameter;
        }
    }

    /// <summary>
    /// Returns the float parameter of the node being dispatched, such as 3 for decorators 24 and
    /// 21; it reads 0 after a TickAgent completes.
    /// </summary>
    public override float ActiveFloatParameter {
        get {
            return activeFloatParameter;
        }
    }

    /// <summary>
    /// Non-null only during Tick or Reset; the sub-tree nodes read the agent of sender through this
    /// property.
    /// </summary>
    public override Behave.Runtime.IAgent ActiveAgent {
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
    /// Write-only; stores the action and also overwrites lastTicked, which the decorator setter
    /// shares.
    /// </summary>
    public override int LastTickedAction {
        set {
            lastTickedAction = (BLBehaviourLibraryNPC.ActionType)value;
            lastTicked = (int)lastTickedAction;
        }
    }

    /// <summary>
    /// Same as LastTickedAction but for decorators; the decorator TickN methods set it on sender
    /// right after each decorator tick.
    /// </summary>
    public override int LastTickedDecorator {
        set {
            lastTickedDecorator = (BLBehaviourLibraryNPC.DecoratorType)value;
            lastTicked = (int)lastTickedDecorator;
        }
    }

    public override string Name {
        get {
            return "NPC/HugoBehaviour";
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

    /// <summary>
    /// Always null for this tree.
    /// </summary>
    public override byte[] AssetData {
        get {
            return null;
        }
    }

    /// <summary>
    /// Always reports true; values written to the setter are discarded.
    /// </summary>
    public override bool Plugged{
        get {
            return true;
        }
        set {
        }
    }

    /// <summary>
    /// Records id as the active node and picks its sub-tree: ids 9, 11, 13, 15, 16 and 17 are the
    /// nodes that tick ref9 to ref17, and any other id clears activeReferenceTree. Every TickN
    /// calls this first, so the value names the node most recently entered.
    /// </summary>
    private void SetActiveComponent(int id) {
        activeComponent = id;

        // set component local variables
        switch(id) {
        case 9:
            activeReferenceTree = ref9;
            break;
        case 11:
            activeReferenceTree = ref11;
            break;
        case 13:
            activeReferenceTree = ref13;
            break;
        case 15:
            activeReferenceTree = ref15;
            break;
        case 16:
            activeReferenceTree = ref16;
            break;
        case 17:
            activeReferenceTree = ref17;
            break;
        default:
            activeReferenceTree = null;
            break;
        }
    }

    /// <summary>
    /// Ticks the whole tree once. It stores agent and data so that ActiveAgent and ActiveData
    /// answer during the walk, runs the root Tick0, then clears them. If a Reset was requested
    /// during the walk it is carried out here, after the result is known, with the same agent,
    /// sender and data; the value returned is still the one Tick0 produced.
    /// </summary>
    public override BehaveResult Tick(IAgent agent, Tree sender, object data) {
        tickActive = true;
        BehaveResult result = BehaveResult.Failure;

        this.activeAgent = agent;
        this.activeData = data;
        // Taken before Tick0 so every node in this walk shares one time stamp.
        lastTickTime = Resources.Time;

        result = Tick0(sender);
        activeData = null;
        this.activeAgent = null;
        // Must be false before the held-back Reset runs, or Reset would only set resetRequest
        // again and return without resetting anything.
        tickActive = false;
        if (resetRequest) {
            Reset(agent, sender, data);
        }
        return result;
    }

    /// <summary>
    /// Resets the whole tree to its start. During a tick it only records the request, because TickN
    /// methods are still on the stack and would go on using idx and init fields that a reset
    /// changes; Tick performs it afterwards. Otherwise it runs Reset0, which cascades through every
    /// node whose rst flag is set, and then clears the last-ticked and context values.
    /// </summary>
    public override void Reset(IAgent agent, Tree sender, object data) {
        if (tickActive) {
            // called during tick process due to self deactivate
            resetRequest = true;
            return;
        }
        // Clearing the request first means a Reset reached from Tick is not repeated on a later
        // call.
        resetRequest = false;
        this.activeAgent = agent;
        this.activeData = data;

        Reset0(sender);
        activeData = null;
        this.activeAgent = null;

        lastTickedAction = BLBehaviourLibraryNPC.ActionType.Unknown;
        lastTickedDecorator = BLBehaviourLibraryNPC.DecoratorType.Unknown;
        activeContext = BLBehaviourLibraryNPC.ContextType.Unknown;
    }

    /// <summary>
    /// Dispatches one tick of the action or decorator numbered id: 1 to 13 are actions, 15 to 24
    /// decorators. Each case runs the same steps: on the first tick after a reset (init true) an
    /// init delegate may stop the tick with Failure; then a tick delegate, if set, gives the
    /// result; otherwise the agent of sender is ticked. The id and parameters are held in fields
    /// during the call and cleared afterwards.
    /// </summary>
    public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter) {
        BehaveResult result = BehaveResult.Failure;
        this.activeID = id;
        this.init = init;
        this.activeStringParameter = stringParameter;
        this.activeFloatParameter = floatParameter;
        switch(id) {
        case 11:
            // first init agent
            if(init && AIFStop != null && AIFStop(sender) == BehaveResult.Failure) {
                result = BehaveResult.Failure;
                break;
            }
            // custom forward defined
            if (ATFStop != null) {
                result = ATFStop(sender);
                break;
            }
            // Fallback with no tick delegate: the agent held by the sender tree is ticked
            // directly.
            result = sender.ActiveAgent.Tick(sender);
            break;
        case 10:
            // first init agent
            if(init && AIFStartAnimation != null && AIFStartAnimation(sender) == BehaveResult.Failure) {
                result = BehaveResult.Failure;
                break;
            }
            // custom forward defined
            if (ATFStartAnimation != null) {
                result = ATFStartAnimation(sender);
                break;
            }
            result = sender.ActiveAgent.Tick(sender);
            break;
        case 12:
            // first init agent
            if(init && AIFWait != null && AIFWait(sender) == BehaveResult.Failure) {
                result = BehaveResult.Failure;
                break;
            }
            // custom forward defined
            if (ATFWait != null) {
                result = ATFWait(sender);
                break;
            }
            result = sender.ActiveAgent.Tick(sender);
            break;
        case 13:
            // first init agent
            if(init && AIFWalkRandomDir != null && AIFWalkRandomDir(sender) == BehaveResult.Failure) {
                result = BehaveResult.Failure;
                break;
            }
            // custom forward defined
            if (ATFWalkRandomDir != null) {
                result = ATFWalkRandomDir(sender);
                break;
            }
            result = sender.ActiveAgent.Tick(sender);
            break;
        case 6:
            // first init agent
            if(init && AIFLookAtTarget != null && AIFLookAtTarget(sender) == BehaveResult.Failure) {
                result = BehaveResult.Failure;
                break;
            }
            // custom forward defined
            if (ATFLookAtTarget != null) {
                result = ATFLookAtTarget(sender);
                break;
            }
            result = sender.ActiveAgent.Tick(sender);
            break;
        case 4:
            // first init agent
            if(init && AIFDieEffect != null && AIFDieEffect(sender) == BehaveResult.Failure) {
                result = BehaveResult.Failure;
                break;
            }
            // custom forward defined
            if (ATFDieEffect != null) {
                result = ATFDieEffect(sender);
                break;
            }
            result = sender.ActiveAgent.Tick(sender);
            break;
        case 7:
            // first init agent
            if(init && AIFNotifyDeath != null && AIFNotifyDeath(sender) == BehaveResult.Failure) {
                result = BehaveResult.Failure;
                break;
            }
            // custom forward defined
            if (ATFNotifyDeath != null) {
                result = ATFNotifyDeath(sender);
                break;
            }
            result = sender.ActiveAgent.Tick(sender);
            break;
        case 1:
            // first init agent
            if(init && AIFAdjustExperience != null && AIFAdjustExperience(sender) == BehaveResult.Failure) {
                result = BehaveResult.Failure;
                break;
            }
            // custom forward defined
            if (ATFAdjustExperience != null) {
                result = ATFAdjustExperience(sender);
                break;
            }
            result = sender.ActiveAgent.Tick(sender);
            break;
        case 3:
            // first init agent
            if(init && AIFDestroy != null && AIFDestroy(sender) == BehaveResult.Failure) {
                result = BehaveResult.Failure;
                break;
            }
            // custom forward defined
            if (ATFDestroy != null) {
                result = ATFDestroy(sender);
                break;
            }
            result = sender.ActiveAgent.Tick(sender);
            break;
        case 8:
            // first init agent
            if(init && AIFSeekTarget != null && AIFSeekTarget(sender) == BehaveResult.Failure) {
                result = BehaveResult.Failure;
                break;
            }
            // custom forward defined
            if (ATFSeekTarget != null) {
                result = ATFSeekTarget(sender);
                break;
            }
            result = sender.ActiveAgent.Tick(sender);
            break;
        case 2:
            // first init agent
            if(init && AIFAttack != null && AIFAttack(sender) == BehaveResult.Failure) {
                result = BehaveResult.Failure;
                break;
            }
            // custom forward defined
            if (ATFAttack != null) {
                result = ATFAttack(sender);
                break;
            }
            result = sender.ActiveAgent.Tick(sender);
            break;
        case 5:
            // first init agent
            if(init && AIFEvadeTarget != null && AIFEvadeTarget(sender) == BehaveResult.Failure) {
                result = BehaveResult.Failure;
                break;
            }
            // custom forward defined
            if (ATFEvadeTarget != null) {
                result = ATFEvadeTarget(sender);
                break;
            }
            result = sender.ActiveAgent.Tick(sender);
            break;
        case 9:
            // first init agent
            if(init && AIFSendMessage != null && AIFSendMessage(sender) == BehaveResult.Failure) {
                result = BehaveResult.Failure;
                break;
            }
            // custom forward defined
            if (ATFSendMessage != null) {
                result = ATFSendMessage(sender);
                break;
            }
            result = sender.ActiveAgent.Tick(sender);
            break;
        // Decorator cases follow the same init, tick-delegate, agent order as the actions above.
        case 15:
            // first init decorator
            if(init && DIFDuration != null && DIFDuration(sender) == BehaveResult.Failure) {
                result = BehaveResult.Failure;
                break;
            }
            // custom forward defined
            if (DTFDuration != null) {
                result = DTFDuration(sender);
                break;
            }
            result = sender.ActiveAgent.Tick(sender);
            break;
        case 24:
            // first init decorator
            if(init && DIFWhileTargetNotInRange != null && DIFWhileTargetNotInRange(sender) == BehaveResult.Failure) {
                result = BehaveResult.Failure;
                break;
            }
            // custom forward defined
            if (DTFWhileTargetNotInRange != null) {
                result = DTFWhileTargetNotInRange(sender);
                break;
            }
            result = sender.ActiveAgent.Tick(sender);
            break;
        case 21:
            // first init decorator
            if(init && DIFWhileTargetInRange != null && DIFWhileTargetInRange(sender) == BehaveResult.Failure) {
                result = BehaveResult.Failure;
                break;
            }
            // custom forward defined
            if (DTFWhileTargetInRange != null) {
                result = DTFWhileTargetInRange(sender);
                break;
            }
            result = sender.ActiveAgent.Tick(sender);
            break;
        case 17:
            // first init decorator
            if(init && DIFWhileHealth != null && DIFWhileHealth(sender) == BehaveResult.Failure) {
                result = BehaveResult.Failure;
                break;
            }
            // custom forward defined
            if (DTFWhileHealth != null) {
                result = DTFWhileHealth(sender);
                break;
            }
            result = sender.ActiveAgent.Tick(sender);
            break;
        case 20:
            // first init decorator
            if(init && DIFWhileNotHealth != null && DIFWhileNotHealth(sender) == BehaveResult.Failure) {
                result = BehaveResult.Failure;
                break;
            }
            // custom forward defined
            if (DTFWhileNotHealth != null) {
                result = DTFWhileNotHealth(sender);
                break;
            }
            result = sender.ActiveAgent.Tick(sender);
            break;
        case 19:
            // first init decorator
            if(init && DIFWhileNotCreative != null && DIFWhileNotCreative(sender) == BehaveResult.Failure) {
                result = BehaveResult.Failure;
                break;
            }
            // custom forward defined
            if (DTFWhileNotCreative != null) {
                result = DTFWhileNotCreative(sender);
                break;
            }
            result = sender.ActiveAgent.Tick(sender);
            break;
        case 23:
            // first init decorator
            if(init && DIFWhileTargetIsPlayer != null && DIFWhileTargetIsPlayer(sender) == BehaveResult.Failure) {
                result = BehaveResult.Failure;
                break;
            }
            // custom forward defined
            if (DTFWhileTargetIsPlayer != null) {
                result = DTFWhileTargetIsPlayer(sender);
                break;
            }
            result = sender.ActiveAgent.Tick(sender);
            break;
        case 18:
            // first init decorator
            if(init && DIFWhileNotAngry != null && DIFWhileNotAngry(sender) == BehaveResult.Failure) {
                result = BehaveResult.Failure;
                break;
            }
            // custom forward defined
            if (DTFWhileNotAngry != null) {
                result = DTFWhileNotAngry(sender);
                break;
            }
            result = sender.ActiveAgent.Tick(sender);
            break;
        case 22:
            // first init decorator
            if(init && DIFWhileTargetIsMob != null && DIFWhileTargetIsMob(sender) == BehaveResult.Failure) {
                result = BehaveResult.Failure;
                break;
            }
            // custom forward defined
            if (DTFWhileTargetIsMob != null) {
                result = DTFWhileTargetIsMob(sender);
                break;
            }
            result = sender.ActiveAgent.Tick(sender);
            break;
        case 16:
            // first init decorator
            if(init && DIFWhileAlive != null && DIFWhileAlive(sender) == BehaveResult.Failure) {
                result = BehaveResult.Failure;
                break;
            }
            // custom forward defined
            if (DTFWhileAlive != null) {
                result = DTFWhileAlive(sender);
                break;
            }
            result = sender.ActiveAgent.Tick(sender);
            break;
        // Ids 0, 14 and anything above 24 land here, are logged with the id and fail the node.
        default:
            Resources.LogError("Tree evaluation error: Invalid ID: "+id);
            result = BehaveResult.Failure;
            break;
        }
        // Runs after every case, including the logged one, so no parameter of this dispatch
        // carries over into the next.
        this.activeID = -1;
        this.activeStringParameter = string.Empty;
        this.activeFloatParameter = 0f;
        return result;
    }

    /// <summary>
    /// Resets the action or decorator numbered id. A reset delegate for that id, if set, replaces
    /// the reset and returns at once; otherwise, and for any id without a case, the agent of sender
    /// is reset. The early return puts only activeID back to -1, leaving the string and float
    /// parameters as passed until the next dispatch overwrites them.
    /// </summary>
    public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter) {
        this.activeID = id;
        this.activeStringParameter = stringParameter;
        this.activeFloatParameter = floatParameter;
        switch(id) {
        case 11:
            if (ARFStop != null) {
                ARFStop(sender);
                this.activeID = -1;
                return;
            }
            break;
        case 10:
            if (ARFStartAnimation != null) {
                ARFStartAnimation(sender);
                this.activeID = -1;
                return;
            }
            break;
        case 12:
            if (ARFWait != null) {
                ARFWait(sender);
                this.activeID = -1;
                return;
            }
            break;
        case 13:
            if (ARFWalkRandomDir != null) {
                ARFWalkRandomDir(sender);
                this.activeID = -1;
                return;
            }
            break;
        case 6:
            if (ARFLookAtTarget != null) {
                ARFLookAtTarget(sender);
                this.activeID = -1;
                return;
            }
            break;
        case 4:
            if (ARFDieEffect != null) {
                ARFDieEffect(sender);
                this.activeID = -1;
                return;
            }
            break;
        case 7:
            if (ARFNotifyDeath != null) {
                ARFNotifyDeath(sender);
                this.activeID = -1;
                return;
            }
            break;
        case 1:
            if (ARFAdjustExperience != null) {
                ARFAdjustExperience(sender);
                this.activeID = -1;
                return;
            }
            break;
        case 3:
            if (ARFDestroy != null) {
                ARFDestroy(sender);
                this.activeID = -1;
                return;
            }
            break;
        case 8:
            if (ARFSeekTarget != null) {
                ARFSeekTarget(sender);
                this.activeID = -1;
                return;
            }
            break;
        case 2:
            if (ARFAttack != null) {
                ARFAttack(sender);
                this.activeID = -1;
                return;
            }
            break;
        case 5:
            if (ARFEvadeTarget != null) {
                ARFEvadeTarget(sender);
                this.activeID = -1;
                return;
            }
            break;
        case 9:
            if (ARFSendMessage != null) {
                ARFSendMessage(sender);
                this.activeID = -1;
                return;
            }
            break;
        case 15:
            if (DRFDuration != null) {
                DRFDuration(sender);
                this.activeID = -1;
                return;
            }
            break;
        case 24:
            if (DRFWhileTargetNotInRange != null) {
                DRFWhileTargetNotInRange(sender);
                this.activeID = -1;
                return;
            }
            break;
        case 21:
            if (DRFWhileTargetInRange != null) {
                DRFWhileTargetInRange(sender);
                this.activeID = -1;
                return;
            }
            break;
        case 17:
            if (DRFWhileHealth != null) {
                DRFWhileHealth(sender);
                this.activeID = -1;
                return;
            }
            break;
        case 20:
            if (DRFWhileNotHealth != null) {
                DRFWhileNotHealth(sender);
                this.activeID = -1;
                return;
            }
            break;
        case 19:
            if (DRFWhileNotCreative != null) {
                DRFWhileNotCreative(sender);
                this.activeID = -1;
                return;
            }
            break;
        case 23:
            if (DRFWhileTargetIsPlayer != null) {
                DRFWhileTargetIsPlayer(sender);
                this.activeID = -1;
                return;
            }
            break;
        case 18:
            if (DRFWhileNotAngry != null) {
                DRFWhileNotAngry(sender);
                this.activeID = -1;
                return;
            }
            break;
        case 22:
            if (DRFWhileTargetIsMob != null) {
                DRFWhileTargetIsMob(sender);
                this.activeID = -1;
                return;
            }
            break;
        case 16:
            if (DRFWhileAlive != null) {
                DRFWhileAlive(sender);
                this.activeID = -1;
                return;
            }
            break;
        }
        // Reached when no reset delegate matched, including ids without a case such as 14, which
        // unlike in TickAgent are not logged.
        sender.ActiveAgent.Reset(sender);
        this.activeID = -1;
        this.activeStringParameter = string.Empty;
        this.activeFloatParameter = 0f;
    }

    /// <summary>
    /// Stores the delegate run on the first tick of node id after each reset. Returns true when id
    /// is one of the 23 numbers in the switch and false otherwise, storing nothing. Passing null
    /// clears an earlier delegate, so TickAgent skips the init step for that id.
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
        case 6:
            AIFLookAtTarget = init;
            break;
        case 4:
            AIFDieEffect = init;
            break;
        case 7:
            AIFNotifyDeath = init;
            break;
        case 1:
            AIFAdjustExperience = init;
            break;
        case 3:
            AIFDestroy = init;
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
        case 9:
            AIFSendMessage = init;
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
        case 19:
            DIFWhileNotCreative = init;
            break;
        case 23:
            DIFWhileTargetIsPlayer = init;
            break;
        case 18:
            DIFWhileNotAngry = init;
            break;
        case 22:
            DIFWhileTargetIsMob = init;
            break;
        case 16:
            DIFWhileAlive = init;
            break;
        // Nothing is stored for an id outside the table, and the caller learns this only from the
        // false result.
        default:
            return false;
        }
        return true;
    }

    /// <summary>
    /// Stores the delegate that replaces the tick of node id, with the same id table and return
    /// rule as SetInitForward; a null delegate sends that id back to sender.ActiveAgent.Tick.
    /// </summary>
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
        case 6:
            ATFLookAtTarget = tick;
            break;
        case 4:
            ATFDieEffect = tick;
            break;
        case 7:
            ATFNotifyDeath = tick;
            break;
        case 1:
            ATFAdjustExperience = tick;
            break;
        case 3:
            ATFDestroy = tick;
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
        case 9:
            ATFSendMessage = tick;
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
        case 19:
            DTFWhileNotCreative = tick;
            break;
        case 23:
            DTFWhileTargetIsPlayer = tick;
            break;
        case 18:
            DTFWhileNotAngry = tick;
            break;
        case 22:
            DTFWhileTargetIsMob = tick;
            break;
        case 16:
            DTFWhileAlive = tick;
            break;
        default:
            return false;
        }
        return true;
    }

    /// <summary>
    /// Stores the delegate that replaces the reset of node id, with the same id table and return
    /// rule; once one is set, ResetAgent no longer calls sender.ActiveAgent.Reset for that id.
    /// </summary>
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
        case 6:
            ARFLookAtTarget = reset;
            break;
        case 4:
            ARFDieEffect = reset;
            break;
        case 7:
            ARFNotifyDeath = reset;
            break;
        case 1:
            ARFAdjustExperience = reset;
            break;
        case 3:
            ARFDestroy = reset;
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
        case 9:
            ARFSendMessage = reset;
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
        case 19:
            DRFWhileNotCreative = reset;
            break;
        case 23:
            DRFWhileTargetIsPlayer = reset;
            break;
        case 18:
            DRFWhileNotAngry = reset;
            break;
        case 22:
            DRFWhileTargetIsMob = reset;
            break;
        case 16:
            DRFWhileAlive = reset;
            break;
        default:
            return false;
        }
        return true;
    }

    /// <summary>
    /// Passes the base overload a number and a name for each of the 23 action and decorator ids, in
    /// the numbering that TickAgent and ResetAgent switch on, so a number changed here without the
    /// switches would pair a name with a different case.
    /// </summary>
    public override void ReflectForwards(object target) {
        // A null target binds nothing, which is also the path the constructor takes when its agent
        // is null.
        if (target == null) {
            return;
        }
        ReflectForwards(target, 11, "StopAction");

        ReflectForwards(target, 10, "StartAnimationAction");

        ReflectForwards(target, 12, "WaitAction");

        ReflectForwards(target, 13, "WalkRandomDirAction");

        ReflectForwards(target, 6, "LookAtTargetAction");

        ReflectForwards(target, 4, "DieEffectAction");

        ReflectForwards(target, 7, "NotifyDeathAction");

        ReflectForwards(target, 1, "AdjustExperienceAction");

        ReflectForwards(target, 3, "DestroyAction");

        ReflectForwards(target, 8, "SeekTargetAction");

        ReflectForwards(target, 2, "AttackAction");

        ReflectForwards(target, 5, "EvadeTargetAction");

        ReflectForwards(target, 9, "SendMessageAction");

        // Decorator names start here, numbered 15 to 24; no name is given for 14.
        ReflectForwards(target, 15, "DurationDecorator");

        ReflectForwards(target, 24, "WhileTargetNotInRangeDecorator");

        ReflectForwards(target, 21, "WhileTargetInRangeDecorator");

        ReflectForwards(target, 17, "WhileHealthDecorator");

        ReflectForwards(target, 20, "WhileNotHealthDecorator");

        ReflectForwards(target, 19, "WhileNotCreativeDecorator");

        ReflectForwards(target, 23, "WhileTargetIsPlayerDecorator");

        ReflectForwards(target, 18, "WhileNotAngryDecorator");

        ReflectForwards(target, 22, "WhileTargetIsMobDecorator");

        ReflectForwards(target, 16, "WhileAliveDecorator");
    }

    /// <summary>
    /// Root sequence of two children: node 18 (decorator 16 over most of the tree) and then
    /// sub-tree node 17. idx0 records the next child, and at most one child runs per tick. Trace:
    /// on tick one node 18 succeeds, idx0 becomes 1 and Running is returned; on tick two node 17
    /// succeeds, idx0 becomes 2, the sequence resets and returns Success. A Failure from either
    /// child resets the sequence at once and fails it.
    /// </summary>
    private BehaveResult Tick0(Tree sender) {
        // Set before any child runs so Reset0 knows there is state to clear even if this tick ends
        // Running.
        rst0 = true;
        SetActiveComponent(0);
        BehaveResult r0;
        switch(idx0) {
        case 0:
            r0 = Tick18(sender);
            break;
        case 1:
            r0 = Tick17(sender);
            break;
        // Reached only with an out-of-range idx0; the sequence resets and counts as finished.
        default:
            Reset0(sender);
            return  BehaveResult.Success;
        }
        switch(r0) {
        case BehaveResult.Success:
            idx0+=1;
            if(idx0 >= 2) {
                Reset0(sender);
                return  BehaveResult.Success;
            }
            return  BehaveResult.Running;
        case BehaveResult.Failure:
            Reset0(sender);
            return  BehaveResult.Failure;
        }
        // Running from the child leaves idx0 unchanged, so the same child is ticked again next
        // time.
        return BehaveResult.Running;
    }

    /// <summary>
    /// Rewinds the root to its first child and resets both children; each child reset checks its
    /// own rst flag, so only nodes ticked since their last reset call ResetAgent or reset a
    /// sub-tree.
    /// </summary>
    private void Reset0(Tree sender) {
        if(!rst0) {
            return;
        }
        idx0 = 0;
        Reset18(sender);
        Reset17(sender);
        rst0 = false;
    }

    /// <summary>
    /// Sequence of node 2 (decorator 19 over node 3 and below) and then sub-tree node 16, stepping
    /// one child per tick like Tick0.
    /// </summary>
    private BehaveResult Tick1(Tree sender) {
        rst1 = true;
        SetActiveComponent(1);
        BehaveResult r1;
        switch(idx1) {
        case 0:
            r1 = Tick2(sender);
            break;
        case 1:
            r1 = Tick16(sender);
            break;
        default:
            Reset1(sender);
            return  BehaveResult.Success;
        }
        switch(r1) {
        case BehaveResult.Success:
            idx1+=1;
            if(idx1 >= 2) {
                Reset1(sender);
                return  BehaveResult.Success;
            }
            return  BehaveResult.Running;
        case BehaveResult.Failure:
            Reset1(sender);
            return  BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }

    /// <summary>
    /// Same cascade as Reset0, for nodes 2 and 16.
    /// </summary>
    private void Reset1(Tree sender) {
        if(!rst1) {
            return;
        }
        idx1 = 0;
        Reset2(sender);
        Reset16(sender);
        rst1 = false;
    }

    /// <summary>
    /// Decorator node for decorator 19. The decorator is ticked first on every call and its result
    /// decides the rest: Success ticks the child and passes the child's Success or Failure up with
    /// a reset; Failure resets the node and reports Success to the parent, so a failing condition
    /// skips the child rather than failing the sequence; Running ticks the child but keeps this
    /// node Running.
    /// </summary>
    private BehaveResult Tick2(Tree sender) {
        rst2 = true;
        SetActiveComponent(2);
        // init2 tells TickAgent whether this is the first tick since the last reset, so the init
        // delegate of decorator 19 runs only then; the parameters are an empty string and 0.
        BehaveResult res2 = sender.TickAgent(19, init2, sender, string.Empty, 0f);
        // Set after TickAgent returns, so during the decorator's own tick sender still shows the
        // previous value.
        sender.LastTickedDecorator = 19;
        switch(res2) {
        case BehaveResult.Success:
            // Cleared before the child runs so the next tick of this decorator is not treated as a
            // first tick.
            init2 = false;
            switch(Tick3(sender)) {
            case BehaveResult.Success:
                Reset2(sender);
                return  BehaveResult.Success;
            case BehaveResult.Failure:
                Reset2(sender);
                return  BehaveResult.Failure;
            }
            return BehaveResult.Running;
        // Trace: with decorator 19 failing, Tick2 returns Success, Tick1 moves idx1 to 1 and
        // returns Running, and the next tick goes to node 16.
        case BehaveResult.Failure:
            Reset2(sender);
            return  BehaveResult.Success;
        }
        // Decorator reported Running: whatever the child returns, init2 is cleared and Running is
        // returned, so only the decorator's own Success or Failure can end this node.
        switch(Tick3(sender)) {
        case BehaveResult.Success:
            Reset3(sender);
            goto case BehaveResult.Failure;
        case BehaveResult.Failure:
            init2 = false;
            return BehaveResult.Running;
        }
        init2 = false;
        return BehaveResult.Running;
    }

    /// <summary>
    /// Restores init2 so the next tick counts as first, resets decorator 19 through sender, then
    /// the child sequence; all of it runs only if Tick2 ran since the last reset.
    /// </summary>
    private void Reset2(Tree sender) {
        if(!rst2) {
            return;
        }
        init2 = true;
        sender.ResetAgent(19, sender, string.Empty, 0f);
        Reset3(sender);
        rst2 = false;
    }

    /// <summary>
    /// Sequence of node 4 and then node 14. Unlike the other sequences, after a child succeeds it
    /// calls itself at once, so the next child is ticked in the same call. Trace: idx3 is 0, node 4
    /// succeeds, idx3 becomes 1, Tick3 recurses and ticks node 14; if that succeeds idx3 becomes 2
    /// and Success comes back within one tick. With two children the recursion goes one level deep.
    /// </summary>
    private BehaveResult Tick3(Tree sender) {
        rst3 = true;
        SetActiveComponent(3);
        BehaveResult r3;
        switch(idx3) {
        case 0:
            r3 = Tick4(sender);
            break;
        case 1:
            r3 = Tick14(sender);
            break;
        default:
            Reset3(sender);
            return  BehaveResult.Success;
        }
        switch(r3) {
        case BehaveResult.Success:
            idx3+=1;
            if(idx3 >= 2) {
                Reset3(sender);
                return  BehaveResult.Success;
            }
            // idx3-1 is the child that just succeeded; both cases recurse into Tick3 so the
            // following child runs without waiting for the next tick.
            switch(idx3-1) {
            case 0:
                return  Tick3(sender);
            case 1:
                return  Tick3(sender);
            }
            return  BehaveResult.Running;
        case BehaveResult.Failure:
            Reset3(sender);
            return  BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }

    /// <summary>
    /// Rewinds to node 4 and resets nodes 4 and 14, each guarded by its own rst flag.
    /// </summary>
    private void Reset3(Tree sender) {
        if(!rst3) {
            return;
        }
        idx3 = 0;
        Reset4(sender);
        Reset14(sender);
        rst3 = false;
    }

    /// <summary>
    /// Decorator node for decorator 23 over the three-step sequence of node 5, with the result
    /// rules of Tick2; a failing decorator 23 reports Success, so Tick3 moves on and ticks node 14
    /// in the same call.
    /// </summary>
    private BehaveResult Tick4(Tree sender) {
        rst4 = true;
        SetActiveComponent(4);
        BehaveResult res4 = sender.TickAgent(23, init4, sender, string.Empty, 0f);
        sender.LastTickedDecorator = 23;
        switch(res4) {
        case BehaveResult.Success:
            init4 = false;
            switch(Tick5(sender)) {
            case BehaveResult.Success:
                Reset4(sender);
                return  BehaveResult.Success;
            case BehaveResult.Failure:
                Reset4(sender);
                return  BehaveResult.Failure;
            }
            return BehaveResult.Running;
        case BehaveResult.Failure:
            Reset4(sender);
            return  BehaveResult.Success;
        }
        switch(Tick5(sender)) {
        case BehaveResult.Success:
            Reset5(sender);
            goto case BehaveResult.Failure;
        case BehaveResult.Failure:
            init4 = false;
            return BehaveResult.Running;
        }
        init4 = false;
        return BehaveResult.Running;
    }

    /// <summary>
    /// Same steps as Reset2, for decorator 23 and node 5.
    /// </summary>
    private void Reset4(Tree sender) {
        if(!rst4) {
            return;
        }
        init4 = true;
        sender.ResetAgent(23, sender, string.Empty, 0f);
        Reset5(sender);
        rst4 = false;
    }

    /// <summary>
    /// Sequence of three children, one per tick: node 6 (decorator 18), node 12 (action 9) and
    /// sub-tree node 13. Trace: with each child succeeding on its first tick, three ticks return
    /// Running, Running and then Success, leaving idx5 at 0.
    /// </summary>
    private BehaveResult Tick5(Tree sender) {
        rst5 = true;
        SetActiveComponent(5);
        BehaveResult r5;
        switch(idx5) {
        case 0:
            r5 = Tick6(sender);
            break;
        case 1:
            r5 = Tick12(sender);
            break;
        case 2:
            r5 = Tick13(sender);
            break;
        default:
            Reset5(sender);
            return  BehaveResult.Success;
        }
        switch(r5) {
        case BehaveResult.Success:
            idx5+=1;
            // Three children, so the bound here is 3 rather than 2.
            if(idx5 >= 3) {
                Reset5(sender);
                return  BehaveResult.Success;
            }
            return  BehaveResult.Running;
        case BehaveResult.Failure:
            Reset5(sender);
            return  BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }

    /// <summary>
    /// Resets all three children; only those with rst set do any work, so after node 6 fails on a
    /// fresh sequence nodes 12 and 13 are left alone.
    /// </summary>
    private void Reset5(Tree sender) {
        if(!rst5) {
            return;
        }
        idx5 = 0;
        Reset6(sender);
        Reset12(sender);
        Reset13(sender);
        rst5 = false;
    }

    /// <summary>
    /// Decorator node for decorator 18 over the two-step sequence of node 7, with the result rules
    /// of Tick2.
    /// </summary>
    private BehaveResult Tick6(Tree sender) {
        rst6 = true;
        SetActiveComponent(6);
        BehaveResult res6 = sender.TickAgent(18, init6, sender, string.Empty, 0f);
        sender.LastTickedDecorator = 18;
        switch(res6) {
        case BehaveResult.Success:
            init6 = false;
            switch(Tick7(sender)) {
            case BehaveResult.Success:
                Reset6(sender);
                return  BehaveResult.Success;
            case BehaveResult.Failure:
                Reset6(sender);
                return  BehaveResult.Failure;
            }
            return BehaveResult.Running;
        case BehaveResult.Failure:
            Reset6(sender);
            return  BehaveResult.Success;
        }
        switch(Tick7(sender)) {
        case BehaveResult.Success:
            Reset7(sender);
            goto case BehaveResult.Failure;
        case BehaveResult.Failure:
            init6 = false;
            return BehaveResult.Running;
        }
        init6 = false;
        return BehaveResult.Running;
    }

    /// <summary>
    /// Same steps as Reset2, for decorator 18 and node 7.
    /// </summary>
    private void Reset6(Tree sender) {
        if(!rst6) {
            return;
        }
        init6 = true;
        sender.ResetAgent(18, sender, string.Empty, 0f);
        Reset7(sender);
        rst6 = false;
    }

    /// <summary>
    /// Sequence of node 8 and then node 10, one child per tick; both are decorators given the float
    /// parameter 3, each over its own sub-tree.
    /// </summary>
    private BehaveResult Tick7(Tree sender) {
        rst7 = true;
        SetActiveComponent(7);
        BehaveResult r7;
        switch(idx7) {
        case 0:
            r7 = Tick8(sender);
            break;
        case 1:
            r7 = Tick10(sender);
            break;
        default:
            Reset7(sender);
            return  BehaveResult.Success;
        }
        switch(r7) {
        case BehaveResult.Success:
            idx7+=1;
            if(idx7 >= 2) {
                Reset7(sender);
                return  BehaveResult.Success;
            }
            return  BehaveResult.Running;
        case BehaveResult.Failure:
            Reset7(sender);
            return  BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }

    /// <summary>
    /// Rewinds to node 8 and resets both decorator nodes.
    /// </summary>
    private void Reset7(Tree sender) {
        if(!rst7) {
            return;
        }
        idx7 = 0;
        Reset8(sender);
        Reset10(sender);
        rst7 = false;
    }

    /// <summary>
    /// Decorator node for decorator 24 over sub-tree node 9, with the result rules of Tick2.
    /// </summary>
    private BehaveResult Tick8(Tree sender) {
        rst8 = true;
        SetActiveComponent(8);
        // The float parameter 3 is readable through ActiveFloatParameter during this dispatch;
        // Reset8 passes the same 3 so a reset delegate sees matching parameters.
        BehaveResult res8 = sender.TickAgent(24, init8, sender, string.Empty, 3f);
        sender.LastTickedDecorator = 24;
        switch(res8) {
        case BehaveResult.Success:
            init8 = false;
            switch(Tick9(sender)) {
            case BehaveResult.Success:
                Reset8(sender);
                return  BehaveResult.Success;
            case BehaveResult.Failure:
                Reset8(sender);
                return  BehaveResult.Failure;
            }
            return BehaveResult.Running;
        case BehaveResult.Failure:
            Reset8(sender);
            return  BehaveResult.Success;
        }
        switch(Tick9(sender)) {
        case BehaveResult.Success:
            Reset9(sender);
            goto case BehaveResult.Failure;
        case BehaveResult.Failure:
            init8 = false;
            return BehaveResult.Running;
        }
        init8 = false;
        return BehaveResult.Running;
    }

    /// <summary>
    /// Same steps as Reset2, for decorator 24 with parameter 3 and node 9.
    /// </summary>
    private void Reset8(Tree sender) {
        if(!rst8) {
            return;
        }
        init8 = true;
        sender.ResetAgent(24, sender, string.Empty, 3f);
        Reset9(sender);
        rst8 = false;
    }

    /// <summary>
    /// Ticks the separate tree ref9 as a single node. Its Success or Failure resets it and is
    /// passed up; any other result returns Running without resetting it.
    /// </summary>
    private BehaveResult Tick9(Tree sender) {
        rst9 = true;
        SetActiveComponent(9);
        // The agent and data come from sender, not from this tree's Tick arguments; when this tree
        // is its own sender they are the values Tick stored.
        BehaveResult res9 = ref9.Tick(sender.ActiveAgent, sender, sender.ActiveData);
        switch(res9) {
        case BehaveResult.Success:
            Reset9(sender);
            return  BehaveResult.Success;
        case BehaveResult.Failure:
            Reset9(sender);
            return  BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }

    /// <summary>
    /// Guarded by rst9, so ref9 is only reset after it has been ticked; it gets the agent and data
    /// of sender as Tick9 did.
    /// </summary>
    private void Reset9(Tree sender) {
        if(!rst9) {
            return;
        }
        ref9.Reset(sender.ActiveAgent, sender, sender.ActiveData);
        rst9 = false;
    }

    /// <summary>
    /// Decorator node for decorator 21 with float parameter 3 over sub-tree node 11, with the
    /// result rules of Tick2.
    /// </summary>
    private BehaveResult Tick10(Tree sender) {
        rst10 = true;
        SetActiveComponent(10);
        BehaveResult res10 = sender.TickAgent(21, init10, sender, string.Empty, 3f);
        sender.LastTickedDecorator = 21;
        switch(res10) {
        case BehaveResult.Success:
            init10 = false;
            switch(Tick11(sender)) {
            case BehaveResult.Success:
                Reset10(sender);
                return  BehaveResult.Success;
            case BehaveResult.Failure:
                Reset10(sender);
                return  BehaveResult.Failure;
            }
            return BehaveResult.Running;
        case BehaveResult.Failure:
            Reset10(sender);
            return  BehaveResult.Success;
        }
        switch(Tick11(sender)) {
        case BehaveResult.Success:
            Reset11(sender);
            goto case BehaveResult.Failure;
        case BehaveResult.Failure:
            init10 = false;
            return BehaveResult.Running;
        }
        init10 = false;
        return BehaveResult.Running;
    }

    /// <summary>
    /// Same steps as Reset2, for decorator 21 with parameter 3 and node 11.
    /// </summary>
    private void Reset10(Tree sender) {
        if(!rst10) {
            return;
        }
        init10 = true;
        sender.ResetAgent(21, sender, string.Empty, 3f);
        Reset11(sender);
        rst10 = false;
    }

    /// <summary>
    /// Ticks ref11 the same way Tick9 ticks ref9.
    /// </summary>
    private BehaveResult Tick11(Tree sender) {
        rst11 = true;
        SetActiveComponent(11);
        BehaveResult res11 = ref11.Tick(sender.ActiveAgent, sender, sender.ActiveData);
        switch(res11) {
        case BehaveResult.Success:
            Reset11(sender);
            return  BehaveResult.Success;
        case BehaveResult.Failure:
            Reset11(sender);
            return  BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }

    /// <summary>
    /// Guarded by rst11, so ref11 is only reset after it has been ticked.
    /// </summary>
    private void Reset11(Tree sender) {
        if(!rst11) {
            return;
        }
        ref11.Reset(sender.ActiveAgent, sender, sender.ActiveData);
        rst11 = false;
    }

    /// <summary>
    /// Leaf node for action 9 with the string parameter "ChangeNameColor". Success or Failure
    /// resets the node and is passed up; Running keeps it active.
    /// </summary>
    private BehaveResult Tick12(Tree sender) {
        rst12 = true;
        SetActiveComponent(12);
        BehaveResult res12 = sender.TickAgent(9, init12, sender, "ChangeNameColor", 0f);
        // LastTickedAction rather than LastTickedDecorator, since this node is an action.
        sender.LastTickedAction = 9;
        // init12 stays true after Success or Failure and turns false only after Running, so the
        // init delegate runs again whenever the action starts over. Example: results Running,
        // Running, Success are produced with init passed as true, false, false.
        init12 = res12 != BehaveResult.Running;
        if(res12 == BehaveResult.Success) {
            Reset12(sender);
            return  BehaveResult.Success;
        }
        if(res12 == BehaveResult.Failure) {
            Reset12(sender);
            return  BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }

    /// <summary>
    /// Resets action 9 with the same string parameter used to tick it.
    /// </summary>
    private void Reset12(Tree sender) {
        if(!rst12) {
            return;
        }
        init12 = true;
        sender.ResetAgent(9, sender, "ChangeNameColor", 0f);
        rst12 = false;
    }

    /// <summary>
    /// Ticks ref13, the last step of the node 5 sequence.
    /// </summary>
    private BehaveResult Tick13(Tree sender) {
        rst13 = true;
        SetActiveComponent(13);
        BehaveResult res13 = ref13.Tick(sender.ActiveAgent, sender, sender.ActiveData);
        switch(res13) {
        case BehaveResult.Success:
            Reset13(sender);
            return  BehaveResult.Success;
        case BehaveResult.Failure:
            Reset13(sender);
            return  BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }

    /// <summary>
    /// Guarded by rst13, so ref13 is only reset after it has been ticked.
    /// </summary>
    private void Reset13(Tree sender) {
        if(!rst13) {
            return;
        }
        ref13.Reset(sender.ActiveAgent, sender, sender.ActiveData);
        rst13 = false;
    }

    /// <summary>
    /// Decorator node for decorator 22 over sub-tree node 15, with the result rules of Tick2; it is
    /// the second child of Tick3.
    /// </summary>
    private BehaveResult Tick14(Tree sender) {
        rst14 = true;
        SetActiveComponent(14);
        BehaveResult res14 = sender.TickAgent(22, init14, sender, string.Empty, 0f);
        sender.LastTickedDecorator = 22;
        switch(res14) {
        case BehaveResult.Success:
            init14 = false;
            switch(Tick15(sender)) {
            case BehaveResult.Success:
                Reset14(sender);
                return  BehaveResult.Success;
            case BehaveResult.Failure:
                Reset14(sender);
                return  BehaveResult.Failure;
            }
            return BehaveResult.Running;
        case BehaveResult.Failure:
            Reset14(sender);
            return  BehaveResult.Success;
        }
        switch(Tick15(sender)) {
        case BehaveResult.Success:
            Reset15(sender);
            goto case BehaveResult.Failure;
        case BehaveResult.Failure:
            init14 = false;
            return BehaveResult.Running;
        }
        init14 = false;
        return BehaveResult.Running;
    }

    /// <summary>
    /// Same steps as Reset2, for decorator 22 and node 15.
    /// </summary>
    private void Reset14(Tree sender) {
        if(!rst14) {
            return;
        }
        init14 = true;
        sender.ResetAgent(22, sender, string.Empty, 0f);
        Reset15(sender);
        rst14 = false;
    }

    /// <summary>
    /// Ticks ref15, a separate instance of the same tree type as ref13.
    /// </summary>
    private BehaveResult Tick15(Tree sender) {
        rst15 = true;
        SetActiveComponent(15);
        BehaveResult res15 = ref15.Tick(sender.ActiveAgent, sender, sender.ActiveData);
        switch(res15) {
        case BehaveResult.Success:
            Reset15(sender);
            return  BehaveResult.Success;
        case BehaveResult.Failure:
            Reset15(sender);
            return  BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }

    /// <summary>
    /// Guarded by rst15, so ref15 is only reset after it has been ticked.
    /// </summary>
    private void Reset15(Tree sender) {
        if(!rst15) {
            return;
        }
        ref15.Reset(sender.ActiveAgent, sender, sender.ActiveData);
        rst15 = false;
    }

    /// <summary>
    /// Ticks ref16, second child of Tick1, reached after node 2 ends with Success, which includes
    /// decorator 19 failing.
    /// </summary>
    private BehaveResult Tick16(Tree sender) {
        rst16 = true;
        SetActiveComponent(16);
        BehaveResult res16 = ref16.Tick(sender.ActiveAgent, sender, sender.ActiveData);
        switch(res16) {
        case BehaveResult.Success:
            Reset16(sender);
            return  BehaveResult.Success;
        case BehaveResult.Failure:
            Reset16(sender);
            return  BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }

    /// <summary>
    /// Guarded by rst16, so ref16 is only reset after it has been ticked.
    /// </summary>
    private void Reset16(Tree sender) {
        if(!rst16) {
            return;
        }
        ref16.Reset(sender.ActiveAgent, sender, sender.ActiveData);
        rst16 = false;
    }

    /// <summary>
    /// Ticks ref17, second child of the root; it runs only after node 18 succeeds, which includes
    /// decorator 16 failing.
    /// </summary>
    private BehaveResult Tick17(Tree sender) {
        rst17 = true;
        SetActiveComponent(17);
        BehaveResult res17 = ref17.Tick(sender.ActiveAgent, sender, sender.ActiveData);
        switch(res17) {
        case BehaveResult.Success:
            Reset17(sender);
            return  BehaveResult.Success;
        case BehaveResult.Failure:
            Reset17(sender);
            return  BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }

    /// <summary>
    /// Guarded by rst17, so ref17 is only reset after it has been ticked.
    /// </summary>
    private void Reset17(Tree sender) {
        if(!rst17) {
            return;
        }
        ref17.Reset(sender.ActiveAgent, sender, sender.ActiveData);
        rst17 = false;
    }

    /// <summary>
    /// Decorator node for decorator 16, the root's first child, over the sequence of node 1. Result
    /// rules as in Tick2: Success ticks node 1, Failure reports Success so the root moves on to
    /// node 17, and Running keeps this node Running.
    /// </summary>
    private BehaveResult Tick18(Tree sender) {
        rst18 = true;
        SetActiveComponent(18);
        BehaveResult res18 = sender.TickAgent(16, init18, sender, string.Empty, 0f);
        sender.LastTickedDecorator = 16;
        switch(res18) {
        case BehaveResult.Success:
            init18 = false;
            switch(Tick1(sender)) {
            case BehaveResult.Success:
                Reset18(sender);
                return  BehaveResult.Success;
            case BehaveResult.Failure:
                Reset18(sender);
                return  BehaveResult.Failure;
            }
            return BehaveResult.Running;
        // Trace: decorator 16 fails on the first tick, so Tick18 returns Success, Tick0 sets idx0
        // to 1 and returns Running, and the second tick runs node 17.
        case BehaveResult.Failure:
            Reset18(sender);
            return  BehaveResult.Success;
        }
        switch(Tick1(sender)) {
        case BehaveResult.Success:
            Reset1(sender);
            goto case BehaveResult.Failure;
        case BehaveResult.Failure:
            init18 = false;
            return BehaveResult.Running;
        }
        init18 = false;
        return BehaveResult.Running;
    }

    /// <summary>
    /// Restores init18, resets decorator 16 through sender, then cascades into node 1 and so into
    /// every node below it that has been ticked.
    /// </summary>
    private void Reset18(Tree sender) {
        if(!rst18) {
            return;
        }
        init18 = true;
        sender.ResetAgent(16, sender, string.Empty, 0f);
        Reset1(sender);
        rst18 = false;
    }
}
