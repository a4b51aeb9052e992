/*
 * Runs a fixed behaviour tree named "FLYING/DragonDeath" for one agent. The root is a sequence
 * that runs, in order: Stop; a "Death" animation under the IfNotFlying decorator; StopFlying then
 * a "Fly death" animation under the IfFlying decorator; DieEffect; NotifyDeath; PetLoseExperience;
 * Wait; and Destroy. Each node is a TickN/ResetN pair, and leaves call the sender tree's
 * TickAgent/ResetAgent with fixed IDs. This class dispatches those IDs to delegates registered
 * through the Set*Forward methods or ReflectForwards, falling back to the agent's own Tick/Reset.
 * Agent and data are exposed only while Tick or Reset runs, and a Reset requested mid-Tick is
 * deferred until the Tick ends.
 */
using Behave.Runtime;
public class BTBehaviourLibraryPetsT31 : Tree
{
float activeFloatParameter;
IAgent activeAgent;
object activeData;
Tree activeReferenceTree;
float lastTickTime;
int lastTicked;
bool tickActive;
bool resetRequest;
bool init;
/// <summary>
/// Per-ID delegates: AIF/DIF run when TickAgent gets init=true and can veto the node by returning
/// Failure, ATF/DTF replace the agent's Tick, and ARF/DRF replace its Reset; a null entry falls
/// back to the agent.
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
TickForward AIFDieEffect;
TickForward ATFDieEffect;
ResetForward ARFDieEffect;
TickForward AIFNotifyDeath;
TickForward ATFNotifyDeath;
ResetForward ARFNotifyDeath;
TickForward AIFPetLoseExperience;
TickForward ATFPetLoseExperience;
ResetForward ARFPetLoseExperience;
TickForward AIFDestroy;
TickForward ATFDestroy;
ResetForward ARFDestroy;
TickForward AIFStopFlying;
TickForward ATFStopFlying;
ResetForward ARFStopFlying;
TickForward DIFIfNotFlying;
TickForward DTFIfNotFlying;
ResetForward DRFIfNotFlying;
TickForward DIFIfFlying;
TickForward DTFIfFlying;
ResetForward DRFIfFlying;
/// <summary>
/// Index of the root sequence's next child, from 0 to 7; Reset0 puts it back to 0.
/// </summary>
int idx0;
/// <summary>
/// rstN is set when node N is ticked and cleared when it is reset, so ResetN does nothing for a
/// node that has not been ticked since its last reset.
/// </summary>
bool rst0;
bool rst1;
bool rst2;
bool rst3;
bool rst4;
/// <summary>
/// Index of the next child in the two-step sequence under the IfFlying decorator, 0 or 1.
/// </summary>
int idx5;
bool rst5;
bool rst6;
bool rst7;
bool rst8;
bool rst9;
bool rst10;
bool rst11;
bool rst12;
/// <summary>
/// Sets up the tree for an agent; with reflectAgent false, no forwards are bound and every ID goes
/// to the agent's own Tick/Reset until the Set*Forward methods are called.
/// </summary>
internal BTBehaviourLibraryPetsT31(IAgent agent, bool reflectAgent)
{
activeComponent = -1;
activeID = -1;
activeStringParameter = string.Empty;
activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
// initN stays true until leaf N reports Running, telling TickAgent to run the init forward first;
// nodes 0 and 5 are sequences, so they have no init flag.
init1 = true;
init2 = true;
init3 = true;
init4 = true;
init6 = true;
init7 = true;
init8 = true;
init9 = true;
init10 = true;
init11 = true;
init12 = true;
Core.Init();
base.Init(agent);
// Forwards are looked up on the agent object itself.
if (reflectAgent)
{
ReflectForwards(agent);
}
}
internal BTBehaviourLibraryPetsT31(IAgent agent) : this(agent, true)
{
}
/// <summary>
/// These initializers hold the same starting values the agent constructor assigns; the
/// parameterless constructor relies on them alone.
/// </summary>
int activeComponent = -1;
int activeID = -1;
string activeStringParameter = string.Empty;
BLBehaviourLibraryPets.ContextType activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
BLBehaviourLibraryPets.ActionType lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
BLBehaviourLibraryPets.DecoratorType lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
bool init1 = true;
bool init2 = true;
bool init3 = true;
bool init4 = true;
bool init6 = true;
bool init7 = true;
bool init8 = true;
bool init9 = true;
bool init10 = true;
bool init11 = true;
bool init12 = true;
/// <summary>
/// Does not call base.Init or bind forwards, so it has no agent until one is set up elsewhere.
/// </summary>
internal BTBehaviourLibraryPetsT31()
{
Core.Init();
}
public override System.Type LibraryActions
{
get
{
return typeof(BLBehaviourLibraryPets.ActionType);
}
}
public override int ActiveContext
{
set
{
// The context is cleared back to Unknown at the end of Reset.
activeContext = (BLBehaviourLibraryPets.ContextType)value;
}
}
public override float Frequency
{
get
{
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
public override IAgent ActiveAgent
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
public override int LastTickedAction
{
// Both this and LastTickedDecorator write the shared lastTicked, so it holds whichever of the two
// was set most recently.
set
{
lastTickedAction = (BLBehaviourLibraryPets.ActionType)value;
lastTicked = (int)lastTickedAction;
}
}
public override int LastTickedDecorator
{
set
{
lastTickedDecorator = (BLBehaviourLibraryPets.DecoratorType)value;
lastTicked = (int)lastTickedDecorator;
}
}
public override string Name
{
get
{
return "FLYING/DragonDeath";
}
}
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
public override Tree ActiveReferenceTree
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
return null;
}
}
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
/// Records which node (0 to 12) is currently being ticked and drops any reference tree tied to the
/// previous node.
/// </summary>
void SetActiveComponent(int id)
{
activeComponent = id;
activeReferenceTree = null;
}
/// <summary>
/// Publishes agent and data only for the duration of the root tick, then clears them so later
/// property reads see null.
/// </summary>
public override BehaveResult Tick(IAgent agent, Tree sender, object data)
{
tickActive = true;
activeAgent = agent;
activeData = data;
lastTickTime = Resources.Time;BehaveResult o = Tick0(sender);
activeData = null;
activeAgent = null;
tickActive = false;
// A Reset called while the tick was running was deferred by setting resetRequest; it is performed
// here with the same arguments after the agent and data have been cleared.
if (resetRequest)
{
Reset(agent, sender, data);
}
return o;
}
public override void Reset(IAgent agent, Tree sender, object data)
{
// Resetting nodes in the middle of their own tick would corrupt idx and init state, so the request
// is remembered and Tick carries it out afterwards.
if (tickActive)
{
resetRequest = true;
return;
}
resetRequest = false;
activeAgent = agent;
activeData = data;
Reset0(sender);
activeData = null;
activeAgent = null;
// After the nodes reset, the last ticked action, decorator and context return to Unknown.
lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
}
/// <summary>
/// Dispatches one leaf ID: with init true, a registered init forward runs first and a Failure from
/// it ends the call; otherwise the tick forward, or failing that the agent's own Tick, produces the
/// result.
/// </summary>
public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter)
{
BehaveResult o = BehaveResult.Success;
activeID = id;
this.init = init;
activeStringParameter = stringParameter;
activeFloatParameter = floatParameter;int p = id;
switch (p) {
case 22:
// For example, on a Stop node's first tick with AIFStop returning Running and ATFStop null, the
// result comes from sender.ActiveAgent.Tick.
if (init && AIFStop != null && AIFStop(sender) == BehaveResult.Failure)
{
o = BehaveResult.Failure;
}
else if (ATFStop != null)
{
o = ATFStop(sender);
}
else
{
o = sender.ActiveAgent.Tick(sender);
}
break;
case 20:
if (init && AIFStartAnimation != null && AIFStartAnimation(sender) == BehaveResult.Failure)
{
o = BehaveResult.Failure;
}
else if (ATFStartAnimation != null)
{
o = ATFStartAnimation(sender);
}
else
{
o = sender.ActiveAgent.Tick(sender);
}
break;
case 25:
if (init && AIFWait != null && AIFWait(sender) == BehaveResult.Failure)
{
o = BehaveResult.Failure;
}
else if (ATFWait != null)
{
o = ATFWait(sender);
}
else
{
o = sender.ActiveAgent.Tick(sender);
}
break;
case 5:
if (init && AIFDieEffect != null && AIFDieEffect(sender) == BehaveResult.Failure)
{
o = BehaveResult.Failure;
}
else if (ATFDieEffect != null)
{
o = ATFDieEffect(sender);
}
else
{
o = sender.ActiveAgent.Tick(sender);
}
break;
case 16:
if (init && AIFNotifyDeath != null && AIFNotifyDeath(sender) == BehaveResult.Failure)
{
o = BehaveResult.Failure;
}
else if (ATFNotifyDeath != null)
{
o = ATFNotifyDeath(sender);
}
else
{
o = sender.ActiveAgent.Tick(sender);
}
break;
case 17:
if (init && AIFPetLoseExperience != null && AIFPetLoseExperience(sender) == BehaveResult.Failure)
{
o = BehaveResult.Failure;
}
else if (ATFPetLoseExperience != null)
{
o = ATFPetLoseExperience(sender);
}
else
{
o = sender.ActiveAgent.Tick(sender);
}
break;
case 4:
if (init && AIFDestroy != null && AIFDestroy(sender) == BehaveResult.Failure)
{
o = BehaveResult.Failure;
}
else if (ATFDestroy != null)
{
o = ATFDestroy(sender);
}
else
{
o = sender.ActiveAgent.Tick(sender);
}
break;
case 23:
if (init && AIFStopFlying != null && AIFStopFlying(sender) == BehaveResult.Failure)
{
o = BehaveResult.Failure;
}
else if (ATFStopFlying != null)
{
o = ATFStopFlying(sender);
}
else
{
o = sender.ActiveAgent.Tick(sender);
}
break;
case 31:
if (init && DIFIfNotFlying != null && DIFIfNotFlying(sender) == BehaveResult.Failure)
{
o = BehaveResult.Failure;
}
else if (DTFIfNotFlying != null)
{
o = DTFIfNotFlying(sender);
}
else
{
o = sender.ActiveAgent.Tick(sender);
}
break;
case 29:
if (init && DIFIfFlying != null && DIFIfFlying(sender) == BehaveResult.Failure)
{
o = BehaveResult.Failure;
}
else if (DTFIfFlying != null)
{
o = DTFIfFlying(sender);
}
else
{
o = sender.ActiveAgent.Tick(sender);
}
break;
default:
// IDs not used by this tree are logged and treated as Failure.
Resources.LogError("Tree evaluation error: Invalid ID: " + id);
o = BehaveResult.Failure;
break;
}
// The active ID and parameters are only meaningful during the dispatch, so they are cleared before
// returning.
activeID = -1;
activeStringParameter = string.Empty;
activeFloatParameter = 0f;
return o;
}
/// <summary>
/// Resets one leaf ID: a registered reset forward replaces the agent's Reset and returns early.
/// </summary>
public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter)
{
activeID = id;
activeStringParameter = stringParameter;
activeFloatParameter = floatParameter;int o = id;
switch (o) {
case 22:
if (ARFStop != null)
{
ARFStop(sender);
activeID = -1;
return;
}
break;
case 20:
if (ARFStartAnimation != null)
{
ARFStartAnimation(sender);
activeID = -1;
return;
}
break;
case 25:
if (ARFWait != null)
{
ARFWait(sender);
activeID = -1;
return;
}
break;
case 5:
if (ARFDieEffect != null)
{
ARFDieEffect(sender);
activeID = -1;
return;
}
break;
case 16:
if (ARFNotifyDeath != null)
{
ARFNotifyDeath(sender);
activeID = -1;
return;
}
break;
case 17:
if (ARFPetLoseExperience != null)
{
ARFPetLoseExperience(sender);
activeID = -1;
return;
}
break;
case 4:
if (ARFDestroy != null)
{
ARFDestroy(sender);
activeID = -1;
return;
}
break;
case 23:
if (ARFStopFlying != null)
{
ARFStopFlying(sender);
activeID = -1;
return;
}
break;
case 31:
if (DRFIfNotFlying != null)
{
DRFIfNotFlying(sender);
activeID = -1;
return;
}
break;
case 29:
if (DRFIfFlying != null)
{
DRFIfFlying(sender);
activeID = -1;
return;
}
break;
}
// Reached when no reset forward is registered, including for IDs this tree does not use.
sender.ActiveAgent.Reset(sender);
activeID = -1;
activeStringParameter = string.Empty;
activeFloatParameter = 0f;
}
/// <summary>
/// Stores the init delegate for an ID and returns false for IDs this tree does not use; passing
/// null restores the agent fallback.
/// </summary>
public override bool SetInitForward(int id, TickForward init)
{
int o = id;
switch (o) {
case 22:
AIFStop = init;
return true;
case 20:
AIFStartAnimation = init;
return true;
case 25:
AIFWait = init;
return true;
case 5:
AIFDieEffect = init;
return true;
case 16:
AIFNotifyDeath = init;
return true;
case 17:
AIFPetLoseExperience = init;
return true;
case 4:
AIFDestroy = init;
return true;
case 23:
AIFStopFlying = init;
return true;
case 31:
DIFIfNotFlying = init;
return true;
case 29:
DIFIfFlying = init;
return true;
default:
return false;
}
}
/// <summary>
/// Same ID mapping as SetInitForward, for the delegate that replaces the agent's Tick.
/// </summary>
public override bool SetTickForward(int id, TickForward tick)
{
int o = id;
switch (o) {
case 22:
ATFStop = tick;
return true;
case 20:
ATFStartAnimation = tick;
return true;
case 25:
ATFWait = tick;
return true;
case 5:
ATFDieEffect = tick;
return true;
case 16:
ATFNotifyDeath = tick;
return true;
case 17:
ATFPetLoseExperience = tick;
return true;
case 4:
ATFDestroy = tick;
return true;
case 23:
ATFStopFlying = tick;
return true;
case 31:
DTFIfNotFlying = tick;
return true;
case 29:
DTFIfFlying = tick;
return true;
default:
return false;
}
}
/// <summary>
/// Same ID mapping, for the delegate that replaces the agent's Reset.
/// </summary>
public override bool SetResetForward(int id, ResetForward reset)
{
int o = id;
switch (o) {
case 22:
ARFStop = reset;
return true;
case 20:
ARFStartAnimation = reset;
return true;
case 25:
ARFWait = reset;
return true;
case 5:
ARFDieEffect = reset;
return true;
case 16:
ARFNotifyDeath = reset;
return true;
case 17:
ARFPetLoseExperience = reset;
return true;
case 4:
ARFDestroy = reset;
return true;
case 23:
ARFStopFlying = reset;
return true;
case 31:
DRFIfNotFlying = reset;
return true;
case 29:
DRFIfFlying = reset;
return true;
default:
return false;
}
}
/// <summary>
/// Hands each ID with its name to the base ReflectForwards; the IDs must stay in line with those in
/// TickAgent and ResetAgent.
/// </summary>
public override void ReflectForwards(object target)
{
if (target != null)
{
base.ReflectForwards(target, 22, "StopAction");
base.ReflectForwards(target, 20, "StartAnimationAction");
base.ReflectForwards(target, 25, "WaitAction");
base.ReflectForwards(target, 5, "DieEffectAction");
base.ReflectForwards(target, 16, "NotifyDeathAction");
base.ReflectForwards(target, 17, "PetLoseExperienceAction");
base.ReflectForwards(target, 4, "DestroyAction");
base.ReflectForwards(target, 23, "StopFlyingAction");
base.ReflectForwards(target, 31, "IfNotFlyingDecorator");
base.ReflectForwards(target, 29, "IfFlyingDecorator");
}
}
/// <summary>
/// Root sequence: ticks the child at idx0, advances on Success and fails as a whole when any child
/// fails.
/// </summary>
BehaveResult Tick0(Tree sender)
{
rst0 = true;
SetActiveComponent(0);
BehaveResult o;
switch (idx0)
{
case 0:
o=Tick1(sender);
break;
case 1:
o=Tick2(sender);
break;
case 2:
o=Tick4(sender);
break;
case 3:
o=Tick8(sender);
break;
case 4:
o=Tick9(sender);
break;
case 5:
o=Tick10(sender);
break;
case 6:
o=Tick11(sender);
break;
case 7:
o=Tick12(sender);
break;
default:
// An out-of-range index resets the sequence and counts as finished.
Reset0(sender);
return BehaveResult.Success;
}
switch (o)
{
case BehaveResult.Success:
idx0++;
if (idx0 >= 8)
{
Reset0(sender);
return BehaveResult.Success;
}
// After child 0 or child 1 succeeds, the next child runs in the same tick; later successes return
// Running and wait for the next tree tick. For example, Stop succeeds (idx0 becomes 1) and
// recursion ticks the IfNotFlying branch; that succeeds (idx0 becomes 2) and recursion ticks the
// IfFlying branch; its success makes idx0 3 and returns Running, so DieEffect starts on the next
// Tick.
switch (idx0 - 1)
{
case 0:
return Tick0(sender);
case 1:
return Tick0(sender);
default:
return BehaveResult.Running;
}
// Any failing child resets every child that has been ticked and restarts the sequence from index 0
// next time.
case BehaveResult.Failure:
Reset0(sender);
return BehaveResult.Failure;
default:
return BehaveResult.Running;
}
}
/// <summary>
/// Resets the children in order; each child skips itself when its rst flag is clear.
/// </summary>
void Reset0(Tree sender)
{
if (!rst0)
{
return;
}
idx0 = 0;
Reset1(sender);
Reset2(sender);
Reset4(sender);
Reset8(sender);
Reset9(sender);
Reset10(sender);
Reset11(sender);
Reset12(sender);
rst0 = false;
}
/// <summary>
/// Leaf pattern shared by Tick1, Tick3, and Tick6 to Tick12: tick one ID through the sender, record
/// it as the last ticked action, and reset the leaf as soon as it finishes.
/// </summary>
BehaveResult Tick1(Tree sender)
{
rst1 = true;
SetActiveComponent(1);
BehaveResult o = sender.TickAgent(22, init1, sender, string.Empty, 0f);
sender.LastTickedAction = (int)22;
// Init stays false only while the leaf is Running, so the next tick after a finish starts with
// init true again.
init1 = o != BehaveResult.Running;
switch (o)
{
case BehaveResult.Success:
Reset1(sender);
return BehaveResult.Success;
case BehaveResult.Failure:
Reset1(sender);
return BehaveResult.Failure;
default:
return BehaveResult.Running;
}
}
void Reset1(Tree sender)
{
if (!rst1)
{
return;
}
init1 = true;
sender.ResetAgent(22, sender, string.Empty, 0f);
rst1 = false;
}
/// <summary>
/// Decorator node: the IfNotFlying result (31) decides whether child node 3 runs.
/// </summary>
BehaveResult Tick2(Tree sender)
{
rst2 = true;
SetActiveComponent(2);
BehaveResult o = sender.TickAgent(31, init2, sender, string.Empty, 0f);
sender.LastTickedDecorator = (int)31;
switch (o)
{
case BehaveResult.Success:
// When the decorator succeeds, the child's Success or Failure becomes the node's result and resets
// the decorator as well.
switch (Tick3(sender))
{
case BehaveResult.Success:
Reset2(sender);
return BehaveResult.Success;
case BehaveResult.Failure:
Reset2(sender);
return BehaveResult.Failure;
default:
init2 = false;
return BehaveResult.Running;
}
case BehaveResult.Failure:
// A failing decorator skips its child and reports Success, so the root sequence goes on to the
// next step.
Reset2(sender);
return BehaveResult.Success;
default:
// While the decorator is Running, the child is still ticked; a finished child is reset on its own
// and the decorator keeps running.
switch (Tick3(sender))
{
case BehaveResult.Success:
case BehaveResult.Failure:
Reset3(sender);
break;
}
init2 = false;
return BehaveResult.Running;
}
}
void Reset2(Tree sender)
{
if (!rst2)
{
return;
}
init2 = true;
sender.ResetAgent(31, sender, string.Empty, 0f);
Reset3(sender);
rst2 = false;
}
/// <summary>
/// Starts the animation with string parameter "Death"; Reset3 passes the same parameter.
/// </summary>
BehaveResult Tick3(Tree sender)
{
rst3 = true;
SetActiveComponent(3);
BehaveResult o = sender.TickAgent(20, init3, sender, "Death", 0f);
sender.LastTickedAction = (int)20;
init3 = o != BehaveResult.Running;
switch (o)
{
case BehaveResult.Success:
Reset3(sender);
return BehaveResult.Success;
case BehaveResult.Failure:
Reset3(sender);
return BehaveResult.Failure;
default:
return BehaveResult.Running;
}
}
void Reset3(Tree sender)
{
if (!rst3)
{
return;
}
init3 = true;
sender.ResetAgent(20, sender, "Death", 0f);
rst3 = false;
}
/// <summary>
/// Same decorator pattern as Tick2, using IfFlying (29) around the two-step sequence in node 5.
/// </summary>
BehaveResult Tick4(Tree sender)
{
rst4 = true;
SetActiveComponent(4);
BehaveResult o = sender.TickAgent(29, init4, sender, string.Empty, 0f);
sender.LastTickedDecorator = (int)29;
switch (o)
{
case BehaveResult.Success:
switch (Tick5(sender))
{
case BehaveResult.Success:
Reset4(sender);
return BehaveResult.Success;
case BehaveResult.Failure:
Reset4(sender);
return BehaveResult.Failure;
default:
init4 = false;
return BehaveResult.Running;
}
case BehaveResult.Failure:
Reset4(sender);
return BehaveResult.Success;
default:
switch (Tick5(sender))
{
case BehaveResult.Success:
case BehaveResult.Failure:
Reset5(sender);
break;
}
init4 = false;
return BehaveResult.Running;
}
}
void Reset4(Tree sender)
{
if (!rst4)
{
return;
}
init4 = true;
sender.ResetAgent(29, sender, string.Empty, 0f);
Reset5(sender);
rst4 = false;
}
/// <summary>
/// Sequence of StopFlying then the "Fly death" animation; both positions recurse, so the steps run
/// back to back within one tick. For example, StopFlying succeeds (idx5 becomes 1) and recursion
/// ticks the animation; its success makes idx5 2, which resets the sequence and returns Success.
/// </summary>
BehaveResult Tick5(Tree sender)
{
rst5 = true;
SetActiveComponent(5);
BehaveResult o;
switch (idx5)
{
case 0:
o=Tick6(sender);
break;
case 1:
o=Tick7(sender);
break;
default:
Reset5(sender);
return BehaveResult.Success;
}
switch (o)
{
case BehaveResult.Success:
idx5++;
if (idx5 >= 2)
{
Reset5(sender);
return BehaveResult.Success;
}
switch (idx5 - 1)
{
case 0:
return Tick5(sender);
case 1:
return Tick5(sender);
default:
return BehaveResult.Running;
}
case BehaveResult.Failure:
Reset5(sender);
return BehaveResult.Failure;
default:
return BehaveResult.Running;
}
}
void Reset5(Tree sender)
{
if (!rst5)
{
return;
}
idx5 = 0;
Reset6(sender);
Reset7(sender);
rst5 = false;
}
/// <summary>
/// StopFlying leaf (23), the first step under IfFlying.
/// </summary>
BehaveResult Tick6(Tree sender)
{
rst6 = true;
SetActiveComponent(6);
BehaveResult o = sender.TickAgent(23, init6, sender, string.Empty, 0f);
sender.LastTickedAction = (int)23;
init6 = o != BehaveResult.Running;
switch (o)
{
case BehaveResult.Success:
Reset6(sender);
return BehaveResult.Success;
case BehaveResult.Failure:
Reset6(sender);
return BehaveResult.Failure;
default:
return BehaveResult.Running;
}
}
void Reset6(Tree sender)
{
if (!rst6)
{
return;
}
init6 = true;
sender.ResetAgent(23, sender, string.Empty, 0f);
rst6 = false;
}
/// <summary>
/// Uses the same StartAnimation ID (20) as node 3, but with the string parameter "Fly death".
/// </summary>
BehaveResult Tick7(Tree sender)
{
rst7 = true;
SetActiveComponent(7);
BehaveResult o = sender.TickAgent(20, init7, sender, "Fly death", 0f);
sender.LastTickedAction = (int)20;
init7 = o != BehaveResult.Running;
switch (o)
{
case BehaveResult.Success:
Reset7(sender);
return BehaveResult.Success;
case BehaveResult.Failure:
Reset7(sender);
return BehaveResult.Failure;
default:
return BehaveResult.Running;
}
}
void Reset7(Tree sender)
{
if (!rst7)
{
return;
}
init7 = true;
sender.ResetAgent(20, sender, "Fly death", 0f);
rst7 = false;
}
/// <summary>
/// DieEffect leaf (5), the fourth root step; it is the first step to start on a tree tick of its
/// own.
/// </summary>
BehaveResult Tick8(Tree sender)
{
rst8 = true;
SetActiveComponent(8);
BehaveResult o = sender.TickAgent(5, init8, sender, string.Empty, 0f);
sender.LastTickedAction = (int)5;
init8 = o != BehaveResult.Running;
switch (o)
{
case BehaveResult.Success:
Reset8(sender);
return BehaveResult.Success;
case BehaveResult.Failure:
Reset8(sender);
return BehaveResult.Failure;
default:
return BehaveResult.Running;
}
}
void Reset8(Tree sender)
{
if (!rst8)
{
return;
}
init8 = true;
sender.ResetAgent(5, sender, string.Empty, 0f);
rst8 = false;
}
/// <summary>
/// NotifyDeath leaf (16).
/// </summary>
BehaveResult Tick9(Tree sender)
{
rst9 = true;
SetActiveComponent(9);
BehaveResult o = sender.TickAgent(16, init9, sender, string.Empty, 0f);
sender.LastTickedAction = (int)16;
init9 = o != BehaveResult.Running;
switch (o)
{
case BehaveResult.Success:
Reset9(sender);
return BehaveResult.Success;
case BehaveResult.Failure:
Reset9(sender);
return BehaveResult.Failure;
default:
return BehaveResult.Running;
}
}
void Reset9(Tree sender)
{
if (!rst9)
{
return;
}
init9 = true;
sender.ResetAgent(16, sender, string.Empty, 0f);
rst9 = false;
}
/// <summary>
/// PetLoseExperience leaf (17).
/// </summary>
BehaveResult Tick10(Tree sender)
{
rst10 = true;
SetActiveComponent(10);
BehaveResult o = sender.TickAgent(17, init10, sender, string.Empty, 0f);
sender.LastTickedAction = (int)17;
init10 = o != BehaveResult.Running;
switch (o)
{
case BehaveResult.Success:
Reset10(sender);
return BehaveResult.Success;
case BehaveResult.Failure:
Reset10(sender);
return BehaveResult.Failure;
default:
return BehaveResult.Running;
}
}
void Reset10(Tree sender)
{
if (!rst10)
{
return;
}
init10 = true;
sender.ResetAgent(17, sender, string.Empty, 0f);
rst10 = false;
}
/// <summary>
/// Wait leaf (25), the only node here that passes a nonzero float parameter (5), both on tick and
/// on reset.
/// </summary>
BehaveResult Tick11(Tree sender)
{
rst11 = true;
SetActiveComponent(11);
BehaveResult o = sender.TickAgent(25, init11, sender, string.Empty, 5f);
sender.LastTickedAction = (int)25;
init11 = o != BehaveResult.Running;
switch (o)
{
case BehaveResult.Success:
Reset11(sender);
return BehaveResult.Success;
case BehaveResult.Failure:
Reset11(sender);
return BehaveResult.Failure;
default:
return BehaveResult.Running;
}
}
void Reset11(Tree sender)
{
if (!rst11)
{
return;
}
init11 = true;
sender.ResetAgent(25, sender, string.Empty, 5f);
rst11 = false;
}
/// <summary>
/// Destroy leaf (4), the last root step; its Success makes idx0 reach 8, which resets the root and
/// completes the tree.
/// </summary>
BehaveResult Tick12(Tree sender)
{
rst12 = true;
SetActiveComponent(12);
BehaveResult o = sender.TickAgent(4, init12, sender, string.Empty, 0f);
sender.LastTickedAction = (int)4;
init12 = o != BehaveResult.Running;
switch (o)
{
case BehaveResult.Success:
Reset12(sender);
return BehaveResult.Success;
case BehaveResult.Failure:
Reset12(sender);
return BehaveResult.Failure;
default:
return BehaveResult.Running;
}
}
void Reset12(Tree sender)
{
if (!rst12)
{
return;
}
init12 = true;
sender.ResetAgent(4, sender, string.Empty, 0f);
rst12 = false;
}
}
