// THIS IS A GENERATED FILE, DO NOT MODIFY

using System;

using Behave.Runtime;

using Debugger = Behave.Debugger;

/// <summary>
/// Runs a two-step sequence: it first ticks action 21 with the string parameter "run", then action
/// 7 with an empty string. Each Tick advances at most one child, and the sequence succeeds only
/// after both children have succeeded in turn.
/// </summary>
public class BTBehaviourLibraryT18 : Tree {

    // Action Forwards

    private TickForward AIFStartAnimation;

    /// <summary>
    /// Tick forward for action 21. When it is set, TickAgent returns its result instead of calling
    /// the agent's TickStartAnimationAction or the generic agent Tick.
    /// </summary>
    private TickForward ATFStartAnimation;

    /// <summary>
    /// Reset forward for action 21. When it is set, ResetAgent calls only this and returns, so
    /// neither the agent-specific reset nor sender.ActiveAgent.Reset runs.
    /// </summary>
    private ResetForward ARFStartAnimation;

    /// <summary>
    /// Init forward for action 7. When it is set, the agent's InitEvadeTargetAction is not called,
    /// and a Failure from this delegate ends the action before its tick step.
    /// </summary>
    private TickForward AIFEvadeTarget;

    private TickForward ATFEvadeTarget;

    private ResetForward ARFEvadeTarget;

    // Parameters

    private float activeFloatParameter;

    /// <summary>
    /// Holds the agent passed to Tick or Reset only while that call is running. It is null again
    /// afterwards.
    /// </summary>
    private IAgent activeAgent;

    private object activeData;

    private Tree activeReferenceTree = null;

    /// <summary>
    /// Written from Resources.Time on every Tick. Nothing in this class reads it back.
    /// </summary>
    private float lastTickTime = 0.0f;

    /// <summary>
    /// Holds the integer value of whichever action or decorator was set most recently through the
    /// LastTicked setters. It stays -1 until the first set.
    /// </summary>
    private int lastTicked = -1; /* 0000 0000 */

    /// <summary>
    /// Is true only while Tick0 is running. Reset calls that arrive during this window are recorded
    /// in resetRequest and deferred.
    /// </summary>
    private bool tickActive = false;

    private bool resetRequest = false;

    /// <summary>
    /// Copy of the init flag from the latest TickAgent call. It is not cleared when the call ends.
    /// </summary>
    private bool init;

    // Main Tree Control Flow

    private int idx0 = 0;

    /// <summary>
    /// Each rstN flag means node N has been ticked since its last reset. The ResetN methods do
    /// their work once and then become no-ops until the node is ticked again.
    /// </summary>
    private bool rst0 = true;

    private bool rst1 = true;

    private bool rst2 = true;

    // BEGIN GENERATED CODE

    // CONSTRUCTION

    internal BTBehaviourLibraryT18() : base() {
        // This constructor only initializes Core and does not register with the debugger.
        // m_DidRegisterDebug therefore stays false, and SetActiveComponent skips debugger updates.
        Core.Init();
    }

    internal BTBehaviourLibraryT18(IAgent agent, bool reflectAgent) : base() {
        // FIELD DEFINITIONS && INITIALIZATION

        // Component ID - Behavior, Sequence (Base)

        // Component ID - PlayAnimation(run), Action (Base)

        // Component ID - Evade Target, Action (Base)

        // Action Init Flags
        init1 = true;
        init2 = true;

        // Active Component Calls, Context, Node Layout
        activeComponent = -1;
        activeID = -1;
        activeStringParameter = string.Empty;
        activeContext = BLBehaviourLibrary.ContextType.Unknown;
        lastTickedAction = BLBehaviourLibrary.ActionType.Unknown;
        lastTickedDecorator = BLBehaviourLibrary.DecoratorType.Unknown;

        // Register Plugged Property
        m_Plugged = true;

        Core.Init();

        // Registration sets m_DidRegisterDebug, which enables the debugger update in
        // SetActiveComponent.
        Debugger.Debugging.Register(this, agent);
        m_DidRegisterDebug = true;

        // Initialization, wire agent
        Init(agent);

        // ReflectForwards looks up forward delegates on the agent by action name for ids 21 and 7.
        // Without them, TickAgent still falls back to the BABehaviourLibrary_BehaviourImpl methods
        // or the generic agent calls.
        if (reflectAgent) {
            ReflectForwards(agent);
        }
    }

    /// <summary>
    /// Wires the agent and also reflects forwards from it.
    /// </summary>
    internal BTBehaviourLibraryT18(IAgent agent) : this(agent, true) {
    }

