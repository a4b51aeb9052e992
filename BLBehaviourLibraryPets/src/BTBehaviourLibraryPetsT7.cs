/// <summary>
/// Unity BDK3 code generator behavior tree
/// </summary>
/// <remarks>
/// conditional aborts handled with an abort based on the most recently ticked leaf node stored in a member variable
/// built at 10 hz
/// </remarks>
public class BTBehaviourLibraryPetsT7 : Behave.Runtime.Tree
{
    internal BTBehaviourLibraryPetsT7(Behave.Runtime.IAgent agent, bool reflectAgent)
    {
        // init control variables
        activeComponent = -1;
        activeID = -1;
        activeStringParameter = string.Empty;
        activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
        lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
        lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
        init1 = true;
        init2 = true;
        init3 = true;
        init4 = true;
        init5 = true;
        init6 = true;

        // call static core to register all possible classes under the loaded assembly
        Behave.Runtime.Core.Init();

        // resetRequest is still false here, since no tick has run yet.
        if (resetRequest)
        {
        }

        base.Init(agent);

        if (reflectAgent)
        {
            // Forwards are only bound when reflectAgent is true; the one-argument constructor
            // always passes true.
            ReflectForwards(agent);
        }
    }

    internal BTBehaviourLibraryPetsT7(Behave.Runtime.IAgent agent)
        : this(agent, true)
    {
    }

    // local var
    int activeComponent = -1;
    int activeID = -1;
    string activeStringParameter = string.Empty;
    BLBehaviourLibraryPets.ContextType activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
    BLBehaviourLibraryPets.ActionType lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
    BLBehaviourLibraryPets.DecoratorType lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
    bool init1 = true; // Agent StopAction 
    bool init2 = true; // Priority 
    bool init3 = true; // Agent StartAnimationAction 
    bool init4 = true; // Agent StartAnimationAction 
    bool init5 = true; // Duration Duration 
    bool init6 = true; // Agent EvadeTargetAction 

    float activeFloatParameter;
    Behave.Runtime.IAgent activeAgent;
    object activeData;
    Behave.Runtime.Tree activeReferenceTree;
    float lastTickTime;
    int lastTicked;
    bool tickActive;
    bool resetRequest;
    bool init;


    /// <summary>
    /// This constructor skips base.Init, control state setup and forward binding, leaving the field
    /// defaults.
    /// </summary>
    internal BTBehaviourLibraryPetsT7()
    {
        // call static core to register all possible classes under the loaded assembly
        Behave.Runtime.Core.Init();
    }

    // returns the action type of the running library agent
    public override System.Type LibraryActions { get { return typeof(BLBehaviourLibraryPets.ActionType); } }

    // sets the current context of tree
    public override int ActiveContext { set { activeContext = (BLBehaviourLibraryPets.ContextType)value; } }

    // frequency of the high level tree
    public override float Frequency { get { return 10f; } }

    // string parameter set by tree ticking the agent
    public override string ActiveStringParameter { get { return activeStringParameter; } }

    // float parameter set by tree ticking the agent
    public override float ActiveFloatParameter { get { return activeFloatParameter; } }

    // The active agent
    public override Behave.Runtime.IAgent ActiveAgent { get { return activeAgent; } }

    // The active data
    public override object ActiveData { get { return activeData; } }

    // returns the action type of the last ticked action
    public override int LastTickedAction { set { lastTickedAction = (BLBehaviourLibraryPets.ActionType)value; lastTicked = (int)lastTickedAction; } }

    // returns the action type of the last ticked decorator
    public override int LastTickedDecorator { set { lastTickedDecorator = (BLBehaviourLibraryPets.DecoratorType)value; lastTicked = (int)lastTickedDecorator; } }

    // name identical to the tree object
    public override string Name { get { return "ALIENDOG/SpecialAction"; } }

    // name identical to the tree object
    public override string ToString() { return Name; }

    // identifies the current active component
    public override int ActiveComponent { get { return activeComponent; } }

    // returns a reference tree (or null if not referencing)
    public override Behave.Runtime.Tree ActiveReferenceTree { get { return activeReferenceTree; } }

    // returns asset data
    public override byte[] AssetData { get { return null; } }

    // plugged get/set
    public override bool Plugged { get { return true; } set { } }

    // sets the active component
    void SetActiveComponent(int id)
    {
        activeComponent = id;
        switch (id)
        {
            default: 
                // No component in this tree references another tree, so every id clears the
                // reference.
                activeReferenceTree = null;
                break;
        }
    }

