/*
 * Runs a fixed behaviour tree as a Behave.Runtime.Tree. Tick hands control to Tick0, a sequence
 * that moves on by at most one child per call: a stop action, a two-way priority choice between
 * two animation actions, then effect, notification, experience, wait and destroy actions. Each
 * leaf TickN calls sender.TickAgent with an action id. TickAgent passes the call to a registered
 * forward delegate, to the matching method on BABehaviourLibrary_BehaviourImpl, or to the agent's
 * generic Tick. Progress lives in fields: idx0 and idx2 hold the current child, the initN flags
 * mark a fresh start, and the rstN flags mark nodes that ran and need resetting. A reset that
 * arrives during a tick waits until Tick0 returns, and every node reports to the debugger, which
 * can pause a node or override an action's result.
 */
using Behave.Runtime;

public class BTBehaviourLibraryT33 : Behave.Runtime.Tree {

    /// <summary>
    /// Id of the node being evaluated, written by SetActiveComponent at the start of every TickN;
    /// it stays -1 until the first tick.
    /// </summary>
    private int activeComponent = -1;
    /// <summary>
    /// Action id being handled inside TickAgent or ResetAgent; both methods put it back to -1
    /// before they return normally.
    /// </summary>
    private int activeID = -1;
    /// <summary>
    /// Parameters of the action call in progress, exposed through ActiveStringParameter and
    /// ActiveFloatParameter; TickAgent clears both after its dispatch.
    /// </summary>
    private string activeStringParameter = string.Empty;
    private float activeFloatParameter;
    /// <summary>
    /// Written through the ActiveContext setter and put back to Unknown by Reset.
    /// </summary>
    private BLBehaviourLibrary.ContextType activeContext = BLBehaviourLibrary.ContextType.Unknown;
    /// <summary>
    /// Agent and data of the current Tick or Reset; both are nulled once that call finishes, so the
    /// getters return null outside one.
    /// </summary>
    private Behave.Runtime.IAgent activeAgent;
    private object activeData;
    /// <summary>
    /// Updated through the LastTickedAction and LastTickedDecorator setters; each leaf sets
    /// LastTickedAction right after its TickAgent call.
    /// </summary>
    private BLBehaviourLibrary.ActionType lastTickedAction = BLBehaviourLibrary.ActionType.Unknown;
    private BLBehaviourLibrary.DecoratorType lastTickedDecorator = BLBehaviourLibrary.DecoratorType.Unknown;
    private Behave.Runtime.Tree activeReferenceTree = null;
    private float lastTickTime = 0;
    private int lastTicked = 0;
    /// <summary>
    /// Plugged state of this tree; the breakpoint code in each TickN sets the sender's Plugged to
    /// false when the debugger asks to break.
    /// </summary>
    private bool m_Plugged = true;   
    /// <summary>
    /// tickActive is true only while Tick runs Tick0; resetRequest records a Reset that arrived
    /// during that window so Tick can apply it afterwards.
    /// </summary>
    private bool tickActive = false;
    private bool resetRequest = false;
    /// <summary>
    /// Init flag of the current TickAgent call, stored before the dispatch switch.
    /// </summary>
    private bool init;
    /// <summary>
    /// True only when an agent constructor registered this tree with the debugger;
    /// SetActiveComponent sends Debugging.Update only in that case.
    /// </summary>
    private bool m_DidRegisterDebug = false;

    // library functions
    private Behave.Runtime.TickForward AIFStop = null;
    /// <summary>
    /// Each action id has three delegate slots: the AIF one runs during TickAgent's init step, the
    /// ATF one on every TickAgent call, and the ARF one in ResetAgent. A null slot makes the call
    /// fall back to BABehaviourLibrary_BehaviourImpl or to the generic agent.
    /// </summary>
    private Behave.Runtime.TickForward ATFStop = null;
    private Behave.Runtime.ResetForward ARFStop = null;
    private Behave.Runtime.TickForward AIFDieEffect = null;
    private Behave.Runtime.TickForward ATFDieEffect = null;
    private Behave.Runtime.ResetForward ARFDieEffect = null;
    private Behave.Runtime.TickForward AIFNotifyDeath = null;
    private Behave.Runtime.TickForward ATFNotifyDeath = null;
    private Behave.Runtime.ResetForward ARFNotifyDeath = null;
    private Behave.Runtime.TickForward AIFAdjustExperience = null;
    private Behave.Runtime.TickForward ATFAdjustExperience = null;
    private Behave.Runtime.ResetForward ARFAdjustExperience = null;
    private Behave.Runtime.TickForward AIFWait = null;
    private Behave.Runtime.TickForward ATFWait = null;
    private Behave.Runtime.ResetForward ARFWait = null;
    private Behave.Runtime.TickForward AIFDestroy = null;
    private Behave.Runtime.TickForward ATFDestroy = null;
    private Behave.Runtime.ResetForward ARFDestroy = null;
    private Behave.Runtime.TickForward AIFStartAnimation = null;
    private Behave.Runtime.TickForward ATFStartAnimation = null;
    private Behave.Runtime.ResetForward ARFStartAnimation = null;

