/*
 * Runs a behaviour tree for one agent as nested Tick and Reset methods, one pair per node. Tick0
 * asks the agent's priority selection to pick one of four three-step sequences, and each leaf
 * calls TickAgent with a fixed ID and parameters. TickAgent routes each ID to a registered
 * delegate or falls back to the agent's own Tick. Each node keeps an index, an init flag and a
 * reset flag in shared fields, so a Running node resumes on the next Tick where it stopped. A
 * Reset that arrives during a Tick is held until that Tick ends.
 */
using System;
using Behave.Runtime;
using ActionType = BLBehaviourLibraryPets.ActionType;
using ContextType = BLBehaviourLibraryPets.ContextType;
using DecoratorType = BLBehaviourLibraryPets.DecoratorType;
using PriorityType = BLBehaviourLibraryPets.PriorityType;

public class BTBehaviourLibraryPetsT9 : Tree
{
  /// <summary>
  /// activeFloatParameter is set only inside TickAgent or ResetAgent, and activeAgent and
  /// activeData only inside Tick or Reset; each is cleared again when its call ends, so the getters
  /// below return values only during those calls.
  /// </summary>
  float activeFloatParameter;
  IAgent activeAgent;
  object activeData;
  Tree activeReferenceTree;
  /// <summary>
  /// Written at the start of every Tick from Resources.Time and not read anywhere in this class.
  /// </summary>
  float lastTickTime;
  /// <summary>
  /// Holds the int value of whichever of LastTickedAction or LastTickedDecorator was set most
  /// recently, so actions and decorators share this one slot.
  /// </summary>
  int lastTicked = 0;

  /// <summary>
  /// Together these let Reset run while Tick is on the stack without tearing down node state
  /// mid-walk: Reset only sets resetRequest, and Tick performs the reset once it has finished.
  /// </summary>
  bool tickActive = false;
  bool resetRequest = false;

  /// <summary>
  /// Resets all per-call state, marks every leaf and selector as needing init, then runs Core.Init
  /// and the base Init for the agent. When reflectAgent is true, it binds forwards from the agent
  /// object itself.
  /// </summary>
  internal BTBehaviourLibraryPetsT9(IAgent agent, bool reflectAgent)
    : base()
  {
    activeComponent = -1;
    activeID = -1;
    activeStringParameter = string.Empty;
    activeContext = ContextType.Unknown;

    lastTickedAction = ActionType.Unknown;
    lastTickedDecorator = DecoratorType.Unknown;

    // These flags already start as true in their field initializers; setting them here again means
    // every leaf and selector begins its first Tick in the init state.
    init0 = true;
    init2 = true;
    init3 = true;
    init4 = true;
    init6 = true;
    init7 = true;
    init8 = true;
    init10 = true;
    init11 = true;
    init12 = true;
    init14 = true;
    init15 = true;
    init16 = true;
    init17 = true;
    init18 = true;
    init19 = true;

    Core.Init();
    Init(agent);
    if (reflectAgent)
    {
      // Runs after Init(agent), so forwards found on the agent by reflection are registered only
      // once the tree is initialised.
      ReflectForwards((object)agent);
    }
  }

  /// <summary>
  /// Same as the two-argument constructor with reflection on.
  /// </summary>
  internal BTBehaviourLibraryPetsT9(IAgent agent)
    : this(agent, true)
  {
  }

  int activeComponent = -1;
  int activeID = -1;
  string activeStringParameter = string.Empty;
  ContextType activeContext = ContextType.Unknown;

  ActionType lastTickedAction = ActionType.Unknown;
  DecoratorType lastTickedDecorator = DecoratorType.Unknown;

  /// <summary>
  /// init is the flag from the current TickAgent call. Each numbered init flag is true while its
  /// node must run init on its next tick. It goes false only while the node keeps returning
  /// Running.
  /// </summary>
  bool init, init0 = true;
  /// <summary>
  /// One init (AIF/DIF), tick (ATF/DTF) and reset (ARF/DRF) delegate for each agent-call ID. Each
  /// is null until Set*Forward or ReflectForwards assigns it. A null delegate makes TickAgent or
  /// ResetAgent use the agent's own Tick or Reset.
  /// </summary>
  TickForward AIFStop, ATFStop;
  ResetForward ARFStop;
  TickForward AIFStartAnimation, ATFStartAnimation;
  ResetForward ARFStartAnimation;
  TickForward AIFWait, ATFWait;
  ResetForward ARFWait;
  TickForward AIFstop, ATFstop;
  ResetForward ARFstop;
  TickForward AIFWalkRandomDir, ATFWalkRandomDir;
  ResetForward ARFWalkRandomDir;
  TickForward DIFDuration, DTFDuration;
  ResetForward DRFDuration;
  /// <summary>
  /// idxN is the position of the running child inside composite N (or the chosen branch for
  /// selectors 0 and 15). rstN is true once node N has been ticked since its last reset, and the
  /// ResetN methods use it to skip nodes that never ran.
  /// </summary>
  int idx0;
  bool rst0 = false, init2 = true, rst2 = false, init3 = true, rst3 = false, init4 = true, rst4 = false;
  int idx1;
  bool rst1 = false, init6 = true, rst6 = false, init7 = true, rst7 = false, init8 = true, rst8 = false;
  int idx5;
  bool rst5 = false, init10 = true, rst10 = false, init11 = true, rst11 = false, init12 = true, rst12 = false;
  int idx9;
  bool rst9 = false, init14 = true, rst14 = false, init15 = true, rst15 = false, init16 = true, rst16 = false, init17 = true, rst17 = false, init18 = true, rst18 = false, init19 = true, rst19 = false;
  int idx13;
  bool rst13 = false;
  int idx15;

