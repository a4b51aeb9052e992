/*
 * Evaluates a fixed behaviour tree on the Behave runtime, with one private TickN/ResetN pair per
 * node. Tick enters at Tick0, a two-child sequence. Its first child is a sequence of actions 20
 * and 19, and its second is decorator 30 guarding action 23. Each leaf calls sender.TickAgent with
 * its id, which hands off to a handler delegate set through the Set...Forward methods or
 * ReflectForwards, or else to the active agent's own Tick. Progress lives in the idx fields, which
 * pick the sequence child to resume, and in the rst and init flags, which track whether a node was
 * entered since its last reset and whether its next tick is its first. Tick and Reset hold the
 * agent and data only during the call, and a Reset arriving during a Tick is deferred until the
 * tick ends.
 */
using Behave.Runtime;

public class BTBehaviourLibraryPetsT30 : global::Behave.Runtime.Tree
{
  /// <summary>
  /// Parameters of the leaf being ticked or reset. TickAgent and ResetAgent set them before
  /// dispatch, and TickAgent clears them to zero and an empty string afterwards.
  /// </summary>
  private float activeFloatParameter;
  /// <summary>
  /// Agent and data of the current Tick or Reset call; both are null outside such a call, so the
  /// ActiveAgent and ActiveData getters return null between ticks.
  /// </summary>
  private global::Behave.Runtime.IAgent activeAgent;
  private object activeData;
  private global::Behave.Runtime.Tree activeReferenceTree;
  /// <summary>
  /// Resources.Time at the start of the latest Tick; it is written here and not read elsewhere in
  /// this class.
  /// </summary>
  private float lastTickTime;
  /// <summary>
  /// Integer value of whichever action or decorator was recorded last, written by both the
  /// LastTickedAction and LastTickedDecorator setters.
  /// </summary>
  private int lastTicked;
  /// <summary>
  /// tickActive is true only while Tick0 runs. A Reset arriving then sets resetRequest instead of
  /// resetting, and Tick performs the reset once evaluation returns.
  /// </summary>
  private bool tickActive;
  private bool resetRequest;
  /// <summary>
  /// Copy of the init argument of the latest TickAgent call.
  /// </summary>
  private bool init;
  /// <summary>
  /// Handler delegates per leaf: the AIF/DIF fields run on a leaf's first tick, the ATF/DTF fields
  /// on each tick, and the ARF/DRF fields on reset. A null entry makes TickAgent or ResetAgent fall
  /// back to the agent itself.
  /// </summary>
  private global::Behave.Runtime.TickForward AIFStartAnimation;
  private global::Behave.Runtime.TickForward ATFStartAnimation;
  private global::Behave.Runtime.ResetForward ARFStartAnimation;
  private global::Behave.Runtime.TickForward AIFSeekTarget;
  private global::Behave.Runtime.TickForward ATFSeekTarget;
  private global::Behave.Runtime.ResetForward ARFSeekTarget;
  private global::Behave.Runtime.TickForward AIFStopFlying;
  private global::Behave.Runtime.TickForward ATFStopFlying;
  private global::Behave.Runtime.ResetForward ARFStopFlying;
  private global::Behave.Runtime.TickForward DIFIfGrounded;
  private global::Behave.Runtime.TickForward DTFIfGrounded;
  private global::Behave.Runtime.ResetForward DRFIfGrounded;
  /// <summary>
  /// idx0 and idx1 are the child index (0 or 1) a sequence resumes from. Each rst flag is set when
  /// its node is ticked and cleared by its reset, so resetting a node that was not entered since
  /// its last reset does nothing.
  /// </summary>
  private int idx0;
  private bool rst0;
  private int idx1;
  private bool rst1;
  private bool rst2;
  private bool rst3;
  private bool rst4;
  private bool rst5;