    // declarations
    public override System.Type LibraryActions { 
		// Reports the enum that names the action ids this tree dispatches on.
		get { return typeof(BLBehaviourLibrary.ActionType); } 
	}
    public override int ActiveContext { 
		// Casts the int straight to ContextType without a range check, so any value is stored.
		set { activeContext = (BLBehaviourLibrary.ContextType)value; } 
	}
    public override float Frequency { 
		// Fixed frequency of 1 for this tree.
		get { return 1; } 
	}
    public override string ActiveStringParameter { 
		get { return activeStringParameter; } 
	}
    public override float ActiveFloatParameter { 
		get { return activeFloatParameter; } 
	}
    public override Behave.Runtime.IAgent ActiveAgent { 
		get { return activeAgent; } 
	}
    public override object ActiveData { 
		get { return activeData; } 
	}
    public override int LastTickedAction { 
		// lastTicked is shared by this setter and LastTickedDecorator, so it holds the raw id of
		// whichever was set last.
		set { lastTickedAction = (BLBehaviourLibrary.ActionType)value; lastTicked = (int)lastTickedAction; } 
	}
    public override int LastTickedDecorator { 
		set { lastTickedDecorator = (BLBehaviourLibrary.DecoratorType)value; lastTicked = (int)lastTickedDecorator; } 
	}
    public override string Name { 
		// Fixed tree name; ToString returns it as well.
		get { return "MOB/SpiderDeath"; } 
	}
    public override string ToString() { 
		return Name; 
	}
    public override int ActiveComponent { 
		// Returns the node id from SetActiveComponent, or -1 before any tick.
		get { return activeComponent; } 
	}
    public override Behave.Runtime.Tree ActiveReferenceTree { 
		get { return activeReferenceTree; } 
	}

    /// <summary>
    /// Only initialises the core. It does not register with the debugger or call Init, so
    /// m_DidRegisterDebug stays false and debug updates are skipped; the finalizer still calls
    /// Unregister.
    /// </summary>
    internal BTBehaviourLibraryT33() {
        // activate tree
        Behave.Runtime.Core.Init();
    }

    /// <summary>
    /// Initialises the core, registers with the debugger, runs the base Init for the agent, and
    /// then binds forward delegates by reflection when reflectAgent is true.
    /// </summary>
    internal BTBehaviourLibraryT33(Behave.Runtime.IAgent agent, bool reflectAgent) {
        Behave.Runtime.Core.Init();

        if (resetRequest) {}

        // connect debug tool
        Behave.Debugger.Debugging.Register(this, agent);
        // Set after Register so SetActiveComponent starts sending debugger updates.
        m_DidRegisterDebug = true;

        Init(agent);
        // When false, no delegates are bound here, and TickAgent reaches the agent's typed methods
        // through its type checks.
        if (reflectAgent) { 
			ReflectForwards(agent); 
		}
    }

    /// <summary>
    /// A plain IAgent gets its forwards bound by reflection.
    /// </summary>
    internal BTBehaviourLibraryT33(Behave.Runtime.IAgent agent) : this(agent, true) {}
    /// <summary>
    /// A BABehaviourLibrary_BehaviourImpl agent skips reflection, because TickAgent already calls
    /// its typed Init/Tick/Reset methods directly.
    /// </summary>
    internal BTBehaviourLibraryT33(BABehaviourLibrary_BehaviourImpl agent) : this (agent, false) {}

    /// <summary>
    /// Unregisters from the debugger when the garbage collector finalizes the tree, so the timing
    /// is not predictable.
    /// </summary>
    ~BTBehaviourLibraryT33() { Behave.Debugger.Debugging.Unregister(this); }

    // file data
    public override byte[] AssetData { 
		// Asset bytes come from BLBehaviourLibrary.TreeAssetData, keyed by this tree's index and
		// the instance.
		get { return BLBehaviourLibrary.TreeAssetData(33, this); } 
	}
    public override bool Plugged { 
		get { return m_Plugged; } 
		set { m_Plugged = value; } 
	}

    /// <summary>
    /// One flag per node. For a leaf, true means its next TickAgent call passes init=true; the leaf
    /// sets it false while the action is Running and back to true on completion or reset. For
    /// init2, true means Tick2 must choose a branch again.
    /// </summary>
    private bool init1 = true;
    private bool init2 = true;
    private bool init3 = true;
    private bool init4 = true;
    private bool init5 = true;
    private bool init6 = true;
    private bool init7 = true;
    private bool init8 = true;
    private bool init9 = true;

    /// <summary>
    /// Records which node is being evaluated and pushes the tree state to the debugger when
    /// registered.
    /// </summary>
    private void SetActiveComponent(int id) {
        activeComponent = id;
        int uid = id;
        activeReferenceTree = null;
        if (null != activeReferenceTree && activeReferenceTree.ID == 0) {
            Behave.Debugger.Debugging.RegisterReferenceTree(activeReferenceTree);
        }
        if (m_DidRegisterDebug) {
            Behave.Debugger.Debugging.Update(this);
        }
    }
    // keep data input and function output
    public override Behave.Runtime.BehaveResult Tick(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
        // Marks the tick as active so that any Reset triggered inside Tick0 is deferred rather
        // than run mid-evaluation.
        tickActive = true;
        activeAgent = agent;
        activeData = data;
        // Timestamp of the latest tick, read from Resources.Time before evaluation starts.
        lastTickTime = Resources.Time;
        // Evaluation always starts at the root sequence; Tick0 resumes from idx0, not from its
        // first child.
        Behave.Runtime.BehaveResult result = Tick0(sender);
        // Clears the active agent and data so ActiveAgent and ActiveData report null between
        // ticks.
        activeData = null;
        activeAgent = null;
        tickActive = false;
        // A reset requested during the tick runs now, with the same agent, sender and data; the
        // result already computed is still returned.
        if (resetRequest) {
            Reset(agent, sender, data);
        }
        return result;
    }

