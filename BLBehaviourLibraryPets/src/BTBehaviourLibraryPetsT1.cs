/*
 * Runs a fixed two-step behaviour tree for one agent. First, a selector chooses between two
 * variants of action 20, one passing "run4leg" and one "run2leg". Then action 19 runs with float
 * parameter 1. Tick enters through the sequencer Tick0, which calls the selector Tick1 and then
 * the action Tick4. Each action node calls sender.TickAgent, which dispatches by numeric id to
 * forwards set through SetInitForward, SetTickForward, SetResetForward or ReflectForwards, or else
 * to the agent's own Tick. Progress between calls lives in the idx, init and rst fields, so one
 * instance holds one run of the tree, and a Reset requested during a tick is deferred until that
 * tick returns.
 */
using System;
using Behave.Runtime;
/***********************************************************
 * AUTO-GENERATED BEHAVE BTBehaviourLibraryPets.cs
 * DO NOT MODIFY THIS FILE - IT IS MACHINE GENERATED
 *
 * Configurable forwards and reflections configure with:
 *   - BTBehaviourLibraryPetsT1.SetInitForward(...)
 *   - BTBehaviourLibraryPetsT1.SetTickForward(...)
 *   - BTBehaviourLibraryPetsT1.SetResetForward(...)
 ***********************************************************/
public class BTBehaviourLibraryPetsT1 : Tree
{
    // Parameters...
    private float activeFloatParameter = 0;
    /// <summary>
    /// activeAgent and activeData are set only for the span of a Tick or Reset call and cleared to
    /// null afterwards, so the ActiveAgent and ActiveData properties return null outside those
    /// calls.
    /// </summary>
    private IAgent activeAgent = null;
    private object activeData = null;
    private Tree activeReferenceTree = null;
    /// <summary>
    /// Holds the id of the node last entered through SetActiveComponent: 0 is the sequencer, 1 the
    /// selector, and 2 to 4 the action nodes.
    /// </summary>
    private int activeComponent = -1;
    /// <summary>
    /// activeID, activeStringParameter and activeFloatParameter hold the arguments of the TickAgent
    /// or ResetAgent call in progress; -1, empty and 0 mean no such call.
    /// </summary>
    private int activeID = -1;
    private string activeStringParameter = string.Empty;
    /// <summary>
    /// Stamped from Resources.Time at the start of every Tick.
    /// </summary>
    private float lastTickTime = 0;
    /// <summary>
    /// Holds the numeric value of whichever of LastTickedAction or LastTickedDecorator was set most
    /// recently.
    /// </summary>
    private int lastTicked = 0;
    private BLBehaviourLibraryPets.ContextType activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
    private BLBehaviourLibraryPets.ActionType lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
    private BLBehaviourLibraryPets.DecoratorType lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
    /// <summary>
    /// While set, Reset only raises resetRequest, and Tick performs the reset after the tree has
    /// been evaluated.
    /// </summary>
    private bool tickActive = false;
    private bool resetRequest = false;
    /// <summary>
    /// init is overwritten by every TickAgent call. init1 tells the selector to choose a branch
    /// afresh. init2 to init4 tell each action node whether its next tick is the first since a
    /// reset, which decides whether TickAgent calls the init forward.
    /// </summary>
    private bool init = true;
    private bool init1 = true;
    private bool init2 = true;
    private bool init3 = true;
    private bool init4 = true;

    // Forwards...
    private Behave.Runtime.TickForward AIFStartAnimation;
    /// <summary>
    /// There is one init, tick and reset forward per action: StartAnimation is action id 20 and
    /// SeekTarget is id 19. A null forward makes TickAgent and ResetAgent fall back to the agent.
    /// </summary>
    private Behave.Runtime.TickForward ATFStartAnimation;
    private Behave.Runtime.ResetForward ARFStartAnimation;
    private Behave.Runtime.TickForward AIFSeekTarget;
    private Behave.Runtime.TickForward ATFSeekTarget;
    private Behave.Runtime.ResetForward ARFSeekTarget;

    // Sequence/Selector fields...
    private int idx0 = 0; private bool rst0 = false;

