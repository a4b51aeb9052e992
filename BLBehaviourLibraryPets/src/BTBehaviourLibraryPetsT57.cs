/*
 * Runs a two-step sequence on an agent. It ticks the StartAnimation action with the string "Run"
 * until that action succeeds, then ticks EvadeTarget with the float 1, and reports Success once
 * both have succeeded. Tick stores the agent and data and drives Tick0, which uses idx0 to pick
 * the current child. Each child dispatches through the sender's TickAgent and ResetAgent, which
 * prefer installed forward delegates and otherwise use the sender's active agent. A Reset that
 * arrives while Tick is running is deferred until Tick finishes.
 */
using System;
using Behave.Runtime;

public class BTBehaviourLibraryPetsT57 : Tree
{
    private new int activeComponent = -1;
    private new int activeID = -1;
    private new float activeFloatParameter;
    private new string activeStringParameter = string.Empty;
    private new IAgent activeAgent;
    private new object activeData;
    private BLBehaviourLibraryPets.ContextType activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
    private new Tree activeReferenceTree;
    private new BLBehaviourLibraryPets.ActionType lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
    private new BLBehaviourLibraryPets.DecoratorType lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
    private new float lastTickTime;
    private new int lastTicked;
    /// <summary>
    /// tickActive marks that Tick is on the stack. While it is set, Reset only sets resetRequest,
    /// and Tick performs the reset after it unwinds.
    /// </summary>
    private new bool tickActive;
    private new bool resetRequest;
    private new bool init;
    /// <summary>
    /// While init1 or init2 is true, the next dispatch of that child passes init so its init
    /// forward runs. The Tick method clears the flag while the action returns Running, and the
    /// matching Reset method sets it back.
    /// </summary>
    private bool init1 = true;
    private bool init2 = true;

    /// <summary>
    /// Per-action delegates: TickAgent calls the AIF fields on a starting tick, the ATF fields
    /// replace the agent's Tick, and ResetAgent calls the ARF fields instead of the agent's Reset.
    /// A null field means falling back to the agent.
    /// </summary>
    private TickForward AIFStartAnimation;
    private TickForward ATFStartAnimation;
    private ResetForward ARFStartAnimation;
    private TickForward AIFEvadeTarget;
    private TickForward ATFEvadeTarget;
    private ResetForward ARFEvadeTarget;
    internal BTBehaviourLibraryPetsT57(IAgent agent, bool reflectAgent)
        : base()
    {
        Core.Init();

        base.Init(agent);
        if (reflectAgent)
        {
            ReflectForwards(agent);
        }
    }
    internal BTBehaviourLibraryPetsT57(IAgent agent)
        : this(agent, true)
    {
    }
    /// <summary>
    /// Skips base.Init and reflection, so no forwards exist until Set*Forward or ReflectForwards is
    /// called. Until then TickAgent and ResetAgent use the sender's active agent.
    /// </summary>
    internal BTBehaviourLibraryPetsT57()
        : base()
    {
        Core.Init();
    }

    public override Type LibraryActions => typeof(BLBehaviourLibraryPets.ActionType);

    public override int ActiveContext
    {
        set
        {
            activeContext = (BLBehaviourLibraryPets.ContextType)value;
        }
    }

    public override float Frequency => 10f;
    public override string ActiveStringParameter => activeStringParameter;
    public override float ActiveFloatParameter => activeFloatParameter;
    public override IAgent ActiveAgent => activeAgent;
    public override object ActiveData => activeData;

