/*
 * Runs a fixed behaviour tree of twelve nodes, numbered 0 to 11, for one agent; Tick evaluates it
 * and Reset unwinds it. Node 0 picks, by priority, one of two three-step sequences. The first is
 * nodes 2, 3 and 6: action 11, then a choice between action 10 with "Hiss" or with "Stealth_Idle",
 * then action 13. The second is nodes 8, 9 and 11: action 10 with "Run", then decorator 16 around
 * action 14, then action 11. Each leaf and the decorator call sender.TickAgent with an id, which
 * dispatches to forward delegates bound by the Set...Forward methods or ReflectForwards, falling
 * back to the agent's own Tick. Per-node idx, init and rst fields carry progress between ticks, so
 * a Running node resumes where it stopped and a reset only unwinds nodes that actually ran.
 */
using System;
using Behave.Runtime;

public class BTBehaviourLibraryWildAngryT16 : Behave.Runtime.Tree {

    /// <summary>
    /// Float argument of the TickAgent or ResetAgent call in progress, read by handlers through
    /// ActiveFloatParameter; TickAgent sets it back to 0 when it finishes.
    /// </summary>
    private float activeFloatParameter;
    /// <summary>
    /// Agent and data of the Tick or Reset in progress; both are null again once that call returns,
    /// so ActiveAgent and ActiveData only carry values while the tree is being evaluated or reset.
    /// </summary>
    private IAgent activeAgent;
    private object activeData;
    private Behave.Runtime.Tree activeReferenceTree;
    /// <summary>
    /// Time from Behave.Runtime.Resources, captured at the start of each Tick.
    /// </summary>
    private float lastTickTime;
    /// <summary>
    /// Int form of the last id given to either LastTicked setter; actions and decorators share this
    /// one field.
    /// </summary>
    private int lastTicked;
    /// <summary>
    /// tickActive is true only while Tick is on the stack; a Reset arriving then sets resetRequest
    /// instead of unwinding nodes mid-evaluation, and Tick performs it once Tick0 has returned.
    /// </summary>
    private bool tickActive;
    private bool resetRequest;
    /// <summary>
    /// The init argument of the current TickAgent call.
    /// </summary>
    private bool init;

    // Action IDs: 11, 10, 13, 14, Decorator IDs: 16, 
    // index: 0
    private int idx0;
    /// <summary>
    /// The idx fields hold the chosen child (selectors 0 and 3) or the current step (sequences 1
    /// and 7). Each rst flag is set when its node ticks and cleared by its Reset, so resetting a
    /// node that has not run since its last reset returns at once and makes no ResetAgent call.
    /// </summary>
    private bool rst0;
    // 1
    private int idx1;
    private bool rst1;
    // 2
    private bool rst2;
    // 3
    private int idx3;
    private bool rst3;
    // 4
    private bool rst4;
    // 5
    private bool rst5;
    // 6
    private bool rst6;
    // 7
    private int idx7;
    private bool rst7;
    // 8
    private bool rst8;
    // 9
    private bool rst9;
    // 10
    private bool rst10;
    // 11
    private bool rst11;

    /// <summary>
    /// Sets the same starting values as the field initialisers, then runs Core.Init and
    /// base.Init(agent). With reflectAgent true it binds forwards from the agent through
    /// ReflectForwards; with false every forward stays null until the Set...Forward methods fill
    /// it.
    /// </summary>
    internal BTBehaviourLibraryWildAngryT16(IAgent agent, bool reflectAgent)
    {
        activeComponent = -1;
        activeID = -1;
        activeStringParameter = String.Empty;
        activeContext = BLBehaviourLibraryWildAngry.ContextType.Unknown;
        lastTickedAction = BLBehaviourLibraryWildAngry.ActionType.Unknown;
        lastTickedDecorator = BLBehaviourLibraryWildAngry.DecoratorType.Unknown;
        init0 = true; init2 = true; init3 = true; init4 = true; init5 = true; init6 = true; init8 = true; init9 = true; init10 = true; init11 = true; 
        Behave.Runtime.Core.Init();
        
        base.Init(agent);
        if (reflectAgent) { ReflectForwards(agent); }
    }

