/*
 * Runs a fixed behaviour tree as a Tree subclass. Tick stores the agent and data, walks the node
 * methods from Tick0 downward, then clears them; Reset unwinds the same nodes through the matching
 * ResetN methods. Leaf and decorator nodes call back into sender.TickAgent or sender.ResetAgent
 * with an ID and a string or float argument. TickAgent routes that ID to a delegate bound through
 * SetInitForward, SetTickForward, SetResetForward or ReflectForwards, and otherwise to the agent
 * itself. Per-node idxN, rstN and initN fields let a node that returned Running resume at the same
 * child on the next Tick.
 */
using System;

using Behave.Runtime;

public class BTBehaviourLibraryNPCT34 : Tree
{
	/// <summary>
	/// Holds the float argument of the TickAgent or ResetAgent call in progress, so a forward can
	/// read it back through ActiveFloatParameter.
	/// </summary>
	private float activeFloatParameter = 0;
	/// <summary>
	/// Set only between the start and end of Tick or Reset, and null otherwise.
	/// </summary>
	private IAgent activeAgent = default(IAgent);
	private object activeData = default(object);
	private Tree activeReferenceTree = default(Tree);
	/// <summary>
	/// Written from Resources.Time at the start of each Tick.
	/// </summary>
	private float lastTickTime = 0f;
	/// <summary>
	/// Numeric value of whichever of LastTickedAction or LastTickedDecorator was assigned most
	/// recently.
	/// </summary>
	private int lastTicked = 0;
	/// <summary>
	/// tickActive and resetRequest work together: a Reset called while a Tick is running is
	/// recorded here and carried out when that Tick returns.
	/// </summary>
	private bool tickActive = false;
	private bool resetRequest = false;
	/// <summary>
	/// Init flag of the latest TickAgent call; true means the calling node is being entered fresh.
	/// </summary>
	private bool init = false;
	/// <summary>
	/// Delegate slots per ID: the AIF/DIF slot runs on a node's fresh entry, the ATF/DTF slot on
	/// every tick, and the ARF/DRF slot on reset. A null slot makes TickAgent or ResetAgent fall
	/// back to the agent.
	/// </summary>
	private TickForward AIFStop = default(TickForward);
	private TickForward ATFStop = default(TickForward);
	private ResetForward ARFStop = default(ResetForward);
	private TickForward AIFStartAnimation = default(TickForward);
	private TickForward ATFStartAnimation = default(TickForward);
	private ResetForward ARFStartAnimation = default(ResetForward);
	private TickForward AIFWait = default(TickForward);
	private TickForward ATFWait = default(TickForward);
	private ResetForward ARFWait = default(ResetForward);
	private TickForward AIFWalkRandomDir = default(TickForward);
	private TickForward ATFWalkRandomDir = default(TickForward);
	private ResetForward ARFWalkRandomDir = default(ResetForward);
	private TickForward DIFDuration = default(TickForward);
	private TickForward DTFDuration = default(TickForward);
	private ResetForward DRFDuration = default(ResetForward);
	/// <summary>
	/// Index of the node whose Tick method ran last, set by SetActiveComponent; -1 until the first
	/// tick.
	/// </summary>
	private int activeComponent = -1;
	/// <summary>
	/// ID being dispatched by TickAgent or ResetAgent, returned to -1 when either call finishes.
	/// </summary>
	private int activeID = -1;
	private string activeStringParameter = string.Empty;
	/// <summary>
	/// idxN holds the chosen child of a selector or the current step of a sequence. rstN marks that
	/// node N has ticked since its last reset, so ResetN does work only once.
	/// </summary>
	private int idx0 = 0;
	private bool rst0;
	private int idx1 = 0;
	private bool rst1;
	private bool rst2;
	private int idx3 = 0;
	private bool rst3;
	private bool rst4;
	private bool rst5;
	private bool rst6;
	private bool rst7;
	private int idx8 = 0;
	private bool rst8;
	private bool rst9;
	private bool rst10;
	private bool rst11;
	private bool rst12;
	/// <summary>
	/// Set through ActiveContext and returned to Unknown by each completed Reset.
	/// </summary>
	private BLBehaviourLibraryNPC.ContextType activeContext = BLBehaviourLibraryNPC.ContextType.Unknown;
	private BLBehaviourLibraryNPC.ActionType lastTickedAction = BLBehaviourLibraryNPC.ActionType.Unknown;
	private BLBehaviourLibraryNPC.DecoratorType lastTickedDecorator = BLBehaviourLibraryNPC.DecoratorType.Unknown;
	/// <summary>
	/// initN is true when node N's next tick is a fresh entry; it goes false while the node returns
	/// Running and back to true on reset.
	/// </summary>
	private bool init0 = true;
	private bool init2 = true;
	private bool init3 = true;
	private bool init4 = true;
	private bool init5 = true;
	private bool init6 = true;
	private bool init7 = true;
	private bool init9 = true;
	private bool init10 = true;
	private bool init11 = true;
	private bool init12 = true;

