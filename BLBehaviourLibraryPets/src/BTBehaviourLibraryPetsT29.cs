/*
 * Runs a behaviour tree for the Behave runtime as a sequence of three steps: action 20 with the
 * string "Run", then action 7 with float 1.0, then decorator 34 guarding a nested sequence of
 * action 14 followed by action 11. Tick stores the agent and data, then drives Tick0, which walks
 * the generated TickN/ResetN node methods. Each leaf node calls back into sender.TickAgent with
 * its id. TickAgent dispatches that id to forwards registered through the Set*Forward methods or
 * ReflectForwards, and falls back to the agent's own Tick or Reset. Per-node rst flags make each
 * ResetN do nothing unless its node was ticked since its last reset.
 */
using System;
using Behave.Runtime;

public class BTBehaviourLibraryPetsT29 : Tree
{
    // Action and decorator forwards
    private TickForward               AIFStartAnimation;
    /// <summary>
    /// Delegates are grouped three per id: the init forward is called only on a first tick, the
    /// tick forward replaces sender.ActiveAgent.Tick, and the reset forward replaces
    /// sender.ActiveAgent.Reset. Any that stay null fall back to the agent.
    /// </summary>
    private TickForward               ATFStartAnimation;
    private ResetForward              ARFStartAnimation;
    private TickForward               AIFJump;
    private TickForward               ATFJump;
    private ResetForward              ARFJump;
    private TickForward               AIFFly;
    private TickForward               ATFFly;
    private ResetForward              ARFFly;
    private TickForward               AIFDragonSeekTarget;
    private TickForward               ATFDragonSeekTarget;
    private ResetForward              ARFDragonSeekTarget;
    private TickForward               DIFIfTargetHigh;
    private TickForward               DTFIfTargetHigh;
    private ResetForward              DRFIfTargetHigh;

    // State variables
    private float                     activeFloatParameter;
    /// <summary>
    /// The agent and data are non-null only while Tick or Reset is running; both methods set them
    /// to null again before returning.
    /// </summary>
    private IAgent                    activeAgent;
    private object                    activeData;
    private Tree                      activeReferenceTree;
    private float                     lastTickTime;
    /// <summary>
    /// Holds the id of whichever action or decorator setter ran last, so a later decorator id
    /// overwrites an earlier action id.
    /// </summary>
    private int                       lastTicked;
    /// <summary>
    /// These two flags work together so that a Reset arriving in the middle of a tick is deferred
    /// rather than run while nodes are still executing.
    /// </summary>
    private bool                      tickActive;
    private bool                      resetRequest;
    private bool                      init;

    internal BTBehaviourLibraryPetsT29(IAgent agent,bool reflectAgent) : base()
    {
        activeComponent=-1;
        activeID=-1;
        activeStringParameter=string.Empty;
        activeContext=BLBehaviourLibraryPets.ContextType.Unknown;
        lastTickedAction=BLBehaviourLibraryPets.ActionType.Unknown;
        lastTickedDecorator=BLBehaviourLibraryPets.DecoratorType.Unknown;
        init1=true;
        init2=true;
        init3=true;
        init5=true;
        init6=true;
        Core.Init();
        base.Init(agent);
        // When reflectAgent is false, no forwards are bound, and TickAgent uses the agent's Tick
        // and Reset unless Set*Forward is called later.
        if(reflectAgent)
        {
            ReflectForwards(agent);
        }
    }
    /// <summary>
    /// This overload always reflects the agent's forwards.
    /// </summary>
    internal BTBehaviourLibraryPetsT29(IAgent agent) : this(agent,true)
    {
    }

    // Subtree states    
    private int activeComponent=-1;
    /// <summary>
    /// Holds the id being dispatched by TickAgent or ResetAgent, and -1 between calls.
    /// </summary>
    private int activeID=-1;
    private string activeStringParameter=string.Empty;
    private BLBehaviourLibraryPets.ContextType activeContext=BLBehaviourLibraryPets.ContextType.Unknown;
    private BLBehaviourLibraryPets.ActionType lastTickedAction=BLBehaviourLibraryPets.ActionType.Unknown;
    private BLBehaviourLibraryPets.DecoratorType lastTickedDecorator=BLBehaviourLibraryPets.DecoratorType.Unknown;

