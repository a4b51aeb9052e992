/*
 * Runs a fixed sequence of agent actions: Stop, then one StartAnimation call with "die1" or "die2"
 * picked by priority, then DieEffect, NotifyDeath, PetLoseExperience, a Wait with float parameter
 * 5, and Destroy. Tick stores the agent and data, then Tick0 walks the sequence through the
 * numbered TickN methods. Each TickN calls TickAgent on the sender with an action id and
 * parameters. TickAgent sends each id to forwards set by SetInitForward, SetTickForward,
 * SetResetForward or ReflectForwards, or else to the active agent's own Tick. ResetN methods undo
 * only components whose rstN flag shows they ran, and a Reset called during a Tick waits until
 * that Tick ends.
 */
using System;

/// <summary>
/// Generated tree class for ALIENDOG/Death. Tick tree:
/// Sequence:
/// - StopAction
/// - Priority:
///   - StartAnimationAction die1
///   - StartAnimationAction die2
/// - DieEffectAction
/// - NotifyDeathAction
/// - PetLoseExperienceAction
/// - WaitAction 5
/// - DestroyAction
/// </summary>
public class BTBehaviourLibraryPetsT4 : Behave.Runtime.Tree {
	/// <summary>
	/// Float argument of the action now inside TickAgent or ResetAgent, exposed through
	/// ActiveFloatParameter and set back to 0 when the call ends.
	/// </summary>
	private float activeFloatParameter;

	/// <summary>
	/// Holds the agent only while Tick or Reset runs; both set it back to null before returning.
	/// </summary>
	private Behave.Runtime.IAgent activeAgent;

	private object activeData;

	private Behave.Runtime.Tree activeReferenceTree;

	/// <summary>
	/// Time read from Behave.Runtime.Resources at the start of each Tick.
	/// </summary>
	private float lastTickTime = 0.0f;

	/// <summary>
	/// Integer form of whichever of LastTickedAction or LastTickedDecorator was set most recently,
	/// since both setters write it.
	/// </summary>
	private int lastTicked;

	/// <summary>
	/// True only while Tick0 runs; Reset checks it to defer itself instead of clearing state the
	/// running tick is still using.
	/// </summary>
	private bool tickActive;

	/// <summary>
	/// Set by a Reset that arrived mid-tick; Tick runs the deferred reset once Tick0 has returned.
	/// </summary>
	private bool resetRequest;

	private bool init;

	/// <summary>
	/// The AIF, ATF and ARF fields per action are its init, tick and reset forwards. Each is null
	/// until assigned, and a null forward falls back to the agent's own Tick or Reset.
	/// </summary>
	private Behave.Runtime.TickForward AIFStop;

	private Behave.Runtime.TickForward ATFStop;

	private Behave.Runtime.ResetForward ARFStop;

	private Behave.Runtime.TickForward AIFStartAnimation;

	private Behave.Runtime.TickForward ATFStartAnimation;

	private Behave.Runtime.ResetForward ARFStartAnimation;

	private Behave.Runtime.TickForward AIFWait;

	private Behave.Runtime.TickForward ATFWait;

	private Behave.Runtime.ResetForward ARFWait;

	private Behave.Runtime.TickForward AIFDieEffect;

	private Behave.Runtime.TickForward ATFDieEffect;

	private Behave.Runtime.ResetForward ARFDieEffect;

	private Behave.Runtime.TickForward AIFNotifyDeath;

	private Behave.Runtime.TickForward ATFNotifyDeath;

	private Behave.Runtime.ResetForward ARFNotifyDeath;

	private Behave.Runtime.TickForward AIFPetLoseExperience;

	private Behave.Runtime.TickForward ATFPetLoseExperience;

	private Behave.Runtime.ResetForward ARFPetLoseExperience;

	private Behave.Runtime.TickForward AIFDestroy;

	private Behave.Runtime.TickForward ATFDestroy;

	private Behave.Runtime.ResetForward ARFDestroy;

	/// <summary>
	/// Position in the top sequence, 0 to 6. It is a child index, not a component number: index 1
	/// is component 2, index 2 is component 5.
	/// </summary>
	private int idx0;

	/// <summary>
	/// Each rstN is set when component N ticks and cleared when its reset runs. ResetN returns at
	/// once when it is false, so resetting a component that never ran does nothing.
	/// </summary>
	private bool rst0;

