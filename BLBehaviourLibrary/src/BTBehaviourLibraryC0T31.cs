/*
 * Runs a fixed behaviour tree named MOB.SpiderChase for one agent and routes each leaf action to
 * handlers found on that agent. Tick walks a root sequence: first the walk animation and
 * SeekPlayer, then Stop, an attack animation picked by priority, Attack and Wait. Progress is kept
 * in idx and init fields that survive between ticks. Leaves call back through the sender tree's
 * TickAgent and ResetAgent, which try registered delegates, then a
 * BABehaviourLibrary_BehaviourImpl agent, then the agent's own Tick or Reset. ReflectForwards
 * fills those delegates by matching agent methods or properties by name and signature.
 */
using Behave;
using Behave.Runtime;
public class BTBehaviourLibraryC0T31 : Behave.Runtime.Tree {
  /// <summary>
  /// Set to Resources.Time at the start of each Tick call, before any node runs.
  /// </summary>
  private float lastTickTime = 0;
  /// <summary>
  /// Shared by both LastTicked setters, so it holds the int of whichever action or decorator was
  /// reported last. The two enums are cast into this one field.
  /// </summary>
  private int lastTicked;
  /// <summary>
  /// Copied from the init argument on every TickAgent call and exposed through TickInit, so it
  /// reflects the most recent dispatch rather than a per-action value.
  /// </summary>
  private bool m_Init;
  /// <summary>
  /// The forty delegate fields form five groups of eight, one group per action ID: StartAnimation
  /// 1, Wait 3, Stop 4, SeekPlayer 6 and Attack 7. Each group has two init fields (the
  /// five-argument and sender-only shapes) and three tick fields (five-argument, sender-only and
  /// no-argument). It also has three reset fields: five-argument, sender-only and one taking a
  /// BehaveResult. The Set*Forward methods leave at most one non-null field per phase for each ID.
  /// </summary>
  private Behave.Runtime.TickForward AIFStartAnimation = null;
  /// <summary>
  /// StartAnimation (ID 1) is shared by three leaves: Tick2 with "walk", Tick8 with "attack1" and
  /// Tick9 with "attack2". All three reach these same slots, and only the string parameter tells
  /// them apart.
  /// </summary>
  private Behave.Runtime.TickForwardShort AIFSStartAnimation = null;
  private Behave.Runtime.TickForward ATFStartAnimation = null;
  private Behave.Runtime.TickForwardShort ATFSStartAnimation = null;
  private Behave.Runtime.TickForwardProperty ATFPStartAnimation = null;
  private Behave.Runtime.ResetForward ARFStartAnimation = null;
  private Behave.Runtime.ResetForwardShort ARFSStartAnimation = null;
  private Behave.Runtime.ResetForwardProperty ARFPStartAnimation = null;
  /// <summary>
  /// Slots for ID 3, the Wait action that Tick7 runs with a float parameter of 0.1f.
  /// </summary>
  private Behave.Runtime.TickForward AIFWait = null;
  private Behave.Runtime.TickForwardShort AIFSWait = null;
  private Behave.Runtime.TickForward ATFWait = null;
  private Behave.Runtime.TickForwardShort ATFSWait = null;
  private Behave.Runtime.TickForwardProperty ATFPWait = null;
  private Behave.Runtime.ResetForward ARFWait = null;
  private Behave.Runtime.ResetForwardShort ARFSWait = null;
  private Behave.Runtime.ResetForwardProperty ARFPWait = null;
  /// <summary>
  /// Slots for ID 4, the Stop action that Tick5 runs first in the attack sequence.
  /// </summary>
  private Behave.Runtime.TickForward AIFStop = null;
  private Behave.Runtime.TickForwardShort AIFSStop = null;
  private Behave.Runtime.TickForward ATFStop = null;
  private Behave.Runtime.TickForwardShort ATFSStop = null;
  private Behave.Runtime.TickForwardProperty ATFPStop = null;
  private Behave.Runtime.ResetForward ARFStop = null;
  private Behave.Runtime.ResetForwardShort ARFSStop = null;
  private Behave.Runtime.ResetForwardProperty ARFPStop = null;
  /// <summary>
  /// Slots for ID 6, the SeekPlayer action that Tick3 runs after the walk animation, with a float
  /// parameter of 3f.
  /// </summary>
  private Behave.Runtime.TickForward AIFSeekPlayer = null;
  private Behave.Runtime.TickForwardShort AIFSSeekPlayer = null;
  private Behave.Runtime.TickForward ATFSeekPlayer = null;
  private Behave.Runtime.TickForwardShort ATFSSeekPlayer = null;
  private Behave.Runtime.TickForwardProperty ATFPSeekPlayer = null;
  private Behave.Runtime.ResetForward ARFSeekPlayer = null;
  private Behave.Runtime.ResetForwardShort ARFSSeekPlayer = null;
  private Behave.Runtime.ResetForwardProperty ARFPSeekPlayer = null;
  /// <summary>
  /// Slots for ID 7, the Attack action that Tick6 runs after the priority-picked animation.
  /// </summary>
  private Behave.Runtime.TickForward AIFAttack = null;
  private Behave.Runtime.TickForwardShort AIFSAttack = null;
  private Behave.Runtime.TickForward ATFAttack = null;
  private Behave.Runtime.TickForwardShort ATFSAttack = null;
  private Behave.Runtime.TickForwardProperty ATFPAttack = null;
  private Behave.Runtime.ResetForward ARFAttack = null;
  private Behave.Runtime.ResetForwardShort ARFSAttack = null;
  private Behave.Runtime.ResetForwardProperty ARFPAttack = null;
  /// <summary>
  /// Main constructor. It binds the tree to the agent through the base class and, when reflectAgent
  /// is true, scans the agent's type for handler methods. TickAgent can then call those delegates
  /// instead of falling back to the type check or agent.Tick.
  /// </summary>
  internal BTBehaviourLibraryC0T31(Behave.Runtime.IAgent agent, bool reflectAgent) {
    Core.Init();
    base.Init(agent);
    // With reflectAgent false no delegates are set here. Until Set*Forward is called, TickAgent
    // and ResetAgent use the BABehaviourLibrary_BehaviourImpl methods when the agent is that type,
    // and agent.Tick or agent.Reset otherwise.
    if (reflectAgent)
      this.ReflectForwards(agent);
  }

  /// <summary>
  /// Shortcut that always reflects the agent's handlers.
  /// </summary>
  internal BTBehaviourLibraryC0T31(Behave.Runtime.IAgent agent) : this(agent, true) {
  }

  private int activeComponent = -1;
  /// <summary>
  /// Holds the ID passed to TickAgent or ResetAgent while a handler for it runs. It goes back to -1
  /// before each of those methods returns normally.
  /// </summary>
  private int activeID = -1;
  /// <summary>
  /// Copied from the sender in Tick and cleared to Unknown in Reset. The ActiveContext property
  /// returns it as an int.
  /// </summary>
  private BLBehaviourLibrary.ContextType activeContext = BLBehaviourLibrary.ContextType.Unknown;
  /// <summary>
  /// Written by the LastTickedAction setter, which leaf nodes call on the sender tree after each
  /// dispatch. Reset sets it back to Unknown.
  /// </summary>
  private BLBehaviourLibrary.ActionType lastTickedAction = BLBehaviourLibrary.ActionType.Unknown;
  private BLBehaviourLibrary.DecoratorType lastTickedDecorator = BLBehaviourLibrary.DecoratorType.Unknown;
  /// <summary>
  /// One flag per leaf or priority node, true when the next tick is that node's first. A leaf
  /// passes it to TickAgent as init, turns it false while its action returns Running, and turns it
  /// true again once the action finishes or is reset.
  /// </summary>
  private bool init2 = true;
  private bool init3 = true;
  private bool init5 = true;
  private bool init6 = true;
  private bool init7 = true;
  private bool init8 = true;
  private bool init9 = true;
  private bool init10 = true;
  /// <summary>
  /// Builds the tree without an agent: there is no base.Init call and no delegate lookup here.
  /// Handlers come only from later Set*Forward calls or from the fallbacks in TickAgent.
  /// </summary>
  internal BTBehaviourLibraryC0T31() {
    Core.Init();
  }

  /// <summary>
  /// Reports the context last copied from the sender, or Unknown (as an int) after a Reset.
  /// </summary>
  public override int ActiveContext {
    get {
      return (int) this.activeContext;
    }
  }

  public override float Frequency {
    get {
      return 0f;
    }
  }

  /// <summary>
  /// Setter only. It casts the int to ActionType and stores both the enum and its int value. Leaves
  /// call it right after their dispatch, so when this tree is the sender it holds 4 after Tick5's
  /// Stop leaf runs.
  /// </summary>
  public override int LastTickedAction {
    set {
      this.lastTickedAction = (BLBehaviourLibrary.ActionType) value;
      this.lastTicked = (int) this.lastTickedAction;
    }
  }

  /// <summary>
  /// Setter only. It mirrors LastTickedAction but writes the decorator field, and both setters
  /// overwrite the same lastTicked int.
  /// </summary>
  public override int LastTickedDecorator {
    set {
      this.lastTickedDecorator = (BLBehaviourLibrary.DecoratorType) value;
      this.lastTicked = (int) this.lastTickedDecorator;
    }
  }

  /// <summary>
  /// Fixed name reported for this tree and returned by ToString.
  /// </summary>
  public override string Name {
    get {
      return "MOB.SpiderChase";
    }
  }

  public override string ToString() {
    return this.Name;
  }

  /// <summary>
  /// Exposes m_Init, the init flag from the latest TickAgent call.
  /// </summary>
  public override bool TickInit {
    get {
      return this.m_Init;
    }
  }

  public override object AssetData {
    get {
      return null;
    }
  }

  /// <summary>
  /// Entry point for one tick. It records the sender's context and the time, runs the root node
  /// Tick0 and passes its status back. While the walk animation is still playing, Tick0 returns
  /// Running and nothing is reset. Once the final Wait succeeds, Tick0 returns Success and, when
  /// this tree is its own sender, Reset clears the bookkeeping fields.
  /// </summary>
  public override Behave.Runtime.BehaveResult Tick(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
    // The context comes from the sender, which is this tree at top level or an outer tree when
    // this one runs nested.
    this.activeContext = (BLBehaviourLibrary.ContextType) sender.ActiveContext;
    this.lastTickTime = Behave.Runtime.Resources.Time;
    Behave.Runtime.BehaveResult status = this.Tick0(agent, sender, data);
    // Only the top-level tree resets itself on a finished status; when an outer tree is the
    // sender, the reset is left to it. Tick0 has already run Reset0 on every Success or Failure it
    // returns, so here Reset0 is a no-op and the call mainly clears the context and last-ticked
    // fields.
    if (status != Behave.Runtime.BehaveResult.Running &&
        sender == this) {
      this.Reset(agent, sender, data);
    }
    return status;
  }

