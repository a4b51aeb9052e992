/// <summary>
/// Runs one fixed behaviour tree for an agent as a set of numbered node methods: each TickN
/// evaluates one node and each ResetN returns that node and its subtree to their starting state.
/// Tick publishes the agent and data, walks the tree from the root sequence in Tick36 and clears
/// both again. A Reset that arrives during that walk is held back until the walk ends. Nodes never
/// run actions or conditions themselves: they pass an action or decorator ID, with a string and a
/// float parameter, to the sender tree's TickAgent and ResetAgent, which call delegates registered
/// through SetInitForward, SetTickForward and SetResetForward or fall back to the agent's own Tick
/// and Reset. Node progress persists between ticks in the per-node rst, init and idx fields, so a
/// node that returned Running carries on from the same point on the next tick.
/// </summary>
public class BTBehaviourLibraryPetsT26 : Behave.Runtime.Tree
{

	/// <summary>
	/// Float parameter of the TickAgent or ResetAgent call in progress, readable through
	/// ActiveFloatParameter while a handler runs; TickAgent sets it back to 0 before it returns.
	/// </summary>
	private float activeFloatParameter;
	/// <summary>
	/// Agent given to the current Tick or Reset and returned by ActiveAgent; it is set back to null
	/// when the walk ends, so outside Tick and Reset it is null.
	/// </summary>
	private Behave.Runtime.IAgent activeAgent;
	/// <summary>
	/// Caller data for the current Tick or Reset, returned by ActiveData and cleared to null in the
	/// same places as activeAgent.
	/// </summary>
	private object activeData;
	/// <summary>
	/// Nested tree of the node most recently entered, chosen by SetActiveComponent; null whenever
	/// the active node is not a reference node.
	/// </summary>
	private Behave.Runtime.Tree activeReferenceTree;
	/// <summary>
	/// Runtime time captured from Behave.Runtime.Resources.Time at the start of every Tick.
	/// </summary>
	private float lastTickTime;
	/// <summary>
	/// Integer form of whichever of LastTickedAction or LastTickedDecorator was written last, since
	/// both setters store into this one field.
	/// </summary>
	private int lastTicked;
	/// <summary>
	/// True only while Tick is walking the tree; Reset checks it so that it never clears node state
	/// while node methods are still on the call stack.
	/// </summary>
	private bool tickActive;
	/// <summary>
	/// Set by a Reset that arrived during a walk; Tick sees it after the walk and carries out that
	/// Reset then.
	/// </summary>
	private bool resetRequest;
	/// <summary>
	/// Init flag of the TickAgent call in progress, copied from its argument.
	/// </summary>
	private bool init;
	/// <summary>
	/// Each action has three optional delegates: the AIF one runs only on the first tick of a run
	/// and can veto it with Failure, the ATF one replaces the agent's own Tick, and the ARF one
	/// replaces the agent's own Reset. All start null and are filled only through the
	/// SetInitForward, SetTickForward and SetResetForward switches, keyed by the action ID.
	/// </summary>
	private Behave.Runtime.TickForward AIFStop;
	private Behave.Runtime.TickForward ATFStop;
	private Behave.Runtime.ResetForward ARFStop;
	private Behave.Runtime.TickForward AIFStartAnimation;
	private Behave.Runtime.TickForward ATFStartAnimation;
	private Behave.Runtime.ResetForward ARFStartAnimation;
	private Behave.Runtime.TickForward AIFFacePlayer;
	private Behave.Runtime.TickForward ATFFacePlayer;
	private Behave.Runtime.ResetForward ARFFacePlayer;
	private Behave.Runtime.TickForward AIFJump;
	private Behave.Runtime.TickForward ATFJump;
	private Behave.Runtime.ResetForward ARFJump;
	private Behave.Runtime.TickForward AIFFly;
	private Behave.Runtime.TickForward ATFFly;
	private Behave.Runtime.ResetForward ARFFly;
	private Behave.Runtime.TickForward AIFDragonSeekTarget;
	private Behave.Runtime.TickForward ATFDragonSeekTarget;
	private Behave.Runtime.ResetForward ARFDragonSeekTarget;
	private Behave.Runtime.TickForward AIFSeekTarget;
	private Behave.Runtime.TickForward ATFSeekTarget;
	private Behave.Runtime.ResetForward ARFSeekTarget;
	private Behave.Runtime.TickForward AIFStopFlying;
	private Behave.Runtime.TickForward ATFStopFlying;
	private Behave.Runtime.ResetForward ARFStopFlying;
	private Behave.Runtime.TickForward AIFDragonSeekPlayer;
	private Behave.Runtime.TickForward ATFDragonSeekPlayer;
	private Behave.Runtime.ResetForward ARFDragonSeekPlayer;
	private Behave.Runtime.TickForward AIFSeekPlayer;
	private Behave.Runtime.TickForward ATFSeekPlayer;
	private Behave.Runtime.ResetForward ARFSeekPlayer;
	private Behave.Runtime.TickForward AIFWait;
	private Behave.Runtime.TickForward ATFWait;
	private Behave.Runtime.ResetForward ARFWait;
	private Behave.Runtime.TickForward AIFDieEffect;
	private Behave.Runtime.TickForward ATFDieEffect;
	private Behave.Runtime.ResetForward ARFDieEffect;
	private Behave.Runtime.TickForward AIFTeleportToPlayer;
	private Behave.Runtime.TickForward ATFTeleportToPlayer;
	private Behave.Runtime.ResetForward ARFTeleportToPlayer;
	private Behave.Runtime.TickForward AIFNotifyDeath;
	private Behave.Runtime.TickForward ATFNotifyDeath;
	private Behave.Runtime.ResetForward ARFNotifyDeath;
	private Behave.Runtime.TickForward AIFPetLoseExperience;
	private Behave.Runtime.TickForward ATFPetLoseExperience;
	private Behave.Runtime.ResetForward ARFPetLoseExperience;
	private Behave.Runtime.TickForward AIFDestroy;
	private Behave.Runtime.TickForward ATFDestroy;
	private Behave.Runtime.ResetForward ARFDestroy;
	private Behave.Runtime.TickForward AIFWalkRandomDir;
	private Behave.Runtime.TickForward ATFWalkRandomDir;
	private Behave.Runtime.ResetForward ARFWalkRandomDir;
	private Behave.Runtime.TickForward AIFEnableBreath;
	private Behave.Runtime.TickForward ATFEnableBreath;
	private Behave.Runtime.ResetForward ARFEnableBreath;
	private Behave.Runtime.TickForward AIFFlyRandomDir;
	private Behave.Runtime.TickForward ATFFlyRandomDir;
	private Behave.Runtime.ResetForward ARFFlyRandomDir;
	private Behave.Runtime.TickForward AIFFlyRandomDirHorisontal;
	private Behave.Runtime.TickForward ATFFlyRandomDirHorisontal;
	private Behave.Runtime.ResetForward ARFFlyRandomDirHorisontal;
	private Behave.Runtime.TickForward AIFEvadeTarget;
	private Behave.Runtime.TickForward ATFEvadeTarget;
	private Behave.Runtime.ResetForward ARFEvadeTarget;
	private Behave.Runtime.TickForward AIFAttack;
	private Behave.Runtime.TickForward ATFAttack;
	private Behave.Runtime.ResetForward ARFAttack;
	/// <summary>
	/// Decorators use the same three-delegate layout under DIF, DTF and DRF names; the Success,
	/// Failure or Running they return steers the decorator nodes, as traced at Tick2.
	/// </summary>
	private Behave.Runtime.TickForward DIFWhilePlayerInRange;
	private Behave.Runtime.TickForward DTFWhilePlayerInRange;
	private Behave.Runtime.ResetForward DRFWhilePlayerInRange;
	private Behave.Runtime.TickForward DIFWhilePlayerNotInRange;
	private Behave.Runtime.TickForward DTFWhilePlayerNotInRange;
	private Behave.Runtime.ResetForward DRFWhilePlayerNotInRange;
	private Behave.Runtime.TickForward DIFIfRandom;
	private Behave.Runtime.TickForward DTFIfRandom;
	private Behave.Runtime.ResetForward DRFIfRandom;
	private Behave.Runtime.TickForward DIFIfNotFlying;
	private Behave.Runtime.TickForward DTFIfNotFlying;
	private Behave.Runtime.ResetForward DRFIfNotFlying;
	private Behave.Runtime.TickForward DIFIfFlying;
	private Behave.Runtime.TickForward DTFIfFlying;
	private Behave.Runtime.ResetForward DRFIfFlying;
	private Behave.Runtime.TickForward DIFIfTargetHigh;
	private Behave.Runtime.TickForward DTFIfTargetHigh;
	private Behave.Runtime.ResetForward DRFIfTargetHigh;
	private Behave.Runtime.TickForward DIFIfGrounded;
	private Behave.Runtime.TickForward DTFIfGrounded;
	private Behave.Runtime.ResetForward DRFIfGrounded;
	private Behave.Runtime.TickForward DIFWhileHealth;
	private Behave.Runtime.TickForward DTFWhileHealth;
	private Behave.Runtime.ResetForward DRFWhileHealth;
	private Behave.Runtime.TickForward DIFWhileNotHealth;
	private Behave.Runtime.TickForward DTFWhileNotHealth;
	private Behave.Runtime.ResetForward DRFWhileNotHealth;
	private Behave.Runtime.TickForward DIFIfPlayerHigh;
	private Behave.Runtime.TickForward DTFIfPlayerHigh;
	private Behave.Runtime.ResetForward DRFIfPlayerHigh;
	private Behave.Runtime.TickForward DIFDuration;
	private Behave.Runtime.TickForward DTFDuration;
	private Behave.Runtime.ResetForward DRFDuration;
	private Behave.Runtime.TickForward DIFWhileTargetNotInRange;
	private Behave.Runtime.TickForward DTFWhileTargetNotInRange;
	private Behave.Runtime.ResetForward DRFWhileTargetNotInRange;
	private Behave.Runtime.TickForward DIFWhileTargetInRange;
	private Behave.Runtime.TickForward DTFWhileTargetInRange;
	private Behave.Runtime.ResetForward DRFWhileTargetInRange;
	private Behave.Runtime.TickForward DIFWhileNotCreative;
	private Behave.Runtime.TickForward DTFWhileNotCreative;
	private Behave.Runtime.ResetForward DRFWhileNotCreative;
	private Behave.Runtime.TickForward DIFWhileTargetIsLoot;
	private Behave.Runtime.TickForward DTFWhileTargetIsLoot;
	private Behave.Runtime.ResetForward DRFWhileTargetIsLoot;
	private Behave.Runtime.TickForward DIFWhileTargetIsMob;
	private Behave.Runtime.TickForward DTFWhileTargetIsMob;
	private Behave.Runtime.ResetForward DRFWhileTargetIsMob;
	private Behave.Runtime.TickForward DIFWhileAlive;
	private Behave.Runtime.TickForward DTFWhileAlive;
	private Behave.Runtime.ResetForward DRFWhileAlive;
	/// <summary>
	/// Node number last passed to SetActiveComponent; -1 until the first node runs, and it keeps
	/// its last value after a walk ends.
	/// </summary>
	private int activeComponent;
	/// <summary>
	/// Action or decorator ID that TickAgent or ResetAgent is dispatching; -1 between calls.
	/// </summary>
	private int activeID;
	/// <summary>
	/// String parameter of the current dispatch, returned by ActiveStringParameter; reset to the
	/// empty string when TickAgent finishes.
	/// </summary>
	private string activeStringParameter;
	/// <summary>
	/// Context value written through ActiveContext; every Reset that completes sets it back to
	/// Unknown.
	/// </summary>
	private BLBehaviourLibraryPets.ContextType activeContext;
	/// <summary>
	/// Enum form of the last action ID written through LastTickedAction; Reset returns it to
	/// Unknown.
	/// </summary>
	private BLBehaviourLibraryPets.ActionType lastTickedAction;
	private BLBehaviourLibraryPets.DecoratorType lastTickedDecorator;
	/// <summary>
	/// Per-node state, suffixed by node number. rstN is set when node N is ticked and cleared by
	/// ResetN, so a reset only reaches nodes that ran since the previous reset. initN stays true
	/// until node N's action or decorator returns Running. idxN is the child a sequence node
	/// resumes at. refN is the nested tree a reference node ticks.
	/// </summary>
	private bool rst0;
	private bool init0;
	private int idx1;
	private bool rst1;
	private bool rst2;
	private bool init2;
	private int idx3;
	private bool rst3;
	private bool rst4;
	private bool init4;
	private bool rst5;
	/// <summary>
	/// Nodes 5 and 25 both use a BTBehaviourLibraryPetsT41, 13 and 22 a T29, and 15 and 24 a T30,
	/// yet each node owns a separate instance, so a nested tree left Running in one branch keeps
	/// its progress apart from the same tree type in another branch.
	/// </summary>
	private BTBehaviourLibraryPetsT41 ref5;
	private bool rst6;
	private bool init6;
	private int idx7;
	private bool rst7;
	private bool rst8;
	private bool init8;
	private int idx9;
	private bool rst9;
	private bool rst10;
	private bool init10;
	private int idx11;
	private bool rst11;
	private bool rst12;
	private bool init12;
	private bool rst13;
	private BTBehaviourLibraryPetsT29 ref13;
	private bool rst14;
	private bool init14;
	private bool rst15;
	private BTBehaviourLibraryPetsT30 ref15;
	private bool rst16;
	private bool init16;
	private bool rst17;
	private BTBehaviourLibraryPetsT40 ref17;
	private int idx18;
	private bool rst18;
	private bool rst19;
	private bool init19;
	private int idx20;
	private bool rst20;
	private bool rst21;
	private bool init21;
	private bool rst22;
	private BTBehaviourLibraryPetsT29 ref22;
	private bool rst23;
	private bool init23;
	private bool rst24;
	private BTBehaviourLibraryPetsT30 ref24;
	private bool rst25;
	private BTBehaviourLibraryPetsT41 ref25;
	private bool rst26;
	private bool init26;
	private int idx27;
	private bool rst27;
	private bool rst28;
	private bool init28;
	private int idx29;
	private bool rst29;
	private bool rst30;
	private bool init30;
	private bool rst31;
	private BTBehaviourLibraryPetsT34 ref31;
	private bool rst32;
	private bool init32;
	private bool rst33;
	private BTBehaviourLibraryPetsT35 ref33;
	private bool rst34;
	private BTBehaviourLibraryPetsT42 ref34;
	private bool rst35;
	private BTBehaviourLibraryPetsT31 ref35;
	private int idx36;
	private bool rst36;
	private bool rst37;
	private bool init37;

