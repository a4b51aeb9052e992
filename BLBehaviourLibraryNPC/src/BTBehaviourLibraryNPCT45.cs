/*
 * Runs the tree named "NPC/ThiefDeath" as a fixed sequence of seven steps: Stop, then one of three
 * StartAnimation calls picked by priority, DieEffect, NotifyDeath, AdjustExperience, Wait and
 * Destroy. Tick enters the root sequencer Tick0, which steps through the children using idx0. Each
 * leaf hands its action ID to sender.TickAgent. That call goes to delegates registered through the
 * Set*Forward methods or ReflectForwards, or to the agent's own Tick when none is set. The rstN
 * flags mark which nodes have run and so need resetting, and the initN flags mark whether a leaf's
 * next tick is its first. A Reset requested while a tick is in progress is held back until Tick
 * finishes.
 */
using Behave.Runtime;

public class BTBehaviourLibraryNPCT45 : Tree
{
  //Action values
  int activeComponent = -1;
  /// <summary>
  /// ID of the action currently inside TickAgent or ResetAgent, and -1 when no action call is in
  /// progress.
  /// </summary>
  int activeID = -1;
  float activeFloatParameter;
  string activeStringParameter = string.Empty;
  IAgent activeAgent;
  object activeData;
  BLBehaviourLibraryNPC.ContextType activeContext = BLBehaviourLibraryNPC.ContextType.Unknown;
  BLBehaviourLibraryNPC.ActionType lastTickedAction = BLBehaviourLibraryNPC.ActionType.Unknown;
  BLBehaviourLibraryNPC.DecoratorType lastTickedDecorator = BLBehaviourLibraryNPC.DecoratorType.Unknown;
  Tree activeReferenceTree;
  float lastTickTime;
  /// <summary>
  /// Holds whichever of LastTickedAction or LastTickedDecorator was set most recently, as a plain
  /// int.
  /// </summary>
  int lastTicked;
  /// <summary>
  /// True only while Tick is running; Reset checks it to tell whether it must wait instead of
  /// resetting at once.
  /// </summary>
  bool tickActive;
  /// <summary>
  /// Set by a Reset call made during a tick; Tick reads it after the tick and performs the reset
  /// then.
  /// </summary>
  bool resetRequest;
  /// <summary>
  /// Holds the init flag from the most recent TickAgent call; nothing in this class clears it
  /// afterwards.
  /// </summary>
  bool init = false;

  //Action delegates
  TickForward AIFStop;
  TickForward ATFStop;
  ResetForward ARFStop;
  TickForward AIFStartAnimation;
  TickForward ATFStartAnimation;
  ResetForward ARFStartAnimation;
  TickForward AIFWait;
  TickForward ATFWait;
  ResetForward ARFWait;
  TickForward AIFDieEffect;
  TickForward ATFDieEffect;
  ResetForward ARFDieEffect;
  TickForward AIFNotifyDeath;
  TickForward ATFNotifyDeath;
  ResetForward ARFNotifyDeath;
  TickForward AIFAdjustExperience;
  TickForward ATFAdjustExperience;
  ResetForward ARFAdjustExperience;
  TickForward AIFDestroy;
  TickForward ATFDestroy;
  ResetForward ARFDestroy;

  //Sequencer values
  int idx0;
  bool rst0;
  /// <summary>
  /// Each initN starts true, so leaf N's first TickAgent call is flagged as an init tick.
  /// </summary>
  bool init1 = true;
  bool rst1;
  bool init2 = true;
  /// <summary>
  /// Child chosen by the priority selector: 3, 4 or 5, or 0 after a reset.
  /// </summary>
  int idx2;
  bool rst2;
  bool init3 = true;
  bool rst3;
  bool init4 = true;
  bool rst4;
  bool init5 = true;
  bool rst5;
  bool init6 = true;
  bool rst6;
  bool init7 = true;
  bool rst7;
  bool init8 = true;
  bool rst8;
  bool init9 = true;
  bool rst9;
  bool init10 = true;
  bool rst10;


  /// <summary>
  /// Core.Init runs before the base Init binds the agent. If reflectAgent is true, the agent's
  /// methods are then looked up as forwards.
  /// </summary>
  internal BTBehaviourLibraryNPCT45(IAgent agent, bool reflectAgent) {
    Core.Init();
    if (resetRequest) {}
    Init(agent);
    if (reflectAgent) ReflectForwards(agent);
  }

