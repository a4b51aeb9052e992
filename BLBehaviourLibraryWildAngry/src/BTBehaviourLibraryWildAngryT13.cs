/*
 * Runs a fixed sequence of seven agent actions, advancing by at most one step per Tick: Stop,
 * StartAnimation with "Death", DieEffect, NotifyDeath, AdjustExperience, Wait with 4, and Destroy.
 * Tick stores the agent and data, then Tick0 picks the current child by idx0. Each child calls
 * TickAgent on the sender tree with an action ID. TickAgent runs the delegates bound for that ID
 * by the Set*Forward methods or ReflectForwards, or falls back to the agent's own Tick. Any
 * Failure resets the whole sequence, and a Reset requested mid-tick is deferred until the tick
 * ends.
 */
using System;
using Behave.Runtime;

/// <summary>Called on death of a wild angry animal</summary>
public class BTBehaviourLibraryWildAngryT13 : Tree {

	/// <summary>
	/// Parameters and context of the call in progress; TickAgent, ResetAgent and Tick fill them,
	/// and they are read back through the overridden properties.
	/// </summary>
	private float activeFloatParameter;
	private IAgent activeAgent;
	private object activeData;
	private Tree activeReferenceTree;
	/// <summary>
	/// Set from Resources.Time at the start of every Tick.
	/// </summary>
	private float lastTickTime;
	
	/// <summary>
	/// Integer form of whichever of lastTickedAction or lastTickedDecorator was assigned most
	/// recently.
	/// </summary>
	private int lastTicked;
	/// <summary>
	/// While tickActive is true, Reset only sets resetRequest; Tick performs the real reset after
	/// Tick0 returns, so the sequence state is not cleared under a running child.
	/// </summary>
	private bool tickActive;
	private bool resetRequest;

	/// <summary>
	/// Init flag of the TickAgent call in progress.
	/// </summary>
	private bool init;
	
	/// <summary>
	/// Each action has three delegates: AIF runs on its first tick, ATF on every tick, and ARF on
	/// reset. A null delegate means the agent's own Tick or Reset is used.
	/// </summary>
	private TickForward AIFStop;
	private TickForward ATFStop;
	private ResetForward ARFStop;
	private TickForward AIFStartAnimation;
	private TickForward ATFStartAnimation;
	private ResetForward ARFStartAnimation;
	private TickForward AIFWait;
	private TickForward ATFWait;
	private ResetForward ARFWait;
	private TickForward AIFDieEffect;
	private TickForward ATFDieEffect;
	private ResetForward ARFDieEffect;
	private TickForward AIFNotifyDeath;
	private TickForward ATFNotifyDeath;
	private ResetForward ARFNotifyDeath;
	private TickForward AIFAdjustExperience;
	private TickForward ATFAdjustExperience;
	private ResetForward ARFAdjustExperience;
	private TickForward AIFDestroy;
	private TickForward ATFDestroy;
	private ResetForward ARFDestroy;

	/// <summary>
	/// -1 means no component or action is active.
	/// </summary>
	private int activeComponent = -1;
	private int activeID = -1;
	private string activeStringParameter = string.Empty;
	
	private BLBehaviourLibraryWildAngry.ContextType activeContext = BLBehaviourLibraryWildAngry.ContextType.Unknown;
	
	private BLBehaviourLibraryWildAngry.ActionType lastTickedAction = BLBehaviourLibraryWildAngry.ActionType.Unknown;
	private BLBehaviourLibraryWildAngry.DecoratorType lastTickedDecorator = BLBehaviourLibraryWildAngry.DecoratorType.Unknown;
	
	/// <summary>
	/// idx0 is the sequence position, 0 to 6. rst0 is true once the sequence has been ticked since
	/// its last reset.
	/// </summary>
	private int idx0;
	private bool rst0;
	/// <summary>
	/// initN is true when the next tick of child N is its first. rstN marks that child N was ticked
	/// since its last reset, so ResetN has work to do.
	/// </summary>
	private bool init1=true, rst1;
	private bool init2=true, rst2;
	private bool init3=true, rst3;
	private bool init4=true, rst4;
	private bool init5=true, rst5;
	private bool init6=true, rst6;
	private bool init7=true, rst7;

internal BTBehaviourLibraryWildAngryT13(IAgent agent, bool reflectAgent) {
	// Runtime core is initialised before the agent is bound.
	Behave.Runtime.Core.Init();
	
	Init(agent);
	// With reflectAgent, agent methods named like "StopAction" are bound as forwards by
	// ReflectForwards.
	if (reflectAgent) {
		ReflectForwards(agent);
	}
}

internal BTBehaviourLibraryWildAngryT13(IAgent agent) : this(agent, true) {}

/// <summary>
/// Binds no agent, so forwards must be supplied later through the Set*Forward methods or
/// ReflectForwards.
/// </summary>
internal BTBehaviourLibraryWildAngryT13() {
	Behave.Runtime.Core.Init();}

