/*
 * Runs a fixed six-step sequence of agent actions as a Behave tree and routes each action's init,
 * tick and reset calls to delegates or to the agent's own methods. Tick drives Tick0, which steps
 * through Tick1 to Tick6 in order, and each step calls TickAgent and ResetAgent on the sender tree
 * with a numeric action ID. For each ID, TickAgent and ResetAgent use a registered forward
 * delegate first, then typed methods on the agent, and finally the agent's generic Tick or Reset.
 * The forwards are filled by the Set*Forward overloads, either directly or through
 * ReflectForwards, which binds them by name from a target object's public members. Per-step init
 * and reset flags and the step index carry state between Tick calls, so a sequence left part way
 * resumes where it stopped until Reset rewinds it.
 */
using System;
using System.Reflection;
using Behave.Runtime;
/// <summary>
/// The six action IDs this tree handles are 3, 4, 9, 10, 11 and 12. Each one has its own case in
/// TickAgent, ResetAgent and every Set*Forward overload. Any other ID falls through to the agent's
/// generic Tick or Reset, or is logged as an error when a forward is registered for it.
/// </summary>
public class BTBehaviourLibraryC2T1 : Behave.Runtime.Tree {

	private int activeComponent = -1;
	/// <summary>
	/// Holds the ID currently being dispatched by TickAgent or ResetAgent. It is set on entry and
	/// put back to -1 on every return path, so -1 means no dispatch is in progress.
	/// </summary>
	private int activeID = -1;
	/// <summary>
	/// Copied from the sender tree at the start of each Tick and exposed through ActiveContext.
	/// Reset sets it back to Unknown.
	/// </summary>
	private BLBehaviourLibrary.ContextType activeContext = BLBehaviourLibrary.ContextType.Unknown;
	private BLBehaviourLibrary.ActionType lastTickedAction = BLBehaviourLibrary.ActionType.Unknown;
	private BLBehaviourLibrary.DecoratorType lastTickedDecorator = BLBehaviourLibrary.DecoratorType.Unknown;
	/// <summary>
	/// Time stamp taken from Behave.Runtime.Resources.Time on each Tick, before the sequence runs.
	/// </summary>
	private float lastTickTime;
	/// <summary>
	/// Holds the integer value of whichever was assigned last, the action through LastTickedAction
	/// or the decorator through LastTickedDecorator. The two setters overwrite each other here.
	/// </summary>
	private int lastTicked;
	/// <summary>
	/// Mirrors the init argument of the most recent TickAgent call and is read back through
	/// TickInit. It is not cleared when that call returns.
	/// </summary>
	private bool m_Init;

	/// <summary>
	/// Forward slots, eight per action: the name suffix tells the action and so the ID (Wait 3,
	/// Stop 4, Destroy 9, NotifyDeath 10, AdjustExperience 11, DieEffect 12). Each action has two
	/// init slots, three tick slots and three reset slots. Only the setters below assign these
	/// fields, and a non-null assignment clears the sibling slots of the same kind, so at most one
	/// slot per kind is ever set.
	/// </summary>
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
	private Behave.Runtime.TickForward AIFDestroy;
	private Behave.Runtime.TickForwardShort AIFSDestroy;
	private Behave.Runtime.TickForward ATFDestroy;
	private Behave.Runtime.TickForwardShort ATFSDestroy;
	private Behave.Runtime.TickForwardProperty ATFPDestroy;
	private Behave.Runtime.ResetForward ARFDestroy;
	private Behave.Runtime.ResetForwardShort ARFSDestroy;
	private Behave.Runtime.ResetForwardProperty ARFPDestroy;
	private Behave.Runtime.TickForward AIFNotifyDeath;
	private Behave.Runtime.TickForwardShort AIFSNotifyDeath;
	private Behave.Runtime.TickForward ATFNotifyDeath;
	private Behave.Runtime.TickForwardShort ATFSNotifyDeath;
	private Behave.Runtime.TickForwardProperty ATFPNotifyDeath;
	private Behave.Runtime.ResetForward ARFNotifyDeath;
	private Behave.Runtime.ResetForwardShort ARFSNotifyDeath;
	private Behave.Runtime.ResetForwardProperty ARFPNotifyDeath;
	private Behave.Runtime.TickForward AIFAdjustExperience;
	private Behave.Runtime.TickForwardShort AIFSAdjustExperience;
	private Behave.Runtime.TickForward ATFAdjustExperience;
	private Behave.Runtime.TickForwardShort ATFSAdjustExperience;
	private Behave.Runtime.TickForwardProperty ATFPAdjustExperience;
	private Behave.Runtime.ResetForward ARFAdjustExperience;
	private Behave.Runtime.ResetForwardShort ARFSAdjustExperience;
	private Behave.Runtime.ResetForwardProperty ARFPAdjustExperience;
	private Behave.Runtime.TickForward AIFDieEffect;
	private Behave.Runtime.TickForwardShort AIFSDieEffect;
	private Behave.Runtime.TickForward ATFDieEffect;
	private Behave.Runtime.TickForwardShort ATFSDieEffect;
	private Behave.Runtime.TickForwardProperty ATFPDieEffect;
	private Behave.Runtime.ResetForward ARFDieEffect;
	private Behave.Runtime.ResetForwardShort ARFSDieEffect;
	private Behave.Runtime.ResetForwardProperty ARFPDieEffect;
	/// <summary>
	/// Calls Core.Init before the base Init(agent), then, when reflectAgent is true, binds forwards
	/// from the agent's own public members by name. With reflectAgent false the slots stay empty,
	/// and dispatch uses the typed agent methods or the generic fallback unless forwards are set
	/// later.
	/// </summary>
	internal BTBehaviourLibraryC2T1(Behave.Runtime.IAgent agent, bool reflectAgent) {
		Core.Init();
		Init(agent);
		if (reflectAgent) {
			ReflectForwards(agent);
		}
	}
	/// <summary>
	/// Same as the two-argument constructor with reflection switched on, so the agent's matching
	/// members are bound straight away.
	/// </summary>
	internal BTBehaviourLibraryC2T1(Behave.Runtime.IAgent agent) : this(agent, true) {
	}

	/// <summary>
	/// Only runs Core.Init. No agent is attached and no forwards are bound; the slots stay null
	/// until a setter or ReflectForwards fills them.
	/// </summary>
	internal BTBehaviourLibraryC2T1() {
		Core.Init();
	}

	/// <summary>
	/// Returns the context captured at the last Tick. Before the first Tick, or after Reset, this
	/// is Unknown cast to int.
	/// </summary>
	public override int ActiveContext {
		get {
 	 		return (int)activeContext;
		}
	}
	public override float Frequency {
		get {
			return 0f;
		}
	}
	/// <summary>
	/// Write-only. Tick1 to Tick6 assign it on the sender, not on this tree, so when this tree runs
	/// nested under another tree, the outer tree is the one that records the action ID.
	/// </summary>
	public override int LastTickedAction {
		set {
			lastTickedAction = (BLBehaviourLibrary.ActionType)value;
			lastTicked = (int)lastTickedAction;
		}
	}
	/// <summary>
	/// Decorator counterpart of LastTickedAction. It also overwrites lastTicked, so lastTicked
	/// reflects only the most recent of the two assignments.
	/// </summary>
	public override int LastTickedDecorator {
		set {
			lastTickedDecorator = (BLBehaviourLibrary.DecoratorType)value;
			lastTicked = (int)lastTickedDecorator;
		}
	}
	/// <summary>
	/// Constant tree name, also returned by ToString.
	/// </summary>
	public override string Name {
		get {
			return "DECORATION.Death";
		}
	}
	public override string ToString() {
		return Name;
	}
	/// <summary>
	/// Reports the init flag of the latest TickAgent call. Forward code can read it during a tick
	/// to learn whether the init phase ran in the same call.
	/// </summary>
	public override bool TickInit{get{ return m_Init;}}
	public override object AssetData {
		get {
			return null;
		}
	}
	#region WrinterTreeLogic_Tick
	/// <summary>
	/// One flag per step. True means the next TickAgent call for that step starts it, so its init
	/// forward or Init method runs. The flag is false only while the step keeps returning Running.
	/// </summary>
	private bool init1 = true;
	private bool init2 = true;
	private bool init3 = true;
	private bool init4 = true;
	private bool init5 = true;
	private bool init6 = true;