  /// <summary>
  /// Uses reflection on the agent by default.
  /// </summary>
  internal BTBehaviourLibraryNPCT45(IAgent agent) : this(agent, true) {}

  #region From BehaviourLibraryNPC

  /// <summary>
  /// Neither binds an agent nor reflects forwards; the caller must do that before ticking.
  /// </summary>
  internal BTBehaviourLibraryNPCT45() {
    Core.Init();
  }

  public override System.Type LibraryActions { get { return typeof(BLBehaviourLibraryNPC.ActionType); } }

  public override int ActiveContext {
    set {
      activeContext = (BLBehaviourLibraryNPC.ContextType) value;
    }
  }

  public override float Frequency { get { return  1.0f; } }

  public override string ActiveStringParameter { get { return activeStringParameter; } }

  public override float ActiveFloatParameter { get { return activeFloatParameter; } }

  public override IAgent ActiveAgent { get { return activeAgent; } }

  public override object ActiveData { get { return activeData; } }

  /// <summary>
  /// The setter converts the int to the action enum and also copies it into lastTicked, overwriting
  /// any decorator value stored there.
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

  public override string Name { get { return "NPC/ThiefDeath"; } }

  public override string ToString() {
    return Name;
  }

  public override int ActiveComponent { get { return activeComponent; } }

  public override Tree ActiveReferenceTree { get { return activeReferenceTree; } }

  public override byte[] AssetData { get { return null; } }

  /// <summary>
  /// The getter is always true and the setter ignores its value.
  /// </summary>
  public override bool Plugged { get { return true; } set {} }

  /// <summary>
  /// Records which node is executing. No node here refers to another tree, so the reference tree is
  /// cleared on every call.
  /// </summary>
  void SetActiveComponent(int id) {
    activeComponent = id;
    switch (id) {
    default:
      activeReferenceTree = null;
      break;
    }
  }