    // Sequence/Selector fields...
    private int idx1 = 0; private bool rst1 = false;

    // Action fields...
    private bool rst2 = false;

    // Action fields...
    private bool rst3 = false;

    // Action fields...
    private bool rst4 = false;

    // Constructor...
    internal BTBehaviourLibraryPetsT1 (IAgent agent, bool reflectAgent)
    {
        Core.Init ();

        if (this.resetRequest == true) {
        }

        // Initialize the tree...
        base.Init (agent);

        // Reflect the agent...
        if (reflectAgent == true) {
            // With reflectAgent true, forwards for ids 20 and 19 are bound from the agent object
            // by method name.
            this.ReflectForwards ((object)agent);
        }
    }

    /// <summary>
    /// Equivalent to passing reflectAgent true, so forwards are always reflected from the agent.
    /// </summary>
    internal BTBehaviourLibraryPetsT1 (IAgent agent) : this (agent, true) { }

    // Constructor...
    internal BTBehaviourLibraryPetsT1 ()
    {
        // Leaves the tree without an agent and without forwards, since base.Init and
        // ReflectForwards are not called here.
        Core.Init ();
    }

    // Properties...
    public override Type LibraryActions { get { return typeof (BLBehaviourLibraryPets.ActionType); } }

    // Properties...
    public override int ActiveContext { set { this.activeContext = (BLBehaviourLibraryPets.ContextType)value; } }

    // Properties...
    public override float Frequency { get { return 10; } }

    // Properties...
    public override string ActiveStringParameter { get { return this.activeStringParameter; } }

    // Properties...
    public override float ActiveFloatParameter { get { return this.activeFloatParameter; } }

    // Properties...
    public override IAgent ActiveAgent { get { return this.activeAgent; } }

    // Properties...
    public override object ActiveData { get { return this.activeData; } }

    // Properties...
    public override int LastTickedAction { set { this.lastTickedAction = (BLBehaviourLibraryPets.ActionType)value; this.lastTicked = (int)this.lastTickedAction; } }

    // Properties...
    public override int LastTickedDecorator { set { this.lastTickedDecorator = (BLBehaviourLibraryPets.DecoratorType)value; this.lastTicked = (int)this.lastTickedDecorator; } }

    // Properties...
    public override string Name { get { return "ALIENDOG/AlienDogCoolectLoot"; } }

    // Methods...
    public override string ToString ()
    {
        return this.Name;
    }

    // Properties...
    public override int ActiveComponent { get { return this.activeComponent; } }

    // Properties...
    public override Tree ActiveReferenceTree { get { return this.activeReferenceTree; } }

    // Properties...
    public override byte[] AssetData { get { return null; } }

    // Properties...
    public override bool Plugged { get { return true; } set { } }

    // Methods...
    private void SetActiveComponent (int id)
    {
        this.activeComponent = id;
        int local_id = id;

        // The switch has only a default case, so the only effects are storing the id and clearing
        // activeReferenceTree.
        switch (local_id) {
        default: break;
        }

        this.activeReferenceTree = null;
    }

    // Methods...
    public override BehaveResult Tick (IAgent agent, Tree sender, object data)
    {
        // Raised before evaluation so that a Reset called from inside a forward during Tick0 is
        // deferred rather than rewinding node state mid-evaluation.
        this.tickActive = true;
        this.activeAgent = agent;
        this.activeData = data;
        this.lastTickTime = Resources.Time;

        // Evaluate rules...
        BehaveResult result = this.Tick0 (sender);

        // Clear flags...
        this.activeData = null;
        this.activeAgent = null;
        this.tickActive = false;

        // Handle reset request...
        if (this.resetRequest == true) {
            // A reset requested during evaluation runs now, after tickActive has been cleared, so
            // Reset reaches Reset0; the result computed before the reset is still returned.
            this.Reset (agent, sender, data);
        }

        // Done...
        return result;
    }

