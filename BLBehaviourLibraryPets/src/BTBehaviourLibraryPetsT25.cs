/*
 * Runs a behaviour tree that starts at its root by running a Stop action and then a priority
 * selector that picks one of two sequences: a fly-attack animation followed by an attack, or a
 * breath-fire animation, a short wait, a breath enable, an attack, a longer wait and a random
 * chance of running a referenced sub-tree. Tick enters the root, and each TickN/ResetN pair
 * handles one node, keeping per-node index, init and reset flags in fields so that a Running node
 * resumes where it stopped on the next tick. Leaf nodes call TickAgent and ResetAgent on the
 * sender tree, which dispatch by ID to bound forward delegates or fall back to the agent. A Reset
 * requested during a tick is deferred until that tick has returned.
 */
using System;
using Behave.Runtime;

/// <summary>
/// Generated tree class containing run-time tree structure and library implementation.<br>
/// Tree visualization (can be pasted on http://www.webgraphviz.com/): <br>
/// digraph tree25 {
/// node [shape=box]; 
/// rankdir=LR;
/// 0[label="Sel0:FLYING/DragonAttackFly" shape="octagon"];
/// 0->{1,2};
/// 1[label="Action1:Stop"];
/// 2[label="Sel2:No Name" shape="ellipse"];
/// 2->{3,6};
/// 3[label="Seq3:No Name" shape="cds"];
/// 3->{4,5};
/// 4[label="Action4:StartAnimation(Param:'Fly attack')"];
/// 5[label="Action5:Attack"];
/// 6[label="Seq6:No Name" shape="cds"];
/// 6->{7,8,9,10,11,12};
/// 7[label="Action7:StartAnimation(Param:'Fly breath fire')"];
/// 8[label="Action8:Wait(Param:'0.1')"];
/// 9[label="Action9:EnableBreath(Param:'True')"];
/// 10[label="Action10:Attack"];
/// 11[label="Action11:Wait(Param:'1')"];
/// 12[label="Dec12:IfRandom(Param:'0.5')"];
/// 12->13;
/// 13[label="Tree13:No Name" shape="house"];
/// }
/// Version: 1.0
/// </summary>
public partial class BTBehaviourLibraryPetsT25 : Tree 
{
    /// <summary>
    /// Returns the library actions type.
    /// </summary>
    public override Type LibraryActions { get { return typeof(BLBehaviourLibraryPets.ActionType); } }
    
    // -------------------------------------------------------------------------
    // Run-time variables
    private float activeFloatParameter;
    /// <summary>
    /// Agent and data passed to Tick or Reset; they are set only while that call runs and are
    /// cleared to null afterwards.
    /// </summary>
    private IAgent activeAgent;
    private object activeData;
    private Tree activeReferenceTree;
    private float lastTickTime;
    
    /// <summary>
    /// Holds the ID written by whichever of the LastTickedAction or LastTickedDecorator setters ran
    /// last.
    /// </summary>
    private int lastTicked;
    /// <summary>
    /// Component number most recently entered through SetActiveComponent; it is -1 until the first
    /// tick.
    /// </summary>
    private int activeComponent = -1;
    /// <summary>
    /// ID of the action or decorator that TickAgent or ResetAgent is dispatching; it is -1 while no
    /// dispatch is in progress.
    /// </summary>
    private int activeID = -1;
    /// <summary>
    /// String parameter of the node being dispatched; TickAgent resets it to empty once the
    /// dispatch finishes.
    /// </summary>
    private string activeStringParameter = string.Empty;
    private BLBehaviourLibraryPets.ContextType activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
    private BLBehaviourLibraryPets.ActionType lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
    private BLBehaviourLibraryPets.DecoratorType lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
    
    /// <summary>
    /// Set for the duration of Tick so that a Reset called from inside the tick is recorded in
    /// resetRequest and not run at once.
    /// </summary>
    private bool tickActive;
    /// <summary>
    /// Set when Reset is called during a tick; Tick checks it after the root returns and then runs
    /// the deferred Reset.
    /// </summary>
    private bool resetRequest;
    private bool init;
    
    /// <summary>
    /// Per-node init flags: true means the node's next TickAgent call passes init=true, so the init
    /// forward runs first. A flag stays false only while its node keeps returning Running, and the
    /// node's Reset sets it back to true.
    /// </summary>
    private bool init1 = true;
    private bool init2 = true;
    private bool init4 = true;
    private bool init5 = true;
    private bool init7 = true;
    private bool init8 = true;
    private bool init9 = true;
    private bool init10 = true;
    private bool init11 = true;
    private bool init12 = true;
    // -------------------------------------------------------------------------
    
    // Sub-tree references
    private BTBehaviourLibraryPetsT37 ref13 = new BTBehaviourLibraryPetsT37();
    
    // -------------------------------------------------------------------------
    // Forwarded methods:
    private TickForward AIFStop;
    /// <summary>
    /// Each action and decorator has a triple of forwards: an init forward (IF), called only on a
    /// node's first tick; a tick forward (TF), called on every tick; and a reset forward (RF). A
    /// null forward makes TickAgent or ResetAgent fall back to the agent's own Tick or Reset.
    /// </summary>
    private TickForward ATFStop;
    private ResetForward ARFStop;
    private TickForward AIFStartAnimation;
    private TickForward ATFStartAnimation;
    private ResetForward ARFStartAnimation;
    private TickForward AIFEvadeTarget;
    private TickForward ATFEvadeTarget;
    private ResetForward ARFEvadeTarget;
    private TickForward AIFFlyRandomDir;
    private TickForward ATFFlyRandomDir;
    private ResetForward ARFFlyRandomDir;
    private TickForward AIFFlyRandomDirHorisontal;
    private TickForward ATFFlyRandomDirHorisontal;
    private ResetForward ARFFlyRandomDirHorisontal;
    private TickForward AIFWait;
    private TickForward ATFWait;
    private ResetForward ARFWait;
    private TickForward AIFAttack;
    private TickForward ATFAttack;
    private ResetForward ARFAttack;
    private TickForward AIFEnableBreath;
    private TickForward ATFEnableBreath;
    private ResetForward ARFEnableBreath;
    private TickForward DIFDuration;
    private TickForward DTFDuration;
    private ResetForward DRFDuration;
    private TickForward DIFIfRandom;
    private TickForward DTFIfRandom;
    private ResetForward DRFIfRandom;
    // -------------------------------------------------------------------------
    
