/*
 * Runs a behaviour tree as a state machine: Tick enters Tick0, a two-step sequence that first runs
 * the subtree in ref2 under decorator 24, then, under decorator 21, a nested sequence that runs
 * ref6 under decorator 17 and ref8 under decorator 20. Each decorator is evaluated through
 * sender.TickAgent, which dispatches by numeric id to delegates installed by SetInitForward,
 * SetTickForward and SetResetForward; with no delegate it falls back to the active agent's own
 * Tick or Reset. Progress is kept between calls in the idx, init and rst fields, so each Tick
 * resumes where the last one returned Running. A Reset that arrives during a tick is deferred
 * until the tick ends.
 */
using System;
using Behave;
using Behave.Runtime;

public class BTBehaviourLibraryNPCT28 : Tree {
  // Internal parameters accessible through the Context
  private float activeFloatParameter;
  /// <summary>
  /// Set only while Tick or Reset runs, and exposed through ActiveAgent and ActiveData so that
  /// decorators and forwards called during the tick can reach the current agent and data; both are
  /// null between calls.
  /// </summary>
  private IAgent activeAgent;
  private object activeData;
  private Tree activeReferenceTree;
  // Ticking
  private float lastTickTime;
  /// <summary>
  /// Holds the numeric value of whichever of LastTickedAction or LastTickedDecorator was set most
  /// recently, so actions and decorators share this one slot.
  /// </summary>
  private int lastTicked;
  /// <summary>
  /// tickActive is true only inside Tick; Reset checks it and, instead of resetting mid-tick, sets
  /// resetRequest so that Tick performs the reset after Tick0 returns.
  /// </summary>
  private bool tickActive;
  private bool resetRequest;
  /// <summary>
  /// Holds the init argument of the latest TickAgent call; it is not cleared when that call ends.
  /// </summary>
  private bool init;
  // Forwards
  private TickForward AIFStop;
  private TickForward ATFStop;
  private ResetForward ARFStop;
  private TickForward AIFStartAnimation;
  private TickForward ATFStartAnimation;
  private ResetForward ARFStartAnimation;
  private TickForward AIFWait;
  private TickForward ATFWait;
  private ResetForward ARFWait;
  private TickForward AIFWalkRandomDir;
  private TickForward ATFWalkRandomDir;
  private ResetForward ARFWalkRandomDir;
  private TickForward AIFSeekTarget;
  private TickForward ATFSeekTarget;
  private ResetForward ARFSeekTarget;
  private TickForward AIFAttack;
  private TickForward ATFAttack;
  private ResetForward ARFAttack;
  private TickForward AIFEvadeTarget;
  private TickForward ATFEvadeTarget;
  private ResetForward ARFEvadeTarget;
  private TickForward DIFDuration;
  private TickForward DTFDuration;
  private ResetForward DRFDuration;
  private TickForward DIFWhileTargetNotInRange;
  private TickForward DTFWhileTargetNotInRange;
  private ResetForward DRFWhileTargetNotInRange;
  private TickForward DIFWhileTargetInRange;
  private TickForward DTFWhileTargetInRange;
  private ResetForward DRFWhileTargetInRange;
  private TickForward DIFWhileHealth;
  private TickForward DTFWhileHealth;
  private ResetForward DRFWhileHealth;
  private TickForward DIFWhileNotHealth;
  private TickForward DTFWhileNotHealth;
  private ResetForward DRFWhileNotHealth;

  // References
  private int activeComponent = -1;
  /// <summary>
  /// Id being dispatched by TickAgent or ResetAgent; both methods put it back to -1 before
  /// returning.
  /// </summary>
  private int activeID = -1;
  /// <summary>
  /// String parameter of the current TickAgent or ResetAgent call, readable by forwards through
  /// ActiveStringParameter; TickAgent sets it back to empty, and the float parameter back to 0,
  /// when it ends.
  /// </summary>
  private string activeStringParameter = string.Empty;
  private BLBehaviourLibraryNPC.ContextType activeContext =
      BLBehaviourLibraryNPC.ContextType.Unknown;
  private BLBehaviourLibraryNPC.ActionType lastTickedAction =
      BLBehaviourLibraryNPC.ActionType.Unknown;
  private BLBehaviourLibraryNPC.DecoratorType lastTickedDecorator =
      BLBehaviourLibraryNPC.DecoratorType.Unknown;