    // Conditional read/write state
    private bool init1=true;
    /// <summary>
    /// Each flag is true when the next tick of its node counts as a first tick. A leaf clears its
    /// flag only while it keeps returning Running. Node 4 is a sequence and has no flag.
    /// </summary>
    private bool init2=true;
    private bool init3=true;
    private bool init5=true;
    private bool init6=true;

    /// <summary>
    /// This constructor calls neither base.Init nor ReflectForwards, so no agent is attached here.
    /// </summary>
    internal BTBehaviourLibraryPetsT29() : base()
    {
        Core.Init();
    }
    public override Type LibraryActions
    {
        get
        {
            return typeof(BLBehaviourLibraryPets.ActionType);
        }
    }
    public override int ActiveContext
    {
        set
        {
            // The int is cast to ContextType without a range check. Reset sets the context back to
            // Unknown.
            activeContext=(BLBehaviourLibraryPets.ContextType)value;
        }
    }
    public override float Frequency
    {
        get
        {
            return 3f;
        }
    }
    public override string ActiveStringParameter
    {
        get
        {
            return activeStringParameter;
        }
    }
    public override float ActiveFloatParameter
    {
        get
        {
            return activeFloatParameter;
        }
    }
    public override IAgent ActiveAgent
    {
        get
        {
            return activeAgent;
        }
    }
    public override object ActiveData
    {
        get
        {
            return activeData;
        }
    }
    public override int LastTickedAction
    {
        set
        {
            // The setter keeps both the enum value and its int form in lastTicked. For example,
            // Tick3 sets decorator 34, so lastTicked becomes 34.
            lastTickedAction=(BLBehaviourLibraryPets.ActionType)value;
            lastTicked=(int)lastTickedAction;
        }
    }
    public override int LastTickedDecorator
    {
        set
        {
            lastTickedDecorator=(BLBehaviourLibraryPets.DecoratorType)value;
            lastTicked=(int)lastTickedDecorator;
        }
    }
    public override string Name
    {
        get
        {
            return "FLYING/DragonCollectLoot";
        }
    }
    public override string ToString()
    {
        return Name;
    }
    public override int ActiveComponent
    {
        get
        {
            return activeComponent;
        }
    }
    public override Tree ActiveReferenceTree
    {
        get
        {
            return activeReferenceTree;
        }
    }
    public override byte[] AssetData
    {
        get
        {
            return null;
        }
    }
    /// <summary>
    /// Always reports true; assignments are ignored.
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
    /// <summary>
    /// Records which generated node (0 to 6) is executing and clears the reference tree. No node in
    /// this tree sets that tree to a non-null value.
    /// </summary>
    private void SetActiveComponent(int id)
    {
        activeComponent=id;
        activeReferenceTree=null;
    }

    // Synchronous tick
    public override BehaveResult Tick(IAgent agent,Tree sender,object data)
    {
        tickActive=true;
        activeAgent=agent;
        activeData=data;
        lastTickTime=Resources.Time;
        BehaveResult tickResult=Tick0(sender);
        activeData=null;
        activeAgent=null;
        tickActive=false;
        // A Reset requested during Tick0 runs here, after the tick, with the same agent, sender
        // and data. The tick result is still returned.
        if(resetRequest)
        {
            Reset(agent,sender,data);
        }
        return tickResult;
    }