	private bool rst1;

	/// <summary>
	/// Child chosen by the priority node, 3 or 4 once a choice is made and 0 after Reset2.
	/// </summary>
	private int idx2;

	private bool rst2;

	private bool rst3;

	private bool rst4;

	private bool rst5;

	private bool rst6;

	private bool rst7;

	private bool rst8;

	private bool rst9;

	/// <summary>
	/// Number passed to the latest SetActiveComponent call, -1 before any tick.
	/// </summary>
	private int activeComponent = -1;

	/// <summary>
	/// Action id during TickAgent or ResetAgent, -1 between calls.
	/// </summary>
	private int activeID = -1;

	private string activeStringParameter = string.Empty;

	private BLBehaviourLibraryPets.ContextType activeContext = BLBehaviourLibraryPets.ContextType.Unknown;

	private BLBehaviourLibraryPets.ActionType lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;

	private BLBehaviourLibraryPets.DecoratorType lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;

	/// <summary>
	/// Each initN is true when the next TickAgent call for leaf N starts a new run, so the init
	/// forward is consulted. It stays false while the leaf keeps returning Running.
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
	/// Binds no forwards, so TickAgent falls back to the agent's Tick unless forwards are set later
	/// through the Set methods.
	/// </summary>
	internal BTBehaviourLibraryPetsT4() {
		Behave.Runtime.Core.Init();
	}

	/// <summary>
	/// Calls base.Init with the agent and, when reflectAgent is true, binds forwards on the agent
	/// by action name through ReflectForwards.
	/// </summary>
	internal BTBehaviourLibraryPetsT4(Behave.Runtime.IAgent agent, bool reflectAgent) {
		Behave.Runtime.Core.Init();
		
		base.Init(agent);
		
		if (reflectAgent) {
			ReflectForwards(agent);
		}
	}

	internal BTBehaviourLibraryPetsT4(Behave.Runtime.IAgent agent) : this(agent, true){
	}

	public override System.Type LibraryActions {
		get {
			return typeof(BLBehaviourLibraryPets.ActionType);
		}
	}

	public override int ActiveContext {
		set {
			activeContext = (BLBehaviourLibraryPets.ContextType)value;
		}
	}

	public override float Frequency {
		get {
			return 10f;
		}
	}

	public override string ActiveStringParameter {
		get {
			return activeStringParameter;
		}
	}

	public override float ActiveFloatParameter {
		get {
			return activeFloatParameter;
		}
	}

	public override Behave.Runtime.IAgent ActiveAgent {
		get {
			return activeAgent;
		}
	}

	public override object ActiveData {
		get {
			return activeData;
		}
	}

	/// <summary>
	/// LastTickedAction and LastTickedDecorator both overwrite lastTicked, so it reflects whichever
	/// was set last.
	/// </summary>
	public override int LastTickedAction {
		set {
			lastTickedAction = (BLBehaviourLibraryPets.ActionType)value;
			lastTicked = (int)lastTickedAction;
		}
	}

	public override int LastTickedDecorator {
		set {
			lastTickedDecorator = (BLBehaviourLibraryPets.DecoratorType)value;
			lastTicked = (int)lastTickedDecorator;
		}
	}

	public override string Name {
		get {
			return "ALIENDOG/Death";
		}
	}

	public override string ToString() {
		return Name;
	}

	public override int ActiveComponent {
		get {
			return activeComponent;
		}
	}

	public override Behave.Runtime.Tree ActiveReferenceTree {
		get {
			return activeReferenceTree;
		}
	}

	public override byte[] AssetData {
		get {
			return null;
		}
	}

	/// <summary>
	/// Always reports true; assigned values are discarded.
	/// </summary>
	public override bool Plugged {
		get {
			return true;
		}
		set {}
	}

	/// <summary>
	/// No component here is a reference tree, so only the default case exists and
	/// activeReferenceTree becomes null on every call.
	/// </summary>
	private void SetActiveComponent(int id) {
		activeComponent = id;
		switch (id) {
			default:
				activeReferenceTree = null;
			break;
		}
	}

