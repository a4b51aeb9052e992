// ReSharper disable CheckNamespace
// ReSharper disable RedundantNameQualifier

using System;
using System.Reflection;
using Behave.Runtime;
using Core = Behave.Runtime.Core;

// ReSharper disable once HollowTypeName
// ReSharper disable once CheckNamespace
public class BTBehaviourLibraryC0T33 : Tree {

   /// <summary>
   /// Set from Resources.Time at the start of every Tick call.
   /// </summary>
   private float lastTickTime;
   /// <summary>
   /// Numeric value of whichever of LastTickedAction or LastTickedDecorator was assigned last; both
   /// setters write here.
   /// </summary>
   private int lastTicked;
   /// <summary>
   /// Init flag of the most recent TickAgent call, read back through TickInit; it keeps that value
   /// after TickAgent returns.
   /// </summary>
   private bool m_Init;
   /// <summary>
   /// Forward delegates for StartAnimation, action id 1. For each phase (init, tick, reset) the
   /// setter overloads keep at most one non-null delegate: storing a non-null delegate of one form
   /// clears the other forms of that phase. Init has full and short forms only; tick and reset also
   /// have a property form.
   /// </summary>
   private TickForward AIFStartAnimation;
   private TickForwardShort AIFSStartAnimation;
   private TickForward ATFStartAnimation;
   private TickForwardShort ATFSStartAnimation;
   private TickForwardProperty ATFPStartAnimation;
   private ResetForward ARFStartAnimation;
   private ResetForwardShort ARFSStartAnimation;
   private ResetForwardProperty ARFPStartAnimation;
   /// <summary>
   /// Forward delegates for EvadePlayer, action id 8, kept under the same one-form-per-phase rule.
   /// </summary>
   private TickForward AIFEvadePlayer;
   private TickForwardShort AIFSEvadePlayer;
   private TickForward ATFEvadePlayer;
   private TickForwardShort ATFSEvadePlayer;
   private TickForwardProperty ATFPEvadePlayer;
   private ResetForward ARFEvadePlayer;
   private ResetForwardShort ARFSEvadePlayer;
   private ResetForwardProperty ARFPEvadePlayer;
   /// <summary>
   /// Current child of the two-step sequence in Tick0: 0 is StartAnimation, 1 is EvadePlayer.
   /// Reset0 puts it back to 0.
   /// </summary>
   private int idx0;
   /// <summary>
   /// Each flag is raised when its node is ticked and lowered by the matching Reset method.
   /// Resetting a node that has not run since its last reset therefore does nothing, and ResetAgent
   /// is never called twice for one run.
   /// </summary>
   private bool rst0;
   private bool rst1;
   private bool rst2;

   /// <summary>
   /// Sets the same starting values as the field initializers, then runs Core.Init and Init(agent).
   /// Reflection of the agent's members comes last, so any forwards found on the agent are in place
   /// before the first tick.
   /// </summary>
   internal BTBehaviourLibraryC0T33(IAgent agent, bool reflectAgent) {
      activeComponent = -1;
      activeID = -1;
      activeContext = BLBehaviourLibrary.ContextType.Unknown;
      lastTickedAction = BLBehaviourLibrary.ActionType.Unknown;
      lastTickedDecorator = BLBehaviourLibrary.DecoratorType.Unknown;
      init1 = true;
      init2 = true;
      Core.Init();
      Init(agent);

      if (reflectAgent) {
         ReflectForwards(agent);
      }
   }
   internal BTBehaviourLibraryC0T33(IAgent agent) : this(agent, true) {}
   private int activeComponent = -1;
   private int activeID = -1;
   private BLBehaviourLibrary.ContextType activeContext = BLBehaviourLibrary.ContextType.Unknown;
   private BLBehaviourLibrary.ActionType lastTickedAction = BLBehaviourLibrary.ActionType.Unknown;
   private BLBehaviourLibrary.DecoratorType lastTickedDecorator = BLBehaviourLibrary.DecoratorType.Unknown;
   private bool init1 = true;
   private bool init2 = true;
   /// <summary>
   /// Runs only Core.Init. No agent is passed to Init and nothing is reflected, so every forward
   /// slot stays null until a Set*Forward overload is called; until then TickAgent falls back to
   /// the agent's own methods.
   /// </summary>
   internal BTBehaviourLibraryC0T33() {
      Core.Init();
   }

