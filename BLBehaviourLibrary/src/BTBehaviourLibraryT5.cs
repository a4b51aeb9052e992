/*
 * Runs a two-step sequence for the tree named "HORSE/Evade": first action 21 with the string
 * parameter "_Gallop", then action 7. Each external Tick advances by at most one step. Tick stores
 * the agent and data, then calls Tick0, which uses idx0 to choose Tick1 or Tick2. Each of those
 * calls sender.TickAgent, which routes to a forward delegate if one is bound, otherwise to the
 * BABehaviourLibrary_BehaviourImpl methods, otherwise to the agent's own Tick. A Reset requested
 * during a tick is deferred until the tick ends. The rst flags ensure each node is reset only if
 * it has run since its last reset.
 */
using Behave.Runtime;


public class BTBehaviourLibraryT5 : Tree
{
    /// <summary>
    /// Records the node last entered through SetActiveComponent (0, 1 or 2). Stays -1 until the
    /// first tick.
    /// </summary>
    int activeComponent = -1;
    /// <summary>
    /// Holds an id only while TickAgent or ResetAgent is executing. Both set it back to -1 before
    /// they return.
    /// </summary>
    int activeID = -1;
    string activeStringParameter = string.Empty;
    float activeFloatParameter = 0.0f;

    IAgent activeAgent;
    object activeData;

    Tree activeReferenceTree;
    BLBehaviourLibrary.ContextType activeContext = BLBehaviourLibrary.ContextType.Unknown;

    float lastTickTime = 0.0f;
    int lastTicked = -1;

    /// <summary>
    /// tickActive and resetRequest work together so that a Reset issued inside Tick0 is postponed
    /// until Tick has cleared its context.
    /// </summary>
    bool tickActive = false;
    bool resetRequest = false;

    bool m_DidRegisterDebug = false;

    /// <summary>
    /// Keeps the init flag from the most recent TickAgent call.
    /// </summary>
    bool init = false;

    BLBehaviourLibrary.ActionType lastTickedAction = BLBehaviourLibrary.ActionType.Unknown;
    BLBehaviourLibrary.DecoratorType lastTickedDecorator = BLBehaviourLibrary.DecoratorType.Unknown;

    /// <summary>
    /// Starts true. The debugger breakpoint check in Tick0, Tick1 and Tick2 sets the sender's
    /// Plugged to false.
    /// </summary>
    bool m_Plugged = true;

    internal BTBehaviourLibraryT5()
    {
        Behave.Runtime.Core.Init();
    }

    /// <summary>
    /// Registers with the debugger before base.Init. Only this path sets m_DidRegisterDebug, so
    /// SetActiveComponent sends debugger updates only for trees built here. reflectAgent decides
    /// whether forward delegates are bound by name from the agent.
    /// </summary>
    internal BTBehaviourLibraryT5(IAgent agent, bool reflectAgent)
    {
        Behave.Runtime.Core.Init();

        Behave.Debugger.Debugging.Register(this, agent);
        m_DidRegisterDebug = true;

        base.Init(agent);
        if (reflectAgent)
        {
            ReflectForwards(agent);
        }
    }

    internal BTBehaviourLibraryT5(IAgent agent)
        : this(agent, true)
    {
    }

    /// <summary>
    /// A BABehaviourLibrary_BehaviourImpl agent skips reflection. With no delegates bound,
    /// TickAgent and ResetAgent fall back to that agent's typed Init, Tick and Reset methods.
    /// </summary>
    internal BTBehaviourLibraryT5(BABehaviourLibrary_BehaviourImpl agent)
        : this((IAgent)agent, false)
    {
    }

    public override System.Type LibraryActions
    {
        get
        {
            return typeof(BLBehaviourLibrary.ActionType);
        }
    }

    /// <summary>
    /// Write-only. Reset puts the context back to Unknown.
    /// </summary>
    public override int ActiveContext
    {
        set
        {
            activeContext = (BLBehaviourLibrary.ContextType)value;
        }
    }

    /// <summary>
    /// Always reports a frequency of 1.
    /// </summary>
    public override float Frequency
    {
        get
        {
            return 1;
        }
    }

    public override string ActiveStringParameter
    {
        get
        {
            return activeStringParameter;
        }
    }

    public override float ActiveFloatParameter
    {
        get
        {
            return activeFloatParameter;
        }
    }

    public override IAgent ActiveAgent
    {
        get
        {
            return activeAgent;
        }
    }

    public override object ActiveData
    {
        get
        {
            return activeData;
        }
    }

