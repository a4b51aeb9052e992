/*
 * Keeps the per-instance state of a behaviour tree derived from Tree: the current context, the
 * last ticked action or decorator, nested subtree instances, boolean init and reset flags, index
 * counters, and delegate slots for tick and reset forwards. The constructor runs Core.Init, then
 * base.Init with the agent, then optionally ReflectForwards. Tick adopts the sender's context,
 * stamps the time and delegates to Tick1. When that finishes with anything other than Running and
 * the tree ticked itself, it calls Reset, which clears the recorded context, action and decorator
 * before delegating to Reset1.
 */
using Behave.Runtime;
using Behave.Runtime.Behaves;
using Behave.Runtime.Behaves.Events;
using Behave.Runtime.Behaves.Composites;
using Behave.Runtime.Behaves.Decorators;
using FieldInfo=System.Reflection.FieldInfo;

public partial class BTBehaviourLibraryPrehistoricC1T0 : Tree {
  /// <summary>
  /// Stamped from Resources.Time at the start of every Tick, before Tick1 runs.
  /// </summary>
  private float lastTickTime;
  /// <summary>
  /// Shared by both the LastTickedAction and LastTickedDecorator setters, so it holds whichever was
  /// set last. Reset does not clear it, unlike the two typed fields below.
  /// </summary>
  private int lastTicked;
  /// <summary>
  /// Copied from the sender on each Tick, exposed as an int through ActiveContext, and returned to
  /// Unknown by Reset.
  /// </summary>
  private BLBehaviourLibraryPrehistoric.ContextType activeContext;
  /// <summary>
  /// Both start at -1 and are not touched by Tick or Reset in this class.
  /// </summary>
  private int activeComponent = -1;
  private int activeID = -1;
  private BLBehaviourLibraryPrehistoric.ActionType lastTickedAction = BLBehaviourLibraryPrehistoric.ActionType.Unknown;
  private BLBehaviourLibraryPrehistoric.DecoratorType lastTickedDecorator = BLBehaviourLibraryPrehistoric.DecoratorType.Unknown;
  /// <summary>
  /// Each initN flag starts true, and each refN field builds its own subtree instance at field
  /// initialization with a parameterless constructor. That happens before the constructor body, so
  /// before Core.Init runs.
  /// </summary>
  private bool init0 = true;
  private Tree ref2 = new BTBehaviourLibraryPrehistoricC1T1();

  /// <summary>
  /// Backs TickInit and is not assigned by the shown constructor, Tick or Reset.
  /// </summary>
  private bool m_Init;
  private bool init4 = true;
  /// <summary>
  /// ref5 and ref11 are built from the same type but are separate instances, so each keeps its own
  /// state.
  /// </summary>
  private Tree ref5 = new BTBehaviourLibraryPrehistoricC1T9();
  private bool init6 = true;
  private Tree ref7 = new BTBehaviourLibraryPrehistoricC1T10();
  private bool init9 = true;
  private bool init10 = true;
  private Tree ref11 = new BTBehaviourLibraryPrehistoricC1T9();
  private Tree ref12 = new BTBehaviourLibraryPrehistoricC1T11();
  private bool init13 = true;
  private bool init14 = true;
  private bool init15 = true;
  private bool init16 = true;
  private Tree ref18 = new BTBehaviourLibraryPrehistoricC1T12();
  private bool init19 = true;
  private bool init20 = true;
  private bool init21 = true;
  private bool init22 = true;
  private bool init23 = true;

  /// <summary>
  /// Every rstN flag starts false and each idxN counter starts at 0, except idx3, which starts at
  /// -1.
  /// </summary>
  private bool rst0 = false;
  private int idx1 = 0;
  private bool rst1 = false;
  private bool rst2 = false;
  private int idx3 = -1;
  private bool rst3 = false;
  private bool rst4 = false;
  private bool rst5 = false;
  private bool rst6 = false;
  private bool rst7 = false;
  private int idx8 = 0;
  private bool rst8 = false;
  private bool rst9 = false;
  private bool rst10 = false;
  private bool rst11 = false;
  private bool rst12 = false;
  private bool rst13 = false;
  private bool rst14 = false;
  private bool rst15 = false;
  private bool rst16 = false;
  private int idx17 = 0;
  private bool rst17 = false;
  private bool rst18 = false;
  private bool rst19 = false;
  private bool rst20 = false;
  private bool rst21 = false;
  private bool rst22 = false;
  private bool rst23 = false;

  /// <summary>
  /// Chains to the two-argument constructor with reflectAgent true, so ReflectForwards always runs
  /// on this path.
  /// </summary>
  internal BTBehaviourLibraryPrehistoricC1T0(IAgent agent) : this(agent, true) {
  }
  /// <summary>
  /// Core.Init is called before base.Init, and ReflectForwards comes last. Passing false skips only
  /// the ReflectForwards call; base.Init still receives the agent.
  /// </summary>
  internal BTBehaviourLibraryPrehistoricC1T0(IAgent agent, bool reflectAgent) {

    Core.Init();

    base.Init(agent);
    if(reflectAgent)
      ReflectForwards(agent);
  }

