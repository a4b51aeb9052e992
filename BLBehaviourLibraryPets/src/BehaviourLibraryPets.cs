/*
 * Defines two Behave runtime trees, BTBehaviourLibraryPetsT54 and BTBehaviourLibraryPetsT55, which
 * differ only in the name they report. Each runs a two-child sequence: it ticks the
 * SNOWMANChaseEnemy action, then the SNOWMANCollectLoot action, and returns Success only when both
 * succeed in that order. A caller drives a tree through Tick and Reset, which descend into
 * Tick0/Reset0 and then into the per-action Tick1/Tick2 and Reset1/Reset2. Those call back into
 * the sender tree's TickAgent and ResetAgent, which use the init, tick and reset delegates for
 * each action if set and the agent's own Tick or Reset otherwise. Agent, data, action id and
 * parameters live in fields that are set before each dispatch and cleared after it, and a reset
 * requested during a tick waits until the tick ends.
 */
using Behave.Runtime;

/** Defines a Behave tree within this library */
//BEGIN BTBehaviourLibraryPetsT54
public class BTBehaviourLibraryPetsT54 : Tree
{
    /** Runtime parameters */
    float activeFloatParameter = 0;
    /// <summary>
    /// Holds the agent only while Tick or Reset is running; both methods set it back to null before
    /// returning, so ActiveAgent reads null between calls.
    /// </summary>
    IAgent activeAgent = null;
    object activeData = null;
    Tree activeReferenceTree = null;
    float lastTickTime = 0;
    int lastTicked = 0;
    /// <summary>
    /// tickActive and resetRequest let Reset be called from inside a tick without unwinding Tick0
    /// while it is still on the stack: Reset only records the request, and Tick carries it out
    /// after its own cleanup.
    /// </summary>
    bool tickActive = false;
    bool resetRequest = false;
    bool init = false;

    /** Forward declarations to action tick methods */
    TickForward AIFStartAnimation = null;
    /// <summary>
    /// Each action has three delegate slots: the init forward (AIF), called only on an action's
    /// first tick; the tick forward (ATF), called on each tick; and the reset forward (ARF). The
    /// StartAnimation slots serve the SNOWMANChaseEnemy id and the SeekTarget slots serve
    /// SNOWMANCollectLoot. A null slot makes TickAgent or ResetAgent fall back to the agent.
    /// </summary>
    TickForward ATFStartAnimation = null;
    ResetForward ARFStartAnimation = null;
    TickForward AIFSeekTarget = null;
    TickForward ATFSeekTarget = null;
    ResetForward ARFSeekTarget = null;

    /** Tree constructor */
    internal BTBehaviourLibraryPetsT54(IAgent agent, bool reflectAgent) {
        // The field initializers already hold these values. Assigning them again leaves a new tree
        // with no active component or action, and makes the first tick of each action count as its
        // init.
        activeComponent = -1;
        activeID = -1;
        activeStringParameter = string.Empty;
        activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
        lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
        lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;

        init1 = init2 = true;

        /** Initialize if not yet initialized */
        Core.Init();

        if (resetRequest) {}

        /** Call class extensions */
        Init(agent);

        // Passing false leaves all six delegates null until Set*Forward is called, so both actions
        // go straight to the agent's Tick and Reset.
        if (reflectAgent) {
            ReflectForwards(agent);
        }
    }
    /** Tree constructor (with implicit reflections) */
    internal BTBehaviourLibraryPetsT54(IAgent agent)
        : this(agent, true) {}
    /// <summary>
    /// These fields are declared after the constructors, but C# runs all field initializers before
    /// any constructor body, so they are already set when the constructor runs.
    /// </summary>
    int activeComponent = -1, activeID = -1;
    string activeStringParameter = string.Empty;
    BLBehaviourLibraryPets.ContextType activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
    BLBehaviourLibraryPets.ActionType lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
    BLBehaviourLibraryPets.DecoratorType lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
    /// <summary>
    /// init1 and init2 say whether the next tick of action 1 or action 2 is its first. Each is
    /// cleared while its action keeps returning Running and set again when the action finishes or
    /// is reset.
    /// </summary>
    bool init1 = true, init2 = true;
    /// <summary>
    /// This constructor skips Init(agent) and reflection, so the tree starts with field-initializer
    /// values and no delegates.
    /// </summary>
    internal BTBehaviourLibraryPetsT54() {

        /** Initialize if not yet initialized */
        Core.Init();
    }

