/*
 * Defines a behaviour tree named "NPC.SkeletonBehaviour" that runs on the Behave runtime as a Tree
 * subclass. Construction first initialises the runtime core, then initialises the tree for the
 * given agent, and can also reflect forwards from that agent. Each Tick records the sender's
 * context and the current time and passes the work to Tick0. When the tree is its own sender and
 * the result is anything other than Running, it resets itself. Reset sets the last ticked action,
 * decorator and context back to Unknown, then calls Reset0. Seven child tree instances are created
 * as field initialisers, and groups of TickForward and ResetForward family fields are declared for
 * each action and decorator name.
 */
using System;
using Behave.Runtime;

public partial class BTBehaviourLibraryNPCC0T49 : Tree
{
    /// <summary>
    /// Set from Behave.Runtime.Resources.Time at the start of each Tick call, before Tick0 runs.
    /// </summary>
    private float lastTickTime;
    /// <summary>
    /// Integer copy of whichever of LastTickedAction or LastTickedDecorator was set last, because
    /// both setters write here. For example, setting action 3 and then decorator 7 leaves 7. Reset
    /// does not change it.
    /// </summary>
    private int lastTicked;
    /// <summary>
    /// Returned by TickInit; starts false.
    /// </summary>
    private bool m_Init = false;
    /// <summary>
    /// Eight fields follow for each action name: TickForward and TickForwardShort twice each, then
    /// one each of TickForwardProperty, ResetForward, ResetForwardShort and ResetForwardProperty.
    /// The pattern repeats for fourteen action names, from StartAnimation through SendMessage.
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
    /// The same eight-field pattern, with a D prefix in place of A, repeats for seven decorator
    /// names, from Duration through WhileNotHit.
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
    /// Both fields start at -1 rather than the int default of 0.
    /// </summary>
    private int activeComponent = -1;
    private int activeID = -1;
    /// <summary>
    /// The idx and rst fields in this block use the defaults of 0 and false, while the init fields
    /// start as true.
    /// </summary>
    private int idx0;
    private bool rst0;
    private bool rst1;
    /// <summary>
    /// Set from the sender on every Tick and returned as an int by ActiveContext. Reset sets it
    /// back to Unknown.
    /// </summary>
    private BLBehaviourLibraryNPC.ContextType activeContext = BLBehaviourLibraryNPC.ContextType.Unknown;
    /// <summary>
    /// Written by the LastTickedAction setter and set back to Unknown by Reset, like
    /// lastTickedDecorator below.
    /// </summary>
    private BLBehaviourLibraryNPC.ActionType lastTickedAction = BLBehaviourLibraryNPC.ActionType.Unknown;
    private BLBehaviourLibraryNPC.DecoratorType lastTickedDecorator = BLBehaviourLibraryNPC.DecoratorType.Unknown;
    private bool init1 = true;
    private int idx2;
    private bool rst2;
    private bool rst3;
    private bool rst4;
    private bool rst5;
    private bool rst6;
    private bool rst7;
    private bool rst8;
    private bool rst9;
    private bool init3 = true;
    /// <summary>
    /// Child tree created when this tree is constructed. ref12 holds a second, separate
    /// BTBehaviourLibraryNPCC0T55 object, so the two are distinct instances of the same type.
    /// </summary>
    private Behave.Runtime.Tree ref4 = new BTBehaviourLibraryNPCC0T55();
    private int idx10;
    private bool rst10;
    private bool rst11;
    private bool rst12;
    private bool rst13;
    private bool init5 = true;
    /// <summary>
    /// ref6 and ref7 hold instances of two different child tree types, BTBehaviourLibraryNPCC0T53
    /// and BTBehaviourLibraryNPCC0T54.
    /// </summary>
    private Behave.Runtime.Tree ref6 = new BTBehaviourLibraryNPCC0T53();
    private Behave.Runtime.Tree ref7 = new BTBehaviourLibraryNPCC0T54();
    private int idx14;
    private bool rst14;
    private bool rst15;
    private bool rst16;
    private bool rst17;
    private bool rst18;
    private bool rst19;
    private bool init8 = true;
    private bool init9 = true;
    private bool init11 = true;
    /// <summary>
    /// A second BTBehaviourLibraryNPCC0T55 instance, a different object from the one in ref4.
    /// </summary>
    private Behave.Runtime.Tree ref12 = new BTBehaviourLibraryNPCC0T55();
    private bool init13 = true;
    private bool init15 = true;
    /// <summary>
    /// ref16, ref18 and ref19 each hold one instance of the remaining child tree types: T50, T52
    /// and T51.
    /// </summary>
    private Behave.Runtime.Tree ref16 = new BTBehaviourLibraryNPCC0T50();
    private bool init17 = true;
    private Behave.Runtime.Tree ref18 = new BTBehaviourLibraryNPCC0T52();
    private Behave.Runtime.Tree ref19 = new BTBehaviourLibraryNPCC0T51();
    /// <summary>
    /// Convenience constructor that always reflects forwards, because it passes true to the
    /// two-argument constructor.
    /// </summary>
    internal BTBehaviourLibraryNPCC0T49(IAgent agent) : this(agent, true)
    {
    }

