// Auto-generated behaviour tree code that represents a Behave tree.

using System;
using Behave.Runtime;

public class BTBehaviourLibraryPetsT35 : global::Behave.Runtime.Tree
{
    /// <summary>
    /// Calls Core.Init before Init(agent). When reflectAgent is true, ReflectForwards(agent) looks
    /// on the agent for handlers matching the four node names and binds them. The one-argument
    /// overload below always passes true.
    /// </summary>
    internal BTBehaviourLibraryPetsT35(global::Behave.Runtime.IAgent agent, bool reflectAgent) 
                : base()
    {
        Behave.Runtime.Core.Init();
        
        this.Init(agent);
        if (reflectAgent) { this.ReflectForwards(agent); }
    }
    
    internal BTBehaviourLibraryPetsT35(global::Behave.Runtime.IAgent agent) : this(agent, true) {}
    
    public override Type LibraryActions { get { return (typeof(BLBehaviourLibraryPets.ActionType)); } }
    
    public override int ActiveContext { set { this.activeContext = (BLBehaviourLibraryPets.ContextType)value; } }
    
    public override float Frequency { get { return 3.0f; } }
    
    public override string ActiveStringParameter { get { return activeStringParameter; } }
    
    public override float ActiveFloatParameter { get { return activeFloatParameter; } }
    
    public override global::Behave.Runtime.IAgent ActiveAgent { get { return activeAgent; } }
    
    public override object ActiveData { get { return activeData; } }
    
    /// <summary>
    /// The setter stores the typed action and its int value. lastTicked is shared with the
    /// LastTickedDecorator setter, so it holds whichever was set last. For example, Tick4 sets
    /// decorator 30 and then Tick5 sets action 23, which leaves lastTicked at 23.
    /// </summary>
    public override int LastTickedAction 
    { 
        set 
        { 
            this.lastTickedAction = (BLBehaviourLibraryPets.ActionType)value; 
            this.lastTicked = (int)this.lastTickedAction;
        } 
    }
    
    public override int LastTickedDecorator 
    { 
        set 
        { 
            this.lastTickedDecorator = (BLBehaviourLibraryPets.DecoratorType)value; 
            this.lastTicked = (int)this.lastTickedDecorator;
        } 
    }
    
    public override string Name { get { return("FLYING/DragonFollowPlayerFly"); } }
    
    public override string ToString() { return(this.Name); }
    
    /// <summary>
    /// A value of -1 means no node has been entered yet. Tick0 sets it to 0 on every tick, and each
    /// node method then sets its own index from 1 to 5.
    /// </summary>
    private int activeComponent = -1;
    private int activeID = -1;
    private string activeStringParameter = string.Empty;
    private float activeFloatParameter;
    private global::Behave.Runtime.IAgent activeAgent;
    private object activeData;
    private global::Behave.Runtime.Tree activeReferenceTree;
    private float lastTickTime;
    private int lastTicked;
    private bool tickActive;
    /// <summary>
    /// Set by Reset when it is called while a tick is in progress. Tick checks this flag after
    /// Tick0 returns and runs the deferred reset then.
    /// </summary>
    private bool resetRequest;
    private bool init = false;
    private BLBehaviourLibraryPets.ContextType activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
    
    private BLBehaviourLibraryPets.ActionType lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
    private BLBehaviourLibraryPets.DecoratorType lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
    
    /// <summary>
    /// Each node has three handlers, installed by SetInitForward, SetTickForward and
    /// SetResetForward in that order. A null handler makes TickAgent or ResetAgent fall back to the
    /// sender's active agent.
    /// </summary>
    private global::Behave.Runtime.TickForward AIFStartAnimation = null;
    private global::Behave.Runtime.TickForward ATFStartAnimation = null;
    private global::Behave.Runtime.ResetForward ARFStartAnimation = null;
    
    private global::Behave.Runtime.TickForward AIFSeekPlayer = null;
    private global::Behave.Runtime.TickForward ATFSeekPlayer = null;
    private global::Behave.Runtime.ResetForward ARFSeekPlayer = null;
    
