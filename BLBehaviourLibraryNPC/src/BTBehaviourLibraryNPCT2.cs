using System;
using System.Linq;
using Behave.Runtime;

public class BTBehaviourLibraryNPCT2 : Behave.Runtime.Tree
{
    #region Constructors
    #region Private State Data, Trees only
    /// <summary>State variable for a return based parameter to AgentAction tasks</summary>
    private float activeFloatParameter;
    /// <summary>State variable for the agent ticking this tree</summary>
    private Behave.Runtime.IAgent activeAgent;
    /// <summary>State variable for sender object</summary>
    private object activeData;
    /// <summary>State variable for the active reference tree</summary>
    private Behave.Runtime.Tree activeReferenceTree;
    /// <summary>State variable for the time of the last tick</summary>
    private float lastTickTime;
    /// <summary>State variable for the last ticked type since last reset</summary>
    private int lastTicked;
    /// <summary>State variable for a blocking tick preventing tick-in-tick situations</summary>
    private bool tickActive;
    /// <summary>State variable set if a reset request was received during a tick</summary>
    private bool resetRequest;
    /// <summary>State variable for the init flag of the active agent task</summary>
    private bool init = false;
    #endregion

    /// <summary>Holds Init forwards for actions</summary>
    private TickForward AIFStop;
    /// <summary>Holds Tick forwards for actions</summary>
    private TickForward ATFStop;
    /// <summary>Holds Reset forwards for actions</summary>
    private ResetForward ARFStop;
    /// <summary>Holds Init forwards for actions</summary>
    private TickForward AIFStartAnimation;
    /// <summary>Holds Tick forwards for actions</summary>
    private TickForward ATFStartAnimation;
    /// <summary>Holds Reset forwards for actions</summary>
    private ResetForward ARFStartAnimation;
    /// <summary>Holds Init forwards for actions</summary>
    private TickForward AIFWait;
    /// <summary>Holds Tick forwards for actions</summary>
    private TickForward ATFWait;
    /// <summary>Holds Reset forwards for actions</summary>
    private ResetForward ARFWait;
    /// <summary>Holds Init forwards for actions</summary>
    private TickForward AIFSeekTarget;
    /// <summary>Holds Tick forwards for actions</summary>
    private TickForward ATFSeekTarget;
    /// <summary>Holds Reset forwards for actions</summary>
    private ResetForward ARFSeekTarget;
    /// <summary>Holds Init forwards for actions</summary>
    private TickForward AIFAttack;
    /// <summary>Holds Tick forwards for actions</summary>
    private TickForward ATFAttack;
    /// <summary>Holds Reset forwards for actions</summary>
    private ResetForward ARFAttack;

    /// <summary>State variable set while Sequence 0 has not finished</summary>
    private int idx0;
    /// <summary>State variable set while the Sequence 0 needs to be reset</summary>
    private bool rst0 = false;
    /// <summary>State variable set while Sequence 1 has not finished</summary>
    private int idx1;
    /// <summary>State variable set while the Sequence 1 needs to be reset</summary>
    private bool rst1 = false;
    /// <summary>State variable set while the Action 2 needs to be reset</summary>
    private bool rst2 = false;
    /// <summary>State variable set while the Action 3 needs to be reset</summary>
    private bool rst3 = false;
    /// <summary>State variable set while Sequence 4 has not finished</summary>
    private int idx4;
    /// <summary>State variable set while the Sequence 4 needs to be reset</summary>
    private bool rst4 = false;
    /// <summary>State variable set while the Action 5 needs to be reset</summary>
    private bool rst5 = false;
    /// <summary>State variable set while Select 6 has not finished</summary>
    private int idx6;
    /// <summary>State variable set while the Select 6 needs to be reset</summary>
    private bool rst6 = false;
    /// <summary>State variable set while the Action 7 needs to be reset</summary>
    private bool rst7 = false;
    /// <summary>State variable set while the Action 8 needs to be reset</summary>
    private bool rst8 = false;
    /// <summary>State variable set while the Action 9 needs to be reset</summary>
    private bool rst9 = false;
    /// <summary>State variable set while the Action 10 needs to be reset</summary>
    private bool rst10 = false;
    /// <summary>State variable set while the Action 11 needs to be reset</summary>
    private bool rst11 = false;
    /// <summary>State variable set while the Action 12 needs to be reset</summary>
    private bool rst12 = false;
    /// <summary>State variable set while the Action 13 needs to be reset</summary>
    private bool rst13 = false;