    // -------------------------------------------------------------------------
    // Component running state variables
    private int idx0;
    /// <summary>
    /// idxN is the child cursor of a composite node, and rstN marks that node N has been ticked
    /// since its last reset. ResetN returns without doing anything while rstN is false, so nodes
    /// that never ran are not reset again.
    /// </summary>
    private bool rst0;
    private bool rst1;
    private int idx2;
    private bool rst2;
    private int idx3;
    private bool rst3;
    private bool rst4;
    private bool rst5;
    private int idx6;
    private bool rst6;
    private bool rst7;
    private bool rst8;
    private bool rst9;
    private bool rst10;
    private bool rst11;
    private bool rst12;
    private bool rst13;
    
    // -------------------------------------------------------------------------
    #region Construction and destruction.

    /// <summary>
    /// Initializes a new instance of the BTBehaviourLibraryPetsT25 class.
    /// </summary>
    internal BTBehaviourLibraryPetsT25()
    {
        // This constructor only runs Core.Init; it does not call base.Init or bind any forwards.
        Core.Init();
    }
    
    /// <summary>
    /// Initializes a new instance of the BTBehaviourLibraryPetsT25 class.
    /// </summary>
    /// <param name="agent"></param>
    internal BTBehaviourLibraryPetsT25(IAgent agent)
    : this(agent, true)
    {
    }
    
    /// <summary>
    /// Initializes a new instance of the BTBehaviourLibraryPetsT25 class.
    /// </summary>
    /// <param name="agent"></param>
    /// <param name="reflectAgent"></param>
    internal BTBehaviourLibraryPetsT25(IAgent agent, bool reflectAgent)
    {
        // The core is initialised before base.Init receives the agent.
        Core.Init();
        
        if( resetRequest )
        {
        }
        
        // Initialize the tree base.
        base.Init(agent);
        
        // When reflectAgent is true, methods on the agent object whose names match the action and
        // decorator names are bound as forwards.
        if( reflectAgent )
        {
            ReflectForwards(agent);
        }
    }
    #endregion
    
    /// <summary>
    /// Returns the name of the tree.
    /// </summary>
    public override string Name
    {
        get { return "FLYING/DragonAttackFly"; }
    }
    
    /// <summary>
    /// Returns the name of the tree overriden by ToString method.
    /// </summary>
    /// <returns></returns>
    public override string ToString()
    {
        return "FLYING/DragonAttackFly";
    }
    
    /// <summary>
    /// Returns the index of the surrent component (action/decorator) in being execution.
    /// </summary>
    public override int ActiveComponent
    {
        // Holds the last component number passed to SetActiveComponent, e.g. 12 while the IfRandom
        // decorator is being ticked.
        get { return activeComponent; }
    }
    
    public override int ActiveContext
    {
        // Stores the raw int as a ContextType; Reset sets it back to Unknown.
        set { this.activeContext = (BLBehaviourLibraryPets.ContextType)value; }
    }
    
    public override float Frequency
    {
        get { return 3f; }
    }
    
    /// <summary>
    /// Returns the string parameter of the active not leaf node action/decorator on the tick function.
    /// </summary>
    public override string ActiveStringParameter
    {
        get { return this.activeStringParameter; }
    }
    
    /// <summary>
    /// Returns the float parameter of the active not leaf node action/decorator on the tick function.
    /// </summary>
    public override float ActiveFloatParameter
    {
        get { return this.activeFloatParameter; }
    }
    
    /// <summary>
    /// Returns the active agent in the tick or wait event time. It is only valid on the tick event function.
    /// </summary>
    public override IAgent ActiveAgent
    {
        get { return this.activeAgent; }
    }
    
    /// <summary>
    /// Returns the active data in the tick or wait event time. It will be null if no data was fed on the
    /// Tick(Agent, Data) function. It is only valid on the tick event function.
    /// </summary>
    public override object ActiveData
    {
        get { return this.activeData; }
    }
    
    /// <summary>
    /// Returns the reference of the active tree. Valid only during time ticked.
    /// </summary>
    public override Tree ActiveReferenceTree
    {
        get { return activeReferenceTree; }
    }
    
    /// <summary>
    /// Returns the assets data as a serialized byte array.
    /// </summary>
    public override byte[] AssetData
    {
        get { return null; }
    }
    
    /// <summary>
    /// Returns and sets tree selected for debugging.
    /// </summary>
    public override bool Plugged
    {
        // The getter returns true whatever is assigned, because the setter discards its value.
        get { return true; }
        set {}
    }
    
    /// <summary>
    /// Sets the last ticked action/decorator. Used internally when references are used.
    /// </summary>
    public override int LastTickedAction
    {
        set
        {
            // Stores the action ID and mirrors it into lastTicked, so lastTicked holds whichever
            // action or decorator was set last.
            this.lastTickedAction = (BLBehaviourLibraryPets.ActionType)value;
            this.lastTicked = (int)lastTickedAction;
        }
    }
    
    /// <summary>
    /// Sets the last ticked action/decorator. Used internally when references are used.
    /// </summary>
    public override int LastTickedDecorator
    {
        set
        {
            // Also writes lastTicked, so this setter replaces any action ID stored there before.
            this.lastTickedDecorator = (BLBehaviourLibraryPets.DecoratorType)value;
            this.lastTicked = (int)lastTickedDecorator;
        }
    }
    