    private global::Behave.Runtime.TickForward AIFStopFlying = null;
    private global::Behave.Runtime.TickForward ATFStopFlying = null;
    private global::Behave.Runtime.ResetForward ARFStopFlying = null;
    
    private global::Behave.Runtime.TickForward DIFIfGrounded = null;
    private global::Behave.Runtime.TickForward DTFIfGrounded = null;
    private global::Behave.Runtime.ResetForward DRFIfGrounded = null;
    
    public override int ActiveComponent { get { return(this.activeComponent); } }
    
    public override global::Behave.Runtime.Tree ActiveReferenceTree { get { return(this.activeReferenceTree); } }
    
    public override byte[] AssetData { get { return(null); } }
    
    /// <summary>
    /// Always reports true, and assignments are ignored.
    /// </summary>
    public override bool Plugged { get { return(true); } set {} }
    
    /// <summary>
    /// Any change of active node also clears activeReferenceTree, so that getter returns null while
    /// this tree runs.
    /// </summary>
    private void SetActiveComponent(int id) 
    {
        this.activeComponent = id;
        
        this.activeReferenceTree = null;
    }
    
    /// <summary>
    /// This constructor skips Init(agent) and handler reflection. Forwards must then be set
    /// explicitly through the Set*Forward methods, or the agent fallback is used.
    /// </summary>
    internal BTBehaviourLibraryPetsT35() 
                : base()
    {
        Behave.Runtime.Core.Init();
    }
    
    /// <summary>
    /// Stores the agent and data only for the duration of Tick0 and clears them afterwards.
    /// tickActive brackets the walk so that a Reset arriving mid-tick is postponed.
    /// </summary>
    public override BehaveResult Tick(global::Behave.Runtime.IAgent agent, global::Behave.Runtime.Tree sender, object data)
    {
        this.tickActive = true;
        this.activeAgent = agent;
        this.activeData = data;
        this.lastTickTime = Resources.Time;
        BehaveResult r = this.Tick0(sender);
        this.activeData = null;
        this.activeAgent = null;
        this.tickActive = false;
        // A reset requested during Tick0 runs here, after the tick flag is cleared, so it cannot
        // tear down node state while the node methods are still using it.
        if (this.resetRequest) { this.Reset(agent, sender, data); }
        return(r);
    }
    
    public override void Reset(global::Behave.Runtime.IAgent agent, global::Behave.Runtime.Tree sender, object data)
    {
        // While a tick is running, only the request is recorded and the caller gets no immediate
        // effect. Tick performs the reset once Tick0 finishes.
        if (this.tickActive) { this.resetRequest = true; return; }
        this.resetRequest = false;
        this.activeAgent = agent;
        this.activeData = data;
        this.Reset0(sender);
        this.activeData = null;
        this.activeAgent = null;
        // After the node reset, the last-ticked markers and the context go back to Unknown. The
        // int lastTicked field is not cleared here.
        this.lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
        this.lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
        this.activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
    }
    
