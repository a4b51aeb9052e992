/*
 * Runs a fixed behaviour tree of seven numbered nodes for an agent. A three-step root sequence
 * first plays the "Fly" animation and seeks a target with a parameter of 12, then runs the
 * referenced subtree T25, and finally stops flying only when the IfGrounded decorator allows it.
 * Tick and Reset are the entry points: they store the agent and data for the length of the call,
 * walk the private Tick0…Tick6 and Reset0…Reset6 chain, and clear them again afterwards. Every
 * leaf goes through the sender's TickAgent and ResetAgent, which call the registered forward
 * delegates or fall back to the agent itself. A Reset that arrives while a Tick is running is
 * deferred until that Tick returns.
 */
using System;
using Behave.Runtime;

/// <summary>
/// Nodes are numbered 0 to 6. Node 0 is the root sequence, 1 is an inner sequence over leaves 2 and
/// 3, 4 is the subtree reference, and 5 is the decorator around leaf 6. Each node keeps its own
/// progress and "needs reset" flags in the fields declared next to its Tick method.
/// </summary>
public class BTBehaviourLibraryPetsT28 : Tree {
	
	/// <summary>
	/// Holds the node number most recently entered through SetActiveComponent. It stays -1 until
	/// the first tick, and ActiveComponent exposes it.
	/// </summary>
	private int activeComponent = -1;
	/// <summary>
	/// Holds the action or decorator id being dispatched by TickAgent or ResetAgent. It is set back
	/// to -1 once the dispatch finishes.
	/// </summary>
	private int activeID = -1;
	/// <summary>
	/// Holds the parameters of the leaf being dispatched, so forwards and agents can read them
	/// through ActiveFloatParameter and ActiveStringParameter during the call.
	/// </summary>
	private float activeFloatParameter = (float)0;
	private string activeStringParameter = string.Empty;
	private IAgent activeAgent = null;
	private object activeData = null;
	/// <summary>
	/// Only written by the ActiveContext setter, and cleared to Unknown by Reset.
	/// </summary>
	private BLBehaviourLibraryPets.ContextType activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
	private Tree activeReferenceTree = null;
	/// <summary>
	/// Both setters below also write lastTicked, so that field ends up with the id from whichever
	/// setter ran last.
	/// </summary>
	private BLBehaviourLibraryPets.ActionType lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
	private BLBehaviourLibraryPets.DecoratorType lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
	/// <summary>
	/// Stamped from Resources.Time at the start of every Tick.
	/// </summary>
	private float lastTickTime = (float)0;
	private int lastTicked = 0;
	
	/// <summary>
	/// tickActive is true only inside Tick. Reset checks it to decide whether to run at once or to
	/// set resetRequest and wait until Tick finishes.
	/// </summary>
	private bool tickActive = false;
	private bool resetRequest = false;
	/// <summary>
	/// Keeps the init flag of the latest TickAgent call.
	/// </summary>
	private bool init = false;
	/// <summary>
	/// Per-leaf first-tick flags for nodes 2, 3, 5 and 6. True means the next TickAgent call for
	/// that leaf passes init = true, so its init forward runs.
	/// </summary>
	private bool init2 = true;
	private bool init3 = true;
	private bool init5 = true;
	private bool init6 = true;
	
	/// <summary>
	/// Forward delegates, three for each action and decorator id: the AIF/DIF field runs on the
	/// first tick, the ATF/DTF field on every tick, and the ARF/DRF field on reset. A null field
	/// makes TickAgent or ResetAgent fall back to the agent.
	/// </summary>
	private TickForward AIFStop = null;
	private TickForward ATFStop = null;
	private ResetForward ARFStop = null;
	private TickForward AIFStartAnimation = null;
	private TickForward ATFStartAnimation = null;
	private ResetForward ARFStartAnimation = null;
	private TickForward AIFWait = null;
	private TickForward ATFWait = null;
	private ResetForward ARFWait = null;
	private TickForward AIFAttack = null;
	private TickForward ATFAttack = null;
	private ResetForward ARFAttack = null;
	private TickForward AIFEnableBreath = null;
	private TickForward ATFEnableBreath = null;
	private ResetForward ARFEnableBreath = null;
	private TickForward AIFEvadeTarget = null;
	private TickForward ATFEvadeTarget = null;
	private ResetForward ARFEvadeTarget = null;
	private TickForward AIFFlyRandomDir = null;
	private TickForward ATFFlyRandomDir = null;
	private ResetForward ARFFlyRandomDir = null;
	private TickForward AIFFlyRandomDirHorisontal = null;
	private TickForward ATFFlyRandomDirHorisontal = null;
	private ResetForward ARFFlyRandomDirHorisontal = null;
	private TickForward AIFSeekTarget = null;
	private TickForward ATFSeekTarget = null;
	private ResetForward ARFSeekTarget = null;
	private TickForward AIFStopFlying = null;
	private TickForward ATFStopFlying = null;
	private ResetForward ARFStopFlying = null;
	private TickForward DIFIfRandom = null;
	private TickForward DTFIfRandom = null;
	private ResetForward DRFIfRandom = null;
	private TickForward DIFDuration = null;
	private TickForward DTFDuration = null;
	private ResetForward DRFDuration = null;
	private TickForward DIFIfGrounded = null;
	private TickForward DTFIfGrounded = null;
	private ResetForward DRFIfGrounded = null;
	