    // Methods...
    public override void Reset (IAgent agent, Tree sender, object data)
    {
        // While a tick is in progress the request is only recorded, and Tick performs it when
        // evaluation ends.
        if (this.tickActive == true) {
            this.resetRequest = true; return;
        }

        this.resetRequest = false;
        this.activeAgent = agent;
        this.activeData = data;

        // Evaluate rules...
        this.Reset0 (sender);

        // Clear flags...
        this.activeData = null;
        this.activeAgent = null;
        // After the node fields are rewound, the last-ticked action, decorator and context return
        // to Unknown.
        this.lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
        this.lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
        this.activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
    }

    // Methods...
    public override BehaveResult TickAgent (int id, bool init, Tree sender, string stringParameter, float floatParameter)
    {
        // For id 20 with init true, if AIFStartAnimation returns Failure the result is Failure.
        // Any other return falls through to ATFStartAnimation in the same call, and without a tick
        // forward the agent's own Tick is used. Id 19 works the same way, and other ids log an
        // error and fail.
        BehaveResult result = BehaveResult.Success;
        // The arguments are stored so forwards can read them through ActiveStringParameter and
        // ActiveFloatParameter while they run.
        this.activeID = id; this.init = init; this.activeStringParameter = stringParameter; this.activeFloatParameter = floatParameter;
        int local_id = id;

        switch (local_id) {
        case 20:
            if ((init == true) && (this.AIFStartAnimation != null) && (this.AIFStartAnimation (sender) == BehaveResult.Failure)) {
                result = BehaveResult.Failure;
            }
            else if (this.ATFStartAnimation != null) {
                result = this.ATFStartAnimation (sender);
            }
            else {
                result = sender.ActiveAgent.Tick (sender);
            }
            break;
        case 19:
            if ((init == true) && (this.AIFSeekTarget != null) && (this.AIFSeekTarget (sender) == BehaveResult.Failure)) {
                result = BehaveResult.Failure;
            }
            else if (this.ATFSeekTarget != null) {
                result = this.ATFSeekTarget (sender);
            }
            else {
                result = sender.ActiveAgent.Tick (sender);
            }
            break;
        default: Resources.LogError ("Tree evaluation error: Invalid ID: " + id); result = BehaveResult.Failure; break;
        }

        // Cleared after dispatch, so the parameters are visible only during the call.
        this.activeID = -1; this.activeStringParameter = string.Empty; this.activeFloatParameter = 0;
        return result;
    }

    // Methods...
    public override void ResetAgent (int id, Tree sender, string stringParameter, float floatParameter)
    {
        // A set reset forward for id 20 or 19 replaces the agent's Reset and returns early;
        // otherwise, including for unknown ids, sender.ActiveAgent.Reset is called.
        this.activeID = id; this.activeStringParameter = stringParameter; this.activeFloatParameter = floatParameter;
        int local_id = id;

        switch (local_id) {
        case 20:
            if (this.ARFStartAnimation != null) {
                this.ARFStartAnimation (sender);
                this.activeID = -1;
                return;
            }
            break;
        case 19:
            if (this.ARFSeekTarget != null) {
                this.ARFSeekTarget (sender);
                this.activeID = -1;
                return;
            }
            break;
        default: break;
        }

        sender.ActiveAgent.Reset (sender);
        this.activeID = -1; this.activeStringParameter = string.Empty; this.activeFloatParameter = 0;
    }

    // Methods...
    public override bool SetInitForward (int id, Behave.Runtime.TickForward init)
    {
        // Returns true only for ids 20 and 19; any other id stores nothing and returns false.
        // Passing null clears the forward, restoring the fallback to the agent.
        int local_id = id;

        switch (local_id) {
        case 20: this.AIFStartAnimation = init; break;
        case 19: this.AIFSeekTarget = init; break;
        default: return false;
        }

        return true;
    }

    // Methods...
    public override bool SetTickForward (int id, Behave.Runtime.TickForward tick)
    {
        // Uses the same id mapping as SetInitForward, for the forward that TickAgent calls on
        // every tick.
        int local_id = id;

        switch (local_id) {
        case 20: this.ATFStartAnimation = tick; break;
        case 19: this.ATFSeekTarget = tick; break;
        default: return false;
        }

        return true;
    }

