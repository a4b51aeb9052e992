using Behave.Runtime;

public class BTBehaviourLibraryPetsT27 : Tree
{
    private float activeFloatParameter;
    private IAgent activeAgent;
    private object activeData;
    private Tree activeReferenceTree;
    private float lastTickTime;
    private int lastTicked;
    private bool tickActive;
    private bool resetRequest;
    private bool init;

    private TickForward AIFStop;
    private TickForward ATFStop;
    private ResetForward ARFStop;
    private TickForward AIFStartAnimation;
    private TickForward ATFStartAnimation;
    private ResetForward ARFStartAnimation;
    private TickForward AIFWait;
    private TickForward ATFWait;
    private ResetForward ARFWait;
    private TickForward AIFAttack;
    private TickForward ATFAttack;
    private ResetForward ARFAttack;
    private TickForward AIFEnableBreath;
    private TickForward ATFEnableBreath;
    private ResetForward ARFEnableBreath;
    private TickForward AIFEvadeTarget;
    private TickForward ATFEvadeTarget;
    private ResetForward ARFEvadeTarget;
    private TickForward AIFJump;
    private TickForward ATFJump;
    private ResetForward ARFJump;
    private TickForward AIFFly;
    private TickForward ATFFly;
    private ResetForward ARFFly;
    private TickForward AIFDragonSeekTarget;
    private TickForward ATFDragonSeekTarget;
    private ResetForward ARFDragonSeekTarget;
    private TickForward DIFIfRandom;
    private TickForward DTFIfRandom;
    private ResetForward DRFIfRandom;
    private TickForward DIFDuration;
    private TickForward DTFDuration;
    private ResetForward DRFDuration;
    private TickForward DIFIfTargetHigh;
    private TickForward DTFIfTargetHigh;
    private ResetForward DRFIfTargetHigh;

    private int idx0;
    private bool rst0;
    private bool rst1;
    private bool rst2;
    private bool rst3;
    private int idx4;
    private bool rst4;
    private bool rst5;
    private bool rst6;
    private bool rst7;

    /// <summary>
    /// Runs Core.Init before Init(agent). Forwards are reflected from the agent only when
    /// reflectAgent is true.
    /// </summary>
    internal BTBehaviourLibraryPetsT27(IAgent agent, bool reflectAgent)
    {
        // initialization
        activeComponent = -1;
        activeID = -1;
        activeStringParameter = string.Empty;
        activeContext = BLBehaviourLibraryPets.ContextType.Unknown;

        lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
        lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;

        init1 = true;
        init2 = true;
        init3 = true;
        init5 = true;
        init6 = true;

        // Each instance gets its own sub-tree object, so its sequence state is not shared with
        // other trees.
        ref7 = new BTBehaviourLibraryPetsT24();

        // Initializing the core system
        Core.Init();

        // Resetting reseted trees
        if (resetRequest)
        {

        }

        // Initializing Tree
        Init(agent);

        // Reflects forward functions from the agent
        if (reflectAgent)
        {
            ReflectForwards(agent);
        }
    }

    internal BTBehaviourLibraryPetsT27(IAgent agent) : this(agent, true)
    {
        // Initialization happens in the original constructor
    }

    private int activeComponent = -1;

    private int activeID = -1;
    private string activeStringParameter = string.Empty;
    private BLBehaviourLibraryPets.ContextType activeContext = BLBehaviourLibraryPets.ContextType.Unknown;

    private BLBehaviourLibraryPets.ActionType lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
    private BLBehaviourLibraryPets.DecoratorType lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;

    private bool init1 = true;
    private bool init2 = true;
    private bool init3 = true;
    private bool init5 = true;
    private bool init6 = true;

    private BTBehaviourLibraryPetsT24 ref7 = new BTBehaviourLibraryPetsT24();

    /// <summary>
    /// This constructor only initialises the core. It does not call Init or reflect forwards.
    /// </summary>
    internal BTBehaviourLibraryPetsT27()
    {
        // Initializing the core system
        Core.Init();
    }

    /// <summary>
    /// Type of the library actions
    /// </summary>
    public override System.Type LibraryActions
    {
        get { return typeof(BLBehaviourLibraryPets.ActionType); }
    }

