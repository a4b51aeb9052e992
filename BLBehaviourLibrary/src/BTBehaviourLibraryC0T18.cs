/*
 * Defines a behaviour tree that is driven by repeated Tick calls. The tree holds the child trees
 * it calls as fields and tracks which context and action or decorator is active. The constructor
 * must run Core.Init before base.Init(agent), and then optionally call ReflectForwards on the
 * agent. Tick copies the caller's context and the current time, delegates to Tick0, and resets
 * itself once it finishes while it is running as its own top-level sender. Reset clears the
 * tracking fields before delegating to Reset0.
 */
using Behave.Runtime;

#pragma warning disable 1591 // Missing XML comment warning

/// <summary>
/// Using state - MOB.GoblinBehaviour
/// </summary>

public partial class BTBehaviourLibraryC0T18 : Tree
{
	/// <summary>
	/// The initN flags start true and are not changed anywhere in this file.
	/// </summary>
	bool init1 = true;
	/// <summary>
	/// Child trees are created when this tree is constructed, so every instance owns separate
	/// copies. ref2 and ref8 are two distinct instances of the same child type.
	/// </summary>
	Tree ref2 = new BTBehaviourLibraryC0T29();
	Tree ref3 = new BTBehaviourLibraryC0T28();
	bool init4 = true;
	bool init5 = true;
	/// <summary>
	/// idx0 leads a group of six reset flags, rst0 through rst5.
	/// </summary>
	int idx0;
	bool rst0;
	bool rst1;
	bool rst2;
	bool rst3;
	bool rst4;
	bool rst5;
	bool init7 = true;
	Tree ref8 = new BTBehaviourLibraryC0T29();
	bool init9 = true;
	/// <summary>
	/// idx6 leads a group of four reset flags, rst6 through rst9.
	/// </summary>
	int idx6;
	bool rst6;
	bool rst7;
	bool rst8;
	bool rst9;
	bool init11 = true;
	Tree ref12 = new BTBehaviourLibraryC0T25();
	bool init13 = true;
	Tree ref14 = new BTBehaviourLibraryC0T27();
	Tree ref15 = new BTBehaviourLibraryC0T26();
	/// <summary>
	/// idx10 leads a group of six reset flags, rst10 through rst15.
	/// </summary>
	int idx10;
	bool rst10;
	bool rst11;
	bool rst12;
	bool rst13;
	bool rst14;
	bool rst15;

	/// <summary>
	/// When reflectAgent is false, the ReflectForwards call on the agent is skipped.
	/// </summary>
	internal BTBehaviourLibraryC0T18(IAgent agent,bool reflectAgent) 
	{
		// The -1 values mean no component or ID is active yet.
		activeComponent = -1;
		activeID = -1;
		activeContext = BLBehaviourLibrary.ContextType.Unknown;
		lastTickedAction = BLBehaviourLibrary.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibrary.DecoratorType.Unknown;
		Core.Init();
		base.Init(agent);
		if (reflectAgent) this.ReflectForwards(agent);
	}

	int activeComponent;
	int activeID;
	BLBehaviourLibrary.ContextType activeContext;
	BLBehaviourLibrary.ActionType lastTickedAction;
	BLBehaviourLibrary.DecoratorType lastTickedDecorator;

	/// <summary>
	/// This constructor always passes true, so the agent is always reflected.
	/// </summary>
	internal BTBehaviourLibraryC0T18(IAgent agent) : this(agent,true)
	{
	}

	public override int ActiveContext
	{
		get
		{
			return (int)activeContext;
		}
	}
	/// <summary>
	/// The tick frequency is fixed at 5.0 and does not depend on the agent or the context.
	/// </summary>
	public override float Frequency
	{
		get
		{
			return 5.0F;
		}
	}
	/// <summary>
	/// This property only has a setter. It writes the typed field and also the shared lastTicked
	/// slot.
	/// </summary>
	public override int LastTickedAction
	{
		set
		{
			lastTickedAction = (BLBehaviourLibrary.ActionType)value;
			lastTicked = (int)lastTickedAction;
		}
	}
	/// <summary>
	/// This setter writes the same lastTicked slot as LastTickedAction, so lastTicked holds
	/// whichever of the two was set last. For example, setting an action and then a decorator
	/// leaves the decorator's value in lastTicked.
	/// </summary>
	public override int LastTickedDecorator
	{
		set
		{
			lastTickedDecorator = (BLBehaviourLibrary.DecoratorType)value;
			lastTicked = (int)lastTickedDecorator;
		}
	}
	public override string Name
	{
		get
		{
			return "MOB.GoblinBehaviour";
		}
	}
	public override string ToString()
    {
		return Name;
    }

	float lastTickTime;
	/// <summary>
	/// Reset writes the typed fields directly instead of going through the setters, so this value
	/// survives a reset.
	/// </summary>
	int lastTicked;