    public override int LastTickedAction
    {
        set
        {
            lastTickedAction = (BLBehaviourLibraryPets.ActionType)value;
            lastTicked = (int)lastTickedAction;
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

    public override string Name => "SNOWMAN/EvadeEnemy";
    public override string ToString() { return Name; }

    public override int ActiveComponent => activeComponent;
    public override Tree ActiveReferenceTree => activeReferenceTree;

#pragma warning disable 0162
    public override byte[] AssetData
    {
        get
        {
            return null;
        }
    }
#pragma warning restore 0162

    public override bool Plugged
    {
        get
        {
            return true;
        }
        set
        {
        }
    }

    void SetActiveComponent(int id) { activeComponent = id; activeReferenceTree = null; }

    /// <summary>
    /// tickActive is set before Tick0 runs, so a Reset triggered from inside an action is queued
    /// rather than tearing down nodes that are still on the call stack.
    /// </summary>
    public override BehaveResult Tick(IAgent agent, Tree sender, object data)
    {
        tickActive = true;
        activeAgent = agent;
        activeData = data;
        lastTickTime = Resources.Time;

        BehaveResult returnValue = Tick0(sender);

        activeData = null;
        activeAgent = null;
        tickActive = false;

        // The deferred reset runs with the same arguments after agent and data are cleared; the
        // tick's own result is still returned.
        if (resetRequest)
            Reset(agent, sender, data);

        return returnValue;
    }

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
    /// With init true and an init forward present, a Failure from that forward ends the call with
    /// Failure and skips the tick. Any other init result is discarded. Example: id EvadeTarget,
    /// init true, AIFEvadeTarget returns Success and ATFEvadeTarget is null, so the result is
    /// sender.ActiveAgent.Tick(sender).
    /// </summary>
    public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter)
    {
        BehaveResult result = BehaveResult.Success;
        activeID = id; this.init = init; activeStringParameter = stringParameter; activeFloatParameter = floatParameter;

        switch (id)
        {
            case (int)BLBehaviourLibraryPets.ActionType.StartAnimation:
                if (init && AIFStartAnimation != null && AIFStartAnimation(sender) == BehaveResult.Failure) result = BehaveResult.Failure;
                else if (ATFStartAnimation != null) result = ATFStartAnimation(sender);
                else result = sender.ActiveAgent.Tick(sender);
 
                break;
            case (int)BLBehaviourLibraryPets.ActionType.EvadeTarget:
                if (init && AIFEvadeTarget != null && AIFEvadeTarget(sender) == BehaveResult.Failure) result = BehaveResult.Failure;
                else if (ATFEvadeTarget != null) result = ATFEvadeTarget(sender);
                else result = sender.ActiveAgent.Tick(sender);
 
                break;
            default: Resources.LogError("Tree evaluation error: Invalid ID: " + id); result = BehaveResult.Failure; break;
        }

        activeID = -1; activeStringParameter = string.Empty; activeFloatParameter = 0f;
        return result;
    }

    public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter)
    {
        activeID = id; activeStringParameter = stringParameter; activeFloatParameter = floatParameter;

        switch (id)
        {
            case (int)BLBehaviourLibraryPets.ActionType.StartAnimation:
                // The early return clears only activeID, so this call's string and float
                // parameters stay readable until the next dispatch.
                if (ARFStartAnimation != null) { ARFStartAnimation(sender); activeID = -1; return; }
                break;
            case (int)BLBehaviourLibraryPets.ActionType.EvadeTarget:
                if (ARFEvadeTarget != null) { ARFEvadeTarget(sender); activeID = -1; return; }
                break;
        }
        sender.ActiveAgent.Reset(sender);

        activeID = -1; activeStringParameter = string.Empty; activeFloatParameter = 0f;
    }

    /// <summary>
    /// For ids this tree does not use, it returns false and stores nothing. Passing null for a
    /// known id removes its forward. SetTickForward and SetResetForward follow the same pattern.
    /// </summary>
    public override bool SetInitForward(int id, TickForward init)
    {
        switch (id)
        {
            case (int)BLBehaviourLibraryPets.ActionType.StartAnimation: AIFStartAnimation = init; break;
            case (int)BLBehaviourLibraryPets.ActionType.EvadeTarget: AIFEvadeTarget = init; break;
            default: return false;
        }
        return true;
    }

    public override bool SetTickForward(int id, TickForward tick)
    {
        switch (id)
        {
            case (int)BLBehaviourLibraryPets.ActionType.StartAnimation: ATFStartAnimation = tick; break;
            case (int)BLBehaviourLibraryPets.ActionType.EvadeTarget: ATFEvadeTarget = tick; break;
            default: return false;
        }
        return true;
    }

    public override bool SetResetForward(int id, ResetForward reset)
    {
        switch (id)
        {
            case (int)BLBehaviourLibraryPets.ActionType.StartAnimation: ARFStartAnimation = reset; break;
            case (int)BLBehaviourLibraryPets.ActionType.EvadeTarget: ARFEvadeTarget = reset; break;
            default: return false;
        }
        return true;
    }