	/// <summary>
	/// Fills node state before Init and ReflectForwards run: -1 and Unknown sentinels, every initN
	/// true so each action and decorator gets its init call on its first tick, and one nested tree
	/// object per reference node.
	/// </summary>
	internal BTBehaviourLibraryPetsT26 (Behave.Runtime.IAgent agent, bool reflectAgent) : base ()
	{
		activeComponent = -1;
		activeID = -1;
		activeStringParameter = string.Empty;
		activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
		lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
		init0 = true;
		init2 = true;
		init4 = true;
		ref5 = new BTBehaviourLibraryPetsT41();
		init6 = true;
		init8 = true;
		init10 = true;
		init12 = true;
		ref13 = new BTBehaviourLibraryPetsT29();
		init14 = true;
		ref15 = new BTBehaviourLibraryPetsT30();
		init16 = true;
		ref17 = new BTBehaviourLibraryPetsT40();
		init19 = true;
		init21 = true;
		ref22 = new BTBehaviourLibraryPetsT29();
		init23 = true;
		ref24 = new BTBehaviourLibraryPetsT30();
		ref25 = new BTBehaviourLibraryPetsT41();
		init26 = true;
		init28 = true;
		init30 = true;
		ref31 = new BTBehaviourLibraryPetsT34();
		init32 = true;
		ref33 = new BTBehaviourLibraryPetsT35();
		ref34 = new BTBehaviourLibraryPetsT42();
		ref35 = new BTBehaviourLibraryPetsT31();
		init37 = true;
		// The library-wide Core.Init call comes first, then this tree's Init receives the agent;
		// both run only after the node fields above hold their starting values.
		Behave.Runtime.Core.Init();

		this.Init(agent);

		// With reflectAgent true, ReflectForwards is run on the agent so handlers named after each
		// action and decorator can be bound to the forward delegates; with false, delegates must
		// be registered through the Set...Forward methods.
		if (reflectAgent)
		{
			this.ReflectForwards(agent);
		}
	}


	/// <summary>
	/// Convenience constructor that always reflects the agent.
	/// </summary>
	internal BTBehaviourLibraryPetsT26 (Behave.Runtime.IAgent agent) : this (agent, true)
	{

	}

	/// <summary>
	/// Gives the runtime the enum type that names this library's actions.
	/// </summary>
	public override System.Type LibraryActions
	{
		get
		{
			return typeof(BLBehaviourLibraryPets.ActionType);
		}
	}

	/// <summary>
	/// Write-only; the integer is stored as a ContextType and stays until the next completed Reset
	/// sets it to Unknown.
	/// </summary>
	public override int ActiveContext
	{
		set
		{
			this.activeContext = (BLBehaviourLibraryPets.ContextType)value;
		}
	}

	public override float Frequency
	{
		get
		{
			// Frequency as specified in the tree properties
			return 3f;
		}
	}

	public override string ActiveStringParameter
	{
		get
		{
			return activeStringParameter;
		}
	}

	public override float ActiveFloatParameter
	{
		get
		{
			return activeFloatParameter;
		}
	}

	public override Behave.Runtime.IAgent ActiveAgent
	{
		get
		{
			return activeAgent;
		}
	}

	public override object ActiveData
	{
		get
		{
			return activeData;
		}
	}

	/// <summary>
	/// Write-only; stores the ID both as an ActionType and in lastTicked. Example: Tick0 writes 8
	/// here, so lastTicked is 8 until a decorator node writes its own ID.
	/// </summary>
	public override int LastTickedAction
	{
		set
		{
			this.lastTickedAction = (BLBehaviourLibraryPets.ActionType)value;
			lastTicked = (int)lastTickedAction;
		}
	}

	/// <summary>
	/// Write-only counterpart for decorators; it overwrites the same lastTicked field, so
	/// lastTicked holds whichever kind of node was recorded last.
	/// </summary>
	public override int LastTickedDecorator
	{
		set
		{
			this.lastTickedDecorator = (BLBehaviourLibraryPets.DecoratorType)value;
			lastTicked = (int)lastTickedDecorator;
		}
	}

	public override string Name
	{
		get
		{
			return "FLYING/DragonBehaviour"; // Tree asset name
		}
	}

	/// <summary>
	/// Returns the tree asset name, so logs and debuggers show "FLYING/DragonBehaviour" for this
	/// tree.
	/// </summary>
	public override string ToString()
	{
		return Name;
	}

	public override int ActiveComponent
	{
		get
		{
			return activeComponent;
		}
	}

	public override Behave.Runtime.Tree ActiveReferenceTree
	{
		get
		{
			return activeReferenceTree;
		}
	}

	public override byte[] AssetData
	{
		get
		{
			// No serialized asset bytes exist for this tree, so null is returned.
			return null;
		}
	}

	/// <summary>
	/// Always reports true; the setter discards any value written to it.
	/// </summary>
	public override bool Plugged
	{
		get
		{
			return true;
		}

		set
		{

		}
	}

	/// <summary>
	/// Records the node that is now running. For the eleven reference nodes (5, 13, 15, 17, 22, 24,
	/// 25, 31, 33, 34, 35) it also exposes that node's nested tree as ActiveReferenceTree; every
	/// other node number clears it to null. Example: Tick13 passes 13, so ActiveReferenceTree is
	/// ref13 while that nested tree runs, and Tick14 then passes 14, which sets it back to null.
	/// </summary>
	private void SetActiveComponent(int id)
	{
		activeComponent = id;

		switch (id)
		{
		case 5:
			activeReferenceTree = ref5;
			break;
		case 13:
			activeReferenceTree = ref13;
			break;
		case 15:
			activeReferenceTree = ref15;
			break;
		case 31:
			activeReferenceTree = ref31;
			break;
		case 33:
			activeReferenceTree = ref33;
			break;
		case 22:
			activeReferenceTree = ref22;
			break;
		case 24:
			activeReferenceTree = ref24;
			break;
		case 25:
			activeReferenceTree = ref25;
			break;
		case 17:
			activeReferenceTree = ref17;
			break;
		case 34:
			activeReferenceTree = ref34;
			break;
		case 35:
			activeReferenceTree = ref35;
			break;
		default:
			activeReferenceTree = null;
			break;
		}
	}


	/// <summary>
	/// Entry for one tree update. It publishes agent and data so that, when the caller passes this
	/// tree as sender, nodes and handlers read them back through ActiveAgent and ActiveData; it
	/// stamps the time, runs the root and then clears agent and data again.
	/// </summary>
	public override Behave.Runtime.BehaveResult Tick(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		tickActive = true;
		this.activeAgent = agent;
		this.activeData = data;
		lastTickTime = Behave.Runtime.Resources.Time;
		// Tick36 is the root sequence; its result is what this update returns.
		Behave.Runtime.BehaveResult eval = this.Tick36(sender);
		this.activeData = null;
		this.activeAgent = null;
		tickActive = false;

		// A Reset made from inside the walk only set resetRequest; it is carried out here, once
		// tickActive is false, with the same agent, sender and data, and the root's result from
		// this update is still returned.
		if (resetRequest)
		{
			Reset(agent, sender, data);
		}


		return eval;
	}

	/// <summary>
	/// Resets the whole tree from the root. During a walk it only records the request, because node
	/// methods still on the call stack would go on writing idx, init and rst fields after the reset
	/// had cleared them.
	/// </summary>
	public override void Reset(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		if (tickActive)
		{
			resetRequest = true;
			return;
		}

		resetRequest = false;
		this.activeAgent = agent;
		this.activeData = data;
		// Reset36 cascades through every node whose rst flag is set, calling ResetAgent for
		// actions and decorators and Reset on nested trees, so nodes that never ran cause no
		// handler calls.
		this.Reset36(sender);
		this.activeData = null;
		this.activeAgent = null;
		// Record-keeping fields return to Unknown only after the cascade, so the next update
		// starts with no last action, decorator or context.
		this.lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
		this.lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
		activeContext = BLBehaviourLibraryPets.ContextType.Unknown;

	}

