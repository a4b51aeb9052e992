/// <summary>
/// Runs a fixed behaviour tree for an agent. A root priority selector picks one of two sequences:
/// Stop, then one of two StartAnimation idles, then Wait with parameter 5; or a walk
/// StartAnimation, then a Duration decorator around WalkRandomDir, then Stop. Tick stores the agent
/// and data and descends through Tick0 and the numbered TickN methods. Each TickN/ResetN pair keeps
/// its node's progress in idx, init and rst fields, so a Running node resumes on the next tick.
/// Leaves call sender.TickAgent with a library ID, which runs delegates registered through the
/// Set*Forward methods or ReflectForwards, and otherwise the agent's own Tick.
/// </summary>
public class BTBehaviourLibraryNPCT48 : Behave.Runtime.Tree {
    /// <summary>
    /// Set from the leaf's float argument when TickAgent or ResetAgent starts, and exposed through
    /// ActiveFloatParameter while that call runs; TickAgent sets it back to 0 when it finishes.
    /// </summary>
    private float activeFloatParameter;
    /// <summary>
    /// Agent and data of the Tick or Reset in progress; both calls set them to null again when they
    /// finish.
    /// </summary>
    private Behave.Runtime.IAgent activeAgent;
    private object activeData;
    private Behave.Runtime.Tree activeReferenceTree;
    /// <summary>
    /// Resources.Time recorded at the start of the latest Tick.
    /// </summary>
    private float lastTickTime;
    /// <summary>
    /// Integer ID from LastTickedAction or LastTickedDecorator; both setters write here, so it
    /// holds whichever was reported last.
    /// </summary>
    private int lastTicked;
    /// <summary>
    /// True only while Tick is inside Tick0; Reset checks it to defer itself.
    /// </summary>
    private bool tickActive;
    /// <summary>
    /// Set when Reset is called during a Tick; Tick carries out the reset after Tick0 returns.
    /// </summary>
    private bool resetRequest;
    /// <summary>
    /// Init flag passed to the most recent TickAgent call.
    /// </summary>
    private bool init;
    /// <summary>
    /// Per-ID delegate slots: AIF* runs first on a leaf's init tick, ATF* takes the place of the
    /// agent's Tick, and ARF* takes the place of the agent's Reset; a null slot makes TickAgent or
    /// ResetAgent fall back to the agent.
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
    /// <summary>
    /// Same three slots for the Duration decorator, ID 15.
    /// </summary>
    private Behave.Runtime.TickForward DIFDuration;
    private Behave.Runtime.TickForward DTFDuration;
    private Behave.Runtime.ResetForward DRFDuration;
    /// <summary>
    /// Child chosen by the root selector, 1 or 7; Reset0 sets it back to 0.
    /// </summary>
    private int idx0;
    /// <summary>
    /// rstN becomes true once node N is ticked and false after ResetN runs; ResetN returns at once
    /// while it is false, so resetting a parent never calls ResetAgent on children that were not
    /// started since their last reset.
    /// </summary>
    private bool rst0;
    /// <summary>
    /// Position in the first sequence: 0 Stop, 1 idle selector, 2 Wait.
    /// </summary>
    private int idx1;
    private bool rst1;
    private bool rst2 = false;
    /// <summary>
    /// Child chosen by the idle selector, 4 or 5; Reset3 sets it back to 0.
    /// </summary>
    private int idx3;
    private bool rst3;
    private bool rst4 = false;
    private bool rst5 = false;
    private bool rst6 = false;
    /// <summary>
    /// Position in the second sequence: 0 walk animation, 1 Duration decorator, 2 Stop.
    /// </summary>
    private int idx7;
    private bool rst7;
    private bool rst8 = false;
    private bool rst9;
    private bool rst10;
    private bool rst11 = false;
    /// <summary>
    /// Repeats the field initialisers, then initialises the runtime core and the base tree for the
    /// agent; with reflectAgent true, the agent itself is passed to ReflectForwards.
    /// </summary>
    internal BTBehaviourLibraryNPCT48(Behave.Runtime.IAgent agent, bool reflectAgent)
    {
        {
            this.activeComponent = -1;
            this.activeID = -1;
            this.activeStringParameter = string.Empty;
            this.activeContext = BLBehaviourLibraryNPC.ContextType.Unknown;
            this.lastTickedAction = BLBehaviourLibraryNPC.ActionType.Unknown;
            this.lastTickedDecorator = BLBehaviourLibraryNPC.DecoratorType.Unknown;
            this.init0 = true;
            this.init2 = true;
            this.init3 = true;
            this.init4 = true;
            this.init5 = true;
            this.init6 = true;
            this.init8 = true;
            this.init9 = true;
            this.init10 = true;
            this.init11 = true;
        }
        Behave.Runtime.Core.Init();
        base.Init(agent);
        if (reflectAgent == true)
        {
            this.ReflectForwards(agent);
        }
    }

