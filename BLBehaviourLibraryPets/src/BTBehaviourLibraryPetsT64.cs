/*
 * Runs a fixed behaviour tree for the Behave runtime. Tick walks nested sequence and decorator
 * nodes, each a pair of private TickN/ResetN methods, and every action or decorator node calls
 * back into the sender tree's TickAgent, which looks up the delegates registered for that ID.
 * Those delegates are filled per ID through SetInitForward, SetTickForward and SetResetForward, or
 * by ReflectForwards from the constructor; an ID with no tick delegate falls back to the sender's
 * active agent. Node progress lives in fields shared across calls: idxN is a sequence's current
 * child, initN marks a node's first tick, and rstN records that a node ran since its last reset. A
 * Reset requested while Tick is running is held back until the tick finishes.
 */
using Behave.Runtime;
using System;

/// <summary>
/// Tree shape: the root (Tick0) is a two-step sequence of decorator node 35 (ID 35, the WhileAlive
/// forwards) around sequence 1, then sub-tree ref34. Sequence 1 holds decorator ID 40 given 20
/// around sequence 3, then decorator ID 41 given 20 around sequence 30. Sequence 3 holds decorator
/// IDs 45 and 42 (both given 15) around sequences 5 and 14. Sequence 5 wraps the Stop,
/// StartAnimation and FacePlayer actions (IDs 22, 20, 10) in decorator ID 40 given 6; these three
/// are the only actions this tree ticks directly, and every other branch ends in one of the nine
/// sub-trees.
/// </summary>
public class BTBehaviourLibraryPetsT64 : Tree
{
	/// <summary>
	/// Index of the node most recently entered, set by SetActiveComponent at the start of every
	/// TickN. Neither Tick nor Reset clears it, so after a tick it still names the last node
	/// reached.
	/// </summary>
	int activeComponent = -1;
	/// <summary>
	/// ID being dispatched by TickAgent or ResetAgent while its forward or agent call runs, and -1
	/// between dispatches.
	/// </summary>
	int activeID = -1;
	/// <summary>
	/// Float parameter of the leaf being dispatched, readable through ActiveFloatParameter while
	/// the forward runs; TickAgent sets it back to 0 afterwards.
	/// </summary>
	float activeFloatParameter;
	/// <summary>
	/// String parameter of the leaf being dispatched, such as "idle" for ID 20; empty between
	/// dispatches.
	/// </summary>
	string activeStringParameter = string.Empty;
	/// <summary>
	/// Context cast from the int written to ActiveContext; Reset sets it back to Unknown.
	/// </summary>
	BLBehaviourLibraryPets.ContextType activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
	/// <summary>
	/// Agent and data handed to Tick or Reset, held only for the length of that call and set back
	/// to null after, so ActiveAgent and ActiveData read null outside a tick or reset.
	/// </summary>
	IAgent activeAgent;
	object activeData;
	/// <summary>
	/// Sub-tree matching activeComponent, or null when the current node does not tick a sub-tree;
	/// kept in step by SetActiveComponent.
	/// </summary>
	Tree activeReferenceTree;
	/// <summary>
	/// Time read from Behave.Runtime.Resources.Time at the start of every Tick.
	/// </summary>
	float lastTickTime;
	BLBehaviourLibraryPets.ActionType lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
	BLBehaviourLibraryPets.DecoratorType lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
	/// <summary>
	/// Int form of whichever of LastTickedAction or LastTickedDecorator was written last; the nodes
	/// write one of these on the sender right after each TickAgent call.
	/// </summary>
	int lastTicked;
	/// <summary>
	/// True only while Tick is inside Tick0; Reset checks it to defer a reset requested mid-tick.
	/// </summary>
	bool tickActive;
	/// <summary>
	/// Set when Reset is called during a tick; Tick performs the reset itself once Tick0 has
	/// returned and the active fields are cleared.
	/// </summary>
	bool resetRequest;
	/// <summary>
	/// Init flag passed to the latest TickAgent call.
	/// </summary>
	bool init;
	/// <summary>
	/// initN is true until node N has had a tick that ended Running, and ResetN sets it true again.
	/// TickAgent runs the init forward only when the flag is true, so the init delegate fires on a
	/// node's first tick after each reset and not on the ticks that continue a Running node.
	/// </summary>
	bool init2 = true;
	bool init4 = true;
	bool init6 = true;
	bool init8 = true;
	bool init9 = true;
	bool init10 = true;
	bool init11 = true;
	/// <summary>
	/// refN is the sub-tree ticked by node N. Each field is its own instance, so ref12 and ref28
	/// (same type) and ref18 and ref27 (same type) keep separate state and reset separately.
	/// </summary>
	BTBehaviourLibraryPetsT71 ref12 = new BTBehaviourLibraryPetsT71();
	bool init13 = true;
	bool init15 = true;
	bool init17 = true;
	BTBehaviourLibraryPetsT66 ref18 = new BTBehaviourLibraryPetsT66();
	bool init19 = true;
	bool init21 = true;
	BTBehaviourLibraryPetsT65 ref22 = new BTBehaviourLibraryPetsT65();
	bool init23 = true;
	BTBehaviourLibraryPetsT68 ref24 = new BTBehaviourLibraryPetsT68();
	bool init26 = true;
	BTBehaviourLibraryPetsT66 ref27 = new BTBehaviourLibraryPetsT66();
	BTBehaviourLibraryPetsT71 ref28 = new BTBehaviourLibraryPetsT71();
	bool init29 = true;
	bool init31 = true;
	BTBehaviourLibraryPetsT69 ref32 = new BTBehaviourLibraryPetsT69();
	BTBehaviourLibraryPetsT72 ref33 = new BTBehaviourLibraryPetsT72();
	BTBehaviourLibraryPetsT67 ref34 = new BTBehaviourLibraryPetsT67();
	bool init35 = true;

	/// <summary>
	/// Forward delegates, three per ID: the AIF/DIF one runs when a node's init flag is true, the
	/// ATF/DTF one on every tick, the ARF/DRF one on reset. A-prefixed fields belong to action IDs
	/// and D-prefixed ones to decorator IDs. A null field makes TickAgent fall back to
	/// sender.ActiveAgent.Tick and ResetAgent to sender.ActiveAgent.Reset.
	/// </summary>
	TickForward AIFStop;
	TickForward ATFStop;
	ResetForward ARFStop;
	TickForward AIFStartAnimation;
	TickForward ATFStartAnimation;
	ResetForward ARFStartAnimation;
	TickForward AIFWait;
	TickForward ATFWait;
	ResetForward ARFWait;
	/// <summary>
	/// These stop fields (ID 21) are separate from the Stop fields (ID 22); the names differ only
	/// in letter case.
	/// </summary>
	TickForward AIFstop;
	TickForward ATFstop;
	ResetForward ARFstop;
	TickForward AIFWalkRandomDir;
	TickForward ATFWalkRandomDir;
	ResetForward ARFWalkRandomDir;
	TickForward AIFSeekTarget;
	TickForward ATFSeekTarget;
	ResetForward ARFSeekTarget;
	TickForward AIFEvadeTarget;
	TickForward ATFEvadeTarget;
	ResetForward ARFEvadeTarget;
	TickForward AIFSeekPlayer;
	TickForward ATFSeekPlayer;
	ResetForward ARFSeekPlayer;
	TickForward AIFDieEffect;
	TickForward ATFDieEffect;
	ResetForward ARFDieEffect;
	TickForward AIFTeleportToPlayer;
	TickForward ATFTeleportToPlayer;
	ResetForward ARFTeleportToPlayer;
	TickForward AIFNotifyDeath;
	TickForward ATFNotifyDeath;
	ResetForward ARFNotifyDeath;
	TickForward AIFPetLoseExperience;
	TickForward ATFPetLoseExperience;
	ResetForward ARFPetLoseExperience;
	TickForward AIFDestroy;
	TickForward ATFDestroy;
	ResetForward ARFDestroy;
	TickForward AIFAttack;
	TickForward ATFAttack;
	ResetForward ARFAttack;
	TickForward AIFFacePlayer;
	TickForward ATFFacePlayer;
	ResetForward ARFFacePlayer;
	/// <summary>
	/// Decorator forwards, dispatched by TickAgent and ResetAgent in the same way as the action
	/// ones.
	/// </summary>
	TickForward DIFDuration;
	TickForward DTFDuration;
	ResetForward DRFDuration;
	TickForward DIFIfRandom;
	TickForward DTFIfRandom;
	ResetForward DRFIfRandom;
	TickForward DIFWhilePlayerInRange;
	TickForward DTFWhilePlayerInRange;
	ResetForward DRFWhilePlayerInRange;
	TickForward DIFWhileTargetNotInRange;
	TickForward DTFWhileTargetNotInRange;
	ResetForward DRFWhileTargetNotInRange;
	TickForward DIFWhilePlayerNotInRange;
	TickForward DTFWhilePlayerNotInRange;
	ResetForward DRFWhilePlayerNotInRange;
	TickForward DIFWhileTargetInRange;
	TickForward DTFWhileTargetInRange;
	ResetForward DRFWhileTargetInRange;
	TickForward DIFWhileNotCreative;
	TickForward DTFWhileNotCreative;
	ResetForward DRFWhileNotCreative;
	TickForward DIFWhileTargetIsLoot;
	TickForward DTFWhileTargetIsLoot;
	ResetForward DRFWhileTargetIsLoot;
	TickForward DIFWhileTargetIsMob;
	TickForward DTFWhileTargetIsMob;
	ResetForward DRFWhileTargetIsMob;
	TickForward DIFWhileHealth;
	TickForward DTFWhileHealth;
	ResetForward DRFWhileHealth;
	TickForward DIFWhileNotHealth;
	TickForward DTFWhileNotHealth;
	ResetForward DRFWhileNotHealth;
	TickForward DIFWhileAlive;
	TickForward DTFWhileAlive;
	ResetForward DRFWhileAlive;

	/// <summary>
	/// idxN is the child sequence node N ticks next. rstN is set whenever node N is ticked and
	/// cleared by ResetN, which returns at once while it is false, so resetting a branch skips
	/// nodes that have not run since their last reset and never sends a second reset dispatch for
	/// the same run.
	/// </summary>
	int idx0;
	bool rst0;
	int idx1;
	bool rst1;
	/// <summary>
	/// Nodes with only a rst flag are decorators, actions or sub-tree holders, which have no child
	/// index.
	/// </summary>
	bool rst2;
	int idx3;
	bool rst3;
	bool rst4;
	int idx5;
	bool rst5;
	bool rst6;
	int idx7;
	bool rst7;
	bool rst8;
	bool rst9;
	bool rst10;
	bool rst11;
	bool rst12;
	bool rst13;
	int idx14;
	bool rst14;
	bool rst15;
	int idx16;
	bool rst16;
	bool rst17;
	bool rst18;
	bool rst19;
	int idx20;
	bool rst20;
	bool rst21;
	bool rst22;
	bool rst23;
	bool rst24;
	int idx25;
	bool rst25;
	bool rst26;
	bool rst27;
	bool rst28;
	bool rst29;
	int idx30;
	bool rst30;
	bool rst31;
	bool rst32;
	bool rst33;
	bool rst34;
	bool rst35;

	/// <summary>
	/// Builds the tree and reflects forwards from the agent, the same as passing reflectAgent true.
	/// </summary>
	internal BTBehaviourLibraryPetsT64(IAgent agent) : this (agent, true)
	{
	}