	/// <summary>
	/// Runs one action or decorator by ID for a node. The ID and both parameters are stored first
	/// so handlers can read them through ActiveStringParameter and ActiveFloatParameter during the
	/// call; they are cleared again before the method returns, whatever the result.
	/// </summary>
	public override Behave.Runtime.BehaveResult TickAgent(int id, bool init, Behave.Runtime.Tree sender, string stringParameter, float floatParameter)
	{
		Behave.Runtime.BehaveResult res = Behave.Runtime.BehaveResult.Success;
		activeID = id;
		this.init = init;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;

		switch (id)
		{
		// Every case follows one pattern. On the first tick of a run (init true) a registered init
		// delegate may return Failure, which ends the call with Failure; otherwise the tick
		// delegate decides the result, or the agent's own Tick does when no tick delegate is
		// registered. An init delegate returning Success or Running does not end the call.
		// Example: id 22, init true, AIFStop returns Running, ATFStop is null, so the result comes
		// from sender.ActiveAgent.Tick(sender).
		case 22:
			if (init && this.AIFStop != null && this.AIFStop(sender) == Behave.Runtime.BehaveResult.Failure)
			{
				res = Behave.Runtime.BehaveResult.Failure;
			} else if (this.ATFStop != null) {
				res = this.ATFStop(sender);
			} else {
				res = sender.ActiveAgent.Tick(sender);
			}
			break;
		case 20:
			if (init && this.AIFStartAnimation != null && this.AIFStartAnimation(sender) == Behave.Runtime.BehaveResult.Failure)
			{
				res = Behave.Runtime.BehaveResult.Failure;
			} else if (this.ATFStartAnimation != null) {
				res = this.ATFStartAnimation(sender);
			} else {
				res = sender.ActiveAgent.Tick(sender);
			}
			break;
		case 10:
			if (init && this.AIFFacePlayer != null && this.AIFFacePlayer(sender) == Behave.Runtime.BehaveResult.Failure)
			{
				res = Behave.Runtime.BehaveResult.Failure;
			} else if (this.ATFFacePlayer != null) {
				res = this.ATFFacePlayer(sender);
			} else {
				res = sender.ActiveAgent.Tick(sender);
			}
			break;
		case 14:
			if (init && this.AIFJump != null && this.AIFJump(sender) == Behave.Runtime.BehaveResult.Failure)
			{
				res = Behave.Runtime.BehaveResult.Failure;
			} else if (this.ATFJump != null) {
				res = this.ATFJump(sender);
			} else {
				res = sender.ActiveAgent.Tick(sender);
			}
			break;
		case 11:
			if (init && this.AIFFly != null && this.AIFFly(sender) == Behave.Runtime.BehaveResult.Failure)
			{
				res = Behave.Runtime.BehaveResult.Failure;
			} else if (this.ATFFly != null) {
				res = this.ATFFly(sender);
			} else {
				res = sender.ActiveAgent.Tick(sender);
			}
			break;
		case 7:
			if (init && this.AIFDragonSeekTarget != null && this.AIFDragonSeekTarget(sender) == Behave.Runtime.BehaveResult.Failure)
			{
				res = Behave.Runtime.BehaveResult.Failure;
			} else if (this.ATFDragonSeekTarget != null) {
				res = this.ATFDragonSeekTarget(sender);
			} else {
				res = sender.ActiveAgent.Tick(sender);
			}
			break;
		case 19:
			if (init && this.AIFSeekTarget != null && this.AIFSeekTarget(sender) == Behave.Runtime.BehaveResult.Failure)
			{
				res = Behave.Runtime.BehaveResult.Failure;
			} else if (this.ATFSeekTarget != null) {
				res = this.ATFSeekTarget(sender);
			} else {
				res = sender.ActiveAgent.Tick(sender);
			}
			break;
		case 23:
			if (init && this.AIFStopFlying != null && this.AIFStopFlying(sender) == Behave.Runtime.BehaveResult.Failure)
			{
				res = Behave.Runtime.BehaveResult.Failure;
			} else if (this.ATFStopFlying != null) {
				res = this.ATFStopFlying(sender);
			} else {
				res = sender.ActiveAgent.Tick(sender);
			}
			break;
		case 6:
			if (init && this.AIFDragonSeekPlayer != null && this.AIFDragonSeekPlayer(sender) == Behave.Runtime.BehaveResult.Failure)
			{
				res = Behave.Runtime.BehaveResult.Failure;
			} else if (this.ATFDragonSeekPlayer != null) {
				res = this.ATFDragonSeekPlayer(sender);
			} else {
				res = sender.ActiveAgent.Tick(sender);
			}
			break;
		case 18:
			if (init && this.AIFSeekPlayer != null && this.AIFSeekPlayer(sender) == Behave.Runtime.BehaveResult.Failure)
			{
				res = Behave.Runtime.BehaveResult.Failure;
			} else if (this.ATFSeekPlayer != null) {
				res = this.ATFSeekPlayer(sender);
			} else {
				res = sender.ActiveAgent.Tick(sender);
			}
			break;
		case 25:
			if (init && this.AIFWait != null && this.AIFWait(sender) == Behave.Runtime.BehaveResult.Failure)
			{
				res = Behave.Runtime.BehaveResult.Failure;
			} else if (this.ATFWait != null) {
				res = this.ATFWait(sender);
			} else {
				res = sender.ActiveAgent.Tick(sender);
			}
			break;
		case 5:
			if (init && this.AIFDieEffect != null && this.AIFDieEffect(sender) == Behave.Runtime.BehaveResult.Failure)
			{
				res = Behave.Runtime.BehaveResult.Failure;
			} else if (this.ATFDieEffect != null) {
				res = this.ATFDieEffect(sender);
			} else {
				res = sender.ActiveAgent.Tick(sender);
			}
			break;
		case 24:
			if (init && this.AIFTeleportToPlayer != null && this.AIFTeleportToPlayer(sender) == Behave.Runtime.BehaveResult.Failure)
			{
				res = Behave.Runtime.BehaveResult.Failure;
			} else if (this.ATFTeleportToPlayer != null) {
				res = this.ATFTeleportToPlayer(sender);
			} else {
				res = sender.ActiveAgent.Tick(sender);
			}
			break;
		case 16:
			if (init && this.AIFNotifyDeath != null && this.AIFNotifyDeath(sender) == Behave.Runtime.BehaveResult.Failure)
			{
				res = Behave.Runtime.BehaveResult.Failure;
			} else if (this.ATFNotifyDeath != null) {
				res = this.ATFNotifyDeath(sender);
			} else {
				res = sender.ActiveAgent.Tick(sender);
			}
			break;
		case 17:
			if (init && this.AIFPetLoseExperience != null && this.AIFPetLoseExperience(sender) == Behave.Runtime.BehaveResult.Failure)
			{
				res = Behave.Runtime.BehaveResult.Failure;
			} else if (this.ATFPetLoseExperience != null) {
				res = this.ATFPetLoseExperience(sender);
			} else {
				res = sender.ActiveAgent.Tick(sender);
			}
			break;
		case 4:
			if (init && this.AIFDestroy != null && this.AIFDestroy(sender) == Behave.Runtime.BehaveResult.Failure)
			{
				res = Behave.Runtime.BehaveResult.Failure;
			} else if (this.ATFDestroy != null) {
				res = this.ATFDestroy(sender);
			} else {
				res = sender.ActiveAgent.Tick(sender);
			}
			break;
		case 26:
			if (init && this.AIFWalkRandomDir != null && this.AIFWalkRandomDir(sender) == Behave.Runtime.BehaveResult.Failure)
			{
				res = Behave.Runtime.BehaveResult.Failure;
			} else if (this.ATFWalkRandomDir != null) {
				res = this.ATFWalkRandomDir(sender);
			} else {
				res = sender.ActiveAgent.Tick(sender);
			}
			break;
		case 8:
			if (init && this.AIFEnableBreath != null && this.AIFEnableBreath(sender) == Behave.Runtime.BehaveResult.Failure)
			{
				res = Behave.Runtime.BehaveResult.Failure;
			} else if (this.ATFEnableBreath != null) {
				res = this.ATFEnableBreath(sender);
			} else {
				res = sender.ActiveAgent.Tick(sender);
			}
			break;
		case 12:
			if (init && this.AIFFlyRandomDir != null && this.AIFFlyRandomDir(sender) == Behave.Runtime.BehaveResult.Failure)
			{
				res = Behave.Runtime.BehaveResult.Failure;
			} else if (this.ATFFlyRandomDir != null) {
				res = this.ATFFlyRandomDir(sender);
			} else {
				res = sender.ActiveAgent.Tick(sender);
			}
			break;
		case 13:
			if (init && this.AIFFlyRandomDirHorisontal != null && this.AIFFlyRandomDirHorisontal(sender) == Behave.Runtime.BehaveResult.Failure)
			{
				res = Behave.Runtime.BehaveResult.Failure;
			} else if (this.ATFFlyRandomDirHorisontal != null) {
				res = this.ATFFlyRandomDirHorisontal(sender);
			} else {
				res = sender.ActiveAgent.Tick(sender);
			}
			break;
		case 9:
			if (init && this.AIFEvadeTarget != null && this.AIFEvadeTarget(sender) == Behave.Runtime.BehaveResult.Failure)
			{
				res = Behave.Runtime.BehaveResult.Failure;
			} else if (this.ATFEvadeTarget != null) {
				res = this.ATFEvadeTarget(sender);
			} else {
				res = sender.ActiveAgent.Tick(sender);
			}
			break;
		case 1:
			if (init && this.AIFAttack != null && this.AIFAttack(sender) == Behave.Runtime.BehaveResult.Failure)
			{
				res = Behave.Runtime.BehaveResult.Failure;
			} else if (this.ATFAttack != null) {
				res = this.ATFAttack(sender);
			} else {
				res = sender.ActiveAgent.Tick(sender);
			}
			break;
		case 40:
			if (init && this.DIFWhilePlayerInRange != null && this.DIFWhilePlayerInRange(sender) == Behave.Runtime.BehaveResult.Failure)
			{
				res = Behave.Runtime.BehaveResult.Failure;
			} else if (this.DTFWhilePlayerInRange != null) {
				res = this.DTFWhilePlayerInRange(sender);
			} else {
				res = sender.ActiveAgent.Tick(sender);
			}
			break;
		case 41:
			if (init && this.DIFWhilePlayerNotInRange != null && this.DIFWhilePlayerNotInRange(sender) == Behave.Runtime.BehaveResult.Failure)
			{
				res = Behave.Runtime.BehaveResult.Failure;
			} else if (this.DTFWhilePlayerNotInRange != null) {
				res = this.DTFWhilePlayerNotInRange(sender);
			} else {
				res = sender.ActiveAgent.Tick(sender);
			}
			break;
		case 33:
			if (init && this.DIFIfRandom != null && this.DIFIfRandom(sender) == Behave.Runtime.BehaveResult.Failure)
			{
				res = Behave.Runtime.BehaveResult.Failure;
			} else if (this.DTFIfRandom != null) {
				res = this.DTFIfRandom(sender);
			} else {
				res = sender.ActiveAgent.Tick(sender);
			}
			break;
		case 31:
			if (init && this.DIFIfNotFlying != null && this.DIFIfNotFlying(sender) == Behave.Runtime.BehaveResult.Failure)
			{
				res = Behave.Runtime.BehaveResult.Failure;
			} else if (this.DTFIfNotFlying != null) {
				res = this.DTFIfNotFlying(sender);
			} else {
				res = sender.ActiveAgent.Tick(sender);
			}
			break;
		case 29:
			if (init && this.DIFIfFlying != null && this.DIFIfFlying(sender) == Behave.Runtime.BehaveResult.Failure)
			{
				res = Behave.Runtime.BehaveResult.Failure;
			} else if (this.DTFIfFlying != null) {
				res = this.DTFIfFlying(sender);
			} else {
				res = sender.ActiveAgent.Tick(sender);
			}
			break;
		case 34:
			if (init && this.DIFIfTargetHigh != null && this.DIFIfTargetHigh(sender) == Behave.Runtime.BehaveResult.Failure)
			{
				res = Behave.Runtime.BehaveResult.Failure;
			} else if (this.DTFIfTargetHigh != null) {
				res = this.DTFIfTargetHigh(sender);
			} else {
				res = sender.ActiveAgent.Tick(sender);
			}
			break;
		case 30:
			if (init && this.DIFIfGrounded != null && this.DIFIfGrounded(sender) == Behave.Runtime.BehaveResult.Failure)
			{
				res = Behave.Runtime.BehaveResult.Failure;
			} else if (this.DTFIfGrounded != null) {
				res = this.DTFIfGrounded(sender);
			} else {
				res = sender.ActiveAgent.Tick(sender);
			}
			break;
		case 37:
			if (init && this.DIFWhileHealth != null && this.DIFWhileHealth(sender) == Behave.Runtime.BehaveResult.Failure)
			{
				res = Behave.Runtime.BehaveResult.Failure;
			} else if (this.DTFWhileHealth != null) {
				res = this.DTFWhileHealth(sender);
			} else {
				res = sender.ActiveAgent.Tick(sender);
			}
			break;
		case 39:
			if (init && this.DIFWhileNotHealth != null && this.DIFWhileNotHealth(sender) == Behave.Runtime.BehaveResult.Failure)
			{
				res = Behave.Runtime.BehaveResult.Failure;
			} else if (this.DTFWhileNotHealth != null) {
				res = this.DTFWhileNotHealth(sender);
			} else {
				res = sender.ActiveAgent.Tick(sender);
			}
			break;
		case 32:
			if (init && this.DIFIfPlayerHigh != null && this.DIFIfPlayerHigh(sender) == Behave.Runtime.BehaveResult.Failure)
			{
				res = Behave.Runtime.BehaveResult.Failure;
			} else if (this.DTFIfPlayerHigh != null) {
				res = this.DTFIfPlayerHigh(sender);
			} else {
				res = sender.ActiveAgent.Tick(sender);
			}
			break;
		case 28:
			if (init && this.DIFDuration != null && this.DIFDuration(sender) == Behave.Runtime.BehaveResult.Failure)
			{
				res = Behave.Runtime.BehaveResult.Failure;
			} else if (this.DTFDuration != null) {
				res = this.DTFDuration(sender);
			} else {
				res = sender.ActiveAgent.Tick(sender);
			}
			break;
		case 45:
			if (init && this.DIFWhileTargetNotInRange != null && this.DIFWhileTargetNotInRange(sender) == Behave.Runtime.BehaveResult.Failure)
			{
				res = Behave.Runtime.BehaveResult.Failure;
			} else if (this.DTFWhileTargetNotInRange != null) {
				res = this.DTFWhileTargetNotInRange(sender);
			} else {
				res = sender.ActiveAgent.Tick(sender);
			}
			break;
		case 42:
			if (init && this.DIFWhileTargetInRange != null && this.DIFWhileTargetInRange(sender) == Behave.Runtime.BehaveResult.Failure)
			{
				res = Behave.Runtime.BehaveResult.Failure;
			} else if (this.DTFWhileTargetInRange != null) {
				res = this.DTFWhileTargetInRange(sender);
			} else {
				res = sender.ActiveAgent.Tick(sender);
			}
			break;
		case 38:
			if (init && this.DIFWhileNotCreative != null && this.DIFWhileNotCreative(sender) == Behave.Runtime.BehaveResult.Failure)
			{
				res = Behave.Runtime.BehaveResult.Failure;
			} else if (this.DTFWhileNotCreative != null) {
				res = this.DTFWhileNotCreative(sender);
			} else {
				res = sender.ActiveAgent.Tick(sender);
			}
			break;
		case 43:
			if (init && this.DIFWhileTargetIsLoot != null && this.DIFWhileTargetIsLoot(sender) == Behave.Runtime.BehaveResult.Failure)
			{
				res = Behave.Runtime.BehaveResult.Failure;
			} else if (this.DTFWhileTargetIsLoot != null) {
				res = this.DTFWhileTargetIsLoot(sender);
			} else {
				res = sender.ActiveAgent.Tick(sender);
			}
			break;
		case 44:
			if (init && this.DIFWhileTargetIsMob != null && this.DIFWhileTargetIsMob(sender) == Behave.Runtime.BehaveResult.Failure)
			{
				res = Behave.Runtime.BehaveResult.Failure;
			} else if (this.DTFWhileTargetIsMob != null) {
				res = this.DTFWhileTargetIsMob(sender);
			} else {
				res = sender.ActiveAgent.Tick(sender);
			}
			break;
		case 35:
			if (init && this.DIFWhileAlive != null && this.DIFWhileAlive(sender) == Behave.Runtime.BehaveResult.Failure)
			{
				res = Behave.Runtime.BehaveResult.Failure;
			} else if (this.DTFWhileAlive != null) {
				res = this.DTFWhileAlive(sender);
			} else {
				res = sender.ActiveAgent.Tick(sender);
			}
			break;
		// An ID without a case is logged through Resources.LogError and fails the node; inside a
		// sequence that failure rewinds and fails the whole chain above it.
		default:
			Behave.Runtime.Resources.LogError("Tree evaluation error: Invalid ID: " + id);
			res = Behave.Runtime.BehaveResult.Failure;
			break;
		}
		// Cleanup runs on every path through the switch, so ActiveStringParameter and
		// ActiveFloatParameter are only meaningful while a handler is running.
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0;

		return res;
	}