	public override System.Type LibraryActions { get { return typeof(BLBehaviourLibraryWildAngry.ActionType); } }


	
	public override int ActiveContext { set { activeContext = (BLBehaviourLibraryWildAngry.ContextType)value; } }
	public override float Frequency { get { return 1.00000f; } }
	public override string ActiveStringParameter { get { return activeStringParameter; } }
	public override float ActiveFloatParameter { get { return activeFloatParameter; } }
	public override IAgent ActiveAgent { get { return activeAgent; } }
	public override object ActiveData { get { return activeData; } }
	/// <summary>
	/// Stores the value both as the enum and as the raw int in lastTicked.
	/// </summary>
	public override int LastTickedAction { set { lastTickedAction = (BLBehaviourLibraryWildAngry.ActionType)value; this.lastTicked = (int)lastTickedAction; }}
	public override int LastTickedDecorator { set { lastTickedDecorator = (BLBehaviourLibraryWildAngry.DecoratorType)value; this.lastTicked = (int)lastTickedDecorator; }}
	public override string Name { get { return "WILD/PantherDeath"; } }
	public override string ToString() { return Name; }
	public override int ActiveComponent { get { return activeComponent; } }
	public override Tree ActiveReferenceTree { get { return activeReferenceTree; } }
	public override byte[] AssetData { get { return null; } }
	/// <summary>
	/// Reports true; assignments are ignored.
	/// </summary>
	public override bool Plugged { get { return true; } set { } }

	/// <summary>
	/// Only the default branch exists, so every id clears activeReferenceTree.
	/// </summary>
	private void SetActiveComponent(int id) {
		activeComponent = id;
		switch (id) {
		default:
			activeReferenceTree = null;
			break;
		}
	}


	public override BehaveResult Tick(IAgent agent, Tree sender, object data) {
		tickActive = true;
		activeAgent = agent;
		activeData = data;
		// Timestamp for this tick, taken before any child runs.
		lastTickTime = Behave.Runtime.Resources.Time;
		
		BehaveResult result = BehaveResult.Failure;
		result = Tick0(sender);

		// Agent and data are held only for the duration of the tick.
		activeData = null;
		activeAgent = null;
		tickActive = false;
		// Applies a Reset that arrived while Tick0 was running.
		if (resetRequest) {
			Reset(agent, sender, data);
		}
		return result;
	}

	public override void Reset(IAgent agent, Tree sender, object data) {
		// A Reset from inside a tick is deferred; see resetRequest.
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
		// After resetting the children, the last-ticked markers and the context return to Unknown.
		lastTickedAction = BLBehaviourLibraryWildAngry.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibraryWildAngry.DecoratorType.Unknown;
		activeContext = BLBehaviourLibraryWildAngry.ContextType.Unknown;
	}

