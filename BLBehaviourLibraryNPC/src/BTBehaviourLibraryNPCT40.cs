/*
 * Runs a fixed three-step sequence for one tree instance: a Stop action, then StartAnimation with
 * the string parameter "Idle", then LookAtTarget, succeeding once all three succeed and failing as
 * soon as one fails. Tick stores the agent and data and walks the sequence through Tick0 and the
 * per-action Tick1 to Tick3. Those call back into the sender tree's TickAgent, which routes each
 * action ID to a delegate bound on the agent or to the sender agent's own Tick. A Reset that
 * arrives during a tick is deferred until the tick ends. The idx0 index and the initN and rstN
 * flags persist between ticks, so a Running action resumes where it stopped and only components
 * ticked since their last reset are reset again.
 */
using Behave.Runtime;

/// <summary>
/// All progress state lives in instance fields, so one object tracks exactly one run of the
/// sequence at a time; callers that tick it with different agents share the same idx0 and flags.
/// </summary>
public class BTBehaviourLibraryNPCT40 : Tree
{
    /// <summary>Parameter of float type for currently running action (if any).</summary>
    private float activeFloatParameter;

    /// <summary>Agent associated with currently evaluated tree instance.</summary>
    private IAgent activeAgent;

    /// <summary>Application-defined data for currently associated tick.</summary>
    private object activeData;

    /// <summary>Currently used tree within an instance proxy tree.</summary>
	private Tree activeReferenceTree;

    /// <summary>Time measured at the last tick of this tree; used for restoring timeout actions when tree is reused.</summary>
	private float lastTickTime;

    /// <summary>Holds the ID of the last tick call to the tree itself. The value is passed to agents and may be useful for debugging.</summary>
    private int lastTicked;

    /// <summary>Holds the tick activity flag.</summary>
    private bool tickActive;

    /// <summary>Holds the reset request flag.</summary>
    private bool resetRequest;

    /// <summary>Holds the initialization state flag.</summary>
    private bool init;

    /// <summary>Required for agents component reflection.</summary>
    private TickForward AIFStop;

    /// <summary>Required for agents component tick and reset.</summary>
    private TickForward ATFStop;

    /// <summary>Required for agents component tick and reset.</summary>
	private ResetForward ARFStop;

    /// <summary>Required for agents component reflection.</summary>
    private TickForward AIFStartAnimation;

    /// <summary>Required for agents component tick and reset.</summary>
    private TickForward ATFStartAnimation;

    /// <summary>Required for agents component tick and reset.</summary>
	private ResetForward ARFStartAnimation;

    /// <summary>Required for agents component reflection.</summary>
    private TickForward AIFLookAtTarget;

    /// <summary>Required for agents component tick and reset.</summary>
    private TickForward ATFLookAtTarget;

    /// <summary>Required for agents component tick and reset.</summary>
    private ResetForward ARFLookAtTarget;

    /// <summary>Holds the active component index for the first switch.</summary>
    private int activeComponent = -1;

    /// <summary>Holds the active ID, defining actions within components.</summary>
    private int activeID = -1;

    /// <summary>Holds the ID of the last ticked action.</summary>
    private int lastTickedAction = (int)BLBehaviourLibraryNPC.ActionType.Unknown;

    /// <summary>Holds the ID of the last ticked decorator.</summary>
    private int lastTickedDecorator = (int)BLBehaviourLibraryNPC.DecoratorType.Unknown;

    /// <summary>Holds the current tick context.</summary>
    private int activeContext = (int)BLBehaviourLibraryNPC.ContextType.Unknown;

    /// <summary>String parameter for currently running action (if any).</summary>
    private string activeStringParameter = string.Empty;

    /// <summary>Holds the current child index for the sequence.</summary>
    private int idx0;

    /// <summary>Holds the init state for composite component 1.</summary>
    private bool init1 = true;

    /// <summary>Holds the reset state for composite component 0.</summary>
    private bool rst0;

    /// <summary>Holds the reset state for composite component 1.</summary>
    private bool rst1;

    /// <summary>Holds the init state for composite component 2.</summary>
    private bool init2 = true;

