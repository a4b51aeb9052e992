/*
 * Runs a two-step sequence on an agent: first TeleportToTargetAction, then TeleportToPlayerAction,
 * with at most one child ticked per Tick call. Tick records the agent and data, then calls Tick0,
 * which picks Tick1 or Tick2 by idx0. Each leaf calls back into sender.TickAgent, which uses a
 * registered forward delegate if there is one, else the BABehaviourLibrary_BehaviourImpl methods,
 * else the agent's own Tick. A Reset that arrives while a tick is running is held in resetRequest
 * and runs after the tick finishes. The rst flags let the Reset methods undo only nodes that have
 * ticked since their last reset.
 */
using System;
using Behave.Runtime;
using Behave.Debugger;

 public class BTBehaviourLibraryT2 : Tree
{
   private float activeFloatParameter;
   private IAgent activeAgent;
   private object activeData;
   private Tree activeReferenceTree;
   private float lastTickTime;
   private int lastTicked;
   private bool tickActive;
   private bool resetRequest;
   private bool init;
   private bool m_DidRegisterDebug;
   /// <summary>
   /// Per-action forward delegates: AIF is the init step, ATF the tick step and ARF the reset step.
   /// A null value means TickAgent or ResetAgent falls back to the agent.
   /// </summary>
   private TickForward AIFTeleportToTarget;
   private TickForward ATFTeleportToTarget;
   private ResetForward ARFTeleportToTarget;
   private TickForward AIFTeleportToPlayer;
   private TickForward ATFTeleportToPlayer;
   private ResetForward ARFTeleportToPlayer;
   /// <summary>
   /// Index of the sequence child to run next; 0 and 1 are valid, and 2 or more means the sequence
   /// has completed.
   /// </summary>
   private int idx0;
   /// <summary>
   /// Set when Tick0, Tick1 or Tick2 runs and cleared by the matching Reset, so a reset of a node
   /// that has not run since its last reset does nothing.
   /// </summary>
   private bool rst0;
   private bool rst1;
   private bool rst2;

   /// <summary>
   /// When reflectAgent is true, ReflectForwards scans the agent for matching forward methods after
   /// base.Init.
   /// </summary>
   internal BTBehaviourLibraryT2(IAgent agent, bool reflectAgent) : base()
   {
      activeComponent = -1;
      activeID = -1;
      activeStringParameter = string.Empty;
      activeContext = BLBehaviourLibrary.ContextType.Unknown;
      lastTickedAction = BLBehaviourLibrary.ActionType.Unknown;
      lastTickedDecorator = BLBehaviourLibrary.DecoratorType.Unknown;
      m_Plugged = true;
      // Starting as true makes the first tick of each action run its init step.
      init1 = true;
      init2 = true;
      Core.Init();
      if (resetRequest) {}
      // Registration comes before base.Init, and m_DidRegisterDebug then allows SetActiveComponent
      // to push debugger updates.
      global::Behave.Debugger.Debugging.Register(this, agent);
      m_DidRegisterDebug = true;
      base.Init(agent);
      if (reflectAgent) {
         ReflectForwards((object)agent);
      }
   }
   private int activeComponent;
   private int activeID;
   private string activeStringParameter;
   private BLBehaviourLibrary.ContextType activeContext;
   private BLBehaviourLibrary.ActionType lastTickedAction;
   private BLBehaviourLibrary.DecoratorType lastTickedDecorator;
   private bool m_Plugged;
   private bool init1;
   private bool init2;
   internal BTBehaviourLibraryT2(IAgent agent) : this(agent, true)
   {
   }
   /// <summary>
   /// Skips reflection; when no forward is set, TickAgent reaches this agent type's typed Init,
   /// Tick and Reset methods directly.
   /// </summary>
   internal BTBehaviourLibraryT2(BABehaviourLibrary_BehaviourImpl agent) : this((IAgent)agent, false)
   {
   }
   public override Type LibraryActions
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
   public override float Frequency
   {
      get
      {
         return 1;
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
   public override IAgent ActiveAgent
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
   /// lastTicked is shared with the decorator setter, so it holds whichever of the two was set most
   /// recently.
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
         return "DECORATION/TeleportToPlayer";
      }
   }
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
   public override Tree ActiveReferenceTree
   {
      get
      {
         return activeReferenceTree;
      }
   }
   ~BTBehaviourLibraryT2() {
      global::Behave.Debugger.Debugging.Unregister(this);
   }

