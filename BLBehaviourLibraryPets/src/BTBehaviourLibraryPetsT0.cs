/*
 * Runs one fixed behaviour tree, resuming on each Tick call where the previous call stopped. Tick
 * enters the root sequence Tick34. Sequences and decorators nest below it, down to action leaves
 * and nine nodes that hand control to nested tree instances held in the ref fields. Decorator and
 * action leaves call sender.TickAgent with a numeric id and parameters. TickAgent dispatches to
 * init, tick and reset delegates stored through SetInitForward, SetTickForward, SetResetForward or
 * ReflectForwards, and falls back to the sender's ActiveAgent when none is stored. Per-node state
 * lives in idxN, initN and rstN, and each ResetN clears it for its own subtree. A Reset that
 * arrives while a tick is in progress is deferred until that tick returns.
 */
using Behave.Runtime;

/// <summary>
/// Two separate numberings meet in this class. Component numbers 0 to 35 are what
/// SetActiveComponent records. TickAgent ids are the numbers dispatched to forwards. For example,
/// component 1 ticks decorator id 40, and component 7 ticks action id 22.
/// </summary>
public class BTBehaviourLibraryPetsT0 : Tree
{
   /// <summary>
   /// Starts at -1 and then holds the number of the node most recently entered by a TickN method.
   /// No caller sets it back when a child returns, so after a tick it names the last node reached,
   /// not the node that is currently running.
   /// </summary>
   private int activeComponent = -1;
   /// <summary>
   /// Holds the id of the leaf whose TickAgent or ResetAgent call is in progress. Both methods set
   /// it back to -1 before they return.
   /// </summary>
   private int activeID = -1;
   /// <summary>
   /// Set from the caller's argument only for the length of a TickAgent or ResetAgent call and read
   /// through ActiveFloatParameter. For example, while Tick1 is ticking decorator 40 it holds 20,
   /// and afterwards it returns to 0.
   /// </summary>
   private float activeFloatParameter = 0f;
   /// <summary>
   /// Same lifetime as activeFloatParameter. Tick8 is the only node here that passes a non-empty
   /// string, which it does for action 20; every other node passes string.Empty.
   /// </summary>
   private string activeStringParameter = string.Empty;
   /// <summary>
   /// Non-null only while Tick or Reset is executing, so ActiveAgent returns null between calls.
   /// Both methods clear it on the way out.
   /// </summary>
   private IAgent activeAgent = null;
   /// <summary>
   /// The data object passed to Tick or Reset, cleared on exit like activeAgent. The reference
   /// nodes read it back from the sender through ActiveData, not from this field.
   /// </summary>
   private object activeData = null;
   /// <summary>
   /// Chosen by SetActiveComponent. It is non-null only when the most recently entered node is one
   /// of the nine reference nodes.
   /// </summary>
   private Tree activeReferenceTree = null;
   /// <summary>
   /// Written only through the ActiveContext setter, which casts the int. Reset puts it back to
   /// Unknown.
   /// </summary>
   private BLBehaviourLibraryPets.ContextType activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
   /// <summary>
   /// Written through the LastTickedAction setter after each action leaf's TickAgent call, and
   /// returned to Unknown by Reset.
   /// </summary>
   private BLBehaviourLibraryPets.ActionType lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
   /// <summary>
   /// Written through the LastTickedDecorator setter after each decorator node's TickAgent call,
   /// and returned to Unknown by Reset.
   /// </summary>
   private BLBehaviourLibraryPets.DecoratorType lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
   /// <summary>
   /// Copied from Resources.Time at the start of every Tick call.
   /// </summary>
   private float lastTickTime = 0f;
   /// <summary>
   /// Shared by both LastTicked setters, so it holds whichever action or decorator number was set
   /// most recently. Reset leaves it unchanged.
   /// </summary>
   private int lastTicked = 0;
   /// <summary>
   /// True only between entering and leaving Tick. Reset checks it so that a reset requested from
   /// inside a tick does not tear down node state while TickN methods are still on the stack.
   /// </summary>
   private bool tickActive = false;
   /// <summary>
   /// Set by Reset when it is called during a tick. Tick then performs the real reset once the tree
   /// walk has finished.
   /// </summary>
   private bool resetRequest = false;
   /// <summary>
   /// Copy of the init argument from the latest TickAgent call.
   /// </summary>
   private bool init = false;
   /// <summary>
   /// One initN flag per decorator or action node, named after the component number. True means
   /// that node's next TickAgent call passes init=true, which runs the init forward first. The flag
   /// goes false while the node is running and back to true in its ResetN.
   /// </summary>
   private bool init1 = true;
   private bool init3 = true;
   private bool init5 = true;
   private bool init7 = true;
   private bool init8 = true;
   private bool init9 = true;
   private bool init10 = true;
   /// <summary>
   /// Nested tree instances are created once, together with this tree, and reused on every tick.
   /// ref11 and ref27 are distinct T9 instances, and ref17 and ref26 are distinct T1 instances, so
   /// each reference node keeps its own progress.
   /// </summary>
   BTBehaviourLibraryPetsT9 ref11 = new BTBehaviourLibraryPetsT9();
   private bool init12 = true;
   private bool init14 = true;
   private bool init16 = true;
   BTBehaviourLibraryPetsT1 ref17 = new BTBehaviourLibraryPetsT1();
   private bool init18 = true;
   private bool init20 = true;
   BTBehaviourLibraryPetsT3 ref21 = new BTBehaviourLibraryPetsT3();
   private bool init22 = true;
   BTBehaviourLibraryPetsT5 ref23 = new BTBehaviourLibraryPetsT5();
   private bool init25 = true;
   BTBehaviourLibraryPetsT1 ref26 = new BTBehaviourLibraryPetsT1();
   BTBehaviourLibraryPetsT9 ref27 = new BTBehaviourLibraryPetsT9();
   private bool init28 = true;
   private bool init30 = true;
   BTBehaviourLibraryPetsT6 ref31 = new BTBehaviourLibraryPetsT6();
   BTBehaviourLibraryPetsT8 ref32 = new BTBehaviourLibraryPetsT8();
   BTBehaviourLibraryPetsT4 ref33 = new BTBehaviourLibraryPetsT4();
   private bool init35 = true;
   /// <summary>
   /// For every leaf id there are three delegate slots. AIF/DIF is called on the init tick, ATF/DTF
   /// on every tick, and ARF/DRF on reset. A null slot makes TickAgent or ResetAgent fall back to
   /// the sender's ActiveAgent. The A prefix holds action ids and the D prefix holds decorator ids.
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
   /// <summary>
   /// This triple belongs to id 21 and is bound to the name stopAction. The AIFStop triple belongs
   /// to id 22 and StopAction, so the two differ only in letter case.
   /// </summary>
   private TickForward AIFstop;
   private TickForward ATFstop;
   private ResetForward ARFstop;
   private TickForward AIFWalkRandomDir;
   private TickForward ATFWalkRandomDir;
   private ResetForward ARFWalkRandomDir;
   private TickForward AIFSeekTarget;
   private TickForward ATFSeekTarget;
   private ResetForward ARFSeekTarget;
   private TickForward AIFEvadeTarget;
   private TickForward ATFEvadeTarget;
   private ResetForward ARFEvadeTarget;
   private TickForward AIFSeekPlayer;
   private TickForward ATFSeekPlayer;
   private ResetForward ARFSeekPlayer;
   private TickForward AIFDieEffect;
   private TickForward ATFDieEffect;
   private ResetForward ARFDieEffect;
   private TickForward AIFTeleportToPlayer;
   private TickForward ATFTeleportToPlayer;
   private ResetForward ARFTeleportToPlayer;
   private TickForward AIFNotifyDeath;
   private TickForward ATFNotifyDeath;
   private ResetForward ARFNotifyDeath;
   private TickForward AIFPetLoseExperience;
   private TickForward ATFPetLoseExperience;
   private ResetForward ARFPetLoseExperience;
   private TickForward AIFDestroy;
   private TickForward ATFDestroy;
   private ResetForward ARFDestroy;
   private TickForward AIFAttack;
   private TickForward ATFAttack;
   private ResetForward ARFAttack;
   private TickForward AIFFacePlayer;
   private TickForward ATFFacePlayer;
   private ResetForward ARFFacePlayer;
   /// <summary>
   /// Decorator delegate slots. Their ids (28 to 45) do not overlap the action ids (1 to 26) in any
   /// of the switches.
   /// </summary>
   private TickForward DIFDuration;
   private TickForward DTFDuration;
   private ResetForward DRFDuration;
   private TickForward DIFIfRandom;
   private TickForward DTFIfRandom;
   private ResetForward DRFIfRandom;
   private TickForward DIFWhilePlayerInRange;
   private TickForward DTFWhilePlayerInRange;
   private ResetForward DRFWhilePlayerInRange;
   private TickForward DIFWhileTargetNotInRange;
   private TickForward DTFWhileTargetNotInRange;
   private ResetForward DRFWhileTargetNotInRange;
   private TickForward DIFWhilePlayerNotInRange;
   private TickForward DTFWhilePlayerNotInRange;
   private ResetForward DRFWhilePlayerNotInRange;
   private TickForward DIFWhileTargetInRange;
   private TickForward DTFWhileTargetInRange;
   private ResetForward DRFWhileTargetInRange;
   private TickForward DIFWhileNotCreative;
   private TickForward DTFWhileNotCreative;
   private ResetForward DRFWhileNotCreative;
   private TickForward DIFWhileTargetIsLoot;
   private TickForward DTFWhileTargetIsLoot;
   private ResetForward DRFWhileTargetIsLoot;
   private TickForward DIFWhileTargetIsMob;
   private TickForward DTFWhileTargetIsMob;
   private ResetForward DRFWhileTargetIsMob;
   private TickForward DIFWhileHealth;
   private TickForward DTFWhileHealth;
   private ResetForward DRFWhileHealth;
   private TickForward DIFWhileNotHealth;
   private TickForward DTFWhileNotHealth;
   private ResetForward DRFWhileNotHealth;
   private TickForward DIFWhileAlive;
   private TickForward DTFWhileAlive;
   private ResetForward DRFWhileAlive;
   /// <summary>
   /// Core.Init runs before base.Init sees the agent. When reflectAgent is true, the agent object
   /// itself is also passed to ReflectForwards, so the forwards are looked up on the agent.
   /// </summary>
   internal BTBehaviourLibraryPetsT0(IAgent agent, bool reflectAgent) : base()
   {
      Core.Init();
      if (resetRequest) {}
      base.Init(agent);
      if (reflectAgent)
      {
         ReflectForwards(agent);
      }
   }
   /// <summary>
   /// Convenience overload that always asks for the agent to be reflected.
   /// </summary>
   internal BTBehaviourLibraryPetsT0(IAgent agent) : this (agent, true) {}
   /// <summary>
   /// Reports the action enum type so that callers can map action numbers to names.
   /// </summary>
   public override System.Type LibraryActions {get{return(typeof(BLBehaviourLibraryPets.ActionType));}}
   /// <summary>
   /// Write-only. The int is cast straight to ContextType with no range check.
   /// </summary>
   public override int ActiveContext {set {activeContext = (BLBehaviourLibraryPets.ContextType)value;}}
   /// <summary>
   /// Fixed value of 10, the same for every instance.
   /// </summary>
   public override float Frequency {get{return(10);}}
   public override string ActiveStringParameter {get{return(activeStringParameter);}}
   public override float ActiveFloatParameter {get{return(activeFloatParameter);}}
   public override IAgent ActiveAgent {get{return(activeAgent);}}
   public override object ActiveData {get{return(activeData);}}
   /// <summary>
   /// Each action leaf sets this right after its TickAgent call, for example Tick7 sets 22. The
   /// same value is also copied into lastTicked.
   /// </summary>
   public override int LastTickedAction {set {lastTickedAction = (BLBehaviourLibraryPets.ActionType)value; lastTicked = (int)lastTickedAction;}}
   /// <summary>
   /// Each decorator node sets this after its TickAgent call. It overwrites lastTicked just as
   /// LastTickedAction does.
   /// </summary>
   public override int LastTickedDecorator {set {lastTickedDecorator = (BLBehaviourLibraryPets.DecoratorType)value; lastTicked = (int)lastTickedDecorator;}}
   public override string Name { get { return "ALIENDOG/AlienDogBehaviour"; } }
   public override string ToString() { return Name; }
   public override int ActiveComponent { get { return activeComponent; } }
   public override Tree ActiveReferenceTree { get { return activeReferenceTree; } }
   /// <summary>
   /// This tree carries no asset bytes and always returns null.
   /// </summary>
   public override byte[] AssetData { get { return null; } }
   /// <summary>
   /// Always reports true. The setter discards whatever value it is given.
   /// </summary>
   public override bool Plugged { get { return true; } set {} }

