/*
 * A behaviour tree named "NPC.GoblinBehaviour" that derives from Behave.Runtime.Tree. It holds
 * delegate slots for each action and decorator name, per-node progress flags, and its own child
 * tree instances. Construction sets up the runtime, calls Init with the agent and, by default,
 * ReflectForwards to bind the agent. Each Tick copies the caller's context and the current time,
 * then hands the work to Tick0. When the tree is ticked as its own root and finishes, it resets
 * itself through Reset, which clears the tracking fields and calls Reset0.
 */
using Behave.Runtime;

public partial class BTBehaviourLibraryNPCC0T22:global::Behave.Runtime.Tree{
    /// <summary>
    /// Starts at -1; nothing in this class body writes it again.
    /// </summary>
    private int activeComponent= -1;
    private int activeID= -1;
    /// <summary>
    /// Copied from the sender at the start of every Tick and set back to Unknown by Reset. The
    /// ActiveContext property exposes it as an int.
    /// </summary>
    private BLBehaviourLibraryNPC.ContextType activeContext = BLBehaviourLibraryNPC.ContextType.Unknown;
    /// <summary>
    /// Stamped with Behave.Runtime.Resources.Time at the start of each Tick, before Tick0 runs, so
    /// it holds the time of the most recent tick.
    /// </summary>
    private float lastTickTime = 0;
    private BLBehaviourLibraryNPC.ActionType lastTickedAction = BLBehaviourLibraryNPC.ActionType.Unknown;
    private BLBehaviourLibraryNPC.DecoratorType lastTickedDecorator = BLBehaviourLibraryNPC.DecoratorType.Unknown;
    /// <summary>
    /// Holds the int value of whichever of lastTickedAction or lastTickedDecorator was set last.
    /// For example, setting LastTickedAction and then LastTickedDecorator leaves it equal to the
    /// decorator's value. Reset clears the two typed fields but does not touch this one.
    /// </summary>
    private int lastTicked = 0;
    /// <summary>
    /// Reported through TickInit. It starts false and is not assigned anywhere in this class body.
    /// </summary>
    private bool m_Init = false;
    private bool init1=true;
    /// <summary>
    /// Each action name gets eight delegate slots in the same order: three TickForward or
    /// TickForwardShort slots, one TickForwardProperty slot, and ResetForward, ResetForwardShort
    /// and ResetForwardProperty slots. All of them start null until something assigns them.
    /// </summary>
    global::Behave.Runtime.TickForward AIFStartAnimation;
    global::Behave.Runtime.TickForwardShort AIFSStartAnimation;
    global::Behave.Runtime.TickForward ATFStartAnimation;
    global::Behave.Runtime.TickForwardShort ATFSStartAnimation;
    global::Behave.Runtime.TickForwardProperty ATFPStartAnimation;
    global::Behave.Runtime.ResetForward ARFStartAnimation;
    global::Behave.Runtime.ResetForwardShort ARFSStartAnimation;
    global::Behave.Runtime.ResetForwardProperty ARFPStartAnimation;
    global::Behave.Runtime.TickForward AIFWalkRandomDir;
    global::Behave.Runtime.TickForwardShort AIFSWalkRandomDir;
    global::Behave.Runtime.TickForward ATFWalkRandomDir;
    global::Behave.Runtime.TickForwardShort ATFSWalkRandomDir;
    global::Behave.Runtime.TickForwardProperty ATFPWalkRandomDir;
    global::Behave.Runtime.ResetForward ARFWalkRandomDir;
    global::Behave.Runtime.ResetForwardShort ARFSWalkRandomDir;
    global::Behave.Runtime.ResetForwardProperty ARFPWalkRandomDir;
    global::Behave.Runtime.TickForward AIFStop;
    global::Behave.Runtime.TickForwardShort AIFSStop;
    global::Behave.Runtime.TickForward ATFStop;
    global::Behave.Runtime.TickForwardShort ATFSStop;
    global::Behave.Runtime.TickForwardProperty ATFPStop;
    global::Behave.Runtime.ResetForward ARFStop;
    global::Behave.Runtime.ResetForwardShort ARFSStop;
    global::Behave.Runtime.ResetForwardProperty ARFPStop;
    global::Behave.Runtime.TickForward AIFWait;
    global::Behave.Runtime.TickForwardShort AIFSWait;
    global::Behave.Runtime.TickForward ATFWait;
    global::Behave.Runtime.TickForwardShort ATFSWait;
    global::Behave.Runtime.TickForwardProperty ATFPWait;
    global::Behave.Runtime.ResetForward ARFWait;
    global::Behave.Runtime.ResetForwardShort ARFSWait;
    global::Behave.Runtime.ResetForwardProperty ARFPWait;
    global::Behave.Runtime.TickForward AIFRandomRotate;
    global::Behave.Runtime.TickForwardShort AIFSRandomRotate;
    global::Behave.Runtime.TickForward ATFRandomRotate;
    global::Behave.Runtime.TickForwardShort ATFSRandomRotate;
    global::Behave.Runtime.TickForwardProperty ATFPRandomRotate;
    global::Behave.Runtime.ResetForward ARFRandomRotate;
    global::Behave.Runtime.ResetForwardShort ARFSRandomRotate;
    global::Behave.Runtime.ResetForwardProperty ARFPRandomRotate;
    global::Behave.Runtime.TickForward AIFLookAtPlayer;
    global::Behave.Runtime.TickForwardShort AIFSLookAtPlayer;
    global::Behave.Runtime.TickForward ATFLookAtPlayer;
    global::Behave.Runtime.TickForwardShort ATFSLookAtPlayer;
    global::Behave.Runtime.TickForwardProperty ATFPLookAtPlayer;
    global::Behave.Runtime.ResetForward ARFLookAtPlayer;
    global::Behave.Runtime.ResetForwardShort ARFSLookAtPlayer;
    global::Behave.Runtime.ResetForwardProperty ARFPLookAtPlayer;
    global::Behave.Runtime.TickForward AIFSeekPlayer;
    global::Behave.Runtime.TickForwardShort AIFSSeekPlayer;
    global::Behave.Runtime.TickForward ATFSeekPlayer;
    global::Behave.Runtime.TickForwardShort ATFSSeekPlayer;
    global::Behave.Runtime.TickForwardProperty ATFPSeekPlayer;
    global::Behave.Runtime.ResetForward ARFSeekPlayer;
    global::Behave.Runtime.ResetForwardShort ARFSSeekPlayer;
    global::Behave.Runtime.ResetForwardProperty ARFPSeekPlayer;
    global::Behave.Runtime.TickForward AIFAttack;
    global::Behave.Runtime.TickForwardShort AIFSAttack;
    global::Behave.Runtime.TickForward ATFAttack;
    global::Behave.Runtime.TickForwardShort ATFSAttack;
    global::Behave.Runtime.TickForwardProperty ATFPAttack;
    global::Behave.Runtime.ResetForward ARFAttack;
    global::Behave.Runtime.ResetForwardShort ARFSAttack;
    global::Behave.Runtime.ResetForwardProperty ARFPAttack;
    global::Behave.Runtime.TickForward AIFEvadePlayer;
    global::Behave.Runtime.TickForwardShort AIFSEvadePlayer;
    global::Behave.Runtime.TickForward ATFEvadePlayer;
    global::Behave.Runtime.TickForwardShort ATFSEvadePlayer;
    global::Behave.Runtime.TickForwardProperty ATFPEvadePlayer;
    global::Behave.Runtime.ResetForward ARFEvadePlayer;
    global::Behave.Runtime.ResetForwardShort ARFSEvadePlayer;
    global::Behave.Runtime.ResetForwardProperty ARFPEvadePlayer;
    global::Behave.Runtime.TickForward AIFDieEffect;
    global::Behave.Runtime.TickForwardShort AIFSDieEffect;
    global::Behave.Runtime.TickForward ATFDieEffect;
    global::Behave.Runtime.TickForwardShort ATFSDieEffect;
    global::Behave.Runtime.TickForwardProperty ATFPDieEffect;
    global::Behave.Runtime.ResetForward ARFDieEffect;
    global::Behave.Runtime.ResetForwardShort ARFSDieEffect;
    global::Behave.Runtime.ResetForwardProperty ARFPDieEffect;
    global::Behave.Runtime.TickForward AIFNotifyDeath;
    global::Behave.Runtime.TickForwardShort AIFSNotifyDeath;
    global::Behave.Runtime.TickForward ATFNotifyDeath;
    global::Behave.Runtime.TickForwardShort ATFSNotifyDeath;
    global::Behave.Runtime.TickForwardProperty ATFPNotifyDeath;
    global::Behave.Runtime.ResetForward ARFNotifyDeath;
    global::Behave.Runtime.ResetForwardShort ARFSNotifyDeath;
    global::Behave.Runtime.ResetForwardProperty ARFPNotifyDeath;
    global::Behave.Runtime.TickForward AIFAdjustExperience;
    global::Behave.Runtime.TickForwardShort AIFSAdjustExperience;
    global::Behave.Runtime.TickForward ATFAdjustExperience;
    global::Behave.Runtime.TickForwardShort ATFSAdjustExperience;
    global::Behave.Runtime.TickForwardProperty ATFPAdjustExperience;
    global::Behave.Runtime.ResetForward ARFAdjustExperience;
    global::Behave.Runtime.ResetForwardShort ARFSAdjustExperience;
    global::Behave.Runtime.ResetForwardProperty ARFPAdjustExperience;
    global::Behave.Runtime.TickForward AIFDestroy;
    global::Behave.Runtime.TickForwardShort AIFSDestroy;
    global::Behave.Runtime.TickForward ATFDestroy;
    global::Behave.Runtime.TickForwardShort ATFSDestroy;
    global::Behave.Runtime.TickForwardProperty ATFPDestroy;
    global::Behave.Runtime.ResetForward ARFDestroy;
    global::Behave.Runtime.ResetForwardShort ARFSDestroy;
    global::Behave.Runtime.ResetForwardProperty ARFPDestroy;
    global::Behave.Runtime.TickForward AIFSendMessage;
    global::Behave.Runtime.TickForwardShort AIFSSendMessage;
    global::Behave.Runtime.TickForward ATFSendMessage;
    global::Behave.Runtime.TickForwardShort ATFSSendMessage;
    global::Behave.Runtime.TickForwardProperty ATFPSendMessage;
    global::Behave.Runtime.ResetForward ARFSendMessage;
    global::Behave.Runtime.ResetForwardShort ARFSSendMessage;
    global::Behave.Runtime.ResetForwardProperty ARFPSendMessage;
    /// <summary>
    /// Decorator names follow the same eight-slot pattern as the actions above, using a D prefix in
    /// place of A.
    /// </summary>
    global::Behave.Runtime.TickForward DIFDuration;
    global::Behave.Runtime.TickForwardShort DIFSDuration;
    global::Behave.Runtime.TickForward DTFDuration;
    global::Behave.Runtime.TickForwardShort DTFSDuration;
    global::Behave.Runtime.TickForwardProperty DTFPDuration;
    global::Behave.Runtime.ResetForward DRFDuration;
    global::Behave.Runtime.ResetForwardShort DRFSDuration;
    global::Behave.Runtime.ResetForwardProperty DRFPDuration;
    global::Behave.Runtime.TickForward DIFWhileAlive;
    global::Behave.Runtime.TickForwardShort DIFSWhileAlive;
    global::Behave.Runtime.TickForward DTFWhileAlive;
    global::Behave.Runtime.TickForwardShort DTFSWhileAlive;
    global::Behave.Runtime.TickForwardProperty DTFPWhileAlive;
    global::Behave.Runtime.ResetForward DRFWhileAlive;
    global::Behave.Runtime.ResetForwardShort DRFSWhileAlive;
    global::Behave.Runtime.ResetForwardProperty DRFPWhileAlive;
    global::Behave.Runtime.TickForward DIFWhilePlayerNotInRange;
    global::Behave.Runtime.TickForwardShort DIFSWhilePlayerNotInRange;
    global::Behave.Runtime.TickForward DTFWhilePlayerNotInRange;
    global::Behave.Runtime.TickForwardShort DTFSWhilePlayerNotInRange;
    global::Behave.Runtime.TickForwardProperty DTFPWhilePlayerNotInRange;
    global::Behave.Runtime.ResetForward DRFWhilePlayerNotInRange;
    global::Behave.Runtime.ResetForwardShort DRFSWhilePlayerNotInRange;
    global::Behave.Runtime.ResetForwardProperty DRFPWhilePlayerNotInRange;
    global::Behave.Runtime.TickForward DIFWhilePlayerInRange;
    global::Behave.Runtime.TickForwardShort DIFSWhilePlayerInRange;
    global::Behave.Runtime.TickForward DTFWhilePlayerInRange;
    global::Behave.Runtime.TickForwardShort DTFSWhilePlayerInRange;
    global::Behave.Runtime.TickForwardProperty DTFPWhilePlayerInRange;
    global::Behave.Runtime.ResetForward DRFWhilePlayerInRange;
    global::Behave.Runtime.ResetForwardShort DRFSWhilePlayerInRange;
    global::Behave.Runtime.ResetForwardProperty DRFPWhilePlayerInRange;
    global::Behave.Runtime.TickForward DIFWhileHealth;
    global::Behave.Runtime.TickForwardShort DIFSWhileHealth;
    global::Behave.Runtime.TickForward DTFWhileHealth;
    global::Behave.Runtime.TickForwardShort DTFSWhileHealth;
    global::Behave.Runtime.TickForwardProperty DTFPWhileHealth;
    global::Behave.Runtime.ResetForward DRFWhileHealth;
    global::Behave.Runtime.ResetForwardShort DRFSWhileHealth;
    global::Behave.Runtime.ResetForwardProperty DRFPWhileHealth;
    global::Behave.Runtime.TickForward DIFWhileNotHealth;
    global::Behave.Runtime.TickForwardShort DIFSWhileNotHealth;
    global::Behave.Runtime.TickForward DTFWhileNotHealth;
    global::Behave.Runtime.TickForwardShort DTFSWhileNotHealth;
    global::Behave.Runtime.TickForwardProperty DTFPWhileNotHealth;
    global::Behave.Runtime.ResetForward DRFWhileNotHealth;
    global::Behave.Runtime.ResetForwardShort DRFSWhileNotHealth;
    global::Behave.Runtime.ResetForwardProperty DRFPWhileNotHealth;
    global::Behave.Runtime.TickForward DIFWhileNotHit;
    global::Behave.Runtime.TickForwardShort DIFSWhileNotHit;
    global::Behave.Runtime.TickForward DTFWhileNotHit;
    global::Behave.Runtime.TickForwardShort DTFSWhileNotHit;
    global::Behave.Runtime.TickForwardProperty DTFPWhileNotHit;
    global::Behave.Runtime.ResetForward DRFWhileNotHit;
    global::Behave.Runtime.ResetForwardShort DRFSWhileNotHit;
    global::Behave.Runtime.ResetForwardProperty DRFPWhileNotHit;
    /// <summary>
    /// Per-node state for the tree's composite nodes. Each idx field starts at 0. In each group,
    /// the first rst flag starts true and the rest start false, and the init flags start true.
    /// </summary>
    int idx0=0;
    bool rst0=true;
    bool rst1=false;
    bool init3=true;
    /// <summary>
    /// Field initializers run before any constructor body, so this child tree and the ones below
    /// exist before Core.Init is called here. Each instance of this class gets its own separate
    /// child objects.
    /// </summary>
    Behave.Runtime.Tree ref4=new BTBehaviourLibraryNPCC0T21();
    bool init5=true;
    /// <summary>
    /// Two more child trees, each created with its type's parameterless constructor when this tree
    /// is built.
    /// </summary>
    Behave.Runtime.Tree ref6=new BTBehaviourLibraryNPCC0T26();
    Behave.Runtime.Tree ref7=new BTBehaviourLibraryNPCC0T27();
    int idx2=0;
    bool rst2=true;
    bool rst3=false;
    bool rst4=false;
    bool rst5=false;
    bool rst6=false;
    bool rst7=false;
    bool rst8=false;
    bool rst9=false;
    bool init9=true;
    bool init8=true;
    bool init11=true;
    /// <summary>
    /// This is a second, separate instance of the same type as ref4, so the two children do not
    /// share node state.
    /// </summary>
    Behave.Runtime.Tree ref12=new BTBehaviourLibraryNPCC0T21();
    /// <summary>
    /// A second group of index and reset flags, laid out like the idx0 and idx2 groups.
    /// </summary>
    int idx10=0;
    bool rst10=true;
    bool rst11=false;
    bool rst12=false;
    bool rst13=false;
    bool init13=true;
    bool init15=true;
    /// <summary>
    /// Three more child trees are created here, one each of types T23, T25 and T24. Each belongs
    /// only to this instance.
    /// </summary>
    Behave.Runtime.Tree ref16=new BTBehaviourLibraryNPCC0T23();
    bool init17=true;
    Behave.Runtime.Tree ref18=new BTBehaviourLibraryNPCC0T25();
    Behave.Runtime.Tree ref19=new BTBehaviourLibraryNPCC0T24();
    int idx14=0;
    bool rst14=true;
    bool rst15=false;
    bool rst16=false;
    bool rst17=false;
    bool rst18=false;
    bool rst19=false;
    /// <summary>
    /// Chains to the two-argument constructor with reflectAgent set to true, so the agent is always
    /// reflected when this overload is used.
    /// </summary>
    internal BTBehaviourLibraryNPCC0T22(global::Behave.Runtime.IAgent agent) : this(agent, true) {}
    /// <summary>
    /// The steps run in a fixed order: Core.Init first, then Init with the agent, then
    /// ReflectForwards only when reflectAgent is true. Passing false skips the reflection step and
    /// leaves binding to the caller.
    /// </summary>
    internal BTBehaviourLibraryNPCC0T22(global::Behave.Runtime.IAgent agent, bool reflectAgent) {
        global::Behave.Runtime.Core.Init();
        this.Init(agent);
        if(reflectAgent)this.ReflectForwards(agent);
    }
    /// <summary>
    /// Casts the stored enum to int. Trees ticked with this one as sender read their context
    /// through this property.
    /// </summary>
    public override int ActiveContext{get{ return (int) this.activeContext; }}
    /// <summary>
    /// A fixed value of 5 that does not depend on any state.
    /// </summary>
    public override float Frequency{get{return (float)5F;}}
    /// <summary>
    /// This is a write-only property that stores the value both as the typed action and in
    /// lastTicked.
    /// </summary>
    public override int LastTickedAction{set{this.lastTickedAction = (BLBehaviourLibraryNPC.ActionType) value; this.lastTicked = (int) this.lastTickedAction;}}
    /// <summary>
    /// Works like LastTickedAction, but for decorators. Whichever setter ran last decides the value
    /// of lastTicked.
    /// </summary>
    public override int LastTickedDecorator{set{this.lastTickedDecorator = (BLBehaviourLibraryNPC.DecoratorType) value; this.lastTicked = (int) this.lastTickedDecorator;}}
    /// <summary>
    /// A constant name; ToString returns the same string.
    /// </summary>
    public override string Name{get{return (string)"NPC.GoblinBehaviour";}}
    public override string ToString(){return Name;}
    public override bool TickInit{get{return this.m_Init;}}
    /// <summary>
    /// Always returns null.
    /// </summary>
    public override object AssetData{get{return (object)null;}}
    /// <summary>
    /// Runs one tick of the tree. The sender is the tree that issued the tick, which is this tree
    /// itself when it runs as the root.
    /// </summary>
    public override Behave.Runtime.BehaveResult Tick(global::Behave.Runtime.IAgent agent, global::Behave.Runtime.Tree sender, object data)
    {
        // The context is copied from the sender before Tick0 runs, so the context is already
        // current during the tick. The timestamp is also taken before any node work is done.
        this.activeContext = (BLBehaviourLibraryNPC.ContextType)sender.ActiveContext;this.lastTickTime = Behave.Runtime.Resources.Time;Behave.Runtime.BehaveResult dRet = this.Tick0(agent, sender, data);
        // The tree resets only when the result is not Running and the sender is this same object.
        // The cast to object makes this a reference comparison. For example, Tick0 returning
        // Success with sender == this triggers Reset and then returns Success. When the same tree
        // is ticked by another tree, no reset happens here.
        if (dRet != Behave.Runtime.BehaveResult.Running && (object)sender == (object)this)
            this.Reset(agent, sender, data);
        return dRet;
    }
    /// <summary>
    /// Clears the tracking fields and then runs Reset0 with the same arguments.
    /// </summary>
    public override void Reset(global::Behave.Runtime.IAgent agent, global::Behave.Runtime.Tree sender, object data)
    {
        // Sets the last ticked action, the last ticked decorator and the active context back to
        // Unknown before Reset0 runs. The lastTicked integer is left unchanged.
        this.lastTickedAction = BLBehaviourLibraryNPC.ActionType.Unknown;this.lastTickedDecorator = BLBehaviourLibraryNPC.DecoratorType.Unknown;this.activeContext = BLBehaviourLibraryNPC.ContextType.Unknown;
        this.Reset0(agent, sender, data);}
}