    /// <summary>
    /// Constructor that passes true for reflectAgent.
    /// </summary>
    internal BTBehaviourLibraryNPCT48(Behave.Runtime.IAgent agent) :
        this(agent, true) {
    }
    /// <summary>
    /// Node number last entered by a TickN method, -1 before any tick.
    /// </summary>
    private int activeComponent = -1;
    /// <summary>
    /// Library ID being handled by TickAgent or ResetAgent, -1 otherwise.
    /// </summary>
    private int activeID = -1;
    private string activeStringParameter = string.Empty;
    private BLBehaviourLibraryNPC.ContextType activeContext = BLBehaviourLibraryNPC.ContextType.Unknown;
    private BLBehaviourLibraryNPC.ActionType lastTickedAction = BLBehaviourLibraryNPC.ActionType.Unknown;
    private BLBehaviourLibraryNPC.DecoratorType lastTickedDecorator = BLBehaviourLibraryNPC.DecoratorType.Unknown;
    /// <summary>
    /// initN is true when node N must start fresh: a selector then picks a child again, and a leaf
    /// passes init=true to TickAgent; it turns false while the node is Running.
    /// </summary>
    private bool init0 = true;
    private bool init2 = true;
    private bool init3 = true;
    private bool init4 = true;
    private bool init5 = true;
    private bool init6 = true;
    private bool init8 = true;
    private bool init9 = true;
    private bool init10 = true;
    private bool init11 = true;
    /// <summary>
    /// Only initialises the runtime core; base.Init and ReflectForwards are not called on this
    /// path.
    /// </summary>
    internal BTBehaviourLibraryNPCT48() {
        Behave.Runtime.Core.Init();
    }
    /// <summary>
    /// Reports ActionType as the enum that names this library's action IDs.
    /// </summary>
    public override System.Type LibraryActions {
        get {
            return typeof(BLBehaviourLibraryNPC.ActionType);
        }
    }
    /// <summary>
    /// Write-only; the int is stored as a ContextType, and Reset puts it back to Unknown.
    /// </summary>
    public override int ActiveContext {
        set {
            this.activeContext = ((BLBehaviourLibraryNPC.ContextType)(value));
        }
    }
    /// <summary>
    /// Fixed frequency value of 3 reported to the runtime.
    /// </summary>
    public override float Frequency {
        get {
            return 3F;
        }
    }
    public override string ActiveStringParameter {
        get {
            return this.activeStringParameter;
        }
    }
    public override float ActiveFloatParameter {
        get {
            return this.activeFloatParameter;
        }
    }
    public override Behave.Runtime.IAgent ActiveAgent {
        get {
            return this.activeAgent;
        }
    }
    public override object ActiveData {
        get {
            return this.activeData;
        }
    }
    /// <summary>
    /// Write-only; leaves call it right after TickAgent with their action ID, and it also updates
    /// lastTicked.
    /// </summary>
    public override int LastTickedAction {
        set {
            this.lastTickedAction = ((BLBehaviourLibraryNPC.ActionType)(value));
            this.lastTicked = ((int)(this.lastTickedAction));
        }
    }
    public override int LastTickedDecorator {
        set {
            this.lastTickedDecorator = ((BLBehaviourLibraryNPC.DecoratorType)(value));
            this.lastTicked = ((int)(this.lastTickedDecorator));
        }
    }
    public override string Name {
        get {
            return "NPC/ThiefWander";
        }
    }
    public override string ToString() {
        return this.Name;
    }
    public override int ActiveComponent {
        get {
            return this.activeComponent;
        }
    }
    public override Behave.Runtime.Tree ActiveReferenceTree {
        get {
            return this.activeReferenceTree;
        }
    }
    public override byte[] AssetData {
        get {
            return null;
        }
    }
    /// <summary>
    /// Getter returns true; the setter discards the value.
    /// </summary>
    public override bool Plugged {
        get {
            return true;
        }
        set {
        }
    }
    /// <summary>
    /// Records the node now being ticked and clears the reference tree.
    /// </summary>
    private void SetActiveComponent(int id) {
        this.activeComponent = id;
        this.activeReferenceTree = null;
    }
    /// <summary>
    /// Entry point for one evaluation. The agent and data are held only while Tick0 runs, and the
    /// result comes straight from the root selector.
    /// </summary>
    public override Behave.Runtime.BehaveResult Tick(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
        this.tickActive = true;
        this.activeAgent = agent;
        this.activeData = data;
        this.lastTickTime = Behave.Runtime.Resources.Time;
        Behave.Runtime.BehaveResult result = this.Tick0(sender);
        this.activeData = null;
        this.activeAgent = null;
        this.tickActive = false;
        // A Reset made while Tick0 ran only set resetRequest; it is carried out here once
        // tickActive is false, so node state is not cleared in the middle of the walk.
        if (this.resetRequest == true) {
            this.Reset(agent, sender, data);
        }
        return result;
    }
    /// <summary>
    /// Resets the whole tree through Reset0, then clears the last ticked action, the last ticked
    /// decorator and the context.
    /// </summary>
    public override void Reset(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
        // Inside a tick the reset is only recorded; Tick runs it after Tick0 returns.
        if (this.tickActive == true) {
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
    /// Runs one leaf or decorator by library ID. Example with id 12 and init true: if AIFWait
    /// exists and returns Running, the result is Running and ATFWait is skipped this tick. If it
    /// returns anything else, ATFWait runs in the same call, or the agent's Tick runs when ATFWait
    /// is null.
    /// </summary>
    public override Behave.Runtime.BehaveResult TickAgent(int id, bool init, Behave.Runtime.Tree sender, string stringParameter, float floatParameter) {
        Behave.Runtime.BehaveResult result = Behave.Runtime.BehaveResult.Success;
        // The ID, string and float parameter are visible through the Active* properties only while
        // the dispatch runs; they are cleared before returning.
        this.activeID = id;
        this.init = init;
        this.activeStringParameter = stringParameter;
        this.activeFloatParameter = floatParameter;
        int _l = id;
        if ((_l == 11)) {
            if (((init == true) && ((this.AIFStop != null) && (this.AIFStop(sender) == Behave.Runtime.BehaveResult.Running)))) {
                result = Behave.Runtime.BehaveResult.Running;
            }
            else {
                if ((this.ATFStop != null)) {
                    result = this.ATFStop(sender);
                }
                else {
                    result = sender.ActiveAgent.Tick(sender);
                }
            }
        }
        else {
            if ((_l == 10)) {
                if (((init == true) && ((this.AIFStartAnimation != null) && (this.AIFStartAnimation(sender) == Behave.Runtime.BehaveResult.Running)))) {
                    result = Behave.Runtime.BehaveResult.Running;
                }
                else {
                    if ((this.ATFStartAnimation != null)) {
                        result = this.ATFStartAnimation(sender);
                    }
                    else {
                        result = sender.ActiveAgent.Tick(sender);
                    }
                }
            }
            else {
                if ((_l == 12)) {
                    if (((init == true) && ((this.AIFWait != null) && (this.AIFWait(sender) == Behave.Runtime.BehaveResult.Running)))) {
                        result = Behave.Runtime.BehaveResult.Running;
                    }
                    else {
                        if ((this.ATFWait != null)) {
                            result = this.ATFWait(sender);
                        }
                        else {
                            result = sender.ActiveAgent.Tick(sender);
                        }
                    }
                }
                else {
                    if ((_l == 13)) {
                        if (((init == true) && ((this.AIFWalkRandomDir != null) && (this.AIFWalkRandomDir(sender) == Behave.Runtime.BehaveResult.Running)))) {
                            result = Behave.Runtime.BehaveResult.Running;
                        }
                        else {
                            if ((this.ATFWalkRandomDir != null)) {
                                result = this.ATFWalkRandomDir(sender);
                            }
                            else {
                                result = sender.ActiveAgent.Tick(sender);
                            }
                        }
                    }
                    else {
                        if ((_l == 15)) {
                            if (((init == true) && ((this.DIFDuration != null) && (this.DIFDuration(sender) == Behave.Runtime.BehaveResult.Running)))) {
                                result = Behave.Runtime.BehaveResult.Running;
                            }
                            else {
                                if ((this.DTFDuration != null)) {
                                    result = this.DTFDuration(sender);
                                }
                                else {
                                    result = sender.ActiveAgent.Tick(sender);
                                }
                            }
                        }
                        else {
                            // Any ID other than 10, 11, 12, 13 or 15 is logged and fails the node.
                            Behave.Runtime.Resources.LogError(("Tree evaluation error: Invalid ID: " + id));
                            result = Behave.Runtime.BehaveResult.Failure;
                        }
                    }
                }
            }
        }
        this.activeID = -1;
        this.activeStringParameter = string.Empty;
        this.activeFloatParameter = 0F;
        return result;
    }
    /// <summary>
    /// Resets one leaf or decorator by ID. A registered ARF* or DRF* delegate takes the place of
    /// the agent's Reset and returns early.
    /// </summary>
    public override void ResetAgent(int id, Behave.Runtime.Tree sender, string stringParameter, float floatParameter) {
        this.activeID = id;
        this.activeStringParameter = stringParameter;
        this.activeFloatParameter = floatParameter;
        int _l = id;
        if ((_l == 11)) {
            if ((this.ARFStop != null)) {
                this.ARFStop(sender);
                this.activeID = -1;
                return;
            }
        }
        else {
            if ((_l == 10)) {
                if ((this.ARFStartAnimation != null)) {
                    this.ARFStartAnimation(sender);
                    this.activeID = -1;
                    return;
                }
            }
            else {
                if ((_l == 12)) {
                    if ((this.ARFWait != null)) {
                        this.ARFWait(sender);
                        this.activeID = -1;
                        return;
                    }
                }
                else {
                    if ((_l == 13)) {
                        if ((this.ARFWalkRandomDir != null)) {
                            this.ARFWalkRandomDir(sender);
                            this.activeID = -1;
                            return;
                        }
                    }
                    else {
                        if ((_l == 15)) {
                            if ((this.DRFDuration != null)) {
                                this.DRFDuration(sender);
                                this.activeID = -1;
                                return;
                            }
                        }
                    }
                }
            }
        }
        // Reached when no reset delegate is registered for the ID, including IDs this tree does
        // not handle.
        sender.ActiveAgent.Reset(sender);
        this.activeID = -1;
        this.activeStringParameter = string.Empty;
        this.activeFloatParameter = 0F;
    }
    /// <summary>
    /// Stores the init delegate for an ID; for IDs other than 10–13 and 15 it stores nothing and
    /// returns false. Passing null clears the slot, so TickAgent skips the init step for that ID.
    /// </summary>
    public override bool SetInitForward(int id, Behave.Runtime.TickForward init) {
        int _l = id;
        if ((_l == 11)) {
            this.AIFStop = init;
        }
        else {
            if ((_l == 10)) {
                this.AIFStartAnimation = init;
            }
            else {
                if ((_l == 12)) {
                    this.AIFWait = init;
                }
                else {
                    if ((_l == 13)) {
                        this.AIFWalkRandomDir = init;
                    }
                    else {
                        if ((_l == 15)) {
                            this.DIFDuration = init;
                        }
                        else {
                            return false;
                        }
                    }
                }
            }
        }
        return true;
    }
    /// <summary>
    /// Stores the tick delegate; with null, TickAgent falls back to the agent's Tick for that ID.
    /// </summary>
    public override bool SetTickForward(int id, Behave.Runtime.TickForward tick) {
        int _l = id;
        if ((_l == 11)) {
            this.ATFStop = tick;
        }
        else {
            if ((_l == 10)) {
                this.ATFStartAnimation = tick;
            }
            else {
                if ((_l == 12)) {
                    this.ATFWait = tick;
                }
                else {
                    if ((_l == 13)) {
                        this.ATFWalkRandomDir = tick;
                    }
                    else {
                        if ((_l == 15)) {
                            this.DTFDuration = tick;
                        }
                        else {
                            return false;
                        }
                    }
                }
            }
        }
        return true;
    }
    /// <summary>
    /// Stores the reset delegate; with null, ResetAgent falls back to the agent's Reset for that
    /// ID.
    /// </summary>
    public override bool SetResetForward(int id, Behave.Runtime.ResetForward reset) {
        int _l = id;
        if ((_l == 11)) {
            this.ARFStop = reset;
        }
        else {
            if ((_l == 10)) {
                this.ARFStartAnimation = reset;
            }
            else {
                if ((_l == 12)) {
                    this.ARFWait = reset;
                }
                else {
                    if ((_l == 13)) {
                        this.ARFWalkRandomDir = reset;
                    }
                    else {
                        if ((_l == 15)) {
                            this.DRFDuration = reset;
                        }
                        else {
                            return false;
                        }
                    }
                }
            }
        }
        return true;
    }
    /// <summary>
    /// Passes each of the five library IDs with a name string to the base ReflectForwards overload;
    /// a null target binds nothing.
    /// </summary>
    public override void ReflectForwards(object target) {
        if ((target != null)) {
            this.ReflectForwards(target, 11, "StopAction");
            this.ReflectForwards(target, 10, "StartAnimationAction");
            this.ReflectForwards(target, 12, "WaitAction");
            this.ReflectForwards(target, 13, "WalkRandomDirAction");
            this.ReflectForwards(target, 15, "DurationDecorator");
        }
    }
    /// <summary>
    /// Root priority selector over the sequences at nodes 1 and 7.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick0(Behave.Runtime.Tree sender) {
        this.rst0 = true;
        this.SetActiveComponent(0);
        // A child is chosen only on a fresh start; while the chosen child is Running, init0 stays
        // false and the same child is ticked again without asking the agent.
        if ((this.init0 == true)) {
            // The int from SelectTopPriority is read as a PriorityType: -1 picks node 1, 0 picks
            // node 7, and -2 or any other value fails the root without ticking a child.
            switch (((BLBehaviourLibraryNPC.PriorityType)(sender.ActiveAgent.SelectTopPriority(sender, 0, 1, 0, 2)))) {
                case BLBehaviourLibraryNPC.PriorityType.PriorityOutput1:
                    this.idx0 = 1;
                    break;
                case BLBehaviourLibraryNPC.PriorityType.PriorityOutput2:
                    this.idx0 = 7;
                    break;
                case BLBehaviourLibraryNPC.PriorityType.Unknown:
                    return Behave.Runtime.BehaveResult.Failure;
                default:
                    return Behave.Runtime.BehaveResult.Failure;
            }
        }
        Behave.Runtime.BehaveResult result = Behave.Runtime.BehaveResult.Failure;
        switch (this.idx0) {
            case 1:
                result = this.Tick1(sender);
                break;
            case 7:
                result = this.Tick7(sender);
                break;
        }
        // A finished child ends the selector and resets it, so the next tick selects again.
        switch (result) {
            case Behave.Runtime.BehaveResult.Success:
                this.Reset0(sender);
                return Behave.Runtime.BehaveResult.Success;
            case Behave.Runtime.BehaveResult.Failure:
                this.Reset0(sender);
                return Behave.Runtime.BehaveResult.Failure;
            case Behave.Runtime.BehaveResult.Running:
                this.init0 = false;
                return Behave.Runtime.BehaveResult.Running;
        }
        // Reached only for a result outside the three handled cases.
        return Behave.Runtime.BehaveResult.Failure;
    }
    /// <summary>
    /// Clears the selection and resets both branches; each branch's own rst flag makes the reset a
    /// no-op for the branch that was not ticked.
    /// </summary>
    private void Reset0(Behave.Runtime.Tree sender) {
        if ((this.rst0 == false)) {
            return;
        }
        this.init0 = true;
        this.idx0 = 0;
        this.Reset1(sender);
        this.Reset7(sender);
        this.rst0 = false;
    }
    /// <summary>
    /// Sequence of Stop (node 2), the idle selector (node 3) and Wait (node 6), resumed at idx1.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick1(Behave.Runtime.Tree sender) {
        this.rst1 = true;
        this.SetActiveComponent(1);
        Behave.Runtime.BehaveResult result = Behave.Runtime.BehaveResult.Failure;
        switch (this.idx1) {
            case 0:
                result = this.Tick2(sender);
                break;
            case 1:
                result = this.Tick3(sender);
                break;
            case 2:
                result = this.Tick6(sender);
                break;
            // An idx1 beyond 2 counts as a finished sequence.
            default:
                this.Reset1(sender);
                return Behave.Runtime.BehaveResult.Success;
        }
        switch (result) {
            case Behave.Runtime.BehaveResult.Success:
                // Each success moves to the next child but returns Running, so that child starts
                // on the following tick. Example: Stop succeeds on tick 1, giving idx1 = 1 and
                // Running; the idle selector runs on tick 2; only Wait's success (idx1 = 3)
                // returns Success.
                this.idx1++;
                if ((this.idx1 >= 3)) {
                    this.Reset1(sender);
                    return Behave.Runtime.BehaveResult.Success;
                }
                return Behave.Runtime.BehaveResult.Running;
            case Behave.Runtime.BehaveResult.Failure:
                this.Reset1(sender);
                return Behave.Runtime.BehaveResult.Failure;
        }
        // Child still Running: idx1 stays and the same child resumes next tick.
        return Behave.Runtime.BehaveResult.Running;
    }
    /// <summary>
    /// Returns the sequence to its first child and resets all three children.
    /// </summary>
    private void Reset1(Behave.Runtime.Tree sender) {
        if ((this.rst1 == false)) {
            return;
        }
        this.idx1 = 0;
        this.Reset2(sender);
        this.Reset3(sender);
        this.Reset6(sender);
        this.rst1 = false;
    }
    private Behave.Runtime.BehaveResult Tick2(Behave.Runtime.Tree sender) {
        //Action 2 "Stop" [Stop]
        this.rst2 = true;
        this.SetActiveComponent(2);
        Behave.Runtime.BehaveResult result = sender.TickAgent(11, this.init2, sender, string.Empty, 0F);
        sender.LastTickedAction = 11;
        // init2 becomes false while Running, so later ticks pass init=false and the init delegate
        // does not run again; it returns to true when the leaf finishes or is reset.
        this.init2 = (result != Behave.Runtime.BehaveResult.Running);
        if ((result == Behave.Runtime.BehaveResult.Success)) {
            this.Reset2(sender);
            return Behave.Runtime.BehaveResult.Success;
        }
        if ((result == Behave.Runtime.BehaveResult.Failure)) {
            this.Reset2(sender);
            return Behave.Runtime.BehaveResult.Failure;
        }
        return Behave.Runtime.BehaveResult.Running;
    }
    private void Reset2(Behave.Runtime.Tree sender) {
        if ((this.rst2 == false)) {
            return;
        }
        this.init2 = true;
        // The reset carries the same ID and parameters that were used for ticking.
        sender.ResetAgent(11, sender, string.Empty, 0F);
        this.rst2 = false;
    }
    /// <summary>
    /// Priority selector built like Tick0, but with SelectTopPriority arguments 0, 1, 17, 18: -1
    /// picks node 4 ("idle_1"), 0 picks node 5 ("idle_2"), and anything else fails.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick3(Behave.Runtime.Tree sender) {
        this.rst3 = true;
        this.SetActiveComponent(3);
        if ((this.init3 == true)) {
            switch (((BLBehaviourLibraryNPC.PriorityType)(sender.ActiveAgent.SelectTopPriority(sender, 0, 1, 17, 18)))) {
                case BLBehaviourLibraryNPC.PriorityType.PriorityOutput1:
                    this.idx3 = 4;
                    break;
                case BLBehaviourLibraryNPC.PriorityType.PriorityOutput2:
                    this.idx3 = 5;
                    break;
                case BLBehaviourLibraryNPC.PriorityType.Unknown:
                    return Behave.Runtime.BehaveResult.Failure;
                default:
                    return Behave.Runtime.BehaveResult.Failure;
            }
        }
        Behave.Runtime.BehaveResult result = Behave.Runtime.BehaveResult.Failure;
        switch (this.idx3) {
            case 4:
                result = this.Tick4(sender);
                break;
            case 5:
                result = this.Tick5(sender);
                break;
        }
        switch (result) {
            case Behave.Runtime.BehaveResult.Success:
                this.Reset3(sender);
                return Behave.Runtime.BehaveResult.Success;
            case Behave.Runtime.BehaveResult.Failure:
                this.Reset3(sender);
                return Behave.Runtime.BehaveResult.Failure;
            case Behave.Runtime.BehaveResult.Running:
                // Keeps the chosen animation leaf across ticks while it runs.
                this.init3 = false;
                return Behave.Runtime.BehaveResult.Running;
        }
        return Behave.Runtime.BehaveResult.Failure;
    }
    /// <summary>
    /// Clears the idle choice and resets whichever animation leaf was ticked.
    /// </summary>
    private void Reset3(Behave.Runtime.Tree sender) {
        if ((this.rst3 == false)) {
            return;
        }
        this.init3 = true;
        this.idx3 = 0;
        this.Reset4(sender);
        this.Reset5(sender);
        this.rst3 = false;
    }
    private Behave.Runtime.BehaveResult Tick4(Behave.Runtime.Tree sender) {
        //Action 4 "Idle_1" [StartAnimation]
        this.rst4 = true;
        this.SetActiveComponent(4);
        // The animation name is passed as the string parameter, readable through
        // ActiveStringParameter during the call.
        Behave.Runtime.BehaveResult result = sender.TickAgent(10, this.init4, sender, "idle_1", 0F);
        sender.LastTickedAction = 10;
        this.init4 = (result != Behave.Runtime.BehaveResult.Running);
        if ((result == Behave.Runtime.BehaveResult.Success)) {
            this.Reset4(sender);
            return Behave.Runtime.BehaveResult.Success;
        }
        if ((result == Behave.Runtime.BehaveResult.Failure)) {
            this.Reset4(sender);
            return Behave.Runtime.BehaveResult.Failure;
        }
        return Behave.Runtime.BehaveResult.Running;
    }
    private void Reset4(Behave.Runtime.Tree sender) {
        if ((this.rst4 == false)) {
            return;
        }
        this.init4 = true;
        sender.ResetAgent(10, sender, "idle_1", 0F);
        this.rst4 = false;
    }
    /// <summary>
    /// Same leaf shape as Tick4, differing only in the animation string and its own init5 and rst5
    /// state.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick5(Behave.Runtime.Tree sender) {
        //Action 5 "Idle_2" [StartAnimation]
        this.rst5 = true;
        this.SetActiveComponent(5);
        Behave.Runtime.BehaveResult result = sender.TickAgent(10, this.init5, sender, "idle_2", 0F);
        sender.LastTickedAction = 10;
        this.init5 = (result != Behave.Runtime.BehaveResult.Running);
        if ((result == Behave.Runtime.BehaveResult.Success)) {
            this.Reset5(sender);
            return Behave.Runtime.BehaveResult.Success;
        }
        if ((result == Behave.Runtime.BehaveResult.Failure)) {
            this.Reset5(sender);
            return Behave.Runtime.BehaveResult.Failure;
        }
        return Behave.Runtime.BehaveResult.Running;
    }
    private void Reset5(Behave.Runtime.Tree sender) {
        if ((this.rst5 == false)) {
            return;
        }
        this.init5 = true;
        sender.ResetAgent(10, sender, "idle_2", 0F);
        this.rst5 = false;
    }
    private Behave.Runtime.BehaveResult Tick6(Behave.Runtime.Tree sender) {
        //Action 6 "Wait" [Wait]
        this.rst6 = true;
        this.SetActiveComponent(6);
        // Wait gets 5 as its float parameter, and the same value is passed again on reset.
        Behave.Runtime.BehaveResult result = sender.TickAgent(12, this.init6, sender, string.Empty, 5F);
        sender.LastTickedAction = 12;
        this.init6 = (result != Behave.Runtime.BehaveResult.Running);
        if ((result == Behave.Runtime.BehaveResult.Success)) {
            this.Reset6(sender);
            return Behave.Runtime.BehaveResult.Success;
        }
        if ((result == Behave.Runtime.BehaveResult.Failure)) {
            this.Reset6(sender);
            return Behave.Runtime.BehaveResult.Failure;
        }
        return Behave.Runtime.BehaveResult.Running;
    }
    private void Reset6(Behave.Runtime.Tree sender) {
        if ((this.rst6 == false)) {
            return;
        }
        this.init6 = true;
        sender.ResetAgent(12, sender, string.Empty, 5F);
        this.rst6 = false;
    }
    /// <summary>
    /// Sequence of the walk animation (node 8), the Duration decorator (node 9) and Stop (node 11).
    /// </summary>
    private Behave.Runtime.BehaveResult Tick7(Behave.Runtime.Tree sender) {
        this.rst7 = true;
        this.SetActiveComponent(7);
        Behave.Runtime.BehaveResult result = Behave.Runtime.BehaveResult.Failure;
        switch (this.idx7) {
            case 0:
                result = this.Tick8(sender);
                break;
            case 1:
                result = this.Tick9(sender);
                break;
            case 2:
                result = this.Tick11(sender);
                break;
            default:
                this.Reset7(sender);
                return Behave.Runtime.BehaveResult.Success;
        }
        switch (result) {
            case Behave.Runtime.BehaveResult.Success:
                this.idx7++;
                if ((this.idx7 >= 3)) {
                    this.Reset7(sender);
                    return Behave.Runtime.BehaveResult.Success;
                }
                // Only after the first child succeeds does the sequence continue in the same tick:
                // with idx7 = 1 it re-enters Tick7 and ticks the decorator at once. After the
                // decorator succeeds (idx7 = 2) it returns Running, so Stop runs on the next tick.
                if (((this.idx7 - 1) == 0)) {
                    return this.Tick7(sender);
                }
                return Behave.Runtime.BehaveResult.Running;
            case Behave.Runtime.BehaveResult.Failure:
                this.Reset7(sender);
                return Behave.Runtime.BehaveResult.Failure;
        }
        return Behave.Runtime.BehaveResult.Running;
    }
    /// <summary>
    /// Returns the sequence to its first child and resets all three children.
    /// </summary>
    private void Reset7(Behave.Runtime.Tree sender) {
        if ((this.rst7 == false)) {
            return;
        }
        this.idx7 = 0;
        this.Reset8(sender);
        this.Reset9(sender);
        this.Reset11(sender);
        this.rst7 = false;
    }
    private Behave.Runtime.BehaveResult Tick8(Behave.Runtime.Tree sender) {
        //Action 8 "Walk" [StartAnimation]
        this.rst8 = true;
        this.SetActiveComponent(8);
        // Starts the "walk" animation; its Success leads straight into the decorator in the same
        // tick through Tick7.
        Behave.Runtime.BehaveResult result = sender.TickAgent(10, this.init8, sender, "walk", 0F);
        sender.LastTickedAction = 10;
        this.init8 = (result != Behave.Runtime.BehaveResult.Running);
        if ((result == Behave.Runtime.BehaveResult.Success)) {
            this.Reset8(sender);
            return Behave.Runtime.BehaveResult.Success;
        }
        if ((result == Behave.Runtime.BehaveResult.Failure)) {
            this.Reset8(sender);
            return Behave.Runtime.BehaveResult.Failure;
        }
        return Behave.Runtime.BehaveResult.Running;
    }
    private void Reset8(Behave.Runtime.Tree sender) {
        if ((this.rst8 == false)) {
            return;
        }
        this.init8 = true;
        sender.ResetAgent(10, sender, "walk", 0F);
        this.rst8 = false;
    }
    /// <summary>
    /// Duration decorator (ID 15, parameter 1.5) around the WalkRandomDir leaf; the decorator's own
    /// result decides how the child's result is used.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick9(Behave.Runtime.Tree sender) {
        //Decorator 9 "Duration" [Duration]
        this.rst9 = true;
        this.SetActiveComponent(9);
        Behave.Runtime.BehaveResult result = sender.TickAgent(15, this.init9, sender, string.Empty, 1.5F);
        sender.LastTickedDecorator = 15;
        // Decorator Success: the child's result becomes the node's result, and Running keeps init9
        // false.
        switch (result) {
            case Behave.Runtime.BehaveResult.Success:
                switch (this.Tick10(sender)) {
                    case Behave.Runtime.BehaveResult.Success:
                        this.Reset9(sender);
                        return Behave.Runtime.BehaveResult.Success;
                    case Behave.Runtime.BehaveResult.Failure:
                        this.Reset9(sender);
                        return Behave.Runtime.BehaveResult.Failure;
                    default:
                        this.init9 = false;
                        return Behave.Runtime.BehaveResult.Running;
                }
            // Decorator Failure ends the node with Success without ticking the child, so the outer
            // sequence moves on to Stop.
            case Behave.Runtime.BehaveResult.Failure:
                this.Reset9(sender);
                return Behave.Runtime.BehaveResult.Success;
            // Decorator Running: the child is ticked anyway, and if it finishes it is reset so it
            // starts again next tick, while the node stays Running. Example: a child that succeeds
            // each tick is reset and restarted each tick until the decorator returns Success or
            // Failure.
            default:
                switch (this.Tick10(sender)) {
                    case Behave.Runtime.BehaveResult.Success:
                    case Behave.Runtime.BehaveResult.Failure:
                        this.Reset10(sender);
                        break;
                }
                this.init9 = false;
                return Behave.Runtime.BehaveResult.Running;
        }
    }
    /// <summary>
    /// Resets the decorator through ID 15, then its child.
    /// </summary>
    private void Reset9(Behave.Runtime.Tree sender) {
        if ((this.rst9 == false)) {
            return;
        }
        this.init9 = true;
        sender.ResetAgent(15, sender, string.Empty, 1.5F);
        this.Reset10(sender);
        this.rst9 = false;
    }
    private Behave.Runtime.BehaveResult Tick10(Behave.Runtime.Tree sender) {
        //Action 10 "WalkRandomDir" [WalkRandomDir]
        this.rst10 = true;
        this.SetActiveComponent(10);
        // WalkRandomDir gets 0.33 as its float parameter, the same value used on reset.
        Behave.Runtime.BehaveResult result = sender.TickAgent(13, this.init10, sender, string.Empty, 0.33F);
        sender.LastTickedAction = 13;
        this.init10 = (result != Behave.Runtime.BehaveResult.Running);
        if ((result == Behave.Runtime.BehaveResult.Success)) {
            this.Reset10(sender);
            return Behave.Runtime.BehaveResult.Success;
        }
        if ((result == Behave.Runtime.BehaveResult.Failure)) {
            this.Reset10(sender);
            return Behave.Runtime.BehaveResult.Failure;
        }
        return Behave.Runtime.BehaveResult.Running;
    }
    private void Reset10(Behave.Runtime.Tree sender) {
        if ((this.rst10 == false)) {
            return;
        }
        this.init10 = true;
        sender.ResetAgent(13, sender, string.Empty, 0.33F);
        this.rst10 = false;
    }
    private Behave.Runtime.BehaveResult Tick11(Behave.Runtime.Tree sender) {
        //Action 11 "Stop" [Stop]
        this.rst11 = true;
        this.SetActiveComponent(11);
        // Second use of ID 11; it shares the Stop delegates with node 2 but keeps its own init11
        // and rst11 state.
        Behave.Runtime.BehaveResult result = sender.TickAgent(11, this.init11, sender, string.Empty, 0F);
        sender.LastTickedAction = 11;
        this.init11 = (result != Behave.Runtime.BehaveResult.Running);
        if ((result == Behave.Runtime.BehaveResult.Success)) {
            this.Reset11(sender);
            return Behave.Runtime.BehaveResult.Success;
        }
        if ((result == Behave.Runtime.BehaveResult.Failure)) {
            this.Reset11(sender);
            return Behave.Runtime.BehaveResult.Failure;
        }
        return Behave.Runtime.BehaveResult.Running;
    }
    /// <summary>
    /// Resets the closing Stop leaf with the same parameters used for ticking.
    /// </summary>
    private void Reset11(Behave.Runtime.Tree sender) {
        if ((this.rst11 == false)) {
            return;
        }
        this.init11 = true;
        sender.ResetAgent(11, sender, string.Empty, 0F);
        this.rst11 = false;
    }
}
