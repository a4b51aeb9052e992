    #if !BEHAVE_DISABLE

    #pragma warning disable    0162
    #pragma warning disable    0219
    #pragma warning disable    0414


    using Behave.Runtime;

    public partial class BTBehaviourLibraryC0T3 : Tree {
      private float lastTickTime;
      private int lastTicked;

      private      bool             m_Init;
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

      private bool rst0;
      private bool rst1;
      private int idx2 = 0;
      private bool rst2;


      private bool rst3;
      private int idx4 = 0;
      private bool rst4;

      private bool rst5;
      private bool rst6;
      private bool rst7;
      private int idx8 = 0;
      private bool rst8;

      private bool rst9;
      private bool rst10;
      private bool rst11;


      internal BTBehaviourLibraryC0T3( IAgent agent, bool reflectAgent ) {

  activeComponent = -1;
  activeID = -1;

  activeContext = BLBehaviourLibrary.ContextType.Unknown;
  lastTickedAction = BLBehaviourLibrary.ActionType.Unknown;
  lastTickedDecorator = BLBehaviourLibrary.DecoratorType.Unknown;

  ref0 = new BTBehaviourLibraryC0T0();
  ref1 = new BTBehaviourLibraryC0T1();
  ref3 = new BTBehaviourLibraryC0T2();
  ref5 = new BTBehaviourLibraryC0T4();

  init6 = true;
  init7 = true;
  init9 = true;
  init10 = true;
  init11 = true;

  Behave.Runtime.Core.Init();

  base.Init( agent );

  if ( reflectAgent ) {
    ReflectForwards( agent );
  }
}

      private int activeComponent;
      private int activeID;
      private BLBehaviourLibrary.ContextType activeContext;
      private BLBehaviourLibrary.ActionType lastTickedAction;
      private BLBehaviourLibrary.DecoratorType lastTickedDecorator;
      private Tree ref0;
      private Tree ref1;
      private Tree ref3;
      private Tree ref5;
      private bool init6;
      private bool init7;
      private bool init9;
      private bool init10;
      private bool init11;

      internal BTBehaviourLibraryC0T3( IAgent agent ) : this(agent, true) {}

      public override int  ActiveContext     { get { return (int)activeContext; } }
      public override float    Frequency     { get { return 5.000000f; } }
      public override int  LastTickedAction  { set { lastTickedAction = (BLBehaviourLibrary.ActionType)value; lastTicked = (int)lastTickedAction; } }
      public override int  LastTickedDecorator  { set { lastTickedDecorator = (BLBehaviourLibrary.DecoratorType)value; lastTicked = (int)lastTickedDecorator; } }
      public override string     Name          { get { return "MOB.WormBehaviour"; } }
      public override string     ToString()    { return this.Name; }
      public override bool TickInit        { get { return m_Init; } }

public override object AssetData { get { return null; } }

public override BehaveResult Tick(IAgent agent, Tree sender, object data) {
   activeContext = (BLBehaviourLibrary.ContextType)sender.ActiveContext;
   lastTickTime = Resources.Time;

   var result = Tick4(agent, sender, data);
   if (result != BehaveResult.Running && sender == this) Reset(agent, sender, data);

   return result;
}
public override void Reset(IAgent agent, Tree sender, object data) {
   lastTickedAction = BLBehaviourLibrary.ActionType.Unknown;
   lastTickedDecorator = BLBehaviourLibrary.DecoratorType.Unknown;
   activeContext = BLBehaviourLibrary.ContextType.Unknown;

    Reset4(agent, sender, data);


}
    }
    #endif
