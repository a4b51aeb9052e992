/*
 * Defines one compiled behaviour tree for the Behave runtime, reported by Name as
 * "NPC.SourceOfLifeBehaviour", with a constant Frequency of 5. The constructor sets node flags,
 * creates the subtree objects, runs the runtime's core setup, and then binds the agent, reflecting
 * it only when asked. Each Tick stores the sender's context and the current runtime time, then
 * hands the work to Tick0. When a tick ends in any result other than Running and the tree is its
 * own sender, it resets itself through Reset0. The remaining fields hold numbered per-node state
 * and delegate slots for every action and decorator.
 */
#region USING DIRECTIVES

using Behave.Runtime;

#endregion

public partial class BTBehaviourLibraryNPCC0T7 : global::Behave.Runtime.Tree
{
    /// <summary>
    /// Set to Behave.Runtime.Resources.Time at the start of each Tick. Reset does not clear it.
    /// </summary>
    float lastTickTime;
    /// <summary>
    /// Holds the code of the last action or decorator reported through the setters below, or -1
    /// before either setter is used. Reset does not clear it.
    /// </summary>
    int lastTicked = -1;
    #region INIT
    /// <summary>
    /// The value TickInit reports to the runtime.
    /// </summary>
    bool m_Init;

    /// <summary>
    /// Runs the steps in a fixed order: node flags and subtree objects first, then Core.Init, then
    /// Init(agent), and ReflectForwards last, only when reflectAgent is true.
    /// </summary>
    internal BTBehaviourLibraryNPCC0T7(global::Behave.Runtime.IAgent agent, bool reflectAgent)
    :   base()
    {
        #region DECLARATION

        // These repeat the field initializers. In C# the field initializers run before the base()
        // call, so the values here are already set when the body starts.
        activeComponent     = -1;
        activeID            = -1;

        activeContext = BLBehaviourLibraryNPC.ContextType.Unknown;
        lastTickedAction   = BLBehaviourLibraryNPC.ActionType.Unknown;
        lastTickedDecorator = BLBehaviourLibraryNPC.DecoratorType.Unknown;

        #endregion
        #region COMP_INIT

        // Only some node numbers get an init flag. The same numbering runs through the ref fields
        // and the rst and idx fields declared below.
        init1 = true;
        init3 = true;

        // Position 12 gets its own BTBehaviourLibraryNPCC0T13 instance below, so the two positions
        // hold separate objects even though the type is the same.
        ref4 = new global::BTBehaviourLibraryNPCC0T13();
        
        init5 = true;
        ref6 = new global::BTBehaviourLibraryNPCC0T11();

        ref7 = new global::BTBehaviourLibraryNPCC0T12();

        init8 = true;

        init9 = true;

        init11 = true;

        ref12 = new global::BTBehaviourLibraryNPCC0T13();
        
        init13 = true;

        init15 = true;

        ref16 = new global::BTBehaviourLibraryNPCC0T8();
        
        init17 = true;
        ref18 = new global::BTBehaviourLibraryNPCC0T10();

        ref19 = new global::BTBehaviourLibraryNPCC0T9();

        #endregion
        
        // Runs after every subtree object exists and before Init receives the agent.
        global::Behave.Runtime.Core.Init();
        
        Init(agent);
        // Pass false to bind the agent without calling ReflectForwards.
        if (reflectAgent)
        {
            ReflectForwards(agent);
        }
    }

    /// <summary>
    /// Same as the two-argument constructor with reflectAgent set to true, so the agent is always
    /// reflected.
    /// </summary>
    internal BTBehaviourLibraryNPCC0T7(global::Behave.Runtime.IAgent agent)
    :   this(agent, true)
    {

    }
    #endregion

    #region INTERNAL_DECLARATIONS

    /// <summary>
    /// Active node index and id, with -1 meaning none. Tick and Reset in this part of the class
    /// never change them.
    /// </summary>
    int activeComponent = -1;
    int activeID = -1;
    BLBehaviourLibraryNPC.ContextType activeContext = BLBehaviourLibraryNPC.ContextType.Unknown;
    BLBehaviourLibraryNPC.ActionType lastTickedAction = BLBehaviourLibraryNPC.ActionType.Unknown;
    BLBehaviourLibraryNPC.DecoratorType lastTickedDecorator = BLBehaviourLibraryNPC.DecoratorType.Unknown;
    /// <summary>
    /// The numbers are node indices 0 to 19. An init flag or a subtree reference covers every index
    /// except 0, 2, 10 and 14, and those four get the idx counters below instead.
    /// </summary>
    bool init1 = false;
    bool init3 = false;
    Tree ref4;
    bool init5 = false;
    Tree ref6;
    Tree ref7;
    bool init8 = false;
    bool init9 = false;
    bool init11 = false;
    Tree ref12;
    bool init13 = false;
    bool init15 = false;
    Tree ref16;
    bool init17 = false;
    Tree ref18;
    Tree ref19;