    /// <summary>
    /// Active context as integer
    /// </summary>
    public override int ActiveContext
    {
        // Set context
        set
        {
            activeContext = (BLBehaviourLibraryPets.ContextType)value;
        }

    }

    /// <summary>
    /// Frequency of the tree
    /// </summary>
    public override float Frequency
    {
        // The tree reports a fixed rate of 3.
        get { return 3f; }
    }

    /// <summary>
    /// Current string parameter
    /// </summary>
    public override string ActiveStringParameter
    {
        get { return activeStringParameter; }
    }

    /// <summary>
    /// Current float parameter
    /// </summary>
    public override float ActiveFloatParameter
    {
        get { return activeFloatParameter; }
    }

    /// <summary>
    /// Reference to the active agent
    /// </summary>
    public override IAgent ActiveAgent
    {
        get { return activeAgent; }
    }
 
    /// <summary>
    /// Data holder for messages passing causing ticks
    /// </summary>
    public override object ActiveData
    {
        get { return activeData; }
    }
   
    /// <summary>
    /// Index of last ticked action
    /// </summary>
    public override int LastTickedAction
    {
        // Set last ticked action
        set
        {
            lastTickedAction = (BLBehaviourLibraryPets.ActionType)value;
            lastTicked = (int)lastTickedAction;
        }

    }

    /// <summary>
    /// Index of last ticked decorator.
    /// </summary>
    public override int LastTickedDecorator
    {
        // Set last ticked decorator
        set
        {
            lastTickedDecorator = (BLBehaviourLibraryPets.DecoratorType)value;
            lastTicked = (int)lastTickedDecorator;
        }

    }

    /// <summary>
    /// Name property
    /// </summary>
    public override string Name
    {
        get { return "FLYING/DragonChaseEnemy"; }
    }

    /// <summary>
    /// Returns the name of the tree as a string
    /// </summary>
    /// <returns>the name of the tree as a string</returns>
    public override string ToString()
    {
        return Name;
    }

    /// <summary>
    /// Active component index
    /// </summary>
    public override int ActiveComponent
    {
        get { return activeComponent; }
    }

    /// <summary>
    /// Active reference tree or component from another library
    /// </summary>
    public override Tree ActiveReferenceTree
    {
        get { return activeReferenceTree; }
    }

    /// <summary>
    /// Pointing to the original asset that contains the data of the tree
    /// </summary>
    public override byte[] AssetData
    {
        get
        {
            return null;
        }
    }

    /// <summary>
    /// Whether the tree is plugged
    /// </summary>
    public override bool Plugged
    {
        get
        {
            return true;
        }

        set
        {

        }
    }

    private void SetActiveComponent(int id)
    {
        activeComponent = id;

        switch (id)
        {
          case 7:
            // Only component 7 is a reference node. The ActiveReferenceTree property exposes the
            // sub-tree while it is active and null for every other node.
            activeReferenceTree = ref7;
            break;
          default:
            activeReferenceTree = null;
            break;
        }
    }
  
    // Inner body implementation of the general Tick
    public override BehaveResult Tick(IAgent agent, Tree sender, object data)
    {
        // tickActive makes Reset calls during evaluation only record a request. This stops node
        // state being torn down while Tick0 is still walking it.
        tickActive = true;

        activeAgent = agent;
        activeData = data;

        // Storing in-tree time
        lastTickTime = Resources.Time;

        // Eval
        BehaveResult result = Tick0(sender);

        // reset eval dependent variables
        activeData = null;
        activeAgent = null;
        tickActive = false;

        // asynchronic reset request
        if (resetRequest)
        {
            Reset(agent, sender, data);
        }

        return result;
    }

    /// <summary>
    /// General reset function called from Action nodes on a successful execution or a running state
    /// </summary>
    public override void Reset(IAgent agent, Tree sender, object data)
    {
        // prevent in-cycle reset
        if (tickActive)
        {
            // delayed reset after cycle
            resetRequest = true;
            return;
        }
        else
        {
            resetRequest = false;
        }

        // init dependent variables
        activeAgent = agent;
        activeData = data;

        // reset
        Reset0(sender);

        // reset eval dependent variables
        activeData = null;
        activeAgent = null;

        // refresh variables
        lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
        lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;

        // After a reset, the context and the last-ticked markers return to Unknown until new nodes
        // run.
        activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
    }

