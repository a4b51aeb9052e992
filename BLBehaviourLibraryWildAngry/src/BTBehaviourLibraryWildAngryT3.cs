/*
 * Runs a two-step sequence for one agent: first the StartAnimation action with the string
 * parameter "B_Run", then EvadeTarget, which starts only after StartAnimation succeeds. Tick
 * stores the agent and data, then Tick0 picks a step by idx0 and calls back through
 * sender.TickAgent. TickAgent routes each action ID to a delegate set through the Set*Forward
 * methods or ReflectForwards, and falls back to the agent's own Tick when none is set. The rst
 * flags record which nodes were ticked since their last reset, so a reset only reaches those
 * nodes.
 */
using System;
using Behave.Runtime;

public class BTBehaviourLibraryWildAngryT3 : Tree {
	private float activeFloatParameter;
	private IAgent activeAgent;
	private object activeData;
	private Tree activeReferenceTree;
	private float lastTickTime;
	private int lastTicked;
	/// <summary>
	/// tickActive is true while Tick runs; a Reset called during that time only sets resetRequest,
	/// and Tick performs the reset after it finishes.
	/// </summary>
	private bool tickActive;
	private bool resetRequest;
	private bool init;
	private TickForward AIFStartAnimation;
	private TickForward ATFStartAnimation;
	private ResetForward ARFStartAnimation;
	private TickForward AIFEvadeTarget;
	private TickForward ATFEvadeTarget;
	private ResetForward ARFEvadeTarget;
	/// <summary>
	/// Position in the sequence: 0 means StartAnimation runs next and 1 means EvadeTarget runs
	/// next; it advances on Success and returns to 0 in Reset0.
	/// </summary>
	private int idx0;
	private bool rst0;
	private bool rst1;
	private bool rst2;

	/// <summary>
	/// When reflectAgent is true, the forward delegates are bound from the agent's
	/// StartAnimationAction and EvadeTargetAction members.
	/// </summary>
	internal BTBehaviourLibraryWildAngryT3(IAgent agent, bool reflectAgent) {
		activeComponent = -1;
		activeID = -1;
		activeStringParameter = string.Empty;
		activeContext = BLBehaviourLibraryWildAngry.ContextType.Unknown;
		lastTickedAction = BLBehaviourLibraryWildAngry.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibraryWildAngry.DecoratorType.Unknown;
		init1 = true;
		init2 = true;
		Core.Init();
		base.Init(agent);
		if(reflectAgent) {
			ReflectForwards(agent);
		}
	}

	internal BTBehaviourLibraryWildAngryT3(IAgent agent) : this(agent, true) {
	}
	private int activeComponent = -1;
	private int activeID = -1;
	private string activeStringParameter = string.Empty;
	private BLBehaviourLibraryWildAngry.ContextType activeContext = BLBehaviourLibraryWildAngry.ContextType.Unknown;
	private BLBehaviourLibraryWildAngry.ActionType lastTickedAction = BLBehaviourLibraryWildAngry.ActionType.Unknown;
	private BLBehaviourLibraryWildAngry.DecoratorType lastTickedDecorator = BLBehaviourLibraryWildAngry.DecoratorType.Unknown;
	private bool init1 = true;
	private bool init2 = true;

	/// <summary>
	/// Only initialises Core; no agent is bound and every forward delegate stays null until a
	/// Set*Forward call.
	/// </summary>
	internal BTBehaviourLibraryWildAngryT3() {
		Core.Init();
	}

	public override Type LibraryActions {
		get {
			return typeof(BLBehaviourLibraryWildAngry.ActionType);
		}
	}

	public override int ActiveContext {
		set {
			activeContext = ((BLBehaviourLibraryWildAngry.ContextType)value);
		}
	}