    public override void Reset(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
        // Called during Tick0, the reset is only recorded, because resetting node state
        // mid-evaluation would corrupt idx0/idx2 and the init flags the tick is using.
        if (tickActive) {
            resetRequest = true;
            return;
        }
        resetRequest = false;
        activeAgent = agent;
        activeData = data;
        // Reset0 does nothing unless the root has ticked since its last reset.
        Reset0(sender);
        activeData = null;
        activeAgent = null;
        // Clears the last ticked ids and the context so a later tick starts from Unknown.
        lastTickedAction = BLBehaviourLibrary.ActionType.Unknown;
        lastTickedDecorator = BLBehaviourLibrary.DecoratorType.Unknown;
        activeContext = BLBehaviourLibrary.ContextType.Unknown;
    }

    /// <summary>
    /// Runs one action id for a leaf node. When init is true, it first runs the action's init step;
    /// a Failure there ends the call with Failure. Otherwise it takes the tick result. Afterwards
    /// the debugger may replace the result by action name.
    /// </summary>
    public override Behave.Runtime.BehaveResult TickAgent(int id, bool init, Behave.Runtime.Tree sender, string stringParameter, float floatParameter) {
        Behave.Runtime.BehaveResult result = Behave.Runtime.BehaveResult.Success;
        activeID = id;
        this.init = init;
        activeStringParameter = stringParameter;
        activeFloatParameter = floatParameter;

        // Each case follows the same order: init delegate, else the typed Init method, then tick
        // delegate, else the typed Tick method, else the agent's generic Tick.
        switch (id) {
            // ACTION
            case 23: // Stop
                // With no AIF delegate and an agent that is not BABehaviourLibrary_BehaviourImpl,
                // the init step is skipped and the tick step still runs.
                if (init) {
                    if (null != AIFStop) {
                        if (AIFStop(sender) == Behave.Runtime.BehaveResult.Failure) { 
							result = Behave.Runtime.BehaveResult.Failure; 
							// This break leaves the switch, so the tick step for this action is
							// skipped.
							break; 
						}
                    }
                    else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
                        if (((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitStopAction(sender) == Behave.Runtime.BehaveResult.Failure) { 
							result = Behave.Runtime.BehaveResult.Failure; 
							break; 
						}
                    }
                }
                // A bound tick delegate takes precedence over the agent's own methods.
                if (null != ATFStop) { 
					result = ATFStop(sender); 
				}
                else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) { 
					result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickStopAction(sender); 
				}
                else { 
					// Last fallback: the agent's generic Tick, which receives no action id; it can
					// use ActiveStringParameter and ActiveFloatParameter, still set at this point.
					result = sender.ActiveAgent.Tick(sender); 
				}
                break;

            // ACTION
            case 4: // DieEffectAction
                // Same init-then-tick pattern as Stop, for id 4.
                if (init) {
                    if (null != AIFDieEffect) {
                        if (AIFDieEffect(sender) == Behave.Runtime.BehaveResult.Failure) { 
							result = Behave.Runtime.BehaveResult.Failure; 
							break; 
						}
                    }
                    else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
                        if (((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitDieEffectAction(sender) == Behave.Runtime.BehaveResult.Failure) { 
							result = Behave.Runtime.BehaveResult.Failure; 
							break; 
						}
                    }
                }
                if (null != ATFDieEffect) { 
					result = ATFDieEffect(sender); 
				}
                else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) { 
					result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickDieEffectAction(sender); 
				}
                else { 
					result = sender.ActiveAgent.Tick(sender); 
				}
                break;

            // ACTION
            case 13: // NotifyDeathAction
                // Same pattern, for id 13.
                if (init) {
                    if (null != AIFNotifyDeath) {
                        if (AIFNotifyDeath(sender) == Behave.Runtime.BehaveResult.Failure) { 
							result = Behave.Runtime.BehaveResult.Failure; 
							break; 
						}
                    }
                    else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
                        if (((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitNotifyDeathAction(sender) == Behave.Runtime.BehaveResult.Failure) { 
							result = Behave.Runtime.BehaveResult.Failure; 
							break; 
						}
                    }
                }
                if (null != ATFNotifyDeath) { 
					result = ATFNotifyDeath(sender); 
				}
                else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) { 
					result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickNotifyDeathAction(sender); 
				}
                else { 
					result = sender.ActiveAgent.Tick(sender); 
				}
                break;

            // ACTION
            case 1: // AdjustExperienceAction
                // Same pattern, for id 1.
                if (init) {
                    if (null != AIFAdjustExperience) {
                        if (AIFAdjustExperience(sender) == Behave.Runtime.BehaveResult.Failure) { 
							result = Behave.Runtime.BehaveResult.Failure; 
							break; 
						}
                    }
                    else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
                        if (((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitAdjustExperienceAction(sender) == Behave.Runtime.BehaveResult.Failure) { 
							result = Behave.Runtime.BehaveResult.Failure; 
							break; 
						}
                    }
                }
                if (null != ATFAdjustExperience) { 
					result = ATFAdjustExperience(sender); 
				}
                else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) { 
					result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickAdjustExperienceAction(sender); 
				}
                else { 
					result = sender.ActiveAgent.Tick(sender); 
				}
                break;

            // ACTION
            case 26: // WaitAction
                // Same pattern, for id 26; Tick8 calls this with float parameter 4.
                if (init) {
                    if (null != AIFWait) {
                        if (AIFWait(sender) == Behave.Runtime.BehaveResult.Failure) { 
							result = Behave.Runtime.BehaveResult.Failure; 
							break; 
						}
                    }
                    else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
                        if (((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitWaitAction(sender) == Behave.Runtime.BehaveResult.Failure) { 
							result = Behave.Runtime.BehaveResult.Failure; 
							break; 
						}
                    }
                }
                if (null != ATFWait) { 
					result = ATFWait(sender); 
				}
                else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) { 
					result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickWaitAction(sender); 
				}
                else { 
					result = sender.ActiveAgent.Tick(sender); 
				}
                break;

            // ACTION
            case 3: // DestroyAction
                // Same pattern, for id 3.
                if (init) {
                    if (null != AIFDestroy) {
                        if (AIFDestroy(sender) == Behave.Runtime.BehaveResult.Failure) { 
							result = Behave.Runtime.BehaveResult.Failure; 
							break; 
						}
                    }
                    else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
                        if (((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitDestroyAction(sender) == Behave.Runtime.BehaveResult.Failure) { 
							result = Behave.Runtime.BehaveResult.Failure; 
							break; 
						}
                    }
                }
                if (null != ATFDestroy) { 
					result = ATFDestroy(sender); 
				}
                else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) { 
					result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickDestroyAction(sender); 
				}
                else { 
					result = sender.ActiveAgent.Tick(sender); 
				}
                break;

            // ACTION
            case 21: // StartAnimationAction
                // Same pattern, for id 21; Tick3 and Tick4 call this with different string
                // parameters.
                if (init) {
                    if (null != AIFStartAnimation) {
                        if (AIFStartAnimation(sender) == Behave.Runtime.BehaveResult.Failure) { 
							result = Behave.Runtime.BehaveResult.Failure; 
							break; 
						}
                    }
                    else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
                        if (((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitStartAnimationAction(sender) == Behave.Runtime.BehaveResult.Failure) { 
							result = Behave.Runtime.BehaveResult.Failure; 
							break; 
						}
                    }
                }
                if (null != ATFStartAnimation) { 
					result = ATFStartAnimation(sender); 
				}
                else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) { 
					result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickStartAnimationAction(sender); 
				}
                else { 
					result = sender.ActiveAgent.Tick(sender); 
				}
                break;
            default:
                // An id that is not handled here is logged and fails, but it still passes through
                // the debug override check below.
                Behave.Runtime.Resources.LogError("Tree evaluation error: Invalid ID: " + id);
                result = Behave.Runtime.BehaveResult.Failure;
                break;
        }

        // Clears the per-call state only after the dispatch, so delegates and agent methods can
        // read it during the call.
        activeID = -1;
        activeStringParameter = string.Empty;
        activeFloatParameter = 0;

        // BT-Debug: override agent task result
		var actionType = (BLBehaviourLibrary.ActionType)id;
        // For ids that IsAction accepts, a debugger override keyed by the enum name replaces
        // whatever result the dispatch produced, including an init Failure.
        if (BLBehaviourLibrary.IsAction(id)) {
            string methodName = actionType.ToString();
            if (Behave.Debugger.Debugging.HasOverride(sender, methodName)) {
                result = Behave.Debugger.Debugging.GetOverride(sender, methodName);
            }
        }
        return result;
    }