	/// <summary>
	/// Keeps agent and data available through ActiveAgent and ActiveData only for the length of
	/// Tick0, then clears them. The result is Tick0's Success, Failure or Running.
	/// </summary>
	public override Behave.Runtime.BehaveResult Tick(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
		tickActive = true;
		activeAgent = agent;
		activeData = data;
		lastTickTime = Behave.Runtime.Resources.Time;
		Behave.Runtime.BehaveResult result = Tick0(sender);
		activeData = null;
		activeAgent = null;
		tickActive = false;
		// Checked after tickActive is cleared, so the Reset call below resets at once rather than
		// deferring again.
		if (resetRequest) {
			Reset(agent, sender, data);
		}
		return result;
	}

	/// <summary>
	/// Resets the whole tree through Reset0 and clears the last ticked action, decorator and
	/// context. During a tick it only records the request.
	/// </summary>
	public override void Reset(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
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
		lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
		activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
	}

	/// <summary>
	/// Dispatches one action by id. The id and parameters are stored in fields during the call, so
	/// forwards can read them through ActiveStringParameter and ActiveFloatParameter. All are
	/// cleared before returning.
	/// </summary>
	public override Behave.Runtime.BehaveResult TickAgent(int id, bool init, Behave.Runtime.Tree sender, string stringParameter, float floatParameter) {
		Behave.Runtime.BehaveResult result = Behave.Runtime.BehaveResult.Success;
		activeID = id;
		this.init = init;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		switch (id) {
			case 22:
				// The init forward runs only when init is true, and only its Failure counts: it
				// fails the action without calling the tick forward. If it returns anything else,
				// the tick forward or the agent's Tick decides the result on the same call.
				if (init && AIFStop != null && AIFStop(sender) == Behave.Runtime.BehaveResult.Failure) {
					result = Behave.Runtime.BehaveResult.Failure;
				} else {
					if (ATFStop != null) {
						result = ATFStop(sender);
					} else {
						result = sender.ActiveAgent.Tick(sender);
					}
				}
			break;
			case 20:
				if (init && AIFStartAnimation != null && AIFStartAnimation(sender) == Behave.Runtime.BehaveResult.Failure) {
					result = Behave.Runtime.BehaveResult.Failure;
				} else {
					if (ATFStartAnimation != null) {
						result = ATFStartAnimation(sender);
					} else {
						result = sender.ActiveAgent.Tick(sender);
					}
				}
			break;
			case 25:
				if (init && AIFWait != null && AIFWait(sender) == Behave.Runtime.BehaveResult.Failure) {
					result = Behave.Runtime.BehaveResult.Failure;
				} else {
					if (ATFWait != null) {
						result = ATFWait(sender);
					} else {
						result = sender.ActiveAgent.Tick(sender);
					}
				}
			break;
			case 5:
				if (init && AIFDieEffect != null && AIFDieEffect(sender) == Behave.Runtime.BehaveResult.Failure) {
					result = Behave.Runtime.BehaveResult.Failure;
				} else {
					if (ATFDieEffect != null) {
						result = ATFDieEffect(sender);
					} else {
						result = sender.ActiveAgent.Tick(sender);
					}
				}
			break;
			case 16:
				if (init && AIFNotifyDeath != null && AIFNotifyDeath(sender) == Behave.Runtime.BehaveResult.Failure) {
					result = Behave.Runtime.BehaveResult.Failure;
				} else {
					if (ATFNotifyDeath != null) {
						result = ATFNotifyDeath(sender);
					} else {
						result = sender.ActiveAgent.Tick(sender);
					}
				}
			break;
			case 17:
				if (init && AIFPetLoseExperience != null && AIFPetLoseExperience(sender) == Behave.Runtime.BehaveResult.Failure) {
					result = Behave.Runtime.BehaveResult.Failure;
				} else {
					if (ATFPetLoseExperience != null) {
						result = ATFPetLoseExperience(sender);
					} else {
						result = sender.ActiveAgent.Tick(sender);
					}
				}
			break;
			case 4:
				if (init && AIFDestroy != null && AIFDestroy(sender) == Behave.Runtime.BehaveResult.Failure) {
					result = Behave.Runtime.BehaveResult.Failure;
				} else {
					if (ATFDestroy != null) {
						result = ATFDestroy(sender);
					} else {
						result = sender.ActiveAgent.Tick(sender);
					}
				}
			break;
			// An id outside the seven known actions logs an error and fails.
			default:
				Behave.Runtime.Resources.LogError("Tree evaluation error: Invalid ID: " + id);
				result = Behave.Runtime.BehaveResult.Failure;
			break;
		}
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0.0f;
		return result;
	}