    /// <summary>
    /// Dispatches a node id to its handlers. The node methods pass 20, 18, 23 or 30 together with
    /// their fixed string and float parameters, which callers can read through
    /// ActiveStringParameter and ActiveFloatParameter during the call.
    /// </summary>
    public override BehaveResult TickAgent(int id, bool init, global::Behave.Runtime.Tree sender, string stringParameter, float floatParameter)
    {
        BehaveResult result = BehaveResult.Success;
        // Initialize outward parameters.
        this.activeID = id;
        // Unlike activeID and the parameters, this field is not cleared at the end of the call.
        this.init = init;
        this.activeStringParameter = stringParameter;
        this.activeFloatParameter = floatParameter;
        
        switch (id)
        {
        // StartAnimationAction : 20
        case 0x14:
            
            // The init handler is consulted only on a node's first tick, when init is true. If it
            // returns Failure, the tick handler is skipped and Failure is returned. Any other init
            // result falls through to the tick handler or the agent.
            if (init && this.AIFStartAnimation != null && this.AIFStartAnimation(sender) == BehaveResult.Failure) {
                result = BehaveResult.Failure;
            } else if (this.ATFStartAnimation != null) {
                result = this.ATFStartAnimation(sender);
            } else {
                // With no tick handler bound, the sender's active agent decides the result for
                // this node.
                result = sender.ActiveAgent.Tick(sender);
            }
            break;
        // SeekPlayerAction : 18
        case 0x12:
            
            if (init && this.AIFSeekPlayer != null && this.AIFSeekPlayer(sender) == BehaveResult.Failure) {
                result = BehaveResult.Failure;
            } else if (this.ATFSeekPlayer != null) {
                result = this.ATFSeekPlayer(sender);
            } else {
                result = sender.ActiveAgent.Tick(sender);
            }
            break;
        // StopFlyingAction : 23
        case 0x17:
            
            if (init && this.AIFStopFlying != null && this.AIFStopFlying(sender) == BehaveResult.Failure) {
                result = BehaveResult.Failure;
            } else if (this.ATFStopFlying != null) {
                result = this.ATFStopFlying(sender);
            } else {
                result = sender.ActiveAgent.Tick(sender);
            }
            break;
        // IfGroundedDecorator : 30
        case 0x1e:
            
            if (init && this.DIFIfGrounded != null && this.DIFIfGrounded(sender) == BehaveResult.Failure) {
                result = BehaveResult.Failure;
            } else if (this.DTFIfGrounded != null) {
                result = this.DTFIfGrounded(sender);
            } else {
                result = sender.ActiveAgent.Tick(sender);
            }
            break;
        // Any id other than 20, 18, 23 or 30 logs an error and fails the node.
        default:
            Behave.Runtime.Resources.LogError("Tree evaluation error: Invalid ID: " + id);
            result = BehaveResult.Failure;
            break;
        }
        
        // Reset outward parameters.
        this.activeID = -1;
        this.activeStringParameter = string.Empty;
        this.activeFloatParameter = 0;
        
        return(result);
    }
    
    /// <summary>
    /// Prefers the node's reset handler. If none is bound, or the id is not one of the four,
    /// control falls out of the switch to the agent's Reset.
    /// </summary>
    public override void ResetAgent(int id, global::Behave.Runtime.Tree sender, string stringParameter, float floatParameter)
    {
        // Initialize outward parameters.
        this.activeID = id;
        this.activeStringParameter = stringParameter;
        this.activeFloatParameter = floatParameter;
        
        switch (id)
        {
        // StartAnimationAction : 20
        case 0x14:
            
            if (this.ARFStartAnimation != null) {
                // Returns as soon as the handler has run, so the agent's Reset below is not called
                // for this node.
                this.ARFStartAnimation(sender); this.activeID = -1; return;
            }
            break;
        // SeekPlayerAction : 18
        case 0x12:
            
            if (this.ARFSeekPlayer != null) {
                this.ARFSeekPlayer(sender); this.activeID = -1; return;
            }
            break;
        // StopFlyingAction : 23
        case 0x17:
            
            if (this.ARFStopFlying != null) {
                this.ARFStopFlying(sender); this.activeID = -1; return;
            }
            break;
        // IfGroundedDecorator : 30
        case 0x1e:
            
            if (this.DRFIfGrounded != null) {
                this.DRFIfGrounded(sender); this.activeID = -1; return;
            }
            break;
        }
        
        // No reset handler is available, reset the agent instead.
        
        sender.ActiveAgent.Reset(sender);
        
        // Reset outward parameters.
        this.activeID = -1;
        this.activeStringParameter = string.Empty;
        this.activeFloatParameter = 0;
    }
    