    /// <summary>
    /// Binds forwards by looking up the names StartAnimationAction and EvadeTargetAction on target
    /// through the base overload. A null target leaves the current forwards unchanged.
    /// </summary>
    public override void ReflectForwards(object target)
    {
        if (target != null)
        {
            ReflectForwards(target, (int)BLBehaviourLibraryPets.ActionType.StartAnimation, "StartAnimationAction");
            ReflectForwards(target, (int)BLBehaviourLibraryPets.ActionType.EvadeTarget, "EvadeTargetAction");
        }
    }

    /// <summary>
    /// idx0 selects the root's current child. Each rst flag records that its node has been ticked
    /// since its last reset, so repeated Reset calls on an untouched node do nothing.
    /// </summary>
    int idx0;
    bool rst0, rst1, rst2;
    #region Nodes (Behaviours)
    /// <summary>
    /// Trace: idx0 is 0 and Tick1 returns Success, so idx0 becomes 1 and Tick0 recurses, letting
    /// Tick2 run in the same tick. If Tick2 returns Running, the next Tick resumes at Tick2. When
    /// Tick2 succeeds, idx0 reaches 2, everything resets and the result is Success. A Failure from
    /// either child resets the sequence and fails it.
    /// </summary>
    BehaveResult Tick0(Tree sender)
    {
        rst0 = true;
        SetActiveComponent(0);//Root
        BehaveResult result;
        switch (idx0)
        {
            case 0: result = Tick1(sender); break;
            case 1: result = Tick2(sender); break;
            default: Reset0(sender); return BehaveResult.Success;
        }
        switch (result)
        {
            case BehaveResult.Success: idx0++; if (idx0 >= 2) { Reset0(sender); return BehaveResult.Success; }
                if (idx0==1) return Tick0(sender); return BehaveResult.Running;
            case BehaveResult.Failure: Reset0(sender); return BehaveResult.Failure;
            default: return BehaveResult.Running;
        }
    }
    void Reset0(Tree sender)
    {
        if (!rst0) return;
        idx0 = 0;
        Reset1(sender);
        Reset2(sender);
        rst0 = false;
    }
    /// <summary>
    /// Passes init1 so the init forward runs only when the action is entered fresh, not on every
    /// tick while it is Running.
    /// </summary>
    BehaveResult Tick1(Tree sender)
    {//Tick Animation
        rst1 = true;
        SetActiveComponent(1);//Action ID:20
        BehaveResult result = sender.TickAgent((int)BLBehaviourLibraryPets.ActionType.StartAnimation, init1, sender, "Run", 0f);
        sender.LastTickedAction = (int)BLBehaviourLibraryPets.ActionType.StartAnimation;
        init1 = result != BehaveResult.Running;
        // Both Success and Failure reset the node, so the agent's reset runs and init1 is true
        // before the action is entered again.
        if (result == BehaveResult.Success) { Reset1(sender); return BehaveResult.Success; }
        else if (result == BehaveResult.Failure) { Reset1(sender); return BehaveResult.Failure; }
        return BehaveResult.Running;
    }
    void Reset1(Tree sender)
    {
        if (!rst1) return;
        init1 = true;
        sender.ResetAgent((int)BLBehaviourLibraryPets.ActionType.StartAnimation, sender, "Run", 0f);
        rst1 = false;
    }
    /// <summary>
    /// Follows Tick1's pattern for EvadeTarget, with an empty string and 1 as its parameters.
    /// Reset2 passes the same values to ResetAgent.
    /// </summary>
    BehaveResult Tick2(Tree sender)
    {//Evade Target
        rst2 = true;
        SetActiveComponent(2);//Action ID:9
        BehaveResult result = sender.TickAgent((int)BLBehaviourLibraryPets.ActionType.EvadeTarget, init2, sender, "", 1f);
        sender.LastTickedAction = (int)BLBehaviourLibraryPets.ActionType.EvadeTarget;
        init2 = result != BehaveResult.Running;
        if (result == BehaveResult.Success) { Reset2(sender); return BehaveResult.Success; }
        else if (result == BehaveResult.Failure) { Reset2(sender); return BehaveResult.Failure; }
        return BehaveResult.Running;
    }
    void Reset2(Tree sender)
    {
        if (!rst2) return;
        init2 = true;
        sender.ResetAgent((int)BLBehaviourLibraryPets.ActionType.EvadeTarget, sender, "", 1f);
        rst2 = false;
    }
    #endregion
}
