/*
 * Runs a fixed behaviour tree that reports a Frequency of 3. A priority selector at the root picks
 * one of two sequences. One sequence stops, plays one of five selected animations, then waits. The
 * other starts the "Walk" animation, runs WalkRandomDir under a Duration decorator, then stops.
 * Each node is a TickN/ResetN pair: TickN returns Success, Failure or Running and keeps its
 * progress in the idxN, initN and rstN fields, so a Running node resumes on the next Tick. Leaves
 * never act themselves; they call TickAgent and ResetAgent on the sender tree, which dispatch to
 * delegates set through the Set*Forward methods or ReflectForwards, or else to the agent. A Reset
 * requested while a Tick is running is deferred until that Tick ends.
 */
using Behave;
using Behave.Runtime;

public class BTBehaviourLibraryWildAngryT21 : Tree
{
    /// <summary>
    /// Number of the node most recently entered through SetActiveComponent, reported by
    /// ActiveComponent; it starts at -1 before any node is entered.
    /// </summary>
    private int activeComponent = -1;
    /// <summary>
    /// Id of the action or decorator that TickAgent or ResetAgent is dispatching; it goes back to
    /// -1 when the call finishes.
    /// </summary>
    private int activeID = -1;
    /// <summary>
    /// This parameter and the next hold the values passed to the current leaf call, so forwards can
    /// read them through the public getters; TickAgent clears them afterwards.
    /// </summary>
    private float activeFloatParameter;
    private string activeStringParameter = string.Empty;
    /// <summary>
    /// This field and the next are set only for the length of a Tick or Reset and are null
    /// otherwise, so ActiveAgent and ActiveData return null between calls.
    /// </summary>
    private IAgent activeAgent;
    private object activeData;
    private Tree activeReferenceTree;

    private BLBehaviourLibraryWildAngry.ContextType activeContext = BLBehaviourLibraryWildAngry.ContextType.Unknown;
    /// <summary>
    /// The two LastTicked setters each write their own field here and also the shared lastTicked
    /// below, so lastTicked holds the id of whichever was set last.
    /// </summary>
    private BLBehaviourLibraryWildAngry.ActionType lastTickedAction = BLBehaviourLibraryWildAngry.ActionType.Unknown;
    private BLBehaviourLibraryWildAngry.DecoratorType lastTickedDecorator = BLBehaviourLibraryWildAngry.DecoratorType.Unknown;
    private float lastTickTime;
    private int lastTicked;
    /// <summary>
    /// tickActive is true only inside Tick; resetRequest records a Reset that arrived during that
    /// window so Tick can run it at the end.
    /// </summary>
    private bool tickActive;
    private bool resetRequest;
    /// <summary>
    /// Init flag of the most recent TickAgent call, stored as it was passed in.
    /// </summary>
    private bool init;

    /// <summary>
    /// Three delegates per id: AIF is the init forward, ATF the tick forward and ARF the reset
    /// forward, with D-prefixed ones for the Duration decorator. A null delegate makes TickAgent
    /// and ResetAgent fall back to the agent.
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
    private TickForward DIFDuration;
    private TickForward DTFDuration;
    private ResetForward DRFDuration;
    /// <summary>
    /// For the selector nodes 0 and 3, idxN holds the component number of the chosen child; for the
    /// sequence nodes 1 and 10, it holds the position of the current child, from 0 to 2.
    /// </summary>
    private int idx0;
    /// <summary>
    /// The initN flags start true, so the first TickAgent call for a node passes init=true. They
    /// stay false only while the node is Running.
    /// </summary>
    private bool init0 = true;
    /// <summary>
    /// The rstN flags are set when TickN is entered and cleared by ResetN. ResetN returns early
    /// when its flag is false, so resetting a parent only calls ResetAgent for leaves ticked since
    /// their last reset.
    /// </summary>
    private bool rst0;
    private int idx1;
    private bool init2 = true;
    private bool rst1;
    private bool rst2;
    private int idx3;
    private bool init3 = true;
    private bool rst3;
    private bool init4 = true;
    private bool rst4;
    private bool init5 = true;
    private bool rst5;
    private bool init6 = true;
    private bool rst6;
    private bool init7 = true;
    private bool rst7;
    private bool init8 = true;
    private bool rst8;
    private bool init9 = true;
    private bool rst9;
    private int idx10;
    private bool init11 = true;
    private bool rst10;
    private bool init12 = true;
    private bool rst11;
    private bool init13 = true;
    private bool rst12;
    private bool init14 = true;
    private bool rst13;
    private bool rst14;

