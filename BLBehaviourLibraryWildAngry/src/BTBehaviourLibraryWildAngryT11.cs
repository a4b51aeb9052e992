/*
 * Runs one agent's behaviour tree through paired TickN and ResetN methods, one pair per node. The
 * node types are sequences that step an index, decorators that ask TickAgent before ticking their
 * child, and leaves that tick their own nested subtree instances. Tick enters at Tick0, and each
 * node returns Success, Failure or Running to its parent; a sequence moves on by at most one child
 * per call, so finishing the tree takes several ticks. Decorator ids reach TickAgent and
 * ResetAgent, which call delegates set through the Set*Forward methods or ReflectForwards, and
 * otherwise fall back to the agent's own Tick and Reset. The rstN flags mark nodes ticked since
 * their last reset so ResetN skips untouched branches, and a Reset arriving during a tick is held
 * until the tick unwinds.
 */
using Behave.Runtime;

/// <summary>
/// Shape by node number: 0 is a sequence of 1 (decorator 17 over sequence 2) and 16; 2 is a
/// sequence of 3 (decorator 20 over sequence 4) and 15; 4 is a sequence of 5, 7 and 9 (decorators
/// 25, 25 and 22 over 6, 8 and 10); 10 is a sequence of 11 and 13 (decorators 18 and 21 over 12 and
/// 14). Nodes 6, 8, 12, 14, 15 and 16 tick nested subtrees.
/// </summary>
public class BTBehaviourLibraryWildAngryT11 : Behave.Runtime.Tree {
/// <summary>
/// Number of the node most recently entered by a TickN method, read through ActiveComponent; -1
/// until the first tick, and Reset leaves it as it is.
/// </summary>
private int activeComponent = -1;
/// <summary>
/// Id being dispatched by TickAgent or ResetAgent; every path through those methods sets it back to
/// -1 before returning.
/// </summary>
private int activeID = -1;
/// <summary>
/// Float given to the current TickAgent or ResetAgent call, readable by a forward through
/// ActiveFloatParameter while it runs; for example, Tick5 passes 20 and Tick11 passes 0.8.
/// </summary>
private float activeFloatParameter = 0f;
/// <summary>
/// String given to the current TickAgent or ResetAgent call; every caller in this tree passes
/// string.Empty.
/// </summary>
private string activeStringParameter = string.Empty;
/// <summary>
/// Agent and data of the current Tick or Reset; both are set on entry and nulled on exit, so they
/// are non-null only during a call.
/// </summary>
private IAgent activeAgent = null;
private object activeData = null;
/// <summary>
/// Subtree of the last leaf node entered, chosen by SetActiveComponent; null when the last node
/// entered is not a subtree leaf.
/// </summary>
private Tree activeReferenceTree = null;
/// <summary>
/// Resources.Time taken at the start of the latest Tick.
/// </summary>
private float lastTickTime = 0f;
/// <summary>
/// Shared by the LastTickedAction and LastTickedDecorator setters, so it holds the int value of
/// whichever was set most recently.
/// </summary>
private int lastTicked = (int) BLBehaviourLibraryWildAngry.ActionType.Unknown;
/// <summary>
/// Written through ActiveContext and put back to Unknown by Reset.
/// </summary>
private BLBehaviourLibraryWildAngry.ContextType activeContext = BLBehaviourLibraryWildAngry.ContextType.Unknown;
private BLBehaviourLibraryWildAngry.ActionType lastTickedAction = BLBehaviourLibraryWildAngry.ActionType.Unknown;
private BLBehaviourLibraryWildAngry.DecoratorType lastTickedDecorator = BLBehaviourLibraryWildAngry.DecoratorType.Unknown;

/// <summary>
/// True only while Tick0 runs; Reset checks it to decide whether to run now or defer.
/// </summary>
private bool tickActive = false;
/// <summary>
/// Set by a Reset that arrives while tickActive is true; Tick then performs that reset once Tick0
/// has returned.
/// </summary>
private bool resetRequest = false;
/// <summary>
/// Copy of the init argument from the latest TickAgent call.
/// </summary>
private bool init = false;

/// <summary>
/// One set of three delegates per handled id. SetInitForward fills the AIF/DIF fields,
/// SetTickForward fills ATF/DTF, and SetResetForward fills ARF/DRF; a null field makes TickAgent or
/// ResetAgent use the agent directly.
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
private TickForward AIFWalkRandomDir;
private TickForward ATFWalkRandomDir;
private ResetForward ARFWalkRandomDir;
private TickForward AIFSeekTarget;
private TickForward ATFSeekTarget;
private ResetForward ARFSeekTarget;
private TickForward AIFAttack;
private TickForward ATFAttack;
private ResetForward ARFAttack;
private TickForward AIFEvadeTarget;
private TickForward ATFEvadeTarget;
private ResetForward ARFEvadeTarget;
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
/// The same set of three fields for the ids that ReflectForwards binds to names ending in
/// Decorator.
/// </summary>
private TickForward DIFDuration;
private TickForward DTFDuration;
private ResetForward DRFDuration;
private TickForward DIFWhileAlive;
private TickForward DTFWhileAlive;
private ResetForward DRFWhileAlive;
private TickForward DIFWhileNotCreative;
private TickForward DTFWhileNotCreative;
private ResetForward DRFWhileNotCreative;
private TickForward DIFWhileTargetNotInRange;
private TickForward DTFWhileTargetNotInRange;
private ResetForward DRFWhileTargetNotInRange;
private TickForward DIFWhileTargetInRange;
private TickForward DTFWhileTargetInRange;
private ResetForward DRFWhileTargetInRange;
private TickForward DIFWhileHealth;
private TickForward DTFWhileHealth;
private ResetForward DRFWhileHealth;
private TickForward DIFWhileNotHealth;
private TickForward DTFWhileNotHealth;
private ResetForward DRFWhileNotHealth;

/// <summary>
/// Index of the next child for sequence node 0; idx2, idx4 and idx10 do the same for sequence nodes
/// 2, 4 and 10, and each ResetN puts its index back to 0.
/// </summary>
private int idx0;
/// <summary>
/// Each rstN is set when node N is ticked and cleared by ResetN, which returns at once while it is
/// false; resets therefore only walk into branches touched since the last reset.
/// </summary>
private bool rst0;
private bool rst1;
private int idx2;
private bool rst2;
private bool rst3;
private int idx4;
private bool rst4;
private bool rst5;
private bool rst6;
private bool rst7;
private bool rst8;
private bool rst9;
private int idx10;
private bool rst10;
private bool rst11;
private bool rst12;
private bool rst13;
private bool rst14;
private bool rst15;
private bool rst16;

/// <summary>
/// Sets every decorator's init flag to true, so the first TickAgent call for each decorator passes
/// init=true, and creates one subtree per leaf node. ref6 and ref15 are separate T15 instances, so
/// they keep separate state. Field initializers declared below run before this body, so the true
/// values set here stand.
/// </summary>
internal BTBehaviourLibraryWildAngryT11(IAgent agent, bool reflectAgent) {
	this.activeComponent = -1;
	this.activeID = -1;
	this.activeFloatParameter = 0f;
	this.activeStringParameter = string.Empty;
	this.activeAgent = null;
	this.activeData = null;
	this.activeReferenceTree = null;
	this.lastTickTime = 0f;
	this.lastTicked = (int) BLBehaviourLibraryWildAngry.ActionType.Unknown;
	this.activeContext = BLBehaviourLibraryWildAngry.ContextType.Unknown;
	this.lastTickedAction = BLBehaviourLibraryWildAngry.ActionType.Unknown;
	this.lastTickedDecorator = BLBehaviourLibraryWildAngry.DecoratorType.Unknown;
	this.init1 = true;
	this.init3 = true;
	this.init5 = true;
	this.ref6 = new BTBehaviourLibraryWildAngryT15();
	this.init7 = true;
	this.ref8 = new BTBehaviourLibraryWildAngryT16();
	this.init9 = true;
	this.init11 = true;
	this.ref12 = new BTBehaviourLibraryWildAngryT12();
	this.init13 = true;
	this.ref14 = new BTBehaviourLibraryWildAngryT14();
	this.ref15 = new BTBehaviourLibraryWildAngryT15();
	this.ref16 = new BTBehaviourLibraryWildAngryT13();
	Behave.Runtime.Core.Init();
	base.Init(agent);
	// With reflectAgent false, no forwards are bound; each id then uses the agent's own Tick and
	// Reset until forwards are registered through the Set*Forward methods.
	if (reflectAgent) {
		ReflectForwards(agent);
	}
}
/// <summary>
/// Same as the two-argument constructor with reflectAgent true.
/// </summary>
internal BTBehaviourLibraryWildAngryT11(Behave.Runtime.IAgent agent) : this(agent, true) {
}


/// <summary>
/// Init flag for each decorator node, passed to TickAgent: true until that node first returns
/// Running, and set back to true by its ResetN. The numbers match decorator nodes 1, 3, 5, 7, 9, 11
/// and 13.
/// </summary>
private bool init1 = false;
private bool init3 = false;
private bool init5 = false;
/// <summary>
/// Subtree instances for leaf nodes; each field number matches the node number that
/// SetActiveComponent maps to it.
/// </summary>
private BTBehaviourLibraryWildAngryT15 ref6 = null;
private bool init7 = false;
private BTBehaviourLibraryWildAngryT16 ref8 = null;
private bool init9 = false;
private bool init11 = false;
private BTBehaviourLibraryWildAngryT12 ref12 = null;
private bool init13 = false;
private BTBehaviourLibraryWildAngryT14 ref14 = null;
private BTBehaviourLibraryWildAngryT15 ref15 = null;
private BTBehaviourLibraryWildAngryT13 ref16 = null;
public override System.Type LibraryActions {
	get {
		return typeof(BLBehaviourLibraryWildAngry.ActionType);
	}
}

/// <summary>
/// Write-only; stores the int as ContextType. Tick4 sets the sender's context to 1 on each of its
/// ticks.
/// </summary>
public override int ActiveContext  {
	set {
		this.activeContext = (BLBehaviourLibraryWildAngry.ContextType) value;
	}
}

/// <summary>
/// Constant 5; nothing in this class changes it.
/// </summary>
public override float Frequency  {
	get {
		return 5f;
	}
}

public override string ActiveStringParameter  {
	get {
		return this.activeStringParameter;
	}
}

public override float ActiveFloatParameter  {
	get {
		return this.activeFloatParameter;
	}
}

public override IAgent ActiveAgent  {
	get {
		return this.activeAgent;
	}
}

public override object ActiveData  {
	get {
		return this.activeData;
	}
}

/// <summary>
/// LastTickedAction and LastTickedDecorator both write lastTicked. For example, setting
/// LastTickedDecorator to 17 makes lastTicked 17 until the next write to either setter.
/// </summary>
public override int LastTickedAction  {
	set {
		this.lastTickedAction = (BLBehaviourLibraryWildAngry.ActionType) value;
		this.lastTicked = (int) this.lastTickedAction;
	}
}

public override int LastTickedDecorator  {
	set {
		this.lastTickedDecorator = (BLBehaviourLibraryWildAngry.DecoratorType) value;
		this.lastTicked = (int) this.lastTickedDecorator;
	}
}

public override string Name  {
	get {
		return "WILD/PantherBehaviour";
	}
}

public override string ToString() {
	return Name;
}


public override int ActiveComponent  {
	get {
		return this.activeComponent;
	}
}

public override Tree ActiveReferenceTree  {
	get {
		return this.activeReferenceTree;
	}
}
/// <summary>
/// No asset bytes are supplied for this tree.
/// </summary>
public override byte[] AssetData {
	get {
		return null;
	}
}
/// <summary>
/// Always reports true; the setter ignores the value it is given.
/// </summary>
public override bool Plugged {
	get {
		return true;
	}
	set {
	}
}

/// <summary>
/// Records the node being entered. For leaf nodes 6, 8, 12, 14, 15 and 16 it also exposes that
/// leaf's subtree as ActiveReferenceTree; every other node sets it to null.
/// </summary>
private void SetActiveComponent(int id) {
	this.activeComponent = id;
	switch (id) {
	case 6:
		this.activeReferenceTree = this.ref6;
		break;
	case 8:
		this.activeReferenceTree = this.ref8;
		break;
	case 12:
		this.activeReferenceTree = this.ref12;
		break;
	case 14:
		this.activeReferenceTree = this.ref14;
		break;
	case 15:
		this.activeReferenceTree = this.ref15;
		break;
	case 16:
		this.activeReferenceTree = this.ref16;
		break;
	default:
		this.activeReferenceTree = null;
		break;
	}
}

/// <summary>
/// Makes agent and data visible through ActiveAgent and ActiveData only for the length of Tick0,
/// and sets tickActive so a nested Reset call is deferred rather than run mid-traversal.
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
	// A reset requested during the tick runs here, with the same arguments, after the result has
	// been computed; this tick still returns its result, and the next tick starts from a reset
	// tree.
	if (resetRequest) Reset(agent, sender, data);
	return result;
}

