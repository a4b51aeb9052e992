/*
 * Runs one fixed behaviour tree for an agent, spelled out as paired TickN and ResetN methods: a
 * root sequence of six children, several of them chains of decorators over a single action, and
 * one holding a nested sequence of five. Each leaf and decorator calls the sender tree's TickAgent
 * or ResetAgent with a numeric id. Those methods route the id to a delegate installed by
 * SetInitForward, SetTickForward or SetResetForward, or else to named methods on a
 * BABehaviourLibrary_BehaviourImpl agent, or else to the agent's generic Tick or Reset. Per-node
 * init flags, rst flags and the two sequence cursors persist between Tick calls, so a Running node
 * resumes where it stopped on the next call. A Reset requested while a tick is in progress is held
 * back until that tick returns. Every node reports its index to the debugger, which can pause a
 * node for a tick and override action results.
 */
using System;
using Behave.Runtime;
using Behave.Debugger;

public class BTBehaviourLibraryT36 : Tree
{
  /// <summary>
  /// Index of the node most recently entered, set by SetActiveComponent and exposed through
  /// ActiveComponent. It is -1 until the first node ticks. No method sets it back afterwards, so
  /// between ticks it still holds the last node entered, which is what a debugger sees after a
  /// Running result.
  /// </summary>
  private int activeComponent = -1;
  /// <summary>
  /// Id of the TickAgent or ResetAgent call in progress. Every path through both methods sets it
  /// back to -1 before leaving, including the early return taken when a reset forward is used.
  /// </summary>
  private int activeID = -1;
  /// <summary>
  /// String and float arguments of the current TickAgent or ResetAgent call, readable through
  /// ActiveStringParameter and ActiveFloatParameter while a hook runs. Every node in this tree
  /// passes an empty string and zero.
  /// </summary>
  private string activeStringParameter = "";
  private float activeFloatParameter;
  private IAgent activeAgent;
  /// <summary>
  /// Set from a raw int through ActiveContext and cast to ContextType with no range check. Reset
  /// puts it back to Unknown.
  /// </summary>
  private BLBehaviourLibrary.ContextType activeContext = BLBehaviourLibrary.ContextType.Unknown;
  /// <summary>
  /// Agent and data of the Tick or Reset call in progress. Both are set to null again when that
  /// call ends, so ActiveAgent and ActiveData carry values only while hooks run inside Tick or
  /// Reset.
  /// </summary>
  private object activeData;
  /// <summary>
  /// Reference tree reported to the debugger. SetActiveComponent sets it to null each time a node
  /// is entered.
  /// </summary>
  private Tree activeReferenceTree;
  /// <summary>
  /// Stamped from Resources.Time at the start of every Tick call.
  /// </summary>
  private float lastTickTime;
  /// <summary>
  /// Numeric id of whichever was set most recently, the last ticked action or the last ticked
  /// decorator. Both setters write it, and Reset leaves it unchanged.
  /// </summary>
  private int lastTicked;
  private BLBehaviourLibrary.ActionType lastTickedAction = BLBehaviourLibrary.ActionType.Unknown;
  private BLBehaviourLibrary.DecoratorType lastTickedDecorator = BLBehaviourLibrary.DecoratorType.Unknown;
  /// <summary>
  /// Backing field for Plugged. It starts true. The break check in each TickN reads and clears the
  /// Plugged flag of the sender tree, and a break pauses the node only while that flag was still
  /// set.
  /// </summary>
  private bool m_Plugged = true;
  /// <summary>
  /// True only while Tick is running Tick0. Reset checks it so that it does not rewind cursors and
  /// flags that the TickN methods in progress are about to write back.
  /// </summary>
  private bool tickActive;
  /// <summary>
  /// Set when Reset arrives during a tick. Tick carries out the reset once Tick0 has returned, and
  /// Reset clears the flag when it actually runs.
  /// </summary>
  private bool resetRequest;
  /// <summary>
  /// One init flag for each node that calls TickAgent. Nodes 0 and 9 are sequences and have none. A
  /// flag is true until the node's first TickAgent call of a run has been made with init set. It
  /// goes back to true when the node resets, so the init hook runs again on the node's next entry.
  /// </summary>
  private bool init1 = true;
  private bool init2 = true;
  private bool init3 = true;
  private bool init4 = true;
  private bool init5 = true;
  private bool init6 = true;
  private bool init7 = true;
  private bool init8 = true;
  private bool init10 = true;
  private bool init11 = true;
  private bool init12 = true;
  private bool init13 = true;
  private bool init14 = true;
  private bool init15 = true;
  private bool init16 = true;
  private bool init17 = true;
  private bool init18 = true;
  private bool init19 = true;
  private bool init20 = true;
  private bool init21 = true;
  private bool init22 = true;
  private bool init23 = true;
  /// <summary>
  /// Init argument of the TickAgent call in progress.
  /// </summary>
  private bool init;
  /// <summary>
  /// Becomes true once the constructor has registered this tree with Debugging. SetActiveComponent
  /// pushes debugger updates only after that.
  /// </summary>
  private bool m_DidRegisterDebug;
  /// <summary>
  /// Three delegates per action id: the AIF field runs on init, the ATF field on every tick and the
  /// ARF field on reset. Each stays null until SetInitForward, SetTickForward or SetResetForward
  /// stores one. While it is null, TickAgent and ResetAgent fall back to methods on the agent.
  /// </summary>
  private TickForward AIFSpawnChild;
  private TickForward ATFSpawnChild;
  private ResetForward ARFSpawnChild;
  private TickForward AIFJumpTowardTarget;
  private TickForward ATFJumpTowardTarget;
  private ResetForward ARFJumpTowardTarget;
  private TickForward AIFDragonSeekTarget;
  private TickForward ATFDragonSeekTarget;
  private ResetForward ARFDragonSeekTarget;
  private TickForward AIFJump;
  private TickForward ATFJump;
  private ResetForward ARFJump;
  private TickForward AIFFlyRandomDirHorisontal;
  private TickForward ATFFlyRandomDirHorisontal;
  private ResetForward ARFFlyRandomDirHorisontal;
  private TickForward AIFSeekPlayer;
  private TickForward ATFSeekPlayer;
  private ResetForward ARFSeekPlayer;
  private TickForward AIFDragonSeekPlayer;
  private TickForward ATFDragonSeekPlayer;
  private ResetForward ARFDragonSeekPlayer;
  private TickForward AIFFacePlayer;
  private TickForward ATFFacePlayer;
  private ResetForward ARFFacePlayer;
  private TickForward AIFPetExperience;
  private TickForward ATFPetExperience;
  private ResetForward ARFPetExperience;
  private TickForward AIFPetLoseExperience;
  private TickForward ATFPetLoseExperience;
  private ResetForward ARFPetLoseExperience;
  /// <summary>
  /// The same three-delegate layout for decorator ids, under the DIF, DTF and DRF prefixes.
  /// </summary>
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
  private TickForward DIFIfCanAttack;
  private TickForward DTFIfCanAttack;
  private ResetForward DRFIfCanAttack;
  private TickForward DIFWhilePlayerInRange;
  private TickForward DTFWhilePlayerInRange;
  private ResetForward DRFWhilePlayerInRange;
  private TickForward DIFIfTargetHigh;
  private TickForward DTFIfTargetHigh;
  private ResetForward DRFIfTargetHigh;
  private TickForward DIFWhilePlayerNotInRange;
  private TickForward DTFWhilePlayerNotInRange;
  private ResetForward DRFWhilePlayerNotInRange;
  private TickForward DIFIfMobHigh;
  private TickForward DTFIfMobHigh;
  private ResetForward DRFIfMobHigh;
  private TickForward DIFIfPlayerHigh;
  private TickForward DTFIfPlayerHigh;
  private ResetForward DRFIfPlayerHigh;
  private TickForward DIFWhileNotHit;
  private TickForward DTFWhileNotHit;
  private ResetForward DRFWhileNotHit;
  private TickForward DIFWhileTargetIsLoot;
  private TickForward DTFWhileTargetIsLoot;
  private ResetForward DRFWhileTargetIsLoot;
  /// <summary>
  /// Cursor of the root sequence: the position, 0 to 5, of the child Tick0 is running. A Running
  /// child keeps it in place across Tick calls. Reset0 sets it back to 0.
  /// </summary>
  private int idx0;
  /// <summary>
  /// Each rst flag records that its node has ticked since its last reset. Every TickN sets its own
  /// flag, and every ResetN returns at once while the flag is false. So resetting a branch that
  /// never ran makes no ResetAgent calls, and resetting a node a second time does nothing.
  /// </summary>
  private bool rst0;
  private bool rst1;
  private bool rst2;
  private bool rst3;
  private bool rst4;
  private bool rst5;
  private bool rst6;
  private bool rst7;
  private bool rst8;
  /// <summary>
  /// Cursor of the inner five-child sequence run by Tick9, from 0 to 4, set back to 0 by Reset9.
  /// </summary>
  private int idx9;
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
  private bool rst19;
  private bool rst20;
  private bool rst21;
  private bool rst22;
  private bool rst23;

  /// <summary>
  /// Initialises Core and registers with the debugger before the base Init runs. Then, when
  /// reflectAgent is true, it binds any forward delegates ReflectForwards finds on the agent.
  /// </summary>
  internal BTBehaviourLibraryT36(IAgent agent, bool reflectAgent)
  {
    Core.Init();
    Debugging.Register((Tree) this, agent);
    this.m_DidRegisterDebug = true;
    this.Init(agent);
    // Without reflection every forward stays null, so TickAgent and ResetAgent reach a
    // BABehaviourLibrary_BehaviourImpl agent through its named Init, Tick and Reset methods.
    if (!reflectAgent)
      return;
    this.ReflectForwards((object) agent);
  }

  /// <summary>
  /// A caller passing a plain IAgent gets reflection turned on.
  /// </summary>
  internal BTBehaviourLibraryT36(IAgent agent)
    : this(agent, true)
  {
  }

  /// <summary>
  /// A BABehaviourLibrary_BehaviourImpl agent is built without reflection. Its named methods are
  /// reached through the type checks in TickAgent and ResetAgent.
  /// </summary>
  internal BTBehaviourLibraryT36(BABehaviourLibrary_BehaviourImpl agent)
    : this((IAgent) agent, false)
  {
  }

  /// <summary>
  /// Reports BLBehaviourLibrary.ActionType as the enum of action ids this tree's leaves use.
  /// </summary>
  public override System.Type LibraryActions
  {
    get
    {
      return typeof (BLBehaviourLibrary.ActionType);
    }
  }

  /// <summary>
  /// Write-only. The int is stored as a ContextType without validation, so undefined values are
  /// kept as given.
  /// </summary>
  public override int ActiveContext
  {
    set
    {
      this.activeContext = (BLBehaviourLibrary.ContextType) value;
    }
  }

  public override float Frequency
  {
    get
    {
      return 1f;
    }
  }

  public override string ActiveStringParameter
  {
    get
    {
      return this.activeStringParameter;
    }
  }

  public override float ActiveFloatParameter
  {
    get
    {
      return this.activeFloatParameter;
    }
  }

  public override IAgent ActiveAgent
  {
    get
    {
      return this.activeAgent;
    }
  }

  public override object ActiveData
  {
    get
    {
      return this.activeData;
    }
  }