	/// <summary>
	/// Core.Init runs before the base Init(agent). When reflectAgent is true, the agent is passed
	/// to ReflectForwards to bind forwards for the five IDs by name.
	/// </summary>
	internal BTBehaviourLibraryNPCT34(IAgent agent, bool reflectAgent)
	{
		Core.Init();
		               Init(agent);
		if (reflectAgent) { ReflectForwards(agent); }
	}

	internal BTBehaviourLibraryNPCT34(IAgent agent) : this(agent, true) {}

	/// <summary>
	/// Runs only Core.Init, so no agent is initialised and no forwards are bound.
	/// </summary>
	internal BTBehaviourLibraryNPCT34() { Core.Init(); }

	public override System.Type LibraryActions {
		get {
			return typeof(BLBehaviourLibraryNPC.ActionType);
		}
	}

	public override int ActiveContext {
		set { activeContext = (BLBehaviourLibraryNPC.ContextType)value; }
	}

	public override float Frequency {
		get { return 3f; }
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
	/// Keeps both the enum value and its int in lastTicked, so the decorator setter overwrites the
	/// same lastTicked field.
	/// </summary>
	public override int LastTickedAction {
		set { lastTickedAction = (BLBehaviourLibraryNPC.ActionType)value; lastTicked = (int)lastTickedAction; }
	}

	public override int LastTickedDecorator {
		set { lastTickedDecorator = (BLBehaviourLibraryNPC.DecoratorType)value; lastTicked = (int)lastTickedDecorator; }
	}

	public override string Name {
		get { return "NPC/SkeletonWander"; }
	}

	public override string ToString() { return Name; }

	public override int ActiveComponent {
		get { return activeComponent; }
	}

	public override Tree ActiveReferenceTree {
		get { return activeReferenceTree; }
	}

	public override byte[] AssetData { get { return null; }	}

	/// <summary>
	/// Plugged always reads true; the setter discards its value.
	/// </summary>
	public override bool Plugged { get { return true; } set {}	}

	/// <summary>
	/// Every call clears activeReferenceTree, and nothing else here assigns it, so
	/// ActiveReferenceTree reads null once a tick has begun.
	/// </summary>
	private void SetActiveComponent(int id)
	{
		activeComponent = id;
		activeReferenceTree = null;
	}

#region "BC_TickCore"

	/// <summary>
	/// The agent and data must be stored before Tick0 so forwards can read them during the walk.
	/// They are cleared before a deferred reset runs, and that reset receives the same agent and
	/// data again.
	/// </summary>
	public override BehaveResult Tick(IAgent agent, Tree sender, object data)
	{
		tickActive = true;
		activeAgent = agent;
		activeData = data;
		lastTickTime = Resources.Time;
		BehaveResult l = Tick0(sender);
		activeData = null;
		activeAgent = null;
		tickActive = false;
		if (resetRequest) { Reset(agent, sender, data); }
		return l;
	}

	public override void Reset(IAgent agent, Tree sender, object data)
	{
		// Inside a tick, only a flag is set, so node state is not torn down partway through the
		// walk; Tick performs the reset after Tick0 returns.
		if (tickActive) { resetRequest = true; return; }
		else {
			resetRequest = false;
			activeAgent = agent;
			activeData = data;
		}
		// Reset0 cascades through every node, and each ResetN returns at once unless its rst flag
		// shows it ticked since the last reset.
		Reset0(sender);
		activeData = null;
		activeAgent = null;
		// lastTicked itself is not cleared here, so it keeps the last numeric value.
		lastTickedAction = BLBehaviourLibraryNPC.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibraryNPC.DecoratorType.Unknown;
		activeContext = BLBehaviourLibraryNPC.ContextType.Unknown;
	}

	/// <summary>
	/// Dispatches one of IDs 10, 11, 12, 13 or 15. Example for ID 10 with init true: if
	/// AIFStartAnimation returns Running, the call returns Running and the tick forward is skipped.
	/// If it returns anything else, that result is dropped and ATFStartAnimation runs in the same
	/// call. If no tick forward is bound, sender.ActiveAgent.Tick decides the result.
	/// </summary>
	public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter)
	{
		BehaveResult l = BehaveResult.Success;
		activeID = id;
		this.init = init;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		int m = id;
		switch (m) {
			case 11: if ((init) && ((object)AIFStop != null) && (AIFStop(sender) == BehaveResult.Running)) { l = BehaveResult.Running; } else if ((object)ATFStop != null) { l = ATFStop(sender); } else { l = sender.ActiveAgent.Tick(sender); }
			break;
			case 10: if ((init) && ((object)AIFStartAnimation != null) && (AIFStartAnimation(sender) == BehaveResult.Running)) { l = BehaveResult.Running; } else if ((object)ATFStartAnimation != null) { l = ATFStartAnimation(sender); } else { l = sender.ActiveAgent.Tick(sender); }
			break;
			case 12: if ((init) && ((object)AIFWait != null) && (AIFWait(sender) == BehaveResult.Running)) { l = BehaveResult.Running; } else if ((object)ATFWait != null) { l = ATFWait(sender); } else { l = sender.ActiveAgent.Tick(sender); }
			break;
			case 13: if ((init) && ((object)AIFWalkRandomDir != null) && (AIFWalkRandomDir(sender) == BehaveResult.Running)) { l = BehaveResult.Running; } else if ((object)ATFWalkRandomDir != null) { l = ATFWalkRandomDir(sender); } else { l = sender.ActiveAgent.Tick(sender); }
			break;
			case 15: if ((init) && ((object)DIFDuration != null) && (DIFDuration(sender) == BehaveResult.Running)) { l = BehaveResult.Running; } else if ((object)DTFDuration != null) { l = DTFDuration(sender); } else { l = sender.ActiveAgent.Tick(sender); }
			break;
			// IDs outside the five handled ones are logged and reported as Failure.
			default: Resources.LogError("Tree evaluation error: Invalid ID: " + id);
			l = BehaveResult.Failure;
			break;
		}
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0;
		return l;
	}

