/*
 * A behaviour tree named MOB.SpiderBehaviour, built on the Behave runtime, that an agent ticks to
 * run its actions and decorators. Tick records the sender's context and the current time, hands
 * the work to Tick0, and resets the tree itself once a run it started finishes. Reset returns the
 * last-ticked and context state to Unknown before calling Reset0. Each instance owns four child
 * trees and a set of per-node index and flag fields that keep progress between ticks.
 */
using UnityEngine;
using Behave.Runtime;

public partial class BTBehaviourLibraryC0T30:Behave.Runtime.Tree
{
	/// <summary>
	/// Set from Behave.Runtime.Resources.Time at the start of every Tick, before Tick0 runs; Reset
	/// leaves it as it is.
	/// </summary>
	private float lastTickTime;
	/// <summary>
	/// Both the LastTickedAction and LastTickedDecorator setters write here, so it holds whichever
	/// of the two was set most recently.
	/// </summary>
	private int lastTicked;
	/// <summary>
	/// Declared false and not changed by the code here; TickInit reports it.
	/// </summary>
	private bool m_Init = false;
    /// <summary>
    /// For each of the twelve action names there are eight forward fields: two TickForward, two
    /// TickForwardShort, one TickForwardProperty and one each of ResetForward, ResetForwardShort
    /// and ResetForwardProperty. None of them is assigned in the code here.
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
    private TickForward AIFWait;
    private TickForwardShort AIFSWait;
    private TickForward ATFWait;
    private TickForwardShort ATFSWait;
    private TickForwardProperty ATFPWait;
    private ResetForward ARFWait;
    private ResetForwardShort ARFSWait;
    private ResetForwardProperty ARFPWait;
    private TickForward AIFStop;
    private TickForwardShort AIFSStop;
    private TickForward ATFStop;
    private TickForwardShort ATFSStop;
    private TickForwardProperty ATFPStop;
    private ResetForward ARFStop;
    private ResetForwardShort ARFSStop;
    private ResetForwardProperty ARFPStop;
    private TickForward AIFRandomRotate;
    private TickForwardShort AIFSRandomRotate;
    private TickForward ATFRandomRotate;
    private TickForwardShort ATFSRandomRotate;
    private TickForwardProperty ATFPRandomRotate;
    private ResetForward ARFRandomRotate;
    private ResetForwardShort ARFSRandomRotate;
    private ResetForwardProperty ARFPRandomRotate;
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
    private TickForward AIFDestroy;
    private TickForwardShort AIFSDestroy;
    private TickForward ATFDestroy;
    private TickForwardShort ATFSDestroy;
    private TickForwardProperty ATFPDestroy;
    private ResetForward ARFDestroy;
    private ResetForwardShort ARFSDestroy;
    private ResetForwardProperty ARFPDestroy;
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
    private TickForward AIFDieEffect;
    private TickForwardShort AIFSDieEffect;
    private TickForward ATFDieEffect;
    private TickForwardShort ATFSDieEffect;
    private TickForwardProperty ATFPDieEffect;
    private ResetForward ARFDieEffect;
    private ResetForwardShort ARFSDieEffect;
    private ResetForwardProperty ARFPDieEffect;
    /// <summary>
    /// The same group of eight forward fields, repeated for each of the six decorator names.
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
	/// <summary>
	/// Starts at -1, so no component or ID is active until something sets them.
	/// </summary>
	private int activeComponent = -1;
	private int activeID = -1;
	/// <summary>
	/// Starts as Unknown, and Reset puts all three back to Unknown.
	/// </summary>
	private BLBehaviourLibrary.ContextType activeContext = BLBehaviourLibrary.ContextType.Unknown;
	private BLBehaviourLibrary.ActionType lastTickedAction = BLBehaviourLibrary.ActionType.Unknown;
	private BLBehaviourLibrary.DecoratorType lastTickedDecorator = BLBehaviourLibrary.DecoratorType.Unknown;
    /// <summary>
    /// Per-node state whose numeric suffixes pair the fields. Indexes start at 0, reset flags at
    /// false and init flags at true.
    /// </summary>
    private int idx0 = 0;
    private bool rst0 = false;
    private bool rst1 = false;
    private bool init1 = true;
    private int idx2 = 0;
    private bool rst2 = false;
    private bool rst3 = false;
    private bool init3 = true;
    private bool rst4 = false;
    private bool rst5 = false;
    private bool init5 = true;
    /// <summary>
    /// Each child tree is created by a field initializer. Initializers run before the constructor
    /// body, so each instance owns its own four child trees before Core.Init is called.
    /// </summary>
    private Behave.Runtime.Tree ref4 = new BTBehaviourLibraryC0T35();
    private int idx6 = 0;
    private bool rst6 = false;
    private bool rst7 = false;
    private bool init7 = true;
    private bool rst8 = false;
    private bool rst9 = false;
    private bool init9 = true;
    private Behave.Runtime.Tree ref8 = new BTBehaviourLibraryC0T31();
    private bool rst10 = false;
    private bool rst11 = false;
    private Behave.Runtime.Tree ref10 = new BTBehaviourLibraryC0T33();
    private Behave.Runtime.Tree ref11 = new BTBehaviourLibraryC0T32();

