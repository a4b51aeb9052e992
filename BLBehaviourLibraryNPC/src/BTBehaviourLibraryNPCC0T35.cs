/*
 * Runs a behaviour tree for the Behave runtime and keeps track of the context, action and
 * decorator it last ticked. The constructor sets the per-node flags and creates child Tree
 * instances. It then calls Core.Init, initialises the base tree with the agent and, if asked,
 * calls ReflectForwards. Tick copies the sender's active context, stamps the time and hands off to
 * Tick0. When this tree was its own sender and the result is not Running, it resets itself, and
 * Reset clears activeContext, lastTickedAction and lastTickedDecorator to Unknown before calling
 * Reset0.
 */
using Behave.Runtime;
 
public partial class BTBehaviourLibraryNPCC0T35 : Tree
{
	/// <summary>
	/// Overwritten with Resources.Time at the start of every Tick.
	/// </summary>
	float lastTickTime;
	/// <summary>
	/// Both LastTicked setters write here, so it holds the int of whichever was set last, action or
	/// decorator.
	/// </summary>
	int lastTicked;
	
	/// <summary>
	/// Backs TickInit and is not assigned in this class body, so it reads as the bool default,
	/// false.
	/// </summary>
	bool m_Init;
	/// <summary>
	/// Both start at -1 in the constructor.
	/// </summary>
	int activeComponent;
	int activeID;

		/// <summary>
		/// Copied from the sender on every Tick and put back to Unknown by Reset, so between runs
		/// it reads Unknown.
		/// </summary>
		BLBehaviourLibraryNPC.ContextType activeContext;

		BLBehaviourLibraryNPC.ActionType lastTickedAction;

