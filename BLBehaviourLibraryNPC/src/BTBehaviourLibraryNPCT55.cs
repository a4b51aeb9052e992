/*
 * Runs a fixed behaviour tree with a priority selector at its root. The selector picks one of two
 * sequences: one runs Stop, StartAnimation with "Idle" and Wait, and the other runs StartAnimation
 * with "Walk", then WalkRandomDir repeated under a Duration decorator, then Stop. Each node is a
 * TickN/ResetN method pair that shares idxN, initN and rstN fields, so a node that returned
 * Running resumes from the same point on the next Tick. Leaf nodes pass a numeric id to TickAgent
 * and ResetAgent on the sender tree, and those methods route each id to a forward delegate or fall
 * back to the agent itself. A Reset that arrives during a Tick is deferred until that Tick has
 * finished.
 */
using Behave.Runtime;

// USER NAMESPACES START

// USER NAMESPACES END

using _RESOURCES = Behave.Runtime.Resources;

/// <summary>
/// ActiveAgent and ActiveData hold the agent and data only while Tick or Reset is running, and both
/// are set back to null before those methods return.
/// </summary>
public class BTBehaviourLibraryNPCT55 : Tree
{
    /// <summary>
    /// Starts with no active component, id or context and with every node's init flag set, then
    /// runs Core.Init and the base Init for the agent; when reflectAgent is true, forward delegates
    /// are also looked up on the agent through ReflectForwards.
    /// </summary>
    internal BTBehaviourLibraryNPCT55(IAgent agent, bool reflectAgent)
    {
        activeComponent = -1;
        activeID = -1;
        activeStringParameter = string.Empty;
        activeContext = BLBehaviourLibraryNPC.ContextType.Unknown;
        lastTickedAction = BLBehaviourLibraryNPC.ActionType.Unknown;
        lastTickedDecorator = BLBehaviourLibraryNPC.DecoratorType.Unknown;

        init0 = true;
        init2 = true;
        init3 = true;
        init4 = true;
        init6 = true;
        init7 = true;
        init8 = true;
        init9 = true;
        Core.Init();
        if (resetRequest)
        {
        }
        Init(agent);
        if (reflectAgent)
        {
            ReflectForwards(agent);
        }
    }

    /// <summary>
    /// Binds forward delegates from the agent by default.
    /// </summary>
    internal BTBehaviourLibraryNPCT55(IAgent agent) : this(agent, true)
    {
    }

    /// <summary>
    /// The value -1 means no node or leaf is active; TickAgent and ResetAgent set activeID for the
    /// length of one leaf call and put it back to -1 afterwards.
    /// </summary>
    int activeComponent = -1;
    int activeID = -1;
    string activeStringParameter = string.Empty;
    BLBehaviourLibraryNPC.ContextType activeContext = BLBehaviourLibraryNPC.ContextType.Unknown;
    BLBehaviourLibraryNPC.ActionType lastTickedAction = BLBehaviourLibraryNPC.ActionType.Unknown;
    BLBehaviourLibraryNPC.DecoratorType lastTickedDecorator = BLBehaviourLibraryNPC.DecoratorType.Unknown;

    // branches
    bool init0 = true;
    /// <summary>
    /// An initN flag is true while node N must start fresh on its next tick; leaves pass it to
    /// TickAgent as the init flag, and ResetN sets it back to true.
    /// </summary>
    bool init2 = true;
    bool init3 = true;
    bool init4 = true;
    bool init6 = true;
    bool init7 = true;
    bool init8 = true;
    bool init9 = true;
    /// <summary>
    /// Runs only Core.Init, so no agent is bound, no forwards are reflected, and the init flags
    /// keep their declared value of true.
    /// </summary>
    internal BTBehaviourLibraryNPCT55()
    {
        Core.Init();
    }

    public override System.Type LibraryActions
    {
        get { return typeof(BLBehaviourLibraryNPC.ActionType); }
    }
    /// <summary>
    /// Holds the int value of whichever of LastTickedAction or LastTickedDecorator was assigned
    /// most recently.
    /// </summary>
    int lastTicked;
    public override int ActiveContext
    {
        set { activeContext = (BLBehaviourLibraryNPC.ContextType)value; }
    }