	/// <summary>
	/// Resets one action or decorator by ID. A registered reset delegate fully replaces the agent's
	/// Reset: in that path only activeID is cleared before returning, and the string and float
	/// parameters keep the values stored above until the next dispatch.
	/// </summary>
	public override void ResetAgent(int id, Behave.Runtime.Tree sender, string stringParameter, float floatParameter)
	{
		activeID = id;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;

		switch (id)
		{
		case 22:
			if (this.ARFStop != null)
			{
				this.ARFStop(sender);
				activeID = -1;
				return;
			}
			break;
		case 20:
			if (this.ARFStartAnimation != null)
			{
				this.ARFStartAnimation(sender);
				activeID = -1;
				return;
			}
			break;
		case 10:
			if (this.ARFFacePlayer != null)
			{
				this.ARFFacePlayer(sender);
				activeID = -1;
				return;
			}
			break;
		case 14:
			if (this.ARFJump != null)
			{
				this.ARFJump(sender);
				activeID = -1;
				return;
			}
			break;
		case 11:
			if (this.ARFFly != null)
			{
				this.ARFFly(sender);
				activeID = -1;
				return;
			}
			break;
		case 7:
			if (this.ARFDragonSeekTarget != null)
			{
				this.ARFDragonSeekTarget(sender);
				activeID = -1;
				return;
			}
			break;
		case 19:
			if (this.ARFSeekTarget != null)
			{
				this.ARFSeekTarget(sender);
				activeID = -1;
				return;
			}
			break;
		case 23:
			if (this.ARFStopFlying != null)
			{
				this.ARFStopFlying(sender);
				activeID = -1;
				return;
			}
			break;
		case 6:
			if (this.ARFDragonSeekPlayer != null)
			{
				this.ARFDragonSeekPlayer(sender);
				activeID = -1;
				return;
			}
			break;
		case 18:
			if (this.ARFSeekPlayer != null)
			{
				this.ARFSeekPlayer(sender);
				activeID = -1;
				return;
			}
			break;
		case 25:
			if (this.ARFWait != null)
			{
				this.ARFWait(sender);
				activeID = -1;
				return;
			}
			break;
		case 5:
			if (this.ARFDieEffect != null)
			{
				this.ARFDieEffect(sender);
				activeID = -1;
				return;
			}
			break;
		case 24:
			if (this.ARFTeleportToPlayer != null)
			{
				this.ARFTeleportToPlayer(sender);
				activeID = -1;
				return;
			}
			break;
		case 16:
			if (this.ARFNotifyDeath != null)
			{
				this.ARFNotifyDeath(sender);
				activeID = -1;
				return;
			}
			break;
		case 17:
			if (this.ARFPetLoseExperience != null)
			{
				this.ARFPetLoseExperience(sender);
				activeID = -1;
				return;
			}
			break;
		case 4:
			if (this.ARFDestroy != null)
			{
				this.ARFDestroy(sender);
				activeID = -1;
				return;
			}
			break;
		case 26:
			if (this.ARFWalkRandomDir != null)
			{
				this.ARFWalkRandomDir(sender);
				activeID = -1;
				return;
			}
			break;
		case 8:
			if (this.ARFEnableBreath != null)
			{
				this.ARFEnableBreath(sender);
				activeID = -1;
				return;
			}
			break;
		case 12:
			if (this.ARFFlyRandomDir != null)
			{
				this.ARFFlyRandomDir(sender);
				activeID = -1;
				return;
			}
			break;
		case 13:
			if (this.ARFFlyRandomDirHorisontal != null)
			{
				this.ARFFlyRandomDirHorisontal(sender);
				activeID = -1;
				return;
			}
			break;
		case 9:
			if (this.ARFEvadeTarget != null)
			{
				this.ARFEvadeTarget(sender);
				activeID = -1;
				return;
			}
			break;
		case 1:
			if (this.ARFAttack != null)
			{
				this.ARFAttack(sender);
				activeID = -1;
				return;
			}
			break;
		case 40:
			if (this.DRFWhilePlayerInRange != null)
			{
				this.DRFWhilePlayerInRange(sender);
				activeID = -1;
				return;
			}
			break;
		case 41:
			if (this.DRFWhilePlayerNotInRange != null)
			{
				this.DRFWhilePlayerNotInRange(sender);
				activeID = -1;
				return;
			}
			break;
		case 33:
			if (this.DRFIfRandom != null)
			{
				this.DRFIfRandom(sender);
				activeID = -1;
				return;
			}
			break;
		case 31:
			if (this.DRFIfNotFlying != null)
			{
				this.DRFIfNotFlying(sender);
				activeID = -1;
				return;
			}
			break;
		case 29:
			if (this.DRFIfFlying != null)
			{
				this.DRFIfFlying(sender);
				activeID = -1;
				return;
			}
			break;
		case 34:
			if (this.DRFIfTargetHigh != null)
			{
				this.DRFIfTargetHigh(sender);
				activeID = -1;
				return;
			}
			break;
		case 30:
			if (this.DRFIfGrounded != null)
			{
				this.DRFIfGrounded(sender);
				activeID = -1;
				return;
			}
			break;
		case 37:
			if (this.DRFWhileHealth != null)
			{
				this.DRFWhileHealth(sender);
				activeID = -1;
				return;
			}
			break;
		case 39:
			if (this.DRFWhileNotHealth != null)
			{
				this.DRFWhileNotHealth(sender);
				activeID = -1;
				return;
			}
			break;
		case 32:
			if (this.DRFIfPlayerHigh != null)
			{
				this.DRFIfPlayerHigh(sender);
				activeID = -1;
				return;
			}
			break;
		case 28:
			if (this.DRFDuration != null)
			{
				this.DRFDuration(sender);
				activeID = -1;
				return;
			}
			break;
		case 45:
			if (this.DRFWhileTargetNotInRange != null)
			{
				this.DRFWhileTargetNotInRange(sender);
				activeID = -1;
				return;
			}
			break;
		case 42:
			if (this.DRFWhileTargetInRange != null)
			{
				this.DRFWhileTargetInRange(sender);
				activeID = -1;
				return;
			}
			break;
		case 38:
			if (this.DRFWhileNotCreative != null)
			{
				this.DRFWhileNotCreative(sender);
				activeID = -1;
				return;
			}
			break;
		case 43:
			if (this.DRFWhileTargetIsLoot != null)
			{
				this.DRFWhileTargetIsLoot(sender);
				activeID = -1;
				return;
			}
			break;
		case 44:
			if (this.DRFWhileTargetIsMob != null)
			{
				this.DRFWhileTargetIsMob(sender);
				activeID = -1;
				return;
			}
			break;
		case 35:
			if (this.DRFWhileAlive != null)
			{
				this.DRFWhileAlive(sender);
				activeID = -1;
				return;
			}
			break;
		}

		// Reached when the ID has no reset delegate, and also for IDs with no case at all: the
		// agent's own Reset runs, then ID and parameters are cleared. Unlike TickAgent, an unknown
		// ID is not logged here.
		sender.ActiveAgent.Reset(sender);
		this.activeID = -1;
		this.activeStringParameter = string.Empty;
		this.activeFloatParameter = 0;
	}

	/// <summary>
	/// Stores or replaces the init delegate for an action or decorator ID; storing null removes it,
	/// because TickAgent checks each delegate for null before calling it. Returns false, storing
	/// nothing, for an ID with no case, so a caller can tell that the ID is not part of this tree.
	/// </summary>
	public override bool SetInitForward(int id, Behave.Runtime.TickForward init)
	{
		switch (id)
		{
		case 22:
			this.AIFStop = init;
			break;
		case 20:
			this.AIFStartAnimation = init;
			break;
		case 10:
			this.AIFFacePlayer = init;
			break;
		case 14:
			this.AIFJump = init;
			break;
		case 11:
			this.AIFFly = init;
			break;
		case 7:
			this.AIFDragonSeekTarget = init;
			break;
		case 19:
			this.AIFSeekTarget = init;
			break;
		case 23:
			this.AIFStopFlying = init;
			break;
		case 6:
			this.AIFDragonSeekPlayer = init;
			break;
		case 18:
			this.AIFSeekPlayer = init;
			break;
		case 25:
			this.AIFWait = init;
			break;
		case 5:
			this.AIFDieEffect = init;
			break;
		case 24:
			this.AIFTeleportToPlayer = init;
			break;
		case 16:
			this.AIFNotifyDeath = init;
			break;
		case 17:
			this.AIFPetLoseExperience = init;
			break;
		case 4:
			this.AIFDestroy = init;
			break;
		case 26:
			this.AIFWalkRandomDir = init;
			break;
		case 8:
			this.AIFEnableBreath = init;
			break;
		case 12:
			this.AIFFlyRandomDir = init;
			break;
		case 13:
			this.AIFFlyRandomDirHorisontal = init;
			break;
		case 9:
			this.AIFEvadeTarget = init;
			break;
		case 1:
			this.AIFAttack = init;
			break;
		case 40:
			this.DIFWhilePlayerInRange = init;
			break;
		case 41:
			this.DIFWhilePlayerNotInRange = init;
			break;
		case 33:
			this.DIFIfRandom = init;
			break;
		case 31:
			this.DIFIfNotFlying = init;
			break;
		case 29:
			this.DIFIfFlying = init;
			break;
		case 34:
			this.DIFIfTargetHigh = init;
			break;
		case 30:
			this.DIFIfGrounded = init;
			break;
		case 37:
			this.DIFWhileHealth = init;
			break;
		case 39:
			this.DIFWhileNotHealth = init;
			break;
		case 32:
			this.DIFIfPlayerHigh = init;
			break;
		case 28:
			this.DIFDuration = init;
			break;
		case 45:
			this.DIFWhileTargetNotInRange = init;
			break;
		case 42:
			this.DIFWhileTargetInRange = init;
			break;
		case 38:
			this.DIFWhileNotCreative = init;
			break;
		case 43:
			this.DIFWhileTargetIsLoot = init;
			break;
		case 44:
			this.DIFWhileTargetIsMob = init;
			break;
		case 35:
			this.DIFWhileAlive = init;
			break;
		default:
			return false;
		}
		return true;
	}

	/// <summary>
	/// Same ID table as SetInitForward, for the delegate TickAgent calls instead of the agent's own
	/// Tick; false means the ID is not part of this tree.
	/// </summary>
	public override bool SetTickForward(int id, Behave.Runtime.TickForward tick)
	{
		switch (id)
		{
		case 22:
			this.ATFStop = tick;
			break;
		case 20:
			this.ATFStartAnimation = tick;
			break;
		case 10:
			this.ATFFacePlayer = tick;
			break;
		case 14:
			this.ATFJump = tick;
			break;
		case 11:
			this.ATFFly = tick;
			break;
		case 7:
			this.ATFDragonSeekTarget = tick;
			break;
		case 19:
			this.ATFSeekTarget = tick;
			break;
		case 23:
			this.ATFStopFlying = tick;
			break;
		case 6:
			this.ATFDragonSeekPlayer = tick;
			break;
		case 18:
			this.ATFSeekPlayer = tick;
			break;
		case 25:
			this.ATFWait = tick;
			break;
		case 5:
			this.ATFDieEffect = tick;
			break;
		case 24:
			this.ATFTeleportToPlayer = tick;
			break;
		case 16:
			this.ATFNotifyDeath = tick;
			break;
		case 17:
			this.ATFPetLoseExperience = tick;
			break;
		case 4:
			this.ATFDestroy = tick;
			break;
		case 26:
			this.ATFWalkRandomDir = tick;
			break;
		case 8:
			this.ATFEnableBreath = tick;
			break;
		case 12:
			this.ATFFlyRandomDir = tick;
			break;
		case 13:
			this.ATFFlyRandomDirHorisontal = tick;
			break;
		case 9:
			this.ATFEvadeTarget = tick;
			break;
		case 1:
			this.ATFAttack = tick;
			break;
		case 40:
			this.DTFWhilePlayerInRange = tick;
			break;
		case 41:
			this.DTFWhilePlayerNotInRange = tick;
			break;
		case 33:
			this.DTFIfRandom = tick;
			break;
		case 31:
			this.DTFIfNotFlying = tick;
			break;
		case 29:
			this.DTFIfFlying = tick;
			break;
		case 34:
			this.DTFIfTargetHigh = tick;
			break;
		case 30:
			this.DTFIfGrounded = tick;
			break;
		case 37:
			this.DTFWhileHealth = tick;
			break;
		case 39:
			this.DTFWhileNotHealth = tick;
			break;
		case 32:
			this.DTFIfPlayerHigh = tick;
			break;
		case 28:
			this.DTFDuration = tick;
			break;
		case 45:
			this.DTFWhileTargetNotInRange = tick;
			break;
		case 42:
			this.DTFWhileTargetInRange = tick;
			break;
		case 38:
			this.DTFWhileNotCreative = tick;
			break;
		case 43:
			this.DTFWhileTargetIsLoot = tick;
			break;
		case 44:
			this.DTFWhileTargetIsMob = tick;
			break;
		case 35:
			this.DTFWhileAlive = tick;
			break;
		default:
			return false;
		}
		return true;
	}

	/// <summary>
	/// Same ID table again, for the delegate ResetAgent calls instead of the agent's own Reset;
	/// false means the ID is not part of this tree.
	/// </summary>
	public override bool SetResetForward(int id, Behave.Runtime.ResetForward reset)
	{
		switch (id)
		{
		case 22:
			this.ARFStop = reset;
			break;
		case 20:
			this.ARFStartAnimation = reset;
			break;
		case 10:
			this.ARFFacePlayer = reset;
			break;
		case 14:
			this.ARFJump = reset;
			break;
		case 11:
			this.ARFFly = reset;
			break;
		case 7:
			this.ARFDragonSeekTarget = reset;
			break;
		case 19:
			this.ARFSeekTarget = reset;
			break;
		case 23:
			this.ARFStopFlying = reset;
			break;
		case 6:
			this.ARFDragonSeekPlayer = reset;
			break;
		case 18:
			this.ARFSeekPlayer = reset;
			break;
		case 25:
			this.ARFWait = reset;
			break;
		case 5:
			this.ARFDieEffect = reset;
			break;
		case 24:
			this.ARFTeleportToPlayer = reset;
			break;
		case 16:
			this.ARFNotifyDeath = reset;
			break;
		case 17:
			this.ARFPetLoseExperience = reset;
			break;
		case 4:
			this.ARFDestroy = reset;
			break;
		case 26:
			this.ARFWalkRandomDir = reset;
			break;
		case 8:
			this.ARFEnableBreath = reset;
			break;
		case 12:
			this.ARFFlyRandomDir = reset;
			break;
		case 13:
			this.ARFFlyRandomDirHorisontal = reset;
			break;
		case 9:
			this.ARFEvadeTarget = reset;
			break;
		case 1:
			this.ARFAttack = reset;
			break;
		case 40:
			this.DRFWhilePlayerInRange = reset;
			break;
		case 41:
			this.DRFWhilePlayerNotInRange = reset;
			break;
		case 33:
			this.DRFIfRandom = reset;
			break;
		case 31:
			this.DRFIfNotFlying = reset;
			break;
		case 29:
			this.DRFIfFlying = reset;
			break;
		case 34:
			this.DRFIfTargetHigh = reset;
			break;
		case 30:
			this.DRFIfGrounded = reset;
			break;
		case 37:
			this.DRFWhileHealth = reset;
			break;
		case 39:
			this.DRFWhileNotHealth = reset;
			break;
		case 32:
			this.DRFIfPlayerHigh = reset;
			break;
		case 28:
			this.DRFDuration = reset;
			break;
		case 45:
			this.DRFWhileTargetNotInRange = reset;
			break;
		case 42:
			this.DRFWhileTargetInRange = reset;
			break;
		case 38:
			this.DRFWhileNotCreative = reset;
			break;
		case 43:
			this.DRFWhileTargetIsLoot = reset;
			break;
		case 44:
			this.DRFWhileTargetIsMob = reset;
			break;
		case 35:
			this.DRFWhileAlive = reset;
			break;
		default:
			return false;
		}
		return true;
	}

	/// <summary>
	/// Hands every action and decorator ID, paired with a handler name, to the base class's
	/// ReflectForwards for the target; a null target skips all of them. Each ID here matches a case
	/// in TickAgent, and each name is the action or decorator name followed by an Action or
	/// Decorator suffix.
	/// </summary>
	public override void ReflectForwards(object target)
	{
		if (target != null)
		{
			base.ReflectForwards(target, 22, "StopAction");
			base.ReflectForwards(target, 20, "StartAnimationAction");
			base.ReflectForwards(target, 10, "FacePlayerAction");
			base.ReflectForwards(target, 14, "JumpAction");
			base.ReflectForwards(target, 11, "FlyAction");
			base.ReflectForwards(target, 7, "DragonSeekTargetAction");
			base.ReflectForwards(target, 19, "SeekTargetAction");
			base.ReflectForwards(target, 23, "StopFlyingAction");
			base.ReflectForwards(target, 6, "DragonSeekPlayerAction");
			base.ReflectForwards(target, 18, "SeekPlayerAction");
			base.ReflectForwards(target, 25, "WaitAction");
			base.ReflectForwards(target, 5, "DieEffectAction");
			base.ReflectForwards(target, 24, "TeleportToPlayerAction");
			base.ReflectForwards(target, 16, "NotifyDeathAction");
			base.ReflectForwards(target, 17, "PetLoseExperienceAction");
			base.ReflectForwards(target, 4, "DestroyAction");
			base.ReflectForwards(target, 26, "WalkRandomDirAction");
			base.ReflectForwards(target, 8, "EnableBreathAction");
			base.ReflectForwards(target, 12, "FlyRandomDirAction");
			base.ReflectForwards(target, 13, "FlyRandomDirHorisontalAction");
			base.ReflectForwards(target, 9, "EvadeTargetAction");
			base.ReflectForwards(target, 1, "AttackAction");
			base.ReflectForwards(target, 40, "WhilePlayerInRangeDecorator");
			base.ReflectForwards(target, 41, "WhilePlayerNotInRangeDecorator");
			base.ReflectForwards(target, 33, "IfRandomDecorator");
			base.ReflectForwards(target, 31, "IfNotFlyingDecorator");
			base.ReflectForwards(target, 29, "IfFlyingDecorator");
			base.ReflectForwards(target, 34, "IfTargetHighDecorator");
			base.ReflectForwards(target, 30, "IfGroundedDecorator");
			base.ReflectForwards(target, 37, "WhileHealthDecorator");
			base.ReflectForwards(target, 39, "WhileNotHealthDecorator");
			base.ReflectForwards(target, 32, "IfPlayerHighDecorator");
			base.ReflectForwards(target, 28, "DurationDecorator");
			base.ReflectForwards(target, 45, "WhileTargetNotInRangeDecorator");
			base.ReflectForwards(target, 42, "WhileTargetInRangeDecorator");
			base.ReflectForwards(target, 38, "WhileNotCreativeDecorator");
			base.ReflectForwards(target, 43, "WhileTargetIsLootDecorator");
			base.ReflectForwards(target, 44, "WhileTargetIsMobDecorator");
			base.ReflectForwards(target, 35, "WhileAliveDecorator");
		}
	}

