/*
 * Defines a behaviour tree named "NPC.ThiefBehaviour" that runs on the Behave runtime. It holds
 * groups of forwarding delegates, one group per action and decorator name, and creates seven
 * subtree instances. The constructor sets the tracking fields to their unknown values, builds the
 * subtrees, initialises the runtime core and the tree, and optionally reflects the agent's
 * forwards. Each Tick records the caller's context and the current time, then hands control to
 * Tick0. When that result is no longer Running and the tree ticked itself, Tick calls Reset, which
 * clears the tracking fields and calls Reset0.
 */
using System;
using Behave.Runtime;

public partial class BTBehaviourLibraryNPCC0T28 : Tree
{
	/// <summary>
	/// Overwritten with Resources.Time at the start of every Tick, before Tick0 runs.
	/// </summary>
	private float lastTickTime;
	/// <summary>
	/// One slot shared by the LastTickedAction and LastTickedDecorator setters, so it holds
	/// whichever of the two was set most recently.
	/// </summary>
	private int lastTicked;
	/// <summary>
	/// Returned by TickInit; it stays false unless Tick0, Reset0 or Init assigns it.
	/// </summary>
	private bool m_Init;
	
	/// <summary>
	/// The fields through DRFPWhileNotHit come in groups of eight, one group per action or
	/// decorator name. Each group holds two TickForward, two TickForwardShort, one
	/// TickForwardProperty, one ResetForward, one ResetForwardShort and one ResetForwardProperty
	/// field.
	/// </summary>
	private TickForward AIFStartAnimation;
	private TickForwardShort AIFSStartAnimation;
	private TickForward ATFStartAnimation;
	private TickForwardShort ATFSStartAnimation;
	private TickForwardProperty ATFPStartAnimation;
	private ResetForward ARFStartAnimation;
	private ResetForwardShort ARFSStartAnimation;
	private ResetForwardProperty ARFPStartAnimation;
	private TickForward AIFWalkRandomDir;
	private TickForwardShort AIFSWalkRandomDir;
	private TickForward ATFWalkRandomDir;
	private TickForwardShort ATFSWalkRandomDir;
	private TickForwardProperty ATFPWalkRandomDir;
	private ResetForward ARFWalkRandomDir;
	private ResetForwardShort ARFSWalkRandomDir;
	private ResetForwardProperty ARFPWalkRandomDir;
	private TickForward AIFStop;
	private TickForwardShort AIFSStop;
	private TickForward ATFStop;
	private TickForwardShort ATFSStop;
	private TickForwardProperty ATFPStop;
	private ResetForward ARFStop;
	private ResetForwardShort ARFSStop;
	private ResetForwardProperty ARFPStop;
	private TickForward AIFWait;
	private TickForwardShort AIFSWait;
	private TickForward ATFWait;
	private TickForwardShort ATFSWait;
	private TickForwardProperty ATFPWait;
	private ResetForward ARFWait;
	private ResetForwardShort ARFSWait;
	private ResetForwardProperty ARFPWait;
	private TickForward AIFRandomRotate;
	private TickForwardShort AIFSRandomRotate;
	private TickForward ATFRandomRotate;
	private TickForwardShort ATFSRandomRotate;
	private TickForwardProperty ATFPRandomRotate;
	private ResetForward ARFRandomRotate;
	private ResetForwardShort ARFSRandomRotate;
	private ResetForwardProperty ARFPRandomRotate;
	private TickForward AIFLookAtPlayer;
	private TickForwardShort AIFSLookAtPlayer;
	private TickForward ATFLookAtPlayer;
	private TickForwardShort ATFSLookAtPlayer;
	private TickForwardProperty ATFPLookAtPlayer;
	private ResetForward ARFLookAtPlayer;
	private ResetForwardShort ARFSLookAtPlayer;
	private ResetForwardProperty ARFPLookAtPlayer;
	private TickForward AIFSeekPlayer;
	private TickForwardShort AIFSSeekPlayer;
	private TickForward ATFSeekPlayer;
	private TickForwardShort ATFSSeekPlayer;
	private TickForwardProperty ATFPSeekPlayer;
	private ResetForward ARFSeekPlayer;
	private ResetForwardShort ARFSSeekPlayer;
	private ResetForwardProperty ARFPSeekPlayer;
	private TickForward AIFAttack;
	private TickForwardShort AIFSAttack;
	private TickForward ATFAttack;
	private TickForwardShort ATFSAttack;
	private TickForwardProperty ATFPAttack;
	private ResetForward ARFAttack;
	private ResetForwardShort ARFSAttack;
	private ResetForwardProperty ARFPAttack;
	private TickForward AIFEvadePlayer;
	private TickForwardShort AIFSEvadePlayer;
	private TickForward ATFEvadePlayer;
	private TickForwardShort ATFSEvadePlayer;
	private TickForwardProperty ATFPEvadePlayer;
	private ResetForward ARFEvadePlayer;
	private ResetForwardShort ARFSEvadePlayer;
	private ResetForwardProperty ARFPEvadePlayer;
	private TickForward AIFDieEffect;
	private TickForwardShort AIFSDieEffect;
	private TickForward ATFDieEffect;
	private TickForwardShort ATFSDieEffect;
	private TickForwardProperty ATFPDieEffect;
	private ResetForward ARFDieEffect;
	private ResetForwardShort ARFSDieEffect;
	private ResetForwardProperty ARFPDieEffect;
	private TickForward AIFNotifyDeath;
	private TickForwardShort AIFSNotifyDeath;
	private TickForward ATFNotifyDeath;
	private TickForwardShort ATFSNotifyDeath;
	private TickForwardProperty ATFPNotifyDeath;
	private ResetForward ARFNotifyDeath;
	private ResetForwardShort ARFSNotifyDeath;
	private ResetForwardProperty ARFPNotifyDeath;
	private TickForward AIFAdjustExperience;
	private TickForwardShort AIFSAdjustExperience;
	private TickForward ATFAdjustExperience;
	private TickForwardShort ATFSAdjustExperience;
	private TickForwardProperty ATFPAdjustExperience;
	private ResetForward ARFAdjustExperience;
	private ResetForwardShort ARFSAdjustExperience;
	private ResetForwardProperty ARFPAdjustExperience;
	private TickForward AIFDestroy;
	private TickForwardShort AIFSDestroy;
	private TickForward ATFDestroy;
	private TickForwardShort ATFSDestroy;
	private TickForwardProperty ATFPDestroy;
	private ResetForward ARFDestroy;
	private ResetForwardShort ARFSDestroy;
	private ResetForwardProperty ARFPDestroy;
	private TickForward AIFSendMessage;
	private TickForwardShort AIFSSendMessage;
	private TickForward ATFSendMessage;
	private TickForwardShort ATFSSendMessage;
	private TickForwardProperty ATFPSendMessage;
	private ResetForward ARFSendMessage;
	private ResetForwardShort ARFSSendMessage;
	private ResetForwardProperty ARFPSendMessage;
	/// <summary>
	/// The groups from here to the end of the list are named after the decorator names rather than
	/// the action names.
	/// </summary>
	private TickForward DIFDuration;
	private TickForwardShort DIFSDuration;
	private TickForward DTFDuration;
	private TickForwardShort DTFSDuration;
	private TickForwardProperty DTFPDuration;
	private ResetForward DRFDuration;
	private ResetForwardShort DRFSDuration;
	private ResetForwardProperty DRFPDuration;
	private TickForward DIFWhileAlive;
	private TickForwardShort DIFSWhileAlive;
	private TickForward DTFWhileAlive;
	private TickForwardShort DTFSWhileAlive;
	private TickForwardProperty DTFPWhileAlive;
	private ResetForward DRFWhileAlive;
	private ResetForwardShort DRFSWhileAlive;
	private ResetForwardProperty DRFPWhileAlive;
	private TickForward DIFWhilePlayerNotInRange;
	private TickForwardShort DIFSWhilePlayerNotInRange;
	private TickForward DTFWhilePlayerNotInRange;
	private TickForwardShort DTFSWhilePlayerNotInRange;
	private TickForwardProperty DTFPWhilePlayerNotInRange;
	private ResetForward DRFWhilePlayerNotInRange;
	private ResetForwardShort DRFSWhilePlayerNotInRange;
	private ResetForwardProperty DRFPWhilePlayerNotInRange;
	private TickForward DIFWhilePlayerInRange;
	private TickForwardShort DIFSWhilePlayerInRange;
	private TickForward DTFWhilePlayerInRange;
	private TickForwardShort DTFSWhilePlayerInRange;
	private TickForwardProperty DTFPWhilePlayerInRange;
	private ResetForward DRFWhilePlayerInRange;
	private ResetForwardShort DRFSWhilePlayerInRange;
	private ResetForwardProperty DRFPWhilePlayerInRange;
	private TickForward DIFWhileHealth;
	private TickForwardShort DIFSWhileHealth;
	private TickForward DTFWhileHealth;
	private TickForwardShort DTFSWhileHealth;
	private TickForwardProperty DTFPWhileHealth;
	private ResetForward DRFWhileHealth;
	private ResetForwardShort DRFSWhileHealth;
	private ResetForwardProperty DRFPWhileHealth;
	private TickForward DIFWhileNotHealth;
	private TickForwardShort DIFSWhileNotHealth;
	private TickForward DTFWhileNotHealth;
	private TickForwardShort DTFSWhileNotHealth;
	private TickForwardProperty DTFPWhileNotHealth;
	private ResetForward DRFWhileNotHealth;
	private ResetForwardShort DRFSWhileNotHealth;
	private ResetForwardProperty DRFPWhileNotHealth;
	private TickForward DIFWhileNotHit;
	private TickForwardShort DIFSWhileNotHit;
	private TickForward DTFWhileNotHit;
	private TickForwardShort DTFSWhileNotHit;
	private TickForwardProperty DTFPWhileNotHit;
	private ResetForward DRFWhileNotHit;
	private ResetForwardShort DRFSWhileNotHit;
	private ResetForwardProperty DRFPWhileNotHit;
	