	/// <summary>
	/// Core.Init and Init run first. When reflectAgent is false no delegates are bound here, so
	/// until Set*Forward or ReflectForwards fills them every ID falls back to the active agent's
	/// Tick and Reset.
	/// </summary>
	internal BTBehaviourLibraryPetsT64(IAgent agent, bool reflectAgent)
	{
		Core.Init();
		
		Init(agent);
		
		if (reflectAgent)
		{
			ReflectForwards(agent);
		}
	}

	#region Properties

	/// <summary>
	/// Enum type of the actions this library dispatches.
	/// </summary>
	public override Type LibraryActions { get { return typeof(BLBehaviourLibraryPets.ActionType); } }
	
	/// <summary>
	/// Write-only; the int is cast straight to the context enum.
	/// </summary>
	public override int ActiveContext { set { activeContext = (BLBehaviourLibraryPets.ContextType)value; } }
	
	/// <summary>
	/// Fixed at 3 for every instance.
	/// </summary>
	public override float Frequency { get { return 3.000000f; } }
	
	public override string ActiveStringParameter { get { return activeStringParameter; } }
	
	public override float ActiveFloatParameter { get { return activeFloatParameter; } }

	public override IAgent ActiveAgent { get { return activeAgent; } }
	
	public override object ActiveData { get { return activeData; } }
	
	/// <summary>
	/// Stores the cast value and mirrors it into lastTicked, which LastTickedDecorator also writes,
	/// so lastTicked holds whichever was set more recently.
	/// </summary>
	public override int LastTickedAction { set { lastTickedAction = (BLBehaviourLibraryPets.ActionType)value; lastTicked = (int)lastTickedAction; } }
	
	public override int LastTickedDecorator { set { lastTickedDecorator = (BLBehaviourLibraryPets.DecoratorType)value; lastTicked = (int)lastTickedDecorator; } }

	/// <summary>
	/// Fixed name, also returned by ToString.
	/// </summary>
	public override string Name { get { return "SPIDER/SpiderBehaviour"; } }
	public override string ToString()
	{
		return Name;
	}
	
	public override int ActiveComponent { get { return activeComponent; } }
	
	public override Tree ActiveReferenceTree
	{
		get
		{
			return activeReferenceTree;
		}
	}

	/// <summary>
	/// Always null for this tree.
	/// </summary>
	public override byte[] AssetData { get { return null; } }
	
	/// <summary>
	/// Always reports true; the setter discards the value.
	/// </summary>
	public override bool Plugged { get { return true; } set {} }
	
	/// <summary>
	/// Records the node being entered and, for the nine nodes that tick a sub-tree, points
	/// activeReferenceTree at that instance; every other index clears it. Example: Tick12 calls
	/// SetActiveComponent(12), so ActiveReferenceTree returns ref12 while ref12 ticks and stays so
	/// until the next node is entered.
	/// </summary>
	void SetActiveComponent(int id)
	{
		activeComponent = id;
		
		switch (id)
		{
			case 12: activeReferenceTree = ref12; break;
			case 18: activeReferenceTree = ref18; break;
			case 22: activeReferenceTree = ref22; break;
			case 24: activeReferenceTree = ref24; break;
			case 27: activeReferenceTree = ref27; break;
			case 28: activeReferenceTree = ref28; break;
			case 32: activeReferenceTree = ref32; break;
			case 33: activeReferenceTree = ref33; break;
			case 34: activeReferenceTree = ref34; break;
			default: activeReferenceTree = null; break;
		}
	}
	#endregion

	#region Tick

	/// <summary>
	/// Entry point for one tree tick. The agent and data are stored so ActiveAgent and ActiveData
	/// expose them during the tick, then cleared. The order matters: a Reset arriving while
	/// tickActive is true is only flagged, and is carried out here after the fields are cleared and
	/// tickActive is false again. The caller still receives Tick0's result even when that deferred
	/// reset follows.
	/// </summary>
	public override Behave.Runtime.BehaveResult Tick(IAgent agent, Tree sender, object data)
	{
		tickActive = true;
		activeAgent = agent;
		activeData = data;

		// Start time of this tick.
		lastTickTime = Behave.Runtime.Resources.Time;
		// Tick0 ticks one root child per call, so the result stays Running until the second root
		// child finishes or any child fails.
		Behave.Runtime.BehaveResult result = Tick0(sender);
		
		activeData = null;
		activeAgent = null;
		
		tickActive = false;
		
		// Deferred reset, run with the same agent and data after the result has been computed.
		if (resetRequest)
		{
			Reset(agent, sender, data);
		}
		
		return result;
	}

	/// <summary>
	/// Resets every node that ran since the last reset, starting at Reset0, then clears the context
	/// and last-ticked enums. Called during a tick it only records the request and returns, so node
	/// state is not torn down while a TickN is still on the stack.
	/// </summary>
	public override void Reset(IAgent agent, Tree sender, object data)
	{	
		if (tickActive)
		{
			resetRequest = true;
			return;
		}
		
		// Marks any pending request as served.
		resetRequest = false;
		
		activeAgent = agent;
		activeData = data;
		
		// Reset0 does nothing when the root has not ticked since the last reset, since rst0 is
		// then false.
		Reset0(sender);
		
		activeData = null;
		activeAgent = null;
		
		// The int lastTicked is not cleared here, only the enum fields.
		activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
		lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
	}