  /// <summary>
  /// Calls Core.Init only. It does not call Init, set the per-node flags beyond their field
  /// defaults, or bind any forwards.
  /// </summary>
  internal BTBehaviourLibraryPetsT9()
    : base()
  {
    Core.Init();
  }

  public override Type LibraryActions { get { return typeof(ActionType); } }

  public override int ActiveContext { set { activeContext = (ContextType)value; } }
  /// <summary>
  /// Fixed tick frequency reported to the runtime for this tree.
  /// </summary>
  public override float Frequency { get { return 10; } }

  public override string ActiveStringParameter { get { return activeStringParameter; } }
  public override float ActiveFloatParameter { get { return activeFloatParameter; } }
  public override IAgent ActiveAgent { get { return activeAgent; } }
  public override object ActiveData { get { return activeData; } }

  /// <summary>
  /// Casting through ActionType and back also stores the same number in lastTicked.
  /// LastTickedDecorator below writes the same slot.
  /// </summary>
  public override int LastTickedAction { set { lastTickedAction = (ActionType)value; lastTicked = (int)lastTickedAction; } }
  public override int LastTickedDecorator { set { lastTickedDecorator = (DecoratorType)value; lastTicked = (int)lastTickedDecorator; } }

  public override string Name { get { return "ALIENDOG/Wander"; } }
  public override string ToString() { return Name; }

  public override int ActiveComponent { get { return activeComponent; } }
  
  public override Tree ActiveReferenceTree { get { return activeReferenceTree; } }
  
  public override byte[] AssetData { get { return null; } }

  public override bool Plugged { get { return true; } set { } }
  /// <summary>
  /// Entering any node records its number as the active component and drops any reference tree
  /// recorded before.
  /// </summary>
  void SetActiveComponent(int id)
  {
    activeComponent = id;
    activeReferenceTree = null;
  }

  /// <summary>
  /// Publishes agent and data for the length of the walk, ticks the root through Tick0, then clears
  /// them. It returns Tick0's result unchanged.
  /// </summary>
  public override BehaveResult Tick(IAgent agent, Tree sender, object data)
  {
    tickActive = true;

    activeAgent = agent;
    activeData = data;
    lastTickTime = Resources.Time;
    BehaveResult result = Tick0(sender);
    activeData = null;
    activeAgent = null;

    tickActive = false;
    // A Reset called during Tick0 only set resetRequest. It runs here, after tickActive is false,
    // so Reset takes its real path instead of deferring again.
    if (resetRequest)
      Reset(agent, sender, data);
    return result;
  }

  /// <summary>
  /// Resets the whole tree from the root through Reset0, which descends only into nodes whose rst
  /// flag is set. It also clears the last-ticked markers and the context.
  /// </summary>
  public override void Reset(IAgent agent, Tree sender, object data)
  {
    // Called while a Tick is running, this only records the request. Tick replays it with its own
    // agent, sender and data once it finishes.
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
    lastTickedAction = ActionType.Unknown;
    lastTickedDecorator = DecoratorType.Unknown;
    activeContext = ContextType.Unknown;
  }