  /// <summary>
  /// Both setters keep lastTicked in step, so it holds the id of whichever kind was set last. The
  /// sender's setter is called after each TickAgent returns, so during a hook the previous value is
  /// still in place.
  /// </summary>
  public override int LastTickedAction
  {
    set
    {
      this.lastTickedAction = (BLBehaviourLibrary.ActionType) value;
      this.lastTicked = (int) this.lastTickedAction;
    }
  }

  public override int LastTickedDecorator
  {
    set
    {
      this.lastTickedDecorator = (BLBehaviourLibrary.DecoratorType) value;
      this.lastTicked = (int) this.lastTickedDecorator;
    }
  }

  /// <summary>
  /// Fixed display name, also returned by ToString.
  /// </summary>
  public override string Name
  {
    get
    {
      return "MOB/Unused";
    }
  }

  public override string ToString()
  {
    return this.Name;
  }

  public override int ActiveComponent
  {
    get
    {
      return this.activeComponent;
    }
  }

  public override Tree ActiveReferenceTree
  {
    get
    {
      return this.activeReferenceTree;
    }
  }

  /// <summary>
  /// The finalizer removes the tree from the debugger's registry, the counterpart of
  /// Debugging.Register in the constructor. It runs whenever the garbage collector finalizes the
  /// instance, not at a set point in the tree's use.
  /// </summary>
  ~BTBehaviourLibraryT36()
  {
    Debugging.Unregister((Tree) this);
  }

  /// <summary>
  /// Asks BLBehaviourLibrary for asset bytes by tree number 36, the number carried in the class
  /// name, and passes this instance along.
  /// </summary>
  public override byte[] AssetData
  {
    get
    {
      return BLBehaviourLibrary.TreeAssetData(36, (Tree) this);
    }
  }

  public override bool Plugged
  {
    get
    {
      return this.m_Plugged;
    }
    set
    {
      this.m_Plugged = value;
    }
  }

  /// <summary>
  /// Records the node index being entered and notifies the debugger, but only once the constructor
  /// has registered this instance. Every TickN calls it before its break check, so the debugger
  /// sees the node even when a break stops it there.
  /// </summary>
  private void SetActiveComponent(int id)
  {
    this.activeComponent = id;
    this.activeReferenceTree = (Tree) null;
    if (this.activeReferenceTree != null && this.activeReferenceTree.ID == 0)
      Debugging.RegisterReferenceTree(this.activeReferenceTree);
    if (!this.m_DidRegisterDebug)
      return;
    Debugging.Update((Tree) this);
  }

  /// <summary>
  /// Runs one pass over the tree. It publishes agent and data so hooks can read them through
  /// ActiveAgent and ActiveData, runs the root, then clears both. A Running result means some node
  /// is partway through, and the per-node flags and cursors keep that position for the next call.
  /// </summary>
  public override BehaveResult Tick(IAgent agent, Tree sender, object data)
  {
    this.tickActive = true;
    this.activeAgent = agent;
    this.activeData = data;
    this.lastTickTime = Resources.Time;
    BehaveResult behaveResult = this.Tick0(sender);
    this.activeData = (object) null;
    this.activeAgent = (IAgent) null;
    this.tickActive = false;
    // A Reset that arrived during Tick0 set resetRequest, and it is carried out here using this
    // call's agent, sender and data, not the arguments given to the held-back Reset. The result
    // already computed is still returned, so a tick that reported Running can come back with the
    // tree fully reset.
    if (this.resetRequest)
      this.Reset(agent, sender, data);
    return behaveResult;
  }

  /// <summary>
  /// Resets every node that has run since its last reset, starting from Reset0, then clears the
  /// last-ticked fields and the context.
  /// </summary>
  public override void Reset(IAgent agent, Tree sender, object data)
  {
    // Inside a tick the request is only recorded. Rewinding here would be undone by TickN methods
    // that still write their cursors and flags as the call stack unwinds.
    if (this.tickActive)
    {
      this.resetRequest = true;
    }
    else
    {
      this.resetRequest = false;
      // Node resets run with agent and data published just as during a tick, and both are cleared
      // again once Reset0 finishes.
      this.activeAgent = agent;
      this.activeData = data;
      this.Reset0(sender);
      this.activeData = (object) null;
      this.activeAgent = (IAgent) null;
      // The typed last-ticked fields and the context go back to Unknown. The plain lastTicked
      // number is left as it was.
      this.lastTickedAction = BLBehaviourLibrary.ActionType.Unknown;
      this.lastTickedDecorator = BLBehaviourLibrary.DecoratorType.Unknown;
      this.activeContext = BLBehaviourLibrary.ContextType.Unknown;
    }
  }