    // tick function
    public override Behave.Runtime.BehaveResult Tick(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        tickActive = true;

        // cache local
        activeAgent = agent;
        activeData = data;

        // set time
        lastTickTime = (float)Behave.Runtime.Resources.Time;

        // hardcoded
        Behave.Runtime.BehaveResult result = Tick0(sender);

        // decache local
        activeData = null;
        activeAgent = null;

        tickActive = false;

        // Runs any reset deferred while tickActive was true, after the agent and data are
        // decached; Reset caches them again itself.
        if (resetRequest)
        {
            Reset(agent, sender, data);
        }

        return result;
    }

    // reset function
    public override void Reset(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        // A reset asked for during a tick is deferred; Tick runs it once Tick0 has returned, so
        // nodes are not rewound while they are still being ticked.
        if (tickActive) { resetRequest = true; return; }
        resetRequest = false;

        // cache local
        activeAgent = agent;
        activeData = data;

        // hardcoded
        Reset0(sender);

        // decache local
        activeData = null;
        activeAgent = null;

        // reset flow control (probably not necessary but a safeguard)
        lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
        lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
        activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
    }

    // BT agent tick
    public override Behave.Runtime.BehaveResult TickAgent(int id, bool init, Behave.Runtime.Tree sender, string stringParameter, float floatParameter)
    {
        Behave.Runtime.BehaveResult result = Behave.Runtime.BehaveResult.Success; // default to success, only fail on ticking error

        activeID = id;
        this.init = init;
        activeStringParameter = stringParameter;
        activeFloatParameter = floatParameter;

        switch (id)
        {
            // On an init tick the init forward runs first, and its Failure ends the call;
            // otherwise the tick forward, if set, replaces the agent's own Tick.
            case 22: { if (init) { if (AIFStop != null && AIFStop(sender) == Behave.Runtime.BehaveResult.Failure) { result = Behave.Runtime.BehaveResult.Failure; break; } } if (ATFStop != null) { result = ATFStop(sender); break; } result = sender.ActiveAgent.Tick(sender); break; }
            case 20: { if (init) { if (AIFStartAnimation != null && AIFStartAnimation(sender) == Behave.Runtime.BehaveResult.Failure) { result = Behave.Runtime.BehaveResult.Failure; break; } } if (ATFStartAnimation != null) { result = ATFStartAnimation(sender); break; } result = sender.ActiveAgent.Tick(sender); break; }
            case 9: { if (init) { if (AIFEvadeTarget != null && AIFEvadeTarget(sender) == Behave.Runtime.BehaveResult.Failure) { result = Behave.Runtime.BehaveResult.Failure; break; } } if (ATFEvadeTarget != null) { result = ATFEvadeTarget(sender); break; } result = sender.ActiveAgent.Tick(sender); break; }
            case 28: { if (init) { if (DIFDuration != null && DIFDuration(sender) == Behave.Runtime.BehaveResult.Failure) { result = Behave.Runtime.BehaveResult.Failure; break; } } if (DTFDuration != null) { result = DTFDuration(sender); break; } result = sender.ActiveAgent.Tick(sender); break; }
            // Ids other than 22, 20, 9 and 28 are logged and fail.
            default: Behave.Runtime.Resources.LogError("Tree evaluation error: Invalid ID: " + id); result = Behave.Runtime.BehaveResult.Failure; break;
        }

        // Per-call parameters are cleared after each call, so ActiveStringParameter and
        // ActiveFloatParameter are only valid during it.
        activeID = -1;
        activeStringParameter = string.Empty;
        activeFloatParameter = 0f;

        return result;
    }

    // BT agent reset
    public override void ResetAgent(int id, Behave.Runtime.Tree sender, string stringParameter, float floatParameter)
    {
        activeID = id;
        activeStringParameter = stringParameter;
        activeFloatParameter = floatParameter;

        switch (id)
        {
            // A set reset forward replaces the agent's Reset and returns early; then the string
            // and float parameters are not cleared.
            case 22: { if (ARFStop != null) { ARFStop(sender); activeID = -1; return; } break; }
            case 20: { if (ARFStartAnimation != null) { ARFStartAnimation(sender); activeID = -1; return; } break; }
            case 9: { if (ARFEvadeTarget != null) { ARFEvadeTarget(sender); activeID = -1; return; } break; }
            case 28: { if (DRFDuration != null) { DRFDuration(sender); activeID = -1; return; } break; }
        }

        // With no reset forward set the agent's own Reset runs.
        sender.ActiveAgent.Reset(sender);
        activeID = -1;
        activeStringParameter = string.Empty;
        activeFloatParameter = 0f;
    }

