/*
 * Runs a fixed behaviour tree, reported under the name "HORSE.Wander". On each tick it uses the
 * agent's priority choice to pick one of four branches, then steps through that branch's sequence
 * of leaf actions and its single decorator. The runtime calls Tick, which enters the root node
 * Tick0 and descends through the numbered Tick methods. Each leaf calls TickAgent and ResetAgent
 * on the sender tree, and TickAgent routes IDs 1 to 4 and 15 to registered forward delegates, to
 * typed methods on a BABehaviourLibrary_BehaviourImpl agent, or finally to the agent's generic
 * Tick. Forwards are stored through the SetInitForward, SetTickForward and SetResetForward
 * overloads, and ReflectForwards fills them by looking up named methods and properties on a target
 * object. Node progress lives in paired idxN, initN and rstN fields, so a running node resumes
 * where it stopped on the next tick, and each Reset method undoes only nodes ticked since their
 * last reset.
 */
using System;
using System.Reflection;
using Behave.Runtime;

/// <summary>
/// All traversal state is held in instance fields, and the agent is only passed in per call, so one
/// instance tracks one in-progress run of the tree and its state is not kept separately per agent.
/// </summary>
public class BTBehaviourLibraryC1T0 : global::Behave.Runtime.Tree
{
  /// <summary>
  /// Returns the context copied from the sender at the start of the latest Tick call, or Unknown
  /// after Reset, cast to the int the runtime expects.
  /// </summary>
  public override int ActiveContext {
    get {
      return (int)activeContext;
    }
  }
  /// <summary>
  /// Fixed value reported to the runtime through the base Tree property; nothing in this class
  /// reads it.
  /// </summary>
  public override float Frequency {
    get {
      return 3f;
    }
  }
  /// <summary>
  /// Write-only. Leaf nodes set it on the sender right after each TickAgent call. The value is kept
  /// both as a typed ActionType and in lastTicked.
  /// </summary>
  public override int LastTickedAction {
    set {
      lastTickedAction = (global::BLBehaviourLibrary.ActionType)value;
      // lastTicked is shared with the decorator setter below, so it always holds whichever of the
      // two setters ran last.
      lastTicked = (int)lastTickedAction;
    }
  }
  /// <summary>
  /// Set by the decorator node Tick4 after ticking ID 15. It overwrites the same lastTicked integer
  /// that LastTickedAction writes.
  /// </summary>
  public override int LastTickedDecorator {
    set {
      lastTickedDecorator = (global::BLBehaviourLibrary.DecoratorType)value;
      lastTicked = (int)lastTickedDecorator;
    }
  }
  public override string Name {
    get {
      return "HORSE.Wander";
    }
  }
  /// <summary>
  /// Returns the fixed tree name, so logs and debuggers show the tree by that name.
  /// </summary>
  public override string ToString()
  {
    return Name;
  }
  /// <summary>
  /// Returns the init flag passed to the most recent TickAgent call, so code running inside a
  /// forward can read from the tree whether this call is a first tick.
  /// </summary>
  public override bool TickInit {
    get {
      return m_Init;
    }
  }
  
  /// <summary>
  /// Runtime time taken from Resources.Time at the start of every Tick call.
  /// </summary>
  private float lastTickTime;
  /// <summary>
  /// Integer copy of the last action or decorator ID written through the LastTicked setters.
  /// </summary>
  private int lastTicked;
  private bool m_Init;
  
  private int activeComponent = -1;
  /// <summary>
  /// Holds the ID being dispatched while TickAgent or ResetAgent runs a forward, and -1 otherwise;
  /// every exit path of those two methods sets it back to -1.
  /// </summary>
  private int activeID = -1;
  /// <summary>
  /// Copied from the sender in Tick and set back to Unknown in Reset.
  /// </summary>
  private global::BLBehaviourLibrary.ContextType activeContext = global::BLBehaviourLibrary.ContextType.Unknown;
  
  private global::BLBehaviourLibrary.ActionType lastTickedAction = global::BLBehaviourLibrary.ActionType.Unknown;
  private global::BLBehaviourLibrary.DecoratorType lastTickedDecorator = global::BLBehaviourLibrary.DecoratorType.Unknown;
  
  
  /// <summary>
  /// Forward slots for action ID 1. As the Set*Forward methods use them, AIF and AIFS hold the full
  /// and Tree-only init forwards, ATF, ATFS and ATFP the three tick forms, and ARF, ARFS and ARFP
  /// the three reset forms. Within each group at most one slot is non-null, because storing a
  /// non-null delegate clears the others and storing null clears only its own slot.
  /// </summary>
  private Behave.Runtime.TickForward AIFStartAnimation;
  private Behave.Runtime.TickForwardShort AIFSStartAnimation;
  private Behave.Runtime.TickForward ATFStartAnimation;
  private Behave.Runtime.TickForwardShort ATFSStartAnimation;
  private Behave.Runtime.TickForwardProperty ATFPStartAnimation;
  private Behave.Runtime.ResetForward ARFStartAnimation;
  private Behave.Runtime.ResetForwardShort ARFSStartAnimation;
  private Behave.Runtime.ResetForwardProperty ARFPStartAnimation;
  
  /// <summary>
  /// The same eight slots for action ID 2, whose typed fallbacks on the agent are the WalkRandomDir
  /// methods.
  /// </summary>
  private Behave.Runtime.TickForward AIFWalkRandomDir;
  private Behave.Runtime.TickForwardShort AIFSWalkRandomDir;
  private Behave.Runtime.TickForward ATFWalkRandomDir;
  private Behave.Runtime.TickForwardShort ATFSWalkRandomDir;
  private Behave.Runtime.TickForwardProperty ATFPWalkRandomDir;
  private Behave.Runtime.ResetForward ARFWalkRandomDir;
  private Behave.Runtime.ResetForwardShort ARFSWalkRandomDir;
  private Behave.Runtime.ResetForwardProperty ARFPWalkRandomDir;
  
  /// <summary>
  /// Slots for action ID 3, whose typed fallbacks are the Wait methods.
  /// </summary>
  private Behave.Runtime.TickForward AIFWait;
  private Behave.Runtime.TickForwardShort AIFSWait;
  private Behave.Runtime.TickForward ATFWait;
  private Behave.Runtime.TickForwardShort ATFSWait;
  private Behave.Runtime.TickForwardProperty ATFPWait;
  private Behave.Runtime.ResetForward ARFWait;
  private Behave.Runtime.ResetForwardShort ARFSWait;
  private Behave.Runtime.ResetForwardProperty ARFPWait;
  
  /// <summary>
  /// Slots for action ID 4, whose typed fallbacks are the Stop methods.
  /// </summary>
  private Behave.Runtime.TickForward AIFStop;
  private Behave.Runtime.TickForwardShort AIFSStop;
  private Behave.Runtime.TickForward ATFStop;
  private Behave.Runtime.TickForwardShort ATFSStop;
  private Behave.Runtime.TickForwardProperty ATFPStop;
  private Behave.Runtime.ResetForward ARFStop;
  private Behave.Runtime.ResetForwardShort ARFSStop;
  private Behave.Runtime.ResetForwardProperty ARFPStop;
  
  /// <summary>
  /// Slots for decorator ID 15, whose typed fallbacks are the Duration decorator methods.
  /// </summary>
  private Behave.Runtime.TickForward DIFDuration;
  private Behave.Runtime.TickForwardShort DIFSDuration;
  private Behave.Runtime.TickForward DTFDuration;
  private Behave.Runtime.TickForwardShort DTFSDuration;
  private Behave.Runtime.TickForwardProperty DTFPDuration;
  private Behave.Runtime.ResetForward DRFDuration;
  private Behave.Runtime.ResetForwardShort DRFSDuration;
  private Behave.Runtime.ResetForwardProperty DRFPDuration;
  
  /// <summary>
  /// Initialises the runtime core, then binds the agent through the base Init. When reflectAgent is
  /// set, it also scans the agent's type for matching members and registers them as forwards, and
  /// TickAgent tries those forwards before it casts the agent to BABehaviourLibrary_BehaviourImpl.
  /// </summary>
  internal BTBehaviourLibraryC1T0(global::Behave.Runtime.IAgent agent, bool reflectAgent) : base()
  {
    global::Behave.Runtime.Core.Init();
    Init(agent);
    if(reflectAgent) {
      ReflectForwards(agent);
    }
  }
  /// <summary>
  /// Convenience form that always reflects the agent.
  /// </summary>
  internal BTBehaviourLibraryC1T0(global::Behave.Runtime.IAgent agent) : this(agent, true) {
  }
  
  /// <summary>
  /// Skips both Init and ReflectForwards, so no forwards exist until the Set*Forward methods or
  /// ReflectForwards are called. Until then, leaves fall back to the typed methods or the generic
  /// Tick of whatever agent is passed to Tick.
  /// </summary>
  internal BTBehaviourLibraryC1T0()
  {
    global::Behave.Runtime.Core.Init();
  }
  
  /// <summary>
  /// No asset is attached to this tree, so the runtime always receives null.
  /// </summary>
  public override object AssetData {
    get {
      return null;
    }
  }
  
  /// <summary>
  /// Per-tick entry point. It copies the sender's context, stamps the time and runs the root. Tick0
  /// already resets its own nodes when it finishes. The extra Reset here also clears the
  /// last-ticked markers and the context, and it runs only when the tree has finished and is its
  /// own sender. When a parent tree passes itself as sender, the parent decides when to reset.
  /// </summary>
  public override Behave.Runtime.BehaveResult Tick(Behave.Runtime.IAgent agent, global::Behave.Runtime.Tree sender, object data)
  {
    // The context always comes from the sender, so when a parent tree drives this one,
    // ActiveContext mirrors the parent's context.
    activeContext = (global::BLBehaviourLibrary.ContextType)sender.ActiveContext;
    
    lastTickTime = global::Behave.Runtime.Resources.Time;
    global::Behave.Runtime.BehaveResult result = Tick0(agent, sender, data);
    // Casting both sides to object forces a reference comparison, so an overloaded equality
    // operator on Tree cannot change which caller counts as this tree.
    if(result != Behave.Runtime.BehaveResult.Running && (object)sender == (object)this)
    {
      Reset(agent, sender, data);
    }
    return result;
  }
  
  /// <summary>
  /// Clears the markers and context first, then resets the root. Reset0 goes down only into nodes
  /// whose rst flag is set, so calling Reset on an idle tree changes nothing below the root.
  /// </summary>
  public override void Reset(global::Behave.Runtime.IAgent agent, global::Behave.Runtime.Tree sender, object data)
  {
    lastTickedAction = global::BLBehaviourLibrary.ActionType.Unknown;
    lastTickedDecorator = global::BLBehaviourLibrary.DecoratorType.Unknown;
    
    activeContext = global::BLBehaviourLibrary.ContextType.Unknown;
    
    Reset0(agent, sender, data);
  }
  
