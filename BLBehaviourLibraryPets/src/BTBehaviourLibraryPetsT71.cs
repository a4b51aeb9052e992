/*
 * Runs a behaviour tree named SPIDER/SpiderWander, one step per call to Tick. Tick0 chooses one of
 * four branches by priority, and each branch is a sequence of three steps. Each leaf passes its
 * action or decorator id to sender.TickAgent, which calls a bound forward delegate or lets the
 * sender's agent handle the id itself. Nodes keep their progress in numbered init, reset and index
 * fields, so a branch that reports Running resumes at the same child on the next Tick instead of
 * choosing again. Success or Failure resets a node and its children, and reaching the agent
 * through ResetAgent. A Reset that arrives while a tick is in progress is only flagged, and Tick
 * carries it out after Tick0 returns.
 */
using Behave.Runtime;
using System;
public class BTBehaviourLibraryPetsT71 : Tree
{
    /// <summary>
    /// Float argument of the leaf being dispatched through TickAgent or ResetAgent; TickAgent sets
    /// it back to 0 when it finishes.
    /// </summary>
    float activeFloatParameter;
    /// <summary>
    /// Agent and data given to Tick or Reset; they are held only for the length of that call and
    /// set back to null afterwards.
    /// </summary>
    IAgent activeAgent;
    System.Object activeData;
    Tree activeReferenceTree;
    /// <summary>
    /// Resources.Time captured when the latest Tick began.
    /// </summary>
    float lastTickTime;
    /// <summary>
    /// Both LastTicked setters write this field, so it holds the numeric id of whichever action or
    /// decorator was reported last.
    /// </summary>
    int lastTicked;
    /// <summary>
    /// tickActive is true only inside Tick. When it is set, Reset does not reset the tree; it sets
    /// resetRequest instead, and Tick performs the reset once Tick0 has returned.
    /// </summary>
    bool tickActive;
    bool resetRequest;
    /// <summary>
    /// Copy of the init argument of the latest TickAgent call.
    /// </summary>
    bool init;
    /// <summary>
    /// Forward delegates, one set per id. AIF and DIF run only when a leaf starts (init true). ATF
    /// and DTF take the place of the agent's own Tick. ARF and DRF take the place of the agent's
    /// Reset. When a delegate is null, TickAgent and ResetAgent fall back to sender.ActiveAgent.
    /// </summary>
    TickForward AIFStop;
    TickForward ATFStop;
    ResetForward ARFStop;
    TickForward AIFStartAnimation;
    TickForward ATFStartAnimation;
    ResetForward ARFStartAnimation;
    TickForward AIFWait;
    TickForward ATFWait;
    ResetForward ARFWait;
    /// <summary>
    /// Forwards for id 21, which ReflectForwards binds under the name stopAction; they are separate
    /// from the id 22 Stop fields despite the similar name.
    /// </summary>
    TickForward AIFstop;
    TickForward ATFstop;
    ResetForward ARFstop;
    TickForward AIFWalkRandomDir;
    TickForward ATFWalkRandomDir;
    ResetForward ARFWalkRandomDir;
    /// <summary>
    /// Forwards for decorator 28, the only decorator here; it wraps the random-walk action in
    /// Tick16.
    /// </summary>
    TickForward DIFDuration;
    TickForward DTFDuration;
    ResetForward DRFDuration;
    
    /// <summary>
    /// Number of the node currently being ticked, set by SetActiveComponent; -1 until the first
    /// tick.
    /// </summary>
    int activeComponent = -1;
    /// <summary>
    /// Id being dispatched by TickAgent or ResetAgent, or -1 when neither is running.
    /// </summary>
    int activeID = -1;
    string activeStringParameter = string.Empty;
    /// <summary>
    /// Set by the ActiveContext setter; Reset puts it back to Unknown when it actually runs rather
    /// than being deferred.
    /// </summary>
    BLBehaviourLibraryPets.ContextType activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
    BLBehaviourLibraryPets.ActionType lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
    BLBehaviourLibraryPets.DecoratorType lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
    /// <summary>
    /// Node state. idxN is the child index at which a composite node resumes. initN is true when
    /// node N must start fresh on its next tick, which means reselecting a branch for node 0 and
    /// passing init = true to TickAgent for leaves. rstN records that node N has been ticked since
    /// its last reset, so ResetN does work only once.
    /// </summary>
    int idx0;
    bool init0 = true;
    bool rst0;
    int idx1;
    bool rst1;
    bool init2 = true;
    bool rst2;
    bool init3 = true;
    bool rst3;
    bool init4 = true;
    bool rst4;
    int idx5;
    bool rst5;
    bool init6 = true;
    bool rst6;
    bool init7 = true;
    bool rst7;
    bool init8 = true;
    bool rst8;
    int idx9;
    bool rst9;
    bool init10 = true;
    bool rst10;
    bool init11 = true;
    bool rst11;
    bool init12 = true;
    bool rst12;
    int idx13;
    bool rst13;
    bool init14 = true;
    bool rst14;
    bool init15 = true;
    bool rst15;
    bool init16 = true;
    bool rst16;
    bool init17 = true;
    bool rst17;
    
    
    /// <summary>
    /// Initialises Core, then binds the tree to the agent through base.Init. When reflectAgent is
    /// true, it also binds forward delegates by passing the agent to ReflectForwards with the names
    /// listed there.
    /// </summary>
    internal BTBehaviourLibraryPetsT71(IAgent agent, bool reflectAgent)  {
        Core.Init();
        if(resetRequest) {
        }
        base.Init(agent);
        if(reflectAgent) {
            ReflectForwards(agent);
        }
    }
    
