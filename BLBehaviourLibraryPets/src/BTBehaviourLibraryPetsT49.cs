/*
 * Runs a fixed behaviour tree built from sequences, decorators, leaf actions and nested subtree
 * instances, keeping each node's progress in fields so that a node still Running resumes on the
 * next pass. Tick stores the agent and data for the pass and descends from Tick0 through the
 * numbered TickN methods. Decorators and actions are dispatched by numeric id through the sender's
 * TickAgent, and reference nodes call their subtree's own Tick. A node that finishes rewinds
 * itself through the matching ResetN. TickAgent, ResetAgent and the three Set…Forward methods map
 * those same ids onto delegate fields, and when no delegate is registered they fall back to the
 * sender's active agent. A Reset that arrives while a Tick is still in progress is deferred until
 * that Tick has returned.
 */
using System;
using Behave.Runtime;

/// <summary>
/// The tree shape is fixed in the TickN/ResetN method pairs below, where N is also the component id
/// passed to SetActiveComponent. The root is Tick0, a two-step sequence: first the
/// WhileAliveDecorator branch, then the referenced subtree ref34.
/// </summary>
public class BTBehaviourLibraryPetsT49 : Tree {
	/// <summary>
	/// Float parameter of the decorator or action currently being dispatched; TickAgent and
	/// ResetAgent copy it from their argument at the start of each call.
	/// </summary>
	float activeFloatParameter;
	/// <summary>
	/// Agent and data of the pass in progress: Tick and Reset set both before walking the nodes and
	/// null them afterwards, so nodes must read ActiveAgent and ActiveData during a call rather
	/// than between calls.
	/// </summary>
	IAgent activeAgent;
	object activeData;
	/// <summary>
	/// Subtree instance of the node entered most recently, chosen by SetActiveComponent; null while
	/// a sequence, decorator or action node is current.
	/// </summary>
	Tree activeReferenceTree;
	/// <summary>
	/// Taken from Behave.Runtime.Resources.Time once per Tick, before the walk starts.
	/// </summary>
	float lastTickTime;
	/// <summary>
	/// Written by both the LastTickedAction and LastTickedDecorator setters, so it holds the
	/// numeric id of whichever of the two ran last.
	/// </summary>
	int lastTicked;
	/// <summary>
	/// tickActive is true only while Tick runs. During that time Reset raises resetRequest instead
	/// of rewinding nodes mid-walk, and Tick performs the reset once Tick0 has returned.
	/// </summary>
	bool tickActive;
	bool resetRequest;
	bool init;
	/// <summary>
	/// Delegate slots for the sixteen action ids, filled by SetInitForward, SetTickForward and
	/// SetResetForward. TickAgent calls the first TickForward of a pair only when its init argument
	/// is true, and calls the second unless the first returned Failure. ResetAgent calls the
	/// ResetForward. A null slot makes those methods fall back to the sender's active agent.
	/// </summary>
	TickForward AIFStop, ATFStop;
	ResetForward ARFStop;
	TickForward AIFStartAnimation, ATFStartAnimation;
	ResetForward ARFStartAnimation;
	TickForward AIFWait, ATFWait;
	ResetForward ARFWait;
	TickForward AIFWalkRandomDir, ATFWalkRandomDir;
	ResetForward ARFWalkRandomDir;
	TickForward AIFSeekTarget, ATFSeekTarget;
	ResetForward ARFSeekTarget;
	TickForward AIFEvadeTarget, ATFEvadeTarget;
	ResetForward ARFEvadeTarget;
	TickForward AIFSeekPlayer, ATFSeekPlayer;
	ResetForward ARFSeekPlayer;
	TickForward AIFDieEffect, ATFDieEffect;
	ResetForward ARFDieEffect;
	TickForward AIFTeleportToPlayer, ATFTeleportToPlayer;
	ResetForward ARFTeleportToPlayer;
	TickForward AIFNotifyDeath, ATFNotifyDeath;
	ResetForward ARFNotifyDeath;
	TickForward AIFPetLoseExperience, ATFPetLoseExperience;
	ResetForward ARFPetLoseExperience;
	TickForward AIFDestroy, ATFDestroy;
	ResetForward ARFDestroy;
	TickForward AIFAttack, ATFAttack;
	ResetForward ARFAttack;
	TickForward AIFLookAtTarget, ATFLookAtTarget;
	ResetForward ARFLookAtTarget;
	TickForward AIFAttackMechRocket, ATFAttackMechRocket;
	ResetForward ARFAttackMechRocket;
	TickForward AIFFacePlayer, ATFFacePlayer;
	ResetForward ARFFacePlayer;
	/// <summary>
	/// The same three kinds of slot for the twelve decorator ids, used by TickAgent and ResetAgent
	/// exactly as the action slots above.
	/// </summary>
	TickForward DIFDuration, DTFDuration;
	ResetForward DRFDuration;
	TickForward DIFWhilePlayerInRange, DTFWhilePlayerInRange;
	ResetForward DRFWhilePlayerInRange;
	TickForward DIFWhileTargetNotInRange, DTFWhileTargetNotInRange;
	ResetForward DRFWhileTargetNotInRange;
	TickForward DIFWhilePlayerNotInRange, DTFWhilePlayerNotInRange;
	ResetForward DRFWhilePlayerNotInRange;
	TickForward DIFWhileTargetInRange, DTFWhileTargetInRange;
	ResetForward DRFWhileTargetInRange;
	TickForward DIFWhileNotCreative, DTFWhileNotCreative;
	ResetForward DRFWhileNotCreative;
	TickForward DIFWhileTargetIsLoot, DTFWhileTargetIsLoot;
	ResetForward DRFWhileTargetIsLoot;
	TickForward DIFWhileTargetIsMob, DTFWhileTargetIsMob;
	ResetForward DRFWhileTargetIsMob;
	TickForward DIFWhileHealth, DTFWhileHealth;
	ResetForward DRFWhileHealth;
	TickForward DIFWhileNotHealth, DTFWhileNotHealth;
	ResetForward DRFWhileNotHealth;
	TickForward DIFWhileAlive, DTFWhileAlive;
	ResetForward DRFWhileAlive;
	TickForward DIFWhileHaveRockets, DTFWhileHaveRockets;
	ResetForward DRFWhileHaveRockets;
	/// <summary>
	/// idxN is the index of the child that sequence node N ticks next. It only grows while the
	/// sequence runs, and ResetN puts it back to 0.
	/// </summary>
	int idx0;
	/// <summary>
	/// rstN becomes true whenever TickN is entered and false once ResetN has run. ResetN therefore
	/// does nothing for a node that has not been ticked since its last reset, so untouched branches
	/// get no ResetAgent or subtree Reset calls.
	/// </summary>
	bool rst0, rst1;
	int idx2;
	bool rst2, rst3;
	int idx4;
	bool rst4, rst5;
	int idx6;
	bool rst6, rst7;
	int idx8;
	bool rst8, rst9, rst10, rst11, rst12, rst13, rst14;
	int idx15;
	bool rst15, rst16;
	int idx17;
	bool rst17, rst18, rst19, rst20;
	int idx21;
	bool rst21, rst22, rst23, rst24;
	int idx25;
	bool rst25, rst26, rst27, rst28, rst29;
	int idx30;
	bool rst30, rst31, rst32, rst33, rst34;
	int idx35;
	bool rst35, rst36, rst37, rst38, rst39;
	int idx40;
	bool rst40, rst41, rst42;

	/// <summary>
	/// Builds the starting node state. Each decorator and action node starts with its init flag
	/// set, so its first TickAgent call passes init=true, and each reference node gets its own
	/// subtree instance. Behave.Runtime.Core.Init runs before Init(agent), and delegates are
	/// reflected from the agent only when reflectAgent is true.
	/// </summary>
	internal BTBehaviourLibraryPetsT49(IAgent agent, bool reflectAgent) {
		// -1 and Unknown mean nothing is current; TickAgent and ResetAgent set activeID for their
		// call and put -1 back before returning.
		activeComponent=-1;
		activeID=-1;
		activeStringParameter=string.Empty;
		activeContext=BLBehaviourLibraryPets.ContextType.Unknown;
		lastTickedAction=BLBehaviourLibraryPets.ActionType.Unknown;
		lastTickedDecorator=BLBehaviourLibraryPets.DecoratorType.Unknown;
		// initN is the value passed as TickAgent's init argument the next time decorator or action
		// node N runs; true means the call is the first since the last reset.
		init1=true;
		init3=true;
		init5=true;
		init7=true;
		init9=true;
		init10=true;
		init11=true;
		init12=true;
		// refN holds the subtree that reference node N ticks. T52 and T45 are each created twice
		// (ref13 and ref28, ref19 and ref27), so each position in the tree keeps its progress in a
		// separate instance.
		ref13=new BTBehaviourLibraryPetsT52();
		init14=true;
		init16=true;
		init18=true;
		ref19=new BTBehaviourLibraryPetsT45();
		init20=true;
		init22=true;
		init23=true;
		ref24=new BTBehaviourLibraryPetsT47();
		init26=true;
		ref27=new BTBehaviourLibraryPetsT45();
		ref28=new BTBehaviourLibraryPetsT52();
		init29=true;
		init31=true;
		ref32=new BTBehaviourLibraryPetsT48();
		ref33=new BTBehaviourLibraryPetsT51();
		ref34=new BTBehaviourLibraryPetsT46();
		init36=true;
		init37=true;
		ref38=new BTBehaviourLibraryPetsT43();
		ref39=new BTBehaviourLibraryPetsT50();
		init41=true;
		ref42=new BTBehaviourLibraryPetsT44();
		// Runs on every construction, before Init(agent).
		Behave.Runtime.Core.Init();

		// Init(agent) runs after all node fields are set. With reflectAgent false, the delegate
		// slots stay null until the Set…Forward methods fill them.
		Init(agent);
		if(reflectAgent) ReflectForwards(agent);
	}

	/// <summary>
	/// Id being dispatched by TickAgent or ResetAgent; both methods put -1 back before they return.
	/// </summary>
	int activeComponent;
	int activeID;
	string activeStringParameter;
	BLBehaviourLibraryPets.ContextType activeContext;
	BLBehaviourLibraryPets.ActionType lastTickedAction;
	BLBehaviourLibraryPets.DecoratorType lastTickedDecorator;
	/// <summary>
	/// The node clears its flag while it reports Running, and ResetN sets it again.
	/// </summary>
	bool init1,init3,init5,init7,init9,init10,init11,init12;
	/// <summary>
	/// Subtree instances ticked by reference nodes; each one is ticked and reset with the sender's
	/// current agent and data.
	/// </summary>
	BTBehaviourLibraryPetsT52 ref13;
	bool init14,init16,init18;
	BTBehaviourLibraryPetsT45 ref19;
	bool init20,init22,init23;
	BTBehaviourLibraryPetsT47 ref24;
	bool init26;
	BTBehaviourLibraryPetsT45 ref27;
	BTBehaviourLibraryPetsT52 ref28;
	bool init29,init31;
	BTBehaviourLibraryPetsT48 ref32;
	BTBehaviourLibraryPetsT51 ref33;
	BTBehaviourLibraryPetsT46 ref34;
	bool init36,init37;
	BTBehaviourLibraryPetsT43 ref38;
	BTBehaviourLibraryPetsT50 ref39;
	bool init41;
	BTBehaviourLibraryPetsT44 ref42;

	/// <summary>
	/// Constructor that reflects delegates from the agent.
	/// </summary>
	internal BTBehaviourLibraryPetsT49(IAgent agent) : this(agent, true) {}