   /// <summary>
   /// Copied from the sender at the start of each Tick and set back to Unknown by Reset.
   /// </summary>
   public override int ActiveContext {
      get {
         return (int)activeContext;
      }
   }
   public override float Frequency {
      get {
         return 0;
      }
   }
   /// <summary>
   /// Write-only. Tick1 and Tick2 assign 1 or 8 on the sender after each TickAgent call; the value
   /// also goes to lastTicked.
   /// </summary>
   public override int LastTickedAction {
      set {
         lastTickedAction = (BLBehaviourLibrary.ActionType)value;
         lastTicked = (int)lastTickedAction;
      }
   }
   /// <summary>
   /// Nothing in this class assigns it. When it is assigned, it overwrites lastTicked just as
   /// LastTickedAction does.
   /// </summary>
   public override int LastTickedDecorator {
      set {
         lastTickedDecorator = (BLBehaviourLibrary.DecoratorType)value;
         lastTicked = (int)lastTickedDecorator;
      }
   }
   public override string Name {
      get {
         return "MOB.SpiderEvade";
      }
   }
   public override string ToString() {
      return Name;
   }
   public override bool TickInit {
      get { return m_Init; }
   }
   public override object AssetData {
      get {
         return null;
      }
   }

   /// <summary>
   /// Ticks the whole tree once. The active context is taken from sender before Tick0 runs, so when
   /// another tree ticks this one the context comes from that caller.
   /// </summary>
   public override BehaveResult Tick(IAgent agent, Tree sender, object data) {
      activeContext = (BLBehaviourLibrary.ContextType)sender.ActiveContext;
      lastTickTime = Resources.Time;
      var ret = Tick0(agent, sender, data);
      // On a finished result Tick0 has already reset the sequence, so this Reset only adds
      // clearing of activeContext and the last-ticked values; its Reset0 returns at once because
      // rst0 is false. When another tree is the sender, those values are left as they are.
      if(ret != BehaveResult.Running && sender == this)
         Reset(agent, sender, data);
      return ret;
   }
   /// <summary>
   /// Clears the tracking fields, then unwinds the sequence. Reset0 and the child resets are
   /// guarded by their flags, so a repeated call makes no further ResetAgent calls.
   /// </summary>
   public override void Reset(IAgent agent, Tree sender, object data) {
      lastTickedAction = BLBehaviourLibrary.ActionType.Unknown;
      lastTickedDecorator = BLBehaviourLibrary.DecoratorType.Unknown;
      activeContext = BLBehaviourLibrary.ContextType.Unknown;
      Reset0(agent, sender, data);
   }