    /// <summary>Holds the reset state for composite component 2.</summary>
    private bool rst2;

    /// <summary>Holds the init state for composite component 3.</summary>
    private bool init3 = true;

    /// <summary>Holds the reset state for composite component 3.</summary>
    private bool rst3;

    /// <summary>Constructor for initializing instance for the given agent, optionally reflecting its actions.</summary>
    internal BTBehaviourLibraryNPCT40(IAgent agent, bool reflectAgent)
    {
        Core.Init();
        if (resetRequest)
        {
        }
        // Init(agent) runs before ReflectForwards, so reflection happens on an instance that has
        // already been initialized with its agent.
        Init(agent);
        // With reflectAgent false, no forwards are bound, and every action falls back to the
        // sender agent's Tick and Reset until SetInitForward, SetTickForward or SetResetForward
        // supply delegates.
        if (reflectAgent)
        {
            ReflectForwards(agent);
        }
    }

    /// <summary>Constructor for initializing instance for the given agent and reflecting actions on it.</summary>
    internal BTBehaviourLibraryNPCT40(IAgent agent) : this(agent, true)
    {
    }

    public override string Name
    {
        get
        {
            return "NPC/SourceOfLifeFacePlayer";
        }
    }

    /// <summary>Constructor for initializing instance without an agent.</summary>
    internal BTBehaviourLibraryNPCT40()
    {
        Core.Init();
    }

    public override int ActiveComponent
    {
        get
        {
            return activeComponent;
        }
    }

    public override System.Type LibraryActions
    {
        get
        {
            return typeof(BLBehaviourLibraryNPC.ActionType);
        }
    }