	/// <summary>
	/// Reports the action enum type of this library.
	/// </summary>
	public override Type LibraryActions { get { return typeof(BLBehaviourLibraryPets.ActionType); } }
	/// <summary>
	/// Write-only. The integer is cast to the context enum without a range check, so a value with
	/// no named member is stored as it is.
	/// </summary>
	public override int ActiveContext { 
		set {
			activeContext=(BLBehaviourLibraryPets.ContextType)value;
		}
	}
	/// <summary>
	/// Fixed at 10.0 for this tree.
	/// </summary>
	public override float Frequency { get { return 10.0f;  } }
	public override string ActiveStringParameter { get { return activeStringParameter; } }
	public override float ActiveFloatParameter { get { return activeFloatParameter; } }
	public override IAgent ActiveAgent { get { return activeAgent; } }
	public override object ActiveData { get { return activeData; } }
	/// <summary>
	/// Action nodes set this on the sender right after their TickAgent call, for example Tick9 sets
	/// 22. It also overwrites the shared lastTicked integer.
	/// </summary>
	public override int LastTickedAction { 
		set {
			lastTickedAction=(BLBehaviourLibraryPets.ActionType)value;
			lastTicked=(int)lastTickedAction;
		} 
	}
	/// <summary>
	/// Decorator nodes set this right after their TickAgent call, for example Tick1 sets 35 before
	/// ticking its child.
	/// </summary>
	public override int LastTickedDecorator { 
		set {
			lastTickedDecorator=(BLBehaviourLibraryPets.DecoratorType)value;
			lastTicked=(int)lastTickedDecorator;
		} 
	}
	/// <summary>
	/// Also returned by ToString.
	/// </summary>
	public override string Name { get { return "MECH/MechBehaviour";  } }
	public override string ToString() { return Name; }
	public override int ActiveComponent { get { return activeComponent; }  }
	public override Tree ActiveReferenceTree { get { return activeReferenceTree; }  }
	/// <summary>
	/// No serialized asset data; the tree shape lives in the methods of this class.
	/// </summary>
	public override byte[] AssetData { get { return null; }  }
	/// <summary>
	/// Always reports true, and assignments are ignored.
	/// </summary>
	public override bool Plugged { get { return true; } set { } }
	/// <summary>
	/// Records the node id as the active component. For the eleven reference node ids it also
	/// exposes that node's subtree through ActiveReferenceTree. Each TickN calls this on entry, so
	/// after a walk both values describe the last node entered, which is usually a leaf rather than
	/// the root.
	/// </summary>
	void SetActiveComponent(int id) { activeComponent=id; switch(id) {
		case 13:
		activeReferenceTree=ref13;
		break;
		case 19:
		activeReferenceTree=ref19;
		break;
		case 24:
		activeReferenceTree=ref24;
		break;
		case 27:
		activeReferenceTree=ref27;
		break;
		case 28:
		activeReferenceTree=ref28;
		break;
		case 32:
		activeReferenceTree=ref32;
		break;
		case 33:
		activeReferenceTree=ref33;
		break;
		case 34:
		activeReferenceTree=ref34;
		break;
		case 38:
		activeReferenceTree=ref38;
		break;
		case 39:
		activeReferenceTree=ref39;
		break;
		case 42:
		activeReferenceTree=ref42;
		break;
		// Sequence, decorator and action nodes have no subtree, so the reference is cleared.
		default:
		activeReferenceTree=null;
		break;
	 }}

	/// <summary>
	/// Entry point for one evaluation pass. It stores the agent and data, walks down from the root
	/// once and returns the root's result, which stays Running while any node on the active path is
	/// still in progress.
	/// </summary>
	public override BehaveResult Tick(IAgent agent, Tree sender, object data) {
		// Set before the walk, so a Reset issued from a delegate during the walk is deferred
		// instead of rewinding nodes that are still on the call stack.
		tickActive=true;
		activeAgent=agent;
		activeData=data;
		lastTickTime=Behave.Runtime.Resources.Time;
		var result=Tick0(sender);
		// Cleared before any deferred reset, because Reset sets the agent and data again from its
		// own arguments.
		activeData=null;
		activeAgent=null;
		tickActive=false;
		// Performs a reset requested during the walk. Example: a delegate calls Reset while Tick0
		// runs, and Tick0 then returns Running. This branch rewinds all ticked nodes, and the
		// Running result is still returned to the caller.
		if(resetRequest) {
			Reset(agent, sender, data);
		}
		return result;
	}

	/// <summary>
	/// Rewinds every node ticked since the last reset through Reset0, then returns the last-ticked
	/// and context values to Unknown.
	/// </summary>
	public override void Reset(IAgent agent, Tree sender, object data) {
		// During Tick this only records the request; Tick calls Reset again once tickActive is
		// false.
		if(tickActive) { resetRequest=true; return; }
		// Clears the deferred flag, so Tick's check finds it false on later passes.
		resetRequest=false;
		activeAgent=agent;
		activeData=data;
		// Reset0 does nothing when the root has not been ticked since its last reset, but the
		// fields below are cleared either way.
		Reset0(sender);
		activeData=null;
		activeAgent=null;
		lastTickedAction=BLBehaviourLibraryPets.ActionType.Unknown;
		lastTickedDecorator=BLBehaviourLibraryPets.DecoratorType.Unknown;
		activeContext=BLBehaviourLibraryPets.ContextType.Unknown;
	}