    // Methods...
    public override bool SetResetForward (int id, Behave.Runtime.ResetForward reset)
    {
        // Uses the same id mapping, for the forward that ResetAgent calls in place of the agent's
        // Reset.
        int local_id = id;

        switch (local_id) {
        case 20: this.ARFStartAnimation = reset; break;
        case 19: this.ARFSeekTarget = reset; break;
        default: return false;
        }

        return true;
    }

    // Methods...
    public override void ReflectForwards (object target)
    {
        // A null target binds nothing; otherwise ids 20 and 19 are bound by method name through
        // the base Tree.
        if (target == null) return;
        base.ReflectForwards (target, 20, "StartAnimationAction");
        base.ReflectForwards (target, 19, "SeekTargetAction");
    }

    // Methods...
    private BehaveResult Tick0 (Tree sender) // Sequencer
    {
        // Marks that this node has state to rewind, so Reset0 does work only after a tick. idx0
        // picks the child: 0 is the selector Tick1 and 1 is the action Tick4.
        this.rst0 = true;

        // Record the active component...
        this.SetActiveComponent (0);
        BehaveResult opening_result;

        switch (this.idx0) {
        case 0:
            opening_result = this.Tick1 (sender);
            break;

        case 1:
            opening_result = this.Tick4 (sender);
            break;

        // An out-of-range index rewinds the sequence and reports Success.
        default:
            this.Reset0 (sender);
            return BehaveResult.Success;
        }


        // Example: on tick 1, Tick1 succeeds, idx0 becomes 1 and Running is returned, so Tick4
        // first runs on the next tick. On tick 2, Tick4 succeeds, idx0 becomes 2, and the sequence
        // resets and returns Success. Any child Failure resets and fails the sequence, and Running
        // is passed up unchanged.
        switch (opening_result) {
        case (BehaveResult.Success):

            this.idx0++; // Success! Next!
            {
                if (this.idx0 >= 2) {
                    this.Reset0 (sender);
                    return BehaveResult.Success;
                }
                else {
                    return BehaveResult.Running;
                }
            }

        case BehaveResult.Failure: this.Reset0 (sender); return BehaveResult.Failure;
        default: return BehaveResult.Running;
        }
    }

    // Methods...
    private void Reset0 (Tree sender)
    {
        // Skipped unless Tick0 ran since the last reset. The children are guarded the same way, so
        // only actions ticked since their last reset reach ResetAgent.
        if (this.rst0 == false) {
            return;
        }

        this.idx0 = 0;
        // Rewinding idx0 and both children means the next Tick starts again at the selector.
        this.Reset1 (sender); this.Reset4 (sender);
        this.rst0 = false;
    }

    // Methods...
    private BehaveResult Tick1 (Tree sender) // Selector
    {
        this.rst1 = true;

        // Record the active component...
        this.SetActiveComponent (1);
        // The branch is chosen only when init1 is set, which is on the first tick and after each
        // reset. While the chosen action runs, init1 is false and idx1 keeps the choice.
        if (this.init1 == true) {

            // Priorities...
            switch ((BLBehaviourLibraryPets.PriorityType)sender.ActiveAgent.SelectTopPriority (sender, new int[4] { 0, 1, 0, 1 })) {
            // SelectTopPriority receives the array {0, 1, 0, 1}. PriorityOutput1 selects Tick2
            // (idx 2), PriorityOutput2 selects Tick3 (idx 3), and any other value makes the
            // selector return Failure at once, without resetting.
            case BLBehaviourLibraryPets.PriorityType.PriorityOutput1: this.idx1 = 2; break;
            case BLBehaviourLibraryPets.PriorityType.PriorityOutput2: this.idx1 = 3; break;
            default: return BehaveResult.Failure;
            }
        }

        // Starts as Failure, so an idx1 other than 2 or 3 yields Failure.
        BehaveResult opening_result = BehaveResult.Failure;

        switch (this.idx1) {
        case 2:
            opening_result = this.Tick2 (sender);
            break;

        case 3:
            opening_result = this.Tick3 (sender);
            break;

        }


        switch (opening_result) {
        case BehaveResult.Success: this.Reset1 (sender); return BehaveResult.Success;
        case BehaveResult.Failure: this.Reset1 (sender); return BehaveResult.Failure;
        // Only Running keeps the choice, by clearing init1; Success and Failure reset the selector
        // so the next tick chooses again.
        case BehaveResult.Running: this.init1 = false; return BehaveResult.Running;
        default: return BehaveResult.Failure;
        }
    }

