/// <summary>
/// Steps one fixed behaviour tree for an agent, one node at a time per call to Tick, and reports
/// Success, Failure or Running. Tick enters Tick0, and the numbered TickN methods then walk
/// sequences, decorators, one action and six nested tree instances, keeping their progress in the
/// idxN, initN and rstN fields. Each TickN has a ResetN that rewinds its subtree. Actions and
/// decorators are not run here: each is sent by numeric id through sender.TickAgent, and TickAgent
/// runs the callbacks stored by the Set...Forward methods or falls back to the agent. A Reset
/// requested while Tick is running is held in resetRequest and carried out when Tick0 returns.
/// </summary>
public class BTBehaviourLibraryNPCT22 : Behave.Runtime.Tree {
    /// <summary>
    /// Float argument of the leaf being dispatched by TickAgent or ResetAgent; TickAgent sets it
    /// back to 0 before it returns.
    /// </summary>
    private float activeFloatParameter;
    /// <summary>
    /// Set only for the span of Tick or Reset and null otherwise, so ActiveAgent reads null between
    /// steps.
    /// </summary>
    private Behave.Runtime.IAgent activeAgent;
    private object activeData;
    /// <summary>
    /// Nested tree of the component entered last, chosen by SetActiveComponent; null while a
    /// sequence, decorator or action node is the active one.
    /// </summary>
    private Behave.Runtime.Tree activeReferenceTree;
    /// <summary>
    /// Stamped from Behave.Runtime.Resources.Time at the start of each Tick, before any node runs.
    /// </summary>
    private float lastTickTime;
    /// <summary>
    /// Raw value of whichever of LastTickedAction or LastTickedDecorator was written most recently.
    /// </summary>
    private int lastTicked;
    /// <summary>
    /// True only while Tick0 is running inside Tick; Reset checks it and defers itself.
    /// </summary>
    private bool tickActive;
    /// <summary>
    /// Set by a Reset that arrives during a tick; Tick reads it after Tick0 returns and Reset
    /// clears it when it really runs.
    /// </summary>
    private bool resetRequest;
    /// <summary>
    /// Init argument of the last TickAgent call; unlike the string and float parameters, it keeps
    /// its value after TickAgent returns.
    /// </summary>
    private bool init;
    /// <summary>
    /// Each action id has three callback slots: one invoked only when TickAgent gets init true, one
    /// invoked on every tick, and one invoked by ResetAgent. All start null and are filled through
    /// SetInitForward, SetTickForward and SetResetForward, and a null slot makes the dispatch fall
    /// back to sender.ActiveAgent.
    /// </summary>
    private Behave.Runtime.TickForward AIFStop;
    private Behave.Runtime.TickForward ATFStop;
    private Behave.Runtime.ResetForward ARFStop;
    private Behave.Runtime.TickForward AIFStartAnimation;
    private Behave.Runtime.TickForward ATFStartAnimation;
    private Behave.Runtime.ResetForward ARFStartAnimation;
    private Behave.Runtime.TickForward AIFWait;
    private Behave.Runtime.TickForward ATFWait;
    private Behave.Runtime.ResetForward ARFWait;
    private Behave.Runtime.TickForward AIFWalkRandomDir;
    private Behave.Runtime.TickForward ATFWalkRandomDir;
    private Behave.Runtime.ResetForward ARFWalkRandomDir;
    private Behave.Runtime.TickForward AIFLookAtTarget;
    private Behave.Runtime.TickForward ATFLookAtTarget;
    private Behave.Runtime.ResetForward ARFLookAtTarget;
    private Behave.Runtime.TickForward AIFDieEffect;
    private Behave.Runtime.TickForward ATFDieEffect;
    private Behave.Runtime.ResetForward ARFDieEffect;
    private Behave.Runtime.TickForward AIFNotifyDeath;
    private Behave.Runtime.TickForward ATFNotifyDeath;
    private Behave.Runtime.ResetForward ARFNotifyDeath;
    private Behave.Runtime.TickForward AIFAdjustExperience;
    private Behave.Runtime.TickForward ATFAdjustExperience;
    private Behave.Runtime.ResetForward ARFAdjustExperience;
    private Behave.Runtime.TickForward AIFDestroy;
    private Behave.Runtime.TickForward ATFDestroy;
    private Behave.Runtime.ResetForward ARFDestroy;
    private Behave.Runtime.TickForward AIFSeekTarget;
    private Behave.Runtime.TickForward ATFSeekTarget;
    private Behave.Runtime.ResetForward ARFSeekTarget;
    private Behave.Runtime.TickForward AIFAttack;
    private Behave.Runtime.TickForward ATFAttack;
    private Behave.Runtime.ResetForward ARFAttack;
    private Behave.Runtime.TickForward AIFEvadeTarget;
    private Behave.Runtime.TickForward ATFEvadeTarget;
    private Behave.Runtime.ResetForward ARFEvadeTarget;
    private Behave.Runtime.TickForward AIFSendMessage;
    private Behave.Runtime.TickForward ATFSendMessage;
    private Behave.Runtime.ResetForward ARFSendMessage;
    /// <summary>
    /// Decorator ids 15 to 24 use the same three-slot scheme as the action ids 1 to 13 above.
    /// </summary>
    private Behave.Runtime.TickForward DIFDuration;
    private Behave.Runtime.TickForward DTFDuration;
    private Behave.Runtime.ResetForward DRFDuration;
    private Behave.Runtime.TickForward DIFWhileTargetNotInRange;
    private Behave.Runtime.TickForward DTFWhileTargetNotInRange;
    private Behave.Runtime.ResetForward DRFWhileTargetNotInRange;
    private Behave.Runtime.TickForward DIFWhileTargetInRange;
    private Behave.Runtime.TickForward DTFWhileTargetInRange;
    private Behave.Runtime.ResetForward DRFWhileTargetInRange;
    private Behave.Runtime.TickForward DIFWhileHealth;
    private Behave.Runtime.TickForward DTFWhileHealth;
    private Behave.Runtime.ResetForward DRFWhileHealth;
    private Behave.Runtime.TickForward DIFWhileNotHealth;
    private Behave.Runtime.TickForward DTFWhileNotHealth;
    private Behave.Runtime.ResetForward DRFWhileNotHealth;
    private Behave.Runtime.TickForward DIFWhileNotCreative;
    private Behave.Runtime.TickForward DTFWhileNotCreative;
    private Behave.Runtime.ResetForward DRFWhileNotCreative;
    private Behave.Runtime.TickForward DIFWhileTargetIsPlayer;
    private Behave.Runtime.TickForward DTFWhileTargetIsPlayer;
    private Behave.Runtime.ResetForward DRFWhileTargetIsPlayer;
    private Behave.Runtime.TickForward DIFWhileNotAngry;
    private Behave.Runtime.TickForward DTFWhileNotAngry;
    private Behave.Runtime.ResetForward DRFWhileNotAngry;
    private Behave.Runtime.TickForward DIFWhileTargetIsMob;
    private Behave.Runtime.TickForward DTFWhileTargetIsMob;
    private Behave.Runtime.ResetForward DRFWhileTargetIsMob;
    private Behave.Runtime.TickForward DIFWhileAlive;
    private Behave.Runtime.TickForward DTFWhileAlive;
    private Behave.Runtime.ResetForward DRFWhileAlive;
    /// <summary>
    /// Child position of a sequence node: idx0, idx1, idx3, idx5 and idx7 belong to Tick0, Tick1,
    /// Tick3, Tick5 and Tick7 and go back to 0 when their ResetN runs.
    /// </summary>
    private int idx0;
    /// <summary>
    /// Each rstN is set when TickN runs and cleared by ResetN, so a reset only reaches nodes ticked
    /// since the last reset, and a second reset in a row does nothing.
    /// </summary>
    private bool rst0;
    private int idx1;
    private bool rst1;
    private bool rst2;
    private int idx3;
    private bool rst3;
    private bool rst4;
    private int idx5;
    private bool rst5;
    private bool rst6;
    private int idx7;
    private bool rst7;
    private bool rst8;
    private bool rst9;
    private bool rst10;
    private bool rst11;
    private bool rst12;
    private bool rst13;
    private bool rst14;
    private bool rst15;
    private bool rst16;
    private bool rst17;
    private bool rst18;
    /// <summary>
    /// Builds a tree bound to agent. The active markers start at -1, empty or Unknown, every
    /// decorator and action init flag starts true, and each nested-tree slot gets its own new
    /// instance. When reflectAgent is false no slot is filled here, so every leaf falls back to the
    /// agent's own Tick and Reset until a Set...Forward method stores a callback.
    /// </summary>
    internal BTBehaviourLibraryNPCT22(Behave.Runtime.IAgent agent, bool reflectAgent) {
        activeComponent = -1;
        activeID = -1;
        activeStringParameter = string.Empty;
        activeContext = BLBehaviourLibraryNPC.ContextType.Unknown;
        lastTickedAction = BLBehaviourLibraryNPC.ActionType.Unknown;
        lastTickedDecorator = BLBehaviourLibraryNPC.DecoratorType.Unknown;
        init2 = true;
        init4 = true;
        init6 = true;
        init8 = true;
        // ref9 and ref16 are separate instances of one type, as are ref13 and ref15, so each slot
        // keeps its own run state and resetting one leaves the other untouched.
        ref9 = new BTBehaviourLibraryNPCT27();
        init10 = true;
        ref11 = new BTBehaviourLibraryNPCT26();
        init12 = true;
        ref13 = new BTBehaviourLibraryNPCT21();
        init14 = true;
        ref15 = new BTBehaviourLibraryNPCT21();
        ref16 = new BTBehaviourLibraryNPCT27();
        ref17 = new BTBehaviourLibraryNPCT24();
        init18 = true;
        // The runtime is initialised first, then the base tree is bound to the agent, and
        // ReflectForwards runs only after both calls.
        Behave.Runtime.Core.Init();
        base.Init(agent);
        if (reflectAgent) {
            ReflectForwards(agent);
        }
    }
    /// <summary>
    /// Number of the TickN method entered most recently, 0 to 18; -1 until the first tick, and it
    /// is not set back after a step.
    /// </summary>
    private int activeComponent;
    /// <summary>
    /// Id of the leaf being dispatched by TickAgent or ResetAgent, -1 outside those calls.
    /// </summary>
    private int activeID;
    private string activeStringParameter;
    private BLBehaviourLibraryNPC.ContextType activeContext;
    private BLBehaviourLibraryNPC.ActionType lastTickedAction;
    private BLBehaviourLibraryNPC.DecoratorType lastTickedDecorator;
    /// <summary>
    /// Each initN is passed as the init argument when node N is dispatched, so the id's init
    /// callback runs only while it is true. It turns false once the node reports Running and goes
    /// back to true when ResetN runs.
    /// </summary>
    private bool init2;
    private bool init4;
    private bool init6;
    private bool init8;
    /// <summary>
    /// Nested trees stepped by components 9, 11, 13, 15, 16 and 17; each is built once in the
    /// constructor and reused, and ResetN rewinds it rather than replacing it.
    /// </summary>
    private BTBehaviourLibraryNPCT27 ref9;
    private bool init10;
    private BTBehaviourLibraryNPCT26 ref11;
    private bool init12;
    private BTBehaviourLibraryNPCT21 ref13;
    private bool init14;
    private BTBehaviourLibraryNPCT21 ref15;
    private BTBehaviourLibraryNPCT27 ref16;
    private BTBehaviourLibraryNPCT24 ref17;
    private bool init18;
    /// <summary>
    /// Shorthand constructor that always reflects forwards from agent.
    /// </summary>
    internal BTBehaviourLibraryNPCT22(Behave.Runtime.IAgent agent) : this(agent, true) {
    }
    /// <summary>
    /// Enum type that action ids are cast to in the LastTickedAction setter.
    /// </summary>
    public override System.Type LibraryActions {
        get {
            return typeof(BLBehaviourLibraryNPC.ActionType);
        }
    }
    /// <summary>
    /// Write-only; the int is cast straight to the context enum without a range check, and Reset
    /// puts it back to Unknown.
    /// </summary>
    public override int ActiveContext {
        set {
            activeContext = (BLBehaviourLibraryNPC.ContextType)value;
        }
    }
    /// <summary>
    /// Constant 3 for every instance of this tree.
    /// </summary>
    public override float Frequency {
        get {
            return 3f;
        }
    }
    /// <summary>
    /// Non-empty only during a TickAgent or ResetAgent call that passes a string, such as the
    /// ChangeNameColor argument of component 12.
    /// </summary>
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
    public override Behave.Runtime.IAgent ActiveAgent {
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
    /// Casts to the action enum and copies the raw value into lastTicked, which the decorator
    /// setter below also writes.
    /// </summary>
    public override int LastTickedAction {
        set {
            lastTickedAction = (BLBehaviourLibraryNPC.ActionType)value;
            lastTicked = (int)lastTickedAction;
        }
    }
    /// <summary>
    /// Decorator nodes write this on sender after every dispatch, before their child runs, so any
    /// leaf the child dispatches later overwrites lastTicked.
    /// </summary>
    public override int LastTickedDecorator {
        set {
            lastTickedDecorator = (BLBehaviourLibraryNPC.DecoratorType)value;
            lastTicked = (int)lastTickedDecorator;
        }
    }
    /// <summary>
    /// Fixed tree path, also returned by ToString.
    /// </summary>
    public override string Name {
        get {
            return "NPC/MWarriorBehaviour";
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
    public override Behave.Runtime.Tree ActiveReferenceTree {
        get {
            return activeReferenceTree;
        }
    }
    public override byte[] AssetData {
        get {
            return null;
        }
    }
    /// <summary>
    /// Always reports true; the setter discards any value given to it.
    /// </summary>
    public override bool Plugged {
        get {
            return true;
        }
        set {
        }
    }
    /// <summary>
    /// Records which component is running and, for the six that wrap a nested tree, points
    /// activeReferenceTree at it; any other id clears it to null. For example, entering Tick13
    /// gives activeComponent 13 and activeReferenceTree ref13, while Tick12 gives 12 and null.
    /// </summary>
    private void SetActiveComponent(int id) {
        activeComponent = id;
        switch (id) {
        case 9:
            activeReferenceTree = ref9;
            break;
        case 11:
            activeReferenceTree = ref11;
            break;
        case 13:
            activeReferenceTree = ref13;
            break;
        case 15:
            activeReferenceTree = ref15;
            break;
        case 16:
            activeReferenceTree = ref16;
            break;
        case 17:
            activeReferenceTree = ref17;
            break;
        default:
            activeReferenceTree = null;
            break;
        }
    }
    /// <summary>
    /// Entry point for one step of the tree. The agent and data are stored only while Tick0 runs
    /// and then cleared, and any reset requested during the step is carried out afterwards with the
    /// same agent, sender and data, while the step's own result is still returned.
    /// </summary>
    public override Behave.Runtime.BehaveResult Tick(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
        tickActive = true;
        activeAgent = agent;
        activeData = data;
        // Stamped before Tick0 runs, so it marks the start of this step.
        lastTickTime = Behave.Runtime.Resources.Time;
        // sender, not this, is threaded through every node: leaves are dispatched on sender's
        // TickAgent, and nested trees receive sender's agent and data, so ids resolve against the
        // callbacks of whichever tree made this call.
        Behave.Runtime.BehaveResult result = Tick0(sender);
        activeData = null;
        activeAgent = null;
        tickActive = false;
        // Runs only after tickActive is cleared; with the flag still set, Reset would just record
        // the request again.
        if (resetRequest) {
            Reset(agent, sender, data);
        }
        return result;
    }
    /// <summary>
    /// Rewinds the whole tree and then puts the last-ticked and context markers back to Unknown,
    /// after Reset0 has finished.
    /// </summary>
    public override void Reset(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
        // While Tick0 is on the stack the reset is only recorded and no node is touched; Tick
        // performs it once Tick0 returns.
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
        lastTickedAction = BLBehaviourLibraryNPC.ActionType.Unknown;
        lastTickedDecorator = BLBehaviourLibraryNPC.DecoratorType.Unknown;
        activeContext = BLBehaviourLibraryNPC.ContextType.Unknown;
    }
    /// <summary>
    /// Dispatches one action or decorator by id. The init callback runs only when init is true, and
    /// a Failure from it ends the call with Failure without running the tick callback. Any other
    /// init result falls through to the tick callback, whose result is returned. With no tick
    /// callback the leaf goes to sender.ActiveAgent.Tick. For example, id 9 with init true, an init
    /// callback returning Success and a tick callback returning Running yields Running.
    /// </summary>
    public override Behave.Runtime.BehaveResult TickAgent(int id, bool init, Behave.Runtime.Tree sender, string stringParameter, float floatParameter) {
        Behave.Runtime.BehaveResult result = Behave.Runtime.BehaveResult.Success;
        activeID = id;
        this.init = init;
        activeStringParameter = stringParameter;
        activeFloatParameter = floatParameter;
        // Action ids 1 to 13 and decorator ids 15 to 24 each have a case; any other id, such as 0
        // or 14, is logged and fails.
        switch (id) {
        case 11:
            // A null init callback is skipped rather than treated as a failure, so the tick step
            // still runs.
            if (init && AIFStop != null && AIFStop.Invoke(sender) == Behave.Runtime.BehaveResult.Failure) {
                result = Behave.Runtime.BehaveResult.Failure;
            } else if (ATFStop != null) {
                result = ATFStop.Invoke(sender);
            } else {
                // Fallback when no tick callback is stored; it uses sender's agent, not the
                // activeAgent of this tree.
                result = sender.ActiveAgent.Tick(sender);
            }
            break;
        case 10:
            if (init && AIFStartAnimation != null && AIFStartAnimation.Invoke(sender) == Behave.Runtime.BehaveResult.Failure) {
                result = Behave.Runtime.BehaveResult.Failure;
            } else if (ATFStartAnimation != null) {
                result = ATFStartAnimation.Invoke(sender);
            } else {
                result = sender.ActiveAgent.Tick(sender);
            }
            break;
        case 12:
            if (init && AIFWait != null && AIFWait.Invoke(sender) == Behave.Runtime.BehaveResult.Failure) {
                result = Behave.Runtime.BehaveResult.Failure;
            } else if (ATFWait != null) {
                result = ATFWait.Invoke(sender);
            } else {
                result = sender.ActiveAgent.Tick(sender);
            }
            break;
        case 13:
            if (init && AIFWalkRandomDir != null && AIFWalkRandomDir.Invoke(sender) == Behave.Runtime.BehaveResult.Failure) {
                result = Behave.Runtime.BehaveResult.Failure;
            } else if (ATFWalkRandomDir != null) {
                result = ATFWalkRandomDir.Invoke(sender);
            } else {
                result = sender.ActiveAgent.Tick(sender);
            }
            break;
        case 6:
            if (init && AIFLookAtTarget != null && AIFLookAtTarget.Invoke(sender) == Behave.Runtime.BehaveResult.Failure) {
                result = Behave.Runtime.BehaveResult.Failure;
            } else if (ATFLookAtTarget != null) {
                result = ATFLookAtTarget.Invoke(sender);
            } else {
                result = sender.ActiveAgent.Tick(sender);
            }
            break;
        case 4:
            if (init && AIFDieEffect != null && AIFDieEffect.Invoke(sender) == Behave.Runtime.BehaveResult.Failure) {
                result = Behave.Runtime.BehaveResult.Failure;
            } else if (ATFDieEffect != null) {
                result = ATFDieEffect.Invoke(sender);
            } else {
                result = sender.ActiveAgent.Tick(sender);
            }
            break;
        case 7:
            if (init && AIFNotifyDeath != null && AIFNotifyDeath.Invoke(sender) == Behave.Runtime.BehaveResult.Failure) {
                result = Behave.Runtime.BehaveResult.Failure;
            } else if (ATFNotifyDeath != null) {
                result = ATFNotifyDeath.Invoke(sender);
            } else {
                result = sender.ActiveAgent.Tick(sender);
            }
            break;
        case 1:
            if (init && AIFAdjustExperience != null && AIFAdjustExperience.Invoke(sender) == Behave.Runtime.BehaveResult.Failure) {
                result = Behave.Runtime.BehaveResult.Failure;
            } else if (ATFAdjustExperience != null) {
                result = ATFAdjustExperience.Invoke(sender);
            } else {
                result = sender.ActiveAgent.Tick(sender);
            }
            break;
        case 3:
            if (init && AIFDestroy != null && AIFDestroy.Invoke(sender) == Behave.Runtime.BehaveResult.Failure) {
                result = Behave.Runtime.BehaveResult.Failure;
            } else if (ATFDestroy != null) {
                result = ATFDestroy.Invoke(sender);
            } else {
                result = sender.ActiveAgent.Tick(sender);
            }
            break;
        case 8:
            if (init && AIFSeekTarget != null && AIFSeekTarget.Invoke(sender) == Behave.Runtime.BehaveResult.Failure) {
                result = Behave.Runtime.BehaveResult.Failure;
            } else if (ATFSeekTarget != null) {
                result = ATFSeekTarget.Invoke(sender);
            } else {
                result = sender.ActiveAgent.Tick(sender);
            }
            break;
        case 2:
            if (init && AIFAttack != null && AIFAttack.Invoke(sender) == Behave.Runtime.BehaveResult.Failure) {
                result = Behave.Runtime.BehaveResult.Failure;
            } else if (ATFAttack != null) {
                result = ATFAttack.Invoke(sender);
            } else {
                result = sender.ActiveAgent.Tick(sender);
            }
            break;
        case 5:
            if (init && AIFEvadeTarget != null && AIFEvadeTarget.Invoke(sender) == Behave.Runtime.BehaveResult.Failure) {
                result = Behave.Runtime.BehaveResult.Failure;
            } else if (ATFEvadeTarget != null) {
                result = ATFEvadeTarget.Invoke(sender);
            } else {
                result = sender.ActiveAgent.Tick(sender);
            }
            break;
        case 9:
            if (init && AIFSendMessage != null && AIFSendMessage.Invoke(sender) == Behave.Runtime.BehaveResult.Failure) {
                result = Behave.Runtime.BehaveResult.Failure;
            } else if (ATFSendMessage != null) {
                result = ATFSendMessage.Invoke(sender);
            } else {
                result = sender.ActiveAgent.Tick(sender);
            }
            break;
        case 15:
            if (init && DIFDuration != null && DIFDuration.Invoke(sender) == Behave.Runtime.BehaveResult.Failure) {
                result = Behave.Runtime.BehaveResult.Failure;
            } else if (DTFDuration != null) {
                result = DTFDuration.Invoke(sender);
            } else {
                result = sender.ActiveAgent.Tick(sender);
            }
            break;
        case 24:
            if (init && DIFWhileTargetNotInRange != null && DIFWhileTargetNotInRange.Invoke(sender) == Behave.Runtime.BehaveResult.Failure) {
                result = Behave.Runtime.BehaveResult.Failure;
            } else if (DTFWhileTargetNotInRange != null) {
                result = DTFWhileTargetNotInRange.Invoke(sender);
            } else {
                result = sender.ActiveAgent.Tick(sender);
            }
            break;
        case 21:
            if (init && DIFWhileTargetInRange != null && DIFWhileTargetInRange.Invoke(sender) == Behave.Runtime.BehaveResult.Failure) {
                result = Behave.Runtime.BehaveResult.Failure;
            } else if (DTFWhileTargetInRange != null) {
                result = DTFWhileTargetInRange.Invoke(sender);
            } else {
                result = sender.ActiveAgent.Tick(sender);
            }
            break;
        case 17:
            if (init && DIFWhileHealth != null && DIFWhileHealth.Invoke(sender) == Behave.Runtime.BehaveResult.Failure) {
                result = Behave.Runtime.BehaveResult.Failure;
            } else if (DTFWhileHealth != null) {
                result = DTFWhileHealth.Invoke(sender);
            } else {
                result = sender.ActiveAgent.Tick(sender);
            }
            break;
        case 20:
            if (init && DIFWhileNotHealth != null && DIFWhileNotHealth.Invoke(sender) == Behave.Runtime.BehaveResult.Failure) {
                result = Behave.Runtime.BehaveResult.Failure;
            } else if (DTFWhileNotHealth != null) {
                result = DTFWhileNotHealth.Invoke(sender);
            } else {
                result = sender.ActiveAgent.Tick(sender);
            }
            break;
        case 19:
            if (init && DIFWhileNotCreative != null && DIFWhileNotCreative.Invoke(sender) == Behave.Runtime.BehaveResult.Failure) {
                result = Behave.Runtime.BehaveResult.Failure;
            } else if (DTFWhileNotCreative != null) {
                result = DTFWhileNotCreative.Invoke(sender);
            } else {
                result = sender.ActiveAgent.Tick(sender);
            }
            break;
        case 23:
            if (init && DIFWhileTargetIsPlayer != null && DIFWhileTargetIsPlayer.Invoke(sender) == Behave.Runtime.BehaveResult.Failure) {
                result = Behave.Runtime.BehaveResult.Failure;
            } else if (DTFWhileTargetIsPlayer != null) {
                result = DTFWhileTargetIsPlayer.Invoke(sender);
            } else {
                result = sender.ActiveAgent.Tick(sender);
            }
            break;
        case 18:
            if (init && DIFWhileNotAngry != null && DIFWhileNotAngry.Invoke(sender) == Behave.Runtime.BehaveResult.Failure) {
                result = Behave.Runtime.BehaveResult.Failure;
            } else if (DTFWhileNotAngry != null) {
                result = DTFWhileNotAngry.Invoke(sender);
            } else {
                result = sender.ActiveAgent.Tick(sender);
            }
            break;
        case 22:
            if (init && DIFWhileTargetIsMob != null && DIFWhileTargetIsMob.Invoke(sender) == Behave.Runtime.BehaveResult.Failure) {
                result = Behave.Runtime.BehaveResult.Failure;
            } else if (DTFWhileTargetIsMob != null) {
                result = DTFWhileTargetIsMob.Invoke(sender);
            } else {
                result = sender.ActiveAgent.Tick(sender);
            }
            break;
        case 16:
            if (init && DIFWhileAlive != null && DIFWhileAlive.Invoke(sender) == Behave.Runtime.BehaveResult.Failure) {
                result = Behave.Runtime.BehaveResult.Failure;
            } else if (DTFWhileAlive != null) {
                result = DTFWhileAlive.Invoke(sender);
            } else {
                result = sender.ActiveAgent.Tick(sender);
            }
            break;
        default:
            // The id goes into the logged message, and Failure makes the calling node fail or,
            // under a decorator, report Success.
            Behave.Runtime.Resources.LogError("Tree evaluation error: Invalid ID: " + id, new object[0]);
            result = Behave.Runtime.BehaveResult.Failure;
            break;
        }
        // The parameters are cleared on every exit, so they read as unset between dispatches; the
        // init field keeps its value.
        activeID = -1;
        activeStringParameter = string.Empty;
        activeFloatParameter = 0f;
        return result;
    }
    /// <summary>
    /// Resets one leaf by id. If the id's reset callback is set, that callback replaces the agent's
    /// reset entirely. Otherwise control leaves the switch and reaches sender.ActiveAgent.Reset, as
    /// it does for any id with no case, and no error is logged.
    /// </summary>
    public override void ResetAgent(int id, Behave.Runtime.Tree sender, string stringParameter, float floatParameter) {
        activeID = id;
        activeStringParameter = stringParameter;
        activeFloatParameter = floatParameter;
        switch (id) {
        case 11:
            if (ARFStop != null) {
                ARFStop.Invoke(sender);
                activeID = -1;
                return;
            }
            break;
        case 10:
            if (ARFStartAnimation != null) {
                ARFStartAnimation.Invoke(sender);
                activeID = -1;
                return;
            }
            break;
        case 12:
            if (ARFWait != null) {
                ARFWait.Invoke(sender);
                activeID = -1;
                return;
            }
            break;
        case 13:
            if (ARFWalkRandomDir != null) {
                ARFWalkRandomDir.Invoke(sender);
                activeID = -1;
                return;
            }
            break;
        case 6:
            if (ARFLookAtTarget != null) {
                ARFLookAtTarget.Invoke(sender);
                activeID = -1;
                return;
            }
            break;
        case 4:
            if (ARFDieEffect != null) {
                ARFDieEffect.Invoke(sender);
                activeID = -1;
                return;
            }
            break;
        case 7:
            if (ARFNotifyDeath != null) {
                ARFNotifyDeath.Invoke(sender);
                activeID = -1;
                return;
            }
            break;
        case 1:
            if (ARFAdjustExperience != null) {
                ARFAdjustExperience.Invoke(sender);
                activeID = -1;
                return;
            }
            break;
        case 3:
            if (ARFDestroy != null) {
                ARFDestroy.Invoke(sender);
                activeID = -1;
                return;
            }
            break;
        case 8:
            if (ARFSeekTarget != null) {
                ARFSeekTarget.Invoke(sender);
                activeID = -1;
                return;
            }
            break;
        case 2:
            if (ARFAttack != null) {
                ARFAttack.Invoke(sender);
                activeID = -1;
                return;
            }
            break;
        case 5:
            if (ARFEvadeTarget != null) {
                ARFEvadeTarget.Invoke(sender);
                activeID = -1;
                return;
            }
            break;
        case 9:
            if (ARFSendMessage != null) {
                ARFSendMessage.Invoke(sender);
                activeID = -1;
                return;
            }
            break;
        case 15:
            if (DRFDuration != null) {
                DRFDuration.Invoke(sender);
                activeID = -1;
                return;
            }
            break;
        case 24:
            if (DRFWhileTargetNotInRange != null) {
                DRFWhileTargetNotInRange.Invoke(sender);
                activeID = -1;
                return;
            }
            break;
        case 21:
            if (DRFWhileTargetInRange != null) {
                DRFWhileTargetInRange.Invoke(sender);
                activeID = -1;
                return;
            }
            break;
        case 17:
            if (DRFWhileHealth != null) {
                DRFWhileHealth.Invoke(sender);
                activeID = -1;
                return;
            }
            break;
        case 20:
            if (DRFWhileNotHealth != null) {
                DRFWhileNotHealth.Invoke(sender);
                activeID = -1;
                return;
            }
            break;
        case 19:
            if (DRFWhileNotCreative != null) {
                DRFWhileNotCreative.Invoke(sender);
                activeID = -1;
                return;
            }
            break;
        case 23:
            if (DRFWhileTargetIsPlayer != null) {
                DRFWhileTargetIsPlayer.Invoke(sender);
                activeID = -1;
                return;
            }
            break;
        case 18:
            if (DRFWhileNotAngry != null) {
                DRFWhileNotAngry.Invoke(sender);
                activeID = -1;
                return;
            }
            break;
        case 22:
            if (DRFWhileTargetIsMob != null) {
                DRFWhileTargetIsMob.Invoke(sender);
                activeID = -1;
                return;
            }
            break;
        case 16:
            if (DRFWhileAlive != null) {
                DRFWhileAlive.Invoke(sender);
                activeID = -1;
                return;
            }
            break;
        }
        // Reached for ids whose reset callback is null and for ids the switch does not know.
        sender.ActiveAgent.Reset(sender);
        activeID = -1;
        activeStringParameter = string.Empty;
        activeFloatParameter = 0f;
    }
    /// <summary>
    /// Stores the init callback for a leaf id and returns true, or stores nothing and returns false
    /// for an id with no slot. Passing null clears the slot, so TickAgent then skips the init step
    /// for that id.
    /// </summary>
    public override bool SetInitForward(int id, Behave.Runtime.TickForward init) {
        switch (id) {
        case 11:
            AIFStop = init;
            break;
        case 10:
            AIFStartAnimation = init;
            break;
        case 12:
            AIFWait = init;
            break;
        case 13:
            AIFWalkRandomDir = init;
            break;
        case 6:
            AIFLookAtTarget = init;
            break;
        case 4:
            AIFDieEffect = init;
            break;
        case 7:
            AIFNotifyDeath = init;
            break;
        case 1:
            AIFAdjustExperience = init;
            break;
        case 3:
            AIFDestroy = init;
            break;
        case 8:
            AIFSeekTarget = init;
            break;
        case 2:
            AIFAttack = init;
            break;
        case 5:
            AIFEvadeTarget = init;
            break;
        case 9:
            AIFSendMessage = init;
            break;
        case 15:
            DIFDuration = init;
            break;
        case 24:
            DIFWhileTargetNotInRange = init;
            break;
        case 21:
            DIFWhileTargetInRange = init;
            break;
        case 17:
            DIFWhileHealth = init;
            break;
        case 20:
            DIFWhileNotHealth = init;
            break;
        case 19:
            DIFWhileNotCreative = init;
            break;
        case 23:
            DIFWhileTargetIsPlayer = init;
            break;
        case 18:
            DIFWhileNotAngry = init;
            break;
        case 22:
            DIFWhileTargetIsMob = init;
            break;
        case 16:
            DIFWhileAlive = init;
            break;
        default:
            return false;
        }
        return true;
    }
    /// <summary>
    /// Stores the per-tick callback for a leaf id, returning false for an unknown id. Passing null
    /// sends that id back to sender.ActiveAgent.Tick.
    /// </summary>
    public override bool SetTickForward(int id, Behave.Runtime.TickForward tick) {
        switch (id) {
        case 11:
            ATFStop = tick;
            break;
        case 10:
            ATFStartAnimation = tick;
            break;
        case 12:
            ATFWait = tick;
            break;
        case 13:
            ATFWalkRandomDir = tick;
            break;
        case 6:
            ATFLookAtTarget = tick;
            break;
        case 4:
            ATFDieEffect = tick;
            break;
        case 7:
            ATFNotifyDeath = tick;
            break;
        case 1:
            ATFAdjustExperience = tick;
            break;
        case 3:
            ATFDestroy = tick;
            break;
        case 8:
            ATFSeekTarget = tick;
            break;
        case 2:
            ATFAttack = tick;
            break;
        case 5:
            ATFEvadeTarget = tick;
            break;
        case 9:
            ATFSendMessage = tick;
            break;
        case 15:
            DTFDuration = tick;
            break;
        case 24:
            DTFWhileTargetNotInRange = tick;
            break;
        case 21:
            DTFWhileTargetInRange = tick;
            break;
        case 17:
            DTFWhileHealth = tick;
            break;
        case 20:
            DTFWhileNotHealth = tick;
            break;
        case 19:
            DTFWhileNotCreative = tick;
            break;
        case 23:
            DTFWhileTargetIsPlayer = tick;
            break;
        case 18:
            DTFWhileNotAngry = tick;
            break;
        case 22:
            DTFWhileTargetIsMob = tick;
            break;
        case 16:
            DTFWhileAlive = tick;
            break;
        default:
            return false;
        }
        return true;
    }
    /// <summary>
    /// Stores the reset callback for a leaf id, returning false for an unknown id. A null slot
    /// makes ResetAgent fall back to sender.ActiveAgent.Reset.
    /// </summary>
    public override bool SetResetForward(int id, Behave.Runtime.ResetForward reset) {
        switch (id) {
        case 11:
            ARFStop = reset;
            break;
        case 10:
            ARFStartAnimation = reset;
            break;
        case 12:
            ARFWait = reset;
            break;
        case 13:
            ARFWalkRandomDir = reset;
            break;
        case 6:
            ARFLookAtTarget = reset;
            break;
        case 4:
            ARFDieEffect = reset;
            break;
        case 7:
            ARFNotifyDeath = reset;
            break;
        case 1:
            ARFAdjustExperience = reset;
            break;
        case 3:
            ARFDestroy = reset;
            break;
        case 8:
            ARFSeekTarget = reset;
            break;
        case 2:
            ARFAttack = reset;
            break;
        case 5:
            ARFEvadeTarget = reset;
            break;
        case 9:
            ARFSendMessage = reset;
            break;
        case 15:
            DRFDuration = reset;
            break;
        case 24:
            DRFWhileTargetNotInRange = reset;
            break;
        case 21:
            DRFWhileTargetInRange = reset;
            break;
        case 17:
            DRFWhileHealth = reset;
            break;
        case 20:
            DRFWhileNotHealth = reset;
            break;
        case 19:
            DRFWhileNotCreative = reset;
            break;
        case 23:
            DRFWhileTargetIsPlayer = reset;
            break;
        case 18:
            DRFWhileNotAngry = reset;
            break;
        case 22:
            DRFWhileTargetIsMob = reset;
            break;
        case 16:
            DRFWhileAlive = reset;
            break;
        default:
            return false;
        }
        return true;
    }
    /// <summary>
    /// For a non-null target, calls the base overload once for each of the 13 action ids and 10
    /// decorator ids, pairing each id with a name that ends in Action or Decorator; a null target
    /// does nothing.
    /// </summary>
    public override void ReflectForwards(object target) {
        if (target != null) {
            base.ReflectForwards(target, 11, "StopAction");
            base.ReflectForwards(target, 10, "StartAnimationAction");
            base.ReflectForwards(target, 12, "WaitAction");
            base.ReflectForwards(target, 13, "WalkRandomDirAction");
            base.ReflectForwards(target, 6, "LookAtTargetAction");
            base.ReflectForwards(target, 4, "DieEffectAction");
            base.ReflectForwards(target, 7, "NotifyDeathAction");
            base.ReflectForwards(target, 1, "AdjustExperienceAction");
            base.ReflectForwards(target, 3, "DestroyAction");
            base.ReflectForwards(target, 8, "SeekTargetAction");
            base.ReflectForwards(target, 2, "AttackAction");
            base.ReflectForwards(target, 5, "EvadeTargetAction");
            base.ReflectForwards(target, 9, "SendMessageAction");
            base.ReflectForwards(target, 15, "DurationDecorator");
            base.ReflectForwards(target, 24, "WhileTargetNotInRangeDecorator");
            base.ReflectForwards(target, 21, "WhileTargetInRangeDecorator");
            base.ReflectForwards(target, 17, "WhileHealthDecorator");
            base.ReflectForwards(target, 20, "WhileNotHealthDecorator");
            base.ReflectForwards(target, 19, "WhileNotCreativeDecorator");
            base.ReflectForwards(target, 23, "WhileTargetIsPlayerDecorator");
            base.ReflectForwards(target, 18, "WhileNotAngryDecorator");
            base.ReflectForwards(target, 22, "WhileTargetIsMobDecorator");
            base.ReflectForwards(target, 16, "WhileAliveDecorator");
        }
    }
    /// <summary>
    /// Root sequence: first the component 18 subtree, then nested tree ref17. Only one child runs
    /// per call, so when the first child succeeds the sequence returns Running and the second
    /// starts on the next Tick. A child Failure rewinds the sequence and fails it. Trace: idx0 0
    /// and Tick18 Success give idx0 1 and Running; on the next call Tick17 Success gives idx0 2,
    /// Reset0 and Success.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick0(Behave.Runtime.Tree sender) {
        rst0 = true;
        SetActiveComponent(0);
        Behave.Runtime.BehaveResult result;
        switch (idx0) {
        case 0:
            result = Tick18(sender);
            break;
        case 1:
            result = Tick17(sender);
            break;
        // Reaching 2 resets idx0 at once, so it is 0 or 1 on entry; for any other value the
        // sequence rewinds and succeeds.
        default:
            Reset0(sender);
            return Behave.Runtime.BehaveResult.Success;
        }
        switch (result) {
        case Behave.Runtime.BehaveResult.Success:
            idx0++;
            if (idx0 >= 2) {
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
    }
    /// <summary>
    /// Rewinds idx0 and both children; Reset18 and Reset17 return at once if their subtree was not
    /// ticked.
    /// </summary>
    private void Reset0(Behave.Runtime.Tree sender) {
        if (!rst0) {
            return;
        }
        idx0 = 0;
        Reset18(sender);
        Reset17(sender);
        rst0 = false;
    }
    /// <summary>
    /// Sequence under decorator 16: the component 2 subtree, then nested tree ref16, one child per
    /// call, with the same Success, Failure and Running handling as Tick0.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick1(Behave.Runtime.Tree sender) {
        rst1 = true;
        SetActiveComponent(1);
        Behave.Runtime.BehaveResult result;
        switch (idx1) {
        case 0:
            result = Tick2(sender);
            break;
        case 1:
            result = Tick16(sender);
            break;
        default:
            Reset1(sender);
            return Behave.Runtime.BehaveResult.Success;
        }
        switch (result) {
        case Behave.Runtime.BehaveResult.Success:
            idx1++;
            if (idx1 >= 2) {
                Reset1(sender);
                return Behave.Runtime.BehaveResult.Success;
            }
            return Behave.Runtime.BehaveResult.Running;
        case Behave.Runtime.BehaveResult.Failure:
            Reset1(sender);
            return Behave.Runtime.BehaveResult.Failure;
        default:
            return Behave.Runtime.BehaveResult.Running;
        }
    }
    /// <summary>
    /// Rewinds both children so the next Tick1 starts again at component 2.
    /// </summary>
    private void Reset1(Behave.Runtime.Tree sender) {
        if (!rst1) {
            return;
        }
        idx1 = 0;
        Reset2(sender);
        Reset16(sender);
        rst1 = false;
    }
    /// <summary>
    /// Decorator node for id 19 wrapping sequence Tick3. A decorator Success ticks the child and
    /// passes a finished child's result up after a reset. A decorator Failure resets the node and
    /// reports Success, so the parent sequence moves on instead of failing. A decorator Running
    /// still ticks the child, and this node stays Running even if the child finishes.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick2(Behave.Runtime.Tree sender) {
        rst2 = true;
        SetActiveComponent(2);
        // Decorator 19 is dispatched on every call, even while its child is Running, so a
        // decorator that starts failing stops the subtree on the next call through Reset2.
        Behave.Runtime.BehaveResult result = sender.TickAgent(19, init2, sender, string.Empty, 0f);
        sender.LastTickedDecorator = 19;
        switch (result) {
        case Behave.Runtime.BehaveResult.Success:
            switch (Tick3(sender)) {
            case Behave.Runtime.BehaveResult.Success:
                Reset2(sender);
                return Behave.Runtime.BehaveResult.Success;
            case Behave.Runtime.BehaveResult.Failure:
                Reset2(sender);
                return Behave.Runtime.BehaveResult.Failure;
            default:
                // With init2 cleared, later dispatches of id 19 skip its init callback until
                // Reset2 sets init2 back to true.
                init2 = false;
                return Behave.Runtime.BehaveResult.Running;
            }
        case Behave.Runtime.BehaveResult.Failure:
            Reset2(sender);
            // A failing decorator is turned into Success for the parent, after the node and its
            // child are rewound.
            return Behave.Runtime.BehaveResult.Success;
        default:
            // The child is still ticked while the decorator is Running. If the child finishes,
            // only Reset3 runs, so decorator 19 keeps its state, the child starts over on the next
            // call, and this node stays Running.
            switch (Tick3(sender)) {
            case Behave.Runtime.BehaveResult.Success:
            case Behave.Runtime.BehaveResult.Failure:
                Reset3(sender);
                break;
            }
            init2 = false;
            return Behave.Runtime.BehaveResult.Running;
        }
    }
    /// <summary>
    /// Sets init2 back to true, resets decorator 19 through sender and then the child sequence; the
    /// rst2 guard means an untouched node sends no ResetAgent call.
    /// </summary>
    private void Reset2(Behave.Runtime.Tree sender) {
        if (!rst2) {
            return;
        }
        init2 = true;
        sender.ResetAgent(19, sender, string.Empty, 0f);
        Reset3(sender);
        rst2 = false;
    }
    /// <summary>
    /// Sequence of the component 4 subtree and the component 14 subtree. Unlike the other
    /// sequences, a child Success does not end the call: Tick3 re-enters itself in the same step so
    /// the next child runs at once. Trace: idx3 0 and Tick4 Success give idx3 1, and the recursive
    /// call ticks Tick14; if that also succeeds, idx3 reaches 2 and Tick3 resets and succeeds
    /// within one step.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick3(Behave.Runtime.Tree sender) {
        rst3 = true;
        SetActiveComponent(3);
        Behave.Runtime.BehaveResult result;
        switch (idx3) {
        case 0:
            result = Tick4(sender);
            break;
        case 1:
            result = Tick14(sender);
            break;
        default:
            Reset3(sender);
            return Behave.Runtime.BehaveResult.Success;
        }
        switch (result) {
        case Behave.Runtime.BehaveResult.Success:
            idx3++;
            if (idx3 >= 2) {
                Reset3(sender);
                return Behave.Runtime.BehaveResult.Success;
            }
            // Recursing instead of returning Running lets Tick14 run in the same step as a
            // successful Tick4; the inner call sets rst3 and component 3 again before dispatching.
            if (idx3 - 1 == 0) {
                return Tick3(sender);
            }
            if (idx3 - 1 == 1) {
                return Tick3(sender);
            }
            return Behave.Runtime.BehaveResult.Running;
        case Behave.Runtime.BehaveResult.Failure:
            Reset3(sender);
            return Behave.Runtime.BehaveResult.Failure;
        default:
            return Behave.Runtime.BehaveResult.Running;
        }
    }
    /// <summary>
    /// Rewinds idx3 and both branches, so a later Tick3 starts again at component 4.
    /// </summary>
    private void Reset3(Behave.Runtime.Tree sender) {
        if (!rst3) {
            return;
        }
        idx3 = 0;
        Reset4(sender);
        Reset14(sender);
        rst3 = false;
    }
    /// <summary>
    /// Decorator node for id 23 wrapping the three-step sequence Tick5, with the same result
    /// handling as Tick2. A Failure from id 23 makes this node succeed without ticking Tick5, and
    /// Tick3 then moves straight on to component 14 in the same step.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick4(Behave.Runtime.Tree sender) {
        rst4 = true;
        SetActiveComponent(4);
        Behave.Runtime.BehaveResult result = sender.TickAgent(23, init4, sender, string.Empty, 0f);
        sender.LastTickedDecorator = 23;
        switch (result) {
        case Behave.Runtime.BehaveResult.Success:
            switch (Tick5(sender)) {
            case Behave.Runtime.BehaveResult.Success:
                Reset4(sender);
                return Behave.Runtime.BehaveResult.Success;
            case Behave.Runtime.BehaveResult.Failure:
                Reset4(sender);
                return Behave.Runtime.BehaveResult.Failure;
            default:
                init4 = false;
                return Behave.Runtime.BehaveResult.Running;
            }
        case Behave.Runtime.BehaveResult.Failure:
            Reset4(sender);
            return Behave.Runtime.BehaveResult.Success;
        default:
            switch (Tick5(sender)) {
            case Behave.Runtime.BehaveResult.Success:
            case Behave.Runtime.BehaveResult.Failure:
                // Only the child sequence is rewound here; decorator 23 keeps its state across
                // calls while it reports Running.
                Reset5(sender);
                break;
            }
            init4 = false;
            return Behave.Runtime.BehaveResult.Running;
        }
    }
    /// <summary>
    /// Sets init4 back to true and resets decorator 23 through sender before rewinding the child
    /// sequence.
    /// </summary>
    private void Reset4(Behave.Runtime.Tree sender) {
        if (!rst4) {
            return;
        }
        init4 = true;
        sender.ResetAgent(23, sender, string.Empty, 0f);
        Reset5(sender);
        rst4 = false;
    }
    /// <summary>
    /// Sequence of three children, one per call: the component 6 subtree, the component 12 action,
    /// then nested tree ref13. idx5 counts 0, 1 and 2, and the third Success takes it to 3, which
    /// rewinds the sequence and succeeds. A pass where each child succeeds at once therefore takes
    /// three calls, returning Running, Running and then Success.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick5(Behave.Runtime.Tree sender) {
        rst5 = true;
        SetActiveComponent(5);
        Behave.Runtime.BehaveResult result;
        switch (idx5) {
        case 0:
            result = Tick6(sender);
            break;
        case 1:
            result = Tick12(sender);
            break;
        case 2:
            result = Tick13(sender);
            break;
        default:
            Reset5(sender);
            return Behave.Runtime.BehaveResult.Success;
        }
        switch (result) {
        case Behave.Runtime.BehaveResult.Success:
            idx5++;
            if (idx5 >= 3) {
                Reset5(sender);
                return Behave.Runtime.BehaveResult.Success;
            }
            return Behave.Runtime.BehaveResult.Running;
        case Behave.Runtime.BehaveResult.Failure:
            Reset5(sender);
            return Behave.Runtime.BehaveResult.Failure;
        default:
            return Behave.Runtime.BehaveResult.Running;
        }
    }
    /// <summary>
    /// Rewinds idx5 and all three children, in child order.
    /// </summary>
    private void Reset5(Behave.Runtime.Tree sender) {
        if (!rst5) {
            return;
        }
        idx5 = 0;
        Reset6(sender);
        Reset12(sender);
        Reset13(sender);
        rst5 = false;
    }
    /// <summary>
    /// Decorator node for id 18 around the two-branch sequence Tick7, with the same handling as
    /// Tick2. Its Failure counts as Success, so Tick5 moves on to the component 12 action on the
    /// next call.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick6(Behave.Runtime.Tree sender) {
        rst6 = true;
        SetActiveComponent(6);
        Behave.Runtime.BehaveResult result = sender.TickAgent(18, init6, sender, string.Empty, 0f);
        sender.LastTickedDecorator = 18;
        switch (result) {
        case Behave.Runtime.BehaveResult.Success:
            switch (Tick7(sender)) {
            case Behave.Runtime.BehaveResult.Success:
                Reset6(sender);
                return Behave.Runtime.BehaveResult.Success;
            case Behave.Runtime.BehaveResult.Failure:
                Reset6(sender);
                return Behave.Runtime.BehaveResult.Failure;
            default:
                init6 = false;
                return Behave.Runtime.BehaveResult.Running;
            }
        case Behave.Runtime.BehaveResult.Failure:
            Reset6(sender);
            return Behave.Runtime.BehaveResult.Success;
        default:
            switch (Tick7(sender)) {
            case Behave.Runtime.BehaveResult.Success:
            case Behave.Runtime.BehaveResult.Failure:
                Reset7(sender);
                break;
            }
            init6 = false;
            return Behave.Runtime.BehaveResult.Running;
        }
    }
    /// <summary>
    /// Sets init6 back to true, resets decorator 18 through sender, then rewinds Tick7 and both of
    /// its branches.
    /// </summary>
    private void Reset6(Behave.Runtime.Tree sender) {
        if (!rst6) {
            return;
        }
        init6 = true;
        sender.ResetAgent(18, sender, string.Empty, 0f);
        Reset7(sender);
        rst6 = false;
    }
    /// <summary>
    /// Sequence of the component 8 and component 10 decorators, one per call. Each reports Success
    /// when its own decorator fails, without ticking its nested tree, so a call only reaches ref9
    /// or ref11 when that branch's decorator does not fail.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick7(Behave.Runtime.Tree sender) {
        rst7 = true;
        SetActiveComponent(7);
        Behave.Runtime.BehaveResult result;
        switch (idx7) {
        case 0:
            result = Tick8(sender);
            break;
        case 1:
            result = Tick10(sender);
            break;
        default:
            Reset7(sender);
            return Behave.Runtime.BehaveResult.Success;
        }
        switch (result) {
        case Behave.Runtime.BehaveResult.Success:
            idx7++;
            if (idx7 >= 2) {
                Reset7(sender);
                return Behave.Runtime.BehaveResult.Success;
            }
            return Behave.Runtime.BehaveResult.Running;
        case Behave.Runtime.BehaveResult.Failure:
            Reset7(sender);
            return Behave.Runtime.BehaveResult.Failure;
        default:
            return Behave.Runtime.BehaveResult.Running;
        }
    }
    /// <summary>
    /// Rewinds idx7 and both decorator branches, so the next Tick7 starts again at component 8.
    /// </summary>
    private void Reset7(Behave.Runtime.Tree sender) {
        if (!rst7) {
            return;
        }
        idx7 = 0;
        Reset8(sender);
        Reset10(sender);
        rst7 = false;
    }
    /// <summary>
    /// Decorator node for id 24 wrapping nested tree ref9. Trace: if id 24 returns Failure, Tick8
    /// resets and returns Success without ticking ref9, and Tick7 moves on to Tick10 on the next
    /// call.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick8(Behave.Runtime.Tree sender) {
        rst8 = true;
        SetActiveComponent(8);
        // The literal 3 is the float argument; TickAgent exposes it as ActiveFloatParameter only
        // during this dispatch.
        Behave.Runtime.BehaveResult result = sender.TickAgent(24, init8, sender, string.Empty, 3f);
        sender.LastTickedDecorator = 24;
        switch (result) {
        case Behave.Runtime.BehaveResult.Success:
            switch (Tick9(sender)) {
            case Behave.Runtime.BehaveResult.Success:
                Reset8(sender);
                return Behave.Runtime.BehaveResult.Success;
            case Behave.Runtime.BehaveResult.Failure:
                Reset8(sender);
                return Behave.Runtime.BehaveResult.Failure;
            default:
                init8 = false;
                return Behave.Runtime.BehaveResult.Running;
            }
        case Behave.Runtime.BehaveResult.Failure:
            Reset8(sender);
            return Behave.Runtime.BehaveResult.Success;
        default:
            switch (Tick9(sender)) {
            case Behave.Runtime.BehaveResult.Success:
            case Behave.Runtime.BehaveResult.Failure:
                Reset9(sender);
                break;
            }
            init8 = false;
            return Behave.Runtime.BehaveResult.Running;
        }
    }
    /// <summary>
    /// Passes the same float 3 to ResetAgent, so the reset dispatch for id 24 gets the same
    /// parameter as its tick.
    /// </summary>
    private void Reset8(Behave.Runtime.Tree sender) {
        if (!rst8) {
            return;
        }
        init8 = true;
        sender.ResetAgent(24, sender, string.Empty, 3f);
        Reset9(sender);
        rst8 = false;
    }
    /// <summary>
    /// Steps nested tree ref9 with sender's agent, sender itself and sender's data, so leaves
    /// inside ref9 are also dispatched through sender. Success or Failure rewinds ref9 before the
    /// result goes up; Running leaves it where it stopped for the next call.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick9(Behave.Runtime.Tree sender) {
        rst9 = true;
        SetActiveComponent(9);
        Behave.Runtime.BehaveResult result = ref9.Tick(sender.ActiveAgent, sender, sender.ActiveData);
        switch (result) {
        case Behave.Runtime.BehaveResult.Success:
            Reset9(sender);
            return Behave.Runtime.BehaveResult.Success;
        case Behave.Runtime.BehaveResult.Failure:
            Reset9(sender);
            return Behave.Runtime.BehaveResult.Failure;
        default:
            return Behave.Runtime.BehaveResult.Running;
        }
    }
    /// <summary>
    /// Resets ref9 only if it was ticked since the last reset, passing sender's agent and data as
    /// Tick9 does.
    /// </summary>
    private void Reset9(Behave.Runtime.Tree sender) {
        if (!rst9) {
            return;
        }
        ref9.Reset(sender.ActiveAgent, sender, sender.ActiveData);
        rst9 = false;
    }
    /// <summary>
    /// Decorator node for id 21, also with float argument 3, wrapping nested tree ref11, with the
    /// same handling as Tick8; it is the second branch of Tick7.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick10(Behave.Runtime.Tree sender) {
        rst10 = true;
        SetActiveComponent(10);
        Behave.Runtime.BehaveResult result = sender.TickAgent(21, init10, sender, string.Empty, 3f);
        sender.LastTickedDecorator = 21;
        switch (result) {
        case Behave.Runtime.BehaveResult.Success:
            switch (Tick11(sender)) {
            case Behave.Runtime.BehaveResult.Success:
                Reset10(sender);
                return Behave.Runtime.BehaveResult.Success;
            case Behave.Runtime.BehaveResult.Failure:
                Reset10(sender);
                return Behave.Runtime.BehaveResult.Failure;
            default:
                init10 = false;
                return Behave.Runtime.BehaveResult.Running;
            }
        case Behave.Runtime.BehaveResult.Failure:
            Reset10(sender);
            return Behave.Runtime.BehaveResult.Success;
        default:
            switch (Tick11(sender)) {
            case Behave.Runtime.BehaveResult.Success:
            case Behave.Runtime.BehaveResult.Failure:
                Reset11(sender);
                break;
            }
            init10 = false;
            return Behave.Runtime.BehaveResult.Running;
        }
    }
    /// <summary>
    /// Sets init10 back to true and sends the reset for id 21 with the same float 3 used when
    /// ticking.
    /// </summary>
    private void Reset10(Behave.Runtime.Tree sender) {
        if (!rst10) {
            return;
        }
        init10 = true;
        sender.ResetAgent(21, sender, string.Empty, 3f);
        Reset11(sender);
        rst10 = false;
    }
    /// <summary>
    /// Steps nested tree ref11 for decorator 21, rewinding it when it finishes.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick11(Behave.Runtime.Tree sender) {
        rst11 = true;
        SetActiveComponent(11);
        Behave.Runtime.BehaveResult result = ref11.Tick(sender.ActiveAgent, sender, sender.ActiveData);
        switch (result) {
        case Behave.Runtime.BehaveResult.Success:
            Reset11(sender);
            return Behave.Runtime.BehaveResult.Success;
        case Behave.Runtime.BehaveResult.Failure:
            Reset11(sender);
            return Behave.Runtime.BehaveResult.Failure;
        default:
            return Behave.Runtime.BehaveResult.Running;
        }
    }
    private void Reset11(Behave.Runtime.Tree sender) {
        if (!rst11) {
            return;
        }
        ref11.Reset(sender.ActiveAgent, sender, sender.ActiveData);
        rst11 = false;
    }
    /// <summary>
    /// Action node for id 9 with the string argument ChangeNameColor. It has no child: the dispatch
    /// result goes straight up, and Success or Failure first resets the node.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick12(Behave.Runtime.Tree sender) {
        rst12 = true;
        SetActiveComponent(12);
        Behave.Runtime.BehaveResult result = sender.TickAgent(9, init12, sender, "ChangeNameColor", 0f);
        // Written on sender after the dispatch, so sender's lastTicked holds 9 once this action
        // has run.
        sender.LastTickedAction = 9;
        // init12 turns false only while the action reports Running, so later dispatches skip the
        // init callback until the action finishes; the first dispatch after it finishes runs the
        // init callback again.
        init12 = result != Behave.Runtime.BehaveResult.Running;
        if (result == Behave.Runtime.BehaveResult.Success) {
            Reset12(sender);
            return Behave.Runtime.BehaveResult.Success;
        }
        if (result == Behave.Runtime.BehaveResult.Failure) {
            Reset12(sender);
            return Behave.Runtime.BehaveResult.Failure;
        }
        return Behave.Runtime.BehaveResult.Running;
    }
    /// <summary>
    /// Sends ResetAgent the same id and string argument that Tick12 uses, so a reset callback reads
    /// the same ActiveStringParameter.
    /// </summary>
    private void Reset12(Behave.Runtime.Tree sender) {
        if (!rst12) {
            return;
        }
        init12 = true;
        sender.ResetAgent(9, sender, "ChangeNameColor", 0f);
        rst12 = false;
    }
    /// <summary>
    /// Steps nested tree ref13, the last child of Tick5; its Success completes that sequence.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick13(Behave.Runtime.Tree sender) {
        rst13 = true;
        SetActiveComponent(13);
        Behave.Runtime.BehaveResult result = ref13.Tick(sender.ActiveAgent, sender, sender.ActiveData);
        switch (result) {
        case Behave.Runtime.BehaveResult.Success:
            Reset13(sender);
            return Behave.Runtime.BehaveResult.Success;
        case Behave.Runtime.BehaveResult.Failure:
            Reset13(sender);
            return Behave.Runtime.BehaveResult.Failure;
        default:
            return Behave.Runtime.BehaveResult.Running;
        }
    }
    /// <summary>
    /// Rewinds ref13 with sender's agent and data, only if it was ticked since the last reset.
    /// </summary>
    private void Reset13(Behave.Runtime.Tree sender) {
        if (!rst13) {
            return;
        }
        ref13.Reset(sender.ActiveAgent, sender, sender.ActiveData);
        rst13 = false;
    }
    /// <summary>
    /// Decorator node for id 22 around nested tree ref15, the second child of Tick3, with float
    /// argument 0. A Failure from id 22 makes it succeed without ticking ref15, which completes
    /// Tick3.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick14(Behave.Runtime.Tree sender) {
        rst14 = true;
        SetActiveComponent(14);
        Behave.Runtime.BehaveResult result = sender.TickAgent(22, init14, sender, string.Empty, 0f);
        sender.LastTickedDecorator = 22;
        switch (result) {
        case Behave.Runtime.BehaveResult.Success:
            switch (Tick15(sender)) {
            case Behave.Runtime.BehaveResult.Success:
                Reset14(sender);
                return Behave.Runtime.BehaveResult.Success;
            case Behave.Runtime.BehaveResult.Failure:
                Reset14(sender);
                return Behave.Runtime.BehaveResult.Failure;
            default:
                init14 = false;
                return Behave.Runtime.BehaveResult.Running;
            }
        case Behave.Runtime.BehaveResult.Failure:
            Reset14(sender);
            return Behave.Runtime.BehaveResult.Success;
        default:
            switch (Tick15(sender)) {
            case Behave.Runtime.BehaveResult.Success:
            case Behave.Runtime.BehaveResult.Failure:
                Reset15(sender);
                break;
            }
            init14 = false;
            return Behave.Runtime.BehaveResult.Running;
        }
    }
    /// <summary>
    /// Sets init14 back to true, resets decorator 22 through sender, then rewinds ref15.
    /// </summary>
    private void Reset14(Behave.Runtime.Tree sender) {
        if (!rst14) {
            return;
        }
        init14 = true;
        sender.ResetAgent(22, sender, string.Empty, 0f);
        Reset15(sender);
        rst14 = false;
    }
    /// <summary>
    /// Steps ref15; in the Running path of Tick14, Reset15 is called if ref15 finishes, so it
    /// starts over on the next call.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick15(Behave.Runtime.Tree sender) {
        rst15 = true;
        SetActiveComponent(15);
        Behave.Runtime.BehaveResult result = ref15.Tick(sender.ActiveAgent, sender, sender.ActiveData);
        switch (result) {
        case Behave.Runtime.BehaveResult.Success:
            Reset15(sender);
            return Behave.Runtime.BehaveResult.Success;
        case Behave.Runtime.BehaveResult.Failure:
            Reset15(sender);
            return Behave.Runtime.BehaveResult.Failure;
        default:
            return Behave.Runtime.BehaveResult.Running;
        }
    }
    private void Reset15(Behave.Runtime.Tree sender) {
        if (!rst15) {
            return;
        }
        ref15.Reset(sender.ActiveAgent, sender, sender.ActiveData);
        rst15 = false;
    }
    /// <summary>
    /// Second child of Tick1, reached only after the component 2 subtree succeeds, which includes
    /// the case where decorator 19 fails and Tick2 reports Success.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick16(Behave.Runtime.Tree sender) {
        rst16 = true;
        SetActiveComponent(16);
        Behave.Runtime.BehaveResult result = ref16.Tick(sender.ActiveAgent, sender, sender.ActiveData);
        switch (result) {
        case Behave.Runtime.BehaveResult.Success:
            Reset16(sender);
            return Behave.Runtime.BehaveResult.Success;
        case Behave.Runtime.BehaveResult.Failure:
            Reset16(sender);
            return Behave.Runtime.BehaveResult.Failure;
        default:
            return Behave.Runtime.BehaveResult.Running;
        }
    }
    /// <summary>
    /// Rewinds ref16 with sender's agent and data, only if it was ticked since the last reset.
    /// </summary>
    private void Reset16(Behave.Runtime.Tree sender) {
        if (!rst16) {
            return;
        }
        ref16.Reset(sender.ActiveAgent, sender, sender.ActiveData);
        rst16 = false;
    }
    /// <summary>
    /// Second child of the root sequence; it starts on the call after the component 18 subtree
    /// succeeds, which includes decorator 16 failing.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick17(Behave.Runtime.Tree sender) {
        rst17 = true;
        SetActiveComponent(17);
        Behave.Runtime.BehaveResult result = ref17.Tick(sender.ActiveAgent, sender, sender.ActiveData);
        switch (result) {
        case Behave.Runtime.BehaveResult.Success:
            Reset17(sender);
            return Behave.Runtime.BehaveResult.Success;
        case Behave.Runtime.BehaveResult.Failure:
            Reset17(sender);
            return Behave.Runtime.BehaveResult.Failure;
        default:
            return Behave.Runtime.BehaveResult.Running;
        }
    }
    /// <summary>
    /// Rewinds ref17 with sender's agent and data, only if it was ticked since the last reset.
    /// </summary>
    private void Reset17(Behave.Runtime.Tree sender) {
        if (!rst17) {
            return;
        }
        ref17.Reset(sender.ActiveAgent, sender, sender.ActiveData);
        rst17 = false;
    }
    /// <summary>
    /// Outermost decorator, id 16, wrapping sequence Tick1 and forming the first child of the root,
    /// with the same handling as Tick2. When id 16 fails, this node reports Success without
    /// touching Tick1, and the root moves on to ref17 on the next call.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick18(Behave.Runtime.Tree sender) {
        rst18 = true;
        SetActiveComponent(18);
        Behave.Runtime.BehaveResult result = sender.TickAgent(16, init18, sender, string.Empty, 0f);
        sender.LastTickedDecorator = 16;
        switch (result) {
        case Behave.Runtime.BehaveResult.Success:
            switch (Tick1(sender)) {
            case Behave.Runtime.BehaveResult.Success:
                Reset18(sender);
                return Behave.Runtime.BehaveResult.Success;
            case Behave.Runtime.BehaveResult.Failure:
                Reset18(sender);
                return Behave.Runtime.BehaveResult.Failure;
            default:
                init18 = false;
                return Behave.Runtime.BehaveResult.Running;
            }
        case Behave.Runtime.BehaveResult.Failure:
            Reset18(sender);
            return Behave.Runtime.BehaveResult.Success;
        default:
            switch (Tick1(sender)) {
            case Behave.Runtime.BehaveResult.Success:
            case Behave.Runtime.BehaveResult.Failure:
                Reset1(sender);
                break;
            }
            init18 = false;
            return Behave.Runtime.BehaveResult.Running;
        }
    }
    /// <summary>
    /// Reached from Reset0 on every root reset; with rst18 clear, nothing is sent to ResetAgent and
    /// Tick1 is left as it is.
    /// </summary>
    private void Reset18(Behave.Runtime.Tree sender) {
        if (!rst18) {
            return;
        }
        init18 = true;
        sender.ResetAgent(16, sender, string.Empty, 0f);
        Reset1(sender);
        rst18 = false;
    }
}