  /// <summary>
  /// Runs one leaf tick by numeric ID. For a known ID with init true, an init step runs first. It
  /// tries the full-signature init forward, else the Tree-only one, else the typed Init method on a
  /// BABehaviourLibrary_BehaviourImpl agent. Only a Failure from that step matters: it ends the
  /// call with Failure, and any other result lets the tick step run in the same call. The tick step
  /// tries the full, Tree-only and parameterless forwards, then the typed Tick method, and returns
  /// the first one found unchanged. Unknown IDs, and IDs with nothing bound, reach agent.Tick.
  /// </summary>
  public override Behave.Runtime.BehaveResult TickAgent(global::Behave.Runtime.IAgent agent, int id, bool init, global::Behave.Runtime.Tree sender, string stringParameter, float floatParameter, object data)
  {
    activeID = id;
    // Stored before any forward runs, so TickInit already reports this call's flag while the
    // forward executes.
    m_Init = init;
    global::Behave.Runtime.BehaveResult result;
    switch(id)
    {
      // Action ID 1, the StartAnimation slots. The leaves on this ID pass a per-leaf string such
      // as "_Walk" or "_Stand" and a float of 0.
      case 1:
      if(init)
      {
        // The three init branches exclude each other: a Tree-only forward is consulted only when
        // no full one is set, and the typed agent method only when neither is.
        if(AIFStartAnimation != null)
        {
          // A result of Running or Success from the init forward is discarded here, and control
          // goes on to the tick step below.
          if(AIFStartAnimation(sender, stringParameter, floatParameter, agent, data)== Behave.Runtime.BehaveResult.Failure)
          {
            activeID = -1;
            return Behave.Runtime.BehaveResult.Failure;
          }
        }
        else if(AIFSStartAnimation != null)
        {
          // The Tree-only form receives only the sender, so the leaf's string and float never
          // reach it.
          if(AIFSStartAnimation(sender)== Behave.Runtime.BehaveResult.Failure)
          {
            activeID = -1;
            return Behave.Runtime.BehaveResult.Failure;
          }
        }
        else if(agent is BABehaviourLibrary_BehaviourImpl && ((BABehaviourLibrary_BehaviourImpl)agent).InitStartAnimationAction(sender, stringParameter, floatParameter, agent, data)== Behave.Runtime.BehaveResult.Failure)
        {
          activeID = -1;
          return Behave.Runtime.BehaveResult.Failure;
        }
      }
      // The tick step always runs after a successful init, so a leaf's first call reports the
      // result of its tick, not its init.
      if(ATFStartAnimation != null)
      {
        result = ATFStartAnimation(sender, stringParameter, floatParameter, agent, data);
        activeID = -1;
        return result;
      }
      if(ATFSStartAnimation != null)
      {
        result = ATFSStartAnimation(sender);
        activeID = -1;
        return result;
      }
      if(ATFPStartAnimation != null)
      {
        // The parameterless form is a property getter bound by ReflectForwards, so it gets none of
        // the sender, string, float, agent or data arguments.
        result = ATFPStartAnimation();
        activeID = -1;
        return result;
      }
      // Reached only when no tick forward is bound. Agents of any other type fail the type check
      // and fall through to agent.Tick below.
      if(agent is BABehaviourLibrary_BehaviourImpl)
      {
        result = ((BABehaviourLibrary_BehaviourImpl)agent).TickStartAnimationAction(sender, stringParameter, floatParameter, agent, data);
        activeID = -1;
        return result;
      }
      // Reached only by an agent that is not BABehaviourLibrary_BehaviourImpl while no tick
      // forward is bound. Any init forward above may still have run before agent.Tick is called.
      break;
      // Action ID 2, the WalkRandomDir slots. The only leaf on this ID is Tick5, which passes an
      // empty string and 0.3.
      case 2:
      if(init)
      {
        if(AIFWalkRandomDir != null)
        {
          if(AIFWalkRandomDir(sender, stringParameter, floatParameter, agent, data)== Behave.Runtime.BehaveResult.Failure)
          {
            activeID = -1;
            return Behave.Runtime.BehaveResult.Failure;
          }
        }
        else if(AIFSWalkRandomDir != null)
        {
          if(AIFSWalkRandomDir(sender)== Behave.Runtime.BehaveResult.Failure)
          {
            activeID = -1;
            return Behave.Runtime.BehaveResult.Failure;
          }
        }
        else if(agent is BABehaviourLibrary_BehaviourImpl && ((BABehaviourLibrary_BehaviourImpl)agent).InitWalkRandomDirAction(sender, stringParameter, floatParameter, agent, data)== Behave.Runtime.BehaveResult.Failure)
        {
          activeID = -1;
          return Behave.Runtime.BehaveResult.Failure;
        }
      }
      if(ATFWalkRandomDir != null)
      {
        result = ATFWalkRandomDir(sender, stringParameter, floatParameter, agent, data);
        activeID = -1;
        return result;
      }
      if(ATFSWalkRandomDir != null)
      {
        result = ATFSWalkRandomDir(sender);
        activeID = -1;
        return result;
      }
      if(ATFPWalkRandomDir != null)
      {
        result = ATFPWalkRandomDir();
        activeID = -1;
        return result;
      }
      if(agent is BABehaviourLibrary_BehaviourImpl)
      {
        result = ((BABehaviourLibrary_BehaviourImpl)agent).TickWalkRandomDirAction(sender, stringParameter, floatParameter, agent, data);
        activeID = -1;
        return result;
      }
      break;
      // Action ID 3, the Wait slots. Tick8 and Tick15 pass a float of 1 and Tick13 passes 3, all
      // with an empty string.
      case 3:
      if(init)
      {
        if(AIFWait != null)
        {
          if(AIFWait(sender, stringParameter, floatParameter, agent, data)== Behave.Runtime.BehaveResult.Failure)
          {
            activeID = -1;
            return Behave.Runtime.BehaveResult.Failure;
          }
        }
        else if(AIFSWait != null)
        {
          if(AIFSWait(sender)== Behave.Runtime.BehaveResult.Failure)
          {
            activeID = -1;
            return Behave.Runtime.BehaveResult.Failure;
          }
        }
        else if(agent is BABehaviourLibrary_BehaviourImpl && ((BABehaviourLibrary_BehaviourImpl)agent).InitWaitAction(sender, stringParameter, floatParameter, agent, data)== Behave.Runtime.BehaveResult.Failure)
        {
          activeID = -1;
          return Behave.Runtime.BehaveResult.Failure;
        }
      }
      if(ATFWait != null)
      {
        result = ATFWait(sender, stringParameter, floatParameter, agent, data);
        activeID = -1;
        return result;
      }
      if(ATFSWait != null)
      {
        result = ATFSWait(sender);
        activeID = -1;
        return result;
      }
      if(ATFPWait != null)
      {
        result = ATFPWait();
        activeID = -1;
        return result;
      }
      if(agent is BABehaviourLibrary_BehaviourImpl)
      {
        result = ((BABehaviourLibrary_BehaviourImpl)agent).TickWaitAction(sender, stringParameter, floatParameter, agent, data);
        activeID = -1;
        return result;
      }
      break;
      // Action ID 4, the Stop slots. Each of the four root branches opens with a leaf on this ID,
      // and Tick6 also closes the walk sequence with it.
      case 4:
      if(init)
      {
        if(AIFStop != null)
        {
          if(AIFStop(sender, stringParameter, floatParameter, agent, data)== Behave.Runtime.BehaveResult.Failure)
          {
            activeID = -1;
            return Behave.Runtime.BehaveResult.Failure;
          }
        }
        else if(AIFSStop != null)
        {
          if(AIFSStop(sender)== Behave.Runtime.BehaveResult.Failure)
          {
            activeID = -1;
            return Behave.Runtime.BehaveResult.Failure;
          }
        }
        else if(agent is BABehaviourLibrary_BehaviourImpl && ((BABehaviourLibrary_BehaviourImpl)agent).InitStopAction(sender, stringParameter, floatParameter, agent, data)== Behave.Runtime.BehaveResult.Failure)
        {
          activeID = -1;
          return Behave.Runtime.BehaveResult.Failure;
        }
      }
      if(ATFStop != null)
      {
        result = ATFStop(sender, stringParameter, floatParameter, agent, data);
        activeID = -1;
        return result;
      }
      if(ATFSStop != null)
      {
        result = ATFSStop(sender);
        activeID = -1;
        return result;
      }
      if(ATFPStop != null)
      {
        result = ATFPStop();
        activeID = -1;
        return result;
      }
      if(agent is BABehaviourLibrary_BehaviourImpl)
      {
        result = ((BABehaviourLibrary_BehaviourImpl)agent).TickStopAction(sender, stringParameter, floatParameter, agent, data);
        activeID = -1;
        return result;
      }
      break;
      // Decorator ID 15, the Duration slots. Only Tick4 uses it, passing an empty string and a
      // float of 2.
      case 15:
      if(init)
      {
        if(DIFDuration != null)
        {
          if(DIFDuration(sender, stringParameter, floatParameter, agent, data)== Behave.Runtime.BehaveResult.Failure)
          {
            activeID = -1;
            return Behave.Runtime.BehaveResult.Failure;
          }
        }
        else if(DIFSDuration != null)
        {
          if(DIFSDuration(sender)== Behave.Runtime.BehaveResult.Failure)
          {
            activeID = -1;
            return Behave.Runtime.BehaveResult.Failure;
          }
        }
        else if(agent is BABehaviourLibrary_BehaviourImpl && ((BABehaviourLibrary_BehaviourImpl)agent).InitDurationDecorator(sender, stringParameter, floatParameter, agent, data)== Behave.Runtime.BehaveResult.Failure)
        {
          activeID = -1;
          return Behave.Runtime.BehaveResult.Failure;
        }
      }
      if(DTFDuration != null)
      {
        result = DTFDuration(sender, stringParameter, floatParameter, agent, data);
        activeID = -1;
        return result;
      }
      if(DTFSDuration != null)
      {
        result = DTFSDuration(sender);
        activeID = -1;
        return result;
      }
      if(DTFPDuration != null)
      {
        result = DTFPDuration();
        activeID = -1;
        return result;
      }
      if(agent is BABehaviourLibrary_BehaviourImpl)
      {
        result = ((BABehaviourLibrary_BehaviourImpl)agent).TickDurationDecorator(sender, stringParameter, floatParameter, agent, data);
        activeID = -1;
        return result;
      }
      break;
    }
    // Fallback for unknown IDs and for known IDs with nothing bound. The generic Tick receives
    // only the sender and the init flag, not the string, float or data.
    result = agent.Tick(sender, init);
    activeID = -1;
    return result;
  }
  
  /// <summary>
  /// Resets one leaf by ID, mirroring TickAgent. The first bound reset forward among the full,
  /// Tree-only and property forms runs, and the call returns. Without a forward, a
  /// BABehaviourLibrary_BehaviourImpl agent gets its typed Reset method and then, after the break,
  /// agent.Reset as well. Other agents and unknown IDs get only agent.Reset.
  /// </summary>
  public override void ResetAgent(global::Behave.Runtime.IAgent agent, int id, global::Behave.Runtime.Tree sender, string stringParameter, float floatParameter, object data)
  {
    activeID = id;
    switch(id)
    {
      case 1:
      // The leaves call this with the same string and float they ticked with, so the reset forward
      // receives matching arguments.
      if(ARFStartAnimation != null)
      {
        ARFStartAnimation(sender, stringParameter, floatParameter, agent, data);
        activeID = -1;
        return;
      }
      if(ARFSStartAnimation != null)
      {
        ARFSStartAnimation(sender);
        activeID = -1;
        return;
      }
      if(ARFPStartAnimation != null)
      {
        // A property-bound reset forward is the property's setter, so resetting writes Success
        // into that property.
        ARFPStartAnimation(Behave.Runtime.BehaveResult.Success);
        activeID = -1;
        return;
      }
      // After this typed call the break leads to agent.Reset below, so both resets run for this
      // agent type.
      if(agent is BABehaviourLibrary_BehaviourImpl)
      {
        ((BABehaviourLibrary_BehaviourImpl)agent).ResetStartAnimationAction(sender, stringParameter, floatParameter, agent, data);
      }
      break;
      case 2:
      if(ARFWalkRandomDir != null)
      {
        ARFWalkRandomDir(sender, stringParameter, floatParameter, agent, data);
        activeID = -1;
        return;
      }
      if(ARFSWalkRandomDir != null)
      {
        ARFSWalkRandomDir(sender);
        activeID = -1;
        return;
      }
      if(ARFPWalkRandomDir != null)
      {
        ARFPWalkRandomDir(Behave.Runtime.BehaveResult.Success);
        activeID = -1;
        return;
      }
      if(agent is BABehaviourLibrary_BehaviourImpl)
      {
        ((BABehaviourLibrary_BehaviourImpl)agent).ResetWalkRandomDirAction(sender, stringParameter, floatParameter, agent, data);
      }
      break;
      case 3:
      if(ARFWait != null)
      {
        ARFWait(sender, stringParameter, floatParameter, agent, data);
        activeID = -1;
        return;
      }
      if(ARFSWait != null)
      {
        ARFSWait(sender);
        activeID = -1;
        return;
      }
      if(ARFPWait != null)
      {
        ARFPWait(Behave.Runtime.BehaveResult.Success);
        activeID = -1;
        return;
      }
      if(agent is BABehaviourLibrary_BehaviourImpl)
      {
        ((BABehaviourLibrary_BehaviourImpl)agent).ResetWaitAction(sender, stringParameter, floatParameter, agent, data);
      }
      break;
      case 4:
      if(ARFStop != null)
      {
        ARFStop(sender, stringParameter, floatParameter, agent, data);
        activeID = -1;
        return;
      }
      if(ARFSStop != null)
      {
        ARFSStop(sender);
        activeID = -1;
        return;
      }
      if(ARFPStop != null)
      {
        ARFPStop(Behave.Runtime.BehaveResult.Success);
        activeID = -1;
        return;
      }
      if(agent is BABehaviourLibrary_BehaviourImpl)
      {
        ((BABehaviourLibrary_BehaviourImpl)agent).ResetStopAction(sender, stringParameter, floatParameter, agent, data);
      }
      break;
      case 15:
      if(DRFDuration != null)
      {
        DRFDuration(sender, stringParameter, floatParameter, agent, data);
        activeID = -1;
        return;
      }
      if(DRFSDuration != null)
      {
        DRFSDuration(sender);
        activeID = -1;
        return;
      }
      if(DRFPDuration != null)
      {
        DRFPDuration(Behave.Runtime.BehaveResult.Success);
        activeID = -1;
        return;
      }
      if(agent is BABehaviourLibrary_BehaviourImpl)
      {
        ((BABehaviourLibrary_BehaviourImpl)agent).ResetDurationDecorator(sender, stringParameter, floatParameter, agent, data);
      }
      break;
    }
    // Runs for every ID that no reset forward handled, including IDs outside the switch.
    agent.Reset(sender);
    activeID = -1;
  }
  