    /// <summary>Construct a runnable instance of BehaviourLibraryNPC/FWarriorChase</summary>
    /// <param name="agent">Agent that this tree is being built for</param>
    /// <param name="reflectAgent">flag to indicate whether forward methods should be searched for on agent object</param>
    internal BTBehaviourLibraryNPCT2(IAgent agent, bool reflectAgent)
    {
        // Control value for ticking
        activeComponent = -1;
        activeID = -1;
        activeStringParameter = string.Empty;
        activeContext = BLBehaviourLibraryNPC.ContextType.Unknown;
        lastTickedAction = BLBehaviourLibraryNPC.ActionType.Unknown;
        lastTickedDecorator = BLBehaviourLibraryNPC.DecoratorType.Unknown;
        
        // Control variables for execution
        init2 = true;
        init3 = true;
        init5 = true;
        init6 = true;
        init7 = true;
        init8 = true;
        init9 = true;
        init10 = true;
        init11 = true;
        init12 = true;
        init13 = true;

        // Initialize
        Core.Init();

        // Call the shared initialization
        Init(agent);

        // Reflect the library methods if requested
        if (reflectAgent)
        {
            // Reflection runs after Init so forwards found on the agent take effect; forwards set
            // later with SetTickForward and similar override them.
            ReflectForwards(agent);
        }
    }

    /// <summary>Construct a runnable instance of BehaviourLibraryNPC/FWarriorChase</summary>
    /// <param name="agent">Agent that this tree is being built for</param>
    internal BTBehaviourLibraryNPCT2(IAgent agent)
        : this(agent, true)
    {
    }

    #region Internal State Data, Sequences and Selectors only
    /// <summary>State variable for which component was last ticked</summary>
    private int activeComponent = -1;
    /// <summary>State variable for which ID was last ticked in a Tick or Reset method</summary>
    private int activeID = -1;
    /// <summary>State variable for a identifier based parameter to AgentAction tasks</summary>
    private string activeStringParameter = string.Empty;
    /// <summary>Active context for active descendant random components</summary>
    private BLBehaviourLibraryNPC.ContextType activeContext = BLBehaviourLibraryNPC.ContextType.Unknown;
    /// <summary>Last ticked Action task</summary>
    private BLBehaviourLibraryNPC.ActionType lastTickedAction = BLBehaviourLibraryNPC.ActionType.Unknown;
    /// <summary>Last ticked Decorator task</summary>
    private BLBehaviourLibraryNPC.DecoratorType lastTickedDecorator = BLBehaviourLibraryNPC.DecoratorType.Unknown;
    #endregion
    #endregion

    #region Private State Data, Sequences and Selectors only
    /// <summary>State variable for the state of Action 2</summary>
    private bool init2 = true;
    /// <summary>State variable for the state of Action 3</summary>
    private bool init3 = true;
    /// <summary>State variable for the state of Action 5</summary>
    private bool init5 = true;
    /// <summary>State variable for the state of Select 6</summary>
    private bool init6 = true;
    /// <summary>State variable for the state of Action 7</summary>
    private bool init7 = true;
    /// <summary>State variable for the state of Action 8</summary>
    private bool init8 = true;
    /// <summary>State variable for the state of Action 9</summary>
    private bool init9 = true;
    /// <summary>State variable for the state of Action 10</summary>
    private bool init10 = true;
    /// <summary>State variable for the state of Action 11</summary>
    private bool init11 = true;
    /// <summary>State variable for the state of Action 12</summary>
    private bool init12 = true;
    /// <summary>State variable for the state of Action 13</summary>
    private bool init13 = true;
    #endregion

    /// <summary>
    /// This constructor leaves the agent and forwards unset, so every task falls back to
    /// sender.ActiveAgent until forwards are attached.
    /// </summary>
    internal BTBehaviourLibraryNPCT2()
    {
        Behave.Runtime.Core.Init();
    }

    #region Public Read-Only Properties
    /// <summary>Gets the Enum library of Action tasks</summary>
    public override Type LibraryActions
    {
        get { return typeof(BLBehaviourLibraryNPC.ActionType); }
    }

    /// <summary>Sets the active context, this will control the usage of random decorators</summary>
    public override int ActiveContext
    {
        set { activeContext = (BLBehaviourLibraryNPC.ContextType)value; }
    }

    /// <summary>Gets the ticking frequency of this tree</summary>
    public override float Frequency
    {
        // The tree asks to be ticked at a frequency of 1.
        get { return 1; }
    }

    /// <summary>State variable for a identifier based parameter to AgentAction tasks</summary>
    public override string ActiveStringParameter
    {
        get { return activeStringParameter; }
    }

    /// <summary>State variable for a return based parameter to AgentAction tasks</summary>
    public override float ActiveFloatParameter
    {
        get { return activeFloatParameter; }
    }