  /// <summary>
  /// Both are -1 while nothing is active. activeComponent keeps the id of the node last entered in
  /// Tick0 to Tick5, and activeID holds the leaf id during TickAgent or ResetAgent.
  /// </summary>
  private int activeComponent = -1;
  private int activeID = -1;
  private string activeStringParameter = string.Empty;
  private global::BLBehaviourLibraryPets.ContextType activeContext = global::BLBehaviourLibraryPets.ContextType.Unknown;
  private global::BLBehaviourLibraryPets.ActionType lastTickedAction = global::BLBehaviourLibraryPets.ActionType.Unknown;
  private global::BLBehaviourLibraryPets.DecoratorType lastTickedDecorator = global::BLBehaviourLibraryPets.DecoratorType.Unknown;
  /// <summary>
  /// init2 to init5 start true, so each leaf's first TickAgent call passes init = true. They drop
  /// to false while the node keeps running and return to true when it finishes or is reset.
  /// </summary>
  private bool init2 = true;
  private bool init3 = true;
  private bool init4 = true;
  private bool init5 = true;

  /// <summary>
  /// Builds a tree bound to an agent: Core.Init and Init(agent) run first, then the agent is passed
  /// to ReflectForwards unless reflectAgent is false.
  /// </summary>
  internal BTBehaviourLibraryPetsT30(global::Behave.Runtime.IAgent agent, bool reflectAgent)
  {
    Core.Init();
    Init(agent);
    if (reflectAgent)
    {
      ReflectForwards(agent);
    }
  }

  /// <summary>
  /// Same as the two-argument constructor with reflectAgent true.
  /// </summary>
  internal BTBehaviourLibraryPetsT30(global::Behave.Runtime.IAgent agent) : this(agent, true) { }

  override public System.Type LibraryActions { get { return typeof(global::BLBehaviourLibraryPets.ActionType); } }

  /// <summary>
  /// Stores the value as this library's ContextType; Reset returns it to Unknown.
  /// </summary>
  override public int ActiveContext { set { activeContext = (global::BLBehaviourLibraryPets.ContextType)value; } }

  override public float Frequency { get { return 3; } }

  override public string ActiveStringParameter { get { return activeStringParameter; } }

  override public float ActiveFloatParameter { get { return activeFloatParameter; } }

  override public global::Behave.Runtime.IAgent ActiveAgent { get { return activeAgent; } }

  override public object ActiveData { get { return activeData; } }

  /// <summary>
  /// Each setter records the typed value and copies the same integer into lastTicked, so lastTicked
  /// reflects whichever of the two setters ran last.
  /// </summary>
  override public int LastTickedAction { set { lastTickedAction = (global::BLBehaviourLibraryPets.ActionType)value; lastTicked = (int)lastTickedAction; } }

  override public int LastTickedDecorator { set { lastTickedDecorator = (global::BLBehaviourLibraryPets.DecoratorType)value; lastTicked = (int)lastTickedDecorator; } }

  /// <summary>
  /// Runs only Core.Init; no agent is initialised and no handlers are set, so leaves fall back to
  /// sender.ActiveAgent until handlers are registered.
  /// </summary>
  internal BTBehaviourLibraryPetsT30()
  {
    Core.Init();
  }

  override public string Name { get { return "FLYING/DragonCollectLootFly"; } }
  override public string ToString() { return Name; }

  override public int ActiveComponent { get { return activeComponent; } }

  override public global::Behave.Runtime.Tree ActiveReferenceTree { get { return activeReferenceTree; } }
  /// <summary>
  /// AssetData is null, and Plugged is always true because its setter ignores the value.
  /// </summary>
  override public byte[] AssetData { get { return null; } }
  override public bool Plugged { get { return true; } set { } }

  /// <summary>
  /// Records the node being entered. The switch has only a default branch, so activeReferenceTree
  /// is set to null for every id.
  /// </summary>
  private void SetActiveComponent(int id)
  {
    activeComponent = id;
    switch (id)
    {  // object id
      default:
        activeReferenceTree = null;
        break;
    }
  }

  /// <summary>
  /// Entry point for one evaluation. It stores agent, data and the time, runs the root, then clears
  /// agent and data before returning the root's result.
  /// </summary>
  override public global::Behave.Runtime.BehaveResult Tick(global::Behave.Runtime.IAgent agent, global::Behave.Runtime.Tree sender, object data)
  {
    tickActive = true;
    activeAgent = agent;
    activeData = data;
    lastTickTime = Resources.Time;
    global::Behave.Runtime.BehaveResult result = Tick0(sender);
    activeData = null;
    activeAgent = null;
    tickActive = false;
    // A Reset called from inside Tick0, for example by a handler, only set resetRequest.
    // Performing it here, after tickActive is false, keeps node state from being cleared in the
    // middle of a traversal.
    if (resetRequest)
    {
      Reset(agent, sender, data);
    }
    return result;
  }

