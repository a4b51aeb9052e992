/*
 * Runs the SNOWMAN/SnowmanBehaviour tree. The root first keeps a While Alive branch going, then
 * ticks a referenced subtree. The branch nests player-range, target-range, creative, loot, mob and
 * health decorators over three actions and further subtrees. Every node is a TickN method paired
 * with a ResetN: composite nodes track their child in idxN, each node marks itself entered in
 * rstN, and leaves carry an initN flag into TickAgent. Actions and decorator checks go through the
 * sender tree's TickAgent and ResetAgent, which call a bound forward or fall back to the sender's
 * agent.
 */
using System;
using Behave.Runtime;
using B = Behave.Runtime;
using static BLBehaviourLibraryPets;

    public class BTBehaviourLibraryPetsT60 : Tree
    {
        private float activeFloatParameter;
        private IAgent activeAgent;
        private object activeData;
        private Tree activeReferenceTree;
        private float lastTickTime;
        private int lastTicked;
        /// <summary>
        /// tickActive brackets the Tick0 call. resetRequest records a Reset that arrived inside
        /// that window, so Tick can run it once Tick0 has unwound.
        /// </summary>
        private bool tickActive;
        private bool resetRequest;
        private bool init;
        //Sequential Behavior Element: [Stop Animation]
        private TickForward AIFStop;
        /// <summary>
        /// Each element owns three slots. The init forward runs only on a TickAgent call with init
        /// true and can fail that call outright. The tick forward runs on every call the init
        /// forward did not fail. The reset forward replaces the agent's Reset in ResetAgent. A null
        /// slot means the sender's agent handles that step.
        /// </summary>
        private TickForward ATFStop;
        private ResetForward ARFStop;
        //Action: StartAnimationAction [Idle]
        private TickForward AIFStartAnimation;
        private TickForward ATFStartAnimation;
        private ResetForward ARFStartAnimation;
        //Action: WaitAction
        private TickForward AIFWait;
        private TickForward ATFWait;
        private ResetForward ARFWait;
        //Action: WalkRandomDirAction
        private TickForward AIFWalkRandomDir;
        private TickForward ATFWalkRandomDir;
        private ResetForward ARFWalkRandomDir;
        //Action: SeekTargetAction
        private TickForward AIFSeekTarget;
        private TickForward ATFSeekTarget;
        private ResetForward ARFSeekTarget;
        //Action: LookAtTargetAction
        private TickForward AIFLookAtTarget;
        private TickForward ATFLookAtTarget;
        private ResetForward ARFLookAtTarget;
        //Action: AttackSnowballsAction
        private TickForward AIFAttackSnowballs;
        private TickForward ATFAttackSnowballs;
        private ResetForward ARFAttackSnowballs;
        //Action: AttackAction
        private TickForward AIFAttack;
        private TickForward ATFAttack;
        private ResetForward ARFAttack;
        //Action: EvadeTargetAction
        private TickForward AIFEvadeTarget;
        private TickForward ATFEvadeTarget;
        private ResetForward ARFEvadeTarget;
        //Action: SeekPlayerAction
        private TickForward AIFSeekPlayer;
        private TickForward ATFSeekPlayer;
        private ResetForward ARFSeekPlayer;
        //Action: DieEffectAction
        private TickForward AIFDieEffect;
        private TickForward ATFDieEffect;
        private ResetForward ARFDieEffect;
        //Action: TeleportToPlayerAction
        private TickForward AIFTeleportToPlayer;
        private TickForward ATFTeleportToPlayer;
        private ResetForward ARFTeleportToPlayer;
        //Action: NotifyDeathAction
        private TickForward AIFNotifyDeath;
        private TickForward ATFNotifyDeath;
        private ResetForward ARFNotifyDeath;
        //Action: PetLoseExperienceAction
        private TickForward AIFPetLoseExperience;
        private TickForward ATFPetLoseExperience;
        private ResetForward ARFPetLoseExperience;
        //Action: DestroyAction
        private TickForward AIFDestroy;
        private TickForward ATFDestroy;
        private ResetForward ARFDestroy;
        // Action: FacePlayerAction
        private TickForward AIFFacePlayer;
        private TickForward ATFFacePlayer;
        private ResetForward ARFFacePlayer;
        //DurationDecorator 
        private TickForward DIFDuration;
        /// <summary>
        /// Decorator slots follow the same three-slot rule. The value a decorator check returns
        /// (Success, Failure or Running) picks the branch taken in the decorator nodes such as
        /// Tick1.
        /// </summary>
        private TickForward DTFDuration;
        private ResetForward DRFDuration;
        //WhilePlayerInRangeDecorator
        private TickForward DIFWhilePlayerInRange;
        private TickForward DTFWhilePlayerInRange;
        private ResetForward DRFWhilePlayerInRange;
        //WhileTargetNotInRangeDecorator
        private TickForward DIFWhileTargetNotInRange;
        private TickForward DTFWhileTargetNotInRange;
        private ResetForward DRFWhileTargetNotInRange;
        //WhilePlayerNotInRangeDecorator
        private TickForward DIFWhilePlayerNotInRange;
        private TickForward DTFWhilePlayerNotInRange;
        private ResetForward DRFWhilePlayerNotInRange;
        //WhileTargetInRangeDecorator
        private TickForward DIFWhileTargetInRange;
        private TickForward DTFWhileTargetInRange;
        private ResetForward DRFWhileTargetInRange;
        //WhileNotCreativeDecorator
        private TickForward DIFWhileNotCreative;
        private TickForward DTFWhileNotCreative;
        private ResetForward DRFWhileNotCreative;
        //WhileTargetIsLootDecorator 
        private TickForward DIFWhileTargetIsLoot;
        private TickForward DTFWhileTargetIsLoot;
        private ResetForward DRFWhileTargetIsLoot;
        //WhileTargetIsMobDecorator
        private TickForward DIFWhileTargetIsMob;
        private TickForward DTFWhileTargetIsMob;
        private ResetForward DRFWhileTargetIsMob;
        //WhileHealthDecorator
        private TickForward DIFWhileHealth;
        private TickForward DTFWhileHealth;
        private ResetForward DRFWhileHealth;
        //WhileNotHealthDecorator
        private TickForward DIFWhileNotHealth;
        private TickForward DTFWhileNotHealth;
        private ResetForward DRFWhileNotHealth;
        //WhileAliveDecorator
        private TickForward DIFWhileAlive;
        private TickForward DTFWhileAlive;
        private ResetForward DRFWhileAlive;
        /// <summary>
        /// idxN is the child index of composite node N: 0 on first entry, raised on each child
        /// Success, and set back to 0 by ResetN. rstN is set when TickN runs and cleared by ResetN,
        /// so resets skip any node not entered since its last reset. The defaults, 0 and false, are
        /// the start state, and the constructor leaves them at those values.
        /// </summary>
        private int idx0; private bool rst0; private bool rst1; private int idx2; private bool rst2; private bool rst3; private int idx4; private bool rst4; private bool rst5; private int idx6; private bool rst6; private bool rst7; private int idx8; private bool rst8; private bool rst9; private bool rst10; private bool rst11; private bool rst12; private bool rst13; private bool rst14; private int idx15; private bool rst15; private bool rst16; private int idx17; private bool rst17; private bool rst18; private bool rst19; private bool rst20; private int idx21; private bool rst21; private bool rst22; private int idx23; private bool rst23; private bool rst24; private int idx25; private bool rst25; private bool rst26; private bool rst27; private bool rst28; private bool rst29; private bool rst30; private bool rst31; private bool rst32; private int idx33; private bool rst33; private bool rst34; private bool rst35; private bool rst36; private bool rst37; private int idx38; private bool rst38; private bool rst39; private bool rst40; private bool rst41; private bool rst42;
        /// <summary>
        /// The init flags declared below have no initializers and a bool starts false. These
        /// assignments are what make each leaf's first TickAgent call carry init true. A node added
        /// without its line here would skip its init forward on first use.
        /// </summary>
        internal BTBehaviourLibraryPetsT60(IAgent agent, bool reflectAgent)
        {
            activeComponent = -1;
            activeID = -1;
            activeStringParameter = string.Empty;
            activeContext = ContextType.Unknown;
            lastTickedAction = ActionType.Unknown;
            lastTickedDecorator = DecoratorType.Unknown;
            init1 = true;
            init3 = true;
            init5 = true;
            init7 = true;
            init9 = true;
            //Idle
            init10 = true;
            //Look at
            init11 = true;
            init12 = true;
            // Subtrees are built once with their parameterless constructors and live as long as
            // this tree, so their progress carries across ticks and is cleared only through
            // ResetN. ref13 and ref36 are two separate T62 instances, and ref19 and ref35 two
            // separate T55 instances, so each node keeps its own progress.
            ref13 = new BTBehaviourLibraryPetsT62();
            init14 = true;
            init16 = true;
            init18 = true;
            ref19 = new BTBehaviourLibraryPetsT55();
            init20 = true;
            init22 = true;
            init24 = true;
            init26 = true;
            ref27 = new BTBehaviourLibraryPetsT59();
            ref28 = new BTBehaviourLibraryPetsT54();
            init29 = true;
            ref30 = new BTBehaviourLibraryPetsT53();
            init31 = true;
            ref32 = new BTBehaviourLibraryPetsT57();
            init34 = true;
            ref35 = new BTBehaviourLibraryPetsT55();
            ref36 = new BTBehaviourLibraryPetsT62();
            init37 = true;
            init39 = true;
            ref40 = new BTBehaviourLibraryPetsT58();
            ref41 = new BTBehaviourLibraryPetsT61();
            ref42 = new BTBehaviourLibraryPetsT56();

            // Core initialization runs after the fields are set and before Init(agent).
            // ReflectForwards is attempted only when reflectAgent is true. With false, every slot
            // stays null and each step goes to the sender's agent until a slot is set by id.
            B.Core.Init();

            Init(agent);
            if (reflectAgent)
            {
                ReflectForwards(agent);
            }
        }
        /// <summary>
        /// These fields have no initializers. The constructor above supplies their starting values,
        /// including -1 for activeComponent and activeID.
        /// </summary>
        private int activeComponent;
        private int activeID;
        private string activeStringParameter;
        private ContextType activeContext;
        private ActionType lastTickedAction;
        private DecoratorType lastTickedDecorator;
        private bool init1;
        private bool init3;
        private bool init5;
        private bool init7;
        private bool init9;
        //Idle
        private bool init10;
        //Look at
        private bool init11;
        private bool init12;
        private BTBehaviourLibraryPetsT62 ref13;
        private bool init14;
        private bool init16;
        private bool init18;
        private BTBehaviourLibraryPetsT55 ref19;
        private bool init20;
        private bool init22;
        private bool init24;
        private bool init26;
        private BTBehaviourLibraryPetsT59 ref27;
        private BTBehaviourLibraryPetsT54 ref28;
        private bool init29;
        private BTBehaviourLibraryPetsT53 ref30;
        private bool init31;
        private BTBehaviourLibraryPetsT57 ref32;
        private bool init34;
        private BTBehaviourLibraryPetsT55 ref35;
        private BTBehaviourLibraryPetsT62 ref36;
        private bool init37;
        private bool init39;
        private BTBehaviourLibraryPetsT58 ref40;
        private BTBehaviourLibraryPetsT61 ref41;
        private BTBehaviourLibraryPetsT56 ref42;
        /// <summary>
        /// Shorthand for the main constructor with reflectAgent true, so forwards are always bound
        /// from the agent when this overload is used.
        /// </summary>
        internal BTBehaviourLibraryPetsT60(IAgent agent) : this(agent, true) { }

        public override Type LibraryActions { get { return typeof(ActionType); } }
        public override int ActiveContext { set { activeContext = (ContextType)value; } }
        public override float Frequency { get { return 10; } }
        public override string ActiveStringParameter { get { return activeStringParameter; } }
        public override float ActiveFloatParameter { get { return activeFloatParameter; } }
        public override IAgent ActiveAgent { get { return activeAgent; } }
        public override object ActiveData { get { return activeData; } }
        /// <summary>
        /// Both setters cast the incoming int to their enum and copy it into lastTicked, so
        /// lastTicked holds whichever of action or decorator was reported most recently. The nodes
        /// in this tree set these on the sender, not on this tree.
        /// </summary>
        public override int LastTickedAction { set { lastTickedAction = (ActionType)value; lastTicked = (int)lastTickedAction; } }
        public override int LastTickedDecorator { set { lastTickedDecorator = (DecoratorType)value; lastTicked = (int)lastTickedDecorator; } }
        public override string Name { get { return "SNOWMAN/SnowmanBehaviour"; } }
        public override string ToString()
        {
            return Name;
        }
        // the editor needs these: 
        public override int ActiveComponent { get { return activeComponent; } }
        public override Tree ActiveReferenceTree { get { return activeReferenceTree; } }
        public override byte[] AssetData { get { return null; } }
        public override bool Plugged
        { //bool value allows the editor to treat this kind of tree as a plugin or not.
            get
            {
                return true;
            }
            set
            {
            }
        }

        /// <summary>
        /// Every TickN calls this first with its own N. The eleven subtree nodes expose their
        /// subtree through ActiveReferenceTree, and any other id sets it to null. The value stays
        /// as last set until the next TickN call, so between ticks it shows the deepest node
        /// entered last.
        /// </summary>
        private void SetActiveComponent(int id)
        {
            activeComponent = id;
            switch (id)
            {
                
                case 13: activeReferenceTree = ref13; break;
                case 19: activeReferenceTree = ref19; break;
                 
                case 27: activeReferenceTree = ref27; break;
                case 28: activeReferenceTree = ref28; break;
                
                case 30: activeReferenceTree = ref30; break;

                case 32: activeReferenceTree = ref32; break;

                case 35: activeReferenceTree = ref35; break;
                case 36: activeReferenceTree = ref36; break;
                
                case 40: activeReferenceTree = ref40; break;
                case 41: activeReferenceTree = ref41; break;
                case 42: activeReferenceTree = ref42; break;
                default: activeReferenceTree = null; break;
            }
        }

        //Return the proper result to tell the tree how to evaluate you:
        public override B.BehaveResult Tick(IAgent agent, Tree sender, object data)
        { //You can use agent's coroutine, and that should fit with sub-trees too (could be more useful per tree)
            // tickActive goes up before Tick0 so a Reset from inside any node is deferred. The
            // agent and data are readable through ActiveAgent and ActiveData only during Tick0.
            // Afterward they are cleared, and a deferred Reset runs with the same agent, sender
            // and data before the result is returned.
            tickActive = true;
            activeAgent = agent;
            activeData = data;
            lastTickTime = B.Resources.Time;
            B.BehaveResult r = Tick0(sender);
            activeData = null;
            activeAgent = null;
            tickActive = false;
            if (resetRequest)
            {
                Reset(agent, sender, data);
            }
            return r;
        }

        //Resets internal state, returning control to step 1:

        public override void Reset(IAgent agent, Tree sender, object data)
        {
            if (tickActive)
            { //if this tree is ticking then reset immediately afterwards:
                resetRequest = true;
                return;
            }
            // Clearing resetRequest first makes a deferred request run exactly once. The agent and
            // data are held only for Reset0, after which the last ticked action, decorator and
            // context return to Unknown. idx and init values are restored by the ResetN cascade,
            // not here.
            resetRequest = false;
            activeAgent = agent;
            activeData = data;
            Reset0(sender);
            activeData = null;
            activeAgent = null;
            lastTickedAction = ActionType.Unknown;
            lastTickedDecorator = DecoratorType.Unknown;
            activeContext = ContextType.Unknown;
        }

        //This only applies if this tree is being used as a subtree.  
        //Tell the sub-tree to tick one of your own for-forwards, A-action or C-condition.
        //The sender is the tree from which this tick was called.
        //id is the ID of the custom element.

        
        public override B.BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter)
        {
            // Dispatch rule for every listed id: with init true and a bound init forward that
            // returns Failure, the result is Failure. Otherwise a bound tick forward gives the
            // result, and with none the sender's agent is ticked. Example: id 40 with init true,
            // an init forward returning Success and no tick forward returns
            // sender.ActiveAgent.Tick(sender). While the call runs, activeID, init and both
            // parameters are stored on this tree.
            B.BehaveResult r = B.BehaveResult.Success;
            activeID = id;
            this.init = init;
            activeStringParameter = stringParameter;
            activeFloatParameter = floatParameter;
            switch (id)
            {
                
                // Action ids come first. Each uses the same id as the setters and ReflectForwards,
                // so id 22 here is the slot that ReflectForwards pairs with StopAction.
                case 22: if (init && AIFStop != null && AIFStop(sender) == B.BehaveResult.Failure) { r = B.BehaveResult.Failure; } else if (ATFStop != null) { r = ATFStop(sender); } else { r = sender.ActiveAgent.Tick(sender); } break;
                case 20: if (init && AIFStartAnimation != null && AIFStartAnimation(sender) == B.BehaveResult.Failure) { r = B.BehaveResult.Failure; } else if (ATFStartAnimation != null) { r = ATFStartAnimation(sender); } else { r = sender.ActiveAgent.Tick(sender); } break;
                case 25: if (init && AIFWait != null && AIFWait(sender) == B.BehaveResult.Failure) { r = B.BehaveResult.Failure; } else if (ATFWait != null) { r = ATFWait(sender); } else { r = sender.ActiveAgent.Tick(sender); } break;
                case 26: if (init && AIFWalkRandomDir != null && AIFWalkRandomDir(sender) == B.BehaveResult.Failure) { r = B.BehaveResult.Failure; } else if (ATFWalkRandomDir != null) { r = ATFWalkRandomDir(sender); } else { r = sender.ActiveAgent.Tick(sender); } break;
                case 19: if (init && AIFSeekTarget != null && AIFSeekTarget(sender) == B.BehaveResult.Failure) { r = B.BehaveResult.Failure; } else if (ATFSeekTarget != null) { r = ATFSeekTarget(sender); } else { r = sender.ActiveAgent.Tick(sender); } break;
                case 15: if (init && AIFLookAtTarget != null && AIFLookAtTarget(sender) == B.BehaveResult.Failure) { r = B.BehaveResult.Failure; } else if (ATFLookAtTarget != null) { r = ATFLookAtTarget(sender); } else { r = sender.ActiveAgent.Tick(sender); } break;
                
                case 3: if (init && AIFAttackSnowballs != null && AIFAttackSnowballs(sender) == B.BehaveResult.Failure) { r = B.BehaveResult.Failure; } else if (ATFAttackSnowballs != null) { r = ATFAttackSnowballs(sender); } else { r = sender.ActiveAgent.Tick(sender); } break;
                case 1: if (init && AIFAttack != null && AIFAttack(sender) == B.BehaveResult.Failure) { r = B.BehaveResult.Failure; } else if (ATFAttack != null) { r = ATFAttack(sender); } else { r = sender.ActiveAgent.Tick(sender); } break;
                case 9: if (init && AIFEvadeTarget != null && AIFEvadeTarget(sender) == B.BehaveResult.Failure) { r = B.BehaveResult.Failure; } else if (ATFEvadeTarget != null) { r = ATFEvadeTarget(sender); } else { r = sender.ActiveAgent.Tick(sender); } break;
                case 18: if (init && AIFSeekPlayer != null && AIFSeekPlayer(sender) == B.BehaveResult.Failure) { r = B.BehaveResult.Failure; } else if (ATFSeekPlayer != null) { r = ATFSeekPlayer(sender); } else { r = sender.ActiveAgent.Tick(sender); } break;
                case 5: if (init && AIFDieEffect != null && AIFDieEffect(sender) == B.BehaveResult.Failure) { r = B.BehaveResult.Failure; } else if (ATFDieEffect != null) { r = ATFDieEffect(sender); } else { r = sender.ActiveAgent.Tick(sender); } break;
                case 24: if (init && AIFTeleportToPlayer != null && AIFTeleportToPlayer(sender) == B.BehaveResult.Failure) { r = B.BehaveResult.Failure; } else if (ATFTeleportToPlayer != null) { r = ATFTeleportToPlayer(sender); } else { r = sender.ActiveAgent.Tick(sender); } break;
                case 16: if (init && AIFNotifyDeath != null && AIFNotifyDeath(sender) == B.BehaveResult.Failure) { r = B.BehaveResult.Failure; } else if (ATFNotifyDeath != null) { r = ATFNotifyDeath(sender); } else { r = sender.ActiveAgent.Tick(sender); } break;
                case 17: if (init && AIFPetLoseExperience != null && AIFPetLoseExperience(sender) == B.BehaveResult.Failure) { r = B.BehaveResult.Failure; } else if (ATFPetLoseExperience != null) { r = ATFPetLoseExperience(sender); } else { r = sender.ActiveAgent.Tick(sender); } break;
                case 4: if (init && AIFDestroy != null && AIFDestroy(sender) == B.BehaveResult.Failure) { r = B.BehaveResult.Failure; } else if (ATFDestroy != null) { r = ATFDestroy(sender); } else { r = sender.ActiveAgent.Tick(sender); } break;
                case 10: if (init && AIFFacePlayer != null && AIFFacePlayer(sender) == B.BehaveResult.Failure) { r = B.BehaveResult.Failure; } else if (ATFFacePlayer != null) { r = ATFFacePlayer(sender); } else { r = sender.ActiveAgent.Tick(sender); } break;

                

                // Decorator ids use the same dispatch, so a check's Success, Failure or Running
                // comes from its forward or from the agent's Tick. The decorator nodes then branch
                // on that value.
                case 28: if (init && DIFDuration != null && DIFDuration(sender) == B.BehaveResult.Failure) { r = B.BehaveResult.Failure; } else if (DTFDuration != null) { r = DTFDuration(sender); } else { r = sender.ActiveAgent.Tick(sender); } break;
                case 40: if (init && DIFWhilePlayerInRange != null && DIFWhilePlayerInRange(sender) == B.BehaveResult.Failure) { r = B.BehaveResult.Failure; } else if (DTFWhilePlayerInRange != null) { r = DTFWhilePlayerInRange(sender); } else { r = sender.ActiveAgent.Tick(sender); } break;
                case 45: if (init && DIFWhileTargetNotInRange != null && DIFWhileTargetNotInRange(sender) == B.BehaveResult.Failure) { r = B.BehaveResult.Failure; } else if (DTFWhileTargetNotInRange != null) { r = DTFWhileTargetNotInRange(sender); } else { r = sender.ActiveAgent.Tick(sender); } break;
                case 41: if (init && DIFWhilePlayerNotInRange != null && DIFWhilePlayerNotInRange(sender) == B.BehaveResult.Failure) { r = B.BehaveResult.Failure; } else if (DTFWhilePlayerNotInRange != null) { r = DTFWhilePlayerNotInRange(sender); } else { r = sender.ActiveAgent.Tick(sender); } break;
                case 42: if (init && DIFWhileTargetInRange != null && DIFWhileTargetInRange(sender) == B.BehaveResult.Failure) { r = B.BehaveResult.Failure; } else if (DTFWhileTargetInRange != null) { r = DTFWhileTargetInRange(sender); } else { r = sender.ActiveAgent.Tick(sender); } break;
                case 38: if (init && DIFWhileNotCreative != null && DIFWhileNotCreative(sender) == B.BehaveResult.Failure) { r = B.BehaveResult.Failure; } else if (DTFWhileNotCreative != null) { r = DTFWhileNotCreative(sender); } else { r = sender.ActiveAgent.Tick(sender); } break;
                case 43: if (init && DIFWhileTargetIsLoot != null && DIFWhileTargetIsLoot(sender) == B.BehaveResult.Failure) { r = B.BehaveResult.Failure; } else if (DTFWhileTargetIsLoot != null) { r = DTFWhileTargetIsLoot(sender); } else { r = sender.ActiveAgent.Tick(sender); } break;
                case 44: if (init && DIFWhileTargetIsMob != null && DIFWhileTargetIsMob(sender) == B.BehaveResult.Failure) { r = B.BehaveResult.Failure; } else if (DTFWhileTargetIsMob != null) { r = DTFWhileTargetIsMob(sender); } else { r = sender.ActiveAgent.Tick(sender); } break;
                case 37: if (init && DIFWhileHealth != null && DIFWhileHealth(sender) == B.BehaveResult.Failure) { r = B.BehaveResult.Failure; } else if (DTFWhileHealth != null) { r = DTFWhileHealth(sender); } else { r = sender.ActiveAgent.Tick(sender); } break;
                case 39: if (init && DIFWhileNotHealth != null && DIFWhileNotHealth(sender) == B.BehaveResult.Failure) { r = B.BehaveResult.Failure; } else if (DTFWhileNotHealth != null) { r = DTFWhileNotHealth(sender); } else { r = sender.ActiveAgent.Tick(sender); } break;
                case 35: if (init && DIFWhileAlive != null && DIFWhileAlive(sender) == B.BehaveResult.Failure) { r = B.BehaveResult.Failure; } else if (DTFWhileAlive != null) { r = DTFWhileAlive(sender); } else { r = sender.ActiveAgent.Tick(sender); } break;
                // An id with no case is logged and fails. If it came from a decorator node, that
                // node treats the Failure as its condition ending and reports Success. If it came
                // from an action node, the Failure is returned as that node's result.
                default: B.Resources.LogError("Tree evaluation error: Invalid ID: " + id); r = B.BehaveResult.Failure; break;
            }
            // The id goes back to -1, the string to empty and the float to 0, so the parameters
            // are readable only during the call.
            activeID = -1;
            activeStringParameter = string.Empty;
            activeFloatParameter = 0.0f;
            return r;
        }

        //This only applies if this tree is being used as a subtree.  
        //Tell the sub-tree to reset one of your own for-resets, A-actions or C-conditions.
        //The sender is the tree from which this reset was called.
        //id is the ID of the custom element.
        public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter)
        { //You can use agent's coroutine, and that should fit with sub-trees too (could be more useful per tree)
            // A bound reset forward replaces the agent's reset for that id, and the method returns
            // straight after it. Ids with no bound forward, and ids with no case, fall through to
            // the agent reset below.
            activeID = id;
            activeStringParameter = stringParameter;
            activeFloatParameter = floatParameter;
            switch (id)
            {
                
                case 22: if (ARFStop != null) { ARFStop(sender); activeID = -1; return; } break;
                case 20: if (ARFStartAnimation != null) { ARFStartAnimation(sender); activeID = -1; return; } break;
                case 25: if (ARFWait != null) { ARFWait(sender); activeID = -1; return; } break;
                case 26: if (ARFWalkRandomDir != null) { ARFWalkRandomDir(sender); activeID = -1; return; } break;
                case 19: if (ARFSeekTarget != null) { ARFSeekTarget(sender); activeID = -1; return; } break;
                case 15: if (ARFLookAtTarget != null) { ARFLookAtTarget(sender); activeID = -1; return; } break;

                case 3: if (ARFAttackSnowballs != null) { ARFAttackSnowballs(sender); activeID = -1; return; } break;
                case 1: if (ARFAttack != null) { ARFAttack(sender); activeID = -1; return; } break;
                case 9: if (ARFEvadeTarget != null) { ARFEvadeTarget(sender); activeID = -1; return; } break;
                case 18: if (ARFSeekPlayer != null) { ARFSeekPlayer(sender); activeID = -1; return; } break;
                case 5: if (ARFDieEffect != null) { ARFDieEffect(sender); activeID = -1; return; } break;
                case 24: if (ARFTeleportToPlayer != null) { ARFTeleportToPlayer(sender); activeID = -1; return; } break;
                case 16: if (ARFNotifyDeath != null) { ARFNotifyDeath(sender); activeID = -1; return; } break;
                case 17: if (ARFPetLoseExperience != null) { ARFPetLoseExperience(sender); activeID = -1; return; } break;
                case 4: if (ARFDestroy != null) { ARFDestroy(sender); activeID = -1; return; } break;
                case 10: if (ARFFacePlayer != null) { ARFFacePlayer(sender); activeID = -1; return; } break;

                case 28: if (DRFDuration != null) { DRFDuration(sender); activeID = -1; return; } break;
                case 40: if (DRFWhilePlayerInRange != null) { DRFWhilePlayerInRange(sender); activeID = -1; return; } break;
                case 45: if (DRFWhileTargetNotInRange != null) { DRFWhileTargetNotInRange(sender); activeID = -1; return; } break;
                case 41: if (DRFWhilePlayerNotInRange != null) { DRFWhilePlayerNotInRange(sender); activeID = -1; return; } break;
                case 42: if (DRFWhileTargetInRange != null) { DRFWhileTargetInRange(sender); activeID = -1; return; } break;
                case 38: if (DRFWhileNotCreative != null) { DRFWhileNotCreative(sender); activeID = -1; return; } break;
                case 43: if (DRFWhileTargetIsLoot != null) { DRFWhileTargetIsLoot(sender); activeID = -1; return; } break;
                case 44: if (DRFWhileTargetIsMob != null) { DRFWhileTargetIsMob(sender); activeID = -1; return; } break;
                case 37: if (DRFWhileHealth != null) { DRFWhileHealth(sender); activeID = -1; return; } break;
                case 39: if (DRFWhileNotHealth != null) { DRFWhileNotHealth(sender); activeID = -1; return; } break;
                case 35: if (DRFWhileAlive != null) { DRFWhileAlive(sender); activeID = -1; return; } break;
                default: break;
            }
            // Reached only when no reset forward handled the id. The sender's agent is reset with
            // the sender, then the stored id and parameters are cleared.
            sender.ActiveAgent.Reset(sender);
            activeID = -1;
            activeStringParameter = string.Empty;
            activeFloatParameter = 0.0f;
        }
        //Public Setters of subroutines allow the tree to be configured in code:
        public override bool SetInitForward(int id, TickForward init)
        {
            // Returns false for an id without a slot, so the caller learns nothing was stored.
            // Passing null empties a slot and restores the fallback to the sender's agent. The
            // tick and reset setters below accept the same ids.
            switch (id)
            {
                
                case 22: AIFStop = init; break;
                case 20: AIFStartAnimation = init; break;
                case 25: AIFWait = init; break;
                case 26: AIFWalkRandomDir = init; break;
                case 19: AIFSeekTarget = init; break;
                case 15: AIFLookAtTarget = init; break;
                
                case 3: AIFAttackSnowballs = init; break;
                case 1: AIFAttack = init; break;
                case 9: AIFEvadeTarget = init; break;
                case 18: AIFSeekPlayer = init; break;
                case 5: AIFDieEffect = init; break;
                case 24: AIFTeleportToPlayer = init; break;
                case 16: AIFNotifyDeath = init; break;
                case 17: AIFPetLoseExperience = init; break;
                case 4: AIFDestroy = init; break;
                case 10: AIFFacePlayer = init; break;

                

                case 28: DIFDuration = init; break;
                
                case 40: DIFWhilePlayerInRange = init; break;
                
                case 45: DIFWhileTargetNotInRange = init; break;
                
                case 41: DIFWhilePlayerNotInRange = init; break;
                
                case 42: DIFWhileTargetInRange = init; break;
                
                case 38: DIFWhileNotCreative = init; break;
                
                case 43: DIFWhileTargetIsLoot = init; break;
                
                case 44: DIFWhileTargetIsMob = init; break;
                
                case 37: DIFWhileHealth = init; break;
                
                case 39: DIFWhileNotHealth = init; break;
                
                case 35: DIFWhileAlive = init; break;
                

                default: return false;
            }
            return true;
        }
        public override bool SetTickForward(int id, TickForward tick)
        {
            // Stores the forward used on every TickAgent call the init forward did not fail.
            // Unknown ids return false, as in SetInitForward.
            switch (id)
            {
                
                case 22: ATFStop = tick; break;
                case 20: ATFStartAnimation = tick; break;
                case 25: ATFWait = tick; break;
                case 26: ATFWalkRandomDir = tick; break;
                case 19: ATFSeekTarget = tick; break;
                case 15: ATFLookAtTarget = tick; break;
                
                case 3: ATFAttackSnowballs = tick; break;
                case 1: ATFAttack = tick; break;
                case 9: ATFEvadeTarget = tick; break;
                case 18: ATFSeekPlayer = tick; break;
                case 5: ATFDieEffect = tick; break;
                case 24: ATFTeleportToPlayer = tick; break;
                case 16: ATFNotifyDeath = tick; break;
                case 17: ATFPetLoseExperience = tick; break;
                case 4: ATFDestroy = tick; break;
                case 10: ATFFacePlayer = tick; break;

                

                case 28: DTFDuration = tick; break;
                
                case 40: DTFWhilePlayerInRange = tick; break;
                
                case 45: DTFWhileTargetNotInRange = tick; break;
                
                case 41: DTFWhilePlayerNotInRange = tick; break;
                
                case 42: DTFWhileTargetInRange = tick; break;
                
                case 38: DTFWhileNotCreative = tick; break;
                
                case 43: DTFWhileTargetIsLoot = tick; break;
                
                case 44: DTFWhileTargetIsMob = tick; break;
                
                case 37: DTFWhileHealth = tick; break;
                
                case 39: DTFWhileNotHealth = tick; break;
                
                case 35: DTFWhileAlive = tick; break;
                

                default: return false;
            }
            return true;
        }
        public override bool SetResetForward(int id, ResetForward reset)
        {
            // Stores the forward that ResetAgent calls instead of the agent's Reset. Unknown ids
            // return false and nothing changes.
            switch (id)
            {
                
                case 22: ARFStop = reset; break;
                case 20: ARFStartAnimation = reset; break;
                case 25: ARFWait = reset; break;
                case 26: ARFWalkRandomDir = reset; break;
                case 19: ARFSeekTarget = reset; break;
                case 15: ARFLookAtTarget = reset; break;
                
                case 3: ARFAttackSnowballs = reset; break;
                case 1: ARFAttack = reset; break;
                case 9: ARFEvadeTarget = reset; break;
                case 18: ARFSeekPlayer = reset; break;
                case 5: ARFDieEffect = reset; break;
                case 24: ARFTeleportToPlayer = reset; break;
                case 16: ARFNotifyDeath = reset; break;
                case 17: ARFPetLoseExperience = reset; break;
                case 4: ARFDestroy = reset; break;
                case 10: ARFFacePlayer = reset; break;

                

                case 28: DRFDuration = reset; break;
                
                case 40: DRFWhilePlayerInRange = reset; break;
                
                case 45: DRFWhileTargetNotInRange = reset; break;
                
                case 41: DRFWhilePlayerNotInRange = reset; break;
                
                case 42: DRFWhileTargetInRange = reset; break;
                
                case 38: DRFWhileNotCreative = reset; break;
                
                case 43: DRFWhileTargetIsLoot = reset; break;
                
                case 44: DRFWhileTargetIsMob = reset; break;
                
                case 37: DRFWhileHealth = reset; break;
                
                case 39: DRFWhileNotHealth = reset; break;
                
                case 35: DRFWhileAlive = reset; break;
                

                default: return false;
            }
            return true;
        }
        //reflect on a new/target agent, similar to public setters but by name instead of by id:
        public override void ReflectForwards(object target)
        {
            // Passes each id with a name to the base ReflectForwards, which does the binding. With
            // a null target no call is made and existing slots keep their values. An id added to
            // TickAgent needs a line here to be bound by name.
            if (target != null)
            { //example: tree.ReflectForwards(myAgentReference); will use myAgent's functions to replace
                base.ReflectForwards(target, 22 /* Stop Animation*/, "StopAction");
                base.ReflectForwards(target, 20 /* Idle*/, "StartAnimationAction");
                base.ReflectForwards(target, 25 /* Wait*/, "WaitAction");
                base.ReflectForwards(target, 26 /* Walk Random Dir*/, "WalkRandomDirAction");
                base.ReflectForwards(target, 19 /* Seek Target*/, "SeekTargetAction");
                base.ReflectForwards(target, 15 /* LookAt Target*/, "LookAtTargetAction");
                
                base.ReflectForwards(target, 3 /* Attack Snowballs*/, "AttackSnowballsAction");
                base.ReflectForwards(target, 1 /* Attack*/, "AttackAction");
                base.ReflectForwards(target, 9 /* Evade Target*/, "EvadeTargetAction");
                base.ReflectForwards(target, 18 /* Seek Player*/, "SeekPlayerAction");
                base.ReflectForwards(target, 5 /* Die Effect*/, "DieEffectAction");
                base.ReflectForwards(target, 24 /* Teleport to player*/, "TeleportToPlayerAction");
                base.ReflectForwards(target, 16 /* Notify Death to player*/, "NotifyDeathAction");
                base.ReflectForwards(target, 17 /* Pet Lose Xp*/, "PetLoseExperienceAction");
                base.ReflectForwards(target, 4 /* Destroy Snowman*/, "DestroyAction");
                base.ReflectForwards(target, 10 /* Face Player*/, "FacePlayerAction");

                
                base.ReflectForwards(target, 28 /*Duration */, "DurationDecorator");
                
                base.ReflectForwards(target, 40 /*While Player In Range*/, "WhilePlayerInRangeDecorator");
                
                base.ReflectForwards(target, 45 /*While Target Not In Range*/, "WhileTargetNotInRangeDecorator");
                
                base.ReflectForwards(target, 41 /*While Player Not In Range*/, "WhilePlayerNotInRangeDecorator");
                
                base.ReflectForwards(target, 42 /*While Target In Range*/, "WhileTargetInRangeDecorator");
                
                base.ReflectForwards(target, 38 /*While Not Creative*/, "WhileNotCreativeDecorator");
                
                base.ReflectForwards(target, 43 /*While Target Is Loot*/, "WhileTargetIsLootDecorator");
                
                base.ReflectForwards(target, 44 /*While Target Is Mob*/, "WhileTargetIsMobDecorator");
                
                base.ReflectForwards(target, 37 /*While Health*/, "WhileHealthDecorator");
                
                base.ReflectForwards(target, 39 /*While Not Health*/, "WhileNotHealthDecorator");
                
                base.ReflectForwards(target, 35 /*While Alive*/, "WhileAliveDecorator");
            }
        }
        //-----------------------------------------------------------------------------------------
        // Node 1 :Priority SELECTOR [Root]
        //-----------------------------------------------------------------------------------------
        private B.BehaveResult Tick0(Tree sender)
        { rst0 = true;
            // idx0 picks the child: 0 ticks the While Alive branch (Tick1), 1 ticks subtree ref42
            // (Tick42). A Success moves idx0 on; after the second Success idx0 reaches 2, and the
            // root resets and succeeds. Any Failure resets both children and fails the root.
            // Example: when check 35 fails, Tick1 returns Success, idx0 becomes 1 and the root
            // returns Running; the next Tick call starts ref42.
            SetActiveComponent(0);
            B.BehaveResult result;
            switch (idx0)
            {
                case 0: result = Tick1(sender); break;
                case 1: result = Tick42(sender); break;
                default: Reset0(sender); return B.BehaveResult.Success;//This should not happen.
            }
            switch (result)
            {
                // Unlike Tick8, no recursive call follows a Success here. The next child waits for
                // the next Tick call, so the root pauses for one tick between its children.
                case B.BehaveResult.Success: idx0++; if (idx0 >= 2) { Reset0(sender); return B.BehaveResult.Success; } return B.BehaveResult.Running;
                //Return Failure if a branch that fails the selector is returned
                case B.BehaveResult.Failure: Reset0(sender); return B.BehaveResult.Failure;
            }
            return B.BehaveResult.Running; //Shouldn't be here.  But if we reach this point we need to let the tree know we are still running.
        }
        private void Reset0(Tree sender)
        {
            if (!rst0) { return; }
            // Resets cascade downward: each ResetN resets its own children. The rst flags stop the
            // cascade at nodes not entered since their last reset, so untouched actions and
            // subtrees get no reset call.
            idx0 = 0; Reset1(sender);Reset42(sender); rst0 = false;
        }
        //-----------------------------------------------------------------------------------------
        // Node 2 : Decorator [While Alive]
        //-----------------------------------------------------------------------------------------
        private B.BehaveResult Tick1(Tree sender)
        {
            // Decorator node for id 35, float 0. The check result picks the branch. Success ticks
            // Tick2 and passes a finished result up after resetting. Failure ends the branch as
            // Success. Running keeps Tick2 going and restarts it each time it finishes.
            // LastTickedDecorator is reported on the sender before the child runs.
            rst1 = true;
            SetActiveComponent(1);
            B.BehaveResult result = sender.TickAgent(35, init1, sender, string.Empty, 0.0f);
            sender.LastTickedDecorator = 35;
            switch (result) 
            {
                case B.BehaveResult.Success:
                    switch (Tick2(sender))
                    {
                        case B.BehaveResult.Success: Reset1(sender); return B.BehaveResult.Success;
                        case B.BehaveResult.Failure: Reset1(sender); return B.BehaveResult.Failure;
                        // Only a Running outcome clears init1, so the next tick calls check 35
                        // with init false. Every finished path goes through Reset1, which sets it
                        // true again.
                        default: init1 = false; return (B.BehaveResult.Running);
                    }
                // A failed check ends the branch without failing it. Reset1 clears the check and
                // the child, and the Success lets the root move on to ref42 at the next tick.
                case B.BehaveResult.Failure: Reset1(sender); return B.BehaveResult.Success;
                // Check Running: Tick2 is ticked. If it finished, by Success or Failure, only
                // Tick2 is reset, so it starts again from its first child next tick while this
                // node stays Running. A child Failure is not passed up on this path.
                default: switch (Tick2(sender))
                    {
                        case B.BehaveResult.Success: Reset2(sender); break;
                        case B.BehaveResult.Failure: Reset2(sender); break;
                    }
                    init1 = false; return (B.BehaveResult.Running);
            }
        }
        private void Reset1(Tree sender)
        {
            if (!rst1) { return; }
            // Order: the init flag is restored, then the check gets ResetAgent with the same id
            // and parameters as its ticks, then the child nodes are reset.
            init1 = true; sender.ResetAgent(35, sender, string.Empty, 0.0f); Reset2(sender); rst1 = false;
        }
        //-----------------------------------------------------------------------------------------
        // Node 3 :Sequence SELECTOR [Can be attacked by player]
        //-----------------------------------------------------------------------------------------
        private B.BehaveResult Tick2(Tree sender)
        { rst2 = true;
            // Two-child sequence over Tick3 and Tick37, with a one-tick wait between them.
            // Example: while check 35 keeps Running, a failed check 40 makes Tick3 succeed, idx2
            // becomes 1 and Tick2 returns Running. Next tick Tick37 runs, and when its check 41
            // fails idx2 reaches 2, Tick2 resets and succeeds, and Tick1 restarts it from Tick3 on
            // the tick after.
            SetActiveComponent(2);
            B.BehaveResult result;
            switch (idx2)
            {
                case 0: result = Tick3(sender); break;
                case 1: result = Tick37(sender); break;
                default: Reset2(sender); return B.BehaveResult.Success;//This should not happen.
            }
            switch (result)
            {
                //Increase Index if sequence succeeds
                case B.BehaveResult.Success: idx2++; if (idx2 >= 2) { Reset2(sender); return B.BehaveResult.Success; }  return B.BehaveResult.Running;
                //Return Failure if sequence fails
                case B.BehaveResult.Failure: Reset2(sender); return B.BehaveResult.Failure;
                //I can't be interrupted.  Selector don't want to know this until I finish or fail.                
            }
            return B.BehaveResult.Running; //Shouldn't be here.  But if we reach this point we need to let the tree know we are still running.
        }
        private void Reset2(Tree sender)
        {
            if (!rst2) { return; }
            idx2 = 0; Reset3(sender);Reset37(sender); rst2 = false;
        }
        //-----------------------------------------------------------------------------------------
        // Node 4 : Decorator [While Player In Range]
        //-----------------------------------------------------------------------------------------
        private B.BehaveResult Tick3(Tree sender)
        {
            // Decorator id 40 with float 20 over the Tick4 sequence. Id 40 is also checked at
            // Tick7 with 6 and at Tick39 with 30. The float, readable through the sender's
            // ActiveFloatParameter during the call, is the only difference between them. Branching
            // is the same three-way pattern as in Tick1.
            rst3 = true;
            SetActiveComponent(3);
            B.BehaveResult result = sender.TickAgent(40, init3, sender, string.Empty, 20.0f);
            sender.LastTickedDecorator = 40;
            switch (result) 
            {
                case B.BehaveResult.Success:
                    switch (Tick4(sender))
                    {
                        case B.BehaveResult.Success: Reset3(sender); return B.BehaveResult.Success;
                        case B.BehaveResult.Failure: Reset3(sender); return B.BehaveResult.Failure;
                        default: init3 = false; return (B.BehaveResult.Running);
                    }
                case B.BehaveResult.Failure: Reset3(sender); return B.BehaveResult.Success;
                default: switch (Tick4(sender))
                    {
                        case B.BehaveResult.Success: Reset4(sender); break;
                        case B.BehaveResult.Failure: Reset4(sender); break;
                    }
                    init3 = false; return (B.BehaveResult.Running);
            }
        }
        private void Reset3(Tree sender)
        {
            if (!rst3) { return; }
            // The reset repeats id 40 and float 20, so a reset forward sees the same parameters as
            // the check did.
            init3 = true; sender.ResetAgent(40, sender, string.Empty, 20.0f); Reset4(sender); rst3 = false;
        }
        //-----------------------------------------------------------------------------------------
        // Node 5 :Sequence SELECTOR [Look At The Player And Do Actions]
        //-----------------------------------------------------------------------------------------
        private B.BehaveResult Tick4(Tree sender)
        { rst4 = true;
            // Sequence of Tick5 then Tick14. When check 45 at Tick5 fails, Tick5 reports Success
            // and this node moves to Tick14 at the next tick. A Failure from either child resets
            // both and is returned to Tick3, which acts on it according to its own check state.
            SetActiveComponent(4);
            B.BehaveResult result;
            switch (idx4)
            {
                case 0: result = Tick5(sender); break;
                case 1: result = Tick14(sender); break;
                default: Reset4(sender); return B.BehaveResult.Success;//This should not happen.
            }
            switch (result)
            {
                //Increase Index if sequence succeeds
                case B.BehaveResult.Success: idx4++; if (idx4 >= 2) { Reset4(sender); return B.BehaveResult.Success; }  return B.BehaveResult.Running;
                //Return Failure if sequence fails
                case B.BehaveResult.Failure: Reset4(sender); return B.BehaveResult.Failure;
                //I can't be interrupted.  Selector don't want to know this until I finish or fail.                
            }
            return B.BehaveResult.Running; //Shouldn't be here.  But if we reach this point we need to let the tree know we are still running.
        }
        private void Reset4(Tree sender)
        {
            if (!rst4) { return; }
            idx4 = 0; Reset5(sender);Reset14(sender); rst4 = false;
        }
        //-----------------------------------------------------------------------------------------
        // Node 6 : Decorator [While Target Not In Range]
        //-----------------------------------------------------------------------------------------
        private B.BehaveResult Tick5(Tree sender)
        {
            // Decorator id 45 with float 20 over the Tick6 sequence. Id 45 is checked again at
            // Tick24 with 6. While this check keeps Running, Tick6 is restarted each time it
            // finishes.
            rst5 = true;
            SetActiveComponent(5);
            B.BehaveResult result = sender.TickAgent(45, init5, sender, string.Empty, 20.0f);
            sender.LastTickedDecorator = 45;
            switch (result) 
            {
                case B.BehaveResult.Success:
                    switch (Tick6(sender))
                    {
                        case B.BehaveResult.Success: Reset5(sender); return B.BehaveResult.Success;
                        case B.BehaveResult.Failure: Reset5(sender); return B.BehaveResult.Failure;
                        default: init5 = false; return (B.BehaveResult.Running);
                    }
                case B.BehaveResult.Failure: Reset5(sender); return B.BehaveResult.Success;
                default: switch (Tick6(sender))
                    {
                        case B.BehaveResult.Success: Reset6(sender); break;
                        case B.BehaveResult.Failure: Reset6(sender); break;
                    }
                    init5 = false; return (B.BehaveResult.Running);
            }
        }
        private void Reset5(Tree sender)
        {
            if (!rst5) { return; }
            init5 = true; sender.ResetAgent(45, sender, string.Empty, 20.0f); Reset6(sender); rst5 = false;
        }
        //-----------------------------------------------------------------------------------------
        // Node 7 :Sequence SELECTOR [Seek the target]
        //-----------------------------------------------------------------------------------------
        private B.BehaveResult Tick6(Tree sender)
        { rst6 = true;
            // Sequence of Tick7 then Tick12, both decorators with float 6: id 40 first, then id
            // 41. Tick7 succeeds when check 40 fails, and Tick12 takes over from the next tick.
            SetActiveComponent(6);
            B.BehaveResult result;
            switch (idx6)
            {
                case 0: result = Tick7(sender); break;
                case 1: result = Tick12(sender); break;
                default: Reset6(sender); return B.BehaveResult.Success;//This should not happen.
            }
            switch (result)
            {
                //Increase Index if sequence succeeds
                case B.BehaveResult.Success: idx6++; if (idx6 >= 2) { Reset6(sender); return B.BehaveResult.Success; }  return B.BehaveResult.Running;
                //Return Failure if sequence fails
                case B.BehaveResult.Failure: Reset6(sender); return B.BehaveResult.Failure;
                //I can't be interrupted.  Selector don't want to know this until I finish or fail.                
            }
            return B.BehaveResult.Running; //Shouldn't be here.  But if we reach this point we need to let the tree know we are still running.
        }
        private void Reset6(Tree sender)
        {
            if (!rst6) { return; }
            idx6 = 0; Reset7(sender);Reset12(sender); rst6 = false;
        }
        //-----------------------------------------------------------------------------------------
        // Node 8 : Decorator [While Player In Range]
        //-----------------------------------------------------------------------------------------
        private B.BehaveResult Tick7(Tree sender)
        {
            // Decorator id 40 with float 6 over the three-action sequence Tick8. While its check
            // is Running, Tick8 is reset each time it completes and restarts at Stop.
            rst7 = true;
            SetActiveComponent(7);
            B.BehaveResult result = sender.TickAgent(40, init7, sender, string.Empty, 6.0f);
            sender.LastTickedDecorator = 40;
            switch (result) 
            {
                case B.BehaveResult.Success:
                    switch (Tick8(sender))
                    {
                        case B.BehaveResult.Success: Reset7(sender); return B.BehaveResult.Success;
                        case B.BehaveResult.Failure: Reset7(sender); return B.BehaveResult.Failure;
                        default: init7 = false; return (B.BehaveResult.Running);
                    }
                case B.BehaveResult.Failure: Reset7(sender); return B.BehaveResult.Success;
                default: switch (Tick8(sender))
                    {
                        case B.BehaveResult.Success: Reset8(sender); break;
                        case B.BehaveResult.Failure: Reset8(sender); break;
                    }
                    init7 = false; return (B.BehaveResult.Running);
            }
        }
        private void Reset7(Tree sender)
        {
            if (!rst7) { return; }
            init7 = true; sender.ResetAgent(40, sender, string.Empty, 6.0f); Reset8(sender); rst7 = false;
        }
        //-----------------------------------------------------------------------------------------
        // Node 9 :Sequence SELECTOR [Step back to player]
        //-----------------------------------------------------------------------------------------
        private B.BehaveResult Tick8(Tree sender)
        { rst8 = true;
            // Three-step sequence that continues at once. Example: idx8 is 0 and Stop (22) returns
            // Success, so Reset9 runs, idx8 becomes 1 and Tick8 calls itself, and Idle (20) runs
            // in the same tick. If Idle returns Running, Tick8 returns Running with idx8 at 1, and
            // the next tick resumes at Idle with init10 false. When action 10 succeeds, idx8
            // reaches 3 and the node resets and succeeds.
            SetActiveComponent(8);
            B.BehaveResult result;
            switch (idx8)
            {
                case 0: result = Tick9(sender); break;
                case 1: result = Tick10(sender); break;
                case 2: result = Tick11(sender); break;
                default: Reset8(sender); return B.BehaveResult.Success;//This should not happen.
            }
            switch (result)
            {
                //Increase Index if sequence succeeds
                case B.BehaveResult.Success: idx8++; if (idx8 >= 3) { Reset8(sender); return B.BehaveResult.Success; }  if (idx8 == 1) { return Tick8(sender); }  if (idx8 == 2) { return Tick8(sender); } return B.BehaveResult.Running;
                //Return Failure if sequence fails
                case B.BehaveResult.Failure: Reset8(sender); return B.BehaveResult.Failure;
                //I can't be interrupted.  Selector don't want to know this until I finish or fail.                
            }
            return B.BehaveResult.Running; //Shouldn't be here.  But if we reach this point we need to let the tree know we are still running.
        }
        private void Reset8(Tree sender)
        {
            if (!rst8) { return; }
            // Resets all three actions, but only those whose rst flag shows they were ticked since
            // their last reset receive ResetAgent.
            idx8 = 0; Reset9(sender);Reset10(sender);Reset11(sender); rst8 = false;
        }
        //-----------------------------------------------------------------------------------------
        // Node 10 : Action [Stop Animation]
        //-----------------------------------------------------------------------------------------
        private B.BehaveResult Tick9(Tree sender)
        {
            // Action 22 with an empty string and float 0. Any finished result resets the node
            // straight away, which sends ResetAgent for 22 and restores init9, so a later entry
            // starts fresh.
            rst9 = true;
            SetActiveComponent(9);
            B.BehaveResult result = sender.TickAgent(22, init9, sender, string.Empty, 0.0f);
            sender.LastTickedAction = 22;
            // init9 becomes false only on Running, which tells the next TickAgent call that it
            // continues the action rather than starting it.
            init9 = (result != B.BehaveResult.Running);
            switch (result) 
            {
                case B.BehaveResult.Success: Reset9(sender); return B.BehaveResult.Success;
                case B.BehaveResult.Failure: Reset9(sender); return B.BehaveResult.Failure;
                default: return B.BehaveResult.Running;
            }
        }
        private void Reset9(Tree sender)
        {
            if (!rst9) { return; }
            init9 = true; sender.ResetAgent(22, sender, string.Empty, 0.0f); rst9 = false;
        }
        //-----------------------------------------------------------------------------------------
        // Node 11 : Action [Idle]
        //-----------------------------------------------------------------------------------------
        private B.BehaveResult Tick10(Tree sender)
        {
            // Action 20 with the string Idle, which is readable through the sender's
            // ActiveStringParameter during the call. ReflectForwards pairs id 20 with
            // StartAnimationAction. Init and reset handling match Tick9.
            rst10 = true;
            SetActiveComponent(10);
            B.BehaveResult result = sender.TickAgent(20, init10, sender, "Idle", 0.0f);
            sender.LastTickedAction = 20;
            init10 = (result != B.BehaveResult.Running);
            switch (result) 
            {
                case B.BehaveResult.Success: Reset10(sender); return B.BehaveResult.Success;
                case B.BehaveResult.Failure: Reset10(sender); return B.BehaveResult.Failure;
                default: return B.BehaveResult.Running;
            }
        }
        private void Reset10(Tree sender)
        {
            if (!rst10) { return; }
            init10 = true; sender.ResetAgent(20, sender, "Idle", 0.0f); rst10 = false;
        }
        //-----------------------------------------------------------------------------------------
        // Node 12 : Action [Look at]
        //-----------------------------------------------------------------------------------------
        private B.BehaveResult Tick11(Tree sender)
        {
            // Action 10, the last step of Tick8; ReflectForwards pairs id 10 with
            // FacePlayerAction. Its Success completes the three-step sequence.
            rst11 = true;
            SetActiveComponent(11);
            B.BehaveResult result = sender.TickAgent(10, init11, sender, string.Empty, 0.0f);
            sender.LastTickedAction = 10;
            init11 = (result != B.BehaveResult.Running);
            switch (result) 
            {
                case B.BehaveResult.Success: Reset11(sender); return B.BehaveResult.Success;
                case B.BehaveResult.Failure: Reset11(sender); return B.BehaveResult.Failure;
                default: return B.BehaveResult.Running;
            }
        }
        private void Reset11(Tree sender)
        {
            if (!rst11) { return; }
            init11 = true; sender.ResetAgent(10, sender, string.Empty, 0.0f); rst11 = false;
        }
        //-----------------------------------------------------------------------------------------
        // Node 13 : Decorator [While Player Not In Range]
        //-----------------------------------------------------------------------------------------
        private B.BehaveResult Tick12(Tree sender)
        {
            // Decorator id 41 with float 6 over subtree ref13. This is Tick6's second child,
            // reached only after Tick7 has succeeded. If check 41 fails here, Tick6 completes and
            // Tick5 receives that Success.
            rst12 = true;
            SetActiveComponent(12);
            B.BehaveResult result = sender.TickAgent(41, init12, sender, string.Empty, 6.0f);
            sender.LastTickedDecorator = 41;
            switch (result) 
            {
                case B.BehaveResult.Success:
                    switch (Tick13(sender))
                    {
                        case B.BehaveResult.Success: Reset12(sender); return B.BehaveResult.Success;
                        case B.BehaveResult.Failure: Reset12(sender); return B.BehaveResult.Failure;
                        default: init12 = false; return (B.BehaveResult.Running);
                    }
                case B.BehaveResult.Failure: Reset12(sender); return B.BehaveResult.Success;
                default: switch (Tick13(sender))
                    {
                        case B.BehaveResult.Success: Reset13(sender); break;
                        case B.BehaveResult.Failure: Reset13(sender); break;
                    }
                    init12 = false; return (B.BehaveResult.Running);
            }
        }
        private void Reset12(Tree sender)
        {
            if (!rst12) { return; }
            init12 = true; sender.ResetAgent(41, sender, string.Empty, 6.0f); Reset13(sender); rst12 = false;
        }
        //-----------------------------------------------------------------------------------------
        // Node 14 : Task [Reference Tree]
        //-----------------------------------------------------------------------------------------
        private B.BehaveResult Tick13(Tree sender)
        {
            // Ticks subtree ref13 with the sender's agent, the sender itself and the sender's data
            // rather than this tree's fields, so the subtree's own actions also dispatch through
            // the same sender. A finished result resets the subtree so its next entry starts
            // fresh. Running keeps its state for the next tick.
            rst13 = true;
            SetActiveComponent(13);
            B.BehaveResult result = ref13.Tick(sender.ActiveAgent, sender, sender.ActiveData);
            switch (result)
            {
                case B.BehaveResult.Success: Reset13(sender); return B.BehaveResult.Success;
                case B.BehaveResult.Failure: Reset13(sender); return B.BehaveResult.Failure;
            }
            return B.BehaveResult.Running;
        }
        private void Reset13(Tree sender)
        {
            if (!rst13) { return; }
            // Guarded by rst13, so ref13.Reset is called only if ref13 was ticked since its last
            // reset.
            ref13.Reset(sender.ActiveAgent, sender, sender.ActiveData); rst13 = false;
        }
        //-----------------------------------------------------------------------------------------
        // Node 15 : Decorator [While Target In Range]
        //-----------------------------------------------------------------------------------------
        private B.BehaveResult Tick14(Tree sender)
        {
            // Decorator id 42 with float 20 over Tick15. Id 42 is checked again at Tick26 with 15
            // and at Tick29 with 6. Tick14 is Tick4's second child, so it starts only after Tick5
            // has reported Success.
            rst14 = true;
            SetActiveComponent(14);
            B.BehaveResult result = sender.TickAgent(42, init14, sender, string.Empty, 20.0f);
            sender.LastTickedDecorator = 42;
            switch (result) 
            {
                case B.BehaveResult.Success:
                    switch (Tick15(sender))
                    {
                        case B.BehaveResult.Success: Reset14(sender); return B.BehaveResult.Success;
                        case B.BehaveResult.Failure: Reset14(sender); return B.BehaveResult.Failure;
                        default: init14 = false; return (B.BehaveResult.Running);
                    }
                case B.BehaveResult.Failure: Reset14(sender); return B.BehaveResult.Success;
                default: switch (Tick15(sender))
                    {
                        case B.BehaveResult.Success: Reset15(sender); break;
                        case B.BehaveResult.Failure: Reset15(sender); break;
                    }
                    init14 = false; return (B.BehaveResult.Running);
            }
        }
        private void Reset14(Tree sender)
        {
            if (!rst14) { return; }
            init14 = true; sender.ResetAgent(42, sender, string.Empty, 20.0f); Reset15(sender); rst14 = false;
        }
        //-----------------------------------------------------------------------------------------
        // Node 16 :Priority SELECTOR [Interact with the Target]
        //-----------------------------------------------------------------------------------------
        private B.BehaveResult Tick15(Tree sender)
        { rst15 = true;
            // Runs Tick16, then Tick33 at the next tick after Tick16 succeeds. idx15 reaching 2
            // resets the node and it succeeds. A Failure from either child resets both and fails
            // the node. Example: check 38 fails, Tick16 reports Success, idx15 becomes 1 and
            // Tick33 starts next tick.
            SetActiveComponent(15);
            B.BehaveResult result;
            switch (idx15)
            {
                case 0: result = Tick16(sender); break;
                case 1: result = Tick33(sender); break;
                default: Reset15(sender); return B.BehaveResult.Success;//This should not happen.
            }
            switch (result)
            {
                case B.BehaveResult.Success: idx15++; if (idx15 >= 2) { Reset15(sender); return B.BehaveResult.Success; }  return B.BehaveResult.Running;
                //Return Failure if a branch that fails the selector is returned
                case B.BehaveResult.Failure: Reset15(sender); return B.BehaveResult.Failure;
            }
            return B.BehaveResult.Running; //Shouldn't be here.  But if we reach this point we need to let the tree know we are still running.
        }
        private void Reset15(Tree sender)
        {
            if (!rst15) { return; }
            idx15 = 0; Reset16(sender);Reset33(sender); rst15 = false;
        }
        //-----------------------------------------------------------------------------------------
        // Node 17 : Decorator [While Not Creative]
        //-----------------------------------------------------------------------------------------
        private B.BehaveResult Tick16(Tree sender)
        {
            // Decorator id 38 with float 0 over Tick17. A failed check does not fail Tick15; it
            // ends this child as Success so Tick15 moves on to Tick33.
            rst16 = true;
            SetActiveComponent(16);
            B.BehaveResult result = sender.TickAgent(38, init16, sender, string.Empty, 0.0f);
            sender.LastTickedDecorator = 38;
            switch (result) 
            {
                case B.BehaveResult.Success:
                    switch (Tick17(sender))
                    {
                        case B.BehaveResult.Success: Reset16(sender); return B.BehaveResult.Success;
                        case B.BehaveResult.Failure: Reset16(sender); return B.BehaveResult.Failure;
                        default: init16 = false; return (B.BehaveResult.Running);
                    }
                case B.BehaveResult.Failure: Reset16(sender); return B.BehaveResult.Success;
                default: switch (Tick17(sender))
                    {
                        case B.BehaveResult.Success: Reset17(sender); break;
                        case B.BehaveResult.Failure: Reset17(sender); break;
                    }
                    init16 = false; return (B.BehaveResult.Running);
            }
        }
        private void Reset16(Tree sender)
        {
            if (!rst16) { return; }
            init16 = true; sender.ResetAgent(38, sender, string.Empty, 0.0f); Reset17(sender); rst16 = false;
        }
        //-----------------------------------------------------------------------------------------
        // Node 18 :Sequence SELECTOR [To Destroy]
        //-----------------------------------------------------------------------------------------
        private B.BehaveResult Tick17(Tree sender)
        { rst17 = true;
            // Sequence of Tick18 (id 43 over ref19) then Tick20 (id 44 over Tick21). A failed loot
            // check makes Tick18 succeed at once, so idx17 moves to the mob branch at the next
            // tick.
            SetActiveComponent(17);
            B.BehaveResult result;
            switch (idx17)
            {
                case 0: result = Tick18(sender); break;
                case 1: result = Tick20(sender); break;
                default: Reset17(sender); return B.BehaveResult.Success;//This should not happen.
            }
            switch (result)
            {
                //Increase Index if sequence succeeds
                case B.BehaveResult.Success: idx17++; if (idx17 >= 2) { Reset17(sender); return B.BehaveResult.Success; }  return B.BehaveResult.Running;
                //Return Failure if sequence fails
                case B.BehaveResult.Failure: Reset17(sender); return B.BehaveResult.Failure;
                //I can't be interrupted.  Selector don't want to know this until I finish or fail.                
            }
            return B.BehaveResult.Running; //Shouldn't be here.  But if we reach this point we need to let the tree know we are still running.
        }
        private void Reset17(Tree sender)
        {
            if (!rst17) { return; }
            idx17 = 0; Reset18(sender);Reset20(sender); rst17 = false;
        }
        //-----------------------------------------------------------------------------------------
        // Node 19 : Decorator [While Target Is Loot]
        //-----------------------------------------------------------------------------------------
        private B.BehaveResult Tick18(Tree sender)
        {
            // Decorator id 43 with float 0 over subtree ref19. Id 43 is checked again at Tick34,
            // over its own subtree ref35.
            rst18 = true;
            SetActiveComponent(18);
            B.BehaveResult result = sender.TickAgent(43, init18, sender, string.Empty, 0.0f);
            sender.LastTickedDecorator = 43;
            switch (result) 
            {
                case B.BehaveResult.Success:
                    switch (Tick19(sender))
                    {
                        case B.BehaveResult.Success: Reset18(sender); return B.BehaveResult.Success;
                        case B.BehaveResult.Failure: Reset18(sender); return B.BehaveResult.Failure;
                        default: init18 = false; return (B.BehaveResult.Running);
                    }
                case B.BehaveResult.Failure: Reset18(sender); return B.BehaveResult.Success;
                default: switch (Tick19(sender))
                    {
                        case B.BehaveResult.Success: Reset19(sender); break;
                        case B.BehaveResult.Failure: Reset19(sender); break;
                    }
                    init18 = false; return (B.BehaveResult.Running);
            }
        }
        private void Reset18(Tree sender)
        {
            if (!rst18) { return; }
            init18 = true; sender.ResetAgent(43, sender, string.Empty, 0.0f); Reset19(sender); rst18 = false;
        }
        //-----------------------------------------------------------------------------------------
        // Node 20 : Task [Reference Tree]
        //-----------------------------------------------------------------------------------------
        private B.BehaveResult Tick19(Tree sender)
        {
            // Ticks ref19 with the sender's agent, the sender and its data. A Success or Failure
            // resets ref19 and is passed up to Tick18.
            rst19 = true;
            SetActiveComponent(19);
            B.BehaveResult result = ref19.Tick(sender.ActiveAgent, sender, sender.ActiveData);
            switch (result)
            {
                case B.BehaveResult.Success: Reset19(sender); return B.BehaveResult.Success;
                case B.BehaveResult.Failure: Reset19(sender); return B.BehaveResult.Failure;
            }
            return B.BehaveResult.Running;
        }
        private void Reset19(Tree sender)
        {
            if (!rst19) { return; }
            ref19.Reset(sender.ActiveAgent, sender, sender.ActiveData); rst19 = false;
        }
        //-----------------------------------------------------------------------------------------
        // Node 21 : Decorator [While Target Is Mob]
        //-----------------------------------------------------------------------------------------
        private B.BehaveResult Tick20(Tree sender)
        {
            // Decorator id 44 with float 0 over Tick21. If check 44 fails, the node reports
            // Success, which takes idx17 to 2 and completes Tick17.
            rst20 = true;
            SetActiveComponent(20);
            B.BehaveResult result = sender.TickAgent(44, init20, sender, string.Empty, 0.0f);
            sender.LastTickedDecorator = 44;
            switch (result) 
            {
                case B.BehaveResult.Success:
                    switch (Tick21(sender))
                    {
                        case B.BehaveResult.Success: Reset20(sender); return B.BehaveResult.Success;
                        case B.BehaveResult.Failure: Reset20(sender); return B.BehaveResult.Failure;
                        default: init20 = false; return (B.BehaveResult.Running);
                    }
                case B.BehaveResult.Failure: Reset20(sender); return B.BehaveResult.Success;
                default: switch (Tick21(sender))
                    {
                        case B.BehaveResult.Success: Reset21(sender); break;
                        case B.BehaveResult.Failure: Reset21(sender); break;
                    }
                    init20 = false; return (B.BehaveResult.Running);
            }
        }
        private void Reset20(Tree sender)
        {
            if (!rst20) { return; }
            init20 = true; sender.ResetAgent(44, sender, string.Empty, 0.0f); Reset21(sender); rst20 = false;
        }
        //-----------------------------------------------------------------------------------------
        // Node 22 :Sequence SELECTOR [To Player and Lose His Experiences]
        //-----------------------------------------------------------------------------------------
        private B.BehaveResult Tick21(Tree sender)
        { rst21 = true;
            // Sequence of Tick22 (id 37) then Tick31 (id 39), both with float 0.1. One branch runs
            // under check 37, and the next runs under check 39 with the same parameter.
            SetActiveComponent(21);
            B.BehaveResult result;
            switch (idx21)
            {
                case 0: result = Tick22(sender); break;
                case 1: result = Tick31(sender); break;
                default: Reset21(sender); return B.BehaveResult.Success;//This should not happen.
            }
            switch (result)
            {
                //Increase Index if sequence succeeds
                case B.BehaveResult.Success: idx21++; if (idx21 >= 2) { Reset21(sender); return B.BehaveResult.Success; }  return B.BehaveResult.Running;
                //Return Failure if sequence fails
                case B.BehaveResult.Failure: Reset21(sender); return B.BehaveResult.Failure;
                //I can't be interrupted.  Selector don't want to know this until I finish or fail.                
            }
            return B.BehaveResult.Running; //Shouldn't be here.  But if we reach this point we need to let the tree know we are still running.
        }
        private void Reset21(Tree sender)
        {
            if (!rst21) { return; }
            idx21 = 0; Reset22(sender);Reset31(sender); rst21 = false;
        }
        //-----------------------------------------------------------------------------------------
        // Node 23 : Decorator [While Health]
        //-----------------------------------------------------------------------------------------
        private B.BehaveResult Tick22(Tree sender)
        {
            // Decorator id 37 with float 0.1 over Tick23. A failed check 37 makes this node
            // succeed, and Tick21 moves on to Tick31 at the next tick.
            rst22 = true;
            SetActiveComponent(22);
            B.BehaveResult result = sender.TickAgent(37, init22, sender, string.Empty, 0.1f);
            sender.LastTickedDecorator = 37;
            switch (result) 
            {
                case B.BehaveResult.Success:
                    switch (Tick23(sender))
                    {
                        case B.BehaveResult.Success: Reset22(sender); return B.BehaveResult.Success;
                        case B.BehaveResult.Failure: Reset22(sender); return B.BehaveResult.Failure;
                        default: init22 = false; return (B.BehaveResult.Running);
                    }
                case B.BehaveResult.Failure: Reset22(sender); return B.BehaveResult.Success;
                default: switch (Tick23(sender))
                    {
                        case B.BehaveResult.Success: Reset23(sender); break;
                        case B.BehaveResult.Failure: Reset23(sender); break;
                    }
                    init22 = false; return (B.BehaveResult.Running);
            }
        }
        private void Reset22(Tree sender)
        {
            if (!rst22) { return; }
            init22 = true; sender.ResetAgent(37, sender, string.Empty, 0.1f); Reset23(sender); rst22 = false;
        }
        //-----------------------------------------------------------------------------------------
        // Node 24 :Sequence SELECTOR [Seek Player Position]
        //-----------------------------------------------------------------------------------------
        private B.BehaveResult Tick23(Tree sender)
        { rst23 = true;
            // Sequence of Tick24 (id 45 with 6 over Tick25) then Tick29 (id 42 with 6 over ref30).
            // Tick29 starts on the tick after Tick24 succeeds.
            SetActiveComponent(23);
            B.BehaveResult result;
            switch (idx23)
            {
                case 0: result = Tick24(sender); break;
                case 1: result = Tick29(sender); break;
                default: Reset23(sender); return B.BehaveResult.Success;//This should not happen.
            }
            switch (result)
            {
                //Increase Index if sequence succeeds
                case B.BehaveResult.Success: idx23++; if (idx23 >= 2) { Reset23(sender); return B.BehaveResult.Success; }  return B.BehaveResult.Running;
                //Return Failure if sequence fails
                case B.BehaveResult.Failure: Reset23(sender); return B.BehaveResult.Failure;
                //I can't be interrupted.  Selector don't want to know this until I finish or fail.                
            }
            return B.BehaveResult.Running; //Shouldn't be here.  But if we reach this point we need to let the tree know we are still running.
        }
        private void Reset23(Tree sender)
        {
            if (!rst23) { return; }
            idx23 = 0; Reset24(sender);Reset29(sender); rst23 = false;
        }
        //-----------------------------------------------------------------------------------------
        // Node 25 : Decorator [While Target Not In Range]
        //-----------------------------------------------------------------------------------------
        private B.BehaveResult Tick24(Tree sender)
        {
            // Decorator id 45 with float 6 over Tick25. Running keeps Tick25 going and restarts it
            // from Tick26 whenever it completes.
            rst24 = true;
            SetActiveComponent(24);
            B.BehaveResult result = sender.TickAgent(45, init24, sender, string.Empty, 6.0f);
            sender.LastTickedDecorator = 45;
            switch (result) 
            {
                case B.BehaveResult.Success:
                    switch (Tick25(sender))
                    {
                        case B.BehaveResult.Success: Reset24(sender); return B.BehaveResult.Success;
                        case B.BehaveResult.Failure: Reset24(sender); return B.BehaveResult.Failure;
                        default: init24 = false; return (B.BehaveResult.Running);
                    }
                case B.BehaveResult.Failure: Reset24(sender); return B.BehaveResult.Success;
                default: switch (Tick25(sender))
                    {
                        case B.BehaveResult.Success: Reset25(sender); break;
                        case B.BehaveResult.Failure: Reset25(sender); break;
                    }
                    init24 = false; return (B.BehaveResult.Running);
            }
        }
        private void Reset24(Tree sender)
        {
            if (!rst24) { return; }
            init24 = true; sender.ResetAgent(45, sender, string.Empty, 6.0f); Reset25(sender); rst24 = false;
        }
        //-----------------------------------------------------------------------------------------
        // Node 26 :Sequence SELECTOR [Seek Player Position]
        //-----------------------------------------------------------------------------------------
        private B.BehaveResult Tick25(Tree sender)
        { rst25 = true;
            // Sequence of Tick26 (check 42 with 15 over ref27) then the undecorated subtree ref28.
            // Example: check 42 fails, Tick26 reports Success, idx25 becomes 1, and ref28 is
            // ticked on the next call. Its Success takes idx25 to 2, and the node resets and
            // succeeds.
            SetActiveComponent(25);
            B.BehaveResult result;
            switch (idx25)
            {
                case 0: result = Tick26(sender); break;
                case 1: result = Tick28(sender); break;
                default: Reset25(sender); return B.BehaveResult.Success;//This should not happen.
            }
            switch (result)
            {
                //Increase Index if sequence succeeds
                case B.BehaveResult.Success: idx25++; if (idx25 >= 2) { Reset25(sender); return B.BehaveResult.Success; }  return B.BehaveResult.Running;
                //Return Failure if sequence fails
                case B.BehaveResult.Failure: Reset25(sender); return B.BehaveResult.Failure;
                //I can't be interrupted.  Selector don't want to know this until I finish or fail.                
            }
            return B.BehaveResult.Running; //Shouldn't be here.  But if we reach this point we need to let the tree know we are still running.
        }
        private void Reset25(Tree sender)
        {
            if (!rst25) { return; }
            idx25 = 0; Reset26(sender);Reset28(sender); rst25 = false;
        }
        //-----------------------------------------------------------------------------------------
        // Node 27 : Decorator [While Target In Range]
        //-----------------------------------------------------------------------------------------
        private B.BehaveResult Tick26(Tree sender)
        {
            // Decorator id 42 with float 15 over subtree ref27. Branching is the same as in the
            // other decorator nodes.
            rst26 = true;
            SetActiveComponent(26);
            B.BehaveResult result = sender.TickAgent(42, init26, sender, string.Empty, 15.0f);
            sender.LastTickedDecorator = 42;
            switch (result) 
            {
                case B.BehaveResult.Success:
                    switch (Tick27(sender))
                    {
                        case B.BehaveResult.Success: Reset26(sender); return B.BehaveResult.Success;
                        case B.BehaveResult.Failure: Reset26(sender); return B.BehaveResult.Failure;
                        default: init26 = false; return (B.BehaveResult.Running);
                    }
                case B.BehaveResult.Failure: Reset26(sender); return B.BehaveResult.Success;
                default: switch (Tick27(sender))
                    {
                        case B.BehaveResult.Success: Reset27(sender); break;
                        case B.BehaveResult.Failure: Reset27(sender); break;
                    }
                    init26 = false; return (B.BehaveResult.Running);
            }
        }
        private void Reset26(Tree sender)
        {
            if (!rst26) { return; }
            init26 = true; sender.ResetAgent(42, sender, string.Empty, 15.0f); Reset27(sender); rst26 = false;
        }
        //-----------------------------------------------------------------------------------------
        // Node 28 : Task [Seek on the player]
        //-----------------------------------------------------------------------------------------
        private B.BehaveResult Tick27(Tree sender)
        {
            // Ticks ref27 through the sender's agent, sender and data. A finished result resets
            // ref27 before it is returned to Tick26.
            rst27 = true;
            SetActiveComponent(27);
            B.BehaveResult result = ref27.Tick(sender.ActiveAgent, sender, sender.ActiveData);
            switch (result)
            {
                case B.BehaveResult.Success: Reset27(sender); return B.BehaveResult.Success;
                case B.BehaveResult.Failure: Reset27(sender); return B.BehaveResult.Failure;
            }
            return B.BehaveResult.Running;
        }
        private void Reset27(Tree sender)
        {
            if (!rst27) { return; }
            ref27.Reset(sender.ActiveAgent, sender, sender.ActiveData); rst27 = false;
        }
        //-----------------------------------------------------------------------------------------
        // Node 29 : Task [Reference Tree]
        //-----------------------------------------------------------------------------------------
        private B.BehaveResult Tick28(Tree sender)
        {
            // Subtree ref28 has no decorator of its own. It runs whenever Tick25 reaches index 1,
            // including after check 42 in Tick26 has failed, and its result decides Tick25's
            // outcome.
            rst28 = true;
            SetActiveComponent(28);
            B.BehaveResult result = ref28.Tick(sender.ActiveAgent, sender, sender.ActiveData);
            switch (result)
            {
                case B.BehaveResult.Success: Reset28(sender); return B.BehaveResult.Success;
                case B.BehaveResult.Failure: Reset28(sender); return B.BehaveResult.Failure;
            }
            return B.BehaveResult.Running;
        }
        private void Reset28(Tree sender)
        {
            if (!rst28) { return; }
            ref28.Reset(sender.ActiveAgent, sender, sender.ActiveData); rst28 = false;
        }
        //-----------------------------------------------------------------------------------------
        // Node 30 : Decorator [While Target In Range]
        //-----------------------------------------------------------------------------------------
        private B.BehaveResult Tick29(Tree sender)
        {
            // Decorator id 42 with float 6 over subtree ref30. It is Tick23's second child and is
            // ticked after Tick24 has succeeded.
            rst29 = true;
            SetActiveComponent(29);
            B.BehaveResult result = sender.TickAgent(42, init29, sender, string.Empty, 6.0f);
            sender.LastTickedDecorator = 42;
            switch (result) 
            {
                case B.BehaveResult.Success:
                    switch (Tick30(sender))
                    {
                        case B.BehaveResult.Success: Reset29(sender); return B.BehaveResult.Success;
                        case B.BehaveResult.Failure: Reset29(sender); return B.BehaveResult.Failure;
                        default: init29 = false; return (B.BehaveResult.Running);
                    }
                case B.BehaveResult.Failure: Reset29(sender); return B.BehaveResult.Success;
                default: switch (Tick30(sender))
                    {
                        case B.BehaveResult.Success: Reset30(sender); break;
                        case B.BehaveResult.Failure: Reset30(sender); break;
                    }
                    init29 = false; return (B.BehaveResult.Running);
            }
        }
        private void Reset29(Tree sender)
        {
            if (!rst29) { return; }
            init29 = true; sender.ResetAgent(42, sender, string.Empty, 6.0f); Reset30(sender); rst29 = false;
        }
        //-----------------------------------------------------------------------------------------
        // Node 31 : Task [Seek on the player]
        //-----------------------------------------------------------------------------------------
        private B.BehaveResult Tick30(Tree sender)
        {
            // Ticks ref30 with the sender's agent, sender and data. A Success or Failure resets it
            // before returning to Tick29.
            rst30 = true;
            SetActiveComponent(30);
            B.BehaveResult result = ref30.Tick(sender.ActiveAgent, sender, sender.ActiveData);
            switch (result)
            {
                case B.BehaveResult.Success: Reset30(sender); return B.BehaveResult.Success;
                case B.BehaveResult.Failure: Reset30(sender); return B.BehaveResult.Failure;
            }
            return B.BehaveResult.Running;
        }
        private void Reset30(Tree sender)
        {
            if (!rst30) { return; }
            ref30.Reset(sender.ActiveAgent, sender, sender.ActiveData); rst30 = false;
        }
        //-----------------------------------------------------------------------------------------
        // Node 32 : Decorator [While Is Not Health]
        //-----------------------------------------------------------------------------------------
        private B.BehaveResult Tick31(Tree sender)
        {
            // Decorator id 39 with float 0.1 over subtree ref32, Tick21's second child. It runs
            // after Tick22 has succeeded, which includes the case where check 37 failed.
            rst31 = true;
            SetActiveComponent(31);
            B.BehaveResult result = sender.TickAgent(39, init31, sender, string.Empty, 0.1f);
            sender.LastTickedDecorator = 39;
            switch (result) 
            {
                case B.BehaveResult.Success:
                    switch (Tick32(sender))
                    {
                        case B.BehaveResult.Success: Reset31(sender); return B.BehaveResult.Success;
                        case B.BehaveResult.Failure: Reset31(sender); return B.BehaveResult.Failure;
                        default: init31 = false; return (B.BehaveResult.Running);
                    }
                case B.BehaveResult.Failure: Reset31(sender); return B.BehaveResult.Success;
                default: switch (Tick32(sender))
                    {
                        case B.BehaveResult.Success: Reset32(sender); break;
                        case B.BehaveResult.Failure: Reset32(sender); break;
                    }
                    init31 = false; return (B.BehaveResult.Running);
            }
        }
        private void Reset31(Tree sender)
        {
            if (!rst31) { return; }
            init31 = true; sender.ResetAgent(39, sender, string.Empty, 0.1f); Reset32(sender); rst31 = false;
        }
        //-----------------------------------------------------------------------------------------
        // Node 33 : Task [Reference Tree]
        //-----------------------------------------------------------------------------------------
        private B.BehaveResult Tick32(Tree sender)
        {
            // Ticks ref32 through the sender. A finished result resets it; a Running result keeps
            // its state for the next tick.
            rst32 = true;
            SetActiveComponent(32);
            B.BehaveResult result = ref32.Tick(sender.ActiveAgent, sender, sender.ActiveData);
            switch (result)
            {
                case B.BehaveResult.Success: Reset32(sender); return B.BehaveResult.Success;
                case B.BehaveResult.Failure: Reset32(sender); return B.BehaveResult.Failure;
            }
            return B.BehaveResult.Running;
        }
        private void Reset32(Tree sender)
        {
            if (!rst32) { return; }
            ref32.Reset(sender.ActiveAgent, sender, sender.ActiveData); rst32 = false;
        }
        //-----------------------------------------------------------------------------------------
        // Node 34 :Sequence SELECTOR [To point of knowledge]
        //-----------------------------------------------------------------------------------------
        private B.BehaveResult Tick33(Tree sender)
        { rst33 = true;
            // Sequence of Tick34 (id 43 over ref35) then the undecorated subtree ref36. It is
            // Tick15's second child, so it runs only after Tick16 has succeeded, for example after
            // check 38 failed.
            SetActiveComponent(33);
            B.BehaveResult result;
            switch (idx33)
            {
                case 0: result = Tick34(sender); break;
                case 1: result = Tick36(sender); break;
                default: Reset33(sender); return B.BehaveResult.Success;//This should not happen.
            }
            switch (result)
            {
                //Increase Index if sequence succeeds
                case B.BehaveResult.Success: idx33++; if (idx33 >= 2) { Reset33(sender); return B.BehaveResult.Success; }  return B.BehaveResult.Running;
                //Return Failure if sequence fails
                case B.BehaveResult.Failure: Reset33(sender); return B.BehaveResult.Failure;
                //I can't be interrupted.  Selector don't want to know this until I finish or fail.                
            }
            return B.BehaveResult.Running; //Shouldn't be here.  But if we reach this point we need to let the tree know we are still running.
        }
        private void Reset33(Tree sender)
        {
            if (!rst33) { return; }
            idx33 = 0; Reset34(sender);Reset36(sender); rst33 = false;
        }
        //-----------------------------------------------------------------------------------------
        // Node 35 : Decorator [While Target Is Loot]
        //-----------------------------------------------------------------------------------------
        private B.BehaveResult Tick34(Tree sender)
        {
            // Decorator id 43 with float 0 over subtree ref35. ref35 is a separate T55 instance
            // from ref19 under Tick18, so progress made there does not carry over here.
            rst34 = true;
            SetActiveComponent(34);
            B.BehaveResult result = sender.TickAgent(43, init34, sender, string.Empty, 0.0f);
            sender.LastTickedDecorator = 43;
            switch (result) 
            {
                case B.BehaveResult.Success:
                    switch (Tick35(sender))
                    {
                        case B.BehaveResult.Success: Reset34(sender); return B.BehaveResult.Success;
                        case B.BehaveResult.Failure: Reset34(sender); return B.BehaveResult.Failure;
                        default: init34 = false; return (B.BehaveResult.Running);
                    }
                case B.BehaveResult.Failure: Reset34(sender); return B.BehaveResult.Success;
                default: switch (Tick35(sender))
                    {
                        case B.BehaveResult.Success: Reset35(sender); break;
                        case B.BehaveResult.Failure: Reset35(sender); break;
                    }
                    init34 = false; return (B.BehaveResult.Running);
            }
        }
        private void Reset34(Tree sender)
        {
            if (!rst34) { return; }
            init34 = true; sender.ResetAgent(43, sender, string.Empty, 0.0f); Reset35(sender); rst34 = false;
        }
        //-----------------------------------------------------------------------------------------
        // Node 36 : Task [Reference Tree]
        //-----------------------------------------------------------------------------------------
        private B.BehaveResult Tick35(Tree sender)
        {
            // Ticks ref35 through the sender. Its Success or Failure resets it before Tick34 sees
            // the result.
            rst35 = true;
            SetActiveComponent(35);
            B.BehaveResult result = ref35.Tick(sender.ActiveAgent, sender, sender.ActiveData);
            switch (result)
            {
                case B.BehaveResult.Success: Reset35(sender); return B.BehaveResult.Success;
                case B.BehaveResult.Failure: Reset35(sender); return B.BehaveResult.Failure;
            }
            return B.BehaveResult.Running;
        }
        private void Reset35(Tree sender)
        {
            if (!rst35) { return; }
            ref35.Reset(sender.ActiveAgent, sender, sender.ActiveData); rst35 = false;
        }
        //-----------------------------------------------------------------------------------------
        // Node 37 : Task [Reference Tree]
        //-----------------------------------------------------------------------------------------
        private B.BehaveResult Tick36(Tree sender)
        {
            // Subtree ref36 runs with no decorator once Tick34 succeeds. It is a separate T62
            // instance from ref13, and its result decides Tick33's outcome.
            rst36 = true;
            SetActiveComponent(36);
            B.BehaveResult result = ref36.Tick(sender.ActiveAgent, sender, sender.ActiveData);
            switch (result)
            {
                case B.BehaveResult.Success: Reset36(sender); return B.BehaveResult.Success;
                case B.BehaveResult.Failure: Reset36(sender); return B.BehaveResult.Failure;
            }
            return B.BehaveResult.Running;
        }
        private void Reset36(Tree sender)
        {
            if (!rst36) { return; }
            ref36.Reset(sender.ActiveAgent, sender, sender.ActiveData); rst36 = false;
        }
        //-----------------------------------------------------------------------------------------
        // Node 38 : Decorator [While Player Not In Range]
        //-----------------------------------------------------------------------------------------
        private B.BehaveResult Tick37(Tree sender)
        {
            // Decorator id 41 with float 20 over Tick38, Tick2's second child. It starts on the
            // tick after Tick3 succeeds, for example when check 40 with float 20 fails.
            rst37 = true;
            SetActiveComponent(37);
            B.BehaveResult result = sender.TickAgent(41, init37, sender, string.Empty, 20.0f);
            sender.LastTickedDecorator = 41;
            switch (result) 
            {
                case B.BehaveResult.Success:
                    switch (Tick38(sender))
                    {
                        case B.BehaveResult.Success: Reset37(sender); return B.BehaveResult.Success;
                        case B.BehaveResult.Failure: Reset37(sender); return B.BehaveResult.Failure;
                        default: init37 = false; return (B.BehaveResult.Running);
                    }
                case B.BehaveResult.Failure: Reset37(sender); return B.BehaveResult.Success;
                default: switch (Tick38(sender))
                    {
                        case B.BehaveResult.Success: Reset38(sender); break;
                        case B.BehaveResult.Failure: Reset38(sender); break;
                    }
                    init37 = false; return (B.BehaveResult.Running);
            }
        }
        private void Reset37(Tree sender)
        {
            if (!rst37) { return; }
            init37 = true; sender.ResetAgent(41, sender, string.Empty, 20.0f); Reset38(sender); rst37 = false;
        }
        //-----------------------------------------------------------------------------------------
        // Node 39 :Sequence SELECTOR [Evade player]
        //-----------------------------------------------------------------------------------------
        private B.BehaveResult Tick38(Tree sender)
        { rst38 = true;
            // Sequence of Tick39 (id 40 with float 30 over ref40) then the undecorated subtree
            // ref41, with a one-tick pause between them.
            SetActiveComponent(38);
            B.BehaveResult result;
            switch (idx38)
            {
                case 0: result = Tick39(sender); break;
                case 1: result = Tick41(sender); break;
                default: Reset38(sender); return B.BehaveResult.Success;//This should not happen.
            }
            switch (result)
            {
                //Increase Index if sequence succeeds
                case B.BehaveResult.Success: idx38++; if (idx38 >= 2) { Reset38(sender); return B.BehaveResult.Success; }  return B.BehaveResult.Running;
                //Return Failure if sequence fails
                case B.BehaveResult.Failure: Reset38(sender); return B.BehaveResult.Failure;
                //I can't be interrupted.  Selector don't want to know this until I finish or fail.                
            }
            return B.BehaveResult.Running; //Shouldn't be here.  But if we reach this point we need to let the tree know we are still running.
        }
        private void Reset38(Tree sender)
        {
            if (!rst38) { return; }
            idx38 = 0; Reset39(sender);Reset41(sender); rst38 = false;
        }
        //-----------------------------------------------------------------------------------------
        // Node 40 : Decorator [While Player In Range]
        //-----------------------------------------------------------------------------------------
        private B.BehaveResult Tick39(Tree sender)
        {
            // Decorator id 40 with float 30 over subtree ref40. A failed check reports Success, so
            // Tick38 goes on to ref41 at the next tick.
            rst39 = true;
            SetActiveComponent(39);
            B.BehaveResult result = sender.TickAgent(40, init39, sender, string.Empty, 30.0f);
            sender.LastTickedDecorator = 40;
            switch (result) 
            {
                case B.BehaveResult.Success:
                    switch (Tick40(sender))
                    {
                        case B.BehaveResult.Success: Reset39(sender); return B.BehaveResult.Success;
                        case B.BehaveResult.Failure: Reset39(sender); return B.BehaveResult.Failure;
                        default: init39 = false; return (B.BehaveResult.Running);
                    }
                case B.BehaveResult.Failure: Reset39(sender); return B.BehaveResult.Success;
                default: switch (Tick40(sender))
                    {
                        case B.BehaveResult.Success: Reset40(sender); break;
                        case B.BehaveResult.Failure: Reset40(sender); break;
                    }
                    init39 = false; return (B.BehaveResult.Running);
            }
        }
        private void Reset39(Tree sender)
        {
            if (!rst39) { return; }
            init39 = true; sender.ResetAgent(40, sender, string.Empty, 30.0f); Reset40(sender); rst39 = false;
        }
        //-----------------------------------------------------------------------------------------
        // Node 41 : Task [Evade player]
        //-----------------------------------------------------------------------------------------
        private B.BehaveResult Tick40(Tree sender)
        {
            // Ticks ref40 through the sender's agent, sender and data. A finished result resets it
            // before returning.
            rst40 = true;
            SetActiveComponent(40);
            B.BehaveResult result = ref40.Tick(sender.ActiveAgent, sender, sender.ActiveData);
            switch (result)
            {
                case B.BehaveResult.Success: Reset40(sender); return B.BehaveResult.Success;
                case B.BehaveResult.Failure: Reset40(sender); return B.BehaveResult.Failure;
            }
            return B.BehaveResult.Running;
        }
        private void Reset40(Tree sender)
        {
            if (!rst40) { return; }
            ref40.Reset(sender.ActiveAgent, sender, sender.ActiveData); rst40 = false;
        }
        //-----------------------------------------------------------------------------------------
        // Node 42 : Task [Reference Tree]
        //-----------------------------------------------------------------------------------------
        private B.BehaveResult Tick41(Tree sender)
        {
            // Subtree ref41 runs without a decorator once Tick39 has succeeded. Its Success
            // completes Tick38, and its Failure resets and fails Tick38.
            rst41 = true;
            SetActiveComponent(41);
            B.BehaveResult result = ref41.Tick(sender.ActiveAgent, sender, sender.ActiveData);
            switch (result)
            {
                case B.BehaveResult.Success: Reset41(sender); return B.BehaveResult.Success;
                case B.BehaveResult.Failure: Reset41(sender); return B.BehaveResult.Failure;
            }
            return B.BehaveResult.Running;
        }
        private void Reset41(Tree sender)
        {
            if (!rst41) { return; }
            ref41.Reset(sender.ActiveAgent, sender, sender.ActiveData); rst41 = false;
        }
        //-----------------------------------------------------------------------------------------
        // Node 43 : Task [Reference Tree]
        //-----------------------------------------------------------------------------------------
        private B.BehaveResult Tick42(Tree sender)
        {
            // The root's second child. Subtree ref42 starts on the tick after the While Alive
            // branch reports Success. Its Success or Failure becomes the root's result once the
            // root has reset.
            rst42 = true;
            SetActiveComponent(42);
            B.BehaveResult result = ref42.Tick(sender.ActiveAgent, sender, sender.ActiveData);
            switch (result)
            {
                case B.BehaveResult.Success: Reset42(sender); return B.BehaveResult.Success;
                case B.BehaveResult.Failure: Reset42(sender); return B.BehaveResult.Failure;
            }
            return B.BehaveResult.Running;
        }
        private void Reset42(Tree sender)
        {
            if (!rst42) { return; }
            // The last reset in the cascade from Reset0. It is guarded by rst42, so ref42.Reset is
            // called only if ref42 was ticked since its last reset.
            ref42.Reset(sender.ActiveAgent, sender, sender.ActiveData); rst42 = false;
        }
    }
