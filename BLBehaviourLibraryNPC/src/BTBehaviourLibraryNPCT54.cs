/*
 * Runs a fixed three-step sequence: Stop, then StartAnimation with the string parameter "Idle",
 * then LookAtTarget, ending early on the first failure. Tick stores the agent and data, then
 * descends through Tick0, which picks a child by idx0. Each leaf (Tick1 to Tick3) calls back into
 * sender.TickAgent, which routes the action ID to registered or reflected forward delegates, or
 * else to the agent's own Tick. The rst flags record which nodes have run, so resets only touch
 * those nodes, and a reset requested mid-tick waits until the tick has finished.
 */
using System;
using Behave.Runtime;

public class BTBehaviourLibraryNPCT54 : Behave.Runtime.Tree {
	/// <summary>
	/// These action IDs are the only ones TickAgent, ResetAgent and the Set*Forward methods accept;
	/// any other ID logs an error in TickAgent or returns false from the setters.
	/// </summary>
	private const int StopId = 11;
	private const int StartAnimationId = 10;
	private const int LookAtTargetId = 6;

	private float activeFloatParameter;
	private IAgent activeAgent;
	private object activeData;
	private Tree activeReferenceTree;
	private float lastTickTime;
	private int lastTicked;
	private bool tickActive;
	private bool resetRequest;
	private bool init;
	/// <summary>
	/// Each action has three delegates: AIF runs before the first tick of a run, ATF performs the
	/// tick and ARF performs the reset. A null delegate makes the call fall back to the active
	/// agent.
	/// </summary>
	private TickForward AIFStop;
	private TickForward ATFStop;
	private ResetForward ARFStop;
	private TickForward AIFStartAnimation;
	private TickForward ATFStartAnimation;
	private ResetForward ARFStartAnimation;
	private TickForward AIFLookAtTarget;
	private TickForward ATFLookAtTarget;
	private ResetForward ARFLookAtTarget;
	/// <summary>
	/// Position of the current child in the sequence, from 0 to 2. It persists across ticks while a
	/// child returns Running, so the next Tick resumes at that child.
	/// </summary>
	private int idx0;
	/// <summary>
	/// Each flag is set when its node ticks and cleared once the node is reset, so Reset0 to Reset3
	/// do nothing for nodes untouched since their last reset.
	/// </summary>
	private bool rst0;
	private bool rst1;
	private bool rst2;
	private bool rst3;
	private int activeComponent = -1;
	private int activeID = -1;
	private string activeStringParameter = string.Empty;
	private BLBehaviourLibraryNPC.ContextType activeContext = BLBehaviourLibraryNPC.ContextType.Unknown;
	private BLBehaviourLibraryNPC.ActionType lastTickedAction = BLBehaviourLibraryNPC.ActionType.Unknown;
	private BLBehaviourLibraryNPC.DecoratorType lastTickedDecorator = BLBehaviourLibraryNPC.DecoratorType.Unknown;
	/// <summary>
	/// True means the next TickAgent for that leaf starts a fresh run and invokes its init forward.
	/// The flag turns false after a Running result and returns to true once the leaf completes or
	/// is reset.
	/// </summary>
	private bool init1 = true;
	private bool init2 = true;
	private bool init3 = true;

	internal BTBehaviourLibraryNPCT54(IAgent agent, bool reflectAgent) {
		Core.Init();
		base.Init(agent);
		if (reflectAgent) {
			ReflectForwards(agent);
		}
	}
	internal BTBehaviourLibraryNPCT54(IAgent agent) : this(agent, true) {
	}
	internal BTBehaviourLibraryNPCT54() {
		Core.Init();
	}

