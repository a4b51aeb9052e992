/*
 * Runs one fixed behaviour tree, named MOB.SpiderWander, for an agent. A root priority selector
 * picks an emotion, rotate or walk branch, and each branch is a sequence of action leaves and
 * Duration decorators. Every tick enters at Tick and goes down through the numbered TickN methods;
 * each leaf calls sender.TickAgent with an action or decorator id. TickAgent sends that id to a
 * registered delegate, to a matching method on a BABehaviourLibrary_BehaviourImpl agent, or else
 * to agent.Tick. Delegates come from the SetInitForward, SetTickForward and SetResetForward
 * overloads, which callers or ReflectForwards fill. Per-node idx, init and rst fields hold
 * progress between ticks, and the ResetN chain clears them again.
 */
using System;
using System.Reflection;
using Behave.Runtime;

public class BTBehaviourLibraryC0T35 : Behave.Runtime.Tree {
	private System.Int32 activeComponent = -1;
	/// <summary>
	/// Holds the id given to TickAgent or ResetAgent while that call runs. Every normal exit path
	/// of both methods puts it back to -1, so it reads -1 between calls.
	/// </summary>
	private System.Int32 activeID = -1;
	/// <summary>
	/// Copied from sender.ActiveContext at the start of each Tick and exposed as an int through
	/// ActiveContext. Reset puts it back to Unknown.
	/// </summary>
	private BLBehaviourLibrary.ContextType activeContext = BLBehaviourLibrary.ContextType.Unknown;
	/// <summary>
	/// Written only through the LastTickedAction setter. The leaves call that setter on sender
	/// right after each TickAgent call.
	/// </summary>
	private BLBehaviourLibrary.ActionType lastTickedAction = BLBehaviourLibrary.ActionType.Unknown;
	/// <summary>
	/// Written only through the LastTickedDecorator setter. Tick2, Tick10 and Tick22 call it after
	/// ticking decorator id 15.
	/// </summary>
	private BLBehaviourLibrary.DecoratorType lastTickedDecorator = BLBehaviourLibrary.DecoratorType.Unknown;
	
	/// <summary>
	/// Time read from Resources.Time when the latest Tick began. No other member shown here reads
	/// it.
	/// </summary>
	private System.Single lastTickTime;
	/// <summary>
	/// One flag per node, numbered after its TickN method. For leaves and decorators, true means
	/// the next TickAgent call passes init=true, so an init handler runs first. A leaf clears its
	/// flag while its handler returns Running, and its ResetN sets it back to true. For the
	/// selectors 18 and 19, true means the next tick chooses a priority again.
	/// </summary>
	private System.Boolean init1 = true;
	private System.Boolean init2 = true;
	private System.Boolean init3 = true;
	private System.Boolean init4 = true;
	private System.Boolean init6 = true;
	private System.Boolean init7 = true;
	private System.Boolean init9 = true;
	private System.Boolean init10 = true;
	private System.Boolean init11 = true;
	private System.Boolean init13 = true;
	private System.Boolean init14 = true;
	private System.Boolean init16 = true;
	private System.Boolean init17 = true;
	private System.Boolean init18 = true;
	private System.Boolean init19 = true;
	private System.Boolean init21 = true;
	private System.Boolean init22 = true;
	private System.Boolean init23 = true;
	/// <summary>
	/// Shared by both LastTicked setters, so it holds whichever id was written last. After Tick2
	/// runs its child Tick3, it holds action id 2 and no longer decorator id 15.
	/// </summary>
	private System.Int32 lastTicked;
	/// <summary>
	/// Init flag of the most recent TickAgent call, read back through TickInit.
	/// </summary>
	private System.Boolean m_Init;
	
	/// <summary>
	/// Handler slots for action id 1. AIFStartAnimation and AIFSStartAnimation are the two init
	/// forms, and ATFStartAnimation, ATFSStartAnimation and ATFPStartAnimation the three tick
	/// forms. The three ARF fields are the reset forms. The Set*Forward overloads keep at most one
	/// non-null slot per stage, and TickAgent and ResetAgent try the slots in the order listed. The
	/// blocks below repeat this layout for ids 2 to 5.
	/// </summary>
	private Behave.Runtime.TickForward AIFStartAnimation;
	private Behave.Runtime.TickForwardShort AIFSStartAnimation;
	private Behave.Runtime.TickForward ATFStartAnimation;
	private Behave.Runtime.TickForwardShort ATFSStartAnimation;
	private Behave.Runtime.TickForwardProperty ATFPStartAnimation;
	private Behave.Runtime.ResetForward ARFStartAnimation;
	private Behave.Runtime.ResetForwardShort ARFSStartAnimation;
	private Behave.Runtime.ResetForwardProperty ARFPStartAnimation;
	private Behave.Runtime.TickForward AIFWalkRandomDir;
	private Behave.Runtime.TickForwardShort AIFSWalkRandomDir;
	private Behave.Runtime.TickForward ATFWalkRandomDir;
	private Behave.Runtime.TickForwardShort ATFSWalkRandomDir;
	private Behave.Runtime.TickForwardProperty ATFPWalkRandomDir;
	private Behave.Runtime.ResetForward ARFWalkRandomDir;
	private Behave.Runtime.ResetForwardShort ARFSWalkRandomDir;
	private Behave.Runtime.ResetForwardProperty ARFPWalkRandomDir;
	private Behave.Runtime.TickForward AIFWait;
	private Behave.Runtime.TickForwardShort AIFSWait;
	private Behave.Runtime.TickForward ATFWait;
	private Behave.Runtime.TickForwardShort ATFSWait;
	private Behave.Runtime.TickForwardProperty ATFPWait;
	private Behave.Runtime.ResetForward ARFWait;
	private Behave.Runtime.ResetForwardShort ARFSWait;
	private Behave.Runtime.ResetForwardProperty ARFPWait;
	private Behave.Runtime.TickForward AIFStop;
	private Behave.Runtime.TickForwardShort AIFSStop;
	private Behave.Runtime.TickForward ATFStop;
	private Behave.Runtime.TickForwardShort ATFSStop;
	private Behave.Runtime.TickForwardProperty ATFPStop;
	private Behave.Runtime.ResetForward ARFStop;
	private Behave.Runtime.ResetForwardShort ARFSStop;
	private Behave.Runtime.ResetForwardProperty ARFPStop;
	private Behave.Runtime.TickForward AIFRandomRotate;
	private Behave.Runtime.TickForwardShort AIFSRandomRotate;
	private Behave.Runtime.TickForward ATFRandomRotate;
	private Behave.Runtime.TickForwardShort ATFSRandomRotate;
	private Behave.Runtime.TickForwardProperty ATFPRandomRotate;
	private Behave.Runtime.ResetForward ARFRandomRotate;
	private Behave.Runtime.ResetForwardShort ARFSRandomRotate;
	private Behave.Runtime.ResetForwardProperty ARFPRandomRotate;
	/// <summary>
	/// Same layout of slots for decorator id 15. The D fields are filled by the same Set*Forward
	/// overloads and read in the case 15 branches of TickAgent and ResetAgent.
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
	/// Position of the next child that sequence Tick0 ticks, from 0 to 2. idx5, idx8, idx12, idx15
	/// and idx20 do the same for their two-child sequences, and their ResetN methods put them back
	/// to 0.
	/// </summary>
	private System.Int32 idx0;
	/// <summary>
	/// One flag per node, set to true at the start of its TickN and cleared at the end of its
	/// ResetN. While false, that ResetN returns at once, so a reset cascade reaches ResetAgent only
	/// for nodes that were ticked since they were last reset.
	/// </summary>
	private System.Boolean rst0;
	private System.Boolean rst1;
	private System.Boolean rst2;
	private System.Boolean rst3;
	private System.Boolean rst4;
	private System.Int32 idx5;
	private System.Boolean rst5;
	private System.Boolean rst6;
	private System.Boolean rst7;
	private System.Int32 idx8;
	private System.Boolean rst8;
	private System.Boolean rst9;
	private System.Boolean rst10;
	private System.Boolean rst11;
	private System.Int32 idx12;
	private System.Boolean rst12;
	private System.Boolean rst13;
	private System.Boolean rst14;
	private System.Int32 idx15;
	private System.Boolean rst15;
	private System.Boolean rst16;
	private System.Boolean rst17;
	/// <summary>
	/// Unlike the sequence indexes, idx18 and idx19 hold the number of the chosen child TickN
	/// method, not a position.
	/// </summary>
	private System.Int32 idx18;
	private System.Boolean rst18;
	private System.Int32 idx19;
	private System.Boolean rst19;
	private System.Int32 idx20;
	private System.Boolean rst20;
	private System.Boolean rst21;
	private System.Boolean rst22;
	private System.Boolean rst23;
	
	/// <summary>
	/// Chains to the two-argument constructor with reflection on, so the agent's own matching
	/// methods and properties become forwards.
	/// </summary>
	internal BTBehaviourLibraryC0T35(Behave.Runtime.IAgent agent) : this(agent, true) {
	}
	
	internal BTBehaviourLibraryC0T35(Behave.Runtime.IAgent agent,System.Boolean reflectAgent) {
		// Core.Init runs before the tree binds to the agent, and forwards are reflected only after
		// base.Init. With reflectAgent false, every slot stays null until a Set*Forward call fills
		// it. Until then TickAgent uses the BABehaviourLibrary_BehaviourImpl methods or
		// agent.Tick.
		Behave.Runtime.Core.Init();
		base.Init(agent);
		
		if (reflectAgent) {
			ReflectForwards(agent);
		}
		
	}
	
	internal BTBehaviourLibraryC0T35() {
		// Unlike the other constructors, this one neither calls base.Init nor reflects any
		// forwards.
		Behave.Runtime.Core.Init();
	}
	
	
    public  override System.Int32 ActiveContext {
	    get {
	        // The stored enum is returned as its int value. It is the context taken from the
	        // sender at the last Tick, or Unknown after a Reset.
	        return (System.Int32) activeContext;
	    }
    }
    
    public  override System.Single Frequency {
	        get {
	            // Constant value reported to the runtime; nothing in this class reads it.
	            return 3F;
	        }
    }
    
    public  override System.Int32 LastTickedAction {
	    set {
	        // The int is cast to ActionType without a range check. Both fields are then updated,
	        // so lastTicked follows the action as well.
	        lastTickedAction = (BLBehaviourLibrary.ActionType) value;
	        lastTicked = (System.Int32) lastTickedAction;
	    }
    }
    
    public  override System.Int32 LastTickedDecorator {
	    set {
	        // Same pattern as LastTickedAction, but for DecoratorType. A later action write
	        // replaces this value in lastTicked.
	        lastTickedDecorator = (BLBehaviourLibrary.DecoratorType) value;
	        lastTicked = (System.Int32) lastTickedDecorator;
	    }
    }
    
    public  override System.String Name {
        get {
            // Fixed name of this tree; ToString returns it too.
            return "MOB.SpiderWander";
        }
    }
    
    public override System.String ToString() {
        return Name;
    }
    
    public  override System.Boolean TickInit {
        get {
            // Reports the init flag of the latest TickAgent call, so a handler can ask through the
            // tree whether it is running a first call.
            return m_Init;
        }
    }
    
    public  override System.Object AssetData {
        get {
            // No asset data is attached to this tree.
            return null;
        }
    }
    
	public override Behave.Runtime.BehaveResult Tick(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, System.Object data) {
	    // The context comes from sender, not from this tree. When another tree ticks this one,
	    // this tree reports the caller's context.
	    activeContext = (BLBehaviourLibrary.ContextType) sender.ActiveContext;
	    lastTickTime = Resources.Time;
	    // Tick18 is the root priority selector; the whole tree runs through it.
	    var result = Tick18(agent, sender, data);
	    // The full Reset runs only when this tree is its own sender and the root has finished.
	    // Tick18 has usually reset its subtree already, so Reset18 then does nothing because rst18
	    // is false. The exception is a root Success from an Unknown priority: rst18 is still true
	    // then, and this Reset clears it.
	    if (result != Behave.Runtime.BehaveResult.Running && sender == this) {
	        Reset(agent, sender, data);
	    }
	    return result;
	}

	public override void Reset(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, System.Object data) {
	      // Clears the tracking fields first, then starts the ResetN cascade from the root.
	      lastTickedAction = BLBehaviourLibrary.ActionType.Unknown;
	      lastTickedDecorator = BLBehaviourLibrary.DecoratorType.Unknown;
	      activeContext = BLBehaviourLibrary.ContextType.Unknown;
		// Every ResetN returns at once unless its node ran since its last reset. So only nodes
		// touched in this activation reach ResetAgent and their reset handlers.
		Reset18(agent, sender, data);
	}
	
