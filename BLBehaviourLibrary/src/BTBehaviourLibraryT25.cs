/// <summary>
/// Runs one fixed behaviour tree for an agent. Tick enters at Tick0 and walks nested TickN/ResetN
/// pairs. Each numbered node keeps its own cursor (idxN), first-tick flag (initN) and reset-needed
/// flag (rstN) in fields, so evaluation resumes where it stopped on the next call. Leaf actions and
/// decorators go through TickAgent and ResetAgent, which use forwards bound by the Set*Forward
/// methods or ReflectForwards and otherwise call the agent's own methods. Five nodes hand off to
/// held sub-tree instances. A Reset that arrives during Tick is put off until that Tick ends.
/// </summary>
public class BTBehaviourLibraryT25 : Behave.Runtime.Tree
{
    /// <summary>
    /// Number of the node last entered through SetActiveComponent. It stays -1 until the first tick
    /// reaches Tick0 and is never set back to -1 afterwards.
    /// </summary>
    int activeComponent = -1;
    /// <summary>
    /// Id being dispatched by TickAgent or ResetAgent. Both set it back to -1 when they finish, so
    /// -1 means no leaf call is in progress.
    /// </summary>
    int activeID = -1;
    /// <summary>
    /// String parameter of the leaf call in progress, read through ActiveStringParameter. TickAgent
    /// empties it again afterwards.
    /// </summary>
    string activeStringParameter = string.Empty;
    /// <summary>
    /// Float parameter of the leaf call in progress. The nodes of this tree pass 0, 8 or 0.1 here,
    /// and TickAgent sets it back to 0 afterwards.
    /// </summary>
    float activeFloatParameter;
    /// <summary>
    /// Written only through the ActiveContext setter; a completed Reset sets it back to Unknown.
    /// </summary>
    BLBehaviourLibrary.ContextType activeContext = BLBehaviourLibrary.ContextType.Unknown;
    /// <summary>
    /// Written through the LastTickedAction setter; a completed Reset returns it to Unknown, as it
    /// does lastTickedDecorator.
    /// </summary>
    BLBehaviourLibrary.ActionType lastTickedAction = BLBehaviourLibrary.ActionType.Unknown;
    BLBehaviourLibrary.DecoratorType lastTickedDecorator = BLBehaviourLibrary.DecoratorType.Unknown;
    /// <summary>
    /// Agent and data of the Tick or Reset in progress. Both are set to null as soon as that call
    /// returns, so outside it ActiveAgent and ActiveData read null.
    /// </summary>
    Behave.Runtime.IAgent activeAgent;
    object activeData;
    /// <summary>
    /// Sub-tree that SetActiveComponent chose for the node being evaluated, or null when that node
    /// holds no sub-tree.
    /// </summary>
    Behave.Runtime.Tree activeReferenceTree;
    /// <summary>
    /// Time read from Behave.Runtime.Resources.Time at the start of the most recent Tick.
    /// </summary>
    float lastTickTime;
    /// <summary>
    /// Integer form of whichever of lastTickedAction or lastTickedDecorator was set last, because
    /// both setters overwrite it.
    /// </summary>
    int lastTicked;
    /// <summary>
    /// Backs Plugged and starts true. Node debug breaks clear sender.Plugged to pause a node; in
    /// this class only the setter can make it true again.
    /// </summary>
    bool m_Plugged = true;
    /// <summary>
    /// True only while Tick is evaluating. Reset checks it and defers itself, so node state is not
    /// cleared under nodes that are still running.
    /// </summary>
    bool tickActive = false;
    /// <summary>
    /// Set by a Reset that arrived during Tick. Tick then carries out that reset once evaluation
    /// has finished.
    /// </summary>
    bool resetRequest = false;
    /// <summary>
    /// Copy of the init argument of the latest TickAgent call; unlike the parameters, it is not
    /// cleared after the call.
    /// </summary>
    bool init;
    /// <summary>
    /// First-tick flag of the WhileAlive decorator node (Tick1). It is true after construction or
    /// Reset1 and is cleared once the node returns Running, so the decorator's init step runs once
    /// per activation.
    /// </summary>
    bool init1 = true;
    /// <summary>
    /// init3, init5, init7, init9 and init11 play the same role for the decorator nodes at Tick3,
    /// Tick5, Tick7, Tick9 and Tick11.
    /// </summary>
    bool init3 = true;
    bool init5 = true;
    /// <summary>
    /// Sub-tree instance ticked by node 6. It is created once with this tree and reused, and its
    /// progress is kept between ticks until Reset6.
    /// </summary>
    BTBehaviourLibraryT30 ref6 = new BTBehaviourLibraryT30();
    bool init7 = true;
    bool init9 = true;
    /// <summary>
    /// Sub-tree ticked by node 10, which sits under the WhileHealth decorator.
    /// </summary>
    BTBehaviourLibraryT26 ref10 = new BTBehaviourLibraryT26();
    bool init11 = true;
    /// <summary>
    /// Sub-tree ticked by node 12, which sits under the WhileNotHealth decorator.
    /// </summary>
    BTBehaviourLibraryT28 ref12 = new BTBehaviourLibraryT28();
    /// <summary>
    /// Same type as ref6 but a separate instance, so node 13 keeps its progress apart from node 6.
    /// </summary>
    BTBehaviourLibraryT30 ref13 = new BTBehaviourLibraryT30();
    /// <summary>
    /// Sub-tree ticked by node 14, the second child of the root sequence.
    /// </summary>
    BTBehaviourLibraryT27 ref14 = new BTBehaviourLibraryT27();
    /// <summary>
    /// Set in the constructor right after registering with the debugger. SetActiveComponent sends
    /// debugger updates only once this is true.
    /// </summary>
    bool m_DidRegisterDebug = false;
    /// <summary>
    /// Forward delegates, three per leaf id. AIF/ATF/ARF hold the init, tick and reset handlers of
    /// actions, and DIF/DTF/DRF those of decorators. A null entry makes TickAgent and ResetAgent
    /// fall back to the agent's own methods.
    /// </summary>
    Behave.Runtime.TickForward AIFStop;
    Behave.Runtime.TickForward ATFStop;
    Behave.Runtime.ResetForward ARFStop;
    Behave.Runtime.TickForward AIFWait;
    Behave.Runtime.TickForward ATFWait;
    Behave.Runtime.ResetForward ARFWait;
    Behave.Runtime.TickForward AIFStartAnimation;
    Behave.Runtime.TickForward ATFStartAnimation;
    Behave.Runtime.ResetForward ARFStartAnimation;
    Behave.Runtime.TickForward AIFWalkRandomDir;
    Behave.Runtime.TickForward ATFWalkRandomDir;
    Behave.Runtime.ResetForward ARFWalkRandomDir;
    Behave.Runtime.TickForward AIFSeekTarget;
    Behave.Runtime.TickForward ATFSeekTarget;
    Behave.Runtime.ResetForward ARFSeekTarget;
    Behave.Runtime.TickForward AIFAttack;
    Behave.Runtime.TickForward ATFAttack;
    Behave.Runtime.ResetForward ARFAttack;
    Behave.Runtime.TickForward AIFEvadeTarget;
    Behave.Runtime.TickForward ATFEvadeTarget;
    Behave.Runtime.ResetForward ARFEvadeTarget;
    Behave.Runtime.TickForward AIFDieEffect;
    Behave.Runtime.TickForward ATFDieEffect;
    Behave.Runtime.ResetForward ARFDieEffect;
    Behave.Runtime.TickForward AIFNotifyDeath;
    Behave.Runtime.TickForward ATFNotifyDeath;
    Behave.Runtime.ResetForward ARFNotifyDeath;
    Behave.Runtime.TickForward AIFAdjustExperience;
    Behave.Runtime.TickForward ATFAdjustExperience;
    Behave.Runtime.ResetForward ARFAdjustExperience;
    Behave.Runtime.TickForward AIFDestroy;
    Behave.Runtime.TickForward ATFDestroy;
    Behave.Runtime.ResetForward ARFDestroy;
    /// <summary>
    /// Decorator forwards, keyed by DecoratorType values and set through the same three switches as
    /// the action forwards.
    /// </summary>
    Behave.Runtime.TickForward DIFDuration;
    Behave.Runtime.TickForward DTFDuration;
    Behave.Runtime.ResetForward DRFDuration;
    Behave.Runtime.TickForward DIFWhileAlive;
    Behave.Runtime.TickForward DTFWhileAlive;
    Behave.Runtime.ResetForward DRFWhileAlive;
    Behave.Runtime.TickForward DIFWhileTargetNotInRange;
    Behave.Runtime.TickForward DTFWhileTargetNotInRange;
    Behave.Runtime.ResetForward DRFWhileTargetNotInRange;
    Behave.Runtime.TickForward DIFWhileTargetInRange;
    Behave.Runtime.TickForward DTFWhileTargetInRange;
    Behave.Runtime.ResetForward DRFWhileTargetInRange;
    Behave.Runtime.TickForward DIFWhileHealth;
    Behave.Runtime.TickForward DTFWhileHealth;
    Behave.Runtime.ResetForward DRFWhileHealth;
    Behave.Runtime.TickForward DIFWhileNotHealth;
    Behave.Runtime.TickForward DTFWhileNotHealth;
    Behave.Runtime.ResetForward DRFWhileNotHealth;
    Behave.Runtime.TickForward DIFWhileNotCreative;
    Behave.Runtime.TickForward DTFWhileNotCreative;
    Behave.Runtime.ResetForward DRFWhileNotCreative;
    /// <summary>
    /// Cursor of the root sequence at node 0: 0 runs Tick1 and 1 runs Tick14. It survives between
    /// ticks, and Reset0 sets it back to 0.
    /// </summary>
    int idx0;
    /// <summary>
    /// rstN is true once node N has been ticked since its last reset. ResetN returns at once while
    /// it is false, so branches that were never reached are not reset and leaf resets are not
    /// repeated.
    /// </summary>
    bool rst0;
    bool rst1;
    /// <summary>
    /// Cursor of the sequence at node 2: 0 runs Tick3, 1 runs Tick13.
    /// </summary>
    int idx2;
    bool rst2;
    bool rst3;
    /// <summary>
    /// Cursor of the sequence at node 4: 0 runs Tick5, 1 runs Tick7.
    /// </summary>
    int idx4;
    bool rst4;
    bool rst5;
    bool rst6;
    bool rst7;
    /// <summary>
    /// Cursor of the sequence at node 8: 0 runs Tick9, 1 runs Tick11.
    /// </summary>
    int idx8;
    bool rst8;
    bool rst9;
    bool rst10;
    bool rst11;
    bool rst12;
    bool rst13;
    bool rst14;