	/// <summary>
	/// A bound reset forward handles the ID and returns early. Otherwise, and for any unknown ID
	/// (which is not logged here), the agent's own Reset runs.
	/// </summary>
	public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter)
	{
		activeID = id;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		int l = id;
		switch (l) {
			case 11: if ((object)ARFStop != null) { ARFStop(sender); activeID = -1; return ; }
			break;
			case 10: if ((object)ARFStartAnimation != null) { ARFStartAnimation(sender); activeID = -1; return ; }
			break;
			case 12: if ((object)ARFWait != null) { ARFWait(sender); activeID = -1; return ; }
			break;
			case 13: if ((object)ARFWalkRandomDir != null) { ARFWalkRandomDir(sender); activeID = -1; return ; }
			break;
			case 15: if ((object)DRFDuration != null) { DRFDuration(sender); activeID = -1; return ; }
			break;
		}
		sender.ActiveAgent.Reset(sender);
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0;
	}

	/// <summary>
	/// Returns false for IDs other than 10–13 and 15. Assigning null empties a slot so TickAgent
	/// falls back to the agent; the tick and reset setters below follow the same rule.
	/// </summary>
	public override bool SetInitForward(int id, TickForward init)
	{
		int l = id;
		switch (l) {
			case 11: AIFStop = init;
			break;
			case 10: AIFStartAnimation = init;
			break;
			case 12: AIFWait = init;
			break;
			case 13: AIFWalkRandomDir = init;
			break;
			case 15: DIFDuration = init;
			break;
			default:
			return false;
		}
		return true;
	}

	public override bool SetTickForward(int id, TickForward tick)
	{
		int l = id;
		switch (l) {
			case 11: ATFStop = tick;
			break;
			case 10: ATFStartAnimation = tick;
			break;
			case 12: ATFWait = tick;
			break;
			case 13: ATFWalkRandomDir = tick;
			break;
			case 15: DTFDuration = tick;
			break;
			default:
			return false;
		}
		return true;
	}

	public override bool SetResetForward(int id, ResetForward reset)
	{
		int l = id;
		switch (l) {
			case 11: ARFStop = reset;
			break;
			case 10: ARFStartAnimation = reset;
			break;
			case 12: ARFWait = reset;
			break;
			case 13: ARFWalkRandomDir = reset;
			break;
			case 15: DRFDuration = reset;
			break;
			default:
			return false;
		}
		return true;
	}

	/// <summary>
	/// Pairs each ID with a name for the base ReflectForwards; a null target binds nothing.
	/// </summary>
	public override void ReflectForwards(object target)
	{
		if (target != null) {
			base.ReflectForwards(target, 11, "StopAction");
			base.ReflectForwards(target, 10, "StartAnimationAction");
			base.ReflectForwards(target, 12, "WaitAction");
			base.ReflectForwards(target, 13, "WalkRandomDirAction");
			base.ReflectForwards(target, 15, "DurationDecorator");
		}
	}