    /// <summary>Gets the agent currently ticking this tree</summary>
    public override Behave.Runtime.IAgent ActiveAgent
    {
        get { return activeAgent; }
    }

    /// <summary>State variable for sender object</summary>
    public override object ActiveData
    {
        get { return activeData; }
    }

    /// <summary>Sets the ID of the last ticked action</summary>
    public override int LastTickedAction
    {
        // lastTicked is shared by actions and decorators, so it holds whichever of the two was set
        // last.
        set { this.lastTickedAction = (BLBehaviourLibraryNPC.ActionType)value; this.lastTicked = (int)lastTickedAction; }
    }

    /// <summary>Sets the ID of the last ticked decorator</summary>
    public override int LastTickedDecorator
    {
        set { this.lastTickedDecorator = (BLBehaviourLibraryNPC.DecoratorType)value; this.lastTicked = (int)lastTickedDecorator; }
    }

    /// <summary>Get the Name of this Behave Tree</summary>
    public override string Name
    {
        get { return "NPC/FWarriorChase"; }
    }

    /// <summary>
    /// ToString accessor for Behave Trees which specifies the library.path
    /// </summary>
    /// <returns>Name of this instance</returns>
    public override string ToString()
    {
        return this.Name;
    }

    public override int ActiveComponent
    {
        get { return activeComponent; }
    }

    public override Tree ActiveReferenceTree
    {
        get { return activeReferenceTree; }
    }

    public override byte[] AssetData
    {
        get { return null; }
    }

    public override bool Plugged
    {
        get { return true; }
        set { }
    }
    #endregion

    #region Public Methods
    /// <summary>Sets the state variables for an active component</summary>
    /// <param name="id">identifier of the active component</param>
    private void SetActiveComponent(int id)
    {
        activeComponent = id;
        // Switching component clears the reference tree, since this tree ticks no subtrees.
        activeReferenceTree = null;
    }

    /// <summary>Activates the Behave Tree instance</summary>
    /// <param name="sender">the agent ticking this tree instance</param>
    /// <param name="data">data object from the agent ticking this tree instance</param>
    /// <returns>A Behave Result</returns>
    public override Behave.Runtime.BehaveResult Tick(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        // tickActive blocks Reset from running inside this tick; a Reset call made meanwhile only
        // sets resetRequest, acted on after Tick0 returns.
        tickActive = true;
        activeAgent = agent;
        activeData = data;
        lastTickTime = Behave.Runtime.Resources.Time;
        BehaveResult result = Tick0(sender);
        // activeData and activeAgent are cleared so they are only valid while a tick or reset is
        // in progress.
        activeData = null;
        activeAgent = null;
        tickActive = false;

        #region Act on Reset Requests
        // A reset requested during the tick runs here, after tickActive is cleared, so the
        // returned result is that of the tick before the reset.
        if (resetRequest)
        {
            Reset(agent, sender, data);
        }
        #endregion

        return result;
    }

    /// <summary>Reset the Behave Tree instance</summary>
    /// <param name="sender">the agent ticking this tree instance</param>
    /// <param name="data">data object from the agent ticking this tree instance</param>
    public override void Reset(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        // Check for a tick in-tick situation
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
        // Last ticked records and the context go back to Unknown so a reset tree reports no prior
        // task or context.
        lastTickedAction = BLBehaviourLibraryNPC.ActionType.Unknown;
        lastTickedDecorator = BLBehaviourLibraryNPC.DecoratorType.Unknown;
        activeContext = BLBehaviourLibraryNPC.ContextType.Unknown;
    }
    #endregion

