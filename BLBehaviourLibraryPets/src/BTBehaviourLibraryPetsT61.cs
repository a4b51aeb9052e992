/*
 * Runs a fixed four-step sequence of agent actions, in order ids 22, 5, 25 and 24, as a behaviour
 * tree, resuming from the step that last reported Running. Tick stores the agent and data for the
 * duration of one evaluation and enters Tick0, which walks the children through Tick1 to Tick4.
 * Each child calls TickAgent on the sender, which either invokes delegates registered through the
 * Set...Forward methods or falls back to the sender's active agent. Reset requests made during a
 * tick are deferred until the tick ends, and the per-node rst and init flags make sure each action
 * is initialised once per run and reset only if it actually ran.
 */
using System;
using Behave.Runtime;

public class BTBehaviourLibraryPetsT61 : Tree {

	private int activeComponent = -1;
	private int activeID = -1;
	private float activeFloatParameter;
	private string activeStringParameter = string.Empty;
	private BLBehaviourLibraryPets.ContextType activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
	private IAgent activeAgent;
	private object activeData;
	private Tree activeReferenceTree;
	private BLBehaviourLibraryPets.ActionType lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
	private BLBehaviourLibraryPets.DecoratorType lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
	/// <summary>
	/// One flag per action node; true means the next TickAgent call for that node starts a fresh
	/// run, so its init forward is consulted, and it stays false while the action keeps returning
	/// Running.
	/// </summary>
	private bool init1 = true;
	private bool init2 = true;
	private bool init3 = true;
	private bool init4 = true;
	private float lastTickTime = 0f;
	/// <summary>
	/// Shared by actions and decorators, so it holds the numeric id of whichever setter ran last.
	/// </summary>
	private int lastTicked = -1;
	/// <summary>
	/// tickActive and resetRequest together let Reset called from inside a tick be postponed until
	/// Tick has unwound, instead of clearing node state while the nodes are still on the stack.
	/// </summary>
	private bool tickActive = false;
	private bool resetRequest = false;
	private bool init;
	/// <summary>
	/// Each action id has an init, tick and reset delegate slot; a null slot makes TickAgent and
	/// ResetAgent fall back to the sender's active agent.
	/// </summary>
	private TickForward AIFStop = null;
	private TickForward ATFStop = null;
	private ResetForward ARFStop = null;
	private TickForward AIFWait = null;
	private TickForward ATFWait = null;
	private ResetForward ARFWait = null;
	private TickForward AIFDieEffect = null;
	private TickForward ATFDieEffect = null;
	private ResetForward ARFDieEffect = null;
	private TickForward AIFTeleportToPlayer = null;
	private TickForward ATFTeleportToPlayer = null;
	private ResetForward ARFTeleportToPlayer = null;

	internal BTBehaviourLibraryPetsT61(IAgent agent) : this(agent, true) {
	}

	/// <summary>
	/// Core.Init runs before Init so the runtime is ready when the agent is attached; with
	/// reflectAgent true the agent object itself is also scanned for forward methods.
	/// </summary>
	internal BTBehaviourLibraryPetsT61(IAgent agent, bool reflectAgent) {
		Behave.Runtime.Core.Init();
		Init(agent);
		if(reflectAgent) {
			ReflectForwards(agent);
		}
	}

	/// <summary>
	/// Leaves the tree with no agent attached and no forwards bound.
	/// </summary>
	internal BTBehaviourLibraryPetsT61() {
		Behave.Runtime.Core.Init();
	}

	// Properties

	public override System.Type LibraryActions {
		get { return typeof(BLBehaviourLibraryPets.ActionType); }
	}

	public override int ActiveContext {
		set { activeContext = (BLBehaviourLibraryPets.ContextType)value; }
	}

	public override float Frequency {
		get { return 10f; }
	}

	public override string ActiveStringParameter {
		get { return activeStringParameter; }
	}

	public override float ActiveFloatParameter {
		get { return activeFloatParameter; }
	}

	public override IAgent ActiveAgent {
		get { return activeAgent; }
	}

	public override object ActiveData {
		get { return activeData; }
	}

	/// <summary>
	/// Casting through the enum and back keeps lastTicked as the raw id that was passed in.
	/// </summary>
	public override int LastTickedAction {
		set { lastTickedAction = (BLBehaviourLibraryPets.ActionType)value; lastTicked = (int)lastTickedAction; }
	}

