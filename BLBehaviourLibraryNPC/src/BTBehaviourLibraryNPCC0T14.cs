/*
 * A behaviour tree for an agent that records which context is active and which action or decorator
 * ran last, runs its body through Tick0 and clears itself through Reset0. The constructor first
 * sets the bookkeeping fields and builds the nested trees held in the ref fields, then calls
 * Behave.Runtime.Core.Init and Init(agent), and optionally ReflectForwards. Tick copies the
 * sender's active context, stamps the time and calls Tick0; a finished result triggers Reset only
 * when the tree ticked itself. Reset clears the recorded action, decorator and context before
 * calling Reset0.
 */
using Behave.Runtime;

public partial class BTBehaviourLibraryNPCC0T14 : Tree
{
    /// <summary>
    /// Set from Resources.Time on every Tick call, before Tick0 runs, so it holds the start time of
    /// the latest tick rather than its end.
    /// </summary>
    private float lastTickTime = 0f;
    /// <summary>
    /// Holds the int value of whichever of LastTickedAction or LastTickedDecorator was set most
    /// recently, so it mixes values from two different enums.
    /// </summary>
    private int lastTicked = 0;
    /// <summary>
    /// Starts false and is reported as-is by TickInit.
    /// </summary>
    private bool m_Init = false;
    /// <summary>
    /// Delegate fields for StartAnimation, in a group of eight: two TickForward, two
    /// TickForwardShort, one TickForwardProperty, and one each of ResetForward, ResetForwardShort
    /// and ResetForwardProperty. Every action name down to SendMessage repeats this layout.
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
    /// The decorator groups, from Duration to WhileNotHit, use the same eight-field layout with a D
    /// prefix in place of the A prefix.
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
    /// Numbered per-node state: nodes 0, 2, 10 and 14 get an int and a bool, and the other numbers
    /// up to 19 get a bool only. Those other numbers (1, 3–9, 11–13, 15–19) are exactly the ones
    /// that get an init flag or a ref tree further down.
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

    /// <summary>
    /// Work happens in a fixed order: the fields are set and the subtrees created first, so they
    /// exist before Core.Init and Init(agent) run. Reflection comes last.
    /// </summary>
    internal BTBehaviourLibraryNPCC0T14(IAgent agent, bool reflectAgent)
    {
        // These assignments repeat the field initializers' values. A new instance therefore starts
        // with component and id at -1 and with Unknown context, action and decorator.
        activeComponent = -1;
        activeID = -1;
        activeContext = BLBehaviourLibraryNPC.ContextType.Unknown;
        lastTickedAction = BLBehaviourLibraryNPC.ActionType.Unknown;
        lastTickedDecorator = BLBehaviourLibraryNPC.DecoratorType.Unknown;
        init1 = true;
        init3 = true;
        // ref4 and ref12 each receive their own new BTBehaviourLibraryNPCC0T20, giving two
        // distinct objects rather than one shared instance.
        ref4 = new BTBehaviourLibraryNPCC0T20();
        init5 = true;
        ref6 = new BTBehaviourLibraryNPCC0T18();
        ref7 = new BTBehaviourLibraryNPCC0T19();
        init8 = true;
        init9 = true;
        init11 = true;
        ref12 = new BTBehaviourLibraryNPCC0T20();
        init13 = true;
        init15 = true;
        ref16 = new BTBehaviourLibraryNPCC0T15();
        init17 = true;
        ref18 = new BTBehaviourLibraryNPCC0T17();
        ref19 = new BTBehaviourLibraryNPCC0T16();
        Behave.Runtime.Core.Init();
        Init(agent);
        // Passing false skips ReflectForwards entirely. The one-argument constructor always passes
        // true.
        if (reflectAgent)
        {
            ReflectForwards(agent);
        }
    }

