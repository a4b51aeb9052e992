/*
 * Runs a fixed behaviour tree of nine numbered nodes: a root priority selector picks either a
 * two-step sequence (StartAnimation with "idle", then Wait) or a three-step sequence
 * (StartAnimation with "walk", WalkRandomDir under a Duration decorator, then Stop). Tick and
 * Reset drive paired TickN/ResetN methods, whose idx, init and rst fields keep each node's
 * progress between ticks, so a node that returns Running resumes there on the next tick. Leaf
 * nodes call TickAgent and ResetAgent on the sender tree handed down from Tick. Those calls route
 * each action or decorator id to a registered forward delegate, to typed methods on
 * BABehaviourLibrary_BehaviourImpl, or to the agent's generic Tick and Reset. The Set*Forward
 * methods and ReflectForwards fill the delegates, and debugger hooks can pause any node or
 * override an action's result.
 */
using Behave.Runtime;

public class BTBehaviourLibraryT19 : Tree
{
    /// <summary>
    /// Number of the node most recently entered, set by SetActiveComponent. It stays -1 until the
    /// first tick and is exposed through ActiveComponent.
    /// </summary>
    private int activeComponent = -1;
    /// <summary>
    /// Id being dispatched by TickAgent or ResetAgent. It is -1 whenever no dispatch is in
    /// progress.
    /// </summary>
    private int activeID = -1;
    /// <summary>
    /// The string and float parameters below are held only while TickAgent or ResetAgent runs, so
    /// handlers can read them through ActiveStringParameter and ActiveFloatParameter. TickAgent
    /// puts them back to empty and zero afterwards.
    /// </summary>
    private string activeStringParameter = string.Empty;
    private float activeFloatParameter;
    /// <summary>
    /// Agent and data are set only for the length of a Tick or Reset call and nulled afterwards.
    /// Nodes reach the agent through sender.ActiveAgent, which reads this field when the sender is
    /// this tree.
    /// </summary>
    private IAgent activeAgent;
    private object activeData;
    private Tree activeReferenceTree;
    private BLBehaviourLibrary.ContextType activeContext = BLBehaviourLibrary.ContextType.Unknown;
    /// <summary>
    /// Written by both the LastTickedAction and LastTickedDecorator setters, so it holds whichever
    /// id was set last.
    /// </summary>
    private int lastTicked;
    private BLBehaviourLibrary.ActionType lastTickedAction = BLBehaviourLibrary.ActionType.Unknown;
    private BLBehaviourLibrary.DecoratorType lastTickedDecorator = BLBehaviourLibrary.DecoratorType.Unknown;
    private float lastTickTime;
    /// <summary>
    /// The next two flags let Reset be called from inside a tick: the reset is deferred and then
    /// run by Tick once evaluation has unwound.
    /// </summary>
    private bool tickActive;
    private bool resetRequest;
    private bool init;
    private bool m_DidRegisterDebug;
    /// <summary>
    /// Starts true. A debugger break on any node clears it, and that is what pauses the tree for
    /// one tick.
    /// </summary>
    private bool m_Plugged = true;
    /// <summary>
    /// Per-id init, tick and reset delegates filled by SetInitForward, SetTickForward and
    /// SetResetForward. A null entry makes TickAgent and ResetAgent fall back to the agent.
    /// </summary>
    private TickForward AIFStop;
    private TickForward ATFStop;
    private ResetForward ARFStop;
    private TickForward AIFWait;
    private TickForward ATFWait;
    private ResetForward ARFWait;
    private TickForward AIFStartAnimation;
    private TickForward ATFStartAnimation;
    private ResetForward ARFStartAnimation;
    private TickForward AIFWalkRandomDir;
    private TickForward ATFWalkRandomDir;
    private ResetForward ARFWalkRandomDir;
    private TickForward DIFDuration;
    private TickForward DTFDuration;
    private ResetForward DRFDuration;
    /// <summary>
    /// Node state: idxN is the current child of composite node N, initN is true when leaf N should
    /// run its init step next, and rstN marks node N as ticked since its last reset so ResetN has
    /// work to do.
    /// </summary>
    private int idx0 = 0;
    private bool init0 = true;
    private bool rst0 = false;
    private int idx1 = 0;
    private bool rst1 = false;
    private bool init2 = true;
    private bool rst2 = false;
    private bool init3 = true;
    private bool rst3 = false;
    private int idx4 = 0;
    private bool rst4 = false;
    private bool init5 = true;
    private bool rst5 = false;
    private bool init6 = true;
    private bool rst6 = false;
    private bool init7 = true;
    private bool rst7 = false;
    private bool init8 = true;
    private bool rst8 = false;

