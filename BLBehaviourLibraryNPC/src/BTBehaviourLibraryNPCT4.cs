/*
 * Runs a two-step sequence for an agent: the action with id 10, ticked with the string parameter
 * "runSword", then the action with id 5. The sequence succeeds once both succeed and fails as soon
 * as either fails. Tick0 selects the step by idx0. Tick1 and Tick2 call back into the sender's
 * TickAgent, which hands each id to a bound delegate or to the agent's own Tick. A Reset that
 * arrives during a tick is held back until the tick completes.
 */
using System;
using Behave.Runtime;

public class BTBehaviourLibraryNPCT4 : Tree 
{
    public override Type LibraryActions { get { return typeof(BLBehaviourLibraryNPC.ActionType); } }

    private int activeComponent = -1;
    private int activeID = -1;
    private string activeStringParameter = string.Empty;
    private float activeFloatParameter = 0;
    private IAgent activeAgent;
    private object activeData;
    private BLBehaviourLibraryNPC.ContextType activeContext = BLBehaviourLibraryNPC.ContextType.Unknown;
    private Tree activeReferenceTree;
    private float lastTickTime;
    private int lastTicked;
    private BLBehaviourLibraryNPC.ActionType lastTickedAction = BLBehaviourLibraryNPC.ActionType.Unknown;
    private BLBehaviourLibraryNPC.DecoratorType lastTickedDecorator = BLBehaviourLibraryNPC.DecoratorType.Unknown;
    /// <summary>
    /// Set only for the duration of Tick0. While it is set, Reset just records resetRequest and
    /// returns, leaving Tick to reset afterwards.
    /// </summary>
    private bool tickActive;
    private bool resetRequest;
    private bool init;
    /// <summary>
    /// True when the next tick of action 10 begins a new run, so TickAgent invokes its init
    /// delegate. It stays false while the action keeps returning Running. init2 plays the same role
    /// for action 5.
    /// </summary>
    private bool init1 = true;
    private bool init2 = true;

    /// <summary>
    /// For each action, AIF is called on a fresh start, ATF stands in for the agent's Tick and ARF
    /// stands in for the agent's Reset. When a delegate is null, the agent is used instead.
    /// </summary>
    private TickForward AIFStartAnimation;
    private TickForward ATFStartAnimation;
    private ResetForward ARFStartAnimation;
    private TickForward AIFEvadeTarget;
    private TickForward ATFEvadeTarget;
    private ResetForward ARFEvadeTarget;

    /// <summary>
    /// With reflectAgent true, ReflectForwards binds the agent's own methods to both action ids.
    /// </summary>
    internal BTBehaviourLibraryNPCT4(IAgent agent, bool reflectAgent) 
    {
        Behave.Runtime.Core.Init();
        if (resetRequest)
        {
        }
        Init(agent);
        if (reflectAgent)
            ReflectForwards(agent);
    }

    internal BTBehaviourLibraryNPCT4(IAgent agent) : this(agent, true) { }

    internal BTBehaviourLibraryNPCT4() 
    {
        Core.Init();
    }

    public override int ActiveContext { set { activeContext = (BLBehaviourLibraryNPC.ContextType)value; } }
    public override float Frequency { get { return 1f; } }
    public override string ActiveStringParameter { get { return activeStringParameter; } }
    public override float ActiveFloatParameter { get { return activeFloatParameter; } }
    public override IAgent ActiveAgent { get { return activeAgent; } }
    public override object ActiveData { get { return activeData; } }

    public override int LastTickedAction
    {
        set
        {
            lastTickedAction = (BLBehaviourLibraryNPC.ActionType)value;
            lastTicked = (int)lastTickedAction;
        }
    }

    public override int LastTickedDecorator
    {
        set
        {
            lastTickedDecorator = (BLBehaviourLibraryNPC.DecoratorType)value;
            lastTicked = (int)lastTickedDecorator;
        }
    }

    public override string Name { get { return "NPC/FWarriorEvade"; } }
    public override string ToString() { return Name; }
    public override int ActiveComponent { get { return activeComponent; } }
    public override Tree ActiveReferenceTree { get { return activeReferenceTree; } }
    public override byte[] AssetData { get { return null; } }

    public override bool Plugged
    {
        get { return true; }
        set { }
    }