    // Reset state
    public override void Reset(IAgent agent,Tree sender,object data)
    {
        if(tickActive)
        {
            resetRequest=true;
            return;
        }
        resetRequest=false;
        activeAgent=agent;
        activeData=data;
        Reset0(sender);
        activeData=null;
        activeAgent=null;
        lastTickedAction=BLBehaviourLibraryPets.ActionType.Unknown;
        lastTickedDecorator=BLBehaviourLibraryPets.DecoratorType.Unknown;
        activeContext=BLBehaviourLibraryPets.ContextType.Unknown;
    }
    /// <summary>
    /// For a known id, the init forward runs first when init is true, and a Failure from it fails
    /// the call without ticking. Any other init result is discarded. The tick forward's result is
    /// then returned if one is set; otherwise the agent's Tick is used. For example, id 14 with
    /// init true calls AIFJump, then ATFJump or the agent's Tick.
    /// </summary>
    public override BehaveResult TickAgent(int id,bool init,Tree sender,string stringParameter,float floatParameter)
    {
        BehaveResult tickResult=BehaveResult.Success;
        activeID=id;
        this.init=init;
        activeStringParameter=stringParameter;
        activeFloatParameter=floatParameter;
        switch(id)
        {
        case 11:
        if(init&&AIFFly!=null)
        {
            if(AIFFly(sender)==BehaveResult.Failure)
            {
                tickResult=BehaveResult.Failure;
                break;
            }
        }
        if(ATFFly!=null)
        {
            tickResult=ATFFly(sender);
            break;
        }
        tickResult=sender.ActiveAgent.Tick(sender);
        break;

        case 14:
        if(init&&AIFJump!=null)
        {
            if(AIFJump(sender)==BehaveResult.Failure)
            {
                tickResult=BehaveResult.Failure;
                break;
            }
        }
        if(ATFJump!=null)
        {
            tickResult=ATFJump(sender);
            break;
        }
        tickResult=sender.ActiveAgent.Tick(sender);
        break;

        case 20:
        if(init&&AIFStartAnimation!=null)
        {
            if(AIFStartAnimation(sender)==BehaveResult.Failure)
            {
                tickResult=BehaveResult.Failure;
                break;
            }
        }
        if(ATFStartAnimation!=null)
        {
            tickResult=ATFStartAnimation(sender);
            break;
        }
        tickResult=sender.ActiveAgent.Tick(sender);
        break;

        case 7:
        if(init&&AIFDragonSeekTarget!=null)
        {
            if(AIFDragonSeekTarget(sender)==BehaveResult.Failure)
            {
                tickResult=BehaveResult.Failure;
                break;
            }
        }
        if(ATFDragonSeekTarget!=null)
        {
            tickResult=ATFDragonSeekTarget(sender);
            break;
        }
        tickResult=sender.ActiveAgent.Tick(sender);
        break;

        case 34:
        if(init&&DIFIfTargetHigh!=null)
        {
            if(DIFIfTargetHigh(sender)==BehaveResult.Failure)
            {
                tickResult=BehaveResult.Failure;
                break;
            }
        }
        if(DTFIfTargetHigh!=null)
        {
            tickResult=DTFIfTargetHigh(sender);
            break;
        }
        tickResult=sender.ActiveAgent.Tick(sender);
        break;

        // Any id not used by this tree logs an error and fails.
        default:
            Resources.LogError("Tree evaluation error: Invalid ID: "+id);
            tickResult=BehaveResult.Failure;
            break;
        }
        // The per-call id and parameters are cleared after every dispatch, so they only hold
        // values while a node is being ticked.
        activeID=-1;
        activeStringParameter=string.Empty;
        activeFloatParameter=0f;
        return tickResult;
    }
    /// <summary>
    /// Uses the reset forward for the id if one is set and returns early. Otherwise, including for
    /// unknown ids, it resets through sender.ActiveAgent.Reset.
    /// </summary>
    public override void ResetAgent(int id,Tree sender,string stringParameter,float floatParameter)
    {
        activeID=id;
        activeStringParameter=stringParameter;
        activeFloatParameter=floatParameter;
        switch(id)
        {
        case 11:
        if(ARFFly!=null)
        {
            ARFFly(sender);
            activeID=-1;
            return;
        }
        break;
        case 14:
        if(ARFJump!=null)
        {
            ARFJump(sender);
            activeID=-1;
            return;
        }
        break;
        case 20:
        if(ARFStartAnimation!=null)
        {
            ARFStartAnimation(sender);
            activeID=-1;
            return;
        }
        break;
        case 7:
        if(ARFDragonSeekTarget!=null)
        {
            ARFDragonSeekTarget(sender);
            activeID=-1;
            return;
        }
        break;
        case 34:
        if(DRFIfTargetHigh!=null)
        {
            DRFIfTargetHigh(sender);
            activeID=-1;
            return;
        }
        break;
        default:
            break;
        }
        sender.ActiveAgent.Reset(sender);
        activeID=-1;
        activeStringParameter=string.Empty;
        activeFloatParameter=0f;
    }
    /// <summary>
    /// Returns false for ids not used by this tree and leaves every forward unchanged. Passing null
    /// clears the slot, so the agent fallback applies again.
    /// </summary>
    public override bool SetInitForward(int id,TickForward init)
    {
        switch(id)
        {
        case 11:
            AIFFly=init;
            break;
        case 14:
            AIFJump=init;
            break;
        case 20:
            AIFStartAnimation=init;
            break;
        case 7:
            AIFDragonSeekTarget=init;
            break;
        case 34:
            DIFIfTargetHigh=init;
            break;
        default:
            return false;
        }
        return true;
    }
    public override bool SetTickForward(int id,TickForward tick)
    {
        switch(id)
        {
        case 11:
            ATFFly=tick;
            break;
        case 14:
            ATFJump=tick;
            break;
        case 20:
            ATFStartAnimation=tick;
            break;
        case 7:
            ATFDragonSeekTarget=tick;
            break;
        case 34:
            DTFIfTargetHigh=tick;
            break;
        default:
            return false;
        }
        return true;
    }
    public override bool SetResetForward(int id,ResetForward reset)
    {
        switch(id)
        {
        case 11:
            ARFFly=reset;
            break;
        case 14:
            ARFJump=reset;
            break;
        case 20:
            ARFStartAnimation=reset;
            break;
        case 7:
            ARFDragonSeekTarget=reset;
            break;
        case 34:
            DRFIfTargetHigh=reset;
            break;
        default:
            return false;
        }
        return true;
    }
    /// <summary>
    /// Hands the target to the base ReflectForwards once per id with its name, covering the four
    /// actions and the one decorator. A null target leaves all forwards as they were.
    /// </summary>
    public override void ReflectForwards(object target)
    {
        if(target!=null)
        {
            base.ReflectForwards(target,20,"StartAnimationAction");
            base.ReflectForwards(target,14,"JumpAction");
            base.ReflectForwards(target,11,"FlyAction");
            base.ReflectForwards(target,7,"DragonSeekTargetAction");
            base.ReflectForwards(target,34,"IfTargetHighDecorator");
        }
    }