	public override int LastTickedDecorator {
		set { lastTickedDecorator = (BLBehaviourLibraryPets.DecoratorType)value; lastTicked = (int)lastTickedDecorator; }
	}

	public override string Name {
		get { return "SNOWMAN/TeleportToPlayer"; }
	}

	public override string ToString() {
		return Name;
	}

	public override int ActiveComponent {
		get { return activeComponent; }
	}

	public override Tree ActiveReferenceTree {
		get { return activeReferenceTree; }
	}

	public override byte[] AssetData {
		get { return null; }
	}

	public override bool Plugged {
		get { return true; }
		set { }
	}

	// Methods

	private void SetActiveComponent(int id) {
		// Both switch branches clear the reference tree, so only the component index changes here.
		activeComponent = id;
		switch(id) {
			case  0: activeReferenceTree = null; break;
			default: {
				activeReferenceTree = null;
				break;
			}
		}
	}

	/// <summary>
	/// The agent and data are only valid during this call; they are cleared afterwards so nothing
	/// outside a tick sees a stale agent.
	/// </summary>
	public override BehaveResult Tick(IAgent agent, Tree sender, object data) {
		tickActive = true;
		activeAgent = agent;
		activeData = data;
		lastTickTime = Resources.Time;
		BehaveResult r = Tick0(sender);
		activeData = null;
		activeAgent = null;
		tickActive = false;
		// A Reset that arrived while Tick0 was running is replayed here, after tickActive is
		// false, so it takes the normal path.
		if(resetRequest) {
			Reset(agent, sender, data);
		}
		return r;
	}

	public override void Reset(IAgent agent, Tree sender, object data) {
		// Called mid-tick, only the request is recorded and Tick performs the reset once
		// evaluation returns.
		if(tickActive) {
			resetRequest = true;
			return;
		}
		resetRequest = false;
		activeAgent = agent;
		activeData = data;
		Reset0(sender);
		activeData = null;
		activeAgent = null;
		// After the node reset, the last ticked action, decorator and context all return to
		// Unknown, so nothing from the previous run is reported.
		lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
		activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
	}

