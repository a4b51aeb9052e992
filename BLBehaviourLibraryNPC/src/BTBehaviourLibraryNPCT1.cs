/*
 * Ticks and resets one behaviour tree for an agent. Tick enters Tick0, and the TickN methods call
 * one another down through three kinds of node. Sequence nodes step through their children using
 * idxN. Decorator and action nodes call sender.TickAgent with a handler id. Reference nodes tick
 * the subtrees held in the ref fields. TickAgent and ResetAgent turn a handler id into a call on
 * the init, tick or reset delegate stored for it by SetInitForward, SetTickForward or
 * SetResetForward; with no delegate they call sender.ActiveAgent. Node state is kept between ticks
 * in the idxN, rstN and initN fields, ResetN methods restore it from a node downward, and a Reset
 * called while Tick is running is postponed until Tick0 returns.
 */
using System;
using Behave.Runtime;

/// <summary>
/// Tree subclass whose node graph exists only as methods: the root Tick0 is a two-step sequence of
/// Tick18 and Tick17, and every other node is reached from there. Node methods reach handlers,
/// agent and data through their sender argument. So the TickAgent, ResetAgent, ActiveAgent and
/// ActiveData members of this class take part only when this tree is itself the sender.
/// </summary>
public class BTBehaviourLibraryNPCT1 : Tree {
  private float activeFloatParameter;
  private IAgent activeAgent;
  private object activeData;
  private Tree activeReferenceTree;
  private float lastTickTime;
  /// <summary>
  /// Shared by the LastTickedAction and LastTickedDecorator setters, so it holds whichever of the
  /// two was assigned most recently, as a plain int.
  /// </summary>
  private int lastTicked;
  /// <summary>
  /// True only while Tick is running Tick0; Reset checks it to postpone itself instead of clearing
  /// node state in the middle of a walk.
  /// </summary>
  private bool tickActive;
  /// <summary>
  /// Set by a Reset call made during a tick; Tick performs that reset once the walk has returned.
  /// </summary>
  private bool resetRequest;
  /// <summary>
  /// Copy of the init argument of the most recent TickAgent call; TickAgent does not clear it
  /// afterwards.
  /// </summary>
  private bool init;
  /// <summary>
  /// The AIF fields hold init delegates, the ATF fields tick delegates and the ARF fields reset
  /// delegates for the action ids 1 to 13. A null field makes TickAgent or ResetAgent fall back to
  /// sender.ActiveAgent for that id.
  /// </summary>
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
  private TickForward AIFLookAtTarget;
  private TickForward ATFLookAtTarget;
  private ResetForward ARFLookAtTarget;
  private TickForward AIFDieEffect;
  private TickForward ATFDieEffect;
  private ResetForward ARFDieEffect;
  private TickForward AIFNotifyDeath;
  private TickForward ATFNotifyDeath;
  private ResetForward ARFNotifyDeath;
  private TickForward AIFAdjustExperience;
  private TickForward ATFAdjustExperience;
  private ResetForward ARFAdjustExperience;
  private TickForward AIFDestroy;
  private TickForward ATFDestroy;
  private ResetForward ARFDestroy;
  private TickForward AIFSeekTarget;
  private TickForward ATFSeekTarget;
  private ResetForward ARFSeekTarget;
  private TickForward AIFAttack;
  private TickForward ATFAttack;
  private ResetForward ARFAttack;
  private TickForward AIFEvadeTarget;
  private TickForward ATFEvadeTarget;
  private ResetForward ARFEvadeTarget;
  private TickForward AIFSendMessage;
  private TickForward ATFSendMessage;
  private ResetForward ARFSendMessage;
  /// <summary>
  /// The DIF, DTF and DRF fields play the same init, tick and reset roles for the decorator ids 15
  /// to 24.
  /// </summary>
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
  private TickForward DIFWhileNotCreative;
  private TickForward DTFWhileNotCreative;
  private ResetForward DRFWhileNotCreative;
  private TickForward DIFWhileTargetIsPlayer;
  private TickForward DTFWhileTargetIsPlayer;
  private ResetForward DRFWhileTargetIsPlayer;
  private TickForward DIFWhileNotAngry;
  private TickForward DTFWhileNotAngry;
  private ResetForward DRFWhileNotAngry;
  private TickForward DIFWhileTargetIsMob;
  private TickForward DTFWhileTargetIsMob;
  private ResetForward DRFWhileTargetIsMob;
  private TickForward DIFWhileAlive;
  private TickForward DTFWhileAlive;
  private ResetForward DRFWhileAlive;
  /// <summary>
  /// idxN is the child that sequence node N will tick next. It survives between ticks, so a Running
  /// child is resumed rather than restarted, and ResetN sets it back to 0.
  /// </summary>
  private int idx0;
  /// <summary>
  /// rstN becomes true whenever TickN runs and false at the end of ResetN. ResetN returns at once
  /// while it is false, so resetting a parent only touches subtrees entered since their own last
  /// reset, and the handler reset for a node is not repeated.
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
  /// Puts every node in its initial state: no active component or handler id, empty parameters,
  /// Unknown context and last-ticked markers, and every init flag true. It also builds one subtree
  /// object per reference node. ref13 and ref15 are separate instances of the same type, as are
  /// ref9 and ref16, so those nodes keep independent running state.
  /// </summary>
  internal BTBehaviourLibraryNPCT1(IAgent agent, bool reflectAgent) {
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
    ref9 = new BTBehaviourLibraryNPCT6();
    init10 = true;
    ref11 = new BTBehaviourLibraryNPCT5();
    init12 = true;
    ref13 = new BTBehaviourLibraryNPCT0();
    init14 = true;
    ref15 = new BTBehaviourLibraryNPCT0();
    ref16 = new BTBehaviourLibraryNPCT6();
    ref17 = new BTBehaviourLibraryNPCT3();
    init18 = true;
    // Core.Init and the base Init(agent) both run before any forwards are reflected from the
    // agent.
    Core.Init();
    Init(agent);
    // With reflectAgent false, this constructor binds no delegates; ids only get them through the
    // SetInitForward, SetTickForward and SetResetForward calls.
    if (reflectAgent) {
      ReflectForwards(agent);
    }
  }

  /// <summary>
  /// Id of the node most recently entered through SetActiveComponent; -1 until the first tick.
  /// </summary>
  private int activeComponent;
  /// <summary>
  /// Handler id currently being served by TickAgent or ResetAgent; each sets it back to -1 before
  /// returning.
  /// </summary>
  private int activeID;
  private string activeStringParameter;
  private BLBehaviourLibraryNPC.ContextType activeContext;
  private BLBehaviourLibraryNPC.ActionType lastTickedAction;
  private BLBehaviourLibraryNPC.DecoratorType lastTickedDecorator;
  /// <summary>
  /// init2, init4, init6, init8, init10, init12, init14 and init18 are passed as the init argument
  /// of their node's TickAgent call. Each is true until the node reports Running, and becomes true
  /// again when the node resets. As a result the init delegate runs on the first call of each
  /// activation.
  /// </summary>
  private bool init2;
  private bool init4;
  private bool init6;
  private bool init8;
  /// <summary>
  /// Subtrees ticked by reference nodes 9, 11, 13, 15, 16 and 17; SetActiveComponent exposes the
  /// matching one through ActiveReferenceTree.
  /// </summary>
  private BTBehaviourLibraryNPCT6 ref9;
  private bool init10;
  private BTBehaviourLibraryNPCT5 ref11;
  private bool init12;
  private BTBehaviourLibraryNPCT0 ref13;
  private bool init14;
  private BTBehaviourLibraryNPCT0 ref15;
  private BTBehaviourLibraryNPCT6 ref16;
  private BTBehaviourLibraryNPCT3 ref17;
  private bool init18;

