/// <summary>
/// Runs one fixed behaviour tree as a set of numbered node methods. Each node keeps its progress in
/// idx, init and rst fields between ticks, so a node that returns Running resumes at the same child
/// on the next Tick. Tick enters Tick0, a two-step sequence. The first step ticks StartAnimation
/// with "Trot" and then SeekTarget with 3. The second step ticks Stop, then one of two
/// StartAnimation leaves chosen by the agent's SelectTopPriority, then Attack, then Wait with 0.1.
/// Leaves call TickAgent and ResetAgent on sender, and this class dispatches those calls to stored
/// delegates or to the agent's own Tick and Reset.
/// </summary>
public class BTBehaviourLibraryWildAngryT7:Behave.Runtime.Tree
{
    /// <summary>
    /// Number of the node method entered most recently (0 to 10), written by SetActiveComponent;
    /// stays -1 until the first tick.
    /// </summary>
    private int activeComponent = -1;
    /// <summary>
    /// Action id being dispatched by TickAgent or ResetAgent; both methods set it back to -1 before
    /// returning.
    /// </summary>
    private int activeID = -1;
    /// <summary>
    /// Float argument of the current dispatch, readable through ActiveFloatParameter while a
    /// forward delegate or the agent runs; TickAgent clears it to 0 afterwards.
    /// </summary>
    private float activeFloatParameter;
    /// <summary>
    /// String argument of the current dispatch, exposed by ActiveStringParameter; for example
    /// "Trot" while the first StartAnimation leaf is being ticked.
    /// </summary>
    private string activeStringParameter = string.Empty;
    /// <summary>
    /// Holds a value only while Tick or Reset is running; both clear it to null before they return.
    /// </summary>
    private Behave.Runtime.IAgent activeAgent;
    private object activeData;
    private Behave.Runtime.Tree activeReferenceTree;
    /// <summary>
    /// Value of Resources.Time taken at the start of the most recent Tick.
    /// </summary>
    private float lastTickTime;
    /// <summary>
    /// Integer form of whichever LastTickedAction or LastTickedDecorator setter ran last, so one
    /// field tracks both kinds.
    /// </summary>
    private int lastTicked;
    private BLBehaviourLibraryWildAngry.ContextType activeContext = BLBehaviourLibraryWildAngry.ContextType.Unknown;
    private BLBehaviourLibraryWildAngry.ActionType lastTickedAction = BLBehaviourLibraryWildAngry.ActionType.Unknown;
    private BLBehaviourLibraryWildAngry.DecoratorType lastTickedDecorator = BLBehaviourLibraryWildAngry.DecoratorType.Unknown;
    /// <summary>
    /// True only inside Tick; Reset checks it so that a reset requested while node methods are
    /// still running is deferred.
    /// </summary>
    private bool tickActive;
    /// <summary>
    /// Set by a Reset call that arrives during a tick; Tick performs the reset once Tick0 has
    /// returned and tickActive is false again.
    /// </summary>
    private bool resetRequest;
    /// <summary>
    /// Init flag passed to the current TickAgent call.
    /// </summary>
    private bool init;
    /// <summary>
    /// Forward delegates for each action, grouped in threes: AIF is the init forward (run only on
    /// an init tick), ATF is the tick forward, and ARF is the reset forward. A null delegate makes
    /// TickAgent or ResetAgent fall back to sender.ActiveAgent.
    /// </summary>
    private Behave.Runtime.TickForward AIFStop;
    private Behave.Runtime.TickForward ATFStop;
    private Behave.Runtime.ResetForward ARFStop;
    private Behave.Runtime.TickForward AIFStartAnimation;
    private Behave.Runtime.TickForward ATFStartAnimation;
    private Behave.Runtime.ResetForward ARFStartAnimation;
    private Behave.Runtime.TickForward AIFWait;
    private Behave.Runtime.TickForward ATFWait;
    private Behave.Runtime.ResetForward ARFWait;
    private Behave.Runtime.TickForward AIFSeekTarget;
    private Behave.Runtime.TickForward ATFSeekTarget;
    private Behave.Runtime.ResetForward ARFSeekTarget;
    private Behave.Runtime.TickForward AIFAttack;
    private Behave.Runtime.TickForward ATFAttack;
    private Behave.Runtime.ResetForward ARFAttack;
    /// <summary>
    /// State for each node, numbered like the node methods. idxN is the child a sequence or
    /// selector resumes at. rstN records that the node was ticked since its last reset, so ResetN
    /// only does work, including ResetAgent calls, for nodes that were actually entered.
    /// </summary>
    private int idx0;
    private bool rst0;
    private int idx1;
    private bool rst1;
    /// <summary>
    /// initN starts true so that a leaf's first TickAgent call is an init tick; it turns false
    /// while the leaf returns Running and back to true on reset.
    /// </summary>
    private bool init2 = true;
    private bool rst2;
    private bool init3 = true;
    private bool rst3;
    private int idx4;
    private bool rst4;
    private bool init5 = true;
    private bool rst5;
    private bool init6 = true;
    private int idx6;
    private bool rst6;
    private bool init7 = true;
    private bool rst7;
    private bool init8 = true;
    private bool rst8;
    private bool init9 = true;
    private bool rst9;
    private bool init10 = true;
    private bool rst10;
    /// <summary>
    /// Core.Init runs before Init(agent). With reflectAgent true, ReflectForwards is also called
    /// with the agent itself as the target for all five action names.
    /// </summary>
    internal BTBehaviourLibraryWildAngryT7(Behave.Runtime.IAgent agent,bool reflectAgent)
    {
        Behave.Runtime.Core.Init();
        Init(agent);
        if(reflectAgent){
            ReflectForwards(agent);
        }
    }
    /// <summary>
    /// Same as the two-argument constructor with reflection turned on.
    /// </summary>
    internal BTBehaviourLibraryWildAngryT7(Behave.Runtime.IAgent agent):this(agent,true)
    {
    }
    /// <summary>
    /// Only initialises the runtime core: no agent is set and every forward stays null, so dispatch
    /// falls back to sender.ActiveAgent until a Set*Forward or ReflectForwards call fills one in.
    /// </summary>
    internal BTBehaviourLibraryWildAngryT7()
    {
        Behave.Runtime.Core.Init();
    }
    /// <summary>
    /// Action ids handled by TickAgent, ResetAgent and the Set*Forward methods are values of this
    /// enum type.
    /// </summary>
    public override System.Type LibraryActions
    {
        get{return typeof(BLBehaviourLibraryWildAngry.ActionType);}
    }
    /// <summary>
    /// Write-only; the int is cast to ContextType without range checks, and Reset sets it back to
    /// Unknown.
    /// </summary>
    public override int ActiveContext
    {
        set{activeContext=(BLBehaviourLibraryWildAngry.ContextType)value;}
    }
    /// <summary>
    /// Constant 1f; this class never reads it itself.
    /// </summary>
    public override float Frequency
    {
        get{return 1f;
        }
    }
    public override string ActiveStringParameter
    {
        get{return activeStringParameter;
        }
    }
    public override float ActiveFloatParameter
    {
        get{return activeFloatParameter;
        }
    }
    public override Behave.Runtime.IAgent ActiveAgent
    {
        get{return activeAgent;
        }
    }
    public override object ActiveData
    {
        get{return activeData;
        }
    }
    /// <summary>
    /// Each leaf sets this on sender after its TickAgent call. The value is stored both as an
    /// ActionType and in lastTicked.
    /// </summary>
    public override int LastTickedAction
    {
        set{lastTickedAction=(BLBehaviourLibraryWildAngry.ActionType)value;lastTicked=(int)lastTickedAction;}
    }
    /// <summary>
    /// Stores the value both as a DecoratorType and in lastTicked; no node method in this tree sets
    /// it.
    /// </summary>
    public override int LastTickedDecorator
    {
        set{lastTickedDecorator=(BLBehaviourLibraryWildAngry.DecoratorType)value;lastTicked=(int)lastTickedDecorator;}
    }
    /// <summary>
    /// Constant tree name, also returned by ToString.
    /// </summary>
    public override string Name
    {
        get{return "WILD/FeralPigChase";}
    }
    public override string ToString()
    {
        return Name;
    }
    public override int ActiveComponent
    {
        get{return activeComponent;
        }
    }
    public override Behave.Runtime.Tree ActiveReferenceTree
    {
        get{return activeReferenceTree;
        }
    }
    /// <summary>
    /// Returns null because the tree is built entirely from the node methods below.
    /// </summary>
    public override byte[] AssetData
    {
        get{return null;
        }
    }
    /// <summary>
    /// The getter always reports true and the setter discards its value.
    /// </summary>
    public override bool Plugged
    {
        get{return true;}
        set{}
    }
    /// <summary>
    /// Each node method calls this on entry, so after a tick it holds the last node entered. For
    /// example, when Stop succeeds, Tick4 recurses into Tick6 and Tick7, leaving 7.
    /// </summary>
    private void SetActiveComponent(int id)
    {
        activeComponent=id;
        activeReferenceTree=null;
    }
    /// <summary>
    /// Makes agent and data visible through ActiveAgent and ActiveData only while Tick0 runs, then
    /// clears them. After that it runs any Reset requested during the tick, passing the same agent,
    /// sender and data.
    /// </summary>
    public override Behave.Runtime.BehaveResult Tick(Behave.Runtime.IAgent agent,Behave.Runtime.Tree sender,object data)
    {
        tickActive=true;
        activeAgent=agent;
        activeData=data;
        // Taken before any node runs, so every node in this tick shares one timestamp.
        lastTickTime=Behave.Runtime.Resources.Time;
        Behave.Runtime.BehaveResult result=Tick0(sender);
        activeData=null;
        activeAgent=null;
        tickActive=false;
        // tickActive is already false at this point, so the Reset call below runs at once instead
        // of deferring again.
        if(resetRequest){
            Reset(agent,sender,data);
        }
        return result;
    }
    /// <summary>
    /// When called during a tick, this only records the request and returns. Otherwise Reset0
    /// cascades down the tree, but only into nodes whose rst flag shows they were ticked. It then
    /// clears the last-ticked values and the context.
    /// </summary>
    public override void Reset(Behave.Runtime.IAgent agent,Behave.Runtime.Tree sender,object data)
    {
        if(tickActive){
            resetRequest=true;
            return;
        }
        resetRequest=false;
        activeAgent=agent;
        activeData=data;
        Reset0(sender);
        activeData=null;
        activeAgent=null;
        lastTickedAction=BLBehaviourLibraryWildAngry.ActionType.Unknown;
        lastTickedDecorator=BLBehaviourLibraryWildAngry.DecoratorType.Unknown;
        activeContext=BLBehaviourLibraryWildAngry.ContextType.Unknown;
    }
    /// <summary>
    /// Dispatches one action id for a leaf. For SeekTarget with init true, a set AIFSeekTarget that
    /// returns Failure makes the call fail without ticking. Any other init result is discarded, and
    /// ATFSeekTarget runs in the same call, or sender.ActiveAgent.Tick when no tick forward is set.
    /// The parameters are readable through the properties for the duration of the call.
    /// </summary>
    public override Behave.Runtime.BehaveResult TickAgent(int id,bool init,Behave.Runtime.Tree sender,string stringParameter,float floatParameter)
    {
        Behave.Runtime.BehaveResult result=Behave.Runtime.BehaveResult.Success;
        activeID=id;
        this.init=init;
        activeStringParameter=stringParameter;
        activeFloatParameter=floatParameter;
        switch((BLBehaviourLibraryWildAngry.ActionType)id)
        {
            case BLBehaviourLibraryWildAngry.ActionType.Stop:
            // Short-circuiting means the init forward runs only when init is true and a delegate
            // is set. On later ticks only the tick forward or the agent is called.
            if(init&&AIFStop!=null&&AIFStop(sender)==Behave.Runtime.BehaveResult.Failure){
                result=Behave.Runtime.BehaveResult.Failure;
            }
            else{
                if(ATFStop!=null){
                    result=ATFStop(sender);
                }
                else{
                    // The fallback goes to sender.ActiveAgent, not to the activeAgent field, so it
                    // works whichever tree is ticking.
                    result=sender.ActiveAgent.Tick(sender);
                }
            }
            break;
            case BLBehaviourLibraryWildAngry.ActionType.StartAnimation:
            if(init&&AIFStartAnimation!=null&&AIFStartAnimation(sender)==Behave.Runtime.BehaveResult.Failure){
                result=Behave.Runtime.BehaveResult.Failure;
            }
            else{
                if(ATFStartAnimation!=null){
                    result=ATFStartAnimation(sender);
                }
                else{
                    result=sender.ActiveAgent.Tick(sender);
                }
            }
            break;
            case BLBehaviourLibraryWildAngry.ActionType.Wait:
            if(init&&AIFWait!=null&&AIFWait(sender)==Behave.Runtime.BehaveResult.Failure){
                result=Behave.Runtime.BehaveResult.Failure;
            }
            else{
                if(ATFWait!=null){
                    result=ATFWait(sender);
                }
                else{
                    result=sender.ActiveAgent.Tick(sender);
                }
            }
            break;
            case BLBehaviourLibraryWildAngry.ActionType.SeekTarget:
            if(init&&AIFSeekTarget!=null&&AIFSeekTarget(sender)==Behave.Runtime.BehaveResult.Failure){
                result=Behave.Runtime.BehaveResult.Failure;
            }
            else{
                if(ATFSeekTarget!=null){
                    result=ATFSeekTarget(sender);
                }
                else{
                    result=sender.ActiveAgent.Tick(sender);
                }
            }
            break;
            case BLBehaviourLibraryWildAngry.ActionType.Attack:
            if(init&&AIFAttack!=null&&AIFAttack(sender)==Behave.Runtime.BehaveResult.Failure){
                result=Behave.Runtime.BehaveResult.Failure;
            }
            else{
                if(ATFAttack!=null){
                    result=ATFAttack(sender);
                }
                else{
                    result=sender.ActiveAgent.Tick(sender);
                }
            }
            break;
            // Ids outside the five actions are logged with the id and fail the leaf.
            default:
            Behave.Runtime.Resources.LogError("Tree evaluation error: Invalid ID: "+id);
            result=Behave.Runtime.BehaveResult.Failure;
            break;
        }
        // Clears the dispatch state so the properties do not report stale values between calls.
        activeID=-1;
        activeStringParameter=string.Empty;
        activeFloatParameter=0f;
        return result;
    }
    /// <summary>
    /// Runs the action's reset forward if one is set and returns early. Otherwise, including for
    /// unknown ids, whose default case only breaks, it falls through to sender.ActiveAgent.Reset.
    /// </summary>
    public override void ResetAgent(int id,Behave.Runtime.Tree sender,string stringParameter,float floatParameter)
    {
        activeID=id;
        activeStringParameter=stringParameter;
        activeFloatParameter=floatParameter;
        switch((BLBehaviourLibraryWildAngry.ActionType)id)
        {
            case BLBehaviourLibraryWildAngry.ActionType.Stop:
            if(ARFStop!=null){
                ARFStop(sender);
                activeID=-1;
                return;
            }
            break;
            case BLBehaviourLibraryWildAngry.ActionType.StartAnimation:
            if(ARFStartAnimation!=null){
                ARFStartAnimation(sender);
                activeID=-1;
                return;
            }
            break;
            case BLBehaviourLibraryWildAngry.ActionType.Wait:
            if(ARFWait!=null){
                ARFWait(sender);
                activeID=-1;
                return;
            }
            break;
            case BLBehaviourLibraryWildAngry.ActionType.SeekTarget:
            if(ARFSeekTarget!=null){
                ARFSeekTarget(sender);
                activeID=-1;
                return;
            }
            break;
            case BLBehaviourLibraryWildAngry.ActionType.Attack:
            if(ARFAttack!=null){
                ARFAttack(sender);
                activeID=-1;
                return;
            }
            break;
            default:
            break;
        }
        // Reached when no reset forward is set for the id or the id is unknown.
        sender.ActiveAgent.Reset(sender);
        activeID=-1;
        activeStringParameter=string.Empty;
        activeFloatParameter=0f;
    }
    /// <summary>
    /// Stores or replaces the init forward for an action; passing null restores the fallback in
    /// TickAgent. Returns false and stores nothing for an id that is not one of the five actions.
    /// </summary>
    public override bool SetInitForward(int id,Behave.Runtime.TickForward init)
    {
        switch((BLBehaviourLibraryWildAngry.ActionType)id)
        {
            case BLBehaviourLibraryWildAngry.ActionType.Stop:
            AIFStop=init;
            break;
            case BLBehaviourLibraryWildAngry.ActionType.StartAnimation:
            AIFStartAnimation=init;
            break;
            case BLBehaviourLibraryWildAngry.ActionType.Wait:
            AIFWait=init;
            break;
            case BLBehaviourLibraryWildAngry.ActionType.SeekTarget:
            AIFSeekTarget=init;
            break;
            case BLBehaviourLibraryWildAngry.ActionType.Attack:
            AIFAttack=init;
            break;
            default:
            return false;
        }
        return true;
    }
    /// <summary>
    /// Stores the per-tick forward that TickAgent calls in place of the agent's Tick. Returns false
    /// for an unknown id.
    /// </summary>
    public override bool SetTickForward(int id,Behave.Runtime.TickForward tick)
    {
        switch((BLBehaviourLibraryWildAngry.ActionType)id)
        {
            case BLBehaviourLibraryWildAngry.ActionType.Stop:
            ATFStop=tick;
            break;
            case BLBehaviourLibraryWildAngry.ActionType.StartAnimation:
            ATFStartAnimation=tick;
            break;
            case BLBehaviourLibraryWildAngry.ActionType.Wait:
            ATFWait=tick;
            break;
            case BLBehaviourLibraryWildAngry.ActionType.SeekTarget:
            ATFSeekTarget=tick;
            break;
            case BLBehaviourLibraryWildAngry.ActionType.Attack:
            ATFAttack=tick;
            break;
            default:
            return false;
        }
        return true;
    }
    /// <summary>
    /// Stores the forward that ResetAgent calls in place of the agent's Reset. Returns false for an
    /// unknown id.
    /// </summary>
    public override bool SetResetForward(int id,Behave.Runtime.ResetForward reset)
    {
        switch((BLBehaviourLibraryWildAngry.ActionType)id)
        {
            case BLBehaviourLibraryWildAngry.ActionType.Stop:
            ARFStop=reset;
            break;
            case BLBehaviourLibraryWildAngry.ActionType.StartAnimation:
            ARFStartAnimation=reset;
            break;
            case BLBehaviourLibraryWildAngry.ActionType.Wait:
            ARFWait=reset;
            break;
            case BLBehaviourLibraryWildAngry.ActionType.SeekTarget:
            ARFSeekTarget=reset;
            break;
            case BLBehaviourLibraryWildAngry.ActionType.Attack:
            ARFAttack=reset;
            break;
            default:
            return false;
        }
        return true;
    }
    /// <summary>
    /// A null target is ignored. Otherwise the base overload is called once per action with its id
    /// and a name formed from the action plus "Action".
    /// </summary>
    public override void ReflectForwards(object target)
    {
        if(target!=null){
            ReflectForwards(target,(int)BLBehaviourLibraryWildAngry.ActionType.Stop,"StopAction");
            ReflectForwards(target,(int)BLBehaviourLibraryWildAngry.ActionType.StartAnimation,"StartAnimationAction");
            ReflectForwards(target,(int)BLBehaviourLibraryWildAngry.ActionType.Wait,"WaitAction");
            ReflectForwards(target,(int)BLBehaviourLibraryWildAngry.ActionType.SeekTarget,"SeekTargetAction");
            ReflectForwards(target,(int)BLBehaviourLibraryWildAngry.ActionType.Attack,"AttackAction");
        }
    }
    /// <summary>
    /// Root sequence with Tick1 at index 0 and Tick4 at index 1. When Tick1 succeeds, idx0 becomes
    /// 1 and neither check matches, so it returns Running and Tick4 first runs on the next tick.
    /// When Tick4 then succeeds, idx0 reaches 2, so the sequence resets and succeeds. A Failure
    /// from either child resets the sequence and fails.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick0(Behave.Runtime.Tree sender)
    {
        // Marks the node as entered so that a later Reset0 actually resets it.
        rst0=true;
        SetActiveComponent(0);
        switch(idx0)
        {
            case 0:
            switch(Tick1(sender))
            {
                case Behave.Runtime.BehaveResult.Success:
                idx0++;
                if(idx0>=2){
                    Reset0(sender);
                    return Behave.Runtime.BehaveResult.Success;
                }
                else if(idx0-1==1){
                    return Tick0(sender);
                }
                return Behave.Runtime.BehaveResult.Running;
                case Behave.Runtime.BehaveResult.Failure:
                Reset0(sender);
                return Behave.Runtime.BehaveResult.Failure;
                default:
                return Behave.Runtime.BehaveResult.Running;
            }
            case 1:
            switch(Tick4(sender))
            {
                case Behave.Runtime.BehaveResult.Success:
                idx0++;
                if(idx0>=2){
                    Reset0(sender);
                    return Behave.Runtime.BehaveResult.Success;
                }
                else if(idx0-1==1){
                    return Tick0(sender);
                }
                return Behave.Runtime.BehaveResult.Running;
                case Behave.Runtime.BehaveResult.Failure:
                Reset0(sender);
                return Behave.Runtime.BehaveResult.Failure;
                default:
                return Behave.Runtime.BehaveResult.Running;
            }
            // An index outside 0 to 1 is treated as a finished sequence: reset and succeed.
            default:
            Reset0(sender);
            return Behave.Runtime.BehaveResult.Success;
        }
    }
    /// <summary>
    /// Does nothing unless the node was ticked since its last reset. Otherwise it rewinds to child
    /// 0 and resets both children, each of which applies the same guard, and then clears its own
    /// flag.
    /// </summary>
    private void Reset0(Behave.Runtime.Tree sender)
    {
        if(!rst0){
            return;
        }
        idx0=0;
        Reset1(sender);
        Reset4(sender);
        rst0=false;
    }
    /// <summary>
    /// Two-step sequence, Tick2 then Tick3. When Tick2 succeeds it returns Running rather than
    /// continuing, so Tick3 starts on the following tick. Either child failing resets the sequence
    /// and fails.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick1(Behave.Runtime.Tree sender)
    {
        rst1=true;
        SetActiveComponent(1);
        switch(idx1)
        {
            case 0:
            switch(Tick2(sender))
            {
                case Behave.Runtime.BehaveResult.Success:
                idx1++;
                if(idx1>=2){
                    Reset1(sender);
                    return Behave.Runtime.BehaveResult.Success;
                }
                return Behave.Runtime.BehaveResult.Running;
                case Behave.Runtime.BehaveResult.Failure:
                Reset1(sender);
                return Behave.Runtime.BehaveResult.Failure;
                default:
                return Behave.Runtime.BehaveResult.Running;
            }
            case 1:
            switch(Tick3(sender))
            {
                case Behave.Runtime.BehaveResult.Success:
                idx1++;
                if(idx1>=2){
                    Reset1(sender);
                    return Behave.Runtime.BehaveResult.Success;
                }
                return Behave.Runtime.BehaveResult.Running;
                case Behave.Runtime.BehaveResult.Failure:
                Reset1(sender);
                return Behave.Runtime.BehaveResult.Failure;
                default:
                return Behave.Runtime.BehaveResult.Running;
            }
            // An out-of-range index counts as completion: reset and report Success.
            default:
            Reset1(sender);
            return Behave.Runtime.BehaveResult.Success;
        }
    }
    /// <summary>
    /// Rewinds to Tick2 and resets both leaves; the leaf guards keep ResetAgent from being called
    /// for a leaf that never ran.
    /// </summary>
    private void Reset1(Behave.Runtime.Tree sender)
    {
        if(!rst1){
            return;
        }
        idx1=0;
        Reset2(sender);
        Reset3(sender);
        rst1=false;
    }
    /// <summary>
    /// Leaf that ticks StartAnimation with "Trot" and 0. On the first tick init2 is true; while the
    /// result is Running it becomes false, so later calls skip the init forward. Success or Failure
    /// resets the leaf.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick2(Behave.Runtime.Tree sender)
    {
        rst2=true;
        SetActiveComponent(2);
        int index=(int)BLBehaviourLibraryWildAngry.ActionType.StartAnimation;
        Behave.Runtime.BehaveResult result=sender.TickAgent(index,init2,sender,"Trot",0.0f);
        sender.LastTickedAction=index;
        // Any result other than Running sets the flag back to true, so the next run of this leaf
        // starts with an init tick again.
        init2=result==Behave.Runtime.BehaveResult.Running?false:true;
        if(result==Behave.Runtime.BehaveResult.Success){
            Reset2(sender);
            return Behave.Runtime.BehaveResult.Success;
        }
        else if(result==Behave.Runtime.BehaveResult.Failure){
            Reset2(sender);
            return Behave.Runtime.BehaveResult.Failure;
        }
        return Behave.Runtime.BehaveResult.Running;
    }
    /// <summary>
    /// Restores the init flag and forwards the reset to sender.ResetAgent with the same id and
    /// parameters used when ticking.
    /// </summary>
    private void Reset2(Behave.Runtime.Tree sender)
    {
        if(!rst2){
            return;
        }
        init2=true;
        sender.ResetAgent((int)BLBehaviourLibraryWildAngry.ActionType.StartAnimation,sender,"Trot",0.0f);
        rst2=false;
    }
    /// <summary>
    /// Leaf that ticks SeekTarget with an empty string and 3f, following the same init and reset
    /// pattern as Tick2.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick3(Behave.Runtime.Tree sender)
    {
        rst3=true;
        SetActiveComponent(3);
        int index=(int)BLBehaviourLibraryWildAngry.ActionType.SeekTarget;
        Behave.Runtime.BehaveResult result=sender.TickAgent(index,init3,sender,string.Empty,3f);
        sender.LastTickedAction=index;
        init3=result==Behave.Runtime.BehaveResult.Running?false:true;
        if(result==Behave.Runtime.BehaveResult.Success){
            Reset3(sender);
            return Behave.Runtime.BehaveResult.Success;
        }
        else if(result==Behave.Runtime.BehaveResult.Failure){
            Reset3(sender);
            return Behave.Runtime.BehaveResult.Failure;
        }
        return Behave.Runtime.BehaveResult.Running;
    }
    /// <summary>
    /// Resets the SeekTarget leaf with the same arguments it was ticked with, only if it ran since
    /// the last reset.
    /// </summary>
    private void Reset3(Behave.Runtime.Tree sender)
    {
        if(!rst3){
            return;
        }
        init3=true;
        sender.ResetAgent((int)BLBehaviourLibraryWildAngry.ActionType.SeekTarget,sender,string.Empty,3f);
        rst3=false;
    }
    /// <summary>
    /// Four-step sequence: Tick5, Tick6, Tick9, Tick10. When child 0 succeeds, idx4 is 1, so the
    /// method recurses and Tick6 runs in the same tick. When child 1 succeeds, idx4 is 2 and
    /// nothing matches, so it returns Running and Tick9 runs next tick. When child 2 succeeds, idx4
    /// is 3 and Tick10 runs at once. When child 3 succeeds, idx4 reaches 4 and the sequence
    /// succeeds.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick4(Behave.Runtime.Tree sender)
    {
        rst4=true;
        SetActiveComponent(4);
        switch(idx4)
        {
            case 0:
            switch(Tick5(sender))
            {
                case Behave.Runtime.BehaveResult.Success:
                idx4++;
                if(idx4>=4){
                    Reset4(sender);
                    return Behave.Runtime.BehaveResult.Success;
                }
                else if(idx4-1==0){
                    return Tick4(sender);
                }
                else if(idx4-1==2){
                    return Tick4(sender);
                }
                else if(idx4-1==3){
                    return Tick4(sender);
                }
                return Behave.Runtime.BehaveResult.Running;
                // A failing child resets the whole sequence, including children that already
                // succeeded, so the next run starts again at Stop.
                case Behave.Runtime.BehaveResult.Failure:
                Reset4(sender);
                return Behave.Runtime.BehaveResult.Failure;
                default:
                return Behave.Runtime.BehaveResult.Running;
            }
            case 1:
            switch(Tick6(sender))
            {
                case Behave.Runtime.BehaveResult.Success:
                idx4++;
                if(idx4>=4){
                    Reset4(sender);
                    return Behave.Runtime.BehaveResult.Success;
                }
                else if(idx4-1==0){
                    return Tick4(sender);
                }
                else if(idx4-1==2){
                    return Tick4(sender);
                }
                else if(idx4-1==3){
                    return Tick4(sender);
                }
                return Behave.Runtime.BehaveResult.Running;
                case Behave.Runtime.BehaveResult.Failure:
                Reset4(sender);
                return Behave.Runtime.BehaveResult.Failure;
                default:
                return Behave.Runtime.BehaveResult.Running;
            }
            case 2:
            switch(Tick9(sender))
            {
                case Behave.Runtime.BehaveResult.Success:
                idx4++;
                if(idx4>=4){
                    Reset4(sender);
                    return Behave.Runtime.BehaveResult.Success;
                }
                else if(idx4-1==0){
                    return Tick4(sender);
                }
                else if(idx4-1==2){
                    return Tick4(sender);
                }
                else if(idx4-1==3){
                    return Tick4(sender);
                }
                return Behave.Runtime.BehaveResult.Running;
                case Behave.Runtime.BehaveResult.Failure:
                Reset4(sender);
                return Behave.Runtime.BehaveResult.Failure;
                default:
                return Behave.Runtime.BehaveResult.Running;
            }
            case 3:
            switch(Tick10(sender))
            {
                case Behave.Runtime.BehaveResult.Success:
                idx4++;
                if(idx4>=4){
                    Reset4(sender);
                    return Behave.Runtime.BehaveResult.Success;
                }
                else if(idx4-1==0){
                    return Tick4(sender);
                }
                else if(idx4-1==2){
                    return Tick4(sender);
                }
                else if(idx4-1==3){
                    return Tick4(sender);
                }
                return Behave.Runtime.BehaveResult.Running;
                case Behave.Runtime.BehaveResult.Failure:
                Reset4(sender);
                return Behave.Runtime.BehaveResult.Failure;
                default:
                return Behave.Runtime.BehaveResult.Running;
            }
            // An index beyond 3 is treated as a completed sequence.
            default:
            Reset4(sender);
            return Behave.Runtime.BehaveResult.Success;
        }
    }
    /// <summary>
    /// Rewinds to child 0 and resets all four children. Each child's rst guard limits the work to
    /// children entered since the last reset.
    /// </summary>
    private void Reset4(Behave.Runtime.Tree sender)
    {
        if(!rst4){
            return;
        }
        idx4=0;
        Reset5(sender);
        Reset6(sender);
        Reset9(sender);
        Reset10(sender);
        rst4=false;
    }
    /// <summary>
    /// Leaf that ticks Stop with no parameters.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick5(Behave.Runtime.Tree sender)
    {
        rst5=true;
        SetActiveComponent(5);
        int index=(int)BLBehaviourLibraryWildAngry.ActionType.Stop;
        Behave.Runtime.BehaveResult result=sender.TickAgent(index,init5,sender,string.Empty,0.0f);
        sender.LastTickedAction=index;
        init5=result==Behave.Runtime.BehaveResult.Running?false:true;
        if(result==Behave.Runtime.BehaveResult.Success){
            Reset5(sender);
            return Behave.Runtime.BehaveResult.Success;
        }
        else if(result==Behave.Runtime.BehaveResult.Failure){
            Reset5(sender);
            return Behave.Runtime.BehaveResult.Failure;
        }
        return Behave.Runtime.BehaveResult.Running;
    }
    /// <summary>
    /// Resets the Stop leaf with the same empty arguments.
    /// </summary>
    private void Reset5(Behave.Runtime.Tree sender)
    {
        if(!rst5){
            return;
        }
        init5=true;
        sender.ResetAgent((int)BLBehaviourLibraryWildAngry.ActionType.Stop,sender,string.Empty,0.0f);
        rst5=false;
    }
    /// <summary>
    /// Priority selector between two leaves. On an init pass it asks
    /// sender.ActiveAgent.SelectTopPriority with the array {0,1,0,1}. PriorityOutput1 picks Tick7
    /// ("Bite") and PriorityOutput2 picks Tick8 ("Jump_Bite"); any other result fails at once.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick6(Behave.Runtime.Tree sender)
    {
        rst6=true;
        SetActiveComponent(6);
        // The choice is made only while init6 is true. A Running child sets init6 to false, so
        // later ticks keep the same branch until Reset6 clears it.
        if(init6){
            switch((BLBehaviourLibraryWildAngry.PriorityType)sender.ActiveAgent.SelectTopPriority(sender,new int[]{0,1,0,1}))
            {
                case BLBehaviourLibraryWildAngry.PriorityType.PriorityOutput1:
                idx6=7;
                break;
                case BLBehaviourLibraryWildAngry.PriorityType.PriorityOutput2:
                idx6=8;
                break;
                // These results fail before any child is entered. idx6 is left unchanged and no
                // reset is done here.
                case BLBehaviourLibraryWildAngry.PriorityType.Unknown:
                return Behave.Runtime.BehaveResult.Failure;
                case BLBehaviourLibraryWildAngry.PriorityType.PriorityOutput3:
                case BLBehaviourLibraryWildAngry.PriorityType.PriorityOutput5:
                default:
                return Behave.Runtime.BehaveResult.Failure;
            }
        }
        switch(idx6)
        {
            case 7:
            switch(Tick7(sender))
            {
                case Behave.Runtime.BehaveResult.Success:
                Reset6(sender);
                return Behave.Runtime.BehaveResult.Success;
                case Behave.Runtime.BehaveResult.Failure:
                Reset6(sender);
                return Behave.Runtime.BehaveResult.Failure;
                case Behave.Runtime.BehaveResult.Running:
                // Locks in the chosen branch for the following ticks.
                init6=false;
                return Behave.Runtime.BehaveResult.Running;
                // A result that is none of the three known values fails without resetting the
                // selector.
                default:
                return Behave.Runtime.BehaveResult.Failure;
            }
            case 8:
            switch(Tick8(sender))
            {
                case Behave.Runtime.BehaveResult.Success:
                Reset6(sender);
                return Behave.Runtime.BehaveResult.Success;
                case Behave.Runtime.BehaveResult.Failure:
                Reset6(sender);
                return Behave.Runtime.BehaveResult.Failure;
                case Behave.Runtime.BehaveResult.Running:
                init6=false;
                return Behave.Runtime.BehaveResult.Running;
                default:
                return Behave.Runtime.BehaveResult.Failure;
            }
        }
        // Reached only when idx6 holds neither 7 nor 8; the selector resets and fails.
        Reset6(sender);
        return Behave.Runtime.BehaveResult.Failure;
    }
    /// <summary>
    /// Restores init6 and idx6 so the next run asks the agent for a fresh priority. It then resets
    /// both possible children, each guarded by its own flag.
    /// </summary>
    private void Reset6(Behave.Runtime.Tree sender)
    {
        if(!rst6){
            return;
        }
        init6=true;
        idx6=0;
        Reset7(sender);
        Reset8(sender);
        rst6=false;
    }
    /// <summary>
    /// Leaf that ticks StartAnimation with "Bite", chosen by PriorityOutput1.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick7(Behave.Runtime.Tree sender)
    {
        rst7=true;
        SetActiveComponent(7);
        int index=(int)BLBehaviourLibraryWildAngry.ActionType.StartAnimation;
        Behave.Runtime.BehaveResult result=sender.TickAgent(index,init7,sender,"Bite",0.0f);
        sender.LastTickedAction=index;
        init7=result==Behave.Runtime.BehaveResult.Running?false:true;
        if(result==Behave.Runtime.BehaveResult.Success){
            Reset7(sender);
            return Behave.Runtime.BehaveResult.Success;
        }
        else if(result==Behave.Runtime.BehaveResult.Failure){
            Reset7(sender);
            return Behave.Runtime.BehaveResult.Failure;
        }
        return Behave.Runtime.BehaveResult.Running;
    }
    /// <summary>
    /// Resets the "Bite" animation leaf with the arguments it was ticked with.
    /// </summary>
    private void Reset7(Behave.Runtime.Tree sender)
    {
        if(!rst7){
            return;
        }
        init7=true;
        sender.ResetAgent((int)BLBehaviourLibraryWildAngry.ActionType.StartAnimation,sender,"Bite",0.0f);
        rst7=false;
    }
    /// <summary>
    /// Leaf that ticks StartAnimation with "Jump_Bite", chosen by PriorityOutput2. It uses the same
    /// action id as Tick2 and Tick7, so only the string parameter tells these leaves apart to the
    /// forward delegate.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick8(Behave.Runtime.Tree sender)
    {
        rst8=true;
        SetActiveComponent(8);
        int index=(int)BLBehaviourLibraryWildAngry.ActionType.StartAnimation;
        Behave.Runtime.BehaveResult result=sender.TickAgent(index,init8,sender,"Jump_Bite",0.0f);
        sender.LastTickedAction=index;
        init8=result==Behave.Runtime.BehaveResult.Running?false:true;
        if(result==Behave.Runtime.BehaveResult.Success){
            Reset8(sender);
            return Behave.Runtime.BehaveResult.Success;
        }
        else if(result==Behave.Runtime.BehaveResult.Failure){
            Reset8(sender);
            return Behave.Runtime.BehaveResult.Failure;
        }
        return Behave.Runtime.BehaveResult.Running;
    }
    /// <summary>
    /// Resets the "Jump_Bite" animation leaf with its matching string parameter.
    /// </summary>
    private void Reset8(Behave.Runtime.Tree sender)
    {
        if(!rst8){
            return;
        }
        init8=true;
        sender.ResetAgent((int)BLBehaviourLibraryWildAngry.ActionType.StartAnimation,sender,"Jump_Bite",0.0f);
        rst8=false;
    }
    /// <summary>
    /// Leaf that ticks Attack with no parameters. It is reached only after the priority selector
    /// has succeeded.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick9(Behave.Runtime.Tree sender)
    {
        rst9=true;
        SetActiveComponent(9);
        int index=(int)BLBehaviourLibraryWildAngry.ActionType.Attack;
        Behave.Runtime.BehaveResult result=sender.TickAgent(index,init9,sender,string.Empty,0.0f);
        sender.LastTickedAction=index;
        init9=result==Behave.Runtime.BehaveResult.Running?false:true;
        if(result==Behave.Runtime.BehaveResult.Success){
            Reset9(sender);
            return Behave.Runtime.BehaveResult.Success;
        }
        else if(result==Behave.Runtime.BehaveResult.Failure){
            Reset9(sender);
            return Behave.Runtime.BehaveResult.Failure;
        }
        return Behave.Runtime.BehaveResult.Running;
    }
    /// <summary>
    /// Resets the Attack leaf if it ran since the last reset.
    /// </summary>
    private void Reset9(Behave.Runtime.Tree sender)
    {
        if(!rst9){
            return;
        }
        init9=true;
        sender.ResetAgent((int)BLBehaviourLibraryWildAngry.ActionType.Attack,sender,string.Empty,0.0f);
        rst9=false;
    }
    /// <summary>
    /// Leaf that ticks Wait with a float parameter of 0.1. Its Success completes Tick4 and, through
    /// Tick0, the whole tree for this run.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick10(Behave.Runtime.Tree sender)
    {
        rst10=true;
        SetActiveComponent(10);
        int index=(int)BLBehaviourLibraryWildAngry.ActionType.Wait;
        Behave.Runtime.BehaveResult result=sender.TickAgent(index,init10,sender,string.Empty,0.1f);
        sender.LastTickedAction=index;
        init10=result==Behave.Runtime.BehaveResult.Running?false:true;
        if(result==Behave.Runtime.BehaveResult.Success){
            Reset10(sender);
            return Behave.Runtime.BehaveResult.Success;
        }
        else if(result==Behave.Runtime.BehaveResult.Failure){
            Reset10(sender);
            return Behave.Runtime.BehaveResult.Failure;
        }
        return Behave.Runtime.BehaveResult.Running;
    }
    /// <summary>
    /// Final leaf reset, reached from Reset4 in its cascade of child resets.
    /// </summary>
    private void Reset10(Behave.Runtime.Tree sender)
    {
        if(!rst10){
            return;
        }
        init10=true;
        sender.ResetAgent((int)BLBehaviourLibraryWildAngry.ActionType.Wait,sender,string.Empty,0.1f);
        rst10=false;
    }
}