  /// <summary>
  /// Clears the last-ticked action, decorator and context, then resets the node tree from the root.
  /// Reset0 does nothing unless a node has been ticked since the last reset, so on an idle tree
  /// only the three fields change.
  /// </summary>
  public override void Reset(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
    this.lastTickedAction = BLBehaviourLibrary.ActionType.Unknown;
    this.lastTickedDecorator = BLBehaviourLibrary.DecoratorType.Unknown;
    this.activeContext = BLBehaviourLibrary.ContextType.Unknown;
    this.Reset0(agent, sender, data);
  }

  /// <summary>
  /// Runs one action by ID through the first handler found. When init is true, an init step runs
  /// first and tries the five-argument delegate, then the sender-only delegate, then the
  /// BABehaviourLibrary_BehaviourImpl Init method. The tick step then tries the five-argument,
  /// sender-only and no-argument delegates, then the Impl Tick method. If nothing matches,
  /// including for IDs other than 1, 3, 4, 6 and 7, agent.Tick handles the call.
  /// </summary>
  public override Behave.Runtime.BehaveResult TickAgent(Behave.Runtime.IAgent agent, 
      int id, 
      bool init, 
      Behave.Runtime.Tree sender, 
      string stringParameter, 
      float floatParameter, 
      object data) {
    // activeID carries the ID for the whole dispatch and m_Init the init flag. Every return below
    // first sets activeID back to -1.
    this.activeID = id;
    this.m_Init = init;
    switch (id) {
      case 1: // StartAnimation
        // An init handler that returns Success finishes the action at once, and the tick step is
        // skipped. Any other init result is not returned; control falls through to the tick step
        // in the same call. So an init returning Running is followed directly by one tick call,
        // and that tick's result is what the leaf sees.
        if (init) {
          if (this.AIFStartAnimation != null) {
            if (this.AIFStartAnimation(
              sender, 
              stringParameter, 
              floatParameter, 
              agent, 
              data) == Behave.Runtime.BehaveResult.Success) {
              this.activeID = -1;
              return Behave.Runtime.BehaveResult.Success;
            }
          }
          else if (this.AIFSStartAnimation != null) {
            // The sender-only init shape receives no string parameter, so for ID 1 it cannot tell
            // "walk" from "attack1" or "attack2".
            if (this.AIFSStartAnimation(
              sender) == Behave.Runtime.BehaveResult.Success) {
              this.activeID = -1;
              return Behave.Runtime.BehaveResult.Success;
            }
          }
          else if (agent is BABehaviourLibrary_BehaviourImpl) {
            // The Impl type is tried only when neither init delegate is registered, so a
            // registered delegate wins even when the agent also has the method.
            if ((agent as BABehaviourLibrary_BehaviourImpl).InitStartAnimationAction(
              sender, 
              stringParameter, 
              floatParameter, 
              agent, 
              data) == Behave.Runtime.BehaveResult.Success) {
              this.activeID = -1;
              return Behave.Runtime.BehaveResult.Success;
            }
          }
        }
        // Tick step. The setters leave at most one of the three tick delegates non-null, so at
        // most one of these branches can match. The Impl type check runs only when all three are
        // null.
        if (this.ATFStartAnimation != null) {
          Behave.Runtime.BehaveResult __st = this.ATFStartAnimation(
            sender,
            stringParameter, 
            floatParameter,
            agent, 
            data);
          this.activeID = -1;
          return __st;
        }
        else if (this.ATFSStartAnimation != null) {
          Behave.Runtime.BehaveResult __st = this.ATFSStartAnimation(
            sender);
          this.activeID = -1;
          return __st;
        }
        else if (this.ATFPStartAnimation != null) {
          // The no-argument shape gets no sender, parameters or data. ReflectForwards builds it
          // from a BehaveResult property getter, so a string such as "walk" never reaches it.
          Behave.Runtime.BehaveResult __st = this.ATFPStartAnimation();
          this.activeID = -1;
          return __st;
        }
        else if (agent is BABehaviourLibrary_BehaviourImpl) {
          Behave.Runtime.BehaveResult __st = (agent as BABehaviourLibrary_BehaviourImpl).TickStartAnimationAction(
            sender, 
            stringParameter, 
            floatParameter, 
            agent, 
            data);
          this.activeID = -1;
          return __st;
        }
        // Reached only when no tick handler matched for this ID; the agent.Tick call after the
        // switch takes over.
        break;
      // Wait, ID 3, is ticked by Tick7 with an empty string and 0.1f. Its branches follow the same
      // order as StartAnimation.
      case 3: // Wait
        if (init) {
          if (this.AIFWait != null) {
            if (this.AIFWait(
              sender, 
              stringParameter, 
              floatParameter, 
              agent, 
              data) == Behave.Runtime.BehaveResult.Success) {
              this.activeID = -1;
              return Behave.Runtime.BehaveResult.Success;
            }
          }
          else if (this.AIFSWait != null) {
            if (this.AIFSWait(
              sender) == Behave.Runtime.BehaveResult.Success) {
              this.activeID = -1;
              return Behave.Runtime.BehaveResult.Success;
            }
          }
          else if (agent is BABehaviourLibrary_BehaviourImpl) {
            if ((agent as BABehaviourLibrary_BehaviourImpl).InitWaitAction(
              sender, 
              stringParameter, 
              floatParameter, 
              agent, 
              data) == Behave.Runtime.BehaveResult.Success) {
              this.activeID = -1;
              return Behave.Runtime.BehaveResult.Success;
            }
          }
        }
        if (this.ATFWait != null) {
          Behave.Runtime.BehaveResult __st = this.ATFWait(
            sender,
            stringParameter, 
            floatParameter,
            agent, 
            data);
          this.activeID = -1;
          return __st;
        }
        else if (this.ATFSWait != null) {
          Behave.Runtime.BehaveResult __st = this.ATFSWait(
            sender);
          this.activeID = -1;
          return __st;
        }
        else if (this.ATFPWait != null) {
          Behave.Runtime.BehaveResult __st = this.ATFPWait();
          this.activeID = -1;
          return __st;
        }
        else if (agent is BABehaviourLibrary_BehaviourImpl) {
          Behave.Runtime.BehaveResult __st = (agent as BABehaviourLibrary_BehaviourImpl).TickWaitAction(
            sender, 
            stringParameter, 
            floatParameter, 
            agent, 
            data);
          this.activeID = -1;
          return __st;
        }
        break;
      // Stop, ID 4, is ticked by Tick5 with an empty string and 0f. A Failure here ends the whole
      // attack sequence in Tick4.
      case 4: // Stop
        if (init) {
          if (this.AIFStop != null) {
            if (this.AIFStop(
              sender, 
              stringParameter, 
              floatParameter, 
              agent, 
              data) == Behave.Runtime.BehaveResult.Success) {
              this.activeID = -1;
              return Behave.Runtime.BehaveResult.Success;
            }
          }
          else if (this.AIFSStop != null) {
            if (this.AIFSStop(
              sender) == Behave.Runtime.BehaveResult.Success) {
              this.activeID = -1;
              return Behave.Runtime.BehaveResult.Success;
            }
          }
          else if (agent is BABehaviourLibrary_BehaviourImpl) {
            if ((agent as BABehaviourLibrary_BehaviourImpl).InitStopAction(
              sender, 
              stringParameter, 
              floatParameter, 
              agent, 
              data) == Behave.Runtime.BehaveResult.Success) {
              this.activeID = -1;
              return Behave.Runtime.BehaveResult.Success;
            }
          }
        }
        if (this.ATFStop != null) {
          Behave.Runtime.BehaveResult __st = this.ATFStop(
            sender,
            stringParameter, 
            floatParameter,
            agent, 
            data);
          this.activeID = -1;
          return __st;
        }
        else if (this.ATFSStop != null) {
          Behave.Runtime.BehaveResult __st = this.ATFSStop(
            sender);
          this.activeID = -1;
          return __st;
        }
        else if (this.ATFPStop != null) {
          Behave.Runtime.BehaveResult __st = this.ATFPStop();
          this.activeID = -1;
          return __st;
        }
        else if (agent is BABehaviourLibrary_BehaviourImpl) {
          Behave.Runtime.BehaveResult __st = (agent as BABehaviourLibrary_BehaviourImpl).TickStopAction(
            sender, 
            stringParameter, 
            floatParameter, 
            agent, 
            data);
          this.activeID = -1;
          return __st;
        }
        break;
      // SeekPlayer, ID 6, is ticked by Tick3 with an empty string and 3f as the float parameter.
      case 6: // SeekPlayer
        if (init) {
          if (this.AIFSeekPlayer != null) {
            if (this.AIFSeekPlayer(
              sender, 
              stringParameter, 
              floatParameter, 
              agent, 
              data) == Behave.Runtime.BehaveResult.Success) {
              this.activeID = -1;
              return Behave.Runtime.BehaveResult.Success;
            }
          }
          else if (this.AIFSSeekPlayer != null) {
            if (this.AIFSSeekPlayer(
              sender) == Behave.Runtime.BehaveResult.Success) {
              this.activeID = -1;
              return Behave.Runtime.BehaveResult.Success;
            }
          }
          else if (agent is BABehaviourLibrary_BehaviourImpl) {
            if ((agent as BABehaviourLibrary_BehaviourImpl).InitSeekPlayerAction(
              sender, 
              stringParameter, 
              floatParameter, 
              agent, 
              data) == Behave.Runtime.BehaveResult.Success) {
              this.activeID = -1;
              return Behave.Runtime.BehaveResult.Success;
            }
          }
        }
        if (this.ATFSeekPlayer != null) {
          Behave.Runtime.BehaveResult __st = this.ATFSeekPlayer(
            sender,
            stringParameter, 
            floatParameter,
            agent, 
            data);
          this.activeID = -1;
          return __st;
        }
        else if (this.ATFSSeekPlayer != null) {
          Behave.Runtime.BehaveResult __st = this.ATFSSeekPlayer(
            sender);
          this.activeID = -1;
          return __st;
        }
        else if (this.ATFPSeekPlayer != null) {
          Behave.Runtime.BehaveResult __st = this.ATFPSeekPlayer();
          this.activeID = -1;
          return __st;
        }
        else if (agent is BABehaviourLibrary_BehaviourImpl) {
          Behave.Runtime.BehaveResult __st = (agent as BABehaviourLibrary_BehaviourImpl).TickSeekPlayerAction(
            sender, 
            stringParameter, 
            floatParameter, 
            agent, 
            data);
          this.activeID = -1;
          return __st;
        }
        break;
      // Attack, ID 7, is ticked by Tick6 with an empty string and 0f.
      case 7: // Attack
        if (init) {
          if (this.AIFAttack != null) {
            if (this.AIFAttack(
              sender, 
              stringParameter, 
              floatParameter, 
              agent, 
              data) == Behave.Runtime.BehaveResult.Success) {
              this.activeID = -1;
              return Behave.Runtime.BehaveResult.Success;
            }
          }
          else if (this.AIFSAttack != null) {
            if (this.AIFSAttack(
              sender) == Behave.Runtime.BehaveResult.Success) {
              this.activeID = -1;
              return Behave.Runtime.BehaveResult.Success;
            }
          }
          else if (agent is BABehaviourLibrary_BehaviourImpl) {
            if ((agent as BABehaviourLibrary_BehaviourImpl).InitAttackAction(
              sender, 
              stringParameter, 
              floatParameter, 
              agent, 
              data) == Behave.Runtime.BehaveResult.Success) {
              this.activeID = -1;
              return Behave.Runtime.BehaveResult.Success;
            }
          }
        }
        if (this.ATFAttack != null) {
          Behave.Runtime.BehaveResult __st = this.ATFAttack(
            sender,
            stringParameter, 
            floatParameter,
            agent, 
            data);
          this.activeID = -1;
          return __st;
        }
        else if (this.ATFSAttack != null) {
          Behave.Runtime.BehaveResult __st = this.ATFSAttack(
            sender);
          this.activeID = -1;
          return __st;
        }
        else if (this.ATFPAttack != null) {
          Behave.Runtime.BehaveResult __st = this.ATFPAttack();
          this.activeID = -1;
          return __st;
        }
        else if (agent is BABehaviourLibrary_BehaviourImpl) {
          Behave.Runtime.BehaveResult __st = (agent as BABehaviourLibrary_BehaviourImpl).TickAttackAction(
            sender, 
            stringParameter, 
            floatParameter, 
            agent, 
            data);
          this.activeID = -1;
          return __st;
        }
        break;
    }
    // Fallback for IDs without a case and for listed IDs with no handler. The agent's own Tick
    // receives only the sender and the init flag, not the string or float parameter.
    Behave.Runtime.BehaveResult status = agent.Tick(sender, init);
    this.activeID = -1;
    return status;
  }

