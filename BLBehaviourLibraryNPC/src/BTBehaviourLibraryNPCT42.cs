/*
 * Runs a fixed behaviour tree for one agent. The root is a two-step sequence: the first step ticks
 * the nested tree ref2 under decorator 24, and the second step, under decorator 21, runs an inner
 * two-step sequence of ref6 under decorator 17 and ref8 under decorator 20. Tick stores the agent
 * and data and walks the private Tick0..Tick8 chain. Each decorator node calls back through the
 * sender's TickAgent and ResetAgent, which dispatch by numeric ID either to delegates stored by
 * the Set...Forward methods or to the agent itself. The idx, init and rst fields carry progress
 * between ticks, so a Running result resumes at the same node next time. Reset walks the same
 * chain but only touches nodes whose rst flag is set, and it is postponed to the end of Tick if it
 * is called during one.
 */
using System;
using Behave.Runtime;

public class BTBehaviourLibraryNPCT42 : Tree
{
    /// <summary>
    /// Float argument of the TickAgent or ResetAgent call in progress; TickAgent puts it back to 0
    /// when it finishes.
    /// </summary>
    private float activeFloatParameter;
    /// <summary>
    /// The agent and data are set only for the span of a Tick or Reset call and are null otherwise,
    /// so ActiveAgent and ActiveData mean something only during those calls.
    /// </summary>
    private IAgent activeAgent;
    private object activeData;
    /// <summary>
    /// Set by SetActiveComponent to the nested tree of the node last entered when that node is 2, 6
    /// or 8, and to null otherwise.
    /// </summary>
    private Tree activeReferenceTree;
    /// <summary>
    /// Overwritten from Resources.Time at the start of every Tick.
    /// </summary>
    private float lastTickTime;
    /// <summary>
    /// Holds the int value of whichever of LastTickedAction or LastTickedDecorator was set last.
    /// </summary>
    private int lastTicked;
    /// <summary>
    /// True only while Tick0 is running; Reset checks it to decide whether to postpone itself.
    /// </summary>
    private bool tickActive;
    /// <summary>
    /// Set when Reset arrives during a tick; Tick performs the postponed reset once Tick0 has
    /// returned.
    /// </summary>
    private bool resetRequest;
    /// <summary>
    /// Init flag of the latest TickAgent call; it keeps the last value passed.
    /// </summary>
    private bool init;
    
    /// <summary>
    /// There are three forward delegates per action or decorator. The init delegate runs when
    /// TickAgent gets init true and can end the call with Failure. The tick delegate replaces the
    /// agent's own tick, and the reset delegate replaces the agent's own reset. Each stays null
    /// until the matching Set...Forward method stores one.
    /// </summary>
    private TickForward AIFStop;
    private TickForward ATFStop;
    private ResetForward ARFStop;
    private TickForward AIFStartAnimation;
    private TickForward ATFStartAnimation;
    private ResetForward ARFStartAnimation;
    private TickForward AIFWait;
    private TickForward ATFWait;
    private ResetForward ARFWait;
    private TickForward AIFWalkRandomDir;
    private TickForward ATFWalkRandomDir;
    private ResetForward ARFWalkRandomDir;
    private TickForward AIFSeekTarget;
    private TickForward ATFSeekTarget;
    private ResetForward ARFSeekTarget;
    private TickForward AIFAttack;
    private TickForward ATFAttack;
    private ResetForward ARFAttack;
    private TickForward AIFEvadeTarget;
    private TickForward ATFEvadeTarget;
    private ResetForward ARFEvadeTarget;
    /// <summary>
    /// The D-prefixed delegates serve decorator IDs 15, 24, 21, 17 and 20, and the A-prefixed ones
    /// above serve action IDs 11, 10, 12, 13, 8, 2 and 5, as paired in TickAgent.
    /// </summary>
    private TickForward DIFDuration;
    private TickForward DTFDuration;
    private ResetForward DRFDuration;
    private TickForward DIFWhileTargetNotInRange;
    private TickForward DTFWhileTargetNotInRange;
    private ResetForward DRFWhileTargetNotInRange;
    private TickForward DIFWhileTargetInRange;
    private TickForward DTFWhileTargetInRange;
    private ResetForward DRFWhileTargetInRange;
    private TickForward DIFWhileHealth;
    private TickForward DTFWhileHealth;
    private ResetForward DRFWhileHealth;
    private TickForward DIFWhileNotHealth;
    private TickForward DTFWhileNotHealth;
    private ResetForward DRFWhileNotHealth;

    #pragma warning disable 219
    
    /// <summary>
    /// Child index of the root sequence in Tick0: 0 runs Tick1 and 1 runs Tick3; Reset0 puts it
    /// back to 0.
    /// </summary>
    private int idx0;
    /// <summary>
    /// Each rstN is set when TickN runs and cleared by ResetN. ResetN therefore does work only for
    /// nodes entered since their last reset, and a parent's reset does not repeat a child reset
    /// that already happened.
    /// </summary>
    private bool rst0;
    
    private bool rst1;
    
    private bool rst2;
    
