/*
 * Runs one fixed behaviour tree as hand-unrolled code: a root sequence holds two child sequences,
 * the first playing a "walk" animation and then seeking a target, the second stopping, playing
 * "attack01", attacking and waiting. Each composite keeps its current child position in an idx
 * field, and each node sets an rst flag when ticked, so the matching ResetN method only resets
 * nodes that actually ran. Action nodes run no game logic themselves; they call TickAgent or
 * ResetAgent on the sender tree with a numeric action ID. That call dispatches to a forward
 * delegate if one is set, else to the matching methods of a BABehaviourLibrary_BehaviourImpl
 * agent, else to the agent's generic Tick or Reset. Tick holds the agent and data only for the
 * length of the call and defers any Reset requested meanwhile until the tick ends, while Debugging
 * hooks can pause at breakpoints and override action results.
 */
using Behave;

using Behave.Debugger;
using Behave.Runtime;
using IAgent = Behave.Runtime.IAgent;




/// <summary>
/// All progress lives in instance fields, so one instance carries exactly one position in the tree
/// from one Tick to the next.
/// </summary>
public class BTBehaviourLibraryT10 : Tree {
    /// <summary>
    /// Holds the float argument of the action being dispatched, readable through
    /// ActiveFloatParameter; TickAgent and ResetAgent set it on entry and put it back to 0 before
    /// returning.
    /// </summary>
    private float activeFloatParameter;

    /// <summary>
    /// Non-null only while Tick or Reset is running; both clear it again before they return.
    /// </summary>
    private IAgent activeAgent;

    private object activeData;

    private Tree activeReferenceTree;

    /// <summary>
    /// Stamped from Resources.Time at the start of every Tick.
    /// </summary>
    private float lastTickTime;

    /// <summary>
    /// Raw integer written by both the LastTickedAction and LastTickedDecorator setters, so it
    /// holds whichever of the two was set last.
    /// </summary>
    private int lastTicked;

    /// <summary>
    /// True only inside Tick; Reset reads it to decide whether to run now or defer.
    /// </summary>
    private bool tickActive;

    /// <summary>
    /// Set by a Reset that arrives while tickActive is true; Tick checks it after the tree returns
    /// and runs the deferred reset.
    /// </summary>
    private bool resetRequest;

    /// <summary>
    /// Copy of the init argument of the latest TickAgent call.
    /// </summary>
    private bool init;

    /// <summary>
    /// Set only by the constructor that registers with Debugging, and checked by SetActiveComponent
    /// before it calls Debugging.Update.
    /// </summary>
    private bool m_DidRegisterDebug;

    /// <summary>
    /// Forward delegates, three per action: AIF runs the init step, ATF the tick and ARF the reset.
    /// A null entry makes TickAgent or ResetAgent fall back to the agent's own methods.
    /// </summary>
    private TickForward AIFStop;

    private TickForward ATFStop;

    private ResetForward ARFStop;

    private TickForward AIFWait;

    private TickForward ATFWait;

    private ResetForward ARFWait;

    private TickForward AIFStartAnimation;

    private TickForward ATFStartAnimation;

    private ResetForward ARFStartAnimation;

    private TickForward AIFSeekTarget;

    private TickForward ATFSeekTarget;

    private ResetForward ARFSeekTarget;

    private TickForward AIFAttack;

    private TickForward ATFAttack;

    private ResetForward ARFAttack;

    /// <summary>
    /// Index of the root sequence's running child, 0 or 1; Tick0 treats any other value as
    /// finished, resets and reports Success.
    /// </summary>
    private int idx0;

    /// <summary>
    /// Each rstN flag is set when node N ticks and cleared by ResetN. ResetN returns at once while
    /// its flag is false, so nodes that never ran make no ResetAgent call.
    /// </summary>
    private bool rst0;

    /// <summary>
    /// Child index of the first inner sequence, 0 or 1.
    /// </summary>
    private int idx1;

    private bool rst1;

    private bool rst2;

    private bool rst3;

    /// <summary>
    /// Child index of the second inner sequence, 0 through 3.
    /// </summary>
    private int idx4;

    private bool rst4;

    private bool rst5;

    private bool rst6;

    private bool rst7;

    private bool rst8;