    #region Library Agent Action methods
    /// <summary>Execute an Action task through this Behave Tree</summary>
    /// <param name="id">identifer of the action, from the BLBehaviourLibraryNPC.ActionType</param>
    /// <param name="init">a flag for the first execution of the Action</param>
    /// <param name="sender">calling agent of the action task, used to query active agent</param>
    /// <param name="stringParameter">string parameter configured for this Action instance</param>
    /// <param name="floatParameter">float parameter configured for this Action instance</param>
    /// <returns>Behave Result, reflects completion of the Action</returns>
    public override Behave.Runtime.BehaveResult TickAgent(int id, bool init, Behave.Runtime.Tree sender, string stringParameter, float floatParameter)
    {
        // Failure is the fallback result for an unknown id or a failing Init forward.
        BehaveResult result = BehaveResult.Failure;
        activeID = id;
        this.init = init;
        activeStringParameter = stringParameter;
        activeFloatParameter = floatParameter;
        switch (id)
        {
            // An id not bound in this library logs an error and fails the task instead of
            // throwing.
            default:
                Behave.Runtime.Resources.LogError("Tree evaluation error: Invalid ID: " + id);
                result = BehaveResult.Failure;
                break;
            case 8:
                // The Init forward runs only on the first tick of the task; its Failure skips the
                // Tick forward entirely. A missing Init forward is not an error.
                if (init && AIFSeekTarget!=null)
                {
                    if (AIFSeekTarget(sender) == BehaveResult.Failure)
                    {
                        result = BehaveResult.Failure;
                        break;
                    }
                }
                // Without a Tick forward the tick goes to the active agent itself, so ticking
                // needs sender.ActiveAgent to be set.
                result = ATFSeekTarget != null ? (result = ATFSeekTarget(sender)) : sender.ActiveAgent.Tick(sender);
                break;
            case 10:
                if (init && AIFStartAnimation!=null)
                {
                    if (AIFStartAnimation(sender) == BehaveResult.Failure)
                    {
                        result = BehaveResult.Failure;
                        break;
                    }
                }
                result = ATFStartAnimation != null ? (result = ATFStartAnimation(sender)) : sender.ActiveAgent.Tick(sender);
                break;
            case 11:
                if (init && AIFStop!=null)
                {
                    if (AIFStop(sender) == BehaveResult.Failure)
                    {
                        result = BehaveResult.Failure;
                        break;
                    }
                }
                result = ATFStop != null ? (result = ATFStop(sender)) : sender.ActiveAgent.Tick(sender);
                break;
            case 12:
                if (init && AIFWait!=null)
                {
                    if (AIFWait(sender) == BehaveResult.Failure)
                    {
                        result = BehaveResult.Failure;
                        break;
                    }
                }
                result = ATFWait != null ? (result = ATFWait(sender)) : sender.ActiveAgent.Tick(sender);
                break;
            case 2:
                if (init && AIFAttack!=null)
                {
                    if (AIFAttack(sender) == BehaveResult.Failure)
                    {
                        result = BehaveResult.Failure;
                        break;
                    }
                }
                result = ATFAttack != null ? (result = ATFAttack(sender)) : sender.ActiveAgent.Tick(sender);
                break;
        }
        // Parameters are cleared after each call, so ActiveStringParameter and
        // ActiveFloatParameter are only valid while a forward runs.
        activeID = -1;
        activeStringParameter = string.Empty;
        activeFloatParameter = 0.0f;
        return result;
    }

    /// <summary>Reset an Action task through this Behave Tree</summary>
    /// <param name="id">identifer of the action, from the BLBehaviourLibraryNPC.ActionType</param>
    /// <param name="sender">calling agent of the action task, used to query active agent</param>
    /// <param name="stringParameter">string parameter configured for this Action instance</param>
    /// <param name="floatParameter">float parameter configured for this Action instance</param>
    public override void ResetAgent(int id, Behave.Runtime.Tree sender, string stringParameter, float floatParameter)
    {
        activeID = id;
        activeStringParameter = stringParameter;
        activeFloatParameter = floatParameter;
        switch (id)
        {
            case 8:
                // A Reset forward replaces the agent reset; returning here skips
                // sender.ActiveAgent.Reset and also leaves the string and float parameters
                // uncleared.
                if(ARFSeekTarget!=null)
                {
                    ARFSeekTarget(sender);
                    activeID = -1;
                    return;
                }
                break;
            case 10:
                if(ARFStartAnimation!=null)
                {
                    ARFStartAnimation(sender);
                    activeID = -1;
                    return;
                }
                break;
            case 11:
                if(ARFStop!=null)
                {
                    ARFStop(sender);
                    activeID = -1;
                    return;
                }
                break;
            case 12:
                if(ARFWait!=null)
                {
                    ARFWait(sender);
                    activeID = -1;
                    return;
                }
                break;
            case 2:
                if(ARFAttack!=null)
                {
                    ARFAttack(sender);
                    activeID = -1;
                    return;
                }
                break;
        }
        // Cancel agent actions
        sender.ActiveAgent.Reset(sender);
        activeID = -1;
        activeStringParameter = string.Empty;
        activeFloatParameter = 0.0f;
    }
    #endregion

    #region Library Agent forward setter methods
    /// <summary>Attaches an initialization callback to an agent task</summary>
    /// <param name="id">identifier for an agent task in this library</param>
    /// <param name="init">function to execute when an agent task is invoked</param>
    /// <returns>flag to indicate whether the operation was successful</returns>
    public override bool SetInitForward(int id , Behave.Runtime.TickForward init)
    {
        // Ids 2, 8, 10, 11 and 12 match the cases in TickAgent and ResetAgent; any other id is
        // rejected with false and nothing is stored. Passing null removes a forward.
        switch(id)
        {
            case 8:
                AIFSeekTarget = init;
                break;
            case 10:
                AIFStartAnimation = init;
                break;
            case 11:
                AIFStop = init;
                break;
            case 12:
                AIFWait = init;
                break;
            case 2:
                AIFAttack = init;
                break;
            default:
                return false;
        }
        return true;
    }

