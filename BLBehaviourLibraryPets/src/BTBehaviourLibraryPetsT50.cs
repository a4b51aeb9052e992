/*
 * Runs a behaviour tree for an agent as a three-step sequence. First a DurationDecorator with
 * float 0.2 wraps a LookAtTargetAction, then an AttackMechRocketAction runs, then a WaitAction
 * with float 1. Tick binds the agent and data, walks the node methods Tick0 to Tick4, and clears
 * agent and data afterwards; progress is kept across calls in idx0 and in the init and rst fields.
 * The leaves and the decorator call sender.TickAgent and sender.ResetAgent, which dispatch by id
 * to forward delegates or else to the agent's Tick and Reset. A Reset asked for mid-tick runs once
 * the tick ends.
 */
using Behave.Runtime;

public class BTBehaviourLibraryPetsT50 : Tree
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
    /// Written only by SetActiveComponent, which sets it to null for every id.
    /// </summary>
    Tree activeReferenceTree;

    /// <summary>
    /// Set from Resources.Time at the start of every Tick.
    /// </summary>
    float lastTickTime;

    /// <summary>
    /// Holds the integer value of the last write to LastTickedAction or LastTickedDecorator.
    /// </summary>
    int lastTicked;

    /// <summary>
    /// True only during the walk in Tick; Reset uses it to defer.
    /// </summary>
    bool tickActive;

    /// <summary>
    /// Set when Reset is called mid-tick; Tick performs the reset after the walk.
    /// </summary>
    bool resetRequest;

    /// <summary>
    /// Copy of the init argument from the latest TickAgent call.
    /// </summary>
    bool init;

    /// <summary>
    /// Forwards for three actions and the Duration decorator. AIF/DIF run on a fresh start, ATF/DTF
    /// replace the agent's Tick, and ARF/DRF replace the agent's Reset; null means the agent's own
    /// method is used.
    /// </summary>
    TickForward AIFWait;
    TickForward ATFWait;
    ResetForward ARFWait;
    TickForward AIFLookAtTarget;
    TickForward ATFLookAtTarget;
    ResetForward ARFLookAtTarget;
    TickForward AIFAttackMechRocket;
    TickForward ATFAttackMechRocket;
    ResetForward ARFAttackMechRocket;
    TickForward DIFDuration;
    TickForward DTFDuration;
    ResetForward DRFDuration;

    /// <summary>
    /// Initialises the core, binds the agent through the base Init, and when reflectAgent is true
    /// reflects forwards from the agent.
    /// </summary>
    internal BTBehaviourLibraryPetsT50(IAgent agent, bool reflectAgent)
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
    internal BTBehaviourLibraryPetsT50(IAgent agent) : this(agent, true)
    {
    }

    /// <summary>
    /// Fresh-start flag per node. init2 belongs to the decorator and stays false while node 2 is
    /// Running, so the decorator's init forward runs once per start even as its child restarts.
    /// </summary>
    bool init1 = true;
    bool init2 = true;
    bool init3 = true;
    bool init4 = true;
    /// <summary>
    /// Only initialises the core; forwards must then be assigned with the Set*Forward methods.
    /// </summary>
    internal BTBehaviourLibraryPetsT50()
    {
        Core.Init();
    }
    
    public override System.Type LibraryActions { get { return typeof(BLBehaviourLibraryPets.ActionType); } }
    
    /// <summary>
    /// Write-only; Reset restores it to Unknown.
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
    /// Write-only; set on the sender by leaves after each tick, and also overwrites lastTicked.
    /// </summary>
    public override int LastTickedAction
    {
        set
        {
            lastTickedAction = (BLBehaviourLibraryPets.ActionType)value;
            lastTicked = (int) lastTickedAction;
        }
    }

    /// <summary>
    /// Set by node 2 after ticking the decorator; shares lastTicked with LastTickedAction.
    /// </summary>
    public override int LastTickedDecorator
    {
        set
        {
            lastTickedDecorator = (BLBehaviourLibraryPets.DecoratorType)value;
            lastTicked = (int)lastTickedDecorator;
        }
    }
    
    public override string Name { get { return "MECH/Rockets"; } }
    public override string ToString() { return Name; }
    public override int ActiveComponent { get { return activeComponent; } }
    public override Tree ActiveReferenceTree { get { return activeReferenceTree; } }
    public override byte[] AssetData { get { return null; } }
    public override bool Plugged { get { return true; } set { } }
    /// <summary>
    /// Records the node being ticked for ActiveComponent; the reference tree is cleared for every
    /// id.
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
    /// rstN marks node N as started since its last reset. ResetN returns early otherwise, so no
    /// ResetAgent is sent for nodes that never ran.
    /// </summary>
    bool rst0 = false;
    bool rst1 = false;
    bool rst2 = false;
    bool rst3 = false;
    bool rst4 = false;

    /// <summary>
    /// The agent and data are visible to forwards only during the walk. The deferred reset must run
    /// after tickActive is cleared; otherwise Reset would only re-raise the request.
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
    /// When called mid-tick it only raises resetRequest. Otherwise it resets node 0 and its started
    /// descendants, then clears the last-ticked markers and the context.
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
        // Every case below overwrites this initial Success.
        var result = BehaveResult.Success;

        // The parameters are readable by forwards through the Active*Parameter properties during
        // dispatch and are cleared afterwards.
        activeID = id;
        this.init = init;
        activeStringParameter = stringParameter;
        activeFloatParameter = floatParameter;
        // Action ids and the decorator id share this switch. The compiler rejects duplicate
        // constant case labels, so DurationDecorator's value differs from each listed action id.
        switch (id)
        {
            // WAIT ====================
            case (int) BLBehaviourLibraryPets.ActionType.WaitAction:
            {
                // An init forward returning Failure fails the action without ticking it. Any other
                // result continues to the tick forward or the agent's Tick.
                if (init)
                {
                    if (AIFWait != null)
                    {
                        if (AIFWait(sender) == global::Behave.Runtime.BehaveResult.Failure)
                        {
                            result = BehaveResult.Failure;
                            break;
                        }
                    }
                }
                // The tick forward wins over the agent's own Tick.
                if (ATFWait != null)
                {
                    result = ATFWait(sender);
                    break;
                }
                result = sender.ActiveAgent.Tick(sender);
                break;
            }

            // LOOK AT TARGET ====================
            case (int) BLBehaviourLibraryPets.ActionType.LookAtTargetAction:
            {
                // Same init, tick and fallback order as WaitAction.
                if (init)
                {
                    if (AIFLookAtTarget != null)
                    {
                        if (AIFLookAtTarget(sender) == global::Behave.Runtime.BehaveResult.Failure)
                        {
                            result = BehaveResult.Failure;
                            break;
                        }
                    }
                }
                if (ATFLookAtTarget != null)
                {
                    result = ATFLookAtTarget(sender);
                    break;
                }
                result = sender.ActiveAgent.Tick(sender);
                break;
            }

            // ATTACK ROCKET ====================
            case (int) BLBehaviourLibraryPets.ActionType.AttackMechRocketAction:
            {
                // Same dispatch order as the other actions.
                if (init)
                {
                    if (AIFAttackMechRocket != null)
                    {
                        if (AIFAttackMechRocket(sender) == global::Behave.Runtime.BehaveResult.Failure)
                        {
                            result = BehaveResult.Failure;
                            break;
                        }
                    }
                }
                if (ATFAttackMechRocket != null)
                {
                    result = ATFAttackMechRocket(sender);
                    break;
                }
                result = sender.ActiveAgent.Tick(sender);
                break;
            }

            // DURATION ====================
            case (int) BLBehaviourLibraryPets.DecoratorType.DurationDecorator:
            {
                // The decorator is dispatched just like an action; node 2 interprets its result.
                if (init)
                {
                    if (DIFDuration != null)
                    {
                        if (DIFDuration(sender) == global::Behave.Runtime.BehaveResult.Failure)
                        {
                            result = BehaveResult.Failure;
                            break;
                        }
                    }
                }
                if (DTFDuration != null)
                {
                    result = DTFDuration(sender);
                    break;
                }
                result = sender.ActiveAgent.Tick(sender);
                break;
            }

            // Unknown ids are logged and fail.
            default:
            {
                Resources.LogError("Tree evaluation error: Invalid ID: " + id, new object[0]);
                result = BehaveResult.Failure;
                break;
            }
        }
        // Cleared so no stale id or parameters remain between dispatches.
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

        // If a reset forward is set it is the only thing called, and it returns early. Otherwise,
        // including for unknown ids, the agent's Reset runs.
        activeID = id;
        activeStringParameter = stringParameter;
        activeFloatParameter = floatParameter;
        switch (id)
        {
            // WAIT ====================
            case (int) BLBehaviourLibraryPets.ActionType.WaitAction:
            {
                if (ARFWait != null)
                {
                    ARFWait(sender);
                    activeID = -1;
                    return;
                }
                break;
            }

            // LOOK AT TARGET ====================
            case (int) BLBehaviourLibraryPets.ActionType.LookAtTargetAction:
            {
                if (ARFLookAtTarget != null)
                {
                    ARFLookAtTarget(sender);
                    activeID = -1;
                    return;
                }
                break;
            }

            // ATTACK ROCKET ====================
            case (int) BLBehaviourLibraryPets.ActionType.AttackMechRocketAction:
            {
                if (ARFAttackMechRocket != null)
                {
                    ARFAttackMechRocket(sender);
                    activeID = -1;
                    return;
                }
                break;
            }

            // DURATION ====================
            case (int) BLBehaviourLibraryPets.DecoratorType.DurationDecorator:
            {
                if (DRFDuration != null)
                {
                    DRFDuration(sender);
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
        // Switches on the raw id, so both action and decorator ids are accepted. Other ids return
        // false with nothing changed, and null clears a forward.
        switch (id)
        {
            
            case (int) BLBehaviourLibraryPets.ActionType.WaitAction:
            AIFWait = init;
            break;
            
            case (int) BLBehaviourLibraryPets.ActionType.LookAtTargetAction:
            AIFLookAtTarget = init;
            break;
            
            case (int) BLBehaviourLibraryPets.ActionType.AttackMechRocketAction:
            AIFAttackMechRocket = init;
            break;

            case (int) BLBehaviourLibraryPets.DecoratorType.DurationDecorator:
            DIFDuration = init;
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
        // Same id rules as SetInitForward, for tick forwards.
        switch (id)
        {
            
            case (int) BLBehaviourLibraryPets.ActionType.WaitAction:
            ATFWait = tick;
            break;
            
            case (int) BLBehaviourLibraryPets.ActionType.LookAtTargetAction:
            ATFLookAtTarget = tick;
            break;
            
            case (int) BLBehaviourLibraryPets.ActionType.AttackMechRocketAction:
            ATFAttackMechRocket = tick;
            break;

            case (int) BLBehaviourLibraryPets.DecoratorType.DurationDecorator:
            DTFDuration = tick;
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
        // Same id rules as SetInitForward, for reset forwards.
        switch (id)
        {
            
            case (int) BLBehaviourLibraryPets.ActionType.WaitAction:
            ARFWait = reset;
            break;
            
            case (int) BLBehaviourLibraryPets.ActionType.LookAtTargetAction:
            ARFLookAtTarget = reset;
            break;
            
            case (int) BLBehaviourLibraryPets.ActionType.AttackMechRocketAction:
            ARFAttackMechRocket = reset;
            break;

            case (int) BLBehaviourLibraryPets.DecoratorType.DurationDecorator:
            DRFDuration = reset;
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
        // A null target is ignored. Otherwise each id and enum member name, the decorator's
        // included, is passed to the base overload.
        if (target != null)
        {
            ReflectForwards(target, (int) BLBehaviourLibraryPets.ActionType.WaitAction, nameof(BLBehaviourLibraryPets.ActionType.WaitAction));
            ReflectForwards(target, (int) BLBehaviourLibraryPets.ActionType.LookAtTargetAction, nameof(BLBehaviourLibraryPets.ActionType.LookAtTargetAction));
            ReflectForwards(target, (int) BLBehaviourLibraryPets.ActionType.AttackMechRocketAction, nameof(BLBehaviourLibraryPets.ActionType.AttackMechRocketAction));
            ReflectForwards(target, (int) BLBehaviourLibraryPets.DecoratorType.DurationDecorator, nameof(BLBehaviourLibraryPets.DecoratorType.DurationDecorator));
        }
    }
    
            /// <summary>
            /// Sequence position of node 0: 0 for node 2, 1 for node 1, 2 for node 4.
            /// </summary>
            int idx0 = 0;

    /// <summary>
    /// Example: node 2 returns Success, idx0 becomes 1 and Running is returned. The rocket attack
    /// in node 1 then succeeds, making idx0 2 and returning Running. Wait in node 4 then succeeds,
    /// idx0 reaches 3, and node 0 resets and returns Success. Any Failure resets and fails
    /// immediately.
    /// </summary>
    BehaveResult Tick0(Tree sender)
    {
        rst0 = true;
        SetActiveComponent(0);
        BehaveResult result;
        switch (idx0)
        {
            case 0:
            result = Tick2(sender);
            break;

            case 1:
            result = Tick1(sender);
            break;

            case 2:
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
            if (idx0 >= 3)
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
    /// Resets the children in the same order they tick; each is a no-op unless it ran.
    /// </summary>
    void Reset0(Tree sender)
    {
        if (!rst0)
            return;
        idx0 = 0;
        Reset2(sender);
        Reset1(sender);
        Reset4(sender);
        rst0 = false;
    }

    /// <summary>
    /// Leaf: ticks AttackMechRocketAction with an empty string and float 0. init1 becomes false
    /// only while the action is Running.
    /// </summary>
    BehaveResult Tick1(Tree sender)
    {
        rst1 = true;
        SetActiveComponent(1);
        var result = sender.TickAgent((int) BLBehaviourLibraryPets.ActionType.AttackMechRocketAction, init1, sender, string.Empty,
            0f);
        sender.LastTickedAction = (int) BLBehaviourLibraryPets.ActionType.AttackMechRocketAction;
        init1 = result != BehaveResult.Running;
        if (result == BehaveResult.Success)
        {
            Reset1(sender);
            return BehaveResult.Success;
        }
        if (result == BehaveResult.Failure)
        {
            Reset1(sender);
            return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }

    /// <summary>
    /// Resets the rocket attack with the parameters its tick used.
    /// </summary>
    void Reset1(Tree sender)
    {
        if (!rst1)
            return;
        init1 = true;
        sender.ResetAgent((int) BLBehaviourLibraryPets.ActionType.AttackMechRocketAction, sender, string.Empty, 0f);
        rst1 = false;
    }

    /// <summary>
    /// Decorator node: ticks DurationDecorator with float 0.2, then decides from its result whether
    /// and how to tick the LookAtTarget child in node 3.
    /// </summary>
    BehaveResult Tick2(Tree sender)
    {
        rst2 = true;
        SetActiveComponent(2);
        var result = sender.TickAgent((int) BLBehaviourLibraryPets.DecoratorType.DurationDecorator, init2, sender, string.Empty,
            0.2f);
        sender.LastTickedDecorator = (int) BLBehaviourLibraryPets.DecoratorType.DurationDecorator;
        switch (result)
        {
            // On decorator Success the child is ticked once. A finished child sets this node's
            // result and resets both, while a Running child keeps the node Running with init2
            // false.
            case BehaveResult.Success:
            {
                var resultDecorator = Tick3(sender);
                switch (resultDecorator)
                {
                    case BehaveResult.Success:
                    {
                        Reset2(sender);
                        return BehaveResult.Success;
                    }
                    case BehaveResult.Failure:
                    {
                        Reset2(sender);
                        return BehaveResult.Failure;
                    }
                    default:
                    {
                        init2 = false;
                        break;
                    }
                }
                break;
            }
            // Decorator Failure ends the node with Success rather than Failure, so the sequence
            // moves on to the rocket attack whatever state the child was in.
            case BehaveResult.Failure:
            {
                Reset2(sender);
                return BehaveResult.Success;
            }
            // While the decorator is Running the child also ticks. If the child finishes, only the
            // child is reset so it starts fresh next tick, and the node stays Running. Example:
            // LookAtTarget succeeds on one tick, node 3 resets, and on the next tick it re-inits
            // while the decorator continues.
            default:
            {
                var resultDecorator = Tick3(sender);
                switch (resultDecorator)
                {
                    case BehaveResult.Success:
                    case BehaveResult.Failure:
                    {
                        Reset3(sender);
                        break;
                    }
                }
                init2 = false;
                break;
            }
        }
        return BehaveResult.Running;
    }

    /// <summary>
    /// Resets the decorator with its 0.2 parameter, then the child, whose reset is a no-op if it
    /// never ran.
    /// </summary>
    void Reset2(Tree sender)
    {
        if (!rst2)
            return;
        init2 = true;
        sender.ResetAgent((int) BLBehaviourLibraryPets.DecoratorType.DurationDecorator, sender, string.Empty, 0.2f);
        Reset3(sender);
        rst2 = false;
    }

    /// <summary>
    /// Leaf: ticks LookAtTargetAction with an empty string and float 0; node 2 reads its result.
    /// </summary>
    BehaveResult Tick3(Tree sender)
    {
        rst3 = true;
        SetActiveComponent(3);
        var result = sender.TickAgent((int) BLBehaviourLibraryPets.ActionType.LookAtTargetAction, init3, sender, string.Empty,
            0f);
        sender.LastTickedAction = (int) BLBehaviourLibraryPets.ActionType.LookAtTargetAction;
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

    /// <summary>
    /// Also called by node 2 to restart the child while the decorator keeps running.
    /// </summary>
    void Reset3(Tree sender)
    {
        if (!rst3)
            return;
        init3 = true;
        sender.ResetAgent((int) BLBehaviourLibraryPets.ActionType.LookAtTargetAction, sender, string.Empty, 0f);
        rst3 = false;
    }

    /// <summary>
    /// Leaf: ticks WaitAction with an empty string and float 1. Its Success finishes node 0's
    /// sequence.
    /// </summary>
    BehaveResult Tick4(Tree sender)
    {
        rst4 = true;
        SetActiveComponent(4);
        var result = sender.TickAgent((int) BLBehaviourLibraryPets.ActionType.WaitAction, init4, sender, string.Empty,
            1f);
        sender.LastTickedAction = (int) BLBehaviourLibraryPets.ActionType.WaitAction;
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
    /// Resets WaitAction with the parameters its tick used, only if node 4 ran.
    /// </summary>
    void Reset4(Tree sender)
    {
        if (!rst4)
            return;
        init4 = true;
        sender.ResetAgent((int) BLBehaviourLibraryPets.ActionType.WaitAction, sender, string.Empty, 1f);
        rst4 = false;
    }
}