	public override Behave.Runtime.BehaveResult TickAgent(Behave.Runtime.IAgent agent, System.Int32 id, System.Boolean init, Behave.Runtime.Tree sender, System.String stringParameter, System.Single floatParameter, System.Object data) {
		// Both fields are set before any handler runs, so handlers can read the current id and
		// TickInit during the call.
		activeID = id;
		m_Init = init;
		// Ids 1 to 5 are the StartAnimation, WalkRandomDir, Wait, Stop and RandomRotate actions,
		// and 15 is the Duration decorator, matching the handler names tried in each case. Any
		// other id skips the switch and goes to agent.Tick.
		switch (id) {
		case 1: {
			// The init stage runs only when init is true, and it tries just the first available of
			// the full delegate, the short delegate, then the agent's Init method. A Success from
			// it is returned straight away, so the tick stage is skipped for that call. Running or
			// Failure from init is dropped and the tick stage runs in the same call.
			if (init) {
				if (AIFStartAnimation != null) {
					if (AIFStartAnimation(sender, stringParameter, floatParameter, agent, data) == Behave.Runtime.BehaveResult.Success) {
						activeID = -1;
						return Behave.Runtime.BehaveResult.Success;
					}
				} else if(AIFSStartAnimation != null) {
					if (AIFSStartAnimation(sender) == Behave.Runtime.BehaveResult.Success) {
						activeID = -1;
						return Behave.Runtime.BehaveResult.Success;
					}
				} else if (agent is BABehaviourLibrary_BehaviourImpl && ((BABehaviourLibrary_BehaviourImpl) agent).InitStartAnimationAction(sender, stringParameter, floatParameter, agent, data) == Behave.Runtime.BehaveResult.Success) {
					activeID = -1;
					return Behave.Runtime.BehaveResult.Success;
				}
			}
			
			// The tick stage takes the first non-null of the full, short and property delegates,
			// then the agent's Tick method. The string and float parameters reach only the full
			// delegate and the agent method. For example, a short or property forward for id 1
			// never sees the "walk" that Tick1 passes.
			if (ATFStartAnimation != null) {
				Behave.Runtime.BehaveResult result = ATFStartAnimation(sender, stringParameter, floatParameter, agent, data);
				activeID = -1;
				return result;
			}
			
			if (ATFSStartAnimation != null)  {
				Behave.Runtime.BehaveResult result = ATFSStartAnimation(sender);
				activeID = -1;
				return result;
			}
			
			if (ATFPStartAnimation != null)  {
				Behave.Runtime.BehaveResult result = ATFPStartAnimation();
				activeID = -1;
				return result;
			}
			
			// The agent type check is the last option and only applies when no tick delegate is
			// registered for this id.
			if (agent is BABehaviourLibrary_BehaviourImpl) {
				Behave.Runtime.BehaveResult result = ((BABehaviourLibrary_BehaviourImpl) agent).TickStartAnimationAction(sender,stringParameter,floatParameter,agent,data);
				activeID = -1;
				return result;
			}
			
			// Reached when nothing handles this id, such as a plain IAgent with no forwards.
			// Control then falls through to agent.Tick after the switch.
			break;
		}
		case 2: {
			// Same order as case 1: an init Success ends the call; otherwise the tick stage runs.
			if (init) {
				if (AIFWalkRandomDir != null) {
					if (AIFWalkRandomDir(sender, stringParameter, floatParameter, agent, data) == Behave.Runtime.BehaveResult.Success) {
						activeID = -1;
						return Behave.Runtime.BehaveResult.Success;
					}
				} else if(AIFSWalkRandomDir != null) {
					if (AIFSWalkRandomDir(sender) == Behave.Runtime.BehaveResult.Success) {
						activeID = -1;
						return Behave.Runtime.BehaveResult.Success;
					}
				} else if (agent is BABehaviourLibrary_BehaviourImpl && ((BABehaviourLibrary_BehaviourImpl) agent).InitWalkRandomDirAction(sender, stringParameter, floatParameter, agent, data) == Behave.Runtime.BehaveResult.Success) {
					activeID = -1;
					return Behave.Runtime.BehaveResult.Success;
				}
			}
			
			if (ATFWalkRandomDir != null) {
				Behave.Runtime.BehaveResult result = ATFWalkRandomDir(sender, stringParameter, floatParameter, agent, data);
				activeID = -1;
				return result;
			}
			
			if (ATFSWalkRandomDir != null)  {
				Behave.Runtime.BehaveResult result = ATFSWalkRandomDir(sender);
				activeID = -1;
				return result;
			}
			
			if (ATFPWalkRandomDir != null)  {
				Behave.Runtime.BehaveResult result = ATFPWalkRandomDir();
				activeID = -1;
				return result;
			}
			
			if (agent is BABehaviourLibrary_BehaviourImpl) {
				Behave.Runtime.BehaveResult result = ((BABehaviourLibrary_BehaviourImpl) agent).TickWalkRandomDirAction(sender,stringParameter,floatParameter,agent,data);
				activeID = -1;
				return result;
			}
			
			break;
		}
		case 3: {
			// Wait follows the same pattern. Its float parameter, such as 0.3 or 1 from the
			// leaves, reaches only full-signature handlers and TickWaitAction.
			if (init) {
				if (AIFWait != null) {
					if (AIFWait(sender, stringParameter, floatParameter, agent, data) == Behave.Runtime.BehaveResult.Success) {
						activeID = -1;
						return Behave.Runtime.BehaveResult.Success;
					}
				} else if(AIFSWait != null) {
					if (AIFSWait(sender) == Behave.Runtime.BehaveResult.Success) {
						activeID = -1;
						return Behave.Runtime.BehaveResult.Success;
					}
				} else if (agent is BABehaviourLibrary_BehaviourImpl && ((BABehaviourLibrary_BehaviourImpl) agent).InitWaitAction(sender, stringParameter, floatParameter, agent, data) == Behave.Runtime.BehaveResult.Success) {
					activeID = -1;
					return Behave.Runtime.BehaveResult.Success;
				}
			}
			
			if (ATFWait != null) {
				Behave.Runtime.BehaveResult result = ATFWait(sender, stringParameter, floatParameter, agent, data);
				activeID = -1;
				return result;
			}
			
			if (ATFSWait != null)  {
				Behave.Runtime.BehaveResult result = ATFSWait(sender);
				activeID = -1;
				return result;
			}
			
			if (ATFPWait != null)  {
				Behave.Runtime.BehaveResult result = ATFPWait();
				activeID = -1;
				return result;
			}
			
			if (agent is BABehaviourLibrary_BehaviourImpl) {
				Behave.Runtime.BehaveResult result = ((BABehaviourLibrary_BehaviourImpl) agent).TickWaitAction(sender,stringParameter,floatParameter,agent,data);
				activeID = -1;
				return result;
			}
			
			break;
		}
		case 4: {
			// Stop follows the same pattern; Tick4 passes an empty string and 0.
			if (init) {
				if (AIFStop != null) {
					if (AIFStop(sender, stringParameter, floatParameter, agent, data) == Behave.Runtime.BehaveResult.Success) {
						activeID = -1;
						return Behave.Runtime.BehaveResult.Success;
					}
				} else if(AIFSStop != null) {
					if (AIFSStop(sender) == Behave.Runtime.BehaveResult.Success) {
						activeID = -1;
						return Behave.Runtime.BehaveResult.Success;
					}
				} else if (agent is BABehaviourLibrary_BehaviourImpl && ((BABehaviourLibrary_BehaviourImpl) agent).InitStopAction(sender, stringParameter, floatParameter, agent, data) == Behave.Runtime.BehaveResult.Success) {
					activeID = -1;
					return Behave.Runtime.BehaveResult.Success;
				}
			}
			
			if (ATFStop != null) {
				Behave.Runtime.BehaveResult result = ATFStop(sender, stringParameter, floatParameter, agent, data);
				activeID = -1;
				return result;
			}
			
			if (ATFSStop != null)  {
				Behave.Runtime.BehaveResult result = ATFSStop(sender);
				activeID = -1;
				return result;
			}
			
			if (ATFPStop != null)  {
				Behave.Runtime.BehaveResult result = ATFPStop();
				activeID = -1;
				return result;
			}
			
			if (agent is BABehaviourLibrary_BehaviourImpl) {
				Behave.Runtime.BehaveResult result = ((BABehaviourLibrary_BehaviourImpl) agent).TickStopAction(sender,stringParameter,floatParameter,agent,data);
				activeID = -1;
				return result;
			}
			
			break;
		}
		case 5: {
			// RandomRotate follows the same pattern; Tick11 and Tick23 both pass an empty string
			// and 0.
			if (init) {
				if (AIFRandomRotate != null) {
					if (AIFRandomRotate(sender, stringParameter, floatParameter, agent, data) == Behave.Runtime.BehaveResult.Success) {
						activeID = -1;
						return Behave.Runtime.BehaveResult.Success;
					}
				} else if(AIFSRandomRotate != null) {
					if (AIFSRandomRotate(sender) == Behave.Runtime.BehaveResult.Success) {
						activeID = -1;
						return Behave.Runtime.BehaveResult.Success;
					}
				} else if (agent is BABehaviourLibrary_BehaviourImpl && ((BABehaviourLibrary_BehaviourImpl) agent).InitRandomRotateAction(sender, stringParameter, floatParameter, agent, data) == Behave.Runtime.BehaveResult.Success) {
					activeID = -1;
					return Behave.Runtime.BehaveResult.Success;
				}
			}
			
			if (ATFRandomRotate != null) {
				Behave.Runtime.BehaveResult result = ATFRandomRotate(sender, stringParameter, floatParameter, agent, data);
				activeID = -1;
				return result;
			}
			
			if (ATFSRandomRotate != null)  {
				Behave.Runtime.BehaveResult result = ATFSRandomRotate(sender);
				activeID = -1;
				return result;
			}
			
			if (ATFPRandomRotate != null)  {
				Behave.Runtime.BehaveResult result = ATFPRandomRotate();
				activeID = -1;
				return result;
			}
			
			if (agent is BABehaviourLibrary_BehaviourImpl) {
				Behave.Runtime.BehaveResult result = ((BABehaviourLibrary_BehaviourImpl) agent).TickRandomRotateAction(sender,stringParameter,floatParameter,agent,data);
				activeID = -1;
				return result;
			}
			
			break;
		}
		case 15: {
			// The Duration decorator uses the D slots and the agent's Decorator methods, in the
			// same order. Its result is not returned to the tree directly: Tick2, Tick10 and
			// Tick22 read it to decide whether to tick their child.
			if (init) {
				if (DIFDuration != null) {
					if (DIFDuration(sender, stringParameter, floatParameter, agent, data) == Behave.Runtime.BehaveResult.Success) {
						activeID = -1;
						return Behave.Runtime.BehaveResult.Success;
					}
				} else if(DIFSDuration != null) {
					if (DIFSDuration(sender) == Behave.Runtime.BehaveResult.Success) {
						activeID = -1;
						return Behave.Runtime.BehaveResult.Success;
					}
				} else if (agent is BABehaviourLibrary_BehaviourImpl && ((BABehaviourLibrary_BehaviourImpl) agent).InitDurationDecorator(sender, stringParameter, floatParameter, agent, data) == Behave.Runtime.BehaveResult.Success) {
					activeID = -1;
					return Behave.Runtime.BehaveResult.Success;
				}
			}
			
			if (DTFDuration != null) {
				Behave.Runtime.BehaveResult result = DTFDuration(sender, stringParameter, floatParameter, agent, data);
				activeID = -1;
				return result;
			}
			
			if (DTFSDuration != null)  {
				Behave.Runtime.BehaveResult result = DTFSDuration(sender);
				activeID = -1;
				return result;
			}
			
			if (DTFPDuration != null)  {
				Behave.Runtime.BehaveResult result = DTFPDuration();
				activeID = -1;
				return result;
			}
			
			if (agent is BABehaviourLibrary_BehaviourImpl) {
				Behave.Runtime.BehaveResult result = ((BABehaviourLibrary_BehaviourImpl) agent).TickDurationDecorator(sender,stringParameter,floatParameter,agent,data);
				activeID = -1;
				return result;
			}
			
			break;
		}
		}
		
		 // Fallback for ids outside the switch and for known ids nobody handles. Only sender and
		 // init reach it; the string, float and data parameters are not passed.
		 var output = agent.Tick(sender, init);
		 activeID = -1;
	    return output;
	}
	