    /// <summary>
    /// All field initialisers, including the seven child trees, have already run by the time this
    /// body starts.
    /// </summary>
    internal BTBehaviourLibraryNPCC0T49(IAgent agent, bool reflectAgent)
    {
        // Core.Init runs first, then Init with the agent. ReflectForwards runs last and only when
        // reflectAgent is true, so passing false skips that step.
        Behave.Runtime.Core.Init();
        Init(agent);
        if (reflectAgent) ReflectForwards(agent);
    }

    /// <summary>
    /// Casts the stored enum to int. Before the first Tick and after each Reset, the result is the
    /// value of Unknown.
    /// </summary>
    public override int ActiveContext
    {
        get
        {
            return (int)activeContext;
        }
    }

    /// <summary>
    /// A fixed rate of 5, the same for every instance.
    /// </summary>
    public override float Frequency
    {
        get
        {
            return 5f;
        }
    }

    /// <summary>
    /// Write-only. The int is cast to ActionType without a range check, since C# accepts any int in
    /// an enum cast, and the value is then copied into lastTicked.
    /// </summary>
    public override int LastTickedAction
    {
        set
        {
            lastTickedAction = (BLBehaviourLibraryNPC.ActionType)value;
            lastTicked = (int)lastTickedAction;
        }
    }

    /// <summary>
    /// Write-only like LastTickedAction. Because both setters share lastTicked, whichever setter
    /// ran later decides its value.
    /// </summary>
    public override int LastTickedDecorator
    {
        set
        {
            lastTickedDecorator = (BLBehaviourLibraryNPC.DecoratorType)value;
            lastTicked = (int)lastTickedDecorator;
        }
    }

    /// <summary>
    /// A constant name, also returned by ToString.
    /// </summary>
    public override string Name
    {
        get
        {
            return "NPC.SkeletonBehaviour";
        }
    }

    public override string ToString()
    {
        return Name;
    }

    /// <summary>
    /// Returns m_Init, which starts false.
    /// </summary>
    public override bool TickInit
    {
        get
        {
            return m_Init;
        }
    }

    /// <summary>
    /// Always null for this tree.
    /// </summary>
    public override System.Object AssetData
    {
        get
        {
            return null;
        }
    }

    /// <summary>
    /// One tick takes the sender's context, records the time, delegates to Tick0, and may then
    /// reset.
    /// </summary>
    public override Behave.Runtime.BehaveResult Tick(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, System.Object data)
    {
        // The sender's context is read as an int and cast back to this library's ContextType. As a
        // result, a child tree ticked by a parent takes on the parent's context.
        activeContext = (BLBehaviourLibraryNPC.ContextType)sender.ActiveContext;
        lastTickTime = Behave.Runtime.Resources.Time;
        Behave.Runtime.BehaveResult result = Tick0(agent, sender, data);
        // The casts to object make this a reference comparison, not any overloaded ==. With sender
        // == this, a Success or Failure triggers Reset before the result is returned, while
        // Running keeps state for the next tick. When another tree is the sender, no reset happens
        // here.
        if (result != Behave.Runtime.BehaveResult.Running && (object)sender == (object)this)
        {
            Reset(agent, sender, data);
        }
        return result;
    }

    /// <summary>
    /// Sets the three enum fields to Unknown before Reset0, so ActiveContext reads Unknown until
    /// the next Tick. lastTicked and lastTickTime keep their values.
    /// </summary>
    public override void Reset(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, System.Object data)
    {
        lastTickedAction = BLBehaviourLibraryNPC.ActionType.Unknown;
        lastTickedDecorator = BLBehaviourLibraryNPC.DecoratorType.Unknown;
        activeContext = BLBehaviourLibraryNPC.ContextType.Unknown;
        Reset0(agent, sender, data);
    }
}