    /// <summary>
    /// Core.Init runs before Init(agent); with reflectAgent the agent object is then scanned for
    /// forward methods.
    /// </summary>
    internal BTBehaviourLibraryWildAngryT21(IAgent agent, bool reflectAgent)
    {
        Core.Init();

        Init(agent);

        if (reflectAgent)
        {
            ReflectForwards(agent);
        }
    }
    /// <summary>
    /// Same as the two-argument constructor with reflectAgent true.
    /// </summary>
    internal BTBehaviourLibraryWildAngryT21(IAgent agent) : this(agent, true) { }

    /// <summary>
    /// Skips Init and ReflectForwards. Any forwards must then be installed through the Set*Forward
    /// methods; otherwise TickAgent and ResetAgent use sender.ActiveAgent.
    /// </summary>
    internal BTBehaviourLibraryWildAngryT21()
    {
        Core.Init();
    }

    public override System.Type LibraryActions { get { return typeof(BLBehaviourLibraryWildAngry.ActionType); } }

    /// <summary>
    /// Write-only here; Reset puts the context back to Unknown.
    /// </summary>
    public override int ActiveContext { set { activeContext = (BLBehaviourLibraryWildAngry.ContextType)value; } }
    public override float Frequency { get { return 3f; } }
    public override string ActiveStringParameter { get { return activeStringParameter; } }
    public override float ActiveFloatParameter { get { return activeFloatParameter; } }
    public override IAgent ActiveAgent { get { return activeAgent; } }
    public override object ActiveData { get { return activeData; } }
    public override int LastTickedAction { set { lastTickedAction = (BLBehaviourLibraryWildAngry.ActionType)value; lastTicked = (int)lastTickedAction; } }
    public override int LastTickedDecorator { set { lastTickedDecorator = (BLBehaviourLibraryWildAngry.DecoratorType)value; lastTicked = (int)lastTickedDecorator; } }
    public override string Name { get { return "WILD/TigerWander"; } }
    public override string ToString() { return Name; }
    public override int ActiveComponent { get { return activeComponent; } }
    public override Tree ActiveReferenceTree { get { return activeReferenceTree; } }

    public override byte[] AssetData { get { return null; } }

    /// <summary>
    /// The setter discards its value, so Plugged is reported as true whatever is assigned.
    /// </summary>
    public override bool Plugged { get { return true; } set { } }

    /// <summary>
    /// Only a default case exists, so every node id clears activeReferenceTree and no node in this
    /// tree refers to another tree.
    /// </summary>
    void SetActiveComponent(int id)
    {
        activeComponent = id;

        switch (id)
        {
        default:
            activeReferenceTree = null;
            break;
        }
    }

    /// <summary>
    /// Sets the agent and data for the tick and evaluates the root. tickActive stays true
    /// throughout, so a Reset called from inside a forward only sets resetRequest. Afterwards the
    /// agent and data are cleared, and any pending reset runs with the same agent, sender and data.
    /// The tick result is returned even when that reset ran.
    /// </summary>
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

        if (resetRequest)
        {
            Reset(agent, sender, data);
        }