    /// <summary>
    /// Wires an agent of the library's behaviour type without reflecting forwards. TickAgent and
    /// ResetAgent call that type's Init, Tick and Reset methods directly after a type check.
    /// </summary>
    internal BTBehaviourLibraryT18(BABehaviourLibrary_BehaviourImpl agent) : this(agent, false) {
    }

    // DESTRUCTION

    ~BTBehaviourLibraryT18() {
        // Unregisters the instance from the debugger when it is finalized.
        Debugger.Debugging.Unregister(this);
    }

    // COMPONENTS

    private int activeComponent = -1;

    // DATA

    public override byte[] AssetData {
        get {
            // The asset bytes come from the library, looked up by tree index 18.
            return BLBehaviourLibrary.TreeAssetData(18, this);
        }
    }

    // TYPE

    public override Type LibraryActions {
        get {
            return typeof(BLBehaviourLibrary.ActionType);
        }
    }

    // RUNTIME STATE

    private int activeID = -1;

    private string activeStringParameter = string.Empty;

    private BLBehaviourLibrary.ContextType activeContext = BLBehaviourLibrary.ContextType.Unknown;

    private BLBehaviourLibrary.ActionType lastTickedAction = BLBehaviourLibrary.ActionType.Unknown;

    private BLBehaviourLibrary.DecoratorType lastTickedDecorator = BLBehaviourLibrary.DecoratorType.Unknown;

    public override int ActiveContext {
        set {
            // Casts the int to ContextType without a range check. Reset sets it back to Unknown.
            this.activeContext = (BLBehaviourLibrary.ContextType)value;
        }
    }

    // DEBUG INFO

    private bool m_Plugged = true; /* 0000 0001 */

    private bool m_DidRegisterDebug = false;

    public override float Frequency {
        get {
            // Returns a constant tick frequency of 1.0.
            return 1.0f;
        }
    }

    // RUNTIME ACCESS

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

    public override int LastTickedAction {
        set {
            this.lastTickedAction = (BLBehaviourLibrary.ActionType)value;
            // Both setters write lastTicked, so it holds whichever action or decorator was set
            // last.
            this.lastTicked = (int)lastTickedAction;
        }
    }

    public override int LastTickedDecorator {
        set {
            this.lastTickedDecorator = (BLBehaviourLibrary.DecoratorType)value;
            this.lastTicked = (int)lastTickedDecorator;
        }
    }

    public override string Name {
        get {
            return "MOB/HugoEvade";
        }
    }

    public override string ToString() {
        return Name;
    }