    /// <summary>
    /// No component in this tree has a reference tree, so every id sets activeReferenceTree to
    /// null.
    /// </summary>
    private void SetActiveComponent(int id)
    {
        activeComponent = id;
        switch (activeComponent)
        {
            default:
                activeReferenceTree = null;
                break;
        }
    }

    /// <summary>
    /// ActiveAgent and ActiveData return the agent and data only while Tick0 runs. If Reset was
    /// called meanwhile, it is carried out here with the same arguments once tickActive is false.
    /// </summary>
    public override BehaveResult Tick(IAgent agent, Tree sender, object data)
    {
        tickActive = true;
        activeAgent = agent;
        activeData = data;
        lastTickTime = Behave.Runtime.Resources.Time;

        BehaveResult result = Tick0(sender);

        activeData = null;
        activeAgent = null;
        tickActive = false;

        if (resetRequest)
            Reset(agent, sender, data);

        return result;
    }

    /// <summary>
    /// Outside a tick, this rewinds the sequence via Reset0, then sets the last ticked action,
    /// decorator and context back to Unknown.
    /// </summary>
    public override void Reset(IAgent agent, Tree sender, object data)
    {
        if (tickActive)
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

        lastTickedAction = BLBehaviourLibraryNPC.ActionType.Unknown;
        lastTickedDecorator = BLBehaviourLibraryNPC.DecoratorType.Unknown;
        activeContext = BLBehaviourLibraryNPC.ContextType.Unknown;
    }

