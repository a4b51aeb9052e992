using System;
using Behave.Runtime;

public class BTBehaviourLibraryT16: Tree
{
    float activeFloatParameter;
    IAgent activeAgent;
    object activeData;
    Tree activeReferenceTree;
    float lastTickTime;
    int lastTicked;
    bool tickActive;
    bool resetRequest;
    bool init;

    bool m_DidRegisterDebug;

    int activeComponent        = -1;
    int activeID               = -1;
    string activeStringParameter = string.Empty;
    BLBehaviourLibrary.ContextType        activeContext       = BLBehaviourLibrary.ContextType.Unknown;
    BLBehaviourLibrary.ActionType lastTickedAction    = BLBehaviourLibrary.ActionType.Unknown;
    BLBehaviourLibrary.DecoratorType lastTickedDecorator = BLBehaviourLibrary.DecoratorType.Unknown;
    bool m_Plugged = true;
    bool init2  = true;
    bool init3  = true;
    bool init5  = true;
    bool init6  = true;
    bool init7  = true;
    bool init8  = true;

    TickForward AIFStop;
    TickForward ATFStop;
    ResetForward ARFStop;
    TickForward AIFWait;
    TickForward ATFWait;
    ResetForward ARFWait;
    TickForward AIFStartAnimation;
    TickForward ATFStartAnimation;
    ResetForward ARFStartAnimation;
    TickForward AIFSeekTarget;
    TickForward ATFSeekTarget;
    ResetForward ARFSeekTarget;
    TickForward AIFAttack;
    TickForward ATFAttack;
    ResetForward ARFAttack;

    int idx0 = 0;
    bool rst0;
    int idx1 = 0;
    bool rst1;
    bool rst2;
    bool rst3;
    int idx4 = 0;
    bool rst4;
    bool rst5;
    bool rst6;
    bool rst7;
    bool rst8;

    internal BTBehaviourLibraryT16()
    {
        Core.Init();
    }
    internal BTBehaviourLibraryT16(Behave.Runtime.IAgent agent, bool reflectAgent)
    {
        Core.Init();

        Behave.Debugger.Debugging.Register(this, agent);
        m_DidRegisterDebug = true;

        base.Init(agent);

        if(reflectAgent)
        {
            ReflectForwards(agent);
        }
    }
    internal BTBehaviourLibraryT16(Behave.Runtime.IAgent agent): this(agent, true)
    {
    }
    internal BTBehaviourLibraryT16(BABehaviourLibrary_BehaviourImpl agent): this(agent, false)
    {
    }

    public override Type LibraryActions
    {
        get { return typeof(BLBehaviourLibrary.ActionType); }
    }

    public override void ReflectForwards(object target)
    {
        if(target == null) return;

        ReflectForwards(target, (int)BLBehaviourLibrary.ActionType.StopAction, "StopAction");
        ReflectForwards(target, (int)BLBehaviourLibrary.ActionType.WaitAction, "WaitAction");
        ReflectForwards(target, (int)BLBehaviourLibrary.ActionType.StartAnimationAction, "StartAnimationAction");
        ReflectForwards(target, (int)BLBehaviourLibrary.ActionType.SeekTargetAction, "SeekTargetAction");
        ReflectForwards(target, (int)BLBehaviourLibrary.ActionType.AttackAction, "AttackAction");
    }

    public override int ActiveContext
    {
        set
        {
            activeContext = (BLBehaviourLibrary.ContextType)value;
        }
    }

    public override float Frequency
    {
        get { return 1f; }
    }

    public override string ActiveStringParameter
    {
        get { return activeStringParameter; }
    }

    public override float ActiveFloatParameter
    {
        get { return activeFloatParameter; }
    }

    public override IAgent ActiveAgent
    {
        get { return activeAgent; }
    }

    public override object ActiveData
    {
        get { return activeData; }
    }

    public override int LastTickedAction
    {
        set 
        { 
            lastTickedAction = (BLBehaviourLibrary.ActionType)value;
            lastTicked = (int)lastTickedAction;
        }
    }
    public override int LastTickedDecorator
    {
        set
        {
            lastTickedDecorator = (BLBehaviourLibrary.DecoratorType)value;
            lastTicked = (int)lastTickedDecorator;
        }
    }

    public override string Name
    {
        get { return "MOB/HugoChase"; }
    }

    public override string ToString()
    {
        return Name;
    }

    public override int ActiveComponent
    {
        get { return activeComponent; }
    }

