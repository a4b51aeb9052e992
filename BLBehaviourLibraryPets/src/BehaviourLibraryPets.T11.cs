/*
 * Runs a two-step sequence for an agent: first StartAnimation (id 20) with string parameter
 * "RunInPlace", then SeekTarget (id 19) with float parameter 1. Tick stores the agent and data and
 * runs the sequence in Tick0. Each leaf (Tick1, Tick2) calls back into sender.TickAgent, which
 * runs an installed forward delegate or falls back to sender.ActiveAgent. The idx0, rstN and initN
 * fields carry progress between ticks, so a leaf that returns Running resumes on the next Tick
 * instead of restarting. Reset tears that state down through Reset0, and is postponed until Tick
 * ends if it is requested mid-tick.
 */
using System;

using Behave.Runtime;

/// <summary>
/// Implementation of Tree: BehaviourLibraryPets as 'CAT/CatCollectLoot', id 11
/// </summary>
public class BTBehaviourLibraryPetsT11 : Tree
{
    #region Fields

    /// <summary>
    /// The agent and data are held only for the span of Tick or Reset, and the string and float
    /// parameters for the span of TickAgent or ResetAgent; the matching properties below expose
    /// them while those calls run.
    /// </summary>
    private float activeFloatParameter;
    private IAgent activeAgent = null;
    private object activeData = null;
    private Tree activeReferenceTree = null;

    private float lastTickTime = 0;
    /// <summary>
    /// Holds the int value of whichever of LastTickedAction or LastTickedDecorator was set most
    /// recently.
    /// </summary>
    private int lastTicked = 0;

    /// <summary>
    /// tickActive is true only while Tick is inside Tick0; Reset checks it and, if set, only raises
    /// resetRequest so the deferred reset runs after Tick0 returns.
    /// </summary>
    private bool tickActive = false;
    private bool resetRequest = false;

    /// <summary>
    /// Component being evaluated: 0 is the sequence, 1 and 2 its two leaves; it stays -1 until the
    /// first tick and is not cleared afterwards.
    /// </summary>
    private int activeComponent = -1;
    private int activeID = -1;
    private bool init = false;
    private string activeStringParameter = string.Empty;
    private BLBehaviourLibraryPets.ContextType activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
    private BLBehaviourLibraryPets.ActionType lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
    private BLBehaviourLibraryPets.DecoratorType lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;

    // action forwards
    private TickForward AIFStartAnimation = null;
    /// <summary>
    /// Each action has three optional delegates: the AIF one runs only when the leaf is starting
    /// and can veto it by returning Failure, the ATF one replaces the tick, and the ARF one
    /// replaces the reset; any left null falls back to sender.ActiveAgent.
    /// </summary>
    private TickForward ATFStartAnimation = null;
    private ResetForward ARFStartAnimation = null;
    private TickForward AIFSeekTarget = null;
    private TickForward ATFSeekTarget = null;
    private ResetForward ARFSeekTarget = null;

    // state for component 'Id0' ([Seq])
    private int idx0 = 0;
    /// <summary>
    /// idx0 is the sequence position; each rstN is set when component N is ticked so ResetN does
    /// work only once per activation, and each initN is true when the next tick of leaf N is a
    /// fresh start.
    /// </summary>
    private bool rst0 = false;
    private bool init1 = true;
    private bool rst1 = false;
    private bool init2 = true;
    private bool rst2 = false;

    #endregion // Fields

    #region Constructors

    /// <summary>
    /// Runs Core.Init and the base Init for the agent; when reflectAgent is true it also hands the
    /// agent to ReflectForwards for both actions.
    /// </summary>
    internal BTBehaviourLibraryPetsT11(IAgent agent, bool reflectAgent)
    {
        Core.Init();

        if (resetRequest)
        {
        }

        Init(agent);

        if (reflectAgent)
        {
            ReflectForwards(agent);
        }
    }

    internal BTBehaviourLibraryPetsT11(IAgent agent) : this(agent, true) { }