    /// <summary>
    /// Resets the action for an id. A bound reset delegate handles it alone and returns at once.
    /// Otherwise the typed Reset method runs when the agent is BABehaviourLibrary_BehaviourImpl,
    /// followed by the agent's generic Reset.
    /// </summary>
    public override void ResetAgent(int id, Behave.Runtime.Tree sender, string stringParameter, float floatParameter) {
        activeID = id;
        activeStringParameter = stringParameter;
        activeFloatParameter = floatParameter;

        switch (id) {
            // ACTION
            case 23: // Stop
                if (null != ARFStop) {
                    ARFStop(sender);
                    activeID = -1;
                    // This early return skips the generic agent Reset and leaves
                    // activeStringParameter and activeFloatParameter set.
                    return;
                }
                else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) { ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetStopAction(sender); }
                break;

            // ACTION
            case 4: // DieEffectAction
                // Same pattern as Stop, for id 4.
                if (null != ARFDieEffect) {
                    ARFDieEffect(sender);
                    activeID = -1;
                    return;
                }
                else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) { ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetDieEffectAction(sender); }
                break;

            // ACTION
            case 13: // NotifyDeathAction
                // Same pattern, for id 13.
                if (null != ARFNotifyDeath) {
                    ARFNotifyDeath(sender);
                    activeID = -1;
                    return;
                }
                else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) { ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetNotifyDeathAction(sender); }
                break;

            // ACTION
            case 1: // AdjustExperienceAction
                // Same pattern, for id 1.
                if (null != ARFAdjustExperience) {
                    ARFAdjustExperience(sender);
                    activeID = -1;
                    return;
                }
                else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) { ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetAdjustExperienceAction(sender); }
                break;

            // ACTION
            case 26: // WaitAction
                // Same pattern, for id 26.
                if (null != ARFWait) {
                    ARFWait(sender);
                    activeID = -1;
                    return;
                }
                else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) { ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetWaitAction(sender); }
                break;

            // ACTION
            case 3: // DestroyAction
                // Same pattern, for id 3.
                if (null != ARFDestroy) {
                    ARFDestroy(sender);
                    activeID = -1;
                    return;
                }
                else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) { ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetDestroyAction(sender); }
                break;

            // ACTION
            case 21: // StartAnimationAction
                // Same pattern, for id 21.
                if (null != ARFStartAnimation) {
                    ARFStartAnimation(sender);
                    activeID = -1;
                    return;
                }
                else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) { ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetStartAnimationAction(sender); }
                break;
        }
        // Reached for the typed-method path, for agents without typed methods, and for unknown
        // ids, which are not logged here.
        sender.ActiveAgent.Reset(sender);
        activeID = -1;
        activeStringParameter = string.Empty;
        activeFloatParameter = 0;
    }

    /// <summary>
    /// Stores an init delegate for one of the seven action ids and returns true; for any other id
    /// it stores nothing and returns false. Passing null clears the slot and restores the fallback
    /// path.
    /// </summary>
    public override bool SetInitForward(int id, Behave.Runtime.TickForward init) {
        switch (id) {
            case 23: AIFStop = init; break;
            case 4: AIFDieEffect = init; break;
            case 13: AIFNotifyDeath = init; break;
            case 1: AIFAdjustExperience = init; break;
            case 26: AIFWait = init; break;
            case 3: AIFDestroy = init; break;
            case 21: AIFStartAnimation = init; break;
            default: return false;
        }
        return true;
    }

    /// <summary>
    /// Same id mapping as SetInitForward, but for the delegate used on every tick.
    /// </summary>
    public override bool SetTickForward(int id, Behave.Runtime.TickForward tick) {
        switch (id) {
            case 23: ATFStop = tick; break;
            case 4: ATFDieEffect = tick; break;
            case 13: ATFNotifyDeath = tick; break;
            case 1: ATFAdjustExperience = tick; break;
            case 26: ATFWait = tick; break;
            case 3: ATFDestroy = tick; break;
            case 21: ATFStartAnimation = tick; break;
            default: return false;
        }
        return true;
    }

    /// <summary>
    /// Same id mapping again, for the delegate used by ResetAgent.
    /// </summary>
    public override bool SetResetForward(int id, Behave.Runtime.ResetForward reset) {
        switch (id) {
            case 23: ARFStop = reset; break;
            case 4: ARFDieEffect = reset; break;
            case 13: ARFNotifyDeath = reset; break;
            case 1: ARFAdjustExperience = reset; break;
            case 26: ARFWait = reset; break;
            case 3: ARFDestroy = reset; break;
            case 21: ARFStartAnimation = reset; break;
            default: return false;
        }
        return true;
    }

    /// <summary>
    /// Hands each action id and its name to the base ReflectForwards for the given target; a null
    /// target binds nothing.
    /// </summary>
    public override void ReflectForwards(object target) {
        if (null != target) {
            base.ReflectForwards(target, 23, "StopAction");
            base.ReflectForwards(target, 4, "DieEffectAction");
            base.ReflectForwards(target, 13, "NotifyDeathAction");
            base.ReflectForwards(target, 1, "AdjustExperienceAction");
            base.ReflectForwards(target, 26, "WaitAction");
            base.ReflectForwards(target, 3, "DestroyAction");
            base.ReflectForwards(target, 21, "StartAnimationAction");
        }
    }

    /// <summary>
    /// Set true when a node ticks and false when it resets, so ResetN calls ResetAgent only for
    /// nodes that have actually run.
    /// </summary>
    private bool rst0, rst1, rst2, rst3, rst4, rst5, rst6, rst7, rst8, rst9;
    /// <summary>
    /// idx0 is the current child of the root sequence (0 to 6); idx2 is the branch chosen by Tick2
    /// (3 or 4, 0 when reset).
    /// </summary>
    private int idx0, idx2; // active indexes on component

    /// <summary>
    /// Root sequence that runs one child per call. With idx0 at 0 and Stop succeeding, idx0 becomes
    /// 1 and Running is returned, so the next Tick resumes at Tick2. After Tick9 succeeds at idx0
    /// 6, idx0 reaches 7 and the sequence resets and returns Success.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick0(Behave.Runtime.Tree sender) {
        rst0 = true;
        SetActiveComponent(0);

        bool breakState;
        // Debug break: if the sender was plugged, it is unplugged and this call returns Running,
        // pausing here. While it stays unplugged, later calls pass the breakpoint and continue.
        if (Behave.Debugger.Debugging.ShouldBreak(this, 0)) {
             breakState = sender.Plugged;
            sender.Plugged = false;
            if (breakState) { 
				return Behave.Runtime.BehaveResult.Running; 
			}
        }

        Behave.Runtime.BehaveResult result;
        // Maps sequence positions to nodes: 0→Tick1, 1→Tick2, 2→Tick5, 3→Tick6, 4→Tick7, 5→Tick8,
        // 6→Tick9.
        switch (idx0) {
            case 0: result = Tick1(sender); break;
            case 1: result = Tick2(sender); break;
            case 2: result = Tick5(sender); break;
            case 3: result = Tick6(sender); break;
            case 4: result = Tick7(sender); break;
            case 5: result = Tick8(sender); break;
            case 6: result = Tick9(sender); break;
            // An index outside 0 to 6 resets the sequence and reports Success.
            default: Reset0(sender); return Behave.Runtime.BehaveResult.Success;
        }

        switch(result) {
            case Behave.Runtime.BehaveResult.Success:
                // Only one child advances per call, even when the next child could run
                // immediately.
                idx0++;
                if (idx0 >= 7) {
                    Reset0(sender);
                    return Behave.Runtime.BehaveResult.Success;
                }
                return Behave.Runtime.BehaveResult.Running;
            case Behave.Runtime.BehaveResult.Failure:
                // Any child failing aborts the whole sequence and resets every node that has run.
                Reset0(sender);
                return Behave.Runtime.BehaveResult.Failure;
            // A Running child keeps idx0, so the same child is ticked again next time.
            default:
                return Behave.Runtime.BehaveResult.Running;
        }
    }

    /// <summary>
    /// Restarts the sequence at its first child and resets all its children; each child's own rst
    /// flag decides whether it does any work.
    /// </summary>
    private void Reset0(Behave.Runtime.Tree sender) {
        if (!rst0)
            return;
        idx0 = 0;
        Reset1(sender);
        Reset2(sender);
        Reset5(sender);
        Reset6(sender);
        Reset7(sender);
        Reset8(sender);
        Reset9(sender);
        rst0 = false;
    }

    /// <summary>
    /// Leaf for action 23 (Stop) with no parameters; it returns the action's result and resets
    /// itself on Success or Failure.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick1(Behave.Runtime.Tree sender) {
        rst1 = true;
        SetActiveComponent(1);

        bool breakState;
        if (Behave.Debugger.Debugging.ShouldBreak(this, 1)) {
             breakState = sender.Plugged;
            sender.Plugged = false;
            if (breakState) { 
				return Behave.Runtime.BehaveResult.Running; 
			}
        }

        Behave.Runtime.BehaveResult result = sender.TickAgent(23, init1, sender, string.Empty, 0f); // mob.StopAction
        sender.LastTickedAction = 23;
        // init1 is false only while the action is Running, so a completed or failed action starts
        // with init=true on its next run.
        init1 = result != Behave.Runtime.BehaveResult.Running;
        if (result == Behave.Runtime.BehaveResult.Success) {
            // Resetting on completion calls ResetAgent for the action and sets init1 back to true.
            Reset1(sender);
            return Behave.Runtime.BehaveResult.Success;
        }
        else if (result == Behave.Runtime.BehaveResult.Failure) {
            Reset1(sender);
            return Behave.Runtime.BehaveResult.Failure;
        }
        return Behave.Runtime.BehaveResult.Running;
    }

    /// <summary>
    /// Sets the init flag back to true and resets the action through the sender; skipped when the
    /// node has not ticked since its last reset.
    /// </summary>
    private void Reset1(Behave.Runtime.Tree sender) {
        if (!rst1)
            return;
        init1 = true;
        sender.ResetAgent(23, sender, string.Empty, 0f); // mob.StopAction
        rst1 = false;
    }

    /// <summary>
    /// Priority selector between Tick3 and Tick4. It chooses a branch only when init2 is true and
    /// keeps that branch while it returns Running.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick2(Behave.Runtime.Tree sender) {
        rst2 = true;
        SetActiveComponent(2);

        bool breakState;
        if (Behave.Debugger.Debugging.ShouldBreak(this, 2)) {
             breakState = sender.Plugged;
            sender.Plugged = false;
            if (breakState) { 
				return Behave.Runtime.BehaveResult.Running; 
			}
        }

        if (init2) {
            // The agent's SelectTopPriority result is cast to PriorityType: PriorityOutput1
            // selects idx2 3 (Tick3) and PriorityOutput2 selects idx2 4 (Tick4).
            switch ((BLBehaviourLibrary.PriorityType)sender.ActiveAgent.SelectTopPriority(sender, new int[4]{ 0, 1, 0, 1 })) {
                case BLBehaviourLibrary.PriorityType.PriorityOutput1:
                    idx2 = 3;
                    break;
                case BLBehaviourLibrary.PriorityType.PriorityOutput2:
                    idx2 = 4;
                    break;
                case BLBehaviourLibrary.PriorityType.Unknown:
                    // An Unknown or other priority fails at once, without ticking either branch
                    // and without calling Reset2.
                    return Behave.Runtime.BehaveResult.Failure;
                default:
                    return Behave.Runtime.BehaveResult.Failure;
            }
        }

        // Starts as Failure, so an idx2 other than 3 or 4 yields Failure from the switch below.
        Behave.Runtime.BehaveResult result = Behave.Runtime.BehaveResult.Failure;
        switch (idx2) {
            case 3: result = Tick3(sender); break;
            case 4: result = Tick4(sender); break;
        }

        switch(result) {
            case Behave.Runtime.BehaveResult.Success:
                Reset2(sender);
                return Behave.Runtime.BehaveResult.Success;
            case Behave.Runtime.BehaveResult.Failure:
                Reset2(sender);
                return Behave.Runtime.BehaveResult.Failure;
            case Behave.Runtime.BehaveResult.Running:
                // Clearing init2 locks the chosen branch until it finishes or Reset2 runs.
                init2 = false;
                return Behave.Runtime.BehaveResult.Running;
        }
        // Reached only if result is not Success, Failure or Running.
        return Behave.Runtime.BehaveResult.Failure;
    }

    /// <summary>
    /// Clears the branch choice and resets both branches; the branch that never ran is skipped by
    /// its own rst flag.
    /// </summary>
    private void Reset2(Behave.Runtime.Tree sender) {
        if (!rst2)
            return;
        init2 = true;
        idx2 = 0;
        Reset3(sender);
        Reset4(sender);
        rst2 = false;
    }

    /// <summary>
    /// Branch chosen for PriorityOutput1: action 21 with string parameter "death1".
    /// </summary>
    private Behave.Runtime.BehaveResult Tick3(Behave.Runtime.Tree sender) {
        rst3 = true;
        SetActiveComponent(3);

        bool breakState;
        if (Behave.Debugger.Debugging.ShouldBreak(this, 3)) {
             breakState = sender.Plugged;
            sender.Plugged = false;
            if (breakState) { 
				return Behave.Runtime.BehaveResult.Running; 
			}
        }

        Behave.Runtime.BehaveResult result = sender.TickAgent(21, init3, sender, "death1", 0f); // mob.StartAnimationAction
        sender.LastTickedAction = 21;
        init3 = result != Behave.Runtime.BehaveResult.Running;
        if (result == Behave.Runtime.BehaveResult.Success) {
            Reset3(sender);
            return Behave.Runtime.BehaveResult.Success;
        }
        else if (result == Behave.Runtime.BehaveResult.Failure) {
            Reset3(sender);
            return Behave.Runtime.BehaveResult.Failure;
        }
        return Behave.Runtime.BehaveResult.Running;
    }

    /// <summary>
    /// The reset passes the same string parameter the tick used.
    /// </summary>
    private void Reset3(Behave.Runtime.Tree sender) {
        if (!rst3)
            return;
        init3 = true;
        sender.ResetAgent(21, sender, "death1", 0f); // mob.StartAnimationAction
        rst3 = false;
    }

    /// <summary>
    /// Branch chosen for PriorityOutput2: action 21 with string parameter "death2".
    /// </summary>
    private Behave.Runtime.BehaveResult Tick4(Behave.Runtime.Tree sender) {
        rst4 = true;
        SetActiveComponent(4);

        bool breakState;
        if (Behave.Debugger.Debugging.ShouldBreak(this, 4)) {
             breakState = sender.Plugged;
            sender.Plugged = false;
            if (breakState) { 
				return Behave.Runtime.BehaveResult.Running; 
			}
        }

        Behave.Runtime.BehaveResult result = sender.TickAgent(21, init4, sender, "death2", 0f); // mob.StartAnimationAction
        sender.LastTickedAction = 21;
        init4 = result != Behave.Runtime.BehaveResult.Running;
        if (result == Behave.Runtime.BehaveResult.Success) {
            Reset4(sender);
            return Behave.Runtime.BehaveResult.Success;
        }
        else if (result == Behave.Runtime.BehaveResult.Failure) {
            Reset4(sender);
            return Behave.Runtime.BehaveResult.Failure;
        }
        return Behave.Runtime.BehaveResult.Running;
    }

    /// <summary>
    /// The reset passes the same "death2" parameter as Tick4.
    /// </summary>
    private void Reset4(Behave.Runtime.Tree sender) {
        if (!rst4)
            return;
        init4 = true;
        sender.ResetAgent(21, sender, "death2", 0f); // mob.StartAnimationAction
        rst4 = false;
    }

    /// <summary>
    /// Leaf for action 4 with no parameters, run third in the sequence.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick5(Behave.Runtime.Tree sender) {
        rst5 = true;
        SetActiveComponent(5);

        bool breakState;
        if (Behave.Debugger.Debugging.ShouldBreak(this, 5)) {
             breakState = sender.Plugged;
            sender.Plugged = false;
            if (breakState) { 
				return Behave.Runtime.BehaveResult.Running; 
			}
        }

        Behave.Runtime.BehaveResult result = sender.TickAgent(4, init5, sender, string.Empty, 0f); // mob.DieEffectAction
        sender.LastTickedAction = 4;
        init5 = result != Behave.Runtime.BehaveResult.Running;
        if (result == Behave.Runtime.BehaveResult.Success) {
            Reset5(sender);
            return Behave.Runtime.BehaveResult.Success;
        }
        else if (result == Behave.Runtime.BehaveResult.Failure) {
            Reset5(sender);
            return Behave.Runtime.BehaveResult.Failure;
        }
        return Behave.Runtime.BehaveResult.Running;
    }

    /// <summary>
    /// Resets action 4 only if Tick5 ran since the last reset.
    /// </summary>
    private void Reset5(Behave.Runtime.Tree sender) {
        if (!rst5)
            return;
        init5 = true;
        sender.ResetAgent(4, sender, string.Empty, 0f); // mob.DieEffectAction
        rst5 = false;
    }

    /// <summary>
    /// Leaf for action 13 with no parameters, run fourth in the sequence.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick6(Behave.Runtime.Tree sender) {
        rst6 = true;
        SetActiveComponent(6);

        bool breakState;
        if (Behave.Debugger.Debugging.ShouldBreak(this, 6)) {
             breakState = sender.Plugged;
            sender.Plugged = false;
            if (breakState) { 
				return Behave.Runtime.BehaveResult.Running; 
			}
        }

        Behave.Runtime.BehaveResult result = sender.TickAgent(13, init6, sender, string.Empty, 0f); // mob.NotifyDeathAction
        sender.LastTickedAction = 13;
        init6 = result != Behave.Runtime.BehaveResult.Running;
        if (result == Behave.Runtime.BehaveResult.Success) {
            Reset6(sender);
            return Behave.Runtime.BehaveResult.Success;
        }
        else if (result == Behave.Runtime.BehaveResult.Failure) {
            Reset6(sender);
            return Behave.Runtime.BehaveResult.Failure;
        }
        return Behave.Runtime.BehaveResult.Running;
    }

    /// <summary>
    /// Resets action 13 only if Tick6 ran since the last reset.
    /// </summary>
    private void Reset6(Behave.Runtime.Tree sender) {
        if (!rst6)
            return;
        init6 = true;
        sender.ResetAgent(13, sender, string.Empty, 0f); // mob.NotifyDeathAction
        rst6 = false;
    }

    /// <summary>
    /// Leaf for action 1 with no parameters, run fifth in the sequence.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick7(Behave.Runtime.Tree sender) {
        rst7 = true;
        SetActiveComponent(7);

        bool breakState;
        if (Behave.Debugger.Debugging.ShouldBreak(this, 7)) {
             breakState = sender.Plugged;
            sender.Plugged = false;
            if (breakState) { 
				return Behave.Runtime.BehaveResult.Running; 
			}
        }

        Behave.Runtime.BehaveResult result = sender.TickAgent(1, init7, sender, string.Empty, 0f); // mob.AdjustExperienceAction
        sender.LastTickedAction = 1;
        init7 = result != Behave.Runtime.BehaveResult.Running;
        if (result == Behave.Runtime.BehaveResult.Success) {
            Reset7(sender);
            return Behave.Runtime.BehaveResult.Success;
        }
        else if (result == Behave.Runtime.BehaveResult.Failure) {
            Reset7(sender);
            return Behave.Runtime.BehaveResult.Failure;
        }
        return Behave.Runtime.BehaveResult.Running;
    }

    /// <summary>
    /// Resets action 1 only if Tick7 ran since the last reset.
    /// </summary>
    private void Reset7(Behave.Runtime.Tree sender) {
        if (!rst7)
            return;
        init7 = true;
        sender.ResetAgent(1, sender, string.Empty, 0f); // mob.AdjustExperienceAction
        rst7 = false;
    }

    /// <summary>
    /// Leaf for action 26 with float parameter 4; while it returns Running the sequence stays at
    /// this step.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick8(Behave.Runtime.Tree sender) {
        rst8 = true;
        SetActiveComponent(8);

        bool breakState;
        if (Behave.Debugger.Debugging.ShouldBreak(this, 8)) {
             breakState = sender.Plugged;
            sender.Plugged = false;
            if (breakState) { 
				return Behave.Runtime.BehaveResult.Running; 
			}
        }

        Behave.Runtime.BehaveResult result = sender.TickAgent(26, init8, sender, string.Empty, 4f); // mob.WaitAction
        sender.LastTickedAction = 26;
        init8 = result != Behave.Runtime.BehaveResult.Running;
        if (result == Behave.Runtime.BehaveResult.Success) {
            Reset8(sender);
            return Behave.Runtime.BehaveResult.Success;
        }
        else if (result == Behave.Runtime.BehaveResult.Failure) {
            Reset8(sender);
            return Behave.Runtime.BehaveResult.Failure;
        }
        return Behave.Runtime.BehaveResult.Running;
    }

    /// <summary>
    /// The reset passes the same float parameter 4 as the tick.
    /// </summary>
    private void Reset8(Behave.Runtime.Tree sender) {
        if (!rst8)
            return;
        init8 = true;
        sender.ResetAgent(26, sender, string.Empty, 4f); // mob.WaitAction
        rst8 = false;
    }

    /// <summary>
    /// Last leaf of the sequence, action 3; its Success takes idx0 to 7, which completes the root.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick9(Behave.Runtime.Tree sender) {
        rst9 = true;
        SetActiveComponent(9);

        bool breakState;
        if (Behave.Debugger.Debugging.ShouldBreak(this, 9)) {
             breakState = sender.Plugged;
            sender.Plugged = false;
            if (breakState) { 
				return Behave.Runtime.BehaveResult.Running; 
			}
        }

        Behave.Runtime.BehaveResult result = sender.TickAgent(3, init9, sender, string.Empty, 0f); // mob.DestroyAction
        sender.LastTickedAction = 3;
        init9 = result != Behave.Runtime.BehaveResult.Running;
        if (result == Behave.Runtime.BehaveResult.Success) {
            Reset9(sender);
            return Behave.Runtime.BehaveResult.Success;
        }
        else if (result == Behave.Runtime.BehaveResult.Failure) {
            Reset9(sender);
            return Behave.Runtime.BehaveResult.Failure;
        }
        return Behave.Runtime.BehaveResult.Running;
    }

    /// <summary>
    /// Resets action 3 only if Tick9 ran since the last reset.
    /// </summary>
    private void Reset9(Behave.Runtime.Tree sender) {
        if (!rst9)
            return;
        init9 = true;
        sender.ResetAgent(3, sender, string.Empty, 0f); // mob.DestroyAction
        rst9 = false;
    }

}
