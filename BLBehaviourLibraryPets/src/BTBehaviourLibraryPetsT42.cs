/*
 * Runs a fixed sequence of four actions for a behaviour tree: Stop, DieEffect, Wait, then
 * TeleportToPlayer. Tick enters Tick0, which uses idx0 to pick the current step. Each leaf TickN
 * calls sender.TickAgent with that action's id and an init flag, and the work is done there by a
 * registered forwarder delegate or by the agent's own Tick. On Success the sequence moves to the
 * next step within the same tick, on Failure the whole sequence resets and fails, and on Running
 * idx0 is kept so the next tick resumes at that step. Reset walks down through the ResetN methods,
 * which only touch parts ticked since their last reset, and a Reset asked for during a tick is
 * deferred until the tick ends.
 */
using System;
using Behave.Runtime;
public class BTBehaviourLibraryPetsT42 : global::Behave.Runtime.Tree {
    /// <summary>
    /// Records which node is running so ActiveComponent can report it, and clears
    /// activeReferenceTree because none of these nodes refer to another tree.
    /// </summary>
    private void SetActiveComponent(int id) {
        activeComponent = id;
        activeReferenceTree = null;
    }
    /// <summary>
    /// Sequence node: idx0 holds the step to run, from 0 to 3. For example, with idx0 at 0, Stop
    /// succeeds, so idx0 becomes 1 and Tick0 recurses into DieEffect. If that succeeds, it recurses
    /// into Wait. If Wait then reports Running, Running is returned with idx0 left at 2, and the
    /// next tick starts again at Wait.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick0(global::Behave.Runtime.Tree sender) {
        // Marks the sequence as ticked so that a later Reset0 actually clears it.
        rst0 = true;
        SetActiveComponent(0);
        Behave.Runtime.BehaveResult result;
        switch (idx0) {
        case 0:
            result = Tick1(sender);
            break;
        case 1:
            result = Tick2(sender);
            break;
        case 2:
            result = Tick3(sender);
            break;
        case 3:
            result = Tick4(sender);
            break;
        // Any idx0 outside 0 to 3 is treated as a finished sequence: it is reset and reports
        // Success.
        default:
            Reset0(sender);
            return global::Behave.Runtime.BehaveResult.Success;
        }
        Behave.Runtime.BehaveResult _temp0 = result;
        switch (_temp0) {
        case global::Behave.Runtime.BehaveResult.Success:
            idx0++;
            // Once the fourth step succeeds, idx0 reaches 4, so the sequence resets to step 0 and
            // the whole node succeeds.
            if (idx0 >= 4) {
                Reset0(sender);
                return global::Behave.Runtime.BehaveResult.Success;
            }
            // idx0 - 1 is the step that just succeeded. Recursing here runs the next step in the
            // same tick instead of waiting for the next one.
            switch (idx0 - 1) {
            case 0:
                return Tick0(sender);
            case 1:
                return Tick0(sender);
            case 2:
                return Tick0(sender);
            }
            return global::Behave.Runtime.BehaveResult.Running;
        // Any single failing step aborts the sequence. The reset rewinds idx0 to 0 and resets
        // every child that had been ticked.
        case global::Behave.Runtime.BehaveResult.Failure:
            Reset0(sender);
            return global::Behave.Runtime.BehaveResult.Failure;
        }
        return global::Behave.Runtime.BehaveResult.Running;
    }
    /// <summary>
    /// The rst0 guard turns repeated resets into no-ops until Tick0 runs again, so children are not
    /// reset twice.
    /// </summary>
    private void Reset0(global::Behave.Runtime.Tree sender) {
        if (!rst0) {
            return;
        }
        idx0 = 0;
        Reset1(sender);
        Reset2(sender);
        Reset3(sender);
        Reset4(sender);
        rst0 = false;
    }
    /// <summary>
    /// Leaf for the Stop action. init1 tells TickAgent whether this is the first tick of a fresh
    /// run, so init forwarders only fire when the action starts.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick1(global::Behave.Runtime.Tree sender) {
        rst1 = true;
        SetActiveComponent(1);
        Behave.Runtime.BehaveResult _temp0 = sender.TickAgent(((int) (global::BLBehaviourLibraryPets.ActionType.Stop)), init1, sender, string.Empty, 0f);
        sender.LastTickedAction = ((int) (global::BLBehaviourLibraryPets.ActionType.Stop));
        // init1 stays false only while the action keeps returning Running. Any finishing result
        // makes the next tick start fresh.
        init1 = (_temp0 != Behave.Runtime.BehaveResult.Running);
        if (_temp0 == global::Behave.Runtime.BehaveResult.Success) {
            Reset1(sender);
            return global::Behave.Runtime.BehaveResult.Success;
        }
        if (_temp0 == global::Behave.Runtime.BehaveResult.Failure) {
            Reset1(sender);
            return global::Behave.Runtime.BehaveResult.Failure;
        }
        return global::Behave.Runtime.BehaveResult.Running;
    }
    /// <summary>
    /// Called only if Tick1 ran since the last reset, which keeps ResetAgent from being sent for an
    /// action that never started.
    /// </summary>
    private void Reset1(global::Behave.Runtime.Tree sender) {
        if (!rst1) {
            return;
        }
        // Restores the fresh-start flag so the next Tick1 is passed init = true.
        init1 = true;
        sender.ResetAgent(((int) (global::BLBehaviourLibraryPets.ActionType.Stop)), sender, string.Empty, 0f);
        rst1 = false;
    }
    /// <summary>
    /// Leaf for DieEffect, built the same way as Tick1: forward to TickAgent, then reset itself on
    /// any finishing result.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick2(global::Behave.Runtime.Tree sender) {
        rst2 = true;
        SetActiveComponent(2);
        Behave.Runtime.BehaveResult _temp0 = sender.TickAgent(((int) (global::BLBehaviourLibraryPets.ActionType.DieEffect)), init2, sender, string.Empty, 0f);
        sender.LastTickedAction = ((int) (global::BLBehaviourLibraryPets.ActionType.DieEffect));
        init2 = (_temp0 != Behave.Runtime.BehaveResult.Running);
        if (_temp0 == global::Behave.Runtime.BehaveResult.Success) {
            Reset2(sender);
            return global::Behave.Runtime.BehaveResult.Success;
        }
        if (_temp0 == global::Behave.Runtime.BehaveResult.Failure) {
            Reset2(sender);
            return global::Behave.Runtime.BehaveResult.Failure;
        }
        return global::Behave.Runtime.BehaveResult.Running;
    }
    private void Reset2(global::Behave.Runtime.Tree sender) {
        if (!rst2) {
            return;
        }
        init2 = true;
        sender.ResetAgent(((int) (global::BLBehaviourLibraryPets.ActionType.DieEffect)), sender, string.Empty, 0f);
        rst2 = false;
    }
    /// <summary>
    /// Leaf for Wait. The float 0.1f reaches TickAgent as activeFloatParameter, where the forwarder
    /// or agent can read it through ActiveFloatParameter.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick3(global::Behave.Runtime.Tree sender) {
        rst3 = true;
        SetActiveComponent(3);
        Behave.Runtime.BehaveResult _temp0 = sender.TickAgent(((int) (global::BLBehaviourLibraryPets.ActionType.Wait)), init3, sender, string.Empty, 0.1f);
        sender.LastTickedAction = ((int) (global::BLBehaviourLibraryPets.ActionType.Wait));
        init3 = (_temp0 != Behave.Runtime.BehaveResult.Running);
        if (_temp0 == global::Behave.Runtime.BehaveResult.Success) {
            Reset3(sender);
            return global::Behave.Runtime.BehaveResult.Success;
        }
        if (_temp0 == global::Behave.Runtime.BehaveResult.Failure) {
            Reset3(sender);
            return global::Behave.Runtime.BehaveResult.Failure;
        }
        return global::Behave.Runtime.BehaveResult.Running;
    }
    /// <summary>
    /// Passes the same float parameter as Tick3, so the reset handler sees the same values as the
    /// tick.
    /// </summary>
    private void Reset3(global::Behave.Runtime.Tree sender) {
        if (!rst3) {
            return;
        }
        init3 = true;
        sender.ResetAgent(((int) (global::BLBehaviourLibraryPets.ActionType.Wait)), sender, string.Empty, 0.1f);
        rst3 = false;
    }
    /// <summary>
    /// Leaf for TeleportToPlayer, the last step. Its Success completes the whole sequence in Tick0.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick4(global::Behave.Runtime.Tree sender) {
        rst4 = true;
        SetActiveComponent(4);
        // 4f is handed through TickAgent as activeFloatParameter for this action.
        Behave.Runtime.BehaveResult _temp0 = sender.TickAgent(((int) (global::BLBehaviourLibraryPets.ActionType.TeleportToPlayer)), init4, sender, string.Empty, 4f);
        sender.LastTickedAction = ((int) (global::BLBehaviourLibraryPets.ActionType.TeleportToPlayer));
        init4 = (_temp0 != Behave.Runtime.BehaveResult.Running);
        if (_temp0 == global::Behave.Runtime.BehaveResult.Success) {
            Reset4(sender);
            return global::Behave.Runtime.BehaveResult.Success;
        }
        if (_temp0 == global::Behave.Runtime.BehaveResult.Failure) {
            Reset4(sender);
            return global::Behave.Runtime.BehaveResult.Failure;
        }
        return global::Behave.Runtime.BehaveResult.Running;
    }
    private void Reset4(global::Behave.Runtime.Tree sender) {
        if (!rst4) {
            return;
        }
        init4 = true;
        sender.ResetAgent(((int) (global::BLBehaviourLibraryPets.ActionType.TeleportToPlayer)), sender, string.Empty, 4f);
        rst4 = false;
    }

    /// <summary>
    /// Sets all per-run state to Unknown or -1 and all init flags to true before binding the agent.
    /// With reflectAgent set, forwarders are looked up on the agent object itself.
    /// </summary>
    internal BTBehaviourLibraryPetsT42(global::Behave.Runtime.IAgent agent, bool reflectAgent) {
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
        // Core.Init runs before base.Init so the runtime is initialised before the agent is
        // attached.
        global::Behave.Runtime.Core.Init();
        base.Init(agent);
        if (reflectAgent) {
            ReflectForwards(((object) (agent)));
        }
    }
    /// <summary>
    /// Convenience overload that always reflects forwarders from the agent.
    /// </summary>
    internal BTBehaviourLibraryPetsT42(global::Behave.Runtime.IAgent agent) : 
            this(agent, true) {
    }
    /// <summary>
    /// Binds no agent and registers no forwarders. Fields keep their declared initial values.
    /// </summary>
    internal BTBehaviourLibraryPetsT42() {
        global::Behave.Runtime.Core.Init();
    }
    private int activeComponent = -1;
    private int activeID = -1;
    private string activeStringParameter = string.Empty;
    private global::BLBehaviourLibraryPets.ContextType activeContext = global::BLBehaviourLibraryPets.ContextType.Unknown;
    private global::BLBehaviourLibraryPets.ActionType lastTickedAction = global::BLBehaviourLibraryPets.ActionType.Unknown;
    private global::BLBehaviourLibraryPets.DecoratorType lastTickedDecorator = global::BLBehaviourLibraryPets.DecoratorType.Unknown;
    /// <summary>
    /// Tells the runtime which enum names the action ids this tree uses.
    /// </summary>
    public override System.Type LibraryActions {
        get {
            return typeof(global::BLBehaviourLibraryPets.ActionType);
        }
    }
    public override int ActiveContext {
        set {
            activeContext = ((global::BLBehaviourLibraryPets.ContextType) (value));
        }
    }
    /// <summary>
    /// A fixed value returned for every instance. How it is used is up to the runtime.
    /// </summary>
    public override float Frequency {
        get {
            return 3f;
        }
    }
    public override string ActiveStringParameter {
        get {
            return activeStringParameter;
        }
    }
    public override float ActiveFloatParameter {
        get {
            return activeFloatParameter;
        }
    }
    public override global::Behave.Runtime.IAgent ActiveAgent {
        get {
            return activeAgent;
        }
    }
    public override object ActiveData {
        get {
            return activeData;
        }
    }
    /// <summary>
    /// Keeps both the typed value and the int in lastTicked, so lastTicked holds whichever of
    /// action or decorator was set last.
    /// </summary>
    public override int LastTickedAction {
        set {
            lastTickedAction = ((global::BLBehaviourLibraryPets.ActionType) (value));
            lastTicked = ((int) (lastTickedAction));
        }
    }
    public override int LastTickedDecorator {
        set {
            lastTickedDecorator = ((global::BLBehaviourLibraryPets.DecoratorType) (value));
            lastTicked = ((int) (lastTickedDecorator));
        }
    }
    public override string Name {
        get {
            return "FLYING/TeleportToPlayer";
        }
    }
    public override string ToString() {
        return Name;
    }
    public override int ActiveComponent {
        get {
            return activeComponent;
        }
    }
    public override global::Behave.Runtime.Tree ActiveReferenceTree {
        get {
            return activeReferenceTree;
        }
    }
    /// <summary>
    /// Returns null, so this tree supplies no asset bytes.
    /// </summary>
    public override byte[] AssetData {
        get {
            return null;
        }
    }
    /// <summary>
    /// Always reports true. The setter ignores any value assigned to it.
    /// </summary>
    public override bool Plugged {
        get {
            return true;
        }
        set {
        }
    }
    /// <summary>
    /// Publishes agent and data through ActiveAgent and ActiveData only for the length of the tick.
    /// tickActive stops a Reset made from inside the tick from tearing down state while Tick0 is
    /// still on the stack.
    /// </summary>
    public override global::Behave.Runtime.BehaveResult Tick(global::Behave.Runtime.IAgent agent, global::Behave.Runtime.Tree sender, object data) {
        tickActive = true;
        activeAgent = agent;
        activeData = data;
        lastTickTime = global::Behave.Runtime.Resources.Time;
        global::Behave.Runtime.BehaveResult _temp0 = Tick0(sender);
        activeData = null;
        activeAgent = null;
        tickActive = false;
        // Carries out a reset that was asked for during the tick, now that Tick0 has returned.
        if (resetRequest) {
            Reset(agent, sender, data);
        }
        return _temp0;
    }
    /// <summary>
    /// While a tick is running, this only records the request. Otherwise it resets the sequence
    /// with agent and data visible to the reset handlers, then clears the last-ticked and context
    /// markers.
    /// </summary>
    public override void Reset(global::Behave.Runtime.IAgent agent, global::Behave.Runtime.Tree sender, object data) {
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
    /// Dispatches an action id to its forwarders. On a fresh start, an init forwarder returning
    /// Failure fails the action at once. Otherwise the tick forwarder runs, or the sender's
    /// ActiveAgent.Tick if none is registered. The id and parameters are exposed while this runs
    /// and cleared afterwards.
    /// </summary>
    public override global::Behave.Runtime.BehaveResult TickAgent(int id, bool init, global::Behave.Runtime.Tree sender, string stringParameter, float floatParameter) {
        global::Behave.Runtime.BehaveResult Perform;
        activeID = id;
        // Stores the init flag in a field so handlers can tell a first tick from a continued one.
        this.init = init;
        activeStringParameter = stringParameter;
        activeFloatParameter = floatParameter;
        switch (id) {
        case 22:
            // The init forwarder runs only when init is true and is skipped if it is not
            // registered. Any result other than Failure lets the tick go on.
            if (init && ((object) (AIFStop)) != null && AIFStop(sender) == global::Behave.Runtime.BehaveResult.Failure) {
                Perform = global::Behave.Runtime.BehaveResult.Failure;
            } else {
                if (((object) (ATFStop)) != null) {
                    Perform = ATFStop(sender);
                } else {
                    Perform = sender.ActiveAgent.Tick(sender);
                }
            }
            break;
        case 25:
            if (init && ((object) (AIFWait)) != null && AIFWait(sender) == global::Behave.Runtime.BehaveResult.Failure) {
                Perform = global::Behave.Runtime.BehaveResult.Failure;
            } else {
                if (((object) (ATFWait)) != null) {
                    Perform = ATFWait(sender);
                } else {
                    Perform = sender.ActiveAgent.Tick(sender);
                }
            }
            break;
        case 5:
            if (init && ((object) (AIFDieEffect)) != null && AIFDieEffect(sender) == global::Behave.Runtime.BehaveResult.Failure) {
                Perform = global::Behave.Runtime.BehaveResult.Failure;
            } else {
                if (((object) (ATFDieEffect)) != null) {
                    Perform = ATFDieEffect(sender);
                } else {
                    Perform = sender.ActiveAgent.Tick(sender);
                }
            }
            break;
        case 24:
            if (init && ((object) (AIFTeleportToPlayer)) != null && AIFTeleportToPlayer(sender) == global::Behave.Runtime.BehaveResult.Failure) {
                Perform = global::Behave.Runtime.BehaveResult.Failure;
            } else {
                if (((object) (ATFTeleportToPlayer)) != null) {
                    Perform = ATFTeleportToPlayer(sender);
                } else {
                    Perform = sender.ActiveAgent.Tick(sender);
                }
            }
            break;
        // An id without a case here cannot be performed, so it is logged and reported as Failure.
        default:
            global::Behave.Runtime.Resources.LogError(string.Concat("Tree evaluation error: Invalid ID: ", id), new object[0]);
            Perform = global::Behave.Runtime.BehaveResult.Failure;
            break;
        }
        activeID = -1;
        activeStringParameter = string.Empty;
        activeFloatParameter = 0f;
        return Perform;
    }
    /// <summary>
    /// Calls the matching reset forwarder if one is registered. If there is none, or the id is
    /// unknown, it falls back to the sender's ActiveAgent.Reset.
    /// </summary>
    public override void ResetAgent(int id, global::Behave.Runtime.Tree sender, string stringParameter, float floatParameter) {
        activeID = id;
        activeStringParameter = stringParameter;
        activeFloatParameter = floatParameter;
        switch (id) {
        case 22:
            if (((object) (ARFStop)) != null) {
                ARFStop(sender);
                // This early return clears only activeID.
                activeID = -1;
                return;
            }
            break;
        case 25:
            if (((object) (ARFWait)) != null) {
                ARFWait(sender);
                activeID = -1;
                return;
            }
            break;
        case 5:
            if (((object) (ARFDieEffect)) != null) {
                ARFDieEffect(sender);
                activeID = -1;
                return;
            }
            break;
        case 24:
            if (((object) (ARFTeleportToPlayer)) != null) {
                ARFTeleportToPlayer(sender);
                activeID = -1;
                return;
            }
            break;
        }
        sender.ActiveAgent.Reset(sender);
        activeID = -1;
        activeStringParameter = string.Empty;
        activeFloatParameter = 0f;
    }
    /// <summary>
    /// Registers an init forwarder for an id handled by this tree. It returns false and stores
    /// nothing for any other id. The Set methods below follow the same rule.
    /// </summary>
    public override bool SetInitForward(int id, global::Behave.Runtime.TickForward init) {
        switch (id) {
        case 22:
            AIFStop = init;
            break;
        case 25:
            AIFWait = init;
            break;
        case 5:
            AIFDieEffect = init;
            break;
        case 24:
            AIFTeleportToPlayer = init;
            break;
        default:
            return false;
        }
        return true;
    }
    public override bool SetTickForward(int id, global::Behave.Runtime.TickForward tick) {
        switch (id) {
        case 22:
            ATFStop = tick;
            break;
        case 25:
            ATFWait = tick;
            break;
        case 5:
            ATFDieEffect = tick;
            break;
        case 24:
            ATFTeleportToPlayer = tick;
            break;
        default:
            return false;
        }
        return true;
    }
    public override bool SetResetForward(int id, global::Behave.Runtime.ResetForward reset) {
        switch (id) {
        case 22:
            ARFStop = reset;
            break;
        case 25:
            ARFWait = reset;
            break;
        case 5:
            ARFDieEffect = reset;
            break;
        case 24:
            ARFTeleportToPlayer = reset;
            break;
        default:
            return false;
        }
        return true;
    }
    /// <summary>
    /// A null target is ignored. Each id is paired with a name, and base.ReflectForwards is given
    /// both for the target object.
    /// </summary>
    public override void ReflectForwards(object target) {
        if (((object) (target)) == null) {
            return;
        }
        base.ReflectForwards(target, 22, "StopAction");
        base.ReflectForwards(target, 25, "WaitAction");
        base.ReflectForwards(target, 5, "DieEffectAction");
        base.ReflectForwards(target, 24, "TeleportToPlayerAction");
    }
    private float activeFloatParameter;
    private global::Behave.Runtime.IAgent activeAgent;
    private object activeData;
    private global::Behave.Runtime.Tree activeReferenceTree;
    private float lastTickTime;
    private int lastTicked;
    private bool tickActive;
    private bool resetRequest;
    /// <summary>
    /// The init flag of the TickAgent call in progress.
    /// </summary>
    private bool init;
    /// <summary>
    /// The AIF fields hold init forwarders, ATF tick forwarders and ARF reset forwarders, one set
    /// per action. A null field means no forwarder is registered, and the agent is used instead
    /// where a fallback exists.
    /// </summary>
    private global::Behave.Runtime.TickForward AIFStop;
    private global::Behave.Runtime.TickForward ATFStop;
    private global::Behave.Runtime.ResetForward ARFStop;
    private global::Behave.Runtime.TickForward AIFWait;
    private global::Behave.Runtime.TickForward ATFWait;
    private global::Behave.Runtime.ResetForward ARFWait;
    private global::Behave.Runtime.TickForward AIFDieEffect;
    private global::Behave.Runtime.TickForward ATFDieEffect;
    private global::Behave.Runtime.ResetForward ARFDieEffect;
    private global::Behave.Runtime.TickForward AIFTeleportToPlayer;
    private global::Behave.Runtime.TickForward ATFTeleportToPlayer;
    private global::Behave.Runtime.ResetForward ARFTeleportToPlayer;
    /// <summary>
    /// Index of the next sequence step to tick. It keeps its value between ticks while a step
    /// returns Running.
    /// </summary>
    private int idx0;
    /// <summary>
    /// The initN flags start true so the first tick of each leaf counts as a fresh start. The rstN
    /// flags record that node N has been ticked since its last reset.
    /// </summary>
    private bool init1 = true;
    private bool rst0;
    private bool init2 = true;
    private bool rst1;
    private bool init3 = true;
    private bool rst2;
    private bool init4 = true;
    private bool rst3;
    private bool rst4;
}