#endregion

#region "BC_IC0"

	/// <summary>
	/// Root priority selector. Only on fresh entry (init0) is the agent asked to pick, with the int
	/// array passed as is: output 1 selects sequence 1, output 2 selects sequence 8, and anything
	/// else fails at once. While the child is Running, init0 stays false, so the same child is
	/// ticked again without asking the agent.
	/// </summary>
	private BehaveResult Tick0(Tree sender)
	{
		rst0 = true;
		SetActiveComponent(0);
		if (init0) {
			switch ((BLBehaviourLibraryNPC.PriorityType)sender.ActiveAgent.SelectTopPriority(sender, new int[] {0, 1, 0, 2})) {
				case BLBehaviourLibraryNPC.PriorityType.PriorityOutput1: idx0 = 1;
				break;
				case BLBehaviourLibraryNPC.PriorityType.PriorityOutput2: idx0 = 8;
				break;
				default: return BehaveResult.Failure;
			}
		}
		BehaveResult l = BehaveResult.Failure;
		switch (idx0) {
			case 1: l = Tick1(sender);
			break;
			case 8: l = Tick8(sender);
			break;
		}
		BehaveResult n = l;
		{
			// Success or Failure resets the whole tree, so the next Tick asks the agent to choose
			// again.
			switch (n) {
				case BehaveResult.Success: Reset0(sender);
				return BehaveResult.Success;
				case BehaveResult.Failure: Reset0(sender);
				return BehaveResult.Failure;
				case BehaveResult.Running:
				init0 = false;
				return BehaveResult.Running;
				default: return BehaveResult.Failure;
			}
		}
	}

	/// <summary>
	/// Resets both children; each one's own rst flag stops work for a child that never ran.
	/// </summary>
	private void Reset0(Tree sender)
	{
		if (!rst0) { return; }
		init0 = true;
		idx0 = 0;
		Reset1(sender);
		Reset8(sender);
		rst0 = false;
	}

#endregion

#region "Seq1"

	/// <summary>
	/// Sequence over nodes 2, 3 and 7. A successful step advances idx1 but returns Running, so the
	/// next step runs on the following Tick. Example: Stop succeeds, idx1 becomes 1 and Running is
	/// returned; later Tick7 succeeds, idx1 reaches 3, the sequence resets and returns Success. Any
	/// Failure resets the sequence to step 0.
	/// </summary>
	private BehaveResult Tick1(Tree sender)
	{
		rst1 = true;
		SetActiveComponent(1);
		BehaveResult l = BehaveResult.Success;
		switch (idx1) {
			case 0: l = Tick2(sender);
			break;
			case 1: l = Tick3(sender);
			break;
			case 2: l = Tick7(sender);
			break;
			default: Reset1(sender);
			return BehaveResult.Success;
		}
		BehaveResult n = l;
		{
			switch (n) {
				case BehaveResult.Success: idx1++;
				if (idx1 >= 3) { Reset1(sender); return BehaveResult.Success; }
				return BehaveResult.Running;
				case BehaveResult.Failure: Reset1(sender);
				return BehaveResult.Failure;
				default: break;
			}
			// Running leaves idx1 unchanged, so the same step is ticked again next time.
			return BehaveResult.Running;
		}
	}

	private void Reset1(Tree sender)
	{
		if (!rst1) { return; }
		idx1 = 0;
		Reset2(sender);
		Reset3(sender);
		Reset7(sender);
		rst1 = false;
	}