    /// <summary>
    /// Registers with Debugging before Init so that later SetActiveComponent calls can send
    /// updates. reflectAgent decides whether forward delegates are bound from the agent by name.
    /// </summary>
    internal BTBehaviourLibraryT10(IAgent agent, bool reflectAgent) {
        Core.Init();
        Debugging.Register(this, agent);
        m_DidRegisterDebug = true;
        Init(agent);
        if (reflectAgent) {
            ReflectForwards(agent);
        }
    }

    /// <summary>
    /// Binds forwards from the agent by reflection.
    /// </summary>
    internal BTBehaviourLibraryT10(IAgent agent) : 
            this(agent, true) {
    }


    /// <summary>
    /// Skips reflection; with no forwards set, TickAgent and ResetAgent reach this agent type
    /// through their type checks and call its Init, Tick and Reset methods directly.
    /// </summary>
    internal BTBehaviourLibraryT10(BABehaviourLibrary_BehaviourImpl agent) : 
            this(((IAgent)(agent)), false) {
    }

    /// <summary>
    /// Stays -1 until the first node ticks; SetActiveComponent then holds the ID of the node most
    /// recently entered.
    /// </summary>
    private int activeComponent = -1;

    /// <summary>
    /// -1 whenever no TickAgent or ResetAgent dispatch is in progress.
    /// </summary>
    private int activeID = -1;

    private string activeStringParameter = string.Empty;

    private BLBehaviourLibrary.ContextType activeContext = BLBehaviourLibrary.ContextType.Unknown;

    private BLBehaviourLibrary.ActionType lastTickedAction = BLBehaviourLibrary.ActionType.Unknown;

    private BLBehaviourLibrary.DecoratorType lastTickedDecorator = BLBehaviourLibrary.DecoratorType.Unknown;

    /// <summary>
    /// Backs the Plugged property; the breakpoint code in each TickN reads and clears
    /// sender.Plugged.
    /// </summary>
    private bool m_Plugged = true;

    /// <summary>
    /// The initN flags tell the next TickAgent call for node N to run the action's init step. They
    /// drop to false while the action reports Running and return to true when ResetN runs.
    /// </summary>
    private bool init2 = true;

    private bool init3 = true;

    private bool init5 = true;

    private bool init6 = true;

    private bool init7 = true;

    private bool init8 = true;

    /// <summary>
    /// Neither registers with Debugging, calls Init nor binds forwards. m_DidRegisterDebug stays
    /// false, so SetActiveComponent never calls Debugging.Update for such an instance.
    /// </summary>
    internal BTBehaviourLibraryT10() : 
            base() {
        Core.Init();
    }

    public override System.Type LibraryActions {
        get {
            return typeof(BLBehaviourLibrary.ActionType);
        }
    }

    /// <summary>
    /// Write-only; the int is cast straight to ContextType with no range check, and Reset sets it
    /// back to Unknown.
    /// </summary>
    public override int ActiveContext {
        set {
            activeContext = ((BLBehaviourLibrary.ContextType)(value));
        }
    }

