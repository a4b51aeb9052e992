/*
 * Defines the behaviour tree named FLYING.BatBehaviour as a partial class deriving from Tree. It
 * holds eight forwarding delegate fields for each action and decorator, plus instance state kept
 * between calls. Construction sets that state, creates four child trees of other generated tree
 * types, initialises the Behave runtime core, runs Init for the agent and, by default,
 * ReflectForwards. Each Tick records the sender's context and the current time, then hands the
 * traversal to Tick0. When this tree is the sender and the result is not Running, Tick calls
 * Reset, which clears the tracking fields and then calls Reset0.
 */
using Behave;
using Behave.Runtime;

public partial class BTBehaviourLibraryPrehistoricC1T4 : Tree
{
	/// <summary>
	/// Time of the most recent Tick, read from Resources.Time at the start of each Tick. Reset does
	/// not clear it.
	/// </summary>
	private float lastTickTime;
	/// <summary>
	/// Integer form of whichever of LastTickedAction or LastTickedDecorator was set most recently.
	/// Both setters write here, so a decorator set after an action overwrites the action's value.
	/// Reset leaves it unchanged.
	/// </summary>
	private int lastTicked;
	/// <summary>
	/// Copied from the sender at each Tick and set back to Unknown by Reset. ActiveContext exposes
	/// it as an int.
	/// </summary>
	private BLBehaviourLibraryPrehistoric.ContextType activeContext;
	private bool m_Init;
	
