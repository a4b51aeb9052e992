/*
 * Runs one fixed behaviour tree for an agent, with a separate method for each node. Tick calls
 * Tick0, which picks one of three branches through the agent's SelectTopPriority and then works
 * through nested sequences down to leaf actions and one decorator. Each leaf calls back into
 * sender.TickAgent or sender.ResetAgent with a fixed id, string and float. TickAgent sends that id
 * to a registered forward delegate, to a BABehaviourLibrary_BehaviourImpl method, or to the
 * agent's generic Tick. Node progress lives in fields that persist between ticks: idxN, initN and
 * rstN. A node that finishes clears its own state through the matching ResetN, and a Reset
 * requested while a Tick is running waits until that Tick returns.
 */
using System;
using Behave.Runtime;

/// <summary>
/// Node progress is held in instance fields, not per call, so the idx, init and rst fields below
/// describe where this instance's evaluation stands between ticks.
/// </summary>
public class BTBehaviourLibraryT41 : Behave.Runtime.Tree {
    /// <summary>
    /// Id of the last node whose Tick method ran, set by SetActiveComponent; it is not cleared
    /// after a tick, so between ticks it still names the node reached most recently.
    /// </summary>
    private int activeComponent = -1;
    private int activeID = -1;
    /// <summary>
    /// Hold the leaf's string and float only while TickAgent or ResetAgent is running; TickAgent
    /// sets them back to empty and 0 when it returns.
    /// </summary>
    private string activeStringParameter = string.Empty;
    private float activeFloatParameter = 0f;
    /// <summary>
    /// Agent and data are set only for the span of Tick or Reset and put back to null afterwards,
    /// so ActiveAgent and ActiveData read null outside those calls.
    /// </summary>
    private Behave.Runtime.IAgent activeAgent = null;
    private object activeData = null;
    private BLBehaviourLibrary.ContextType activeContext = BLBehaviourLibrary.ContextType.Unknown;
    /// <summary>
    /// SetActiveComponent sets this to null on each node entry.
    /// </summary>
    private Behave.Runtime.Tree activeReferenceTree;
    private float lastTickTime;
    private BLBehaviourLibrary.ActionType lastTickedAction = BLBehaviourLibrary.ActionType.Unknown;
    private BLBehaviourLibrary.DecoratorType lastTickedDecorator = BLBehaviourLibrary.DecoratorType.Unknown;
    /// <summary>
    /// Holds the int value of whichever of the two setters ran last, so action ids and decorator
    /// ids share this one field.
    /// </summary>
    private int lastTicked;
    /// <summary>
    /// True only while Tick runs; Reset checks it and defers itself rather than resetting node
    /// state in the middle of an evaluation.
    /// </summary>
    private bool tickActive = false;
    /// <summary>
    /// Set by a Reset that arrives during a Tick, so that Tick can run the reset once evaluation
    /// has returned.
    /// </summary>
    private bool resetRequest = false;
    /// <summary>
    /// Copy of the init flag passed to the latest TickAgent call.
    /// </summary>
    private bool init;
    /// <summary>
    /// Set only by the agent constructor; the parameterless constructor leaves it false, so
    /// SetActiveComponent then skips debugger updates.
    /// </summary>
    private bool m_DidRegisterDebug = false;
    private bool m_Plugged = true;
    /// <summary>
    /// Registers with the debugger and initialises the base tree for the agent; when reflectAgent
    /// is true, ReflectForwards then passes each leaf id and method name to the base implementation
    /// against the agent.
    /// </summary>
    internal BTBehaviourLibraryT41(Behave.Runtime.IAgent agent, bool reflectAgent) {
        Core.Init();
        Behave.Debugger.Debugging.Register(this, agent);
        m_DidRegisterDebug = true;
        base.Init(agent);
        if (reflectAgent) {
            ReflectForwards(agent);
        }
    }
    /// <summary>
    /// General agents get their forwards by reflection.
    /// </summary>
    internal BTBehaviourLibraryT41(Behave.Runtime.IAgent agent) : this(agent, true) {
    }
    /// <summary>
    /// This overload skips reflection, because TickAgent and ResetAgent already call that type's
    /// Init, Tick and Reset methods directly when no forward is set.
    /// </summary>
    internal BTBehaviourLibraryT41(BABehaviourLibrary_BehaviourImpl agent) : this(agent, false) {
    }
    /// <summary>
    /// No agent, no base.Init and no debugger registration, so m_DidRegisterDebug stays false.
    /// </summary>
    internal BTBehaviourLibraryT41() : base() {
        Core.Init();
    }
    /// <summary>
    /// True means the matching node starts fresh on its next tick: for node 0 it reruns priority
    /// selection, and for leaves it is passed as TickAgent's init argument so the init step runs.
    /// There is no init1 or init5 because sequence nodes 1 and 5 track progress through idx1 and
    /// idx5.
    /// </summary>
    private bool init0 = true;
    private bool init2 = true;
    private bool init3 = true;
    private bool init4 = true;
    private bool init6 = true;
    private bool init7 = true;
    private bool init8 = true;
    private bool init9 = true;

