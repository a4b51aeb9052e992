/*
 * Defines a behaviour tree bound to one agent and reporting its name as "MOB.SkeletonsBehaviour".
 * The constructor sets every tracking field to its unknown or -1 value, raises the init flags,
 * creates four sub-tree instances, and binds the agent through base.Init. ReflectForwards runs as
 * well unless the caller passes false. Tick copies the sender's context and the current time, then
 * hands the work to Tick0. When this tree is its own sender and the run has finished, Tick resets
 * itself, clearing the tracking state before calling Reset0.
 */
using Behave.Runtime;
#pragma warning disable 0162

public partial class BTBehaviourLibraryC0T19 : Tree {
    /// <summary>
    /// Overwritten with Resources.Time on every Tick; Reset leaves it unchanged.
    /// </summary>
    private float lastTickTime;
    /// <summary>
    /// Shared by the LastTickedAction and LastTickedDecorator setters, so it holds whichever of the
    /// two was written most recently.
    /// </summary>
    private int lastTicked;
    /// <summary>
    /// Only read through TickInit.
    /// </summary>
    private bool m_Init;
	/// <summary>
	/// Each action name below owns a block of eight delegate slots of six forward types:
	/// TickForward twice, TickForwardShort twice, then one each of TickForwardProperty,
	/// ResetForward, ResetForwardShort and ResetForwardProperty.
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
	/// Decorator names use the same eight-slot pattern, with D in place of A as the prefix.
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
	/// These field initialisers run before the constructor body, so every new instance starts with
	/// these indices at 0 and these flags at false.
	/// </summary>
	int idx0=0;
	bool rst0=false;
	bool rst1=false;
	int idx2=0;
	bool rst2=false;
	bool rst3=false;
	bool rst4=false;
	bool rst5=false;
	int idx6=0;
	bool rst6=false;
	bool rst7=false;
	bool rst8=false;
	bool rst9=false;
	bool rst10=false;
	bool rst11=false;
    /// <summary>
    /// Call order: the fields are set first, then Core.Init, then base.Init(agent), and
    /// ReflectForwards comes last and only when reflectAgent is true.
    /// </summary>
    internal BTBehaviourLibraryC0T19(IAgent agent,bool reflectAgent) {
        activeComponent=-1;
        activeID=-1;
        activeContext=BLBehaviourLibrary.ContextType.Unknown;
        lastTickedAction=BLBehaviourLibrary.ActionType.Unknown;
        lastTickedDecorator=BLBehaviourLibrary.DecoratorType.Unknown;
        init1=true;
        init3=true;
        // Each tree instance builds its own sub-tree objects here, so two agents' trees never hold
        // the same ref4, ref8, ref10 or ref11 instance.
        ref4=new BTBehaviourLibraryC0T24();
        init5=true;
        init7=true;
        ref8=new BTBehaviourLibraryC0T20();
        init9=true;
        ref10=new BTBehaviourLibraryC0T22();
        ref11=new BTBehaviourLibraryC0T21();
        Core.Init();
        base.Init(agent);
        if(reflectAgent) ReflectForwards(agent);
    }
    /// <summary>
    /// The constructor starts both of these at -1.
    /// </summary>
    private int activeComponent;
    private int activeID;
    private BLBehaviourLibrary.ContextType activeContext;
    /// <summary>
    /// The property setters write these two from plain ints, and both go back to Unknown on Reset.
    /// </summary>
    private BLBehaviourLibrary.ActionType lastTickedAction;
    private BLBehaviourLibrary.DecoratorType lastTickedDecorator;
    /// <summary>
    /// The constructor sets all four init flags to true.
    /// </summary>
    private bool init1;
    private bool init3;
    /// <summary>
    /// Holds a BTBehaviourLibraryC0T24 instance, typed only as Tree.
    /// </summary>
    private Tree ref4;
    private bool init5;
    private bool init7;
    private Tree ref8;
    private bool init9;
    private Tree ref10;
    private Tree ref11;
    #region Default Tick
    /// <summary>
    /// A one-argument construction always chains with reflectAgent true, so ReflectForwards runs.
    /// </summary>
    internal BTBehaviourLibraryC0T19(IAgent agent) : this(agent,true) {}
    #endregion
    #region ITree
    /// <summary>
    /// Returns the context copied from the sender on the last Tick, or Unknown after the
    /// constructor or a Reset.
    /// </summary>
    public override int ActiveContext { get { return (int)activeContext; } }
    /// <summary>
    /// Fixed at 5 for every instance.
    /// </summary>
    public override float Frequency{ get { return 5; } }
    /// <summary>
    /// A cast from int to an enum does not check the value, so any int passes through. For example,
    /// setting 7 stores action 7 and sets lastTicked to 7. There is no getter.
    /// </summary>
    public override int LastTickedAction { set { lastTickedAction=(BLBehaviourLibrary.ActionType)value; lastTicked=(int)lastTickedAction; } }
    /// <summary>
    /// Writes the same lastTicked as LastTickedAction, so a decorator write replaces the record of
    /// an earlier action write.
    /// </summary>
    public override int LastTickedDecorator { set { lastTickedDecorator=(BLBehaviourLibrary.DecoratorType)value; lastTicked=(int)lastTickedDecorator; } }
    public override string Name{ get { return "MOB.SkeletonsBehaviour"; } }
    public override string ToString(){ return Name; }
    /// <summary>
    /// Exposes m_Init, which the members in this class body never assign.
    /// </summary>
    public override bool TickInit{ get { return m_Init; } }
    public override object AssetData{ get { return null; } }
    /// <summary>
    /// Steps: take the sender's context, stamp the time, run Tick0, and reset only on a finished
    /// self-driven run. For example, if this tree is the sender and Tick0 returns a result other
    /// than Running, Reset runs, activeContext becomes Unknown, and that same result is returned.
    /// </summary>
    public override BehaveResult Tick(IAgent agent,Tree sender,object data){
        activeContext=(BLBehaviourLibrary.ContextType)sender.ActiveContext;
        lastTickTime=Resources.Time;
        BehaveResult result=Tick0(agent,sender,data);
        // A finished result with another tree as sender leaves this tree's state in place, and any
        // reset is left to that caller. A Running result never triggers a reset here.
        if(result!=BehaveResult.Running && sender==this) Reset(agent,sender,data);
        return result;
    }
    /// <summary>
    /// Public entry that clears the action, decorator and context tracking before Reset0, so
    /// ActiveContext reads Unknown until the next Tick.
    /// </summary>
    public override void Reset(IAgent agent,Tree sender,object data){
        lastTickedAction=BLBehaviourLibrary.ActionType.Unknown;
        lastTickedDecorator=BLBehaviourLibrary.DecoratorType.Unknown;
        activeContext=BLBehaviourLibrary.ContextType.Unknown;
        Reset0(agent,sender,data);
    }
    #endregion
}