	/// <summary>
	/// Each action name below has eight delegate fields: two TickForward, two TickForwardShort, one
	/// TickForwardProperty, and one each of ResetForward, ResetForwardShort and
	/// ResetForwardProperty. Like any delegate field, each is null until assigned.
	/// </summary>
	Behave.Runtime.TickForward AIFStartAnimation;
	Behave.Runtime.TickForwardShort AIFSStartAnimation;
	Behave.Runtime.TickForward ATFStartAnimation;
	Behave.Runtime.TickForwardShort ATFSStartAnimation;
	Behave.Runtime.TickForwardProperty ATFPStartAnimation;
	Behave.Runtime.ResetForward ARFStartAnimation;
	Behave.Runtime.ResetForwardShort ARFSStartAnimation;
	Behave.Runtime.ResetForwardProperty ARFPStartAnimation;
	Behave.Runtime.TickForward AIFStop;
	Behave.Runtime.TickForwardShort AIFSStop;
	Behave.Runtime.TickForward ATFStop;
	Behave.Runtime.TickForwardShort ATFSStop;
	Behave.Runtime.TickForwardProperty ATFPStop;
	Behave.Runtime.ResetForward ARFStop;
	Behave.Runtime.ResetForwardShort ARFSStop;
	Behave.Runtime.ResetForwardProperty ARFPStop;
	Behave.Runtime.TickForward AIFWait;
	Behave.Runtime.TickForwardShort AIFSWait;
	Behave.Runtime.TickForward ATFWait;
	Behave.Runtime.TickForwardShort ATFSWait;
	Behave.Runtime.TickForwardProperty ATFPWait;
	Behave.Runtime.ResetForward ARFWait;
	Behave.Runtime.ResetForwardShort ARFSWait;
	Behave.Runtime.ResetForwardProperty ARFPWait;
	Behave.Runtime.TickForward AIFDieEffect;
	Behave.Runtime.TickForwardShort AIFSDieEffect;
	Behave.Runtime.TickForward ATFDieEffect;
	Behave.Runtime.TickForwardShort ATFSDieEffect;
	Behave.Runtime.TickForwardProperty ATFPDieEffect;
	Behave.Runtime.ResetForward ARFDieEffect;
	Behave.Runtime.ResetForwardShort ARFSDieEffect;
	Behave.Runtime.ResetForwardProperty ARFPDieEffect;
	Behave.Runtime.TickForward AIFNotifyDeath;
	Behave.Runtime.TickForwardShort AIFSNotifyDeath;
	Behave.Runtime.TickForward ATFNotifyDeath;
	Behave.Runtime.TickForwardShort ATFSNotifyDeath;
	Behave.Runtime.TickForwardProperty ATFPNotifyDeath;
	Behave.Runtime.ResetForward ARFNotifyDeath;
	Behave.Runtime.ResetForwardShort ARFSNotifyDeath;
	Behave.Runtime.ResetForwardProperty ARFPNotifyDeath;
	Behave.Runtime.TickForward AIFAdjustExperience;
	Behave.Runtime.TickForwardShort AIFSAdjustExperience;
	Behave.Runtime.TickForward ATFAdjustExperience;
	Behave.Runtime.TickForwardShort ATFSAdjustExperience;
	Behave.Runtime.TickForwardProperty ATFPAdjustExperience;
	Behave.Runtime.ResetForward ARFAdjustExperience;
	Behave.Runtime.ResetForwardShort ARFSAdjustExperience;
	Behave.Runtime.ResetForwardProperty ARFPAdjustExperience;
	Behave.Runtime.TickForward AIFDestroy;
	Behave.Runtime.TickForwardShort AIFSDestroy;
	Behave.Runtime.TickForward ATFDestroy;
	Behave.Runtime.TickForwardShort ATFSDestroy;
	Behave.Runtime.TickForwardProperty ATFPDestroy;
	Behave.Runtime.ResetForward ARFDestroy;
	Behave.Runtime.ResetForwardShort ARFSDestroy;
	Behave.Runtime.ResetForwardProperty ARFPDestroy;
	Behave.Runtime.TickForward AIFRandomRotate;
	Behave.Runtime.TickForwardShort AIFSRandomRotate;
	Behave.Runtime.TickForward ATFRandomRotate;
	Behave.Runtime.TickForwardShort ATFSRandomRotate;
	Behave.Runtime.TickForwardProperty ATFPRandomRotate;
	Behave.Runtime.ResetForward ARFRandomRotate;
	Behave.Runtime.ResetForwardShort ARFSRandomRotate;
	Behave.Runtime.ResetForwardProperty ARFPRandomRotate;
	Behave.Runtime.TickForward AIFFlyRandomDir;
	Behave.Runtime.TickForwardShort AIFSFlyRandomDir;
	Behave.Runtime.TickForward ATFFlyRandomDir;
	Behave.Runtime.TickForwardShort ATFSFlyRandomDir;
	Behave.Runtime.TickForwardProperty ATFPFlyRandomDir;
	Behave.Runtime.ResetForward ARFFlyRandomDir;
	Behave.Runtime.ResetForwardShort ARFSFlyRandomDir;
	Behave.Runtime.ResetForwardProperty ARFPFlyRandomDir;
	Behave.Runtime.TickForward AIFSeekPlayer;
	Behave.Runtime.TickForwardShort AIFSSeekPlayer;
	Behave.Runtime.TickForward ATFSeekPlayer;
	Behave.Runtime.TickForwardShort ATFSSeekPlayer;
	Behave.Runtime.TickForwardProperty ATFPSeekPlayer;
	Behave.Runtime.ResetForward ARFSeekPlayer;
	Behave.Runtime.ResetForwardShort ARFSSeekPlayer;
	Behave.Runtime.ResetForwardProperty ARFPSeekPlayer;
	Behave.Runtime.TickForward AIFAttack;
	Behave.Runtime.TickForwardShort AIFSAttack;
	Behave.Runtime.TickForward ATFAttack;
	Behave.Runtime.TickForwardShort ATFSAttack;
	Behave.Runtime.TickForwardProperty ATFPAttack;
	Behave.Runtime.ResetForward ARFAttack;
	Behave.Runtime.ResetForwardShort ARFSAttack;
	Behave.Runtime.ResetForwardProperty ARFPAttack;
	Behave.Runtime.TickForward AIFEvadePlayer;
	Behave.Runtime.TickForwardShort AIFSEvadePlayer;
	Behave.Runtime.TickForward ATFEvadePlayer;
	Behave.Runtime.TickForwardShort ATFSEvadePlayer;
	Behave.Runtime.TickForwardProperty ATFPEvadePlayer;
	Behave.Runtime.ResetForward ARFEvadePlayer;
	Behave.Runtime.ResetForwardShort ARFSEvadePlayer;
	Behave.Runtime.ResetForwardProperty ARFPEvadePlayer;
	Behave.Runtime.TickForward AIFFly;
	Behave.Runtime.TickForwardShort AIFSFly;
	Behave.Runtime.TickForward ATFFly;
	Behave.Runtime.TickForwardShort ATFSFly;
	Behave.Runtime.TickForwardProperty ATFPFly;
	Behave.Runtime.ResetForward ARFFly;
	Behave.Runtime.ResetForwardShort ARFSFly;
	Behave.Runtime.ResetForwardProperty ARFPFly;
	/// <summary>
	/// Decorators follow the same eight-field pattern as the actions, with the D prefix in place of
	/// A.
	/// </summary>
	Behave.Runtime.TickForward DIFDuration;
	Behave.Runtime.TickForwardShort DIFSDuration;
	Behave.Runtime.TickForward DTFDuration;
	Behave.Runtime.TickForwardShort DTFSDuration;
	Behave.Runtime.TickForwardProperty DTFPDuration;
	Behave.Runtime.ResetForward DRFDuration;
	Behave.Runtime.ResetForwardShort DRFSDuration;
	Behave.Runtime.ResetForwardProperty DRFPDuration;
	Behave.Runtime.TickForward DIFWhileAlive;
	Behave.Runtime.TickForwardShort DIFSWhileAlive;
	Behave.Runtime.TickForward DTFWhileAlive;
	Behave.Runtime.TickForwardShort DTFSWhileAlive;
	Behave.Runtime.TickForwardProperty DTFPWhileAlive;
	Behave.Runtime.ResetForward DRFWhileAlive;
	Behave.Runtime.ResetForwardShort DRFSWhileAlive;
	Behave.Runtime.ResetForwardProperty DRFPWhileAlive;
	Behave.Runtime.TickForward DIFWhilePlayerNotInRange;
	Behave.Runtime.TickForwardShort DIFSWhilePlayerNotInRange;
	Behave.Runtime.TickForward DTFWhilePlayerNotInRange;
	Behave.Runtime.TickForwardShort DTFSWhilePlayerNotInRange;
	Behave.Runtime.TickForwardProperty DTFPWhilePlayerNotInRange;
	Behave.Runtime.ResetForward DRFWhilePlayerNotInRange;
	Behave.Runtime.ResetForwardShort DRFSWhilePlayerNotInRange;
	Behave.Runtime.ResetForwardProperty DRFPWhilePlayerNotInRange;
	Behave.Runtime.TickForward DIFWhilePlayerInRange;
	Behave.Runtime.TickForwardShort DIFSWhilePlayerInRange;
	Behave.Runtime.TickForward DTFWhilePlayerInRange;
	Behave.Runtime.TickForwardShort DTFSWhilePlayerInRange;
	Behave.Runtime.TickForwardProperty DTFPWhilePlayerInRange;
	Behave.Runtime.ResetForward DRFWhilePlayerInRange;
	Behave.Runtime.ResetForwardShort DRFSWhilePlayerInRange;
	Behave.Runtime.ResetForwardProperty DRFPWhilePlayerInRange;
	Behave.Runtime.TickForward DIFWhileHealth;
	Behave.Runtime.TickForwardShort DIFSWhileHealth;
	Behave.Runtime.TickForward DTFWhileHealth;
	Behave.Runtime.TickForwardShort DTFSWhileHealth;
	Behave.Runtime.TickForwardProperty DTFPWhileHealth;
	Behave.Runtime.ResetForward DRFWhileHealth;
	Behave.Runtime.ResetForwardShort DRFSWhileHealth;
	Behave.Runtime.ResetForwardProperty DRFPWhileHealth;
	Behave.Runtime.TickForward DIFWhileNotHealth;
	Behave.Runtime.TickForwardShort DIFSWhileNotHealth;
	Behave.Runtime.TickForward DTFWhileNotHealth;
	Behave.Runtime.TickForwardShort DTFSWhileNotHealth;
	Behave.Runtime.TickForwardProperty DTFPWhileNotHealth;
	Behave.Runtime.ResetForward DRFWhileNotHealth;
	Behave.Runtime.ResetForwardShort DRFSWhileNotHealth;
	Behave.Runtime.ResetForwardProperty DRFPWhileNotHealth;
	Behave.Runtime.TickForward DIFIfFlying;
	Behave.Runtime.TickForwardShort DIFSIfFlying;
	Behave.Runtime.TickForward DTFIfFlying;
	Behave.Runtime.TickForwardShort DTFSIfFlying;
	Behave.Runtime.TickForwardProperty DTFPIfFlying;
	Behave.Runtime.ResetForward DRFIfFlying;
	Behave.Runtime.ResetForwardShort DRFSIfFlying;
	Behave.Runtime.ResetForwardProperty DRFPIfFlying;