	public override void ResetAgent(Behave.Runtime.IAgent agent, System.Int32 id, Behave.Runtime.Tree sender, System.String stringParameter, System.Single floatParameter, System.Object data) {
		// Handler choice follows the tick stage: the full delegate, then the short one, then the
		// property one, then the agent's Reset method. Each delegate path returns early.
		activeID = id;
		switch (id) {
		case 1: {
			if (ARFStartAnimation != null) {
				ARFStartAnimation(sender, stringParameter, floatParameter, agent, data);
				activeID = -1;
				return;
			}
			
			if (ARFSStartAnimation != null)  {
				ARFSStartAnimation(sender);
				activeID = -1;
				return;
			}
			
			if (ARFPStartAnimation != null)  {
				// A property reset forward is a property setter, so it is called with Failure as
				// the value written.
				ARFPStartAnimation(Behave.Runtime.BehaveResult.Failure);
				activeID = -1;
				return;
			}
			
			// There is no return after this call. Control leaves the switch through break, so a
			// BABehaviourLibrary_BehaviourImpl agent gets both its specific reset method and
			// agent.Reset(sender).
			if (agent is BABehaviourLibrary_BehaviourImpl) {
				((BABehaviourLibrary_BehaviourImpl) agent).ResetStartAnimationAction(sender,stringParameter,floatParameter,agent,data);
			}
			
			break;
		}
		case 2: {
			if (ARFWalkRandomDir != null) {
				ARFWalkRandomDir(sender, stringParameter, floatParameter, agent, data);
				activeID = -1;
				return;
			}
			
			if (ARFSWalkRandomDir != null)  {
				ARFSWalkRandomDir(sender);
				activeID = -1;
				return;
			}
			
			if (ARFPWalkRandomDir != null)  {
				ARFPWalkRandomDir(Behave.Runtime.BehaveResult.Failure);
				activeID = -1;
				return;
			}
			
			if (agent is BABehaviourLibrary_BehaviourImpl) {
				((BABehaviourLibrary_BehaviourImpl) agent).ResetWalkRandomDirAction(sender,stringParameter,floatParameter,agent,data);
			}
			
			break;
		}
		case 3: {
			if (ARFWait != null) {
				ARFWait(sender, stringParameter, floatParameter, agent, data);
				activeID = -1;
				return;
			}
			
			if (ARFSWait != null)  {
				ARFSWait(sender);
				activeID = -1;
				return;
			}
			
			if (ARFPWait != null)  {
				ARFPWait(Behave.Runtime.BehaveResult.Failure);
				activeID = -1;
				return;
			}
			
			if (agent is BABehaviourLibrary_BehaviourImpl) {
				((BABehaviourLibrary_BehaviourImpl) agent).ResetWaitAction(sender,stringParameter,floatParameter,agent,data);
			}
			
			break;
		}
		case 4: {
			if (ARFStop != null) {
				ARFStop(sender, stringParameter, floatParameter, agent, data);
				activeID = -1;
				return;
			}
			
			if (ARFSStop != null)  {
				ARFSStop(sender);
				activeID = -1;
				return;
			}
			
			if (ARFPStop != null)  {
				ARFPStop(Behave.Runtime.BehaveResult.Failure);
				activeID = -1;
				return;
			}
			
			if (agent is BABehaviourLibrary_BehaviourImpl) {
				((BABehaviourLibrary_BehaviourImpl) agent).ResetStopAction(sender,stringParameter,floatParameter,agent,data);
			}
			
			break;
		}
		case 5: {
			if (ARFRandomRotate != null) {
				ARFRandomRotate(sender, stringParameter, floatParameter, agent, data);
				activeID = -1;
				return;
			}
			
			if (ARFSRandomRotate != null)  {
				ARFSRandomRotate(sender);
				activeID = -1;
				return;
			}
			
			if (ARFPRandomRotate != null)  {
				ARFPRandomRotate(Behave.Runtime.BehaveResult.Failure);
				activeID = -1;
				return;
			}
			
			if (agent is BABehaviourLibrary_BehaviourImpl) {
				((BABehaviourLibrary_BehaviourImpl) agent).ResetRandomRotateAction(sender,stringParameter,floatParameter,agent,data);
			}
			
			break;
		}
		case 15: {
			// Same order for the Duration decorator. Tick2, Tick10 and Tick22 reach this through
			// their ResetN with their own float values (1.5, 1 and 0.5).
			if (DRFDuration != null) {
				DRFDuration(sender, stringParameter, floatParameter, agent, data);
				activeID = -1;
				return;
			}
			
			if (DRFSDuration != null)  {
				DRFSDuration(sender);
				activeID = -1;
				return;
			}
			
			if (DRFPDuration != null)  {
				DRFPDuration(Behave.Runtime.BehaveResult.Failure);
				activeID = -1;
				return;
			}
			
			if (agent is BABehaviourLibrary_BehaviourImpl) {
				((BABehaviourLibrary_BehaviourImpl) agent).ResetDurationDecorator(sender,stringParameter,floatParameter,agent,data);
			}
			
			break;
		}
		}
		
		// Reached for unknown ids, for known ids with no handler, and after the agent-method
		// resets above.
		agent.Reset(sender);
		activeID = -1;
	}
	
	public override void SetInitForward(System.Int32 id, Behave.Runtime.TickForward init) {
		// A non-null handler clears the short slot for that id, so TickAgent never holds both
		// forms. Null clears only this slot and leaves any short handler in place. Init has no
		// property form, so there is no third slot.
		switch (id) {
		case 1:
			AIFStartAnimation = init;
			if (init != null) AIFSStartAnimation = null;
			break;
		case 2:
			AIFWalkRandomDir = init;
			if (init != null) AIFSWalkRandomDir = null;
			break;
		case 3:
			AIFWait = init;
			if (init != null) AIFSWait = null;
			break;
		case 4:
			AIFStop = init;
			if (init != null) AIFSStop = null;
			break;
		case 5:
			AIFRandomRotate = init;
			if (init != null) AIFSRandomRotate = null;
			break;
		case 15:
			DIFDuration = init;
			if (init != null) DIFSDuration = null;
			break;
		default:
			// Ids outside 1 to 5 and 15 are only logged, and nothing is stored. The message
			// includes what IsAction and IsDecorator report for the id.
			Resources.LogError("Unable to register init forward for ID " + id + " - IsAction: " + BLBehaviourLibrary.IsAction(id) + ", IsDecorator: " + BLBehaviourLibrary.IsDecorator(id) + ".");
			break;

		}
	}

	public override void SetTickForward(System.Int32 id, Behave.Runtime.TickForward tick) {
		// A non-null tick handler clears both the short and the property slot for its id. The one
		// left set is then the only one TickAgent can reach.
		switch (id) {
		case 1:
			ATFStartAnimation = tick;
			if (tick != null) ATFSStartAnimation = null;
			if (tick != null) ATFPStartAnimation = null;
			break;
		case 2:
			ATFWalkRandomDir = tick;
			if (tick != null) ATFSWalkRandomDir = null;
			if (tick != null) ATFPWalkRandomDir = null;
			break;
		case 3:
			ATFWait = tick;
			if (tick != null) ATFSWait = null;
			if (tick != null) ATFPWait = null;
			break;
		case 4:
			ATFStop = tick;
			if (tick != null) ATFSStop = null;
			if (tick != null) ATFPStop = null;
			break;
		case 5:
			ATFRandomRotate = tick;
			if (tick != null) ATFSRandomRotate = null;
			if (tick != null) ATFPRandomRotate = null;
			break;
		case 15:
			DTFDuration = tick;
			if (tick != null) DTFSDuration = null;
			if (tick != null) DTFPDuration = null;
			break;
		default:
			Resources.LogError("Unable to register tick forward for ID " + id + " - IsAction: " + BLBehaviourLibrary.IsAction(id) + ", IsDecorator: " + BLBehaviourLibrary.IsDecorator(id) + ".");
			break;

		}
	}

	public override void SetResetForward(System.Int32 id, Behave.Runtime.ResetForward reset) {
		// A non-null reset handler clears the short and property reset slots for its id. Passing
		// null empties this slot alone.
		switch (id) {
		case 1:
			ARFStartAnimation = reset;
			if (reset != null) ARFSStartAnimation = null;
			if (reset != null) ARFPStartAnimation = null;
			break;
		case 2:
			ARFWalkRandomDir = reset;
			if (reset != null) ARFSWalkRandomDir = null;
			if (reset != null) ARFPWalkRandomDir = null;
			break;
		case 3:
			ARFWait = reset;
			if (reset != null) ARFSWait = null;
			if (reset != null) ARFPWait = null;
			break;
		case 4:
			ARFStop = reset;
			if (reset != null) ARFSStop = null;
			if (reset != null) ARFPStop = null;
			break;
		case 5:
			ARFRandomRotate = reset;
			if (reset != null) ARFSRandomRotate = null;
			if (reset != null) ARFPRandomRotate = null;
			break;
		case 15:
			DRFDuration = reset;
			if (reset != null) DRFSDuration = null;
			if (reset != null) DRFPDuration = null;
			break;
		default:
			Resources.LogError("Unable to register reset forward for ID " + id + " - IsAction: " + BLBehaviourLibrary.IsAction(id) + ", IsDecorator: " + BLBehaviourLibrary.IsDecorator(id) + ".");
			break;

		}
	}
	
	public override void SetInitForward(System.Int32 id, Behave.Runtime.TickForwardShort init) {
		// Mirror of the full-signature init setter: a non-null short handler clears the full slot
		// for the same id.
		switch (id) {
		case 1:
			AIFSStartAnimation = init;
			if (init != null) AIFStartAnimation = null;
			break;
		case 2:
			AIFSWalkRandomDir = init;
			if (init != null) AIFWalkRandomDir = null;
			break;
		case 3:
			AIFSWait = init;
			if (init != null) AIFWait = null;
			break;
		case 4:
			AIFSStop = init;
			if (init != null) AIFStop = null;
			break;
		case 5:
			AIFSRandomRotate = init;
			if (init != null) AIFRandomRotate = null;
			break;
		case 15:
			DIFSDuration = init;
			if (init != null) DIFDuration = null;
			break;
		default:
			Resources.LogError("Unable to register init forward for ID " + id + " - IsAction: " + BLBehaviourLibrary.IsAction(id) + ", IsDecorator: " + BLBehaviourLibrary.IsDecorator(id) + ".");
			break;

		}
	}

	public override void SetTickForward(System.Int32 id, Behave.Runtime.TickForwardShort tick) {
		// A non-null short tick handler clears the full and property tick slots for its id. A
		// later registration of another form replaces it the same way.
		switch (id) {
		case 1:
			ATFSStartAnimation = tick;
			if (tick != null) ATFStartAnimation = null;
			if (tick != null) ATFPStartAnimation = null;
			break;
		case 2:
			ATFSWalkRandomDir = tick;
			if (tick != null) ATFWalkRandomDir = null;
			if (tick != null) ATFPWalkRandomDir = null;
			break;
		case 3:
			ATFSWait = tick;
			if (tick != null) ATFWait = null;
			if (tick != null) ATFPWait = null;
			break;
		case 4:
			ATFSStop = tick;
			if (tick != null) ATFStop = null;
			if (tick != null) ATFPStop = null;
			break;
		case 5:
			ATFSRandomRotate = tick;
			if (tick != null) ATFRandomRotate = null;
			if (tick != null) ATFPRandomRotate = null;
			break;
		case 15:
			DTFSDuration = tick;
			if (tick != null) DTFDuration = null;
			if (tick != null) DTFPDuration = null;
			break;
		default:
			Resources.LogError("Unable to register tick forward for ID " + id + " - IsAction: " + BLBehaviourLibrary.IsAction(id) + ", IsDecorator: " + BLBehaviourLibrary.IsDecorator(id) + ".");
			break;

		}
	}

	public override void SetResetForward(System.Int32 id, Behave.Runtime.ResetForwardShort reset) {
		// A non-null short reset handler clears the full and property reset slots for its id.
		switch (id) {
		case 1:
			ARFSStartAnimation = reset;
			if (reset != null) ARFStartAnimation = null;
			if (reset != null) ARFPStartAnimation = null;
			break;
		case 2:
			ARFSWalkRandomDir = reset;
			if (reset != null) ARFWalkRandomDir = null;
			if (reset != null) ARFPWalkRandomDir = null;
			break;
		case 3:
			ARFSWait = reset;
			if (reset != null) ARFWait = null;
			if (reset != null) ARFPWait = null;
			break;
		case 4:
			ARFSStop = reset;
			if (reset != null) ARFStop = null;
			if (reset != null) ARFPStop = null;
			break;
		case 5:
			ARFSRandomRotate = reset;
			if (reset != null) ARFRandomRotate = null;
			if (reset != null) ARFPRandomRotate = null;
			break;
		case 15:
			DRFSDuration = reset;
			if (reset != null) DRFDuration = null;
			if (reset != null) DRFPDuration = null;
			break;
		default:
			Resources.LogError("Unable to register reset forward for ID " + id + " - IsAction: " + BLBehaviourLibrary.IsAction(id) + ", IsDecorator: " + BLBehaviourLibrary.IsDecorator(id) + ".");
			break;

		}
	}
	