   /// <summary>
   /// Runs one action for id 1 or 8. On an init tick the init handler runs first: the
   /// full-signature forward, else the short forward, else InitStartAnimationAction or
   /// InitEvadePlayerAction when the agent is a BABehaviourLibrary_BehaviourImpl. Only a Failure
   /// from it ends the call; any other result is ignored. The tick handler is then the first of the
   /// full, short or property forward, else the agent's typed tick method. Ids with no handler,
   /// including unknown ids, fall back to agent.Tick(sender, init). activeID holds id only while a
   /// handler runs.
   /// </summary>
   public override BehaveResult TickAgent(IAgent agent, int id, bool init, Tree sender, string stringParameter, float floatParameter, object data) {
      activeID = id;
      m_Init = init;
      BehaveResult tempRes03;
      switch(id) {
         case 1 : { // StartAnimation
            // Init handlers run only when init is true, which Tick1 and Tick2 pass on the first
            // tick of a run.
            if(init) {
               if(AIFStartAnimation != null) {
                  if(AIFStartAnimation(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure) {
                     activeID = -1;
                     return BehaveResult.Failure;
                  }
               }
               else if(AIFSStartAnimation != null) {
                  if(AIFSStartAnimation(sender) == BehaveResult.Failure) {
                     activeID = -1;
                     return BehaveResult.Failure;
                  }
               }
               else if(agent is BABehaviourLibrary_BehaviourImpl) {
                  if(((BABehaviourLibrary_BehaviourImpl)agent).InitStartAnimationAction(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure) {
                     activeID = -1;
                     return BehaveResult.Failure;
                  }
               }
            }
            // The first non-null tick forward decides the result, and the call returns at once.
            if(ATFStartAnimation != null) {
               tempRes03 = ATFStartAnimation(sender, stringParameter, floatParameter, agent, data);
               activeID = -1;
               return tempRes03;
            }
            if(ATFSStartAnimation != null) {
               tempRes03 = ATFSStartAnimation(sender);
               activeID = -1;
               return tempRes03;
            }
            if(ATFPStartAnimation != null) {
               tempRes03 = ATFPStartAnimation();
               activeID = -1;
               return tempRes03;
            }
            // The agent's typed method is used only when no tick forward of any form is set.
            if(agent is BABehaviourLibrary_BehaviourImpl) {
               tempRes03 = ((BABehaviourLibrary_BehaviourImpl)(agent)).TickStartAnimationAction(sender, stringParameter, floatParameter, agent, data);
               activeID = -1;
               return tempRes03;
            }
            // Reached only when nothing handles ticking for this action; control drops to the
            // generic agent.Tick below.
            break;
         }
         case 8 : { // EvadePlayer
            if(init) {
               if(AIFEvadePlayer != null) {
                  if(AIFEvadePlayer(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure) {
                     activeID = -1;
                     return BehaveResult.Failure;
                  }
               }
               else if(AIFSEvadePlayer != null) {
                  if(AIFSEvadePlayer(sender) == BehaveResult.Failure) {
                     activeID = -1;
                     return BehaveResult.Failure;
                  }
               }
               else if(agent is BABehaviourLibrary_BehaviourImpl) {
                  if(((BABehaviourLibrary_BehaviourImpl)agent).InitEvadePlayerAction(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure) {
                     activeID = -1;
                     return BehaveResult.Failure;
                  }
               }
            }
            if(ATFEvadePlayer != null) {
               tempRes03 = ATFEvadePlayer(sender, stringParameter, floatParameter, agent, data);
               activeID = -1;
               return tempRes03;
            }
            if(ATFSEvadePlayer != null) {
               tempRes03 = ATFSEvadePlayer(sender);
               activeID = -1;
               return tempRes03;
            }
            if(ATFPEvadePlayer != null) {
               tempRes03 = ATFPEvadePlayer();
               activeID = -1;
               return tempRes03;
            }
            if(agent is BABehaviourLibrary_BehaviourImpl) {
               tempRes03 = ((BABehaviourLibrary_BehaviourImpl)(agent)).TickEvadePlayerAction(sender, stringParameter, floatParameter, agent, data);
               activeID = -1;
               return tempRes03;
            }
            break;
         }
      }

      // Generic fallback, reached for ids other than 1 and 8 and for actions with no tick handler;
      // init is passed through unchanged.
      tempRes03 = agent.Tick(sender, init);
      activeID = -1;
      return tempRes03;
   }
   /// <summary>
   /// Resets one action with the same priority as TickAgent: full, short, then property forward,
   /// each returning at once. When no forward is set and the agent is a
   /// BABehaviourLibrary_BehaviourImpl, its typed reset method runs. Control then also reaches
   /// agent.Reset(sender) below, which the forward paths skip. Other agents and unknown ids get
   /// only agent.Reset.
   /// </summary>
   public override void ResetAgent(IAgent agent, int id, Tree sender, string stringParameter, float floatParameter, object data) {
      activeID = id;
      switch(id) {
         case 1 : { // StartAnimation
            if(ARFStartAnimation != null) {
               ARFStartAnimation(sender, stringParameter, floatParameter, agent, data);
               activeID = -1;
               return;
            }
            if(ARFSStartAnimation != null) {
               ARFSStartAnimation(sender);
               activeID = -1;
               return;
            }
            if(ARFPStartAnimation != null) {
               // The property form receives BehaveResult.Success, so a reflected property setter
               // is assigned Success on every reset of this action.
               ARFPStartAnimation(BehaveResult.Success);
               activeID = -1;
               return;
            }
            if(agent is BABehaviourLibrary_BehaviourImpl) {
               ((BABehaviourLibrary_BehaviourImpl)(agent)).ResetStartAnimationAction(sender, stringParameter, floatParameter, agent, data);
            }
            break;
         }
         case 8 : { // EvadePlayer
            if(ARFEvadePlayer != null) {
               ARFEvadePlayer(sender, stringParameter, floatParameter, agent, data);
               activeID = -1;
               return;
            }
            if(ARFSEvadePlayer != null) {
               ARFSEvadePlayer(sender);
               activeID = -1;
               return;
            }
            if(ARFPEvadePlayer != null) {
               ARFPEvadePlayer(BehaveResult.Success);
               activeID = -1;
               return;
            }
            if(agent is BABehaviourLibrary_BehaviourImpl) {
               ((BABehaviourLibrary_BehaviourImpl)(agent)).ResetEvadePlayerAction(sender, stringParameter, floatParameter, agent, data);
            }
            break;
         }
      }

      agent.Reset(sender);
      activeID = -1;
   }

   /// <summary>
   /// Stores a full-signature init forward for id 1 or 8. A non-null value clears the short form,
   /// so only one init forward exists per action; null clears only this form. Any other id is
   /// logged and nothing is stored.
   /// </summary>
   public override void SetInitForward(int id, TickForward init) {
      switch(id) {
         case 1 :
            AIFStartAnimation = init;
            if(init != null) AIFSStartAnimation = null;
            break;
         case 8 :
            AIFEvadePlayer = init;
            if(init != null) AIFSEvadePlayer = null;
            break;
         default :
            Resources.LogError("Unable to register init forward for ID " + id + " - IsAction: " + BLBehaviourLibrary.IsAction(id) + ", IsDecorator: " + BLBehaviourLibrary.IsDecorator(id) + ".");
            return;
      }
   }
   /// <summary>
   /// Full-signature tick forward. A non-null value clears both the short and the property tick
   /// forms of the same action.
   /// </summary>
   public override void SetTickForward(int id, TickForward tick) {
      switch(id) {
         case 1 :
            ATFStartAnimation = tick;
            if(tick != null) ATFSStartAnimation = null;
            if(tick != null) ATFPStartAnimation = null;
            break;
         case 8 :
            ATFEvadePlayer = tick;
            if(tick != null) ATFSEvadePlayer = null;
            if(tick != null) ATFPEvadePlayer = null;
            break;
         default :
            Resources.LogError("Unable to register tick forward for ID " + id + " - IsAction: " + BLBehaviourLibrary.IsAction(id) + ", IsDecorator: " + BLBehaviourLibrary.IsDecorator(id) + ".");
            return;
      }
   }
   /// <summary>
   /// Full-signature reset forward, with the same clearing rule as the tick setters.
   /// </summary>
   public override void SetResetForward(int id, ResetForward reset) {
      switch(id) {
         case 1 :
            ARFStartAnimation = reset;
            if(reset != null) ARFSStartAnimation = null;
            if(reset != null) ARFPStartAnimation = null;
            break;
         case 8 :
            ARFEvadePlayer = reset;
            if(reset != null) ARFSEvadePlayer = null;
            if(reset != null) ARFPEvadePlayer = null;
            break;
         default :
            Resources.LogError("Unable to register reset forward for ID " + id + " - IsAction: " + BLBehaviourLibrary.IsAction(id) + ", IsDecorator: " + BLBehaviourLibrary.IsDecorator(id) + ".");
            return;
      }
   }

   /// <summary>
   /// Short init forward taking only the Tree. A non-null value clears the full form.
   /// </summary>
   public override void SetInitForward(int id, TickForwardShort init) {
      switch(id) {
         case 1 :
            AIFSStartAnimation = init;
            if(init != null) AIFStartAnimation = null;
            break;
         case 8 :
            AIFSEvadePlayer = init;
            if(init != null) AIFEvadePlayer = null;
            break;
         default :
            Resources.LogError("Unable to register init forward for ID " + id + " - IsAction: " + BLBehaviourLibrary.IsAction(id) + ", IsDecorator: " + BLBehaviourLibrary.IsDecorator(id) + ".");
            return;
      }
   }
   /// <summary>
   /// Short tick forward; clears the full and property forms when non-null.
   /// </summary>
   public override void SetTickForward(int id, TickForwardShort tick) {
      switch(id) {
         case 1 :
            ATFSStartAnimation = tick;
            if(tick != null) ATFStartAnimation = null;
            if(tick != null) ATFPStartAnimation = null;
            break;
         case 8 :
            ATFSEvadePlayer = tick;
            if(tick != null) ATFEvadePlayer = null;
            if(tick != null) ATFPEvadePlayer = null;
            break;
         default :
            Resources.LogError("Unable to register tick forward for ID " + id + " - IsAction: " + BLBehaviourLibrary.IsAction(id) + ", IsDecorator: " + BLBehaviourLibrary.IsDecorator(id) + ".");
            return;
      }
   }
   /// <summary>
   /// Short reset forward; clears the full and property forms when non-null.
   /// </summary>
   public override void SetResetForward(int id, ResetForwardShort reset) {
      switch(id) {
         case 1 :
            ARFSStartAnimation = reset;
            if(reset != null) ARFStartAnimation = null;
            if(reset != null) ARFPStartAnimation = null;
            break;
         case 8 :
            ARFSEvadePlayer = reset;
            if(reset != null) ARFEvadePlayer = null;
            if(reset != null) ARFPEvadePlayer = null;
            break;
         default :
            Resources.LogError("Unable to register reset forward for ID " + id + " - IsAction: " + BLBehaviourLibrary.IsAction(id) + ", IsDecorator: " + BLBehaviourLibrary.IsDecorator(id) + ".");
            return;
      }
   }

   /// <summary>
   /// Property tick forward: a parameterless call whose return value becomes the tick result. A
   /// non-null value clears the full and short forms.
   /// </summary>
   public override void SetTickForward(int id, TickForwardProperty tick) {
      switch(id) {
         case 1 :
            ATFPStartAnimation = tick;
            if(tick != null) ATFStartAnimation = null;
            if(tick != null) ATFSStartAnimation = null;
            break;
         case 8 :
            ATFPEvadePlayer = tick;
            if(tick != null) ATFEvadePlayer = null;
            if(tick != null) ATFSEvadePlayer = null;
            break;
         default :
            Resources.LogError("Unable to register tick forward for ID " + id + " - IsAction: " + BLBehaviourLibrary.IsAction(id) + ", IsDecorator: " + BLBehaviourLibrary.IsDecorator(id) + ".");
            return;
      }
   }
   /// <summary>
   /// Property reset forward, called by ResetAgent with BehaveResult.Success. A non-null value
   /// clears the full and short forms.
   /// </summary>
   public override void SetResetForward(int id, ResetForwardProperty reset) {
      switch(id) {
         case 1 :
            ARFPStartAnimation = reset;
            if(reset != null) ARFStartAnimation = null;
            if(reset != null) ARFSStartAnimation = null;
            break;
         case 8 :
            ARFPEvadePlayer = reset;
            if(reset != null) ARFEvadePlayer = null;
            if(reset != null) ARFSEvadePlayer = null;
            break;
         default :
            Resources.LogError("Unable to register reset forward for ID " + id + " - IsAction: " + BLBehaviourLibrary.IsAction(id) + ", IsDecorator: " + BLBehaviourLibrary.IsDecorator(id) + ".");
            return;
      }
   }

   /// <summary>
   /// Binds forwards from members found on target by name, first for StartAnimation, then for
   /// EvadePlayer. Both public and non-public instance members are searched. Each phase tries the
   /// (Tree, string, float, IAgent, object) overload first, then the (Tree) overload, then, for
   /// tick and reset only, a BehaveResult property. Every match is registered through a Set*Forward
   /// overload, which clears other forms already set for that phase. A phase with no match keeps
   /// whatever forward it had, and a null target changes nothing.
   /// </summary>
   public override void ReflectForwards(object target) {
      if(target == null) return;
      var t = target.GetType();
      MethodInfo mInit, mTick, mReset;
      PropertyInfo pInfo;
      // The b0 flags mark a phase bound to the (Tree) overload, and the pVoid flags mark one bound
      // to a property accessor; together they pick the delegate type at registration.
      bool init_b0 = false;
      bool tick_b0 = false;
      bool reset_b0 = false;
      bool tick_pVoid = false;
      bool reset_pVoid = false;
      // Methods: InitAction(Tree, string, float, IAgent, object)
      mInit = t.GetMethod("InitStartAnimationAction", BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public, null, new Type[] {typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object)}, null);
      // A method with the right name and parameters but another return type counts as absent,
      // which lets the (Tree) lookup below try instead.
      if(mInit != null && mInit.ReturnType != typeof(BehaveResult)) mInit = null;
      // Methods: TickAction(Tree, string, float, IAgent, object)
      mTick = t.GetMethod("TickStartAnimationAction", BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public, null, new Type[] {typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object)}, null);
      if(mTick != null && mTick.ReturnType != typeof(BehaveResult)) mTick = null;
      // Methods: ResetAction(Tree, string, float, IAgent, object)
      mReset = t.GetMethod("ResetStartAnimationAction", BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public, null, new Type[] {typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object)}, null);
      // Reset methods must return void to be accepted.
      if(mReset != null && mReset.ReturnType != typeof(void)) mReset = null;
      // The (Tree) overloads are tried only for phases without a full-signature match, so a type
      // that declares both gets the full one bound.
      if(mInit == null) {
         mInit = t.GetMethod("InitStartAnimationAction", BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public, null, new Type[] {typeof(Tree)}, null);
         if(mInit != null && mInit.ReturnType != typeof(BehaveResult)) mInit = null;
         init_b0 = mInit != null;
      }
      if(mTick == null) {
         mTick = t.GetMethod("TickStartAnimationAction", BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public, null, new Type[] {typeof(Tree)}, null);
         if(mTick != null && mTick.ReturnType != typeof(BehaveResult)) mTick = null;
         tick_b0 = mTick != null;
      }
      if(mReset == null) {
         mReset = t.GetMethod("ResetStartAnimationAction", BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public, null, new Type[] {typeof(Tree)}, null);
         if(mReset != null && mReset.ReturnType != typeof(void)) mReset = null;
         reset_b0 = mReset != null;
      }
      // Property: BehaveResult StartAnimationAction { get; set; }
      pInfo = t.GetProperty("StartAnimationAction", BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public, null, typeof(BehaveResult), new Type[] {}, null);
      if(pInfo != null) {
         if(mTick == null) {
            mTick = pInfo.GetGetMethod(true);
            tick_pVoid = true;
         }
         if(mReset == null) {
            mReset = pInfo.GetSetMethod(true);
            reset_pVoid = true;
         }
      }
      // The delegate type follows the flags: accessor first, else short, else full. Example: a
      // target whose only match is TickStartAnimationAction(Tree) returning BehaveResult gets
      // tick_b0 true and a TickForwardShort for id 1, while its init and reset slots keep their
      // current forwards.
      if(mInit != null) {
         if(init_b0) SetInitForward(1, (TickForwardShort)Delegate.CreateDelegate(typeof(TickForwardShort), target, mInit));
         else SetInitForward(1, (TickForward)Delegate.CreateDelegate(typeof(TickForward), target, mInit));
      }
      if(mTick != null) {
         if(tick_pVoid) SetTickForward(1, (TickForwardProperty)Delegate.CreateDelegate(typeof(TickForwardProperty), target, mTick));
         else if(tick_b0) SetTickForward(1, (TickForwardShort)Delegate.CreateDelegate(typeof (TickForwardShort), target, mTick));
         else SetTickForward(1, (TickForward)Delegate.CreateDelegate(typeof(TickForward), target, mTick));
      }
      if(mReset != null) {
         if(reset_pVoid) SetResetForward(1, (ResetForwardProperty)Delegate.CreateDelegate(typeof(ResetForwardProperty), target, mReset));
         else if(reset_b0) SetResetForward(1, (ResetForwardShort)Delegate.CreateDelegate(typeof(ResetForwardShort), target, mReset));
         else SetResetForward(1, (ResetForward)Delegate.CreateDelegate(typeof(ResetForward), target, mReset));
      }
      // Both actions share these flags, so they must start false again; otherwise EvadePlayer
      // members could be bound with StartAnimation's delegate types.
      init_b0 = false;
      tick_b0 = false;
      reset_b0 = false;
      tick_pVoid = false;
      reset_pVoid = false;
      // Methods: InitAction(Tree, string, float, IAgent, object)
      mInit = t.GetMethod("InitEvadePlayerAction", BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public, null, new Type[] {typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object)}, null);
      if(mInit != null && mInit.ReturnType != typeof(BehaveResult)) mInit = null;
      // Methods: TickAction(Tree, string, float, IAgent, object)
      mTick = t.GetMethod("TickEvadePlayerAction", BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public, null, new Type[] {typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object)}, null);
      if(mTick != null && mTick.ReturnType != typeof(BehaveResult)) mTick = null;
      // Methods: ResetAction(Tree, string, float, IAgent, object)
      mReset = t.GetMethod("ResetEvadePlayerAction", BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public, null, new Type[] {typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object)}, null);
      if(mReset != null && mReset.ReturnType != typeof(void)) mReset = null;
      if(mInit == null) {
         mInit = t.GetMethod("InitEvadePlayerAction", BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public, null, new Type[] {typeof(Tree)}, null);
         if(mInit != null && mInit.ReturnType != typeof(BehaveResult)) mInit = null;
         init_b0 = mInit != null;
      }
      if(mTick == null) {
         mTick = t.GetMethod("TickEvadePlayerAction", BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public, null, new Type[] {typeof(Tree)}, null);
         if(mTick != null && mTick.ReturnType != typeof(BehaveResult)) mTick = null;
         tick_b0 = mTick != null;
      }
      if(mReset == null) {
         mReset = t.GetMethod("ResetEvadePlayerAction", BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public, null, new Type[] {typeof(Tree)}, null);
         if(mReset != null && mReset.ReturnType != typeof(void)) mReset = null;
         reset_b0 = mReset != null;
      }
      // Property: BehaveResult EvadePlayerAction { get; set; }
      pInfo = t.GetProperty("EvadePlayerAction", BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public, null, typeof(BehaveResult), new Type[] {}, null);
      if(pInfo != null) {
         if(mTick == null) {
            mTick = pInfo.GetGetMethod(true);
            tick_pVoid = true;
         }
         if(mReset == null) {
            mReset = pInfo.GetSetMethod(true);
            reset_pVoid = true;
         }
      }
      if(mInit != null) {
         if(init_b0) SetInitForward(8, (TickForwardShort)Delegate.CreateDelegate(typeof(TickForwardShort), target, mInit));
         else SetInitForward(8, (TickForward)Delegate.CreateDelegate(typeof(TickForward), target, mInit));
      }
      if(mTick != null) {
         if(tick_pVoid) SetTickForward(8, (TickForwardProperty)Delegate.CreateDelegate(typeof(TickForwardProperty), target, mTick));
         else if(tick_b0) SetTickForward(8, (TickForwardShort)Delegate.CreateDelegate(typeof (TickForwardShort), target, mTick));
         else SetTickForward(8, (TickForward)Delegate.CreateDelegate(typeof(TickForward), target, mTick));
      }
      if(mReset != null) {
         if(reset_pVoid) SetResetForward(8, (ResetForwardProperty)Delegate.CreateDelegate(typeof(ResetForwardProperty), target, mReset));
         else if(reset_b0) SetResetForward(8, (ResetForwardShort)Delegate.CreateDelegate(typeof(ResetForwardShort), target, mReset));
         else SetResetForward(8, (ResetForward)Delegate.CreateDelegate(typeof(ResetForward), target, mReset));
      }
   }

   /// <summary>
   /// Runs StartAnimation then EvadePlayer as a sequence, at most one child per call. A child's
   /// Success moves idx0 on but returns Running, so the next child starts on the following tick.
   /// Trace: on tick 1 StartAnimation succeeds, idx0 becomes 1, and the result is Running. On tick
   /// 2 EvadePlayer returns Running, so the result is Running. On tick 3 EvadePlayer succeeds, idx0
   /// reaches 2, Reset0 runs, and the result is Success. A Failure from either child resets the
   /// sequence and fails at once; any result other than Success or Failure counts as Running.
   /// </summary>
   private BehaveResult Tick0(IAgent agent, Tree sender, object data) {
      // Marks the sequence as started so that Reset0 has work to do.
      rst0 = true;
      BehaveResult tempRes;
      switch(idx0) {
         case 0 :
            tempRes = Tick1(agent, sender, data);
            break;
         case 1 :
            tempRes = Tick2(agent, sender, data);
            break;
         
         // An idx0 outside 0..1 resets the sequence and reports Success without ticking a child.
         default :
            Reset0(agent, sender, data);
            return BehaveResult.Success;
      }
      switch(tempRes) {
         case BehaveResult.Success :
            ++idx0;
            if(idx0 >= 2) {
               Reset0(agent, sender, data);
               return BehaveResult.Success;
            }
            return BehaveResult.Running;
         
         case BehaveResult.Failure :
            Reset0(agent, sender, data);
            return BehaveResult.Failure;
      }
      return BehaveResult.Running;
   }
   /// <summary>
   /// Returns the sequence to its first child and resets both children. It is guarded by rst0, so a
   /// sequence not ticked since its last reset is left alone. The child flags further limit
   /// ResetAgent calls to children that actually ran.
   /// </summary>
   private void Reset0(IAgent agent, Tree sender, object data) {
      if(!rst0) return;
      idx0 = 0;
      Reset1(agent, sender, data);
      Reset2(agent, sender, data);
      rst0 = false;
   }
   /// <summary>
   /// Ticks StartAnimation through sender rather than this, so when another tree is the sender, its
   /// TickAgent override and forwards handle the action. The string "run" and float 0 go to every
   /// handler form that takes them. init1 stays true until a tick returns Running, then stays false
   /// while the action keeps running; a finished result makes it true again.
   /// </summary>
   private BehaveResult Tick1(IAgent agent, Tree sender, object data) {
      rst1 = true;
      BehaveResult tempRes = sender.TickAgent(agent, 1, init1, sender, "run", 0f, data);
      sender.LastTickedAction = 1;
      init1 = tempRes != BehaveResult.Running;
      if(tempRes == BehaveResult.Success) {
         Reset1(agent, sender, data);
         return BehaveResult.Success;
      }
      if(tempRes == BehaveResult.Failure) {
         Reset1(agent, sender, data);
         return BehaveResult.Failure;
      }
      return BehaveResult.Running;
   }
   /// <summary>
   /// Resets StartAnimation only if it was ticked since its last reset, and re-arms init1 so the
   /// next run begins with an init call.
   /// </summary>
   private void Reset1(IAgent agent, Tree sender, object data) {
      if(!rst1) return;
      init1 = true;
      sender.ResetAgent(agent, 1, sender, "run", 0f, data);
      rst1 = false;
   }
   /// <summary>
   /// Same as Tick1 for EvadePlayer, id 8, with an empty string parameter and init2.
   /// </summary>
   private BehaveResult Tick2(IAgent agent, Tree sender, object data) {
      rst2 = true;
      BehaveResult tempRes = sender.TickAgent(agent, 8, init2, sender, "", 0f, data);
      sender.LastTickedAction = 8;
      init2 = tempRes != BehaveResult.Running;
      if(tempRes == BehaveResult.Success) {
         Reset2(agent, sender, data);
         return BehaveResult.Success;
      }
      if(tempRes == BehaveResult.Failure) {
         Reset2(agent, sender, data);
         return BehaveResult.Failure;
      }
      return BehaveResult.Running;
   }
   /// <summary>
   /// Same as Reset1 for EvadePlayer, re-arming init2.
   /// </summary>
   private void Reset2(IAgent agent, Tree sender, object data) {
      if(!rst2) return;
      init2 = true;
      sender.ResetAgent(agent, 8, sender, "", 0f, data);
      rst2 = false;
   }
}