  /// <summary>
  /// Equivalent to passing reflectAgent true, so ReflectForwards(agent) runs during construction.
  /// </summary>
  internal BTBehaviourLibraryNPCT1(IAgent agent) : this(agent, true) {
  }

  /// <summary>
  /// Reports BLBehaviourLibraryNPC.ActionType as the action enum; the LastTickedAction setter casts
  /// incoming ids to the same type.
  /// </summary>
  public override Type LibraryActions {
    get {
      return typeof(BLBehaviourLibraryNPC.ActionType);
    }
  }

  /// <summary>
  /// Write-only. The value is cast to ContextType and stays until the next assignment or a
  /// completed Reset, which returns it to Unknown.
  /// </summary>
  public override int ActiveContext {
    set {
      activeContext = ((BLBehaviourLibraryNPC.ContextType) value);
    }
  }

  /// <summary>
  /// The same constant for every instance, whatever the agent or state.
  /// </summary>
  public override float Frequency {
    get {
      return 3.0F;
    }
  }

  /// <summary>
  /// Holds the string argument only while TickAgent or ResetAgent serves an id. For example, it
  /// reads "ChangeNameColor" while Tick12 has id 9 served. TickAgent empties it when it returns.
  /// </summary>
  public override string ActiveStringParameter {
    get {
      return activeStringParameter;
    }
  }

  /// <summary>
  /// Holds 3.0F while ids 24 and 21 are served and 0 for the other ids; TickAgent sets it back to 0
  /// on return.
  /// </summary>
  public override float ActiveFloatParameter {
    get {
      return activeFloatParameter;
    }
  }

  /// <summary>
  /// Non-null only inside Tick or Reset, since both clear it before returning; a read at any other
  /// time gives null.
  /// </summary>
  public override IAgent ActiveAgent {
    get {
      return activeAgent;
    }
  }

  /// <summary>
  /// Like ActiveAgent: it holds the data argument only for the length of a Tick or Reset call.
  /// </summary>
  public override object ActiveData {
    get {
      return activeData;
    }
  }

  /// <summary>
  /// Write-only. It stores the id as an ActionType and also in lastTicked, overwriting whatever the
  /// LastTickedDecorator setter put there.
  /// </summary>
  public override int LastTickedAction {
    set {
      lastTickedAction = ((BLBehaviourLibraryNPC.ActionType) value);
      lastTicked = (int) lastTickedAction;
    }
  }

  /// <summary>
  /// Write-only counterpart for decorators. It also overwrites lastTicked, so that field holds
  /// whichever setter ran last.
  /// </summary>
  public override int LastTickedDecorator {
    set {
      lastTickedDecorator = ((BLBehaviourLibraryNPC.DecoratorType) value);
      lastTicked = (int) lastTickedDecorator;
    }
  }

  public override string Name {
    get {
      return "NPC/FWarriorBehaviour";
    }
  }

  public override string ToString() {
    return Name;
  }

  /// <summary>
  /// A parent calls SetActiveComponent before ticking its child. So after a nested walk this holds
  /// the deepest node entered last, for example 12 when the action node was reached, not the root
  /// id 0.
  /// </summary>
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

  /// <summary>
  /// Returns null: this tree's structure lives in its node methods, not in asset bytes.
  /// </summary>
  public override byte[] AssetData {
    get {
      return null;
    }
  }

  /// <summary>
  /// Always reports true; assigning to it has no effect.
  /// </summary>
  public override bool Plugged {
    get {
      return true;
    }

    set {
    }
  }

  /// <summary>
  /// Records the node id and picks the matching reference subtree. Only nodes 9, 11, 13, 15, 16 and
  /// 17 have one, so entering any other node sets ActiveReferenceTree to null; examples are
  /// decorator node 8 or sequence node 5.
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
  /// Runs one pass of the root node for the given agent and data. The fields are filled before
  /// Tick0, so when sender is this tree the node methods see them through sender.ActiveAgent and
  /// sender.ActiveData; they are cleared again afterwards.
  /// </summary>
  public override BehaveResult Tick(IAgent agent, Tree sender, object data) {
    tickActive = true;
    activeAgent = agent;
    activeData = data;
    // Timestamp of the latest tick, taken from Resources.Time before the walk starts.
    lastTickTime = Resources.Time;
    BehaveResult result = (BehaveResult) (BehaveResult) Tick0(sender);
    // Cleared before any deferred Reset, which sets agent and data again for its own walk.
    activeData = null;
    activeAgent = null;
    tickActive = false;
    // A Reset issued from a handler during Tick0 was only flagged. It runs here, after the walk,
    // with the same agent, sender and data, and the result already computed is still returned.
    if (resetRequest) {
      Reset(agent, sender, data);
    }
    return (BehaveResult) result;
  }

