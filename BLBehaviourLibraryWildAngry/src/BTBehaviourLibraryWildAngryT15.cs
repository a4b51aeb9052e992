/*
 * Runs a fixed behaviour tree reported as "WILD/PantherWander", keeping each node's progress in
 * fields so that a Running node picks up where it left off on the next Tick. Tick enters at
 * priority node 0, which chooses one of two sequences. Node 1 stops, plays one of five named
 * animations through priority node 3, then waits. Node 10 starts a "Walk" animation, runs
 * WalkRandomDir under a Duration decorator, then stops. Each leaf calls TickAgent or ResetAgent on
 * the sender tree with an action or decorator id, and that call goes to a registered forward
 * delegate or falls back to the agent's own Tick and Reset.
 */
using System;
using Behave.Runtime;
public class BTBehaviourLibraryWildAngryT15 : Tree
{
    /// <summary>
    /// Index of the node being ticked, written by SetActiveComponent and exposed through
    /// ActiveComponent; it stays -1 until the first node is entered.
    /// </summary>
    int activeComponent = -1;
    /// <summary>
    /// Id of the leaf currently being dispatched in TickAgent or ResetAgent; it is set back to -1
    /// when the dispatch ends.
    /// </summary>
    int activeID = -1;

    /// <summary>
    /// Parameters of the leaf being dispatched. They are set on entry to TickAgent and ResetAgent
    /// and cleared to 0 and empty afterwards, so forwards can read them only during their own call.
    /// </summary>
    float activeFloatParameter;
    string activeStringParameter = string.Empty;
    /// <summary>
    /// These hold values only while Tick or Reset is running; both methods set them back to null
    /// before returning.
    /// </summary>
    IAgent activeAgent;
    object activeData;
    BLBehaviourLibraryWildAngry.ContextType activeContext = BLBehaviourLibraryWildAngry.ContextType.Unknown;

    /// <summary>
    /// The two setters below also copy the value into lastTicked, so lastTicked holds whichever
    /// action or decorator id was written most recently.
    /// </summary>
    BLBehaviourLibraryWildAngry.ActionType lastTickedAction = BLBehaviourLibraryWildAngry.ActionType.Unknown;
    BLBehaviourLibraryWildAngry.DecoratorType lastTickedDecorator = BLBehaviourLibraryWildAngry.DecoratorType.Unknown;

    Tree activeReferenceTree;

    float lastTickTime;
    int lastTicked;

    /// <summary>
    /// tickActive marks that Tick is in progress so that a Reset arriving during it sets
    /// resetRequest instead of running. init carries the first-tick flag of the current TickAgent
    /// call.
    /// </summary>
    bool tickActive, resetRequest, init;

    /// <summary>
    /// One first-tick flag per priority node and leaf; the sequence nodes 1 and 10 need none. True
    /// means the node's next tick is its first. A node clears its flag while it returns Running,
    /// and its Reset method sets it back.
    /// </summary>
    bool init0=true, init2=true, init3=true, init4=true, init5=true, init6=true, init7=true, init8=true, init9=true, init11=true, init12=true, init13=true, init14=true;

    
    /// <summary>
    /// Normal constructor to be used in the code. Init(agent) must be called before use.
    /// </summary>
    internal BTBehaviourLibraryWildAngryT15()
    {
        // Core.Init runs in every constructor, before Init(agent) or any tick.
        Core.Init();
    }
    /// <summary>
    /// Constructor with reflection option. If reflection is disabled, function forwards need to be set for all nodes requiring them.
    /// </summary>
    internal BTBehaviourLibraryWildAngryT15(IAgent agent, bool reflectAgent)
    {
        Core.Init();

        if (resetRequest)
        { }

        // Init comes before reflection, so forwards found by ReflectForwards are added to an
        // initialised tree; with reflectAgent false, the Set*Forward methods must supply them
        // instead.
        Init(agent);
        if (reflectAgent) ReflectForwards(agent);
    }
    /// <summary>
    /// Default constructor that tries to reflect forwards.
    /// </summary>
    internal BTBehaviourLibraryWildAngryT15(IAgent agent) : this(agent, true) { }
    