  /// <summary>
  /// Resets each started node through Reset0, with agent and data available to reset handlers
  /// during the call. It then returns the last-ticked action, decorator and context to Unknown.
  /// </summary>
  override public void Reset(global::Behave.Runtime.IAgent agent, global::Behave.Runtime.Tree sender, object data)
  {
    if (tickActive)
    {
      resetRequest = true;
      return;
    }
    resetRequest = false;
    activeAgent = agent;
    activeData = data;
    Reset0(sender);
    activeData = null;
    activeAgent = null;
    lastTickedAction = global::BLBehaviourLibraryPets.ActionType.Unknown;
    lastTickedDecorator = global::BLBehaviourLibraryPets.DecoratorType.Unknown;
    activeContext = global::BLBehaviourLibraryPets.ContextType.Unknown;
  }

  /// <summary>
  /// Runs leaf id for the tree passed as sender. With init true, the init handler runs first, and a
  /// Running result from it is returned at once. Any other result falls through, so the tick
  /// handler still runs in the same call. Example: id 19, init true, init handler returns Success,
  /// tick handler returns Running, result Running.
  /// </summary>
  override public global::Behave.Runtime.BehaveResult TickAgent(int id, bool init, global::Behave.Runtime.Tree sender, string stringParameter, float floatParameter)
  {
    global::Behave.Runtime.BehaveResult result = global::Behave.Runtime.BehaveResult.Success;
    activeID = id;
    this.init = init;
    activeStringParameter = stringParameter;
    activeFloatParameter = floatParameter;
    switch (id)
    {  // object id
      case 20:
        if (init && AIFStartAnimation != null && AIFStartAnimation(sender) == global::Behave.Runtime.BehaveResult.Running)
        {
          result = global::Behave.Runtime.BehaveResult.Running;
        }
        else if (ATFStartAnimation != null)
        {
          result = ATFStartAnimation(sender);
        }
        else
        {
          // When sender is this tree, ActiveAgent returns the agent stored by Tick, which is null
          // outside a Tick or Reset call.
          result = sender.ActiveAgent.Tick(sender);
        }
        break;
      case 19:
        if (init && AIFSeekTarget != null && AIFSeekTarget(sender) == global::Behave.Runtime.BehaveResult.Running)
        {
          result = global::Behave.Runtime.BehaveResult.Running;
        }
        else if (ATFSeekTarget != null)
        {
          result = ATFSeekTarget(sender);
        }
        else
        {
          result = sender.ActiveAgent.Tick(sender);
        }
        break;
      case 23:
        if (init && AIFStopFlying != null && AIFStopFlying(sender) == global::Behave.Runtime.BehaveResult.Running)
        {
          result = global::Behave.Runtime.BehaveResult.Running;
        }
        else if (ATFStopFlying != null)
        {
          result = ATFStopFlying(sender);
        }
        else
        {
          result = sender.ActiveAgent.Tick(sender);
        }
        break;
      case 30:
        if (init && DIFIfGrounded != null && DIFIfGrounded(sender) == global::Behave.Runtime.BehaveResult.Running)
        {
          result = global::Behave.Runtime.BehaveResult.Running;
        }
        else if (DTFIfGrounded != null)
        {
          result = DTFIfGrounded(sender);
        }
        else
        {
          result = sender.ActiveAgent.Tick(sender);
        }
        break;
      // Unknown ids are logged and fail the leaf.
      default:
        Resources.LogError("Tree evaluation error: Invalid ID: " + id);
        result = global::Behave.Runtime.BehaveResult.Failure;
        break;
    }
    // Clearing after dispatch means the Active...Parameter getters report values only during a
    // leaf call.
    activeID = -1;
    activeStringParameter = string.Empty;
    activeFloatParameter = 0.0f;
    return result;
  }