  /// <summary>
  /// Resets one action by ID. A registered reset delegate is tried in the order five-argument,
  /// sender-only, then BehaveResult-taking, and the method returns right after calling it. Without
  /// a delegate, a BABehaviourLibrary_BehaviourImpl agent gets its Reset method, and
  /// agent.Reset(sender) then runs as well.
  /// </summary>
  public override void ResetAgent(Behave.Runtime.IAgent agent, 
      int id, 
      Behave.Runtime.Tree sender, 
      string stringParameter, 
      float floatParameter, 
      object data) {
    // Set for the duration of the reset, just as in TickAgent, and cleared before each return.
    this.activeID = id;
    switch (id) {
      case 1: // StartAnimation
        if (this.ARFStartAnimation != null) {
          this.ARFStartAnimation(
            sender,
            stringParameter, 
            floatParameter,
            agent, 
            data);
          this.activeID = -1;
          return;
        }
        else if (this.ARFSStartAnimation != null) {
          this.ARFSStartAnimation(
            sender);
          this.activeID = -1;
          return;
        }
        else if (this.ARFPStartAnimation != null) {
          // The BehaveResult-taking shape is handed Failure on every reset. When ReflectForwards
          // built it from a property setter, the property is assigned Failure.
          this.ARFPStartAnimation(Behave.Runtime.BehaveResult.Failure);
          this.activeID = -1;
          return;
        }
        else if (agent is BABehaviourLibrary_BehaviourImpl) {
          (agent as BABehaviourLibrary_BehaviourImpl).ResetStartAnimationAction(
            sender, 
            stringParameter, 
            floatParameter, 
            agent, 
            data);
        }
        // Unlike the delegate branches, the Impl branch does not return, so execution also reaches
        // agent.Reset below.
        break;
      // Wait reset, reached from Reset7 with the same empty string and 0.1f used when ticking.
      case 3: // Wait
        if (this.ARFWait != null) {
          this.ARFWait(
            sender,
            stringParameter, 
            floatParameter,
            agent, 
            data);
          this.activeID = -1;
          return;
        }
        else if (this.ARFSWait != null) {
          this.ARFSWait(
            sender);
          this.activeID = -1;
          return;
        }
        else if (this.ARFPWait != null) {
          this.ARFPWait(Behave.Runtime.BehaveResult.Failure);
          this.activeID = -1;
          return;
        }
        else if (agent is BABehaviourLibrary_BehaviourImpl) {
          (agent as BABehaviourLibrary_BehaviourImpl).ResetWaitAction(
            sender, 
            stringParameter, 
            floatParameter, 
            agent, 
            data);
        }
        break;
      // Stop reset, reached from Reset5 with an empty string and 0f.
      case 4: // Stop
        if (this.ARFStop != null) {
          this.ARFStop(
            sender,
            stringParameter, 
            floatParameter,
            agent, 
            data);
          this.activeID = -1;
          return;
        }
        else if (this.ARFSStop != null) {
          this.ARFSStop(
            sender);
          this.activeID = -1;
          return;
        }
        else if (this.ARFPStop != null) {
          this.ARFPStop(Behave.Runtime.BehaveResult.Failure);
          this.activeID = -1;
          return;
        }
        else if (agent is BABehaviourLibrary_BehaviourImpl) {
          (agent as BABehaviourLibrary_BehaviourImpl).ResetStopAction(
            sender, 
            stringParameter, 
            floatParameter, 
            agent, 
            data);
        }
        break;
      // SeekPlayer reset, reached from Reset3 with 3f as the float parameter.
      case 6: // SeekPlayer
        if (this.ARFSeekPlayer != null) {
          this.ARFSeekPlayer(
            sender,
            stringParameter, 
            floatParameter,
            agent, 
            data);
          this.activeID = -1;
          return;
        }
        else if (this.ARFSSeekPlayer != null) {
          this.ARFSSeekPlayer(
            sender);
          this.activeID = -1;
          return;
        }
        else if (this.ARFPSeekPlayer != null) {
          this.ARFPSeekPlayer(Behave.Runtime.BehaveResult.Failure);
          this.activeID = -1;
          return;
        }
        else if (agent is BABehaviourLibrary_BehaviourImpl) {
          (agent as BABehaviourLibrary_BehaviourImpl).ResetSeekPlayerAction(
            sender, 
            stringParameter, 
            floatParameter, 
            agent, 
            data);
        }
        break;
      // Attack reset, reached from Reset6.
      case 7: // Attack
        if (this.ARFAttack != null) {
          this.ARFAttack(
            sender,
            stringParameter, 
            floatParameter,
            agent, 
            data);
          this.activeID = -1;
          return;
        }
        else if (this.ARFSAttack != null) {
          this.ARFSAttack(
            sender);
          this.activeID = -1;
          return;
        }
        else if (this.ARFPAttack != null) {
          this.ARFPAttack(Behave.Runtime.BehaveResult.Failure);
          this.activeID = -1;
          return;
        }
        else if (agent is BABehaviourLibrary_BehaviourImpl) {
          (agent as BABehaviourLibrary_BehaviourImpl).ResetAttackAction(
            sender, 
            stringParameter, 
            floatParameter, 
            agent, 
            data);
        }
        break;
    }
    // Runs for IDs without a case, when no handler matched, and after any Impl reset. The agent
    // sees only the sender.
    agent.Reset(sender);
    this.activeID = -1;
  }

  /// <summary>
  /// Registers or clears the five-argument init delegate for one action. A non-null delegate also
  /// clears the sender-only init slot for the same ID, so TickAgent never sees two init handlers;
  /// null clears only this slot. For example, SetInitForward(3, f) followed by SetInitForward(3,
  /// (TickForwardShort) g) leaves only g for Wait.
  /// </summary>
  public override void SetInitForward(int id, TickForward init) {
    switch (id) {
      case 1: // StartAnimation
        this.AIFStartAnimation = init;
        if (init != null) this.AIFSStartAnimation = null;
        break;
      case 3: // Wait
        this.AIFWait = init;
        if (init != null) this.AIFSWait = null;
        break;
      case 4: // Stop
        this.AIFStop = init;
        if (init != null) this.AIFSStop = null;
        break;
      case 6: // SeekPlayer
        this.AIFSeekPlayer = init;
        if (init != null) this.AIFSSeekPlayer = null;
        break;
      case 7: // Attack
        this.AIFAttack = init;
        if (init != null) this.AIFSAttack = null;
        break;
      // IDs other than 1, 3, 4, 6 and 7 are logged with what BLBehaviourLibrary reports about them
      // and otherwise ignored; no slot changes.
      default:
        Resources.LogError("Unable to register init forward for ID " + id + " - IsAction: " + BLBehaviourLibrary.IsAction(id) + ", IsDecorator: " + BLBehaviourLibrary.IsDecorator(id) + ".");
        break;
    }
  }