    // forwards
    // init
    public override bool SetInitForward(int id, Behave.Runtime.TickForward init) 
    {
        switch (id)
        {
            case 22: AIFStop = init; break;
            case 20: AIFStartAnimation = init; break;
            case 9: AIFEvadeTarget = init; break;
            case 28: DIFDuration = init; break;
            default: return false;
        }

        return true;
    }

    // tick
    public override bool SetTickForward(int id, Behave.Runtime.TickForward tick)
    {
        switch (id)
        {
            case 22: ATFStop = tick; break;
            case 20: ATFStartAnimation = tick; break;
            case 9: ATFEvadeTarget = tick; break;
            case 28: DTFDuration = tick; break;
            default: return false;
        }

        return true;
    }

    // reset
    public override bool SetResetForward(int id, Behave.Runtime.ResetForward reset)
    {
        switch (id)
        {
            case 22: ARFStop = reset; break;
            case 20: ARFStartAnimation = reset; break;
            case 9: ARFEvadeTarget = reset; break;
            case 28: DRFDuration = reset; break;
            default: return false;
        }

        return true;
    }

    // reflect forwards
    public override void ReflectForwards(object target)
    {        
        if (target != null)
        {
            // Ids here must match the ids used in TickAgent and ResetAgent: 22 stop, 20 animation,
            // 9 evade, 28 duration.
            ReflectForwards(target, 22, "StopAction");
            ReflectForwards(target, 20, "StartAnimationAction");
            ReflectForwards(target, 9, "EvadeTargetAction");
            ReflectForwards(target, 28, "DurationDecorator");
        }
    }


    // ticks node getters
    Behave.Runtime.BehaveResult Tick0(Behave.Runtime.Tree sender)
    {
        rst0 = true;
        SetActiveComponent(0);
        // idx0 is the sequence cursor: 0 stop, 1 priority run animation, 2 duration-limited evade.
        // Any other value resets the sequence and reports Success.
        switch (idx0) 
        {
            case 0: return Tick0(sender, Tick1(sender));
            case 1: return Tick0(sender, Tick2(sender));
            case 2: return Tick0(sender, Tick5(sender));
            default: Reset0(sender); return Behave.Runtime.BehaveResult.Success;
        }
    }

    // tick nodes processors
    Behave.Runtime.BehaveResult Tick0(Behave.Runtime.Tree sender, Behave.Runtime.BehaveResult cr)
    {
        switch (cr)
        {
            // On Success the cursor advances and the next child runs in the same tick only after
            // child 0 or child 2; after the priority node the tree returns Running and starts the
            // evade step on the next tick. Passing index 3 ends the sequence.
            case Behave.Runtime.BehaveResult.Success: idx0++; if (idx0 >= 3) { Reset0(sender); return Behave.Runtime.BehaveResult.Success; }
                switch (idx0 - 1)
                {
                    case 0: return Tick0(sender);
                    case 2: return Tick0(sender);
                    default: return Behave.Runtime.BehaveResult.Running;
                }
            // Any child failure fails the whole sequence and rewinds it to the stop step.
            case Behave.Runtime.BehaveResult.Failure: Reset0(sender); return Behave.Runtime.BehaveResult.Failure;
            default: return Behave.Runtime.BehaveResult.Running;
        }
    }

    // reset node 0
    void Reset0(Behave.Runtime.Tree sender)
    {
        // The rst flags make each reset idempotent; only a node ticked since its last reset
        // rewinds and calls ResetAgent.
        if (!rst0) { return; }        
        idx0 = 0; 
        Reset1(sender); 
        Reset2(sender); 
        Reset5(sender); 
        rst0 = false; 
    }

    // node 1 
    Behave.Runtime.BehaveResult Tick1(Behave.Runtime.Tree sender)
    {
        rst1 = true;
        SetActiveComponent(1);
        Behave.Runtime.BehaveResult result = sender.TickAgent(22, init1, sender, string.Empty, 0);        
        // The action is reported only after TickAgent returns, so LastTickedAction names the
        // action just ticked.
        sender.LastTickedAction = 22;
        switch (result)
        {
            // init1 becomes false after any result, but Reset1 sets it back to true on Success or
            // Failure, so the next run starts with an init tick.
            case Behave.Runtime.BehaveResult.Success: init1 = false; Reset1(sender); return Behave.Runtime.BehaveResult.Success;
            case Behave.Runtime.BehaveResult.Failure: init1 = false; Reset1(sender); return Behave.Runtime.BehaveResult.Failure;
            default: init1 = false; return Behave.Runtime.BehaveResult.Running;
        }
    }