	/// <summary>
	/// Runs the action's reset forward when one is set. With a forward, it clears activeID and
	/// returns early.
	/// </summary>
	public override void ResetAgent(int id, Behave.Runtime.Tree sender, string stringParameter, float floatParameter) {
		activeID = id;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		switch (id) {
			case 22:
				if (ARFStop != null) {
					ARFStop(sender);
					activeID = -1;
					return;
				}
			break;
			case 20:
				if (ARFStartAnimation != null) {
					ARFStartAnimation(sender);
					activeID = -1;
					return;
				}
			break;
			case 25:
				if (ARFWait != null) {
					ARFWait(sender);
					activeID = -1;
					return;
				}
			break;
			case 5:
				if (ARFDieEffect != null) {
					ARFDieEffect(sender);
					activeID = -1;
					return;
				}
			break;
			case 16:
				if (ARFNotifyDeath != null) {
					ARFNotifyDeath(sender);
					activeID = -1;
					return;
				}
			break;
			case 17:
				if (ARFPetLoseExperience != null) {
					ARFPetLoseExperience(sender);
					activeID = -1;
					return;
				}
			break;
			case 4:
				if (ARFDestroy != null) {
					ARFDestroy(sender);
					activeID = -1;
					return;
				}
			break;
		}
		// Reached when the id has no reset forward or is not one of the seven, so the agent's own
		// Reset handles it.
		sender.ActiveAgent.Reset(sender);
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0.0f;
	}

	/// <summary>
	/// Returns false and stores nothing for an id outside the seven actions. Passing null for a
	/// known id removes its forward.
	/// </summary>
	public override bool SetInitForward(int id, Behave.Runtime.TickForward init) {
		switch (id) {
			case 22:
				AIFStop = init;
			break;
			case 20:
				AIFStartAnimation = init;
			break;
			case 25:
				AIFWait = init;
			break;
			case 5:
				AIFDieEffect = init;
			break;
			case 16:
				AIFNotifyDeath = init;
			break;
			case 17:
				AIFPetLoseExperience = init;
			break;
			case 4:
				AIFDestroy = init;
			break;
			default:
				return false;
		}
		return true;
	}

	public override bool SetTickForward(int id, Behave.Runtime.TickForward tick) {
		switch (id) {
			case 22:
				ATFStop = tick;
			break;
			case 20:
				ATFStartAnimation = tick;
			break;
			case 25:
				ATFWait = tick;
			break;
			case 5:
				ATFDieEffect = tick;
			break;
			case 16:
				ATFNotifyDeath = tick;
			break;
			case 17:
				ATFPetLoseExperience = tick;
			break;
			case 4:
				ATFDestroy = tick;
			break;
			default:
				return false;
		}
		return true;
	}

	public override bool SetResetForward(int id, Behave.Runtime.ResetForward reset) {
		switch (id) {
			case 22:
				ARFStop = reset;
			break;
			case 20:
				ARFStartAnimation = reset;
			break;
			case 25:
				ARFWait = reset;
			break;
			case 5:
				ARFDieEffect = reset;
			break;
			case 16:
				ARFNotifyDeath = reset;
			break;
			case 17:
				ARFPetLoseExperience = reset;
			break;
			case 4:
				ARFDestroy = reset;
			break;
			default:
				return false;
		}
		return true;
	}

	/// <summary>
	/// Asks the base class to bind forwards on the target for each action id under its action name.
	/// A null target binds nothing.
	/// </summary>
	public override void ReflectForwards(object target) {
		if (target != null) {
			base.ReflectForwards(target, 22, "StopAction");
			base.ReflectForwards(target, 20, "StartAnimationAction");
			base.ReflectForwards(target, 25, "WaitAction");
			base.ReflectForwards(target, 5, "DieEffectAction");
			base.ReflectForwards(target, 16, "NotifyDeathAction");
			base.ReflectForwards(target, 17, "PetLoseExperienceAction");
			base.ReflectForwards(target, 4, "DestroyAction");
		}
	}

