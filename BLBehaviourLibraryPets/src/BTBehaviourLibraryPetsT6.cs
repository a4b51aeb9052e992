/*
 * Runs one fixed behaviour tree: a two-step sequence whose first step picks one of two
 * StartAnimation leaves (string parameter "run2leg" or "run4leg") through the agent's priority
 * selection, and whose second step runs the SeekPlayer leaf with float parameter 15. Tick enters
 * Tick0, which walks the numbered Tick and Reset node methods. Leaves call back into the sender's
 * TickAgent and ResetAgent, which route each action id to a delegate registered through the
 * Set*Forward methods or ReflectForwards, or else to the sender's active agent. Per-node flags and
 * indices persist between ticks, so a Running node resumes where it left off, and each node's
 * Reset method restores them.
 */
using System;
using Behave.Runtime;

/// ALIENDOG/FollowPlayer
public class BTBehaviourLibraryPetsT6 : Behave.Runtime.Tree {
    /// Active runtime data shared across nodes.
    private int activeComponent = -1;
    /// <summary>
    /// activeID, activeStringParameter and activeFloatParameter hold the current leaf's arguments
    /// only while TickAgent or ResetAgent runs; TickAgent sets them back to -1, empty and 0 before
    /// returning.
    /// </summary>
    private int activeID = -1;
    private float activeFloatParameter = 0;
    private string activeStringParameter = string.Empty;
    private IAgent activeAgent = null;
    private BLBehaviourLibraryPets.ContextType activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
    private object activeData = null;
    private Tree activeReferenceTree = null;
    private float lastTickTime = 0.0f;
    private BLBehaviourLibraryPets.ActionType lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
    private BLBehaviourLibraryPets.DecoratorType lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
    private int lastTicked = -1;
    /// <summary>
    /// tickActive is true only inside Tick; Reset checks it and, if set, defers by raising
    /// resetRequest, which Tick acts on after the tree walk ends.
    /// </summary>
    private bool tickActive = false;
    private bool resetRequest = false;
    private bool init = false;
    /// Persistent node data.
    private bool init1 = true;
    /// <summary>
    /// Each initN is true when node N must start fresh on its next tick: leaves pass it to
    /// TickAgent as the init flag and clear it while Running, and Tick1 runs priority selection
    /// only while init1 is true.
    /// </summary>
    private bool init2 = true;
    private bool init3 = true;
    private bool init4 = true;
    /// External execution delegates.
    private TickForward AIFStartAnimation = null;
    /// <summary>
    /// The AIF, ATF and ARF delegates are the init, tick and reset forwards for each action; any
    /// left null makes TickAgent or ResetAgent fall back to the sender's active agent.
    /// </summary>
    private TickForward ATFStartAnimation = null;
    private ResetForward ARFStartAnimation = null;
    private TickForward AIFSeekPlayer = null;
    private TickForward ATFSeekPlayer = null;
    private ResetForward ARFSeekPlayer = null;
    /// Memory for composite nodes.
    private int idx0 = 0;
    /// <summary>
    /// idx0 is the sequence's current child (0 or 1) and idx1 the chosen priority branch (2 or 3, 0
    /// after reset); each rstN records that node N has ticked since its last reset, so ResetN skips
    /// nodes with nothing to undo.
    /// </summary>
    private bool rst0 = false;
    private int idx1 = 0;
    private bool rst1 = false;
    private bool rst2 = false;
    private bool rst3 = false;
    private bool rst4 = false;
    /// Constructors.
    internal BTBehaviourLibraryPetsT6(IAgent agent, bool reflectAgent) {
        activeComponent = -1;
        activeID = -1;
        activeStringParameter = string.Empty;
        activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
        lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
        lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
        init1 = true;
        init2 = true;
        init3 = true;
        init4 = true;
        /// Initializing subsystems.
        Core.Init();
        if (resetRequest) {
        }
        Init(agent);
        if (reflectAgent) {
            ReflectForwards(agent);
        }
    }
    /// <summary>
    /// Shorthand that always reflects forwards from the agent.
    /// </summary>
    internal BTBehaviourLibraryPetsT6(IAgent agent) : this(agent, true) {}
    /// <summary>
    /// Calls only Core.Init and leaves every forward null, so until some are set, leaves fall back
    /// to the sender's active agent.
    /// </summary>
    internal BTBehaviourLibraryPetsT6() {
        Core.Init();
    }
    /// Basic parameters.
    public override Type LibraryActions {get {return typeof(BLBehaviourLibraryPets.ActionType);}}
    public override int ActiveContext {set {activeContext = (BLBehaviourLibraryPets.ContextType)value;}}
    public override float Frequency {get {return 10.0f;}}
    /// Active tree data.
    public override string ActiveStringParameter {get {return activeStringParameter;}}
    public override float ActiveFloatParameter {get {return activeFloatParameter;}}
    public override IAgent ActiveAgent {get {return activeAgent;}}
    public override object ActiveData {get {return activeData;}}
    /// Last ticked.
    public override int LastTickedAction {set {lastTickedAction = (BLBehaviourLibraryPets.ActionType)value; lastTicked = (int)lastTickedAction;}}
    public override int LastTickedDecorator {set {lastTickedDecorator = (BLBehaviourLibraryPets.DecoratorType)value; lastTicked = (int)lastTickedDecorator;}}
    /// Virtuals.
    public override string Name {get {return "ALIENDOG/FollowPlayer";}}
    public override string ToString() {return Name;}
    public override int ActiveComponent {get {return activeComponent;}}
    public override Tree ActiveReferenceTree {get {return activeReferenceTree;}}
    public override byte[] AssetData {get {return null;}}
    /// <summary>
    /// Always reports plugged; assigned values are ignored.
    /// </summary>
    public override bool Plugged {get {return true;} set {}}
    /// <summary>
    /// Only a default case exists, so any id clears activeReferenceTree; no node here references
    /// another tree.
    /// </summary>
    private void SetActiveComponent(int id) {
        activeComponent = id;
        switch (id) {
        default:
            activeReferenceTree = null;
            break;
        }
    }
    /// Root tick function.
    public override BehaveResult Tick(IAgent agent, Tree sender, object data) { // Behave.Runtime.BehaveResult
        tickActive = true;
        activeAgent = agent;
        activeData = data;
        lastTickTime = Resources.Time;
        BehaveResult result = Tick0(sender);
        activeData = null;
        activeAgent = null;
        tickActive = false;
        if (resetRequest) {
            Reset(agent, sender, data);
        }
        return result;
    }
    /// <summary>
    /// Deferred when called mid-tick; otherwise walks Reset0 with agent and data bound, then
    /// returns the last ticked action, decorator and context to Unknown.
    /// </summary>
    public override void Reset(IAgent agent, Tree sender, object data) {
        if (tickActive) {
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
    /// Called by leaf nodes through the sender. For a known action id, when init is true and an
    /// init forward exists, its Failure fails the leaf without ticking; otherwise the tick forward
    /// decides the result, or the sender's active agent ticks if none is set. Unknown ids log an
    /// error and fail.
    /// </summary>
    public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter) { // Behave.Runtime.BehaveResult
        BehaveResult result = BehaveResult.Success; // Behave.Runtime.BehaveResult
        activeID = id;
        this.init = init;
        activeStringParameter = stringParameter;
        activeFloatParameter = floatParameter;
        switch (id) {
        #pragma warning disable 219
        default:
            Resources.LogError("Tree evaluation error: Invalid ID: " + id);
            result = BehaveResult.Failure;
            break;
        case (int)BLBehaviourLibraryPets.ActionType.StartAnimation: // StartAnimation
            if (init && (AIFStartAnimation != null) && (AIFStartAnimation.Invoke(sender) == BehaveResult.Failure)) {
                result = BehaveResult.Failure;
            } else if (ATFStartAnimation != null) {
                result = ATFStartAnimation.Invoke(sender);
            } else {
                result = sender.ActiveAgent.Tick(sender);
            }
            break;
        case (int)BLBehaviourLibraryPets.ActionType.SeekPlayer: // SeekPlayer
            if (init && (AIFSeekPlayer != null) && (AIFSeekPlayer.Invoke(sender) == BehaveResult.Failure)) {
                result = BehaveResult.Failure;
            } else if (ATFSeekPlayer != null) {
                result = ATFSeekPlayer.Invoke(sender);
            } else {
                result = sender.ActiveAgent.Tick(sender);
            }
            break;
        #pragma warning restore 219
        }
        activeID = -1;
        activeStringParameter = string.Empty;
        activeFloatParameter = 0;
        return result;
    }
    /// <summary>
    /// Runs the action's reset forward if one is set and returns early; otherwise, including for
    /// ids with no case, resets the sender's active agent.
    /// </summary>
    public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter) {
        activeID = id;
        activeStringParameter = stringParameter;
        activeFloatParameter = floatParameter;
        switch (id) {
        case (int)BLBehaviourLibraryPets.ActionType.StartAnimation: // StartAnimation
            if (ARFStartAnimation != null) {
                ARFStartAnimation.Invoke(sender);
                activeID = -1;
                return;
            }
            break;
        case (int)BLBehaviourLibraryPets.ActionType.SeekPlayer: // SeekPlayer
            if (ARFSeekPlayer != null) {
                ARFSeekPlayer.Invoke(sender);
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
    /// Each Set*Forward method stores a delegate for StartAnimation or SeekPlayer and returns
    /// false, storing nothing, for any other id; passing null removes a forward.
    /// </summary>
    public override bool SetInitForward(int id, TickForward init) {
        switch (id) {
        case (int)BLBehaviourLibraryPets.ActionType.StartAnimation: // StartAnimation
            AIFStartAnimation = init;
            break;
        case (int)BLBehaviourLibraryPets.ActionType.SeekPlayer: // SeekPlayer
            AIFSeekPlayer = init;
            break;
        default:
            return false;
        }
        return true;
    }
    public override bool SetTickForward(int id, TickForward tick) {
        switch (id) {
        case (int)BLBehaviourLibraryPets.ActionType.StartAnimation: // StartAnimation
            ATFStartAnimation = tick;
            break;
        case (int)BLBehaviourLibraryPets.ActionType.SeekPlayer: // SeekPlayer
            ATFSeekPlayer = tick;
            break;
        default:
            return false;
        }
        return true;
    }
    public override bool SetResetForward(int id, ResetForward reset) {
        switch (id) {
        case (int)BLBehaviourLibraryPets.ActionType.StartAnimation: // StartAnimation
            ARFStartAnimation = reset;
            break;
        case (int)BLBehaviourLibraryPets.ActionType.SeekPlayer: // SeekPlayer
            ARFSeekPlayer = reset;
            break;
        default:
            return false;
        }
        return true;
    }
    /// <summary>
    /// A null target binds nothing; otherwise each action id is paired with a method name,
    /// StartAnimationAction or SeekPlayerAction, and handed to the base overload.
    /// </summary>
    public override void ReflectForwards(object target) {
        if (target != null) {
            ReflectForwards(target, (int)BLBehaviourLibraryPets.ActionType.StartAnimation, "StartAnimationAction");
            ReflectForwards(target, (int)BLBehaviourLibraryPets.ActionType.SeekPlayer, "SeekPlayerAction");
        }
    }
    /// <summary>
    /// Sequence root: ticks child idx0 and advances on Success. Example: on the first tick Tick1
    /// succeeds, idx0 becomes 1 and Running is returned; on the next tick Tick4 succeeds, idx0
    /// becomes 2, the sequence resets and returns Success. Any Failure resets it and fails.
    /// </summary>
    private BehaveResult Tick0(Tree sender) {
        rst0 = true;
        SetActiveComponent(0);
        BehaveResult result = BehaveResult.Failure; // Behave.Runtime.BehaveResult
        #pragma warning disable 219
        switch (idx0) {
        case 0:
            result = Tick1(sender);
            break;
        case 1: // SeekPlayer
            result = Tick4(sender);
            break;
        // An index outside 0..1 is treated as a finished sequence.
        default:
            Reset0(sender);
            return BehaveResult.Success;
        }
        #pragma warning restore 219
        switch (result) {
        case BehaveResult.Success: // Success
        {
            ++idx0;
            if (idx0 >= 2) {
                Reset0(sender);
                return BehaveResult.Success;
            }
            break; // Running
        }
        case BehaveResult.Failure: // Fail
        {
            Reset0(sender);
            return BehaveResult.Failure;
        }}
        // Reached both when a child is Running and when the first child has just succeeded; idx0
        // decides which child the next tick resumes.
        return BehaveResult.Running;
    }
    /// <summary>
    /// Acts only if the sequence ticked since its last reset; rewinds to the first child and resets
    /// both children, whose own flags skip any that never ran.
    /// </summary>
    private void Reset0(Tree sender) {
        if (!rst0) {
            return;
        }
        idx0 = 0;
        Reset1(sender);
        Reset4(sender);
        rst0 = false;
    }
    /// <summary>
    /// Priority selector: on a fresh start it asks the sender's active agent to choose, passing the
    /// array {0, 1, 0, 1}, and maps PriorityOutput1 to the run2leg branch and PriorityOutput2 to
    /// the run4leg branch.
    /// </summary>
    private BehaveResult Tick1(Tree sender) {
        rst1 = true;
        SetActiveComponent(1);
        if (init1) {
            switch ((BLBehaviourLibraryPets.PriorityType)sender.ActiveAgent.SelectTopPriority(sender, new int[] {
                0,
                1,
                0,
                1
            })) {
            case BLBehaviourLibraryPets.PriorityType.PriorityOutput1: // PriorityOutput1
                idx1 = 2;
                break;
            case BLBehaviourLibraryPets.PriorityType.PriorityOutput2: // PriorityOutput2
                idx1 = 3;
                break;
            // A choice with no branch fails the node without resetting it, so init1 stays true and
            // selection is asked again next tick.
            case BLBehaviourLibraryPets.PriorityType.Unknown: // Unknown
                return BehaveResult.Failure;
            default:
                return BehaveResult.Failure;
            }
        }
        BehaveResult result = BehaveResult.Failure; // Behave.Runtime.BehaveResult
        switch (idx1) {
        case 2:
            result = Tick2(sender);
            break;
        case 3:
            result = Tick3(sender);
            break;
        }
        switch (result) {
        case BehaveResult.Failure: // Fail
        {
            Reset1(sender);
            return BehaveResult.Failure;
        }
        case BehaveResult.Success: // Success
        {
            Reset1(sender);
            return BehaveResult.Success;
        }
        // Clearing init1 locks the chosen branch until Reset1, so later ticks skip selection and
        // resume the same child.
        case BehaveResult.Running: // Running
        {
            init1 = false;
            return BehaveResult.Running;
        }}
        return BehaveResult.Failure;
    }
    /// <summary>
    /// Restores init1 and idx1 before resetting both branches, so the next tick selects afresh.
    /// </summary>
    private void Reset1(Tree sender) {
        if (!rst1) {
            return;
        }
        init1 = true;
        idx1 = 0;
        Reset2(sender);
        Reset3(sender);
        rst1 = false;
    }
    /// <summary>
    /// Leaf running StartAnimation with run2leg. init2 stays false only while the action is
    /// Running, so TickAgent sees init true on the first tick and after each finish; Success or
    /// Failure also resets the leaf through ResetAgent.
    /// </summary>
    private BehaveResult Tick2(Tree sender) {
        rst2 = true;
        SetActiveComponent(2);
        BehaveResult result = sender.TickAgent((int)BLBehaviourLibraryPets.ActionType.StartAnimation, init2, sender, "run2leg", 0); // Behave.Runtime.BehaveResult
        sender.LastTickedAction = (int)BLBehaviourLibraryPets.ActionType.StartAnimation;
        init2 = (result != BehaveResult.Running);
        if (result == BehaveResult.Success) {
            Reset2(sender);
            return BehaveResult.Success;
        } else if (result == BehaveResult.Failure) {
            Reset2(sender);
            return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }
    /// <summary>
    /// Skipped unless the leaf ticked since its last reset, so ResetAgent only reaches actions that
    /// actually ran.
    /// </summary>
    private void Reset2(Tree sender) {
        if (!rst2) {
            return;
        }
        init2 = true;
        sender.ResetAgent((int)BLBehaviourLibraryPets.ActionType.StartAnimation, sender, "run2leg", 0);
        rst2 = false;
    }
    /// <summary>
    /// Same as Tick2, but with string parameter run4leg and its own init3 and rst3 flags.
    /// </summary>
    private BehaveResult Tick3(Tree sender) {
        rst3 = true;
        SetActiveComponent(3);
        BehaveResult result = sender.TickAgent((int)BLBehaviourLibraryPets.ActionType.StartAnimation, init3, sender, "run4leg", 0); // Behave.Runtime.BehaveResult
        sender.LastTickedAction = (int)BLBehaviourLibraryPets.ActionType.StartAnimation;
        init3 = (result != BehaveResult.Running);
        if (result == BehaveResult.Success) {
            Reset3(sender);
            return BehaveResult.Success;
        } else if (result == BehaveResult.Failure) {
            Reset3(sender);
            return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }
    private void Reset3(Tree sender) {
        if (!rst3) {
            return;
        }
        init3 = true;
        sender.ResetAgent((int)BLBehaviourLibraryPets.ActionType.StartAnimation, sender, "run4leg", 0);
        rst3 = false;
    }
    /// <summary>
    /// Same leaf pattern for SeekPlayer, passing an empty string and float parameter 15.
    /// </summary>
    private BehaveResult Tick4(Tree sender) { // SeekPlayer
        rst4 = true;
        SetActiveComponent(4);
        BehaveResult result = sender.TickAgent((int)BLBehaviourLibraryPets.ActionType.SeekPlayer, init4, sender, string.Empty, 15); // Behave.Runtime.BehaveResult
        sender.LastTickedAction = (int)BLBehaviourLibraryPets.ActionType.SeekPlayer;
        init4 = (result != BehaveResult.Running);
        if (result == BehaveResult.Success) {
            Reset4(sender);
            return BehaveResult.Success;
        } else if (result == BehaveResult.Failure) {
            Reset4(sender);
            return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }
    /// <summary>
    /// Resets SeekPlayer with the same parameters it was ticked with.
    /// </summary>
    private void Reset4(Tree sender) {
        if (!rst4) {
            return;
        }
        init4 = true;
        sender.ResetAgent((int)BLBehaviourLibraryPets.ActionType.SeekPlayer, sender, string.Empty, 15);
        rst4 = false;
    }
}