    public override Type LibraryActions { get { return typeof(BLBehaviourLibraryWildAngry.ActionType); } }
    public override int ActiveContext { set { activeContext = (BLBehaviourLibraryWildAngry.ContextType)value; } }
    public override float Frequency { get { return 3f; } }
    public override string ActiveStringParameter { get { return activeStringParameter; } }
    public override float ActiveFloatParameter { get { return activeFloatParameter; } }
    public override IAgent ActiveAgent { get { return activeAgent; } }
    public override object ActiveData { get { return activeData; } }
    /// <summary>
    /// Sets both the typed field and the shared lastTicked integer. For example, writing 13 records
    /// WaitAction and sets lastTicked to 13.
    /// </summary>
    public override int LastTickedAction { set { lastTickedAction = (BLBehaviourLibraryWildAngry.ActionType)value; lastTicked = (int)lastTickedAction; } }
    public override int LastTickedDecorator { set { lastTickedDecorator = (BLBehaviourLibraryWildAngry.DecoratorType)value; lastTicked = (int)lastTickedDecorator; } }

    public override string Name { get { return "WILD/PantherWander"; } }
    public override string ToString() { return "WILD/PantherWander"; }
    public override int ActiveComponent { get { return activeComponent; } }
    public override Tree ActiveReferenceTree { get { return activeReferenceTree; } }
    public override byte[] AssetData { get { return null; } }
    public override bool Plugged { get { return true; } set { } }

