/*
 * A behaviour tree that runs four agent actions in a fixed order: ID 22, then 5, then 25 with
 * float parameter 0.1, then 24 with float parameter 4. Tick stores the agent and data for one
 * call, and Tick0 walks a sequence index through Tick1 to Tick4. Each leaf calls back into
 * sender.TickAgent. That method sends the ID to a delegate registered through the Set*Forward
 * methods or ReflectForwards, or to the agent's own Tick when none is set. The rst flags record
 * which nodes have run since their last reset, so a reset only reaches nodes that started. A Reset
 * asked for during a tick is held until the tick ends.
 */
using Behave.Runtime;
public class BTBehaviourLibraryPetsT15 : Behave.Runtime.Tree {
 private float activeFloatParameter;
 private Behave.Runtime.IAgent activeAgent;
 private object activeData;
 private Behave.Runtime.Tree activeReferenceTree;
 private float lastTickTime;
 private int lastTicked;
 private bool tickActive;
 private bool resetRequest;
 private bool init;
 private Behave.Runtime.TickForward AIFStop;
 private Behave.Runtime.TickForward ATFStop;
 private Behave.Runtime.ResetForward ARFStop;
 private Behave.Runtime.TickForward AIFWait;
 private Behave.Runtime.TickForward ATFWait;
 private Behave.Runtime.ResetForward ARFWait;
 private Behave.Runtime.TickForward AIFDieEffect;
 private Behave.Runtime.TickForward ATFDieEffect;
 private Behave.Runtime.ResetForward ARFDieEffect;
 private Behave.Runtime.TickForward AIFTeleportToPlayer;
 private Behave.Runtime.TickForward ATFTeleportToPlayer;
 private Behave.Runtime.ResetForward ARFTeleportToPlayer;
 /// <summary>
 /// Position in the four-step sequence, from 0 to 3; Reset0 sets it back to 0.
 /// </summary>
 private int idx0;
 /// <summary>
 /// Each rst flag is set when its node ticks and cleared by its Reset method, so a reset of an
 /// untouched node does nothing.
 /// </summary>
 private bool rst0;
 private bool rst1;
 private bool rst2;
 private bool rst3;
 private bool rst4;
 /// <summary>
 /// These assignments repeat the field initializers. base.Init runs before reflection, and forwards
 /// are bound only when reflectAgent is true.
 /// </summary>
 internal BTBehaviourLibraryPetsT15(Behave.Runtime.IAgent agent, bool reflectAgent) {
  activeComponent = - 1;
  activeID = - 1;
  activeStringParameter = string.Empty;
  activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
  lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
  lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
  init1 = true;
  init2 = true;
  init3 = true;
  init4 = true;
  Behave.Runtime.Core.Init();
  base.Init(agent);
  if (reflectAgent) {
   ReflectForwards(agent);
  }
 }
 /// <summary>
 /// Binds forwards by reflection on the agent by default.
 /// </summary>
 internal BTBehaviourLibraryPetsT15(Behave.Runtime.IAgent agent) : this(agent, true) {
 }
 private int activeComponent = - 1;
 private int activeID = - 1;
 private string activeStringParameter = string.Empty;
 private BLBehaviourLibraryPets.ContextType activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
 private BLBehaviourLibraryPets.ActionType lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
 private BLBehaviourLibraryPets.DecoratorType lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
 /// <summary>
 /// While an init flag is true, the next TickAgent call for that leaf passes init = true, so its
 /// init forward is invoked before the tick.
 /// </summary>
 private bool init1 = true;
 private bool init2 = true;
 private bool init3 = true;
 private bool init4 = true;
 /// <summary>
 /// Does not call base.Init or bind any forwards.
 /// </summary>
 internal BTBehaviourLibraryPetsT15() {
  Behave.Runtime.Core.Init();
 }
 public override System.Type LibraryActions {
  get {
   return typeof(BLBehaviourLibraryPets.ActionType);
  }
 }
 public override int ActiveContext {
  set {
   activeContext = (BLBehaviourLibraryPets.ContextType)value;
  }
 }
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
 /// Both this setter and LastTickedDecorator write lastTicked, so it holds whichever of the two was
 /// set last.
 /// </summary>
 public override int LastTickedAction {
  set {
   lastTickedAction = (BLBehaviourLibraryPets.ActionType)value;
   lastTicked = (int)lastTickedAction;
  }
 }
 public override int LastTickedDecorator {
  set {
   lastTickedDecorator = (BLBehaviourLibraryPets.DecoratorType)value;
   lastTicked = (int)lastTickedDecorator;
  }
 }
 public override string Name {
  get {
   return "CAT/TeleportToPlayer";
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
 /// The getter returns true whatever value is assigned, because the setter discards it.
 /// </summary>
 public override bool Plugged {
  get {
   return true;
  }
  set {
  }
 }
 /// <summary>
 /// Leaf components here are never subtree references, so the reference tree is cleared with each
 /// switch.
 /// </summary>
 private void SetActiveComponent(int id) {
  activeComponent = id;
  activeReferenceTree = null;
 }
 /// <summary>
 /// ActiveAgent and ActiveData are non-null only while this call runs. A Reset that arrives during
 /// Tick0 runs after the result is computed, and that result is still returned.
 /// </summary>
 public override Behave.Runtime.BehaveResult Tick(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
  tickActive = true;
  activeAgent = agent;
  activeData = data;
  lastTickTime = Behave.Runtime.Resources.Time;
  Behave.Runtime.BehaveResult o = Tick0(sender);
  activeData = null;
  activeAgent = null;
  tickActive = false;
  if (resetRequest) {
   Reset(agent, sender, data);
  }
  return o;
 }
 /// <summary>
 /// While a tick is in progress this only sets resetRequest, so the tree is never reset partway
 /// through its own evaluation.
 /// </summary>
 public override void Reset(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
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
 /// If init is true and the init forward returns Failure, the call returns Failure without ticking.
 /// Any other init result falls through to the tick forward in the same call. For example, with ID
 /// 25, init true, AIFWait returning Success and ATFWait null, the result comes from
 /// sender.ActiveAgent.Tick(sender).
 /// </summary>
 public override Behave.Runtime.BehaveResult TickAgent(int id, bool init, Behave.Runtime.Tree sender, string stringParameter, float floatParameter) {
  Behave.Runtime.BehaveResult o = Behave.Runtime.BehaveResult.Success;
  activeID = id;
  this.init = init;
  activeStringParameter = stringParameter;
  activeFloatParameter = floatParameter;
  switch (id) {
  case 22:
   {
    if (init && AIFStop != null && AIFStop.Invoke(sender) == Behave.Runtime.BehaveResult.Failure) {
     o = Behave.Runtime.BehaveResult.Failure;
    } else if (ATFStop != null) {
     o = ATFStop.Invoke(sender);
    } else {
     o = sender.ActiveAgent.Tick(sender);
    }
    break;
   }
  case 25:
   {
    if (init && AIFWait != null && AIFWait.Invoke(sender) == Behave.Runtime.BehaveResult.Failure) {
     o = Behave.Runtime.BehaveResult.Failure;
    } else if (ATFWait != null) {
     o = ATFWait.Invoke(sender);
    } else {
     o = sender.ActiveAgent.Tick(sender);
    }
    break;
   }
  case 5:
   {
    if (init && AIFDieEffect != null && AIFDieEffect.Invoke(sender) == Behave.Runtime.BehaveResult.Failure) {
     o = Behave.Runtime.BehaveResult.Failure;
    } else if (ATFDieEffect != null) {
     o = ATFDieEffect.Invoke(sender);
    } else {
     o = sender.ActiveAgent.Tick(sender);
    }
    break;
   }
  case 24:
   {
    if (init && AIFTeleportToPlayer != null && AIFTeleportToPlayer.Invoke(sender) == Behave.Runtime.BehaveResult.Failure) {
     o = Behave.Runtime.BehaveResult.Failure;
    } else if (ATFTeleportToPlayer != null) {
     o = ATFTeleportToPlayer.Invoke(sender);
    } else {
     o = sender.ActiveAgent.Tick(sender);
    }
    break;
   }
  // An ID outside the four known actions is logged and treated as Failure.
  default:
   {
    Behave.Runtime.Resources.LogError("Tree evaluation error: Invalid ID: " + id, new object[] { });
    o = Behave.Runtime.BehaveResult.Failure;
    break;
   }
  }
  // The parameters are cleared after each call, so ActiveStringParameter reads as empty and
  // ActiveFloatParameter as 0 outside an action.
  activeID = - 1;
  activeStringParameter = string.Empty;
  activeFloatParameter = 0f;
  return o;
 }
 /// <summary>
 /// When a reset forward exists, the early return clears only activeID; the string and float
 /// parameters keep the values passed in.
 /// </summary>
 public override void ResetAgent(int id, Behave.Runtime.Tree sender, string stringParameter, float floatParameter) {
  activeID = id;
  activeStringParameter = stringParameter;
  activeFloatParameter = floatParameter;
  switch (id) {
  case 22:
   {
    if (ARFStop != null) {
     ARFStop.Invoke(sender);
     activeID = - 1;
     return;
    }
    break;
   }
  case 25:
   {
    if (ARFWait != null) {
     ARFWait.Invoke(sender);
     activeID = - 1;
     return;
    }
    break;
   }
  case 5:
   {
    if (ARFDieEffect != null) {
     ARFDieEffect.Invoke(sender);
     activeID = - 1;
     return;
    }
    break;
   }
  case 24:
   {
    if (ARFTeleportToPlayer != null) {
     ARFTeleportToPlayer.Invoke(sender);
     activeID = - 1;
     return;
    }
    break;
   }
  }
  // This handles IDs with no reset forward, and any ID not listed, since the switch has no default
  // case.
  sender.ActiveAgent.Reset(sender);
  activeID = - 1;
  activeStringParameter = string.Empty;
  activeFloatParameter = 0f;
 }
 /// <summary>
 /// Returns false for IDs this tree does not use. Passing null removes the forward, so TickAgent
 /// falls back.
 /// </summary>
 public override bool SetInitForward(int id, Behave.Runtime.TickForward init) {
  switch (id) {
  case 22:
   {
    AIFStop = init;
    return true;
   }
  case 25:
   {
    AIFWait = init;
    return true;
   }
  case 5:
   {
    AIFDieEffect = init;
    return true;
   }
  case 24:
   {
    AIFTeleportToPlayer = init;
    return true;
   }
  default:
   {
    return false;
   }
  }
 }
 /// <summary>
 /// Same ID table as SetInitForward. The stored delegate replaces the agent's own Tick for that
 /// action.
 /// </summary>
 public override bool SetTickForward(int id, Behave.Runtime.TickForward tick) {
  switch (id) {
  case 22:
   {
    ATFStop = tick;
    return true;
   }
  case 25:
   {
    ATFWait = tick;
    return true;
   }
  case 5:
   {
    ATFDieEffect = tick;
    return true;
   }
  case 24:
   {
    ATFTeleportToPlayer = tick;
    return true;
   }
  default:
   {
    return false;
   }
  }
 }
 /// <summary>
 /// The stored delegate replaces sender.ActiveAgent.Reset for that action in ResetAgent.
 /// </summary>
 public override bool SetResetForward(int id, Behave.Runtime.ResetForward reset) {
  switch (id) {
  case 22:
   {
    ARFStop = reset;
    return true;
   }
  case 25:
   {
    ARFWait = reset;
    return true;
   }
  case 5:
   {
    ARFDieEffect = reset;
    return true;
   }
  case 24:
   {
    ARFTeleportToPlayer = reset;
    return true;
   }
  default:
   {
    return false;
   }
  }
 }
 /// <summary>
 /// Binds each action ID to the target member with the given name. A null target leaves all
 /// forwards as they are.
 /// </summary>
 public override void ReflectForwards(object target) {
  if (target != null) {
   base.ReflectForwards(target, 22, "StopAction");
   base.ReflectForwards(target, 25, "WaitAction");
   base.ReflectForwards(target, 5, "DieEffectAction");
   base.ReflectForwards(target, 24, "TeleportToPlayerAction");
  }
 }
 /// <summary>
 /// On Success the index advances and Tick0 calls itself at once, so several leaves can finish in
 /// one tick. From idx0 = 0, with Tick1 and Tick2 succeeding and Tick3 returning Running, the call
 /// returns Running and idx0 stays 2. The next tick then resumes at Tick3.
 /// </summary>
 private Behave.Runtime.BehaveResult Tick0(Behave.Runtime.Tree sender) {
  rst0 = true;
  SetActiveComponent(0);
  Behave.Runtime.BehaveResult o;
  switch (idx0) {
  case 0:
   {
    o = Tick1(sender);
    break;
   }
  case 1:
   {
    o = Tick2(sender);
    break;
   }
  case 2:
   {
    o = Tick3(sender);
    break;
   }
  case 3:
   {
    o = Tick4(sender);
    break;
   }
  // An index outside 0 to 3 resets the sequence and reports Success.
  default:
   {
    Reset0(sender);
    return Behave.Runtime.BehaveResult.Success;
   }
  }
  Behave.Runtime.BehaveResult q = o;
  switch (q) {
  case Behave.Runtime.BehaveResult.Success:
   {
    // After the fourth leaf succeeds, idx0 becomes 4, so the whole sequence resets and returns
    // Success.
    idx0 = idx0 + 1;
    if (idx0 >= 4) {
     Reset0(sender);
     return Behave.Runtime.BehaveResult.Success;
    }
    switch (idx0 - 1) {
    case 0:
     {
      return Tick0(sender);
     }
    case 1:
     {
      return Tick0(sender);
     }
    case 2:
     {
      return Tick0(sender);
     }
    }
    return Behave.Runtime.BehaveResult.Running;
   }
  // A failing leaf resets the whole sequence, so the next tick starts again at Tick1.
  case Behave.Runtime.BehaveResult.Failure:
   {
    Reset0(sender);
    return Behave.Runtime.BehaveResult.Failure;
   }
  default:
   {
    return Behave.Runtime.BehaveResult.Running;
   }
  }
 }
 /// <summary>
 /// Children are reset even if only some of them ran; each child's own rst flag keeps the ones that
 /// did not run untouched.
 /// </summary>
 private void Reset0(Behave.Runtime.Tree sender) {
  if (! (rst0)) {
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
 /// Calls TickAgent on sender, not on this, so a tree that owns this one as a subtree can route the
 /// action.
 /// </summary>
 private Behave.Runtime.BehaveResult Tick1(Behave.Runtime.Tree sender) {
  rst1 = true;
  SetActiveComponent(1);
  Behave.Runtime.BehaveResult o = sender.TickAgent(22, init1, sender, string.Empty, 0f);
  sender.LastTickedAction = 22;
  // init1 stays false only while the action is Running, so a running action is continued rather
  // than started again on the next tick.
  init1 = ! (o == Behave.Runtime.BehaveResult.Running);
  if (o == Behave.Runtime.BehaveResult.Success) {
   Reset1(sender);
   return Behave.Runtime.BehaveResult.Success;
  }
  if (o == Behave.Runtime.BehaveResult.Failure) {
   Reset1(sender);
   return Behave.Runtime.BehaveResult.Failure;
  }
  return Behave.Runtime.BehaveResult.Running;
 }
 /// <summary>
 /// ResetAgent is called only if this leaf ticked since its last reset. This avoids resetting an
 /// action that never began.
 /// </summary>
 private void Reset1(Behave.Runtime.Tree sender) {
  if (! (rst1)) {
   return;
  }
  init1 = true;
  sender.ResetAgent(22, sender, string.Empty, 0f);
  rst1 = false;
 }
 private Behave.Runtime.BehaveResult Tick2(Behave.Runtime.Tree sender) {
  rst2 = true;
  SetActiveComponent(2);
  // Second step of the sequence, even though its action ID is lower than the others.
  Behave.Runtime.BehaveResult o = sender.TickAgent(5, init2, sender, string.Empty, 0f);
  sender.LastTickedAction = 5;
  init2 = ! (o == Behave.Runtime.BehaveResult.Running);
  if (o == Behave.Runtime.BehaveResult.Success) {
   Reset2(sender);
   return Behave.Runtime.BehaveResult.Success;
  }
  if (o == Behave.Runtime.BehaveResult.Failure) {
   Reset2(sender);
   return Behave.Runtime.BehaveResult.Failure;
  }
  return Behave.Runtime.BehaveResult.Running;
 }
 private void Reset2(Behave.Runtime.Tree sender) {
  if (! (rst2)) {
   return;
  }
  init2 = true;
  sender.ResetAgent(5, sender, string.Empty, 0f);
  rst2 = false;
 }
 private Behave.Runtime.BehaveResult Tick3(Behave.Runtime.Tree sender) {
  rst3 = true;
  SetActiveComponent(3);
  // The float parameter 0.1 reaches the action through ActiveFloatParameter, and Reset3 passes the
  // same value.
  Behave.Runtime.BehaveResult o = sender.TickAgent(25, init3, sender, string.Empty, 0.1f);
  sender.LastTickedAction = 25;
  init3 = ! (o == Behave.Runtime.BehaveResult.Running);
  if (o == Behave.Runtime.BehaveResult.Success) {
   Reset3(sender);
   return Behave.Runtime.BehaveResult.Success;
  }
  if (o == Behave.Runtime.BehaveResult.Failure) {
   Reset3(sender);
   return Behave.Runtime.BehaveResult.Failure;
  }
  return Behave.Runtime.BehaveResult.Running;
 }
 private void Reset3(Behave.Runtime.Tree sender) {
  if (! (rst3)) {
   return;
  }
  init3 = true;
  sender.ResetAgent(25, sender, string.Empty, 0.1f);
  rst3 = false;
 }
 private Behave.Runtime.BehaveResult Tick4(Behave.Runtime.Tree sender) {
  rst4 = true;
  SetActiveComponent(4);
  // The last step uses float parameter 4, and Reset4 passes the same value when it resets the
  // action.
  Behave.Runtime.BehaveResult o = sender.TickAgent(24, init4, sender, string.Empty, 4f);
  sender.LastTickedAction = 24;
  init4 = ! (o == Behave.Runtime.BehaveResult.Running);
  if (o == Behave.Runtime.BehaveResult.Success) {
   Reset4(sender);
   return Behave.Runtime.BehaveResult.Success;
  }
  if (o == Behave.Runtime.BehaveResult.Failure) {
   Reset4(sender);
   return Behave.Runtime.BehaveResult.Failure;
  }
  return Behave.Runtime.BehaveResult.Running;
 }
 private void Reset4(Behave.Runtime.Tree sender) {
  if (! (rst4)) {
   return;
  }
  init4 = true;
  sender.ResetAgent(24, sender, string.Empty, 4f);
  rst4 = false;
 }
}