    /// <summary>
    /// Binds forwards from the agent by default.
    /// </summary>
    internal BTBehaviourLibraryWildAngryT16(IAgent agent) : this(agent, true)
    {
    }

    private int activeComponent = -1;
    private int activeID = -1;
    private string activeStringParameter = String.Empty;
    private BLBehaviourLibraryWildAngry.ContextType activeContext = BLBehaviourLibraryWildAngry.ContextType.Unknown;
    private BLBehaviourLibraryWildAngry.ActionType lastTickedAction = BLBehaviourLibraryWildAngry.ActionType.Unknown;
    private BLBehaviourLibraryWildAngry.DecoratorType lastTickedDecorator = BLBehaviourLibraryWildAngry.DecoratorType.Unknown;
    private bool init0 = true;
    private bool init2 = true;
    private bool init3 = true;
    private bool init4 = true;
    private bool init5 = true;
    private bool init6 = true;
    private bool init8 = true;
    private bool init9 = true;
    private bool init10 = true;
    private bool init11 = true;

    /// <summary>
    /// Only runs Core.Init. No agent is passed to base.Init and no forwards are bound, so TickAgent
    /// falls back to the agent reached through sender.
    /// </summary>
    internal BTBehaviourLibraryWildAngryT16() 
    { 

        Behave.Runtime.Core.Init();
    }

    public override Type LibraryActions { get { return typeof(BLBehaviourLibraryWildAngry.ActionType); } }
    /// <summary>
    /// Write-only; Reset puts the stored context back to Unknown.
    /// </summary>
    public override int ActiveContext { set { activeContext = (BLBehaviourLibraryWildAngry.ContextType)value; } }
    public override float Frequency { get { return 3f; } }
    public override string ActiveStringParameter { get { return activeStringParameter; } }
    public override float ActiveFloatParameter { get { return activeFloatParameter; } }
    public override IAgent ActiveAgent { get { return activeAgent; } }
    public override object ActiveData { get { return activeData; } }
    /// <summary>
    /// Both setters also write lastTicked, so it holds whichever of the two was set last; the casts
    /// do not check that the value names a defined enum member.
    /// </summary>
    public override int LastTickedAction { set { lastTickedAction = (BLBehaviourLibraryWildAngry.ActionType)value; lastTicked = (int)lastTickedAction; } }
    public override int LastTickedDecorator { set { lastTickedDecorator = (BLBehaviourLibraryWildAngry.DecoratorType)value; lastTicked = (int)lastTickedDecorator; } }
    public override string Name { get { return "WILD/PantherWanderClose"; } }

    public override string ToString()
    {
        return Name;
    }

    public override int ActiveComponent { get { return activeComponent; } }
    public override Behave.Runtime.Tree ActiveReferenceTree { get { return activeReferenceTree; } }
    public override byte[] AssetData { get { return null; } }
    /// <summary>
    /// Always reads true; assignments are ignored.
    /// </summary>
    public override bool Plugged { get { return true; } set { return; } }

    /// <summary>
    /// Every TickN calls this first, so ActiveComponent names the node being ticked and, after a
    /// tick, the last node that ran. The reference tree is cleared because no node here sets one.
    /// </summary>
    private void SetActiveComponent(int id)
    {
        this.activeComponent = id;
        activeReferenceTree = null;
    }