	/// <summary>
	/// Subtree instance owned by this tree and driven by node 4. It is exposed as
	/// ActiveReferenceTree while node 4 is the latest node entered.
	/// </summary>
	private BTBehaviourLibraryPetsT25 ref4 = new BTBehaviourLibraryPetsT25();
	
	/// <summary>
	/// Calls Core.Init before base.Init(agent). When reflectAgent is true, the agent object is also
	/// passed to ReflectForwards to bind forward delegates by name.
	/// </summary>
	internal BTBehaviourLibraryPetsT28(IAgent agent, bool reflectAgent) {
		Core.Init();
		base.Init(agent);
		if (reflectAgent) {
			ReflectForwards((object)agent);
		}
	}
	
	/// <summary>
	/// Same as the two-argument constructor with reflection turned on.
	/// </summary>
	internal BTBehaviourLibraryPetsT28(IAgent agent) : this(agent, true) { }
	
	/// <summary>
	/// Builds the tree without binding an agent and without registering any forwards.
	/// </summary>
	internal BTBehaviourLibraryPetsT28() : base() {
		Core.Init();
	}
	
	public override System.Type LibraryActions {
		get {
			return typeof(BLBehaviourLibraryPets.ActionType);
		}
	}
	
	/// <summary>
	/// Write-only. The int is cast straight to ContextType without a range check.
	/// </summary>
	public override int ActiveContext {
		set {
			this.activeContext = (BLBehaviourLibraryPets.ContextType)value;
		}
	}
	
	public override float Frequency {
		get {
			return 3f;
		}
	}
	
	public override string ActiveStringParameter {
		get {
			return this.activeStringParameter;
		}
	}
	
	public override float ActiveFloatParameter {
		get {
			return this.activeFloatParameter;
		}
	}
	
	public override IAgent ActiveAgent {
		get {
			return this.activeAgent;
		}
	}
	
	public override object ActiveData {
		get {
			return this.activeData;
		}
	}
	
	/// <summary>
	/// Stores the action id and also copies it into the shared lastTicked field.
	/// </summary>
	public override int LastTickedAction {
		set {
			this.lastTickedAction = (BLBehaviourLibraryPets.ActionType)value;
			lastTicked = (int)this.lastTickedAction;
		}
	}
	
	/// <summary>
	/// Stores the decorator id and also copies it into the shared lastTicked field.
	/// </summary>
	public override int LastTickedDecorator {
		set {
			this.lastTickedDecorator = (BLBehaviourLibraryPets.DecoratorType)value;
			lastTicked = (int)this.lastTickedDecorator;
		}
	}
	
	public override string Name {
		get {
			return "FLYING/DragonChaseEnemyFly";
		}
	}
	
	public override string ToString() {
		return this.Name;
	}
	
	public override int ActiveComponent {
		get {
			return activeComponent;
		}
	}
	
	public override Tree ActiveReferenceTree {
		get {
			return this.activeReferenceTree;
		}
	}
	
	/// <summary>
	/// No serialized asset data is reported for this tree.
	/// </summary>
	public override byte[] AssetData {
		get {
			return null;
		}
	}
	
	/// <summary>
	/// Plugged always reports true, and assignments to it are ignored.
	/// </summary>
	public override bool Plugged {
		get {
			return true;
		}
		set { }
	}
	
	/// <summary>
	/// Records the node being entered. Only node 4 maps to a reference tree; every other id clears
	/// it, so the subtree stays exposed only until another node is entered.
	/// </summary>
	private void SetActiveComponent(int id) {
		activeComponent = id;
		switch (id) {
			case 4: {
				activeReferenceTree = ref4;
				break;
			}
			default: {
				activeReferenceTree = null;
				break;
			}
		}
	}
	
	/// <summary>
	/// Agent and data are visible through ActiveAgent and ActiveData only while Tick0 runs.
	/// tickActive is cleared before the deferred Reset is called, because Reset would defer itself
	/// again if the flag were still set.
	/// </summary>
	public override BehaveResult Tick(IAgent agent, Tree sender, object data) {
		tickActive = true;
		activeAgent = agent;
		activeData = data;
		lastTickTime = Resources.Time;
		BehaveResult retResult = Tick0(sender);
		activeData = null;
		activeAgent = null;
		tickActive = false;
		if (resetRequest) {
			Reset(agent, (Tree)sender, data);
		}
		return retResult;
	}
	
