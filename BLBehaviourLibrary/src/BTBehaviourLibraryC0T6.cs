/*
 * Part of a behaviour tree that the Behave runtime ticks. Each Tick copies the caller's active
 * context, stamps the current time and passes the work to Tick0. Reset clears the recorded action,
 * decorator and context, then calls Reset0. Per-name delegate fields hold forwarding hooks for
 * actions and decorators, and the idx, rst and init fields carry node progress between ticks. The
 * ref fields hold nested trees, and a tick this tree started on itself resets the tree once it
 * finishes.
 */
using Behave.Runtime;

public partial class BTBehaviourLibraryC0T6 : Tree
{
	/// <summary>
	/// Set from Resources.Time when each Tick starts, so it holds the time the latest tick began,
	/// whether or not that tick has ended.
	/// </summary>
	float lastTickTime = 0;
	/// <summary>
	/// Stays -1 until one of the LastTicked setters runs. It then holds the int of whichever of the
	/// two was set most recently, because actions and decorators share it.
	/// </summary>
	int lastTicked = -1;
	
	bool m_Init = false;	
	
	/// <summary>
	/// Each action name gets eight slots in this order: two TickForward, two TickForwardShort, one
	/// TickForwardProperty, and one each of ResetForward, ResetForwardShort and
	/// ResetForwardProperty.
	/// </summary>
	TickForward  AIFStartAnimation;
	TickForwardShort  AIFSStartAnimation;
	TickForward  ATFStartAnimation;
	TickForwardShort  ATFSStartAnimation;
	TickForwardProperty  ATFPStartAnimation;
	ResetForward  ARFStartAnimation;
	ResetForwardShort  ARFSStartAnimation;
	ResetForwardProperty  ARFPStartAnimation;
	TickForward  AIFWalkRandomDir;
	TickForwardShort  AIFSWalkRandomDir;
	TickForward  ATFWalkRandomDir;
	TickForwardShort  ATFSWalkRandomDir;
	TickForwardProperty  ATFPWalkRandomDir;
	ResetForward  ARFWalkRandomDir;
	ResetForwardShort  ARFSWalkRandomDir;
	ResetForwardProperty  ARFPWalkRandomDir;
	TickForward  AIFWait;
	TickForwardShort  AIFSWait;
	TickForward  ATFWait;
	TickForwardShort  ATFSWait;
	TickForwardProperty  ATFPWait;
	ResetForward  ARFWait;
	ResetForwardShort  ARFSWait;
	ResetForwardProperty  ARFPWait;
	TickForward  AIFStop;
	TickForwardShort  AIFSStop;
	TickForward  ATFStop;
	TickForwardShort  ATFSStop;
	TickForwardProperty  ATFPStop;
	ResetForward  ARFStop;
	ResetForwardShort  ARFSStop;
	ResetForwardProperty  ARFPStop;
	TickForward  AIFRandomRotate;
	TickForwardShort  AIFSRandomRotate;
	TickForward  ATFRandomRotate;
	TickForwardShort  ATFSRandomRotate;
	TickForwardProperty  ATFPRandomRotate;
	ResetForward  ARFRandomRotate;
	ResetForwardShort  ARFSRandomRotate;
	ResetForwardProperty  ARFPRandomRotate;
	TickForward  AIFSeekPlayer;
	TickForwardShort  AIFSSeekPlayer;
	TickForward  ATFSeekPlayer;
	TickForwardShort  ATFSSeekPlayer;
	TickForwardProperty  ATFPSeekPlayer;
	ResetForward  ARFSeekPlayer;
	ResetForwardShort  ARFSSeekPlayer;
	ResetForwardProperty  ARFPSeekPlayer;
	TickForward  AIFAttack;
	TickForwardShort  AIFSAttack;
	TickForward  ATFAttack;
	TickForwardShort  ATFSAttack;
	TickForwardProperty  ATFPAttack;
	ResetForward  ARFAttack;
	ResetForwardShort  ARFSAttack;
	ResetForwardProperty  ARFPAttack;
	TickForward  AIFEvadePlayer;
	TickForwardShort  AIFSEvadePlayer;
	TickForward  ATFEvadePlayer;
	TickForwardShort  ATFSEvadePlayer;
	TickForwardProperty  ATFPEvadePlayer;
	ResetForward  ARFEvadePlayer;
	ResetForwardShort  ARFSEvadePlayer;
	ResetForwardProperty  ARFPEvadePlayer;
	TickForward  AIFDestroy;
	TickForwardShort  AIFSDestroy;
	TickForward  ATFDestroy;
	TickForwardShort  ATFSDestroy;
	TickForwardProperty  ATFPDestroy;
	ResetForward  ARFDestroy;
	ResetForwardShort  ARFSDestroy;
	ResetForwardProperty  ARFPDestroy;
	TickForward  AIFNotifyDeath;
	TickForwardShort  AIFSNotifyDeath;
	TickForward  ATFNotifyDeath;
	TickForwardShort  ATFSNotifyDeath;
	TickForwardProperty  ATFPNotifyDeath;
	ResetForward  ARFNotifyDeath;
	ResetForwardShort  ARFSNotifyDeath;
	ResetForwardProperty  ARFPNotifyDeath;
	TickForward  AIFAdjustExperience;
	TickForwardShort  AIFSAdjustExperience;
	TickForward  ATFAdjustExperience;
	TickForwardShort  ATFSAdjustExperience;
	TickForwardProperty  ATFPAdjustExperience;
	ResetForward  ARFAdjustExperience;
	ResetForwardShort  ARFSAdjustExperience;
	ResetForwardProperty  ARFPAdjustExperience;
	TickForward  AIFDieEffect;
	TickForwardShort  AIFSDieEffect;
	TickForward  ATFDieEffect;
	TickForwardShort  ATFSDieEffect;
	TickForwardProperty  ATFPDieEffect;
	ResetForward  ARFDieEffect;
	ResetForwardShort  ARFSDieEffect;
	ResetForwardProperty  ARFPDieEffect;
	TickForward  AIFSendMessage;
	TickForwardShort  AIFSSendMessage;
	TickForward  ATFSendMessage;
	TickForwardShort  ATFSSendMessage;
	TickForwardProperty  ATFPSendMessage;
	ResetForward  ARFSendMessage;
	ResetForwardShort  ARFSSendMessage;
	ResetForwardProperty  ARFPSendMessage;
	/// <summary>
	/// Decorator slots repeat the eight-slot layout of the action slots, with D in place of A in
	/// their names.
	/// </summary>
	TickForward  DIFDuration;
	TickForwardShort  DIFSDuration;
	TickForward  DTFDuration;
	TickForwardShort  DTFSDuration;
	TickForwardProperty  DTFPDuration;
	ResetForward  DRFDuration;
	ResetForwardShort  DRFSDuration;
	ResetForwardProperty  DRFPDuration;
	TickForward  DIFWhileAlive;
	TickForwardShort  DIFSWhileAlive;
	TickForward  DTFWhileAlive;
	TickForwardShort  DTFSWhileAlive;
	TickForwardProperty  DTFPWhileAlive;
	ResetForward  DRFWhileAlive;
	ResetForwardShort  DRFSWhileAlive;
	ResetForwardProperty  DRFPWhileAlive;
	TickForward  DIFWhilePlayerNotInRange;
	TickForwardShort  DIFSWhilePlayerNotInRange;
	TickForward  DTFWhilePlayerNotInRange;
	TickForwardShort  DTFSWhilePlayerNotInRange;
	TickForwardProperty  DTFPWhilePlayerNotInRange;
	ResetForward  DRFWhilePlayerNotInRange;
	ResetForwardShort  DRFSWhilePlayerNotInRange;
	ResetForwardProperty  DRFPWhilePlayerNotInRange;
	TickForward  DIFWhilePlayerInRange;
	TickForwardShort  DIFSWhilePlayerInRange;
	TickForward  DTFWhilePlayerInRange;
	TickForwardShort  DTFSWhilePlayerInRange;
	TickForwardProperty  DTFPWhilePlayerInRange;
	ResetForward  DRFWhilePlayerInRange;
	ResetForwardShort  DRFSWhilePlayerInRange;
	ResetForwardProperty  DRFPWhilePlayerInRange;
	TickForward  DIFWhileHealth;
	TickForwardShort  DIFSWhileHealth;
	TickForward  DTFWhileHealth;
	TickForwardShort  DTFSWhileHealth;
	TickForwardProperty  DTFPWhileHealth;
	ResetForward  DRFWhileHealth;
	ResetForwardShort  DRFSWhileHealth;
	ResetForwardProperty  DRFPWhileHealth;
	TickForward  DIFWhileNotHealth;
	TickForwardShort  DIFSWhileNotHealth;
	TickForward  DTFWhileNotHealth;
	TickForwardShort  DTFSWhileNotHealth;
	TickForwardProperty  DTFPWhileNotHealth;
	ResetForward  DRFWhileNotHealth;
	ResetForwardShort  DRFSWhileNotHealth;
	ResetForwardProperty  DRFPWhileNotHealth;
	TickForward  DIFWhileNotHit;
	TickForwardShort  DIFSWhileNotHit;
	TickForward  DTFWhileNotHit;
	TickForwardShort  DTFSWhileNotHit;
	TickForwardProperty  DTFPWhileNotHit;
	ResetForward  DRFWhileNotHit;
	ResetForwardShort  DRFSWhileNotHit;
	ResetForwardProperty  DRFPWhileNotHit;
	