	/// <summary>
	/// Dispatches one decorator or action by numeric id. With init true, the init delegate runs
	/// first, and if it returns Failure that Failure is returned without ticking. Otherwise the
	/// tick delegate's result is returned, or, when there is no tick delegate, the result of
	/// ticking the sender's active agent. The string and float parameters are readable through the
	/// Active… properties during the dispatch.
	/// </summary>
	public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter) {
		var result=BehaveResult.Success;
		// Published for the duration of the dispatch; after the switch they go back to -1, empty
		// and 0.
		activeID=id;
		this.init=init;
		activeStringParameter=stringParameter;
		activeFloatParameter=floatParameter;
		// Ids here must match those in ResetAgent, the Set…Forward methods and ReflectForwards for
		// a node type to be fully wired; the cases follow no numeric order.
		switch(id) {
		case 22: // BLBehaviourLibraryPets.ActionType.StopAction
			// Example for id 22: with init true and an init delegate that returns Success, the
			// tick delegate still runs in the same call and its result is returned. If the init
			// delegate returns Failure, the tick delegate is skipped. Each case below follows this
			// pattern with its own slots.
			if(init && AIFStop!=null && AIFStop(sender)==BehaveResult.Failure) result=BehaveResult.Failure;
			else if(ATFStop!=null) result=ATFStop(sender);
else result=sender.ActiveAgent.Tick(sender);
			break;
		case 20: // BLBehaviourLibraryPets.ActionType.StartAnimationAction
			if(init && AIFStartAnimation!=null && AIFStartAnimation(sender)==BehaveResult.Failure) result=BehaveResult.Failure;
			else if(ATFStartAnimation!=null) result=ATFStartAnimation(sender);
else result=sender.ActiveAgent.Tick(sender);
			break;
		case 25: // BLBehaviourLibraryPets.ActionType.WaitAction
			if(init && AIFWait!=null && AIFWait(sender)==BehaveResult.Failure) result=BehaveResult.Failure;
			else if(ATFWait!=null) result=ATFWait(sender);
else result=sender.ActiveAgent.Tick(sender);
			break;
		case 26: // BLBehaviourLibraryPets.ActionType.WalkRandomDirAction
			if(init && AIFWalkRandomDir!=null && AIFWalkRandomDir(sender)==BehaveResult.Failure) result=BehaveResult.Failure;
			else if(ATFWalkRandomDir!=null) result=ATFWalkRandomDir(sender);
else result=sender.ActiveAgent.Tick(sender);
			break;
		case 19: // BLBehaviourLibraryPets.ActionType.SeekTargetAction
			if(init && AIFSeekTarget!=null && AIFSeekTarget(sender)==BehaveResult.Failure) result=BehaveResult.Failure;
			else if(ATFSeekTarget!=null) result=ATFSeekTarget(sender);
else result=sender.ActiveAgent.Tick(sender);
			break;
		case 9: // BLBehaviourLibraryPets.ActionType.EvadeTargetAction
			if(init && AIFEvadeTarget!=null && AIFEvadeTarget(sender)==BehaveResult.Failure) result=BehaveResult.Failure;
			else if(ATFEvadeTarget!=null) result=ATFEvadeTarget(sender);
else result=sender.ActiveAgent.Tick(sender);
			break;
		case 18: // BLBehaviourLibraryPets.ActionType.SeekPlayerAction
			if(init && AIFSeekPlayer!=null && AIFSeekPlayer(sender)==BehaveResult.Failure) result=BehaveResult.Failure;
			else if(ATFSeekPlayer!=null) result=ATFSeekPlayer(sender);
else result=sender.ActiveAgent.Tick(sender);
			break;
		case 5: // BLBehaviourLibraryPets.ActionType.DieEffectAction
			if(init && AIFDieEffect!=null && AIFDieEffect(sender)==BehaveResult.Failure) result=BehaveResult.Failure;
			else if(ATFDieEffect!=null) result=ATFDieEffect(sender);
else result=sender.ActiveAgent.Tick(sender);
			break;
		case 24: // BLBehaviourLibraryPets.ActionType.TeleportToPlayerAction
			if(init && AIFTeleportToPlayer!=null && AIFTeleportToPlayer(sender)==BehaveResult.Failure) result=BehaveResult.Failure;
			else if(ATFTeleportToPlayer!=null) result=ATFTeleportToPlayer(sender);
else result=sender.ActiveAgent.Tick(sender);
			break;
		case 16: // BLBehaviourLibraryPets.ActionType.NotifyDeathAction
			if(init && AIFNotifyDeath!=null && AIFNotifyDeath(sender)==BehaveResult.Failure) result=BehaveResult.Failure;
			else if(ATFNotifyDeath!=null) result=ATFNotifyDeath(sender);
else result=sender.ActiveAgent.Tick(sender);
			break;
		case 17: // BLBehaviourLibraryPets.ActionType.PetLoseExperienceAction
			if(init && AIFPetLoseExperience!=null && AIFPetLoseExperience(sender)==BehaveResult.Failure) result=BehaveResult.Failure;
			else if(ATFPetLoseExperience!=null) result=ATFPetLoseExperience(sender);
else result=sender.ActiveAgent.Tick(sender);
			break;
		case 4: // BLBehaviourLibraryPets.ActionType.DestroyAction
			if(init && AIFDestroy!=null && AIFDestroy(sender)==BehaveResult.Failure) result=BehaveResult.Failure;
			else if(ATFDestroy!=null) result=ATFDestroy(sender);
else result=sender.ActiveAgent.Tick(sender);
			break;
		case 1: // BLBehaviourLibraryPets.ActionType.AttackAction
			if(init && AIFAttack!=null && AIFAttack(sender)==BehaveResult.Failure) result=BehaveResult.Failure;
			else if(ATFAttack!=null) result=ATFAttack(sender);
else result=sender.ActiveAgent.Tick(sender);
			break;
		case 15: // BLBehaviourLibraryPets.ActionType.LookAtTargetAction
			if(init && AIFLookAtTarget!=null && AIFLookAtTarget(sender)==BehaveResult.Failure) result=BehaveResult.Failure;
			else if(ATFLookAtTarget!=null) result=ATFLookAtTarget(sender);
else result=sender.ActiveAgent.Tick(sender);
			break;
		case 2: // BLBehaviourLibraryPets.ActionType.AttackMechRocketAction
			if(init && AIFAttackMechRocket!=null && AIFAttackMechRocket(sender)==BehaveResult.Failure) result=BehaveResult.Failure;
			else if(ATFAttackMechRocket!=null) result=ATFAttackMechRocket(sender);
else result=sender.ActiveAgent.Tick(sender);
			break;
		case 10: // BLBehaviourLibraryPets.ActionType.FacePlayerAction
			if(init && AIFFacePlayer!=null && AIFFacePlayer(sender)==BehaveResult.Failure) result=BehaveResult.Failure;
			else if(ATFFacePlayer!=null) result=ATFFacePlayer(sender);
else result=sender.ActiveAgent.Tick(sender);
			break;
		case 28: // BLBehaviourLibraryPets.DecoratorType.DurationDecorator
			if(init && DIFDuration!=null && DIFDuration(sender)==BehaveResult.Failure) result=BehaveResult.Failure;
			else if(DTFDuration!=null) result=DTFDuration(sender);
else result=sender.ActiveAgent.Tick(sender);
			break;
		case 40: // BLBehaviourLibraryPets.DecoratorType.WhilePlayerInRangeDecorator
			if(init && DIFWhilePlayerInRange!=null && DIFWhilePlayerInRange(sender)==BehaveResult.Failure) result=BehaveResult.Failure;
			else if(DTFWhilePlayerInRange!=null) result=DTFWhilePlayerInRange(sender);
else result=sender.ActiveAgent.Tick(sender);
			break;
		case 45: // BLBehaviourLibraryPets.DecoratorType.WhileTargetNotInRangeDecorator
			if(init && DIFWhileTargetNotInRange!=null && DIFWhileTargetNotInRange(sender)==BehaveResult.Failure) result=BehaveResult.Failure;
			else if(DTFWhileTargetNotInRange!=null) result=DTFWhileTargetNotInRange(sender);
else result=sender.ActiveAgent.Tick(sender);
			break;
		case 41: // BLBehaviourLibraryPets.DecoratorType.WhilePlayerNotInRangeDecorator
			if(init && DIFWhilePlayerNotInRange!=null && DIFWhilePlayerNotInRange(sender)==BehaveResult.Failure) result=BehaveResult.Failure;
			else if(DTFWhilePlayerNotInRange!=null) result=DTFWhilePlayerNotInRange(sender);
else result=sender.ActiveAgent.Tick(sender);
			break;
		case 42: // BLBehaviourLibraryPets.DecoratorType.WhileTargetInRangeDecorator
			if(init && DIFWhileTargetInRange!=null && DIFWhileTargetInRange(sender)==BehaveResult.Failure) result=BehaveResult.Failure;
			else if(DTFWhileTargetInRange!=null) result=DTFWhileTargetInRange(sender);
else result=sender.ActiveAgent.Tick(sender);
			break;
		case 38: // BLBehaviourLibraryPets.DecoratorType.WhileNotCreativeDecorator
			if(init && DIFWhileNotCreative!=null && DIFWhileNotCreative(sender)==BehaveResult.Failure) result=BehaveResult.Failure;
			else if(DTFWhileNotCreative!=null) result=DTFWhileNotCreative(sender);
else result=sender.ActiveAgent.Tick(sender);
			break;
		case 43: // BLBehaviourLibraryPets.DecoratorType.WhileTargetIsLootDecorator
			if(init && DIFWhileTargetIsLoot!=null && DIFWhileTargetIsLoot(sender)==BehaveResult.Failure) result=BehaveResult.Failure;
			else if(DTFWhileTargetIsLoot!=null) result=DTFWhileTargetIsLoot(sender);
else result=sender.ActiveAgent.Tick(sender);
			break;
		case 44: // BLBehaviourLibraryPets.DecoratorType.WhileTargetIsMobDecorator
			if(init && DIFWhileTargetIsMob!=null && DIFWhileTargetIsMob(sender)==BehaveResult.Failure) result=BehaveResult.Failure;
			else if(DTFWhileTargetIsMob!=null) result=DTFWhileTargetIsMob(sender);
else result=sender.ActiveAgent.Tick(sender);
			break;
		case 37: // BLBehaviourLibraryPets.DecoratorType.WhileHealthDecorator
			if(init && DIFWhileHealth!=null && DIFWhileHealth(sender)==BehaveResult.Failure) result=BehaveResult.Failure;
			else if(DTFWhileHealth!=null) result=DTFWhileHealth(sender);
else result=sender.ActiveAgent.Tick(sender);
			break;
		case 39: // BLBehaviourLibraryPets.DecoratorType.WhileNotHealthDecorator
			if(init && DIFWhileNotHealth!=null && DIFWhileNotHealth(sender)==BehaveResult.Failure) result=BehaveResult.Failure;
			else if(DTFWhileNotHealth!=null) result=DTFWhileNotHealth(sender);
else result=sender.ActiveAgent.Tick(sender);
			break;
		case 35: // BLBehaviourLibraryPets.DecoratorType.WhileAliveDecorator
			if(init && DIFWhileAlive!=null && DIFWhileAlive(sender)==BehaveResult.Failure) result=BehaveResult.Failure;
			else if(DTFWhileAlive!=null) result=DTFWhileAlive(sender);
else result=sender.ActiveAgent.Tick(sender);
			break;
		case 36: // BLBehaviourLibraryPets.DecoratorType.WhileHaveRocketsDecorator
			if(init && DIFWhileHaveRockets!=null && DIFWhileHaveRockets(sender)==BehaveResult.Failure) result=BehaveResult.Failure;
			else if(DTFWhileHaveRockets!=null) result=DTFWhileHaveRockets(sender);
else result=sender.ActiveAgent.Tick(sender);
			break;
		// An unlisted id is logged and reported as Failure. A decorator node of this tree turns
		// that Failure into Success for its parent, as it does for any failed decorator.
		default:
			Behave.Runtime.Resources.LogError("Tree evaluation error: Invalid ID: "+id);
			result=BehaveResult.Failure;
			break;
		}
		// Every path through the switch reaches these resets, so the parameters do not carry over
		// into the next dispatch.
		activeID=-1;
		activeStringParameter=string.Empty;
		activeFloatParameter=0.0f;
		return result;
	}

	/// <summary>
	/// Resets one decorator or action by id. A registered reset delegate handles the reset and
	/// returns early; otherwise, and for ids without a case, the sender's active agent is reset.
	/// </summary>
	public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter) {
		activeID=id;
		activeStringParameter=stringParameter;
		activeFloatParameter=floatParameter;
		switch(id) {
		case 22: // BLBehaviourLibraryPets.ActionType.StopAction
			// The delegate replaces the agent-level reset entirely, because the early return skips
			// the fallback after the switch.
			if(ARFStop!=null) {
				ARFStop(sender);
				activeID=-1;
				return;
			}
			break;
		case 20: // BLBehaviourLibraryPets.ActionType.StartAnimationAction
			if(ARFStartAnimation!=null) {
				ARFStartAnimation(sender);
				activeID=-1;
				return;
			}
			break;
		case 25: // BLBehaviourLibraryPets.ActionType.WaitAction
			if(ARFWait!=null) {
				ARFWait(sender);
				activeID=-1;
				return;
			}
			break;
		case 26: // BLBehaviourLibraryPets.ActionType.WalkRandomDirAction
			if(ARFWalkRandomDir!=null) {
				ARFWalkRandomDir(sender);
				activeID=-1;
				return;
			}
			break;
		case 19: // BLBehaviourLibraryPets.ActionType.SeekTargetAction
			if(ARFSeekTarget!=null) {
				ARFSeekTarget(sender);
				activeID=-1;
				return;
			}
			break;
		case 9: // BLBehaviourLibraryPets.ActionType.EvadeTargetAction
			if(ARFEvadeTarget!=null) {
				ARFEvadeTarget(sender);
				activeID=-1;
				return;
			}
			break;
		case 18: // BLBehaviourLibraryPets.ActionType.SeekPlayerAction
			if(ARFSeekPlayer!=null) {
				ARFSeekPlayer(sender);
				activeID=-1;
				return;
			}
			break;
		case 5: // BLBehaviourLibraryPets.ActionType.DieEffectAction
			if(ARFDieEffect!=null) {
				ARFDieEffect(sender);
				activeID=-1;
				return;
			}
			break;
		case 24: // BLBehaviourLibraryPets.ActionType.TeleportToPlayerAction
			if(ARFTeleportToPlayer!=null) {
				ARFTeleportToPlayer(sender);
				activeID=-1;
				return;
			}
			break;
		case 16: // BLBehaviourLibraryPets.ActionType.NotifyDeathAction
			if(ARFNotifyDeath!=null) {
				ARFNotifyDeath(sender);
				activeID=-1;
				return;
			}
			break;
		case 17: // BLBehaviourLibraryPets.ActionType.PetLoseExperienceAction
			if(ARFPetLoseExperience!=null) {
				ARFPetLoseExperience(sender);
				activeID=-1;
				return;
			}
			break;
		case 4: // BLBehaviourLibraryPets.ActionType.DestroyAction
			if(ARFDestroy!=null) {
				ARFDestroy(sender);
				activeID=-1;
				return;
			}
			break;
		case 1: // BLBehaviourLibraryPets.ActionType.AttackAction
			if(ARFAttack!=null) {
				ARFAttack(sender);
				activeID=-1;
				return;
			}
			break;
		case 15: // BLBehaviourLibraryPets.ActionType.LookAtTargetAction
			if(ARFLookAtTarget!=null) {
				ARFLookAtTarget(sender);
				activeID=-1;
				return;
			}
			break;
		case 2: // BLBehaviourLibraryPets.ActionType.AttackMechRocketAction
			if(ARFAttackMechRocket!=null) {
				ARFAttackMechRocket(sender);
				activeID=-1;
				return;
			}
			break;
		case 10: // BLBehaviourLibraryPets.ActionType.FacePlayerAction
			if(ARFFacePlayer!=null) {
				ARFFacePlayer(sender);
				activeID=-1;
				return;
			}
			break;
		case 28: // BLBehaviourLibraryPets.DecoratorType.DurationDecorator
			if(DRFDuration!=null) {
				DRFDuration(sender);
				activeID=-1;
				return;
			}
			break;
		case 40: // BLBehaviourLibraryPets.DecoratorType.WhilePlayerInRangeDecorator
			if(DRFWhilePlayerInRange!=null) {
				DRFWhilePlayerInRange(sender);
				activeID=-1;
				return;
			}
			break;
		case 45: // BLBehaviourLibraryPets.DecoratorType.WhileTargetNotInRangeDecorator
			if(DRFWhileTargetNotInRange!=null) {
				DRFWhileTargetNotInRange(sender);
				activeID=-1;
				return;
			}
			break;
		case 41: // BLBehaviourLibraryPets.DecoratorType.WhilePlayerNotInRangeDecorator
			if(DRFWhilePlayerNotInRange!=null) {
				DRFWhilePlayerNotInRange(sender);
				activeID=-1;
				return;
			}
			break;
		case 42: // BLBehaviourLibraryPets.DecoratorType.WhileTargetInRangeDecorator
			if(DRFWhileTargetInRange!=null) {
				DRFWhileTargetInRange(sender);
				activeID=-1;
				return;
			}
			break;
		case 38: // BLBehaviourLibraryPets.DecoratorType.WhileNotCreativeDecorator
			if(DRFWhileNotCreative!=null) {
				DRFWhileNotCreative(sender);
				activeID=-1;
				return;
			}
			break;
		case 43: // BLBehaviourLibraryPets.DecoratorType.WhileTargetIsLootDecorator
			if(DRFWhileTargetIsLoot!=null) {
				DRFWhileTargetIsLoot(sender);
				activeID=-1;
				return;
			}
			break;
		case 44: // BLBehaviourLibraryPets.DecoratorType.WhileTargetIsMobDecorator
			if(DRFWhileTargetIsMob!=null) {
				DRFWhileTargetIsMob(sender);
				activeID=-1;
				return;
			}
			break;
		case 37: // BLBehaviourLibraryPets.DecoratorType.WhileHealthDecorator
			if(DRFWhileHealth!=null) {
				DRFWhileHealth(sender);
				activeID=-1;
				return;
			}
			break;
		case 39: // BLBehaviourLibraryPets.DecoratorType.WhileNotHealthDecorator
			if(DRFWhileNotHealth!=null) {
				DRFWhileNotHealth(sender);
				activeID=-1;
				return;
			}
			break;
		case 35: // BLBehaviourLibraryPets.DecoratorType.WhileAliveDecorator
			if(DRFWhileAlive!=null) {
				DRFWhileAlive(sender);
				activeID=-1;
				return;
			}
			break;
		case 36: // BLBehaviourLibraryPets.DecoratorType.WhileHaveRocketsDecorator
			if(DRFWhileHaveRockets!=null) {
				DRFWhileHaveRockets(sender);
				activeID=-1;
				return;
			}
			break;
		}
		// Reached when no reset delegate is registered for the id or when the id is not listed,
		// since this switch has no default.
		sender.ActiveAgent.Reset(sender);
		activeID=-1;
		activeStringParameter=string.Empty;
		activeFloatParameter=0.0f;
	}
	/// <summary>
	/// Stores the init delegate for an id, or clears it when given null. It returns false and
	/// stores nothing for ids outside the sixteen actions and twelve decorators listed.
	/// </summary>
	public override bool SetInitForward(int id, TickForward init) {
		switch(id) {
		case 22: // BLBehaviourLibraryPets.ActionType.StopAction
			AIFStop=init;
			break;
		case 20: // BLBehaviourLibraryPets.ActionType.StartAnimationAction
			AIFStartAnimation=init;
			break;
		case 25: // BLBehaviourLibraryPets.ActionType.WaitAction
			AIFWait=init;
			break;
		case 26: // BLBehaviourLibraryPets.ActionType.WalkRandomDirAction
			AIFWalkRandomDir=init;
			break;
		case 19: // BLBehaviourLibraryPets.ActionType.SeekTargetAction
			AIFSeekTarget=init;
			break;
		case 9: // BLBehaviourLibraryPets.ActionType.EvadeTargetAction
			AIFEvadeTarget=init;
			break;
		case 18: // BLBehaviourLibraryPets.ActionType.SeekPlayerAction
			AIFSeekPlayer=init;
			break;
		case 5: // BLBehaviourLibraryPets.ActionType.DieEffectAction
			AIFDieEffect=init;
			break;
		case 24: // BLBehaviourLibraryPets.ActionType.TeleportToPlayerAction
			AIFTeleportToPlayer=init;
			break;
		case 16: // BLBehaviourLibraryPets.ActionType.NotifyDeathAction
			AIFNotifyDeath=init;
			break;
		case 17: // BLBehaviourLibraryPets.ActionType.PetLoseExperienceAction
			AIFPetLoseExperience=init;
			break;
		case 4: // BLBehaviourLibraryPets.ActionType.DestroyAction
			AIFDestroy=init;
			break;
		case 1: // BLBehaviourLibraryPets.ActionType.AttackAction
			AIFAttack=init;
			break;
		case 15: // BLBehaviourLibraryPets.ActionType.LookAtTargetAction
			AIFLookAtTarget=init;
			break;
		case 2: // BLBehaviourLibraryPets.ActionType.AttackMechRocketAction
			AIFAttackMechRocket=init;
			break;
		case 10: // BLBehaviourLibraryPets.ActionType.FacePlayerAction
			AIFFacePlayer=init;
			break;
		case 28: // BLBehaviourLibraryPets.DecoratorType.DurationDecorator
			DIFDuration=init;
			break;
		case 40: // BLBehaviourLibraryPets.DecoratorType.WhilePlayerInRangeDecorator
			DIFWhilePlayerInRange=init;
			break;
		case 45: // BLBehaviourLibraryPets.DecoratorType.WhileTargetNotInRangeDecorator
			DIFWhileTargetNotInRange=init;
			break;
		case 41: // BLBehaviourLibraryPets.DecoratorType.WhilePlayerNotInRangeDecorator
			DIFWhilePlayerNotInRange=init;
			break;
		case 42: // BLBehaviourLibraryPets.DecoratorType.WhileTargetInRangeDecorator
			DIFWhileTargetInRange=init;
			break;
		case 38: // BLBehaviourLibraryPets.DecoratorType.WhileNotCreativeDecorator
			DIFWhileNotCreative=init;
			break;
		case 43: // BLBehaviourLibraryPets.DecoratorType.WhileTargetIsLootDecorator
			DIFWhileTargetIsLoot=init;
			break;
		case 44: // BLBehaviourLibraryPets.DecoratorType.WhileTargetIsMobDecorator
			DIFWhileTargetIsMob=init;
			break;
		case 37: // BLBehaviourLibraryPets.DecoratorType.WhileHealthDecorator
			DIFWhileHealth=init;
			break;
		case 39: // BLBehaviourLibraryPets.DecoratorType.WhileNotHealthDecorator
			DIFWhileNotHealth=init;
			break;
		case 35: // BLBehaviourLibraryPets.DecoratorType.WhileAliveDecorator
			DIFWhileAlive=init;
			break;
		case 36: // BLBehaviourLibraryPets.DecoratorType.WhileHaveRocketsDecorator
			DIFWhileHaveRockets=init;
			break;
		default:
			return false;
		}
		return true;
	}
	/// <summary>
	/// Same id mapping as SetInitForward, for the per-call tick delegates that TickAgent uses in
	/// place of the agent's own Tick.
	/// </summary>
	public override bool SetTickForward(int id, TickForward tick) {
		switch(id) {
		case 22: // BLBehaviourLibraryPets.ActionType.StopAction
			ATFStop=tick;
			break;
		case 20: // BLBehaviourLibraryPets.ActionType.StartAnimationAction
			ATFStartAnimation=tick;
			break;
		case 25: // BLBehaviourLibraryPets.ActionType.WaitAction
			ATFWait=tick;
			break;
		case 26: // BLBehaviourLibraryPets.ActionType.WalkRandomDirAction
			ATFWalkRandomDir=tick;
			break;
		case 19: // BLBehaviourLibraryPets.ActionType.SeekTargetAction
			ATFSeekTarget=tick;
			break;
		case 9: // BLBehaviourLibraryPets.ActionType.EvadeTargetAction
			ATFEvadeTarget=tick;
			break;
		case 18: // BLBehaviourLibraryPets.ActionType.SeekPlayerAction
			ATFSeekPlayer=tick;
			break;
		case 5: // BLBehaviourLibraryPets.ActionType.DieEffectAction
			ATFDieEffect=tick;
			break;
		case 24: // BLBehaviourLibraryPets.ActionType.TeleportToPlayerAction
			ATFTeleportToPlayer=tick;
			break;
		case 16: // BLBehaviourLibraryPets.ActionType.NotifyDeathAction
			ATFNotifyDeath=tick;
			break;
		case 17: // BLBehaviourLibraryPets.ActionType.PetLoseExperienceAction
			ATFPetLoseExperience=tick;
			break;
		case 4: // BLBehaviourLibraryPets.ActionType.DestroyAction
			ATFDestroy=tick;
			break;
		case 1: // BLBehaviourLibraryPets.ActionType.AttackAction
			ATFAttack=tick;
			break;
		case 15: // BLBehaviourLibraryPets.ActionType.LookAtTargetAction
			ATFLookAtTarget=tick;
			break;
		case 2: // BLBehaviourLibraryPets.ActionType.AttackMechRocketAction
			ATFAttackMechRocket=tick;
			break;
		case 10: // BLBehaviourLibraryPets.ActionType.FacePlayerAction
			ATFFacePlayer=tick;
			break;
		case 28: // BLBehaviourLibraryPets.DecoratorType.DurationDecorator
			DTFDuration=tick;
			break;
		case 40: // BLBehaviourLibraryPets.DecoratorType.WhilePlayerInRangeDecorator
			DTFWhilePlayerInRange=tick;
			break;
		case 45: // BLBehaviourLibraryPets.DecoratorType.WhileTargetNotInRangeDecorator
			DTFWhileTargetNotInRange=tick;
			break;
		case 41: // BLBehaviourLibraryPets.DecoratorType.WhilePlayerNotInRangeDecorator
			DTFWhilePlayerNotInRange=tick;
			break;
		case 42: // BLBehaviourLibraryPets.DecoratorType.WhileTargetInRangeDecorator
			DTFWhileTargetInRange=tick;
			break;
		case 38: // BLBehaviourLibraryPets.DecoratorType.WhileNotCreativeDecorator
			DTFWhileNotCreative=tick;
			break;
		case 43: // BLBehaviourLibraryPets.DecoratorType.WhileTargetIsLootDecorator
			DTFWhileTargetIsLoot=tick;
			break;
		case 44: // BLBehaviourLibraryPets.DecoratorType.WhileTargetIsMobDecorator
			DTFWhileTargetIsMob=tick;
			break;
		case 37: // BLBehaviourLibraryPets.DecoratorType.WhileHealthDecorator
			DTFWhileHealth=tick;
			break;
		case 39: // BLBehaviourLibraryPets.DecoratorType.WhileNotHealthDecorator
			DTFWhileNotHealth=tick;
			break;
		case 35: // BLBehaviourLibraryPets.DecoratorType.WhileAliveDecorator
			DTFWhileAlive=tick;
			break;
		case 36: // BLBehaviourLibraryPets.DecoratorType.WhileHaveRocketsDecorator
			DTFWhileHaveRockets=tick;
			break;
		default:
			return false;
		}
		return true;
	}
	/// <summary>
	/// Same id mapping again, for the reset delegates that ResetAgent uses in place of resetting
	/// the agent.
	/// </summary>
	public override bool SetResetForward(int id, ResetForward reset) {
		switch(id) {
		case 22: // BLBehaviourLibraryPets.ActionType.StopAction
			ARFStop=reset;
			break;
		case 20: // BLBehaviourLibraryPets.ActionType.StartAnimationAction
			ARFStartAnimation=reset;
			break;
		case 25: // BLBehaviourLibraryPets.ActionType.WaitAction
			ARFWait=reset;
			break;
		case 26: // BLBehaviourLibraryPets.ActionType.WalkRandomDirAction
			ARFWalkRandomDir=reset;
			break;
		case 19: // BLBehaviourLibraryPets.ActionType.SeekTargetAction
			ARFSeekTarget=reset;
			break;
		case 9: // BLBehaviourLibraryPets.ActionType.EvadeTargetAction
			ARFEvadeTarget=reset;
			break;
		case 18: // BLBehaviourLibraryPets.ActionType.SeekPlayerAction
			ARFSeekPlayer=reset;
			break;
		case 5: // BLBehaviourLibraryPets.ActionType.DieEffectAction
			ARFDieEffect=reset;
			break;
		case 24: // BLBehaviourLibraryPets.ActionType.TeleportToPlayerAction
			ARFTeleportToPlayer=reset;
			break;
		case 16: // BLBehaviourLibraryPets.ActionType.NotifyDeathAction
			ARFNotifyDeath=reset;
			break;
		case 17: // BLBehaviourLibraryPets.ActionType.PetLoseExperienceAction
			ARFPetLoseExperience=reset;
			break;
		case 4: // BLBehaviourLibraryPets.ActionType.DestroyAction
			ARFDestroy=reset;
			break;
		case 1: // BLBehaviourLibraryPets.ActionType.AttackAction
			ARFAttack=reset;
			break;
		case 15: // BLBehaviourLibraryPets.ActionType.LookAtTargetAction
			ARFLookAtTarget=reset;
			break;
		case 2: // BLBehaviourLibraryPets.ActionType.AttackMechRocketAction
			ARFAttackMechRocket=reset;
			break;
		case 10: // BLBehaviourLibraryPets.ActionType.FacePlayerAction
			ARFFacePlayer=reset;
			break;
		case 28: // BLBehaviourLibraryPets.DecoratorType.DurationDecorator
			DRFDuration=reset;
			break;
		case 40: // BLBehaviourLibraryPets.DecoratorType.WhilePlayerInRangeDecorator
			DRFWhilePlayerInRange=reset;
			break;
		case 45: // BLBehaviourLibraryPets.DecoratorType.WhileTargetNotInRangeDecorator
			DRFWhileTargetNotInRange=reset;
			break;
		case 41: // BLBehaviourLibraryPets.DecoratorType.WhilePlayerNotInRangeDecorator
			DRFWhilePlayerNotInRange=reset;
			break;
		case 42: // BLBehaviourLibraryPets.DecoratorType.WhileTargetInRangeDecorator
			DRFWhileTargetInRange=reset;
			break;
		case 38: // BLBehaviourLibraryPets.DecoratorType.WhileNotCreativeDecorator
			DRFWhileNotCreative=reset;
			break;
		case 43: // BLBehaviourLibraryPets.DecoratorType.WhileTargetIsLootDecorator
			DRFWhileTargetIsLoot=reset;
			break;
		case 44: // BLBehaviourLibraryPets.DecoratorType.WhileTargetIsMobDecorator
			DRFWhileTargetIsMob=reset;
			break;
		case 37: // BLBehaviourLibraryPets.DecoratorType.WhileHealthDecorator
			DRFWhileHealth=reset;
			break;
		case 39: // BLBehaviourLibraryPets.DecoratorType.WhileNotHealthDecorator
			DRFWhileNotHealth=reset;
			break;
		case 35: // BLBehaviourLibraryPets.DecoratorType.WhileAliveDecorator
			DRFWhileAlive=reset;
			break;
		case 36: // BLBehaviourLibraryPets.DecoratorType.WhileHaveRocketsDecorator
			DRFWhileHaveRockets=reset;
			break;
		default:
			return false;
		}
		return true;
	}
	/// <summary>
	/// Passes each of the 28 action and decorator ids, with its enum name, to the three-argument
	/// ReflectForwards overload; a null target does nothing. The constructor calls this with the
	/// agent when reflectAgent is true.
	/// </summary>
	public override void ReflectForwards(object target) {
		if(target==null) return;
		ReflectForwards(target, 22, "StopAction");
		ReflectForwards(target, 20, "StartAnimationAction");
		ReflectForwards(target, 25, "WaitAction");
		ReflectForwards(target, 26, "WalkRandomDirAction");
		ReflectForwards(target, 19, "SeekTargetAction");
		ReflectForwards(target, 9, "EvadeTargetAction");
		ReflectForwards(target, 18, "SeekPlayerAction");
		ReflectForwards(target, 5, "DieEffectAction");
		ReflectForwards(target, 24, "TeleportToPlayerAction");
		ReflectForwards(target, 16, "NotifyDeathAction");
		ReflectForwards(target, 17, "PetLoseExperienceAction");
		ReflectForwards(target, 4, "DestroyAction");
		ReflectForwards(target, 1, "AttackAction");
		ReflectForwards(target, 15, "LookAtTargetAction");
		ReflectForwards(target, 2, "AttackMechRocketAction");
		ReflectForwards(target, 10, "FacePlayerAction");
		ReflectForwards(target, 28, "DurationDecorator");
		ReflectForwards(target, 40, "WhilePlayerInRangeDecorator");
		ReflectForwards(target, 45, "WhileTargetNotInRangeDecorator");
		ReflectForwards(target, 41, "WhilePlayerNotInRangeDecorator");
		ReflectForwards(target, 42, "WhileTargetInRangeDecorator");
		ReflectForwards(target, 38, "WhileNotCreativeDecorator");
		ReflectForwards(target, 43, "WhileTargetIsLootDecorator");
		ReflectForwards(target, 44, "WhileTargetIsMobDecorator");
		ReflectForwards(target, 37, "WhileHealthDecorator");
		ReflectForwards(target, 39, "WhileNotHealthDecorator");
		ReflectForwards(target, 35, "WhileAliveDecorator");
		ReflectForwards(target, 36, "WhileHaveRocketsDecorator");
	}



	/// <summary>
	/// Root sequence of two children: the WhileAlive branch Tick1, then subtree ref34 through
	/// Tick34. When a child succeeds it advances idx0 and returns Running, so the next child starts
	/// on the following pass. Example: Tick1 succeeds on pass k, idx0 becomes 1 and Running is
	/// returned. On pass k+1 Tick34 runs, and its Success makes idx0 2, so the node resets and
	/// returns Success.
	/// </summary>
	BehaveResult Tick0(Tree sender){
		rst0=true;
		SetActiveComponent(0);
		BehaveResult result;
		// idx0 selects the child to resume, so a Running child is ticked again on the next pass
		// without re-entering earlier children.
		switch(idx0) {
		case 0:
			result=Tick1(sender);
			break;
		case 1:
			result=Tick34(sender);
			break;
		// An index past the last child resets the node and reports Success.
		default: Reset0(sender); return BehaveResult.Success;
		}
		switch(result) {
		case BehaveResult.Success:
			idx0++;
			// With two children, idx0 reaching 2 means both have succeeded, so the node resets
			// idx0 to 0 and reports Success.
			if(idx0>=2) { Reset0(sender); return BehaveResult.Success; }
			return BehaveResult.Running;
		// Any child failure fails the whole sequence and resets it, so the next pass starts again
		// at the first child.
		case BehaveResult.Failure: Reset0(sender); return BehaveResult.Failure;
		default: return BehaveResult.Running;
		}
	}
	/// <summary>
	/// Resets both children and restarts at the first; the rst0 guard skips all of it when the root
	/// has not been ticked since the last reset.
	/// </summary>
	void Reset0(Tree sender) {
		if(!rst0) return;
		idx0=0;
		Reset1(sender);
		Reset34(sender);
		rst0=false;
	}

	/// <summary>
	/// Decorator node for id 35 (WhileAliveDecorator) around sequence Tick2. On decorator Success,
	/// the child's finished result is passed up. On decorator Failure, the node resets and returns
	/// Success. While the decorator is Running, the node stays Running even when the child
	/// finishes, and it restarts the child by resetting it.
	/// </summary>
	BehaveResult Tick1(Tree sender){
		rst1=true;
		SetActiveComponent(1);
		// Dispatched through the sender, so the sender's delegates or its agent evaluate the
		// decorator; init1 is true on the first call after a reset.
		var result=sender.TickAgent(35, init1, sender, "", 0.0f);
		// Reported to the sender after the dispatch, whatever the result.
		sender.LastTickedDecorator=35;
		switch(result) {
		case BehaveResult.Success: 
			switch(Tick2(sender)) {
			case BehaveResult.Success	: Reset1(sender); return BehaveResult.Success;
			case BehaveResult.Failure	: Reset1(sender); return BehaveResult.Failure;
			// Child still running: init1 is cleared, so the next decorator call is not treated as
			// a first call.
			default: init1=false; return BehaveResult.Running;
			}
		// A failed decorator is reported as Success, so the root sequence moves on to Tick34
		// instead of failing.
		case BehaveResult.Failure: Reset1(sender); return BehaveResult.Success;
		// Decorator still Running: the child is ticked anyway. If the child finishes, only the
		// child is reset through Reset2, so the next pass starts it from its first step while the
		// decorator keeps running.
		default: 
			switch(Tick2(sender)) {
			case BehaveResult.Success	: Reset2(sender); break;
			case BehaveResult.Failure	: Reset2(sender); break;
			}
			init1=false; return BehaveResult.Running;
		}
	}
	/// <summary>
	/// Re-arms init1, resets the decorator through the sender and then the child. Every decorator
	/// reset below keeps this decorator-then-child order.
	/// </summary>
	void Reset1(Tree sender) {
		if(!rst1) return;
		init1=true;
		sender.ResetAgent(35, sender, "", 0.0f);
		Reset2(sender);
		rst1=false;
	}

	/// <summary>
	/// Sequence under WhileAlive: first the WhilePlayerInRange(20) branch Tick3, then the
	/// WhilePlayerNotInRange(20) branch Tick29, with one child finishing per pass.
	/// </summary>
	BehaveResult Tick2(Tree sender){
		rst2=true;
		SetActiveComponent(2);
		BehaveResult result;
		switch(idx2) {
		case 0:
			result=Tick3(sender);
			break;
		case 1:
			result=Tick29(sender);
			break;
		default: Reset2(sender); return BehaveResult.Success;
		}
		switch(result) {
		case BehaveResult.Success:
			idx2++;
			if(idx2>=2) { Reset2(sender); return BehaveResult.Success; }
			return BehaveResult.Running;
		case BehaveResult.Failure: Reset2(sender); return BehaveResult.Failure;
		default: return BehaveResult.Running;
		}
	}
	void Reset2(Tree sender) {
		if(!rst2) return;
		idx2=0;
		Reset3(sender);
		Reset29(sender);
		rst2=false;
	}

	/// <summary>
	/// Decorator 40 (WhilePlayerInRangeDecorator) with float parameter 20 around sequence Tick4;
	/// same Success, Failure and Running handling as Tick1.
	/// </summary>
	BehaveResult Tick3(Tree sender){
		rst3=true;
		SetActiveComponent(3);
		// The 20 reaches the decorator through ActiveFloatParameter; other nodes dispatch the same
		// decorator id with 6 and 30.
		var result=sender.TickAgent(40, init3, sender, "", 20.0f);
		sender.LastTickedDecorator=40;
		switch(result) {
		case BehaveResult.Success: 
			switch(Tick4(sender)) {
			case BehaveResult.Success	: Reset3(sender); return BehaveResult.Success;
			case BehaveResult.Failure	: Reset3(sender); return BehaveResult.Failure;
			default: init3=false; return BehaveResult.Running;
			}
		// Example: the decorator fails on pass k, so the node resets and reports Success. Tick2
		// then moves idx2 to 1 and returns Running, and pass k+1 evaluates the
		// WhilePlayerNotInRange(20) branch.
		case BehaveResult.Failure: Reset3(sender); return BehaveResult.Success;
		default: 
			switch(Tick4(sender)) {
			case BehaveResult.Success	: Reset4(sender); break;
			case BehaveResult.Failure	: Reset4(sender); break;
			}
			init3=false; return BehaveResult.Running;
		}
	}
	/// <summary>
	/// Reset passes the same 20 parameter that Tick3 dispatched with.
	/// </summary>
	void Reset3(Tree sender) {
		if(!rst3) return;
		init3=true;
		sender.ResetAgent(40, sender, "", 20.0f);
		Reset4(sender);
		rst3=false;
	}

	/// <summary>
	/// Sequence: the WhileTargetNotInRange(20) branch Tick5, then the WhileTargetInRange(20) branch
	/// Tick14.
	/// </summary>
	BehaveResult Tick4(Tree sender){
		rst4=true;
		SetActiveComponent(4);
		BehaveResult result;
		switch(idx4) {
		case 0:
			result=Tick5(sender);
			break;
		case 1:
			result=Tick14(sender);
			break;
		default: Reset4(sender); return BehaveResult.Success;
		}
		switch(result) {
		case BehaveResult.Success:
			idx4++;
			if(idx4>=2) { Reset4(sender); return BehaveResult.Success; }
			return BehaveResult.Running;
		case BehaveResult.Failure: Reset4(sender); return BehaveResult.Failure;
		default: return BehaveResult.Running;
		}
	}
	void Reset4(Tree sender) {
		if(!rst4) return;
		idx4=0;
		Reset5(sender);
		Reset14(sender);
		rst4=false;
	}

	/// <summary>
	/// Decorator 45 (WhileTargetNotInRangeDecorator) with parameter 20 around sequence Tick6.
	/// </summary>
	BehaveResult Tick5(Tree sender){
		rst5=true;
		SetActiveComponent(5);
		var result=sender.TickAgent(45, init5, sender, "", 20.0f);
		sender.LastTickedDecorator=45;
		switch(result) {
		case BehaveResult.Success: 
			switch(Tick6(sender)) {
			case BehaveResult.Success	: Reset5(sender); return BehaveResult.Success;
			case BehaveResult.Failure	: Reset5(sender); return BehaveResult.Failure;
			default: init5=false; return BehaveResult.Running;
			}
		case BehaveResult.Failure: Reset5(sender); return BehaveResult.Success;
		default: 
			switch(Tick6(sender)) {
			case BehaveResult.Success	: Reset6(sender); break;
			case BehaveResult.Failure	: Reset6(sender); break;
			}
			init5=false; return BehaveResult.Running;
		}
	}
	void Reset5(Tree sender) {
		if(!rst5) return;
		init5=true;
		sender.ResetAgent(45, sender, "", 20.0f);
		Reset6(sender);
		rst5=false;
	}

	/// <summary>
	/// Sequence: the WhilePlayerInRange(6) branch Tick7, then the WhilePlayerNotInRange(6) branch
	/// Tick12.
	/// </summary>
	BehaveResult Tick6(Tree sender){
		rst6=true;
		SetActiveComponent(6);
		BehaveResult result;
		switch(idx6) {
		case 0:
			result=Tick7(sender);
			break;
		case 1:
			result=Tick12(sender);
			break;
		default: Reset6(sender); return BehaveResult.Success;
		}
		switch(result) {
		case BehaveResult.Success:
			idx6++;
			if(idx6>=2) { Reset6(sender); return BehaveResult.Success; }
			return BehaveResult.Running;
		case BehaveResult.Failure: Reset6(sender); return BehaveResult.Failure;
		default: return BehaveResult.Running;
		}
	}
	void Reset6(Tree sender) {
		if(!rst6) return;
		idx6=0;
		Reset7(sender);
		Reset12(sender);
		rst6=false;
	}

	/// <summary>
	/// Decorator 40 again, now with parameter 6, around the three-action sequence Tick8. It shares
	/// the decorator id with Tick3 and Tick31 but keeps its own init7 and rst7 state.
	/// </summary>
	BehaveResult Tick7(Tree sender){
		rst7=true;
		SetActiveComponent(7);
		var result=sender.TickAgent(40, init7, sender, "", 6.0f);
		sender.LastTickedDecorator=40;
		switch(result) {
		case BehaveResult.Success: 
			switch(Tick8(sender)) {
			case BehaveResult.Success	: Reset7(sender); return BehaveResult.Success;
			case BehaveResult.Failure	: Reset7(sender); return BehaveResult.Failure;
			default: init7=false; return BehaveResult.Running;
			}
		case BehaveResult.Failure: Reset7(sender); return BehaveResult.Success;
		default: 
			switch(Tick8(sender)) {
			case BehaveResult.Success	: Reset8(sender); break;
			case BehaveResult.Failure	: Reset8(sender); break;
			}
			init7=false; return BehaveResult.Running;
		}
	}
	void Reset7(Tree sender) {
		if(!rst7) return;
		init7=true;
		sender.ResetAgent(40, sender, "", 6.0f);
		Reset8(sender);
		rst7=false;
	}

	/// <summary>
	/// Sequence of the actions Stop, StartAnimation with "Idle", and FacePlayer. Unlike the other
	/// sequences, it recurses when a child succeeds, so several actions can finish in one pass.
	/// Example: Stop and StartAnimation succeed and FacePlayer returns Running, leaving idx8 at 2
	/// and returning Running. On the next pass only FacePlayer is ticked, and its Success makes
	/// idx8 3, so the node resets and returns Success.
	/// </summary>
	BehaveResult Tick8(Tree sender){
		rst8=true;
		SetActiveComponent(8);
		BehaveResult result;
		switch(idx8) {
		case 0:
			result=Tick9(sender);
			break;
		case 1:
			result=Tick10(sender);
			break;
		case 2:
			result=Tick11(sender);
			break;
		default: Reset8(sender); return BehaveResult.Success;
		}
		switch(result) {
		case BehaveResult.Success:
			idx8++;
			if(idx8>=3) { Reset8(sender); return BehaveResult.Success; }
			// Recursion is bounded by the three children: idx8 grows on each step, and the >=3
			// check ends the chain first.
			return Tick8(sender);
		case BehaveResult.Failure: Reset8(sender); return BehaveResult.Failure;
		default: return BehaveResult.Running;
		}
	}
	void Reset8(Tree sender) {
		if(!rst8) return;
		idx8=0;
		Reset9(sender);
		Reset10(sender);
		Reset11(sender);
		rst8=false;
	}

	/// <summary>
	/// Action node for id 22 (StopAction), dispatched without parameters.
	/// </summary>
	BehaveResult Tick9(Tree sender){
		rst9=true;
		SetActiveComponent(9);
		var result=sender.TickAgent(22, init9, sender, "", 0.0f);
		sender.LastTickedAction=22;
		// init9 stays false only while the action reports Running, so the action gets init=true
		// again on its first call after it finishes or fails.
		init9=(result==BehaveResult.Running)?false:true;
		switch(result) {
		case BehaveResult.Success: Reset9(sender); return BehaveResult.Success;
		case BehaveResult.Failure: Reset9(sender); return BehaveResult.Failure;
		default: return BehaveResult.Running;
		}
	}
	/// <summary>
	/// Arms init9 and resets the action through the sender; does nothing if Tick9 has not run since
	/// the last reset.
	/// </summary>
	void Reset9(Tree sender) {
		if(!rst9) return;
		init9=true;
		sender.ResetAgent(22, sender, "", 0.0f);
		rst9=false;
	}

	/// <summary>
	/// Action 20 (StartAnimationAction) with the string parameter "Idle", exposed as
	/// ActiveStringParameter during the dispatch.
	/// </summary>
	BehaveResult Tick10(Tree sender){
		rst10=true;
		SetActiveComponent(10);
		var result=sender.TickAgent(20, init10, sender, "Idle", 0.0f);
		sender.LastTickedAction=20;
		init10=(result==BehaveResult.Running)?false:true;
		switch(result) {
		case BehaveResult.Success: Reset10(sender); return BehaveResult.Success;
		case BehaveResult.Failure: Reset10(sender); return BehaveResult.Failure;
		default: return BehaveResult.Running;
		}
	}
	void Reset10(Tree sender) {
		if(!rst10) return;
		init10=true;
		sender.ResetAgent(20, sender, "Idle", 0.0f);
		rst10=false;
	}

	/// <summary>
	/// Action 10 (FacePlayerAction), the last step of Tick8.
	/// </summary>
	BehaveResult Tick11(Tree sender){
		rst11=true;
		SetActiveComponent(11);
		var result=sender.TickAgent(10, init11, sender, "", 0.0f);
		sender.LastTickedAction=10;
		init11=(result==BehaveResult.Running)?false:true;
		switch(result) {
		case BehaveResult.Success: Reset11(sender); return BehaveResult.Success;
		case BehaveResult.Failure: Reset11(sender); return BehaveResult.Failure;
		default: return BehaveResult.Running;
		}
	}
	void Reset11(Tree sender) {
		if(!rst11) return;
		init11=true;
		sender.ResetAgent(10, sender, "", 0.0f);
		rst11=false;
	}

	/// <summary>
	/// Decorator 41 (WhilePlayerNotInRangeDecorator) with parameter 6 around subtree ref13.
	/// </summary>
	BehaveResult Tick12(Tree sender){
		rst12=true;
		SetActiveComponent(12);
		var result=sender.TickAgent(41, init12, sender, "", 6.0f);
		sender.LastTickedDecorator=41;
		switch(result) {
		case BehaveResult.Success: 
			switch(Tick13(sender)) {
			case BehaveResult.Success	: Reset12(sender); return BehaveResult.Success;
			case BehaveResult.Failure	: Reset12(sender); return BehaveResult.Failure;
			default: init12=false; return BehaveResult.Running;
			}
		case BehaveResult.Failure: Reset12(sender); return BehaveResult.Success;
		default: 
			switch(Tick13(sender)) {
			case BehaveResult.Success	: Reset13(sender); break;
			case BehaveResult.Failure	: Reset13(sender); break;
			}
			init12=false; return BehaveResult.Running;
		}
	}
	void Reset12(Tree sender) {
		if(!rst12) return;
		init12=true;
		sender.ResetAgent(41, sender, "", 6.0f);
		Reset13(sender);
		rst12=false;
	}

	/// <summary>
	/// Reference node: ticks subtree ref13 with the sender's current agent and data. It resets the
	/// subtree as soon as it finishes either way, so the next use starts from the beginning.
	/// </summary>
	BehaveResult Tick13(Tree sender){
		rst13=true;
		SetActiveComponent(13);
		// The subtree receives this tree's sender, not itself, as its sender argument.
		var result=ref13.Tick(sender.ActiveAgent, sender, sender.ActiveData);
		switch(result) {
		case BehaveResult.Success: 
			Reset13(sender);
			return BehaveResult.Success;
		case BehaveResult.Failure: 
			Reset13(sender);
			return BehaveResult.Failure;
		default: return BehaveResult.Running;
		}
	}
	/// <summary>
	/// Resets the subtree with the sender's agent and data, only if Tick13 ran since the last
	/// reset.
	/// </summary>
	void Reset13(Tree sender) {
		if(!rst13) return;
		ref13.Reset(sender.ActiveAgent, sender, sender.ActiveData);
		rst13=false;
	}

	/// <summary>
	/// Decorator 42 (WhileTargetInRangeDecorator) with parameter 20 around sequence Tick15; it is
	/// reached only after Tick5 has finished successfully inside Tick4.
	/// </summary>
	BehaveResult Tick14(Tree sender){
		rst14=true;
		SetActiveComponent(14);
		var result=sender.TickAgent(42, init14, sender, "", 20.0f);
		sender.LastTickedDecorator=42;
		switch(result) {
		case BehaveResult.Success: 
			switch(Tick15(sender)) {
			case BehaveResult.Success	: Reset14(sender); return BehaveResult.Success;
			case BehaveResult.Failure	: Reset14(sender); return BehaveResult.Failure;
			default: init14=false; return BehaveResult.Running;
			}
		case BehaveResult.Failure: Reset14(sender); return BehaveResult.Success;
		default: 
			switch(Tick15(sender)) {
			case BehaveResult.Success	: Reset15(sender); break;
			case BehaveResult.Failure	: Reset15(sender); break;
			}
			init14=false; return BehaveResult.Running;
		}
	}
	void Reset14(Tree sender) {
		if(!rst14) return;
		init14=true;
		sender.ResetAgent(42, sender, "", 20.0f);
		Reset15(sender);
		rst14=false;
	}

	/// <summary>
	/// Sequence: the WhileNotCreative branch Tick16, then the loot sequence Tick25.
	/// </summary>
	BehaveResult Tick15(Tree sender){
		rst15=true;
		SetActiveComponent(15);
		BehaveResult result;
		switch(idx15) {
		case 0:
			result=Tick16(sender);
			break;
		case 1:
			result=Tick25(sender);
			break;
		default: Reset15(sender); return BehaveResult.Success;
		}
		switch(result) {
		case BehaveResult.Success:
			idx15++;
			if(idx15>=2) { Reset15(sender); return BehaveResult.Success; }
			return BehaveResult.Running;
		case BehaveResult.Failure: Reset15(sender); return BehaveResult.Failure;
		default: return BehaveResult.Running;
		}
	}
	void Reset15(Tree sender) {
		if(!rst15) return;
		idx15=0;
		Reset16(sender);
		Reset25(sender);
		rst15=false;
	}

	/// <summary>
	/// Decorator 38 (WhileNotCreativeDecorator), without parameters, around sequence Tick17.
	/// </summary>
	BehaveResult Tick16(Tree sender){
		rst16=true;
		SetActiveComponent(16);
		var result=sender.TickAgent(38, init16, sender, "", 0.0f);
		sender.LastTickedDecorator=38;
		switch(result) {
		case BehaveResult.Success: 
			switch(Tick17(sender)) {
			case BehaveResult.Success	: Reset16(sender); return BehaveResult.Success;
			case BehaveResult.Failure	: Reset16(sender); return BehaveResult.Failure;
			default: init16=false; return BehaveResult.Running;
			}
		case BehaveResult.Failure: Reset16(sender); return BehaveResult.Success;
		default: 
			switch(Tick17(sender)) {
			case BehaveResult.Success	: Reset17(sender); break;
			case BehaveResult.Failure	: Reset17(sender); break;
			}
			init16=false; return BehaveResult.Running;
		}
	}
	void Reset16(Tree sender) {
		if(!rst16) return;
		init16=true;
		sender.ResetAgent(38, sender, "", 0.0f);
		Reset17(sender);
		rst16=false;
	}

	/// <summary>
	/// Sequence: the WhileTargetIsLoot branch Tick18, then the WhileTargetIsMob branch Tick20.
	/// </summary>
	BehaveResult Tick17(Tree sender){
		rst17=true;
		SetActiveComponent(17);
		BehaveResult result;
		switch(idx17) {
		case 0:
			result=Tick18(sender);
			break;
		case 1:
			result=Tick20(sender);
			break;
		default: Reset17(sender); return BehaveResult.Success;
		}
		switch(result) {
		case BehaveResult.Success:
			idx17++;
			if(idx17>=2) { Reset17(sender); return BehaveResult.Success; }
			return BehaveResult.Running;
		case BehaveResult.Failure: Reset17(sender); return BehaveResult.Failure;
		default: return BehaveResult.Running;
		}
	}
	void Reset17(Tree sender) {
		if(!rst17) return;
		idx17=0;
		Reset18(sender);
		Reset20(sender);
		rst17=false;
	}

	/// <summary>
	/// Decorator 43 (WhileTargetIsLootDecorator) around subtree ref19; the same decorator id also
	/// guards ref27 in Tick26, with separate state.
	/// </summary>
	BehaveResult Tick18(Tree sender){
		rst18=true;
		SetActiveComponent(18);
		var result=sender.TickAgent(43, init18, sender, "", 0.0f);
		sender.LastTickedDecorator=43;
		switch(result) {
		case BehaveResult.Success: 
			switch(Tick19(sender)) {
			case BehaveResult.Success	: Reset18(sender); return BehaveResult.Success;
			case BehaveResult.Failure	: Reset18(sender); return BehaveResult.Failure;
			default: init18=false; return BehaveResult.Running;
			}
		case BehaveResult.Failure: Reset18(sender); return BehaveResult.Success;
		default: 
			switch(Tick19(sender)) {
			case BehaveResult.Success	: Reset19(sender); break;
			case BehaveResult.Failure	: Reset19(sender); break;
			}
			init18=false; return BehaveResult.Running;
		}
	}
	void Reset18(Tree sender) {
		if(!rst18) return;
		init18=true;
		sender.ResetAgent(43, sender, "", 0.0f);
		Reset19(sender);
		rst18=false;
	}

	/// <summary>
	/// Reference node for ref19, a separate T45 instance from ref27.
	/// </summary>
	BehaveResult Tick19(Tree sender){
		rst19=true;
		SetActiveComponent(19);
		var result=ref19.Tick(sender.ActiveAgent, sender, sender.ActiveData);
		switch(result) {
		case BehaveResult.Success: 
			Reset19(sender);
			return BehaveResult.Success;
		case BehaveResult.Failure: 
			Reset19(sender);
			return BehaveResult.Failure;
		default: return BehaveResult.Running;
		}
	}
	void Reset19(Tree sender) {
		if(!rst19) return;
		ref19.Reset(sender.ActiveAgent, sender, sender.ActiveData);
		rst19=false;
	}

	/// <summary>
	/// Decorator 44 (WhileTargetIsMobDecorator) around sequence Tick21.
	/// </summary>
	BehaveResult Tick20(Tree sender){
		rst20=true;
		SetActiveComponent(20);
		var result=sender.TickAgent(44, init20, sender, "", 0.0f);
		sender.LastTickedDecorator=44;
		switch(result) {
		case BehaveResult.Success: 
			switch(Tick21(sender)) {
			case BehaveResult.Success	: Reset20(sender); return BehaveResult.Success;
			case BehaveResult.Failure	: Reset20(sender); return BehaveResult.Failure;
			default: init20=false; return BehaveResult.Running;
			}
		case BehaveResult.Failure: Reset20(sender); return BehaveResult.Success;
		default: 
			switch(Tick21(sender)) {
			case BehaveResult.Success	: Reset21(sender); break;
			case BehaveResult.Failure	: Reset21(sender); break;
			}
			init20=false; return BehaveResult.Running;
		}
	}
	void Reset20(Tree sender) {
		if(!rst20) return;
		init20=true;
		sender.ResetAgent(44, sender, "", 0.0f);
		Reset21(sender);
		rst20=false;
	}

	/// <summary>
	/// Sequence: the WhileHealth(0.1) branch Tick22, then the WhileNotHealth(0.1) branch Tick23.
	/// </summary>
	BehaveResult Tick21(Tree sender){
		rst21=true;
		SetActiveComponent(21);
		BehaveResult result;
		switch(idx21) {
		case 0:
			result=Tick22(sender);
			break;
		case 1:
			result=Tick23(sender);
			break;
		default: Reset21(sender); return BehaveResult.Success;
		}
		switch(result) {
		case BehaveResult.Success:
			idx21++;
			if(idx21>=2) { Reset21(sender); return BehaveResult.Success; }
			return BehaveResult.Running;
		case BehaveResult.Failure: Reset21(sender); return BehaveResult.Failure;
		default: return BehaveResult.Running;
		}
	}
	void Reset21(Tree sender) {
		if(!rst21) return;
		idx21=0;
		Reset22(sender);
		Reset23(sender);
		rst21=false;
	}

	/// <summary>
	/// Decorator 37 (WhileHealthDecorator) with parameter 0.1 around sequence Tick35. Component id
	/// 35 here is a sequence node, unrelated to the decorator id 35 used in Tick1.
	/// </summary>
	BehaveResult Tick22(Tree sender){
		rst22=true;
		SetActiveComponent(22);
		var result=sender.TickAgent(37, init22, sender, "", 0.1f);
		sender.LastTickedDecorator=37;
		switch(result) {
		case BehaveResult.Success: 
			switch(Tick35(sender)) {
			case BehaveResult.Success	: Reset22(sender); return BehaveResult.Success;
			case BehaveResult.Failure	: Reset22(sender); return BehaveResult.Failure;
			default: init22=false; return BehaveResult.Running;
			}
		case BehaveResult.Failure: Reset22(sender); return BehaveResult.Success;
		default: 
			switch(Tick35(sender)) {
			case BehaveResult.Success	: Reset35(sender); break;
			case BehaveResult.Failure	: Reset35(sender); break;
			}
			init22=false; return BehaveResult.Running;
		}
	}
	void Reset22(Tree sender) {
		if(!rst22) return;
		init22=true;
		sender.ResetAgent(37, sender, "", 0.1f);
		Reset35(sender);
		rst22=false;
	}

	/// <summary>
	/// Decorator 39 (WhileNotHealthDecorator) with parameter 0.1 around subtree ref24.
	/// </summary>
	BehaveResult Tick23(Tree sender){
		rst23=true;
		SetActiveComponent(23);
		var result=sender.TickAgent(39, init23, sender, "", 0.1f);
		sender.LastTickedDecorator=39;
		switch(result) {
		case BehaveResult.Success: 
			switch(Tick24(sender)) {
			case BehaveResult.Success	: Reset23(sender); return BehaveResult.Success;
			case BehaveResult.Failure	: Reset23(sender); return BehaveResult.Failure;
			default: init23=false; return BehaveResult.Running;
			}
		case BehaveResult.Failure: Reset23(sender); return BehaveResult.Success;
		default: 
			switch(Tick24(sender)) {
			case BehaveResult.Success	: Reset24(sender); break;
			case BehaveResult.Failure	: Reset24(sender); break;
			}
			init23=false; return BehaveResult.Running;
		}
	}
	void Reset23(Tree sender) {
		if(!rst23) return;
		init23=true;
		sender.ResetAgent(39, sender, "", 0.1f);
		Reset24(sender);
		rst23=false;
	}

	/// <summary>
	/// Reference node for ref24, a T47 instance.
	/// </summary>
	BehaveResult Tick24(Tree sender){
		rst24=true;
		SetActiveComponent(24);
		var result=ref24.Tick(sender.ActiveAgent, sender, sender.ActiveData);
		switch(result) {
		case BehaveResult.Success: 
			Reset24(sender);
			return BehaveResult.Success;
		case BehaveResult.Failure: 
			Reset24(sender);
			return BehaveResult.Failure;
		default: return BehaveResult.Running;
		}
	}
	void Reset24(Tree sender) {
		if(!rst24) return;
		ref24.Reset(sender.ActiveAgent, sender, sender.ActiveData);
		rst24=false;
	}

	/// <summary>
	/// Sequence: the WhileTargetIsLoot branch Tick26, then subtree ref28 through Tick28.
	/// </summary>
	BehaveResult Tick25(Tree sender){
		rst25=true;
		SetActiveComponent(25);
		BehaveResult result;
		switch(idx25) {
		case 0:
			result=Tick26(sender);
			break;
		case 1:
			result=Tick28(sender);
			break;
		default: Reset25(sender); return BehaveResult.Success;
		}
		switch(result) {
		case BehaveResult.Success:
			idx25++;
			if(idx25>=2) { Reset25(sender); return BehaveResult.Success; }
			return BehaveResult.Running;
		case BehaveResult.Failure: Reset25(sender); return BehaveResult.Failure;
		default: return BehaveResult.Running;
		}
	}
	void Reset25(Tree sender) {
		if(!rst25) return;
		idx25=0;
		Reset26(sender);
		Reset28(sender);
		rst25=false;
	}

	/// <summary>
	/// Decorator 43 again, with its own init26 state, guarding ref27.
	/// </summary>
	BehaveResult Tick26(Tree sender){
		rst26=true;
		SetActiveComponent(26);
		var result=sender.TickAgent(43, init26, sender, "", 0.0f);
		sender.LastTickedDecorator=43;
		switch(result) {
		case BehaveResult.Success: 
			switch(Tick27(sender)) {
			case BehaveResult.Success	: Reset26(sender); return BehaveResult.Success;
			case BehaveResult.Failure	: Reset26(sender); return BehaveResult.Failure;
			default: init26=false; return BehaveResult.Running;
			}
		case BehaveResult.Failure: Reset26(sender); return BehaveResult.Success;
		default: 
			switch(Tick27(sender)) {
			case BehaveResult.Success	: Reset27(sender); break;
			case BehaveResult.Failure	: Reset27(sender); break;
			}
			init26=false; return BehaveResult.Running;
		}
	}
	void Reset26(Tree sender) {
		if(!rst26) return;
		init26=true;
		sender.ResetAgent(43, sender, "", 0.0f);
		Reset27(sender);
		rst26=false;
	}

	/// <summary>
	/// Reference node for ref27.
	/// </summary>
	BehaveResult Tick27(Tree sender){
		rst27=true;
		SetActiveComponent(27);
		var result=ref27.Tick(sender.ActiveAgent, sender, sender.ActiveData);
		switch(result) {
		case BehaveResult.Success: 
			Reset27(sender);
			return BehaveResult.Success;
		case BehaveResult.Failure: 
			Reset27(sender);
			return BehaveResult.Failure;
		default: return BehaveResult.Running;
		}
	}
	void Reset27(Tree sender) {
		if(!rst27) return;
		ref27.Reset(sender.ActiveAgent, sender, sender.ActiveData);
		rst27=false;
	}

	/// <summary>
	/// Reference node for ref28, a T52 instance separate from ref13.
	/// </summary>
	BehaveResult Tick28(Tree sender){
		rst28=true;
		SetActiveComponent(28);
		var result=ref28.Tick(sender.ActiveAgent, sender, sender.ActiveData);
		switch(result) {
		case BehaveResult.Success: 
			Reset28(sender);
			return BehaveResult.Success;
		case BehaveResult.Failure: 
			Reset28(sender);
			return BehaveResult.Failure;
		default: return BehaveResult.Running;
		}
	}
	void Reset28(Tree sender) {
		if(!rst28) return;
		ref28.Reset(sender.ActiveAgent, sender, sender.ActiveData);
		rst28=false;
	}

	/// <summary>
	/// Decorator 41 (WhilePlayerNotInRangeDecorator) with parameter 20, the second child of Tick2,
	/// around sequence Tick30.
	/// </summary>
	BehaveResult Tick29(Tree sender){
		rst29=true;
		SetActiveComponent(29);
		var result=sender.TickAgent(41, init29, sender, "", 20.0f);
		sender.LastTickedDecorator=41;
		switch(result) {
		case BehaveResult.Success: 
			switch(Tick30(sender)) {
			case BehaveResult.Success	: Reset29(sender); return BehaveResult.Success;
			case BehaveResult.Failure	: Reset29(sender); return BehaveResult.Failure;
			default: init29=false; return BehaveResult.Running;
			}
		case BehaveResult.Failure: Reset29(sender); return BehaveResult.Success;
		default: 
			switch(Tick30(sender)) {
			case BehaveResult.Success	: Reset30(sender); break;
			case BehaveResult.Failure	: Reset30(sender); break;
			}
			init29=false; return BehaveResult.Running;
		}
	}
	void Reset29(Tree sender) {
		if(!rst29) return;
		init29=true;
		sender.ResetAgent(41, sender, "", 20.0f);
		Reset30(sender);
		rst29=false;
	}

	/// <summary>
	/// Sequence: the WhilePlayerInRange(30) branch Tick31, then subtree ref33.
	/// </summary>
	BehaveResult Tick30(Tree sender){
		rst30=true;
		SetActiveComponent(30);
		BehaveResult result;
		switch(idx30) {
		case 0:
			result=Tick31(sender);
			break;
		case 1:
			result=Tick33(sender);
			break;
		default: Reset30(sender); return BehaveResult.Success;
		}
		switch(result) {
		case BehaveResult.Success:
			idx30++;
			if(idx30>=2) { Reset30(sender); return BehaveResult.Success; }
			return BehaveResult.Running;
		case BehaveResult.Failure: Reset30(sender); return BehaveResult.Failure;
		default: return BehaveResult.Running;
		}
	}
	void Reset30(Tree sender) {
		if(!rst30) return;
		idx30=0;
		Reset31(sender);
		Reset33(sender);
		rst30=false;
	}

	/// <summary>
	/// Decorator 40 with parameter 30 around subtree ref32.
	/// </summary>
	BehaveResult Tick31(Tree sender){
		rst31=true;
		SetActiveComponent(31);
		var result=sender.TickAgent(40, init31, sender, "", 30.0f);
		sender.LastTickedDecorator=40;
		switch(result) {
		case BehaveResult.Success: 
			switch(Tick32(sender)) {
			case BehaveResult.Success	: Reset31(sender); return BehaveResult.Success;
			case BehaveResult.Failure	: Reset31(sender); return BehaveResult.Failure;
			default: init31=false; return BehaveResult.Running;
			}
		case BehaveResult.Failure: Reset31(sender); return BehaveResult.Success;
		default: 
			switch(Tick32(sender)) {
			case BehaveResult.Success	: Reset32(sender); break;
			case BehaveResult.Failure	: Reset32(sender); break;
			}
			init31=false; return BehaveResult.Running;
		}
	}
	void Reset31(Tree sender) {
		if(!rst31) return;
		init31=true;
		sender.ResetAgent(40, sender, "", 30.0f);
		Reset32(sender);
		rst31=false;
	}

	/// <summary>
	/// Reference node for ref32, a T48 instance.
	/// </summary>
	BehaveResult Tick32(Tree sender){
		rst32=true;
		SetActiveComponent(32);
		var result=ref32.Tick(sender.ActiveAgent, sender, sender.ActiveData);
		switch(result) {
		case BehaveResult.Success: 
			Reset32(sender);
			return BehaveResult.Success;
		case BehaveResult.Failure: 
			Reset32(sender);
			return BehaveResult.Failure;
		default: return BehaveResult.Running;
		}
	}
	void Reset32(Tree sender) {
		if(!rst32) return;
		ref32.Reset(sender.ActiveAgent, sender, sender.ActiveData);
		rst32=false;
	}

	/// <summary>
	/// Reference node for ref33, a T51 instance, ticked after Tick31 has reported Success.
	/// </summary>
	BehaveResult Tick33(Tree sender){
		rst33=true;
		SetActiveComponent(33);
		var result=ref33.Tick(sender.ActiveAgent, sender, sender.ActiveData);
		switch(result) {
		case BehaveResult.Success: 
			Reset33(sender);
			return BehaveResult.Success;
		case BehaveResult.Failure: 
			Reset33(sender);
			return BehaveResult.Failure;
		default: return BehaveResult.Running;
		}
	}
	void Reset33(Tree sender) {
		if(!rst33) return;
		ref33.Reset(sender.ActiveAgent, sender, sender.ActiveData);
		rst33=false;
	}

	/// <summary>
	/// Reference node for ref34, a T46 instance and the second child of the root. It runs on the
	/// pass after the WhileAlive branch reports Success, which includes the case where WhileAlive
	/// itself failed.
	/// </summary>
	BehaveResult Tick34(Tree sender){
		rst34=true;
		SetActiveComponent(34);
		var result=ref34.Tick(sender.ActiveAgent, sender, sender.ActiveData);
		switch(result) {
		case BehaveResult.Success: 
			Reset34(sender);
			return BehaveResult.Success;
		case BehaveResult.Failure: 
			Reset34(sender);
			return BehaveResult.Failure;
		default: return BehaveResult.Running;
		}
	}
	void Reset34(Tree sender) {
		if(!rst34) return;
		ref34.Reset(sender.ActiveAgent, sender, sender.ActiveData);
		rst34=false;
	}

	/// <summary>
	/// Sequence whose children run in the order Tick37, then Tick36: first the
	/// WhileTargetNotInRange(10) branch, then the WhileTargetInRange(10) branch.
	/// </summary>
	BehaveResult Tick35(Tree sender){
		rst35=true;
		SetActiveComponent(35);
		BehaveResult result;
		switch(idx35) {
		case 0:
			result=Tick37(sender);
			break;
		case 1:
			result=Tick36(sender);
			break;
		default: Reset35(sender); return BehaveResult.Success;
		}
		switch(result) {
		case BehaveResult.Success:
			idx35++;
			if(idx35>=2) { Reset35(sender); return BehaveResult.Success; }
			return BehaveResult.Running;
		case BehaveResult.Failure: Reset35(sender); return BehaveResult.Failure;
		default: return BehaveResult.Running;
		}
	}
	void Reset35(Tree sender) {
		if(!rst35) return;
		// Resets in the same order the children run, Tick37's branch first.
		idx35=0;
		Reset37(sender);
		Reset36(sender);
		rst35=false;
	}

	/// <summary>
	/// Decorator 42 (WhileTargetInRangeDecorator) with parameter 10 around subtree ref38.
	/// </summary>
	BehaveResult Tick36(Tree sender){
		rst36=true;
		SetActiveComponent(36);
		var result=sender.TickAgent(42, init36, sender, "", 10.0f);
		sender.LastTickedDecorator=42;
		switch(result) {
		case BehaveResult.Success: 
			switch(Tick38(sender)) {
			case BehaveResult.Success	: Reset36(sender); return BehaveResult.Success;
			case BehaveResult.Failure	: Reset36(sender); return BehaveResult.Failure;
			default: init36=false; return BehaveResult.Running;
			}
		case BehaveResult.Failure: Reset36(sender); return BehaveResult.Success;
		default: 
			switch(Tick38(sender)) {
			case BehaveResult.Success	: Reset38(sender); break;
			case BehaveResult.Failure	: Reset38(sender); break;
			}
			init36=false; return BehaveResult.Running;
		}
	}
	void Reset36(Tree sender) {
		if(!rst36) return;
		init36=true;
		sender.ResetAgent(42, sender, "", 10.0f);
		Reset38(sender);
		rst36=false;
	}

	/// <summary>
	/// Decorator 45 (WhileTargetNotInRangeDecorator) with parameter 10 around sequence Tick40.
	/// </summary>
	BehaveResult Tick37(Tree sender){
		rst37=true;
		SetActiveComponent(37);
		var result=sender.TickAgent(45, init37, sender, "", 10.0f);
		sender.LastTickedDecorator=45;
		switch(result) {
		case BehaveResult.Success: 
			switch(Tick40(sender)) {
			case BehaveResult.Success	: Reset37(sender); return BehaveResult.Success;
			case BehaveResult.Failure	: Reset37(sender); return BehaveResult.Failure;
			default: init37=false; return BehaveResult.Running;
			}
		case BehaveResult.Failure: Reset37(sender); return BehaveResult.Success;
		default: 
			switch(Tick40(sender)) {
			case BehaveResult.Success	: Reset40(sender); break;
			case BehaveResult.Failure	: Reset40(sender); break;
			}
			init37=false; return BehaveResult.Running;
		}
	}
	void Reset37(Tree sender) {
		if(!rst37) return;
		init37=true;
		sender.ResetAgent(45, sender, "", 10.0f);
		Reset40(sender);
		rst37=false;
	}

	/// <summary>
	/// Reference node for ref38, a T43 instance.
	/// </summary>
	BehaveResult Tick38(Tree sender){
		rst38=true;
		SetActiveComponent(38);
		var result=ref38.Tick(sender.ActiveAgent, sender, sender.ActiveData);
		switch(result) {
		case BehaveResult.Success: 
			Reset38(sender);
			return BehaveResult.Success;
		case BehaveResult.Failure: 
			Reset38(sender);
			return BehaveResult.Failure;
		default: return BehaveResult.Running;
		}
	}
	void Reset38(Tree sender) {
		if(!rst38) return;
		ref38.Reset(sender.ActiveAgent, sender, sender.ActiveData);
		rst38=false;
	}

	/// <summary>
	/// Reference node for ref39, a T50 instance, ticked only from Tick41.
	/// </summary>
	BehaveResult Tick39(Tree sender){
		rst39=true;
		SetActiveComponent(39);
		var result=ref39.Tick(sender.ActiveAgent, sender, sender.ActiveData);
		switch(result) {
		case BehaveResult.Success: 
			Reset39(sender);
			return BehaveResult.Success;
		case BehaveResult.Failure: 
			Reset39(sender);
			return BehaveResult.Failure;
		default: return BehaveResult.Running;
		}
	}
	void Reset39(Tree sender) {
		if(!rst39) return;
		ref39.Reset(sender.ActiveAgent, sender, sender.ActiveData);
		rst39=false;
	}

	/// <summary>
	/// Sequence: the WhileHaveRockets branch Tick41, then subtree ref42. A failed WhileHaveRockets
	/// reports Success, so ref42 still runs next. Only a Failure from ref39 while the decorator
	/// holds fails this sequence before ref42.
	/// </summary>
	BehaveResult Tick40(Tree sender){
		rst40=true;
		SetActiveComponent(40);
		BehaveResult result;
		switch(idx40) {
		case 0:
			result=Tick41(sender);
			break;
		case 1:
			result=Tick42(sender);
			break;
		default: Reset40(sender); return BehaveResult.Success;
		}
		switch(result) {
		case BehaveResult.Success:
			idx40++;
			if(idx40>=2) { Reset40(sender); return BehaveResult.Success; }
			return BehaveResult.Running;
		case BehaveResult.Failure: Reset40(sender); return BehaveResult.Failure;
		default: return BehaveResult.Running;
		}
	}
	void Reset40(Tree sender) {
		if(!rst40) return;
		idx40=0;
		Reset41(sender);
		Reset42(sender);
		rst40=false;
	}

	/// <summary>
	/// Decorator 36 (WhileHaveRocketsDecorator) around subtree ref39.
	/// </summary>
	BehaveResult Tick41(Tree sender){
		rst41=true;
		SetActiveComponent(41);
		// init41 stays false while the decorator or ref39 keeps the node Running.
		var result=sender.TickAgent(36, init41, sender, "", 0.0f);
		sender.LastTickedDecorator=36;
		switch(result) {
		case BehaveResult.Success: 
			switch(Tick39(sender)) {
			case BehaveResult.Success	: Reset41(sender); return BehaveResult.Success;
			case BehaveResult.Failure	: Reset41(sender); return BehaveResult.Failure;
			default: init41=false; return BehaveResult.Running;
			}
		case BehaveResult.Failure: Reset41(sender); return BehaveResult.Success;
		default: 
			switch(Tick39(sender)) {
			case BehaveResult.Success	: Reset39(sender); break;
			case BehaveResult.Failure	: Reset39(sender); break;
			}
			init41=false; return BehaveResult.Running;
		}
	}
	/// <summary>
	/// Re-arms init41, resets decorator 36 through the sender and then subtree ref39.
	/// </summary>
	void Reset41(Tree sender) {
		if(!rst41) return;
		init41=true;
		sender.ResetAgent(36, sender, "", 0.0f);
		Reset39(sender);
		rst41=false;
	}

	/// <summary>
	/// Reference node for ref42, a T44 instance.
	/// </summary>
	BehaveResult Tick42(Tree sender){
		rst42=true;
		SetActiveComponent(42);
		var result=ref42.Tick(sender.ActiveAgent, sender, sender.ActiveData);
		switch(result) {
		case BehaveResult.Success: 
			Reset42(sender);
			return BehaveResult.Success;
		case BehaveResult.Failure: 
			Reset42(sender);
			return BehaveResult.Failure;
		default: return BehaveResult.Running;
		}
	}
	/// <summary>
	/// Like the other resets, it is skipped when rst42 shows the node has not been ticked since its
	/// last reset.
	/// </summary>
	void Reset42(Tree sender) {
		if(!rst42) return;
		ref42.Reset(sender.ActiveAgent, sender, sender.ActiveData);
		rst42=false;
	}
}