	public override Type LibraryActions {
		get {
			return typeof(BLBehaviourLibraryNPC.ActionType);
		}
	}
	public override int ActiveContext {
		set {
			activeContext = (BLBehaviourLibraryNPC.ContextType)value;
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
	public override int LastTickedAction {
		set {
			lastTickedAction = (BLBehaviourLibraryNPC.ActionType)value;
			lastTicked = (int)lastTickedAction;
		}
	}
	public override int LastTickedDecorator {
		set {
			lastTickedDecorator = (BLBehaviourLibraryNPC.DecoratorType)value;
			lastTicked = (int)lastTickedDecorator;
		}
	}
	public override string Name {
		get {
			return "NPC/VikingFacePlayer";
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
	public override bool Plugged {
		get {
			return true;
		}
		set {
		}
	}

	private void SetActiveComponent(int id) {
		activeComponent = id;
		activeReferenceTree = null;
	}

	/// <summary>
	/// tickActive makes any Reset raised during Tick0 only set resetRequest. That reset is replayed
	/// here after the agent and data fields are cleared, so it never rewinds node state in the
	/// middle of a traversal.
	/// </summary>
	public override BehaveResult Tick(IAgent agent, Tree sender, object data) {
		tickActive = true;
		activeAgent = agent;
		activeData = data;
		lastTickTime = Resources.Time;
		BehaveResult result = Tick0(sender);
		activeData = null;
		activeAgent = null;
		tickActive = false;
		if (resetRequest) {
			Reset(agent, sender, data);
		}
		return result;
	}

	/// <summary>
	/// Besides resetting the nodes, this clears the last-ticked action, the last-ticked decorator
	/// and the context back to Unknown.
	/// </summary>
	public override void Reset(IAgent agent, Tree sender, object data) {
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
		lastTickedAction = BLBehaviourLibraryNPC.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibraryNPC.DecoratorType.Unknown;
		activeContext = BLBehaviourLibraryNPC.ContextType.Unknown;
	}

	/// <summary>
	/// The init forward runs only when init is true; if it returns Failure, the tick forward is
	/// skipped. Without a tick forward, the call goes to sender.ActiveAgent.Tick, which relies on
	/// Tick having set activeAgent on the sender.
	/// </summary>
	private BehaveResult TickForwarded(TickForward initForward, TickForward tickForward, bool init, Tree sender) {
		if (init && initForward != null && initForward(sender) == BehaveResult.Failure) {
			return BehaveResult.Failure;
		}
		if (tickForward != null) {
			return tickForward(sender);
		}
		return sender.ActiveAgent.Tick(sender);
	}

	/// <summary>
	/// The ID and parameters are kept in fields only for the length of the call, so forward
	/// delegates can read ActiveStringParameter and ActiveFloatParameter. They are cleared
	/// afterwards.
	/// </summary>
	public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter) {
		BehaveResult result;
		activeID = id;
		this.init = init;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		switch (id) {
		case StopId:
			result = TickForwarded(AIFStop, ATFStop, init, sender);
			break;
		case StartAnimationId:
			result = TickForwarded(AIFStartAnimation, ATFStartAnimation, init, sender);
			break;
		case LookAtTargetId:
			result = TickForwarded(AIFLookAtTarget, ATFLookAtTarget, init, sender);
			break;
		default:
			Resources.LogError("Tree evaluation error: Invalid ID: " + id, new object[0]);
			result = BehaveResult.Failure;
			break;
		}
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0f;
		return result;
	}

	public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter) {
		activeID = id;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		ResetForward forward = null;
		switch (id) {
		case StopId:
			forward = ARFStop;
			break;
		case StartAnimationId:
			forward = ARFStartAnimation;
			break;
		case LookAtTargetId:
			forward = ARFLookAtTarget;
			break;
		}
		// A registered reset forward replaces the agent's Reset entirely; only without one is
		// sender.ActiveAgent.Reset called.
		if (forward != null) {
			forward(sender);
			activeID = -1;
			return;
		}
		sender.ActiveAgent.Reset(sender);
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0f;
	}

	public override bool SetInitForward(int id, TickForward init) {
		switch (id) {
		case StopId:
			AIFStop = init;
			return true;
		case StartAnimationId:
			AIFStartAnimation = init;
			return true;
		case LookAtTargetId:
			AIFLookAtTarget = init;
			return true;
		default:
			return false;
		}
	}

	public override bool SetTickForward(int id, TickForward tick) {
		switch (id) {
		case StopId:
			ATFStop = tick;
			return true;
		case StartAnimationId:
			ATFStartAnimation = tick;
			return true;
		case LookAtTargetId:
			ATFLookAtTarget = tick;
			return true;
		default:
			return false;
		}
	}

	public override bool SetResetForward(int id, ResetForward reset) {
		switch (id) {
		case StopId:
			ARFStop = reset;
			return true;
		case StartAnimationId:
			ARFStartAnimation = reset;
			return true;
		case LookAtTargetId:
			ARFLookAtTarget = reset;
			return true;
		default:
			return false;
		}
	}

	/// <summary>
	/// Binds the three actions by method name on the target through the base class; a null target
	/// leaves every forward unset.
	/// </summary>
	public override void ReflectForwards(object target) {
		if (target != null) {
			base.ReflectForwards(target, StopId, "StopAction");
			base.ReflectForwards(target, StartAnimationId, "StartAnimationAction");
			base.ReflectForwards(target, LookAtTargetId, "LookAtTargetAction");
		}
	}

	/// <summary>
	/// For example, with idx0 at 0, if Stop succeeds then idx0 becomes 1 and the recursive call
	/// ticks StartAnimation in the same Tick. If that returns Running, Running is passed up and
	/// idx0 stays at 1. After the third success idx0 reaches 3, which resets the tree and returns
	/// Success; any out-of-range idx0 also resets and succeeds.
	/// </summary>
	private BehaveResult Tick0(Tree sender) {
		rst0 = true;
		SetActiveComponent(0);
		BehaveResult result;
		switch (idx0) {
		case 0:
			result = Tick1(sender);
			break;
		case 1:
			result = Tick2(sender);
			break;
		case 2:
			result = Tick3(sender);
			break;
		default:
			Reset0(sender);
			return BehaveResult.Success;
		}
		switch (result) {
		case BehaveResult.Success:
			idx0++;
			if (idx0 >= 3) {
				Reset0(sender);
				return BehaveResult.Success;
			}
			return Tick0(sender);
		case BehaveResult.Failure:
			Reset0(sender);
			return BehaveResult.Failure;
		default:
			return BehaveResult.Running;
		}
	}

	/// <summary>
	/// This returns the sequence to its first child and resets the children before clearing rst0.
	/// </summary>
	private void Reset0(Tree sender) {
		if (!rst0) {
			return;
		}
		idx0 = 0;
		Reset1(sender);
		Reset2(sender);
		Reset3(sender);
		rst0 = false;
	}

	/// <summary>
	/// Recording Stop as the last-ticked action happens after the agent call, so forward delegates
	/// still see the previous value during it.
	/// </summary>
	private BehaveResult Tick1(Tree sender) {
		rst1 = true;
		SetActiveComponent(1);
		BehaveResult result = sender.TickAgent(StopId, init1, sender, string.Empty, 0f);
		sender.LastTickedAction = StopId;
		init1 = result != BehaveResult.Running;
		if (result == BehaveResult.Success || result == BehaveResult.Failure) {
			Reset1(sender);
			return result;
		}
		return BehaveResult.Running;
	}

	private void Reset1(Tree sender) {
		if (!rst1) {
			return;
		}
		init1 = true;
		sender.ResetAgent(StopId, sender, string.Empty, 0f);
		rst1 = false;
	}

	/// <summary>
	/// The reset passes the same "Idle" parameter as the tick, so the agent or reset forward
	/// receives a matching string in both calls.
	/// </summary>
	private BehaveResult Tick2(Tree sender) {
		rst2 = true;
		SetActiveComponent(2);
		BehaveResult result = sender.TickAgent(StartAnimationId, init2, sender, "Idle", 0f);
		sender.LastTickedAction = StartAnimationId;
		init2 = result != BehaveResult.Running;
		if (result == BehaveResult.Success || result == BehaveResult.Failure) {
			Reset2(sender);
			return result;
		}
		return BehaveResult.Running;
	}

	private void Reset2(Tree sender) {
		if (!rst2) {
			return;
		}
		init2 = true;
		sender.ResetAgent(StartAnimationId, sender, "Idle", 0f);
		rst2 = false;
	}

	/// <summary>
	/// As the last step, a Success here makes Tick0 finish the sequence and report Success for the
	/// whole tree.
	/// </summary>
	private BehaveResult Tick3(Tree sender) {
		rst3 = true;
		SetActiveComponent(3);
		BehaveResult result = sender.TickAgent(LookAtTargetId, init3, sender, string.Empty, 0f);
		sender.LastTickedAction = LookAtTargetId;
		init3 = result != BehaveResult.Running;
		if (result == BehaveResult.Success || result == BehaveResult.Failure) {
			Reset3(sender);
			return result;
		}
		return BehaveResult.Running;
	}

	private void Reset3(Tree sender) {
		if (!rst3) {
			return;
		}
		init3 = true;
		sender.ResetAgent(LookAtTargetId, sender, string.Empty, 0f);
		rst3 = false;
	}
}