    /// <summary>
    /// Binds forwards from the agent by default.
    /// </summary>
    internal BTBehaviourLibraryPetsT71(IAgent agent)
        : this(agent, true) {
    }
    
    /// <summary>
    /// Performs only Core.Init: no agent is bound and no forwards are set here.
    /// </summary>
    internal BTBehaviourLibraryPetsT71() {
        Core.Init();
    }
    
    /// <summary>
    /// Exposes the ActionType enum as the action set of this library.
    /// </summary>
    public override Type LibraryActions {
        get {
            return typeof(BLBehaviourLibraryPets.ActionType);
        }
    }
    
    /// <summary>
    /// Casts the int straight to ContextType without a range check; C# stores values outside the
    /// enum as they are.
    /// </summary>
    public override int ActiveContext {
        set {
            activeContext = (BLBehaviourLibraryPets.ContextType)value;
        }
    }
    
    public override float Frequency {
        get {
            return 3F;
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
    /// Stores the id both as an ActionType and in lastTicked. Each action leaf reports its id here
    /// on the sender right after calling TickAgent.
    /// </summary>
    public override int LastTickedAction {
        set {
            lastTickedAction = (BLBehaviourLibraryPets.ActionType)value;
            lastTicked = (int)lastTickedAction;
        }
    }
    
    /// <summary>
    /// Writes the same lastTicked field as LastTickedAction. When this tree is its own sender,
    /// Tick16 sets 28 and Tick17 then sets 26 in the same pass, which leaves lastTicked at 26.
    /// </summary>
    public override int LastTickedDecorator {
        set {
            lastTickedDecorator = (BLBehaviourLibraryPets.DecoratorType)value;
            lastTicked = (int)lastTickedDecorator;
        }
    }
    
    /// <summary>
    /// Also returned by ToString.
    /// </summary>
    public override string Name {
        get {
            return "SPIDER/SpiderWander";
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
    /// Returns null; the tree's structure lives in the Tick and Reset methods of this class.
    /// </summary>
    public override byte[] AssetData {
        get {
            return null;
        }
    }
    
    /// <summary>
    /// Always reports true; any assigned value is ignored.
    /// </summary>
    public override bool Plugged {
        get {
            return true;
        }
        set {
        }
    }
    
    /// <summary>
    /// Records which node is running and clears activeReferenceTree, since no node here sets one.
    /// </summary>
    void SetActiveComponent(int id) {
        this.activeComponent = id;
        int o = id;
        this.activeReferenceTree = null;
    }
    
    /// <summary>
    /// Entry point for one tick. It exposes agent and data through ActiveAgent and ActiveData while
    /// Tick0 runs, then clears them. Any Reset call made during Tick0 was only flagged, and it is
    /// carried out here after the tick with the same agent, sender and data.
    /// </summary>
    public override BehaveResult Tick(IAgent agent, Tree sender, System.Object data) {
        tickActive = true;
        this.activeAgent = agent;
        this.activeData = data;
        lastTickTime = Resources.Time;
        BehaveResult result = Tick0(sender);
        activeData = null;
        activeAgent = null;
        tickActive = false;
        if((resetRequest == true)) {
            Reset(agent, sender, data);
        }
        return result;
    }
    
    /// <summary>
    /// Deferred while a tick is in progress. Otherwise it clears resetRequest first, resets the
    /// whole tree from Reset0 down, and returns the last-ticked values and the context to Unknown.
    /// </summary>
    public override void Reset(IAgent agent, Tree sender, System.Object data) {
        if((tickActive == true)) {
            resetRequest = true;
            return;
        }
        resetRequest = false;
        this.activeAgent = agent;
        this.activeData = data;
        Reset0(sender);
        activeData = null;
        activeAgent = null;
        lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
        lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
        activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
    }
    
    /// <summary>
    /// Dispatches one leaf by id. When init is true and an init forward is bound, that forward runs
    /// first, and a Failure from it ends the call as Failure. Success or Running from it continues
    /// to the tick forward, or to the sender's agent if no tick forward is bound. For example,
    /// Tick4 calls this with id 25 and 2, so on its first tick AIFWait runs and then ATFWait.
    /// </summary>
    public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter) {
        BehaveResult result = BehaveResult.Success;
        activeID = id;
        this.init = init;
        activeStringParameter = stringParameter;
        activeFloatParameter = floatParameter;
        int o = id;
        switch (o) {
            case 22:
            {
                if(init && AIFStop != null && AIFStop(sender) == BehaveResult.Failure) {
                    result = BehaveResult.Failure;
                }
                else if(ATFStop != null) {
                    result = ATFStop(sender);
                }
                else {
                    // No tick forward is bound, so the sender's agent ticks the action itself.
                    result = sender.ActiveAgent.Tick(sender);
                }
                break;
            }
            case 20:
            {
                if(init && AIFStartAnimation != null && AIFStartAnimation(sender) == BehaveResult.Failure) {
                    result = BehaveResult.Failure;
                }
                else if(ATFStartAnimation != null) {
                    result = ATFStartAnimation(sender);
                }
                else {
                    result = sender.ActiveAgent.Tick(sender);
                }
                break;
            }
            case 25:
            {
                if(init && AIFWait != null && AIFWait(sender) == BehaveResult.Failure) {
                    result = BehaveResult.Failure;
                }
                else if(ATFWait != null) {
                    result = ATFWait(sender);
                }
                else {
                    result = sender.ActiveAgent.Tick(sender);
                }
                break;
            }
            case 21:
            {
                if(init && AIFstop != null && AIFstop(sender) == BehaveResult.Failure) {
                    result = BehaveResult.Failure;
                }
                else if(ATFstop != null) {
                    result = ATFstop(sender);
                }
                else {
                    result = sender.ActiveAgent.Tick(sender);
                }
                break;
            }
            case 26:
            {
                if(init && AIFWalkRandomDir != null && AIFWalkRandomDir(sender) == BehaveResult.Failure) {
                    result = BehaveResult.Failure;
                }
                else if(ATFWalkRandomDir != null) {
                    result = ATFWalkRandomDir(sender);
                }
                else {
                    result = sender.ActiveAgent.Tick(sender);
                }
                break;
            }
            case 28:
            {
                if(init && DIFDuration != null && DIFDuration(sender) == BehaveResult.Failure) {
                    result = BehaveResult.Failure;
                }
                else if(DTFDuration != null) {
                    result = DTFDuration(sender);
                }
                else {
                    result = sender.ActiveAgent.Tick(sender);
                }
                break;
            }
            // Ids outside the six handled ones are logged and fail; the tree's own leaves pass
            // only 20, 21, 22, 25, 26 and 28.
            default:
            {
                Resources.LogError("Tree evaluation error: Invalid ID: " + id, new System.Object[] {});
                result = BehaveResult.Failure;
                break;
            }
        }
        // Clears the per-call values so ActiveStringParameter and ActiveFloatParameter no longer
        // show this leaf's arguments.
        activeID = -1;
        activeStringParameter = string.Empty;
        activeFloatParameter = 0.0F;
        return result;
    }
    
    /// <summary>
    /// A bound reset forward replaces the agent's Reset and returns at once, after clearing
    /// activeID.
    /// </summary>
    public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter) {
        activeID = id;
        activeStringParameter = stringParameter;
        activeFloatParameter = floatParameter;
        int o = id;
        switch (o) {
            case 22:
            {
                if(ARFStop != null) {
                    ARFStop(sender);
                    activeID = -1;
                    return;
                }
                break;
            }
            case 20:
            {
                if(ARFStartAnimation != null) {
                    ARFStartAnimation(sender);
                    activeID = -1;
                    return;
                }
                break;
            }
            case 25:
            {
                if(ARFWait != null) {
                    ARFWait(sender);
                    activeID = -1;
                    return;
                }
                break;
            }
            case 21:
            {
                if(ARFstop != null) {
                    ARFstop(sender);
                    activeID = -1;
                    return;
                }
                break;
            }
            case 26:
            {
                if(ARFWalkRandomDir != null) {
                    ARFWalkRandomDir(sender);
                    activeID = -1;
                    return;
                }
                break;
            }
            case 28:
            {
                if(DRFDuration != null) {
                    DRFDuration(sender);
                    activeID = -1;
                    return;
                }
                break;
            }
        }
        // Reached for ids with no bound reset forward and for ids that match no case; unknown ids
        // are not logged here.
        sender.ActiveAgent.Reset(sender);
        activeID = -1;
        activeStringParameter = string.Empty;
        activeFloatParameter = 0.0F;
    }
    
    /// <summary>
    /// Binds the init forward for one id, or clears it when given null. It returns false for ids
    /// this tree does not use and changes no field in that case.
    /// </summary>
    public override bool SetInitForward(int id, TickForward init) {
        int o = id;
        switch (o) {
            case 22:
            {
                AIFStop = init;
                break;
            }
            case 20:
            {
                AIFStartAnimation = init;
                break;
            }
            case 25:
            {
                AIFWait = init;
                break;
            }
            case 21:
            {
                AIFstop = init;
                break;
            }
            case 26:
            {
                AIFWalkRandomDir = init;
                break;
            }
            case 28:
            {
                DIFDuration = init;
                break;
            }
            default:
            {
                return false;
            }
        }
        return true;
    }
    
    /// <summary>
    /// Same id mapping as SetInitForward, applied to the forward that replaces the agent's Tick.
    /// </summary>
    public override bool SetTickForward(int id, TickForward tick) {
        int o = id;
        switch (o) {
            case 22:
            {
                ATFStop = tick;
                break;
            }
            case 20:
            {
                ATFStartAnimation = tick;
                break;
            }
            case 25:
            {
                ATFWait = tick;
                break;
            }
            case 21:
            {
                ATFstop = tick;
                break;
            }
            case 26:
            {
                ATFWalkRandomDir = tick;
                break;
            }
            case 28:
            {
                DTFDuration = tick;
                break;
            }
            default:
            {
                return false;
            }
        }
        return true;
    }
    
    /// <summary>
    /// Same id mapping again, applied to the forward that ResetAgent calls in place of the agent's
    /// Reset.
    /// </summary>
    public override bool SetResetForward(int id, ResetForward reset) {
        int o = id;
        switch (o) {
            case 22:
            {
                ARFStop = reset;
                break;
            }
            case 20:
            {
                ARFStartAnimation = reset;
                break;
            }
            case 25:
            {
                ARFWait = reset;
                break;
            }
            case 21:
            {
                ARFstop = reset;
                break;
            }
            case 26:
            {
                ARFWalkRandomDir = reset;
                break;
            }
            case 28:
            {
                DRFDuration = reset;
                break;
            }
            default:
            {
                return false;
            }
        }
        return true;
    }
    
    /// <summary>
    /// Passes each of the six ids, with a name, to the base class; a null target leads to no call.
    /// Ids 22 and 21 use names that differ only in letter case.
    /// </summary>
    public override void ReflectForwards(System.Object target) {
        if(target!=null) {
            base.ReflectForwards(target, 22, "StopAction");
            base.ReflectForwards(target, 20, "StartAnimationAction");
            base.ReflectForwards(target, 25, "WaitAction");
            base.ReflectForwards(target, 21, "stopAction");
            base.ReflectForwards(target, 26, "WalkRandomDirAction");
            base.ReflectForwards(target, 28, "DurationDecorator");
        }
    }
    
    /// <summary>
    /// Priority selector at the root. A branch is chosen only while init0 is true; once the chosen
    /// branch returns Running, init0 becomes false and later ticks resume that branch without
    /// choosing again. For example, if SelectTopPriority returns PriorityOutput3, idx0 becomes 9
    /// and Tick9 runs; if Tick9 reports Running, the next Tick goes straight to Tick9.
    /// </summary>
    private BehaveResult Tick0(Tree sender) {
        rst0 = true;
        SetActiveComponent(0);
        if(init0 == true) {
            // The agent picks one of four outputs; the int array is passed to it as given.
            switch((BLBehaviourLibraryPets.PriorityType)sender.ActiveAgent.SelectTopPriority(sender, new int[] {
                        0,
                        1,
                        2,
                        3,
                        0,
                        1,
                        2,
                        3})) {
                case BLBehaviourLibraryPets.PriorityType.PriorityOutput1:
                {
                    idx0 = 1;
                    break;
                }
                case BLBehaviourLibraryPets.PriorityType.PriorityOutput2:
                {
                    idx0 = 5;
                    break;
                }
                case BLBehaviourLibraryPets.PriorityType.PriorityOutput3:
                {
                    idx0 = 9;
                    break;
                }
                case BLBehaviourLibraryPets.PriorityType.PriorityOutput4:
                {
                    idx0 = 13;
                    break;
                }
                // Unknown, or any value outside the four outputs, fails the root before any branch
                // ticks. idx0 keeps its old value and init0 stays true, so the next tick selects
                // again.
                case BLBehaviourLibraryPets.PriorityType.Unknown:
                {
                    return BehaveResult.Failure;
                }
                default:
                {
                    return BehaveResult.Failure;
                }
            }
        }
        BehaveResult result0 = BehaveResult.Failure;
        switch (idx0) {
            case 1:
            {
                result0 = Tick1(sender);
                break;
            }
            case 5:
            {
                result0 = Tick5(sender);
                break;
            }
            case 9:
            {
                result0 = Tick9(sender);
                break;
            }
            case 13:
            {
                result0 = Tick13(sender);
                break;
            }
        }
        // A finished branch resets the root so that the next Tick selects again; Running keeps the
        // current choice.
        switch (result0) {
            case BehaveResult.Success:
            {
                Reset0(sender);
                return BehaveResult.Success;
            }
            case BehaveResult.Failure:
            {
                Reset0(sender);
                return BehaveResult.Failure;
            }
            case BehaveResult.Running:
            {
                init0 = false;
                return BehaveResult.Running;
            }
        }
        return BehaveResult.Failure;
    }
    
    /// <summary>
    /// rst0 makes this a no-op unless the root was ticked since its last reset. The reset then
    /// cascades to all four branches, and each branch returns at once if it was never ticked.
    /// </summary>
    private void Reset0(Tree sender) {
        if(rst0 == false) {
            return;
        }
        init0 = true;
        idx0 = 0;
        Reset1(sender);
        Reset5(sender);
        Reset9(sender);
        Reset13(sender);
        rst0 = false;
    }
    
    /// <summary>
    /// Sequence of three leaves: Stop, the idle animation, then Wait with 2. idx1 is the next
    /// child; on Success it advances, and Tick1 calls itself so the next child starts in the same
    /// tick. For example, when Stop succeeds, idx1 becomes 1 and the recursion ticks the animation;
    /// if that returns Running, Tick1 returns Running and the next tick resumes at idx1 = 1.
    /// </summary>
    private BehaveResult Tick1(Tree sender) {
        rst1 = true;
        SetActiveComponent(1);
        BehaveResult result1;
        switch (idx1) {
            case 0:
            {
                result1 = Tick2(sender);
                break;
            }
            case 1:
            {
                result1 = Tick3(sender);
                break;
            }
            case 2:
            {
                result1 = Tick4(sender);
                break;
            }
            // An index past the last child counts as a finished sequence.
            default:
            {
                Reset1(sender);
                return BehaveResult.Success;
            }
        }
        switch (result1) {
            case BehaveResult.Success:
            {
                idx1 += 1;
                // All three children have finished, so the sequence resets and reports Success.
                if(idx1 >= 3) {
                    Reset1(sender);
                    return BehaveResult.Success;
                }
                switch (idx1 - 1) {
                    case 0:
                    {
                        return Tick1(sender);
                    }
                    case 1:
                    {
                        return Tick1(sender);
                    }
                    case 2:
                    {
                        return Tick1(sender);
                    }
                }
                return BehaveResult.Running;
            }
            case BehaveResult.Failure:
            {
                Reset1(sender);
                return BehaveResult.Failure;
            }
        }
        // Only Running reaches this point, leaving idx1 on the running child.
        return BehaveResult.Running;
    }
    
    /// <summary>
    /// Resets the cursor and every child; each child's reset does nothing unless that child was
    /// ticked.
    /// </summary>
    private void Reset1(Tree sender) {
        if(rst1 == false) {
            return;
        }
        idx1 = 0;
        Reset2(sender);
        Reset3(sender);
        Reset4(sender);
        rst1 = false;
    }
    
    /// <summary>
    /// Leaf for action 22. While the action reports Running, init2 stays false, so the next tick
    /// continues the action without the init forward. Success or Failure resets the leaf, which
    /// calls ResetAgent and sets init2 back to true. The other action leaves follow the same
    /// pattern with their own ids and arguments.
    /// </summary>
    private BehaveResult Tick2(Tree sender) {
        rst2 = true;
        SetActiveComponent(2);
        BehaveResult result2 = (BehaveResult)sender.TickAgent(22, init2, sender, string.Empty, 0F);
        sender.LastTickedAction = 22;
        init2 = result2 != BehaveResult.Running;
        if(result2 == BehaveResult.Success) {
            Reset2(sender);
            return BehaveResult.Success;
        }
        if(result2 == BehaveResult.Failure) {
            Reset2(sender);
            return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }
    
    /// <summary>
    /// Guarded by rst2, so ResetAgent(22) reaches the agent at most once after each tick of this
    /// leaf.
    /// </summary>
    private void Reset2(Tree sender) {
        if(rst2 == false) {
            return;
        }
        init2 = true;
        sender.ResetAgent(22, sender, string.Empty, 0F);
        rst2 = false;
    }
    
    private BehaveResult Tick3(Tree sender) {
        rst3 = true;
        SetActiveComponent(3);
        // Passes idle to action 20. The other branches use the same id with taunt, jump and walk,
        // so only the string tells these leaves apart.
        BehaveResult result3 = (BehaveResult)sender.TickAgent(20, init3, sender, "idle", 0F);
        sender.LastTickedAction = 20;
        init3 = result3 != BehaveResult.Running;
        if(result3 == BehaveResult.Success) {
            Reset3(sender);
            return BehaveResult.Success;
        }
        if(result3 == BehaveResult.Failure) {
            Reset3(sender);
            return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }
    
    private void Reset3(Tree sender) {
        if(rst3 == false) {
            return;
        }
        init3 = true;
        sender.ResetAgent(20, sender, "idle", 0F);
        rst3 = false;
    }
    
    private BehaveResult Tick4(Tree sender) {
        rst4 = true;
        SetActiveComponent(4);
        // Float argument 2 for action 25; the Wait leaves in Tick8 and Tick12 pass 0.1 instead.
        BehaveResult result4 = (BehaveResult)sender.TickAgent(25, init4, sender, string.Empty, 2F);
        sender.LastTickedAction = 25;
        init4 = result4 != BehaveResult.Running;
        if(result4 == BehaveResult.Success) {
            Reset4(sender);
            return BehaveResult.Success;
        }
        if(result4 == BehaveResult.Failure) {
            Reset4(sender);
            return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }
    
    private void Reset4(Tree sender) {
        if(rst4 == false) {
            return;
        }
        init4 = true;
        sender.ResetAgent(25, sender, string.Empty, 2F);
        rst4 = false;
    }
    
    /// <summary>
    /// Same sequence shape as Tick1, with the taunt animation and Wait 0.1. Finishing child 0 or 1
    /// recurses, which covers every success that does not already end the sequence at idx5 &gt;= 3.
    /// </summary>
    private BehaveResult Tick5(Tree sender) {
        rst5 = true;
        SetActiveComponent(5);
        BehaveResult result5;
        switch (idx5) {
            case 0:
            {
                result5 = Tick6(sender);
                break;
            }
            case 1:
            {
                result5 = Tick7(sender);
                break;
            }
            case 2:
            {
                result5 = Tick8(sender);
                break;
            }
            default:
            {
                Reset5(sender);
                return BehaveResult.Success;
            }
        }
        switch (result5) {
            case BehaveResult.Success:
            {
                idx5 += 1;
                if(idx5 >= 3) {
                    Reset5(sender);
                    return BehaveResult.Success;
                }
                switch (idx5 - 1) {
                    case 0:
                    {
                        return Tick5(sender);
                    }
                    case 1:
                    {
                        return Tick5(sender);
                    }
                }
                return BehaveResult.Running;
            }
            case BehaveResult.Failure:
            {
                Reset5(sender);
                return BehaveResult.Failure;
            }
        }
        return BehaveResult.Running;
    }
    
    private void Reset5(Tree sender) {
        if(rst5 == false) {
            return;
        }
        idx5 = 0;
        Reset6(sender);
        Reset7(sender);
        Reset8(sender);
        rst5 = false;
    }
    
    private BehaveResult Tick6(Tree sender) {
        rst6 = true;
        SetActiveComponent(6);
        BehaveResult result6 = (BehaveResult)sender.TickAgent(22, init6, sender, string.Empty, 0F);
        sender.LastTickedAction = 22;
        init6 = result6 != BehaveResult.Running;
        if(result6 == BehaveResult.Success) {
            Reset6(sender);
            return BehaveResult.Success;
        }
        if(result6 == BehaveResult.Failure) {
            Reset6(sender);
            return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }
    
    private void Reset6(Tree sender) {
        if(rst6 == false) {
            return;
        }
        init6 = true;
        sender.ResetAgent(22, sender, string.Empty, 0F);
        rst6 = false;
    }
    
    private BehaveResult Tick7(Tree sender) {
        rst7 = true;
        SetActiveComponent(7);
        BehaveResult result7 = (BehaveResult)sender.TickAgent(20, init7, sender, "taunt", 0F);
        sender.LastTickedAction = 20;
        init7 = result7 != BehaveResult.Running;
        if(result7 == BehaveResult.Success) {
            Reset7(sender);
            return BehaveResult.Success;
        }
        if(result7 == BehaveResult.Failure) {
            Reset7(sender);
            return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }
    
    private void Reset7(Tree sender) {
        if(rst7 == false) {
            return;
        }
        init7 = true;
        sender.ResetAgent(20, sender, "taunt", 0F);
        rst7 = false;
    }
    
    private BehaveResult Tick8(Tree sender) {
        rst8 = true;
        SetActiveComponent(8);
        BehaveResult result8 = (BehaveResult)sender.TickAgent(25, init8, sender, string.Empty, 0.1F);
        sender.LastTickedAction = 25;
        init8 = result8 != BehaveResult.Running;
        if(result8 == BehaveResult.Success) {
            Reset8(sender);
            return BehaveResult.Success;
        }
        if(result8 == BehaveResult.Failure) {
            Reset8(sender);
            return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }
    
    private void Reset8(Tree sender) {
        if(rst8 == false) {
            return;
        }
        init8 = true;
        sender.ResetAgent(25, sender, string.Empty, 0.1F);
        rst8 = false;
    }
    
    /// <summary>
    /// Sequence of action 21, the jump animation and Wait 0.1. Finishing child 0 does not recurse:
    /// idx9 becomes 1, idx9 - 1 = 0 matches no case, and Tick9 returns Running, so the jump starts
    /// on the next tick. Finishing the jump (idx9 = 2) does recurse straight into the Wait.
    /// </summary>
    private BehaveResult Tick9(Tree sender) {
        rst9 = true;
        SetActiveComponent(9);
        BehaveResult result9;
        switch (idx9) {
            case 0:
            {
                result9 = Tick10(sender);
                break;
            }
            case 1:
            {
                result9 = Tick11(sender);
                break;
            }
            case 2:
            {
                result9 = Tick12(sender);
                break;
            }
            default:
            {
                Reset9(sender);
                return BehaveResult.Success;
            }
        }
        switch (result9) {
            case BehaveResult.Success:
            {
                idx9 += 1;
                if(idx9 >= 3) {
                    Reset9(sender);
                    return BehaveResult.Success;
                }
                switch (idx9 - 1) {
                    case 1:
                    {
                        return Tick9(sender);
                    }
                }
                // Reached after child 0 succeeds; the caller sees Running for this tick.
                return BehaveResult.Running;
            }
            case BehaveResult.Failure:
            {
                Reset9(sender);
                return BehaveResult.Failure;
            }
        }
        return BehaveResult.Running;
    }
    
    private void Reset9(Tree sender) {
        if(rst9 == false) {
            return;
        }
        idx9 = 0;
        Reset10(sender);
        Reset11(sender);
        Reset12(sender);
        rst9 = false;
    }
    
    private BehaveResult Tick10(Tree sender) {
        rst10 = true;
        SetActiveComponent(10);
        BehaveResult result10 = (BehaveResult)sender.TickAgent(21, init10, sender, string.Empty, 0F);
        sender.LastTickedAction = 21;
        init10 = result10 != BehaveResult.Running;
        if(result10 == BehaveResult.Success) {
            Reset10(sender);
            return BehaveResult.Success;
        }
        if(result10 == BehaveResult.Failure) {
            Reset10(sender);
            return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }
    
    private void Reset10(Tree sender) {
        if(rst10 == false) {
            return;
        }
        init10 = true;
        sender.ResetAgent(21, sender, string.Empty, 0F);
        rst10 = false;
    }
    
    private BehaveResult Tick11(Tree sender) {
        rst11 = true;
        SetActiveComponent(11);
        BehaveResult result11 = (BehaveResult)sender.TickAgent(20, init11, sender, "jump", 0F);
        sender.LastTickedAction = 20;
        init11 = result11 != BehaveResult.Running;
        if(result11 == BehaveResult.Success) {
            Reset11(sender);
            return BehaveResult.Success;
        }
        if(result11 == BehaveResult.Failure) {
            Reset11(sender);
            return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }
    
    private void Reset11(Tree sender) {
        if(rst11 == false) {
            return;
        }
        init11 = true;
        sender.ResetAgent(20, sender, "jump", 0F);
        rst11 = false;
    }
    
    private BehaveResult Tick12(Tree sender) {
        rst12 = true;
        SetActiveComponent(12);
        BehaveResult result12 = (BehaveResult)sender.TickAgent(25, init12, sender, string.Empty, 0.1F);
        sender.LastTickedAction = 25;
        init12 = result12 != BehaveResult.Running;
        if(result12 == BehaveResult.Success) {
            Reset12(sender);
            return BehaveResult.Success;
        }
        if(result12 == BehaveResult.Failure) {
            Reset12(sender);
            return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }
    
    private void Reset12(Tree sender) {
        if(rst12 == false) {
            return;
        }
        init12 = true;
        sender.ResetAgent(25, sender, string.Empty, 0.1F);
        rst12 = false;
    }
    
    /// <summary>
    /// Sequence of Stop, the walk animation, then the decorated random walk in Tick16. Success of
    /// either of the first two children chains into the next child within the same tick.
    /// </summary>
    private BehaveResult Tick13(Tree sender) {
        rst13 = true;
        SetActiveComponent(13);
        BehaveResult result13;
        switch (idx13) {
            case 0:
            {
                result13 = Tick14(sender);
                break;
            }
            case 1:
            {
                result13 = Tick15(sender);
                break;
            }
            case 2:
            {
                result13 = Tick16(sender);
                break;
            }
            default:
            {
                Reset13(sender);
                return BehaveResult.Success;
            }
        }
        switch (result13) {
            case BehaveResult.Success:
            {
                idx13 += 1;
                if(idx13 >= 3) {
                    Reset13(sender);
                    return BehaveResult.Success;
                }
                switch (idx13 - 1) {
                    case 0:
                    {
                        return Tick13(sender);
                    }
                    case 1:
                    {
                        return Tick13(sender);
                    }
                }
                return BehaveResult.Running;
            }
            case BehaveResult.Failure:
            {
                Reset13(sender);
                return BehaveResult.Failure;
            }
        }
        return BehaveResult.Running;
    }
    
    private void Reset13(Tree sender) {
        if(rst13 == false) {
            return;
        }
        idx13 = 0;
        Reset14(sender);
        Reset15(sender);
        Reset16(sender);
        rst13 = false;
    }
    
    private BehaveResult Tick14(Tree sender) {
        rst14 = true;
        SetActiveComponent(14);
        BehaveResult result14 = (BehaveResult)sender.TickAgent(22, init14, sender, string.Empty, 0F);
        sender.LastTickedAction = 22;
        init14 = result14 != BehaveResult.Running;
        if(result14 == BehaveResult.Success) {
            Reset14(sender);
            return BehaveResult.Success;
        }
        if(result14 == BehaveResult.Failure) {
            Reset14(sender);
            return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }
    
    private void Reset14(Tree sender) {
        if(rst14 == false) {
            return;
        }
        init14 = true;
        sender.ResetAgent(22, sender, string.Empty, 0F);
        rst14 = false;
    }
    
    private BehaveResult Tick15(Tree sender) {
        rst15 = true;
        SetActiveComponent(15);
        BehaveResult result15 = (BehaveResult)sender.TickAgent(20, init15, sender, "walk", 0F);
        sender.LastTickedAction = 20;
        init15 = result15 != BehaveResult.Running;
        if(result15 == BehaveResult.Success) {
            Reset15(sender);
            return BehaveResult.Success;
        }
        if(result15 == BehaveResult.Failure) {
            Reset15(sender);
            return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }
    
    private void Reset15(Tree sender) {
        if(rst15 == false) {
            return;
        }
        init15 = true;
        sender.ResetAgent(20, sender, "walk", 0F);
        rst15 = false;
    }
    
    /// <summary>
    /// Decorator 28 with 1.5, wrapped around Tick17's random walk. While the decorator reports
    /// Running, the child is ticked each pass; when the child finishes, only the child is reset so
    /// that it starts again on the next pass, and the node stays Running. Once the decorator
    /// reports Success, the child's own result decides the node. A decorator Failure resets both
    /// and reports Success.
    /// </summary>
    private BehaveResult Tick16(Tree sender) {
        rst16 = true;
        SetActiveComponent(16);
        BehaveResult result16 = (BehaveResult)sender.TickAgent(28, init16, sender, string.Empty, 1.5F);
        // Reported as a decorator, not an action, through the shared lastTicked field.
        sender.LastTickedDecorator = 28;
        switch (result16) {
            case BehaveResult.Success:
            {
                switch (Tick17(sender)) {
                    case BehaveResult.Success:
                    {
                        Reset16(sender);
                        return BehaveResult.Success;
                    }
                    case BehaveResult.Failure:
                    {
                        Reset16(sender);
                        return BehaveResult.Failure;
                    }
                    default:
                    {
                        // The child is still running after the decorator succeeded. init16 becomes
                        // false, so the next pass does not call the decorator's init forward
                        // again.
                        init16 = false;
                        return BehaveResult.Running;
                    }
                }
            }
            case BehaveResult.Failure:
            {
                Reset16(sender);
                return BehaveResult.Success;
            }
            default:
            {
                switch (Tick17(sender)) {
                    case BehaveResult.Success:
                    {
                        Reset17(sender);
                        break;
                    }
                    case BehaveResult.Failure:
                    {
                        Reset17(sender);
                        break;
                    }
                }
                // init16 is cleared only here and in the branch above, because the decorator's
                // result is never assigned to it; only Reset16 sets it back to true.
                init16 = false;
                return BehaveResult.Running;
            }
        }
    }
    
    /// <summary>
    /// Resets the decorator through ResetAgent(28) and then its child; Reset17 does nothing if the
    /// child was already reset.
    /// </summary>
    private void Reset16(Tree sender) {
        if(rst16 == false) {
            return;
        }
        init16 = true;
        sender.ResetAgent(28, sender, string.Empty, 1.5F);
        Reset17(sender);
        rst16 = false;
    }
    
    /// <summary>
    /// Leaf for action 26 with 0.5; it is ticked only from Tick16.
    /// </summary>
    private BehaveResult Tick17(Tree sender) {
        rst17 = true;
        SetActiveComponent(17);
        BehaveResult result17 = (BehaveResult)sender.TickAgent(26, init17, sender, string.Empty, 0.5F);
        sender.LastTickedAction = 26;
        init17 = result17 != BehaveResult.Running;
        if(result17 == BehaveResult.Success) {
            Reset17(sender);
            return BehaveResult.Success;
        }
        if(result17 == BehaveResult.Failure) {
            Reset17(sender);
            return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }
    
    /// <summary>
    /// Called by Tick17 itself, by Tick16 when the child ends while the decorator is still running,
    /// and by Reset16.
    /// </summary>
    private void Reset17(Tree sender) {
        if(rst17 == false) {
            return;
        }
        init17 = true;
        sender.ResetAgent(26, sender, string.Empty, 0.5F);
        rst17 = false;
    }
}