	/// <summary>
	/// Dispatches one action ID. init is true only on the first tick of that action in the current
	/// run.
	/// </summary>
	public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter) {
		BehaveResult result = BehaveResult.Success;
		activeID = id;
		this.init = init;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		switch (id) {
			
			case 11:
				// The init forward runs only on the first tick. If it returns Running, that is the
				// result and the tick forward waits for the next call. Otherwise the tick forward
				// runs in the same call, for example AIFStop Success followed at once by ATFStop.
				if (init && AIFStop != null) {
					result = AIFStop(sender);
					if (result == BehaveResult.Running) {
						break;
					}
				}
				// A bound tick forward decides the result; without one, the sender's active agent
				// ticks instead.
				if (ATFStop != null) {
					result = ATFStop(sender);
					break;
				}
				result = sender.ActiveAgent.Tick(sender);
				break;
			
			case 10:
				if (init && AIFStartAnimation != null) {
					result = AIFStartAnimation(sender);
					if (result == BehaveResult.Running) {
						break;
					}
				}
				if (ATFStartAnimation != null) {
					result = ATFStartAnimation(sender);
					break;
				}
				result = sender.ActiveAgent.Tick(sender);
				break;
			
			// Wait, which Tick6 calls with float parameter 4 readable via ActiveFloatParameter
			// during the call.
			case 13:
				if (init && AIFWait != null) {
					result = AIFWait(sender);
					if (result == BehaveResult.Running) {
						break;
					}
				}
				if (ATFWait != null) {
					result = ATFWait(sender);
					break;
				}
				result = sender.ActiveAgent.Tick(sender);
				break;
			
			case 4:
				if (init && AIFDieEffect != null) {
					result = AIFDieEffect(sender);
					if (result == BehaveResult.Running) {
						break;
					}
				}
				if (ATFDieEffect != null) {
					result = ATFDieEffect(sender);
					break;
				}
				result = sender.ActiveAgent.Tick(sender);
				break;
			
			case 6:
				if (init && AIFNotifyDeath != null) {
					result = AIFNotifyDeath(sender);
					if (result == BehaveResult.Running) {
						break;
					}
				}
				if (ATFNotifyDeath != null) {
					result = ATFNotifyDeath(sender);
					break;
				}
				result = sender.ActiveAgent.Tick(sender);
				break;
			
			case 1:
				if (init && AIFAdjustExperience != null) {
					result = AIFAdjustExperience(sender);
					if (result == BehaveResult.Running) {
						break;
					}
				}
				if (ATFAdjustExperience != null) {
					result = ATFAdjustExperience(sender);
					break;
				}
				result = sender.ActiveAgent.Tick(sender);
				break;
			
			case 3:
				if (init && AIFDestroy != null) {
					result = AIFDestroy(sender);
					if (result == BehaveResult.Running) {
						break;
					}
				}
				if (ATFDestroy != null) {
					result = ATFDestroy(sender);
					break;
				}
				result = sender.ActiveAgent.Tick(sender);
				break;
			
		// IDs outside the seven actions log an error and fail.
		default:
			Behave.Runtime.Resources.LogError("Tree evaluation error: Invalid ID: " + id);
			result = BehaveResult.Failure;
			break;
		}
		// Clears per-call parameters so the properties show nothing once the action returns.
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0f;
		return result;
	}

	/// <summary>
	/// Resets one action through its bound reset forward, else through the sender's active agent.
	/// </summary>
	public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter) {
		activeID = id;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		// Unknown IDs fall out of the switch to the agent Reset without logging.
		switch (id) {
			
			case 11:
				// Early-return path: only activeID is cleared here, and the string and float
				// parameters stay set until the next call.
				if (ARFStop != null) {
					ARFStop(sender);
					activeID = -1;
					return;
				}
				break;
			
			case 10:
				if (ARFStartAnimation != null) {
					ARFStartAnimation(sender);
					activeID = -1;
					return;
				}
				break;
			
			case 13:
				if (ARFWait != null) {
					ARFWait(sender);
					activeID = -1;
					return;
				}
				break;
			
			case 4:
				if (ARFDieEffect != null) {
					ARFDieEffect(sender);
					activeID = -1;
					return;
				}
				break;
			
			case 6:
				if (ARFNotifyDeath != null) {
					ARFNotifyDeath(sender);
					activeID = -1;
					return;
				}
				break;
			
			case 1:
				if (ARFAdjustExperience != null) {
					ARFAdjustExperience(sender);
					activeID = -1;
					return;
				}
				break;
			
			case 3:
				if (ARFDestroy != null) {
					ARFDestroy(sender);
					activeID = -1;
					return;
				}
				break;
			
		}
		(sender).ActiveAgent.Reset(sender);
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0f;
	}

	/// <summary>
	/// Returns false for IDs that are not actions of this tree; nothing is stored then.
	/// </summary>
	public override bool SetInitForward(int id, TickForward init) {
		switch (id) {
			case 11: AIFStop = init; break;
			
			case 10: AIFStartAnimation = init; break;
			
			case 13: AIFWait = init; break;
			
			case 4: AIFDieEffect = init; break;
			
			case 6: AIFNotifyDeath = init; break;
			
			case 1: AIFAdjustExperience = init; break;
			
			case 3: AIFDestroy = init; break;
			
			default: return false;
		}
		return true;
	}

	/// <summary>
	/// Same ID mapping as SetInitForward, for per-tick delegates.
	/// </summary>
	public override bool SetTickForward(int id, TickForward tick) {
		switch (id) {
			case 11: ATFStop = tick; break;
			
			case 10: ATFStartAnimation = tick; break;
			
			case 13: ATFWait = tick; break;
			
			case 4: ATFDieEffect = tick; break;
			
			case 6: ATFNotifyDeath = tick; break;
			
			case 1: ATFAdjustExperience = tick; break;
			
			case 3: ATFDestroy = tick; break;
			
			default: return false;
		}
		return true;
	}

	/// <summary>
	/// Same ID mapping, for reset delegates used by ResetAgent.
	/// </summary>
	public override bool SetResetForward(int id, ResetForward reset) {
		switch (id) {
			case 11: ARFStop = reset; break;
			
			case 10: ARFStartAnimation = reset; break;
			
			case 13: ARFWait = reset; break;
			
			case 4: ARFDieEffect = reset; break;
			
			case 6: ARFNotifyDeath = reset; break;
			
			case 1: ARFAdjustExperience = reset; break;
			
			case 3: ARFDestroy = reset; break;
			
			default: return false;
		}
		return true;
	}

	/// <summary>
	/// Pairs each action ID with an agent member name; a null target binds nothing.
	/// </summary>
	public override void ReflectForwards(object target) {
		if (target == null) {
			return;
		}
		ReflectForwards(target, 11, "StopAction");
		ReflectForwards(target, 10, "StartAnimationAction");
		ReflectForwards(target, 13, "WaitAction");
		ReflectForwards(target, 4, "DieEffectAction");
		ReflectForwards(target, 6, "NotifyDeathAction");
		ReflectForwards(target, 1, "AdjustExperienceAction");
		ReflectForwards(target, 3, "DestroyAction");
	}