    // reset node 1
    void Reset1(Behave.Runtime.Tree sender)
    {
        if (!rst1) { return; } 
        init1 = true; 
        sender.ResetAgent(22, sender, string.Empty, 0);
        rst1 = false; 
    }

    // node 2 
    Behave.Runtime.BehaveResult Tick2(Behave.Runtime.Tree sender)
    {
        rst2 = true;
        SetActiveComponent(2);
        // The priority is picked only on the first tick of a run; while the chosen child keeps
        // Running, init2 stays false and idx2 keeps the same branch.
        if (init2)
        {
            // The int array is passed as given to SelectTopPriority; PriorityOutput1 maps to child
            // 3 ("run4leg") and PriorityOutput2 to child 4 ("run2leg").
            switch ((BLBehaviourLibraryPets.PriorityType)sender.ActiveAgent.SelectTopPriority(sender, new int[] { 0, 1, 0, 1 }))
            {
                case BLBehaviourLibraryPets.PriorityType.PriorityOutput1: idx2 = 3; break;
                case BLBehaviourLibraryPets.PriorityType.PriorityOutput2: idx2 = 4; break;
                // Unknown or any other priority fails the node before any child is ticked.
                case BLBehaviourLibraryPets.PriorityType.Unknown: return Behave.Runtime.BehaveResult.Failure;
                default: return Behave.Runtime.BehaveResult.Failure;
            }
        }
        Behave.Runtime.BehaveResult result = Behave.Runtime.BehaveResult.Failure;
        switch (idx2)
        {
            case 3: result = Tick3(sender); break;
            case 4: result = Tick4(sender); break;
        }

        switch (result)
        {
            case Behave.Runtime.BehaveResult.Success: Reset2(sender); return Behave.Runtime.BehaveResult.Success;
            case Behave.Runtime.BehaveResult.Failure: Reset2(sender); return Behave.Runtime.BehaveResult.Failure;
            case Behave.Runtime.BehaveResult.Running: init2 = false;return Behave.Runtime.BehaveResult.Running;
            // The result is Failure when idx2 matches no child, so that case goes to the Failure
            // branch and resets.
            default: return Behave.Runtime.BehaveResult.Failure;
        }
    }

    // reset node 2
    void Reset2(Behave.Runtime.Tree sender)
    {
        if (!rst2) { return; } 
        init2 = true; 
        idx2 = 0; 
        Reset3(sender); 
        Reset4(sender); 
        rst2 = false; 
    }

    // node 3 
    Behave.Runtime.BehaveResult Tick3(Behave.Runtime.Tree sender)
    {
        rst3 = true;
        SetActiveComponent(3);
        Behave.Runtime.BehaveResult result = sender.TickAgent(20, init3, sender, "run4leg", 0);        
        sender.LastTickedAction = 20;
        switch (result)
        {
            case Behave.Runtime.BehaveResult.Success: init3 = false; Reset3(sender); return Behave.Runtime.BehaveResult.Success;
            case Behave.Runtime.BehaveResult.Failure: init3 = false; Reset3(sender); return Behave.Runtime.BehaveResult.Failure;
            default: init3 = false; return Behave.Runtime.BehaveResult.Running;
        }
    }

    // reset node 3
    void Reset3(Behave.Runtime.Tree sender)
    {
        if (!rst3) { return; } 
        init3 = true; 
        sender.ResetAgent(20, sender, "run4leg", 0);
        rst3 = false; 
    }

    // node 4 
    Behave.Runtime.BehaveResult Tick4(Behave.Runtime.Tree sender)
    {
        rst4 = true;
        SetActiveComponent(4);
        Behave.Runtime.BehaveResult result = sender.TickAgent(20, init4, sender, "run2leg", 0);        
        sender.LastTickedAction = 20;
        switch (result)
        {
            case Behave.Runtime.BehaveResult.Success: init4 = false; Reset4(sender); return Behave.Runtime.BehaveResult.Success;
            case Behave.Runtime.BehaveResult.Failure: init4 = false; Reset4(sender); return Behave.Runtime.BehaveResult.Failure;
            default: init4 = false; return Behave.Runtime.BehaveResult.Running;
        }
    }