		BLBehaviourLibraryNPC.DecoratorType lastTickedDecorator;
	/// <summary>
	/// From here the delegate fields come in groups of eight per action name: two TickForward, two
	/// TickForwardShort, and one each of TickForwardProperty, ResetForward, ResetForwardShort and
	/// ResetForwardProperty.
	/// </summary>
	TickForward AIFStartAnimation;
	TickForwardShort AIFSStartAnimation;	TickForward ATFStartAnimation;
	TickForwardShort ATFSStartAnimation;
	TickForwardProperty ATFPStartAnimation;
	ResetForward ARFStartAnimation;
	ResetForwardShort ARFSStartAnimation;
	ResetForwardProperty ARFPStartAnimation;
	TickForward AIFWalkRandomDir;
	TickForwardShort AIFSWalkRandomDir;	TickForward ATFWalkRandomDir;
	TickForwardShort ATFSWalkRandomDir;
	TickForwardProperty ATFPWalkRandomDir;
	ResetForward ARFWalkRandomDir;
	ResetForwardShort ARFSWalkRandomDir;
	ResetForwardProperty ARFPWalkRandomDir;
	TickForward AIFStop;
	TickForwardShort AIFSStop;	TickForward ATFStop;
	TickForwardShort ATFSStop;
	TickForwardProperty ATFPStop;
	ResetForward ARFStop;
	ResetForwardShort ARFSStop;
	ResetForwardProperty ARFPStop;
	TickForward AIFWait;
	TickForwardShort AIFSWait;	TickForward ATFWait;
	TickForwardShort ATFSWait;
	TickForwardProperty ATFPWait;
	ResetForward ARFWait;
	ResetForwardShort ARFSWait;
	ResetForwardProperty ARFPWait;
	TickForward AIFRandomRotate;
	TickForwardShort AIFSRandomRotate;	TickForward ATFRandomRotate;
	TickForwardShort ATFSRandomRotate;
	TickForwardProperty ATFPRandomRotate;
	ResetForward ARFRandomRotate;
	ResetForwardShort ARFSRandomRotate;
	ResetForwardProperty ARFPRandomRotate;
	TickForward AIFLookAtPlayer;
	TickForwardShort AIFSLookAtPlayer;	TickForward ATFLookAtPlayer;
	TickForwardShort ATFSLookAtPlayer;
	TickForwardProperty ATFPLookAtPlayer;
	ResetForward ARFLookAtPlayer;
	ResetForwardShort ARFSLookAtPlayer;
	ResetForwardProperty ARFPLookAtPlayer;
	TickForward AIFSeekPlayer;
	TickForwardShort AIFSSeekPlayer;	TickForward ATFSeekPlayer;
	TickForwardShort ATFSSeekPlayer;
	TickForwardProperty ATFPSeekPlayer;
	ResetForward ARFSeekPlayer;
	ResetForwardShort ARFSSeekPlayer;
	ResetForwardProperty ARFPSeekPlayer;
	TickForward AIFAttack;
	TickForwardShort AIFSAttack;	TickForward ATFAttack;
	TickForwardShort ATFSAttack;
	TickForwardProperty ATFPAttack;
	ResetForward ARFAttack;
	ResetForwardShort ARFSAttack;
	ResetForwardProperty ARFPAttack;
	TickForward AIFEvadePlayer;
	TickForwardShort AIFSEvadePlayer;	TickForward ATFEvadePlayer;
	TickForwardShort ATFSEvadePlayer;
	TickForwardProperty ATFPEvadePlayer;
	ResetForward ARFEvadePlayer;
	ResetForwardShort ARFSEvadePlayer;
	ResetForwardProperty ARFPEvadePlayer;
	TickForward AIFDieEffect;
	TickForwardShort AIFSDieEffect;	TickForward ATFDieEffect;
	TickForwardShort ATFSDieEffect;
	TickForwardProperty ATFPDieEffect;
	ResetForward ARFDieEffect;
	ResetForwardShort ARFSDieEffect;
	ResetForwardProperty ARFPDieEffect;
	TickForward AIFNotifyDeath;
	TickForwardShort AIFSNotifyDeath;	TickForward ATFNotifyDeath;
	TickForwardShort ATFSNotifyDeath;
	TickForwardProperty ATFPNotifyDeath;
	ResetForward ARFNotifyDeath;
	ResetForwardShort ARFSNotifyDeath;
	ResetForwardProperty ARFPNotifyDeath;
	TickForward AIFAdjustExperience;
	TickForwardShort AIFSAdjustExperience;	TickForward ATFAdjustExperience;
	TickForwardShort ATFSAdjustExperience;
	TickForwardProperty ATFPAdjustExperience;
	ResetForward ARFAdjustExperience;
	ResetForwardShort ARFSAdjustExperience;
	ResetForwardProperty ARFPAdjustExperience;
	TickForward AIFDestroy;
	TickForwardShort AIFSDestroy;	TickForward ATFDestroy;
	TickForwardShort ATFSDestroy;
	TickForwardProperty ATFPDestroy;
	ResetForward ARFDestroy;
	ResetForwardShort ARFSDestroy;
	ResetForwardProperty ARFPDestroy;
	TickForward AIFSendMessage;
	TickForwardShort AIFSSendMessage;	TickForward ATFSendMessage;
	TickForwardShort ATFSSendMessage;
	TickForwardProperty ATFPSendMessage;
	ResetForward ARFSendMessage;
	ResetForwardShort ARFSSendMessage;
	ResetForwardProperty ARFPSendMessage;
	/// <summary>
	/// The same eight-field pattern repeats for each decorator name, starting with Duration.
	/// </summary>
	TickForward DIFDuration;
	TickForwardShort DIFSDuration;	TickForward DTFDuration;
	TickForwardShort DTFSDuration;
	TickForwardProperty DTFPDuration;
	ResetForward DRFDuration;
	ResetForwardShort DRFSDuration;
	ResetForwardProperty DRFPDuration;
	TickForward DIFWhileAlive;
	TickForwardShort DIFSWhileAlive;	TickForward DTFWhileAlive;
	TickForwardShort DTFSWhileAlive;
	TickForwardProperty DTFPWhileAlive;
	ResetForward DRFWhileAlive;
	ResetForwardShort DRFSWhileAlive;
	ResetForwardProperty DRFPWhileAlive;
	TickForward DIFWhilePlayerNotInRange;
	TickForwardShort DIFSWhilePlayerNotInRange;	TickForward DTFWhilePlayerNotInRange;
	TickForwardShort DTFSWhilePlayerNotInRange;
	TickForwardProperty DTFPWhilePlayerNotInRange;
	ResetForward DRFWhilePlayerNotInRange;
	ResetForwardShort DRFSWhilePlayerNotInRange;
	ResetForwardProperty DRFPWhilePlayerNotInRange;
	TickForward DIFWhilePlayerInRange;
	TickForwardShort DIFSWhilePlayerInRange;	TickForward DTFWhilePlayerInRange;
	TickForwardShort DTFSWhilePlayerInRange;
	TickForwardProperty DTFPWhilePlayerInRange;
	ResetForward DRFWhilePlayerInRange;
	ResetForwardShort DRFSWhilePlayerInRange;
	ResetForwardProperty DRFPWhilePlayerInRange;
	TickForward DIFWhileHealth;
	TickForwardShort DIFSWhileHealth;	TickForward DTFWhileHealth;
	TickForwardShort DTFSWhileHealth;
	TickForwardProperty DTFPWhileHealth;
	ResetForward DRFWhileHealth;
	ResetForwardShort DRFSWhileHealth;
	ResetForwardProperty DRFPWhileHealth;
	TickForward DIFWhileNotHealth;
	TickForwardShort DIFSWhileNotHealth;	TickForward DTFWhileNotHealth;
	TickForwardShort DTFSWhileNotHealth;
	TickForwardProperty DTFPWhileNotHealth;
	ResetForward DRFWhileNotHealth;
	ResetForwardShort DRFSWhileNotHealth;
	ResetForwardProperty DRFPWhileNotHealth;
	TickForward DIFWhileNotHit;
	TickForwardShort DIFSWhileNotHit;	TickForward DTFWhileNotHit;
	TickForwardShort DTFSWhileNotHit;
	TickForwardProperty DTFPWhileNotHit;
	ResetForward DRFWhileNotHit;
	ResetForwardShort DRFSWhileNotHit;
	ResetForwardProperty DRFPWhileNotHit;
	/// <summary>
	/// Numbered state fields: idx are ints and rst are flags. From init1 on come the init flags and
	/// ref subtrees that the constructor sets.
	/// </summary>
	int idx0;
	bool rst0;
	bool rst1;
	int idx2;
	bool rst2;
	bool rst3;
	bool rst4;
	bool rst5;
	bool rst6;
	bool rst7;
	bool rst8;
	bool rst9;
	int idx10;
	bool rst10;
	bool rst11;
	bool rst12;
	bool rst13;
	int idx14;
	bool rst14;
	bool rst15;
	bool rst16;
	bool rst17;
	bool rst18;
	bool rst19;
		bool init1;
		bool init3;
		/// <summary>
		/// ref4 and ref12 each get their own new instance of the same tree type, so they do not
		/// share state.
		/// </summary>
		Tree ref4;
		bool init5;
		Tree ref6;
		Tree ref7;
		bool init8;
		bool init9;
		bool init11;
		Tree ref12;
		bool init13;
		bool init15;
		Tree ref16;
		bool init17;
		Tree ref18;
		Tree ref19;