    /// <summary>
    /// A fixed rate of 3.0f is reported to the runtime; nothing in this class reads it.
    /// </summary>
    public override float Frequency
    {
        get { return 3.0f; }
    }

    public override string ActiveStringParameter
    {
        get { return activeStringParameter; }
    }

    float activeFloatParameter;
    public override float ActiveFloatParameter
    {
        get { return activeFloatParameter; }
    }

    IAgent activeAgent;
    public override IAgent ActiveAgent
    {
        get { return activeAgent; }
    }

    object activeData;
    public override object ActiveData
    {
        get { return activeData; }
    }

    public override int LastTickedAction
    {
        // Leaf nodes assign this after each TickAgent call, so it names the action id that ran
        // last, for example 11 after a Stop tick.
        set { lastTickedAction = (BLBehaviourLibraryNPC.ActionType)value; lastTicked = (int)lastTickedAction; }
    }

    public override int LastTickedDecorator
    {
        set { lastTickedDecorator = (BLBehaviourLibraryNPC.DecoratorType)value; lastTicked = (int)lastTickedDecorator; }
    }

    public override string Name
    {
        get { return "NPC/VikingWander"; }
    }


    public override string ToString()
    {
        return Name;
    }

    public override int ActiveComponent
    {
        get { return activeComponent; }
    }

    Tree activeReferenceTree;
    public override Tree ActiveReferenceTree
    {
        get { return activeReferenceTree; }
    }

    public override byte[] AssetData
    {
        // No serialized asset backs this tree, so null is returned.
        get { return null; }
    }

    public override bool Plugged
    {
        // Always reports true, and any assignment is ignored.
        get { return true; }
        set { }
    }

    /// <summary>
    /// lastTickTime is taken from _RESOURCES.Time at the start of each Tick; tickActive is true
    /// only inside Tick, and resetRequest records a Reset call that arrived while tickActive was
    /// set.
    /// </summary>
    float lastTickTime;
    bool tickActive;
    bool resetRequest;
    bool init;
    /// <summary>
    /// There is one delegate triple per leaf id. The AIF/DIF delegate runs on a leaf's first tick,
    /// the ATF/DTF delegate stands in for its tick, and the ARF/DRF delegate stands in for its
    /// reset; a null entry makes TickAgent or ResetAgent fall back to the agent.
    /// </summary>
    TickForward AIFStop;
    TickForward ATFStop;
    ResetForward ARFStop;
    TickForward AIFStartAnimation;
    TickForward ATFStartAnimation;
    ResetForward ARFStartAnimation;
    TickForward AIFWait;
    TickForward ATFWait;
    ResetForward ARFWait;
    TickForward AIFWalkRandomDir;
    TickForward ATFWalkRandomDir;
    ResetForward ARFWalkRandomDir;
    TickForward DIFDuration;
    TickForward DTFDuration;
    ResetForward DRFDuration;

    /// <summary>
    /// Records which node of this tree is being ticked and clears activeReferenceTree, which no
    /// node in this tree ever sets to a non-null value.
    /// </summary>
    void SetActiveComponent(int id)
    {
        activeComponent = id;
        int l = id;
        activeReferenceTree = null;
    }

    /// <summary>
    /// Exposes the agent and data for the length of one pass through the root node, then clears
    /// them before any deferred reset runs.
    /// </summary>
    public override BehaveResult Tick(IAgent agent, Tree sender, object data)
    {
        tickActive = true;
        activeAgent = agent;
        activeData = data;
        lastTickTime = _RESOURCES.Time;

        BehaveResult result = Tick0(sender);

        activeData = null;
        activeAgent = null;
        tickActive = false;

        // A Reset call made from inside Tick0, for example by a forward delegate, only sets
        // resetRequest; it is carried out here once tickActive is false again.
        if (resetRequest)
        {
            Reset(agent, sender, data);
        }
        return result;
    }

