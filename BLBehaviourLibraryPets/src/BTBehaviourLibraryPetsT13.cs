/*
 * Runs a two-step sequence tree named "CAT/EvadeEnemy": it first ticks action 20
 * (StartAnimationAction with string "RunInPlace") and then action 9 (EvadeTargetAction with float
 * 1). Tick records the agent and data and drives Tick0, which picks Tick1 or Tick2 by the saved
 * child index. Each leaf calls TickAgent on the sender tree, which sends the call by id to a
 * registered forward delegate or to the sender's active agent. Reset0, Reset1, Reset2 and
 * ResetAgent undo only the nodes ticked since their last reset, and a Reset that arrives during a
 * Tick waits until that Tick ends.
 */
using System;

using Behave.Runtime;

using udb = Behave.Runtime.Resources;

public class BTBehaviourLibraryPetsT13 : Tree 
{

   private int activeComponent = -1;
   private int activeID = -1;
   private float activeFloatParameter;
   private string activeStringParameter = string.Empty;
   private BLBehaviourLibraryPets.ContextType activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
   /// <summary>
   /// The agent and data are held only while Tick or Reset runs and are cleared afterwards, so
   /// ActiveAgent and ActiveData return null outside those calls.
   /// </summary>
   private IAgent activeAgent;
   private object activeData;
   private BLBehaviourLibraryPets.ActionType lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
   private BLBehaviourLibraryPets.DecoratorType lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
   private Tree activeReferenceTree = null;
   private float lastTickTime;
   private int lastTicked;
   private bool tickActive;
   /// <summary>
   /// Set by Reset when it is called during a Tick. Tick checks it after the tree has been
   /// evaluated and performs the postponed reset.
   /// </summary>
   private bool resetRequest;
   private bool init = false;
   /// <summary>
   /// Each action has an init, a tick and a reset forward. A null forward makes TickAgent or
   /// ResetAgent fall back to the sender's active agent.
   /// </summary>
   private TickForward AIFStartAnimation;
   private TickForward ATFStartAnimation;
   private ResetForward ARFStartAnimation;
   private TickForward AIFEvadeTarget;
   private TickForward ATFEvadeTarget;
   private ResetForward ARFEvadeTarget;
   /// <summary>
   /// idx0 is the sequence child to resume at (0 or 1). Each rstN flag marks a node that has been
   /// ticked since its last reset. initN tells whether that child's next tick passes init = true.
   /// </summary>
   private int idx0;
   private bool rst0;
   private bool rst1;
   private bool rst2;
   private bool init1 = true;
   private bool init2 = true;