    /// <summary>
    /// Every index from 0 to 19 has an rst flag, including the ones that also have an idx counter.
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

    #endregion

    #region OVERRIDE_PROPERTIES

    /// <summary>
    /// Exposes the context saved by the latest Tick as an int. After Reset it reads as Unknown.
    /// </summary>
    public override int ActiveContext
    {
        get
        {
            return (int)activeContext;
        }
    }

    /// <summary>
    /// A constant 5 that the runtime reads from the tree. It never changes per agent or per tick.
    /// </summary>
    public override float Frequency
    {
        get
        {
            return 5f;
        }
    }

    /// <summary>
    /// Write-only from outside. The int is cast to ActionType without a range check, so a value
    /// outside the enum is stored as given.
    /// </summary>
    public override int LastTickedAction
    {
        set
        {
            lastTickedAction = (BLBehaviourLibraryNPC.ActionType)value;
            // Shares lastTicked with the decorator setter, so lastTicked keeps only the most
            // recent write. For example, setting LastTickedAction to 3 and then
            // LastTickedDecorator to 1 leaves lastTicked at 1, with nothing to show it came from a
            // decorator.
            lastTicked = (int)lastTickedAction;
        }
    }
    
    public override int LastTickedDecorator
    {
        set
        {
            lastTickedDecorator = (BLBehaviourLibraryNPC.DecoratorType)value;
            // Overwrites whatever the action setter stored in lastTicked.
            lastTicked = (int)lastTickedDecorator;
        }
    }

    /// <summary>
    /// ToString below returns this string, so logs show the tree by this name.
    /// </summary>
    public override string Name
    {
        get
        {
            return "NPC.SourceOfLifeBehaviour";
        }
    }
   
    public override string ToString()
    {
        return Name;
    }
    #endregion
    
    #region TREE_ATTRIBUTES

    /// <summary>
    /// Reads m_Init. Neither the constructor nor Tick or Reset here assigns it, so it keeps its
    /// default unless code elsewhere in the class sets it.
    /// </summary>
    public override bool TickInit
    {
        get
        {
            return m_Init;
        }
    }

    /// <summary>
    /// Always null: the tree has no attached asset object.
    /// </summary>
    public override object AssetData
    {
        get
        {
            return null;
        }
    }

    /// <summary>
    /// Returns the result of Tick0 unchanged, after the reset decision below.
    /// </summary>
    public override BehaveResult Tick(global::Behave.Runtime.IAgent agent, Tree sender, object data)
    {
        // Takes the context from the sender rather than from this tree, so a parent tree that
        // ticks this one passes its own context down.
        activeContext = (BLBehaviourLibraryNPC.ContextType)sender.ActiveContext;
        // Records the time before Tick0 runs, so the stored time belongs to this tick and not the
        // previous one.
        lastTickTime = Behave.Runtime.Resources.Time;
        #region ACTIVE_COMP

        BehaveResult mResult = Tick0(agent, sender, data);
        // A reset happens only when this tree ticks itself and the result is not Running. When
        // another tree is the sender, this tree leaves its state as it is, even after Success or
        // Failure.
        if (mResult!= BehaveResult.Running && sender == this)
        {
            Reset(agent, sender, data);
        }
        #endregion

        return mResult;
    }

    /// <summary>
    /// Clears the three Unknown-able fields before Reset0 runs. lastTicked, lastTickTime,
    /// activeComponent and activeID are left as they are.
    /// </summary>
    public override void Reset(global::Behave.Runtime.IAgent agent, Tree sender, object data)
    {
        lastTickedAction = BLBehaviourLibraryNPC.ActionType.Unknown;
        lastTickedDecorator = BLBehaviourLibraryNPC.DecoratorType.Unknown;
        activeContext = BLBehaviourLibraryNPC.ContextType.Unknown;
        #region ACTIVE_COMP

        // Called last, after the context has already been cleared to Unknown.
        Reset0(agent, sender, data);
        #endregion
    }


    #endregion


    #region AGENT_ATTRIBUTES_ACTIONS
    #region START_ANIMATION