#endregion

#region "B4"

	/// <summary>
	/// Leaf for ID 11 with an empty string and 0. init2 tells TickAgent whether this is a fresh
	/// entry; it stays false only while the result is Running.
	/// </summary>
	private BehaveResult Tick2(Tree sender)
	{
		rst2 = true;
		SetActiveComponent(2);
		BehaveResult l = sender.TickAgent(11, init2, sender, string.Empty, 0);
		       sender.LastTickedAction = 11;
		init2 = (l != BehaveResult.Running);
		if (l == BehaveResult.Success) { Reset2(sender); return BehaveResult.Success; }
		if (l == BehaveResult.Failure) { Reset2(sender); return BehaveResult.Failure; }
		return BehaveResult.Running;
	}

	/// <summary>
	/// Calls sender.ResetAgent only if Tick2 ran since the last reset, so repeated resets do not
	/// reach the agent twice.
	/// </summary>
	private void Reset2(Tree sender)
	{
		if (!rst2) { return; }
		init2 = true;
		              sender.ResetAgent(11, sender, string.Empty, 0);
		rst2 = false;
	}

#endregion

#region "Sel3"

	/// <summary>
	/// Selector over three animation leaves. On fresh entry, agent outputs 1, 2 and 3 map to
	/// children 4, 5 and 6, and any other output fails; the array is passed as is.
	/// </summary>
	private BehaveResult Tick3(Tree sender)
	{
		rst3 = true;
		SetActiveComponent(3);
		if (init3) {
			switch ((BLBehaviourLibraryNPC.PriorityType)sender.ActiveAgent.SelectTopPriority(sender, new int[] {0, 1, 2, 3, 4, 16})) {
				case BLBehaviourLibraryNPC.PriorityType.PriorityOutput1: idx3 = 4;
				break;
				case BLBehaviourLibraryNPC.PriorityType.PriorityOutput2: idx3 = 5;
				break;
				case BLBehaviourLibraryNPC.PriorityType.PriorityOutput3: idx3 = 6;
				break;
				default: return BehaveResult.Failure;
			}
		}
		BehaveResult l = BehaveResult.Failure;
		switch (idx3) {
			case 4: l = Tick4(sender);
			break;
			case 5: l = Tick5(sender);
			break;
			case 6: l = Tick6(sender);
			break;
		}
		BehaveResult n = l;
		{
			switch (n) {
				case BehaveResult.Success: Reset3(sender);
				return BehaveResult.Success;
				case BehaveResult.Failure: Reset3(sender);
				return BehaveResult.Failure;
				case BehaveResult.Running:
				init3 = false;
				return BehaveResult.Running;
				default: return BehaveResult.Failure;
			}
		}
	}

	private void Reset3(Tree sender)
	{
		if (!rst3) { return; }
		init3 = true;
		idx3 = 0;
		Reset4(sender);
		Reset5(sender);
		Reset6(sender);
		rst3 = false;
	}

#endregion

#region "Play/SpineAnimation(10) - NPC_Skeleton_001: NPC_Skeleton_001_Skeleton"

	/// <summary>
	/// Passes "idle" as the string argument for ID 10; Tick5 and Tick6 differ only in the string
	/// they pass.
	/// </summary>
	private BehaveResult Tick4(Tree sender)
	{
		rst4 = true;
		SetActiveComponent(4);
		BehaveResult l = sender.TickAgent(10, init4, sender, "idle", 0);
		       sender.LastTickedAction = 10;
		init4 = (l != BehaveResult.Running);
		if (l == BehaveResult.Success) { Reset4(sender); return BehaveResult.Success; }
		if (l == BehaveResult.Failure) { Reset4(sender); return BehaveResult.Failure; }
		return BehaveResult.Running;
	}

	/// <summary>
	/// Reset repeats the tick's string, so a reset forward sees the same argument the tick did.
	/// </summary>
	private void Reset4(Tree sender)
	{
		if (!rst4) { return; }
		init4 = true;
		              sender.ResetAgent(10, sender, "idle", 0);
		rst4 = false;
	}

