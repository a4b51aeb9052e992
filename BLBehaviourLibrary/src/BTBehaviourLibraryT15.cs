/// <summary>
/// Runs one behaviour tree for an agent, laid out as numbered node methods: Tick enters the root
/// Tick0, which walks down through nested sequences, decorators, one action and five reference
/// subtrees, and Reset0 undoes them again. Decorator and action nodes do no work themselves but
/// call the sender's TickAgent and ResetAgent with a numeric id. Those dispatchers first try
/// delegates installed through the Set...Forward methods or ReflectForwards, then the typed agent's
/// Init, Tick and Reset methods, then the plain agent. Per-node fields carry the state between
/// ticks, and a reset asked for during a tick is held until that tick ends.
/// </summary>
public class BTBehaviourLibraryT15 : Behave.Runtime.Tree
{
  /// <summary>
  /// Float argument of the TickAgent or ResetAgent call in progress. It is set from floatParameter
  /// at the start of each dispatch and put back to 0 afterwards, except when a reset delegate makes
  /// ResetAgent return early.
  /// </summary>
  private float activeFloatParameter;
  /// <summary>
  /// Agent of the Tick or Reset call in progress, exposed through ActiveAgent; it is set only for
  /// the length of that call and is null between calls.
  /// </summary>
  private Behave.Runtime.IAgent activeAgent;
  /// <summary>
  /// Data object of the Tick or Reset call in progress, exposed through ActiveData and null between
  /// calls.
  /// </summary>
  private object activeData;
  /// <summary>
  /// Reference subtree for the node last entered, chosen in SetActiveComponent; null for every node
  /// that is not one of the five reference nodes.
  /// </summary>
  private Behave.Runtime.Tree activeReferenceTree;
  /// <summary>
  /// Value of Resources.Time when the latest Tick call began.
  /// </summary>
  private float lastTickTime;
  /// <summary>
  /// Integer form of whichever of LastTickedAction or LastTickedDecorator was set last, so it can
  /// hold either an action id or a decorator id.
  /// </summary>
  private int lastTicked;
  /// <summary>
  /// True only while Tick is running Tick0. Reset checks it so that a reset asked for mid-tick is
  /// postponed instead of clearing node state that the tick is still walking through.
  /// </summary>
  private bool tickActive;
  /// <summary>
  /// Set when Reset is called during a tick; Tick checks it after Tick0 returns and runs the held
  /// reset then.
  /// </summary>
  private bool resetRequest;
  /// <summary>
  /// Copy of the init argument of the TickAgent call in progress; unlike the other dispatch fields
  /// it is not cleared after the call.
  /// </summary>
  private bool init;
  /// <summary>
  /// Set once the constructor has registered this tree with the debugger; SetActiveComponent sends
  /// debugger updates only after that point.
  /// </summary>
  private bool m_DidRegisterDebug;
  /// <summary>
  /// Per-action delegates: AIF fields run the init step, ATF fields the tick step and ARF fields
  /// the reset step of one action id. Each stays null until set through SetInitForward,
  /// SetTickForward, SetResetForward or ReflectForwards, and a null delegate makes TickAgent and
  /// ResetAgent fall back to the typed agent's own methods.
  /// </summary>
  private Behave.Runtime.TickForward AIFStop;
  private Behave.Runtime.TickForward ATFStop;
  private Behave.Runtime.ResetForward ARFStop;
  private Behave.Runtime.TickForward AIFWait;
  private Behave.Runtime.TickForward ATFWait;
  private Behave.Runtime.ResetForward ARFWait;
  private Behave.Runtime.TickForward AIFStartAnimation;
  private Behave.Runtime.TickForward ATFStartAnimation;
  private Behave.Runtime.ResetForward ARFStartAnimation;
  private Behave.Runtime.TickForward AIFWalkRandomDir;
  private Behave.Runtime.TickForward ATFWalkRandomDir;
  private Behave.Runtime.ResetForward ARFWalkRandomDir;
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
  /// Same three-delegate layout for decorators, with DIF, DTF and DRF for init, tick and reset,
  /// looked up by decorator id in the same switches as the actions.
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
  private Behave.Runtime.TickForward DIFWhileAlive;
  private Behave.Runtime.TickForward DTFWhileAlive;
  private Behave.Runtime.ResetForward DRFWhileAlive;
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
  /// <summary>
  /// Index of the current child in the two-child sequence at node 0: 0 ticks node 1 and 1 ticks
  /// node 14. It keeps its value between ticks and is set back to 0 by Reset0.
  /// </summary>
  private int idx0;
  /// <summary>
  /// Each rst flag is set when its node is ticked and cleared by that node's Reset method. A Reset
  /// call on a node not ticked since its last reset therefore returns at once and sends no reset to
  /// the agent or subtree.
  /// </summary>
  private bool rst0;
  private bool rst1;
  /// <summary>
  /// Child index for the sequence at node 2: 0 is node 3, 1 is node 13.
  /// </summary>
  private int idx2;
  private bool rst2;
  private bool rst3;
  /// <summary>
  /// Child index for the sequence at node 4: 0 is node 5, 1 is node 11.
  /// </summary>
  private int idx4;
  private bool rst4;
  private bool rst5;
  /// <summary>
  /// Child index for the three-child sequence at node 6: 0 is node 7, 1 is node 9, 2 is node 10.
  /// </summary>
  private int idx6;
  private bool rst6;
  private bool rst7;
  private bool rst8;
  private bool rst9;
  private bool rst10;
  private bool rst11;
  private bool rst12;
  private bool rst13;
  private bool rst14;
  /// <summary>
  /// Builds the tree for one agent. Core.Init runs first, then the tree is registered with the
  /// debugger before base.Init receives the agent. When reflectAgent is true the agent object is
  /// also handed to ReflectForwards so delegates can be looked up for every action and decorator
  /// id.
  /// </summary>
  internal BTBehaviourLibraryT15(Behave.Runtime.IAgent agent, bool reflectAgent)
  {
    // -1 in activeComponent and activeID means no node and no agent call is active; the three
    // Unknown values mean nothing has been ticked or set yet.
    activeComponent = -1;
    activeID = -1;
    activeStringParameter = string.Empty;
    activeContext = BLBehaviourLibrary.ContextType.Unknown;
    lastTickedAction = BLBehaviourLibrary.ActionType.Unknown;
    lastTickedDecorator = BLBehaviourLibrary.DecoratorType.Unknown;
    // A new tree starts plugged; the breakpoint code in each node method clears Plugged on the
    // sender when it stops there.
    m_Plugged = true;
    // Every init flag starts true, so the first tick of each decorator node, and of the action at
    // node 9, runs the init step.
    init1 = true;
    init3 = true;
    init5 = true;
    init7 = true;
    // Each reference node gets its own subtree instance. Nodes 8 and 13 hold separate
    // BTBehaviourLibraryT19 objects and nodes 10 and 12 separate BTBehaviourLibraryT14 objects, so
    // the progress of one does not carry over into the other.
    ref8 = new BTBehaviourLibraryT19();
    init9 = true;
    ref10 = new BTBehaviourLibraryT14();
    init11 = true;
    ref12 = new BTBehaviourLibraryT14();
    ref13 = new BTBehaviourLibraryT19();
    ref14 = new BTBehaviourLibraryT17();
    Behave.Runtime.Core.Init();
    Behave.Debugger.Debugging.Register((Behave.Runtime.Tree)this, agent);
    m_DidRegisterDebug = true;
    base.Init(agent);
    if (reflectAgent)
    {
      ReflectForwards((object)agent);
    }
  }
  /// <summary>
  /// Number of the node being ticked, written by SetActiveComponent at the start of each node
  /// method and read through ActiveComponent. It is not cleared when a tick ends, so between ticks
  /// it still shows the last node entered.
  /// </summary>
  private int activeComponent;
  /// <summary>
  /// Id passed to the TickAgent or ResetAgent call in progress, or -1 outside such a call.
  /// </summary>
  private int activeID;
  /// <summary>
  /// String argument of the dispatch in progress, such as the "ChangeNameColor" passed by node 9.
  /// TickAgent sets it back to empty at its end, and ResetAgent does so too unless a reset delegate
  /// returns early.
  /// </summary>
  private string activeStringParameter;
  /// <summary>
  /// Context stored through ActiveContext; nothing in this class reads it, and Reset sets it back
  /// to Unknown.
  /// </summary>
  private BLBehaviourLibrary.ContextType activeContext;
  private BLBehaviourLibrary.ActionType lastTickedAction;
  private BLBehaviourLibrary.DecoratorType lastTickedDecorator;
  private bool m_Plugged;
  /// <summary>
  /// Init flags of the decorators at nodes 1, 3, 5, 7 and 11 and of the action at node 9. True
  /// makes the next TickAgent call for that node run the init step. A decorator node clears its
  /// flag once it returns Running, and its Reset method sets it true again.
  /// </summary>
  private bool init1;
  private bool init3;
  private bool init5;
  private bool init7;
  /// <summary>
  /// Subtree run by node 8; ref10, ref12, ref13 and ref14 are the subtrees for nodes 10, 12, 13 and
  /// 14.
  /// </summary>
  private BTBehaviourLibraryT19 ref8;
  private bool init9;
  private BTBehaviourLibraryT14 ref10;
  private bool init11;
  private BTBehaviourLibraryT14 ref12;
  private BTBehaviourLibraryT19 ref13;
  private BTBehaviourLibraryT17 ref14;
  /// <summary>
  /// Constructor for a plain agent: reflection is turned on, so delegates are looked up on the
  /// agent object.
  /// </summary>
  internal BTBehaviourLibraryT15(Behave.Runtime.IAgent agent) : this(agent, true)
  {
  }
  /// <summary>
  /// Constructor for the typed agent: reflection is off. With no delegates set, TickAgent and
  /// ResetAgent still reach the typed agent's Init, Tick and Reset methods directly through their
  /// type checks.
  /// </summary>
  internal BTBehaviourLibraryT15(BABehaviourLibrary_BehaviourImpl agent) : this((Behave.Runtime.IAgent)agent, false)
  {
  }
  /// <summary>
  /// Reports the action enum this tree dispatches on, the same enum TickAgent uses to turn an
  /// action id into a name for debugger overrides.
  /// </summary>
  public override System.Type LibraryActions
  {
    get
    {
      return typeof(BLBehaviourLibrary.ActionType);
    }
  }
  public override int ActiveContext
  {
    set
    {
      activeContext = (BLBehaviourLibrary.ContextType)value;
    }
  }
  /// <summary>
  /// Fixed value of 3 reported to the runtime, the same for every instance.
  /// </summary>
  public override float Frequency
  {
    get
    {
      return 3f;
    }
  }
  public override string ActiveStringParameter
  {
    get
    {
      return activeStringParameter;
    }
  }
  public override float ActiveFloatParameter
  {
    get
    {
      return activeFloatParameter;
    }
  }
  public override Behave.Runtime.IAgent ActiveAgent
  {
    get
    {
      return activeAgent;
    }
  }
  public override object ActiveData
  {
    get
    {
      return activeData;
    }
  }
  /// <summary>
  /// Both setters store the enum form in their own field and the plain integer in lastTicked, so
  /// lastTicked reflects whichever kind of node was ticked most recently. The node methods set
  /// these on the sender right after each TickAgent call.
  /// </summary>
  public override int LastTickedAction
  {
    set
    {
      lastTickedAction = (BLBehaviourLibrary.ActionType)value;
      lastTicked = (int)lastTickedAction;
    }
  }
  public override int LastTickedDecorator
  {
    set
    {
      lastTickedDecorator = (BLBehaviourLibrary.DecoratorType)value;
      lastTicked = (int)lastTickedDecorator;
    }
  }
  public override string Name
  {
    get
    {
      return "MOB/HugoBehaviour";
    }
  }
  /// <summary>
  /// Returns Name, so the tree prints as its fixed name.
  /// </summary>
  public override string ToString()
  {
    return Name;
  }
  public override int ActiveComponent
  {
    get
    {
      return activeComponent;
    }
  }
  public override Behave.Runtime.Tree ActiveReferenceTree
  {
    get
    {
      return activeReferenceTree;
    }
  }
  /// <summary>
  /// Finalizer: removes the debugger registration made in the constructor once the tree is
  /// collected.
  /// </summary>
  ~BTBehaviourLibraryT15()
  {
    Behave.Debugger.Debugging.Unregister((Behave.Runtime.Tree)this);
  }
  public override byte[] AssetData
  {
    get
    {
      // Asks the library for the asset data of tree number 15, passing this instance.
      return BLBehaviourLibrary.TreeAssetData(15, this);
    }
  }
  /// <summary>
  /// The breakpoint code in the node methods reads and clears Plugged on the sender; here the
  /// property only stores the flag.
  /// </summary>
  public override bool Plugged
  {
    get
    {
      return m_Plugged;
    }
    set
    {
      m_Plugged = value;
    }
  }
  /// <summary>
  /// Records the node being entered and picks the reference subtree that belongs to it. Only nodes
  /// 8, 10, 12, 13 and 14 have one; every other id, including the sequence and decorator nodes,
  /// sets activeReferenceTree to null. Example: Tick8 calls this with 8, so ActiveReferenceTree
  /// returns ref8 while that node runs.
  /// </summary>
  private void SetActiveComponent(int id)
  {
    activeComponent = id;
    switch (id)
    {
      case 8:
        activeReferenceTree = ref8;
      break;
      case 10:
        activeReferenceTree = ref10;
      break;
      case 12:
        activeReferenceTree = ref12;
      break;
      case 13:
        activeReferenceTree = ref13;
      break;
      case 14:
        activeReferenceTree = ref14;
      break;
    default:
        activeReferenceTree = null;
      break;
    }
    // A chosen subtree whose ID is 0 is handed to RegisterReferenceTree; a subtree with a nonzero
    // ID is not passed here.
    if ((object)activeReferenceTree != null && activeReferenceTree.ID == 0)
    {
      Behave.Debugger.Debugging.RegisterReferenceTree(activeReferenceTree);
    }
    // Debugger updates are sent only after the constructor has registered the tree.
    if (m_DidRegisterDebug)
    {
      Behave.Debugger.Debugging.Update((Behave.Runtime.Tree)this);
    }
  }
  /// <summary>
  /// Entry point for one tick. It stores the agent and data so ActiveAgent and ActiveData can be
  /// read during the tick, stamps lastTickTime, runs the root node with the caller's sender and
  /// clears the stored values again. The result of Tick0 is returned unchanged, even when a held
  /// reset runs before the return.
  /// </summary>
  public override Behave.Runtime.BehaveResult Tick(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
  {
    // tickActive must be true before Tick0 runs, because it is what makes any Reset reaching this
    // tree during the tick wait instead of acting.
    tickActive = true;
    activeAgent = agent;
    activeData = data;
    lastTickTime = Behave.Runtime.Resources.Time;
    Behave.Runtime.BehaveResult result = Tick0(sender);
    activeData = null;
    activeAgent = null;
    tickActive = false;
    // A Reset that arrived while tickActive was true only set resetRequest; it is carried out
    // here, after the tick, with the same agent, sender and data.
    if (resetRequest)
    {
      Reset(agent, sender, data);
    }
    return result;
  }
  /// <summary>
  /// Puts the whole tree back to its start state by running Reset0 on the root, which walks down
  /// only into nodes ticked since their last reset. Afterwards the last ticked action, the last
  /// ticked decorator and the context go back to Unknown.
  /// </summary>
  public override void Reset(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
  {
    // During a tick the reset is only recorded, and Tick performs it once Tick0 has returned; no
    // node state is cleared yet.
    if (tickActive)
    {
      resetRequest = true;
      return;
    }
    resetRequest = false;
    // The agent and data are put back here so that reset handlers reached through Reset0 see the
    // same values a tick would, and they are cleared again once Reset0 returns.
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
  /// Runs the init and tick steps of one action or decorator, chosen by id, and returns its result.
  /// When init is true the init delegate runs or, with no delegate and a typed agent, the typed
  /// Init method; a Failure there ends the call with Failure. Then the tick delegate runs, or the
  /// typed Tick method, or the plain agent's Tick. Example: id 19 with init true and only a typed
  /// agent calls InitSendMessageAction, then TickSendMessageAction, in one call.
  /// </summary>
  public override Behave.Runtime.BehaveResult TickAgent(int id, bool init, Behave.Runtime.Tree sender, string stringParameter, float floatParameter)
  {
    Behave.Runtime.BehaveResult result = Behave.Runtime.BehaveResult.Success;
    // The id, init flag and parameters are stored on this tree before dispatch so handlers can
    // read them through ActiveStringParameter and ActiveFloatParameter. The node methods call
    // TickAgent on sender, so sender is the tree holding them.
    activeID = id;
    this.init = init;
    activeStringParameter = stringParameter;
    activeFloatParameter = floatParameter;
    string actionName;
    switch (id)
    {
      // Action id 23. All 22 cases follow this same pattern and differ only in their delegates and
      // typed-agent methods; the ids must match those in ResetAgent, the three Set...Forward
      // methods and ReflectForwards.
      case 23:
      if (init)
      {
        // An init delegate replaces the typed init method entirely, and a Success or Running from
        // it goes on to the tick step in this same call. With no delegate, InitStopAction is
        // called only when the agent is the typed class; for any other agent the init step is
        // skipped.
        if ((object)AIFStop != null)
        {
          if (AIFStop(sender) == Behave.Runtime.BehaveResult.Failure)
          {
            result = Behave.Runtime.BehaveResult.Failure;
            break;
          }
        }
        else if ((object)sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl && ((BABehaviourLibrary_BehaviourImpl)(object)sender.ActiveAgent).InitStopAction(sender) == Behave.Runtime.BehaveResult.Failure)
        {
          result = Behave.Runtime.BehaveResult.Failure;
          break;
        }
      }
      // The tick step runs whether or not init was asked for: the tick delegate first, then
      // TickStopAction on a typed agent, then the plain agent's Tick as the last fallback.
      if ((object)ATFStop != null)
      {
        result = ATFStop(sender);
        break;
      }
      if ((object)sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
      {
        result = ((BABehaviourLibrary_BehaviourImpl)(object)sender.ActiveAgent).TickStopAction(sender);
        break;
      }
      // Fallback for an agent that is not the typed class and has no tick delegate: the agent's
      // general Tick decides the result.
      result = sender.ActiveAgent.Tick(sender);
      break;
      case 26:
      if (init)
      {
        if ((object)AIFWait != null)
        {
          if (AIFWait(sender) == Behave.Runtime.BehaveResult.Failure)
          {
            result = Behave.Runtime.BehaveResult.Failure;
            break;
          }
        }
        else if ((object)sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl && ((BABehaviourLibrary_BehaviourImpl)(object)sender.ActiveAgent).InitWaitAction(sender) == Behave.Runtime.BehaveResult.Failure)
        {
          result = Behave.Runtime.BehaveResult.Failure;
          break;
        }
      }
      if ((object)ATFWait != null)
      {
        result = ATFWait(sender);
        break;
      }
      if ((object)sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
      {
        result = ((BABehaviourLibrary_BehaviourImpl)(object)sender.ActiveAgent).TickWaitAction(sender);
        break;
      }
      result = sender.ActiveAgent.Tick(sender);
      break;
      case 21:
      if (init)
      {
        if ((object)AIFStartAnimation != null)
        {
          if (AIFStartAnimation(sender) == Behave.Runtime.BehaveResult.Failure)
          {
            result = Behave.Runtime.BehaveResult.Failure;
            break;
          }
        }
        else if ((object)sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl && ((BABehaviourLibrary_BehaviourImpl)(object)sender.ActiveAgent).InitStartAnimationAction(sender) == Behave.Runtime.BehaveResult.Failure)
        {
          result = Behave.Runtime.BehaveResult.Failure;
          break;
        }
      }
      if ((object)ATFStartAnimation != null)
      {
        result = ATFStartAnimation(sender);
        break;
      }
      if ((object)sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
      {
        result = ((BABehaviourLibrary_BehaviourImpl)(object)sender.ActiveAgent).TickStartAnimationAction(sender);
        break;
      }
      result = sender.ActiveAgent.Tick(sender);
      break;
      case 27:
      if (init)
      {
        if ((object)AIFWalkRandomDir != null)
        {
          if (AIFWalkRandomDir(sender) == Behave.Runtime.BehaveResult.Failure)
          {
            result = Behave.Runtime.BehaveResult.Failure;
            break;
          }
        }
        else if ((object)sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl && ((BABehaviourLibrary_BehaviourImpl)(object)sender.ActiveAgent).InitWalkRandomDirAction(sender) == Behave.Runtime.BehaveResult.Failure)
        {
          result = Behave.Runtime.BehaveResult.Failure;
          break;
        }
      }
      if ((object)ATFWalkRandomDir != null)
      {
        result = ATFWalkRandomDir(sender);
        break;
      }
      if ((object)sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
      {
        result = ((BABehaviourLibrary_BehaviourImpl)(object)sender.ActiveAgent).TickWalkRandomDirAction(sender);
        break;
      }
      result = sender.ActiveAgent.Tick(sender);
      break;
      case 4:
      if (init)
      {
        if ((object)AIFDieEffect != null)
        {
          if (AIFDieEffect(sender) == Behave.Runtime.BehaveResult.Failure)
          {
            result = Behave.Runtime.BehaveResult.Failure;
            break;
          }
        }
        else if ((object)sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl && ((BABehaviourLibrary_BehaviourImpl)(object)sender.ActiveAgent).InitDieEffectAction(sender) == Behave.Runtime.BehaveResult.Failure)
        {
          result = Behave.Runtime.BehaveResult.Failure;
          break;
        }
      }
      if ((object)ATFDieEffect != null)
      {
        result = ATFDieEffect(sender);
        break;
      }
      if ((object)sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
      {
        result = ((BABehaviourLibrary_BehaviourImpl)(object)sender.ActiveAgent).TickDieEffectAction(sender);
        break;
      }
      result = sender.ActiveAgent.Tick(sender);
      break;
      case 13:
      if (init)
      {
        if ((object)AIFNotifyDeath != null)
        {
          if (AIFNotifyDeath(sender) == Behave.Runtime.BehaveResult.Failure)
          {
            result = Behave.Runtime.BehaveResult.Failure;
            break;
          }
        }
        else if ((object)sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl && ((BABehaviourLibrary_BehaviourImpl)(object)sender.ActiveAgent).InitNotifyDeathAction(sender) == Behave.Runtime.BehaveResult.Failure)
        {
          result = Behave.Runtime.BehaveResult.Failure;
          break;
        }
      }
      if ((object)ATFNotifyDeath != null)
      {
        result = ATFNotifyDeath(sender);
        break;
      }
      if ((object)sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
      {
        result = ((BABehaviourLibrary_BehaviourImpl)(object)sender.ActiveAgent).TickNotifyDeathAction(sender);
        break;
      }
      result = sender.ActiveAgent.Tick(sender);
      break;
      case 1:
      if (init)
      {
        if ((object)AIFAdjustExperience != null)
        {
          if (AIFAdjustExperience(sender) == Behave.Runtime.BehaveResult.Failure)
          {
            result = Behave.Runtime.BehaveResult.Failure;
            break;
          }
        }
        else if ((object)sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl && ((BABehaviourLibrary_BehaviourImpl)(object)sender.ActiveAgent).InitAdjustExperienceAction(sender) == Behave.Runtime.BehaveResult.Failure)
        {
          result = Behave.Runtime.BehaveResult.Failure;
          break;
        }
      }
      if ((object)ATFAdjustExperience != null)
      {
        result = ATFAdjustExperience(sender);
        break;
      }
      if ((object)sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
      {
        result = ((BABehaviourLibrary_BehaviourImpl)(object)sender.ActiveAgent).TickAdjustExperienceAction(sender);
        break;
      }
      result = sender.ActiveAgent.Tick(sender);
      break;
      case 3:
      if (init)
      {
        if ((object)AIFDestroy != null)
        {
          if (AIFDestroy(sender) == Behave.Runtime.BehaveResult.Failure)
          {
            result = Behave.Runtime.BehaveResult.Failure;
            break;
          }
        }
        else if ((object)sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl && ((BABehaviourLibrary_BehaviourImpl)(object)sender.ActiveAgent).InitDestroyAction(sender) == Behave.Runtime.BehaveResult.Failure)
        {
          result = Behave.Runtime.BehaveResult.Failure;
          break;
        }
      }
      if ((object)ATFDestroy != null)
      {
        result = ATFDestroy(sender);
        break;
      }
      if ((object)sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
      {
        result = ((BABehaviourLibrary_BehaviourImpl)(object)sender.ActiveAgent).TickDestroyAction(sender);
        break;
      }
      result = sender.ActiveAgent.Tick(sender);
      break;
      case 18:
      if (init)
      {
        if ((object)AIFSeekTarget != null)
        {
          if (AIFSeekTarget(sender) == Behave.Runtime.BehaveResult.Failure)
          {
            result = Behave.Runtime.BehaveResult.Failure;
            break;
          }
        }
        else if ((object)sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl && ((BABehaviourLibrary_BehaviourImpl)(object)sender.ActiveAgent).InitSeekTargetAction(sender) == Behave.Runtime.BehaveResult.Failure)
        {
          result = Behave.Runtime.BehaveResult.Failure;
          break;
        }
      }
      if ((object)ATFSeekTarget != null)
      {
        result = ATFSeekTarget(sender);
        break;
      }
      if ((object)sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
      {
        result = ((BABehaviourLibrary_BehaviourImpl)(object)sender.ActiveAgent).TickSeekTargetAction(sender);
        break;
      }
      result = sender.ActiveAgent.Tick(sender);
      break;
      case 2:
      if (init)
      {
        if ((object)AIFAttack != null)
        {
          if (AIFAttack(sender) == Behave.Runtime.BehaveResult.Failure)
          {
            result = Behave.Runtime.BehaveResult.Failure;
            break;
          }
        }
        else if ((object)sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl && ((BABehaviourLibrary_BehaviourImpl)(object)sender.ActiveAgent).InitAttackAction(sender) == Behave.Runtime.BehaveResult.Failure)
        {
          result = Behave.Runtime.BehaveResult.Failure;
          break;
        }
      }
      if ((object)ATFAttack != null)
      {
        result = ATFAttack(sender);
        break;
      }
      if ((object)sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
      {
        result = ((BABehaviourLibrary_BehaviourImpl)(object)sender.ActiveAgent).TickAttackAction(sender);
        break;
      }
      result = sender.ActiveAgent.Tick(sender);
      break;
      case 7:
      if (init)
      {
        if ((object)AIFEvadeTarget != null)
        {
          if (AIFEvadeTarget(sender) == Behave.Runtime.BehaveResult.Failure)
          {
            result = Behave.Runtime.BehaveResult.Failure;
            break;
          }
        }
        else if ((object)sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl && ((BABehaviourLibrary_BehaviourImpl)(object)sender.ActiveAgent).InitEvadeTargetAction(sender) == Behave.Runtime.BehaveResult.Failure)
        {
          result = Behave.Runtime.BehaveResult.Failure;
          break;
        }
      }
      if ((object)ATFEvadeTarget != null)
      {
        result = ATFEvadeTarget(sender);
        break;
      }
      if ((object)sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
      {
        result = ((BABehaviourLibrary_BehaviourImpl)(object)sender.ActiveAgent).TickEvadeTargetAction(sender);
        break;
      }
      result = sender.ActiveAgent.Tick(sender);
      break;
      case 19:
      if (init)
      {
        if ((object)AIFSendMessage != null)
        {
          if (AIFSendMessage(sender) == Behave.Runtime.BehaveResult.Failure)
          {
            result = Behave.Runtime.BehaveResult.Failure;
            break;
          }
        }
        else if ((object)sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl && ((BABehaviourLibrary_BehaviourImpl)(object)sender.ActiveAgent).InitSendMessageAction(sender) == Behave.Runtime.BehaveResult.Failure)
        {
          result = Behave.Runtime.BehaveResult.Failure;
          break;
        }
      }
      if ((object)ATFSendMessage != null)
      {
        result = ATFSendMessage(sender);
        break;
      }
      if ((object)sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
      {
        result = ((BABehaviourLibrary_BehaviourImpl)(object)sender.ActiveAgent).TickSendMessageAction(sender);
        break;
      }
      result = sender.ActiveAgent.Tick(sender);
      break;
      // Decorator id 29. From here on the cases are decorators; they use the DIF, DTF and DRF
      // delegates and the typed agent's Decorator methods, in the same order of init, tick and
      // fallback as the actions above.
      case 29:
      if (init)
      {
        if ((object)DIFDuration != null)
        {
          if (DIFDuration(sender) == Behave.Runtime.BehaveResult.Failure)
          {
            result = Behave.Runtime.BehaveResult.Failure;
            break;
          }
        }
        else if ((object)sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl && ((BABehaviourLibrary_BehaviourImpl)(object)sender.ActiveAgent).InitDurationDecorator(sender) == Behave.Runtime.BehaveResult.Failure)
        {
          result = Behave.Runtime.BehaveResult.Failure;
          break;
        }
      }
      if ((object)DTFDuration != null)
      {
        result = DTFDuration(sender);
        break;
      }
      if ((object)sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
      {
        result = ((BABehaviourLibrary_BehaviourImpl)(object)sender.ActiveAgent).TickDurationDecorator(sender);
        break;
      }
      result = sender.ActiveAgent.Tick(sender);
      break;
      case 46:
      if (init)
      {
        if ((object)DIFWhileTargetNotInRange != null)
        {
          if (DIFWhileTargetNotInRange(sender) == Behave.Runtime.BehaveResult.Failure)
          {
            result = Behave.Runtime.BehaveResult.Failure;
            break;
          }
        }
        else if ((object)sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl && ((BABehaviourLibrary_BehaviourImpl)(object)sender.ActiveAgent).InitWhileTargetNotInRangeDecorator(sender) == Behave.Runtime.BehaveResult.Failure)
        {
          result = Behave.Runtime.BehaveResult.Failure;
          break;
        }
      }
      if ((object)DTFWhileTargetNotInRange != null)
      {
        result = DTFWhileTargetNotInRange(sender);
        break;
      }
      if ((object)sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
      {
        result = ((BABehaviourLibrary_BehaviourImpl)(object)sender.ActiveAgent).TickWhileTargetNotInRangeDecorator(sender);
        break;
      }
      result = sender.ActiveAgent.Tick(sender);
      break;
      case 42:
      if (init)
      {
        if ((object)DIFWhileTargetInRange != null)
        {
          if (DIFWhileTargetInRange(sender) == Behave.Runtime.BehaveResult.Failure)
          {
            result = Behave.Runtime.BehaveResult.Failure;
            break;
          }
        }
        else if ((object)sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl && ((BABehaviourLibrary_BehaviourImpl)(object)sender.ActiveAgent).InitWhileTargetInRangeDecorator(sender) == Behave.Runtime.BehaveResult.Failure)
        {
          result = Behave.Runtime.BehaveResult.Failure;
          break;
        }
      }
      if ((object)DTFWhileTargetInRange != null)
      {
        result = DTFWhileTargetInRange(sender);
        break;
      }
      if ((object)sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
      {
        result = ((BABehaviourLibrary_BehaviourImpl)(object)sender.ActiveAgent).TickWhileTargetInRangeDecorator(sender);
        break;
      }
      result = sender.ActiveAgent.Tick(sender);
      break;
      case 35:
      if (init)
      {
        if ((object)DIFWhileHealth != null)
        {
          if (DIFWhileHealth(sender) == Behave.Runtime.BehaveResult.Failure)
          {
            result = Behave.Runtime.BehaveResult.Failure;
            break;
          }
        }
        else if ((object)sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl && ((BABehaviourLibrary_BehaviourImpl)(object)sender.ActiveAgent).InitWhileHealthDecorator(sender) == Behave.Runtime.BehaveResult.Failure)
        {
          result = Behave.Runtime.BehaveResult.Failure;
          break;
        }
      }
      if ((object)DTFWhileHealth != null)
      {
        result = DTFWhileHealth(sender);
        break;
      }
      if ((object)sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
      {
        result = ((BABehaviourLibrary_BehaviourImpl)(object)sender.ActiveAgent).TickWhileHealthDecorator(sender);
        break;
      }
      result = sender.ActiveAgent.Tick(sender);
      break;
      case 38:
      if (init)
      {
        if ((object)DIFWhileNotHealth != null)
        {
          if (DIFWhileNotHealth(sender) == Behave.Runtime.BehaveResult.Failure)
          {
            result = Behave.Runtime.BehaveResult.Failure;
            break;
          }
        }
        else if ((object)sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl && ((BABehaviourLibrary_BehaviourImpl)(object)sender.ActiveAgent).InitWhileNotHealthDecorator(sender) == Behave.Runtime.BehaveResult.Failure)
        {
          result = Behave.Runtime.BehaveResult.Failure;
          break;
        }
      }
      if ((object)DTFWhileNotHealth != null)
      {
        result = DTFWhileNotHealth(sender);
        break;
      }
      if ((object)sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
      {
        result = ((BABehaviourLibrary_BehaviourImpl)(object)sender.ActiveAgent).TickWhileNotHealthDecorator(sender);
        break;
      }
      result = sender.ActiveAgent.Tick(sender);
      break;
      case 34:
      if (init)
      {
        if ((object)DIFWhileAlive != null)
        {
          if (DIFWhileAlive(sender) == Behave.Runtime.BehaveResult.Failure)
          {
            result = Behave.Runtime.BehaveResult.Failure;
            break;
          }
        }
        else if ((object)sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl && ((BABehaviourLibrary_BehaviourImpl)(object)sender.ActiveAgent).InitWhileAliveDecorator(sender) == Behave.Runtime.BehaveResult.Failure)
        {
          result = Behave.Runtime.BehaveResult.Failure;
          break;
        }
      }
      if ((object)DTFWhileAlive != null)
      {
        result = DTFWhileAlive(sender);
        break;
      }
      if ((object)sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
      {
        result = ((BABehaviourLibrary_BehaviourImpl)(object)sender.ActiveAgent).TickWhileAliveDecorator(sender);
        break;
      }
      result = sender.ActiveAgent.Tick(sender);
      break;
      case 37:
      if (init)
      {
        if ((object)DIFWhileNotCreative != null)
        {
          if (DIFWhileNotCreative(sender) == Behave.Runtime.BehaveResult.Failure)
          {
            result = Behave.Runtime.BehaveResult.Failure;
            break;
          }
        }
        else if ((object)sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl && ((BABehaviourLibrary_BehaviourImpl)(object)sender.ActiveAgent).InitWhileNotCreativeDecorator(sender) == Behave.Runtime.BehaveResult.Failure)
        {
          result = Behave.Runtime.BehaveResult.Failure;
          break;
        }
      }
      if ((object)DTFWhileNotCreative != null)
      {
        result = DTFWhileNotCreative(sender);
        break;
      }
      if ((object)sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
      {
        result = ((BABehaviourLibrary_BehaviourImpl)(object)sender.ActiveAgent).TickWhileNotCreativeDecorator(sender);
        break;
      }
      result = sender.ActiveAgent.Tick(sender);
      break;
      case 45:
      if (init)
      {
        if ((object)DIFWhileTargetIsPlayer != null)
        {
          if (DIFWhileTargetIsPlayer(sender) == Behave.Runtime.BehaveResult.Failure)
          {
            result = Behave.Runtime.BehaveResult.Failure;
            break;
          }
        }
        else if ((object)sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl && ((BABehaviourLibrary_BehaviourImpl)(object)sender.ActiveAgent).InitWhileTargetIsPlayerDecorator(sender) == Behave.Runtime.BehaveResult.Failure)
        {
          result = Behave.Runtime.BehaveResult.Failure;
          break;
        }
      }
      if ((object)DTFWhileTargetIsPlayer != null)
      {
        result = DTFWhileTargetIsPlayer(sender);
        break;
      }
      if ((object)sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
      {
        result = ((BABehaviourLibrary_BehaviourImpl)(object)sender.ActiveAgent).TickWhileTargetIsPlayerDecorator(sender);
        break;
      }
      result = sender.ActiveAgent.Tick(sender);
      break;
      case 36:
      if (init)
      {
        if ((object)DIFWhileNotAngry != null)
        {
          if (DIFWhileNotAngry(sender) == Behave.Runtime.BehaveResult.Failure)
          {
            result = Behave.Runtime.BehaveResult.Failure;
            break;
          }
        }
        else if ((object)sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl && ((BABehaviourLibrary_BehaviourImpl)(object)sender.ActiveAgent).InitWhileNotAngryDecorator(sender) == Behave.Runtime.BehaveResult.Failure)
        {
          result = Behave.Runtime.BehaveResult.Failure;
          break;
        }
      }
      if ((object)DTFWhileNotAngry != null)
      {
        result = DTFWhileNotAngry(sender);
        break;
      }
      if ((object)sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
      {
        result = ((BABehaviourLibrary_BehaviourImpl)(object)sender.ActiveAgent).TickWhileNotAngryDecorator(sender);
        break;
      }
      result = sender.ActiveAgent.Tick(sender);
      break;
      case 44:
      if (init)
      {
        if ((object)DIFWhileTargetIsMob != null)
        {
          if (DIFWhileTargetIsMob(sender) == Behave.Runtime.BehaveResult.Failure)
          {
            result = Behave.Runtime.BehaveResult.Failure;
            break;
          }
        }
        else if ((object)sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl && ((BABehaviourLibrary_BehaviourImpl)(object)sender.ActiveAgent).InitWhileTargetIsMobDecorator(sender) == Behave.Runtime.BehaveResult.Failure)
        {
          result = Behave.Runtime.BehaveResult.Failure;
          break;
        }
      }
      if ((object)DTFWhileTargetIsMob != null)
      {
        result = DTFWhileTargetIsMob(sender);
        break;
      }
      if ((object)sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
      {
        result = ((BABehaviourLibrary_BehaviourImpl)(object)sender.ActiveAgent).TickWhileTargetIsMobDecorator(sender);
        break;
      }
      result = sender.ActiveAgent.Tick(sender);
      break;
    // An id with no case is logged and fails the node; it still goes through the clearing and
    // override check below.
    default:
      Behave.Runtime.Resources.LogError("Tree evaluation error: Invalid ID: " + id);
      result = Behave.Runtime.BehaveResult.Failure;
      break;
    }
    // Dispatch state is cleared once the handler has returned, so ActiveStringParameter and
    // ActiveFloatParameter carry values only while a handler runs.
    activeID = -1;
    activeStringParameter = string.Empty;
    activeFloatParameter = 0f;
    // Only ids that IsAction accepts can be overridden by the debugger. When an override exists
    // under the action's enum name, its result replaces whatever the handler returned; ids
    // IsAction rejects keep the handler's result.
    if (BLBehaviourLibrary.IsAction(id))
    {
      actionName = ((BLBehaviourLibrary.ActionType)id).ToString();
      if (Behave.Debugger.Debugging.HasOverride(sender, actionName))
      {
        result = Behave.Debugger.Debugging.GetOverride(sender, actionName);
      }
    }
    return result;
  }
  /// <summary>
  /// Runs the reset step of one action or decorator by id. A reset delegate, when set, is the only
  /// reset call made: it clears activeID and returns at once, skipping the agent's general Reset
  /// and the clearing of the string and float parameters. Without one, the typed agent's Reset
  /// method runs when the agent is that class, and the agent's general Reset follows; an unknown id
  /// gets only the general Reset, with nothing logged.
  /// </summary>
  public override void ResetAgent(int id, Behave.Runtime.Tree sender, string stringParameter, float floatParameter)
  {
    activeID = id;
    activeStringParameter = stringParameter;
    activeFloatParameter = floatParameter;
    switch (id)
    {
      case 23:
      // Example: with ARFStop set, a reset of id 23 calls only that delegate; neither
      // ResetStopAction nor the agent's general Reset runs.
      if ((object)ARFStop != null)
      {
        ARFStop(sender);
        activeID = -1;
        return;
      }
      if ((object)sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
      {
        ((BABehaviourLibrary_BehaviourImpl)(object)sender.ActiveAgent).ResetStopAction(sender);
      }
      break;
      case 26:
      if ((object)ARFWait != null)
      {
        ARFWait(sender);
        activeID = -1;
        return;
      }
      if ((object)sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
      {
        ((BABehaviourLibrary_BehaviourImpl)(object)sender.ActiveAgent).ResetWaitAction(sender);
      }
      break;
      case 21:
      if ((object)ARFStartAnimation != null)
      {
        ARFStartAnimation(sender);
        activeID = -1;
        return;
      }
      if ((object)sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
      {
        ((BABehaviourLibrary_BehaviourImpl)(object)sender.ActiveAgent).ResetStartAnimationAction(sender);
      }
      break;
      case 27:
      if ((object)ARFWalkRandomDir != null)
      {
        ARFWalkRandomDir(sender);
        activeID = -1;
        return;
      }
      if ((object)sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
      {
        ((BABehaviourLibrary_BehaviourImpl)(object)sender.ActiveAgent).ResetWalkRandomDirAction(sender);
      }
      break;
      case 4:
      if ((object)ARFDieEffect != null)
      {
        ARFDieEffect(sender);
        activeID = -1;
        return;
      }
      if ((object)sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
      {
        ((BABehaviourLibrary_BehaviourImpl)(object)sender.ActiveAgent).ResetDieEffectAction(sender);
      }
      break;
      case 13:
      if ((object)ARFNotifyDeath != null)
      {
        ARFNotifyDeath(sender);
        activeID = -1;
        return;
      }
      if ((object)sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
      {
        ((BABehaviourLibrary_BehaviourImpl)(object)sender.ActiveAgent).ResetNotifyDeathAction(sender);
      }
      break;
      case 1:
      if ((object)ARFAdjustExperience != null)
      {
        ARFAdjustExperience(sender);
        activeID = -1;
        return;
      }
      if ((object)sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
      {
        ((BABehaviourLibrary_BehaviourImpl)(object)sender.ActiveAgent).ResetAdjustExperienceAction(sender);
      }
      break;
      case 3:
      if ((object)ARFDestroy != null)
      {
        ARFDestroy(sender);
        activeID = -1;
        return;
      }
      if ((object)sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
      {
        ((BABehaviourLibrary_BehaviourImpl)(object)sender.ActiveAgent).ResetDestroyAction(sender);
      }
      break;
      case 18:
      if ((object)ARFSeekTarget != null)
      {
        ARFSeekTarget(sender);
        activeID = -1;
        return;
      }
      if ((object)sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
      {
        ((BABehaviourLibrary_BehaviourImpl)(object)sender.ActiveAgent).ResetSeekTargetAction(sender);
      }
      break;
      case 2:
      if ((object)ARFAttack != null)
      {
        ARFAttack(sender);
        activeID = -1;
        return;
      }
      if ((object)sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
      {
        ((BABehaviourLibrary_BehaviourImpl)(object)sender.ActiveAgent).ResetAttackAction(sender);
      }
      break;
      case 7:
      if ((object)ARFEvadeTarget != null)
      {
        ARFEvadeTarget(sender);
        activeID = -1;
        return;
      }
      if ((object)sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
      {
        ((BABehaviourLibrary_BehaviourImpl)(object)sender.ActiveAgent).ResetEvadeTargetAction(sender);
      }
      break;
      case 19:
      if ((object)ARFSendMessage != null)
      {
        ARFSendMessage(sender);
        activeID = -1;
        return;
      }
      if ((object)sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
      {
        ((BABehaviourLibrary_BehaviourImpl)(object)sender.ActiveAgent).ResetSendMessageAction(sender);
      }
      break;
      case 29:
      if ((object)DRFDuration != null)
      {
        DRFDuration(sender);
        activeID = -1;
        return;
      }
      if ((object)sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
      {
        ((BABehaviourLibrary_BehaviourImpl)(object)sender.ActiveAgent).ResetDurationDecorator(sender);
      }
      break;
      case 46:
      if ((object)DRFWhileTargetNotInRange != null)
      {
        DRFWhileTargetNotInRange(sender);
        activeID = -1;
        return;
      }
      if ((object)sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
      {
        ((BABehaviourLibrary_BehaviourImpl)(object)sender.ActiveAgent).ResetWhileTargetNotInRangeDecorator(sender);
      }
      break;
      case 42:
      if ((object)DRFWhileTargetInRange != null)
      {
        DRFWhileTargetInRange(sender);
        activeID = -1;
        return;
      }
      if ((object)sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
      {
        ((BABehaviourLibrary_BehaviourImpl)(object)sender.ActiveAgent).ResetWhileTargetInRangeDecorator(sender);
      }
      break;
      case 35:
      if ((object)DRFWhileHealth != null)
      {
        DRFWhileHealth(sender);
        activeID = -1;
        return;
      }
      if ((object)sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
      {
        ((BABehaviourLibrary_BehaviourImpl)(object)sender.ActiveAgent).ResetWhileHealthDecorator(sender);
      }
      break;
      case 38:
      if ((object)DRFWhileNotHealth != null)
      {
        DRFWhileNotHealth(sender);
        activeID = -1;
        return;
      }
      if ((object)sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
      {
        ((BABehaviourLibrary_BehaviourImpl)(object)sender.ActiveAgent).ResetWhileNotHealthDecorator(sender);
      }
      break;
      case 34:
      if ((object)DRFWhileAlive != null)
      {
        DRFWhileAlive(sender);
        activeID = -1;
        return;
      }
      if ((object)sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
      {
        ((BABehaviourLibrary_BehaviourImpl)(object)sender.ActiveAgent).ResetWhileAliveDecorator(sender);
      }
      break;
      case 37:
      if ((object)DRFWhileNotCreative != null)
      {
        DRFWhileNotCreative(sender);
        activeID = -1;
        return;
      }
      if ((object)sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
      {
        ((BABehaviourLibrary_BehaviourImpl)(object)sender.ActiveAgent).ResetWhileNotCreativeDecorator(sender);
      }
      break;
      case 45:
      if ((object)DRFWhileTargetIsPlayer != null)
      {
        DRFWhileTargetIsPlayer(sender);
        activeID = -1;
        return;
      }
      if ((object)sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
      {
        ((BABehaviourLibrary_BehaviourImpl)(object)sender.ActiveAgent).ResetWhileTargetIsPlayerDecorator(sender);
      }
      break;
      case 36:
      if ((object)DRFWhileNotAngry != null)
      {
        DRFWhileNotAngry(sender);
        activeID = -1;
        return;
      }
      if ((object)sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
      {
        ((BABehaviourLibrary_BehaviourImpl)(object)sender.ActiveAgent).ResetWhileNotAngryDecorator(sender);
      }
      break;
      case 44:
      if ((object)DRFWhileTargetIsMob != null)
      {
        DRFWhileTargetIsMob(sender);
        activeID = -1;
        return;
      }
      if ((object)sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
      {
        ((BABehaviourLibrary_BehaviourImpl)(object)sender.ActiveAgent).ResetWhileTargetIsMobDecorator(sender);
      }
      break;
    }
    // Reached for every id without a reset delegate, unknown ids included; for a typed agent it
    // runs after that agent's specific Reset method.
    sender.ActiveAgent.Reset(sender);
    activeID = -1;
    activeStringParameter = string.Empty;
    activeFloatParameter = 0f;
  }
  /// <summary>
  /// Stores an init delegate for one action or decorator id and returns true; an id with no case
  /// returns false and changes nothing. Passing null clears the delegate, so TickAgent goes back to
  /// the typed init method for that id.
  /// </summary>
  public override bool SetInitForward(int id, Behave.Runtime.TickForward init)
  {
    switch (id)
    {
      case 23:
      AIFStop = init;
      break;
      case 26:
      AIFWait = init;
      break;
      case 21:
      AIFStartAnimation = init;
      break;
      case 27:
      AIFWalkRandomDir = init;
      break;
      case 4:
      AIFDieEffect = init;
      break;
      case 13:
      AIFNotifyDeath = init;
      break;
      case 1:
      AIFAdjustExperience = init;
      break;
      case 3:
      AIFDestroy = init;
      break;
      case 18:
      AIFSeekTarget = init;
      break;
      case 2:
      AIFAttack = init;
      break;
      case 7:
      AIFEvadeTarget = init;
      break;
      case 19:
      AIFSendMessage = init;
      break;
      case 29:
      DIFDuration = init;
      break;
      case 46:
      DIFWhileTargetNotInRange = init;
      break;
      case 42:
      DIFWhileTargetInRange = init;
      break;
      case 35:
      DIFWhileHealth = init;
      break;
      case 38:
      DIFWhileNotHealth = init;
      break;
      case 34:
      DIFWhileAlive = init;
      break;
      case 37:
      DIFWhileNotCreative = init;
      break;
      case 45:
      DIFWhileTargetIsPlayer = init;
      break;
      case 36:
      DIFWhileNotAngry = init;
      break;
      case 44:
      DIFWhileTargetIsMob = init;
      break;
    default:
      return false;
    }
    return true;
  }
  /// <summary>
  /// Same id table as SetInitForward, storing the tick delegate that TickAgent prefers over the
  /// typed tick method and the plain agent's Tick.
  /// </summary>
  public override bool SetTickForward(int id, Behave.Runtime.TickForward tick)
  {
    switch (id)
    {
      case 23:
      ATFStop = tick;
      break;
      case 26:
      ATFWait = tick;
      break;
      case 21:
      ATFStartAnimation = tick;
      break;
      case 27:
      ATFWalkRandomDir = tick;
      break;
      case 4:
      ATFDieEffect = tick;
      break;
      case 13:
      ATFNotifyDeath = tick;
      break;
      case 1:
      ATFAdjustExperience = tick;
      break;
      case 3:
      ATFDestroy = tick;
      break;
      case 18:
      ATFSeekTarget = tick;
      break;
      case 2:
      ATFAttack = tick;
      break;
      case 7:
      ATFEvadeTarget = tick;
      break;
      case 19:
      ATFSendMessage = tick;
      break;
      case 29:
      DTFDuration = tick;
      break;
      case 46:
      DTFWhileTargetNotInRange = tick;
      break;
      case 42:
      DTFWhileTargetInRange = tick;
      break;
      case 35:
      DTFWhileHealth = tick;
      break;
      case 38:
      DTFWhileNotHealth = tick;
      break;
      case 34:
      DTFWhileAlive = tick;
      break;
      case 37:
      DTFWhileNotCreative = tick;
      break;
      case 45:
      DTFWhileTargetIsPlayer = tick;
      break;
      case 36:
      DTFWhileNotAngry = tick;
      break;
      case 44:
      DTFWhileTargetIsMob = tick;
      break;
    default:
      return false;
    }
    return true;
  }
  /// <summary>
  /// Same id table again for reset delegates; a stored delegate makes ResetAgent skip the agent's
  /// general Reset for that id.
  /// </summary>
  public override bool SetResetForward(int id, Behave.Runtime.ResetForward reset)
  {
    switch (id)
    {
      case 23:
      ARFStop = reset;
      break;
      case 26:
      ARFWait = reset;
      break;
      case 21:
      ARFStartAnimation = reset;
      break;
      case 27:
      ARFWalkRandomDir = reset;
      break;
      case 4:
      ARFDieEffect = reset;
      break;
      case 13:
      ARFNotifyDeath = reset;
      break;
      case 1:
      ARFAdjustExperience = reset;
      break;
      case 3:
      ARFDestroy = reset;
      break;
      case 18:
      ARFSeekTarget = reset;
      break;
      case 2:
      ARFAttack = reset;
      break;
      case 7:
      ARFEvadeTarget = reset;
      break;
      case 19:
      ARFSendMessage = reset;
      break;
      case 29:
      DRFDuration = reset;
      break;
      case 46:
      DRFWhileTargetNotInRange = reset;
      break;
      case 42:
      DRFWhileTargetInRange = reset;
      break;
      case 35:
      DRFWhileHealth = reset;
      break;
      case 38:
      DRFWhileNotHealth = reset;
      break;
      case 34:
      DRFWhileAlive = reset;
      break;
      case 37:
      DRFWhileNotCreative = reset;
      break;
      case 45:
      DRFWhileTargetIsPlayer = reset;
      break;
      case 36:
      DRFWhileNotAngry = reset;
      break;
      case 44:
      DRFWhileTargetIsMob = reset;
      break;
    default:
      return false;
    }
    return true;
  }
  /// <summary>
  /// Hands the target to base.ReflectForwards once for each action and decorator id that TickAgent
  /// handles, paired with the name stem the typed fallback uses, such as StopAction for
  /// InitStopAction, TickStopAction and ResetStopAction. A null target does nothing.
  /// </summary>
  public override void ReflectForwards(object target)
  {
    if (target != null)
    {
      base.ReflectForwards(target, 23, "StopAction");
      base.ReflectForwards(target, 26, "WaitAction");
      base.ReflectForwards(target, 21, "StartAnimationAction");
      base.ReflectForwards(target, 27, "WalkRandomDirAction");
      base.ReflectForwards(target, 4, "DieEffectAction");
      base.ReflectForwards(target, 13, "NotifyDeathAction");
      base.ReflectForwards(target, 1, "AdjustExperienceAction");
      base.ReflectForwards(target, 3, "DestroyAction");
      base.ReflectForwards(target, 18, "SeekTargetAction");
      base.ReflectForwards(target, 2, "AttackAction");
      base.ReflectForwards(target, 7, "EvadeTargetAction");
      base.ReflectForwards(target, 19, "SendMessageAction");
      base.ReflectForwards(target, 29, "DurationDecorator");
      base.ReflectForwards(target, 46, "WhileTargetNotInRangeDecorator");
      base.ReflectForwards(target, 42, "WhileTargetInRangeDecorator");
      base.ReflectForwards(target, 35, "WhileHealthDecorator");
      base.ReflectForwards(target, 38, "WhileNotHealthDecorator");
      base.ReflectForwards(target, 34, "WhileAliveDecorator");
      base.ReflectForwards(target, 37, "WhileNotCreativeDecorator");
      base.ReflectForwards(target, 45, "WhileTargetIsPlayerDecorator");
      base.ReflectForwards(target, 36, "WhileNotAngryDecorator");
      base.ReflectForwards(target, 44, "WhileTargetIsMobDecorator");
    }
  }
  /// <summary>
  /// Root node: a two-child sequence that runs node 1, the decorator with id 34, and then node 14.
  /// Example: idx0 is 0 and node 1 succeeds, so idx0 becomes 1 and Running is returned; on the next
  /// tick node 14 runs, and its Success takes idx0 to 2, resets the root and returns Success.
  /// </summary>
  private Behave.Runtime.BehaveResult Tick0(Behave.Runtime.Tree sender)
  {
    rst0 = true;
    SetActiveComponent(0);
    bool plugged;
    // Breakpoint handling shared by every node: when the debugger asks to break here and the
    // sender is still plugged, the sender is unplugged and the node returns Running without doing
    // its work. If the sender was already unplugged, the node carries on as normal.
    if (Behave.Debugger.Debugging.ShouldBreak((Behave.Runtime.Tree)this, 0))
    {
      plugged = sender.Plugged;
      sender.Plugged = false;
      if (plugged)
      {
        return Behave.Runtime.BehaveResult.Running;
      }
    }
    Behave.Runtime.BehaveResult childResult;
    // An idx0 outside 0 and 1 resets the sequence and counts as Success.
    switch (idx0)
    {
      case 0:
      childResult = Tick1(sender);
      break;
      case 1:
      childResult = Tick14(sender);
      break;
    default:
      Reset0(sender);
      return Behave.Runtime.BehaveResult.Success;
    }
    // Success moves on to the next child; Failure of either child resets the sequence and fails
    // it; Running or any other result leaves idx0 where it is, so the same child runs again next
    // tick.
    switch (childResult)
    {
      case Behave.Runtime.BehaveResult.Success:
      idx0++;
      if (idx0 >= 2)
      {
        Reset0(sender);
        return Behave.Runtime.BehaveResult.Success;
      }
      if (idx0 - 1 == 1)
      {
        return Tick0(sender);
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
  /// Resets the root sequence and both its children, but only if the root was ticked since its last
  /// reset; each child checks its own rst flag in the same way, so branches that were never entered
  /// send no resets.
  /// </summary>
  private void Reset0(Behave.Runtime.Tree sender)
  {
    if (!rst0)
    {
      return;
    }
    idx0 = 0;
    Reset1(sender);
    Reset14(sender);
    rst0 = false;
  }
  /// <summary>
  /// Decorator node over node 2, with decorator id 34. The decorator's result picks the branch:
  /// Success runs the child and passes its end result up; Failure skips the child and reports
  /// Success, so the parent sequence moves on; any other result runs the child, restarts it
  /// whenever it ends, and reports Running.
  /// </summary>
  private Behave.Runtime.BehaveResult Tick1(Behave.Runtime.Tree sender)
  {
    rst1 = true;
    SetActiveComponent(1);
    bool plugged;
    if (Behave.Debugger.Debugging.ShouldBreak((Behave.Runtime.Tree)this, 1))
    {
      plugged = sender.Plugged;
      sender.Plugged = false;
      if (plugged)
      {
        return Behave.Runtime.BehaveResult.Running;
      }
    }
    // init1 is true only on the first tick after a reset, so the decorator's init step runs once
    // per activation.
    Behave.Runtime.BehaveResult decoratorResult = sender.TickAgent(34, init1, sender, string.Empty, 0f);
    // The decorator id is recorded on the sender after the call, so LastTickedDecorator shows the
    // decorator just ticked.
    sender.LastTickedDecorator = 34;
    switch (decoratorResult)
    {
      // On decorator Success, the child's Success or Failure resets this node and becomes the
      // node's result; a Running child clears init1 so the decorator goes on without init next
      // tick.
      case Behave.Runtime.BehaveResult.Success:
      switch (Tick2(sender))
      {
        case Behave.Runtime.BehaveResult.Success:
        Reset1(sender);
        return Behave.Runtime.BehaveResult.Success;
        case Behave.Runtime.BehaveResult.Failure:
        Reset1(sender);
        return Behave.Runtime.BehaveResult.Failure;
      default:
        init1 = false;
        return Behave.Runtime.BehaveResult.Running;
      }
      // Example: when decorator 34 fails on its first tick, node 1 returns Success without ticking
      // node 2, so the root moves to node 14 on its next tick.
      case Behave.Runtime.BehaveResult.Failure:
      Reset1(sender);
      return Behave.Runtime.BehaveResult.Success;
    // While the decorator keeps the node going, a child that ends is reset with Reset2 alone,
    // leaving the decorator's state and init1 untouched, so the child starts over on the next
    // tick.
    default:
      switch (Tick2(sender))
      {
        case Behave.Runtime.BehaveResult.Success:
        case Behave.Runtime.BehaveResult.Failure:
        Reset2(sender);
        break;
      }
      init1 = false;
      return Behave.Runtime.BehaveResult.Running;
    }
  }
  /// <summary>
  /// Decorator reset: sets init1 so the next activation runs the decorator's init step again, sends
  /// the reset for id 34 to the sender, then resets the child branch.
  /// </summary>
  private void Reset1(Behave.Runtime.Tree sender)
  {
    if (!rst1)
    {
      return;
    }
    init1 = true;
    sender.ResetAgent(34, sender, string.Empty, 0f);
    Reset2(sender);
    rst1 = false;
  }
  /// <summary>
  /// Two-child sequence under node 1: node 3 first, then the reference subtree at node 13. The
  /// first success moves idx2 to 1 and returns Running, so node 13 waits for the next tick; its
  /// success takes idx2 to 2, resets the sequence and returns Success.
  /// </summary>
  private Behave.Runtime.BehaveResult Tick2(Behave.Runtime.Tree sender)
  {
    rst2 = true;
    SetActiveComponent(2);
    bool plugged;
    if (Behave.Debugger.Debugging.ShouldBreak((Behave.Runtime.Tree)this, 2))
    {
      plugged = sender.Plugged;
      sender.Plugged = false;
      if (plugged)
      {
        return Behave.Runtime.BehaveResult.Running;
      }
    }
    Behave.Runtime.BehaveResult childResult;
    switch (idx2)
    {
      case 0:
      childResult = Tick3(sender);
      break;
      case 1:
      childResult = Tick13(sender);
      break;
    default:
      Reset2(sender);
      return Behave.Runtime.BehaveResult.Success;
    }
    switch (childResult)
    {
      case Behave.Runtime.BehaveResult.Success:
      idx2++;
      if (idx2 >= 2)
      {
        Reset2(sender);
        return Behave.Runtime.BehaveResult.Success;
      }
      return Behave.Runtime.BehaveResult.Running;
      case Behave.Runtime.BehaveResult.Failure:
      Reset2(sender);
      return Behave.Runtime.BehaveResult.Failure;
    default:
      return Behave.Runtime.BehaveResult.Running;
    }
  }
  private void Reset2(Behave.Runtime.Tree sender)
  {
    if (!rst2)
    {
      return;
    }
    idx2 = 0;
    Reset3(sender);
    Reset13(sender);
    rst2 = false;
  }
  /// <summary>
  /// Decorator node over node 4 with decorator id 37, laid out like node 1: a failing decorator
  /// makes the node succeed without its child, and a decorator that stays Running keeps restarting
  /// the child.
  /// </summary>
  private Behave.Runtime.BehaveResult Tick3(Behave.Runtime.Tree sender)
  {
    rst3 = true;
    SetActiveComponent(3);
    bool plugged;
    if (Behave.Debugger.Debugging.ShouldBreak((Behave.Runtime.Tree)this, 3))
    {
      plugged = sender.Plugged;
      sender.Plugged = false;
      if (plugged)
      {
        return Behave.Runtime.BehaveResult.Running;
      }
    }
    Behave.Runtime.BehaveResult decoratorResult = sender.TickAgent(37, init3, sender, string.Empty, 0f);
    sender.LastTickedDecorator = 37;
    switch (decoratorResult)
    {
      case Behave.Runtime.BehaveResult.Success:
      switch (Tick4(sender))
      {
        case Behave.Runtime.BehaveResult.Success:
        Reset3(sender);
        return Behave.Runtime.BehaveResult.Success;
        case Behave.Runtime.BehaveResult.Failure:
        Reset3(sender);
        return Behave.Runtime.BehaveResult.Failure;
      default:
        init3 = false;
        return Behave.Runtime.BehaveResult.Running;
      }
      case Behave.Runtime.BehaveResult.Failure:
      Reset3(sender);
      return Behave.Runtime.BehaveResult.Success;
    default:
      switch (Tick4(sender))
      {
        case Behave.Runtime.BehaveResult.Success:
        case Behave.Runtime.BehaveResult.Failure:
        Reset4(sender);
        break;
      }
      init3 = false;
      return Behave.Runtime.BehaveResult.Running;
    }
  }
  /// <summary>
  /// Same reset order as Reset1: init flag, then the reset for decorator id 37, then child node 4.
  /// </summary>
  private void Reset3(Behave.Runtime.Tree sender)
  {
    if (!rst3)
    {
      return;
    }
    init3 = true;
    sender.ResetAgent(37, sender, string.Empty, 0f);
    Reset4(sender);
    rst3 = false;
  }
  /// <summary>
  /// Two-child sequence with node 5 first and node 11 second. Unlike the other sequences it does
  /// not wait a tick between children: when node 5 succeeds it calls itself again at once and ticks
  /// node 11 in the same tick.
  /// </summary>
  private Behave.Runtime.BehaveResult Tick4(Behave.Runtime.Tree sender)
  {
    rst4 = true;
    SetActiveComponent(4);
    bool plugged;
    if (Behave.Debugger.Debugging.ShouldBreak((Behave.Runtime.Tree)this, 4))
    {
      plugged = sender.Plugged;
      sender.Plugged = false;
      if (plugged)
      {
        return Behave.Runtime.BehaveResult.Running;
      }
    }
    Behave.Runtime.BehaveResult childResult;
    switch (idx4)
    {
      case 0:
      childResult = Tick5(sender);
      break;
      case 1:
      childResult = Tick11(sender);
      break;
    default:
      Reset4(sender);
      return Behave.Runtime.BehaveResult.Success;
    }
    switch (childResult)
    {
      case Behave.Runtime.BehaveResult.Success:
      idx4++;
      if (idx4 >= 2)
      {
        Reset4(sender);
        return Behave.Runtime.BehaveResult.Success;
      }
      // Example: idx4 is 0 and node 5 succeeds, so idx4 becomes 1, 1 - 1 == 0 holds and Tick4 is
      // entered again to run node 11 now. That second pass also repeats the breakpoint check and
      // SetActiveComponent(4).
      if (idx4 - 1 == 0)
      {
        return Tick4(sender);
      }
      if (idx4 - 1 == 1)
      {
        return Tick4(sender);
      }
      return Behave.Runtime.BehaveResult.Running;
      case Behave.Runtime.BehaveResult.Failure:
      Reset4(sender);
      return Behave.Runtime.BehaveResult.Failure;
    default:
      return Behave.Runtime.BehaveResult.Running;
    }
  }
  /// <summary>
  /// Sets idx4 back to 0 and resets both children; nodes 5 and 11 each do nothing if they were not
  /// ticked.
  /// </summary>
  private void Reset4(Behave.Runtime.Tree sender)
  {
    if (!rst4)
    {
      return;
    }
    idx4 = 0;
    Reset5(sender);
    Reset11(sender);
    rst4 = false;
  }
  /// <summary>
  /// Decorator node over node 6 with decorator id 45. When that decorator fails, node 5 succeeds at
  /// once, and because node 4 chains its children, node 11 with decorator id 44 is tried in the
  /// same tick.
  /// </summary>
  private Behave.Runtime.BehaveResult Tick5(Behave.Runtime.Tree sender)
  {
    rst5 = true;
    SetActiveComponent(5);
    bool plugged;
    if (Behave.Debugger.Debugging.ShouldBreak((Behave.Runtime.Tree)this, 5))
    {
      plugged = sender.Plugged;
      sender.Plugged = false;
      if (plugged)
      {
        return Behave.Runtime.BehaveResult.Running;
      }
    }
    Behave.Runtime.BehaveResult decoratorResult = sender.TickAgent(45, init5, sender, string.Empty, 0f);
    sender.LastTickedDecorator = 45;
    switch (decoratorResult)
    {
      case Behave.Runtime.BehaveResult.Success:
      switch (Tick6(sender))
      {
        case Behave.Runtime.BehaveResult.Success:
        Reset5(sender);
        return Behave.Runtime.BehaveResult.Success;
        case Behave.Runtime.BehaveResult.Failure:
        Reset5(sender);
        return Behave.Runtime.BehaveResult.Failure;
      default:
        init5 = false;
        return Behave.Runtime.BehaveResult.Running;
      }
      case Behave.Runtime.BehaveResult.Failure:
      Reset5(sender);
      return Behave.Runtime.BehaveResult.Success;
    default:
      switch (Tick6(sender))
      {
        case Behave.Runtime.BehaveResult.Success:
        case Behave.Runtime.BehaveResult.Failure:
        Reset6(sender);
        break;
      }
      init5 = false;
      return Behave.Runtime.BehaveResult.Running;
    }
  }
  /// <summary>
  /// Reset for decorator id 45, then the three-child sequence under it.
  /// </summary>
  private void Reset5(Behave.Runtime.Tree sender)
  {
    if (!rst5)
    {
      return;
    }
    init5 = true;
    sender.ResetAgent(45, sender, string.Empty, 0f);
    Reset6(sender);
    rst5 = false;
  }
  /// <summary>
  /// Three-child sequence: node 7 (decorator 36 over subtree ref8), node 9 (action 19 with
  /// "ChangeNameColor") and node 10 (subtree ref10). At most one child finishes per tick: idx6 runs
  /// 0, 1, 2, and the third Success takes it to 3, which resets the sequence and returns Success.
  /// </summary>
  private Behave.Runtime.BehaveResult Tick6(Behave.Runtime.Tree sender)
  {
    rst6 = true;
    SetActiveComponent(6);
    bool plugged;
    if (Behave.Debugger.Debugging.ShouldBreak((Behave.Runtime.Tree)this, 6))
    {
      plugged = sender.Plugged;
      sender.Plugged = false;
      if (plugged)
      {
        return Behave.Runtime.BehaveResult.Running;
      }
    }
    Behave.Runtime.BehaveResult childResult;
    switch (idx6)
    {
      case 0:
      childResult = Tick7(sender);
      break;
      case 1:
      childResult = Tick9(sender);
      break;
      case 2:
      childResult = Tick10(sender);
      break;
    default:
      Reset6(sender);
      return Behave.Runtime.BehaveResult.Success;
    }
    switch (childResult)
    {
      case Behave.Runtime.BehaveResult.Success:
      idx6++;
      if (idx6 >= 3)
      {
        Reset6(sender);
        return Behave.Runtime.BehaveResult.Success;
      }
      return Behave.Runtime.BehaveResult.Running;
      case Behave.Runtime.BehaveResult.Failure:
      Reset6(sender);
      return Behave.Runtime.BehaveResult.Failure;
    default:
      return Behave.Runtime.BehaveResult.Running;
    }
  }
  /// <summary>
  /// Clears the index, then resets all three children in the order 7, 9, 10.
  /// </summary>
  private void Reset6(Behave.Runtime.Tree sender)
  {
    if (!rst6)
    {
      return;
    }
    idx6 = 0;
    Reset7(sender);
    Reset9(sender);
    Reset10(sender);
    rst6 = false;
  }
  /// <summary>
  /// Decorator node over the reference subtree at node 8, with decorator id 36; same branches as
  /// the other decorator nodes.
  /// </summary>
  private Behave.Runtime.BehaveResult Tick7(Behave.Runtime.Tree sender)
  {
    rst7 = true;
    SetActiveComponent(7);
    bool plugged;
    if (Behave.Debugger.Debugging.ShouldBreak((Behave.Runtime.Tree)this, 7))
    {
      plugged = sender.Plugged;
      sender.Plugged = false;
      if (plugged)
      {
        return Behave.Runtime.BehaveResult.Running;
      }
    }
    Behave.Runtime.BehaveResult decoratorResult = sender.TickAgent(36, init7, sender, string.Empty, 0f);
    sender.LastTickedDecorator = 36;
    switch (decoratorResult)
    {
      case Behave.Runtime.BehaveResult.Success:
      switch (Tick8(sender))
      {
        case Behave.Runtime.BehaveResult.Success:
        Reset7(sender);
        return Behave.Runtime.BehaveResult.Success;
        case Behave.Runtime.BehaveResult.Failure:
        Reset7(sender);
        return Behave.Runtime.BehaveResult.Failure;
      default:
        init7 = false;
        return Behave.Runtime.BehaveResult.Running;
      }
      case Behave.Runtime.BehaveResult.Failure:
      Reset7(sender);
      return Behave.Runtime.BehaveResult.Success;
    default:
      switch (Tick8(sender))
      {
        case Behave.Runtime.BehaveResult.Success:
        case Behave.Runtime.BehaveResult.Failure:
        Reset8(sender);
        break;
      }
      init7 = false;
      return Behave.Runtime.BehaveResult.Running;
    }
  }
  /// <summary>
  /// The reset for decorator id 36 is sent before subtree ref8 is reset.
  /// </summary>
  private void Reset7(Behave.Runtime.Tree sender)
  {
    if (!rst7)
    {
      return;
    }
    init7 = true;
    sender.ResetAgent(36, sender, string.Empty, 0f);
    Reset8(sender);
    rst7 = false;
  }
  /// <summary>
  /// Reference node: ticks subtree ref8 and, on Success or Failure, resets it before passing the
  /// result up; Running is passed up without a reset, so the subtree continues on the next tick.
  /// </summary>
  private Behave.Runtime.BehaveResult Tick8(Behave.Runtime.Tree sender)
  {
    rst8 = true;
    SetActiveComponent(8);
    bool plugged;
    if (Behave.Debugger.Debugging.ShouldBreak((Behave.Runtime.Tree)this, 8))
    {
      plugged = sender.Plugged;
      sender.Plugged = false;
      if (plugged)
      {
        return Behave.Runtime.BehaveResult.Running;
      }
    }
    // The subtree receives the sender, not this tree, as its sender argument, together with the
    // sender's current agent and data.
    Behave.Runtime.BehaveResult result = ref8.Tick(sender.ActiveAgent, sender, (object)sender.ActiveData);
    switch (result)
    {
      case Behave.Runtime.BehaveResult.Success:
      Reset8(sender);
      return Behave.Runtime.BehaveResult.Success;
      case Behave.Runtime.BehaveResult.Failure:
      Reset8(sender);
      return Behave.Runtime.BehaveResult.Failure;
    default:
      return Behave.Runtime.BehaveResult.Running;
    }
  }
  /// <summary>
  /// Only a subtree ticked since the last reset is reset; the reset uses the sender's agent and
  /// data at the time of the reset.
  /// </summary>
  private void Reset8(Behave.Runtime.Tree sender)
  {
    if (!rst8)
    {
      return;
    }
    ref8.Reset(sender.ActiveAgent, sender, (object)sender.ActiveData);
    rst8 = false;
  }
  /// <summary>
  /// Action node for id 19 with the string parameter "ChangeNameColor" and float 0. It returns the
  /// action's result, resetting the node first once the action has ended.
  /// </summary>
  private Behave.Runtime.BehaveResult Tick9(Behave.Runtime.Tree sender)
  {
    rst9 = true;
    SetActiveComponent(9);
    bool plugged;
    if (Behave.Debugger.Debugging.ShouldBreak((Behave.Runtime.Tree)this, 9))
    {
      plugged = sender.Plugged;
      sender.Plugged = false;
      if (plugged)
      {
        return Behave.Runtime.BehaveResult.Running;
      }
    }
    Behave.Runtime.BehaveResult result = sender.TickAgent(19, init9, sender, "ChangeNameColor", 0f);
    sender.LastTickedAction = 19;
    // init9 becomes false only while the action is Running, so the next tick continues it without
    // init; after Success or Failure it is true again. Example: results Running, Running, Success
    // are produced by calls with init true, false, false.
    init9 = !(result == Behave.Runtime.BehaveResult.Running);
    if (result == Behave.Runtime.BehaveResult.Success)
    {
      Reset9(sender);
      return Behave.Runtime.BehaveResult.Success;
    }
    if (result == Behave.Runtime.BehaveResult.Failure)
    {
      Reset9(sender);
      return Behave.Runtime.BehaveResult.Failure;
    }
    return Behave.Runtime.BehaveResult.Running;
  }
  /// <summary>
  /// ResetAgent gets the same id and string the tick used, and init9 is set so the next run starts
  /// with init.
  /// </summary>
  private void Reset9(Behave.Runtime.Tree sender)
  {
    if (!rst9)
    {
      return;
    }
    init9 = true;
    sender.ResetAgent(19, sender, "ChangeNameColor", 0f);
    rst9 = false;
  }
  /// <summary>
  /// Reference node for subtree ref10, the last child of node 6; same handling as node 8.
  /// </summary>
  private Behave.Runtime.BehaveResult Tick10(Behave.Runtime.Tree sender)
  {
    rst10 = true;
    SetActiveComponent(10);
    bool plugged;
    if (Behave.Debugger.Debugging.ShouldBreak((Behave.Runtime.Tree)this, 10))
    {
      plugged = sender.Plugged;
      sender.Plugged = false;
      if (plugged)
      {
        return Behave.Runtime.BehaveResult.Running;
      }
    }
    Behave.Runtime.BehaveResult result = ref10.Tick(sender.ActiveAgent, sender, (object)sender.ActiveData);
    switch (result)
    {
      case Behave.Runtime.BehaveResult.Success:
      Reset10(sender);
      return Behave.Runtime.BehaveResult.Success;
      case Behave.Runtime.BehaveResult.Failure:
      Reset10(sender);
      return Behave.Runtime.BehaveResult.Failure;
    default:
      return Behave.Runtime.BehaveResult.Running;
    }
  }
  private void Reset10(Behave.Runtime.Tree sender)
  {
    if (!rst10)
    {
      return;
    }
    ref10.Reset(sender.ActiveAgent, sender, (object)sender.ActiveData);
    rst10 = false;
  }
  /// <summary>
  /// Decorator node over node 12 with decorator id 44; it is reached in the same tick that node 5
  /// succeeds, because node 4 runs its second child straight away.
  /// </summary>
  private Behave.Runtime.BehaveResult Tick11(Behave.Runtime.Tree sender)
  {
    rst11 = true;
    SetActiveComponent(11);
    bool plugged;
    if (Behave.Debugger.Debugging.ShouldBreak((Behave.Runtime.Tree)this, 11))
    {
      plugged = sender.Plugged;
      sender.Plugged = false;
      if (plugged)
      {
        return Behave.Runtime.BehaveResult.Running;
      }
    }
    Behave.Runtime.BehaveResult decoratorResult = sender.TickAgent(44, init11, sender, string.Empty, 0f);
    sender.LastTickedDecorator = 44;
    switch (decoratorResult)
    {
      case Behave.Runtime.BehaveResult.Success:
      switch (Tick12(sender))
      {
        case Behave.Runtime.BehaveResult.Success:
        Reset11(sender);
        return Behave.Runtime.BehaveResult.Success;
        case Behave.Runtime.BehaveResult.Failure:
        Reset11(sender);
        return Behave.Runtime.BehaveResult.Failure;
      default:
        init11 = false;
        return Behave.Runtime.BehaveResult.Running;
      }
      case Behave.Runtime.BehaveResult.Failure:
      Reset11(sender);
      return Behave.Runtime.BehaveResult.Success;
    default:
      switch (Tick12(sender))
      {
        case Behave.Runtime.BehaveResult.Success:
        case Behave.Runtime.BehaveResult.Failure:
        Reset12(sender);
        break;
      }
      init11 = false;
      return Behave.Runtime.BehaveResult.Running;
    }
  }
  /// <summary>
  /// Reset for decorator id 44, then the subtree at node 12.
  /// </summary>
  private void Reset11(Behave.Runtime.Tree sender)
  {
    if (!rst11)
    {
      return;
    }
    init11 = true;
    sender.ResetAgent(44, sender, string.Empty, 0f);
    Reset12(sender);
    rst11 = false;
  }
  /// <summary>
  /// Reference node for ref12, a separate BTBehaviourLibraryT14 instance from ref10, so progress
  /// inside one is kept apart from the other.
  /// </summary>
  private Behave.Runtime.BehaveResult Tick12(Behave.Runtime.Tree sender)
  {
    rst12 = true;
    SetActiveComponent(12);
    bool plugged;
    if (Behave.Debugger.Debugging.ShouldBreak((Behave.Runtime.Tree)this, 12))
    {
      plugged = sender.Plugged;
      sender.Plugged = false;
      if (plugged)
      {
        return Behave.Runtime.BehaveResult.Running;
      }
    }
    Behave.Runtime.BehaveResult result = ref12.Tick(sender.ActiveAgent, sender, (object)sender.ActiveData);
    switch (result)
    {
      case Behave.Runtime.BehaveResult.Success:
      Reset12(sender);
      return Behave.Runtime.BehaveResult.Success;
      case Behave.Runtime.BehaveResult.Failure:
      Reset12(sender);
      return Behave.Runtime.BehaveResult.Failure;
    default:
      return Behave.Runtime.BehaveResult.Running;
    }
  }
  private void Reset12(Behave.Runtime.Tree sender)
  {
    if (!rst12)
    {
      return;
    }
    ref12.Reset(sender.ActiveAgent, sender, (object)sender.ActiveData);
    rst12 = false;
  }
  /// <summary>
  /// Reference node for ref13, the second child of node 2; it runs only after node 3 has succeeded
  /// on an earlier tick.
  /// </summary>
  private Behave.Runtime.BehaveResult Tick13(Behave.Runtime.Tree sender)
  {
    rst13 = true;
    SetActiveComponent(13);
    bool plugged;
    if (Behave.Debugger.Debugging.ShouldBreak((Behave.Runtime.Tree)this, 13))
    {
      plugged = sender.Plugged;
      sender.Plugged = false;
      if (plugged)
      {
        return Behave.Runtime.BehaveResult.Running;
      }
    }
    Behave.Runtime.BehaveResult result = ref13.Tick(sender.ActiveAgent, sender, (object)sender.ActiveData);
    switch (result)
    {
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
  private void Reset13(Behave.Runtime.Tree sender)
  {
    if (!rst13)
    {
      return;
    }
    ref13.Reset(sender.ActiveAgent, sender, (object)sender.ActiveData);
    rst13 = false;
  }
  /// <summary>
  /// Reference node for ref14, the root's second child; it is reached after node 1 succeeds,
  /// including when decorator 34 fails and node 1 succeeds without running its child.
  /// </summary>
  private Behave.Runtime.BehaveResult Tick14(Behave.Runtime.Tree sender)
  {
    rst14 = true;
    SetActiveComponent(14);
    bool plugged;
    if (Behave.Debugger.Debugging.ShouldBreak((Behave.Runtime.Tree)this, 14))
    {
      plugged = sender.Plugged;
      sender.Plugged = false;
      if (plugged)
      {
        return Behave.Runtime.BehaveResult.Running;
      }
    }
    Behave.Runtime.BehaveResult result = ref14.Tick(sender.ActiveAgent, sender, (object)sender.ActiveData);
    switch (result)
    {
      case Behave.Runtime.BehaveResult.Success:
      Reset14(sender);
      return Behave.Runtime.BehaveResult.Success;
      case Behave.Runtime.BehaveResult.Failure:
      Reset14(sender);
      return Behave.Runtime.BehaveResult.Failure;
    default:
      return Behave.Runtime.BehaveResult.Running;
    }
  }
  /// <summary>
  /// Last reset in the chain started by Reset0; it passes the sender's agent and data to the
  /// subtree's Reset.
  /// </summary>
  private void Reset14(Behave.Runtime.Tree sender)
  {
    if (!rst14)
    {
      return;
    }
    ref14.Reset(sender.ActiveAgent, sender, (object)sender.ActiveData);
    rst14 = false;
  }
}
