/*
 * Runs one fixed behaviour tree for an agent, with the tree held as state in plain fields. Tick
 * calls the root node method Tick0. Each node method then ticks its children in turn, and leaf and
 * decorator nodes call TickAgent on the sender with a numeric id. TickAgent and ResetAgent send
 * each id to forward delegates, which are installed through SetInitForward, SetTickForward and
 * SetResetForward, usually by ReflectForwards from the constructor. When a delegate is missing,
 * they fall back to the agent's own Tick or Reset. Per-node fields keep progress between ticks:
 * idx counters hold sequence positions, init flags mark first ticks and rst flags mark nodes that
 * need a reset. Six nested trees are built in the constructor and ticked as reference nodes. A
 * Reset that arrives while a tick runs is deferred until that tick returns.
 */
using Behave.Runtime;

/// <summary>
/// Generated behaviour tree "NPC/ThiefBehaviour" for a non-player character.
/// </summary>
public class BTBehaviourLibraryNPCT43 : Tree {

  /// <summary>
  /// Active context that can be referenced by library methods.
  /// </summary>
  private BLBehaviourLibraryNPC.ContextType activeContext = BLBehaviourLibraryNPC.ContextType.Unknown;

  /// <summary>
  /// Last ticked action enum.
  /// </summary>
  private BLBehaviourLibraryNPC.ActionType lastTickedAction = BLBehaviourLibraryNPC.ActionType.Unknown;

  /// <summary>
  /// Last ticked decorator enum.
  /// </summary>
  private BLBehaviourLibraryNPC.DecoratorType lastTickedDecorator = BLBehaviourLibraryNPC.DecoratorType.Unknown;

  /// <summary>
  /// Sets the active context.
  /// </summary>
  public override int ActiveContext {
    // The int is cast to the library's context enum without a range check. Reset later puts the
    // value back to Unknown.
    set { activeContext = (BLBehaviourLibraryNPC.ContextType)value; }
  }

  /// <summary>
  /// Gets the actions enumerated by the BNG file.
  /// </summary>
  public override System.Type LibraryActions {
    get {
      // Exposes the action enum type of the library, which contains the action ids that the switch
      // tables below use.
      return typeof(BLBehaviourLibraryNPC.ActionType);
    }
  }

  /// <summary>
  /// Gets the ticking frequency of the tree.
  /// </summary>
  public override float Frequency {
    // The runtime reads this as the tick rate of the tree; no code in this class reads it.
    get { return 3.0f; }
  }

  /// <summary>
  /// Gets the name of the tree.
  /// </summary>
  public override string Name {
    get { return "NPC/ThiefBehaviour"; }
  }

  public override string ToString() {
    // Returns the same fixed tree name that the Name property gives.
    return Name;
  }

  /// <summary>
  /// Gets the active component.
  /// </summary>
  public override int ActiveComponent {
    // Holds the node number last passed to SetActiveComponent; it is -1 until the first tick, and
    // Reset does not clear it.
    get { return activeComponent; }
  }

  public override int LastTickedAction {
    // Stores the typed enum and also its int in lastTicked. A later LastTickedDecorator set
    // overwrites lastTicked with a decorator id, so lastTicked keeps whichever kind was set most
    // recently.
    set { lastTickedAction = (BLBehaviourLibraryNPC.ActionType)value; lastTicked = (int)lastTickedAction; }
  }

  public override int LastTickedDecorator {
    // Mirror of LastTickedAction for decorators; both setters write the same lastTicked field.
    set { lastTickedDecorator = (BLBehaviourLibraryNPC.DecoratorType)value; lastTicked = (int)lastTickedDecorator; }
  }

  /// <summary>
  /// Gets the active agent.
  /// </summary>
  public override IAgent ActiveAgent {
    // Set only while Tick or Reset runs, and null at all other times.
    get { return activeAgent; }
  } private IAgent activeAgent;

  /// <summary>
  /// Gets the active string parameter.
  /// </summary>
  public override string ActiveStringParameter {
    // Holds the string passed to TickAgent or ResetAgent while that call runs; TickAgent sets it
    // back to empty when it finishes.
    get { return activeStringParameter; }
  } private string activeStringParameter;

  /// <summary>
  /// Gets the active float parameter.
  /// </summary>
  public override float ActiveFloatParameter {
    // Holds the float parameter of the running TickAgent or ResetAgent call; TickAgent sets it
    // back to 0 afterwards.
    get { return activeFloatParameter; }
  } private float activeFloatParameter;

  /// <summary>
  /// Gets the active tree.
  /// </summary>
  public override Tree ActiveReferenceTree {
    // Set by SetActiveComponent. It is one of the nested trees when the current node is a
    // reference node, and null otherwise.
    get { return activeReferenceTree; }
  } private Tree activeReferenceTree;

  /// <summary>
  /// Gets the active behaviour data, as passed through the Tick method.
  /// </summary>
  public override object ActiveData {
    // Non-null only between the start and end of Tick or Reset. Reference nodes read the data from
    // sender.ActiveData and not from this field.
    get { return activeData; }
  } private object activeData;

  /// <summary>
  /// Gets the last tick time.
  /// </summary>
  private float lastTickTime;

  /// <summary>
  /// Asset data.
  /// </summary>
  public override byte[] AssetData {
    // This tree supplies no asset bytes.
    get { return null; }
  }

  /// <summary>
  /// Gets or sets the plugged status of the behaviour library.
  /// </summary>
  public override bool Plugged {
    // Always reports plugged; the setter ignores the value it is given.
    get { return true; }
    set { }
  }

  /// <summary>
  /// last ticked id
  /// </summary>
  private int lastTicked;

  /// <summary>
  /// Whether there is a current tick running.
  /// </summary>
  private bool tickActive;
  /// <summary>
  /// Set when Reset is called during a tick. Tick checks it after the root returns and then runs
  /// the deferred reset.
  /// </summary>
  private bool resetRequest;

  /// <summary>
  /// Id of the agent node currently being ticked or reset.
  /// </summary>
  private int activeID;

  /// <summary>
  /// Init flag of the agent node currently being ticked.
  /// </summary>
  private bool init;