		/// <summary>
		/// The child trees and init flags are set up before Core.Init and base.Init run.
		/// reflectAgent only decides whether ReflectForwards is called afterwards.
		/// </summary>
		internal BTBehaviourLibraryNPCC0T35(IAgent agent, bool reflectAgent)
		{
			activeComponent = -1;
			activeID = -1;
			activeContext = BLBehaviourLibraryNPC.ContextType.Unknown;

			lastTickedAction = BLBehaviourLibraryNPC.ActionType.Unknown;

			lastTickedDecorator = BLBehaviourLibraryNPC.DecoratorType.Unknown;

			// Every init flag starts true, and each ref field gets a fresh Tree object per
			// constructed instance.
			init1 = true;
			init3 = true;
			ref4 = new BTBehaviourLibraryNPCC0T41();
			init5 = true;
			ref6 = new BTBehaviourLibraryNPCC0T39();
			ref7 = new BTBehaviourLibraryNPCC0T40();
			init8 = true;
			init9 = true;
			init11 = true;
			ref12 = new BTBehaviourLibraryNPCC0T41();
			init13 = true;
			init15 = true;
			ref16 = new BTBehaviourLibraryNPCC0T36();
			init17 = true;
			ref18 = new BTBehaviourLibraryNPCC0T38();
			ref19 = new BTBehaviourLibraryNPCC0T37();
			// Runs before base.Init(agent), so the base tree is initialised only after Core.Init
			// has returned.
			Core.Init();

			base.Init(agent);
			// Passing false skips ReflectForwards. The single-argument constructor always passes
			// true.
			if (reflectAgent)
			{
				ReflectForwards(agent);
			}
		}
		/// <summary>
		/// Chains to the main constructor with reflectAgent set to true.
		/// </summary>
		internal BTBehaviourLibraryNPCC0T35(IAgent agent) : this(agent, true){}