    public override float Frequency {
        get {
            return 1f;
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
    /// The int is cast to ActionType and also copied into lastTicked; each action node sets this on
    /// the sender right after its TickAgent call.
    /// </summary>
    public override int LastTickedAction {
        set {
            lastTickedAction = ((BLBehaviourLibrary.ActionType)(value));
            lastTicked = value;
        }
    }

    public override int LastTickedDecorator {
        set {
            lastTickedDecorator = ((BLBehaviourLibrary.DecoratorType)(value));
            lastTicked = value;
        }
    }


    public override string Name {
        get {
            return "MOB/GoblinChase";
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
    /// Removes this tree from Debugging when the garbage collector finalizes the instance.
    /// </summary>
    ~BTBehaviourLibraryT10() {
        Debugging.Unregister(this);
    }

    public override byte[] AssetData {
        get {
            return BLBehaviourLibrary.TreeAssetData(10, this);
        }
    }

    public override bool Plugged {
        get {
            return m_Plugged;
        }
        set {
            m_Plugged = value;
        }
    }

    /// <summary>
    /// Publishes which node is running through ActiveComponent and, when registered, pushes the
    /// change to Debugging.
    /// </summary>
    private void SetActiveComponent(int id) {
        activeComponent = id;
        {
            activeReferenceTree = null;
            if (((activeReferenceTree != null) 
                        && (activeReferenceTree.ID == 0))) {
                Debugging.RegisterReferenceTree(activeReferenceTree);
            }
        }
        if (m_DidRegisterDebug) {
            Debugging.Update(this);
        }
    }

    /// <summary>
    /// Entry point for one evaluation step. It exposes agent and data through ActiveAgent and
    /// ActiveData for the length of Tick0, then clears them. A Success or Failure from the root
    /// means the whole tree finished and Tick0 has already reset it; Running means progress is kept
    /// in the idx fields for the next call.
    /// </summary>
    public override BehaveResult Tick(IAgent agent, Tree sender, object data) {
        tickActive = true;
        activeAgent = agent;
        activeData = data;
        // Only written here.
        lastTickTime = Resources.Time;
        var result = (Tick0(sender));

        // Cleared before a deferred reset, which sets them again from its own arguments.
        activeData = null;
        activeAgent = null;
        tickActive = false;
        // A Reset issued during Tick0, for example from an action handler, only set resetRequest.
        // It runs here once tickActive is false, with the same agent, sender and data, after the
        // result has been captured.
        if ((resetRequest == true)) {
            Reset(agent, sender, data);
        }

        return result;
    }

    /// <summary>
    /// Calling this inside Tick only queues the request; Tick carries it out after the tree
    /// returns.
    /// </summary>
    public override void Reset(IAgent agent, Tree sender, object data) {
        if (tickActive) {
            resetRequest = true;
            return;
        }

        // Cleared first so a reset triggered during Reset0 is not queued again.
        resetRequest = false;
        activeAgent = agent;
        activeData = data;
        Reset0(sender);
        activeData = null;
        activeAgent = null;
        // The last-ticked markers and context are cleared only after the node resets, so
        // ResetAgent calls made by Reset0 can still see them.
        lastTickedAction = BLBehaviourLibrary.ActionType.Unknown;
        lastTickedDecorator = BLBehaviourLibrary.DecoratorType.Unknown;
        activeContext = BLBehaviourLibrary.ContextType.Unknown;
    }

    /// <summary>
    /// Runs one action by numeric ID in two phases. When init is true it first runs the init step,
    /// using the init forward if set and otherwise the typed agent's Init method; a Failure there
    /// ends the call without ticking. The tick step then uses the tick forward, else the typed
    /// agent's Tick method, else the agent's generic Tick. For example, ID 21 with init true, no
    /// forwards and a BABehaviourLibrary_BehaviourImpl agent calls InitStartAnimationAction, then
    /// TickStartAnimationAction.
    /// </summary>
    public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter) {
        BehaveResult result = BehaveResult.Success;
        activeID = id;
        this.init = init;
        activeStringParameter = stringParameter;
        activeFloatParameter = floatParameter;
        switch (id) {
            case 18:
                // An init forward replaces the typed agent's Init call; it does not run in
                // addition to it.
                if (init == true) {
                    if (this.AIFSeekTarget != null) {
                        if (this.AIFSeekTarget(sender) == BehaveResult.Failure) {
                            result = BehaveResult.Failure;
                            break;
                        }
                    }
                    else if ((sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) 
                                && (((BABehaviourLibrary_BehaviourImpl)(sender.ActiveAgent)).InitSeekTargetAction(sender) == BehaveResult.Failure)) {
                        result = BehaveResult.Failure;
                        break;
                    }
                }

                // Reached after a successful init or when init is false; the tick forward is
                // chosen no matter which route ran the init step.
                if (this.ATFSeekTarget != null) {
                    result = this.ATFSeekTarget(sender);
                    break;
                }

                if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
                    result = ((BABehaviourLibrary_BehaviourImpl)(sender.ActiveAgent)).TickSeekTargetAction(sender);
                    break;
                }

                // Fallback for agents of another type; no init step runs for them unless an init
                // forward is set.
                result = sender.ActiveAgent.Tick(sender);
                break;

            // Same two-phase dispatch as ID 18, aimed at the StartAnimation forwards and methods.
            case 21:
                if (init == true) {
                    if (this.AIFStartAnimation != null) {
                        if (this.AIFStartAnimation(sender) == BehaveResult.Failure) {
                            result = BehaveResult.Failure;
                            break;
                        }
                    }
                    else if ((sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) 
                                && (((BABehaviourLibrary_BehaviourImpl)(sender.ActiveAgent)).InitStartAnimationAction(sender) == BehaveResult.Failure)) {
                        result = BehaveResult.Failure;
                        break;
                    }
                }

                if (this.ATFStartAnimation != null) {
                    result = this.ATFStartAnimation(sender);
                    break;
                }

                if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
                    result = ((BABehaviourLibrary_BehaviourImpl)(sender.ActiveAgent)).TickStartAnimationAction(sender);
                    break;
                }

                result = sender.ActiveAgent.Tick(sender);
                break;

            // Same two-phase dispatch, aimed at the Stop forwards and methods.
            case 23:
                if (init == true) {
                    if (this.AIFStop != null) {
                        if (this.AIFStop(sender) == BehaveResult.Failure) {
                            result = BehaveResult.Failure;
                            break;
                        }
                    }
                    else if ((sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) 
                                && (((BABehaviourLibrary_BehaviourImpl)(sender.ActiveAgent)).InitStopAction(sender) == BehaveResult.Failure)) {
                        result = BehaveResult.Failure;
                        break;
                    }
                }

                if (this.ATFStop != null) {
                    result = this.ATFStop(sender);
                    break;
                }

                if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
                    result = ((BABehaviourLibrary_BehaviourImpl)(sender.ActiveAgent)).TickStopAction(sender);
                    break;
                }

                result = sender.ActiveAgent.Tick(sender);
                break;

            // Same two-phase dispatch, aimed at the Wait forwards and methods.
            case 26:
                if (init == true) {
                    if (this.AIFWait != null) {
                        if (this.AIFWait(sender) == BehaveResult.Failure) {
                            result = BehaveResult.Failure;
                            break;
                        }
                    }
                    else if ((sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) 
                                && (((BABehaviourLibrary_BehaviourImpl)(sender.ActiveAgent)).InitWaitAction(sender) == BehaveResult.Failure)) {
                        result = BehaveResult.Failure;
                        break;
                    }
                }

                if (this.ATFWait != null) {
                    result = this.ATFWait(sender);
                    break;
                }

                if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
                    result = ((BABehaviourLibrary_BehaviourImpl)(sender.ActiveAgent)).TickWaitAction(sender);
                    break;
                }

                result = sender.ActiveAgent.Tick(sender);
                break;

            // Same two-phase dispatch, aimed at the Attack forwards and methods.
            case 2:
                if (init == true) {
                    if (this.AIFAttack != null) {
                        if (this.AIFAttack(sender) == BehaveResult.Failure) {
                            result = BehaveResult.Failure;
                            break;
                        }
                    }
                    else if ((sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) 
                                && (((BABehaviourLibrary_BehaviourImpl)(sender.ActiveAgent)).InitAttackAction(sender) == BehaveResult.Failure)) {
                        result = BehaveResult.Failure;
                        break;
                    }
                }

                if (this.ATFAttack != null) {
                    result = this.ATFAttack(sender);
                    break;
                }

                if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
                    result = ((BABehaviourLibrary_BehaviourImpl)(sender.ActiveAgent)).TickAttackAction(sender);
                    break;
                }

