/*
 * Runs one fixed behaviour tree for a single agent. A root sequence first ticks a chain of nested
 * decorators and sequences that ends in three referenced subtrees, then ticks a fourth referenced
 * subtree. Tick and Reset wrap the recursive Tick0..Tick11 and Reset0..Reset11 methods. They hold
 * the agent and data in fields only for the length of a call, and they defer a reset that is asked
 * for during a tick. Each decorator gets its result from the sender's TickAgent and ResetAgent,
 * which dispatch by numeric id to a forward delegate, to a method on a
 * BABehaviourLibrary_BehaviourImpl agent, or to the agent's generic Tick and Reset. Per-node idx,
 * init and rst fields carry progress from one tick to the next.
 */
#pragma warning disable 1591

using System;
using Behave.Runtime;
using Behave.Debugger;
using B = Behave.Runtime.BehaveResult;

/// <summary>
/// All tick progress lives in instance fields, so one instance tracks one run of the tree at a
/// time.
/// </summary>
public class BTBehaviourLibraryT6 : Tree {

  /// <summary>
  /// Sets every node's starting state before anything can tick. An id of -1 means no active
  /// component and no agent call, the Unknown enum values mean nothing has ticked yet, and each
  /// decorator's init flag starts true so its first tick runs the init step. reflectAgent decides
  /// whether ReflectForwards is called on the agent.
  /// </summary>
  internal BTBehaviourLibraryT6(IAgent agent, bool reflectAgent) {
    activeComponent = -1;
    activeID = -1;
    activeStringParameter = string.Empty;
    activeContext = BLBehaviourLibrary.ContextType.Unknown;
    lastTickedAction = BLBehaviourLibrary.ActionType.Unknown;
    lastTickedDecorator = BLBehaviourLibrary.DecoratorType.Unknown;
    m_Plugged = true;

    // - init 1 trees 
    init1 = true; 
    // - init 3 trees 
    init3 = true; 
    // Referenced subtrees are created once here and kept; Reset4, Reset8, Reset10 and Reset11
    // reset them rather than replacing them.
    ref4 = new BTBehaviourLibraryT7(); 
    // - init 5 trees 
    init5 = true; 
    // - init 7 trees 
    init7 = true; 
    // ref8 is a second BTBehaviourLibraryT7 instance, separate from ref4, so the two keep their
    // own progress.
    ref8 = new BTBehaviourLibraryT7(); 
    // - init 9 trees 
    init9 = true; 
    ref10 = new BTBehaviourLibraryT5(); 
    ref11 = new BTBehaviourLibraryT4(); 

    Core.Init();
    Debugging.Register(this, agent);
    // The flag is set only after Register, so SetActiveComponent calls Debugging.Update only once
    // this tree has been registered.
    m_DidRegisterDebug = true;
    Init(agent);

    // ReflectForwards returns at once for a null target, so a null agent gets no forwards here.
    if (reflectAgent) {
      ReflectForwards(agent);
    }
  }
  internal BTBehaviourLibraryT6(IAgent agent) : this(agent, true) {}
  /// <summary>
  /// An agent typed as BABehaviourLibrary_BehaviourImpl skips reflection. When no forward is set,
  /// TickAgent and ResetAgent still reach its Init, Tick and Reset methods directly through type
  /// checks.
  /// </summary>
  internal BTBehaviourLibraryT6(BABehaviourLibrary_BehaviourImpl agent) : this(agent, false) {}

  public override Type LibraryActions { get { return typeof(BLBehaviourLibrary.ActionType); } }
  /// <summary>
  /// Write-only: any int is stored by a plain cast to ContextType, and Reset puts the value back to
  /// Unknown.
  /// </summary>
  public override int ActiveContext { set { activeContext = (BLBehaviourLibrary.ContextType)value; } }
  public override float Frequency { get { return 3f; } }
  public override string ActiveStringParameter { get { return activeStringParameter; } }
  public override float ActiveFloatParameter { get { return activeFloatParameter; } }
  public override IAgent ActiveAgent { get { return activeAgent; } }
  public override object ActiveData { get { return activeData; } }
  /// <summary>
  /// This setter and the LastTickedDecorator setter both overwrite lastTicked, so lastTicked holds
  /// whichever of the two was written last.
  /// </summary>
  public override int LastTickedAction { set { lastTickedAction = (BLBehaviourLibrary.ActionType)value; lastTicked = (int)lastTickedAction; } }
  public override int LastTickedDecorator { set { lastTickedDecorator = (BLBehaviourLibrary.DecoratorType)value; lastTicked = (int)lastTickedDecorator; } }
  public override string Name { get { return "HORSE/HorseBehaviour"; } }
  public override string ToString() { return Name; }
  public override int ActiveComponent { get { return activeComponent; } }
  public override Tree ActiveReferenceTree { get { return activeReferenceTree; } }
  /// <summary>
  /// Undoes the constructor's Debugging.Register; it runs only when the garbage collector finalizes
  /// the tree.
  /// </summary>
  ~BTBehaviourLibraryT6() { Debugging.Unregister(this); }

  public override byte[] AssetData { get { return BLBehaviourLibrary.TreeAssetData(6, this); } }
  
  public override bool Plugged { get { return m_Plugged; } set { m_Plugged = value; } }

  /// <summary>
  /// Records which node is running. For the four inline nodes it also exposes their subtree through
  /// ActiveReferenceTree: for example, id 10 selects ref10, while id 9 sets it to null.
  /// </summary>
  void SetActiveComponent(int id) {
    activeComponent = id;
    switch (id) {
      case 4: activeReferenceTree = ref4; break;
      case 8: activeReferenceTree = ref8; break;
      case 10: activeReferenceTree = ref10; break;
      case 11: activeReferenceTree = ref11; break;
      default: activeReferenceTree = null; break;
    }
    // A subtree is registered with the debugger here whenever it becomes active while its ID reads
    // 0.
    if (activeReferenceTree != null && activeReferenceTree.ID == 0) {
      Debugging.RegisterReferenceTree(activeReferenceTree);
    }
    // The update is skipped until the constructor has registered this tree.
    if (m_DidRegisterDebug) {
      Debugging.Update(this);
    }
  }