    /// <summary>Attaches a tick based logic callback to an agent task</summary>
    /// <param name="id">identifier for an agent task in this library</param>
    /// <param name="tick">function to execute when an agent task is invoked</param>
    /// <returns>flag to indicate whether the operation was successful</returns>
    public override bool SetTickForward(int id , Behave.Runtime.TickForward tick)
    {
        switch(id)
        {
            case 8:
                ATFSeekTarget = tick;
                break;
            case 10:
                ATFStartAnimation = tick;
                break;
            case 11:
                ATFStop = tick;
                break;
            case 12:
                ATFWait = tick;
                break;
            case 2:
                ATFAttack = tick;
                break;
            default:
                return false;
        }
        return true;
    }

    /// <summary>Attaches an reset callback to an agent task</summary>
    /// <param name="id">identifier for an agent task in this library</param>
    /// <param name="reset">function to execute when an agent task is reset</param>
    /// <returns>flag to indicate whether the operation was successful</returns>
    public override bool SetResetForward(int id , Behave.Runtime.ResetForward reset)
    {
        switch(id)
        {
            case 8:
                ARFSeekTarget = reset;
                break;
            case 10:
                ARFStartAnimation = reset;
                break;
            case 11:
                ARFStop = reset;
                break;
            case 12:
                ARFWait = reset;
                break;
            case 2:
                ARFAttack = reset;
                break;
            default:
                return false;
        }
        return true;
    }

    /// <summary>Uses reflection to find agent task methods on the target object</summary>
    /// <param name="target">target agent object to reflect methods on</param>
    public override void ReflectForwards(object target)
    {
        // A null target leaves all forwards unset, so every task falls back to the agent's own
        // Tick and Reset.
        if(target != null)
        {
            // Each method name is paired with the id used by TickAgent; changing a pair here makes
            // the task call a different method.
            base.ReflectForwards(target, 11, "StopAction");
            base.ReflectForwards(target, 10, "StartAnimationAction");
            base.ReflectForwards(target, 12, "WaitAction");
            base.ReflectForwards(target, 8, "SeekTargetAction");
            base.ReflectForwards(target, 2, "AttackAction");
        }
    }
    #endregion