    public override System.Type LibraryActions {
        get {
            return typeof(BLBehaviourLibrary.ActionType);
        }
    }
    
    /// <summary>
    /// Write-only here; Reset puts the stored value back to Unknown.
    /// </summary>
    public override int ActiveContext {
        set {
            activeContext = ((BLBehaviourLibrary.ContextType)value);
        }
    }
    
    public override float Frequency {
        get {
            return 3;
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
    /// Setting this also overwrites lastTicked, which LastTickedDecorator shares; each leaf sets it
    /// on sender right after its TickAgent call.
    /// </summary>
    public override int LastTickedAction {
        set {
            lastTickedAction = ((BLBehaviourLibrary.ActionType)value);
            lastTicked = ((int)(lastTickedAction));
        }
    }
    
    public override int LastTickedDecorator {
        set {
            lastTickedDecorator = ((BLBehaviourLibrary.DecoratorType)value);
            lastTicked = ((int)(lastTickedDecorator));
        }
    }
    
    public override string Name {
        get {
            return "MOB/WormWander";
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
    
    public override Behave.Runtime.Tree ActiveReferenceTree {
        get {
            return activeReferenceTree;
        }
    }
    
    /// <summary>
    /// Unregisters even for instances built with the parameterless constructor, which never
    /// registered.
    /// </summary>
    ~BTBehaviourLibraryT41() {
        Behave.Debugger.Debugging.Unregister(this);
    }

    /// <summary>
    /// Asks the library for the bytes of tree 41 and passes this instance along.
    /// </summary>
    public override byte[] AssetData { 
        get {
            return BLBehaviourLibrary.TreeAssetData(41, this);
        }
    }
    
    /// <summary>
    /// The debug breaks in the TickN methods set this to false on whichever tree is passed as
    /// sender.
    /// </summary>
    public override bool Plugged {
        get {
            return m_Plugged;
        }
        set {
            m_Plugged = value;
        }
    }

    /// <summary>
    /// Forward delegates, three per leaf id: the AIF and DIF ones run on a leaf's first tick, ATF
    /// and DTF on every tick, and ARF and DRF on reset. A null entry makes TickAgent and ResetAgent
    /// fall back to the agent. They are filled through SetInitForward, SetTickForward and
    /// SetResetForward.
    /// </summary>
    Behave.Runtime.TickForward AIFStop = null;
    Behave.Runtime.TickForward ATFStop = null;
    Behave.Runtime.ResetForward ARFStop = null;
    Behave.Runtime.TickForward AIFWait = null;
    Behave.Runtime.TickForward ATFWait = null;
    Behave.Runtime.ResetForward ARFWait = null;
    Behave.Runtime.TickForward AIFStartAnimation = null;
    Behave.Runtime.TickForward ATFStartAnimation = null;
    Behave.Runtime.ResetForward ARFStartAnimation = null;
    Behave.Runtime.TickForward AIFWalkRandomDir = null;
    Behave.Runtime.TickForward ATFWalkRandomDir = null;
    Behave.Runtime.ResetForward ARFWalkRandomDir = null;
    Behave.Runtime.TickForward DIFDuration = null;
    Behave.Runtime.TickForward DTFDuration = null;
    Behave.Runtime.ResetForward DRFDuration = null;

    /// <summary>
    /// Records the node being entered and clears activeReferenceTree; the debugger is told only
    /// when this instance registered with it.
    /// </summary>
    private void SetActiveComponent(int id) {
        activeComponent = id;
        activeReferenceTree = null;
        if (m_DidRegisterDebug) {
            Behave.Debugger.Debugging.Update(this);
        }
    }

    /// <summary>
    /// Entry point for one evaluation step. Agent and data are readable through ActiveAgent and
    /// ActiveData only while Tick0 runs. A Reset called during that evaluation is only recorded and
    /// runs here after the fields have been cleared, so the caller gets this tick's result while
    /// node state is already reset for the next tick.
    /// </summary>
    public override Behave.Runtime.BehaveResult Tick(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
        tickActive = true;
        activeAgent = agent;
        activeData = data;
        // Timestamp of this tick, taken from the runtime's clock before evaluation.
        lastTickTime = Behave.Runtime.Resources.Time;
        Behave.Runtime.BehaveResult eval = Tick0(sender);
        activeData = null;
        activeAgent = null;
        tickActive = false;
        // Uses the same agent, sender and data as this tick; tickActive is already false, so Reset
        // runs now rather than deferring again.
        if (resetRequest) {
            Reset(agent, sender, data);
        }
        return eval;
    }
    
    /// <summary>
    /// Clears all node state from the root down through Reset0 and forgets the last ticked action,
    /// decorator and context. Reset0 only goes into nodes whose rst flag shows they were ticked, so
    /// each ticked leaf gets one ResetAgent call and untouched leaves get none.
    /// </summary>
    public override void Reset(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
        if (tickActive) {
            resetRequest = true;
            return;
        }
        // Cleared first so a later Tick does not run the reset again.
        resetRequest = false;
        activeAgent = agent;
        activeData = data;
        Reset0(sender);
        activeData = null;
        activeAgent = null;
        lastTickedAction = BLBehaviourLibrary.ActionType.Unknown;
        lastTickedDecorator = BLBehaviourLibrary.DecoratorType.Unknown;
        activeContext = BLBehaviourLibrary.ContextType.Unknown;
    }

    /// <summary>
    /// Runs one leaf for the given id, with stringParameter and floatParameter readable through the
    /// Active properties during the call. When init is true the init step runs first, and a Failure
    /// from it ends the call with Failure without ticking. If there is neither an init forward nor
    /// a BABehaviourLibrary_BehaviourImpl agent, the init step is skipped. The tick step then uses,
    /// in this order, a registered tick forward, the BABehaviourLibrary_BehaviourImpl method for
    /// that id, or the agent's generic Tick. Unknown ids log an error and fail.
    /// </summary>
    public override Behave.Runtime.BehaveResult TickAgent(int id, bool init, Behave.Runtime.Tree sender, string stringParameter, float floatParameter) {
        Behave.Runtime.BehaveResult eval = Behave.Runtime.BehaveResult.Success;
        activeID = id;
        this.init = init;
        activeStringParameter = stringParameter;
        activeFloatParameter = floatParameter;
        // These ids match the leaf methods and the names given to ReflectForwards: 21
        // StartAnimation, 23 Stop, 26 Wait, 27 WalkRandomDir and 29 Duration.
        switch (id) {
            case 23 : {
                if (init) {
                    if (AIFStop != null) {
                        // A Failure from the init forward breaks out of the switch before the tick
                        // step, so the tick forward is not called on this pass; every case follows
                        // the same pattern.
                        if (AIFStop(sender) == Behave.Runtime.BehaveResult.Failure) {
                            eval = Behave.Runtime.BehaveResult.Failure;
                            break;
                        }
                    }
                    else if ((sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) && (((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitStopAction(sender) == Behave.Runtime.BehaveResult.Failure)) {
                        eval = Behave.Runtime.BehaveResult.Failure;
                        break;
                    }
                }
                // The tick step runs on every call, including right after a successful init step.
                if (ATFStop != null) {
                    eval = ATFStop(sender);
                }
                else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
                    eval = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickStopAction(sender);
                }
                else {
                    // Last fallback, for agents of any other type; it receives only the sender and
                    // no id.
                    eval = sender.ActiveAgent.Tick(sender);
                }
                break;
            }
            case 26 : {
                if (init) {
                    if (AIFWait != null) {
                        if (AIFWait(sender) == Behave.Runtime.BehaveResult.Failure) {
                            eval = Behave.Runtime.BehaveResult.Failure;
                            break;
                        }
                    }
                    else if ((sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) && (((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitWaitAction(sender) == Behave.Runtime.BehaveResult.Failure)) {
                        eval = Behave.Runtime.BehaveResult.Failure;
                        break;
                    }
                }
                if (ATFWait != null) {
                    eval = ATFWait(sender);
                }
                else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
                    eval = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickWaitAction(sender);
                }
                else {
                    eval = sender.ActiveAgent.Tick(sender);
                }
                break;
            }
            case 21 : {
                if (init) {
                    if (AIFStartAnimation != null) {
                        if (AIFStartAnimation(sender) == Behave.Runtime.BehaveResult.Failure) {
                            eval = Behave.Runtime.BehaveResult.Failure;
                            break;
                        }
                    }
                    else if ((sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) && (((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitStartAnimationAction(sender) == Behave.Runtime.BehaveResult.Failure)) {
                        eval = Behave.Runtime.BehaveResult.Failure;
                        break;
                    }
                }
                if (ATFStartAnimation != null) {
                    eval = ATFStartAnimation(sender);
                }
                else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
                    eval = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickStartAnimationAction(sender);
                }
                else {
                    eval = sender.ActiveAgent.Tick(sender);
                }
                break;
            }
            case 27 : {
                if (init) {
                    if (AIFWalkRandomDir != null) {
                        if (AIFWalkRandomDir(sender) == Behave.Runtime.BehaveResult.Failure) {
                            eval = Behave.Runtime.BehaveResult.Failure;
                            break;
                        }
                    }
                    else if ((sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) && (((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitWalkRandomDirAction(sender) == Behave.Runtime.BehaveResult.Failure)) {
                        eval = Behave.Runtime.BehaveResult.Failure;
                        break;
                    }
                }
                if (ATFWalkRandomDir != null) {
                    eval = ATFWalkRandomDir(sender);
                }
                else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
                    eval = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickWalkRandomDirAction(sender);
                }
                else {
                    eval = sender.ActiveAgent.Tick(sender);
                }
                break;
            }
            // The only decorator id. It follows the same init, tick and fallback order as the
            // actions, and Tick7 decides what its result means.
            case 29 : {
                if (init) {
                    if (DIFDuration != null) {
                        if (DIFDuration(sender) == Behave.Runtime.BehaveResult.Failure) {
                            eval = Behave.Runtime.BehaveResult.Failure;
                            break;
                        }
                    }
                    else if ((sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) && (((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitDurationDecorator(sender) == Behave.Runtime.BehaveResult.Failure)) {
                        eval = Behave.Runtime.BehaveResult.Failure;
                        break;
                    }
                }
                if (DTFDuration != null) {
                    eval = DTFDuration(sender);
                }
                else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
                    eval = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickDurationDecorator(sender);
                }
                else {
                    eval = sender.ActiveAgent.Tick(sender);
                }
                break;
            }
            default : {
                Behave.Runtime.Resources.LogError("Tree evaluation error: Invalid ID: " + id);
                eval = Behave.Runtime.BehaveResult.Failure;
                break;
            }
        }
        // From here on, ActiveStringParameter and ActiveFloatParameter read empty and 0 until the
        // next call.
        activeID = -1;
        activeStringParameter = string.Empty;
        activeFloatParameter = 0f;
        // For ids that IsAction accepts, a debugger override registered under the action's enum
        // name replaces whatever the agent returned; the agent's tick has still run. A Failure
        // from an init step can be replaced the same way.
        if (BLBehaviourLibrary.IsAction(id)) {
            string action = ((BLBehaviourLibrary.ActionType)id).ToString();
            if (Behave.Debugger.Debugging.HasOverride(sender, action)) {
                eval = Behave.Debugger.Debugging.GetOverride(sender, action);
            }
        }
        return eval;
    }
    
    /// <summary>
    /// Resets one leaf. A registered reset forward takes the place of both the
    /// BABehaviourLibrary_BehaviourImpl method and the generic agent Reset, and the method returns
    /// at once. Without a forward, a BABehaviourLibrary_BehaviourImpl agent gets its own reset and
    /// then the generic Reset, like every other agent. Unknown ids are not reported and get only
    /// the generic Reset.
    /// </summary>
    public override void ResetAgent(int id, Behave.Runtime.Tree sender, string stringParameter, float floatParameter) {
        activeID = id;
        activeStringParameter = stringParameter;
        activeFloatParameter = floatParameter;
        switch (id) {
            case 23 : {
                if (ARFStop != null) {
                    ARFStop(sender);
                    // activeID is cleared before the early return, which skips the generic Reset
                    // below.
                    activeID = -1;
                    return;
                }
                else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
                    ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetStopAction(sender);
                }
                break;
            }
            case 26 : {
                if (ARFWait != null) {
                    ARFWait(sender);
                    activeID = -1;
                    return;
                }
                else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
                    ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetWaitAction(sender);
                }
                break;
            }
            case 21 : {
                if (ARFStartAnimation != null) {
                    ARFStartAnimation(sender);
                    activeID = -1;
                    return;
                }
                else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
                    ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetStartAnimationAction(sender);
                }
                break;
            }
            case 27 : {
                if (ARFWalkRandomDir != null) {
                    ARFWalkRandomDir(sender);
                    activeID = -1;
                    return;
                }
                else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
                    ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetWalkRandomDirAction(sender);
                }
                break;
            }
            case 29 : {
                if (DRFDuration != null) {
                    DRFDuration(sender);
                    activeID = -1;
                    return;
                }
                else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
                    ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetDurationDecorator(sender);
                }
                break;
            }
        }
        // Reached by BABehaviourLibrary_BehaviourImpl agents after their own reset, by all other
        // agents, and by unknown ids.
        sender.ActiveAgent.Reset(sender);
        activeID = -1;
        activeStringParameter = string.Empty;
        activeFloatParameter = 0f;
    }

    /// <summary>
    /// Stores the delegate for a leaf id and returns true; for any other id it returns false and
    /// leaves all forwards unchanged. Passing null clears the slot, so TickAgent falls back to the
    /// agent again.
    /// </summary>
    public override bool SetInitForward(int id, Behave.Runtime.TickForward init) {
        switch (id) {
            case 23 : {
                AIFStop = init;
                break;
            }
            case 26 : {
                AIFWait = init;
                break;
            }
            case 21 : {
                AIFStartAnimation = init;
                break;
            }
            case 27 : {
                AIFWalkRandomDir = init;
                break;
            }
            case 29 : {
                DIFDuration = init;
                break;
            }
            default : {
                return false;
            }
        }
        return true;
    }
    
    /// <summary>
    /// Same id handling as SetInitForward, for the delegates TickAgent calls on every tick.
    /// </summary>
    public override bool SetTickForward(int id, Behave.Runtime.TickForward tick) {
        switch (id) {
            case 23 : {
                ATFStop = tick;
                break;
            }
            case 26 : {
                ATFWait = tick;
                break;
            }
            case 21 : {
                ATFStartAnimation = tick;
                break;
            }
            case 27 : {
                ATFWalkRandomDir = tick;
                break;
            }
            case 29 : {
                DTFDuration = tick;
                break;
            }
            default : {
                return false;
            }
        }
        return true;
    }
    
    /// <summary>
    /// Same id handling as SetInitForward, for the delegates ResetAgent calls in place of the
    /// agent's reset.
    /// </summary>
    public override bool SetResetForward(int id, Behave.Runtime.ResetForward reset) {
        switch (id) {
            case 23 : {
                ARFStop = reset;
                break;
            }
            case 26 : {
                ARFWait = reset;
                break;
            }
            case 21 : {
                ARFStartAnimation = reset;
                break;
            }
            case 27 : {
                ARFWalkRandomDir = reset;
                break;
            }
            case 29 : {
                DRFDuration = reset;
                break;
            }
            default : {
                return false;
            }
        }
        return true;
    }

    /// <summary>
    /// Does nothing for a null target; otherwise it passes each leaf id with its method name to the
    /// base implementation.
    /// </summary>
    public override void ReflectForwards(object target) {
        if (target != null) {
            base.ReflectForwards(target, 23, "StopAction");
            base.ReflectForwards(target, 26, "WaitAction");
            base.ReflectForwards(target, 21, "StartAnimationAction");
            base.ReflectForwards(target, 27, "WalkRandomDirAction");
            base.ReflectForwards(target, 29, "DurationDecorator");
        }
    }

    /// <summary>
    /// idxN is the index of the child a sequence is on, or, for node 0, the number of the branch
    /// chosen by priority. rstN is set when node N ticks and cleared by ResetN, so a reset only
    /// touches nodes that ran since the previous reset.
    /// </summary>
    private int idx0 = 0;
    private bool rst0 = false;
    private int idx1 = 0;
    private bool rst1 = false;
    private bool rst2 = false;
    private bool rst3 = false;
    private bool rst4 = false;
    private int idx5 = 0;
    private bool rst5 = false;
    private bool rst6 = false;
    private bool rst7 = false;
    private bool rst8 = false;
    private bool rst9 = false;

    /// <summary>
    /// Root priority selector over three branches: node 1 (idle animation then wait), node 4 (taunt
    /// animation) and node 5 (crawl, decorated action 27, then action 23). A branch is chosen only
    /// when init0 is true. A branch that returns Running keeps being ticked on later calls without
    /// a new selection until it finishes. The branch's Success or Failure is returned unchanged and
    /// resets the whole tree.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick0(Behave.Runtime.Tree sender) {
        rst0 = true;
        SetActiveComponent(0);
        // Debug break: if the sender was plugged, it is unplugged and Running is returned before
        // any selection or child tick; if it was already unplugged, evaluation goes on. The same
        // pattern opens every TickN method.
        if (Behave.Debugger.Debugging.ShouldBreak(this, 0)) {
            bool makePlugged = sender.Plugged;
            sender.Plugged = false;
            if (makePlugged) {
                return BehaveResult.Running;
            }
        }
        if (init0) {
            // The agent's answer is cast to PriorityType. Unknown or any value other than the
            // three outputs fails the tick without ticking a branch. For example, PriorityOutput2
            // stores 4, so this tick and any later Running ticks go to Tick4.
            switch ((BLBehaviourLibrary.PriorityType)sender.ActiveAgent.SelectTopPriority(sender, new int[] {0, 1, 2, 0, 1, 2})) {
                case BLBehaviourLibrary.PriorityType.PriorityOutput1 : {
                    idx0 = 1;
                    break;
                }
                case BLBehaviourLibrary.PriorityType.PriorityOutput2 : {
                    idx0 = 4;
                    break;
                }
                case BLBehaviourLibrary.PriorityType.PriorityOutput3 : {
                    idx0 = 5;
                    break;
                }
                case BLBehaviourLibrary.PriorityType.Unknown : {
                    return BehaveResult.Failure;
                }
                default : {
                    return BehaveResult.Failure;
                }
            }
        }
        BehaveResult eval = Behave.Runtime.BehaveResult.Failure;
        switch (idx0) {
            case 1 : {
                eval = Tick1(sender);
                break;
            }
            case 4 : {
                eval = Tick4(sender);
                break;
            }
            case 5 : {
                eval = Tick5(sender);
                break;
            }
        }
        switch (eval) {
            case BehaveResult.Success : {
                Reset0(sender);
                return BehaveResult.Success;
            }
            case BehaveResult.Failure : {
                Reset0(sender);
                return BehaveResult.Failure;
            }
            // init0 is cleared only here, which keeps the chosen branch until it finishes or the
            // tree is reset.
            case BehaveResult.Running : {
                init0 = false;
                return BehaveResult.Running;
            }
        }
        return Behave.Runtime.BehaveResult.Failure;
    }

    /// <summary>
    /// Restores selection and resets all three branches; each ResetN returns at once if its node
    /// was not ticked since the last reset.
    /// </summary>
    private void Reset0(Behave.Runtime.Tree sender) {
        if (!rst0) {
            return;
        }
        init0 = true;
        idx0 = 0;
        Reset1(sender);
        Reset4(sender);
        Reset5(sender);
        rst0 = false;
    }

    /// <summary>
    /// Sequence of node 2, then node 3. When node 2 succeeds, idx1 goes from 0 to 1 and the method
    /// calls itself, so node 3 starts in the same tick. When node 3 succeeds, idx1 reaches 2 and
    /// the sequence resets and succeeds. A Failure from either child resets the sequence and fails
    /// it.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick1(Behave.Runtime.Tree sender) {
        rst1 = true;
        SetActiveComponent(1);
        if (Behave.Debugger.Debugging.ShouldBreak(this, 1)) {
            bool makePlugged = sender.Plugged;
            sender.Plugged = false;
            if (makePlugged) {
                return BehaveResult.Running;
            }
        }
        BehaveResult eval = Behave.Runtime.BehaveResult.Failure;
        switch (idx1) {
            case 0 : {
                eval = Tick2(sender);
                break;
            }
            case 1 : {
                eval = Tick3(sender);
                break;
            }
            // An index outside 0 and 1 is treated as already finished.
            default : {
                Reset1(sender);
                return BehaveResult.Success;
            }
        }
        switch (eval) {
            case BehaveResult.Success : {
                ++idx1;
                if (idx1 >= 2) {
                    Reset1(sender);
                    return BehaveResult.Success;
                }
                else {
                    // idx1 - 1 is the child that just succeeded; after node 2 it is 0, so the
                    // recursive call ticks node 3 at once.
                    switch (idx1 - 1) {
                        case 0 : {
                            return Tick1(sender);
                        }
                        default : {
                            return BehaveResult.Running;
                        }
                    }
                }
            }
            case BehaveResult.Failure : {
                Reset1(sender);
                return BehaveResult.Failure;
            }
        }
        // Reached when the current child returned Running; idx1 is kept, so the same child
        // continues on the next tick.
        return BehaveResult.Running;
    }

    private void Reset1(Behave.Runtime.Tree sender) {
        if (!rst1) {
            return;
        }
        idx1 = 0;
        Reset2(sender);
        Reset3(sender);
        rst1 = false;
    }

    /// <summary>
    /// Leaf for action 21 with "idle". init2 is passed as the init flag and then stays false only
    /// while the action is Running, so the init step runs on the first tick and again after any
    /// finish or reset.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick2(Behave.Runtime.Tree sender) {
        rst2 = true;
        SetActiveComponent(2);
        if (Behave.Debugger.Debugging.ShouldBreak(this, 2)) {
            bool makePlugged = sender.Plugged;
            sender.Plugged = false;
            if (makePlugged) {
                return BehaveResult.Running;
            }
        }
        BehaveResult eval = sender.TickAgent(21, init2, sender, "idle", 0f);
        // Set on sender after the call, so it records this leaf's id whatever the result was.
        sender.LastTickedAction = 21;
        init2 = (eval != BehaveResult.Running);
        switch (eval) {
            case BehaveResult.Success : {
                Reset2(sender);
                return BehaveResult.Success;
            }
            case BehaveResult.Failure : {
                Reset2(sender);
                return BehaveResult.Failure;
            }
        }
        return BehaveResult.Running;
    }

    /// <summary>
    /// Nodes 2, 4 and 6 all use action 21 with different strings; each one resets it with its own
    /// string, and only if that node was ticked.
    /// </summary>
    private void Reset2(Behave.Runtime.Tree sender) {
        if (!rst2) {
            return;
        }
        init2 = true;
        sender.ResetAgent(21, sender, "idle", 0f);
        rst2 = false;
    }

    /// <summary>
    /// Leaf for action 26 with float 1; its init handling is the same as node 2.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick3(Behave.Runtime.Tree sender) {
        rst3 = true;
        SetActiveComponent(3);
        if (Behave.Debugger.Debugging.ShouldBreak(this, 3)) {
            bool makePlugged = sender.Plugged;
            sender.Plugged = false;
            if (makePlugged) {
                return BehaveResult.Running;
            }
        }
        BehaveResult eval = sender.TickAgent(26, init3, sender, string.Empty, 1f);
        sender.LastTickedAction = 26;
        init3 = (eval != BehaveResult.Running);
        switch (eval) {
            case BehaveResult.Success : {
                Reset3(sender);
                return BehaveResult.Success;
            }
            case BehaveResult.Failure : {
                Reset3(sender);
                return BehaveResult.Failure;
            }
        }
        return BehaveResult.Running;
    }

