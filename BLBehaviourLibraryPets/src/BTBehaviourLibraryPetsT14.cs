/*
 * Runs a two-step sequence tree named "CAT/FollowPlayer": it ticks action 20 (StartAnimationAction
 * with "RunInPlace") and, once that succeeds, action 18 (SeekPlayerAction with float 15). Tick
 * stores the agent and data, then Tick0 resumes the sequence at its saved child. Each child leaf
 * calls TickAgent on the sender tree, which uses a registered forward for the id or falls back to
 * the sender's active agent. Resets go through Reset0 to the leaves and ResetAgent. Resets
 * requested while a tick is running are queued and run when the tick returns.
 */
using System;

using Behave.Runtime;

using udb = Behave.Runtime.Resources;

public class BTBehaviourLibraryPetsT14 : Tree 
{

   private int activeComponent = -1;
   private int activeID = -1;
   private float activeFloatParameter;
   private string activeStringParameter = string.Empty;
   private BLBehaviourLibraryPets.ContextType activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
   /// <summary>
   /// Valid only between the start and end of Tick or Reset. Both calls clear these fields before
   /// they return.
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
   /// Marks a Reset that arrived while tickActive was true. It is serviced at the end of Tick.
   /// </summary>
   private bool resetRequest;
   private bool init = false;
   /// <summary>
   /// These are the per-action init, tick and reset delegates, installed by the Set*Forward methods
   /// or ReflectForwards. When a delegate is null, the sender's active agent handles that call.
   /// </summary>
   private TickForward AIFStartAnimation;
   private TickForward ATFStartAnimation;
   private ResetForward ARFStartAnimation;
   private TickForward AIFSeekPlayer;
   private TickForward ATFSeekPlayer;
   private ResetForward ARFSeekPlayer;
   /// <summary>
   /// idx0 is the index of the running sequence child. rst0 to rst2 record nodes that have run
   /// since their last reset. init1 and init2 request an init on a leaf's next tick.
   /// </summary>
   private int idx0;
   private bool rst0;
   private bool rst1;
   private bool rst2;
   private bool init1 = true;
   private bool init2 = true;