    /// <summary>
    /// Runs only Core.Init, skipping Init and ReflectForwards, so every forward stays null until a
    /// Set*Forward call supplies one.
    /// </summary>
    internal BTBehaviourLibraryPetsT11()
    {
        Core.Init();
    }

    #endregion // Constructors

    #region Properties

    public override Type LibraryActions { get { return typeof(BLBehaviourLibraryPets.ActionType); } }
    /// <summary>
    /// Write-only; the int is cast straight to ContextType, and Reset puts it back to Unknown.
    /// </summary>
    public override int ActiveContext { set { activeContext = (BLBehaviourLibraryPets.ContextType)value; } }

    public override float Frequency { get { return 3f; } }

    public override string ActiveStringParameter { get { return this.activeStringParameter; } }
    public override float ActiveFloatParameter { get { return this.activeFloatParameter; } }
    public override IAgent ActiveAgent { get { return this.activeAgent; } }
    public override object ActiveData { get { return this.activeData; } }
    /// <summary>
    /// Both setters also overwrite lastTicked; the leaf methods set LastTickedAction on sender
    /// after every TickAgent call.
    /// </summary>
    public override int LastTickedAction { set { lastTickedAction = (BLBehaviourLibraryPets.ActionType)value; lastTicked = (int)lastTickedAction; } }
    public override int LastTickedDecorator { set { lastTickedDecorator = (BLBehaviourLibraryPets.DecoratorType)value; lastTicked = (int)lastTickedDecorator; } }

    public override string Name { get { return "CAT/CatCollectLoot"; } }
    public override string ToString() { return Name; }

    public override int ActiveComponent { get { return this.activeComponent; } }
    public override Tree ActiveReferenceTree { get { return this.activeReferenceTree; } }

    public override byte[] AssetData { get { return null; } }

    /// <summary>
    /// The setter ignores its value, so Plugged always reads true.
    /// </summary>
    public override bool Plugged { get { return true; } set { } }

    /// <summary>
    /// The switch has only a default branch, so every id clears activeReferenceTree.
    /// </summary>
    private void SetActiveComponent(int id)
    {
        activeComponent = id;
        switch (id)
        {
            default:
                activeReferenceTree = null;
                break;
        }
    }

    #endregion // Properties

    #region Public Methods

    /// <summary>
    /// Stores the agent and data, runs the sequence once and clears them again; the result is
    /// Tick0's Success, Failure or Running.
    /// </summary>
    public override BehaveResult Tick(IAgent agent, Tree sender, object data)
    {
        tickActive = true;

        activeAgent = agent;
        activeData = data;
        lastTickTime = Resources.Time;

        BehaveResult result = Tick0(sender);

        activeData = null;
        activeAgent = null;

        tickActive = false;

        // A Reset that arrived while Tick0 was running was only recorded; it runs here, after
        // tickActive is cleared, with this tick's agent, sender and data.
        if (resetRequest)
        {
            Reset(agent, sender, data);
        }

        return result;
    }

