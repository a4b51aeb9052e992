public partial class BTBehaviourLibraryNPCC0T42 : Behave.Runtime.Tree
{
    /// <summary>
    /// Both fields start at -1 and nothing in this part of the class changes them.
    /// </summary>
    int activeComponent = -1;
    int activeID = -1;

    /// <summary>
    /// Holds the context of the tree that last ticked this one. Tick copies it from the sender, and
    /// Reset sets it back to Unknown.
    /// </summary>
    private BLBehaviourLibraryNPC.ContextType activeContext = BLBehaviourLibraryNPC.ContextType.Unknown;
    /// <summary>
    /// Set through the LastTickedAction property and cleared to Unknown by Reset.
    /// </summary>
    private BLBehaviourLibraryNPC.ActionType lastTickedAction = BLBehaviourLibraryNPC.ActionType.Unknown;
    private BLBehaviourLibraryNPC.DecoratorType lastTickedDecorator = BLBehaviourLibraryNPC.DecoratorType.Unknown;

    /// <summary>
    /// Convenience constructor that always asks for the agent to be reflected. It behaves the same
    /// as calling the two-argument constructor with reflectAgent set to true.
    /// </summary>
    internal BTBehaviourLibraryNPCC0T42(Behave.Runtime.IAgent agent)
		: this(agent, true)
    {
    }

    /// <summary>
    /// Field initializers run before this body, so the referenced subtree objects below already
    /// exist when Core.Init is called. Core.Init runs before this tree's own Init, and
    /// ReflectForwards runs last, only once Init has finished. Passing reflectAgent as false skips
    /// the ReflectForwards call on the agent, and only Init runs.
    /// </summary>
    internal BTBehaviourLibraryNPCC0T42(Behave.Runtime.IAgent agent, bool reflectAgent)
    {
        Behave.Runtime.Core.Init();

        Init(agent);
        if (reflectAgent)
            ReflectForwards(agent);
    }

    /// <summary>
    /// Written by Tick on every call from Behave.Runtime.Resources.Time. Reset does not clear it,
    /// so it keeps the time of the most recent tick even after a reset.
    /// </summary>
    private float lastTickTime;
    /// <summary>
    /// Shared by both LastTicked setters, so it holds whichever action or decorator value was
    /// assigned last. Reset does not clear it.
    /// </summary>
    private int lastTicked;
    /// <summary>
    /// Read through TickInit and never assigned in this part of the class, so it stays false unless
    /// set elsewhere in the class.
    /// </summary>
    private bool m_Init;

    /// <summary>
    /// Each of the 14 action names, from StartAnimation to SendMessage, gets the same eight
    /// delegate fields. There are three TickForward fields (prefixes AIF, ATF and, for the short
    /// form, AIFS and ATFS) and one TickForwardProperty field. There are also one ResetForward
    /// field, one ResetForwardShort field and one ResetForwardProperty field. Keep the eight
    /// together when adding an action, because every name follows this pattern.
    /// </summary>
    private Behave.Runtime.TickForward AIFStartAnimation;
    private Behave.Runtime.TickForwardShort AIFSStartAnimation;
    private Behave.Runtime.TickForward ATFStartAnimation;
    private Behave.Runtime.TickForwardShort ATFSStartAnimation;
    private Behave.Runtime.TickForwardProperty ATFPStartAnimation;
    private Behave.Runtime.ResetForward ARFStartAnimation;
    private Behave.Runtime.ResetForwardShort ARFSStartAnimation;
    private Behave.Runtime.ResetForwardProperty ARFPStartAnimation;
    private Behave.Runtime.TickForward AIFWalkRandomDir;
    private Behave.Runtime.TickForwardShort AIFSWalkRandomDir;
    private Behave.Runtime.TickForward ATFWalkRandomDir;
    private Behave.Runtime.TickForwardShort ATFSWalkRandomDir;
    private Behave.Runtime.TickForwardProperty ATFPWalkRandomDir;
    private Behave.Runtime.ResetForward ARFWalkRandomDir;
    private Behave.Runtime.ResetForwardShort ARFSWalkRandomDir;
    private Behave.Runtime.ResetForwardProperty ARFPWalkRandomDir;
    private Behave.Runtime.TickForward AIFStop;
    private Behave.Runtime.TickForwardShort AIFSStop;
    private Behave.Runtime.TickForward ATFStop;
    private Behave.Runtime.TickForwardShort ATFSStop;
    private Behave.Runtime.TickForwardProperty ATFPStop;
    private Behave.Runtime.ResetForward ARFStop;
    private Behave.Runtime.ResetForwardShort ARFSStop;
    private Behave.Runtime.ResetForwardProperty ARFPStop;
    private Behave.Runtime.TickForward AIFWait;
    private Behave.Runtime.TickForwardShort AIFSWait;
    private Behave.Runtime.TickForward ATFWait;
    private Behave.Runtime.TickForwardShort ATFSWait;
    private Behave.Runtime.TickForwardProperty ATFPWait;
    private Behave.Runtime.ResetForward ARFWait;
    private Behave.Runtime.ResetForwardShort ARFSWait;
    private Behave.Runtime.ResetForwardProperty ARFPWait;
    private Behave.Runtime.TickForward AIFRandomRotate;
    private Behave.Runtime.TickForwardShort AIFSRandomRotate;
    private Behave.Runtime.TickForward ATFRandomRotate;
    private Behave.Runtime.TickForwardShort ATFSRandomRotate;
    private Behave.Runtime.TickForwardProperty ATFPRandomRotate;
    private Behave.Runtime.ResetForward ARFRandomRotate;
    private Behave.Runtime.ResetForwardShort ARFSRandomRotate;
    private Behave.Runtime.ResetForwardProperty ARFPRandomRotate;
    private Behave.Runtime.TickForward AIFLookAtPlayer;
    private Behave.Runtime.TickForwardShort AIFSLookAtPlayer;
    private Behave.Runtime.TickForward ATFLookAtPlayer;
    private Behave.Runtime.TickForwardShort ATFSLookAtPlayer;
    private Behave.Runtime.TickForwardProperty ATFPLookAtPlayer;
    private Behave.Runtime.ResetForward ARFLookAtPlayer;
    private Behave.Runtime.ResetForwardShort ARFSLookAtPlayer;
    private Behave.Runtime.ResetForwardProperty ARFPLookAtPlayer;
    private Behave.Runtime.TickForward AIFSeekPlayer;
    private Behave.Runtime.TickForwardShort AIFSSeekPlayer;
    private Behave.Runtime.TickForward ATFSeekPlayer;
    private Behave.Runtime.TickForwardShort ATFSSeekPlayer;
    private Behave.Runtime.TickForwardProperty ATFPSeekPlayer;
    private Behave.Runtime.ResetForward ARFSeekPlayer;
    private Behave.Runtime.ResetForwardShort ARFSSeekPlayer;
    private Behave.Runtime.ResetForwardProperty ARFPSeekPlayer;
    private Behave.Runtime.TickForward AIFAttack;
    private Behave.Runtime.TickForwardShort AIFSAttack;
    private Behave.Runtime.TickForward ATFAttack;
    private Behave.Runtime.TickForwardShort ATFSAttack;
    private Behave.Runtime.TickForwardProperty ATFPAttack;
    private Behave.Runtime.ResetForward ARFAttack;
    private Behave.Runtime.ResetForwardShort ARFSAttack;
    private Behave.Runtime.ResetForwardProperty ARFPAttack;
    private Behave.Runtime.TickForward AIFEvadePlayer;
    private Behave.Runtime.TickForwardShort AIFSEvadePlayer;
    private Behave.Runtime.TickForward ATFEvadePlayer;
    private Behave.Runtime.TickForwardShort ATFSEvadePlayer;
    private Behave.Runtime.TickForwardProperty ATFPEvadePlayer;
    private Behave.Runtime.ResetForward ARFEvadePlayer;
    private Behave.Runtime.ResetForwardShort ARFSEvadePlayer;
    private Behave.Runtime.ResetForwardProperty ARFPEvadePlayer;
    private Behave.Runtime.TickForward AIFDieEffect;
    private Behave.Runtime.TickForwardShort AIFSDieEffect;
    private Behave.Runtime.TickForward ATFDieEffect;
    private Behave.Runtime.TickForwardShort ATFSDieEffect;
    private Behave.Runtime.TickForwardProperty ATFPDieEffect;
    private Behave.Runtime.ResetForward ARFDieEffect;
    private Behave.Runtime.ResetForwardShort ARFSDieEffect;
    private Behave.Runtime.ResetForwardProperty ARFPDieEffect;
    private Behave.Runtime.TickForward AIFNotifyDeath;
    private Behave.Runtime.TickForwardShort AIFSNotifyDeath;
    private Behave.Runtime.TickForward ATFNotifyDeath;
    private Behave.Runtime.TickForwardShort ATFSNotifyDeath;
    private Behave.Runtime.TickForwardProperty ATFPNotifyDeath;
    private Behave.Runtime.ResetForward ARFNotifyDeath;
    private Behave.Runtime.ResetForwardShort ARFSNotifyDeath;
    private Behave.Runtime.ResetForwardProperty ARFPNotifyDeath;
    private Behave.Runtime.TickForward AIFAdjustExperience;
    private Behave.Runtime.TickForwardShort AIFSAdjustExperience;
    private Behave.Runtime.TickForward ATFAdjustExperience;
    private Behave.Runtime.TickForwardShort ATFSAdjustExperience;
    private Behave.Runtime.TickForwardProperty ATFPAdjustExperience;
    private Behave.Runtime.ResetForward ARFAdjustExperience;
    private Behave.Runtime.ResetForwardShort ARFSAdjustExperience;
    private Behave.Runtime.ResetForwardProperty ARFPAdjustExperience;
    private Behave.Runtime.TickForward AIFDestroy;
    private Behave.Runtime.TickForwardShort AIFSDestroy;
    private Behave.Runtime.TickForward ATFDestroy;
    private Behave.Runtime.TickForwardShort ATFSDestroy;
    private Behave.Runtime.TickForwardProperty ATFPDestroy;
    private Behave.Runtime.ResetForward ARFDestroy;
    private Behave.Runtime.ResetForwardShort ARFSDestroy;
    private Behave.Runtime.ResetForwardProperty ARFPDestroy;
    private Behave.Runtime.TickForward AIFSendMessage;
    private Behave.Runtime.TickForwardShort AIFSSendMessage;
    private Behave.Runtime.TickForward ATFSendMessage;
    private Behave.Runtime.TickForwardShort ATFSSendMessage;
    private Behave.Runtime.TickForwardProperty ATFPSendMessage;
    private Behave.Runtime.ResetForward ARFSendMessage;
    private Behave.Runtime.ResetForwardShort ARFSSendMessage;
    private Behave.Runtime.ResetForwardProperty ARFPSendMessage;
    /// <summary>
    /// The 7 decorator names, from Duration to WhileNotHit, use the same eight-field pattern as the
    /// actions. They take a D prefix in place of A.
    /// </summary>
    private Behave.Runtime.TickForward DIFDuration;
    private Behave.Runtime.TickForwardShort DIFSDuration;
    private Behave.Runtime.TickForward DTFDuration;
    private Behave.Runtime.TickForwardShort DTFSDuration;
    private Behave.Runtime.TickForwardProperty DTFPDuration;
    private Behave.Runtime.ResetForward DRFDuration;
    private Behave.Runtime.ResetForwardShort DRFSDuration;
    private Behave.Runtime.ResetForwardProperty DRFPDuration;
    private Behave.Runtime.TickForward DIFWhileAlive;
    private Behave.Runtime.TickForwardShort DIFSWhileAlive;
    private Behave.Runtime.TickForward DTFWhileAlive;
    private Behave.Runtime.TickForwardShort DTFSWhileAlive;
    private Behave.Runtime.TickForwardProperty DTFPWhileAlive;
    private Behave.Runtime.ResetForward DRFWhileAlive;
    private Behave.Runtime.ResetForwardShort DRFSWhileAlive;
    private Behave.Runtime.ResetForwardProperty DRFPWhileAlive;
    private Behave.Runtime.TickForward DIFWhilePlayerNotInRange;
    private Behave.Runtime.TickForwardShort DIFSWhilePlayerNotInRange;
    private Behave.Runtime.TickForward DTFWhilePlayerNotInRange;
    private Behave.Runtime.TickForwardShort DTFSWhilePlayerNotInRange;
    private Behave.Runtime.TickForwardProperty DTFPWhilePlayerNotInRange;
    private Behave.Runtime.ResetForward DRFWhilePlayerNotInRange;
    private Behave.Runtime.ResetForwardShort DRFSWhilePlayerNotInRange;
    private Behave.Runtime.ResetForwardProperty DRFPWhilePlayerNotInRange;
    private Behave.Runtime.TickForward DIFWhilePlayerInRange;
    private Behave.Runtime.TickForwardShort DIFSWhilePlayerInRange;
    private Behave.Runtime.TickForward DTFWhilePlayerInRange;
    private Behave.Runtime.TickForwardShort DTFSWhilePlayerInRange;
    private Behave.Runtime.TickForwardProperty DTFPWhilePlayerInRange;
    private Behave.Runtime.ResetForward DRFWhilePlayerInRange;
    private Behave.Runtime.ResetForwardShort DRFSWhilePlayerInRange;
    private Behave.Runtime.ResetForwardProperty DRFPWhilePlayerInRange;
    private Behave.Runtime.TickForward DIFWhileHealth;
    private Behave.Runtime.TickForwardShort DIFSWhileHealth;
    private Behave.Runtime.TickForward DTFWhileHealth;
    private Behave.Runtime.TickForwardShort DTFSWhileHealth;
    private Behave.Runtime.TickForwardProperty DTFPWhileHealth;
    private Behave.Runtime.ResetForward DRFWhileHealth;
    private Behave.Runtime.ResetForwardShort DRFSWhileHealth;
    private Behave.Runtime.ResetForwardProperty DRFPWhileHealth;
    private Behave.Runtime.TickForward DIFWhileNotHealth;
    private Behave.Runtime.TickForwardShort DIFSWhileNotHealth;
    private Behave.Runtime.TickForward DTFWhileNotHealth;
    private Behave.Runtime.TickForwardShort DTFSWhileNotHealth;
    private Behave.Runtime.TickForwardProperty DTFPWhileNotHealth;
    private Behave.Runtime.ResetForward DRFWhileNotHealth;
    private Behave.Runtime.ResetForwardShort DRFSWhileNotHealth;
    private Behave.Runtime.ResetForwardProperty DRFPWhileNotHealth;
    private Behave.Runtime.TickForward DIFWhileNotHit;
    private Behave.Runtime.TickForwardShort DIFSWhileNotHit;
    private Behave.Runtime.TickForward DTFWhileNotHit;
    private Behave.Runtime.TickForwardShort DTFSWhileNotHit;
    private Behave.Runtime.TickForwardProperty DTFPWhileNotHit;
    private Behave.Runtime.ResetForward DRFWhileNotHit;
    private Behave.Runtime.ResetForwardShort DRFSWhileNotHit;
    private Behave.Runtime.ResetForwardProperty DRFPWhileNotHit;

    /// <summary>
    /// The initN flags all start true and pair with nodes by number. The refN fields each construct
    /// their own subtree instance whenever this tree is constructed.
    /// </summary>
    bool init1 = true;
    bool init3 = true;
    Behave.Runtime.Tree ref4 = new BTBehaviourLibraryNPCC0T48();
    bool init5 = true;
    Behave.Runtime.Tree ref6 = new BTBehaviourLibraryNPCC0T46();
    Behave.Runtime.Tree ref7 = new BTBehaviourLibraryNPCC0T47();
    bool init8 = true;
    bool init9 = true;
    bool init11 = true;
    /// <summary>
    /// This is a new T48 instance, separate from ref4, so the two references to the same tree type
    /// never share running state.
    /// </summary>
    Behave.Runtime.Tree ref12 = new BTBehaviourLibraryNPCC0T48();
    bool init13 = true;
    bool init15 = true;
    /// <summary>
    /// There are six subtree references in all. ref4 and ref12 point to T48, and ref6, ref7, ref16,
    /// ref18 and ref19 point to T46, T47, T43, T45 and T44.
    /// </summary>
    Behave.Runtime.Tree ref16 = new BTBehaviourLibraryNPCC0T43();
    bool init17 = true;
    Behave.Runtime.Tree ref18 = new BTBehaviourLibraryNPCC0T45();
    Behave.Runtime.Tree ref19 = new BTBehaviourLibraryNPCC0T44();
    /// <summary>
    /// The idxN fields are integer indices and the rstN fields are flags that all start false. They
    /// are numbered to match the nodes. Reset here does not touch them directly and leaves that to
    /// Reset0.
    /// </summary>
    private int idx0;
    private bool rst0 = false;
    private bool rst1 = false;
    private int idx2;
    private bool rst2 = false;
    private bool rst3 = false;
    private bool rst4 = false;
    private bool rst5 = false;
    private bool rst6 = false;
    private bool rst7 = false;
    private bool rst8 = false;
    private bool rst9 = false;
    private int idx10;
    private bool rst10 = false;
    private bool rst11 = false;
    private bool rst12 = false;
    private bool rst13 = false;
    private int idx14;
    private bool rst14 = false;
    private bool rst15 = false;
    private bool rst16 = false;
    private bool rst17 = false;
    private bool rst18 = false;
    private bool rst19 = false;

    /// <summary>
    /// Exposes the stored ContextType enum as its underlying integer. After a finished root tick,
    /// Reset has already set it to Unknown.
    /// </summary>
    public override int ActiveContext { get { return (int)activeContext; } }
    /// <summary>
    /// A fixed tick frequency of 5.
    /// </summary>
    public override float Frequency { get { return 5f; } }
    /// <summary>
    /// Casts the integer to ActionType and then back into lastTicked, so setting 3 stores action 3
    /// and also sets lastTicked to 3. The property is write-only.
    /// </summary>
    public override int LastTickedAction { set { lastTickedAction = (BLBehaviourLibraryNPC.ActionType)value; lastTicked = (int)lastTickedAction; return; } }
    /// <summary>
    /// This mirrors the action setter but casts to DecoratorType. It overwrites the same lastTicked
    /// field, so after setting action 3 and then decorator 5, lastTicked is 5.
    /// </summary>
    public override int LastTickedDecorator { set { lastTickedDecorator = (BLBehaviourLibraryNPC.DecoratorType)value; lastTicked = (int)lastTickedDecorator; return; } }
    /// <summary>
    /// Returns a constant name for the tree, and ToString returns the same text.
    /// </summary>
    public override string Name { get { return ("NPC.FWarriorBehaviour"); } }
    public override string ToString() { return (Name); }
    /// <summary>
    /// Reports the value of m_Init.
    /// </summary>
    public override bool TickInit { get { return m_Init; } }
    /// <summary>
    /// This tree supplies no asset data and always returns null.
    /// </summary>
    public override object AssetData { get { return null; } }

    /// <summary>
    /// Runs one tick of the tree and returns Tick0's result unchanged. Before Tick0 runs, it copies
    /// the sender's active context and records the current runtime time. Because sender is
    /// dereferenced at once, sender must not be null.
    /// </summary>
    public override Behave.Runtime.BehaveResult Tick(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        // Adopts the caller's context, so a subtree ticked by another tree reports that tree's
        // context through ActiveContext.
        activeContext = (BLBehaviourLibraryNPC.ContextType)sender.ActiveContext;
        lastTickTime = Behave.Runtime.Resources.Time;

        Behave.Runtime.BehaveResult result = Tick0(agent, sender, data);
        // Only a tree that ticked itself (sender == this) resets on completion. When another tree
        // ticks this one with itself as sender and gets Success or Failure, no reset happens here
        // and the caller must reset it. While the result is Running, nothing is reset, so progress
        // is kept for the next tick.
        if (result != Behave.Runtime.BehaveResult.Running && sender == this)
            Reset(agent, sender, data);

        return (result);
    }

    /// <summary>
    /// Returns the tree to its starting state. It first clears the three tracked values to Unknown
    /// and then calls Reset0. lastTicked and lastTickTime keep their values.
    /// </summary>
    public override void Reset(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        lastTickedAction = BLBehaviourLibraryNPC.ActionType.Unknown;
        lastTickedDecorator = BLBehaviourLibraryNPC.DecoratorType.Unknown;
        activeContext = BLBehaviourLibraryNPC.ContextType.Unknown;

        // Reset0 is called after the clears, so it runs with the context already set to Unknown.
        Reset0(agent, sender, data);
    }
}