  /// <summary>
  /// Each action id has three delegate slots. AIF runs on a node's first tick (when init is true),
  /// ATF runs on every tick and ARF runs on reset. A null ATF or ARF makes TickAgent or ResetAgent
  /// fall back to the agent.
  /// </summary>
  private TickForward AIFStop; private TickForward ATFStop; private ResetForward ARFStop;
  private TickForward AIFStartAnimation; private TickForward ATFStartAnimation; private ResetForward ARFStartAnimation;
  private TickForward AIFWait; private TickForward ATFWait; private ResetForward ARFWait;
  private TickForward AIFWalkRandomDir; private TickForward ATFWalkRandomDir; private ResetForward ARFWalkRandomDir;
  private TickForward AIFLookAtTarget; private TickForward ATFLookAtTarget; private ResetForward ARFLookAtTarget;
  private TickForward AIFDieEffect; private TickForward ATFDieEffect; private ResetForward ARFDieEffect;
  private TickForward AIFNotifyDeath; private TickForward ATFNotifyDeath; private ResetForward ARFNotifyDeath;
  private TickForward AIFAdjustExperience; private TickForward ATFAdjustExperience; private ResetForward ARFAdjustExperience;
  private TickForward AIFDestroy; private TickForward ATFDestroy; private ResetForward ARFDestroy;
  private TickForward AIFSeekTarget; private TickForward ATFSeekTarget; private ResetForward ARFSeekTarget;
  private TickForward AIFAttack; private TickForward ATFAttack; private ResetForward ARFAttack;
  private TickForward AIFEvadeTarget; private TickForward ATFEvadeTarget; private ResetForward ARFEvadeTarget;
  private TickForward AIFSendMessage; private TickForward ATFSendMessage; private ResetForward ARFSendMessage;
  /// <summary>
  /// Decorator slots with the same three roles as the action slots above, filled by the same
  /// Set*Forward methods.
  /// </summary>
  private TickForward DIFDuration; private TickForward DTFDuration; private ResetForward DRFDuration;
  private TickForward DIFWhileTargetNotInRange; private TickForward DTFWhileTargetNotInRange; private ResetForward DRFWhileTargetNotInRange;
  private TickForward DIFWhileTargetInRange; private TickForward DTFWhileTargetInRange; private ResetForward DRFWhileTargetInRange;
  private TickForward DIFWhileHealth; private TickForward DTFWhileHealth; private ResetForward DRFWhileHealth;
  private TickForward DIFWhileNotHealth; private TickForward DTFWhileNotHealth; private ResetForward DRFWhileNotHealth;
  private TickForward DIFWhileNotCreative; private TickForward DTFWhileNotCreative; private ResetForward DRFWhileNotCreative;
  private TickForward DIFWhileTargetIsPlayer; private TickForward DTFWhileTargetIsPlayer; private ResetForward DRFWhileTargetIsPlayer;
  private TickForward DIFWhileNotAngry; private TickForward DTFWhileNotAngry; private ResetForward DRFWhileNotAngry;
  private TickForward DIFWhileTargetIsMob; private TickForward DTFWhileTargetIsMob; private ResetForward DRFWhileTargetIsMob;
  private TickForward DIFWhileAlive; private TickForward DTFWhileAlive; private ResetForward DRFWhileAlive;

  /// <summary>
  /// Sets the active enumerated component (of all library components).
  /// </summary>
  /// <param name="id">The id of the active component.</param>
  private void SetActiveComponent(int id) {
    // Recorded before the switch, so ActiveComponent shows the current node even when that node is
    // not a reference node.
    this.activeComponent = id;
    // Only nodes 9, 11, 13, 15, 16 and 17 wrap nested trees. For example, SetActiveComponent(12)
    // for the message action node sets ActiveReferenceTree to null.
    switch (id) {
    
      case 9:
        activeReferenceTree = (Tree)ref9; break;
      case 11:
        activeReferenceTree = (Tree)ref11; break;
      case 13:
        activeReferenceTree = (Tree)ref13; break;
      case 15:
        activeReferenceTree = (Tree)ref15; break;
      case 16:
        activeReferenceTree = (Tree)ref16; break;
      case 17:
        activeReferenceTree = (Tree)ref17; break;

      default:
        activeReferenceTree = null; break;
    }
  } private int activeComponent = -1;

  /// <summary>
  /// Ticks the tree for the supplied agent.
  /// </summary>
  /// <param name="agent">The agent being ticked.</param>
  /// <param name="sender">The tree calling this tick method.</param>
  /// <param name="data">Behaviour data passed through the tick.</param>
  public override BehaveResult Tick(IAgent agent, Tree sender, object data) {
    // Marks the tick as running, so a Reset issued from inside it (for example by a forward
    // method) is queued through resetRequest instead of clearing node state in the middle of the
    // traversal.
    tickActive = true;
    activeAgent = agent;
    activeData = data;
    lastTickTime = Resources.Time;
    // The root walks down through the node methods, which call sender.TickAgent and the nested
    // trees. All node progress lives in idx, init and rst fields, so the next Tick resumes where
    // this one stopped.
    BehaveResult result = Tick0(sender);
    // Agent and data are cleared before the deferred reset; Reset sets them again from its own
    // arguments.
    activeData = null;
    activeAgent = null;
    tickActive = false;
    // Runs after tickActive is false, because otherwise Reset would only queue itself again. For
    // example, a forward calls Reset during Tick0, so resetRequest becomes true. Tick0 finishes,
    // Reset then runs with the same agent, sender and data, and the result from Tick0 is still
    // returned.
    if (resetRequest) {
      Reset(agent, sender, data);
    }
    return result;
  }

  /// <summary>
  /// Resets the tree, or defers the reset until the running tick has finished.
  /// </summary>
  /// <param name="agent">The agent being reset.</param>
  /// <param name="sender">The tree calling this reset method.</param>
  /// <param name="data">Behaviour data passed through the reset.</param>
  public override void Reset(IAgent agent, Tree sender, object data) {
    // Deferral path: only the flag is set here, and Tick performs the reset when it unwinds.
    if (tickActive) {
      resetRequest = true;
      return;
    }
    // Cleared first so that a later Tick does not run the reset a second time.
    resetRequest = false;
    activeAgent = agent;
    activeData = data;
    // Reset0 goes down only into nodes ticked since the last reset, because each ResetN method
    // returns at once when its rst flag is false.
    Reset0(sender);
    activeData = null;
    activeAgent = null;
    // The tracking enums return to Unknown, while lastTicked and activeComponent keep their
    // values.
    lastTickedAction = BLBehaviourLibraryNPC.ActionType.Unknown;
    lastTickedDecorator = BLBehaviourLibraryNPC.DecoratorType.Unknown;
    activeContext = BLBehaviourLibraryNPC.ContextType.Unknown;
  }