    /// <summary>
    /// Records which node is running and clears activeReferenceTree, because no node in this tree
    /// ticks a referenced subtree.
    /// </summary>
    void SetActiveComponent(int id)
    {
        activeComponent = id;
        int i = id;
        activeReferenceTree = null;
    }
    /// <summary>
    /// Stores agent and data for the whole root tick, runs node 0 and clears them again. Any Reset
    /// requested by a forward during the tick is held back until the traversal has returned.
    /// </summary>
    public override BehaveResult Tick(IAgent agent, Tree sender, object data)
    {
        tickActive = true;
        activeAgent = agent; activeData = data;
        lastTickTime = Resources.Time;

        BehaveResult result=Tick0(sender);

        activeData = null; activeAgent = null;
        tickActive = false;

        // A Reset that arrived while tickActive was true set resetRequest. It runs here, after
        // tickActive is false again, so the node state is not reset partway through Tick0.
        if (resetRequest) Reset(agent, sender, data);

        return result;
    }
    /// <summary>
    /// While a tick is in progress, this only flags the request and returns. Otherwise it resets
    /// the whole tree from node 0 and clears the last-ticked ids and the context.
    /// </summary>
    public override void Reset(IAgent agent, Tree sender, object data)
    {
        if (tickActive)
        {
            resetRequest = true;
            return;
        }
        resetRequest = false;

        activeAgent = agent; activeData = data;

        Reset0(sender);

        activeData = null; activeAgent = null;

        lastTickedAction = BLBehaviourLibraryWildAngry.ActionType.Unknown;
        lastTickedDecorator = BLBehaviourLibraryWildAngry.DecoratorType.Unknown;
        activeContext = BLBehaviourLibraryWildAngry.ContextType.Unknown;
    }
    /// <summary>
    /// Dispatches one leaf id. On a first tick, a registered init forward may fail the leaf before
    /// it ticks. Otherwise the tick forward runs, or the agent's Tick when no tick forward is set.
    /// Unknown ids are logged and fail.
    /// </summary>
    public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter)
    {
        BehaveResult result=BehaveResult.Success;

        activeID = id; this.init = init; activeStringParameter = stringParameter; activeFloatParameter = floatParameter;
        int i = id;

        switch (id)
        {
            // If the init forward returns Success or Running, the same call goes on to the tick
            // forward. For example, on a first tick of id 11, AIFStop returning Success followed
            // by ATFStop returning Running gives Running.
            case 11: if (init && AIFStop != null && AIFStop(sender) == BehaveResult.Failure) result = BehaveResult.Failure;
                else if (ATFStop != null) result = ATFStop(sender);
                else result = sender.ActiveAgent.Tick(sender);
                break;
            case 10: if (init && AIFStartAnimation != null && AIFStartAnimation(sender) == BehaveResult.Failure) result = BehaveResult.Failure;
                else if (ATFStartAnimation != null) result = ATFStartAnimation(sender);
                else result = sender.ActiveAgent.Tick(sender);
                break;
            case 13: if (init && AIFWait != null && AIFWait(sender) == BehaveResult.Failure) result = BehaveResult.Failure;
                else if (ATFWait != null) result = ATFWait(sender);
                else result = sender.ActiveAgent.Tick(sender);
                break;
            case 14: if (init && AIFWalkRandomDir != null && AIFWalkRandomDir(sender) == BehaveResult.Failure) result = BehaveResult.Failure;
                else if (ATFWalkRandomDir != null) result = ATFWalkRandomDir(sender);
                else result = sender.ActiveAgent.Tick(sender);
                break;
            case 16: if (init && DIFDuration != null && DIFDuration(sender) == BehaveResult.Failure) result = BehaveResult.Failure;
                else if (DTFDuration != null) result = DTFDuration(sender);
                else result = sender.ActiveAgent.Tick(sender);
                break;
            // Ids outside the five leaf ids reach this case, for example 12 or 0. The call logs an
            // error and returns Failure.
            default: Resources.LogError("Tree evaluation error: Invalid ID: " + id); result = BehaveResult.Failure; break;
        }
        activeID = -1; activeStringParameter = string.Empty; activeFloatParameter = 0;
        return result;
    }
    /// <summary>
    /// Resets one leaf. When a reset forward is registered for the id, only that forward runs.
    /// Otherwise, and for any id not listed, the agent's Reset is called.
    /// </summary>
    public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter)
    {
        activeID = id; activeStringParameter = stringParameter; activeFloatParameter = floatParameter;
        int i = id;

        switch (id)
        {
            case 11: if (ARFStop != null) { ARFStop(sender); activeID = -1; return; } break;
            case 10: if (ARFStartAnimation != null) { ARFStartAnimation(sender); activeID = -1; return; } break;
            case 13: if (ARFWait != null) { ARFWait(sender); activeID = -1; return; } break;
            case 14: if (ARFWalkRandomDir != null) { ARFWalkRandomDir(sender); activeID = -1; return; } break;
            case 16: if (DRFDuration != null) { DRFDuration(sender); activeID = -1; return; } break;
        }
        sender.ActiveAgent.Reset(sender);
        activeID = -1; activeStringParameter = string.Empty; activeFloatParameter = 0;
    }
    /// <summary>
    /// Stores the init forward for a known leaf id and returns true. Any other id leaves every
    /// forward unchanged and returns false.
    /// </summary>
    public override bool SetInitForward(int id, TickForward init)
    {
        switch (id)
        {
            case 11: AIFStop = init; return true;
            case 10: AIFStartAnimation = init; return true;
            case 13: AIFWait = init; return true;
            case 14: AIFWalkRandomDir = init; return true;
            case 16: DIFDuration = init; return true;
        }
        return false;
    }
    public override bool SetTickForward(int id, TickForward tick)
    {
        switch (id)
        {
            case 11: ATFStop = tick; return true;
            case 10: ATFStartAnimation = tick; return true;
            case 13: ATFWait = tick; return true;
            case 14: ATFWalkRandomDir = tick; return true;
            case 16: DTFDuration = tick; return true;
        }
        return false;
    }
    public override bool SetResetForward(int id, ResetForward reset)
    {
        switch (id)
        {
            case 11: ARFStop = reset; return true;
            case 10: ARFStartAnimation = reset; return true;
            case 13: ARFWait = reset; return true;
            case 14: ARFWalkRandomDir = reset; return true;
            case 16: DRFDuration = reset; return true;
        }
        return false;
    }
    /// <summary>
    /// Looks up a forward on target for each of the five leaf ids by its action or decorator name.
    /// A null target does nothing.
    /// </summary>
    public override void ReflectForwards(object target)
    {
        if (target != null)
        {
            ReflectForwards(target, 11, "StopAction");
            ReflectForwards(target, 10, "StartAnimationAction");
            ReflectForwards(target, 13, "WaitAction");
            ReflectForwards(target, 14, "WalkRandomDirAction");
            ReflectForwards(target, 16, "DurationDecorator");
        }
    }
    /// <summary>
    /// Priority selector at the root. It picks a child only on a first tick, then keeps ticking
    /// that child until it ends. When the child ends with Success or Failure, the subtree is reset
    /// so that the next Tick chooses again.
    /// </summary>
    BehaveResult Tick0(Tree sender)
    {
        rst0 = true;
        SetActiveComponent(0);
	if (init0)
        {
            // The agent's choice is mapped to a child: PriorityOutput1 selects sequence node 1 and
            // PriorityOutput2 selects sequence node 10. Unknown and any other output fail this
            // tick, and no child is ticked.
            switch ((BLBehaviourLibraryWildAngry.PriorityType)sender.ActiveAgent.SelectTopPriority(sender, 
		0,1,
		0,2))
            {
                case BLBehaviourLibraryWildAngry.PriorityType.PriorityOutput1: idx0 = 1; break;
                case BLBehaviourLibraryWildAngry.PriorityType.PriorityOutput2: idx0 = 10; break;
                case BLBehaviourLibraryWildAngry.PriorityType.Unknown: return BehaveResult.Failure;
                case BLBehaviourLibraryWildAngry.PriorityType.PriorityOutput3: 
		case BLBehaviourLibraryWildAngry.PriorityType.PriorityOutput5: default: return BehaveResult.Failure; 
            }
        }
        {
            BehaveResult r = BehaveResult.Failure;
	switch (idx0)
        {
            case 1: r = Tick1(sender); break;
            case 10: r = Tick10(sender); break;
        }
            switch (r)
            {
                case BehaveResult.Success: Reset0(sender); return BehaveResult.Success;
                case BehaveResult.Failure: Reset0(sender); return BehaveResult.Failure;
                // Clearing init0 keeps the selection in idx0, so the next tick resumes the same
                // child without asking the agent again.
                case BehaveResult.Running: init0 = false; return BehaveResult.Running;
            }
        }
        return BehaveResult.Failure;
    }
    /// <summary>
    /// rst0 is set only by Tick0, so this skips the child resets when the subtree has not run since
    /// its last reset. The children also check their own rst flags.
    /// </summary>
    void Reset0(Tree sender)
    {
        if (!rst0) return;
        init0 = true; idx0 = 0;	
Reset1(sender);
Reset10(sender);
        rst0 = false;
    }
    /// <summary>
    /// Sequence of node 2 (stop), node 3 (animation choice) and node 9 (wait). It moves one child
    /// forward per tick: a child's Success returns Running, and the next child runs on the
    /// following Tick. A full pass therefore takes at least three ticks.
    /// </summary>
    BehaveResult Tick1(Tree sender)
    {
        rst1 = true;
        SetActiveComponent(1);
	BehaveResult res;
        switch (idx1)
        {
            case 0: res=Tick2(sender); break; // exec@2-StopAction
            case 1: res=Tick3(sender); break;
            case 2: res=Tick9(sender); break; // exec@9-WaitAction
            // This handles an idx1 beyond the last child by reporting the sequence as complete.
            default: Reset1(sender); return BehaveResult.Success;
        }
        switch (res)
        {
            // For example, with idx1 at 2, Wait succeeding makes idx1 3, so the sequence resets
            // and reports Success. Any child's Failure fails the whole sequence at once.
            case BehaveResult.Success: idx1++; if (idx1 >= 3) { Reset1(sender); return BehaveResult.Success; } return BehaveResult.Running;
            case BehaveResult.Failure: Reset1(sender); return BehaveResult.Failure;
            default: return BehaveResult.Running;
        }
    }
    void Reset1(Tree sender)
    {
        if (!rst1) return;
        idx1 = 0;
Reset2(sender);
Reset3(sender);
Reset9(sender);
        rst1 = false;
    }
    /// <summary>
    /// Leaf pattern shared by nodes 2, 4 to 9, 11, 13 and 14. It ticks the leaf id through the
    /// sender, records it as the last action, and resets itself when the leaf finishes.
    /// </summary>
    BehaveResult Tick2(Tree sender)
    {
        rst2 = true;
        SetActiveComponent(2);
        BehaveResult result = sender.TickAgent(11, init2, sender, string.Empty, 0);
        sender.LastTickedAction = 11;
        // init2 stays false only while the action is Running, so the next call to StopAction is a
        // continuation and not a fresh start.
        init2 = result != BehaveResult.Running;
	    if (result == BehaveResult.Success) {Reset2(sender); return BehaveResult.Success;}
	    if (result == BehaveResult.Failure) {Reset2(sender); return BehaveResult.Failure;}
        
	    return BehaveResult.Running;
    }
    /// <summary>
    /// ResetAgent is called only when this leaf has ticked since its last reset. It passes the same
    /// id and parameters used for ticking.
    /// </summary>
    void Reset2(Tree sender)
    {
        if (!rst2) return;
        init2 = true;
        sender.ResetAgent(11, sender, string.Empty, 0);
        rst2 = false;
    }
    /// <summary>
    /// Priority selector over five StartAnimation leaves. It uses the same choose-once,
    /// resume-while-Running pattern as node 0. PriorityOutput1 to PriorityOutput5 map to nodes 4 to
    /// 8 in order.
    /// </summary>
    BehaveResult Tick3(Tree sender)
    {
        rst3 = true;
        SetActiveComponent(3);
	if (init3)
        {
            switch ((BLBehaviourLibraryWildAngry.PriorityType)sender.ActiveAgent.SelectTopPriority(sender, 
		0,1,2,3,4,
		0,1,2,3,4))
            {
                case BLBehaviourLibraryWildAngry.PriorityType.PriorityOutput1: idx3 = 4; break;
                case BLBehaviourLibraryWildAngry.PriorityType.PriorityOutput2: idx3 = 5; break;
                case BLBehaviourLibraryWildAngry.PriorityType.PriorityOutput3: idx3 = 6; break;
                case BLBehaviourLibraryWildAngry.PriorityType.PriorityOutput4: idx3 = 7; break;
                case BLBehaviourLibraryWildAngry.PriorityType.PriorityOutput5: idx3 = 8; break;
                case BLBehaviourLibraryWildAngry.PriorityType.Unknown: return BehaveResult.Failure;
                default: return BehaveResult.Failure; 
            }
        }
        {
            BehaveResult r = BehaveResult.Failure;
	switch (idx3)
        {
            case 4: r = Tick4(sender); break;
            case 5: r = Tick5(sender); break;
            case 6: r = Tick6(sender); break;
            case 7: r = Tick7(sender); break;
            case 8: r = Tick8(sender); break;
        }
            switch (r)
            {
                case BehaveResult.Success: Reset3(sender); return BehaveResult.Success;
                case BehaveResult.Failure: Reset3(sender); return BehaveResult.Failure;
                case BehaveResult.Running: init3 = false; return BehaveResult.Running;
            }
        }
        return BehaveResult.Failure;
    }
    void Reset3(Tree sender)
    {
        if (!rst3) return;
        init3 = true; idx3 = 0;	
Reset4(sender);
Reset5(sender);
Reset6(sender);
Reset7(sender);
Reset8(sender);
        rst3 = false;
    }
    /// <summary>
    /// StartAnimation leaf (id 10) with string parameter "Idle". Nodes 5 to 8 and 11 differ only in
    /// the animation string.
    /// </summary>
    BehaveResult Tick4(Tree sender)
    {
        rst4 = true;
        SetActiveComponent(4);
        BehaveResult result = sender.TickAgent(10, init4, sender, "Idle", 0);
        sender.LastTickedAction = 10;
        init4 = result != BehaveResult.Running;
	    if (result == BehaveResult.Success) {Reset4(sender); return BehaveResult.Success;}
	    if (result == BehaveResult.Failure) {Reset4(sender); return BehaveResult.Failure;}
        
	    return BehaveResult.Running;
    }
    void Reset4(Tree sender)
    {
        if (!rst4) return;
        init4 = true;
        sender.ResetAgent(10, sender, "Idle", 0);
        rst4 = false;
    }
    /// <summary>
    /// Same as node 4, with the string "Clean".
    /// </summary>
    BehaveResult Tick5(Tree sender)
    {
        rst5 = true;
        SetActiveComponent(5);
        BehaveResult result = sender.TickAgent(10, init5, sender, "Clean", 0);
        sender.LastTickedAction = 10;
        init5 = result != BehaveResult.Running;
	    if (result == BehaveResult.Success) {Reset5(sender); return BehaveResult.Success;}
	    if (result == BehaveResult.Failure) {Reset5(sender); return BehaveResult.Failure;}
        
	    return BehaveResult.Running;
    }
    void Reset5(Tree sender)
    {
        if (!rst5) return;
        init5 = true;
        sender.ResetAgent(10, sender, "Clean", 0);
        rst5 = false;
    }
    /// <summary>
    /// Same as node 4, with the string "Eat".
    /// </summary>
    BehaveResult Tick6(Tree sender)
    {
        rst6 = true;
        SetActiveComponent(6);
        BehaveResult result = sender.TickAgent(10, init6, sender, "Eat", 0);
        sender.LastTickedAction = 10;
        init6 = result != BehaveResult.Running;
	    if (result == BehaveResult.Success) {Reset6(sender); return BehaveResult.Success;}
	    if (result == BehaveResult.Failure) {Reset6(sender); return BehaveResult.Failure;}
        
	    return BehaveResult.Running;
    }
    void Reset6(Tree sender)
    {
        if (!rst6) return;
        init6 = true;
        sender.ResetAgent(10, sender, "Eat", 0);
        rst6 = false;
    }
    /// <summary>
    /// Same as node 4, with the string "Hiss".
    /// </summary>
    BehaveResult Tick7(Tree sender)
    {
        rst7 = true;
        SetActiveComponent(7);
        BehaveResult result = sender.TickAgent(10, init7, sender, "Hiss", 0);
        sender.LastTickedAction = 10;
        init7 = result != BehaveResult.Running;
	    if (result == BehaveResult.Success) {Reset7(sender); return BehaveResult.Success;}
	    if (result == BehaveResult.Failure) {Reset7(sender); return BehaveResult.Failure;}
        
	    return BehaveResult.Running;
    }
    void Reset7(Tree sender)
    {
        if (!rst7) return;
        init7 = true;
        sender.ResetAgent(10, sender, "Hiss", 0);
        rst7 = false;
    }
    /// <summary>
    /// Same as node 4, with the string "Stealth_Idle".
    /// </summary>
    BehaveResult Tick8(Tree sender)
    {
        rst8 = true;
        SetActiveComponent(8);
        BehaveResult result = sender.TickAgent(10, init8, sender, "Stealth_Idle", 0);
        sender.LastTickedAction = 10;
        init8 = result != BehaveResult.Running;
	    if (result == BehaveResult.Success) {Reset8(sender); return BehaveResult.Success;}
	    if (result == BehaveResult.Failure) {Reset8(sender); return BehaveResult.Failure;}
        
	    return BehaveResult.Running;
    }
    void Reset8(Tree sender)
    {
        if (!rst8) return;
        init8 = true;
        sender.ResetAgent(10, sender, "Stealth_Idle", 0);
        rst8 = false;
    }
    /// <summary>
    /// WaitAction leaf (id 13). Its only argument is the float parameter 5, which both the tick and
    /// the reset pass.
    /// </summary>
    BehaveResult Tick9(Tree sender)
    {
        rst9 = true;
        SetActiveComponent(9);
        BehaveResult result = sender.TickAgent(13, init9, sender, string.Empty, 5);
        sender.LastTickedAction = 13;
        init9 = result != BehaveResult.Running;
	    if (result == BehaveResult.Success) {Reset9(sender); return BehaveResult.Success;}
	    if (result == BehaveResult.Failure) {Reset9(sender); return BehaveResult.Failure;}
        
	    return BehaveResult.Running;
    }
    void Reset9(Tree sender)
    {
        if (!rst9) return;
        init9 = true;
        sender.ResetAgent(13, sender, string.Empty, 5);
        rst9 = false;
    }
    /// <summary>
    /// Sequence of node 11 (walk animation), node 12 (duration decorator around random walking) and
    /// node 14 (stop). It advances one child per tick in the same way as node 1.
    /// </summary>
    BehaveResult Tick10(Tree sender)
    {
        rst10 = true;
        SetActiveComponent(10);
	BehaveResult res;
        switch (idx10)
        {
            case 0: res=Tick11(sender); break; // exec@11-StartAnimationAction
            case 1: res=Tick12(sender); break; // exec@12-Duration
            case 2: res=Tick14(sender); break; // exec@14-StopAction
            default: Reset10(sender); return BehaveResult.Success;
        }
        switch (res)
        {
            case BehaveResult.Success: idx10++; if (idx10 >= 3) { Reset10(sender); return BehaveResult.Success; } return BehaveResult.Running;
            case BehaveResult.Failure: Reset10(sender); return BehaveResult.Failure;
            default: return BehaveResult.Running;
        }
    }
    void Reset10(Tree sender)
    {
        if (!rst10) return;
        idx10 = 0;
Reset11(sender);
Reset12(sender);
Reset14(sender);
        rst10 = false;
    }
    /// <summary>
    /// StartAnimation leaf with "Walk", the first step of the node 10 sequence.
    /// </summary>
    BehaveResult Tick11(Tree sender)
    {
        rst11 = true;
        SetActiveComponent(11);
        BehaveResult result = sender.TickAgent(10, init11, sender, "Walk", 0);
        sender.LastTickedAction = 10;
        init11 = result != BehaveResult.Running;
	    if (result == BehaveResult.Success) {Reset11(sender); return BehaveResult.Success;}
	    if (result == BehaveResult.Failure) {Reset11(sender); return BehaveResult.Failure;}
        
	    return BehaveResult.Running;
    }
    void Reset11(Tree sender)
    {
        if (!rst11) return;
        init11 = true;
        sender.ResetAgent(10, sender, "Walk", 0);
        rst11 = false;
    }
    /// <summary>
    /// Decorator id 16 with float parameter 1.5 wraps node 13. The decorator result is ticked
    /// first, and it decides whether the child's result is passed up, held back as Running, or
    /// replaced.
    /// </summary>
    BehaveResult Tick12(Tree sender)
    {
        rst12 = true;
        SetActiveComponent(12);
        BehaveResult result = sender.TickAgent(16, init12, sender, string.Empty, 1.5f);
        sender.LastTickedDecorator = 16;
	BehaveResult cr;
	switch (result)
        {
            // When the decorator succeeds, the child's result is passed up; a finished child also
            // resets the decorator.
            case BehaveResult.Success:
		cr=Tick13(sender);
		switch (cr) 
                {
		    case BehaveResult.Success: Reset12(sender); return BehaveResult.Success;
		    case BehaveResult.Failure: Reset12(sender); return BehaveResult.Failure;
		    default: init12 = false; return BehaveResult.Running;
		}
            // A decorator Failure ends this node with Success, so the node 10 sequence moves on to
            // its stop step and does not fail.
            case BehaveResult.Failure:
                Reset12(sender); return BehaveResult.Success;
            // While the decorator is Running, the child is still ticked. A child that finishes is
            // reset by itself and restarts on the next tick, so for example WalkRandomDir repeats
            // until the decorator ends.
            default:
	        cr=Tick13(sender);
          	switch (cr) 
                {
			case BehaveResult.Success:
			case BehaveResult.Failure: Reset13(sender); break;
		}
		init12 = false;
		return BehaveResult.Running;
		
        }
    }
    /// <summary>
    /// This also resets child node 13. A reset of the decorator therefore never leaves a
    /// half-finished random walk behind.
    /// </summary>
    void Reset12(Tree sender)
    {
        if (!rst12) return;
        init12 = true;
        sender.ResetAgent(16, sender, string.Empty, 1.5f);
        Reset13(sender);
        rst12 = false;
    }
    BehaveResult Tick13(Tree sender)
    {
        rst13 = true;
        SetActiveComponent(13);
        // WalkRandomDir leaf (id 14), with float parameter 0.33 passed on both tick and reset.
        BehaveResult result = sender.TickAgent(14, init13, sender, string.Empty, 0.33f);
        sender.LastTickedAction = 14;
        init13 = result != BehaveResult.Running;
	    if (result == BehaveResult.Success) {Reset13(sender); return BehaveResult.Success;}
	    if (result == BehaveResult.Failure) {Reset13(sender); return BehaveResult.Failure;}
        
	    return BehaveResult.Running;
    }
    void Reset13(Tree sender)
    {
        if (!rst13) return;
        init13 = true;
        sender.ResetAgent(14, sender, string.Empty, 0.33f);
        rst13 = false;
    }
    /// <summary>
    /// StopAction leaf (id 11) that ends the wander sequence. It uses the same id and parameters as
    /// node 2.
    /// </summary>
    BehaveResult Tick14(Tree sender)
    {
        rst14 = true;
        SetActiveComponent(14);
        BehaveResult result = sender.TickAgent(11, init14, sender, string.Empty, 0);
        sender.LastTickedAction = 11;
        init14 = result != BehaveResult.Running;
	    if (result == BehaveResult.Success) {Reset14(sender); return BehaveResult.Success;}
	    if (result == BehaveResult.Failure) {Reset14(sender); return BehaveResult.Failure;}
        
	    return BehaveResult.Running;
    }
    void Reset14(Tree sender)
    {
        if (!rst14) return;
        init14 = true;
        sender.ResetAgent(11, sender, string.Empty, 0);
        rst14 = false;
    }
/// <summary>
/// Forward delegates per leaf id. The AIF and DIF fields are init checks, the ATF and DTF fields
/// replace the agent's Tick, and the ARF and DRF fields replace its Reset. A null forward means the
/// agent handles that step.
/// </summary>
TickForward AIFStop, ATFStop; ResetForward ARFStop;
TickForward AIFStartAnimation, ATFStartAnimation; ResetForward ARFStartAnimation;
TickForward AIFWait, ATFWait; ResetForward ARFWait;
TickForward AIFWalkRandomDir, ATFWalkRandomDir; ResetForward ARFWalkRandomDir;
TickForward DIFDuration, DTFDuration; ResetForward DRFDuration;
/// <summary>
/// idxN is the active child of a priority or sequence node; 0 means none is selected or the first
/// child is next. rstN marks that node N has ticked since its last reset; each Reset method checks
/// it first and returns at once if it is false.
/// </summary>
int idx0; bool rst0; int idx1; bool rst1; bool rst2; int idx3; bool rst3; bool rst4; bool rst5; bool rst6; bool rst7; bool rst8; bool rst9; int idx10; bool rst10; bool rst11; bool rst12; bool rst13; bool rst14; 


}