  /// <summary>
  /// The agent and data are visible through ActiveAgent and ActiveData only while the tick runs,
  /// and are cleared afterwards. A reset requested during the tick is then carried out with the
  /// same agent and data, so no node is left half reset.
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
    if (resetRequest)
      Reset(agent, sender, data);
    return result;
  }

  /// <summary>
  /// Called during a tick, this only raises resetRequest, so nodes are not cleared while the tick
  /// is still using them. Otherwise it resets the whole tree and sets the last ticked action,
  /// decorator and context back to Unknown.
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
  /// Every case follows the same rule. On an init tick, an init forward that returns Running ends
  /// the call with Running. If the init forward returns anything else, or is not the first tick,
  /// the tick forward runs in the same call. Without a tick forward, the agent's own Tick decides.
  /// For example, with Wait (12), init true and AIFWait returning Success, ATFWait runs immediately
  /// and its result is returned.
  /// </summary>
  public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter) {
    BehaveResult result = BehaveResult.Success;
    activeID = id;
    this.init = init;
    activeStringParameter = stringParameter;
    activeFloatParameter = floatParameter;
    switch (id) {
    case 11: //Stop
      if (init && AIFStop != null && AIFStop(sender) == BehaveResult.Running) {
        result = BehaveResult.Running;
      } else if (ATFStop != null) {
        result = ATFStop(sender);
      } else {
        // Falls back to the active agent of sender, which can be a different tree from this one.
        result = sender.ActiveAgent.Tick(sender);
      }
      break;
    case 10: //StartAnimation
      if (init && AIFStartAnimation != null && AIFStartAnimation(sender) == BehaveResult.Running) {
        result = BehaveResult.Running;
      } else if (ATFStartAnimation != null) {
        result = ATFStartAnimation(sender);
      } else {
        result = sender.ActiveAgent.Tick(sender);
      }
      break;
    case 12: //Wait
      if (init && AIFWait != null && AIFWait(sender) == BehaveResult.Running) {
        result = BehaveResult.Running;
      } else if (ATFWait != null) {
        result = ATFWait(sender);
      } else {
        result = sender.ActiveAgent.Tick(sender);
      }
      break;
    case 4: //DieEffect
      if (init && AIFDieEffect != null && AIFDieEffect(sender) == BehaveResult.Running) {
        result = BehaveResult.Running;
      } else if (ATFDieEffect != null) {
        result = ATFDieEffect(sender);
      } else {
        result = sender.ActiveAgent.Tick(sender);
      }
      break;
    case 7: //NotifyDeath
      if (init && AIFNotifyDeath != null && AIFNotifyDeath(sender) == BehaveResult.Running) {
        result = BehaveResult.Running;
      } else if (ATFNotifyDeath != null) {
        result = ATFNotifyDeath(sender);
      } else {
        result = sender.ActiveAgent.Tick(sender);
      }
      break;
    case 1: //AdjustExperience
      if (init && AIFAdjustExperience != null && AIFAdjustExperience(sender) == BehaveResult.Running) {
        result = BehaveResult.Running;
      } else if (ATFAdjustExperience != null) {
        result = ATFAdjustExperience(sender);
      } else {
        result = sender.ActiveAgent.Tick(sender);
      }
      break;
    case 3: //Destroy
      if (init && AIFDestroy != null && AIFDestroy(sender) == BehaveResult.Running) {
        result = BehaveResult.Running;
      } else if (ATFDestroy != null) {
        result = ATFDestroy(sender);
      } else {
        result = sender.ActiveAgent.Tick(sender);
      }
      break;
    default:
      // An ID with no case here is logged and counts as a failure.
      Resources.LogError("Tree evaluation error: Invalid ID: " + id);
      result = BehaveResult.Failure;
      break;
    }
    // The action context is cleared, so the ActiveString and ActiveFloat parameters are only
    // meaningful during the call.
    activeID = -1;
    activeStringParameter = string.Empty;
    activeFloatParameter = 0.0f;
    return result;
  }

  /// <summary>
  /// When a reset forward is registered for the ID, only that forward runs. Otherwise, including
  /// for unknown IDs, the agent's Reset is called.
  /// </summary>
  public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter) {
    activeID = id;
    activeStringParameter = stringParameter;
    activeFloatParameter = floatParameter;
    switch (id) {
    case 11: //Stop
      if (ARFStop != null) {
        ARFStop(sender);
        // This early exit clears only activeID, so the string and float parameters keep their
        // values until the next call.
        activeID = -1;
        return;
      }
      break;
    case 10: //StartAnimation
      if (ARFStartAnimation != null) {
        ARFStartAnimation(sender);
        activeID = -1;
        return;
      }
      break;
    case 12: //Wait
      if (ARFWait != null) {
        ARFWait(sender);
        activeID = -1;
        return;
      }
      break;
    case 4: //DieEffect
      if (ARFDieEffect != null) {
        ARFDieEffect(sender);
        activeID = -1;
        return;
      }
      break;
    case 7: //NotifyDeath
      if (ARFNotifyDeath != null) {
        ARFNotifyDeath(sender);
        activeID = -1;
        return;
      }
      break;
    case 1: //AdjustExperience
      if (ARFAdjustExperience != null) {
        ARFAdjustExperience(sender);
        activeID = -1;
        return;
      }
      break;
    case 3: //Destroy
      if (ARFDestroy != null) {
        ARFDestroy(sender);
        activeID = -1;
        return;
      }
      break;
    }
    sender.ActiveAgent.Reset(sender);
    activeID = -1;
    activeStringParameter = string.Empty;
    activeFloatParameter = 0.0f;
  }

  /// <summary>
  /// Returns false for any ID this tree does not use, leaving every delegate unchanged. Passing
  /// null removes a forward.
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
    default:
      return false;
    }
    return true;
  }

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
    default:
      return false;
    }
    return true;
  }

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
    default:
      return false;
    }
    return true;
  }

  /// <summary>
  /// Binds each action ID to a method name on the target through the base class. A null target is
  /// ignored.
  /// </summary>
  public override void ReflectForwards(object target) {
    if (target == null) return;
    base.ReflectForwards(target, 11, "StopAction");
    base.ReflectForwards(target, 10, "StartAnimationAction");
    base.ReflectForwards(target, 12, "WaitAction");
    base.ReflectForwards(target, 4, "DieEffectAction");
    base.ReflectForwards(target, 7, "NotifyDeathAction");
    base.ReflectForwards(target, 1, "AdjustExperienceAction");
    base.ReflectForwards(target, 3, "DestroyAction");
  }

  #endregion
  #region Tree 0

  /// <summary>
  /// A sequence: each call ticks only the current child. A Success moves idx0 forward and still
  /// returns Running, so the next child waits for the next tick. For example, when Destroy succeeds
  /// at idx0 = 6, idx0 becomes 7 and the tree resets and reports Success. Any child Failure resets
  /// the tree and fails it.
  /// </summary>
  BehaveResult Tick0(Tree sender) {
    rst0 = true;
    SetActiveComponent(0);
    BehaveResult tick = BehaveResult.Success;
    switch (idx0) {
    case 0:
      tick = Tick1(sender);
      break;
    case 1:
      tick = Tick2(sender);
      break;
    case 2:
      tick = Tick6(sender);
      break;
    case 3:
      tick = Tick7(sender);
      break;
    case 4:
      tick = Tick8(sender);
      break;
    case 5:
      tick = Tick9(sender);
      break;
    case 6:
      tick = Tick10(sender);
      break;
    // An index outside 0 to 6 is treated as a finished sequence.
    default:
      Reset0(sender);
      return BehaveResult.Success;
    }
    switch (tick) {
    case BehaveResult.Success:
      idx0 = idx0 + 1;
      if (idx0 >= 7) {
        Reset0(sender);
        return BehaveResult.Success;
      }
      return BehaveResult.Running;
    case BehaveResult.Failure:
      Reset0(sender);
      return BehaveResult.Failure;
    }
    return BehaveResult.Running;
  }

  /// <summary>
  /// The rst0 guard makes repeat resets do nothing until the tree is ticked again. Each child reset
  /// has its own guard, so only children that actually ran call ResetAgent.
  /// </summary>
  void Reset0(Tree sender) {
    if( rst0 == false ) { return; }
    idx0 = 0;
    Reset1(sender);
    Reset2(sender);
    Reset6(sender);
    Reset7(sender);
    Reset8(sender);
    Reset9(sender);
    Reset10(sender);
    rst0 = false;
  }
  #endregion
  #region Tree 1
  //Stop

  BehaveResult Tick1(Tree sender) {
    rst1 = true;
    SetActiveComponent(1);
    // init1 is true on the first tick and after every completed run, so the Stop init forward runs
    // once per run rather than on each Running tick.
    BehaveResult result = sender.TickAgent(11, init1, sender, string.Empty, 0.0f);
    // Reported after TickAgent, so it names the action that has just been ticked.
    sender.LastTickedAction = (int)BLBehaviourLibraryNPC.ActionType.Stop;
    init1 = result != BehaveResult.Running;
    if (result == BehaveResult.Success) {
      // A finished leaf resets itself at once, which calls the action's reset forward or the
      // agent's Reset.
      Reset1(sender);
      return BehaveResult.Success;
    }
    if (result == BehaveResult.Failure) {
      Reset1(sender);
      return BehaveResult.Failure;
    }
    return BehaveResult.Running;
  }

  void Reset1(Tree sender) {
    if( rst1 == false ) { return; }
    init1 = true;
    // Uses the same ID and parameters as the tick, so the reset reaches the matching action.
    sender.ResetAgent(11, sender, string.Empty, 0.0f);
    rst1 = false;
  }
  #endregion
  #region Tree 2