    /// <summary>
    /// Each of the 14 action regions declares the same eight slots: two TickForward, two
    /// TickForwardShort, one TickForwardProperty, one ResetForward, one ResetForwardShort and one
    /// ResetForwardProperty. Each slot is named by a prefix followed by the action name.
    /// </summary>
    Behave.Runtime.TickForward AIFStartAnimation;
    Behave.Runtime.TickForwardShort AIFSStartAnimation;
    Behave.Runtime.TickForward ATFStartAnimation;
    Behave.Runtime.TickForwardShort ATFSStartAnimation;
    Behave.Runtime.TickForwardProperty ATFPStartAnimation;
    Behave.Runtime.ResetForward ARFStartAnimation;
    Behave.Runtime.ResetForwardShort ARFSStartAnimation;
    Behave.Runtime.ResetForwardProperty ARFPStartAnimation;

    #endregion
    #region WALK_RANDOM_DIR

    /// <summary>
    /// Same eight-slot layout as above, for WalkRandomDir.
    /// </summary>
    Behave.Runtime.TickForward AIFWalkRandomDir;
    Behave.Runtime.TickForwardShort AIFSWalkRandomDir;
    Behave.Runtime.TickForward ATFWalkRandomDir;
    Behave.Runtime.TickForwardShort ATFSWalkRandomDir;
    Behave.Runtime.TickForwardProperty ATFPWalkRandomDir;
    Behave.Runtime.ResetForward ARFWalkRandomDir;
    Behave.Runtime.ResetForwardShort ARFSWalkRandomDir;
    Behave.Runtime.ResetForwardProperty ARFPWalkRandomDir;

    #endregion
    #region STOP

    Behave.Runtime.TickForward AIFStop;
    Behave.Runtime.TickForwardShort AIFSStop;
    Behave.Runtime.TickForward ATFStop;
    Behave.Runtime.TickForwardShort ATFSStop;
    Behave.Runtime.TickForwardProperty ATFPStop;
    Behave.Runtime.ResetForward ARFStop;
    Behave.Runtime.ResetForwardShort ARFSStop;
    Behave.Runtime.ResetForwardProperty ARFPStop;

    #endregion
    #region WAIT

    Behave.Runtime.TickForward AIFWait;
    Behave.Runtime.TickForwardShort AIFSWait;
    Behave.Runtime.TickForward ATFWait;
    Behave.Runtime.TickForwardShort ATFSWait;
    Behave.Runtime.TickForwardProperty ATFPWait;
    Behave.Runtime.ResetForward ARFWait;
    Behave.Runtime.ResetForwardShort ARFSWait;
    Behave.Runtime.ResetForwardProperty ARFPWait;

    #endregion
    #region RANDOM_ROTATE

    Behave.Runtime.TickForward AIFRandomRotate;
    Behave.Runtime.TickForwardShort AIFSRandomRotate;
    Behave.Runtime.TickForward ATFRandomRotate;
    Behave.Runtime.TickForwardShort ATFSRandomRotate;
    Behave.Runtime.TickForwardProperty ATFPRandomRotate;
    Behave.Runtime.ResetForward ARFRandomRotate;
    Behave.Runtime.ResetForwardShort ARFSRandomRotate;
    Behave.Runtime.ResetForwardProperty ARFPRandomRotate;

    #endregion
    #region LOOK_AT_PLAYER

    Behave.Runtime.TickForward AIFLookAtPlayer;
    Behave.Runtime.TickForwardShort AIFSLookAtPlayer;
    Behave.Runtime.TickForward ATFLookAtPlayer;
    Behave.Runtime.TickForwardShort ATFSLookAtPlayer;
    Behave.Runtime.TickForwardProperty ATFPLookAtPlayer;
    Behave.Runtime.ResetForward ARFLookAtPlayer;
    Behave.Runtime.ResetForwardShort ARFSLookAtPlayer;
    Behave.Runtime.ResetForwardProperty ARFPLookAtPlayer;

    #endregion
    #region SEEK_PLAYER

    /// <summary>
    /// Same eight-slot layout, for SeekPlayer.
    /// </summary>
    Behave.Runtime.TickForward AIFSeekPlayer;
    Behave.Runtime.TickForwardShort AIFSSeekPlayer;
    Behave.Runtime.TickForward ATFSeekPlayer;
    Behave.Runtime.TickForwardShort ATFSSeekPlayer;
    Behave.Runtime.TickForwardProperty ATFPSeekPlayer;
    Behave.Runtime.ResetForward ARFSeekPlayer;
    Behave.Runtime.ResetForwardShort ARFSSeekPlayer;
    Behave.Runtime.ResetForwardProperty ARFPSeekPlayer;

    #endregion
    #region ATTACK