  /// <summary>
  /// Ticks the agent specified by the supplied [id].
  /// </summary>
  /// <param name="id">An enumerated id as specified by the Behave BNG file.</param>
  /// <param name="init">Bool parameter resolved by the Behave Editor or (you).</param>
  /// <param name="sender">The tree calling this tick method.</param>
  /// <param name="floatParameter">A flow-through float parameter from the tree.</param>
  /// <param name="stringParameter">A flow-through string parameter from the tree.</param>
  public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter) {
    BehaveResult result = BehaveResult.Success;
    // Recorded so forward methods can see which id and init flag they serve. activeID goes back to
    // -1 after the switch, but init keeps its value until the next call.
    this.activeID = id;
    this.init = init;
    this.activeStringParameter = stringParameter;
    this.activeFloatParameter = floatParameter;
    // Case labels are the ids that ReflectForwards pairs with method names: 1 to 13 are actions
    // and 15 to 24 are decorators. Ids 0 and 14 have no case and reach the default.
    switch (id) {
      
      case 11:
        // On a node's first tick the init forward runs first. If it returns Failure, the call ends
        // with Failure and the tick forward is skipped; any other result goes on to the tick. With
        // no tick forward, the agent of sender handles the tick itself. Every case below repeats
        // this pattern with its own forward fields.
        if (init && AIFStop != null) { if (AIFStop(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; break; }}
        if (ATFStop != null) {
          result = ATFStop(sender); break;
        } else { result = sender.ActiveAgent.Tick(sender); break; }
      case 10:
        if (init && AIFStartAnimation != null) { if (AIFStartAnimation(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; break; }}
        if (ATFStartAnimation != null) {
          result = ATFStartAnimation(sender); break;
        } else { result = sender.ActiveAgent.Tick(sender); break; }
      case 12:
        if (init && AIFWait != null) { if (AIFWait(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; break; }}
        if (ATFWait != null) {
          result = ATFWait(sender); break;
        } else { result = sender.ActiveAgent.Tick(sender); break; }
      case 13:
        if (init && AIFWalkRandomDir != null) { if (AIFWalkRandomDir(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; break; }}
        if (ATFWalkRandomDir != null) {
          result = ATFWalkRandomDir(sender); break;
        } else { result = sender.ActiveAgent.Tick(sender); break; }
      case 6:
        if (init && AIFLookAtTarget != null) { if (AIFLookAtTarget(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; break; }}
        if (ATFLookAtTarget != null) {
          result = ATFLookAtTarget(sender); break;
        } else { result = sender.ActiveAgent.Tick(sender); break; }
      case 4:
        if (init && AIFDieEffect != null) { if (AIFDieEffect(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; break; }}
        if (ATFDieEffect != null) {
          result = ATFDieEffect(sender); break;
        } else { result = sender.ActiveAgent.Tick(sender); break; }
      case 7:
        if (init && AIFNotifyDeath != null) { if (AIFNotifyDeath(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; break; }}
        if (ATFNotifyDeath != null) {
          result = ATFNotifyDeath(sender); break;
        } else { result = sender.ActiveAgent.Tick(sender); break; }
      case 1:
        if (init && AIFAdjustExperience != null) { if (AIFAdjustExperience(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; break; }}
        if (ATFAdjustExperience != null) {
          result = ATFAdjustExperience(sender); break;
        } else { result = sender.ActiveAgent.Tick(sender); break; }
      case 3:
        if (init && AIFDestroy != null) { if (AIFDestroy(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; break; }}
        if (ATFDestroy != null) {
          result = ATFDestroy(sender); break;
        } else { result = sender.ActiveAgent.Tick(sender); break; }
      case 8:
        if (init && AIFSeekTarget != null) { if (AIFSeekTarget(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; break; }}
        if (ATFSeekTarget != null) {
          result = ATFSeekTarget(sender); break;
        } else { result = sender.ActiveAgent.Tick(sender); break; }
      case 2:
        if (init && AIFAttack != null) { if (AIFAttack(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; break; }}
        if (ATFAttack != null) {
          result = ATFAttack(sender); break;
        } else { result = sender.ActiveAgent.Tick(sender); break; }
      case 5:
        if (init && AIFEvadeTarget != null) { if (AIFEvadeTarget(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; break; }}
        if (ATFEvadeTarget != null) {
          result = ATFEvadeTarget(sender); break;
        } else { result = sender.ActiveAgent.Tick(sender); break; }
      case 9:
        if (init && AIFSendMessage != null) { if (AIFSendMessage(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; break; }}
        if (ATFSendMessage != null) {
          result = ATFSendMessage(sender); break;
        } else { result = sender.ActiveAgent.Tick(sender); break; }
      case 15:
        if (init && DIFDuration != null) { if (DIFDuration(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; break; }}
        if (DTFDuration != null) {
          result = DTFDuration(sender); break;
        } else { result = sender.ActiveAgent.Tick(sender); break; }
      case 24:
        if (init && DIFWhileTargetNotInRange != null) { if (DIFWhileTargetNotInRange(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; break; }}
        if (DTFWhileTargetNotInRange != null) {
          result = DTFWhileTargetNotInRange(sender); break;
        } else { result = sender.ActiveAgent.Tick(sender); break; }
      case 21:
        if (init && DIFWhileTargetInRange != null) { if (DIFWhileTargetInRange(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; break; }}
        if (DTFWhileTargetInRange != null) {
          result = DTFWhileTargetInRange(sender); break;
        } else { result = sender.ActiveAgent.Tick(sender); break; }
      case 17:
        if (init && DIFWhileHealth != null) { if (DIFWhileHealth(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; break; }}
        if (DTFWhileHealth != null) {
          result = DTFWhileHealth(sender); break;
        } else { result = sender.ActiveAgent.Tick(sender); break; }
      case 20:
        if (init && DIFWhileNotHealth != null) { if (DIFWhileNotHealth(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; break; }}
        if (DTFWhileNotHealth != null) {
          result = DTFWhileNotHealth(sender); break;
        } else { result = sender.ActiveAgent.Tick(sender); break; }
      case 19:
        if (init && DIFWhileNotCreative != null) { if (DIFWhileNotCreative(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; break; }}
        if (DTFWhileNotCreative != null) {
          result = DTFWhileNotCreative(sender); break;
        } else { result = sender.ActiveAgent.Tick(sender); break; }
      case 23:
        if (init && DIFWhileTargetIsPlayer != null) { if (DIFWhileTargetIsPlayer(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; break; }}
        if (DTFWhileTargetIsPlayer != null) {
          result = DTFWhileTargetIsPlayer(sender); break;
        } else { result = sender.ActiveAgent.Tick(sender); break; }
      case 18:
        if (init && DIFWhileNotAngry != null) { if (DIFWhileNotAngry(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; break; }}
        if (DTFWhileNotAngry != null) {
          result = DTFWhileNotAngry(sender); break;
        } else { result = sender.ActiveAgent.Tick(sender); break; }
      case 22:
        if (init && DIFWhileTargetIsMob != null) { if (DIFWhileTargetIsMob(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; break; }}
        if (DTFWhileTargetIsMob != null) {
          result = DTFWhileTargetIsMob(sender); break;
        } else { result = sender.ActiveAgent.Tick(sender); break; }
      case 16:
        if (init && DIFWhileAlive != null) { if (DIFWhileAlive(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; break; }}
        if (DTFWhileAlive != null) {
          result = DTFWhileAlive(sender); break;
        } else { result = sender.ActiveAgent.Tick(sender); break; }
      // An id outside the table is logged and reported as Failure to the calling node, which then
      // resets and fails or skips as its own rules say.
      default:
        Resources.LogError("Tree evaluation error: Invalid ID: " + id);
        result = BehaveResult.Failure; break;
    }
    // Clears the parameters so that values from this call do not show through the active
    // properties after it returns.
    this.activeID = -1;
    this.activeStringParameter = string.Empty;
    this.activeFloatParameter = 0.0f;
    return result;
  }

  /// <summary>
  /// Reset the agent specified by the supplied [id].
  /// </summary>
  /// <param name="id">An enumerated id as specified by the Behave BNG file.</param>
  /// <param name="sender">The tree calling this reset method.</param>
  /// <param name="floatParameter">A flow-through float parameter from the tree.</param>
  /// <param name="stringParameter">A flow-through string parameter from the tree.</param>
  public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter) {
    // Records the id and parameters, so the reset forward sees the same string and float values
    // that the node passes on its ticks.
    activeID = id;
    this.activeStringParameter = stringParameter;
    this.activeFloatParameter = floatParameter;
    // Each case calls its reset forward and returns at once if the forward is set. Otherwise it
    // breaks out and the agent of sender resets itself. Ids with no case reach the same agent
    // reset.
    switch (id) {
      
      case 11:
        if (ARFStop != null) { ARFStop(sender); activeID = -1; return; }
        break;
      case 10:
        if (ARFStartAnimation != null) { ARFStartAnimation(sender); activeID = -1; return; }
        break;
      case 12:
        if (ARFWait != null) { ARFWait(sender); activeID = -1; return; }
        break;
      case 13:
        if (ARFWalkRandomDir != null) { ARFWalkRandomDir(sender); activeID = -1; return; }
        break;
      case 6:
        if (ARFLookAtTarget != null) { ARFLookAtTarget(sender); activeID = -1; return; }
        break;
      case 4:
        if (ARFDieEffect != null) { ARFDieEffect(sender); activeID = -1; return; }
        break;
      case 7:
        if (ARFNotifyDeath != null) { ARFNotifyDeath(sender); activeID = -1; return; }
        break;
      case 1:
        if (ARFAdjustExperience != null) { ARFAdjustExperience(sender); activeID = -1; return; }
        break;
      case 3:
        if (ARFDestroy != null) { ARFDestroy(sender); activeID = -1; return; }
        break;
      case 8:
        if (ARFSeekTarget != null) { ARFSeekTarget(sender); activeID = -1; return; }
        break;
      case 2:
        if (ARFAttack != null) { ARFAttack(sender); activeID = -1; return; }
        break;
      case 5:
        if (ARFEvadeTarget != null) { ARFEvadeTarget(sender); activeID = -1; return; }
        break;
      case 9:
        if (ARFSendMessage != null) { ARFSendMessage(sender); activeID = -1; return; }
        break;
      case 15:
        if (DRFDuration != null) { DRFDuration(sender); activeID = -1; return; }
        break;
      case 24:
        if (DRFWhileTargetNotInRange != null) { DRFWhileTargetNotInRange(sender); activeID = -1; return; }
        break;
      case 21:
        if (DRFWhileTargetInRange != null) { DRFWhileTargetInRange(sender); activeID = -1; return; }
        break;
      case 17:
        if (DRFWhileHealth != null) { DRFWhileHealth(sender); activeID = -1; return; }
        break;
      case 20:
        if (DRFWhileNotHealth != null) { DRFWhileNotHealth(sender); activeID = -1; return; }
        break;
      case 19:
        if (DRFWhileNotCreative != null) { DRFWhileNotCreative(sender); activeID = -1; return; }
        break;
      case 23:
        if (DRFWhileTargetIsPlayer != null) { DRFWhileTargetIsPlayer(sender); activeID = -1; return; }
        break;
      case 18:
        if (DRFWhileNotAngry != null) { DRFWhileNotAngry(sender); activeID = -1; return; }
        break;
      case 22:
        if (DRFWhileTargetIsMob != null) { DRFWhileTargetIsMob(sender); activeID = -1; return; }
        break;
      case 16:
        if (DRFWhileAlive != null) { DRFWhileAlive(sender); activeID = -1; return; }
        break;
    }
    // Reached for ids without a reset forward and for unknown ids; unlike TickAgent, it logs no
    // error for an unknown id.
    sender.ActiveAgent.Reset(sender);
    activeID = -1;
    activeStringParameter = string.Empty;
    activeFloatParameter = 0.0f;
  }

  /// <summary>
  /// Sets a custom init forward method.
  /// </summary>
  /// <param name="id">An enumerated id as specified by the Behave BNG file.</param>
  /// <param name="init">The init forward method.</param>
  public override bool SetInitForward(int id, TickForward init) {
    // Stores the delegate in the init slot for the id and returns true. An unknown id changes no
    // slot and returns false. Passing null removes the init step for that id.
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
      default: return false;
    }
    return true;
  }

  /// <summary>
  /// Sets a custom tick forward method.
  /// </summary>
  /// <param name="id">An enumerated id as specified by the Behave BNG file.</param>
  /// <param name="tick">The tick forward method.</param>
  public override bool SetTickForward(int id, TickForward tick) {
    // Uses the same id table as SetInitForward. A null tick makes TickAgent call
    // sender.ActiveAgent.Tick for that id.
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
      default: return false;
    }
    return true;
  }

  /// <summary>
  /// Sets a custom reset forward method.
  /// </summary>
  /// <param name="id">An enumerated id as specified by the Behave BNG file.</param>
  /// <param name="reset">The reset forward method.</param>
  public override bool SetResetForward(int id, ResetForward reset) {
    // Uses the same id table again. A null reset makes ResetAgent fall back to
    // sender.ActiveAgent.Reset for that id.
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
      default: return false;
    }
    return true;
  }

  /// <summary>
  /// Reflects the BNG file's forward methods into the class.
  /// </summary>
  /// <param name="target">The forward calling class.</param>
  public override void ReflectForwards(object target) {
    // A null target binds nothing and leaves every forward slot as it is.
    if (target != null) {
      
        // Each call passes the base overload the target, one id from the switch tables in this
        // class and the name paired with that id. So 11 goes with StopAction here and with the
        // Stop slots in the Set*Forward methods.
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
  /// Ticks the root sequence of the tree.
  /// </summary>
  /// <param name="sender">Tree that is calling.</param>
  private BehaveResult Tick0(Tree sender) {
    // Root sequence with two children: node 18 (decorator id 16 over the main branch), then node
    // 17 (a nested tree). Setting rst0 tells Reset0 that there is state to clear.
    rst0 = true;
    this.SetActiveComponent(0);
    BehaveResult curResult;
    // idx0 is the position in the sequence and lasts across ticks. An index past the end resets
    // the sequence and reports Success.
    switch (idx0) {
      case 0: curResult = Tick18(sender); break;
      case 1: curResult = Tick17(sender); break;
      default: Reset0(sender); return BehaveResult.Success;
    }
    switch (curResult) {
      case BehaveResult.Success: {
        // Runs one child per tick: after child 0 succeeds this returns Running, and child 1 runs
        // on the next Tick. For example, on tick 1 Tick18 succeeds, so idx0 becomes 1 and the
        // result is Running. On tick 2 Tick17 succeeds, so idx0 becomes 2, the sequence resets and
        // returns Success.
        this.idx0++;          // reached the max sequence
        if (idx0 >= 2) {
          Reset0(sender);
          return BehaveResult.Success;
        } else { return BehaveResult.Running; }
      }
      // Any child failure fails the whole sequence and winds it back to its first child.
      case BehaveResult.Failure: {
        Reset0(sender);
        return BehaveResult.Failure;
      }
      // A Running child leaves idx0 unchanged, so the same child is ticked again on the next Tick.
      default: return BehaveResult.Running;
    }
  }
  /// <summary>
  /// Returns early if nothing under the root was ticked since the last reset. Otherwise it winds
  /// idx0 back and resets both children, which each apply the same rst check before doing anything.
  /// </summary>
  private void Reset0(Tree sender) {
    if (!rst0) { return; }
    this.idx0 = 0;
    this.Reset18(sender);this.Reset17(sender);
    rst0 = false;
  } private bool rst0; private int idx0;
  /// <summary>
  /// Sequence of node 2 (decorator id 19 over node 3), then node 16 (a nested tree), stepping one
  /// child per tick like Tick0.
  /// </summary>
  private BehaveResult Tick1(Tree sender) {
    rst1 = true;
    this.SetActiveComponent(1);
    BehaveResult curResult;
    switch (idx1) {
      case 0: curResult = Tick2(sender); break;
      case 1: curResult = Tick16(sender); break;
      default: Reset1(sender); return BehaveResult.Success;
    }
    switch (curResult) {
      case BehaveResult.Success: {
        this.idx1++;          // reached the max sequence
        if (idx1 >= 2) {
          Reset1(sender);
          return BehaveResult.Success;
        } else { return BehaveResult.Running; }
      }
      case BehaveResult.Failure: {
        Reset1(sender);
        return BehaveResult.Failure;
      }
      default: return BehaveResult.Running;
    }
  }
  /// <summary>
  /// Same as Reset0, here for idx1 and nodes 2 and 16.
  /// </summary>
  private void Reset1(Tree sender) {
    if (!rst1) { return; }
    this.idx1 = 0;
    this.Reset2(sender);this.Reset16(sender);
    rst1 = false;
  } private bool rst1; private int idx1;
  /// <summary>
  /// Decorator node for id 19 whose TickAgent result decides how child node 3 is handled. On
  /// Success it ticks the child and passes on the child's final result. On Failure it resets the
  /// branch and reports Success, so a failing decorator skips its child without failing the parent
  /// sequence. On Running it still ticks the child but keeps reporting Running.
  /// </summary>
  private BehaveResult Tick2(Tree sender) {
    rst2 = true;
    this.SetActiveComponent(2);
    // init2 stays true until this branch has returned Running once, so the init forward for id 19
    // fires on the first tick after each reset.
    BehaveResult curResult = (sender.TickAgent(19, init2, sender, string.Empty, 0.0f)); 
    // Sets the tracked decorator on sender, which need not be this tree.
    sender.LastTickedDecorator = 19;
    switch (curResult) {
      case BehaveResult.Success: {
        switch (Tick3(sender)) {
          case BehaveResult.Failure: {
            Reset2(sender);
            return BehaveResult.Failure;
          }
          case BehaveResult.Success: {
            Reset2(sender);
            return BehaveResult.Success;
          }
          default: {
            // Clearing init2 keeps the init forward from running again while this branch is still
            // running.
            init2 = false;
            return BehaveResult.Running;
          }
        }
      }
      // Decorator failure is turned into Success here. For example, if the tick forward for id 19
      // fails, Tick1 advances and ticks node 16 on its next tick.
      case BehaveResult.Failure: {
        Reset2(sender);
        return BehaveResult.Success;
      }
      // Decorator still running: the child keeps being ticked, and if it finishes it is reset, so
      // it starts over on the next tick while the decorator stays Running.
      default: {
        switch (Tick3(sender)) {
          case BehaveResult.Failure:
          case BehaveResult.Success:
            Reset3(sender);
            break;
        }
        init2 = false;
        return BehaveResult.Running;
      }
    }
  }
  /// <summary>
  /// Sets init2 back to true, resets the decorator id 19 through sender and then resets the child
  /// sequence.
  /// </summary>
  private void Reset2(Tree sender) {
    if (!rst2) { return; }
    this.init2 = true;
    sender.ResetAgent(19, sender, string.Empty, 0.0f);
    this.Reset3(sender);
    rst2 = false;
  } private bool rst2; private bool init2 = true;
  /// <summary>
  /// Sequence of node 4, then node 14. Unlike the other sequences it goes on within the same tick:
  /// after a child succeeds it calls itself to tick the next child at once.
  /// </summary>
  private BehaveResult Tick3(Tree sender) {
    rst3 = true;
    this.SetActiveComponent(3);
    BehaveResult curResult;
    switch (idx3) {
      case 0: curResult = Tick4(sender); break;
      case 1: curResult = Tick14(sender); break;
      default: Reset3(sender); return BehaveResult.Success;
    }
    switch (curResult) {
      case BehaveResult.Success: {
        this.idx3++;          // reached the max sequence
        if (idx3 >= 2) {
          Reset3(sender);
          return BehaveResult.Success;
        } else {    // continue to evaluate sequence
          // Ticks the next child in the same call. For example, node 4 succeeds, idx3 becomes 1,
          // and Tick3 runs again and ticks node 14 before returning to Tick2.
          switch (idx3 - 1) {
          default: return BehaveResult.Running;
          case 0:
            return Tick3(sender);
          case 1:
            return Tick3(sender);
        }
        }
      }
      case BehaveResult.Failure: {
        Reset3(sender);
        return BehaveResult.Failure;
      }
      default: return BehaveResult.Running;
    }
  }
  /// <summary>
  /// Winds idx3 back and resets nodes 4 and 14, each of which only acts if it was ticked since its
  /// own last reset.
  /// </summary>
  private void Reset3(Tree sender) {
    if (!rst3) { return; }
    this.idx3 = 0;
    this.Reset4(sender);this.Reset14(sender);
    rst3 = false;
  } private bool rst3; private int idx3;
  /// <summary>
  /// Decorator node for id 23 over node 5, with the same rules as node 2. A decorator failure
  /// counts as Success for Tick3, which then goes on at once to node 14.
  /// </summary>
  private BehaveResult Tick4(Tree sender) {
    rst4 = true;
    this.SetActiveComponent(4);
    BehaveResult curResult = (sender.TickAgent(23, init4, sender, string.Empty, 0.0f)); 
    sender.LastTickedDecorator = 23;
    switch (curResult) {
      case BehaveResult.Success: {
        switch (Tick5(sender)) {
          case BehaveResult.Failure: {
            Reset4(sender);
            return BehaveResult.Failure;
          }
          case BehaveResult.Success: {
            Reset4(sender);
            return BehaveResult.Success;
          }
          default: {
            init4 = false;
            return BehaveResult.Running;
          }
        }
      }
      case BehaveResult.Failure: {
        Reset4(sender);
        return BehaveResult.Success;
      }
      default: {
        switch (Tick5(sender)) {
          case BehaveResult.Failure:
          case BehaveResult.Success:
            Reset5(sender);
            break;
        }
        init4 = false;
        return BehaveResult.Running;
      }
    }
  }
  /// <summary>
  /// Sets init4 back to true, resets decorator id 23 through sender and then resets the three-child
  /// sequence below it.
  /// </summary>
  private void Reset4(Tree sender) {
    if (!rst4) { return; }
    this.init4 = true;
    sender.ResetAgent(23, sender, string.Empty, 0.0f);
    this.Reset5(sender);
    rst4 = false;
  } private bool rst4; private bool init4 = true;
  /// <summary>
  /// Three-child sequence of node 6 (decorator id 18), node 12 (an action with a string parameter)
  /// and node 13 (a nested tree), one child per tick.
  /// </summary>
  private BehaveResult Tick5(Tree sender) {
    rst5 = true;
    this.SetActiveComponent(5);
    BehaveResult curResult;
    switch (idx5) {
      case 0: curResult = Tick6(sender); break;
      case 1: curResult = Tick12(sender); break;
      case 2: curResult = Tick13(sender); break;
      default: Reset5(sender); return BehaveResult.Success;
    }
    switch (curResult) {
      case BehaveResult.Success: {
        this.idx5++;          // reached the max sequence
        // idx5 reaches 3 only after node 13 succeeds, so even if every child succeeds at once, the
        // sequence needs three ticks to return Success.
        if (idx5 >= 3) {
          Reset5(sender);
          return BehaveResult.Success;
        } else { return BehaveResult.Running; }
      }
      case BehaveResult.Failure: {
        Reset5(sender);
        return BehaveResult.Failure;
      }
      default: return BehaveResult.Running;
    }
  }
  /// <summary>
  /// Winds idx5 back and resets all three children.
  /// </summary>
  private void Reset5(Tree sender) {
    if (!rst5) { return; }
    this.idx5 = 0;
    this.Reset6(sender);this.Reset12(sender);this.Reset13(sender);
    rst5 = false;
  } private bool rst5; private int idx5;
  /// <summary>
  /// Decorator node for id 18 over node 7, with the same rules as node 2.
  /// </summary>
  private BehaveResult Tick6(Tree sender) {
    rst6 = true;
    this.SetActiveComponent(6);
    BehaveResult curResult = (sender.TickAgent(18, init6, sender, string.Empty, 0.0f)); 
    sender.LastTickedDecorator = 18;
    switch (curResult) {
      case BehaveResult.Success: {
        switch (Tick7(sender)) {
          case BehaveResult.Failure: {
            Reset6(sender);
            return BehaveResult.Failure;
          }
          case BehaveResult.Success: {
            Reset6(sender);
            return BehaveResult.Success;
          }
          default: {
            init6 = false;
            return BehaveResult.Running;
          }
        }
      }
      case BehaveResult.Failure: {
        Reset6(sender);
        return BehaveResult.Success;
      }
      default: {
        switch (Tick7(sender)) {
          case BehaveResult.Failure:
          case BehaveResult.Success:
            Reset7(sender);
            break;
        }
        init6 = false;
        return BehaveResult.Running;
      }
    }
  }
  /// <summary>
  /// Sets init6 back to true, resets decorator id 18 through sender and then resets the sequence of
  /// nodes 8 and 10.
  /// </summary>
  private void Reset6(Tree sender) {
    if (!rst6) { return; }
    this.init6 = true;
    sender.ResetAgent(18, sender, string.Empty, 0.0f);
    this.Reset7(sender);
    rst6 = false;
  } private bool rst6; private bool init6 = true;
  /// <summary>
  /// Sequence of node 8, then node 10, one child per tick.
  /// </summary>
  private BehaveResult Tick7(Tree sender) {
    rst7 = true;
    this.SetActiveComponent(7);
    BehaveResult curResult;
    switch (idx7) {
      case 0: curResult = Tick8(sender); break;
      case 1: curResult = Tick10(sender); break;
      default: Reset7(sender); return BehaveResult.Success;
    }
    switch (curResult) {
      case BehaveResult.Success: {
        this.idx7++;          // reached the max sequence
        if (idx7 >= 2) {
          Reset7(sender);
          return BehaveResult.Success;
        } else { return BehaveResult.Running; }
      }
      case BehaveResult.Failure: {
        Reset7(sender);
        return BehaveResult.Failure;
      }
      default: return BehaveResult.Running;
    }
  }
  /// <summary>
  /// Winds idx7 back and resets both decorator branches under it.
  /// </summary>
  private void Reset7(Tree sender) {
    if (!rst7) { return; }
    this.idx7 = 0;
    this.Reset8(sender);this.Reset10(sender);
    rst7 = false;
  } private bool rst7; private int idx7;
  /// <summary>
  /// Decorator node for id 24 with float parameter 3.0, which TickAgent exposes as
  /// ActiveFloatParameter while the forward runs. Its child is node 9.
  /// </summary>
  private BehaveResult Tick8(Tree sender) {
    rst8 = true;
    this.SetActiveComponent(8);
    BehaveResult curResult = (sender.TickAgent(24, init8, sender, string.Empty, 3.0f)); 
    sender.LastTickedDecorator = 24;
    switch (curResult) {
      case BehaveResult.Success: {
        switch (Tick9(sender)) {
          case BehaveResult.Failure: {
            Reset8(sender);
            return BehaveResult.Failure;
          }
          case BehaveResult.Success: {
            Reset8(sender);
            return BehaveResult.Success;
          }
          default: {
            init8 = false;
            return BehaveResult.Running;
          }
        }
      }
      case BehaveResult.Failure: {
        Reset8(sender);
        return BehaveResult.Success;
      }
      default: {
        switch (Tick9(sender)) {
          case BehaveResult.Failure:
          case BehaveResult.Success:
            Reset9(sender);
            break;
        }
        init8 = false;
        return BehaveResult.Running;
      }
    }
  }
  private void Reset8(Tree sender) {
    if (!rst8) { return; }
    this.init8 = true;
    // Passes the same 3.0 on reset, so the reset forward sees the parameter the decorator was
    // ticked with.
    sender.ResetAgent(24, sender, string.Empty, 3.0f);
    this.Reset9(sender);
    rst8 = false;
  } private bool rst8; private bool init8 = true;
  /// <summary>
  /// Reference node: ticks the nested tree in ref9 with the sender's agent and data and returns its
  /// result. Final results reset the nested tree so its next tick starts from the beginning.
  /// </summary>
  private BTBehaviourLibraryNPCT48 ref9;private BehaveResult Tick9(Tree sender) {
    rst9 = true;
    this.SetActiveComponent(9);
    BehaveResult curResult = ref9.Tick(sender.ActiveAgent, sender, sender.ActiveData);
    switch (curResult) {
      case BehaveResult.Failure: {
        Reset9(sender);
        return BehaveResult.Failure;
      }
      case BehaveResult.Success: {
        Reset9(sender);
        return BehaveResult.Success;
      }
      default: {
        // Running is passed up without a reset, so the nested tree goes on from where it stopped
        // on the next tick.
        return BehaveResult.Running;
      }
    }
  }
  /// <summary>
  /// Resets the nested tree only if it was ticked since the last reset, using the sender's current
  /// agent and data.
  /// </summary>
  private void Reset9(Tree sender) {
    if (!rst9) { return; }
    ref9.Reset(sender.ActiveAgent, sender, sender.ActiveData);
    rst9 = false;
  } private bool rst9; private bool init10 = true;
  /// <summary>
  /// Decorator node for id 21 with float parameter 3.0 over node 11, with the same rules as node 8.
  /// </summary>
  private BehaveResult Tick10(Tree sender) {
    rst10 = true;
    this.SetActiveComponent(10);
    BehaveResult curResult = (sender.TickAgent(21, init10, sender, string.Empty, 3.0f)); 
    sender.LastTickedDecorator = 21;
    switch (curResult) {
      case BehaveResult.Success: {
        switch (Tick11(sender)) {
          case BehaveResult.Failure: {
            Reset10(sender);
            return BehaveResult.Failure;
          }
          case BehaveResult.Success: {
            Reset10(sender);
            return BehaveResult.Success;
          }
          default: {
            init10 = false;
            return BehaveResult.Running;
          }
        }
      }
      case BehaveResult.Failure: {
        Reset10(sender);
        return BehaveResult.Success;
      }
      default: {
        switch (Tick11(sender)) {
          case BehaveResult.Failure:
          case BehaveResult.Success:
            Reset11(sender);
            break;
        }
        init10 = false;
        return BehaveResult.Running;
      }
    }
  }
  /// <summary>
  /// Sets init10 back to true, resets decorator id 21 with the same 3.0 parameter and then resets
  /// node 11.
  /// </summary>
  private void Reset10(Tree sender) {
    if (!rst10) { return; }
    this.init10 = true;
    sender.ResetAgent(21, sender, string.Empty, 3.0f);
    this.Reset11(sender);
    rst10 = false;
  } private bool rst10; private bool init12 = true;
  /// <summary>
  /// Reference node 11 over ref11, handled the same way as node 9.
  /// </summary>
  private BTBehaviourLibraryNPCT47 ref11;private BehaveResult Tick11(Tree sender) {
    rst11 = true;
    this.SetActiveComponent(11);
    BehaveResult curResult = ref11.Tick(sender.ActiveAgent, sender, sender.ActiveData);
    switch (curResult) {
      case BehaveResult.Failure: {
        Reset11(sender);
        return BehaveResult.Failure;
      }
      case BehaveResult.Success: {
        Reset11(sender);
        return BehaveResult.Success;
      }
      default: {
        return BehaveResult.Running;
      }
    }
  }
  private void Reset11(Tree sender) {
    if (!rst11) { return; }
    ref11.Reset(sender.ActiveAgent, sender, sender.ActiveData);
    rst11 = false;
  } private bool rst11; private bool init14 = true;
  /// <summary>
  /// Action node for id 9 with string parameter "ChangeNameColor", which TickAgent exposes as
  /// ActiveStringParameter while the forward runs.
  /// </summary>
  private BehaveResult Tick12(Tree sender) {
    rst12 = true;
    this.SetActiveComponent(12);
    BehaveResult curResult = sender.TickAgent(9, init12, sender,"ChangeNameColor", 0.0f); 
    sender.LastTickedAction = 9;
    // init12 becomes false only while the action returns Running, so the init forward is skipped
    // on later ticks of a running action. For example, if tick 1 returns Running, init12 becomes
    // false; if tick 2 returns Success, Reset12 sets init12 to true for the next run.
    init12 = !(curResult == BehaveResult.Running);
    if (curResult == BehaveResult.Failure) { Reset12(sender); return BehaveResult.Failure; }
    else if (curResult == BehaveResult.Success) { Reset12(sender); return BehaveResult.Success; }
    return BehaveResult.Running;
  }
  private void Reset12(Tree sender) {
    if (!rst12) { return; }
    this.init12 = true;
    // Passes the same string parameter on reset as on ticks.
    sender.ResetAgent(9, sender, "ChangeNameColor", 0.0f);
    rst12 = false;
  } private bool rst12;
  /// <summary>
  /// Reference node 13 over ref13, handled the same way as node 9.
  /// </summary>
  private BTBehaviourLibraryNPCT42 ref13;private BehaveResult Tick13(Tree sender) {
    rst13 = true;
    this.SetActiveComponent(13);
    BehaveResult curResult = ref13.Tick(sender.ActiveAgent, sender, sender.ActiveData);
    switch (curResult) {
      case BehaveResult.Failure: {
        Reset13(sender);
        return BehaveResult.Failure;
      }
      case BehaveResult.Success: {
        Reset13(sender);
        return BehaveResult.Success;
      }
      default: {
        return BehaveResult.Running;
      }
    }
  }
  private void Reset13(Tree sender) {
    if (!rst13) { return; }
    ref13.Reset(sender.ActiveAgent, sender, sender.ActiveData);
    rst13 = false;
  } private bool rst13;
  /// <summary>
  /// ref15 is the nested tree for node 15. Tick14 is the decorator node for id 22 over node 15,
  /// with the same rules as node 2; a failure here makes Tick3 succeed.
  /// </summary>
  private BTBehaviourLibraryNPCT42 ref15;private BehaveResult Tick14(Tree sender) {
    rst14 = true;
    this.SetActiveComponent(14);
    BehaveResult curResult = (sender.TickAgent(22, init14, sender, string.Empty, 0.0f)); 
    sender.LastTickedDecorator = 22;
    switch (curResult) {
      case BehaveResult.Success: {
        switch (Tick15(sender)) {
          case BehaveResult.Failure: {
            Reset14(sender);
            return BehaveResult.Failure;
          }
          case BehaveResult.Success: {
            Reset14(sender);
            return BehaveResult.Success;
          }
          default: {
            init14 = false;
            return BehaveResult.Running;
          }
        }
      }
      case BehaveResult.Failure: {
        Reset14(sender);
        return BehaveResult.Success;
      }
      default: {
        switch (Tick15(sender)) {
          case BehaveResult.Failure:
          case BehaveResult.Success:
            Reset15(sender);
            break;
        }
        init14 = false;
        return BehaveResult.Running;
      }
    }
  }
  /// <summary>
  /// Sets init14 back to true, resets decorator id 22 through sender and then resets node 15.
  /// </summary>
  private void Reset14(Tree sender) {
    if (!rst14) { return; }
    this.init14 = true;
    sender.ResetAgent(22, sender, string.Empty, 0.0f);
    this.Reset15(sender);
    rst14 = false;
  } private bool rst14; private bool init18 = true;
  /// <summary>
  /// Reference node 15 over ref15. ref13 and ref15 are separate instances of the same type, so
  /// their progress is kept apart.
  /// </summary>
  private BehaveResult Tick15(Tree sender) {
    rst15 = true;
    this.SetActiveComponent(15);
    BehaveResult curResult = ref15.Tick(sender.ActiveAgent, sender, sender.ActiveData);
    switch (curResult) {
      case BehaveResult.Failure: {
        Reset15(sender);
        return BehaveResult.Failure;
      }
      case BehaveResult.Success: {
        Reset15(sender);
        return BehaveResult.Success;
      }
      default: {
        return BehaveResult.Running;
      }
    }
  }
  private void Reset15(Tree sender) {
    if (!rst15) { return; }
    ref15.Reset(sender.ActiveAgent, sender, sender.ActiveData);
    rst15 = false;
  } private bool rst15;
  /// <summary>
  /// Reference node 16, the second child of node 1. ref16 is a separate instance from ref9 even
  /// though both have the same type.
  /// </summary>
  private BTBehaviourLibraryNPCT48 ref16;private BehaveResult Tick16(Tree sender) {
    rst16 = true;
    this.SetActiveComponent(16);
    BehaveResult curResult = ref16.Tick(sender.ActiveAgent, sender, sender.ActiveData);
    switch (curResult) {
      case BehaveResult.Failure: {
        Reset16(sender);
        return BehaveResult.Failure;
      }
      case BehaveResult.Success: {
        Reset16(sender);
        return BehaveResult.Success;
      }
      default: {
        return BehaveResult.Running;
      }
    }
  }
  private void Reset16(Tree sender) {
    if (!rst16) { return; }
    ref16.Reset(sender.ActiveAgent, sender, sender.ActiveData);
    rst16 = false;
  } private bool rst16;
  /// <summary>
  /// Reference node 17, the second child of the root, ticked once node 18 has ended with Success.
  /// </summary>
  private BTBehaviourLibraryNPCT45 ref17;private BehaveResult Tick17(Tree sender) {
    rst17 = true;
    this.SetActiveComponent(17);
    BehaveResult curResult = ref17.Tick(sender.ActiveAgent, sender, sender.ActiveData);
    switch (curResult) {
      case BehaveResult.Failure: {
        Reset17(sender);
        return BehaveResult.Failure;
      }
      case BehaveResult.Success: {
        Reset17(sender);
        return BehaveResult.Success;
      }
      default: {
        return BehaveResult.Running;
      }
    }
  }
  private void Reset17(Tree sender) {
    if (!rst17) { return; }
    ref17.Reset(sender.ActiveAgent, sender, sender.ActiveData);
    rst17 = false;
  } private bool rst17;
  /// <summary>
  /// Decorator node for id 16 over node 1, and the first child of the root. A decorator failure
  /// resets the whole main branch and reports Success, so the root moves on to node 17 on the next
  /// tick.
  /// </summary>
  private BehaveResult Tick18(Tree sender) {
    rst18 = true;
    this.SetActiveComponent(18);
    BehaveResult curResult = (sender.TickAgent(16, init18, sender, string.Empty, 0.0f)); 
    sender.LastTickedDecorator = 16;
    switch (curResult) {
      case BehaveResult.Success: {
        switch (Tick1(sender)) {
          case BehaveResult.Failure: {
            Reset18(sender);
            return BehaveResult.Failure;
          }
          case BehaveResult.Success: {
            Reset18(sender);
            return BehaveResult.Success;
          }
          default: {
            init18 = false;
            return BehaveResult.Running;
          }
        }
      }
      case BehaveResult.Failure: {
        Reset18(sender);
        return BehaveResult.Success;
      }
      default: {
        switch (Tick1(sender)) {
          case BehaveResult.Failure:
          case BehaveResult.Success:
            Reset1(sender);
            break;
        }
        init18 = false;
        return BehaveResult.Running;
      }
    }
  }
  /// <summary>
  /// Sets init18 back to true, resets decorator id 16 through sender and then resets the main
  /// branch through Reset1.
  /// </summary>
  private void Reset18(Tree sender) {
    if (!rst18) { return; }
    this.init18 = true;
    sender.ResetAgent(16, sender, string.Empty, 0.0f);
    this.Reset1(sender);
    rst18 = false;
  } private bool rst18;
  /// <summary>
  /// Default constructor, binding the agent's forward methods by reflection.
  /// </summary>
  /// <param name="agent">The agent that owns this behaviour tree.</param>
  internal BTBehaviourLibraryNPCT43(IAgent agent) : this(agent, true) { }

  /// <summary>
  /// Initializes a new instance of the <see cref="BTBehaviourLibraryNPCT43"/> class.
  /// </summary>
  /// <param name="agent">The agent that owns this behaviour tree.</param>
  /// <param name="reflectAgent">Whether to bind agent methods by reflection.</param>
  internal BTBehaviourLibraryNPCT43(IAgent agent, bool reflectAgent) {
    // Starts with no active node, no active id and Unknown tracking enums, which match the values
    // that Reset restores.
    activeComponent = -1;
    activeID = -1;
    this.activeStringParameter = string.Empty;
    this.activeContext = BLBehaviourLibraryNPC.ContextType.Unknown;
    lastTickedAction = BLBehaviourLibraryNPC.ActionType.Unknown;
    lastTickedDecorator = BLBehaviourLibraryNPC.DecoratorType.Unknown;
    
    // Each reference node gets its own nested tree instance. They must exist before any Tick,
    // because the reference node methods call them with no null check.
    ref9 = new BTBehaviourLibraryNPCT48();
    ref11 = new BTBehaviourLibraryNPCT47();
    ref13 = new BTBehaviourLibraryNPCT42();
    ref15 = new BTBehaviourLibraryNPCT42();
    ref16 = new BTBehaviourLibraryNPCT48();
    ref17 = new BTBehaviourLibraryNPCT45();
    
    // Both initialisers run before any forwards are bound.
    Core.Init();
    base.Init(agent);
    // If reflectAgent is false, no forwards are bound, and each id falls back to the agent until a
    // Set*Forward call installs one.
    if (reflectAgent) {
      ReflectForwards(agent);
    }
  }
}