        return result;
    }

    /// <summary>
    /// Inside a tick this only sets a request flag and returns. Otherwise it resets the whole tree
    /// from the root and sets the last-ticked action, decorator and context back to Unknown. Reset0
    /// does nothing unless the root was entered since its last reset.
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
        lastTickedAction = BLBehaviourLibraryWildAngry.ActionType.Unknown;
        lastTickedDecorator = BLBehaviourLibraryWildAngry.DecoratorType.Unknown;
        activeContext = BLBehaviourLibraryWildAngry.ContextType.Unknown;
    }

    /// <summary>
    /// For each known id: if init is true and an init forward exists that returns Running, the
    /// result is Running and the tick forward is not called this time. If the init forward returns
    /// anything else, or init is false, the tick forward runs in the same call. Without a tick
    /// forward, the agent of sender ticks instead. For example, Wait with init=true, AIFWait
    /// returning Success and ATFWait returning Running gives Running.
    /// </summary>
    public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter)
    {
        BehaveResult result = BehaveResult.Success;
        activeID = id;
        this.init = init;
        activeStringParameter = stringParameter;
        activeFloatParameter = floatParameter;

        // Action and decorator ids share one switch; C# requires distinct case constants, so the
        // ActionType and DecoratorType values used here must not coincide.
        switch (id)
        {
        case (int)BLBehaviourLibraryWildAngry.ActionType.Stop:
            if (init && AIFStop != null && AIFStop(sender) == BehaveResult.Running)
            {
                result = BehaveResult.Running;
            }
            else if (ATFStop != null)
            {
                result = ATFStop(sender);
            }
            else
            {
                result = sender.ActiveAgent.Tick(sender);
            }
            break;
        case (int)BLBehaviourLibraryWildAngry.ActionType.StartAnimation:
            if (init && AIFStartAnimation != null && AIFStartAnimation(sender) == BehaveResult.Running)
            {
                result = BehaveResult.Running;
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
        case (int)BLBehaviourLibraryWildAngry.ActionType.Wait:
            if (init && AIFWait != null && AIFWait(sender) == BehaveResult.Running)
            {
                result = BehaveResult.Running;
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
        case (int)BLBehaviourLibraryWildAngry.ActionType.WalkRandomDir:
            if (init && AIFWalkRandomDir != null && AIFWalkRandomDir(sender) == BehaveResult.Running)
            {
                result = BehaveResult.Running;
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
        case (int)BLBehaviourLibraryWildAngry.DecoratorType.Duration:
            if (init && DIFDuration != null && DIFDuration(sender) == BehaveResult.Running)
            {
                result = BehaveResult.Running;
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
        // An unknown id is logged and fails; the Set*Forward methods reject the same ids by
        // returning false.
        default:
            Resources.LogError("Tree evaluation error: Invalid ID: " + id);
            result = BehaveResult.Failure;
            break;
        }

        // Clears the per-call state so the parameter getters report nothing between leaf calls.
        activeID = -1;
        activeStringParameter = string.Empty;
        activeFloatParameter = 0f;

        return result;
    }

    /// <summary>
    /// Calls the reset forward for the id if one is set, otherwise resets the agent of sender.
    /// Unknown ids also reach the agent reset. The early return after a forward clears only
    /// activeID, so the string and float parameters keep this call's values until the next
    /// TickAgent or ResetAgent.
    /// </summary>
    public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter)
    {
        activeID = id;
        activeStringParameter = stringParameter;
        activeFloatParameter = floatParameter;

        switch (id)
        {
        case (int)BLBehaviourLibraryWildAngry.ActionType.Stop:
            if (ARFStop != null)
            {
                ARFStop(sender);
                activeID = -1;
                return;
            }
            break;
        case (int)BLBehaviourLibraryWildAngry.ActionType.StartAnimation:
            if (ARFStartAnimation != null)
            {
                ARFStartAnimation(sender);
                activeID = -1;
                return;
            }
            break;
        case (int)BLBehaviourLibraryWildAngry.ActionType.Wait:
            if (ARFWait != null)
            {
                ARFWait(sender);
                activeID = -1;
                return;
            }
            break;
        case (int)BLBehaviourLibraryWildAngry.ActionType.WalkRandomDir:
            if (ARFWalkRandomDir != null)
            {
                ARFWalkRandomDir(sender);
                activeID = -1;
                return;
            }
            break;
        case (int)BLBehaviourLibraryWildAngry.DecoratorType.Duration:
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
        activeFloatParameter = 0f;
    }

    /// <summary>
    /// Stores the init forward for one of the five ids and returns true; other ids store nothing
    /// and return false. Passing null removes the forward, so TickAgent skips the init step for
    /// that id.
    /// </summary>
    public override bool SetInitForward(int id, TickForward init)
    {
        switch (id)
        {
        case (int)BLBehaviourLibraryWildAngry.ActionType.Stop:
            AIFStop = init;
            break;
        case (int)BLBehaviourLibraryWildAngry.ActionType.StartAnimation:
            AIFStartAnimation = init;
            break;
        case (int)BLBehaviourLibraryWildAngry.ActionType.Wait:
            AIFWait = init;
            break;
        case (int)BLBehaviourLibraryWildAngry.ActionType.WalkRandomDir:
            AIFWalkRandomDir = init;
            break;
        case (int)BLBehaviourLibraryWildAngry.DecoratorType.Duration:
            DIFDuration = init;
            break;
        default:
            return false;
        }

        return true;
    }

    /// <summary>
    /// Same mapping as SetInitForward, for the delegate TickAgent calls on every tick.
    /// </summary>
    public override bool SetTickForward(int id, TickForward tick)
    {
        switch (id)
        {
        case (int)BLBehaviourLibraryWildAngry.ActionType.Stop:
            ATFStop = tick;
            break;
        case (int)BLBehaviourLibraryWildAngry.ActionType.StartAnimation:
            ATFStartAnimation = tick;
            break;
        case (int)BLBehaviourLibraryWildAngry.ActionType.Wait:
            ATFWait = tick;
            break;
        case (int)BLBehaviourLibraryWildAngry.ActionType.WalkRandomDir:
            ATFWalkRandomDir = tick;
            break;
        case (int)BLBehaviourLibraryWildAngry.DecoratorType.Duration:
            DTFDuration = tick;
            break;
        default:
            return false;
        }

        return true;
    }

    /// <summary>
    /// Same mapping again, for the delegate ResetAgent calls in place of the agent reset.
    /// </summary>
    public override bool SetResetForward(int id, ResetForward reset)
    {
        switch (id)
        {
        case (int)BLBehaviourLibraryWildAngry.ActionType.Stop:
            ARFStop = reset;
            break;
        case (int)BLBehaviourLibraryWildAngry.ActionType.StartAnimation:
            ARFStartAnimation = reset;
            break;
        case (int)BLBehaviourLibraryWildAngry.ActionType.Wait:
            ARFWait = reset;
            break;
        case (int)BLBehaviourLibraryWildAngry.ActionType.WalkRandomDir:
            ARFWalkRandomDir = reset;
            break;
        case (int)BLBehaviourLibraryWildAngry.DecoratorType.Duration:
            DRFDuration = reset;
            break;
        default:
            return false;
        }

        return true;
    }

    /// <summary>
    /// A null target is ignored. Otherwise each of the five ids is paired with a method-name string
    /// and passed to the inherited three-argument ReflectForwards.
    /// </summary>
    public override void ReflectForwards(object target)
    {
        if (target == null)
        {
            return;
        }

        ReflectForwards(target, (int)BLBehaviourLibraryWildAngry.ActionType.Stop, "StopAction");
        ReflectForwards(target, (int)BLBehaviourLibraryWildAngry.ActionType.StartAnimation, "StartAnimationAction");
        ReflectForwards(target, (int)BLBehaviourLibraryWildAngry.ActionType.Wait, "WaitAction");
        ReflectForwards(target, (int)BLBehaviourLibraryWildAngry.ActionType.WalkRandomDir, "WalkRandomDirAction");
        ReflectForwards(target, (int)BLBehaviourLibraryWildAngry.DecoratorType.Duration, "DurationDecorator");
    }

    /// <summary>
    /// Root priority selector. On its first tick it asks SelectTopPriority on the agent:
    /// PriorityOutput1 enters the sequence at component 1 and PriorityOutput2 the one at component
    /// 10. Unknown, PriorityOutput3, PriorityOutput5 or any other value fails at once without
    /// entering a branch. While the chosen branch is Running, init0 stays false and later ticks
    /// resume it without asking again. Success or Failure resets the root, so the next tick selects
    /// afresh.
    /// </summary>
    private BehaveResult Tick0(Tree sender)
    {
        rst0 = true;
        SetActiveComponent(0);

        if (init0)
        {
            // The int array is passed unchanged; its entries and length are part of the contract
            // with SelectTopPriority.
            int swi0 = sender.ActiveAgent.SelectTopPriority(sender, new int[] { 0, 1, 0, 2 });
            switch ((BLBehaviourLibraryWildAngry.PriorityType)swi0)
            {
            case BLBehaviourLibraryWildAngry.PriorityType.PriorityOutput1:
                idx0 = 1;
                break;
            case BLBehaviourLibraryWildAngry.PriorityType.PriorityOutput2:
                idx0 = 10;
                break;
            case BLBehaviourLibraryWildAngry.PriorityType.Unknown:
                return BehaveResult.Failure;
            case BLBehaviourLibraryWildAngry.PriorityType.PriorityOutput3:
            case BLBehaviourLibraryWildAngry.PriorityType.PriorityOutput5:
            default:
                return BehaveResult.Failure;
            }
        }

        // Stays Failure if idx0 is neither 1 nor 10.
        BehaveResult result0 = BehaveResult.Failure;
        switch (idx0)
        {
        case 1:
            result0 = Tick1(sender);
            break;
        case 10:
            result0 = Tick10(sender);
            break;
        }

        switch (result0)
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
        }

        // Reached only for a result other than Success, Failure or Running.
        return BehaveResult.Failure;
    }

    /// <summary>
    /// Resets both branches; only the one entered since the last reset does any work, because of
    /// their rst flags.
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
        Reset10(sender);

        rst0 = false;
    }

    /// <summary>
    /// Sequence of Tick2 (Stop), Tick3 (animation selector) and Tick9 (Wait). A child's Success
    /// advances idx1 but returns Running, so the next child starts on the next tick. For example,
    /// Stop succeeds on tick 1 (idx1 becomes 1, Running), the animation succeeds on tick 2 (idx1
    /// becomes 2, Running), and Wait runs until it succeeds (idx1 becomes 3), which resets the
    /// sequence and returns Success. Any Failure resets the sequence and fails it.
    /// </summary>
    private BehaveResult Tick1(Tree sender)
    {
        rst1 = true;
        SetActiveComponent(1);

        BehaveResult result1;
        switch (idx1)
        {
        case 0:
            result1 = Tick2(sender);
            break;
        case 1:
            result1 = Tick3(sender);
            break;
        case 2:
            result1 = Tick9(sender);
            break;
        // idx1 is set back to 0 whenever it reaches 3, so this case only runs if idx1 holds
        // another value; it resets the sequence and succeeds.
        default:
            Reset1(sender);
            return BehaveResult.Success;
        }

        switch (result1)
        {
        case BehaveResult.Success:
            ++idx1;
            if (idx1 >= 3)
            {
                Reset1(sender);
                return BehaveResult.Success;
            }
            return BehaveResult.Running;
        case BehaveResult.Failure:
            Reset1(sender);
            return BehaveResult.Failure;
        default:
            return BehaveResult.Running;
        }
    }

    private void Reset1(Tree sender)
    {
        if (!rst1)
        {
            return;
        }

        idx1 = 0;
        Reset2(sender);
        Reset3(sender);
        Reset9(sender);

        rst1 = false;
    }

    private BehaveResult Tick2(Tree sender)
    {
        rst2 = true;
        SetActiveComponent(2);

        BehaveResult result0 = sender.TickAgent((int)BLBehaviourLibraryWildAngry.ActionType.Stop, init2, sender, string.Empty, 0f);
        sender.LastTickedAction = (int)BLBehaviourLibraryWildAngry.ActionType.Stop;
        // initN becomes true again as soon as the leaf returns Success or Failure, so its next
        // TickAgent call counts as a fresh start. While it is Running, later calls pass
        // init=false.
        init2 = result0 != BehaveResult.Running;

        // Success and Failure both reset the leaf, which calls ResetAgent, before the result is
        // passed up; Running is passed up unchanged.
        if (result0 == BehaveResult.Success)
        {
            Reset2(sender);
            return BehaveResult.Success;
        }
        else if (result0 == BehaveResult.Failure)
        {
            Reset2(sender);
            return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }

    /// <summary>
    /// Sets init2 back to true and resets the Stop action with the same id and parameters used when
    /// it was ticked. It only does this if Tick2 ran since the last reset.
    /// </summary>
    private void Reset2(Tree sender)
    {
        if (!rst2)
        {
            return;
        }

        init2 = true;
        sender.ResetAgent((int)BLBehaviourLibraryWildAngry.ActionType.Stop, sender, string.Empty, 0f);

        rst2 = false;
    }


    /// <summary>
    /// Selector over five StartAnimation leaves: PriorityOutput1 through PriorityOutput5 map to
    /// components 4 to 8, whose string parameters are "Idle", "Clean", "Eat", "Hiss" and
    /// "Stealth_Idle". Unknown or any other value fails. Like the root, it keeps its choice while
    /// Running and selects again only after a reset.
    /// </summary>
    private BehaveResult Tick3(Tree sender)
    {
        rst3 = true;
        SetActiveComponent(3);

        if (init3)
        {
            // Passed to SelectTopPriority unchanged, like the root array.
            int swi0 = sender.ActiveAgent.SelectTopPriority(sender, new int[] { 0, 1, 2, 3, 4, 0, 1, 2, 3, 4 });
            switch ((BLBehaviourLibraryWildAngry.PriorityType)swi0)
            {
            case BLBehaviourLibraryWildAngry.PriorityType.PriorityOutput1:
                idx3 = 4;
                break;
            case BLBehaviourLibraryWildAngry.PriorityType.PriorityOutput2:
                idx3 = 5;
                break;
            case BLBehaviourLibraryWildAngry.PriorityType.PriorityOutput3:
                idx3 = 6;
                break;
            case BLBehaviourLibraryWildAngry.PriorityType.PriorityOutput4:
                idx3 = 7;
                break;
            case BLBehaviourLibraryWildAngry.PriorityType.PriorityOutput5:
                idx3 = 8;
                break;
            case BLBehaviourLibraryWildAngry.PriorityType.Unknown:
                return BehaveResult.Failure;
            default:
                return BehaveResult.Failure;
            }
        }

        // Stays Failure if idx3 holds none of the component numbers 4 to 8.
        BehaveResult result0 = BehaveResult.Failure;
        switch (idx3)
        {
        case 4:
            result0 = Tick4(sender);
            break;
        case 5:
            result0 = Tick5(sender);
            break;
        case 6:
            result0 = Tick6(sender);
            break;
        case 7:
            result0 = Tick7(sender);
            break;
        case 8:
            result0 = Tick8(sender);
            break;
        }

        switch (result0)
        {
        case BehaveResult.Success:
            Reset3(sender);
            return BehaveResult.Success;
        case BehaveResult.Failure:
            Reset3(sender);
            return BehaveResult.Failure;
        case BehaveResult.Running:
            init3 = false;
            return BehaveResult.Running;
        }

        return BehaveResult.Failure;
    }

    /// <summary>
    /// Resets all five animation leaves; only the one entered since the last reset calls
    /// ResetAgent.
    /// </summary>
    private void Reset3(Tree sender)
    {
        if (!rst3)
        {
            return;
        }

        init3 = true;
        idx3 = 0;
        Reset4(sender);
        Reset5(sender);
        Reset6(sender);
        Reset7(sender);
        Reset8(sender);

        rst3 = false;
    }

    /// <summary>
    /// Same leaf pattern as Tick2, for StartAnimation with "Idle". The string reaches the forward
    /// through ActiveStringParameter on the sender tree while TickAgent runs.
    /// </summary>
    private BehaveResult Tick4(Tree sender)
    {
        rst4 = true;
        SetActiveComponent(4);

        BehaveResult result0 = sender.TickAgent((int)BLBehaviourLibraryWildAngry.ActionType.StartAnimation, init4, sender, "Idle", 0f);
        sender.LastTickedAction = (int)BLBehaviourLibraryWildAngry.ActionType.StartAnimation;
        init4 = result0 != BehaveResult.Running;

        if (result0 == BehaveResult.Success)
        {
            Reset4(sender);
            return BehaveResult.Success;
        }
        else if (result0 == BehaveResult.Failure)
        {
            Reset4(sender);
            return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }

    /// <summary>
    /// Resets with "Idle" as well, so the reset forward sees the same parameter as the tick.
    /// </summary>
    private void Reset4(Tree sender)
    {
        if (!rst4)
        {
            return;
        }

        init4 = true;
        sender.ResetAgent((int)BLBehaviourLibraryWildAngry.ActionType.StartAnimation, sender, "Idle", 0f);

        rst4 = false;
    }


    /// <summary>
    /// StartAnimation leaf with "Clean"; it has its own init5 and rst5 state.
    /// </summary>
    private BehaveResult Tick5(Tree sender)
    {
        rst5 = true;
        SetActiveComponent(5);

        BehaveResult result0 = sender.TickAgent((int)BLBehaviourLibraryWildAngry.ActionType.StartAnimation, init5, sender, "Clean", 0f);
        sender.LastTickedAction = (int)BLBehaviourLibraryWildAngry.ActionType.StartAnimation;
        init5 = result0 != BehaveResult.Running;

        if (result0 == BehaveResult.Success)
        {
            Reset5(sender);
            return BehaveResult.Success;
        }
        else if (result0 == BehaveResult.Failure)
        {
            Reset5(sender);
            return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }

    private void Reset5(Tree sender)
    {
        if (!rst5)
        {
            return;
        }

        init5 = true;
        sender.ResetAgent((int)BLBehaviourLibraryWildAngry.ActionType.StartAnimation, sender, "Clean", 0f);

        rst5 = false;
    }


    /// <summary>
    /// StartAnimation leaf with "Eat".
    /// </summary>
    private BehaveResult Tick6(Tree sender)
    {
        rst6 = true;
        SetActiveComponent(6);

        BehaveResult result0 = sender.TickAgent((int)BLBehaviourLibraryWildAngry.ActionType.StartAnimation, init6, sender, "Eat", 0f);
        sender.LastTickedAction = (int)BLBehaviourLibraryWildAngry.ActionType.StartAnimation;
        init6 = result0 != BehaveResult.Running;

        if (result0 == BehaveResult.Success)
        {
            Reset6(sender);
            return BehaveResult.Success;
        }
        else if (result0 == BehaveResult.Failure)
        {
            Reset6(sender);
            return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }

    private void Reset6(Tree sender)
    {
        if (!rst6)
        {
            return;
        }

        init6 = true;
        sender.ResetAgent((int)BLBehaviourLibraryWildAngry.ActionType.StartAnimation, sender, "Eat", 0f);

        rst6 = false;
    }


    /// <summary>
    /// StartAnimation leaf with "Hiss".
    /// </summary>
    private BehaveResult Tick7(Tree sender)
    {
        rst7 = true;
        SetActiveComponent(7);

        BehaveResult result0 = sender.TickAgent((int)BLBehaviourLibraryWildAngry.ActionType.StartAnimation, init7, sender, "Hiss", 0f);
        sender.LastTickedAction = (int)BLBehaviourLibraryWildAngry.ActionType.StartAnimation;
        init7 = result0 != BehaveResult.Running;

        if (result0 == BehaveResult.Success)
        {
            Reset7(sender);
            return BehaveResult.Success;
        }
        else if (result0 == BehaveResult.Failure)
        {
            Reset7(sender);
            return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }

    private void Reset7(Tree sender)
    {
        if (!rst7)
        {
            return;
        }

        init7 = true;
        sender.ResetAgent((int)BLBehaviourLibraryWildAngry.ActionType.StartAnimation, sender, "Hiss", 0f);

        rst7 = false;
    }


    /// <summary>
    /// StartAnimation leaf with "Stealth_Idle".
    /// </summary>
    private BehaveResult Tick8(Tree sender)
    {
        rst8 = true;
        SetActiveComponent(8);

        BehaveResult result0 = sender.TickAgent((int)BLBehaviourLibraryWildAngry.ActionType.StartAnimation, init8, sender, "Stealth_Idle", 0f);
        sender.LastTickedAction = (int)BLBehaviourLibraryWildAngry.ActionType.StartAnimation;
        init8 = result0 != BehaveResult.Running;

        if (result0 == BehaveResult.Success)
        {
            Reset8(sender);
            return BehaveResult.Success;
        }
        else if (result0 == BehaveResult.Failure)
        {
            Reset8(sender);
            return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }

    private void Reset8(Tree sender)
    {
        if (!rst8)
        {
            return;
        }

        init8 = true;
        sender.ResetAgent((int)BLBehaviourLibraryWildAngry.ActionType.StartAnimation, sender, "Stealth_Idle", 0f);

        rst8 = false;
    }


    /// <summary>
    /// Wait leaf with float parameter 1, the last step of the first sequence; the sequence only
    /// succeeds when this returns Success.
    /// </summary>
    private BehaveResult Tick9(Tree sender)
    {
        rst9 = true;
        SetActiveComponent(9);

        BehaveResult result0 = sender.TickAgent((int)BLBehaviourLibraryWildAngry.ActionType.Wait, init9, sender, string.Empty, 1f);
        sender.LastTickedAction = (int)BLBehaviourLibraryWildAngry.ActionType.Wait;
        init9 = result0 != BehaveResult.Running;

        if (result0 == BehaveResult.Success)
        {
            Reset9(sender);
            return BehaveResult.Success;
        }
        else if (result0 == BehaveResult.Failure)
        {
            Reset9(sender);
            return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }

    private void Reset9(Tree sender)
    {
        if (!rst9)
        {
            return;
        }

        init9 = true;
        sender.ResetAgent((int)BLBehaviourLibraryWildAngry.ActionType.Wait, sender, string.Empty, 1f);

        rst9 = false;
    }

    /// <summary>
    /// Sequence of Tick11 (StartAnimation "Walk"), Tick12 (the Duration decorator) and Tick14
    /// (Stop). It uses the same rule as Tick1: one child's Success per tick and Running until the
    /// third child succeeds.
    /// </summary>
    private BehaveResult Tick10(Tree sender)
    {
        rst10 = true;
        SetActiveComponent(10);

        BehaveResult result1;
        switch (idx10)
        {
        case 0:
            result1 = Tick11(sender);
            break;
        case 1:
            result1 = Tick12(sender);
            break;
        case 2:
            result1 = Tick14(sender);
            break;
        default:
            Reset10(sender);
            return BehaveResult.Success;
        }

        switch (result1)
        {
        case BehaveResult.Success:
            ++idx10;
            if (idx10 >= 3)
            {
                Reset10(sender);
                return BehaveResult.Success;
            }
            return BehaveResult.Running;
        case BehaveResult.Failure:
            Reset10(sender);
            return BehaveResult.Failure;
        default:
            return BehaveResult.Running;
        }
    }

    /// <summary>
    /// Resets idx10 to 0 and each child that was entered.
    /// </summary>
    private void Reset10(Tree sender)
    {
        if (!rst10)
        {
            return;
        }

        idx10 = 0;
        Reset11(sender);
        Reset12(sender);
        Reset14(sender);

        rst10 = false;
    }

    /// <summary>
    /// StartAnimation leaf with "Walk", the first step of the second sequence.
    /// </summary>
    private BehaveResult Tick11(Tree sender)
    {
        rst11 = true;
        SetActiveComponent(11);

        BehaveResult result0 = sender.TickAgent((int)BLBehaviourLibraryWildAngry.ActionType.StartAnimation, init11, sender, "Walk", 0f);
        sender.LastTickedAction = (int)BLBehaviourLibraryWildAngry.ActionType.StartAnimation;
        init11 = result0 != BehaveResult.Running;

        if (result0 == BehaveResult.Success)
        {
            Reset11(sender);
            return BehaveResult.Success;
        }
        else if (result0 == BehaveResult.Failure)
        {
            Reset11(sender);
            return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }

    private void Reset11(Tree sender)
    {
        if (!rst11)
        {
            return;
        }

        init11 = true;
        sender.ResetAgent((int)BLBehaviourLibraryWildAngry.ActionType.StartAnimation, sender, "Walk", 0f);

        rst11 = false;
    }


    /// <summary>
    /// Duration decorator with float parameter 1.5 around Tick13. On Success the child is ticked
    /// once more and its result becomes the decorator's result. On Failure the decorator resets and
    /// returns Success, so the sequence moves on to Tick14. On Running the child is ticked and the
    /// decorator stays Running whatever the child returns.
    /// </summary>
    private BehaveResult Tick12(Tree sender)
    {
        rst12 = true;
        SetActiveComponent(12);

        BehaveResult result0 = sender.TickAgent((int)BLBehaviourLibraryWildAngry.DecoratorType.Duration, init12, sender, string.Empty, 1.5f);
        sender.LastTickedDecorator = (int)BLBehaviourLibraryWildAngry.DecoratorType.Duration;
        switch (result0)
        {
        case BehaveResult.Success:
            switch (Tick13(sender))
            {
            case BehaveResult.Success:
                Reset12(sender);
                return BehaveResult.Success;
            case BehaveResult.Failure:
                Reset12(sender);
                return BehaveResult.Failure;
            default:
                init12 = false;
                return BehaveResult.Running;
            }
        case BehaveResult.Failure:
            Reset12(sender);
            return BehaveResult.Success;
        default:
            // A child that finishes while Duration is still running is reset, so on the next tick
            // WalkRandomDir starts again with init=true. For example, if WalkRandomDir succeeds
            // every tick, it restarts on each tick until Duration ends.
            if (Tick13(sender) != BehaveResult.Running)
            {
                Reset13(sender);
            }
            // init12 goes false only on Running paths; Reset12 sets it back to true on Success or
            // Failure.
            init12 = false;
            return BehaveResult.Running;
        }
    }

    /// <summary>
    /// Resets the Duration decorator with its 1.5 parameter, then its child.
    /// </summary>
    private void Reset12(Tree sender)
    {
        if (!rst12)
        {
            return;
        }

        init12 = true;
        sender.ResetAgent((int)BLBehaviourLibraryWildAngry.DecoratorType.Duration, sender, string.Empty, 1.5f);
        Reset13(sender);

        rst12 = false;
    }


    /// <summary>
    /// WalkRandomDir leaf with float parameter 0.33, reached only through the Duration decorator in
    /// Tick12.
    /// </summary>
    private BehaveResult Tick13(Tree sender)
    {
        rst13 = true;
        SetActiveComponent(13);

        BehaveResult result0 = sender.TickAgent((int)BLBehaviourLibraryWildAngry.ActionType.WalkRandomDir, init13, sender, string.Empty, 0.33f);
        sender.LastTickedAction = (int)BLBehaviourLibraryWildAngry.ActionType.WalkRandomDir;
        init13 = result0 != BehaveResult.Running;

        if (result0 == BehaveResult.Success)
        {
            Reset13(sender);
            return BehaveResult.Success;
        }
        else if (result0 == BehaveResult.Failure)
        {
            Reset13(sender);
            return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }

    private void Reset13(Tree sender)
    {
        if (!rst13)
        {
            return;
        }

        init13 = true;
        sender.ResetAgent((int)BLBehaviourLibraryWildAngry.ActionType.WalkRandomDir, sender, string.Empty, 0.33f);

        rst13 = false;
    }


    /// <summary>
    /// Stop leaf at the end of the second sequence. It repeats Tick2 but uses its own init14 and
    /// rst14, so the two Stop nodes keep separate state.
    /// </summary>
    private BehaveResult Tick14(Tree sender)
    {
        rst14 = true;
        SetActiveComponent(14);

        BehaveResult result0 = sender.TickAgent((int)BLBehaviourLibraryWildAngry.ActionType.Stop, init14, sender, string.Empty, 0f);
        sender.LastTickedAction = (int)BLBehaviourLibraryWildAngry.ActionType.Stop;
        init14 = result0 != BehaveResult.Running;

        if (result0 == BehaveResult.Success)
        {
            Reset14(sender);
            return BehaveResult.Success;
        }
        else if (result0 == BehaveResult.Failure)
        {
            Reset14(sender);
            return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }

    /// <summary>
    /// Resets the Stop action only if Tick14 ran since its last reset.
    /// </summary>
    private void Reset14(Tree sender)
    {
        if (!rst14)
        {
            return;
        }

        init14 = true;
        sender.ResetAgent((int)BLBehaviourLibraryWildAngry.ActionType.Stop, sender, string.Empty, 0f);

        rst14 = false;
    }
}