    /** Returns the Enumeration type of this library's actions */
    public override System.Type LibraryActions {
        get {
            return typeof(BLBehaviourLibraryPets.ActionType);
        }
    }
    /** Sets the active behaviour tree context */
    public override int ActiveContext {
        // A C# enum cast does not check its value, so an int that matches no ContextType member is
        // stored unchanged.
        set { activeContext = (BLBehaviourLibraryPets.ContextType)value; }
    }
    /** Returns the evaluation frequency of this tree */
    public override float Frequency {
        get { return 10.0f; }
    }
    /** Returns the current behaviour tree string parameter */
    public override string ActiveStringParameter {
        get { return activeStringParameter; }
    }
    /** Returns the current behaviour tree float parameter */
    public override float ActiveFloatParameter {
        get { return activeFloatParameter; }
    }
    /** Returns the current agent instance for the runtime behaviour tree */
    public override IAgent ActiveAgent {
        get { return activeAgent; }
    }
    /** Returns the current data reference for the runtime behaviour tree */
    public override object ActiveData {
        get { return activeData; }
    }
    /** Sets the last ticked action id */
    public override int LastTickedAction {
        // lastTicked is shared with LastTickedDecorator, so it holds whichever id was set most
        // recently.
        set { lastTickedAction = (BLBehaviourLibraryPets.ActionType)value;
            lastTicked = (int)lastTickedAction;
        }
    }
    /** Sets the last ticked decorator id */
    public override int LastTickedDecorator {
        set { lastTickedDecorator = (BLBehaviourLibraryPets.DecoratorType)value;
            lastTicked = (int)lastTickedDecorator;
        }
    }
    /** Returns the name of this tree asset */
    public override string Name {
        get { return @"SNOWMAN/ChaseEnemy"; }
    }
    public override string ToString() { return Name; }
    /** Returns the active component id */
    public override int ActiveComponent {
        get { return activeComponent; }
    }
    /** Returns the active subtree reference for introspection by the tick forward delegate */
    public override Tree ActiveReferenceTree {
        get { return activeReferenceTree; }
    }
    public override byte[] AssetData {
        get { return null; }
    }
    public override bool Plugged {
        get { return true; }
        set { /** Operation not valid */ }
    }
    /// <summary>
    /// Called on entry to each node with that node's number: 0 for the sequence, 1 and 2 for the
    /// actions. It always clears activeReferenceTree, so ActiveReferenceTree stays null for this
    /// tree.
    /// </summary>
    private void SetActiveComponent(int id) {
        activeComponent = id;
        int idx = id;
        activeReferenceTree = null;
    }
    /** Tick the tree */
    public override BehaveResult Tick(IAgent agent, Tree sender, object data) {
        // Set before Tick0 so that any Reset arriving during the tick, from a delegate or the
        // agent, is deferred rather than run mid-evaluation.
        tickActive = true;
        activeAgent = agent;
        activeData = data;
        lastTickTime = Resources.Time;
        BehaveResult result = Tick0(sender);
        activeData = null;
        activeAgent = null;
        tickActive = false;

        // The deferred reset uses the same agent, sender and data this tick received. Because
        // tickActive is already false, Reset now runs Reset0 instead of deferring again.
        if (resetRequest) {
            Reset(agent, sender, data);
        }
        return result;
    }
    /** Reset the tree */
    public override void Reset(IAgent agent, Tree sender, object data) {
        // This is the reentrant case: the request is kept, and Tick performs it once Tick0 has
        // returned.
        if (tickActive) {
            resetRequest = true;
            return;
        }
        resetRequest = false;
        activeAgent = agent;
        activeData = data;
//BEGIN RESET TREE EPILOGUE
        Reset0(sender);
        activeData = null;
        activeAgent = null;
        // After the structure is reset, the last-ticked ids and the context go back to Unknown, so
        // a reset tree reports no earlier activity.
        lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
        lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
        activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
//END RESET TREE EPILOGUE
    }
    /** Tick an action in the active agent */
    public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter) {
        // Running is only the starting value; each action case and the default case overwrite it.
        BehaveResult result = BehaveResult.Running;
        activeID = id;
        this.init = init;
        activeStringParameter = stringParameter;
        activeFloatParameter = floatParameter;
//BEGIN TICK AGENT PROLOGUE
        switch (id) {
    case (int)BLBehaviourLibraryPets.ActionType.SNOWMANChaseEnemy: 
        // Because && short-circuits, the init delegate runs only when init is true. If it returns
        // Failure, the tick delegate is skipped and the node fails. On any other result the call
        // falls through in the same TickAgent call, for example init returns Success and then the
        // tick delegate or the agent's Tick produces the result.
        if (init && AIFStartAnimation != null && AIFStartAnimation(sender) == BehaveResult.Failure) {
            result = BehaveResult.Failure;
        }
        else if (ATFStartAnimation != null) {
            result = ATFStartAnimation(sender);
        }
        else {
            // With no tick delegate, the call uses sender.ActiveAgent, the agent of the tree that
            // issued the call, and passes sender through.
            result = sender.ActiveAgent.Tick(sender);
        }
        break;

    case (int)BLBehaviourLibraryPets.ActionType.SNOWMANCollectLoot: 
        if (init && AIFSeekTarget != null && AIFSeekTarget(sender) == BehaveResult.Failure) {
            result = BehaveResult.Failure;
        }
        else if (ATFSeekTarget != null) {
            result = ATFSeekTarget(sender);
        }
        else {
            result = sender.ActiveAgent.Tick(sender);
        }
        break;

            default: {
                // Any id other than the two actions is logged and fails the node.
                Resources.LogError("Tree evaluation error: Invalid ID: " + id);
                result = BehaveResult.Failure;
            }
            break;
        }
//END TICK AGENT PROLOGUE
        activeID = -1;
        activeStringParameter = string.Empty;
        activeFloatParameter = 0;
        return result;
    }
    /** Reset an action in the active agent */
    public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter) {
        activeID = id;
        activeStringParameter = stringParameter;
        activeFloatParameter = floatParameter;
//BEGIN RESET AGENT PROLOGUE
        switch (id) {
    case (int)BLBehaviourLibraryPets.ActionType.SNOWMANChaseEnemy: 
        // A reset delegate replaces the agent's Reset for this action. The early return clears
        // only activeID, so the string and float parameters keep their values until the next call
        // writes them.
        if (ARFStartAnimation != null) {
            ARFStartAnimation(sender);
            activeID = -1;
            return;
        }
        break;

    case (int)BLBehaviourLibraryPets.ActionType.SNOWMANCollectLoot: 
        if (ARFSeekTarget != null) {
            ARFSeekTarget(sender);
            activeID = -1;
            return;
        }
        break;
        }
        // Reached for either action when it has no reset delegate, and for any unlisted id, so an
        // unknown id still resets the agent.
        sender.ActiveAgent.Reset(sender);
//END RESET AGENT PROLOGUE
        activeID = -1;
        activeStringParameter = string.Empty;
        activeFloatParameter = 0;
    }
    /** Set init forward delegate */
    public override bool SetInitForward(int id, TickForward init) {
        // Returns false for ids this tree does not handle and leaves every slot unchanged. Passing
        // null for a handled id clears the slot and restores the fallback to the agent.
        switch (id) {
    case (int)BLBehaviourLibraryPets.ActionType.SNOWMANChaseEnemy:
        AIFStartAnimation = init; break;

    case (int)BLBehaviourLibraryPets.ActionType.SNOWMANCollectLoot:
        AIFSeekTarget = init; break;

            default: return false;
        }
        return true;
    }
    /** Set tick forward delegate */
    public override bool SetTickForward(int id, TickForward tick) {
        switch (id) {
    case (int)BLBehaviourLibraryPets.ActionType.SNOWMANChaseEnemy:
        ATFStartAnimation = tick; break;

    case (int)BLBehaviourLibraryPets.ActionType.SNOWMANCollectLoot:
        ATFSeekTarget = tick; break;

            default: return false;
        }
        return true;
    }
    /** Set reset forward delegate */
    public override bool SetResetForward(int id, ResetForward reset) {
        switch (id) {
    case (int)BLBehaviourLibraryPets.ActionType.SNOWMANChaseEnemy:
        ARFStartAnimation = reset; break;

    case (int)BLBehaviourLibraryPets.ActionType.SNOWMANCollectLoot:
        ARFSeekTarget = reset; break;

            default: return false;
        }
        return true;
    }
    /** Reflect tree node methods */
    public override void ReflectForwards(object target) {
        // A null target reflects nothing and keeps any delegates already set. Otherwise each
        // action id is passed, with a method name, to the base class overload.
        if (target == null) { return; }
        ReflectForwards(target, (int)BLBehaviourLibraryPets.ActionType.SNOWMANChaseEnemy, "StartAnimationAction");
        ReflectForwards(target, (int)BLBehaviourLibraryPets.ActionType.SNOWMANCollectLoot, "SeekTargetAction");
    }

    /** Components of tree StructuredObject */
    bool rst0 = false;
    /// <summary>
    /// idx0 is the child the sequence ticks next: 0 for SNOWMANChaseEnemy, 1 for
    /// SNOWMANCollectLoot. It persists across ticks, so a child that returned Running is resumed
    /// rather than restarted.
    /// </summary>
    int idx0 = 0;
    /** Tick method of tree StructuredObject */
    BehaveResult Tick0(Tree sender) {
        // Marks the sequence as having run, so Reset0 can skip the work when nothing ran since the
        // last reset.
        rst0 = true;
        SetActiveComponent(0);
        BehaveResult result;
        switch (idx0) {
            case 0: result = Tick1(sender); break;
            case 1: result = Tick2(sender); break;
            // An idx0 outside 0 and 1 is treated as a finished sequence: it is reset and reports
            // Success.
            default: Reset0(sender); return BehaveResult.Success;
        }
        switch (result) {
            // Trace: Tick1 returns Success, so idx0 becomes 1 and the recursive Tick0 ticks
            // CollectLoot in the same call. If CollectLoot returns Running, the next Tick resumes
            // at idx0 = 1 without re-ticking ChaseEnemy. If it returns Success, idx0 becomes 2 and
            // the sequence resets and returns Success.
            case BehaveResult.Success: ++idx0;
                if (idx0 >= 2) {
                    Reset0(sender);
                    return BehaveResult.Success;
                }
                else if (idx0 == 1) return Tick0(sender);
                else return BehaveResult.Running;
            // Failure of either child ends the sequence and puts idx0 back to 0, so the next tick
            // starts again with ChaseEnemy.
            case BehaveResult.Failure: Reset0(sender); return BehaveResult.Failure;
            default: return BehaveResult.Running;
        }
    }
    /** Reset method of tree StructuredObject */
    void Reset0(Tree sender) {
        // A tree that never ticked, or was already reset, does nothing here. Each child reset also
        // has its own guard, so only children that ran are reset on the agent.
        if (!rst0) { return; }
        idx0 = 0;
        Reset1(sender);
        Reset2(sender);
        rst0 = false;
    }

    bool rst1 = false;
    BehaveResult Tick1(Tree sender) {
        rst1 = true;
        SetActiveComponent(1);
        // Dispatch goes through sender.TickAgent rather than this tree's, so the sender's
        // delegates decide how the action runs.
        BehaveResult result = sender.TickAgent((int)BLBehaviourLibraryPets.ActionType.SNOWMANChaseEnemy, init1, sender, "Run", 0.0f);
        sender.LastTickedAction = (int)BLBehaviourLibraryPets.ActionType.SNOWMANChaseEnemy;
        // For example, Running sets init1 to false, so the next tick skips the init delegate.
        // Success or Failure sets it to true, and Reset1 does the same.
        init1 = result != BehaveResult.Running;

        if (result == BehaveResult.Success) {
            // A finished action is reset on the agent at once, before the sequence moves on or
            // ends.
            Reset1(sender);
            return BehaveResult.Success;
        }
        else if (result == BehaveResult.Failure) {
            Reset1(sender);
            return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }
    void Reset1(Tree sender) {
        if (!rst1) { return; }
        init1 = true;
        // Passes the same parameters as the tick, so a reset delegate or the agent sees matching
        // ActiveStringParameter and ActiveFloatParameter values.
        sender.ResetAgent(
          (int)BLBehaviourLibraryPets.ActionType.SNOWMANChaseEnemy,
          sender, "Run", 0.0f);
        rst1 = false;
    }

    bool rst2 = false;
    BehaveResult Tick2(Tree sender) {
        rst2 = true;
        SetActiveComponent(2);
        // CollectLoot is ticked with its own parameters, an empty string and 1.0f, which the agent
        // can read through ActiveStringParameter and ActiveFloatParameter.
        BehaveResult result = sender.TickAgent((int)BLBehaviourLibraryPets.ActionType.SNOWMANCollectLoot, init2, sender, "", 1.0f);
        sender.LastTickedAction = (int)BLBehaviourLibraryPets.ActionType.SNOWMANCollectLoot;
        // Same rule as init1: only a Running result carries the action into a non-init tick.
        init2 = result != BehaveResult.Running;

        if (result == BehaveResult.Success) {
            Reset2(sender);
            return BehaveResult.Success;
        }
        else if (result == BehaveResult.Failure) {
            Reset2(sender);
            return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }
    void Reset2(Tree sender) {
        // Without this guard, a reset before CollectLoot ever ran would still call ResetAgent for
        // it.
        if (!rst2) { return; }
        init2 = true;
        sender.ResetAgent(
          (int)BLBehaviourLibraryPets.ActionType.SNOWMANCollectLoot,
          sender, "", 1.0f);
        rst2 = false;
    }
}
//END BTBehaviourLibraryPetsT54
//BEGIN BTBehaviourLibraryPetsT55
public class BTBehaviourLibraryPetsT55 : Tree
{
    /** Runtime parameters */
    float activeFloatParameter = 0;
    /// <summary>
    /// As in T54, the agent and data are held only for the duration of a Tick or Reset call.
    /// </summary>
    IAgent activeAgent = null;
    object activeData = null;
    Tree activeReferenceTree = null;
    float lastTickTime = 0;
    int lastTicked = 0;
    /// <summary>
    /// Together with resetRequest, this defers a Reset made during a tick until Tick0 has returned.
    /// </summary>
    bool tickActive = false;
    bool resetRequest = false;
    bool init = false;

    /** Forward declarations to action tick methods */
    TickForward AIFStartAnimation = null;
    /// <summary>
    /// All delegate slots start null, which sends each action to the agent's own Tick and Reset
    /// until a slot is filled.
    /// </summary>
    TickForward ATFStartAnimation = null;
    ResetForward ARFStartAnimation = null;
    TickForward AIFSeekTarget = null;
    TickForward ATFSeekTarget = null;
    ResetForward ARFSeekTarget = null;

    /** Tree constructor */
    internal BTBehaviourLibraryPetsT55(IAgent agent, bool reflectAgent) {
        // Repeats the field-initializer values so a new tree starts with nothing active and with
        // both actions due for init.
        activeComponent = -1;
        activeID = -1;
        activeStringParameter = string.Empty;
        activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
        lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
        lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;

        init1 = init2 = true;

        /** Initialize if not yet initialized */
        Core.Init();

        if (resetRequest) {}

        /** Call class extensions */
        Init(agent);

        // Reflection is skipped when reflectAgent is false, and delegates then come only from the
        // Set*Forward methods.
        if (reflectAgent) {
            ReflectForwards(agent);
        }
    }
    /** Tree constructor (with implicit reflections) */
    internal BTBehaviourLibraryPetsT55(IAgent agent)
        : this(agent, true) {}
    int activeComponent = -1, activeID = -1;
    string activeStringParameter = string.Empty;
    BLBehaviourLibraryPets.ContextType activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
    BLBehaviourLibraryPets.ActionType lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
    BLBehaviourLibraryPets.DecoratorType lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
    bool init1 = true, init2 = true;
    /// <summary>
    /// Leaves the agent uninitialized and unreflected; the tree relies on field initializers alone.
    /// </summary>
    internal BTBehaviourLibraryPetsT55() {

        /** Initialize if not yet initialized */
        Core.Init();
    }

    /** Returns the Enumeration type of this library's actions */
    public override System.Type LibraryActions {
        get {
            return typeof(BLBehaviourLibraryPets.ActionType);
        }
    }
    /** Sets the active behaviour tree context */
    public override int ActiveContext {
        set { activeContext = (BLBehaviourLibraryPets.ContextType)value; }
    }
    /** Returns the evaluation frequency of this tree */
    public override float Frequency {
        get { return 10.0f; }
    }
    /** Returns the current behaviour tree string parameter */
    public override string ActiveStringParameter {
        get { return activeStringParameter; }
    }
    /** Returns the current behaviour tree float parameter */
    public override float ActiveFloatParameter {
        get { return activeFloatParameter; }
    }
    /** Returns the current agent instance for the runtime behaviour tree */
    public override IAgent ActiveAgent {
        get { return activeAgent; }
    }
    /** Returns the current data reference for the runtime behaviour tree */
    public override object ActiveData {
        get { return activeData; }
    }
    /** Sets the last ticked action id */
    public override int LastTickedAction {
        set { lastTickedAction = (BLBehaviourLibraryPets.ActionType)value;
            lastTicked = (int)lastTickedAction;
        }
    }
    /** Sets the last ticked decorator id */
    public override int LastTickedDecorator {
        set { lastTickedDecorator = (BLBehaviourLibraryPets.DecoratorType)value;
            lastTicked = (int)lastTickedDecorator;
        }
    }
    /** Returns the name of this tree asset */
    public override string Name {
        // The only member that differs from BTBehaviourLibraryPetsT54; the sequence, actions and
        // parameters are the same.
        get { return @"SNOWMAN/CollectLoot"; }
    }
    public override string ToString() { return Name; }
    /** Returns the active component id */
    public override int ActiveComponent {
        get { return activeComponent; }
    }
    /** Returns the active subtree reference for introspection by the tick forward delegate */
    public override Tree ActiveReferenceTree {
        get { return activeReferenceTree; }
    }
    public override byte[] AssetData {
        get { return null; }
    }
    public override bool Plugged {
        get { return true; }
        set { /** Operation not valid */ }
    }
    private void SetActiveComponent(int id) {
        activeComponent = id;
        int idx = id;
        activeReferenceTree = null;
    }
    /** Tick the tree */
    public override BehaveResult Tick(IAgent agent, Tree sender, object data) {
        // A Reset arriving while this flag is set is only recorded, then applied after the tick.
        tickActive = true;
        activeAgent = agent;
        activeData = data;
        lastTickTime = Resources.Time;
        BehaveResult result = Tick0(sender);
        activeData = null;
        activeAgent = null;
        tickActive = false;

        // Applies a reset requested during Tick0, now that tickActive is false and Reset will not
        // defer again.
        if (resetRequest) {
            Reset(agent, sender, data);
        }
        return result;
    }
    /** Reset the tree */
    public override void Reset(IAgent agent, Tree sender, object data) {
        // Reentrant call: only the request is recorded, and the reset itself waits for the
        // enclosing Tick.
        if (tickActive) {
            resetRequest = true;
            return;
        }
        resetRequest = false;
        activeAgent = agent;
        activeData = data;
//BEGIN RESET TREE EPILOGUE
        Reset0(sender);
        activeData = null;
        activeAgent = null;
        lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
        lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
        activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
//END RESET TREE EPILOGUE
    }
    /** Tick an action in the active agent */
    public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter) {
        BehaveResult result = BehaveResult.Running;
        activeID = id;
        this.init = init;
        activeStringParameter = stringParameter;
        activeFloatParameter = floatParameter;
//BEGIN TICK AGENT PROLOGUE
        switch (id) {
    case (int)BLBehaviourLibraryPets.ActionType.SNOWMANChaseEnemy: 
        // The init delegate runs only on the first tick; a Failure from it short-circuits the tick
        // delegate and the agent.
        if (init && AIFStartAnimation != null && AIFStartAnimation(sender) == BehaveResult.Failure) {
            result = BehaveResult.Failure;
        }
        else if (ATFStartAnimation != null) {
            result = ATFStartAnimation(sender);
        }
        else {
            result = sender.ActiveAgent.Tick(sender);
        }
        break;

    case (int)BLBehaviourLibraryPets.ActionType.SNOWMANCollectLoot: 
        if (init && AIFSeekTarget != null && AIFSeekTarget(sender) == BehaveResult.Failure) {
            result = BehaveResult.Failure;
        }
        else if (ATFSeekTarget != null) {
            result = ATFSeekTarget(sender);
        }
        else {
            // Fallback when no tick delegate is set: the sender's agent ticks the action itself.
            result = sender.ActiveAgent.Tick(sender);
        }
        break;

            default: {
                // Unknown ids fail the node after logging.
                Resources.LogError("Tree evaluation error: Invalid ID: " + id);
                result = BehaveResult.Failure;
            }
            break;
        }
//END TICK AGENT PROLOGUE
        activeID = -1;
        activeStringParameter = string.Empty;
        activeFloatParameter = 0;
        return result;
    }
    /** Reset an action in the active agent */
    public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter) {
        activeID = id;
        activeStringParameter = stringParameter;
        activeFloatParameter = floatParameter;
//BEGIN RESET AGENT PROLOGUE
        switch (id) {
    case (int)BLBehaviourLibraryPets.ActionType.SNOWMANChaseEnemy: 
        // On this early return, activeStringParameter and activeFloatParameter are not cleared.
        if (ARFStartAnimation != null) {
            ARFStartAnimation(sender);
            activeID = -1;
            return;
        }
        break;

    case (int)BLBehaviourLibraryPets.ActionType.SNOWMANCollectLoot: 
        if (ARFSeekTarget != null) {
            ARFSeekTarget(sender);
            activeID = -1;
            return;
        }
        break;
        }
        // The agent resets the action whenever no reset delegate handled it, including for
        // unlisted ids.
        sender.ActiveAgent.Reset(sender);
//END RESET AGENT PROLOGUE
        activeID = -1;
        activeStringParameter = string.Empty;
        activeFloatParameter = 0;
    }
    /** Set init forward delegate */
    public override bool SetInitForward(int id, TickForward init) {
        // Returns true only for the two action ids; any other id changes nothing.
        switch (id) {
    case (int)BLBehaviourLibraryPets.ActionType.SNOWMANChaseEnemy:
        AIFStartAnimation = init; break;

    case (int)BLBehaviourLibraryPets.ActionType.SNOWMANCollectLoot:
        AIFSeekTarget = init; break;

            default: return false;
        }
        return true;
    }
    /** Set tick forward delegate */
    public override bool SetTickForward(int id, TickForward tick) {
        switch (id) {
    case (int)BLBehaviourLibraryPets.ActionType.SNOWMANChaseEnemy:
        ATFStartAnimation = tick; break;

    case (int)BLBehaviourLibraryPets.ActionType.SNOWMANCollectLoot:
        ATFSeekTarget = tick; break;

            default: return false;
        }
        return true;
    }
    /** Set reset forward delegate */
    public override bool SetResetForward(int id, ResetForward reset) {
        switch (id) {
    case (int)BLBehaviourLibraryPets.ActionType.SNOWMANChaseEnemy:
        ARFStartAnimation = reset; break;

    case (int)BLBehaviourLibraryPets.ActionType.SNOWMANCollectLoot:
        ARFSeekTarget = reset; break;

            default: return false;
        }
        return true;
    }
    /** Reflect tree node methods */
    public override void ReflectForwards(object target) {
        // Binds nothing for a null target. Otherwise the two action ids are paired with method
        // names in the base overload.
        if (target == null) { return; }
        ReflectForwards(target, (int)BLBehaviourLibraryPets.ActionType.SNOWMANChaseEnemy, "StartAnimationAction");
        ReflectForwards(target, (int)BLBehaviourLibraryPets.ActionType.SNOWMANCollectLoot, "SeekTargetAction");
    }

    /** Components of tree StructuredObject */
    bool rst0 = false;
    /// <summary>
    /// Position in the sequence, kept between ticks so a Running child resumes; Reset0 returns it
    /// to 0.
    /// </summary>
    int idx0 = 0;
    /** Tick method of tree StructuredObject */
    BehaveResult Tick0(Tree sender) {
        rst0 = true;
        SetActiveComponent(0);
        BehaveResult result;
        switch (idx0) {
            case 0: result = Tick1(sender); break;
            case 1: result = Tick2(sender); break;
            default: Reset0(sender); return BehaveResult.Success;
        }
        switch (result) {
            // A success advances idx0. At 1 the next child is ticked in the same call; at 2 the
            // whole sequence succeeds and resets.
            case BehaveResult.Success: ++idx0;
                if (idx0 >= 2) {
                    Reset0(sender);
                    return BehaveResult.Success;
                }
                else if (idx0 == 1) return Tick0(sender);
                else return BehaveResult.Running;
            // Any child failure fails the sequence and restarts it from the first child on the
            // next tick.
            case BehaveResult.Failure: Reset0(sender); return BehaveResult.Failure;
            default: return BehaveResult.Running;
        }
    }
    /** Reset method of tree StructuredObject */
    void Reset0(Tree sender) {
        // Skips the reset if the sequence has not run since the last one; each child guards itself
        // too.
        if (!rst0) { return; }
        idx0 = 0;
        Reset1(sender);
        Reset2(sender);
        rst0 = false;
    }

    bool rst1 = false;
    BehaveResult Tick1(Tree sender) {
        rst1 = true;
        SetActiveComponent(1);
        // Routed through the sender tree's TickAgent, with init1 deciding whether the init
        // delegate runs.
        BehaveResult result = sender.TickAgent((int)BLBehaviourLibraryPets.ActionType.SNOWMANChaseEnemy, init1, sender, "Run", 0.0f);
        sender.LastTickedAction = (int)BLBehaviourLibraryPets.ActionType.SNOWMANChaseEnemy;
        // Stays false only while ChaseEnemy keeps returning Running.
        init1 = result != BehaveResult.Running;

        if (result == BehaveResult.Success) {
            Reset1(sender);
            return BehaveResult.Success;
        }
        else if (result == BehaveResult.Failure) {
            Reset1(sender);
            return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }
    void Reset1(Tree sender) {
        // A child that never ticked is not reset on the agent.
        if (!rst1) { return; }
        init1 = true;
        sender.ResetAgent(
          (int)BLBehaviourLibraryPets.ActionType.SNOWMANChaseEnemy,
          sender, "Run", 0.0f);
        rst1 = false;
    }

    bool rst2 = false;
    BehaveResult Tick2(Tree sender) {
        rst2 = true;
        SetActiveComponent(2);
        // An empty string parameter and 1.0f are what the agent or delegates see while CollectLoot
        // runs.
        BehaveResult result = sender.TickAgent((int)BLBehaviourLibraryPets.ActionType.SNOWMANCollectLoot, init2, sender, "", 1.0f);
        sender.LastTickedAction = (int)BLBehaviourLibraryPets.ActionType.SNOWMANCollectLoot;
        init2 = result != BehaveResult.Running;

        if (result == BehaveResult.Success) {
            Reset2(sender);
            return BehaveResult.Success;
        }
        else if (result == BehaveResult.Failure) {
            Reset2(sender);
            return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }
    void Reset2(Tree sender) {
        if (!rst2) { return; }
        // Marks CollectLoot for init again, so its next tick after a reset calls the init
        // delegate.
        init2 = true;
        sender.ResetAgent(
          (int)BLBehaviourLibraryPets.ActionType.SNOWMANCollectLoot,
          sender, "", 1.0f);
        rst2 = false;
    }
}
//END BTBehaviourLibraryPetsT55