    private void Reset3(Behave.Runtime.Tree sender) {
        if (!rst3) {
            return;
        }
        init3 = true;
        sender.ResetAgent(26, sender, string.Empty, 1f);
        rst3 = false;
    }

    /// <summary>
    /// Only node of the second priority branch: action 21 with "taunt", whose result becomes the
    /// branch's result.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick4(Behave.Runtime.Tree sender) {
        rst4 = true;
        SetActiveComponent(4);
        if (Behave.Debugger.Debugging.ShouldBreak(this, 4)) {
            bool makePlugged = sender.Plugged;
            sender.Plugged = false;
            if (makePlugged) {
                return BehaveResult.Running;
            }
        }
        BehaveResult eval = sender.TickAgent(21, init4, sender, "taunt", 0f);
        sender.LastTickedAction = 21;
        init4 = (eval != BehaveResult.Running);
        switch (eval) {
            case BehaveResult.Success : {
                Reset4(sender);
                return BehaveResult.Success;
            }
            case BehaveResult.Failure : {
                Reset4(sender);
                return BehaveResult.Failure;
            }
        }
        return BehaveResult.Running;
    }

    private void Reset4(Behave.Runtime.Tree sender) {
        if (!rst4) {
            return;
        }
        init4 = true;
        sender.ResetAgent(21, sender, "taunt", 0f);
        rst4 = false;
    }

    /// <summary>
    /// Sequence of nodes 6, 7 and 9. Unlike node 1, a child that succeeds does not start the next
    /// child in the same tick: the index moves on and Running is returned, so the sequence takes at
    /// least three ticks. Example: on tick 1 node 6 succeeds, idx5 becomes 1 and Running is
    /// returned; tick 2 enters node 7; once node 9 succeeds, idx5 reaches 3 and the sequence
    /// succeeds.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick5(Behave.Runtime.Tree sender) {
        rst5 = true;
        SetActiveComponent(5);
        if (Behave.Debugger.Debugging.ShouldBreak(this, 5)) {
            bool makePlugged = sender.Plugged;
            sender.Plugged = false;
            if (makePlugged) {
                return BehaveResult.Running;
            }
        }
        BehaveResult eval = Behave.Runtime.BehaveResult.Failure;
        switch (idx5) {
            case 0 : {
                eval = Tick6(sender);
                break;
            }
            case 1 : {
                eval = Tick7(sender);
                break;
            }
            case 2 : {
                eval = Tick9(sender);
                break;
            }
            // An index of 3 or more counts as already finished.
            default : {
                Reset5(sender);
                return BehaveResult.Success;
            }
        }
        switch (eval) {
            case BehaveResult.Success : {
                ++idx5;
                if (idx5 >= 3) {
                    Reset5(sender);
                    return BehaveResult.Success;
                }
                else {
                    return BehaveResult.Running;
                }
            }
            case BehaveResult.Failure : {
                Reset5(sender);
                return BehaveResult.Failure;
            }
        }
        return BehaveResult.Running;
    }

    /// <summary>
    /// Resets all three children; each one returns at once if it was not ticked.
    /// </summary>
    private void Reset5(Behave.Runtime.Tree sender) {
        if (!rst5) {
            return;
        }
        idx5 = 0;
        Reset6(sender);
        Reset7(sender);
        Reset9(sender);
        rst5 = false;
    }

    /// <summary>
    /// Leaf for action 21 with "crawl", the first step of node 5.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick6(Behave.Runtime.Tree sender) {
        rst6 = true;
        SetActiveComponent(6);
        if (Behave.Debugger.Debugging.ShouldBreak(this, 6)) {
            bool makePlugged = sender.Plugged;
            sender.Plugged = false;
            if (makePlugged) {
                return BehaveResult.Running;
            }
        }
        BehaveResult eval = sender.TickAgent(21, init6, sender, "crawl", 0f);
        sender.LastTickedAction = 21;
        init6 = (eval != BehaveResult.Running);
        switch (eval) {
            case BehaveResult.Success : {
                Reset6(sender);
                return BehaveResult.Success;
            }
            case BehaveResult.Failure : {
                Reset6(sender);
                return BehaveResult.Failure;
            }
        }
        return BehaveResult.Running;
    }

    private void Reset6(Behave.Runtime.Tree sender) {
        if (!rst6) {
            return;
        }
        init6 = true;
        sender.ResetAgent(21, sender, "crawl", 0f);
        rst6 = false;
    }

    /// <summary>
    /// Decorator node: ticks decorator 29 with float 1.5 and combines its result with its one
    /// child, node 8. Decorator Success ticks the child, and the child's result decides the node.
    /// Decorator Failure ends the node with Success without ticking the child. Decorator Running
    /// ticks the child, restarts it whenever it finishes, and keeps the node Running. Example: if
    /// the child succeeds while the decorator still returns Running, node 8 is reset, starts fresh
    /// on the next tick, and node 7 stays Running.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick7(Behave.Runtime.Tree sender) {
        rst7 = true;
        SetActiveComponent(7);
        if (Behave.Debugger.Debugging.ShouldBreak(this, 7)) {
            bool makePlugged = sender.Plugged;
            sender.Plugged = false;
            if (makePlugged) {
                return BehaveResult.Running;
            }
        }
        // init7 is not set from this result as it is in the leaves; it becomes false only on the
        // Running paths below and returns to true in Reset7.
        BehaveResult eval = sender.TickAgent(29, init7, sender, string.Empty, 1.5f);
        // Records the decorator id through LastTickedDecorator rather than LastTickedAction.
        sender.LastTickedDecorator = 29;
        switch (eval) {
            case BehaveResult.Success : {
                switch (Tick8(sender)) {
                    case BehaveResult.Success : {
                        Reset7(sender);
                        return BehaveResult.Success;
                    }
                    case BehaveResult.Failure : {
                        Reset7(sender);
                        return BehaveResult.Failure;
                    }
                    default : {
                        init7 = false;
                        return BehaveResult.Running;
                    }
                }
            }
            // A decorator Failure becomes Success for node 5, so the sequence moves on to node 9.
            case BehaveResult.Failure : {
                Reset7(sender);
                return BehaveResult.Success;
            }
            // Resetting a finished child here means it starts with init true the next time the
            // decorator is Running.
            default : {
                switch (Tick8(sender)) {
                    case BehaveResult.Success :
                    case BehaveResult.Failure : {
                        Reset8(sender);
                        break;
                    }
                }
                init7 = false;
                return BehaveResult.Running;
            }
        }
    }

    /// <summary>
    /// Resets the decorator with its own string and float, then resets the child.
    /// </summary>
    private void Reset7(Behave.Runtime.Tree sender) {
        if (!rst7) {
            return;
        }
        init7 = true;
        sender.ResetAgent(29, sender, string.Empty, 1.5f);
        Reset8(sender);
        rst7 = false;
    }

    /// <summary>
    /// Child of node 7: action 27 with float 1. Its init flag follows the leaf pattern, so once
    /// node 7 resets it on completion, it starts again with init true.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick8(Behave.Runtime.Tree sender) {
        rst8 = true;
        SetActiveComponent(8);
        if (Behave.Debugger.Debugging.ShouldBreak(this, 8)) {
            bool makePlugged = sender.Plugged;
            sender.Plugged = false;
            if (makePlugged) {
                return BehaveResult.Running;
            }
        }
        BehaveResult eval = sender.TickAgent(27, init8, sender, string.Empty, 1f);
        sender.LastTickedAction = 27;
        init8 = (eval != BehaveResult.Running);
        switch (eval) {
            case BehaveResult.Success : {
                Reset8(sender);
                return BehaveResult.Success;
            }
            case BehaveResult.Failure : {
                Reset8(sender);
                return BehaveResult.Failure;
            }
        }
        return BehaveResult.Running;
    }

    private void Reset8(Behave.Runtime.Tree sender) {
        if (!rst8) {
            return;
        }
        init8 = true;
        sender.ResetAgent(27, sender, string.Empty, 1f);
        rst8 = false;
    }

    /// <summary>
    /// Last step of node 5: action 23 with float 0; its Success completes the sequence.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick9(Behave.Runtime.Tree sender) {
        rst9 = true;
        SetActiveComponent(9);
        if (Behave.Debugger.Debugging.ShouldBreak(this, 9)) {
            bool makePlugged = sender.Plugged;
            sender.Plugged = false;
            if (makePlugged) {
                return BehaveResult.Running;
            }
        }
        BehaveResult eval = sender.TickAgent(23, init9, sender, string.Empty, 0f);
        sender.LastTickedAction = 23;
        init9 = (eval != BehaveResult.Running);
        switch (eval) {
            case BehaveResult.Success : {
                Reset9(sender);
                return BehaveResult.Success;
            }
            case BehaveResult.Failure : {
                Reset9(sender);
                return BehaveResult.Failure;
            }
        }
        return BehaveResult.Running;
    }

    /// <summary>
    /// Resets action 23 only if node 9 ran, which happens only after nodes 6 and 7 have succeeded.
    /// </summary>
    private void Reset9(Behave.Runtime.Tree sender) {
        if (!rst9) {
            return;
        }
        init9 = true;
        sender.ResetAgent(23, sender, string.Empty, 0f);
        rst9 = false;
    }
}