    /// <summary>
    /// Sets the active component id. Used internally when references are used.
    /// </summary>
    /// <param name="id"></param>
    private void SetActiveComponent(int id)
    {
        // Only component 13, the reference node, has a sub-tree. Every other ID clears
        // activeReferenceTree, so ActiveReferenceTree points to ref13 only while node 13 is being
        // entered.
        activeComponent = id;
        switch(id)
        {
            case 13: activeReferenceTree = ref13; break;
            default: activeReferenceTree = null; break;
        }
    }
    
    /// <summary>
    /// Ticks the tree and returns the state of the first node in a BehaviourResult instance 
    /// (Running, Success or Failure).
    /// Pushes the function forwards starting at the root node.
    /// </summary>
    /// <param name="agent"></param>
    /// <param name="sender"></param>
    /// <param name="data"></param>
    /// <returns></returns>
    public override BehaveResult Tick(IAgent agent, Tree sender, object data)
    {
        // tickActive must be set before the root is entered, so that any Reset called during the
        // tick only sets resetRequest.
        tickActive = true;
        activeAgent = agent;
        activeData = data;
        lastTickTime = Resources.Time;
        // The root result is the tree's result. Nodes that return Running keep their cursors and
        // init flags, so the next Tick resumes from the same leaf.
        BehaveResult ret = Tick0(sender);
        // Agent and data are cleared before a deferred Reset runs; Reset then sets them again from
        // its own arguments.
        activeData = null;
        activeAgent = null;
        tickActive = false;
        // Runs a Reset that was requested while the tick was in progress; tickActive is already
        // false, so this Reset is carried out.
        if (resetRequest)
        {
            Reset(agent, sender, data);
        }
        return ret;
    }
    
    /// <summary>
    /// Resets the tree and the action/decorator state cache.
    /// </summary>
    public override void Reset(IAgent agent, Tree sender, object data)
    {
        // While a tick is in progress, the reset is only recorded; Tick runs it after the root
        // returns.
        if (tickActive)
        {
            resetRequest = true;
            return;
        }
        resetRequest = false;
        activeAgent = agent;
        activeData = data;
        // Reset0 walks down the tree through each node's reset guard, calling ResetAgent only for
        // nodes that ran since their last reset.
        Reset0(sender);
        activeData = null;
        activeAgent = null;
        // The last-ticked IDs and the context are cleared after the node resets, so the nodes'
        // reset forwards run while these values still hold what the tick left.
        this.lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
        this.lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
        this.activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
    }
    