    public override Tree ActiveReferenceTree
    {
        get { return activeReferenceTree; }
    }

    ~BTBehaviourLibraryT16()
    {
        Behave.Debugger.Debugging.Unregister(this);
    }

    public override byte[] AssetData
    {
        get { return BLBehaviourLibrary.TreeAssetData(16, this); }
    }

    public override bool Plugged
    {
        get { return m_Plugged; }
        set { m_Plugged = value; }
    }

    void SetActiveComponent(int id)
    {
        activeComponent = id;

        #if UNITY_EDITOR || BEHAVE_DEBUGGER
        int treeId = id;
        switch(treeId)
        {
            default:
            activeReferenceTree = null;
            break;
        }

        if(activeReferenceTree != null && activeReferenceTree.ID == 0)
        {
            Behave.Debugger.Debugging.RegisterReferenceTree(activeReferenceTree);
        }

        if(m_DidRegisterDebug)
        {
            Behave.Debugger.Debugging.Update(this);
        }
        #endif
    }

    public override BehaveResult Tick(IAgent agent, Tree sender, object data)
    {
        tickActive = true;

        activeAgent = agent;
        activeData = data;
        lastTickTime = Resources.Time;

        BehaveResult result = Tick0(sender);

        activeData = null;
        activeAgent = null;

        tickActive = false;
        if(resetRequest)
        {
            Reset(agent, sender, data);
        }

        return result;
    }

    public override void Reset(IAgent agent, Tree sender, object data)
    {
        if(tickActive)
        {
            resetRequest = true;
            return;
        }

        resetRequest = false;

        activeAgent = agent;
        activeData = data;

        Reset0(sender);

        activeData = null;
        activeAgent = null;

        lastTickedAction = BLBehaviourLibrary.ActionType.Unknown;
        lastTickedDecorator = BLBehaviourLibrary.DecoratorType.Unknown;
        activeContext = BLBehaviourLibrary.ContextType.Unknown;
    }