  /// <summary>
  /// Entry point for one tick of the whole tree. Agent and data are published so that ActiveAgent
  /// and ActiveData return them during the tick, then cleared, so outside a tick both read null.
  /// </summary>
  public override BehaveResult Tick(IAgent agent, Tree sender, object data) {
    // While tickActive is true, any Reset call made during Tick0 only sets resetRequest instead of
    // resetting nodes that are in the middle of a tick.
    tickActive = true;
    activeAgent = agent;
    activeData = data;
    // lastTickTime is taken before the tree runs, so it marks the start of this tick.
    lastTickTime = Resources.Time;
    var result = Tick0(sender); 
    activeData = null;
    activeAgent = null;
    tickActive = false;
    // A reset requested during the tick runs here, after the fields are cleared and tickActive is
    // false, so it is not deferred a second time. The result already computed is still returned.
    if (resetRequest) {
      Reset(agent, sender, data);
    }
    return result;
  }

  /// <summary>
  /// Resets the whole tree from the root. Reset0 walks down only through nodes whose rst flag shows
  /// they have ticked since their last reset.
  /// </summary>
  public override void Reset(IAgent agent, Tree sender, object data) {
    if (tickActive) {
      resetRequest = true;
      return;
    }
    // The request is cleared before the walk, so a deferred reset that has been carried out is not
    // repeated after the next Tick.
    resetRequest = false;
    activeAgent = agent;
    activeData = data;
    Reset0(sender); 
    activeData = null;
    activeAgent = null;
    // Only Reset clears the last ticked action, the decorator and the context; the tick path
    // leaves them as they are.
    lastTickedAction = BLBehaviourLibrary.ActionType.Unknown;
    lastTickedDecorator = BLBehaviourLibrary.DecoratorType.Unknown;
    activeContext = BLBehaviourLibrary.ContextType.Unknown;
  }