    /// <summary>
    /// Registers with the debugger before base.Init and records that, so SetActiveComponent knows
    /// it may push updates. When reflectAgent is true, forward delegates are looked up on the agent
    /// itself.
    /// </summary>
    internal BTBehaviourLibraryT19(IAgent agent, bool reflectAgent)
    {
        Core.Init();
        Behave.Debugger.Debugging.Register(this, agent);
        m_DidRegisterDebug = true;
        base.Init(agent);
        if (reflectAgent)
        {
            ReflectForwards(agent);
        }
    }

    internal BTBehaviourLibraryT19(IAgent agent)
        : this(agent, true)
    {
    }

    /// <summary>
    /// Leaves the forward delegates unset, so for an agent of this type TickAgent and ResetAgent
    /// reach it through the typed calls on BABehaviourLibrary_BehaviourImpl instead.
    /// </summary>
    internal BTBehaviourLibraryT19(BABehaviourLibrary_BehaviourImpl agent)
        : this(agent, false)
    {
    }

    /// <summary>
    /// Skips debugger registration, so m_DidRegisterDebug stays false and SetActiveComponent never
    /// sends debugger updates for this instance.
    /// </summary>
    internal BTBehaviourLibraryT19()
    {
        Core.Init();
    }

    public override System.Type LibraryActions
    {
        get { return typeof(BLBehaviourLibrary.ActionType); }
    }

    /// <summary>
    /// Write-only. Reset returns the context to Unknown.
    /// </summary>
    public override int ActiveContext
    {
        set { activeContext = (BLBehaviourLibrary.ContextType)value; }
    }

    /// <summary>
    /// Constant tick frequency reported to the runtime.
    /// </summary>
    public override float Frequency
    {
        get { return 3.0f; }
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

    /// <summary>
    /// The setter converts the int to the enum and back, and overwrites lastTicked shared with
    /// LastTickedDecorator.
    /// </summary>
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
        get { return "MOB/HugoWander"; }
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

    /// <summary>
    /// Removes the tree from the debugger when the object is collected.
    /// </summary>
    ~BTBehaviourLibraryT19()
    {
        Behave.Debugger.Debugging.Unregister(this);
    }
    
    public override byte[] AssetData
    {
        // Asks the library for the asset bytes of tree 19, passing this instance along.
        get { return BLBehaviourLibrary.TreeAssetData(19, this); }
    }

    public override bool Plugged
    {
        get { return m_Plugged; }
        set { m_Plugged = value; }
    }

    /// <summary>
    /// Records which node is being evaluated. When this tree was registered with the debugger in a
    /// constructor, it also pushes the new state to the debugger.
    /// </summary>
    private void SetActiveComponent(int id)
    {
        activeComponent = id;
        activeReferenceTree = null;
        if (activeReferenceTree != null && activeReferenceTree.ID == 0)
        {
            Behave.Debugger.Debugging.RegisterReferenceTree(activeReferenceTree);
        }
        if (m_DidRegisterDebug)
        {
            Behave.Debugger.Debugging.Update(this);
        }
    }

    /// <summary>
    /// Entry point for one evaluation pass. It publishes agent and data for the nodes, stamps
    /// lastTickTime, runs the root node and clears the per-tick state. A reset requested during the
    /// pass runs only after the result is known.
    /// </summary>
    public override BehaveResult Tick(IAgent agent, Tree sender, object data)
    {
        tickActive = true;
        activeAgent = agent;
        activeData = data;
        lastTickTime = Resources.Time;
        // The root result is returned unchanged, so Running means some node below still has
        // progress stored in its idx or init fields.
        BehaveResult result = Tick0(sender);
        activeData = null;
        activeAgent = null;
        tickActive = false;
        // The deferred reset runs after activeAgent is cleared, and Reset sets it again from the
        // same agent and data.
        if (resetRequest)
        {
            Reset(agent, sender, data);
        }
        return result;
    }

    /// <summary>
    /// Resets the whole tree from the root, then clears the last-ticked ids and the context. During
    /// a tick it only sets resetRequest, because clearing node state halfway through Tick0 would
    /// leave the running branch inconsistent.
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
        // Reset0 returns early unless the root was ticked since its last reset, so a second Reset
        // in a row does not reset the leaves again.
        Reset0(sender);
        activeData = null;
        activeAgent = null;
        lastTickedAction = BLBehaviourLibrary.ActionType.Unknown;
        lastTickedDecorator = BLBehaviourLibrary.DecoratorType.Unknown;
        activeContext = BLBehaviourLibrary.ContextType.Unknown;
    }