    // Main constructor for IAgent-initialized trees
    internal BTBehaviourLibraryT25(Behave.Runtime.IAgent agent) : this(agent, true) { }
    // Constructor for BABehaviourLibrary_BehaviourImpl-initialized trees
    internal BTBehaviourLibraryT25(BABehaviourLibrary_BehaviourImpl agent) : this((Behave.Runtime.IAgent)agent, false) { }
    // Constructor for calling directly
    internal BTBehaviourLibraryT25(Behave.Runtime.IAgent agent, bool reflectAgent)
    {
        // Initialize core services
        Behave.Runtime.Core.Init();
        // Registers this tree and its agent with the debugger. The finalizer pairs this with
        // Unregister.
        Behave.Debugger.Debugging.Register(this, agent);
        // Lets SetActiveComponent know that Debugging.Update may be called for this tree.
        m_DidRegisterDebug = true;
        // Hands the agent to the base Tree initialisation before any forwards are bound.
        base.Init(agent);

        // Initialize component forwards from implemented methods.
        if (reflectAgent)
        {
            // Only the IAgent path reflects. A BABehaviourLibrary_BehaviourImpl agent needs no
            // forwards, because TickAgent and ResetAgent call its typed Init, Tick and Reset
            // methods directly while the forwards are null.
            ReflectForwards(agent);
        }
    }

    /// <summary>
    /// Tells the runtime which enum lists the actions of this library.
    /// </summary>
    public override System.Type LibraryActions { get { return typeof(BLBehaviourLibrary.ActionType); } }
    /// <summary>
    /// Write-only. The int is cast straight to ContextType, and Reset later sets the field back to
    /// Unknown.
    /// </summary>
    public override int ActiveContext { set { activeContext = (BLBehaviourLibrary.ContextType)value; } }
    /// <summary>
    /// The same fixed value is reported for every instance of this tree.
    /// </summary>
    public override float Frequency { get { return 5.0f; } }
    public override string ActiveStringParameter { get { return activeStringParameter; } }
    public override float ActiveFloatParameter { get { return activeFloatParameter; } }
    public override Behave.Runtime.IAgent ActiveAgent { get { return activeAgent; } }
    public override object ActiveData { get { return activeData; } }
    /// <summary>
    /// Both this setter and LastTickedDecorator overwrite lastTicked. For example, setting an
    /// action and then decorator WhileAlive leaves lastTicked holding the WhileAlive value.
    /// </summary>
    public override int LastTickedAction { set { lastTickedAction = (BLBehaviourLibrary.ActionType)value; lastTicked = (int)lastTickedAction; } }
    public override int LastTickedDecorator { set { lastTickedDecorator = (BLBehaviourLibrary.DecoratorType)value; lastTicked = (int)lastTickedDecorator; } }
    /// <summary>
    /// Tree name; ToString returns the same string.
    /// </summary>
    public override string Name { get { return "MOB/SkeletonsBehaviour"; } }
    public override string ToString() { return Name; }
    public override int ActiveComponent { get { return activeComponent; } }
    public override Behave.Runtime.Tree ActiveReferenceTree { get { return activeReferenceTree; } }
    /// <summary>
    /// Finalizer that calls Unregister, pairing with the Register in the constructor.
    /// </summary>
    ~BTBehaviourLibraryT25() { Behave.Debugger.Debugging.Unregister(this); }

    /// <summary>
    /// Asset bytes are fetched from the library by index 25 on every read; nothing is cached here.
    /// </summary>
    public override byte[] AssetData { get { return BLBehaviourLibrary.TreeAssetData(25, this); } }
    /// <summary>
    /// Node debug breaks read and clear this through sender.Plugged when this tree is the sender.
    /// </summary>
    public override bool Plugged { get { return m_Plugged; } set { m_Plugged = value; } }

    /// <summary>
    /// Called at the start of every TickN with N as the id, so the debugger can follow which node
    /// is running.
    /// </summary>
    void SetActiveComponent(int id)
    {
        // Find the component ID that has a change of head, and register with the debugger.
        // This will modify the high-level tree to use the appropriate low-level tree for debugging.
        activeComponent = id;
        // Only nodes 6, 10, 12, 13 and 14 hold sub-trees. Any other id, including 0, leaves
        // activeReferenceTree null.
        switch (id)
        {
            case 6:
                activeReferenceTree = ref6;
                break;
            case 10:
                activeReferenceTree = ref10;
                break;
            case 12:
                activeReferenceTree = ref12;
                break;
            case 13:
                activeReferenceTree = ref13;
                break;
            case 14:
                activeReferenceTree = ref14;
                break;
            default:
                activeReferenceTree = null;
                break;
        }
        // A sub-tree is registered with the debugger while its ID is 0. A null result from the
        // switch skips this step.
        if (!ReferenceEquals(activeReferenceTree, null) && activeReferenceTree.ID == 0)
        {
            Behave.Debugger.Debugging.RegisterReferenceTree(activeReferenceTree);
        }
        // Skips the debugger update if the constructor never registered this tree.
        if (m_DidRegisterDebug)
        {
            Behave.Debugger.Debugging.Update(this);
        }
    }

    /// <summary>
    /// Entry point for one evaluation step. It binds the agent and data, evaluates from the root
    /// node, clears them again, and then carries out any reset requested during the step.
    /// </summary>
    public override Behave.Runtime.BehaveResult Tick(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        // Marks the tick as in progress, so a Reset called from inside node evaluation is
        // postponed.
        tickActive = true;
        activeAgent = agent;
        activeData = data;
        // Stamped before evaluation, so nodes running in this step see the same stored time.
        lastTickTime = Behave.Runtime.Resources.Time;
        // Tick0 receives sender, not this. Leaf calls, LastTickedDecorator and Plugged therefore
        // all go to the tree passed in by the caller.
        var result = Tick0(sender);
        // Cleared before any deferred reset, so ActiveAgent and ActiveData do not outlive the
        // call; Reset sets them again for its own duration.
        activeData = null;
        activeAgent = null;
        tickActive = false;
        // A reset requested mid-tick runs here with the same agent, sender and data. tickActive is
        // already false, so it is not deferred again. The result computed before the reset is
        // still the one returned.
        if (resetRequest == true)
        {
            Reset(agent, sender, data);
        }
        return result;
    }