  /// <summary>
  /// Runs the agent-side part of one action or decorator, chosen by id. The string and float
  /// parameters sit in fields only for the length of the call. Each case follows the same order: an
  /// optional init step when init is true, then the tick step, then a generic fallback to the
  /// agent's own Tick.
  /// </summary>
  public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter) {
    var result = B.Success;
    activeID = id;
    // Unlike the id and the parameters, the init field is not cleared after the call and keeps the
    // last value passed.
    this.init = init;
    activeStringParameter = stringParameter;
    activeFloatParameter = floatParameter;
    switch (id) {
      // The init step runs only when init is true. A set init forward takes the place of the
      // agent's InitEvadeTargetAction. Only a Running result ends the case early; Success or
      // Failure from init is dropped, and the tick step follows in the same call.
      case 7:
        if (init) {
          if (AIFEvadeTarget != null) {
            if (AIFEvadeTarget(sender) == B.Running) {
              result = B.Running;
              break;
            }
          } else {
            // The agent comes from sender.ActiveAgent. An agent of any other type gets no init
            // call at all for this node.
            if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
              if (((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitEvadeTargetAction(sender) == B.Running) {
                result = B.Running;
                break;
              }
            }
          }
        }
        // Tick step: a set tick forward is used first, otherwise the agent's
        // TickEvadeTargetAction. Each break leaves the switch with that result.
        if (ATFEvadeTarget != null) {
          result = ATFEvadeTarget(sender);
          break;
        } else {
          if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
            result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickEvadeTargetAction(sender);
            break;
          }
        }
        // Reached only when no tick forward is set and the agent is not a
        // BABehaviourLibrary_BehaviourImpl; the agent's generic Tick then decides the result.
        result = sender.ActiveAgent.Tick(sender);
        break;
      // Cases 4, 1, 3 and 13 and the later action cases repeat the same init, tick and fallback
      // order with their own forward fields and agent methods.
      case 4:
        if (init) {
          if (AIFDieEffect != null) {
            if (AIFDieEffect(sender) == B.Running) {
              result = B.Running;
              break;
            }
          } else {
            if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
              if (((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitDieEffectAction(sender) == B.Running) {
                result = B.Running;
                break;
              }
            }
          }
        }
        if (ATFDieEffect != null) {
          result = ATFDieEffect(sender);
          break;
        } else {
          if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
            result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickDieEffectAction(sender);
            break;
          }
        }
        result = sender.ActiveAgent.Tick(sender);
        break;
      case 1:
        if (init) {
          if (AIFAdjustExperience != null) {
            if (AIFAdjustExperience(sender) == B.Running) {
              result = B.Running;
              break;
            }
          } else {
            if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
              if (((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitAdjustExperienceAction(sender) == B.Running) {
                result = B.Running;
                break;
              }
            }
          }
        }
        if (ATFAdjustExperience != null) {
          result = ATFAdjustExperience(sender);
          break;
        } else {
          if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
            result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickAdjustExperienceAction(sender);
            break;
          }
        }
        result = sender.ActiveAgent.Tick(sender);
        break;
      case 3:
        if (init) {
          if (AIFDestroy != null) {
            if (AIFDestroy(sender) == B.Running) {
              result = B.Running;
              break;
            }
          } else {
            if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
              if (((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitDestroyAction(sender) == B.Running) {
                result = B.Running;
                break;
              }
            }
          }
        }
        if (ATFDestroy != null) {
          result = ATFDestroy(sender);
          break;
        } else {
          if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
            result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickDestroyAction(sender);
            break;
          }
        }
        result = sender.ActiveAgent.Tick(sender);
        break;
      // Decorator cases such as 34 use the DIF and DTF fields and the agent's Init and Tick
      // decorator methods. The calling decorator node reads Success as "tick the child", Failure
      // as "end", and any other result as "keep running".
      case 34:
        if (init) {
          if (DIFWhileAlive != null) {
            if (DIFWhileAlive(sender) == B.Running) {
              result = B.Running;
              break;
            }
          } else {
            if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
              if (((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitWhileAliveDecorator(sender) == B.Running) {
                result = B.Running;
                break;
              }
            }
          }
        }
        if (DTFWhileAlive != null) {
          result = DTFWhileAlive(sender);
          break;
        } else {
          if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
            result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickWhileAliveDecorator(sender);
            break;
          }
        }
        result = sender.ActiveAgent.Tick(sender);
        break;
      // Reached from Tick7 with 0.99 as the float parameter, which ActiveFloatParameter returns
      // only during this call.
      case 35:
        if (init) {
          if (DIFWhileHealth != null) {
            if (DIFWhileHealth(sender) == B.Running) {
              result = B.Running;
              break;
            }
          } else {
            if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
              if (((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitWhileHealthDecorator(sender) == B.Running) {
                result = B.Running;
                break;
              }
            }
          }
        }
        if (DTFWhileHealth != null) {
          result = DTFWhileHealth(sender);
          break;
        } else {
          if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
            result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickWhileHealthDecorator(sender);
            break;
          }
        }
        result = sender.ActiveAgent.Tick(sender);
        break;
      case 38:
        if (init) {
          if (DIFWhileNotHealth != null) {
            if (DIFWhileNotHealth(sender) == B.Running) {
              result = B.Running;
              break;
            }
          } else {
            if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
              if (((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitWhileNotHealthDecorator(sender) == B.Running) {
                result = B.Running;
                break;
              }
            }
          }
        }
        if (DTFWhileNotHealth != null) {
          result = DTFWhileNotHealth(sender);
          break;
        } else {
          if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
            result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickWhileNotHealthDecorator(sender);
            break;
          }
        }
        result = sender.ActiveAgent.Tick(sender);
        break;
      case 13:
        if (init) {
          if (AIFNotifyDeath != null) {
            if (AIFNotifyDeath(sender) == B.Running) {
              result = B.Running;
              break;
            }
          } else {
            if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
              if (((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitNotifyDeathAction(sender) == B.Running) {
                result = B.Running;
                break;
              }
            }
          }
        }
        if (ATFNotifyDeath != null) {
          result = ATFNotifyDeath(sender);
          break;
        } else {
          if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
            result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickNotifyDeathAction(sender);
            break;
          }
        }
        result = sender.ActiveAgent.Tick(sender);
        break;
      // Reached from Tick3 with 10 as the float parameter; case 42 is reached from Tick5 with the
      // same value.
      case 46:
        if (init) {
          if (DIFWhileTargetNotInRange != null) {
            if (DIFWhileTargetNotInRange(sender) == B.Running) {
              result = B.Running;
              break;
            }
          } else {
            if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
              if (((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitWhileTargetNotInRangeDecorator(sender) == B.Running) {
                result = B.Running;
                break;
              }
            }
          }
        }
        if (DTFWhileTargetNotInRange != null) {
          result = DTFWhileTargetNotInRange(sender);
          break;
        } else {
          if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
            result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickWhileTargetNotInRangeDecorator(sender);
            break;
          }
        }
        result = sender.ActiveAgent.Tick(sender);
        break;
      case 42:
        if (init) {
          if (DIFWhileTargetInRange != null) {
            if (DIFWhileTargetInRange(sender) == B.Running) {
              result = B.Running;
              break;
            }
          } else {
            if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
              if (((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitWhileTargetInRangeDecorator(sender) == B.Running) {
                result = B.Running;
                break;
              }
            }
          }
        }
        if (DTFWhileTargetInRange != null) {
          result = DTFWhileTargetInRange(sender);
          break;
        } else {
          if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
            result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickWhileTargetInRangeDecorator(sender);
            break;
          }
        }
        result = sender.ActiveAgent.Tick(sender);
        break;
      // This tree's own nodes pass only ids 34, 46, 42, 35 and 38. The other cases, such as 23
      // here, answer TickAgent calls made with those other ids.
      case 23:
        if (init) {
          if (AIFStop != null) {
            if (AIFStop(sender) == B.Running) {
              result = B.Running;
              break;
            }
          } else {
            if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
              if (((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitStopAction(sender) == B.Running) {
                result = B.Running;
                break;
              }
            }
          }
        }
        if (ATFStop != null) {
          result = ATFStop(sender);
          break;
        } else {
          if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
            result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickStopAction(sender);
            break;
          }
        }
        result = sender.ActiveAgent.Tick(sender);
        break;
      case 26:
        if (init) {
          if (AIFWait != null) {
            if (AIFWait(sender) == B.Running) {
              result = B.Running;
              break;
            }
          } else {
            if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
              if (((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitWaitAction(sender) == B.Running) {
                result = B.Running;
                break;
              }
            }
          }
        }
        if (ATFWait != null) {
          result = ATFWait(sender);
          break;
        } else {
          if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
            result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickWaitAction(sender);
            break;
          }
        }
        result = sender.ActiveAgent.Tick(sender);
        break;
      case 21:
        if (init) {
          if (AIFStartAnimation != null) {
            if (AIFStartAnimation(sender) == B.Running) {
              result = B.Running;
              break;
            }
          } else {
            if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
              if (((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitStartAnimationAction(sender) == B.Running) {
                result = B.Running;
                break;
              }
            }
          }
        }
        if (ATFStartAnimation != null) {
          result = ATFStartAnimation(sender);
          break;
        } else {
          if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
            result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickStartAnimationAction(sender);
            break;
          }
        }
        result = sender.ActiveAgent.Tick(sender);
        break;
      case 27:
        if (init) {
          if (AIFWalkRandomDir != null) {
            if (AIFWalkRandomDir(sender) == B.Running) {
              result = B.Running;
              break;
            }
          } else {
            if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
              if (((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitWalkRandomDirAction(sender) == B.Running) {
                result = B.Running;
                break;
              }
            }
          }
        }
        if (ATFWalkRandomDir != null) {
          result = ATFWalkRandomDir(sender);
          break;
        } else {
          if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
            result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickWalkRandomDirAction(sender);
            break;
          }
        }
        result = sender.ActiveAgent.Tick(sender);
        break;
      case 29:
        if (init) {
          if (DIFDuration != null) {
            if (DIFDuration(sender) == B.Running) {
              result = B.Running;
              break;
            }
          } else {
            if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
              if (((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitDurationDecorator(sender) == B.Running) {
                result = B.Running;
                break;
              }
            }
          }
        }
        if (DTFDuration != null) {
          result = DTFDuration(sender);
          break;
        } else {
          if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
            result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickDurationDecorator(sender);
            break;
          }
        }
        result = sender.ActiveAgent.Tick(sender);
        break;
      default:
        // An id with no case logs an error and gives Failure, without touching any forward or the
        // agent.
        Resources.LogError("Tree evaluation error: Invalid ID: " + id);result = B.Failure;
        break;
    }
    // These are reset after every case, so the id and the parameters are visible only while the
    // node runs.
    activeID = -1;
    activeStringParameter = string.Empty;
    activeFloatParameter = 0f;
    // Only ids that BLBehaviourLibrary.IsAction accepts are checked. A debugger override under
    // that action's enum name then replaces whatever the switch produced, including a Running from
    // the init step.
    if (BLBehaviourLibrary.IsAction(id)) {
      var stringID = ((BLBehaviourLibrary.ActionType)id).ToString();
      if (Debugging.HasOverride(sender, stringID)) {
        result = Debugging.GetOverride(sender, stringID);
      }
    }
    return result;
  }

  /// <summary>
  /// Resets the agent-side state of one node by id, in the same order as TickAgent (forward first,
  /// then agent), but with no init step.
  /// </summary>
  public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter) {
    activeID = id;
    activeStringParameter = stringParameter;
    activeFloatParameter = floatParameter;
    switch (id) {
      case 7:
        // A set reset forward takes over completely: the early return also skips the
        // sender.ActiveAgent.Reset call at the end.
        if (ARFEvadeTarget != null) {
          ARFEvadeTarget(sender);
          activeID = -1;
          return;
        } else {
          // Without a forward, a BABehaviourLibrary_BehaviourImpl agent gets
          // ResetEvadeTargetAction here, and after the break it also gets the generic Reset.
          if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
            ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetEvadeTargetAction(sender);
          }
        }
        break;

      case 4:
        if (ARFDieEffect != null) {
          ARFDieEffect(sender);
          activeID = -1;
          return;
        } else {
          if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
            ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetDieEffectAction(sender);
          }
        }
        break;

      case 1:
        if (ARFAdjustExperience != null) {
          ARFAdjustExperience(sender);
          activeID = -1;
          return;
        } else {
          if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
            ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetAdjustExperienceAction(sender);
          }
        }
        break;

      case 3:
        if (ARFDestroy != null) {
          ARFDestroy(sender);
          activeID = -1;
          return;
        } else {
          if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
            ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetDestroyAction(sender);
          }
        }
        break;

      // Decorator 34 is reset through this case from Reset1, using the same id that Tick1 passes
      // to TickAgent.
      case 34:
        if (DRFWhileAlive != null) {
          DRFWhileAlive(sender);
          activeID = -1;
          return;
        } else {
          if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
            ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetWhileAliveDecorator(sender);
          }
        }
        break;

      case 35:
        if (DRFWhileHealth != null) {
          DRFWhileHealth(sender);
          activeID = -1;
          return;
        } else {
          if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
            ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetWhileHealthDecorator(sender);
          }
        }
        break;

      case 38:
        if (DRFWhileNotHealth != null) {
          DRFWhileNotHealth(sender);
          activeID = -1;
          return;
        } else {
          if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
            ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetWhileNotHealthDecorator(sender);
          }
        }
        break;

      case 13:
        if (ARFNotifyDeath != null) {
          ARFNotifyDeath(sender);
          activeID = -1;
          return;
        } else {
          if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
            ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetNotifyDeathAction(sender);
          }
        }
        break;

      case 46:
        if (DRFWhileTargetNotInRange != null) {
          DRFWhileTargetNotInRange(sender);
          activeID = -1;
          return;
        } else {
          if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
            ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetWhileTargetNotInRangeDecorator(sender);
          }
        }
        break;

      case 42:
        if (DRFWhileTargetInRange != null) {
          DRFWhileTargetInRange(sender);
          activeID = -1;
          return;
        } else {
          if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
            ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetWhileTargetInRangeDecorator(sender);
          }
        }
        break;

      case 23:
        if (ARFStop != null) {
          ARFStop(sender);
          activeID = -1;
          return;
        } else {
          if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
            ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetStopAction(sender);
          }
        }
        break;

      case 26:
        if (ARFWait != null) {
          ARFWait(sender);
          activeID = -1;
          return;
        } else {
          if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
            ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetWaitAction(sender);
          }
        }
        break;

      case 21:
        if (ARFStartAnimation != null) {
          ARFStartAnimation(sender);
          activeID = -1;
          return;
        } else {
          if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
            ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetStartAnimationAction(sender);
          }
        }
        break;

      case 27:
        if (ARFWalkRandomDir != null) {
          ARFWalkRandomDir(sender);
          activeID = -1;
          return;
        } else {
          if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
            ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetWalkRandomDirAction(sender);
          }
        }
        break;

      case 29:
        if (DRFDuration != null) {
          DRFDuration(sender);
          activeID = -1;
          return;
        } else {
          if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
            ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetDurationDecorator(sender);
          }
        }
        break;

      // Ids with no case are not logged here and still reach the generic Reset below.
      default: break;
    }
    // Runs for every id whose case did not return early, including ids with no case.
    sender.ActiveAgent.Reset(sender);
    activeID = -1;
    activeStringParameter = string.Empty;
    activeFloatParameter = 0f;
  }

  /// <summary>
  /// Stores or replaces the init delegate for one id. Passing null clears it, so TickAgent falls
  /// back to the agent's Init method. Ids without a case, such as 0 or 2, return false and store
  /// nothing.
  /// </summary>
  public override bool SetInitForward(int id, TickForward init) {
    switch (id) {
      case 7:
        AIFEvadeTarget = init;
        break;
      case 4:
        AIFDieEffect = init;
        break;
      case 1:
        AIFAdjustExperience = init;
        break;
      case 3:
        AIFDestroy = init;
        break;
      case 34:
        DIFWhileAlive = init;
        break;
      case 35:
        DIFWhileHealth = init;
        break;
      case 38:
        DIFWhileNotHealth = init;
        break;
      case 13:
        AIFNotifyDeath = init;
        break;
      case 46:
        DIFWhileTargetNotInRange = init;
        break;
      case 42:
        DIFWhileTargetInRange = init;
        break;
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
      case 29:
        DIFDuration = init;
        break;
      default:
        return false;
    }
    return true;
  }

  /// <summary>
  /// Accepts the same ids as SetInitForward. The stored delegate replaces the tick step, and null
  /// restores the fallback to the agent.
  /// </summary>
  public override bool SetTickForward(int id, TickForward tick) {
    switch (id) {
      case 7:
        ATFEvadeTarget = tick;
        break;
      case 4:
        ATFDieEffect = tick;
        break;
      case 1:
        ATFAdjustExperience = tick;
        break;
      case 3:
        ATFDestroy = tick;
        break;
      case 34:
        DTFWhileAlive = tick;
        break;
      case 35:
        DTFWhileHealth = tick;
        break;
      case 38:
        DTFWhileNotHealth = tick;
        break;
      case 13:
        ATFNotifyDeath = tick;
        break;
      case 46:
        DTFWhileTargetNotInRange = tick;
        break;
      case 42:
        DTFWhileTargetInRange = tick;
        break;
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
      case 29:
        DTFDuration = tick;
        break;
      default:
        return false;
    }
    return true;
  }

  /// <summary>
  /// The stored delegate takes over resets for that id; while it is set, ResetAgent also skips the
  /// agent's generic Reset for that id.
  /// </summary>
  public override bool SetResetForward(int id, ResetForward reset) {
    switch (id) {
      case 7:
        ARFEvadeTarget = reset;
        break;
      case 4:
        ARFDieEffect = reset;
        break;
      case 1:
        ARFAdjustExperience = reset;
        break;
      case 3:
        ARFDestroy = reset;
        break;
      case 34:
        DRFWhileAlive = reset;
        break;
      case 35:
        DRFWhileHealth = reset;
        break;
      case 38:
        DRFWhileNotHealth = reset;
        break;
      case 13:
        ARFNotifyDeath = reset;
        break;
      case 46:
        DRFWhileTargetNotInRange = reset;
        break;
      case 42:
        DRFWhileTargetInRange = reset;
        break;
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
      case 29:
        DRFDuration = reset;
        break;
      default:
        return false;
    }
    return true;
  }

  /// <summary>
  /// Passes each of the 15 ids with its name to the base class overload. Every id listed here has a
  /// matching case in each of the three Set...Forward methods and in TickAgent and ResetAgent.
  /// </summary>
  public override void ReflectForwards(object target) {
    if (target == null) {
      return;
    }
    base.ReflectForwards(target,23,"StopAction");
    base.ReflectForwards(target,26,"WaitAction");
    base.ReflectForwards(target,21,"StartAnimationAction");
    base.ReflectForwards(target,27,"WalkRandomDirAction");
    base.ReflectForwards(target,7,"EvadeTargetAction");
    base.ReflectForwards(target,4,"DieEffectAction");
    base.ReflectForwards(target,13,"NotifyDeathAction");
    base.ReflectForwards(target,1,"AdjustExperienceAction");
    base.ReflectForwards(target,3,"DestroyAction");
    base.ReflectForwards(target,29,"DurationDecorator");
    base.ReflectForwards(target,34,"WhileAliveDecorator");
    base.ReflectForwards(target,46,"WhileTargetNotInRangeDecorator");
    base.ReflectForwards(target,42,"WhileTargetInRangeDecorator");
    base.ReflectForwards(target,35,"WhileHealthDecorator");
    base.ReflectForwards(target,38,"WhileNotHealthDecorator");
  }

  // - tick 0 begin 
  // - sequence - 
  BehaveResult Tick0(Tree sender) {
    // rst0 marks the node as ticked so Reset0 has work to do. A node's Reset method does nothing
    // for a node that has not ticked since its last reset.
    rst0 = true;
    SetActiveComponent(0);
    // Debugger break: if the sender is plugged, it is unplugged and the node returns Running
    // without ticking its children. If the sender is already unplugged, the tick carries on past
    // the break.
    if (Debugging.ShouldBreak(this,0)) {
      bool currentPlugState = sender.Plugged; sender.Plugged = false; if (currentPlugState) {return B.Running;} 
    }
    BehaveResult result;
    // idx0 chooses the child. Only one child runs per call, so moving from Tick1 to Tick11 takes a
    // second tick.
    switch (idx0) {
      case 0: result = Tick1(sender);break;
      case 1: result = Tick11(sender);break;
      // An index past both children resets the node and reports Success.
      default: Reset0(sender);return B.Success;
    }
    switch (result) {
      // Trace: Tick1 succeeds, idx0 becomes 1 and Running is returned. On the next tick Tick11
      // succeeds, idx0 becomes 2, the node resets to 0 and reports Success. Any Failure resets at
      // once, so the next tick starts again from Tick1.
      case B.Success: if (++idx0 >= 2) {Reset0(sender);return B.Success;}else{return B.Running;}
      case B.Failure: Reset0(sender);return B.Failure;
    }
    // Running, or any other result, leaves idx0 unchanged, so the same child is ticked again next
    // time.
    return B.Running;
  }
  /// <summary>
  /// Resets both children and clears rst0 last. Each child's own rst flag decides whether it does
  /// anything.
  /// </summary>
  void Reset0(Tree sender) {
    if (!rst0) {
      return;
    }
    idx0 = 0;
    Reset1(sender);
    Reset11(sender);
    rst0 = false;
  }

  // - decorator - 
  BehaveResult Tick1(Tree sender) {
    rst1 = true;
    SetActiveComponent(1);
    if (Debugging.ShouldBreak(this,1)) {
      bool currentPlugState = sender.Plugged; sender.Plugged = false; if (currentPlugState) {return B.Running;} 
    }
    // The decorator check goes through the sender with id 34. init1 stays true until this node
    // first returns Running, so only the first call of a run carries the init step.
    // LastTickedDecorator is written after the check returns.
    var decoratorResult = sender.TickAgent(34,init1,sender,string.Empty,0f); sender.LastTickedDecorator = (int)34;
    // If the decorator returns Success, the child is ticked once, and a finished child ends the
    // decorator with the same result. If the decorator returns Failure, the node ends as Success
    // without ticking the child. Any other result ticks the child; if the child finishes, only the
    // child is reset and the decorator keeps running.
    switch (decoratorResult) {
      // init1 = false is reached only while the child is still running, so the next call passes
      // false and TickAgent skips the init step.
      case B.Success: switch (Tick2(sender)) {case B.Success:Reset1(sender);return B.Success; case B.Failure:Reset1(sender);return B.Failure;} init1 = false; break;
      case B.Failure: Reset1(sender);return B.Success;
      // goto case B.Success makes a failed child behave like a succeeded one: both reset Tick2 and
      // keep the decorator running.
      default: switch (Tick2(sender)) {case B.Success:Reset2(sender); break; case B.Failure:goto case B.Success; } init1 = false; break;
    }
    return B.Running;
  }
  /// <summary>
  /// Puts init1 back to true so the next run starts with the init step, resets the agent side of
  /// decorator 34, then resets the child sequence.
  /// </summary>
  void Reset1(Tree sender) {
    if (!rst1) {
      return;
    }
    init1 = true;
    // The reset goes through sender.ResetAgent, matching the sender.TickAgent call in Tick1.
    sender.ResetAgent(34,sender, string.Empty, 0f);
    Reset2(sender);
    rst1 = false;
  }

  // - sequence - 
  BehaveResult Tick2(Tree sender) {
    rst2 = true;
    SetActiveComponent(2);
    if (Debugging.ShouldBreak(this,2)) {
      bool currentPlugState = sender.Plugged; sender.Plugged = false; if (currentPlugState) {return B.Running;} 
    }
    BehaveResult result;
    // Same sequence rule as Tick0, using idx2. Tick3 must return Success before Tick5 runs, and
    // Tick3 also returns Success when decorator 46 fails.
    switch (idx2) {
      case 0: result = Tick3(sender);break;
      case 1: result = Tick5(sender);break;
      default: Reset2(sender);return B.Success;
    }
    switch (result) {
      case B.Success: if (++idx2 >= 2) {Reset2(sender);return B.Success;}else{return B.Running;}
      case B.Failure: Reset2(sender);return B.Failure;
    }
    return B.Running;
  }
  void Reset2(Tree sender) {
    if (!rst2) {
      return;
    }
    idx2 = 0;
    Reset3(sender);
    Reset5(sender);
    rst2 = false;
  }

  // - decorator - 
  BehaveResult Tick3(Tree sender) {
    rst3 = true;
    SetActiveComponent(3);
    if (Debugging.ShouldBreak(this,3)) {
      bool currentPlugState = sender.Plugged; sender.Plugged = false; if (currentPlugState) {return B.Running;} 
    }
    // Decorator 46 gets 10 as its float parameter; Reset3 passes the same value to ResetAgent.
    var decoratorResult = sender.TickAgent(46,init3,sender,string.Empty,10f); sender.LastTickedDecorator = (int)46;
    switch (decoratorResult) {
      case B.Success: switch (Tick4(sender)) {case B.Success:Reset3(sender);return B.Success; case B.Failure:Reset3(sender);return B.Failure;} init3 = false; break;
      case B.Failure: Reset3(sender);return B.Success;
      // While decorator 46 keeps running, ref4 is ticked and restarted each time it finishes. The
      // sequence moves on only after decorator 46 reports Failure, or reports Success with ref4
      // finishing in Success.
      default: switch (Tick4(sender)) {case B.Success:Reset4(sender); break; case B.Failure:goto case B.Success; } init3 = false; break;
    }
    return B.Running;
  }
  void Reset3(Tree sender) {
    if (!rst3) {
      return;
    }
    // Restores the init flag before the agent reset, so a run started after this reset calls the
    // init step for decorator 46 again.
    init3 = true;
    sender.ResetAgent(46,sender, string.Empty, 10f);
    Reset4(sender);
    rst3 = false;
  }

  // - inline - 
  BehaveResult Tick4(Tree sender) {
    rst4 = true;
    SetActiveComponent(4);
    if (Debugging.ShouldBreak(this,4)) {
      bool currentPlugState = sender.Plugged; sender.Plugged = false; if (currentPlugState) {return B.Running;} 
    }
    // The referenced tree is ticked with the sender's agent and data, not with this tree's fields.
    // Its Success or Failure is passed up after it has been reset.
    var result = ref4.Tick(sender.ActiveAgent,sender,sender.ActiveData);
    switch (result) {
      case B.Success: Reset4(sender);return B.Success;
      case B.Failure: Reset4(sender);return B.Failure;
    }
    // On Running, ref4 stays mid-run with rst4 true, so a later Reset4 from Reset3 can still reset
    // it.
    return B.Running;
  }
  void Reset4(Tree sender) {
    if (!rst4) {
      return;
    }
    // Called both when ref4 finishes in Tick4 and when Reset3 resets the decorator above it.
    ref4.Reset(sender.ActiveAgent,sender,sender.ActiveData);
    rst4 = false;
  }

  // - decorator - 
  BehaveResult Tick5(Tree sender) {
    rst5 = true;
    SetActiveComponent(5);
    if (Debugging.ShouldBreak(this,5)) {
      bool currentPlugState = sender.Plugged; sender.Plugged = false; if (currentPlugState) {return B.Running;} 
    }
    // Decorator 42, with 10 as its float parameter, guards the inner sequence. It is reached only
    // after Tick3 has returned Success inside Tick2.
    var decoratorResult = sender.TickAgent(42,init5,sender,string.Empty,10f); sender.LastTickedDecorator = (int)42;
    switch (decoratorResult) {
      case B.Success: switch (Tick6(sender)) {case B.Success:Reset5(sender);return B.Success; case B.Failure:Reset5(sender);return B.Failure;} init5 = false; break;
      case B.Failure: Reset5(sender);return B.Success;
      // As in Tick1, a finished inner sequence is reset and restarted while decorator 42 keeps
      // running.
      default: switch (Tick6(sender)) {case B.Success:Reset6(sender); break; case B.Failure:goto case B.Success; } init5 = false; break;
    }
    return B.Running;
  }
  void Reset5(Tree sender) {
    if (!rst5) {
      return;
    }
    init5 = true;
    sender.ResetAgent(42,sender, string.Empty, 10f);
    Reset6(sender);
    rst5 = false;
  }

  // - sequence - 
  BehaveResult Tick6(Tree sender) {
    rst6 = true;
    SetActiveComponent(6);
    if (Debugging.ShouldBreak(this,6)) {
      bool currentPlugState = sender.Plugged; sender.Plugged = false; if (currentPlugState) {return B.Running;} 
    }
    BehaveResult result;
    // Tick7 runs, then Tick9 on a later call, one child per call as in Tick0.
    switch (idx6) {
      case 0: result = Tick7(sender);break;
      case 1: result = Tick9(sender);break;
      default: Reset6(sender);return B.Success;
    }
    switch (result) {
      case B.Success: if (++idx6 >= 2) {Reset6(sender);return B.Success;}else{return B.Running;}
      case B.Failure: Reset6(sender);return B.Failure;
    }
    return B.Running;
  }
  void Reset6(Tree sender) {
    if (!rst6) {
      return;
    }
    idx6 = 0;
    Reset7(sender);
    Reset9(sender);
    rst6 = false;
  }

  // - decorator - 
  BehaveResult Tick7(Tree sender) {
    rst7 = true;
    SetActiveComponent(7);
    if (Debugging.ShouldBreak(this,7)) {
      bool currentPlugState = sender.Plugged; sender.Plugged = false; if (currentPlugState) {return B.Running;} 
    }
    // Decorator 35, with 0.99 as its float parameter. A Failure here makes Tick7 count as Success,
    // so the sequence moves on to Tick9.
    var decoratorResult = sender.TickAgent(35,init7,sender,string.Empty,0.99f); sender.LastTickedDecorator = (int)35;
    switch (decoratorResult) {
      case B.Success: switch (Tick8(sender)) {case B.Success:Reset7(sender);return B.Success; case B.Failure:Reset7(sender);return B.Failure;} init7 = false; break;
      case B.Failure: Reset7(sender);return B.Success;
      default: switch (Tick8(sender)) {case B.Success:Reset8(sender); break; case B.Failure:goto case B.Success; } init7 = false; break;
    }
    return B.Running;
  }
  void Reset7(Tree sender) {
    if (!rst7) {
      return;
    }
    init7 = true;
    sender.ResetAgent(35,sender, string.Empty, 0.99f);
    Reset8(sender);
    rst7 = false;
  }

  // - inline - 
  BehaveResult Tick8(Tree sender) {
    rst8 = true;
    SetActiveComponent(8);
    if (Debugging.ShouldBreak(this,8)) {
      bool currentPlugState = sender.Plugged; sender.Plugged = false; if (currentPlugState) {return B.Running;} 
    }
    // ref8 is ticked like ref4 but keeps its own progress, because it is a separate instance.
    var result = ref8.Tick(sender.ActiveAgent,sender,sender.ActiveData);
    switch (result) {
      case B.Success: Reset8(sender);return B.Success;
      case B.Failure: Reset8(sender);return B.Failure;
    }
    return B.Running;
  }
  void Reset8(Tree sender) {
    if (!rst8) {
      return;
    }
    ref8.Reset(sender.ActiveAgent,sender,sender.ActiveData);
    rst8 = false;
  }

  // - decorator - 
  BehaveResult Tick9(Tree sender) {
    rst9 = true;
    SetActiveComponent(9);
    if (Debugging.ShouldBreak(this,9)) {
      bool currentPlugState = sender.Plugged; sender.Plugged = false; if (currentPlugState) {return B.Running;} 
    }
    // Decorator 38 wraps ref10 with 0.99 as its float parameter; Reset9 passes the same value.
    var decoratorResult = sender.TickAgent(38,init9,sender,string.Empty,0.99f); sender.LastTickedDecorator = (int)38;
    switch (decoratorResult) {
      case B.Success: switch (Tick10(sender)) {case B.Success:Reset9(sender);return B.Success; case B.Failure:Reset9(sender);return B.Failure;} init9 = false; break;
      case B.Failure: Reset9(sender);return B.Success;
      default: switch (Tick10(sender)) {case B.Success:Reset10(sender); break; case B.Failure:goto case B.Success; } init9 = false; break;
    }
    return B.Running;
  }
  void Reset9(Tree sender) {
    if (!rst9) {
      return;
    }
    init9 = true;
    sender.ResetAgent(38,sender, string.Empty, 0.99f);
    Reset10(sender);
    rst9 = false;
  }

  // - inline - 
  BehaveResult Tick10(Tree sender) {
    rst10 = true;
    SetActiveComponent(10);
    if (Debugging.ShouldBreak(this,10)) {
      bool currentPlugState = sender.Plugged; sender.Plugged = false; if (currentPlugState) {return B.Running;} 
    }
    // Tick10 passes ref10's finished result up after resetting it, like Tick4.
    var result = ref10.Tick(sender.ActiveAgent,sender,sender.ActiveData);
    switch (result) {
      case B.Success: Reset10(sender);return B.Success;
      case B.Failure: Reset10(sender);return B.Failure;
    }
    return B.Running;
  }
  void Reset10(Tree sender) {
    if (!rst10) {
      return;
    }
    ref10.Reset(sender.ActiveAgent,sender,sender.ActiveData);
    rst10 = false;
  }

  // - inline - 
  BehaveResult Tick11(Tree sender) {
    rst11 = true;
    SetActiveComponent(11);
    if (Debugging.ShouldBreak(this,11)) {
      bool currentPlugState = sender.Plugged; sender.Plugged = false; if (currentPlugState) {return B.Running;} 
    }
    // ref11 runs only after Tick1 has returned Success: either decorator 34 failed, or it
    // succeeded and its child sequence succeeded.
    var result = ref11.Tick(sender.ActiveAgent,sender,sender.ActiveData);
    switch (result) {
      case B.Success: Reset11(sender);return B.Success;
      case B.Failure: Reset11(sender);return B.Failure;
    }
    return B.Running;
  }
  void Reset11(Tree sender) {
    if (!rst11) {
      return;
    }
    // Reached from Tick11 on completion and from Reset0 for a root reset.
    ref11.Reset(sender.ActiveAgent,sender,sender.ActiveData);
    rst11 = false;
  }

  // - members - 
  int activeComponent;
  /// <summary>
  /// Holds -1 outside TickAgent and ResetAgent calls, and the node id during them.
  /// </summary>
  int activeID;
  string activeStringParameter;
  float activeFloatParameter;
  IAgent activeAgent;
  object activeData;
  Tree activeReferenceTree;
  /// <summary>
  /// Written from Resources.Time at the start of each Tick.
  /// </summary>
  float lastTickTime;
  /// <summary>
  /// Integer copy of whichever of lastTickedAction and lastTickedDecorator was written last.
  /// </summary>
  int lastTicked;
  bool tickActive;
  /// <summary>
  /// Set by a Reset call that arrives while tickActive is true; Tick then runs the reset once the
  /// tick has ended.
  /// </summary>
  bool resetRequest;
  /// <summary>
  /// The init flag from the most recent TickAgent call.
  /// </summary>
  bool init;
  /// <summary>
  /// Gates Debugging.Update in SetActiveComponent until the constructor has registered this tree.
  /// </summary>
  bool m_DidRegisterDebug;
  BLBehaviourLibrary.ContextType activeContext;
  BLBehaviourLibrary.ActionType lastTickedAction;
  BLBehaviourLibrary.DecoratorType lastTickedDecorator;
  bool m_Plugged;

  /// <summary>
  /// Forward delegates, one set per node id. AIF and DIF fields hold init steps, ATF and DTF fields
  /// hold tick steps, and ARF and DRF fields hold reset steps, as stored by SetInitForward,
  /// SetTickForward and SetResetForward. A null field sends TickAgent or ResetAgent to the agent
  /// instead.
  /// </summary>
  TickForward AIFStop;
  TickForward ATFStop;
  ResetForward ARFStop;
  TickForward AIFWait;
  TickForward ATFWait;
  ResetForward ARFWait;
  TickForward AIFStartAnimation;
  TickForward ATFStartAnimation;
  ResetForward ARFStartAnimation;
  TickForward AIFWalkRandomDir;
  TickForward ATFWalkRandomDir;
  ResetForward ARFWalkRandomDir;
  TickForward AIFEvadeTarget;
  TickForward ATFEvadeTarget;
  ResetForward ARFEvadeTarget;
  TickForward AIFDieEffect;
  TickForward ATFDieEffect;
  ResetForward ARFDieEffect;
  TickForward AIFNotifyDeath;
  TickForward ATFNotifyDeath;
  ResetForward ARFNotifyDeath;
  TickForward AIFAdjustExperience;
  TickForward ATFAdjustExperience;
  ResetForward ARFAdjustExperience;
  TickForward AIFDestroy;
  TickForward ATFDestroy;
  ResetForward ARFDestroy;
  TickForward DIFDuration;
  TickForward DTFDuration;
  ResetForward DRFDuration;
  TickForward DIFWhileAlive;
  TickForward DTFWhileAlive;
  ResetForward DRFWhileAlive;
  TickForward DIFWhileTargetNotInRange;
  TickForward DTFWhileTargetNotInRange;
  ResetForward DRFWhileTargetNotInRange;
  TickForward DIFWhileTargetInRange;
  TickForward DTFWhileTargetInRange;
  ResetForward DRFWhileTargetInRange;
  TickForward DIFWhileHealth;
  TickForward DTFWhileHealth;
  ResetForward DRFWhileHealth;
  TickForward DIFWhileNotHealth;
  TickForward DTFWhileNotHealth;
  ResetForward DRFWhileNotHealth;

  /// <summary>
  /// Per-node state, named by node number. idx fields hold a sequence's current child, init fields
  /// whether a decorator's next call is its first, rst fields whether a node has ticked since its
  /// last reset, and ref fields the referenced subtrees.
  /// </summary>
  int idx0;
  bool rst0;
  bool init1;
  bool rst1;
  int idx2;
  bool rst2;
  bool init3;
  bool rst3;
  BTBehaviourLibraryT7 ref4;
  bool rst4;
  bool init5;
  bool rst5;
  int idx6;
  bool rst6;
  bool init7;
  bool rst7;
  BTBehaviourLibraryT7 ref8;
  bool rst8;
  bool init9;
  bool rst9;
  BTBehaviourLibraryT5 ref10;
  bool rst10;
  BTBehaviourLibraryT4 ref11;
  bool rst11;


}

#pragma warning restore 1591