#endregion

#region "Play/SpineAnimation(10) - NPC_Skeleton_001: NPC_Skeleton_001_Skeleton"

	private BehaveResult Tick5(Tree sender)
	{
		rst5 = true;
		SetActiveComponent(5);
		BehaveResult l = sender.TickAgent(10, init5, sender, "dance", 0);
		       sender.LastTickedAction = 10;
		init5 = (l != BehaveResult.Running);
		if (l == BehaveResult.Success) { Reset5(sender); return BehaveResult.Success; }
		if (l == BehaveResult.Failure) { Reset5(sender); return BehaveResult.Failure; }
		return BehaveResult.Running;
	}

	private void Reset5(Tree sender)
	{
		if (!rst5) { return; }
		init5 = true;
		              sender.ResetAgent(10, sender, "dance", 0);
		rst5 = false;
	}

#endregion

#region "Play/SpineAnimation(10) - NPC_Skeleton_001: NPC_Skeleton_001_Skeleton"

	private BehaveResult Tick6(Tree sender)
	{
		rst6 = true;
		SetActiveComponent(6);
		BehaveResult l = sender.TickAgent(10, init6, sender, "waitingforbattle", 0);
		       sender.LastTickedAction = 10;
		init6 = (l != BehaveResult.Running);
		if (l == BehaveResult.Success) { Reset6(sender); return BehaveResult.Success; }
		if (l == BehaveResult.Failure) { Reset6(sender); return BehaveResult.Failure; }
		return BehaveResult.Running;
	}

	private void Reset6(Tree sender)
	{
		if (!rst6) { return; }
		init6 = true;
		              sender.ResetAgent(10, sender, "waitingforbattle", 0);
		rst6 = false;
	}

#endregion

#region "Subtree/Wait(12)"

	/// <summary>
	/// ID 12 receives 2 as its float argument, which a forward or the agent reads through
	/// ActiveFloatParameter.
	/// </summary>
	private BehaveResult Tick7(Tree sender)
	{
		rst7 = true;
		SetActiveComponent(7);
		BehaveResult l = sender.TickAgent(12, init7, sender, string.Empty, 2);
		       sender.LastTickedAction = 12;
		init7 = (l != BehaveResult.Running);
		if (l == BehaveResult.Success) { Reset7(sender); return BehaveResult.Success; }
		if (l == BehaveResult.Failure) { Reset7(sender); return BehaveResult.Failure; }
		return BehaveResult.Running;
	}

	private void Reset7(Tree sender)
	{
		if (!rst7) { return; }
		init7 = true;
		              sender.ResetAgent(12, sender, string.Empty, 2);
		rst7 = false;
	}

#endregion

#region "Seq8"

	/// <summary>
	/// Same stepping rules as Tick1, over nodes 9, 10 and 12.
	/// </summary>
	private BehaveResult Tick8(Tree sender)
	{
		rst8 = true;
		SetActiveComponent(8);
		BehaveResult l = BehaveResult.Success;
		switch (idx8) {
			case 0: l = Tick9(sender);
			break;
			case 1: l = Tick10(sender);
			break;
			case 2: l = Tick12(sender);
			break;
			default: Reset8(sender);
			return BehaveResult.Success;
		}
		BehaveResult n = l;
		{
			switch (n) {
				case BehaveResult.Success: idx8++;
				if (idx8 >= 3) { Reset8(sender); return BehaveResult.Success; }
				return BehaveResult.Running;
				case BehaveResult.Failure: Reset8(sender);
				return BehaveResult.Failure;
				default: break;
			}
			return BehaveResult.Running;
		}
	}

	private void Reset8(Tree sender)
	{
		if (!rst8) { return; }
		idx8 = 0;
		Reset9(sender);
		Reset10(sender);
		Reset12(sender);
		rst8 = false;
	}

#endregion