  /// <summary>
  /// Resets leaf id through its reset handler if one is set, otherwise through
  /// sender.ActiveAgent.Reset. An id other than 20, 19, 23 or 30 also reaches the agent's Reset,
  /// with no error logged.
  /// </summary>
  override public void ResetAgent(int id, global::Behave.Runtime.Tree sender, string stringParameter, float floatParameter)
  {
    activeID = id;
    activeStringParameter = stringParameter;
    activeFloatParameter = floatParameter;
    switch (id)
    {  // object id
      case 20:
        if (ARFStartAnimation != null)
        {
          ARFStartAnimation(sender);
          // This early return clears activeID but leaves the string and float parameters as they
          // were set above.
          activeID = -1;
          return;
        }
        break;
      case 19:
        if (ARFSeekTarget != null)
        {
          ARFSeekTarget(sender);
          activeID = -1;
          return;
        }
        break;
      case 23:
        if (ARFStopFlying != null)
        {
          ARFStopFlying(sender);
          activeID = -1;
          return;
        }
        break;
      case 30:
        if (DRFIfGrounded != null)
        {
          DRFIfGrounded(sender);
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
  /// Stores the handler a leaf runs on its first tick. For an id that is not one of the four leaves
  /// it stores nothing and returns false; passing null removes the handler.
  /// </summary>
  override public bool SetInitForward(int id, global::Behave.Runtime.TickForward init)
  {
    switch (id)
    {  // object id
      case 20:
        AIFStartAnimation = init;
        break;
      case 19:
        AIFSeekTarget = init;
        break;
      case 23:
        AIFStopFlying = init;
        break;
      case 30:
        DIFIfGrounded = init;
        break;
      default:
        return false;
    }
    return true;
  }

  /// <summary>
  /// Same pattern for the per-tick handler; with none set, TickAgent uses the agent's Tick.
  /// </summary>
  override public bool SetTickForward(int id, global::Behave.Runtime.TickForward tick)
  {
    switch (id)
    {  // object id
      case 20:
        ATFStartAnimation = tick;
        break;
      case 19:
        ATFSeekTarget = tick;
        break;
      case 23:
        ATFStopFlying = tick;
        break;
      case 30:
        DTFIfGrounded = tick;
        break;
      default:
        return false;
    }
    return true;
  }

  /// <summary>
  /// Same pattern for the reset handler used by ResetAgent.
  /// </summary>
  override public bool SetResetForward(int id, global::Behave.Runtime.ResetForward reset)
  {
    switch (id)
    {  // object id
      case 20:
        ARFStartAnimation = reset;
        break;
      case 19:
        ARFSeekTarget = reset;
        break;
      case 23:
        ARFStopFlying = reset;
        break;
      case 30:
        DRFIfGrounded = reset;
        break;
      default:
        return false;
    }
    return true;
  }

  /// <summary>
  /// Passes each leaf id with its name to the three-argument overload; a null target registers
  /// nothing.
  /// </summary>
  override public void ReflectForwards(object target)
  {
    if (target != null)
    {
      ReflectForwards(target, 20, "StartAnimationAction");
      ReflectForwards(target, 19, "SeekTargetAction");
      ReflectForwards(target, 23, "StopFlyingAction");
      ReflectForwards(target, 30, "IfGroundedDecorator");
    }
  }

  /// <summary>
  /// Root sequence: idx0 0 runs the nested sequence Tick1, and idx0 1 runs the decorator Tick4. A
  /// Success advances idx0, and unless it was the last child the tree reports Running. A Failure
  /// resets everything below and fails the tree. Running passes through with idx0 unchanged, so the
  /// same child resumes next tick.
  /// </summary>
  private global::Behave.Runtime.BehaveResult Tick0(global::Behave.Runtime.Tree sender)
  {
    // Set before ticking so Reset0 knows its children may need resetting.
    rst0 = true;
    SetActiveComponent(0);
    global::Behave.Runtime.BehaveResult result;
    switch (idx0)
    {
      case 0: result = Tick1(sender); break;
      case 1: result = Tick4(sender); break;
      // Reached only if idx0 is outside 0..1; the sequence resets and counts as finished.
      default:
        Reset0(sender);
        return global::Behave.Runtime.BehaveResult.Success;
    }
    switch (result)
    {
      case global::Behave.Runtime.BehaveResult.Success:
        idx0++;
        if (idx0 >= 2)
        {
          // Both children are done. Resetting sets idx0 back to 0, so the next Tick starts the
          // whole sequence again from Tick1.
          Reset0(sender);
          return global::Behave.Runtime.BehaveResult.Success;
        }
        else
        {
          // This re-tick would follow a success of the second child, which the check above
          // already ends, so after the first child succeeds the second starts on the next tick.
          // The same holds inside Tick1: when the animation succeeds, Tick1 returns Running and
          // the seek starts on the next tick, about a third of a second later at Frequency 3.
          if (idx0 - 1 == 1) return Tick0(sender);
        }
        return global::Behave.Runtime.BehaveResult.Running;
      case global::Behave.Runtime.BehaveResult.Failure:
        Reset0(sender);
        return global::Behave.Runtime.BehaveResult.Failure;
      default:
        return global::Behave.Runtime.BehaveResult.Running;
    }
  }

  /// <summary>
  /// Sets idx0 back to 0 and resets both subtrees. It does nothing if Tick0 has not run since the
  /// last reset.
  /// </summary>
  private void Reset0(global::Behave.Runtime.Tree sender)
  {
    if (!rst0) return;
    idx0 = 0;
    Reset1(sender);
    Reset4(sender);
    rst0 = false;
  }

  /// <summary>
  /// Inner sequence over action 20 and then action 19 using idx1, with the same success, failure
  /// and running rules as Tick0.
  /// </summary>
  private global::Behave.Runtime.BehaveResult Tick1(global::Behave.Runtime.Tree sender)
  {
    rst1 = true;
    SetActiveComponent(1);
    global::Behave.Runtime.BehaveResult result;
    switch (idx1)
    {
      case 0: result = Tick2(sender); break;
      case 1: result = Tick3(sender); break;
      default:
        Reset1(sender);
        return global::Behave.Runtime.BehaveResult.Success;
    }
    switch (result)
    {
      case global::Behave.Runtime.BehaveResult.Success:
        idx1++;
        if (idx1 >= 2)
        {
          Reset1(sender);
          return global::Behave.Runtime.BehaveResult.Success;
        }
        return global::Behave.Runtime.BehaveResult.Running;
      case global::Behave.Runtime.BehaveResult.Failure:
        Reset1(sender);
        return global::Behave.Runtime.BehaveResult.Failure;
      default:
        return global::Behave.Runtime.BehaveResult.Running;
    }
  }

  private void Reset1(global::Behave.Runtime.Tree sender)
  {
    if (!rst1) return;
    idx1 = 0;
    Reset2(sender);
    Reset3(sender);
    rst1 = false;
  }

  /// <summary>
  /// Leaf for action 20 with string parameter "Fly" and float 0. Success or Failure resets the
  /// leaf, which sets init2 back to true and calls ResetAgent for 20, so the action is reset even
  /// when it completed normally.
  /// </summary>
  private global::Behave.Runtime.BehaveResult Tick2(global::Behave.Runtime.Tree sender)
  {
    rst2 = true;
    SetActiveComponent(2);
    global::Behave.Runtime.BehaveResult result = sender.TickAgent(20, init2, sender, "Fly", 0.0f);
    sender.LastTickedAction = 20;
    // Stays false only after a Running result, so the next call is not treated as a first tick.
    init2 = (result != global::Behave.Runtime.BehaveResult.Running);
    if (result == global::Behave.Runtime.BehaveResult.Success)
    {
      Reset2(sender);
      return global::Behave.Runtime.BehaveResult.Success;
    }
    if (result == global::Behave.Runtime.BehaveResult.Failure)
    {
      Reset2(sender);
      return global::Behave.Runtime.BehaveResult.Failure;
    }
    return global::Behave.Runtime.BehaveResult.Running;
  }

  private void Reset2(global::Behave.Runtime.Tree sender)
  {
    if (!rst2) return;
    init2 = true;
    sender.ResetAgent(20, sender, "Fly", 0.0f);
    rst2 = false;
  }

  /// <summary>
  /// Leaf for action 19 with an empty string and float 1.0; its reset call passes the same pair.
  /// </summary>
  private global::Behave.Runtime.BehaveResult Tick3(global::Behave.Runtime.Tree sender)
  {
    rst3 = true;
    SetActiveComponent(3);
    global::Behave.Runtime.BehaveResult result = sender.TickAgent(19, init3, sender, string.Empty, 1.0f);
    sender.LastTickedAction = 19;
    init3 = (result != global::Behave.Runtime.BehaveResult.Running);
    if (result == global::Behave.Runtime.BehaveResult.Success)
    {
      Reset3(sender);
      return global::Behave.Runtime.BehaveResult.Success;
    }
    if (result == global::Behave.Runtime.BehaveResult.Failure)
    {
      Reset3(sender);
      return global::Behave.Runtime.BehaveResult.Failure;
    }
    return global::Behave.Runtime.BehaveResult.Running;
  }

  private void Reset3(global::Behave.Runtime.Tree sender)
  {
    if (!rst3) return;
    init3 = true;
    sender.ResetAgent(19, sender, string.Empty, 1.0f);
    rst3 = false;
  }

  /// <summary>
  /// Decorator 30 guarding action 23, queried on each tick with init4. On Success the child runs
  /// and its Success or Failure becomes the decorator's. On Failure the child is skipped and the
  /// decorator reports Success, so the root sequence still completes. On Running the child runs but
  /// its outcome is discarded.
  /// </summary>
  private global::Behave.Runtime.BehaveResult Tick4(global::Behave.Runtime.Tree sender)
  {
    rst4 = true;
    SetActiveComponent(4);
    global::Behave.Runtime.BehaveResult result = sender.TickAgent(30, init4, sender, string.Empty, 0.0f);
    sender.LastTickedDecorator = 30;
    switch (result)
    {
      case global::Behave.Runtime.BehaveResult.Success:
        switch (Tick5(sender))
        {
          case global::Behave.Runtime.BehaveResult.Success:
            Reset4(sender);
            return global::Behave.Runtime.BehaveResult.Success;
          case global::Behave.Runtime.BehaveResult.Failure:
            Reset4(sender);
            return global::Behave.Runtime.BehaveResult.Failure;
        }
        // The child is still running, so later ticks pass init4 = false to the decorator.
        init4 = false;
        return global::Behave.Runtime.BehaveResult.Running;
      // Example: decorator 30 returns Failure on the first tick of Tick4. Reset4 runs and Tick4
      // returns Success. idx0 then reaches 2, and Tick0 resets and returns Success without action
      // 23 ever being ticked.
      case global::Behave.Runtime.BehaveResult.Failure:
        Reset4(sender);
        return global::Behave.Runtime.BehaveResult.Success;
      default:
        switch (Tick5(sender))
        {
          case global::Behave.Runtime.BehaveResult.Success:
          case global::Behave.Runtime.BehaveResult.Failure:
            // A child that finished while the decorator is still Running is reset, so it starts
            // over with init5 true on the next tick. The tree stays Running until the decorator
            // itself returns Success or Failure.
            Reset5(sender);
            break;
        }
        init4 = false;
        return global::Behave.Runtime.BehaveResult.Running;
    }
  }

  /// <summary>
  /// Resets decorator 30 and then its child. init4 returns to true, so the next entry passes init =
  /// true to the decorator.
  /// </summary>
  private void Reset4(global::Behave.Runtime.Tree sender)
  {
    if (!rst4) return;
    init4 = true;
    sender.ResetAgent(30, sender, string.Empty, 0.0f);
    Reset5(sender);
    rst4 = false;
  }

  /// <summary>
  /// Leaf for action 23 with an empty string and float 0, ticked only from Tick4.
  /// </summary>
  private global::Behave.Runtime.BehaveResult Tick5(global::Behave.Runtime.Tree sender)
  {
    rst5 = true;
    SetActiveComponent(5);
    global::Behave.Runtime.BehaveResult result = sender.TickAgent(23, init5, sender, string.Empty, 0.0f);
    sender.LastTickedAction = 23;
    init5 = (result != global::Behave.Runtime.BehaveResult.Running);
    if (result == global::Behave.Runtime.BehaveResult.Success)
    {
      Reset5(sender);
      return global::Behave.Runtime.BehaveResult.Success;
    }
    if (result == global::Behave.Runtime.BehaveResult.Failure)
    {
      Reset5(sender);
      return global::Behave.Runtime.BehaveResult.Failure;
    }
    return global::Behave.Runtime.BehaveResult.Running;
  }

  /// <summary>
  /// Skipped unless Tick5 ran since the last reset. Otherwise it sets init5 true and resets action
  /// 23 through ResetAgent.
  /// </summary>
  private void Reset5(global::Behave.Runtime.Tree sender)
  {
    if (!rst5) return;
    init5 = true;
    sender.ResetAgent(23, sender, string.Empty, 0.0f);
    rst5 = false;
  }
}
