/*
 * A behaviour tree whose root is a two-step sequence. It first ticks the EvadeTarget action, then
 * runs a priority selector that ticks StartAnimation with the string parameter "hop1" or "hop2".
 * Each action node calls back into sender.TickAgent and ResetAgent, which this class implements.
 * Those calls use forwarded delegates, registered through the SetInitForward, SetTickForward and
 * SetResetForward methods or by reflection, and fall back to the agent's own Tick and Reset when
 * none is set. The rst flags mark nodes touched since their last reset, so reset cascades skip
 * untouched nodes. The init flags tell an action whether it is starting fresh or resuming after
 * Running.
 */
using System;
using Behave.Runtime;

public class BTBehaviourLibraryFantasyT7 : Behave.Runtime.Tree
{
    /* active parameters */
    float activeFloatParameter;
    /// <summary>
    /// Holds the agent only while Tick or Reset is running; both clear it afterwards, so
    /// ActiveAgent reads null between evaluations.
    /// </summary>
    IAgent activeAgent;
    object activeData;
    Behave.Runtime.Tree activeReferenceTree;
    float lastTickTime;
    /// <summary>
    /// Integer copy of whichever of the last action or last decorator was assigned most recently
    /// through the two setters below.
    /// </summary>
    int lastTicked;

    /* main agent data */
    int activeComponent = -1;
    /// <summary>
    /// Id of the action currently being dispatched inside TickAgent or ResetAgent, and -1
    /// otherwise.
    /// </summary>
    int activeID = -1;
    string activeStringParameter = string.Empty;
    BLBehaviourLibraryFantasy.ContextType activeContext = BLBehaviourLibraryFantasy.ContextType.Unknown;
    BLBehaviourLibraryFantasy.ActionType lastTickedAction = BLBehaviourLibraryFantasy.ActionType.Unknown;
    BLBehaviourLibraryFantasy.DecoratorType lastTickedDecorator = BLBehaviourLibraryFantasy.DecoratorType.Unknown;
    /// <summary>
    /// True only for the duration of Tick; Reset checks it to decide whether to run now or defer.
    /// </summary>
    bool tickActive = false;
    /// <summary>
    /// Set when Reset is called during a tick; Tick then performs the reset after its evaluation
    /// has unwound.
    /// </summary>
    bool resetRequest = false;
    /// <summary>
    /// Copy of the init argument from the latest TickAgent call.
    /// </summary>
    bool init = false;
    /// <summary>
    /// True means the matching node's next tick is a first tick. It turns false while the node
    /// reports Running and true again on completion or reset.
    /// </summary>
    bool init1 = true;
    bool init2 = true;
    bool init3 = true;
    bool init4 = true;

    /* methods */
    TickForward AIFStartAnimation;
    /// <summary>
    /// AIF delegates run on an action's first tick, ATF delegates on every tick and ARF delegates
    /// on reset; a null delegate means the agent's own method is used instead.
    /// </summary>
    TickForward ATFStartAnimation;
    ResetForward ARFStartAnimation;
    TickForward AIFEvadeTarget;
    TickForward ATFEvadeTarget;
    ResetForward ARFEvadeTarget;

    /* sequences */
    int idx0;
    /// <summary>
    /// Each rst flag is set when its node is ticked and cleared by its Reset method, so resets of
    /// nodes never ticked return at once.
    /// </summary>
    bool rst0 = false;
    bool rst1 = false;
    /// <summary>
    /// Branch chosen by the selector in Tick2: 3 for the "hop1" node, 4 for the "hop2" node, 0
    /// after a reset.
    /// </summary>
    int idx2;
    bool rst2 = false;
    bool rst3 = false;
    bool rst4 = false;

    /// <summary>
    /// Core.Init runs before Init(agent). When reflectAgent is true, forwards are also wired from
    /// methods found on the agent.
    /// </summary>
    internal BTBehaviourLibraryFantasyT7(IAgent agent, bool reflectAgent)
    {
        activeComponent = -1;
        activeID = -1;
        activeStringParameter = string.Empty;
        activeContext = BLBehaviourLibraryFantasy.ContextType.Unknown;
        lastTickedAction = BLBehaviourLibraryFantasy.ActionType.Unknown;
        lastTickedDecorator = BLBehaviourLibraryFantasy.DecoratorType.Unknown;
        init1 = true;
        init2 = true;
        init3 = true;
        init4 = true;

        /* initializing parent */
        Behave.Runtime.Core.Init();

        Init(agent);
        if (reflectAgent)
        {
            ReflectForwards(agent);
        }
    }