    /// <summary>
    /// Ticks code based actions and decorators starting at the root node.
    /// </summary>
    /// <param name="id"></param>
    /// <param name="init"></param>
    /// <param name="sender"></param>
    /// <param name="stringParameter"></param>
    /// <param name="floatParameter"></param>
    /// <returns></returns>
    public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter)
    {
        // This initial Success is kept only if a case below overwrites it; each case assigns ret,
        // and the default returns Failure.
        BehaveResult ret = BehaveResult.Success;
        this.activeID = id;
        this.init = init;
        this.activeStringParameter = stringParameter;
        this.activeFloatParameter = floatParameter;
        // Each case runs the same way. On a node's first tick (init true), the init forward runs,
        // and a Failure from it ends the call with Failure. Otherwise the tick forward gives the
        // result in that same call, or the sender's agent ticks when no tick forward is bound. For
        // example, if ID 25 (Wait) has an init forward that returns Success, ATFWait is called
        // right after it.
        switch( id )
        {
            case 22:
                if( init && this.AIFStop != null && this.AIFStop(sender) == BehaveResult.Failure )
                {
                    ret = BehaveResult.Failure;
                }
                else if( this.ATFStop != null )
                {
                    ret = this.ATFStop(sender);
                }
                else
                {
                    // With no tick forward bound, the agent itself decides the result; it can read
                    // the ID and parameters through ActiveID, ActiveStringParameter and
                    // ActiveFloatParameter.
                    ret = sender.ActiveAgent.Tick(sender);
                }
                break;
            case 20:
                if( init && this.AIFStartAnimation != null && this.AIFStartAnimation(sender) == BehaveResult.Failure )
                {
                    ret = BehaveResult.Failure;
                }
                else if( this.ATFStartAnimation != null )
                {
                    ret = this.ATFStartAnimation(sender);
                }
                else
                {
                    ret = sender.ActiveAgent.Tick(sender);
                }
                break;
            case 9:
                if( init && this.AIFEvadeTarget != null && this.AIFEvadeTarget(sender) == BehaveResult.Failure )
                {
                    ret = BehaveResult.Failure;
                }
                else if( this.ATFEvadeTarget != null )
                {
                    ret = this.ATFEvadeTarget(sender);
                }
                else
                {
                    ret = sender.ActiveAgent.Tick(sender);
                }
                break;
            case 12:
                if( init && this.AIFFlyRandomDir != null && this.AIFFlyRandomDir(sender) == BehaveResult.Failure )
                {
                    ret = BehaveResult.Failure;
                }
                else if( this.ATFFlyRandomDir != null )
                {
                    ret = this.ATFFlyRandomDir(sender);
                }
                else
                {
                    ret = sender.ActiveAgent.Tick(sender);
                }
                break;
            case 13:
                if( init && this.AIFFlyRandomDirHorisontal != null && this.AIFFlyRandomDirHorisontal(sender) == BehaveResult.Failure )
                {
                    ret = BehaveResult.Failure;
                }
                else if( this.ATFFlyRandomDirHorisontal != null )
                {
                    ret = this.ATFFlyRandomDirHorisontal(sender);
                }
                else
                {
                    ret = sender.ActiveAgent.Tick(sender);
                }
                break;
            case 25:
                if( init && this.AIFWait != null && this.AIFWait(sender) == BehaveResult.Failure )
                {
                    ret = BehaveResult.Failure;
                }
                else if( this.ATFWait != null )
                {
                    ret = this.ATFWait(sender);
                }
                else
                {
                    ret = sender.ActiveAgent.Tick(sender);
                }
                break;
            case 1:
                if( init && this.AIFAttack != null && this.AIFAttack(sender) == BehaveResult.Failure )
                {
                    ret = BehaveResult.Failure;
                }
                else if( this.ATFAttack != null )
                {
                    ret = this.ATFAttack(sender);
                }
                else
                {
                    ret = sender.ActiveAgent.Tick(sender);
                }
                break;
            case 8:
                if( init && this.AIFEnableBreath != null && this.AIFEnableBreath(sender) == BehaveResult.Failure )
                {
                    ret = BehaveResult.Failure;
                }
                else if( this.ATFEnableBreath != null )
                {
                    ret = this.ATFEnableBreath(sender);
                }
                else
                {
                    ret = sender.ActiveAgent.Tick(sender);
                }
                break;
            case 28:
                if( init && this.DIFDuration != null && this.DIFDuration(sender) == BehaveResult.Failure )
                {
                    ret = BehaveResult.Failure;
                }
                else if( this.DTFDuration != null )
                {
                    ret = this.DTFDuration(sender);
                }
                else
                {
                    ret = sender.ActiveAgent.Tick(sender);
                }
                break;
            case 33:
                if( init && this.DIFIfRandom != null && this.DIFIfRandom(sender) == BehaveResult.Failure )
                {
                    ret = BehaveResult.Failure;
                }
                else if( this.DTFIfRandom != null )
                {
                    ret = this.DTFIfRandom(sender);
                }
                else
                {
                    ret = sender.ActiveAgent.Tick(sender);
                }
                break;
            default:
                // An ID outside the ten handled above is logged and treated as Failure, so the
                // calling node fails and resets.
                Resources.LogError("Tree evaluation error: Invalid ID: " + id);
                ret = BehaveResult.Failure;
                break;
        }
        // The dispatch context is cleared after every dispatch. The init field is not cleared, so
        // it keeps the value of the last call.
        this.activeID = -1;
        this.activeStringParameter = string.Empty;
        this.activeFloatParameter = 0f;
        return ret;
    }
    
    /// <summary>
    /// Resets code based actions and decorators starting at the root node.
    /// </summary>
    /// <param name="id"></param>
    /// <param name="sender"></param>
    /// <param name="stringParameter"></param>
    /// <param name="floatParameter"></param>
    public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter)
    {
        this.activeID = id;
        this.activeStringParameter = stringParameter;
        this.activeFloatParameter = floatParameter;
        switch( id )
        {
            case 22:
                // When a reset forward is bound, it replaces the agent's Reset. The early return
                // clears only activeID, so the string and float parameters keep the values passed
                // in.
                if( this.ARFStop != null )
                {
                    this.ARFStop(sender);
                    this.activeID = -1;
                    return;
                }
                break;
            case 20:
                if( this.ARFStartAnimation != null )
                {
                    this.ARFStartAnimation(sender);
                    this.activeID = -1;
                    return;
                }
                break;
            case 9:
                if( this.ARFEvadeTarget != null )
                {
                    this.ARFEvadeTarget(sender);
                    this.activeID = -1;
                    return;
                }
                break;
            case 12:
                if( this.ARFFlyRandomDir != null )
                {
                    this.ARFFlyRandomDir(sender);
                    this.activeID = -1;
                    return;
                }
                break;
            case 13:
                if( this.ARFFlyRandomDirHorisontal != null )
                {
                    this.ARFFlyRandomDirHorisontal(sender);
                    this.activeID = -1;
                    return;
                }
                break;
            case 25:
                if( this.ARFWait != null )
                {
                    this.ARFWait(sender);
                    this.activeID = -1;
                    return;
                }
                break;
            case 1:
                if( this.ARFAttack != null )
                {
                    this.ARFAttack(sender);
                    this.activeID = -1;
                    return;
                }
                break;
            case 8:
                if( this.ARFEnableBreath != null )
                {
                    this.ARFEnableBreath(sender);
                    this.activeID = -1;
                    return;
                }
                break;
            case 28:
                if( this.DRFDuration != null )
                {
                    this.DRFDuration(sender);
                    this.activeID = -1;
                    return;
                }
                break;
            case 33:
                if( this.DRFIfRandom != null )
                {
                    this.DRFIfRandom(sender);
                    this.activeID = -1;
                    return;
                }
                break;
        }
        // Reached when no reset forward is bound for the ID or when the ID is not one of the ten
        // handled, so any unknown ID falls back to the agent's Reset.
        sender.ActiveAgent.Reset(sender);
        this.activeID = -1;
        this.activeStringParameter = string.Empty;
        this.activeFloatParameter = 0f;
    }
    
    /// <summary>
    /// Sets the a init forward delegate function for code based node actions and decorators.
    /// Overrides a method from the Tree base class. Impementation of the method is auto-generated.
    /// </summary>
    /// <param name="id"></param>
    /// <param name="init"></param>
    /// <returns></returns>
    public override bool SetInitForward(int id, TickForward init)
    {
        // Binds the init forward for one action or decorator ID; passing null unbinds it, and
        // TickAgent then skips the init step.
        switch( id )
        {
            case 22:
                this.AIFStop = init;
                break;
            case 20:
                this.AIFStartAnimation = init;
                break;
            case 9:
                this.AIFEvadeTarget = init;
                break;
            case 12:
                this.AIFFlyRandomDir = init;
                break;
            case 13:
                this.AIFFlyRandomDirHorisontal = init;
                break;
            case 25:
                this.AIFWait = init;
                break;
            case 1:
                this.AIFAttack = init;
                break;
            case 8:
                this.AIFEnableBreath = init;
                break;
            case 28:
                this.DIFDuration = init;
                break;
            case 33:
                this.DIFIfRandom = init;
                break;
            // False tells the caller that this tree has no action or decorator with that ID.
            default:
                return false;
        }
        return true;
    }
    
    /// <summary>
    /// Sets the a tick forward delegate function for code based node actions and decorators.
    /// Overrides a method from the Tree base class. Impementation of the method is auto-generated.
    /// </summary>
    /// <param name="id"></param>
    /// <param name="tick"></param>
    /// <returns></returns>
    public override bool SetTickForward(int id, TickForward tick)
    {
        // Binds the per-tick forward; while it is null, TickAgent asks the sender's agent to tick
        // instead.
        switch( id )
        {
            case 22:
                this.ATFStop = tick;
                break;
            case 20:
                this.ATFStartAnimation = tick;
                break;
            case 9:
                this.ATFEvadeTarget = tick;
                break;
            case 12:
                this.ATFFlyRandomDir = tick;
                break;
            case 13:
                this.ATFFlyRandomDirHorisontal = tick;
                break;
            case 25:
                this.ATFWait = tick;
                break;
            case 1:
                this.ATFAttack = tick;
                break;
            case 8:
                this.ATFEnableBreath = tick;
                break;
            case 28:
                this.DTFDuration = tick;
                break;
            case 33:
                this.DTFIfRandom = tick;
                break;
            default:
                return false;
        }
        return true;
    }
    
    /// <summary>
    /// Sets the a reset forward delegate function for code based node actions and decorators.
    /// Overrides a method from the Tree base class. Impementation of the method is auto-generated.
    /// </summary>
    /// <param name="id"></param>
    /// <param name="reset"></param>
    /// <returns></returns>
    public override bool SetResetForward(int id, ResetForward reset)
    {
        // Binds the reset forward; while it is null, ResetAgent calls the sender's agent Reset
        // instead.
        switch( id )
        {
            case 22:
                this.ARFStop = reset;
                break;
            case 20:
                this.ARFStartAnimation = reset;
                break;
            case 9:
                this.ARFEvadeTarget = reset;
                break;
            case 12:
                this.ARFFlyRandomDir = reset;
                break;
            case 13:
                this.ARFFlyRandomDirHorisontal = reset;
                break;
            case 25:
                this.ARFWait = reset;
                break;
            case 1:
                this.ARFAttack = reset;
                break;
            case 8:
                this.ARFEnableBreath = reset;
                break;
            case 28:
                this.DRFDuration = reset;
                break;
            case 33:
                this.DRFIfRandom = reset;
                break;
            default:
                return false;
        }
        return true;
    }
    
    /// <summary>
    /// Connects the implemented (virtual) methods in the class with the action and decorator delegates
    /// using reflection (slow). Obsolete.
    /// </summary>
    /// <param name="target"></param>
    public override void ReflectForwards(object target)
    {
        // A null target binds nothing, so the existing forwards stay as they were.
        if( target == null ) return;
        // Each ID is bound to a member named after its action with an Action suffix, or after its
        // decorator with a Decorator suffix, e.g. ID 28 to DurationDecorator.
        ReflectForwards(target, 22, "StopAction");
        ReflectForwards(target, 20, "StartAnimationAction");
        ReflectForwards(target, 9, "EvadeTargetAction");
        ReflectForwards(target, 12, "FlyRandomDirAction");
        ReflectForwards(target, 13, "FlyRandomDirHorisontalAction");
        ReflectForwards(target, 25, "WaitAction");
        ReflectForwards(target, 1, "AttackAction");
        ReflectForwards(target, 8, "EnableBreathAction");
        ReflectForwards(target, 28, "DurationDecorator");
        ReflectForwards(target, 33, "IfRandomDecorator");
    }
    
    // -------------------------------------------------------------------------
    // Tree component ticks
    // Component #0: Sel0:FLYING/DragonAttackFly (Root Node)
    private BehaveResult Tick0(Tree sender)
    {
        // Marks the root as needing a reset, so that Reset0 also reaches its children.
        rst0 = true;
        
        SetActiveComponent(0);
        BehaveResult result;
        // idx0 picks the child to resume: 0 is Stop and 1 is the priority selector. Any other
        // value resets the root and reports Success.
        switch(idx0)
        {
            case 0: result = Tick1(sender); break;
            case 1: result = Tick2(sender); break;
            default: Reset0(sender); return BehaveResult.Success;
        }
        BehaveResult r = result;
        switch(r)
        {
            // The root moves to its next child on Success. Past the last child, it resets and
            // succeeds; the root's children run in order.
            case BehaveResult.Success:  idx0++;
            if(idx0 >= 2) { Reset0(sender); return BehaveResult.Success; } 
            // Runs the priority selector in the same tick once Stop succeeds. If Stop succeeds and
            // the chosen sequence's first leaf returns Running, the root returns Running with idx0
            // = 1.
            if(idx0 == 1) return Tick0(sender);
 // idx0 moved on without a same-tick recursion, so the next child waits for the next Tick.
 return BehaveResult.Running;
            // A Failure from either child resets the root and fails it, so Stop runs again first
            // on the next Tick.
            case BehaveResult.Failure:  Reset0(sender);
            return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }
    
    // Component #0: Sel0:FLYING/DragonAttackFly (Root Node)
    private void Reset0(Tree sender)
    {
        // Skips the reset when the root has not been ticked since its last reset, which also keeps
        // ResetAgent from running on children that never started.
        if(!rst0) return;
        idx0 = 0;
        Reset1(sender);
        Reset2(sender);
        rst0 = false;
    }
    
    // -------------------------------------------------------------------------
    // Component #1: Action1:Stop
    private BehaveResult Tick1(Tree sender)
    {
        // Every leaf sets its rst flag first, so that its Reset later calls ResetAgent on the
        // agent.
        rst1 = true;
        
        SetActiveComponent(1);
        // Dispatches through the sender, not through this tree, so the forwards and the agent that
        // handle ID 22 come from the tree passed to Tick.
        BehaveResult r = sender.TickAgent(22, init1, sender, string.Empty, 0f);
        // Recorded after the dispatch, so during the action's own tick the sender still reports
        // the previous last-ticked action.
        sender.LastTickedAction = (int)22;
        // init1 becomes false only while Stop keeps returning Running, so its init forward runs
        // once per run of the action.
        init1 = r!=BehaveResult.Running ? true : false;
        switch(r)
        {
            case BehaveResult.Success:  Reset1(sender);
            return BehaveResult.Success;
            case BehaveResult.Failure:  Reset1(sender);
            return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }
    
    // Component #1: Action1:Stop
    private void Reset1(Tree sender)
    {
        // Stop is reset only after it has been ticked, so its reset forward never runs for an
        // action that did not start.
        if(!rst1) return;
        
        init1 = true;
        // The same ID and parameters are passed as on tick, so the reset forward can tell nodes
        // that share an action ID apart by their parameters.
        sender.ResetAgent(22, sender, string.Empty, 0f);
        rst1 = false;
    }
    
    // -------------------------------------------------------------------------
    // Component #2: Sel2:No Name
    private BehaveResult Tick2(Tree sender)
    {
        // The selector's choice is made only while init2 is true; after a Running result, the same
        // branch is resumed without asking for the priority again.
        rst2 = true;
        
        SetActiveComponent(2);
        // SelectTopPriority is asked with the fixed int array, and its result is read as a
        // PriorityType. Output1 chooses sequence 3 and Output2 chooses sequence 6.
        if( init2 )
        switch((BLBehaviourLibraryPets.PriorityType)sender.ActiveAgent.SelectTopPriority(sender, new int[]{0, 1, 0, 1}))
        {
            // idx2 holds the component number of the chosen child (3 or 6), not its position, and
            // the switch below uses it as such.
            case BLBehaviourLibraryPets.PriorityType.PriorityOutput1: idx2 = 3; break;
            case BLBehaviourLibraryPets.PriorityType.PriorityOutput2: idx2 = 6; break;
            
            // Any result other than the two outputs fails the selector without ticking a child,
            // and init2 stays true, so the priority is asked for again on the next tick.
            default: return BehaveResult.Failure;
            case BLBehaviourLibraryPets.PriorityType.Unknown: return BehaveResult.Failure;
        }
        // Failure is the result if idx2 matches neither child.
        BehaveResult conditionReturn = BehaveResult.Failure;
        switch(idx2)
        {
            case 3: conditionReturn = Tick3(sender); break;
            case 6: conditionReturn = Tick6(sender); break;
        }
        BehaveResult r = conditionReturn;
        switch(r)
        {
            case BehaveResult.Success:  Reset2(sender);
            return BehaveResult.Success;
            case BehaveResult.Failure:  Reset2(sender);
            return BehaveResult.Failure;
            // Sets init2 to false so that the next tick skips the priority query and resumes the
            // chosen sequence.
            case BehaveResult.Running:  init2 = false;
            return BehaveResult.Running;
        }
        return BehaveResult.Failure;
    }
    
    // Component #2: Sel2:No Name
    private void Reset2(Tree sender)
    {
        // Reset2 sets init2 back to true and idx2 back to 0, so the next entry asks for the
        // priority again.
        if(!rst2) return;
        
        init2 = true;
        idx2 = 0;
        Reset3(sender);
        Reset6(sender);
        rst2 = false;
    }
    
    // -------------------------------------------------------------------------
    // Component #3: Seq3:No Name
    private BehaveResult Tick3(Tree sender)
    {
        // Sequence 3 runs StartAnimation('Fly attack') and then Attack; idx3 is the index of the
        // next child to run.
        rst3 = true;
        
        SetActiveComponent(3);
        BehaveResult result;
        switch(idx3)
        {
            case 0: result = Tick4(sender); break;
            case 1: result = Tick5(sender); break;
            default: Reset3(sender); return BehaveResult.Success;
        }
        BehaveResult r = result;
        switch(r)
        {
            // When the animation succeeds, idx3 becomes 1 and Attack runs in the same tick; when
            // Attack succeeds, idx3 reaches 2 and the sequence resets and succeeds.
            case BehaveResult.Success:  idx3++;
            if(idx3 >= 2) { Reset3(sender); return BehaveResult.Success; } 
            if(idx3 == 1) return Tick3(sender);
 if(idx3 == 2) return Tick3(sender);
 return BehaveResult.Running;
            case BehaveResult.Failure:  Reset3(sender);
            return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }
    
    // Component #3: Seq3:No Name
    private void Reset3(Tree sender)
    {
        // Resetting the sequence sets the cursor back to the animation step and resets both
        // leaves, so a Running animation or attack is stopped through its reset forward.
        if(!rst3) return;
        idx3 = 0;
        Reset4(sender);
        Reset5(sender);
        rst3 = false;
    }
    
    // -------------------------------------------------------------------------
    // Component #4: Action4:StartAnimation(Param:'Fly attack')
    private BehaveResult Tick4(Tree sender)
    {
        rst4 = true;
        
        SetActiveComponent(4);
        // The string parameter 'Fly attack' reaches the forward or agent through
        // ActiveStringParameter; node 7 uses the same action ID 20 with 'Fly breath fire'.
        BehaveResult r = sender.TickAgent(20, init4, sender, "Fly attack", 0f);
        sender.LastTickedAction = (int)20;
        init4 = r!=BehaveResult.Running ? true : false;
        switch(r)
        {
            case BehaveResult.Success:  Reset4(sender);
            return BehaveResult.Success;
            case BehaveResult.Failure:  Reset4(sender);
            return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }
    
    // Component #4: Action4:StartAnimation(Param:'Fly attack')
    private void Reset4(Tree sender)
    {
        if(!rst4) return;
        
        init4 = true;
        sender.ResetAgent(20, sender, "Fly attack", 0f);
        rst4 = false;
    }
    
    // -------------------------------------------------------------------------
    // Component #5: Action5:Attack
    private BehaveResult Tick5(Tree sender)
    {
        rst5 = true;
        
        SetActiveComponent(5);
        // Node 10 uses the same Attack ID 1, so Attack forwards and the agent see both nodes as ID
        // 1.
        BehaveResult r = sender.TickAgent(1, init5, sender, string.Empty, 0f);
        sender.LastTickedAction = (int)1;
        init5 = r!=BehaveResult.Running ? true : false;
        switch(r)
        {
            case BehaveResult.Success:  Reset5(sender);
            return BehaveResult.Success;
            case BehaveResult.Failure:  Reset5(sender);
            return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }
    
    // Component #5: Action5:Attack
    private void Reset5(Tree sender)
    {
        if(!rst5) return;
        
        init5 = true;
        sender.ResetAgent(1, sender, string.Empty, 0f);
        rst5 = false;
    }
    
    // -------------------------------------------------------------------------
    // Component #6: Seq6:No Name
    private BehaveResult Tick6(Tree sender)
    {
        rst6 = true;
        
        SetActiveComponent(6);
        BehaveResult result;
        // Sequence 6 steps through six children, from component 7 up to component 12; idx6 = k
        // means child 7+k runs next.
        switch(idx6)
        {
            case 0: result = Tick7(sender); break;
            case 1: result = Tick8(sender); break;
            case 2: result = Tick9(sender); break;
            case 3: result = Tick10(sender); break;
            case 4: result = Tick11(sender); break;
            case 5: result = Tick12(sender); break;
            default: Reset6(sender); return BehaveResult.Success;
        }
        BehaveResult r = result;
        switch(r)
        {
            // Trace of a run in which every leaf succeeds at once. Tick A: animation, then wait
            // 0.1 (same tick), then Running with idx6 = 2. Tick B: EnableBreath, then Running with
            // idx6 = 3. Tick C: Attack, then wait 1 and IfRandom in the same tick.
            case BehaveResult.Success:  idx6++;
            if(idx6 >= 6) { Reset6(sender); return BehaveResult.Success; } 
            // A same-tick recursion happens only when idx6 becomes 1, 4 or 5. After the steps that
            // move it to 2 or 3, the sequence returns Running and the next step waits for the next
            // tick.
            if(idx6 == 1) return Tick6(sender);
 if(idx6 == 4) return Tick6(sender);
 if(idx6 == 5) return Tick6(sender);
 // Reached when idx6 becomes 2 or 3, where the next child is left for the next tick.
 return BehaveResult.Running;
            case BehaveResult.Failure:  Reset6(sender);
            return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }
    
    // Component #6: Seq6:No Name
    private void Reset6(Tree sender)
    {
        if(!rst6) return;
        // Resetting sequence 6 sets the cursor back to the breath-fire animation and resets every
        // child that ran, including the decorator and its sub-tree.
        idx6 = 0;
        Reset7(sender);
        Reset8(sender);
        Reset9(sender);
        Reset10(sender);
        Reset11(sender);
        Reset12(sender);
        rst6 = false;
    }
    
    // -------------------------------------------------------------------------
    // Component #7: Action7:StartAnimation(Param:'Fly breath fire')
    private BehaveResult Tick7(Tree sender)
    {
        rst7 = true;
        
        SetActiveComponent(7);
        // Same StartAnimation ID as node 4; only the parameter 'Fly breath fire' sets the two
        // nodes apart.
        BehaveResult r = sender.TickAgent(20, init7, sender, "Fly breath fire", 0f);
        sender.LastTickedAction = (int)20;
        init7 = r!=BehaveResult.Running ? true : false;
        switch(r)
        {
            case BehaveResult.Success:  Reset7(sender);
            return BehaveResult.Success;
            case BehaveResult.Failure:  Reset7(sender);
            return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }
    
    // Component #7: Action7:StartAnimation(Param:'Fly breath fire')
    private void Reset7(Tree sender)
    {
        if(!rst7) return;
        
        init7 = true;
        sender.ResetAgent(20, sender, "Fly breath fire", 0f);
        rst7 = false;
    }
    
    // -------------------------------------------------------------------------
    // Component #8: Action8:Wait(Param:'0.1')
    private BehaveResult Tick8(Tree sender)
    {
        rst8 = true;
        
        SetActiveComponent(8);
        // The wait length goes in the float parameter (0.1 here, 1 in node 11), while the string
        // stays empty.
        BehaveResult r = sender.TickAgent(25, init8, sender, string.Empty, 0.1f);
        sender.LastTickedAction = (int)25;
        init8 = r!=BehaveResult.Running ? true : false;
        switch(r)
        {
            case BehaveResult.Success:  Reset8(sender);
            return BehaveResult.Success;
            case BehaveResult.Failure:  Reset8(sender);
            return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }
    
    // Component #8: Action8:Wait(Param:'0.1')
    private void Reset8(Tree sender)
    {
        if(!rst8) return;
        
        init8 = true;
        sender.ResetAgent(25, sender, string.Empty, 0.1f);
        rst8 = false;
    }
    
    // -------------------------------------------------------------------------
    // Component #9: Action9:EnableBreath(Param:'True')
    private BehaveResult Tick9(Tree sender)
    {
        rst9 = true;
        
        SetActiveComponent(9);
        // The breath setting goes in the string "True", not in the float parameter.
        BehaveResult r = sender.TickAgent(8, init9, sender, "True", 0f);
        sender.LastTickedAction = (int)8;
        init9 = r!=BehaveResult.Running ? true : false;
        switch(r)
        {
            case BehaveResult.Success:  Reset9(sender);
            return BehaveResult.Success;
            case BehaveResult.Failure:  Reset9(sender);
            return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }
    
    // Component #9: Action9:EnableBreath(Param:'True')
    private void Reset9(Tree sender)
    {
        if(!rst9) return;
        
        init9 = true;
        sender.ResetAgent(8, sender, "True", 0f);
        rst9 = false;
    }
    
    // -------------------------------------------------------------------------
    // Component #10: Action10:Attack
    private BehaveResult Tick10(Tree sender)
    {
        rst10 = true;
        
        SetActiveComponent(10);
        // Second Attack node, run after the breath is enabled; its init flag is kept apart from
        // node 5's.
        BehaveResult r = sender.TickAgent(1, init10, sender, string.Empty, 0f);
        sender.LastTickedAction = (int)1;
        init10 = r!=BehaveResult.Running ? true : false;
        switch(r)
        {
            case BehaveResult.Success:  Reset10(sender);
            return BehaveResult.Success;
            case BehaveResult.Failure:  Reset10(sender);
            return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }
    
    // Component #10: Action10:Attack
    private void Reset10(Tree sender)
    {
        if(!rst10) return;
        
        init10 = true;
        sender.ResetAgent(1, sender, string.Empty, 0f);
        rst10 = false;
    }
    
    // -------------------------------------------------------------------------
    // Component #11: Action11:Wait(Param:'1')
    private BehaveResult Tick11(Tree sender)
    {
        rst11 = true;
        
        SetActiveComponent(11);
        // Wait node with a float parameter of 1; when it succeeds, idx6 reaches 5 and the IfRandom
        // decorator runs in the same tick.
        BehaveResult r = sender.TickAgent(25, init11, sender, string.Empty, 1f);
        sender.LastTickedAction = (int)25;
        init11 = r!=BehaveResult.Running ? true : false;
        switch(r)
        {
            case BehaveResult.Success:  Reset11(sender);
            return BehaveResult.Success;
            case BehaveResult.Failure:  Reset11(sender);
            return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }
    
    // Component #11: Action11:Wait(Param:'1')
    private void Reset11(Tree sender)
    {
        if(!rst11) return;
        
        init11 = true;
        sender.ResetAgent(25, sender, string.Empty, 1f);
        rst11 = false;
    }
    
    // -------------------------------------------------------------------------
    // Component #12: Dec12:IfRandom(Param:'0.5')
    private BehaveResult Tick12(Tree sender)
    {
        rst12 = true;
        
        SetActiveComponent(12);
        // IfRandom receives 0.5 as its float parameter; its result chooses between running
        // sub-tree 13 and skipping it.
        BehaveResult r = sender.TickAgent(33, init12, sender, string.Empty, 0.5f);
        sender.LastTickedDecorator = (int)33;
        // Unlike the action nodes, init12 is not set from r here; it is set to false only on
        // Running paths and back to true by Reset12.
        switch(r)
        {
            case BehaveResult.Success:
            // A decorator Success runs the sub-tree, and the sub-tree's result becomes the
            // decorator's result.
            switch(Tick13(sender)) // Tree13:No Name
            {
                case BehaveResult.Running:
                {
                    // The sub-tree is still running, so the decorator is ticked again next time
                    // with init=false, and the sub-tree is ticked again as well.
                    init12 = false;
                    return BehaveResult.Running;
                }
                case BehaveResult.Success:
                {
                    Reset12(sender);
                    return BehaveResult.Success;
                }
                case BehaveResult.Failure:
                {
                    Reset12(sender);
                    return BehaveResult.Failure;
                }
            }
            break;
            
            // A decorator Failure skips the sub-tree but still reports Success, so sequence 6
            // completes.
            case BehaveResult.Failure:
            Reset12(sender);
            return BehaveResult.Success;
            
            // While the decorator itself is Running, the sub-tree is ticked anyway. If it
            // finishes, only the sub-tree is reset, and the decorator goes on reporting Running.
            case BehaveResult.Running:
            switch(Tick13(sender)) // Tree13:No Name
            {
                case BehaveResult.Success:
                {
                    Reset13(sender);
                    break;
                }
                case BehaveResult.Failure:
                {
                    Reset13(sender);
                    break;
                }
            }
            // This path returns Running whatever the sub-tree returned.
            init12 = false;
            return BehaveResult.Running;
        }
        // Reached only for a decorator result other than Success, Failure or Running.
        Reset12(sender);
        return BehaveResult.Failure;
    }
    
    // Component #12: Dec12:IfRandom(Param:'0.5')
    private void Reset12(Tree sender)
    {
        if(!rst12) return;
        
        // The decorator's reset also resets the sub-tree reference, so the sub-tree starts fresh
        // when the decorator next passes.
        init12 = true;
        sender.ResetAgent(33, sender, string.Empty, 0.5f);
        Reset13(sender);
        rst12 = false;
    }
    
    // -------------------------------------------------------------------------
    // Component #13: Tree13:No Name
    private BehaveResult Tick13(Tree sender)
    {
        rst13 = true;
        
        SetActiveComponent(13);
        // The sub-tree is ticked with the sender's agent and data and with this tree's sender as
        // its sender. Since ref13 is a separate tree object, it keeps its own node state between
        // ticks.
        BehaveResult ret = ref13.Tick(sender.ActiveAgent, sender, (object)sender.ActiveData);
        switch(ret)
        {
            // A finished sub-tree is reset at once, so its next entry starts from its own root.
            case BehaveResult.Success:  Reset13(sender);
            return BehaveResult.Success;
            case BehaveResult.Failure:  Reset13(sender);
            return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }
    
    // Component #13: Tree13:No Name
    private void Reset13(Tree sender)
    {
        if(!rst13) return;
        // Only reached when node 13 has been ticked since its last reset; the sub-tree is then
        // reset with the sender's current agent and data.
        ref13.Reset(sender.ActiveAgent, sender, (object)sender.ActiveData);
        rst13 = false;
    }
    
    // -------------------------------------------------------------------------
}