	/// <summary>
	/// When reflectAgent is false, ReflectForwards is skipped, so only Core.Init and Init(agent)
	/// run after the field setup.
	/// </summary>
	internal BTBehaviourLibraryPrehistoricC1T4(IAgent agent, bool reflectAgent)
	{
			// These four assignments repeat the field initializers, so the values are already in
			// place before the body runs. The init flags below are set to true, and each ref field
			// receives a new child tree instance.
			activeComponent = -1;
			activeID = -1;
			lastTickedAction = BLBehaviourLibraryPrehistoric.ActionType.Unknown;
			lastTickedDecorator = BLBehaviourLibraryPrehistoric.DecoratorType.Unknown;
			init1 = true;
			ref2 = new BTBehaviourLibraryPrehistoricC1T3();
			init4 = true;
			init5 = true;
			ref6 = new BTBehaviourLibraryPrehistoricC1T2();
			init8 = true;
			init9 = true;
			ref10 = new BTBehaviourLibraryPrehistoricC1T7();
			ref11 = new BTBehaviourLibraryPrehistoricC1T6();
			init12 = true;
			init13 = true;
			init15 = true;
			init16 = true;
		
		// The order is fixed: the runtime core first, then Init with the agent, then the optional
		// reflection.
		Behave.Runtime.Core.Init();
		Init(agent);
		if (reflectAgent)
		  ReflectForwards(agent);
	}