    /// <summary>
    /// Called mid-tick, it only sets resetRequest so the sequence state is not torn down under the
    /// running leaf; otherwise it resets through Reset0 and returns the last-ticked and context
    /// values to Unknown.
    /// </summary>
    public override void Reset(IAgent agent, Tree sender, object data)
    {
        if (tickActive)
        {
            resetRequest = true;
        }
        else
        {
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
    }

    /// <summary>
    /// Dispatches one action by id, with its init flag and parameters held in fields for the span
    /// of the call; an id this tree does not know is logged and yields Failure.
    /// </summary>
    public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter)
    {
        BehaveResult bhvr = BehaveResult.Success;
        activeID = id;
        this.init = init;
        activeStringParameter = stringParameter;
        activeFloatParameter = floatParameter;

        switch (id)
        {
            // StartAnimation
            case 20:
                // On a starting tick the AIF forward runs first, and only a Failure from it skips
                // the tick; on Running or Success the ATF forward or the agent's Tick still runs
                // in the same call, and its result is returned.
                if (init && AIFStartAnimation != null && AIFStartAnimation(sender) == BehaveResult.Failure)
                {
                    bhvr = BehaveResult.Failure;
                }
                else if (ATFStartAnimation != null)
                {
                    bhvr = ATFStartAnimation(sender);
                }
                else
                {
                    bhvr = sender.ActiveAgent.Tick(sender);
                }
                break;

            // SeekTarget
            case 19:
                if (init && AIFSeekTarget != null && AIFSeekTarget(sender) == BehaveResult.Failure)
                {
                    bhvr = BehaveResult.Failure;
                }
                else if (ATFSeekTarget != null)
                {
                    bhvr = ATFSeekTarget(sender);
                }
                else
                {
                    bhvr = sender.ActiveAgent.Tick(sender);
                }
                break;

            // Only ids 20 and 19 belong to this tree.
            default:
                Resources.LogError("Tree evaluation error: Invalid ID: " + id);
                bhvr = BehaveResult.Failure;
                break;
        }

        // Clearing here makes ActiveStringParameter and ActiveFloatParameter read empty and zero
        // between calls.
        activeID = -1;
        activeStringParameter = string.Empty;
        activeFloatParameter = 0f;

        return bhvr;
    }