	/// <summary>
	/// Passes true, so the agent is always reflected when this overload is used.
	/// </summary>
	internal BTBehaviourLibraryC0T30(Behave.Runtime.IAgent agent):this(agent,true){}
	
	internal BTBehaviourLibraryC0T30(Behave.Runtime.IAgent agent, bool reflectAgent)
	{
		// Runs Core.Init and then base.Init with the agent, in that order, before any reflection.
		Behave.Runtime.Core.Init();
		base.Init(agent);
		// When false, ReflectForwards is skipped, so this constructor assigns none of the forward
		// fields.
		if (reflectAgent) {
			ReflectForwards (agent);
		}
	}

	/// <summary>
	/// Returns the stored context as an int. Tick copies it back from the sender, so when the tree
	/// ticks itself the value stays the same.
	/// </summary>
	public override int ActiveContext { get { return (int)activeContext; } }
	/// <summary>
	/// A fixed value of 5 that does not depend on the agent or on the tree's state.
	/// </summary>
	public override float Frequency { get { return 5f; } }
	/// <summary>
	/// Casts the int to ActionType and back again before storing it in lastTicked. For example,
	/// setting an action and then a decorator leaves lastTicked holding the decorator's value.
	/// </summary>
	public override int LastTickedAction { set { lastTickedAction = (BLBehaviourLibrary.ActionType)value; lastTicked = (int)lastTickedAction; } }
	public override int LastTickedDecorator { set { lastTickedDecorator = (BLBehaviourLibrary.DecoratorType)value; lastTicked = (int)lastTickedDecorator; } }
	/// <summary>
	/// Fixed name string, which ToString also returns.
	/// </summary>
	public override string Name { get { return "MOB.SpiderBehaviour"; } }
	public override string ToString(){ return this.Name; }

	public override bool TickInit { get { return this.m_Init; } }
	/// <summary>
	/// Always null; this tree exposes no asset data.
	/// </summary>
	public override object AssetData { get { return null; } }
	public override BehaveResult Tick(IAgent agent, Tree sender, object data)
	{
		// Takes the context from whichever tree sent the tick, so a parent tree's context reaches
		// this tree before Tick0 runs.
		activeContext = (BLBehaviourLibrary.ContextType)sender.ActiveContext;
		this.lastTickTime = Behave.Runtime.Resources.Time;
		var result = Tick0(agent, sender, data);
		// The cast to object makes this a plain reference comparison. Reset is called only when
		// the tree ticked itself and the result is Success or Failure rather than Running. When
		// another tree is the sender, this tree keeps its state after finishing.
		if(result != BehaveResult.Running && (object)sender == (object)this)
			Reset(agent, sender, data);
		return result;
	}
	
	/// <summary>
	/// Clears only the action, decorator and context fields; lastTicked and lastTickTime keep their
	/// values.
	/// </summary>
	public override void Reset(IAgent agent, Tree sender, object data)
	{
		lastTickedAction = BLBehaviourLibrary.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibrary.DecoratorType.Unknown;
		activeContext = BLBehaviourLibrary.ContextType.Unknown;
				// Runs after the fields above are cleared, so Reset0 always sees them as Unknown.
				Reset0(agent, sender, data);
						}
}