/// <summary>
/// Outside a tick, resets the whole tree top-down through Reset0 and clears the last ticked action,
/// decorator and context. During a tick, it only records the request for Tick to carry out.
/// </summary>
public override void Reset(IAgent agent, Tree sender, object data) {
	if (tickActive) {
		resetRequest = true;
		return;
	}
	// Cleared before resetting so that a deferred reset runs only once.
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
/// Dispatches a handled id to its forwards. If init is true and an init forward exists and returns
/// Failure, the call returns Failure without any tick. Otherwise the tick forward's result is used,
/// or sender.ActiveAgent.Tick if no tick forward is set. An init forward that returns Success or
/// Running does not end the call, so on a first tick both the init and the tick forward run.
/// </summary>
public override Behave.Runtime.BehaveResult TickAgent(int id, bool init, Behave.Runtime.Tree sender, string stringParameter, float floatParameter) {
	BehaveResult res = BehaveResult.Success;
	activeID = id;
	this.init = init;
	// The parameters stay readable through the Active*Parameter properties while the forward runs
	// and are cleared once the switch is done.
	this.activeStringParameter = stringParameter;
	this.activeFloatParameter = floatParameter;
	switch (id) {
		case 11: {
			if (init && this.AIFStop != null && this.AIFStop(sender) == BehaveResult.Failure) {
				res = BehaveResult.Failure;
			}
			else if (this.ATFStop != null) res = this.ATFStop(sender);
			else res = sender.ActiveAgent.Tick(sender);
			break;
		}
		case 10: {
			if (init && this.AIFStartAnimation != null && this.AIFStartAnimation(sender) == BehaveResult.Failure) {
				res = BehaveResult.Failure;
			}
			else if (this.ATFStartAnimation != null) res = this.ATFStartAnimation(sender);
			else res = sender.ActiveAgent.Tick(sender);
			break;
		}
		case 13: {
			if (init && this.AIFWait != null && this.AIFWait(sender) == BehaveResult.Failure) {
				res = BehaveResult.Failure;
			}
			else if (this.ATFWait != null) res = this.ATFWait(sender);
			else res = sender.ActiveAgent.Tick(sender);
			break;
		}
		case 14: {
			if (init && this.AIFWalkRandomDir != null && this.AIFWalkRandomDir(sender) == BehaveResult.Failure) {
				res = BehaveResult.Failure;
			}
			else if (this.ATFWalkRandomDir != null) res = this.ATFWalkRandomDir(sender);
			else res = sender.ActiveAgent.Tick(sender);
			break;
		}
		case 8: {
			if (init && this.AIFSeekTarget != null && this.AIFSeekTarget(sender) == BehaveResult.Failure) {
				res = BehaveResult.Failure;
			}
			else if (this.ATFSeekTarget != null) res = this.ATFSeekTarget(sender);
			else res = sender.ActiveAgent.Tick(sender);
			break;
		}
		case 2: {
			if (init && this.AIFAttack != null && this.AIFAttack(sender) == BehaveResult.Failure) {
				res = BehaveResult.Failure;
			}
			else if (this.ATFAttack != null) res = this.ATFAttack(sender);
			else res = sender.ActiveAgent.Tick(sender);
			break;
		}
		case 5: {
			if (init && this.AIFEvadeTarget != null && this.AIFEvadeTarget(sender) == BehaveResult.Failure) {
				res = BehaveResult.Failure;
			}
			else if (this.ATFEvadeTarget != null) res = this.ATFEvadeTarget(sender);
			else res = sender.ActiveAgent.Tick(sender);
			break;
		}
		case 4: {
			if (init && this.AIFDieEffect != null && this.AIFDieEffect(sender) == BehaveResult.Failure) {
				res = BehaveResult.Failure;
			}
			else if (this.ATFDieEffect != null) res = this.ATFDieEffect(sender);
			else res = sender.ActiveAgent.Tick(sender);
			break;
		}
		case 6: {
			if (init && this.AIFNotifyDeath != null && this.AIFNotifyDeath(sender) == BehaveResult.Failure) {
				res = BehaveResult.Failure;
			}
			else if (this.ATFNotifyDeath != null) res = this.ATFNotifyDeath(sender);
			else res = sender.ActiveAgent.Tick(sender);
			break;
		}
		case 1: {
			if (init && this.AIFAdjustExperience != null && this.AIFAdjustExperience(sender) == BehaveResult.Failure) {
				res = BehaveResult.Failure;
			}
			else if (this.ATFAdjustExperience != null) res = this.ATFAdjustExperience(sender);
			else res = sender.ActiveAgent.Tick(sender);
			break;
		}
		case 3: {
			if (init && this.AIFDestroy != null && this.AIFDestroy(sender) == BehaveResult.Failure) {
				res = BehaveResult.Failure;
			}
			else if (this.ATFDestroy != null) res = this.ATFDestroy(sender);
			else res = sender.ActiveAgent.Tick(sender);
			break;
		}
		case 16: {
			if (init && this.DIFDuration != null && this.DIFDuration(sender) == BehaveResult.Failure) {
				res = BehaveResult.Failure;
			}
			else if (this.DTFDuration != null) res = this.DTFDuration(sender);
			else res = sender.ActiveAgent.Tick(sender);
			break;
		}
		case 17: {
			if (init && this.DIFWhileAlive != null && this.DIFWhileAlive(sender) == BehaveResult.Failure) {
				res = BehaveResult.Failure;
			}
			else if (this.DTFWhileAlive != null) res = this.DTFWhileAlive(sender);
			else res = sender.ActiveAgent.Tick(sender);
			break;
		}
		case 20: {
			if (init && this.DIFWhileNotCreative != null && this.DIFWhileNotCreative(sender) == BehaveResult.Failure) {
				res = BehaveResult.Failure;
			}
			else if (this.DTFWhileNotCreative != null) res = this.DTFWhileNotCreative(sender);
			else res = sender.ActiveAgent.Tick(sender);
			break;
		}
		case 25: {
			if (init && this.DIFWhileTargetNotInRange != null && this.DIFWhileTargetNotInRange(sender) == BehaveResult.Failure) {
				res = BehaveResult.Failure;
			}
			else if (this.DTFWhileTargetNotInRange != null) res = this.DTFWhileTargetNotInRange(sender);
			else res = sender.ActiveAgent.Tick(sender);
			break;
		}
		case 22: {
			if (init && this.DIFWhileTargetInRange != null && this.DIFWhileTargetInRange(sender) == BehaveResult.Failure) {
				res = BehaveResult.Failure;
			}
			else if (this.DTFWhileTargetInRange != null) res = this.DTFWhileTargetInRange(sender);
			else res = sender.ActiveAgent.Tick(sender);
			break;
		}
		case 18: {
			if (init && this.DIFWhileHealth != null && this.DIFWhileHealth(sender) == BehaveResult.Failure) {
				res = BehaveResult.Failure;
			}
			else if (this.DTFWhileHealth != null) res = this.DTFWhileHealth(sender);
			else res = sender.ActiveAgent.Tick(sender);
			break;
		}
		case 21: {
			if (init && this.DIFWhileNotHealth != null && this.DIFWhileNotHealth(sender) == BehaveResult.Failure) {
				res = BehaveResult.Failure;
			}
			else if (this.DTFWhileNotHealth != null) res = this.DTFWhileNotHealth(sender);
			else res = sender.ActiveAgent.Tick(sender);
			break;
		}
		// Ids without a case are logged and fail; for example, id 7 lands here.
		default:
			Resources.LogError("Tree evaluation error: Invalid ID: " + id);
			res = Behave.Runtime.BehaveResult.Failure;
			break;
	}
	this.activeID = -1;
	this.activeStringParameter = string.Empty;
	this.activeFloatParameter = 0f;
	return res;
}

/// <summary>
/// Calls the reset forward for the id if one is set and returns early; that early return clears
/// only activeID. Any other case, including an id with no case at all, falls through to
/// sender.ActiveAgent.Reset and clears all three fields.
/// </summary>
public override void ResetAgent(int id, Behave.Runtime.Tree sender, string stringParameter, float floatParameter) {
	this.activeID = id;
	this.activeStringParameter = stringParameter;
	this.activeFloatParameter = floatParameter;
	switch (id) {
		case 11: {
			if (ARFStop != null) { ARFStop(sender); activeID = -1; return; }
			break;
		}
		case 10: {
			if (ARFStartAnimation != null) { ARFStartAnimation(sender); activeID = -1; return; }
			break;
		}
		case 13: {
			if (ARFWait != null) { ARFWait(sender); activeID = -1; return; }
			break;
		}
		case 14: {
			if (ARFWalkRandomDir != null) { ARFWalkRandomDir(sender); activeID = -1; return; }
			break;
		}
		case 8: {
			if (ARFSeekTarget != null) { ARFSeekTarget(sender); activeID = -1; return; }
			break;
		}
		case 2: {
			if (ARFAttack != null) { ARFAttack(sender); activeID = -1; return; }
			break;
		}
		case 5: {
			if (ARFEvadeTarget != null) { ARFEvadeTarget(sender); activeID = -1; return; }
			break;
		}
		case 4: {
			if (ARFDieEffect != null) { ARFDieEffect(sender); activeID = -1; return; }
			break;
		}
		case 6: {
			if (ARFNotifyDeath != null) { ARFNotifyDeath(sender); activeID = -1; return; }
			break;
		}
		case 1: {
			if (ARFAdjustExperience != null) { ARFAdjustExperience(sender); activeID = -1; return; }
			break;
		}
		case 3: {
			if (ARFDestroy != null) { ARFDestroy(sender); activeID = -1; return; }
			break;
		}
		case 16: {
			if (DRFDuration != null) { DRFDuration(sender); activeID = -1; return; }
			break;
		}
		case 17: {
			if (DRFWhileAlive != null) { DRFWhileAlive(sender); activeID = -1; return; }
			break;
		}
		case 20: {
			if (DRFWhileNotCreative != null) { DRFWhileNotCreative(sender); activeID = -1; return; }
			break;
		}
		case 25: {
			if (DRFWhileTargetNotInRange != null) { DRFWhileTargetNotInRange(sender); activeID = -1; return; }
			break;
		}
		case 22: {
			if (DRFWhileTargetInRange != null) { DRFWhileTargetInRange(sender); activeID = -1; return; }
			break;
		}
		case 18: {
			if (DRFWhileHealth != null) { DRFWhileHealth(sender); activeID = -1; return; }
			break;
		}
		case 21: {
			if (DRFWhileNotHealth != null) { DRFWhileNotHealth(sender); activeID = -1; return; }
			break;
		}
	}
	// Reached when the id has no reset forward or has no case in the switch.
	sender.ActiveAgent.Reset(sender);
	this.activeID = -1;
	this.activeStringParameter = string.Empty;
	this.activeFloatParameter = 0f;
}

/// <summary>
/// For a handled id, stores the delegate and returns true; any other id stores nothing and returns
/// false. Passing null removes the forward, so TickAgent then skips the init step for that id.
/// </summary>
public override bool SetInitForward(int id, Behave.Runtime.TickForward init) {
	switch (id) {
		case 11: {
			this.AIFStop = init;
			break;
		}
		case 10: {
			this.AIFStartAnimation = init;
			break;
		}
		case 13: {
			this.AIFWait = init;
			break;
		}
		case 14: {
			this.AIFWalkRandomDir = init;
			break;
		}
		case 8: {
			this.AIFSeekTarget = init;
			break;
		}
		case 2: {
			this.AIFAttack = init;
			break;
		}
		case 5: {
			this.AIFEvadeTarget = init;
			break;
		}
		case 4: {
			this.AIFDieEffect = init;
			break;
		}
		case 6: {
			this.AIFNotifyDeath = init;
			break;
		}
		case 1: {
			this.AIFAdjustExperience = init;
			break;
		}
		case 3: {
			this.AIFDestroy = init;
			break;
		}
		case 16: {
			this.DIFDuration = init;
			break;
		}
		case 17: {
			this.DIFWhileAlive = init;
			break;
		}
		case 20: {
			this.DIFWhileNotCreative = init;
			break;
		}
		case 25: {
			this.DIFWhileTargetNotInRange = init;
			break;
		}
		case 22: {
			this.DIFWhileTargetInRange = init;
			break;
		}
		case 18: {
			this.DIFWhileHealth = init;
			break;
		}
		case 21: {
			this.DIFWhileNotHealth = init;
			break;
		}
		default:
			return false;
	}
	return true;
}

/// <summary>
/// Same id set and return value as SetInitForward; passing null makes TickAgent use
/// sender.ActiveAgent.Tick for that id.
/// </summary>
public override bool SetTickForward(int id, Behave.Runtime.TickForward tick) {
	switch (id) {
		case 11: {
			this.ATFStop = tick;
			break;
		}
		case 10: {
			this.ATFStartAnimation = tick;
			break;
		}
		case 13: {
			this.ATFWait = tick;
			break;
		}
		case 14: {
			this.ATFWalkRandomDir = tick;
			break;
		}
		case 8: {
			this.ATFSeekTarget = tick;
			break;
		}
		case 2: {
			this.ATFAttack = tick;
			break;
		}
		case 5: {
			this.ATFEvadeTarget = tick;
			break;
		}
		case 4: {
			this.ATFDieEffect = tick;
			break;
		}
		case 6: {
			this.ATFNotifyDeath = tick;
			break;
		}
		case 1: {
			this.ATFAdjustExperience = tick;
			break;
		}
		case 3: {
			this.ATFDestroy = tick;
			break;
		}
		case 16: {
			this.DTFDuration = tick;
			break;
		}
		case 17: {
			this.DTFWhileAlive = tick;
			break;
		}
		case 20: {
			this.DTFWhileNotCreative = tick;
			break;
		}
		case 25: {
			this.DTFWhileTargetNotInRange = tick;
			break;
		}
		case 22: {
			this.DTFWhileTargetInRange = tick;
			break;
		}
		case 18: {
			this.DTFWhileHealth = tick;
			break;
		}
		case 21: {
			this.DTFWhileNotHealth = tick;
			break;
		}
		default:
			return false;
	}
	return true;
}

/// <summary>
/// Same id set and return value as SetInitForward; passing null makes ResetAgent use
/// sender.ActiveAgent.Reset for that id.
/// </summary>
public override bool SetResetForward(int id, Behave.Runtime.ResetForward reset) {
	switch (id) {
		case 11: {
			this.ARFStop = reset;
			break;
		}
		case 10: {
			this.ARFStartAnimation = reset;
			break;
		}
		case 13: {
			this.ARFWait = reset;
			break;
		}
		case 14: {
			this.ARFWalkRandomDir = reset;
			break;
		}
		case 8: {
			this.ARFSeekTarget = reset;
			break;
		}
		case 2: {
			this.ARFAttack = reset;
			break;
		}
		case 5: {
			this.ARFEvadeTarget = reset;
			break;
		}
		case 4: {
			this.ARFDieEffect = reset;
			break;
		}
		case 6: {
			this.ARFNotifyDeath = reset;
			break;
		}
		case 1: {
			this.ARFAdjustExperience = reset;
			break;
		}
		case 3: {
			this.ARFDestroy = reset;
			break;
		}
		case 16: {
			this.DRFDuration = reset;
			break;
		}
		case 17: {
			this.DRFWhileAlive = reset;
			break;
		}
		case 20: {
			this.DRFWhileNotCreative = reset;
			break;
		}
		case 25: {
			this.DRFWhileTargetNotInRange = reset;
			break;
		}
		case 22: {
			this.DRFWhileTargetInRange = reset;
			break;
		}
		case 18: {
			this.DRFWhileHealth = reset;
			break;
		}
		case 21: {
			this.DRFWhileNotHealth = reset;
			break;
		}
		default:
			return false;
	}
	return true;
}
/// <summary>
/// Does nothing for a null target. Otherwise it asks the base class to bind each of the eighteen
/// ids handled by TickAgent to the name given beside it.
/// </summary>
public override void ReflectForwards(object target) {
	if (target != null) {
		base.ReflectForwards(target, 11, "StopAction");
		base.ReflectForwards(target, 10, "StartAnimationAction");
		base.ReflectForwards(target, 13, "WaitAction");
		base.ReflectForwards(target, 14, "WalkRandomDirAction");
		base.ReflectForwards(target, 8, "SeekTargetAction");
		base.ReflectForwards(target, 2, "AttackAction");
		base.ReflectForwards(target, 5, "EvadeTargetAction");
		base.ReflectForwards(target, 4, "DieEffectAction");
		base.ReflectForwards(target, 6, "NotifyDeathAction");
		base.ReflectForwards(target, 1, "AdjustExperienceAction");
		base.ReflectForwards(target, 3, "DestroyAction");
		base.ReflectForwards(target, 16, "DurationDecorator");
		base.ReflectForwards(target, 17, "WhileAliveDecorator");
		base.ReflectForwards(target, 20, "WhileNotCreativeDecorator");
		base.ReflectForwards(target, 25, "WhileTargetNotInRangeDecorator");
		base.ReflectForwards(target, 22, "WhileTargetInRangeDecorator");
		base.ReflectForwards(target, 18, "WhileHealthDecorator");
		base.ReflectForwards(target, 21, "WhileNotHealthDecorator");
	}
}
/// <summary>
/// Root sequence over node 1, then node 16. For example: on tick 1, node 1 succeeds, so idx0
/// becomes 1 and the root returns Running; on tick 2, node 16 succeeds, so idx0 becomes 2 and the
/// root resets itself and returns Success.
/// </summary>
private Behave.Runtime.BehaveResult Tick0(Behave.Runtime.Tree sender) {
	// Marked before the children run, so a reset reaches this branch even when a child fails on
	// its first tick.
	rst0 = true;
	SetActiveComponent(0);
	Behave.Runtime.BehaveResult res;
	switch (idx0) {
		case 0: res = Tick1(sender); break;
		case 1: res = Tick16(sender); break;
		// An index past the last child means the sequence has already finished; it resets and
		// reports Success.
		default: Reset0(sender); return Behave.Runtime.BehaveResult.Success;
	}
	switch (res) {
		case Behave.Runtime.BehaveResult.Success: {
			idx0++;
			if (idx0 >= 2) { Reset0(sender); return Behave.Runtime.BehaveResult.Success; }
			return Behave.Runtime.BehaveResult.Running;
		}
		// Failure of either child resets the sequence, so the next tick starts again from node 1.
		case Behave.Runtime.BehaveResult.Failure: {
			Reset0(sender);
			return Behave.Runtime.BehaveResult.Failure;
		}
		default: return Behave.Runtime.BehaveResult.Running;
	}
}
/// <summary>
/// Resets both children even when only one ran; the rst flag of the untouched child makes its reset
/// a no-op.
/// </summary>
private void Reset0(Behave.Runtime.Tree sender) {
	if (!rst0) return;
	idx0 = 0;
	Reset1(sender);
	Reset16(sender);
	rst0 = false;
}
/// <summary>
/// Decorator node for id 17 over sequence node 2; no float parameter is passed.
/// </summary>
private Behave.Runtime.BehaveResult Tick1(Behave.Runtime.Tree sender) {
	rst1 = true;
	SetActiveComponent(1);
	// init1 is true on the node's first tick after construction or reset, which lets TickAgent run
	// the init forward for id 17.
	Behave.Runtime.BehaveResult res = sender.TickAgent(17, init1, sender, string.Empty, 0f);
	sender.LastTickedDecorator = 17;
	switch (res) {
		case Behave.Runtime.BehaveResult.Success: {
			switch (Tick2(sender)) {
				// The child finished under a successful decorator: the decorator and child are
				// reset before the result goes up, so both start fresh next time.
				case Behave.Runtime.BehaveResult.Success: { Reset1(sender); return Behave.Runtime.BehaveResult.Success; }
				case Behave.Runtime.BehaveResult.Failure: { Reset1(sender); return Behave.Runtime.BehaveResult.Failure; }
				default: { init1 = false; return Behave.Runtime.BehaveResult.Running; }
			}
		}
		// A failing decorator resets the branch and reports Success, so the root sequence moves on
		// to node 16 instead of failing.
		case Behave.Runtime.BehaveResult.Failure: {
			Reset1(sender);
			return Behave.Runtime.BehaveResult.Success;
		}
		default: {
			// The decorator is still Running, but the child is ticked anyway; if the child
			// finishes, only the child is reset, so it restarts on the next tick while the
			// decorator keeps its state.
			switch (Tick2(sender)) {
				case Behave.Runtime.BehaveResult.Success:
				case Behave.Runtime.BehaveResult.Failure: { Reset2(sender); break; }
			}
			init1 = false;
			return Behave.Runtime.BehaveResult.Running;
		}
	}
}
/// <summary>
/// Resets the decorator's forward or agent through ResetAgent with the same id and parameter used
/// for ticking, re-arms init1, then resets the child sequence.
/// </summary>
private void Reset1(Behave.Runtime.Tree sender) {
	if (!rst1) return;
	init1 = true;
	sender.ResetAgent(17, sender, string.Empty, 0f);
	Reset2(sender);
	rst1 = false;
}
/// <summary>
/// Sequence over decorator node 3, then subtree node 15; it steps and resets in the same way as
/// Tick0.
/// </summary>
private Behave.Runtime.BehaveResult Tick2(Behave.Runtime.Tree sender) {
	rst2 = true;
	SetActiveComponent(2);
	Behave.Runtime.BehaveResult res;
	switch (idx2) {
		case 0: res = Tick3(sender); break;
		case 1: res = Tick15(sender); break;
		default: Reset2(sender); return Behave.Runtime.BehaveResult.Success;
	}
	switch (res) {
		case Behave.Runtime.BehaveResult.Success: {
			idx2++;
			if (idx2 >= 2) { Reset2(sender); return Behave.Runtime.BehaveResult.Success; }
			return Behave.Runtime.BehaveResult.Running;
		}
		case Behave.Runtime.BehaveResult.Failure: {
			Reset2(sender);
			return Behave.Runtime.BehaveResult.Failure;
		}
		default: return Behave.Runtime.BehaveResult.Running;
	}
}
/// <summary>
/// Resets both children; untouched ones return early on their own rst flags.
/// </summary>
private void Reset2(Behave.Runtime.Tree sender) {
	if (!rst2) return;
	idx2 = 0;
	Reset3(sender);
	Reset15(sender);
	rst2 = false;
}
/// <summary>
/// Decorator node for id 20 over sequence node 4, with the same result handling as Tick1: a
/// decorator Failure becomes Success, so node 15 can still run.
/// </summary>
private Behave.Runtime.BehaveResult Tick3(Behave.Runtime.Tree sender) {
	rst3 = true;
	SetActiveComponent(3);
	Behave.Runtime.BehaveResult res = sender.TickAgent(20, init3, sender, string.Empty, 0f);
	sender.LastTickedDecorator = 20;
	switch (res) {
		case Behave.Runtime.BehaveResult.Success: {
			switch (Tick4(sender)) {
				case Behave.Runtime.BehaveResult.Success: { Reset3(sender); return Behave.Runtime.BehaveResult.Success; }
				case Behave.Runtime.BehaveResult.Failure: { Reset3(sender); return Behave.Runtime.BehaveResult.Failure; }
				default: { init3 = false; return Behave.Runtime.BehaveResult.Running; }
			}
		}
		case Behave.Runtime.BehaveResult.Failure: {
			Reset3(sender);
			return Behave.Runtime.BehaveResult.Success;
		}
		default: {
			switch (Tick4(sender)) {
				case Behave.Runtime.BehaveResult.Success:
				case Behave.Runtime.BehaveResult.Failure: { Reset4(sender); break; }
			}
			init3 = false;
			return Behave.Runtime.BehaveResult.Running;
		}
	}
}
/// <summary>
/// Re-arms init3 and resets decorator 20 before its child sequence.
/// </summary>
private void Reset3(Behave.Runtime.Tree sender) {
	if (!rst3) return;
	init3 = true;
	sender.ResetAgent(20, sender, string.Empty, 0f);
	Reset4(sender);
	rst3 = false;
}
/// <summary>
/// Sets the sender's context to 1 on every tick before choosing a child, then runs nodes 5, 7 and 9
/// in order. idx4 reaches 3 only after node 9 succeeds. Because a failing decorator reports Success
/// at its own node, any of nodes 5, 7 and 9 can be passed over this way without failing the
/// sequence.
/// </summary>
private Behave.Runtime.BehaveResult Tick4(Behave.Runtime.Tree sender) {
	rst4 = true;
	SetActiveComponent(4);
	sender.ActiveContext = 1;
	Behave.Runtime.BehaveResult res;
	switch (idx4) {
		case 0: res = Tick5(sender); break;
		case 1: res = Tick7(sender); break;
		case 2: res = Tick9(sender); break;
		default: Reset4(sender); return Behave.Runtime.BehaveResult.Success;
	}
	switch (res) {
		case Behave.Runtime.BehaveResult.Success: {
			idx4++;
			if (idx4 >= 3) { Reset4(sender); return Behave.Runtime.BehaveResult.Success; }
			return Behave.Runtime.BehaveResult.Running;
		}
		case Behave.Runtime.BehaveResult.Failure: {
			Reset4(sender);
			return Behave.Runtime.BehaveResult.Failure;
		}
		default: return Behave.Runtime.BehaveResult.Running;
	}
}
/// <summary>
/// Resets all three children; the rst flags limit the work to those ticked since the last reset.
/// </summary>
private void Reset4(Behave.Runtime.Tree sender) {
	if (!rst4) return;
	idx4 = 0;
	Reset5(sender);
	Reset7(sender);
	Reset9(sender);
	rst4 = false;
}
/// <summary>
/// Decorator node for id 25 with float 20 over subtree node 6. Tick7 uses the same id with 10, so a
/// forward for id 25 can tell the two apart only through ActiveFloatParameter; each node keeps its
/// own init flag.
/// </summary>
private Behave.Runtime.BehaveResult Tick5(Behave.Runtime.Tree sender) {
	rst5 = true;
	SetActiveComponent(5);
	Behave.Runtime.BehaveResult res = sender.TickAgent(25, init5, sender, string.Empty, 20f);
	sender.LastTickedDecorator = 25;
	switch (res) {
		case Behave.Runtime.BehaveResult.Success: {
			switch (Tick6(sender)) {
				case Behave.Runtime.BehaveResult.Success: { Reset5(sender); return Behave.Runtime.BehaveResult.Success; }
				case Behave.Runtime.BehaveResult.Failure: { Reset5(sender); return Behave.Runtime.BehaveResult.Failure; }
				default: { init5 = false; return Behave.Runtime.BehaveResult.Running; }
			}
		}
		case Behave.Runtime.BehaveResult.Failure: {
			Reset5(sender);
			return Behave.Runtime.BehaveResult.Success;
		}
		default: {
			switch (Tick6(sender)) {
				case Behave.Runtime.BehaveResult.Success:
				case Behave.Runtime.BehaveResult.Failure: { Reset6(sender); break; }
			}
			init5 = false;
			return Behave.Runtime.BehaveResult.Running;
		}
	}
}
/// <summary>
/// ResetAgent receives the same float, 20, that was used for ticking, so a reset forward sees the
/// same parameter.
/// </summary>
private void Reset5(Behave.Runtime.Tree sender) {
	if (!rst5) return;
	init5 = true;
	sender.ResetAgent(25, sender, string.Empty, 20f);
	Reset6(sender);
	rst5 = false;
}
/// <summary>
/// Leaf that ticks its T15 subtree with the sender's agent and data. A finished result resets the
/// subtree so it starts over when reached again; Running keeps its state for the next tick.
/// </summary>
private Behave.Runtime.BehaveResult Tick6(Behave.Runtime.Tree sender) {
	rst6 = true;
	SetActiveComponent(6);
	Behave.Runtime.BehaveResult res = ref6.Tick(sender.ActiveAgent, sender, (object) sender.ActiveData);
	switch (res) {
		case Behave.Runtime.BehaveResult.Success: { Reset6(sender); return Behave.Runtime.BehaveResult.Success; }
		case Behave.Runtime.BehaveResult.Failure: { Reset6(sender); return Behave.Runtime.BehaveResult.Failure; }
		default: return Behave.Runtime.BehaveResult.Running;
	}
}
/// <summary>
/// Resets the subtree only if node 6 was ticked since its last reset.
/// </summary>
private void Reset6(Behave.Runtime.Tree sender) {
	if (!rst6) return;
	ref6.Reset(sender.ActiveAgent, sender, (object) sender.ActiveData);
	rst6 = false;
}
/// <summary>
/// Decorator node for id 25 with float 10 over subtree node 8; it runs only after node 5 has
/// reported Success.
/// </summary>
private Behave.Runtime.BehaveResult Tick7(Behave.Runtime.Tree sender) {
	rst7 = true;
	SetActiveComponent(7);
	Behave.Runtime.BehaveResult res = sender.TickAgent(25, init7, sender, string.Empty, 10f);
	sender.LastTickedDecorator = 25;
	switch (res) {
		case Behave.Runtime.BehaveResult.Success: {
			switch (Tick8(sender)) {
				case Behave.Runtime.BehaveResult.Success: { Reset7(sender); return Behave.Runtime.BehaveResult.Success; }
				case Behave.Runtime.BehaveResult.Failure: { Reset7(sender); return Behave.Runtime.BehaveResult.Failure; }
				default: { init7 = false; return Behave.Runtime.BehaveResult.Running; }
			}
		}
		case Behave.Runtime.BehaveResult.Failure: {
			Reset7(sender);
			return Behave.Runtime.BehaveResult.Success;
		}
		default: {
			switch (Tick8(sender)) {
				case Behave.Runtime.BehaveResult.Success:
				case Behave.Runtime.BehaveResult.Failure: { Reset8(sender); break; }
			}
			init7 = false;
			return Behave.Runtime.BehaveResult.Running;
		}
	}
}
/// <summary>
/// Uses float 10, matching the value this node ticks with.
/// </summary>
private void Reset7(Behave.Runtime.Tree sender) {
	if (!rst7) return;
	init7 = true;
	sender.ResetAgent(25, sender, string.Empty, 10f);
	Reset8(sender);
	rst7 = false;
}
/// <summary>
/// Leaf that ticks its T16 subtree; a finished result resets it, and Running leaves it as it is.
/// </summary>
private Behave.Runtime.BehaveResult Tick8(Behave.Runtime.Tree sender) {
	rst8 = true;
	SetActiveComponent(8);
	Behave.Runtime.BehaveResult res = ref8.Tick(sender.ActiveAgent, sender, (object) sender.ActiveData);
	switch (res) {
		case Behave.Runtime.BehaveResult.Success: { Reset8(sender); return Behave.Runtime.BehaveResult.Success; }
		case Behave.Runtime.BehaveResult.Failure: { Reset8(sender); return Behave.Runtime.BehaveResult.Failure; }
		default: return Behave.Runtime.BehaveResult.Running;
	}
}
/// <summary>
/// Skipped unless node 8 was ticked since its last reset.
/// </summary>
private void Reset8(Behave.Runtime.Tree sender) {
	if (!rst8) return;
	ref8.Reset(sender.ActiveAgent, sender, (object) sender.ActiveData);
	rst8 = false;
}
/// <summary>
/// Decorator node for id 22 with float 10 over sequence node 10, the last step of sequence 4.
/// </summary>
private Behave.Runtime.BehaveResult Tick9(Behave.Runtime.Tree sender) {
	rst9 = true;
	SetActiveComponent(9);
	Behave.Runtime.BehaveResult res = sender.TickAgent(22, init9, sender, string.Empty, 10f);
	sender.LastTickedDecorator = 22;
	switch (res) {
		case Behave.Runtime.BehaveResult.Success: {
			switch (Tick10(sender)) {
				case Behave.Runtime.BehaveResult.Success: { Reset9(sender); return Behave.Runtime.BehaveResult.Success; }
				case Behave.Runtime.BehaveResult.Failure: { Reset9(sender); return Behave.Runtime.BehaveResult.Failure; }
				default: { init9 = false; return Behave.Runtime.BehaveResult.Running; }
			}
		}
		case Behave.Runtime.BehaveResult.Failure: {
			Reset9(sender);
			return Behave.Runtime.BehaveResult.Success;
		}
		default: {
			switch (Tick10(sender)) {
				case Behave.Runtime.BehaveResult.Success:
				case Behave.Runtime.BehaveResult.Failure: { Reset10(sender); break; }
			}
			init9 = false;
			return Behave.Runtime.BehaveResult.Running;
		}
	}
}
/// <summary>
/// Re-arms init9, resets decorator 22 with float 10, then resets sequence node 10 below it.
/// </summary>
private void Reset9(Behave.Runtime.Tree sender) {
	if (!rst9) return;
	init9 = true;
	sender.ResetAgent(22, sender, string.Empty, 10f);
	Reset10(sender);
	rst9 = false;
}
/// <summary>
/// Sequence over decorator nodes 11 and 13; idx10 reaches 2 only after node 13 succeeds, and either
/// child failing resets and fails it.
/// </summary>
private Behave.Runtime.BehaveResult Tick10(Behave.Runtime.Tree sender) {
	rst10 = true;
	SetActiveComponent(10);
	Behave.Runtime.BehaveResult res;
	switch (idx10) {
		case 0: res = Tick11(sender); break;
		case 1: res = Tick13(sender); break;
		default: Reset10(sender); return Behave.Runtime.BehaveResult.Success;
	}
	switch (res) {
		case Behave.Runtime.BehaveResult.Success: {
			idx10++;
			if (idx10 >= 2) { Reset10(sender); return Behave.Runtime.BehaveResult.Success; }
			return Behave.Runtime.BehaveResult.Running;
		}
		case Behave.Runtime.BehaveResult.Failure: {
			Reset10(sender);
			return Behave.Runtime.BehaveResult.Failure;
		}
		default: return Behave.Runtime.BehaveResult.Running;
	}
}
/// <summary>
/// Resets both decorator children and, through them, subtrees 12 and 14.
/// </summary>
private void Reset10(Behave.Runtime.Tree sender) {
	if (!rst10) return;
	idx10 = 0;
	Reset11(sender);
	Reset13(sender);
	rst10 = false;
}
/// <summary>
/// Decorator node for id 18 with float 0.8 over subtree node 12; Tick13 pairs id 21 with the same
/// 0.8.
/// </summary>
private Behave.Runtime.BehaveResult Tick11(Behave.Runtime.Tree sender) {
	rst11 = true;
	SetActiveComponent(11);
	Behave.Runtime.BehaveResult res = sender.TickAgent(18, init11, sender, string.Empty, 0.8f);
	sender.LastTickedDecorator = 18;
	switch (res) {
		case Behave.Runtime.BehaveResult.Success: {
			switch (Tick12(sender)) {
				case Behave.Runtime.BehaveResult.Success: { Reset11(sender); return Behave.Runtime.BehaveResult.Success; }
				case Behave.Runtime.BehaveResult.Failure: { Reset11(sender); return Behave.Runtime.BehaveResult.Failure; }
				default: { init11 = false; return Behave.Runtime.BehaveResult.Running; }
			}
		}
		case Behave.Runtime.BehaveResult.Failure: {
			Reset11(sender);
			return Behave.Runtime.BehaveResult.Success;
		}
		default: {
			switch (Tick12(sender)) {
				case Behave.Runtime.BehaveResult.Success:
				case Behave.Runtime.BehaveResult.Failure: { Reset12(sender); break; }
			}
			init11 = false;
			return Behave.Runtime.BehaveResult.Running;
		}
	}
}
/// <summary>
/// Resets with the same 0.8 that was used for ticking.
/// </summary>
private void Reset11(Behave.Runtime.Tree sender) {
	if (!rst11) return;
	init11 = true;
	sender.ResetAgent(18, sender, string.Empty, 0.8f);
	Reset12(sender);
	rst11 = false;
}
/// <summary>
/// Leaf that ticks its T12 subtree; a finished result resets it, and Running leaves it as it is.
/// </summary>
private Behave.Runtime.BehaveResult Tick12(Behave.Runtime.Tree sender) {
	rst12 = true;
	SetActiveComponent(12);
	Behave.Runtime.BehaveResult res = ref12.Tick(sender.ActiveAgent, sender, (object) sender.ActiveData);
	switch (res) {
		case Behave.Runtime.BehaveResult.Success: { Reset12(sender); return Behave.Runtime.BehaveResult.Success; }
		case Behave.Runtime.BehaveResult.Failure: { Reset12(sender); return Behave.Runtime.BehaveResult.Failure; }
		default: return Behave.Runtime.BehaveResult.Running;
	}
}
/// <summary>
/// Skipped unless node 12 was ticked since its last reset.
/// </summary>
private void Reset12(Behave.Runtime.Tree sender) {
	if (!rst12) return;
	ref12.Reset(sender.ActiveAgent, sender, (object) sender.ActiveData);
	rst12 = false;
}
/// <summary>
/// Decorator node for id 21 with float 0.8 over subtree node 14; it is reached only after node 11
/// reports Success, which includes the case where decorator 18 failed.
/// </summary>
private Behave.Runtime.BehaveResult Tick13(Behave.Runtime.Tree sender) {
	rst13 = true;
	SetActiveComponent(13);
	Behave.Runtime.BehaveResult res = sender.TickAgent(21, init13, sender, string.Empty, 0.8f);
	sender.LastTickedDecorator = 21;
	switch (res) {
		case Behave.Runtime.BehaveResult.Success: {
			switch (Tick14(sender)) {
				case Behave.Runtime.BehaveResult.Success: { Reset13(sender); return Behave.Runtime.BehaveResult.Success; }
				case Behave.Runtime.BehaveResult.Failure: { Reset13(sender); return Behave.Runtime.BehaveResult.Failure; }
				default: { init13 = false; return Behave.Runtime.BehaveResult.Running; }
			}
		}
		case Behave.Runtime.BehaveResult.Failure: {
			Reset13(sender);
			return Behave.Runtime.BehaveResult.Success;
		}
		default: {
			switch (Tick14(sender)) {
				case Behave.Runtime.BehaveResult.Success:
				case Behave.Runtime.BehaveResult.Failure: { Reset14(sender); break; }
			}
			init13 = false;
			return Behave.Runtime.BehaveResult.Running;
		}
	}
}
/// <summary>
/// Re-arms init13 and resets decorator 21 before subtree 14.
/// </summary>
private void Reset13(Behave.Runtime.Tree sender) {
	if (!rst13) return;
	init13 = true;
	sender.ResetAgent(21, sender, string.Empty, 0.8f);
	Reset14(sender);
	rst13 = false;
}
/// <summary>
/// Leaf that ticks its T14 subtree; a finished result resets it, and Running leaves it as it is.
/// </summary>
private Behave.Runtime.BehaveResult Tick14(Behave.Runtime.Tree sender) {
	rst14 = true;
	SetActiveComponent(14);
	Behave.Runtime.BehaveResult res = ref14.Tick(sender.ActiveAgent, sender, (object) sender.ActiveData);
	switch (res) {
		case Behave.Runtime.BehaveResult.Success: { Reset14(sender); return Behave.Runtime.BehaveResult.Success; }
		case Behave.Runtime.BehaveResult.Failure: { Reset14(sender); return Behave.Runtime.BehaveResult.Failure; }
		default: return Behave.Runtime.BehaveResult.Running;
	}
}
/// <summary>
/// Skipped unless node 14 was ticked since its last reset.
/// </summary>
private void Reset14(Behave.Runtime.Tree sender) {
	if (!rst14) return;
	ref14.Reset(sender.ActiveAgent, sender, (object) sender.ActiveData);
	rst14 = false;
}
/// <summary>
/// Leaf that ticks the second T15 instance after node 3 within sequence 2; it does not share state
/// with node 6.
/// </summary>
private Behave.Runtime.BehaveResult Tick15(Behave.Runtime.Tree sender) {
	rst15 = true;
	SetActiveComponent(15);
	Behave.Runtime.BehaveResult res = ref15.Tick(sender.ActiveAgent, sender, (object) sender.ActiveData);
	switch (res) {
		case Behave.Runtime.BehaveResult.Success: { Reset15(sender); return Behave.Runtime.BehaveResult.Success; }
		case Behave.Runtime.BehaveResult.Failure: { Reset15(sender); return Behave.Runtime.BehaveResult.Failure; }
		default: return Behave.Runtime.BehaveResult.Running;
	}
}
/// <summary>
/// Skipped unless node 15 was ticked since its last reset.
/// </summary>
private void Reset15(Behave.Runtime.Tree sender) {
	if (!rst15) return;
	ref15.Reset(sender.ActiveAgent, sender, (object) sender.ActiveData);
	rst15 = false;
}
/// <summary>
/// Last step of the root: ticks the T13 subtree once node 1 has reported Success, including when
/// decorator 17 failed on the previous tick.
/// </summary>
private Behave.Runtime.BehaveResult Tick16(Behave.Runtime.Tree sender) {
	rst16 = true;
	SetActiveComponent(16);
	Behave.Runtime.BehaveResult res = ref16.Tick(sender.ActiveAgent, sender, (object) sender.ActiveData);
	switch (res) {
		case Behave.Runtime.BehaveResult.Success: { Reset16(sender); return Behave.Runtime.BehaveResult.Success; }
		case Behave.Runtime.BehaveResult.Failure: { Reset16(sender); return Behave.Runtime.BehaveResult.Failure; }
		default: return Behave.Runtime.BehaveResult.Running;
	}
}
/// <summary>
/// Skipped unless node 16 was ticked since its last reset; it is called from Reset0 and from Tick16
/// itself.
/// </summary>
private void Reset16(Behave.Runtime.Tree sender) {
	if (!rst16) return;
	ref16.Reset(sender.ActiveAgent, sender, (object) sender.ActiveData);
	rst16 = false;
}

}