    /// <summary>
    /// Resets the whole tree from the root down, then clears the last ticked action, the last
    /// ticked decorator and the active context.
    /// </summary>
    public override void Reset(IAgent agent, Tree sender, object data)
    {
        // Resetting while nodes are mid-tick would clear idx and init state that the running TickN
        // methods are still using, so the reset is postponed to the end of Tick.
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

    /// <summary>
    /// Dispatches one leaf by id: 11 is Stop, 10 is StartAnimation, 12 is Wait, 13 is WalkRandomDir
    /// and 15 is the Duration decorator. The string and float parameters are visible through
    /// ActiveStringParameter and ActiveFloatParameter only during this call.
    /// </summary>
    public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter)
    {
        BehaveResult result = BehaveResult.Success;
        activeID = id;
        this.init = init;
        activeStringParameter = stringParameter;
        activeFloatParameter = floatParameter;
        int l = id;
        switch (l)
        {
            case 11:
                // On a first tick, a Failure from the init forward ends the leaf at once; any
                // other init result falls through, so the tick forward (or the agent) still runs
                // in the same call. For example, with init true and an init forward that returns
                // Success, ATFStop's result is returned.
                if (init && AIFStop != null && AIFStop(sender) == BehaveResult.Failure)
                {
                    result = BehaveResult.Failure;
                }
                else if (ATFStop != null)
                {
                    result = ATFStop(sender);
                }
                else
                {
                    // With no tick forward registered, the agent's own Tick handles the leaf
                    // through sender.ActiveAgent.
                    result = sender.ActiveAgent.Tick(sender);
                }
                break;

            case 10:
                if (init && AIFStartAnimation != null && AIFStartAnimation(sender) == BehaveResult.Failure)
                {
                    result = BehaveResult.Failure;
                }
                else if (ATFStartAnimation != null)
                {
                    result = ATFStartAnimation(sender);
                }
                else
                {
                    result = sender.ActiveAgent.Tick(sender);
                }
                break;

            case 12:
                if (init && AIFWait != null && AIFWait(sender) == BehaveResult.Failure)
                {
                    result = BehaveResult.Failure;
                }
                else if (ATFWait != null)
                {
                    result = ATFWait(sender);
                }
                else
                {
                    result = sender.ActiveAgent.Tick(sender);
                }
                break;

            case 13:
                if (init && AIFWalkRandomDir != null && AIFWalkRandomDir(sender) == BehaveResult.Failure)
                {
                    result = BehaveResult.Failure;
                }
                else if (ATFWalkRandomDir != null)
                {
                    result = ATFWalkRandomDir(sender);
                }
                else
                {
                    result = sender.ActiveAgent.Tick(sender);
                }
                break;

            case 15:
                if (init && DIFDuration != null && DIFDuration(sender) == BehaveResult.Failure)
                {
                    result = BehaveResult.Failure;
                }
                else if (DTFDuration != null)
                {
                    result = DTFDuration(sender);
                }
                else
                {
                    result = sender.ActiveAgent.Tick(sender);
                }
                break;

            // Leaf ids are fixed at 10, 11, 12, 13 and 15; any other id is logged and treated as
            // Failure.
            default:
                _RESOURCES.LogError("Tree evaluation error: Invalid ID: " + id);
                result = BehaveResult.Failure;
                break;
        }
        // The active id and parameters are cleared after every leaf, so they describe only the
        // leaf that is currently running.
        activeID = -1;
        activeStringParameter = string.Empty;
        activeFloatParameter = 0.0f;
        return result;
    }