    /// <summary>
    /// Runs one action or decorator for a leaf node. The init step runs only when init is true, and
    /// a Failure from it ends the call without running the tick step. The tick step then uses the
    /// tick forward if set, otherwise the typed method on BABehaviourLibrary_BehaviourImpl,
    /// otherwise the agent's generic Tick.
    /// </summary>
    public override BehaveResult TickAgent(int id, bool init, Tree sender,
        string stringParameter, float floatParameter)
    {
        BehaveResult status = BehaveResult.Success;
        activeID = id;
        this.init = init;
        activeStringParameter = stringParameter;
        activeFloatParameter = floatParameter;
        switch (id)
        {
            case (int)BLBehaviourLibrary.ActionType.Stop:
                if (init)
                {
                    // A set init forward takes precedence. If it is null and the agent is not a
                    // BABehaviourLibrary_BehaviourImpl, no init step runs at all.
                    if (AIFStop != null)
                    {
                        if (AIFStop(sender) == BehaveResult.Failure)
                        {
                            status = BehaveResult.Failure;
                            // This break leaves the switch, so the tick step below is skipped and
                            // Failure is returned, unless a debugger override replaces it.
                            break;
                        }
                    }
                    else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
                    {
                        if (((BABehaviourLibrary_BehaviourImpl) sender.ActiveAgent).
                            InitStopAction(sender) == BehaveResult.Failure)
                        {
                            status = BehaveResult.Failure;
                            break;
                        }
                    }
                }

                // The tick step runs on every call, including the one that also ran the init step,
                // so a single call can both start and finish an action.
                if (ATFStop != null)
                {
                    status = ATFStop(sender);
                }
                else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
                {
                    status = ((BABehaviourLibrary_BehaviourImpl) sender.ActiveAgent).
                        TickStopAction(sender);
                }
                else
                {
                    // Last fallback: an agent with neither a forward nor the typed type gets its
                    // generic Tick for any of these ids.
                    status = sender.ActiveAgent.Tick(sender);
                }

                break;
            case (int)BLBehaviourLibrary.ActionType.Wait:
                if (init)
                {
                    if (AIFWait != null)
                    {
                        if (AIFWait(sender) == BehaveResult.Failure)
                        {
                            status = BehaveResult.Failure;
                            break;
                        }
                    }
                    else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
                    {
                        if (((BABehaviourLibrary_BehaviourImpl) sender.ActiveAgent).
                            InitWaitAction(sender) == BehaveResult.Failure)
                        {
                            status = BehaveResult.Failure;
                            break;
                        }
                    }
                }

                if (ATFWait != null)
                {
                    status = ATFWait(sender);
                }
                else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
                {
                    status = ((BABehaviourLibrary_BehaviourImpl) sender.ActiveAgent).
                        TickWaitAction(sender);
                }
                else
                {
                    status = sender.ActiveAgent.Tick(sender);
                }

                break;
            case (int)BLBehaviourLibrary.ActionType.StartAnimation:
                if (init)
                {
                    if (AIFStartAnimation != null)
                    {
                        if (AIFStartAnimation(sender) == BehaveResult.Failure)
                        {
                            status = BehaveResult.Failure;
                            break;
                        }
                    }
                    else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
                    {
                        if (((BABehaviourLibrary_BehaviourImpl) sender.ActiveAgent).
                            InitStartAnimationAction(sender) == BehaveResult.Failure)
                        {
                            status = BehaveResult.Failure;
                            break;
                        }
                    }
                }

                if (ATFStartAnimation != null)
                {
                    status = ATFStartAnimation(sender);
                }
                else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
                {
                    status = ((BABehaviourLibrary_BehaviourImpl) sender.ActiveAgent).
                        TickStartAnimationAction(sender);
                }
                else
                {
                    status = sender.ActiveAgent.Tick(sender);
                }

                break;
            case (int)BLBehaviourLibrary.ActionType.WalkRandomDir:
                if (init)
                {
                    if (AIFWalkRandomDir != null)
                    {
                        if (AIFWalkRandomDir(sender) == BehaveResult.Failure)
                        {
                            status = BehaveResult.Failure;
                            break;
                        }
                    }
                    else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
                    {
                        if (((BABehaviourLibrary_BehaviourImpl) sender.ActiveAgent).
                            InitWalkRandomDirAction(sender) == BehaveResult.Failure)
                        {
                            status = BehaveResult.Failure;
                            break;
                        }
                    }
                }

                if (ATFWalkRandomDir != null)
                {
                    status = ATFWalkRandomDir(sender);
                }
                else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
                {
                    status = ((BABehaviourLibrary_BehaviourImpl) sender.ActiveAgent).
                        TickWalkRandomDirAction(sender);
                }
                else
                {
                    status = sender.ActiveAgent.Tick(sender);
                }

                break;
            // The decorator uses the same init-then-tick pattern as the actions, but the debugger
            // override below does not apply to it, because that check runs only for action ids.
            case (int)BLBehaviourLibrary.DecoratorType.Duration:
                if (init)
                {
                    if (DIFDuration != null)
                    {
                        if (DIFDuration(sender) == BehaveResult.Failure)
                        {
                            status = BehaveResult.Failure;
                            break;
                        }
                    }
                    else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
                    {
                        if (((BABehaviourLibrary_BehaviourImpl) sender.ActiveAgent).
                            InitDurationDecorator(sender) == BehaveResult.Failure)
                        {
                            status = BehaveResult.Failure;
                            break;
                        }
                    }
                }

                if (DTFDuration != null)
                {
                    status = DTFDuration(sender);
                }
                else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
                {
                    status = ((BABehaviourLibrary_BehaviourImpl) sender.ActiveAgent).
                        TickDurationDecorator(sender);
                }
                else
                {
                    status = sender.ActiveAgent.Tick(sender);
                }

                break;
            default:
                // An id that is neither a known action nor the decorator is logged and fails the
                // node.
                Resources.LogError("Tree evaluation error: Invalid ID: " + id);
                status = BehaveResult.Failure;
                break;
        }

        // The active id and parameters are cleared before the override check, so handlers see them
        // only while they run.
        activeID = -1;
        activeStringParameter = string.Empty;
        activeFloatParameter = 0f;
        // For action ids, the debugger can replace the result the agent returned. It is looked up
        // by the enum name, for example "Wait".
        if (BLBehaviourLibrary.IsAction(id))
        {
            string actionName = ((BLBehaviourLibrary.ActionType)id).ToString();
            if (Behave.Debugger.Debugging.HasOverride(sender, actionName))
            {
                status = Behave.Debugger.Debugging.GetOverride(sender, actionName);
            }
        }

        return status;
    }

