using Behave.Runtime;

public class BTBehaviourLibraryWildAngryT20 : Tree
{
    /// <summary>
    /// Records which node is currently executing. Both branches of the switch clear
    /// activeReferenceTree, so this tree never exposes a referenced subtree.
    /// </summary>
    void SetActiveComponent(int id)
    {
        activeComponent = id;
        switch (id) {
            case 3: { activeReferenceTree = null; break; }
            default: activeReferenceTree = null; break;
        }
    }

    float activeFloatParameter;
    public override float ActiveFloatParameter {
        get { return activeFloatParameter; }
    }

    /// <summary>
    /// Holds the agent only while Tick or Reset is running; it is set to null again before either
    /// returns.
    /// </summary>
    IAgent activeAgent;
    public override IAgent ActiveAgent {
        get { return activeAgent; }
    }

    object activeData;
    public override object ActiveData {
        get { return activeData; }
    }

    Tree activeReferenceTree = null;
    public override Tree ActiveReferenceTree {
        get { return  activeReferenceTree; }
    }

    float lastTickTime;
    /// <summary>
    /// Mirrors the integer value of whichever action or decorator setter ran last.
    /// </summary>
    int lastTicked = -1;

    int activeComponent = -1;
    int activeID = -1;
    string activeStringParameter = string.Empty;

    public override int LastTickedAction {
        // Casts the incoming id to ActionType and copies it into lastTicked, so ActionType and
        // DecoratorType values share that field.
        set { lastTickedAction = (BLBehaviourLibraryWildAngry.ActionType)value; lastTicked = (int)lastTickedAction;}
    }

    public override int LastTickedDecorator {
        set { lastTickedDecorator = (BLBehaviourLibraryWildAngry.DecoratorType)value; lastTicked = (int)lastTickedDecorator; }
    }

    BLBehaviourLibraryWildAngry.ActionType lastTickedAction = BLBehaviourLibraryWildAngry.ActionType.Unknown;
    BLBehaviourLibraryWildAngry.DecoratorType lastTickedDecorator = BLBehaviourLibraryWildAngry.DecoratorType.Unknown;

    public override int ActiveContext
    {
        set { activeContext = (BLBehaviourLibraryWildAngry.ContextType)value; }
    }

    BLBehaviourLibraryWildAngry.ContextType activeContext = BLBehaviourLibraryWildAngry.ContextType.Unknown;

    public override int ActiveComponent
    {
        get { return activeComponent; }
    }
    public override string Name { get { return "WILD/TigerEvade"; } }
    public override float Frequency { get { return 1f; } }
    public override System.Type LibraryActions { get { return typeof(BLBehaviourLibraryWildAngry.ActionType); } }
    public override string ToString()
    {
        return Name;
    }
    public override string ActiveStringParameter
    {
        get { return activeStringParameter; }
    }
    public override byte[] AssetData { get { return null; } }
    public override bool Plugged { get { return true; } set { } }

    /// <summary>
    /// tickActive is true only inside Tick. A Reset that arrives during that window sets
    /// resetRequest instead of running at once.
    /// </summary>
    bool tickActive = false;
    bool resetRequest = false;

    bool init = false;

    /// <summary>
    /// Executes a tick from this tree.
    /// </summary>
    public override BehaveResult Tick(IAgent agent, Tree sender, object data)
    {
        tickActive = true;
        activeAgent = agent;
        activeData = data;
        // Sets agent, data and tick time before the root node runs, then clears agent and data
        // afterwards so they are visible only during the tick.
        lastTickTime = Resources.Time;
        BehaveResult result = Tick0(sender);
        activeData = null;
        activeAgent = null;
        tickActive = false;
        // Applies a Reset that was requested while the tick was in progress, using the same agent,
        // sender and data, after all node state has settled.
        if (resetRequest)
        {
            Reset(agent, sender, data);
        }
        return result;
    }

    /// <summary>
    /// Resets the internal state of this and child nodes.
    /// </summary>
    public override void Reset(IAgent agent, Tree sender, object data)
    {
        // Deferring here keeps the sequence indices and init flags from being cleared while Tick0
        // is still walking them.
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
                // Once the nodes are reset, the last-ticked action, decorator and context return
                // to Unknown. The lastTicked integer is left unchanged.
                lastTickedAction = BLBehaviourLibraryWildAngry.ActionType.Unknown;
        lastTickedDecorator = BLBehaviourLibraryWildAngry.DecoratorType.Unknown;
        activeContext = BLBehaviourLibraryWildAngry.ContextType.Unknown;
    }

