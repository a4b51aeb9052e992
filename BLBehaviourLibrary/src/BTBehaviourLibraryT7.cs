/*
 * Runs a fixed behaviour tree named "HORSE/Wander" for an agent. Tick enters the root priority
 * node (Tick0), which asks the agent for a top priority once and then keeps driving the chosen
 * sequence on later ticks until it succeeds or fails. Each leaf reaches the agent through the
 * sender's TickAgent and ResetAgent. These call a registered forward delegate if one is set;
 * otherwise they call the matching Init/Tick/Reset method on a BABehaviourLibrary_BehaviourImpl
 * agent, or fall back to the agent's generic Tick and Reset. Per-node init, index and rst fields
 * carry progress between ticks, and the paired ResetN methods clear them.
 */
using System;
using Behave.Runtime;
using Behave.Debugger;

/// <summary>
/// Node ids 0–22 match the TickN/ResetN pairs below. Action and decorator ids 21, 23, 26, 27 and 29
/// are the values passed to TickAgent and ResetAgent.
/// </summary>
public class BTBehaviourLibraryT7 : Tree {

	/// <summary>
	/// The string and float parameters of the leaf currently inside TickAgent or ResetAgent. They
	/// are exposed through ActiveStringParameter and ActiveFloatParameter, so forwards and agent
	/// methods can read values such as "_Stand" or the wait length 1.
	/// </summary>
	float activeFloatParameter;
	/// <summary>
	/// The agent and data are set only for the length of a Tick or Reset call and are null again
	/// once it returns.
	/// </summary>
	IAgent activeAgent;
	object activeData;
	Tree activeReferenceTree;
	float lastTickTime;
	int lastTicked;
	/// <summary>
	/// tickActive is true while Tick is running. resetRequest records a Reset that arrived during
	/// that time so it can run after the tick ends.
	/// </summary>
	bool tickActive;
	bool resetRequest;
	bool init;
	bool m_DidRegisterDebug;
	/// <summary>
	/// -1 means no component or agent call is currently active. SetActiveComponent and TickAgent
	/// overwrite these values, and TickAgent and ResetAgent set activeID back to -1 when they
	/// finish.
	/// </summary>
	int activeComponent = -1;
	int activeID = -1;
	string activeStringParameter = string.Empty;
	BLBehaviourLibrary.ContextType activeContext = BLBehaviourLibrary.ContextType.Unknown;
	BLBehaviourLibrary.ActionType lastTickedAction = BLBehaviourLibrary.ActionType.Unknown;
	BLBehaviourLibrary.DecoratorType lastTickedDecorator = BLBehaviourLibrary.DecoratorType.Unknown;
	bool m_Plugged = true;
	/// <summary>
	/// One flag per leaf, decorator or priority node. While a flag is true, the node's next tick
	/// counts as a fresh start: the agent's init hook runs, or the priority is reselected. A flag
	/// turns false once the node reports Running, and the node's Reset sets it true again.
	/// </summary>
	bool init0=true, init2=true, init3=true, init4=true, init6=true;
	bool init7=true, init8=true, init10=true, init11=true, init12=true;
	bool init13=true, init14=true, init15=true, init16=true, init18=true;
	bool init19=true, init20=true, init21=true, init22=true;


	/// <summary>
	/// The debugger is registered before Init(agent) runs, and m_DidRegisterDebug records this so
	/// that SetActiveComponent reports progress only for instances built this way.
	/// </summary>
	internal BTBehaviourLibraryT7(IAgent agent, bool reflectAgent) {
		Core.Init();
		Debugging.Register(this, agent);
		m_DidRegisterDebug = true;
		Init(agent);
		// When reflectAgent is true, forward delegates are looked up on the agent for all five
		// node ids.
		if (reflectAgent) {
			ReflectForwards(agent);
		}
	}

	internal BTBehaviourLibraryT7(IAgent agent) : this(agent, true) {}
	/// <summary>
	/// A BABehaviourLibrary_BehaviourImpl agent skips reflection. TickAgent and ResetAgent already
	/// call that type's own Init/Tick/Reset methods whenever no forward is set.
	/// </summary>
	internal BTBehaviourLibraryT7(BABehaviourLibrary_BehaviourImpl agent) : this(agent, false) {}
	
	/// <summary>
	/// Only initialises the core. No debugger registration and no agent Init take place, so
	/// m_DidRegisterDebug stays false.
	/// </summary>
	internal BTBehaviourLibraryT7() {
		Core.Init();
	}
	
	public override System.Type LibraryActions { get { return typeof(BLBehaviourLibrary.ActionType); }}	
	public override int ActiveContext {
		set {
			activeContext = (BLBehaviourLibrary.ContextType)value;
		}
	}
	public override float Frequency { get {
		return 3;
	}}
	
	public override string ActiveStringParameter { get { return activeStringParameter;} }
	public override float ActiveFloatParameter { get { return activeFloatParameter;} }
	public override IAgent ActiveAgent { get { return activeAgent;}}
	public override object ActiveData { get { return activeData;}}
	
	/// <summary>
	/// Stores the id both as the typed enum and as the raw int in lastTicked. LastTickedDecorator
	/// writes the same int field, so lastTicked always holds whichever of the two was set most
	/// recently.
	/// </summary>
	public override int LastTickedAction {
		set {
			lastTickedAction = (BLBehaviourLibrary.ActionType)value;
			lastTicked = (int)lastTickedAction;
		}
	}
	public override int LastTickedDecorator {
		set {
			lastTickedDecorator = (BLBehaviourLibrary.DecoratorType)value;
			lastTicked = (int)lastTickedDecorator;
		}
	}
	
	public override string Name { get { return "HORSE/Wander"; } }
	public override string ToString() {
		return Name;
	}

