/*
 * Runs a behaviour tree for an agent as a two-step sequence. First a priority selector picks one
 * of two StartAnimationAction leaves, with string "run2leg" or "run4leg", and then an
 * EvadeTargetAction leaf runs with float 1. Tick binds the agent and data, walks the node methods
 * Tick0 to Tick4, and clears agent and data afterwards; each node keeps its progress between calls
 * in its idx, init and rst fields. Leaves call back into sender.TickAgent and sender.ResetAgent,
 * which dispatch by action id to forward delegates or, when none is set, to the agent's own Tick
 * and Reset. A Reset requested during a tick is deferred until the tick ends.
 */
using Behave.Runtime;

public class BTBehaviourLibraryPetsT5 : Tree
{
    /// <summary>
    /// The active component ID
    /// </summary>
    int activeComponent  = -1;

    /// <summary>
    /// The active action ID
    /// </summary>
    int activeID = -1;

    /// <summary>
    /// The active action float parameters
    /// </summary>
    float activeFloatParameter;

    /// <summary>
    /// The active action string parameters
    /// </summary>
    string activeStringParameter = string.Empty;

    /// <summary>
    /// The active tree class context
    /// </summary>
    BLBehaviourLibraryPets.ContextType activeContext = BLBehaviourLibraryPets.ContextType.Unknown;

    /// <summary>
    /// The last ticked Action node
    /// </summary>
    BLBehaviourLibraryPets.ActionType lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;

    /// <summary>
    /// The last ticked Decorator node
    /// </summary>
    BLBehaviourLibraryPets.DecoratorType lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;

    /// <summary>
    /// The active agent
    /// </summary>
    IAgent activeAgent;

    /// <summary>
    /// The active data
    /// </summary>
    object activeData;

    /// <summary>
    /// Written only by SetActiveComponent, whose switch has no id-specific case, so it stays null
    /// for every component.
    /// </summary>
    Tree activeReferenceTree;

    /// <summary>
    /// Stamped with Resources.Time at the start of each Tick call.
    /// </summary>
    float lastTickTime;

    /// <summary>
    /// Integer value of whichever of LastTickedAction or LastTickedDecorator was written most
    /// recently.
    /// </summary>
    int lastTicked;

    /// <summary>
    /// True only while Tick is walking the nodes; Reset reads it to defer itself rather than reset
    /// nodes mid-walk.
    /// </summary>
    bool tickActive;

    /// <summary>
    /// Raised by a Reset call made during a tick; Tick checks it after the walk and performs the
    /// reset then.
    /// </summary>
    bool resetRequest;

    /// <summary>
    /// Copy of the init argument from the most recent TickAgent call.
    /// </summary>
    bool init;

    /// <summary>
    /// Per-action forward delegates: AIF runs on a fresh start of the action, ATF replaces the
    /// agent's Tick, ARF replaces the agent's Reset. A null delegate means the agent's own method
    /// is used.
    /// </summary>
    TickForward AIFStartAnimation;
    TickForward ATFStartAnimation;
    ResetForward ARFStartAnimation;
    TickForward AIFEvadeTarget;
    TickForward ATFEvadeTarget;
    ResetForward ARFEvadeTarget;

    /// <summary>
    /// Initialises the runtime core, binds the agent through the base Init, and when reflectAgent
    /// is true looks up forward methods on the agent by action name.
    /// </summary>
    internal BTBehaviourLibraryPetsT5(IAgent agent, bool reflectAgent)
    {
        Core.Init();
        if (resetRequest)
        {
            // Discarted
        }
        Init(agent);
        if (reflectAgent)
            ReflectForwards(agent);
    }
    
    /// <summary>
    /// Overload that always reflects forwards from the agent.
    /// </summary>
    internal BTBehaviourLibraryPetsT5(IAgent agent) : this(agent, true)
    {
    }

    /// <summary>
    /// One flag per node: true means the node's next tick is a fresh start. Leaves pass it to
    /// TickAgent as init, and node 1 uses it to decide whether to select a child again.
    /// </summary>
    bool init1 = true;
    bool init2 = true;
    bool init3 = true;
    bool init4 = true;
    /// <summary>
    /// Only initialises the core: no agent is bound and no forwards are reflected, so any forwards
    /// must come through the Set*Forward methods.
    /// </summary>
    internal BTBehaviourLibraryPetsT5()
    {
        Core.Init();
    }
    