	/// <summary>
	/// Action node and first step of the root: it runs the EnableBreath action (ID 8) with string
	/// parameter "false", passes init0 so the init delegate only runs at the start of a run, and
	/// records 8 as the last ticked action on the sender.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick0(Behave.Runtime.Tree sender)
	{
		rst0 = true;
		SetActiveComponent(0);
		Behave.Runtime.BehaveResult eval = sender.TickAgent(8, init0, sender, "false", 0);
		sender.LastTickedAction = 8;
		// init0 stays false only while the action keeps returning Running. Example: results
		// Running, Running, Success mean TickAgent sees init true, false, false, and the next run
		// starts with true again.
		init0 = eval == Behave.Runtime.BehaveResult.Running ? false : true;
		// A finished action is reset at once, so the handler's reset runs before the root moves on
		// and a later run starts clean.
		if (eval == Behave.Runtime.BehaveResult.Success)
		{
			this.Reset0(sender);
			return Behave.Runtime.BehaveResult.Success;
		} else if (eval == Behave.Runtime.BehaveResult.Failure) {
			this.Reset0(sender);
			return Behave.Runtime.BehaveResult.Failure;
		} else {
			// Running leaves rst0 set and init0 false, so the next tree tick calls the same action
			// again without re-initialising it.
			return Behave.Runtime.BehaveResult.Running;
		}
	}

	/// <summary>
	/// Guarded by rst0 so the action's ResetAgent runs at most once per run, even when parents
	/// reset it again; it uses the same ID and parameters as Tick0.
	/// </summary>
	private void Reset0(Behave.Runtime.Tree sender)
	{
		if (!rst0) return;
		init0 = true;
		sender.ResetAgent(8, sender, "false", 0);
		rst0 = false;
	}

	/// <summary>
	/// Sequence under the WhileAlive decorator with two children: the WhilePlayerInRange branch at
	/// node 2, then the WhilePlayerNotInRange branch at node 26. idx1 keeps the current child
	/// between ticks.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick1(Behave.Runtime.Tree sender)
	{
		rst1 = true;
		SetActiveComponent(1);
		Behave.Runtime.BehaveResult result;
		switch (idx1)
		{
		case 0:
			result = Tick2(sender);
			break;
		case 1:
			result = Tick26(sender);
			break;
		// idx1 only holds 0 or 1 here, because reaching 2 resets it; the default behaves as an
		// empty sequence and succeeds.
		default:
			this.Reset1(sender);
			return Behave.Runtime.BehaveResult.Success;
		}
		switch (result)
		{
		// A child's Success advances idx1, but the next child is not ticked until the next tree
		// tick, so the sequence reports Running. Example: node 2 succeeds, idx1 becomes 1 and
		// Running is returned; on the next tick node 26 succeeds, idx1 becomes 2, the sequence
		// resets and returns Success.
		case Behave.Runtime.BehaveResult.Success:
			idx1++;
			if (idx1 >= 2)
			{
				this.Reset1(sender);
				return Behave.Runtime.BehaveResult.Success;
			}
			return Behave.Runtime.BehaveResult.Running;
		// Failure from either child fails the sequence and rewinds it to the first child.
		case Behave.Runtime.BehaveResult.Failure:
			this.Reset1(sender);
			return Behave.Runtime.BehaveResult.Failure;
		default:
			return Behave.Runtime.BehaveResult.Running;
		}
	}

	/// <summary>
	/// Rewinds to the first child and resets both children; each child's own rst guard turns the
	/// reset of a child that never ran into a no-op.
	/// </summary>
	private void Reset1(Behave.Runtime.Tree sender)
	{
		if (!rst1) return;
		idx1 = 0;
		Reset2(sender);
		Reset26(sender);
		rst1 = false;
	}

	/// <summary>
	/// Decorator node: WhilePlayerInRange (ID 40, float 20) guards node 3. Success ticks the child
	/// and passes on a finished result after resetting both. Failure skips the child and reports
	/// Success. Running ticks the child and, when the child finishes, resets only the child, so the
	/// child loops for as long as the decorator keeps returning Running.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick2(Behave.Runtime.Tree sender)
	{
		rst2 = true;
		SetActiveComponent(2);
		Behave.Runtime.BehaveResult eval = sender.TickAgent(40, init2, sender, string.Empty, 20f);
		sender.LastTickedDecorator = 40;
		switch (eval)
		{
		case Behave.Runtime.BehaveResult.Success:
			switch (Tick3(sender))
			{
			case Behave.Runtime.BehaveResult.Success:
				this.Reset2(sender);
				return Behave.Runtime.BehaveResult.Success;
			case Behave.Runtime.BehaveResult.Failure:
				this.Reset2(sender);
				return Behave.Runtime.BehaveResult.Failure;
			}
			// The child is still Running, so later ticks pass init false to the decorator and it
			// is not initialised again.
			init2 = false;
			return Behave.Runtime.BehaveResult.Running;
		// A false condition is not a failure of the branch: decorator and child are reset and
		// Success lets the parent sequence move on to its next child.
		case Behave.Runtime.BehaveResult.Failure:
			this.Reset2(sender);
			return Behave.Runtime.BehaveResult.Success;
		default:
		{
			// Here only the child is reset when it finishes, not the decorator, so the decorator
			// keeps init false and the child starts over on the next tick.
			switch (Tick3(sender))
			{
			case Behave.Runtime.BehaveResult.Success:
				this.Reset3(sender);
				break;
			case Behave.Runtime.BehaveResult.Failure:
				this.Reset3(sender);
				break;
			}
			init2 = false;
			return Behave.Runtime.BehaveResult.Running;
		}
		}
	}

	/// <summary>
	/// Resets the decorator through ResetAgent with the same ID and parameters Tick2 used, then the
	/// child sequence.
	/// </summary>
	private void Reset2(Behave.Runtime.Tree sender)
	{
		if (!rst2) return;
		init2 = true;
		sender.ResetAgent(40, sender, string.Empty, 20f);
		Reset3(sender);
		rst2 = false;
	}

	/// <summary>
	/// Sequence inside WhilePlayerInRange: first the WhileTargetNotInRange branch at node 4, then
	/// the WhileTargetInRange branch at node 6, one step per tree tick.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick3(Behave.Runtime.Tree sender)
	{
		rst3 = true;
		SetActiveComponent(3);
		Behave.Runtime.BehaveResult result;
		switch (idx3)
		{
		case 0:
			result = Tick4(sender);
			break;
		case 1:
			result = Tick6(sender);
			break;
		default:
			this.Reset3(sender);
			return Behave.Runtime.BehaveResult.Success;
		}
		switch (result)
		{
		case Behave.Runtime.BehaveResult.Success:
			idx3++;
			if (idx3 >= 2)
			{
				this.Reset3(sender);
				return Behave.Runtime.BehaveResult.Success;
			}
			return Behave.Runtime.BehaveResult.Running;
		case Behave.Runtime.BehaveResult.Failure:
			this.Reset3(sender);
			return Behave.Runtime.BehaveResult.Failure;
		default:
			return Behave.Runtime.BehaveResult.Running;
		}
	}

	/// <summary>
	/// Rewinds to node 4 and resets both branches.
	/// </summary>
	private void Reset3(Behave.Runtime.Tree sender)
	{
		if (!rst3) return;
		idx3 = 0;
		Reset4(sender);
		Reset6(sender);
		rst3 = false;
	}

	/// <summary>
	/// Decorator node for WhileTargetNotInRange (ID 45, float 15) over the nested tree at node 5;
	/// Success, Failure and Running are handled as in Tick2.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick4(Behave.Runtime.Tree sender)
	{
		rst4 = true;
		SetActiveComponent(4);
		Behave.Runtime.BehaveResult eval = sender.TickAgent(45, init4, sender, string.Empty, 15f);
		sender.LastTickedDecorator = 45;
		switch (eval)
		{
		case Behave.Runtime.BehaveResult.Success:
			switch (Tick5(sender))
			{
			case Behave.Runtime.BehaveResult.Success:
				this.Reset4(sender);
				return Behave.Runtime.BehaveResult.Success;
			case Behave.Runtime.BehaveResult.Failure:
				this.Reset4(sender);
				return Behave.Runtime.BehaveResult.Failure;
			}
			init4 = false;
			return Behave.Runtime.BehaveResult.Running;
		case Behave.Runtime.BehaveResult.Failure:
			this.Reset4(sender);
			return Behave.Runtime.BehaveResult.Success;
		default:
		{
			switch (Tick5(sender))
			{
			case Behave.Runtime.BehaveResult.Success:
				this.Reset5(sender);
				break;
			case Behave.Runtime.BehaveResult.Failure:
				this.Reset5(sender);
				break;
			}
			init4 = false;
			return Behave.Runtime.BehaveResult.Running;
		}
		}
	}

	/// <summary>
	/// Resets decorator 45 with the parameters Tick4 used, then the nested tree below it.
	/// </summary>
	private void Reset4(Behave.Runtime.Tree sender)
	{
		if (!rst4) return;
		init4 = true;
		sender.ResetAgent(45, sender, string.Empty, 15f);
		Reset5(sender);
		rst4 = false;
	}

	/// <summary>
	/// Reference node: ticks the nested tree ref5 with the sender's agent, the sender itself and
	/// its data, so actions and decorators inside ref5 are dispatched through the same sender. A
	/// finished result resets ref5 so it starts over next time; Running leaves its progress in
	/// place.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick5(Behave.Runtime.Tree sender)
	{
		rst5 = true;
		SetActiveComponent(5);
		Behave.Runtime.BehaveResult result = ref5.Tick(sender.ActiveAgent, sender, sender.ActiveData);
		switch (result)
		{
		case Behave.Runtime.BehaveResult.Success:
			this.Reset5(sender);
			return Behave.Runtime.BehaveResult.Success;
		case Behave.Runtime.BehaveResult.Failure:
			this.Reset5(sender);
			return Behave.Runtime.BehaveResult.Failure;
		}
		return Behave.Runtime.BehaveResult.Running;
	}

	/// <summary>
	/// Resets the nested tree only if node 5 ran since its last reset, passing the sender's current
	/// agent and data.
	/// </summary>
	private void Reset5(Behave.Runtime.Tree sender)
	{
		if (!rst5) return;
		ref5.Reset(sender.ActiveAgent, sender, sender.ActiveData);
		rst5 = false;
	}

	/// <summary>
	/// Decorator node for WhileTargetInRange (ID 42, float 15) over the sequence at node 7, handled
	/// as in Tick2.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick6(Behave.Runtime.Tree sender)
	{
		rst6 = true;
		SetActiveComponent(6);
		Behave.Runtime.BehaveResult eval = sender.TickAgent(42, init6, sender, string.Empty, 15f);
		sender.LastTickedDecorator = 42;
		switch (eval)
		{
		case Behave.Runtime.BehaveResult.Success:
			switch (Tick7(sender))
			{
			case Behave.Runtime.BehaveResult.Success:
				this.Reset6(sender);
				return Behave.Runtime.BehaveResult.Success;
			case Behave.Runtime.BehaveResult.Failure:
				this.Reset6(sender);
				return Behave.Runtime.BehaveResult.Failure;
			}
			init6 = false;
			return Behave.Runtime.BehaveResult.Running;
		case Behave.Runtime.BehaveResult.Failure:
			this.Reset6(sender);
			return Behave.Runtime.BehaveResult.Success;
		default:
		{
			switch (Tick7(sender))
			{
			case Behave.Runtime.BehaveResult.Success:
				this.Reset7(sender);
				break;
			case Behave.Runtime.BehaveResult.Failure:
				this.Reset7(sender);
				break;
			}
			init6 = false;
			return Behave.Runtime.BehaveResult.Running;
		}
		}
	}

	/// <summary>
	/// Resets decorator 42, then the node 7 sequence and everything below it.
	/// </summary>
	private void Reset6(Behave.Runtime.Tree sender)
	{
		if (!rst6) return;
		init6 = true;
		sender.ResetAgent(42, sender, string.Empty, 15f);
		Reset7(sender);
		rst6 = false;
	}

	/// <summary>
	/// Sequence run while a target is in range: the WhileNotCreative branch at node 8, then the
	/// sequence at node 18.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick7(Behave.Runtime.Tree sender)
	{
		rst7 = true;
		SetActiveComponent(7);
		Behave.Runtime.BehaveResult result;
		switch (idx7)
		{
		case 0:
			result = Tick8(sender);
			break;
		case 1:
			result = Tick18(sender);
			break;
		default:
			this.Reset7(sender);
			return Behave.Runtime.BehaveResult.Success;
		}
		switch (result)
		{
		case Behave.Runtime.BehaveResult.Success:
			idx7++;
			if (idx7 >= 2)
			{
				this.Reset7(sender);
				return Behave.Runtime.BehaveResult.Success;
			}
			return Behave.Runtime.BehaveResult.Running;
		case Behave.Runtime.BehaveResult.Failure:
			this.Reset7(sender);
			return Behave.Runtime.BehaveResult.Failure;
		default:
			return Behave.Runtime.BehaveResult.Running;
		}
	}