	public override int ActiveContext
	{
		get { return (int)activeContext; }
	}

	/// <summary>
	/// Returns the constant 5 for every instance.
	/// </summary>
	public override float Frequency
	{
		get { return 5;}
	}

	public override int LastTickedAction
	{
		// Write-only. Setting action 3 and then decorator 7 leaves lastTicked at 7, with
		// lastTickedAction still holding 3.
		set 
		{ 
			lastTickedAction = (BLBehaviourLibraryNPC.ActionType)value;
			lastTicked = (int)lastTickedAction;
		}
	}

	public override int LastTickedDecorator
	{
		set 
		{ 
			lastTickedDecorator = (BLBehaviourLibraryNPC.DecoratorType)value;
			lastTicked = (int)lastTickedDecorator;
		}
	}

	/// <summary>
	/// The same string is returned by ToString.
	/// </summary>
	public override string Name
	{
		get { return "NPC.MWarriorBehaviour"; }
	}

	public override string ToString()
	{
		return Name;
	}

	public override bool TickInit
	{
		get { return m_Init; }
	}

	/// <summary>
	/// Always null for this tree.
	/// </summary>
	public override object AssetData
	{
		get { return null; }
	}

	public override BehaveResult Tick(IAgent agent, Tree sender, object data)
	{
		// Taken from the sender each tick, so a tree that ticks this one passes its own context
		// down into it.
		activeContext = (BLBehaviourLibraryNPC.ContextType)sender.ActiveContext;

		lastTickTime = Resources.Time;

		BehaveResult r = Tick0(agent, sender, data);

		// Casting to object forces a reference comparison, so no == overload can change the test.
		// When another tree is the sender, a finished result is returned without resetting here.
		if (r != BehaveResult.Running && (object)sender == (object)this)
		{
			Reset(agent, sender, data);
		}
		return r;
	}

	/// <summary>
	/// Clears the three tracking fields first, so Reset0 runs with action, decorator and context
	/// all set to Unknown.
	/// </summary>
	public override void Reset(IAgent agent, Tree sender, object data)
	{
		lastTickedAction = BLBehaviourLibraryNPC.ActionType.Unknown;

		lastTickedDecorator = BLBehaviourLibraryNPC.DecoratorType.Unknown;

		activeContext = BLBehaviourLibraryNPC.ContextType.Unknown;

		Reset0(agent, sender, data);
	}
}