  /// <summary>
  /// Stores a full-signature init forward for one ID. A non-null value clears the Tree-only init
  /// slot for that ID. A null value clears only this slot, so a Tree-only forward stays active. IDs
  /// other than 1 to 4 and 15 are logged together with the library's IsAction and IsDecorator
  /// answers, and nothing is stored.
  /// </summary>
  public override void SetInitForward(int id, Behave.Runtime.TickForward init)
  {
    switch(id)
    {
      case 1:
      AIFStartAnimation = init;
      if(init != null) AIFSStartAnimation = null;
      break;
      case 2:
      AIFWalkRandomDir = init;
      if(init != null) AIFSWalkRandomDir = null;
      break;
      case 3:
      AIFWait = init;
      if(init != null) AIFSWait = null;
      break;
      case 4:
      AIFStop = init;
      if(init != null) AIFSStop = null;
      break;
      case 15:
      DIFDuration = init;
      if(init != null) DIFSDuration = null;
      break;
      default:
      Resources.LogError("Unable to register init forward for ID "+id+" - IsAction: "+global::BLBehaviourLibrary.IsAction(id)+", IsDecorator: "+global::BLBehaviourLibrary.IsDecorator(id)+".");
      break;
    }
  }
  /// <summary>
  /// Tree-only counterpart. Storing a non-null delegate clears the full-signature init forward for
  /// the ID. Init has no property form.
  /// </summary>
  public override void SetInitForward(int id, Behave.Runtime.TickForwardShort init)
  {
    switch(id)
    {
      case 1:
      AIFSStartAnimation = init;
      if(init != null) AIFStartAnimation = null;
      break;
      case 2:
      AIFSWalkRandomDir = init;
      if(init != null) AIFWalkRandomDir = null;
      break;
      case 3:
      AIFSWait = init;
      if(init != null) AIFWait = null;
      break;
      case 4:
      AIFSStop = init;
      if(init != null) AIFStop = null;
      break;
      case 15:
      DIFSDuration = init;
      if(init != null) DIFDuration = null;
      break;
      default:
      Resources.LogError("Unable to register init forward for ID "+id+" - IsAction: "+global::BLBehaviourLibrary.IsAction(id)+", IsDecorator: "+global::BLBehaviourLibrary.IsDecorator(id)+".");
      break;
    }
  }
  
  /// <summary>
  /// Each ID has three tick forms. A non-null value clears the other two, so TickAgent uses
  /// whichever overload last received a non-null delegate for that ID. For example,
  /// SetTickForward(3, full) followed by SetTickForward(3, property) leaves only ATFPWait set.
  /// </summary>
  public override void SetTickForward(int id, Behave.Runtime.TickForward tick)
  {
    switch(id)
    {
      case 1:
      ATFStartAnimation = tick;
      if(tick != null) ATFSStartAnimation = null;
      if(tick != null) ATFPStartAnimation = null;
      break;
      case 2:
      ATFWalkRandomDir = tick;
      if(tick != null) ATFSWalkRandomDir = null;
      if(tick != null) ATFPWalkRandomDir = null;
      break;
      case 3:
      ATFWait = tick;
      if(tick != null) ATFSWait = null;
      if(tick != null) ATFPWait = null;
      break;
      case 4:
      ATFStop = tick;
      if(tick != null) ATFSStop = null;
      if(tick != null) ATFPStop = null;
      break;
      case 15:
      DTFDuration = tick;
      if(tick != null) DTFSDuration = null;
      if(tick != null) DTFPDuration = null;
      break;
      default:
      Resources.LogError("Unable to register tick forward for ID "+id+" - IsAction: "+global::BLBehaviourLibrary.IsAction(id)+", IsDecorator: "+global::BLBehaviourLibrary.IsDecorator(id)+".");
      break;
    }
  }
  /// <summary>
  /// Tree-only tick form, with the same clearing rule as the other tick overloads.
  /// </summary>
  public override void SetTickForward(int id, Behave.Runtime.TickForwardShort tick)
  {
    switch(id)
    {
      case 1:
      ATFSStartAnimation = tick;
      if(tick != null) ATFStartAnimation = null;
      if(tick != null) ATFPStartAnimation = null;
      break;
      case 2:
      ATFSWalkRandomDir = tick;
      if(tick != null) ATFWalkRandomDir = null;
      if(tick != null) ATFPWalkRandomDir = null;
      break;
      case 3:
      ATFSWait = tick;
      if(tick != null) ATFWait = null;
      if(tick != null) ATFPWait = null;
      break;
      case 4:
      ATFSStop = tick;
      if(tick != null) ATFStop = null;
      if(tick != null) ATFPStop = null;
      break;
      case 15:
      DTFSDuration = tick;
      if(tick != null) DTFDuration = null;
      if(tick != null) DTFPDuration = null;
      break;
      default:
      Resources.LogError("Unable to register tick forward for ID "+id+" - IsAction: "+global::BLBehaviourLibrary.IsAction(id)+", IsDecorator: "+global::BLBehaviourLibrary.IsDecorator(id)+".");
      break;
    }
  }
  /// <summary>
  /// Parameterless tick form, which ReflectForwards uses for a BehaveResult property getter.
  /// Storing it clears both method-based tick forms for the ID.
  /// </summary>
  public override void SetTickForward(int id, Behave.Runtime.TickForwardProperty tick)
  {
    switch(id)
    {
      case 1:
      ATFPStartAnimation = tick;
      if(tick != null) ATFStartAnimation = null;
      if(tick != null) ATFSStartAnimation = null;
      break;
      case 2:
      ATFPWalkRandomDir = tick;
      if(tick != null) ATFWalkRandomDir = null;
      if(tick != null) ATFSWalkRandomDir = null;
      break;
      case 3:
      ATFPWait = tick;
      if(tick != null) ATFWait = null;
      if(tick != null) ATFSWait = null;
      break;
      case 4:
      ATFPStop = tick;
      if(tick != null) ATFStop = null;
      if(tick != null) ATFSStop = null;
      break;
      case 15:
      DTFPDuration = tick;
      if(tick != null) DTFDuration = null;
      if(tick != null) DTFSDuration = null;
      break;
      default:
      Resources.LogError("Unable to register tick forward for ID "+id+" - IsAction: "+global::BLBehaviourLibrary.IsAction(id)+", IsDecorator: "+global::BLBehaviourLibrary.IsDecorator(id)+".");
      break;
    }
  }
  
  /// <summary>
  /// Reset forwards follow the same one-of-three rule as the tick forwards. A null value empties
  /// only its own slot.
  /// </summary>
  public override void SetResetForward(int id, Behave.Runtime.ResetForward reset)
  {
    switch(id)
    {
      case 1:
      ARFStartAnimation = reset;
      if(reset != null) ARFSStartAnimation = null;
      if(reset != null) ARFPStartAnimation = null;
      break;
      case 2:
      ARFWalkRandomDir = reset;
      if(reset != null) ARFSWalkRandomDir = null;
      if(reset != null) ARFPWalkRandomDir = null;
      break;
      case 3:
      ARFWait = reset;
      if(reset != null) ARFSWait = null;
      if(reset != null) ARFPWait = null;
      break;
      case 4:
      ARFStop = reset;
      if(reset != null) ARFSStop = null;
      if(reset != null) ARFPStop = null;
      break;
      case 15:
      DRFDuration = reset;
      if(reset != null) DRFSDuration = null;
      if(reset != null) DRFPDuration = null;
      break;
      default:
      Resources.LogError("Unable to register reset forward for ID "+id+" - IsAction: "+global::BLBehaviourLibrary.IsAction(id)+", IsDecorator: "+global::BLBehaviourLibrary.IsDecorator(id)+".");
      break;
    }
  }
  /// <summary>
  /// Tree-only reset form, which ResetAgent calls with just the sender.
  /// </summary>
  public override void SetResetForward(int id, Behave.Runtime.ResetForwardShort reset)
  {
    switch(id)
    {
      case 1:
      ARFSStartAnimation = reset;
      if(reset != null) ARFStartAnimation = null;
      if(reset != null) ARFPStartAnimation = null;
      break;
      case 2:
      ARFSWalkRandomDir = reset;
      if(reset != null) ARFWalkRandomDir = null;
      if(reset != null) ARFPWalkRandomDir = null;
      break;
      case 3:
      ARFSWait = reset;
      if(reset != null) ARFWait = null;
      if(reset != null) ARFPWait = null;
      break;
      case 4:
      ARFSStop = reset;
      if(reset != null) ARFStop = null;
      if(reset != null) ARFPStop = null;
      break;
      case 15:
      DRFSDuration = reset;
      if(reset != null) DRFDuration = null;
      if(reset != null) DRFPDuration = null;
      break;
      default:
      Resources.LogError("Unable to register reset forward for ID "+id+" - IsAction: "+global::BLBehaviourLibrary.IsAction(id)+", IsDecorator: "+global::BLBehaviourLibrary.IsDecorator(id)+".");
      break;
    }
  }
  /// <summary>
  /// Property-setter reset form, which ResetAgent always calls with Success.
  /// </summary>
  public override void SetResetForward(int id, Behave.Runtime.ResetForwardProperty reset)
  {
    switch(id)
    {
      case 1:
      ARFPStartAnimation = reset;
      if(reset != null) ARFStartAnimation = null;
      if(reset != null) ARFSStartAnimation = null;
      break;
      case 2:
      ARFPWalkRandomDir = reset;
      if(reset != null) ARFWalkRandomDir = null;
      if(reset != null) ARFSWalkRandomDir = null;
      break;
      case 3:
      ARFPWait = reset;
      if(reset != null) ARFWait = null;
      if(reset != null) ARFSWait = null;
      break;
      case 4:
      ARFPStop = reset;
      if(reset != null) ARFStop = null;
      if(reset != null) ARFSStop = null;
      break;
      case 15:
      DRFPDuration = reset;
      if(reset != null) DRFDuration = null;
      if(reset != null) DRFSDuration = null;
      break;
      default:
      Resources.LogError("Unable to register reset forward for ID "+id+" - IsAction: "+global::BLBehaviourLibrary.IsAction(id)+", IsDecorator: "+global::BLBehaviourLibrary.IsDecorator(id)+".");
      break;
    }
  }
  