    /// <summary>
    /// Stores the value both as an ActionType and in lastTicked. LastTickedDecorator also writes
    /// lastTicked, so lastTicked holds whichever of the two setters ran most recently.
    /// </summary>
    public override int LastTickedAction
    {
        set
        {
            lastTickedAction = (BLBehaviourLibrary.ActionType)value;
            lastTicked = (int)lastTickedAction;
        }
    }

    public override int LastTickedDecorator
    {
        set
        {
            lastTickedDecorator = (BLBehaviourLibrary.DecoratorType)value;
            lastTicked = (int)lastTickedDecorator;
        }
    }

    public override string Name
    {
        get
        {
            return "HORSE/Evade";
        }
    }
 
    public override string ToString()
    {
        return Name;
    }
 
    public override int ActiveComponent
    {
        get
        {
            return activeComponent;
        }
    }

    public override Tree ActiveReferenceTree
    {
        get
        {
            return activeReferenceTree;
        }
    }

    ~BTBehaviourLibraryT5()
    {
        Behave.Debugger.Debugging.Unregister(this);
    }

    /// <summary>
    /// Asks the library for asset data for tree index 5, passing this instance.
    /// </summary>
    public override byte[] AssetData
    {
        get
        {
            return BLBehaviourLibrary.TreeAssetData(5, this);
        }
    }

    public override bool Plugged
    {
        get
        {
            return m_Plugged;
        }

        set
        {
            m_Plugged = value;
        }
    }

    /// <summary>
    /// Records the current node and notifies the debugger, but only when the debug registration
    /// happened in the agent constructor.
    /// </summary>
    void SetActiveComponent(int id)
    {
        activeComponent = id;
                
        switch (id)
        {
            case 0: { activeReferenceTree = null; break; }
            case 1: { activeReferenceTree = null; break; }
            case 2: { activeReferenceTree = null; break; }
        }

        if (activeReferenceTree != null && activeReferenceTree.ID == 0)
        {
            Behave.Debugger.Debugging.RegisterReferenceTree(activeReferenceTree);
        }

        if (m_DidRegisterDebug)
        {
            Behave.Debugger.Debugging.Update(this);
        }
    }

    /// <summary>
    /// activeAgent and activeData are readable only while Tick0 runs and are set back to null
    /// afterwards. If Reset was called during the tick, it runs once the tick is over, using the
    /// same agent, sender and data.
    /// </summary>
    public override BehaveResult Tick(IAgent agent, Tree sender, object data)
    {
        tickActive = true;
        activeAgent = agent;
        activeData = data;

        lastTickTime = Behave.Runtime.Resources.Time;
        BehaveResult __result = Tick0(sender);

        activeData = null;
        activeAgent = null;
        tickActive = false;

        if (resetRequest)
        {
            Reset(agent, sender, data);
        }

        return __result;
    }

    public override void Reset(IAgent agent, Tree sender, object data)
    {
        // While a tick is in progress, Reset only records a request. Tick performs the real reset
        // after Tick0 returns, so node state is not cleared partway through a traversal.
        if (tickActive)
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

        // Clears the recorded action, decorator and context after the node state has been reset.
        lastTickedAction = BLBehaviourLibrary.ActionType.Unknown;
        lastTickedDecorator = BLBehaviourLibrary.DecoratorType.Unknown;
        activeContext = BLBehaviourLibrary.ContextType.Unknown;
    }