	/// <summary>
	/// Takes reflectAgent so a caller can skip ReflectForwards. The one-argument constructor passes
	/// true.
	/// </summary>
	internal BTBehaviourLibraryNPCC0T28(IAgent agent, bool reflectAgent)
	{
		// Starts the component and ID markers at -1 and the context and last-ticked values at
		// Unknown, so they begin in an empty state before any Tick runs.
		activeComponent = -1;
		activeID = -1;
		activeContext = BLBehaviourLibraryNPC.ContextType.Unknown;
		lastTickedAction = BLBehaviourLibraryNPC.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibraryNPC.DecoratorType.Unknown;
		
		// ref4 and ref12 are two separate instances of the same subtree type, so they do not share
		// node state.
		ref4 = new BTBehaviourLibraryNPCC0T34();
		ref6 = new BTBehaviourLibraryNPCC0T32();
		ref7 = new BTBehaviourLibraryNPCC0T33();
		ref12 = new BTBehaviourLibraryNPCC0T34();
		ref16 = new BTBehaviourLibraryNPCC0T29();
		ref18 = new BTBehaviourLibraryNPCC0T31();
		ref19 = new BTBehaviourLibraryNPCC0T30();
		
		
		// The order matters here. The subtrees are created first, then Core.Init runs before this
		// tree's Init(agent), and reflection runs last.
		Core.Init();
		Init(agent);
		if(reflectAgent) ReflectForwards(agent);
	}
	