    /// <summary>
    /// Brackets one evaluation from the root: agent and data are visible only while Tick0 runs. A
    /// Reset requested by a callback during Tick0 is deferred and run here, after the fields are
    /// cleared, with the same agent, sender and data.
    /// </summary>
    public override BehaveResult Tick(IAgent agent, Behave.Runtime.Tree sender, object data)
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
        {
            Reset(agent, sender, data);
        }
        return result;
    }

    /// <summary>
    /// Unwinds every node that has run, from the root down, then forgets the last ticked action,
    /// decorator and context. If Tick is on the stack it only raises resetRequest and returns,
    /// which keeps Reset0 from clearing idx and init fields that the running Tick0 still uses.
    /// </summary>
    public override void Reset(IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        if (tickActive)
        {
            resetRequest = true;
            return;
        }
        else
        {
            resetRequest = false;
        }
        activeAgent = agent;
        activeData = data;
        Reset0(sender);
        activeData = null;
        activeAgent = null;
        lastTickedAction = BLBehaviourLibraryWildAngry.ActionType.Unknown;
        lastTickedDecorator = BLBehaviourLibraryWildAngry.DecoratorType.Unknown;
        activeContext = BLBehaviourLibraryWildAngry.ContextType.Unknown;
    }

    /// <summary>
    /// The dispatch point each node reaches through sender.TickAgent. For a known id with init
    /// true, the init forward runs first, and a Failure from it ends the call with Failure.
    /// Otherwise the tick forward's result is returned, or the agent's own Tick when no tick
    /// forward is bound. Example: node 4's first tick passes id 10, init true and "Hiss", so
    /// AIFStartAnimation runs and then ATFStartAnimation, and both can read "Hiss" through
    /// ActiveStringParameter.
    /// </summary>
    public override BehaveResult TickAgent(int id, bool init, Behave.Runtime.Tree sender, string stringParameter, float floatParameter)
    {
        BehaveResult result = BehaveResult.Success;
        activeID = id;
        this.init = init;
        this.activeStringParameter = stringParameter;
        this.activeFloatParameter = floatParameter;
        int __agent = id;
        switch (__agent)
        {
            case 11:
                if (init && AIFStop != null && AIFStop(sender) == BehaveResult.Failure)
                {
                    result = BehaveResult.Failure;
                }
                else
                {
                    if (ATFStop != null)
                    {
                        result = ATFStop(sender);
                    }
                    else
                    {
                        result = sender.ActiveAgent.Tick(sender);
                    }
                }

                break;
            case 10:
                if (init && AIFStartAnimation != null && AIFStartAnimation(sender) == BehaveResult.Failure)
                {
                    result = BehaveResult.Failure;
                }
                else
                {
                    if (ATFStartAnimation != null)
                    {
                        result = ATFStartAnimation(sender);
                    }
                    else
                    {
                        result = sender.ActiveAgent.Tick(sender);
                    }
                }

                break;
            case 13:
                if (init && AIFWait != null && AIFWait(sender) == BehaveResult.Failure)
                {
                    result = BehaveResult.Failure;
                }
                else
                {
                    if (ATFWait != null)
                    {
                        result = ATFWait(sender);
                    }
                    else
                    {
                        result = sender.ActiveAgent.Tick(sender);
                    }
                }

                break;
            case 14:
                if (init && AIFWalkRandomDir != null && AIFWalkRandomDir(sender) == BehaveResult.Failure)
                {
                    result = BehaveResult.Failure;
                }
                else
                {
                    if (ATFWalkRandomDir != null)
                    {
                        result = ATFWalkRandomDir(sender);
                    }
                    else
                    {
                        result = sender.ActiveAgent.Tick(sender);
                    }
                }

                break;
            case 16:
                if (init && DIFDuration != null && DIFDuration(sender) == BehaveResult.Failure)
                {
                    result = BehaveResult.Failure;
                }
                else
                {
                    if (DTFDuration != null)
                    {
                        result = DTFDuration(sender);
                    }
                    else
                    {
                        result = sender.ActiveAgent.Tick(sender);
                    }
                }

                break;
        default:
            // An id other than 11, 10, 13, 14 or 16 is logged and fails instead of throwing.
            Behave.Runtime.Resources.LogError("Tree evaluation error: Invalid ID: " + id, new object[0]);
            result = BehaveResult.Failure;
            break;
        }
        // Cleared so the parameters are only visible during the dispatch.
        activeID = -1;
        activeStringParameter = String.Empty;
        activeFloatParameter = 0;
        return result;
    }

    /// <summary>
    /// Uses the reset forward bound for the id and returns right after it, clearing only activeID.
    /// The string and float parameters are set first, so a reset handler sees the same values the
    /// node ticked with.
    /// </summary>
    public override void ResetAgent(int id, Behave.Runtime.Tree sender, string stringParameter, float floatParameter)
    {
        activeID = id;
        this.activeStringParameter = stringParameter;
        this.activeFloatParameter = floatParameter;
        int __agent = id;
        switch (__agent)
        {
            case 11:
                if (ARFStop != null)
                {
                    ARFStop(sender);
                    activeID = -1;
                    return;
                }
                break;
            case 10:
                if (ARFStartAnimation != null)
                {
                    ARFStartAnimation(sender);
                    activeID = -1;
                    return;
                }
                break;
            case 13:
                if (ARFWait != null)
                {
                    ARFWait(sender);
                    activeID = -1;
                    return;
                }
                break;
            case 14:
                if (ARFWalkRandomDir != null)
                {
                    ARFWalkRandomDir(sender);
                    activeID = -1;
                    return;
                }
                break;
            case 16:
                if (DRFDuration != null)
                {
                    DRFDuration(sender);
                    activeID = -1;
                    return;
                }
                break;
        }
        // Reached when no reset forward is bound or the id is unknown.
        sender.ActiveAgent.Reset(sender);
        activeID = -1;
        activeStringParameter = String.Empty;
        activeFloatParameter = 0;
    }

    /// <summary>
    /// Stores the init forward for an id; TickAgent calls it only when init is true, which is a
    /// node's first tick. Returns false and stores nothing for ids other than the five used here;
    /// storing null turns the init step off.
    /// </summary>
    public override bool SetInitForward(int id, TickForward init)
    {
        int __agent = id;
        switch (__agent)
        {
            case 11:
                AIFStop = init;
                return true;
            case 10:
                AIFStartAnimation = init;
                return true;
            case 13:
                AIFWait = init;
                return true;
            case 14:
                AIFWalkRandomDir = init;
                return true;
            case 16:
                DIFDuration = init;
                return true;
        }
        return false;
    }

    /// <summary>
    /// Stores the tick forward; a null one makes TickAgent fall back to sender.ActiveAgent.Tick.
    /// Unknown ids return false.
    /// </summary>
    public override bool SetTickForward(int id, TickForward tick)
    {
        int __agent = id;
        switch (__agent)
        {
            case 11:
                ATFStop = tick;
                return true;
            case 10:
                ATFStartAnimation = tick;
                return true;
            case 13:
                ATFWait = tick;
                return true;
            case 14:
                ATFWalkRandomDir = tick;
                return true;
            case 16:
                DTFDuration = tick;
                return true;
        }
        return false;
    }

    /// <summary>
    /// Stores the reset forward; a null one makes ResetAgent fall back to sender.ActiveAgent.Reset.
    /// Unknown ids return false.
    /// </summary>
    public override bool SetResetForward(int id, ResetForward reset)
    {
        int __agent = id;
        switch (__agent)
        {
            case 11:
                ARFStop = reset;
                return true;
            case 10:
                ARFStartAnimation = reset;
                return true;
            case 13:
                ARFWait = reset;
                return true;
            case 14:
                ARFWalkRandomDir = reset;
                return true;
            case 16:
                DRFDuration = reset;
                return true;
        }
        return false;
    }

    /// <summary>
    /// Three delegates per id: the AIF and DIF ones run on init, ATF and DTF on every tick, ARF and
    /// DRF on reset. All start null.
    /// </summary>
    private TickForward AIFStop = null;
    private TickForward ATFStop = null;
    private ResetForward ARFStop = null;
    private TickForward AIFStartAnimation = null;
    private TickForward ATFStartAnimation = null;
    private ResetForward ARFStartAnimation = null;
    private TickForward AIFWait = null;
    private TickForward ATFWait = null;
    private ResetForward ARFWait = null;
    private TickForward AIFWalkRandomDir = null;
    private TickForward ATFWalkRandomDir = null;
    private ResetForward ARFWalkRandomDir = null;
    private TickForward DIFDuration = null;
    private TickForward DTFDuration = null;
    private ResetForward DRFDuration = null;

    /// <summary>
    /// Passes each of the five ids with a method name to base.ReflectForwards; a null target binds
    /// nothing.
    /// </summary>
    public override void ReflectForwards(object target)
    {
        if (target != null)
        {
            base.ReflectForwards(target, 11, "StopAction");
            base.ReflectForwards(target, 10, "StartAnimationAction");
            base.ReflectForwards(target, 13, "WaitAction");
            base.ReflectForwards(target, 14, "WalkRandomDirAction");
            base.ReflectForwards(target, 16, "DurationDecorator");
        }
    }

    /// <summary>
    /// Priority selector at the root. On a fresh start (init0 true) it asks the agent to pick with
    /// the array below. PriorityOutput1 maps to sequence node 1 and PriorityOutput2 to sequence
    /// node 7; any other answer fails the whole tree. While the chosen child runs, init0 stays
    /// false, so later ticks skip the selection and resume the same child.
    /// </summary>
    private BehaveResult Tick0(Behave.Runtime.Tree sender)
    {
        rst0 = true;
        SetActiveComponent(0);        if (init0)
        {            int priority0 = sender.ActiveAgent.SelectTopPriority(sender, new int[] { 0, 1, 0, 2 });
            switch ((BLBehaviourLibraryWildAngry.PriorityType)priority0)            {
            case BLBehaviourLibraryWildAngry.PriorityType.PriorityOutput1:
                idx0 = 1;
                break;
            case BLBehaviourLibraryWildAngry.PriorityType.PriorityOutput2:
                idx0 = 7;
                break;
            case BLBehaviourLibraryWildAngry.PriorityType.Unknown:                return BehaveResult.Failure;
            case BLBehaviourLibraryWildAngry.PriorityType.PriorityOutput3:
            case BLBehaviourLibraryWildAngry.PriorityType.PriorityOutput5:
            default:                return BehaveResult.Failure;
            }
        }
        BehaveResult r = BehaveResult.Failure;
        switch (idx0)        {
        case 1:            r = Tick1(sender);
            break;
        case 7:            r = Tick7(sender);
            break;
        }
        // A finished child resets the selector so the next tick chooses again; Running keeps the
        // current choice.
        switch (r)        {
        case BehaveResult.Success:            Reset0(sender);
            return BehaveResult.Success;
        case BehaveResult.Failure:            Reset0(sender);
            return BehaveResult.Failure;
        case BehaveResult.Running:            init0 = false;
            return BehaveResult.Running;
        }        return BehaveResult.Failure;
    }

    /// <summary>
    /// Resets both children whichever was chosen; the rst flag of the child that did not run makes
    /// its reset a no-op.
    /// </summary>
    private void Reset0(Behave.Runtime.Tree sender)
    {
        if (!rst0) return;        init0 = true;
        idx0 = 0;
        Reset1(sender);
        Reset7(sender);
        rst0 = false;
    }

    /// <summary>
    /// Sequence over nodes 2, 3 and 6. A child's Success advances idx1, but the node reports
    /// Running until the third child succeeds, so at most one child finishes per tick. Example:
    /// tick A, node 2 succeeds, idx1 becomes 1, Running; tick B, node 3 succeeds, idx1 becomes 2,
    /// Running; tick C, node 6 succeeds, idx1 becomes 3, Reset1 and Success. A Failure from any
    /// child resets the sequence and fails it.
    /// </summary>
    private BehaveResult Tick1(Behave.Runtime.Tree sender)
    {
        rst1 = true;
        SetActiveComponent(1);        BehaveResult r;
        switch(idx1)
        {
        case 0:            r = Tick2(sender);
            break;        case 1:            r = Tick3(sender);
            break;        case 2:            r = Tick6(sender);
            // An out-of-range step counts as a completed sequence.
            break;        default:            Reset1(sender);
            return BehaveResult.Success;
        }
        switch (r)        {
        case BehaveResult.Success:            idx1++;
            if (idx1 >= 3)            {                Reset1(sender);
                return BehaveResult.Success;
            }            return BehaveResult.Running;
        case BehaveResult.Failure:            Reset1(sender);
            return BehaveResult.Failure;
        default:            return BehaveResult.Running;
        }
    }

    /// <summary>
    /// Restarts at the first step and resets the three children; only those that ran since their
    /// last reset call ResetAgent.
    /// </summary>
    private void Reset1(Behave.Runtime.Tree sender)
    {
        if (!rst1) return;        idx1 = 0;
        Reset2(sender);
        Reset3(sender);
        Reset6(sender);
        rst1 = false;
    }

    /// <summary>
    /// Leaf for action 11 with empty parameters. init2 is passed as TickAgent's init and kept false
    /// while the action runs, so the init forward fires once per run. Success or Failure resets the
    /// leaf, which re-arms init for the next run.
    /// </summary>
    private BehaveResult Tick2(Behave.Runtime.Tree sender)
    {
        rst2 = true;
        SetActiveComponent(2);        BehaveResult r = sender.TickAgent(11, init2, sender, "", 0);
        // Recorded on sender after each call, so sender can report the last action ticked.
        sender.LastTickedAction = 11;
        init2 = r != BehaveResult.Running;
        if (r == BehaveResult.Success)
        {            Reset2(sender);
            return BehaveResult.Success;
        }
        else
        if (r == BehaveResult.Failure)
        {            Reset2(sender);
            return BehaveResult.Failure;
        }

        return BehaveResult.Running;
    }

    /// <summary>
    /// Only an action that ticked since its last reset is told to reset, with the same id and
    /// parameters it ran with.
    /// </summary>
    private void Reset2(Behave.Runtime.Tree sender)
    {
        if (!rst2) return;        init2 = true;
        sender.ResetAgent(11, sender, "", 0);
        rst2 = false;
    }

    /// <summary>
    /// Second priority selector, between the "Hiss" leaf (node 4) and the "Stealth_Idle" leaf (node
    /// 5). It follows the same rules as Tick0, with its own priority array and idx3.
    /// </summary>
    private BehaveResult Tick3(Behave.Runtime.Tree sender)
    {
        rst3 = true;
        SetActiveComponent(3);        if (init3)
        {            int priority3 = sender.ActiveAgent.SelectTopPriority(sender, new int[] { 0, 1, 1, 2 });
            switch ((BLBehaviourLibraryWildAngry.PriorityType)priority3)            {
            case BLBehaviourLibraryWildAngry.PriorityType.PriorityOutput1:
                idx3 = 4;
                break;
            case BLBehaviourLibraryWildAngry.PriorityType.PriorityOutput2:
                idx3 = 5;
                break;
            case BLBehaviourLibraryWildAngry.PriorityType.Unknown:                return BehaveResult.Failure;
            case BLBehaviourLibraryWildAngry.PriorityType.PriorityOutput3:
            case BLBehaviourLibraryWildAngry.PriorityType.PriorityOutput5:
            default:                return BehaveResult.Failure;
            }
        }
        BehaveResult r = BehaveResult.Failure;
        switch (idx3)        {
        case 4:            r = Tick4(sender);
            break;
        case 5:            r = Tick5(sender);
            break;
        }
        switch (r)        {
        case BehaveResult.Success:            Reset3(sender);
            return BehaveResult.Success;
        case BehaveResult.Failure:            Reset3(sender);
            return BehaveResult.Failure;
        case BehaveResult.Running:            init3 = false;
            return BehaveResult.Running;
        }        return BehaveResult.Failure;
    }

    private void Reset3(Behave.Runtime.Tree sender)
    {
        if (!rst3) return;        init3 = true;
        idx3 = 0;
        Reset4(sender);
        Reset5(sender);
        rst3 = false;
    }

    /// <summary>
    /// Same leaf pattern as Tick2, running action 10 with string parameter "Hiss".
    /// </summary>
    private BehaveResult Tick4(Behave.Runtime.Tree sender)
    {
        rst4 = true;
        SetActiveComponent(4);        BehaveResult r = sender.TickAgent(10, init4, sender, "Hiss", 0);
        sender.LastTickedAction = 10;
        init4 = r != BehaveResult.Running;
        if (r == BehaveResult.Success)
        {            Reset4(sender);
            return BehaveResult.Success;
        }
        else
        if (r == BehaveResult.Failure)
        {            Reset4(sender);
            return BehaveResult.Failure;
        }

        return BehaveResult.Running;
    }

    private void Reset4(Behave.Runtime.Tree sender)
    {
        if (!rst4) return;        init4 = true;
        sender.ResetAgent(10, sender, "Hiss", 0);
        rst4 = false;
    }

    /// <summary>
    /// Action 10 again, with "Stealth_Idle". init5 is separate from init4, so each leaf tracks its
    /// own first tick even though both use id 10.
    /// </summary>
    private BehaveResult Tick5(Behave.Runtime.Tree sender)
    {
        rst5 = true;
        SetActiveComponent(5);        BehaveResult r = sender.TickAgent(10, init5, sender, "Stealth_Idle", 0);
        sender.LastTickedAction = 10;
        init5 = r != BehaveResult.Running;
        if (r == BehaveResult.Success)
        {            Reset5(sender);
            return BehaveResult.Success;
        }
        else
        if (r == BehaveResult.Failure)
        {            Reset5(sender);
            return BehaveResult.Failure;
        }

        return BehaveResult.Running;
    }

    private void Reset5(Behave.Runtime.Tree sender)
    {
        if (!rst5) return;        init5 = true;
        sender.ResetAgent(10, sender, "Stealth_Idle", 0);
        rst5 = false;
    }

    /// <summary>
    /// Action 13 with float parameter 1, the last step of sequence 1.
    /// </summary>
    private BehaveResult Tick6(Behave.Runtime.Tree sender)
    {
        rst6 = true;
        SetActiveComponent(6);        BehaveResult r = sender.TickAgent(13, init6, sender, "", 1);
        sender.LastTickedAction = 13;
        init6 = r != BehaveResult.Running;
        if (r == BehaveResult.Success)
        {            Reset6(sender);
            return BehaveResult.Success;
        }
        else
        if (r == BehaveResult.Failure)
        {            Reset6(sender);
            return BehaveResult.Failure;
        }

        return BehaveResult.Running;
    }

    private void Reset6(Behave.Runtime.Tree sender)
    {
        if (!rst6) return;        init6 = true;
        sender.ResetAgent(13, sender, "", 1);
        rst6 = false;
    }

    /// <summary>
    /// Sequence over nodes 8, 9 and 11, stepping with idx7 exactly as Tick1 does with idx1.
    /// </summary>
    private BehaveResult Tick7(Behave.Runtime.Tree sender)
    {
        rst7 = true;
        SetActiveComponent(7);        BehaveResult r;
        switch(idx7)
        {
        case 0:            r = Tick8(sender);
            break;        case 1:            r = Tick9(sender);
            break;        case 2:            r = Tick11(sender);
            break;        default:            Reset7(sender);
            return BehaveResult.Success;
        }
        switch (r)        {
        case BehaveResult.Success:            idx7++;
            if (idx7 >= 3)            {                Reset7(sender);
                return BehaveResult.Success;
            }            return BehaveResult.Running;
        case BehaveResult.Failure:            Reset7(sender);
            return BehaveResult.Failure;
        default:            return BehaveResult.Running;
        }
    }

    private void Reset7(Behave.Runtime.Tree sender)
    {
        if (!rst7) return;        idx7 = 0;
        Reset8(sender);
        Reset9(sender);
        Reset11(sender);
        rst7 = false;
    }

    /// <summary>
    /// Action 10 with "Run", the first step of sequence 7.
    /// </summary>
    private BehaveResult Tick8(Behave.Runtime.Tree sender)
    {
        rst8 = true;
        SetActiveComponent(8);        BehaveResult r = sender.TickAgent(10, init8, sender, "Run", 0);
        sender.LastTickedAction = 10;
        init8 = r != BehaveResult.Running;
        if (r == BehaveResult.Success)
        {            Reset8(sender);
            return BehaveResult.Success;
        }
        else
        if (r == BehaveResult.Failure)
        {            Reset8(sender);
            return BehaveResult.Failure;
        }

        return BehaveResult.Running;
    }

    private void Reset8(Behave.Runtime.Tree sender)
    {
        if (!rst8) return;        init8 = true;
        sender.ResetAgent(10, sender, "Run", 0);
        rst8 = false;
    }

    /// <summary>
    /// Decorator 16 (float 1.5) around action 14 at node 10; the decorator's result decides what
    /// happens to the child. On Success it ticks the child and passes on the child's Success or
    /// Failure. On Failure it resets the decorator and reports Success, so sequence 7 moves on to
    /// node 11. On Running it still ticks the child but always reports Running.
    /// </summary>
    private BehaveResult Tick9(Behave.Runtime.Tree sender)
    {
        rst9 = true;
        SetActiveComponent(9);        BehaveResult r = sender.TickAgent(16, init9, sender, "", 1.5f);
        sender.LastTickedDecorator = 16;
        switch (r)        {
        case BehaveResult.Success:            BehaveResult rp10 = Tick10(sender);
            switch (rp10)            {
            case BehaveResult.Success:                Reset9(sender);
                return BehaveResult.Success;
            case BehaveResult.Failure:                Reset9(sender);
                return BehaveResult.Failure;
            // While the child is still running, init9 stays false so the decorator's init forward
            // is not rerun.
            default:                init9 = false;
                return BehaveResult.Running;
            }
        case BehaveResult.Failure:            Reset9(sender);
            return BehaveResult.Success;
        // Whatever the child returns, node 9 stays Running while the decorator runs, and a child
        // that finished starts over with init10 true on the next tick. Example: decorator Running
        // and action 14 succeeds; node 9 reports Running, and the next tick starts action 14 anew.
        default:            switch (Tick10(sender))            {
            case BehaveResult.Success:                Reset10(sender);
                break;
            case BehaveResult.Failure:                Reset10(sender);
                break;
            }            init9 = false;
            return BehaveResult.Running;
        }
    }

    /// <summary>
    /// Resets the decorator before its child, each with the parameters it ticked with.
    /// </summary>
    private void Reset9(Behave.Runtime.Tree sender)
    {
        if (!rst9) return;        init9 = true;
        sender.ResetAgent(16, sender, "", 1.5f);
        Reset10(sender);
        rst9 = false;
    }

    /// <summary>
    /// Action 14 with float parameter 2, ticked only from Tick9.
    /// </summary>
    private BehaveResult Tick10(Behave.Runtime.Tree sender)
    {
        rst10 = true;
        SetActiveComponent(10);        BehaveResult r = sender.TickAgent(14, init10, sender, "", 2);
        sender.LastTickedAction = 14;
        init10 = r != BehaveResult.Running;
        if (r == BehaveResult.Success)
        {            Reset10(sender);
            return BehaveResult.Success;
        }
        else
        if (r == BehaveResult.Failure)
        {            Reset10(sender);
            return BehaveResult.Failure;
        }

        return BehaveResult.Running;
    }

    private void Reset10(Behave.Runtime.Tree sender)
    {
        if (!rst10) return;        init10 = true;
        sender.ResetAgent(14, sender, "", 2);
        rst10 = false;
    }

    /// <summary>
    /// Action 11 again, as the last step of sequence 7. It has its own init11 and rst11, separate
    /// from node 2's.
    /// </summary>
    private BehaveResult Tick11(Behave.Runtime.Tree sender)
    {
        rst11 = true;
        SetActiveComponent(11);        BehaveResult r = sender.TickAgent(11, init11, sender, "", 0);
        sender.LastTickedAction = 11;
        init11 = r != BehaveResult.Running;
        if (r == BehaveResult.Success)
        {            Reset11(sender);
            return BehaveResult.Success;
        }
        else
        if (r == BehaveResult.Failure)
        {            Reset11(sender);
            return BehaveResult.Failure;
        }

        return BehaveResult.Running;
    }

    private void Reset11(Behave.Runtime.Tree sender)
    {
        if (!rst11) return;        init11 = true;
        sender.ResetAgent(11, sender, "", 0);
        rst11 = false;
    }
}