/// <summary>
/// Sequence node. Each call ticks only the child at idx0.
/// </summary>
private BehaveResult Tick0(Tree sender) {
	rst0 = true;
	SetActiveComponent(0);
	BehaveResult result;
// idx0 outside 0 to 6 resets the sequence and reports Success.
switch (idx0) {
	case 0: result = Tick1(sender); break;
	case 1: result = Tick2(sender); break;
	case 2: result = Tick3(sender); break;
	case 3: result = Tick4(sender); break;
	case 4: result = Tick5(sender); break;
	case 5: result = Tick6(sender); break;
	case 6: result = Tick7(sender); break;
	default:
		Reset0(sender);
		return BehaveResult.Success;
}
		// On Success idx0 advances and Running is returned, so the next child runs on the next
		// Tick. For example, success at idx0 6 (Destroy) makes it 7, which is at least 7, so the
		// sequence resets and returns Success.
		switch (result) {
			case BehaveResult.Success:
				if (++idx0>=7) {
					Reset0(sender);
					return BehaveResult.Success;
				}
				return BehaveResult.Running;
			// Any child failure abandons the remaining steps and restarts from Stop next time.
			case BehaveResult.Failure:
				Reset0(sender);
				return BehaveResult.Failure;
		}
		// A Running child keeps idx0, so the same child is ticked again.
		return BehaveResult.Running;
 }