  // Local data
  private int idx0;
  /// <summary>
  /// Each rstN is set when TickN runs and cleared by ResetN, which does nothing while the flag is
  /// false, so resets never reach nodes that have not started. Example: if only node 1 has run,
  /// Reset0 calls Reset3, which returns at once because rst3 is false, so decorator 21 is not
  /// reset.
  /// </summary>
  private bool rst0;
  private bool rst1;
  /// <summary>
  /// Each initN starts true and is passed as the init argument of its decorator's TickAgent call.
  /// It turns false once that node returns Running and is set true again by ResetN, so the
  /// decorator's init forward sees true only on the first tick of a run.
  /// </summary>
  private bool init1 = true;
  private bool rst2;
  private bool rst3;
  private bool init3 = true;
  private int idx4;
  private bool rst4;
  private bool rst5;
  private bool init5 = true;
  private bool rst6;
  private bool rst7;
  private bool init7 = true;
  private bool rst8;
  /// <summary>
  /// Embedded subtrees ticked by nodes 2, 6 and 8; they are created together with this tree and
  /// reset through Reset2, Reset6 and Reset8.
  /// </summary>
  private BTBehaviourLibraryNPCT34 ref2 = new BTBehaviourLibraryNPCT34();
  private BTBehaviourLibraryNPCT30 ref6 = new BTBehaviourLibraryNPCT30();
  private BTBehaviourLibraryNPCT32 ref8 = new BTBehaviourLibraryNPCT32();

  /// <summary>
  /// Calls Core.Init before Init(agent). When reflectAgent is true, the agent is also handed to
  /// ReflectForwards, which requests one forward per node id under a fixed name.
  /// </summary>
  internal BTBehaviourLibraryNPCT28(IAgent agent, bool reflectAgent) {
    Core.Init();
    if (resetRequest) {
    }
    Init(agent);
    if (reflectAgent) {
      ReflectForwards(agent);
    }
  }

  internal BTBehaviourLibraryNPCT28(IAgent agent) : this(agent, true) {
  }

  /// <summary>
  /// Skips Init and reflection, so every forward stays null unless it is set later, and TickAgent
  /// and ResetAgent then fall back to the active agent.
  /// </summary>
  internal BTBehaviourLibraryNPCT28() {
    Core.Init();
  }

  public override System.Type LibraryActions {
    get {
      return typeof(BLBehaviourLibraryNPC.ActionType);
    }
  }

  public override int ActiveContext {
    set {
      activeContext = (BLBehaviourLibraryNPC.ContextType) value;
    }
  }