    /// <summary>
    /// Resets one action or decorator. If a reset forward is registered, it is the only thing
    /// called and the method returns at once. Otherwise the typed reset on
    /// BABehaviourLibrary_BehaviourImpl runs when the agent has that type, and the agent's generic
    /// Reset always follows.
    /// </summary>
    public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter)
    {
        activeID = id;
        activeStringParameter = stringParameter;
        activeFloatParameter = floatParameter;
        switch (id)
        {
            case (int)BLBehaviourLibrary.ActionType.Stop:
                // On this early-return path the generic sender.ActiveAgent.Reset below is not
                // called.
                if (ARFStop != null)
                {
                    ARFStop(sender);
                    activeID = -1;
                    return;
                }
                else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
                {
                    ((BABehaviourLibrary_BehaviourImpl) sender.ActiveAgent).ResetStopAction(sender);
                }

                break;
            case (int)BLBehaviourLibrary.ActionType.Wait:
                if (ARFWait != null)
                {
                    ARFWait(sender);
                    activeID = -1;
                    return;
                }
                else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
                {
                    ((BABehaviourLibrary_BehaviourImpl) sender.ActiveAgent).ResetWaitAction(sender);
                }

                break;
            case (int)BLBehaviourLibrary.ActionType.StartAnimation:
                if (ARFStartAnimation != null)
                {
                    ARFStartAnimation(sender);
                    activeID = -1;
                    return;
                }
                else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
                {
                    ((BABehaviourLibrary_BehaviourImpl) sender.ActiveAgent).ResetStartAnimationAction(sender);
                }

                break;
            case (int)BLBehaviourLibrary.ActionType.WalkRandomDir:
                if (ARFWalkRandomDir != null)
                {
                    ARFWalkRandomDir(sender);
                    activeID = -1;
                    return;
                }
                else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
                {
                    ((BABehaviourLibrary_BehaviourImpl) sender.ActiveAgent).ResetWalkRandomDirAction(sender);
                }

                break;
            case (int)BLBehaviourLibrary.DecoratorType.Duration:
                if (DRFDuration != null)
                {
                    DRFDuration(sender);
                    activeID = -1;
                    return;
                }
                else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
                {
                    ((BABehaviourLibrary_BehaviourImpl) sender.ActiveAgent).ResetDurationDecorator(sender);
                }

                break;
        }

        // Reached by the non-forward paths and by ids that match no case, so an unknown id still
        // gets the generic reset.
        sender.ActiveAgent.Reset(sender);
        activeID = -1;
        activeStringParameter = string.Empty;
        activeFloatParameter = 0f;
    }

    /// <summary>
    /// Stores the init delegate for a known id and returns true. For any other id it returns false
    /// and stores nothing. Passing null clears the delegate, which brings back the fallback in
    /// TickAgent.
    /// </summary>
    public override bool SetInitForward(int id, TickForward init)
    {
        switch (id)
        {
            case (int)BLBehaviourLibrary.ActionType.Stop:
                AIFStop = init;
                break;
            case (int)BLBehaviourLibrary.ActionType.Wait:
                AIFWait = init;
                break;
            case (int)BLBehaviourLibrary.ActionType.StartAnimation:
                AIFStartAnimation = init;
                break;
            case (int)BLBehaviourLibrary.ActionType.WalkRandomDir:
                AIFWalkRandomDir = init;
                break;
            case (int)BLBehaviourLibrary.DecoratorType.Duration:
                DIFDuration = init;
                break;
            default:
                return false;
        }

        return true;
    }

    /// <summary>
    /// Same contract as SetInitForward, for the delegate TickAgent calls on every tick of that id.
    /// </summary>
    public override bool SetTickForward(int id, TickForward tick)
    {
        switch (id)
        {
            case (int)BLBehaviourLibrary.ActionType.Stop:
                ATFStop = tick;
                break;
            case (int)BLBehaviourLibrary.ActionType.Wait:
                ATFWait = tick;
                break;
            case (int)BLBehaviourLibrary.ActionType.StartAnimation:
                ATFStartAnimation = tick;
                break;
            case (int)BLBehaviourLibrary.ActionType.WalkRandomDir:
                ATFWalkRandomDir = tick;
                break;
            case (int)BLBehaviourLibrary.DecoratorType.Duration:
                DTFDuration = tick;
                break;
            default:
                return false;
        }

        return true;
    }

    /// <summary>
    /// Same contract as SetInitForward, for the delegate ResetAgent calls instead of the agent's
    /// reset methods.
    /// </summary>
    public override bool SetResetForward(int id, ResetForward reset)
    {
        switch (id)
        {
            case (int)BLBehaviourLibrary.ActionType.Stop:
                ARFStop = reset;
                break;
            case (int)BLBehaviourLibrary.ActionType.Wait:
                ARFWait = reset;
                break;
            case (int)BLBehaviourLibrary.ActionType.StartAnimation:
                ARFStartAnimation = reset;
                break;
            case (int)BLBehaviourLibrary.ActionType.WalkRandomDir:
                ARFWalkRandomDir = reset;
                break;
            case (int)BLBehaviourLibrary.DecoratorType.Duration:
                DRFDuration = reset;
                break;
            default:
                return false;
        }

        return true;
    }

    /// <summary>
    /// For a non-null target, passes each of the five ids with its name to the base ReflectForwards
    /// overload. A null target leaves all forwards as they are.
    /// </summary>
    public override void ReflectForwards(object target)
    {
        if (target != null)
        {
            base.ReflectForwards(target, (int)BLBehaviourLibrary.ActionType.Stop, "StopAction");
            base.ReflectForwards(target, (int)BLBehaviourLibrary.ActionType.Wait, "WaitAction");
            base.ReflectForwards(target, (int)BLBehaviourLibrary.ActionType.StartAnimation,
                "StartAnimationAction");
            base.ReflectForwards(target, (int)BLBehaviourLibrary.ActionType.WalkRandomDir, "WalkRandomDirAction");
            base.ReflectForwards(target, (int)BLBehaviourLibrary.DecoratorType.Duration, "DurationDecorator");
        }
    }

    /// <summary>
    /// Root priority selector. On a fresh start it asks the agent which output wins and stores the
    /// matching branch in idx0. While the branch returns Running, that choice is kept. Success or
    /// Failure resets the whole tree, so the next tick chooses again.
    /// </summary>
    private BehaveResult Tick0(Tree sender)
    {
        // Marks the root as ticked so that Reset0 will actually clear it.
        rst0 = true;
        SetActiveComponent(0);
        // Debugger breakpoint: the first hit unplugs the sender and returns Running without
        // evaluating the node. While the sender stays unplugged, later hits fall through and
        // evaluate normally.
        if (Behave.Debugger.Debugging.ShouldBreak(this, 0))
        {
            bool wasPlugged = sender.Plugged;
            sender.Plugged = false;
            if (wasPlugged)
            {
                return BehaveResult.Running;
            }
        }

        // init0 is false only while a branch is running, so SelectTopPriority is not called again
        // mid-branch.
        if (init0)
        {
            // PriorityOutput1 maps to node 1 and PriorityOutput2 to node 4. Unknown or any other
            // answer fails the root without ticking a branch.
            switch ((BLBehaviourLibrary.PriorityType) sender.ActiveAgent.SelectTopPriority(sender, 0, 1, 0, 2))
            {
                case BLBehaviourLibrary.PriorityType.PriorityOutput1:
                    idx0 = 1;
                    break;
                case BLBehaviourLibrary.PriorityType.PriorityOutput2:
                    idx0 = 4;
                    break;
                case BLBehaviourLibrary.PriorityType.Unknown:
                    return BehaveResult.Failure;
                default:
                    return BehaveResult.Failure;
            }
        }

        // idx0 is always 1 or 4 here, because every other selector answer has already returned
        // Failure.
        BehaveResult result = BehaveResult.Failure;
        switch (idx0)
        {
            case 1:
                result = Tick1(sender);
                break;
            case 4:
                result = Tick4(sender);
                break;
        }

        // Both finished outcomes call Reset0, which also resets the chosen branch's nodes, and the
        // next tick starts from selection again.
        switch (result)
        {
            case BehaveResult.Success:
                Reset0(sender);
                return BehaveResult.Success;
            case BehaveResult.Failure:
                Reset0(sender);
                return BehaveResult.Failure;
            case BehaveResult.Running:
                init0 = false;
                return BehaveResult.Running;
            default:
                return BehaveResult.Failure;
        }
    }

    /// <summary>
    /// Clears the root choice and both branches. Each child reset is a no-op unless that child was
    /// ticked, so only the branch that ran has its leaves reset through ResetAgent.
    /// </summary>
    private void Reset0(Tree sender)
    {
        if (!rst0)
        {
            return;
        }

        init0 = true;
        idx0 = 0;
        Reset1(sender);
        Reset4(sender);
        rst0 = false;
    }

    /// <summary>
    /// Two-step sequence: node 2 runs with idx1 0, then node 3 with idx1 1. A Failure from either
    /// step resets the sequence and fails it. Running keeps idx1, so the same step resumes on the
    /// next tick.
    /// </summary>
    private BehaveResult Tick1(Tree sender)
    {
        rst1 = true;
        SetActiveComponent(1);
        if (Behave.Debugger.Debugging.ShouldBreak(this, 1))
        {
            bool wasPlugged = sender.Plugged;
            sender.Plugged = false;
            if (wasPlugged)
            {
                return BehaveResult.Running;
            }
        }

        BehaveResult result;
        switch (idx1)
        {
            case 0:
                result = Tick2(sender);
                break;
            case 1:
                result = Tick3(sender);
                break;
            default:
                Reset1(sender);
                return BehaveResult.Success;
        }

        switch (result)
        {
            case BehaveResult.Success:
                // Example: node 2 succeeds with idx1 0, so idx1 becomes 1. The check below then
                // recurses and starts node 3 in the same tick. When node 3 succeeds, idx1 becomes
                // 2, which resets the sequence and reports Success.
                ++idx1;
                if (idx1 >= 2)
                {
                    Reset1(sender);
                    return BehaveResult.Success;
                }
                else if (idx1 - 1 == 0)
                {
                    // The recursion only happens straight after the first step succeeds, so the
                    // Wait starts in the same tick as the StartAnimation. Unlike node 4, there is
                    // no idle tick between steps.
                    return Tick1(sender);
                }

                return BehaveResult.Running;
            case BehaveResult.Failure:
                Reset1(sender);
                return BehaveResult.Failure;
            default:
                return BehaveResult.Running;
        }
    }

    /// <summary>
    /// Puts the sequence back to its first step and resets both leaves. Leaves that were never
    /// ticked skip their ResetAgent call.
    /// </summary>
    private void Reset1(Tree sender)
    {
        if (!rst1)
        {
            return;
        }

        idx1 = 0;
        Reset2(sender);
        Reset3(sender);
        rst1 = false;
    }

    /// <summary>
    /// Leaf that runs StartAnimation with "idle". init2 is passed as the init flag so the init step
    /// runs only at the start of each run of the action.
    /// </summary>
    private BehaveResult Tick2(Tree sender)
    {
        rst2 = true;
        SetActiveComponent(2);
        if (Behave.Debugger.Debugging.ShouldBreak(this, 2))
        {
            bool wasPlugged = sender.Plugged;
            sender.Plugged = false;
            if (wasPlugged)
            {
                return BehaveResult.Running;
            }
        }

        BehaveResult result = sender.TickAgent((int)BLBehaviourLibrary.ActionType.StartAnimation, init2, sender,
            "idle", 0f);
        sender.LastTickedAction = (int)BLBehaviourLibrary.ActionType.StartAnimation;
        // Stays false only while the action reports Running. After Success or Failure the next run
        // gets init again, and Reset2 also sets it back to true.
        init2 = (result != BehaveResult.Running);
        switch (result)
        {
            case BehaveResult.Success:
                Reset2(sender);
                return BehaveResult.Success;
            case BehaveResult.Failure:
                Reset2(sender);
                return BehaveResult.Failure;
            default:
                return BehaveResult.Running;
        }
    }

    /// <summary>
    /// Calls ResetAgent with the same id and parameters used for the tick, so a handler sees
    /// matching parameters on reset.
    /// </summary>
    private void Reset2(Tree sender)
    {
        if (!rst2)
        {
            return;
        }

        init2 = true;
        sender.ResetAgent((int)BLBehaviourLibrary.ActionType.StartAnimation, sender, "idle", 0f);
        rst2 = false;
    }

    /// <summary>
    /// Leaf that runs the Wait action with a float parameter of 1. It follows the same init and
    /// result handling as node 2.
    /// </summary>
    private BehaveResult Tick3(Tree sender)
    {
        rst3 = true;
        SetActiveComponent(3);
        if (Behave.Debugger.Debugging.ShouldBreak(this, 3))
        {
            bool wasPlugged = sender.Plugged;
            sender.Plugged = false;
            if (wasPlugged)
            {
                return BehaveResult.Running;
            }
        }

        BehaveResult result = sender.TickAgent((int)BLBehaviourLibrary.ActionType.Wait, init3, sender,
            string.Empty, 1f);
        sender.LastTickedAction = (int)BLBehaviourLibrary.ActionType.Wait;
        init3 = (result != BehaveResult.Running);
        switch (result)
        {
            case BehaveResult.Success:
                Reset3(sender);
                return BehaveResult.Success;
            case BehaveResult.Failure:
                Reset3(sender);
                return BehaveResult.Failure;
            default:
                return BehaveResult.Running;
        }
    }

    /// <summary>
    /// Resets the Wait action with the parameters it was ticked with.
    /// </summary>
    private void Reset3(Tree sender)
    {
        if (!rst3)
        {
            return;
        }

        init3 = true;
        sender.ResetAgent((int)BLBehaviourLibrary.ActionType.Wait, sender, string.Empty, 1f);
        rst3 = false;
    }

    /// <summary>
    /// Three-step sequence: node 5 runs with idx4 0, then node 6 with 1, then node 8 with 2. Each
    /// success before the last returns Running, so the next step starts on the next tick rather
    /// than straight away.
    /// </summary>
    private BehaveResult Tick4(Tree sender)
    {
        rst4 = true;
        SetActiveComponent(4);
        if (Behave.Debugger.Debugging.ShouldBreak(this, 4))
        {
            bool wasPlugged = sender.Plugged;
            sender.Plugged = false;
            if (wasPlugged)
            {
                return BehaveResult.Running;
            }
        }

        BehaveResult result;
        switch (idx4)
        {
            case 0:
                result = Tick5(sender);
                break;
            case 1:
                result = Tick6(sender);
                break;
            case 2:
                result = Tick8(sender);
                break;
            default:
                Reset4(sender);
                return BehaveResult.Success;
        }

        switch (result)
        {
            case BehaveResult.Success:
                // Example: node 5 succeeds and idx4 becomes 1, so Running is returned and the root
                // keeps this branch. On the next tick node 6 runs, and when node 8 succeeds idx4
                // reaches 3 and the sequence resets and succeeds.
                ++idx4;
                if (idx4 >= 3)
                {
                    Reset4(sender);
                    return BehaveResult.Success;
                }

                return BehaveResult.Running;
            case BehaveResult.Failure:
                Reset4(sender);
                return BehaveResult.Failure;
            default:
                return BehaveResult.Running;
        }
    }

    /// <summary>
    /// Resets all three steps of the sequence. Node 7 is reached through Reset6, not directly.
    /// </summary>
    private void Reset4(Tree sender)
    {
        if (!rst4)
        {
            return;
        }

        idx4 = 0;
        Reset5(sender);
        Reset6(sender);
        Reset8(sender);
        rst4 = false;
    }

    /// <summary>
    /// Leaf that runs StartAnimation with "walk". It follows the same init and result handling as
    /// node 2.
    /// </summary>
    private BehaveResult Tick5(Tree sender)
    {
        rst5 = true;
        SetActiveComponent(5);
        if (Behave.Debugger.Debugging.ShouldBreak(this, 5))
        {
            bool wasPlugged = sender.Plugged;
            sender.Plugged = false;
            if (wasPlugged)
            {
                return BehaveResult.Running;
            }
        }

        BehaveResult result = sender.TickAgent((int)BLBehaviourLibrary.ActionType.StartAnimation, init5, sender,
            "walk", 0f);
        sender.LastTickedAction = (int)BLBehaviourLibrary.ActionType.StartAnimation;
        init5 = (result != BehaveResult.Running);
        switch (result)
        {
            case BehaveResult.Success:
                Reset5(sender);
                return BehaveResult.Success;
            case BehaveResult.Failure:
                Reset5(sender);
                return BehaveResult.Failure;
            default:
                return BehaveResult.Running;
        }
    }

    /// <summary>
    /// Resets the animation action with the "walk" parameter it was ticked with.
    /// </summary>
    private void Reset5(Tree sender)
    {
        if (!rst5)
        {
            return;
        }

        init5 = true;
        sender.ResetAgent((int)BLBehaviourLibrary.ActionType.StartAnimation, sender, "walk", 0f);
        rst5 = false;
    }

    /// <summary>
    /// Duration decorator around node 7, ticked with a float parameter of 1.5. While the decorator
    /// reports Running, node 7 is ticked and restarted whenever it finishes. When the decorator
    /// reports Failure, the node ends with Success. When it reports Success, node 7's own result
    /// ends the node.
    /// </summary>
    private BehaveResult Tick6(Tree sender)
    {
        rst6 = true;
        SetActiveComponent(6);
        if (Behave.Debugger.Debugging.ShouldBreak(this, 6))
        {
            bool wasPlugged = sender.Plugged;
            sender.Plugged = false;
            if (wasPlugged)
            {
                return BehaveResult.Running;
            }
        }

        // init6 is not derived from this result. It is cleared on every path that returns Running
        // and set again only by Reset6.
        BehaveResult result = sender.TickAgent((int)BLBehaviourLibrary.DecoratorType.Duration, init6, sender,
            string.Empty, 1.5f);
        sender.LastTickedDecorator = (int)BLBehaviourLibrary.DecoratorType.Duration;
        switch (result)
        {
            case BehaveResult.Success:
                // Decorator Success: node 7 decides the outcome. Its Success or Failure resets the
                // decorator, and its Running keeps both nodes going.
                switch (Tick7(sender))
                {
                    case BehaveResult.Success:
                        Reset6(sender);
                        return BehaveResult.Success;
                    case BehaveResult.Failure:
                        Reset6(sender);
                        return BehaveResult.Failure;
                    default:
                        init6 = false;
                        return BehaveResult.Running;
                }
            // A decorator Failure is turned into Success for the sequence, so node 8 still runs
            // afterwards.
            case BehaveResult.Failure:
                Reset6(sender);
                return BehaveResult.Success;
            default:
                // Decorator Running: whatever node 7 finished with is discarded, and Reset7 clears
                // it so the walk starts again with a fresh init on the next tick.
                switch (Tick7(sender))
                {
                    case BehaveResult.Success:
                        Reset7(sender);
                        break;
                    case BehaveResult.Failure:
                        Reset7(sender);
                        break;
                }

                init6 = false;
                return BehaveResult.Running;
        }
    }

    /// <summary>
    /// Resets the decorator through ResetAgent, then its child. The child goes last because Reset7
    /// is skipped when node 7 was not ticked.
    /// </summary>
    private void Reset6(Tree sender)
    {
        if (!rst6)
        {
            return;
        }

        init6 = true;
        sender.ResetAgent((int)BLBehaviourLibrary.DecoratorType.Duration, sender, string.Empty, 1.5f);
        Reset7(sender);
        rst6 = false;
    }

    /// <summary>
    /// Leaf that runs WalkRandomDir with a float parameter of 1. It is only ever ticked from node
    /// 6.
    /// </summary>
    private BehaveResult Tick7(Tree sender)
    {
        rst7 = true;
        SetActiveComponent(7);
        if (Behave.Debugger.Debugging.ShouldBreak(this, 7))
        {
            bool wasPlugged = sender.Plugged;
            sender.Plugged = false;
            if (wasPlugged)
            {
                return BehaveResult.Running;
            }
        }

        BehaveResult result = sender.TickAgent((int)BLBehaviourLibrary.ActionType.WalkRandomDir, init7, sender,
            string.Empty, 1f);
        sender.LastTickedAction = (int)BLBehaviourLibrary.ActionType.WalkRandomDir;
        // init7 is true after any finished result. Node 6 also resets node 7 on those results, and
        // Reset7 sets init7 to true as well.
        init7 = (result != BehaveResult.Running);
        switch (result)
        {
            case BehaveResult.Success:
                Reset7(sender);
                return BehaveResult.Success;
            case BehaveResult.Failure:
                Reset7(sender);
                return BehaveResult.Failure;
            default:
                return BehaveResult.Running;
        }
    }

    /// <summary>
    /// Resets the WalkRandomDir action with the parameters it was ticked with.
    /// </summary>
    private void Reset7(Tree sender)
    {
        if (!rst7)
        {
            return;
        }

        init7 = true;
        sender.ResetAgent((int)BLBehaviourLibrary.ActionType.WalkRandomDir, sender, string.Empty, 1f);
        rst7 = false;
    }

    /// <summary>
    /// Final step of the wander sequence: runs the Stop action with a float parameter of 0. Its
    /// Success completes node 4.
    /// </summary>
    private BehaveResult Tick8(Tree sender)
    {
        rst8 = true;
        SetActiveComponent(8);
        if (Behave.Debugger.Debugging.ShouldBreak(this, 8))
        {
            bool wasPlugged = sender.Plugged;
            sender.Plugged = false;
            if (wasPlugged)
            {
                return BehaveResult.Running;
            }
        }

        BehaveResult result = sender.TickAgent((int)BLBehaviourLibrary.ActionType.Stop, init8, sender, string.Empty,
            0f);
        sender.LastTickedAction = (int)BLBehaviourLibrary.ActionType.Stop;
        init8 = (result != BehaveResult.Running);
        switch (result)
        {
            case BehaveResult.Success:
                Reset8(sender);
                return BehaveResult.Success;
            case BehaveResult.Failure:
                Reset8(sender);
                return BehaveResult.Failure;
            default:
                return BehaveResult.Running;
        }
    }

    /// <summary>
    /// Resets the Stop action with the parameters it was ticked with.
    /// </summary>
    private void Reset8(Tree sender)
    {
        if (!rst8)
        {
            return;
        }

        init8 = true;
        sender.ResetAgent((int)BLBehaviourLibrary.ActionType.Stop, sender, string.Empty, 0f);
        rst8 = false;
    }
}