    private bool rst3;
    
    /// <summary>
    /// Child index of the inner sequence in Tick4: 0 runs Tick5 and 1 runs Tick7; Reset4 puts it
    /// back to 0.
    /// </summary>
    private int idx4;
    private bool rst4;
    
    private bool rst5;
    
    private bool rst6;
    
    private bool rst7;
    
    private bool rst8;
    
    #pragma warning restore 219
    
    /// <summary>
    /// Core.Init runs first, then Init(agent). When reflectAgent is true, the agent object is also
    /// handed to ReflectForwards with every action and decorator name this tree uses.
    /// </summary>
    internal BTBehaviourLibraryNPCT42(IAgent agent, bool reflectAgent)
    {
        // These assignments repeat the field initializers and leave every node in its start state:
        // init flags true and fresh nested trees in ref2, ref6 and ref8.
        this.activeComponent = -1;
        this.activeID = -1;
        this.activeStringParameter = string.Empty;
        this.activeContext = BLBehaviourLibraryNPC.ContextType.Unknown;
        this.lastTickedAction = BLBehaviourLibraryNPC.ActionType.Unknown;
        this.lastTickedDecorator = BLBehaviourLibraryNPC.DecoratorType.Unknown;
        this.init1 = true;
        this.ref2 = new BTBehaviourLibraryNPCT48();
        this.init3 = true;
        this.init5 = true;
        this.ref6 = new BTBehaviourLibraryNPCT44();
        this.init7 = true;
        this.ref8 = new BTBehaviourLibraryNPCT46();
        Core.Init();
        Init(agent);
        if (reflectAgent)
        {
            ReflectForwards(agent);
        }
    }
    
    /// <summary>
    /// Behaves like the two-argument constructor with reflectAgent true.
    /// </summary>
    internal BTBehaviourLibraryNPCT42(IAgent agent) : 
            this(agent, true)
    {}
    
    /// <summary>
    /// Skips Init and ReflectForwards. The fields still take their initializer values, and this
    /// constructor stores no forward delegates.
    /// </summary>
    internal BTBehaviourLibraryNPCT42()
    {
        Core.Init();
    }
    
    /// <summary>
    /// Tells the base class which enum lists this library's actions.
    /// </summary>
    public override Type LibraryActions
    {
        get
        {
            return typeof(BLBehaviourLibraryNPC.ActionType);
        }
    }
    
    /// <summary>
    /// The int is cast straight to the context enum with no range check; Reset puts it back to
    /// Unknown.
    /// </summary>
    public override int ActiveContext
    {
        set
        {
            this.activeContext = ((BLBehaviourLibraryNPC.ContextType)(value));
        }
    }
    
    /// <summary>
    /// Returns a constant that no state of the tree changes.
    /// </summary>
    public override float Frequency
    {
        get
        {
            return 5f;
        }
    }
    
    public override string ActiveStringParameter
    {
        get
        {
            return this.activeStringParameter;
        }
    }
    
    public override float ActiveFloatParameter
    {
        get
        {
            return this.activeFloatParameter;
        }
    }
    
    public override IAgent ActiveAgent
    {
        get
        {
            return this.activeAgent;
        }
    }
    
    public override object ActiveData
    {
        get
        {
            return this.activeData;
        }
    }

    /// <summary>
    /// Chained assignment: the typed field keeps the enum and lastTicked keeps the same value as an
    /// int. Tick1, Tick3, Tick5 and Tick7 set the decorator variant on the sender after every
    /// decorator tick.
    /// </summary>
    public override int LastTickedAction
    {
        set {this.lastTicked = (int)(this.lastTickedAction = ((BLBehaviourLibraryNPC.ActionType)(value)));}
    }

    public override int LastTickedDecorator
    {
        set {this.lastTicked = (int)(this.lastTickedDecorator = ((BLBehaviourLibraryNPC.DecoratorType)(value)));}
    }

    /// <summary>
    /// Fixed name, also returned by ToString.
    /// </summary>
    public override string Name
    {
        get {return "NPC/ThiefAgressive";}
    }
    
    public override string ToString()
    {
        return Name;
    }
    /// <summary>
    /// Index of the node last entered, as set by SetActiveComponent; it is -1 before the first
    /// tick.
    /// </summary>
    private int activeComponent = -1;

    /// <summary>
    /// ID of the action or decorator currently running through TickAgent or ResetAgent; it is -1
    /// between calls.
    /// </summary>
    private int activeID = -1;

    private string activeStringParameter = string.Empty;

    private BLBehaviourLibraryNPC.ContextType activeContext = BLBehaviourLibraryNPC.ContextType.Unknown;

    private BLBehaviourLibraryNPC.ActionType lastTickedAction = BLBehaviourLibraryNPC.ActionType.Unknown;

    private BLBehaviourLibraryNPC.DecoratorType lastTickedDecorator = BLBehaviourLibraryNPC.DecoratorType.Unknown;

    /// <summary>
    /// The initN flags hold the init argument each decorator node passes to TickAgent. They are
    /// true after construction or a reset of that node, and false once the node has returned
    /// Running.
    /// </summary>
    private bool init1 = true;