    public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter)
    {
        BehaveResult result = BehaveResult.Success;

        activeID = id;
        this.init = init;
        activeStringParameter = stringParameter;
        activeFloatParameter = floatParameter;

        switch (id)
        {
            // The init delegate matters only when it returns Failure. Any other result continues
            // to the tick delegate, or to the agent's Tick when no tick delegate is bound. For
            // example, with init true and AIF returning Running, ATFStartAnimation is still called
            // in the same call.
            case (10): if (init && AIFStartAnimation != null && AIFStartAnimation(sender) == BehaveResult.Failure) result = BehaveResult.Failure; else if (ATFStartAnimation != null) result = ATFStartAnimation(sender); else result = sender.ActiveAgent.Tick(sender); break;
            case (5): if (init && AIFEvadeTarget != null && AIFEvadeTarget(sender) == BehaveResult.Failure) result = BehaveResult.Failure; else if (ATFEvadeTarget != null) result = ATFEvadeTarget(sender); else result = sender.ActiveAgent.Tick(sender); break;
            // Any other id is logged as an error and fails.
            default:
                Resources.LogError("Tree evaluation error: Invalid ID: " + id);
                result = BehaveResult.Failure;
                break;

        }

        activeID = -1;
        activeStringParameter = string.Empty;
        activeFloatParameter = 0;

        return result;
    }

    /// <summary>
    /// When a reset delegate is bound, it runs instead of the agent's Reset and the method returns
    /// early. Otherwise, including for unknown ids, the agent is reset.
    /// </summary>
    public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter)
    {
        activeID = id;
        activeStringParameter = stringParameter;
        activeFloatParameter = floatParameter;

        switch (id)
        {
            case (10): if (ARFStartAnimation != null) { ARFStartAnimation(sender); activeID = -1; return; } break;
            case (5): if (ARFEvadeTarget != null) { ARFEvadeTarget(sender); activeID = -1; return; } break;

        }

        sender.ActiveAgent.Reset(sender);

        activeID = -1;
        activeStringParameter = string.Empty;
        activeFloatParameter = 0;
    }

    /// <summary>
    /// Only ids 10 and 5 have a slot. Any other id returns false and leaves the delegates as they
    /// were.
    /// </summary>
    public override bool SetInitForward(int id, TickForward init)
    {
        switch (id)
        {
            case (10): AIFStartAnimation = init; break;
            case (5): AIFEvadeTarget = init; break;
            default: return false;
        }
        return true;
    }

    public override bool SetTickForward(int id, TickForward tick)
    {
        switch (id)
        {
            case (10): ATFStartAnimation = tick; break;
            case (5): ATFEvadeTarget = tick; break;
            default: return false;
        }
        return true;
    }

    public override bool SetResetForward(int id, ResetForward reset)
    {
        switch (id)
        {
            case (10): ARFStartAnimation = reset; break;
            case (5): ARFEvadeTarget = reset; break;
            default: return false;
        }
        return true;
    }

    /// <summary>
    /// Looks up members of target named "StartAnimationAction" and "EvadeTargetAction" and binds
    /// them to ids 10 and 5.
    /// </summary>
    public override void ReflectForwards(object target)
    {
        if (target != null)
        {
            ReflectForwards(target, 10, "StartAnimationAction");
            ReflectForwards(target, 5, "EvadeTargetAction");
        }
    }

    /// <summary>
    /// A successful step increments idx0, but the method returns Running, so the next step is
    /// ticked one tick later. Trace: on tick 1, action 10 returns Success, idx0 becomes 1 and
    /// Running is returned. On tick 2, action 5 returns Success, idx0 becomes 2, Reset0 sets it
    /// back to 0 and Success is returned.
    /// </summary>
    BehaveResult Tick0(Tree sender)
    {
        //Flags
        rst0 = true;
        //Activate
        SetActiveComponent(0);
        BehaveResult result;
        switch (idx0)
        {
            case (0): result = Tick1(sender); break;
            case (1): result = Tick2(sender); break;
            // An idx0 outside 0..1 is treated as a completed sequence: the tree rewinds and
            // reports Success.
            default: Reset0(sender); return BehaveResult.Success;
        }
        switch (result)
        {
            case BehaveResult.Success: idx0++; if (idx0 >= 2) { Reset0(sender); return BehaveResult.Success; } break;
            // A failure in either step rewinds the sequence, so the next tick restarts with action
            // 10.
            case BehaveResult.Failure: Reset0(sender); return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }

    /// <summary>
    /// Returns at once unless Tick0 ran since the last reset. Reset1 and Reset2 use the same guard,
    /// so a step that reset itself on finishing is not reset a second time.
    /// </summary>
    void Reset0(Tree sender)
    {
        if (!rst0) { return; }
        //Index Values
        idx0 = 0;
        //Reset Function Items
        Reset1(sender);
        Reset2(sender);
        //Flag
        rst0 = false;
    }

    private int idx0;

    private bool rst0;
    private bool rst1;
    private bool rst2;

    /// <summary>
    /// Sets action 10 as the last ticked action. Once it returns Success or Failure, the step
    /// resets itself, setting init1 back to true and calling the sender's ResetAgent for the
    /// action.
    /// </summary>
    BehaveResult Tick1(Tree sender) // Start Animation Action
    {
        //Flag
        rst1 = true;
        //Activate
        SetActiveComponent(1);
        //Function
        BehaveResult result = sender.TickAgent(10, init1, sender, "runSword", 0f);
        sender.LastTickedAction = 10;
        init1 = !(result == BehaveResult.Running);
        if (result == BehaveResult.Success) { Reset1(sender); return BehaveResult.Success; }
        if (result == BehaveResult.Failure) { Reset1(sender); return BehaveResult.Failure; }

        return BehaveResult.Running;
    }

    /// <summary>
    /// Resets action 10 through the sender, using the same parameters that were used to tick it.
    /// </summary>
    void Reset1(Tree sender)
    {
        if (!rst1) { return; }
        //Index Value
        init1 = true;
        //Function

        sender.ResetAgent(10, sender, "runSword", 0f);
        //Flag
        rst1 = false;
    }

    /// <summary>
    /// Works like Tick1, but for action 5 with an empty string parameter.
    /// </summary>
    BehaveResult Tick2(Tree sender) // Evade Target
    {
        //Flag
        rst2 = true;
        //Activate
        SetActiveComponent(2);
        //Function
        BehaveResult result = sender.TickAgent(5, init2, sender, string.Empty, 0f);
        sender.LastTickedAction = 5;
        init2 = !(result == BehaveResult.Running);
        if (result == BehaveResult.Success) { Reset2(sender); return BehaveResult.Success; }
        if (result == BehaveResult.Failure) { Reset2(sender); return BehaveResult.Failure; }

        return BehaveResult.Running;
    }

    void Reset2(Tree sender)
    {
        if (!rst2) { return; }
        //Index Value
        init2 = true;
        //Function

        sender.ResetAgent(5, sender, string.Empty, 0f);
        //Flag
        rst2 = false;
    }
}
