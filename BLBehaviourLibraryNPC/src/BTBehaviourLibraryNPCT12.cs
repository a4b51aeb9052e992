/*
 * Runs a three-step behaviour sequence for an agent: a stop action (id 11) with no string
 * parameter, then an animation action (id 10) with "idle", then a look-at action (id 6). After the
 * first and second steps succeed, Tick0 calls itself again, so steps that finish immediately all
 * run within one Tick. Each step calls TickAgent on the sender tree, and this class's TickAgent
 * routes the id to a bound forward delegate or to the sender's active agent. Reset0 and the
 * per-step Reset methods undo this through ResetAgent, and a Reset that arrives during a Tick is
 * deferred until the tick ends.
 */
using Behave.Runtime;
using System;

public class BTBehaviourLibraryNPCT12 : Tree
{
    private float activeFloatParameter;

    private IAgent activeAgent;

    private object activeData;

    private Tree activeReferenceTree;

    /// <summary>
    /// Time of the most recent Tick, read from Resources.Time when Tick starts.
    /// </summary>
    private float lastTickTime;

    /// <summary>
    /// Written by both LastTickedAction and LastTickedDecorator, so it keeps whichever id was set
    /// last.
    /// </summary>
    private int lastTicked;

    /// <summary>
    /// True only for the duration of Tick; Reset uses it to defer itself.
    /// </summary>
    private bool tickActive;

    /// <summary>
    /// Set when Reset is called during a tick; Tick carries out the reset after Tick0 returns.
    /// </summary>
    private bool resetRequest;

    /// <summary>
    /// Init flag passed to the most recent TickAgent call.
    /// </summary>
    private bool init;

    /// <summary>
    /// Three delegates per action: AIF* are called when TickAgent receives init true, ATF* return
    /// the tick result, and ARF* handle ResetAgent. A null delegate leaves that call to the
    /// sender's active agent.
    /// </summary>
    private TickForward AIFStop;

    private TickForward ATFStop;

    private ResetForward ARFStop;

    private TickForward AIFStartAnimation;

    private TickForward ATFStartAnimation;

    private ResetForward ARFStartAnimation;

    private TickForward AIFLookAtTarget;

    private TickForward ATFLookAtTarget;

    private ResetForward ARFLookAtTarget;

    /// <summary>
    /// Current step: 0 is stop, 1 is the idle animation, 2 is look-at. Values of 3 or more make
    /// Tick0 reset and succeed.
    /// </summary>
    private int idx0;

    /// <summary>
    /// Each rst flag is set when its node is ticked and cleared by its Reset, so a Reset on a node
    /// that has not run since its last reset does nothing.
    /// </summary>
    private bool rst0;

    private bool rst1;

    private bool rst2;

    private bool rst3;

    /// <summary>
    /// Repeats the field initial values, then calls Core.Init and base.Init(agent). With
    /// reflectAgent true, it passes the agent to ReflectForwards, which hands it to the base class
    /// for ids 11, 10 and 6.
    /// </summary>
    internal BTBehaviourLibraryNPCT12(IAgent agent, bool reflectAgent)
    {
        this.activeComponent = -1;
        this.activeID = -1;
        this.activeStringParameter = string.Empty;
        this.activeContext = BLBehaviourLibraryNPC.ContextType.Unknown;
        this.lastTickedAction = BLBehaviourLibraryNPC.ActionType.Unknown;
        this.lastTickedDecorator = BLBehaviourLibraryNPC.DecoratorType.Unknown;
        this.init1 = true;
        this.init2 = true;
        this.init3 = true;
        Core.Init();
        base.Init(agent);
        if (reflectAgent)
        {
            this.ReflectForwards(agent);
        }
    }

    internal BTBehaviourLibraryNPCT12(IAgent agent) : 
            this(agent, true)
    {
    }

    private int activeComponent = -1;

    private int activeID = -1;

    private string activeStringParameter = string.Empty;

    private BLBehaviourLibraryNPC.ContextType activeContext = BLBehaviourLibraryNPC.ContextType.Unknown;

    private BLBehaviourLibraryNPC.ActionType lastTickedAction = BLBehaviourLibraryNPC.ActionType.Unknown;

    private BLBehaviourLibraryNPC.DecoratorType lastTickedDecorator = BLBehaviourLibraryNPC.DecoratorType.Unknown;

    /// <summary>
    /// Init flags for the three steps: true before a step's first tick and after it finishes, false
    /// while it is Running.
    /// </summary>
    private bool init1 = true;

    private bool init2 = true;

    private bool init3 = true;