    /// <summary>
    /// Stores the handler for a known id and returns true, or returns false for any other id.
    /// Passing null removes a previously set handler.
    /// </summary>
    public override bool SetInitForward(int id, global::Behave.Runtime.TickForward init)
    {
        switch (id)
        {
        // StartAnimationAction : 20
        case 0x14:
            AIFStartAnimation = init; break;
        // SeekPlayerAction : 18
        case 0x12:
            AIFSeekPlayer = init; break;
        // StopFlyingAction : 23
        case 0x17:
            AIFStopFlying = init; break;
        // IfGroundedDecorator : 30
        case 0x1e:
            DIFIfGrounded = init; break;
        default:
            return(false);
        }
        return(true);
    }
    
    public override bool SetTickForward(int id, global::Behave.Runtime.TickForward tick)
    {
        switch (id)
        {
        // StartAnimationAction : 20
        case 0x14:
            ATFStartAnimation = tick; break;
        // SeekPlayerAction : 18
        case 0x12:
            ATFSeekPlayer = tick; break;
        // StopFlyingAction : 23
        case 0x17:
            ATFStopFlying = tick; break;
        // IfGroundedDecorator : 30
        case 0x1e:
            DTFIfGrounded = tick; break;
        default:
            return(false);
        }
        return(true);
    }
    
    public override bool SetResetForward(int id, global::Behave.Runtime.ResetForward reset)
    {
        switch (id)
        {
        // StartAnimationAction : 20
        case 0x14:
            ARFStartAnimation = reset; break;
        // SeekPlayerAction : 18
        case 0x12:
            ARFSeekPlayer = reset; break;
        // StopFlyingAction : 23
        case 0x17:
            ARFStopFlying = reset; break;
        // IfGroundedDecorator : 30
        case 0x1e:
            DRFIfGrounded = reset; break;
        default:
            return(false);
        }
        return(true);
    }
    
    /// <summary>
    /// Does nothing for a null target. Otherwise it asks the base class to bind handlers for each
    /// of the four node ids by name; these ids match the cases used in TickAgent.
    /// </summary>
    public override void ReflectForwards(object target)
    {
        if (target == null) { return; }
        base.ReflectForwards(target, 20, "StartAnimationAction");
        base.ReflectForwards(target, 18, "SeekPlayerAction");
        base.ReflectForwards(target, 23, "StopFlyingAction");
        base.ReflectForwards(target, 30, "IfGroundedDecorator");
    }
    
    /// <summary>
    /// Position within the root sequence: 0 is the Tick1 branch, 1 is the Tick4 branch, and any
    /// higher value makes Tick0 reset and succeed.
    /// </summary>
    int idx0 = 0;
    /// <summary>
    /// Marks that Tick0 has run since the last reset, so Reset0 does its work only once. Each rstN
    /// flag plays the same role for its node.
    /// </summary>
    bool rst0 = false;
    
    /// <summary>
    /// Root sequence of two children. It resumes the child at idx0 on each tick and returns Running
    /// until both have succeeded. A Failure from either child resets the whole tree and fails it.
    /// </summary>
    BehaveResult Tick0(object sender) 
    {
        this.rst0 = true;
        this.SetActiveComponent(0);
        BehaveResult result;
        switch (this.idx0)
        {
        case 0: result = this.Tick1(sender); break;
        case 1: result = this.Tick4(sender); break;
        // This branch is reached only if idx0 is somehow at 2 or above on entry; the tree then
        // resets and reports Success without ticking a child.
        default: this.Reset0(sender); return(BehaveResult.Success);
        }
        
        switch (result)
        {
        // Trace: Tick1 succeeds, so idx0 becomes 1, which is below 2, and the call returns
        // Running. On the next tick, Tick4 succeeds, idx0 becomes 2, and the root resets and
        // succeeds.
        case BehaveResult.Success: this.idx0++; 
            if (this.idx0 >= 2) { this.Reset0(sender); return(BehaveResult.Success); }
            // The re-tick would follow a success of the second child, which the check above
            // already ends, so after the first child succeeds the second starts on the next tick.
            if (1 == (this.idx0 - 1)) { return(this.Tick0(sender)); }
            return(BehaveResult.Running);
        // Resetting before returning Failure makes the next tick start again from the first child.
        case BehaveResult.Failure: this.Reset0(sender); return(BehaveResult.Failure);
        default: return(BehaveResult.Running);
        }
    }
    