	public override int ActiveComponent { get { return activeComponent; }}
	public override Tree ActiveReferenceTree { get { return activeReferenceTree; }}
	~ BTBehaviourLibraryT7() {
		Debugging.Unregister(this);
	}	
	/// <summary>
	/// Tree data comes from the library under index 7, which matches the T7 suffix of this class.
	/// </summary>
	public override byte[] AssetData { get { return BLBehaviourLibrary.TreeAssetData(7, this); } }
	public override bool Plugged { get { return m_Plugged;} set {m_Plugged = value;} }

	/// <summary>
	/// Records which node is being evaluated and, if the debugger was registered by the
	/// constructor, pushes an update so the debugger can follow each step. Every TickN calls this
	/// before doing any work.
	/// </summary>
	void SetActiveComponent(int id) {
		activeComponent = id;
		activeReferenceTree = null;
		if (activeReferenceTree != null && activeReferenceTree.ID == 0) {
			Debugging.RegisterReferenceTree (activeReferenceTree);
		}
		if (m_DidRegisterDebug) {
			Debugging.Update(this);
		}
	}
	

	
	/// <summary>
	/// Entry point for one evaluation pass. The agent and data are published for the duration of
	/// Tick0 and then cleared.
	/// </summary>
	public override BehaveResult Tick(IAgent agent, Tree sender, object data) {	
		tickActive = true;
		activeAgent = agent;
		activeData = data;
		// The tick time is captured before any node runs, so every node in this pass sees the same
		// timestamp.
		lastTickTime = Behave.Runtime.Resources.Time;
		BehaveResult result = Tick0(sender);
		activeData = null;
		activeAgent = null;
		tickActive = false;
		// A Reset requested by an agent or forward during Tick0 could not run then, because it
		// would have cleared state that was still in use. It runs here, after tickActive has been
		// cleared, so the call is no longer deferred.
		if (resetRequest==true) {
			Reset(agent, sender, data);
		}
		return result;
	}
	