	/// <summary>
	/// TickInit only reports m_Init.
	/// </summary>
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
			return null;
		}
	}
	/// <summary>
	/// Tick records the time and then runs the tree body through Tick0.
	/// </summary>
	public override BehaveResult Tick(IAgent agent, Tree sender, object data) 
	{
		// The context is read from the sender, so when another tree calls this one as a subtree,
		// this tree adopts the caller's context.
		activeContext = (BLBehaviourLibrary.ContextType)sender.ActiveContext;
		lastTickTime = Behave.Runtime.Resources.Time;
		BehaveResult bhvR = Tick0(agent, sender, data);
		// Only a finished result triggers a reset, and only when this tree is ticking itself. For
		// example, Success with sender == this resets before returning, while Running resets
		// nothing. When another tree is the sender, resetting is left to that tree.
		if (bhvR != BehaveResult.Running && object.ReferenceEquals(sender, this))
		{
			Reset(agent, sender, data);
			// Forcing a reset if the tree is active but should no longer be running.
		}
		return bhvR;
	}
	/// <summary>
	/// Reset returns the action, decorator and context to Unknown before Reset0 runs. Reset0
	/// therefore always sees cleared tracking state.
	/// </summary>
	public override void Reset(IAgent agent, Tree sender, object data) 
	{
		lastTickedAction = BLBehaviourLibrary.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibrary.DecoratorType.Unknown;
		activeContext = BLBehaviourLibrary.ContextType.Unknown;
		Reset0(agent, sender, data);
	}
	bool m_Init;
	/// <summary>
	/// Each named action or decorator has a block of eight delegate fields, one for each of the
	/// types TickForward, TickForwardShort, TickForwardProperty, ResetForward, ResetForwardShort
	/// and ResetForwardProperty, with some types used twice.
	/// </summary>
	TickForward AIFStartAnimation;
	TickForwardShort AIFSStartAnimation;
	TickForward ATFStartAnimation;
	TickForwardShort ATFSStartAnimation;
	TickForwardProperty ATFPStartAnimation;
	ResetForward ARFStartAnimation;
	ResetForwardShort ARFSStartAnimation;
	ResetForwardProperty ARFPStartAnimation;
	TickForward AIFWalkRandomDir;
	TickForwardShort AIFSWalkRandomDir;
	TickForward ATFWalkRandomDir;
	TickForwardShort ATFSWalkRandomDir;
	TickForwardProperty ATFPWalkRandomDir;
	ResetForward ARFWalkRandomDir;
	ResetForwardShort ARFSWalkRandomDir;
	ResetForwardProperty ARFPWalkRandomDir;
	TickForward AIFWait;
	TickForwardShort AIFSWait;
	TickForward ATFWait;
	TickForwardShort ATFSWait;
	TickForwardProperty ATFPWait;
	ResetForward ARFWait;
	ResetForwardShort ARFSWait;
	ResetForwardProperty ARFPWait;
	TickForward AIFStop;
	TickForwardShort AIFSStop;
	TickForward ATFStop;
	TickForwardShort ATFSStop;
	TickForwardProperty ATFPStop;
	ResetForward ARFStop;
	ResetForwardShort ARFSStop;
	ResetForwardProperty ARFPStop;
	TickForward AIFRandomRotate;
	TickForwardShort AIFSRandomRotate;
	TickForward ATFRandomRotate;
	TickForwardShort ATFSRandomRotate;
	TickForwardProperty ATFPRandomRotate;
	ResetForward ARFRandomRotate;
	ResetForwardShort ARFSRandomRotate;
	ResetForwardProperty ARFPRandomRotate;
	TickForward AIFSeekPlayer;
	TickForwardShort AIFSSeekPlayer;
	TickForward ATFSeekPlayer;
	TickForwardShort ATFSSeekPlayer;
	TickForwardProperty ATFPSeekPlayer;
	ResetForward ARFSeekPlayer;
	ResetForwardShort ARFSSeekPlayer;
	ResetForwardProperty ARFPSeekPlayer;
	TickForward AIFAttack;
	TickForwardShort AIFSAttack;
	TickForward ATFAttack;
	TickForwardShort ATFSAttack;
	TickForwardProperty ATFPAttack;
	ResetForward ARFAttack;
	ResetForwardShort ARFSAttack;
	ResetForwardProperty ARFPAttack;
	TickForward AIFEvadePlayer;
	TickForwardShort AIFSEvadePlayer;
	TickForward ATFEvadePlayer;
	TickForwardShort ATFSEvadePlayer;
	TickForwardProperty ATFPEvadePlayer;
	ResetForward ARFEvadePlayer;
	ResetForwardShort ARFSEvadePlayer;
	ResetForwardProperty ARFPEvadePlayer;
	TickForward AIFDestroy;
	TickForwardShort AIFSDestroy;
	TickForward ATFDestroy;
	TickForwardShort ATFSDestroy;
	TickForwardProperty ATFPDestroy;
	ResetForward ARFDestroy;
	ResetForwardShort ARFSDestroy;
	ResetForwardProperty ARFPDestroy;
	TickForward AIFNotifyDeath;
	TickForwardShort AIFSNotifyDeath;
	TickForward ATFNotifyDeath;
	TickForwardShort ATFSNotifyDeath;
	TickForwardProperty ATFPNotifyDeath;
	ResetForward ARFNotifyDeath;
	ResetForwardShort ARFSNotifyDeath;
	ResetForwardProperty ARFPNotifyDeath;
	TickForward AIFAdjustExperience;
	TickForwardShort AIFSAdjustExperience;
	TickForward ATFAdjustExperience;
	TickForwardShort ATFSAdjustExperience;
	TickForwardProperty ATFPAdjustExperience;
	ResetForward ARFAdjustExperience;
	ResetForwardShort ARFSAdjustExperience;
	ResetForwardProperty ARFPAdjustExperience;
	TickForward AIFDieEffect;
	TickForwardShort AIFSDieEffect;
	TickForward ATFDieEffect;
	TickForwardShort ATFSDieEffect;
	TickForwardProperty ATFPDieEffect;
	ResetForward ARFDieEffect;
	ResetForwardShort ARFSDieEffect;
	ResetForwardProperty ARFPDieEffect;
	TickForward AIFSendMessage;
	TickForwardShort AIFSSendMessage;
	TickForward ATFSendMessage;
	TickForwardShort ATFSSendMessage;
	TickForwardProperty ATFPSendMessage;
	ResetForward ARFSendMessage;
	ResetForwardShort ARFSSendMessage;
	ResetForwardProperty ARFPSendMessage;
	/// <summary>
	/// The decorator blocks follow the same eight-field pattern as the action blocks above.
	/// </summary>
	TickForward DIFDuration;
	TickForwardShort DIFSDuration;
	TickForward DTFDuration;
	TickForwardShort DTFSDuration;
	TickForwardProperty DTFPDuration;
	ResetForward DRFDuration;
	ResetForwardShort DRFSDuration;
	ResetForwardProperty DRFPDuration;
	TickForward DIFWhileAlive;
	TickForwardShort DIFSWhileAlive;
	TickForward DTFWhileAlive;
	TickForwardShort DTFSWhileAlive;
	TickForwardProperty DTFPWhileAlive;
	ResetForward DRFWhileAlive;
	ResetForwardShort DRFSWhileAlive;
	ResetForwardProperty DRFPWhileAlive;
	TickForward DIFWhilePlayerNotInRange;
	TickForwardShort DIFSWhilePlayerNotInRange;
	TickForward DTFWhilePlayerNotInRange;
	TickForwardShort DTFSWhilePlayerNotInRange;
	TickForwardProperty DTFPWhilePlayerNotInRange;
	ResetForward DRFWhilePlayerNotInRange;
	ResetForwardShort DRFSWhilePlayerNotInRange;
	ResetForwardProperty DRFPWhilePlayerNotInRange;
	TickForward DIFWhilePlayerInRange;
	TickForwardShort DIFSWhilePlayerInRange;
	TickForward DTFWhilePlayerInRange;
	TickForwardShort DTFSWhilePlayerInRange;
	TickForwardProperty DTFPWhilePlayerInRange;
	ResetForward DRFWhilePlayerInRange;
	ResetForwardShort DRFSWhilePlayerInRange;
	ResetForwardProperty DRFPWhilePlayerInRange;
	TickForward DIFWhileHealth;
	TickForwardShort DIFSWhileHealth;
	TickForward DTFWhileHealth;
	TickForwardShort DTFSWhileHealth;
	TickForwardProperty DTFPWhileHealth;
	ResetForward DRFWhileHealth;
	ResetForwardShort DRFSWhileHealth;
	ResetForwardProperty DRFPWhileHealth;
	TickForward DIFWhileNotHealth;
	TickForwardShort DIFSWhileNotHealth;
	TickForward DTFWhileNotHealth;
	TickForwardShort DTFSWhileNotHealth;
	TickForwardProperty DTFPWhileNotHealth;
	ResetForward DRFWhileNotHealth;
	ResetForwardShort DRFSWhileNotHealth;
	ResetForwardProperty DRFPWhileNotHealth;
	/// <summary>
	/// WhileNotHit is the last decorator block in this file.
	/// </summary>
	TickForward DIFWhileNotHit;
	TickForwardShort DIFSWhileNotHit;
	TickForward DTFWhileNotHit;
	TickForwardShort DTFSWhileNotHit;
	TickForwardProperty DTFPWhileNotHit;
	ResetForward DRFWhileNotHit;
	ResetForwardShort DRFSWhileNotHit;
	ResetForwardProperty DRFPWhileNotHit;
}