    /// <summary>
    /// Records which node (0 to 2) is being ticked. Nothing in this class sets activeReferenceTree
    /// to a non-null value, so it is always cleared here.
    /// </summary>
    private void SetActiveComponent(int id) {
        this.activeComponent = (id);
        this.activeReferenceTree = null;
        if (m_DidRegisterDebug) {
            Debugger.Debugging.Update(this);
        }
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

    public override bool Plugged {
        set {
            m_Plugged = value;
        }
        get {
            return m_Plugged;
        }
    }

    private bool init1 = true;

    private bool init2 = true;

    /// <summary>
    /// ActiveAgent and ActiveData are exposed only for the duration of Tick0. A Reset requested
    /// during the tick is deferred, then run after that state is cleared, so the node state is
    /// never reset in the middle of an evaluation.
    /// </summary>
    public override BehaveResult Tick(IAgent agent, Tree sender, object data) {
        tickActive = true;
        activeAgent = agent;
        activeData = data;

        lastTickTime = Resources.Time;
        BehaveResult evaluation = Tick0(sender);

        activeData = null;
        activeAgent = null;
        tickActive = false;

        if (resetRequest) {
            // The deferred reset reuses the agent, sender and data from this tick.
            Reset(agent, sender, data);
        }

        return evaluation;
    }

    public override void Reset(IAgent agent, Tree sender, object data) {
        // A reset requested during a tick is only flagged here. Tick performs it once Tick0
        // returns.
        if (tickActive) {
            resetRequest = true;
            return;
        }
        resetRequest = false;

        activeAgent = agent;
        activeData = data;

        Reset0(sender);

        activeData = null;
        activeAgent = null;

        // Reset Active Component Calls and Context
        lastTickedAction = BLBehaviourLibrary.ActionType.Unknown;
        lastTickedDecorator = BLBehaviourLibrary.DecoratorType.Unknown;

        // The context, last ticked action and last ticked decorator all return to Unknown only on
        // a completed reset, not on a deferred one.
        activeContext = BLBehaviourLibrary.ContextType.Unknown;
    }

    /// <summary>
    /// For each known id, the init step runs first when init is true: the init forward if set,
    /// otherwise the agent-specific Init method if the agent has the library type. Only a Failure
    /// from that step stops the action; Success or Running continues to the tick step. For example,
    /// with id 7, init true, no forwards and a library-type agent, InitEvadeTargetAction returning
    /// Success leads to TickEvadeTargetAction's result being returned.
    /// </summary>
    public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter) {
        BehaveResult evaluation = BehaveResult.Success;
        this.activeID = id;
        this.init = init;
        this.activeStringParameter = stringParameter;
        this.activeFloatParameter = floatParameter;
        switch (id) {
            case 21: // StartAnimationAction
                if (init) {
                    if (AIFStartAnimation != null) {
                        if (AIFStartAnimation(sender) == BehaveResult.Failure) {
                            evaluation = BehaveResult.Failure;
                            break;
                        }
                    }
                    else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl && ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitStartAnimationAction(sender) == BehaveResult.Failure) {
                        evaluation = BehaveResult.Failure;
                        break;
                    }
                }
                if (ATFStartAnimation != null) {
                    evaluation = ATFStartAnimation(sender);
                    break;
                }
                if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
                    evaluation = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickStartAnimationAction(sender);
                    break;
                }
                // This generic fallback is used when no tick forward is set and the agent is not
                // of the library type.
                evaluation = sender.ActiveAgent.Tick(sender);
                break;
            case 7: // EvadeTargetAction
                if (init) {
                    if (AIFEvadeTarget != null) {
                        if (AIFEvadeTarget(sender) == BehaveResult.Failure) {
                            evaluation = BehaveResult.Failure;
                            break;
                        }
                    }
                    else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl && ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitEvadeTargetAction(sender) == BehaveResult.Failure) {
                        evaluation = BehaveResult.Failure;
                        break;
                    }
                }
                if (ATFEvadeTarget != null) {
                    evaluation = ATFEvadeTarget(sender);
                    break;
                }
                if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
                    evaluation = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickEvadeTargetAction(sender);
                    break;
                }
                evaluation = sender.ActiveAgent.Tick(sender);
                break;
            default:
                // Any id other than 21 or 7 is logged and treated as a Failure.
                Resources.LogError("Tree evaluation error: Invalid ID: " + id);
                evaluation = BehaveResult.Failure;
                break;
        }

        // Reset Active Behaviour and Parameter
        activeID = -1;
        activeStringParameter = string.Empty;
        activeFloatParameter = 0f;

        // we need this as debugable overrides are implemented the agent itself and they can't wrap the actual action node.
        if (BLBehaviourLibrary.IsAction(id)) {
            string name = ((BLBehaviourLibrary.ActionType)id).ToString();
            if (Debugger.Debugging.HasOverride(sender, name)) {
                evaluation = Debugger.Debugging.GetOverride(sender, name);
            }
        }

        return evaluation;
    }

    /// <summary>
    /// For ids 21 and 7, a set reset forward runs alone and returns early. Otherwise the
    /// agent-specific reset runs (when the agent has the library type), followed by the generic
    /// sender.ActiveAgent.Reset. Any other id gets only the generic reset.
    /// </summary>
    public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter) {
        // Setup Active Behaviour and Parameter
        activeID = id;
        activeStringParameter = stringParameter;
        activeFloatParameter = floatParameter;

        switch (id) {
            case 21: // StartAnimationAction
                if (ARFStartAnimation != null) {
                    ARFStartAnimation(sender);
                    activeID = -1;
                    return;
                }
                if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
                    ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetStartAnimationAction(sender);
                }
                break;
            case 7: // EvadeTargetAction
                if (ARFEvadeTarget != null) {
                    ARFEvadeTarget(sender);
                    activeID = -1;
                    return;
                }
                if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
                    ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetEvadeTargetAction(sender);
                }
                break;
        }

        sender.ActiveAgent.Reset(sender);

        // Reset Active Behaviour and Parameter
        activeID = -1;
        activeStringParameter = string.Empty;
        activeFloatParameter = 0f;
    }

    /// <summary>
    /// Returns false and leaves every field unchanged for ids other than 21 and 7. Passing null
    /// clears a forward, which restores the fallback path in TickAgent.
    /// </summary>
    public override bool SetInitForward(int id, TickForward init) {
        switch (id) {
            case 21: // StartAnimationAction
                this.AIFStartAnimation = init;
                break;
            case 7: // EvadeTargetAction
                this.AIFEvadeTarget = init;
                break;
            default:
                return false;
        }
        return true;
    }
    public override bool SetTickForward(int id, TickForward tick) {
        switch (id) {
            case 21: // StartAnimationAction
                this.ATFStartAnimation = tick;
                break;
            case 7: // EvadeTargetAction
                this.ATFEvadeTarget = tick;
                break;
            default:
                return false;
        }
        return true;
    }
    public override bool SetResetForward(int id, ResetForward reset) {
        switch (id) {
            case 21: // StartAnimationAction
                this.ARFStartAnimation = reset;
                break;
            case 7: // EvadeTargetAction
                this.ARFEvadeTarget = reset;
                break;
            default:
                return false;
        }
        return true;
    }

    /// <summary>
    /// A null target is ignored. Otherwise the three-argument overload is called with each action's
    /// id and name.
    /// </summary>
    public override void ReflectForwards(object target) {
        if (target == null) {
            return;
        }

        this.ReflectForwards(target, 21, "StartAnimationAction");
        this.ReflectForwards(target, 7, "EvadeTargetAction");
    }

    /// <summary>
    /// Sequence root. idx0 selects the current child and persists across ticks until Reset0 sets it
    /// back to 0.
    /// </summary>
    private BehaveResult Tick0(Tree sender) {
        rst0 = true;
        SetActiveComponent(0);
        bool plugged;
        // The first time a break is requested while the sender is plugged, the sender is unplugged
        // and the method returns Running without ticking a child. On a later tick, with the sender
        // already unplugged, evaluation continues normally.
        if (Debugger.Debugging.ShouldBreak(this, 0)) {
            plugged = sender.Plugged;
            sender.Plugged = false;
            if (plugged) {
                return BehaveResult.Running;
            }
        }
        BehaveResult result;
        switch (idx0) {
            case 0:
                result = Tick1(sender);
                break;
            case 1:
                result = Tick2(sender);
                break;
            // An idx0 outside 0 to 1 resets the sequence and reports Success.
            default:
                Reset0(sender);
                return BehaveResult.Success;
        }
        // Example trace: with idx0 at 0, Tick1 returns Success, idx0 becomes 1, and the method
        // returns Running. On the next tick, Tick2 returns Success, idx0 becomes 2, which is at
        // least 2, so Reset0 runs and the method returns Success. A Failure from either child
        // resets the whole sequence.
        switch (result) {
            case BehaveResult.Success:
                idx0++;
                if (idx0 >= 2) {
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
    /// Guarded by rst0. Each child reset is guarded by its own flag, so children that were already
    /// reset are skipped.
    /// </summary>
    private void Reset0(Tree sender) {
        if (!rst0) {
            return;
        }
        idx0 = 0; 
        Reset1(sender);
        Reset2(sender);
        rst0 = false;
    }

    private BehaveResult Tick1(Tree sender) {
        rst1 = true;
        SetActiveComponent(1);
        bool plugged;
        if (Debugger.Debugging.ShouldBreak(this, 1)) {
            plugged = sender.Plugged;
            sender.Plugged = false;
            if (plugged) {
                return BehaveResult.Running;
            }
        }
        // init1 is true on the action's first tick and after any finished result. A Running result
        // sets it to false, so the next tick continues the action without running init again.
        BehaveResult result = sender.TickAgent(21, init1, sender, "run", 0f);
        sender.LastTickedAction = 21;
        init1 = result != BehaveResult.Running; // cache init state
        if (result == BehaveResult.Success) {
            // Resetting here clears rst1, so a later Reset0 does not call ResetAgent on the same
            // action a second time.
            Reset1(sender);
            return BehaveResult.Success;
        }
        else if (result == BehaveResult.Failure) {
            Reset1(sender);
            return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }

    private void Reset1(Tree sender) {
        if (!rst1) {
            return;
        }
        init1 = true; // reset init flag
        // The parameters passed here match those the action was ticked with.
        sender.ResetAgent(21, sender, "run", 0f);
        rst1 = false;
    }

    private BehaveResult Tick2(Tree sender) {
        rst2 = true;
        SetActiveComponent(2);
        bool plugged;
        if (Debugger.Debugging.ShouldBreak(this, 2)) {
            plugged = sender.Plugged;
            sender.Plugged = false;
            if (plugged) {
                return BehaveResult.Running;
            }
        }
        // Action 7 follows the same init-flag rules as action 21, but is passed an empty string
        // parameter.
        BehaveResult result = sender.TickAgent(7, init2, sender, string.Empty, 0f);
        sender.LastTickedAction = 7;
        init2 = result != BehaveResult.Running; // cache init state
        if (result == BehaveResult.Success) {
            // Clearing rst2 here prevents a second ResetAgent call for action 7 when Reset0 runs
            // right after, on the sequence's completion.
            Reset2(sender);
            return BehaveResult.Success;
        }
        else if (result == BehaveResult.Failure) {
            Reset2(sender);
            return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }

    private void Reset2(Tree sender) {
        if (!rst2) {
            return;
        }
        init2 = true; // reset init flag
        // Sets init2 back to true first, so the action is re-initialized the next time the
        // sequence reaches it.
        sender.ResetAgent(7, sender, string.Empty, 0f);
        rst2 = false;
    }

    // END GENERATED CODE
}