	/// <summary>
	/// Both start at -1, set here and again in the constructor.
	/// </summary>
	int activeComponent = -1;
	int activeID = -1;
	BLBehaviourLibraryPrehistoric.ActionType lastTickedAction = BLBehaviourLibraryPrehistoric.ActionType.Unknown;
	BLBehaviourLibraryPrehistoric.DecoratorType lastTickedDecorator = BLBehaviourLibraryPrehistoric.DecoratorType.Unknown;
	
	/// <summary>
	/// The init, idx and rst fields are instance fields, so they persist across Tick and Reset
	/// calls. Each init flag starts true from the constructor, each idx starts at 0 and each rst
	/// starts false.
	/// </summary>
	bool init1;
	/// <summary>
	/// Holds the BTBehaviourLibraryPrehistoricC1T3 instance created in the constructor, stored as
	/// the Tree base type.
	/// </summary>
	Behave.Runtime.Tree ref2;

	bool init4;
	bool init5;
	int idx0;
	bool rst0;
	bool rst1;
	bool rst2;
	
	/// <summary>
	/// Holds the BTBehaviourLibraryPrehistoricC1T2 instance created in the constructor.
	/// </summary>
	Behave.Runtime.Tree ref6;

	bool init8;
	bool init9;
	int idx3;
	bool rst3;
	bool rst4;
	bool rst5;
	bool rst6;
	