	public override float Frequency {
		get {
			return 1f;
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

	public override IAgent ActiveAgent {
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
	/// lastTicked holds the numeric value of whichever setter, action or decorator, ran most
	/// recently.
	/// </summary>
	public override int LastTickedAction {
		set {
			lastTickedAction = (BLBehaviourLibraryWildAngry.ActionType)value;
			lastTicked = (int)lastTickedAction;
		}
	}

	public override int LastTickedDecorator {
		set {
			lastTickedDecorator = (BLBehaviourLibraryWildAngry.DecoratorType)value;
			lastTicked = (int)lastTickedDecorator;
		}
	}

	public override string Name {
		get {
			return "WILD/BearEvade";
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

	public override Tree ActiveReferenceTree {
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
	/// Always reports plugged; assignments are ignored.
	/// </summary>
	public override bool Plugged {
		get {
			return true;
		}
		set {
		}
	}

	/// <summary>
	/// The switch has only a default case, so every id clears the reference tree.
	/// </summary>
	private void SetActiveComponent(int id) {
		activeComponent = id;
		switch(id) {
		default:
			activeReferenceTree = null;
			break;
		}
	}

	public override BehaveResult Tick(IAgent agent, Tree sender, object data) {
		tickActive = true;
		activeAgent = agent;
		activeData = data;
		lastTickTime = Resources.Time;
		BehaveResult ret = Tick0(sender);
		activeData = null;
		activeAgent = null;
		tickActive = false;
		if(resetRequest) {
			// Runs the reset that was deferred when Reset was called during Tick0, now that
			// tickActive is false.
			Reset(agent, sender, data);
		}
		return ret;
	}

	/// <summary>
	/// Restores idx0, the init flags and the last-ticked and context values to their starting
	/// state, but only once no tick is in progress.
	/// </summary>
	public override void Reset(IAgent agent, Tree sender, object data) {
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
		lastTickedAction = BLBehaviourLibraryWildAngry.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibraryWildAngry.DecoratorType.Unknown;
		activeContext = BLBehaviourLibraryWildAngry.ContextType.Unknown;
	}

	/// <summary>
	/// IDs 10 and 5 are the ones ReflectForwards pairs with StartAnimationAction and
	/// EvadeTargetAction. On an init call, if the init forward succeeds or keeps running, the tick
	/// forward still runs in the same call. An init forward returning Failure ends the call without
	/// ticking.
	/// </summary>
	public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter) {
		BehaveResult ret = BehaveResult.Success;
		activeID = id;
		this.init = init;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		switch(id) {
		case (10):
			if(init && AIFStartAnimation != null && AIFStartAnimation(sender) == BehaveResult.Failure) {
				ret = BehaveResult.Failure;
			}else if(ATFStartAnimation != null) {
				ret = ATFStartAnimation(sender);
			}else {
				ret = sender.ActiveAgent.Tick(sender);
			}
			break;
		case (5):
			if(init && AIFEvadeTarget != null && AIFEvadeTarget(sender) == BehaveResult.Failure) {
				ret = BehaveResult.Failure;
			}else if(ATFEvadeTarget != null) {
				ret = ATFEvadeTarget(sender);
			}else {
				ret = sender.ActiveAgent.Tick(sender);
			}
			break;
		default:
			Resources.LogError("Tree evaluation error: Invalid ID: " + (id), new object[] {
			});
			ret = BehaveResult.Failure;
			break;
		}
		// Clears the per-call values so they are only visible while a forward runs.
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0f;
		return ret;
	}

	/// <summary>
	/// With a reset forward set for the id, only that forward runs; otherwise, including for
	/// unknown ids, the sender's active agent is reset.
	/// </summary>
	public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter) {
		activeID = id;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		switch(id) {
		case (10):
			if(ARFStartAnimation != null) {
				ARFStartAnimation(sender);
				activeID = -1;
				return;
			}
			break;
		case (5):
			if(ARFEvadeTarget != null) {
				ARFEvadeTarget(sender);
				activeID = -1;
				return;
			}
			break;
		}
		sender.ActiveAgent.Reset(sender);
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0f;
	}

	/// <summary>
	/// Returns false for an unknown id and leaves every delegate unchanged; the same holds for the
	/// two methods below.
	/// </summary>
	public override bool SetInitForward(int id, TickForward init) {
		switch(id) {
		case (10):
			AIFStartAnimation = init;
			break;
		case (5):
			AIFEvadeTarget = init;
			break;
		default:
			return false;
		}
		return true;
	}

	public override bool SetTickForward(int id, TickForward tick) {
		switch(id) {
		case (10):
			ATFStartAnimation = tick;
			break;
		case (5):
			ATFEvadeTarget = tick;
			break;
		default:
			return false;
		}
		return true;
	}

	public override bool SetResetForward(int id, ResetForward reset) {
		switch(id) {
		case (10):
			ARFStartAnimation = reset;
			break;
		case (5):
			ARFEvadeTarget = reset;
			break;
		default:
			return false;
		}
		return true;
	}

	public override void ReflectForwards(object target) {
		if(target != null) {
			ReflectForwards(target, 10, "StartAnimationAction");
			ReflectForwards(target, 5, "EvadeTargetAction");
		}
	}

	/// <summary>
	/// Example: the first tick runs Tick1, which succeeds, so idx0 becomes 1 and the result is
	/// Running. The next tick runs Tick2, which succeeds, so idx0 becomes 2, Reset0 runs and the
	/// result is Success. A Failure from either step resets the whole sequence.
	/// </summary>
	private BehaveResult Tick0(Tree sender) {
		rst0 = true;
		SetActiveComponent(0);
		BehaveResult ret;
		switch(idx0) {
		case 0:
			ret = Tick1(sender);
			break;
		case 1:
			ret = Tick2(sender);
			break;
		// idx0 outside 0–1 is treated as a finished sequence.
		default:
			Reset0(sender);
			return BehaveResult.Success;
		}
		switch(ret) {
		case BehaveResult.Success:
			idx0++;
			if(idx0 >= 2) {
				Reset0(sender);
				return BehaveResult.Success;
			}
			return BehaveResult.Running;
		case BehaveResult.Failure:
			Reset0(sender);
			return BehaveResult.Failure;
		}
		// A Running child leaves idx0 unchanged, so the same step is ticked again next time.
		return BehaveResult.Running;
	}

	/// <summary>
	/// Skipped unless Tick0 ran since the last reset; each child reset is guarded the same way by
	/// its own flag.
	/// </summary>
	private void Reset0(Tree sender) {
		if(!rst0) {
			return;
		}
		idx0 = 0;
		Reset1(sender);
		Reset2(sender);
		rst0 = false;
	}

	private BehaveResult Tick1(Tree sender) {
		rst1 = true;
		SetActiveComponent(1);
		BehaveResult ret = sender.TickAgent((int)BLBehaviourLibraryWildAngry.ActionType.StartAnimation, init1, sender, "B_Run", 0f);
		sender.LastTickedAction = (int)BLBehaviourLibraryWildAngry.ActionType.StartAnimation;
		// init1 turns false only while the action runs, so the next tick after a finished or
		// failed run passes init as true again.
		init1 = !(ret == BehaveResult.Running);
		if(ret == BehaveResult.Success) {
			// Resetting on completion clears rst1 and calls ResetAgent once, so a later Reset0
			// does not reset this action again.
			Reset1(sender);
			return BehaveResult.Success;
		}else if(ret == BehaveResult.Failure) {
			Reset1(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	private void Reset1(Tree sender) {
		if(!rst1) {
			return;
		}
		init1 = true;
		sender.ResetAgent((int)BLBehaviourLibraryWildAngry.ActionType.StartAnimation, sender, "B_Run", 0f);
		rst1 = false;
	}

	/// <summary>
	/// Follows the same pattern as Tick1 for EvadeTarget, with an empty string parameter.
	/// </summary>
	private BehaveResult Tick2(Tree sender) {
		rst2 = true;
		SetActiveComponent(2);
		BehaveResult ret = sender.TickAgent((int)BLBehaviourLibraryWildAngry.ActionType.EvadeTarget, init2, sender, string.Empty, 0f);
		sender.LastTickedAction = (int)BLBehaviourLibraryWildAngry.ActionType.EvadeTarget;
		init2 = !(ret == BehaveResult.Running);
		if(ret == BehaveResult.Success) {
			Reset2(sender);
			return BehaveResult.Success;
		}else if(ret == BehaveResult.Failure) {
			Reset2(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	private void Reset2(Tree sender) {
		if(!rst2) {
			return;
		}
		init2 = true;
		sender.ResetAgent((int)BLBehaviourLibraryWildAngry.ActionType.EvadeTarget, sender, string.Empty, 0f);
		rst2 = false;
	}
}