   /// <summary>
   /// Initialises the runtime core and the base tree with the agent. When reflectAgent is true, it
   /// also binds the action forwards found on the agent.
   /// </summary>
   internal BTBehaviourLibraryPetsT13(IAgent agent, bool reflectAgent)
   {
      Core.Init();
      if (resetRequest){}
      Init(agent);
      if (reflectAgent){ ReflectForwards(agent);}
   }
   internal BTBehaviourLibraryPetsT13(IAgent agent): this(agent, true) {}
   /// <summary>
   /// Only initialises the core. No agent is bound and no forwards are reflected.
   /// </summary>
   internal BTBehaviourLibraryPetsT13() { Core.Init(); }
   public override Type LibraryActions
   {
	get { return typeof(BLBehaviourLibraryPets.ActionType); }
   }
   public override int ActiveContext
   {
	set {activeContext = (BLBehaviourLibraryPets.ContextType)value;}
   }
   public override float Frequency
   {
	// Constant rate of 3 that this tree reports to the runtime.
	get {return (float)(3.0);} 
   }
   public override string ActiveStringParameter
   { 
	get {return activeStringParameter;}
   }
   public override float ActiveFloatParameter
   {
	get {return activeFloatParameter;}
   }
   public override IAgent ActiveAgent
   {
	get {return activeAgent;}
   }
   public override object ActiveData 
   {
	get {return activeData;}
   }
   public override int LastTickedAction
   {
	// Keeps both the enum value and its raw int. A number outside the enum is still stored through
	// the cast.
	set {lastTickedAction = (BLBehaviourLibraryPets.ActionType)value; lastTicked = (int)lastTickedAction;}
   }
   public override int LastTickedDecorator
   {
	set {lastTickedDecorator = (BLBehaviourLibraryPets.DecoratorType)value; lastTicked = (int)lastTickedDecorator;}
   }
   public override string Name
   {
	get {return "CAT/EvadeEnemy";}
   }
   public override string ToString() {return Name;}
   public override int ActiveComponent
   {
      get {return activeComponent;}
   }
   public override Tree ActiveReferenceTree
   {
      get {return activeReferenceTree;}
   }
   public override byte[] AssetData
   {
      get {return null;}
   }
   public override bool Plugged
   {
      get {return true;}
      // Always reports true. Assignments are ignored.
      set {}
   }
   /// <summary>
   /// No case other than default exists, so every call clears activeReferenceTree.
   /// </summary>
   private void SetActiveComponent(int id)
   {
      activeComponent = id;
      switch (id)
      {
         default: 
            { activeReferenceTree  = null; break;}
      }
   }
   public override BehaveResult Tick (IAgent agent, Tree sender, object data)
   {
      // tickActive must be set before Tick0 runs, so that a Reset triggered from inside an action
      // is postponed instead of clearing idx0 and the flags mid-evaluation.
      tickActive = true;
      activeAgent = agent;
      activeData = data;
      lastTickTime = udb.Time;
      BehaveResult res = Tick0(sender);
      activeData = null;
      activeAgent = null;
      tickActive = false;
      // Runs the postponed reset with the same agent and data, after tickActive has been cleared,
      // so Reset no longer defers.
      if (resetRequest) Reset(agent, sender, data);
      return res;
   }
   public override void Reset(IAgent agent, Tree sender, object data)
   {
      // During a tick, Reset only records the request and returns. Otherwise it resets the nodes
      // and clears the last-ticked and context markers.
      if (tickActive){resetRequest = true; return;}
      resetRequest = false;
      activeAgent = agent;
      activeData = data;
      Reset0(sender);
      activeData = null;
      activeAgent = null;
      lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
      lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
      activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
      return;
   }
   public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter)
   {
      BehaveResult result = BehaveResult.Success;
      activeID = id;
      this.init = init;
      activeStringParameter = stringParameter;
      activeFloatParameter = floatParameter;
      // The id, init flag and parameters are stored for the duration of the call, so a forward or
      // agent can read them through ActiveStringParameter and ActiveFloatParameter.
      switch (id)
      {
         case (20): // AIF/ATF/ARF StartAnimationAction
         {
            // The init forward runs only on a first tick. If it fails, the action reports Failure
            // without being ticked.
            if (init && AIFStartAnimation != null && AIFStartAnimation(sender) == BehaveResult.Failure){ result = BehaveResult.Failure; break;}
            // With no tick forward registered, the sender's active agent is ticked instead.
            if (ATFStartAnimation != null){result = ATFStartAnimation(sender);} else {result = sender.ActiveAgent.Tick(sender);}
            break;
         }
         case (9): // AIF/ATF/ARF EvadeTargetAction
         {
            if (init && AIFEvadeTarget != null && AIFEvadeTarget(sender) == BehaveResult.Failure){ result = BehaveResult.Failure; break;}
            if (ATFEvadeTarget != null){result = ATFEvadeTarget(sender);} else {result = sender.ActiveAgent.Tick(sender);}
            break;
         }
         
         default:
         {
      		// An id this tree does not know is logged and treated as Failure.
      		udb.LogError("Tree evaluation error: Invalid ID: " + id);
      		result = BehaveResult.Failure;
         	break;
         }
      }
      // The id and parameters are cleared after every dispatch, whatever the result.
      activeID = -1;
      activeStringParameter = string.Empty;
      activeFloatParameter = 0f;
      return result;
   }
   public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter)
   {
      activeID = id;
      activeStringParameter = stringParameter;
      activeFloatParameter = floatParameter;
      switch (id)
      {
         case (20): //  AIF/ATF/ARF StartAnimationAction
         {
            // A registered reset forward replaces the agent reset and returns immediately.
            if (ARFStartAnimation != null){ARFStartAnimation(sender); activeID = -1; return;}
            break;
         }
         case (9): //  AIF/ATF/ARF EvadeTargetAction
         {
            if (ARFEvadeTarget != null){ARFEvadeTarget(sender); activeID = -1; return;}
            break;
         }
         
         default:
         {
            break;
         }
      }
      // This is reached for unknown ids too, so an unknown id still resets the sender's active
      // agent.
      sender.ActiveAgent.Reset(sender);
      activeID = -1;
      activeStringParameter = string.Empty;
      activeFloatParameter = 0f;
   }
   public override bool SetInitForward(int id, TickForward init)
   {
      switch (id)
      {
         case(20): {AIFStartAnimation = init; break;}
         case(9): {AIFEvadeTarget = init; break;}
         // Returns false for ids other than 20 and 9. Passing null for a known id removes its
         // forward.
         default: {return false;}
      }
      return true;
   }
   public override bool SetTickForward(int id, TickForward tick)
   {
      switch (id)
      {
         case(20): {ATFStartAnimation = tick; break;}
         case(9): {ATFEvadeTarget = tick; break;}
         default: {return false;}
      }
      return true;
   }
   public override bool SetResetForward(int id, ResetForward reset)
   {
      switch (id)
      {
         case(20): {ARFStartAnimation = reset; break;}
         case(9): {ARFEvadeTarget = reset; break;}
         default: {return false;}
      }
      return true;
   }
   public override void ReflectForwards(object target)
   {
      // A null target is ignored. Otherwise forwards are bound for both action ids under their
      // action names.
      if (target == null) return;
      ReflectForwards(target, 20, "StartAnimationAction");
      ReflectForwards(target, 9, "EvadeTargetAction");
   }
      private BehaveResult Tick0(Tree sender)
      {
         rst0 = true;
         SetActiveComponent(0);
         BehaveResult result;
         // The stored idx0 lets a Running child resume on the next tick instead of starting over.
         switch (idx0)
         {
            case 0: {result = Tick1(sender); break;}
            case 1: {result = Tick2(sender); break;}
            // An index past the last child ends the sequence as a success and rewinds it.
            default: {Reset0(sender); return BehaveResult.Success;}
         }
         switch(result)
         {
            case(BehaveResult.Success):
            {
               // If child 0 succeeds, idx0 becomes 1 and 1 - 1 is 0, so Tick0 recurses and child 1
               // runs in the same tick. If child 1 succeeds, idx0 becomes 2, which is at least 2,
               // so the sequence resets and succeeds.
               idx0++;
               if (idx0 >= 2) {Reset0(sender); return BehaveResult.Success;}
               if (idx0-1 != 0) return BehaveResult.Running;
               return Tick0(sender);
            }
            case(BehaveResult.Failure):
            {
               // Any failing child rewinds the whole sequence and fails it.
               Reset0(sender);
               return BehaveResult.Failure;
            }
            // On Running, idx0 is kept so that the same child is ticked next time.
            default: {return BehaveResult.Running;}
         }
      }

      private void Reset0(Tree sender)
      {
         // Skips nodes that have not been ticked since their last reset, so ResetAgent is never
         // called for them.
         if (!rst0) return;
         idx0 = 0;
         Reset1(sender);
         Reset2(sender);
         rst0 = false;
      }
         private BehaveResult Tick1(Tree sender)
         {
            rst1 = true;
            SetActiveComponent(1);
            // Ticks action 20 through the sender with the string "RunInPlace" and float 0.
            BehaveResult result = sender.TickAgent(20, init1, sender, "RunInPlace", 0.0f);
            sender.LastTickedAction = 20;
            // init1 stays false while the action runs and becomes true once it finishes, so the
            // next run starts with init again.
            init1 = (result == BehaveResult.Running) == false;
            if (result == BehaveResult.Success) {Reset1(sender); return BehaveResult.Success;}
            if (result == BehaveResult.Failure) {Reset1(sender); return BehaveResult.Failure;}
            return BehaveResult.Running;
         }
         private void Reset1(Tree sender)
         {
            if (!rst1) return;
            init1 = true;
              // Restores init1 before the action's reset is forwarded, using the same parameters
              // as the tick.
              sender.ResetAgent(20, sender, "RunInPlace", 0.0f);
            rst1 = false;
         }
         private BehaveResult Tick2(Tree sender)
         {
            rst2 = true;
            SetActiveComponent(2);
            // Ticks action 9 through the sender with an empty string and float 1. It is reached
            // only after action 20 has succeeded.
            BehaveResult result = sender.TickAgent(9, init2, sender, "", 1f);
            sender.LastTickedAction = 9;
            init2 = (result == BehaveResult.Running) == false;
            if (result == BehaveResult.Success) {Reset2(sender); return BehaveResult.Success;}
            if (result == BehaveResult.Failure) {Reset2(sender); return BehaveResult.Failure;}
            return BehaveResult.Running;
         }
         private void Reset2(Tree sender)
         {
            if (!rst2) return;
            init2 = true;
              sender.ResetAgent(9, sender, "", 1f);
            rst2 = false;
         }
      
}
