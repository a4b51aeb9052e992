/*
 * Runs one fixed behaviour tree for an agent, named "CAT/CatBehaviour". Tick enters Tick0, and
 * each numbered TickN/ResetN pair implements one node: a sequence, a decorator, an action, or a
 * call into a separate referenced tree. Decorators and actions are not evaluated here. They are
 * dispatched by integer ID through sender.TickAgent and sender.ResetAgent, which call handler
 * delegates registered through the Set...Forward methods or found by ReflectForwards, and fall
 * back to the agent's own Tick and Reset. Per-node progress lives in idx, init and rst fields, so
 * a node that returned Running resumes where it stopped on the next Tick. A reset requested while
 * a tick is in progress is held and applied once Tick0 returns.
 */
using Behave.Runtime;
/// <summary>
/// The node index passed to SetActiveComponent matches the suffix of each TickN method. The IDs
/// passed to TickAgent and ResetAgent are a separate numbering, shared with the handler tables and
/// ReflectForwards.
/// </summary>
public class BTBehaviourLibraryPetsT10:Behave.Runtime.Tree
{private float activeFloatParameter;
/// <summary>
/// activeAgent and activeData hold the arguments of the current Tick or Reset only while it runs.
/// Both are set to null afterwards, so ActiveAgent and ActiveData read null between calls.
/// </summary>
private Behave.Runtime.IAgent activeAgent;
private System.Object activeData;
private Behave.Runtime.Tree activeReferenceTree;
/// <summary>
/// Stamped with Behave.Runtime.Resources.Time at the start of every Tick.
/// </summary>
private float lastTickTime;
private int lastTicked;
/// <summary>
/// tickActive is true only between entry to and exit from Tick. While it is set, Reset only raises
/// resetRequest, and Tick services that request after Tick0 has returned.
/// </summary>
private bool tickActive;
private bool resetRequest;
private bool init;
/// <summary>
/// Each action ID has three handler slots. The ...IF delegate is called by TickAgent only when init
/// is true, the ...TF delegate is called on every tick, and the ...RF delegate is called by
/// ResetAgent. A null slot sends that call to sender.ActiveAgent instead.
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
private Behave.Runtime.TickForward AIFWalkRandomDir;
private Behave.Runtime.TickForward ATFWalkRandomDir;
private Behave.Runtime.ResetForward ARFWalkRandomDir;
private Behave.Runtime.TickForward AIFSeekTarget;
private Behave.Runtime.TickForward ATFSeekTarget;
private Behave.Runtime.ResetForward ARFSeekTarget;
private Behave.Runtime.TickForward AIFEvadeTarget;
private Behave.Runtime.TickForward ATFEvadeTarget;
private Behave.Runtime.ResetForward ARFEvadeTarget;
private Behave.Runtime.TickForward AIFSeekPlayer;
private Behave.Runtime.TickForward ATFSeekPlayer;
private Behave.Runtime.ResetForward ARFSeekPlayer;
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
private Behave.Runtime.TickForward AIFFacePlayer;
private Behave.Runtime.TickForward ATFFacePlayer;
private Behave.Runtime.ResetForward ARFFacePlayer;
/// <summary>
/// Decorator slots follow the same three-part scheme as the action slots above, keyed by the
/// decorator IDs 28 to 45 used in TickAgent.
/// </summary>
private Behave.Runtime.TickForward DIFDuration;
private Behave.Runtime.TickForward DTFDuration;
private Behave.Runtime.ResetForward DRFDuration;
private Behave.Runtime.TickForward DIFWhilePlayerInRange;
private Behave.Runtime.TickForward DTFWhilePlayerInRange;
private Behave.Runtime.ResetForward DRFWhilePlayerInRange;
private Behave.Runtime.TickForward DIFWhileTargetNotInRange;
private Behave.Runtime.TickForward DTFWhileTargetNotInRange;
private Behave.Runtime.ResetForward DRFWhileTargetNotInRange;
private Behave.Runtime.TickForward DIFWhilePlayerNotInRange;
private Behave.Runtime.TickForward DTFWhilePlayerNotInRange;
private Behave.Runtime.ResetForward DRFWhilePlayerNotInRange;
private Behave.Runtime.TickForward DIFWhileTargetInRange;
private Behave.Runtime.TickForward DTFWhileTargetInRange;
private Behave.Runtime.ResetForward DRFWhileTargetInRange;
private Behave.Runtime.TickForward DIFWhileNotCreative;
private Behave.Runtime.TickForward DTFWhileNotCreative;
private Behave.Runtime.ResetForward DRFWhileNotCreative;
private Behave.Runtime.TickForward DIFWhileTargetIsLoot;
private Behave.Runtime.TickForward DTFWhileTargetIsLoot;
private Behave.Runtime.ResetForward DRFWhileTargetIsLoot;
private Behave.Runtime.TickForward DIFWhileAlive;
private Behave.Runtime.TickForward DTFWhileAlive;
private Behave.Runtime.ResetForward DRFWhileAlive;
/// <summary>
/// idxN is the index of the child that sequence node N is currently running. rstN is set whenever
/// node N is ticked and cleared by ResetN. Resetting a node that has not run since its last reset
/// therefore does nothing, and handlers are not reset twice.
/// </summary>
private int idx0;
private bool rst0;
private int idx1;
private bool rst1;
private bool rst2;
private int idx3;
private bool rst3;
private bool rst4;
private int idx5;
private bool rst5;
private bool rst6;
private int idx7;
private bool rst7;
private bool rst8;
private bool rst9;
private bool rst10;
private bool rst11;
private bool rst12;
private bool rst13;
private int idx14;
private bool rst14;
private bool rst15;
private int idx16;
private bool rst16;
private bool rst17;
private bool rst18;
private bool rst19;
private int idx20;
private bool rst20;
private bool rst21;
private bool rst22;
private bool rst23;
private bool rst24;
private int idx25;
private bool rst25;
private bool rst26;
private bool rst27;
private bool rst28;
private bool rst29;
private bool rst30;
/// <summary>
/// Every node's init flag starts true, so each action or decorator sees init on its first tick.
/// Each reference node gets its own tree instance, so nodes 12 and 23 (both
/// BTBehaviourLibraryPetsT16) and nodes 18 and 22 (both BTBehaviourLibraryPetsT11) keep separate
/// running state.
/// </summary>
internal BTBehaviourLibraryPetsT10(Behave.Runtime.IAgent agent, bool reflectAgent)
{activeComponent = -1;
activeID = -1;
activeStringParameter = string.Empty;
activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
init2=true;
init4=true;
init6=true;
init8=true;
init9=true;
init10=true;
init11=true;
ref12=new BTBehaviourLibraryPetsT16();
init13=true;
init15=true;
init17=true;
ref18=new BTBehaviourLibraryPetsT11();
ref19=new BTBehaviourLibraryPetsT13();
init21=true;
ref22=new BTBehaviourLibraryPetsT11();
ref23=new BTBehaviourLibraryPetsT16();
init24=true;
init26=true;
ref27=new BTBehaviourLibraryPetsT14();
ref28=new BTBehaviourLibraryPetsT15();
ref29=new BTBehaviourLibraryPetsT12();
init30=true;
// Order here: the runtime first, then the base tree with the agent, then the optional handler
// lookup on the same agent object.
Behave.Runtime.Core.Init();
base.Init(agent);
// With reflectAgent false, no handlers are bound until the Set...Forward methods are called. Until
// then every ID falls back to the agent's Tick and Reset.
if(reflectAgent)
{
ReflectForwards(agent);
}
}
/// <summary>
/// activeComponent is the node index most recently entered by a TickN method and stays set after
/// Tick returns. activeID is the action or decorator ID during a TickAgent or ResetAgent call and
/// -1 otherwise.
/// </summary>
private int activeComponent;
private int activeID;
private string activeStringParameter;
private BLBehaviourLibraryPets.ContextType activeContext;
private BLBehaviourLibraryPets.ActionType lastTickedAction;
private BLBehaviourLibraryPets.DecoratorType lastTickedDecorator;
/// <summary>
/// initN stays true until node N's action or decorator has returned Running once. It is passed as
/// TickAgent's init argument, so the init handler fires on the first tick of each run. ResetN sets
/// it back to true.
/// </summary>
private bool init2;
private bool init4;
private bool init6;
private bool init8;
private bool init9;
private bool init10;
private bool init11;
/// <summary>
/// Subtrees ticked by nodes 12, 18, 19, 22, 23, 27, 28 and 29. On each call they receive the
/// sender, the sender's agent and the sender's data.
/// </summary>
protected Behave.Runtime.Tree ref12;
private bool init13;
private bool init15;
private bool init17;
protected Behave.Runtime.Tree ref18;
protected Behave.Runtime.Tree ref19;
private bool init21;
protected Behave.Runtime.Tree ref22;
protected Behave.Runtime.Tree ref23;
private bool init24;
private bool init26;
protected Behave.Runtime.Tree ref27;
protected Behave.Runtime.Tree ref28;
protected Behave.Runtime.Tree ref29;
private bool init30;
/// <summary>
/// Shorthand constructor that always looks up handlers on the agent.
/// </summary>
internal BTBehaviourLibraryPetsT10(Behave.Runtime.IAgent agent):this(agent, true)
{}
/// <summary>
/// Exposes the enum type of the action IDs, the same enum that LastTickedAction casts incoming
/// values to.
/// </summary>
public override System.Type LibraryActions
{get
{return typeof(BLBehaviourLibraryPets.ActionType);
}
}
/// <summary>
/// Write-only: the value is cast to the library's context enum and kept. Reset sets it back to
/// Unknown.
/// </summary>
public override int ActiveContext
{set
{activeContext = (BLBehaviourLibraryPets.ContextType)value;
}
}
public override float Frequency
{get
{return 3f;
}
}
/// <summary>
/// Returns the string argument stored by TickAgent or ResetAgent, for example "idle" while node 9
/// runs action 20. TickAgent empties it before returning.
/// </summary>
public override string ActiveStringParameter
{get
{return activeStringParameter;
}
}
/// <summary>
/// Returns the float argument of the current agent call. For example, it is 15 when node 2 checks
/// decorator 40 and 3 when node 6 checks the same decorator. TickAgent sets it back to 0 before
/// returning.
/// </summary>
public override float ActiveFloatParameter
{get
{return activeFloatParameter;
}
}
public override Behave.Runtime.IAgent ActiveAgent
{get
{return activeAgent;
}
}
public override System.Object ActiveData
{get
{return activeData;
}
}
/// <summary>
/// Write-only: stores the ID both as the library enum and as a plain int in lastTicked.
/// LastTickedDecorator also writes lastTicked, so that field holds whichever of the two was set
/// last.
/// </summary>
public override int LastTickedAction
{set
{lastTickedAction = (BLBehaviourLibraryPets.ActionType)value;
lastTicked = (int)lastTickedAction;
}
}
public override int LastTickedDecorator
{set
{lastTickedDecorator = (BLBehaviourLibraryPets.DecoratorType)value;
// Reached from every decorator node on each tick, whatever the decorator returned.
lastTicked = (int)lastTickedDecorator;
}
}
/// <summary>
/// Tree name, also returned by ToString.
/// </summary>
public override string Name
{get
{return "CAT/CatBehaviour";
}
}
public override string ToString()
{return Name;
}
/// <summary>
/// Index of the node most recently entered, for example 9 while node 9 ticks action 20. It is left
/// in place after Tick returns.
/// </summary>
public override int ActiveComponent
{get
{return activeComponent;
}
}
/// <summary>
/// Subtree of the last reference node that SetActiveComponent assigned. It is not cleared when Tick
/// returns.
/// </summary>
public override Behave.Runtime.Tree ActiveReferenceTree
{get
{return activeReferenceTree;
}
}
/// <summary>
/// No asset data is supplied; the tree's structure lives in the TickN and ResetN methods.
/// </summary>
public override byte[] AssetData
{get
{return null;
}
}
/// <summary>
/// Always reports true; the setter discards any assigned value.
/// </summary>
public override bool Plugged
{get
{return true;
}
set
{}
}
/// <summary>
/// Records the node being entered and points activeReferenceTree at that node's subtree for nodes
/// 12, 18, 19, 22, 23, 27, 28 and 29. IDs 20, 21 and 24 to 26 break without assigning, so they keep
/// whatever subtree was set before. Every other ID sets it to null.
/// </summary>
private void SetActiveComponent(int id)
{activeComponent = id;
switch(id)
{case 18: activeReferenceTree = ref18;
break;
case 19: activeReferenceTree = ref19;
break;
case 20: break;
case 21: break;
case 22: activeReferenceTree = ref22;
break;
case 23: activeReferenceTree = ref23;
break;
case 24: break;
case 25: break;
case 26: break;
case 27: activeReferenceTree = ref27;
break;
case 28: activeReferenceTree = ref28;
break;
case 29: activeReferenceTree = ref29;
break;
case 12: activeReferenceTree = ref12;
break;
default: activeReferenceTree = null;
break;
}}
/// <summary>
/// Entry point for one evaluation. The agent and data are exposed through ActiveAgent and
/// ActiveData while Tick0 walks as far as the current node states allow, then both are cleared. The
/// result is Success, Failure or Running.
/// </summary>
public override Behave.Runtime.BehaveResult Tick(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, System.Object data)
{tickActive = true;
activeAgent = agent;
activeData = data;
lastTickTime = Behave.Runtime.Resources.Time;
Behave.Runtime.BehaveResult result = Tick0(sender);
activeData = null;
activeAgent = null;
tickActive = false;
// A Reset that arrived during Tick0 was only recorded. It is carried out here with the same agent,
// sender and data after the result is computed, so the returned value is still the one Tick0
// produced.
if(resetRequest)
{Reset(agent, sender, data);
}
return result;
}
/// <summary>
/// Clears every node's progress through Reset0, then clears the last-ticked and context values. If
/// called while Tick is running, it only sets resetRequest and returns; Tick calls it again once
/// Tick0 has finished.
/// </summary>
public override void Reset(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, System.Object data)
{if(tickActive)
{resetRequest = true;
return;
}
// Cleared here so that a later Tick does not run the deferred reset a second time.
resetRequest = false;
activeAgent = agent;
activeData = data;
// Reset0 only reaches nodes whose rst flag is set, so nodes not ticked since their last reset are
// skipped.
Reset0(sender);
activeData = null;
activeAgent = null;
// Cleared after the node walk, since the node resets themselves do not touch these values.
lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
}
/// <summary>
/// Dispatches an action or decorator ID. When init is true and an init handler exists, it runs
/// first; a Failure from it ends the call with Failure without calling the tick handler. Otherwise
/// the result comes from the tick handler, or from sender.ActiveAgent.Tick(sender) when no tick
/// handler is set. For example, TickAgent(40, true, ...) with an init handler that succeeds and no
/// tick handler returns the agent's result.
/// </summary>
public override Behave.Runtime.BehaveResult TickAgent(int id, bool init, Behave.Runtime.Tree sender, string stringParameter, float floatParameter)
{Behave.Runtime.BehaveResult result = Behave.Runtime.BehaveResult.Success;
// The ID and parameters are stored before dispatch and exposed through ActiveStringParameter and
// ActiveFloatParameter for the length of the call.
activeID = id;
this.init = init;
activeStringParameter = stringParameter;
activeFloatParameter = floatParameter;
// Action IDs run from 4 to 26 and decorator IDs from 28 to 45. Every listed case has the same
// init, tick and fallback shape.
switch(id)
{case 4: if(init && AIFDestroy != null)
{if(AIFDestroy(sender) == Behave.Runtime.BehaveResult.Failure)
{result = Behave.Runtime.BehaveResult.Failure;
break;
}
}
if(ATFDestroy != null)
{result = ATFDestroy(sender);
}
else
{result = sender.ActiveAgent.Tick(sender);
}
break;
case 5: if(init && AIFDieEffect != null)
{if(AIFDieEffect(sender) == Behave.Runtime.BehaveResult.Failure)
{result = Behave.Runtime.BehaveResult.Failure;
break;
}
}
if(ATFDieEffect != null)
{result = ATFDieEffect(sender);
}
else
{result = sender.ActiveAgent.Tick(sender);
}
break;
case 9: if(init && AIFEvadeTarget != null)
{if(AIFEvadeTarget(sender) == Behave.Runtime.BehaveResult.Failure)
{result = Behave.Runtime.BehaveResult.Failure;
break;
}
}
if(ATFEvadeTarget != null)
{result = ATFEvadeTarget(sender);
}
else
{result = sender.ActiveAgent.Tick(sender);
}
break;
case 10: if(init && AIFFacePlayer != null)
{if(AIFFacePlayer(sender) == Behave.Runtime.BehaveResult.Failure)
{result = Behave.Runtime.BehaveResult.Failure;
break;
}
}
if(ATFFacePlayer != null)
{result = ATFFacePlayer(sender);
}
else
{result = sender.ActiveAgent.Tick(sender);
}
break;
case 16: if(init && AIFNotifyDeath != null)
{if(AIFNotifyDeath(sender) == Behave.Runtime.BehaveResult.Failure)
{result = Behave.Runtime.BehaveResult.Failure;
break;
}
}
if(ATFNotifyDeath != null)
{result = ATFNotifyDeath(sender);
}
else
{result = sender.ActiveAgent.Tick(sender);
}
break;
case 17: if(init && AIFPetLoseExperience != null)
{if(AIFPetLoseExperience(sender) == Behave.Runtime.BehaveResult.Failure)
{result = Behave.Runtime.BehaveResult.Failure;
break;
}
}
if(ATFPetLoseExperience != null)
{result = ATFPetLoseExperience(sender);
}
else
{result = sender.ActiveAgent.Tick(sender);
}
break;
case 18: if(init && AIFSeekPlayer != null)
{if(AIFSeekPlayer(sender) == Behave.Runtime.BehaveResult.Failure)
{result = Behave.Runtime.BehaveResult.Failure;
break;
}
}
if(ATFSeekPlayer != null)
{result = ATFSeekPlayer(sender);
}
else
{result = sender.ActiveAgent.Tick(sender);
}
break;
case 19: if(init && AIFSeekTarget != null)
{if(AIFSeekTarget(sender) == Behave.Runtime.BehaveResult.Failure)
{result = Behave.Runtime.BehaveResult.Failure;
break;
}
}
if(ATFSeekTarget != null)
{result = ATFSeekTarget(sender);
}
else
{result = sender.ActiveAgent.Tick(sender);
}
break;
case 20: if(init && AIFStartAnimation != null)
{if(AIFStartAnimation(sender) == Behave.Runtime.BehaveResult.Failure)
{result = Behave.Runtime.BehaveResult.Failure;
break;
}
}
if(ATFStartAnimation != null)
{result = ATFStartAnimation(sender);
}
else
{result = sender.ActiveAgent.Tick(sender);
}
break;
case 22: if(init && AIFStop != null)
{if(AIFStop(sender) == Behave.Runtime.BehaveResult.Failure)
{result = Behave.Runtime.BehaveResult.Failure;
break;
}
}
if(ATFStop != null)
{result = ATFStop(sender);
}
else
{result = sender.ActiveAgent.Tick(sender);
}
break;
case 24: if(init && AIFTeleportToPlayer != null)
{if(AIFTeleportToPlayer(sender) == Behave.Runtime.BehaveResult.Failure)
{result = Behave.Runtime.BehaveResult.Failure;
break;
}
}
if(ATFTeleportToPlayer != null)
{result = ATFTeleportToPlayer(sender);
}
else
{result = sender.ActiveAgent.Tick(sender);
}
break;
case 25: if(init && AIFWait != null)
{if(AIFWait(sender) == Behave.Runtime.BehaveResult.Failure)
{result = Behave.Runtime.BehaveResult.Failure;
break;
}
}
if(ATFWait != null)
{result = ATFWait(sender);
}
else
{result = sender.ActiveAgent.Tick(sender);
}
break;
case 26: if(init && AIFWalkRandomDir != null)
{if(AIFWalkRandomDir(sender) == Behave.Runtime.BehaveResult.Failure)
{result = Behave.Runtime.BehaveResult.Failure;
break;
}
}
if(ATFWalkRandomDir != null)
{result = ATFWalkRandomDir(sender);
}
else
{result = sender.ActiveAgent.Tick(sender);
}
break;
case 28: if(init && DIFDuration != null)
{if(DIFDuration(sender) == Behave.Runtime.BehaveResult.Failure)
{result = Behave.Runtime.BehaveResult.Failure;
break;
}
}
if(DTFDuration != null)
{result = DTFDuration(sender);
}
else
{result = sender.ActiveAgent.Tick(sender);
}
break;
case 35: if(init && DIFWhileAlive != null)
{if(DIFWhileAlive(sender) == Behave.Runtime.BehaveResult.Failure)
{result = Behave.Runtime.BehaveResult.Failure;
break;
}
}
if(DTFWhileAlive != null)
{result = DTFWhileAlive(sender);
}
else
{result = sender.ActiveAgent.Tick(sender);
}
break;
case 38: if(init && DIFWhileNotCreative != null)
{if(DIFWhileNotCreative(sender) == Behave.Runtime.BehaveResult.Failure)
{result = Behave.Runtime.BehaveResult.Failure;
break;
}
}
if(DTFWhileNotCreative != null)
{result = DTFWhileNotCreative(sender);
}
else
{result = sender.ActiveAgent.Tick(sender);
}
break;
case 40: if(init && DIFWhilePlayerInRange != null)
{if(DIFWhilePlayerInRange(sender) == Behave.Runtime.BehaveResult.Failure)
{result = Behave.Runtime.BehaveResult.Failure;
break;
}
}
if(DTFWhilePlayerInRange != null)
{result = DTFWhilePlayerInRange(sender);
}
else
{result = sender.ActiveAgent.Tick(sender);
}
break;
case 41: if(init && DIFWhilePlayerNotInRange != null)
{if(DIFWhilePlayerNotInRange(sender) == Behave.Runtime.BehaveResult.Failure)
{result = Behave.Runtime.BehaveResult.Failure;
break;
}
}
if(DTFWhilePlayerNotInRange != null)
{result = DTFWhilePlayerNotInRange(sender);
}
else
{result = sender.ActiveAgent.Tick(sender);
}
break;
case 42: if(init && DIFWhileTargetInRange != null)
{if(DIFWhileTargetInRange(sender) == Behave.Runtime.BehaveResult.Failure)
{result = Behave.Runtime.BehaveResult.Failure;
break;
}
}
if(DTFWhileTargetInRange != null)
{result = DTFWhileTargetInRange(sender);
}
else
{result = sender.ActiveAgent.Tick(sender);
}
break;
case 43: if(init && DIFWhileTargetIsLoot != null)
{if(DIFWhileTargetIsLoot(sender) == Behave.Runtime.BehaveResult.Failure)
{result = Behave.Runtime.BehaveResult.Failure;
break;
}
}
if(DTFWhileTargetIsLoot != null)
{result = DTFWhileTargetIsLoot(sender);
}
else
{result = sender.ActiveAgent.Tick(sender);
}
break;
case 45: if(init && DIFWhileTargetNotInRange != null)
{if(DIFWhileTargetNotInRange(sender) == Behave.Runtime.BehaveResult.Failure)
{result = Behave.Runtime.BehaveResult.Failure;
break;
}
}
if(DTFWhileTargetNotInRange != null)
{result = DTFWhileTargetNotInRange(sender);
}
else
{result = sender.ActiveAgent.Tick(sender);
}
break;
// IDs not listed log an error and fail; the handler tables are not consulted.
default: Behave.Runtime.Resources.LogError("Tree evaluation error: Invalid ID: " + id);
result = Behave.Runtime.BehaveResult.Failure;
break;
}
// Cleared on every path, including after an init-handler failure or an unknown ID.
activeID = -1;
activeStringParameter = string.Empty;
activeFloatParameter = 0f;
return result;
}
/// <summary>
/// Calls the reset handler for the ID if one is set and returns at once, clearing only activeID on
/// that path. Otherwise, including for IDs not listed, it resets through
/// sender.ActiveAgent.Reset(sender). Unlike TickAgent, it logs no error for unknown IDs.
/// </summary>
public override void ResetAgent(int id, Behave.Runtime.Tree sender, string stringParameter, float floatParameter)
{activeID = id;
activeStringParameter = stringParameter;
activeFloatParameter = floatParameter;
switch(id)
{case 4: if(ARFDestroy != null)
{ARFDestroy(sender);
activeID = -1;
return;
}
break;
case 5: if(ARFDieEffect != null)
{ARFDieEffect(sender);
activeID = -1;
return;
}
break;
case 9: if(ARFEvadeTarget != null)
{ARFEvadeTarget(sender);
activeID = -1;
return;
}
break;
case 10: if(ARFFacePlayer != null)
{ARFFacePlayer(sender);
activeID = -1;
return;
}
break;
case 16: if(ARFNotifyDeath != null)
{ARFNotifyDeath(sender);
activeID = -1;
return;
}
break;
case 17: if(ARFPetLoseExperience != null)
{ARFPetLoseExperience(sender);
activeID = -1;
return;
}
break;
case 18: if(ARFSeekPlayer != null)
{ARFSeekPlayer(sender);
activeID = -1;
return;
}
break;
case 19: if(ARFSeekTarget != null)
{ARFSeekTarget(sender);
activeID = -1;
return;
}
break;
case 20: if(ARFStartAnimation != null)
{ARFStartAnimation(sender);
activeID = -1;
return;
}
break;
case 22: if(ARFStop != null)
{ARFStop(sender);
activeID = -1;
return;
}
break;
case 24: if(ARFTeleportToPlayer != null)
{ARFTeleportToPlayer(sender);
activeID = -1;
return;
}
break;
case 25: if(ARFWait != null)
{ARFWait(sender);
activeID = -1;
return;
}
break;
case 26: if(ARFWalkRandomDir != null)
{ARFWalkRandomDir(sender);
activeID = -1;
return;
}
break;
case 28: if(DRFDuration != null)
{DRFDuration(sender);
activeID = -1;
return;
}
break;
case 35: if(DRFWhileAlive != null)
{DRFWhileAlive(sender);
activeID = -1;
return;
}
break;
case 38: if(DRFWhileNotCreative != null)
{DRFWhileNotCreative(sender);
activeID = -1;
return;
}
break;
case 40: if(DRFWhilePlayerInRange != null)
{DRFWhilePlayerInRange(sender);
activeID = -1;
return;
}
break;
case 41: if(DRFWhilePlayerNotInRange != null)
{DRFWhilePlayerNotInRange(sender);
activeID = -1;
return;
}
break;
case 42: if(DRFWhileTargetInRange != null)
{DRFWhileTargetInRange(sender);
activeID = -1;
return;
}
break;
case 43: if(DRFWhileTargetIsLoot != null)
{DRFWhileTargetIsLoot(sender);
activeID = -1;
return;
}
break;
case 45: if(DRFWhileTargetNotInRange != null)
{DRFWhileTargetNotInRange(sender);
activeID = -1;
return;
}
break;
}
// Reached when no reset handler is set or the ID is not one of this tree's. This path also empties
// the string and float parameters.
sender.ActiveAgent.Reset(sender);
activeID = -1;
activeStringParameter = string.Empty;
activeFloatParameter = 0f;
}
/// <summary>
/// Binds an init handler to an ID and returns true. IDs this tree does not use leave every slot
/// unchanged and return false. Passing null clears the slot, after which TickAgent skips the init
/// step for that ID.
/// </summary>
public override bool SetInitForward(int id, Behave.Runtime.TickForward init)
{switch(id)
{case 4: AIFDestroy = init;
break;
case 5: AIFDieEffect = init;
break;
case 9: AIFEvadeTarget = init;
break;
case 10: AIFFacePlayer = init;
break;
case 16: AIFNotifyDeath = init;
break;
case 17: AIFPetLoseExperience = init;
break;
case 18: AIFSeekPlayer = init;
break;
case 19: AIFSeekTarget = init;
break;
case 20: AIFStartAnimation = init;
break;
case 22: AIFStop = init;
break;
case 24: AIFTeleportToPlayer = init;
break;
case 25: AIFWait = init;
break;
case 26: AIFWalkRandomDir = init;
break;
case 28: DIFDuration = init;
break;
case 35: DIFWhileAlive = init;
break;
case 38: DIFWhileNotCreative = init;
break;
case 40: DIFWhilePlayerInRange = init;
break;
case 41: DIFWhilePlayerNotInRange = init;
break;
case 42: DIFWhileTargetInRange = init;
break;
case 43: DIFWhileTargetIsLoot = init;
break;
case 45: DIFWhileTargetNotInRange = init;
break;
default: return false;
break;
}
return true;
}
/// <summary>
/// Same ID table as SetInitForward. A null tick handler makes TickAgent fall back to
/// sender.ActiveAgent.Tick(sender).
/// </summary>
public override bool SetTickForward(int id, Behave.Runtime.TickForward tick)
{switch(id)
{case 4: ATFDestroy = tick;
break;
case 5: ATFDieEffect = tick;
break;
case 9: ATFEvadeTarget = tick;
break;
case 10: ATFFacePlayer = tick;
break;
case 16: ATFNotifyDeath = tick;
break;
case 17: ATFPetLoseExperience = tick;
break;
case 18: ATFSeekPlayer = tick;
break;
case 19: ATFSeekTarget = tick;
break;
case 20: ATFStartAnimation = tick;
break;
case 22: ATFStop = tick;
break;
case 24: ATFTeleportToPlayer = tick;
break;
case 25: ATFWait = tick;
break;
case 26: ATFWalkRandomDir = tick;
break;
case 28: DTFDuration = tick;
break;
case 35: DTFWhileAlive = tick;
break;
case 38: DTFWhileNotCreative = tick;
break;
case 40: DTFWhilePlayerInRange = tick;
break;
case 41: DTFWhilePlayerNotInRange = tick;
break;
case 42: DTFWhileTargetInRange = tick;
break;
case 43: DTFWhileTargetIsLoot = tick;
break;
case 45: DTFWhileTargetNotInRange = tick;
break;
default: return false;
break;
}
return true;
}
/// <summary>
/// Same ID table again. With no reset handler, ResetAgent calls sender.ActiveAgent.Reset(sender).
/// </summary>
public override bool SetResetForward(int id, Behave.Runtime.ResetForward reset)
{switch(id)
{case 4: ARFDestroy = reset;
break;
case 5: ARFDieEffect = reset;
break;
case 9: ARFEvadeTarget = reset;
break;
case 10: ARFFacePlayer = reset;
break;
case 16: ARFNotifyDeath = reset;
break;
case 17: ARFPetLoseExperience = reset;
break;
case 18: ARFSeekPlayer = reset;
break;
case 19: ARFSeekTarget = reset;
break;
case 20: ARFStartAnimation = reset;
break;
case 22: ARFStop = reset;
break;
case 24: ARFTeleportToPlayer = reset;
break;
case 25: ARFWait = reset;
break;
case 26: ARFWalkRandomDir = reset;
break;
case 28: DRFDuration = reset;
break;
case 35: DRFWhileAlive = reset;
break;
case 38: DRFWhileNotCreative = reset;
break;
case 40: DRFWhilePlayerInRange = reset;
break;
case 41: DRFWhilePlayerNotInRange = reset;
break;
case 42: DRFWhileTargetInRange = reset;
break;
case 43: DRFWhileTargetIsLoot = reset;
break;
case 45: DRFWhileTargetNotInRange = reset;
break;
default: return false;
break;
}
return true;
}
/// <summary>
/// Pairs each ID with a name string and leaves the lookup to base.ReflectForwards, for example 40
/// with "WhilePlayerInRangeDecorator". A null target skips all pairs. The IDs match those in the
/// three Set...Forward methods.
/// </summary>
public override void ReflectForwards(System.Object target)
{if(target != null)
{base.ReflectForwards(target, 4, "DestroyAction");
base.ReflectForwards(target, 5, "DieEffectAction");
base.ReflectForwards(target, 9, "EvadeTargetAction");
base.ReflectForwards(target, 10, "FacePlayerAction");
base.ReflectForwards(target, 16, "NotifyDeathAction");
base.ReflectForwards(target, 17, "PetLoseExperienceAction");
base.ReflectForwards(target, 18, "SeekPlayerAction");
base.ReflectForwards(target, 19, "SeekTargetAction");
base.ReflectForwards(target, 20, "StartAnimationAction");
base.ReflectForwards(target, 22, "StopAction");
base.ReflectForwards(target, 24, "TeleportToPlayerAction");
base.ReflectForwards(target, 25, "WaitAction");
base.ReflectForwards(target, 26, "WalkRandomDirAction");
base.ReflectForwards(target, 28, "DurationDecorator");
base.ReflectForwards(target, 35, "WhileAliveDecorator");
base.ReflectForwards(target, 38, "WhileNotCreativeDecorator");
base.ReflectForwards(target, 40, "WhilePlayerInRangeDecorator");
base.ReflectForwards(target, 41, "WhilePlayerNotInRangeDecorator");
base.ReflectForwards(target, 42, "WhileTargetInRangeDecorator");
base.ReflectForwards(target, 43, "WhileTargetIsLootDecorator");
base.ReflectForwards(target, 45, "WhileTargetNotInRangeDecorator");
}
}
/// <summary>
/// Root sequence of two children: node 30 (decorator 35 around node 1) and node 29 (subtree ref29).
/// A child's Failure resets the whole sequence and fails it. A child's Running leaves idx0 as is
/// and returns Running. A child's Success advances idx0.
/// </summary>
private Behave.Runtime.BehaveResult Tick0(Behave.Runtime.Tree sender)
{rst0=true;
SetActiveComponent(0);
switch(idx0)
{case 0: switch(Tick30(sender))
{case Behave.Runtime.BehaveResult.Success: idx0++;
if(idx0 >= 2)
{Reset0(sender);
return Behave.Runtime.BehaveResult.Success;
}
// After node 30 succeeds, idx0 is 1, so idx0 - 1 is 0 and this test is false. Node 29 is first
// ticked on the next Tick.
if(idx0 - 1 == 1)
{return Tick0(sender);
}
break;
case Behave.Runtime.BehaveResult.Failure: Reset0(sender);
return Behave.Runtime.BehaveResult.Failure;
break;
}
break;
case 1: switch(Tick29(sender))
{case Behave.Runtime.BehaveResult.Success: idx0++;
if(idx0 >= 2)
{Reset0(sender);
return Behave.Runtime.BehaveResult.Success;
}
break;
case Behave.Runtime.BehaveResult.Failure: Reset0(sender);
return Behave.Runtime.BehaveResult.Failure;
break;
}
break;
// An idx0 outside 0 to 1 is treated as finished: the sequence resets and succeeds.
default: Reset0(sender);
return Behave.Runtime.BehaveResult.Success;
break;
}
return Behave.Runtime.BehaveResult.Running;
}
/// <summary>
/// Skipped when the root has not been ticked since its last reset. Otherwise it rewinds idx0 and
/// resets both children, and each child skips itself if it was not ticked.
/// </summary>
private void Reset0(Behave.Runtime.Tree sender)
{if(!rst0)
{return;
}
idx0 = 0;
Reset30(sender);
Reset29(sender);
rst0 = false;
}
/// <summary>
/// Sequence of node 2 then node 24. It does not tick the next child in the same call: after node 2
/// succeeds, idx1 is 1 and Running is returned, so node 24 starts on the next Tick.
/// </summary>
private Behave.Runtime.BehaveResult Tick1(Behave.Runtime.Tree sender)
{rst1=true;
SetActiveComponent(1);
switch(idx1)
{case 0: switch(Tick2(sender))
{case Behave.Runtime.BehaveResult.Success: idx1++;
if(idx1 >= 2)
{Reset1(sender);
return Behave.Runtime.BehaveResult.Success;
}
break;
case Behave.Runtime.BehaveResult.Failure: Reset1(sender);
return Behave.Runtime.BehaveResult.Failure;
break;
}
break;
case 1: switch(Tick24(sender))
{case Behave.Runtime.BehaveResult.Success: idx1++;
if(idx1 >= 2)
{Reset1(sender);
return Behave.Runtime.BehaveResult.Success;
}
break;
case Behave.Runtime.BehaveResult.Failure: Reset1(sender);
return Behave.Runtime.BehaveResult.Failure;
break;
}
break;
default: Reset1(sender);
return Behave.Runtime.BehaveResult.Success;
break;
}
return Behave.Runtime.BehaveResult.Running;
}
private void Reset1(Behave.Runtime.Tree sender)
{if(!rst1)
{return;
}
idx1 = 0;
Reset2(sender);
Reset24(sender);
rst1 = false;
}
/// <summary>
/// Decorator node for ID 40 with argument 15, wrapping node 3. On decorator Success, node 3 is
/// ticked, and its Success or Failure is passed up after a reset. On decorator Failure, the node
/// resets and reports Success, so the parent sequence moves on. On any other decorator result, node
/// 3 is still ticked, and the node stays Running. Example: if the decorator fails on the first
/// tick, Tick1 sees Success, sets idx1 to 1 and returns Running.
/// </summary>
private Behave.Runtime.BehaveResult Tick2(Behave.Runtime.Tree sender)
{rst2=true;
SetActiveComponent(2);
switch(sender.TickAgent(40, init2, sender, string.Empty, 15f))
{case Behave.Runtime.BehaveResult.Success: sender.LastTickedDecorator = 40;
switch(Tick3(sender))
{case Behave.Runtime.BehaveResult.Success: Reset2(sender);
return Behave.Runtime.BehaveResult.Success;
break;
case Behave.Runtime.BehaveResult.Failure: Reset2(sender);
return Behave.Runtime.BehaveResult.Failure;
break;
// Once the child is Running, init2 goes false, so the decorator's init handler is not called again
// until Reset2.
default: init2=false;
break;
}
break;
case Behave.Runtime.BehaveResult.Failure: sender.LastTickedDecorator = 40;
Reset2(sender);
return Behave.Runtime.BehaveResult.Success;
break;
default: sender.LastTickedDecorator = 40;
// A child that finishes while the decorator is still running is rewound so it starts over on the
// next tick; its result is not passed up.
switch(Tick3(sender))
{case Behave.Runtime.BehaveResult.Success: Reset3(sender);
break;
case Behave.Runtime.BehaveResult.Failure: goto case Behave.Runtime.BehaveResult.Success;
break;
}
init2=false;
break;
}
return Behave.Runtime.BehaveResult.Running;
}
/// <summary>
/// Restores init2, resets the decorator through sender.ResetAgent with the same ID and argument
/// used when ticking, then resets node 3.
/// </summary>
private void Reset2(Behave.Runtime.Tree sender)
{if(!rst2)
{return;
}
init2 = true;
sender.ResetAgent(40, sender, string.Empty, 15f);
Reset3(sender);
rst2 = false;
}
/// <summary>
/// Sequence of node 4 then node 13, one child per Tick as in node 1. A decorator node that reports
/// Success because its check failed still advances idx3.
/// </summary>
private Behave.Runtime.BehaveResult Tick3(Behave.Runtime.Tree sender)
{rst3=true;
SetActiveComponent(3);
switch(idx3)
{case 0: switch(Tick4(sender))
{case Behave.Runtime.BehaveResult.Success: idx3++;
if(idx3 >= 2)
{Reset3(sender);
return Behave.Runtime.BehaveResult.Success;
}
break;
case Behave.Runtime.BehaveResult.Failure: Reset3(sender);
return Behave.Runtime.BehaveResult.Failure;
break;
}
break;
case 1: switch(Tick13(sender))
{case Behave.Runtime.BehaveResult.Success: idx3++;
if(idx3 >= 2)
{Reset3(sender);
return Behave.Runtime.BehaveResult.Success;
}
break;
case Behave.Runtime.BehaveResult.Failure: Reset3(sender);
return Behave.Runtime.BehaveResult.Failure;
break;
}
break;
default: Reset3(sender);
return Behave.Runtime.BehaveResult.Success;
break;
}
return Behave.Runtime.BehaveResult.Running;
}
private void Reset3(Behave.Runtime.Tree sender)
{if(!rst3)
{return;
}
idx3 = 0;
Reset4(sender);
Reset13(sender);
rst3 = false;
}
/// <summary>
/// Decorator ID 45 with argument 10 around node 5, following the same result rules as node 2.
/// </summary>
private Behave.Runtime.BehaveResult Tick4(Behave.Runtime.Tree sender)
{rst4=true;
SetActiveComponent(4);
switch(sender.TickAgent(45, init4, sender, string.Empty, 10f))
{case Behave.Runtime.BehaveResult.Success: sender.LastTickedDecorator = 45;
switch(Tick5(sender))
{case Behave.Runtime.BehaveResult.Success: Reset4(sender);
return Behave.Runtime.BehaveResult.Success;
break;
case Behave.Runtime.BehaveResult.Failure: Reset4(sender);
return Behave.Runtime.BehaveResult.Failure;
break;
default: init4=false;
break;
}
break;
case Behave.Runtime.BehaveResult.Failure: sender.LastTickedDecorator = 45;
Reset4(sender);
return Behave.Runtime.BehaveResult.Success;
break;
default: sender.LastTickedDecorator = 45;
switch(Tick5(sender))
{case Behave.Runtime.BehaveResult.Success: Reset5(sender);
break;
case Behave.Runtime.BehaveResult.Failure: goto case Behave.Runtime.BehaveResult.Success;
break;
}
init4=false;
break;
}
return Behave.Runtime.BehaveResult.Running;
}
private void Reset4(Behave.Runtime.Tree sender)
{if(!rst4)
{return;
}
init4 = true;
sender.ResetAgent(45, sender, string.Empty, 10f);
Reset5(sender);
rst4 = false;
}
/// <summary>
/// Sequence of node 6 then node 11. Node 11 starts on the Tick after node 6 succeeds.
/// </summary>
private Behave.Runtime.BehaveResult Tick5(Behave.Runtime.Tree sender)
{rst5=true;
SetActiveComponent(5);
switch(idx5)
{case 0: switch(Tick6(sender))
{case Behave.Runtime.BehaveResult.Success: idx5++;
if(idx5 >= 2)
{Reset5(sender);
return Behave.Runtime.BehaveResult.Success;
}
break;
case Behave.Runtime.BehaveResult.Failure: Reset5(sender);
return Behave.Runtime.BehaveResult.Failure;
break;
}
break;
case 1: switch(Tick11(sender))
{case Behave.Runtime.BehaveResult.Success: idx5++;
if(idx5 >= 2)
{Reset5(sender);
return Behave.Runtime.BehaveResult.Success;
}
break;
case Behave.Runtime.BehaveResult.Failure: Reset5(sender);
return Behave.Runtime.BehaveResult.Failure;
break;
}
break;
default: Reset5(sender);
return Behave.Runtime.BehaveResult.Success;
break;
}
return Behave.Runtime.BehaveResult.Running;
}
private void Reset5(Behave.Runtime.Tree sender)
{if(!rst5)
{return;
}
idx5 = 0;
Reset6(sender);
Reset11(sender);
rst5 = false;
}
/// <summary>
/// Decorator ID 40 again, with argument 3 instead of 15, around node 7. Its reset also passes 3, so
/// the same handler sees a different argument depending on which node calls it.
/// </summary>
private Behave.Runtime.BehaveResult Tick6(Behave.Runtime.Tree sender)
{rst6=true;
SetActiveComponent(6);
switch(sender.TickAgent(40, init6, sender, string.Empty, 3f))
{case Behave.Runtime.BehaveResult.Success: sender.LastTickedDecorator = 40;
switch(Tick7(sender))
{case Behave.Runtime.BehaveResult.Success: Reset6(sender);
return Behave.Runtime.BehaveResult.Success;
break;
case Behave.Runtime.BehaveResult.Failure: Reset6(sender);
return Behave.Runtime.BehaveResult.Failure;
break;
default: init6=false;
break;
}
break;
case Behave.Runtime.BehaveResult.Failure: sender.LastTickedDecorator = 40;
Reset6(sender);
return Behave.Runtime.BehaveResult.Success;
break;
default: sender.LastTickedDecorator = 40;
switch(Tick7(sender))
{case Behave.Runtime.BehaveResult.Success: Reset7(sender);
break;
case Behave.Runtime.BehaveResult.Failure: goto case Behave.Runtime.BehaveResult.Success;
break;
}
init6=false;
break;
}
return Behave.Runtime.BehaveResult.Running;
}
private void Reset6(Behave.Runtime.Tree sender)
{if(!rst6)
{return;
}
init6 = true;
sender.ResetAgent(40, sender, string.Empty, 3f);
Reset7(sender);
rst6 = false;
}
/// <summary>
/// Three-child sequence of actions 22, 20 and 10 in nodes 8, 9 and 10. Here a succeeding child is
/// followed at once by the next one through a recursive Tick7 call within the same tick.
/// </summary>
private Behave.Runtime.BehaveResult Tick7(Behave.Runtime.Tree sender)
{rst7=true;
SetActiveComponent(7);
switch(idx7)
{case 0: switch(Tick8(sender))
{case Behave.Runtime.BehaveResult.Success: idx7++;
if(idx7 >= 3)
{Reset7(sender);
return Behave.Runtime.BehaveResult.Success;
}
// Example: node 8 succeeds, idx7 becomes 1, and 1 - 1 == 0 holds, so node 9 runs immediately. If
// it succeeds, idx7 is 2 and the check below holds, so node 10 runs. Its Success makes idx7 3, and
// the whole sequence resets and succeeds within one Tick.
if(idx7 - 1 == 0)
{return Tick7(sender);
}
break;
case Behave.Runtime.BehaveResult.Failure: Reset7(sender);
return Behave.Runtime.BehaveResult.Failure;
break;
}
break;
case 1: switch(Tick9(sender))
{case Behave.Runtime.BehaveResult.Success: idx7++;
if(idx7 >= 3)
{Reset7(sender);
return Behave.Runtime.BehaveResult.Success;
}
if(idx7 - 1 == 1)
{return Tick7(sender);
}
break;
case Behave.Runtime.BehaveResult.Failure: Reset7(sender);
return Behave.Runtime.BehaveResult.Failure;
break;
}
break;
case 2: switch(Tick10(sender))
{case Behave.Runtime.BehaveResult.Success: idx7++;
if(idx7 >= 3)
{Reset7(sender);
return Behave.Runtime.BehaveResult.Success;
}
break;
case Behave.Runtime.BehaveResult.Failure: Reset7(sender);
return Behave.Runtime.BehaveResult.Failure;
break;
}
break;
default: Reset7(sender);
return Behave.Runtime.BehaveResult.Success;
break;
}
return Behave.Runtime.BehaveResult.Running;
}
/// <summary>
/// Resets all three action nodes; each skips itself if it has not been ticked since its own reset.
/// </summary>
private void Reset7(Behave.Runtime.Tree sender)
{if(!rst7)
{return;
}
idx7 = 0;
Reset8(sender);
Reset9(sender);
Reset10(sender);
rst7 = false;
}
/// <summary>
/// Action node for ID 22 with no arguments. Success or Failure sets init8 back to true, records the
/// action in LastTickedAction, and resets the node, which calls ResetAgent(22).
/// </summary>
private Behave.Runtime.BehaveResult Tick8(Behave.Runtime.Tree sender)
{rst8=true;
SetActiveComponent(8);
switch(sender.TickAgent(22, init8, sender, string.Empty, 0f))
{case Behave.Runtime.BehaveResult.Success: init8=true;
sender.LastTickedAction = 22;
Reset8(sender);
return Behave.Runtime.BehaveResult.Success;
break;
case Behave.Runtime.BehaveResult.Failure: init8=true;
sender.LastTickedAction = 22;
Reset8(sender);
return Behave.Runtime.BehaveResult.Failure;
break;
// Running clears init8, so the action's init handler runs only on the first tick of this run.
default: init8 = false;
sender.LastTickedAction = 22;
break;
}
return Behave.Runtime.BehaveResult.Running;
}
private void Reset8(Behave.Runtime.Tree sender)
{if(!rst8)
{return;
}
init8 = true;
sender.ResetAgent(22, sender, string.Empty, 0f);
rst8 = false;
}
/// <summary>
/// Action ID 20 with the string "idle"; the same string goes to ResetAgent when the node resets.
/// </summary>
private Behave.Runtime.BehaveResult Tick9(Behave.Runtime.Tree sender)
{rst9=true;
SetActiveComponent(9);
switch(sender.TickAgent(20, init9, sender, "idle", 0f))
{case Behave.Runtime.BehaveResult.Success: init9=true;
sender.LastTickedAction = 20;
Reset9(sender);
return Behave.Runtime.BehaveResult.Success;
break;
case Behave.Runtime.BehaveResult.Failure: init9=true;
sender.LastTickedAction = 20;
Reset9(sender);
return Behave.Runtime.BehaveResult.Failure;
break;
default: init9 = false;
sender.LastTickedAction = 20;
break;
}
return Behave.Runtime.BehaveResult.Running;
}
private void Reset9(Behave.Runtime.Tree sender)
{if(!rst9)
{return;
}
init9 = true;
sender.ResetAgent(20, sender, "idle", 0f);
rst9 = false;
}
/// <summary>
/// Action ID 10, the last step of node 7's sequence; its Success completes node 7.
/// </summary>
private Behave.Runtime.BehaveResult Tick10(Behave.Runtime.Tree sender)
{rst10=true;
SetActiveComponent(10);
switch(sender.TickAgent(10, init10, sender, string.Empty, 0f))
{case Behave.Runtime.BehaveResult.Success: init10=true;
sender.LastTickedAction = 10;
Reset10(sender);
return Behave.Runtime.BehaveResult.Success;
break;
case Behave.Runtime.BehaveResult.Failure: init10=true;
sender.LastTickedAction = 10;
Reset10(sender);
return Behave.Runtime.BehaveResult.Failure;
break;
default: init10 = false;
sender.LastTickedAction = 10;
break;
}
return Behave.Runtime.BehaveResult.Running;
}
private void Reset10(Behave.Runtime.Tree sender)
{if(!rst10)
{return;
}
init10 = true;
sender.ResetAgent(10, sender, string.Empty, 0f);
rst10 = false;
}
/// <summary>
/// Decorator ID 41 with argument 3 around the ref12 subtree in node 12, with the same result rules
/// as node 2.
/// </summary>
private Behave.Runtime.BehaveResult Tick11(Behave.Runtime.Tree sender)
{rst11=true;
SetActiveComponent(11);
switch(sender.TickAgent(41, init11, sender, string.Empty, 3f))
{case Behave.Runtime.BehaveResult.Success: sender.LastTickedDecorator = 41;
switch(Tick12(sender))
{case Behave.Runtime.BehaveResult.Success: Reset11(sender);
return Behave.Runtime.BehaveResult.Success;
break;
case Behave.Runtime.BehaveResult.Failure: Reset11(sender);
return Behave.Runtime.BehaveResult.Failure;
break;
default: init11=false;
break;
}
break;
case Behave.Runtime.BehaveResult.Failure: sender.LastTickedDecorator = 41;
Reset11(sender);
return Behave.Runtime.BehaveResult.Success;
break;
default: sender.LastTickedDecorator = 41;
switch(Tick12(sender))
{case Behave.Runtime.BehaveResult.Success: Reset12(sender);
break;
case Behave.Runtime.BehaveResult.Failure: goto case Behave.Runtime.BehaveResult.Success;
break;
}
init11=false;
break;
}
return Behave.Runtime.BehaveResult.Running;
}
private void Reset11(Behave.Runtime.Tree sender)
{if(!rst11)
{return;
}
init11 = true;
sender.ResetAgent(41, sender, string.Empty, 3f);
Reset12(sender);
rst11 = false;
}
/// <summary>
/// Forwards the tick to ref12 with the sender's agent and data. Success or Failure is passed up
/// after the subtree is reset. Any other result is reported as Running, and the subtree keeps its
/// state for the next tick.
/// </summary>
private Behave.Runtime.BehaveResult Tick12(Behave.Runtime.Tree sender)
{rst12=true;
SetActiveComponent(12);
switch(ref12.Tick(sender.ActiveAgent, sender, sender.ActiveData))
{case Behave.Runtime.BehaveResult.Success: Reset12(sender);
return Behave.Runtime.BehaveResult.Success;
break;
case Behave.Runtime.BehaveResult.Failure: Reset12(sender);
return Behave.Runtime.BehaveResult.Failure;
break;
}
return Behave.Runtime.BehaveResult.Running;
}
/// <summary>
/// Resets the subtree only when node 12 has been ticked since its last reset.
/// </summary>
private void Reset12(Behave.Runtime.Tree sender)
{if(!rst12)
{return;
}
ref12.Reset(sender.ActiveAgent, sender, sender.ActiveData);
rst12 = false;
}
/// <summary>
/// Decorator ID 42 with argument 10 around node 14.
/// </summary>
private Behave.Runtime.BehaveResult Tick13(Behave.Runtime.Tree sender)
{rst13=true;
SetActiveComponent(13);
switch(sender.TickAgent(42, init13, sender, string.Empty, 10f))
{case Behave.Runtime.BehaveResult.Success: sender.LastTickedDecorator = 42;
switch(Tick14(sender))
{case Behave.Runtime.BehaveResult.Success: Reset13(sender);
return Behave.Runtime.BehaveResult.Success;
break;
case Behave.Runtime.BehaveResult.Failure: Reset13(sender);
return Behave.Runtime.BehaveResult.Failure;
break;
default: init13=false;
break;
}
break;
case Behave.Runtime.BehaveResult.Failure: sender.LastTickedDecorator = 42;
Reset13(sender);
return Behave.Runtime.BehaveResult.Success;
break;
default: sender.LastTickedDecorator = 42;
switch(Tick14(sender))
{case Behave.Runtime.BehaveResult.Success: Reset14(sender);
break;
case Behave.Runtime.BehaveResult.Failure: goto case Behave.Runtime.BehaveResult.Success;
break;
}
init13=false;
break;
}
return Behave.Runtime.BehaveResult.Running;
}
private void Reset13(Behave.Runtime.Tree sender)
{if(!rst13)
{return;
}
init13 = true;
sender.ResetAgent(42, sender, string.Empty, 10f);
Reset14(sender);
rst13 = false;
}
/// <summary>
/// Sequence of node 15 then node 20, one child per Tick.
/// </summary>
private Behave.Runtime.BehaveResult Tick14(Behave.Runtime.Tree sender)
{rst14=true;
SetActiveComponent(14);
switch(idx14)
{case 0: switch(Tick15(sender))
{case Behave.Runtime.BehaveResult.Success: idx14++;
if(idx14 >= 2)
{Reset14(sender);
return Behave.Runtime.BehaveResult.Success;
}
break;
case Behave.Runtime.BehaveResult.Failure: Reset14(sender);
return Behave.Runtime.BehaveResult.Failure;
break;
}
break;
case 1: switch(Tick20(sender))
{case Behave.Runtime.BehaveResult.Success: idx14++;
if(idx14 >= 2)
{Reset14(sender);
return Behave.Runtime.BehaveResult.Success;
}
break;
case Behave.Runtime.BehaveResult.Failure: Reset14(sender);
return Behave.Runtime.BehaveResult.Failure;
break;
}
break;
default: Reset14(sender);
return Behave.Runtime.BehaveResult.Success;
break;
}
return Behave.Runtime.BehaveResult.Running;
}
private void Reset14(Behave.Runtime.Tree sender)
{if(!rst14)
{return;
}
idx14 = 0;
Reset15(sender);
Reset20(sender);
rst14 = false;
}
/// <summary>
/// Decorator ID 38 with argument 0 around node 16.
/// </summary>
private Behave.Runtime.BehaveResult Tick15(Behave.Runtime.Tree sender)
{rst15=true;
SetActiveComponent(15);
switch(sender.TickAgent(38, init15, sender, string.Empty, 0f))
{case Behave.Runtime.BehaveResult.Success: sender.LastTickedDecorator = 38;
switch(Tick16(sender))
{case Behave.Runtime.BehaveResult.Success: Reset15(sender);
return Behave.Runtime.BehaveResult.Success;
break;
case Behave.Runtime.BehaveResult.Failure: Reset15(sender);
return Behave.Runtime.BehaveResult.Failure;
break;
default: init15=false;
break;
}
break;
case Behave.Runtime.BehaveResult.Failure: sender.LastTickedDecorator = 38;
Reset15(sender);
return Behave.Runtime.BehaveResult.Success;
break;
default: sender.LastTickedDecorator = 38;
switch(Tick16(sender))
{case Behave.Runtime.BehaveResult.Success: Reset16(sender);
break;
case Behave.Runtime.BehaveResult.Failure: goto case Behave.Runtime.BehaveResult.Success;
break;
}
init15=false;
break;
}
return Behave.Runtime.BehaveResult.Running;
}
private void Reset15(Behave.Runtime.Tree sender)
{if(!rst15)
{return;
}
init15 = true;
sender.ResetAgent(38, sender, string.Empty, 0f);
Reset16(sender);
rst15 = false;
}
/// <summary>
/// Sequence of node 17 (decorator 43 around ref18) and node 19 (ref19).
/// </summary>
private Behave.Runtime.BehaveResult Tick16(Behave.Runtime.Tree sender)
{rst16=true;
SetActiveComponent(16);
switch(idx16)
{case 0: switch(Tick17(sender))
{case Behave.Runtime.BehaveResult.Success: idx16++;
if(idx16 >= 2)
{Reset16(sender);
return Behave.Runtime.BehaveResult.Success;
}
break;
case Behave.Runtime.BehaveResult.Failure: Reset16(sender);
return Behave.Runtime.BehaveResult.Failure;
break;
}
break;
case 1: switch(Tick19(sender))
{case Behave.Runtime.BehaveResult.Success: idx16++;
if(idx16 >= 2)
{Reset16(sender);
return Behave.Runtime.BehaveResult.Success;
}
break;
case Behave.Runtime.BehaveResult.Failure: Reset16(sender);
return Behave.Runtime.BehaveResult.Failure;
break;
}
break;
default: Reset16(sender);
return Behave.Runtime.BehaveResult.Success;
break;
}
return Behave.Runtime.BehaveResult.Running;
}
private void Reset16(Behave.Runtime.Tree sender)
{if(!rst16)
{return;
}
idx16 = 0;
Reset17(sender);
Reset19(sender);
rst16 = false;
}
/// <summary>
/// Decorator ID 43 around node 18. Node 21 uses the same ID, so the two nodes keep separate init17
/// and init21 flags but share the WhileTargetIsLoot handler slots.
/// </summary>
private Behave.Runtime.BehaveResult Tick17(Behave.Runtime.Tree sender)
{rst17=true;
SetActiveComponent(17);
switch(sender.TickAgent(43, init17, sender, string.Empty, 0f))
{case Behave.Runtime.BehaveResult.Success: sender.LastTickedDecorator = 43;
switch(Tick18(sender))
{case Behave.Runtime.BehaveResult.Success: Reset17(sender);
return Behave.Runtime.BehaveResult.Success;
break;
case Behave.Runtime.BehaveResult.Failure: Reset17(sender);
return Behave.Runtime.BehaveResult.Failure;
break;
default: init17=false;
break;
}
break;
case Behave.Runtime.BehaveResult.Failure: sender.LastTickedDecorator = 43;
Reset17(sender);
return Behave.Runtime.BehaveResult.Success;
break;
default: sender.LastTickedDecorator = 43;
switch(Tick18(sender))
{case Behave.Runtime.BehaveResult.Success: Reset18(sender);
break;
case Behave.Runtime.BehaveResult.Failure: goto case Behave.Runtime.BehaveResult.Success;
break;
}
init17=false;
break;
}
return Behave.Runtime.BehaveResult.Running;
}
private void Reset17(Behave.Runtime.Tree sender)
{if(!rst17)
{return;
}
init17 = true;
sender.ResetAgent(43, sender, string.Empty, 0f);
Reset18(sender);
rst17 = false;
}
/// <summary>
/// Same subtree pattern as node 12, for ref18.
/// </summary>
private Behave.Runtime.BehaveResult Tick18(Behave.Runtime.Tree sender)
{rst18=true;
SetActiveComponent(18);
switch(ref18.Tick(sender.ActiveAgent, sender, sender.ActiveData))
{case Behave.Runtime.BehaveResult.Success: Reset18(sender);
return Behave.Runtime.BehaveResult.Success;
break;
case Behave.Runtime.BehaveResult.Failure: Reset18(sender);
return Behave.Runtime.BehaveResult.Failure;
break;
}
return Behave.Runtime.BehaveResult.Running;
}
private void Reset18(Behave.Runtime.Tree sender)
{if(!rst18)
{return;
}
ref18.Reset(sender.ActiveAgent, sender, sender.ActiveData);
rst18 = false;
}
/// <summary>
/// Subtree ref19, reached one Tick after node 17 succeeds.
/// </summary>
private Behave.Runtime.BehaveResult Tick19(Behave.Runtime.Tree sender)
{rst19=true;
SetActiveComponent(19);
switch(ref19.Tick(sender.ActiveAgent, sender, sender.ActiveData))
{case Behave.Runtime.BehaveResult.Success: Reset19(sender);
return Behave.Runtime.BehaveResult.Success;
break;
case Behave.Runtime.BehaveResult.Failure: Reset19(sender);
return Behave.Runtime.BehaveResult.Failure;
break;
}
return Behave.Runtime.BehaveResult.Running;
}
private void Reset19(Behave.Runtime.Tree sender)
{if(!rst19)
{return;
}
ref19.Reset(sender.ActiveAgent, sender, sender.ActiveData);
rst19 = false;
}
/// <summary>
/// Sequence of node 21 then node 23, the same shape as node 16 but with different subtrees.
/// </summary>
private Behave.Runtime.BehaveResult Tick20(Behave.Runtime.Tree sender)
{rst20=true;
SetActiveComponent(20);
switch(idx20)
{case 0: switch(Tick21(sender))
{case Behave.Runtime.BehaveResult.Success: idx20++;
if(idx20 >= 2)
{Reset20(sender);
return Behave.Runtime.BehaveResult.Success;
}
break;
case Behave.Runtime.BehaveResult.Failure: Reset20(sender);
return Behave.Runtime.BehaveResult.Failure;
break;
}
break;
case 1: switch(Tick23(sender))
{case Behave.Runtime.BehaveResult.Success: idx20++;
if(idx20 >= 2)
{Reset20(sender);
return Behave.Runtime.BehaveResult.Success;
}
break;
case Behave.Runtime.BehaveResult.Failure: Reset20(sender);
return Behave.Runtime.BehaveResult.Failure;
break;
}
break;
default: Reset20(sender);
return Behave.Runtime.BehaveResult.Success;
break;
}
return Behave.Runtime.BehaveResult.Running;
}
private void Reset20(Behave.Runtime.Tree sender)
{if(!rst20)
{return;
}
idx20 = 0;
Reset21(sender);
Reset23(sender);
rst20 = false;
}
/// <summary>
/// Second use of decorator ID 43, here around node 22.
/// </summary>
private Behave.Runtime.BehaveResult Tick21(Behave.Runtime.Tree sender)
{rst21=true;
SetActiveComponent(21);
switch(sender.TickAgent(43, init21, sender, string.Empty, 0f))
{case Behave.Runtime.BehaveResult.Success: sender.LastTickedDecorator = 43;
switch(Tick22(sender))
{case Behave.Runtime.BehaveResult.Success: Reset21(sender);
return Behave.Runtime.BehaveResult.Success;
break;
case Behave.Runtime.BehaveResult.Failure: Reset21(sender);
return Behave.Runtime.BehaveResult.Failure;
break;
default: init21=false;
break;
}
break;
case Behave.Runtime.BehaveResult.Failure: sender.LastTickedDecorator = 43;
Reset21(sender);
return Behave.Runtime.BehaveResult.Success;
break;
default: sender.LastTickedDecorator = 43;
switch(Tick22(sender))
{case Behave.Runtime.BehaveResult.Success: Reset22(sender);
break;
case Behave.Runtime.BehaveResult.Failure: goto case Behave.Runtime.BehaveResult.Success;
break;
}
init21=false;
break;
}
return Behave.Runtime.BehaveResult.Running;
}
private void Reset21(Behave.Runtime.Tree sender)
{if(!rst21)
{return;
}
init21 = true;
sender.ResetAgent(43, sender, string.Empty, 0f);
Reset22(sender);
rst21 = false;
}
/// <summary>
/// ref22 is its own instance, so its progress does not mix with node 18's subtree of the same type.
/// </summary>
private Behave.Runtime.BehaveResult Tick22(Behave.Runtime.Tree sender)
{rst22=true;
SetActiveComponent(22);
switch(ref22.Tick(sender.ActiveAgent, sender, sender.ActiveData))
{case Behave.Runtime.BehaveResult.Success: Reset22(sender);
return Behave.Runtime.BehaveResult.Success;
break;
case Behave.Runtime.BehaveResult.Failure: Reset22(sender);
return Behave.Runtime.BehaveResult.Failure;
break;
}
return Behave.Runtime.BehaveResult.Running;
}
private void Reset22(Behave.Runtime.Tree sender)
{if(!rst22)
{return;
}
ref22.Reset(sender.ActiveAgent, sender, sender.ActiveData);
rst22 = false;
}
/// <summary>
/// ref23 is a separate instance from ref12, although both are BTBehaviourLibraryPetsT16.
/// </summary>
private Behave.Runtime.BehaveResult Tick23(Behave.Runtime.Tree sender)
{rst23=true;
SetActiveComponent(23);
switch(ref23.Tick(sender.ActiveAgent, sender, sender.ActiveData))
{case Behave.Runtime.BehaveResult.Success: Reset23(sender);
return Behave.Runtime.BehaveResult.Success;
break;
case Behave.Runtime.BehaveResult.Failure: Reset23(sender);
return Behave.Runtime.BehaveResult.Failure;
break;
}
return Behave.Runtime.BehaveResult.Running;
}
private void Reset23(Behave.Runtime.Tree sender)
{if(!rst23)
{return;
}
ref23.Reset(sender.ActiveAgent, sender, sender.ActiveData);
rst23 = false;
}
/// <summary>
/// Decorator ID 41 with argument 15 around node 25; node 11 uses the same ID with argument 3.
/// </summary>
private Behave.Runtime.BehaveResult Tick24(Behave.Runtime.Tree sender)
{rst24=true;
SetActiveComponent(24);
switch(sender.TickAgent(41, init24, sender, string.Empty, 15f))
{case Behave.Runtime.BehaveResult.Success: sender.LastTickedDecorator = 41;
switch(Tick25(sender))
{case Behave.Runtime.BehaveResult.Success: Reset24(sender);
return Behave.Runtime.BehaveResult.Success;
break;
case Behave.Runtime.BehaveResult.Failure: Reset24(sender);
return Behave.Runtime.BehaveResult.Failure;
break;
default: init24=false;
break;
}
break;
case Behave.Runtime.BehaveResult.Failure: sender.LastTickedDecorator = 41;
Reset24(sender);
return Behave.Runtime.BehaveResult.Success;
break;
default: sender.LastTickedDecorator = 41;
switch(Tick25(sender))
{case Behave.Runtime.BehaveResult.Success: Reset25(sender);
break;
case Behave.Runtime.BehaveResult.Failure: goto case Behave.Runtime.BehaveResult.Success;
break;
}
init24=false;
break;
}
return Behave.Runtime.BehaveResult.Running;
}
private void Reset24(Behave.Runtime.Tree sender)
{if(!rst24)
{return;
}
init24 = true;
sender.ResetAgent(41, sender, string.Empty, 15f);
Reset25(sender);
rst24 = false;
}
/// <summary>
/// Sequence of node 26 then node 28, one child per Tick.
/// </summary>
private Behave.Runtime.BehaveResult Tick25(Behave.Runtime.Tree sender)
{rst25=true;
SetActiveComponent(25);
switch(idx25)
{case 0: switch(Tick26(sender))
{case Behave.Runtime.BehaveResult.Success: idx25++;
if(idx25 >= 2)
{Reset25(sender);
return Behave.Runtime.BehaveResult.Success;
}
break;
case Behave.Runtime.BehaveResult.Failure: Reset25(sender);
return Behave.Runtime.BehaveResult.Failure;
break;
}
break;
case 1: switch(Tick28(sender))
{case Behave.Runtime.BehaveResult.Success: idx25++;
if(idx25 >= 2)
{Reset25(sender);
return Behave.Runtime.BehaveResult.Success;
}
break;
case Behave.Runtime.BehaveResult.Failure: Reset25(sender);
return Behave.Runtime.BehaveResult.Failure;
break;
}
break;
default: Reset25(sender);
return Behave.Runtime.BehaveResult.Success;
break;
}
return Behave.Runtime.BehaveResult.Running;
}
private void Reset25(Behave.Runtime.Tree sender)
{if(!rst25)
{return;
}
idx25 = 0;
Reset26(sender);
Reset28(sender);
rst25 = false;
}
/// <summary>
/// Decorator ID 40 with argument 30 around node 27, the third argument used with this ID after 15
/// and 3.
/// </summary>
private Behave.Runtime.BehaveResult Tick26(Behave.Runtime.Tree sender)
{rst26=true;
SetActiveComponent(26);
switch(sender.TickAgent(40, init26, sender, string.Empty, 30f))
{case Behave.Runtime.BehaveResult.Success: sender.LastTickedDecorator = 40;
switch(Tick27(sender))
{case Behave.Runtime.BehaveResult.Success: Reset26(sender);
return Behave.Runtime.BehaveResult.Success;
break;
case Behave.Runtime.BehaveResult.Failure: Reset26(sender);
return Behave.Runtime.BehaveResult.Failure;
break;
default: init26=false;
break;
}
break;
case Behave.Runtime.BehaveResult.Failure: sender.LastTickedDecorator = 40;
Reset26(sender);
return Behave.Runtime.BehaveResult.Success;
break;
default: sender.LastTickedDecorator = 40;
switch(Tick27(sender))
{case Behave.Runtime.BehaveResult.Success: Reset27(sender);
break;
case Behave.Runtime.BehaveResult.Failure: goto case Behave.Runtime.BehaveResult.Success;
break;
}
init26=false;
break;
}
return Behave.Runtime.BehaveResult.Running;
}
private void Reset26(Behave.Runtime.Tree sender)
{if(!rst26)
{return;
}
init26 = true;
sender.ResetAgent(40, sender, string.Empty, 30f);
Reset27(sender);
rst26 = false;
}
/// <summary>
/// Subtree ref27, ticked only while node 26's decorator has not failed.
/// </summary>
private Behave.Runtime.BehaveResult Tick27(Behave.Runtime.Tree sender)
{rst27=true;
SetActiveComponent(27);
switch(ref27.Tick(sender.ActiveAgent, sender, sender.ActiveData))
{case Behave.Runtime.BehaveResult.Success: Reset27(sender);
return Behave.Runtime.BehaveResult.Success;
break;
case Behave.Runtime.BehaveResult.Failure: Reset27(sender);
return Behave.Runtime.BehaveResult.Failure;
break;
}
return Behave.Runtime.BehaveResult.Running;
}
private void Reset27(Behave.Runtime.Tree sender)
{if(!rst27)
{return;
}
ref27.Reset(sender.ActiveAgent, sender, sender.ActiveData);
rst27 = false;
}
/// <summary>
/// Subtree ref28, second child of node 25.
/// </summary>
private Behave.Runtime.BehaveResult Tick28(Behave.Runtime.Tree sender)
{rst28=true;
SetActiveComponent(28);
switch(ref28.Tick(sender.ActiveAgent, sender, sender.ActiveData))
{case Behave.Runtime.BehaveResult.Success: Reset28(sender);
return Behave.Runtime.BehaveResult.Success;
break;
case Behave.Runtime.BehaveResult.Failure: Reset28(sender);
return Behave.Runtime.BehaveResult.Failure;
break;
}
return Behave.Runtime.BehaveResult.Running;
}
private void Reset28(Behave.Runtime.Tree sender)
{if(!rst28)
{return;
}
ref28.Reset(sender.ActiveAgent, sender, sender.ActiveData);
rst28 = false;
}
/// <summary>
/// Second child of the root. Its ref29 subtree runs only after node 30 has succeeded, and its
/// result finishes the root sequence.
/// </summary>
private Behave.Runtime.BehaveResult Tick29(Behave.Runtime.Tree sender)
{rst29=true;
SetActiveComponent(29);
switch(ref29.Tick(sender.ActiveAgent, sender, sender.ActiveData))
{case Behave.Runtime.BehaveResult.Success: Reset29(sender);
return Behave.Runtime.BehaveResult.Success;
break;
case Behave.Runtime.BehaveResult.Failure: Reset29(sender);
return Behave.Runtime.BehaveResult.Failure;
break;
}
return Behave.Runtime.BehaveResult.Running;
}
private void Reset29(Behave.Runtime.Tree sender)
{if(!rst29)
{return;
}
ref29.Reset(sender.ActiveAgent, sender, sender.ActiveData);
rst29 = false;
}
/// <summary>
/// Decorator ID 35 with argument 0 around node 1, the first child of the root. While the decorator
/// is Running, node 1 is ticked and restarted through Reset1 whenever it finishes. A decorator
/// Failure makes node 30 report Success, so the root moves on to node 29 on the next Tick.
/// </summary>
private Behave.Runtime.BehaveResult Tick30(Behave.Runtime.Tree sender)
{rst30=true;
SetActiveComponent(30);
switch(sender.TickAgent(35, init30, sender, string.Empty, 0f))
{case Behave.Runtime.BehaveResult.Success: sender.LastTickedDecorator = 35;
switch(Tick1(sender))
{case Behave.Runtime.BehaveResult.Success: Reset30(sender);
return Behave.Runtime.BehaveResult.Success;
break;
case Behave.Runtime.BehaveResult.Failure: Reset30(sender);
return Behave.Runtime.BehaveResult.Failure;
break;
default: init30=false;
break;
}
break;
case Behave.Runtime.BehaveResult.Failure: sender.LastTickedDecorator = 35;
Reset30(sender);
return Behave.Runtime.BehaveResult.Success;
break;
default: sender.LastTickedDecorator = 35;
switch(Tick1(sender))
{case Behave.Runtime.BehaveResult.Success: Reset1(sender);
break;
case Behave.Runtime.BehaveResult.Failure: goto case Behave.Runtime.BehaveResult.Success;
break;
}
init30=false;
break;
}
return Behave.Runtime.BehaveResult.Running;
}
/// <summary>
/// Restores init30, resets decorator 35 with its tick argument, then resets node 1 and, through it,
/// every node below.
/// </summary>
private void Reset30(Behave.Runtime.Tree sender)
{if(!rst30)
{return;
}
init30 = true;
sender.ResetAgent(35, sender, string.Empty, 0f);
Reset1(sender);
rst30 = false;
}
}