                result = sender.ActiveAgent.Tick(sender);
                break;

            // An ID this tree does not use is logged and reported as Failure.
            default:
                Resources.LogError(("Tree evaluation error: Invalid ID: " + id));
                result = BehaveResult.Failure;
                break;
        }

        // The parameters are visible to handlers only during the dispatch above.
        activeID = -1;
        activeStringParameter = string.Empty;
        activeFloatParameter = 0f;
        // For IDs that name an action, a Debugging override keyed by the action's enum name
        // replaces whatever result the handler produced, Failure included.
        if (BLBehaviourLibrary.IsAction(id)) {
            string key = ((BLBehaviourLibrary.ActionType)(id)).ToString();
            if (Debugging.HasOverride(sender, key)) {
                result = Debugging.GetOverride(sender, key);
            }
        }

        return result;
    }

    /// <summary>
    /// Resets one action by numeric ID. A reset forward, when set, is the only call made and
    /// returns early. Otherwise the typed agent's reset method runs if the agent has that type, and
    /// the agent's generic Reset runs in every case, including IDs with no case here.
    /// </summary>
    public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter) {
        activeID = id;
        activeStringParameter = stringParameter;
        activeFloatParameter = floatParameter;
        switch (id) {
            case 18:
                // The early return skips sender.ActiveAgent.Reset, so a reset forward replaces the
                // generic reset as well as the typed one.
                if (this.ARFSeekTarget != null) {
                    this.ARFSeekTarget(sender);
                    activeID = -1;
                    return;
                }

                if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
                    ((BABehaviourLibrary_BehaviourImpl)(sender.ActiveAgent)).ResetSeekTargetAction(sender);
                }
                break;

            case 21:
                if (this.ARFStartAnimation != null) {
                    this.ARFStartAnimation(sender);
                    activeID = -1;
                    return;
                }

                if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
                    ((BABehaviourLibrary_BehaviourImpl)(sender.ActiveAgent)).ResetStartAnimationAction(sender);
                }
                break;

            case 23:
                if (this.ARFStop != null) {
                    this.ARFStop(sender);
                    activeID = -1;
                    return;
                }

                if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
                    ((BABehaviourLibrary_BehaviourImpl)(sender.ActiveAgent)).ResetStopAction(sender);
                }
                break;

            case 26:
                if (this.ARFWait != null) {
                    this.ARFWait(sender);
                    activeID = -1;
                    return;
                }

                if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
                    ((BABehaviourLibrary_BehaviourImpl)(sender.ActiveAgent)).ResetWaitAction(sender);
                }
                break;

            case 2:
                if (this.ARFAttack != null) {
                    this.ARFAttack(sender);
                    activeID = -1;
                    return;
                }

                if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
                    ((BABehaviourLibrary_BehaviourImpl)(sender.ActiveAgent)).ResetAttackAction(sender);
                }
                break;
        }

        // Also reached by unknown IDs, since the switch has no default case.
        sender.ActiveAgent.Reset(sender);
        activeID = -1;
        activeStringParameter = string.Empty;
        activeFloatParameter = 0f;
    }

    /// <summary>
    /// Stores or, with null, clears the init forward for one of the five action IDs. Any other ID
    /// leaves every field unchanged and returns false.
    /// </summary>
    public override bool SetInitForward(int id, TickForward init) {
        switch (id) {
            case 18:
                this.AIFSeekTarget = init;
                break;
            case 21:
                this.AIFStartAnimation = init;
                break;
            case 23:
                this.AIFStop = init;
                break;
            case 26:
                this.AIFWait = init;
                break;
            case 2:
                this.AIFAttack = init;
                break;
            default:
                return false;
        }

        return true;
    }

    /// <summary>
    /// Same mapping as SetInitForward, for the tick forwards TickAgent calls after the init step.
    /// </summary>
    public override bool SetTickForward(int id, TickForward tick) {
        switch (id) {
            case 18:
                this.ATFSeekTarget = tick;
                break;
            case 21:
                this.ATFStartAnimation = tick;
                break;
            case 23:
                this.ATFStop = tick;
                break;
            case 26:
                this.ATFWait = tick;
                break;
            case 2:
                this.ATFAttack = tick;
                break;
            default:
                return false;
        }

        return true;
    }

    /// <summary>
    /// Same mapping again, for the reset forwards ResetAgent calls.
    /// </summary>
    public override bool SetResetForward(int id, ResetForward reset) {
        switch (id) {
            case 18:
                this.ARFSeekTarget = reset;
                break;
            case 21:
                this.ARFStartAnimation = reset;
                break;
            case 23:
                this.ARFStop = reset;
                break;
            case 26:
                this.ARFWait = reset;
                break;
            case 2:
                this.ARFAttack = reset;
                break;
            default:
                return false;
        }

        return true;
    }

    /// <summary>
    /// Asks the base class to bind forwards on target for each of the five action IDs paired with
    /// its action name. A null target binds nothing and leaves any forwards already set.
    /// </summary>
    public override void ReflectForwards(object target) {
        if ((target != null)) {
            base.ReflectForwards(target, 23, "StopAction");
            base.ReflectForwards(target, 26, "WaitAction");
            base.ReflectForwards(target, 21, "StartAnimationAction");
            base.ReflectForwards(target, 18, "SeekTargetAction");
            base.ReflectForwards(target, 2, "AttackAction");
        }
    }

    // Root sequence (Parent: null)
    private BehaveResult Tick0(Tree sender) {
        // Root sequence. rst0 is set first so that Reset0 will do work even if this call returns
        // early at a breakpoint.
        this.rst0 = true;
        SetActiveComponent(0);
        // At a breakpoint the sender is unplugged; if it had been plugged, this tick ends with
        // Running. On the next call Plugged is already false, so evaluation continues past the
        // break.
        if (Debugging.ShouldBreak(this, 0)) {
            bool wasPluggedState = sender.Plugged;
            sender.Plugged = false;
            if (wasPluggedState) {
                return BehaveResult.Running;
            }
        }

        BehaveResult localResult;
        switch (this.idx0) {
            case 0:
                localResult = this.Tick1(sender);
                break;
            case 1:
                localResult = this.Tick4(sender);
                break;
            default:
                this.Reset0(sender);
                return BehaveResult.Success;
        }

        var result = localResult;
        // After the first child succeeds, idx0 goes 0 to 1, which is below 2, and 1 - 1 is 0, so
        // the root returns Running and the second sequence starts on the next tick. After the
        // second succeeds, idx0 reaches 2, the whole tree resets and Success is returned.
        switch (result) {
            case BehaveResult.Success:
                this.idx0++;
                if (this.idx0 >= 2) {
                    this.Reset0(sender);
                    return BehaveResult.Success;
                }

                if (this.idx0 - 1 == 1) {
                    return this.Tick0(sender);
                }

                return BehaveResult.Running;
            case BehaveResult.Failure:
                this.Reset0(sender);
                return BehaveResult.Failure;
            default:
                return BehaveResult.Running;
        }
    }

    /// <summary>
    /// Returns at once if the root has not ticked since its last reset. Otherwise it rewinds the
    /// child index and resets both subtrees, each of which checks its own rst flag.
    /// </summary>
    private void Reset0(Tree sender) {
        if (!this.rst0) {
            return;
        }

        this.idx0 = 0;
        this.Reset1(sender);
        this.Reset4(sender);
        this.rst0 = false;
    }

    // Sequence composite (Parent: 0)
    private BehaveResult Tick1(Tree sender) {
        // First inner sequence. Unlike Tick4, it returns Running after a child succeeds, so
        // Tick2's walk animation and Tick3's target seek finish on separate ticks at the earliest.
        this.rst1 = true;
        SetActiveComponent(1);
        if (Debugging.ShouldBreak(this, 1)) {
            bool wasPluggedState = sender.Plugged;
            sender.Plugged = false;
            if (wasPluggedState) {
                return BehaveResult.Running;
            }
        }

        BehaveResult localResult;
        switch (this.idx1) {
            case 0:
                localResult = this.Tick2(sender);
                break;
            case 1:
                localResult = this.Tick3(sender);
                break;
            default:
                this.Reset1(sender);
                return BehaveResult.Success;
        }

        var result = localResult;
        switch (result) {
            case BehaveResult.Success:
                // Trace: Tick2 succeeds, idx1 becomes 1 and Running is returned; next tick Tick3
                // succeeds, idx1 becomes 2 and the sequence resets and reports Success.
                this.idx1++;
                if (this.idx1 >= 2) {
                    this.Reset1(sender);
                    return BehaveResult.Success;
                }

                return BehaveResult.Running;
            case BehaveResult.Failure:
                this.Reset1(sender);
                return BehaveResult.Failure;
            default:
                return BehaveResult.Running;
        }
    }

    /// <summary>
    /// Resets both action nodes; each one only calls ResetAgent if it ticked.
    /// </summary>
    private void Reset1(Tree sender) {
        if (!this.rst1) {
            return;
        }

        this.idx1 = 0;
        this.Reset2(sender);
        this.Reset3(sender);
        this.rst1 = false;
    }

    // ActionNode (Parent: 1)
    private BehaveResult Tick2(Tree sender) {
        // Action node for StartAnimation (ID 21) with string parameter "walk". Dispatch goes
        // through sender, so the sender tree's TickAgent and LastTickedAction handle the call.
        this.rst2 = true;
        SetActiveComponent(2);
        if (Debugging.ShouldBreak(this, 2)) {
            bool wasPluggedState = sender.Plugged;
            sender.Plugged = false;
            if (wasPluggedState) {
                return BehaveResult.Running;
            }
        }

        var result = sender.TickAgent(21, this.init2, sender, "walk", 0.0f);
        sender.LastTickedAction = 21;
        // init2 is false only while the action reports Running, so the init step runs once per
        // start of the action and not on every tick.
        this.init2 = !(result == BehaveResult.Running);
        if (result == BehaveResult.Success) {
            this.Reset2(sender);
            return BehaveResult.Success;
        }

        if (result == BehaveResult.Failure) {
            this.Reset2(sender);
            return BehaveResult.Failure;
        }

        return BehaveResult.Running;
    }

    /// <summary>
    /// Restores init2 so the next run starts with the init step, and lets the agent reset the
    /// action with the same arguments used to tick it.
    /// </summary>
    private void Reset2(Tree sender) {
        if (!this.rst2) {
            return;
        }

        this.init2 = true;
        sender.ResetAgent(21, sender, "walk", 0.0f);
        this.rst2 = false;
    }

    // ActionNode (Parent: 1)
    private BehaveResult Tick3(Tree sender) {
        // Action node for SeekTarget (ID 18), passing 3.0 as the float parameter and no string.
        this.rst3 = true;
        SetActiveComponent(3);
        if (Debugging.ShouldBreak(this, 3)) {
            bool wasPluggedState = sender.Plugged;
            sender.Plugged = false;
            if (wasPluggedState) {
                return BehaveResult.Running;
            }
        }

        var result2 = sender.TickAgent(18, this.init3, sender, string.Empty, 3.0f);
        sender.LastTickedAction = 18;
        // Same init rule as Tick2: true again once the action stops running.
        this.init3 = !(result2 == BehaveResult.Running);
        if (result2 == BehaveResult.Success) {
            this.Reset3(sender);
            return BehaveResult.Success;
        }

        if (result2 == BehaveResult.Failure) {
            this.Reset3(sender);
            return BehaveResult.Failure;
        }

        return BehaveResult.Running;
    }

    /// <summary>
    /// Resets the SeekTarget action with the same parameters used to tick it.
    /// </summary>
    private void Reset3(Tree sender) {
        if (!this.rst3) {
            return;
        }

        this.init3 = true;
        sender.ResetAgent(18, sender, string.Empty, 3.0f);
        this.rst3 = false;
    }

    // Sequence composite (Parent: 0)
    private BehaveResult Tick4(Tree sender) {
        // Second inner sequence of four actions. It re-enters itself after every child success
        // that is not the last, so several actions can complete within one Tick call.
        this.rst4 = true;
        SetActiveComponent(4);
        if (Debugging.ShouldBreak(this, 4)) {
            bool wasPluggedState = sender.Plugged;
            sender.Plugged = false;
            if (wasPluggedState) {
                return BehaveResult.Running;
            }
        }

        BehaveResult localResult;
        switch (this.idx4) {
            case 0:
                localResult = this.Tick5(sender);
                break;
            case 1:
                localResult = this.Tick6(sender);
                break;
            case 2:
                localResult = this.Tick7(sender);
                break;
            case 3:
                localResult = this.Tick8(sender);
                break;
            default:
                this.Reset4(sender);
                return BehaveResult.Success;
        }

        var result = localResult;
        switch (result) {
            case BehaveResult.Success:
                // Trace: Tick5 succeeds, idx4 becomes 1 and 1 - 1 is 0, so Tick4 recurses into
                // Tick6. idx4 stays below 4 on these paths, so one of the checks below always
                // matches and recurses, until the fourth success makes idx4 4 and the sequence
                // resets with Success.
                this.idx4++;
                if (this.idx4 >= 4) {
                    this.Reset4(sender);
                    return BehaveResult.Success;
                }

                if (this.idx4 - 1 == 0) {
                    return this.Tick4(sender);
                }

                if (this.idx4 - 1 == 1) {
                    return this.Tick4(sender);
                }

                if (this.idx4 - 1 == 2) {
                    return this.Tick4(sender);
                }

                if (this.idx4 - 1 == 3) {
                    return this.Tick4(sender);
                }

                return BehaveResult.Running;
            case BehaveResult.Failure:
                this.Reset4(sender);
                return BehaveResult.Failure;
            default:
                return BehaveResult.Running;
        }
    }

    /// <summary>
    /// Rewinds to the first child and resets all four action nodes, each guarded by its own rst
    /// flag.
    /// </summary>
    private void Reset4(Tree sender) {
        if (!this.rst4) {
            return;
        }

        this.idx4 = 0;
        this.Reset5(sender);
        this.Reset6(sender);
        this.Reset7(sender);
        this.Reset8(sender);
        this.rst4 = false;
    }

    // ActionNode (Parent: 4)
    private BehaveResult Tick5(Tree sender) {
        // Action node for Stop (ID 23) with no string and a float of 0.
        this.rst5 = true;
        SetActiveComponent(5);
        if (Debugging.ShouldBreak(this, 5)) {
            bool wasPluggedState = sender.Plugged;
            sender.Plugged = false;
            if (wasPluggedState) {
                return BehaveResult.Running;
            }
        }

        var result3 = sender.TickAgent(23, this.init5, sender, string.Empty, 0.0f);
        sender.LastTickedAction = 23;
        this.init5 = !(result3 == BehaveResult.Running);
        if (result3 == BehaveResult.Success) {
            this.Reset5(sender);
            return BehaveResult.Success;
        }

        if (result3 == BehaveResult.Failure) {
            this.Reset5(sender);
            return BehaveResult.Failure;
        }

        return BehaveResult.Running;
    }

    private void Reset5(Tree sender) {
        if (!this.rst5) {
            return;
        }

        this.init5 = true;
        sender.ResetAgent(23, sender, string.Empty, 0.0f);
        this.rst5 = false;
    }

    // ActionNode (Parent: 4)
    private BehaveResult Tick6(Tree sender) {
        // Action node reusing StartAnimation (ID 21), this time with string parameter "attack01";
        // it keeps its own init6 and rst6 flags apart from Tick2.
        this.rst6 = true;
        SetActiveComponent(6);
        if (Debugging.ShouldBreak(this, 6)) {
            bool wasPluggedState = sender.Plugged;
            sender.Plugged = false;
            if (wasPluggedState) {
                return BehaveResult.Running;
            }
        }

        var result4 = sender.TickAgent(21, this.init6, sender, "attack01", 0.0f);
        sender.LastTickedAction = 21;
        this.init6 = !(result4 == BehaveResult.Running);
        if (result4 == BehaveResult.Success) {
            this.Reset6(sender);
            return BehaveResult.Success;
        }

        if (result4 == BehaveResult.Failure) {
            this.Reset6(sender);
            return BehaveResult.Failure;
        }

        return BehaveResult.Running;
    }

    private void Reset6(Tree sender) {
        if (!this.rst6) {
            return;
        }

        this.init6 = true;
        sender.ResetAgent(21, sender, "attack01", 0.0f);
        this.rst6 = false;
    }

    // ActionNode (Parent: 4)
    private BehaveResult Tick7(Tree sender) {
        // Action node for Attack (ID 2), with no string and a float of 0.
        this.rst7 = true;
        SetActiveComponent(7);
        if (Debugging.ShouldBreak(this, 7)) {
            bool wasPluggedState = sender.Plugged;
            sender.Plugged = false;
            if (wasPluggedState) {
                return BehaveResult.Running;
            }
        }

        var result5 = sender.TickAgent(2, this.init7, sender, string.Empty, 0.0f);
        sender.LastTickedAction = 2;
        this.init7 = !(result5 == BehaveResult.Running);
        if (result5 == BehaveResult.Success) {
            this.Reset7(sender);
            return BehaveResult.Success;
        }

        if (result5 == BehaveResult.Failure) {
            this.Reset7(sender);
            return BehaveResult.Failure;
        }

        return BehaveResult.Running;
    }

    private void Reset7(Tree sender) {
        if (!this.rst7) {
            return;
        }

        this.init7 = true;
        sender.ResetAgent(2, sender, string.Empty, 0.0f);
        this.rst7 = false;
    }

    // ActionNode (Parent: 4)
    private BehaveResult Tick8(Tree sender) {
        // Action node for Wait (ID 26), passing 0.1 as the float parameter; it is the last child
        // of the second sequence, so its success completes the whole tree.
        this.rst8 = true;
        SetActiveComponent(8);
        if (Debugging.ShouldBreak(this, 8)) {
            bool wasPluggedState = sender.Plugged;
            sender.Plugged = false;
            if (wasPluggedState) {
                return BehaveResult.Running;
            }
        }

        var result6 = sender.TickAgent(26, this.init8, sender, string.Empty, 0.1f);
        sender.LastTickedAction = 26;
        this.init8 = !(result6 == BehaveResult.Running);
        if (result6 == BehaveResult.Success) {
            this.Reset8(sender);
            return BehaveResult.Success;
        }

        if (result6 == BehaveResult.Failure) {
            this.Reset8(sender);
            return BehaveResult.Failure;
        }

        return BehaveResult.Running;
    }

    /// <summary>
    /// Resets the Wait action with the same parameters used to tick it.
    /// </summary>
    private void Reset8(Tree sender) {
        if (!this.rst8) {
            return;
        }

        this.init8 = true;
        sender.ResetAgent(26, sender, string.Empty, 0.1f);
        this.rst8 = false;
    }
}
