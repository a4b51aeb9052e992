/*
 * Runs a two-step behaviour sequence for an agent. The first step is an animation action (id 10)
 * with the string parameter "walk", and the second is an evade action (id 5). The tree reports
 * Running between the steps and Success only after both succeed. Tick enters Tick0, which picks
 * the current step by idx0. Each step calls TickAgent on the sender tree, and this class's
 * TickAgent routes the id to a bound forward delegate or to the sender's active agent. Resets flow
 * from Reset0 through Reset1/Reset2 to ResetAgent, and a Reset that arrives during a Tick is
 * deferred until the tick ends.
 */
using Behave.Runtime;
using System;

public class BTBehaviourLibraryNPCT11 : Tree
{
    private float activeFloatParameter;

    private IAgent activeAgent;

    private object activeData;

    private Tree activeReferenceTree;

    /// <summary>
    /// Time of the most recent Tick, taken from Resources.Time when Tick starts.
    /// </summary>
    private float lastTickTime;

    /// <summary>
    /// Shared by LastTickedAction and LastTickedDecorator, so it holds whichever id was set most
    /// recently.
    /// </summary>
    private int lastTicked;

    /// <summary>
    /// True only while Tick is running; Reset checks it to decide whether to defer itself.
    /// </summary>
    private bool tickActive;

    /// <summary>
    /// Set by a Reset that arrives during a tick; Tick performs that reset after Tick0 has
    /// returned.
    /// </summary>
    private bool resetRequest;

    /// <summary>
    /// Init flag of the most recent TickAgent call.
    /// </summary>
    private bool init;

    /// <summary>
    /// Per-action delegates: AIF* are called on TickAgent calls whose init flag is set, ATF*
    /// produce the tick result, and ARF* handle ResetAgent. When a delegate is null, that call
    /// falls to the sender's active agent.
    /// </summary>
    private TickForward AIFStartAnimation;

    private TickForward ATFStartAnimation;

    private ResetForward ARFStartAnimation;

    private TickForward AIFEvadeTarget;

    private TickForward ATFEvadeTarget;

    private ResetForward ARFEvadeTarget;

    /// <summary>
    /// Current step of the sequence: 0 is the walk animation and 1 is the evade action. Any other
    /// value makes Tick0 reset and succeed.
    /// </summary>
    private int idx0;

    /// <summary>
    /// The rst flags record that a node has been ticked since its last reset. Its Reset method is
    /// skipped while the flag is false, so ResetAgent is not sent for a step that has nothing to
    /// undo.
    /// </summary>
    private bool rst0;

    private bool rst1;

    private bool rst2;

    /// <summary>
    /// Repeats the field initial values before Core.Init and base.Init(agent). When reflectAgent is
    /// true, the agent is also passed to ReflectForwards, which gives it to the base class with ids
    /// 10 and 5.
    /// </summary>
    internal BTBehaviourLibraryNPCT11(IAgent agent, bool reflectAgent)
    {
        this.activeComponent = -1;
        this.activeID = -1;
        this.activeStringParameter = string.Empty;
        this.activeContext = BLBehaviourLibraryNPC.ContextType.Unknown;
        this.lastTickedAction = BLBehaviourLibraryNPC.ActionType.Unknown;
        this.lastTickedDecorator = BLBehaviourLibraryNPC.DecoratorType.Unknown;
        this.init1 = true;
        this.init2 = true;
        Core.Init();
        base.Init(agent);
        if (reflectAgent)
        {
            this.ReflectForwards(agent);
        }
    }

    internal BTBehaviourLibraryNPCT11(IAgent agent) : 
            this(agent, true)
    {
    }

    private int activeComponent = -1;

    private int activeID = -1;

    private string activeStringParameter = string.Empty;

    private BLBehaviourLibraryNPC.ContextType activeContext = BLBehaviourLibraryNPC.ContextType.Unknown;