   /// <summary>
   /// Records which node is executing and, for the nine reference nodes, which nested tree it
   /// delegates to. For example, id 11 selects ref11 and id 32 selects ref32, while ids such as 5
   /// or 34 set activeReferenceTree to null.
   /// </summary>
   private void SetActiveComponent (int id)
   {
      activeComponent = id;
      switch(id)
      {
      case 11: activeReferenceTree = ref11; break;
      case 17: activeReferenceTree = ref17; break;
      case 21: activeReferenceTree = ref21; break;
      case 23: activeReferenceTree = ref23; break;
      case 26: activeReferenceTree = ref26; break;
      case 27: activeReferenceTree = ref27; break;
      case 31: activeReferenceTree = ref31; break;
      case 32: activeReferenceTree = ref32; break;
      case 33: activeReferenceTree = ref33; break;
      default: activeReferenceTree = null; break;
      }
   }

   /// <summary>
   /// Entry point for one evaluation step. It exposes the agent and data for the length of the walk
   /// through Tick34, then clears them. The result is Running until the root sequence finishes both
   /// of its children.
   /// </summary>
   public override BehaveResult Tick(IAgent agent, Tree sender, object data)
   {
      tickActive = true;
      activeAgent = agent;
      activeData = data;
      lastTickTime = Resources.Time;
      BehaveResult result = Tick34(sender);
      activeData = null;
      activeAgent = null;
      tickActive = false;
      // A Reset that arrived during Tick34 only raised resetRequest. The deferred reset is carried
      // out here, after tickActive has been cleared, so Reset will not defer it again.
      if (resetRequest)
      {
         Reset(agent, sender, data);
      }
      return(result);
   }

   /// <summary>
   /// Clears every node below the root through Reset34, then returns the context and last-ticked
   /// markers to Unknown. The agent and data are exposed during the walk because the reset forwards
   /// can read them.
   /// </summary>
   public override void Reset(IAgent agent, Tree sender, object data)
   {
      // Called from inside a tick, for example by a forward, Reset must not clear idx and rst
      // fields that active TickN frames still rely on. It records the request, and Tick replays it
      // afterwards.
      if (tickActive)
      {
         resetRequest = true;
         return;
      }
      resetRequest = false;
      activeAgent = agent;
      activeData = data;
      Reset34(sender);
      activeData = null;
      activeAgent = null;
      lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
      lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
      activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
   }