    /// <summary>
    /// Resets children in order, the Tick1 branch and then the Tick4 branch. The guard keeps
    /// repeated calls, for example from Tick and Reset together, from resetting agents twice.
    /// </summary>
    void Reset0(object sender) 
    {
        if (!this.rst0) { return; }
        this.idx0 = 0;
        this.Reset1(sender);
        this.Reset4(sender);
        this.rst0 = false;
    }
    
    int idx1 = 0;
    bool rst1 = false;
    
    /// <summary>
    /// Inner sequence that runs the "Fly" StartAnimation action and then SeekPlayer. A Failure from
    /// either ends this branch and, through Tick0, the whole tree.
    /// </summary>
    BehaveResult Tick1(object sender) 
    {
        this.rst1 = true;
        this.SetActiveComponent(1);
        BehaveResult result;
        switch (this.idx1)
        {
        case 0: result = this.Tick2(sender); break;
        case 1: result = this.Tick3(sender); break;
        default: this.Reset1(sender); return(BehaveResult.Success);
        }
        
        switch (result)
        {
        case BehaveResult.Success: this.idx1++;
            if (this.idx1 >= 2) { this.Reset1(sender); return(BehaveResult.Success); }
            // After StartAnimation succeeds, SeekPlayer is not ticked until the next call.
            // Completing this branch therefore takes at least two ticks.
            return(BehaveResult.Running);
        case BehaveResult.Failure: this.Reset1(sender); return(BehaveResult.Failure);
        default: return(BehaveResult.Running);
        }
    }
    
    void Reset1(object sender) 
    {
        if (!this.rst1) { return; }
        this.idx1 = 0;
        this.Reset2(sender);
        this.Reset3(sender);
        this.rst1 = false;
    }
    
    bool rst2 = false;
    
    /// <summary>
    /// Leaf that ticks action 20 with the string parameter "Fly" and float 0. It then records 20 as
    /// the sender's last ticked action.
    /// </summary>
    BehaveResult Tick2(object sender) 
    {
        this.rst2 = true;
        this.SetActiveComponent(2);
        BehaveResult result = ((global::Behave.Runtime.Tree)sender).TickAgent(20, this.init2, (global::Behave.Runtime.Tree)sender, "Fly", 0.000f);
        ((global::Behave.Runtime.Tree)sender).LastTickedAction = 20;
        // Stays false only while the action keeps returning Running, so the init handler runs
        // again after any completion.
        this.init2 = (result != BehaveResult.Running);
        if (result == BehaveResult.Success) { this.Reset2(sender); return(BehaveResult.Success); }
        if (result == BehaveResult.Failure) { this.Reset2(sender); return(BehaveResult.Failure); }
        return(BehaveResult.Running);
    }
    
    bool init2 = true;
    
    /// <summary>
    /// Restores init2, so the next tick counts as a fresh start. It then asks the sender to reset
    /// action 20 with the same parameters used when ticking.
    /// </summary>
    void Reset2(object sender) 
    {
        if (!this.rst2) { return; }
        this.init2 = true;
        ((global::Behave.Runtime.Tree)sender).ResetAgent(20, (global::Behave.Runtime.Tree)sender, "Fly", 0.000f);
        this.rst2 = false;
    }
    
    bool rst3 = false;
    
    /// <summary>
    /// Leaf that ticks action 18 with an empty string and float 20.0. Handlers can read that value
    /// as ActiveFloatParameter.
    /// </summary>
    BehaveResult Tick3(object sender) 
    {
        this.rst3 = true;
        this.SetActiveComponent(3);
        BehaveResult result = ((global::Behave.Runtime.Tree)sender).TickAgent(18, this.init3, (global::Behave.Runtime.Tree)sender, string.Empty, 20.000f);
        ((global::Behave.Runtime.Tree)sender).LastTickedAction = 18;
        this.init3 = (result != BehaveResult.Running);
        if (result == BehaveResult.Success) { this.Reset3(sender); return(BehaveResult.Success); }
        if (result == BehaveResult.Failure) { this.Reset3(sender); return(BehaveResult.Failure); }
        return(BehaveResult.Running);
    }
    