    /// <summary>
    /// Calls only Core.Init, so base.Init is skipped and no forwards are taken from an agent.
    /// </summary>
    internal BTBehaviourLibraryNPCT12()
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
    /// Setter only; Reset puts the stored context back to Unknown.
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
    /// Converts the id to the action enum and mirrors it into lastTicked.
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
            return "NPC/GoblinFacePlayer";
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

    /// <summary>
    /// Reports true regardless of what the setter receives; the setter discards its value.
    /// </summary>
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
    /// Records the node being ticked (0 = sequence, 1 to 3 = steps) and clears the reference tree,
    /// which this class never sets to anything else.
    /// </summary>
    private void SetActiveComponent(int id)
    {
        this.activeComponent = id;
        this.activeReferenceTree = null;
    }

    /// <summary>
    /// ActiveAgent and ActiveData hold the arguments only while Tick0 runs. A Reset requested
    /// inside the tick is postponed and run here after tickActive is cleared, so the sequence state
    /// is not reset mid-tick.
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
    /// Inside a tick this only records the request. Otherwise it resets the sequence and sets the
    /// last-ticked action, decorator and context to Unknown.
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
    /// When init is true and an init forward is bound, a Failure from it fails the action without
    /// ticking. Otherwise the tick forward, or sender.ActiveAgent.Tick when none is bound, gives
    /// the result in the same call. For example, id 10 with init true, an init forward returning
    /// Success and a tick forward returning Running yields Running. The parameters are visible to
    /// the forward through ActiveStringParameter/ActiveFloatParameter and are then cleared.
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
            case 11:
                if (((init && (this.AIFStop != null)) 
                            && (this.AIFStop(sender) == BehaveResult.Failure)))
                {
                    result = BehaveResult.Failure;
                }
                else if ((this.ATFStop != null))
                {
                    result = this.ATFStop(sender);
                }
                else
                {
                    result = sender.ActiveAgent.Tick(sender);
                }
                break;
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
            case 6:
                if (((init && (this.AIFLookAtTarget != null)) 
                            && (this.AIFLookAtTarget(sender) == BehaveResult.Failure)))
                {
                    result = BehaveResult.Failure;
                }
                else if ((this.ATFLookAtTarget != null))
                {
                    result = this.ATFLookAtTarget(sender);
                }
                else
                {
                    result = sender.ActiveAgent.Tick(sender);
                }
                break;
            // Any id other than 11, 10 or 6 is logged as an error and fails.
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
    /// A bound reset forward for the id is called and the method returns immediately. Without one,
    /// or for an unknown id, the sender's active agent is reset.
    /// </summary>
    public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter)
    {
        this.activeID = id;
        this.activeStringParameter = stringParameter;
        this.activeFloatParameter = floatParameter;
        switch (id)
        {
            case 11:
                if ((this.ARFStop != null))
                {
                    this.ARFStop(sender);
                    this.activeID = -1;
                    return;
                }
                break;
            case 10:
                if ((this.ARFStartAnimation != null))
                {
                    this.ARFStartAnimation(sender);
                    this.activeID = -1;
                    return;
                }
                break;
            case 6:
                if ((this.ARFLookAtTarget != null))
                {
                    this.ARFLookAtTarget(sender);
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
    /// Returns false for ids this tree does not use, and stores nothing for them. A null delegate
    /// clears a previously bound forward.
    /// </summary>
    public override bool SetInitForward(int id, TickForward init)
    {
        switch (id)
        {
            case 11:
                this.AIFStop = init;
                break;
            case 10:
                this.AIFStartAnimation = init;
                break;
            case 6:
                this.AIFLookAtTarget = init;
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
            case 11:
                this.ATFStop = tick;
                break;
            case 10:
                this.ATFStartAnimation = tick;
                break;
            case 6:
                this.ATFLookAtTarget = tick;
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
            case 11:
                this.ARFStop = reset;
                break;
            case 10:
                this.ARFStartAnimation = reset;
                break;
            case 6:
                this.ARFLookAtTarget = reset;
                break;
            default:
                return false;
        }
        return true;
    }

    /// <summary>
    /// A null target is ignored. Otherwise the target is passed to the base class three times, once
    /// per action id with its name.
    /// </summary>
    public override void ReflectForwards(object target)
    {
        if ((target != null))
        {
            base.ReflectForwards(target, 11, "StopAction");
            base.ReflectForwards(target, 10, "StartAnimationAction");
            base.ReflectForwards(target, 6, "LookAtTargetAction");
        }
    }

    /// <summary>
    /// Success of the current step advances idx0, and failure of any step resets the whole
    /// sequence. For example, if all three actions succeed on their first tick, one Tick runs the
    /// stop step and recurses into the idle step and then the look-at step. idx0 then reaches 3,
    /// Reset0 runs and Success is returned. If the idle step returns Running instead, idx0 stays 1
    /// and the next Tick resumes there without repeating the stop step.
    /// </summary>
    private BehaveResult Tick0(Tree sender)
    {
        // Set before any step runs so the Reset0 calls in this method actually reset.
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
            case 2:
                result = this.Tick3(sender);
                break;
            // An idx0 outside 0..2 is treated as a finished sequence.
            default:
                this.Reset0(sender);
                return BehaveResult.Success;
        }
        switch (result)
        {
            case BehaveResult.Success:
                this.idx0 = (this.idx0 + 1);
                if ((this.idx0 >= 3))
                {
                    this.Reset0(sender);
                    return BehaveResult.Success;
                }
                // After the first or second step succeeds, Tick0 is entered again at once so the
                // next step starts in the same tick. Each re-entry sets rst0 and component 0
                // again.
                if (((this.idx0 - 1) == 0))
                {
                    return this.Tick0(sender);
                }
                if (((this.idx0 - 1) == 1))
                {
                    return this.Tick0(sender);
                }
                return BehaveResult.Running;
            case BehaveResult.Failure:
                this.Reset0(sender);
                return BehaveResult.Failure;
            // Running keeps idx0, so the same step continues on the next Tick.
            default:
                return BehaveResult.Running;
        }
    }

    /// <summary>
    /// Puts idx0 back to the stop step and resets all three steps; steps whose rst flag is false
    /// skip their ResetAgent.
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
        this.Reset3(sender);
        this.rst0 = false;
    }

    /// <summary>
    /// Ticks the stop action (id 11) through the sender with empty parameters. init1 is false only
    /// after Running, so the init forward runs on a fresh start and not on the continuing ticks. A
    /// finished step resets itself before returning its result.
    /// </summary>
    private BehaveResult Tick1(Tree sender)
    {
        this.rst1 = true;
        this.SetActiveComponent(1);
        BehaveResult result = sender.TickAgent(11, this.init1, sender, string.Empty, 0f);
        // The sender records the action id after the tick.
        sender.LastTickedAction = 11;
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
    /// Restores init1 and sends ResetAgent for id 11 with the same empty parameters used when
    /// ticking.
    /// </summary>
    private void Reset1(Tree sender)
    {
        if ((this.rst1 == false))
        {
            return;
        }
        this.init1 = true;
        sender.ResetAgent(11, sender, string.Empty, 0f);
        this.rst1 = false;
    }

    /// <summary>
    /// Same pattern for the animation action (id 10), passing "idle" as the string parameter.
    /// </summary>
    private BehaveResult Tick2(Tree sender)
    {
        this.rst2 = true;
        this.SetActiveComponent(2);
        BehaveResult result = sender.TickAgent(10, this.init2, sender, "idle", 0f);
        sender.LastTickedAction = 10;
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
    /// Sends ResetAgent for id 10 with "idle", matching the parameters of the tick, and only once
    /// per activation because of rst2.
    /// </summary>
    private void Reset2(Tree sender)
    {
        if ((this.rst2 == false))
        {
            return;
        }
        this.init2 = true;
        sender.ResetAgent(10, sender, "idle", 0f);
        this.rst2 = false;
    }

    /// <summary>
    /// Final step: the look-at action (id 6). Its Success is what lets Tick0 reach idx0 3 and
    /// report the whole sequence as successful.
    /// </summary>
    private BehaveResult Tick3(Tree sender)
    {
        this.rst3 = true;
        this.SetActiveComponent(3);
        BehaveResult result = sender.TickAgent(6, this.init3, sender, string.Empty, 0f);
        sender.LastTickedAction = 6;
        this.init3 = (result != BehaveResult.Running);
        if ((result == BehaveResult.Success))
        {
            this.Reset3(sender);
            return BehaveResult.Success;
        }
        if ((result == BehaveResult.Failure))
        {
            this.Reset3(sender);
            return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }

    /// <summary>
    /// Restores init3 and sends ResetAgent for id 6 only if the step ran since its last reset.
    /// </summary>
    private void Reset3(Tree sender)
    {
        if ((this.rst3 == false))
        {
            return;
        }
        this.init3 = true;
        sender.ResetAgent(6, sender, string.Empty, 0f);
        this.rst3 = false;
    }
}