	public override void SetTickForward(System.Int32 id, Behave.Runtime.TickForwardProperty tick) {
		// A non-null property getter delegate clears the full and short tick slots. TickAgent then
		// calls it with no arguments.
		switch (id) {
		case 1:
			ATFPStartAnimation = tick;
			if (tick != null) ATFStartAnimation = null;
			if (tick != null) ATFSStartAnimation = null;
			break;
		case 2:
			ATFPWalkRandomDir = tick;
			if (tick != null) ATFWalkRandomDir = null;
			if (tick != null) ATFSWalkRandomDir = null;
			break;
		case 3:
			ATFPWait = tick;
			if (tick != null) ATFWait = null;
			if (tick != null) ATFSWait = null;
			break;
		case 4:
			ATFPStop = tick;
			if (tick != null) ATFStop = null;
			if (tick != null) ATFSStop = null;
			break;
		case 5:
			ATFPRandomRotate = tick;
			if (tick != null) ATFRandomRotate = null;
			if (tick != null) ATFSRandomRotate = null;
			break;
		case 15:
			DTFPDuration = tick;
			if (tick != null) DTFDuration = null;
			if (tick != null) DTFSDuration = null;
			break;
		default:
			Resources.LogError("Unable to register tick forward for ID " + id + " - IsAction: " + BLBehaviourLibrary.IsAction(id) + ", IsDecorator: " + BLBehaviourLibrary.IsDecorator(id) + ".");
			break;

		}
	}

	public override void SetResetForward(System.Int32 id, Behave.Runtime.ResetForwardProperty reset) {
		// A non-null property setter delegate clears the full and short reset slots. ResetAgent
		// then calls it with Failure.
		switch (id) {
		case 1:
			ARFPStartAnimation = reset;
			if (reset != null) ARFStartAnimation = null;
			if (reset != null) ARFSStartAnimation = null;
			break;
		case 2:
			ARFPWalkRandomDir = reset;
			if (reset != null) ARFWalkRandomDir = null;
			if (reset != null) ARFSWalkRandomDir = null;
			break;
		case 3:
			ARFPWait = reset;
			if (reset != null) ARFWait = null;
			if (reset != null) ARFSWait = null;
			break;
		case 4:
			ARFPStop = reset;
			if (reset != null) ARFStop = null;
			if (reset != null) ARFSStop = null;
			break;
		case 5:
			ARFPRandomRotate = reset;
			if (reset != null) ARFRandomRotate = null;
			if (reset != null) ARFSRandomRotate = null;
			break;
		case 15:
			DRFPDuration = reset;
			if (reset != null) DRFDuration = null;
			if (reset != null) DRFSDuration = null;
			break;
		default:
			Resources.LogError("Unable to register reset forward for ID " + id + " - IsAction: " + BLBehaviourLibrary.IsAction(id) + ", IsDecorator: " + BLBehaviourLibrary.IsDecorator(id) + ".");
			break;

		}
	}
	