	/// <summary>
	/// Rewinds to node 8 and resets both children.
	/// </summary>
	private void Reset7(Behave.Runtime.Tree sender)
	{
		if (!rst7) return;
		idx7 = 0;
		Reset8(sender);
		Reset18(sender);
		rst7 = false;
	}

	/// <summary>
	/// Decorator node for WhileNotCreative (ID 38, float 0) over the sequence at node 9.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick8(Behave.Runtime.Tree sender)
	{
		rst8 = true;
		SetActiveComponent(8);
		Behave.Runtime.BehaveResult eval = sender.TickAgent(38, init8, sender, string.Empty, 0f);
		sender.LastTickedDecorator = 38;
		switch (eval)
		{
		case Behave.Runtime.BehaveResult.Success:
			switch (Tick9(sender))
			{
			case Behave.Runtime.BehaveResult.Success:
				this.Reset8(sender);
				return Behave.Runtime.BehaveResult.Success;
			case Behave.Runtime.BehaveResult.Failure:
				this.Reset8(sender);
				return Behave.Runtime.BehaveResult.Failure;
			}
			init8 = false;
			return Behave.Runtime.BehaveResult.Running;
		case Behave.Runtime.BehaveResult.Failure:
			this.Reset8(sender);
			return Behave.Runtime.BehaveResult.Success;
		default:
		{
			switch (Tick9(sender))
			{
			case Behave.Runtime.BehaveResult.Success:
				this.Reset9(sender);
				break;
			case Behave.Runtime.BehaveResult.Failure:
				this.Reset9(sender);
				break;
			}
			init8 = false;
			return Behave.Runtime.BehaveResult.Running;
		}
		}
	}

	/// <summary>
	/// Resets decorator 38, then its child sequence.
	/// </summary>
	private void Reset8(Behave.Runtime.Tree sender)
	{
		if (!rst8) return;
		init8 = true;
		sender.ResetAgent(38, sender, string.Empty, 0f);
		Reset9(sender);
		rst8 = false;
	}

	/// <summary>
	/// Sequence of the loot branch (node 10, WhileTargetIsLoot) followed by the mob branch (node
	/// 16, WhileTargetIsMob).
	/// </summary>
	private Behave.Runtime.BehaveResult Tick9(Behave.Runtime.Tree sender)
	{
		rst9 = true;
		SetActiveComponent(9);
		Behave.Runtime.BehaveResult result;
		switch (idx9)
		{
		case 0:
			result = Tick10(sender);
			break;
		case 1:
			result = Tick16(sender);
			break;
		default:
			this.Reset9(sender);
			return Behave.Runtime.BehaveResult.Success;
		}
		switch (result)
		{
		case Behave.Runtime.BehaveResult.Success:
			idx9++;
			if (idx9 >= 2)
			{
				this.Reset9(sender);
				return Behave.Runtime.BehaveResult.Success;
			}
			return Behave.Runtime.BehaveResult.Running;
		case Behave.Runtime.BehaveResult.Failure:
			this.Reset9(sender);
			return Behave.Runtime.BehaveResult.Failure;
		default:
			return Behave.Runtime.BehaveResult.Running;
		}
	}

	/// <summary>
	/// Rewinds to node 10 and resets both branches.
	/// </summary>
	private void Reset9(Behave.Runtime.Tree sender)
	{
		if (!rst9) return;
		idx9 = 0;
		Reset10(sender);
		Reset16(sender);
		rst9 = false;
	}

	/// <summary>
	/// Decorator node for WhileTargetIsLoot (ID 43, float 0) over the sequence at node 11.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick10(Behave.Runtime.Tree sender)
	{
		rst10 = true;
		SetActiveComponent(10);
		Behave.Runtime.BehaveResult eval = sender.TickAgent(43, init10, sender, string.Empty, 0f);
		sender.LastTickedDecorator = 43;
		switch (eval)
		{
		case Behave.Runtime.BehaveResult.Success:
			switch (Tick11(sender))
			{
			case Behave.Runtime.BehaveResult.Success:
				this.Reset10(sender);
				return Behave.Runtime.BehaveResult.Success;
			case Behave.Runtime.BehaveResult.Failure:
				this.Reset10(sender);
				return Behave.Runtime.BehaveResult.Failure;
			}
			init10 = false;
			return Behave.Runtime.BehaveResult.Running;
		case Behave.Runtime.BehaveResult.Failure:
			this.Reset10(sender);
			return Behave.Runtime.BehaveResult.Success;
		default:
		{
			switch (Tick11(sender))
			{
			case Behave.Runtime.BehaveResult.Success:
				this.Reset11(sender);
				break;
			case Behave.Runtime.BehaveResult.Failure:
				this.Reset11(sender);
				break;
			}
			init10 = false;
			return Behave.Runtime.BehaveResult.Running;
		}
		}
	}

	/// <summary>
	/// Resets decorator 43, then the node 11 sequence.
	/// </summary>
	private void Reset10(Behave.Runtime.Tree sender)
	{
		if (!rst10) return;
		init10 = true;
		sender.ResetAgent(43, sender, string.Empty, 0f);
		Reset11(sender);
		rst10 = false;
	}

	/// <summary>
	/// Sequence of the IfNotFlying branch (node 12), then the IfFlying branch (node 14). A branch
	/// whose condition fails still reports Success, so the sequence moves on to the other branch on
	/// the next tick instead of failing.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick11(Behave.Runtime.Tree sender)
	{
		rst11 = true;
		SetActiveComponent(11);
		Behave.Runtime.BehaveResult result;
		switch (idx11)
		{
		case 0:
			result = Tick12(sender);
			break;
		case 1:
			result = Tick14(sender);
			break;
		default:
			this.Reset11(sender);
			return Behave.Runtime.BehaveResult.Success;
		}
		switch (result)
		{
		case Behave.Runtime.BehaveResult.Success:
			idx11++;
			if (idx11 >= 2)
			{
				this.Reset11(sender);
				return Behave.Runtime.BehaveResult.Success;
			}
			return Behave.Runtime.BehaveResult.Running;
		case Behave.Runtime.BehaveResult.Failure:
			this.Reset11(sender);
			return Behave.Runtime.BehaveResult.Failure;
		default:
			return Behave.Runtime.BehaveResult.Running;
		}
	}

	/// <summary>
	/// Rewinds to node 12 and resets both branches.
	/// </summary>
	private void Reset11(Behave.Runtime.Tree sender)
	{
		if (!rst11) return;
		idx11 = 0;
		Reset12(sender);
		Reset14(sender);
		rst11 = false;
	}

	/// <summary>
	/// Decorator node for IfNotFlying (ID 31, float 0) over the nested tree at node 13.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick12(Behave.Runtime.Tree sender)
	{
		rst12 = true;
		SetActiveComponent(12);
		Behave.Runtime.BehaveResult eval = sender.TickAgent(31, init12, sender, string.Empty, 0f);
		sender.LastTickedDecorator = 31;
		switch (eval)
		{
		case Behave.Runtime.BehaveResult.Success:
			switch (Tick13(sender))
			{
			case Behave.Runtime.BehaveResult.Success:
				this.Reset12(sender);
				return Behave.Runtime.BehaveResult.Success;
			case Behave.Runtime.BehaveResult.Failure:
				this.Reset12(sender);
				return Behave.Runtime.BehaveResult.Failure;
			}
			init12 = false;
			return Behave.Runtime.BehaveResult.Running;
		case Behave.Runtime.BehaveResult.Failure:
			this.Reset12(sender);
			return Behave.Runtime.BehaveResult.Success;
		default:
		{
			switch (Tick13(sender))
			{
			case Behave.Runtime.BehaveResult.Success:
				this.Reset13(sender);
				break;
			case Behave.Runtime.BehaveResult.Failure:
				this.Reset13(sender);
				break;
			}
			init12 = false;
			return Behave.Runtime.BehaveResult.Running;
		}
		}
	}

	/// <summary>
	/// Resets decorator 31, then nested tree node 13.
	/// </summary>
	private void Reset12(Behave.Runtime.Tree sender)
	{
		if (!rst12) return;
		init12 = true;
		sender.ResetAgent(31, sender, string.Empty, 0f);
		Reset13(sender);
		rst12 = false;
	}

	/// <summary>
	/// Reference node ticking ref13, a BTBehaviourLibraryPetsT29, in the same way as Tick5.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick13(Behave.Runtime.Tree sender)
	{
		rst13 = true;
		SetActiveComponent(13);
		Behave.Runtime.BehaveResult result = ref13.Tick(sender.ActiveAgent, sender, sender.ActiveData);
		switch (result)
		{
		case Behave.Runtime.BehaveResult.Success:
			this.Reset13(sender);
			return Behave.Runtime.BehaveResult.Success;
		case Behave.Runtime.BehaveResult.Failure:
			this.Reset13(sender);
			return Behave.Runtime.BehaveResult.Failure;
		}
		return Behave.Runtime.BehaveResult.Running;
	}

	/// <summary>
	/// Resets ref13 only if node 13 ran since its last reset.
	/// </summary>
	private void Reset13(Behave.Runtime.Tree sender)
	{
		if (!rst13) return;
		ref13.Reset(sender.ActiveAgent, sender, sender.ActiveData);
		rst13 = false;
	}

	/// <summary>
	/// Decorator node for IfFlying (ID 29, float 0) over the nested tree at node 15.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick14(Behave.Runtime.Tree sender)
	{
		rst14 = true;
		SetActiveComponent(14);
		Behave.Runtime.BehaveResult eval = sender.TickAgent(29, init14, sender, string.Empty, 0f);
		sender.LastTickedDecorator = 29;
		switch (eval)
		{
		case Behave.Runtime.BehaveResult.Success:
			switch (Tick15(sender))
			{
			case Behave.Runtime.BehaveResult.Success:
				this.Reset14(sender);
				return Behave.Runtime.BehaveResult.Success;
			case Behave.Runtime.BehaveResult.Failure:
				this.Reset14(sender);
				return Behave.Runtime.BehaveResult.Failure;
			}
			init14 = false;
			return Behave.Runtime.BehaveResult.Running;
		case Behave.Runtime.BehaveResult.Failure:
			this.Reset14(sender);
			return Behave.Runtime.BehaveResult.Success;
		default:
		{
			switch (Tick15(sender))
			{
			case Behave.Runtime.BehaveResult.Success:
				this.Reset15(sender);
				break;
			case Behave.Runtime.BehaveResult.Failure:
				this.Reset15(sender);
				break;
			}
			init14 = false;
			return Behave.Runtime.BehaveResult.Running;
		}
		}
	}

	/// <summary>
	/// Resets decorator 29, then nested tree node 15.
	/// </summary>
	private void Reset14(Behave.Runtime.Tree sender)
	{
		if (!rst14) return;
		init14 = true;
		sender.ResetAgent(29, sender, string.Empty, 0f);
		Reset15(sender);
		rst14 = false;
	}

	/// <summary>
	/// Reference node ticking ref15, a BTBehaviourLibraryPetsT30, in the same way as Tick5.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick15(Behave.Runtime.Tree sender)
	{
		rst15 = true;
		SetActiveComponent(15);
		Behave.Runtime.BehaveResult result = ref15.Tick(sender.ActiveAgent, sender, sender.ActiveData);
		switch (result)
		{
		case Behave.Runtime.BehaveResult.Success:
			this.Reset15(sender);
			return Behave.Runtime.BehaveResult.Success;
		case Behave.Runtime.BehaveResult.Failure:
			this.Reset15(sender);
			return Behave.Runtime.BehaveResult.Failure;
		}
		return Behave.Runtime.BehaveResult.Running;
	}

	/// <summary>
	/// Resets ref15 only if node 15 ran since its last reset.
	/// </summary>
	private void Reset15(Behave.Runtime.Tree sender)
	{
		if (!rst15) return;
		ref15.Reset(sender.ActiveAgent, sender, sender.ActiveData);
		rst15 = false;
	}

	/// <summary>
	/// Decorator node for WhileTargetIsMob (ID 44, float 0) over the nested tree at node 17.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick16(Behave.Runtime.Tree sender)
	{
		rst16 = true;
		SetActiveComponent(16);
		Behave.Runtime.BehaveResult eval = sender.TickAgent(44, init16, sender, string.Empty, 0f);
		sender.LastTickedDecorator = 44;
		switch (eval)
		{
		case Behave.Runtime.BehaveResult.Success:
			switch (Tick17(sender))
			{
			case Behave.Runtime.BehaveResult.Success:
				this.Reset16(sender);
				return Behave.Runtime.BehaveResult.Success;
			case Behave.Runtime.BehaveResult.Failure:
				this.Reset16(sender);
				return Behave.Runtime.BehaveResult.Failure;
			}
			init16 = false;
			return Behave.Runtime.BehaveResult.Running;
		case Behave.Runtime.BehaveResult.Failure:
			this.Reset16(sender);
			return Behave.Runtime.BehaveResult.Success;
		default:
		{
			switch (Tick17(sender))
			{
			case Behave.Runtime.BehaveResult.Success:
				this.Reset17(sender);
				break;
			case Behave.Runtime.BehaveResult.Failure:
				this.Reset17(sender);
				break;
			}
			init16 = false;
			return Behave.Runtime.BehaveResult.Running;
		}
		}
	}

	/// <summary>
	/// Resets decorator 44, then nested tree node 17.
	/// </summary>
	private void Reset16(Behave.Runtime.Tree sender)
	{
		if (!rst16) return;
		init16 = true;
		sender.ResetAgent(44, sender, string.Empty, 0f);
		Reset17(sender);
		rst16 = false;
	}

	/// <summary>
	/// Reference node ticking ref17, a BTBehaviourLibraryPetsT40, in the same way as Tick5.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick17(Behave.Runtime.Tree sender)
	{
		rst17 = true;
		SetActiveComponent(17);
		Behave.Runtime.BehaveResult result = ref17.Tick(sender.ActiveAgent, sender, sender.ActiveData);
		switch (result)
		{
		case Behave.Runtime.BehaveResult.Success:
			this.Reset17(sender);
			return Behave.Runtime.BehaveResult.Success;
		case Behave.Runtime.BehaveResult.Failure:
			this.Reset17(sender);
			return Behave.Runtime.BehaveResult.Failure;
		}
		return Behave.Runtime.BehaveResult.Running;
	}