  public override float Frequency {
    get {
      return 5f;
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

  public override IAgent ActiveAgent {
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
  /// Both setters write the shared lastTicked slot, so after a node sets LastTickedDecorator to 24,
  /// the slot holds 24 until another action or decorator is recorded. The tick nodes assign these
  /// properties on sender, which need not be this tree.
  /// </summary>
  public override int LastTickedAction {
    set {
      lastTickedAction = (BLBehaviourLibraryNPC.ActionType) value;
      lastTicked = (int) lastTickedAction;
    }
  }

  public override int LastTickedDecorator {
    set {
      lastTickedDecorator = (BLBehaviourLibraryNPC.DecoratorType) value;
      lastTicked = (int) lastTickedDecorator;
    }
  }

  public override string Name {
    get {
      return "NPC/SkeletonAgressive";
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

  public override Tree ActiveReferenceTree {
    get {
      return activeReferenceTree;
    }
  }

  public override byte[] AssetData {
    get {
      return null;
    }
  }

  public override bool Plugged {
    get {
      return true;
    }
    set {
    }
  }

  /// <summary>
  /// Records the node being entered. For nodes 2, 6 and 8, which wrap subtrees, it exposes that
  /// subtree through ActiveReferenceTree, and any other id clears it. Because each TickN calls this
  /// on entry, after a tick both values describe the last node entered, for example 6 with ref6
  /// while node 6 is running.
  /// </summary>
  private void SetActiveComponent(int id) {
    activeComponent = id;
    switch (id) {
    case 6:
      activeReferenceTree = ref6;
      break;
    case 8:
      activeReferenceTree = ref8;
      break;
    case 2:
      activeReferenceTree = ref2;
      break;
    default:
      activeReferenceTree = null;
      break;
    }
  }

  /// <summary>
  /// Binds agent and data only for the duration of Tick0, stamps lastTickTime from Resources.Time,
  /// then clears them. A Reset called while Tick0 ran only set resetRequest, so that reset is
  /// carried out here, after the result is computed; the value returned is still Tick0's result.
  /// </summary>
  public override BehaveResult Tick(IAgent agent, Tree sender, object data) {
    tickActive = true;
    activeAgent = agent;
    activeData = data;
    lastTickTime = Resources.Time;
    var returnValue = Tick0(sender);
    activeData = null;
    activeAgent = null;
    tickActive = false;
    if (resetRequest) {
      Reset(agent, sender, data);
    }
    return returnValue;
  }

  /// <summary>
  /// Deferred while a tick is in progress (see Tick). Otherwise it resets the node chain from
  /// Reset0 with agent and data bound, then sets the recorded action, decorator and context back to
  /// Unknown. Reset0 does nothing if the tree has not ticked since its last reset, but the Unknown
  /// fields are still cleared.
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
    lastTickedAction = BLBehaviourLibraryNPC.ActionType.Unknown;
    lastTickedDecorator = BLBehaviourLibraryNPC.DecoratorType.Unknown;
    activeContext = BLBehaviourLibraryNPC.ContextType.Unknown;
  }

  /// <summary>
  /// Dispatches a decorator or action id to its forwards. If init is true and an init forward
  /// exists, a Failure from it fails the call; any other init result falls through, in the same
  /// call, to the tick forward, whose result is returned. With no tick forward,
  /// sender.ActiveAgent.Tick decides. Example: id 24 with init true, an init forward returning
  /// Running and a tick forward returning Success yields Success.
  /// </summary>
  public override BehaveResult TickAgent(int id, bool init, Tree sender,
      string stringParameter, float floatParameter) {
    var returnValue = BehaveResult.Success;
    activeID = id;
    this.init = init;
    activeStringParameter = stringParameter;
    activeFloatParameter = floatParameter;
    switch (id) {
    case 11:
      if (init && AIFStop != null && AIFStop(sender) == BehaveResult.Failure) {
        returnValue = BehaveResult.Failure;
      }
      else if (ATFStop != null) {
        returnValue = ATFStop(sender);
      }
      else {
        returnValue = sender.ActiveAgent.Tick(sender);
      }
      break;
    case 10:
      if (init && AIFStartAnimation != null &&
          AIFStartAnimation(sender) == BehaveResult.Failure) {
        returnValue = BehaveResult.Failure;
      }
      else if (ATFStartAnimation != null) {
        returnValue = ATFStartAnimation(sender);
      }
      else {
        returnValue = sender.ActiveAgent.Tick(sender);
      }
      break;
    case 12:
      if (init && AIFWait != null && AIFWait(sender) == BehaveResult.Failure) {
        returnValue = BehaveResult.Failure;
      }
      else if (ATFWait != null) {
        returnValue = ATFWait(sender);
      }
      else {
        returnValue = sender.ActiveAgent.Tick(sender);
      }
      break;
    case 13:
      if (init && AIFWalkRandomDir != null &&
          AIFWalkRandomDir(sender) == BehaveResult.Failure) {
        returnValue = BehaveResult.Failure;
      }
      else if (ATFWalkRandomDir != null) {
        returnValue = ATFWalkRandomDir(sender);
      }
      else {
        returnValue = sender.ActiveAgent.Tick(sender);
      }
      break;
    case 8:
      if (init && AIFSeekTarget != null &&
          AIFSeekTarget(sender) == BehaveResult.Failure) {
        returnValue = BehaveResult.Failure;
      }
      else if (ATFSeekTarget != null) {
        returnValue = ATFSeekTarget(sender);
      }
      else {
        returnValue = sender.ActiveAgent.Tick(sender);
      }
      break;
    case 2:
      if (init && AIFAttack != null && AIFAttack(sender) == BehaveResult.Failure) {
        returnValue = BehaveResult.Failure;
      }
      else if (ATFAttack != null) {
        returnValue = ATFAttack(sender);
      }
      else {
        returnValue = sender.ActiveAgent.Tick(sender);
      }
      break;
    case 5:
      if (init && AIFEvadeTarget != null &&
          AIFEvadeTarget(sender) == BehaveResult.Failure) {
        returnValue = BehaveResult.Failure;
      }
      else if (ATFEvadeTarget != null) {
        returnValue = ATFEvadeTarget(sender);
      }
      else {
        returnValue = sender.ActiveAgent.Tick(sender);
      }
      break;
    case 15:
      if (init && DIFDuration != null && DIFDuration(sender) == BehaveResult.Failure) {
        returnValue = BehaveResult.Failure;
      }
      else if (DTFDuration != null) {
        returnValue = DTFDuration(sender);
      }
      else {
        returnValue = sender.ActiveAgent.Tick(sender);
      }
      break;
    case 24:
      if (init && DIFWhileTargetNotInRange != null &&
          DIFWhileTargetNotInRange(sender) == BehaveResult.Failure) {
        returnValue = BehaveResult.Failure;
      }
      else if (DTFWhileTargetNotInRange != null) {
        returnValue = DTFWhileTargetNotInRange(sender);
      }
      else {
        returnValue = sender.ActiveAgent.Tick(sender);
      }
      break;
    case 21:
      if (init && DIFWhileTargetInRange != null &&
          DIFWhileTargetInRange(sender) == BehaveResult.Failure) {
        returnValue = BehaveResult.Failure;
      }
      else if (DTFWhileTargetInRange != null) {
        returnValue = DTFWhileTargetInRange(sender);
      }
      else {
        returnValue = sender.ActiveAgent.Tick(sender);
      }
      break;
    case 17:
      if (init && DIFWhileHealth != null && DIFWhileHealth(sender) == BehaveResult.Failure) {
        returnValue = BehaveResult.Failure;
      }
      else if (DTFWhileHealth != null) {
        returnValue = DTFWhileHealth(sender);
      }
      else {
        returnValue = sender.ActiveAgent.Tick(sender);
      }
      break;
    case 20:
      if (init && DIFWhileNotHealth != null &&
          DIFWhileNotHealth(sender) == BehaveResult.Failure) {
        returnValue = BehaveResult.Failure;
      }
      else if (DTFWhileNotHealth != null) {
        returnValue = DTFWhileNotHealth(sender);
      }
      else {
        returnValue = sender.ActiveAgent.Tick(sender);
      }
      break;
    // Ids outside the twelve cases are logged and fail the node instead of reaching the agent.
    default:
      Resources.LogError("Tree evaluation error: Invalid ID: " + id);
      returnValue = BehaveResult.Failure;
      break;
    }
    // Cleared after dispatch, so the parameters are visible only during the call.
    activeID = -1;
    activeStringParameter = string.Empty;
    activeFloatParameter = 0f;
    return returnValue;
  }

  /// <summary>
  /// Mirrors TickAgent for resets. If a reset forward exists for the id, it handles the reset and
  /// the method returns early. Otherwise, including for ids not listed here,
  /// sender.ActiveAgent.Reset is called with no error logged.
  /// </summary>
  public override void ResetAgent(int id, Tree sender, string stringParameter,
      float floatParameter) {
    activeID = id;
    activeStringParameter = stringParameter;
    activeFloatParameter = floatParameter;
    switch (id) {
    case 11:
      if (ARFStop != null) {
        ARFStop(sender);
        activeID = -1;
        return;
      }
      break;
    case 10:
      if (ARFStartAnimation != null) {
        ARFStartAnimation(sender);
        activeID = -1;
        return;
      }
      break;
    case 12:
      if (ARFWait != null) {
        ARFWait(sender);
        activeID = -1;
        return;
      }
      break;
    case 13:
      if (ARFWalkRandomDir != null) {
        ARFWalkRandomDir(sender);
        activeID = -1;
        return;
      }
      break;
    case 8:
      if (ARFSeekTarget != null) {
        ARFSeekTarget(sender);
        activeID = -1;
        return;
      }
      break;
    case 2:
      if (ARFAttack != null) {
        ARFAttack(sender);
        activeID = -1;
        return;
      }
      break;
    case 5:
      if (ARFEvadeTarget != null) {
        ARFEvadeTarget(sender);
        activeID = -1;
        return;
      }
      break;
    case 15:
      if (DRFDuration != null) {
        DRFDuration(sender);
        activeID = -1;
        return;
      }
      break;
    case 24:
      if (DRFWhileTargetNotInRange != null) {
        DRFWhileTargetNotInRange(sender);
        activeID = -1;
        return;
      }
      break;
    case 21:
      if (DRFWhileTargetInRange != null) {
        DRFWhileTargetInRange(sender);
        activeID = -1;
        return;
      }
      break;
    case 17:
      if (DRFWhileHealth != null) {
        DRFWhileHealth(sender);
        activeID = -1;
        return;
      }
      break;
    case 20:
      if (DRFWhileNotHealth != null) {
        DRFWhileNotHealth(sender);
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
  /// Stores the delegate for a known id and returns true; an unknown id is ignored and returns
  /// false. Passing null clears a forward, so TickAgent falls back to the agent for that id.
  /// </summary>
  public override bool SetInitForward(int id, TickForward init) {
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
    case 8:
      AIFSeekTarget = init;
      break;
    case 2:
      AIFAttack = init;
      break;
    case 5:
      AIFEvadeTarget = init;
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
    default:
      return false;
    }
    return true;
  }

  /// <summary>
  /// Uses the same ids as SetInitForward; a tick forward set here takes the place of the agent's
  /// Tick for that id in TickAgent.
  /// </summary>
  public override bool SetTickForward(int id, TickForward tick) {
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
    case 8:
      ATFSeekTarget = tick;
      break;
    case 2:
      ATFAttack = tick;
      break;
    case 5:
      ATFEvadeTarget = tick;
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
    default:
      return false;
    }
    return true;
  }

  /// <summary>
  /// Same id table again; a reset forward set here stops ResetAgent from calling the agent's Reset
  /// for that id.
  /// </summary>
  public override bool SetResetForward(int id, ResetForward reset) {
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
    case 8:
      ARFSeekTarget = reset;
      break;
    case 2:
      ARFAttack = reset;
      break;
    case 5:
      ARFEvadeTarget = reset;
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
    default:
      return false;
    }
    return true;
  }

  /// <summary>
  /// Requests one forward lookup per node id under its matching name; a null target is ignored.
  /// </summary>
  public override void ReflectForwards(object target) {
    if (target != null) {
      ReflectForwards(target, 11, "StopAction");
      ReflectForwards(target, 10, "StartAnimationAction");
      ReflectForwards(target, 12, "WaitAction");
      ReflectForwards(target, 13, "WalkRandomDirAction");
      ReflectForwards(target, 8, "SeekTargetAction");
      ReflectForwards(target, 2, "AttackAction");
      ReflectForwards(target, 5, "EvadeTargetAction");
      ReflectForwards(target, 15, "DurationDecorator");
      ReflectForwards(target, 24, "WhileTargetNotInRangeDecorator");
      ReflectForwards(target, 21, "WhileTargetInRangeDecorator");
      ReflectForwards(target, 17, "WhileHealthDecorator");
      ReflectForwards(target, 20, "WhileNotHealthDecorator");
    }
  }

  /// <summary>
  /// Sequence over node 1 and node 3. A child's Success advances idx0 but returns Running, so the
  /// next child starts only on the following Tick; a Failure resets the sequence and fails.
  /// Example: on the first tick node 1 succeeds, idx0 becomes 1 and Running is returned; on the
  /// second tick node 3 succeeds, idx0 becomes 2, and the sequence resets and returns Success.
  /// </summary>
  private BehaveResult Tick0(Tree sender) {
    rst0 = true;
    SetActiveComponent(0);
    BehaveResult childResult0;
    switch (idx0) {
    case 0:
      childResult0 = Tick1(sender);
      break;
    case 1:
      childResult0 = Tick3(sender);
      break;
    // An idx0 outside 0 and 1 is treated as a finished sequence.
    default:
      Reset0(sender);
      return BehaveResult.Success;
    }
    switch (childResult0) {
    case BehaveResult.Success:
      if (++idx0 >= 2) {
        Reset0(sender);
        return BehaveResult.Success;
      }
      return BehaveResult.Running;
    case BehaveResult.Failure:
      Reset0(sender);
      return BehaveResult.Failure;
    // A child that is still running leaves idx0 unchanged, so the same child resumes on the next
    // tick.
    default:
      return BehaveResult.Running;
    }
  }

  /// <summary>
  /// Puts the sequence back at node 1 and resets both children; because of rst0, repeated calls do
  /// nothing until the next Tick0.
  /// </summary>
  private void Reset0(Tree sender) {
    if (!rst0) {
      return;
    }
    idx0 = 0;
    Reset1(sender);
    Reset3(sender);
    rst0 = false;
  }

  /// <summary>
  /// Decorator node for id 24, with float parameter 10, around node 2. On decorator Success, the
  /// child is ticked and its finished result is passed on. On decorator Failure, the node ends with
  /// Success and the child is not ticked, so the sequence moves on. Any other result still ticks
  /// the child, restarts it if it finished, and reports Running. Example: decorator Running and
  /// child Success, so Reset2 runs and node 1 returns Running.
  /// </summary>
  private BehaveResult Tick1(Tree sender) {
    rst1 = true;
    SetActiveComponent(1);
    var childResult23 = sender.TickAgent(24, init1, sender, string.Empty, 10f);
    sender.LastTickedDecorator = 24;
    switch (childResult23) {
    case BehaveResult.Success:
      switch (Tick2(sender)) {
      case BehaveResult.Success:
        Reset1(sender);
        return BehaveResult.Success;
      case BehaveResult.Failure:
        Reset1(sender);
        return BehaveResult.Failure;
      default:
        init1 = false;
        return BehaveResult.Running;
      }
    // A failed decorator counts as completion of this node, not as failure of the sequence.
    case BehaveResult.Failure:
      Reset1(sender);
      return BehaveResult.Success;
    default:
      switch (Tick2(sender)) {
      case BehaveResult.Success:
      case BehaveResult.Failure:
        Reset2(sender);
        break;
      }
      init1 = false;
      return BehaveResult.Running;
    }
  }

  /// <summary>
  /// Restores init1 so the next tick runs the init forward again, resets decorator 24 through
  /// sender.ResetAgent with the same parameters used to tick it, then resets node 2.
  /// </summary>
  private void Reset1(Tree sender) {
    if (!rst1) {
      return;
    }
    init1 = true;
    sender.ResetAgent(24, sender, string.Empty, 10f);
    Reset2(sender);
    rst1 = false;
  }

  /// <summary>
  /// Runs the embedded ref2 tree with sender's agent and data. Reset2 is called on either finished
  /// result so the subtree starts from its beginning next time; Running leaves it partway through.
  /// </summary>
  private BehaveResult Tick2(Tree sender) {
    rst2 = true;
    SetActiveComponent(2);
    var childResult1 = ref2.Tick(sender.ActiveAgent, sender, sender.ActiveData);
    switch (childResult1) {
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

  /// <summary>
  /// Resets the ref2 subtree only if node 2 has ticked since its last reset.
  /// </summary>
  private void Reset2(Tree sender) {
    if (!rst2) {
      return;
    }
    ref2.Reset(sender.ActiveAgent, sender, sender.ActiveData);
    rst2 = false;
  }

  /// <summary>
  /// Same decorator pattern as Tick1, here for id 21 with parameter 10 around the nested sequence
  /// in node 4.
  /// </summary>
  private BehaveResult Tick3(Tree sender) {
    rst3 = true;
    SetActiveComponent(3);
    var childResult2 = sender.TickAgent(21, init3, sender, string.Empty, 10f);
    sender.LastTickedDecorator = 21;
    switch (childResult2) {
    case BehaveResult.Success:
      switch (Tick4(sender)) {
      case BehaveResult.Success:
        Reset3(sender);
        return BehaveResult.Success;
      case BehaveResult.Failure:
        Reset3(sender);
        return BehaveResult.Failure;
      default:
        init3 = false;
        return BehaveResult.Running;
      }
    case BehaveResult.Failure:
      Reset3(sender);
      return BehaveResult.Success;
    default:
      switch (Tick4(sender)) {
      case BehaveResult.Success:
      case BehaveResult.Failure:
        Reset4(sender);
        break;
      }
      init3 = false;
      return BehaveResult.Running;
    }
  }

  private void Reset3(Tree sender) {
    if (!rst3) {
      return;
    }
    init3 = true;
    sender.ResetAgent(21, sender, string.Empty, 10f);
    Reset4(sender);
    rst3 = false;
  }

  /// <summary>
  /// Sequence over node 5 and node 7 with the same stepping as Tick0: one child per tick, Running
  /// between children, Success only once idx4 reaches 2, and Failure at once.
  /// </summary>
  private BehaveResult Tick4(Tree sender) {
    rst4 = true;
    SetActiveComponent(4);
    BehaveResult childResult3;
    switch (idx4) {
    case 0:
      childResult3 = Tick5(sender);
      break;
    case 1:
      childResult3 = Tick7(sender);
      break;
    default:
      Reset4(sender);
      return BehaveResult.Success;
    }
    switch (childResult3) {
    case BehaveResult.Success:
      if (++idx4 >= 2) {
        Reset4(sender);
        return BehaveResult.Success;
      }
      return BehaveResult.Running;
    case BehaveResult.Failure:
      Reset4(sender);
      return BehaveResult.Failure;
    default:
      return BehaveResult.Running;
    }
  }

  /// <summary>
  /// Also reached from Tick3 when decorator 21 is running and node 4 finishes, so the inner
  /// sequence restarts at node 5 on the next tick.
  /// </summary>
  private void Reset4(Tree sender) {
    if (!rst4) {
      return;
    }
    idx4 = 0;
    Reset5(sender);
    Reset7(sender);
    rst4 = false;
  }

  /// <summary>
  /// Decorator for id 17, with parameter 0.2, around ref6, following the Tick1 pattern; its Failure
  /// counts as Success, so node 4 advances to node 7.
  /// </summary>
  private BehaveResult Tick5(Tree sender) {
    rst5 = true;
    SetActiveComponent(5);
    var childResult22 = sender.TickAgent(17, init5, sender, string.Empty, 0.2f);
    sender.LastTickedDecorator = 17;
    switch (childResult22) {
    case BehaveResult.Success:
      switch (Tick6(sender)) {
      case BehaveResult.Success:
        Reset5(sender);
        return BehaveResult.Success;
      case BehaveResult.Failure:
        Reset5(sender);
        return BehaveResult.Failure;
      default:
        init5 = false;
        return BehaveResult.Running;
      }
    case BehaveResult.Failure:
      Reset5(sender);
      return BehaveResult.Success;
    default:
      switch (Tick6(sender)) {
      case BehaveResult.Success:
      case BehaveResult.Failure:
        Reset6(sender);
        break;
      }
      init5 = false;
      return BehaveResult.Running;
    }
  }

  private void Reset5(Tree sender) {
    if (!rst5) {
      return;
    }
    init5 = true;
    sender.ResetAgent(17, sender, string.Empty, 0.2f);
    Reset6(sender);
    rst5 = false;
  }

  /// <summary>
  /// Ticks ref6 as Tick2 ticks ref2, resetting it once it finishes.
  /// </summary>
  private BehaveResult Tick6(Tree sender) {
    rst6 = true;
    SetActiveComponent(6);
    var childResult4 = ref6.Tick(sender.ActiveAgent, sender, sender.ActiveData);
    switch (childResult4) {
    case BehaveResult.Success:
      Reset6(sender);
      return BehaveResult.Success;
    case BehaveResult.Failure:
      Reset6(sender);
      return BehaveResult.Failure;
    default:
      return BehaveResult.Running;
    }
  }

  private void Reset6(Tree sender) {
    if (!rst6) {
      return;
    }
    ref6.Reset(sender.ActiveAgent, sender, sender.ActiveData);
    rst6 = false;
  }

  /// <summary>
  /// Decorator for id 20, with parameter 0.2, around ref8. As the last step of node 4, any finished
  /// result here, including a decorator Failure turned into Success, completes that inner sequence.
  /// </summary>
  private BehaveResult Tick7(Tree sender) {
    rst7 = true;
    SetActiveComponent(7);
    var childResult21 = sender.TickAgent(20, init7, sender, string.Empty, 0.2f);
    sender.LastTickedDecorator = 20;
    switch (childResult21) {
    case BehaveResult.Success:
      switch (Tick8(sender)) {
      case BehaveResult.Success:
        Reset7(sender);
        return BehaveResult.Success;
      case BehaveResult.Failure:
        Reset7(sender);
        return BehaveResult.Failure;
      default:
        init7 = false;
        return BehaveResult.Running;
      }
    case BehaveResult.Failure:
      Reset7(sender);
      return BehaveResult.Success;
    default:
      switch (Tick8(sender)) {
      case BehaveResult.Success:
      case BehaveResult.Failure:
        Reset8(sender);
        break;
      }
      init7 = false;
      return BehaveResult.Running;
    }
  }

  private void Reset7(Tree sender) {
    if (!rst7) {
      return;
    }
    init7 = true;
    sender.ResetAgent(20, sender, string.Empty, 0.2f);
    Reset8(sender);
    rst7 = false;
  }

  /// <summary>
  /// Ticks ref8 and resets it when it finishes, as Tick2 does for ref2.
  /// </summary>
  private BehaveResult Tick8(Tree sender) {
    rst8 = true;
    SetActiveComponent(8);
    var childResult5 = ref8.Tick(sender.ActiveAgent, sender, sender.ActiveData);
    switch (childResult5) {
    case BehaveResult.Success:
      Reset8(sender);
      return BehaveResult.Success;
    case BehaveResult.Failure:
      Reset8(sender);
      return BehaveResult.Failure;
    default:
      return BehaveResult.Running;
    }
  }

  /// <summary>
  /// Resets ref8 only if node 8 ran since its last reset; reached from Reset7 and from the running
  /// branch of Tick7.
  /// </summary>
  private void Reset8(Tree sender) {
    if (!rst8) {
      return;
    }
    ref8.Reset(sender.ActiveAgent, sender, sender.ActiveData);
    rst8 = false;
  }
}