  /// <summary>
  /// Dispatches one leaf or decorator ID. If init is true and an init forward exists and returns
  /// Failure, the result is Failure and no tick happens. Otherwise the tick forward runs, or, when
  /// none is registered, the sender's ActiveAgent.Tick. The parameters are visible through the
  /// Active* getters only during this call.
  /// </summary>
  public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter)
  {
    BehaveResult result = BehaveResult.Success;
    activeID = id; this.init = init; activeStringParameter = stringParameter; activeFloatParameter = floatParameter;
    int tmp = id;
    switch (tmp)
    { //Switch
      case 22: //Call AgentAction: Stop
      {
        // The && chain means the init forward is called only when init is true and a delegate is
        // set. Any result other than Failure from it lets the tick go ahead in the same call.
        if (init && AIFStop != null && AIFStop(sender) == BehaveResult.Failure) // Init returned failure
          result = BehaveResult.Failure;
        else
        {
          if (ATFStop != null)
            result = ATFStop(sender);
          else
              result = sender.ActiveAgent.Tick(sender);
        }
        break;
      }
      case 20: //Call AgentAction: StartAnimationAction
      {
        if (init && AIFStartAnimation != null && AIFStartAnimation(sender) == BehaveResult.Failure) // Init returned failure
          result = BehaveResult.Failure;
        else
        {
          if (ATFStartAnimation != null)
            result = ATFStartAnimation(sender);
          else
              result = sender.ActiveAgent.Tick(sender);
        }
        break;
      }
      case 25: //Call AgentAction: WaitAction
      {
        if (init && AIFWait != null && AIFWait(sender) == BehaveResult.Failure) // Init returned failure
          result = BehaveResult.Failure;
        else
        {
          if (ATFWait != null)
            result = ATFWait(sender);
          else
              result = sender.ActiveAgent.Tick(sender);
        }
        break;
      }
      case 21: //Call AgentAction: stopAction
      {
        if (init && AIFstop != null && AIFstop(sender) == BehaveResult.Failure) // Init returned failure
          result = BehaveResult.Failure;
        else
        {
          if (ATFstop != null)
            result = ATFstop(sender);
          else
              result = sender.ActiveAgent.Tick(sender);
        }
        break;
      }
      case 26: //Call AgentAction: WalkRandomDirAction
      {
        if (init && AIFWalkRandomDir != null && AIFWalkRandomDir(sender) == BehaveResult.Failure) // Init returned failure
          result = BehaveResult.Failure;
        else
        {
          if (ATFWalkRandomDir != null)
            result = ATFWalkRandomDir(sender);
          else
              result = sender.ActiveAgent.Tick(sender);
        }
        break;
      }
      case 28: //Call Decorator: DurationDecorator
      {
        if (init && DIFDuration != null && DIFDuration(sender) == BehaveResult.Failure) // Init returned failure
          result = BehaveResult.Failure;
        else
        {
          if (DTFDuration != null)
            result = DTFDuration(sender);
          else
              result = sender.ActiveAgent.Tick(sender);
        }
        break;
      }
      // An ID outside 20, 21, 22, 25, 26 and 28 logs an error and fails the node instead of
      // throwing.
      default:
      {
        Resources.LogError("Tree evaluation error: Invalid ID: " + id);
        result = BehaveResult.Failure;
        break;
      }
    }
    // Clears the per-call values so getters read -1, empty and 0 outside TickAgent.
    activeID = -1; activeStringParameter = string.Empty; activeFloatParameter = 0;
    return result;
  }

  /// <summary>
  /// Calls the reset forward for a known ID if one is set and returns at once. That early return
  /// clears activeID only, leaving the string and float parameters in place. Unknown IDs and IDs
  /// without a reset forward fall through to the agent's own Reset.
  /// </summary>
  public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter)
  {
    activeID = id; activeStringParameter = stringParameter; activeFloatParameter = floatParameter;
    int tmp = id;
    switch (tmp)
    { //Switch
      case 22: //Call AgentAction: Stop
      {
        if (ARFStop != null)
        {
          ARFStop(sender); activeID = -1; return;
        }
        break;
      }
      case 20: //Call AgentAction: StartAnimationAction
      {
        if (ARFStartAnimation != null)
        {
          ARFStartAnimation(sender); activeID = -1; return;
        }
        break;
      }
      case 25: //Call AgentAction: WaitAction
      {
        if (ARFWait != null)
        {
          ARFWait(sender); activeID = -1; return;
        }
        break;
      }
      case 21: //Call AgentAction: stopAction
      {
        if (ARFstop != null)
        {
          ARFstop(sender); activeID = -1; return;
        }
        break;
      }
      case 26: //Call AgentAction: WalkRandomDirAction
      {
        if (ARFWalkRandomDir != null)
        {
          ARFWalkRandomDir(sender); activeID = -1; return;
        }
        break;
      }
      case 28: //Call Decorator: DurationDecorator
      {
        if (DRFDuration != null)
        {
          DRFDuration(sender); activeID = -1; return;
        }
        break;
      }
    }
    // Reached for IDs with no reset forward and for unrecognised IDs alike; no error is logged
    // here, unlike TickAgent.
    sender.ActiveAgent.Reset(sender);
    activeID = -1; activeStringParameter = string.Empty; activeFloatParameter = 0;
  }

  /// <summary>
  /// Binds or replaces the init delegate for a known ID; passing null unbinds it. This method and
  /// the two that follow return false for any other ID and change nothing.
  /// </summary>
  public override bool SetInitForward(int id, TickForward init)
  {
    switch (id)
    {
      case 22: //Call AgentAction: Stop
      {
        AIFStop = init;
        break;
      }
      case 20: //Call AgentAction: StartAnimationAction
      {
        AIFStartAnimation = init;
        break;
      }
      case 25: //Call AgentAction: WaitAction
      {
        AIFWait = init;
        break;
      }
      case 21: //Call AgentAction: stopAction
      {
        AIFstop = init;
        break;
      }
      case 26: //Call AgentAction: WalkRandomDirAction
      {
        AIFWalkRandomDir = init;
        break;
      }
      case 28: //Call Decorator: DurationDecorator
      {
        DIFDuration = init;
        break;
      }
      default: { return false; }
    }
    return true;
  }

  public override bool SetTickForward(int id, TickForward tick)
  {
    switch (id)
    {
      case 22: //Call AgentAction: Stop
      {
        ATFStop = tick;
        break;
      }
      case 20: //Call AgentAction: StartAnimationAction
      {
        ATFStartAnimation = tick;
        break;
      }
      case 25: //Call AgentAction: WaitAction
      {
        ATFWait = tick;
        break;
      }
      case 21: //Call AgentAction: stopAction
      {
        ATFstop = tick;
        break;
      }
      case 26: //Call AgentAction: WalkRandomDirAction
      {
        ATFWalkRandomDir = tick;
        break;
      }
      case 28: //Call Decorator: DurationDecorator
      {
        DTFDuration = tick;
        break;
      }
      default: { return false; }
    }
    return true;
  }

  public override bool SetResetForward(int id, ResetForward reset)
  {
    switch (id)
    {
      case 22: //Call AgentAction: Stop
      {
        ARFStop = reset;
        break;
      }
      case 20: //Call AgentAction: StartAnimationAction
      {
        ARFStartAnimation = reset;
        break;
      }
      case 25: //Call AgentAction: WaitAction
      {
        ARFWait = reset;
        break;
      }
      case 21: //Call AgentAction: stopAction
      {
        ARFstop = reset;
        break;
      }
      case 26: //Call AgentAction: WalkRandomDirAction
      {
        ARFWalkRandomDir = reset;
        break;
      }
      case 28: //Call Decorator: DurationDecorator
      {
        DRFDuration = reset;
        break;
      }
      default: { return false; }
    }
    return true;
  }

  /// <summary>
  /// Hands each of the six IDs with a name to the base ReflectForwards overload. A null target does
  /// nothing.
  /// </summary>
  public override void ReflectForwards(object target)
  {
    if (target != null)
    {
      ReflectForwards(target, 22, "StopAction");
      ReflectForwards(target, 20, "StartAnimationAction");
      ReflectForwards(target, 25, "WaitAction");
      ReflectForwards(target, 21, "stopAction");
      ReflectForwards(target, 26, "WalkRandomDirAction");
      ReflectForwards(target, 28, "DurationDecorator");
    }
  }

  /// <summary>
  /// Root priority selector. On a fresh start, the agent's SelectTopPriority picks one of four
  /// branches: outputs 1 to 4 map to composites 1, 5, 9 and 13. While the branch returns Running,
  /// init0 stays false, so later ticks resume the same branch without selecting again. Success or
  /// Failure resets the selector and is passed upward.
  /// </summary>
  BehaveResult Tick0(Tree sender)
  {
    rst0 = true;
    SetActiveComponent(0);
    if (init0)
    {
      // The int array is passed to the agent as is, and only the PriorityType it returns is used.
      // Unknown or any other value fails the root without ticking a branch.
      switch ((PriorityType)sender.ActiveAgent.SelectTopPriority(sender, new int[] { 0, 1, 2, 3, 0, 1, 2, 3 }))
      {
        case PriorityType.PriorityOutput1:
          idx0 = 1; break;
        case PriorityType.PriorityOutput2:
          idx0 = 5; break;
        case PriorityType.PriorityOutput3:
          idx0 = 9; break;
        case PriorityType.PriorityOutput4:
          idx0 = 13; break;
        case PriorityType.Unknown: //No selection, returning failed status
          return BehaveResult.Failure;
        default: // unknown selection
          return BehaveResult.Failure;
      }
    }
    // If idx0 matches no branch, result stays Failure, and the switch below resets the selector
    // and fails.
    BehaveResult result = BehaveResult.Failure; //"Abort" the Tick if the return status is somehow invalid.
    switch (idx0)
    {
      case 1:
        result = Tick1(sender); break;
      case 5:
        result = Tick5(sender); break;
      case 9:
        result = Tick9(sender); break;
      case 13:
        result = Tick13(sender); break;
    }
    switch (result)
    {
      case BehaveResult.Success:
      {
        Reset0(sender);
        return BehaveResult.Success;
      }
      case BehaveResult.Failure:
      {
        Reset0(sender);
        return BehaveResult.Failure;
      }
      case BehaveResult.Running:
      {
        init0 = false;
        return BehaveResult.Running;
      }
    }

    // Reached only for a result outside Success, Failure and Running.
    return BehaveResult.Failure;
  }

  /// <summary>
  /// Clears the branch choice and resets all four branches. Each branch's own rst guard skips those
  /// that never ran.
  /// </summary>
  void Reset0(Tree sender)
  {
    if (!rst0)
      return;
    init0 = true; idx0 = 0;
    Reset1(sender);
    Reset5(sender);
    Reset9(sender);
    Reset13(sender);
    rst0 = false;
  }

  /// <summary>
  /// Three-step sequence over components 2, 3 and 4, with idx1 tracking progress. A Failure resets
  /// the sequence and fails it. A Success moves to the next step, and the recursive call runs that
  /// step in the same tick. So one Tick can run all three steps if none returns Running.
  /// </summary>
  BehaveResult Tick1(Tree sender)
  {
    rst1 = true;
    SetActiveComponent(1);
    BehaveResult result;
    switch (idx1)
    {
      case 0:
        result = Tick2(sender); break;
      case 1:
        result = Tick3(sender); break;
      case 2:
        result = Tick4(sender); break;
      // idx1 is 3 or more only if it was not reset after finishing; the sequence then counts as
      // done.
      default: //end of sequence
        Reset1(sender);
        return BehaveResult.Success;
    }
    switch (result)
    {
      case BehaveResult.Success:
      {
        idx1 += 1;
        // After the third step succeeds, idx1 is 3, so the sequence resets and succeeds before the
        // recursion switch below is reached.
        if (idx1 >= 3)
        {
          Reset1(sender);
          return BehaveResult.Success;
        }
        switch (idx1-1)
        {
          case 0: //execute next node
            return Tick1(sender); //single Tick-depth loop
          case 1: //execute next node
            return Tick1(sender); //single Tick-depth loop
          case 2: //execute next node
            return Tick1(sender); //single Tick-depth loop
        }
        return BehaveResult.Running;
      }
      case BehaveResult.Failure:
      {
        Reset1(sender);
        return BehaveResult.Failure;
      }
    }
    // A Running child leaves idx1 unchanged, so the same step is ticked again next time.
    return BehaveResult.Running;
  }

  /// <summary>
  /// Resets the index and all three children. The children's rst guards mean only those ticked
  /// since their last reset call ResetAgent.
  /// </summary>
  void Reset1(Tree sender)
  {
    if (!rst1)
      return;
    idx1 = 0;
    Reset2(sender);
    Reset3(sender);
    Reset4(sender);
    rst1 = false;
  }

  /// <summary>
  /// Leaf for ID 22 with no string and a float of 0. After the agent call, the action number is
  /// recorded on the sender and init2 is set to whether the call finished. So a Running result
  /// keeps init off for the next tick, and a finished one restarts with init.
  /// </summary>
  BehaveResult Tick2(Tree sender)
  {
    rst2 = true;
    SetActiveComponent(2);
    BehaveResult result = sender.TickAgent(22, init2, sender, string.Empty, 0F);
    sender.LastTickedAction = 22;
    // Example: first tick returns Running, so init2 is false. The next tick passes false, so no
    // init forward runs. When it then returns Success, Reset2 sets init2 back to true.
    init2 = (result != BehaveResult.Running);

    if (result == BehaveResult.Success)
    {
      Reset2(sender);
      return BehaveResult.Success;
    }
    if (result == BehaveResult.Failure)
    {
      Reset2(sender);
      return BehaveResult.Failure;
    }
    return BehaveResult.Running;
  }

  /// <summary>
  /// Runs only if Tick2 ran since the last reset. It restores the init flag and resets the agent
  /// side with the same ID and parameters the tick used.
  /// </summary>
  void Reset2(Tree sender)
  {
    if (!rst2)
      return;
    init2 = true;
    sender.ResetAgent(22, sender, string.Empty, 0F);
    rst2 = false;
  }

  BehaveResult Tick3(Tree sender)
  {
    rst3 = true;
    SetActiveComponent(3);
    // Same pattern as Tick2 with ID 20 and the string parameter "idle"; the matching Reset3 passes
    // the same string.
    BehaveResult result = sender.TickAgent(20, init3, sender, "idle", 0F);
    sender.LastTickedAction = 20;
    init3 = (result != BehaveResult.Running);

    if (result == BehaveResult.Success)
    {
      Reset3(sender);
      return BehaveResult.Success;
    }
    if (result == BehaveResult.Failure)
    {
      Reset3(sender);
      return BehaveResult.Failure;
    }
    return BehaveResult.Running;
  }

  void Reset3(Tree sender)
  {
    if (!rst3)
      return;
    init3 = true;
    sender.ResetAgent(20, sender, "idle", 0F);
    rst3 = false;
  }

  BehaveResult Tick4(Tree sender)
  {
    rst4 = true;
    SetActiveComponent(4);
    // ID 25 with a float parameter of 2; Reset4 passes the same value so the forward or agent sees
    // matching parameters on reset.
    BehaveResult result = sender.TickAgent(25, init4, sender, string.Empty, 2F);
    sender.LastTickedAction = 25;
    init4 = (result != BehaveResult.Running);

    if (result == BehaveResult.Success)
    {
      Reset4(sender);
      return BehaveResult.Success;
    }
    if (result == BehaveResult.Failure)
    {
      Reset4(sender);
      return BehaveResult.Failure;
    }
    return BehaveResult.Running;
  }

  void Reset4(Tree sender)
  {
    if (!rst4)
      return;
    init4 = true;
    sender.ResetAgent(25, sender, string.Empty, 2F);
    rst4 = false;
  }

  /// <summary>
  /// Same three-step sequence shape as Tick1, over components 6, 7 and 8. A success of the first or
  /// second step recurses, so the next step runs in the same tick.
  /// </summary>
  BehaveResult Tick5(Tree sender)
  {
    rst5 = true;
    SetActiveComponent(5);
    BehaveResult result;
    switch (idx5)
    {
      case 0:
        result = Tick6(sender); break;
      case 1:
        result = Tick7(sender); break;
      case 2:
        result = Tick8(sender); break;
      default: //end of sequence
        Reset5(sender);
        return BehaveResult.Success;
    }
    switch (result)
    {
      case BehaveResult.Success:
      {
        idx5 += 1;
        if (idx5 >= 3)
        {
          Reset5(sender);
          return BehaveResult.Success;
        }
        // Only 0 and 1 are listed: a success on the third step already returned Success above.
        switch (idx5-1)
        {
          case 0: //execute next node
            return Tick5(sender); //single Tick-depth loop
          case 1: //execute next node
            return Tick5(sender); //single Tick-depth loop
        }
        return BehaveResult.Running;
      }
      case BehaveResult.Failure:
      {
        Reset5(sender);
        return BehaveResult.Failure;
      }
    }
    return BehaveResult.Running;
  }

  void Reset5(Tree sender)
  {
    if (!rst5)
      return;
    idx5 = 0;
    Reset6(sender);
    Reset7(sender);
    Reset8(sender);
    rst5 = false;
  }

  BehaveResult Tick6(Tree sender)
  {
    rst6 = true;
    SetActiveComponent(6);
    BehaveResult result = sender.TickAgent(22, init6, sender, string.Empty, 0F);
    sender.LastTickedAction = 22;
    init6 = (result != BehaveResult.Running);

    if (result == BehaveResult.Success)
    {
      Reset6(sender);
      return BehaveResult.Success;
    }
    if (result == BehaveResult.Failure)
    {
      Reset6(sender);
      return BehaveResult.Failure;
    }
    return BehaveResult.Running;
  }

  void Reset6(Tree sender)
  {
    if (!rst6)
      return;
    init6 = true;
    sender.ResetAgent(22, sender, string.Empty, 0F);
    rst6 = false;
  }

  BehaveResult Tick7(Tree sender)
  {
    rst7 = true;
    SetActiveComponent(7);
    // Same action ID as Tick3 but with the string "roar". Only the string parameter tells these
    // two leaf calls apart.
    BehaveResult result = sender.TickAgent(20, init7, sender, "roar", 0F);
    sender.LastTickedAction = 20;
    init7 = (result != BehaveResult.Running);

    if (result == BehaveResult.Success)
    {
      Reset7(sender);
      return BehaveResult.Success;
    }
    if (result == BehaveResult.Failure)
    {
      Reset7(sender);
      return BehaveResult.Failure;
    }
    return BehaveResult.Running;
  }

  void Reset7(Tree sender)
  {
    if (!rst7)
      return;
    init7 = true;
    sender.ResetAgent(20, sender, "roar", 0F);
    rst7 = false;
  }

  BehaveResult Tick8(Tree sender)
  {
    rst8 = true;
    SetActiveComponent(8);
    // ID 25 again, here with a float of 0.1 instead of the 2 used in Tick4.
    BehaveResult result = sender.TickAgent(25, init8, sender, string.Empty, 0.1F);
    sender.LastTickedAction = 25;
    init8 = (result != BehaveResult.Running);

    if (result == BehaveResult.Success)
    {
      Reset8(sender);
      return BehaveResult.Success;
    }
    if (result == BehaveResult.Failure)
    {
      Reset8(sender);
      return BehaveResult.Failure;
    }
    return BehaveResult.Running;
  }

  void Reset8(Tree sender)
  {
    if (!rst8)
      return;
    init8 = true;
    sender.ResetAgent(25, sender, string.Empty, 0.1F);
    rst8 = false;
  }

  /// <summary>
  /// Sequence over components 10, 11 and 12. Unlike Tick1 and Tick5, a success of the first step
  /// does not recurse: it returns Running and the second step starts on the next tick. Example:
  /// tick N, Tick10 succeeds, idx9 becomes 1, idx9-1 is 0, which is not listed, so Running. Tick
  /// N+1: Tick11 succeeds, idx9 becomes 2, and the recursion runs Tick12 at once.
  /// </summary>
  BehaveResult Tick9(Tree sender)
  {
    rst9 = true;
    SetActiveComponent(9);
    BehaveResult result;
    switch (idx9)
    {
      case 0:
        result = Tick10(sender); break;
      case 1:
        result = Tick11(sender); break;
      case 2:
        result = Tick12(sender); break;
      default: //end of sequence
        Reset9(sender);
        return BehaveResult.Success;
    }
    switch (result)
    {
      case BehaveResult.Success:
      {
        idx9 += 1;
        if (idx9 >= 3)
        {
          Reset9(sender);
          return BehaveResult.Success;
        }
        // Only the step after the second child (index 1) chains within the same tick.
        switch (idx9-1)
        {
          case 1: //execute next node
            return Tick9(sender); //single Tick-depth loop
        }
        return BehaveResult.Running;
      }
      case BehaveResult.Failure:
      {
        Reset9(sender);
        return BehaveResult.Failure;
      }
    }
    return BehaveResult.Running;
  }

  void Reset9(Tree sender)
  {
    if (!rst9)
      return;
    idx9 = 0;
    Reset10(sender);
    Reset11(sender);
    Reset12(sender);
    rst9 = false;
  }

  BehaveResult Tick10(Tree sender)
  {
    rst10 = true;
    SetActiveComponent(10);
    BehaveResult result = sender.TickAgent(21, init10, sender, string.Empty, 0F);
    sender.LastTickedAction = 21;
    init10 = (result != BehaveResult.Running);

    if (result == BehaveResult.Success)
    {
      Reset10(sender);
      return BehaveResult.Success;
    }
    if (result == BehaveResult.Failure)
    {
      Reset10(sender);
      return BehaveResult.Failure;
    }
    return BehaveResult.Running;
  }

  void Reset10(Tree sender)
  {
    if (!rst10)
      return;
    init10 = true;
    sender.ResetAgent(21, sender, string.Empty, 0F);
    rst10 = false;
  }

  BehaveResult Tick11(Tree sender)
  {
    rst11 = true;
    SetActiveComponent(11);
    // ID 20 with the string "idleSp1"; Reset11 passes the same string.
    BehaveResult result = sender.TickAgent(20, init11, sender, "idleSp1", 0F);
    sender.LastTickedAction = 20;
    init11 = (result != BehaveResult.Running);

    if (result == BehaveResult.Success)
    {
      Reset11(sender);
      return BehaveResult.Success;
    }
    if (result == BehaveResult.Failure)
    {
      Reset11(sender);
      return BehaveResult.Failure;
    }
    return BehaveResult.Running;
  }

  void Reset11(Tree sender)
  {
    if (!rst11)
      return;
    init11 = true;
    sender.ResetAgent(20, sender, "idleSp1", 0F);
    rst11 = false;
  }

  BehaveResult Tick12(Tree sender)
  {
    rst12 = true;
    SetActiveComponent(12);
    BehaveResult result = sender.TickAgent(25, init12, sender, string.Empty, 0.1F);
    sender.LastTickedAction = 25;
    init12 = (result != BehaveResult.Running);

    if (result == BehaveResult.Success)
    {
      Reset12(sender);
      return BehaveResult.Success;
    }
    if (result == BehaveResult.Failure)
    {
      Reset12(sender);
      return BehaveResult.Failure;
    }
    return BehaveResult.Running;
  }

  void Reset12(Tree sender)
  {
    if (!rst12)
      return;
    init12 = true;
    sender.ResetAgent(25, sender, string.Empty, 0.1F);
    rst12 = false;
  }

  /// <summary>
  /// Sequence over Tick14, selector Tick15 and decorator Tick18. After Tick14 succeeds, it recurses
  /// into Tick15 in the same tick. After Tick15 succeeds, it returns Running, so the decorator
  /// starts on the next tick.
  /// </summary>
  BehaveResult Tick13(Tree sender)
  {
    rst13 = true;
    SetActiveComponent(13);
    BehaveResult result;
    switch (idx13)
    {
      case 0:
        result = Tick14(sender); break;
      case 1:
        result = Tick15(sender); break;
      case 2:
        result = Tick18(sender); break;
      default: //end of sequence
        Reset13(sender);
        return BehaveResult.Success;
    }
    switch (result)
    {
      case BehaveResult.Success:
      {
        idx13 += 1;
        if (idx13 >= 3)
        {
          Reset13(sender);
          return BehaveResult.Success;
        }
        switch (idx13-1)
        {
          case 0: //execute next node
            return Tick13(sender); //single Tick-depth loop
        }
        return BehaveResult.Running;
      }
      case BehaveResult.Failure:
      {
        Reset13(sender);
        return BehaveResult.Failure;
      }
    }
    return BehaveResult.Running;
  }

  void Reset13(Tree sender)
  {
    if (!rst13)
      return;
    idx13 = 0;
    Reset14(sender);
    Reset15(sender);
    Reset18(sender);
    rst13 = false;
  }

  BehaveResult Tick14(Tree sender)
  {
    rst14 = true;
    SetActiveComponent(14);
    BehaveResult result = sender.TickAgent(22, init14, sender, string.Empty, 0F);
    sender.LastTickedAction = 22;
    init14 = (result != BehaveResult.Running);

    if (result == BehaveResult.Success)
    {
      Reset14(sender);
      return BehaveResult.Success;
    }
    if (result == BehaveResult.Failure)
    {
      Reset14(sender);
      return BehaveResult.Failure;
    }
    return BehaveResult.Running;
  }

  void Reset14(Tree sender)
  {
    if (!rst14)
      return;
    init14 = true;
    sender.ResetAgent(22, sender, string.Empty, 0F);
    rst14 = false;
  }

  /// <summary>
  /// Two-way priority selector inside sequence 13. On a fresh start, output 1 picks Tick16 and
  /// output 2 picks Tick17, stored in idx15 as 16 or 17. Running keeps the choice with init15
  /// false. Success or Failure resets and reports it. Any other selection fails without ticking a
  /// child.
  /// </summary>
  BehaveResult Tick15(Tree sender)
  {
    rst15 = true;
    SetActiveComponent(15);
    if (init15)
    {
      switch ((PriorityType)sender.ActiveAgent.SelectTopPriority(sender, new int[] { 0, 1, 0, 1 }))
      {
        case PriorityType.PriorityOutput1:
          idx15 = 16; break;
        case PriorityType.PriorityOutput2:
          idx15 = 17; break;
        case PriorityType.Unknown: //No selection, returning failed status
          return BehaveResult.Failure;
        default: // unknown selection
          return BehaveResult.Failure;
      }
    }
    // With idx15 at 0, neither case matches and the selector fails through the reset path.
    BehaveResult result = BehaveResult.Failure; //"Abort" the Tick if the return status is somehow invalid.
    switch (idx15)
    {
      case 16:
        result = Tick16(sender); break;
      case 17:
        result = Tick17(sender); break;
    }
    switch (result)
    {
      case BehaveResult.Success:
      {
        Reset15(sender);
        return BehaveResult.Success;
      }
      case BehaveResult.Failure:
      {
        Reset15(sender);
        return BehaveResult.Failure;
      }
      case BehaveResult.Running:
      {
        init15 = false;
        return BehaveResult.Running;
      }
    }

    return BehaveResult.Failure;
  }

  void Reset15(Tree sender)
  {
    if (!rst15)
      return;
    init15 = true; idx15 = 0;
    Reset16(sender);
    Reset17(sender);
    rst15 = false;
  }

  BehaveResult Tick16(Tree sender)
  {
    rst16 = true;
    SetActiveComponent(16);
    // Tick16 and Tick17 differ only in the string parameter, "run2leg" or "run4leg", for the same
    // ID 20.
    BehaveResult result = sender.TickAgent(20, init16, sender, "run2leg", 0F);
    sender.LastTickedAction = 20;
    init16 = (result != BehaveResult.Running);

    if (result == BehaveResult.Success)
    {
      Reset16(sender);
      return BehaveResult.Success;
    }
    if (result == BehaveResult.Failure)
    {
      Reset16(sender);
      return BehaveResult.Failure;
    }
    return BehaveResult.Running;
  }

  void Reset16(Tree sender)
  {
    if (!rst16)
      return;
    init16 = true;
    sender.ResetAgent(20, sender, "run2leg", 0F);
    rst16 = false;
  }

  BehaveResult Tick17(Tree sender)
  {
    rst17 = true;
    SetActiveComponent(17);
    BehaveResult result = sender.TickAgent(20, init17, sender, "run4leg", 0F);
    sender.LastTickedAction = 20;
    init17 = (result != BehaveResult.Running);

    if (result == BehaveResult.Success)
    {
      Reset17(sender);
      return BehaveResult.Success;
    }
    if (result == BehaveResult.Failure)
    {
      Reset17(sender);
      return BehaveResult.Failure;
    }
    return BehaveResult.Running;
  }

  void Reset17(Tree sender)
  {
    if (!rst17)
      return;
    init17 = true;
    sender.ResetAgent(20, sender, "run4leg", 0F);
    rst17 = false;
  }

  /// <summary>
  /// Decorator node: ticks ID 28 with a float of 1.5 and records it as the last decorator, then
  /// decides from that result whether its child Tick19 runs. init18 is not taken from the result
  /// here. It becomes false whenever the decorator ends a tick Running and true again only in
  /// Reset18.
  /// </summary>
  BehaveResult Tick18(Tree sender)
  {
    rst18 = true;
    SetActiveComponent(18);
    BehaveResult result = sender.TickAgent(28, init18, sender, string.Empty, 1.5F);
    sender.LastTickedDecorator = 28;
    switch (result)
    {
      // Decorator Success: the child is ticked now, and its Success or Failure resets the
      // decorator and the child and becomes this node's result. A Running child keeps the
      // decorator Running.
      case BehaveResult.Success:
      {
        switch (Tick19(sender))
        {
          case BehaveResult.Success:
          {
            Reset18(sender);
            return BehaveResult.Success;
          }
          case BehaveResult.Failure:
          {
            Reset18(sender);
            return BehaveResult.Failure;
          }
        }
        init18 = false;
        return BehaveResult.Running;
      }
      // A Failure from the decorator itself resets it and the child and is reported upward as
      // Success, so sequence 13 still completes.
      case BehaveResult.Failure:
      {
        Reset18(sender);
        return BehaveResult.Success;
      }
    }
    // Any other decorator result, such as Running, still ticks the child. If the child finishes,
    // only the child is reset, so it starts over with init on the next tick while the decorator
    // keeps running.
    switch (Tick19(sender))
    {
      case BehaveResult.Success:
      case BehaveResult.Failure:
      {
        Reset19(sender);
        break;
      }
    }
    // The node reports Running here whatever the child returned.
    init18 = false;
    return BehaveResult.Running;
  }

  /// <summary>
  /// Resets the decorator through ResetAgent with its own ID and float, then the child.
  /// </summary>
  void Reset18(Tree sender)
  {
    if (!rst18)
      return;
    init18 = true;
    sender.ResetAgent(28, sender, string.Empty, 1.5F);
    Reset19(sender);
    rst18 = false;
  }

  /// <summary>
  /// Child leaf of the decorator: ID 26 with a float of 1. It is reached only through Tick18,
  /// either after a decorator Success or while the decorator returns something other than Success
  /// or Failure.
  /// </summary>
  BehaveResult Tick19(Tree sender)
  {
    rst19 = true;
    SetActiveComponent(19);
    BehaveResult result = sender.TickAgent(26, init19, sender, string.Empty, 1F);
    sender.LastTickedAction = 26;
    init19 = (result != BehaveResult.Running);

    if (result == BehaveResult.Success)
    {
      Reset19(sender);
      return BehaveResult.Success;
    }
    if (result == BehaveResult.Failure)
    {
      Reset19(sender);
      return BehaveResult.Failure;
    }
    return BehaveResult.Running;
  }

  /// <summary>
  /// Called from Tick19 when the child finishes, from Tick18 when the child finishes while the
  /// decorator is still running, and from Reset18; the rst19 guard keeps ResetAgent from running
  /// twice in a row.
  /// </summary>
  void Reset19(Tree sender)
  {
    if (!rst19)
      return;
    init19 = true;
    sender.ResetAgent(26, sender, string.Empty, 1F);
    rst19 = false;
  }
}