    /// <summary>
    /// Defaults to wiring forwards by reflection on the agent.
    /// </summary>
    internal BTBehaviourLibraryFantasyT7(IAgent agent) : this(agent, true)
    {
    }

    /// <summary>
    /// Only initialises the runtime core; it neither calls Init nor wires any forwards.
    /// </summary>
    internal BTBehaviourLibraryFantasyT7()
    {
        /* initializing parent */
        Behave.Runtime.Core.Init();
    }

    /* properties */
    public override Type LibraryActions
    {
        get
        {
            return typeof(BLBehaviourLibraryFantasy.ActionType);
        }
    }
    public override int ActiveContext
    {
        set
        {
            activeContext = (BLBehaviourLibraryFantasy.ContextType)value;
        }
    }
    public override float Frequency
    {
        get
        {
            // Fixed tick frequency of 1 for this tree.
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
    public override int LastTickedAction
    {
        set
        {
            // The incoming integer is stored as an action type and also copied into lastTicked.
            lastTickedAction = (BLBehaviourLibraryFantasy.ActionType)value;
            lastTicked = (int)lastTickedAction;
        }
    }
    public override int LastTickedDecorator
    {
        set
        {
            lastTickedDecorator = (BLBehaviourLibraryFantasy.DecoratorType)value;
            lastTicked = (int)lastTickedDecorator;
        }
    }

    /* informative */
    public override string Name
    {
        get
        {
            return "FANTASY/VisitorsAvade";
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
    public override Behave.Runtime.Tree ActiveReferenceTree
    {
        get
        {
            return activeReferenceTree;
        }
    }

    /* asset management */
    public override byte[] AssetData
    {
        get
        {
            // No serialized asset data is exposed.
            return null;
        }
    }
    public override bool Plugged
    {
        set
        {
        }
        get
        {
            // Always reports plugged; the setter ignores its value.
            return true;
        }
    }

    /* active node logging */
    void SetActiveComponent(int id)
    {
        // Records which node is currently executing and clears activeReferenceTree each time a
        // node becomes active.
        activeComponent = id;
        activeReferenceTree = null;
    }

    /* tick root */
    public override Behave.Runtime.BehaveResult Tick(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        tickActive = true;
        activeAgent = agent;
        activeData = data;

        // Timestamp of the start of this evaluation, taken from the runtime clock.
        lastTickTime = Behave.Runtime.Resources.Time;

        // Evaluation always enters at the root sequence; node state from earlier ticks decides
        // where it resumes.
        Behave.Runtime.BehaveResult result = (Behave.Runtime.BehaveResult)Tick0(sender);

        activeData = null;
        activeAgent = null;
        tickActive = false;

        // A reset requested mid-tick is applied here, after tickActive has been cleared, so it
        // does not run inside the evaluation.
        if (resetRequest)
        {
            Reset(agent, sender, data);
        }

        return result;
    }
    public override void Reset(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        if (tickActive)
        {
            // Deferring avoids clearing node state and the agent while Tick0 is still using them.
            resetRequest = true;
            return;
        }
        resetRequest = false;
        activeAgent = agent;
        activeData = data;
        Reset0(sender);
        activeData = null;
        activeAgent = null;
        // After the node resets, the tracked action, decorator and context return to Unknown.
        lastTickedAction = BLBehaviourLibraryFantasy.ActionType.Unknown;
        lastTickedDecorator = BLBehaviourLibraryFantasy.DecoratorType.Unknown;
        activeContext = BLBehaviourLibraryFantasy.ContextType.Unknown;
    }

    /* action agents tick and reset methods */
    public override Behave.Runtime.BehaveResult TickAgent(int id, bool init, Behave.Runtime.Tree sender, string stringParameter, float floatParameter)
    {
        Behave.Runtime.BehaveResult ret = Behave.Runtime.BehaveResult.Success;
        activeID = id;
        this.init = init;
        activeStringParameter = stringParameter;
        activeFloatParameter = floatParameter;
        // Only StartAnimation and EvadeTarget are handled; any other id is logged and fails.
        switch (id)
        {
            case (int)BLBehaviourLibraryFantasy.ActionType.StartAnimation:
                // An init forward is consulted only when init is true, and only a Failure from it
                // short-circuits. For example, if it returns Success, the tick forward still runs
                // in the same call. If no init forward is set, the tick proceeds directly.
                if (init && AIFStartAnimation != null && AIFStartAnimation(sender) == Behave.Runtime.BehaveResult.Failure)
                {
                    ret = Behave.Runtime.BehaveResult.Failure;
                }
                else if(ATFStartAnimation != null)
                {
                    ret = ATFStartAnimation(sender);
                }
                else
                {
                    // With no tick forward registered, the agent itself ticks the action.
                    ret = sender.ActiveAgent.Tick(sender);
                }
                break;
            case (int)BLBehaviourLibraryFantasy.ActionType.EvadeTarget:
                if (init && AIFEvadeTarget != null && AIFEvadeTarget(sender) == Behave.Runtime.BehaveResult.Failure)
                {
                    ret = Behave.Runtime.BehaveResult.Failure;
                }
                else if(ATFEvadeTarget != null)
                {
                    ret = ATFEvadeTarget(sender);
                }
                else
                {
                    ret = sender.ActiveAgent.Tick(sender);
                }
                break;
            default:
                Behave.Runtime.Resources.LogError(string.Concat("Tree evaluation error: Invalid ID: ", id));
                ret = Behave.Runtime.BehaveResult.Failure;
                break;
        }
        // Dispatch context is cleared so the active parameters read empty outside an action call.
        activeID = -1;
        activeStringParameter = string.Empty;
        activeFloatParameter = 0;
        return ret;
    }
    public override void ResetAgent(int id, Behave.Runtime.Tree sender, string stringParameter, float floatParameter)
    {
        activeID = id;
        activeStringParameter = stringParameter;
        activeFloatParameter = floatParameter;
        switch (id)
        {
            case (int)BLBehaviourLibraryFantasy.ActionType.StartAnimation:
                // A registered reset forward handles the reset alone and returns before the
                // agent's Reset is called.
                if (ARFStartAnimation != null)
                {
                    ARFStartAnimation(sender);
                    activeID = -1;
                    return;
                }
                break;
            case (int)BLBehaviourLibraryFantasy.ActionType.EvadeTarget:
                if (ARFEvadeTarget != null)
                {
                    ARFEvadeTarget(sender);
                    activeID = -1;
                    return;
                }
                break;
        }
        // Reached for unknown ids as well as for known ids without a reset forward, so the agent
        // always gets a Reset in those cases.
        sender.ActiveAgent.Reset(sender);
        activeID = -1;
        activeStringParameter = string.Empty;
        activeFloatParameter = 0;
    }

    /* methods forwarding setup */
    public override bool SetInitForward(int id, TickForward init)
    {
        // Returns false for ids this tree does not use, and leaves all forwards unchanged in that
        // case.
        switch (id)
        {
            case (int)BLBehaviourLibraryFantasy.ActionType.StartAnimation:
                AIFStartAnimation = init;
                break;
            case (int)BLBehaviourLibraryFantasy.ActionType.EvadeTarget:
                AIFEvadeTarget = init;
                break;
            default:
                return false;
        }
        return true;
    }
    public override bool SetTickForward(int id, TickForward tick)
    {
        switch (id)
        {
            case (int)BLBehaviourLibraryFantasy.ActionType.StartAnimation:
                ATFStartAnimation = tick;
                break;
            case (int)BLBehaviourLibraryFantasy.ActionType.EvadeTarget:
                ATFEvadeTarget = tick;
                break;
            default:
                return false;
        }
        return true;
    }
    public override bool SetResetForward(int id, ResetForward reset)
    {
        switch (id)
        {
            case (int)BLBehaviourLibraryFantasy.ActionType.StartAnimation:
                ARFStartAnimation = reset;
                break;
            case (int)BLBehaviourLibraryFantasy.ActionType.EvadeTarget:
                ARFEvadeTarget = reset;
                break;
            default:
                return false;
        }
        return true;
    }

    public override void ReflectForwards(object target)
    {
        // A null target wires nothing. Otherwise forwards are looked up for the two action methods
        // by name.
        if (target != null)
        {
            ReflectForwards(target, 9, "StartAnimationAction");
            ReflectForwards(target, 5, "EvadeTargetAction");
        }
    }

    /* sequence 0 */
    Behave.Runtime.BehaveResult Tick0(Behave.Runtime.Tree sender)
    {
        // Marks the root as touched so Reset0 will clear it and its children.
        rst0 = true;
        SetActiveComponent(0);
        // idx0 persists across ticks, so a child that returned Running is resumed rather than
        // restarted.
        switch (idx0)
        {
            case 0:
                switch ((Behave.Runtime.BehaveResult)Tick1(sender))
                {
                    case Behave.Runtime.BehaveResult.Success:
                        // Trace: EvadeTarget succeeds, idx0 becomes 1 and the sequence returns
                        // Running. The selector is then ticked on the next call, and when it
                        // succeeds idx0 reaches 2 and the sequence resets and succeeds.
                        idx0++;
                        if (idx0 >= 2)
                        {
                            Reset0(sender);
                            return Behave.Runtime.BehaveResult.Success;
                        }
                        return Behave.Runtime.BehaveResult.Running;
                    case Behave.Runtime.BehaveResult.Failure:
                        // Any child failure resets the whole sequence, so the next tick starts
                        // again at EvadeTarget.
                        Reset0(sender);
                        return Behave.Runtime.BehaveResult.Failure;
                    default:
                        return Behave.Runtime.BehaveResult.Running;
                }
            case 1:
                switch ((Behave.Runtime.BehaveResult)Tick2(sender))
                {
                    case Behave.Runtime.BehaveResult.Success:
                        idx0++;
                        if (idx0 >= 2)
                        {
                            Reset0(sender);
                            return Behave.Runtime.BehaveResult.Success;
                        }
                        return Behave.Runtime.BehaveResult.Running;
                    case Behave.Runtime.BehaveResult.Failure:
                        Reset0(sender);
                        return Behave.Runtime.BehaveResult.Failure;
                    default:
                        return Behave.Runtime.BehaveResult.Running;
                }
            default:
                // An out-of-range index is treated as completion: the sequence resets and reports
                // Success.
                Reset0(sender);
                return Behave.Runtime.BehaveResult.Success;
        }
    }
    void Reset0(Behave.Runtime.Tree sender)
    {
        // Skips the reset if the root has not been ticked since its last reset.
        if (!rst0)
        {
            return;
        }
        idx0 = 0;

        // Both children are reset; each returns at once if it was never ticked.
        Reset1(sender);
        Reset2(sender);
        rst0 = false;
    }

    Behave.Runtime.BehaveResult Tick1(Behave.Runtime.Tree sender)
    {
        rst1 = true;
        SetActiveComponent(1);
        // The action is ticked through the sender, which dispatches to TickAgent, with an empty
        // string parameter and zero float.
        Behave.Runtime.BehaveResult result = sender.TickAgent((int)BLBehaviourLibraryFantasy.ActionType.EvadeTarget, init1, sender, string.Empty, 0);
        sender.LastTickedAction = (int)BLBehaviourLibraryFantasy.ActionType.EvadeTarget;
        // Only a Running result clears init1, so the next call resumes the action instead of
        // re-initialising it.
        init1 = !(result == Behave.Runtime.BehaveResult.Running);
        if (result == Behave.Runtime.BehaveResult.Failure)
        {
            Reset1(sender);
            return Behave.Runtime.BehaveResult.Failure;
        }
        if (result == Behave.Runtime.BehaveResult.Success)
        {
            Reset1(sender);
            return Behave.Runtime.BehaveResult.Success;
        }
        return Behave.Runtime.BehaveResult.Running;
    }
    void Reset1(Behave.Runtime.Tree sender)
    {
        if (!rst1)
        {
            return;
        }
        init1 = true;
        // Resetting also forwards a reset for EvadeTarget through the sender.
        sender.ResetAgent((int)BLBehaviourLibraryFantasy.ActionType.EvadeTarget, sender, string.Empty, 0);
        rst1 = false;
    }

    Behave.Runtime.BehaveResult Tick2(Behave.Runtime.Tree sender)
    {
        rst2 = true;
        SetActiveComponent(2);
        // The priority choice is made only on a fresh entry; while a branch is Running, idx2 keeps
        // the earlier choice.
        if (init2)
        {
            // The agent picks between two outputs from this table. The mapping below turns
            // PriorityOutput1 into node 3 (hop1) and PriorityOutput2 into node 4 (hop2); any other
            // result fails the selector without ticking either branch.
            switch ((BLBehaviourLibraryFantasy.PriorityType)sender.ActiveAgent.SelectTopPriority(sender, new int[] { 0, 1, 0, 1 }))
            {
                case BLBehaviourLibraryFantasy.PriorityType.PriorityOutput1:
                    idx2 = 3;
                    break;
                case BLBehaviourLibraryFantasy.PriorityType.PriorityOutput2:
                    idx2 = 4;
                    break;
                case BLBehaviourLibraryFantasy.PriorityType.Unknown:
                    return Behave.Runtime.BehaveResult.Failure;
                default:
                    return Behave.Runtime.BehaveResult.Failure;
            }
        }
        // Starts as Failure so an unexpected idx2 value fails the selector.
        Behave.Runtime.BehaveResult ret = Behave.Runtime.BehaveResult.Failure;
        switch (idx2)
        {
            case 3:
                ret = (Behave.Runtime.BehaveResult)Tick3(sender);
                break;
            case 4:
                ret = (Behave.Runtime.BehaveResult)Tick4(sender);
                break;
        }
        switch (ret)
        {
            case Behave.Runtime.BehaveResult.Success:
                Reset2(sender);
                return Behave.Runtime.BehaveResult.Success;
            case Behave.Runtime.BehaveResult.Failure:
                Reset2(sender);
                return Behave.Runtime.BehaveResult.Failure;
            case Behave.Runtime.BehaveResult.Running:
                // Clearing init2 pins the chosen branch for later ticks until a reset.
                init2 = false;
                return Behave.Runtime.BehaveResult.Running;
            default:
                return Behave.Runtime.BehaveResult.Failure;
        }
    }
    void Reset2(Behave.Runtime.Tree sender)
    {
        if (!rst2)
        {
            return;
        }
        init2 = true;
        // Zeroing idx2 and restoring init2 make the next entry choose a branch again.
        idx2 = 0;
        Reset3(sender);
        Reset4(sender);
        rst2 = false;
    }

    Behave.Runtime.BehaveResult Tick3(Behave.Runtime.Tree sender)
    {
        rst3 = true;
        SetActiveComponent(3);
        // Same action as node 4, told apart only by the "hop1" string parameter, which the action
        // reads through ActiveStringParameter.
        Behave.Runtime.BehaveResult result = sender.TickAgent((int)BLBehaviourLibraryFantasy.ActionType.StartAnimation, init3, sender, "hop1", 0);
        sender.LastTickedAction = (int)BLBehaviourLibraryFantasy.ActionType.StartAnimation;
        // Only a Running result clears init3, so the action resumes on the next tick.
        init3 = !(result == Behave.Runtime.BehaveResult.Running);
        if (result == Behave.Runtime.BehaveResult.Failure)
        {
            Reset3(sender);
            return Behave.Runtime.BehaveResult.Failure;
        }
        if (result == Behave.Runtime.BehaveResult.Success)
        {
            Reset3(sender);
            return Behave.Runtime.BehaveResult.Success;
        }
        return Behave.Runtime.BehaveResult.Running;
    }
    void Reset3(Behave.Runtime.Tree sender)
    {
        if (!rst3)
        {
            return;
        }
        init3 = true;
        // The reset carries the same "hop1" parameter as the tick.
        sender.ResetAgent((int)BLBehaviourLibraryFantasy.ActionType.StartAnimation, sender, "hop1", 0);
        rst3 = false;
    }

    Behave.Runtime.BehaveResult Tick4(Behave.Runtime.Tree sender)
    {
        rst4 = true;
        SetActiveComponent(4);
        // Same as node 3 but passes "hop2".
        Behave.Runtime.BehaveResult result = sender.TickAgent((int)BLBehaviourLibraryFantasy.ActionType.StartAnimation, init4, sender, "hop2", 0);
        sender.LastTickedAction = (int)BLBehaviourLibraryFantasy.ActionType.StartAnimation;
        init4 = !(result == Behave.Runtime.BehaveResult.Running);
        if (result == Behave.Runtime.BehaveResult.Failure)
        {
            Reset4(sender);
            return Behave.Runtime.BehaveResult.Failure;
        }
        if (result == Behave.Runtime.BehaveResult.Success)
        {
            Reset4(sender);
            return Behave.Runtime.BehaveResult.Success;
        }
        return Behave.Runtime.BehaveResult.Running;
    }
    void Reset4(Behave.Runtime.Tree sender)
    {
        if (!rst4)
        {
            return;
        }
        init4 = true;
        // Restores init4 and resets StartAnimation with "hop2".
        sender.ResetAgent((int)BLBehaviourLibraryFantasy.ActionType.StartAnimation, sender, "hop2", 0);
        rst4 = false;
    }
}