   /// <summary>
   /// Runs one leaf step for a known id. When init is true and an init forward exists, a Failure
   /// from that forward ends the step as Failure. Success or Running from the init forward is
   /// discarded and the tick forward runs in the same call. Without a tick forward, the sender's
   /// ActiveAgent.Tick supplies the result. Unknown ids are logged and fail.
   /// </summary>
   public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter)
   {
      BehaveResult result = BehaveResult.Success;
      activeID = id;
      this.init = init;
      activeStringParameter = stringParameter;
      activeFloatParameter = floatParameter;
      switch(id)
      {
      case 22:
         // Example for id 22 with init true: if AIFStop returns Running, the condition is false,
         // so the step goes on to ATFStop and returns its result. The init forward's own result is
         // therefore kept only when it is Failure.
         if (init && AIFStop != null && AIFStop(sender) == BehaveResult.Failure)
         {
            result = BehaveResult.Failure;
         }
         else if (ATFStop != null)
         {
            result = ATFStop(sender);
         }
         else
         {
            // Fallback path: with no tick forward bound for this id, the decision is left to the
            // sender's active agent. This requires sender.ActiveAgent to be non-null, which for
            // this class holds only during Tick.
            result = sender.ActiveAgent.Tick(sender);
         }
         break;
      case 20:
         if (init && AIFStartAnimation != null && AIFStartAnimation(sender) == BehaveResult.Failure)
         {
            result = BehaveResult.Failure;
         }
         else if (ATFStartAnimation != null)
         {
            result = ATFStartAnimation(sender);
         }
         else
         {
            result = sender.ActiveAgent.Tick(sender);
         }
         break;
      case 25:
         if (init && AIFWait != null && AIFWait(sender) == BehaveResult.Failure)
         {
            result = BehaveResult.Failure;
         }
         else if (ATFWait != null)
         {
            result = ATFWait(sender);
         }
         else
         {
            result = sender.ActiveAgent.Tick(sender);
         }
         break;
      case 21:
         if (init && AIFstop != null && AIFstop(sender) == BehaveResult.Failure)
         {
            result = BehaveResult.Failure;
         }
         else if (ATFstop != null)
         {
            result = ATFstop(sender);
         }
         else
         {
            result = sender.ActiveAgent.Tick(sender);
         }
         break;
      case 26:
         if (init && AIFWalkRandomDir != null && AIFWalkRandomDir(sender) == BehaveResult.Failure)
         {
            result = BehaveResult.Failure;
         }
         else if (ATFWalkRandomDir != null)
         {
            result = ATFWalkRandomDir(sender);
         }
         else
         {
            result = sender.ActiveAgent.Tick(sender);
         }
         break;
      case 19:
         if (init && AIFSeekTarget != null && AIFSeekTarget(sender) == BehaveResult.Failure)
         {
            result = BehaveResult.Failure;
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
      case 9:
         if (init && AIFEvadeTarget != null && AIFEvadeTarget(sender) == BehaveResult.Failure)
         {
            result = BehaveResult.Failure;
         }
         else if (ATFEvadeTarget != null)
         {
            result = ATFEvadeTarget(sender);
         }
         else
         {
            result = sender.ActiveAgent.Tick(sender);
         }
         break;
      case 18:
         if (init && AIFSeekPlayer != null && AIFSeekPlayer(sender) == BehaveResult.Failure)
         {
            result = BehaveResult.Failure;
         }
         else if (ATFSeekPlayer != null)
         {
            result = ATFSeekPlayer(sender);
         }
         else
         {
            result = sender.ActiveAgent.Tick(sender);
         }
         break;
      case 5:
         if (init && AIFDieEffect != null && AIFDieEffect(sender) == BehaveResult.Failure)
         {
            result = BehaveResult.Failure;
         }
         else if (ATFDieEffect != null)
         {
            result = ATFDieEffect(sender);
         }
         else
         {
            result = sender.ActiveAgent.Tick(sender);
         }
         break;
      case 24:
         if (init && AIFTeleportToPlayer != null && AIFTeleportToPlayer(sender) == BehaveResult.Failure)
         {
            result = BehaveResult.Failure;
         }
         else if (ATFTeleportToPlayer != null)
         {
            result = ATFTeleportToPlayer(sender);
         }
         else
         {
            result = sender.ActiveAgent.Tick(sender);
         }
         break;
      case 16:
         if (init && AIFNotifyDeath != null && AIFNotifyDeath(sender) == BehaveResult.Failure)
         {
            result = BehaveResult.Failure;
         }
         else if (ATFNotifyDeath != null)
         {
            result = ATFNotifyDeath(sender);
         }
         else
         {
            result = sender.ActiveAgent.Tick(sender);
         }
         break;
      case 17:
         if (init && AIFPetLoseExperience != null && AIFPetLoseExperience(sender) == BehaveResult.Failure)
         {
            result = BehaveResult.Failure;
         }
         else if (ATFPetLoseExperience != null)
         {
            result = ATFPetLoseExperience(sender);
         }
         else
         {
            result = sender.ActiveAgent.Tick(sender);
         }
         break;
      case 4:
         if (init && AIFDestroy != null && AIFDestroy(sender) == BehaveResult.Failure)
         {
            result = BehaveResult.Failure;
         }
         else if (ATFDestroy != null)
         {
            result = ATFDestroy(sender);
         }
         else
         {
            result = sender.ActiveAgent.Tick(sender);
         }
         break;
      case 1:
         if (init && AIFAttack != null && AIFAttack(sender) == BehaveResult.Failure)
         {
            result = BehaveResult.Failure;
         }
         else if (ATFAttack != null)
         {
            result = ATFAttack(sender);
         }
         else
         {
            result = sender.ActiveAgent.Tick(sender);
         }
         break;
      case 10:
         if (init && AIFFacePlayer != null && AIFFacePlayer(sender) == BehaveResult.Failure)
         {
            result = BehaveResult.Failure;
         }
         else if (ATFFacePlayer != null)
         {
            result = ATFFacePlayer(sender);
         }
         else
         {
            result = sender.ActiveAgent.Tick(sender);
         }
         break;
      case 28:
         if (init && DIFDuration != null && DIFDuration(sender) == BehaveResult.Failure)
         {
            result = BehaveResult.Failure;
         }
         else if (DTFDuration != null)
         {
            result = DTFDuration(sender);
         }
         else
         {
            result = sender.ActiveAgent.Tick(sender);
         }
         break;
      case 33:
         if (init && DIFIfRandom != null && DIFIfRandom(sender) == BehaveResult.Failure)
         {
            result = BehaveResult.Failure;
         }
         else if (DTFIfRandom != null)
         {
            result = DTFIfRandom(sender);
         }
         else
         {
            result = sender.ActiveAgent.Tick(sender);
         }
         break;
      case 40:
         if (init && DIFWhilePlayerInRange != null && DIFWhilePlayerInRange(sender) == BehaveResult.Failure)
         {
            result = BehaveResult.Failure;
         }
         else if (DTFWhilePlayerInRange != null)
         {
            result = DTFWhilePlayerInRange(sender);
         }
         else
         {
            result = sender.ActiveAgent.Tick(sender);
         }
         break;
      case 45:
         if (init && DIFWhileTargetNotInRange != null && DIFWhileTargetNotInRange(sender) == BehaveResult.Failure)
         {
            result = BehaveResult.Failure;
         }
         else if (DTFWhileTargetNotInRange != null)
         {
            result = DTFWhileTargetNotInRange(sender);
         }
         else
         {
            result = sender.ActiveAgent.Tick(sender);
         }
         break;
      case 41:
         if (init && DIFWhilePlayerNotInRange != null && DIFWhilePlayerNotInRange(sender) == BehaveResult.Failure)
         {
            result = BehaveResult.Failure;
         }
         else if (DTFWhilePlayerNotInRange != null)
         {
            result = DTFWhilePlayerNotInRange(sender);
         }
         else
         {
            result = sender.ActiveAgent.Tick(sender);
         }
         break;
      case 42:
         if (init && DIFWhileTargetInRange != null && DIFWhileTargetInRange(sender) == BehaveResult.Failure)
         {
            result = BehaveResult.Failure;
         }
         else if (DTFWhileTargetInRange != null)
         {
            result = DTFWhileTargetInRange(sender);
         }
         else
         {
            result = sender.ActiveAgent.Tick(sender);
         }
         break;
      case 38:
         if (init && DIFWhileNotCreative != null && DIFWhileNotCreative(sender) == BehaveResult.Failure)
         {
            result = BehaveResult.Failure;
         }
         else if (DTFWhileNotCreative != null)
         {
            result = DTFWhileNotCreative(sender);
         }
         else
         {
            result = sender.ActiveAgent.Tick(sender);
         }
         break;
      case 43:
         if (init && DIFWhileTargetIsLoot != null && DIFWhileTargetIsLoot(sender) == BehaveResult.Failure)
         {
            result = BehaveResult.Failure;
         }
         else if (DTFWhileTargetIsLoot != null)
         {
            result = DTFWhileTargetIsLoot(sender);
         }
         else
         {
            result = sender.ActiveAgent.Tick(sender);
         }
         break;
      case 44:
         if (init && DIFWhileTargetIsMob != null && DIFWhileTargetIsMob(sender) == BehaveResult.Failure)
         {
            result = BehaveResult.Failure;
         }
         else if (DTFWhileTargetIsMob != null)
         {
            result = DTFWhileTargetIsMob(sender);
         }
         else
         {
            result = sender.ActiveAgent.Tick(sender);
         }
         break;
      case 37:
         if (init && DIFWhileHealth != null && DIFWhileHealth(sender) == BehaveResult.Failure)
         {
            result = BehaveResult.Failure;
         }
         else if (DTFWhileHealth != null)
         {
            result = DTFWhileHealth(sender);
         }
         else
         {
            result = sender.ActiveAgent.Tick(sender);
         }
         break;
      case 39:
         if (init && DIFWhileNotHealth != null && DIFWhileNotHealth(sender) == BehaveResult.Failure)
         {
            result = BehaveResult.Failure;
         }
         else if (DTFWhileNotHealth != null)
         {
            result = DTFWhileNotHealth(sender);
         }
         else
         {
            result = sender.ActiveAgent.Tick(sender);
         }
         break;
      case 35:
         if (init && DIFWhileAlive != null && DIFWhileAlive(sender) == BehaveResult.Failure)
         {
            result = BehaveResult.Failure;
         }
         else if (DTFWhileAlive != null)
         {
            result = DTFWhileAlive(sender);
         }
         else
         {
            result = sender.ActiveAgent.Tick(sender);
         }
         break;
      // Reached for any id that has no case here, for example 2 or 46. The call logs the id and
      // reports Failure instead of throwing.
      default:
         Resources.LogError("Tree evaluation error: Invalid ID: " + id);
         result = BehaveResult.Failure;
         break;
      }
      // The parameters are visible only while the forward runs. Clearing them here stops a later
      // reader from seeing stale values from this leaf.
      activeID = -1;
      activeStringParameter = string.Empty;
      activeFloatParameter = 0f;
      return(result);
   }

   /// <summary>
   /// Undoes a leaf's effects. A bound reset forward is used instead of the agent's own Reset,
   /// never together with it. Ids with no case, and ids whose reset slot is null, both reach the
   /// agent's Reset at the end.
   /// </summary>
   public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter)
   {
      activeID = id;
      activeStringParameter = stringParameter;
      activeFloatParameter = floatParameter;
      switch(id)
      {
      case 22:
         // On this path the method returns after clearing only activeID. The string and float
         // parameters keep the values passed in until the next TickAgent or ResetAgent call
         // overwrites them.
         if (ARFStop != null)
         {
            ARFStop(sender);
            activeID = -1;
            return;
         }
         break;
      case 20:
         if (ARFStartAnimation != null)
         {
            ARFStartAnimation(sender);
            activeID = -1;
            return;
         }
         break;
      case 25:
         if (ARFWait != null)
         {
            ARFWait(sender);
            activeID = -1;
            return;
         }
         break;
      case 21:
         if (ARFstop != null)
         {
            ARFstop(sender);
            activeID = -1;
            return;
         }
         break;
      case 26:
         if (ARFWalkRandomDir != null)
         {
            ARFWalkRandomDir(sender);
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
      case 9:
         if (ARFEvadeTarget != null)
         {
            ARFEvadeTarget(sender);
            activeID = -1;
            return;
         }
         break;
      case 18:
         if (ARFSeekPlayer != null)
         {
            ARFSeekPlayer(sender);
            activeID = -1;
            return;
         }
         break;
      case 5:
         if (ARFDieEffect != null)
         {
            ARFDieEffect(sender);
            activeID = -1;
            return;
         }
         break;
      case 24:
         if (ARFTeleportToPlayer != null)
         {
            ARFTeleportToPlayer(sender);
            activeID = -1;
            return;
         }
         break;
      case 16:
         if (ARFNotifyDeath != null)
         {
            ARFNotifyDeath(sender);
            activeID = -1;
            return;
         }
         break;
      case 17:
         if (ARFPetLoseExperience != null)
         {
            ARFPetLoseExperience(sender);
            activeID = -1;
            return;
         }
         break;
      case 4:
         if (ARFDestroy != null)
         {
            ARFDestroy(sender);
            activeID = -1;
            return;
         }
         break;
      case 1:
         if (ARFAttack != null)
         {
            ARFAttack(sender);
            activeID = -1;
            return;
         }
         break;
      case 10:
         if (ARFFacePlayer != null)
         {
            ARFFacePlayer(sender);
            activeID = -1;
            return;
         }
         break;
      case 28:
         if (DRFDuration != null)
         {
            DRFDuration(sender);
            activeID = -1;
            return;
         }
         break;
      case 33:
         if (DRFIfRandom != null)
         {
            DRFIfRandom(sender);
            activeID = -1;
            return;
         }
         break;
      case 40:
         if (DRFWhilePlayerInRange != null)
         {
            DRFWhilePlayerInRange(sender);
            activeID = -1;
            return;
         }
         break;
      case 45:
         if (DRFWhileTargetNotInRange != null)
         {
            DRFWhileTargetNotInRange(sender);
            activeID = -1;
            return;
         }
         break;
      case 41:
         if (DRFWhilePlayerNotInRange != null)
         {
            DRFWhilePlayerNotInRange(sender);
            activeID = -1;
            return;
         }
         break;
      case 42:
         if (DRFWhileTargetInRange != null)
         {
            DRFWhileTargetInRange(sender);
            activeID = -1;
            return;
         }
         break;
      case 38:
         if (DRFWhileNotCreative != null)
         {
            DRFWhileNotCreative(sender);
            activeID = -1;
            return;
         }
         break;
      case 43:
         if (DRFWhileTargetIsLoot != null)
         {
            DRFWhileTargetIsLoot(sender);
            activeID = -1;
            return;
         }
         break;
      case 44:
         if (DRFWhileTargetIsMob != null)
         {
            DRFWhileTargetIsMob(sender);
            activeID = -1;
            return;
         }
         break;
      case 37:
         if (DRFWhileHealth != null)
         {
            DRFWhileHealth(sender);
            activeID = -1;
            return;
         }
         break;
      case 39:
         if (DRFWhileNotHealth != null)
         {
            DRFWhileNotHealth(sender);
            activeID = -1;
            return;
         }
         break;
      case 35:
         if (DRFWhileAlive != null)
         {
            DRFWhileAlive(sender);
            activeID = -1;
            return;
         }
         break;
      }
      // Reached when no reset forward was bound, or when the id matched no case. Unlike TickAgent,
      // an unknown id is not logged here.
      sender.ActiveAgent.Reset(sender);
      activeID = -1;
      activeStringParameter = string.Empty;
      activeFloatParameter = 0f;
   }

   /// <summary>
   /// Stores or replaces the init delegate for a leaf id. Passing null removes it, because
   /// TickAgent checks every slot for null. The return value is false, with nothing stored, for any
   /// id outside the 27 listed here.
   /// </summary>
   public override bool SetInitForward(int id, TickForward init)
   {
      switch(id)
      {
      case 22: AIFStop = init; break;
      case 20: AIFStartAnimation = init; break;
      case 25: AIFWait = init; break;
      case 21: AIFstop = init; break;
      case 26: AIFWalkRandomDir = init; break;
      case 19: AIFSeekTarget = init; break;
      case 9: AIFEvadeTarget = init; break;
      case 18: AIFSeekPlayer = init; break;
      case 5: AIFDieEffect = init; break;
      case 24: AIFTeleportToPlayer = init; break;
      case 16: AIFNotifyDeath = init; break;
      case 17: AIFPetLoseExperience = init; break;
      case 4: AIFDestroy = init; break;
      case 1: AIFAttack = init; break;
      case 10: AIFFacePlayer = init; break;
      case 28: DIFDuration = init; break;
      case 33: DIFIfRandom = init; break;
      case 40: DIFWhilePlayerInRange = init; break;
      case 45: DIFWhileTargetNotInRange = init; break;
      case 41: DIFWhilePlayerNotInRange = init; break;
      case 42: DIFWhileTargetInRange = init; break;
      case 38: DIFWhileNotCreative = init; break;
      case 43: DIFWhileTargetIsLoot = init; break;
      case 44: DIFWhileTargetIsMob = init; break;
      case 37: DIFWhileHealth = init; break;
      case 39: DIFWhileNotHealth = init; break;
      case 35: DIFWhileAlive = init; break;
      default: return(false);
      }
      return(true);
   }

   /// <summary>
   /// Same id set and same rules as SetInitForward, but for the delegate TickAgent runs on every
   /// step. A null here makes the leaf fall back to the agent.
   /// </summary>
   public override bool SetTickForward(int id, TickForward tick)
   {
      switch(id)
      {
      case 22: ATFStop = tick; break;
      case 20: ATFStartAnimation = tick; break;
      case 25: ATFWait = tick; break;
      case 21: ATFstop = tick; break;
      case 26: ATFWalkRandomDir = tick; break;
      case 19: ATFSeekTarget = tick; break;
      case 9: ATFEvadeTarget = tick; break;
      case 18: ATFSeekPlayer = tick; break;
      case 5: ATFDieEffect = tick; break;
      case 24: ATFTeleportToPlayer = tick; break;
      case 16: ATFNotifyDeath = tick; break;
      case 17: ATFPetLoseExperience = tick; break;
      case 4: ATFDestroy = tick; break;
      case 1: ATFAttack = tick; break;
      case 10: ATFFacePlayer = tick; break;
      case 28: DTFDuration = tick; break;
      case 33: DTFIfRandom = tick; break;
      case 40: DTFWhilePlayerInRange = tick; break;
      case 45: DTFWhileTargetNotInRange = tick; break;
      case 41: DTFWhilePlayerNotInRange = tick; break;
      case 42: DTFWhileTargetInRange = tick; break;
      case 38: DTFWhileNotCreative = tick; break;
      case 43: DTFWhileTargetIsLoot = tick; break;
      case 44: DTFWhileTargetIsMob = tick; break;
      case 37: DTFWhileHealth = tick; break;
      case 39: DTFWhileNotHealth = tick; break;
      case 35: DTFWhileAlive = tick; break;
      default: return(false);
      }
      return(true);
   }

   /// <summary>
   /// Same id set as the other two setters. The stored delegate replaces the agent's Reset in
   /// ResetAgent for that id.
   /// </summary>
   public override bool SetResetForward(int id, ResetForward reset)
   {
      switch(id)
      {
      case 22: ARFStop = reset; break;
      case 20: ARFStartAnimation = reset; break;
      case 25: ARFWait = reset; break;
      case 21: ARFstop = reset; break;
      case 26: ARFWalkRandomDir = reset; break;
      case 19: ARFSeekTarget = reset; break;
      case 9: ARFEvadeTarget = reset; break;
      case 18: ARFSeekPlayer = reset; break;
      case 5: ARFDieEffect = reset; break;
      case 24: ARFTeleportToPlayer = reset; break;
      case 16: ARFNotifyDeath = reset; break;
      case 17: ARFPetLoseExperience = reset; break;
      case 4: ARFDestroy = reset; break;
      case 1: ARFAttack = reset; break;
      case 10: ARFFacePlayer = reset; break;
      case 28: DRFDuration = reset; break;
      case 33: DRFIfRandom = reset; break;
      case 40: DRFWhilePlayerInRange = reset; break;
      case 45: DRFWhileTargetNotInRange = reset; break;
      case 41: DRFWhilePlayerNotInRange = reset; break;
      case 42: DRFWhileTargetInRange = reset; break;
      case 38: DRFWhileNotCreative = reset; break;
      case 43: DRFWhileTargetIsLoot = reset; break;
      case 44: DRFWhileTargetIsMob = reset; break;
      case 37: DRFWhileHealth = reset; break;
      case 39: DRFWhileNotHealth = reset; break;
      case 35: DRFWhileAlive = reset; break;
      default: return(false);
      }
      return(true);
   }

   /// <summary>
   /// Hands the base class each leaf id paired with a name, covering all 27 ids that the
   /// Set*Forward switches accept. With a null target nothing is passed on.
   /// </summary>
   public override void ReflectForwards(object target)
   {
      if (target != null)
      {
         // The ids must stay in step with the TickAgent and Set*Forward cases. A name paired with
         // the wrong id would drive a different leaf's slot.
         base.ReflectForwards(target, 22, "StopAction");
         base.ReflectForwards(target, 20, "StartAnimationAction");
         base.ReflectForwards(target, 25, "WaitAction");
         base.ReflectForwards(target, 21, "stopAction");
         base.ReflectForwards(target, 26, "WalkRandomDirAction");
         base.ReflectForwards(target, 19, "SeekTargetAction");
         base.ReflectForwards(target, 9, "EvadeTargetAction");
         base.ReflectForwards(target, 18, "SeekPlayerAction");
         base.ReflectForwards(target, 5, "DieEffectAction");
         base.ReflectForwards(target, 24, "TeleportToPlayerAction");
         base.ReflectForwards(target, 16, "NotifyDeathAction");
         base.ReflectForwards(target, 17, "PetLoseExperienceAction");
         base.ReflectForwards(target, 4, "DestroyAction");
         base.ReflectForwards(target, 1, "AttackAction");
         base.ReflectForwards(target, 10, "FacePlayerAction");
         base.ReflectForwards(target, 28, "DurationDecorator");
         base.ReflectForwards(target, 33, "IfRandomDecorator");
         base.ReflectForwards(target, 40, "WhilePlayerInRangeDecorator");
         base.ReflectForwards(target, 45, "WhileTargetNotInRangeDecorator");
         base.ReflectForwards(target, 41, "WhilePlayerNotInRangeDecorator");
         base.ReflectForwards(target, 42, "WhileTargetInRangeDecorator");
         base.ReflectForwards(target, 38, "WhileNotCreativeDecorator");
         base.ReflectForwards(target, 43, "WhileTargetIsLootDecorator");
         base.ReflectForwards(target, 44, "WhileTargetIsMobDecorator");
         base.ReflectForwards(target, 37, "WhileHealthDecorator");
         base.ReflectForwards(target, 39, "WhileNotHealthDecorator");
         base.ReflectForwards(target, 35, "WhileAliveDecorator");
      }
   }

   /// <summary>
   /// idx0 is the position within the two-step sequence of Tick0. rst0 records that Tick0 has been
   /// entered since its last reset.
   /// </summary>
   private int idx0 = 0;
   private bool rst0 = false;
   /// <summary>
   /// Sequence of two children. Tick1 runs first, and Tick28 runs on a later tick. A Failure from
   /// either child resets the whole sequence and fails; Success from both resets it and succeeds.
   /// </summary>
   private BehaveResult Tick0(Tree sender)
   {
      rst0 = true;
      SetActiveComponent(0);
      switch (idx0)
      {
      case 0:
      switch (Tick1(sender))
      {
         case BehaveResult.Success:
            // After the first child succeeds, the index moves to 1 but the method returns Running.
            // The second child therefore starts on the next Tick rather than in this call.
            idx0++;
            if (idx0 >= 2)
            {
               Reset0(sender);
               return(BehaveResult.Success);
            }
            return(BehaveResult.Running);
         case BehaveResult.Failure:
            Reset0(sender);
            return(BehaveResult.Failure);
         default:
            return(BehaveResult.Running);
      }
      case 1:
      switch (Tick28(sender))
      {
         case BehaveResult.Success:
            idx0++;
            if (idx0 >= 2)
            {
               Reset0(sender);
               return(BehaveResult.Success);
            }
            return(BehaveResult.Running);
         case BehaveResult.Failure:
            Reset0(sender);
            return(BehaveResult.Failure);
         default:
            return(BehaveResult.Running);
      }
      // Only reachable with idx0 outside 0 and 1. In that case the sequence resets and counts
      // itself as done.
      default:
         Reset0(sender);
         return(BehaveResult.Success);
      }
   }

   /// <summary>
   /// Clears both children of Tick0, even when only the first has run. Their own rst guards make
   /// the reset of a never-entered child a no-op.
   /// </summary>
   private void Reset0(Tree sender)
   {
      // Skips the whole cascade when Tick0 has not been entered since it last reset. This stops
      // repeated resets from calling ResetAgent on leaves that never started.
      if (!rst0) return;
      idx0 = 0;
      Reset1(sender);
      Reset28(sender);
      rst0 = false;
   }

   private bool rst1 = false;
   /// <summary>
   /// Decorator id 40 with parameter 20 guards the sequence Tick2. Success from the decorator lets
   /// the child run. Failure makes this node report Success, so Tick0 moves on to Tick28. Running
   /// keeps the child cycling.
   /// </summary>
   private BehaveResult Tick1(Tree sender)
   {
      rst1 = true;
      SetActiveComponent(1);
      BehaveResult resultTick1 = sender.TickAgent(40, init1, sender, string.Empty, 20f);
      sender.LastTickedDecorator = 40;
      switch(resultTick1)
      {
      case BehaveResult.Success:
         switch (Tick2(sender))
         {
         case BehaveResult.Success:
            Reset1(sender);
            return(BehaveResult.Success);
         case BehaveResult.Failure:
            Reset1(sender);
            return(BehaveResult.Failure);
         default:
            // The child is still working, so the decorator's next TickAgent call passes init=false
            // and its init forward is not called again.
            init1 = false;
            return(BehaveResult.Running);
         }
      // A decorator that fails does not fail its parent. It resets itself and returns Success,
      // which lets the parent sequence advance.
      case BehaveResult.Failure:
         Reset1(sender);
         return(BehaveResult.Success);
      // While the decorator reports Running, the child is ticked anyway. If the child finishes,
      // only the child is reset, and this node still returns Running, so the child starts over on
      // the next tick.
      default:
         switch (Tick2(sender))
         {
         case BehaveResult.Success: Reset2(sender); break;
         case BehaveResult.Failure: Reset2(sender); break;
         }
         init1 = false;
         return(BehaveResult.Running);
      }
   }

   /// <summary>
   /// Sets init1 back to true, passes the same id and parameter (40, 20) to ResetAgent, and then
   /// clears the child sequence.
   /// </summary>
   private void Reset1(Tree sender)
   {
      if (!rst1) return;
      init1 = true;
      sender.ResetAgent(40, sender, string.Empty, 20f);
      Reset2(sender);
      rst1 = false;
   }

   private int idx2 = 0;
   private bool rst2 = false;
   /// <summary>
   /// Sequence of Tick3 then Tick12. Each child gets a Tick call of its own, because a successful
   /// first child returns Running instead of moving straight to the second.
   /// </summary>
   private BehaveResult Tick2(Tree sender)
   {
      rst2 = true;
      SetActiveComponent(2);
      switch (idx2)
      {
      case 0:
      switch (Tick3(sender))
      {
         case BehaveResult.Success:
            idx2++;
            if (idx2 >= 2)
            {
               Reset2(sender);
               return(BehaveResult.Success);
            }
            return(BehaveResult.Running);
         case BehaveResult.Failure:
            Reset2(sender);
            return(BehaveResult.Failure);
         default:
            return(BehaveResult.Running);
      }
      case 1:
      switch (Tick12(sender))
      {
         case BehaveResult.Success:
            idx2++;
            if (idx2 >= 2)
            {
               Reset2(sender);
               return(BehaveResult.Success);
            }
            return(BehaveResult.Running);
         case BehaveResult.Failure:
            Reset2(sender);
            return(BehaveResult.Failure);
         default:
            return(BehaveResult.Running);
      }
      default:
         Reset2(sender);
         return(BehaveResult.Success);
      }
   }

   /// <summary>
   /// Resets both children of Tick2 and sets the index back to the first step.
   /// </summary>
   private void Reset2(Tree sender)
   {
      if (!rst2) return;
      idx2 = 0;
      Reset3(sender);
      Reset12(sender);
      rst2 = false;
   }

   private bool rst3 = false;
   /// <summary>
   /// Decorator id 45 with parameter 15 wraps the sequence Tick4. When it fails, this node reports
   /// Success and Tick2 goes on to Tick12.
   /// </summary>
   private BehaveResult Tick3(Tree sender)
   {
      rst3 = true;
      SetActiveComponent(3);
      BehaveResult resultTick3 = sender.TickAgent(45, init3, sender, string.Empty, 15f);
      sender.LastTickedDecorator = 45;
      switch(resultTick3)
      {
      case BehaveResult.Success:
         switch (Tick4(sender))
         {
         case BehaveResult.Success:
            Reset3(sender);
            return(BehaveResult.Success);
         case BehaveResult.Failure:
            Reset3(sender);
            return(BehaveResult.Failure);
         default:
            init3 = false;
            return(BehaveResult.Running);
         }
      case BehaveResult.Failure:
         Reset3(sender);
         return(BehaveResult.Success);
      default:
         switch (Tick4(sender))
         {
         case BehaveResult.Success: Reset4(sender); break;
         case BehaveResult.Failure: Reset4(sender); break;
         }
         init3 = false;
         return(BehaveResult.Running);
      }
   }

   /// <summary>
   /// Clears init3, sends ResetAgent(45) with the same parameter 15, and cascades into Tick4.
   /// </summary>
   private void Reset3(Tree sender)
   {
      if (!rst3) return;
      init3 = true;
      sender.ResetAgent(45, sender, string.Empty, 15f);
      Reset4(sender);
      rst3 = false;
   }

   private int idx4 = 0;
   private bool rst4 = false;
   /// <summary>
   /// Sequence of Tick5 then Tick10, with one child per Tick call.
   /// </summary>
   private BehaveResult Tick4(Tree sender)
   {
      rst4 = true;
      SetActiveComponent(4);
      switch (idx4)
      {
      case 0:
      switch (Tick5(sender))
      {
         case BehaveResult.Success:
            idx4++;
            if (idx4 >= 2)
            {
               Reset4(sender);
               return(BehaveResult.Success);
            }
            return(BehaveResult.Running);
         case BehaveResult.Failure:
            Reset4(sender);
            return(BehaveResult.Failure);
         default:
            return(BehaveResult.Running);
      }
      case 1:
      switch (Tick10(sender))
      {
         case BehaveResult.Success:
            idx4++;
            if (idx4 >= 2)
            {
               Reset4(sender);
               return(BehaveResult.Success);
            }
            return(BehaveResult.Running);
         case BehaveResult.Failure:
            Reset4(sender);
            return(BehaveResult.Failure);
         default:
            return(BehaveResult.Running);
      }
      default:
         Reset4(sender);
         return(BehaveResult.Success);
      }
   }

   /// <summary>
   /// Resets both children of Tick4 and returns to the first step.
   /// </summary>
   private void Reset4(Tree sender)
   {
      if (!rst4) return;
      idx4 = 0;
      Reset5(sender);
      Reset10(sender);
      rst4 = false;
   }

   private bool rst5 = false;
   /// <summary>
   /// Decorator id 40 again, this time with parameter 6 rather than the 20 used by Tick1. It wraps
   /// the three-step sequence Tick6.
   /// </summary>
   private BehaveResult Tick5(Tree sender)
   {
      rst5 = true;
      SetActiveComponent(5);
      BehaveResult resultTick5 = sender.TickAgent(40, init5, sender, string.Empty, 6f);
      sender.LastTickedDecorator = 40;
      switch(resultTick5)
      {
      case BehaveResult.Success:
         switch (Tick6(sender))
         {
         case BehaveResult.Success:
            Reset5(sender);
            return(BehaveResult.Success);
         case BehaveResult.Failure:
            Reset5(sender);
            return(BehaveResult.Failure);
         default:
            init5 = false;
            return(BehaveResult.Running);
         }
      case BehaveResult.Failure:
         Reset5(sender);
         return(BehaveResult.Success);
      default:
         switch (Tick6(sender))
         {
         case BehaveResult.Success: Reset6(sender); break;
         case BehaveResult.Failure: Reset6(sender); break;
         }
         init5 = false;
         return(BehaveResult.Running);
      }
   }

   /// <summary>
   /// Clears init5 and resets decorator 40 with its parameter 6, then resets Tick6.
   /// </summary>
   private void Reset5(Tree sender)
   {
      if (!rst5) return;
      init5 = true;
      sender.ResetAgent(40, sender, string.Empty, 6f);
      Reset6(sender);
      rst5 = false;
   }

   private int idx6 = 0;
   private bool rst6 = false;
   /// <summary>
   /// Three-step sequence of action leaves. Unlike the other sequences here, a successful step
   /// calls Tick6 again straight away, so several leaves can finish within one Tick. Example: Tick7
   /// succeeds and idx6 becomes 1, then Tick8 succeeds and idx6 becomes 2, then Tick9 returns
   /// Running. Tick6 returns Running, and the next Tick resumes at Tick9.
   /// </summary>
   private BehaveResult Tick6(Tree sender)
   {
      rst6 = true;
      SetActiveComponent(6);
      switch (idx6)
      {
      case 0:
      switch (Tick7(sender))
      {
         case BehaveResult.Success:
            idx6++;
            if (idx6 >= 3)
            {
               Reset6(sender);
               return(BehaveResult.Success);
            }
            // The recursive call re-enters with the advanced index. It sets rst6 and the active
            // component again, and is bounded by the three steps.
            return(Tick6(sender));
         case BehaveResult.Failure:
            Reset6(sender);
            return(BehaveResult.Failure);
         default:
            return(BehaveResult.Running);
      }
      case 1:
      switch (Tick8(sender))
      {
         case BehaveResult.Success:
            idx6++;
            if (idx6 >= 3)
            {
               Reset6(sender);
               return(BehaveResult.Success);
            }
            return(Tick6(sender));
         case BehaveResult.Failure:
            Reset6(sender);
            return(BehaveResult.Failure);
         default:
            return(BehaveResult.Running);
      }
      case 2:
      switch (Tick9(sender))
      {
         case BehaveResult.Success:
            idx6++;
            if (idx6 >= 3)
            {
               Reset6(sender);
               return(BehaveResult.Success);
            }
            return(BehaveResult.Running);
         case BehaveResult.Failure:
            Reset6(sender);
            return(BehaveResult.Failure);
         default:
            return(BehaveResult.Running);
      }
      // Reached only if idx6 holds a value other than 0, 1 or 2, since reaching 3 already resets
      // it.
      default:
         Reset6(sender);
         return(BehaveResult.Success);
      }
   }

   /// <summary>
   /// Resets all three leaves. Each one's rst guard skips leaves that were not reached.
   /// </summary>
   private void Reset6(Tree sender)
   {
      if (!rst6) return;
      idx6 = 0;
      Reset7(sender);
      Reset8(sender);
      Reset9(sender);
      rst6 = false;
   }

   private bool rst7 = false;
   /// <summary>
   /// Action leaf for id 22 with no string and parameter 0. A finished result resets the leaf, so
   /// its next use starts with init again.
   /// </summary>
   private BehaveResult Tick7(Tree sender)
   {
      rst7 = true;
      SetActiveComponent(7);
      BehaveResult resultTick7 = sender.TickAgent(22, init7, sender, string.Empty, 0f);
      sender.LastTickedAction = 22;
      // init7 becomes false only while the action reports Running. Any finished result makes the
      // next call an init call again, independent of Reset7.
      init7 = (resultTick7 != BehaveResult.Running);
      if (resultTick7 == BehaveResult.Success)
      {
         Reset7(sender);
         return(BehaveResult.Success);
      }
      if (resultTick7 == BehaveResult.Failure)
      {
         Reset7(sender);
         return(BehaveResult.Failure);
      }
      return(BehaveResult.Running);
   }

   /// <summary>
   /// Sets init7 back to true and passes the reset to ResetAgent(22).
   /// </summary>
   private void Reset7(Tree sender)
   {
      if (!rst7) return;
      init7 = true;
      sender.ResetAgent(22, sender, string.Empty, 0f);
      rst7 = false;
   }

   private bool rst8 = false;
   /// <summary>
   /// Action leaf for id 20, the only leaf here that passes a string parameter, "idle". The same
   /// string is passed on reset.
   /// </summary>
   private BehaveResult Tick8(Tree sender)
   {
      rst8 = true;
      SetActiveComponent(8);
      BehaveResult resultTick8 = sender.TickAgent(20, init8, sender, "idle", 0f);
      sender.LastTickedAction = 20;
      init8 = (resultTick8 != BehaveResult.Running);
      if (resultTick8 == BehaveResult.Success)
      {
         Reset8(sender);
         return(BehaveResult.Success);
      }
      if (resultTick8 == BehaveResult.Failure)
      {
         Reset8(sender);
         return(BehaveResult.Failure);
      }
      return(BehaveResult.Running);
   }

   /// <summary>
   /// Resets action 20 with the same string parameter that its tick used.
   /// </summary>
   private void Reset8(Tree sender)
   {
      if (!rst8) return;
      init8 = true;
      sender.ResetAgent(20, sender, "idle", 0f);
      rst8 = false;
   }

   private bool rst9 = false;
   /// <summary>
   /// Action leaf for id 10 with parameter 0, the last step of Tick6. Its Success completes the
   /// three-step sequence.
   /// </summary>
   private BehaveResult Tick9(Tree sender)
   {
      rst9 = true;
      SetActiveComponent(9);
      BehaveResult resultTick9 = sender.TickAgent(10, init9, sender, string.Empty, 0f);
      sender.LastTickedAction = 10;
      init9 = (resultTick9 != BehaveResult.Running);
      if (resultTick9 == BehaveResult.Success)
      {
         Reset9(sender);
         return(BehaveResult.Success);
      }
      if (resultTick9 == BehaveResult.Failure)
      {
         Reset9(sender);
         return(BehaveResult.Failure);
      }
      return(BehaveResult.Running);
   }

   /// <summary>
   /// Sets init9 back to true and passes the reset to ResetAgent(10).
   /// </summary>
   private void Reset9(Tree sender)
   {
      if (!rst9) return;
      init9 = true;
      sender.ResetAgent(10, sender, string.Empty, 0f);
      rst9 = false;
   }

   private bool rst10 = false;
   /// <summary>
   /// Decorator id 41 with parameter 6 wraps the reference node Tick11. It is the second step of
   /// Tick4, after the id 40 (6) branch.
   /// </summary>
   private BehaveResult Tick10(Tree sender)
   {
      rst10 = true;
      SetActiveComponent(10);
      BehaveResult resultTick10 = sender.TickAgent(41, init10, sender, string.Empty, 6f);
      sender.LastTickedDecorator = 41;
      switch(resultTick10)
      {
      case BehaveResult.Success:
         switch (Tick11(sender))
         {
         case BehaveResult.Success:
            Reset10(sender);
            return(BehaveResult.Success);
         case BehaveResult.Failure:
            Reset10(sender);
            return(BehaveResult.Failure);
         default:
            init10 = false;
            return(BehaveResult.Running);
         }
      case BehaveResult.Failure:
         Reset10(sender);
         return(BehaveResult.Success);
      default:
         switch (Tick11(sender))
         {
         case BehaveResult.Success: Reset11(sender); break;
         case BehaveResult.Failure: Reset11(sender); break;
         }
         init10 = false;
         return(BehaveResult.Running);
      }
   }

   /// <summary>
   /// Clears init10, resets decorator 41 with parameter 6, and then resets the nested tree through
   /// Reset11.
   /// </summary>
   private void Reset10(Tree sender)
   {
      if (!rst10) return;
      init10 = true;
      sender.ResetAgent(41, sender, string.Empty, 6f);
      Reset11(sender);
      rst10 = false;
   }

   private bool rst11 = false;
   /// <summary>
   /// Delegates to the nested tree ref11. It passes the sender through unchanged, together with the
   /// sender's agent and data. Success or Failure of the nested tree resets it here; Running leaves
   /// its progress in place.
   /// </summary>
   private BehaveResult Tick11(Tree sender)
   {
      rst11 = true;
      SetActiveComponent(11);
      switch(ref11.Tick(sender.ActiveAgent, sender, (object)sender.ActiveData))
      {
      case BehaveResult.Success:
         Reset11(sender);
         return(BehaveResult.Success);
      case BehaveResult.Failure:
         Reset11(sender);
         return(BehaveResult.Failure);
      default:
         return(BehaveResult.Running);
      }
   }

   /// <summary>
   /// Passes the reset on to ref11 with the sender's current agent and data. When Reset runs during
   /// this class's Tick or Reset, those are the values exposed there.
   /// </summary>
   private void Reset11(Tree sender)
   {
      if (!rst11) return;
      ref11.Reset(sender.ActiveAgent, sender, (object)sender.ActiveData);
      rst11 = false;
   }

   private bool rst12 = false;
   /// <summary>
   /// Decorator id 42 with parameter 15 wraps the sequence Tick13. It is the second step of Tick2,
   /// after the id 45 branch that uses the same parameter.
   /// </summary>
   private BehaveResult Tick12(Tree sender)
   {
      rst12 = true;
      SetActiveComponent(12);
      BehaveResult resultTick12 = sender.TickAgent(42, init12, sender, string.Empty, 15f);
      sender.LastTickedDecorator = 42;
      switch(resultTick12)
      {
      case BehaveResult.Success:
         switch (Tick13(sender))
         {
         case BehaveResult.Success:
            Reset12(sender);
            return(BehaveResult.Success);
         case BehaveResult.Failure:
            Reset12(sender);
            return(BehaveResult.Failure);
         default:
            init12 = false;
            return(BehaveResult.Running);
         }
      case BehaveResult.Failure:
         Reset12(sender);
         return(BehaveResult.Success);
      default:
         switch (Tick13(sender))
         {
         case BehaveResult.Success: Reset13(sender); break;
         case BehaveResult.Failure: Reset13(sender); break;
         }
         init12 = false;
         return(BehaveResult.Running);
      }
   }

   /// <summary>
   /// Clears init12, resets decorator 42 with parameter 15, and resets Tick13.
   /// </summary>
   private void Reset12(Tree sender)
   {
      if (!rst12) return;
      init12 = true;
      sender.ResetAgent(42, sender, string.Empty, 15f);
      Reset13(sender);
      rst12 = false;
   }

   private int idx13 = 0;
   private bool rst13 = false;
   /// <summary>
   /// Sequence of Tick14 then Tick24, with one child per Tick call.
   /// </summary>
   private BehaveResult Tick13(Tree sender)
   {
      rst13 = true;
      SetActiveComponent(13);
      switch (idx13)
      {
      case 0:
      switch (Tick14(sender))
      {
         case BehaveResult.Success:
            idx13++;
            if (idx13 >= 2)
            {
               Reset13(sender);
               return(BehaveResult.Success);
            }
            return(BehaveResult.Running);
         case BehaveResult.Failure:
            Reset13(sender);
            return(BehaveResult.Failure);
         default:
            return(BehaveResult.Running);
      }
      case 1:
      switch (Tick24(sender))
      {
         case BehaveResult.Success:
            idx13++;
            if (idx13 >= 2)
            {
               Reset13(sender);
               return(BehaveResult.Success);
            }
            return(BehaveResult.Running);
         case BehaveResult.Failure:
            Reset13(sender);
            return(BehaveResult.Failure);
         default:
            return(BehaveResult.Running);
      }
      default:
         Reset13(sender);
         return(BehaveResult.Success);
      }
   }

   /// <summary>
   /// Sets idx13 back to 0 and resets both children.
   /// </summary>
   private void Reset13(Tree sender)
   {
      if (!rst13) return;
      idx13 = 0;
      Reset14(sender);
      Reset24(sender);
      rst13 = false;
   }

   private bool rst14 = false;
   /// <summary>
   /// Decorator id 38 with parameter 0 wraps the sequence Tick15. When it fails, Tick13 skips ahead
   /// to Tick24 on the next tick.
   /// </summary>
   private BehaveResult Tick14(Tree sender)
   {
      rst14 = true;
      SetActiveComponent(14);
      BehaveResult resultTick14 = sender.TickAgent(38, init14, sender, string.Empty, 0f);
      sender.LastTickedDecorator = 38;
      switch(resultTick14)
      {
      case BehaveResult.Success:
         switch (Tick15(sender))
         {
         case BehaveResult.Success:
            Reset14(sender);
            return(BehaveResult.Success);
         case BehaveResult.Failure:
            Reset14(sender);
            return(BehaveResult.Failure);
         default:
            init14 = false;
            return(BehaveResult.Running);
         }
      case BehaveResult.Failure:
         Reset14(sender);
         return(BehaveResult.Success);
      default:
         switch (Tick15(sender))
         {
         case BehaveResult.Success: Reset15(sender); break;
         case BehaveResult.Failure: Reset15(sender); break;
         }
         init14 = false;
         return(BehaveResult.Running);
      }
   }

   /// <summary>
   /// Clears init14, resets decorator 38, and cascades into Tick15.
   /// </summary>
   private void Reset14(Tree sender)
   {
      if (!rst14) return;
      init14 = true;
      sender.ResetAgent(38, sender, string.Empty, 0f);
      Reset15(sender);
      rst14 = false;
   }

   private int idx15 = 0;
   private bool rst15 = false;
   /// <summary>
   /// Sequence of Tick16 then Tick18. Both are decorator branches, so a failing decorator in the
   /// first branch still lets the second one run.
   /// </summary>
   private BehaveResult Tick15(Tree sender)
   {
      rst15 = true;
      SetActiveComponent(15);
      switch (idx15)
      {
      case 0:
      switch (Tick16(sender))
      {
         case BehaveResult.Success:
            idx15++;
            if (idx15 >= 2)
            {
               Reset15(sender);
               return(BehaveResult.Success);
            }
            return(BehaveResult.Running);
         case BehaveResult.Failure:
            Reset15(sender);
            return(BehaveResult.Failure);
         default:
            return(BehaveResult.Running);
      }
      case 1:
      switch (Tick18(sender))
      {
         case BehaveResult.Success:
            idx15++;
            if (idx15 >= 2)
            {
               Reset15(sender);
               return(BehaveResult.Success);
            }
            return(BehaveResult.Running);
         case BehaveResult.Failure:
            Reset15(sender);
            return(BehaveResult.Failure);
         default:
            return(BehaveResult.Running);
      }
      default:
         Reset15(sender);
         return(BehaveResult.Success);
      }
   }

   /// <summary>
   /// Sets idx15 back to 0 and resets both decorator branches.
   /// </summary>
   private void Reset15(Tree sender)
   {
      if (!rst15) return;
      idx15 = 0;
      Reset16(sender);
      Reset18(sender);
      rst15 = false;
   }

   private bool rst16 = false;
   /// <summary>
   /// Decorator id 43 with parameter 0 wraps the nested tree ref17.
   /// </summary>
   private BehaveResult Tick16(Tree sender)
   {
      rst16 = true;
      SetActiveComponent(16);
      BehaveResult resultTick16 = sender.TickAgent(43, init16, sender, string.Empty, 0f);
      sender.LastTickedDecorator = 43;
      switch(resultTick16)
      {
      case BehaveResult.Success:
         switch (Tick17(sender))
         {
         case BehaveResult.Success:
            Reset16(sender);
            return(BehaveResult.Success);
         case BehaveResult.Failure:
            Reset16(sender);
            return(BehaveResult.Failure);
         default:
            init16 = false;
            return(BehaveResult.Running);
         }
      case BehaveResult.Failure:
         Reset16(sender);
         return(BehaveResult.Success);
      default:
         switch (Tick17(sender))
         {
         case BehaveResult.Success: Reset17(sender); break;
         case BehaveResult.Failure: Reset17(sender); break;
         }
         init16 = false;
         return(BehaveResult.Running);
      }
   }

   /// <summary>
   /// Clears init16, resets decorator 43, and then resets ref17 through Reset17.
   /// </summary>
   private void Reset16(Tree sender)
   {
      if (!rst16) return;
      init16 = true;
      sender.ResetAgent(43, sender, string.Empty, 0f);
      Reset17(sender);
      rst16 = false;
   }

   private bool rst17 = false;
   /// <summary>
   /// Delegates to ref17, a T1 instance separate from ref26, so this branch and Tick26 never share
   /// progress.
   /// </summary>
   private BehaveResult Tick17(Tree sender)
   {
      rst17 = true;
      SetActiveComponent(17);
      switch(ref17.Tick(sender.ActiveAgent, sender, (object)sender.ActiveData))
      {
      case BehaveResult.Success:
         Reset17(sender);
         return(BehaveResult.Success);
      case BehaveResult.Failure:
         Reset17(sender);
         return(BehaveResult.Failure);
      default:
         return(BehaveResult.Running);
      }
   }

   /// <summary>
   /// Passes the reset on to ref17 with the sender's agent and data.
   /// </summary>
   private void Reset17(Tree sender)
   {
      if (!rst17) return;
      ref17.Reset(sender.ActiveAgent, sender, (object)sender.ActiveData);
      rst17 = false;
   }

   private bool rst18 = false;
   /// <summary>
   /// Decorator id 44 with parameter 0 wraps the two-step sequence Tick19.
   /// </summary>
   private BehaveResult Tick18(Tree sender)
   {
      rst18 = true;
      SetActiveComponent(18);
      BehaveResult resultTick18 = sender.TickAgent(44, init18, sender, string.Empty, 0f);
      sender.LastTickedDecorator = 44;
      switch(resultTick18)
      {
      case BehaveResult.Success:
         switch (Tick19(sender))
         {
         case BehaveResult.Success:
            Reset18(sender);
            return(BehaveResult.Success);
         case BehaveResult.Failure:
            Reset18(sender);
            return(BehaveResult.Failure);
         default:
            init18 = false;
            return(BehaveResult.Running);
         }
      case BehaveResult.Failure:
         Reset18(sender);
         return(BehaveResult.Success);
      default:
         switch (Tick19(sender))
         {
         case BehaveResult.Success: Reset19(sender); break;
         case BehaveResult.Failure: Reset19(sender); break;
         }
         init18 = false;
         return(BehaveResult.Running);
      }
   }

   /// <summary>
   /// Clears init18, resets decorator 44, and cascades into Tick19.
   /// </summary>
   private void Reset18(Tree sender)
   {
      if (!rst18) return;
      init18 = true;
      sender.ResetAgent(44, sender, string.Empty, 0f);
      Reset19(sender);
      rst18 = false;
   }

   private int idx19 = 0;
   private bool rst19 = false;
   /// <summary>
   /// Sequence of Tick20 then Tick22. Both are decorators with the same parameter 0.2. Example: if
   /// decorator 37 fails on the first tick, Tick20 reports Success and idx19 becomes 1, and the
   /// next tick evaluates decorator 39 and ref23.
   /// </summary>
   private BehaveResult Tick19(Tree sender)
   {
      rst19 = true;
      SetActiveComponent(19);
      switch (idx19)
      {
      case 0:
      switch (Tick20(sender))
      {
         case BehaveResult.Success:
            idx19++;
            if (idx19 >= 2)
            {
               Reset19(sender);
               return(BehaveResult.Success);
            }
            return(BehaveResult.Running);
         case BehaveResult.Failure:
            Reset19(sender);
            return(BehaveResult.Failure);
         default:
            return(BehaveResult.Running);
      }
      case 1:
      switch (Tick22(sender))
      {
         case BehaveResult.Success:
            idx19++;
            if (idx19 >= 2)
            {
               Reset19(sender);
               return(BehaveResult.Success);
            }
            return(BehaveResult.Running);
         case BehaveResult.Failure:
            Reset19(sender);
            return(BehaveResult.Failure);
         default:
            return(BehaveResult.Running);
      }
      default:
         Reset19(sender);
         return(BehaveResult.Success);
      }
   }

   /// <summary>
   /// Sets idx19 back to 0 and resets both decorator branches.
   /// </summary>
   private void Reset19(Tree sender)
   {
      if (!rst19) return;
      idx19 = 0;
      Reset20(sender);
      Reset22(sender);
      rst19 = false;
   }

   private bool rst20 = false;
   /// <summary>
   /// Decorator id 37 with parameter 0.2 wraps ref21. The same 0.2 is passed again on reset.
   /// </summary>
   private BehaveResult Tick20(Tree sender)
   {
      rst20 = true;
      SetActiveComponent(20);
      BehaveResult resultTick20 = sender.TickAgent(37, init20, sender, string.Empty, 0.2f);
      sender.LastTickedDecorator = 37;
      switch(resultTick20)
      {
      case BehaveResult.Success:
         switch (Tick21(sender))
         {
         case BehaveResult.Success:
            Reset20(sender);
            return(BehaveResult.Success);
         case BehaveResult.Failure:
            Reset20(sender);
            return(BehaveResult.Failure);
         default:
            init20 = false;
            return(BehaveResult.Running);
         }
      case BehaveResult.Failure:
         Reset20(sender);
         return(BehaveResult.Success);
      default:
         switch (Tick21(sender))
         {
         case BehaveResult.Success: Reset21(sender); break;
         case BehaveResult.Failure: Reset21(sender); break;
         }
         init20 = false;
         return(BehaveResult.Running);
      }
   }

   /// <summary>
   /// Clears init20, resets decorator 37 with 0.2, and resets ref21.
   /// </summary>
   private void Reset20(Tree sender)
   {
      if (!rst20) return;
      init20 = true;
      sender.ResetAgent(37, sender, string.Empty, 0.2f);
      Reset21(sender);
      rst20 = false;
   }

   private bool rst21 = false;
   /// <summary>
   /// Delegates to ref21. Its finished result resets the nested tree before that result is returned
   /// to decorator 37.
   /// </summary>
   private BehaveResult Tick21(Tree sender)
   {
      rst21 = true;
      SetActiveComponent(21);
      switch(ref21.Tick(sender.ActiveAgent, sender, (object)sender.ActiveData))
      {
      case BehaveResult.Success:
         Reset21(sender);
         return(BehaveResult.Success);
      case BehaveResult.Failure:
         Reset21(sender);
         return(BehaveResult.Failure);
      default:
         return(BehaveResult.Running);
      }
   }

   /// <summary>
   /// Passes the reset on to ref21 with the sender's agent and data.
   /// </summary>
   private void Reset21(Tree sender)
   {
      if (!rst21) return;
      ref21.Reset(sender.ActiveAgent, sender, (object)sender.ActiveData);
      rst21 = false;
   }

   private bool rst22 = false;
   /// <summary>
   /// Decorator id 39 with parameter 0.2 wraps ref23. It is evaluated only after the id 37 branch
   /// has finished with Success.
   /// </summary>
   private BehaveResult Tick22(Tree sender)
   {
      rst22 = true;
      SetActiveComponent(22);
      BehaveResult resultTick22 = sender.TickAgent(39, init22, sender, string.Empty, 0.2f);
      sender.LastTickedDecorator = 39;
      switch(resultTick22)
      {
      case BehaveResult.Success:
         switch (Tick23(sender))
         {
         case BehaveResult.Success:
            Reset22(sender);
            return(BehaveResult.Success);
         case BehaveResult.Failure:
            Reset22(sender);
            return(BehaveResult.Failure);
         default:
            init22 = false;
            return(BehaveResult.Running);
         }
      case BehaveResult.Failure:
         Reset22(sender);
         return(BehaveResult.Success);
      default:
         switch (Tick23(sender))
         {
         case BehaveResult.Success: Reset23(sender); break;
         case BehaveResult.Failure: Reset23(sender); break;
         }
         init22 = false;
         return(BehaveResult.Running);
      }
   }

   /// <summary>
   /// Clears init22, resets decorator 39 with 0.2, and resets ref23.
   /// </summary>
   private void Reset22(Tree sender)
   {
      if (!rst22) return;
      init22 = true;
      sender.ResetAgent(39, sender, string.Empty, 0.2f);
      Reset23(sender);
      rst22 = false;
   }

   private bool rst23 = false;
   /// <summary>
   /// Delegates to the nested tree ref23 and resets it as soon as it finishes either way.
   /// </summary>
   private BehaveResult Tick23(Tree sender)
   {
      rst23 = true;
      SetActiveComponent(23);
      switch(ref23.Tick(sender.ActiveAgent, sender, (object)sender.ActiveData))
      {
      case BehaveResult.Success:
         Reset23(sender);
         return(BehaveResult.Success);
      case BehaveResult.Failure:
         Reset23(sender);
         return(BehaveResult.Failure);
      default:
         return(BehaveResult.Running);
      }
   }

   /// <summary>
   /// Passes the reset on to ref23 with the sender's agent and data.
   /// </summary>
   private void Reset23(Tree sender)
   {
      if (!rst23) return;
      ref23.Reset(sender.ActiveAgent, sender, (object)sender.ActiveData);
      rst23 = false;
   }

   private int idx24 = 0;
   private bool rst24 = false;
   /// <summary>
   /// Sequence of Tick25, a decorated reference, then Tick27, a plain reference. Each gets a Tick
   /// call of its own.
   /// </summary>
   private BehaveResult Tick24(Tree sender)
   {
      rst24 = true;
      SetActiveComponent(24);
      switch (idx24)
      {
      case 0:
      switch (Tick25(sender))
      {
         case BehaveResult.Success:
            idx24++;
            if (idx24 >= 2)
            {
               Reset24(sender);
               return(BehaveResult.Success);
            }
            return(BehaveResult.Running);
         case BehaveResult.Failure:
            Reset24(sender);
            return(BehaveResult.Failure);
         default:
            return(BehaveResult.Running);
      }
      case 1:
      switch (Tick27(sender))
      {
         case BehaveResult.Success:
            idx24++;
            if (idx24 >= 2)
            {
               Reset24(sender);
               return(BehaveResult.Success);
            }
            return(BehaveResult.Running);
         case BehaveResult.Failure:
            Reset24(sender);
            return(BehaveResult.Failure);
         default:
            return(BehaveResult.Running);
      }
      default:
         Reset24(sender);
         return(BehaveResult.Success);
      }
   }

   /// <summary>
   /// Sets idx24 back to 0 and resets both children.
   /// </summary>
   private void Reset24(Tree sender)
   {
      if (!rst24) return;
      idx24 = 0;
      Reset25(sender);
      Reset27(sender);
      rst24 = false;
   }

   private bool rst25 = false;
   /// <summary>
   /// Decorator id 43 with parameter 0, the same id and parameter as Tick16, but with its own
   /// init25 flag and wrapping a different T1 instance, ref26.
   /// </summary>
   private BehaveResult Tick25(Tree sender)
   {
      rst25 = true;
      SetActiveComponent(25);
      BehaveResult resultTick25 = sender.TickAgent(43, init25, sender, string.Empty, 0f);
      sender.LastTickedDecorator = 43;
      switch(resultTick25)
      {
      case BehaveResult.Success:
         switch (Tick26(sender))
         {
         case BehaveResult.Success:
            Reset25(sender);
            return(BehaveResult.Success);
         case BehaveResult.Failure:
            Reset25(sender);
            return(BehaveResult.Failure);
         default:
            init25 = false;
            return(BehaveResult.Running);
         }
      case BehaveResult.Failure:
         Reset25(sender);
         return(BehaveResult.Success);
      default:
         switch (Tick26(sender))
         {
         case BehaveResult.Success: Reset26(sender); break;
         case BehaveResult.Failure: Reset26(sender); break;
         }
         init25 = false;
         return(BehaveResult.Running);
      }
   }

   /// <summary>
   /// Clears init25, resets decorator 43, and resets ref26.
   /// </summary>
   private void Reset25(Tree sender)
   {
      if (!rst25) return;
      init25 = true;
      sender.ResetAgent(43, sender, string.Empty, 0f);
      Reset26(sender);
      rst25 = false;
   }

   private bool rst26 = false;
   /// <summary>
   /// Delegates to ref26. Its state is independent of ref17, even though both are T1 instances.
   /// </summary>
   private BehaveResult Tick26(Tree sender)
   {
      rst26 = true;
      SetActiveComponent(26);
      switch(ref26.Tick(sender.ActiveAgent, sender, (object)sender.ActiveData))
      {
      case BehaveResult.Success:
         Reset26(sender);
         return(BehaveResult.Success);
      case BehaveResult.Failure:
         Reset26(sender);
         return(BehaveResult.Failure);
      default:
         return(BehaveResult.Running);
      }
   }

   /// <summary>
   /// Passes the reset on to ref26 with the sender's agent and data.
   /// </summary>
   private void Reset26(Tree sender)
   {
      if (!rst26) return;
      ref26.Reset(sender.ActiveAgent, sender, (object)sender.ActiveData);
      rst26 = false;
   }

   private bool rst27 = false;
   /// <summary>
   /// Undecorated reference to ref27. Being the second step of Tick24, it runs whether decorator 43
   /// in Tick25 succeeded or failed, because a failure there is reported upward as Success.
   /// </summary>
   private BehaveResult Tick27(Tree sender)
   {
      rst27 = true;
      SetActiveComponent(27);
      switch(ref27.Tick(sender.ActiveAgent, sender, (object)sender.ActiveData))
      {
      case BehaveResult.Success:
         Reset27(sender);
         return(BehaveResult.Success);
      case BehaveResult.Failure:
         Reset27(sender);
         return(BehaveResult.Failure);
      default:
         return(BehaveResult.Running);
      }
   }

   /// <summary>
   /// Passes the reset on to ref27 with the sender's agent and data.
   /// </summary>
   private void Reset27(Tree sender)
   {
      if (!rst27) return;
      ref27.Reset(sender.ActiveAgent, sender, (object)sender.ActiveData);
      rst27 = false;
   }

   private bool rst28 = false;
   /// <summary>
   /// Decorator id 41 with parameter 20 wraps the sequence Tick29. It is the second step of Tick0
   /// and mirrors Tick1, which uses id 40 with the same 20.
   /// </summary>
   private BehaveResult Tick28(Tree sender)
   {
      rst28 = true;
      SetActiveComponent(28);
      BehaveResult resultTick28 = sender.TickAgent(41, init28, sender, string.Empty, 20f);
      sender.LastTickedDecorator = 41;
      switch(resultTick28)
      {
      case BehaveResult.Success:
         switch (Tick29(sender))
         {
         case BehaveResult.Success:
            Reset28(sender);
            return(BehaveResult.Success);
         case BehaveResult.Failure:
            Reset28(sender);
            return(BehaveResult.Failure);
         default:
            init28 = false;
            return(BehaveResult.Running);
         }
      case BehaveResult.Failure:
         Reset28(sender);
         return(BehaveResult.Success);
      default:
         switch (Tick29(sender))
         {
         case BehaveResult.Success: Reset29(sender); break;
         case BehaveResult.Failure: Reset29(sender); break;
         }
         init28 = false;
         return(BehaveResult.Running);
      }
   }

   /// <summary>
   /// Clears init28, resets decorator 41 with parameter 20, and cascades into Tick29.
   /// </summary>
   private void Reset28(Tree sender)
   {
      if (!rst28) return;
      init28 = true;
      sender.ResetAgent(41, sender, string.Empty, 20f);
      Reset29(sender);
      rst28 = false;
   }

   private int idx29 = 0;
   private bool rst29 = false;
   /// <summary>
   /// Sequence of Tick30, a decorated reference, then Tick32, a plain reference, with one child per
   /// Tick call.
   /// </summary>
   private BehaveResult Tick29(Tree sender)
   {
      rst29 = true;
      SetActiveComponent(29);
      switch (idx29)
      {
      case 0:
      switch (Tick30(sender))
      {
         case BehaveResult.Success:
            idx29++;
            if (idx29 >= 2)
            {
               Reset29(sender);
               return(BehaveResult.Success);
            }
            return(BehaveResult.Running);
         case BehaveResult.Failure:
            Reset29(sender);
            return(BehaveResult.Failure);
         default:
            return(BehaveResult.Running);
      }
      case 1:
      switch (Tick32(sender))
      {
         case BehaveResult.Success:
            idx29++;
            if (idx29 >= 2)
            {
               Reset29(sender);
               return(BehaveResult.Success);
            }
            return(BehaveResult.Running);
         case BehaveResult.Failure:
            Reset29(sender);
            return(BehaveResult.Failure);
         default:
            return(BehaveResult.Running);
      }
      default:
         Reset29(sender);
         return(BehaveResult.Success);
      }
   }

   /// <summary>
   /// Sets idx29 back to 0 and resets both children.
   /// </summary>
   private void Reset29(Tree sender)
   {
      if (!rst29) return;
      idx29 = 0;
      Reset30(sender);
      Reset32(sender);
      rst29 = false;
   }

   private bool rst30 = false;
   /// <summary>
   /// Decorator id 40 with parameter 30, the third use of id 40 in this tree (after 20 and 6). It
   /// wraps ref31.
   /// </summary>
   private BehaveResult Tick30(Tree sender)
   {
      rst30 = true;
      SetActiveComponent(30);
      BehaveResult resultTick30 = sender.TickAgent(40, init30, sender, string.Empty, 30f);
      sender.LastTickedDecorator = 40;
      switch(resultTick30)
      {
      case BehaveResult.Success:
         switch (Tick31(sender))
         {
         case BehaveResult.Success:
            Reset30(sender);
            return(BehaveResult.Success);
         case BehaveResult.Failure:
            Reset30(sender);
            return(BehaveResult.Failure);
         default:
            init30 = false;
            return(BehaveResult.Running);
         }
      case BehaveResult.Failure:
         Reset30(sender);
         return(BehaveResult.Success);
      default:
         switch (Tick31(sender))
         {
         case BehaveResult.Success: Reset31(sender); break;
         case BehaveResult.Failure: Reset31(sender); break;
         }
         init30 = false;
         return(BehaveResult.Running);
      }
   }

   /// <summary>
   /// Clears init30, resets decorator 40 with 30, and resets ref31.
   /// </summary>
   private void Reset30(Tree sender)
   {
      if (!rst30) return;
      init30 = true;
      sender.ResetAgent(40, sender, string.Empty, 30f);
      Reset31(sender);
      rst30 = false;
   }

   private bool rst31 = false;
   /// <summary>
   /// Delegates to ref31 and resets it once it finishes.
   /// </summary>
   private BehaveResult Tick31(Tree sender)
   {
      rst31 = true;
      SetActiveComponent(31);
      switch(ref31.Tick(sender.ActiveAgent, sender, (object)sender.ActiveData))
      {
      case BehaveResult.Success:
         Reset31(sender);
         return(BehaveResult.Success);
      case BehaveResult.Failure:
         Reset31(sender);
         return(BehaveResult.Failure);
      default:
         return(BehaveResult.Running);
      }
   }

   /// <summary>
   /// Passes the reset on to ref31 with the sender's agent and data.
   /// </summary>
   private void Reset31(Tree sender)
   {
      if (!rst31) return;
      ref31.Reset(sender.ActiveAgent, sender, (object)sender.ActiveData);
      rst31 = false;
   }

   private bool rst32 = false;
   /// <summary>
   /// Undecorated reference to ref32, the second step of Tick29.
   /// </summary>
   private BehaveResult Tick32(Tree sender)
   {
      rst32 = true;
      SetActiveComponent(32);
      switch(ref32.Tick(sender.ActiveAgent, sender, (object)sender.ActiveData))
      {
      case BehaveResult.Success:
         Reset32(sender);
         return(BehaveResult.Success);
      case BehaveResult.Failure:
         Reset32(sender);
         return(BehaveResult.Failure);
      default:
         return(BehaveResult.Running);
      }
   }

   /// <summary>
   /// Passes the reset on to ref32 with the sender's agent and data.
   /// </summary>
   private void Reset32(Tree sender)
   {
      if (!rst32) return;
      ref32.Reset(sender.ActiveAgent, sender, (object)sender.ActiveData);
      rst32 = false;
   }

   private bool rst33 = false;
   /// <summary>
   /// Undecorated reference to ref33. It is reached only as the second step of the root sequence,
   /// after Tick35 has reported Success.
   /// </summary>
   private BehaveResult Tick33(Tree sender)
   {
      rst33 = true;
      SetActiveComponent(33);
      switch(ref33.Tick(sender.ActiveAgent, sender, (object)sender.ActiveData))
      {
      case BehaveResult.Success:
         Reset33(sender);
         return(BehaveResult.Success);
      case BehaveResult.Failure:
         Reset33(sender);
         return(BehaveResult.Failure);
      default:
         return(BehaveResult.Running);
      }
   }

   /// <summary>
   /// Passes the reset on to ref33 with the sender's agent and data.
   /// </summary>
   private void Reset33(Tree sender)
   {
      if (!rst33) return;
      ref33.Reset(sender.ActiveAgent, sender, (object)sender.ActiveData);
      rst33 = false;
   }

   /// <summary>
   /// Progress of the root sequence. It persists across Tick calls and returns to 0 only through
   /// Reset34.
   /// </summary>
   private int idx34 = 0;
   private bool rst34 = false;
   /// <summary>
   /// Root sequence called by Tick: Tick35 first, then Tick33. Example: Tick35 succeeds and idx34
   /// becomes 1, so Tick returns Running. On the next Tick, Tick33 succeeds and idx34 becomes 2, so
   /// the sequence resets and Tick returns Success.
   /// </summary>
   private BehaveResult Tick34(Tree sender)
   {
      rst34 = true;
      SetActiveComponent(34);
      switch (idx34)
      {
      case 0:
      switch (Tick35(sender))
      {
         case BehaveResult.Success:
            idx34++;
            if (idx34 >= 2)
            {
               Reset34(sender);
               return(BehaveResult.Success);
            }
            return(BehaveResult.Running);
         case BehaveResult.Failure:
            Reset34(sender);
            return(BehaveResult.Failure);
         default:
            return(BehaveResult.Running);
      }
      case 1:
      switch (Tick33(sender))
      {
         case BehaveResult.Success:
            idx34++;
            if (idx34 >= 2)
            {
               Reset34(sender);
               return(BehaveResult.Success);
            }
            return(BehaveResult.Running);
         case BehaveResult.Failure:
            Reset34(sender);
            return(BehaveResult.Failure);
         default:
            return(BehaveResult.Running);
      }
      default:
         Reset34(sender);
         return(BehaveResult.Success);
      }
   }

   /// <summary>
   /// Full-tree reset used by Reset. It sets the root index back and cascades through Tick35's
   /// subtree and ref33, skipping any node whose rst flag is false.
   /// </summary>
   private void Reset34(Tree sender)
   {
      if (!rst34) return;
      idx34 = 0;
      Reset35(sender);
      Reset33(sender);
      rst34 = false;
   }

   private bool rst35 = false;
   /// <summary>
   /// Decorator id 35 with parameter 0 wraps the main sequence Tick0. Tick35 is also the component
   /// number, so the component and id numbers coincide here.
   /// </summary>
   private BehaveResult Tick35(Tree sender)
   {
      rst35 = true;
      SetActiveComponent(35);
      BehaveResult resultTick35 = sender.TickAgent(35, init35, sender, string.Empty, 0f);
      sender.LastTickedDecorator = 35;
      switch(resultTick35)
      {
      case BehaveResult.Success:
         switch (Tick0(sender))
         {
         case BehaveResult.Success:
            Reset35(sender);
            return(BehaveResult.Success);
         case BehaveResult.Failure:
            Reset35(sender);
            return(BehaveResult.Failure);
         default:
            init35 = false;
            return(BehaveResult.Running);
         }
      // When decorator 35 fails, this node reports Success. The root sequence then advances and
      // runs ref33 on the next tick.
      case BehaveResult.Failure:
         Reset35(sender);
         return(BehaveResult.Success);
      // While decorator 35 is Running, Tick0 keeps being ticked. A Tick0 that finishes is reset
      // and restarts next time, while this node still returns Running.
      default:
         switch (Tick0(sender))
         {
         case BehaveResult.Success: Reset0(sender); break;
         case BehaveResult.Failure: Reset0(sender); break;
         }
         init35 = false;
         return(BehaveResult.Running);
      }
   }

   /// <summary>
   /// Clears init35, resets decorator 35, and resets the whole main sequence through Reset0.
   /// </summary>
   private void Reset35(Tree sender)
   {
      if (!rst35) return;
      init35 = true;
      sender.ResetAgent(35, sender, string.Empty, 0f);
      Reset0(sender);
      rst35 = false;
   }
}