  /// <summary>
  /// Binds forwards by name from target's runtime type, one ID at a time: 1 StartAnimationAction, 2
  /// WalkRandomDirAction, 3 WaitAction, 4 StopAction and 15 DurationDecorator. For each ID it first
  /// looks for Init, Tick and Reset methods with the full five-argument signature, then for
  /// Tree-only ones, then for a BehaveResult property. The property's getter stands in for a
  /// missing tick and its setter for a missing reset. Only members that are found get registered,
  /// so slots without a match keep earlier values, while a found member clears the other forms for
  /// its ID.
  /// </summary>
  public override void ReflectForwards(object target)
  {
    // A null target registers nothing and leaves every slot as it was.
    if(target != null)
    {
      System.Type t = target.GetType();
      MethodInfo mInit;
      MethodInfo mTick;
      MethodInfo mReset;
      PropertyInfo pBinding;
      // These flags record which form was found, so the matching delegate type can be built below.
      // They are cleared again before each later ID's lookups.
      bool isShortInit = false;
      bool isShortTick = false;
      bool isShortReset = false;
      bool isProperty = false;
      bool propertyIsShort = false;
      // Full signature first: (Tree, string, float, IAgent, object). Lookups cover both public and
      // non-public instance members.
      mInit = t.GetMethod("InitStartAnimationAction", BindingFlags.FlattenHierarchy | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance , null, new System.Type[]{typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object)} , null);
      if(mInit != null)
      {
        // A method with the right name and parameters but another return type is treated as
        // absent, so the Tree-only lookup below still gets a chance.
        if(mInit.ReturnType != typeof(Behave.Runtime.BehaveResult))
        {
          mInit = null;
        }
      }
      mTick = t.GetMethod("TickStartAnimationAction", BindingFlags.FlattenHierarchy | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance , null, new System.Type[]{typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object)} , null);
      if(mTick != null)
      {
        if(mTick.ReturnType != typeof(Behave.Runtime.BehaveResult))
        {
          mTick = null;
        }
      }
      mReset = t.GetMethod("ResetStartAnimationAction", BindingFlags.FlattenHierarchy | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance , null, new System.Type[]{typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object)} , null);
      if(mReset != null)
      {
        // Reset methods must return void to match the reset delegate types.
        if(mReset.ReturnType != typeof(void))
        {
          mReset = null;
        }
      }
      // Tree-only fallback, tried only when the full form was missing or returned the wrong type.
      // isShortInit records whether this lookup succeeded.
      if(mInit == null)
      {
        mInit = t.GetMethod("InitStartAnimationAction", BindingFlags.FlattenHierarchy | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance , null, new System.Type[]{typeof(Behave.Runtime.Tree)} , null);
        if(mInit != null)
        {
          if(mInit.ReturnType != typeof(Behave.Runtime.BehaveResult))
          {
            mInit = null;
          }
        }
        isShortInit = (mInit != null);
      }
      if(mTick == null)
      {
        mTick = t.GetMethod("TickStartAnimationAction", BindingFlags.FlattenHierarchy | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance , null, new System.Type[]{typeof(Behave.Runtime.Tree)} , null);
        if(mTick != null)
        {
          if(mTick.ReturnType != typeof(Behave.Runtime.BehaveResult))
          {
            mTick = null;
          }
        }
        isShortTick = (mTick != null);
      }
      if(mReset == null)
      {
        mReset = t.GetMethod("ResetStartAnimationAction", BindingFlags.FlattenHierarchy | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance , null, new System.Type[]{typeof(Behave.Runtime.Tree)} , null);
        if(mReset != null)
        {
          if(mReset.ReturnType != typeof(void))
          {
            mReset = null;
          }
        }
        isShortReset = (mReset != null);
      }
      // The property must have type BehaveResult and no index parameters. For example, a target
      // with TickStartAnimationAction(Tree) and a StartAnimationAction property with get and set
      // keeps the Tree-only tick method, since mTick is already set. Only the setter is used, as
      // the reset forward, and ResetAgent later calls it with Success.
      pBinding = t.GetProperty("StartAnimationAction", BindingFlags.FlattenHierarchy | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance , null, typeof(Behave.Runtime.BehaveResult), new System.Type[]{}, null);
      if(pBinding != null)
      {
        if(mTick == null)
        {
          // GetGetMethod(true) also returns a non-public getter. Here propertyIsShort marks a
          // property getter, not a Tree-only method, and it is checked first when the tick
          // delegate type is chosen.
          mTick = pBinding.GetGetMethod(true);
          propertyIsShort = true;
        }
        if(mReset == null)
        {
          // For a property without a setter this returns null, so nothing is registered as a reset
          // even though isProperty is set.
          mReset = pBinding.GetSetMethod(true);
          isProperty = true;
        }
      }
      // Each delegate is bound to target as its instance, so the registered forwards call back
      // into that object.
      if(mInit != null)
      {
        if(isShortInit)
        {
          SetInitForward(1, (Behave.Runtime.TickForwardShort)Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, mInit));
        }
        else
        {
          SetInitForward(1, (Behave.Runtime.TickForward)Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, mInit));
        }
      }
      if(mTick != null)
      {
        // When mTick is a getter it takes no arguments, so it must become a TickForwardProperty.
        // Testing isShortTick first would build the wrong delegate type.
        if(propertyIsShort)
        {
          SetTickForward(1, (Behave.Runtime.TickForwardProperty)Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardProperty), target, mTick));
        }
        else if(isShortTick)
        {
          SetTickForward(1, (Behave.Runtime.TickForwardShort)Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, mTick));
        }
        else
        {
          SetTickForward(1, (Behave.Runtime.TickForward)Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, mTick));
        }
      }
      if(mReset != null)
      {
        // A setter takes one BehaveResult argument, which matches ResetForwardProperty.
        if(isProperty)
        {
          SetResetForward(1, (Behave.Runtime.ResetForwardProperty)Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardProperty), target, mReset));
        }
        else if(isShortReset)
        {
          SetResetForward(1, (Behave.Runtime.ResetForwardShort)Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardShort), target, mReset));
        }
        else
        {
          SetResetForward(1, (Behave.Runtime.ResetForward)Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForward), target, mReset));
        }
      }
      // Clearing the flags stops one ID's outcome from choosing the delegate type for the next ID.
      // mInit, mTick, mReset and pBinding are overwritten by the next lookups anyway.
      isShortInit = false;
      isShortTick = false;
      isShortReset = false;
      propertyIsShort = false;
      isProperty = false;
      // The same three-stage lookup for action ID 2, using the WalkRandomDir names.
      mInit = t.GetMethod("InitWalkRandomDirAction", BindingFlags.FlattenHierarchy | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance , null, new System.Type[]{typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object)} , null);
      if(mInit != null)
      {
        if(mInit.ReturnType != typeof(Behave.Runtime.BehaveResult))
        {
          mInit = null;
        }
      }
      mTick = t.GetMethod("TickWalkRandomDirAction", BindingFlags.FlattenHierarchy | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance , null, new System.Type[]{typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object)} , null);
      if(mTick != null)
      {
        if(mTick.ReturnType != typeof(Behave.Runtime.BehaveResult))
        {
          mTick = null;
        }
      }
      mReset = t.GetMethod("ResetWalkRandomDirAction", BindingFlags.FlattenHierarchy | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance , null, new System.Type[]{typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object)} , null);
      if(mReset != null)
      {
        if(mReset.ReturnType != typeof(void))
        {
          mReset = null;
        }
      }
      if(mInit == null)
      {
        mInit = t.GetMethod("InitWalkRandomDirAction", BindingFlags.FlattenHierarchy | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance , null, new System.Type[]{typeof(Behave.Runtime.Tree)} , null);
        if(mInit != null)
        {
          if(mInit.ReturnType != typeof(Behave.Runtime.BehaveResult))
          {
            mInit = null;
          }
        }
        isShortInit = (mInit != null);
      }
      if(mTick == null)
      {
        mTick = t.GetMethod("TickWalkRandomDirAction", BindingFlags.FlattenHierarchy | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance , null, new System.Type[]{typeof(Behave.Runtime.Tree)} , null);
        if(mTick != null)
        {
          if(mTick.ReturnType != typeof(Behave.Runtime.BehaveResult))
          {
            mTick = null;
          }
        }
        isShortTick = (mTick != null);
      }
      if(mReset == null)
      {
        mReset = t.GetMethod("ResetWalkRandomDirAction", BindingFlags.FlattenHierarchy | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance , null, new System.Type[]{typeof(Behave.Runtime.Tree)} , null);
        if(mReset != null)
        {
          if(mReset.ReturnType != typeof(void))
          {
            mReset = null;
          }
        }
        isShortReset = (mReset != null);
      }
      // Property fallback for ID 2, named WalkRandomDirAction.
      pBinding = t.GetProperty("WalkRandomDirAction", BindingFlags.FlattenHierarchy | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance , null, typeof(Behave.Runtime.BehaveResult), new System.Type[]{}, null);
      if(pBinding != null)
      {
        if(mTick == null)
        {
          mTick = pBinding.GetGetMethod(true);
          propertyIsShort = true;
        }
        if(mReset == null)
        {
          mReset = pBinding.GetSetMethod(true);
          isProperty = true;
        }
      }
      if(mInit != null)
      {
        if(isShortInit)
        {
          SetInitForward(2, (Behave.Runtime.TickForwardShort)Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, mInit));
        }
        else
        {
          SetInitForward(2, (Behave.Runtime.TickForward)Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, mInit));
        }
      }
      if(mTick != null)
      {
        if(propertyIsShort)
        {
          SetTickForward(2, (Behave.Runtime.TickForwardProperty)Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardProperty), target, mTick));
        }
        else if(isShortTick)
        {
          SetTickForward(2, (Behave.Runtime.TickForwardShort)Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, mTick));
        }
        else
        {
          SetTickForward(2, (Behave.Runtime.TickForward)Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, mTick));
        }
      }
      if(mReset != null)
      {
        if(isProperty)
        {
          SetResetForward(2, (Behave.Runtime.ResetForwardProperty)Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardProperty), target, mReset));
        }
        else if(isShortReset)
        {
          SetResetForward(2, (Behave.Runtime.ResetForwardShort)Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardShort), target, mReset));
        }
        else
        {
          SetResetForward(2, (Behave.Runtime.ResetForward)Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForward), target, mReset));
        }
      }
      isShortInit = false;
      isShortTick = false;
      isShortReset = false;
      propertyIsShort = false;
      isProperty = false;
      // Lookup for action ID 3, using the Wait names.
      mInit = t.GetMethod("InitWaitAction", BindingFlags.FlattenHierarchy | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance , null, new System.Type[]{typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object)} , null);
      if(mInit != null)
      {
        if(mInit.ReturnType != typeof(Behave.Runtime.BehaveResult))
        {
          mInit = null;
        }
      }
      mTick = t.GetMethod("TickWaitAction", BindingFlags.FlattenHierarchy | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance , null, new System.Type[]{typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object)} , null);
      if(mTick != null)
      {
        if(mTick.ReturnType != typeof(Behave.Runtime.BehaveResult))
        {
          mTick = null;
        }
      }
      mReset = t.GetMethod("ResetWaitAction", BindingFlags.FlattenHierarchy | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance , null, new System.Type[]{typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object)} , null);
      if(mReset != null)
      {
        if(mReset.ReturnType != typeof(void))
        {
          mReset = null;
        }
      }
      if(mInit == null)
      {
        mInit = t.GetMethod("InitWaitAction", BindingFlags.FlattenHierarchy | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance , null, new System.Type[]{typeof(Behave.Runtime.Tree)} , null);
        if(mInit != null)
        {
          if(mInit.ReturnType != typeof(Behave.Runtime.BehaveResult))
          {
            mInit = null;
          }
        }
        isShortInit = (mInit != null);
      }
      if(mTick == null)
      {
        mTick = t.GetMethod("TickWaitAction", BindingFlags.FlattenHierarchy | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance , null, new System.Type[]{typeof(Behave.Runtime.Tree)} , null);
        if(mTick != null)
        {
          if(mTick.ReturnType != typeof(Behave.Runtime.BehaveResult))
          {
            mTick = null;
          }
        }
        isShortTick = (mTick != null);
      }
      if(mReset == null)
      {
        mReset = t.GetMethod("ResetWaitAction", BindingFlags.FlattenHierarchy | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance , null, new System.Type[]{typeof(Behave.Runtime.Tree)} , null);
        if(mReset != null)
        {
          if(mReset.ReturnType != typeof(void))
          {
            mReset = null;
          }
        }
        isShortReset = (mReset != null);
      }
      pBinding = t.GetProperty("WaitAction", BindingFlags.FlattenHierarchy | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance , null, typeof(Behave.Runtime.BehaveResult), new System.Type[]{}, null);
      if(pBinding != null)
      {
        if(mTick == null)
        {
          mTick = pBinding.GetGetMethod(true);
          propertyIsShort = true;
        }
        if(mReset == null)
        {
          mReset = pBinding.GetSetMethod(true);
          isProperty = true;
        }
      }
      if(mInit != null)
      {
        if(isShortInit)
        {
          SetInitForward(3, (Behave.Runtime.TickForwardShort)Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, mInit));
        }
        else
        {
          SetInitForward(3, (Behave.Runtime.TickForward)Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, mInit));
        }
      }
      if(mTick != null)
      {
        if(propertyIsShort)
        {
          SetTickForward(3, (Behave.Runtime.TickForwardProperty)Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardProperty), target, mTick));
        }
        else if(isShortTick)
        {
          SetTickForward(3, (Behave.Runtime.TickForwardShort)Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, mTick));
        }
        else
        {
          SetTickForward(3, (Behave.Runtime.TickForward)Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, mTick));
        }
      }
      if(mReset != null)
      {
        if(isProperty)
        {
          SetResetForward(3, (Behave.Runtime.ResetForwardProperty)Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardProperty), target, mReset));
        }
        else if(isShortReset)
        {
          SetResetForward(3, (Behave.Runtime.ResetForwardShort)Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardShort), target, mReset));
        }
        else
        {
          SetResetForward(3, (Behave.Runtime.ResetForward)Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForward), target, mReset));
        }
      }
      isShortInit = false;
      isShortTick = false;
      isShortReset = false;
      propertyIsShort = false;
      isProperty = false;
      // Lookup for action ID 4, using the Stop names.
      mInit = t.GetMethod("InitStopAction", BindingFlags.FlattenHierarchy | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance , null, new System.Type[]{typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object)} , null);
      if(mInit != null)
      {
        if(mInit.ReturnType != typeof(Behave.Runtime.BehaveResult))
        {
          mInit = null;
        }
      }
      mTick = t.GetMethod("TickStopAction", BindingFlags.FlattenHierarchy | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance , null, new System.Type[]{typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object)} , null);
      if(mTick != null)
      {
        if(mTick.ReturnType != typeof(Behave.Runtime.BehaveResult))
        {
          mTick = null;
        }
      }
      mReset = t.GetMethod("ResetStopAction", BindingFlags.FlattenHierarchy | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance , null, new System.Type[]{typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object)} , null);
      if(mReset != null)
      {
        if(mReset.ReturnType != typeof(void))
        {
          mReset = null;
        }
      }
      if(mInit == null)
      {
        mInit = t.GetMethod("InitStopAction", BindingFlags.FlattenHierarchy | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance , null, new System.Type[]{typeof(Behave.Runtime.Tree)} , null);
        if(mInit != null)
        {
          if(mInit.ReturnType != typeof(Behave.Runtime.BehaveResult))
          {
            mInit = null;
          }
        }
        isShortInit = (mInit != null);
      }
      if(mTick == null)
      {
        mTick = t.GetMethod("TickStopAction", BindingFlags.FlattenHierarchy | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance , null, new System.Type[]{typeof(Behave.Runtime.Tree)} , null);
        if(mTick != null)
        {
          if(mTick.ReturnType != typeof(Behave.Runtime.BehaveResult))
          {
            mTick = null;
          }
        }
        isShortTick = (mTick != null);
      }
      if(mReset == null)
      {
        mReset = t.GetMethod("ResetStopAction", BindingFlags.FlattenHierarchy | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance , null, new System.Type[]{typeof(Behave.Runtime.Tree)} , null);
        if(mReset != null)
        {
          if(mReset.ReturnType != typeof(void))
          {
            mReset = null;
          }
        }
        isShortReset = (mReset != null);
      }
      pBinding = t.GetProperty("StopAction", BindingFlags.FlattenHierarchy | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance , null, typeof(Behave.Runtime.BehaveResult), new System.Type[]{}, null);
      if(pBinding != null)
      {
        if(mTick == null)
        {
          mTick = pBinding.GetGetMethod(true);
          propertyIsShort = true;
        }
        if(mReset == null)
        {
          mReset = pBinding.GetSetMethod(true);
          isProperty = true;
        }
      }
      if(mInit != null)
      {
        if(isShortInit)
        {
          SetInitForward(4, (Behave.Runtime.TickForwardShort)Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, mInit));
        }
        else
        {
          SetInitForward(4, (Behave.Runtime.TickForward)Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, mInit));
        }
      }
      if(mTick != null)
      {
        if(propertyIsShort)
        {
          SetTickForward(4, (Behave.Runtime.TickForwardProperty)Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardProperty), target, mTick));
        }
        else if(isShortTick)
        {
          SetTickForward(4, (Behave.Runtime.TickForwardShort)Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, mTick));
        }
        else
        {
          SetTickForward(4, (Behave.Runtime.TickForward)Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, mTick));
        }
      }
      if(mReset != null)
      {
        if(isProperty)
        {
          SetResetForward(4, (Behave.Runtime.ResetForwardProperty)Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardProperty), target, mReset));
        }
        else if(isShortReset)
        {
          SetResetForward(4, (Behave.Runtime.ResetForwardShort)Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardShort), target, mReset));
        }
        else
        {
          SetResetForward(4, (Behave.Runtime.ResetForward)Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForward), target, mReset));
        }
      }
      isShortInit = false;
      isShortTick = false;
      isShortReset = false;
      propertyIsShort = false;
      isProperty = false;
      // Lookup for decorator ID 15. These names end in Decorator instead of Action, and the
      // results are registered under 15.
      mInit = t.GetMethod("InitDurationDecorator", BindingFlags.FlattenHierarchy | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance , null, new System.Type[]{typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object)} , null);
      if(mInit != null)
      {
        if(mInit.ReturnType != typeof(Behave.Runtime.BehaveResult))
        {
          mInit = null;
        }
      }
      mTick = t.GetMethod("TickDurationDecorator", BindingFlags.FlattenHierarchy | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance , null, new System.Type[]{typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object)} , null);
      if(mTick != null)
      {
        if(mTick.ReturnType != typeof(Behave.Runtime.BehaveResult))
        {
          mTick = null;
        }
      }
      mReset = t.GetMethod("ResetDurationDecorator", BindingFlags.FlattenHierarchy | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance , null, new System.Type[]{typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object)} , null);
      if(mReset != null)
      {
        if(mReset.ReturnType != typeof(void))
        {
          mReset = null;
        }
      }
      if(mInit == null)
      {
        mInit = t.GetMethod("InitDurationDecorator", BindingFlags.FlattenHierarchy | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance , null, new System.Type[]{typeof(Behave.Runtime.Tree)} , null);
        if(mInit != null)
        {
          if(mInit.ReturnType != typeof(Behave.Runtime.BehaveResult))
          {
            mInit = null;
          }
        }
        isShortInit = (mInit != null);
      }
      if(mTick == null)
      {
        mTick = t.GetMethod("TickDurationDecorator", BindingFlags.FlattenHierarchy | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance , null, new System.Type[]{typeof(Behave.Runtime.Tree)} , null);
        if(mTick != null)
        {
          if(mTick.ReturnType != typeof(Behave.Runtime.BehaveResult))
          {
            mTick = null;
          }
        }
        isShortTick = (mTick != null);
      }
      if(mReset == null)
      {
        mReset = t.GetMethod("ResetDurationDecorator", BindingFlags.FlattenHierarchy | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance , null, new System.Type[]{typeof(Behave.Runtime.Tree)} , null);
        if(mReset != null)
        {
          if(mReset.ReturnType != typeof(void))
          {
            mReset = null;
          }
        }
        isShortReset = (mReset != null);
      }
      // Property fallback for the decorator, named DurationDecorator.
      pBinding = t.GetProperty("DurationDecorator", BindingFlags.FlattenHierarchy | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance , null, typeof(Behave.Runtime.BehaveResult), new System.Type[]{}, null);
      if(pBinding != null)
      {
        if(mTick == null)
        {
          mTick = pBinding.GetGetMethod(true);
          propertyIsShort = true;
        }
        if(mReset == null)
        {
          mReset = pBinding.GetSetMethod(true);
          isProperty = true;
        }
      }
      if(mInit != null)
      {
        if(isShortInit)
        {
          SetInitForward(15, (Behave.Runtime.TickForwardShort)Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, mInit));
        }
        else
        {
          SetInitForward(15, (Behave.Runtime.TickForward)Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, mInit));
        }
      }
      if(mTick != null)
      {
        if(propertyIsShort)
        {
          SetTickForward(15, (Behave.Runtime.TickForwardProperty)Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardProperty), target, mTick));
        }
        else if(isShortTick)
        {
          SetTickForward(15, (Behave.Runtime.TickForwardShort)Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, mTick));
        }
        else
        {
          SetTickForward(15, (Behave.Runtime.TickForward)Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, mTick));
        }
      }
      if(mReset != null)
      {
        if(isProperty)
        {
          SetResetForward(15, (Behave.Runtime.ResetForwardProperty)Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardProperty), target, mReset));
        }
        else if(isShortReset)
        {
          SetResetForward(15, (Behave.Runtime.ResetForwardShort)Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardShort), target, mReset));
        }
        else
        {
          SetResetForward(15, (Behave.Runtime.ResetForward)Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForward), target, mReset));
        }
      }
    }
  }
  
  # region Internal Tick and Reset methods
  
  /// <summary>
  /// Root selector state. idx0 holds the chosen child's node number, or 0 when none is chosen.
  /// init0 says whether the next Tick0 must choose again, and rst0 says whether the root has
  /// anything to reset.
  /// </summary>
  private int idx0 = 0;
  private bool rst0 = false;
  private bool init0 = true;
  
  /// <summary>
  /// Root priority selector. On a fresh run it asks the agent for the top priority among four IDs
  /// and maps the answer to a branch: PriorityOutput2 to Tick9, PriorityOutput1 to Tick7,
  /// PriorityOutput3 to Tick11 and Walk to Tick1. While that branch reports Running the choice is
  /// kept. For example, if Walk is chosen and Tick1 returns Running, init0 becomes false, and the
  /// next call skips SelectTopPriority and ticks Tick1 again even if the agent's priorities have
  /// changed.
  /// </summary>
  private global::Behave.Runtime.BehaveResult Tick0(global::Behave.Runtime.IAgent agent, global::Behave.Runtime.Tree sender, object data)
  {
    // Set on every call, so a later Reset0 always goes through, even after an early Failure return
    // below.
    rst0 = true;
    if(init0)
    {
      // The int array lists the priority IDs offered to the agent, and the returned int is cast to
      // PriorityType. An Unknown or unlisted answer fails the root without ticking any branch.
      switch((global::BLBehaviourLibrary.PriorityType)agent.SelectTopPriority( sender, new int[]{3, 0, 2, 14}))
      {
        case global::BLBehaviourLibrary.PriorityType.PriorityOutput2: idx0 = 9; break;
        case global::BLBehaviourLibrary.PriorityType.PriorityOutput1: idx0 = 7; break;
        case global::BLBehaviourLibrary.PriorityType.PriorityOutput3: idx0 = 11; break;
        case global::BLBehaviourLibrary.PriorityType.Walk: idx0 = 1; break;
        case global::BLBehaviourLibrary.PriorityType.Unknown: return Behave.Runtime.BehaveResult.Failure;
        default: return Behave.Runtime.BehaveResult.Failure;
      }
    }
    global::Behave.Runtime.BehaveResult result = Behave.Runtime.BehaveResult.Failure;
    // The cases match node numbers, not positions, because idx0 stores the number assigned above.
    switch(idx0)
    {
      case 9: result = Tick9(agent, sender, data); break;
      case 7: result = Tick7(agent, sender, data); break;
      case 11: result = Tick11(agent, sender, data); break;
      case 1: result = Tick1(agent, sender, data); break;
    }
    // A finished branch resets the whole root, so the next call selects a branch again. Running
    // only clears init0.
    switch(result)
    {
      case global::Behave.Runtime.BehaveResult.Success:
      Reset0(agent, sender, data);
      return Behave.Runtime.BehaveResult.Success;
      case global::Behave.Runtime.BehaveResult.Failure:
      Reset0(agent, sender, data);
      return Behave.Runtime.BehaveResult.Failure;
      case global::Behave.Runtime.BehaveResult.Running:
      init0 = false;
      return Behave.Runtime.BehaveResult.Running;
    }
    return Behave.Runtime.BehaveResult.Failure;
  }




  /// <summary>
  /// Resets all four branches whatever idx0 says. Each branch's own rst flag turns the untouched
  /// ones into no-ops. rst0 is cleared only after the children.
  /// </summary>
  private void Reset0(global::Behave.Runtime.IAgent agent, global::Behave.Runtime.Tree sender, object data)
  {
    if(!rst0) return;
    init0 = true;
    idx0 = 0;
    Reset9(agent, sender, data);
    Reset7(agent, sender, data);
    Reset11(agent, sender, data);
    Reset1(agent, sender, data);
    rst0 = false;
  }
  
  /// <summary>
  /// Position in the walk sequence, from 0 to 3. rst1 marks that the sequence has been ticked since
  /// its last reset.
  /// </summary>
  private int idx1 = 0;
  private bool rst1 = false;
  
  /// <summary>
  /// Sequence of four children: Tick22 (action 4), Tick3 (action 1 with "_Walk"), Tick4 (decorator
  /// 15 over Tick5) and Tick6 (action 4). A child's Success advances idx1 but the sequence still
  /// returns Running, so the next child starts on the following call. Only the fourth Success ends
  /// the sequence. For example, four children that each succeed at once take four calls, returning
  /// Running, Running, Running, Success. Any Failure resets the sequence and fails it.
  /// </summary>
  private global::Behave.Runtime.BehaveResult Tick1(global::Behave.Runtime.IAgent agent, global::Behave.Runtime.Tree sender, object data)
  {
    rst1 = true;
    global::Behave.Runtime.BehaveResult result;
    switch(idx1)
    {
      case 0: result = Tick22(agent, sender, data); break;
      case 1: result = Tick3(agent, sender, data); break;
      case 2: result = Tick4(agent, sender, data); break;
      case 3: result = Tick6(agent, sender, data); break;
      // Reached only if idx1 is already 4 or more on entry; the reset when idx1 reaches 4 normally
      // keeps it below that.
      default:
      Reset1(agent, sender, data);
      return Behave.Runtime.BehaveResult.Success;
    }
    switch(result)
    {
      case global::Behave.Runtime.BehaveResult.Success:
      {
        idx1++;
        if(idx1 >= 4)
        {
          Reset1(agent, sender, data);
          return Behave.Runtime.BehaveResult.Success;
        }
        return Behave.Runtime.BehaveResult.Running;
      }
      case global::Behave.Runtime.BehaveResult.Failure:
      {
        Reset1(agent, sender, data);
        return Behave.Runtime.BehaveResult.Failure;
      }
    }
    // Any result other than Success or Failure keeps idx1 where it is, so the same child is ticked
    // again next call.
    return Behave.Runtime.BehaveResult.Running;
  }




  /// <summary>
  /// Resets every child, not only the current one. Children that never ran return at their own rst
  /// guard.
  /// </summary>
  private void Reset1(global::Behave.Runtime.IAgent agent, global::Behave.Runtime.Tree sender, object data)
  {
    if(!rst1) return;
    idx1 = 0;
    Reset22(agent, sender, data);
    Reset3(agent, sender, data);
    Reset4(agent, sender, data);
    Reset6(agent, sender, data);
    rst1 = false;
  }
  
  /// <summary>
  /// Leaf state. init2 is the init flag for the next TickAgent call: true at the start and after
  /// completion. rst2 guards Reset2.
  /// </summary>
  private bool init2 = true;
  private bool rst2 = false;
  
  /// <summary>
  /// Leaf for action 1 with "__TailFlick", the second step of the Tick7 sequence. TickAgent is
  /// called on sender, not on this tree, so when a parent tree drives this one, the parent's
  /// forwards and dispatch handle the leaf.
  /// </summary>
  private global::Behave.Runtime.BehaveResult Tick2(global::Behave.Runtime.IAgent agent, global::Behave.Runtime.Tree sender, object data)
  {
    rst2 = true;
    global::Behave.Runtime.BehaveResult b__Activation = sender.TickAgent(agent, 1, init2, sender, "__TailFlick", (float)0, data);
    // Recorded on the sender, whose setter casts 1 to ActionType.
    sender.LastTickedAction = 1;
    // The flag stays true after Success or Failure and turns false only after Running. For
    // example, the first call passes true and gets Running, so the second call passes false; if
    // that call succeeds, Reset2 sets the flag back to true.
    init2 = b__Activation != Behave.Runtime.BehaveResult.Running;
    if(b__Activation == Behave.Runtime.BehaveResult.Success)
    {
      Reset2(agent, sender, data);
      return Behave.Runtime.BehaveResult.Success;
    }
    else if(b__Activation == Behave.Runtime.BehaveResult.Failure)
    {
      Reset2(agent, sender, data);
      return Behave.Runtime.BehaveResult.Failure;
    }
    return Behave.Runtime.BehaveResult.Running;
  }
  
  
  /// <summary>
  /// Sets the init flag back to true and sends the reset to the sender with the same ID, string and
  /// float the tick used, so ResetAgent reaches the matching reset forward.
  /// </summary>
  private void Reset2(global::Behave.Runtime.IAgent agent, global::Behave.Runtime.Tree sender, object data)
  {
    // Returns at once when Tick2 has not run since its last reset, so the parents' blanket resets
    // never call ResetAgent for a leaf that did not start.
    if(!rst2) return;
    init2 = true;
    sender.ResetAgent(agent, 1, sender, "__TailFlick", (float)0, data);
    rst2 = false;
  }
  
  private bool init3 = true;
  private bool rst3 = false;
  
  /// <summary>
  /// Leaf for action 1 with "_Walk", the second step of the Tick1 sequence. It handles init and
  /// reset the same way as Tick2.
  /// </summary>
  private global::Behave.Runtime.BehaveResult Tick3(global::Behave.Runtime.IAgent agent, global::Behave.Runtime.Tree sender, object data)
  {
    rst3 = true;
    global::Behave.Runtime.BehaveResult b__Activation = sender.TickAgent(agent, 1, init3, sender, "_Walk", (float)0, data);
    sender.LastTickedAction = 1;
    init3 = b__Activation != Behave.Runtime.BehaveResult.Running;
    if(b__Activation == Behave.Runtime.BehaveResult.Success)
    {
      Reset3(agent, sender, data);
      return Behave.Runtime.BehaveResult.Success;
    }
    else if(b__Activation == Behave.Runtime.BehaveResult.Failure)
    {
      Reset3(agent, sender, data);
      return Behave.Runtime.BehaveResult.Failure;
    }
    return Behave.Runtime.BehaveResult.Running;
  }
  
  
  /// <summary>
  /// Resets ID 1 with "_Walk", the same arguments Tick3 ticked with.
  /// </summary>
  private void Reset3(global::Behave.Runtime.IAgent agent, global::Behave.Runtime.Tree sender, object data)
  {
    if(!rst3) return;
    init3 = true;
    sender.ResetAgent(agent, 1, sender, "_Walk", (float)0, data);
    rst3 = false;
  }
  
  private bool init4 = true;
  private bool rst4 = false;
  
  /// <summary>
  /// Decorator node. It ticks decorator 15 with a float of 2 and lets the result decide how child
  /// Tick5 is treated. On Success, the child is ticked, and the child's Success or Failure ends the
  /// node with that same result. On Failure, the node resets and reports Success without ticking
  /// the child. On Running, the child is ticked each call and restarts whenever it finishes, while
  /// the node keeps reporting Running.
  /// </summary>
  private global::Behave.Runtime.BehaveResult Tick4(global::Behave.Runtime.IAgent agent, global::Behave.Runtime.Tree sender, object data)
  {
    rst4 = true;
    global::Behave.Runtime.BehaveResult b__Decorator = sender.TickAgent(agent, 15, init4, sender, string.Empty, (float)2, data);
    // Recorded as a decorator, not an action, so the sender's lastTicked then holds 15.
    sender.LastTickedDecorator = 15;
    switch(b__Decorator)
    {
      case Behave.Runtime.BehaveResult.Success:
      switch(Tick5(agent, sender, data))
      {
        case global::Behave.Runtime.BehaveResult.Success:
        Reset4(agent, sender, data);
        return Behave.Runtime.BehaveResult.Success;
        case global::Behave.Runtime.BehaveResult.Failure:
        Reset4(agent, sender, data);
        return Behave.Runtime.BehaveResult.Failure;
      }
      // The decorator succeeded but the child is still running, so the next call passes init false
      // to the decorator and continues the child.
      init4 = false;
      return Behave.Runtime.BehaveResult.Running;
      // A failing decorator ends the node with Success, so the walk sequence moves on to Tick6
      // instead of failing. For example, the decorator returns Running for several calls while
      // WalkRandomDir repeats, then returns Failure; Tick4 resets both and returns Success.
      case Behave.Runtime.BehaveResult.Failure:
      Reset4(agent, sender, data);
      return Behave.Runtime.BehaveResult.Success;
    }
    // The decorator is still running. The child's result is not passed up; a finished child has
    // already reset itself, so it starts over with init true on the next call.
    switch(Tick5(agent, sender, data))
    {
      case global::Behave.Runtime.BehaveResult.Success:
      Reset5(agent, sender, data);
      break;
      case global::Behave.Runtime.BehaveResult.Failure:
      Reset5(agent, sender, data);
      break;
    }
    init4 = false;
    return Behave.Runtime.BehaveResult.Running;
  }
  
  
  /// <summary>
  /// Resets the decorator through ResetAgent with ID 15 and a float of 2, then resets the child.
  /// </summary>
  private void Reset4(global::Behave.Runtime.IAgent agent, global::Behave.Runtime.Tree sender, object data)
  {
    if(!rst4) return;
    init4 = true;
    sender.ResetAgent(agent, 15, sender, string.Empty, (float)2, data);
    Reset5(agent, sender, data);
    rst4 = false;
  }
  
  private bool init5 = true;
  private bool rst5 = false;
  
  /// <summary>
  /// Leaf for action 2 with a float of 0.3, the only child of decorator Tick4. Tick4's paths reset
  /// it as well as its own completion.
  /// </summary>
  private global::Behave.Runtime.BehaveResult Tick5(global::Behave.Runtime.IAgent agent, global::Behave.Runtime.Tree sender, object data)
  {
    rst5 = true;
    global::Behave.Runtime.BehaveResult b__Activation = sender.TickAgent(agent, 2, init5, sender, string.Empty, 0.3f, data);
    sender.LastTickedAction = 2;
    init5 = b__Activation != Behave.Runtime.BehaveResult.Running;
    if(b__Activation == Behave.Runtime.BehaveResult.Success)
    {
      Reset5(agent, sender, data);
      return Behave.Runtime.BehaveResult.Success;
    }
    else if(b__Activation == Behave.Runtime.BehaveResult.Failure)
    {
      Reset5(agent, sender, data);
      return Behave.Runtime.BehaveResult.Failure;
    }
    return Behave.Runtime.BehaveResult.Running;
  }
  
  
  private void Reset5(global::Behave.Runtime.IAgent agent, global::Behave.Runtime.Tree sender, object data)
  {
    if(!rst5) return;
    init5 = true;
    sender.ResetAgent(agent, 2, sender, string.Empty, 0.3f, data);
    rst5 = false;
  }
  
  private bool init6 = true;
  private bool rst6 = false;
  
  /// <summary>
  /// Leaf for action 4 that ends the walk sequence; its Success completes Tick1.
  /// </summary>
  private global::Behave.Runtime.BehaveResult Tick6(global::Behave.Runtime.IAgent agent, global::Behave.Runtime.Tree sender, object data)
  {
    rst6 = true;
    global::Behave.Runtime.BehaveResult b__Activation = sender.TickAgent(agent, 4, init6, sender, string.Empty, (float)0, data);
    sender.LastTickedAction = 4;
    init6 = b__Activation != Behave.Runtime.BehaveResult.Running;
    if(b__Activation == Behave.Runtime.BehaveResult.Success)
    {
      Reset6(agent, sender, data);
      return Behave.Runtime.BehaveResult.Success;
    }
    else if(b__Activation == Behave.Runtime.BehaveResult.Failure)
    {
      Reset6(agent, sender, data);
      return Behave.Runtime.BehaveResult.Failure;
    }
    return Behave.Runtime.BehaveResult.Running;
  }
  
  
  private void Reset6(global::Behave.Runtime.IAgent agent, global::Behave.Runtime.Tree sender, object data)
  {
    if(!rst6) return;
    init6 = true;
    sender.ResetAgent(agent, 4, sender, string.Empty, (float)0, data);
    rst6 = false;
  }
  
  /// <summary>
  /// Position in the Tick7 sequence, from 0 to 2.
  /// </summary>
  private int idx7 = 0;
  private bool rst7 = false;
  
  /// <summary>
  /// Three-step sequence for the PriorityOutput1 branch: action 4 (Tick20), action 1 with
  /// "__TailFlick" (Tick2), then action 3 with a float of 1 (Tick8). Like Tick1 it advances one
  /// child per call, so it needs at least three calls and succeeds when idx7 reaches 3.
  /// </summary>
  private global::Behave.Runtime.BehaveResult Tick7(global::Behave.Runtime.IAgent agent, global::Behave.Runtime.Tree sender, object data)
  {
    rst7 = true;
    global::Behave.Runtime.BehaveResult result;
    switch(idx7)
    {
      case 0: result = Tick20(agent, sender, data); break;
      case 1: result = Tick2(agent, sender, data); break;
      case 2: result = Tick8(agent, sender, data); break;
      default:
      Reset7(agent, sender, data);
      return Behave.Runtime.BehaveResult.Success;
    }
    switch(result)
    {
      case global::Behave.Runtime.BehaveResult.Success:
      {
        idx7++;
        if(idx7 >= 3)
        {
          Reset7(agent, sender, data);
          return Behave.Runtime.BehaveResult.Success;
        }
        return Behave.Runtime.BehaveResult.Running;
      }
      case global::Behave.Runtime.BehaveResult.Failure:
      {
        Reset7(agent, sender, data);
        return Behave.Runtime.BehaveResult.Failure;
      }
    }
    return Behave.Runtime.BehaveResult.Running;
  }




  /// <summary>
  /// Resets the three children of Tick7 in order; each one's rst guard skips children that did not
  /// run.
  /// </summary>
  private void Reset7(global::Behave.Runtime.IAgent agent, global::Behave.Runtime.Tree sender, object data)
  {
    if(!rst7) return;
    idx7 = 0;
    Reset20(agent, sender, data);
    Reset2(agent, sender, data);
    Reset8(agent, sender, data);
    rst7 = false;
  }
  
  private bool init8 = true;
  private bool rst8 = false;
  
  /// <summary>
  /// Leaf for action 3 with a float of 1, ending the Tick7 sequence.
  /// </summary>
  private global::Behave.Runtime.BehaveResult Tick8(global::Behave.Runtime.IAgent agent, global::Behave.Runtime.Tree sender, object data)
  {
    rst8 = true;
    global::Behave.Runtime.BehaveResult b__Activation = sender.TickAgent(agent, 3, init8, sender, string.Empty, (float)1, data);
    sender.LastTickedAction = 3;
    init8 = b__Activation != Behave.Runtime.BehaveResult.Running;
    if(b__Activation == Behave.Runtime.BehaveResult.Success)
    {
      Reset8(agent, sender, data);
      return Behave.Runtime.BehaveResult.Success;
    }
    else if(b__Activation == Behave.Runtime.BehaveResult.Failure)
    {
      Reset8(agent, sender, data);
      return Behave.Runtime.BehaveResult.Failure;
    }
    return Behave.Runtime.BehaveResult.Running;
  }
  
  
  /// <summary>
  /// Resets ID 3 with the same empty string and float 1 that Tick8 passed.
  /// </summary>
  private void Reset8(global::Behave.Runtime.IAgent agent, global::Behave.Runtime.Tree sender, object data)
  {
    if(!rst8) return;
    init8 = true;
    sender.ResetAgent(agent, 3, sender, string.Empty, (float)1, data);
    rst8 = false;
  }
  
  private int idx9 = 0;
  private bool rst9 = false;
  
  /// <summary>
  /// Sequence for the PriorityOutput2 branch: action 4 (Tick19), action 1 with "_Stand" (Tick10),
  /// then action 3 with a float of 1 (Tick15). It steps one child per call like the other
  /// sequences.
  /// </summary>
  private global::Behave.Runtime.BehaveResult Tick9(global::Behave.Runtime.IAgent agent, global::Behave.Runtime.Tree sender, object data)
  {
    rst9 = true;
    global::Behave.Runtime.BehaveResult result;
    switch(idx9)
    {
      case 0: result = Tick19(agent, sender, data); break;
      case 1: result = Tick10(agent, sender, data); break;
      case 2: result = Tick15(agent, sender, data); break;
      default:
      Reset9(agent, sender, data);
      return Behave.Runtime.BehaveResult.Success;
    }
    switch(result)
    {
      case global::Behave.Runtime.BehaveResult.Success:
      {
        idx9++;
        if(idx9 >= 3)
        {
          Reset9(agent, sender, data);
          return Behave.Runtime.BehaveResult.Success;
        }
        return Behave.Runtime.BehaveResult.Running;
      }
      case global::Behave.Runtime.BehaveResult.Failure:
      {
        Reset9(agent, sender, data);
        return Behave.Runtime.BehaveResult.Failure;
      }
    }
    return Behave.Runtime.BehaveResult.Running;
  }




  /// <summary>
  /// Resets Tick9's children and sets its position back to the first child.
  /// </summary>
  private void Reset9(global::Behave.Runtime.IAgent agent, global::Behave.Runtime.Tree sender, object data)
  {
    if(!rst9) return;
    idx9 = 0;
    Reset19(agent, sender, data);
    Reset10(agent, sender, data);
    Reset15(agent, sender, data);
    rst9 = false;
  }
  
  private bool init10 = true;
  private bool rst10 = false;
  
  /// <summary>
  /// Leaf for action 1 with "_Stand", the middle step of Tick9.
  /// </summary>
  private global::Behave.Runtime.BehaveResult Tick10(global::Behave.Runtime.IAgent agent, global::Behave.Runtime.Tree sender, object data)
  {
    rst10 = true;
    global::Behave.Runtime.BehaveResult b__Activation = sender.TickAgent(agent, 1, init10, sender, "_Stand", (float)0, data);
    sender.LastTickedAction = 1;
    init10 = b__Activation != Behave.Runtime.BehaveResult.Running;
    if(b__Activation == Behave.Runtime.BehaveResult.Success)
    {
      Reset10(agent, sender, data);
      return Behave.Runtime.BehaveResult.Success;
    }
    else if(b__Activation == Behave.Runtime.BehaveResult.Failure)
    {
      Reset10(agent, sender, data);
      return Behave.Runtime.BehaveResult.Failure;
    }
    return Behave.Runtime.BehaveResult.Running;
  }
  
  
  private void Reset10(global::Behave.Runtime.IAgent agent, global::Behave.Runtime.Tree sender, object data)
  {
    if(!rst10) return;
    init10 = true;
    sender.ResetAgent(agent, 1, sender, "_Stand", (float)0, data);
    rst10 = false;
  }
  
  private int idx11 = 0;
  private bool rst11 = false;
  
  /// <summary>
  /// Sequence for the PriorityOutput3 branch: action 4 (Tick21), then the nested priority selector
  /// Tick16, then action 3 with a float of 3 (Tick13). A Failure from Tick16, including when the
  /// agent names no usable priority, fails the whole branch and so the root.
  /// </summary>
  private global::Behave.Runtime.BehaveResult Tick11(global::Behave.Runtime.IAgent agent, global::Behave.Runtime.Tree sender, object data)
  {
    rst11 = true;
    global::Behave.Runtime.BehaveResult result;
    switch(idx11)
    {
      case 0: result = Tick21(agent, sender, data); break;
      case 1: result = Tick16(agent, sender, data); break;
      case 2: result = Tick13(agent, sender, data); break;
      default:
      Reset11(agent, sender, data);
      return Behave.Runtime.BehaveResult.Success;
    }
    switch(result)
    {
      case global::Behave.Runtime.BehaveResult.Success:
      {
        idx11++;
        if(idx11 >= 3)
        {
          Reset11(agent, sender, data);
          return Behave.Runtime.BehaveResult.Success;
        }
        return Behave.Runtime.BehaveResult.Running;
      }
      case global::Behave.Runtime.BehaveResult.Failure:
      {
        Reset11(agent, sender, data);
        return Behave.Runtime.BehaveResult.Failure;
      }
    }
    return Behave.Runtime.BehaveResult.Running;
  }




  /// <summary>
  /// Resets the nested selector along with the two leaves, so a later run of this branch selects
  /// again.
  /// </summary>
  private void Reset11(global::Behave.Runtime.IAgent agent, global::Behave.Runtime.Tree sender, object data)
  {
    if(!rst11) return;
    idx11 = 0;
    Reset21(agent, sender, data);
    Reset16(agent, sender, data);
    Reset13(agent, sender, data);
    rst11 = false;
  }
  
  private bool init12 = true;
  private bool rst12 = false;
  
  /// <summary>
  /// Leaf for action 1 with "_EatLow", which Tick16 picks for P1.
  /// </summary>
  private global::Behave.Runtime.BehaveResult Tick12(global::Behave.Runtime.IAgent agent, global::Behave.Runtime.Tree sender, object data)
  {
    rst12 = true;
    global::Behave.Runtime.BehaveResult b__Activation = sender.TickAgent(agent, 1, init12, sender, "_EatLow", (float)0, data);
    sender.LastTickedAction = 1;
    init12 = b__Activation != Behave.Runtime.BehaveResult.Running;
    if(b__Activation == Behave.Runtime.BehaveResult.Success)
    {
      Reset12(agent, sender, data);
      return Behave.Runtime.BehaveResult.Success;
    }
    else if(b__Activation == Behave.Runtime.BehaveResult.Failure)
    {
      Reset12(agent, sender, data);
      return Behave.Runtime.BehaveResult.Failure;
    }
    return Behave.Runtime.BehaveResult.Running;
  }
  
  
  private void Reset12(global::Behave.Runtime.IAgent agent, global::Behave.Runtime.Tree sender, object data)
  {
    if(!rst12) return;
    init12 = true;
    sender.ResetAgent(agent, 1, sender, "_EatLow", (float)0, data);
    rst12 = false;
  }
  
  private bool init13 = true;
  private bool rst13 = false;
  
  /// <summary>
  /// Leaf for action 3 that ends Tick11. It shares its ID and empty string with Tick8 and Tick15
  /// but passes a float of 3 instead of 1.
  /// </summary>
  private global::Behave.Runtime.BehaveResult Tick13(global::Behave.Runtime.IAgent agent, global::Behave.Runtime.Tree sender, object data)
  {
    rst13 = true;
    global::Behave.Runtime.BehaveResult b__Activation = sender.TickAgent(agent, 3, init13, sender, string.Empty, (float)3, data);
    sender.LastTickedAction = 3;
    init13 = b__Activation != Behave.Runtime.BehaveResult.Running;
    if(b__Activation == Behave.Runtime.BehaveResult.Success)
    {
      Reset13(agent, sender, data);
      return Behave.Runtime.BehaveResult.Success;
    }
    else if(b__Activation == Behave.Runtime.BehaveResult.Failure)
    {
      Reset13(agent, sender, data);
      return Behave.Runtime.BehaveResult.Failure;
    }
    return Behave.Runtime.BehaveResult.Running;
  }
  
  
  private void Reset13(global::Behave.Runtime.IAgent agent, global::Behave.Runtime.Tree sender, object data)
  {
    if(!rst13) return;
    init13 = true;
    sender.ResetAgent(agent, 3, sender, string.Empty, (float)3, data);
    rst13 = false;
  }
  
  private bool init14 = true;
  private bool rst14 = false;
  
  /// <summary>
  /// Leaf for action 1 with "_EatLow2", which Tick16 picks for P2.
  /// </summary>
  private global::Behave.Runtime.BehaveResult Tick14(global::Behave.Runtime.IAgent agent, global::Behave.Runtime.Tree sender, object data)
  {
    rst14 = true;
    global::Behave.Runtime.BehaveResult b__Activation = sender.TickAgent(agent, 1, init14, sender, "_EatLow2", (float)0, data);
    sender.LastTickedAction = 1;
    init14 = b__Activation != Behave.Runtime.BehaveResult.Running;
    if(b__Activation == Behave.Runtime.BehaveResult.Success)
    {
      Reset14(agent, sender, data);
      return Behave.Runtime.BehaveResult.Success;
    }
    else if(b__Activation == Behave.Runtime.BehaveResult.Failure)
    {
      Reset14(agent, sender, data);
      return Behave.Runtime.BehaveResult.Failure;
    }
    return Behave.Runtime.BehaveResult.Running;
  }
  
  
  private void Reset14(global::Behave.Runtime.IAgent agent, global::Behave.Runtime.Tree sender, object data)
  {
    if(!rst14) return;
    init14 = true;
    sender.ResetAgent(agent, 1, sender, "_EatLow2", (float)0, data);
    rst14 = false;
  }
  
  private bool init15 = true;
  private bool rst15 = false;
  
  /// <summary>
  /// Leaf for action 3 with a float of 1, the last step of Tick9.
  /// </summary>
  private global::Behave.Runtime.BehaveResult Tick15(global::Behave.Runtime.IAgent agent, global::Behave.Runtime.Tree sender, object data)
  {
    rst15 = true;
    global::Behave.Runtime.BehaveResult b__Activation = sender.TickAgent(agent, 3, init15, sender, string.Empty, (float)1, data);
    sender.LastTickedAction = 3;
    init15 = b__Activation != Behave.Runtime.BehaveResult.Running;
    if(b__Activation == Behave.Runtime.BehaveResult.Success)
    {
      Reset15(agent, sender, data);
      return Behave.Runtime.BehaveResult.Success;
    }
    else if(b__Activation == Behave.Runtime.BehaveResult.Failure)
    {
      Reset15(agent, sender, data);
      return Behave.Runtime.BehaveResult.Failure;
    }
    return Behave.Runtime.BehaveResult.Running;
  }
  
  
  private void Reset15(global::Behave.Runtime.IAgent agent, global::Behave.Runtime.Tree sender, object data)
  {
    if(!rst15) return;
    init15 = true;
    sender.ResetAgent(agent, 3, sender, string.Empty, (float)1, data);
    rst15 = false;
  }
  
  /// <summary>
  /// Same layout as the root's state: idx16 holds the chosen leaf's node number, and init16 says
  /// whether the next call must select again.
  /// </summary>
  private int idx16 = 0;
  private bool rst16 = false;
  private bool init16 = true;
  
  /// <summary>
  /// Nested priority selector inside Tick11. It offers IDs 15 to 18 and maps P1 to Tick12, P2 to
  /// Tick14, P3 to Tick17 and P4 to Tick18. As at the root, the choice is made only when init16 is
  /// true and is kept while the chosen leaf runs. Unknown or any other answer returns Failure
  /// without ticking a leaf.
  /// </summary>
  private global::Behave.Runtime.BehaveResult Tick16(global::Behave.Runtime.IAgent agent, global::Behave.Runtime.Tree sender, object data)
  {
    rst16 = true;
    if(init16)
    {
      switch((global::BLBehaviourLibrary.PriorityType)agent.SelectTopPriority( sender, new int[]{15, 16, 17, 18}))
      {
        case global::BLBehaviourLibrary.PriorityType.P1: idx16 = 12; break;
        case global::BLBehaviourLibrary.PriorityType.P2: idx16 = 14; break;
        case global::BLBehaviourLibrary.PriorityType.P3: idx16 = 17; break;
        case global::BLBehaviourLibrary.PriorityType.P4: idx16 = 18; break;
        case global::BLBehaviourLibrary.PriorityType.Unknown: return Behave.Runtime.BehaveResult.Failure;
        default: return Behave.Runtime.BehaveResult.Failure;
      }
    }
    global::Behave.Runtime.BehaveResult result = Behave.Runtime.BehaveResult.Failure;
    switch(idx16)
    {
      case 12: result = Tick12(agent, sender, data); break;
      case 14: result = Tick14(agent, sender, data); break;
      case 17: result = Tick17(agent, sender, data); break;
      case 18: result = Tick18(agent, sender, data); break;
    }
    // When the chosen leaf finishes, this selector resets, so the next run of Tick11 chooses
    // afresh.
    switch(result)
    {
      case global::Behave.Runtime.BehaveResult.Success:
      Reset16(agent, sender, data);
      return Behave.Runtime.BehaveResult.Success;
      case global::Behave.Runtime.BehaveResult.Failure:
      Reset16(agent, sender, data);
      return Behave.Runtime.BehaveResult.Failure;
      case global::Behave.Runtime.BehaveResult.Running:
      init16 = false;
      return Behave.Runtime.BehaveResult.Running;
    }
    return Behave.Runtime.BehaveResult.Failure;
  }




  /// <summary>
  /// Resets all four candidate leaves; only the one that ran has its rst flag set.
  /// </summary>
  private void Reset16(global::Behave.Runtime.IAgent agent, global::Behave.Runtime.Tree sender, object data)
  {
    if(!rst16) return;
    init16 = true;
    idx16 = 0;
    Reset12(agent, sender, data);
    Reset14(agent, sender, data);
    Reset17(agent, sender, data);
    Reset18(agent, sender, data);
    rst16 = false;
  }
  
  private bool init17 = true;
  private bool rst17 = false;
  
  /// <summary>
  /// Leaf for action 1 with "_Rear", which Tick16 picks for P3.
  /// </summary>
  private global::Behave.Runtime.BehaveResult Tick17(global::Behave.Runtime.IAgent agent, global::Behave.Runtime.Tree sender, object data)
  {
    rst17 = true;
    global::Behave.Runtime.BehaveResult b__Activation = sender.TickAgent(agent, 1, init17, sender, "_Rear", (float)0, data);
    sender.LastTickedAction = 1;
    init17 = b__Activation != Behave.Runtime.BehaveResult.Running;
    if(b__Activation == Behave.Runtime.BehaveResult.Success)
    {
      Reset17(agent, sender, data);
      return Behave.Runtime.BehaveResult.Success;
    }
    else if(b__Activation == Behave.Runtime.BehaveResult.Failure)
    {
      Reset17(agent, sender, data);
      return Behave.Runtime.BehaveResult.Failure;
    }
    return Behave.Runtime.BehaveResult.Running;
  }
  
  
  private void Reset17(global::Behave.Runtime.IAgent agent, global::Behave.Runtime.Tree sender, object data)
  {
    if(!rst17) return;
    init17 = true;
    sender.ResetAgent(agent, 1, sender, "_Rear", (float)0, data);
    rst17 = false;
  }
  
  private bool init18 = true;
  private bool rst18 = false;
  
  /// <summary>
  /// Leaf for action 1 with "__Kick", which Tick16 picks for P4.
  /// </summary>
  private global::Behave.Runtime.BehaveResult Tick18(global::Behave.Runtime.IAgent agent, global::Behave.Runtime.Tree sender, object data)
  {
    rst18 = true;
    global::Behave.Runtime.BehaveResult b__Activation = sender.TickAgent(agent, 1, init18, sender, "__Kick", (float)0, data);
    sender.LastTickedAction = 1;
    init18 = b__Activation != Behave.Runtime.BehaveResult.Running;
    if(b__Activation == Behave.Runtime.BehaveResult.Success)
    {
      Reset18(agent, sender, data);
      return Behave.Runtime.BehaveResult.Success;
    }
    else if(b__Activation == Behave.Runtime.BehaveResult.Failure)
    {
      Reset18(agent, sender, data);
      return Behave.Runtime.BehaveResult.Failure;
    }
    return Behave.Runtime.BehaveResult.Running;
  }
  
  
  private void Reset18(global::Behave.Runtime.IAgent agent, global::Behave.Runtime.Tree sender, object data)
  {
    if(!rst18) return;
    init18 = true;
    sender.ResetAgent(agent, 1, sender, "__Kick", (float)0, data);
    rst18 = false;
  }
  
  private bool init19 = true;
  private bool rst19 = false;
  
  /// <summary>
  /// Leaf for action 4 that opens the Tick9 sequence. Tick19, Tick20, Tick21 and Tick22 make
  /// identical calls but keep separate init and rst flags, so each branch tracks its own progress.
  /// </summary>
  private global::Behave.Runtime.BehaveResult Tick19(global::Behave.Runtime.IAgent agent, global::Behave.Runtime.Tree sender, object data)
  {
    rst19 = true;
    global::Behave.Runtime.BehaveResult b__Activation = sender.TickAgent(agent, 4, init19, sender, string.Empty, (float)0, data);
    sender.LastTickedAction = 4;
    init19 = b__Activation != Behave.Runtime.BehaveResult.Running;
    if(b__Activation == Behave.Runtime.BehaveResult.Success)
    {
      Reset19(agent, sender, data);
      return Behave.Runtime.BehaveResult.Success;
    }
    else if(b__Activation == Behave.Runtime.BehaveResult.Failure)
    {
      Reset19(agent, sender, data);
      return Behave.Runtime.BehaveResult.Failure;
    }
    return Behave.Runtime.BehaveResult.Running;
  }
  
  
  private void Reset19(global::Behave.Runtime.IAgent agent, global::Behave.Runtime.Tree sender, object data)
  {
    if(!rst19) return;
    init19 = true;
    sender.ResetAgent(agent, 4, sender, string.Empty, (float)0, data);
    rst19 = false;
  }
  
  private bool init20 = true;
  private bool rst20 = false;
  
  /// <summary>
  /// Leaf for action 4 that opens the Tick7 sequence.
  /// </summary>
  private global::Behave.Runtime.BehaveResult Tick20(global::Behave.Runtime.IAgent agent, global::Behave.Runtime.Tree sender, object data)
  {
    rst20 = true;
    global::Behave.Runtime.BehaveResult b__Activation = sender.TickAgent(agent, 4, init20, sender, string.Empty, (float)0, data);
    sender.LastTickedAction = 4;
    init20 = b__Activation != Behave.Runtime.BehaveResult.Running;
    if(b__Activation == Behave.Runtime.BehaveResult.Success)
    {
      Reset20(agent, sender, data);
      return Behave.Runtime.BehaveResult.Success;
    }
    else if(b__Activation == Behave.Runtime.BehaveResult.Failure)
    {
      Reset20(agent, sender, data);
      return Behave.Runtime.BehaveResult.Failure;
    }
    return Behave.Runtime.BehaveResult.Running;
  }
  
  
  private void Reset20(global::Behave.Runtime.IAgent agent, global::Behave.Runtime.Tree sender, object data)
  {
    if(!rst20) return;
    init20 = true;
    sender.ResetAgent(agent, 4, sender, string.Empty, (float)0, data);
    rst20 = false;
  }
  
  private bool init21 = true;
  private bool rst21 = false;
  
  /// <summary>
  /// Leaf for action 4 that opens the Tick11 sequence.
  /// </summary>
  private global::Behave.Runtime.BehaveResult Tick21(global::Behave.Runtime.IAgent agent, global::Behave.Runtime.Tree sender, object data)
  {
    rst21 = true;
    global::Behave.Runtime.BehaveResult b__Activation = sender.TickAgent(agent, 4, init21, sender, string.Empty, (float)0, data);
    sender.LastTickedAction = 4;
    init21 = b__Activation != Behave.Runtime.BehaveResult.Running;
    if(b__Activation == Behave.Runtime.BehaveResult.Success)
    {
      Reset21(agent, sender, data);
      return Behave.Runtime.BehaveResult.Success;
    }
    else if(b__Activation == Behave.Runtime.BehaveResult.Failure)
    {
      Reset21(agent, sender, data);
      return Behave.Runtime.BehaveResult.Failure;
    }
    return Behave.Runtime.BehaveResult.Running;
  }
  
  
  private void Reset21(global::Behave.Runtime.IAgent agent, global::Behave.Runtime.Tree sender, object data)
  {
    if(!rst21) return;
    init21 = true;
    sender.ResetAgent(agent, 4, sender, string.Empty, (float)0, data);
    rst21 = false;
  }
  
  private bool init22 = true;
  private bool rst22 = false;
  
  /// <summary>
  /// Leaf for action 4 that opens the walk sequence Tick1.
  /// </summary>
  private global::Behave.Runtime.BehaveResult Tick22(global::Behave.Runtime.IAgent agent, global::Behave.Runtime.Tree sender, object data)
  {
    rst22 = true;
    global::Behave.Runtime.BehaveResult b__Activation = sender.TickAgent(agent, 4, init22, sender, string.Empty, (float)0, data);
    sender.LastTickedAction = 4;
    init22 = b__Activation != Behave.Runtime.BehaveResult.Running;
    if(b__Activation == Behave.Runtime.BehaveResult.Success)
    {
      Reset22(agent, sender, data);
      return Behave.Runtime.BehaveResult.Success;
    }
    else if(b__Activation == Behave.Runtime.BehaveResult.Failure)
    {
      Reset22(agent, sender, data);
      return Behave.Runtime.BehaveResult.Failure;
    }
    return Behave.Runtime.BehaveResult.Running;
  }
  
  
  /// <summary>
  /// Sets init22 back to true and resets ID 4 with the same empty string and float 0 that Tick22
  /// passed.
  /// </summary>
  private void Reset22(global::Behave.Runtime.IAgent agent, global::Behave.Runtime.Tree sender, object data)
  {
    if(!rst22) return;
    init22 = true;
    sender.ResetAgent(agent, 4, sender, string.Empty, (float)0, data);
    rst22 = false;
  }
  # endregion
}