	/// <summary>
	/// A call made during Tick only sets resetRequest, and Tick performs the reset after it
	/// finishes. Reset0 does nothing unless the root has been ticked since its last reset.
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
		lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
		activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
	}
	
	/// <summary>
	/// Every case follows the same rule. When init is true and an init forward returns Failure, the
	/// result is Failure and the tick forward is skipped. Otherwise the init forward's result is
	/// discarded and the tick forward's result is returned. With no tick forward, the sender's
	/// active agent is ticked instead. Parameters are readable only during the call.
	/// </summary>
	public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter) {
		BehaveResult retResult = BehaveResult.Success;
		activeID = id;
		this.init = init;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		switch (id) {
			case (int)BLBehaviourLibraryPets.ActionType.SeekTarget: {
				if (init && AIFSeekTarget != null && AIFSeekTarget(sender) == BehaveResult.Failure) {
					retResult = BehaveResult.Failure;
				}
				else if (ATFSeekTarget != null) {
					retResult = ATFSeekTarget(sender);
				}
				else {
					// The fallback ticks the agent held by the sender, not activeAgent of this
					// instance.
					retResult = sender.ActiveAgent.Tick(sender);
				}
				break;
			}
			case (int)BLBehaviourLibraryPets.ActionType.Stop: {
				if (init && AIFStop != null && AIFStop(sender) == BehaveResult.Failure) {
					retResult = BehaveResult.Failure;
				}
				else if (ATFStop != null) {
					retResult = ATFStop(sender);
				}
				else {
					retResult = sender.ActiveAgent.Tick(sender);
				}
				break;
			}
			case (int)BLBehaviourLibraryPets.ActionType.StopFlying: {
				if (init && AIFStopFlying != null && AIFStopFlying(sender) == BehaveResult.Failure) {
					retResult = BehaveResult.Failure;
				}
				else if (ATFStopFlying != null) {
					retResult = ATFStopFlying(sender);
				}
				else {
					retResult = sender.ActiveAgent.Tick(sender);
				}
				break;
			}
			case (int)BLBehaviourLibraryPets.ActionType.StartAnimation: {
				if (init && AIFStartAnimation != null && AIFStartAnimation(sender) == BehaveResult.Failure) {
					retResult = BehaveResult.Failure;
				}
				else if (ATFStartAnimation != null) {
					retResult = ATFStartAnimation(sender);
				}
				else {
					retResult = sender.ActiveAgent.Tick(sender);
				}
				break;
			}
			case (int)BLBehaviourLibraryPets.ActionType.Wait: {
				if (init && AIFWait != null && AIFWait(sender) == BehaveResult.Failure) {
					retResult = BehaveResult.Failure;
				}
				else if (ATFWait != null) {
					retResult = ATFWait(sender);
				}
				else {
					retResult = sender.ActiveAgent.Tick(sender);
				}
				break;
			}
			case (int)BLBehaviourLibraryPets.ActionType.Attack: {
				if (init && AIFAttack != null && AIFAttack(sender) == BehaveResult.Failure) {
					retResult = BehaveResult.Failure;
				}
				else if (ATFAttack != null) {
					retResult = ATFAttack(sender);
				}
				else {
					retResult = sender.ActiveAgent.Tick(sender);
				}
				break;
			}
			case (int)BLBehaviourLibraryPets.ActionType.EnableBreath: {
				if (init && AIFEnableBreath != null && AIFEnableBreath(sender) == BehaveResult.Failure) {
					retResult = BehaveResult.Failure;
				}
				else if (ATFEnableBreath != null) {
					retResult = ATFEnableBreath(sender);
				}
				else {
					retResult = sender.ActiveAgent.Tick(sender);
				}
				break;
			}
			case (int)BLBehaviourLibraryPets.ActionType.EvadeTarget: {
				if (init && AIFEvadeTarget != null && AIFEvadeTarget(sender) == BehaveResult.Failure) {
					retResult = BehaveResult.Failure;
				}
				else if (ATFEvadeTarget != null) {
					retResult = ATFEvadeTarget(sender);
				}
				else {
					retResult = sender.ActiveAgent.Tick(sender);
				}
				break;
			}
			case (int)BLBehaviourLibraryPets.ActionType.FlyRandomDir: {
				if (init && AIFFlyRandomDir != null && AIFFlyRandomDir(sender) == BehaveResult.Failure) {
					retResult = BehaveResult.Failure;
				}
				else if (ATFFlyRandomDir != null) {
					retResult = ATFFlyRandomDir(sender);
				}
				else {
					retResult = sender.ActiveAgent.Tick(sender);
				}
				break;
			}
			case (int)BLBehaviourLibraryPets.ActionType.FlyRandomDirHorisontal: {
				if (init && AIFFlyRandomDirHorisontal != null && AIFFlyRandomDirHorisontal(sender) == BehaveResult.Failure) {
					retResult = BehaveResult.Failure;
				}
				else if (ATFFlyRandomDirHorisontal != null) {
					retResult = ATFFlyRandomDirHorisontal(sender);
				}
				else {
					retResult = sender.ActiveAgent.Tick(sender);
				}
				break;
			}
			// Decorator ids share this switch with action ids. C# rejects duplicate case labels,
			// so the two enums must give these members distinct values.
			case (int)BLBehaviourLibraryPets.DecoratorType.Duration: {
				if (init && DIFDuration != null && DIFDuration(sender) == BehaveResult.Failure) {
					retResult = BehaveResult.Failure;
				}
				else if (DTFDuration != null) {
					retResult = DTFDuration(sender);
				}
				else {
					retResult = sender.ActiveAgent.Tick(sender);
				}
				break;
			}
			case (int)BLBehaviourLibraryPets.DecoratorType.IfGrounded: {
				if (init && DIFIfGrounded != null && DIFIfGrounded(sender) == BehaveResult.Failure) {
					retResult = BehaveResult.Failure;
				}
				else if (DTFIfGrounded != null) {
					retResult = DTFIfGrounded(sender);
				}
				else {
					retResult = sender.ActiveAgent.Tick(sender);
				}
				break;
			}
			case (int)BLBehaviourLibraryPets.DecoratorType.IfRandom: {
				if (init && DIFIfRandom != null && DIFIfRandom(sender) == BehaveResult.Failure) {
					retResult = BehaveResult.Failure;
				}
				else if (DTFIfRandom != null) {
					retResult = DTFIfRandom(sender);
				}
				else {
					retResult = sender.ActiveAgent.Tick(sender);
				}
				break;
			}
			// An id that belongs to no node of this tree is logged and treated as Failure.
			default: {
				Resources.LogError("Tree evaluation error: Invalid ID: " + id);
				retResult = BehaveResult.Failure;
				break;
			}
		}
		// Dispatch state is cleared whatever the result, so nothing carries over into the next
		// leaf.
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = (float)0;
		return retResult;
	}
	
	/// <summary>
	/// Mirrors TickAgent for resets. A registered reset forward replaces the agent's Reset and
	/// returns early. Ids without a case, or with no forward, fall through to the agent's Reset
	/// without logging any error.
	/// </summary>
	public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter) {
		activeID = id;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		switch (id) {
			case (int)BLBehaviourLibraryPets.ActionType.SeekTarget: {
				if (ARFSeekTarget != null) {
					ARFSeekTarget(sender);
					activeID = -1;
					return;
				}
				break;
			}
			case (int)BLBehaviourLibraryPets.ActionType.Stop: {
				if (ARFStop != null) {
					ARFStop(sender);
					activeID = -1;
					return;
				}
				break;
			}
			case (int)BLBehaviourLibraryPets.ActionType.StopFlying: {
				if (ARFStopFlying != null) {
					ARFStopFlying(sender);
					activeID = -1;
					return;
				}
				break;
			}
			case (int)BLBehaviourLibraryPets.ActionType.StartAnimation: {
				if (ARFStartAnimation != null) {
					ARFStartAnimation(sender);
					activeID = -1;
					return;
				}
				break;
			}
			case (int)BLBehaviourLibraryPets.ActionType.Wait: {
				if (ARFWait != null) {
					ARFWait(sender);
					activeID = -1;
					return;
				}
				break;
			}
			case (int)BLBehaviourLibraryPets.ActionType.Attack: {
				if (ARFAttack != null) {
					ARFAttack(sender);
					activeID = -1;
					return;
				}
				break;
			}
			case (int)BLBehaviourLibraryPets.ActionType.EnableBreath: {
				if (ARFEnableBreath != null) {
					ARFEnableBreath(sender);
					activeID = -1;
					return;
				}
				break;
			}
			case (int)BLBehaviourLibraryPets.ActionType.EvadeTarget: {
				if (ARFEvadeTarget != null) {
					ARFEvadeTarget(sender);
					activeID = -1;
					return;
				}
				break;
			}
			case (int)BLBehaviourLibraryPets.ActionType.FlyRandomDir: {
				if (ARFFlyRandomDir != null) {
					ARFFlyRandomDir(sender);
					activeID = -1;
					return;
				}
				break;
			}
			case (int)BLBehaviourLibraryPets.ActionType.FlyRandomDirHorisontal: {
				if (ARFFlyRandomDirHorisontal != null) {
					ARFFlyRandomDirHorisontal(sender);
					activeID = -1;
					return;
				}
				break;
			}
			case (int)BLBehaviourLibraryPets.DecoratorType.Duration: {
				if (DRFDuration != null) {
					DRFDuration(sender);
					activeID = -1;
					return;
				}
				break;
			}
			case (int)BLBehaviourLibraryPets.DecoratorType.IfGrounded: {
				if (DRFIfGrounded != null) {
					DRFIfGrounded(sender);
					activeID = -1;
					return;
				}
				break;
			}
			case (int)BLBehaviourLibraryPets.DecoratorType.IfRandom: {
				if (DRFIfRandom != null) {
					DRFIfRandom(sender);
					activeID = -1;
					return;
				}
				break;
			}
		}//End of switch
		// This fallback runs for unregistered forwards and for unknown ids alike.
		sender.ActiveAgent.Reset(sender);
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = (float)0;
	}
	
	/// <summary>
	/// Registers the first-tick forward for one id. Passing null clears it, so TickAgent skips the
	/// init step. Unknown ids return false and leave every field unchanged.
	/// </summary>
	public override bool SetInitForward(int id, TickForward init) {
		switch (id) {
			case (int)BLBehaviourLibraryPets.ActionType.SeekTarget: {
				this.AIFSeekTarget = init;
				break;
			}
			case (int)BLBehaviourLibraryPets.ActionType.Stop: {
				this.AIFStop = init;
				break;
			}
			case (int)BLBehaviourLibraryPets.ActionType.StopFlying: {
				this.AIFStopFlying = init;
				break;
			}
			case (int)BLBehaviourLibraryPets.ActionType.StartAnimation: {
				this.AIFStartAnimation = init;
				break;
			}
			case (int)BLBehaviourLibraryPets.ActionType.Wait: {
				this.AIFWait = init;
				break;
			}
			case (int)BLBehaviourLibraryPets.ActionType.Attack: {
				this.AIFAttack = init;
				break;
			}
			case (int)BLBehaviourLibraryPets.ActionType.EnableBreath: {
				this.AIFEnableBreath = init;
				break;
			}
			case (int)BLBehaviourLibraryPets.ActionType.EvadeTarget: {
				this.AIFEvadeTarget = init;
				break;
			}
			case (int)BLBehaviourLibraryPets.ActionType.FlyRandomDir: {
				this.AIFFlyRandomDir = init;
				break;
			}
			case (int)BLBehaviourLibraryPets.ActionType.FlyRandomDirHorisontal: {
				this.AIFFlyRandomDirHorisontal = init;
				break;
			}
			case (int)BLBehaviourLibraryPets.DecoratorType.Duration: {
				this.DIFDuration = init;
				break;
			}
			case (int)BLBehaviourLibraryPets.DecoratorType.IfGrounded: {
				this.DIFIfGrounded = init;
				break;
			}
			case (int)BLBehaviourLibraryPets.DecoratorType.IfRandom: {
				this.DIFIfRandom = init;
				break;
			}
			default: {
				//Error
				return false;
			}
		}
		return true;
	}
	
	/// <summary>
	/// Registers the per-tick forward for one id. Null restores the fallback to the agent's Tick,
	/// and unknown ids return false.
	/// </summary>
	public override bool SetTickForward(int id, TickForward tick) {
		switch (id) {
			case (int)BLBehaviourLibraryPets.ActionType.SeekTarget: {
				this.ATFSeekTarget = tick;
				break;
			}
			case (int)BLBehaviourLibraryPets.ActionType.Stop: {
				this.ATFStop = tick;
				break;
			}
			case (int)BLBehaviourLibraryPets.ActionType.StopFlying: {
				this.ATFStopFlying = tick;
				break;
			}
			case (int)BLBehaviourLibraryPets.ActionType.StartAnimation: {
				this.ATFStartAnimation = tick;
				break;
			}
			case (int)BLBehaviourLibraryPets.ActionType.Wait: {
				this.ATFWait = tick;
				break;
			}
			case (int)BLBehaviourLibraryPets.ActionType.Attack: {
				this.ATFAttack = tick;
				break;
			}
			case (int)BLBehaviourLibraryPets.ActionType.EnableBreath: {
				this.ATFEnableBreath = tick;
				break;
			}
			case (int)BLBehaviourLibraryPets.ActionType.EvadeTarget: {
				this.ATFEvadeTarget = tick;
				break;
			}
			case (int)BLBehaviourLibraryPets.ActionType.FlyRandomDir: {
				this.ATFFlyRandomDir = tick;
				break;
			}
			case (int)BLBehaviourLibraryPets.ActionType.FlyRandomDirHorisontal: {
				this.ATFFlyRandomDirHorisontal = tick;
				break;
			}
			case (int)BLBehaviourLibraryPets.DecoratorType.Duration: {
				this.DTFDuration = tick;
				break;
			}
			case (int)BLBehaviourLibraryPets.DecoratorType.IfGrounded: {
				this.DTFIfGrounded = tick;
				break;
			}
			case (int)BLBehaviourLibraryPets.DecoratorType.IfRandom: {
				this.DTFIfRandom = tick;
				break;
			}
			default: {
				//Error
				return false;
			}
		}
		return true;
	}
	
	/// <summary>
	/// Registers the reset forward for one id. Null restores the fallback to the agent's Reset, and
	/// unknown ids return false.
	/// </summary>
	public override bool SetResetForward(int id, ResetForward reset) {
		switch (id) {
			case (int)BLBehaviourLibraryPets.ActionType.SeekTarget: {
				this.ARFSeekTarget = reset;
				break;
			}
			case (int)BLBehaviourLibraryPets.ActionType.Stop: {
				this.ARFStop = reset;
				break;
			}
			case (int)BLBehaviourLibraryPets.ActionType.StopFlying: {
				this.ARFStopFlying = reset;
				break;
			}
			case (int)BLBehaviourLibraryPets.ActionType.StartAnimation: {
				this.ARFStartAnimation = reset;
				break;
			}
			case (int)BLBehaviourLibraryPets.ActionType.Wait: {
				this.ARFWait = reset;
				break;
			}
			case (int)BLBehaviourLibraryPets.ActionType.Attack: {
				this.ARFAttack = reset;
				break;
			}
			case (int)BLBehaviourLibraryPets.ActionType.EnableBreath: {
				this.ARFEnableBreath = reset;
				break;
			}
			case (int)BLBehaviourLibraryPets.ActionType.EvadeTarget: {
				this.ARFEvadeTarget = reset;
				break;
			}
			case (int)BLBehaviourLibraryPets.ActionType.FlyRandomDir: {
				this.ARFFlyRandomDir = reset;
				break;
			}
			case (int)BLBehaviourLibraryPets.ActionType.FlyRandomDirHorisontal: {
				this.ARFFlyRandomDirHorisontal = reset;
				break;
			}
			case (int)BLBehaviourLibraryPets.DecoratorType.Duration: {
				this.DRFDuration = reset;
				break;
			}
			case (int)BLBehaviourLibraryPets.DecoratorType.IfGrounded: {
				this.DRFIfGrounded = reset;
				break;
			}
			case (int)BLBehaviourLibraryPets.DecoratorType.IfRandom: {
				this.DRFIfRandom = reset;
				break;
			}
			default: {
				//Error
				return false;
			}
		}
		return true;
	}
	
	/// <summary>
	/// A null target is ignored. For every id this tree uses, the base overload receives the target
	/// and a name made of the enum member name plus "Action" or "Decorator".
	/// </summary>
	public override void ReflectForwards(object target) {
		if (target == null) {
			return;
		}
		base.ReflectForwards(target, (int)BLBehaviourLibraryPets.ActionType.SeekTarget, "SeekTargetAction");
		base.ReflectForwards(target, (int)BLBehaviourLibraryPets.ActionType.Stop, "StopAction");
		base.ReflectForwards(target, (int)BLBehaviourLibraryPets.ActionType.StopFlying, "StopFlyingAction");
		base.ReflectForwards(target, (int)BLBehaviourLibraryPets.ActionType.StartAnimation, "StartAnimationAction");
		base.ReflectForwards(target, (int)BLBehaviourLibraryPets.ActionType.Wait, "WaitAction");
		base.ReflectForwards(target, (int)BLBehaviourLibraryPets.ActionType.Attack, "AttackAction");
		base.ReflectForwards(target, (int)BLBehaviourLibraryPets.ActionType.EnableBreath, "EnableBreathAction");
		base.ReflectForwards(target, (int)BLBehaviourLibraryPets.ActionType.EvadeTarget, "EvadeTargetAction");
		base.ReflectForwards(target, (int)BLBehaviourLibraryPets.ActionType.FlyRandomDir, "FlyRandomDirAction");
		base.ReflectForwards(target, (int)BLBehaviourLibraryPets.ActionType.FlyRandomDirHorisontal, "FlyRandomDirHorisontalAction");
		base.ReflectForwards(target, (int)BLBehaviourLibraryPets.DecoratorType.Duration, "DurationDecorator");
		base.ReflectForwards(target, (int)BLBehaviourLibraryPets.DecoratorType.IfGrounded, "IfGroundedDecorator");
		base.ReflectForwards(target, (int)BLBehaviourLibraryPets.DecoratorType.IfRandom, "IfRandomDecorator");
	}
	
	/// <summary>
	/// idx0 is the index of the running child of the root sequence: 0 for node 1, 1 for node 4, 2
	/// for node 5. rst0 records that the root has state needing a reset.
	/// </summary>
	private int idx0 = 0;
	private bool rst0 = false;
	/// <summary>
	/// A child's Success advances idx0 but returns Running, so the next child starts on the next
	/// Tick, not the same one. If every child succeeds at once: node 1 gives idx0 = 1 and Running,
	/// node 4 gives idx0 = 2 and Running, node 5 gives idx0 = 3 and Success after Reset0. Any
	/// Failure resets the whole sequence at once.
	/// </summary>
	private BehaveResult Tick0(Tree sender) {
		rst0 = true;
		SetActiveComponent(0);
		switch (idx0) {
			case (0): {
				switch (Tick1(sender)) {
					case (BehaveResult.Success): {
						idx0++;
						if (idx0 >= 3) {
							Reset0(sender);
							return BehaveResult.Success;
						}
						return BehaveResult.Running;
					}
					case (BehaveResult.Failure): {
						Reset0(sender);
						return BehaveResult.Failure;
					}
				}
				// A child still Running leaves idx0 unchanged, so the same child is ticked again
				// next time.
				return BehaveResult.Running;
			}
			case (1): {
				switch (Tick4(sender)) {
					case (BehaveResult.Success): {
						idx0++;
						if (idx0 >= 3) {
							Reset0(sender);
							return BehaveResult.Success;
						}
						return BehaveResult.Running;
					}
					case (BehaveResult.Failure): {
						Reset0(sender);
						return BehaveResult.Failure;
					}
				}
				return BehaveResult.Running;
			}
			case (2): {
				switch (Tick5(sender)) {
					case (BehaveResult.Success): {
						idx0++;
						if (idx0 >= 3) {
							Reset0(sender);
							return BehaveResult.Success;
						}
						return BehaveResult.Running;
					}
					case (BehaveResult.Failure): {
						Reset0(sender);
						return BehaveResult.Failure;
					}
				}
				return BehaveResult.Running;
			}
			// An out-of-range index is treated as a finished sequence.
			default: {
				Reset0(sender);
				return BehaveResult.Success;
			}
		}
	}
	
	/// <summary>
	/// Resets the children in order. Each child has its own guard, so only children ticked since
	/// their last reset call ResetAgent.
	/// </summary>
	private void Reset0(Tree sender) {
		if (!rst0) {
			return;
		}
		idx0 = 0;
		Reset1(sender);
		Reset4(sender);
		Reset5(sender);
		rst0 = false;
	}
	
	/// <summary>
	/// Inner sequence over node 2 (start animation) and node 3 (seek target).
	/// </summary>
	private int idx1 = 0;
	private bool rst1 = false;
	/// <summary>
	/// Like Tick0, a Success from node 2 returns Running, so node 3 first runs on the following
	/// tick. Node 3's Success completes this sequence in the same tick.
	/// </summary>
	private BehaveResult Tick1(Tree sender) {
		rst1 = true;
		SetActiveComponent(1);
		switch (idx1) {
			case (0): {
				switch (Tick2(sender)) {
					case (BehaveResult.Success): {
						idx1++;
						if (idx1 >= 2) {
							Reset1(sender);
							return BehaveResult.Success;
						}
						return BehaveResult.Running;
					}
					case (BehaveResult.Failure): {
						Reset1(sender);
						return BehaveResult.Failure;
					}
				}
				return BehaveResult.Running;
			}
			case (1): {
				switch (Tick3(sender)) {
					case (BehaveResult.Success): {
						Reset1(sender);
						return BehaveResult.Success;
					}
					case (BehaveResult.Failure): {
						Reset1(sender);
						return BehaveResult.Failure;
					}
				}
				return BehaveResult.Running;
			}
			default: {
				Reset1(sender);
				return BehaveResult.Success;
			}
		}
	}
	
	/// <summary>
	/// Guarded by rst1. idx1 is zeroed so the next tick starts again at node 2.
	/// </summary>
	private void Reset1(Tree sender) {
		if (!rst1) {
			return;
		}
		idx1 = 0;
		Reset2(sender);
		Reset3(sender);
		rst1 = false;
	}
	
	private bool rst2 = false;
	/// <summary>
	/// Leaf for StartAnimation with "Fly". init2 goes false while the action is Running, so the
	/// init forward runs only on the first tick of each run. For example, true → Running → false,
	/// then a later Success sets it back to true and Reset2 calls ResetAgent.
	/// </summary>
	private BehaveResult Tick2(Tree sender) {
		rst2 = true;
		SetActiveComponent(2);
		BehaveResult r = sender.TickAgent((int)BLBehaviourLibraryPets.ActionType.StartAnimation, init2, sender, "Fly", 0f);
		// The last-ticked id is written after the dispatch returns, so a forward reading it during
		// the call still sees the previous leaf.
		sender.LastTickedAction = (int)BLBehaviourLibraryPets.ActionType.StartAnimation;
		init2 = r != BehaveResult.Running ? true : false;
		if (r == BehaveResult.Success) {
			Reset2(sender);
			return BehaveResult.Success;
		}
		if (r == BehaveResult.Failure) {
			Reset2(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	
	/// <summary>
	/// Also runs after a normal Success or Failure, so the reset forward or the agent's Reset fires
	/// once at the end of every run. rst2 prevents a second call from Reset1.
	/// </summary>
	private void Reset2(Tree sender) {
		if (!rst2) {
			return;
		}
		init2 = true;
		sender.ResetAgent((int)BLBehaviourLibraryPets.ActionType.StartAnimation, sender, "Fly", 0f);
		rst2 = false;
	}
	
	private bool rst3 = false;
	/// <summary>
	/// Leaf for SeekTarget, passing 12 as the float parameter. It is readable through
	/// ActiveFloatParameter during the dispatch. init3 follows the same first-tick rule as init2.
	/// </summary>
	private BehaveResult Tick3(Tree sender) {
		rst3 = true;
		SetActiveComponent(3);
		BehaveResult r = sender.TickAgent((int)BLBehaviourLibraryPets.ActionType.SeekTarget, init3, sender, string.Empty, 12f);
		sender.LastTickedAction = (int)BLBehaviourLibraryPets.ActionType.SeekTarget;
		init3 = r != BehaveResult.Running ? true : false;
		if (r == BehaveResult.Success) {
			Reset3(sender);
			return BehaveResult.Success;
		}
		if (r == BehaveResult.Failure) {
			Reset3(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	
	/// <summary>
	/// Must pass the same id and parameters as Tick3, so the reset forward sees the values the
	/// action ran with.
	/// </summary>
	private void Reset3(Tree sender) {
		if (!rst3) {
			return;
		}
		init3 = true;
		sender.ResetAgent((int)BLBehaviourLibraryPets.ActionType.SeekTarget, sender, string.Empty, 12f);
		rst3 = false;
	}
	
	private bool rst4 = false;
	/// <summary>
	/// Ticks the owned subtree with the sender's active agent and data. Success and Failure pass
	/// through after a reset; any other result counts as Running.
	/// </summary>
	private BehaveResult Tick4(Tree sender) {
		rst4 = true;
		SetActiveComponent(4);
		BehaveResult r = this.ref4.Tick(sender.ActiveAgent, sender, (object)sender.ActiveData);
		switch (r) {
			case (BehaveResult.Success): {
				Reset4(sender);
				return BehaveResult.Success;
			}
			case (BehaveResult.Failure): {
				Reset4(sender);
				return BehaveResult.Failure;
			}
			default: {
				return BehaveResult.Running;
			}
		}
	}
	
	/// <summary>
	/// Resets the subtree only if node 4 was ticked since its last reset. The subtree also applies
	/// its own tick-time deferral.
	/// </summary>
	private void Reset4(Tree sender) {
		if (!rst4) {
			return;
		}
		this.ref4.Reset(sender.ActiveAgent, sender, (object)sender.ActiveData);
		rst4 = false;
	}
	
	private bool rst5 = false;
	/// <summary>
	/// Decorator node: IfGrounded is ticked first, and its result decides what happens to node 6.
	/// </summary>
	private BehaveResult Tick5(Tree sender) {
		rst5 = true;
		SetActiveComponent(5);
		BehaveResult r = sender.TickAgent((int)BLBehaviourLibraryPets.DecoratorType.IfGrounded, init5, sender, string.Empty, 0f);
		sender.LastTickedDecorator = (int)BLBehaviourLibraryPets.DecoratorType.IfGrounded;
		switch (r) {
			// Decorator Success: node 6 decides, and its Success or Failure resets both nodes and
			// is returned.
			case (BehaveResult.Success): {
				switch (Tick6(sender)) {
					case (BehaveResult.Success): {
						Reset5(sender);
						return BehaveResult.Success;
					}
					case (BehaveResult.Failure): {
						Reset5(sender);
						return BehaveResult.Failure;
					}
					default: {
						// While node 6 runs, init5 is kept false so the decorator's init forward
						// does not run again.
						init5 = false;
						return BehaveResult.Running;
					}
				}
			}
			// A failed decorator check resets this node and reports Success, so the root sequence
			// still completes when the check fails.
			case (BehaveResult.Failure): {
				Reset5(sender);
				return BehaveResult.Success;
			}
			// Decorator Running: node 6 is still ticked. If it finishes, only node 6 is reset and
			// this node stays Running. For example, Running then Success triggers Reset6 and
			// returns Running, and the next tick restarts node 6 with init6 true.
			default: {
				switch (Tick6(sender)) {
					case (BehaveResult.Success):
					case (BehaveResult.Failure): {
						Reset6(sender);
						break;
					}
				}
				init5 = false;
				return BehaveResult.Running;
			}
		}
	}
	
	/// <summary>
	/// Resets the decorator through ResetAgent before resetting node 6, and restores init5 so the
	/// next tick starts a fresh decorator run.
	/// </summary>
	private void Reset5(Tree sender) {
		if (!rst5) {
			return;
		}
		init5 = true;
		sender.ResetAgent((int)BLBehaviourLibraryPets.DecoratorType.IfGrounded, sender, string.Empty, 0f);
		Reset6(sender);
		rst5 = false;
	}
	
	private bool rst6 = false;
	/// <summary>
	/// Leaf for StopFlying with no parameters. init6 follows the same first-tick rule as the other
	/// leaves.
	/// </summary>
	private BehaveResult Tick6(Tree sender) {
		rst6 = true;
		SetActiveComponent(6);
		BehaveResult r = sender.TickAgent((int)BLBehaviourLibraryPets.ActionType.StopFlying, init6, sender, string.Empty, 0f);
		sender.LastTickedAction = (int)BLBehaviourLibraryPets.ActionType.StopFlying;
		init6 = r != BehaveResult.Running ? true : false;
		if (r == BehaveResult.Success) {
			Reset6(sender);
			return BehaveResult.Success;
		}
		if (r == BehaveResult.Failure) {
			Reset6(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	
	/// <summary>
	/// Guarded by rst6, so the calls from both Tick5 and Reset5 reach ResetAgent at most once per
	/// run.
	/// </summary>
	private void Reset6(Tree sender) {
		if (!rst6) {
			return;
		}
		init6 = true;
		sender.ResetAgent((int)BLBehaviourLibraryPets.ActionType.StopFlying, sender, string.Empty, 0f);
		rst6 = false;
	}
}