    /// <summary>
    /// Evaluating an agent function on a node in the tree by index (returned from Action nodes)
    /// </summary>
    public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter)
    {
        BehaveResult stateResult = BehaveResult.Success;

        // activeID holds the node id only for the length of this call. It is set back to -1 before
        // returning.
        activeID = id;

        this.init = init;

        activeStringParameter = stringParameter;
        activeFloatParameter = floatParameter;

        // Switch between agent functions and evaluate it
		// This is the routing system connecting the indexed leaves with
		// the stored agent callback functions and the tree (this) itself
        switch (id)
        {
          // Intercepting agent function override
          case 22:
            // Actions on startup
            if (init)
            {
                // If the startup forward returns Failure, the tick forward and the agent are
                // skipped for this tick. Any other result falls through to the tick step.
                if (AIFStop != null && AIFStop(sender) == BehaveResult.Failure)
                {
                    stateResult = BehaveResult.Failure;
                    break;
                }
            }

            if (ATFStop != null)
            {
                stateResult = ATFStop(sender);
            }
            else
            { 
                // Ticking the connected agent
                stateResult = sender.ActiveAgent.Tick(sender);
            }
            break;

          // Intercepting agent function override
          case 20:
            // Actions on startup
            if (init)
            {
                if (AIFStartAnimation != null && AIFStartAnimation(sender) == BehaveResult.Failure)
                {
                    stateResult = BehaveResult.Failure;
                    break;
                }
            }

            if (ATFStartAnimation != null)
            {
                stateResult = ATFStartAnimation(sender);
            }
            else
            { 
                // Ticking the connected agent
                stateResult = sender.ActiveAgent.Tick(sender);
            }
            break;

          // Intercepting agent function override
          case 25:
            // Actions on startup
            if (init)
            {
                if (AIFWait != null && AIFWait(sender) == BehaveResult.Failure)
                {
                    stateResult = BehaveResult.Failure;
                    break;
                }
            }

            if (ATFWait != null)
            {
                stateResult = ATFWait(sender);
            }
            else
            { 
                // Ticking the connected agent
                stateResult = sender.ActiveAgent.Tick(sender);
            }
            break;

          // Intercepting agent function override
          case 1:
            // Actions on startup
            if (init)
            {
                if (AIFAttack != null && AIFAttack(sender) == BehaveResult.Failure)
                {
                    stateResult = BehaveResult.Failure;
                    break;
                }
            }

            if (ATFAttack != null)
            {
                stateResult = ATFAttack(sender);
            }
            else
            { 
                // Ticking the connected agent
                stateResult = sender.ActiveAgent.Tick(sender);
            }
            break;

          // Intercepting agent function override
          case 8:
            // Actions on startup
            if (init)
            {
                if (AIFEnableBreath != null && AIFEnableBreath(sender) == BehaveResult.Failure)
                {
                    stateResult = BehaveResult.Failure;
                    break;
                }
            }

            if (ATFEnableBreath != null)
            {
                stateResult = ATFEnableBreath(sender);
            }
            else
            { 
                // Ticking the connected agent
                stateResult = sender.ActiveAgent.Tick(sender);
            }
            break;

          // Intercepting agent function override
          case 9:
            // Actions on startup
            if (init)
            {
                if (AIFEvadeTarget != null && AIFEvadeTarget(sender) == BehaveResult.Failure)
                {
                    stateResult = BehaveResult.Failure;
                    break;
                }
            }

            if (ATFEvadeTarget != null)
            {
                stateResult = ATFEvadeTarget(sender);
            }
            else
            { 
                // Ticking the connected agent
                stateResult = sender.ActiveAgent.Tick(sender);
            }
            break;

          // Intercepting agent function override
          case 14:
            // Actions on startup
            if (init)
            {
                if (AIFJump != null && AIFJump(sender) == BehaveResult.Failure)
                {
                    stateResult = BehaveResult.Failure;
                    break;
                }
            }

            if (ATFJump != null)
            {
                stateResult = ATFJump(sender);
            }
            else
            { 
                // Ticking the connected agent
                stateResult = sender.ActiveAgent.Tick(sender);
            }
            break;

          // Intercepting agent function override
          case 11:
            // Actions on startup
            if (init)
            {
                if (AIFFly != null && AIFFly(sender) == BehaveResult.Failure)
                {
                    stateResult = BehaveResult.Failure;
                    break;
                }
            }

            if (ATFFly != null)
            {
                stateResult = ATFFly(sender);
            }
            else
            { 
                // Ticking the connected agent
                stateResult = sender.ActiveAgent.Tick(sender);
            }
            break;

          // Intercepting agent function override
          case 7:
            // Actions on startup
            if (init)
            {
                if (AIFDragonSeekTarget != null && AIFDragonSeekTarget(sender) == BehaveResult.Failure)
                {
                    stateResult = BehaveResult.Failure;
                    break;
                }
            }

            if (ATFDragonSeekTarget != null)
            {
                stateResult = ATFDragonSeekTarget(sender);
            }
            else
            { 
                // Ticking the connected agent
                stateResult = sender.ActiveAgent.Tick(sender);
            }
            break;

          // Intercepting agent function override
          case 33:
            // Actions on startup
            if (init)
            {
                if (DIFIfRandom != null && DIFIfRandom(sender) == BehaveResult.Failure)
                {
                    stateResult = BehaveResult.Failure;
                    break;
                }
            }

            if (DTFIfRandom != null)
            {
                stateResult = DTFIfRandom(sender);
            }
            else
            { 
                // Ticking the connected agent
                stateResult = sender.ActiveAgent.Tick(sender);
            }
            break;

          // Intercepting agent function override
          case 28:
            // Actions on startup
            if (init)
            {
                if (DIFDuration != null && DIFDuration(sender) == BehaveResult.Failure)
                {
                    stateResult = BehaveResult.Failure;
                    break;
                }
            }

            if (DTFDuration != null)
            {
                stateResult = DTFDuration(sender);
            }
            else
            { 
                // Ticking the connected agent
                stateResult = sender.ActiveAgent.Tick(sender);
            }
            break;

          // Intercepting agent function override
          case 34:
            // Actions on startup
            if (init)
            {
                if (DIFIfTargetHigh != null && DIFIfTargetHigh(sender) == BehaveResult.Failure)
                {
                    stateResult = BehaveResult.Failure;
                    break;
                }
            }

            if (DTFIfTargetHigh != null)
            {
                stateResult = DTFIfTargetHigh(sender);
            }
            else
            { 
                // Ticking the connected agent
                stateResult = sender.ActiveAgent.Tick(sender);
            }
            break;

          // An id that matches no known node is logged and counts as a failure, which the calling
          // node treats like any failed action.
          default:
            // ERROR LOG
            Resources.LogError("Tree evaluation error: Invalid ID: " + id, new object[0]);
            stateResult = BehaveResult.Failure;
            break;
        }

        activeID = -1;
        activeStringParameter = string.Empty;
        activeFloatParameter = 0f;

        return stateResult;
    }

    /// <summary>
    /// Calling the corresponding agent function on a node in the tree by index
    /// </summary>
    public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter)
    {
        activeID = id;

        activeStringParameter = stringParameter;
        activeFloatParameter = floatParameter;

        // Switch between agent functions and evaluate it
        switch (id)
        {
          // Intercepting agent function override
          case 22:
            // Reset by forward
            if (ARFStop != null)
            {
                ARFStop(sender);
                activeID = -1;
                return;
            }
            break;

          // Intercepting agent function override
          case 20:
            // Reset by forward
            if (ARFStartAnimation != null)
            {
                ARFStartAnimation(sender);
                activeID = -1;
                return;
            }
            break;

          // Intercepting agent function override
          case 25:
            // Reset by forward
            if (ARFWait != null)
            {
                ARFWait(sender);
                activeID = -1;
                return;
            }
            break;

          // Intercepting agent function override
          case 1:
            // Reset by forward
            if (ARFAttack != null)
            {
                ARFAttack(sender);
                activeID = -1;
                return;
            }
            break;

          // Intercepting agent function override
          case 8:
            // Reset by forward
            if (ARFEnableBreath != null)
            {
                ARFEnableBreath(sender);
                activeID = -1;
                return;
            }
            break;

          // Intercepting agent function override
          case 9:
            // Reset by forward
            if (ARFEvadeTarget != null)
            {
                ARFEvadeTarget(sender);
                activeID = -1;
                return;
            }
            break;

          // Intercepting agent function override
          case 14:
            // Reset by forward
            if (ARFJump != null)
            {
                ARFJump(sender);
                activeID = -1;
                return;
            }
            break;

          // Intercepting agent function override
          case 11:
            // Reset by forward
            if (ARFFly != null)
            {
                ARFFly(sender);
                activeID = -1;
                return;
            }
            break;

          // Intercepting agent function override
          case 7:
            // Reset by forward
            if (ARFDragonSeekTarget != null)
            {
                ARFDragonSeekTarget(sender);
                activeID = -1;
                return;
            }
            break;

          // Intercepting agent function override
          case 33:
            // Reset by forward
            if (DRFIfRandom != null)
            {
                DRFIfRandom(sender);
                activeID = -1;
                return;
            }
            break;

          // Intercepting agent function override
          case 28:
            // Reset by forward
            if (DRFDuration != null)
            {
                DRFDuration(sender);
                activeID = -1;
                return;
            }
            break;

          // Intercepting agent function override
          case 34:
            // Reset by forward
            if (DRFIfTargetHigh != null)
            {
                DRFIfTargetHigh(sender);
                activeID = -1;
                return;
            }
            break;

          default:
            break;
        }

        // Reset by calling agent function
        sender.ActiveAgent.Reset(sender);

        activeID = -1;
        activeStringParameter = string.Empty;
        activeFloatParameter = 0f;
    }

    /// <summary>
    /// Setting forward function instances by their action ID
    /// </summary>
    public override bool SetInitForward(int id, TickForward init)
    {
        switch (id)
        {
          case 22:
            AIFStop = init;
            break;
          case 20:
            AIFStartAnimation = init;
            break;
          case 25:
            AIFWait = init;
            break;
          case 1:
            AIFAttack = init;
            break;
          case 8:
            AIFEnableBreath = init;
            break;
          case 9:
            AIFEvadeTarget = init;
            break;
          case 14:
            AIFJump = init;
            break;
          case 11:
            AIFFly = init;
            break;
          case 7:
            AIFDragonSeekTarget = init;
            break;
          case 33:
            DIFIfRandom = init;
            break;
          case 28:
            DIFDuration = init;
            break;
          case 34:
            DIFIfTargetHigh = init;
            break;
          default:
            return false;
        }
        return true;
    }
    /// <summary>
    /// Setting forward function instances by their action ID
    /// </summary>
    public override bool SetTickForward(int id, TickForward tick)
    {
        switch (id)
        {
          case 22:
            ATFStop = tick;
            break;
          case 20:
            ATFStartAnimation = tick;
            break;
          case 25:
            ATFWait = tick;
            break;
          case 1:
            ATFAttack = tick;
            break;
          case 8:
            ATFEnableBreath = tick;
            break;
          case 9:
            ATFEvadeTarget = tick;
            break;
          case 14:
            ATFJump = tick;
            break;
          case 11:
            ATFFly = tick;
            break;
          case 7:
            ATFDragonSeekTarget = tick;
            break;
          case 33:
            DTFIfRandom = tick;
            break;
          case 28:
            DTFDuration = tick;
            break;
          case 34:
            DTFIfTargetHigh = tick;
            break;
          default:
            return false;
        }
        return true;
    }
    /// <summary>
    /// Setting forward function instances by their action ID
    /// </summary>
    public override bool SetResetForward(int id, ResetForward reset)
    {
        switch (id)
        {
          case 22:
            ARFStop = reset;
            break;
          case 20:
            ARFStartAnimation = reset;
            break;
          case 25:
            ARFWait = reset;
            break;
          case 1:
            ARFAttack = reset;
            break;
          case 8:
            ARFEnableBreath = reset;
            break;
          case 9:
            ARFEvadeTarget = reset;
            break;
          case 14:
            ARFJump = reset;
            break;
          case 11:
            ARFFly = reset;
            break;
          case 7:
            ARFDragonSeekTarget = reset;
            break;
          case 33:
            DRFIfRandom = reset;
            break;
          case 28:
            DRFDuration = reset;
            break;
          case 34:
            DRFIfTargetHigh = reset;
            break;
          default:
            return false;
        }
        return true;
    }

    /// <summary>
    /// Forwards are in a Tree cache tied to the agent identified by functions names
    /// </summary>
    public override void ReflectForwards(object target)
    {
        // A null agent leaves every forward unset, so every node falls back to the agent's Tick
        // and Reset.
        if (target == null)
        {
            return;
        }

        ReflectForwards(target, 22, "StopAction");
        ReflectForwards(target, 20, "StartAnimationAction");
        ReflectForwards(target, 25, "WaitAction");
        ReflectForwards(target, 1, "AttackAction");
        ReflectForwards(target, 8, "EnableBreathAction");
        ReflectForwards(target, 9, "EvadeTargetAction");
        ReflectForwards(target, 14, "JumpAction");
        ReflectForwards(target, 11, "FlyAction");
        ReflectForwards(target, 7, "DragonSeekTargetAction");
        ReflectForwards(target, 33, "IfRandomDecorator");
        ReflectForwards(target, 28, "DurationDecorator");
        ReflectForwards(target, 34, "IfTargetHighDecorator");
    }

    // Tick function of the Sequence Composite node (0)
    private BehaveResult Tick0(Tree sender)
    {
        // Marks node 0 as touched so Reset0 does real work. The Reset methods skip any node whose
        // rst flag is false, so a tree that was never ticked resets without calling into the
        // agent.
        rst0 = true;
        SetActiveComponent(0);
        BehaveResult result;
        switch (idx0)
        {
            case 0:
                result = Tick1(sender);
                break;
            case 1:
                result = Tick2(sender);
                break;
            case 2:
                result = Tick3(sender);
                break;
            case 3:
                result = Tick7(sender);
                break;
            // An idx0 outside 0 to 3 is treated as a finished sequence. The tree resets and
            // reports Success rather than failing.
            default:
                // Silent reset
                Reset0(sender);
                return BehaveResult.Success;
        }
        switch (result)
        {
            case BehaveResult.Success:
                idx0 += 1;
                // With four children (0 to 3), reaching 4 means the whole sequence succeeded. The
                // tree resets so the next tick starts again at the run animation.
                if (idx0 >= 4)
                {
                    // Silent reset
                    Reset0(sender);
                    return BehaveResult.Success;
                }
                // Only a success of the first child (idx0 becomes 1) re-enters Tick0 in the same
                // tick. After that, seek, the high-target branch and the reference tree each start
                // on the next tick, and Running is returned in between.
                switch(idx0-1)
                {
                    case 0:
                        return Tick0(sender);
                    default:
                        return BehaveResult.Running;
                }
            // Any child failure fails the whole sequence and rewinds idx0 to 0, so the next tick
            // restarts from the first child.
            case BehaveResult.Failure:
                // Silent reset
                Reset0(sender);
                return BehaveResult.Failure;
            default:
                return BehaveResult.Running;
        }
    }

    private void Reset0(Tree sender)
    {
        // A node that was not ticked since its last reset is skipped. This keeps repeated resets
        // cheap and avoids sending extra agent resets.
        if (rst0 == false)
        {
            return;
        }
        idx0 = 0;
        Reset1(sender);
        Reset2(sender);
        Reset3(sender);
        Reset7(sender);
        rst0 = false;
    }

    // Tick function of the StartAnimationAction Action node (1)
    private BehaveResult Tick1(Tree sender)
    {
        rst1 = true;
        SetActiveComponent(1);
        // Id 20 routes to the StartAnimation forwards in TickAgent. "Run" reaches the agent as the
        // string parameter. Reset1 must pass the same id and arguments.
        BehaveResult action = sender.TickAgent(20, init1, sender, "Run", 0f);
        sender.LastTickedAction = 20;
        // init1 stays true after a finished run, so the next tick passes init=true and the startup
        // forward runs again. It becomes false only while the action reports Running.
        init1 = action != BehaveResult.Running;
        switch (action)
        {
            case BehaveResult.Success:
                // Resetting Action outright
                Reset1(sender);
                return BehaveResult.Success;
            case BehaveResult.Failure:
                // Resetting Action outright
                Reset1(sender);
                return BehaveResult.Failure;
            default:
                // Running
                return BehaveResult.Running;
        }
    }

    private void Reset1(Tree sender)
    {
        if (rst1 == false)
        {
            return;
        }
        init1 = true;
        // ResetAgent calls the reset forward if one is set, and otherwise the agent's own Reset.
        // Either way the agent is told the action was interrupted or finished.
        sender.ResetAgent(20, sender, "Run", 0f);
        rst1 = false;
    }

    // Tick function of the DragonSeekTargetAction Action node (2)
    private BehaveResult Tick2(Tree sender)
    {
        rst2 = true;
        SetActiveComponent(2);
        // Id 7 is the DragonSeekTarget action, and 2f is its float parameter. Do not confuse this
        // id with component 7, which is the reference tree in SetActiveComponent.
        BehaveResult action = sender.TickAgent(7, init2, sender, "", 2f);
        sender.LastTickedAction = 7;
        init2 = action != BehaveResult.Running;
        switch (action)
        {
            case BehaveResult.Success:
                // Resetting Action outright
                Reset2(sender);
                return BehaveResult.Success;
            case BehaveResult.Failure:
                // Resetting Action outright
                Reset2(sender);
                return BehaveResult.Failure;
            default:
                // Running
                return BehaveResult.Running;
        }
    }

    private void Reset2(Tree sender)
    {
        if (rst2 == false)
        {
            return;
        }
        init2 = true;
        sender.ResetAgent(7, sender, "", 2f);
        rst2 = false;
    }

    // Tick function of the IfTargetHighDecorator Decorator node (3)
    private BehaveResult Tick3(Tree sender)
    {
        rst3 = true;
        SetActiveComponent(3);
        BehaveResult boolean = sender.TickAgent(34, init3, sender, "", 0f);
        sender.LastTickedDecorator = 34;
        // This decorator only gates the branch. Success runs the jump-then-fly sequence, Failure
        // skips it, and Running keeps ticking the branch while the condition is undecided.
        switch (boolean)
        {
            case BehaveResult.Success:
                BehaveResult state = Tick4(sender);
                switch(state)
                {
			        case BehaveResult.Success:
                        // Resetting Decorator outright
                        Reset3(sender);
                        return BehaveResult.Success;
			        case BehaveResult.Failure:
                        // Resetting Decorator outright
                        Reset3(sender);
                        return BehaveResult.Failure;
			        default:
				        // Clearing init3 means later ticks of the condition are not treated as a
				        // fresh start. Reset3 sets it back to true.
				        init3 = false;
				        return BehaveResult.Running;
		        }
            // When the target is not high, the branch is skipped but reported as Success. The
            // outer sequence then moves on to the reference tree instead of failing.
            case BehaveResult.Failure:
                // Resetting Decorator
                Reset3(sender);
                return BehaveResult.Success;
            // While the condition reports Running, the child sequence is still ticked. Its
            // finished results are thrown away after a reset, so only Running comes back to the
            // parent.
            default:
                switch (Tick4(sender))
                {
                    case BehaveResult.Success:
                        Reset4(sender);
                        break;
                    case BehaveResult.Failure:
                        Reset4(sender);
                        break;
                }
                init3 = false;
                return BehaveResult.Running;
        }
    }

    private void Reset3(Tree sender)
    {
        if (rst3 == false)
        {
            return;
        }
        init3 = true;
        sender.ResetAgent(34, sender, "", 0f);
        // Resetting the decorator also rewinds the jump/fly sequence. A later pass therefore
        // begins again with the jump.
        Reset4(sender);
        rst3 = false;
    }

    // Tick function of the Sequence Composite node (4)
    private BehaveResult Tick4(Tree sender)
    {
        rst4 = true;
        SetActiveComponent(4);
        BehaveResult result;
        switch (idx4)
        {
            case 0:
                result = Tick5(sender);
                break;
            case 1:
                result = Tick6(sender);
                break;
            // An out-of-range idx4 counts as a completed sequence. The sequence resets and reports
            // Success.
            default:
                // Silent reset
                Reset4(sender);
                return BehaveResult.Success;
        }
        switch (result)
        {
            case BehaveResult.Success:
                idx4 += 1;
                // The sequence has two children, jump and fly, so an index of 2 means both
                // succeeded.
                if (idx4 >= 2)
                {
                    // Silent reset
                    Reset4(sender);
                    return BehaveResult.Success;
                }
                // Both a jump success and a fly success re-enter Tick4 at once. A jump that
                // succeeds therefore starts flying in the same tick. When fly succeeds, idx4
                // reaches 2 and the check above ends the sequence before this point.
                switch(idx4-1)
                {
                    case 0:
                        return Tick4(sender);
                    case 1:
                        return Tick4(sender);
                    default:
                        return BehaveResult.Running;
                }
            case BehaveResult.Failure:
                // Silent reset
                Reset4(sender);
                return BehaveResult.Failure;
            default:
                return BehaveResult.Running;
        }
    }

    private void Reset4(Tree sender)
    {
        if (rst4 == false)
        {
            return;
        }
        idx4 = 0;
        Reset5(sender);
        Reset6(sender);
        rst4 = false;
    }

    // Tick function of the JumpAction Action node (5)
    private BehaveResult Tick5(Tree sender)
    {
        rst5 = true;
        SetActiveComponent(5);
        BehaveResult action = sender.TickAgent(14, init5, sender, "", 0f);
        sender.LastTickedAction = 14;
        init5 = action != BehaveResult.Running;
        switch (action)
        {
            case BehaveResult.Success:
                // Resetting Action outright
                Reset5(sender);
                return BehaveResult.Success;
            case BehaveResult.Failure:
                // Resetting Action outright
                Reset5(sender);
                return BehaveResult.Failure;
            default:
                // Running
                return BehaveResult.Running;
        }
    }

    private void Reset5(Tree sender)
    {
        if (rst5 == false)
        {
            return;
        }
        init5 = true;
        sender.ResetAgent(14, sender, "", 0f);
        rst5 = false;
    }

    // Tick function of the FlyAction Action node (6)
    private BehaveResult Tick6(Tree sender)
    {
        rst6 = true;
        SetActiveComponent(6);
        BehaveResult action = sender.TickAgent(11, init6, sender, "", 0f);
        sender.LastTickedAction = 11;
        init6 = action != BehaveResult.Running;
        switch (action)
        {
            case BehaveResult.Success:
                // Resetting Action outright
                Reset6(sender);
                return BehaveResult.Success;
            case BehaveResult.Failure:
                // Resetting Action outright
                Reset6(sender);
                return BehaveResult.Failure;
            default:
                // Running
                return BehaveResult.Running;
        }
    }

    private void Reset6(Tree sender)
    {
        if (rst6 == false)
        {
            return;
        }
        init6 = true;
        sender.ResetAgent(11, sender, "", 0f);
        rst6 = false;
    }

    // Tick function of the reference tree node (7)
    private BehaveResult Tick7(Tree sender)
    {
        rst7 = true;
        SetActiveComponent(7);
        // The sub-tree is ticked with the outer tree's agent and data. Its own Tick clears these
        // after running, so only the outer values are used here.
        BehaveResult action = ref7.Tick(sender.ActiveAgent, sender, sender.ActiveData);
        switch (action)
        {
            case BehaveResult.Success:
                // Resetting Branch outright
                Reset7(sender);
                return BehaveResult.Success;
            case BehaveResult.Failure:
                // Resetting Branch outright
                Reset7(sender);
                return BehaveResult.Failure;
            default:
                // Running
                return BehaveResult.Running;
        }
    }

    private void Reset7(Tree sender)
    {
        if (rst7 == false)
        {
            return;
        }
        // Reset is sent to the sub-tree instance held in ref7. If the sub-tree is mid-tick, its
        // Reset is deferred by its own tickActive check.
        ref7.Reset(sender.ActiveAgent, sender, sender.ActiveData);
        rst7 = false;
    }
}