    public override System.Type LibraryActions { get { return typeof(BLBehaviourLibraryPets.ActionType); } }
    
    /// <summary>
    /// Write-only; Reset clears the stored context back to Unknown.
    /// </summary>
    public override int ActiveContext
    {
        set
        {
            activeContext = (BLBehaviourLibraryPets.ContextType)value;
        }
    }
    
    public override float Frequency { get { return 10f; } }
    public override string ActiveStringParameter { get { return activeStringParameter; } }
    public override float ActiveFloatParameter { get { return activeFloatParameter; } }
    public override IAgent ActiveAgent { get { return activeAgent; } }

    public override object ActiveData { get { return activeData; } }

    /// <summary>
    /// Write-only; each leaf sets it on the sender after its TickAgent call. It also overwrites
    /// lastTicked, so a later LastTickedDecorator write replaces this value there.
    /// </summary>
    public override int LastTickedAction
    {
        set
        {
            lastTickedAction = (BLBehaviourLibraryPets.ActionType)value;
            lastTicked = (int) lastTickedAction;
        }
    }

    public override int LastTickedDecorator
    {
        set
        {
            lastTickedDecorator = (BLBehaviourLibraryPets.DecoratorType)value;
            lastTicked = (int)lastTickedDecorator;
        }
    }
    
    public override string Name { get { return "ALIENDOG/EvadeEnemy"; } }
    public override string ToString() { return Name; }
    public override int ActiveComponent { get { return activeComponent; } }
    public override Tree ActiveReferenceTree { get { return activeReferenceTree; } }
    public override byte[] AssetData { get { return null; } }
    public override bool Plugged { get { return true; } set { } }
    /// <summary>
    /// Records which node is being ticked so ActiveComponent can report it.
    /// </summary>
    void SetActiveComponent(int id)
    {
        activeComponent = id;
        switch (id)
        {
            default:
            activeReferenceTree = null;
            break;
        }
    }

    /// <summary>
    /// rstN is true once node N has ticked and has not been reset since. ResetN returns early while
    /// it is false, so resetting a parent never sends ResetAgent for a leaf that never started.
    /// </summary>
    bool rst0 = false;
    bool rst1 = false;
    bool rst2 = false;
    bool rst3 = false;
    bool rst4 = false;

    /// <summary>
    /// ActiveAgent and ActiveData return the agent and data only while the walk runs. The
    /// deferred-reset check comes after tickActive is cleared; before that point, Reset would only
    /// set the request again and return.
    /// </summary>
    public override BehaveResult Tick(IAgent agent, Tree sender, object data)
    {
        tickActive = true;
        activeAgent = agent;
        activeData = data;
        lastTickTime = Resources.Time;
        var result = Tick0(sender);
        activeData = null;
        activeAgent = null;
        tickActive = false;
        if (resetRequest)
            Reset(agent, sender, data);
        return result;
    }

    /// <summary>
    /// During a tick this only records the request, which Tick carries out afterwards. Otherwise it
    /// resets node 0, and through it every started descendant, then clears the last-ticked markers
    /// and the context.
    /// </summary>
    public override void Reset(IAgent agent, Tree sender, object data)
    {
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
        lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
        lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
        activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
    }