   public override byte[] AssetData
   {
      get
      {
         return BLBehaviourLibrary.TreeAssetData(2, this);
      }
   }
   public override bool Plugged
   {
      get {
         return m_Plugged;
      }
      set {
         m_Plugged = value;
      }
   }
   /// <summary>
   /// Records which node (0 = sequence, 1 and 2 = the actions) is executing and notifies the
   /// debugger if this tree registered with it.
   /// </summary>
   private void SetActiveComponent(int id)
   {
      activeComponent = id;
      int tmp001 = id;
      activeReferenceTree = null;
      if ((object)activeReferenceTree != null && activeReferenceTree.ID == 0) {
         global::Behave.Debugger.Debugging.RegisterReferenceTree(activeReferenceTree);
      }
      if (m_DidRegisterDebug) {
         global::Behave.Debugger.Debugging.Update(this);
      }
   }

   /// <summary>
   /// Agent and data are visible through ActiveAgent and ActiveData only while Tick0 runs; they are
   /// cleared before any deferred reset.
   /// </summary>
   public override BehaveResult Tick(IAgent agent, Tree sender, object data)
   {
      tickActive = true;
      activeAgent = agent;
      activeData = data;
      lastTickTime = Resources.Time;
      BehaveResult res = Tick0(sender);
      activeData = null;
      activeAgent = null;
      tickActive = false;
      // A Reset call made during Tick0 only set this flag; the real reset runs here, once
      // tickActive is false again.
      if (resetRequest) {
         Reset(agent, sender, data);
      }
      return res;
   }
   public override void Reset(IAgent agent, Tree sender, object data)
   {
      // A reset arriving during a tick is deferred rather than tearing down nodes mid-evaluation;
      // Tick performs it afterwards.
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
   /// Dispatches one action. Example: id TeleportToTargetAction with init true. AIFTeleportToTarget
   /// runs if set, otherwise the typed InitTeleportToTargetAction runs. A Failure there ends the
   /// case with Failure and skips the tick step. Otherwise the tick step runs ATF, then the typed
   /// method, then agent.Tick, in that order of preference. With no forward and another agent type,
   /// the init step is skipped entirely.
   /// </summary>
   public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter)
   {
      BehaveResult result = BehaveResult.Success;
      activeID = id;
      this.init = init;
      activeStringParameter = stringParameter;
      activeFloatParameter = floatParameter;
      int tmp003 = id;
      switch (tmp003)
      {
         case (int)BLBehaviourLibrary.ActionType.TeleportToTargetAction:
            if (init) {
               if ((object)AIFTeleportToTarget != null) {
                  if (AIFTeleportToTarget(sender) == BehaveResult.Failure) {
                     result = BehaveResult.Failure;
                     break;
                  }
               } else
               if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
                  if (((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitTeleportToTargetAction(sender) == BehaveResult.Failure) {
                     result = BehaveResult.Failure;
                     break;
                  }
               }
            }
            if ((object)ATFTeleportToTarget != null) {
               result = ATFTeleportToTarget(sender);
            } else
            if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
               result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickTeleportToTargetAction(sender);
            } else {
               result = sender.ActiveAgent.Tick(sender);
            }
            break;
         case (int)BLBehaviourLibrary.ActionType.TeleportToPlayerAction:
            if (init) {
               if ((object)AIFTeleportToPlayer != null) {
                  if (AIFTeleportToPlayer(sender) == BehaveResult.Failure) {
                     result = BehaveResult.Failure;
                     break;
                  }
               } else
               if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
                  if (((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitTeleportToPlayerAction(sender) == BehaveResult.Failure) {
                     result = BehaveResult.Failure;
                     break;
                  }
               }
            }
            if ((object)ATFTeleportToPlayer != null) {
               result = ATFTeleportToPlayer(sender);
            } else
            if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
               result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickTeleportToPlayerAction(sender);
            } else {
               result = sender.ActiveAgent.Tick(sender);
            }
            break;
         default:
            // Unknown ids are logged and reported as Failure.
            Resources.LogError("Tree evaluation error: Invalid ID: " + id, new object[0]);
            result = BehaveResult.Failure;
            break;
      }
      // Per-call parameters are cleared, so ActiveStringParameter and ActiveFloatParameter are
      // meaningful only during the dispatch.
      activeID = -1;
      activeStringParameter = string.Empty;
      activeFloatParameter = 0;
      // A debugger override for an action replaces whatever result the dispatch produced,
      // including Failure.
      if (BLBehaviourLibrary.IsAction(id))
      {
         string actionName = ((BLBehaviourLibrary.ActionType)id).ToString();
         if (global::Behave.Debugger.Debugging.HasOverride(sender, actionName))
         {
            result = global::Behave.Debugger.Debugging.GetOverride(sender, actionName);
         }
      }
      return result;
   }
   /// <summary>
   /// Resets one action. When an ARF forward is set, the method returns early: the agent's generic
   /// Reset is not called and the string and float parameters keep their values.
   /// </summary>
   public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter)
   {
      activeID = id;
      activeStringParameter = stringParameter;
      activeFloatParameter = floatParameter;
      int tmp004 = id;
      switch (tmp004)
      {
         case (int)BLBehaviourLibrary.ActionType.TeleportToTargetAction:
            if ((object)ARFTeleportToTarget != null) {
               ARFTeleportToTarget(sender);
               activeID = -1;
               return;
            } else
            if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
               ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetTeleportToTargetAction(sender);
            }
            break;
         case (int)BLBehaviourLibrary.ActionType.TeleportToPlayerAction:
            if ((object)ARFTeleportToPlayer != null) {
               ARFTeleportToPlayer(sender);
               activeID = -1;
               return;
            } else
            if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
               ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetTeleportToPlayerAction(sender);
            }
            break;
      }
      // Reached by every id without a reset forward, including ids this tree does not define.
      sender.ActiveAgent.Reset(sender);
      activeID = -1;
      activeStringParameter = string.Empty;
      activeFloatParameter = 0;
   }
   /// <summary>
   /// Returns false for ids outside this tree. Passing null clears the forward and restores the
   /// fallback dispatch.
   /// </summary>
   public override bool SetInitForward(int id, TickForward init)
   {
      int tmp005 = id;
      switch (tmp005)
      {
         case (int)BLBehaviourLibrary.ActionType.TeleportToTargetAction:
            AIFTeleportToTarget = init;
            break;
         case (int)BLBehaviourLibrary.ActionType.TeleportToPlayerAction:
            AIFTeleportToPlayer = init;
            break;
         default:
            return false;
      }
      return true;
   }
   /// <summary>
   /// Same pattern as SetInitForward, for the tick step.
   /// </summary>
   public override bool SetTickForward(int id, TickForward tick)
   {
      int tmp006 = id;
      switch (tmp006)
      {
         case (int)BLBehaviourLibrary.ActionType.TeleportToTargetAction:
            ATFTeleportToTarget = tick;
            break;
         case (int)BLBehaviourLibrary.ActionType.TeleportToPlayerAction:
            ATFTeleportToPlayer = tick;
            break;
         default:
            return false;
      }
      return true;
   }
   /// <summary>
   /// Same pattern as SetInitForward, for the reset step.
   /// </summary>
   public override bool SetResetForward(int id, ResetForward reset)
   {
      int tmp007 = id;
      switch (tmp007)
      {
         case (int)BLBehaviourLibrary.ActionType.TeleportToTargetAction:
            ARFTeleportToTarget = reset;
            break;
         case (int)BLBehaviourLibrary.ActionType.TeleportToPlayerAction:
            ARFTeleportToPlayer = reset;
            break;
         default:
            return false;
      }
      return true;
   }
   /// <summary>
   /// A null target is ignored. The base overload binds forwards by action name for each of the two
   /// actions.
   /// </summary>
   public override void ReflectForwards(object target)
   {
      if (target != null) {
         base.ReflectForwards(target, (int)BLBehaviourLibrary.ActionType.TeleportToTargetAction, "TeleportToTargetAction");
         base.ReflectForwards(target, (int)BLBehaviourLibrary.ActionType.TeleportToPlayerAction, "TeleportToPlayerAction");
      }
   }

   /// <summary>
   /// Sequence node. Trace: idx0 0 and Tick1 returns Success, so idx0 becomes 1 and the result is
   /// Running. On the next tick Tick2 returns Success, idx0 becomes 2, and the node resets and
   /// returns Success. Failure from either child resets everything and returns Failure.
   /// </summary>
   private BehaveResult Tick0(Tree sender)
   {
      rst0 = true;
      SetActiveComponent(0);
      // At a debugger breakpoint, a plugged sender is unplugged and Running is returned, pausing
      // here. If the sender was already unplugged, evaluation continues.
      if (Debugging.ShouldBreak(this, 0))
      {
         bool didPlug = sender.Plugged;
         sender.Plugged = false;
         if (didPlug)
         {
            return BehaveResult.Running;
         }
      }
      BehaveResult res;
      switch (idx0) {
         case 0:
            res = Tick1(sender);
            break;
         case 1:
            res = Tick2(sender);
            break;
         default:
            // An out-of-range index resets the sequence and counts as Success.
            Reset0(sender);
            return BehaveResult.Success;
      }
      switch (res)
      {
         case BehaveResult.Success:
            idx0++;
            if (idx0 >= 2) {
               Reset0(sender);
               return BehaveResult.Success;
            } else {
               return BehaveResult.Running;
            }
         case BehaveResult.Failure:
            Reset0(sender);
            return BehaveResult.Failure;
      }
      return BehaveResult.Running;
   }
   /// <summary>
   /// Sets idx0 back to 0 and resets both children; each child's own rst guard skips a child that
   /// did not run.
   /// </summary>
   private void Reset0(Tree sender)
   {
      if (!rst0) {
         return;
      }
      idx0 = 0;
      Reset1(sender);
      Reset2(sender);
      rst0 = false;
   }
   /// <summary>
   /// Leaf for TeleportToTargetAction, dispatched through sender.TickAgent so the tree that started
   /// the tick resolves the action.
   /// </summary>
   private BehaveResult Tick1(Tree sender)
   {
      rst1 = true;
      SetActiveComponent(1);
      if (Debugging.ShouldBreak(this, 1))
      {
         bool didPlug = sender.Plugged;
         sender.Plugged = false;
         if (didPlug)
         {
            return BehaveResult.Running;
         }
      }
      BehaveResult res = sender.TickAgent((int)BLBehaviourLibrary.ActionType.TeleportToTargetAction, init1, sender, string.Empty, 0);
      sender.LastTickedAction = (int)BLBehaviourLibrary.ActionType.TeleportToTargetAction;
      // init1 stays false while the action is Running, so repeated ticks skip the init step. It
      // turns true once the action finishes, so the next run re-initialises.
      init1 = res != BehaveResult.Running;
      switch (res)
      {
         case BehaveResult.Success:
            Reset1(sender);
            return BehaveResult.Success;
         case BehaveResult.Failure:
            Reset1(sender);
            return BehaveResult.Failure;
      }
      return BehaveResult.Running;
   }
   /// <summary>
   /// Restores init1 and lets the sender reset the action, but only if Tick1 ran since the last
   /// reset.
   /// </summary>
   private void Reset1(Tree sender)
   {
      if (!rst1) {
         return;
      }
      init1 = true;
      sender.ResetAgent((int)BLBehaviourLibrary.ActionType.TeleportToTargetAction, sender, string.Empty, 0);
      rst1 = false;
   }
   /// <summary>
   /// Same as Tick1, for TeleportToPlayerAction with init2 and node id 2.
   /// </summary>
   private BehaveResult Tick2(Tree sender)
   {
      rst2 = true;
      SetActiveComponent(2);
      if (Debugging.ShouldBreak(this, 2))
      {
         bool didPlug = sender.Plugged;
         sender.Plugged = false;
         if (didPlug)
         {
            return BehaveResult.Running;
         }
      }
      BehaveResult res = sender.TickAgent((int)BLBehaviourLibrary.ActionType.TeleportToPlayerAction, init2, sender, string.Empty, 0);
      sender.LastTickedAction = (int)BLBehaviourLibrary.ActionType.TeleportToPlayerAction;
      init2 = res != BehaveResult.Running;
      switch (res)
      {
         case BehaveResult.Success:
            Reset2(sender);
            return BehaveResult.Success;
         case BehaveResult.Failure:
            Reset2(sender);
            return BehaveResult.Failure;
      }
      return BehaveResult.Running;
   }
   /// <summary>
   /// Same as Reset1, for TeleportToPlayerAction and init2.
   /// </summary>
   private void Reset2(Tree sender)
   {
      if (!rst2) {
         return;
      }
      init2 = true;
      sender.ResetAgent((int)BLBehaviourLibrary.ActionType.TeleportToPlayerAction, sender, string.Empty, 0);
      rst2 = false;
   }
}