#region "Play/SpineAnimation(10) - NPC_Skeleton_001: NPC_Skeleton_001_Skeleton"

	/// <summary>
	/// Leaf for ID 10 with "run" as its string argument.
	/// </summary>
	private BehaveResult Tick9(Tree sender)
	{
		rst9 = true;
		SetActiveComponent(9);
		BehaveResult l = sender.TickAgent(10, init9, sender, "run", 0);
		       sender.LastTickedAction = 10;
		init9 = (l != BehaveResult.Running);
		if (l == BehaveResult.Success) { Reset9(sender); return BehaveResult.Success; }
		if (l == BehaveResult.Failure) { Reset9(sender); return BehaveResult.Failure; }
		return BehaveResult.Running;
	}

	private void Reset9(Tree sender)
	{
		if (!rst9) { return; }
		init9 = true;
		              sender.ResetAgent(10, sender, "run", 0);
		rst9 = false;
	}

#endregion

#region "R14"

	/// <summary>
	/// Decorator ID 15 with float 1.5 wrapping Tick11. On decorator Success, the child's result is
	/// returned, and a Running child keeps the node Running. Decorator Failure resets the node but
	/// returns Success, so sequence 8 moves on. While the decorator runs, the child still ticks,
	/// and a child that finishes is reset so it starts afresh. Example: decorator Running and child
	/// Success leads to Reset11, init11 true, and Running returned.
	/// </summary>
	private BehaveResult Tick10(Tree sender)
	{
		rst10 = true;
		SetActiveComponent(10);
		BehaveResult l = sender.TickAgent(15, init10, sender, string.Empty, 1.5f);
		       sender.LastTickedDecorator = 15;
		switch (l) {
			case BehaveResult.Success: switch (Tick11(sender)) {
					case BehaveResult.Success: Reset10(sender);
					return BehaveResult.Success;
					case BehaveResult.Failure: Reset10(sender);
					return BehaveResult.Failure;
					default: init10 = false;
					return BehaveResult.Running;
				}
			case BehaveResult.Failure: Reset10(sender);
			return BehaveResult.Success;
			default: switch (Tick11(sender)) {
					case BehaveResult.Success:
					case BehaveResult.Failure: Reset11(sender);
					break;
				}
				init10 = false;
				return BehaveResult.Running;
		}
	}

	/// <summary>
	/// Resets the decorator through ResetAgent with the same 1.5, then its child.
	/// </summary>
	private void Reset10(Tree sender)
	{
		if (!rst10) { return; }
		init10 = true;
		              sender.ResetAgent(15, sender, string.Empty, 1.5f);
		Reset11(sender);
		rst10 = false;
	}

#endregion

#region "Play/MotionPrimitives(13) - NPC_Skeleton_001"

	/// <summary>
	/// Leaf for ID 13 with 0.5 as its float argument, ticked only from inside Tick10.
	/// </summary>
	private BehaveResult Tick11(Tree sender)
	{
		rst11 = true;
		SetActiveComponent(11);
		BehaveResult l = sender.TickAgent(13, init11, sender, string.Empty, 0.5f);
		       sender.LastTickedAction = 13;
		init11 = (l != BehaveResult.Running);
		if (l == BehaveResult.Success) { Reset11(sender); return BehaveResult.Success; }
		if (l == BehaveResult.Failure) { Reset11(sender); return BehaveResult.Failure; }
		return BehaveResult.Running;
	}

	private void Reset11(Tree sender)
	{
		if (!rst11) { return; }
		init11 = true;
		              sender.ResetAgent(13, sender, string.Empty, 0.5f);
		rst11 = false;
	}

#endregion

#region "Subtree/Stop(11)"

	/// <summary>
	/// Also ticks ID 11 like Tick2, but with its own init12 and rst12 fields, so the two uses never
	/// share entry or reset state.
	/// </summary>
	private BehaveResult Tick12(Tree sender)
	{
		rst12 = true;
		SetActiveComponent(12);
		BehaveResult l = sender.TickAgent(11, init12, sender, string.Empty, 0);
		       sender.LastTickedAction = 11;
		init12 = (l != BehaveResult.Running);
		if (l == BehaveResult.Success) { Reset12(sender); return BehaveResult.Success; }
		if (l == BehaveResult.Failure) { Reset12(sender); return BehaveResult.Failure; }
		return BehaveResult.Running;
	}

	private void Reset12(Tree sender)
	{
		if (!rst12) { return; }
		init12 = true;
		              sender.ResetAgent(11, sender, string.Empty, 0);
		rst12 = false;
	}

#endregion
}