  /// <summary>
  /// Same rule as the init setter, spread over three tick shapes: a non-null five-argument tick
  /// clears the sender-only and no-argument tick slots for that ID.
  /// </summary>
  public override void SetTickForward(int id, TickForward tick) {
    switch (id) {
      case 1: // StartAnimation
        this.ATFStartAnimation = tick;
        if (tick != null) this.ATFSStartAnimation = null;
        if (tick != null) this.ATFPStartAnimation = null;
        break;
      case 3: // Wait
        this.ATFWait = tick;
        if (tick != null) this.ATFSWait = null;
        if (tick != null) this.ATFPWait = null;
        break;
      case 4: // Stop
        this.ATFStop = tick;
        if (tick != null) this.ATFSStop = null;
        if (tick != null) this.ATFPStop = null;
        break;
      case 6: // SeekPlayer
        this.ATFSeekPlayer = tick;
        if (tick != null) this.ATFSSeekPlayer = null;
        if (tick != null) this.ATFPSeekPlayer = null;
        break;
      case 7: // Attack
        this.ATFAttack = tick;
        if (tick != null) this.ATFSAttack = null;
        if (tick != null) this.ATFPAttack = null;
        break;
      default:
        Resources.LogError("Unable to register tick forward for ID " + id + " - IsAction: " + BLBehaviourLibrary.IsAction(id) + ", IsDecorator: " + BLBehaviourLibrary.IsDecorator(id) + ".");
        break;
    }
  }

  /// <summary>
  /// Reset counterpart: a non-null five-argument reset clears the sender-only and
  /// BehaveResult-taking reset slots for the ID.
  /// </summary>
  public override void SetResetForward(int id, ResetForward reset) {
    switch (id) {
      case 1: // StartAnimation
        this.ARFStartAnimation = reset;
        if (reset != null) this.ARFSStartAnimation = null;
        if (reset != null) this.ARFPStartAnimation = null;
        break;
      case 3: // Wait
        this.ARFWait = reset;
        if (reset != null) this.ARFSWait = null;
        if (reset != null) this.ARFPWait = null;
        break;
      case 4: // Stop
        this.ARFStop = reset;
        if (reset != null) this.ARFSStop = null;
        if (reset != null) this.ARFPStop = null;
        break;
      case 6: // SeekPlayer
        this.ARFSeekPlayer = reset;
        if (reset != null) this.ARFSSeekPlayer = null;
        if (reset != null) this.ARFPSeekPlayer = null;
        break;
      case 7: // Attack
        this.ARFAttack = reset;
        if (reset != null) this.ARFSAttack = null;
        if (reset != null) this.ARFPAttack = null;
        break;
      default:
        Resources.LogError("Unable to register reset forward for ID " + id + " - IsAction: " + BLBehaviourLibrary.IsAction(id) + ", IsDecorator: " + BLBehaviourLibrary.IsDecorator(id) + ".");
        break;
    }
  }

  /// <summary>
  /// Sender-only init shape. A non-null value clears the five-argument init slot, mirroring the
  /// overload above.
  /// </summary>
  public override void SetInitForward(int id, TickForwardShort init) {
    switch (id) {
      case 1: // StartAnimation
        this.AIFSStartAnimation = init;
        if (init != null) this.AIFStartAnimation = null;
        break;
      case 3: // Wait
        this.AIFSWait = init;
        if (init != null) this.AIFWait = null;
        break;
      case 4: // Stop
        this.AIFSStop = init;
        if (init != null) this.AIFStop = null;
        break;
      case 6: // SeekPlayer
        this.AIFSSeekPlayer = init;
        if (init != null) this.AIFSeekPlayer = null;
        break;
      case 7: // Attack
        this.AIFSAttack = init;
        if (init != null) this.AIFAttack = null;
        break;
      default:
        Resources.LogError("Unable to register init forward for ID " + id + " - IsAction: " + BLBehaviourLibrary.IsAction(id) + ", IsDecorator: " + BLBehaviourLibrary.IsDecorator(id) + ".");
        break;
    }
  }

  /// <summary>
  /// Sender-only tick shape. A non-null value clears the five-argument and no-argument tick slots.
  /// </summary>
  public override void SetTickForward(int id, TickForwardShort tick) {
    switch (id) {
      case 1: // StartAnimation
        this.ATFSStartAnimation = tick;
        if (tick != null) this.ATFStartAnimation = null;
        if (tick != null) this.ATFPStartAnimation = null;
        break;
      case 3: // Wait
        this.ATFSWait = tick;
        if (tick != null) this.ATFWait = null;
        if (tick != null) this.ATFPWait = null;
        break;
      case 4: // Stop
        this.ATFSStop = tick;
        if (tick != null) this.ATFStop = null;
        if (tick != null) this.ATFPStop = null;
        break;
      case 6: // SeekPlayer
        this.ATFSSeekPlayer = tick;
        if (tick != null) this.ATFSeekPlayer = null;
        if (tick != null) this.ATFPSeekPlayer = null;
        break;
      case 7: // Attack
        this.ATFSAttack = tick;
        if (tick != null) this.ATFAttack = null;
        if (tick != null) this.ATFPAttack = null;
        break;
      default:
        Resources.LogError("Unable to register tick forward for ID " + id + " - IsAction: " + BLBehaviourLibrary.IsAction(id) + ", IsDecorator: " + BLBehaviourLibrary.IsDecorator(id) + ".");
        break;
    }
  }

  /// <summary>
  /// Sender-only reset shape. A non-null value clears the other two reset slots for the ID.
  /// </summary>
  public override void SetResetForward(int id, ResetForwardShort reset) {
    switch (id) {
      case 1: // StartAnimation
        this.ARFSStartAnimation = reset;
        if (reset != null) this.ARFStartAnimation = null;
        if (reset != null) this.ARFPStartAnimation = null;
        break;
      case 3: // Wait
        this.ARFSWait = reset;
        if (reset != null) this.ARFWait = null;
        if (reset != null) this.ARFPWait = null;
        break;
      case 4: // Stop
        this.ARFSStop = reset;
        if (reset != null) this.ARFStop = null;
        if (reset != null) this.ARFPStop = null;
        break;
      case 6: // SeekPlayer
        this.ARFSSeekPlayer = reset;
        if (reset != null) this.ARFSeekPlayer = null;
        if (reset != null) this.ARFPSeekPlayer = null;
        break;
      case 7: // Attack
        this.ARFSAttack = reset;
        if (reset != null) this.ARFAttack = null;
        if (reset != null) this.ARFPAttack = null;
        break;
      default:
        Resources.LogError("Unable to register reset forward for ID " + id + " - IsAction: " + BLBehaviourLibrary.IsAction(id) + ", IsDecorator: " + BLBehaviourLibrary.IsDecorator(id) + ".");
        break;
    }
  }

  /// <summary>
  /// No-argument tick shape, the one ReflectForwards builds from a property getter. A non-null
  /// value clears the other two tick slots.
  /// </summary>
  public override void SetTickForward(int id, TickForwardProperty tick) {
    switch (id) {
      case 1: // StartAnimation
        this.ATFPStartAnimation = tick;
        if (tick != null) this.ATFStartAnimation = null;
        if (tick != null) this.ATFSStartAnimation = null;
        break;
      case 3: // Wait
        this.ATFPWait = tick;
        if (tick != null) this.ATFWait = null;
        if (tick != null) this.ATFSWait = null;
        break;
      case 4: // Stop
        this.ATFPStop = tick;
        if (tick != null) this.ATFStop = null;
        if (tick != null) this.ATFSStop = null;
        break;
      case 6: // SeekPlayer
        this.ATFPSeekPlayer = tick;
        if (tick != null) this.ATFSeekPlayer = null;
        if (tick != null) this.ATFSSeekPlayer = null;
        break;
      case 7: // Attack
        this.ATFPAttack = tick;
        if (tick != null) this.ATFAttack = null;
        if (tick != null) this.ATFSAttack = null;
        break;
      default:
        Resources.LogError("Unable to register tick forward for ID " + id + " - IsAction: " + BLBehaviourLibrary.IsAction(id) + ", IsDecorator: " + BLBehaviourLibrary.IsDecorator(id) + ".");
        break;
    }
  }

  /// <summary>
  /// BehaveResult-taking reset shape, which ReflectForwards builds from a property setter. A
  /// non-null value clears the other two reset slots.
  /// </summary>
  public override void SetResetForward(int id, ResetForwardProperty reset) {
    switch (id) {
      case 1: // StartAnimation
        this.ARFPStartAnimation = reset;
        if (reset != null) this.ARFStartAnimation = null;
        if (reset != null) this.ARFSStartAnimation = null;
        break;
      case 3: // Wait
        this.ARFPWait = reset;
        if (reset != null) this.ARFWait = null;
        if (reset != null) this.ARFSWait = null;
        break;
      case 4: // Stop
        this.ARFPStop = reset;
        if (reset != null) this.ARFStop = null;
        if (reset != null) this.ARFSStop = null;
        break;
      case 6: // SeekPlayer
        this.ARFPSeekPlayer = reset;
        if (reset != null) this.ARFSeekPlayer = null;
        if (reset != null) this.ARFSSeekPlayer = null;
        break;
      case 7: // Attack
        this.ARFPAttack = reset;
        if (reset != null) this.ARFAttack = null;
        if (reset != null) this.ARFSAttack = null;
        break;
      default:
        Resources.LogError("Unable to register reset forward for ID " + id + " - IsAction: " + BLBehaviourLibrary.IsAction(id) + ", IsDecorator: " + BLBehaviourLibrary.IsDecorator(id) + ".");
        break;
    }
  }