    /// <summary>
    /// When a reset forward is registered, it handles the reset and only activeID is cleared before
    /// returning. Otherwise, including for unknown ids, the agent's own Reset runs and all three
    /// active values are cleared.
    /// </summary>
    public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter)
    {
        activeID = id;
        activeStringParameter = stringParameter;
        activeFloatParameter = floatParameter;
        int l = id;
        switch (l)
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

            case 12:
                if (ARFWait != null)
                {
                    ARFWait(sender);
                    activeID = -1;
                    return;
                }
                break;

            case 13:
                if (ARFWalkRandomDir != null)
                {
                    ARFWalkRandomDir(sender);
                    activeID = -1;
                    return;
                }
                break;

            case 15:
                if (DRFDuration != null)
                {
                    DRFDuration(sender);
                    activeID = -1;
                    return;
                }
                break;
        }
        sender.ActiveAgent.Reset(sender);
        activeID = -1;
        activeStringParameter = string.Empty;
        activeFloatParameter = 0.0f;
    }

    /// <summary>
    /// Stores or clears (when passed null) the init forward for a leaf id, and returns false
    /// without changing anything when the id is not one of 10, 11, 12, 13 or 15.
    /// </summary>
    public override bool SetInitForward(int id, TickForward init)
    {
        int l = id;
        switch (l)
        {
            case 11:
                AIFStop = init;
                break;

            case 10:
                AIFStartAnimation = init;
                break;

            case 12:
                AIFWait = init;
                break;

            case 13:
                AIFWalkRandomDir = init;
                break;

            case 15:
                DIFDuration = init;
                break;

            default:
                return false;
        }
        return true;
    }

    /// <summary>
    /// Works like SetInitForward, but for the delegate that stands in for a leaf's tick.
    /// </summary>
    public override bool SetTickForward(int id, TickForward tick)
    {
        int l = id;
        switch (l)
        {
            case 11:
                ATFStop = tick;
                break;

            case 10:
                ATFStartAnimation = tick;
                break;

            case 12:
                ATFWait = tick;
                break;

            case 13:
                ATFWalkRandomDir = tick;
                break;

            case 15:
                DTFDuration = tick;
                break;

            default:
                return false;
        }
        return true;
    }

    /// <summary>
    /// Works like SetInitForward, but for the delegate that stands in for a leaf's reset.
    /// </summary>
    public override bool SetResetForward(int id, ResetForward reset)
    {
        int l = id;
        switch (l)
        {
            case 11:
                ARFStop = reset;
                break;

            case 10:
                ARFStartAnimation = reset;
                break;

            case 12:
                ARFWait = reset;
                break;

            case 13:
                ARFWalkRandomDir = reset;
                break;

            case 15:
                DRFDuration = reset;
                break;

            default:
                return false;
        }
        return true;
    }

    /// <summary>
    /// Passes each leaf id with its name to the base overload so that matching delegates on target
    /// can be bound; a null target binds nothing.
    /// </summary>
    public override void ReflectForwards(object target)
    {
        if (target != null)
        {
            ReflectForwards(target, 11, "StopAction");
            ReflectForwards(target, 10, "StartAnimationAction");
            ReflectForwards(target, 12, "WaitAction");
            ReflectForwards(target, 13, "WalkRandomDirAction");
            ReflectForwards(target, 15, "DurationDecorator");
        }
    }

    // Functions
    BehaveResult Tick0(Tree sender)
    {
        // This is the root priority selector. rst0 is set first so that Reset0 knows the node has
        // been entered.
        rst0 = true;
        SetActiveComponent(0);
        if (init0)
        {
            // The choice is made only when init0 is true, so a branch that returned Running
            // carries on during later ticks without being chosen again. PriorityOutput1 runs the
            // idle sequence (node 1), and PriorityOutput2 runs the wander sequence (node 5).
            switch ((BLBehaviourLibraryNPC.PriorityType)sender.ActiveAgent.SelectTopPriority(sender, new int[]{0, 1, 0, 2}))
            {
                case BLBehaviourLibraryNPC.PriorityType.PriorityOutput1 :
                    idx0 = 1;
                    break;

                case BLBehaviourLibraryNPC.PriorityType.PriorityOutput2 :
                    idx0 = 5;
                    break;

                // No usable priority fails the root straight away, without resetting it.
                case BLBehaviourLibraryNPC.PriorityType.Unknown :
                    return BehaveResult.Failure;
                default :
                    return BehaveResult.Failure;
            }
        }
        BehaveResult result = BehaveResult.Failure;
        switch (idx0)
        {
            case 1:
                result = Tick1(sender);
                break;

            case 5:
                result = Tick5(sender);
                break;
        }
        switch (result)
        {
            // A branch that finishes in either direction resets the root, so the next Tick selects
            // a branch afresh.
            case BehaveResult.Success :
                Reset0(sender);
                return BehaveResult.Success;
            case BehaveResult.Failure :
                Reset0(sender);
                return BehaveResult.Failure;
            case BehaveResult.Running :
                // Clearing init0 keeps the chosen branch in idx0 for the following tick.
                init0 = false;
                return BehaveResult.Running;
            default :
                return BehaveResult.Failure;
        }
    }

    /// <summary>
    /// Every ResetN returns at once unless its rstN flag shows that the node was entered since the
    /// last reset, so repeated resets do not call ResetAgent on leaves that never ran.
    /// </summary>
    void Reset0(Tree sender)
    {
        if (!rst0)
        {
            return;
        }
        init0 = true;
        idx0 = 0;
        Reset1(sender);
        Reset5(sender);
        rst0 = false;
    }

    /// <summary>
    /// This is the idle sequence, and idx1 selects the child: 0 is Stop, 1 is StartAnimation "Idle"
    /// and 2 is Wait with 1.0f. An idx1 outside that range resets the node and reports Success.
    /// </summary>
    BehaveResult Tick1(Tree sender)
    {
        rst1 = true;
        SetActiveComponent(1);
        BehaveResult result;
        switch (idx1)
        {
            case 0:
                result = Tick2(sender);
                break;

            case 1:
                result = Tick3(sender);
                break;

            case 2:
                result = Tick4(sender);
                break;

            default :
                Reset1(sender);
                return BehaveResult.Success;
        }
        switch (result)
        {
            case BehaveResult.Success :
                // Advancing idx1 keeps the next child for a later tick; reaching 3 means all
                // children succeeded, so the sequence resets and succeeds.
                idx1++;
                if (idx1 >= 3)
                {
                    Reset1(sender);
                    return BehaveResult.Success;
                }
                // Only a StartAnimation success continues in the same tick. For example, when
                // StartAnimation succeeds, idx1 becomes 2 and 2 - 1 == 1, so Wait is ticked at
                // once; a Stop success makes idx1 equal to 1 and returns Running instead.
                if (idx1 - 1 == 1)
                {
                    return Tick1(sender);
                }
                return BehaveResult.Running;
            // Any child failure fails the whole sequence and resets all three children.
            case BehaveResult.Failure :
                Reset1(sender);
                return BehaveResult.Failure;
            default :
                return BehaveResult.Running;
        }
    }

    void Reset1(Tree sender)
    {
        if (!rst1)
        {
            return;
        }
        idx1 = 0;
        Reset2(sender);
        Reset3(sender);
        Reset4(sender);
        rst1 = false;
    }

    /// <summary>
    /// This leaf runs Stop for the idle sequence, and LastTickedAction is set whatever the result.
    /// </summary>
    BehaveResult Tick2(Tree sender)
    {
        rst2 = true;
        SetActiveComponent(2);
        BehaveResult result = sender.TickAgent(11, init2, sender, string.Empty, 0.0f);
        sender.LastTickedAction = 11;
        // init2 becomes false only while the action is Running, so the init forward runs again
        // after the action completes.
        init2 = result != BehaveResult.Running;
        if (result == BehaveResult.Success)
        {
            Reset2(sender);
            return BehaveResult.Success;
        }
        if (result == BehaveResult.Failure)
        {
            Reset2(sender);
            return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }

    /// <summary>
    /// Resets Stop through the sender with the same parameters that were used for its tick.
    /// </summary>
    void Reset2(Tree sender)
    {
        if (!rst2)
        {
            return;
        }
        init2 = true;
        sender.ResetAgent(11, sender, string.Empty, 0.0f);
        rst2 = false;
    }

    /// <summary>
    /// This leaf starts the "Idle" animation; it follows the same init and reset pattern as Tick2.
    /// </summary>
    BehaveResult Tick3(Tree sender)
    {
        rst3 = true;
        SetActiveComponent(3);
        BehaveResult result = sender.TickAgent(10, init3, sender, "Idle", 0.0f);
        sender.LastTickedAction = 10;
        init3 = result != BehaveResult.Running;
        if (result == BehaveResult.Success)
        {
            Reset3(sender);
            return BehaveResult.Success;
        }
        if (result == BehaveResult.Failure)
        {
            Reset3(sender);
            return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }

    void Reset3(Tree sender)
    {
        if (!rst3)
        {
            return;
        }
        init3 = true;
        sender.ResetAgent(10, sender, "Idle", 0.0f);
        rst3 = false;
    }

    /// <summary>
    /// This leaf runs Wait with a float parameter of 1.0f, which Reset4 passes again on reset.
    /// </summary>
    BehaveResult Tick4(Tree sender)
    {
        rst4 = true;
        SetActiveComponent(4);
        BehaveResult result = sender.TickAgent(12, init4, sender, string.Empty, 1.0f);
        sender.LastTickedAction = 12;
        init4 = result != BehaveResult.Running;
        if (result == BehaveResult.Success)
        {
            Reset4(sender);
            return BehaveResult.Success;
        }
        if (result == BehaveResult.Failure)
        {
            Reset4(sender);
            return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }

    void Reset4(Tree sender)
    {
        if (!rst4)
        {
            return;
        }
        init4 = true;
        sender.ResetAgent(12, sender, string.Empty, 1.0f);
        rst4 = false;
    }

    /// <summary>
    /// This is the wander sequence, and idx5 selects the child: 0 is StartAnimation "Walk", 1 is
    /// the Duration decorator and 2 is Stop.
    /// </summary>
    BehaveResult Tick5(Tree sender)
    {
        rst5 = true;
        SetActiveComponent(5);
        BehaveResult result;
        switch (idx5)
        {
            case 0:
                result = Tick6(sender);
                break;

            case 1:
                result = Tick7(sender);
                break;

            case 2:
                result = Tick9(sender);
                break;

            default :
                Reset5(sender);
                return BehaveResult.Success;
        }
        switch (result)
        {
            case BehaveResult.Success :
                idx5++;
                if (idx5 >= 3)
                {
                    Reset5(sender);
                    return BehaveResult.Success;
                }
                // Unlike the idle sequence, every success short of the last returns Running, so
                // each child starts on a separate tick.
                return BehaveResult.Running;
            case BehaveResult.Failure :
                Reset5(sender);
                return BehaveResult.Failure;
            default :
                return BehaveResult.Running;
        }
    }

    void Reset5(Tree sender)
    {
        if (!rst5)
        {
            return;
        }
        idx5 = 0;
        Reset6(sender);
        Reset7(sender);
        Reset9(sender);
        rst5 = false;
    }

    /// <summary>
    /// This leaf starts the "Walk" animation for the wander sequence.
    /// </summary>
    BehaveResult Tick6(Tree sender)
    {
        rst6 = true;
        SetActiveComponent(6);
        BehaveResult result = sender.TickAgent(10, init6, sender, "Walk", 0.0f);
        sender.LastTickedAction = 10;
        init6 = result != BehaveResult.Running;
        if (result == BehaveResult.Success)
        {
            Reset6(sender);
            return BehaveResult.Success;
        }
        if (result == BehaveResult.Failure)
        {
            Reset6(sender);
            return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }

    void Reset6(Tree sender)
    {
        if (!rst6)
        {
            return;
        }
        init6 = true;
        sender.ResetAgent(10, sender, "Walk", 0.0f);
        rst6 = false;
    }

    /// <summary>
    /// This is the Duration decorator node with a float parameter of 1.5f. The decorator leaf runs
    /// first on each tick, and its result decides whether the WalkRandomDir child runs and how the
    /// node ends.
    /// </summary>
    BehaveResult Tick7(Tree sender)
    {
        rst7 = true;
        SetActiveComponent(7);
        BehaveResult result = sender.TickAgent(15, init7, sender, string.Empty, 1.5f);
        sender.LastTickedDecorator = 15;
        switch (result)
        {
            case BehaveResult.Success :
                // Once the decorator reports Success, the child's own result decides the node's
                // result.
                switch (Tick8(sender))
                {
                    case BehaveResult.Success :
                        Reset7(sender);
                        return BehaveResult.Success;
                    case BehaveResult.Failure :
                        Reset7(sender);
                        return BehaveResult.Failure;
                    default :
                        init7 = false;
                        return BehaveResult.Running;
                }
            // A decorator Failure ends the node as Success, which lets the wander sequence move on
            // to Stop.
            case BehaveResult.Failure :
                Reset7(sender);
                return BehaveResult.Success;
            default :
                // While the decorator is Running, a child that finishes is reset so that it starts
                // over on the next tick. The node keeps returning Running until the decorator
                // stops.
                switch (Tick8(sender))
                {
                    case BehaveResult.Success :
                    case BehaveResult.Failure :
                        Reset8(sender);
                        break;
                }
                // init7 is cleared only on Running paths, so the decorator's init forward runs
                // once per pass and again after Reset7.
                init7 = false;
                return BehaveResult.Running;
        }
    }

    /// <summary>
    /// Resets the decorator leaf and then its child.
    /// </summary>
    void Reset7(Tree sender)
    {
        if (!rst7)
        {
            return;
        }
        init7 = true;
        sender.ResetAgent(15, sender, string.Empty, 1.5f);
        Reset8(sender);
        rst7 = false;
    }

    /// <summary>
    /// This leaf is WalkRandomDir with a float parameter of 0.33f, and it is ticked only from
    /// inside the Duration decorator.
    /// </summary>
    BehaveResult Tick8(Tree sender)
    {
        rst8 = true;
        SetActiveComponent(8);
        BehaveResult result = sender.TickAgent(13, init8, sender, string.Empty, 0.33f);
        sender.LastTickedAction = 13;
        init8 = result != BehaveResult.Running;
        if (result == BehaveResult.Success)
        {
            Reset8(sender);
            return BehaveResult.Success;
        }
        if (result == BehaveResult.Failure)
        {
            Reset8(sender);
            return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }

    void Reset8(Tree sender)
    {
        if (!rst8)
        {
            return;
        }
        init8 = true;
        sender.ResetAgent(13, sender, string.Empty, 0.33f);
        rst8 = false;
    }

    /// <summary>
    /// This leaf runs Stop as the last step of the wander sequence. It has its own init9 and rst9
    /// flags, separate from node 2's, even though both use leaf id 11.
    /// </summary>
    BehaveResult Tick9(Tree sender)
    {
        rst9 = true;
        SetActiveComponent(9);
        BehaveResult result = sender.TickAgent(11, init9, sender, string.Empty, 0.0f);
        sender.LastTickedAction = 11;
        init9 = result != BehaveResult.Running;
        if (result == BehaveResult.Success)
        {
            Reset9(sender);
            return BehaveResult.Success;
        }
        if (result == BehaveResult.Failure)
        {
            Reset9(sender);
            return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }

    void Reset9(Tree sender)
    {
        if (!rst9)
        {
            return;
        }
        init9 = true;
        sender.ResetAgent(11, sender, string.Empty, 0.0f);
        rst9 = false;
    }

    /// <summary>
    /// idxN holds the child that a selector or sequence will resume at, and rstN is set on entry to
    /// node N and cleared by ResetN.
    /// </summary>
    int idx0;
    bool rst0;
    int idx1;
    bool rst1;
    bool rst2;
    bool rst3;
    bool rst4;
    int idx5;
    bool rst5;
    bool rst6;
    bool rst7;
    bool rst8;
    bool rst9;
}