    /// <summary>
    /// Clears node state by walking from Reset0, which descends only into nodes ticked since their
    /// last reset.
    /// </summary>
    public override void Reset(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        // While Tick is running, this only records the request; Tick calls Reset again once
        // evaluation is done.
        if (tickActive == true)
        {
            resetRequest = true;
            return;
        }
        // Cleared first, so a completed reset does not trigger a second one.
        resetRequest = false;
        activeAgent = agent;
        activeData = data;
        // Reset0 sends leaf ResetAgent calls and sub-tree resets to sender, while activeAgent and
        // activeData hold the passed values.
        Reset0(sender);
        activeData = null;
        activeAgent = null;
        // After node state, the last-ticked markers and the context go back to Unknown. lastTicked
        // itself is left unchanged.
        lastTickedAction = BLBehaviourLibrary.ActionType.Unknown;
        lastTickedDecorator = BLBehaviourLibrary.DecoratorType.Unknown;
        activeContext = BLBehaviourLibrary.ContextType.Unknown;
    }
    /// <summary>
    /// Runs one leaf action or decorator by id. With init true it first runs an init step: the init
    /// forward if set, else the Init method of a BABehaviourLibrary_BehaviourImpl agent. Only a
    /// Failure from that step stops here. Then the tick forward, the typed Tick method or the
    /// agent's generic Tick gives the result.
    /// </summary>
    public override Behave.Runtime.BehaveResult TickAgent(int id, bool init, Behave.Runtime.Tree sender, string stringParameter, float floatParameter)
    {
        // Only a starting value: every case and the default assign their own result before leaving
        // the switch.
        Behave.Runtime.BehaveResult result = Behave.Runtime.BehaveResult.Success;
        // The id and parameters are readable through this tree's properties while the leaf runs,
        // and are cleared after the switch.
        activeID = id;
        this.init = init;
        activeStringParameter = stringParameter;
        activeFloatParameter = floatParameter;

        // Worked case: id WalkRandomDir, init true, no forwards, agent a
        // BABehaviourLibrary_BehaviourImpl. InitWalkRandomDirAction runs first. If it returns
        // Failure, the switch exits with Failure and TickWalkRandomDirAction is never called;
        // otherwise TickWalkRandomDirAction's result is returned.
        switch (id)
        {
            // Every case below has this same shape and differs only in which forward fields and
            // typed methods it uses.
            case (int)BLBehaviourLibrary.ActionType.Stop:
                // The parameter init, not the field of the same name, decides whether the init
                // step runs. Decorator nodes pass true only on their first tick after a reset.
                if (init == true)
                {
                    if (AIFStop != null)
                    {
                        // The break inside this if leaves the whole switch, so the tick step is
                        // skipped. Running or Success from init lets the tick step go ahead.
                        if (AIFStop(sender) == Behave.Runtime.BehaveResult.Failure)
                        {
                            result = Behave.Runtime.BehaveResult.Failure;
                            break;
                        }
                    }
                    else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
                    {
                        // Used only when no init forward is set. An agent of any other type gets
                        // no init step at all.
                        if (((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitStopAction(sender) == Behave.Runtime.BehaveResult.Failure)
                        {
                            result = Behave.Runtime.BehaveResult.Failure;
                            break;
                        }
                    }
                }
                // A tick forward takes priority over the agent's methods, even for a
                // BABehaviourLibrary_BehaviourImpl agent.
                if (ATFStop != null)
                {
                    result = ATFStop(sender);
                }
                else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
                {
                    result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickStopAction(sender);
                }
                else
                {
                    // Last resort for agents that have no forward and are not
                    // BABehaviourLibrary_BehaviourImpl: the agent's generic Tick decides the
                    // result, whatever id was asked for.
                    result = sender.ActiveAgent.Tick(sender);
                }
                break;
            // Wait uses the Wait forwards and InitWaitAction/TickWaitAction in the same order as
            // Stop.
            case (int)BLBehaviourLibrary.ActionType.Wait:
                if (init == true)
                {
                    if (AIFWait != null)
                    {
                        if (AIFWait(sender) == Behave.Runtime.BehaveResult.Failure)
                        {
                            result = Behave.Runtime.BehaveResult.Failure;
                            break;
                        }
                    }
                    else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
                    {
                        if (((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitWaitAction(sender) == Behave.Runtime.BehaveResult.Failure)
                        {
                            result = Behave.Runtime.BehaveResult.Failure;
                            break;
                        }
                    }
                }
                if (ATFWait != null)
                {
                    result = ATFWait(sender);
                }
                else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
                {
                    result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickWaitAction(sender);
                }
                else
                {
                    result = sender.ActiveAgent.Tick(sender);
                }
                break;
            case (int)BLBehaviourLibrary.ActionType.StartAnimation:
                if (init == true)
                {
                    if (AIFStartAnimation != null)
                    {
                        if (AIFStartAnimation(sender) == Behave.Runtime.BehaveResult.Failure)
                        {
                            result = Behave.Runtime.BehaveResult.Failure;
                            break;
                        }
                    }
                    else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
                    {
                        if (((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitStartAnimationAction(sender) == Behave.Runtime.BehaveResult.Failure)
                        {
                            result = Behave.Runtime.BehaveResult.Failure;
                            break;
                        }
                    }
                }
                if (ATFStartAnimation != null)
                {
                    result = ATFStartAnimation(sender);
                }
                else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
                {
                    result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickStartAnimationAction(sender);
                }
                else
                {
                    result = sender.ActiveAgent.Tick(sender);
                }
                break;
            case (int)BLBehaviourLibrary.ActionType.WalkRandomDir:
                if (init == true)
                {
                    if (AIFWalkRandomDir != null)
                    {
                        if (AIFWalkRandomDir(sender) == Behave.Runtime.BehaveResult.Failure)
                        {
                            result = Behave.Runtime.BehaveResult.Failure;
                            break;
                        }
                    }
                    else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
                    {
                        if (((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitWalkRandomDirAction(sender) == Behave.Runtime.BehaveResult.Failure)
                        {
                            result = Behave.Runtime.BehaveResult.Failure;
                            break;
                        }
                    }
                }
                if (ATFWalkRandomDir != null)
                {
                    result = ATFWalkRandomDir(sender);
                }
                else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
                {
                    result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickWalkRandomDirAction(sender);
                }
                else
                {
                    result = sender.ActiveAgent.Tick(sender);
                }
                break;
            case (int)BLBehaviourLibrary.ActionType.SeekTarget:
                if (init == true)
                {
                    if (AIFSeekTarget != null)
                    {
                        if (AIFSeekTarget(sender) == Behave.Runtime.BehaveResult.Failure)
                        {
                            result = Behave.Runtime.BehaveResult.Failure;
                            break;
                        }
                    }
                    else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
                    {
                        if (((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitSeekTargetAction(sender) == Behave.Runtime.BehaveResult.Failure)
                        {
                            result = Behave.Runtime.BehaveResult.Failure;
                            break;
                        }
                    }
                }
                if (ATFSeekTarget != null)
                {
                    result = ATFSeekTarget(sender);
                }
                else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
                {
                    result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickSeekTargetAction(sender);
                }
                else
                {
                    result = sender.ActiveAgent.Tick(sender);
                }
                break;
            case (int)BLBehaviourLibrary.ActionType.Attack:
                if (init == true)
                {
                    if (AIFAttack != null)
                    {
                        if (AIFAttack(sender) == Behave.Runtime.BehaveResult.Failure)
                        {
                            result = Behave.Runtime.BehaveResult.Failure;
                            break;
                        }
                    }
                    else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
                    {
                        if (((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitAttackAction(sender) == Behave.Runtime.BehaveResult.Failure)
                        {
                            result = Behave.Runtime.BehaveResult.Failure;
                            break;
                        }
                    }
                }
                if (ATFAttack != null)
                {
                    result = ATFAttack(sender);
                }
                else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
                {
                    result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickAttackAction(sender);
                }
                else
                {
                    result = sender.ActiveAgent.Tick(sender);
                }
                break;
            case (int)BLBehaviourLibrary.ActionType.EvadeTarget:
                if (init == true)
                {
                    if (AIFEvadeTarget != null)
                    {
                        if (AIFEvadeTarget(sender) == Behave.Runtime.BehaveResult.Failure)
                        {
                            result = Behave.Runtime.BehaveResult.Failure;
                            break;
                        }
                    }
                    else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
                    {
                        if (((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitEvadeTargetAction(sender) == Behave.Runtime.BehaveResult.Failure)
                        {
                            result = Behave.Runtime.BehaveResult.Failure;
                            break;
                        }
                    }
                }
                if (ATFEvadeTarget != null)
                {
                    result = ATFEvadeTarget(sender);
                }
                else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
                {
                    result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickEvadeTargetAction(sender);
                }
                else
                {
                    result = sender.ActiveAgent.Tick(sender);
                }
                break;
            case (int)BLBehaviourLibrary.ActionType.DieEffect:
                if (init == true)
                {
                    if (AIFDieEffect != null)
                    {
                        if (AIFDieEffect(sender) == Behave.Runtime.BehaveResult.Failure)
                        {
                            result = Behave.Runtime.BehaveResult.Failure;
                            break;
                        }
                    }
                    else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
                    {
                        if (((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitDieEffectAction(sender) == Behave.Runtime.BehaveResult.Failure)
                        {
                            result = Behave.Runtime.BehaveResult.Failure;
                            break;
                        }
                    }
                }
                if (ATFDieEffect != null)
                {
                    result = ATFDieEffect(sender);
                }
                else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
                {
                    result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickDieEffectAction(sender);
                }
                else
                {
                    result = sender.ActiveAgent.Tick(sender);
                }
                break;
            case (int)BLBehaviourLibrary.ActionType.NotifyDeath:
                if (init == true)
                {
                    if (AIFNotifyDeath != null)
                    {
                        if (AIFNotifyDeath(sender) == Behave.Runtime.BehaveResult.Failure)
                        {
                            result = Behave.Runtime.BehaveResult.Failure;
                            break;
                        }
                    }
                    else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
                    {
                        if (((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitNotifyDeathAction(sender) == Behave.Runtime.BehaveResult.Failure)
                        {
                            result = Behave.Runtime.BehaveResult.Failure;
                            break;
                        }
                    }
                }
                if (ATFNotifyDeath != null)
                {
                    result = ATFNotifyDeath(sender);
                }
                else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
                {
                    result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickNotifyDeathAction(sender);
                }
                else
                {
                    result = sender.ActiveAgent.Tick(sender);
                }
                break;
            case (int)BLBehaviourLibrary.ActionType.AdjustExperience:
                if (init == true)
                {
                    if (AIFAdjustExperience != null)
                    {
                        if (AIFAdjustExperience(sender) == Behave.Runtime.BehaveResult.Failure)
                        {
                            result = Behave.Runtime.BehaveResult.Failure;
                            break;
                        }
                    }
                    else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
                    {
                        if (((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitAdjustExperienceAction(sender) == Behave.Runtime.BehaveResult.Failure)
                        {
                            result = Behave.Runtime.BehaveResult.Failure;
                            break;
                        }
                    }
                }
                if (ATFAdjustExperience != null)
                {
                    result = ATFAdjustExperience(sender);
                }
                else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
                {
                    result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickAdjustExperienceAction(sender);
                }
                else
                {
                    result = sender.ActiveAgent.Tick(sender);
                }
                break;
            case (int)BLBehaviourLibrary.ActionType.Destroy:
                if (init == true)
                {
                    if (AIFDestroy != null)
                    {
                        if (AIFDestroy(sender) == Behave.Runtime.BehaveResult.Failure)
                        {
                            result = Behave.Runtime.BehaveResult.Failure;
                            break;
                        }
                    }
                    else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
                    {
                        if (((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitDestroyAction(sender) == Behave.Runtime.BehaveResult.Failure)
                        {
                            result = Behave.Runtime.BehaveResult.Failure;
                            break;
                        }
                    }
                }
                if (ATFDestroy != null)
                {
                    result = ATFDestroy(sender);
                }
                else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
                {
                    result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickDestroyAction(sender);
                }
                else
                {
                    result = sender.ActiveAgent.Tick(sender);
                }
                break;
            // Decorator ids share this switch with action ids. The two enums' values are therefore
            // distinct here, since a switch may not hold duplicate case labels.
            case (int)BLBehaviourLibrary.DecoratorType.Duration:
                if (init == true)
                {
                    if (DIFDuration != null)
                    {
                        if (DIFDuration(sender) == Behave.Runtime.BehaveResult.Failure)
                        {
                            result = Behave.Runtime.BehaveResult.Failure;
                            break;
                        }
                    }
                    else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
                    {
                        // Decorator methods on the agent end in Decorator rather than Action;
                        // ReflectForwards uses the same suffixes.
                        if (((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitDurationDecorator(sender) == Behave.Runtime.BehaveResult.Failure)
                        {
                            result = Behave.Runtime.BehaveResult.Failure;
                            break;
                        }
                    }
                }
                if (DTFDuration != null)
                {
                    result = DTFDuration(sender);
                }
                else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
                {
                    result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickDurationDecorator(sender);
                }
                else
                {
                    result = sender.ActiveAgent.Tick(sender);
                }
                break;
            case (int)BLBehaviourLibrary.DecoratorType.WhileAlive:
                if (init == true)
                {
                    if (DIFWhileAlive != null)
                    {
                        if (DIFWhileAlive(sender) == Behave.Runtime.BehaveResult.Failure)
                        {
                            result = Behave.Runtime.BehaveResult.Failure;
                            break;
                        }
                    }
                    else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
                    {
                        if (((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitWhileAliveDecorator(sender) == Behave.Runtime.BehaveResult.Failure)
                        {
                            result = Behave.Runtime.BehaveResult.Failure;
                            break;
                        }
                    }
                }
                if (DTFWhileAlive != null)
                {
                    result = DTFWhileAlive(sender);
                }
                else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
                {
                    result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickWhileAliveDecorator(sender);
                }
                else
                {
                    result = sender.ActiveAgent.Tick(sender);
                }
                break;
            case (int)BLBehaviourLibrary.DecoratorType.WhileTargetNotInRange:
                if (init == true)
                {
                    if (DIFWhileTargetNotInRange != null)
                    {
                        if (DIFWhileTargetNotInRange(sender) == Behave.Runtime.BehaveResult.Failure)
                        {
                            result = Behave.Runtime.BehaveResult.Failure;
                            break;
                        }
                    }
                    else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
                    {
                        if (((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitWhileTargetNotInRangeDecorator(sender) == Behave.Runtime.BehaveResult.Failure)
                        {
                            result = Behave.Runtime.BehaveResult.Failure;
                            break;
                        }
                    }
                }
                if (DTFWhileTargetNotInRange != null)
                {
                    result = DTFWhileTargetNotInRange(sender);
                }
                else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
                {
                    result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickWhileTargetNotInRangeDecorator(sender);
                }
                else
                {
                    result = sender.ActiveAgent.Tick(sender);
                }
                break;
            case (int)BLBehaviourLibrary.DecoratorType.WhileTargetInRange:
                if (init == true)
                {
                    if (DIFWhileTargetInRange != null)
                    {
                        if (DIFWhileTargetInRange(sender) == Behave.Runtime.BehaveResult.Failure)
                        {
                            result = Behave.Runtime.BehaveResult.Failure;
                            break;
                        }
                    }
                    else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
                    {
                        if (((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitWhileTargetInRangeDecorator(sender) == Behave.Runtime.BehaveResult.Failure)
                        {
                            result = Behave.Runtime.BehaveResult.Failure;
                            break;
                        }
                    }
                }
                if (DTFWhileTargetInRange != null)
                {
                    result = DTFWhileTargetInRange(sender);
                }
                else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
                {
                    result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickWhileTargetInRangeDecorator(sender);
                }
                else
                {
                    result = sender.ActiveAgent.Tick(sender);
                }
                break;
            case (int)BLBehaviourLibrary.DecoratorType.WhileHealth:
                if (init == true)
                {
                    if (DIFWhileHealth != null)
                    {
                        if (DIFWhileHealth(sender) == Behave.Runtime.BehaveResult.Failure)
                        {
                            result = Behave.Runtime.BehaveResult.Failure;
                            break;
                        }
                    }
                    else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
                    {
                        if (((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitWhileHealthDecorator(sender) == Behave.Runtime.BehaveResult.Failure)
                        {
                            result = Behave.Runtime.BehaveResult.Failure;
                            break;
                        }
                    }
                }
                if (DTFWhileHealth != null)
                {
                    result = DTFWhileHealth(sender);
                }
                else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
                {
                    result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickWhileHealthDecorator(sender);
                }
                else
                {
                    result = sender.ActiveAgent.Tick(sender);
                }
                break;
            case (int)BLBehaviourLibrary.DecoratorType.WhileNotHealth:
                if (init == true)
                {
                    if (DIFWhileNotHealth != null)
                    {
                        if (DIFWhileNotHealth(sender) == Behave.Runtime.BehaveResult.Failure)
                        {
                            result = Behave.Runtime.BehaveResult.Failure;
                            break;
                        }
                    }
                    else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
                    {
                        if (((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitWhileNotHealthDecorator(sender) == Behave.Runtime.BehaveResult.Failure)
                        {
                            result = Behave.Runtime.BehaveResult.Failure;
                            break;
                        }
                    }
                }
                if (DTFWhileNotHealth != null)
                {
                    result = DTFWhileNotHealth(sender);
                }
                else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
                {
                    result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickWhileNotHealthDecorator(sender);
                }
                else
                {
                    result = sender.ActiveAgent.Tick(sender);
                }
                break;
            case (int)BLBehaviourLibrary.DecoratorType.WhileNotCreative:
                if (init == true)
                {
                    if (DIFWhileNotCreative != null)
                    {
                        if (DIFWhileNotCreative(sender) == Behave.Runtime.BehaveResult.Failure)
                        {
                            result = Behave.Runtime.BehaveResult.Failure;
                            break;
                        }
                    }
                    else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
                    {
                        if (((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitWhileNotCreativeDecorator(sender) == Behave.Runtime.BehaveResult.Failure)
                        {
                            result = Behave.Runtime.BehaveResult.Failure;
                            break;
                        }
                    }
                }
                if (DTFWhileNotCreative != null)
                {
                    result = DTFWhileNotCreative(sender);
                }
                else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
                {
                    result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickWhileNotCreativeDecorator(sender);
                }
                else
                {
                    result = sender.ActiveAgent.Tick(sender);
                }
                break;
            // An id outside both lists, such as -1, is logged as an evaluation error and yields
            // Failure.
            default:
                Behave.Runtime.Resources.LogError("Tree evaluation error: Invalid ID: " + id);
                result = Behave.Runtime.BehaveResult.Failure;
                break;
        }

        // Reached from every case, including init failures, because each break lands after the
        // switch.
        activeID = -1;
        activeStringParameter = string.Empty;
        activeFloatParameter = 0f;

        // Only actions can have their result replaced by the debugger; decorator results are
        // returned as computed.
        if (BLBehaviourLibrary.IsAction(id))
        {
            string actionName = ((BLBehaviourLibrary.ActionType)id).ToString();
            // The override is looked up by the enum name; for example, the Attack id gives
            // "Attack". It applies whether the action failed in init or not.
            if (Behave.Debugger.Debugging.HasOverride(sender, actionName))
            {
                result = Behave.Debugger.Debugging.GetOverride(sender, actionName);
            }
        }

        return result;
    }
    /// <summary>
    /// Resets one leaf by id. A reset forward, if set, handles the reset alone and returns early.
    /// Otherwise a BABehaviourLibrary_BehaviourImpl agent gets its typed Reset method, and every
    /// such path then reaches the agent's generic Reset.
    /// </summary>
    public override void ResetAgent(int id, Behave.Runtime.Tree sender, string stringParameter, float floatParameter)
    {
        // The id and parameters are exposed while the reset runs, as in TickAgent.
        activeID = id;
        activeStringParameter = stringParameter;
        activeFloatParameter = floatParameter;

        // There is no default case: an unknown id skips the typed step but still reaches the
        // generic agent Reset below.
        switch (id)
        {
            case (int)BLBehaviourLibrary.ActionType.Stop:
                if (ARFStop != null)
                {
                    // Early return: the generic agent Reset is skipped, and the string and float
                    // parameters keep the passed values; only activeID goes back to -1.
                    ARFStop(sender);
                    activeID = -1;
                    return;
                }
                else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
                {
                    ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetStopAction(sender);
                }
                // Leaving the switch here means a typed reset is followed by the generic agent
                // Reset, so a BABehaviourLibrary_BehaviourImpl agent receives both calls.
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
                    ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetWaitAction(sender);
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
                    ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetStartAnimationAction(sender);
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
                    ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetWalkRandomDirAction(sender);
                }
                break;
            case (int)BLBehaviourLibrary.ActionType.SeekTarget:
                if (ARFSeekTarget != null)
                {
                    ARFSeekTarget(sender);
                    activeID = -1;
                    return;
                }
                else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
                {
                    ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetSeekTargetAction(sender);
                }
                break;
            case (int)BLBehaviourLibrary.ActionType.Attack:
                if (ARFAttack != null)
                {
                    ARFAttack(sender);
                    activeID = -1;
                    return;
                }
                else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
                {
                    ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetAttackAction(sender);
                }
                break;
            case (int)BLBehaviourLibrary.ActionType.EvadeTarget:
                if (ARFEvadeTarget != null)
                {
                    ARFEvadeTarget(sender);
                    activeID = -1;
                    return;
                }
                else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
                {
                    ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetEvadeTargetAction(sender);
                }
                break;
            case (int)BLBehaviourLibrary.ActionType.DieEffect:
                if (ARFDieEffect != null)
                {
                    ARFDieEffect(sender);
                    activeID = -1;
                    return;
                }
                else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
                {
                    ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetDieEffectAction(sender);
                }
                break;
            case (int)BLBehaviourLibrary.ActionType.NotifyDeath:
                if (ARFNotifyDeath != null)
                {
                    ARFNotifyDeath(sender);
                    activeID = -1;
                    return;
                }
                else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
                {
                    ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetNotifyDeathAction(sender);
                }
                break;
            case (int)BLBehaviourLibrary.ActionType.AdjustExperience:
                if (ARFAdjustExperience != null)
                {
                    ARFAdjustExperience(sender);
                    activeID = -1;
                    return;
                }
                else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
                {
                    ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetAdjustExperienceAction(sender);
                }
                break;
            case (int)BLBehaviourLibrary.ActionType.Destroy:
                if (ARFDestroy != null)
                {
                    ARFDestroy(sender);
                    activeID = -1;
                    return;
                }
                else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
                {
                    ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetDestroyAction(sender);
                }
                break;
            // Decorator resets have the action shape but call Reset…Decorator methods.
            case (int)BLBehaviourLibrary.DecoratorType.Duration:
                if (DRFDuration != null)
                {
                    DRFDuration(sender);
                    activeID = -1;
                    return;
                }
                else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
                {
                    ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetDurationDecorator(sender);
                }
                break;
            case (int)BLBehaviourLibrary.DecoratorType.WhileAlive:
                if (DRFWhileAlive != null)
                {
                    DRFWhileAlive(sender);
                    activeID = -1;
                    return;
                }
                else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
                {
                    ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetWhileAliveDecorator(sender);
                }
                break;
            case (int)BLBehaviourLibrary.DecoratorType.WhileTargetNotInRange:
                if (DRFWhileTargetNotInRange != null)
                {
                    DRFWhileTargetNotInRange(sender);
                    activeID = -1;
                    return;
                }
                else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
                {
                    ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetWhileTargetNotInRangeDecorator(sender);
                }
                break;
            case (int)BLBehaviourLibrary.DecoratorType.WhileTargetInRange:
                if (DRFWhileTargetInRange != null)
                {
                    DRFWhileTargetInRange(sender);
                    activeID = -1;
                    return;
                }
                else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
                {
                    ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetWhileTargetInRangeDecorator(sender);
                }
                break;
            case (int)BLBehaviourLibrary.DecoratorType.WhileHealth:
                if (DRFWhileHealth != null)
                {
                    DRFWhileHealth(sender);
                    activeID = -1;
                    return;
                }
                else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
                {
                    ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetWhileHealthDecorator(sender);
                }
                break;
            case (int)BLBehaviourLibrary.DecoratorType.WhileNotHealth:
                if (DRFWhileNotHealth != null)
                {
                    DRFWhileNotHealth(sender);
                    activeID = -1;
                    return;
                }
                else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
                {
                    ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetWhileNotHealthDecorator(sender);
                }
                break;
            case (int)BLBehaviourLibrary.DecoratorType.WhileNotCreative:
                if (DRFWhileNotCreative != null)
                {
                    DRFWhileNotCreative(sender);
                    activeID = -1;
                    return;
                }
                else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
                {
                    ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetWhileNotCreativeDecorator(sender);
                }
                break;
        }

        // Reached for every id that has no reset forward, whether or not a typed reset ran.
        sender.ActiveAgent.Reset(sender);

        // Same clean-up as TickAgent, so the Active* properties read empty again after the reset.
        activeID = -1;
        activeStringParameter = string.Empty;
        activeFloatParameter = 0f;
    }
    /// <summary>
    /// Stores or replaces the init forward for an id; passing null brings back the fallback path in
    /// TickAgent. For an id with no case it stores nothing and returns false.
    /// </summary>
    public override bool SetInitForward(int id, Behave.Runtime.TickForward init)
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
            case (int)BLBehaviourLibrary.ActionType.SeekTarget:
                AIFSeekTarget = init;
                break;
            case (int)BLBehaviourLibrary.ActionType.Attack:
                AIFAttack = init;
                break;
            case (int)BLBehaviourLibrary.ActionType.EvadeTarget:
                AIFEvadeTarget = init;
                break;
            case (int)BLBehaviourLibrary.ActionType.DieEffect:
                AIFDieEffect = init;
                break;
            case (int)BLBehaviourLibrary.ActionType.NotifyDeath:
                AIFNotifyDeath = init;
                break;
            case (int)BLBehaviourLibrary.ActionType.AdjustExperience:
                AIFAdjustExperience = init;
                break;
            case (int)BLBehaviourLibrary.ActionType.Destroy:
                AIFDestroy = init;
                break;
            case (int)BLBehaviourLibrary.DecoratorType.Duration:
                DIFDuration = init;
                break;
            case (int)BLBehaviourLibrary.DecoratorType.WhileAlive:
                DIFWhileAlive = init;
                break;
            case (int)BLBehaviourLibrary.DecoratorType.WhileTargetNotInRange:
                DIFWhileTargetNotInRange = init;
                break;
            case (int)BLBehaviourLibrary.DecoratorType.WhileTargetInRange:
                DIFWhileTargetInRange = init;
                break;
            case (int)BLBehaviourLibrary.DecoratorType.WhileHealth:
                DIFWhileHealth = init;
                break;
            case (int)BLBehaviourLibrary.DecoratorType.WhileNotHealth:
                DIFWhileNotHealth = init;
                break;
            case (int)BLBehaviourLibrary.DecoratorType.WhileNotCreative:
                DIFWhileNotCreative = init;
                break;
            // Unknown ids are refused, so the caller can tell that nothing was bound.
            default: return false;
        }
        return true;
    }
    /// <summary>
    /// Same contract as SetInitForward, for the tick forwards used by TickAgent's second step.
    /// </summary>
    public override bool SetTickForward(int id, Behave.Runtime.TickForward tick)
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
            case (int)BLBehaviourLibrary.ActionType.SeekTarget:
                ATFSeekTarget = tick;
                break;
            case (int)BLBehaviourLibrary.ActionType.Attack:
                ATFAttack = tick;
                break;
            case (int)BLBehaviourLibrary.ActionType.EvadeTarget:
                ATFEvadeTarget = tick;
                break;
            case (int)BLBehaviourLibrary.ActionType.DieEffect:
                ATFDieEffect = tick;
                break;
            case (int)BLBehaviourLibrary.ActionType.NotifyDeath:
                ATFNotifyDeath = tick;
                break;
            case (int)BLBehaviourLibrary.ActionType.AdjustExperience:
                ATFAdjustExperience = tick;
                break;
            case (int)BLBehaviourLibrary.ActionType.Destroy:
                ATFDestroy = tick;
                break;
            case (int)BLBehaviourLibrary.DecoratorType.Duration:
                DTFDuration = tick;
                break;
            case (int)BLBehaviourLibrary.DecoratorType.WhileAlive:
                DTFWhileAlive = tick;
                break;
            case (int)BLBehaviourLibrary.DecoratorType.WhileTargetNotInRange:
                DTFWhileTargetNotInRange = tick;
                break;
            case (int)BLBehaviourLibrary.DecoratorType.WhileTargetInRange:
                DTFWhileTargetInRange = tick;
                break;
            case (int)BLBehaviourLibrary.DecoratorType.WhileHealth:
                DTFWhileHealth = tick;
                break;
            case (int)BLBehaviourLibrary.DecoratorType.WhileNotHealth:
                DTFWhileNotHealth = tick;
                break;
            case (int)BLBehaviourLibrary.DecoratorType.WhileNotCreative:
                DTFWhileNotCreative = tick;
                break;
            default: return false;
        }
        return true;
    }
    /// <summary>
    /// Same contract, for the reset forwards that ResetAgent calls instead of the agent's own reset
    /// methods.
    /// </summary>
    public override bool SetResetForward(int id, Behave.Runtime.ResetForward reset)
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
            case (int)BLBehaviourLibrary.ActionType.SeekTarget:
                ARFSeekTarget = reset;
                break;
            case (int)BLBehaviourLibrary.ActionType.Attack:
                ARFAttack = reset;
                break;
            case (int)BLBehaviourLibrary.ActionType.EvadeTarget:
                ARFEvadeTarget = reset;
                break;
            case (int)BLBehaviourLibrary.ActionType.DieEffect:
                ARFDieEffect = reset;
                break;
            case (int)BLBehaviourLibrary.ActionType.NotifyDeath:
                ARFNotifyDeath = reset;
                break;
            case (int)BLBehaviourLibrary.ActionType.AdjustExperience:
                ARFAdjustExperience = reset;
                break;
            case (int)BLBehaviourLibrary.ActionType.Destroy:
                ARFDestroy = reset;
                break;
            case (int)BLBehaviourLibrary.DecoratorType.Duration:
                DRFDuration = reset;
                break;
            case (int)BLBehaviourLibrary.DecoratorType.WhileAlive:
                DRFWhileAlive = reset;
                break;
            case (int)BLBehaviourLibrary.DecoratorType.WhileTargetNotInRange:
                DRFWhileTargetNotInRange = reset;
                break;
            case (int)BLBehaviourLibrary.DecoratorType.WhileTargetInRange:
                DRFWhileTargetInRange = reset;
                break;
            case (int)BLBehaviourLibrary.DecoratorType.WhileHealth:
                DRFWhileHealth = reset;
                break;
            case (int)BLBehaviourLibrary.DecoratorType.WhileNotHealth:
                DRFWhileNotHealth = reset;
                break;
            case (int)BLBehaviourLibrary.DecoratorType.WhileNotCreative:
                DRFWhileNotCreative = reset;
                break;
            default: return false;
        }
        return true;
    }
    /// <summary>
    /// Binds forwards on target for each of the eleven actions and seven decorators by handing
    /// base.ReflectForwards the id and a name suffix. A null target binds nothing.
    /// </summary>
    public override void ReflectForwards(object target)
    {
        if (!ReferenceEquals(target, null))
        {
            // Each suffix matches the typed agent methods used by TickAgent and ResetAgent; for
            // example, "StopAction" matches InitStopAction, TickStopAction and ResetStopAction.
            base.ReflectForwards(target, (int)BLBehaviourLibrary.ActionType.Stop, "StopAction");
            base.ReflectForwards(target, (int)BLBehaviourLibrary.ActionType.Wait, "WaitAction");
            base.ReflectForwards(target, (int)BLBehaviourLibrary.ActionType.StartAnimation, "StartAnimationAction");
            base.ReflectForwards(target, (int)BLBehaviourLibrary.ActionType.WalkRandomDir, "WalkRandomDirAction");
            base.ReflectForwards(target, (int)BLBehaviourLibrary.ActionType.SeekTarget, "SeekTargetAction");
            base.ReflectForwards(target, (int)BLBehaviourLibrary.ActionType.Attack, "AttackAction");
            base.ReflectForwards(target, (int)BLBehaviourLibrary.ActionType.EvadeTarget, "EvadeTargetAction");
            base.ReflectForwards(target, (int)BLBehaviourLibrary.ActionType.DieEffect, "DieEffectAction");
            base.ReflectForwards(target, (int)BLBehaviourLibrary.ActionType.NotifyDeath, "NotifyDeathAction");
            base.ReflectForwards(target, (int)BLBehaviourLibrary.ActionType.AdjustExperience, "AdjustExperienceAction");
            base.ReflectForwards(target, (int)BLBehaviourLibrary.ActionType.Destroy, "DestroyAction");
            // Decorator suffixes end in Decorator, matching InitDurationDecorator and the related
            // Tick and Reset methods.
            base.ReflectForwards(target, (int)BLBehaviourLibrary.DecoratorType.Duration, "DurationDecorator");
            base.ReflectForwards(target, (int)BLBehaviourLibrary.DecoratorType.WhileAlive, "WhileAliveDecorator");
            base.ReflectForwards(target, (int)BLBehaviourLibrary.DecoratorType.WhileTargetNotInRange, "WhileTargetNotInRangeDecorator");
            base.ReflectForwards(target, (int)BLBehaviourLibrary.DecoratorType.WhileTargetInRange, "WhileTargetInRangeDecorator");
            base.ReflectForwards(target, (int)BLBehaviourLibrary.DecoratorType.WhileHealth, "WhileHealthDecorator");
            base.ReflectForwards(target, (int)BLBehaviourLibrary.DecoratorType.WhileNotHealth, "WhileNotHealthDecorator");
            base.ReflectForwards(target, (int)BLBehaviourLibrary.DecoratorType.WhileNotCreative, "WhileNotCreativeDecorator");
        }
    }

    /// <summary>
    /// Root node: a sequence of Tick1 (the WhileAlive branch) and Tick14 (the ref14 sub-tree),
    /// running at most one child per call. Trace with both children succeeding at once: the first
    /// call runs Tick1, idx0 becomes 1 and Running is returned; the second call runs Tick14, idx0
    /// becomes 2, Reset0 runs and Success is returned.
    /// </summary>
    Behave.Runtime.BehaveResult Tick0(Behave.Runtime.Tree sender)
    {
        // Set before any early return, so a later Reset0 cleans this node even if only a debug
        // break happened.
        rst0 = true;
        // Reports node 0 to the debugger before anything is evaluated.
        SetActiveComponent(0);
        // Debug break: if the debugger stops here and sender is plugged, sender is unplugged and
        // Running is returned without evaluating children. While sender stays unplugged, the break
        // is passed over and the node evaluates normally.
        if (Behave.Debugger.Debugging.ShouldBreak(this, 0))
        {
            if (sender.Plugged)
            {
                sender.Plugged = false;
                return Behave.Runtime.BehaveResult.Running;
            }
        }
        Behave.Runtime.BehaveResult result;
        // idx0 picks the child to resume; a value of 2 or more counts as already finished.
        switch (idx0)
        {
            case 0:
                result = Tick1(sender);
                break;
            case 1:
                result = Tick14(sender);
                break;
            // Finishes without ticking a child: the node is rewound and reports Success.
            default:
                Reset0(sender);
                return Behave.Runtime.BehaveResult.Success;
        }
        switch (result)
        {
            case Behave.Runtime.BehaveResult.Success:
                // Advancing does not tick the next child in the same call. The sequence yields
                // Running and resumes at the new idx0 next time.
                idx0++;
                if (idx0 >= 2)
                {
                    Reset0(sender);
                    return Behave.Runtime.BehaveResult.Success;
                }
                else
                {
                    return Behave.Runtime.BehaveResult.Running;
                }
            // Any child failure fails the whole sequence and rewinds it, so the next call starts
            // again from Tick1.
            case Behave.Runtime.BehaveResult.Failure:
                Reset0(sender);
                return Behave.Runtime.BehaveResult.Failure;
            // Running keeps idx0, so the same child resumes on the next call.
            default:
                return Behave.Runtime.BehaveResult.Running;
        }
    }
    /// <summary>
    /// Rewinds the root sequence and both its branches, but only if node 0 was ticked since the
    /// last reset.
    /// </summary>
    void Reset0(Behave.Runtime.Tree sender)
    {
        if (rst0 == false)
        {
            return;
        }
        // Both children are asked to reset, and each one's own rst flag decides whether anything
        // happens; a Tick14 branch that was never reached does nothing.
        idx0 = 0;
        Reset1(sender);
        Reset14(sender);
        // Cleared last, so further Reset0 calls do nothing until Tick0 runs again.
        rst0 = false;
    }
    /// <summary>
    /// WhileAlive decorator around the sequence at Tick2. The decorator leaf is ticked first, and
    /// its result picks the path. Success lets the child's finished result end the node. Failure
    /// ends the node with Success. Running keeps the node running while the child is ticked and
    /// restarted whenever it finishes.
    /// </summary>
    Behave.Runtime.BehaveResult Tick1(Behave.Runtime.Tree sender)
    {
        rst1 = true;
        SetActiveComponent(1);
        if (Behave.Debugger.Debugging.ShouldBreak(this, 1))
        {
            if (sender.Plugged)
            {
                sender.Plugged = false;
                return Behave.Runtime.BehaveResult.Running;
            }
        }
        // init1 is true only on the first call after a reset, so the decorator's init step runs
        // once per activation. An empty string and float 0 are passed.
        var resultA = sender.TickAgent((int)BLBehaviourLibrary.DecoratorType.WhileAlive, init1, sender, string.Empty, 0f);
        // Records on sender that WhileAlive was the decorator just ticked.
        sender.LastTickedDecorator = (int)BLBehaviourLibrary.DecoratorType.WhileAlive;
        switch (resultA)
        {
            // Decorator Success: a finished child result becomes this node's result, and both the
            // decorator and the child are reset.
            case Behave.Runtime.BehaveResult.Success:
                switch (Tick2(sender))
                {
                    case Behave.Runtime.BehaveResult.Success:
                        Reset1(sender);
                        return Behave.Runtime.BehaveResult.Success;
                    case Behave.Runtime.BehaveResult.Failure:
                        Reset1(sender);
                        return Behave.Runtime.BehaveResult.Failure;
                }
                // Child still running: later calls pass init1 as false, so the decorator is not
                // initialised again.
                init1 = false;
                return Behave.Runtime.BehaveResult.Running;
            // Decorator Failure becomes Success for the parent sequence, which can then advance to
            // Tick14 on its next call; the decorator and its child are reset.
            case Behave.Runtime.BehaveResult.Failure:
                Reset1(sender);
                return Behave.Runtime.BehaveResult.Success;
            // Decorator Running: the child is ticked, and a finished child resets only itself
            // (Reset2), not the decorator, so the child starts over next call. For example, child
            // Success with decorator Running runs Reset2 and returns Running.
            default:
                switch (Tick2(sender))
                {
                    case Behave.Runtime.BehaveResult.Success:
                        Reset2(sender);
                        break;
                    case Behave.Runtime.BehaveResult.Failure:
                        Reset2(sender);
                        break;
                }
                init1 = false;
                return Behave.Runtime.BehaveResult.Running;
        }
    }
    /// <summary>
    /// Resets the WhileAlive leaf and its child sequence, and sets init1 back to true so the next
    /// tick initialises the decorator again.
    /// </summary>
    void Reset1(Behave.Runtime.Tree sender)
    {
        if (rst1 == false)
        {
            return;
        }
        init1 = true;
        // The reset uses the same string and float as Tick1's TickAgent call.
        sender.ResetAgent((int)BLBehaviourLibrary.DecoratorType.WhileAlive, sender, string.Empty, 0f);
        Reset2(sender);
        rst1 = false;
    }
    /// <summary>
    /// Sequence of Tick3 (the WhileNotCreative branch) then Tick13 (the ref13 sub-tree), with
    /// cursor idx2 and the same one-child-per-call stepping as Tick0.
    /// </summary>
    Behave.Runtime.BehaveResult Tick2(Behave.Runtime.Tree sender)
    {
        rst2 = true;
        SetActiveComponent(2);
        if (Behave.Debugger.Debugging.ShouldBreak(this, 2))
        {
            if (sender.Plugged)
            {
                sender.Plugged = false;
                return Behave.Runtime.BehaveResult.Running;
            }
        }
        Behave.Runtime.BehaveResult result;
        // Worked case: Tick3 returns Running twice and then Success. idx2 stays 0 for the two
        // Running calls, then becomes 1 and Running is returned; the next call ticks Tick13.
        switch (idx2)
        {
            case 0:
                result = Tick3(sender);
                break;
            case 1:
                result = Tick13(sender);
                break;
            default:
                Reset2(sender);
                return Behave.Runtime.BehaveResult.Success;
        }
        switch (result)
        {
            case Behave.Runtime.BehaveResult.Success:
                idx2++;
                if (idx2 >= 2)
                {
                    Reset2(sender);
                    return Behave.Runtime.BehaveResult.Success;
                }
                else
                {
                    return Behave.Runtime.BehaveResult.Running;
                }
            // Failure rewinds idx2 to 0 through Reset2, so a later attempt begins at Tick3 again.
            case Behave.Runtime.BehaveResult.Failure:
                Reset2(sender);
                return Behave.Runtime.BehaveResult.Failure;
            default:
                return Behave.Runtime.BehaveResult.Running;
        }
    }
    /// <summary>
    /// Rewinds idx2 and resets both children, guarded by rst2.
    /// </summary>
    void Reset2(Behave.Runtime.Tree sender)
    {
        if (rst2 == false)
        {
            return;
        }
        idx2 = 0;
        Reset3(sender);
        Reset13(sender);
        rst2 = false;
    }
    /// <summary>
    /// WhileNotCreative decorator around the Tick4 sequence, with the same three outcome paths as
    /// Tick1; its first-tick flag is init3.
    /// </summary>
    Behave.Runtime.BehaveResult Tick3(Behave.Runtime.Tree sender)
    {
        rst3 = true;
        SetActiveComponent(3);
        if (Behave.Debugger.Debugging.ShouldBreak(this, 3))
        {
            if (sender.Plugged)
            {
                sender.Plugged = false;
                return Behave.Runtime.BehaveResult.Running;
            }
        }
        // An empty string and float 0 are passed; Reset3 resets the leaf with the same values.
        var resultA = sender.TickAgent((int)BLBehaviourLibrary.DecoratorType.WhileNotCreative, init3, sender, string.Empty, 0f);
        sender.LastTickedDecorator = (int)BLBehaviourLibrary.DecoratorType.WhileNotCreative;
        switch (resultA)
        {
            case Behave.Runtime.BehaveResult.Success:
                switch (Tick4(sender))
                {
                    case Behave.Runtime.BehaveResult.Success:
                        Reset3(sender);
                        return Behave.Runtime.BehaveResult.Success;
                    case Behave.Runtime.BehaveResult.Failure:
                        Reset3(sender);
                        return Behave.Runtime.BehaveResult.Failure;
                }
                init3 = false;
                return Behave.Runtime.BehaveResult.Running;
            case Behave.Runtime.BehaveResult.Failure:
                Reset3(sender);
                // Decorator Failure reports Success, which lets the Tick2 sequence move on to
                // Tick13.
                return Behave.Runtime.BehaveResult.Success;
            default:
                switch (Tick4(sender))
                {
                    case Behave.Runtime.BehaveResult.Success:
                        Reset4(sender);
                        break;
                    case Behave.Runtime.BehaveResult.Failure:
                        Reset4(sender);
                        break;
                }
                init3 = false;
                return Behave.Runtime.BehaveResult.Running;
        }
    }
    /// <summary>
    /// Sets init3 back to true, resets the WhileNotCreative leaf, then resets the Tick4 sequence.
    /// </summary>
    void Reset3(Behave.Runtime.Tree sender)
    {
        if (rst3 == false)
        {
            return;
        }
        init3 = true;
        sender.ResetAgent((int)BLBehaviourLibrary.DecoratorType.WhileNotCreative, sender, string.Empty, 0f);
        Reset4(sender);
        rst3 = false;
    }
    /// <summary>
    /// Sequence of Tick5 (WhileTargetNotInRange) then Tick7 (WhileTargetInRange), with cursor idx4.
    /// </summary>
    Behave.Runtime.BehaveResult Tick4(Behave.Runtime.Tree sender)
    {
        rst4 = true;
        SetActiveComponent(4);
        if (Behave.Debugger.Debugging.ShouldBreak(this, 4))
        {
            if (sender.Plugged)
            {
                sender.Plugged = false;
                return Behave.Runtime.BehaveResult.Running;
            }
        }
        Behave.Runtime.BehaveResult result;
        switch (idx4)
        {
            case 0:
                result = Tick5(sender);
                break;
            case 1:
                result = Tick7(sender);
                break;
            default:
                Reset4(sender);
                return Behave.Runtime.BehaveResult.Success;
        }
        switch (result)
        {
            case Behave.Runtime.BehaveResult.Success:
                idx4++;
                if (idx4 >= 2)
                {
                    Reset4(sender);
                    return Behave.Runtime.BehaveResult.Success;
                }
                else
                {
                    return Behave.Runtime.BehaveResult.Running;
                }
            // A failing branch rewinds this sequence to Tick5 and fails Tick3's child.
            case Behave.Runtime.BehaveResult.Failure:
                Reset4(sender);
                return Behave.Runtime.BehaveResult.Failure;
            default:
                return Behave.Runtime.BehaveResult.Running;
        }
    }
    /// <summary>
    /// Rewinds idx4 and both range decorator branches.
    /// </summary>
    void Reset4(Behave.Runtime.Tree sender)
    {
        if (rst4 == false)
        {
            return;
        }
        idx4 = 0;
        Reset5(sender);
        Reset7(sender);
        rst4 = false;
    }
    /// <summary>
    /// WhileTargetNotInRange decorator around the ref6 sub-tree at Tick6, with first-tick flag
    /// init5.
    /// </summary>
    Behave.Runtime.BehaveResult Tick5(Behave.Runtime.Tree sender)
    {
        rst5 = true;
        SetActiveComponent(5);
        if (Behave.Debugger.Debugging.ShouldBreak(this, 5))
        {
            if (sender.Plugged)
            {
                sender.Plugged = false;
                return Behave.Runtime.BehaveResult.Running;
            }
        }
        // Float parameter 8 is passed to the decorator on every tick; Reset5 passes 8 as well.
        var resultA = sender.TickAgent((int)BLBehaviourLibrary.DecoratorType.WhileTargetNotInRange, init5, sender, string.Empty, 8f);
        sender.LastTickedDecorator = (int)BLBehaviourLibrary.DecoratorType.WhileTargetNotInRange;
        switch (resultA)
        {
            case Behave.Runtime.BehaveResult.Success:
                switch (Tick6(sender))
                {
                    case Behave.Runtime.BehaveResult.Success:
                        Reset5(sender);
                        return Behave.Runtime.BehaveResult.Success;
                    case Behave.Runtime.BehaveResult.Failure:
                        Reset5(sender);
                        return Behave.Runtime.BehaveResult.Failure;
                }
                init5 = false;
                return Behave.Runtime.BehaveResult.Running;
            case Behave.Runtime.BehaveResult.Failure:
                Reset5(sender);
                // Decorator Failure reports Success, so Tick4 advances to Tick7 on its next call.
                return Behave.Runtime.BehaveResult.Success;
            default:
                // While the decorator is running, a finished ref6 run is reset so ref6 starts over
                // on the next call.
                switch (Tick6(sender))
                {
                    case Behave.Runtime.BehaveResult.Success:
                        Reset6(sender);
                        break;
                    case Behave.Runtime.BehaveResult.Failure:
                        Reset6(sender);
                        break;
                }
                init5 = false;
                return Behave.Runtime.BehaveResult.Running;
        }
    }
    /// <summary>
    /// Sets init5 back to true, resets the decorator leaf with parameter 8, then resets ref6
    /// through Reset6.
    /// </summary>
    void Reset5(Behave.Runtime.Tree sender)
    {
        if (rst5 == false)
        {
            return;
        }
        init5 = true;
        sender.ResetAgent((int)BLBehaviourLibrary.DecoratorType.WhileTargetNotInRange, sender, string.Empty, 8f);
        Reset6(sender);
        rst5 = false;
    }
    /// <summary>
    /// Hands evaluation to ref6 with the sender's agent and data, passing sender on as ref6's
    /// sender.
    /// </summary>
    Behave.Runtime.BehaveResult Tick6(Behave.Runtime.Tree sender)
    {
        rst6 = true;
        SetActiveComponent(6);
        if (Behave.Debugger.Debugging.ShouldBreak(this, 6))
        {
            if (sender.Plugged)
            {
                sender.Plugged = false;
                return Behave.Runtime.BehaveResult.Running;
            }
        }
        // ref6 keeps its own progress between calls, and Running passes straight through without a
        // reset.
        var resultW = ref6.Tick(sender.ActiveAgent, sender, sender.ActiveData);
        switch (resultW)
        {
            case Behave.Runtime.BehaveResult.Success:
                // A finished run is reset here, so the next entry starts ref6 from its beginning.
                Reset6(sender);
                return Behave.Runtime.BehaveResult.Success;
            case Behave.Runtime.BehaveResult.Failure:
                Reset6(sender);
                return Behave.Runtime.BehaveResult.Failure;
            default:
                return Behave.Runtime.BehaveResult.Running;
        }
    }
    /// <summary>
    /// Resets ref6 only if node 6 was ticked since the last reset.
    /// </summary>
    void Reset6(Behave.Runtime.Tree sender)
    {
        if (rst6 == false)
        {
            return;
        }
        ref6.Reset(sender.ActiveAgent, sender, sender.ActiveData);
        rst6 = false;
    }
    /// <summary>
    /// WhileTargetInRange decorator around the Tick8 sequence, again with parameter 8; its
    /// first-tick flag is init7.
    /// </summary>
    Behave.Runtime.BehaveResult Tick7(Behave.Runtime.Tree sender)
    {
        rst7 = true;
        SetActiveComponent(7);
        if (Behave.Debugger.Debugging.ShouldBreak(this, 7))
        {
            if (sender.Plugged)
            {
                sender.Plugged = false;
                return Behave.Runtime.BehaveResult.Running;
            }
        }
        // The same parameter 8 is used as by the WhileTargetNotInRange node, and Reset7 repeats
        // it.
        var resultA = sender.TickAgent((int)BLBehaviourLibrary.DecoratorType.WhileTargetInRange, init7, sender, string.Empty, 8f);
        sender.LastTickedDecorator = (int)BLBehaviourLibrary.DecoratorType.WhileTargetInRange;
        switch (resultA)
        {
            case Behave.Runtime.BehaveResult.Success:
                switch (Tick8(sender))
                {
                    case Behave.Runtime.BehaveResult.Success:
                        Reset7(sender);
                        return Behave.Runtime.BehaveResult.Success;
                    case Behave.Runtime.BehaveResult.Failure:
                        Reset7(sender);
                        return Behave.Runtime.BehaveResult.Failure;
                }
                init7 = false;
                return Behave.Runtime.BehaveResult.Running;
            case Behave.Runtime.BehaveResult.Failure:
                Reset7(sender);
                // Decorator Failure reports Success. Tick7 is Tick4's last child, so this
                // completes Tick4: idx4 reaches 2 and Reset4 runs.
                return Behave.Runtime.BehaveResult.Success;
            default:
                switch (Tick8(sender))
                {
                    case Behave.Runtime.BehaveResult.Success:
                        Reset8(sender);
                        break;
                    case Behave.Runtime.BehaveResult.Failure:
                        Reset8(sender);
                        break;
                }
                init7 = false;
                return Behave.Runtime.BehaveResult.Running;
        }
    }
    /// <summary>
    /// Sets init7 back to true, resets the decorator leaf, then resets the Tick8 sequence.
    /// </summary>
    void Reset7(Behave.Runtime.Tree sender)
    {
        if (rst7 == false)
        {
            return;
        }
        init7 = true;
        sender.ResetAgent((int)BLBehaviourLibrary.DecoratorType.WhileTargetInRange, sender, string.Empty, 8f);
        Reset8(sender);
        rst7 = false;
    }
    /// <summary>
    /// Sequence of Tick9 (WhileHealth) then Tick11 (WhileNotHealth), with cursor idx8.
    /// </summary>
    Behave.Runtime.BehaveResult Tick8(Behave.Runtime.Tree sender)
    {
        rst8 = true;
        SetActiveComponent(8);
        if (Behave.Debugger.Debugging.ShouldBreak(this, 8))
        {
            if (sender.Plugged)
            {
                sender.Plugged = false;
                return Behave.Runtime.BehaveResult.Running;
            }
        }
        Behave.Runtime.BehaveResult result;
        switch (idx8)
        {
            case 0:
                result = Tick9(sender);
                break;
            case 1:
                result = Tick11(sender);
                break;
            default:
                Reset8(sender);
                return Behave.Runtime.BehaveResult.Success;
        }
        switch (result)
        {
            case Behave.Runtime.BehaveResult.Success:
                idx8++;
                if (idx8 >= 2)
                {
                    Reset8(sender);
                    return Behave.Runtime.BehaveResult.Success;
                }
                else
                {
                    return Behave.Runtime.BehaveResult.Running;
                }
            case Behave.Runtime.BehaveResult.Failure:
                Reset8(sender);
                return Behave.Runtime.BehaveResult.Failure;
            default:
                return Behave.Runtime.BehaveResult.Running;
        }
    }
    /// <summary>
    /// Rewinds idx8 and both health decorator branches.
    /// </summary>
    void Reset8(Behave.Runtime.Tree sender)
    {
        if (rst8 == false)
        {
            return;
        }
        idx8 = 0;
        Reset9(sender);
        Reset11(sender);
        rst8 = false;
    }
    /// <summary>
    /// WhileHealth decorator around the ref10 sub-tree, with first-tick flag init9.
    /// </summary>
    Behave.Runtime.BehaveResult Tick9(Behave.Runtime.Tree sender)
    {
        rst9 = true;
        SetActiveComponent(9);
        if (Behave.Debugger.Debugging.ShouldBreak(this, 9))
        {
            if (sender.Plugged)
            {
                sender.Plugged = false;
                return Behave.Runtime.BehaveResult.Running;
            }
        }
        // Float parameter 0.1 is passed on every tick, and Reset9 repeats it.
        var resultA = sender.TickAgent((int)BLBehaviourLibrary.DecoratorType.WhileHealth, init9, sender, string.Empty, 0.1f);
        sender.LastTickedDecorator = (int)BLBehaviourLibrary.DecoratorType.WhileHealth;
        switch (resultA)
        {
            case Behave.Runtime.BehaveResult.Success:
                switch (Tick10(sender))
                {
                    case Behave.Runtime.BehaveResult.Success:
                        Reset9(sender);
                        return Behave.Runtime.BehaveResult.Success;
                    case Behave.Runtime.BehaveResult.Failure:
                        Reset9(sender);
                        return Behave.Runtime.BehaveResult.Failure;
                }
                init9 = false;
                return Behave.Runtime.BehaveResult.Running;
            case Behave.Runtime.BehaveResult.Failure:
                Reset9(sender);
                // Decorator Failure reports Success, so the Tick8 sequence moves on to Tick11.
                return Behave.Runtime.BehaveResult.Success;
            default:
                switch (Tick10(sender))
                {
                    case Behave.Runtime.BehaveResult.Success:
                        Reset10(sender);
                        break;
                    case Behave.Runtime.BehaveResult.Failure:
                        Reset10(sender);
                        break;
                }
                init9 = false;
                return Behave.Runtime.BehaveResult.Running;
        }
    }
    /// <summary>
    /// Sets init9 back to true, resets the decorator leaf with 0.1, then resets ref10.
    /// </summary>
    void Reset9(Behave.Runtime.Tree sender)
    {
        if (rst9 == false)
        {
            return;
        }
        init9 = true;
        sender.ResetAgent((int)BLBehaviourLibrary.DecoratorType.WhileHealth, sender, string.Empty, 0.1f);
        Reset10(sender);
        rst9 = false;
    }
    /// <summary>
    /// Ticks ref10 with the sender's agent and data. A finished result resets ref10, so its next
    /// run starts fresh.
    /// </summary>
    Behave.Runtime.BehaveResult Tick10(Behave.Runtime.Tree sender)
    {
        rst10 = true;
        SetActiveComponent(10);
        if (Behave.Debugger.Debugging.ShouldBreak(this, 10))
        {
            if (sender.Plugged)
            {
                sender.Plugged = false;
                return Behave.Runtime.BehaveResult.Running;
            }
        }
        var resultW = ref10.Tick(sender.ActiveAgent, sender, sender.ActiveData);
        switch (resultW)
        {
            case Behave.Runtime.BehaveResult.Success:
                Reset10(sender);
                return Behave.Runtime.BehaveResult.Success;
            case Behave.Runtime.BehaveResult.Failure:
                Reset10(sender);
                return Behave.Runtime.BehaveResult.Failure;
            default:
                return Behave.Runtime.BehaveResult.Running;
        }
    }
    /// <summary>
    /// Guarded by rst10, so ref10 is reset at most once until node 10 is ticked again.
    /// </summary>
    void Reset10(Behave.Runtime.Tree sender)
    {
        if (rst10 == false)
        {
            return;
        }
        ref10.Reset(sender.ActiveAgent, sender, sender.ActiveData);
        rst10 = false;
    }
    /// <summary>
    /// WhileNotHealth decorator, also with parameter 0.1, around the ref12 sub-tree; its first-tick
    /// flag is init11.
    /// </summary>
    Behave.Runtime.BehaveResult Tick11(Behave.Runtime.Tree sender)
    {
        rst11 = true;
        SetActiveComponent(11);
        if (Behave.Debugger.Debugging.ShouldBreak(this, 11))
        {
            if (sender.Plugged)
            {
                sender.Plugged = false;
                return Behave.Runtime.BehaveResult.Running;
            }
        }
        var resultA = sender.TickAgent((int)BLBehaviourLibrary.DecoratorType.WhileNotHealth, init11, sender, string.Empty, 0.1f);
        sender.LastTickedDecorator = (int)BLBehaviourLibrary.DecoratorType.WhileNotHealth;
        switch (resultA)
        {
            case Behave.Runtime.BehaveResult.Success:
                switch (Tick12(sender))
                {
                    case Behave.Runtime.BehaveResult.Success:
                        Reset11(sender);
                        return Behave.Runtime.BehaveResult.Success;
                    case Behave.Runtime.BehaveResult.Failure:
                        Reset11(sender);
                        return Behave.Runtime.BehaveResult.Failure;
                }
                init11 = false;
                return Behave.Runtime.BehaveResult.Running;
            case Behave.Runtime.BehaveResult.Failure:
                Reset11(sender);
                // Decorator Failure reports Success. Tick11 is Tick8's last child, so this
                // completes Tick8.
                return Behave.Runtime.BehaveResult.Success;
            default:
                switch (Tick12(sender))
                {
                    case Behave.Runtime.BehaveResult.Success:
                        Reset12(sender);
                        break;
                    case Behave.Runtime.BehaveResult.Failure:
                        Reset12(sender);
                        break;
                }
                init11 = false;
                return Behave.Runtime.BehaveResult.Running;
        }
    }
    /// <summary>
    /// Sets init11 back to true, resets the WhileNotHealth leaf, then resets ref12.
    /// </summary>
    void Reset11(Behave.Runtime.Tree sender)
    {
        if (rst11 == false)
        {
            return;
        }
        init11 = true;
        sender.ResetAgent((int)BLBehaviourLibrary.DecoratorType.WhileNotHealth, sender, string.Empty, 0.1f);
        Reset12(sender);
        rst11 = false;
    }
    /// <summary>
    /// Ticks ref12 and passes Running through unchanged.
    /// </summary>
    Behave.Runtime.BehaveResult Tick12(Behave.Runtime.Tree sender)
    {
        rst12 = true;
        SetActiveComponent(12);
        if (Behave.Debugger.Debugging.ShouldBreak(this, 12))
        {
            if (sender.Plugged)
            {
                sender.Plugged = false;
                return Behave.Runtime.BehaveResult.Running;
            }
        }
        var resultW = ref12.Tick(sender.ActiveAgent, sender, sender.ActiveData);
        switch (resultW)
        {
            case Behave.Runtime.BehaveResult.Success:
                Reset12(sender);
                return Behave.Runtime.BehaveResult.Success;
            case Behave.Runtime.BehaveResult.Failure:
                Reset12(sender);
                return Behave.Runtime.BehaveResult.Failure;
            default:
                return Behave.Runtime.BehaveResult.Running;
        }
    }
    /// <summary>
    /// Resets ref12 when node 12 was ticked since its last reset.
    /// </summary>
    void Reset12(Behave.Runtime.Tree sender)
    {
        if (rst12 == false)
        {
            return;
        }
        ref12.Reset(sender.ActiveAgent, sender, sender.ActiveData);
        rst12 = false;
    }
    /// <summary>
    /// Second child of the Tick2 sequence. It ticks ref13, a separate instance of ref6's type with
    /// its own state.
    /// </summary>
    Behave.Runtime.BehaveResult Tick13(Behave.Runtime.Tree sender)
    {
        rst13 = true;
        SetActiveComponent(13);
        if (Behave.Debugger.Debugging.ShouldBreak(this, 13))
        {
            if (sender.Plugged)
            {
                sender.Plugged = false;
                return Behave.Runtime.BehaveResult.Running;
            }
        }
        // ref13 has the same sender, agent and data as every other sub-tree call in this tree.
        var resultW = ref13.Tick(sender.ActiveAgent, sender, sender.ActiveData);
        switch (resultW)
        {
            case Behave.Runtime.BehaveResult.Success:
                Reset13(sender);
                return Behave.Runtime.BehaveResult.Success;
            case Behave.Runtime.BehaveResult.Failure:
                Reset13(sender);
                return Behave.Runtime.BehaveResult.Failure;
            default:
                return Behave.Runtime.BehaveResult.Running;
        }
    }
    /// <summary>
    /// Resets only ref13; ref6 is reset on its own through Reset6.
    /// </summary>
    void Reset13(Behave.Runtime.Tree sender)
    {
        if (rst13 == false)
        {
            return;
        }
        ref13.Reset(sender.ActiveAgent, sender, sender.ActiveData);
        rst13 = false;
    }
    /// <summary>
    /// Second child of the root sequence: ticks ref14. Its Success completes Tick0 and its Failure
    /// fails the whole tree step.
    /// </summary>
    Behave.Runtime.BehaveResult Tick14(Behave.Runtime.Tree sender)
    {
        rst14 = true;
        SetActiveComponent(14);
        if (Behave.Debugger.Debugging.ShouldBreak(this, 14))
        {
            if (sender.Plugged)
            {
                sender.Plugged = false;
                return Behave.Runtime.BehaveResult.Running;
            }
        }
        var resultW = ref14.Tick(sender.ActiveAgent, sender, sender.ActiveData);
        switch (resultW)
        {
            case Behave.Runtime.BehaveResult.Success:
                Reset14(sender);
                return Behave.Runtime.BehaveResult.Success;
            case Behave.Runtime.BehaveResult.Failure:
                Reset14(sender);
                return Behave.Runtime.BehaveResult.Failure;
            default:
                return Behave.Runtime.BehaveResult.Running;
        }
    }
    /// <summary>
    /// Last reset in the chain, reached from Reset0.
    /// </summary>
    void Reset14(Behave.Runtime.Tree sender)
    {
        if (rst14 == false)
        {
            return;
        }
        ref14.Reset(sender.ActiveAgent, sender, sender.ActiveData);
        // Cleared after ref14's reset, so Reset14 does nothing until Tick14 runs again.
        rst14 = false;
    }
}