    /// <summary>
    /// Nested tree ticked by node 2 under decorator 24; ref6 and ref8 are the nested trees of nodes
    /// 6 and 8.
    /// </summary>
    private BTBehaviourLibraryNPCT48 ref2 = new BTBehaviourLibraryNPCT48();

    private bool init3 = true;

    private bool init5 = true;

    private BTBehaviourLibraryNPCT44 ref6 = new BTBehaviourLibraryNPCT44();

    private bool init7 = true;

    private BTBehaviourLibraryNPCT46 ref8 = new BTBehaviourLibraryNPCT46();
    
    public override int ActiveComponent
    {
        get {return this.activeComponent;}
    }
    
    public override Tree ActiveReferenceTree
    {
        get {return this.activeReferenceTree;}
    }
    
    /// <summary>
    /// Always null for this tree.
    /// </summary>
    public override byte[] AssetData
    {
        get {return null;}
    }
    
    /// <summary>
    /// Always reports true, and assignments are ignored.
    /// </summary>
    public override bool Plugged
    {
        get {return true;}
        set {}
    }
    
    /// <summary>
    /// Records the node index and, for the three nodes that wrap a nested tree, points
    /// activeReferenceTree at that tree. ActiveReferenceTree then reports the nested tree of the
    /// node being ticked.
    /// </summary>
    private void SetActiveComponent(int id)
    {
        this.activeComponent = id;
        switch ((this.activeComponent))
        {
            case 6: {this.activeReferenceTree = this.ref6; break;}
            
            case 8: {this.activeReferenceTree = this.ref8; break;}
            
            case 2: {this.activeReferenceTree = this.ref2; break;}

            // Every other index, including 0, 1, 3, 4, 5 and 7, clears the reference.
            default: {this.activeReferenceTree = null; break;}
        }
        
    }
    
    /// <summary>
    /// Runs one tick. It stores the agent and data behind ActiveAgent and ActiveData, records the
    /// time, runs the root node, then clears those values so they are visible only during the tick.
    /// </summary>
    public override BehaveResult Tick(IAgent agent, Tree sender, object data)
    {
        // Set before Tick0 so that a Reset arriving mid-tick is postponed instead of resetting
        // nodes whose Tick methods are still on the call stack.
        this.tickActive = true;
        this.activeAgent = agent;
        this.activeData = data;
        this.lastTickTime = Resources.Time;
        BehaveResult result = Tick0(sender);
        this.activeData = null;
        this.activeAgent = null;
        this.tickActive = false;
        // For example, if any code calls Reset while Tick0 runs, that call only sets resetRequest.
        // Here, with tickActive already false, the same Reset runs for real and resets the whole
        // tree after the result has been computed; the result is still returned unchanged.
        if (this.resetRequest)
        {
            this.Reset(agent, sender, data);
        }
        return result;
    }
    
    /// <summary>
    /// Resets every node entered since its last reset, then puts the context and the typed
    /// last-ticked fields back to Unknown. The agent and data are exposed only while Reset0 runs.
    /// </summary>
    public override void Reset(IAgent agent, Tree sender, object data)
    {
        // During a tick the reset is only recorded, and Tick performs it afterwards.
        if (this.tickActive)
        {
            this.resetRequest = true;
            return;
        }
        // Cleared first, so a reset carried out here, whether direct or postponed, leaves no
        // pending request behind.
        this.resetRequest = false;
        this.activeAgent = agent;
        this.activeData = data;
        Reset0(sender);
        this.activeData = null;
        this.activeAgent = null;
        this.lastTickedAction = BLBehaviourLibraryNPC.ActionType.Unknown;
        this.lastTickedDecorator = BLBehaviourLibraryNPC.DecoratorType.Unknown;
        this.activeContext = BLBehaviourLibraryNPC.ContextType.Unknown;
    }
    