    /// <summary>
    /// Dispatches a leaf id to its handler. When init is true, the init handler runs before the
    /// tick handler. For example, with id 21, init true and an AIFStartAnimation that returns
    /// Failure, the method breaks out with Failure and the tick handler is never called. Any id
    /// other than 21 or 7 logs an error and returns Failure.
    /// </summary>
    public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter)
    {
        BehaveResult result = BehaveResult.Success;

        activeID = id;
        this.init = init;
        activeStringParameter = stringParameter;
        activeFloatParameter = floatParameter;

        switch (id)
        {
            case 21:
            {
                if (init)
                {
                    if (AIFStartAnimation != null)
                    {
                        if (AIFStartAnimation(sender) == BehaveResult.Failure)
                        {
                            result = BehaveResult.Failure;
                            break;
                        }
                    }
                    else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl && ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitStartAnimationAction(sender) == BehaveResult.Failure)
                    {
                        result = BehaveResult.Failure;
                        break;
                    }
                }

                // Picks the tick handler in this order: the bound delegate, then the typed
                // BABehaviourLibrary_BehaviourImpl method, then the agent's generic Tick.
                if (ATFStartAnimation != null)
                {
                    result = ATFStartAnimation(sender);
                }
                else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
                {
                    result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickStartAnimationAction(sender);
                }
                else
                {
                    result = sender.ActiveAgent.Tick(sender);
                }
                break;
            }

            case 7:
            {
                if (init)
                {
                    if (AIFEvadeTarget != null)
                    {
                        if (AIFEvadeTarget(sender) == BehaveResult.Failure)
                        {
                            result = BehaveResult.Failure;
                            break;
                        }
                    }
                    else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl && ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitEvadeTargetAction(sender) == BehaveResult.Failure)
                    {
                        result = BehaveResult.Failure;
                        break;
                    }
                }

                if (ATFEvadeTarget != null)
                {
                    result = ATFEvadeTarget(sender);
                }
                else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
                {
                    result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickEvadeTargetAction(sender);
                }
                else
                {
                    result = sender.ActiveAgent.Tick(sender);
                }
                break;
            }

            default:
            {
                Behave.Runtime.Resources.LogError("Tree evaluation error: Invalid ID: " + id);
                result = BehaveResult.Failure;
                break;
            }
        }

        // Clears the parameters once the handler returns, so ActiveStringParameter and
        // ActiveFloatParameter hold the node's values only during the call.
        activeID = -1;
        activeStringParameter = string.Empty;
        activeFloatParameter = 0;

        // For action ids, a debugger override replaces the result even though the handler has
        // already run.
        if (BLBehaviourLibrary.IsAction(id))
        {
            string functionName = ((BLBehaviourLibrary.ActionType)id).ToString();
            if (Behave.Debugger.Debugging.HasOverride(sender, functionName))
            {
                result = Behave.Debugger.Debugging.GetOverride(sender, functionName);
            }
        }

        return result;
    }

    /// <summary>
    /// Resets one leaf. If a reset delegate is bound, it runs and the method returns early,
    /// skipping sender.ActiveAgent.Reset. Otherwise the typed reset runs if the agent supports it,
    /// followed by the generic agent Reset. An unknown id gets only the generic Reset.
    /// </summary>
    public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter)
    {
        activeID = id;
        activeStringParameter = stringParameter;
        activeFloatParameter = floatParameter;

        switch (id)
        {
            case 21:
                if (ARFStartAnimation != null)
                {
                    ARFStartAnimation(sender);
                    activeID = -1;
                    return;
                }
                else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
                {
                    ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetStartAnimationAction(sender);
                }
                break;

            case 7:
                if (ARFEvadeTarget != null)
                {
                    ARFEvadeTarget(sender);
                    activeID = -1;
                    return;
                }
                else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
                {
                    ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetEvadeTargetAction(sender);
                }
                break;
        }

        sender.ActiveAgent.Reset(sender);

        activeID = -1;
        activeStringParameter = string.Empty;
        activeFloatParameter = 0;
    }

    /// <summary>
    /// The three Set*Forward methods accept only ids 21 and 7 and return false for any other id,
    /// leaving the delegates unchanged.
    /// </summary>
    public override bool SetInitForward(int id, TickForward init)
    {
        switch(id)
        {
            case 21: { AIFStartAnimation = init; break; }
            case 7: { AIFEvadeTarget = init; break; }
            default: { return false; }
        }
        return true;
    }

    public override bool SetTickForward(int id, TickForward tick)
    {
        switch (id)
        {
            case 21: { ATFStartAnimation = tick; break; }
            case 7: { ATFEvadeTarget = tick; break; }
            default: { return false; }
        }
        return true;
    }

    public override bool SetResetForward(int id, ResetForward reset)
    {
        switch (id)
        {
            case 21: { ARFStartAnimation = reset; break; }
            case 7: { ARFEvadeTarget = reset; break; }
            default: { return false; }
        }
        return true;
    }

    /// <summary>
    /// Binds the delegates for both leaves by method-name stem. A null target binds nothing.
    /// </summary>
    public override void ReflectForwards(object target)
    {
        if (target != null)
        {
            ReflectForwards(target, 21, "StartAnimationAction");
            ReflectForwards(target, 7, "EvadeTargetAction");
        }
    }

    /// <summary>
    /// rst0 is set once Tick0 has run since the last Reset0. idx0 is the index of the child
    /// currently being ticked.
    /// </summary>
    bool rst0 = false;
    int idx0 = 0;
    
    //(Run) Tick Start Animation* -> Tick Evade Target
    BehaveResult Tick0(Tree sender)
    {
        rst0 = true;
        SetActiveComponent(0);

        //Breakpoint is set, and we're plugged, so return waiting
        bool __plugged;
        // The first time a breakpoint is hit while the sender is plugged, the sender is unplugged
        // and Running is returned. On the next tick Plugged is already false, so execution passes
        // the breakpoint.
        if (Behave.Debugger.Debugging.ShouldBreak(this, 0))
        {
            __plugged = sender.Plugged;
            sender.Plugged = false;
            if (__plugged)
            {
                return BehaveResult.Running;
            }
        }

        BehaveResult __result;        
        switch (idx0)
        {
            case 0: { __result = Tick1(sender); break; }
            case 1: { __result = Tick2(sender); break; }
            // An idx0 outside 0 or 1 resets the sequence and reports Success.
            default: { Reset0(sender); return BehaveResult.Success; }
        }        

        switch (__result)
        {
            case BehaveResult.Success:
            {
                idx0++;
                if (idx0 >= 2)
                {
                    Reset0(sender);
                    return BehaveResult.Success;
                }
                return BehaveResult.Running;
            }
            
            case BehaveResult.Failure:
            {
                Reset0(sender);
                return BehaveResult.Failure;
            }
            default:
            {
                return BehaveResult.Running;
            }
        }
    }

    /// <summary>
    /// Resets both children. Each child's own rst flag skips any child that has not run since its
    /// last reset.
    /// </summary>
    void Reset0(Tree sender)
    {
        if (!rst0)
            return;

        idx0 = 0;
        Reset1(sender);        
        Reset2(sender);        
        rst0 = false;
    }
    
    bool rst1 = false;
    bool init1 = true;

    //(Run) Tick Start Animation*
    BehaveResult Tick1(Tree sender)
    {
        rst1 = true;
        SetActiveComponent(1);

        //Breakpoint is set, and we're plugged, so return waiting
        bool __plugged;
        if (Behave.Debugger.Debugging.ShouldBreak(this, 1))
        {
            __plugged = sender.Plugged;
            sender.Plugged = false;
            if (__plugged)
            {
                return BehaveResult.Running;
            }
        }
        // init1 is true on the first tick and after any tick that finished, so the init handler
        // runs once per run of action 21.
        BehaveResult __result = sender.TickAgent(21, init1, sender, "_Gallop", 0.0f);

        sender.LastTickedAction = 21;
        // While the action returns Running, later ticks pass init false.
        init1 =(__result != BehaveResult.Running);

        if (__result == BehaveResult.Success)
        {
            Reset1(sender);
            return BehaveResult.Success;
        }
        else if (__result == BehaveResult.Failure)
        {
            Reset1(sender);
            return BehaveResult.Failure;
        }

        return BehaveResult.Running;
    }

    /// <summary>
    /// Does nothing unless Tick1 has run since the last reset. Otherwise it restores init1 and
    /// passes the same id and parameters to ResetAgent.
    /// </summary>
    void Reset1(Tree sender)
    {
        if (!rst1)
            return;

        init1 = true;
        sender.ResetAgent(21, sender, "_Gallop", 0.0f);
        
        rst1 = false;
    }

    bool rst2 = false;
    bool init2 = true;

    //(Run) Tick Evade Target
    BehaveResult Tick2(Tree sender)
    {
        rst2 = true;
        SetActiveComponent(2);

        //Breakpoint is set, and we're plugged, so return waiting
        bool __plugged;
        if (Behave.Debugger.Debugging.ShouldBreak(this, 2))
        {
            __plugged = sender.Plugged;
            sender.Plugged = false;
            if (__plugged)
            {
                return BehaveResult.Running;
            }
        }
        // Action 7 is ticked with an empty string parameter and 0. The init2 flag behaves the same
        // way as init1.
        BehaveResult __result = sender.TickAgent(7, init2, sender, string.Empty, 0.0f);

        sender.LastTickedAction = 7;
        init2 =(__result != BehaveResult.Running);

        if (__result == BehaveResult.Success)
        {
            Reset2(sender);
            return BehaveResult.Success;
        }
        else if (__result == BehaveResult.Failure)
        {
            Reset2(sender);
            return BehaveResult.Failure;
        }

        return BehaveResult.Running;
    }

    /// <summary>
    /// Guarded by rst2 in the same way as Reset1. It restores init2 before forwarding the reset of
    /// id 7.
    /// </summary>
    void Reset2(Tree sender)
    {
        if (!rst2)
            return;

        init2 = true;
        sender.ResetAgent(7, sender, string.Empty, 0.0f);
        
        rst2 = false;
    }

    /// <summary>
    /// These stay null until set through Set*Forward or ReflectForwards. In TickAgent and
    /// ResetAgent, the first and fourth are called for init, the second and fifth for tick, and the
    /// third and sixth for reset.
    /// </summary>
    Behave.Runtime.TickForward AIFStartAnimation;
    Behave.Runtime.TickForward ATFStartAnimation;
    Behave.Runtime.ResetForward ARFStartAnimation;
    Behave.Runtime.TickForward AIFEvadeTarget;
    Behave.Runtime.TickForward ATFEvadeTarget;
    Behave.Runtime.ResetForward ARFEvadeTarget;
}