	/// <summary>
	/// Index of the current step, 0 to 5. It persists between Tick calls, so a step that returned
	/// Running is ticked again on the next call instead of restarting the sequence.
	/// </summary>
	private int idx0;
	/// <summary>
	/// Each rst flag is set when its step (rst0 for the whole sequence) is ticked and cleared by
	/// the matching Reset. The Reset methods return early when their flag is false, so ResetAgent
	/// is sent only to steps ticked since their last reset, and never twice for one run.
	/// </summary>
	private bool rst0;
	private bool rst1;
	private bool rst2;
	private bool rst3;
	private bool rst4;
	private bool rst5;
	private bool rst6;
	/// <summary>
	/// Sequence over six steps, advancing one child per call. Example: step 0 succeeds, idx0
	/// becomes 1 and Running is returned; five more calls with successes bring idx0 to 6, at which
	/// point the sequence resets itself and returns Success. A Failure at any step resets
	/// everything and returns Failure, so the next call starts again at step 0.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick0(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
		rst0 = true;
		switch (idx0) {
			case 0:
				switch (Tick1(agent, sender, data)) {
					case Behave.Runtime.BehaveResult.Success:
						// The step succeeded, so move to the next one. The check against 6 detects
						// that the last step was just completed.
						idx0++;
						if(idx0 >= 6) {
							// Reset0 runs before Success is returned, so idx0 is 0 again and all
							// touched steps have been reset by the time the caller sees the
							// result.
							Reset0(agent, sender, data);
							return Behave.Runtime.BehaveResult.Success;
						}
						// A step succeeding here does not tick the next step in the same call; the
						// next step only runs on the following Tick.
						return Behave.Runtime.BehaveResult.Running;						
					case Behave.Runtime.BehaveResult.Failure:
						// One failing step ends the whole sequence. Reset0 rewinds idx0 and sends
						// ResetAgent to every step ticked since the last reset.
						Reset0(agent, sender, data);
						return Behave.Runtime.BehaveResult.Failure;						
					// Any result other than Success or Failure, such as Running, leaves idx0
					// unchanged so the same step is ticked again next time.
					default:
						return Behave.Runtime.BehaveResult.Running;						
				}
			case 1:
				switch (Tick2(agent, sender, data)) {
					case Behave.Runtime.BehaveResult.Success:
						idx0++;
						if(idx0 >= 6) {
							Reset0(agent, sender, data);
							return Behave.Runtime.BehaveResult.Success;
						}
						return Behave.Runtime.BehaveResult.Running;						
					case Behave.Runtime.BehaveResult.Failure:
						Reset0(agent, sender, data);
						return Behave.Runtime.BehaveResult.Failure;						
					default:
						return Behave.Runtime.BehaveResult.Running;						
				}
			case 2:
				switch (Tick3(agent, sender, data)) {
					case Behave.Runtime.BehaveResult.Success:
						idx0++;
						if(idx0 >= 6) {
							Reset0(agent, sender, data);
							return Behave.Runtime.BehaveResult.Success;
						}
						return Behave.Runtime.BehaveResult.Running;						
					case Behave.Runtime.BehaveResult.Failure:
						Reset0(agent, sender, data);
						return Behave.Runtime.BehaveResult.Failure;						
					default:
						return Behave.Runtime.BehaveResult.Running;						
				}
			case 3:
				switch (Tick4(agent, sender, data)) {
					case Behave.Runtime.BehaveResult.Success:
						idx0++;
						if(idx0 >= 6) {
							Reset0(agent, sender, data);
							return Behave.Runtime.BehaveResult.Success;
						}
						return Behave.Runtime.BehaveResult.Running;						
					case Behave.Runtime.BehaveResult.Failure:
						Reset0(agent, sender, data);
						return Behave.Runtime.BehaveResult.Failure;						
					default:
						return Behave.Runtime.BehaveResult.Running;						
				}
			case 4:
				switch (Tick5(agent, sender, data)) {
					case Behave.Runtime.BehaveResult.Success:
						idx0++;
						if(idx0 >= 6) {
							Reset0(agent, sender, data);
							return Behave.Runtime.BehaveResult.Success;
						}
						return Behave.Runtime.BehaveResult.Running;						
					case Behave.Runtime.BehaveResult.Failure:
						Reset0(agent, sender, data);
						return Behave.Runtime.BehaveResult.Failure;						
					default:
						return Behave.Runtime.BehaveResult.Running;						
				}
			case 5:
				switch (Tick6(agent, sender, data)) {
					case Behave.Runtime.BehaveResult.Success:
						idx0++;
						if(idx0 >= 6) {
							Reset0(agent, sender, data);
							return Behave.Runtime.BehaveResult.Success;
						}
						return Behave.Runtime.BehaveResult.Running;						
					case Behave.Runtime.BehaveResult.Failure:
						Reset0(agent, sender, data);
						return Behave.Runtime.BehaveResult.Failure;						
					default:
						return Behave.Runtime.BehaveResult.Running;						
				}
			// An index outside 0 to 5 is treated as a finished sequence: state is reset and
			// Success is returned without ticking any step.
			default:
				Reset0(agent, sender, data);
	 	 		return Behave.Runtime.BehaveResult.Success;
		}
	}
	/// <summary>
	/// Does nothing unless Tick0 has run since the last reset, so repeated Reset calls, or a Reset
	/// before any tick, send no ResetAgent calls. Every child Reset is called in order 1 to 6, and
	/// each one filters itself by its own rst flag.
	/// </summary>
	private void Reset0(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
		if (!rst0) {
			return;
		}
		idx0 = 0;
		Reset1(agent, sender, data);
		Reset2(agent, sender, data);
		Reset3(agent, sender, data);
		Reset4(agent, sender, data);
		Reset5(agent, sender, data);
		Reset6(agent, sender, data);
		// Cleared last, after all children have been reset, which makes any further call a no-op
		// until Tick0 runs again.
		rst0 = false;
	}
	/// <summary>
	/// First step: ticks action ID 4 through the sender with an empty string and 0f as parameters.
	/// Passing init1 lets the first call of each run trigger the init phase in TickAgent.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick1(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
		rst1 = true;
		Behave.Runtime.BehaveResult r = sender.TickAgent(agent, 4, init1, sender, "", 0f, data);
		// Recorded on the sender only after TickAgent returns, so while the action runs the sender
		// still holds the previously ticked action.
		sender.LastTickedAction = 4;
		// Stays true after Success or Failure and becomes false only while Running. The next run
		// of this step therefore starts with init again, even before Reset1 sets it.
		init1 = !(r == Behave.Runtime.BehaveResult.Running);
		if (r == Behave.Runtime.BehaveResult.Success) {
			// A finished action gets its ResetAgent call immediately, before the sequence moves
			// on. rst1 then becomes false, so the sequence-wide Reset0 does not reset it a second
			// time.
			Reset1(agent, sender, data);
			return Behave.Runtime.BehaveResult.Success;
		}
		if (r == Behave.Runtime.BehaveResult.Failure) {
			Reset1(agent, sender, data);
			return Behave.Runtime.BehaveResult.Failure;
		}
		return Behave.Runtime.BehaveResult.Running;
	}
	/// <summary>
	/// Puts init1 back to true and sends ResetAgent for ID 4 with the same string and float
	/// parameters used when ticking.
	/// </summary>
	private void Reset1(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
		if (!rst1) {
			return;
		}
		init1 = true;
		sender.ResetAgent(agent, 4, sender, "", 0f, data);
		rst1 = false;
	}
	/// <summary>
	/// Second step, same pattern as Tick1 for action ID 12.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick2(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
		rst2 = true;
		Behave.Runtime.BehaveResult r = sender.TickAgent(agent, 12, init2, sender, "", 0f, data);
		sender.LastTickedAction = 12;
		init2 = !(r == Behave.Runtime.BehaveResult.Running);
		if (r == Behave.Runtime.BehaveResult.Success) {
			Reset2(agent, sender, data);
			return Behave.Runtime.BehaveResult.Success;
		}
		if (r == Behave.Runtime.BehaveResult.Failure) {
			Reset2(agent, sender, data);
			return Behave.Runtime.BehaveResult.Failure;
		}
		return Behave.Runtime.BehaveResult.Running;
	}
	/// <summary>
	/// Resets ID 12 only if Tick2 ran since its last reset.
	/// </summary>
	private void Reset2(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
		if (!rst2) {
			return;
		}
		init2 = true;
		sender.ResetAgent(agent, 12, sender, "", 0f, data);
		rst2 = false;
	}
	/// <summary>
	/// Third step, same pattern for action ID 10.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick3(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
		rst3 = true;
		Behave.Runtime.BehaveResult r = sender.TickAgent(agent, 10, init3, sender, "", 0f, data);
		sender.LastTickedAction = 10;
		init3 = !(r == Behave.Runtime.BehaveResult.Running);
		if (r == Behave.Runtime.BehaveResult.Success) {
			Reset3(agent, sender, data);
			return Behave.Runtime.BehaveResult.Success;
		}
		if (r == Behave.Runtime.BehaveResult.Failure) {
			Reset3(agent, sender, data);
			return Behave.Runtime.BehaveResult.Failure;
		}
		return Behave.Runtime.BehaveResult.Running;
	}
	/// <summary>
	/// Resets ID 10 only if Tick3 ran since its last reset.
	/// </summary>
	private void Reset3(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
		if (!rst3) {
			return;
		}
		init3 = true;
		sender.ResetAgent(agent, 10, sender, "", 0f, data);
		rst3 = false;
	}
	/// <summary>
	/// Fourth step, same pattern for action ID 11.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick4(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
		rst4 = true;
		Behave.Runtime.BehaveResult r = sender.TickAgent(agent, 11, init4, sender, "", 0f, data);
		sender.LastTickedAction = 11;
		init4 = !(r == Behave.Runtime.BehaveResult.Running);
		if (r == Behave.Runtime.BehaveResult.Success) {
			Reset4(agent, sender, data);
			return Behave.Runtime.BehaveResult.Success;
		}
		if (r == Behave.Runtime.BehaveResult.Failure) {
			Reset4(agent, sender, data);
			return Behave.Runtime.BehaveResult.Failure;
		}
		return Behave.Runtime.BehaveResult.Running;
	}
	/// <summary>
	/// Resets ID 11 only if Tick4 ran since its last reset.
	/// </summary>
	private void Reset4(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
		if (!rst4) {
			return;
		}
		init4 = true;
		sender.ResetAgent(agent, 11, sender, "", 0f, data);
		rst4 = false;
	}
	/// <summary>
	/// Fifth step, action ID 3. Unlike the other steps it passes 0.5f as the float parameter, which
	/// reaches the full-signature forwards and the agent's typed methods for that ID.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick5(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
		rst5 = true;
		Behave.Runtime.BehaveResult r = sender.TickAgent(agent, 3, init5, sender, "", 0.5f, data);
		sender.LastTickedAction = 3;
		init5 = !(r == Behave.Runtime.BehaveResult.Running);
		if (r == Behave.Runtime.BehaveResult.Success) {
			Reset5(agent, sender, data);
			return Behave.Runtime.BehaveResult.Success;
		}
		if (r == Behave.Runtime.BehaveResult.Failure) {
			Reset5(agent, sender, data);
			return Behave.Runtime.BehaveResult.Failure;
		}
		return Behave.Runtime.BehaveResult.Running;
	}
	private void Reset5(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
		if (!rst5) {
			return;
		}
		init5 = true;
		// Uses the same 0.5f as the tick call, so reset handlers see the value the action ran
		// with.
		sender.ResetAgent(agent, 3, sender, "", 0.5f, data);
		rst5 = false;
	}
	/// <summary>
	/// Sixth and last step, action ID 9. Its Success is the one that makes Tick0 return Success.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick6(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
		rst6 = true;
		Behave.Runtime.BehaveResult r = sender.TickAgent(agent, 9, init6, sender, "", 0f, data);
		sender.LastTickedAction = 9;
		init6 = !(r == Behave.Runtime.BehaveResult.Running);
		if (r == Behave.Runtime.BehaveResult.Success) {
			Reset6(agent, sender, data);
			return Behave.Runtime.BehaveResult.Success;
		}
		if (r == Behave.Runtime.BehaveResult.Failure) {
			Reset6(agent, sender, data);
			return Behave.Runtime.BehaveResult.Failure;
		}
		return Behave.Runtime.BehaveResult.Running;
	}
	/// <summary>
	/// Resets ID 9 only if Tick6 ran since its last reset.
	/// </summary>
	private void Reset6(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
		if (!rst6) {
			return;
		}
		init6 = true;
		sender.ResetAgent(agent, 9, sender, "", 0f, data);
		rst6 = false;
	}
	#endregion
	/// <summary>
	/// Entry point for one tick. It records the sender's context and the current time, then
	/// advances the sequence by one step. When the result is final and this tree is its own sender,
	/// which is the case when it runs as the root, Reset also clears the tracking fields. When it
	/// runs nested, those fields keep their values, although Tick0 has already reset the step
	/// state.
	/// </summary>
	public override Behave.Runtime.BehaveResult Tick(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
		activeContext = (BLBehaviourLibrary.ContextType)sender.ActiveContext;
		lastTickTime = Behave.Runtime.Resources.Time;
		Behave.Runtime.BehaveResult r = Tick0(agent, sender, data);
		// Casting both sides to object forces a reference comparison. Because Tick0 has already
		// called Reset0 when the result is final, the extra Reset here mainly clears
		// lastTickedAction, lastTickedDecorator and activeContext.
		if (r != Behave.Runtime.BehaveResult.Running && (object)sender == (object)this) {
			Reset(agent, sender, data);
		}
		return r;
	}

	/// <summary>
	/// Clears the tracking fields, then resets the sequence. Reset0 is a no-op if no step has been
	/// ticked since the last reset, so calling this repeatedly is harmless.
	/// </summary>
	public override void Reset(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
		lastTickedAction = BLBehaviourLibrary.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibrary.DecoratorType.Unknown;
		activeContext = BLBehaviourLibrary.ContextType.Unknown;
		Reset0(agent, sender, data);
	}

	/// <summary>
	/// Runs one action by ID. When init is true, the init phase uses the set init slot, or the
	/// agent's typed Init method if the agent is a BABehaviourLibrary_BehaviourImpl. Only a Failure
	/// from init stops the call; any other result goes on to the tick phase in the same call. The
	/// tick phase uses the first set slot in the order full, short, property, then the typed Tick
	/// method. IDs with no case, or with no tick handler on an agent of another type, end in
	/// agent.Tick(sender, init).
	/// </summary>
	public override Behave.Runtime.BehaveResult TickAgent(Behave.Runtime.IAgent agent, int id, bool init, Behave.Runtime.Tree sender, string stringParameter, float floatParameter, object data) {
		activeID = id;
		m_Init = init;
		Behave.Runtime.BehaveResult r;
		switch (id) {
			case 3: {
				// Example for ID 3 with init true: if AIFWait is null and AIFSWait returns
				// Success, control passes to the tick phase. If ATFPWait is the only tick slot
				// set, its parameterless result is returned and activeID goes back to -1.
				if (init) {
					if (AIFWait != null) {
						if (AIFWait(sender, stringParameter, floatParameter, agent, data) == Behave.Runtime.BehaveResult.Failure) {
							activeID = -1;
							return Behave.Runtime.BehaveResult.Failure;
						}
					} else if (AIFSWait != null) {
						if (AIFSWait(sender) == Behave.Runtime.BehaveResult.Failure) {
							activeID = -1;
							return Behave.Runtime.BehaveResult.Failure;
						}
					} else if (agent is BABehaviourLibrary_BehaviourImpl) {
						if (((BABehaviourLibrary_BehaviourImpl)agent).InitWaitAction(sender, stringParameter, floatParameter, agent, data) == Behave.Runtime.BehaveResult.Failure) {
							activeID = -1;
							return Behave.Runtime.BehaveResult.Failure;
						}
					}
				}
				// At most one tick slot is non-null because the setters clear siblings, so this
				// order only matters when none or one is set.
				if (ATFWait != null) {
					r = ATFWait(sender, stringParameter, floatParameter, agent, data);
					activeID = -1;
					return r;
				}
				if (ATFSWait != null) {
					r = ATFSWait(sender);
					activeID = -1;
					return r;
				}
				if (ATFPWait != null) {
					r = ATFPWait();
					activeID = -1;
					return r;
				}
				// Reached when no tick forward is registered for ID 3. The typed TickWaitAction on
				// the agent receives all five arguments.
				if (agent is BABehaviourLibrary_BehaviourImpl) {
					r = ((BABehaviourLibrary_BehaviourImpl)agent).TickWaitAction(sender, stringParameter, floatParameter, agent, data);
					activeID = -1;
					return r;
				}
				// Leaving the switch means no tick handler applied. The generic agent.Tick below
				// still receives the original init flag, even if an init forward already ran in
				// this call.
				break;
			}
			// ID 4 follows the same init-then-tick order, using the Stop slots and the typed Stop
			// methods.
			case 4: {
				if (init) {
					if (AIFStop != null) {
						if (AIFStop(sender, stringParameter, floatParameter, agent, data) == Behave.Runtime.BehaveResult.Failure) {
							activeID = -1;
							return Behave.Runtime.BehaveResult.Failure;
						}
					} else if (AIFSStop != null) {
						if (AIFSStop(sender) == Behave.Runtime.BehaveResult.Failure) {
							activeID = -1;
							return Behave.Runtime.BehaveResult.Failure;
						}
					} else if (agent is BABehaviourLibrary_BehaviourImpl) {
						if (((BABehaviourLibrary_BehaviourImpl)agent).InitStopAction(sender, stringParameter, floatParameter, agent, data) == Behave.Runtime.BehaveResult.Failure) {
							activeID = -1;
							return Behave.Runtime.BehaveResult.Failure;
						}
					}
				}
				if (ATFStop != null) {
					r = ATFStop(sender, stringParameter, floatParameter, agent, data);
					activeID = -1;
					return r;
				}
				if (ATFSStop != null) {
					r = ATFSStop(sender);
					activeID = -1;
					return r;
				}
				if (ATFPStop != null) {
					r = ATFPStop();
					activeID = -1;
					return r;
				}
				if (agent is BABehaviourLibrary_BehaviourImpl) {
					r = ((BABehaviourLibrary_BehaviourImpl)agent).TickStopAction(sender, stringParameter, floatParameter, agent, data);
					activeID = -1;
					return r;
				}
				break;
			}
			// ID 9 follows the same order, using the Destroy slots and the typed Destroy methods.
			case 9: {
				if (init) {
					if (AIFDestroy != null) {
						if (AIFDestroy(sender, stringParameter, floatParameter, agent, data) == Behave.Runtime.BehaveResult.Failure) {
							activeID = -1;
							return Behave.Runtime.BehaveResult.Failure;
						}
					} else if (AIFSDestroy != null) {
						if (AIFSDestroy(sender) == Behave.Runtime.BehaveResult.Failure) {
							activeID = -1;
							return Behave.Runtime.BehaveResult.Failure;
						}
					} else if (agent is BABehaviourLibrary_BehaviourImpl) {
						if (((BABehaviourLibrary_BehaviourImpl)agent).InitDestroyAction(sender, stringParameter, floatParameter, agent, data) == Behave.Runtime.BehaveResult.Failure) {
							activeID = -1;
							return Behave.Runtime.BehaveResult.Failure;
						}
					}
				}
				if (ATFDestroy != null) {
					r = ATFDestroy(sender, stringParameter, floatParameter, agent, data);
					activeID = -1;
					return r;
				}
				if (ATFSDestroy != null) {
					r = ATFSDestroy(sender);
					activeID = -1;
					return r;
				}
				if (ATFPDestroy != null) {
					r = ATFPDestroy();
					activeID = -1;
					return r;
				}
				if (agent is BABehaviourLibrary_BehaviourImpl) {
					r = ((BABehaviourLibrary_BehaviourImpl)agent).TickDestroyAction(sender, stringParameter, floatParameter, agent, data);
					activeID = -1;
					return r;
				}
				break;
			}
			// ID 10 follows the same order, using the NotifyDeath slots and the typed NotifyDeath
			// methods.
			case 10: {
				if (init) {
					if (AIFNotifyDeath != null) {
						if (AIFNotifyDeath(sender, stringParameter, floatParameter, agent, data) == Behave.Runtime.BehaveResult.Failure) {
							activeID = -1;
							return Behave.Runtime.BehaveResult.Failure;
						}
					} else if (AIFSNotifyDeath != null) {
						if (AIFSNotifyDeath(sender) == Behave.Runtime.BehaveResult.Failure) {
							activeID = -1;
							return Behave.Runtime.BehaveResult.Failure;
						}
					} else if (agent is BABehaviourLibrary_BehaviourImpl) {
						if (((BABehaviourLibrary_BehaviourImpl)agent).InitNotifyDeathAction(sender, stringParameter, floatParameter, agent, data) == Behave.Runtime.BehaveResult.Failure) {
							activeID = -1;
							return Behave.Runtime.BehaveResult.Failure;
						}
					}
				}
				if (ATFNotifyDeath != null) {
					r = ATFNotifyDeath(sender, stringParameter, floatParameter, agent, data);
					activeID = -1;
					return r;
				}
				if (ATFSNotifyDeath != null) {
					r = ATFSNotifyDeath(sender);
					activeID = -1;
					return r;
				}
				if (ATFPNotifyDeath != null) {
					r = ATFPNotifyDeath();
					activeID = -1;
					return r;
				}
				if (agent is BABehaviourLibrary_BehaviourImpl) {
					r = ((BABehaviourLibrary_BehaviourImpl)agent).TickNotifyDeathAction(sender, stringParameter, floatParameter, agent, data);
					activeID = -1;
					return r;
				}
				break;
			}
			// ID 11 follows the same order, using the AdjustExperience slots and the typed
			// AdjustExperience methods.
			case 11: {
				if (init) {
					if (AIFAdjustExperience != null) {
						if (AIFAdjustExperience(sender, stringParameter, floatParameter, agent, data) == Behave.Runtime.BehaveResult.Failure) {
							activeID = -1;
							return Behave.Runtime.BehaveResult.Failure;
						}
					} else if (AIFSAdjustExperience != null) {
						if (AIFSAdjustExperience(sender) == Behave.Runtime.BehaveResult.Failure) {
							activeID = -1;
							return Behave.Runtime.BehaveResult.Failure;
						}
					} else if (agent is BABehaviourLibrary_BehaviourImpl) {
						if (((BABehaviourLibrary_BehaviourImpl)agent).InitAdjustExperienceAction(sender, stringParameter, floatParameter, agent, data) == Behave.Runtime.BehaveResult.Failure) {
							activeID = -1;
							return Behave.Runtime.BehaveResult.Failure;
						}
					}
				}
				if (ATFAdjustExperience != null) {
					r = ATFAdjustExperience(sender, stringParameter, floatParameter, agent, data);
					activeID = -1;
					return r;
				}
				if (ATFSAdjustExperience != null) {
					r = ATFSAdjustExperience(sender);
					activeID = -1;
					return r;
				}
				if (ATFPAdjustExperience != null) {
					r = ATFPAdjustExperience();
					activeID = -1;
					return r;
				}
				if (agent is BABehaviourLibrary_BehaviourImpl) {
					r = ((BABehaviourLibrary_BehaviourImpl)agent).TickAdjustExperienceAction(sender, stringParameter, floatParameter, agent, data);
					activeID = -1;
					return r;
				}
				break;
			}
			// ID 12 follows the same order, using the DieEffect slots and the typed DieEffect
			// methods.
			case 12: {
				if (init) {
					if (AIFDieEffect != null) {
						if (AIFDieEffect(sender, stringParameter, floatParameter, agent, data) == Behave.Runtime.BehaveResult.Failure) {
							activeID = -1;
							return Behave.Runtime.BehaveResult.Failure;
						}
					} else if (AIFSDieEffect != null) {
						if (AIFSDieEffect(sender) == Behave.Runtime.BehaveResult.Failure) {
							activeID = -1;
							return Behave.Runtime.BehaveResult.Failure;
						}
					} else if (agent is BABehaviourLibrary_BehaviourImpl) {
						if (((BABehaviourLibrary_BehaviourImpl)agent).InitDieEffectAction(sender, stringParameter, floatParameter, agent, data) == Behave.Runtime.BehaveResult.Failure) {
							activeID = -1;
							return Behave.Runtime.BehaveResult.Failure;
						}
					}
				}
				if (ATFDieEffect != null) {
					r = ATFDieEffect(sender, stringParameter, floatParameter, agent, data);
					activeID = -1;
					return r;
				}
				if (ATFSDieEffect != null) {
					r = ATFSDieEffect(sender);
					activeID = -1;
					return r;
				}
				if (ATFPDieEffect != null) {
					r = ATFPDieEffect();
					activeID = -1;
					return r;
				}
				if (agent is BABehaviourLibrary_BehaviourImpl) {
					r = ((BABehaviourLibrary_BehaviourImpl)agent).TickDieEffectAction(sender, stringParameter, floatParameter, agent, data);
					activeID = -1;
					return r;
				}
				break;
			}
		}
		// Generic fallback, used for unhandled IDs or when no delegate or typed method applies.
		// The agent decides the result from the sender and the init flag alone.
		r = agent.Tick(sender, init);
		activeID = -1;
		return r;
	}
	/// <summary>
	/// Resets one action by ID. If any reset slot is set, the first one in the order full, short,
	/// property is called, and the method returns without calling agent.Reset. If no slot is set,
	/// the typed Reset method runs on a BABehaviourLibrary_BehaviourImpl agent, and
	/// agent.Reset(sender) is then called as well, because the case only breaks.
	/// </summary>
	public override void ResetAgent(Behave.Runtime.IAgent agent, int id, Behave.Runtime.Tree sender, string stringParameter, float floatParameter, object data) {
		activeID = id;
		switch (id) {
			case 3: {
				if (ARFWait != null) {
					ARFWait(sender, stringParameter, floatParameter, agent, data);
					activeID = -1;
					return;
				}
				if (ARFSWait != null) {
					ARFSWait(sender);
					activeID = -1;
					return;
				}
				if (ARFPWait != null) {
					// A property-style reset forward is a property setter, so resetting writes
					// Success into that property on the target.
					ARFPWait(Behave.Runtime.BehaveResult.Success);
					activeID = -1;
					return;
				}
				// Unlike the forward branches, this branch does not return, so the agent also
				// receives its generic Reset after the typed one.
				if (agent is BABehaviourLibrary_BehaviourImpl) {
					((BABehaviourLibrary_BehaviourImpl)agent).ResetWaitAction(sender, stringParameter, floatParameter, agent, data);
				}
				break;
			}
			// ID 4 uses the Stop reset slots and typed ResetStopAction with the same fall-through
			// to agent.Reset.
			case 4: {
				if (ARFStop != null) {
					ARFStop(sender, stringParameter, floatParameter, agent, data);
					activeID = -1;
					return;
				}
				if (ARFSStop != null) {
					ARFSStop(sender);
					activeID = -1;
					return;
				}
				if (ARFPStop != null) {
					ARFPStop(Behave.Runtime.BehaveResult.Success);
					activeID = -1;
					return;
				}
				if (agent is BABehaviourLibrary_BehaviourImpl) {
					((BABehaviourLibrary_BehaviourImpl)agent).ResetStopAction(sender, stringParameter, floatParameter, agent, data);
				}
				break;
			}
			// ID 9 uses the Destroy reset slots and typed ResetDestroyAction with the same
			// fall-through.
			case 9: {
				if (ARFDestroy != null) {
					ARFDestroy(sender, stringParameter, floatParameter, agent, data);
					activeID = -1;
					return;
				}
				if (ARFSDestroy != null) {
					ARFSDestroy(sender);
					activeID = -1;
					return;
				}
				if (ARFPDestroy != null) {
					ARFPDestroy(Behave.Runtime.BehaveResult.Success);
					activeID = -1;
					return;
				}
				if (agent is BABehaviourLibrary_BehaviourImpl) {
					((BABehaviourLibrary_BehaviourImpl)agent).ResetDestroyAction(sender, stringParameter, floatParameter, agent, data);
				}
				break;
			}
			// ID 10 uses the NotifyDeath reset slots and typed ResetNotifyDeathAction with the
			// same fall-through.
			case 10: {
				if (ARFNotifyDeath != null) {
					ARFNotifyDeath(sender, stringParameter, floatParameter, agent, data);
					activeID = -1;
					return;
				}
				if (ARFSNotifyDeath != null) {
					ARFSNotifyDeath(sender);
					activeID = -1;
					return;
				}
				if (ARFPNotifyDeath != null) {
					ARFPNotifyDeath(Behave.Runtime.BehaveResult.Success);
					activeID = -1;
					return;
				}
				if (agent is BABehaviourLibrary_BehaviourImpl) {
					((BABehaviourLibrary_BehaviourImpl)agent).ResetNotifyDeathAction(sender, stringParameter, floatParameter, agent, data);
				}
				break;
			}
			// ID 11 uses the AdjustExperience reset slots and typed ResetAdjustExperienceAction
			// with the same fall-through.
			case 11: {
				if (ARFAdjustExperience != null) {
					ARFAdjustExperience(sender, stringParameter, floatParameter, agent, data);
					activeID = -1;
					return;
				}
				if (ARFSAdjustExperience != null) {
					ARFSAdjustExperience(sender);
					activeID = -1;
					return;
				}
				if (ARFPAdjustExperience != null) {
					ARFPAdjustExperience(Behave.Runtime.BehaveResult.Success);
					activeID = -1;
					return;
				}
				if (agent is BABehaviourLibrary_BehaviourImpl) {
					((BABehaviourLibrary_BehaviourImpl)agent).ResetAdjustExperienceAction(sender, stringParameter, floatParameter, agent, data);
				}
				break;
			}
			// ID 12 uses the DieEffect reset slots and typed ResetDieEffectAction with the same
			// fall-through.
			case 12: {
				if (ARFDieEffect != null) {
					ARFDieEffect(sender, stringParameter, floatParameter, agent, data);
					activeID = -1;
					return;
				}
				if (ARFSDieEffect != null) {
					ARFSDieEffect(sender);
					activeID = -1;
					return;
				}
				if (ARFPDieEffect != null) {
					ARFPDieEffect(Behave.Runtime.BehaveResult.Success);
					activeID = -1;
					return;
				}
				if (agent is BABehaviourLibrary_BehaviourImpl) {
					((BABehaviourLibrary_BehaviourImpl)agent).ResetDieEffectAction(sender, stringParameter, floatParameter, agent, data);
				}
				break;
			}
		}
		// Reached for IDs with no case, for agents of another type with no reset slot set, and
		// after a typed Reset method.
		agent.Reset(sender);
		activeID = -1;
	}
	/// <summary>
	/// Stores a full-signature init forward. A non-null value clears the short init slot for the
	/// same ID, so TickAgent never has to choose between the two. A null value clears only this
	/// slot and leaves any short forward in place. An unhandled ID is logged with the results of
	/// BLBehaviourLibrary.IsAction and IsDecorator, and nothing is stored.
	/// </summary>
	public override void SetInitForward(int id, Behave.Runtime.TickForward init) {
		switch (id) {
			case 3:
				AIFWait = init;
				if (init != null) AIFSWait = null;
				return;
			case 4:
				AIFStop = init;
				if (init != null) AIFSStop = null;
				return;
			case 9:
				AIFDestroy = init;
				if (init != null) AIFSDestroy = null;
				return;
			case 10:
				AIFNotifyDeath = init;
				if (init != null) AIFSNotifyDeath = null;
				return;
			case 11:
				AIFAdjustExperience = init;
				if (init != null) AIFSAdjustExperience = null;
				return;
			case 12:
				AIFDieEffect = init;
				if (init != null) AIFSDieEffect = null;
				return;
			default:
				Behave.Runtime.Resources.LogError("Unable to register init forward for ID " + id + " - IsAction: " + BLBehaviourLibrary.IsAction(id) + ", IsDecorator: " + BLBehaviourLibrary.IsDecorator(id) + ".");
				return;
		}
	}
	/// <summary>
	/// Stores a full-signature tick forward. A non-null value clears both the short and property
	/// tick slots for that ID, while null clears only this slot.
	/// </summary>
	public override void SetTickForward(int id, Behave.Runtime.TickForward tick) {
		switch (id) {
			case 3:
				ATFWait = tick;
				if (tick != null) ATFSWait = null;
				if (tick != null) ATFPWait = null;
				return;
			case 4:
				ATFStop = tick;
				if (tick != null) ATFSStop = null;
				if (tick != null) ATFPStop = null;
				return;
			case 9:
				ATFDestroy = tick;
				if (tick != null) ATFSDestroy = null;
				if (tick != null) ATFPDestroy = null;
				return;
			case 10:
				ATFNotifyDeath = tick;
				if (tick != null) ATFSNotifyDeath = null;
				if (tick != null) ATFPNotifyDeath = null;
				return;
			case 11:
				ATFAdjustExperience = tick;
				if (tick != null) ATFSAdjustExperience = null;
				if (tick != null) ATFPAdjustExperience = null;
				return;
			case 12:
				ATFDieEffect = tick;
				if (tick != null) ATFSDieEffect = null;
				if (tick != null) ATFPDieEffect = null;
				return;
			default:
				Behave.Runtime.Resources.LogError("Unable to register tick forward for ID " + id + " - IsAction: " + BLBehaviourLibrary.IsAction(id) + ", IsDecorator: " + BLBehaviourLibrary.IsDecorator(id) + ".");
				return;
		}
	}
	/// <summary>
	/// Stores a full-signature reset forward. A non-null value clears the short and property reset
	/// slots for that ID, while null clears only this slot.
	/// </summary>
	public override void SetResetForward(int id, Behave.Runtime.ResetForward reset) {
		switch (id) {
			case 3:
				ARFWait = reset;
				if (reset != null) ARFSWait = null;
				if (reset != null) ARFPWait = null;
				return;
			case 4:
				ARFStop = reset;
				if (reset != null) ARFSStop = null;
				if (reset != null) ARFPStop = null;
				return;
			case 9:
				ARFDestroy = reset;
				if (reset != null) ARFSDestroy = null;
				if (reset != null) ARFPDestroy = null;
				return;
			case 10:
				ARFNotifyDeath = reset;
				if (reset != null) ARFSNotifyDeath = null;
				if (reset != null) ARFPNotifyDeath = null;
				return;
			case 11:
				ARFAdjustExperience = reset;
				if (reset != null) ARFSAdjustExperience = null;
				if (reset != null) ARFPAdjustExperience = null;
				return;
			case 12:
				ARFDieEffect = reset;
				if (reset != null) ARFSDieEffect = null;
				if (reset != null) ARFPDieEffect = null;
				return;
			default:
				Behave.Runtime.Resources.LogError("Unable to register reset forward for ID " + id + " - IsAction: " + BLBehaviourLibrary.IsAction(id) + ", IsDecorator: " + BLBehaviourLibrary.IsDecorator(id) + ".");
				return;
		}
	}
	/// <summary>
	/// Short-signature counterpart of the init setter: the forward takes only the sender tree, and
	/// a non-null value clears the full init slot. There is no property variant for init.
	/// </summary>
	public override void SetInitForward(int id, Behave.Runtime.TickForwardShort init) {
		switch (id) {
			case 3:
				AIFSWait = init;
				if (init != null) AIFWait = null;
				return;
			case 4:
				AIFSStop = init;
				if (init != null) AIFStop = null;
				return;
			case 9:
				AIFSDestroy = init;
				if (init != null) AIFDestroy = null;
				return;
			case 10:
				AIFSNotifyDeath = init;
				if (init != null) AIFNotifyDeath = null;
				return;
			case 11:
				AIFSAdjustExperience = init;
				if (init != null) AIFAdjustExperience = null;
				return;
			case 12:
				AIFSDieEffect = init;
				if (init != null) AIFDieEffect = null;
				return;
			default:
				Behave.Runtime.Resources.LogError("Unable to register init forward for ID " + id + " - IsAction: " + BLBehaviourLibrary.IsAction(id) + ", IsDecorator: " + BLBehaviourLibrary.IsDecorator(id) + ".");
				return;
		}
	}
	/// <summary>
	/// Short tick setter: a non-null value clears the full and property tick slots for the same ID.
	/// </summary>
	public override void SetTickForward(int id, Behave.Runtime.TickForwardShort tick) {
		switch (id) {
			case 3:
				ATFSWait = tick;
				if (tick != null) ATFWait = null;
				if (tick != null) ATFPWait = null;
				return;
			case 4:
				ATFSStop = tick;
				if (tick != null) ATFStop = null;
				if (tick != null) ATFPStop = null;
				return;
			case 9:
				ATFSDestroy = tick;
				if (tick != null) ATFDestroy = null;
				if (tick != null) ATFPDestroy = null;
				return;
			case 10:
				ATFSNotifyDeath = tick;
				if (tick != null) ATFNotifyDeath = null;
				if (tick != null) ATFPNotifyDeath = null;
				return;
			case 11:
				ATFSAdjustExperience = tick;
				if (tick != null) ATFAdjustExperience = null;
				if (tick != null) ATFPAdjustExperience = null;
				return;
			case 12:
				ATFSDieEffect = tick;
				if (tick != null) ATFDieEffect = null;
				if (tick != null) ATFPDieEffect = null;
				return;
			default:
				Behave.Runtime.Resources.LogError("Unable to register tick forward for ID " + id + " - IsAction: " + BLBehaviourLibrary.IsAction(id) + ", IsDecorator: " + BLBehaviourLibrary.IsDecorator(id) + ".");
				return;
		}
	}
	/// <summary>
	/// Short reset setter: a non-null value clears the full and property reset slots for the same
	/// ID.
	/// </summary>
	public override void SetResetForward(int id, Behave.Runtime.ResetForwardShort reset) {
		switch (id) {
			case 3:
				ARFSWait = reset;
				if (reset != null) ARFWait = null;
				if (reset != null) ARFPWait = null;
				return;
			case 4:
				ARFSStop = reset;
				if (reset != null) ARFStop = null;
				if (reset != null) ARFPStop = null;
				return;
			case 9:
				ARFSDestroy = reset;
				if (reset != null) ARFDestroy = null;
				if (reset != null) ARFPDestroy = null;
				return;
			case 10:
				ARFSNotifyDeath = reset;
				if (reset != null) ARFNotifyDeath = null;
				if (reset != null) ARFPNotifyDeath = null;
				return;
			case 11:
				ARFSAdjustExperience = reset;
				if (reset != null) ARFAdjustExperience = null;
				if (reset != null) ARFPAdjustExperience = null;
				return;
			case 12:
				ARFSDieEffect = reset;
				if (reset != null) ARFDieEffect = null;
				if (reset != null) ARFPDieEffect = null;
				return;
			default:
				Behave.Runtime.Resources.LogError("Unable to register reset forward for ID " + id + " - IsAction: " + BLBehaviourLibrary.IsAction(id) + ", IsDecorator: " + BLBehaviourLibrary.IsDecorator(id) + ".");
				return;
		}
	}
	/// <summary>
	/// Property tick setter. The delegate takes no arguments, and a non-null value clears the full
	/// and short tick slots.
	/// </summary>
	public override void SetTickForward(int id, Behave.Runtime.TickForwardProperty tick) {
		switch (id) {
			case 3:
				ATFPWait = tick;
				if (tick != null) ATFWait = null;
				if (tick != null) ATFSWait = null;
				return;
			case 4:
				ATFPStop = tick;
				if (tick != null) ATFStop = null;
				if (tick != null) ATFSStop = null;
				return;
			case 9:
				ATFPDestroy = tick;
				if (tick != null) ATFDestroy = null;
				if (tick != null) ATFSDestroy = null;
				return;
			case 10:
				ATFPNotifyDeath = tick;
				if (tick != null) ATFNotifyDeath = null;
				if (tick != null) ATFSNotifyDeath = null;
				return;
			case 11:
				ATFPAdjustExperience = tick;
				if (tick != null) ATFAdjustExperience = null;
				if (tick != null) ATFSAdjustExperience = null;
				return;
			case 12:
				ATFPDieEffect = tick;
				if (tick != null) ATFDieEffect = null;
				if (tick != null) ATFSDieEffect = null;
				return;
			default:
				Behave.Runtime.Resources.LogError("Unable to register tick forward for ID " + id + " - IsAction: " + BLBehaviourLibrary.IsAction(id) + ", IsDecorator: " + BLBehaviourLibrary.IsDecorator(id) + ".");
				return;
		}
	}
	/// <summary>
	/// Property reset setter. The delegate receives a BehaveResult, which ResetAgent always passes
	/// as Success, and a non-null value clears the full and short reset slots.
	/// </summary>
	public override void SetResetForward(int id, Behave.Runtime.ResetForwardProperty reset) {
		switch (id) {
			case 3:
				ARFPWait = reset;
				if (reset != null) ARFWait = null;
				if (reset != null) ARFSWait = null;
				return;
			case 4:
				ARFPStop = reset;
				if (reset != null) ARFStop = null;
				if (reset != null) ARFSStop = null;
				return;
			case 9:
				ARFPDestroy = reset;
				if (reset != null) ARFDestroy = null;
				if (reset != null) ARFSDestroy = null;
				return;
			case 10:
				ARFPNotifyDeath = reset;
				if (reset != null) ARFNotifyDeath = null;
				if (reset != null) ARFSNotifyDeath = null;
				return;
			case 11:
				ARFPAdjustExperience = reset;
				if (reset != null) ARFAdjustExperience = null;
				if (reset != null) ARFSAdjustExperience = null;
				return;
			case 12:
				ARFPDieEffect = reset;
				if (reset != null) ARFDieEffect = null;
				if (reset != null) ARFSDieEffect = null;
				return;
			default:
				Behave.Runtime.Resources.LogError("Unable to register reset forward for ID " + id + " - IsAction: " + BLBehaviourLibrary.IsAction(id) + ", IsDecorator: " + BLBehaviourLibrary.IsDecorator(id) + ".");
				return;
		}
	}
	/// <summary>
	/// Binds forwards from a target object's public instance members, one action at a time in the
	/// order 3, 4, 9, 10, 11, 12. For each action it looks for Init, Tick and Reset methods with
	/// the five-argument signature, falls back to a signature taking only a Tree, and for tick and
	/// reset falls back further to a property. Each member found is wrapped in a delegate bound to
	/// target and registered through the setters, which clear the other slots. Slots for members
	/// that were not found keep whatever they held before. A null target changes nothing.
	/// </summary>
	public override void ReflectForwards(object target) {
		if (target != null) {
			Type type = target.GetType();
			MethodInfo method, methodShort, methodReset;
			PropertyInfo property;
			// These flags record which signature matched so that the delegate type chosen below
			// fits it. They are cleared before each later action.
			bool isShort = false, isMethodShort = false, isMethodReset = false, isTickStateProperty = false, isResetStateProperty = false;
			method = type.GetMethod("InitWaitAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new Type[]{typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object)}, null);
			// A method with the right name and parameters but a return type other than
			// BehaveResult is dropped here, which lets the lookup continue to the one-parameter
			// signature.
			if (method != null && method.ReturnType != typeof(Behave.Runtime.BehaveResult))
				method = null;
			methodShort = type.GetMethod("TickWaitAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new Type[]{typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object)}, null);
			if (methodShort != null && methodShort.ReturnType != typeof(Behave.Runtime.BehaveResult))
				methodShort = null;
			methodReset = type.GetMethod("ResetWaitAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new Type[]{typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object)}, null);
			// Reset methods must return void to match the reset delegate types, so any other
			// return type is discarded.
			if (methodReset != null && methodReset.ReturnType != typeof(void))
				methodReset = null;
			if (method == null) {
				// One-parameter fallback. isShort marks that a TickForwardShort delegate, taking
				// only the sender, is needed.
				method = type.GetMethod("InitWaitAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new Type[]{typeof(Behave.Runtime.Tree)}, null);
				if (method != null && method.ReturnType != typeof(Behave.Runtime.BehaveResult))
					method = null;
				isShort = (method != null);
			}
			// Runs only when no five-argument tick method was found. isMethodShort then selects
			// TickForwardShort when the delegate is created.
			if (methodShort == null) {
				methodShort = type.GetMethod("TickWaitAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new Type[]{typeof(Behave.Runtime.Tree)}, null);
				if (methodShort != null && methodShort.ReturnType != typeof(Behave.Runtime.BehaveResult))
					methodShort = null;
				isMethodShort = (methodShort != null);
			}
			if (methodReset == null) {
				methodReset = type.GetMethod("ResetWaitAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new Type[]{typeof(Behave.Runtime.Tree)}, null);
				if (methodReset != null && methodReset.ReturnType != typeof(void))
					methodReset = null;
				isMethodReset = (methodReset != null);
			}
			// Looks for a public instance property named WaitAction of type BehaveResult with no
			// index parameters. Its getter fills the tick slot and its setter fills the reset
			// slot, but only where no method was found. If the property has no public setter,
			// GetSetMethod returns null and no reset forward is registered.
			property = type.GetProperty("WaitAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, typeof(Behave.Runtime.BehaveResult), new Type[]{}, null);
			if (property != null) {
				if (methodShort == null) {
					methodShort = property.GetGetMethod();
					isTickStateProperty = true;
				}
				if (methodReset == null) {
					methodReset = property.GetSetMethod();
					isResetStateProperty = true;
				}
			}
			// The init delegate type follows isShort: TickForwardShort for the one-parameter
			// match, TickForward for the five-argument match.
			if (method != null) {
				if (isShort)
					SetInitForward(3, (Behave.Runtime.TickForwardShort)(Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, method)));
				else
					SetInitForward(3, (Behave.Runtime.TickForward)(Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, method)));
			}
			// Property getter first, then the one-parameter method, otherwise the five-argument
			// method. This is the same order TickAgent uses to invoke the matching slots.
			if (methodShort != null) {
				if (isTickStateProperty)
					SetTickForward(3, (Behave.Runtime.TickForwardProperty)(Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardProperty), target, methodShort)));
				else if (isMethodShort)
					SetTickForward(3, (Behave.Runtime.TickForwardShort)(Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, methodShort)));
				else
					SetTickForward(3, (Behave.Runtime.TickForward)(Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, methodShort)));
			}
			// Reset delegates are chosen the same way: ResetForwardProperty for the setter,
			// ResetForwardShort for the one-parameter method, ResetForward otherwise.
			if (methodReset != null) {
				if (isResetStateProperty)
					SetResetForward(3, (Behave.Runtime.ResetForwardProperty)(Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardProperty), target, methodReset)));
				else if (isMethodReset)
					SetResetForward(3, (Behave.Runtime.ResetForwardShort)(Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardShort), target, methodReset)));
				else
					SetResetForward(3, (Behave.Runtime.ResetForward)(Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForward), target, methodReset)));
			}
			// Clears the flags so that matches found for the Wait action cannot change the
			// delegate types chosen for Stop.
			isShort = false;
			isMethodShort = false;
			isMethodReset = false;
			isTickStateProperty = false;
			isResetStateProperty = false;
			// Same lookup chain for InitStopAction, TickStopAction, ResetStopAction and the
			// StopAction property, registered under ID 4.
			method = type.GetMethod("InitStopAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new Type[]{typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object)}, null);
			if (method != null && method.ReturnType != typeof(Behave.Runtime.BehaveResult))
				method = null;
			methodShort = type.GetMethod("TickStopAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new Type[]{typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object)}, null);
			if (methodShort != null && methodShort.ReturnType != typeof(Behave.Runtime.BehaveResult))
				methodShort = null;
			methodReset = type.GetMethod("ResetStopAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new Type[]{typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object)}, null);
			if (methodReset != null && methodReset.ReturnType != typeof(void))
				methodReset = null;
			if (method == null) {
				method = type.GetMethod("InitStopAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new Type[]{typeof(Behave.Runtime.Tree)}, null);
				if (method != null && method.ReturnType != typeof(Behave.Runtime.BehaveResult))
					method = null;
				isShort = (method != null);
			}
			if (methodShort == null) {
				methodShort = type.GetMethod("TickStopAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new Type[]{typeof(Behave.Runtime.Tree)}, null);
				if (methodShort != null && methodShort.ReturnType != typeof(Behave.Runtime.BehaveResult))
					methodShort = null;
				isMethodShort = (methodShort != null);
			}
			if (methodReset == null) {
				methodReset = type.GetMethod("ResetStopAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new Type[]{typeof(Behave.Runtime.Tree)}, null);
				if (methodReset != null && methodReset.ReturnType != typeof(void))
					methodReset = null;
				isMethodReset = (methodReset != null);
			}
			// Property fallback for Stop, used only for tick or reset parts still missing after
			// both method lookups.
			property = type.GetProperty("StopAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, typeof(Behave.Runtime.BehaveResult), new Type[]{}, null);
			if (property != null) {
				if (methodShort == null) {
					methodShort = property.GetGetMethod();
					isTickStateProperty = true;
				}
				if (methodReset == null) {
					methodReset = property.GetSetMethod();
					isResetStateProperty = true;
				}
			}
			if (method != null) {
				if (isShort)
					SetInitForward(4, (Behave.Runtime.TickForwardShort)(Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, method)));
				else
					SetInitForward(4, (Behave.Runtime.TickForward)(Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, method)));
			}
			if (methodShort != null) {
				if (isTickStateProperty)
					SetTickForward(4, (Behave.Runtime.TickForwardProperty)(Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardProperty), target, methodShort)));
				else if (isMethodShort)
					SetTickForward(4, (Behave.Runtime.TickForwardShort)(Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, methodShort)));
				else
					SetTickForward(4, (Behave.Runtime.TickForward)(Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, methodShort)));
			}
			if (methodReset != null) {
				if (isResetStateProperty)
					SetResetForward(4, (Behave.Runtime.ResetForwardProperty)(Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardProperty), target, methodReset)));
				else if (isMethodReset)
					SetResetForward(4, (Behave.Runtime.ResetForwardShort)(Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardShort), target, methodReset)));
				else
					SetResetForward(4, (Behave.Runtime.ResetForward)(Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForward), target, methodReset)));
			}
			// Flags are cleared again before the Destroy lookups.
			isShort = false;
			isMethodShort = false;
			isMethodReset = false;
			isTickStateProperty = false;
			isResetStateProperty = false;
			// Same lookup chain for the Destroy members, registered under ID 9.
			method = type.GetMethod("InitDestroyAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new Type[]{typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object)}, null);
			if (method != null && method.ReturnType != typeof(Behave.Runtime.BehaveResult))
				method = null;
			methodShort = type.GetMethod("TickDestroyAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new Type[]{typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object)}, null);
			if (methodShort != null && methodShort.ReturnType != typeof(Behave.Runtime.BehaveResult))
				methodShort = null;
			methodReset = type.GetMethod("ResetDestroyAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new Type[]{typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object)}, null);
			if (methodReset != null && methodReset.ReturnType != typeof(void))
				methodReset = null;
			if (method == null) {
				method = type.GetMethod("InitDestroyAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new Type[]{typeof(Behave.Runtime.Tree)}, null);
				if (method != null && method.ReturnType != typeof(Behave.Runtime.BehaveResult))
					method = null;
				isShort = (method != null);
			}
			if (methodShort == null) {
				methodShort = type.GetMethod("TickDestroyAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new Type[]{typeof(Behave.Runtime.Tree)}, null);
				if (methodShort != null && methodShort.ReturnType != typeof(Behave.Runtime.BehaveResult))
					methodShort = null;
				isMethodShort = (methodShort != null);
			}
			if (methodReset == null) {
				methodReset = type.GetMethod("ResetDestroyAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new Type[]{typeof(Behave.Runtime.Tree)}, null);
				if (methodReset != null && methodReset.ReturnType != typeof(void))
					methodReset = null;
				isMethodReset = (methodReset != null);
			}
			// Property fallback for Destroy, used only where no method matched.
			property = type.GetProperty("DestroyAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, typeof(Behave.Runtime.BehaveResult), new Type[]{}, null);
			if (property != null) {
				if (methodShort == null) {
					methodShort = property.GetGetMethod();
					isTickStateProperty = true;
				}
				if (methodReset == null) {
					methodReset = property.GetSetMethod();
					isResetStateProperty = true;
				}
			}
			if (method != null) {
				if (isShort)
					SetInitForward(9, (Behave.Runtime.TickForwardShort)(Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, method)));
				else
					SetInitForward(9, (Behave.Runtime.TickForward)(Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, method)));
			}
			if (methodShort != null) {
				if (isTickStateProperty)
					SetTickForward(9, (Behave.Runtime.TickForwardProperty)(Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardProperty), target, methodShort)));
				else if (isMethodShort)
					SetTickForward(9, (Behave.Runtime.TickForwardShort)(Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, methodShort)));
				else
					SetTickForward(9, (Behave.Runtime.TickForward)(Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, methodShort)));
			}
			if (methodReset != null) {
				if (isResetStateProperty)
					SetResetForward(9, (Behave.Runtime.ResetForwardProperty)(Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardProperty), target, methodReset)));
				else if (isMethodReset)
					SetResetForward(9, (Behave.Runtime.ResetForwardShort)(Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardShort), target, methodReset)));
				else
					SetResetForward(9, (Behave.Runtime.ResetForward)(Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForward), target, methodReset)));
			}
			// Flags are cleared before the NotifyDeath lookups.
			isShort = false;
			isMethodShort = false;
			isMethodReset = false;
			isTickStateProperty = false;
			isResetStateProperty = false;
			// Same lookup chain for the NotifyDeath members, registered under ID 10.
			method = type.GetMethod("InitNotifyDeathAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new Type[]{typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object)}, null);
			if (method != null && method.ReturnType != typeof(Behave.Runtime.BehaveResult))
				method = null;
			methodShort = type.GetMethod("TickNotifyDeathAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new Type[]{typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object)}, null);
			if (methodShort != null && methodShort.ReturnType != typeof(Behave.Runtime.BehaveResult))
				methodShort = null;
			methodReset = type.GetMethod("ResetNotifyDeathAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new Type[]{typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object)}, null);
			if (methodReset != null && methodReset.ReturnType != typeof(void))
				methodReset = null;
			if (method == null) {
				method = type.GetMethod("InitNotifyDeathAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new Type[]{typeof(Behave.Runtime.Tree)}, null);
				if (method != null && method.ReturnType != typeof(Behave.Runtime.BehaveResult))
					method = null;
				isShort = (method != null);
			}
			if (methodShort == null) {
				methodShort = type.GetMethod("TickNotifyDeathAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new Type[]{typeof(Behave.Runtime.Tree)}, null);
				if (methodShort != null && methodShort.ReturnType != typeof(Behave.Runtime.BehaveResult))
					methodShort = null;
				isMethodShort = (methodShort != null);
			}
			if (methodReset == null) {
				methodReset = type.GetMethod("ResetNotifyDeathAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new Type[]{typeof(Behave.Runtime.Tree)}, null);
				if (methodReset != null && methodReset.ReturnType != typeof(void))
					methodReset = null;
				isMethodReset = (methodReset != null);
			}
			// Property fallback for NotifyDeath, used only where no method matched.
			property = type.GetProperty("NotifyDeathAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, typeof(Behave.Runtime.BehaveResult), new Type[]{}, null);
			if (property != null) {
				if (methodShort == null) {
					methodShort = property.GetGetMethod();
					isTickStateProperty = true;
				}
				if (methodReset == null) {
					methodReset = property.GetSetMethod();
					isResetStateProperty = true;
				}
			}
			if (method != null) {
				if (isShort)
					SetInitForward(10, (Behave.Runtime.TickForwardShort)(Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, method)));
				else
					SetInitForward(10, (Behave.Runtime.TickForward)(Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, method)));
			}
			if (methodShort != null) {
				if (isTickStateProperty)
					SetTickForward(10, (Behave.Runtime.TickForwardProperty)(Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardProperty), target, methodShort)));
				else if (isMethodShort)
					SetTickForward(10, (Behave.Runtime.TickForwardShort)(Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, methodShort)));
				else
					SetTickForward(10, (Behave.Runtime.TickForward)(Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, methodShort)));
			}
			if (methodReset != null) {
				if (isResetStateProperty)
					SetResetForward(10, (Behave.Runtime.ResetForwardProperty)(Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardProperty), target, methodReset)));
				else if (isMethodReset)
					SetResetForward(10, (Behave.Runtime.ResetForwardShort)(Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardShort), target, methodReset)));
				else
					SetResetForward(10, (Behave.Runtime.ResetForward)(Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForward), target, methodReset)));
			}
			// Flags are cleared before the AdjustExperience lookups.
			isShort = false;
			isMethodShort = false;
			isMethodReset = false;
			isTickStateProperty = false;
			isResetStateProperty = false;
			// Same lookup chain for the AdjustExperience members, registered under ID 11.
			method = type.GetMethod("InitAdjustExperienceAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new Type[]{typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object)}, null);
			if (method != null && method.ReturnType != typeof(Behave.Runtime.BehaveResult))
				method = null;
			methodShort = type.GetMethod("TickAdjustExperienceAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new Type[]{typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object)}, null);
			if (methodShort != null && methodShort.ReturnType != typeof(Behave.Runtime.BehaveResult))
				methodShort = null;
			methodReset = type.GetMethod("ResetAdjustExperienceAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new Type[]{typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object)}, null);
			if (methodReset != null && methodReset.ReturnType != typeof(void))
				methodReset = null;
			if (method == null) {
				method = type.GetMethod("InitAdjustExperienceAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new Type[]{typeof(Behave.Runtime.Tree)}, null);
				if (method != null && method.ReturnType != typeof(Behave.Runtime.BehaveResult))
					method = null;
				isShort = (method != null);
			}
			if (methodShort == null) {
				methodShort = type.GetMethod("TickAdjustExperienceAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new Type[]{typeof(Behave.Runtime.Tree)}, null);
				if (methodShort != null && methodShort.ReturnType != typeof(Behave.Runtime.BehaveResult))
					methodShort = null;
				isMethodShort = (methodShort != null);
			}
			if (methodReset == null) {
				methodReset = type.GetMethod("ResetAdjustExperienceAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new Type[]{typeof(Behave.Runtime.Tree)}, null);
				if (methodReset != null && methodReset.ReturnType != typeof(void))
					methodReset = null;
				isMethodReset = (methodReset != null);
			}
			// Property fallback for AdjustExperience, used only where no method matched.
			property = type.GetProperty("AdjustExperienceAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, typeof(Behave.Runtime.BehaveResult), new Type[]{}, null);
			if (property != null) {
				if (methodShort == null) {
					methodShort = property.GetGetMethod();
					isTickStateProperty = true;
				}
				if (methodReset == null) {
					methodReset = property.GetSetMethod();
					isResetStateProperty = true;
				}
			}
			if (method != null) {
				if (isShort)
					SetInitForward(11, (Behave.Runtime.TickForwardShort)(Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, method)));
				else
					SetInitForward(11, (Behave.Runtime.TickForward)(Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, method)));
			}
			if (methodShort != null) {
				if (isTickStateProperty)
					SetTickForward(11, (Behave.Runtime.TickForwardProperty)(Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardProperty), target, methodShort)));
				else if (isMethodShort)
					SetTickForward(11, (Behave.Runtime.TickForwardShort)(Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, methodShort)));
				else
					SetTickForward(11, (Behave.Runtime.TickForward)(Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, methodShort)));
			}
			if (methodReset != null) {
				if (isResetStateProperty)
					SetResetForward(11, (Behave.Runtime.ResetForwardProperty)(Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardProperty), target, methodReset)));
				else if (isMethodReset)
					SetResetForward(11, (Behave.Runtime.ResetForwardShort)(Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardShort), target, methodReset)));
				else
					SetResetForward(11, (Behave.Runtime.ResetForward)(Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForward), target, methodReset)));
			}
			// Flags are cleared before the DieEffect lookups.
			isShort = false;
			isMethodShort = false;
			isMethodReset = false;
			isTickStateProperty = false;
			isResetStateProperty = false;
			// Same lookup chain for the DieEffect members, registered under ID 12, the last action
			// bound.
			method = type.GetMethod("InitDieEffectAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new Type[]{typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object)}, null);
			if (method != null && method.ReturnType != typeof(Behave.Runtime.BehaveResult))
				method = null;
			methodShort = type.GetMethod("TickDieEffectAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new Type[]{typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object)}, null);
			if (methodShort != null && methodShort.ReturnType != typeof(Behave.Runtime.BehaveResult))
				methodShort = null;
			methodReset = type.GetMethod("ResetDieEffectAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new Type[]{typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object)}, null);
			if (methodReset != null && methodReset.ReturnType != typeof(void))
				methodReset = null;
			if (method == null) {
				method = type.GetMethod("InitDieEffectAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new Type[]{typeof(Behave.Runtime.Tree)}, null);
				if (method != null && method.ReturnType != typeof(Behave.Runtime.BehaveResult))
					method = null;
				isShort = (method != null);
			}
			if (methodShort == null) {
				methodShort = type.GetMethod("TickDieEffectAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new Type[]{typeof(Behave.Runtime.Tree)}, null);
				if (methodShort != null && methodShort.ReturnType != typeof(Behave.Runtime.BehaveResult))
					methodShort = null;
				isMethodShort = (methodShort != null);
			}
			if (methodReset == null) {
				methodReset = type.GetMethod("ResetDieEffectAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new Type[]{typeof(Behave.Runtime.Tree)}, null);
				if (methodReset != null && methodReset.ReturnType != typeof(void))
					methodReset = null;
				isMethodReset = (methodReset != null);
			}
			// Property fallback for DieEffect, used only where no method matched.
			property = type.GetProperty("DieEffectAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, typeof(Behave.Runtime.BehaveResult), new Type[]{}, null);
			if (property != null) {
				if (methodShort == null) {
					methodShort = property.GetGetMethod();
					isTickStateProperty = true;
				}
				if (methodReset == null) {
					methodReset = property.GetSetMethod();
					isResetStateProperty = true;
				}
			}
			// Registering through the setters means a reflected forward replaces any other variant
			// already stored for ID 12.
			if (method != null) {
				if (isShort)
					SetInitForward(12, (Behave.Runtime.TickForwardShort)(Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, method)));
				else
					SetInitForward(12, (Behave.Runtime.TickForward)(Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, method)));
			}
			if (methodShort != null) {
				if (isTickStateProperty)
					SetTickForward(12, (Behave.Runtime.TickForwardProperty)(Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardProperty), target, methodShort)));
				else if (isMethodShort)
					SetTickForward(12, (Behave.Runtime.TickForwardShort)(Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, methodShort)));
				else
					SetTickForward(12, (Behave.Runtime.TickForward)(Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, methodShort)));
			}
			// Last registration. After this, every action whose members exist on the target has
			// its slots bound to that instance.
			if (methodReset != null) {
				if (isResetStateProperty)
					SetResetForward(12, (Behave.Runtime.ResetForwardProperty)(Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardProperty), target, methodReset)));
				else if (isMethodReset)
					SetResetForward(12, (Behave.Runtime.ResetForwardShort)(Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardShort), target, methodReset)));
				else
					SetResetForward(12, (Behave.Runtime.ResetForward)(Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForward), target, methodReset)));
			}
		}
	}
}
