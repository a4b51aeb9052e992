/*
 * Defines two behaviour trees for the Behave runtime, each running a two-step sequence: action 20
 * with string "run", then a second action (9 with float 1.0 in the first tree, 18 with float 15.0
 * in the second). An outside Tick call stores the agent and data and walks the sequence through
 * Tick0, Tick1 and Tick2. Each step calls TickAgent on the sender tree, which dispatches by action
 * ID to a bound forward delegate or falls back to the sender's active agent. Forwards are bound
 * per ID through SetInitForward, SetTickForward, SetResetForward or ReflectForwards. A Reset that
 * arrives during a tick waits until that tick ends, and per-node rst flags keep a node from
 * resetting twice without being ticked in between.
 */
using System;
using Behave.Runtime;
/// <summary>
/// Root node is a sequence of action 20 then action 9; its progress lives in instance fields, so an
/// instance carries one sequence position from tick to tick.
/// </summary>
public class BTBehaviourLibraryPetsT68 : Behave.Runtime.Tree {
	#region Private Fields
	private float activeFloatParameter;
	private Behave.Runtime.IAgent activeAgent;
	private object activeData;
	private Behave.Runtime.Tree activeReferenceTree;
	private float lastTickTime;
	/// <summary>
	/// Written by both the LastTickedAction and LastTickedDecorator setters, so it holds whichever
	/// ID was assigned last.
	/// </summary>
	private int lastTicked;
	/// <summary>
	/// tickActive is true only while Tick runs; Reset checks it and sets resetRequest instead of
	/// resetting in the middle of a tick.
	/// </summary>
	private bool tickActive;
	private bool resetRequest;
	private bool init;
	/// <summary>
	/// For each action, AIF runs on the first tick of a run, ATF replaces the agent's Tick, and ARF
	/// replaces the agent's Reset; a null field means the agent's own method is used.
	/// </summary>
	private Behave.Runtime.TickForward AIFStartAnimation;
	private Behave.Runtime.TickForward ATFStartAnimation;
	private Behave.Runtime.ResetForward  ARFStartAnimation;
	private Behave.Runtime.TickForward AIFEvadeTarget;
	private Behave.Runtime.TickForward ATFEvadeTarget;
	private Behave.Runtime.ResetForward  ARFEvadeTarget;
	#endregion
	#region Constructors
	int activeComponent = -1;
	int activeID = -1;
	string activeStringParameter = string.Empty;
	BLBehaviourLibraryPets.ContextType activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
	BLBehaviourLibraryPets.ActionType lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
	BLBehaviourLibraryPets.DecoratorType lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
	/// <summary>
	/// True when the matching action should get its init forward on its next tick; false while that
	/// action keeps returning Running.
	/// </summary>
	bool init1 = true;
	bool init2 = true;
		/// <summary>
		/// Fields are set again here before Init; with reflectAgent true, forwards are bound from
		/// the agent, and with false they must be bound later through the SetXForward methods.
		/// </summary>
		internal BTBehaviourLibraryPetsT68(Behave.Runtime.IAgent agent, bool reflectAgent) {
		activeComponent = -1;
		activeID = -1;
		activeStringParameter = string.Empty;
		activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
		lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
		init1 = true;
		init2 = true;
		Behave.Runtime.Core.Init();
		if (resetRequest) {
		}
		Init (agent);
		if (reflectAgent) {
			ReflectForwards(agent);
		}
	}
	/// <summary>
	/// Overload that always reflects forwards from the agent.
	/// </summary>
	internal BTBehaviourLibraryPetsT68(Behave.Runtime.IAgent agent):this(agent, true) {
	}
	#endregion
	#region Methods
	/// <summary>
	/// Only initializes the runtime core; it neither calls Init with an agent nor binds any
	/// forwards.
	/// </summary>
	internal BTBehaviourLibraryPetsT68() {
		Behave.Runtime.Core.Init();
	}
	#endregion
	#region Properties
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
			return 3.0f;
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
	/// Setter only; the value is also copied into lastTicked as an int.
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
			return "SPIDER/SpiderEvadeEnemy";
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
	/// Always reports true; assigned values are ignored.
	/// </summary>
	public override bool Plugged {
		get {
			return true;
		}
		set {
		}
	}
	#endregion
	#region Node Interface
	/// <summary>
	/// Records the executing node for ActiveComponent; the switch has only a default branch, so
	/// every ID clears activeReferenceTree, since no node here refers to another tree.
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
	/// Agent and data are visible through ActiveAgent and ActiveData only while Tick0 runs and are
	/// cleared afterwards. A Reset that arrived during the tick was only flagged, so it is carried
	/// out here once tickActive is false, after the result is computed and before it is returned.
	/// </summary>
	public override Behave.Runtime.BehaveResult Tick (Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
		tickActive = true;
		activeAgent = agent;
		activeData = data;
		lastTickTime = Behave.Runtime.Resources.Time;
		Behave.Runtime.BehaveResult result = Tick0(sender);
		activeData = null;
		activeAgent = null;
		tickActive = false;
		if (resetRequest) {
			Reset(agent, sender, data);
		}
		return result;
	}
	/// <summary>
	/// During a tick this only sets resetRequest and returns, leaving node state untouched until
	/// Tick finishes. Otherwise it resets the root, which reaches both actions, and then clears the
	/// last-ticked and context values.
	/// </summary>
	public override void Reset (Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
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
	/// With init true, a bound init forward runs first and a Failure from it ends the call. Any
	/// other result falls through to the tick forward in the same call, or to the sender's active
	/// agent when none is bound. Example: on the first tick of action 20, with AIF returning
	/// Success, the call returns whatever ATF returns. Unknown IDs log an error and fail. The
	/// active ID and parameters are readable by the callees only during this call.
	/// </summary>
	public override Behave.Runtime.BehaveResult TickAgent (int id, bool init, Behave.Runtime.Tree sender, string stringParameter, float floatParameter) {
		Behave.Runtime.BehaveResult result = Behave.Runtime.BehaveResult.Success;
		activeID = id;
		this.init = init;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		switch (id) {
		case 20:
			if(init && AIFStartAnimation != null && AIFStartAnimation((Behave.Runtime.Tree)sender) == Behave.Runtime.BehaveResult.Failure) {
				result = Behave.Runtime.BehaveResult.Failure;
			}
			else if(ATFStartAnimation != null) {
				result = ATFStartAnimation((Behave.Runtime.Tree)sender);
			}
			else {
				result = sender.ActiveAgent.Tick((Behave.Runtime.Tree)sender);
			}
			break;
		case 9:
			if(init && AIFEvadeTarget != null && AIFEvadeTarget((Behave.Runtime.Tree)sender) == Behave.Runtime.BehaveResult.Failure) {
				result = Behave.Runtime.BehaveResult.Failure;
			}
			else if(ATFEvadeTarget != null) {
				result = ATFEvadeTarget((Behave.Runtime.Tree)sender);
			}
			else {
				result = sender.ActiveAgent.Tick((Behave.Runtime.Tree)sender);
			}
			break;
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
	/// A bound reset forward takes the place of the agent's Reset for that ID and returns early.
	/// IDs without one, unknown IDs included, reach sender.ActiveAgent.Reset.
	/// </summary>
	public override void ResetAgent (int id, Behave.Runtime.Tree sender, string stringParameter, float floatParameter) {
		activeID = id;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		switch (id) {
		case 20:
			if(ARFStartAnimation != null) {
				ARFStartAnimation((Behave.Runtime.Tree)sender);
				activeID = -1;
				return;
			}
			break;
		case 9:
			if(ARFEvadeTarget != null) {
				ARFEvadeTarget((Behave.Runtime.Tree)sender);
				activeID = -1;
				return;
			}
			break;
		}
		sender.ActiveAgent.Reset((Behave.Runtime.Tree)sender);
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0.0f;
		
	}
	/// <summary>
	/// Binds the init forward for action 20 or 9, or clears it when given null; any other ID
	/// changes nothing and returns false.
	/// </summary>
	public override bool SetInitForward (int id, Behave.Runtime.TickForward init) {
		switch(id) {
		case 20:
			AIFStartAnimation = init;
			break;
		case 9:
			AIFEvadeTarget = init;
			break;
		default:
			return false;
		}
		return true;
	}
	/// <summary>
	/// Same rule as SetInitForward, applied to the tick forwards.
	/// </summary>
	public override bool SetTickForward (int id, Behave.Runtime.TickForward tick) {
		switch(id) {
		case 20:
			ATFStartAnimation = tick;
			break;
		case 9:
			ATFEvadeTarget = tick;
			break;
		default:
			return false;
		}
		return true;
	}
	/// <summary>
	/// Same rule again, for the reset forwards that ResetAgent consults.
	/// </summary>
	public override bool SetResetForward (int id, Behave.Runtime.ResetForward reset) {
		switch(id) {
		case 20:
			ARFStartAnimation = reset;
			break;
		case 9:
			ARFEvadeTarget = reset;
			break;
		default:
			return false;
		}
		return true;
	}
	/// <summary>
	/// Pairs each action ID this tree uses with a name and passes both to the base-class overload;
	/// a null target binds nothing.
	/// </summary>
	public override void ReflectForwards (object target) {
		if(target == null)
			return;
		ReflectForwards(target, 20, "StartAnimationAction");
		ReflectForwards(target, 9, "EvadeTargetAction");
	}
	#endregion
	#region Node Implementations
	/// <summary>
	/// idx0 is the index of the sequence child to tick next and is kept between ticks while a child
	/// is Running; rst0 marks that the root was ticked since its last reset.
	/// </summary>
	int idx0 = 0;
	bool rst0 = false;
	/// <summary>
	/// When the first child succeeds, idx0 becomes 1 and Tick0 recurses, so the second child runs
	/// in the same tick. Trace: action 20 returns Success and action 9 returns Running, so the tick
	/// yields Running with idx0 = 1. The next tick goes straight to action 9; its Success makes
	/// idx0 = 2, which resets the root to idx0 = 0 and returns Success. A Failure resets the whole
	/// sequence, so the next run restarts at action 20.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick0 (Behave.Runtime.Tree sender) {
		rst0 = true;
		SetActiveComponent(0);
		Behave.Runtime.BehaveResult result;
		switch(idx0) {
		case 0:
			result = Tick1(sender);
			break;
		case 1:
			result = Tick2(sender);
			break;
		// An index out of range resets the sequence and reports Success rather than Failure.
		default:
			Reset0(sender);
			return Behave.Runtime.BehaveResult.Success;
		}
		switch(result) {
		case Behave.Runtime.BehaveResult.Success:
			++idx0;
			if(idx0 >= 2) {
				Reset0(sender);
				return Behave.Runtime.BehaveResult.Success;
			}
			else if(idx0==1) {
				return Tick0(sender);
			}
			return Behave.Runtime.BehaveResult.Running;
		case Behave.Runtime.BehaveResult.Failure:
			Reset0(sender);
			return Behave.Runtime.BehaveResult.Failure;
		// Running keeps idx0, so the same child resumes on the next tick.
		default:
			return Behave.Runtime.BehaveResult.Running;
		}
	}
	/// <summary>
	/// Both children are reset even if only the first was ticked; each child's own rst flag skips
	/// the one with nothing to reset.
	/// </summary>
	private void Reset0 (Behave.Runtime.Tree sender) {
		if(!rst0)
			return; // Already reset, prevent children from resetting more than once
		idx0 = 0;
		Reset1(sender);
		Reset2(sender);
		rst0 = false;
	}
	bool rst1;
	/// <summary>
	/// Passing init1 means the init forward runs only on the first tick of a run: a Running result
	/// sets init1 to false, and Reset1 sets it back to true. A Success or Failure resets this node,
	/// so ResetAgent for action 20 is called every time the action completes, not only on abort.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick1 (Behave.Runtime.Tree sender) {
		rst1 = true;
		SetActiveComponent(1);
		Behave.Runtime.BehaveResult result;
		{
			result = sender.TickAgent(20, init1, sender, "run", 0.0f);
			// Recorded after the action has run, and on the sender tree rather than on this
			// instance.
			sender.LastTickedAction = (int)20;
			init1 = result != Behave.Runtime.BehaveResult.Running;
		}
		if(result == Behave.Runtime.BehaveResult.Success) {
			Reset1(sender);
			return Behave.Runtime.BehaveResult.Success;
		}
		else if(result == Behave.Runtime.BehaveResult.Failure) {
			Reset1(sender);
			return Behave.Runtime.BehaveResult.Failure;
		}
		return Behave.Runtime.BehaveResult.Running;
	}
	/// <summary>
	/// Skipped unless Tick1 ran since the last reset, so ResetAgent for action 20 is called at most
	/// once between ticks.
	/// </summary>
	private void Reset1 (Behave.Runtime.Tree sender) {
		if(!rst1)
			return; // Already reset, prevent children from resetting more than once
		init1 = true;
		sender.ResetAgent(20, sender, "run", 0.0f);
		rst1 = false;
	}
	bool rst2;
	/// <summary>
	/// Same pattern as Tick1, for action 9 with an empty string and float 1.0.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick2 (Behave.Runtime.Tree sender) {
		rst2 = true;
		SetActiveComponent(2);
		Behave.Runtime.BehaveResult result;
		{
			result = sender.TickAgent(9, init2, sender, string.Empty, 1.0f);
			sender.LastTickedAction = (int)9;
			init2 = result != Behave.Runtime.BehaveResult.Running;
		}
		if(result == Behave.Runtime.BehaveResult.Success) {
			Reset2(sender);
			return Behave.Runtime.BehaveResult.Success;
		}
		else if(result == Behave.Runtime.BehaveResult.Failure) {
			Reset2(sender);
			return Behave.Runtime.BehaveResult.Failure;
		}
		return Behave.Runtime.BehaveResult.Running;
	}
	/// <summary>
	/// Mirrors Reset1 for action 9, using the same parameters Tick2 passes.
	/// </summary>
	private void Reset2 (Behave.Runtime.Tree sender) {
		if(!rst2)
			return; // Already reset, prevent children from resetting more than once
		init2 = true;
		sender.ResetAgent(9, sender, string.Empty, 1.0f);
		rst2 = false;
	}
	#endregion
}
/// <summary>
/// Same layout and runtime handling as the tree above, but the second step of the sequence is
/// action 18 with float 15.0 instead of action 9.
/// </summary>
public class BTBehaviourLibraryPetsT69 : Behave.Runtime.Tree {
	#region Private Fields
	private float activeFloatParameter;
	private Behave.Runtime.IAgent activeAgent;
	private object activeData;
	private Behave.Runtime.Tree activeReferenceTree;
	private float lastTickTime;
	private int lastTicked;
	private bool tickActive;
	/// <summary>
	/// Set by Reset when it is called mid-tick; Tick checks it after Tick0 and resets then.
	/// </summary>
	private bool resetRequest;
	private bool init;
	private Behave.Runtime.TickForward AIFStartAnimation;
	private Behave.Runtime.TickForward ATFStartAnimation;
	private Behave.Runtime.ResetForward  ARFStartAnimation;
	/// <summary>
	/// Forwards for action 18; when they are null, TickAgent and ResetAgent use the agent's own
	/// Tick and Reset.
	/// </summary>
	private Behave.Runtime.TickForward AIFSeekPlayer;
	private Behave.Runtime.TickForward ATFSeekPlayer;
	private Behave.Runtime.ResetForward  ARFSeekPlayer;
	#endregion
	#region Constructors
	int activeComponent = -1;
	int activeID = -1;
	string activeStringParameter = string.Empty;
	BLBehaviourLibraryPets.ContextType activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
	BLBehaviourLibraryPets.ActionType lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
	BLBehaviourLibraryPets.DecoratorType lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
	/// <summary>
	/// Same first-tick rule as in the tree above: false only while the matching action is still
	/// Running.
	/// </summary>
	bool init1 = true;
	bool init2 = true;
		/// <summary>
		/// Binds forwards from the agent only when reflectAgent is true; otherwise the SetXForward
		/// methods must be used.
		/// </summary>
		internal BTBehaviourLibraryPetsT69(Behave.Runtime.IAgent agent, bool reflectAgent) {
		activeComponent = -1;
		activeID = -1;
		activeStringParameter = string.Empty;
		activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
		lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
		init1 = true;
		init2 = true;
		Behave.Runtime.Core.Init();
		if (resetRequest) {
		}
		Init (agent);
		if (reflectAgent) {
			ReflectForwards(agent);
		}
	}
	internal BTBehaviourLibraryPetsT69(Behave.Runtime.IAgent agent):this(agent, true) {
	}
	#endregion
	#region Methods
	/// <summary>
	/// Leaves the tree without an agent and with no forwards bound.
	/// </summary>
	internal BTBehaviourLibraryPetsT69() {
		Behave.Runtime.Core.Init();
	}
	#endregion
	#region Properties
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
			return 3.0f;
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
	public override int LastTickedAction {
		set {
			lastTickedAction = (BLBehaviourLibraryPets.ActionType)value;
			lastTicked = (int)lastTickedAction;
		}
	}
	/// <summary>
	/// Writes the same lastTicked field as LastTickedAction, so the later of the two setters wins.
	/// </summary>
	public override int LastTickedDecorator {
		set {
			lastTickedDecorator = (BLBehaviourLibraryPets.DecoratorType)value;
			lastTicked = (int)lastTickedDecorator;
		}
	}
	public override string Name {
		get {
			return "SPIDER/SpiderFollowPlayer";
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
	public override bool Plugged {
		get {
			return true;
		}
		set {
		}
	}
	#endregion
	#region Node Interface
	/// <summary>
	/// Every ID clears activeReferenceTree, because the switch has no case other than default.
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
	/// The agent and data are held only for this call, and a Reset deferred during the tick runs
	/// before the result is returned.
	/// </summary>
	public override Behave.Runtime.BehaveResult Tick (Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
		tickActive = true;
		activeAgent = agent;
		activeData = data;
		lastTickTime = Behave.Runtime.Resources.Time;
		Behave.Runtime.BehaveResult result = Tick0(sender);
		activeData = null;
		activeAgent = null;
		tickActive = false;
		if (resetRequest) {
			Reset(agent, sender, data);
		}
		return result;
	}
	/// <summary>
	/// A Reset made while tickActive is set only records the request; the sequence keeps its
	/// position until Tick finishes.
	/// </summary>
	public override void Reset (Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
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
	/// Dispatch rule matches the tree above: an init forward's Failure ends the call, otherwise the
	/// tick forward or the sender's active agent produces the result; unknown IDs log and fail.
	/// </summary>
	public override Behave.Runtime.BehaveResult TickAgent (int id, bool init, Behave.Runtime.Tree sender, string stringParameter, float floatParameter) {
		Behave.Runtime.BehaveResult result = Behave.Runtime.BehaveResult.Success;
		activeID = id;
		this.init = init;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		switch (id) {
		case 20:
			if(init && AIFStartAnimation != null && AIFStartAnimation((Behave.Runtime.Tree)sender) == Behave.Runtime.BehaveResult.Failure) {
				result = Behave.Runtime.BehaveResult.Failure;
			}
			else if(ATFStartAnimation != null) {
				result = ATFStartAnimation((Behave.Runtime.Tree)sender);
			}
			else {
				result = sender.ActiveAgent.Tick((Behave.Runtime.Tree)sender);
			}
			break;
		// Action 18 gets its float 15.0 through ActiveFloatParameter while this call runs.
		case 18:
			if(init && AIFSeekPlayer != null && AIFSeekPlayer((Behave.Runtime.Tree)sender) == Behave.Runtime.BehaveResult.Failure) {
				result = Behave.Runtime.BehaveResult.Failure;
			}
			else if(ATFSeekPlayer != null) {
				result = ATFSeekPlayer((Behave.Runtime.Tree)sender);
			}
			else {
				result = sender.ActiveAgent.Tick((Behave.Runtime.Tree)sender);
			}
			break;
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
	/// Without a reset forward for the ID, the sender's active agent is reset instead.
	/// </summary>
	public override void ResetAgent (int id, Behave.Runtime.Tree sender, string stringParameter, float floatParameter) {
		activeID = id;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		switch (id) {
		case 20:
			if(ARFStartAnimation != null) {
				ARFStartAnimation((Behave.Runtime.Tree)sender);
				activeID = -1;
				return;
			}
			break;
		case 18:
			if(ARFSeekPlayer != null) {
				ARFSeekPlayer((Behave.Runtime.Tree)sender);
				activeID = -1;
				return;
			}
			break;
		}
		sender.ActiveAgent.Reset((Behave.Runtime.Tree)sender);
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0.0f;
		
	}
	/// <summary>
	/// Accepts only IDs 20 and 18; any other ID returns false and stores nothing.
	/// </summary>
	public override bool SetInitForward (int id, Behave.Runtime.TickForward init) {
		switch(id) {
		case 20:
			AIFStartAnimation = init;
			break;
		case 18:
			AIFSeekPlayer = init;
			break;
		default:
			return false;
		}
		return true;
	}
	public override bool SetTickForward (int id, Behave.Runtime.TickForward tick) {
		switch(id) {
		case 20:
			ATFStartAnimation = tick;
			break;
		case 18:
			ATFSeekPlayer = tick;
			break;
		default:
			return false;
		}
		return true;
	}
	public override bool SetResetForward (int id, Behave.Runtime.ResetForward reset) {
		switch(id) {
		case 20:
			ARFStartAnimation = reset;
			break;
		case 18:
			ARFSeekPlayer = reset;
			break;
		default:
			return false;
		}
		return true;
	}
	/// <summary>
	/// Binds by name for action 20 and action 18; a null target leaves all forwards as they are.
	/// </summary>
	public override void ReflectForwards (object target) {
		if(target == null)
			return;
		ReflectForwards(target, 20, "StartAnimationAction");
		ReflectForwards(target, 18, "SeekPlayerAction");
	}
	#endregion
	#region Node Implementations
	/// <summary>
	/// Index of the next child and a flag telling Reset0 whether there is anything to reset.
	/// </summary>
	int idx0 = 0;
	bool rst0 = false;
	/// <summary>
	/// Sequence over action 20 then action 18, resumed at idx0 while a child is Running.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick0 (Behave.Runtime.Tree sender) {
		rst0 = true;
		SetActiveComponent(0);
		Behave.Runtime.BehaveResult result;
		switch(idx0) {
		case 0:
			result = Tick1(sender);
			break;
		case 1:
			result = Tick2(sender);
			break;
		default:
			Reset0(sender);
			return Behave.Runtime.BehaveResult.Success;
		}
		switch(result) {
		case Behave.Runtime.BehaveResult.Success:
			++idx0;
			if(idx0 >= 2) {
				Reset0(sender);
				return Behave.Runtime.BehaveResult.Success;
			}
			else if(idx0==1) {
				return Tick0(sender);
			}
			return Behave.Runtime.BehaveResult.Running;
		// A failure of either action resets the whole sequence, so the next run restarts at action
		// 20.
		case Behave.Runtime.BehaveResult.Failure:
			Reset0(sender);
			return Behave.Runtime.BehaveResult.Failure;
		default:
			return Behave.Runtime.BehaveResult.Running;
		}
	}
	/// <summary>
	/// Returns at once if the root was not ticked since its last reset, which avoids resetting the
	/// actions twice.
	/// </summary>
	private void Reset0 (Behave.Runtime.Tree sender) {
		if(!rst0)
			return; // Already reset, prevent children from resetting more than once
		idx0 = 0;
		Reset1(sender);
		Reset2(sender);
		rst0 = false;
	}
	bool rst1;
	/// <summary>
	/// Like Tick1 in the tree above: a Running result clears init1, and Success or Failure resets
	/// the node and the agent's action 20.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick1 (Behave.Runtime.Tree sender) {
		rst1 = true;
		SetActiveComponent(1);
		Behave.Runtime.BehaveResult result;
		{
			result = sender.TickAgent(20, init1, sender, "run", 0.0f);
			sender.LastTickedAction = (int)20;
			init1 = result != Behave.Runtime.BehaveResult.Running;
		}
		if(result == Behave.Runtime.BehaveResult.Success) {
			Reset1(sender);
			return Behave.Runtime.BehaveResult.Success;
		}
		else if(result == Behave.Runtime.BehaveResult.Failure) {
			Reset1(sender);
			return Behave.Runtime.BehaveResult.Failure;
		}
		return Behave.Runtime.BehaveResult.Running;
	}
	private void Reset1 (Behave.Runtime.Tree sender) {
		if(!rst1)
			return; // Already reset, prevent children from resetting more than once
		init1 = true;
		sender.ResetAgent(20, sender, "run", 0.0f);
		rst1 = false;
	}
	bool rst2;
	/// <summary>
	/// Runs action 18 with an empty string and float 15.0; init2 follows the same first-tick rule
	/// as init1.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick2 (Behave.Runtime.Tree sender) {
		rst2 = true;
		SetActiveComponent(2);
		Behave.Runtime.BehaveResult result;
		{
			result = sender.TickAgent(18, init2, sender, string.Empty, 15.0f);
			sender.LastTickedAction = (int)18;
			init2 = result != Behave.Runtime.BehaveResult.Running;
		}
		if(result == Behave.Runtime.BehaveResult.Success) {
			Reset2(sender);
			return Behave.Runtime.BehaveResult.Success;
		}
		else if(result == Behave.Runtime.BehaveResult.Failure) {
			Reset2(sender);
			return Behave.Runtime.BehaveResult.Failure;
		}
		return Behave.Runtime.BehaveResult.Running;
	}
	/// <summary>
	/// Uses the same parameters as Tick2 so the agent's reset sees the values the action was ticked
	/// with.
	/// </summary>
	private void Reset2 (Behave.Runtime.Tree sender) {
		if(!rst2)
			return; // Already reset, prevent children from resetting more than once
		init2 = true;
		sender.ResetAgent(18, sender, string.Empty, 15.0f);
		rst2 = false;
	}
	#endregion
}