    public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter)
    {
        BehaveResult treeOp_result = BehaveResult.Success;
        activeID = id;
        this.init = init;
        activeStringParameter = stringParameter;
        activeFloatParameter = floatParameter;

        switch((BLBehaviourLibrary.ActionType)id)
        {
            case BLBehaviourLibrary.ActionType.SeekTargetAction:
            {
                if(init)
                {
                    if(AIFSeekTarget != null)
                    {
                        if(AIFSeekTarget(sender) == BehaveResult.Failure)
                        {
                            treeOp_result = BehaveResult.Failure;
                            break;
                        }
                    }
                    else if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl && ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitSeekTargetAction(sender) == BehaveResult.Failure)
                    {
                        treeOp_result = BehaveResult.Failure;
                        break;
                    }
                }

                if(ATFSeekTarget != null)
                {
                    treeOp_result = ATFSeekTarget(sender);
                }
                else if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
                {
                    treeOp_result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickSeekTargetAction(sender);
                }
                else
                {
                    treeOp_result = sender.ActiveAgent.Tick(sender);
                }
            }
            break;

            case BLBehaviourLibrary.ActionType.AttackAction:
            {
                if(init)
                {
                    if(AIFAttack != null)
                    {
                        if(AIFAttack(sender) == BehaveResult.Failure)
                        {
                            treeOp_result = BehaveResult.Failure;
                            break;
                        }
                    }
                    else if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl && ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitAttackAction(sender) == BehaveResult.Failure)
                    {
                        treeOp_result = BehaveResult.Failure;
                        break;
                    }
                }

                if(ATFAttack != null)
                {
                    treeOp_result = ATFAttack(sender);
                }
                else if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
                {
                    treeOp_result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickAttackAction(sender);
                }
                else
                {
                    treeOp_result = sender.ActiveAgent.Tick(sender);
                }
            }
            break;

            case BLBehaviourLibrary.ActionType.WaitAction:
            {
                if(init)
                {
                    if(AIFWait != null)
                    {
                        if(AIFWait(sender) == BehaveResult.Failure)
                        {
                            treeOp_result = BehaveResult.Failure;
                            break;
                        }
                    }
                    else if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl && ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitWaitAction(sender) == BehaveResult.Failure)
                    {
                        treeOp_result = BehaveResult.Failure;
                        break;
                    }
                }

                if(ATFWait != null)
                {
                    treeOp_result = ATFWait(sender);
                }
                else if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
                {
                    treeOp_result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickWaitAction(sender);
                }
                else
                {
                    treeOp_result = sender.ActiveAgent.Tick(sender);
                }
            }
            break;

            case BLBehaviourLibrary.ActionType.StartAnimationAction:
            {
                if(init)
                {
                    if(AIFStartAnimation != null)
                    {
                        if(AIFStartAnimation(sender) == BehaveResult.Failure)
                        {
                            treeOp_result = BehaveResult.Failure;
                            break;
                        }
                    }
                    else if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl && ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitStartAnimationAction(sender) == BehaveResult.Failure)
                    {
                        treeOp_result = BehaveResult.Failure;
                        break;
                    }
                }

                if(ATFStartAnimation != null)
                {
                    treeOp_result = ATFStartAnimation(sender);
                }
                else if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
                {
                    treeOp_result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickStartAnimationAction(sender);
                }
                else
                {
                    treeOp_result = sender.ActiveAgent.Tick(sender);
                }
            }
            break;

            case BLBehaviourLibrary.ActionType.StopAction:
            {
                if(init)
                {
                    if(AIFStop != null)
                    {
                        if(AIFStop(sender) == BehaveResult.Failure)
                        {
                            treeOp_result = BehaveResult.Failure;
                            break;
                        }
                    }
                    else if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl && ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitStopAction(sender) == BehaveResult.Failure)
                    {
                        treeOp_result = BehaveResult.Failure;
                        break;
                    }
                }

                if(ATFStop != null)
                {
                    treeOp_result = ATFStop(sender);
                }
                else if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
                {
                    treeOp_result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickStopAction(sender);
                }
                else
                {
                    treeOp_result = sender.ActiveAgent.Tick(sender);
                }
            }
            break;

            default: 
            Resources.LogError("Tree evaluation error: Invalid ID: " + id);
            treeOp_result = BehaveResult.Failure;
            break;
        }
        activeID = -1;
        activeStringParameter = string.Empty;
        activeFloatParameter = 0;

        #if UNITY_EDITOR || BEHAVE_DEBUGGER
        if(BLBehaviourLibrary.IsAction(id))
        {
            string actionName = ((BLBehaviourLibrary.ActionType)id).ToString();
            if(Behave.Debugger.Debugging.HasOverride(sender, actionName))
            {
                treeOp_result = Behave.Debugger.Debugging.GetOverride(sender, actionName);
            }
        }
        #endif

        return treeOp_result;
    }

    public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter)
    {
        activeID = id;
        activeStringParameter = stringParameter;
        activeFloatParameter = floatParameter;

        switch((BLBehaviourLibrary.ActionType)id)
        {
            case BLBehaviourLibrary.ActionType.SeekTargetAction:
            {
                if(ARFSeekTarget != null)
                {
                    ARFSeekTarget(sender);
                    activeID = -1;
                    return;
                }

                if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
                {
                   ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetSeekTargetAction(sender); 
                }
            }
            break;

            case BLBehaviourLibrary.ActionType.AttackAction:
            {
                if(ARFAttack != null)
                {
                    ARFAttack(sender);
                    activeID = -1;
                    return;
                }

                if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
                {
                   ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetAttackAction(sender); 
                }
            }
            break;

            case BLBehaviourLibrary.ActionType.WaitAction:
            {
                if(ARFWait != null)
                {
                    ARFWait(sender);
                    activeID = -1;
                    return;
                }

                if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
                {
                   ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetWaitAction(sender); 
                }
            }
            break;

            case BLBehaviourLibrary.ActionType.StartAnimationAction:
            {
                if(ARFStartAnimation != null)
                {
                    ARFStartAnimation(sender);
                    activeID = -1;
                    return;
                }

                if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
                {
                   ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetStartAnimationAction(sender); 
                }
            }
            break;

            case BLBehaviourLibrary.ActionType.StopAction:
            {
                if(ARFStop != null)
                {
                    ARFStop(sender);
                    activeID = -1;
                    return;
                }

                if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
                {
                   ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetStopAction(sender); 
                }
            }
            break;
        }
        sender.ActiveAgent.Reset(sender);
        activeID = -1;
        activeStringParameter = string.Empty;
        activeFloatParameter = 0;
    }

    public override bool SetInitForward(int id, TickForward init)
    {
        switch((BLBehaviourLibrary.ActionType)id)
        {
            case BLBehaviourLibrary.ActionType.SeekTargetAction: AIFSeekTarget = init; break;
            case BLBehaviourLibrary.ActionType.AttackAction: AIFAttack = init; break;
            case BLBehaviourLibrary.ActionType.WaitAction: AIFWait = init; break;
            case BLBehaviourLibrary.ActionType.StartAnimationAction: AIFStartAnimation = init; break;
            case BLBehaviourLibrary.ActionType.StopAction: AIFStop = init; break;
            default: return false;
        }
        return true;
    }

    public override bool SetTickForward(int id, TickForward tick)
    {
        switch((BLBehaviourLibrary.ActionType)id)
        {
            case BLBehaviourLibrary.ActionType.SeekTargetAction: ATFSeekTarget = tick; break;
            case BLBehaviourLibrary.ActionType.AttackAction: ATFAttack = tick; break;
            case BLBehaviourLibrary.ActionType.WaitAction: ATFWait = tick; break;
            case BLBehaviourLibrary.ActionType.StartAnimationAction: ATFStartAnimation = tick; break;
            case BLBehaviourLibrary.ActionType.StopAction: ATFStop = tick; break;
            default: return false;
        }
        return true;
    }

    public override bool SetResetForward(int id, ResetForward reset)
    {
        switch((BLBehaviourLibrary.ActionType)id)
        {
            case BLBehaviourLibrary.ActionType.SeekTargetAction: ARFSeekTarget = reset; break;
            case BLBehaviourLibrary.ActionType.AttackAction: ARFAttack = reset; break;
            case BLBehaviourLibrary.ActionType.WaitAction: ARFWait = reset; break;
            case BLBehaviourLibrary.ActionType.StartAnimationAction: ARFStartAnimation = reset; break;
            case BLBehaviourLibrary.ActionType.StopAction: ARFStop = reset; break;
            default: return false;
        }
        return true;
    }


    BehaveResult Tick0(Tree sender)
    {
        rst0 = true;
        SetActiveComponent(0);

        #if UNITY_EDITOR || BEHAVE_DEBUGGER
        if(Behave.Debugger.Debugging.ShouldBreak(this, 0))
        {
            bool plug = sender.Plugged;
            sender.Plugged = false;
            if(plug) return BehaveResult.Running;
        }
        #endif
        BehaveResult result;
        switch(idx0)
        {
            case 0: result = Tick1(sender); break;
            case 1: result = Tick4(sender); break;
            default: Reset0(sender); return BehaveResult.Success;
        }
        switch(result)
        {
            case BehaveResult.Success:
            idx0++;
            if(idx0 >= 2)
            {
                Reset0(sender);
                return BehaveResult.Success;
            }
            else if(idx0-1 == 1) return Tick0(sender);
            return BehaveResult.Running;

            case BehaveResult.Failure:
            Reset0(sender);
            return BehaveResult.Failure;

            default: return BehaveResult.Running;
        }
    }

    void Reset0(Tree sender)
    {
        if(!rst0) { return; }
        idx0 = 0;
        Reset1(sender);
        Reset4(sender);
        rst0 = false;
    }

    BehaveResult Tick1(Tree sender)
    {
        rst1 = true;
        SetActiveComponent(1);

        #if UNITY_EDITOR || BEHAVE_DEBUGGER
        if(Behave.Debugger.Debugging.ShouldBreak(this, 1))
        {
            bool plug = sender.Plugged;
            sender.Plugged = false;
            if(plug) return BehaveResult.Running;
        }
        #endif
        BehaveResult result;
        switch(idx1)
        {
            case 0: result = Tick2(sender); break;
            case 1: result = Tick3(sender); break;
            default: Reset1(sender); return BehaveResult.Success;
        }
        switch(result)
        {
            case BehaveResult.Success:
            idx1++;
            if(idx1 >= 2)
            {
                Reset1(sender);
                return BehaveResult.Success;
            }
            return BehaveResult.Running;

            case BehaveResult.Failure:
            Reset1(sender);
            return BehaveResult.Failure;

            default: return BehaveResult.Running;
        }
    }

    void Reset1(Tree sender)
    {
        if(!rst1) { return; }
        idx1 = 0;
        Reset2(sender);
        Reset3(sender);
        rst1 = false;
    }

    BehaveResult Tick2(Tree sender)
    {
        rst2 = true;
        SetActiveComponent(2);

        #if UNITY_EDITOR || BEHAVE_DEBUGGER
        if(Behave.Debugger.Debugging.ShouldBreak(this, 2))
        {
            bool plug = sender.Plugged;
            sender.Plugged = false;
            if(plug) return BehaveResult.Running;
        }
        #endif
        BehaveResult result = sender.TickAgent((int)BLBehaviourLibrary.ActionType.StartAnimationAction, 
                                                init2, 
                                                sender,
                                                "walk",
                                                0f
                                                );
        sender.LastTickedAction = (int)BLBehaviourLibrary.ActionType.StartAnimationAction;
        init2 = result != BehaveResult.Running;
        switch(result)
        {
            case BehaveResult.Success:
            Reset2(sender);
            return BehaveResult.Success;

            case BehaveResult.Failure:
            Reset2(sender);
            return BehaveResult.Failure;

            default: return BehaveResult.Running;
        }
    }

    void Reset2(Tree sender)
    {
        if(!rst2) { return; }
        init2 = true;
        sender.ResetAgent((int)BLBehaviourLibrary.ActionType.StartAnimationAction, sender, "walk", 0f
            );
        rst2 = false;
    }

    BehaveResult Tick3(Tree sender)
    {
        rst3 = true;
        SetActiveComponent(3);

        #if UNITY_EDITOR || BEHAVE_DEBUGGER
        if(Behave.Debugger.Debugging.ShouldBreak(this, 3))
        {
            bool plug = sender.Plugged;
            sender.Plugged = false;
            if(plug) return BehaveResult.Running;
        }
        #endif
        BehaveResult result = sender.TickAgent((int)BLBehaviourLibrary.ActionType.SeekTargetAction, 
                                                init3, 
                                                sender,
                                                string.Empty,
                                                3f
                                                );
        sender.LastTickedAction = (int)BLBehaviourLibrary.ActionType.SeekTargetAction;
        init3 = result != BehaveResult.Running;
        switch(result)
        {
            case BehaveResult.Success:
            Reset3(sender);
            return BehaveResult.Success;

            case BehaveResult.Failure:
            Reset3(sender);
            return BehaveResult.Failure;

            default: return BehaveResult.Running;
        }
    }

    void Reset3(Tree sender)
    {
        if(!rst3) { return; }
        init3 = true;
        sender.ResetAgent((int)BLBehaviourLibrary.ActionType.SeekTargetAction, sender, string.Empty, 3f
            );
        rst3 = false;
    }

    BehaveResult Tick4(Tree sender)
    {
        rst4 = true;
        SetActiveComponent(4);

        #if UNITY_EDITOR || BEHAVE_DEBUGGER
        if(Behave.Debugger.Debugging.ShouldBreak(this, 4))
        {
            bool plug = sender.Plugged;
            sender.Plugged = false;
            if(plug) return BehaveResult.Running;
        }
        #endif
        BehaveResult result;
        switch(idx4)
        {
            case 0: result = Tick5(sender); break;
            case 1: result = Tick6(sender); break;
            case 2: result = Tick7(sender); break;
            case 3: result = Tick8(sender); break;
            default: Reset4(sender); return BehaveResult.Success;
        }
        switch(result)
        {
            case BehaveResult.Success:
            idx4++;
            if(idx4 >= 4)
            {
                Reset4(sender);
                return BehaveResult.Success;
            }
            else if(idx4-1 == 0) return Tick4(sender);
            else if(idx4-1 == 1) return Tick4(sender);
            else if(idx4-1 == 2) return Tick4(sender);
            else if(idx4-1 == 3) return Tick4(sender);
            return BehaveResult.Running;

            case BehaveResult.Failure:
            Reset4(sender);
            return BehaveResult.Failure;

            default: return BehaveResult.Running;
        }
    }

    void Reset4(Tree sender)
    {
        if(!rst4) { return; }
        idx4 = 0;
        Reset5(sender);
        Reset6(sender);
        Reset7(sender);
        Reset8(sender);
        rst4 = false;
    }

    BehaveResult Tick5(Tree sender)
    {
        rst5 = true;
        SetActiveComponent(5);

        #if UNITY_EDITOR || BEHAVE_DEBUGGER
        if(Behave.Debugger.Debugging.ShouldBreak(this, 5))
        {
            bool plug = sender.Plugged;
            sender.Plugged = false;
            if(plug) return BehaveResult.Running;
        }
        #endif
        BehaveResult result = sender.TickAgent((int)BLBehaviourLibrary.ActionType.StopAction, 
                                                init5, 
                                                sender,
                                                string.Empty,
                                                0f
                                                );
        sender.LastTickedAction = (int)BLBehaviourLibrary.ActionType.StopAction;
        init5 = result != BehaveResult.Running;
        switch(result)
        {
            case BehaveResult.Success:
            Reset5(sender);
            return BehaveResult.Success;

            case BehaveResult.Failure:
            Reset5(sender);
            return BehaveResult.Failure;

            default: return BehaveResult.Running;
        }
    }

    void Reset5(Tree sender)
    {
        if(!rst5) { return; }
        init5 = true;
        sender.ResetAgent((int)BLBehaviourLibrary.ActionType.StopAction, sender, string.Empty, 0f
            );
        rst5 = false;
    }

    BehaveResult Tick6(Tree sender)
    {
        rst6 = true;
        SetActiveComponent(6);

        #if UNITY_EDITOR || BEHAVE_DEBUGGER
        if(Behave.Debugger.Debugging.ShouldBreak(this, 6))
        {
            bool plug = sender.Plugged;
            sender.Plugged = false;
            if(plug) return BehaveResult.Running;
        }
        #endif
        BehaveResult result = sender.TickAgent((int)BLBehaviourLibrary.ActionType.StartAnimationAction, 
                                                init6, 
                                                sender,
                                                "attack",
                                                0f
                                                );
        sender.LastTickedAction = (int)BLBehaviourLibrary.ActionType.StartAnimationAction;
        init6 = result != BehaveResult.Running;
        switch(result)
        {
            case BehaveResult.Success:
            Reset6(sender);
            return BehaveResult.Success;

            case BehaveResult.Failure:
            Reset6(sender);
            return BehaveResult.Failure;

            default: return BehaveResult.Running;
        }
    }

    void Reset6(Tree sender)
    {
        if(!rst6) { return; }
        init6 = true;
        sender.ResetAgent((int)BLBehaviourLibrary.ActionType.StartAnimationAction, sender, "attack", 0f
            );
        rst6 = false;
    }

    BehaveResult Tick7(Tree sender)
    {
        rst7 = true;
        SetActiveComponent(7);

        #if UNITY_EDITOR || BEHAVE_DEBUGGER
        if(Behave.Debugger.Debugging.ShouldBreak(this, 7))
        {
            bool plug = sender.Plugged;
            sender.Plugged = false;
            if(plug) return BehaveResult.Running;
        }
        #endif
        BehaveResult result = sender.TickAgent((int)BLBehaviourLibrary.ActionType.AttackAction, 
                                                init7, 
                                                sender,
                                                string.Empty,
                                                0f
                                                );
        sender.LastTickedAction = (int)BLBehaviourLibrary.ActionType.AttackAction;
        init7 = result != BehaveResult.Running;
        switch(result)
        {
            case BehaveResult.Success:
            Reset7(sender);
            return BehaveResult.Success;

            case BehaveResult.Failure:
            Reset7(sender);
            return BehaveResult.Failure;

            default: return BehaveResult.Running;
        }
    }

    void Reset7(Tree sender)
    {
        if(!rst7) { return; }
        init7 = true;
        sender.ResetAgent((int)BLBehaviourLibrary.ActionType.AttackAction, sender, string.Empty, 0f
            );
        rst7 = false;
    }

    BehaveResult Tick8(Tree sender)
    {
        rst8 = true;
        SetActiveComponent(8);

        #if UNITY_EDITOR || BEHAVE_DEBUGGER
        if(Behave.Debugger.Debugging.ShouldBreak(this, 8))
        {
            bool plug = sender.Plugged;
            sender.Plugged = false;
            if(plug) return BehaveResult.Running;
        }
        #endif
        BehaveResult result = sender.TickAgent((int)BLBehaviourLibrary.ActionType.WaitAction, 
                                                init8, 
                                                sender,
                                                string.Empty,
                                                0.1f
                                                );
        sender.LastTickedAction = (int)BLBehaviourLibrary.ActionType.WaitAction;
        init8 = result != BehaveResult.Running;
        switch(result)
        {
            case BehaveResult.Success:
            Reset8(sender);
            return BehaveResult.Success;

            case BehaveResult.Failure:
            Reset8(sender);
            return BehaveResult.Failure;

            default: return BehaveResult.Running;
        }
    }

    void Reset8(Tree sender)
    {
        if(!rst8) { return; }
        init8 = true;
        sender.ResetAgent((int)BLBehaviourLibrary.ActionType.WaitAction, sender, string.Empty, 0.1f
            );
        rst8 = false;
    }
}