    // reset node 4
    void Reset4(Behave.Runtime.Tree sender)
    {
        if (!rst4) { return; } 
        init4 = true; 
        sender.ResetAgent(20, sender, "run2leg", 0);
        rst4 = false; 
    }

    // node 5 Decorator
    Behave.Runtime.BehaveResult Tick5(Behave.Runtime.Tree sender)
    {
        rst5 = true;
        SetActiveComponent(5);
        // The float 0.2 goes to the duration decorator through ActiveFloatParameter, and again on
        // reset at 486.
        Behave.Runtime.BehaveResult result = sender.TickAgent(28, init5, sender, "", 0.2f);
        sender.LastTickedDecorator = 28;
        switch (result)
        {
            case Behave.Runtime.BehaveResult.Success: 
                // When the decorator reports Success the child's own result decides the outcome of
                // this node.
                switch (Tick6(sender)) 
                { 
                    case Behave.Runtime.BehaveResult.Success: Reset5(sender); return Behave.Runtime.BehaveResult.Success; 
                    case Behave.Runtime.BehaveResult.Failure: Reset5(sender); return Behave.Runtime.BehaveResult.Failure; 
                    default: init5 = false;  
                        return Behave.Runtime.BehaveResult.Running; 
                } 
            // A failing duration decorator is turned into Success, so running out of time ends the
            // evade step as completed, not failed.
            case Behave.Runtime.BehaveResult.Failure: Reset5(sender); 
                return Behave.Runtime.BehaveResult.Success;
            // While the decorator is still Running the evade child is ticked, and it is restarted
            // if it completes, so it repeats until the decorator stops reporting Running.
            default: switch (Tick6(sender)) 
                { 
                    case Behave.Runtime.BehaveResult.Success:
                    case Behave.Runtime.BehaveResult.Failure: Reset6(sender); break; 
                } 
                init5 = false; 
                return Behave.Runtime.BehaveResult.Running;        
        }
    }

    // reset node 5
    void Reset5(Behave.Runtime.Tree sender)
    {
        if (!rst5) { return; } 
        init5 = true; 
        sender.ResetAgent(28, sender, "", 0.2f);
        Reset6(sender); 
        rst5 = false; 
    }

    // node 6 
    Behave.Runtime.BehaveResult Tick6(Behave.Runtime.Tree sender)
    {
        rst6 = true;
        SetActiveComponent(6);
        Behave.Runtime.BehaveResult result = sender.TickAgent(9, init6, sender, string.Empty, 1);        
        sender.LastTickedAction = 9;
        switch (result)
        {
            case Behave.Runtime.BehaveResult.Success: init6 = false; Reset6(sender); return Behave.Runtime.BehaveResult.Success;
            case Behave.Runtime.BehaveResult.Failure: init6 = false; Reset6(sender); return Behave.Runtime.BehaveResult.Failure;
            default: init6 = false; return Behave.Runtime.BehaveResult.Running;
        }
    }

    // reset node 6
    void Reset6(Behave.Runtime.Tree sender)
    {
        if (!rst6) { return; } 
        init6 = true; 
        sender.ResetAgent(9, sender, string.Empty, 1);
        rst6 = false; 
    }

    // forwards
    Behave.Runtime.TickForward AIFStop; // Agent StopAction's init tick forward
    Behave.Runtime.TickForward ATFStop; // Agent StopAction's tick forward
    Behave.Runtime.ResetForward ARFStop; // Agent StopAction's reset forward

    Behave.Runtime.TickForward AIFStartAnimation; // Agent StartAnimationAction's init tick forward
    Behave.Runtime.TickForward ATFStartAnimation; // Agent StartAnimationAction's tick forward
    Behave.Runtime.ResetForward ARFStartAnimation; // Agent StartAnimationAction's reset forward

    Behave.Runtime.TickForward AIFEvadeTarget; // Agent EvadeTargetAction's init tick forward
    Behave.Runtime.TickForward ATFEvadeTarget; // Agent EvadeTargetAction's tick forward
    Behave.Runtime.ResetForward ARFEvadeTarget; // Agent EvadeTargetAction's reset forward

    Behave.Runtime.TickForward DIFDuration; // Duration DurationDecorator's init tick forward
    Behave.Runtime.TickForward DTFDuration; // Duration DurationDecorator's tick forward
    Behave.Runtime.ResetForward DRFDuration; // Duration DurationDecorator's reset forward

// index vars
    int idx0; bool rst0;    
    bool rst1;
    int idx2; bool rst2;    
    bool rst3;    
    bool rst4;    
    bool rst5;    
    bool rst6;
}