/// <summary>
/// Skipped unless the sequence was ticked since its last reset.
/// </summary>
private void Reset0(Tree sender) {
	if (!rst0) {
		return;
	}
	// Rewinds to the first child, then resets every child; each ResetN returns at once if its
	// child never ran.
	idx0=0;
	Reset1(sender);
	Reset2(sender);
	Reset3(sender);
	Reset4(sender);
	Reset5(sender);
	Reset6(sender);
	Reset7(sender);
	rst0=false;
}
/// <summary>
/// Child 1: Stop action, ID 11, no parameters.
/// </summary>
private BehaveResult Tick1(Tree sender) {
	rst1 = true;
	SetActiveComponent(1);
	// Ticks through the sender tree, so that tree's TickAgent and forwards handle the action.
	BehaveResult result = sender.TickAgent(11, init1, sender, string.Empty, 0f);
	sender.LastTickedAction = 11;
	// While Running, init1 is false, so the init forward is not called again until completion or
	// reset.
	init1 = result != BehaveResult.Running;
	switch (result) {
		case BehaveResult.Success:
			// Resetting on completion restores init1 to true for the next run of the sequence.
			Reset1(sender);
			return BehaveResult.Success;
		case BehaveResult.Failure:
			Reset1(sender);
			return BehaveResult.Failure;
	}
	return BehaveResult.Running;
}
private void Reset1(Tree sender) {
	if (!rst1) {
		return;
	}
	init1 = true;
	// The reset goes through the sender, which calls ARFStop or the agent Reset.
	sender.ResetAgent(11, sender, string.Empty, 0f);
	rst1 = false;
}
/// <summary>
/// Child 2: StartAnimation, ID 10.
/// </summary>
private BehaveResult Tick2(Tree sender) {
	rst2 = true;
	SetActiveComponent(2);
	// "Death" reaches the action as ActiveStringParameter.
	BehaveResult result = sender.TickAgent(10, init2, sender, "Death", 0f);
	sender.LastTickedAction = 10;
	init2 = result != BehaveResult.Running;
	switch (result) {
		case BehaveResult.Success:
			Reset2(sender);
			return BehaveResult.Success;
		case BehaveResult.Failure:
			Reset2(sender);
			return BehaveResult.Failure;
	}
	return BehaveResult.Running;
}
private void Reset2(Tree sender) {
	if (!rst2) {
		return;
	}
	init2 = true;
	// Reset passes the same "Death" parameter as the tick.
	sender.ResetAgent(10, sender, "Death", 0f);
	rst2 = false;
}
/// <summary>
/// Child 3: DieEffect, ID 4.
/// </summary>
private BehaveResult Tick3(Tree sender) {
	rst3 = true;
	SetActiveComponent(3);
	BehaveResult result = sender.TickAgent(4, init3, sender, string.Empty, 0f);
	sender.LastTickedAction = 4;
	init3 = result != BehaveResult.Running;
	switch (result) {
		case BehaveResult.Success:
			Reset3(sender);
			return BehaveResult.Success;
		case BehaveResult.Failure:
			Reset3(sender);
			return BehaveResult.Failure;
	}
	return BehaveResult.Running;
}
private void Reset3(Tree sender) {
	if (!rst3) {
		return;
	}
	init3 = true;
	sender.ResetAgent(4, sender, string.Empty, 0f);
	rst3 = false;
}
/// <summary>
/// Child 4: NotifyDeath, ID 6.
/// </summary>
private BehaveResult Tick4(Tree sender) {
	rst4 = true;
	SetActiveComponent(4);
	BehaveResult result = sender.TickAgent(6, init4, sender, string.Empty, 0f);
	sender.LastTickedAction = 6;
	init4 = result != BehaveResult.Running;
	switch (result) {
		case BehaveResult.Success:
			Reset4(sender);
			return BehaveResult.Success;
		case BehaveResult.Failure:
			Reset4(sender);
			return BehaveResult.Failure;
	}
	return BehaveResult.Running;
}
private void Reset4(Tree sender) {
	if (!rst4) {
		return;
	}
	init4 = true;
	sender.ResetAgent(6, sender, string.Empty, 0f);
	rst4 = false;
}
/// <summary>
/// Child 5: AdjustExperience, ID 1.
/// </summary>
private BehaveResult Tick5(Tree sender) {
	rst5 = true;
	SetActiveComponent(5);
	BehaveResult result = sender.TickAgent(1, init5, sender, string.Empty, 0f);
	sender.LastTickedAction = 1;
	init5 = result != BehaveResult.Running;
	switch (result) {
		case BehaveResult.Success:
			Reset5(sender);
			return BehaveResult.Success;
		case BehaveResult.Failure:
			Reset5(sender);
			return BehaveResult.Failure;
	}
	return BehaveResult.Running;
}
private void Reset5(Tree sender) {
	if (!rst5) {
		return;
	}
	init5 = true;
	sender.ResetAgent(1, sender, string.Empty, 0f);
	rst5 = false;
}
private BehaveResult Tick6(Tree sender) {
	rst6 = true;
	SetActiveComponent(6);
	// Wait, ID 13, receives 4 as its float parameter.
	BehaveResult result = sender.TickAgent(13, init6, sender, string.Empty, 4f);
	sender.LastTickedAction = 13;
	init6 = result != BehaveResult.Running;
	switch (result) {
		case BehaveResult.Success:
			Reset6(sender);
			return BehaveResult.Success;
		case BehaveResult.Failure:
			Reset6(sender);
			return BehaveResult.Failure;
	}
	return BehaveResult.Running;
}
private void Reset6(Tree sender) {
	if (!rst6) {
		return;
	}
	init6 = true;
	// Reset repeats the float 4 so the reset forward sees the same parameter as the tick.
	sender.ResetAgent(13, sender, string.Empty, 4f);
	rst6 = false;
}
/// <summary>
/// Child 7: Destroy, ID 3. Its Success completes the sequence in Tick0.
/// </summary>
private BehaveResult Tick7(Tree sender) {
	rst7 = true;
	SetActiveComponent(7);
	BehaveResult result = sender.TickAgent(3, init7, sender, string.Empty, 0f);
	sender.LastTickedAction = 3;
	init7 = result != BehaveResult.Running;
	switch (result) {
		case BehaveResult.Success:
			Reset7(sender);
			return BehaveResult.Success;
		case BehaveResult.Failure:
			Reset7(sender);
			return BehaveResult.Failure;
	}
	return BehaveResult.Running;
}
private void Reset7(Tree sender) {
	if (!rst7) {
		return;
	}
	init7 = true;
	// Resets the Destroy action through the sender like the other children.
	sender.ResetAgent(3, sender, string.Empty, 0f);
	rst7 = false;
}
}