   /// <summary>
   /// Calls Core.Init and Init(agent). When reflectAgent is true, it then reflects the agent's
   /// action forwards into this tree.
   /// </summary>
   internal BTBehaviourLibraryPetsT14(IAgent agent, bool reflectAgent)
   {
      Core.Init();
      if (resetRequest){}
      Init(agent);
      if (reflectAgent){ ReflectForwards(agent);}
   }
   internal BTBehaviourLibraryPetsT14(IAgent agent): this(agent, true) {}
   /// <summary>
   /// Creates the tree with only the core initialised and no agent.
   /// </summary>
   internal BTBehaviourLibraryPetsT14() { Core.Init(); }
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
	// Reports a constant frequency of 3.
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
	// Stores the value both as the action enum and as a plain int in lastTicked.
	set {lastTickedAction = (BLBehaviourLibraryPets.ActionType)value; lastTicked = (int)lastTickedAction;}
   }
   public override int LastTickedDecorator
   {
	set {lastTickedDecorator = (BLBehaviourLibraryPets.DecoratorType)value; lastTicked = (int)lastTickedDecorator;}
   }
   public override string Name
   {
	get {return "CAT/FollowPlayer";}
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
   /// Records the component id. Because only the default case exists, activeReferenceTree is always
   /// set to null.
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
      // The tickActive flag makes any Reset reached inside Tick0 only set resetRequest, which
      // keeps the sequence state intact until evaluation ends.
      tickActive = true;
      activeAgent = agent;
      activeData = data;
      lastTickTime = udb.Time;
      BehaveResult res = Tick0(sender);
      activeData = null;
      activeAgent = null;
      tickActive = false;
      // Performs the queued reset once tickActive is false. The result already computed is still
      // returned.
      if (resetRequest) Reset(agent, sender, data);
      return res;
   }
   public override void Reset(IAgent agent, Tree sender, object data)
   {
      // Defers itself when called mid-tick. Otherwise it resets the nodes and sets the last
      // action, decorator and context back to Unknown.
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
      // The parameters stay readable through the Active*Parameter properties until the dispatch
      // finishes, then they are cleared.
      switch (id)
      {
         case (20): // AIF/ATF/ARF StartAnimationAction
         {
            if (init && AIFStartAnimation != null && AIFStartAnimation(sender) == BehaveResult.Failure){ result = BehaveResult.Failure; break;}
            if (ATFStartAnimation != null){result = ATFStartAnimation(sender);} else {result = sender.ActiveAgent.Tick(sender);}
            break;
         }
         case (18): // AIF/ATF/ARF SeekPlayerAction
         {
            // A failing init forward on a first tick turns the whole action into Failure without
            // ticking it.
            if (init && AIFSeekPlayer != null && AIFSeekPlayer(sender) == BehaveResult.Failure){ result = BehaveResult.Failure; break;}
            // Without a tick forward, the sender's active agent is ticked instead.
            if (ATFSeekPlayer != null){result = ATFSeekPlayer(sender);} else {result = sender.ActiveAgent.Tick(sender);}
            break;
         }
         
         default:
         {
      		// Ids other than 20 and 18 are logged as errors and fail.
      		udb.LogError("Tree evaluation error: Invalid ID: " + id);
      		result = BehaveResult.Failure;
         	break;
         }
      }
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
            // If a reset forward is set, it alone handles the reset, and the agent is not reset.
            if (ARFStartAnimation != null){ARFStartAnimation(sender); activeID = -1; return;}
            break;
         }
         case (18): //  AIF/ATF/ARF SeekPlayerAction
         {
            if (ARFSeekPlayer != null){ARFSeekPlayer(sender); activeID = -1; return;}
            break;
         }
         
         default:
         {
            break;
         }
      }
      // Also reached for unknown ids, so they still reset the sender's active agent.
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
         case(18): {AIFSeekPlayer = init; break;}
         // Returns false for an unknown id. Passing null for a known id clears that forward.
         default: {return false;}
      }
      return true;
   }
   public override bool SetTickForward(int id, TickForward tick)
   {
      switch (id)
      {
         case(20): {ATFStartAnimation = tick; break;}
         case(18): {ATFSeekPlayer = tick; break;}
         default: {return false;}
      }
      return true;
   }
   public override bool SetResetForward(int id, ResetForward reset)
   {
      switch (id)
      {
         case(20): {ARFStartAnimation = reset; break;}
         case(18): {ARFSeekPlayer = reset; break;}
         default: {return false;}
      }
      return true;
   }
   public override void ReflectForwards(object target)
   {
      // Ignores a null target. Otherwise it binds both actions by id and action name.
      if (target == null) return;
      ReflectForwards(target, 20, "StartAnimationAction");
      ReflectForwards(target, 18, "SeekPlayerAction");
   }
      private BehaveResult Tick0(Tree sender)
      {
         rst0 = true;
         SetActiveComponent(0);
         BehaveResult result;
         // Resumes at the saved child index. Any index past 1 rewinds the sequence and reports
         // Success.
         switch (idx0)
         {
            case 0: {result = Tick1(sender); break;}
            case 1: {result = Tick2(sender); break;}
            default: {Reset0(sender); return BehaveResult.Success;}
         }
         switch(result)
         {
            case(BehaveResult.Success):
            {
               // Example: when action 20 succeeds, idx0 goes from 0 to 1, and 1 - 1 == 0 triggers
               // a recursive Tick0 that starts SeekPlayer in the same tick. When SeekPlayer
               // succeeds, idx0 reaches 2 and the sequence resets and succeeds.
               idx0++;
               if (idx0 >= 2) {Reset0(sender); return BehaveResult.Success;}
               if (idx0-1 != 0) return BehaveResult.Running;
               return Tick0(sender);
            }
            case(BehaveResult.Failure):
            {
               // A failure in either child rewinds the sequence and fails it.
               Reset0(sender);
               return BehaveResult.Failure;
            }
            // On Running, idx0 is left unchanged so the same child continues next tick.
            default: {return BehaveResult.Running;}
         }
      }

      private void Reset0(Tree sender)
      {
         // Does nothing unless the sequence ran since its last reset. It rewinds idx0 and resets
         // both children, each guarded by its own flag.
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
            // Ticks action 20 through the sender with string "RunInPlace" and float 0.
            BehaveResult result = sender.TickAgent(20, init1, sender, "RunInPlace", 0.0f);
            sender.LastTickedAction = 20;
            // While the action reports Running, init1 is false. On Success or Failure it returns
            // to true for the next run.
            init1 = (result == BehaveResult.Running) == false;
            if (result == BehaveResult.Success) {Reset1(sender); return BehaveResult.Success;}
            if (result == BehaveResult.Failure) {Reset1(sender); return BehaveResult.Failure;}
            return BehaveResult.Running;
         }
         private void Reset1(Tree sender)
         {
            if (!rst1) return;
            init1 = true;
              // Forwards the reset with the same id and parameters used for the tick.
              sender.ResetAgent(20, sender, "RunInPlace", 0.0f);
            rst1 = false;
         }
         private BehaveResult Tick2(Tree sender)
         {
            rst2 = true;
            SetActiveComponent(2);
            // Ticks action 18 with an empty string and float 15. It is reached only after action
            // 20 has succeeded.
            BehaveResult result = sender.TickAgent(18, init2, sender, "", 15f);
            sender.LastTickedAction = 18;
            // Same rule as init1: the init flag is cleared only while action 18 keeps running.
            init2 = (result == BehaveResult.Running) == false;
            if (result == BehaveResult.Success) {Reset2(sender); return BehaveResult.Success;}
            if (result == BehaveResult.Failure) {Reset2(sender); return BehaveResult.Failure;}
            return BehaveResult.Running;
         }
         private void Reset2(Tree sender)
         {
            if (!rst2) return;
            init2 = true;
              sender.ResetAgent(18, sender, "", 15f);
            rst2 = false;
         }
      
}