	/// <summary>
	/// ref10 and ref11 hold the C1T7 and C1T6 instances, in that order, both created in the
	/// constructor.
	/// </summary>
	Behave.Runtime.Tree ref10;Behave.Runtime.Tree ref11;

	bool init12;
	bool init13;
	int idx7;
	bool rst7;
	bool rst8;
	bool rst9;
	bool rst10;
	bool rst11;
	bool rst12;
	bool rst13;
	
	bool init15;
	bool init16;
	int idx14;
	bool rst14;
	bool rst15;
	bool rst16;

	/// <summary>
	/// Shorthand constructor that always reflects the agent by passing true.
	/// </summary>
	internal BTBehaviourLibraryPrehistoricC1T4(IAgent agent) 
		: this(agent, true)
	{
	}
	
	/// <summary>
	/// Returns the context recorded by the latest Tick, cast to int. After Reset it is the int
	/// value of ContextType.Unknown.
	/// </summary>
	public override int ActiveContext
	{
		get { return (int)activeContext; }
	}

	/// <summary>
	/// A constant 3, the same for every instance.
	/// </summary>
	public override float Frequency
	{
		get { return 3f; }
	}

	/// <summary>
	/// Write-only. The int is cast to ActionType and back, so lastTicked keeps the same number; for
	/// example, setting 5 stores ActionType 5 and lastTicked 5.
	/// </summary>
	public override int LastTickedAction
	{
		set { 
			lastTickedAction = (BLBehaviourLibraryPrehistoric.ActionType)value; 
			lastTicked = (int)lastTickedAction;
		}
	}

	/// <summary>
	/// Write-only, like LastTickedAction, but cast through DecoratorType. It writes the same
	/// lastTicked field.
	/// </summary>
	public override int LastTickedDecorator
	{
		set { 
			lastTickedDecorator = (BLBehaviourLibraryPrehistoric.DecoratorType)value; 
			lastTicked = (int)lastTickedDecorator;
		}
	}

	/// <summary>
	/// A fixed name, also returned by ToString.
	/// </summary>
	public override string Name
	{ 
		get { return "FLYING.BatBehaviour"; } 
	}
	
	public override string ToString ()
	{
		return Name;
	}

	public override bool TickInit
	{
		get { return m_Init; }
	}

	/// <summary>
	/// No asset data is attached to this tree.
	/// </summary>
	public override object AssetData
	{
		get { return null; }
	}

	/// <summary>
	/// The sender may be this tree or another tree ticking it. The reset below only happens when
	/// this tree is its own sender; otherwise the state is left for the sender's own Reset
	/// handling.
	/// </summary>
	public override Behave.Runtime.BehaveResult Tick(IAgent agent, Tree sender, object data)
	{
		// The sender's context is copied before traversal, so ActiveContext already reflects it
		// while Tick0 runs.
		activeContext = (BLBehaviourLibraryPrehistoric.ContextType)sender.ActiveContext;
		lastTickTime = Resources.Time;
		var treeResult = Tick0(agent, sender, data);
		  
		// Any result other than Running ends a run from this root, and Reset clears the state so
		// the next Tick starts over. A Running result keeps the state so the traversal can resume
		// on the next Tick.
		if (treeResult != BehaveResult.Running && sender == this)
		  Reset(agent, sender, data);
		
		return treeResult;
	}

	/// <summary>
	/// Clears the typed tracking fields and the context to Unknown. lastTicked and lastTickTime
	/// keep their values.
	/// </summary>
	public override void Reset(IAgent agent, Tree sender, object data)
	{
			lastTickedAction = BLBehaviourLibraryPrehistoric.ActionType.Unknown;
			lastTickedDecorator = BLBehaviourLibraryPrehistoric.DecoratorType.Unknown;
			activeContext = BLBehaviourLibraryPrehistoric.ContextType.Unknown;
		// Hands the rest of the reset to Reset0, with the same arguments.
		Reset0(agent, sender, data);
	}
}