	/// <summary>
	/// Runs the sequence's current child. Children 0 to 6 map to Tick1, Tick2 and Tick5 to Tick9;
	/// Tick3 and Tick4 are reached only through the priority in Tick2.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick0(Behave.Runtime.Tree sender) {
		rst0 = true;
		SetActiveComponent(0);
		Behave.Runtime.BehaveResult result;
		int idx_ = idx0;
		switch (idx_) {
			case 0:
				result = Tick1(sender);
			break;
			case 1:
				result = Tick2(sender);
			break;
			case 2:
				result = Tick5(sender);
			break;
			case 3:
				result = Tick6(sender);
			break;
			case 4:
				result = Tick7(sender);
			break;
			case 5:
				result = Tick8(sender);
			break;
			case 6:
				result = Tick9(sender);
			break;
			// An index past the last child resets the sequence and counts as Success.
			default:
				Reset0(sender);
				return Behave.Runtime.BehaveResult.Success;
		}
		switch (result) {
			case Behave.Runtime.BehaveResult.Success:
				// A child's success advances the index. For example, after Destroy succeeds at
				// index 6, idx0 becomes 7, the sequence resets and Tick0 returns Success.
				idx0++;
				if (idx0 >= 7) {
					Reset0(sender);
					return Behave.Runtime.BehaveResult.Success;
				} else {
					// Only Stop, at index 0, chains straight into the next child in the same tick,
					// so the priority starts right after it. Every later success returns Running,
					// and the next child starts on a following tick.
					if (idx_ == 0) {
						return Tick0(sender);
					} else {
						return Behave.Runtime.BehaveResult.Running;
					}
				}
			case Behave.Runtime.BehaveResult.Failure:
				// Any child failure resets all children and fails the sequence.
				Reset0(sender);
				return Behave.Runtime.BehaveResult.Failure;
			default:
				return Behave.Runtime.BehaveResult.Running;
		}
	}

	/// <summary>
	/// Resets the index and every child. Each child's own rst flag skips those that never ran.
	/// </summary>
	private void Reset0(Behave.Runtime.Tree sender) {
		if (!rst0) {
			return;
		}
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
	/// Every leaf follows this pattern: tick the action with its init flag, record it as last
	/// ticked, and reset the leaf once it finishes. Its Success or Failure then passes to the
	/// parent, and Running passes up unchanged.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick1(Behave.Runtime.Tree sender) {
		rst1 = true;
		SetActiveComponent(1);
		Behave.Runtime.BehaveResult result = sender.TickAgent(22, init1, sender, string.Empty, 0.0f);
		sender.LastTickedAction = 22;
		// While the action runs, init stays false so later ticks skip the init forward. Any
		// finished result sets it back to true.
		init1 = result != Behave.Runtime.BehaveResult.Running;
		if (result == Behave.Runtime.BehaveResult.Success) {
			Reset1(sender);
			return Behave.Runtime.BehaveResult.Success;
		} else {
			if (result == Behave.Runtime.BehaveResult.Failure) {
				Reset1(sender);
				return Behave.Runtime.BehaveResult.Failure;
			}
		}
		return Behave.Runtime.BehaveResult.Running;
	}

	private void Reset1(Behave.Runtime.Tree sender) {
		if (!rst1) {
			return;
		}
		init1 = true;
		sender.ResetAgent(22, sender, string.Empty, 0.0f);
		rst1 = false;
	}

	/// <summary>
	/// Priority node choosing between the die1 and die2 animation leaves. The choice is made once
	/// per run, while init2 is true.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick2(Behave.Runtime.Tree sender) {
		rst2 = true;
		SetActiveComponent(2);
		if (init2) {
			// The agent's SelectTopPriority result is cast to PriorityType: PriorityOutput1 picks
			// idx2 3 and PriorityOutput2 picks idx2 4.
			BLBehaviourLibraryPets.PriorityType _priorityType0 = (BLBehaviourLibraryPets.PriorityType)sender.ActiveAgent.SelectTopPriority(sender, new int[]{0, 1, 0, 1});
			switch (_priorityType0) {
				case BLBehaviourLibraryPets.PriorityType.PriorityOutput1:
					idx2 = 3;
				break;
				case BLBehaviourLibraryPets.PriorityType.PriorityOutput2:
					idx2 = 4;
				break;
				// With no usable choice the node fails without clearing init2, so the next tick
				// asks the agent again.
				case BLBehaviourLibraryPets.PriorityType.Unknown:
				default:
					return Behave.Runtime.BehaveResult.Failure;
			}
		}
		// Starts as Failure, so an idx2 other than 3 or 4 fails the node.
		Behave.Runtime.BehaveResult result = Behave.Runtime.BehaveResult.Failure;
		switch (idx2) {
			case 3:
				result = Tick3(sender);
			break;
			case 4:
				result = Tick4(sender);
			break;
		}
		switch (result) {
			case Behave.Runtime.BehaveResult.Success:
				Reset2(sender);
				return Behave.Runtime.BehaveResult.Success;
			case Behave.Runtime.BehaveResult.Failure:
				Reset2(sender);
				return Behave.Runtime.BehaveResult.Failure;
			case Behave.Runtime.BehaveResult.Running:
				// Clearing init2 keeps the chosen child for later ticks until Reset2 runs.
				init2 = false;
				return Behave.Runtime.BehaveResult.Running;
			default:
				return Behave.Runtime.BehaveResult.Failure;
		}
	}

	/// <summary>
	/// Restores init2 so the next run asks for a priority again, and resets both possible children.
	/// </summary>
	private void Reset2(Behave.Runtime.Tree sender) {
		if (!rst2) {
			return;
		}
		init2 = true;
		idx2 = 0;
		Reset3(sender);
		Reset4(sender);
		rst2 = false;
	}

	private Behave.Runtime.BehaveResult Tick3(Behave.Runtime.Tree sender) {
		rst3 = true;
		SetActiveComponent(3);
		// Uses action id 20 with "die1" as its string parameter.
		Behave.Runtime.BehaveResult result = sender.TickAgent(20, init3, sender, "die1", 0.0f);
		sender.LastTickedAction = 20;
		init3 = result != Behave.Runtime.BehaveResult.Running;
		if (result == Behave.Runtime.BehaveResult.Success) {
			Reset3(sender);
			return Behave.Runtime.BehaveResult.Success;
		} else {
			if (result == Behave.Runtime.BehaveResult.Failure) {
				Reset3(sender);
				return Behave.Runtime.BehaveResult.Failure;
			}
		}
		return Behave.Runtime.BehaveResult.Running;
	}

	private void Reset3(Behave.Runtime.Tree sender) {
		if (!rst3) {
			return;
		}
		init3 = true;
		// The reset repeats the same id and string parameter as the tick.
		sender.ResetAgent(20, sender, "die1", 0.0f);
		rst3 = false;
	}

	private Behave.Runtime.BehaveResult Tick4(Behave.Runtime.Tree sender) {
		rst4 = true;
		SetActiveComponent(4);
		// Same action id 20 as Tick3; only the string parameter "die2" tells the two animation
		// calls apart.
		Behave.Runtime.BehaveResult result = sender.TickAgent(20, init4, sender, "die2", 0.0f);
		sender.LastTickedAction = 20;
		init4 = result != Behave.Runtime.BehaveResult.Running;
		if (result == Behave.Runtime.BehaveResult.Success) {
			Reset4(sender);
			return Behave.Runtime.BehaveResult.Success;
		} else {
			if (result == Behave.Runtime.BehaveResult.Failure) {
				Reset4(sender);
				return Behave.Runtime.BehaveResult.Failure;
			}
		}
		return Behave.Runtime.BehaveResult.Running;
	}

	private void Reset4(Behave.Runtime.Tree sender) {
		if (!rst4) {
			return;
		}
		init4 = true;
		sender.ResetAgent(20, sender, "die2", 0.0f);
		rst4 = false;
	}

	private Behave.Runtime.BehaveResult Tick5(Behave.Runtime.Tree sender) {
		rst5 = true;
		SetActiveComponent(5);
		// Action id 5, called with no string parameter and a float of 0.
		Behave.Runtime.BehaveResult result = sender.TickAgent(5, init5, sender, string.Empty, 0.0f);
		sender.LastTickedAction = 5;
		init5 = result != Behave.Runtime.BehaveResult.Running;
		if (result == Behave.Runtime.BehaveResult.Success) {
			Reset5(sender);
			return Behave.Runtime.BehaveResult.Success;
		} else {
			if (result == Behave.Runtime.BehaveResult.Failure) {
				Reset5(sender);
				return Behave.Runtime.BehaveResult.Failure;
			}
		}
		return Behave.Runtime.BehaveResult.Running;
	}

	private void Reset5(Behave.Runtime.Tree sender) {
		if (!rst5) {
			return;
		}
		init5 = true;
		sender.ResetAgent(5, sender, string.Empty, 0.0f);
		rst5 = false;
	}

	private Behave.Runtime.BehaveResult Tick6(Behave.Runtime.Tree sender) {
		rst6 = true;
		SetActiveComponent(6);
		// Action id 16, the leaf after the death effect.
		Behave.Runtime.BehaveResult result = sender.TickAgent(16, init6, sender, string.Empty, 0.0f);
		sender.LastTickedAction = 16;
		init6 = result != Behave.Runtime.BehaveResult.Running;
		if (result == Behave.Runtime.BehaveResult.Success) {
			Reset6(sender);
			return Behave.Runtime.BehaveResult.Success;
		} else {
			if (result == Behave.Runtime.BehaveResult.Failure) {
				Reset6(sender);
				return Behave.Runtime.BehaveResult.Failure;
			}
		}
		return Behave.Runtime.BehaveResult.Running;
	}

	private void Reset6(Behave.Runtime.Tree sender) {
		if (!rst6) {
			return;
		}
		init6 = true;
		sender.ResetAgent(16, sender, string.Empty, 0.0f);
		rst6 = false;
	}

	private Behave.Runtime.BehaveResult Tick7(Behave.Runtime.Tree sender) {
		rst7 = true;
		SetActiveComponent(7);
		// Action id 17, the leaf after the death notice.
		Behave.Runtime.BehaveResult result = sender.TickAgent(17, init7, sender, string.Empty, 0.0f);
		sender.LastTickedAction = 17;
		init7 = result != Behave.Runtime.BehaveResult.Running;
		if (result == Behave.Runtime.BehaveResult.Success) {
			Reset7(sender);
			return Behave.Runtime.BehaveResult.Success;
		} else {
			if (result == Behave.Runtime.BehaveResult.Failure) {
				Reset7(sender);
				return Behave.Runtime.BehaveResult.Failure;
			}
		}
		return Behave.Runtime.BehaveResult.Running;
	}

	private void Reset7(Behave.Runtime.Tree sender) {
		if (!rst7) {
			return;
		}
		init7 = true;
		sender.ResetAgent(17, sender, string.Empty, 0.0f);
		rst7 = false;
	}

	private Behave.Runtime.BehaveResult Tick8(Behave.Runtime.Tree sender) {
		rst8 = true;
		SetActiveComponent(8);
		// Wait action with float parameter 5.0, passed to its forward or the agent through
		// TickAgent.
		Behave.Runtime.BehaveResult result = sender.TickAgent(25, init8, sender, string.Empty, 5.0f);
		sender.LastTickedAction = 25;
		init8 = result != Behave.Runtime.BehaveResult.Running;
		if (result == Behave.Runtime.BehaveResult.Success) {
			Reset8(sender);
			return Behave.Runtime.BehaveResult.Success;
		} else {
			if (result == Behave.Runtime.BehaveResult.Failure) {
				Reset8(sender);
				return Behave.Runtime.BehaveResult.Failure;
			}
		}
		return Behave.Runtime.BehaveResult.Running;
	}

	private void Reset8(Behave.Runtime.Tree sender) {
		if (!rst8) {
			return;
		}
		init8 = true;
		// The reset passes the same 5.0 the tick used.
		sender.ResetAgent(25, sender, string.Empty, 5.0f);
		rst8 = false;
	}

	private Behave.Runtime.BehaveResult Tick9(Behave.Runtime.Tree sender) {
		rst9 = true;
		SetActiveComponent(9);
		// Last leaf of the sequence; its success brings idx0 to 7, which ends the whole tree with
		// Success.
		Behave.Runtime.BehaveResult result = sender.TickAgent(4, init9, sender, string.Empty, 0.0f);
		sender.LastTickedAction = 4;
		init9 = result != Behave.Runtime.BehaveResult.Running;
		if (result == Behave.Runtime.BehaveResult.Success) {
			Reset9(sender);
			return Behave.Runtime.BehaveResult.Success;
		} else {
			if (result == Behave.Runtime.BehaveResult.Failure) {
				Reset9(sender);
				return Behave.Runtime.BehaveResult.Failure;
			}
		}
		return Behave.Runtime.BehaveResult.Running;
	}

	private void Reset9(Behave.Runtime.Tree sender) {
		if (!rst9) {
			return;
		}
		init9 = true;
		sender.ResetAgent(4, sender, string.Empty, 0.0f);
		rst9 = false;
	}
}