	// Constructor
    internal BTBehaviourLibraryNPCC0T28(IAgent agent) : this(agent, true) { }
    
    /// <summary>
    /// Set to -1 by the constructor as its starting value.
    /// </summary>
    private int activeComponent;
	private int activeID;
	private BLBehaviourLibraryNPC.ContextType activeContext;
	private BLBehaviourLibraryNPC.ActionType lastTickedAction;
	private BLBehaviourLibraryNPC.DecoratorType lastTickedDecorator;
	/// <summary>
	/// Typed as the base Tree, although the constructor fills each of these fields with a specific
	/// generated subtree class.
	/// </summary>
	private Tree ref4;
	private Tree ref6;
	private Tree ref7;
	private Tree ref12;
	private Tree ref16;
	private Tree ref18;
	private Tree ref19;
	
	/// <summary>
	/// Exposes the context enum as its integer value, so a child tree that is ticked with this tree
	/// as sender reads it as its own context.
	/// </summary>
	public override int ActiveContext { get { return (int)activeContext; }}
	/// <summary>
	/// A fixed value of 5 that does not depend on the agent or on state.
	/// </summary>
	public override float Frequency { get { return 5; }}
	/// <summary>
	/// The setter casts the int to ActionType and back again, so for example 3 is stored as 3 both
	/// in lastTickedAction and in lastTicked.
	/// </summary>
	public override int LastTickedAction { set { lastTickedAction = (BLBehaviourLibraryNPC.ActionType)value; lastTicked = (int)lastTickedAction; }}
	public override int LastTickedDecorator { set { lastTickedDecorator = (BLBehaviourLibraryNPC.DecoratorType)value; lastTicked = (int)lastTickedDecorator; }}
	public override string Name { get { return "NPC.ThiefBehaviour"; }}
	public override string ToString()
	{
		return Name;
	}
	/// <summary>
	/// Reports m_Init, not the init1…init17 flags.
	/// </summary>
	public override bool TickInit { get { return m_Init; }}
	/// <summary>
	/// This tree carries no asset data.
	/// </summary>
	public override System.Object AssetData { get { return null; }}
	/// <summary>
	/// The context is copied from sender, so a parent that passes itself as sender sets the context
	/// this tree uses during Tick0.
	/// </summary>
	public override BehaveResult Tick(IAgent agent, Tree sender, System.Object data)
	{
		activeContext = (BLBehaviourLibraryNPC.ContextType)sender.ActiveContext;
		lastTickTime = Resources.Time;
		
		BehaveResult behaveResult = Tick0(agent, sender, data);
		
		// The reset only runs when this tree is its own sender. It is compared as object
		// references, so no == overload on Tree takes part. For example, if a parent ticks this
		// tree and gets Success, no reset happens here.
		if(behaveResult != BehaveResult.Running && (object)sender == (object)this)
			Reset(agent, sender, data);
		
		
		
		return behaveResult;
	}
	/// <summary>
	/// Clears the last-ticked and context values before Reset0 runs. The lastTicked slot and the
	/// active markers are left unchanged.
	/// </summary>
	public override void Reset(IAgent agent, Tree sender, System.Object data)
	{
		lastTickedAction = BLBehaviourLibraryNPC.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibraryNPC.DecoratorType.Unknown;
		activeContext = BLBehaviourLibraryNPC.ContextType.Unknown;
		
		Reset0(agent, sender, data);
	}
	
	/// <summary>
	/// These flags start true when the object is created. Neither Tick nor Reset changes them
	/// directly.
	/// </summary>
	private bool init1 = true;
	private bool init3 = true;
	private bool init5 = true;
	private bool init8 = true;
	private bool init9 = true;
	private bool init11 = true;
	private bool init13 = true;
	private bool init15 = true;
	private bool init17 = true;
	/// <summary>
	/// The idx fields hold integer state and the rst fields hold boolean flags. They start at 0 and
	/// false, and the code here never resets them.
	/// </summary>
	private int idx0;
	private bool rst0;
	private bool rst1;
	private int idx2;
	private bool rst2;
	private bool rst3;
	private bool rst4;
	private bool rst5;
	private bool rst6;
	private bool rst7;
	private bool rst8;
	private bool rst9;
	private int idx10;
	private bool rst10;
	private bool rst11;
	private bool rst12;
	private bool rst13;
	private int idx14;
	private bool rst14;
	private bool rst15;
	private bool rst16;
	private bool rst17;
	private bool rst18;
	private bool rst19;
}