    public override int ActiveContext
    {
        set
        {
            activeContext = value;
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

    public override Tree ActiveReferenceTree
    {
        get
        {
            return activeReferenceTree;
        }
    }

    public override int LastTickedAction
    {
        set
        {
            lastTickedAction = value;
            // lastTicked follows whichever of LastTickedAction or LastTickedDecorator was set most
            // recently, so it can hold either kind of ID.
            lastTicked = lastTickedAction;
        }
    }

    public override int LastTickedDecorator
    {
        set
        {
            lastTickedDecorator = value;
            lastTicked = lastTickedDecorator;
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
            // The getter always reports plugged, and the setter discards any value given to it.
            return true;
        }
        set
        {
        }
    }

    public override string ToString()
    {
        return this.Name;
    }

    /// <summary>Sets the active component index within this assembly.</summary>
    /// <param name="id">Index of the component.</param>
    private void SetActiveComponent(int id)
    {
        activeComponent = id;

        // Switching component clears activeReferenceTree, so a reference tree from a previous
        // component is never reported as active for the new one.
        activeReferenceTree = null;
    }

    public override BehaveResult Tick(IAgent agent, Tree sender, object data)
    {
        // tickActive marks the window in which Reset only records a request instead of resetting.
        tickActive = true;

        activeAgent = agent;
        activeData = data;

        lastTickTime = Resources.Time;

        BehaveResult result = Tick0(sender);

        // Agent and data are cleared after the walk, so ActiveAgent and ActiveData are non-null
        // only while a tick or reset is in progress.
        activeData = null;
        activeAgent = null;

        tickActive = false;

        // A Reset requested during Tick0 is carried out here, after tickActive is cleared, so the
        // sequence state is not torn down while Tick0 is still using it; the result computed
        // before the reset is still the one returned.
        if (resetRequest)
        {
            Reset(agent, sender, data);
        }

        return result;
    }

    public override void Reset(IAgent agent, Tree sender, object data)
    {
        // Called during a tick, this only sets resetRequest; Tick calls Reset again once the walk
        // finishes and tickActive is false.
        if (tickActive)
        {
            resetRequest = true;
            return;
        }

        resetRequest = false;

        activeAgent = agent;
        activeData = data;

        // Reset0 does work only if component 0 was ticked since its last reset.
        Reset0(sender);

        activeData = null;
        activeAgent = null;

        // Afterwards the last-ticked IDs and the context return to Unknown, but lastTicked itself
        // keeps its value.
        lastTickedAction = (int)BLBehaviourLibraryNPC.ActionType.Unknown;
        lastTickedDecorator = (int)BLBehaviourLibraryNPC.DecoratorType.Unknown;

        activeContext = (int)BLBehaviourLibraryNPC.ContextType.Unknown;
    }

    /// <summary>
    /// Routes an action ID to its bound delegates. For example, ID 10 with init true first calls
    /// AIFStartAnimation if it is bound, and a Failure from it returns Failure without ticking.
    /// Otherwise ATFStartAnimation is ticked, or sender.ActiveAgent.Tick(sender) when no tick
    /// delegate is bound. The ID and parameters are exposed through activeID, ActiveStringParameter
    /// and ActiveFloatParameter while the call runs.
    /// </summary>
    public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter)
    {
        BehaveResult result = BehaveResult.Running;

        activeID = id;
        this.init = init;
        activeStringParameter = stringParameter;
        activeFloatParameter = floatParameter;

        switch (activeID)
        {
            case 11://BLBehaviourLibraryNPC.ActionType.Stop:

                // The init delegate runs only when the caller passes init true, which is the first
                // tick of an action; its Success or Running result is discarded and the tick
                // delegate still runs in the same call.
                if (init && AIFStop != null)
                {
                    if (AIFStop(sender) == BehaveResult.Failure)
                    {
                        result = BehaveResult.Failure;

                        break;
                    }
                }

                if (ATFStop != null)
                {
                    result = ATFStop(sender);
                }
                else
                {
                    result = sender.ActiveAgent.Tick(sender);
                }

                break;
            case 10://BLBehaviourLibraryNPC.ActionType.StartAnimation:

                if (init && AIFStartAnimation != null)
                {
                    if (AIFStartAnimation(sender) == BehaveResult.Failure)
                    {
                        result = BehaveResult.Failure;

                        break;
                    }
                }

                if (ATFStartAnimation != null)
                {
                    result = ATFStartAnimation(sender);
                }
                else
                {
                    result = sender.ActiveAgent.Tick(sender);
                }

                break;
            case 6://BLBehaviourLibraryNPC.ActionType.LookAtTarget:

                if (init && AIFLookAtTarget != null)
                {
                    if (AIFLookAtTarget(sender) == BehaveResult.Failure)
                    {
                        result = BehaveResult.Failure;

                        break;
                    }
                }

                if (ATFLookAtTarget != null)
                {
                    result = ATFLookAtTarget(sender);
                }
                else
                {
                    result = sender.ActiveAgent.Tick(sender);
                }

                break;
            default:
                // Unknown IDs are logged and fail, and no agent method is called for them.
                Resources.LogError("Tree evaluation error: Invalid ID: " + id);
                result = BehaveResult.Failure;
                break;
        }

        // After the action runs, activeID returns to -1 and the parameters return to their empty
        // values.
        activeID = -1;

        activeStringParameter = string.Empty;
        activeFloatParameter = 0f;

        return result;
    }

    /// <summary>
    /// A bound reset delegate for the ID replaces the default reset. Otherwise the reset goes to
    /// the sender's active agent, and that includes unknown IDs, which simply fall out of the
    /// switch.
    /// </summary>
    public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter)
    {
        activeID = id;
        activeStringParameter = stringParameter;
        activeFloatParameter = floatParameter;

        switch (activeID)
        {
            case 11://BLBehaviourLibraryNPC.ActionType.Stop:

                if (ARFStop != null)
                {
                    ARFStop(sender);

                    activeID = -1;

                    return;
                }

                break;
            case 10://BLBehaviourLibraryNPC.ActionType.StartAnimation:

                if (ARFStartAnimation != null)
                {
                    ARFStartAnimation(sender);

                    activeID = -1;

                    return;
                }

                break;
            case 6://BLBehaviourLibraryNPC.ActionType.LookAtTarget:

                if (ARFLookAtTarget != null)
                {
                    ARFLookAtTarget(sender);

                    activeID = -1;

                    return;
                }

                break;
        }

        //Default behaviour is to dispatch to the owner
        sender.ActiveAgent.Reset(sender);

        activeID = -1;

        activeStringParameter = string.Empty;
        activeFloatParameter = 0f;
    }