    // Methods...
    private void Reset1 (Tree sender)
    {
        if (this.rst1 == false) {
            return;
        }

        // Setting init1 back to true forces a new priority choice on the next tick.
        this.init1 = true; this.idx1 = 0;
        this.Reset2 (sender); this.Reset3 (sender);
        this.rst1 = false;
    }

    // Methods...
    private BehaveResult Tick2 (Tree sender) // Action
    {
        // Calls action 20 with string parameter "run4leg" and float 0 through sender.TickAgent.
        this.rst2 = true;

        // Record the active component...
        this.SetActiveComponent (2);

        // Tick node...
        BehaveResult result = sender.TickAgent (20, this.init2, sender, "run4leg", 0);
        // Recording the action on sender sets its lastTickedAction and lastTicked.
        sender.LastTickedAction = 20;
        // Stays true after a finished result and becomes false while Running, so TickAgent calls
        // the init forward only on the first tick of each run.
        this.init2 = result != BehaveResult.Running;

        if ((result == BehaveResult.Success)) {
            this.Reset2 (sender); return BehaveResult.Success;
        }
        if ((result == BehaveResult.Failure)) {
            this.Reset2 (sender); return BehaveResult.Failure;
        }

        return BehaveResult.Running;
    }

    // Methods...
    private void Reset2 (Tree sender)
    {
        if (this.rst2 == false) {
            return;
        }

        this.init2 = true;
        // Reached only if this node was ticked since its last reset, and uses the same id and
        // parameters as the tick.
        sender.ResetAgent (20, sender, "run4leg", 0);
        this.rst2 = false;
    }

    // Methods...
    private BehaveResult Tick3 (Tree sender) // Action
    {
        // Works like Tick2 but passes "run2leg", so both selector branches run action 20 and
        // differ only in the string parameter.
        this.rst3 = true;

        // Record the active component...
        this.SetActiveComponent (3);

        // Tick node...
        BehaveResult result = sender.TickAgent (20, this.init3, sender, "run2leg", 0);
        sender.LastTickedAction = 20;
        this.init3 = result != BehaveResult.Running;

        if ((result == BehaveResult.Success)) {
            this.Reset3 (sender); return BehaveResult.Success;
        }
        if ((result == BehaveResult.Failure)) {
            this.Reset3 (sender); return BehaveResult.Failure;
        }

        return BehaveResult.Running;
    }

    // Methods...
    private void Reset3 (Tree sender)
    {
        if (this.rst3 == false) {
            return;
        }

        this.init3 = true;
        sender.ResetAgent (20, sender, "run2leg", 0);
        this.rst3 = false;
    }

    // Methods...
    private BehaveResult Tick4 (Tree sender) // Action
    {
        // The second sequence step is action 19, called with an empty string and float parameter
        // 1.
        this.rst4 = true;

        // Record the active component...
        this.SetActiveComponent (4);

        // Tick node...
        BehaveResult result = sender.TickAgent (19, this.init4, sender, string.Empty, 1);
        sender.LastTickedAction = 19;
        // Uses the same init handling as Tick2.
        this.init4 = result != BehaveResult.Running;

        if ((result == BehaveResult.Success)) {
            this.Reset4 (sender); return BehaveResult.Success;
        }
        if ((result == BehaveResult.Failure)) {
            this.Reset4 (sender); return BehaveResult.Failure;
        }

        return BehaveResult.Running;
    }

    // Methods...
    private void Reset4 (Tree sender)
    {
        if (this.rst4 == false) {
            return;
        }

        this.init4 = true;
        // Mirrors Reset2 for action 19, using the same parameters as its tick.
        sender.ResetAgent (19, sender, string.Empty, 1);
        this.rst4 = false;
    }
}