	/// <summary>
	/// Resets ref17 only if node 17 ran since its last reset.
	/// </summary>
	private void Reset17(Behave.Runtime.Tree sender)
	{
		if (!rst17) return;
		ref17.Reset(sender.ActiveAgent, sender, sender.ActiveData);
		rst17 = false;
	}

	/// <summary>
	/// Second step of node 7: another WhileTargetIsLoot branch at node 19, followed by the nested
	/// tree at node 25.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick18(Behave.Runtime.Tree sender)
	{
		rst18 = true;
		SetActiveComponent(18);
		Behave.Runtime.BehaveResult result;
		switch (idx18)
		{
		case 0:
			result = Tick19(sender);
			break;
		case 1:
			result = Tick25(sender);
			break;
		default:
			this.Reset18(sender);
			return Behave.Runtime.BehaveResult.Success;
		}
		switch (result)
		{
		case Behave.Runtime.BehaveResult.Success:
			idx18++;
			if (idx18 >= 2)
			{
				this.Reset18(sender);
				return Behave.Runtime.BehaveResult.Success;
			}
			return Behave.Runtime.BehaveResult.Running;
		case Behave.Runtime.BehaveResult.Failure:
			this.Reset18(sender);
			return Behave.Runtime.BehaveResult.Failure;
		default:
			return Behave.Runtime.BehaveResult.Running;
		}
	}

	/// <summary>
	/// Rewinds to node 19 and resets both children.
	/// </summary>
	private void Reset18(Behave.Runtime.Tree sender)
	{
		if (!rst18) return;
		idx18 = 0;
		Reset19(sender);
		Reset25(sender);
		rst18 = false;
	}

	/// <summary>
	/// Decorator node for WhileTargetIsLoot (ID 43) again, over the sequence at node 20. Delegates
	/// are stored per ID, so this node and node 10 call the same handlers; only the init flag, here
	/// init19, is kept per node.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick19(Behave.Runtime.Tree sender)
	{
		rst19 = true;
		SetActiveComponent(19);
		Behave.Runtime.BehaveResult eval = sender.TickAgent(43, init19, sender, string.Empty, 0f);
		sender.LastTickedDecorator = 43;
		switch (eval)
		{
		case Behave.Runtime.BehaveResult.Success:
			switch (Tick20(sender))
			{
			case Behave.Runtime.BehaveResult.Success:
				this.Reset19(sender);
				return Behave.Runtime.BehaveResult.Success;
			case Behave.Runtime.BehaveResult.Failure:
				this.Reset19(sender);
				return Behave.Runtime.BehaveResult.Failure;
			}
			init19 = false;
			return Behave.Runtime.BehaveResult.Running;
		case Behave.Runtime.BehaveResult.Failure:
			this.Reset19(sender);
			return Behave.Runtime.BehaveResult.Success;
		default:
		{
			switch (Tick20(sender))
			{
			case Behave.Runtime.BehaveResult.Success:
				this.Reset20(sender);
				break;
			case Behave.Runtime.BehaveResult.Failure:
				this.Reset20(sender);
				break;
			}
			init19 = false;
			return Behave.Runtime.BehaveResult.Running;
		}
		}
	}

	/// <summary>
	/// Resets decorator 43 for this node, then the node 20 sequence.
	/// </summary>
	private void Reset19(Behave.Runtime.Tree sender)
	{
		if (!rst19) return;
		init19 = true;
		sender.ResetAgent(43, sender, string.Empty, 0f);
		Reset20(sender);
		rst19 = false;
	}

	/// <summary>
	/// Sequence of IfNotFlying (node 21) then IfFlying (node 23), mirroring node 11 but with its
	/// own nested tree instances.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick20(Behave.Runtime.Tree sender)
	{
		rst20 = true;
		SetActiveComponent(20);
		Behave.Runtime.BehaveResult result;
		switch (idx20)
		{
		case 0:
			result = Tick21(sender);
			break;
		case 1:
			result = Tick23(sender);
			break;
		default:
			this.Reset20(sender);
			return Behave.Runtime.BehaveResult.Success;
		}
		switch (result)
		{
		case Behave.Runtime.BehaveResult.Success:
			idx20++;
			if (idx20 >= 2)
			{
				this.Reset20(sender);
				return Behave.Runtime.BehaveResult.Success;
			}
			return Behave.Runtime.BehaveResult.Running;
		case Behave.Runtime.BehaveResult.Failure:
			this.Reset20(sender);
			return Behave.Runtime.BehaveResult.Failure;
		default:
			return Behave.Runtime.BehaveResult.Running;
		}
	}

	/// <summary>
	/// Rewinds to node 21 and resets both branches.
	/// </summary>
	private void Reset20(Behave.Runtime.Tree sender)
	{
		if (!rst20) return;
		idx20 = 0;
		Reset21(sender);
		Reset23(sender);
		rst20 = false;
	}

	/// <summary>
	/// Decorator node for IfNotFlying (ID 31) over nested tree node 22; same handlers as node 12,
	/// separate init21 flag.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick21(Behave.Runtime.Tree sender)
	{
		rst21 = true;
		SetActiveComponent(21);
		Behave.Runtime.BehaveResult eval = sender.TickAgent(31, init21, sender, string.Empty, 0f);
		sender.LastTickedDecorator = 31;
		switch (eval)
		{
		case Behave.Runtime.BehaveResult.Success:
			switch (Tick22(sender))
			{
			case Behave.Runtime.BehaveResult.Success:
				this.Reset21(sender);
				return Behave.Runtime.BehaveResult.Success;
			case Behave.Runtime.BehaveResult.Failure:
				this.Reset21(sender);
				return Behave.Runtime.BehaveResult.Failure;
			}
			init21 = false;
			return Behave.Runtime.BehaveResult.Running;
		case Behave.Runtime.BehaveResult.Failure:
			this.Reset21(sender);
			return Behave.Runtime.BehaveResult.Success;
		default:
		{
			switch (Tick22(sender))
			{
			case Behave.Runtime.BehaveResult.Success:
				this.Reset22(sender);
				break;
			case Behave.Runtime.BehaveResult.Failure:
				this.Reset22(sender);
				break;
			}
			init21 = false;
			return Behave.Runtime.BehaveResult.Running;
		}
		}
	}

	/// <summary>
	/// Resets decorator 31 for this node, then nested tree node 22.
	/// </summary>
	private void Reset21(Behave.Runtime.Tree sender)
	{
		if (!rst21) return;
		init21 = true;
		sender.ResetAgent(31, sender, string.Empty, 0f);
		Reset22(sender);
		rst21 = false;
	}

	/// <summary>
	/// Reference node ticking ref22, its own BTBehaviourLibraryPetsT29 instance, as in Tick5.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick22(Behave.Runtime.Tree sender)
	{
		rst22 = true;
		SetActiveComponent(22);
		Behave.Runtime.BehaveResult result = ref22.Tick(sender.ActiveAgent, sender, sender.ActiveData);
		switch (result)
		{
		case Behave.Runtime.BehaveResult.Success:
			this.Reset22(sender);
			return Behave.Runtime.BehaveResult.Success;
		case Behave.Runtime.BehaveResult.Failure:
			this.Reset22(sender);
			return Behave.Runtime.BehaveResult.Failure;
		}
		return Behave.Runtime.BehaveResult.Running;
	}

	/// <summary>
	/// Resets ref22 only if node 22 ran since its last reset.
	/// </summary>
	private void Reset22(Behave.Runtime.Tree sender)
	{
		if (!rst22) return;
		ref22.Reset(sender.ActiveAgent, sender, sender.ActiveData);
		rst22 = false;
	}

	/// <summary>
	/// Decorator node for IfFlying (ID 29) over nested tree node 24, with its own init23 flag.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick23(Behave.Runtime.Tree sender)
	{
		rst23 = true;
		SetActiveComponent(23);
		Behave.Runtime.BehaveResult eval = sender.TickAgent(29, init23, sender, string.Empty, 0f);
		sender.LastTickedDecorator = 29;
		switch (eval)
		{
		case Behave.Runtime.BehaveResult.Success:
			switch (Tick24(sender))
			{
			case Behave.Runtime.BehaveResult.Success:
				this.Reset23(sender);
				return Behave.Runtime.BehaveResult.Success;
			case Behave.Runtime.BehaveResult.Failure:
				this.Reset23(sender);
				return Behave.Runtime.BehaveResult.Failure;
			}
			init23 = false;
			return Behave.Runtime.BehaveResult.Running;
		case Behave.Runtime.BehaveResult.Failure:
			this.Reset23(sender);
			return Behave.Runtime.BehaveResult.Success;
		default:
		{
			switch (Tick24(sender))
			{
			case Behave.Runtime.BehaveResult.Success:
				this.Reset24(sender);
				break;
			case Behave.Runtime.BehaveResult.Failure:
				this.Reset24(sender);
				break;
			}
			init23 = false;
			return Behave.Runtime.BehaveResult.Running;
		}
		}
	}

	/// <summary>
	/// Resets decorator 29 for this node, then nested tree node 24.
	/// </summary>
	private void Reset23(Behave.Runtime.Tree sender)
	{
		if (!rst23) return;
		init23 = true;
		sender.ResetAgent(29, sender, string.Empty, 0f);
		Reset24(sender);
		rst23 = false;
	}

	/// <summary>
	/// Reference node ticking ref24, its own BTBehaviourLibraryPetsT30 instance, as in Tick5.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick24(Behave.Runtime.Tree sender)
	{
		rst24 = true;
		SetActiveComponent(24);
		Behave.Runtime.BehaveResult result = ref24.Tick(sender.ActiveAgent, sender, sender.ActiveData);
		switch (result)
		{
		case Behave.Runtime.BehaveResult.Success:
			this.Reset24(sender);
			return Behave.Runtime.BehaveResult.Success;
		case Behave.Runtime.BehaveResult.Failure:
			this.Reset24(sender);
			return Behave.Runtime.BehaveResult.Failure;
		}
		return Behave.Runtime.BehaveResult.Running;
	}

	/// <summary>
	/// Resets ref24 only if node 24 ran since its last reset.
	/// </summary>
	private void Reset24(Behave.Runtime.Tree sender)
	{
		if (!rst24) return;
		ref24.Reset(sender.ActiveAgent, sender, sender.ActiveData);
		rst24 = false;
	}

	/// <summary>
	/// Reference node ticking ref25, a BTBehaviourLibraryPetsT41; the second step of node 18,
	/// reached only after the loot branch at node 19 has succeeded or been skipped.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick25(Behave.Runtime.Tree sender)
	{
		rst25 = true;
		SetActiveComponent(25);
		Behave.Runtime.BehaveResult result = ref25.Tick(sender.ActiveAgent, sender, sender.ActiveData);
		switch (result)
		{
		case Behave.Runtime.BehaveResult.Success:
			this.Reset25(sender);
			return Behave.Runtime.BehaveResult.Success;
		case Behave.Runtime.BehaveResult.Failure:
			this.Reset25(sender);
			return Behave.Runtime.BehaveResult.Failure;
		}
		return Behave.Runtime.BehaveResult.Running;
	}

	/// <summary>
	/// Resets ref25 only if node 25 ran since its last reset.
	/// </summary>
	private void Reset25(Behave.Runtime.Tree sender)
	{
		if (!rst25) return;
		ref25.Reset(sender.ActiveAgent, sender, sender.ActiveData);
		rst25 = false;
	}

	/// <summary>
	/// Second step of node 1: the WhilePlayerNotInRange decorator (ID 41, float 20) over the
	/// sequence at node 27, handled as in Tick2.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick26(Behave.Runtime.Tree sender)
	{
		rst26 = true;
		SetActiveComponent(26);
		Behave.Runtime.BehaveResult eval = sender.TickAgent(41, init26, sender, string.Empty, 20f);
		sender.LastTickedDecorator = 41;
		switch (eval)
		{
		case Behave.Runtime.BehaveResult.Success:
			switch (Tick27(sender))
			{
			case Behave.Runtime.BehaveResult.Success:
				this.Reset26(sender);
				return Behave.Runtime.BehaveResult.Success;
			case Behave.Runtime.BehaveResult.Failure:
				this.Reset26(sender);
				return Behave.Runtime.BehaveResult.Failure;
			}
			init26 = false;
			return Behave.Runtime.BehaveResult.Running;
		case Behave.Runtime.BehaveResult.Failure:
			this.Reset26(sender);
			return Behave.Runtime.BehaveResult.Success;
		default:
		{
			switch (Tick27(sender))
			{
			case Behave.Runtime.BehaveResult.Success:
				this.Reset27(sender);
				break;
			case Behave.Runtime.BehaveResult.Failure:
				this.Reset27(sender);
				break;
			}
			init26 = false;
			return Behave.Runtime.BehaveResult.Running;
		}
		}
	}

	/// <summary>
	/// Resets decorator 41, then the node 27 sequence.
	/// </summary>
	private void Reset26(Behave.Runtime.Tree sender)
	{
		if (!rst26) return;
		init26 = true;
		sender.ResetAgent(41, sender, string.Empty, 20f);
		Reset27(sender);
		rst26 = false;
	}

	/// <summary>
	/// Sequence of node 28 (WhilePlayerInRange with float 30), then the nested tree at node 34.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick27(Behave.Runtime.Tree sender)
	{
		rst27 = true;
		SetActiveComponent(27);
		Behave.Runtime.BehaveResult result;
		switch (idx27)
		{
		case 0:
			result = Tick28(sender);
			break;
		case 1:
			result = Tick34(sender);
			break;
		default:
			this.Reset27(sender);
			return Behave.Runtime.BehaveResult.Success;
		}
		switch (result)
		{
		case Behave.Runtime.BehaveResult.Success:
			idx27++;
			if (idx27 >= 2)
			{
				this.Reset27(sender);
				return Behave.Runtime.BehaveResult.Success;
			}
			return Behave.Runtime.BehaveResult.Running;
		case Behave.Runtime.BehaveResult.Failure:
			this.Reset27(sender);
			return Behave.Runtime.BehaveResult.Failure;
		default:
			return Behave.Runtime.BehaveResult.Running;
		}
	}

	/// <summary>
	/// Rewinds to node 28 and resets both children.
	/// </summary>
	private void Reset27(Behave.Runtime.Tree sender)
	{
		if (!rst27) return;
		idx27 = 0;
		Reset28(sender);
		Reset34(sender);
		rst27 = false;
	}