    /// <summary>
    /// Uses the action's ARF forward if one is set, otherwise the agent's own Reset.
    /// </summary>
    public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter)
    {
        activeID = id;
        activeStringParameter = stringParameter;
        activeFloatParameter = floatParameter;

        switch (id)
        {
            // StartAnimation
            case 20:
                if (ARFStartAnimation != null)
                {
                    ARFStartAnimation(sender);
                    activeID = -1;
                    return;
                }
                break;

            // SeekTarget
            case 19:
                if (ARFSeekTarget != null)
                {
                    ARFSeekTarget(sender);
                    activeID = -1;
                    return;
                }
                break;
        }

        // Reached for an unknown id as well as for a known id with no ARF forward.
        sender.ActiveAgent.Reset(sender);
        activeID = -1;
        activeStringParameter = string.Empty;
        activeFloatParameter = 0f;
    }

    /// <summary>
    /// Stores the delegate for ids 20 and 19 and returns true, or returns false for any other id;
    /// storing null removes a forward so TickAgent falls back to the agent.
    /// </summary>
    public override bool SetInitForward(int id, TickForward init)
    {
        switch (id)
        {
            // StartAnimation
            case 20:
                AIFStartAnimation = init;
                break;

            // SeekTarget
            case 19:
                AIFSeekTarget = init;
                break;

            default:
                return false;
        }

        return true;
    }

    /// <summary>
    /// Same id mapping as SetInitForward, for the delegate that replaces the action's tick.
    /// </summary>
    public override bool SetTickForward(int id, TickForward tick)
    {
        switch (id)
        {
            // StartAnimation
            case 20:
                ATFStartAnimation = tick;
                break;

            // SeekTarget
            case 19:
                ATFSeekTarget = tick;
                break;

            default:
                return false;
        }

        return true;
    }

    /// <summary>
    /// Same mapping again, for the delegate ResetAgent calls in place of the agent's Reset.
    /// </summary>
    public override bool SetResetForward(int id, ResetForward reset)
    {
        switch (id)
        {
            // StartAnimation
            case 20:
                ARFStartAnimation = reset;
                break;

            // SeekTarget
            case 19:
                ARFSeekTarget = reset;
                break;

            default:
                return false;
        }

        return true;
    }

    /// <summary>
    /// A null target is ignored; otherwise each action id is passed with its name to the base
    /// ReflectForwards overload.
    /// </summary>
    public override void ReflectForwards(object target)
    {
        if (target != null)
        {
            ReflectForwards(target, 20, "StartAnimationAction");
            ReflectForwards(target, 19, "SeekTargetAction");
        }
    }

    #endregion // Public Methods

    #region Tick Methods

    /// <summary>
    /// Sequence node: ticks the child at idx0, advances on Success, resets and fails on the first
    /// Failure, and returns Running while a child runs.
    /// </summary>
    private BehaveResult Tick0(Tree sender)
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
                result = Tick2(sender);
                break;
            // An index past the last child counts as a finished sequence: reset and report
            // Success.
            default:
                Reset0(sender);
                return BehaveResult.Success;
        }
        switch (result)
        {
            case BehaveResult.Success:
                // A Success from StartAnimation gives idx0 = 1, so the idx0 - 1 == 0 branch
                // recurses and SeekTarget is ticked in the same Tick; its Success gives idx0 = 2,
                // which resets the sequence and reports Success, so two immediate successes finish
                // the tree in one Tick.
                idx0++;
                if (idx0 >= 2)
                {
                    Reset0(sender);
                    return BehaveResult.Success;
                }
                else if (idx0 - 1 == 0)
                {
                    {
                        return Tick0(sender);
                    }
                
                }
                else
                {
                    return BehaveResult.Running;
                }
            case BehaveResult.Failure:
                Reset0(sender);
                return BehaveResult.Failure;
            default:
                return BehaveResult.Running;
        }
    }

    /// <summary>
    /// Guarded by rst0 so repeated resets are no-ops; it returns idx0 to 0 and resets both leaves,
    /// each of which calls ResetAgent only if it was ticked since its own last reset.
    /// </summary>
    private void Reset0(Tree sender)
    {
        if (!rst0) return;
        idx0 = 0;
        Reset1(sender);
        Reset2(sender);
        rst0 = false;
    }

    /// <summary>
    /// Leaf for StartAnimation: ticks it through sender, records it as the last ticked action, and
    /// on Success or Failure resets it, so its reset logic runs after every completion.
    /// </summary>
    private BehaveResult Tick1(Tree sender)
    {
        rst1 = true;
        SetActiveComponent(1);
        BehaveResult result = sender.TickAgent(20, init1, sender, "RunInPlace", 0f);
        sender.LastTickedAction = 20;
        // Running leaves init1 false so the next tick resumes the action; a finished result makes
        // the next tick a fresh start. Example: Running then Success sends init true, then false.
        init1 = result != BehaveResult.Running;
        switch (result)
        {
            case BehaveResult.Success:
                Reset1(sender);
                return BehaveResult.Success;
            case BehaveResult.Failure:
                Reset1(sender);
                return BehaveResult.Failure;
            default:
                return BehaveResult.Running;
        }
    }

    /// <summary>
    /// Sets init1 back to true before calling ResetAgent, so the next tick after any reset starts
    /// the action afresh.
    /// </summary>
    private void Reset1(Tree sender)
    {
        if (!rst1) return;
        init1 = true;
        sender.ResetAgent(20, sender, "RunInPlace", 0f);
        rst1 = false;
    }

    /// <summary>
    /// Same leaf pattern for SeekTarget, with an empty string and float parameter 1, which Reset2
    /// passes to ResetAgent as well.
    /// </summary>
    private BehaveResult Tick2(Tree sender)
    {
        rst2 = true;
        SetActiveComponent(2);
        BehaveResult result = sender.TickAgent(19, init2, sender, string.Empty, 1f);
        sender.LastTickedAction = 19;
        init2 = result != BehaveResult.Running;
        switch (result)
        {
            case BehaveResult.Success:
                Reset2(sender);
                return BehaveResult.Success;
            case BehaveResult.Failure:
                Reset2(sender);
                return BehaveResult.Failure;
            default:
                return BehaveResult.Running;
        }
    }

    private void Reset2(Tree sender)
    {
        if (!rst2) return;
        init2 = true;
        sender.ResetAgent(19, sender, string.Empty, 1f);
        rst2 = false;
    }

    #endregion // Tick Methods
}