    /// <summary>
    /// Stores the init delegate for one of the three action IDs, or clears it when given null; any
    /// other ID returns false and stores nothing. A cleared delegate just skips the init step in
    /// TickAgent.
    /// </summary>
    public override bool SetInitForward(int id, TickForward init)
    {
        switch (id)
        {
            case 11://BLBehaviourLibraryNPC.ActionType.Stop:

                this.AIFStop = init;

                break;
            case 10://BLBehaviourLibraryNPC.ActionType.StartAnimation:

                this.AIFStartAnimation = init;

                break;
            case 6://BLBehaviourLibraryNPC.ActionType.LookAtTarget:

                this.AIFLookAtTarget = init;

                break;
            default:
                return false;
        }

        return true;
    }

    /// <summary>
    /// Uses the same ID mapping for tick delegates; with a null delegate, TickAgent falls back to
    /// sender.ActiveAgent.Tick.
    /// </summary>
    public override bool SetTickForward(int id, TickForward tick)
    {
        switch (id)
        {
            case 11://BLBehaviourLibraryNPC.ActionType.Stop:

                this.ATFStop = tick;

                break;
            case 10://BLBehaviourLibraryNPC.ActionType.StartAnimation:

                this.ATFStartAnimation = tick;

                break;
            case 6://BLBehaviourLibraryNPC.ActionType.LookAtTarget:

                this.ATFLookAtTarget = tick;

                break;
            default:
                return false;
        }

        return true;
    }

    /// <summary>
    /// Uses the same ID mapping for reset delegates; with a null delegate, ResetAgent falls back to
    /// sender.ActiveAgent.Reset.
    /// </summary>
    public override bool SetResetForward(int id, ResetForward reset)
    {
        switch (id)
        {
            case 11://BLBehaviourLibraryNPC.ActionType.Stop:

                this.ARFStop = reset;

                break;
            case 10://BLBehaviourLibraryNPC.ActionType.StartAnimation:

                this.ARFStartAnimation = reset;

                break;
            case 6://BLBehaviourLibraryNPC.ActionType.LookAtTarget:

                this.ARFLookAtTarget = reset;

                break;
            default:
                return false;
        }

        return true;
    }

    public override void ReflectForwards(object target)
    {
        // A null target binds nothing and leaves the current forwards as they are.
        if (target == null)
        {
            return;
        }

        // Each call hands the base class an action ID together with a method name on the target;
        // the IDs match the cases in the Set*Forward methods.
        base.ReflectForwards(target, 11, "StopAction");
        base.ReflectForwards(target, 10, "StartAnimationAction");
        base.ReflectForwards(target, 6, "LookAtTargetAction");
    }