  public override int ActiveContext {
    // Casts the stored enum back to int. Between a Reset and the next Tick it reports the value of
    // Unknown.
    get { return (int)activeContext;}
  }
  public override float Frequency {
    // A fixed value, identical for every instance.
    get { return 3.0f; }
  }
  public override int LastTickedAction {
    // Write-only. The int is cast straight to the enum without a range check. For example, setting
    // 5 here and then 2 through LastTickedDecorator leaves lastTicked at 2.
    set {
      lastTickedAction = (BLBehaviourLibraryPrehistoric.ActionType)value;
      lastTicked = (int)lastTickedAction;
    }
  }
  public override int LastTickedDecorator {
    // Mirrors LastTickedAction, and writes the same lastTicked field.
    set {
      lastTickedDecorator = (BLBehaviourLibraryPrehistoric.DecoratorType)value;
      lastTicked = (int)lastTickedDecorator;
    }
  }
  public override string Name {
    // A constant string, which ToString also returns.
    get { return "FLYING.DragonBehaviour"; }
  }
  public override string ToString() {
    return Name;
  }
  public override bool TickInit {
    // Reads m_Init, so it reflects whatever that field last held.
    get{ return m_Init; }
  }
  public override object AssetData {
    // Always null for this tree.
    get { return null;}
  }



  /// <summary>
  /// The context is taken from sender, not from this tree, so a tree ticked by a parent runs under
  /// the parent's context.
  /// </summary>
  public override BehaveResult Tick(IAgent agent, Tree sender, object data) {
    activeContext = (BLBehaviourLibraryPrehistoric.ContextType)sender.ActiveContext;
    lastTickTime = Resources.Time;
    var result = Tick1(agent, sender, data);
    // Running leaves all state in place so the next Tick can resume. Any other result triggers
    // Reset only when sender == this. When another tree is the sender, a finished result leaves
    // the state untouched here. For example, Success ticked by a parent returns without resetting,
    // while Success from a self-tick resets first.
    if(result != BehaveResult.Running) {
      if(sender == this) {
        Reset(agent, sender, data);
      }
    }
    return result;
  }
  /// <summary>
  /// The three fields are cleared before Reset1 runs, so Reset1 already sees Unknown context,
  /// action and decorator.
  /// </summary>
  public override void Reset(IAgent agent, Tree sender, object data) {
    lastTickedAction = BLBehaviourLibraryPrehistoric.ActionType.Unknown;
    lastTickedDecorator = BLBehaviourLibraryPrehistoric.DecoratorType.Unknown;
    activeContext = BLBehaviourLibraryPrehistoric.ContextType.Unknown;
    Reset1(agent, sender, data);
  }

  /// <summary>
  /// Each named group has eight delegate fields in the same order. Two are TickForward, two are
  /// TickForwardShort, and one each is TickForwardProperty, ResetForward, ResetForwardShort and
  /// ResetForwardProperty.
  /// </summary>
  private TickForward AIFStartAnimation;
  private TickForwardShort AIFSStartAnimation;
  private TickForward ATFStartAnimation;
  private TickForwardShort ATFSStartAnimation;
  private TickForwardProperty ATFPStartAnimation;
  private ResetForward ARFStartAnimation;
  private ResetForwardShort ARFSStartAnimation;
  private ResetForwardProperty ARFPStartAnimation;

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

  private TickForward AIFWalkRandomDir;
  private TickForwardShort AIFSWalkRandomDir;
  private TickForward ATFWalkRandomDir;
  private TickForwardShort ATFSWalkRandomDir;
  private TickForwardProperty ATFPWalkRandomDir;
  private ResetForward ARFWalkRandomDir;
  private ResetForwardShort ARFSWalkRandomDir;
  private ResetForwardProperty ARFPWalkRandomDir;

  private TickForward AIFEnableBreath;
  private TickForwardShort AIFSEnableBreath;
  private TickForward ATFEnableBreath;
  private TickForwardShort ATFSEnableBreath;
  private TickForwardProperty ATFPEnableBreath;
  private ResetForward ARFEnableBreath;
  private ResetForwardShort ARFSEnableBreath;
  private ResetForwardProperty ARFPEnableBreath;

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

  private TickForward AIFFly;
  private TickForwardShort AIFSFly;
  private TickForward ATFFly;
  private TickForwardShort ATFSFly;
  private TickForwardProperty ATFPFly;
  private ResetForward ARFFly;
  private ResetForwardShort ARFSFly;
  private ResetForwardProperty ARFPFly;

  private TickForward AIFFlyRandomDir;
  private TickForwardShort AIFSFlyRandomDir;
  private TickForward ATFFlyRandomDir;
  private TickForwardShort ATFSFlyRandomDir;
  private TickForwardProperty ATFPFlyRandomDir;
  private ResetForward ARFFlyRandomDir;
  private ResetForwardShort ARFSFlyRandomDir;
  private ResetForwardProperty ARFPFlyRandomDir;