    #region Tick based methods
    private Behave.Runtime.BehaveResult Tick0(Behave.Runtime.Tree sender)
    {
        // rst0 marks this sequence dirty so Reset0 does real work; Reset0 returns early when
        // nothing has been ticked since the last reset.
        rst0 = true;
        SetActiveComponent(0);
        BehaveResult result;
        switch (idx0)
        {
            // An index past the last child means the sequence already finished; it resets and
            // reports Success. The same holds for the other sequences.
            default:
                Reset0(sender);
            return BehaveResult.Success;
            case 0:
            result = Tick1(sender);
            break;
            case 1:
            result = Tick4(sender);
            break;
        }
        switch (result)
        {
            case BehaveResult.Success:
                idx0++;
                if (idx0 >= 2)
                {
                    Reset0(sender);
                    return BehaveResult.Success;
                }
                else if ((idx0 - 1) == 1)
                {
                    return Tick0(sender);
                }
            return BehaveResult.Running;
            case BehaveResult.Failure:
                Reset0(sender);
            return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }

    private void Reset0(Behave.Runtime.Tree sender)
    {
        // The guard makes repeated resets cheap and stops ResetAgent from being sent for tasks
        // that never ran.
        if(!rst0)
        {
            return;
        }
        idx0 = 0;
        Reset1(sender);
        Reset4(sender);
        rst0 = false;
    }

    private Behave.Runtime.BehaveResult Tick1(Behave.Runtime.Tree sender)
    {
        rst1 = true;
        SetActiveComponent(1);
        BehaveResult result;
        switch (idx1)
        {
            default:
                Reset1(sender);
            return BehaveResult.Success;
            case 0:
            result = Tick2(sender);
            break;
            case 1:
            result = Tick3(sender);
            break;
        }
        switch (result)
        {
            case BehaveResult.Success:
                idx1++;
                if (idx1 >= 2)
                {
                    Reset1(sender);
                    return BehaveResult.Success;
                }
            // Sequence 1 does not re-enter itself, so the seek step starts one tick after the walk
            // animation succeeds.
            return BehaveResult.Running;
            case BehaveResult.Failure:
                Reset1(sender);
            return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }

    private void Reset1(Behave.Runtime.Tree sender)
    {
        if(!rst1)
        {
            return;
        }
        idx1 = 0;
        Reset2(sender);
        Reset3(sender);
        rst1 = false;
    }

    private Behave.Runtime.BehaveResult Tick2(Behave.Runtime.Tree sender)
    {
        rst2 = true;
        SetActiveComponent(2);
        // Action id 10 with the animation name as its string parameter; the same pair must be
        // passed in Reset2 so the reset matches the started task.
        BehaveResult nodeResult = sender.TickAgent(10, init2, sender, "walkSword", 0.0f);
        sender.LastTickedAction = (int)BLBehaviourLibraryNPC.ActionType.StartAnimationAction;
        // init2 is true again after any finished tick, so the next tick of this node calls the
        // Init forward again.
        init2 = nodeResult!=BehaveResult.Running;
        switch (nodeResult)
        {
            case BehaveResult.Success:
                Reset2(sender);
                return BehaveResult.Success;
            case BehaveResult.Failure:
                Reset2(sender);
                return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }

    private void Reset2(Behave.Runtime.Tree sender)
    {
        if(!rst2)
        {
            return;
        }
        init2 = true;
        sender.ResetAgent(10, sender, "walkSword", 0.0f);
        rst2 = false;
    }

    private Behave.Runtime.BehaveResult Tick3(Behave.Runtime.Tree sender)
    {
        rst3 = true;
        SetActiveComponent(3);
        // Seek action with a float parameter of 3.0, handed to the forward through
        // ActiveFloatParameter.
        BehaveResult nodeResult = sender.TickAgent(8, init3, sender, string.Empty, 3.0f);
        sender.LastTickedAction = (int)BLBehaviourLibraryNPC.ActionType.SeekTargetAction;
        init3 = nodeResult!=BehaveResult.Running;
        switch (nodeResult)
        {
            case BehaveResult.Success:
                Reset3(sender);
                return BehaveResult.Success;
            case BehaveResult.Failure:
                Reset3(sender);
                return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }

    private void Reset3(Behave.Runtime.Tree sender)
    {
        if(!rst3)
        {
            return;
        }
        init3 = true;
        // Parameters match Tick3 so the reset forward sees the same values as the tick.
        sender.ResetAgent(8, sender, string.Empty, 3.0f);
        rst3 = false;
    }

    private Behave.Runtime.BehaveResult Tick4(Behave.Runtime.Tree sender)
    {
        rst4 = true;
        SetActiveComponent(4);
        BehaveResult result;
        switch (idx4)
        {
            default:
                Reset4(sender);
            return BehaveResult.Success;
            case 0:
            result = Tick5(sender);
            break;
            case 1:
            result = Tick6(sender);
            break;
            case 2:
            result = Tick12(sender);
            break;
            case 3:
            result = Tick13(sender);
            break;
        }
        switch (result)
        {
            case BehaveResult.Success:
                idx4++;
                if (idx4 >= 4)
                {
                    Reset4(sender);
                    return BehaveResult.Success;
                }
                else if ((idx4 - 1) == 0)
                {
                    return Tick4(sender);
                }
                else if ((idx4 - 1) == 2)
                {
                    return Tick4(sender);
                }
                else if ((idx4 - 1) == 3)
                {
                    return Tick4(sender);
                }
            return BehaveResult.Running;
            case BehaveResult.Failure:
                Reset4(sender);
            return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }

    private void Reset4(Behave.Runtime.Tree sender)
    {
        // Reset4 resets every child, not only the active one; each child's own rst flag skips
        // those that never ran.
        if(!rst4)
        {
            return;
        }
        idx4 = 0;
        Reset5(sender);
        Reset6(sender);
        Reset12(sender);
        Reset13(sender);
        rst4 = false;
    }

    private Behave.Runtime.BehaveResult Tick5(Behave.Runtime.Tree sender)
    {
        rst5 = true;
        SetActiveComponent(5);
        BehaveResult nodeResult = sender.TickAgent(11, init5, sender, string.Empty, 0.0f);
        sender.LastTickedAction = (int)BLBehaviourLibraryNPC.ActionType.StopAction;
        init5 = nodeResult!=BehaveResult.Running;
        switch (nodeResult)
        {
            case BehaveResult.Success:
                Reset5(sender);
                return BehaveResult.Success;
            case BehaveResult.Failure:
                Reset5(sender);
                return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }

    private void Reset5(Behave.Runtime.Tree sender)
    {
        if(!rst5)
        {
            return;
        }
        init5 = true;
        sender.ResetAgent(11, sender, string.Empty, 0.0f);
        rst5 = false;
    }

    private Behave.Runtime.BehaveResult Tick6(Behave.Runtime.Tree sender)
    {
        rst6 = true;
        SetActiveComponent(6);
        if(init6)
        {
            // Runs only on the first tick of this selector (init6 true); while a chosen child is
            // Running, init6 stays false so the same child keeps ticking instead of re-querying
            // priorities every tick.
            switch((BLBehaviourLibraryNPC.PriorityType)sender.ActiveAgent.SelectTopPriority(sender, new int[] { 0, 1, 2, 5, 6, 7, 8, 9, 10, 11 }))
            {
                case BLBehaviourLibraryNPC.PriorityType.PriorityOutput1:
                    idx6 = 7;
                break;
                case BLBehaviourLibraryNPC.PriorityType.PriorityOutput2:
                    idx6 = 8;
                break;
                case BLBehaviourLibraryNPC.PriorityType.PriorityOutput3:
                    idx6 = 9;
                break;
                case BLBehaviourLibraryNPC.PriorityType.PriorityOutput4:
                    idx6 = 10;
                break;
                case BLBehaviourLibraryNPC.PriorityType.PriorityOutput5:
                    idx6 = 11;
                break;
                case BLBehaviourLibraryNPC.PriorityType.Unknown:
                    // An Unknown or any unmapped priority result fails the whole selector without
                    // ticking a child, which in turn fails Sequence 4 and Sequence 0 and resets
                    // them.
                    return BehaveResult.Failure;
                default:
                    return BehaveResult.Failure;
            }
        }
        // If idx6 holds none of 7 to 11 here, result stays Failure and the selector resets, so a
        // stale idx6 can never tick a child.
        BehaveResult result = BehaveResult.Failure;
        switch (idx6)
        {
            case 7:
            result = Tick7(sender);
            break;
            case 8:
            result = Tick8(sender);
            break;
            case 9:
            result = Tick9(sender);
            break;
            case 10:
            result = Tick10(sender);
            break;
            case 11:
            result = Tick11(sender);
            break;
        }
        switch (result)
        {
            case BehaveResult.Success:
                Reset6(sender);
            return BehaveResult.Success;
            case BehaveResult.Failure:
                Reset6(sender);
            return BehaveResult.Failure;
            case BehaveResult.Running:
                // Latching init6 to false only on Running keeps the priority choice until the
                // chosen attack animation finishes; Success and Failure go through Reset6, which
                // sets init6 back to true.
                init6 = false;
            return BehaveResult.Running;
        }
        return BehaveResult.Failure;
    }

    private void Reset6(Behave.Runtime.Tree sender)
    {
        if(!rst6)
        {
            return;
        }
        init6 = true;
        // idx6 is zeroed so the next selection starts from no child; it is only meaningful after
        // the priority switch sets it to 7 to 11.
        idx6 = 0;
        Reset7(sender);
        Reset8(sender);
        Reset9(sender);
        Reset10(sender);
        Reset11(sender);
        rst6 = false;
    }

    private Behave.Runtime.BehaveResult Tick7(Behave.Runtime.Tree sender)
    {
        rst7 = true;
        SetActiveComponent(7);
        BehaveResult nodeResult = sender.TickAgent(10, init7, sender, "swordKick", 0.0f);
        sender.LastTickedAction = (int)BLBehaviourLibraryNPC.ActionType.StartAnimationAction;
        init7 = nodeResult!=BehaveResult.Running;
        switch (nodeResult)
        {
            case BehaveResult.Success:
                Reset7(sender);
                return BehaveResult.Success;
            case BehaveResult.Failure:
                Reset7(sender);
                return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }

    private void Reset7(Behave.Runtime.Tree sender)
    {
        if(!rst7)
        {
            return;
        }
        init7 = true;
        sender.ResetAgent(10, sender, "swordKick", 0.0f);
        rst7 = false;
    }

    private Behave.Runtime.BehaveResult Tick8(Behave.Runtime.Tree sender)
    {
        rst8 = true;
        SetActiveComponent(8);
        BehaveResult nodeResult = sender.TickAgent(10, init8, sender, "swordStrike1", 0.0f);
        sender.LastTickedAction = (int)BLBehaviourLibraryNPC.ActionType.StartAnimationAction;
        init8 = nodeResult!=BehaveResult.Running;
        switch (nodeResult)
        {
            case BehaveResult.Success:
                Reset8(sender);
                return BehaveResult.Success;
            case BehaveResult.Failure:
                Reset8(sender);
                return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }

    private void Reset8(Behave.Runtime.Tree sender)
    {
        if(!rst8)
        {
            return;
        }
        init8 = true;
        sender.ResetAgent(10, sender, "swordStrike1", 0.0f);
        rst8 = false;
    }

    private Behave.Runtime.BehaveResult Tick9(Behave.Runtime.Tree sender)
    {
        rst9 = true;
        SetActiveComponent(9);
        BehaveResult nodeResult = sender.TickAgent(10, init9, sender, "swordStrike2", 0.0f);
        sender.LastTickedAction = (int)BLBehaviourLibraryNPC.ActionType.StartAnimationAction;
        init9 = nodeResult!=BehaveResult.Running;
        switch (nodeResult)
        {
            case BehaveResult.Success:
                Reset9(sender);
                return BehaveResult.Success;
            case BehaveResult.Failure:
                Reset9(sender);
                return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }

    private void Reset9(Behave.Runtime.Tree sender)
    {
        if(!rst9)
        {
            return;
        }
        init9 = true;
        sender.ResetAgent(10, sender, "swordStrike2", 0.0f);
        rst9 = false;
    }

    private Behave.Runtime.BehaveResult Tick10(Behave.Runtime.Tree sender)
    {
        rst10 = true;
        SetActiveComponent(10);
        BehaveResult nodeResult = sender.TickAgent(10, init10, sender, "swordStrike3", 0.0f);
        sender.LastTickedAction = (int)BLBehaviourLibraryNPC.ActionType.StartAnimationAction;
        init10 = nodeResult!=BehaveResult.Running;
        switch (nodeResult)
        {
            case BehaveResult.Success:
                Reset10(sender);
                return BehaveResult.Success;
            case BehaveResult.Failure:
                Reset10(sender);
                return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }

    private void Reset10(Behave.Runtime.Tree sender)
    {
        if(!rst10)
        {
            return;
        }
        init10 = true;
        sender.ResetAgent(10, sender, "swordStrike3", 0.0f);
        rst10 = false;
    }

    private Behave.Runtime.BehaveResult Tick11(Behave.Runtime.Tree sender)
    {
        rst11 = true;
        SetActiveComponent(11);
        BehaveResult nodeResult = sender.TickAgent(10, init11, sender, "swordStrike4", 0.0f);
        sender.LastTickedAction = (int)BLBehaviourLibraryNPC.ActionType.StartAnimationAction;
        init11 = nodeResult!=BehaveResult.Running;
        switch (nodeResult)
        {
            case BehaveResult.Success:
                Reset11(sender);
                return BehaveResult.Success;
            case BehaveResult.Failure:
                Reset11(sender);
                return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }

    private void Reset11(Behave.Runtime.Tree sender)
    {
        if(!rst11)
        {
            return;
        }
        init11 = true;
        sender.ResetAgent(10, sender, "swordStrike4", 0.0f);
        rst11 = false;
    }

    private Behave.Runtime.BehaveResult Tick12(Behave.Runtime.Tree sender)
    {
        rst12 = true;
        SetActiveComponent(12);
        BehaveResult nodeResult = sender.TickAgent(2, init12, sender, string.Empty, 0.0f);
        sender.LastTickedAction = (int)BLBehaviourLibraryNPC.ActionType.AttackAction;
        init12 = nodeResult!=BehaveResult.Running;
        switch (nodeResult)
        {
            case BehaveResult.Success:
                Reset12(sender);
                return BehaveResult.Success;
            case BehaveResult.Failure:
                Reset12(sender);
                return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }

    private void Reset12(Behave.Runtime.Tree sender)
    {
        if(!rst12)
        {
            return;
        }
        init12 = true;
        sender.ResetAgent(2, sender, string.Empty, 0.0f);
        rst12 = false;
    }

    private Behave.Runtime.BehaveResult Tick13(Behave.Runtime.Tree sender)
    {
        rst13 = true;
        SetActiveComponent(13);
        // Wait action with a float parameter of 0.1, exposed through ActiveFloatParameter while
        // TickAgent dispatches to id 12; the wait length is whatever the Wait forward or the agent
        // makes of that value.
        BehaveResult nodeResult = sender.TickAgent(12, init13, sender, string.Empty, 0.1f);
        sender.LastTickedAction = (int)BLBehaviourLibraryNPC.ActionType.WaitAction;
        init13 = nodeResult!=BehaveResult.Running;
        switch (nodeResult)
        {
            case BehaveResult.Success:
                Reset13(sender);
                return BehaveResult.Success;
            case BehaveResult.Failure:
                Reset13(sender);
                return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }

    private void Reset13(Behave.Runtime.Tree sender)
    {
        if(!rst13)
        {
            return;
        }
        init13 = true;
        sender.ResetAgent(12, sender, string.Empty, 0.1f);
        rst13 = false;
    }
    #endregion
}
