/*
 * Runs a fixed behaviour tree named FLYING/PlayerInRange as an unrolled state machine in which
 * each TickN/ResetN pair is one node and Tick0 is the root sequence over three decorator branches.
 * Leaf actions and decorators are not executed here: a node calls sender.TickAgent or
 * sender.ResetAgent with an id. This class's TickAgent routes that id to delegates installed
 * through SetInitForward, SetTickForward and SetResetForward, and falls back to the sender's
 * ActiveAgent when no delegate is set. The idxN fields remember which child a sequence is on
 * across ticks, the initN flags mark the first tick of a run, and the rstN flags make a reset do
 * work only after its node was ticked. Tick wraps the root with the agent and data, and any Reset
 * requested during a tick is deferred until the tick finishes.
 */
using Behave.Runtime;
using System;

/// <summary>
/// Node numbers used by SetActiveComponent (0 to 22) are separate from the action and decorator ids
/// (8 to 41) passed to TickAgent. For example, node 5 ticks id 22 and node 22 ticks id 11.
/// </summary>
public class BTBehaviourLibraryPetsT41 : Behave.Runtime.Tree
{

/// <summary>
/// Node number last entered by a TickN call through SetActiveComponent. It is -1 until the first
/// tick and is not cleared when a tick ends.
/// </summary>
int activeComponent = -1;
/// <summary>
/// Action or decorator id currently being dispatched by TickAgent or ResetAgent; set back to -1
/// when that dispatch returns.
/// </summary>
int activeID = -1;
/// <summary>
/// Parameters of the current dispatch, which forwarded handlers read through ActiveStringParameter
/// and ActiveFloatParameter. Examples are "Idle" or "Fly" for id 20, 6 for ids 40 and 41, and 0.2
/// for id 33.
/// </summary>
string activeStringParameter = string.Empty;
float activeFloatParameter;
/// <summary>
/// Agent and data are non-null only while Tick or Reset runs; both are nulled again before those
/// methods return.
/// </summary>
Behave.Runtime.IAgent activeAgent;
object activeData;
/// <summary>
/// Set through the ActiveContext setter and put back to Unknown by Reset.
/// </summary>
BLBehaviourLibraryPets.ContextType activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
/// <summary>
/// Filled by the LastTickedAction and LastTickedDecorator setters; Reset returns both to Unknown.
/// </summary>
BLBehaviourLibraryPets.ActionType lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
BLBehaviourLibraryPets.DecoratorType lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
/// <summary>
/// Sub-tree of the node currently being ticked: ref9 while node 9 is active, ref18 for node 18,
/// otherwise null.
/// </summary>
Behave.Runtime.Tree activeReferenceTree;

/// <summary>
/// Calls Core.Init before the base Init(agent). When reflectAgent is true, it then passes the agent
/// to ReflectForwards so handler names can be looked up on it.
/// </summary>
internal BTBehaviourLibraryPetsT41(Behave.Runtime.IAgent agent, bool reflectAgent)
{
Behave.Runtime.Core.Init();
Init(agent);
if (reflectAgent)
{
ReflectForwards(agent);
}
}

/// <summary>
/// Shorthand for the two-argument constructor that always reflects the agent.
/// </summary>
internal BTBehaviourLibraryPetsT41(Behave.Runtime.IAgent agent) : this(agent, true)
{
}



/// <summary>
/// Time of the latest Tick call, taken from Resources.Time.
/// </summary>
float lastTickTime;
/// <summary>
/// Integer form of whichever of LastTickedAction or LastTickedDecorator was assigned most recently,
/// since both setters write it.
/// </summary>
int lastTicked;
/// <summary>
/// True only inside Tick. Reset checks it to postpone itself, and resetRequest records that a
/// postponed reset is still owed.
/// </summary>
bool tickActive;
bool resetRequest;
/// <summary>
/// Copy of the init flag from the latest TickAgent call, kept for handlers to inspect.
/// </summary>
bool init;
/// <summary>
/// Per-node first-tick flags. Each starts true, goes false while its node keeps returning Running,
/// and becomes true again when the node finishes or is reset. As a result, TickAgent runs an init
/// forward only at the start of a run.
/// </summary>
bool init1 = true;
bool init3 = true;
bool init5 = true;
bool init6 = true;
bool init7 = true;
bool init8 = true;
/// <summary>
/// Sub-tree instance ticked by node 9. It is created with this tree and reused across runs: it is
/// reset, never replaced.
/// </summary>
BTBehaviourLibraryPetsT38 ref9 = new BTBehaviourLibraryPetsT38();
bool init10 = true;
bool init12 = true;
bool init14 = true;
bool init15 = true;
bool init16 = true;
bool init17 = true;
/// <summary>
/// Sub-tree for node 18, created and reused the same way as ref9.
/// </summary>
BTBehaviourLibraryPetsT39 ref18 = new BTBehaviourLibraryPetsT39();
bool init19 = true;
bool init21 = true;
bool init22 = true;

/// <summary>
/// Delegate slots for each action (AIF init, ATF tick, ARF reset) and each decorator (DIF, DTF,
/// DRF). A null slot makes TickAgent or ResetAgent fall back to the sender's ActiveAgent.
/// </summary>
Behave.Runtime.TickForward AIFStop;
Behave.Runtime.TickForward ATFStop;
Behave.Runtime.ResetForward ARFStop;
Behave.Runtime.TickForward AIFStartAnimation;
Behave.Runtime.TickForward ATFStartAnimation;
Behave.Runtime.ResetForward ARFStartAnimation;
Behave.Runtime.TickForward AIFWait;
Behave.Runtime.TickForward ATFWait;
Behave.Runtime.ResetForward ARFWait;
Behave.Runtime.TickForward AIFWalkRandomDir;
Behave.Runtime.TickForward ATFWalkRandomDir;
Behave.Runtime.ResetForward ARFWalkRandomDir;
Behave.Runtime.TickForward AIFEnableBreath;
Behave.Runtime.TickForward ATFEnableBreath;
Behave.Runtime.ResetForward ARFEnableBreath;
Behave.Runtime.TickForward AIFFlyRandomDir;
Behave.Runtime.TickForward ATFFlyRandomDir;
Behave.Runtime.ResetForward ARFFlyRandomDir;
Behave.Runtime.TickForward AIFFlyRandomDirHorisontal;
Behave.Runtime.TickForward ATFFlyRandomDirHorisontal;
Behave.Runtime.ResetForward ARFFlyRandomDirHorisontal;
Behave.Runtime.TickForward AIFStopFlying;
Behave.Runtime.TickForward ATFStopFlying;
Behave.Runtime.ResetForward ARFStopFlying;
Behave.Runtime.TickForward AIFFacePlayer;
Behave.Runtime.TickForward ATFFacePlayer;
Behave.Runtime.ResetForward ARFFacePlayer;
Behave.Runtime.TickForward AIFJump;
Behave.Runtime.TickForward ATFJump;
Behave.Runtime.ResetForward ARFJump;
Behave.Runtime.TickForward AIFFly;
Behave.Runtime.TickForward ATFFly;
Behave.Runtime.ResetForward ARFFly;
Behave.Runtime.TickForward DIFDuration;
Behave.Runtime.TickForward DTFDuration;
Behave.Runtime.ResetForward DRFDuration;
Behave.Runtime.TickForward DIFIfGrounded;
Behave.Runtime.TickForward DTFIfGrounded;
Behave.Runtime.ResetForward DRFIfGrounded;
Behave.Runtime.TickForward DIFWhilePlayerInRange;
Behave.Runtime.TickForward DTFWhilePlayerInRange;
Behave.Runtime.ResetForward DRFWhilePlayerInRange;
Behave.Runtime.TickForward DIFWhilePlayerNotInRange;
Behave.Runtime.TickForward DTFWhilePlayerNotInRange;
Behave.Runtime.ResetForward DRFWhilePlayerNotInRange;
Behave.Runtime.TickForward DIFIfRandom;
Behave.Runtime.TickForward DTFIfRandom;
Behave.Runtime.ResetForward DRFIfRandom;
Behave.Runtime.TickForward DIFIfNotFlying;
Behave.Runtime.TickForward DTFIfNotFlying;
Behave.Runtime.ResetForward DRFIfNotFlying;
Behave.Runtime.TickForward DIFIfFlying;
Behave.Runtime.TickForward DTFIfFlying;
Behave.Runtime.ResetForward DRFIfFlying;

/// <summary>
/// Builds the tree without an agent: only Core.Init runs, so neither the base Init nor
/// ReflectForwards is called.
/// </summary>
internal BTBehaviourLibraryPetsT41()
{
Behave.Runtime.Core.Init();
}

public override Type LibraryActions
{
    get { return typeof(BLBehaviourLibraryPets.ActionType); }
}

/// <summary>
/// Write-only; the int is cast to ContextType with no range check.
/// </summary>
public override int ActiveContext
{
    set
    {
        activeContext = (BLBehaviourLibraryPets.ContextType)value;
    }
}

/// <summary>
/// Fixed value of 3 reported to the runtime for this tree.
/// </summary>
public override float Frequency
{
    get { return 3.0E+00f; }
}

public override string ActiveStringParameter
{
    get { return activeStringParameter; }
}

public override float ActiveFloatParameter
{
    get { return activeFloatParameter; }
}

public override Behave.Runtime.IAgent ActiveAgent
{
    get { return activeAgent; }
}

public override object ActiveData
{
    get { return activeData; }
}

/// <summary>
/// Records the action and also lastTicked. LastTickedDecorator writes the same lastTicked field, so
/// the field holds whichever setter ran last.
/// </summary>
public override int LastTickedAction
{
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

/// <summary>
/// Constant name, also returned by ToString.
/// </summary>
public override string Name
{
    get { return "FLYING/PlayerInRange"; }
}

public override string ToString()
{
    return Name;
}

public override int ActiveComponent
{
    get { return activeComponent; }
}

public override Behave.Runtime.Tree ActiveReferenceTree
{
    get { return activeReferenceTree; }
}

/// <summary>
/// No serialized asset is supplied; the tree's structure lives entirely in the Tick and Reset
/// methods below.
/// </summary>
public override byte[] AssetData
{
    get
    {
            return null;
    }
}

/// <summary>
/// Always reports true; assignments are ignored.
/// </summary>
public override bool Plugged
{
    get { return true; }
    set {  }
}

/// <summary>
/// Stores the node number and picks the reference tree: node 9 gives ref9, node 18 gives ref18, and
/// any other id (including 0 from Tick0) clears it.
/// </summary>
void SetActiveComponent(int id)
{
    activeComponent = id;
    switch (id)
    {
    case 9:
        activeReferenceTree = ref9;
    break;
    case 18:
        activeReferenceTree = ref18;
    break;
    default:
        activeReferenceTree = null;
    break;
    }
}

/// <summary>
/// Publishes the agent and data for one root tick, so nodes and handlers can read them through
/// ActiveAgent and ActiveData, then clears them. A Reset called from inside Tick0 only sets
/// resetRequest; it is carried out here with the same agent, sender and data once tickActive is
/// false.
/// </summary>
public override Behave.Runtime.BehaveResult Tick(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
{
    tickActive = true;
    activeAgent = agent;
    activeData = data;
    lastTickTime = Behave.Runtime.Resources.Time;
    var __res__ = Tick0(sender);
    activeData = null;
    activeAgent = null;
    tickActive = false;
    // Must follow tickActive = false; otherwise Reset would only set the request again and return.
    if (resetRequest)  Reset(agent, sender, data);
    return __res__;
}

/// <summary>
/// When called during a tick, this only records the request. Otherwise it resets the whole tree
/// from Reset0 with the agent and data published, then forgets the last ticked action, decorator
/// and context.
/// </summary>
public override void Reset(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
{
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
/// Runs one action or decorator by id. On init, an init forward that returns Failure ends the call
/// with Failure, and the tick forward is not called; any other init result falls through to the
/// tick forward. Without a tick forward, the sender's ActiveAgent ticks instead. Example: Tick6
/// calls id 20 with init true and "Idle", so AIFStartAnimation (if set) runs first and
/// ATFStartAnimation supplies the result. An unknown id is logged and fails.
/// </summary>
public override Behave.Runtime.BehaveResult TickAgent(int id, bool init, Behave.Runtime.Tree sender, string stringParameter, float floatParameter)
{
    Behave.Runtime.BehaveResult __res__ = Behave.Runtime.BehaveResult.Success;
    activeID = id;
    // Stored for handlers to read; the init argument itself is what controls the dispatch below.
    this.init = init;
    activeStringParameter = stringParameter;
    activeFloatParameter = floatParameter;
    switch (id)
    {
    case 22:
        // The && chain stops early: when init is false or no init forward is set, control goes
        // straight to the tick forward.
        if (init && AIFStop != null && AIFStop(sender) == BehaveResult.Failure) __res__ = BehaveResult.Failure;
        else if (ATFStop != null) __res__ = ATFStop(sender);
        else __res__ = sender.ActiveAgent.Tick(sender);
    break;
    case 20:
        if (init && AIFStartAnimation != null && AIFStartAnimation(sender) == BehaveResult.Failure) __res__ = BehaveResult.Failure;
        else if (ATFStartAnimation != null) __res__ = ATFStartAnimation(sender);
        else __res__ = sender.ActiveAgent.Tick(sender);
    break;
    case 25:
        if (init && AIFWait != null && AIFWait(sender) == BehaveResult.Failure) __res__ = BehaveResult.Failure;
        else if (ATFWait != null) __res__ = ATFWait(sender);
        else __res__ = sender.ActiveAgent.Tick(sender);
    break;
    case 26:
        if (init && AIFWalkRandomDir != null && AIFWalkRandomDir(sender) == BehaveResult.Failure) __res__ = BehaveResult.Failure;
        else if (ATFWalkRandomDir != null) __res__ = ATFWalkRandomDir(sender);
        else __res__ = sender.ActiveAgent.Tick(sender);
    break;
    case 8:
        if (init && AIFEnableBreath != null && AIFEnableBreath(sender) == BehaveResult.Failure) __res__ = BehaveResult.Failure;
        else if (ATFEnableBreath != null) __res__ = ATFEnableBreath(sender);
        else __res__ = sender.ActiveAgent.Tick(sender);
    break;
    case 12:
        if (init && AIFFlyRandomDir != null && AIFFlyRandomDir(sender) == BehaveResult.Failure) __res__ = BehaveResult.Failure;
        else if (ATFFlyRandomDir != null) __res__ = ATFFlyRandomDir(sender);
        else __res__ = sender.ActiveAgent.Tick(sender);
    break;
    case 13:
        if (init && AIFFlyRandomDirHorisontal != null && AIFFlyRandomDirHorisontal(sender) == BehaveResult.Failure) __res__ = BehaveResult.Failure;
        else if (ATFFlyRandomDirHorisontal != null) __res__ = ATFFlyRandomDirHorisontal(sender);
        else __res__ = sender.ActiveAgent.Tick(sender);
    break;
    case 23:
        if (init && AIFStopFlying != null && AIFStopFlying(sender) == BehaveResult.Failure) __res__ = BehaveResult.Failure;
        else if (ATFStopFlying != null) __res__ = ATFStopFlying(sender);
        else __res__ = sender.ActiveAgent.Tick(sender);
    break;
    case 10:
        if (init && AIFFacePlayer != null && AIFFacePlayer(sender) == BehaveResult.Failure) __res__ = BehaveResult.Failure;
        else if (ATFFacePlayer != null) __res__ = ATFFacePlayer(sender);
        else __res__ = sender.ActiveAgent.Tick(sender);
    break;
    case 14:
        if (init && AIFJump != null && AIFJump(sender) == BehaveResult.Failure) __res__ = BehaveResult.Failure;
        else if (ATFJump != null) __res__ = ATFJump(sender);
        else __res__ = sender.ActiveAgent.Tick(sender);
    break;
    case 11:
        if (init && AIFFly != null && AIFFly(sender) == BehaveResult.Failure) __res__ = BehaveResult.Failure;
        else if (ATFFly != null) __res__ = ATFFly(sender);
        else __res__ = sender.ActiveAgent.Tick(sender);
    break;
    case 28:
        if (init && DIFDuration != null && DIFDuration(sender) == BehaveResult.Failure) __res__ = BehaveResult.Failure;
        else if (DTFDuration != null) __res__ = DTFDuration(sender);
        else __res__ = sender.ActiveAgent.Tick(sender);
    break;
    case 30:
        if (init && DIFIfGrounded != null && DIFIfGrounded(sender) == BehaveResult.Failure) __res__ = BehaveResult.Failure;
        else if (DTFIfGrounded != null) __res__ = DTFIfGrounded(sender);
        else __res__ = sender.ActiveAgent.Tick(sender);
    break;
    case 40:
        if (init && DIFWhilePlayerInRange != null && DIFWhilePlayerInRange(sender) == BehaveResult.Failure) __res__ = BehaveResult.Failure;
        else if (DTFWhilePlayerInRange != null) __res__ = DTFWhilePlayerInRange(sender);
        else __res__ = sender.ActiveAgent.Tick(sender);
    break;
    case 41:
        if (init && DIFWhilePlayerNotInRange != null && DIFWhilePlayerNotInRange(sender) == BehaveResult.Failure) __res__ = BehaveResult.Failure;
        else if (DTFWhilePlayerNotInRange != null) __res__ = DTFWhilePlayerNotInRange(sender);
        else __res__ = sender.ActiveAgent.Tick(sender);
    break;
    case 33:
        if (init && DIFIfRandom != null && DIFIfRandom(sender) == BehaveResult.Failure) __res__ = BehaveResult.Failure;
        else if (DTFIfRandom != null) __res__ = DTFIfRandom(sender);
        else __res__ = sender.ActiveAgent.Tick(sender);
    break;
    case 31:
        if (init && DIFIfNotFlying != null && DIFIfNotFlying(sender) == BehaveResult.Failure) __res__ = BehaveResult.Failure;
        else if (DTFIfNotFlying != null) __res__ = DTFIfNotFlying(sender);
        else __res__ = sender.ActiveAgent.Tick(sender);
    break;
    case 29:
        if (init && DIFIfFlying != null && DIFIfFlying(sender) == BehaveResult.Failure) __res__ = BehaveResult.Failure;
        else if (DTFIfFlying != null) __res__ = DTFIfFlying(sender);
        else __res__ = sender.ActiveAgent.Tick(sender);
    break;
    default:
        Behave.Runtime.Resources.LogError("Tree evaluation error: Invalid ID: " + id);
        __res__ = Behave.Runtime.BehaveResult.Failure;
    break;
    }
    // Parameters are cleared after every dispatch, so they hold meaning only for handlers called
    // within it.
    activeID = -1;
    activeStringParameter = string.Empty;
    activeFloatParameter = 0f;
    return __res__;
}

/// <summary>
/// If the id has a reset forward, that forward is called and the method returns at once. That early
/// return sets activeID to -1 but leaves the string and float parameters as passed. Ids without a
/// reset forward, and ids not in the switch, reset through sender.ActiveAgent.Reset.
/// </summary>
public override void ResetAgent(int id, Behave.Runtime.Tree sender, string stringParameter, float floatParameter)
{
    activeID = id;
    activeStringParameter = stringParameter;
    activeFloatParameter = floatParameter;
    switch (id)
    {
    case 22:
        if (ARFStop != null) {
            ARFStop(sender);
            activeID = -1;
            return;
        }
    break;
    case 20:
        if (ARFStartAnimation != null) {
            ARFStartAnimation(sender);
            activeID = -1;
            return;
        }
    break;
    case 25:
        if (ARFWait != null) {
            ARFWait(sender);
            activeID = -1;
            return;
        }
    break;
    case 26:
        if (ARFWalkRandomDir != null) {
            ARFWalkRandomDir(sender);
            activeID = -1;
            return;
        }
    break;
    case 8:
        if (ARFEnableBreath != null) {
            ARFEnableBreath(sender);
            activeID = -1;
            return;
        }
    break;
    case 12:
        if (ARFFlyRandomDir != null) {
            ARFFlyRandomDir(sender);
            activeID = -1;
            return;
        }
    break;
    case 13:
        if (ARFFlyRandomDirHorisontal != null) {
            ARFFlyRandomDirHorisontal(sender);
            activeID = -1;
            return;
        }
    break;
    case 23:
        if (ARFStopFlying != null) {
            ARFStopFlying(sender);
            activeID = -1;
            return;
        }
    break;
    case 10:
        if (ARFFacePlayer != null) {
            ARFFacePlayer(sender);
            activeID = -1;
            return;
        }
    break;
    case 14:
        if (ARFJump != null) {
            ARFJump(sender);
            activeID = -1;
            return;
        }
    break;
    case 11:
        if (ARFFly != null) {
            ARFFly(sender);
            activeID = -1;
            return;
        }
    break;
    case 28:
        if (DRFDuration != null) {
            DRFDuration(sender);
            activeID = -1;
            return;
        }
    break;
    case 30:
        if (DRFIfGrounded != null) {
            DRFIfGrounded(sender);
            activeID = -1;
            return;
        }
    break;
    case 40:
        if (DRFWhilePlayerInRange != null) {
            DRFWhilePlayerInRange(sender);
            activeID = -1;
            return;
        }
    break;
    case 41:
        if (DRFWhilePlayerNotInRange != null) {
            DRFWhilePlayerNotInRange(sender);
            activeID = -1;
            return;
        }
    break;
    case 33:
        if (DRFIfRandom != null) {
            DRFIfRandom(sender);
            activeID = -1;
            return;
        }
    break;
    case 31:
        if (DRFIfNotFlying != null) {
            DRFIfNotFlying(sender);
            activeID = -1;
            return;
        }
    break;
    case 29:
        if (DRFIfFlying != null) {
            DRFIfFlying(sender);
            activeID = -1;
            return;
        }
    break;
    }
    // Reached when the id has no reset forward or is not one of the listed ids; no error is logged
    // for unknown ids here.
    sender.ActiveAgent.Reset(sender);
    activeID = -1;
    activeStringParameter = string.Empty;
    activeFloatParameter = 0f;
}

/// <summary>
/// Stores the init delegate for a known id and returns true; an unknown id returns false and
/// changes nothing. Passing null clears the slot, so TickAgent skips the init step for that id.
/// </summary>
public override bool SetInitForward(int id, Behave.Runtime.TickForward init)
{
    switch (id)
    {
    case 22:
        AIFStop = init;
        return true;
    case 20:
        AIFStartAnimation = init;
        return true;
    case 25:
        AIFWait = init;
        return true;
    case 26:
        AIFWalkRandomDir = init;
        return true;
    case 8:
        AIFEnableBreath = init;
        return true;
    case 12:
        AIFFlyRandomDir = init;
        return true;
    case 13:
        AIFFlyRandomDirHorisontal = init;
        return true;
    case 23:
        AIFStopFlying = init;
        return true;
    case 10:
        AIFFacePlayer = init;
        return true;
    case 14:
        AIFJump = init;
        return true;
    case 11:
        AIFFly = init;
        return true;
    case 28:
        DIFDuration = init;
        return true;
    case 30:
        DIFIfGrounded = init;
        return true;
    case 40:
        DIFWhilePlayerInRange = init;
        return true;
    case 41:
        DIFWhilePlayerNotInRange = init;
        return true;
    case 33:
        DIFIfRandom = init;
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
/// Same id mapping as SetInitForward, for the delegate whose result TickAgent returns.
/// </summary>
public override bool SetTickForward(int id, Behave.Runtime.TickForward tick)
{
    switch (id)
    {
    case 22:
        ATFStop = tick;
        return true;
    case 20:
        ATFStartAnimation = tick;
        return true;
    case 25:
        ATFWait = tick;
        return true;
    case 26:
        ATFWalkRandomDir = tick;
        return true;
    case 8:
        ATFEnableBreath = tick;
        return true;
    case 12:
        ATFFlyRandomDir = tick;
        return true;
    case 13:
        ATFFlyRandomDirHorisontal = tick;
        return true;
    case 23:
        ATFStopFlying = tick;
        return true;
    case 10:
        ATFFacePlayer = tick;
        return true;
    case 14:
        ATFJump = tick;
        return true;
    case 11:
        ATFFly = tick;
        return true;
    case 28:
        DTFDuration = tick;
        return true;
    case 30:
        DTFIfGrounded = tick;
        return true;
    case 40:
        DTFWhilePlayerInRange = tick;
        return true;
    case 41:
        DTFWhilePlayerNotInRange = tick;
        return true;
    case 33:
        DTFIfRandom = tick;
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
/// Same id mapping again, for the delegate ResetAgent calls instead of the agent's own Reset.
/// </summary>
public override bool SetResetForward(int id, Behave.Runtime.ResetForward reset)
{
    switch (id)
    {
    case 22:
        ARFStop = reset;
        return true;
    case 20:
        ARFStartAnimation = reset;
        return true;
    case 25:
        ARFWait = reset;
        return true;
    case 26:
        ARFWalkRandomDir = reset;
        return true;
    case 8:
        ARFEnableBreath = reset;
        return true;
    case 12:
        ARFFlyRandomDir = reset;
        return true;
    case 13:
        ARFFlyRandomDirHorisontal = reset;
        return true;
    case 23:
        ARFStopFlying = reset;
        return true;
    case 10:
        ARFFacePlayer = reset;
        return true;
    case 14:
        ARFJump = reset;
        return true;
    case 11:
        ARFFly = reset;
        return true;
    case 28:
        DRFDuration = reset;
        return true;
    case 30:
        DRFIfGrounded = reset;
        return true;
    case 40:
        DRFWhilePlayerInRange = reset;
        return true;
    case 41:
        DRFWhilePlayerNotInRange = reset;
        return true;
    case 33:
        DRFIfRandom = reset;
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
/// Passes each of the 11 action ids and 7 decorator ids, with its name, to the base Tree overload;
/// a null target does nothing. The ids are the same ones handled by the Set*Forward switches.
/// </summary>
public override void ReflectForwards(object target)
{
        if (target != null) {
            base.ReflectForwards(target, 22, "StopAction");
            base.ReflectForwards(target, 20, "StartAnimationAction");
            base.ReflectForwards(target, 25, "WaitAction");
            base.ReflectForwards(target, 26, "WalkRandomDirAction");
            base.ReflectForwards(target, 8, "EnableBreathAction");
            base.ReflectForwards(target, 12, "FlyRandomDirAction");
            base.ReflectForwards(target, 13, "FlyRandomDirHorisontalAction");
            base.ReflectForwards(target, 23, "StopFlyingAction");
            base.ReflectForwards(target, 10, "FacePlayerAction");
            base.ReflectForwards(target, 14, "JumpAction");
            base.ReflectForwards(target, 11, "FlyAction");
            base.ReflectForwards(target, 28, "DurationDecorator");
            base.ReflectForwards(target, 30, "IfGroundedDecorator");
            base.ReflectForwards(target, 40, "WhilePlayerInRangeDecorator");
            base.ReflectForwards(target, 41, "WhilePlayerNotInRangeDecorator");
            base.ReflectForwards(target, 33, "IfRandomDecorator");
            base.ReflectForwards(target, 31, "IfNotFlyingDecorator");
            base.ReflectForwards(target, 29, "IfFlyingDecorator");
        }
}

/// <summary>
/// Index of the root sequence's current child: 0 for Tick1, 1 for Tick10, 2 for Tick19. rst0 marks
/// that the root was ticked since its last reset.
/// </summary>
int idx0;
bool rst0;
/// <summary>
/// Root sequence. A child's Success moves idx0 forward but returns Running, so the next child first
/// runs on the following tick. Example: when the three children succeed on successive ticks, idx0
/// goes to 1, then 2, then 3, and reaching 3 resets the sequence and returns Success. A child
/// Failure resets all three and fails at once; Running leaves idx0 where it is.
/// </summary>
Behave.Runtime.BehaveResult Tick0(Behave.Runtime.Tree sender)
{
rst0 = true;
SetActiveComponent(0);
switch (idx0)
{
case 0:
var __res__ = Tick1(sender);
switch (__res__)
{
case Behave.Runtime.BehaveResult.Success:
idx0++;
if (idx0 >= 3)
{
Reset0(sender);
return Behave.Runtime.BehaveResult.Success;
}
else return Behave.Runtime.BehaveResult.Running;
case Behave.Runtime.BehaveResult.Failure:
Reset0(sender);
return Behave.Runtime.BehaveResult.Failure;
default: return Behave.Runtime.BehaveResult.Running;
}
case 1:
var __res__1 = Tick10(sender);
switch (__res__1)
{
case Behave.Runtime.BehaveResult.Success:
idx0++;
if (idx0 >= 3)
{
Reset0(sender);
return Behave.Runtime.BehaveResult.Success;
}
else return Behave.Runtime.BehaveResult.Running;
case Behave.Runtime.BehaveResult.Failure:
Reset0(sender);
return Behave.Runtime.BehaveResult.Failure;
default: return Behave.Runtime.BehaveResult.Running;
}
case 2:
var __res__2 = Tick19(sender);
switch (__res__2)
{
case Behave.Runtime.BehaveResult.Success:
idx0++;
if (idx0 >= 3)
{
Reset0(sender);
return Behave.Runtime.BehaveResult.Success;
}
else return Behave.Runtime.BehaveResult.Running;
case Behave.Runtime.BehaveResult.Failure:
Reset0(sender);
return Behave.Runtime.BehaveResult.Failure;
default: return Behave.Runtime.BehaveResult.Running;
}
default:
Reset0(sender);
return Behave.Runtime.BehaveResult.Success;
}
}

/// <summary>
/// Does nothing while rst0 is false, so repeated resets of an untouched subtree do not reach the
/// agent again. Otherwise it rewinds idx0 and resets all three children, each of which applies its
/// own rst guard.
/// </summary>
void Reset0(Behave.Runtime.Tree sender)
{
    if (!rst0) return;
    idx0 = 0;
    Reset1(sender);
    Reset10(sender);
    Reset19(sender);
    rst0 = false;
}

bool rst1;
/// <summary>
/// Decorator node for id 31 over the sequence in Tick2. Decorator Success ticks the child and
/// passes its Success or Failure up. Decorator Failure skips the child and returns Success.
/// Decorator Running also ticks the child but always reports Running, resetting only the child when
/// it finishes, so the child can start over while the decorator stays active.
/// </summary>
Behave.Runtime.BehaveResult Tick1(Behave.Runtime.Tree sender)
{
rst1 = true;
SetActiveComponent(1);
var __res__ = sender.TickAgent(31, init1, sender, string.Empty, 0f);
// Set after TickAgent, so LastTickedDecorator names the node just evaluated.
sender.LastTickedDecorator = 31;
switch (__res__)
{
case Behave.Runtime.BehaveResult.Success:
var __res__1 = Tick2(sender);
switch (__res__1)
{
case Behave.Runtime.BehaveResult.Success:
Reset1(sender);
return Behave.Runtime.BehaveResult.Success;
case Behave.Runtime.BehaveResult.Failure:
Reset1(sender);
return Behave.Runtime.BehaveResult.Failure;
default:
// Clearing init1 means later ticks of this run call the decorator with init false.
init1 = false;
return Behave.Runtime.BehaveResult.Running;
}
case Behave.Runtime.BehaveResult.Failure:
Reset1(sender);
// A failed decorator becomes Success, which lets the parent sequence continue to its next branch.
return Behave.Runtime.BehaveResult.Success;
default:
var __res__2 = Tick2(sender);
// Only the child is reset here; rst1 stays set and the decorator keeps running.
if (__res__2 != Behave.Runtime.BehaveResult.Running) Reset2(sender);
init1 = false;
return Behave.Runtime.BehaveResult.Running;
}
}

/// <summary>
/// Re-arms init1, resets decorator 31 through sender.ResetAgent, then resets its subtree.
/// </summary>
void Reset1(Behave.Runtime.Tree sender)
{
    if (!rst1) return;
    init1 = true;
    sender.ResetAgent(31, sender, string.Empty, 0f);
    Reset2(sender);
    rst1 = false;
}

int idx2;
bool rst2;
/// <summary>
/// Two-child sequence: Tick3 (decorator 40 with 6), then Tick8 (decorator 41 with 6). As in Tick0,
/// a Success advances idx2 and returns Running, so Tick8 is first ticked on the next tick. idx2
/// reaching 2 resets the sequence and returns Success.
/// </summary>
Behave.Runtime.BehaveResult Tick2(Behave.Runtime.Tree sender)
{
rst2 = true;
SetActiveComponent(2);
switch (idx2)
{
case 0:
var __res__ = Tick3(sender);
switch (__res__)
{
case Behave.Runtime.BehaveResult.Success:
idx2++;
if (idx2 >= 2)
{
Reset2(sender);
return Behave.Runtime.BehaveResult.Success;
}
else return Behave.Runtime.BehaveResult.Running;
case Behave.Runtime.BehaveResult.Failure:
Reset2(sender);
return Behave.Runtime.BehaveResult.Failure;
default: return Behave.Runtime.BehaveResult.Running;
}
case 1:
var __res__1 = Tick8(sender);
switch (__res__1)
{
case Behave.Runtime.BehaveResult.Success:
idx2++;
if (idx2 >= 2)
{
Reset2(sender);
return Behave.Runtime.BehaveResult.Success;
}
else return Behave.Runtime.BehaveResult.Running;
case Behave.Runtime.BehaveResult.Failure:
Reset2(sender);
return Behave.Runtime.BehaveResult.Failure;
default: return Behave.Runtime.BehaveResult.Running;
}
default:
Reset2(sender);
return Behave.Runtime.BehaveResult.Success;
}
}

/// <summary>
/// Rewinds idx2 and resets both decorator branches, if this node was ticked since its last reset.
/// </summary>
void Reset2(Behave.Runtime.Tree sender)
{
    if (!rst2) return;
    idx2 = 0;
    Reset3(sender);
    Reset8(sender);
    rst2 = false;
}

bool rst3;
/// <summary>
/// Decorator id 40 with float parameter 6 over the three-step sequence in Tick4. It maps results
/// the same way as Tick1, so a failed condition lets Tick2 go on to Tick8.
/// </summary>
Behave.Runtime.BehaveResult Tick3(Behave.Runtime.Tree sender)
{
rst3 = true;
SetActiveComponent(3);
var __res__ = sender.TickAgent(40, init3, sender, string.Empty, 6f);
sender.LastTickedDecorator = 40;
switch (__res__)
{
case Behave.Runtime.BehaveResult.Success:
var __res__1 = Tick4(sender);
switch (__res__1)
{
case Behave.Runtime.BehaveResult.Success:
Reset3(sender);
return Behave.Runtime.BehaveResult.Success;
case Behave.Runtime.BehaveResult.Failure:
Reset3(sender);
return Behave.Runtime.BehaveResult.Failure;
default:
init3 = false;
return Behave.Runtime.BehaveResult.Running;
}
case Behave.Runtime.BehaveResult.Failure:
Reset3(sender);
return Behave.Runtime.BehaveResult.Success;
default:
var __res__2 = Tick4(sender);
if (__res__2 != Behave.Runtime.BehaveResult.Running) Reset4(sender);
init3 = false;
return Behave.Runtime.BehaveResult.Running;
}
}

void Reset3(Behave.Runtime.Tree sender)
{
    if (!rst3) return;
    init3 = true;
    // The reset passes the same 6 as the tick, so a reset forward sees the same
    // ActiveFloatParameter.
    sender.ResetAgent(40, sender, string.Empty, 6f);
    Reset4(sender);
    rst3 = false;
}

int idx4;
bool rst4;
/// <summary>
/// Three-step sequence: action 22, then action 20 with "Idle", then action 10. Unlike Tick0 and
/// Tick2, a Success continues within the same tick by calling Tick4 again at the next index.
/// Example: 22 and 20 succeed and 10 returns Running. idx4 becomes 1 and the recursion runs 20;
/// idx4 becomes 2 and the recursion runs 10; Running is then returned with idx4 at 2 for the next
/// tick.
/// </summary>
Behave.Runtime.BehaveResult Tick4(Behave.Runtime.Tree sender)
{
rst4 = true;
SetActiveComponent(4);
switch (idx4)
{
case 0:
var __res__ = Tick5(sender);
switch (__res__)
{
case Behave.Runtime.BehaveResult.Success:
idx4++;
if (idx4 >= 3)
{
Reset4(sender);
return Behave.Runtime.BehaveResult.Success;
}
else
{
// After the increment, idx4 is 1 or 2 here, so idx4 - 1 is 0 or 1 and the recursive call is made.
// The depth grows by one for each remaining child.
if (idx4 - 1 == 0) return Tick4(sender);
else if (idx4 - 1 == 1) return Tick4(sender);
else return Behave.Runtime.BehaveResult.Running;
}
case Behave.Runtime.BehaveResult.Failure:
Reset4(sender);
return Behave.Runtime.BehaveResult.Failure;
default: return Behave.Runtime.BehaveResult.Running;
}
case 1:
var __res__1 = Tick6(sender);
switch (__res__1)
{
case Behave.Runtime.BehaveResult.Success:
idx4++;
if (idx4 >= 3)
{
Reset4(sender);
return Behave.Runtime.BehaveResult.Success;
}
else
{
if (idx4 - 1 == 0) return Tick4(sender);
else if (idx4 - 1 == 1) return Tick4(sender);
else return Behave.Runtime.BehaveResult.Running;
}
case Behave.Runtime.BehaveResult.Failure:
Reset4(sender);
return Behave.Runtime.BehaveResult.Failure;
default: return Behave.Runtime.BehaveResult.Running;
}
case 2:
var __res__2 = Tick7(sender);
switch (__res__2)
{
case Behave.Runtime.BehaveResult.Success:
idx4++;
if (idx4 >= 3)
{
Reset4(sender);
return Behave.Runtime.BehaveResult.Success;
}
else
{
if (idx4 - 1 == 0) return Tick4(sender);
else if (idx4 - 1 == 1) return Tick4(sender);
else return Behave.Runtime.BehaveResult.Running;
}
case Behave.Runtime.BehaveResult.Failure:
Reset4(sender);
return Behave.Runtime.BehaveResult.Failure;
default: return Behave.Runtime.BehaveResult.Running;
}
default:
Reset4(sender);
return Behave.Runtime.BehaveResult.Success;
}
}

void Reset4(Behave.Runtime.Tree sender)
{
    if (!rst4) return;
    idx4 = 0;
    Reset5(sender);
    Reset6(sender);
    Reset7(sender);
    rst4 = false;
}

bool rst5;
/// <summary>
/// Leaf for action 22. init5 is false only while the action returns Running, so the next tick calls
/// it with init false. On Success or Failure the node resets itself (re-arming init5 and calling
/// ResetAgent) before it reports the result.
/// </summary>
Behave.Runtime.BehaveResult Tick5(Behave.Runtime.Tree sender)
{
rst5 = true;
SetActiveComponent(5);
var __res__ = sender.TickAgent(22, init5, sender, string.Empty, 0f);
sender.LastTickedAction = 22;
init5 = __res__ == Behave.Runtime.BehaveResult.Running ? false : true;
if (__res__ == Behave.Runtime.BehaveResult.Failure)
{
    Reset5(sender);
    return Behave.Runtime.BehaveResult.Failure;
}
else if (__res__ == Behave.Runtime.BehaveResult.Success)
{
    Reset5(sender);
    return Behave.Runtime.BehaveResult.Success;
}
return Behave.Runtime.BehaveResult.Running;
}

/// <summary>
/// Calls ResetAgent for id 22 only if the node ran since its last reset, and re-arms init5.
/// </summary>
void Reset5(Behave.Runtime.Tree sender)
{
    if (!rst5) return;
    init5 = true;
    sender.ResetAgent(22, sender, string.Empty, 0f);
    rst5 = false;
}

bool rst6;
/// <summary>
/// Leaf for action 20 with string parameter "Idle"; otherwise handled like Tick5.
/// </summary>
Behave.Runtime.BehaveResult Tick6(Behave.Runtime.Tree sender)
{
rst6 = true;
SetActiveComponent(6);
var __res__ = sender.TickAgent(20, init6, sender, "Idle", 0f);
sender.LastTickedAction = 20;
init6 = __res__ == Behave.Runtime.BehaveResult.Running ? false : true;
if (__res__ == Behave.Runtime.BehaveResult.Failure)
{
    Reset6(sender);
    return Behave.Runtime.BehaveResult.Failure;
}
else if (__res__ == Behave.Runtime.BehaveResult.Success)
{
    Reset6(sender);
    return Behave.Runtime.BehaveResult.Success;
}
return Behave.Runtime.BehaveResult.Running;
}

void Reset6(Behave.Runtime.Tree sender)
{
    if (!rst6) return;
    init6 = true;
    // The reset passes "Idle" as well, so the reset forward sees the same string parameter as the
    // tick.
    sender.ResetAgent(20, sender, "Idle", 0f);
    rst6 = false;
}

bool rst7;
/// <summary>
/// Leaf for action 10; its Success completes the Tick4 sequence and so lets decorator 40 in Tick3
/// report Success.
/// </summary>
Behave.Runtime.BehaveResult Tick7(Behave.Runtime.Tree sender)
{
rst7 = true;
SetActiveComponent(7);
var __res__ = sender.TickAgent(10, init7, sender, string.Empty, 0f);
sender.LastTickedAction = 10;
init7 = __res__ == Behave.Runtime.BehaveResult.Running ? false : true;
if (__res__ == Behave.Runtime.BehaveResult.Failure)
{
    Reset7(sender);
    return Behave.Runtime.BehaveResult.Failure;
}
else if (__res__ == Behave.Runtime.BehaveResult.Success)
{
    Reset7(sender);
    return Behave.Runtime.BehaveResult.Success;
}
return Behave.Runtime.BehaveResult.Running;
}

void Reset7(Behave.Runtime.Tree sender)
{
    if (!rst7) return;
    init7 = true;
    sender.ResetAgent(10, sender, string.Empty, 0f);
    rst7 = false;
}

bool rst8;
/// <summary>
/// Decorator id 41 with 6 over the reference-tree node Tick9. It is reached only after Tick3 has
/// finished with Success.
/// </summary>
Behave.Runtime.BehaveResult Tick8(Behave.Runtime.Tree sender)
{
rst8 = true;
SetActiveComponent(8);
var __res__ = sender.TickAgent(41, init8, sender, string.Empty, 6f);
sender.LastTickedDecorator = 41;
switch (__res__)
{
case Behave.Runtime.BehaveResult.Success:
var __res__1 = Tick9(sender);
switch (__res__1)
{
case Behave.Runtime.BehaveResult.Success:
Reset8(sender);
return Behave.Runtime.BehaveResult.Success;
case Behave.Runtime.BehaveResult.Failure:
Reset8(sender);
return Behave.Runtime.BehaveResult.Failure;
default:
init8 = false;
return Behave.Runtime.BehaveResult.Running;
}
case Behave.Runtime.BehaveResult.Failure:
Reset8(sender);
return Behave.Runtime.BehaveResult.Success;
default:
var __res__2 = Tick9(sender);
// Resets the sub-tree when it ends while the decorator is still Running, so the next tick starts
// ref9 from the beginning.
if (__res__2 != Behave.Runtime.BehaveResult.Running) Reset9(sender);
init8 = false;
return Behave.Runtime.BehaveResult.Running;
}
}

void Reset8(Behave.Runtime.Tree sender)
{
    if (!rst8) return;
    init8 = true;
    sender.ResetAgent(41, sender, string.Empty, 6f);
    Reset9(sender);
    rst8 = false;
}

bool rst9;
/// <summary>
/// Hands the tick to the separate tree ref9, passing the sender's agent and data.
/// SetActiveComponent(9) also exposes ref9 as ActiveReferenceTree. ref9's result becomes this
/// node's result, and a finished run resets ref9.
/// </summary>
Behave.Runtime.BehaveResult Tick9(Behave.Runtime.Tree sender)
{
rst9 = true;
SetActiveComponent(9);
var __res__ = ref9.Tick(sender.ActiveAgent, sender, sender.ActiveData);
switch (__res__)
{
case Behave.Runtime.BehaveResult.Failure:
Reset9(sender);
return Behave.Runtime.BehaveResult.Failure;
case Behave.Runtime.BehaveResult.Success:
Reset9(sender);
return Behave.Runtime.BehaveResult.Success;
default: return Behave.Runtime.BehaveResult.Running;
}
}

/// <summary>
/// Resets ref9 with the sender's agent and data, but only if it was ticked since its last reset.
/// </summary>
void Reset9(Behave.Runtime.Tree sender)
{
    if (!rst9) return;
    ref9.Reset(sender.ActiveAgent, sender, sender.ActiveData);
    rst9 = false;
}

bool rst10;
/// <summary>
/// Second root branch: decorator id 29 over the sequence in Tick11. A Failure here returns Success,
/// so the root goes on to Tick19 on the next tick.
/// </summary>
Behave.Runtime.BehaveResult Tick10(Behave.Runtime.Tree sender)
{
rst10 = true;
SetActiveComponent(10);
var __res__ = sender.TickAgent(29, init10, sender, string.Empty, 0f);
sender.LastTickedDecorator = 29;
switch (__res__)
{
case Behave.Runtime.BehaveResult.Success:
var __res__1 = Tick11(sender);
switch (__res__1)
{
case Behave.Runtime.BehaveResult.Success:
Reset10(sender);
return Behave.Runtime.BehaveResult.Success;
case Behave.Runtime.BehaveResult.Failure:
Reset10(sender);
return Behave.Runtime.BehaveResult.Failure;
default:
init10 = false;
return Behave.Runtime.BehaveResult.Running;
}
case Behave.Runtime.BehaveResult.Failure:
Reset10(sender);
return Behave.Runtime.BehaveResult.Success;
default:
var __res__2 = Tick11(sender);
if (__res__2 != Behave.Runtime.BehaveResult.Running) Reset11(sender);
init10 = false;
return Behave.Runtime.BehaveResult.Running;
}
}

void Reset10(Behave.Runtime.Tree sender)
{
    if (!rst10) return;
    init10 = true;
    sender.ResetAgent(29, sender, string.Empty, 0f);
    Reset11(sender);
    rst10 = false;
}

int idx11;
bool rst11;
/// <summary>
/// Two-child sequence of decorator 40 (Tick12) and decorator 41 (Tick17), shaped like Tick2; after
/// a Success it still waits a tick before the next child.
/// </summary>
Behave.Runtime.BehaveResult Tick11(Behave.Runtime.Tree sender)
{
rst11 = true;
SetActiveComponent(11);
switch (idx11)
{
case 0:
var __res__ = Tick12(sender);
switch (__res__)
{
case Behave.Runtime.BehaveResult.Success:
idx11++;
if (idx11 >= 2)
{
Reset11(sender);
return Behave.Runtime.BehaveResult.Success;
}
else return Behave.Runtime.BehaveResult.Running;
case Behave.Runtime.BehaveResult.Failure:
Reset11(sender);
return Behave.Runtime.BehaveResult.Failure;
default: return Behave.Runtime.BehaveResult.Running;
}
case 1:
var __res__1 = Tick17(sender);
switch (__res__1)
{
case Behave.Runtime.BehaveResult.Success:
idx11++;
if (idx11 >= 2)
{
Reset11(sender);
return Behave.Runtime.BehaveResult.Success;
}
else return Behave.Runtime.BehaveResult.Running;
case Behave.Runtime.BehaveResult.Failure:
Reset11(sender);
return Behave.Runtime.BehaveResult.Failure;
default: return Behave.Runtime.BehaveResult.Running;
}
default:
Reset11(sender);
return Behave.Runtime.BehaveResult.Success;
}
}

void Reset11(Behave.Runtime.Tree sender)
{
    if (!rst11) return;
    idx11 = 0;
    Reset12(sender);
    Reset17(sender);
    rst11 = false;
}

bool rst12;
/// <summary>
/// Decorator id 40 with 6 over the Tick13 sequence. It matches Tick3 but has its own init12 and
/// rst12, so the two branches keep separate state.
/// </summary>
Behave.Runtime.BehaveResult Tick12(Behave.Runtime.Tree sender)
{
rst12 = true;
SetActiveComponent(12);
var __res__ = sender.TickAgent(40, init12, sender, string.Empty, 6f);
sender.LastTickedDecorator = 40;
switch (__res__)
{
case Behave.Runtime.BehaveResult.Success:
var __res__1 = Tick13(sender);
switch (__res__1)
{
case Behave.Runtime.BehaveResult.Success:
Reset12(sender);
return Behave.Runtime.BehaveResult.Success;
case Behave.Runtime.BehaveResult.Failure:
Reset12(sender);
return Behave.Runtime.BehaveResult.Failure;
default:
init12 = false;
return Behave.Runtime.BehaveResult.Running;
}
case Behave.Runtime.BehaveResult.Failure:
Reset12(sender);
return Behave.Runtime.BehaveResult.Success;
default:
var __res__2 = Tick13(sender);
if (__res__2 != Behave.Runtime.BehaveResult.Running) Reset13(sender);
init12 = false;
return Behave.Runtime.BehaveResult.Running;
}
}

void Reset12(Behave.Runtime.Tree sender)
{
    if (!rst12) return;
    init12 = true;
    sender.ResetAgent(40, sender, string.Empty, 6f);
    Reset13(sender);
    rst12 = false;
}

int idx13;
bool rst13;
/// <summary>
/// Same shape as Tick4, but action 20 gets "Fly": actions 22, 20 and 10 run back to back in one
/// tick for as long as each succeeds.
/// </summary>
Behave.Runtime.BehaveResult Tick13(Behave.Runtime.Tree sender)
{
rst13 = true;
SetActiveComponent(13);
switch (idx13)
{
case 0:
var __res__ = Tick14(sender);
switch (__res__)
{
case Behave.Runtime.BehaveResult.Success:
idx13++;
if (idx13 >= 3)
{
Reset13(sender);
return Behave.Runtime.BehaveResult.Success;
}
else
{
// The recursion re-enters at the new idx13. A Running child stops the chain and is resumed at that
// index on the next tick.
if (idx13 - 1 == 0) return Tick13(sender);
else if (idx13 - 1 == 1) return Tick13(sender);
else return Behave.Runtime.BehaveResult.Running;
}
case Behave.Runtime.BehaveResult.Failure:
Reset13(sender);
return Behave.Runtime.BehaveResult.Failure;
default: return Behave.Runtime.BehaveResult.Running;
}
case 1:
var __res__1 = Tick15(sender);
switch (__res__1)
{
case Behave.Runtime.BehaveResult.Success:
idx13++;
if (idx13 >= 3)
{
Reset13(sender);
return Behave.Runtime.BehaveResult.Success;
}
else
{
if (idx13 - 1 == 0) return Tick13(sender);
else if (idx13 - 1 == 1) return Tick13(sender);
else return Behave.Runtime.BehaveResult.Running;
}
case Behave.Runtime.BehaveResult.Failure:
Reset13(sender);
return Behave.Runtime.BehaveResult.Failure;
default: return Behave.Runtime.BehaveResult.Running;
}
case 2:
var __res__2 = Tick16(sender);
switch (__res__2)
{
case Behave.Runtime.BehaveResult.Success:
idx13++;
if (idx13 >= 3)
{
Reset13(sender);
return Behave.Runtime.BehaveResult.Success;
}
else
{
if (idx13 - 1 == 0) return Tick13(sender);
else if (idx13 - 1 == 1) return Tick13(sender);
else return Behave.Runtime.BehaveResult.Running;
}
case Behave.Runtime.BehaveResult.Failure:
Reset13(sender);
return Behave.Runtime.BehaveResult.Failure;
default: return Behave.Runtime.BehaveResult.Running;
}
default:
Reset13(sender);
return Behave.Runtime.BehaveResult.Success;
}
}

void Reset13(Behave.Runtime.Tree sender)
{
    if (!rst13) return;
    idx13 = 0;
    Reset14(sender);
    Reset15(sender);
    Reset16(sender);
    rst13 = false;
}

bool rst14;
/// <summary>
/// Leaf for action 22 in the second branch; behaves like Tick5 but with its own init14 and rst14.
/// </summary>
Behave.Runtime.BehaveResult Tick14(Behave.Runtime.Tree sender)
{
rst14 = true;
SetActiveComponent(14);
var __res__ = sender.TickAgent(22, init14, sender, string.Empty, 0f);
sender.LastTickedAction = 22;
init14 = __res__ == Behave.Runtime.BehaveResult.Running ? false : true;
if (__res__ == Behave.Runtime.BehaveResult.Failure)
{
    Reset14(sender);
    return Behave.Runtime.BehaveResult.Failure;
}
else if (__res__ == Behave.Runtime.BehaveResult.Success)
{
    Reset14(sender);
    return Behave.Runtime.BehaveResult.Success;
}
return Behave.Runtime.BehaveResult.Running;
}

void Reset14(Behave.Runtime.Tree sender)
{
    if (!rst14) return;
    init14 = true;
    sender.ResetAgent(22, sender, string.Empty, 0f);
    rst14 = false;
}

bool rst15;
/// <summary>
/// Leaf for action 20 with "Fly"; Reset15 passes "Fly" too.
/// </summary>
Behave.Runtime.BehaveResult Tick15(Behave.Runtime.Tree sender)
{
rst15 = true;
SetActiveComponent(15);
var __res__ = sender.TickAgent(20, init15, sender, "Fly", 0f);
sender.LastTickedAction = 20;
init15 = __res__ == Behave.Runtime.BehaveResult.Running ? false : true;
if (__res__ == Behave.Runtime.BehaveResult.Failure)
{
    Reset15(sender);
    return Behave.Runtime.BehaveResult.Failure;
}
else if (__res__ == Behave.Runtime.BehaveResult.Success)
{
    Reset15(sender);
    return Behave.Runtime.BehaveResult.Success;
}
return Behave.Runtime.BehaveResult.Running;
}

void Reset15(Behave.Runtime.Tree sender)
{
    if (!rst15) return;
    init15 = true;
    sender.ResetAgent(20, sender, "Fly", 0f);
    rst15 = false;
}

bool rst16;
/// <summary>
/// Leaf for action 10; its Success ends the Tick13 sequence.
/// </summary>
Behave.Runtime.BehaveResult Tick16(Behave.Runtime.Tree sender)
{
rst16 = true;
SetActiveComponent(16);
var __res__ = sender.TickAgent(10, init16, sender, string.Empty, 0f);
sender.LastTickedAction = 10;
init16 = __res__ == Behave.Runtime.BehaveResult.Running ? false : true;
if (__res__ == Behave.Runtime.BehaveResult.Failure)
{
    Reset16(sender);
    return Behave.Runtime.BehaveResult.Failure;
}
else if (__res__ == Behave.Runtime.BehaveResult.Success)
{
    Reset16(sender);
    return Behave.Runtime.BehaveResult.Success;
}
return Behave.Runtime.BehaveResult.Running;
}

void Reset16(Behave.Runtime.Tree sender)
{
    if (!rst16) return;
    init16 = true;
    sender.ResetAgent(10, sender, string.Empty, 0f);
    rst16 = false;
}

bool rst17;
/// <summary>
/// Decorator id 41 with 6 over the reference-tree node Tick18, reached only after Tick12 succeeds.
/// </summary>
Behave.Runtime.BehaveResult Tick17(Behave.Runtime.Tree sender)
{
rst17 = true;
SetActiveComponent(17);
var __res__ = sender.TickAgent(41, init17, sender, string.Empty, 6f);
sender.LastTickedDecorator = 41;
switch (__res__)
{
case Behave.Runtime.BehaveResult.Success:
var __res__1 = Tick18(sender);
switch (__res__1)
{
case Behave.Runtime.BehaveResult.Success:
Reset17(sender);
return Behave.Runtime.BehaveResult.Success;
case Behave.Runtime.BehaveResult.Failure:
Reset17(sender);
return Behave.Runtime.BehaveResult.Failure;
default:
init17 = false;
return Behave.Runtime.BehaveResult.Running;
}
case Behave.Runtime.BehaveResult.Failure:
Reset17(sender);
return Behave.Runtime.BehaveResult.Success;
default:
var __res__2 = Tick18(sender);
if (__res__2 != Behave.Runtime.BehaveResult.Running) Reset18(sender);
init17 = false;
return Behave.Runtime.BehaveResult.Running;
}
}

void Reset17(Behave.Runtime.Tree sender)
{
    if (!rst17) return;
    init17 = true;
    sender.ResetAgent(41, sender, string.Empty, 6f);
    Reset18(sender);
    rst17 = false;
}

bool rst18;
/// <summary>
/// Ticks ref18 the way Tick9 ticks ref9; node 18 makes ref18 the ActiveReferenceTree.
/// </summary>
Behave.Runtime.BehaveResult Tick18(Behave.Runtime.Tree sender)
{
rst18 = true;
SetActiveComponent(18);
var __res__ = ref18.Tick(sender.ActiveAgent, sender, sender.ActiveData);
switch (__res__)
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

void Reset18(Behave.Runtime.Tree sender)
{
    if (!rst18) return;
    ref18.Reset(sender.ActiveAgent, sender, sender.ActiveData);
    rst18 = false;
}

bool rst19;
/// <summary>
/// Last root branch: decorator id 33 with float parameter 0.2 over the two-action sequence in
/// Tick20. A Failure here returns Success, which is the third child success the root needs, so the
/// root resets and succeeds.
/// </summary>
Behave.Runtime.BehaveResult Tick19(Behave.Runtime.Tree sender)
{
rst19 = true;
SetActiveComponent(19);
var __res__ = sender.TickAgent(33, init19, sender, string.Empty, 0.2f);
sender.LastTickedDecorator = 33;
switch (__res__)
{
case Behave.Runtime.BehaveResult.Success:
var __res__1 = Tick20(sender);
switch (__res__1)
{
case Behave.Runtime.BehaveResult.Success:
Reset19(sender);
return Behave.Runtime.BehaveResult.Success;
case Behave.Runtime.BehaveResult.Failure:
Reset19(sender);
return Behave.Runtime.BehaveResult.Failure;
default:
init19 = false;
return Behave.Runtime.BehaveResult.Running;
}
case Behave.Runtime.BehaveResult.Failure:
Reset19(sender);
return Behave.Runtime.BehaveResult.Success;
default:
var __res__2 = Tick20(sender);
if (__res__2 != Behave.Runtime.BehaveResult.Running) Reset20(sender);
init19 = false;
return Behave.Runtime.BehaveResult.Running;
}
}

void Reset19(Behave.Runtime.Tree sender)
{
    if (!rst19) return;
    init19 = true;
    sender.ResetAgent(33, sender, string.Empty, 0.2f);
    Reset20(sender);
    rst19 = false;
}

int idx20;
bool rst20;
/// <summary>
/// Two-step sequence of action 14, then action 11, that continues within the same tick on Success.
/// Example: 14 succeeds, idx20 becomes 1, and the recursive call ticks 11. If 11 also succeeds,
/// idx20 reaches 2 and the sequence resets and succeeds in that one tick.
/// </summary>
Behave.Runtime.BehaveResult Tick20(Behave.Runtime.Tree sender)
{
rst20 = true;
SetActiveComponent(20);
switch (idx20)
{
case 0:
var __res__ = Tick21(sender);
switch (__res__)
{
case Behave.Runtime.BehaveResult.Success:
idx20++;
if (idx20 >= 2)
{
Reset20(sender);
return Behave.Runtime.BehaveResult.Success;
}
else
{
if (idx20 - 1 == 0) return Tick20(sender);
else if (idx20 - 1 == 1) return Tick20(sender);
else return Behave.Runtime.BehaveResult.Running;
}
case Behave.Runtime.BehaveResult.Failure:
Reset20(sender);
return Behave.Runtime.BehaveResult.Failure;
default: return Behave.Runtime.BehaveResult.Running;
}
case 1:
var __res__1 = Tick22(sender);
switch (__res__1)
{
case Behave.Runtime.BehaveResult.Success:
idx20++;
if (idx20 >= 2)
{
Reset20(sender);
return Behave.Runtime.BehaveResult.Success;
}
else
{
if (idx20 - 1 == 0) return Tick20(sender);
else if (idx20 - 1 == 1) return Tick20(sender);
else return Behave.Runtime.BehaveResult.Running;
}
case Behave.Runtime.BehaveResult.Failure:
Reset20(sender);
return Behave.Runtime.BehaveResult.Failure;
default: return Behave.Runtime.BehaveResult.Running;
}
default:
Reset20(sender);
return Behave.Runtime.BehaveResult.Success;
}
}

void Reset20(Behave.Runtime.Tree sender)
{
    if (!rst20) return;
    idx20 = 0;
    Reset21(sender);
    Reset22(sender);
    rst20 = false;
}

bool rst21;
/// <summary>
/// Leaf for action 14, the first step of Tick20.
/// </summary>
Behave.Runtime.BehaveResult Tick21(Behave.Runtime.Tree sender)
{
rst21 = true;
SetActiveComponent(21);
var __res__ = sender.TickAgent(14, init21, sender, string.Empty, 0f);
sender.LastTickedAction = 14;
init21 = __res__ == Behave.Runtime.BehaveResult.Running ? false : true;
if (__res__ == Behave.Runtime.BehaveResult.Failure)
{
    Reset21(sender);
    return Behave.Runtime.BehaveResult.Failure;
}
else if (__res__ == Behave.Runtime.BehaveResult.Success)
{
    Reset21(sender);
    return Behave.Runtime.BehaveResult.Success;
}
return Behave.Runtime.BehaveResult.Running;
}

void Reset21(Behave.Runtime.Tree sender)
{
    if (!rst21) return;
    init21 = true;
    sender.ResetAgent(14, sender, string.Empty, 0f);
    rst21 = false;
}

bool rst22;
/// <summary>
/// Leaf for action 11, the final step of Tick20.
/// </summary>
Behave.Runtime.BehaveResult Tick22(Behave.Runtime.Tree sender)
{
rst22 = true;
SetActiveComponent(22);
var __res__ = sender.TickAgent(11, init22, sender, string.Empty, 0f);
sender.LastTickedAction = 11;
init22 = __res__ == Behave.Runtime.BehaveResult.Running ? false : true;
if (__res__ == Behave.Runtime.BehaveResult.Failure)
{
    Reset22(sender);
    return Behave.Runtime.BehaveResult.Failure;
}
else if (__res__ == Behave.Runtime.BehaveResult.Success)
{
    Reset22(sender);
    return Behave.Runtime.BehaveResult.Success;
}
return Behave.Runtime.BehaveResult.Running;
}

/// <summary>
/// Re-arms init22 and resets action 11 through ResetAgent, but only if the node ran since its last
/// reset.
/// </summary>
void Reset22(Behave.Runtime.Tree sender)
{
    if (!rst22) return;
    init22 = true;
    sender.ResetAgent(11, sender, string.Empty, 0f);
    rst22 = false;
}

}