	int activeComponent = -1;
	int activeID = -1;
	/// <summary>
	/// Replaced from the sender on every Tick and set back to Unknown by Reset. ActiveContext
	/// exposes it as an int.
	/// </summary>
	BLBehaviourLibrary.ContextType activeContext = BLBehaviourLibrary.ContextType.Unknown;
	BLBehaviourLibrary.ActionType lastTickedAction = BLBehaviourLibrary.ActionType.Unknown;
	BLBehaviourLibrary.DecoratorType lastTickedDecorator = BLBehaviourLibrary.DecoratorType.Unknown;
	/// <summary>
	/// Progress state for Tick0 and Reset0. A new instance starts with idx fields at 0, rst flags
	/// false and init flags true.
	/// </summary>
	int idx0 = 0;
	bool rst0 = false;
	bool rst1 = false;
	bool rst2 = false;
	bool rst3 = false;
	bool rst4 = false;
	bool init1 = true;
	bool init2 = true;
	/// <summary>
	/// Field initializers run before the constructor body, so this nested tree already exists when
	/// Init(agent) runs. It is built through its parameterless constructor.
	/// </summary>
	Tree ref3 = new BTBehaviourLibraryC0T11();
	bool init4 = true;
	int idx5 = 0;
	bool rst5 = false;
	bool rst6 = false;
	bool rst7 = false;
	bool rst8 = false;
	bool rst9 = false;
	bool init6 = true;
	Tree ref7 = new BTBehaviourLibraryC0T9();
	bool init8 = true;
	Tree ref9 = new BTBehaviourLibraryC0T8();
	Tree ref10 = new BTBehaviourLibraryC0T10();
	Tree ref11 = new BTBehaviourLibraryC0T7();
	bool rst10 = false;
	bool rst11 = false;
	bool rst12 = false;
	bool rst13 = false;
	bool rst14 = false;
	bool init12 = true;
	/// <summary>
	/// A separate C0T11 object from ref3, so the two references never point at the same instance.
	/// </summary>
	Tree ref13 = new BTBehaviourLibraryC0T11();
	int idx14 = 0;
	bool rst15 = false;
	bool init15 = true;

/// <summary>
/// Calls Core.Init, then Init with the agent. ReflectForwards runs on that same agent only when
/// reflectAgent is true.
/// </summary>
internal BTBehaviourLibraryC0T6(IAgent agent, bool reflectAgent)
{
	Core.Init();
	Init(agent);
	if(reflectAgent)
		ReflectForwards(agent);
	
}
/// <summary>
/// Shorthand that always passes true, so the agent is always reflected.
/// </summary>
internal BTBehaviourLibraryC0T6(IAgent agent) : this(agent, true)
{
	
}

public override int ActiveContext
{
    get
    {
        return ((int)activeContext);
    }
}
/// <summary>
/// Fixed at 5 for every instance, whatever the agent or state.
/// </summary>
public override float Frequency
{
    get
    {
        return  5f;
    }
}
public override int LastTickedAction
{
    set
    {
        // Enum casts in C# do no range check, so any int is stored, even one with no named
        // ActionType member. Casting back gives lastTicked the same int that was passed in.
        lastTickedAction = (BLBehaviourLibrary.ActionType)value;
        lastTicked = (int)lastTickedAction;;
    }
}
public override int LastTickedDecorator
{
    set
    {
        // Writes the same lastTicked field as the action setter, so a decorator value set later
        // replaces an action value stored earlier.
        lastTickedDecorator = (BLBehaviourLibrary.DecoratorType)value;
        lastTicked = (int)lastTickedDecorator;;
    }
}
public override string Name
{
    get
    {
        return "MOB.HugoBehaviour";
    }
}
/// <summary>
/// Returns the fixed tree name rather than the type name.
/// </summary>
public override string ToString()
{
    return Name;
}
public override bool TickInit
{
    get
    {
        return m_Init;
    }
}
public override object AssetData
{
    get
    {
        // Null for every instance.
        return null;
    }
}

/// <summary>
/// Example: as root, sender == this, so if Tick0 returns Success, Reset runs before Success is
/// returned and the next tick starts from Unknown. When a parent ticks this tree, no reset happens
/// here and the result goes up unchanged.
/// </summary>
public override BehaveResult Tick(IAgent agent, Tree sender, object data) {
	// When sender is this tree, this reads its own current value back, so it does not change. From
	// a parent, it takes the parent's context.
	activeContext = (BLBehaviourLibrary.ContextType)sender.ActiveContext;
	lastTickTime = Resources.Time;
	BehaveResult tmp = Tick0(agent, sender, data);
	// Running means the work goes on in a later tick. Only a finished result from a tick this tree
	// started on itself leads to the reset.
	if(tmp != BehaveResult.Running && sender == this)
	{
		Reset (agent, sender, data);
	}
	return tmp;
}
/// <summary>
/// Clears the three recorded values before Reset0 runs, but leaves lastTicked and lastTickTime as
/// they were.
/// </summary>
public override void Reset(IAgent agent, Tree sender, object data) {
	lastTickedAction = BLBehaviourLibrary.ActionType.Unknown;
	lastTickedDecorator = BLBehaviourLibrary.DecoratorType.Unknown;
	activeContext = BLBehaviourLibrary.ContextType.Unknown;
	Reset0(agent, sender, data);
}
}