    private BLBehaviourLibraryNPC.ActionType lastTickedAction = BLBehaviourLibraryNPC.ActionType.Unknown;

    private BLBehaviourLibraryNPC.DecoratorType lastTickedDecorator = BLBehaviourLibraryNPC.DecoratorType.Unknown;

    private bool init1 = true;

    private bool init2 = true;

    /// <summary>
    /// Only calls Core.Init; base.Init and ReflectForwards are not run, so no agent or forwards are
    /// set up here.
    /// </summary>
    internal BTBehaviourLibraryNPCT11()
    {
        Core.Init();
    }

    public override Type LibraryActions
    {
        get
        {
            return typeof(BLBehaviourLibraryNPC.ActionType);
        }
    }

    /// <summary>
    /// Setter only; Reset sets the stored context back to Unknown.
    /// </summary>
    public override int ActiveContext
    {
        set
        {
            this.activeContext = ((BLBehaviourLibraryNPC.ContextType)(value));
        }
    }

    public override float Frequency
    {
        get
        {
            return 1f;
        }
    }

    public override string ActiveStringParameter
    {
        get
        {
            return this.activeStringParameter;
        }
    }

    public override float ActiveFloatParameter
    {
        get
        {
            return this.activeFloatParameter;
        }
    }

    public override IAgent ActiveAgent
    {
        get
        {
            return this.activeAgent;
        }
    }

    public override object ActiveData
    {
        get
        {
            return this.activeData;
        }
    }

    /// <summary>
    /// Casts the incoming id to the action enum and also keeps it as the shared lastTicked value.
    /// </summary>
    public override int LastTickedAction
    {
        set
        {
            this.lastTickedAction = ((BLBehaviourLibraryNPC.ActionType)(value));
            this.lastTicked = ((int)(this.lastTickedAction));
        }
    }

    public override int LastTickedDecorator
    {
        set
        {
            this.lastTickedDecorator = ((BLBehaviourLibraryNPC.DecoratorType)(value));
            this.lastTicked = ((int)(this.lastTickedDecorator));
        }
    }

    public override string Name
    {
        get
        {
            return "NPC/GoblinEvade";
        }
    }

    public override string ToString()
    {
        return this.Name;
    }

    public override int ActiveComponent
    {
        get
        {
            return this.activeComponent;
        }
    }

    public override Tree ActiveReferenceTree
    {
        get
        {
            return this.activeReferenceTree;
        }
    }

    public override byte[] AssetData
    {
        get
        {
            return null;
        }
    }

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

    /// <summary>
    /// Records which node is being ticked (0 = sequence, 1 and 2 = steps). It also clears the
    /// reference tree, which nothing else in this class assigns.
    /// </summary>
    private void SetActiveComponent(int id)
    {
        this.activeComponent = id;
        this.activeReferenceTree = null;
    }

    /// <summary>
    /// The agent and data are visible through ActiveAgent/ActiveData only while Tick0 runs, and
    /// they are cleared afterwards. A Reset requested during the tick is only flagged and is
    /// carried out here once tickActive is false, so the sequence state is not reset while Tick0 is
    /// still using it.
    /// </summary>
    public override BehaveResult Tick(IAgent agent, Tree sender, object data)
    {
        this.tickActive = true;
        this.activeAgent = agent;
        this.activeData = data;
        this.lastTickTime = Resources.Time;
        BehaveResult result = this.Tick0(sender);
        this.activeData = null;
        this.activeAgent = null;
        this.tickActive = false;
        if (this.resetRequest)
        {
            this.Reset(agent, sender, data);
        }
        return result;
    }

