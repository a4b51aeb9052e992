/*
 * Runs a fixed behaviour tree, reported under the name MOB/WormChase, as a chain of numbered
 * Tick/Reset method pairs. Tick0 runs two branches in sequence: a movement branch (Tick1: play the
 * crawl animation, then seek a target) and an attack branch (Tick4: stop, pick one of two attack
 * animations, attack, then wait). Each leaf calls sender.TickAgent, which dispatches by action id
 * to a registered forward delegate, to the BABehaviourLibrary_BehaviourImpl agent's typed
 * Init/Tick/Reset methods, or to the agent's generic Tick. Progress survives between ticks in
 * three kinds of field: the idx fields (which child a sequence or selector is on), the init flags
 * (whether a leaf's next call is its first) and the rst flags (whether a node was ticked since its
 * last reset). Tick is the entry point: it exposes agent and data for one pass and holds back any
 * Reset requested mid-pass until the pass ends.
 */
using System;
using Behave.Runtime;
using Behave.Debugger;

public class BTBehaviourLibraryT38 : Tree {
  /// <summary>
  /// Core.Init runs first, and the tree is registered with the debugger before Init(agent).
  /// m_DidRegisterDebug is set so that SetActiveComponent pushes debugger updates. When
  /// reflectAgent is true, ReflectForwards looks up forward handlers on the agent for all five
  /// action names.
  /// </summary>
  internal BTBehaviourLibraryT38(IAgent agent, bool reflectAgent) {
    Core.Init();
    Debugging.Register(this, agent);
    m_DidRegisterDebug = true;
    Init(agent);
    if (reflectAgent) {
      ReflectForwards(agent);
    }
  }
  /// <summary>
  /// Agents passed as plain IAgent have their forward handlers reflected. Without a forward,
  /// TickAgent falls back to the agent's own generic Tick unless the agent is a
  /// BABehaviourLibrary_BehaviourImpl.
  /// </summary>
  internal BTBehaviourLibraryT38(IAgent agent)
        : this(agent, true) {
  }
  /// <summary>
  /// C# overload resolution picks this constructor for BABehaviourLibrary_BehaviourImpl arguments.
  /// No reflection is done because, when no forward is set, TickAgent and ResetAgent already call
  /// that type's typed Init/Tick/Reset methods.
  /// </summary>
  internal BTBehaviourLibraryT38(BABehaviourLibrary_BehaviourImpl agent)
        : this(agent, false) {
  }
  /// <summary>
  /// Index of the node currently being entered (0 to 10, matching the TickN methods), or -1 before
  /// the first tick; it is changed only through SetActiveComponent.
  /// </summary>
  private int activeComponent = -1;
  /// <summary>
  /// Action id of the TickAgent or ResetAgent call in progress; it is put back to -1 when that call
  /// finishes.
  /// </summary>
  private int activeID = -1;
  /// <summary>
  /// Leaf parameters such as "crawl" or 3f are stored here at the start of TickAgent and
  /// ResetAgent, so the agent can read them through ActiveStringParameter and ActiveFloatParameter
  /// during the call.
  /// </summary>
  private string activeStringParameter = String.Empty;
  /// <summary>
  /// Agent and data passed to Tick or Reset; callees see them during the pass, and they are set to
  /// null afterward.
  /// </summary>
  private IAgent activeAgent;
  private object activeData;
  private BLBehaviourLibrary.ContextType activeContext =
      BLBehaviourLibrary.ContextType.Unknown;
  private Tree activeReferenceTree;
  private float activeFloatParameter;
  private float lastTickTime;
  private BLBehaviourLibrary.ActionType lastTickedAction =
      BLBehaviourLibrary.ActionType.Unknown;
  private int lastTicked;
  private BLBehaviourLibrary.DecoratorType lastTickedDecorator =
      BLBehaviourLibrary.DecoratorType.Unknown;
  /// <summary>
  /// tickActive is true only while Tick0 runs inside Tick. A Reset arriving then sets resetRequest
  /// instead of unwinding nodes under the running pass.
  /// </summary>
  private bool tickActive;
  private bool resetRequest;
  private bool init;
  /// <summary>
  /// Starts true; the breakpoint handling in each TickN clears Plugged on the sender.
  /// </summary>
  private bool m_Plugged = true;
  /// <summary>
  /// One flag per leaf or selector node (2, 3 and 5 to 10). True means the next call is a fresh
  /// entry: for a leaf, TickAgent runs the init step; for node 6, the child is chosen again. The
  /// flag is cleared while the node reports Running and is set again by its Reset.
  /// </summary>
  private bool init2 = true;
  private bool init3 = true;
  private bool init5 = true;
  private bool init6 = true;
  private bool init7 = true;
  private bool init8 = true;
  private bool init9 = true;
  private bool init10 = true;
  /// <summary>
  /// Stays false for the parameterless constructor, which skips debugger registration, so
  /// SetActiveComponent does not call Debugging.Update for such instances.
  /// </summary>
  private bool m_DidRegisterDebug = false;
  /// <summary>
  /// Forward delegates per action: AIF runs on an action's first tick, ATF on every tick and ARF on
  /// reset. A null entry makes TickAgent and ResetAgent fall back to the agent's own methods. They
  /// are filled by SetInitForward, SetTickForward and SetResetForward.
  /// </summary>
  private TickForward AIFStop;
  private TickForward ATFStop;
  private ResetForward ARFStop;
  private TickForward AIFWait;
  private TickForward ATFWait;
  private ResetForward ARFWait;
  private TickForward AIFStartAnimation;
  private TickForward ATFStartAnimation;
  private ResetForward ARFStartAnimation;
  private TickForward AIFSeekTarget;
  private TickForward ATFSeekTarget;
  private ResetForward ARFSeekTarget;
  private TickForward AIFAttack;
  private TickForward ATFAttack;
  private ResetForward ARFAttack;
  /// <summary>
  /// Only initializes Core: no agent, no debugger registration and no forwards, so
  /// m_DidRegisterDebug stays false.
  /// </summary>
  internal BTBehaviourLibraryT38() {
    Core.Init();
  }
  public override Type LibraryActions {
    get {
      return typeof(BLBehaviourLibrary.ActionType);
    }
  }
  /// <summary>
  /// The value is stored as a ContextType, and Reset sets it back to Unknown.
  /// </summary>
  public override int ActiveContext {
    set {
      activeContext = (BLBehaviourLibrary.ContextType)value;
    }
  }
  public override float Frequency {
    get {
      return 1.0f;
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
  /// This setter and LastTickedDecorator both write lastTicked, so lastTicked holds the numeric id
  /// of whichever was set last.
  /// </summary>
  public override int LastTickedAction {
    set {
      lastTickedAction = (BLBehaviourLibrary.ActionType)value;
      lastTicked = (int)lastTickedAction; }
  }
  public override int LastTickedDecorator {
    set {
      lastTickedDecorator = (BLBehaviourLibrary.DecoratorType)value;
      lastTicked = (int)lastTickedDecorator; }
  }
  public override string Name {
    get {
      return "MOB/WormChase";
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
  /// <summary>
  /// The finalizer removes this tree from the debugger when the instance is collected.
  /// </summary>
  ~BTBehaviourLibraryT38() {
    Debugging.Unregister(this);
  }
  public override byte[] AssetData {
    get {
      return BLBehaviourLibrary.TreeAssetData(38, this);
    }
  }
  public override bool Plugged {
    get {
      return m_Plugged;
    }
    set {
      m_Plugged = value;
    }
  }
  /// <summary>
  /// Records which node is being entered and clears activeReferenceTree, which is set nowhere else
  /// here. The debugger is told only when this instance registered itself.
  /// </summary>
  private void SetActiveComponent(int id) {
    activeComponent = id;
    activeReferenceTree = null;
    if (m_DidRegisterDebug) {
      Debugging.Update(this);
    }
  }

  /// <summary>
  /// Entry point for one evaluation pass. Agent and data are visible through ActiveAgent and
  /// ActiveData only while Tick0 runs. A Reset requested during the pass is carried out after it
  /// with the same agent, sender and data, so the returned result still comes from the pass that
  /// ran.
  /// </summary>
  public override BehaveResult Tick(IAgent agent, Tree sender, object data) {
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
  /// While a pass is running, the reset is only recorded and Tick performs it afterwards. Otherwise
  /// Reset0 unwinds every node ticked since its last reset, and the last-ticked and context markers
  /// return to Unknown.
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
    lastTickedAction = BLBehaviourLibrary.ActionType.Unknown;
    lastTickedDecorator = BLBehaviourLibrary.DecoratorType.Unknown;
    activeContext = BLBehaviourLibrary.ContextType.Unknown;
  }
  /// <summary>
  /// Dispatches one leaf action by id. On a first call (init true) the init step runs first: the
  /// AIF forward if set, else the typed Init method when the agent is a
  /// BABehaviourLibrary_BehaviourImpl. An init Failure skips the tick step. The tick step then
  /// prefers the ATF forward, then the typed Tick, then the agent's generic Tick. Example: Tick3
  /// passes SeekTargetAction, init true and 3f, so ActiveFloatParameter reads 3 during the call.
  /// </summary>
  public override BehaveResult TickAgent(int id,
                                         bool init,
                                         Tree sender,
                                         string stringParameter,
                                         float floatParameter) {
    BehaveResult status = BehaveResult.Success;
    activeID = id;
    this.init = init;
    activeStringParameter = stringParameter;
    activeFloatParameter = floatParameter;
    switch (id) {
    case (int)BLBehaviourLibrary.ActionType.StopAction:
      // With no AIF forward and an agent that is not a BABehaviourLibrary_BehaviourImpl, no init
      // step runs and the call goes straight to the tick step; the four cases below follow the
      // same pattern.
      if (init) {
        if (AIFStop != null) {
          if (AIFStop(sender) == BehaveResult.Failure) {
            status = BehaveResult.Failure;
            break;
          }
        } else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl &&
                  ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).
                  InitStopAction(sender) == BehaveResult.Failure) {
          status = BehaveResult.Failure;
          break;
        }
      }
      if (ATFStop != null) {
        status = ATFStop(sender);
      } else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
        status = ((BABehaviourLibrary_BehaviourImpl)
                  sender.ActiveAgent).TickStopAction(sender);
      } else {
        status = sender.ActiveAgent.Tick(sender);
      }
      break;
    case (int)BLBehaviourLibrary.ActionType.WaitAction:
      if (init) {
        if (AIFWait != null) {
          if (AIFWait(sender) == BehaveResult.Failure) {
            status = BehaveResult.Failure;
            break;
          }
        } else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl &&
                  ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).
                  InitWaitAction(sender) == BehaveResult.Failure) {
          status = BehaveResult.Failure;
          break;
        }
      }
      if (ATFWait != null) {
        status = ATFWait(sender);
      } else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
        status = ((BABehaviourLibrary_BehaviourImpl)
                  sender.ActiveAgent).TickWaitAction(sender);
      } else {
        status = sender.ActiveAgent.Tick(sender);
      }
      break;
    case (int)BLBehaviourLibrary.ActionType.StartAnimationAction:
      if (init) {
        if (AIFStartAnimation != null) {
          if (AIFStartAnimation(sender) == BehaveResult.Failure) {
            status = BehaveResult.Failure;
            break;
          }
        } else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl &&
                  ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).
                  InitStartAnimationAction(sender) == BehaveResult.Failure) {
          status = BehaveResult.Failure;
          break;
        }
      }
      if (ATFStartAnimation != null) {
        status = ATFStartAnimation(sender);
      } else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
        status = ((BABehaviourLibrary_BehaviourImpl)
                  sender.ActiveAgent).TickStartAnimationAction(sender);
      } else {
        status = sender.ActiveAgent.Tick(sender);
      }
      break;
    case (int)BLBehaviourLibrary.ActionType.SeekTargetAction:
      if (init) {
        if (AIFSeekTarget != null) {
          if (AIFSeekTarget(sender) == BehaveResult.Failure) {
            status = BehaveResult.Failure;
            break;
          }
        } else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl &&
                  ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).
                  InitSeekTargetAction(sender) == BehaveResult.Failure) {
          status = BehaveResult.Failure;
          break;
        }
      }
      if (ATFSeekTarget != null) {
        status = ATFSeekTarget(sender);
      } else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
        status = ((BABehaviourLibrary_BehaviourImpl)
                  sender.ActiveAgent).TickSeekTargetAction(sender);
      } else {
        status = sender.ActiveAgent.Tick(sender);
      }
      break;
    case (int)BLBehaviourLibrary.ActionType.AttackAction:
      if (init) {
        if (AIFAttack != null) {
          if (AIFAttack(sender) == BehaveResult.Failure) {
            status = BehaveResult.Failure;
            break;
          }
        } else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl &&
                  ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).
                  InitAttackAction(sender) == BehaveResult.Failure) {
          status = BehaveResult.Failure;
          break;
        }
      }
      if (ATFAttack != null) {
        status = ATFAttack(sender);
      } else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
        status = ((BABehaviourLibrary_BehaviourImpl)
                  sender.ActiveAgent).TickAttackAction(sender);
      } else {
        status = sender.ActiveAgent.Tick(sender);
      }
      break;
    // Ids outside the five actions are logged and fail without touching any agent.
    default:
      Resources.LogError("Tree evaluation error: Invalid ID: " + id);
      status = BehaveResult.Failure;
      break;
    }
    activeID = -1;
    activeStringParameter = string.Empty;
    activeFloatParameter = 0.0f;
    // Only ids that BLBehaviourLibrary treats as actions are looked up, by their enum name (for
    // example "AttackAction"). A debugger override for that name replaces the status computed
    // above, including an init Failure.
    if (BLBehaviourLibrary.IsAction(id)) {
      string name = ((BLBehaviourLibrary.ActionType)id).ToString();
      if (Debugging.HasOverride(sender, name)) {
        status = Debugging.GetOverride(sender, name);
      }
    }
    return status;
  }
  /// <summary>
  /// Resets one leaf action by id. A registered ARF forward handles the reset alone and returns
  /// early, after clearing only activeID. Otherwise a BABehaviourLibrary_BehaviourImpl agent gets
  /// its typed Reset method. Then the agent's generic Reset runs, for unknown ids as well, and the
  /// parameters are cleared.
  /// </summary>
  public override void ResetAgent(int id, Tree sender,
                                  string stringParameter,
                                  float floatParameter) {
    activeID = id;
    activeStringParameter = stringParameter;
    activeFloatParameter = floatParameter;
    switch (id) {
    case (int)BLBehaviourLibrary.ActionType.StopAction:
      if (ARFStop != null) {
        ARFStop(sender);
        activeID = -1;
        return;
      } else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
        ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetStopAction(
            sender);
      }
      break;
    case (int)BLBehaviourLibrary.ActionType.WaitAction:
      if (ARFWait != null) {
        ARFWait(sender);
        activeID = -1;
        return;
      } else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
        ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetWaitAction(
            sender);
      }
      break;
    case (int)BLBehaviourLibrary.ActionType.StartAnimationAction:
      if (ARFStartAnimation != null) {
        ARFStartAnimation(sender);
        activeID = -1;
        return;
      } else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
        ((BABehaviourLibrary_BehaviourImpl)
            sender.ActiveAgent).ResetStartAnimationAction(sender);
      }
      break;
    case (int)BLBehaviourLibrary.ActionType.SeekTargetAction:
      if (ARFSeekTarget != null) {
        ARFSeekTarget(sender);
        activeID = -1;
        return;
      } else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
        ((BABehaviourLibrary_BehaviourImpl)
            sender.ActiveAgent).ResetSeekTargetAction(sender);
      }
      break;
    case (int)BLBehaviourLibrary.ActionType.AttackAction:
      if (ARFAttack != null) {
        ARFAttack(sender);
        activeID = -1;
        return;
      } else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
        ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetAttackAction(
            sender);
      }
      break;
    }
    sender.ActiveAgent.Reset(sender);
    activeID = -1;
    activeStringParameter = string.Empty;
    activeFloatParameter = 0.0f;
  }
  /// <summary>
  /// Registers or replaces (null included) the init forward for one of the five actions; any other
  /// id returns false and changes nothing.
  /// </summary>
  public override bool SetInitForward(int id, TickForward init) {
    switch (id) {
    case (int)BLBehaviourLibrary.ActionType.StopAction:
      AIFStop = init;
      return true;
    case (int)BLBehaviourLibrary.ActionType.WaitAction:
      AIFWait = init;
      return true;
    case (int)BLBehaviourLibrary.ActionType.StartAnimationAction:
      AIFStartAnimation = init;
      return true;
    case (int)BLBehaviourLibrary.ActionType.SeekTargetAction:
      AIFSeekTarget = init;
      return true;
    case (int)BLBehaviourLibrary.ActionType.AttackAction:
      AIFAttack = init;
      return true;
    }
    return false;
  }
  /// <summary>
  /// Same id mapping as SetInitForward, for the per-tick forwards.
  /// </summary>
  public override bool SetTickForward(int id, TickForward tick) {
    switch (id) {
    case (int)BLBehaviourLibrary.ActionType.StopAction:
      ATFStop = tick;
      return true;
    case (int)BLBehaviourLibrary.ActionType.WaitAction:
      ATFWait = tick;
      return true;
    case (int)BLBehaviourLibrary.ActionType.StartAnimationAction:
      ATFStartAnimation = tick;
      return true;
    case (int)BLBehaviourLibrary.ActionType.SeekTargetAction:
      ATFSeekTarget = tick;
      return true;
    case (int)BLBehaviourLibrary.ActionType.AttackAction:
      ATFAttack = tick;
      return true;
    }
    return false;
  }
  /// <summary>
  /// Same id mapping as SetInitForward, for the reset forwards that ResetAgent prefers over the
  /// agent's methods.
  /// </summary>
  public override bool SetResetForward(int id, ResetForward reset) {
    switch (id) {
    case (int)BLBehaviourLibrary.ActionType.StopAction:
      ARFStop = reset;
      return true;
    case (int)BLBehaviourLibrary.ActionType.WaitAction:
      ARFWait = reset;
      return true;
    case (int)BLBehaviourLibrary.ActionType.StartAnimationAction:
      ARFStartAnimation = reset;
      return true;
    case (int)BLBehaviourLibrary.ActionType.SeekTargetAction:
      ARFSeekTarget = reset;
      return true;
    case (int)BLBehaviourLibrary.ActionType.AttackAction:
      ARFAttack = reset;
      return true;
    }
    return false;
  }
  /// <summary>
  /// A null target is ignored; otherwise each of the five actions is looked up on the target by its
  /// enum name through the base-class overload.
  /// </summary>
  public override void ReflectForwards(object target) {
    if (target == null) {
      return;
    }
    ReflectForwards(target, (int)BLBehaviourLibrary.ActionType.StopAction,
                    "StopAction");
    ReflectForwards(target, (int)BLBehaviourLibrary.ActionType.WaitAction,
                    "WaitAction");
    ReflectForwards(target,
                    (int)BLBehaviourLibrary.ActionType.StartAnimationAction,
                    "StartAnimationAction");
    ReflectForwards(target,
                    (int)BLBehaviourLibrary.ActionType.SeekTargetAction,
                    "SeekTargetAction");
    ReflectForwards(target, (int)BLBehaviourLibrary.ActionType.AttackAction,
                    "AttackAction");
  }
  /// <summary>
  /// Root sequence of two children: node 1 (crawl and seek) then node 4 (attack run), with idx0
  /// remembering the running child across ticks. A child Failure resets the whole subtree and
  /// fails. When node 4 succeeds the root resets and succeeds, so the next Tick starts again from
  /// node 1.
  /// </summary>
  private BehaveResult Tick0(Tree sender) {
    rst0 = true;
    SetActiveComponent(0);
    // Debugger breakpoint on this node. The first hit unplugs the sender and returns Running,
    // ending this pass here; if the sender was already unplugged, evaluation carries on. Every
    // TickN below handles breakpoints the same way.
    if (Debugging.ShouldBreak(this, 0)) {
      bool oldValue = sender.Plugged;
      sender.Plugged = false;
      if (oldValue) {
        return BehaveResult.Running;
      }
    }
    BehaveResult result = BehaveResult.Success;
    switch (idx0) {
    case 0:
      result = Tick1(sender);
      break;
    case 1:
      result = Tick4(sender);
      break;
    // idx0 past the last child is treated as a finished sequence.
    default:
      Reset0(sender);
      return BehaveResult.Success;
    }
    switch (result) {
    case BehaveResult.Success:
      idx0++;
      if (idx0 >= 2) {
        Reset0(sender);
        return BehaveResult.Success;
      }
      // This re-tick would follow a success of child 1, which the check above already ends, so
      // after child 0 succeeds the attack branch is entered on the next tick.
      if (idx0 - 1 == 1) {
        return Tick0(sender);
      }
      return BehaveResult.Running;
    case BehaveResult.Failure:
      Reset0(sender);
      return BehaveResult.Failure;
    default:
      return BehaveResult.Running;
    }
  }
  /// <summary>
  /// Runs only if this node was ticked since its last reset. This keeps untouched subtrees from
  /// being walked and keeps leaves that never started from getting ResetAgent calls. Both children
  /// are reset whichever was active, and each checks its own rst flag.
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
  /// Movement sequence: StartAnimation with "crawl", then SeekTarget with 3f. Unlike nodes 0 and 4
  /// it never re-ticks within the same pass, so after the animation succeeds the seek starts on the
  /// following Tick.
  /// </summary>
  private BehaveResult Tick1(Tree sender) {
    rst1 = true;
    SetActiveComponent(1);
    if (Debugging.ShouldBreak(this, 1)) {
      bool oldValue = sender.Plugged;
      sender.Plugged = false;
      if (oldValue) {
        return BehaveResult.Running;
      }
    }
    BehaveResult result = BehaveResult.Success;
    switch (idx1) {
    case 0:
      result = Tick2(sender);
      break;
    case 1:
      result = Tick3(sender);
      break;
    default:
      Reset1(sender);
      return BehaveResult.Success;
    }
    switch (result) {
    case BehaveResult.Success:
      idx1++;
      if (idx1 >= 2) {
        Reset1(sender);
        return BehaveResult.Success;
      }
      return BehaveResult.Running;
    case BehaveResult.Failure:
      Reset1(sender);
      return BehaveResult.Failure;
    default:
      return BehaveResult.Running;
    }
  }
  private void Reset1(Tree sender) {
    if (!rst1) {
      return;
    }
    idx1 = 0;
    Reset2(sender);
    Reset3(sender);
    rst1 = false;
  }
  /// <summary>
  /// Leaf for StartAnimationAction with "crawl". init2 is true on the first call after a reset, so
  /// TickAgent runs the init step; Running clears it so later ticks skip init. Success or Failure
  /// resets the leaf, which calls ResetAgent and sets init2 back to true.
  /// </summary>
  private BehaveResult Tick2(Tree sender) {
    rst2 = true;
    SetActiveComponent(2);
    if (Debugging.ShouldBreak(this, 2)) {
      bool oldValue = sender.Plugged;
      sender.Plugged = false;
      if (oldValue) {
        return BehaveResult.Running;
      }
    }
    BehaveResult result = sender.TickAgent((int)BLBehaviourLibrary.ActionType.
                                           StartAnimationAction, init2, sender,
                                           "crawl",
                                           0f);
    // Recorded after the call, so LastTickedAction names the action of the leaf that ran most
    // recently in this pass.
    sender.LastTickedAction = (int)BLBehaviourLibrary.ActionType.
                              StartAnimationAction;
    // On Success or Failure, Reset2 runs next and sets init2 true again, so this assignment only
    // matters for Running.
    init2 = !(result == BehaveResult.Running);
    if (result == BehaveResult.Failure) {
      Reset2(sender);
      return BehaveResult.Failure;
    }
    if (result == BehaveResult.Success) {
      Reset2(sender);
      return BehaveResult.Success;
    }
    return BehaveResult.Running;
  }
  private void Reset2(Tree sender) {
    if (!rst2) {
      return;
    }
    init2 = true;
    sender.ResetAgent((int)BLBehaviourLibrary.ActionType.StartAnimationAction,
                      sender, "crawl", 0f);
    rst2 = false;
  }
  /// <summary>
  /// Leaf for SeekTargetAction with an empty string and 3f, following the same init and reset
  /// pattern as node 2. Reset3 passes the same parameters again.
  /// </summary>
  private BehaveResult Tick3(Tree sender) {
    rst3 = true;
    SetActiveComponent(3);
    if (Debugging.ShouldBreak(this, 3)) {
      bool oldValue = sender.Plugged;
      sender.Plugged = false;
      if (oldValue) {
        return BehaveResult.Running;
      }
    }
    BehaveResult result = sender.TickAgent((int)BLBehaviourLibrary.ActionType.
                                           SeekTargetAction, init3, sender,
                                           string.Empty,
                                           3f);
    sender.LastTickedAction = (int)BLBehaviourLibrary.ActionType.
                              SeekTargetAction;
    init3 = !(result == BehaveResult.Running);
    if (result == BehaveResult.Failure) {
      Reset3(sender);
      return BehaveResult.Failure;
    }
    if (result == BehaveResult.Success) {
      Reset3(sender);
      return BehaveResult.Success;
    }
    return BehaveResult.Running;
  }
  private void Reset3(Tree sender) {
    if (!rst3) {
      return;
    }
    init3 = true;
    sender.ResetAgent((int)BLBehaviourLibrary.ActionType.SeekTargetAction,
                      sender, string.Empty,
                      3f);
    rst3 = false;
  }
  /// <summary>
  /// Attack sequence: Stop (node 5), animation selector (node 6), Attack (node 9), Wait 0.1f (node
  /// 10). Example: Stop succeeds, idx4 becomes 1, and Tick4 re-enters so the selector starts at
  /// once. When the animation succeeds, idx4 becomes 2 and the pass returns Running. Next pass
  /// Attack succeeds, idx4 becomes 3 and Wait runs in the same pass. Wait's success makes idx4 4,
  /// which triggers Reset4 and Success.
  /// </summary>
  private BehaveResult Tick4(Tree sender) {
    rst4 = true;
    SetActiveComponent(4);
    if (Debugging.ShouldBreak(this, 4)) {
      bool oldValue = sender.Plugged;
      sender.Plugged = false;
      if (oldValue) {
        return BehaveResult.Running;
      }
    }
    BehaveResult result = BehaveResult.Success;
    switch (idx4) {
    case 0:
      result = Tick5(sender);
      break;
    case 1:
      result = Tick6(sender);
      break;
    case 2:
      result = Tick9(sender);
      break;
    case 3:
      result = Tick10(sender);
      break;
    default:
      Reset4(sender);
      return BehaveResult.Success;
    }
    switch (result) {
    case BehaveResult.Success:
      idx4++;
      if (idx4 >= 4) {
        Reset4(sender);
        return BehaveResult.Success;
      }
      if (idx4 - 1 == 0) {
        return Tick4(sender);
      }
      if (idx4 - 1 == 2) {
        return Tick4(sender);
      }
      if (idx4 - 1 == 3) {
        return Tick4(sender);
      }
      return BehaveResult.Running;
    case BehaveResult.Failure:
      Reset4(sender);
      return BehaveResult.Failure;
    default:
      return BehaveResult.Running;
    }
  }
  private void Reset4(Tree sender) {
    if (!rst4) {
      return;
    }
    idx4 = 0;
    Reset5(sender);
    Reset6(sender);
    Reset9(sender);
    Reset10(sender);
    rst4 = false;
  }
  /// <summary>
  /// Leaf for StopAction with no parameters, following the same init and reset pattern as node 2.
  /// </summary>
  private BehaveResult Tick5(Tree sender) {
    rst5 = true;
    SetActiveComponent(5);
    if (Debugging.ShouldBreak(this, 5)) {
      bool oldValue = sender.Plugged;
      sender.Plugged = false;
      if (oldValue) {
        return BehaveResult.Running;
      }
    }
    BehaveResult result = sender.TickAgent((int)BLBehaviourLibrary.ActionType.
                                           StopAction, init5, sender,
                                           string.Empty,
                                           0f);
    sender.LastTickedAction = (int)BLBehaviourLibrary.ActionType.StopAction;
    init5 = !(result == BehaveResult.Running);
    if (result == BehaveResult.Failure) {
      Reset5(sender);
      return BehaveResult.Failure;
    }
    if (result == BehaveResult.Success) {
      Reset5(sender);
      return BehaveResult.Success;
    }
    return BehaveResult.Running;
  }
  private void Reset5(Tree sender) {
    if (!rst5) {
      return;
    }
    init5 = true;
    sender.ResetAgent((int)BLBehaviourLibrary.ActionType.StopAction, sender,
                      string.Empty,
                      0f);
    rst5 = false;
  }
  /// <summary>
  /// Priority selector between two attack animations. On a fresh entry (init6 true) the agent's
  /// SelectTopPriority picks the child: PriorityOutput1 leads to node 7, PriorityOutput2 to node 8,
  /// and any other answer fails this node. While the chosen child reports Running, init6 stays
  /// false, so the same child keeps running on later ticks without asking again.
  /// </summary>
  private BehaveResult Tick6(Tree sender) {
    rst6 = true;
    SetActiveComponent(6);
    if (Debugging.ShouldBreak(this, 6)) {
      bool oldValue = sender.Plugged;
      sender.Plugged = false;
      if (oldValue) {
        return BehaveResult.Running;
      }
    }
    if (init6) {
      switch (sender.ActiveAgent.SelectTopPriority(
                  sender, new int[] {0, 1, 0, 1})) {
      case (int)BLBehaviourLibrary.PriorityType.PriorityOutput1:
        idx6 = 7;
        break;
      case (int)BLBehaviourLibrary.PriorityType.PriorityOutput2:
        idx6 = 8;
        break;
      case (int)BLBehaviourLibrary.PriorityType.Unknown:
        // These early Failure returns leave idx6 and rst6 as they are. Node 4 then fails and runs
        // Reset4, which calls Reset6 and restores them.
        return BehaveResult.Failure;
      default:
        return BehaveResult.Failure;
      }
    }
    // Result starts as Failure, so an idx6 other than 7 or 8 makes this node fail.
    BehaveResult result = BehaveResult.Failure;
    switch (idx6) {
    case 7:
      result = Tick7(sender);
      break;
    case 8:
      result = Tick8(sender);
      break;
    }
    switch (result) {
    case BehaveResult.Success:
      Reset6(sender);
      return BehaveResult.Success;
    case BehaveResult.Failure:
      Reset6(sender);
      return BehaveResult.Failure;
    case BehaveResult.Running:
      init6 = false;
      return BehaveResult.Running;
    default:
      return BehaveResult.Failure;
    }
  }
  /// <summary>
  /// Prepares a fresh selection: init6 true forces SelectTopPriority on the next entry, and idx6 0
  /// clears the earlier choice.
  /// </summary>
  private void Reset6(Tree sender) {
    if (!rst6) {
      return;
    }
    init6 = true;
    idx6 = 0;
    Reset7(sender);
    Reset8(sender);
    rst6 = false;
  }
  /// <summary>
  /// Leaf for StartAnimationAction with "attack_01", reached when the selector answers
  /// PriorityOutput1.
  /// </summary>
  private BehaveResult Tick7(Tree sender) {
    rst7 = true;
    SetActiveComponent(7);
    if (Debugging.ShouldBreak(this, 7)) {
      bool oldValue = sender.Plugged;
      sender.Plugged = false;
      if (oldValue) {
        return BehaveResult.Running;
      }
    }
    BehaveResult result = sender.TickAgent((int)BLBehaviourLibrary.ActionType.
                                           StartAnimationAction, init7, sender,
                                           "attack_01",
                                           0f);
    sender.LastTickedAction = (int)BLBehaviourLibrary.ActionType.
                              StartAnimationAction;
    init7 = !(result == BehaveResult.Running);
    if (result == BehaveResult.Failure) {
      Reset7(sender);
      return BehaveResult.Failure;
    }
    if (result == BehaveResult.Success) {
      Reset7(sender);
      return BehaveResult.Success;
    }
    return BehaveResult.Running;
  }
  private void Reset7(Tree sender) {
    if (!rst7) {
      return;
    }
    init7 = true;
    // The reset passes "attack_01" again, so a reset forward or agent sees the same animation name
    // as during the tick.
    sender.ResetAgent((int)BLBehaviourLibrary.ActionType.StartAnimationAction,
                      sender, "attack_01", 0f);
    rst7 = false;
  }
  /// <summary>
  /// Leaf for StartAnimationAction with "attack_02", reached when the selector answers
  /// PriorityOutput2; it uses the same init and reset pattern.
  /// </summary>
  private BehaveResult Tick8(Tree sender) {
    rst8 = true;
    SetActiveComponent(8);
    if (Debugging.ShouldBreak(this, 8)) {
      bool oldValue = sender.Plugged;
      sender.Plugged = false;
      if (oldValue) {
        return BehaveResult.Running;
      }
    }
    BehaveResult result = sender.TickAgent((int)BLBehaviourLibrary.ActionType.
                                           StartAnimationAction, init8, sender,
                                           "attack_02",
                                           0f);
    sender.LastTickedAction = (int)BLBehaviourLibrary.ActionType.
                              StartAnimationAction;
    init8 = !(result == BehaveResult.Running);
    if (result == BehaveResult.Failure) {
      Reset8(sender);
      return BehaveResult.Failure;
    }
    if (result == BehaveResult.Success) {
      Reset8(sender);
      return BehaveResult.Success;
    }
    return BehaveResult.Running;
  }
  private void Reset8(Tree sender) {
    if (!rst8) {
      return;
    }
    init8 = true;
    sender.ResetAgent((int)BLBehaviourLibrary.ActionType.StartAnimationAction,
                      sender, "attack_02", 0f);
    rst8 = false;
  }
  /// <summary>
  /// Leaf for AttackAction. Because node 4 returns Running after the selector succeeds, this leaf
  /// is first ticked on the pass after the attack animation finishes.
  /// </summary>
  private BehaveResult Tick9(Tree sender) {
    rst9 = true;
    SetActiveComponent(9);
    if (Debugging.ShouldBreak(this, 9)) {
      bool oldValue = sender.Plugged;
      sender.Plugged = false;
      if (oldValue) {
        return BehaveResult.Running;
      }
    }
    BehaveResult result = sender.TickAgent((int)BLBehaviourLibrary.ActionType.
                                           AttackAction, init9, sender,
                                           string.Empty,
                                           0f);
    sender.LastTickedAction = (int)BLBehaviourLibrary.ActionType.AttackAction;
    init9 = !(result == BehaveResult.Running);
    if (result == BehaveResult.Failure) {
      Reset9(sender);
      return BehaveResult.Failure;
    }
    if (result == BehaveResult.Success) {
      Reset9(sender);
      return BehaveResult.Success;
    }
    return BehaveResult.Running;
  }
  private void Reset9(Tree sender) {
    if (!rst9) {
      return;
    }
    init9 = true;
    sender.ResetAgent((int)BLBehaviourLibrary.ActionType.AttackAction, sender,
                      string.Empty,
                      0f);
    rst9 = false;
  }
  /// <summary>
  /// Leaf for WaitAction with 0.1f, the last child of node 4. Its success completes the attack
  /// sequence and, through Tick0, the whole tree.
  /// </summary>
  private BehaveResult Tick10(Tree sender) {
    rst10 = true;
    SetActiveComponent(10);
    if (Debugging.ShouldBreak(this, 10)) {
      bool oldValue = sender.Plugged;
      sender.Plugged = false;
      if (oldValue) {
        return BehaveResult.Running;
      }
    }
    BehaveResult result = sender.TickAgent((int)BLBehaviourLibrary.ActionType.
                                           WaitAction, init10, sender,
                                           string.Empty,
                                           0.1f);
    sender.LastTickedAction = (int)BLBehaviourLibrary.ActionType.WaitAction;
    init10 = !(result == BehaveResult.Running);
    if (result == BehaveResult.Failure) {
      Reset10(sender);
      return BehaveResult.Failure;
    }
    if (result == BehaveResult.Success) {
      Reset10(sender);
      return BehaveResult.Success;
    }
    return BehaveResult.Running;
  }
  private void Reset10(Tree sender) {
    if (!rst10) {
      return;
    }
    init10 = true;
    // Passes 0.1f again, so a reset forward or agent reads the same parameter as during the tick.
    sender.ResetAgent((int)BLBehaviourLibrary.ActionType.WaitAction, sender,
                      string.Empty,
                      0.1f);
    rst10 = false;
  }
  /// <summary>
  /// Per-node state: idxN is the running child of sequence or selector node N, and rstN records
  /// that node N was ticked since its last reset. All start at 0 or false, so the first Tick begins
  /// at node 1 and no Reset walks nodes not yet entered.
  /// </summary>
  private int idx0;
  private bool rst0;
  private int idx1;
  private bool rst1;
  private bool rst2;
  private bool rst3;
  private int idx4;
  private bool rst4;
  private bool rst5;
  private int idx6;
  private bool rst6;
  private bool rst7;
  private bool rst8;
  private bool rst9;
  private bool rst10;
}