    /// <summary>
    /// Holds the index of the current child of the root sequence: 0 for Tick1, 1 for Tick2 and 2
    /// for Tick3.
    /// </summary>
    private int idx0;
    private bool rst0=false;
    /// <summary>
    /// Root sequence. On Success the index advances. After child 0 succeeds, it recurses so Tick2
    /// starts in the same tick. After child 1, it returns Running and Tick3 starts on the next
    /// tick. Index 3 resets the sequence and returns Success. A Failure from any child resets the
    /// sequence and fails it. Running is passed through unchanged.
    /// </summary>
    private BehaveResult Tick0(Tree sender)
    {
        rst0=true;
        SetActiveComponent(0);
        // Sequence
        BehaveResult tickResult;
        switch(idx0)
        {
        case 0:
        {
            tickResult=Tick1(sender);
            break;
        }
        case 1:
        {
            tickResult=Tick2(sender);
            break;
        }
        case 2:
        {
            tickResult=Tick3(sender);
            break;
        }
        // An index beyond the last child can only be left over from earlier state. It resets the
        // sequence and reports Success.
        default:
        {
            Reset0(sender);
            return BehaveResult.Success;
        }
        }
        switch(tickResult)
        {
        case BehaveResult.Success:
        {
            idx0++;
            if(idx0>=3)
            {
                Reset0(sender);
                return BehaveResult.Success;
            }
            switch(idx0-1)
            {
            case 0:
            {
                return Tick0(sender);
            }
            }
            return BehaveResult.Running;
        }
        case BehaveResult.Failure:
        {
            Reset0(sender);
            return BehaveResult.Failure;
        }
        }
        return BehaveResult.Running;
    }
    /// <summary>
    /// Resets the children in order. Each child's own rst flag skips any child that was not ticked
    /// since its last reset.
    /// </summary>
    private void Reset0(Tree sender)
    {
        if(!rst0){return;}
        idx0=0;
        Reset1(sender);
        Reset2(sender);
        Reset3(sender);
        rst0=false;
    }