    /// <summary>
    /// Runs a single behaviour tick for an agent.
    /// </summary>
    public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter)
    {
        // Every case overwrites this initial Success before returning.
        var result = BehaveResult.Success;

        // While the action runs, forwards can read these values through ActiveStringParameter and
        // ActiveFloatParameter; they are cleared after the switch.
        activeID = id;
        this.init = init;
        activeStringParameter = stringParameter;
        activeFloatParameter = floatParameter;
        switch (id)
        {
            // START ANIMATION ====================
            case (int) BLBehaviourLibraryPets.ActionType.StartAnimationAction:
            {
                // The init forward runs only when init is true. If it returns Failure, the tick
                // forward and the agent tick are skipped and the action fails; any other result
                // falls through to the tick.
                if (init)
                {
                    if (AIFStartAnimation != null)
                    {
                        if (AIFStartAnimation(sender) == global::Behave.Runtime.BehaveResult.Failure)
                        {
                            result = BehaveResult.Failure;
                            break;
                        }
                    }
                }
                // A tick forward takes precedence; without one the agent's own Tick produces the
                // result.
                if (ATFStartAnimation != null)
                {
                    result = ATFStartAnimation(sender);
                    break;
                }
                result = sender.ActiveAgent.Tick(sender);
                break;
            }

            // EVADE ENEMY ====================
            case (int) BLBehaviourLibraryPets.ActionType.EvadeTargetAction:
            {
                // Same order as StartAnimationAction: init forward on a fresh start, then tick
                // forward or agent Tick.
                if (init)
                {
                    if (AIFEvadeTarget != null)
                    {
                        if (AIFEvadeTarget(sender) == global::Behave.Runtime.BehaveResult.Failure)
                        {
                            result = BehaveResult.Failure;
                            break;
                        }
                    }
                }
                if (ATFEvadeTarget != null)
                {
                    result = ATFEvadeTarget(sender);
                    break;
                }
                result = sender.ActiveAgent.Tick(sender);
                break;
            }

            // Ids that are not actions of this tree are logged and fail.
            default:
            {
                Resources.LogError("Tree evaluation error: Invalid ID: " + id, new object[0]);
                result = BehaveResult.Failure;
                break;
            }
        }
        // Cleared after every dispatch so stale parameters are not visible between calls.
        activeID = -1;
        activeStringParameter = string.Empty;
        activeFloatParameter = 0.0f;
        return result;
    }

    /// <summary>
    /// Resets a single behaviour tick for an agent.
    /// </summary>
    public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter)
    {

        // A reset forward, when set, handles the reset on its own and the agent's Reset is not
        // called. Unknown ids, and actions with no reset forward, fall through to the agent's
        // Reset.
        activeID = id;
        activeStringParameter = stringParameter;
        activeFloatParameter = floatParameter;
        switch (id)
        {
            // START ANIMATION ====================
            case (int) BLBehaviourLibraryPets.ActionType.StartAnimationAction:
            {
                if (ARFStartAnimation != null)
                {
                    ARFStartAnimation(sender);
                    activeID = -1;
                    return;
                }
                break;
            }

            // EVADE ENEMY ====================
            case (int) BLBehaviourLibraryPets.ActionType.EvadeTargetAction:
            {
                if (ARFEvadeTarget != null)
                {
                    ARFEvadeTarget(sender);
                    activeID = -1;
                    return;
                }
                break;
            }
            default:
                break;
        }
        sender.ActiveAgent.Reset(sender);
        activeID = -1;
        activeStringParameter = string.Empty;
        activeFloatParameter = 0.0f;
    }
    
    /// <summary>
    /// Assigns an init() forward method.
    /// </summary>
    public override bool SetInitForward(int id, TickForward init)
    {
        // Ids that are not actions of this tree return false and leave every delegate unchanged.
        // Passing null clears the forward, so the agent fallback applies again.
        switch ((BLBehaviourLibraryPets.ActionType)id)
        {
            
            case BLBehaviourLibraryPets.ActionType.StartAnimationAction:
            AIFStartAnimation = init;
            break;
            
            case BLBehaviourLibraryPets.ActionType.EvadeTargetAction:
            AIFEvadeTarget = init;
            break;
            
            default: return false;
        }
    return true;
    }

    /// <summary>
    /// Assigns a tick() forward method.
    /// </summary>
    public override bool SetTickForward(int id, TickForward tick)
    {
        switch ((BLBehaviourLibraryPets.ActionType)id)
        {
            
            case BLBehaviourLibraryPets.ActionType.StartAnimationAction:
            ATFStartAnimation = tick;
            break;
            
            case BLBehaviourLibraryPets.ActionType.EvadeTargetAction:
            ATFEvadeTarget = tick;
            break;
            
            default: return false;
        }
    return true;
    }

    /// <summary>
    /// Assigns a reset() forward method.
    /// </summary>
    public override bool SetResetForward(int id, ResetForward reset)
    {
        switch ((BLBehaviourLibraryPets.ActionType)id)
        {
            
            case BLBehaviourLibraryPets.ActionType.StartAnimationAction:
            ARFStartAnimation = reset;
            break;
            
            case BLBehaviourLibraryPets.ActionType.EvadeTargetAction:
            ARFEvadeTarget = reset;
            break;
            
            default: return false;
        }
    return true;
    }

    /// <summary>
    /// Initialize all forwards.
    /// </summary>
    public override void ReflectForwards(object target)
    {
        // A null target does nothing. Otherwise each action's id and enum member name go to the
        // base ReflectForwards overload.
        if (target != null)
        {
            ReflectForwards(target, (int) BLBehaviourLibraryPets.ActionType.StartAnimationAction, nameof(BLBehaviourLibraryPets.ActionType.StartAnimationAction));
            ReflectForwards(target, (int) BLBehaviourLibraryPets.ActionType.EvadeTargetAction, nameof(BLBehaviourLibraryPets.ActionType.EvadeTargetAction));
        }
    }
    
            /// <summary>
            /// idx1 is the child chosen by node 1: 2 for node 2, 3 for node 3, 0 when none is
            /// chosen. idx0 is node 0's sequence position: 0 for node 1, 1 for node 4.
            /// </summary>
            int idx1 = 0;
            int idx0 = 0;

    /// <summary>
    /// Sequence over nodes 1 and 4. Example: node 1 succeeds, idx0 becomes 1 and Running is
    /// returned; on the next tick node 4 succeeds, idx0 becomes 2, and node 0 resets and returns
    /// Success. Any child Failure resets the sequence and fails at once; a child's Running is
    /// passed up.
    /// </summary>
    BehaveResult Tick0(Tree sender)
    {
        rst0 = true;
        SetActiveComponent(0);
        BehaveResult result;
        switch (idx0)
        {
            case 0:
            result = Tick1(sender);
            break;

            case 1:
            result = Tick4(sender);
            break;

            // A position past the last child resets the sequence and reports Success.
            default:
            Reset0(sender);
            return BehaveResult.Success;
        }
        switch (result)
        {
            case BehaveResult.Success:
            idx0++;
            if (idx0 >= 2)
            {
                Reset0(sender);
                return BehaveResult.Success;
            }
            break;

            case BehaveResult.Failure:
            Reset0(sender);
            return BehaveResult.Failure;
            
            default:
            break;
        }
        return BehaveResult.Running;
    }

    /// <summary>
    /// Each child reset here is a no-op unless that child ticked since its last reset.
    /// </summary>
    void Reset0(Tree sender)
    {
        if (!rst0)
            return;
        idx0 = 0;
        Reset1(sender);
        Reset4(sender);
        rst0 = false;
    }

    /// <summary>
    /// Priority selector. On a fresh start it calls the agent's SelectTopPriority with a fixed int
    /// array and maps the returned PriorityType to a child. While that child keeps Running, init1
    /// stays false and the choice is kept. Example: PriorityOutput2 sets idx1 to 5 - 2 = 3, so node
    /// 3 ticks StartAnimationAction with "run4leg".
    /// </summary>
    BehaveResult Tick1(Tree sender)
    {
        rst1 = true;
        SetActiveComponent(1);
        if (init1)
        {
            switch ((BLBehaviourLibraryPets.PriorityType)sender.ActiveAgent.SelectTopPriority(sender,
                new System.Int32[]{
                    (int) 0, (int) 1, (int) 0, (int) 1})) {
                    case BLBehaviourLibraryPets.PriorityType.PriorityOutput1: {
                        idx1 = 4 - 2;
                        break;
                    }
                    case BLBehaviourLibraryPets.PriorityType.PriorityOutput2: {
                        idx1 = 5 - 2;
                        break;
                    }
                    // Unknown, or any other output, fails without ticking a child.
                    case BLBehaviourLibraryPets.PriorityType.Unknown: {
                        return BehaveResult.Failure;
                    }
                    default:
                        return BehaveResult.Failure;
                }
        }
        // Any idx1 other than 2 or 3 yields Failure.
        var result =
            idx1 == 4 - 2 ?
            Tick2(sender)
            :
            idx1 == 5 - 2 ?
            Tick3(sender)
            :
            BehaveResult.Failure;
        switch (result)
        {
            case BehaveResult.Success:
            {
                Reset1(sender);
                return BehaveResult.Success;
            }
            case BehaveResult.Failure:
            {
                Reset1(sender);
                return BehaveResult.Failure;
            }
            // Only Running keeps init1 false. Both finishing results reset node 1, which restores
            // init1 so that the next tick selects again.
            case BehaveResult.Running:
            {
                init1 = false;
                return BehaveResult.Running;
            }
        }
        return BehaveResult.Failure;
    }

    void Reset1(Tree sender)
    {
        if (!rst1)
            return;
        init1 = true;
        idx1 = 0;
        Reset2(sender);
        Reset3(sender);
        rst1 = false;
    }

    /// <summary>
    /// Leaf: ticks StartAnimationAction on the sender with "run2leg" and float 0. init2 is false
    /// only while the action reports Running, so the init forward runs once per start.
    /// </summary>
    BehaveResult Tick2(Tree sender)
    {
        rst2 = true;
        SetActiveComponent(2);
        var result = sender.TickAgent((int) BLBehaviourLibraryPets.ActionType.StartAnimationAction, init2, sender, "run2leg",
            0f);
        sender.LastTickedAction = (int) BLBehaviourLibraryPets.ActionType.StartAnimationAction;
        init2 = result != BehaveResult.Running;
        if (result == BehaveResult.Success)
        {
            Reset2(sender);
            return BehaveResult.Success;
        }
        if (result == BehaveResult.Failure)
        {
            Reset2(sender);
            return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }

    /// <summary>
    /// Restores the fresh-start flag and resets the action with the same parameters the tick used.
    /// </summary>
    void Reset2(Tree sender)
    {
        if (!rst2)
            return;
        init2 = true;
        sender.ResetAgent((int) BLBehaviourLibraryPets.ActionType.StartAnimationAction, sender, "run2leg", 0f);
        rst2 = false;
    }

    /// <summary>
    /// Same leaf pattern as node 2, with "run4leg".
    /// </summary>
    BehaveResult Tick3(Tree sender)
    {
        rst3 = true;
        SetActiveComponent(3);
        var result = sender.TickAgent((int) BLBehaviourLibraryPets.ActionType.StartAnimationAction, init3, sender, "run4leg",
            0f);
        sender.LastTickedAction = (int) BLBehaviourLibraryPets.ActionType.StartAnimationAction;
        init3 = result != BehaveResult.Running;
        if (result == BehaveResult.Success)
        {
            Reset3(sender);
            return BehaveResult.Success;
        }
        if (result == BehaveResult.Failure)
        {
            Reset3(sender);
            return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }

    void Reset3(Tree sender)
    {
        if (!rst3)
            return;
        init3 = true;
        sender.ResetAgent((int) BLBehaviourLibraryPets.ActionType.StartAnimationAction, sender, "run4leg", 0f);
        rst3 = false;
    }

    /// <summary>
    /// Leaf: ticks EvadeTargetAction with an empty string and float 1. Its Success completes node
    /// 0's sequence.
    /// </summary>
    BehaveResult Tick4(Tree sender)
    {
        rst4 = true;
        SetActiveComponent(4);
        var result = sender.TickAgent((int) BLBehaviourLibraryPets.ActionType.EvadeTargetAction, init4, sender, string.Empty,
            1f);
        sender.LastTickedAction = (int) BLBehaviourLibraryPets.ActionType.EvadeTargetAction;
        init4 = result != BehaveResult.Running;
        if (result == BehaveResult.Success)
        {
            Reset4(sender);
            return BehaveResult.Success;
        }
        if (result == BehaveResult.Failure)
        {
            Reset4(sender);
            return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }

    /// <summary>
    /// Resets EvadeTargetAction with the parameters its tick used, only if node 4 ran.
    /// </summary>
    void Reset4(Tree sender)
    {
        if (!rst4)
            return;
        init4 = true;
        sender.ResetAgent((int) BLBehaviourLibraryPets.ActionType.EvadeTargetAction, sender, string.Empty, 1f);
        rst4 = false;
    }
}