    /// <summary>
    /// Nodes call this through their sender to run one action or decorator by ID. The id, init flag
    /// and parameters sit in fields for the duration of the call, and the ID, string and float are
    /// cleared afterwards.
    /// </summary>
    public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter)
    {
        BehaveResult result = BehaveResult.Success;
        this.activeID = id;
        this.init = init;
        this.activeStringParameter = stringParameter;
        this.activeFloatParameter = floatParameter;
        
        switch (id)
        {
            
               case 11: 
               {
                   // Every case follows the same three steps. With init true, an init forward that
                   // returns Failure ends the call with Failure. Otherwise the tick forward, if
                   // set, supplies the result, and without one the sender's agent ticks itself. An
                   // init forward returning anything but Failure does not end the call; the tick
                   // step still runs within the same call.
                   if (init && this.AIFStop != null && this.AIFStop(sender) == BehaveResult.Failure)
                   {
                       result = BehaveResult.Failure;
                   }
                   else if (this.ATFStop != null)
                   {
                       result = this.ATFStop(sender);
                   }
                   else
                   {
                       // Fallback when no tick forward is stored for this ID.
                       result = sender.ActiveAgent.Tick(sender);
                   }
                   break;
               }
            
               case 10: 
               {
                   if (init && this.AIFStartAnimation != null && this.AIFStartAnimation(sender) == BehaveResult.Failure)
                   {
                       result = BehaveResult.Failure;
                   }
                   else if (this.ATFStartAnimation != null)
                   {
                       result = this.ATFStartAnimation(sender);
                   }
                   else
                   {
                       result = sender.ActiveAgent.Tick(sender);
                   }
                   break;
               }
            
               case 12: 
               {
                   if (init && this.AIFWait != null && this.AIFWait(sender) == BehaveResult.Failure)
                   {
                       result = BehaveResult.Failure;
                   }
                   else if (this.ATFWait != null)
                   {
                       result = this.ATFWait(sender);
                   }
                   else
                   {
                       result = sender.ActiveAgent.Tick(sender);
                   }
                   break;
               }
            
               case 13: 
               {
                   if (init && this.AIFWalkRandomDir != null && this.AIFWalkRandomDir(sender) == BehaveResult.Failure)
                   {
                       result = BehaveResult.Failure;
                   }
                   else if (this.ATFWalkRandomDir != null)
                   {
                       result = this.ATFWalkRandomDir(sender);
                   }
                   else
                   {
                       result = sender.ActiveAgent.Tick(sender);
                   }
                   break;
               }
            
               case 8: 
               {
                   if (init && this.AIFSeekTarget != null && this.AIFSeekTarget(sender) == BehaveResult.Failure)
                   {
                       result = BehaveResult.Failure;
                   }
                   else if (this.ATFSeekTarget != null)
                   {
                       result = this.ATFSeekTarget(sender);
                   }
                   else
                   {
                       result = sender.ActiveAgent.Tick(sender);
                   }
                   break;
               }
            
               case 2: 
               {
                   if (init && this.AIFAttack != null && this.AIFAttack(sender) == BehaveResult.Failure)
                   {
                       result = BehaveResult.Failure;
                   }
                   else if (this.ATFAttack != null)
                   {
                       result = this.ATFAttack(sender);
                   }
                   else
                   {
                       result = sender.ActiveAgent.Tick(sender);
                   }
                   break;
               }
            
               case 5: 
               {
                   if (init && this.AIFEvadeTarget != null && this.AIFEvadeTarget(sender) == BehaveResult.Failure)
                   {
                       result = BehaveResult.Failure;
                   }
                   else if (this.ATFEvadeTarget != null)
                   {
                       result = this.ATFEvadeTarget(sender);
                   }
                   else
                   {
                       result = sender.ActiveAgent.Tick(sender);
                   }
                   break;
               }
            
               case 15: 
               {
                   if (init && this.DIFDuration != null && this.DIFDuration(sender) == BehaveResult.Failure)
                   {
                       result = BehaveResult.Failure;
                   }
                   else if (this.DTFDuration != null)
                   {
                       result = this.DTFDuration(sender);
                   }
                   else
                   {
                       result = sender.ActiveAgent.Tick(sender);
                   }
                   break;
               }
            
               case 24: 
               {
                   if (init && this.DIFWhileTargetNotInRange != null && this.DIFWhileTargetNotInRange(sender) == BehaveResult.Failure)
                   {
                       result = BehaveResult.Failure;
                   }
                   else if (this.DTFWhileTargetNotInRange != null)
                   {
                       result = this.DTFWhileTargetNotInRange(sender);
                   }
                   else
                   {
                       result = sender.ActiveAgent.Tick(sender);
                   }
                   break;
               }
            
               case 21: 
               {
                   if (init && this.DIFWhileTargetInRange != null && this.DIFWhileTargetInRange(sender) == BehaveResult.Failure)
                   {
                       result = BehaveResult.Failure;
                   }
                   else if (this.DTFWhileTargetInRange != null)
                   {
                       result = this.DTFWhileTargetInRange(sender);
                   }
                   else
                   {
                       result = sender.ActiveAgent.Tick(sender);
                   }
                   break;
               }
            
               case 17: 
               {
                   if (init && this.DIFWhileHealth != null && this.DIFWhileHealth(sender) == BehaveResult.Failure)
                   {
                       result = BehaveResult.Failure;
                   }
                   else if (this.DTFWhileHealth != null)
                   {
                       result = this.DTFWhileHealth(sender);
                   }
                   else
                   {
                       result = sender.ActiveAgent.Tick(sender);
                   }
                   break;
               }
            
               case 20: 
               {
                   if (init && this.DIFWhileNotHealth != null && this.DIFWhileNotHealth(sender) == BehaveResult.Failure)
                   {
                       result = BehaveResult.Failure;
                   }
                   else if (this.DTFWhileNotHealth != null)
                   {
                       result = this.DTFWhileNotHealth(sender);
                   }
                   else
                   {
                       result = sender.ActiveAgent.Tick(sender);
                   }
                   break;
               }

            // Any ID other than the twelve listed is logged and treated as Failure, so a
            // mismatched ID fails its node instead of stalling it.
            default: Resources.LogError("Tree evaluation error: Invalid ID: " + id); result = BehaveResult.Failure; break;
        }
        // Runs after every case, the error case included, so these fields do not keep values from
        // a finished call.
        this.activeID = -1;
        this.activeStringParameter = string.Empty;
        this.activeFloatParameter = 0f;
        return result;
    }
    
    /// <summary>
    /// Counterpart of TickAgent for resets. A stored reset forward for the ID takes over and the
    /// method returns at once. Otherwise, and for any unknown ID, the sender's agent resets itself;
    /// unknown IDs are not logged here.
    /// </summary>
    public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter)
    {
        this.activeID = id;
        this.activeStringParameter = stringParameter;
        this.activeFloatParameter = floatParameter;
        
        switch (id)
        {
            
               case 11: {if (this.ARFStop != null) { this.ARFStop(sender); this.activeID = -1; return;} break;}
            
               case 10: {if (this.ARFStartAnimation != null) { this.ARFStartAnimation(sender); this.activeID = -1; return;} break;}
            
               case 12: {if (this.ARFWait != null) { this.ARFWait(sender); this.activeID = -1; return;} break;}
            
               case 13: {if (this.ARFWalkRandomDir != null) { this.ARFWalkRandomDir(sender); this.activeID = -1; return;} break;}
            
               case 8: {if (this.ARFSeekTarget != null) { this.ARFSeekTarget(sender); this.activeID = -1; return;} break;}
            
               case 2: {if (this.ARFAttack != null) { this.ARFAttack(sender); this.activeID = -1; return;} break;}
            
               case 5: {if (this.ARFEvadeTarget != null) { this.ARFEvadeTarget(sender); this.activeID = -1; return;} break;}
            
               case 15: {if (this.DRFDuration != null) { this.DRFDuration(sender); this.activeID = -1; return;} break;}
            
               case 24: {if (this.DRFWhileTargetNotInRange != null) { this.DRFWhileTargetNotInRange(sender); this.activeID = -1; return;} break;}
            
               case 21: {if (this.DRFWhileTargetInRange != null) { this.DRFWhileTargetInRange(sender); this.activeID = -1; return;} break;}
            
               case 17: {if (this.DRFWhileHealth != null) { this.DRFWhileHealth(sender); this.activeID = -1; return;} break;}
            
               case 20: {if (this.DRFWhileNotHealth != null) { this.DRFWhileNotHealth(sender); this.activeID = -1; return;} break;}
        }
        // Reached when the ID has no reset forward or is not one of the twelve listed.
        sender.ActiveAgent.Reset(sender);
        this.activeID = -1;
        this.activeStringParameter = string.Empty;
        this.activeFloatParameter = 0f;
    }
    
    /// <summary>
    /// Stores the init delegate for an action or decorator ID, replacing any earlier one; passing
    /// null removes it. For an ID this tree does not use, nothing is stored and the method returns
    /// false.
    /// </summary>
    public override bool SetInitForward(int id, TickForward init)
    {
        switch (id)
        {
            case 11: {this.AIFStop = init; break;}
            case 10: {this.AIFStartAnimation = init; break;}
            case 12: {this.AIFWait = init; break;}
            case 13: {this.AIFWalkRandomDir = init; break;}
            case 8: {this.AIFSeekTarget = init; break;}
            case 2: {this.AIFAttack = init; break;}
            case 5: {this.AIFEvadeTarget = init; break;}
            case 15: {this.DIFDuration = init; break;}
            case 24: {this.DIFWhileTargetNotInRange = init; break;}
            case 21: {this.DIFWhileTargetInRange = init; break;}
            case 17: {this.DIFWhileHealth = init; break;}
            case 20: {this.DIFWhileNotHealth = init; break;}
            default: return false;
        }
        return true;
    }
    
    /// <summary>
    /// Uses the same ID mapping as SetInitForward, for the delegate TickAgent calls in place of the
    /// agent's tick.
    /// </summary>
    public override bool SetTickForward(int id, TickForward tick)
    {
        switch (id)
        {
            case 11: {this.ATFStop = tick; break;}
            case 10: {this.ATFStartAnimation = tick; break;}
            case 12: {this.ATFWait = tick; break;}
            case 13: {this.ATFWalkRandomDir = tick; break;}
            case 8: {this.ATFSeekTarget = tick; break;}
            case 2: {this.ATFAttack = tick; break;}
            case 5: {this.ATFEvadeTarget = tick; break;}
            case 15: {this.DTFDuration = tick; break;}
            case 24: {this.DTFWhileTargetNotInRange = tick; break;}
            case 21: {this.DTFWhileTargetInRange = tick; break;}
            case 17: {this.DTFWhileHealth = tick; break;}
            case 20: {this.DTFWhileNotHealth = tick; break;}
            default: return false;
        }
        return true;
    }
    
    /// <summary>
    /// Uses the same ID mapping again, for the delegate ResetAgent calls in place of the agent's
    /// reset.
    /// </summary>
    public override bool SetResetForward(int id, ResetForward reset)
    {
        switch (id)
        {
            case 11: {this.ARFStop = reset; break;}
            case 10: {this.ARFStartAnimation = reset; break;}
            case 12: {this.ARFWait = reset; break;}
            case 13: {this.ARFWalkRandomDir = reset; break;}
            case 8: {this.ARFSeekTarget = reset; break;}
            case 2: {this.ARFAttack = reset; break;}
            case 5: {this.ARFEvadeTarget = reset; break;}
            case 15: {this.DRFDuration = reset; break;}
            case 24: {this.DRFWhileTargetNotInRange = reset; break;}
            case 21: {this.DRFWhileTargetInRange = reset; break;}
            case 17: {this.DRFWhileHealth = reset; break;}
            case 20: {this.DRFWhileNotHealth = reset; break;}
            default: return false;
        }
        return true;
    }
    
    /// <summary>
    /// Hands each of the twelve IDs, with its name, to the three-argument ReflectForwards overload;
    /// a null target does nothing. These pairs must agree with the IDs used in TickAgent and the
    /// Set...Forward methods.
    /// </summary>
    public override void ReflectForwards(object target)
    {
        if (target != null)
        {
            {ReflectForwards(target, 11, "StopAction");}
            {ReflectForwards(target, 10, "StartAnimationAction");}
            {ReflectForwards(target, 12, "WaitAction");}
            {ReflectForwards(target, 13, "WalkRandomDirAction");}
            {ReflectForwards(target, 8, "SeekTargetAction");}
            {ReflectForwards(target, 2, "AttackAction");}
            {ReflectForwards(target, 5, "EvadeTargetAction");}
            {ReflectForwards(target, 15, "DurationDecorator");}
            {ReflectForwards(target, 24, "WhileTargetNotInRangeDecorator");}
            {ReflectForwards(target, 21, "WhileTargetInRangeDecorator");}
            {ReflectForwards(target, 17, "WhileHealthDecorator");}
            {ReflectForwards(target, 20, "WhileNotHealthDecorator");}
        }
    }

    /// <summary>
    /// Root node: a sequence of node 1 (decorator 24 over ref2) and node 3 (decorator 21 over the
    /// inner sequence). Only one child is ticked per call.
    /// </summary>
    private BehaveResult Tick0(Tree sender)
    {
        this.rst0 = true;
        this.SetActiveComponent(0);
        BehaveResult result;
        // idx0 keeps the position between ticks, so a Running child is resumed on the next Tick
        // rather than restarted.
        switch (this.idx0)
        {
            case 0: {result = this.Tick1(sender); break;}
            case 1: {result = this.Tick3(sender); break;}
            // An index past the last child means the sequence has already finished, so it resets
            // and reports Success.
            default: {this.Reset0(sender); return BehaveResult.Success;}
        }
        if (result == BehaveResult.Success)
        {
            // Trace: with idx0 at 0, Tick1 succeeds, idx0 becomes 1 and the sequence returns
            // Running. On the next Tick, Tick3 runs; if it succeeds, idx0 becomes 2, the sequence
            // resets to 0 and returns Success.
            this.idx0++;
            if (this.idx0 >= 2)
            {
                this.Reset0(sender);
                return BehaveResult.Success;
            }
            return BehaveResult.Running;
        }
        else
        if (result == BehaveResult.Failure)
        {
            // Any child failure fails the whole sequence and resets it, so the next Tick starts
            // again at the first child.
            this.Reset0(sender);
            return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }
    
    /// <summary>
    /// Resets both children whatever idx0 was; a child that was never entered skips its own reset
    /// through its rst flag.
    /// </summary>
    private void Reset0(Tree sender)
    {
        if (!this.rst0)
        {
            return;
        }
        this.idx0 = 0;
        this.Reset1(sender);
        this.Reset3(sender);
        this.rst0 = false;
    }
    
    /// <summary>
    /// Node 1: decorator 24 guards nested tree ref2. The decorator is ticked first through the
    /// sender, and its result decides what happens to the child.
    /// </summary>
    private BehaveResult Tick1(Tree sender)
    {
        this.rst1 = true;
        this.SetActiveComponent(1);
        // init1 is true only on the first tick since this node was last reset, so the decorator's
        // init forward runs once per run of the node. The 10f goes unchanged to TickAgent as the
        // float parameter, and Reset1 passes the same value.
        BehaveResult result = sender.TickAgent(24, this.init1, sender, string.Empty, 10f);
        sender.LastTickedDecorator = 24;
        switch (result)
        {
            case BehaveResult.Success:
            {
                switch (Tick2(sender))
                {
                    case BehaveResult.Success: {Reset1(sender); return BehaveResult.Success;}
                    case BehaveResult.Failure: {Reset1(sender); return BehaveResult.Failure;}
                        // The child is still running: the node returns Running and marks the
                        // decorator as past its first tick.
                        default: {this.init1 = false; return BehaveResult.Running;}
                }
            }
            // Decorator Failure ends the node with Success, not Failure, after resetting the
            // decorator and the child; the root sequence then moves on to node 3.
            case BehaveResult.Failure: {Reset1(sender); return BehaveResult.Success;}
            // Decorator Running: the child is ticked anyway. If the child finishes with either
            // result, only the child is reset so it starts over, and the node still returns
            // Running; the child's result never reaches the parent. For example, decorator Running
            // with ref2 returning Success gives Reset2 and then Running.
            default:
            {
                switch (Tick2(sender))
                {
                    case BehaveResult.Success: {Reset2(sender); break;}
                    case BehaveResult.Failure: {goto case BehaveResult.Success;}
                }
                this.init1 = false;
                return BehaveResult.Running;
            }
        }
    }
    
    /// <summary>
    /// Sets init1 back to true, resets decorator 24 through the sender, then resets the child. It
    /// does nothing when the node has not run since its last reset.
    /// </summary>
    private void Reset1(Tree sender)
    {
        if (!this.rst1)
        {
            return;
        }
        this.init1 = true;
        sender.ResetAgent(24, sender, string.Empty, 10f);
        this.Reset2(sender);
        this.rst1 = false;
    }
    
    /// <summary>
    /// Node 2: ticks ref2 with the agent and data the sender exposes, and resets it as soon as it
    /// finishes so a later tick starts it fresh.
    /// </summary>
    private BehaveResult Tick2(Tree sender)
    {
        this.rst2 = true;
        this.SetActiveComponent(2);
        BehaveResult result = this.ref2.Tick(sender.ActiveAgent, sender, sender.ActiveData);
        switch (result)
        {
            case BehaveResult.Success: {Reset2(sender); return BehaveResult.Success;}
            case BehaveResult.Failure: {Reset2(sender); return BehaveResult.Failure;}
            default: {return BehaveResult.Running;}
        }
    }
    
    /// <summary>
    /// Resets ref2 only if node 2 has been ticked since its last reset.
    /// </summary>
    private void Reset2(Tree sender)
    {
        if (!this.rst2)
        {
            return;
        }
        this.ref2.Reset(sender.ActiveAgent, sender, sender.ActiveData);
        this.rst2 = false;
    }
    
    /// <summary>
    /// Node 3: decorator 21 guards the inner sequence in Tick4, following the same rules as Tick1;
    /// decorator Failure again counts as Success for the parent.
    /// </summary>
    private BehaveResult Tick3(Tree sender)
    {
        this.rst3 = true;
        this.SetActiveComponent(3);
        BehaveResult result = sender.TickAgent(21, this.init3, sender, string.Empty, 10f);
        sender.LastTickedDecorator = 21;
        switch (result)
        {
            case BehaveResult.Success:
            {
                switch (Tick4(sender))
                {
                    case BehaveResult.Success: {Reset3(sender); return BehaveResult.Success;}
                    case BehaveResult.Failure: {Reset3(sender); return BehaveResult.Failure;}
                        default: {this.init3 = false; return BehaveResult.Running;}
                }
            }
            // As the second root child, a Success here completes the root sequence.
            case BehaveResult.Failure: {Reset3(sender); return BehaveResult.Success;}
            default:
            {
                switch (Tick4(sender))
                {
                    case BehaveResult.Success: {Reset4(sender); break;}
                    case BehaveResult.Failure: {goto case BehaveResult.Success;}
                }
                this.init3 = false;
                return BehaveResult.Running;
            }
        }
    }
    
    private void Reset3(Tree sender)
    {
        if (!this.rst3)
        {
            return;
        }
        this.init3 = true;
        sender.ResetAgent(21, sender, string.Empty, 10f);
        this.Reset4(sender);
        this.rst3 = false;
    }
    
    /// <summary>
    /// Node 4: a sequence of node 5 (decorator 17 over ref6) and node 7 (decorator 20 over ref8),
    /// using idx4 with the same index rules as Tick0.
    /// </summary>
    private BehaveResult Tick4(Tree sender)
    {
        this.rst4 = true;
        this.SetActiveComponent(4);
        BehaveResult result;
        switch (this.idx4)
        {
            case 0: {result = this.Tick5(sender); break;}
            case 1: {result = this.Tick7(sender); break;}
            default: {this.Reset4(sender); return BehaveResult.Success;}
        }
        if (result == BehaveResult.Success)
        {
            // As in Tick0, finishing the first child returns Running, and the second child is
            // first ticked on the next call.
            this.idx4++;
            if (this.idx4 >= 2)
            {
                this.Reset4(sender);
                return BehaveResult.Success;
            }
            return BehaveResult.Running;
        }
        else
        if (result == BehaveResult.Failure)
        {
            this.Reset4(sender);
            return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }
    
    /// <summary>
    /// Resets both children and puts idx4 back to 0. It is called from Reset3, from Tick3's Running
    /// branch when the sequence finishes, and from Tick4 itself.
    /// </summary>
    private void Reset4(Tree sender)
    {
        if (!this.rst4)
        {
            return;
        }
        this.idx4 = 0;
        this.Reset5(sender);
        this.Reset7(sender);
        this.rst4 = false;
    }
    
    /// <summary>
    /// Node 5: decorator 17 guards nested tree ref6, following the same decorator rules as Tick1,
    /// with 0.5f as the float parameter.
    /// </summary>
    private BehaveResult Tick5(Tree sender)
    {
        this.rst5 = true;
        this.SetActiveComponent(5);
        BehaveResult result = sender.TickAgent(17, this.init5, sender, string.Empty, 0.5f);
        sender.LastTickedDecorator = 17;
        switch (result)
        {
            case BehaveResult.Success:
            {
                switch (Tick6(sender))
                {
                    case BehaveResult.Success: {Reset5(sender); return BehaveResult.Success;}
                    case BehaveResult.Failure: {Reset5(sender); return BehaveResult.Failure;}
                        default: {this.init5 = false; return BehaveResult.Running;}
                }
            }
            // Decorator Failure yields Success, so the inner sequence advances to node 7.
            case BehaveResult.Failure: {Reset5(sender); return BehaveResult.Success;}
            default:
            {
                switch (Tick6(sender))
                {
                    case BehaveResult.Success: {Reset6(sender); break;}
                    case BehaveResult.Failure: {goto case BehaveResult.Success;}
                }
                this.init5 = false;
                return BehaveResult.Running;
            }
        }
    }
    
    /// <summary>
    /// Reset counterpart of Tick5 for decorator 17 and ref6, gated by rst5.
    /// </summary>
    private void Reset5(Tree sender)
    {
        if (!this.rst5)
        {
            return;
        }
        this.init5 = true;
        sender.ResetAgent(17, sender, string.Empty, 0.5f);
        this.Reset6(sender);
        this.rst5 = false;
    }
    
    /// <summary>
    /// Node 6: ticks and resets ref6 the same way Tick2 handles ref2.
    /// </summary>
    private BehaveResult Tick6(Tree sender)
    {
        this.rst6 = true;
        this.SetActiveComponent(6);
        BehaveResult result = this.ref6.Tick(sender.ActiveAgent, sender, sender.ActiveData);
        switch (result)
        {
            case BehaveResult.Success: {Reset6(sender); return BehaveResult.Success;}
            case BehaveResult.Failure: {Reset6(sender); return BehaveResult.Failure;}
            default: {return BehaveResult.Running;}
        }
    }
    
    private void Reset6(Tree sender)
    {
        if (!this.rst6)
        {
            return;
        }
        this.ref6.Reset(sender.ActiveAgent, sender, sender.ActiveData);
        this.rst6 = false;
    }
    
    /// <summary>
    /// Node 7: decorator 20 guards nested tree ref8, following the same rules as Tick1 with 0.5f as
    /// the float parameter. Its Success completes the inner sequence.
    /// </summary>
    private BehaveResult Tick7(Tree sender)
    {
        this.rst7 = true;
        this.SetActiveComponent(7);
        BehaveResult result = sender.TickAgent(20, this.init7, sender, string.Empty, 0.5f);
        sender.LastTickedDecorator = 20;
        switch (result)
        {
            case BehaveResult.Success:
            {
                switch (Tick8(sender))
                {
                    case BehaveResult.Success: {Reset7(sender); return BehaveResult.Success;}
                    case BehaveResult.Failure: {Reset7(sender); return BehaveResult.Failure;}
                        default: {this.init7 = false; return BehaveResult.Running;}
                }
            }
            // Decorator Failure also reports Success, which ends the inner sequence and can in
            // turn complete node 3.
            case BehaveResult.Failure: {Reset7(sender); return BehaveResult.Success;}
            default:
            {
                switch (Tick8(sender))
                {
                    case BehaveResult.Success: {Reset8(sender); break;}
                    case BehaveResult.Failure: {goto case BehaveResult.Success;}
                }
                this.init7 = false;
                return BehaveResult.Running;
            }
        }
    }
    
    /// <summary>
    /// Reset counterpart of Tick7 for decorator 20 and ref8, gated by rst7.
    /// </summary>
    private void Reset7(Tree sender)
    {
        if (!this.rst7)
        {
            return;
        }
        this.init7 = true;
        sender.ResetAgent(20, sender, string.Empty, 0.5f);
        this.Reset8(sender);
        this.rst7 = false;
    }
    
    /// <summary>
    /// Node 8: ticks and resets ref8 as Tick2 does for ref2.
    /// </summary>
    private BehaveResult Tick8(Tree sender)
    {
        this.rst8 = true;
        this.SetActiveComponent(8);
        BehaveResult result = this.ref8.Tick(sender.ActiveAgent, sender, sender.ActiveData);
        switch (result)
        {
            case BehaveResult.Success: {Reset8(sender); return BehaveResult.Success;}
            case BehaveResult.Failure: {Reset8(sender); return BehaveResult.Failure;}
            default: {return BehaveResult.Running;}
        }
    }
    
    /// <summary>
    /// Resets ref8 only if node 8 has run since its last reset.
    /// </summary>
    private void Reset8(Tree sender)
    {
        if (!this.rst8)
        {
            return;
        }
        this.ref8.Reset(sender.ActiveAgent, sender, sender.ActiveData);
        this.rst8 = false;
    }
}