    /// <summary>
    /// Both start at -1 and nothing shown changes them.
    /// </summary>
    int activeComponent = -1;
    int activeID = -1;
    BLBehaviourLibraryNPC.ContextType activeContext = BLBehaviourLibraryNPC.ContextType.Unknown;
    BLBehaviourLibraryNPC.ActionType lastTickedAction = BLBehaviourLibraryNPC.ActionType.Unknown;
    BLBehaviourLibraryNPC.DecoratorType lastTickedDecorator = BLBehaviourLibraryNPC.DecoratorType.Unknown;
    /// <summary>
    /// The init flags start true and the constructor sets them true again. Only the flag numbers
    /// that have no idx field appear here.
    /// </summary>
    bool init1 = true;
    bool init3 = true;
    Tree ref4;
    bool init5 = true;
    Tree ref6;
    Tree ref7;
    bool init8 = true;
    bool init9 = true;
    bool init11 = true;
    Tree ref12;
    bool init13 = true;
    bool init15 = true;
    Tree ref16;
    bool init17 = true;
    Tree ref18;
    Tree ref19;

    /// <summary>
    /// Delegates to the main constructor with reflectAgent set to true, so agents built this way
    /// are always reflected.
    /// </summary>
    internal BTBehaviourLibraryNPCC0T14(IAgent agent)
        : this(agent, true)
    {}
    public override int ActiveContext { get { return (int)activeContext; } }
    /// <summary>
    /// A constant 5 that does not depend on any state of the tree.
    /// </summary>
    public override float Frequency { get { return 5f; } }
    /// <summary>
    /// Write-only setter that casts the int straight to ActionType without a range check. For
    /// example, setting 3 stores ActionType value 3 and also sets lastTicked to 3.
    /// </summary>
    public override int LastTickedAction { set { lastTickedAction = (BLBehaviourLibraryNPC.ActionType)value; lastTicked = (int)lastTickedAction; } }
    /// <summary>
    /// Same pattern as LastTickedAction. Because both setters write lastTicked, a decorator set
    /// after an action overwrites the action's number there.
    /// </summary>
    public override int LastTickedDecorator { set { lastTickedDecorator = (BLBehaviourLibraryNPC.DecoratorType)value; lastTicked = (int)lastTickedDecorator; } }
    /// <summary>
    /// A constant string, which ToString also returns.
    /// </summary>
    public override string Name { get { return "NPC.HugoBehaviour"; } }
    public override string ToString() { return Name; }
    public override bool TickInit { get { return m_Init; } }
    /// <summary>
    /// Always null for this tree.
    /// </summary>
    public override object AssetData { get { return null; } }

    /// <summary>
    /// Returns Tick0's result unchanged. A Running result leaves all state in place for the next
    /// call.
    /// </summary>
    public override BehaveResult Tick(IAgent agent, Tree sender, object data)
    {
        // The context comes from the sender each time, so when an outer tree passes itself as
        // sender, its context replaces this tree's own.
        activeContext = (BLBehaviourLibraryNPC.ContextType)sender.ActiveContext;
        lastTickTime = Resources.Time;
        BehaveResult result = Tick0(agent, sender, data);
        // Resets only on a non-Running result and only when the sender is this same object. The
        // object cast forces a reference comparison. A finished tick made with another tree as
        // sender leaves the node state as it is.
        if (result != BehaveResult.Running && (object)sender == this)
        {
            // Passes the same agent, sender and data that the tick received.
            Reset(agent, sender, data);
        }
        return result;
    }
    /// <summary>
    /// Clears the three recorded values but leaves lastTicked and lastTickTime holding their last
    /// values. It is public, so callers can reset without ticking.
    /// </summary>
    public override void Reset(IAgent agent, Tree sender, object data)
    {
        lastTickedAction = BLBehaviourLibraryNPC.ActionType.Unknown;
        lastTickedDecorator = BLBehaviourLibraryNPC.DecoratorType.Unknown;
        activeContext = BLBehaviourLibraryNPC.ContextType.Unknown;
        // Runs after the trackers are cleared, so during Reset0 the action, decorator and context
        // all read Unknown.
        Reset0(agent, sender, data);
    }
}