	/// <summary>
	/// Dispatches one tick of leaf ID id, publishing the ID, init flag and parameters in fields for
	/// the forward to read, then clearing them. Per ID: with init true and an init forward that
	/// returns Failure, the result is Failure and the tick forward is not called; otherwise the
	/// tick forward runs if set, else sender.ActiveAgent.Tick(sender). An init forward returning
	/// Success or Running does not change the result. Example: TickAgent(20, true, s, "idle", 0)
	/// with both StartAnimation delegates set calls both and returns ATFStartAnimation's result.
	/// </summary>
	public override Behave.Runtime.BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter)
	{
		// Overwritten in every branch of the switch below.
		Behave.Runtime.BehaveResult result = Behave.Runtime.BehaveResult.Success;
		
		activeID = id;
		this.init = init;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		
		switch (id)
		{
		      // Action IDs 22, 20, 25, 21, 26, 19, 9, 18, 5, 24, 16, 17, 4, 1 and 10 come first,
		      // then decorator IDs from 28 on; every case has the same three-way shape.
		      case 22: 
			    if (init && AIFStop != null && AIFStop(sender) == Behave.Runtime.BehaveResult.Failure) result = Behave.Runtime.BehaveResult.Failure;
			    else if (ATFStop != null) result = ATFStop(sender); else result = sender.ActiveAgent.Tick(sender);
			    break;
		      case 20: 
			    if (init && AIFStartAnimation != null && AIFStartAnimation(sender) == Behave.Runtime.BehaveResult.Failure) result = Behave.Runtime.BehaveResult.Failure;
			    else if (ATFStartAnimation != null) result = ATFStartAnimation(sender); else result = sender.ActiveAgent.Tick(sender);
			    break;
		      case 25: 
			    if (init && AIFWait != null && AIFWait(sender) == Behave.Runtime.BehaveResult.Failure) result = Behave.Runtime.BehaveResult.Failure;
			    else if (ATFWait != null) result = ATFWait(sender); else result = sender.ActiveAgent.Tick(sender);
			    break;
		      case 21: 
			    if (init && AIFstop != null && AIFstop(sender) == Behave.Runtime.BehaveResult.Failure) result = Behave.Runtime.BehaveResult.Failure;
			    else if (ATFstop != null) result = ATFstop(sender); else result = sender.ActiveAgent.Tick(sender);
			    break;
		      case 26: 
			    if (init && AIFWalkRandomDir != null && AIFWalkRandomDir(sender) == Behave.Runtime.BehaveResult.Failure) result = Behave.Runtime.BehaveResult.Failure;
			    else if (ATFWalkRandomDir != null) result = ATFWalkRandomDir(sender); else result = sender.ActiveAgent.Tick(sender);
			    break;
		      case 19: 
			    if (init && AIFSeekTarget != null && AIFSeekTarget(sender) == Behave.Runtime.BehaveResult.Failure) result = Behave.Runtime.BehaveResult.Failure;
			    else if (ATFSeekTarget != null) result = ATFSeekTarget(sender); else result = sender.ActiveAgent.Tick(sender);
			    break;
		      case 9: 
			    if (init && AIFEvadeTarget != null && AIFEvadeTarget(sender) == Behave.Runtime.BehaveResult.Failure) result = Behave.Runtime.BehaveResult.Failure;
			    else if (ATFEvadeTarget != null) result = ATFEvadeTarget(sender); else result = sender.ActiveAgent.Tick(sender);
			    break;
		      case 18: 
			    if (init && AIFSeekPlayer != null && AIFSeekPlayer(sender) == Behave.Runtime.BehaveResult.Failure) result = Behave.Runtime.BehaveResult.Failure;
			    else if (ATFSeekPlayer != null) result = ATFSeekPlayer(sender); else result = sender.ActiveAgent.Tick(sender);
			    break;
		      case 5: 
			    if (init && AIFDieEffect != null && AIFDieEffect(sender) == Behave.Runtime.BehaveResult.Failure) result = Behave.Runtime.BehaveResult.Failure;
			    else if (ATFDieEffect != null) result = ATFDieEffect(sender); else result = sender.ActiveAgent.Tick(sender);
			    break;
		      case 24: 
			    if (init && AIFTeleportToPlayer != null && AIFTeleportToPlayer(sender) == Behave.Runtime.BehaveResult.Failure) result = Behave.Runtime.BehaveResult.Failure;
			    else if (ATFTeleportToPlayer != null) result = ATFTeleportToPlayer(sender); else result = sender.ActiveAgent.Tick(sender);
			    break;
		      case 16: 
			    if (init && AIFNotifyDeath != null && AIFNotifyDeath(sender) == Behave.Runtime.BehaveResult.Failure) result = Behave.Runtime.BehaveResult.Failure;
			    else if (ATFNotifyDeath != null) result = ATFNotifyDeath(sender); else result = sender.ActiveAgent.Tick(sender);
			    break;
		      case 17: 
			    if (init && AIFPetLoseExperience != null && AIFPetLoseExperience(sender) == Behave.Runtime.BehaveResult.Failure) result = Behave.Runtime.BehaveResult.Failure;
			    else if (ATFPetLoseExperience != null) result = ATFPetLoseExperience(sender); else result = sender.ActiveAgent.Tick(sender);
			    break;
		      case 4: 
			    if (init && AIFDestroy != null && AIFDestroy(sender) == Behave.Runtime.BehaveResult.Failure) result = Behave.Runtime.BehaveResult.Failure;
			    else if (ATFDestroy != null) result = ATFDestroy(sender); else result = sender.ActiveAgent.Tick(sender);
			    break;
		      case 1: 
			    if (init && AIFAttack != null && AIFAttack(sender) == Behave.Runtime.BehaveResult.Failure) result = Behave.Runtime.BehaveResult.Failure;
			    else if (ATFAttack != null) result = ATFAttack(sender); else result = sender.ActiveAgent.Tick(sender);
			    break;
		      case 10: 
			    if (init && AIFFacePlayer != null && AIFFacePlayer(sender) == Behave.Runtime.BehaveResult.Failure) result = Behave.Runtime.BehaveResult.Failure;
			    else if (ATFFacePlayer != null) result = ATFFacePlayer(sender); else result = sender.ActiveAgent.Tick(sender);
			    break;
		      // Decorator IDs use the same choice with their DIF/DTF forwards; decorator nodes
		      // read the result as Success to tick their child, Failure to end the node, or
		      // Running.
		      case 28: 
			    if (init && DIFDuration != null && DIFDuration(sender) == Behave.Runtime.BehaveResult.Failure) result = Behave.Runtime.BehaveResult.Failure;
			    else if (DTFDuration != null) result = DTFDuration(sender); else result = sender.ActiveAgent.Tick(sender);
			    break;
		      case 33: 
			    if (init && DIFIfRandom != null && DIFIfRandom(sender) == Behave.Runtime.BehaveResult.Failure) result = Behave.Runtime.BehaveResult.Failure;
			    else if (DTFIfRandom != null) result = DTFIfRandom(sender); else result = sender.ActiveAgent.Tick(sender);
			    break;
		      case 40: 
			    if (init && DIFWhilePlayerInRange != null && DIFWhilePlayerInRange(sender) == Behave.Runtime.BehaveResult.Failure) result = Behave.Runtime.BehaveResult.Failure;
			    else if (DTFWhilePlayerInRange != null) result = DTFWhilePlayerInRange(sender); else result = sender.ActiveAgent.Tick(sender);
			    break;
		      case 45: 
			    if (init && DIFWhileTargetNotInRange != null && DIFWhileTargetNotInRange(sender) == Behave.Runtime.BehaveResult.Failure) result = Behave.Runtime.BehaveResult.Failure;
			    else if (DTFWhileTargetNotInRange != null) result = DTFWhileTargetNotInRange(sender); else result = sender.ActiveAgent.Tick(sender);
			    break;
		      case 41: 
			    if (init && DIFWhilePlayerNotInRange != null && DIFWhilePlayerNotInRange(sender) == Behave.Runtime.BehaveResult.Failure) result = Behave.Runtime.BehaveResult.Failure;
			    else if (DTFWhilePlayerNotInRange != null) result = DTFWhilePlayerNotInRange(sender); else result = sender.ActiveAgent.Tick(sender);
			    break;
		      case 42: 
			    if (init && DIFWhileTargetInRange != null && DIFWhileTargetInRange(sender) == Behave.Runtime.BehaveResult.Failure) result = Behave.Runtime.BehaveResult.Failure;
			    else if (DTFWhileTargetInRange != null) result = DTFWhileTargetInRange(sender); else result = sender.ActiveAgent.Tick(sender);
			    break;
		      case 38: 
			    if (init && DIFWhileNotCreative != null && DIFWhileNotCreative(sender) == Behave.Runtime.BehaveResult.Failure) result = Behave.Runtime.BehaveResult.Failure;
			    else if (DTFWhileNotCreative != null) result = DTFWhileNotCreative(sender); else result = sender.ActiveAgent.Tick(sender);
			    break;
		      case 43: 
			    if (init && DIFWhileTargetIsLoot != null && DIFWhileTargetIsLoot(sender) == Behave.Runtime.BehaveResult.Failure) result = Behave.Runtime.BehaveResult.Failure;
			    else if (DTFWhileTargetIsLoot != null) result = DTFWhileTargetIsLoot(sender); else result = sender.ActiveAgent.Tick(sender);
			    break;
		      case 44: 
			    if (init && DIFWhileTargetIsMob != null && DIFWhileTargetIsMob(sender) == Behave.Runtime.BehaveResult.Failure) result = Behave.Runtime.BehaveResult.Failure;
			    else if (DTFWhileTargetIsMob != null) result = DTFWhileTargetIsMob(sender); else result = sender.ActiveAgent.Tick(sender);
			    break;
		      case 37: 
			    if (init && DIFWhileHealth != null && DIFWhileHealth(sender) == Behave.Runtime.BehaveResult.Failure) result = Behave.Runtime.BehaveResult.Failure;
			    else if (DTFWhileHealth != null) result = DTFWhileHealth(sender); else result = sender.ActiveAgent.Tick(sender);
			    break;
		      case 39: 
			    if (init && DIFWhileNotHealth != null && DIFWhileNotHealth(sender) == Behave.Runtime.BehaveResult.Failure) result = Behave.Runtime.BehaveResult.Failure;
			    else if (DTFWhileNotHealth != null) result = DTFWhileNotHealth(sender); else result = sender.ActiveAgent.Tick(sender);
			    break;
		      case 35: 
			    if (init && DIFWhileAlive != null && DIFWhileAlive(sender) == Behave.Runtime.BehaveResult.Failure) result = Behave.Runtime.BehaveResult.Failure;
			    else if (DTFWhileAlive != null) result = DTFWhileAlive(sender); else result = sender.ActiveAgent.Tick(sender);
			    break;
		    // An ID with no case logs an error and fails without reaching the agent.
		    default:
		      	Behave.Runtime.Resources.LogError("Tree evaluation error: Invalid ID: " + id);
			        result = Behave.Runtime.BehaveResult.Failure;
			    break;
		}
		
		// Cleared so the parameter properties do not report a finished dispatch.
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0;
		
		return result;
	}

	/// <summary>
	/// Dispatches a reset for leaf ID id. A bound reset forward is called and the method returns at
	/// once; with no forward, or with an ID not listed, the sender's active agent is reset instead.
	/// Unlike TickAgent, an unknown ID is not logged here.
	/// </summary>
	public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter)
	{
		activeID = id;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		
		switch (id)
		{
		      case 22: 
			    // On this path only activeID is cleared; the parameters stay until the next
			    // dispatch overwrites them.
			    if (ARFStop != null) { ARFStop(sender); activeID = -1; return; }
			    break;
		      case 20: 
			    if (ARFStartAnimation != null) { ARFStartAnimation(sender); activeID = -1; return; }
			    break;
		      case 25: 
			    if (ARFWait != null) { ARFWait(sender); activeID = -1; return; }
			    break;
		      case 21: 
			    if (ARFstop != null) { ARFstop(sender); activeID = -1; return; }
			    break;
		      case 26: 
			    if (ARFWalkRandomDir != null) { ARFWalkRandomDir(sender); activeID = -1; return; }
			    break;
		      case 19: 
			    if (ARFSeekTarget != null) { ARFSeekTarget(sender); activeID = -1; return; }
			    break;
		      case 9: 
			    if (ARFEvadeTarget != null) { ARFEvadeTarget(sender); activeID = -1; return; }
			    break;
		      case 18: 
			    if (ARFSeekPlayer != null) { ARFSeekPlayer(sender); activeID = -1; return; }
			    break;
		      case 5: 
			    if (ARFDieEffect != null) { ARFDieEffect(sender); activeID = -1; return; }
			    break;
		      case 24: 
			    if (ARFTeleportToPlayer != null) { ARFTeleportToPlayer(sender); activeID = -1; return; }
			    break;
		      case 16: 
			    if (ARFNotifyDeath != null) { ARFNotifyDeath(sender); activeID = -1; return; }
			    break;
		      case 17: 
			    if (ARFPetLoseExperience != null) { ARFPetLoseExperience(sender); activeID = -1; return; }
			    break;
		      case 4: 
			    if (ARFDestroy != null) { ARFDestroy(sender); activeID = -1; return; }
			    break;
		      case 1: 
			    if (ARFAttack != null) { ARFAttack(sender); activeID = -1; return; }
			    break;
		      case 10: 
			    if (ARFFacePlayer != null) { ARFFacePlayer(sender); activeID = -1; return; }
			    break;
		      case 28: 
			    if (DRFDuration != null) { DRFDuration(sender); activeID = -1; return; }
			    break;
		      case 33: 
			    if (DRFIfRandom != null) { DRFIfRandom(sender); activeID = -1; return; }
			    break;
		      case 40: 
			    if (DRFWhilePlayerInRange != null) { DRFWhilePlayerInRange(sender); activeID = -1; return; }
			    break;
		      case 45: 
			    if (DRFWhileTargetNotInRange != null) { DRFWhileTargetNotInRange(sender); activeID = -1; return; }
			    break;
		      case 41: 
			    if (DRFWhilePlayerNotInRange != null) { DRFWhilePlayerNotInRange(sender); activeID = -1; return; }
			    break;
		      case 42: 
			    if (DRFWhileTargetInRange != null) { DRFWhileTargetInRange(sender); activeID = -1; return; }
			    break;
		      case 38: 
			    if (DRFWhileNotCreative != null) { DRFWhileNotCreative(sender); activeID = -1; return; }
			    break;
		      case 43: 
			    if (DRFWhileTargetIsLoot != null) { DRFWhileTargetIsLoot(sender); activeID = -1; return; }
			    break;
		      case 44: 
			    if (DRFWhileTargetIsMob != null) { DRFWhileTargetIsMob(sender); activeID = -1; return; }
			    break;
		      case 37: 
			    if (DRFWhileHealth != null) { DRFWhileHealth(sender); activeID = -1; return; }
			    break;
		      case 39: 
			    if (DRFWhileNotHealth != null) { DRFWhileNotHealth(sender); activeID = -1; return; }
			    break;
		      case 35: 
			    if (DRFWhileAlive != null) { DRFWhileAlive(sender); activeID = -1; return; }
			    break;
		    default:
			    break;
		}
		
		// Reached for IDs with no reset forward and for IDs not listed.
		sender.ActiveAgent.Reset(sender);
		
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0;
	}

	/// <summary>
	/// Binds the init delegate for an ID and returns true, or returns false and stores nothing when
	/// the ID is not one of the 27 this tree dispatches. Passing null clears the binding, so
	/// TickAgent skips the init step for that ID.
	/// </summary>
	public override bool SetInitForward(int id, TickForward init)
	{
		switch (id)
		{
		      case 22: 
			  	AIFStop = init;
		        break;
		      case 20: 
			  	AIFStartAnimation = init;
		        break;
		      case 25: 
			  	AIFWait = init;
		        break;
		      case 21: 
			  	AIFstop = init;
		        break;
		      case 26: 
			  	AIFWalkRandomDir = init;
		        break;
		      case 19: 
			  	AIFSeekTarget = init;
		        break;
		      case 9: 
			  	AIFEvadeTarget = init;
		        break;
		      case 18: 
			  	AIFSeekPlayer = init;
		        break;
		      case 5: 
			  	AIFDieEffect = init;
		        break;
		      case 24: 
			  	AIFTeleportToPlayer = init;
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
		      case 1: 
			  	AIFAttack = init;
		        break;
		      case 10: 
			  	AIFFacePlayer = init;
		        break;
		      case 28: 
			  	DIFDuration = init;
		        break;
		      case 33: 
			  	DIFIfRandom = init;
		        break;
		      case 40: 
			  	DIFWhilePlayerInRange = init;
		        break;
		      case 45: 
			  	DIFWhileTargetNotInRange = init;
		        break;
		      case 41: 
			  	DIFWhilePlayerNotInRange = init;
		        break;
		      case 42: 
			  	DIFWhileTargetInRange = init;
		        break;
		      case 38: 
			  	DIFWhileNotCreative = init;
		        break;
		      case 43: 
			  	DIFWhileTargetIsLoot = init;
		        break;
		      case 44: 
			  	DIFWhileTargetIsMob = init;
		        break;
		      case 37: 
			  	DIFWhileHealth = init;
		        break;
		      case 39: 
			  	DIFWhileNotHealth = init;
		        break;
		      case 35: 
			  	DIFWhileAlive = init;
		        break;
		    default:
			    return false;
		}
		
		return true;
	}
	
	/// <summary>
	/// Binds the per-tick delegate; false for an ID not listed. A null delegate makes TickAgent use
	/// sender.ActiveAgent.Tick for that ID.
	/// </summary>
	public override bool SetTickForward(int id, TickForward tick)
	{
		switch (id)
		{
		      case 22: 
			  	ATFStop = tick;
		        break;
		      case 20: 
			  	ATFStartAnimation = tick;
		        break;
		      case 25: 
			  	ATFWait = tick;
		        break;
		      case 21: 
			  	ATFstop = tick;
		        break;
		      case 26: 
			  	ATFWalkRandomDir = tick;
		        break;
		      case 19: 
			  	ATFSeekTarget = tick;
		        break;
		      case 9: 
			  	ATFEvadeTarget = tick;
		        break;
		      case 18: 
			  	ATFSeekPlayer = tick;
		        break;
		      case 5: 
			  	ATFDieEffect = tick;
		        break;
		      case 24: 
			  	ATFTeleportToPlayer = tick;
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
		      case 1: 
			  	ATFAttack = tick;
		        break;
		      case 10: 
			  	ATFFacePlayer = tick;
		        break;
		      case 28: 
			  	DTFDuration = tick;
		        break;
		      case 33: 
			  	DTFIfRandom = tick;
		        break;
		      case 40: 
			  	DTFWhilePlayerInRange = tick;
		        break;
		      case 45: 
			  	DTFWhileTargetNotInRange = tick;
		        break;
		      case 41: 
			  	DTFWhilePlayerNotInRange = tick;
		        break;
		      case 42: 
			  	DTFWhileTargetInRange = tick;
		        break;
		      case 38: 
			  	DTFWhileNotCreative = tick;
		        break;
		      case 43: 
			  	DTFWhileTargetIsLoot = tick;
		        break;
		      case 44: 
			  	DTFWhileTargetIsMob = tick;
		        break;
		      case 37: 
			  	DTFWhileHealth = tick;
		        break;
		      case 39: 
			  	DTFWhileNotHealth = tick;
		        break;
		      case 35: 
			  	DTFWhileAlive = tick;
		        break;
		    default:
			    return false;
		}
		
		return true;
	}
	
	/// <summary>
	/// Binds the reset delegate; false for an ID not listed. With none bound, ResetAgent falls
	/// through to sender.ActiveAgent.Reset.
	/// </summary>
	public override bool SetResetForward(int id, ResetForward reset)
	{
		switch (id)
		{
		      case 22: 
			  	ARFStop = reset;
		        break;
		      case 20: 
			  	ARFStartAnimation = reset;
		        break;
		      case 25: 
			  	ARFWait = reset;
		        break;
		      case 21: 
			  	ARFstop = reset;
		        break;
		      case 26: 
			  	ARFWalkRandomDir = reset;
		        break;
		      case 19: 
			  	ARFSeekTarget = reset;
		        break;
		      case 9: 
			  	ARFEvadeTarget = reset;
		        break;
		      case 18: 
			  	ARFSeekPlayer = reset;
		        break;
		      case 5: 
			  	ARFDieEffect = reset;
		        break;
		      case 24: 
			  	ARFTeleportToPlayer = reset;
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
		      case 1: 
			  	ARFAttack = reset;
		        break;
		      case 10: 
			  	ARFFacePlayer = reset;
		        break;
		      case 28: 
			  	DRFDuration = reset;
		        break;
		      case 33: 
			  	DRFIfRandom = reset;
		        break;
		      case 40: 
			  	DRFWhilePlayerInRange = reset;
		        break;
		      case 45: 
			  	DRFWhileTargetNotInRange = reset;
		        break;
		      case 41: 
			  	DRFWhilePlayerNotInRange = reset;
		        break;
		      case 42: 
			  	DRFWhileTargetInRange = reset;
		        break;
		      case 38: 
			  	DRFWhileNotCreative = reset;
		        break;
		      case 43: 
			  	DRFWhileTargetIsLoot = reset;
		        break;
		      case 44: 
			  	DRFWhileTargetIsMob = reset;
		        break;
		      case 37: 
			  	DRFWhileHealth = reset;
		        break;
		      case 39: 
			  	DRFWhileNotHealth = reset;
		        break;
		      case 35: 
			  	DRFWhileAlive = reset;
		        break;
		    default:
			    return false;
		}
		
		return true;
	}
	
	/// <summary>
	/// Asks the base class to bind forwards on target for each of the 27 IDs, pairing each with a
	/// name ending in Action or Decorator; a null target binds nothing.
	/// </summary>
	public override void ReflectForwards(object target)
	{
		if (target != null)
		{
			base.ReflectForwards(target, 22, "StopAction");
			base.ReflectForwards(target, 20, "StartAnimationAction");
			base.ReflectForwards(target, 25, "WaitAction");
			// ID 21 is registered under stopAction and ID 22 under StopAction, so the two are
			// bound separately.
			base.ReflectForwards(target, 21, "stopAction");
			base.ReflectForwards(target, 26, "WalkRandomDirAction");
			base.ReflectForwards(target, 19, "SeekTargetAction");
			base.ReflectForwards(target, 9, "EvadeTargetAction");
			base.ReflectForwards(target, 18, "SeekPlayerAction");
			base.ReflectForwards(target, 5, "DieEffectAction");
			base.ReflectForwards(target, 24, "TeleportToPlayerAction");
			base.ReflectForwards(target, 16, "NotifyDeathAction");
			base.ReflectForwards(target, 17, "PetLoseExperienceAction");
			base.ReflectForwards(target, 4, "DestroyAction");
			base.ReflectForwards(target, 1, "AttackAction");
			base.ReflectForwards(target, 10, "FacePlayerAction");
			base.ReflectForwards(target, 28, "DurationDecorator");
			base.ReflectForwards(target, 33, "IfRandomDecorator");
			base.ReflectForwards(target, 40, "WhilePlayerInRangeDecorator");
			base.ReflectForwards(target, 45, "WhileTargetNotInRangeDecorator");
			base.ReflectForwards(target, 41, "WhilePlayerNotInRangeDecorator");
			base.ReflectForwards(target, 42, "WhileTargetInRangeDecorator");
			base.ReflectForwards(target, 38, "WhileNotCreativeDecorator");
			base.ReflectForwards(target, 43, "WhileTargetIsLootDecorator");
			base.ReflectForwards(target, 44, "WhileTargetIsMobDecorator");
			base.ReflectForwards(target, 37, "WhileHealthDecorator");
			base.ReflectForwards(target, 39, "WhileNotHealthDecorator");
			base.ReflectForwards(target, 35, "WhileAliveDecorator");
		}
	}
	#endregion

	#region Private

	#region Tree functions
	/// <summary>
	/// Root sequence: child 0 is decorator node 35, child 1 is sub-tree node 34. It advances one
	/// child per call: after child 0 succeeds it returns Running, and child 1 starts on the next
	/// Tick. Example: Tick35 succeeds (idx0 0 to 1, Running), later Tick34 succeeds (idx0 1 to 2,
	/// reset, Success). A failing child resets the whole root and the root fails.
	/// </summary>
	Behave.Runtime.BehaveResult Tick0(Tree sender)
	{
		// Set on every entry, so a later Reset0 knows this branch has state to clear.
		rst0 = true;
		SetActiveComponent(0);
		Behave.Runtime.BehaveResult result;
		
		switch (idx0)
		{
			case 0: result = Tick35(sender); break;
			case 1: result = Tick34(sender); break;
			// Not reached in the normal flow, since idx0 is reset as soon as it reaches 2; the
			// node resets and reports Success.
			default: Reset0(sender); return Behave.Runtime.BehaveResult.Success;
		}
		
		switch (result)
		{
			// Success moves to the next child but returns Running, so that child runs on a later
			// tick; only finishing the last child makes the sequence succeed.
			case Behave.Runtime.BehaveResult.Success:
				idx0++;
			
				if (idx0 >= 2)
				{
					Reset0(sender);
					return Behave.Runtime.BehaveResult.Success;
				}
						
				return Behave.Runtime.BehaveResult.Running;
			
			case Behave.Runtime.BehaveResult.Failure: Reset0(sender); return Behave.Runtime.BehaveResult.Failure;
			// Running leaves idx0 unchanged, so the same child is ticked again next time.
			default: return Behave.Runtime.BehaveResult.Running;
		}
	}

	/// <summary>
	/// Sets idx0 back to 0 and resets both children; each child's own guard skips it if it never
	/// ran.
	/// </summary>
	void Reset0(Tree sender)
	{
		if (!rst0) return;
		idx0 = 0;
		Reset35(sender);
		Reset34(sender);
		rst0 = false;
	}

	/// <summary>
	/// Sequence under decorator 35: decorator node 2 (ID 40, given 20) then decorator node 29 (ID
	/// 41, given 20).
	/// </summary>
	Behave.Runtime.BehaveResult Tick1(Tree sender)
	{
		rst1 = true;
		SetActiveComponent(1);
		Behave.Runtime.BehaveResult result;
		
		switch (idx1)
		{
			case 0: result = Tick2(sender); break;
			case 1: result = Tick29(sender); break;
			default: Reset1(sender); return Behave.Runtime.BehaveResult.Success;
		}
		
		switch (result)
		{
			case Behave.Runtime.BehaveResult.Success:
				idx1++;
			
				if (idx1 >= 2)
				{
					Reset1(sender);
					return Behave.Runtime.BehaveResult.Success;
				}
						
				return Behave.Runtime.BehaveResult.Running;
			
			case Behave.Runtime.BehaveResult.Failure: Reset1(sender); return Behave.Runtime.BehaveResult.Failure;
			default: return Behave.Runtime.BehaveResult.Running;
		}
	}

	void Reset1(Tree sender)
	{
		if (!rst1) return;
		idx1 = 0;
		Reset2(sender);
		Reset29(sender);
		rst1 = false;
	}

	/// <summary>
	/// Decorator node for ID 40 given 20, around sequence 3. The decorator result picks the path:
	/// Success ticks the child and ends the node when the child ends; Failure resets the node and
	/// returns Success, so the parent sequence moves on rather than failing; Running still ticks
	/// the child, but a finished child is only reset and restarted while the node stays Running.
	/// Every other decorator node here has this shape.
	/// </summary>
	Behave.Runtime.BehaveResult Tick2(Tree sender)
	{
		rst2 = true;
		SetActiveComponent(2);
		// init2 is true on the first tick after a reset, letting TickAgent call the decorator's
		// init forward.
		Behave.Runtime.BehaveResult result = sender.TickAgent(40, init2, sender, string.Empty, 20.000000f);
		sender.LastTickedDecorator = 40;
		
		switch (result)
		{
			case Behave.Runtime.BehaveResult.Success:
				switch (Tick3(sender))
				{
					case Behave.Runtime.BehaveResult.Failure:
						Reset2(sender);
						return Behave.Runtime.BehaveResult.Failure;
					
					case Behave.Runtime.BehaveResult.Success:
						Reset2(sender);
						return Behave.Runtime.BehaveResult.Success;
					
					// Child still running: later ticks skip the decorator's init forward until
					// Reset2.
					default:
						init2 = false;
						return Behave.Runtime.BehaveResult.Running;
				}
			
			// Example: ID 40 fails on the first tick, so Tick2 returns Success, Tick1 sets idx1 to
			// 1 and returns Running, and Tick29 runs on the next tree tick.
			case Behave.Runtime.BehaveResult.Failure:
				Reset2(sender);
				return Behave.Runtime.BehaveResult.Success;
			
			// Running path: the child's end does not end this node; a finished child is reset so
			// it restarts on the next tick.
			default:
				switch (Tick3(sender))
				{
					case Behave.Runtime.BehaveResult.Failure: Reset3(sender);
					break;
					
					case Behave.Runtime.BehaveResult.Success: Reset3(sender);
					break;
				}
				break;
		}
		
		// From here the init forward is skipped until Reset2 sets init2 back.
		init2 = false;
		return Behave.Runtime.BehaveResult.Running;
	}

	/// <summary>
	/// Sets init2 back, sends the decorator's reset dispatch with the same ID and parameters it was
	/// ticked with, then resets the child.
	/// </summary>
	void Reset2(Tree sender)
	{
		if (!rst2) return;
		init2 = true;
		sender.ResetAgent(40, sender, string.Empty, 20.000000f);
		Reset3(sender);
		rst2 = false;
	}

	/// <summary>
	/// Sequence: decorator node 4 (ID 45, given 15), then decorator node 13 (ID 42, given 15).
	/// </summary>
	Behave.Runtime.BehaveResult Tick3(Tree sender)
	{
		rst3 = true;
		SetActiveComponent(3);
		Behave.Runtime.BehaveResult result;
		
		switch (idx3)
		{
			case 0: result = Tick4(sender); break;
			case 1: result = Tick13(sender); break;
			default: Reset3(sender); return Behave.Runtime.BehaveResult.Success;
		}
		
		switch (result)
		{
			case Behave.Runtime.BehaveResult.Success:
				idx3++;
			
				if (idx3 >= 2)
				{
					Reset3(sender);
					return Behave.Runtime.BehaveResult.Success;
				}
						
				return Behave.Runtime.BehaveResult.Running;
			
			case Behave.Runtime.BehaveResult.Failure: Reset3(sender); return Behave.Runtime.BehaveResult.Failure;
			default: return Behave.Runtime.BehaveResult.Running;
		}
	}

	void Reset3(Tree sender)
	{
		if (!rst3) return;
		idx3 = 0;
		Reset4(sender);
		Reset13(sender);
		rst3 = false;
	}

	/// <summary>
	/// Decorator node for ID 45 given 15, around sequence 5; same shape as Tick2.
	/// </summary>
	Behave.Runtime.BehaveResult Tick4(Tree sender)
	{
		rst4 = true;
		SetActiveComponent(4);
		Behave.Runtime.BehaveResult result = sender.TickAgent(45, init4, sender, string.Empty, 15.000000f);
		sender.LastTickedDecorator = 45;
		
		switch (result)
		{
			case Behave.Runtime.BehaveResult.Success:
				switch (Tick5(sender))
				{
					case Behave.Runtime.BehaveResult.Failure:
						Reset4(sender);
						return Behave.Runtime.BehaveResult.Failure;
					
					case Behave.Runtime.BehaveResult.Success:
						Reset4(sender);
						return Behave.Runtime.BehaveResult.Success;
					
					default:
						init4 = false;
						return Behave.Runtime.BehaveResult.Running;
				}
			
			case Behave.Runtime.BehaveResult.Failure:
				Reset4(sender);
				return Behave.Runtime.BehaveResult.Success;
			
			default:
				switch (Tick5(sender))
				{
					case Behave.Runtime.BehaveResult.Failure: Reset5(sender);
					break;
					
					case Behave.Runtime.BehaveResult.Success: Reset5(sender);
					break;
				}
				break;
		}
		
		init4 = false;
		return Behave.Runtime.BehaveResult.Running;
	}

	/// <summary>
	/// Resets ID 45 with the parameters it was ticked with, then sequence 5.
	/// </summary>
	void Reset4(Tree sender)
	{
		if (!rst4) return;
		init4 = true;
		sender.ResetAgent(45, sender, string.Empty, 15.000000f);
		Reset5(sender);
		rst4 = false;
	}

	/// <summary>
	/// Sequence: decorator node 6 (ID 40, given 6), then decorator node 11 (ID 41, given 6).
	/// </summary>
	Behave.Runtime.BehaveResult Tick5(Tree sender)
	{
		rst5 = true;
		SetActiveComponent(5);
		Behave.Runtime.BehaveResult result;
		
		switch (idx5)
		{
			case 0: result = Tick6(sender); break;
			case 1: result = Tick11(sender); break;
			default: Reset5(sender); return Behave.Runtime.BehaveResult.Success;
		}
		
		switch (result)
		{
			case Behave.Runtime.BehaveResult.Success:
				idx5++;
			
				if (idx5 >= 2)
				{
					Reset5(sender);
					return Behave.Runtime.BehaveResult.Success;
				}
						
				return Behave.Runtime.BehaveResult.Running;
			
			case Behave.Runtime.BehaveResult.Failure: Reset5(sender); return Behave.Runtime.BehaveResult.Failure;
			default: return Behave.Runtime.BehaveResult.Running;
		}
	}

	void Reset5(Tree sender)
	{
		if (!rst5) return;
		idx5 = 0;
		Reset6(sender);
		Reset11(sender);
		rst5 = false;
	}

	/// <summary>
	/// Decorator node for ID 40 given 6, around sequence 7; the same ID as nodes 2 and 31 but with
	/// its own init6 and rst6.
	/// </summary>
	Behave.Runtime.BehaveResult Tick6(Tree sender)
	{
		rst6 = true;
		SetActiveComponent(6);
		Behave.Runtime.BehaveResult result = sender.TickAgent(40, init6, sender, string.Empty, 6.000000f);
		sender.LastTickedDecorator = 40;
		
		switch (result)
		{
			case Behave.Runtime.BehaveResult.Success:
				switch (Tick7(sender))
				{
					case Behave.Runtime.BehaveResult.Failure:
						Reset6(sender);
						return Behave.Runtime.BehaveResult.Failure;
					
					case Behave.Runtime.BehaveResult.Success:
						Reset6(sender);
						return Behave.Runtime.BehaveResult.Success;
					
					default:
						init6 = false;
						return Behave.Runtime.BehaveResult.Running;
				}
			
			case Behave.Runtime.BehaveResult.Failure:
				Reset6(sender);
				return Behave.Runtime.BehaveResult.Success;
			
			default:
				switch (Tick7(sender))
				{
					case Behave.Runtime.BehaveResult.Failure: Reset7(sender);
					break;
					
					case Behave.Runtime.BehaveResult.Success: Reset7(sender);
					break;
				}
				break;
		}
		
		init6 = false;
		return Behave.Runtime.BehaveResult.Running;
	}

	void Reset6(Tree sender)
	{
		if (!rst6) return;
		init6 = true;
		sender.ResetAgent(40, sender, string.Empty, 6.000000f);
		Reset7(sender);
		rst6 = false;
	}

	/// <summary>
	/// Three-step sequence of this tree's own actions: ID 22, ID 20 with "idle", ID 10. Unlike the
	/// other sequences it does not wait a tick between children: after child 0 or 1 succeeds it
	/// calls itself again at once.
	/// </summary>
	Behave.Runtime.BehaveResult Tick7(Tree sender)
	{
		rst7 = true;
		SetActiveComponent(7);
		Behave.Runtime.BehaveResult result;
		
		switch (idx7)
		{
			case 0: result = Tick8(sender); break;
			case 1: result = Tick9(sender); break;
			case 2: result = Tick10(sender); break;
			default: Reset7(sender); return Behave.Runtime.BehaveResult.Success;
		}
		
		switch (result)
		{
			case Behave.Runtime.BehaveResult.Success:
				idx7++;
			
				if (idx7 >= 3)
				{
					Reset7(sender);
					return Behave.Runtime.BehaveResult.Success;
				}
						
				// idx7 - 1 is the child that just succeeded; after children 0 and 1 the next child
				// runs in the same tick. Example: ID 22 and ID 20 succeed and ID 10 returns
				// Running, so one call ticks all three, leaves idx7 at 2 and returns Running; the
				// next call ticks only ID 10.
				if (idx7 - 1 == 0) return Tick7(sender);
				if (idx7 - 1 == 1) return Tick7(sender);
				return Behave.Runtime.BehaveResult.Running;
			
			case Behave.Runtime.BehaveResult.Failure: Reset7(sender); return Behave.Runtime.BehaveResult.Failure;
			default: return Behave.Runtime.BehaveResult.Running;
		}
	}

	/// <summary>
	/// Resets all three actions; each ResetN skips itself if it has not run.
	/// </summary>
	void Reset7(Tree sender)
	{
		if (!rst7) return;
		idx7 = 0;
		Reset8(sender);
		Reset9(sender);
		Reset10(sender);
		rst7 = false;
	}

	/// <summary>
	/// Action node for ID 22. init8 stays true on Success or Failure and turns false only while the
	/// action is Running, so the init forward runs again on each fresh start.
	/// </summary>
	Behave.Runtime.BehaveResult Tick8(Tree sender)
	{
		rst8 = true;
		SetActiveComponent(8);
		Behave.Runtime.BehaveResult result = sender.TickAgent(22, init8, sender, string.Empty, 0.000000f);
			sender.LastTickedAction = 22;
		init8 = !(result == Behave.Runtime.BehaveResult.Running);
		// Either end result resets the node, which sends ID 22's reset dispatch before the
		// sequence moves on.
		if (result == Behave.Runtime.BehaveResult.Failure)
		{
			Reset8(sender);
			return Behave.Runtime.BehaveResult.Failure;
		}
		else if (result == Behave.Runtime.BehaveResult.Success)
		{
			Reset8(sender);
			return Behave.Runtime.BehaveResult.Success;
		}
		return Behave.Runtime.BehaveResult.Running;
	}

	/// <summary>
	/// Sets init8 back to true, then sends ResetAgent for ID 22 with the tick parameters.
	/// </summary>
	void Reset8(Tree sender)
	{
		if (!rst8) return;
		init8 = true;
		sender.ResetAgent(22, sender, string.Empty, 0.000000f);
		rst8 = false;
	}

	/// <summary>
	/// Action node for ID 20, passing "idle" as the string parameter; TickAgent exposes it through
	/// ActiveStringParameter while the forward runs.
	/// </summary>
	Behave.Runtime.BehaveResult Tick9(Tree sender)
	{
		rst9 = true;
		SetActiveComponent(9);
		Behave.Runtime.BehaveResult result = sender.TickAgent(20, init9, sender, "idle", 0.000000f);
			sender.LastTickedAction = 20;
		init9 = !(result == Behave.Runtime.BehaveResult.Running);
		if (result == Behave.Runtime.BehaveResult.Failure)
		{
			Reset9(sender);
			return Behave.Runtime.BehaveResult.Failure;
		}
		else if (result == Behave.Runtime.BehaveResult.Success)
		{
			Reset9(sender);
			return Behave.Runtime.BehaveResult.Success;
		}
		return Behave.Runtime.BehaveResult.Running;
	}

	void Reset9(Tree sender)
	{
		if (!rst9) return;
		init9 = true;
		sender.ResetAgent(20, sender, "idle", 0.000000f);
		rst9 = false;
	}

	/// <summary>
	/// Action node for ID 10; same shape as Tick8.
	/// </summary>
	Behave.Runtime.BehaveResult Tick10(Tree sender)
	{
		rst10 = true;
		SetActiveComponent(10);
		Behave.Runtime.BehaveResult result = sender.TickAgent(10, init10, sender, string.Empty, 0.000000f);
			sender.LastTickedAction = 10;
		init10 = !(result == Behave.Runtime.BehaveResult.Running);
		if (result == Behave.Runtime.BehaveResult.Failure)
		{
			Reset10(sender);
			return Behave.Runtime.BehaveResult.Failure;
		}
		else if (result == Behave.Runtime.BehaveResult.Success)
		{
			Reset10(sender);
			return Behave.Runtime.BehaveResult.Success;
		}
		return Behave.Runtime.BehaveResult.Running;
	}

	void Reset10(Tree sender)
	{
		if (!rst10) return;
		init10 = true;
		sender.ResetAgent(10, sender, string.Empty, 0.000000f);
		rst10 = false;
	}

	/// <summary>
	/// Decorator node for ID 41 given 6, around sub-tree node 12.
	/// </summary>
	Behave.Runtime.BehaveResult Tick11(Tree sender)
	{
		rst11 = true;
		SetActiveComponent(11);
		Behave.Runtime.BehaveResult result = sender.TickAgent(41, init11, sender, string.Empty, 6.000000f);
		sender.LastTickedDecorator = 41;
		
		switch (result)
		{
			case Behave.Runtime.BehaveResult.Success:
				switch (Tick12(sender))
				{
					case Behave.Runtime.BehaveResult.Failure:
						Reset11(sender);
						return Behave.Runtime.BehaveResult.Failure;
					
					case Behave.Runtime.BehaveResult.Success:
						Reset11(sender);
						return Behave.Runtime.BehaveResult.Success;
					
					default:
						init11 = false;
						return Behave.Runtime.BehaveResult.Running;
				}
			
			case Behave.Runtime.BehaveResult.Failure:
				Reset11(sender);
				return Behave.Runtime.BehaveResult.Success;
			
			default:
				switch (Tick12(sender))
				{
					case Behave.Runtime.BehaveResult.Failure: Reset12(sender);
					break;
					
					case Behave.Runtime.BehaveResult.Success: Reset12(sender);
					break;
				}
				break;
		}
		
		init11 = false;
		return Behave.Runtime.BehaveResult.Running;
	}

	void Reset11(Tree sender)
	{
		if (!rst11) return;
		init11 = true;
		sender.ResetAgent(41, sender, string.Empty, 6.000000f);
		Reset12(sender);
		rst11 = false;
	}

	/// <summary>
	/// Ticks sub-tree ref12 with the sender's agent and data and the sender itself as sender, so
	/// its leaves dispatch through the same TickAgent. A finished result resets the sub-tree before
	/// returning it; Running passes through.
	/// </summary>
	Behave.Runtime.BehaveResult Tick12(Tree sender)
	{
		rst12 = true;
		SetActiveComponent(12);
		Behave.Runtime.BehaveResult result = ref12.Tick(sender.ActiveAgent, sender, sender.ActiveData);
		
		switch (result)
		{
			case Behave.Runtime.BehaveResult.Failure:
				Reset12(sender);
				return Behave.Runtime.BehaveResult.Failure;
			
			case Behave.Runtime.BehaveResult.Success:
				Reset12(sender);
				return Behave.Runtime.BehaveResult.Success;
			
			default: return Behave.Runtime.BehaveResult.Running;
		}
	}

	/// <summary>
	/// Resets the sub-tree with the sender's active agent and data, but only if it was ticked since
	/// the last reset.
	/// </summary>
	void Reset12(Tree sender)
	{
		if (!rst12) return;
		ref12.Reset(sender.ActiveAgent, sender, sender.ActiveData);
		rst12 = false;
	}

	/// <summary>
	/// Decorator node for ID 42 given 15, around sequence 14; the second child of sequence 3.
	/// </summary>
	Behave.Runtime.BehaveResult Tick13(Tree sender)
	{
		rst13 = true;
		SetActiveComponent(13);
		Behave.Runtime.BehaveResult result = sender.TickAgent(42, init13, sender, string.Empty, 15.000000f);
		sender.LastTickedDecorator = 42;
		
		switch (result)
		{
			case Behave.Runtime.BehaveResult.Success:
				switch (Tick14(sender))
				{
					case Behave.Runtime.BehaveResult.Failure:
						Reset13(sender);
						return Behave.Runtime.BehaveResult.Failure;
					
					case Behave.Runtime.BehaveResult.Success:
						Reset13(sender);
						return Behave.Runtime.BehaveResult.Success;
					
					default:
						init13 = false;
						return Behave.Runtime.BehaveResult.Running;
				}
			
			case Behave.Runtime.BehaveResult.Failure:
				Reset13(sender);
				return Behave.Runtime.BehaveResult.Success;
			
			default:
				switch (Tick14(sender))
				{
					case Behave.Runtime.BehaveResult.Failure: Reset14(sender);
					break;
					
					case Behave.Runtime.BehaveResult.Success: Reset14(sender);
					break;
				}
				break;
		}
		
		init13 = false;
		return Behave.Runtime.BehaveResult.Running;
	}

	void Reset13(Tree sender)
	{
		if (!rst13) return;
		init13 = true;
		sender.ResetAgent(42, sender, string.Empty, 15.000000f);
		Reset14(sender);
		rst13 = false;
	}

	/// <summary>
	/// Sequence: decorator node 15 (ID 38), then sequence 25.
	/// </summary>
	Behave.Runtime.BehaveResult Tick14(Tree sender)
	{
		rst14 = true;
		SetActiveComponent(14);
		Behave.Runtime.BehaveResult result;
		
		switch (idx14)
		{
			case 0: result = Tick15(sender); break;
			case 1: result = Tick25(sender); break;
			default: Reset14(sender); return Behave.Runtime.BehaveResult.Success;
		}
		
		switch (result)
		{
			case Behave.Runtime.BehaveResult.Success:
				idx14++;
			
				if (idx14 >= 2)
				{
					Reset14(sender);
					return Behave.Runtime.BehaveResult.Success;
				}
						
				return Behave.Runtime.BehaveResult.Running;
			
			case Behave.Runtime.BehaveResult.Failure: Reset14(sender); return Behave.Runtime.BehaveResult.Failure;
			default: return Behave.Runtime.BehaveResult.Running;
		}
	}

	void Reset14(Tree sender)
	{
		if (!rst14) return;
		idx14 = 0;
		Reset15(sender);
		Reset25(sender);
		rst14 = false;
	}

	/// <summary>
	/// Decorator node for ID 38 given 0, around sequence 16.
	/// </summary>
	Behave.Runtime.BehaveResult Tick15(Tree sender)
	{
		rst15 = true;
		SetActiveComponent(15);
		Behave.Runtime.BehaveResult result = sender.TickAgent(38, init15, sender, string.Empty, 0.000000f);
		sender.LastTickedDecorator = 38;
		
		switch (result)
		{
			case Behave.Runtime.BehaveResult.Success:
				switch (Tick16(sender))
				{
					case Behave.Runtime.BehaveResult.Failure:
						Reset15(sender);
						return Behave.Runtime.BehaveResult.Failure;
					
					case Behave.Runtime.BehaveResult.Success:
						Reset15(sender);
						return Behave.Runtime.BehaveResult.Success;
					
					default:
						init15 = false;
						return Behave.Runtime.BehaveResult.Running;
				}
			
			case Behave.Runtime.BehaveResult.Failure:
				Reset15(sender);
				return Behave.Runtime.BehaveResult.Success;
			
			default:
				switch (Tick16(sender))
				{
					case Behave.Runtime.BehaveResult.Failure: Reset16(sender);
					break;
					
					case Behave.Runtime.BehaveResult.Success: Reset16(sender);
					break;
				}
				break;
		}
		
		init15 = false;
		return Behave.Runtime.BehaveResult.Running;
	}

	void Reset15(Tree sender)
	{
		if (!rst15) return;
		init15 = true;
		sender.ResetAgent(38, sender, string.Empty, 0.000000f);
		Reset16(sender);
		rst15 = false;
	}

	/// <summary>
	/// Sequence: decorator node 17 (ID 43), then decorator node 19 (ID 44).
	/// </summary>
	Behave.Runtime.BehaveResult Tick16(Tree sender)
	{
		rst16 = true;
		SetActiveComponent(16);
		Behave.Runtime.BehaveResult result;
		
		switch (idx16)
		{
			case 0: result = Tick17(sender); break;
			case 1: result = Tick19(sender); break;
			default: Reset16(sender); return Behave.Runtime.BehaveResult.Success;
		}
		
		switch (result)
		{
			case Behave.Runtime.BehaveResult.Success:
				idx16++;
			
				if (idx16 >= 2)
				{
					Reset16(sender);
					return Behave.Runtime.BehaveResult.Success;
				}
						
				return Behave.Runtime.BehaveResult.Running;
			
			case Behave.Runtime.BehaveResult.Failure: Reset16(sender); return Behave.Runtime.BehaveResult.Failure;
			default: return Behave.Runtime.BehaveResult.Running;
		}
	}

	void Reset16(Tree sender)
	{
		if (!rst16) return;
		idx16 = 0;
		Reset17(sender);
		Reset19(sender);
		rst16 = false;
	}

	/// <summary>
	/// Decorator node for ID 43 around sub-tree ref18; node 26 dispatches ID 43 too, with its own
	/// init and reset flags.
	/// </summary>
	Behave.Runtime.BehaveResult Tick17(Tree sender)
	{
		rst17 = true;
		SetActiveComponent(17);
		Behave.Runtime.BehaveResult result = sender.TickAgent(43, init17, sender, string.Empty, 0.000000f);
		sender.LastTickedDecorator = 43;
		
		switch (result)
		{
			case Behave.Runtime.BehaveResult.Success:
				switch (Tick18(sender))
				{
					case Behave.Runtime.BehaveResult.Failure:
						Reset17(sender);
						return Behave.Runtime.BehaveResult.Failure;
					
					case Behave.Runtime.BehaveResult.Success:
						Reset17(sender);
						return Behave.Runtime.BehaveResult.Success;
					
					default:
						init17 = false;
						return Behave.Runtime.BehaveResult.Running;
				}
			
			case Behave.Runtime.BehaveResult.Failure:
				Reset17(sender);
				return Behave.Runtime.BehaveResult.Success;
			
			default:
				switch (Tick18(sender))
				{
					case Behave.Runtime.BehaveResult.Failure: Reset18(sender);
					break;
					
					case Behave.Runtime.BehaveResult.Success: Reset18(sender);
					break;
				}
				break;
		}
		
		init17 = false;
		return Behave.Runtime.BehaveResult.Running;
	}

	void Reset17(Tree sender)
	{
		if (!rst17) return;
		init17 = true;
		sender.ResetAgent(43, sender, string.Empty, 0.000000f);
		Reset18(sender);
		rst17 = false;
	}

	/// <summary>
	/// Same shape as Tick12, on ref18.
	/// </summary>
	Behave.Runtime.BehaveResult Tick18(Tree sender)
	{
		rst18 = true;
		SetActiveComponent(18);
		Behave.Runtime.BehaveResult result = ref18.Tick(sender.ActiveAgent, sender, sender.ActiveData);
		
		switch (result)
		{
			case Behave.Runtime.BehaveResult.Failure:
				Reset18(sender);
				return Behave.Runtime.BehaveResult.Failure;
			
			case Behave.Runtime.BehaveResult.Success:
				Reset18(sender);
				return Behave.Runtime.BehaveResult.Success;
			
			default: return Behave.Runtime.BehaveResult.Running;
		}
	}

	void Reset18(Tree sender)
	{
		if (!rst18) return;
		ref18.Reset(sender.ActiveAgent, sender, sender.ActiveData);
		rst18 = false;
	}

	/// <summary>
	/// Decorator node for ID 44 given 0, around sequence 20.
	/// </summary>
	Behave.Runtime.BehaveResult Tick19(Tree sender)
	{
		rst19 = true;
		SetActiveComponent(19);
		Behave.Runtime.BehaveResult result = sender.TickAgent(44, init19, sender, string.Empty, 0.000000f);
		sender.LastTickedDecorator = 44;
		
		switch (result)
		{
			case Behave.Runtime.BehaveResult.Success:
				switch (Tick20(sender))
				{
					case Behave.Runtime.BehaveResult.Failure:
						Reset19(sender);
						return Behave.Runtime.BehaveResult.Failure;
					
					case Behave.Runtime.BehaveResult.Success:
						Reset19(sender);
						return Behave.Runtime.BehaveResult.Success;
					
					default:
						init19 = false;
						return Behave.Runtime.BehaveResult.Running;
				}
			
			case Behave.Runtime.BehaveResult.Failure:
				Reset19(sender);
				return Behave.Runtime.BehaveResult.Success;
			
			default:
				switch (Tick20(sender))
				{
					case Behave.Runtime.BehaveResult.Failure: Reset20(sender);
					break;
					
					case Behave.Runtime.BehaveResult.Success: Reset20(sender);
					break;
				}
				break;
		}
		
		init19 = false;
		return Behave.Runtime.BehaveResult.Running;
	}

	void Reset19(Tree sender)
	{
		if (!rst19) return;
		init19 = true;
		sender.ResetAgent(44, sender, string.Empty, 0.000000f);
		Reset20(sender);
		rst19 = false;
	}

	/// <summary>
	/// Sequence: decorator node 21 (ID 37, given 0.2), then decorator node 23 (ID 39, given 0.2).
	/// </summary>
	Behave.Runtime.BehaveResult Tick20(Tree sender)
	{
		rst20 = true;
		SetActiveComponent(20);
		Behave.Runtime.BehaveResult result;
		
		switch (idx20)
		{
			case 0: result = Tick21(sender); break;
			case 1: result = Tick23(sender); break;
			default: Reset20(sender); return Behave.Runtime.BehaveResult.Success;
		}
		
		switch (result)
		{
			case Behave.Runtime.BehaveResult.Success:
				idx20++;
			
				if (idx20 >= 2)
				{
					Reset20(sender);
					return Behave.Runtime.BehaveResult.Success;
				}
						
				return Behave.Runtime.BehaveResult.Running;
			
			case Behave.Runtime.BehaveResult.Failure: Reset20(sender); return Behave.Runtime.BehaveResult.Failure;
			default: return Behave.Runtime.BehaveResult.Running;
		}
	}

	void Reset20(Tree sender)
	{
		if (!rst20) return;
		idx20 = 0;
		Reset21(sender);
		Reset23(sender);
		rst20 = false;
	}

	/// <summary>
	/// Decorator node for ID 37 given 0.2, around sub-tree ref22.
	/// </summary>
	Behave.Runtime.BehaveResult Tick21(Tree sender)
	{
		rst21 = true;
		SetActiveComponent(21);
		Behave.Runtime.BehaveResult result = sender.TickAgent(37, init21, sender, string.Empty, 0.200000f);
		sender.LastTickedDecorator = 37;
		
		switch (result)
		{
			case Behave.Runtime.BehaveResult.Success:
				switch (Tick22(sender))
				{
					case Behave.Runtime.BehaveResult.Failure:
						Reset21(sender);
						return Behave.Runtime.BehaveResult.Failure;
					
					case Behave.Runtime.BehaveResult.Success:
						Reset21(sender);
						return Behave.Runtime.BehaveResult.Success;
					
					default:
						init21 = false;
						return Behave.Runtime.BehaveResult.Running;
				}
			
			case Behave.Runtime.BehaveResult.Failure:
				Reset21(sender);
				return Behave.Runtime.BehaveResult.Success;
			
			default:
				switch (Tick22(sender))
				{
					case Behave.Runtime.BehaveResult.Failure: Reset22(sender);
					break;
					
					case Behave.Runtime.BehaveResult.Success: Reset22(sender);
					break;
				}
				break;
		}
		
		init21 = false;
		return Behave.Runtime.BehaveResult.Running;
	}

	void Reset21(Tree sender)
	{
		if (!rst21) return;
		init21 = true;
		sender.ResetAgent(37, sender, string.Empty, 0.200000f);
		Reset22(sender);
		rst21 = false;
	}

	/// <summary>
	/// Sub-tree node for ref22; same shape as Tick12.
	/// </summary>
	Behave.Runtime.BehaveResult Tick22(Tree sender)
	{
		rst22 = true;
		SetActiveComponent(22);
		Behave.Runtime.BehaveResult result = ref22.Tick(sender.ActiveAgent, sender, sender.ActiveData);
		
		switch (result)
		{
			case Behave.Runtime.BehaveResult.Failure:
				Reset22(sender);
				return Behave.Runtime.BehaveResult.Failure;
			
			case Behave.Runtime.BehaveResult.Success:
				Reset22(sender);
				return Behave.Runtime.BehaveResult.Success;
			
			default: return Behave.Runtime.BehaveResult.Running;
		}
	}

	void Reset22(Tree sender)
	{
		if (!rst22) return;
		ref22.Reset(sender.ActiveAgent, sender, sender.ActiveData);
		rst22 = false;
	}

	/// <summary>
	/// Decorator node for ID 39 given 0.2, around sub-tree ref24.
	/// </summary>
	Behave.Runtime.BehaveResult Tick23(Tree sender)
	{
		rst23 = true;
		SetActiveComponent(23);
		Behave.Runtime.BehaveResult result = sender.TickAgent(39, init23, sender, string.Empty, 0.200000f);
		sender.LastTickedDecorator = 39;
		
		switch (result)
		{
			case Behave.Runtime.BehaveResult.Success:
				switch (Tick24(sender))
				{
					case Behave.Runtime.BehaveResult.Failure:
						Reset23(sender);
						return Behave.Runtime.BehaveResult.Failure;
					
					case Behave.Runtime.BehaveResult.Success:
						Reset23(sender);
						return Behave.Runtime.BehaveResult.Success;
					
					default:
						init23 = false;
						return Behave.Runtime.BehaveResult.Running;
				}
			
			case Behave.Runtime.BehaveResult.Failure:
				Reset23(sender);
				return Behave.Runtime.BehaveResult.Success;
			
			default:
				switch (Tick24(sender))
				{
					case Behave.Runtime.BehaveResult.Failure: Reset24(sender);
					break;
					
					case Behave.Runtime.BehaveResult.Success: Reset24(sender);
					break;
				}
				break;
		}
		
		init23 = false;
		return Behave.Runtime.BehaveResult.Running;
	}

	void Reset23(Tree sender)
	{
		if (!rst23) return;
		init23 = true;
		sender.ResetAgent(39, sender, string.Empty, 0.200000f);
		Reset24(sender);
		rst23 = false;
	}

	/// <summary>
	/// Sub-tree node for ref24; same shape as Tick12.
	/// </summary>
	Behave.Runtime.BehaveResult Tick24(Tree sender)
	{
		rst24 = true;
		SetActiveComponent(24);
		Behave.Runtime.BehaveResult result = ref24.Tick(sender.ActiveAgent, sender, sender.ActiveData);
		
		switch (result)
		{
			case Behave.Runtime.BehaveResult.Failure:
				Reset24(sender);
				return Behave.Runtime.BehaveResult.Failure;
			
			case Behave.Runtime.BehaveResult.Success:
				Reset24(sender);
				return Behave.Runtime.BehaveResult.Success;
			
			default: return Behave.Runtime.BehaveResult.Running;
		}
	}

	void Reset24(Tree sender)
	{
		if (!rst24) return;
		ref24.Reset(sender.ActiveAgent, sender, sender.ActiveData);
		rst24 = false;
	}

	/// <summary>
	/// Sequence: decorator node 26 (ID 43) around ref27, then sub-tree node 28 with no decorator.
	/// </summary>
	Behave.Runtime.BehaveResult Tick25(Tree sender)
	{
		rst25 = true;
		SetActiveComponent(25);
		Behave.Runtime.BehaveResult result;
		
		switch (idx25)
		{
			case 0: result = Tick26(sender); break;
			case 1: result = Tick28(sender); break;
			default: Reset25(sender); return Behave.Runtime.BehaveResult.Success;
		}
		
		switch (result)
		{
			case Behave.Runtime.BehaveResult.Success:
				idx25++;
			
				if (idx25 >= 2)
				{
					Reset25(sender);
					return Behave.Runtime.BehaveResult.Success;
				}
						
				return Behave.Runtime.BehaveResult.Running;
			
			case Behave.Runtime.BehaveResult.Failure: Reset25(sender); return Behave.Runtime.BehaveResult.Failure;
			default: return Behave.Runtime.BehaveResult.Running;
		}
	}

	void Reset25(Tree sender)
	{
		if (!rst25) return;
		idx25 = 0;
		Reset26(sender);
		Reset28(sender);
		rst25 = false;
	}

	/// <summary>
	/// Decorator node for ID 43 around ref27; its state is separate from node 17's.
	/// </summary>
	Behave.Runtime.BehaveResult Tick26(Tree sender)
	{
		rst26 = true;
		SetActiveComponent(26);
		Behave.Runtime.BehaveResult result = sender.TickAgent(43, init26, sender, string.Empty, 0.000000f);
		sender.LastTickedDecorator = 43;
		
		switch (result)
		{
			case Behave.Runtime.BehaveResult.Success:
				switch (Tick27(sender))
				{
					case Behave.Runtime.BehaveResult.Failure:
						Reset26(sender);
						return Behave.Runtime.BehaveResult.Failure;
					
					case Behave.Runtime.BehaveResult.Success:
						Reset26(sender);
						return Behave.Runtime.BehaveResult.Success;
					
					default:
						init26 = false;
						return Behave.Runtime.BehaveResult.Running;
				}
			
			case Behave.Runtime.BehaveResult.Failure:
				Reset26(sender);
				return Behave.Runtime.BehaveResult.Success;
			
			default:
				switch (Tick27(sender))
				{
					case Behave.Runtime.BehaveResult.Failure: Reset27(sender);
					break;
					
					case Behave.Runtime.BehaveResult.Success: Reset27(sender);
					break;
				}
				break;
		}
		
		init26 = false;
		return Behave.Runtime.BehaveResult.Running;
	}

	void Reset26(Tree sender)
	{
		if (!rst26) return;
		init26 = true;
		sender.ResetAgent(43, sender, string.Empty, 0.000000f);
		Reset27(sender);
		rst26 = false;
	}

	/// <summary>
	/// ref27 is a second instance of ref18's type, ticked and reset on its own.
	/// </summary>
	Behave.Runtime.BehaveResult Tick27(Tree sender)
	{
		rst27 = true;
		SetActiveComponent(27);
		Behave.Runtime.BehaveResult result = ref27.Tick(sender.ActiveAgent, sender, sender.ActiveData);
		
		switch (result)
		{
			case Behave.Runtime.BehaveResult.Failure:
				Reset27(sender);
				return Behave.Runtime.BehaveResult.Failure;
			
			case Behave.Runtime.BehaveResult.Success:
				Reset27(sender);
				return Behave.Runtime.BehaveResult.Success;
			
			default: return Behave.Runtime.BehaveResult.Running;
		}
	}

	void Reset27(Tree sender)
	{
		if (!rst27) return;
		ref27.Reset(sender.ActiveAgent, sender, sender.ActiveData);
		rst27 = false;
	}

	/// <summary>
	/// Sub-tree node 28 runs ref28 without a decorator, on the tick after node 26 reports Success,
	/// which includes ID 43 failing. ref28 is a second instance of ref12's type.
	/// </summary>
	Behave.Runtime.BehaveResult Tick28(Tree sender)
	{
		rst28 = true;
		SetActiveComponent(28);
		Behave.Runtime.BehaveResult result = ref28.Tick(sender.ActiveAgent, sender, sender.ActiveData);
		
		switch (result)
		{
			case Behave.Runtime.BehaveResult.Failure:
				Reset28(sender);
				return Behave.Runtime.BehaveResult.Failure;
			
			case Behave.Runtime.BehaveResult.Success:
				Reset28(sender);
				return Behave.Runtime.BehaveResult.Success;
			
			default: return Behave.Runtime.BehaveResult.Running;
		}
	}

	void Reset28(Tree sender)
	{
		if (!rst28) return;
		ref28.Reset(sender.ActiveAgent, sender, sender.ActiveData);
		rst28 = false;
	}

	/// <summary>
	/// Decorator node for ID 41 given 20, around sequence 30; the second child of sequence 1.
	/// </summary>
	Behave.Runtime.BehaveResult Tick29(Tree sender)
	{
		rst29 = true;
		SetActiveComponent(29);
		Behave.Runtime.BehaveResult result = sender.TickAgent(41, init29, sender, string.Empty, 20.000000f);
		sender.LastTickedDecorator = 41;
		
		switch (result)
		{
			case Behave.Runtime.BehaveResult.Success:
				switch (Tick30(sender))
				{
					case Behave.Runtime.BehaveResult.Failure:
						Reset29(sender);
						return Behave.Runtime.BehaveResult.Failure;
					
					case Behave.Runtime.BehaveResult.Success:
						Reset29(sender);
						return Behave.Runtime.BehaveResult.Success;
					
					default:
						init29 = false;
						return Behave.Runtime.BehaveResult.Running;
				}
			
			case Behave.Runtime.BehaveResult.Failure:
				Reset29(sender);
				return Behave.Runtime.BehaveResult.Success;
			
			default:
				switch (Tick30(sender))
				{
					case Behave.Runtime.BehaveResult.Failure: Reset30(sender);
					break;
					
					case Behave.Runtime.BehaveResult.Success: Reset30(sender);
					break;
				}
				break;
		}
		
		init29 = false;
		return Behave.Runtime.BehaveResult.Running;
	}

	void Reset29(Tree sender)
	{
		if (!rst29) return;
		init29 = true;
		sender.ResetAgent(41, sender, string.Empty, 20.000000f);
		Reset30(sender);
		rst29 = false;
	}

	/// <summary>
	/// Sequence: decorator node 31 (ID 40, given 30) around ref32, then sub-tree node 33.
	/// </summary>
	Behave.Runtime.BehaveResult Tick30(Tree sender)
	{
		rst30 = true;
		SetActiveComponent(30);
		Behave.Runtime.BehaveResult result;
		
		switch (idx30)
		{
			case 0: result = Tick31(sender); break;
			case 1: result = Tick33(sender); break;
			default: Reset30(sender); return Behave.Runtime.BehaveResult.Success;
		}
		
		switch (result)
		{
			case Behave.Runtime.BehaveResult.Success:
				idx30++;
			
				if (idx30 >= 2)
				{
					Reset30(sender);
					return Behave.Runtime.BehaveResult.Success;
				}
						
				return Behave.Runtime.BehaveResult.Running;
			
			case Behave.Runtime.BehaveResult.Failure: Reset30(sender); return Behave.Runtime.BehaveResult.Failure;
			default: return Behave.Runtime.BehaveResult.Running;
		}
	}

	void Reset30(Tree sender)
	{
		if (!rst30) return;
		idx30 = 0;
		Reset31(sender);
		Reset33(sender);
		rst30 = false;
	}

	/// <summary>
	/// Decorator node for ID 40 given 30, around ref32.
	/// </summary>
	Behave.Runtime.BehaveResult Tick31(Tree sender)
	{
		rst31 = true;
		SetActiveComponent(31);
		Behave.Runtime.BehaveResult result = sender.TickAgent(40, init31, sender, string.Empty, 30.000000f);
		sender.LastTickedDecorator = 40;
		
		switch (result)
		{
			case Behave.Runtime.BehaveResult.Success:
				switch (Tick32(sender))
				{
					case Behave.Runtime.BehaveResult.Failure:
						Reset31(sender);
						return Behave.Runtime.BehaveResult.Failure;
					
					case Behave.Runtime.BehaveResult.Success:
						Reset31(sender);
						return Behave.Runtime.BehaveResult.Success;
					
					default:
						init31 = false;
						return Behave.Runtime.BehaveResult.Running;
				}
			
			case Behave.Runtime.BehaveResult.Failure:
				Reset31(sender);
				return Behave.Runtime.BehaveResult.Success;
			
			default:
				switch (Tick32(sender))
				{
					case Behave.Runtime.BehaveResult.Failure: Reset32(sender);
					break;
					
					case Behave.Runtime.BehaveResult.Success: Reset32(sender);
					break;
				}
				break;
		}
		
		init31 = false;
		return Behave.Runtime.BehaveResult.Running;
	}

	void Reset31(Tree sender)
	{
		if (!rst31) return;
		init31 = true;
		sender.ResetAgent(40, sender, string.Empty, 30.000000f);
		Reset32(sender);
		rst31 = false;
	}

	/// <summary>
	/// Sub-tree node for ref32; same shape as Tick12.
	/// </summary>
	Behave.Runtime.BehaveResult Tick32(Tree sender)
	{
		rst32 = true;
		SetActiveComponent(32);
		Behave.Runtime.BehaveResult result = ref32.Tick(sender.ActiveAgent, sender, sender.ActiveData);
		
		switch (result)
		{
			case Behave.Runtime.BehaveResult.Failure:
				Reset32(sender);
				return Behave.Runtime.BehaveResult.Failure;
			
			case Behave.Runtime.BehaveResult.Success:
				Reset32(sender);
				return Behave.Runtime.BehaveResult.Success;
			
			default: return Behave.Runtime.BehaveResult.Running;
		}
	}

	void Reset32(Tree sender)
	{
		if (!rst32) return;
		ref32.Reset(sender.ActiveAgent, sender, sender.ActiveData);
		rst32 = false;
	}

	/// <summary>
	/// Sub-tree node for ref33, run after node 31 reports Success.
	/// </summary>
	Behave.Runtime.BehaveResult Tick33(Tree sender)
	{
		rst33 = true;
		SetActiveComponent(33);
		Behave.Runtime.BehaveResult result = ref33.Tick(sender.ActiveAgent, sender, sender.ActiveData);
		
		switch (result)
		{
			case Behave.Runtime.BehaveResult.Failure:
				Reset33(sender);
				return Behave.Runtime.BehaveResult.Failure;
			
			case Behave.Runtime.BehaveResult.Success:
				Reset33(sender);
				return Behave.Runtime.BehaveResult.Success;
			
			default: return Behave.Runtime.BehaveResult.Running;
		}
	}

	void Reset33(Tree sender)
	{
		if (!rst33) return;
		ref33.Reset(sender.ActiveAgent, sender, sender.ActiveData);
		rst33 = false;
	}

	/// <summary>
	/// Second root child: sub-tree ref34, run once node 35 has reported Success, which includes ID
	/// 35 failing.
	/// </summary>
	Behave.Runtime.BehaveResult Tick34(Tree sender)
	{
		rst34 = true;
		SetActiveComponent(34);
		Behave.Runtime.BehaveResult result = ref34.Tick(sender.ActiveAgent, sender, sender.ActiveData);
		
		switch (result)
		{
			case Behave.Runtime.BehaveResult.Failure:
				Reset34(sender);
				return Behave.Runtime.BehaveResult.Failure;
			
			case Behave.Runtime.BehaveResult.Success:
				Reset34(sender);
				return Behave.Runtime.BehaveResult.Success;
			
			default: return Behave.Runtime.BehaveResult.Running;
		}
	}

	void Reset34(Tree sender)
	{
		if (!rst34) return;
		ref34.Reset(sender.ActiveAgent, sender, sender.ActiveData);
		rst34 = false;
	}

	/// <summary>
	/// Outermost decorator node: ID 35 around sequence 1. If ID 35 fails, the node resets and
	/// reports Success, so the root moves on to node 34 on the next tick.
	/// </summary>
	Behave.Runtime.BehaveResult Tick35(Tree sender)
	{
		rst35 = true;
		SetActiveComponent(35);
		Behave.Runtime.BehaveResult result = sender.TickAgent(35, init35, sender, string.Empty, 0.000000f);
		sender.LastTickedDecorator = 35;
		
		switch (result)
		{
			case Behave.Runtime.BehaveResult.Success:
				switch (Tick1(sender))
				{
					case Behave.Runtime.BehaveResult.Failure:
						Reset35(sender);
						return Behave.Runtime.BehaveResult.Failure;
					
					case Behave.Runtime.BehaveResult.Success:
						Reset35(sender);
						return Behave.Runtime.BehaveResult.Success;
					
					default:
						init35 = false;
						return Behave.Runtime.BehaveResult.Running;
				}
			
			case Behave.Runtime.BehaveResult.Failure:
				Reset35(sender);
				return Behave.Runtime.BehaveResult.Success;
			
			default:
				switch (Tick1(sender))
				{
					// Running path: a finished sequence 1 is reset so it starts over on the next
					// tick.
					case Behave.Runtime.BehaveResult.Failure: Reset1(sender);
					break;
					
					case Behave.Runtime.BehaveResult.Success: Reset1(sender);
					break;
				}
				break;
		}
		
		init35 = false;
		return Behave.Runtime.BehaveResult.Running;
	}

	/// <summary>
	/// Resets ID 35 and the whole sequence-1 branch beneath it.
	/// </summary>
	void Reset35(Tree sender)
	{
		if (!rst35) return;
		init35 = true;
		sender.ResetAgent(35, sender, string.Empty, 0.000000f);
		Reset1(sender);
		rst35 = false;
	}
	#endregion

	#endregion
}