	/// <summary>
	/// Clears the whole tree through Reset0 and forgets the last ticked action, decorator and
	/// context. If called during a tick, it only sets resetRequest, and Tick performs the reset at
	/// its end.
	/// </summary>
	public override void Reset(IAgent agent, Tree sender, object data) {
		if (tickActive==true) {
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
	/// Runs one agent-side step for node kind id. When init is true, the init hook runs first, and
	/// a Failure from that hook returns Failure without running the tick step. The tick step then
	/// prefers the forward delegate, next a BABehaviourLibrary_BehaviourImpl agent's method, and
	/// finally sender.ActiveAgent.Tick.
	/// </summary>
	public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter) {
		BehaveResult result = BehaveResult.Success;
		activeID = id;
		this.init = init;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		// Each case follows the same pattern. For example, id 26 with init true and AIFWait null
		// on a BABehaviourLibrary_BehaviourImpl agent calls InitWaitAction, then TickWaitAction,
		// and returns its result.
		switch (id) {
			case 23: { //StopAction
				// If no init forward is set and the agent is not a
				// BABehaviourLibrary_BehaviourImpl, no init call is made at all.
				if (init) {
					if (AIFStop != null) {
						if (AIFStop(sender) == BehaveResult.Failure) {
							result = BehaveResult.Failure;
							break;
						}
					} else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
						if (((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitStopAction(sender) == BehaveResult.Failure) {
							result = BehaveResult.Failure;
							break;
						}						
					}
				}
				if (ATFStop != null) {
					result = ATFStop(sender);
				} else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
					result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickStopAction(sender);
				} else {
					// The generic fallback passes only the sender. The agent can read the action
					// id and parameters from the sender's Active properties while this call is in
					// progress.
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			}
			case 26: { //WaitAction
				if (init) {
					if (AIFWait != null) {
						if (AIFWait(sender) == BehaveResult.Failure) {
							result = BehaveResult.Failure;
							break;
						}
					} else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
						if (((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitWaitAction(sender) == BehaveResult.Failure) {
							result = BehaveResult.Failure;
							break;
						}						
					}
				}
				if (ATFWait != null) {
					result = ATFWait(sender);
				} else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
					result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickWaitAction(sender);
				} else {
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			}
			case 21: { //StartAnimationAction
				if (init) {
					if (AIFStartAnimation != null) {
						if (AIFStartAnimation(sender) == BehaveResult.Failure) {
							result = BehaveResult.Failure;
							break;
						}
					} else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
						if (((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitStartAnimationAction(sender) == BehaveResult.Failure) {
							result = BehaveResult.Failure;
							break;
						}						
					}
				}
				if (ATFStartAnimation != null) {
					result = ATFStartAnimation(sender);
				} else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
					result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickStartAnimationAction(sender);
				} else {
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			}
			case 27: { //WalkRandomDirAction
				if (init) {
					if (AIFWalkRandomDir != null) {
						if (AIFWalkRandomDir(sender) == BehaveResult.Failure) {
							result = BehaveResult.Failure;
							break;
						}
					} else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
						if (((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitWalkRandomDirAction(sender) == BehaveResult.Failure) {
							result = BehaveResult.Failure;
							break;
						}						
					}
				}
				if (ATFWalkRandomDir != null) {
					result = ATFWalkRandomDir(sender);
				} else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
					result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickWalkRandomDirAction(sender);
				} else {
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			}
			// The decorator (29) is dispatched in the same way as the actions. Its tick result is
			// interpreted by Tick20, not here.
			case 29: { //DurationDecorator
				if (init) {
					if (DIFDuration != null) {
						if (DIFDuration(sender) == BehaveResult.Failure) {
							result = BehaveResult.Failure;
							break;
						}
					} else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
						if (((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitDurationDecorator(sender) == BehaveResult.Failure) {
							result = BehaveResult.Failure;
							break;
						}						
					}
				}
				if (DTFDuration != null) {
					result = DTFDuration(sender);
				} else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
					result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickDurationDecorator(sender);
				} else {
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			}
			// An id outside the five known kinds is logged and reported as Failure, so the calling
			// node resets.
			default:
				Resources.LogError("Tree evaluation error: Invalid ID: "+id);
				result = BehaveResult.Failure;
				break;
		}
		// Per-call parameters are cleared before returning, so readers of ActiveStringParameter or
		// ActiveFloatParameter outside a call see empty and 0.
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0;
		// For ids that BLBehaviourLibrary.IsAction accepts, the debugger can replace the agent's
		// result. The override key is the ActionType name of the id.
		if (BLBehaviourLibrary.IsAction(id)) {
			string key = ((BLBehaviourLibrary.ActionType)id).ToString();
			if (Debugging.HasOverride(sender, key)) {
				result = Debugging.GetOverride(sender, key);
			}
		}
		return result;
	}
	
	/// <summary>
	/// Resets the agent-side state of node kind id using the same parameters it was ticked with. A
	/// set reset forward handles the reset alone and returns early. Otherwise the
	/// BABehaviourLibrary_BehaviourImpl method runs if available, and the agent's generic Reset is
	/// then called as well.
	/// </summary>
	public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter) {
		activeID = id;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		switch (id) {
			case 23: { //StopAction
				// The early return skips both the generic agent Reset and the clearing of the
				// string and float parameters below.
				if (ARFStop != null) {
					ARFStop(sender);
					activeID = -1;
					return;
				} else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
					((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetStopAction(sender);
				}
				break;
			}
			case 26: { //WaitAction
				if (ARFWait != null) {
					ARFWait(sender);
					activeID = -1;
					return;
				} else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
					((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetWaitAction(sender);
				}
				break;
			}
			case 21: { //StartAnimationAction
				if (ARFStartAnimation != null) {
					ARFStartAnimation(sender);
					activeID = -1;
					return;
				} else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
					((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetStartAnimationAction(sender);
				}
				break;
			}
			case 27: { //WalkRandomDirAction
				if (ARFWalkRandomDir != null) {
					ARFWalkRandomDir(sender);
					activeID = -1;
					return;
				} else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
					((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetWalkRandomDirAction(sender);
				}
				break;
			}
			case 29: { //DurationDecorator
				if (DRFDuration != null) {
					DRFDuration(sender);
					activeID = -1;
					return;
				} else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
					((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetDurationDecorator(sender);
				}
				break;
			}
		}
		// Reached for BABehaviourLibrary_BehaviourImpl agents after their specific reset, for
		// other agents, and for unknown ids. It is skipped only when a reset forward has been set.
		sender.ActiveAgent.Reset(sender);
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0;
	}
	
	
	
	/// <summary>
	/// Stores the init delegate for a node kind and returns false for ids this tree does not use.
	/// Passing null restores the agent-method fallback in TickAgent. SetTickForward and
	/// SetResetForward follow the same rules for their own delegates.
	/// </summary>
	public override bool SetInitForward(int id, TickForward init) {
		switch (id) {
			case 23: //StopAction
				AIFStop = init;
				break;
			case 26: //WaitAction
				AIFWait = init;
				break;
			case 21: //StartAnimationAction
				AIFStartAnimation = init;
				break;
			case 27: //WalkRandomDirAction
				AIFWalkRandomDir = init;
				break;
			case 29: //DurationDecorator
				DIFDuration = init;
				break;
			default:
				return false;
		}
		return true;
	}
	
	public override bool SetTickForward(int id, TickForward tick) {
		switch (id) {
			case 23: //StopAction
				ATFStop = tick;
				break;
			case 26: //WaitAction
				ATFWait = tick;
				break;
			case 21: //StartAnimationAction
				ATFStartAnimation = tick;
				break;
			case 27: //WalkRandomDirAction
				ATFWalkRandomDir = tick;
				break;
			case 29: //DurationDecorator
				DTFDuration = tick;
				break;
			default:
				return false;
		}
		return true;
	}
	
	public override bool SetResetForward(int id, ResetForward reset) {
		switch (id) {
			case 23: //StopAction
				ARFStop = reset;
				break;
			case 26: //WaitAction
				ARFWait = reset;
				break;
			case 21: //StartAnimationAction
				ARFStartAnimation = reset;
				break;
			case 27: //WalkRandomDirAction
				ARFWalkRandomDir = reset;
				break;
			case 29: //DurationDecorator
				DRFDuration = reset;
				break;
			default:
				return false;
		}
		return true;
	}
	
		/// <summary>
		/// Three delegate slots per node kind: init, tick and reset. A null slot means TickAgent or
		/// ResetAgent falls back to the agent.
		/// </summary>
		TickForward AIFStop, ATFStop;
		ResetForward ARFStop;
		TickForward AIFWait, ATFWait;
		ResetForward ARFWait;
		TickForward AIFStartAnimation, ATFStartAnimation;
		ResetForward ARFStartAnimation;
		TickForward AIFWalkRandomDir, ATFWalkRandomDir;
		ResetForward ARFWalkRandomDir;
		TickForward DIFDuration, DTFDuration;
		ResetForward DRFDuration;
		

	/// <summary>
	/// Calls the base overload once for each of the five node ids with its node name. A null target
	/// is ignored.
	/// </summary>
	public override void ReflectForwards(object target) {
		if (target != null) {
			ReflectForwards(target, 23, "StopAction");
			ReflectForwards(target, 26, "WaitAction");
			ReflectForwards(target, 21, "StartAnimationAction");
			ReflectForwards(target, 27, "WalkRandomDirAction");
			ReflectForwards(target, 29, "DurationDecorator");
		}
	}

	/// <summary>
	/// idxN holds a composite node's current child: the selected branch id for the priority nodes 0
	/// and 11, and the position within the sequence for nodes 1, 5, 9 and 17. rstN is set whenever
	/// node N is ticked. ResetN returns at once unless rstN is set, so untouched subtrees never
	/// reach ResetAgent.
	/// </summary>
	int idx0=0; bool rst0;
	int idx1=0; bool rst1; 
 bool rst2; bool rst3; bool rst4; 
	int idx5=0; bool rst5; 
 bool rst6; bool rst7; bool rst8; 
	int idx9=0; bool rst9; 
 bool rst10;
	int idx11=0; bool rst11; 
 bool rst12; bool rst13; bool rst14; bool rst15; bool rst16; 
	int idx17=0; bool rst17; 
 bool rst18; bool rst19; bool rst20; bool rst21; bool rst22; 
	/// <summary>
	/// Root priority node. On a fresh start it asks the agent for a top priority and maps the four
	/// outputs to the sequences 1, 5, 9 and 17. It then ticks only that branch and keeps the choice
	/// for as long as the branch reports Running.
	/// </summary>
	BehaveResult Tick0(Tree sender) {
		rst0 = true;
		SetActiveComponent(0);
		// Debug break. The sender is unplugged. If it was plugged, this tick pauses with Running.
		// If it was already unplugged, evaluation continues, so the next tick steps past the
		// break. Every TickN repeats this check.
		if (Debugging.ShouldBreak(this, 0 )) {
			bool p = sender.Plugged;
			sender.Plugged = false;
			if (p) { return BehaveResult.Running; }
		}
		// The priority is chosen only when init0 is true. For example, PriorityOutput3 sets idx0
		// to 9 and init0 turns false after the first Running, so later ticks go straight to Tick9
		// without asking the agent again.
		if (init0) {
			// The int array is passed unchanged to the agent's SelectTopPriority. An Unknown or
			// unmapped answer fails the root without ticking any branch.
			switch ((BLBehaviourLibrary.PriorityType)sender.ActiveAgent.SelectTopPriority(sender, new int[]{ 0, 1, 2, 3, 1, 0, 2, 4 })) { //ContinueWalkPriority
				case BLBehaviourLibrary.PriorityType.PriorityOutput1:
					idx0 = 1;
					break;
				case BLBehaviourLibrary.PriorityType.PriorityOutput2:
					idx0 = 5;
					break;
				case BLBehaviourLibrary.PriorityType.PriorityOutput3:
					idx0 = 9;
					break;
				case BLBehaviourLibrary.PriorityType.PriorityOutput4:
					idx0 = 17;
					break;
				case BLBehaviourLibrary.PriorityType.Unknown:
					return BehaveResult.Failure;
				default:
					return BehaveResult.Failure;
			}
		}
		// If idx0 matches none of the cases, result stays Failure and the root resets.
		BehaveResult result = BehaveResult.Failure;
		switch (idx0) {
				case 1:
					result = Tick1(sender);
					break;
				case 5:
					result = Tick5(sender);
					break;
				case 9:
					result = Tick9(sender);
					break;
				case 17:
					result = Tick17(sender);
					break;
		}
		// Any finished branch resets the whole tree, so the next Tick selects a priority again
		// from scratch.
		switch (result) {
			case BehaveResult.Success:
				Reset0(sender);
				return BehaveResult.Success;
			case BehaveResult.Failure:
				Reset0(sender);
				return BehaveResult.Failure;
			case BehaveResult.Running:
				init0 = false;
				return BehaveResult.Running;
		}
		return BehaveResult.Failure; //Fallback statement
	}
	/// <summary>
	/// Clears the selection and resets all four branches. The reset guards inside them make the
	/// reset cost nothing for branches that were never ticked.
	/// </summary>
	void Reset0(Tree sender) {
		if (rst0 == false) {
			return;
		}
		init0 = true;
		idx0 = 0;
		Reset1(sender);
		Reset5(sender);
		Reset9(sender);
		Reset17(sender);
		rst0 = false;
	}
	/// <summary>
	/// Sequence of Stop, StartAnimation "_Stand" and Wait 1. Only one child runs per tick. A child
	/// Success advances idx1 and returns Running, so even if every child succeeds at once, the
	/// sequence needs three ticks to succeed.
	/// </summary>
	BehaveResult Tick1(Tree sender) {
		rst1 = true;
		SetActiveComponent(1);
		if (Debugging.ShouldBreak(this, 1 )) {
			bool p = sender.Plugged;
			sender.Plugged = false;
			if (p) { return BehaveResult.Running; }
		}
		BehaveResult result;
		// The default case covers an idx1 of 3 or more, which should already have been reset. It
		// treats the sequence as complete.
		switch (idx1) {
			case 0:
				result = Tick2(sender);
				break;
			case 1:
				result = Tick3(sender);
				break;
			case 2:
				result = Tick4(sender);
				break;
			default:
				Reset1(sender);
				return BehaveResult.Success;
		}
		// A child returning Running leaves idx1 unchanged, so the same child is ticked again next
		// time. Any child Failure fails and resets the whole sequence.
		switch (result) {
			case BehaveResult.Success:
				idx1 += 1;
				if (idx1 >= 3) {
					Reset1(sender);
					return BehaveResult.Success;
				}
				return BehaveResult.Running;
			case BehaveResult.Failure:
				Reset1(sender);
				return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	void Reset1(Tree sender) {
		if (rst1 == false) {
			return;
		}
		idx1 = 0;
		Reset2(sender);
		Reset3(sender);
		Reset4(sender);
		rst1 = false;
	}
	/// <summary>
	/// Leaf for StopAction (23). The init flag passed in is true only on the first tick after a
	/// reset. Once the action reports Running, the flag turns false so the agent's init hook is not
	/// repeated.
	/// </summary>
	BehaveResult Tick2(Tree sender) {
		rst2 = true;
		SetActiveComponent(2);
		if (Debugging.ShouldBreak(this, 2 )) {
			bool p = sender.Plugged;
			sender.Plugged = false;
			if (p) { return BehaveResult.Running; }
		}
		// Routed through the sender's TickAgent, with empty parameters for this stop action.
		BehaveResult result = sender.TickAgent(23, init2, sender, string.Empty, 0);
		sender.LastTickedAction = 23;
		// A Running result makes the next call a continuation. Success or Failure resets the leaf,
		// which sets init2 true again anyway.
		init2 = (result != BehaveResult.Running);
		if (result == BehaveResult.Success) {
			Reset2(sender);
			return BehaveResult.Success;
		}
		if (result == BehaveResult.Failure) {
			Reset2(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	/// <summary>
	/// Resets leaf 2 only if it has been ticked since its last reset. It restores init2 and lets
	/// the agent undo the stop action with the same parameters.
	/// </summary>
	void Reset2(Tree sender) {
		if (rst2 == false) {
			return;
		}
		init2 = true;
		sender.ResetAgent(23, sender, string.Empty, 0 );
		rst2 = false;
	}
	BehaveResult Tick3(Tree sender) {
		rst3 = true;
		SetActiveComponent(3);
		if (Debugging.ShouldBreak(this, 3 )) {
			bool p = sender.Plugged;
			sender.Plugged = false;
			if (p) { return BehaveResult.Running; }
		}
		// StartAnimationAction (21) receives the animation name as its string parameter, which the
		// agent reads through ActiveStringParameter.
		BehaveResult result = sender.TickAgent(21, init3, sender, "_Stand", 0);
		sender.LastTickedAction = 21;
		init3 = (result != BehaveResult.Running);
		if (result == BehaveResult.Success) {
			Reset3(sender);
			return BehaveResult.Success;
		}
		if (result == BehaveResult.Failure) {
			Reset3(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	void Reset3(Tree sender) {
		if (rst3 == false) {
			return;
		}
		init3 = true;
		sender.ResetAgent(21, sender, "_Stand", 0 );
		rst3 = false;
	}
	BehaveResult Tick4(Tree sender) {
		rst4 = true;
		SetActiveComponent(4);
		if (Debugging.ShouldBreak(this, 4 )) {
			bool p = sender.Plugged;
			sender.Plugged = false;
			if (p) { return BehaveResult.Running; }
		}
		// WaitAction (26) with float parameter 1. Sequence 9 uses the same action with 3.
		BehaveResult result = sender.TickAgent(26, init4, sender, string.Empty, 1);
		sender.LastTickedAction = 26;
		init4 = (result != BehaveResult.Running);
		if (result == BehaveResult.Success) {
			Reset4(sender);
			return BehaveResult.Success;
		}
		if (result == BehaveResult.Failure) {
			Reset4(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	void Reset4(Tree sender) {
		if (rst4 == false) {
			return;
		}
		init4 = true;
		sender.ResetAgent(26, sender, string.Empty, 1 );
		rst4 = false;
	}
	/// <summary>
	/// Second branch of the root, with the same structure as sequence 1 but playing "__TailFlick"
	/// between the stop and the wait.
	/// </summary>
	BehaveResult Tick5(Tree sender) {
		rst5 = true;
		SetActiveComponent(5);
		if (Debugging.ShouldBreak(this, 5 )) {
			bool p = sender.Plugged;
			sender.Plugged = false;
			if (p) { return BehaveResult.Running; }
		}
		BehaveResult result;
		switch (idx5) {
			case 0:
				result = Tick6(sender);
				break;
			case 1:
				result = Tick7(sender);
				break;
			case 2:
				result = Tick8(sender);
				break;
			default:
				Reset5(sender);
				return BehaveResult.Success;
		}
		switch (result) {
			case BehaveResult.Success:
				idx5 += 1;
				if (idx5 >= 3) {
					Reset5(sender);
					return BehaveResult.Success;
				}
				return BehaveResult.Running;
			case BehaveResult.Failure:
				Reset5(sender);
				return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	void Reset5(Tree sender) {
		if (rst5 == false) {
			return;
		}
		idx5 = 0;
		Reset6(sender);
		Reset7(sender);
		Reset8(sender);
		rst5 = false;
	}
	BehaveResult Tick6(Tree sender) {
		rst6 = true;
		SetActiveComponent(6);
		if (Debugging.ShouldBreak(this, 6 )) {
			bool p = sender.Plugged;
			sender.Plugged = false;
			if (p) { return BehaveResult.Running; }
		}
		BehaveResult result = sender.TickAgent(23, init6, sender, string.Empty, 0);
		sender.LastTickedAction = 23;
		init6 = (result != BehaveResult.Running);
		if (result == BehaveResult.Success) {
			Reset6(sender);
			return BehaveResult.Success;
		}
		if (result == BehaveResult.Failure) {
			Reset6(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	void Reset6(Tree sender) {
		if (rst6 == false) {
			return;
		}
		init6 = true;
		sender.ResetAgent(23, sender, string.Empty, 0 );
		rst6 = false;
	}
	BehaveResult Tick7(Tree sender) {
		rst7 = true;
		SetActiveComponent(7);
		if (Debugging.ShouldBreak(this, 7 )) {
			bool p = sender.Plugged;
			sender.Plugged = false;
			if (p) { return BehaveResult.Running; }
		}
		BehaveResult result = sender.TickAgent(21, init7, sender, "__TailFlick", 0);
		sender.LastTickedAction = 21;
		init7 = (result != BehaveResult.Running);
		if (result == BehaveResult.Success) {
			Reset7(sender);
			return BehaveResult.Success;
		}
		if (result == BehaveResult.Failure) {
			Reset7(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	void Reset7(Tree sender) {
		if (rst7 == false) {
			return;
		}
		init7 = true;
		sender.ResetAgent(21, sender, "__TailFlick", 0 );
		rst7 = false;
	}
	BehaveResult Tick8(Tree sender) {
		rst8 = true;
		SetActiveComponent(8);
		if (Debugging.ShouldBreak(this, 8 )) {
			bool p = sender.Plugged;
			sender.Plugged = false;
			if (p) { return BehaveResult.Running; }
		}
		BehaveResult result = sender.TickAgent(26, init8, sender, string.Empty, 1);
		sender.LastTickedAction = 26;
		init8 = (result != BehaveResult.Running);
		if (result == BehaveResult.Success) {
			Reset8(sender);
			return BehaveResult.Success;
		}
		if (result == BehaveResult.Failure) {
			Reset8(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	void Reset8(Tree sender) {
		if (rst8 == false) {
			return;
		}
		init8 = true;
		sender.ResetAgent(26, sender, string.Empty, 1 );
		rst8 = false;
	}
	/// <summary>
	/// Third branch. It stops, runs the nested priority node 11 to pick one of four animations,
	/// then waits 3. Its third child is node 16, because ids 12–15 belong to node 11's children.
	/// </summary>
	BehaveResult Tick9(Tree sender) {
		rst9 = true;
		SetActiveComponent(9);
		if (Debugging.ShouldBreak(this, 9 )) {
			bool p = sender.Plugged;
			sender.Plugged = false;
			if (p) { return BehaveResult.Running; }
		}
		BehaveResult result;
		switch (idx9) {
			case 0:
				result = Tick10(sender);
				break;
			case 1:
				result = Tick11(sender);
				break;
			case 2:
				result = Tick16(sender);
				break;
			default:
				Reset9(sender);
				return BehaveResult.Success;
		}
		switch (result) {
			case BehaveResult.Success:
				idx9 += 1;
				if (idx9 >= 3) {
					Reset9(sender);
					return BehaveResult.Success;
				}
				return BehaveResult.Running;
			case BehaveResult.Failure:
				Reset9(sender);
				return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	void Reset9(Tree sender) {
		if (rst9 == false) {
			return;
		}
		idx9 = 0;
		Reset10(sender);
		Reset11(sender);
		Reset16(sender);
		rst9 = false;
	}
	BehaveResult Tick10(Tree sender) {
		rst10 = true;
		SetActiveComponent(10);
		if (Debugging.ShouldBreak(this, 10 )) {
			bool p = sender.Plugged;
			sender.Plugged = false;
			if (p) { return BehaveResult.Running; }
		}
		BehaveResult result = sender.TickAgent(23, init10, sender, string.Empty, 0);
		sender.LastTickedAction = 23;
		init10 = (result != BehaveResult.Running);
		if (result == BehaveResult.Success) {
			Reset10(sender);
			return BehaveResult.Success;
		}
		if (result == BehaveResult.Failure) {
			Reset10(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	void Reset10(Tree sender) {
		if (rst10 == false) {
			return;
		}
		init10 = true;
		sender.ResetAgent(23, sender, string.Empty, 0 );
		rst10 = false;
	}
	BehaveResult Tick11(Tree sender) {
		rst11 = true;
		SetActiveComponent(11);
		if (Debugging.ShouldBreak(this, 11 )) {
			bool p = sender.Plugged;
			sender.Plugged = false;
			if (p) { return BehaveResult.Running; }
		}
		// Nested priority. The agent picks once per run among four animation leaves (12–15). The
		// choice stays fixed while the chosen leaf is Running and is cleared by Reset11.
		if (init11) {
			switch ((BLBehaviourLibrary.PriorityType)sender.ActiveAgent.SelectTopPriority(sender, new int[]{ 0, 1, 2, 3, 5, 6, 7, 8 })) { //CanEatLowPriority
				case BLBehaviourLibrary.PriorityType.PriorityOutput1:
					idx11 = 12;
					break;
				case BLBehaviourLibrary.PriorityType.PriorityOutput2:
					idx11 = 13;
					break;
				case BLBehaviourLibrary.PriorityType.PriorityOutput3:
					idx11 = 14;
					break;
				case BLBehaviourLibrary.PriorityType.PriorityOutput4:
					idx11 = 15;
					break;
				case BLBehaviourLibrary.PriorityType.Unknown:
					return BehaveResult.Failure;
				default:
					return BehaveResult.Failure;
			}
		}
		BehaveResult result = BehaveResult.Failure;
		switch (idx11) {
				case 12:
					result = Tick12(sender);
					break;
				case 13:
					result = Tick13(sender);
					break;
				case 14:
					result = Tick14(sender);
					break;
				case 15:
					result = Tick15(sender);
					break;
		}
		switch (result) {
			case BehaveResult.Success:
				Reset11(sender);
				return BehaveResult.Success;
			case BehaveResult.Failure:
				Reset11(sender);
				return BehaveResult.Failure;
			case BehaveResult.Running:
				init11 = false;
				return BehaveResult.Running;
		}
		return BehaveResult.Failure; //Fallback statement
	}
	void Reset11(Tree sender) {
		if (rst11 == false) {
			return;
		}
		init11 = true;
		idx11 = 0;
		Reset12(sender);
		Reset13(sender);
		Reset14(sender);
		Reset15(sender);
		rst11 = false;
	}
	BehaveResult Tick12(Tree sender) {
		rst12 = true;
		SetActiveComponent(12);
		if (Debugging.ShouldBreak(this, 12 )) {
			bool p = sender.Plugged;
			sender.Plugged = false;
			if (p) { return BehaveResult.Running; }
		}
		BehaveResult result = sender.TickAgent(21, init12, sender, "_EatLow", 0);
		sender.LastTickedAction = 21;
		init12 = (result != BehaveResult.Running);
		if (result == BehaveResult.Success) {
			Reset12(sender);
			return BehaveResult.Success;
		}
		if (result == BehaveResult.Failure) {
			Reset12(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	void Reset12(Tree sender) {
		if (rst12 == false) {
			return;
		}
		init12 = true;
		sender.ResetAgent(21, sender, "_EatLow", 0 );
		rst12 = false;
	}
	BehaveResult Tick13(Tree sender) {
		rst13 = true;
		SetActiveComponent(13);
		if (Debugging.ShouldBreak(this, 13 )) {
			bool p = sender.Plugged;
			sender.Plugged = false;
			if (p) { return BehaveResult.Running; }
		}
		BehaveResult result = sender.TickAgent(21, init13, sender, "_EatLow2", 0);
		sender.LastTickedAction = 21;
		init13 = (result != BehaveResult.Running);
		if (result == BehaveResult.Success) {
			Reset13(sender);
			return BehaveResult.Success;
		}
		if (result == BehaveResult.Failure) {
			Reset13(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	void Reset13(Tree sender) {
		if (rst13 == false) {
			return;
		}
		init13 = true;
		sender.ResetAgent(21, sender, "_EatLow2", 0 );
		rst13 = false;
	}
	BehaveResult Tick14(Tree sender) {
		rst14 = true;
		SetActiveComponent(14);
		if (Debugging.ShouldBreak(this, 14 )) {
			bool p = sender.Plugged;
			sender.Plugged = false;
			if (p) { return BehaveResult.Running; }
		}
		BehaveResult result = sender.TickAgent(21, init14, sender, "_Rear", 0);
		sender.LastTickedAction = 21;
		init14 = (result != BehaveResult.Running);
		if (result == BehaveResult.Success) {
			Reset14(sender);
			return BehaveResult.Success;
		}
		if (result == BehaveResult.Failure) {
			Reset14(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	void Reset14(Tree sender) {
		if (rst14 == false) {
			return;
		}
		init14 = true;
		sender.ResetAgent(21, sender, "_Rear", 0 );
		rst14 = false;
	}
	BehaveResult Tick15(Tree sender) {
		rst15 = true;
		SetActiveComponent(15);
		if (Debugging.ShouldBreak(this, 15 )) {
			bool p = sender.Plugged;
			sender.Plugged = false;
			if (p) { return BehaveResult.Running; }
		}
		BehaveResult result = sender.TickAgent(21, init15, sender, "__Kick", 0);
		sender.LastTickedAction = 21;
		init15 = (result != BehaveResult.Running);
		if (result == BehaveResult.Success) {
			Reset15(sender);
			return BehaveResult.Success;
		}
		if (result == BehaveResult.Failure) {
			Reset15(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	void Reset15(Tree sender) {
		if (rst15 == false) {
			return;
		}
		init15 = true;
		sender.ResetAgent(21, sender, "__Kick", 0 );
		rst15 = false;
	}
	BehaveResult Tick16(Tree sender) {
		rst16 = true;
		SetActiveComponent(16);
		if (Debugging.ShouldBreak(this, 16 )) {
			bool p = sender.Plugged;
			sender.Plugged = false;
			if (p) { return BehaveResult.Running; }
		}
		BehaveResult result = sender.TickAgent(26, init16, sender, string.Empty, 3);
		sender.LastTickedAction = 26;
		init16 = (result != BehaveResult.Running);
		if (result == BehaveResult.Success) {
			Reset16(sender);
			return BehaveResult.Success;
		}
		if (result == BehaveResult.Failure) {
			Reset16(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	void Reset16(Tree sender) {
		if (rst16 == false) {
			return;
		}
		init16 = true;
		sender.ResetAgent(26, sender, string.Empty, 3 );
		rst16 = false;
	}
	/// <summary>
	/// Fourth branch, with four steps: Stop, StartAnimation "_Walk", the Duration-decorated random
	/// walk (node 20), and a final Stop (node 22). Node 21 is not a direct child here but sits
	/// under the decorator. It takes at least four ticks.
	/// </summary>
	BehaveResult Tick17(Tree sender) {
		rst17 = true;
		SetActiveComponent(17);
		if (Debugging.ShouldBreak(this, 17 )) {
			bool p = sender.Plugged;
			sender.Plugged = false;
			if (p) { return BehaveResult.Running; }
		}
		BehaveResult result;
		switch (idx17) {
			case 0:
				result = Tick18(sender);
				break;
			case 1:
				result = Tick19(sender);
				break;
			case 2:
				result = Tick20(sender);
				break;
			case 3:
				result = Tick22(sender);
				break;
			default:
				Reset17(sender);
				return BehaveResult.Success;
		}
		switch (result) {
			case BehaveResult.Success:
				idx17 += 1;
				// The limit is 4 here instead of 3, matching the four children.
				if (idx17 >= 4) {
					Reset17(sender);
					return BehaveResult.Success;
				}
				return BehaveResult.Running;
			case BehaveResult.Failure:
				Reset17(sender);
				return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	void Reset17(Tree sender) {
		if (rst17 == false) {
			return;
		}
		idx17 = 0;
		Reset18(sender);
		Reset19(sender);
		Reset20(sender);
		Reset22(sender);
		rst17 = false;
	}
	BehaveResult Tick18(Tree sender) {
		rst18 = true;
		SetActiveComponent(18);
		if (Debugging.ShouldBreak(this, 18 )) {
			bool p = sender.Plugged;
			sender.Plugged = false;
			if (p) { return BehaveResult.Running; }
		}
		BehaveResult result = sender.TickAgent(23, init18, sender, string.Empty, 0);
		sender.LastTickedAction = 23;
		init18 = (result != BehaveResult.Running);
		if (result == BehaveResult.Success) {
			Reset18(sender);
			return BehaveResult.Success;
		}
		if (result == BehaveResult.Failure) {
			Reset18(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	void Reset18(Tree sender) {
		if (rst18 == false) {
			return;
		}
		init18 = true;
		sender.ResetAgent(23, sender, string.Empty, 0 );
		rst18 = false;
	}
	BehaveResult Tick19(Tree sender) {
		rst19 = true;
		SetActiveComponent(19);
		if (Debugging.ShouldBreak(this, 19 )) {
			bool p = sender.Plugged;
			sender.Plugged = false;
			if (p) { return BehaveResult.Running; }
		}
		BehaveResult result = sender.TickAgent(21, init19, sender, "_Walk", 0);
		sender.LastTickedAction = 21;
		init19 = (result != BehaveResult.Running);
		if (result == BehaveResult.Success) {
			Reset19(sender);
			return BehaveResult.Success;
		}
		if (result == BehaveResult.Failure) {
			Reset19(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	void Reset19(Tree sender) {
		if (rst19 == false) {
			return;
		}
		init19 = true;
		sender.ResetAgent(21, sender, "_Walk", 0 );
		rst19 = false;
	}
	/// <summary>
	/// Duration decorator (29, float parameter 2) around the random-walk leaf 21. The decorator's
	/// result is checked each tick and decides how the child result is used.
	/// </summary>
	BehaveResult Tick20(Tree sender) {
		rst20 = true;
		SetActiveComponent(20);
		if (Debugging.ShouldBreak(this, 20 )) {
			bool p = sender.Plugged;
			sender.Plugged = false;
			if (p) { return BehaveResult.Running; }
		}
		// init20 is passed in as is. Unlike the leaves, this node changes init20 only in the
		// branches below.
		BehaveResult result = sender.TickAgent(29, init20, sender, string.Empty, 2);
		sender.LastTickedDecorator = 29;
		// When the decorator succeeds, the child is ticked once and its Success or Failure becomes
		// this node's result. A Running child keeps the node Running.
		switch (result) {
			case BehaveResult.Success:
				switch (Tick21(sender)) {
					case BehaveResult.Success:
						Reset20(sender);
						return BehaveResult.Success;
					case BehaveResult.Failure:
						Reset20(sender);
						return BehaveResult.Failure;
				}
				init20 = false;
				return BehaveResult.Running;
			// A decorator Failure ends this node with Success without ticking the child, so the
			// enclosing sequence moves on to its final Stop.
			case BehaveResult.Failure:
				Reset20(sender);
				return BehaveResult.Success;
			// While the decorator reports Running, the child is ticked every time. If the child
			// finishes, only the child is reset, so it starts again on the next tick while the
			// node stays Running.
			default:
				switch (Tick21(sender)) {
					case BehaveResult.Success:
						Reset21(sender);
						break;
					case BehaveResult.Failure:
						Reset21(sender);
						break;
				}
				init20 = false;
				return BehaveResult.Running;
		}
	}
	/// <summary>
	/// Resets the decorator on the agent side and then the child walk leaf, so both start fresh
	/// next time.
	/// </summary>
	void Reset20(Tree sender) {
		if (rst20 == false) {
			return;
		}
		init20 = true;
		sender.ResetAgent(29, sender, string.Empty, 2 );
		Reset21(sender);
		rst20 = false;
	}
	/// <summary>
	/// Leaf for WalkRandomDirAction (27) with float parameter 0.3, reached only through Tick20.
	/// </summary>
	BehaveResult Tick21(Tree sender) {
		rst21 = true;
		SetActiveComponent(21);
		if (Debugging.ShouldBreak(this, 21 )) {
			bool p = sender.Plugged;
			sender.Plugged = false;
			if (p) { return BehaveResult.Running; }
		}
		BehaveResult result = sender.TickAgent(27, init21, sender, string.Empty, 0.3f);
		sender.LastTickedAction = 27;
		init21 = (result != BehaveResult.Running);
		if (result == BehaveResult.Success) {
			Reset21(sender);
			return BehaveResult.Success;
		}
		if (result == BehaveResult.Failure) {
			Reset21(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	void Reset21(Tree sender) {
		if (rst21 == false) {
			return;
		}
		init21 = true;
		sender.ResetAgent(27, sender, string.Empty, 0.3f );
		rst21 = false;
	}
	/// <summary>
	/// Closing StopAction of sequence 17. It has the same structure as the other stop leaves but
	/// its own init22 and rst22 flags.
	/// </summary>
	BehaveResult Tick22(Tree sender) {
		rst22 = true;
		SetActiveComponent(22);
		if (Debugging.ShouldBreak(this, 22 )) {
			bool p = sender.Plugged;
			sender.Plugged = false;
			if (p) { return BehaveResult.Running; }
		}
		BehaveResult result = sender.TickAgent(23, init22, sender, string.Empty, 0);
		sender.LastTickedAction = 23;
		init22 = (result != BehaveResult.Running);
		if (result == BehaveResult.Success) {
			Reset22(sender);
			return BehaveResult.Success;
		}
		if (result == BehaveResult.Failure) {
			Reset22(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	void Reset22(Tree sender) {
		if (rst22 == false) {
			return;
		}
		init22 = true;
		sender.ResetAgent(23, sender, string.Empty, 0 );
		rst22 = false;
	}
}