    Behave.Runtime.TickForward AIFAttack;
    Behave.Runtime.TickForwardShort AIFSAttack;
    Behave.Runtime.TickForward ATFAttack;
    Behave.Runtime.TickForwardShort ATFSAttack;
    Behave.Runtime.TickForwardProperty ATFPAttack;
    Behave.Runtime.ResetForward ARFAttack;
    Behave.Runtime.ResetForwardShort ARFSAttack;
    Behave.Runtime.ResetForwardProperty ARFPAttack;

    #endregion
    #region EVADE_PLAYER

    Behave.Runtime.TickForward AIFEvadePlayer;
    Behave.Runtime.TickForwardShort AIFSEvadePlayer;
    Behave.Runtime.TickForward ATFEvadePlayer;
    Behave.Runtime.TickForwardShort ATFSEvadePlayer;
    Behave.Runtime.TickForwardProperty ATFPEvadePlayer;
    Behave.Runtime.ResetForward ARFEvadePlayer;
    Behave.Runtime.ResetForwardShort ARFSEvadePlayer;
    Behave.Runtime.ResetForwardProperty ARFPEvadePlayer;

    #endregion
    #region DIE_EFFECT

    Behave.Runtime.TickForward AIFDieEffect;
    Behave.Runtime.TickForwardShort AIFSDieEffect;
    Behave.Runtime.TickForward ATFDieEffect;
    Behave.Runtime.TickForwardShort ATFSDieEffect;
    Behave.Runtime.TickForwardProperty ATFPDieEffect;
    Behave.Runtime.ResetForward ARFDieEffect;
    Behave.Runtime.ResetForwardShort ARFSDieEffect;
    Behave.Runtime.ResetForwardProperty ARFPDieEffect;

    #endregion
    #region NOTIFY_DEATH

    Behave.Runtime.TickForward AIFNotifyDeath;
    Behave.Runtime.TickForwardShort AIFSNotifyDeath;
    Behave.Runtime.TickForward ATFNotifyDeath;
    Behave.Runtime.TickForwardShort ATFSNotifyDeath;
    Behave.Runtime.TickForwardProperty ATFPNotifyDeath;
    Behave.Runtime.ResetForward ARFNotifyDeath;
    Behave.Runtime.ResetForwardShort ARFSNotifyDeath;
    Behave.Runtime.ResetForwardProperty ARFPNotifyDeath;

    #endregion
    #region ADJUST_EXPERIENCE

    /// <summary>
    /// Same eight-slot layout, for AdjustExperience.
    /// </summary>
    Behave.Runtime.TickForward AIFAdjustExperience;
    Behave.Runtime.TickForwardShort AIFSAdjustExperience;
    Behave.Runtime.TickForward ATFAdjustExperience;
    Behave.Runtime.TickForwardShort ATFSAdjustExperience;
    Behave.Runtime.TickForwardProperty ATFPAdjustExperience;
    Behave.Runtime.ResetForward ARFAdjustExperience;
    Behave.Runtime.ResetForwardShort ARFSAdjustExperience;
    Behave.Runtime.ResetForwardProperty ARFPAdjustExperience;

    #endregion
    #region DESTROY

    Behave.Runtime.TickForward AIFDestroy;
    Behave.Runtime.TickForwardShort AIFSDestroy;
    Behave.Runtime.TickForward ATFDestroy;
    Behave.Runtime.TickForwardShort ATFSDestroy;
    Behave.Runtime.TickForwardProperty ATFPDestroy;
    Behave.Runtime.ResetForward ARFDestroy;
    Behave.Runtime.ResetForwardShort ARFSDestroy;
    Behave.Runtime.ResetForwardProperty ARFPDestroy;

    #endregion
    #region SEND_MESSAGE

    /// <summary>
    /// The last action region, laid out like the others.
    /// </summary>
    Behave.Runtime.TickForward AIFSendMessage;
    Behave.Runtime.TickForwardShort AIFSSendMessage;
    Behave.Runtime.TickForward ATFSendMessage;
    Behave.Runtime.TickForwardShort ATFSSendMessage;
    Behave.Runtime.TickForwardProperty ATFPSendMessage;
    Behave.Runtime.ResetForward ARFSendMessage;
    Behave.Runtime.ResetForwardShort ARFSSendMessage;
    Behave.Runtime.ResetForwardProperty ARFPSendMessage;

    #endregion
    #endregion
    #region AGENT_ATTRIBUTES_DECORATORS
    #region DURATION
    /// <summary>
    /// The 7 decorator regions follow the action pattern with a D prefix in place of A, and declare
    /// the same eight delegate types in the same order.
    /// </summary>
    Behave.Runtime.TickForward DIFDuration;
    Behave.Runtime.TickForwardShort DIFSDuration;
    Behave.Runtime.TickForward DTFDuration;
    Behave.Runtime.TickForwardShort DTFSDuration;
    Behave.Runtime.TickForwardProperty DTFPDuration;