	/// <summary>
	/// WhilePlayerInRange again (ID 40), but with float parameter 30 instead of the 20 used at node
	/// 2; the handler receives whichever value the calling node passes as the active float
	/// parameter.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick28(Behave.Runtime.Tree sender)
	{
		rst28 = true;
		SetActiveComponent(28);
		Behave.Runtime.BehaveResult eval = sender.TickAgent(40, init28, sender, string.Empty, 30f);
		sender.LastTickedDecorator = 40;
		switch (eval)
		{
		case Behave.Runtime.BehaveResult.Success:
			switch (Tick29(sender))
			{
			case Behave.Runtime.BehaveResult.Success:
				this.Reset28(sender);
				return Behave.Runtime.BehaveResult.Success;
			case Behave.Runtime.BehaveResult.Failure:
				this.Reset28(sender);
				return Behave.Runtime.BehaveResult.Failure;
			}
			init28 = false;
			return Behave.Runtime.BehaveResult.Running;
		case Behave.Runtime.BehaveResult.Failure:
			this.Reset28(sender);
			return Behave.Runtime.BehaveResult.Success;
		default:
		{
			switch (Tick29(sender))
			{
			case Behave.Runtime.BehaveResult.Success:
				this.Reset29(sender);
				break;
			case Behave.Runtime.BehaveResult.Failure:
				this.Reset29(sender);
				break;
			}
			init28 = false;
			return Behave.Runtime.BehaveResult.Running;
		}
		}
	}

	/// <summary>
	/// Resets decorator 40 with the float 30 this node uses, then the node 29 sequence.
	/// </summary>
	private void Reset28(Behave.Runtime.Tree sender)
	{
		if (!rst28) return;
		init28 = true;
		sender.ResetAgent(40, sender, string.Empty, 30f);
		Reset29(sender);
		rst28 = false;
	}

	/// <summary>
	/// Sequence of IfNotFlying (node 30), then IfFlying (node 32), each over its own nested tree.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick29(Behave.Runtime.Tree sender)
	{
		rst29 = true;
		SetActiveComponent(29);
		Behave.Runtime.BehaveResult result;
		switch (idx29)
		{
		case 0:
			result = Tick30(sender);
			break;
		case 1:
			result = Tick32(sender);
			break;
		default:
			this.Reset29(sender);
			return Behave.Runtime.BehaveResult.Success;
		}
		switch (result)
		{
		case Behave.Runtime.BehaveResult.Success:
			idx29++;
			if (idx29 >= 2)
			{
				this.Reset29(sender);
				return Behave.Runtime.BehaveResult.Success;
			}
			return Behave.Runtime.BehaveResult.Running;
		case Behave.Runtime.BehaveResult.Failure:
			this.Reset29(sender);
			return Behave.Runtime.BehaveResult.Failure;
		default:
			return Behave.Runtime.BehaveResult.Running;
		}
	}

	/// <summary>
	/// Rewinds to node 30 and resets both branches.
	/// </summary>
	private void Reset29(Behave.Runtime.Tree sender)
	{
		if (!rst29) return;
		idx29 = 0;
		Reset30(sender);
		Reset32(sender);
		rst29 = false;
	}

	/// <summary>
	/// Decorator node for IfNotFlying (ID 31) over nested tree node 31, with its own init30 flag.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick30(Behave.Runtime.Tree sender)
	{
		rst30 = true;
		SetActiveComponent(30);
		Behave.Runtime.BehaveResult eval = sender.TickAgent(31, init30, sender, string.Empty, 0f);
		sender.LastTickedDecorator = 31;
		switch (eval)
		{
		case Behave.Runtime.BehaveResult.Success:
			switch (Tick31(sender))
			{
			case Behave.Runtime.BehaveResult.Success:
				this.Reset30(sender);
				return Behave.Runtime.BehaveResult.Success;
			case Behave.Runtime.BehaveResult.Failure:
				this.Reset30(sender);
				return Behave.Runtime.BehaveResult.Failure;
			}
			init30 = false;
			return Behave.Runtime.BehaveResult.Running;
		case Behave.Runtime.BehaveResult.Failure:
			this.Reset30(sender);
			return Behave.Runtime.BehaveResult.Success;
		default:
		{
			switch (Tick31(sender))
			{
			case Behave.Runtime.BehaveResult.Success:
				this.Reset31(sender);
				break;
			case Behave.Runtime.BehaveResult.Failure:
				this.Reset31(sender);
				break;
			}
			init30 = false;
			return Behave.Runtime.BehaveResult.Running;
		}
		}
	}

	/// <summary>
	/// Resets decorator 31 for this node, then nested tree node 31.
	/// </summary>
	private void Reset30(Behave.Runtime.Tree sender)
	{
		if (!rst30) return;
		init30 = true;
		sender.ResetAgent(31, sender, string.Empty, 0f);
		Reset31(sender);
		rst30 = false;
	}

	/// <summary>
	/// Reference node ticking ref31, a BTBehaviourLibraryPetsT34, as in Tick5.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick31(Behave.Runtime.Tree sender)
	{
		rst31 = true;
		SetActiveComponent(31);
		Behave.Runtime.BehaveResult result = ref31.Tick(sender.ActiveAgent, sender, sender.ActiveData);
		switch (result)
		{
		case Behave.Runtime.BehaveResult.Success:
			this.Reset31(sender);
			return Behave.Runtime.BehaveResult.Success;
		case Behave.Runtime.BehaveResult.Failure:
			this.Reset31(sender);
			return Behave.Runtime.BehaveResult.Failure;
		}
		return Behave.Runtime.BehaveResult.Running;
	}

	/// <summary>
	/// Resets ref31 only if node 31 ran since its last reset.
	/// </summary>
	private void Reset31(Behave.Runtime.Tree sender)
	{
		if (!rst31) return;
		ref31.Reset(sender.ActiveAgent, sender, sender.ActiveData);
		rst31 = false;
	}

	/// <summary>
	/// Decorator node for IfFlying (ID 29) over nested tree node 33, with its own init32 flag.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick32(Behave.Runtime.Tree sender)
	{
		rst32 = true;
		SetActiveComponent(32);
		Behave.Runtime.BehaveResult eval = sender.TickAgent(29, init32, sender, string.Empty, 0f);
		sender.LastTickedDecorator = 29;
		switch (eval)
		{
		case Behave.Runtime.BehaveResult.Success:
			switch (Tick33(sender))
			{
			case Behave.Runtime.BehaveResult.Success:
				this.Reset32(sender);
				return Behave.Runtime.BehaveResult.Success;
			case Behave.Runtime.BehaveResult.Failure:
				this.Reset32(sender);
				return Behave.Runtime.BehaveResult.Failure;
			}
			init32 = false;
			return Behave.Runtime.BehaveResult.Running;
		case Behave.Runtime.BehaveResult.Failure:
			this.Reset32(sender);
			return Behave.Runtime.BehaveResult.Success;
		default:
		{
			switch (Tick33(sender))
			{
			case Behave.Runtime.BehaveResult.Success:
				this.Reset33(sender);
				break;
			case Behave.Runtime.BehaveResult.Failure:
				this.Reset33(sender);
				break;
			}
			init32 = false;
			return Behave.Runtime.BehaveResult.Running;
		}
		}
	}

	/// <summary>
	/// Resets decorator 29 for this node, then nested tree node 33.
	/// </summary>
	private void Reset32(Behave.Runtime.Tree sender)
	{
		if (!rst32) return;
		init32 = true;
		sender.ResetAgent(29, sender, string.Empty, 0f);
		Reset33(sender);
		rst32 = false;
	}

	/// <summary>
	/// Reference node ticking ref33, a BTBehaviourLibraryPetsT35, as in Tick5.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick33(Behave.Runtime.Tree sender)
	{
		rst33 = true;
		SetActiveComponent(33);
		Behave.Runtime.BehaveResult result = ref33.Tick(sender.ActiveAgent, sender, sender.ActiveData);
		switch (result)
		{
		case Behave.Runtime.BehaveResult.Success:
			this.Reset33(sender);
			return Behave.Runtime.BehaveResult.Success;
		case Behave.Runtime.BehaveResult.Failure:
			this.Reset33(sender);
			return Behave.Runtime.BehaveResult.Failure;
		}
		return Behave.Runtime.BehaveResult.Running;
	}

	/// <summary>
	/// Resets ref33 only if node 33 ran since its last reset.
	/// </summary>
	private void Reset33(Behave.Runtime.Tree sender)
	{
		if (!rst33) return;
		ref33.Reset(sender.ActiveAgent, sender, sender.ActiveData);
		rst33 = false;
	}

	/// <summary>
	/// Reference node ticking ref34, a BTBehaviourLibraryPetsT42; the second step of node 27.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick34(Behave.Runtime.Tree sender)
	{
		rst34 = true;
		SetActiveComponent(34);
		Behave.Runtime.BehaveResult result = ref34.Tick(sender.ActiveAgent, sender, sender.ActiveData);
		switch (result)
		{
		case Behave.Runtime.BehaveResult.Success:
			this.Reset34(sender);
			return Behave.Runtime.BehaveResult.Success;
		case Behave.Runtime.BehaveResult.Failure:
			this.Reset34(sender);
			return Behave.Runtime.BehaveResult.Failure;
		}
		return Behave.Runtime.BehaveResult.Running;
	}

	/// <summary>
	/// Resets ref34 only if node 34 ran since its last reset.
	/// </summary>
	private void Reset34(Behave.Runtime.Tree sender)
	{
		if (!rst34) return;
		ref34.Reset(sender.ActiveAgent, sender, sender.ActiveData);
		rst34 = false;
	}

	/// <summary>
	/// Reference node ticking ref35, a BTBehaviourLibraryPetsT31; the root's last step, reached
	/// once the WhileAlive branch has ended.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick35(Behave.Runtime.Tree sender)
	{
		rst35 = true;
		SetActiveComponent(35);
		Behave.Runtime.BehaveResult result = ref35.Tick(sender.ActiveAgent, sender, sender.ActiveData);
		switch (result)
		{
		case Behave.Runtime.BehaveResult.Success:
			this.Reset35(sender);
			return Behave.Runtime.BehaveResult.Success;
		case Behave.Runtime.BehaveResult.Failure:
			this.Reset35(sender);
			return Behave.Runtime.BehaveResult.Failure;
		}
		return Behave.Runtime.BehaveResult.Running;
	}

	/// <summary>
	/// Resets ref35 only if node 35 ran since its last reset.
	/// </summary>
	private void Reset35(Behave.Runtime.Tree sender)
	{
		if (!rst35) return;
		ref35.Reset(sender.ActiveAgent, sender, sender.ActiveData);
		rst35 = false;
	}

	/// <summary>
	/// Root sequence: the EnableBreath action (node 0), then the WhileAlive branch (node 37), then
	/// the nested tree at node 35. Each child's Success only advances idx36, and the next child
	/// runs on the following update, so a complete pass needs at least three tree ticks before the
	/// root returns Success and rewinds.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick36(Behave.Runtime.Tree sender)
	{
		rst36 = true;
		SetActiveComponent(36);
		Behave.Runtime.BehaveResult result;
		switch (idx36)
		{
		case 0:
			result = Tick0(sender);
			break;
		case 1:
			result = Tick37(sender);
			break;
		case 2:
			result = Tick35(sender);
			break;
		// Reached only if idx36 lies outside 0 to 2, which the reset at 3 keeps from happening in
		// normal flow; it acts as an empty sequence and succeeds.
		default:
			this.Reset36(sender);
			return Behave.Runtime.BehaveResult.Success;
		}
		switch (result)
		{
		case Behave.Runtime.BehaveResult.Success:
			idx36++;
			if (idx36 >= 3)
			{
				this.Reset36(sender);
				return Behave.Runtime.BehaveResult.Success;
			}
			if (idx36 - 1 == 2) return this.Tick36(sender);
			return Behave.Runtime.BehaveResult.Running;
		// A failure anywhere on the root's active path fails the whole update and rewinds the tree
		// to the EnableBreath step.
		case Behave.Runtime.BehaveResult.Failure:
			this.Reset36(sender);
			return Behave.Runtime.BehaveResult.Failure;
		default:
			return Behave.Runtime.BehaveResult.Running;
		}
	}

	/// <summary>
	/// Starting point of every full reset: rewinds the root and cascades into its three children;
	/// guarded by rst36, so resetting a tree that has not run since its last reset does nothing.
	/// </summary>
	private void Reset36(Behave.Runtime.Tree sender)
	{
		if (!rst36) return;
		idx36 = 0;
		Reset0(sender);
		Reset37(sender);
		Reset35(sender);
		rst36 = false;
	}

	/// <summary>
	/// WhileAlive decorator (ID 35) over the behaviour sequence at node 1. When the condition
	/// returns Failure, the branch reports Success and the root moves on to nested tree node 35;
	/// while it returns Running, node 1 is ticked and restarted each time it finishes.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick37(Behave.Runtime.Tree sender)
	{
		rst37 = true;
		SetActiveComponent(37);
		Behave.Runtime.BehaveResult eval = sender.TickAgent(35, init37, sender, string.Empty, 0f);
		sender.LastTickedDecorator = 35;
		switch (eval)
		{
		case Behave.Runtime.BehaveResult.Success:
			switch (Tick1(sender))
			{
			case Behave.Runtime.BehaveResult.Success:
				this.Reset37(sender);
				return Behave.Runtime.BehaveResult.Success;
			case Behave.Runtime.BehaveResult.Failure:
				this.Reset37(sender);
				return Behave.Runtime.BehaveResult.Failure;
			}
			init37 = false;
			return Behave.Runtime.BehaveResult.Running;
		case Behave.Runtime.BehaveResult.Failure:
			this.Reset37(sender);
			return Behave.Runtime.BehaveResult.Success;
		default:
		{
			switch (Tick1(sender))
			{
			case Behave.Runtime.BehaveResult.Success:
				this.Reset1(sender);
				break;
			case Behave.Runtime.BehaveResult.Failure:
				this.Reset1(sender);
				break;
			}
			init37 = false;
			return Behave.Runtime.BehaveResult.Running;
		}
		}
	}

	/// <summary>
	/// Resets decorator 35 with its ID and parameters, then the node 1 sequence and all branches
	/// below it.
	/// </summary>
	private void Reset37(Behave.Runtime.Tree sender)
	{
		if (!rst37) return;
		init37 = true;
		sender.ResetAgent(35, sender, string.Empty, 0f);
		Reset1(sender);
		rst37 = false;
	}

}