    /// <summary>
    /// Sequence over Tick1, Tick2 and Tick3, indexed by idx0. Trace: with idx0 at 0, Stop succeeds,
    /// idx0 becomes 1 and Tick0 calls itself, so StartAnimation is ticked in the same tick. If that
    /// returns Running, Running is passed back and the next tick resumes at idx0 1. When
    /// LookAtTarget succeeds, idx0 reaches 3, and the sequence resets and returns Success.
    /// </summary>
    private BehaveResult Tick0(Tree sender)
    {
        // Set before any child runs, so Reset0 knows there is state to clear.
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
            case 2:
                result = Tick3(sender);
                break;
            // An index outside 0 to 2 resets the sequence and reports Success.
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
                // Success of the first or second child continues straight into the next child in
                // the same tick instead of waiting for another Tick call.
                switch (idx0 - 1)
                {
                    case 0:
                        return Tick0(sender);
                    case 1:
                        return Tick0(sender);
                    default:
                        return BehaveResult.Running;
                }
            // Any child Failure resets the whole sequence, idx0 included, so the next Tick starts
            // again at Stop.
            case BehaveResult.Failure:
                Reset0(sender);
                return BehaveResult.Failure;
            default:
                return BehaveResult.Running;
        }
    }

    /// <summary>
    /// Returns early when nothing was ticked since the last reset, so repeated resets call no agent
    /// Reset. Otherwise idx0 goes back to 0 and each child is reset, each behind its own guard.
    /// </summary>
    private void Reset0(Tree sender)
    {
        if (!rst0)
        {
            return;
        }

        idx0 = 0;
        Reset1(sender);
        Reset2(sender);
        Reset3(sender);

        rst0 = false;
    }

    private BehaveResult Tick1(Tree sender)
    {
        // Marks that Stop has been ticked, so Reset1 will forward a reset to the agent.
        rst1 = true;

        SetActiveComponent(1);

        // Runs the Stop action through the sender's TickAgent with an empty string and 0 as
        // parameters.
        BehaveResult result = sender.TickAgent((int)BLBehaviourLibraryNPC.ActionType.Stop, init1, sender, string.Empty, 0f);

        sender.LastTickedAction = (int)BLBehaviourLibraryNPC.ActionType.Stop;

        // init1 stays false while Stop is Running, so the init delegate fires only on the first
        // tick; Success and Failure both go through Reset1, which sets it back to true.
        init1 = !(result == BehaveResult.Running);
        if (result == BehaveResult.Success)
        {
            Reset1(sender);

            return BehaveResult.Success;
        }
        else if (result == BehaveResult.Failure)
        {
            Reset1(sender);

            return BehaveResult.Failure;
        }

        return BehaveResult.Running;
    }

    private void Reset1(Tree sender)
    {
        if (!rst1)
        {
            return;
        }

        init1 = true;
        // ResetAgent receives the same ID and parameters that the tick used.
        sender.ResetAgent((int)BLBehaviourLibraryNPC.ActionType.Stop, sender, string.Empty, 0f);

        rst1 = false;
    }

    private BehaveResult Tick2(Tree sender)
    {
        rst2 = true;

        SetActiveComponent(2);

        // StartAnimation is always ticked with the string parameter "Idle" and a float of 0.
        BehaveResult result = sender.TickAgent((int)BLBehaviourLibraryNPC.ActionType.StartAnimation, init2, sender, "Idle", 0f);

        sender.LastTickedAction = (int)BLBehaviourLibraryNPC.ActionType.StartAnimation;

        // The init handling matches Tick1: the flag clears while the action is Running and returns
        // to true through Reset2.
        init2 = !(result == BehaveResult.Running);
        if (result == BehaveResult.Success)
        {
            Reset2(sender);

            return BehaveResult.Success;
        }
        else if (result == BehaveResult.Failure)
        {
            Reset2(sender);

            return BehaveResult.Failure;
        }

        return BehaveResult.Running;
    }

    private void Reset2(Tree sender)
    {
        if (!rst2)
        {
            return;
        }

        init2 = true;
        // The reset carries the same "Idle" parameter as the tick.
        sender.ResetAgent((int)BLBehaviourLibraryNPC.ActionType.StartAnimation, sender, "Idle", 0f);

        rst2 = false;
    }

    private BehaveResult Tick3(Tree sender)
    {
        rst3 = true;

        SetActiveComponent(3);

        // LookAtTarget is the last step, and its Success is what completes the whole sequence in
        // Tick0.
        BehaveResult result = sender.TickAgent((int)BLBehaviourLibraryNPC.ActionType.LookAtTarget, init3, sender, string.Empty, 0f);

        sender.LastTickedAction = (int)BLBehaviourLibraryNPC.ActionType.LookAtTarget;

        // The init handling matches the other two actions: the flag clears while Running and
        // Reset3 restores it.
        init3 = !(result == BehaveResult.Running);
        if (result == BehaveResult.Success)
        {
            Reset3(sender);

            return BehaveResult.Success;
        }
        else if (result == BehaveResult.Failure)
        {
            Reset3(sender);

            return BehaveResult.Failure;
        }

        return BehaveResult.Running;
    }

    private void Reset3(Tree sender)
    {
        if (!rst3)
        {
            return;
        }

        init3 = true;
        // Forwarded only when LookAtTarget was ticked since its last reset, because of the rst3
        // guard above.
        sender.ResetAgent((int)BLBehaviourLibraryNPC.ActionType.LookAtTarget, sender, string.Empty, 0f);

        rst3 = false;
    }
}