    bool init3 = true;
    
    void Reset3(object sender) 
    {
        if (!this.rst3) { return; }
        this.init3 = true;
        ((global::Behave.Runtime.Tree)sender).ResetAgent(18, (global::Behave.Runtime.Tree)sender, string.Empty, 20.000f);
        this.rst3 = false;
    }
    
    bool rst4 = false;
    
    /// <summary>
    /// Decorator 30 guards the StopFlying action. Success runs the child and returns its result.
    /// Failure skips the child and reports Success to the root, which then completes. Running still
    /// ticks the child every tick.
    /// </summary>
    BehaveResult Tick4(object sender) 
    {
        this.rst4 = true;
        this.SetActiveComponent(4);
        BehaveResult result = ((global::Behave.Runtime.Tree)sender).TickAgent(30, this.init4, (global::Behave.Runtime.Tree)sender, string.Empty, 0.000f);
        ((global::Behave.Runtime.Tree)sender).LastTickedDecorator = 30;
        switch (result)
        {
        case BehaveResult.Success: 
            // The child's result becomes the decorator's result. Running clears init4, so the
            // decorator's init handler is not consulted on later ticks.
            switch (this.Tick5(sender))
            {
            case BehaveResult.Success: this.Reset4(sender); return(BehaveResult.Success);
            case BehaveResult.Failure: this.Reset4(sender); return(BehaveResult.Failure);
            default: this.init4 = false; return(BehaveResult.Running);
            }
            
        // The branch is treated as done without ticking StopFlying.
        case BehaveResult.Failure: this.Reset4(sender); return(BehaveResult.Success);
        // While the decorator is Running, a child that completes is reset so it starts fresh next
        // time. The decorator itself still reports Running.
        default: switch (this.Tick5(sender))
            {
            case BehaveResult.Success:
            case BehaveResult.Failure: this.Reset5(sender); break;
            }
            this.init4 = false; return(BehaveResult.Running);
        }
    }
    
    bool init4 = true;
    
    /// <summary>
    /// Resets the decorator node and then its StopFlying child, even if the child was never ticked;
    /// Reset5's own guard makes that harmless.
    /// </summary>
    void Reset4(object sender) 
    {
        if (!this.rst4) { return; }
        this.init4 = true;
        ((global::Behave.Runtime.Tree)sender).ResetAgent(30, (global::Behave.Runtime.Tree)sender, string.Empty, 0.000f);
        this.Reset5(sender);
        this.rst4 = false;
    }
    
    bool rst5 = false;
    
    /// <summary>
    /// Leaf that ticks action 23 with no parameters. Its result and init handling follow the same
    /// pattern as Tick2 and Tick3.
    /// </summary>
    BehaveResult Tick5(object sender) 
    {
        this.rst5 = true;
        this.SetActiveComponent(5);
        BehaveResult result = ((global::Behave.Runtime.Tree)sender).TickAgent(23, this.init5, (global::Behave.Runtime.Tree)sender, string.Empty, 0.000f);
        ((global::Behave.Runtime.Tree)sender).LastTickedAction = 23;
        this.init5 = (result != BehaveResult.Running);
        if (result == BehaveResult.Success) { this.Reset5(sender); return(BehaveResult.Success); }
        if (result == BehaveResult.Failure) { this.Reset5(sender); return(BehaveResult.Failure); }
        return(BehaveResult.Running);
    }
    
    bool init5 = true;
    
    /// <summary>
    /// The guard skips the agent reset when Tick5 has not run since its last reset, for example
    /// when the decorator failed first.
    /// </summary>
    void Reset5(object sender) 
    {
        if (!this.rst5) { return; }
        this.init5 = true;
        ((global::Behave.Runtime.Tree)sender).ResetAgent(23, (global::Behave.Runtime.Tree)sender, string.Empty, 0.000f);
        this.rst5 = false;
    }
}