  private TickForward AIFStopFlying;
  private TickForwardShort AIFSStopFlying;
  private TickForward ATFStopFlying;
  private TickForwardShort ATFSStopFlying;
  private TickForwardProperty ATFPStopFlying;
  private ResetForward ARFStopFlying;
  private ResetForwardShort ARFSStopFlying;
  private ResetForwardProperty ARFPStopFlying;

  /// <summary>
  /// The groups from here on use the same eight-field layout and type order, but their names begin
  /// with D instead of A.
  /// </summary>
  private TickForward DIFIfNotFlying;
  private TickForwardShort DIFSIfNotFlying;
  private TickForward DTFIfNotFlying;
  private TickForwardShort DTFSIfNotFlying;
  private TickForwardProperty DTFPIfNotFlying;
  private ResetForward DRFIfNotFlying;
  private ResetForwardShort DRFSIfNotFlying;
  private ResetForwardProperty DRFPIfNotFlying;

  private TickForward DIFIfFlying;
  private TickForwardShort DIFSIfFlying;
  private TickForward DTFIfFlying;
  private TickForwardShort DTFSIfFlying;
  private TickForwardProperty DTFPIfFlying;
  private ResetForward DRFIfFlying;
  private ResetForwardShort DRFSIfFlying;
  private ResetForwardProperty DRFPIfFlying;

  private TickForward DIFDuration;
  private TickForwardShort DIFSDuration;
  private TickForward DTFDuration;
  private TickForwardShort DTFSDuration;
  private TickForwardProperty DTFPDuration;
  private ResetForward DRFDuration;
  private ResetForwardShort DRFSDuration;
  private ResetForwardProperty DRFPDuration;

  private TickForward DIFWhilePlayerNotInRange;
  private TickForwardShort DIFSWhilePlayerNotInRange;
  private TickForward DTFWhilePlayerNotInRange;
  private TickForwardShort DTFSWhilePlayerNotInRange;
  private TickForwardProperty DTFPWhilePlayerNotInRange;
  private ResetForward DRFWhilePlayerNotInRange;
  private ResetForwardShort DRFSWhilePlayerNotInRange;
  private ResetForwardProperty DRFPWhilePlayerNotInRange;

  private TickForward DIFIfPlayerInRange;
  private TickForwardShort DIFSIfPlayerInRange;
  private TickForward DTFIfPlayerInRange;
  private TickForwardShort DTFSIfPlayerInRange;
  private TickForwardProperty DTFPIfPlayerInRange;
  private ResetForward DRFIfPlayerInRange;
  private ResetForwardShort DRFSIfPlayerInRange;
  private ResetForwardProperty DRFPIfPlayerInRange;

  private TickForward DIFIfPlayerHigh;
  private TickForwardShort DIFSIfPlayerHigh;
  private TickForward DTFIfPlayerHigh;
  private TickForwardShort DTFSIfPlayerHigh;
  private TickForwardProperty DTFPIfPlayerHigh;
  private ResetForward DRFIfPlayerHigh;
  private ResetForwardShort DRFSIfPlayerHigh;
  private ResetForwardProperty DRFPIfPlayerHigh;

  private TickForward DIFIfGrounded;
  private TickForwardShort DIFSIfGrounded;
  private TickForward DTFIfGrounded;
  private TickForwardShort DTFSIfGrounded;
  private TickForwardProperty DTFPIfGrounded;
  private ResetForward DRFIfGrounded;
  private ResetForwardShort DRFSIfGrounded;
  private ResetForwardProperty DRFPIfGrounded;

  private TickForward DIFWhileAlive;
  private TickForwardShort DIFSWhileAlive;
  private TickForward DTFWhileAlive;
  private TickForwardShort DTFSWhileAlive;
  private TickForwardProperty DTFPWhileAlive;
  private ResetForward DRFWhileAlive;
  private ResetForwardShort DRFSWhileAlive;
  private ResetForwardProperty DRFPWhileAlive;

  private TickForward DIFWhilePlayerInRange;
  private TickForwardShort DIFSWhilePlayerInRange;
  private TickForward DTFWhilePlayerInRange;
  private TickForwardShort DTFSWhilePlayerInRange;
  private TickForwardProperty DTFPWhilePlayerInRange;
  private ResetForward DRFWhilePlayerInRange;
  private ResetForwardShort DRFSWhilePlayerInRange;
  private ResetForwardProperty DRFPWhilePlayerInRange;

  /// <summary>
  /// This is the last group, and it has the same eight fields. A new group placed alongside these
  /// would keep the groups uniform by declaring all eight types in the same order.
  /// </summary>
  private TickForward DIFIfRandom;
  private TickForwardShort DIFSIfRandom;
  private TickForward DTFIfRandom;
  private TickForwardShort DTFSIfRandom;
  private TickForwardProperty DTFPIfRandom;
  private ResetForward DRFIfRandom;
  private ResetForwardShort DRFSIfRandom;
  private ResetForwardProperty DRFPIfRandom;
}