    /// <summary>
    /// While a tick is in progress, this only sets resetRequest. Otherwise it resets the sequence
    /// and returns the last-ticked action, decorator and context to Unknown.
    /// </summary>
    public override void Reset(IAgent agent, Tree sender, object data)
    {
        if (this.tickActive)
        {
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
    /// The init forward is called only when init is true. If it fails, the action fails without
    /// being ticked; otherwise the tick forward, or sender.ActiveAgent.Tick when none is bound,
    /// supplies the result in the same call. For example, id 10 from Tick1 with no forwards bound
    /// returns whatever sender.ActiveAgent.Tick returns. The string and float parameters are
    /// readable while the forward runs and are then cleared to empty and 0.
    /// </summary>
    public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter)
    {
        BehaveResult result = BehaveResult.Success;
        this.activeID = id;
        this.init = init;
        this.activeStringParameter = stringParameter;
        this.activeFloatParameter = floatParameter;
        switch (id)
        {
            case 10:
                if (((init && (this.AIFStartAnimation != null)) 
                            && (this.AIFStartAnimation(sender) == BehaveResult.Failure)))
                {
                    result = BehaveResult.Failure;
                }
                else if ((this.ATFStartAnimation != null))
                {
                    result = this.ATFStartAnimation(sender);
                }
                else
                {
                    result = sender.ActiveAgent.Tick(sender);
                }
                break;
            case 5:
                if (((init && (this.AIFEvadeTarget != null)) 
                            && (this.AIFEvadeTarget(sender) == BehaveResult.Failure)))
                {
                    result = BehaveResult.Failure;
                }
                else if ((this.ATFEvadeTarget != null))
                {
                    result = this.ATFEvadeTarget(sender);
                }
                else
                {
                    result = sender.ActiveAgent.Tick(sender);
                }
                break;
            // Ids other than 10 and 5 do not belong to this tree; they are logged and fail.
            default:
                Resources.LogError(("Tree evaluation error: Invalid ID: " + id));

                result = BehaveResult.Failure;
                break;
        }
        this.activeID = -1;
        this.activeStringParameter = string.Empty;
        this.activeFloatParameter = 0f;
        return result;
    }

    /// <summary>
    /// If a reset forward is bound for the id, it is called and the method returns at once.
    /// Otherwise, including for unknown ids, the sender's active agent is reset.
    /// </summary>
    public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter)
    {
        this.activeID = id;
        this.activeStringParameter = stringParameter;
        this.activeFloatParameter = floatParameter;
        switch (id)
        {
            case 10:
                if ((this.ARFStartAnimation != null))
                {
                    this.ARFStartAnimation(sender);
                    this.activeID = -1;
                    return;
                }
                break;
            case 5:
                if ((this.ARFEvadeTarget != null))
                {
                    this.ARFEvadeTarget(sender);
                    this.activeID = -1;
                    return;
                }
                break;
        }
        sender.ActiveAgent.Reset(sender);
        this.activeID = -1;
        this.activeStringParameter = string.Empty;
        this.activeFloatParameter = 0f;
    }

    /// <summary>
    /// Returns false for any id this tree does not use, so the caller can tell nothing was stored.
    /// Passing null clears an existing forward.
    /// </summary>
    public override bool SetInitForward(int id, TickForward init)
    {
        switch (id)
        {
            case 10:
                this.AIFStartAnimation = init;
                break;
            case 5:
                this.AIFEvadeTarget = init;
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
            case 10:
                this.ATFStartAnimation = tick;
                break;
            case 5:
                this.ATFEvadeTarget = tick;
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
            case 10:
                this.ARFStartAnimation = reset;
                break;
            case 5:
                this.ARFEvadeTarget = reset;
                break;
            default:
                return false;
        }
        return true;
    }

    /// <summary>
    /// Does nothing for a null target; otherwise it passes the target to the base class once per
    /// action id with that action's name.
    /// </summary>
    public override void ReflectForwards(object target)
    {
        if ((target != null))
        {
            base.ReflectForwards(target, 10, "StartAnimationAction");
            base.ReflectForwards(target, 5, "EvadeTargetAction");
        }
    }