    private bool rst1=false;
    /// <summary>
    /// Leaf for action 20, passing "Run" and 0f. The init flag stays true after Success or Failure,
    /// so the next activation runs the init forward again.
    /// </summary>
    private BehaveResult Tick1(Tree sender)
    {
        rst1=true;
        SetActiveComponent(1);
        // Action <20>
        BehaveResult tickResult=sender.TickAgent(20,init1,sender,"Run",0f);
        sender.LastTickedAction=20;
        init1=tickResult!=BehaveResult.Running;
        if(tickResult==BehaveResult.Success)
        {
            Reset1(sender);
            return BehaveResult.Success;
        }
        if(tickResult==BehaveResult.Failure)
        {
            Reset1(sender);
            return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }
    /// <summary>
    /// Sets init1 back to true and resets action 20 with the same parameters used to tick it.
    /// </summary>
    private void Reset1(Tree sender)
    {
        if(!rst1){return;}
        init1=true;
        sender.ResetAgent(20,sender,"Run",0f);
        rst1=false;
    }

    private bool rst2=false;
    /// <summary>
    /// Leaf for action 7, passing an empty string and 1.0f; otherwise the same as Tick1.
    /// </summary>
    private BehaveResult Tick2(Tree sender)
    {
        rst2=true;
        SetActiveComponent(2);
        // Action <7>
        BehaveResult tickResult=sender.TickAgent(7,init2,sender,string.Empty,1.0f);
        sender.LastTickedAction=7;
        init2=tickResult!=BehaveResult.Running;
        if(tickResult==BehaveResult.Success)
        {
            Reset2(sender);
            return BehaveResult.Success;
        }
        if(tickResult==BehaveResult.Failure)
        {
            Reset2(sender);
            return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }
    private void Reset2(Tree sender)
    {
        if(!rst2){return;}
        init2=true;
        sender.ResetAgent(7,sender,string.Empty,1.0f);
        rst2=false;
    }

    private bool rst3=false;
    /// <summary>
    /// Guard node. If decorator 34 returns Success, Tick4 runs and its result decides the node. If
    /// the decorator returns Failure, the guarded branch is skipped but the node reports Success.
    /// For any other result, Tick4 still runs, but its Success or Failure only restarts the child
    /// sequence and the node stays Running.
    /// </summary>
    private BehaveResult Tick3(Tree sender)
    {
        rst3=true;
        SetActiveComponent(3);
        // Decorator <34>
        BehaveResult tickResult=sender.TickAgent(34,init3,sender,string.Empty,0f);
        sender.LastTickedDecorator=34;
        if(tickResult==BehaveResult.Success)
        {
            BehaveResult terchildResult=Tick4(sender);
            if(terchildResult==BehaveResult.Success)
            {
                Reset3(sender);
                return BehaveResult.Success;
            }
            if(terchildResult==BehaveResult.Failure)
            {
                Reset3(sender);
                return BehaveResult.Failure;
            }
            // Clearing the flag means the decorator's init forward runs only once per activation
            // of this node.
            init3=false;
            return BehaveResult.Running;
        }
        if(tickResult==BehaveResult.Failure)
        {
            // A failed guard is turned into Success, so the root sequence counts this step as
            // done.
            Reset3(sender);
            return BehaveResult.Success;
        }
        BehaveResult terchild2Result=Tick4(sender);
        switch(terchild2Result)
        {
        case BehaveResult.Success:
        case BehaveResult.Failure:
        {
            // Only the child sequence is reset here. The decorator keeps running and the node
            // still returns Running.
            Reset4(sender);
            break;
        }
        }
        init3=false;
        return BehaveResult.Running;
    }
    /// <summary>
    /// Resets the decorator with its own parameters first, then the nested sequence.
    /// </summary>
    private void Reset3(Tree sender)
    {
        if(!rst3){return;}
        init3=true;
        sender.ResetAgent(34,sender,string.Empty,0f);
        Reset4(sender);
        rst3=false;
    }

    /// <summary>
    /// Holds the index of the current child of the nested sequence: 0 for Tick5 and 1 for Tick6.
    /// </summary>
    private int idx4;
    private bool rst4=false;
    /// <summary>
    /// Nested sequence. After Tick5 succeeds, it recurses so Tick6 runs in the same tick. After
    /// Tick6 succeeds, the index reaches 2 and the sequence resets and returns Success before any
    /// recursion. A Failure resets the sequence and fails it.
    /// </summary>
    private BehaveResult Tick4(Tree sender)
    {
        rst4=true;
        SetActiveComponent(4);
        // Sequence
        BehaveResult tickResult;
        switch(idx4)
        {
        case 0:
        {
            tickResult=Tick5(sender);
            break;
        }
        case 1:
        {
            tickResult=Tick6(sender);
            break;
        }
        default:
        {
            Reset4(sender);
            return BehaveResult.Success;
        }
        }
        switch(tickResult)
        {
        case BehaveResult.Success:
        {
            idx4++;
            if(idx4>=2)
            {
                Reset4(sender);
                return BehaveResult.Success;
            }
            switch(idx4-1)
            {
            case 0:
            case 1:
            {
                return Tick4(sender);
            }
            }
            return BehaveResult.Running;
        }
        case BehaveResult.Failure:
        {
            Reset4(sender);
            return BehaveResult.Failure;
        }
        }
        return BehaveResult.Running;
    }
    /// <summary>
    /// Puts the index back to 0 and resets both leaves, each guarded by its own rst flag.
    /// </summary>
    private void Reset4(Tree sender)
    {
        if(!rst4){return;}
        idx4=0;
        Reset5(sender);
        Reset6(sender);
        rst4=false;
    }

    private bool rst5=false;
    /// <summary>
    /// Leaf for action 14, passing an empty string and 0f. Its init flag is cleared only while it
    /// returns Running.
    /// </summary>
    private BehaveResult Tick5(Tree sender)
    {
        rst5=true;
        SetActiveComponent(5);
        // Action <14>
        BehaveResult tickResult=sender.TickAgent(14,init5,sender,string.Empty,0f);
        sender.LastTickedAction=14;
        init5=tickResult!=BehaveResult.Running;
        if(tickResult==BehaveResult.Success)
        {
            Reset5(sender);
            return BehaveResult.Success;
        }
        if(tickResult==BehaveResult.Failure)
        {
            Reset5(sender);
            return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }
    private void Reset5(Tree sender)
    {
        if(!rst5){return;}
        init5=true;
        sender.ResetAgent(14,sender,string.Empty,0f);
        rst5=false;
    }

    private bool rst6=false;
    /// <summary>
    /// Leaf for action 11, the last step of the nested sequence. It follows the same init and reset
    /// rules as the other leaves.
    /// </summary>
    private BehaveResult Tick6(Tree sender)
    {
        rst6=true;
        SetActiveComponent(6);
        // Action <11>
        BehaveResult tickResult=sender.TickAgent(11,init6,sender,string.Empty,0f);
        sender.LastTickedAction=11;
        init6=tickResult!=BehaveResult.Running;
        if(tickResult==BehaveResult.Success)
        {
            Reset6(sender);
            return BehaveResult.Success;
        }
        if(tickResult==BehaveResult.Failure)
        {
            Reset6(sender);
            return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }
    /// <summary>
    /// Sets init6 back to true and passes the reset to action 11 through sender.ResetAgent.
    /// </summary>
    private void Reset6(Tree sender)
    {
        if(!rst6){return;}
        init6=true;
        sender.ResetAgent(11,sender,string.Empty,0f);
        rst6=false;
    }
}