  /// <summary>
  /// Clears all node state through Reset0 and returns the last-ticked markers and the context to
  /// Unknown. While a tick is in progress it only records the request, because resetting would
  /// change the indexes and flags that the running node methods still use.
  /// </summary>
  public override void Reset(IAgent agent, Tree sender, object data) {
    if (tickActive) {
      resetRequest = true;
      return;
    }
    resetRequest = false;
    // Agent and data are set for the length of Reset0. This lets reference subtrees, reset through
    // sender.ActiveAgent and sender.ActiveData, receive them when sender is this tree.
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
  /// Serves one handler id for a node. It stores the id, init flag and parameters where handlers
  /// can read them, runs the matching delegates, then clears the id and parameters. If init is true
  /// and an init delegate exists, a Failure from that delegate ends the call with Failure and the
  /// tick delegate is skipped. Any other init result falls through to the tick delegate in the same
  /// call, and with no tick delegate the call goes to sender.ActiveAgent.Tick.
  /// </summary>
  public override BehaveResult TickAgent(int id, bool init, Tree sender,
      string stringParameter, float floatParameter) {
    BehaveResult result = BehaveResult.Success;
    activeID = id;
    this.init = init;
    activeStringParameter = stringParameter;
    activeFloatParameter = floatParameter;
    switch (id) {
      case 11:
        // Every case below has the same three branches; only the delegate fields differ.
        if (init && AIFStop != null && (BehaveResult) AIFStop(sender) == BehaveResult.Failure) {
          result = BehaveResult.Failure;
        } else if (ATFStop != null) {
          result = (BehaveResult) ATFStop(sender);
        } else {
          // With no tick delegate the agent itself is ticked, whether or not an init delegate ran
          // first.
          result = (BehaveResult) sender.ActiveAgent.Tick(sender);
        }
        break;
      case 10:
        if (init && AIFStartAnimation != null && (BehaveResult) AIFStartAnimation(sender) == BehaveResult.Failure) {
          result = BehaveResult.Failure;
        } else if (ATFStartAnimation != null) {
          result = (BehaveResult) ATFStartAnimation(sender);
        } else {
          result = (BehaveResult) sender.ActiveAgent.Tick(sender);
        }
        break;
      case 12:
        if (init && AIFWait != null && (BehaveResult) AIFWait(sender) == BehaveResult.Failure) {
          result = BehaveResult.Failure;
        } else if (ATFWait != null) {
          result = (BehaveResult) ATFWait(sender);
        } else {
          result = (BehaveResult) sender.ActiveAgent.Tick(sender);
        }
        break;
      case 13:
        if (init && AIFWalkRandomDir != null && (BehaveResult) AIFWalkRandomDir(sender) == BehaveResult.Failure) {
          result = BehaveResult.Failure;
        } else if (ATFWalkRandomDir != null) {
          result = (BehaveResult) ATFWalkRandomDir(sender);
        } else {
          result = (BehaveResult) sender.ActiveAgent.Tick(sender);
        }
        break;
      case 6:
        if (init && AIFLookAtTarget != null && (BehaveResult) AIFLookAtTarget(sender) == BehaveResult.Failure) {
          result = BehaveResult.Failure;
        } else if (ATFLookAtTarget != null) {
          result = (BehaveResult) ATFLookAtTarget(sender);
        } else {
          result = (BehaveResult) sender.ActiveAgent.Tick(sender);
        }
        break;
      case 4:
        if (init && AIFDieEffect != null && (BehaveResult) AIFDieEffect(sender) == BehaveResult.Failure) {
          result = BehaveResult.Failure;
        } else if (ATFDieEffect != null) {
          result = (BehaveResult) ATFDieEffect(sender);
        } else {
          result = (BehaveResult) sender.ActiveAgent.Tick(sender);
        }
        break;
      case 7:
        if (init && AIFNotifyDeath != null && (BehaveResult) AIFNotifyDeath(sender) == BehaveResult.Failure) {
          result = BehaveResult.Failure;
        } else if (ATFNotifyDeath != null) {
          result = (BehaveResult) ATFNotifyDeath(sender);
        } else {
          result = (BehaveResult) sender.ActiveAgent.Tick(sender);
        }
        break;
      case 1:
        if (init && AIFAdjustExperience != null && (BehaveResult) AIFAdjustExperience(sender) == BehaveResult.Failure) {
          result = BehaveResult.Failure;
        } else if (ATFAdjustExperience != null) {
          result = (BehaveResult) ATFAdjustExperience(sender);
        } else {
          result = (BehaveResult) sender.ActiveAgent.Tick(sender);
        }
        break;
      case 3:
        if (init && AIFDestroy != null && (BehaveResult) AIFDestroy(sender) == BehaveResult.Failure) {
          result = BehaveResult.Failure;
        } else if (ATFDestroy != null) {
          result = (BehaveResult) ATFDestroy(sender);
        } else {
          result = (BehaveResult) sender.ActiveAgent.Tick(sender);
        }
        break;
      case 8:
        if (init && AIFSeekTarget != null && (BehaveResult) AIFSeekTarget(sender) == BehaveResult.Failure) {
          result = BehaveResult.Failure;
        } else if (ATFSeekTarget != null) {
          result = (BehaveResult) ATFSeekTarget(sender);
        } else {
          result = (BehaveResult) sender.ActiveAgent.Tick(sender);
        }
        break;
      case 2:
        if (init && AIFAttack != null && (BehaveResult) AIFAttack(sender) == BehaveResult.Failure) {
          result = BehaveResult.Failure;
        } else if (ATFAttack != null) {
          result = (BehaveResult) ATFAttack(sender);
        } else {
          result = (BehaveResult) sender.ActiveAgent.Tick(sender);
        }
        break;
      case 5:
        if (init && AIFEvadeTarget != null && (BehaveResult) AIFEvadeTarget(sender) == BehaveResult.Failure) {
          result = BehaveResult.Failure;
        } else if (ATFEvadeTarget != null) {
          result = (BehaveResult) ATFEvadeTarget(sender);
        } else {
          result = (BehaveResult) sender.ActiveAgent.Tick(sender);
        }
        break;
      case 9:
        // Example: Tick12 calls id 9 with init true. If AIFSendMessage returns Running,
        // ATFSendMessage still runs and its result is returned. If AIFSendMessage returns Failure,
        // Failure is returned without ticking.
        if (init && AIFSendMessage != null && (BehaveResult) AIFSendMessage(sender) == BehaveResult.Failure) {
          result = BehaveResult.Failure;
        } else if (ATFSendMessage != null) {
          result = (BehaveResult) ATFSendMessage(sender);
        } else {
          result = (BehaveResult) sender.ActiveAgent.Tick(sender);
        }
        break;
      // Decorator ids start here; they use the DIF and DTF fields but follow the same
      // init-then-tick rule as actions.
      case 15:
        if (init && DIFDuration != null && (BehaveResult) DIFDuration(sender) == BehaveResult.Failure) {
          result = BehaveResult.Failure;
        } else if (DTFDuration != null) {
          result = (BehaveResult) DTFDuration(sender);
        } else {
          result = (BehaveResult) sender.ActiveAgent.Tick(sender);
        }
        break;
      case 24:
        if (init && DIFWhileTargetNotInRange != null && (BehaveResult) DIFWhileTargetNotInRange(sender) == BehaveResult.Failure) {
          result = BehaveResult.Failure;
        } else if (DTFWhileTargetNotInRange != null) {
          result = (BehaveResult) DTFWhileTargetNotInRange(sender);
        } else {
          result = (BehaveResult) sender.ActiveAgent.Tick(sender);
        }
        break;
      case 21:
        if (init && DIFWhileTargetInRange != null && (BehaveResult) DIFWhileTargetInRange(sender) == BehaveResult.Failure) {
          result = BehaveResult.Failure;
        } else if (DTFWhileTargetInRange != null) {
          result = (BehaveResult) DTFWhileTargetInRange(sender);
        } else {
          result = (BehaveResult) sender.ActiveAgent.Tick(sender);
        }
        break;
      case 17:
        if (init && DIFWhileHealth != null && (BehaveResult) DIFWhileHealth(sender) == BehaveResult.Failure) {
          result = BehaveResult.Failure;
        } else if (DTFWhileHealth != null) {
          result = (BehaveResult) DTFWhileHealth(sender);
        } else {
          result = (BehaveResult) sender.ActiveAgent.Tick(sender);
        }
        break;
      case 20:
        if (init && DIFWhileNotHealth != null && (BehaveResult) DIFWhileNotHealth(sender) == BehaveResult.Failure) {
          result = BehaveResult.Failure;
        } else if (DTFWhileNotHealth != null) {
          result = (BehaveResult) DTFWhileNotHealth(sender);
        } else {
          result = (BehaveResult) sender.ActiveAgent.Tick(sender);
        }
        break;
      case 19:
        if (init && DIFWhileNotCreative != null && (BehaveResult) DIFWhileNotCreative(sender) == BehaveResult.Failure) {
          result = BehaveResult.Failure;
        } else if (DTFWhileNotCreative != null) {
          result = (BehaveResult) DTFWhileNotCreative(sender);
        } else {
          result = (BehaveResult) sender.ActiveAgent.Tick(sender);
        }
        break;
      case 23:
        if (init && DIFWhileTargetIsPlayer != null && (BehaveResult) DIFWhileTargetIsPlayer(sender) == BehaveResult.Failure) {
          result = BehaveResult.Failure;
        } else if (DTFWhileTargetIsPlayer != null) {
          result = (BehaveResult) DTFWhileTargetIsPlayer(sender);
        } else {
          result = (BehaveResult) sender.ActiveAgent.Tick(sender);
        }
        break;
      case 18:
        if (init && DIFWhileNotAngry != null && (BehaveResult) DIFWhileNotAngry(sender) == BehaveResult.Failure) {
          result = BehaveResult.Failure;
        } else if (DTFWhileNotAngry != null) {
          result = (BehaveResult) DTFWhileNotAngry(sender);
        } else {
          result = (BehaveResult) sender.ActiveAgent.Tick(sender);
        }
        break;
      case 22:
        if (init && DIFWhileTargetIsMob != null && (BehaveResult) DIFWhileTargetIsMob(sender) == BehaveResult.Failure) {
          result = BehaveResult.Failure;
        } else if (DTFWhileTargetIsMob != null) {
          result = (BehaveResult) DTFWhileTargetIsMob(sender);
        } else {
          result = (BehaveResult) sender.ActiveAgent.Tick(sender);
        }
        break;
      case 16:
        if (init && DIFWhileAlive != null && (BehaveResult) DIFWhileAlive(sender) == BehaveResult.Failure) {
          result = BehaveResult.Failure;
        } else if (DTFWhileAlive != null) {
          result = (BehaveResult) DTFWhileAlive(sender);
        } else {
          result = (BehaveResult) sender.ActiveAgent.Tick(sender);
        }
        break;
      // An unknown id is logged and fails, and nothing is called on the agent.
      default: {
          Resources.LogError("Tree evaluation error: Invalid ID: " + id);
          result = BehaveResult.Failure;
          break;
        }
    }
    // Cleared after every id, so a handler sees these values only during its own call.
    activeID = -1;
    activeStringParameter = string.Empty;
    activeFloatParameter = 0.0F;
    return (BehaveResult) result;
  }

  /// <summary>
  /// Reset counterpart of TickAgent. It runs the reset delegate for the id if one is set and
  /// returns right away; otherwise it calls sender.ActiveAgent.Reset. Unlike TickAgent, an id with
  /// no case here is not logged and still reaches the agent's Reset.
  /// </summary>
  public override void ResetAgent(int id, Tree sender, string stringParameter,
      float floatParameter) {
    activeID = id;
    activeStringParameter = stringParameter;
    activeFloatParameter = floatParameter;
    switch (id) {
      case 11:
        // Same pattern for every id: a set reset delegate replaces the agent's Reset entirely for
        // that id.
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
      case 6:
        if (ARFLookAtTarget != null) {
          ARFLookAtTarget(sender);
          activeID = -1;
          return;
        }
        break;
      case 4:
        if (ARFDieEffect != null) {
          ARFDieEffect(sender);
          activeID = -1;
          return;
        }
        break;
      case 7:
        if (ARFNotifyDeath != null) {
          ARFNotifyDeath(sender);
          activeID = -1;
          return;
        }
        break;
      case 1:
        if (ARFAdjustExperience != null) {
          ARFAdjustExperience(sender);
          activeID = -1;
          return;
        }
        break;
      case 3:
        if (ARFDestroy != null) {
          ARFDestroy(sender);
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
      case 9:
        if (ARFSendMessage != null) {
          ARFSendMessage(sender);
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
      case 19:
        if (DRFWhileNotCreative != null) {
          DRFWhileNotCreative(sender);
          activeID = -1;
          return;
        }
        break;
      case 23:
        if (DRFWhileTargetIsPlayer != null) {
          DRFWhileTargetIsPlayer(sender);
          activeID = -1;
          return;
        }
        break;
      case 18:
        if (DRFWhileNotAngry != null) {
          DRFWhileNotAngry(sender);
          activeID = -1;
          return;
        }
        break;
      case 22:
        if (DRFWhileTargetIsMob != null) {
          DRFWhileTargetIsMob(sender);
          activeID = -1;
          return;
        }
        break;
      case 16:
        if (DRFWhileAlive != null) {
          DRFWhileAlive(sender);
          activeID = -1;
          return;
        }
        break;
    }
    // Reached when the id has no reset delegate or no case at all.
    sender.ActiveAgent.Reset(sender);
    activeID = -1;
    activeStringParameter = string.Empty;
    activeFloatParameter = 0.0F;
  }

  /// <summary>
  /// Binds, replaces or, given null, clears the init delegate for one id. For ids outside the
  /// action and decorator sets served by TickAgent, such as 0 or 14, it returns false and changes
  /// nothing.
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
  /// Uses the same id table as SetInitForward, here for tick delegates. A null delegate makes
  /// TickAgent fall back to sender.ActiveAgent.Tick for that id.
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
  /// Uses the same id table for reset delegates, which ResetAgent consults.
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
  /// Pairs each handler id with a name and passes the pair to the base ReflectForwards overload; a
  /// null target binds nothing. The ids here must match the cases of TickAgent, ResetAgent and the
  /// three Set methods, so changing an id means changing it in all of them.
  /// </summary>
  public override void ReflectForwards(object target) {
    if (target != null) {
      ReflectForwards(target, 11, "StopAction");
      ReflectForwards(target, 10, "StartAnimationAction");
      ReflectForwards(target, 12, "WaitAction");
      ReflectForwards(target, 13, "WalkRandomDirAction");
      ReflectForwards(target, 6, "LookAtTargetAction");
      ReflectForwards(target, 4, "DieEffectAction");
      ReflectForwards(target, 7, "NotifyDeathAction");
      ReflectForwards(target, 1, "AdjustExperienceAction");
      ReflectForwards(target, 3, "DestroyAction");
      ReflectForwards(target, 8, "SeekTargetAction");
      ReflectForwards(target, 2, "AttackAction");
      ReflectForwards(target, 5, "EvadeTargetAction");
      ReflectForwards(target, 9, "SendMessageAction");
      ReflectForwards(target, 15, "DurationDecorator");
      ReflectForwards(target, 24, "WhileTargetNotInRangeDecorator");
      ReflectForwards(target, 21, "WhileTargetInRangeDecorator");
      ReflectForwards(target, 17, "WhileHealthDecorator");
      ReflectForwards(target, 20, "WhileNotHealthDecorator");
      ReflectForwards(target, 19, "WhileNotCreativeDecorator");
      ReflectForwards(target, 23, "WhileTargetIsPlayerDecorator");
      ReflectForwards(target, 18, "WhileNotAngryDecorator");
      ReflectForwards(target, 22, "WhileTargetIsMobDecorator");
      ReflectForwards(target, 16, "WhileAliveDecorator");
    }
  }

  /// <summary>
  /// Root sequence: first Tick18, then Tick17, one child per tick. A Success from the first child
  /// only advances idx0 and reports Running, so the second child starts on the next Tick; any
  /// Failure resets the whole root and fails. Example: on tick 1 Tick18 succeeds, idx0 becomes 1
  /// and Running is returned; on tick 2 Tick17 succeeds, idx0 becomes 2, Reset0 runs and Success is
  /// returned.
  /// </summary>
  private BehaveResult Tick0(Tree sender) {
    // Marks the node as entered so that Reset0 will actually clear it.
    rst0 = true;
    SetActiveComponent(0);
    switch (idx0) {
      case 0: {
          BehaveResult r0 = (BehaveResult) (BehaveResult) Tick18(sender);
          switch (r0) {
            case BehaveResult.Success: {
                idx0++;
                if (idx0 >= 2) {
                  Reset0(sender);
                  return (BehaveResult) BehaveResult.Success;
                }
                return (BehaveResult) BehaveResult.Running;
              }
            case BehaveResult.Failure: {
                Reset0(sender);
                return (BehaveResult) BehaveResult.Failure;
              }
            default: {
                return (BehaveResult) BehaveResult.Running;
              }
          }
        }
      case 1: {
          BehaveResult r0 = (BehaveResult) (BehaveResult) Tick17(sender);
          switch (r0) {
            case BehaveResult.Success: {
                idx0++;
                if (idx0 >= 2) {
                  Reset0(sender);
                  return (BehaveResult) BehaveResult.Success;
                }
                return (BehaveResult) BehaveResult.Running;
              }
            case BehaveResult.Failure: {
                Reset0(sender);
                return (BehaveResult) BehaveResult.Failure;
              }
            default: {
                return (BehaveResult) BehaveResult.Running;
              }
          }
        }
      // Guard for an index past the last child: the node resets and reports Success.
      default: {
          Reset0(sender);
          return (BehaveResult) BehaveResult.Success;
        }
    }
  }

  /// <summary>
  /// Clears the root's index and both children; it does nothing if Tick0 has not run since the last
  /// reset.
  /// </summary>
  private void Reset0(Tree sender) {
    if (!rst0) {
      return;
    }
    idx0 = 0;
    Reset18(sender);
    Reset17(sender);
    // Cleared last, after the children, so a repeated call stops at the guard.
    rst0 = false;
  }

  /// <summary>
  /// Sequence under decorator id 16: Tick2 first, then Tick16 on a later tick. It follows the same
  /// rules as Tick0: one child per tick, and a Failure resets the node and fails.
  /// </summary>
  private BehaveResult Tick1(Tree sender) {
    rst1 = true;
    SetActiveComponent(1);
    switch (idx1) {
      case 0: {
          BehaveResult r0 = (BehaveResult) (BehaveResult) Tick2(sender);
          switch (r0) {
            case BehaveResult.Success: {
                idx1++;
                if (idx1 >= 2) {
                  Reset1(sender);
                  return (BehaveResult) BehaveResult.Success;
                }
                return (BehaveResult) BehaveResult.Running;
              }
            case BehaveResult.Failure: {
                Reset1(sender);
                return (BehaveResult) BehaveResult.Failure;
              }
            default: {
                return (BehaveResult) BehaveResult.Running;
              }
          }
        }
      case 1: {
          BehaveResult r0 = (BehaveResult) (BehaveResult) Tick16(sender);
          switch (r0) {
            case BehaveResult.Success: {
                idx1++;
                if (idx1 >= 2) {
                  Reset1(sender);
                  return (BehaveResult) BehaveResult.Success;
                }
                return (BehaveResult) BehaveResult.Running;
              }
            case BehaveResult.Failure: {
                Reset1(sender);
                return (BehaveResult) BehaveResult.Failure;
              }
            default: {
                return (BehaveResult) BehaveResult.Running;
              }
          }
        }
      default: {
          Reset1(sender);
          return (BehaveResult) BehaveResult.Success;
        }
    }
  }

  /// <summary>
  /// Resets the index and children 2 and 16; it does nothing when Tick1 has not run since its last
  /// reset.
  /// </summary>
  private void Reset1(Tree sender) {
    if (!rst1) {
      return;
    }
    idx1 = 0;
    Reset2(sender);
    Reset16(sender);
    rst1 = false;
  }

  /// <summary>
  /// Decorator node for id 19 wrapping sequence Tick3, where the decorator's own result chooses the
  /// path. Success ticks the child and passes on the child's final result. Failure resets the node
  /// and reports Success, so the enclosing sequence moves on instead of failing. Any other result
  /// still ticks the child but always reports Running, restarting only the child when it ends.
  /// </summary>
  private BehaveResult Tick2(Tree sender) {
    rst2 = true;
    SetActiveComponent(2);
    BehaveResult r0 = (BehaveResult) sender.TickAgent(19, init2, sender,
      string.Empty, 0.0F);
    // Recorded on sender after the handler has returned, whatever its result.
    sender.LastTickedDecorator = 19;
    switch (r0) {
      case BehaveResult.Success: {
          switch ((BehaveResult) Tick3(sender)) {
            case BehaveResult.Success: {
                Reset2(sender);
                return (BehaveResult) BehaveResult.Success;
              }
            case BehaveResult.Failure: {
                Reset2(sender);
                return (BehaveResult) BehaveResult.Failure;
              }
            // Child still running: later calls pass init false, so the decorator's init delegate
            // is not run again while the child continues.
            default: {
                init2 = false;
                return (BehaveResult) BehaveResult.Running;
              }
          }
        }
      // A decorator Failure becomes Success for the parent.
      case BehaveResult.Failure: {
          Reset2(sender);
          return (BehaveResult) BehaveResult.Success;
        }
      // Decorator still running: the child is ticked every pass. When the child ends, only Reset3
      // runs, so the child starts over next tick while the decorator keeps its state and init
      // stays false.
      default: {
          switch ((BehaveResult) Tick3(sender)) {
            case BehaveResult.Success: {
                Reset3(sender);
                break;
              }
            case BehaveResult.Failure: {
                Reset3(sender);
                break;
              }
          }
          init2 = false;
          return (BehaveResult) BehaveResult.Running;
        }
    }
  }

  /// <summary>
  /// Sets init2 back to true, resets handler 19 through sender.ResetAgent, then resets the child
  /// subtree.
  /// </summary>
  private void Reset2(Tree sender) {
    if (!rst2) {
      return;
    }
    init2 = true;
    sender.ResetAgent(19, sender, string.Empty, 0.0F);
    Reset3(sender);
    rst2 = false;
  }

  /// <summary>
  /// Sequence of Tick4 then Tick14. Unlike the other sequences, a Success from a child that is not
  /// the last makes Tick3 call itself at once, so the next child is ticked in the same pass.
  /// Example: Tick4 succeeds and idx3 becomes 1, so Tick3 recurses and Tick14 runs now. If Tick14
  /// succeeds, idx3 becomes 2 and the node resets with Success.
  /// </summary>
  private BehaveResult Tick3(Tree sender) {
    rst3 = true;
    SetActiveComponent(3);
    switch (idx3) {
      case 0: {
          BehaveResult r0 = (BehaveResult) (BehaveResult) Tick4(sender);
          switch (r0) {
            case BehaveResult.Success: {
                idx3++;
                if (idx3 >= 2) {
                  Reset3(sender);
                  return (BehaveResult) BehaveResult.Success;
                }
                // idx3 - 1 is the child that just succeeded; both cases recurse into Tick3 to tick
                // the child at the new index.
                switch (idx3 - 1) {
                  case 0: {
                      return Tick3(sender);
                    }
                  case 1: {
                      return Tick3(sender);
                    }
                }
                return (BehaveResult) BehaveResult.Running;
              }
            case BehaveResult.Failure: {
                Reset3(sender);
                return (BehaveResult) BehaveResult.Failure;
              }
            default: {
                return (BehaveResult) BehaveResult.Running;
              }
          }
        }
      case 1: {
          BehaveResult r0 = (BehaveResult) (BehaveResult) Tick14(sender);
          switch (r0) {
            case BehaveResult.Success: {
                idx3++;
                if (idx3 >= 2) {
                  Reset3(sender);
                  return (BehaveResult) BehaveResult.Success;
                }
                switch (idx3 - 1) {
                  case 0: {
                      return Tick3(sender);
                    }
                  case 1: {
                      return Tick3(sender);
                    }
                }
                return (BehaveResult) BehaveResult.Running;
              }
            case BehaveResult.Failure: {
                Reset3(sender);
                return (BehaveResult) BehaveResult.Failure;
              }
            default: {
                return (BehaveResult) BehaveResult.Running;
              }
          }
        }
      default: {
          Reset3(sender);
          return (BehaveResult) BehaveResult.Success;
        }
    }
  }

  /// <summary>
  /// Clears idx3 and resets both decorator children.
  /// </summary>
  private void Reset3(Tree sender) {
    if (!rst3) {
      return;
    }
    idx3 = 0;
    Reset4(sender);
    Reset14(sender);
    rst3 = false;
  }

  /// <summary>
  /// Decorator node for id 23 around sequence Tick5, with the same result mapping as Tick2. A
  /// decorator Failure becomes Success, a decorator Success passes on the child's final result, and
  /// anything else keeps the node Running and restarts only Tick5 when it ends.
  /// </summary>
  private BehaveResult Tick4(Tree sender) {
    rst4 = true;
    SetActiveComponent(4);
    BehaveResult r0 = (BehaveResult) sender.TickAgent(23, init4, sender,
      string.Empty, 0.0F);
    sender.LastTickedDecorator = 23;
    switch (r0) {
      case BehaveResult.Success: {
          switch ((BehaveResult) Tick5(sender)) {
            case BehaveResult.Success: {
                Reset4(sender);
                return (BehaveResult) BehaveResult.Success;
              }
            case BehaveResult.Failure: {
                Reset4(sender);
                return (BehaveResult) BehaveResult.Failure;
              }
            default: {
                init4 = false;
                return (BehaveResult) BehaveResult.Running;
              }
          }
        }
      case BehaveResult.Failure: {
          Reset4(sender);
          return (BehaveResult) BehaveResult.Success;
        }
      default: {
          switch ((BehaveResult) Tick5(sender)) {
            case BehaveResult.Success: {
                Reset5(sender);
                break;
              }
            case BehaveResult.Failure: {
                Reset5(sender);
                break;
              }
          }
          init4 = false;
          return (BehaveResult) BehaveResult.Running;
        }
    }
  }

  /// <summary>
  /// Restores init4, resets handler 23 through sender, then resets Tick5's state.
  /// </summary>
  private void Reset4(Tree sender) {
    if (!rst4) {
      return;
    }
    init4 = true;
    sender.ResetAgent(23, sender, string.Empty, 0.0F);
    Reset5(sender);
    rst4 = false;
  }

  /// <summary>
  /// Three-step sequence, one child per tick: decorator node Tick6, action node Tick12, then
  /// reference node Tick13. Example: a Tick6 Success gives idx5 = 1 and Running, a Tick12 Success
  /// gives idx5 = 2 and Running, and a Tick13 Success gives idx5 = 3. That reaches the limit, so
  /// Reset5 runs and Success is returned on the third tick at the earliest.
  /// </summary>
  private BehaveResult Tick5(Tree sender) {
    rst5 = true;
    SetActiveComponent(5);
    switch (idx5) {
      case 0: {
          BehaveResult r0 = (BehaveResult) (BehaveResult) Tick6(sender);
          switch (r0) {
            case BehaveResult.Success: {
                idx5++;
                // The limit 3 equals the number of children; adding a child needs a new case and a
                // new limit in every branch.
                if (idx5 >= 3) {
                  Reset5(sender);
                  return (BehaveResult) BehaveResult.Success;
                }
                return (BehaveResult) BehaveResult.Running;
              }
            case BehaveResult.Failure: {
                Reset5(sender);
                return (BehaveResult) BehaveResult.Failure;
              }
            default: {
                return (BehaveResult) BehaveResult.Running;
              }
          }
        }
      case 1: {
          BehaveResult r0 = (BehaveResult) (BehaveResult) Tick12(sender);
          switch (r0) {
            case BehaveResult.Success: {
                idx5++;
                if (idx5 >= 3) {
                  Reset5(sender);
                  return (BehaveResult) BehaveResult.Success;
                }
                return (BehaveResult) BehaveResult.Running;
              }
            case BehaveResult.Failure: {
                Reset5(sender);
                return (BehaveResult) BehaveResult.Failure;
              }
            default: {
                return (BehaveResult) BehaveResult.Running;
              }
          }
        }
      case 2: {
          BehaveResult r0 = (BehaveResult) (BehaveResult) Tick13(sender);
          switch (r0) {
            case BehaveResult.Success: {
                idx5++;
                if (idx5 >= 3) {
                  Reset5(sender);
                  return (BehaveResult) BehaveResult.Success;
                }
                return (BehaveResult) BehaveResult.Running;
              }
            case BehaveResult.Failure: {
                Reset5(sender);
                return (BehaveResult) BehaveResult.Failure;
              }
            default: {
                return (BehaveResult) BehaveResult.Running;
              }
          }
        }
      default: {
          Reset5(sender);
          return (BehaveResult) BehaveResult.Success;
        }
    }
  }

  /// <summary>
  /// Clears idx5 and the state of the three children; each child reset is guarded by that child's
  /// own rst flag.
  /// </summary>
  private void Reset5(Tree sender) {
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
  /// Decorator node for id 18 around sequence Tick7, with the same result mapping as Tick2.
  /// </summary>
  private BehaveResult Tick6(Tree sender) {
    rst6 = true;
    SetActiveComponent(6);
    BehaveResult r0 = (BehaveResult) sender.TickAgent(18, init6, sender,
      string.Empty, 0.0F);
    sender.LastTickedDecorator = 18;
    switch (r0) {
      case BehaveResult.Success: {
          switch ((BehaveResult) Tick7(sender)) {
            case BehaveResult.Success: {
                Reset6(sender);
                return (BehaveResult) BehaveResult.Success;
              }
            case BehaveResult.Failure: {
                Reset6(sender);
                return (BehaveResult) BehaveResult.Failure;
              }
            default: {
                init6 = false;
                return (BehaveResult) BehaveResult.Running;
              }
          }
        }
      case BehaveResult.Failure: {
          Reset6(sender);
          return (BehaveResult) BehaveResult.Success;
        }
      default: {
          switch ((BehaveResult) Tick7(sender)) {
            case BehaveResult.Success: {
                Reset7(sender);
                break;
              }
            case BehaveResult.Failure: {
                Reset7(sender);
                break;
              }
          }
          init6 = false;
          return (BehaveResult) BehaveResult.Running;
        }
    }
  }

  /// <summary>
  /// Restores init6, resets handler 18 through sender, then resets Tick7's state.
  /// </summary>
  private void Reset6(Tree sender) {
    if (!rst6) {
      return;
    }
    init6 = true;
    sender.ResetAgent(18, sender, string.Empty, 0.0F);
    Reset7(sender);
    rst6 = false;
  }

  /// <summary>
  /// Sequence of decorator nodes Tick8 then Tick10, advancing one child per tick; a Failure from
  /// either resets both and fails.
  /// </summary>
  private BehaveResult Tick7(Tree sender) {
    rst7 = true;
    SetActiveComponent(7);
    switch (idx7) {
      case 0: {
          BehaveResult r0 = (BehaveResult) (BehaveResult) Tick8(sender);
          switch (r0) {
            case BehaveResult.Success: {
                idx7++;
                if (idx7 >= 2) {
                  Reset7(sender);
                  return (BehaveResult) BehaveResult.Success;
                }
                return (BehaveResult) BehaveResult.Running;
              }
            case BehaveResult.Failure: {
                Reset7(sender);
                return (BehaveResult) BehaveResult.Failure;
              }
            default: {
                return (BehaveResult) BehaveResult.Running;
              }
          }
        }
      case 1: {
          BehaveResult r0 = (BehaveResult) (BehaveResult) Tick10(sender);
          switch (r0) {
            case BehaveResult.Success: {
                idx7++;
                if (idx7 >= 2) {
                  Reset7(sender);
                  return (BehaveResult) BehaveResult.Success;
                }
                return (BehaveResult) BehaveResult.Running;
              }
            case BehaveResult.Failure: {
                Reset7(sender);
                return (BehaveResult) BehaveResult.Failure;
              }
            default: {
                return (BehaveResult) BehaveResult.Running;
              }
          }
        }
      default: {
          Reset7(sender);
          return (BehaveResult) BehaveResult.Success;
        }
    }
  }

  /// <summary>
  /// Clears idx7 and resets both decorator children.
  /// </summary>
  private void Reset7(Tree sender) {
    if (!rst7) {
      return;
    }
    idx7 = 0;
    Reset8(sender);
    Reset10(sender);
    rst7 = false;
  }

  /// <summary>
  /// Decorator node for id 24 around reference node Tick9, with the Tick2 result mapping. It passes
  /// 3.0F as the float parameter, which the handler reads through ActiveFloatParameter.
  /// </summary>
  private BehaveResult Tick8(Tree sender) {
    rst8 = true;
    SetActiveComponent(8);
    BehaveResult r0 = (BehaveResult) sender.TickAgent(24, init8, sender,
      string.Empty, 3.0F);
    sender.LastTickedDecorator = 24;
    switch (r0) {
      case BehaveResult.Success: {
          switch ((BehaveResult) Tick9(sender)) {
            case BehaveResult.Success: {
                Reset8(sender);
                return (BehaveResult) BehaveResult.Success;
              }
            case BehaveResult.Failure: {
                Reset8(sender);
                return (BehaveResult) BehaveResult.Failure;
              }
            default: {
                init8 = false;
                return (BehaveResult) BehaveResult.Running;
              }
          }
        }
      case BehaveResult.Failure: {
          Reset8(sender);
          return (BehaveResult) BehaveResult.Success;
        }
      default: {
          switch ((BehaveResult) Tick9(sender)) {
            case BehaveResult.Success: {
                Reset9(sender);
                break;
              }
            case BehaveResult.Failure: {
                Reset9(sender);
                break;
              }
          }
          init8 = false;
          return (BehaveResult) BehaveResult.Running;
        }
    }
  }

  /// <summary>
  /// Handler 24 is reset with the same parameters it was ticked with.
  /// </summary>
  private void Reset8(Tree sender) {
    if (!rst8) {
      return;
    }
    init8 = true;
    sender.ResetAgent(24, sender, string.Empty, 3.0F);
    Reset9(sender);
    rst8 = false;
  }

  /// <summary>
  /// Reference node for ref9. It ticks the subtree with the sender's active agent and data, and
  /// resets it after Success or Failure so its next use starts fresh; Running leaves the subtree as
  /// it is for the next tick.
  /// </summary>
  private BehaveResult Tick9(Tree sender) {
    rst9 = true;
    SetActiveComponent(9);
    // Agent and data come from sender, so the subtree receives whatever the sender holds during
    // this walk.
    BehaveResult r0 = ref9.Tick(sender.ActiveAgent, sender,
      sender.ActiveData);
    switch (r0) {
      case BehaveResult.Success: {
          Reset9(sender);
          return (BehaveResult) BehaveResult.Success;
        }
      case BehaveResult.Failure: {
          Reset9(sender);
          return (BehaveResult) BehaveResult.Failure;
        }
      default: {
          return (BehaveResult) BehaveResult.Running;
        }
    }
  }

  /// <summary>
  /// Resets ref9 only if Tick9 ran since the last reset.
  /// </summary>
  private void Reset9(Tree sender) {
    if (!rst9) {
      return;
    }
    ref9.Reset(sender.ActiveAgent, sender, sender.ActiveData);
    rst9 = false;
  }

  /// <summary>
  /// Decorator node for id 21 around reference node Tick11. It also passes 3.0F as the float
  /// parameter and uses the same mapping as Tick8.
  /// </summary>
  private BehaveResult Tick10(Tree sender) {
    rst10 = true;
    SetActiveComponent(10);
    BehaveResult r0 = (BehaveResult) sender.TickAgent(21, init10, sender,
      string.Empty, 3.0F);
    sender.LastTickedDecorator = 21;
    switch (r0) {
      case BehaveResult.Success: {
          switch ((BehaveResult) Tick11(sender)) {
            case BehaveResult.Success: {
                Reset10(sender);
                return (BehaveResult) BehaveResult.Success;
              }
            case BehaveResult.Failure: {
                Reset10(sender);
                return (BehaveResult) BehaveResult.Failure;
              }
            default: {
                init10 = false;
                return (BehaveResult) BehaveResult.Running;
              }
          }
        }
      case BehaveResult.Failure: {
          Reset10(sender);
          return (BehaveResult) BehaveResult.Success;
        }
      default: {
          switch ((BehaveResult) Tick11(sender)) {
            case BehaveResult.Success: {
                Reset11(sender);
                break;
              }
            case BehaveResult.Failure: {
                Reset11(sender);
                break;
              }
          }
          init10 = false;
          return (BehaveResult) BehaveResult.Running;
        }
    }
  }

  /// <summary>
  /// Restores init10, resets handler 21 with the same 3.0F parameter, then resets ref11 through
  /// Reset11.
  /// </summary>
  private void Reset10(Tree sender) {
    if (!rst10) {
      return;
    }
    init10 = true;
    sender.ResetAgent(21, sender, string.Empty, 3.0F);
    Reset11(sender);
    rst10 = false;
  }

  /// <summary>
  /// Reference node for ref11; same pattern as Tick9.
  /// </summary>
  private BehaveResult Tick11(Tree sender) {
    rst11 = true;
    SetActiveComponent(11);
    BehaveResult r0 = ref11.Tick(sender.ActiveAgent, sender,
      sender.ActiveData);
    switch (r0) {
      case BehaveResult.Success: {
          Reset11(sender);
          return (BehaveResult) BehaveResult.Success;
        }
      case BehaveResult.Failure: {
          Reset11(sender);
          return (BehaveResult) BehaveResult.Failure;
        }
      default: {
          return (BehaveResult) BehaveResult.Running;
        }
    }
  }

  /// <summary>
  /// Resets ref11 only if Tick11 ran since the last reset.
  /// </summary>
  private void Reset11(Tree sender) {
    if (!rst11) {
      return;
    }
    ref11.Reset(sender.ActiveAgent, sender, sender.ActiveData);
    rst11 = false;
  }

  /// <summary>
  /// Action node serving handler id 9 with the string parameter "ChangeNameColor", which the
  /// handler reads through ActiveStringParameter during the call. Success and Failure reset the
  /// node and are passed on; any other result is reported as Running.
  /// </summary>
  private BehaveResult Tick12(Tree sender) {
    rst12 = true;
    SetActiveComponent(12);
    BehaveResult r0 = (BehaveResult) sender.TickAgent(9, init12, sender,
      "ChangeNameColor", 0.0F);
    sender.LastTickedAction = 9;
    // init12 stays true after a finished run and becomes false only while the action is Running,
    // so the init delegate runs on the first tick of each new run. Example: Running then Success
    // leaves init12 false, then true again.
    init12 = r0 != BehaveResult.Running;
    if (r0 == BehaveResult.Success) {
      Reset12(sender);
      return (BehaveResult) BehaveResult.Success;
    }
    if (r0 == BehaveResult.Failure) {
      Reset12(sender);
      return (BehaveResult) BehaveResult.Failure;
    }
    return (BehaveResult) BehaveResult.Running;
  }

  private void Reset12(Tree sender) {
    if (!rst12) {
      return;
    }
    init12 = true;
    // The reset uses the same id and string parameter as the tick.
    sender.ResetAgent(9, sender, "ChangeNameColor", 0.0F);
    rst12 = false;
  }

  /// <summary>
  /// Reference node for ref13, the last step of sequence Tick5.
  /// </summary>
  private BehaveResult Tick13(Tree sender) {
    rst13 = true;
    SetActiveComponent(13);
    BehaveResult r0 = ref13.Tick(sender.ActiveAgent, sender,
      sender.ActiveData);
    switch (r0) {
      case BehaveResult.Success: {
          Reset13(sender);
          return (BehaveResult) BehaveResult.Success;
        }
      case BehaveResult.Failure: {
          Reset13(sender);
          return (BehaveResult) BehaveResult.Failure;
        }
      default: {
          return (BehaveResult) BehaveResult.Running;
        }
    }
  }

  /// <summary>
  /// Resets ref13 only if Tick13 ran since the last reset.
  /// </summary>
  private void Reset13(Tree sender) {
    if (!rst13) {
      return;
    }
    ref13.Reset(sender.ActiveAgent, sender, sender.ActiveData);
    rst13 = false;
  }

  /// <summary>
  /// Decorator node for id 22 around reference node Tick15. It is the second child of sequence
  /// Tick3 and uses the same mapping as Tick2.
  /// </summary>
  private BehaveResult Tick14(Tree sender) {
    rst14 = true;
    SetActiveComponent(14);
    BehaveResult r0 = (BehaveResult) sender.TickAgent(22, init14, sender,
      string.Empty, 0.0F);
    sender.LastTickedDecorator = 22;
    switch (r0) {
      case BehaveResult.Success: {
          switch ((BehaveResult) Tick15(sender)) {
            case BehaveResult.Success: {
                Reset14(sender);
                return (BehaveResult) BehaveResult.Success;
              }
            case BehaveResult.Failure: {
                Reset14(sender);
                return (BehaveResult) BehaveResult.Failure;
              }
            default: {
                init14 = false;
                return (BehaveResult) BehaveResult.Running;
              }
          }
        }
      case BehaveResult.Failure: {
          Reset14(sender);
          return (BehaveResult) BehaveResult.Success;
        }
      default: {
          switch ((BehaveResult) Tick15(sender)) {
            case BehaveResult.Success: {
                Reset15(sender);
                break;
              }
            case BehaveResult.Failure: {
                Reset15(sender);
                break;
              }
          }
          init14 = false;
          return (BehaveResult) BehaveResult.Running;
        }
    }
  }

  /// <summary>
  /// Restores init14, resets handler 22 through sender, then resets ref15 through Reset15.
  /// </summary>
  private void Reset14(Tree sender) {
    if (!rst14) {
      return;
    }
    init14 = true;
    sender.ResetAgent(22, sender, string.Empty, 0.0F);
    Reset15(sender);
    rst14 = false;
  }

  /// <summary>
  /// Reference node for ref15. It has its own BTBehaviourLibraryNPCT0 instance, separate from
  /// ref13, so the running state of the two nodes does not mix.
  /// </summary>
  private BehaveResult Tick15(Tree sender) {
    rst15 = true;
    SetActiveComponent(15);
    BehaveResult r0 = ref15.Tick(sender.ActiveAgent, sender,
      sender.ActiveData);
    switch (r0) {
      case BehaveResult.Success: {
          Reset15(sender);
          return (BehaveResult) BehaveResult.Success;
        }
      case BehaveResult.Failure: {
          Reset15(sender);
          return (BehaveResult) BehaveResult.Failure;
        }
      default: {
          return (BehaveResult) BehaveResult.Running;
        }
    }
  }

  /// <summary>
  /// Resets ref15 only if Tick15 ran since the last reset.
  /// </summary>
  private void Reset15(Tree sender) {
    if (!rst15) {
      return;
    }
    ref15.Reset(sender.ActiveAgent, sender, sender.ActiveData);
    rst15 = false;
  }

  /// <summary>
  /// Reference node for ref16, the second child of sequence Tick1; it is ticked only after Tick2
  /// has succeeded.
  /// </summary>
  private BehaveResult Tick16(Tree sender) {
    rst16 = true;
    SetActiveComponent(16);
    BehaveResult r0 = ref16.Tick(sender.ActiveAgent, sender,
      sender.ActiveData);
    switch (r0) {
      case BehaveResult.Success: {
          Reset16(sender);
          return (BehaveResult) BehaveResult.Success;
        }
      case BehaveResult.Failure: {
          Reset16(sender);
          return (BehaveResult) BehaveResult.Failure;
        }
      default: {
          return (BehaveResult) BehaveResult.Running;
        }
    }
  }

  /// <summary>
  /// Resets ref16 only if Tick16 ran since the last reset.
  /// </summary>
  private void Reset16(Tree sender) {
    if (!rst16) {
      return;
    }
    ref16.Reset(sender.ActiveAgent, sender, sender.ActiveData);
    rst16 = false;
  }

  /// <summary>
  /// Reference node for ref17, the second child of the root. It runs on the tick after Tick18
  /// succeeds, including when decorator 16 fails, since that failure is reported upward as Success.
  /// </summary>
  private BehaveResult Tick17(Tree sender) {
    rst17 = true;
    SetActiveComponent(17);
    BehaveResult r0 = ref17.Tick(sender.ActiveAgent, sender,
      sender.ActiveData);
    switch (r0) {
      case BehaveResult.Success: {
          Reset17(sender);
          return (BehaveResult) BehaveResult.Success;
        }
      case BehaveResult.Failure: {
          Reset17(sender);
          return (BehaveResult) BehaveResult.Failure;
        }
      default: {
          return (BehaveResult) BehaveResult.Running;
        }
    }
  }

  /// <summary>
  /// Resets ref17 only if Tick17 ran since the last reset.
  /// </summary>
  private void Reset17(Tree sender) {
    if (!rst17) {
      return;
    }
    ref17.Reset(sender.ActiveAgent, sender, sender.ActiveData);
    rst17 = false;
  }

  /// <summary>
  /// Outermost decorator node, id 16, around sequence Tick1, with the same mapping as Tick2.
  /// Because a Failure from handler 16 becomes Success, the root moves on to Tick17 next tick
  /// without Tick1 having been ticked in that pass.
  /// </summary>
  private BehaveResult Tick18(Tree sender) {
    rst18 = true;
    SetActiveComponent(18);
    BehaveResult r0 = (BehaveResult) sender.TickAgent(16, init18, sender,
      string.Empty, 0.0F);
    sender.LastTickedDecorator = 16;
    switch (r0) {
      case BehaveResult.Success: {
          switch ((BehaveResult) Tick1(sender)) {
            case BehaveResult.Success: {
                Reset18(sender);
                return (BehaveResult) BehaveResult.Success;
              }
            case BehaveResult.Failure: {
                Reset18(sender);
                return (BehaveResult) BehaveResult.Failure;
              }
            default: {
                init18 = false;
                return (BehaveResult) BehaveResult.Running;
              }
          }
        }
      case BehaveResult.Failure: {
          Reset18(sender);
          return (BehaveResult) BehaveResult.Success;
        }
      default: {
          switch ((BehaveResult) Tick1(sender)) {
            case BehaveResult.Success: {
                Reset1(sender);
                break;
              }
            case BehaveResult.Failure: {
                Reset1(sender);
                break;
              }
          }
          init18 = false;
          return (BehaveResult) BehaveResult.Running;
        }
    }
  }

  /// <summary>
  /// Restores init18, resets handler 16 through sender, then resets sequence Tick1 and everything
  /// below it.
  /// </summary>
  private void Reset18(Tree sender) {
    if (!rst18) {
      return;
    }
    init18 = true;
    sender.ResetAgent(16, sender, string.Empty, 0.0F);
    Reset1(sender);
    rst18 = false;
  }
}