    Behave.Runtime.ResetForward DRFDuration;
    Behave.Runtime.ResetForwardShort DRFSDuration;
    Behave.Runtime.ResetForwardProperty DRFPDuration;
    #endregion
    #region WHILE_ALIVE
    Behave.Runtime.TickForward DIFWhileAlive;
    Behave.Runtime.TickForwardShort DIFSWhileAlive;
    Behave.Runtime.TickForward DTFWhileAlive;
    Behave.Runtime.TickForwardShort DTFSWhileAlive;
    Behave.Runtime.TickForwardProperty DTFPWhileAlive;

    Behave.Runtime.ResetForward DRFWhileAlive;
    Behave.Runtime.ResetForwardShort DRFSWhileAlive;
    Behave.Runtime.ResetForwardProperty DRFPWhileAlive;
    #endregion
    #region WHILE_PLAYER_NOT_IN_RANGE
    Behave.Runtime.TickForward DIFWhilePlayerNotInRange;
    Behave.Runtime.TickForwardShort DIFSWhilePlayerNotInRange;
    Behave.Runtime.TickForward DTFWhilePlayerNotInRange;
    Behave.Runtime.TickForwardShort DTFSWhilePlayerNotInRange;
    Behave.Runtime.TickForwardProperty DTFPWhilePlayerNotInRange;

    Behave.Runtime.ResetForward DRFWhilePlayerNotInRange;
    Behave.Runtime.ResetForwardShort DRFSWhilePlayerNotInRange;
    Behave.Runtime.ResetForwardProperty DRFPWhilePlayerNotInRange;
    #endregion
    #region WHILE_PLAYER_IN_RANGE
    /// <summary>
    /// Same decorator layout, for WhilePlayerInRange.
    /// </summary>
    Behave.Runtime.TickForward DIFWhilePlayerInRange;
    Behave.Runtime.TickForwardShort DIFSWhilePlayerInRange;
    Behave.Runtime.TickForward DTFWhilePlayerInRange;
    Behave.Runtime.TickForwardShort DTFSWhilePlayerInRange;
    Behave.Runtime.TickForwardProperty DTFPWhilePlayerInRange;

    Behave.Runtime.ResetForward DRFWhilePlayerInRange;
    Behave.Runtime.ResetForwardShort DRFSWhilePlayerInRange;
    Behave.Runtime.ResetForwardProperty DRFPWhilePlayerInRange;
    #endregion
    #region WHILE_HEALTH
    Behave.Runtime.TickForward DIFWhileHealth;
    Behave.Runtime.TickForwardShort DIFSWhileHealth;
    Behave.Runtime.TickForward DTFWhileHealth;
    Behave.Runtime.TickForwardShort DTFSWhileHealth;
    Behave.Runtime.TickForwardProperty DTFPWhileHealth;

    Behave.Runtime.ResetForward DRFWhileHealth;
    Behave.Runtime.ResetForwardShort DRFSWhileHealth;
    Behave.Runtime.ResetForwardProperty DRFPWhileHealth;
    #endregion
    #region WHILE_NOT_HEALTH
    Behave.Runtime.TickForward DIFWhileNotHealth;
    Behave.Runtime.TickForwardShort DIFSWhileNotHealth;
    Behave.Runtime.TickForward DTFWhileNotHealth;
    Behave.Runtime.TickForwardShort DTFSWhileNotHealth;
    Behave.Runtime.TickForwardProperty DTFPWhileNotHealth;

    Behave.Runtime.ResetForward DRFWhileNotHealth;
    Behave.Runtime.ResetForwardShort DRFSWhileNotHealth;
    Behave.Runtime.ResetForwardProperty DRFPWhileNotHealth;
    #endregion
    #region WHILE_NOT_HIT
    /// <summary>
    /// The last decorator region, laid out like the others.
    /// </summary>
    Behave.Runtime.TickForward DIFWhileNotHit;
    Behave.Runtime.TickForwardShort DIFSWhileNotHit;
    Behave.Runtime.TickForward DTFWhileNotHit;
    Behave.Runtime.TickForwardShort DTFSWhileNotHit;
    Behave.Runtime.TickForwardProperty DTFPWhileNotHit;

    Behave.Runtime.ResetForward DRFWhileNotHit;
    Behave.Runtime.ResetForwardShort DRFSWhileNotHit;
    Behave.Runtime.ResetForwardProperty DRFPWhileNotHit;
    #endregion
    #endregion
}