//Death

  BehaveResult Tick2(Tree sender) {
    rst2 = true;
    SetActiveComponent(2);
    // The priority choice is made only at the start. While the chosen child is Running, init2
    // stays false and later ticks go straight back to that child.
    if (init2) {
      // Outputs 1, 2 and 3 map to children 3, 4 and 5, which play "death_1", "death_2" and
      // "death_3".
      switch ((BLBehaviourLibraryNPC.PriorityType)sender.ActiveAgent.SelectTopPriority(sender, 0, 1, 2, 21, 22, 23)) {
      case BLBehaviourLibraryNPC.PriorityType.PriorityOutput1:
        idx2 = 3;
        break;
      case BLBehaviourLibraryNPC.PriorityType.PriorityOutput2:
        idx2 = 4;
        break;
      case BLBehaviourLibraryNPC.PriorityType.PriorityOutput3:
        idx2 = 5;
        break;
      case BLBehaviourLibraryNPC.PriorityType.Unknown:
        // With no usable priority the selector fails, and the root sequence then resets and fails
        // with it.
        return BehaveResult.Failure;
      default:
        return BehaveResult.Failure;
      }
    }
    BehaveResult tick = BehaveResult.Failure;
    switch (idx2) {
    case 3:
      tick = Tick3(sender);
      break;
    case 4:
      tick = Tick4(sender);
      break;
    case 5:
      tick = Tick5(sender);
      break;
    }
    switch (tick) {
    case BehaveResult.Success:
      Reset2(sender);
      return BehaveResult.Success;
    case BehaveResult.Failure:
      Reset2(sender);
      return BehaveResult.Failure;
    case BehaveResult.Running:
      init2 = false;
      return BehaveResult.Running;
    }
    // Reached only for a result other than Success, Failure or Running.
    return BehaveResult.Failure;
  }

  void Reset2(Tree sender) {
    if( rst2 == false ) { return; }
    init2 = true;
    // Setting idx2 to 0 selects none of the children, so the next tick must go through a new
    // selection.
    idx2 = 0;
    Reset3(sender);
    Reset4(sender);
    Reset5(sender);
    rst2 = false;
  }
  #endregion
  #region Tree 3
  //StartAnimation

  BehaveResult Tick3(Tree sender) {
    rst3 = true;
    SetActiveComponent(3);
    // The string parameter is passed to the StartAnimation action through ActiveStringParameter.
    BehaveResult result = sender.TickAgent(10, init3, sender, "death_1", 0.0f);
    sender.LastTickedAction = (int)BLBehaviourLibraryNPC.ActionType.StartAnimation;
    init3 = result != BehaveResult.Running;
    if (result == BehaveResult.Success) {
      Reset3(sender);
      return BehaveResult.Success;
    }
    if (result == BehaveResult.Failure) {
      Reset3(sender);
      return BehaveResult.Failure;
    }
    return BehaveResult.Running;
  }

  void Reset3(Tree sender) {
    if( rst3 == false ) { return; }
    init3 = true;
    // Passes the same string as the tick, so the reset forward sees which animation it is
    // resetting.
    sender.ResetAgent(10, sender, "death_1", 0.0f);
    rst3 = false;
  }
  #endregion
  #region Tree 4
  //StartAnimation

  BehaveResult Tick4(Tree sender) {
    rst4 = true;
    SetActiveComponent(4);
    // Second priority output, using the same StartAnimation action as Tick3 with a different
    // string.
    BehaveResult result = sender.TickAgent(10, init4, sender, "death_2", 0.0f);
    sender.LastTickedAction = (int)BLBehaviourLibraryNPC.ActionType.StartAnimation;
    init4 = result != BehaveResult.Running;
    if (result == BehaveResult.Success) {
      Reset4(sender);
      return BehaveResult.Success;
    }
    if (result == BehaveResult.Failure) {
      Reset4(sender);
      return BehaveResult.Failure;
    }
    return BehaveResult.Running;
  }

  void Reset4(Tree sender) {
    if( rst4 == false ) { return; }
    init4 = true;
    sender.ResetAgent(10, sender, "death_2", 0.0f);
    rst4 = false;
  }
  #endregion
  #region Tree 5
  //StartAnimation

  BehaveResult Tick5(Tree sender) {
    rst5 = true;
    SetActiveComponent(5);
    // Third priority output, again StartAnimation, with "death_3".
    BehaveResult result = sender.TickAgent(10, init5, sender, "death_3", 0.0f);
    sender.LastTickedAction = (int)BLBehaviourLibraryNPC.ActionType.StartAnimation;
    init5 = result != BehaveResult.Running;
    if (result == BehaveResult.Success) {
      Reset5(sender);
      return BehaveResult.Success;
    }
    if (result == BehaveResult.Failure) {
      Reset5(sender);
      return BehaveResult.Failure;
    }
    return BehaveResult.Running;
  }

  void Reset5(Tree sender) {
    if( rst5 == false ) { return; }
    init5 = true;
    sender.ResetAgent(10, sender, "death_3", 0.0f);
    rst5 = false;
  }
  #endregion
  #region Tree 6
  //DieEffect

  BehaveResult Tick6(Tree sender) {
    rst6 = true;
    SetActiveComponent(6);
    // DieEffect only starts once the selected death animation has reported Success.
    BehaveResult result = sender.TickAgent(4, init6, sender, string.Empty, 0.0f);
    sender.LastTickedAction = (int)BLBehaviourLibraryNPC.ActionType.DieEffect;
    init6 = result != BehaveResult.Running;
    if (result == BehaveResult.Success) {
      Reset6(sender);
      return BehaveResult.Success;
    }
    if (result == BehaveResult.Failure) {
      Reset6(sender);
      return BehaveResult.Failure;
    }
    return BehaveResult.Running;
  }

  void Reset6(Tree sender) {
    if( rst6 == false ) { return; }
    init6 = true;
    sender.ResetAgent(4, sender, string.Empty, 0.0f);
    rst6 = false;
  }
  #endregion
  #region Tree 7
  //NotifyDeath

  BehaveResult Tick7(Tree sender) {
    rst7 = true;
    SetActiveComponent(7);
    // NotifyDeath runs after DieEffect succeeds, as root child 3.
    BehaveResult result = sender.TickAgent(7, init7, sender, string.Empty, 0.0f);
    sender.LastTickedAction = (int)BLBehaviourLibraryNPC.ActionType.NotifyDeath;
    init7 = result != BehaveResult.Running;
    if (result == BehaveResult.Success) {
      Reset7(sender);
      return BehaveResult.Success;
    }
    if (result == BehaveResult.Failure) {
      Reset7(sender);
      return BehaveResult.Failure;
    }
    return BehaveResult.Running;
  }

  void Reset7(Tree sender) {
    if( rst7 == false ) { return; }
    init7 = true;
    sender.ResetAgent(7, sender, string.Empty, 0.0f);
    rst7 = false;
  }
  #endregion
  #region Tree 8
  //AdjustExperience

  BehaveResult Tick8(Tree sender) {
    rst8 = true;
    SetActiveComponent(8);
    // AdjustExperience is root child 4. If it fails, the Wait and Destroy steps never run.
    BehaveResult result = sender.TickAgent(1, init8, sender, string.Empty, 0.0f);
    sender.LastTickedAction = (int)BLBehaviourLibraryNPC.ActionType.AdjustExperience;
    init8 = result != BehaveResult.Running;
    if (result == BehaveResult.Success) {
      Reset8(sender);
      return BehaveResult.Success;
    }
    if (result == BehaveResult.Failure) {
      Reset8(sender);
      return BehaveResult.Failure;
    }
    return BehaveResult.Running;
  }

  void Reset8(Tree sender) {
    if( rst8 == false ) { return; }
    init8 = true;
    sender.ResetAgent(1, sender, string.Empty, 0.0f);
    rst8 = false;
  }
  #endregion
  #region Tree 9
  //Wait

  BehaveResult Tick9(Tree sender) {
    rst9 = true;
    SetActiveComponent(9);
    // The float parameter 3 reaches the Wait action through ActiveFloatParameter, and Reset9
    // passes the same value.
    BehaveResult result = sender.TickAgent(12, init9, sender, string.Empty, 3.0f);
    sender.LastTickedAction = (int)BLBehaviourLibraryNPC.ActionType.Wait;
    init9 = result != BehaveResult.Running;
    if (result == BehaveResult.Success) {
      Reset9(sender);
      return BehaveResult.Success;
    }
    if (result == BehaveResult.Failure) {
      Reset9(sender);
      return BehaveResult.Failure;
    }
    return BehaveResult.Running;
  }

  void Reset9(Tree sender) {
    if( rst9 == false ) { return; }
    init9 = true;
    sender.ResetAgent(12, sender, string.Empty, 3.0f);
    rst9 = false;
  }
  #endregion
  #region Tree 10
  //Destroy

  BehaveResult Tick10(Tree sender) {
    rst10 = true;
    SetActiveComponent(10);
    // Destroy is the last child. Its Success brings idx0 to 7 and completes the tree.
    BehaveResult result = sender.TickAgent(3, init10, sender, string.Empty, 0.0f);
    sender.LastTickedAction = (int)BLBehaviourLibraryNPC.ActionType.Destroy;
    init10 = result != BehaveResult.Running;
    if (result == BehaveResult.Success) {
      Reset10(sender);
      return BehaveResult.Success;
    }
    if (result == BehaveResult.Failure) {
      Reset10(sender);
      return BehaveResult.Failure;
    }
    return BehaveResult.Running;
  }

  void Reset10(Tree sender) {
    if( rst10 == false ) { return; }
    init10 = true;
    // This reset runs both when Destroy finishes and when Reset0 clears the whole tree.
    sender.ResetAgent(3, sender, string.Empty, 0.0f);
    rst10 = false;
  }
  #endregion
}