  /// <summary>
  /// Looks up handlers on the target's runtime type for each of the five actions and registers them
  /// as delegates bound to the target. For each phase it prefers a public instance method with the
  /// five-argument signature, then one taking only a Tree; tick and reset can finally come from a
  /// BehaveResult property. Init and tick methods must return BehaveResult and reset methods void,
  /// or they are ignored. An action phase with no match keeps whatever delegate was registered
  /// before.
  /// </summary>
  public override void ReflectForwards(object target) {
    // A null target registers nothing. Unless delegates were set earlier, TickAgent and ResetAgent
    // then use the Impl type check and the agent's own methods.
    if (target != null) {
      // Uses the runtime type, so methods declared on a subclass of the agent are found. Public
      // and Instance binding also matches inherited public instance methods.
      System.Type type = target.GetType();
      System.Reflection.MethodInfo init;
      System.Reflection.MethodInfo tick;
      System.Reflection.MethodInfo reset;
      // These five flags record which shape each member found has and pick the delegate type
      // created below. They are cleared again before the next action.
      bool shortInit = false;
      bool shortTick = false;
      bool shortReset = false;
      bool propertyTick = false;
      bool propertyReset = false;
      // Find StartAnimationAction method
      init = type.GetMethod(
        "InitStartAnimationAction", 
        System.Reflection.BindingFlags.FlattenHierarchy | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public,
        null,
        new System.Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, 
        null);
      // A method with the right name and parameters but a different return type is discarded here
      // and treated as missing, which lets the sender-only lookup below try.
      if (init != null) {
        if (init.ReturnType != typeof(Behave.Runtime.BehaveResult)) {
          init = null;
        }
      }
      // Find TickStartAnimationAction method
      tick = type.GetMethod(
        "TickStartAnimationAction", 
        System.Reflection.BindingFlags.FlattenHierarchy | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public,
        null,
        new System.Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, 
        null);
      if (tick != null) {
        if (tick.ReturnType != typeof(Behave.Runtime.BehaveResult)) {
          tick = null;
        }
      }
      // Find ResetStartAnimationAction method
      reset = type.GetMethod(
        "ResetStartAnimationAction", 
        System.Reflection.BindingFlags.FlattenHierarchy | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public,
        null,
        new System.Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, 
        null);
      // Reset handlers must return void, so a BehaveResult-returning reset method with this
      // signature is dropped.
      if (reset != null) {
        if (reset.ReturnType != typeof(void)) {
          reset = null;
        }
      }
      // Second choice for init: a method taking only a Tree. shortInit then selects the
      // TickForwardShort delegate type.
      if (init == null) {
        init = type.GetMethod(
          "InitStartAnimationAction", 
          System.Reflection.BindingFlags.FlattenHierarchy | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public,
          null,
          new System.Type[] { typeof(Behave.Runtime.Tree) }, 
          null);
        if (init != null) {
          if (init.ReturnType != typeof(Behave.Runtime.BehaveResult)) {
            init = null;
          }
        }
        shortInit = init != null;
      }
      if (tick == null) {
        tick = type.GetMethod(
          "TickStartAnimationAction", 
          System.Reflection.BindingFlags.FlattenHierarchy | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public,
          null,
          new System.Type[] { typeof(Behave.Runtime.Tree) }, 
          null);
        if (tick != null) {
          if (tick.ReturnType != typeof(Behave.Runtime.BehaveResult)) {
            tick = null;
          }
        }
        shortTick = tick != null;
      }
      if (reset == null) {
        reset = type.GetMethod(
          "ResetStartAnimationAction", 
          System.Reflection.BindingFlags.FlattenHierarchy | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public,
          null,
          new System.Type[] { typeof(Behave.Runtime.Tree) }, 
          null);
        if (reset != null) {
          if (reset.ReturnType != typeof(void)) {
            reset = null;
          }
        }
        shortReset = reset != null;
      }
      // Last choice for tick and reset: a public instance property named after the action, of type
      // BehaveResult, with no index parameters. Its getter becomes the tick handler and its setter
      // the reset handler, each only if no method was found for that phase. Init never comes from
      // the property.
      System.Reflection.PropertyInfo property = type.GetProperty(
          "StartAnimationAction",
          System.Reflection.BindingFlags.FlattenHierarchy | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public,
          null,
          typeof(Behave.Runtime.BehaveResult),
          new System.Type[] { },
          null);
      if (property != null) {
        if (tick == null) {
          tick = property.GetGetMethod();
          propertyTick = true;
        }
        if (reset == null) {
          // For a property with no public setter, GetSetMethod returns null. Reset then stays null
          // and no reset delegate is registered, even though propertyReset is set.
          reset = property.GetSetMethod();
          propertyReset = true;
        }
      }
      // Registration uses ID 1 for StartAnimation, and the delegate type follows the flags. For
      // example, a TickStartAnimationAction(Tree) method with no five-argument overload sets
      // shortTick, so a TickForwardShort is registered, which also clears the other two tick slots
      // for ID 1.
      if (init != null) {
        if (shortInit) {
          this.SetInitForward(1, (Behave.Runtime.TickForwardShort) System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, init));
        } 
        else {
          this.SetInitForward(1, (Behave.Runtime.TickForward) System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, init));
        }
      }
      if (tick != null) {
        // propertyTick is checked before shortTick, and the two cannot both be true. The property
        // is consulted only when tick is still null after the sender-only lookup, which also
        // leaves shortTick false.
        if (propertyTick) {
          this.SetTickForward(1, (Behave.Runtime.TickForwardProperty) System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardProperty), target, tick));
        }
        else if (shortTick) {
          this.SetTickForward(1, (Behave.Runtime.TickForwardShort) System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, tick));
        }
        else {
          this.SetTickForward(1, (Behave.Runtime.TickForward) System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, tick));
        }
      }
      if (reset != null) {
        if (propertyReset) {
          this.SetResetForward(1, (Behave.Runtime.ResetForwardProperty) System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardProperty), target, reset));
        }
        else if (shortReset) {
          this.SetResetForward(1, (Behave.Runtime.ResetForwardShort) System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardShort), target, reset));
        }
        else {
          this.SetResetForward(1, (Behave.Runtime.ResetForward) System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForward), target, reset));
        }
      }
      // The shape flags are cleared before the next action. Without this, a sender-only or
      // property match for StartAnimation would make a five-argument Wait handler be wrapped in
      // the wrong delegate type, because the flags are assigned only inside the fallback branches.
      shortInit = false;
      shortTick = false;
      shortReset = false;
      propertyTick = false;
      propertyReset = false;
      // Find WaitAction method
      init = type.GetMethod(
        "InitWaitAction", 
        System.Reflection.BindingFlags.FlattenHierarchy | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public,
        null,
        new System.Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, 
        null);
      if (init != null) {
        if (init.ReturnType != typeof(Behave.Runtime.BehaveResult)) {
          init = null;
        }
      }
      // Find TickWaitAction method
      tick = type.GetMethod(
        "TickWaitAction", 
        System.Reflection.BindingFlags.FlattenHierarchy | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public,
        null,
        new System.Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, 
        null);
      if (tick != null) {
        if (tick.ReturnType != typeof(Behave.Runtime.BehaveResult)) {
          tick = null;
        }
      }
      // Find ResetWaitAction method
      reset = type.GetMethod(
        "ResetWaitAction", 
        System.Reflection.BindingFlags.FlattenHierarchy | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public,
        null,
        new System.Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, 
        null);
      if (reset != null) {
        if (reset.ReturnType != typeof(void)) {
          reset = null;
        }
      }
      if (init == null) {
        init = type.GetMethod(
          "InitWaitAction", 
          System.Reflection.BindingFlags.FlattenHierarchy | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public,
          null,
          new System.Type[] { typeof(Behave.Runtime.Tree) }, 
          null);
        if (init != null) {
          if (init.ReturnType != typeof(Behave.Runtime.BehaveResult)) {
            init = null;
          }
        }
        shortInit = init != null;
      }
      if (tick == null) {
        tick = type.GetMethod(
          "TickWaitAction", 
          System.Reflection.BindingFlags.FlattenHierarchy | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public,
          null,
          new System.Type[] { typeof(Behave.Runtime.Tree) }, 
          null);
        if (tick != null) {
          if (tick.ReturnType != typeof(Behave.Runtime.BehaveResult)) {
            tick = null;
          }
        }
        shortTick = tick != null;
      }
      if (reset == null) {
        reset = type.GetMethod(
          "ResetWaitAction", 
          System.Reflection.BindingFlags.FlattenHierarchy | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public,
          null,
          new System.Type[] { typeof(Behave.Runtime.Tree) }, 
          null);
        if (reset != null) {
          if (reset.ReturnType != typeof(void)) {
            reset = null;
          }
        }
        shortReset = reset != null;
      }
      // Property fallback for Wait, feeding the ID 3 registrations below.
      property = type.GetProperty(
          "WaitAction",
          System.Reflection.BindingFlags.FlattenHierarchy | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public,
          null,
          typeof(Behave.Runtime.BehaveResult),
          new System.Type[] { },
          null);
      if (property != null) {
        if (tick == null) {
          tick = property.GetGetMethod();
          propertyTick = true;
        }
        if (reset == null) {
          reset = property.GetSetMethod();
          propertyReset = true;
        }
      }
      // Wait handlers register under ID 3, matching the case in TickAgent and ResetAgent. An ID
      // the setters do not handle would only reach their LogError branch.
      if (init != null) {
        if (shortInit) {
          this.SetInitForward(3, (Behave.Runtime.TickForwardShort) System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, init));
        } 
        else {
          this.SetInitForward(3, (Behave.Runtime.TickForward) System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, init));
        }
      }
      if (tick != null) {
        if (propertyTick) {
          this.SetTickForward(3, (Behave.Runtime.TickForwardProperty) System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardProperty), target, tick));
        }
        else if (shortTick) {
          this.SetTickForward(3, (Behave.Runtime.TickForwardShort) System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, tick));
        }
        else {
          this.SetTickForward(3, (Behave.Runtime.TickForward) System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, tick));
        }
      }
      if (reset != null) {
        if (propertyReset) {
          this.SetResetForward(3, (Behave.Runtime.ResetForwardProperty) System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardProperty), target, reset));
        }
        else if (shortReset) {
          this.SetResetForward(3, (Behave.Runtime.ResetForwardShort) System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardShort), target, reset));
        }
        else {
          this.SetResetForward(3, (Behave.Runtime.ResetForward) System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForward), target, reset));
        }
      }
      // Cleared again before the Stop lookups, for the same reason as after StartAnimation.
      shortInit = false;
      shortTick = false;
      shortReset = false;
      propertyTick = false;
      propertyReset = false;
      // Find StopAction method
      init = type.GetMethod(
        "InitStopAction", 
        System.Reflection.BindingFlags.FlattenHierarchy | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public,
        null,
        new System.Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, 
        null);
      if (init != null) {
        if (init.ReturnType != typeof(Behave.Runtime.BehaveResult)) {
          init = null;
        }
      }
      // Find TickStopAction method
      tick = type.GetMethod(
        "TickStopAction", 
        System.Reflection.BindingFlags.FlattenHierarchy | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public,
        null,
        new System.Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, 
        null);
      if (tick != null) {
        if (tick.ReturnType != typeof(Behave.Runtime.BehaveResult)) {
          tick = null;
        }
      }
      // Find ResetStopAction method
      reset = type.GetMethod(
        "ResetStopAction", 
        System.Reflection.BindingFlags.FlattenHierarchy | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public,
        null,
        new System.Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, 
        null);
      if (reset != null) {
        if (reset.ReturnType != typeof(void)) {
          reset = null;
        }
      }
      if (init == null) {
        init = type.GetMethod(
          "InitStopAction", 
          System.Reflection.BindingFlags.FlattenHierarchy | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public,
          null,
          new System.Type[] { typeof(Behave.Runtime.Tree) }, 
          null);
        if (init != null) {
          if (init.ReturnType != typeof(Behave.Runtime.BehaveResult)) {
            init = null;
          }
        }
        shortInit = init != null;
      }
      if (tick == null) {
        tick = type.GetMethod(
          "TickStopAction", 
          System.Reflection.BindingFlags.FlattenHierarchy | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public,
          null,
          new System.Type[] { typeof(Behave.Runtime.Tree) }, 
          null);
        if (tick != null) {
          if (tick.ReturnType != typeof(Behave.Runtime.BehaveResult)) {
            tick = null;
          }
        }
        shortTick = tick != null;
      }
      if (reset == null) {
        reset = type.GetMethod(
          "ResetStopAction", 
          System.Reflection.BindingFlags.FlattenHierarchy | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public,
          null,
          new System.Type[] { typeof(Behave.Runtime.Tree) }, 
          null);
        if (reset != null) {
          if (reset.ReturnType != typeof(void)) {
            reset = null;
          }
        }
        shortReset = reset != null;
      }
      // Property fallback for Stop, registered under ID 4.
      property = type.GetProperty(
          "StopAction",
          System.Reflection.BindingFlags.FlattenHierarchy | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public,
          null,
          typeof(Behave.Runtime.BehaveResult),
          new System.Type[] { },
          null);
      if (property != null) {
        if (tick == null) {
          tick = property.GetGetMethod();
          propertyTick = true;
        }
        if (reset == null) {
          reset = property.GetSetMethod();
          propertyReset = true;
        }
      }
      // Stop handlers register under ID 4, the action Tick5 runs.
      if (init != null) {
        if (shortInit) {
          this.SetInitForward(4, (Behave.Runtime.TickForwardShort) System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, init));
        } 
        else {
          this.SetInitForward(4, (Behave.Runtime.TickForward) System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, init));
        }
      }
      if (tick != null) {
        if (propertyTick) {
          this.SetTickForward(4, (Behave.Runtime.TickForwardProperty) System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardProperty), target, tick));
        }
        else if (shortTick) {
          this.SetTickForward(4, (Behave.Runtime.TickForwardShort) System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, tick));
        }
        else {
          this.SetTickForward(4, (Behave.Runtime.TickForward) System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, tick));
        }
      }
      if (reset != null) {
        if (propertyReset) {
          this.SetResetForward(4, (Behave.Runtime.ResetForwardProperty) System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardProperty), target, reset));
        }
        else if (shortReset) {
          this.SetResetForward(4, (Behave.Runtime.ResetForwardShort) System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardShort), target, reset));
        }
        else {
          this.SetResetForward(4, (Behave.Runtime.ResetForward) System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForward), target, reset));
        }
      }
      // Cleared before the SeekPlayer lookups.
      shortInit = false;
      shortTick = false;
      shortReset = false;
      propertyTick = false;
      propertyReset = false;
      // Find SeekPlayerAction method
      init = type.GetMethod(
        "InitSeekPlayerAction", 
        System.Reflection.BindingFlags.FlattenHierarchy | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public,
        null,
        new System.Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, 
        null);
      if (init != null) {
        if (init.ReturnType != typeof(Behave.Runtime.BehaveResult)) {
          init = null;
        }
      }
      // Find TickSeekPlayerAction method
      tick = type.GetMethod(
        "TickSeekPlayerAction", 
        System.Reflection.BindingFlags.FlattenHierarchy | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public,
        null,
        new System.Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, 
        null);
      if (tick != null) {
        if (tick.ReturnType != typeof(Behave.Runtime.BehaveResult)) {
          tick = null;
        }
      }
      // Find ResetSeekPlayerAction method
      reset = type.GetMethod(
        "ResetSeekPlayerAction", 
        System.Reflection.BindingFlags.FlattenHierarchy | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public,
        null,
        new System.Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, 
        null);
      if (reset != null) {
        if (reset.ReturnType != typeof(void)) {
          reset = null;
        }
      }
      if (init == null) {
        init = type.GetMethod(
          "InitSeekPlayerAction", 
          System.Reflection.BindingFlags.FlattenHierarchy | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public,
          null,
          new System.Type[] { typeof(Behave.Runtime.Tree) }, 
          null);
        if (init != null) {
          if (init.ReturnType != typeof(Behave.Runtime.BehaveResult)) {
            init = null;
          }
        }
        shortInit = init != null;
      }
      if (tick == null) {
        tick = type.GetMethod(
          "TickSeekPlayerAction", 
          System.Reflection.BindingFlags.FlattenHierarchy | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public,
          null,
          new System.Type[] { typeof(Behave.Runtime.Tree) }, 
          null);
        if (tick != null) {
          if (tick.ReturnType != typeof(Behave.Runtime.BehaveResult)) {
            tick = null;
          }
        }
        shortTick = tick != null;
      }
      if (reset == null) {
        reset = type.GetMethod(
          "ResetSeekPlayerAction", 
          System.Reflection.BindingFlags.FlattenHierarchy | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public,
          null,
          new System.Type[] { typeof(Behave.Runtime.Tree) }, 
          null);
        if (reset != null) {
          if (reset.ReturnType != typeof(void)) {
            reset = null;
          }
        }
        shortReset = reset != null;
      }
      // Property fallback for SeekPlayer, registered under ID 6.
      property = type.GetProperty(
          "SeekPlayerAction",
          System.Reflection.BindingFlags.FlattenHierarchy | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public,
          null,
          typeof(Behave.Runtime.BehaveResult),
          new System.Type[] { },
          null);
      if (property != null) {
        if (tick == null) {
          tick = property.GetGetMethod();
          propertyTick = true;
        }
        if (reset == null) {
          reset = property.GetSetMethod();
          propertyReset = true;
        }
      }
      // SeekPlayer handlers register under ID 6, the action Tick3 runs.
      if (init != null) {
        if (shortInit) {
          this.SetInitForward(6, (Behave.Runtime.TickForwardShort) System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, init));
        } 
        else {
          this.SetInitForward(6, (Behave.Runtime.TickForward) System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, init));
        }
      }
      if (tick != null) {
        if (propertyTick) {
          this.SetTickForward(6, (Behave.Runtime.TickForwardProperty) System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardProperty), target, tick));
        }
        else if (shortTick) {
          this.SetTickForward(6, (Behave.Runtime.TickForwardShort) System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, tick));
        }
        else {
          this.SetTickForward(6, (Behave.Runtime.TickForward) System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, tick));
        }
      }
      if (reset != null) {
        if (propertyReset) {
          this.SetResetForward(6, (Behave.Runtime.ResetForwardProperty) System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardProperty), target, reset));
        }
        else if (shortReset) {
          this.SetResetForward(6, (Behave.Runtime.ResetForwardShort) System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardShort), target, reset));
        }
        else {
          this.SetResetForward(6, (Behave.Runtime.ResetForward) System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForward), target, reset));
        }
      }
      // Cleared before the Attack lookups, the fifth and last action handled here.
      shortInit = false;
      shortTick = false;
      shortReset = false;
      propertyTick = false;
      propertyReset = false;
      // Find AttackAction method
      init = type.GetMethod(
        "InitAttackAction", 
        System.Reflection.BindingFlags.FlattenHierarchy | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public,
        null,
        new System.Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, 
        null);
      if (init != null) {
        if (init.ReturnType != typeof(Behave.Runtime.BehaveResult)) {
          init = null;
        }
      }
      // Find TickAttackAction method
      tick = type.GetMethod(
        "TickAttackAction", 
        System.Reflection.BindingFlags.FlattenHierarchy | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public,
        null,
        new System.Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, 
        null);
      if (tick != null) {
        if (tick.ReturnType != typeof(Behave.Runtime.BehaveResult)) {
          tick = null;
        }
      }
      // Find ResetAttackAction method
      reset = type.GetMethod(
        "ResetAttackAction", 
        System.Reflection.BindingFlags.FlattenHierarchy | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public,
        null,
        new System.Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, 
        null);
      if (reset != null) {
        if (reset.ReturnType != typeof(void)) {
          reset = null;
        }
      }
      if (init == null) {
        init = type.GetMethod(
          "InitAttackAction", 
          System.Reflection.BindingFlags.FlattenHierarchy | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public,
          null,
          new System.Type[] { typeof(Behave.Runtime.Tree) }, 
          null);
        if (init != null) {
          if (init.ReturnType != typeof(Behave.Runtime.BehaveResult)) {
            init = null;
          }
        }
        shortInit = init != null;
      }
      if (tick == null) {
        tick = type.GetMethod(
          "TickAttackAction", 
          System.Reflection.BindingFlags.FlattenHierarchy | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public,
          null,
          new System.Type[] { typeof(Behave.Runtime.Tree) }, 
          null);
        if (tick != null) {
          if (tick.ReturnType != typeof(Behave.Runtime.BehaveResult)) {
            tick = null;
          }
        }
        shortTick = tick != null;
      }
      if (reset == null) {
        reset = type.GetMethod(
          "ResetAttackAction", 
          System.Reflection.BindingFlags.FlattenHierarchy | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public,
          null,
          new System.Type[] { typeof(Behave.Runtime.Tree) }, 
          null);
        if (reset != null) {
          if (reset.ReturnType != typeof(void)) {
            reset = null;
          }
        }
        shortReset = reset != null;
      }
      // Property fallback for Attack, registered under ID 7.
      property = type.GetProperty(
          "AttackAction",
          System.Reflection.BindingFlags.FlattenHierarchy | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public,
          null,
          typeof(Behave.Runtime.BehaveResult),
          new System.Type[] { },
          null);
      if (property != null) {
        if (tick == null) {
          tick = property.GetGetMethod();
          propertyTick = true;
        }
        if (reset == null) {
          reset = property.GetSetMethod();
          propertyReset = true;
        }
      }
      // Attack handlers register under ID 7, the action Tick6 runs.
      if (init != null) {
        if (shortInit) {
          this.SetInitForward(7, (Behave.Runtime.TickForwardShort) System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, init));
        } 
        else {
          this.SetInitForward(7, (Behave.Runtime.TickForward) System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, init));
        }
      }
      if (tick != null) {
        if (propertyTick) {
          this.SetTickForward(7, (Behave.Runtime.TickForwardProperty) System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardProperty), target, tick));
        }
        else if (shortTick) {
          this.SetTickForward(7, (Behave.Runtime.TickForwardShort) System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, tick));
        }
        else {
          this.SetTickForward(7, (Behave.Runtime.TickForward) System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, tick));
        }
      }
      if (reset != null) {
        if (propertyReset) {
          this.SetResetForward(7, (Behave.Runtime.ResetForwardProperty) System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardProperty), target, reset));
        }
        else if (shortReset) {
          this.SetResetForward(7, (Behave.Runtime.ResetForwardShort) System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardShort), target, reset));
        }
        else {
          this.SetResetForward(7, (Behave.Runtime.ResetForward) System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForward), target, reset));
        }
      }
    }
  }

  /// <summary>
  /// Root state. idx0 is the child to tick next (0 is Tick1, 1 is Tick4) and persists across ticks.
  /// rst0 marks that the root has run since its last reset, so Reset0 knows there is something to
  /// clear.
  /// </summary>
  private int idx0 = 0;
  private bool rst0 = false;
  /// <summary>
  /// This is the root: two children run in order. See the Success handling below for when the
  /// next child runs.
  /// </summary>
  private Behave.Runtime.BehaveResult Tick0(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
    // Failure is only a default: each valid index overwrites it, and the default case returns
    // before it is read.
    var result = Behave.Runtime.BehaveResult.Failure;
    // Set before the child runs, so any reset triggered later in this call or on a later tick
    // actually clears the root.
    rst0 = true;
    switch (idx0) {
      case 0:
        // First child: the walk animation followed by SeekPlayer.
        result = Tick1(agent, sender, data);
        break;
      case 1:
        // Second child: Stop, the chosen attack animation, Attack and Wait.
        result = Tick4(agent, sender, data);
        break;
      // An index outside 0..1 can only come from state left by a half-finished run. The node
      // resets and succeeds rather than guess a child.
      default:
        Reset0(agent, sender, data);
        return Behave.Runtime.BehaveResult.Success;
      }
    // This node moves to its next child only on Success and stops on the first Failure. So if
    // Tick1 fails, Tick4 never runs in that pass.
    switch (result) {
      case Behave.Runtime.BehaveResult.Success:
        // Advancing past the last child, so idx0 reaches 2, ends the whole tree with Success and
        // clears every index below it.
        idx0++;
        if (idx0 >= 2) {
          Reset0(agent, sender, data);
          return Behave.Runtime.BehaveResult.Success;
        }
        else if ((idx0 - 1) == 1) {
          return Tick0(agent, sender, data);
        }
        // Reached after the first child succeeds: idx0 is now 1 and the tick ends with Running.
        // For example, on the tick where SeekPlayer succeeds, Tick1 returns Success and idx0 goes
        // from 0 to 1, so Tick4's Stop leaf runs only on the next tick.
        return Behave.Runtime.BehaveResult.Running;
      case Behave.Runtime.BehaveResult.Failure:
        // A Failure from either child resets the whole tree to idx0 0, so the next tick starts
        // again with the walk animation.
        Reset0(agent, sender, data);
        return Behave.Runtime.BehaveResult.Failure;
    }
    // A Running child lands here with idx0 unchanged, so the same child resumes on the next tick.
    return Behave.Runtime.BehaveResult.Running;
  }

  /// <summary>
  /// Resets the root and both subtrees in child order. The rst0 guard turns repeated calls into
  /// no-ops, which matters because Tick0 resets itself on Success or Failure and Tick may call
  /// Reset right after.
  /// </summary>
  private void Reset0(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
    if (!rst0) return;
    this.idx0 = 0;
    Reset1(agent, sender, data);
    Reset4(agent, sender, data);
    rst0 = false;
  }

  /// <summary>
  /// idx1 picks between the walk leaf (0) and the SeekPlayer leaf (1). rst1 guards Reset1 the same
  /// way rst0 guards Reset0.
  /// </summary>
  private int idx1 = 0;
  private bool rst1 = false;
  /// <summary>
  /// This holds the walk leaf and then the SeekPlayer leaf, moving on only when one succeeds.
  /// </summary>
  private Behave.Runtime.BehaveResult Tick1(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
    var result = Behave.Runtime.BehaveResult.Failure;
    rst1 = true;
    switch (idx1) {
      case 0:
        result = Tick2(agent, sender, data);
        break;
      case 1:
        result = Tick3(agent, sender, data);
        break;
      default:
        Reset1(agent, sender, data);
        return Behave.Runtime.BehaveResult.Success;
      }
    // Same rule as Tick0: Success moves on to the next child, Failure ends the node. When the walk
    // animation succeeds, SeekPlayer runs next, but only on the following tick, because this
    // method has no same-frame retry.
    switch (result) {
      case Behave.Runtime.BehaveResult.Success:
        idx1++;
        // When both children succeed, idx1 reaches 2 and the node succeeds. Tick0 then moves on to
        // Tick4.
        if (idx1 >= 2) {
          Reset1(agent, sender, data);
          return Behave.Runtime.BehaveResult.Success;
        }
        // Walk succeeded and idx1 is now 1, so the next tick goes straight to SeekPlayer without
        // replaying the animation.
        return Behave.Runtime.BehaveResult.Running;
      case Behave.Runtime.BehaveResult.Failure:
        Reset1(agent, sender, data);
        // A Failure from either leaf returns idx1 to 0, and Tick0 then resets everything as well.
        return Behave.Runtime.BehaveResult.Failure;
    }
    return Behave.Runtime.BehaveResult.Running;
  }

  /// <summary>
  /// Resets both leaves. Reset2 and Reset3 act only if their leaf ran since its last reset, so only
  /// leaves that were actually ticked reach ResetAgent.
  /// </summary>
  private void Reset1(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
    if (!rst1) return;
    this.idx1 = 0;
    Reset2(agent, sender, data);
    Reset3(agent, sender, data);
    rst1 = false;
  }

  /// <summary>
  /// Records that this leaf has dispatched since its last reset, so Reset2 knows to call
  /// ResetAgent.
  /// </summary>
  private bool rst2 = false;
  /// <summary>
  /// Leaf for action 1 with the string "walk" and 0f. It dispatches through the sender tree (this
  /// tree's own TickAgent at top level) and reports the action ID. It resets itself on Success or
  /// Failure, so the action's reset handler runs as soon as the action finishes.
  /// </summary>
  private Behave.Runtime.BehaveResult Tick2(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
    rst2 = true;
    var result = sender.TickAgent(agent, 1, init2, sender, "walk", 0f, data);
    sender.LastTickedAction = 1;
    // init2 is true only for the first dispatch of a run. First tick: init2 is true, the result is
    // Running, and init2 becomes false. Second tick: init2 is false, the result is Success, init2
    // becomes true, and Reset2 calls ResetAgent for ID 1.
    init2 = (result == Behave.Runtime.BehaveResult.Running) ? false : true;
    switch (result) {
      case Behave.Runtime.BehaveResult.Failure:
        Reset2(agent, sender, data);
        return Behave.Runtime.BehaveResult.Failure;
      case Behave.Runtime.BehaveResult.Success:
        Reset2(agent, sender, data);
        return Behave.Runtime.BehaveResult.Success;
    }
    return Behave.Runtime.BehaveResult.Running;
  }

  /// <summary>
  /// Restores the first-dispatch flag and calls ResetAgent with the same arguments used for
  /// ticking, so a reset handler also sees the "walk" string.
  /// </summary>
  private void Reset2(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
    if (!rst2) return;
    init2 = true;
    sender.ResetAgent(agent, 1, sender, "walk", 0f, data);
    rst2 = false;
  }

  private bool rst3 = false;
  /// <summary>
  /// Leaf for action 6 with an empty string and 3f, built like the walk leaf. Its Success ends
  /// Tick1 with Success.
  /// </summary>
  private Behave.Runtime.BehaveResult Tick3(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
    rst3 = true;
    var result = sender.TickAgent(agent, 6, init3, sender, "", 3f, data);
    sender.LastTickedAction = 6;
    init3 = (result == Behave.Runtime.BehaveResult.Running) ? false : true;
    switch (result) {
      case Behave.Runtime.BehaveResult.Failure:
        Reset3(agent, sender, data);
        return Behave.Runtime.BehaveResult.Failure;
      case Behave.Runtime.BehaveResult.Success:
        Reset3(agent, sender, data);
        return Behave.Runtime.BehaveResult.Success;
    }
    return Behave.Runtime.BehaveResult.Running;
  }

  /// <summary>
  /// Resets action 6 with the same empty string and 3f.
  /// </summary>
  private void Reset3(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
    if (!rst3) return;
    init3 = true;
    sender.ResetAgent(agent, 6, sender, "", 3f, data);
    rst3 = false;
  }

  /// <summary>
  /// idx4 walks four children in the order Stop (0), the priority node Tick10 (1), Attack via Tick6
  /// (2) and Wait via Tick7 (3).
  /// </summary>
  private int idx4 = 0;
  private bool rst4 = false;
  /// <summary>
  /// This holds Stop, the priority-chosen attack animation, Attack and Wait, run in that order,
  /// and moves on only on Success.
  /// </summary>
  private Behave.Runtime.BehaveResult Tick4(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
    var result = Behave.Runtime.BehaveResult.Failure;
    rst4 = true;
    switch (idx4) {
      case 0:
        result = Tick5(agent, sender, data);
        break;
      case 1:
        result = Tick10(agent, sender, data);
        break;
      case 2:
        result = Tick6(agent, sender, data);
        break;
      case 3:
        result = Tick7(agent, sender, data);
        break;
      default:
        Reset4(agent, sender, data);
        return Behave.Runtime.BehaveResult.Success;
      }
    // On Success, some children are run in the same frame and some wait a frame. When Stop
    // (idx4 0) succeeds, the priority child runs at once. When the priority child succeeds, Running
    // is returned and Attack waits for the next tick. When Attack succeeds, Wait runs at once.
    switch (result) {
      case Behave.Runtime.BehaveResult.Success:
        idx4++;
        // All four children succeeding ends the node with Success. Because Tick4 is the last child
        // of Tick0, this also ends the whole tree with Success.
        if (idx4 >= 4) {
          Reset4(agent, sender, data);
          return Behave.Runtime.BehaveResult.Success;
        }
        else if ((idx4 - 1) == 0) {
          return Tick4(agent, sender, data);
        }
        else if ((idx4 - 1) == 2) {
          return Tick4(agent, sender, data);
        }
        else if ((idx4 - 1) == 3) {
          return Tick4(agent, sender, data);
        }
        // Reached when the priority node succeeds: idx4 is 2, and Attack runs on the next tick.
        // Example: on tick A, Stop succeeds and Tick10 starts "attack1", returning Running. On
        // tick B the animation succeeds and Running is returned. On tick C, Attack succeeds and
        // Wait starts. On tick D, Wait succeeds, idx4 reaches 4 and Tick4 succeeds.
        return Behave.Runtime.BehaveResult.Running;
      case Behave.Runtime.BehaveResult.Failure:
        Reset4(agent, sender, data);
        // A Failure from any of the four children resets them all; Tick0 then fails and resets
        // back to the walk animation.
        return Behave.Runtime.BehaveResult.Failure;
    }
    // Running leaves idx4 as it is, so the same child continues on the next tick.
    return Behave.Runtime.BehaveResult.Running;
  }

  /// <summary>
  /// Resets the four children in the order they run. Each child's own guard skips it if it was not
  /// ticked since its last reset.
  /// </summary>
  private void Reset4(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
    if (!rst4) return;
    this.idx4 = 0;
    Reset5(agent, sender, data);
    Reset10(agent, sender, data);
    Reset6(agent, sender, data);
    Reset7(agent, sender, data);
    rst4 = false;
  }

  private bool rst5 = false;
  /// <summary>
  /// Leaf for action 4 with an empty string and 0f, the first step after the chase part.
  /// </summary>
  private Behave.Runtime.BehaveResult Tick5(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
    rst5 = true;
    // Action 4 with no parameters. If it returns Failure, Tick4 ends with Failure and the attack
    // part is skipped.
    var result = sender.TickAgent(agent, 4, init5, sender, "", 0f, data);
    sender.LastTickedAction = 4;
    init5 = (result == Behave.Runtime.BehaveResult.Running) ? false : true;
    switch (result) {
      case Behave.Runtime.BehaveResult.Failure:
        Reset5(agent, sender, data);
        return Behave.Runtime.BehaveResult.Failure;
      case Behave.Runtime.BehaveResult.Success:
        Reset5(agent, sender, data);
        return Behave.Runtime.BehaveResult.Success;
    }
    return Behave.Runtime.BehaveResult.Running;
  }

  /// <summary>
  /// Resets action 4 with the same arguments it was ticked with.
  /// </summary>
  private void Reset5(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
    if (!rst5) return;
    init5 = true;
    sender.ResetAgent(agent, 4, sender, "", 0f, data);
    rst5 = false;
  }

  private bool rst6 = false;
  /// <summary>
  /// Leaf for action 7 (Attack), the third child of Tick4.
  /// </summary>
  private Behave.Runtime.BehaveResult Tick6(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
    rst6 = true;
    // Action 7 gets an empty string and 0f. Its Success makes Tick4 go on to Wait in the same
    // frame.
    var result = sender.TickAgent(agent, 7, init6, sender, "", 0f, data);
    sender.LastTickedAction = 7;
    init6 = (result == Behave.Runtime.BehaveResult.Running) ? false : true;
    switch (result) {
      case Behave.Runtime.BehaveResult.Failure:
        Reset6(agent, sender, data);
        return Behave.Runtime.BehaveResult.Failure;
      case Behave.Runtime.BehaveResult.Success:
        Reset6(agent, sender, data);
        return Behave.Runtime.BehaveResult.Success;
    }
    return Behave.Runtime.BehaveResult.Running;
  }

  /// <summary>
  /// Resets action 7 with the empty string and 0f used when ticking.
  /// </summary>
  private void Reset6(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
    if (!rst6) return;
    init6 = true;
    sender.ResetAgent(agent, 7, sender, "", 0f, data);
    rst6 = false;
  }

  private bool rst7 = false;
  /// <summary>
  /// Leaf for action 3 (Wait) with 0.1f as the float parameter. Its Success is the last step of the
  /// tree.
  /// </summary>
  private Behave.Runtime.BehaveResult Tick7(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
    rst7 = true;
    var result = sender.TickAgent(agent, 3, init7, sender, "", 0.1f, data);
    sender.LastTickedAction = 3;
    init7 = (result == Behave.Runtime.BehaveResult.Running) ? false : true;
    switch (result) {
      case Behave.Runtime.BehaveResult.Failure:
        Reset7(agent, sender, data);
        return Behave.Runtime.BehaveResult.Failure;
      case Behave.Runtime.BehaveResult.Success:
        Reset7(agent, sender, data);
        return Behave.Runtime.BehaveResult.Success;
    }
    return Behave.Runtime.BehaveResult.Running;
  }

  /// <summary>
  /// Resets action 3 with the same 0.1f.
  /// </summary>
  private void Reset7(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
    if (!rst7) return;
    init7 = true;
    sender.ResetAgent(agent, 3, sender, "", 0.1f, data);
    rst7 = false;
  }

  private bool rst8 = false;
  /// <summary>
  /// Leaf for action 1 with the string "attack1", reached only through Tick10 when the first
  /// priority output is chosen. It shares the StartAnimation delegate slots with the walk leaf;
  /// only the string differs.
  /// </summary>
  private Behave.Runtime.BehaveResult Tick8(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
    rst8 = true;
    var result = sender.TickAgent(agent, 1, init8, sender, "attack1", 0f, data);
    sender.LastTickedAction = 1;
    init8 = (result == Behave.Runtime.BehaveResult.Running) ? false : true;
    switch (result) {
      case Behave.Runtime.BehaveResult.Failure:
        Reset8(agent, sender, data);
        return Behave.Runtime.BehaveResult.Failure;
      case Behave.Runtime.BehaveResult.Success:
        Reset8(agent, sender, data);
        return Behave.Runtime.BehaveResult.Success;
    }
    return Behave.Runtime.BehaveResult.Running;
  }

  /// <summary>
  /// Resets action 1 with "attack1", so a reset handler can tell it apart from the walk reset.
  /// </summary>
  private void Reset8(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
    if (!rst8) return;
    init8 = true;
    sender.ResetAgent(agent, 1, sender, "attack1", 0f, data);
    rst8 = false;
  }

  private bool rst9 = false;
  /// <summary>
  /// Same as the attack1 leaf but with "attack2", reached when the second priority output is
  /// chosen.
  /// </summary>
  private Behave.Runtime.BehaveResult Tick9(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
    rst9 = true;
    var result = sender.TickAgent(agent, 1, init9, sender, "attack2", 0f, data);
    sender.LastTickedAction = 1;
    init9 = (result == Behave.Runtime.BehaveResult.Running) ? false : true;
    switch (result) {
      case Behave.Runtime.BehaveResult.Failure:
        Reset9(agent, sender, data);
        return Behave.Runtime.BehaveResult.Failure;
      case Behave.Runtime.BehaveResult.Success:
        Reset9(agent, sender, data);
        return Behave.Runtime.BehaveResult.Success;
    }
    return Behave.Runtime.BehaveResult.Running;
  }

  /// <summary>
  /// Resets action 1 with "attack2".
  /// </summary>
  private void Reset9(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
    if (!rst9) return;
    init9 = true;
    sender.ResetAgent(agent, 1, sender, "attack2", 0f, data);
    rst9 = false;
  }

  /// <summary>
  /// idx10 holds the chosen child as 8 or 9, the numbers of Tick8 and Tick9, and keeps it between
  /// ticks while that child is Running. Reset10 returns it to 0.
  /// </summary>
  private int idx10 = 0;
  private bool rst10 = false;
  /// <summary>
  /// Priority node that picks one attack animation and runs it to completion. The choice is made
  /// only while init10 is true, which is on the node's first tick after a reset, so a Running
  /// animation is not re-chosen mid-play.
  /// </summary>
  private Behave.Runtime.BehaveResult Tick10(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
    var result = Behave.Runtime.BehaveResult.Success;
    rst10 = true;
    if (init10) {
      // Passes the candidate list { 0, 3 } to the agent's SelectTopPriority and maps the result to
      // a child: PriorityOutput1 to Tick8 ("attack1") and PriorityOutput2 to Tick9 ("attack2").
      switch (agent.SelectTopPriority(sender, new int[] { 0, 3 })) {
        case (int) BLBehaviourLibrary.PriorityType.PriorityOutput1:
          this.idx10 = 8;
          break;
        case (int) BLBehaviourLibrary.PriorityType.PriorityOutput2:
          this.idx10 = 9;
          break;
        // If no priority output is chosen, the node reports Success without ticking either child.
        // Its parent, Tick4, then treats this step as done and runs Attack on the next tick.
        case (int) BLBehaviourLibrary.PriorityType.Unknown:
          return Behave.Runtime.BehaveResult.Success;
        default:
          // Any other returned value is treated like Unknown: Success with no child ticked. init10
          // stays true, so the next run of this node asks again.
          return Behave.Runtime.BehaveResult.Success;
      }
    }
    switch (idx10) {
      case 8:
        result = Tick8(agent, sender, data);
        break;
      case 9:
        result = Tick9(agent, sender, data);
        break;
    }
    switch (result) {
      case Behave.Runtime.BehaveResult.Failure:
        // A Failure from the chosen animation clears the choice, so a later run selects afresh.
        // Tick4 then fails as well.
        Reset10(agent, sender, data);
        return Behave.Runtime.BehaveResult.Failure;
      case Behave.Runtime.BehaveResult.Success:
        Reset10(agent, sender, data);
        return Behave.Runtime.BehaveResult.Success;
      case Behave.Runtime.BehaveResult.Running:
        // Clearing init10 while the child runs pins the choice, and Reset10 sets it back to true.
        // For example, if SelectTopPriority returns PriorityOutput2, idx10 becomes 9 and Tick9
        // returns Running; the next tick skips selection and ticks Tick9 again.
        this.init10 = false;
        return Behave.Runtime.BehaveResult.Running;
      }
    return Behave.Runtime.BehaveResult.Success;
  }

  /// <summary>
  /// Clears the choice and the first-tick flag, then resets both animation leaves. Only the leaf
  /// actually ticked passes its guard and calls ResetAgent.
  /// </summary>
  private void Reset10(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
    if (!rst10) return;
    this.init10 = true;
    this.idx10 = 0;
    Reset8(agent, sender, data);
    Reset9(agent, sender, data);
    rst10 = false;
  }

}