    /// <summary>
    /// Executes the action assigned to the given ID.
    /// The init flag controls first execution and allows for an early out.
    /// </summary>
    public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter)
    {
        // Only ids 10 and 5 are handled. If init is true and an init forward is bound, a Failure
        // from it ends the call with Failure, while any other result falls through to the tick
        // forward or, when none is bound, to the agent's Tick. For example, id 5 with init true,
        // AIFEvadeTarget returning Success and ATFEvadeTarget returning Running yields Running.
        BehaveResult result = BehaveResult.Success;
        activeID = id;
        this.init = init;
        activeStringParameter = stringParameter;
        activeFloatParameter = floatParameter;
        switch (id) {
            case 10:
                if (init && AIFStartAnimation != null && AIFStartAnimation(sender) == BehaveResult.Failure) {
                    result = BehaveResult.Failure;
                } else if (ATFStartAnimation != null) {
                    result = ATFStartAnimation(sender);
                } else {
                    result = sender.ActiveAgent.Tick(sender);
                }
            break;
            case 5:
                if (init && AIFEvadeTarget != null && AIFEvadeTarget(sender) == BehaveResult.Failure) {
                    result = BehaveResult.Failure;
                } else if (ATFEvadeTarget != null) {
                    result = ATFEvadeTarget(sender);
                } else {
                    result = sender.ActiveAgent.Tick(sender);
                }
            break;
            default:
                // An unknown id is logged and reported as Failure, which makes the calling node
                // reset.
                Resources.LogError("Tree evaluation error: Invalid ID: " + id); result = BehaveResult.Failure;
            break;
        }
        // Clears the per-call id and parameters so they are valid only during the call.
        activeID = -1;
        activeStringParameter = string.Empty;
        activeFloatParameter = 0;
        return result;
    }

    /// <summary>
    /// Resets the internal state of the action(s) assigned to the ID.
    /// </summary>
    public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter)
    {
        activeID = id;
        activeStringParameter = stringParameter;
        activeFloatParameter = floatParameter;
        // A bound reset forward replaces the agent's Reset and returns early. Ids without one,
        // including unknown ids since there is no default case, reach the agent's Reset below.
        switch (id) {
            case 10:
                if (ARFStartAnimation != null) {
                    ARFStartAnimation(sender);
                activeID = -1;
                    return;
                }
            break;
            case 5:
                if (ARFEvadeTarget != null) {
                    ARFEvadeTarget(sender);
                activeID = -1;
                    return;
                }
            break;
        }
        sender.ActiveAgent.Reset(sender);
        activeID = -1;
        activeStringParameter = string.Empty;
        activeFloatParameter = 0;
    }

    /// <summary>
    /// These delegates are bound through the Set...Forward methods or ReflectForwards. A null
    /// delegate means the agent handles that step.
    /// </summary>
    TickForward AIFStartAnimation = null;
    TickForward ATFStartAnimation = null;
    ResetForward ARFStartAnimation = null;

    TickForward AIFEvadeTarget = null;
    TickForward ATFEvadeTarget = null;
    ResetForward ARFEvadeTarget = null;

    /// <summary>
    /// Returns false and changes nothing for ids other than 10 and 5. Passing null unbinds the
    /// forward.
    /// </summary>
    public override bool SetInitForward(int id, TickForward init) {
        switch (id) {
            case 10: { AIFStartAnimation = init; break; }
            case 5: { AIFEvadeTarget = init; break; }
            default: return false;
        }
        return true;
    }
    public override bool SetTickForward(int id, TickForward tick) {
        switch (id) {
            case 10: { ATFStartAnimation = tick; break; }
            case 5: { ATFEvadeTarget = tick; break; }
            default: return false;
        }
        return true;
    }
    public override bool SetResetForward(int id, ResetForward reset) {
        switch (id) {
            case 10: { ARFStartAnimation = reset; break; }
            case 5: { ARFEvadeTarget = reset; break; }
            default: return false;
        }
        return true;
    }
    /// <summary>
    /// Reflects the forward bindings for the given target.
    /// </summary>
    public override void ReflectForwards(object target)
    {
        // Maps id 10 to StartAnimationAction and id 5 to EvadeTargetAction on the target. A null
        // target binds nothing.
        if (target != null) {
            ReflectForwards(target, 10, "StartAnimationAction");
            ReflectForwards(target, 5, "EvadeTargetAction");
        }
    }

    internal BTBehaviourLibraryWildAngryT20(IAgent agent, bool reflectAgent) : base()
    {
        // Core.Init runs before Init(agent). Forwards are reflected from the agent itself only
        // when reflectAgent is true.
        Core.Init(); // Initilaize core system if not done yet.
        Init(agent);
        if (reflectAgent) { ReflectForwards(agent); }
    }
    internal BTBehaviourLibraryWildAngryT20(IAgent agent) : this(agent, true) { }

    /// <summary>
    /// Does not call Init or bind any forwards.
    /// </summary>
    internal BTBehaviourLibraryWildAngryT20()
    {
        Core.Init();
    }


    /// <summary>
    /// Position in the root sequence: 0 is the start-animation leaf and 1 is the evade leaf.
    /// </summary>
    int idx0;

    /// <summary>
    /// True once the sequence has been ticked, so Reset0 knows it has state to clear.
    /// </summary>
    bool rst0;
    
    /// <summary>
    /// Runs the children in order, advancing at most one child per tick. For example, Tick1
    /// returning Success sets idx0 to 1 and returns Running. Next tick, Tick2 returning Success
    /// makes idx0 2, which resets the sequence and returns Success. Any Failure resets everything
    /// and fails.
    /// </summary>
    BehaveResult Tick0(Tree sender)
    {
        rst0 = true;
        SetActiveComponent(0);
        BehaveResult result;
        switch (idx0) {
            case 0: result = Tick1(sender); break;
            case 1: result = Tick2(sender); break;
            // An out-of-range index resets the sequence and reports Success.
            default:
                Reset0(sender);
                return BehaveResult.Success;
        };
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
        }
        return BehaveResult.Running;
    }

    void Reset0(Tree sender)
    {
        // Makes the reset idempotent: the children are reset only if the sequence was ticked since
        // the last reset.
        if (!rst0) { return; }

        idx0 = 0;
        Reset1(sender);
        Reset2(sender);
        rst0 = false;
    }
    /// <summary>
    /// True means the next TickAgent call counts as a first execution, so the init forward runs.
    /// </summary>
    bool init1 = true;
    bool rst1;

    BehaveResult Tick1(Tree sender)
    {
        rst1 = true;
        SetActiveComponent(1);
        // Dispatches through sender rather than this, so a host tree's TickAgent and forwards
        // handle the leaf. "Run" and 0 are the string and float parameters.
        BehaveResult result = sender.TickAgent(10, init1, sender, "Run", 0);
        sender.LastTickedAction = 10;
        // Stays false only while the action reports Running, so a finished action is initialised
        // again on its next start.
        init1 = result != BehaveResult.Running;
        // On a finished result the leaf resets itself, which calls ResetAgent so the agent or
        // reset forward can clean up.
        if (result == BehaveResult.Failure) {
            Reset1(sender);
            return BehaveResult.Failure;
        }
        if (result == BehaveResult.Success) {
            Reset1(sender);
            return BehaveResult.Success;
        }
        return BehaveResult.Running;
    }

    void Reset1(Tree sender)
    {
        // Skips ResetAgent if this leaf has not ticked since its last reset.
        if (!rst1) { return; }
        init1 = true;
        sender.ResetAgent(10, sender, "Run", 0);
        rst1 = false;
    }
    bool init2 = true;
    bool rst2;

    BehaveResult Tick2(Tree sender)
    {
        rst2 = true;
        SetActiveComponent(2);
        // Same leaf pattern as Tick1, for id 5 with an empty string parameter.
        BehaveResult result = sender.TickAgent(5, init2, sender, string.Empty, 0);
        sender.LastTickedAction = 5;
        init2 = result != BehaveResult.Running;
        if (result == BehaveResult.Failure) {
            Reset2(sender);
            return BehaveResult.Failure;
        }
        if (result == BehaveResult.Success) {
            Reset2(sender);
            return BehaveResult.Success;
        }
        return BehaveResult.Running;
    }

    void Reset2(Tree sender)
    {
        // Guarded like Reset1, so ResetAgent(5) runs at most once per activation.
        if (!rst2) { return; }
        init2 = true;
        sender.ResetAgent(5, sender, string.Empty, 0);
        rst2 = false;
    }
}