  /// <summary>
  /// Runs one leaf or decorator by id. When init is true it first calls the init hook, and if that
  /// returns Failure it stops there with Failure. Otherwise it calls the tick hook and returns that
  /// result. For each hook a forward delegate is used first. Failing that, a
  /// BABehaviourLibrary_BehaviourImpl agent of the sender gets its named method. Any other agent
  /// gets no init call at all, only its generic Tick.
  /// </summary>
  public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter)
  {
    int activeID = id;
    BehaveResult behaveResult = BehaveResult.Success;
    // The id, init flag and parameters go into fields for the length of the call so hooks can read
    // them, and they are cleared after the switch.
    this.activeID = activeID;
    this.init = init;
    this.activeStringParameter = stringParameter;
    this.activeFloatParameter = floatParameter;
    switch (id)
    {
      // Example: id 5, init true, no forwards, on a BABehaviourLibrary_BehaviourImpl agent.
      // InitDragonSeekPlayerAction is called first. If it returns Failure, the break leaves the
      // switch with Failure and TickDragonSeekPlayerAction is never called. Otherwise the tick
      // method's result is returned. The other cases repeat this shape with their own delegates
      // and method names.
      case 5:
        if (init)
        {
          if (this.AIFDragonSeekPlayer != null)
          {
            if (this.AIFDragonSeekPlayer(sender) == BehaveResult.Failure)
            {
              behaveResult = BehaveResult.Failure;
              break;
            }
          }
          else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl && ((BABehaviourLibrary_BehaviourImpl) sender.ActiveAgent).InitDragonSeekPlayerAction(sender) == BehaveResult.Failure)
          {
            behaveResult = BehaveResult.Failure;
            break;
          }
        }
        // Order of choice: tick forward, then the typed agent's named method, then the agent's
        // generic Tick(sender). A failed init never reaches this line because of the break above.
        behaveResult = this.ATFDragonSeekPlayer == null ? (!(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) ? sender.ActiveAgent.Tick(sender) : ((BABehaviourLibrary_BehaviourImpl) sender.ActiveAgent).TickDragonSeekPlayerAction(sender)) : this.ATFDragonSeekPlayer(sender);
        break;
      case 6:
        if (init)
        {
          if (this.AIFDragonSeekTarget != null)
          {
            if (this.AIFDragonSeekTarget(sender) == BehaveResult.Failure)
            {
              behaveResult = BehaveResult.Failure;
              break;
            }
          }
          else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl && ((BABehaviourLibrary_BehaviourImpl) sender.ActiveAgent).InitDragonSeekTargetAction(sender) == BehaveResult.Failure)
          {
            behaveResult = BehaveResult.Failure;
            break;
          }
        }
        behaveResult = this.ATFDragonSeekTarget == null ? (!(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) ? sender.ActiveAgent.Tick(sender) : ((BABehaviourLibrary_BehaviourImpl) sender.ActiveAgent).TickDragonSeekTargetAction(sender)) : this.ATFDragonSeekTarget(sender);
        break;
      case 8:
        if (init)
        {
          if (this.AIFFacePlayer != null)
          {
            if (this.AIFFacePlayer(sender) == BehaveResult.Failure)
            {
              behaveResult = BehaveResult.Failure;
              break;
            }
          }
          else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl && ((BABehaviourLibrary_BehaviourImpl) sender.ActiveAgent).InitFacePlayerAction(sender) == BehaveResult.Failure)
          {
            behaveResult = BehaveResult.Failure;
            break;
          }
        }
        behaveResult = this.ATFFacePlayer == null ? (!(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) ? sender.ActiveAgent.Tick(sender) : ((BABehaviourLibrary_BehaviourImpl) sender.ActiveAgent).TickFacePlayerAction(sender)) : this.ATFFacePlayer(sender);
        break;
      case 9:
        if (init)
        {
          if (this.AIFFlyRandomDirHorisontal != null)
          {
            if (this.AIFFlyRandomDirHorisontal(sender) == BehaveResult.Failure)
            {
              behaveResult = BehaveResult.Failure;
              break;
            }
          }
          else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl && ((BABehaviourLibrary_BehaviourImpl) sender.ActiveAgent).InitFlyRandomDirHorisontalAction(sender) == BehaveResult.Failure)
          {
            behaveResult = BehaveResult.Failure;
            break;
          }
        }
        behaveResult = this.ATFFlyRandomDirHorisontal == null ? (!(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) ? sender.ActiveAgent.Tick(sender) : ((BABehaviourLibrary_BehaviourImpl) sender.ActiveAgent).TickFlyRandomDirHorisontalAction(sender)) : this.ATFFlyRandomDirHorisontal(sender);
        break;
      case 11:
        if (init)
        {
          if (this.AIFJump != null)
          {
            if (this.AIFJump(sender) == BehaveResult.Failure)
            {
              behaveResult = BehaveResult.Failure;
              break;
            }
          }
          else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl && ((BABehaviourLibrary_BehaviourImpl) sender.ActiveAgent).InitJumpAction(sender) == BehaveResult.Failure)
          {
            behaveResult = BehaveResult.Failure;
            break;
          }
        }
        behaveResult = this.ATFJump == null ? (!(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) ? sender.ActiveAgent.Tick(sender) : ((BABehaviourLibrary_BehaviourImpl) sender.ActiveAgent).TickJumpAction(sender)) : this.ATFJump(sender);
        break;
      case 12:
        if (init)
        {
          if (this.AIFJumpTowardTarget != null)
          {
            if (this.AIFJumpTowardTarget(sender) == BehaveResult.Failure)
            {
              behaveResult = BehaveResult.Failure;
              break;
            }
          }
          else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl && ((BABehaviourLibrary_BehaviourImpl) sender.ActiveAgent).InitJumpTowardTargetAction(sender) == BehaveResult.Failure)
          {
            behaveResult = BehaveResult.Failure;
            break;
          }
        }
        behaveResult = this.ATFJumpTowardTarget == null ? (!(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) ? sender.ActiveAgent.Tick(sender) : ((BABehaviourLibrary_BehaviourImpl) sender.ActiveAgent).TickJumpTowardTargetAction(sender)) : this.ATFJumpTowardTarget(sender);
        break;
      case 14:
        if (init)
        {
          if (this.AIFPetExperience != null)
          {
            if (this.AIFPetExperience(sender) == BehaveResult.Failure)
            {
              behaveResult = BehaveResult.Failure;
              break;
            }
          }
          else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl && ((BABehaviourLibrary_BehaviourImpl) sender.ActiveAgent).InitPetExperienceAction(sender) == BehaveResult.Failure)
          {
            behaveResult = BehaveResult.Failure;
            break;
          }
        }
        behaveResult = this.ATFPetExperience == null ? (!(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) ? sender.ActiveAgent.Tick(sender) : ((BABehaviourLibrary_BehaviourImpl) sender.ActiveAgent).TickPetExperienceAction(sender)) : this.ATFPetExperience(sender);
        break;
      case 15:
        if (init)
        {
          if (this.AIFPetLoseExperience != null)
          {
            if (this.AIFPetLoseExperience(sender) == BehaveResult.Failure)
            {
              behaveResult = BehaveResult.Failure;
              break;
            }
          }
          else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl && ((BABehaviourLibrary_BehaviourImpl) sender.ActiveAgent).InitPetLoseExperienceAction(sender) == BehaveResult.Failure)
          {
            behaveResult = BehaveResult.Failure;
            break;
          }
        }
        behaveResult = this.ATFPetLoseExperience == null ? (!(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) ? sender.ActiveAgent.Tick(sender) : ((BABehaviourLibrary_BehaviourImpl) sender.ActiveAgent).TickPetLoseExperienceAction(sender)) : this.ATFPetLoseExperience(sender);
        break;
      case 17:
        if (init)
        {
          if (this.AIFSeekPlayer != null)
          {
            if (this.AIFSeekPlayer(sender) == BehaveResult.Failure)
            {
              behaveResult = BehaveResult.Failure;
              break;
            }
          }
          else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl && ((BABehaviourLibrary_BehaviourImpl) sender.ActiveAgent).InitSeekPlayerAction(sender) == BehaveResult.Failure)
          {
            behaveResult = BehaveResult.Failure;
            break;
          }
        }
        behaveResult = this.ATFSeekPlayer == null ? (!(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) ? sender.ActiveAgent.Tick(sender) : ((BABehaviourLibrary_BehaviourImpl) sender.ActiveAgent).TickSeekPlayerAction(sender)) : this.ATFSeekPlayer(sender);
        break;
      case 20:
        if (init)
        {
          if (this.AIFSpawnChild != null)
          {
            if (this.AIFSpawnChild(sender) == BehaveResult.Failure)
            {
              behaveResult = BehaveResult.Failure;
              break;
            }
          }
          else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl && ((BABehaviourLibrary_BehaviourImpl) sender.ActiveAgent).InitSpawnChildAction(sender) == BehaveResult.Failure)
          {
            behaveResult = BehaveResult.Failure;
            break;
          }
        }
        behaveResult = this.ATFSpawnChild == null ? (!(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) ? sender.ActiveAgent.Tick(sender) : ((BABehaviourLibrary_BehaviourImpl) sender.ActiveAgent).TickSpawnChildAction(sender)) : this.ATFSpawnChild(sender);
        break;
      // Decorator ids follow the same init-then-tick shape. The result becomes the condition in
      // the calling TickN: Success runs the child for its final result, Failure skips the child
      // and reports Success, and Running still ticks the child while the decorator keeps reporting
      // Running.
      case 30:
        if (init)
        {
          if (this.DIFIfCanAttack != null)
          {
            if (this.DIFIfCanAttack(sender) == BehaveResult.Failure)
            {
              behaveResult = BehaveResult.Failure;
              break;
            }
          }
          else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl && ((BABehaviourLibrary_BehaviourImpl) sender.ActiveAgent).InitIfCanAttackDecorator(sender) == BehaveResult.Failure)
          {
            behaveResult = BehaveResult.Failure;
            break;
          }
        }
        behaveResult = this.DTFIfCanAttack == null ? (!(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) ? sender.ActiveAgent.Tick(sender) : ((BABehaviourLibrary_BehaviourImpl) sender.ActiveAgent).TickIfCanAttackDecorator(sender)) : this.DTFIfCanAttack(sender);
        break;
      case 31:
        if (init)
        {
          if (this.DIFIfMobHigh != null)
          {
            if (this.DIFIfMobHigh(sender) == BehaveResult.Failure)
            {
              behaveResult = BehaveResult.Failure;
              break;
            }
          }
          else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl && ((BABehaviourLibrary_BehaviourImpl) sender.ActiveAgent).InitIfMobHighDecorator(sender) == BehaveResult.Failure)
          {
            behaveResult = BehaveResult.Failure;
            break;
          }
        }
        behaveResult = this.DTFIfMobHigh == null ? (!(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) ? sender.ActiveAgent.Tick(sender) : ((BABehaviourLibrary_BehaviourImpl) sender.ActiveAgent).TickIfMobHighDecorator(sender)) : this.DTFIfMobHigh(sender);
        break;
      case 32:
        if (init)
        {
          if (this.DIFIfPlayerHigh != null)
          {
            if (this.DIFIfPlayerHigh(sender) == BehaveResult.Failure)
            {
              behaveResult = BehaveResult.Failure;
              break;
            }
          }
          else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl && ((BABehaviourLibrary_BehaviourImpl) sender.ActiveAgent).InitIfPlayerHighDecorator(sender) == BehaveResult.Failure)
          {
            behaveResult = BehaveResult.Failure;
            break;
          }
        }
        behaveResult = this.DTFIfPlayerHigh == null ? (!(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) ? sender.ActiveAgent.Tick(sender) : ((BABehaviourLibrary_BehaviourImpl) sender.ActiveAgent).TickIfPlayerHighDecorator(sender)) : this.DTFIfPlayerHigh(sender);
        break;
      case 33:
        if (init)
        {
          if (this.DIFIfTargetHigh != null)
          {
            if (this.DIFIfTargetHigh(sender) == BehaveResult.Failure)
            {
              behaveResult = BehaveResult.Failure;
              break;
            }
          }
          else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl && ((BABehaviourLibrary_BehaviourImpl) sender.ActiveAgent).InitIfTargetHighDecorator(sender) == BehaveResult.Failure)
          {
            behaveResult = BehaveResult.Failure;
            break;
          }
        }
        behaveResult = this.DTFIfTargetHigh == null ? (!(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) ? sender.ActiveAgent.Tick(sender) : ((BABehaviourLibrary_BehaviourImpl) sender.ActiveAgent).TickIfTargetHighDecorator(sender)) : this.DTFIfTargetHigh(sender);
        break;
      case 36:
        if (init)
        {
          if (this.DIFWhileNotAngry != null)
          {
            if (this.DIFWhileNotAngry(sender) == BehaveResult.Failure)
            {
              behaveResult = BehaveResult.Failure;
              break;
            }
          }
          else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl && ((BABehaviourLibrary_BehaviourImpl) sender.ActiveAgent).InitWhileNotAngryDecorator(sender) == BehaveResult.Failure)
          {
            behaveResult = BehaveResult.Failure;
            break;
          }
        }
        behaveResult = this.DTFWhileNotAngry == null ? (!(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) ? sender.ActiveAgent.Tick(sender) : ((BABehaviourLibrary_BehaviourImpl) sender.ActiveAgent).TickWhileNotAngryDecorator(sender)) : this.DTFWhileNotAngry(sender);
        break;
      case 37:
        if (init)
        {
          if (this.DIFWhileNotCreative != null)
          {
            if (this.DIFWhileNotCreative(sender) == BehaveResult.Failure)
            {
              behaveResult = BehaveResult.Failure;
              break;
            }
          }
          else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl && ((BABehaviourLibrary_BehaviourImpl) sender.ActiveAgent).InitWhileNotCreativeDecorator(sender) == BehaveResult.Failure)
          {
            behaveResult = BehaveResult.Failure;
            break;
          }
        }
        behaveResult = this.DTFWhileNotCreative == null ? (!(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) ? sender.ActiveAgent.Tick(sender) : ((BABehaviourLibrary_BehaviourImpl) sender.ActiveAgent).TickWhileNotCreativeDecorator(sender)) : this.DTFWhileNotCreative(sender);
        break;
      case 39:
        if (init)
        {
          if (this.DIFWhileNotHit != null)
          {
            if (this.DIFWhileNotHit(sender) == BehaveResult.Failure)
            {
              behaveResult = BehaveResult.Failure;
              break;
            }
          }
          else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl && ((BABehaviourLibrary_BehaviourImpl) sender.ActiveAgent).InitWhileNotHitDecorator(sender) == BehaveResult.Failure)
          {
            behaveResult = BehaveResult.Failure;
            break;
          }
        }
        behaveResult = this.DTFWhileNotHit == null ? (!(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) ? sender.ActiveAgent.Tick(sender) : ((BABehaviourLibrary_BehaviourImpl) sender.ActiveAgent).TickWhileNotHitDecorator(sender)) : this.DTFWhileNotHit(sender);
        break;
      case 40:
        if (init)
        {
          if (this.DIFWhilePlayerInRange != null)
          {
            if (this.DIFWhilePlayerInRange(sender) == BehaveResult.Failure)
            {
              behaveResult = BehaveResult.Failure;
              break;
            }
          }
          else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl && ((BABehaviourLibrary_BehaviourImpl) sender.ActiveAgent).InitWhilePlayerInRangeDecorator(sender) == BehaveResult.Failure)
          {
            behaveResult = BehaveResult.Failure;
            break;
          }
        }
        behaveResult = this.DTFWhilePlayerInRange == null ? (!(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) ? sender.ActiveAgent.Tick(sender) : ((BABehaviourLibrary_BehaviourImpl) sender.ActiveAgent).TickWhilePlayerInRangeDecorator(sender)) : this.DTFWhilePlayerInRange(sender);
        break;
      case 41:
        if (init)
        {
          if (this.DIFWhilePlayerNotInRange != null)
          {
            if (this.DIFWhilePlayerNotInRange(sender) == BehaveResult.Failure)
            {
              behaveResult = BehaveResult.Failure;
              break;
            }
          }
          else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl && ((BABehaviourLibrary_BehaviourImpl) sender.ActiveAgent).InitWhilePlayerNotInRangeDecorator(sender) == BehaveResult.Failure)
          {
            behaveResult = BehaveResult.Failure;
            break;
          }
        }
        behaveResult = this.DTFWhilePlayerNotInRange == null ? (!(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) ? sender.ActiveAgent.Tick(sender) : ((BABehaviourLibrary_BehaviourImpl) sender.ActiveAgent).TickWhilePlayerNotInRangeDecorator(sender)) : this.DTFWhilePlayerNotInRange(sender);
        break;
      case 43:
        if (init)
        {
          if (this.DIFWhileTargetIsLoot != null)
          {
            if (this.DIFWhileTargetIsLoot(sender) == BehaveResult.Failure)
            {
              behaveResult = BehaveResult.Failure;
              break;
            }
          }
          else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl && ((BABehaviourLibrary_BehaviourImpl) sender.ActiveAgent).InitWhileTargetIsLootDecorator(sender) == BehaveResult.Failure)
          {
            behaveResult = BehaveResult.Failure;
            break;
          }
        }
        behaveResult = this.DTFWhileTargetIsLoot == null ? (!(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) ? sender.ActiveAgent.Tick(sender) : ((BABehaviourLibrary_BehaviourImpl) sender.ActiveAgent).TickWhileTargetIsLootDecorator(sender)) : this.DTFWhileTargetIsLoot(sender);
        break;
      case 44:
        if (init)
        {
          if (this.DIFWhileTargetIsMob != null)
          {
            if (this.DIFWhileTargetIsMob(sender) == BehaveResult.Failure)
            {
              behaveResult = BehaveResult.Failure;
              break;
            }
          }
          else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl && ((BABehaviourLibrary_BehaviourImpl) sender.ActiveAgent).InitWhileTargetIsMobDecorator(sender) == BehaveResult.Failure)
          {
            behaveResult = BehaveResult.Failure;
            break;
          }
        }
        behaveResult = this.DTFWhileTargetIsMob == null ? (!(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) ? sender.ActiveAgent.Tick(sender) : ((BABehaviourLibrary_BehaviourImpl) sender.ActiveAgent).TickWhileTargetIsMobDecorator(sender)) : this.DTFWhileTargetIsMob(sender);
        break;
      case 45:
        if (init)
        {
          if (this.DIFWhileTargetIsPlayer != null)
          {
            if (this.DIFWhileTargetIsPlayer(sender) == BehaveResult.Failure)
            {
              behaveResult = BehaveResult.Failure;
              break;
            }
          }
          else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl && ((BABehaviourLibrary_BehaviourImpl) sender.ActiveAgent).InitWhileTargetIsPlayerDecorator(sender) == BehaveResult.Failure)
          {
            behaveResult = BehaveResult.Failure;
            break;
          }
        }
        behaveResult = this.DTFWhileTargetIsPlayer == null ? (!(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) ? sender.ActiveAgent.Tick(sender) : ((BABehaviourLibrary_BehaviourImpl) sender.ActiveAgent).TickWhileTargetIsPlayerDecorator(sender)) : this.DTFWhileTargetIsPlayer(sender);
        break;
      // An id with no case logs an error and counts as Failure. That result then goes through the
      // same clean-up and override check as any other.
      default:
        Resources.LogError("Tree evaluation error: Invalid ID: " + (object) id);
        behaveResult = BehaveResult.Failure;
        break;
    }
    // This runs after every case, including the init-failure breaks, so no path through the switch
    // leaves the id or parameters set.
    this.activeID = -1;
    this.activeStringParameter = "";
    this.activeFloatParameter = 0.0f;
    // For action ids the debugger may replace the result, looked up for this sender by the
    // ActionType name of the id. Decorator results are never replaced here.
    if (BLBehaviourLibrary.IsAction(id))
    {
      string key = ((BLBehaviourLibrary.ActionType) id).ToString();
      if (Debugging.HasOverride(sender, key))
        behaveResult = Debugging.GetOverride(sender, key);
    }
    return behaveResult;
  }

  /// <summary>
  /// Resets one leaf or decorator by id. If a reset forward is set, only that delegate is called
  /// and the method returns early. Otherwise a BABehaviourLibrary_BehaviourImpl agent gets its
  /// named reset method, and then the agent's generic Reset(sender) runs as well. An id with no
  /// case goes straight to the generic Reset and logs no error.
  /// </summary>
  public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter)
  {
    this.activeID = id;
    this.activeStringParameter = stringParameter;
    this.activeFloatParameter = floatParameter;
    switch (id)
    {
      // Example: id 5 with no forward on a BABehaviourLibrary_BehaviourImpl agent calls
      // ResetDragonSeekPlayerAction, then falls through to the generic Reset below, so that agent
      // receives two reset calls.
      case 5:
        // With a forward set, the early return also skips the generic agent Reset.
        if (this.ARFDragonSeekPlayer != null)
        {
          this.ARFDragonSeekPlayer(sender);
          this.activeID = -1;
          return;
        }
        // Agents of any other type leave the switch here and receive only the generic Reset.
        if (!(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl))
          break;
        ((BABehaviourLibrary_BehaviourImpl) sender.ActiveAgent).ResetDragonSeekPlayerAction(sender);
        break;
      case 6:
        if (this.ARFDragonSeekTarget != null)
        {
          this.ARFDragonSeekTarget(sender);
          this.activeID = -1;
          return;
        }
        if (!(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl))
          break;
        ((BABehaviourLibrary_BehaviourImpl) sender.ActiveAgent).ResetDragonSeekTargetAction(sender);
        break;
      case 8:
        if (this.ARFFacePlayer != null)
        {
          this.ARFFacePlayer(sender);
          this.activeID = -1;
          return;
        }
        if (!(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl))
          break;
        ((BABehaviourLibrary_BehaviourImpl) sender.ActiveAgent).ResetFacePlayerAction(sender);
        break;
      case 9:
        if (this.ARFFlyRandomDirHorisontal != null)
        {
          this.ARFFlyRandomDirHorisontal(sender);
          this.activeID = -1;
          return;
        }
        if (!(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl))
          break;
        ((BABehaviourLibrary_BehaviourImpl) sender.ActiveAgent).ResetFlyRandomDirHorisontalAction(sender);
        break;
      case 11:
        if (this.ARFJump != null)
        {
          this.ARFJump(sender);
          this.activeID = -1;
          return;
        }
        if (!(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl))
          break;
        ((BABehaviourLibrary_BehaviourImpl) sender.ActiveAgent).ResetJumpAction(sender);
        break;
      case 12:
        if (this.ARFJumpTowardTarget != null)
        {
          this.ARFJumpTowardTarget(sender);
          this.activeID = -1;
          return;
        }
        if (!(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl))
          break;
        ((BABehaviourLibrary_BehaviourImpl) sender.ActiveAgent).ResetJumpTowardTargetAction(sender);
        break;
      case 14:
        if (this.ARFPetExperience != null)
        {
          this.ARFPetExperience(sender);
          this.activeID = -1;
          return;
        }
        if (!(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl))
          break;
        ((BABehaviourLibrary_BehaviourImpl) sender.ActiveAgent).ResetPetExperienceAction(sender);
        break;
      case 15:
        if (this.ARFPetLoseExperience != null)
        {
          this.ARFPetLoseExperience(sender);
          this.activeID = -1;
          return;
        }
        if (!(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl))
          break;
        ((BABehaviourLibrary_BehaviourImpl) sender.ActiveAgent).ResetPetLoseExperienceAction(sender);
        break;
      case 17:
        if (this.ARFSeekPlayer != null)
        {
          this.ARFSeekPlayer(sender);
          this.activeID = -1;
          return;
        }
        if (!(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl))
          break;
        ((BABehaviourLibrary_BehaviourImpl) sender.ActiveAgent).ResetSeekPlayerAction(sender);
        break;
      case 20:
        if (this.ARFSpawnChild != null)
        {
          this.ARFSpawnChild(sender);
          this.activeID = -1;
          return;
        }
        if (!(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl))
          break;
        ((BABehaviourLibrary_BehaviourImpl) sender.ActiveAgent).ResetSpawnChildAction(sender);
        break;
      case 30:
        if (this.DRFIfCanAttack != null)
        {
          this.DRFIfCanAttack(sender);
          this.activeID = -1;
          return;
        }
        if (!(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl))
          break;
        ((BABehaviourLibrary_BehaviourImpl) sender.ActiveAgent).ResetIfCanAttackDecorator(sender);
        break;
      case 31:
        if (this.DRFIfMobHigh != null)
        {
          this.DRFIfMobHigh(sender);
          this.activeID = -1;
          return;
        }
        if (!(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl))
          break;
        ((BABehaviourLibrary_BehaviourImpl) sender.ActiveAgent).ResetIfMobHighDecorator(sender);
        break;
      case 32:
        if (this.DRFIfPlayerHigh != null)
        {
          this.DRFIfPlayerHigh(sender);
          this.activeID = -1;
          return;
        }
        if (!(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl))
          break;
        ((BABehaviourLibrary_BehaviourImpl) sender.ActiveAgent).ResetIfPlayerHighDecorator(sender);
        break;
      case 33:
        if (this.DRFIfTargetHigh != null)
        {
          this.DRFIfTargetHigh(sender);
          this.activeID = -1;
          return;
        }
        if (!(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl))
          break;
        ((BABehaviourLibrary_BehaviourImpl) sender.ActiveAgent).ResetIfTargetHighDecorator(sender);
        break;
      case 36:
        if (this.DRFWhileNotAngry != null)
        {
          this.DRFWhileNotAngry(sender);
          this.activeID = -1;
          return;
        }
        if (!(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl))
          break;
        ((BABehaviourLibrary_BehaviourImpl) sender.ActiveAgent).ResetWhileNotAngryDecorator(sender);
        break;
      case 37:
        if (this.DRFWhileNotCreative != null)
        {
          this.DRFWhileNotCreative(sender);
          this.activeID = -1;
          return;
        }
        if (!(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl))
          break;
        ((BABehaviourLibrary_BehaviourImpl) sender.ActiveAgent).ResetWhileNotCreativeDecorator(sender);
        break;
      case 39:
        if (this.DRFWhileNotHit != null)
        {
          this.DRFWhileNotHit(sender);
          this.activeID = -1;
          return;
        }
        if (!(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl))
          break;
        ((BABehaviourLibrary_BehaviourImpl) sender.ActiveAgent).ResetWhileNotHitDecorator(sender);
        break;
      case 40:
        if (this.DRFWhilePlayerInRange != null)
        {
          this.DRFWhilePlayerInRange(sender);
          this.activeID = -1;
          return;
        }
        if (!(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl))
          break;
        ((BABehaviourLibrary_BehaviourImpl) sender.ActiveAgent).ResetWhilePlayerInRangeDecorator(sender);
        break;
      case 41:
        if (this.DRFWhilePlayerNotInRange != null)
        {
          this.DRFWhilePlayerNotInRange(sender);
          this.activeID = -1;
          return;
        }
        if (!(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl))
          break;
        ((BABehaviourLibrary_BehaviourImpl) sender.ActiveAgent).ResetWhilePlayerNotInRangeDecorator(sender);
        break;
      case 43:
        if (this.DRFWhileTargetIsLoot != null)
        {
          this.DRFWhileTargetIsLoot(sender);
          this.activeID = -1;
          return;
        }
        if (!(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl))
          break;
        ((BABehaviourLibrary_BehaviourImpl) sender.ActiveAgent).ResetWhileTargetIsLootDecorator(sender);
        break;
      case 44:
        if (this.DRFWhileTargetIsMob != null)
        {
          this.DRFWhileTargetIsMob(sender);
          this.activeID = -1;
          return;
        }
        if (!(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl))
          break;
        ((BABehaviourLibrary_BehaviourImpl) sender.ActiveAgent).ResetWhileTargetIsMobDecorator(sender);
        break;
      case 45:
        if (this.DRFWhileTargetIsPlayer != null)
        {
          this.DRFWhileTargetIsPlayer(sender);
          this.activeID = -1;
          return;
        }
        if (!(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl))
          break;
        ((BABehaviourLibrary_BehaviourImpl) sender.ActiveAgent).ResetWhileTargetIsPlayerDecorator(sender);
        break;
    }
    // Reached for every id that has no reset forward, whether the agent is typed, untyped, or the
    // id is unknown.
    sender.ActiveAgent.Reset(sender);
    this.activeID = -1;
    this.activeStringParameter = "";
    this.activeFloatParameter = 0.0f;
  }

  /// <summary>
  /// Stores an init delegate for one of the 22 ids TickAgent handles and returns true. Any other id
  /// returns false and changes nothing. Passing null for a known id removes the forward, so the
  /// fallback is used again.
  /// </summary>
  public override bool SetInitForward(int id, TickForward init)
  {
    switch (id)
    {
      case 5:
        this.AIFDragonSeekPlayer = init;
        break;
      case 6:
        this.AIFDragonSeekTarget = init;
        break;
      case 8:
        this.AIFFacePlayer = init;
        break;
      case 9:
        this.AIFFlyRandomDirHorisontal = init;
        break;
      case 11:
        this.AIFJump = init;
        break;
      case 12:
        this.AIFJumpTowardTarget = init;
        break;
      case 14:
        this.AIFPetExperience = init;
        break;
      case 15:
        this.AIFPetLoseExperience = init;
        break;
      case 17:
        this.AIFSeekPlayer = init;
        break;
      case 20:
        this.AIFSpawnChild = init;
        break;
      case 30:
        this.DIFIfCanAttack = init;
        break;
      case 31:
        this.DIFIfMobHigh = init;
        break;
      case 32:
        this.DIFIfPlayerHigh = init;
        break;
      case 33:
        this.DIFIfTargetHigh = init;
        break;
      case 36:
        this.DIFWhileNotAngry = init;
        break;
      case 37:
        this.DIFWhileNotCreative = init;
        break;
      case 39:
        this.DIFWhileNotHit = init;
        break;
      case 40:
        this.DIFWhilePlayerInRange = init;
        break;
      case 41:
        this.DIFWhilePlayerNotInRange = init;
        break;
      case 43:
        this.DIFWhileTargetIsLoot = init;
        break;
      case 44:
        this.DIFWhileTargetIsMob = init;
        break;
      case 45:
        this.DIFWhileTargetIsPlayer = init;
        break;
      default:
        return false;
    }
    return true;
  }

  /// <summary>
  /// Uses the same id table as SetInitForward, for the delegate TickAgent calls on every tick of
  /// that id, whether or not it is an init tick.
  /// </summary>
  public override bool SetTickForward(int id, TickForward tick)
  {
    switch (id)
    {
      case 5:
        this.ATFDragonSeekPlayer = tick;
        break;
      case 6:
        this.ATFDragonSeekTarget = tick;
        break;
      case 8:
        this.ATFFacePlayer = tick;
        break;
      case 9:
        this.ATFFlyRandomDirHorisontal = tick;
        break;
      case 11:
        this.ATFJump = tick;
        break;
      case 12:
        this.ATFJumpTowardTarget = tick;
        break;
      case 14:
        this.ATFPetExperience = tick;
        break;
      case 15:
        this.ATFPetLoseExperience = tick;
        break;
      case 17:
        this.ATFSeekPlayer = tick;
        break;
      case 20:
        this.ATFSpawnChild = tick;
        break;
      case 30:
        this.DTFIfCanAttack = tick;
        break;
      case 31:
        this.DTFIfMobHigh = tick;
        break;
      case 32:
        this.DTFIfPlayerHigh = tick;
        break;
      case 33:
        this.DTFIfTargetHigh = tick;
        break;
      case 36:
        this.DTFWhileNotAngry = tick;
        break;
      case 37:
        this.DTFWhileNotCreative = tick;
        break;
      case 39:
        this.DTFWhileNotHit = tick;
        break;
      case 40:
        this.DTFWhilePlayerInRange = tick;
        break;
      case 41:
        this.DTFWhilePlayerNotInRange = tick;
        break;
      case 43:
        this.DTFWhileTargetIsLoot = tick;
        break;
      case 44:
        this.DTFWhileTargetIsMob = tick;
        break;
      case 45:
        this.DTFWhileTargetIsPlayer = tick;
        break;
      default:
        return false;
    }
    return true;
  }

  /// <summary>
  /// Uses the same id table again, for the delegate ResetAgent calls in place of both the typed
  /// reset and the generic agent reset.
  /// </summary>
  public override bool SetResetForward(int id, ResetForward reset)
  {
    switch (id)
    {
      case 5:
        this.ARFDragonSeekPlayer = reset;
        break;
      case 6:
        this.ARFDragonSeekTarget = reset;
        break;
      case 8:
        this.ARFFacePlayer = reset;
        break;
      case 9:
        this.ARFFlyRandomDirHorisontal = reset;
        break;
      case 11:
        this.ARFJump = reset;
        break;
      case 12:
        this.ARFJumpTowardTarget = reset;
        break;
      case 14:
        this.ARFPetExperience = reset;
        break;
      case 15:
        this.ARFPetLoseExperience = reset;
        break;
      case 17:
        this.ARFSeekPlayer = reset;
        break;
      case 20:
        this.ARFSpawnChild = reset;
        break;
      case 30:
        this.DRFIfCanAttack = reset;
        break;
      case 31:
        this.DRFIfMobHigh = reset;
        break;
      case 32:
        this.DRFIfPlayerHigh = reset;
        break;
      case 33:
        this.DRFIfTargetHigh = reset;
        break;
      case 36:
        this.DRFWhileNotAngry = reset;
        break;
      case 37:
        this.DRFWhileNotCreative = reset;
        break;
      case 39:
        this.DRFWhileNotHit = reset;
        break;
      case 40:
        this.DRFWhilePlayerInRange = reset;
        break;
      case 41:
        this.DRFWhilePlayerNotInRange = reset;
        break;
      case 43:
        this.DRFWhileTargetIsLoot = reset;
        break;
      case 44:
        this.DRFWhileTargetIsMob = reset;
        break;
      case 45:
        this.DRFWhileTargetIsPlayer = reset;
        break;
      default:
        return false;
    }
    return true;
  }

  /// <summary>
  /// Pairs each id with a base name for the ReflectForwards overload, once for each of the 22
  /// actions and decorators this tree uses. A null target binds nothing. The pairs match the switch
  /// cases above: for example, id 20 goes with SpawnChildAction, the same stem as
  /// InitSpawnChildAction, TickSpawnChildAction and ResetSpawnChildAction on the typed agent.
  /// </summary>
  public override void ReflectForwards(object target)
  {
    if (target == null)
      return;
    this.ReflectForwards(target, 20, "SpawnChildAction");
    this.ReflectForwards(target, 12, "JumpTowardTargetAction");
    this.ReflectForwards(target, 6, "DragonSeekTargetAction");
    this.ReflectForwards(target, 11, "JumpAction");
    this.ReflectForwards(target, 9, "FlyRandomDirHorisontalAction");
    this.ReflectForwards(target, 17, "SeekPlayerAction");
    this.ReflectForwards(target, 5, "DragonSeekPlayerAction");
    this.ReflectForwards(target, 8, "FacePlayerAction");
    this.ReflectForwards(target, 14, "PetExperienceAction");
    this.ReflectForwards(target, 15, "PetLoseExperienceAction");
    this.ReflectForwards(target, 37, "WhileNotCreativeDecorator");
    this.ReflectForwards(target, 45, "WhileTargetIsPlayerDecorator");
    this.ReflectForwards(target, 36, "WhileNotAngryDecorator");
    this.ReflectForwards(target, 44, "WhileTargetIsMobDecorator");
    this.ReflectForwards(target, 30, "IfCanAttackDecorator");
    this.ReflectForwards(target, 40, "WhilePlayerInRangeDecorator");
    this.ReflectForwards(target, 33, "IfTargetHighDecorator");
    this.ReflectForwards(target, 41, "WhilePlayerNotInRangeDecorator");
    this.ReflectForwards(target, 31, "IfMobHighDecorator");
    this.ReflectForwards(target, 32, "IfPlayerHighDecorator");
    this.ReflectForwards(target, 39, "WhileNotHitDecorator");
    this.ReflectForwards(target, 43, "WhileTargetIsLootDecorator");
  }

  /// <summary>
  /// Root sequence over six children: nodes 1, 2, 4, 5, 8 and 20, chosen by idx0. A Running child
  /// keeps idx0 so the same child resumes next tick. A Failure resets the whole root and fails. A
  /// Success from the sixth child resets the root and succeeds.
  /// </summary>
  private BehaveResult Tick0(Tree sender)
  {
    // Set before the break check, so even a tick stopped at a break leaves the root marked for
    // Reset0.
    this.rst0 = true;
    this.SetActiveComponent(0);
    // Break handling shared by every node. When the debugger asks for a break here and the sender
    // is plugged, the sender is unplugged and the node returns Running without doing any work. If
    // the sender is already unplugged, Plugged is cleared again and the node goes on, so the next
    // pass through a break point runs normally.
    if (Debugging.ShouldBreak((Tree) this, 0))
    {
      bool plugged = sender.Plugged;
      sender.Plugged = false;
      if (plugged)
        return BehaveResult.Running;
    }
    BehaveResult behaveResult;
    // Child indices are not consecutive because nested nodes take the numbers between them: 3 sits
    // under 2, 6 and 7 under 5, 9 to 19 under 8, and 21 to 23 under 20.
    switch (this.idx0)
    {
      case 0:
        behaveResult = this.Tick1(sender);
        break;
      case 1:
        behaveResult = this.Tick2(sender);
        break;
      case 2:
        behaveResult = this.Tick4(sender);
        break;
      case 3:
        behaveResult = this.Tick5(sender);
        break;
      case 4:
        behaveResult = this.Tick8(sender);
        break;
      case 5:
        behaveResult = this.Tick20(sender);
        break;
      // A cursor outside 0..5 is treated as a finished sequence.
      default:
        this.Reset0(sender);
        return BehaveResult.Success;
    }
    switch (behaveResult)
    {
      case BehaveResult.Success:
        // Success moves on to the next child but usually ends this tick with Running, so each
        // child normally takes at least one Tick call of its own.
        ++this.idx0;
        if (this.idx0 >= 6)
        {
          this.Reset0(sender);
          return BehaveResult.Success;
        }
        // One exception: when the child that just finished was position 1 (node 2), Tick0 calls
        // itself and runs node 4 in the same tick. Trace: idx0 is 1, node 2 succeeds, idx0 becomes
        // 2, and 2 - 1 == 1, so Tick4 runs now. If it also succeeds, idx0 becomes 3, and since 3 -
        // 1 is 2, Running is returned. The re-entry repeats SetActiveComponent(0) and the break
        // check.
        if (this.idx0 - 1 == 1)
          return this.Tick0(sender);
        return BehaveResult.Running;
      // Any child failure ends the sequence. Reset0 sets idx0 back to 0 and resets every child
      // that ran. The failing child has already reset itself, so its rst guard skips it.
      case BehaveResult.Failure:
        this.Reset0(sender);
        return BehaveResult.Failure;
      // Running leaves idx0 on the same child, which picks up on the next Tick call.
      default:
        return BehaveResult.Running;
    }
  }

  /// <summary>
  /// Sets the root cursor back to 0 and resets the children in order. Each child's rst guard makes
  /// the call do nothing for children not ticked since their last reset.
  /// </summary>
  private void Reset0(Tree sender)
  {
    if (!this.rst0)
      return;
    this.idx0 = 0;
    this.Reset1(sender);
    this.Reset2(sender);
    this.Reset4(sender);
    this.Reset5(sender);
    this.Reset8(sender);
    this.Reset20(sender);
    this.rst0 = false;
  }

  /// <summary>
  /// Leaf node 1: ticks id 20, paired with SpawnChildAction in ReflectForwards.
  /// </summary>
  private BehaveResult Tick1(Tree sender)
  {
    this.rst1 = true;
    this.SetActiveComponent(1);
    if (Debugging.ShouldBreak((Tree) this, 1))
    {
      bool plugged = sender.Plugged;
      sender.Plugged = false;
      if (plugged)
        return BehaveResult.Running;
    }
    // The id is dispatched through the sender tree's TickAgent with init1, an empty string and
    // zero.
    BehaveResult behaveResult = sender.TickAgent(20, this.init1, sender, "", 0.0f);
    sender.LastTickedAction = 20;
    // init1 becomes false only while the action is Running, so the init hook runs on the first
    // tick of each run and not on the ticks that continue it. After Success or Failure, Reset1
    // also sets it back to true.
    this.init1 = behaveResult != BehaveResult.Running;
    if (behaveResult == BehaveResult.Success)
    {
      this.Reset1(sender);
      return BehaveResult.Success;
    }
    if (behaveResult != BehaveResult.Failure)
      return BehaveResult.Running;
    this.Reset1(sender);
    return BehaveResult.Failure;
  }

  /// <summary>
  /// Sets init1 back to true and asks the sender to reset id 20. rst1 makes sure this happens at
  /// most once per run.
  /// </summary>
  private void Reset1(Tree sender)
  {
    if (!this.rst1)
      return;
    this.init1 = true;
    sender.ResetAgent(20, sender, "", 0.0f);
    this.rst1 = false;
  }

  /// <summary>
  /// Decorator node 2: id 30 (IfCanAttackDecorator), guarding leaf node 3.
  /// </summary>
  private BehaveResult Tick2(Tree sender)
  {
    this.rst2 = true;
    this.SetActiveComponent(2);
    if (Debugging.ShouldBreak((Tree) this, 2))
    {
      bool plugged = sender.Plugged;
      sender.Plugged = false;
      if (plugged)
        return BehaveResult.Running;
    }
    // Unlike leaves, decorators clear their init flag only on the Running paths below, and their
    // reset restores it.
    BehaveResult behaveResult = sender.TickAgent(30, this.init2, sender, "", 0.0f);
    sender.LastTickedDecorator = 30;
    switch (behaveResult)
    {
      // Condition met: the child runs in this same tick. Its final Success or Failure becomes the
      // decorator's result after Reset2 clears both decorator and child. A Running child keeps the
      // decorator Running with init2 false.
      case BehaveResult.Success:
        switch (this.Tick3(sender))
        {
          case BehaveResult.Success:
            this.Reset2(sender);
            return BehaveResult.Success;
          case BehaveResult.Failure:
            this.Reset2(sender);
            return BehaveResult.Failure;
          default:
            this.init2 = false;
            return BehaveResult.Running;
        }
      // Condition not met: the branch is skipped and reported as Success so the root moves on.
      // Example: if id 30 fails, Tick3 never runs, Tick2 returns Success, and the re-entry rule in
      // Tick0 then runs node 4 in the same tick.
      case BehaveResult.Failure:
        this.Reset2(sender);
        return BehaveResult.Success;
      // Running condition: the child still ticks. If the child finishes, only the child is reset,
      // which does nothing because it has already reset itself. The decorator keeps returning
      // Running until the condition itself settles.
      default:
        switch (this.Tick3(sender))
        {
          case BehaveResult.Success:
            this.Reset3(sender);
            break;
          case BehaveResult.Failure:
            this.Reset3(sender);
            break;
        }
        this.init2 = false;
        return BehaveResult.Running;
    }
  }

  /// <summary>
  /// Resets decorator id 30 and then its child. init2 set to true makes the decorator's init hook
  /// run again on its next entry.
  /// </summary>
  private void Reset2(Tree sender)
  {
    if (!this.rst2)
      return;
    this.init2 = true;
    sender.ResetAgent(30, sender, "", 0.0f);
    this.Reset3(sender);
    this.rst2 = false;
  }

  /// <summary>
  /// Leaf node 3: id 12 (JumpTowardTargetAction). It follows the same init and reset pattern as
  /// node 1, and it ticks only in a tick where id 30 did not fail.
  /// </summary>
  private BehaveResult Tick3(Tree sender)
  {
    this.rst3 = true;
    this.SetActiveComponent(3);
    if (Debugging.ShouldBreak((Tree) this, 3))
    {
      bool plugged = sender.Plugged;
      sender.Plugged = false;
      if (plugged)
        return BehaveResult.Running;
    }
    BehaveResult behaveResult = sender.TickAgent(12, this.init3, sender, "", 0.0f);
    sender.LastTickedAction = 12;
    this.init3 = behaveResult != BehaveResult.Running;
    if (behaveResult == BehaveResult.Success)
    {
      this.Reset3(sender);
      return BehaveResult.Success;
    }
    if (behaveResult != BehaveResult.Failure)
      return BehaveResult.Running;
    this.Reset3(sender);
    return BehaveResult.Failure;
  }

  private void Reset3(Tree sender)
  {
    if (!this.rst3)
      return;
    this.init3 = true;
    sender.ResetAgent(12, sender, "", 0.0f);
    this.rst3 = false;
  }

  /// <summary>
  /// Leaf node 4: id 6 (DragonSeekTargetAction), run directly by the root, sometimes in the same
  /// tick in which node 2 finished.
  /// </summary>
  private BehaveResult Tick4(Tree sender)
  {
    this.rst4 = true;
    this.SetActiveComponent(4);
    if (Debugging.ShouldBreak((Tree) this, 4))
    {
      bool plugged = sender.Plugged;
      sender.Plugged = false;
      if (plugged)
        return BehaveResult.Running;
    }
    BehaveResult behaveResult = sender.TickAgent(6, this.init4, sender, "", 0.0f);
    sender.LastTickedAction = 6;
    this.init4 = behaveResult != BehaveResult.Running;
    if (behaveResult == BehaveResult.Success)
    {
      this.Reset4(sender);
      return BehaveResult.Success;
    }
    if (behaveResult != BehaveResult.Failure)
      return BehaveResult.Running;
    this.Reset4(sender);
    return BehaveResult.Failure;
  }

  private void Reset4(Tree sender)
  {
    if (!this.rst4)
      return;
    this.init4 = true;
    sender.ResetAgent(6, sender, "", 0.0f);
    this.rst4 = false;
  }

  /// <summary>
  /// Decorator node 5: id 40 (WhilePlayerInRangeDecorator), guarding decorator node 6 and its leaf,
  /// node 7.
  /// </summary>
  private BehaveResult Tick5(Tree sender)
  {
    this.rst5 = true;
    this.SetActiveComponent(5);
    if (Debugging.ShouldBreak((Tree) this, 5))
    {
      bool plugged = sender.Plugged;
      sender.Plugged = false;
      if (plugged)
        return BehaveResult.Running;
    }
    // A Failure of id 40 or of id 33 ends this branch as Success either way. The outer one does so
    // at once. The inner one does it through Tick6 returning Success into the Success case here,
    // which then resets node 5.
    BehaveResult behaveResult = sender.TickAgent(40, this.init5, sender, "", 0.0f);
    sender.LastTickedDecorator = 40;
    switch (behaveResult)
    {
      case BehaveResult.Success:
        switch (this.Tick6(sender))
        {
          case BehaveResult.Success:
            this.Reset5(sender);
            return BehaveResult.Success;
          case BehaveResult.Failure:
            this.Reset5(sender);
            return BehaveResult.Failure;
          default:
            this.init5 = false;
            return BehaveResult.Running;
        }
      case BehaveResult.Failure:
        this.Reset5(sender);
        return BehaveResult.Success;
      default:
        switch (this.Tick6(sender))
        {
          case BehaveResult.Success:
            this.Reset6(sender);
            break;
          case BehaveResult.Failure:
            this.Reset6(sender);
            break;
        }
        this.init5 = false;
        return BehaveResult.Running;
    }
  }

  private void Reset5(Tree sender)
  {
    if (!this.rst5)
      return;
    this.init5 = true;
    sender.ResetAgent(40, sender, "", 0.0f);
    this.Reset6(sender);
    this.rst5 = false;
  }

  /// <summary>
  /// Decorator node 6: id 33 (IfTargetHighDecorator), around leaf node 7.
  /// </summary>
  private BehaveResult Tick6(Tree sender)
  {
    this.rst6 = true;
    this.SetActiveComponent(6);
    if (Debugging.ShouldBreak((Tree) this, 6))
    {
      bool plugged = sender.Plugged;
      sender.Plugged = false;
      if (plugged)
        return BehaveResult.Running;
    }
    BehaveResult behaveResult = sender.TickAgent(33, this.init6, sender, "", 0.0f);
    sender.LastTickedDecorator = 33;
    switch (behaveResult)
    {
      case BehaveResult.Success:
        switch (this.Tick7(sender))
        {
          case BehaveResult.Success:
            this.Reset6(sender);
            return BehaveResult.Success;
          case BehaveResult.Failure:
            this.Reset6(sender);
            return BehaveResult.Failure;
          default:
            this.init6 = false;
            return BehaveResult.Running;
        }
      case BehaveResult.Failure:
        this.Reset6(sender);
        return BehaveResult.Success;
      default:
        switch (this.Tick7(sender))
        {
          case BehaveResult.Success:
            this.Reset7(sender);
            break;
          case BehaveResult.Failure:
            this.Reset7(sender);
            break;
        }
        this.init6 = false;
        return BehaveResult.Running;
    }
  }

  private void Reset6(Tree sender)
  {
    if (!this.rst6)
      return;
    this.init6 = true;
    sender.ResetAgent(33, sender, "", 0.0f);
    this.Reset7(sender);
    this.rst6 = false;
  }

  /// <summary>
  /// Leaf node 7: id 11 (JumpAction), reached only when neither id 40 nor id 33 failed in this
  /// tick.
  /// </summary>
  private BehaveResult Tick7(Tree sender)
  {
    this.rst7 = true;
    this.SetActiveComponent(7);
    if (Debugging.ShouldBreak((Tree) this, 7))
    {
      bool plugged = sender.Plugged;
      sender.Plugged = false;
      if (plugged)
        return BehaveResult.Running;
    }
    BehaveResult behaveResult = sender.TickAgent(11, this.init7, sender, "", 0.0f);
    sender.LastTickedAction = 11;
    this.init7 = behaveResult != BehaveResult.Running;
    if (behaveResult == BehaveResult.Success)
    {
      this.Reset7(sender);
      return BehaveResult.Success;
    }
    if (behaveResult != BehaveResult.Failure)
      return BehaveResult.Running;
    this.Reset7(sender);
    return BehaveResult.Failure;
  }

  private void Reset7(Tree sender)
  {
    if (!this.rst7)
      return;
    this.init7 = true;
    sender.ResetAgent(11, sender, "", 0.0f);
    this.rst7 = false;
  }

  /// <summary>
  /// Decorator node 8: id 41 (WhilePlayerNotInRangeDecorator), around the inner sequence of node 9.
  /// </summary>
  private BehaveResult Tick8(Tree sender)
  {
    this.rst8 = true;
    this.SetActiveComponent(8);
    if (Debugging.ShouldBreak((Tree) this, 8))
    {
      bool plugged = sender.Plugged;
      sender.Plugged = false;
      if (plugged)
        return BehaveResult.Running;
    }
    // While id 41 reports Running, the inner sequence keeps advancing beneath it. When the
    // sequence finishes, only node 9 resets and the decorator stays Running, so the sequence
    // starts again from idx9 = 0 on the next tick.
    BehaveResult behaveResult = sender.TickAgent(41, this.init8, sender, "", 0.0f);
    sender.LastTickedDecorator = 41;
    switch (behaveResult)
    {
      case BehaveResult.Success:
        switch (this.Tick9(sender))
        {
          case BehaveResult.Success:
            this.Reset8(sender);
            return BehaveResult.Success;
          case BehaveResult.Failure:
            this.Reset8(sender);
            return BehaveResult.Failure;
          default:
            this.init8 = false;
            return BehaveResult.Running;
        }
      case BehaveResult.Failure:
        this.Reset8(sender);
        return BehaveResult.Success;
      default:
        switch (this.Tick9(sender))
        {
          case BehaveResult.Success:
            this.Reset9(sender);
            break;
          case BehaveResult.Failure:
            this.Reset9(sender);
            break;
        }
        this.init8 = false;
        return BehaveResult.Running;
    }
  }

  private void Reset8(Tree sender)
  {
    if (!this.rst8)
      return;
    this.init8 = true;
    sender.ResetAgent(41, sender, "", 0.0f);
    this.Reset9(sender);
    this.rst8 = false;
  }

  /// <summary>
  /// Inner sequence of five children: nodes 10, 12, 13, 15 and 16, chosen by idx9. Unlike the root
  /// it never re-enters, so even when every child succeeds at once it needs five Tick calls. idx9
  /// goes to 1, 2, 3 and 4 with Running returned each time, and the fifth Success, at idx9 = 5,
  /// resets and returns Success.
  /// </summary>
  private BehaveResult Tick9(Tree sender)
  {
    this.rst9 = true;
    this.SetActiveComponent(9);
    if (Debugging.ShouldBreak((Tree) this, 9))
    {
      bool plugged = sender.Plugged;
      sender.Plugged = false;
      if (plugged)
        return BehaveResult.Running;
    }
    BehaveResult behaveResult;
    // Positions map to nodes with gaps for nested nodes: 11 sits under 10, 14 under 13, and 17 to
    // 19 under 16.
    switch (this.idx9)
    {
      case 0:
        behaveResult = this.Tick10(sender);
        break;
      case 1:
        behaveResult = this.Tick12(sender);
        break;
      case 2:
        behaveResult = this.Tick13(sender);
        break;
      case 3:
        behaveResult = this.Tick15(sender);
        break;
      case 4:
        behaveResult = this.Tick16(sender);
        break;
      default:
        this.Reset9(sender);
        return BehaveResult.Success;
    }
    switch (behaveResult)
    {
      case BehaveResult.Success:
        ++this.idx9;
        if (this.idx9 >= 5)
        {
          this.Reset9(sender);
          return BehaveResult.Success;
        }
        // Here there is no re-entry as in Tick0, so the next child waits for the next tick.
        return BehaveResult.Running;
      case BehaveResult.Failure:
        this.Reset9(sender);
        return BehaveResult.Failure;
      default:
        return BehaveResult.Running;
    }
  }

  /// <summary>
  /// Sets idx9 back to 0 and resets, in order, whichever children ticked.
  /// </summary>
  private void Reset9(Tree sender)
  {
    if (!this.rst9)
      return;
    this.idx9 = 0;
    this.Reset10(sender);
    this.Reset12(sender);
    this.Reset13(sender);
    this.Reset15(sender);
    this.Reset16(sender);
    this.rst9 = false;
  }

  /// <summary>
  /// Decorator node 10: id 31 (IfMobHighDecorator), around leaf node 11. Its Failure skips the leaf
  /// and counts as Success, so the inner sequence advances.
  /// </summary>
  private BehaveResult Tick10(Tree sender)
  {
    this.rst10 = true;
    this.SetActiveComponent(10);
    if (Debugging.ShouldBreak((Tree) this, 10))
    {
      bool plugged = sender.Plugged;
      sender.Plugged = false;
      if (plugged)
        return BehaveResult.Running;
    }
    BehaveResult behaveResult = sender.TickAgent(31, this.init10, sender, "", 0.0f);
    sender.LastTickedDecorator = 31;
    switch (behaveResult)
    {
      case BehaveResult.Success:
        switch (this.Tick11(sender))
        {
          case BehaveResult.Success:
            this.Reset10(sender);
            return BehaveResult.Success;
          case BehaveResult.Failure:
            this.Reset10(sender);
            return BehaveResult.Failure;
          default:
            this.init10 = false;
            return BehaveResult.Running;
        }
      case BehaveResult.Failure:
        this.Reset10(sender);
        return BehaveResult.Success;
      default:
        switch (this.Tick11(sender))
        {
          case BehaveResult.Success:
            this.Reset11(sender);
            break;
          case BehaveResult.Failure:
            this.Reset11(sender);
            break;
        }
        this.init10 = false;
        return BehaveResult.Running;
    }
  }

  private void Reset10(Tree sender)
  {
    if (!this.rst10)
      return;
    this.init10 = true;
    sender.ResetAgent(31, sender, "", 0.0f);
    this.Reset11(sender);
    this.rst10 = false;
  }

  /// <summary>
  /// Leaf node 11: id 9 (FlyRandomDirHorisontalAction).
  /// </summary>
  private BehaveResult Tick11(Tree sender)
  {
    this.rst11 = true;
    this.SetActiveComponent(11);
    if (Debugging.ShouldBreak((Tree) this, 11))
    {
      bool plugged = sender.Plugged;
      sender.Plugged = false;
      if (plugged)
        return BehaveResult.Running;
    }
    BehaveResult behaveResult = sender.TickAgent(9, this.init11, sender, "", 0.0f);
    sender.LastTickedAction = 9;
    this.init11 = behaveResult != BehaveResult.Running;
    if (behaveResult == BehaveResult.Success)
    {
      this.Reset11(sender);
      return BehaveResult.Success;
    }
    if (behaveResult != BehaveResult.Failure)
      return BehaveResult.Running;
    this.Reset11(sender);
    return BehaveResult.Failure;
  }

  private void Reset11(Tree sender)
  {
    if (!this.rst11)
      return;
    this.init11 = true;
    sender.ResetAgent(9, sender, "", 0.0f);
    this.rst11 = false;
  }

  /// <summary>
  /// Leaf node 12: id 17 (SeekPlayerAction), directly under the inner sequence. Its Failure fails
  /// that sequence. That fails node 8 and the root when id 41 returned Success, but only restarts
  /// the sequence when id 41 is Running.
  /// </summary>
  private BehaveResult Tick12(Tree sender)
  {
    this.rst12 = true;
    this.SetActiveComponent(12);
    if (Debugging.ShouldBreak((Tree) this, 12))
    {
      bool plugged = sender.Plugged;
      sender.Plugged = false;
      if (plugged)
        return BehaveResult.Running;
    }
    BehaveResult behaveResult = sender.TickAgent(17, this.init12, sender, "", 0.0f);
    sender.LastTickedAction = 17;
    this.init12 = behaveResult != BehaveResult.Running;
    if (behaveResult == BehaveResult.Success)
    {
      this.Reset12(sender);
      return BehaveResult.Success;
    }
    if (behaveResult != BehaveResult.Failure)
      return BehaveResult.Running;
    this.Reset12(sender);
    return BehaveResult.Failure;
  }

  private void Reset12(Tree sender)
  {
    if (!this.rst12)
      return;
    this.init12 = true;
    sender.ResetAgent(17, sender, "", 0.0f);
    this.rst12 = false;
  }

  /// <summary>
  /// Decorator node 13: id 32 (IfPlayerHighDecorator), around leaf node 14.
  /// </summary>
  private BehaveResult Tick13(Tree sender)
  {
    this.rst13 = true;
    this.SetActiveComponent(13);
    if (Debugging.ShouldBreak((Tree) this, 13))
    {
      bool plugged = sender.Plugged;
      sender.Plugged = false;
      if (plugged)
        return BehaveResult.Running;
    }
    BehaveResult behaveResult = sender.TickAgent(32, this.init13, sender, "", 0.0f);
    sender.LastTickedDecorator = 32;
    switch (behaveResult)
    {
      case BehaveResult.Success:
        switch (this.Tick14(sender))
        {
          case BehaveResult.Success:
            this.Reset13(sender);
            return BehaveResult.Success;
          case BehaveResult.Failure:
            this.Reset13(sender);
            return BehaveResult.Failure;
          default:
            this.init13 = false;
            return BehaveResult.Running;
        }
      case BehaveResult.Failure:
        this.Reset13(sender);
        return BehaveResult.Success;
      default:
        switch (this.Tick14(sender))
        {
          case BehaveResult.Success:
            this.Reset14(sender);
            break;
          case BehaveResult.Failure:
            this.Reset14(sender);
            break;
        }
        this.init13 = false;
        return BehaveResult.Running;
    }
  }

  private void Reset13(Tree sender)
  {
    if (!this.rst13)
      return;
    this.init13 = true;
    sender.ResetAgent(32, sender, "", 0.0f);
    this.Reset14(sender);
    this.rst13 = false;
  }

  /// <summary>
  /// Leaf node 14: id 5 (DragonSeekPlayerAction).
  /// </summary>
  private BehaveResult Tick14(Tree sender)
  {
    this.rst14 = true;
    this.SetActiveComponent(14);
    if (Debugging.ShouldBreak((Tree) this, 14))
    {
      bool plugged = sender.Plugged;
      sender.Plugged = false;
      if (plugged)
        return BehaveResult.Running;
    }
    BehaveResult behaveResult = sender.TickAgent(5, this.init14, sender, "", 0.0f);
    sender.LastTickedAction = 5;
    this.init14 = behaveResult != BehaveResult.Running;
    if (behaveResult == BehaveResult.Success)
    {
      this.Reset14(sender);
      return BehaveResult.Success;
    }
    if (behaveResult != BehaveResult.Failure)
      return BehaveResult.Running;
    this.Reset14(sender);
    return BehaveResult.Failure;
  }

  private void Reset14(Tree sender)
  {
    if (!this.rst14)
      return;
    this.init14 = true;
    sender.ResetAgent(5, sender, "", 0.0f);
    this.rst14 = false;
  }

  /// <summary>
  /// Leaf node 15: id 8 (FacePlayerAction), directly under the inner sequence, so its Failure has
  /// the same effect as a Failure of node 12.
  /// </summary>
  private BehaveResult Tick15(Tree sender)
  {
    this.rst15 = true;
    this.SetActiveComponent(15);
    if (Debugging.ShouldBreak((Tree) this, 15))
    {
      bool plugged = sender.Plugged;
      sender.Plugged = false;
      if (plugged)
        return BehaveResult.Running;
    }
    BehaveResult behaveResult = sender.TickAgent(8, this.init15, sender, "", 0.0f);
    sender.LastTickedAction = 8;
    this.init15 = behaveResult != BehaveResult.Running;
    if (behaveResult == BehaveResult.Success)
    {
      this.Reset15(sender);
      return BehaveResult.Success;
    }
    if (behaveResult != BehaveResult.Failure)
      return BehaveResult.Running;
    this.Reset15(sender);
    return BehaveResult.Failure;
  }

  private void Reset15(Tree sender)
  {
    if (!this.rst15)
      return;
    this.init15 = true;
    sender.ResetAgent(8, sender, "", 0.0f);
    this.rst15 = false;
  }

  /// <summary>
  /// Decorator node 16: id 45 (WhileTargetIsPlayerDecorator), outermost of three nested decorators
  /// (45, 44, 37) above leaf node 19. The leaf ticks only in a tick where none of the three fails.
  /// A Failure at any level skips the levels below it and is reported upward as Success.
  /// </summary>
  private BehaveResult Tick16(Tree sender)
  {
    this.rst16 = true;
    this.SetActiveComponent(16);
    if (Debugging.ShouldBreak((Tree) this, 16))
    {
      bool plugged = sender.Plugged;
      sender.Plugged = false;
      if (plugged)
        return BehaveResult.Running;
    }
    BehaveResult behaveResult = sender.TickAgent(45, this.init16, sender, "", 0.0f);
    sender.LastTickedDecorator = 45;
    switch (behaveResult)
    {
      case BehaveResult.Success:
        switch (this.Tick17(sender))
        {
          case BehaveResult.Success:
            this.Reset16(sender);
            return BehaveResult.Success;
          case BehaveResult.Failure:
            this.Reset16(sender);
            return BehaveResult.Failure;
          default:
            this.init16 = false;
            return BehaveResult.Running;
        }
      case BehaveResult.Failure:
        this.Reset16(sender);
        return BehaveResult.Success;
      default:
        switch (this.Tick17(sender))
        {
          case BehaveResult.Success:
            this.Reset17(sender);
            break;
          case BehaveResult.Failure:
            this.Reset17(sender);
            break;
        }
        this.init16 = false;
        return BehaveResult.Running;
    }
  }

  private void Reset16(Tree sender)
  {
    if (!this.rst16)
      return;
    this.init16 = true;
    sender.ResetAgent(45, sender, "", 0.0f);
    this.Reset17(sender);
    this.rst16 = false;
  }

  /// <summary>
  /// Decorator node 17: id 44 (WhileTargetIsMobDecorator), the middle of the chain.
  /// </summary>
  private BehaveResult Tick17(Tree sender)
  {
    this.rst17 = true;
    this.SetActiveComponent(17);
    if (Debugging.ShouldBreak((Tree) this, 17))
    {
      bool plugged = sender.Plugged;
      sender.Plugged = false;
      if (plugged)
        return BehaveResult.Running;
    }
    BehaveResult behaveResult = sender.TickAgent(44, this.init17, sender, "", 0.0f);
    sender.LastTickedDecorator = 44;
    switch (behaveResult)
    {
      case BehaveResult.Success:
        switch (this.Tick18(sender))
        {
          case BehaveResult.Success:
            this.Reset17(sender);
            return BehaveResult.Success;
          case BehaveResult.Failure:
            this.Reset17(sender);
            return BehaveResult.Failure;
          default:
            this.init17 = false;
            return BehaveResult.Running;
        }
      case BehaveResult.Failure:
        this.Reset17(sender);
        return BehaveResult.Success;
      default:
        switch (this.Tick18(sender))
        {
          case BehaveResult.Success:
            this.Reset18(sender);
            break;
          case BehaveResult.Failure:
            this.Reset18(sender);
            break;
        }
        this.init17 = false;
        return BehaveResult.Running;
    }
  }

  private void Reset17(Tree sender)
  {
    if (!this.rst17)
      return;
    this.init17 = true;
    sender.ResetAgent(44, sender, "", 0.0f);
    this.Reset18(sender);
    this.rst17 = false;
  }

  /// <summary>
  /// Decorator node 18: id 37 (WhileNotCreativeDecorator), innermost of the chain.
  /// </summary>
  private BehaveResult Tick18(Tree sender)
  {
    this.rst18 = true;
    this.SetActiveComponent(18);
    if (Debugging.ShouldBreak((Tree) this, 18))
    {
      bool plugged = sender.Plugged;
      sender.Plugged = false;
      if (plugged)
        return BehaveResult.Running;
    }
    BehaveResult behaveResult = sender.TickAgent(37, this.init18, sender, "", 0.0f);
    sender.LastTickedDecorator = 37;
    switch (behaveResult)
    {
      case BehaveResult.Success:
        switch (this.Tick19(sender))
        {
          case BehaveResult.Success:
            this.Reset18(sender);
            return BehaveResult.Success;
          case BehaveResult.Failure:
            this.Reset18(sender);
            return BehaveResult.Failure;
          default:
            this.init18 = false;
            return BehaveResult.Running;
        }
      case BehaveResult.Failure:
        this.Reset18(sender);
        return BehaveResult.Success;
      default:
        switch (this.Tick19(sender))
        {
          case BehaveResult.Success:
            this.Reset19(sender);
            break;
          case BehaveResult.Failure:
            this.Reset19(sender);
            break;
        }
        this.init18 = false;
        return BehaveResult.Running;
    }
  }

  private void Reset18(Tree sender)
  {
    if (!this.rst18)
      return;
    this.init18 = true;
    sender.ResetAgent(37, sender, "", 0.0f);
    this.Reset19(sender);
    this.rst18 = false;
  }

  /// <summary>
  /// Leaf node 19: id 14 (PetExperienceAction).
  /// </summary>
  private BehaveResult Tick19(Tree sender)
  {
    this.rst19 = true;
    this.SetActiveComponent(19);
    if (Debugging.ShouldBreak((Tree) this, 19))
    {
      bool plugged = sender.Plugged;
      sender.Plugged = false;
      if (plugged)
        return BehaveResult.Running;
    }
    BehaveResult behaveResult = sender.TickAgent(14, this.init19, sender, "", 0.0f);
    sender.LastTickedAction = 14;
    this.init19 = behaveResult != BehaveResult.Running;
    if (behaveResult == BehaveResult.Success)
    {
      this.Reset19(sender);
      return BehaveResult.Success;
    }
    if (behaveResult != BehaveResult.Failure)
      return BehaveResult.Running;
    this.Reset19(sender);
    return BehaveResult.Failure;
  }

  private void Reset19(Tree sender)
  {
    if (!this.rst19)
      return;
    this.init19 = true;
    sender.ResetAgent(14, sender, "", 0.0f);
    this.rst19 = false;
  }

  /// <summary>
  /// Decorator node 20, the root's last child: id 36 (WhileNotAngryDecorator), heading the chain
  /// 36, 39, 43 over leaf node 23. When this node succeeds, idx0 reaches 6 and the whole tree
  /// resets and returns Success.
  /// </summary>
  private BehaveResult Tick20(Tree sender)
  {
    this.rst20 = true;
    this.SetActiveComponent(20);
    if (Debugging.ShouldBreak((Tree) this, 20))
    {
      bool plugged = sender.Plugged;
      sender.Plugged = false;
      if (plugged)
        return BehaveResult.Running;
    }
    BehaveResult behaveResult = sender.TickAgent(36, this.init20, sender, "", 0.0f);
    sender.LastTickedDecorator = 36;
    switch (behaveResult)
    {
      case BehaveResult.Success:
        switch (this.Tick21(sender))
        {
          case BehaveResult.Success:
            this.Reset20(sender);
            return BehaveResult.Success;
          case BehaveResult.Failure:
            this.Reset20(sender);
            return BehaveResult.Failure;
          default:
            this.init20 = false;
            return BehaveResult.Running;
        }
      // A Failure of id 36 skips the chain and reports Success, which completes the root sequence
      // in the same tick.
      case BehaveResult.Failure:
        this.Reset20(sender);
        return BehaveResult.Success;
      default:
        switch (this.Tick21(sender))
        {
          case BehaveResult.Success:
            this.Reset21(sender);
            break;
          case BehaveResult.Failure:
            this.Reset21(sender);
            break;
        }
        this.init20 = false;
        return BehaveResult.Running;
    }
  }

  private void Reset20(Tree sender)
  {
    if (!this.rst20)
      return;
    this.init20 = true;
    sender.ResetAgent(36, sender, "", 0.0f);
    this.Reset21(sender);
    this.rst20 = false;
  }

  /// <summary>
  /// Decorator node 21: id 39 (WhileNotHitDecorator).
  /// </summary>
  private BehaveResult Tick21(Tree sender)
  {
    this.rst21 = true;
    this.SetActiveComponent(21);
    if (Debugging.ShouldBreak((Tree) this, 21))
    {
      bool plugged = sender.Plugged;
      sender.Plugged = false;
      if (plugged)
        return BehaveResult.Running;
    }
    BehaveResult behaveResult = sender.TickAgent(39, this.init21, sender, "", 0.0f);
    sender.LastTickedDecorator = 39;
    switch (behaveResult)
    {
      case BehaveResult.Success:
        switch (this.Tick22(sender))
        {
          case BehaveResult.Success:
            this.Reset21(sender);
            return BehaveResult.Success;
          case BehaveResult.Failure:
            this.Reset21(sender);
            return BehaveResult.Failure;
          default:
            this.init21 = false;
            return BehaveResult.Running;
        }
      case BehaveResult.Failure:
        this.Reset21(sender);
        return BehaveResult.Success;
      default:
        switch (this.Tick22(sender))
        {
          case BehaveResult.Success:
            this.Reset22(sender);
            break;
          case BehaveResult.Failure:
            this.Reset22(sender);
            break;
        }
        this.init21 = false;
        return BehaveResult.Running;
    }
  }

  private void Reset21(Tree sender)
  {
    if (!this.rst21)
      return;
    this.init21 = true;
    sender.ResetAgent(39, sender, "", 0.0f);
    this.Reset22(sender);
    this.rst21 = false;
  }

  /// <summary>
  /// Decorator node 22: id 43 (WhileTargetIsLootDecorator), innermost of the chain.
  /// </summary>
  private BehaveResult Tick22(Tree sender)
  {
    this.rst22 = true;
    this.SetActiveComponent(22);
    if (Debugging.ShouldBreak((Tree) this, 22))
    {
      bool plugged = sender.Plugged;
      sender.Plugged = false;
      if (plugged)
        return BehaveResult.Running;
    }
    BehaveResult behaveResult = sender.TickAgent(43, this.init22, sender, "", 0.0f);
    sender.LastTickedDecorator = 43;
    switch (behaveResult)
    {
      case BehaveResult.Success:
        switch (this.Tick23(sender))
        {
          case BehaveResult.Success:
            this.Reset22(sender);
            return BehaveResult.Success;
          case BehaveResult.Failure:
            this.Reset22(sender);
            return BehaveResult.Failure;
          default:
            this.init22 = false;
            return BehaveResult.Running;
        }
      case BehaveResult.Failure:
        this.Reset22(sender);
        return BehaveResult.Success;
      default:
        switch (this.Tick23(sender))
        {
          case BehaveResult.Success:
            this.Reset23(sender);
            break;
          case BehaveResult.Failure:
            this.Reset23(sender);
            break;
        }
        this.init22 = false;
        return BehaveResult.Running;
    }
  }

  private void Reset22(Tree sender)
  {
    if (!this.rst22)
      return;
    this.init22 = true;
    sender.ResetAgent(43, sender, "", 0.0f);
    this.Reset23(sender);
    this.rst22 = false;
  }

  /// <summary>
  /// Leaf node 23: id 15 (PetLoseExperienceAction), the deepest node of the root's last branch.
  /// </summary>
  private BehaveResult Tick23(Tree sender)
  {
    this.rst23 = true;
    this.SetActiveComponent(23);
    if (Debugging.ShouldBreak((Tree) this, 23))
    {
      bool plugged = sender.Plugged;
      sender.Plugged = false;
      if (plugged)
        return BehaveResult.Running;
    }
    BehaveResult behaveResult = sender.TickAgent(15, this.init23, sender, "", 0.0f);
    sender.LastTickedAction = 15;
    this.init23 = behaveResult != BehaveResult.Running;
    if (behaveResult == BehaveResult.Success)
    {
      this.Reset23(sender);
      return BehaveResult.Success;
    }
    if (behaveResult != BehaveResult.Failure)
      return BehaveResult.Running;
    this.Reset23(sender);
    return BehaveResult.Failure;
  }

  /// <summary>
  /// The last reset in the tree. It is reached from Reset0 through Reset20, Reset21 and Reset22
  /// when those nodes have ticked.
  /// </summary>
  private void Reset23(Tree sender)
  {
    if (!this.rst23)
      return;
    this.init23 = true;
    sender.ResetAgent(15, sender, "", 0.0f);
    this.rst23 = false;
  }
}