    /// <summary>
    /// A step's Success advances idx0 but returns Running, so the next step starts on the following
    /// Tick. For example, on tick 1 the walk step succeeds, idx0 becomes 1 and Running is returned.
    /// On tick 2 evade succeeds, idx0 becomes 2 and reaches the step count of 2, so Reset0 runs and
    /// Success is returned.
    /// </summary>
    private BehaveResult Tick0(Tree sender)
    {
        // Marked before any step runs so that the Reset0 calls below are not skipped.
        this.rst0 = true;
        this.SetActiveComponent(0);
        BehaveResult result;
        switch (this.idx0)
        {
            case 0:
                result = this.Tick1(sender);
                break;
            case 1:
                result = this.Tick2(sender);
                break;
            // An idx0 outside 0..1 is treated as a sequence that has already finished.
            default:
                this.Reset0(sender);
                return BehaveResult.Success;
        }
        switch (result)
        {
            case BehaveResult.Success:
                this.idx0 = (this.idx0 + 1);
                if ((this.idx0 >= 2))
                {
                    this.Reset0(sender);
                    return BehaveResult.Success;
                }
                return BehaveResult.Running;
            // Any step failure ends the whole sequence and restarts it from the walk step next
            // time.
            case BehaveResult.Failure:
                this.Reset0(sender);
                return BehaveResult.Failure;
            // Running leaves idx0 unchanged, so the same step is ticked again on the next Tick.
            default:
                return BehaveResult.Running;
        }
    }

    /// <summary>
    /// Returns idx0 to the first step and resets both steps; each step's own rst flag skips steps
    /// that never ran.
    /// </summary>
    private void Reset0(Tree sender)
    {
        if ((this.rst0 == false))
        {
            return;
        }
        this.idx0 = 0;
        this.Reset1(sender);
        this.Reset2(sender);
        this.rst0 = false;
    }

    /// <summary>
    /// Ticks id 10 with "walk" through the sender. init1 becomes false only on Running, so the init
    /// forward is called on an action's first tick and not on the ticks that follow a Running
    /// result. On Success or Failure the step resets itself before reporting.
    /// </summary>
    private BehaveResult Tick1(Tree sender)
    {
        this.rst1 = true;
        this.SetActiveComponent(1);
        BehaveResult result = sender.TickAgent(10, this.init1, sender, "walk", 0f);
        // Recorded on the sender after the action has been ticked.
        sender.LastTickedAction = 10;
        this.init1 = (result != BehaveResult.Running);
        if ((result == BehaveResult.Success))
        {
            this.Reset1(sender);
            return BehaveResult.Success;
        }
        if ((result == BehaveResult.Failure))
        {
            this.Reset1(sender);
            return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }

    /// <summary>
    /// Sets init1 back to true and sends ResetAgent for id 10 with the same "walk" parameter used
    /// when ticking.
    /// </summary>
    private void Reset1(Tree sender)
    {
        if ((this.rst1 == false))
        {
            return;
        }
        this.init1 = true;
        sender.ResetAgent(10, sender, "walk", 0f);
        this.rst1 = false;
    }

    /// <summary>
    /// Same pattern as Tick1 for the evade action (id 5) with an empty string parameter.
    /// </summary>
    private BehaveResult Tick2(Tree sender)
    {
        this.rst2 = true;
        this.SetActiveComponent(2);
        BehaveResult result = sender.TickAgent(5, this.init2, sender, string.Empty, 0f);
        sender.LastTickedAction = 5;
        this.init2 = (result != BehaveResult.Running);
        if ((result == BehaveResult.Success))
        {
            this.Reset2(sender);
            return BehaveResult.Success;
        }
        if ((result == BehaveResult.Failure))
        {
            this.Reset2(sender);
            return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }

    /// <summary>
    /// Guarded by rst2, so ResetAgent for id 5 is sent at most once per activation of the step.
    /// </summary>
    private void Reset2(Tree sender)
    {
        if ((this.rst2 == false))
        {
            return;
        }
        this.init2 = true;
        sender.ResetAgent(5, sender, string.Empty, 0f);
        this.rst2 = false;
    }
}