	/// <summary>
	/// The parameters are stored in fields so forward delegates can read them through
	/// ActiveStringParameter, ActiveFloatParameter and ActiveComponent during the call, then
	/// cleared on the way out.
	/// </summary>
	public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter) {
		BehaveResult r = BehaveResult.Success;
		activeID = id;
		this.init = init;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		switch(id) {
			case 22: {
				// An init forward that returns Failure fails the action without ticking it;
				// Success or Running from it falls through to the tick forward or the agent.
				if(init && AIFStop != null && AIFStop(sender) == Behave.Runtime.BehaveResult.Failure) {
					r = BehaveResult.Failure;
				} else if(ATFStop != null) {
					r = ATFStop(sender);
				} else {
					// No tick forward is registered for this id, so the agent attached to the
					// sender decides the result.
					r = sender.ActiveAgent.Tick(sender);
				}
				break;
			}
			case 25: {
				if(init && AIFWait != null && AIFWait(sender) == Behave.Runtime.BehaveResult.Failure) {
					r = BehaveResult.Failure;
				} else if(ATFWait != null) {
					r = ATFWait(sender);
				} else {
					r = sender.ActiveAgent.Tick(sender);
				}
				break;
			}
			case  5: {
				if(init && AIFDieEffect != null && AIFDieEffect(sender) == Behave.Runtime.BehaveResult.Failure) {
					r = BehaveResult.Failure;
				} else if(ATFDieEffect != null) {
					r = ATFDieEffect(sender);
				} else {
					r = sender.ActiveAgent.Tick(sender);
				}
				break;
			}
			case 24: {
				if(init && AIFTeleportToPlayer != null && AIFTeleportToPlayer(sender) == Behave.Runtime.BehaveResult.Failure) {
					r = BehaveResult.Failure;
				} else if(ATFTeleportToPlayer != null) {
					r = ATFTeleportToPlayer(sender);
				} else {
					r = sender.ActiveAgent.Tick(sender);
				}
				break;
			}
			// An id outside the four used by this tree is logged and treated as Failure, which
			// makes the sequence fail and reset.
			default:
				Resources.LogError("Tree evaluation error: Invalid ID: " + id);
				r = BehaveResult.Failure;
				break;
		}
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0f;
		return r;
	}

	/// <summary>
	/// Mirrors TickAgent: a registered reset forward handles the id alone and returns early;
	/// otherwise the sender's active agent is reset.
	/// </summary>
	public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter) {
		activeID = id;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		switch(id) {
			case 22: {
				if(ARFStop != null) {
					ARFStop(sender);
					activeID = -1;
					return;
				}
				break;
			}
			case 25: {
				if(ARFWait != null) {
					ARFWait(sender);
					activeID = -1;
					return;
				}
				break;
			}
			case  5: {
				if(ARFDieEffect != null) {
					ARFDieEffect(sender);
					activeID = -1;
					return;
				}
				break;
			}
			case 24: {
				if(ARFTeleportToPlayer != null) {
					ARFTeleportToPlayer(sender);
					activeID = -1;
					return;
				}
				break;
			}
		}
		// Reached for unknown ids too, since the switch has no default that returns.
		sender.ActiveAgent.Reset(sender);
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0f;
	}

	/// <summary>
	/// Returns false for an id this tree does not use, so the caller can tell the delegate was not
	/// stored; SetTickForward and SetResetForward follow the same rule.
	/// </summary>
	public override bool SetInitForward(int id, TickForward init) {
		switch(id) {
			case 22: { AIFStop = init; break; }
			case 25: { AIFWait = init; break; }
			case  5: { AIFDieEffect = init; break; }
			case 24: { AIFTeleportToPlayer = init; break; }
			default: return false;
		}
		return true;
	}

	public override bool SetTickForward(int id, TickForward tick) {
		switch(id) {
			case 22: { ATFStop = tick; break; }
			case 25: { ATFWait = tick; break; }
			case  5: { ATFDieEffect = tick; break; }
			case 24: { ATFTeleportToPlayer = tick; break; }
			default: return false;
		}
		return true;
	}

	public override bool SetResetForward(int id, ResetForward reset) {
		switch(id) {
			case 22: { ARFStop = reset; break; }
			case 25: { ARFWait = reset; break; }
			case  5: { ARFDieEffect = reset; break; }
			case 24: { ARFTeleportToPlayer = reset; break; }
			default: return false;
		}
		return true;
	}

	/// <summary>
	/// Pairs each action id used by the sequence with a name and hands both to the base overload,
	/// skipping everything when the target is null.
	/// </summary>
	public override void ReflectForwards(object target) {
		if(target != null) {
			ReflectForwards(target, 22, "StopAction");
			ReflectForwards(target, 25, "WaitAction");
			ReflectForwards(target,  5, "DieEffectAction");
			ReflectForwards(target, 24, "TeleportToPlayerAction");
		}
	}

	// Node methods
	private int idx0 = 0;
	/// <summary>
	/// Marks that the sequence has run since its last reset, so Reset0 does nothing when called on
	/// a sequence that never started.
	/// </summary>
	private bool rst0 = false;
	/// <summary>
	/// idx0 holds the child to resume. A Success advances idx0 and recurses, so several children
	/// can finish in one tick; for example, with idx0 at 0, Tick1 succeeding sets idx0 to 1 and
	/// Tick2 runs at once, and if it returns Running the sequence returns Running and the next tick
	/// starts at Tick2.
	/// </summary>
	private BehaveResult Tick0(Tree sender) {
	// execution node: Sequence
		rst0 = true;
		SetActiveComponent(0);
		switch(idx0) {
			case 0: switch(Tick1(sender)) {
				case BehaveResult.Success: idx0 = 1; if(idx0>=4) { Reset0(sender); return BehaveResult.Success; } else return Tick0(sender);
				case BehaveResult.Failure: Reset0(sender); return BehaveResult.Failure;
				// Running leaves idx0 unchanged, which is how the sequence resumes at the same
				// child next tick.
				default: return BehaveResult.Running;
			}
			case 1: switch(Tick2(sender)) {
				case BehaveResult.Success: idx0 = 2; if(idx0>=4) { Reset0(sender); return BehaveResult.Success; } else return Tick0(sender);
				case BehaveResult.Failure: Reset0(sender); return BehaveResult.Failure;
				default: return BehaveResult.Running;
			}
			case 2: switch(Tick3(sender)) {
				case BehaveResult.Success: idx0 = 3; if(idx0>=4) { Reset0(sender); return BehaveResult.Success; } else return Tick0(sender);
				case BehaveResult.Failure: Reset0(sender); return BehaveResult.Failure;
				default: return BehaveResult.Running;
			}
			case 3: switch(Tick4(sender)) {
				case BehaveResult.Success: idx0 = 4; Reset0(sender); return BehaveResult.Success;
				case BehaveResult.Failure: Reset0(sender); return BehaveResult.Failure;
				default: return BehaveResult.Running;
			}
			default: Reset0(sender); return BehaveResult.Success;
		}
	}

	/// <summary>
	/// Resetting every child is harmless for those that never ran, because each child's own rst
	/// flag makes its reset a no-op.
	/// </summary>
	private void Reset0(Tree sender) {
		if(!rst0) {
			return ;
		}
		idx0 = 0;
		Reset1(sender);
		Reset2(sender);
		Reset3(sender);
		Reset4(sender);
		rst0 = false;
	}

	// Node methods
	private bool rst1 = false;
	/// <summary>
	/// Reports the action id to the sender after each tick, whatever the result.
	/// </summary>
	private BehaveResult Tick1(Tree sender) {
	// execution node: Action
		rst1 = true;
		SetActiveComponent(1);
		BehaveResult result = sender.TickAgent(22, init1, sender, string.Empty, 0f);
		sender.LastTickedAction = 22;
		// Running clears init1 so the init forward is not called again on the following ticks; any
		// finished result sets it back for the next run.
		init1 = (result == BehaveResult.Running) ? false : true;
		switch(result) {
			case BehaveResult.Success: Reset1(sender); return BehaveResult.Success;
			case BehaveResult.Failure: Reset1(sender); return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	/// <summary>
	/// Only calls ResetAgent when this node ticked since the last reset, so an action that was
	/// never started is not reset.
	/// </summary>
	private void Reset1(Tree sender) {
		if(!rst1) {
			return ;
		}
		init1 = true;
		sender.ResetAgent(22, sender, string.Empty, 0f);
		rst1 = false;
	}

	// Node methods
	private bool rst2 = false;
	private BehaveResult Tick2(Tree sender) {
	// execution node: Action
		rst2 = true;
		SetActiveComponent(2);
		BehaveResult result = sender.TickAgent(5, init2, sender, string.Empty, 0f);
		sender.LastTickedAction = 5;
		init2 = (result == BehaveResult.Running) ? false : true;
		switch(result) {
			case BehaveResult.Success: Reset2(sender); return BehaveResult.Success;
			case BehaveResult.Failure: Reset2(sender); return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	private void Reset2(Tree sender) {
		if(!rst2) {
			return ;
		}
		init2 = true;
		sender.ResetAgent(5, sender, string.Empty, 0f);
		rst2 = false;
	}

	// Node methods
	private bool rst3 = false;
	private BehaveResult Tick3(Tree sender) {
	// execution node: Action
		rst3 = true;
		SetActiveComponent(3);
		// The 0.1 passed here reaches the agent as ActiveFloatParameter for the wait action, and
		// the same value is passed again when the node resets.
		BehaveResult result = sender.TickAgent(25, init3, sender, string.Empty, 0.1f);
		sender.LastTickedAction = 25;
		init3 = (result == BehaveResult.Running) ? false : true;
		switch(result) {
			case BehaveResult.Success: Reset3(sender); return BehaveResult.Success;
			case BehaveResult.Failure: Reset3(sender); return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	private void Reset3(Tree sender) {
		if(!rst3) {
			return ;
		}
		init3 = true;
		sender.ResetAgent(25, sender, string.Empty, 0.1f);
		rst3 = false;
	}

	// Node methods
	private bool rst4 = false;
	private BehaveResult Tick4(Tree sender) {
	// execution node: Action
		rst4 = true;
		SetActiveComponent(4);
		// The last step, with 4 as its float parameter; its Success completes the sequence and
		// resets idx0 to 0.
		BehaveResult result = sender.TickAgent(24, init4, sender, string.Empty, 4f);
		sender.LastTickedAction = 24;
		init4 = (result == BehaveResult.Running) ? false : true;
		switch(result) {
			case BehaveResult.Success: Reset4(sender); return BehaveResult.Success;
			case BehaveResult.Failure: Reset4(sender); return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	private void Reset4(Tree sender) {
		if(!rst4) {
			return ;
		}
		init4 = true;
		sender.ResetAgent(24, sender, string.Empty, 4f);
		rst4 = false;
	}
}