	public override void ReflectForwards(System.Object target) {
		
		// A null target registers nothing and leaves every slot as it was.
		if (target == null) return;
		
		// The six blocks below handle ids 1, 2, 3, 4, 5 and 15 in turn. They reuse initFunc,
		// tickFunc, resetFunc, property and the five flags.
		var targetType = target.GetType();
		
		System.Reflection.MethodInfo initFunc, tickFunc, resetFunc;
		System.Boolean shortInit = false, shortTick = false, shortReset = false;
		System.Boolean propertyTick = false, propertyReset = false;
		
		// Only public instance methods with exactly the full parameter list match. A method found
		// this way is dropped if it returns anything but BehaveResult, or anything but void for
		// Reset.
		initFunc = targetType.GetMethod("InitStartAnimationAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new [] { typeof(Behave.Runtime.Tree), typeof(System.String), typeof(System.Single), typeof(Behave.Runtime.IAgent), typeof(System.Object) }, null);
		if (initFunc != null && initFunc.ReturnType != typeof(Behave.Runtime.BehaveResult)) initFunc = null;
		
		tickFunc = targetType.GetMethod("TickStartAnimationAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new [] { typeof(Behave.Runtime.Tree), typeof(System.String), typeof(System.Single), typeof(Behave.Runtime.IAgent), typeof(System.Object) }, null);
		if (tickFunc != null && tickFunc.ReturnType != typeof(Behave.Runtime.BehaveResult)) tickFunc = null;
		
		resetFunc = targetType.GetMethod("ResetStartAnimationAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new [] { typeof(Behave.Runtime.Tree), typeof(System.String), typeof(System.Single), typeof(Behave.Runtime.IAgent), typeof(System.Object) }, null);
		if (resetFunc != null && resetFunc.ReturnType != typeof(void)) resetFunc = null;
		
		//Checking for the short Tick Forward option
		if (initFunc == null) {
			// The single-Tree overload is tried only when the full form is missing. shortInit
			// records which form was found, so the matching delegate type is built later.
			initFunc = targetType.GetMethod("InitStartAnimationAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new [] { typeof(Behave.Runtime.Tree) }, null);
			if (initFunc != null && initFunc.ReturnType != typeof(Behave.Runtime.BehaveResult)) initFunc = null;
			shortInit = initFunc != null;
		}
		
		if (tickFunc == null) {
			tickFunc = targetType.GetMethod("TickStartAnimationAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new [] { typeof(Behave.Runtime.Tree) }, null);
			if (tickFunc != null && tickFunc.ReturnType != typeof(Behave.Runtime.BehaveResult)) tickFunc = null;
			shortTick = tickFunc != null;
		}
		
		//Checking for the short Reset Forward option
		if (resetFunc == null) {
			resetFunc = targetType.GetMethod("ResetStartAnimationAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new [] { typeof(Behave.Runtime.Tree) }, null);
			if (resetFunc != null && resetFunc.ReturnType != typeof(void)) resetFunc = null;
			shortReset = resetFunc != null;
		}
		
		//Checking for properties if no forwards found
		var property = targetType.GetProperty("StartAnimationAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, typeof(Behave.Runtime.BehaveResult), new Type[] {}, null);
		// The property must be public, of type BehaveResult, and take no index. Its getter fills
		// only a missing tick handler and its setter only a missing reset handler, so methods
		// found above take precedence. Example: TickStartAnimationAction(Tree) plus this property
		// gives a short tick forward and a property reset forward. If the property has no public
		// setter, GetSetMethod returns null and no reset is registered.
		if (property != null) {
				
			if (tickFunc == null) {
				tickFunc = property.GetGetMethod();
				propertyTick = true;
			}
				
			if (resetFunc == null) {
				resetFunc = property.GetSetMethod();
				propertyReset = true;
			}
		}
		
		// CreateDelegate binds the method to target. It throws ArgumentException if the signature
		// does not fit the delegate type, and the flags above choose the type that matches what
		// was found.
		if (initFunc != null) {
				
			if (shortInit) {
				SetInitForward(1, (Behave.Runtime.TickForwardShort) System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, initFunc));
			} else {
				SetInitForward(1, (Behave.Runtime.TickForward) System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, initFunc));
			}
		}
			
		if (tickFunc != null) {
				
			// propertyTick is set only when neither method form was found, so testing it first
			// cannot override a method.
			if (propertyTick) {
				SetTickForward(1, (Behave.Runtime.TickForwardProperty) System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardProperty), target, tickFunc));
			} else if (shortTick) {
				SetTickForward(1, (Behave.Runtime.TickForwardShort) System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, tickFunc));
			} else {
				SetTickForward(1, (Behave.Runtime.TickForward) System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, tickFunc));
			}
		}
			
		// Registering through SetResetForward also clears any other reset form already stored for
		// this id.
		if (resetFunc != null) {
					
			if (propertyReset) {
				SetResetForward(1, (Behave.Runtime.ResetForwardProperty) System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardProperty), target, resetFunc));
			} else if (shortReset) {
				SetResetForward(1, (Behave.Runtime.ResetForwardShort) System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardShort), target, resetFunc));
			} else {
				SetResetForward(1, (Behave.Runtime.ResetForward) System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForward), target, resetFunc));
			}
		}
			
		// The flags are cleared before the next id. A flag left true would make the WalkRandomDir
		// block build the wrong delegate type.
		shortInit = false;
		shortTick = false;
		shortReset = false;
		propertyTick = false;
		propertyReset = false;
		
		// Id 2: the same full, short and property search for the WalkRandomDir names.
		initFunc = targetType.GetMethod("InitWalkRandomDirAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new [] { typeof(Behave.Runtime.Tree), typeof(System.String), typeof(System.Single), typeof(Behave.Runtime.IAgent), typeof(System.Object) }, null);
		if (initFunc != null && initFunc.ReturnType != typeof(Behave.Runtime.BehaveResult)) initFunc = null;
		
		tickFunc = targetType.GetMethod("TickWalkRandomDirAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new [] { typeof(Behave.Runtime.Tree), typeof(System.String), typeof(System.Single), typeof(Behave.Runtime.IAgent), typeof(System.Object) }, null);
		if (tickFunc != null && tickFunc.ReturnType != typeof(Behave.Runtime.BehaveResult)) tickFunc = null;
		
		resetFunc = targetType.GetMethod("ResetWalkRandomDirAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new [] { typeof(Behave.Runtime.Tree), typeof(System.String), typeof(System.Single), typeof(Behave.Runtime.IAgent), typeof(System.Object) }, null);
		if (resetFunc != null && resetFunc.ReturnType != typeof(void)) resetFunc = null;
		
		//Checking for the short Tick Forward option
		if (initFunc == null) {
			initFunc = targetType.GetMethod("InitWalkRandomDirAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new [] { typeof(Behave.Runtime.Tree) }, null);
			if (initFunc != null && initFunc.ReturnType != typeof(Behave.Runtime.BehaveResult)) initFunc = null;
			shortInit = initFunc != null;
		}
		
		if (tickFunc == null) {
			tickFunc = targetType.GetMethod("TickWalkRandomDirAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new [] { typeof(Behave.Runtime.Tree) }, null);
			if (tickFunc != null && tickFunc.ReturnType != typeof(Behave.Runtime.BehaveResult)) tickFunc = null;
			shortTick = tickFunc != null;
		}
		
		//Checking for the short Reset Forward option
		if (resetFunc == null) {
			resetFunc = targetType.GetMethod("ResetWalkRandomDirAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new [] { typeof(Behave.Runtime.Tree) }, null);
			if (resetFunc != null && resetFunc.ReturnType != typeof(void)) resetFunc = null;
			shortReset = resetFunc != null;
		}
		
		//Checking for properties if no forwards found
		property = targetType.GetProperty("WalkRandomDirAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, typeof(Behave.Runtime.BehaveResult), new Type[] {}, null);
		if (property != null) {
				
			if (tickFunc == null) {
				tickFunc = property.GetGetMethod();
				propertyTick = true;
			}
				
			if (resetFunc == null) {
				resetFunc = property.GetSetMethod();
				propertyReset = true;
			}
		}
		
		if (initFunc != null) {
				
			if (shortInit) {
				SetInitForward(2, (Behave.Runtime.TickForwardShort) System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, initFunc));
			} else {
				SetInitForward(2, (Behave.Runtime.TickForward) System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, initFunc));
			}
		}
			
		if (tickFunc != null) {
				
			if (propertyTick) {
				SetTickForward(2, (Behave.Runtime.TickForwardProperty) System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardProperty), target, tickFunc));
			} else if (shortTick) {
				SetTickForward(2, (Behave.Runtime.TickForwardShort) System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, tickFunc));
			} else {
				SetTickForward(2, (Behave.Runtime.TickForward) System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, tickFunc));
			}
		}
			
		if (resetFunc != null) {
					
			if (propertyReset) {
				SetResetForward(2, (Behave.Runtime.ResetForwardProperty) System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardProperty), target, resetFunc));
			} else if (shortReset) {
				SetResetForward(2, (Behave.Runtime.ResetForwardShort) System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardShort), target, resetFunc));
			} else {
				SetResetForward(2, (Behave.Runtime.ResetForward) System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForward), target, resetFunc));
			}
		}
			
		shortInit = false;
		shortTick = false;
		shortReset = false;
		propertyTick = false;
		propertyReset = false;
		
		// Id 3: the same search for the Wait names, registered under id 3.
		initFunc = targetType.GetMethod("InitWaitAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new [] { typeof(Behave.Runtime.Tree), typeof(System.String), typeof(System.Single), typeof(Behave.Runtime.IAgent), typeof(System.Object) }, null);
		if (initFunc != null && initFunc.ReturnType != typeof(Behave.Runtime.BehaveResult)) initFunc = null;
		
		tickFunc = targetType.GetMethod("TickWaitAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new [] { typeof(Behave.Runtime.Tree), typeof(System.String), typeof(System.Single), typeof(Behave.Runtime.IAgent), typeof(System.Object) }, null);
		if (tickFunc != null && tickFunc.ReturnType != typeof(Behave.Runtime.BehaveResult)) tickFunc = null;
		
		resetFunc = targetType.GetMethod("ResetWaitAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new [] { typeof(Behave.Runtime.Tree), typeof(System.String), typeof(System.Single), typeof(Behave.Runtime.IAgent), typeof(System.Object) }, null);
		if (resetFunc != null && resetFunc.ReturnType != typeof(void)) resetFunc = null;
		
		//Checking for the short Tick Forward option
		if (initFunc == null) {
			initFunc = targetType.GetMethod("InitWaitAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new [] { typeof(Behave.Runtime.Tree) }, null);
			if (initFunc != null && initFunc.ReturnType != typeof(Behave.Runtime.BehaveResult)) initFunc = null;
			shortInit = initFunc != null;
		}
		
		if (tickFunc == null) {
			tickFunc = targetType.GetMethod("TickWaitAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new [] { typeof(Behave.Runtime.Tree) }, null);
			if (tickFunc != null && tickFunc.ReturnType != typeof(Behave.Runtime.BehaveResult)) tickFunc = null;
			shortTick = tickFunc != null;
		}
		
		//Checking for the short Reset Forward option
		if (resetFunc == null) {
			resetFunc = targetType.GetMethod("ResetWaitAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new [] { typeof(Behave.Runtime.Tree) }, null);
			if (resetFunc != null && resetFunc.ReturnType != typeof(void)) resetFunc = null;
			shortReset = resetFunc != null;
		}
		
		//Checking for properties if no forwards found
		property = targetType.GetProperty("WaitAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, typeof(Behave.Runtime.BehaveResult), new Type[] {}, null);
		if (property != null) {
				
			if (tickFunc == null) {
				tickFunc = property.GetGetMethod();
				propertyTick = true;
			}
				
			if (resetFunc == null) {
				resetFunc = property.GetSetMethod();
				propertyReset = true;
			}
		}
		
		if (initFunc != null) {
				
			if (shortInit) {
				SetInitForward(3, (Behave.Runtime.TickForwardShort) System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, initFunc));
			} else {
				SetInitForward(3, (Behave.Runtime.TickForward) System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, initFunc));
			}
		}
			
		if (tickFunc != null) {
				
			if (propertyTick) {
				SetTickForward(3, (Behave.Runtime.TickForwardProperty) System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardProperty), target, tickFunc));
			} else if (shortTick) {
				SetTickForward(3, (Behave.Runtime.TickForwardShort) System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, tickFunc));
			} else {
				SetTickForward(3, (Behave.Runtime.TickForward) System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, tickFunc));
			}
		}
			
		if (resetFunc != null) {
					
			if (propertyReset) {
				SetResetForward(3, (Behave.Runtime.ResetForwardProperty) System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardProperty), target, resetFunc));
			} else if (shortReset) {
				SetResetForward(3, (Behave.Runtime.ResetForwardShort) System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardShort), target, resetFunc));
			} else {
				SetResetForward(3, (Behave.Runtime.ResetForward) System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForward), target, resetFunc));
			}
		}
			
		shortInit = false;
		shortTick = false;
		shortReset = false;
		propertyTick = false;
		propertyReset = false;
		
		// Id 4: the same search for the Stop names.
		initFunc = targetType.GetMethod("InitStopAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new [] { typeof(Behave.Runtime.Tree), typeof(System.String), typeof(System.Single), typeof(Behave.Runtime.IAgent), typeof(System.Object) }, null);
		if (initFunc != null && initFunc.ReturnType != typeof(Behave.Runtime.BehaveResult)) initFunc = null;
		
		tickFunc = targetType.GetMethod("TickStopAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new [] { typeof(Behave.Runtime.Tree), typeof(System.String), typeof(System.Single), typeof(Behave.Runtime.IAgent), typeof(System.Object) }, null);
		if (tickFunc != null && tickFunc.ReturnType != typeof(Behave.Runtime.BehaveResult)) tickFunc = null;
		
		resetFunc = targetType.GetMethod("ResetStopAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new [] { typeof(Behave.Runtime.Tree), typeof(System.String), typeof(System.Single), typeof(Behave.Runtime.IAgent), typeof(System.Object) }, null);
		if (resetFunc != null && resetFunc.ReturnType != typeof(void)) resetFunc = null;
		
		//Checking for the short Tick Forward option
		if (initFunc == null) {
			initFunc = targetType.GetMethod("InitStopAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new [] { typeof(Behave.Runtime.Tree) }, null);
			if (initFunc != null && initFunc.ReturnType != typeof(Behave.Runtime.BehaveResult)) initFunc = null;
			shortInit = initFunc != null;
		}
		
		if (tickFunc == null) {
			tickFunc = targetType.GetMethod("TickStopAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new [] { typeof(Behave.Runtime.Tree) }, null);
			if (tickFunc != null && tickFunc.ReturnType != typeof(Behave.Runtime.BehaveResult)) tickFunc = null;
			shortTick = tickFunc != null;
		}
		
		//Checking for the short Reset Forward option
		if (resetFunc == null) {
			resetFunc = targetType.GetMethod("ResetStopAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new [] { typeof(Behave.Runtime.Tree) }, null);
			if (resetFunc != null && resetFunc.ReturnType != typeof(void)) resetFunc = null;
			shortReset = resetFunc != null;
		}
		
		//Checking for properties if no forwards found
		property = targetType.GetProperty("StopAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, typeof(Behave.Runtime.BehaveResult), new Type[] {}, null);
		if (property != null) {
				
			if (tickFunc == null) {
				tickFunc = property.GetGetMethod();
				propertyTick = true;
			}
				
			if (resetFunc == null) {
				resetFunc = property.GetSetMethod();
				propertyReset = true;
			}
		}
		
		if (initFunc != null) {
				
			if (shortInit) {
				SetInitForward(4, (Behave.Runtime.TickForwardShort) System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, initFunc));
			} else {
				SetInitForward(4, (Behave.Runtime.TickForward) System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, initFunc));
			}
		}
			
		if (tickFunc != null) {
				
			if (propertyTick) {
				SetTickForward(4, (Behave.Runtime.TickForwardProperty) System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardProperty), target, tickFunc));
			} else if (shortTick) {
				SetTickForward(4, (Behave.Runtime.TickForwardShort) System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, tickFunc));
			} else {
				SetTickForward(4, (Behave.Runtime.TickForward) System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, tickFunc));
			}
		}
			
		if (resetFunc != null) {
					
			if (propertyReset) {
				SetResetForward(4, (Behave.Runtime.ResetForwardProperty) System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardProperty), target, resetFunc));
			} else if (shortReset) {
				SetResetForward(4, (Behave.Runtime.ResetForwardShort) System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardShort), target, resetFunc));
			} else {
				SetResetForward(4, (Behave.Runtime.ResetForward) System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForward), target, resetFunc));
			}
		}
			
		shortInit = false;
		shortTick = false;
		shortReset = false;
		propertyTick = false;
		propertyReset = false;
		
		// Id 5: the same search for the RandomRotate names.
		initFunc = targetType.GetMethod("InitRandomRotateAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new [] { typeof(Behave.Runtime.Tree), typeof(System.String), typeof(System.Single), typeof(Behave.Runtime.IAgent), typeof(System.Object) }, null);
		if (initFunc != null && initFunc.ReturnType != typeof(Behave.Runtime.BehaveResult)) initFunc = null;
		
		tickFunc = targetType.GetMethod("TickRandomRotateAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new [] { typeof(Behave.Runtime.Tree), typeof(System.String), typeof(System.Single), typeof(Behave.Runtime.IAgent), typeof(System.Object) }, null);
		if (tickFunc != null && tickFunc.ReturnType != typeof(Behave.Runtime.BehaveResult)) tickFunc = null;
		
		resetFunc = targetType.GetMethod("ResetRandomRotateAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new [] { typeof(Behave.Runtime.Tree), typeof(System.String), typeof(System.Single), typeof(Behave.Runtime.IAgent), typeof(System.Object) }, null);
		if (resetFunc != null && resetFunc.ReturnType != typeof(void)) resetFunc = null;
		
		//Checking for the short Tick Forward option
		if (initFunc == null) {
			initFunc = targetType.GetMethod("InitRandomRotateAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new [] { typeof(Behave.Runtime.Tree) }, null);
			if (initFunc != null && initFunc.ReturnType != typeof(Behave.Runtime.BehaveResult)) initFunc = null;
			shortInit = initFunc != null;
		}
		
		if (tickFunc == null) {
			tickFunc = targetType.GetMethod("TickRandomRotateAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new [] { typeof(Behave.Runtime.Tree) }, null);
			if (tickFunc != null && tickFunc.ReturnType != typeof(Behave.Runtime.BehaveResult)) tickFunc = null;
			shortTick = tickFunc != null;
		}
		
		//Checking for the short Reset Forward option
		if (resetFunc == null) {
			resetFunc = targetType.GetMethod("ResetRandomRotateAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new [] { typeof(Behave.Runtime.Tree) }, null);
			if (resetFunc != null && resetFunc.ReturnType != typeof(void)) resetFunc = null;
			shortReset = resetFunc != null;
		}
		
		//Checking for properties if no forwards found
		property = targetType.GetProperty("RandomRotateAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, typeof(Behave.Runtime.BehaveResult), new Type[] {}, null);
		if (property != null) {
				
			if (tickFunc == null) {
				tickFunc = property.GetGetMethod();
				propertyTick = true;
			}
				
			if (resetFunc == null) {
				resetFunc = property.GetSetMethod();
				propertyReset = true;
			}
		}
		
		if (initFunc != null) {
				
			if (shortInit) {
				SetInitForward(5, (Behave.Runtime.TickForwardShort) System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, initFunc));
			} else {
				SetInitForward(5, (Behave.Runtime.TickForward) System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, initFunc));
			}
		}
			
		if (tickFunc != null) {
				
			if (propertyTick) {
				SetTickForward(5, (Behave.Runtime.TickForwardProperty) System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardProperty), target, tickFunc));
			} else if (shortTick) {
				SetTickForward(5, (Behave.Runtime.TickForwardShort) System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, tickFunc));
			} else {
				SetTickForward(5, (Behave.Runtime.TickForward) System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, tickFunc));
			}
		}
			
		if (resetFunc != null) {
					
			if (propertyReset) {
				SetResetForward(5, (Behave.Runtime.ResetForwardProperty) System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardProperty), target, resetFunc));
			} else if (shortReset) {
				SetResetForward(5, (Behave.Runtime.ResetForwardShort) System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardShort), target, resetFunc));
			} else {
				SetResetForward(5, (Behave.Runtime.ResetForward) System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForward), target, resetFunc));
			}
		}
			
		shortInit = false;
		shortTick = false;
		shortReset = false;
		propertyTick = false;
		propertyReset = false;
		
		// Id 15: the same search, but these names end in Decorator rather than Action. The results
		// go into the D slots.
		initFunc = targetType.GetMethod("InitDurationDecorator", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new [] { typeof(Behave.Runtime.Tree), typeof(System.String), typeof(System.Single), typeof(Behave.Runtime.IAgent), typeof(System.Object) }, null);
		if (initFunc != null && initFunc.ReturnType != typeof(Behave.Runtime.BehaveResult)) initFunc = null;
		
		tickFunc = targetType.GetMethod("TickDurationDecorator", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new [] { typeof(Behave.Runtime.Tree), typeof(System.String), typeof(System.Single), typeof(Behave.Runtime.IAgent), typeof(System.Object) }, null);
		if (tickFunc != null && tickFunc.ReturnType != typeof(Behave.Runtime.BehaveResult)) tickFunc = null;
		
		resetFunc = targetType.GetMethod("ResetDurationDecorator", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new [] { typeof(Behave.Runtime.Tree), typeof(System.String), typeof(System.Single), typeof(Behave.Runtime.IAgent), typeof(System.Object) }, null);
		if (resetFunc != null && resetFunc.ReturnType != typeof(void)) resetFunc = null;
		
		//Checking for the short Tick Forward option
		if (initFunc == null) {
			initFunc = targetType.GetMethod("InitDurationDecorator", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new [] { typeof(Behave.Runtime.Tree) }, null);
			if (initFunc != null && initFunc.ReturnType != typeof(Behave.Runtime.BehaveResult)) initFunc = null;
			shortInit = initFunc != null;
		}
		
		if (tickFunc == null) {
			tickFunc = targetType.GetMethod("TickDurationDecorator", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new [] { typeof(Behave.Runtime.Tree) }, null);
			if (tickFunc != null && tickFunc.ReturnType != typeof(Behave.Runtime.BehaveResult)) tickFunc = null;
			shortTick = tickFunc != null;
		}
		
		//Checking for the short Reset Forward option
		if (resetFunc == null) {
			resetFunc = targetType.GetMethod("ResetDurationDecorator", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new [] { typeof(Behave.Runtime.Tree) }, null);
			if (resetFunc != null && resetFunc.ReturnType != typeof(void)) resetFunc = null;
			shortReset = resetFunc != null;
		}
		
		//Checking for properties if no forwards found
		property = targetType.GetProperty("DurationDecorator", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, typeof(Behave.Runtime.BehaveResult), new Type[] {}, null);
		if (property != null) {
				
			if (tickFunc == null) {
				tickFunc = property.GetGetMethod();
				propertyTick = true;
			}
				
			if (resetFunc == null) {
				resetFunc = property.GetSetMethod();
				propertyReset = true;
			}
		}
		
		if (initFunc != null) {
				
			if (shortInit) {
				SetInitForward(15, (Behave.Runtime.TickForwardShort) System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, initFunc));
			} else {
				SetInitForward(15, (Behave.Runtime.TickForward) System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, initFunc));
			}
		}
			
		if (tickFunc != null) {
				
			if (propertyTick) {
				SetTickForward(15, (Behave.Runtime.TickForwardProperty) System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardProperty), target, tickFunc));
			} else if (shortTick) {
				SetTickForward(15, (Behave.Runtime.TickForwardShort) System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, tickFunc));
			} else {
				SetTickForward(15, (Behave.Runtime.TickForward) System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, tickFunc));
			}
		}
			
		if (resetFunc != null) {
					
			if (propertyReset) {
				SetResetForward(15, (Behave.Runtime.ResetForwardProperty) System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardProperty), target, resetFunc));
			} else if (shortReset) {
				SetResetForward(15, (Behave.Runtime.ResetForwardShort) System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardShort), target, resetFunc));
			} else {
				SetResetForward(15, (Behave.Runtime.ResetForward) System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForward), target, resetFunc));
			}
		}
	}

	/// <summary>
	/// Sequence over the walk branch: play the "walk" animation, then walk in a random direction
	/// under a timed decorator, then stop. A Success moves to the next child but returns Running,
	/// so that child first runs on the following tick. Any Failure ends the sequence with Failure.
	/// </summary>
	Behave.Runtime.BehaveResult Tick0(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, System.Object data) {
		// Set on every visit so that Reset0 has work to do later; Reset0 clears it again.
		rst0 = true;
		Behave.Runtime.BehaveResult r0;
		// Only the child at idx0 is ticked, so a Running child resumes on the next tick without
		// earlier children running again. Trace: Tick1 Success sets idx0 to 1 and returns Running;
		// Tick2 later succeeds and sets it to 2; Tick4 Success sets it to 3, which resets and
		// succeeds.
		switch (idx0) {
		case 0: r0 = Tick1(agent, sender, data); break;
		case 1: r0 = Tick2(agent, sender, data); break;
		case 2: r0 = Tick4(agent, sender, data); break;
		// idx0 can only go beyond 2 if it is left set from outside the normal flow. In that case
		// the sequence resets and succeeds.
		default: {
			Reset0(agent, sender, data);
			return Behave.Runtime.BehaveResult.Success;
		}
		}
		switch (r0) {
		case Behave.Runtime.BehaveResult.Success: {
			idx0++;
			// All three children succeeded. The sequence succeeds and idx0 goes back to 0 through
			// Reset0.
			if (idx0 >= 3) {
				Reset0(agent, sender, data);
				return Behave.Runtime.BehaveResult.Success;
			} else return Behave.Runtime.BehaveResult.Running;
		}
		// A failing child resets the whole sequence, so the next activation starts again at the
		// "walk" animation.
		case Behave.Runtime.BehaveResult.Failure: {
			Reset0(agent, sender, data);
			return Behave.Runtime.BehaveResult.Failure;
		}
		// Running passes up unchanged and idx0 stays on the same child.
		default: return Behave.Runtime.BehaveResult.Running;
		}
	}

	void Reset0(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, System.Object data) {
		// Reset18 calls this even when another branch was chosen, and then it returns here at
		// once. Children are reset in order, and idx0 goes back to 0.
		if (!rst0) return;
		idx0 = 0;
		Reset1(agent, sender, data);
		Reset2(agent, sender, data);
		Reset4(agent, sender, data);
		rst0 = false;
	}

	Behave.Runtime.BehaveResult Tick1(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, System.Object data) {
		rst1 = true;
		// Action id 1 gets "walk" and 0. init1 is true on the first call of an activation and
		// false while the handler keeps returning Running.
		Behave.Runtime.BehaveResult result = sender.TickAgent(agent, 1, init1, sender, "walk", 0, data);
		// Written on sender rather than on this tree, so when this tree runs under another tree,
		// that caller's record is updated.
		sender.LastTickedAction = 1;
		init1 = (result != Behave.Runtime.BehaveResult.Running);
		// Both Success and Failure reset the leaf before returning, so its reset handler runs
		// after every completion, not only on abort.
		if (result == Behave.Runtime.BehaveResult.Failure) {
			Reset1(agent, sender, data);
			return Behave.Runtime.BehaveResult.Failure;
		} else if (result == Behave.Runtime.BehaveResult.Success) {
			Reset1(agent, sender, data);
			return Behave.Runtime.BehaveResult.Success;
		}
		return Behave.Runtime.BehaveResult.Running;
	}

	void Reset1(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, System.Object data) {
		// The rst1 guard limits ResetAgent for id 1 to once per activation. Setting init1 back to
		// true makes the next activation start with the init stage.
		if (!rst1) return;
		init1 = true;
		sender.ResetAgent(agent, 1, sender, "walk", 0, data);
		rst1 = false;
	}

	Behave.Runtime.BehaveResult Tick2(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, System.Object data) {
		rst2 = true;
		// Decorator id 15 gets 1.5 as its float. Only full-signature Duration handlers and the
		// agent's TickDurationDecorator receive that value.
		Behave.Runtime.BehaveResult result = sender.TickAgent(agent, 15, init2, sender, string.Empty, 1.5f, data);
		sender.LastTickedDecorator = 15;
		switch (result) {
		// When the decorator reports Success, the child is ticked and its result is passed up. A
		// Running child keeps the decorator out of init on the next tick.
		case Behave.Runtime.BehaveResult.Success: {
			switch (Tick3(agent, sender, data)) {
			case Behave.Runtime.BehaveResult.Failure: {
				Reset2(agent, sender, data);
				return Behave.Runtime.BehaveResult.Failure;
			}
			case Behave.Runtime.BehaveResult.Success: {
				Reset2(agent, sender, data);
				return Behave.Runtime.BehaveResult.Success;
			}
			default:  {
				init2 = false;
				return Behave.Runtime.BehaveResult.Running;
			}
			}
		}
		// Decorator Failure is turned into Success for this node. In the walk sequence, that moves
		// control on to the stop action.
		case Behave.Runtime.BehaveResult.Failure: {
			Reset2(agent, sender, data);
			return Behave.Runtime.BehaveResult.Success;
		}
		// While the decorator is Running, a finishing child does not end this node. A Success or
		// Failure from Tick3 only resets the child so that it starts over on the next tick, and
		// this node stays Running.
		default: {
			switch (Tick3(agent, sender, data)) {
			case Behave.Runtime.BehaveResult.Failure: {
				Reset3(agent, sender, data);
				break;
			}
			case Behave.Runtime.BehaveResult.Success: {
				// Jumps to the Failure case so both results share the same child reset and break.
				goto case Behave.Runtime.BehaveResult.Failure;
			}
			}
			init2 = false;
			return Behave.Runtime.BehaveResult.Running;
		}
		}
	}

	void Reset2(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, System.Object data) {
		// The decorator's reset handler runs before the child's, and Reset3 does nothing if the
		// child was not ticked.
		if (!rst2) return;
		init2 = true;
		sender.ResetAgent(agent, 15, sender, string.Empty, 1.5f, data);
		Reset3(agent, sender, data);
		rst2 = false;
	}

	Behave.Runtime.BehaveResult Tick3(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, System.Object data) {
		rst3 = true;
		// Action id 2 gets an empty string and 1. The value only reaches full-signature
		// WalkRandomDir handlers and the agent's method.
		Behave.Runtime.BehaveResult result = sender.TickAgent(agent, 2, init3, sender, string.Empty, 1, data);
		sender.LastTickedAction = 2;
		init3 = (result != Behave.Runtime.BehaveResult.Running);
		if (result == Behave.Runtime.BehaveResult.Failure) {
			Reset3(agent, sender, data);
			return Behave.Runtime.BehaveResult.Failure;
		} else if (result == Behave.Runtime.BehaveResult.Success) {
			Reset3(agent, sender, data);
			return Behave.Runtime.BehaveResult.Success;
		}
		return Behave.Runtime.BehaveResult.Running;
	}

	void Reset3(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, System.Object data) {
		// Called both by Tick2 while the decorator runs and by Reset2. The rst3 guard keeps a
		// second call from reaching ResetAgent again.
		if (!rst3) return;
		init3 = true;
		sender.ResetAgent(agent, 2, sender, string.Empty, 1, data);
		rst3 = false;
	}

	/// <summary>
	/// Leaf for action id 4 (Stop), the last step of the walk sequence.
	/// </summary>
	Behave.Runtime.BehaveResult Tick4(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, System.Object data) {
		rst4 = true;
		// An empty string and 0 go with id 4. This leaf's Success moves idx0 to 3, which completes
		// Tick0.
		Behave.Runtime.BehaveResult result = sender.TickAgent(agent, 4, init4, sender, string.Empty, 0, data);
		sender.LastTickedAction = 4;
		init4 = (result != Behave.Runtime.BehaveResult.Running);
		if (result == Behave.Runtime.BehaveResult.Failure) {
			Reset4(agent, sender, data);
			return Behave.Runtime.BehaveResult.Failure;
		} else if (result == Behave.Runtime.BehaveResult.Success) {
			Reset4(agent, sender, data);
			return Behave.Runtime.BehaveResult.Success;
		}
		return Behave.Runtime.BehaveResult.Running;
	}

	void Reset4(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, System.Object data) {
		// Puts init4 back to true and calls the Stop reset handler once per activation.
		if (!rst4) return;
		init4 = true;
		sender.ResetAgent(agent, 4, sender, string.Empty, 0, data);
		rst4 = false;
	}

	/// <summary>
	/// Two-step sequence for the jump emotion: the "jump" animation, then Wait with 0.3.
	/// </summary>
	Behave.Runtime.BehaveResult Tick5(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, System.Object data) {
		// Marks this sequence as active so that Reset5 from Tick19 has work to do.
		rst5 = true;
		Behave.Runtime.BehaveResult r0;
		switch (idx5) {
		case 0: r0 = Tick6(agent, sender, data); break;
		case 1: r0 = Tick7(agent, sender, data); break;
		// As in Tick0, an index past the last child resets the sequence and reports Success.
		default: {
			Reset5(agent, sender, data);
			return Behave.Runtime.BehaveResult.Success;
		}
		}
		switch (r0) {
		case Behave.Runtime.BehaveResult.Success: {
			// After the "jump" animation succeeds, idx5 becomes 1 and the method calls itself, so
			// the Wait leaf gets its first tick in the same frame. The recursion is one level
			// deep, because the next Success sets idx5 to 2 and ends the sequence. Trace: Tick6
			// Success, idx5 1, Tick5 again, Tick7 Running, Running.
			idx5++;
			if (idx5 >= 2) {
				Reset5(agent, sender, data);
				return Behave.Runtime.BehaveResult.Success;
			} else if (idx5-1 == 0) return Tick5(agent, sender, data);
			else return Behave.Runtime.BehaveResult.Running;
		}
		// Failure of either child resets both and returns Failure to Tick19.
		case Behave.Runtime.BehaveResult.Failure: {
			Reset5(agent, sender, data);
			return Behave.Runtime.BehaveResult.Failure;
		}
		default: return Behave.Runtime.BehaveResult.Running;
		}
	}

	void Reset5(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, System.Object data) {
		// Resets the animation leaf, then the wait leaf; each is guarded by its own rst flag.
		if (!rst5) return;
		idx5 = 0;
		Reset6(agent, sender, data);
		Reset7(agent, sender, data);
		rst5 = false;
	}

	Behave.Runtime.BehaveResult Tick6(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, System.Object data) {
		rst6 = true;
		// Action id 1 gets "jump" and 0 as its parameters.
		Behave.Runtime.BehaveResult result = sender.TickAgent(agent, 1, init6, sender, "jump", 0, data);
		sender.LastTickedAction = 1;
		init6 = (result != Behave.Runtime.BehaveResult.Running);
		if (result == Behave.Runtime.BehaveResult.Failure) {
			Reset6(agent, sender, data);
			return Behave.Runtime.BehaveResult.Failure;
		} else if (result == Behave.Runtime.BehaveResult.Success) {
			Reset6(agent, sender, data);
			return Behave.Runtime.BehaveResult.Success;
		}
		return Behave.Runtime.BehaveResult.Running;
	}

	void Reset6(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, System.Object data) {
		if (!rst6) return;
		init6 = true;
		// The reset handler gets the same "jump" and 0 as the tick handler got.
		sender.ResetAgent(agent, 1, sender, "jump", 0, data);
		rst6 = false;
	}

	Behave.Runtime.BehaveResult Tick7(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, System.Object data) {
		rst7 = true;
		// Action id 3 gets 0.3 as its float parameter.
		Behave.Runtime.BehaveResult result = sender.TickAgent(agent, 3, init7, sender, string.Empty, 0.3f, data);
		sender.LastTickedAction = 3;
		init7 = (result != Behave.Runtime.BehaveResult.Running);
		if (result == Behave.Runtime.BehaveResult.Failure) {
			Reset7(agent, sender, data);
			return Behave.Runtime.BehaveResult.Failure;
		} else if (result == Behave.Runtime.BehaveResult.Success) {
			Reset7(agent, sender, data);
			return Behave.Runtime.BehaveResult.Success;
		}
		return Behave.Runtime.BehaveResult.Running;
	}

	void Reset7(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, System.Object data) {
		if (!rst7) return;
		init7 = true;
		// The Wait reset handler also receives 0.3.
		sender.ResetAgent(agent, 3, sender, string.Empty, 0.3f, data);
		rst7 = false;
	}

	/// <summary>
	/// Sequence for the rotate priority: the "idle" animation first, then a timed random rotation.
	/// As in Tick0, a child that succeeds gives way to the next one only on the following tick.
	/// </summary>
	Behave.Runtime.BehaveResult Tick8(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, System.Object data) {
		// Marks the rotate sequence as active for the Reset18 and Reset8 cascade.
		rst8 = true;
		Behave.Runtime.BehaveResult r0;
		switch (idx8) {
		case 0: r0 = Tick9(agent, sender, data); break;
		case 1: r0 = Tick10(agent, sender, data); break;
		// As in Tick0, an index past the last child resets the sequence and succeeds.
		default: {
			Reset8(agent, sender, data);
			return Behave.Runtime.BehaveResult.Success;
		}
		}
		switch (r0) {
		case Behave.Runtime.BehaveResult.Success: {
			// Trace: Tick9 Success sets idx8 to 1 and returns Running; Tick10 Success on a later
			// tick sets idx8 to 2, which resets and succeeds.
			idx8++;
			if (idx8 >= 2) {
				Reset8(agent, sender, data);
				return Behave.Runtime.BehaveResult.Success;
			} else return Behave.Runtime.BehaveResult.Running;
		}
		case Behave.Runtime.BehaveResult.Failure: {
			Reset8(agent, sender, data);
			return Behave.Runtime.BehaveResult.Failure;
		}
		default: return Behave.Runtime.BehaveResult.Running;
		}
	}

	void Reset8(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, System.Object data) {
		// Called from Reset18 even when the rotate branch was not chosen; rst8 makes that call do
		// nothing.
		if (!rst8) return;
		idx8 = 0;
		Reset9(agent, sender, data);
		Reset10(agent, sender, data);
		rst8 = false;
	}

	Behave.Runtime.BehaveResult Tick9(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, System.Object data) {
		rst9 = true;
		// Action id 1 gets "idle" and 0.
		Behave.Runtime.BehaveResult result = sender.TickAgent(agent, 1, init9, sender, "idle", 0, data);
		sender.LastTickedAction = 1;
		init9 = (result != Behave.Runtime.BehaveResult.Running);
		if (result == Behave.Runtime.BehaveResult.Failure) {
			Reset9(agent, sender, data);
			return Behave.Runtime.BehaveResult.Failure;
		} else if (result == Behave.Runtime.BehaveResult.Success) {
			Reset9(agent, sender, data);
			return Behave.Runtime.BehaveResult.Success;
		}
		return Behave.Runtime.BehaveResult.Running;
	}

	void Reset9(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, System.Object data) {
		if (!rst9) return;
		init9 = true;
		// The reset handler receives the same "idle" and 0 as the tick handler.
		sender.ResetAgent(agent, 1, sender, "idle", 0, data);
		rst9 = false;
	}

	/// <summary>
	/// Decorator id 15 (Duration) with a parameter of 1 around RandomRotate. Its results are mapped
	/// as in Tick2: decorator Failure becomes Success, and while the decorator runs, a finished
	/// child is restarted.
	/// </summary>
	Behave.Runtime.BehaveResult Tick10(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, System.Object data) {
		rst10 = true;
		// Decorator id 15 gets 1 as its float, against 1.5 in Tick2 and 0.5 in Tick22.
		Behave.Runtime.BehaveResult result = sender.TickAgent(agent, 15, init10, sender, string.Empty, 1, data);
		sender.LastTickedDecorator = 15;
		switch (result) {
		// Once the decorator reports Success, the child's result decides this node's result, as in
		// Tick2.
		case Behave.Runtime.BehaveResult.Success: {
			switch (Tick11(agent, sender, data)) {
			case Behave.Runtime.BehaveResult.Failure: {
				Reset10(agent, sender, data);
				return Behave.Runtime.BehaveResult.Failure;
			}
			case Behave.Runtime.BehaveResult.Success: {
				Reset10(agent, sender, data);
				return Behave.Runtime.BehaveResult.Success;
			}
			default:  {
				init10 = false;
				return Behave.Runtime.BehaveResult.Running;
			}
			}
		}
		// A failing decorator ends this node with Success, so Tick8 counts the rotation step as
		// done.
		case Behave.Runtime.BehaveResult.Failure: {
			Reset10(agent, sender, data);
			return Behave.Runtime.BehaveResult.Success;
		}
		// The decorator is still Running: Tick11 runs, and if it finishes, it is reset so it
		// starts again on the next tick.
		default: {
			switch (Tick11(agent, sender, data)) {
			case Behave.Runtime.BehaveResult.Failure: {
				Reset11(agent, sender, data);
				break;
			}
			case Behave.Runtime.BehaveResult.Success: {
				goto case Behave.Runtime.BehaveResult.Failure;
			}
			}
			init10 = false;
			return Behave.Runtime.BehaveResult.Running;
		}
		}
	}

	void Reset10(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, System.Object data) {
		// Resets the decorator handler first, then the RandomRotate leaf.
		if (!rst10) return;
		init10 = true;
		sender.ResetAgent(agent, 15, sender, string.Empty, 1, data);
		Reset11(agent, sender, data);
		rst10 = false;
	}

	Behave.Runtime.BehaveResult Tick11(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, System.Object data) {
		rst11 = true;
		// Action id 5 gets an empty string and 0.
		Behave.Runtime.BehaveResult result = sender.TickAgent(agent, 5, init11, sender, string.Empty, 0, data);
		sender.LastTickedAction = 5;
		init11 = (result != Behave.Runtime.BehaveResult.Running);
		if (result == Behave.Runtime.BehaveResult.Failure) {
			Reset11(agent, sender, data);
			return Behave.Runtime.BehaveResult.Failure;
		} else if (result == Behave.Runtime.BehaveResult.Success) {
			Reset11(agent, sender, data);
			return Behave.Runtime.BehaveResult.Success;
		}
		return Behave.Runtime.BehaveResult.Running;
	}

	void Reset11(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, System.Object data) {
		// Puts init11 back to true so the next RandomRotate activation starts with the init stage.
		if (!rst11) return;
		init11 = true;
		sender.ResetAgent(agent, 5, sender, string.Empty, 0, data);
		rst11 = false;
	}

	/// <summary>
	/// Sequence for the taunt emotion. It has the same shape and the same immediate fall-through to
	/// the second child as Tick5, but uses "taunt" in place of "jump".
	/// </summary>
	Behave.Runtime.BehaveResult Tick12(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, System.Object data) {
		// Marks the taunt sequence as active for Reset19.
		rst12 = true;
		Behave.Runtime.BehaveResult r0;
		switch (idx12) {
		case 0: r0 = Tick13(agent, sender, data); break;
		case 1: r0 = Tick14(agent, sender, data); break;
		default: {
			Reset12(agent, sender, data);
			return Behave.Runtime.BehaveResult.Success;
		}
		}
		switch (r0) {
		case Behave.Runtime.BehaveResult.Success: {
			// When the "taunt" animation succeeds, idx12 becomes 1 and the method calls itself, so
			// the 0.3 wait starts in the same frame. The second Success sets idx12 to 2 and ends
			// the sequence with Success.
			idx12++;
			if (idx12 >= 2) {
				Reset12(agent, sender, data);
				return Behave.Runtime.BehaveResult.Success;
			} else if (idx12-1 == 0) return Tick12(agent, sender, data);
			else return Behave.Runtime.BehaveResult.Running;
		}
		case Behave.Runtime.BehaveResult.Failure: {
			Reset12(agent, sender, data);
			return Behave.Runtime.BehaveResult.Failure;
		}
		default: return Behave.Runtime.BehaveResult.Running;
		}
	}

	void Reset12(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, System.Object data) {
		// Resets both children and puts idx12 back to 0 once per activation.
		if (!rst12) return;
		idx12 = 0;
		Reset13(agent, sender, data);
		Reset14(agent, sender, data);
		rst12 = false;
	}

	Behave.Runtime.BehaveResult Tick13(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, System.Object data) {
		rst13 = true;
		// Action id 1 gets "taunt" and 0.
		Behave.Runtime.BehaveResult result = sender.TickAgent(agent, 1, init13, sender, "taunt", 0, data);
		sender.LastTickedAction = 1;
		init13 = (result != Behave.Runtime.BehaveResult.Running);
		if (result == Behave.Runtime.BehaveResult.Failure) {
			Reset13(agent, sender, data);
			return Behave.Runtime.BehaveResult.Failure;
		} else if (result == Behave.Runtime.BehaveResult.Success) {
			Reset13(agent, sender, data);
			return Behave.Runtime.BehaveResult.Success;
		}
		return Behave.Runtime.BehaveResult.Running;
	}

	void Reset13(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, System.Object data) {
		if (!rst13) return;
		init13 = true;
		// The reset handler receives "taunt" and 0.
		sender.ResetAgent(agent, 1, sender, "taunt", 0, data);
		rst13 = false;
	}

	Behave.Runtime.BehaveResult Tick14(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, System.Object data) {
		rst14 = true;
		// Action id 3 gets 0.3, the same value Tick7 uses.
		Behave.Runtime.BehaveResult result = sender.TickAgent(agent, 3, init14, sender, string.Empty, 0.3f, data);
		sender.LastTickedAction = 3;
		init14 = (result != Behave.Runtime.BehaveResult.Running);
		if (result == Behave.Runtime.BehaveResult.Failure) {
			Reset14(agent, sender, data);
			return Behave.Runtime.BehaveResult.Failure;
		} else if (result == Behave.Runtime.BehaveResult.Success) {
			Reset14(agent, sender, data);
			return Behave.Runtime.BehaveResult.Success;
		}
		return Behave.Runtime.BehaveResult.Running;
	}

	void Reset14(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, System.Object data) {
		if (!rst14) return;
		init14 = true;
		// The Wait reset handler gets 0.3 here as well.
		sender.ResetAgent(agent, 3, sender, string.Empty, 0.3f, data);
		rst14 = false;
	}

	/// <summary>
	/// Sequence for the idle emotion: the "idle" animation, then Wait 1. There is no same-tick
	/// fall-through here, so after the animation succeeds the wait starts on the next tick.
	/// </summary>
	Behave.Runtime.BehaveResult Tick15(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, System.Object data) {
		// Marks the idle sequence as active for Reset19.
		rst15 = true;
		Behave.Runtime.BehaveResult r0;
		switch (idx15) {
		case 0: r0 = Tick16(agent, sender, data); break;
		case 1: r0 = Tick17(agent, sender, data); break;
		default: {
			Reset15(agent, sender, data);
			return Behave.Runtime.BehaveResult.Success;
		}
		}
		switch (r0) {
		case Behave.Runtime.BehaveResult.Success: {
			// Trace: Tick16 Success sets idx15 to 1 and returns Running; Tick17 Success later sets
			// idx15 to 2, which resets and succeeds.
			idx15++;
			if (idx15 >= 2) {
				Reset15(agent, sender, data);
				return Behave.Runtime.BehaveResult.Success;
			} else return Behave.Runtime.BehaveResult.Running;
		}
		case Behave.Runtime.BehaveResult.Failure: {
			Reset15(agent, sender, data);
			return Behave.Runtime.BehaveResult.Failure;
		}
		default: return Behave.Runtime.BehaveResult.Running;
		}
	}

	void Reset15(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, System.Object data) {
		// Puts idx15 back to 0 and resets both leaves if this sequence ran.
		if (!rst15) return;
		idx15 = 0;
		Reset16(agent, sender, data);
		Reset17(agent, sender, data);
		rst15 = false;
	}

	Behave.Runtime.BehaveResult Tick16(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, System.Object data) {
		rst16 = true;
		// Action id 1 gets "idle" and 0, as Tick9 does for the rotate branch.
		Behave.Runtime.BehaveResult result = sender.TickAgent(agent, 1, init16, sender, "idle", 0, data);
		sender.LastTickedAction = 1;
		init16 = (result != Behave.Runtime.BehaveResult.Running);
		if (result == Behave.Runtime.BehaveResult.Failure) {
			Reset16(agent, sender, data);
			return Behave.Runtime.BehaveResult.Failure;
		} else if (result == Behave.Runtime.BehaveResult.Success) {
			Reset16(agent, sender, data);
			return Behave.Runtime.BehaveResult.Success;
		}
		return Behave.Runtime.BehaveResult.Running;
	}

	void Reset16(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, System.Object data) {
		if (!rst16) return;
		init16 = true;
		// Resets the animation handler with the same "idle" and 0.
		sender.ResetAgent(agent, 1, sender, "idle", 0, data);
		rst16 = false;
	}

	Behave.Runtime.BehaveResult Tick17(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, System.Object data) {
		rst17 = true;
		// Action id 3 gets 1 as its float, against 0.3 in the jump and taunt sequences.
		Behave.Runtime.BehaveResult result = sender.TickAgent(agent, 3, init17, sender, string.Empty, 1, data);
		sender.LastTickedAction = 3;
		init17 = (result != Behave.Runtime.BehaveResult.Running);
		if (result == Behave.Runtime.BehaveResult.Failure) {
			Reset17(agent, sender, data);
			return Behave.Runtime.BehaveResult.Failure;
		} else if (result == Behave.Runtime.BehaveResult.Success) {
			Reset17(agent, sender, data);
			return Behave.Runtime.BehaveResult.Success;
		}
		return Behave.Runtime.BehaveResult.Running;
	}

	void Reset17(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, System.Object data) {
		if (!rst17) return;
		init17 = true;
		// The Wait reset handler receives 1.
		sender.ResetAgent(agent, 3, sender, string.Empty, 1, data);
		rst17 = false;
	}

	Behave.Runtime.BehaveResult Tick18(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, System.Object data) {
		rst18 = true;
		// A priority is chosen only when init18 is true, which is the first tick after a reset.
		// While the chosen branch keeps Running, init18 stays false and that branch is ticked
		// again, even if SelectTopPriority would now return another value.
		if (init18) {
		// The array {7, 8, 9} goes to the agent's SelectTopPriority, and the int it returns is
		// read as a PriorityType. Only emotion, rotate and walk lead into a branch.
		switch ((BLBehaviourLibrary.PriorityType) agent.SelectTopPriority(sender, new int[]{7, 8, 9})) {
		case BLBehaviourLibrary.PriorityType.emotion:
		  // idx18 holds the number of the child Tick method rather than a position: 19 is the
		  // emotion selector, 8 the rotate sequence and 0 the walk sequence. The switch below must
		  // use the same numbers.
		  idx18 = 19;
		  break;
		case BLBehaviourLibrary.PriorityType.rotate:
		  idx18 = 8;
		  break;
		case BLBehaviourLibrary.PriorityType.walk:
		  idx18 = 0;
		  break;
		// Unknown and any other value end the selector with Success at once. rst18 is already true
		// then, and no branch is ticked.
		case BLBehaviourLibrary.PriorityType.Unknown:
		  return Behave.Runtime.BehaveResult.Success;
		default:
		  return Behave.Runtime.BehaveResult.Success;
		}}
		
		// e stays Success if idx18 matches none of the three cases.
		Behave.Runtime.BehaveResult e = Behave.Runtime.BehaveResult.Success;
		switch (idx18) {
		case 19:
			e = Tick19(agent, sender, data);
			break;
		case 8:
			e = Tick8(agent, sender, data);
			break;
		case 0:
			e = Tick0(agent, sender, data);
			break;
		}
		// Any finish of the chosen branch resets the selector, so the next tick asks
		// SelectTopPriority again.
		switch (e) {
		case Behave.Runtime.BehaveResult.Failure: {
			Reset18(agent, sender, data);
			return Behave.Runtime.BehaveResult.Failure;
		}
		case Behave.Runtime.BehaveResult.Success: {
			Reset18(agent, sender, data);
			return Behave.Runtime.BehaveResult.Success;
		}
		case Behave.Runtime.BehaveResult.Running: {
			// Keeps the choice fixed: the next Tick18 skips selection and reads the same idx18.
			init18 = false;
			return Behave.Runtime.BehaveResult.Running;
		}
		default:
			//Shouldn't happen
			return Behave.Runtime.BehaveResult.Success;
		}
	}

	void Reset18(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, System.Object data) {
		// idx18 goes back to 0, which is also the walk branch number. init18 becomes true in the
		// same step, so Tick18 picks a branch again before it reads idx18.
		if (!rst18) return;
		init18 = true;
		idx18 = 0;
		// All three branches are reset, but only the one that ran has its rst flag set and does
		// any work.
		Reset19(agent, sender, data);
		Reset8(agent, sender, data);
		Reset0(agent, sender, data);
		rst18 = false;
	}

	Behave.Runtime.BehaveResult Tick19(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, System.Object data) {
		// Marks the emotion selector as active so that Reset18 reaches Reset19.
		rst19 = true;
		// As in Tick18, the priority is chosen only on the first tick after a reset, and a Running
		// branch is kept until it finishes.
		if (init19) {
		// The array {10, 11, 12, 13} goes to SelectTopPriority; jump, taunt, idle and jump_rotate
		// map to Tick5, Tick12, Tick15 and Tick20.
		switch ((BLBehaviourLibrary.PriorityType) agent.SelectTopPriority(sender, new int[]{10, 11, 12, 13})) {
		case BLBehaviourLibrary.PriorityType.jump:
		  idx19 = 5;
		  break;
		case BLBehaviourLibrary.PriorityType.taunt:
		  idx19 = 12;
		  break;
		case BLBehaviourLibrary.PriorityType.idle:
		  idx19 = 15;
		  break;
		case BLBehaviourLibrary.PriorityType.jump_rotate:
		  idx19 = 20;
		  break;
		case BLBehaviourLibrary.PriorityType.Unknown:
		  return Behave.Runtime.BehaveResult.Success;
		// Walk, P2, P3, P4 and any other value end the emotion selector with Success, as Unknown
		// does, without ticking a branch.
		case BLBehaviourLibrary.PriorityType.Walk:
		case BLBehaviourLibrary.PriorityType.P2:
		case BLBehaviourLibrary.PriorityType.P3:
		case BLBehaviourLibrary.PriorityType.P4:
		default:
		  return Behave.Runtime.BehaveResult.Success;
		}}
		
		// e stays Success if idx19 matches none of the four cases.
		Behave.Runtime.BehaveResult e = Behave.Runtime.BehaveResult.Success;
		switch (idx19) {
		case 5:
			e = Tick5(agent, sender, data);
			break;
		case 12:
			e = Tick12(agent, sender, data);
			break;
		case 15:
			e = Tick15(agent, sender, data);
			break;
		case 20:
			e = Tick20(agent, sender, data);
			break;
		}
		// Any finish resets this selector and passes the result up to Tick18, which resets too.
		switch (e) {
		case Behave.Runtime.BehaveResult.Failure: {
			Reset19(agent, sender, data);
			return Behave.Runtime.BehaveResult.Failure;
		}
		case Behave.Runtime.BehaveResult.Success: {
			Reset19(agent, sender, data);
			return Behave.Runtime.BehaveResult.Success;
		}
		case Behave.Runtime.BehaveResult.Running: {
			init19 = false;
			return Behave.Runtime.BehaveResult.Running;
		}
		default:
			//Shouldn't happen
			return Behave.Runtime.BehaveResult.Success;
		}
	}

	void Reset19(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, System.Object data) {
		// idx19 goes back to 0, which matches no branch. init19 is reset at the same time, so a
		// new choice is made first.
		if (!rst19) return;
		init19 = true;
		idx19 = 0;
		Reset5(agent, sender, data);
		Reset12(agent, sender, data);
		Reset15(agent, sender, data);
		Reset20(agent, sender, data);
		rst19 = false;
	}

	/// <summary>
	/// Sequence for the jump_rotate emotion: the "jump" animation, then a RandomRotate limited by
	/// the Duration decorator with 0.5. The second child starts on the next tick after the first
	/// succeeds.
	/// </summary>
	Behave.Runtime.BehaveResult Tick20(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, System.Object data) {
		// Marks the jump_rotate sequence as active for Reset19.
		rst20 = true;
		Behave.Runtime.BehaveResult r0;
		switch (idx20) {
		case 0: r0 = Tick21(agent, sender, data); break;
		case 1: r0 = Tick22(agent, sender, data); break;
		// As in Tick0, an index past the last child resets the sequence and succeeds.
		default: {
			Reset20(agent, sender, data);
			return Behave.Runtime.BehaveResult.Success;
		}
		}
		switch (r0) {
		case Behave.Runtime.BehaveResult.Success: {
			// Trace: Tick21 Success sets idx20 to 1 and returns Running. A later Tick22 Success
			// sets idx20 to 2, which resets and returns Success to Tick19, and Tick19 then resets
			// itself.
			idx20++;
			if (idx20 >= 2) {
				Reset20(agent, sender, data);
				return Behave.Runtime.BehaveResult.Success;
			} else return Behave.Runtime.BehaveResult.Running;
		}
		case Behave.Runtime.BehaveResult.Failure: {
			Reset20(agent, sender, data);
			return Behave.Runtime.BehaveResult.Failure;
		}
		default: return Behave.Runtime.BehaveResult.Running;
		}
	}

	void Reset20(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, System.Object data) {
		if (!rst20) return;
		// Puts idx20 back to 0 and resets the animation leaf and the decorator, each only if it
		// ran.
		idx20 = 0;
		Reset21(agent, sender, data);
		Reset22(agent, sender, data);
		rst20 = false;
	}

	Behave.Runtime.BehaveResult Tick21(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, System.Object data) {
		rst21 = true;
		// Action id 1 gets "jump" and 0, as Tick6 does.
		Behave.Runtime.BehaveResult result = sender.TickAgent(agent, 1, init21, sender, "jump", 0, data);
		sender.LastTickedAction = 1;
		init21 = (result != Behave.Runtime.BehaveResult.Running);
		if (result == Behave.Runtime.BehaveResult.Failure) {
			Reset21(agent, sender, data);
			return Behave.Runtime.BehaveResult.Failure;
		} else if (result == Behave.Runtime.BehaveResult.Success) {
			Reset21(agent, sender, data);
			return Behave.Runtime.BehaveResult.Success;
		}
		return Behave.Runtime.BehaveResult.Running;
	}

	void Reset21(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, System.Object data) {
		if (!rst21) return;
		init21 = true;
		// Resets the animation handler with "jump" and 0.
		sender.ResetAgent(agent, 1, sender, "jump", 0, data);
		rst21 = false;
	}

	/// <summary>
	/// Decorator id 15 with 0.5. Its results are mapped as in Tick2: decorator Failure becomes
	/// Success for this node.
	/// </summary>
	Behave.Runtime.BehaveResult Tick22(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, System.Object data) {
		rst22 = true;
		// Decorator id 15 gets 0.5 as its float parameter.
		Behave.Runtime.BehaveResult result = sender.TickAgent(agent, 15, init22, sender, string.Empty, 0.5f, data);
		sender.LastTickedDecorator = 15;
		switch (result) {
		// Once the decorator succeeds, the child's Success or Failure becomes this node's result.
		case Behave.Runtime.BehaveResult.Success: {
			switch (Tick23(agent, sender, data)) {
			case Behave.Runtime.BehaveResult.Failure: {
				Reset22(agent, sender, data);
				return Behave.Runtime.BehaveResult.Failure;
			}
			case Behave.Runtime.BehaveResult.Success: {
				Reset22(agent, sender, data);
				return Behave.Runtime.BehaveResult.Success;
			}
			default:  {
				init22 = false;
				return Behave.Runtime.BehaveResult.Running;
			}
			}
		}
		case Behave.Runtime.BehaveResult.Failure: {
			Reset22(agent, sender, data);
			return Behave.Runtime.BehaveResult.Success;
		}
		// While the decorator runs, a finished Tick23 is reset so that it starts again on the next
		// tick, and this node stays Running.
		default: {
			switch (Tick23(agent, sender, data)) {
			case Behave.Runtime.BehaveResult.Failure: {
				Reset23(agent, sender, data);
				break;
			}
			case Behave.Runtime.BehaveResult.Success: {
				goto case Behave.Runtime.BehaveResult.Failure;
			}
			}
			init22 = false;
			return Behave.Runtime.BehaveResult.Running;
		}
		}
	}

	void Reset22(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, System.Object data) {
		// Resets the decorator handler with 0.5, then the RandomRotate leaf.
		if (!rst22) return;
		init22 = true;
		sender.ResetAgent(agent, 15, sender, string.Empty, 0.5f, data);
		Reset23(agent, sender, data);
		rst22 = false;
	}

	Behave.Runtime.BehaveResult Tick23(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, System.Object data) {
		rst23 = true;
		// Action id 5 gets an empty string and 0, as Tick11 does.
		Behave.Runtime.BehaveResult result = sender.TickAgent(agent, 5, init23, sender, string.Empty, 0, data);
		sender.LastTickedAction = 5;
		init23 = (result != Behave.Runtime.BehaveResult.Running);
		if (result == Behave.Runtime.BehaveResult.Failure) {
			Reset23(agent, sender, data);
			return Behave.Runtime.BehaveResult.Failure;
		} else if (result == Behave.Runtime.BehaveResult.Success) {
			Reset23(agent, sender, data);
			return Behave.Runtime.BehaveResult.Success;
		}
		return Behave.Runtime.BehaveResult.Running;
	}

	void Reset23(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, System.Object data) {
		// Puts init23 back to true and calls the RandomRotate reset handler once per activation.
		if (!rst23) return;
		init23 = true;
		sender.ResetAgent(agent, 5, sender, string.Empty, 0, data);
		rst23 = false;
	}
}
