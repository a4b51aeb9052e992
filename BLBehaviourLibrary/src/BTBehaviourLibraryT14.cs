/*
 * Runs a fixed behaviour tree as a hand-unrolled state machine. The public Tick enters Tick0, and
 * each numbered TickN/ResetN pair handles one node; rstN marks a node that needs a reset, and
 * idxN/initN keep sequence position and first-tick state between calls. Nodes hold no leaf logic:
 * they call sender.TickAgent or sender.ResetAgent with a numeric id, which dispatch to a forward
 * delegate if one is set, else to the matching method on a BABehaviourLibrary_BehaviourImpl agent,
 * else to the agent's generic Tick or Reset. Three nodes hand off to the tree instances in ref2,
 * ref6 and ref8. The debugger hooks record the active node, can pause at a breakpoint and can
 * override action results.
 */
using Behave.Runtime;
using Behave.Debugger;

public class BTBehaviourLibraryT14 : Tree
{
    /// <summary>
    /// Index of the node most recently entered by a TickN method, set through SetActiveComponent.
    /// It starts at -1 before the first tick and is never cleared back afterwards.
    /// </summary>
    private int activeComponent = -1;
    /// <summary>
    /// Id passed to the TickAgent or ResetAgent call in progress, and -1 between calls. TickAgent
    /// resets it after its switch, and each early return in ResetAgent resets it before returning.
    /// </summary>
    private int activeID = -1;
    /// <summary>
    /// Holds the string parameter only while a TickAgent or ResetAgent call runs, so handlers can
    /// read it through ActiveStringParameter. Afterwards it goes back to string.Empty.
    /// </summary>
    private string activeStringParameter = string.Empty;
    /// <summary>
    /// Set through the ActiveContext setter from a raw int cast to the enum, and set back to
    /// Unknown at the end of Reset.
    /// </summary>
    private BLBehaviourLibrary.ContextType activeContext = BLBehaviourLibrary.ContextType.Unknown;
    /// <summary>
    /// The last action and decorator reported through the LastTicked setters. Reset sets both back
    /// to Unknown.
    /// </summary>
    private BLBehaviourLibrary.ActionType lastTickedAction = BLBehaviourLibrary.ActionType.Unknown;
    private BLBehaviourLibrary.DecoratorType lastTickedDecorator = BLBehaviourLibrary.DecoratorType.Unknown;
    /// <summary>
    /// Counterpart of activeStringParameter for the float argument; it is zeroed after each
    /// TickAgent call.
    /// </summary>
    private float activeFloatParameter;
    private IAgent activeAgent;
    private object activeData;
    private Tree activeReferenceTree;
    /// <summary>
    /// Taken from Resources.Time at the start of every public Tick.
    /// </summary>
    private float lastTickTime;
    private int lastTicked;
    /// <summary>
    /// True only while Tick is inside Tick0, so a Reset arriving in that window is deferred rather
    /// than run in the middle of traversal.
    /// </summary>
    private bool tickActive;
    /// <summary>
    /// Set by a Reset call made during a tick. Tick checks it after traversal and runs the deferred
    /// Reset then.
    /// </summary>
    private bool resetRequest;
    private bool init;
    /// <summary>
    /// True only when the debug-registering constructor ran. SetActiveComponent checks it before
    /// pushing updates to the debugger, so instances built with the parameterless constructor skip
    /// Debugging.Update.
    /// </summary>
    private bool m_DidRegisterDebug;
    /// <summary>
    /// Starts true. The breakpoint check in each TickN reads it and then clears it through
    /// sender.Plugged.
    /// </summary>
    private bool m_Plugged = true;

    /// <summary>
    /// Optional per-id delegates, filled by SetInitForward, SetTickForward and SetResetForward. The
    /// A prefix marks actions and the D prefix decorators; IF, TF and RF mark init, tick and reset.
    /// A null entry makes TickAgent or ResetAgent fall back to the agent's own method.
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
    private TickForward AIFSeekTarget;
    private TickForward ATFSeekTarget;
    private ResetForward ARFSeekTarget;
    private TickForward AIFAttack;
    private TickForward ATFAttack;
    private ResetForward ARFAttack;
    private TickForward AIFEvadeTarget;
    private TickForward ATFEvadeTarget;
    private ResetForward ARFEvadeTarget;
    /// <summary>
    /// Decorator forwards follow the same null-means-fallback rule as the action forwards above.
    /// </summary>
    private TickForward DIFDuration;
    private TickForward DTFDuration;
    private ResetForward DRFDuration;
    private TickForward DIFWhileTargetNotInRange;
    private TickForward DTFWhileTargetNotInRange;
    private ResetForward DRFWhileTargetNotInRange;
    private TickForward DIFWhileTargetInRange;
    private TickForward DTFWhileTargetInRange;
    private ResetForward DRFWhileTargetInRange;
    private TickForward DIFWhileHealth;
    private TickForward DTFWhileHealth;
    private ResetForward DRFWhileHealth;
    private TickForward DIFWhileNotHealth;
    private TickForward DTFWhileNotHealth;
    private ResetForward DRFWhileNotHealth;

    /// <summary>
    /// Main constructor. It initialises the runtime core, registers this instance with the debugger
    /// and records that registration, then runs the base Init with the agent. When reflectAgent is
    /// true, it calls ReflectForwards on the agent so that methods found by name can fill the
    /// forward slots.
    /// </summary>
    internal BTBehaviourLibraryT14(IAgent agent, bool reflectAgent)
    {
        Behave.Runtime.Core.Init();
        // Logs a fatal error if resetRequest is already set when construction reaches this point.
        if (resetRequest) Behave.Runtime.Resources.LogFatal("Reset called recursively in tree constructor. ");
        Debugging.Register(this, agent);
        m_DidRegisterDebug = true;
        // Init comes after debugger registration, and reflection comes after Init, so forward
        // delegates are only bound once the tree is set up.
        Init(agent);
        if (reflectAgent) ReflectForwards(agent);
    }

    /// <summary>
    /// For a general IAgent, forwards are reflected by default.
    /// </summary>
    internal BTBehaviourLibraryT14(IAgent agent) : this(agent, true)
    {
    }

    /// <summary>
    /// For a BABehaviourLibrary_BehaviourImpl agent, reflection is skipped, because TickAgent and
    /// ResetAgent already call that type's Init/Tick/Reset methods directly whenever no forward is
    /// set.
    /// </summary>
    internal BTBehaviourLibraryT14(BABehaviourLibrary_BehaviourImpl agent) : this(agent as IAgent, false)
    {
    }

    /// <summary>
    /// Lightweight constructor that only initialises the runtime core. It does not register with
    /// the debugger or bind an agent, so m_DidRegisterDebug stays false.
    /// </summary>
    internal BTBehaviourLibraryT14()
    {
        Behave.Runtime.Core.Init();
    }

    /// <summary>
    /// Exposes the action enum type so callers can map action ids to names, the same cast TickAgent
    /// uses for debugger overrides.
    /// </summary>
    public override System.Type LibraryActions
    {
        get { return typeof (BLBehaviourLibrary.ActionType); }
    }

    /// <summary>
    /// Write-only. The int is cast straight to ContextType with no range check.
    /// </summary>
    public override int ActiveContext
    {
        set { activeContext = (BLBehaviourLibrary.ContextType) value; }
    }

    /// <summary>
    /// Fixed tick frequency of 5 reported to the runtime.
    /// </summary>
    public override float Frequency
    {
        get { return 5f; }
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
    /// Stores the id both as the typed enum and in the shared lastTicked int. The decorator setter
    /// below overwrites the same int, so lastTicked holds whichever of the two was set last.
    /// </summary>
    public override int LastTickedAction
    {
        set
        {
            lastTickedAction = (BLBehaviourLibrary.ActionType) value;
            lastTicked = (int) lastTickedAction;
        }
    }

    /// <summary>
    /// Each decorator node sets this on sender right after calling TickAgent, for example 46 after
    /// the WhileTargetNotInRange check.
    /// </summary>
    public override int LastTickedDecorator
    {
        set
        {
            lastTickedDecorator = (BLBehaviourLibrary.DecoratorType) value;
            lastTicked = (int) lastTickedDecorator;
        }
    }

    public override string Name
    {
        get { return "MOB/HugoAgressive"; }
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
    /// Finalizer that removes this instance from the debugger registry. It runs even for instances
    /// that never registered.
    /// </summary>
    ~BTBehaviourLibraryT14()
    {
        Debugging.Unregister(this);
    }

    /// <summary>
    /// Serialized tree data is fetched from the library by tree number 14, passing this instance
    /// along.
    /// </summary>
    public override byte[] AssetData
    {
        get { return BLBehaviourLibrary.TreeAssetData(14, this); }
    }

    /// <summary>
    /// Read and cleared by the breakpoint logic in every TickN method.
    /// </summary>
    public override bool Plugged
    {
        get { return m_Plugged; }
        set { m_Plugged = value; }
    }

    /// <summary>
    /// Records which node is executing and, for the three nodes that delegate to another tree,
    /// which tree that is: node 2 maps to ref2, 6 to ref6, 8 to ref8, and every other node clears
    /// activeReferenceTree.
    /// </summary>
    private void SetActiveComponent(int id)
    {
        activeComponent = id;
        switch (id)
        {
            case 6:
                activeReferenceTree = ref6;
                break;
            case 8:
                activeReferenceTree = ref8;
                break;
            case 2:
                activeReferenceTree = ref2;
                break;
            default:
                activeReferenceTree = null;
                break;
        }
        // A reference tree whose ID is 0 is registered with the debugger when its node is entered.
        if (activeReferenceTree != null && activeReferenceTree.ID == 0) Debugging.RegisterReferenceTree(activeReferenceTree);
        // Debugger updates are sent only if this instance registered itself in the constructor.
        if (m_DidRegisterDebug) Debugging.Update(this);
    }

    /// <summary>
    /// Public entry point for one evaluation pass. It publishes agent and data on this instance for
    /// the duration of Tick0, then clears them. Any Reset requested mid-pass is replayed afterwards
    /// with the same agent, sender and data.
    /// </summary>
    public override BehaveResult Tick(IAgent agent, Tree sender, object data)
    {
        // Raising tickActive before traversal makes any Reset call during Tick0 only set
        // resetRequest.
        tickActive = true;
        activeAgent = agent;
        activeData = data;
        // The timestamp is taken before traversal, so every node in this pass sees the same
        // lastTickTime.
        lastTickTime = Resources.Time;
        var result = Tick0(sender);
        // Agent and data are cleared after the pass, so ActiveAgent and ActiveData are null
        // between ticks.
        activeData = null;
        activeAgent = null;
        tickActive = false;
        // The deferred reset runs only after tickActive is false, otherwise Reset would defer
        // itself again. The result computed before the reset is still returned.
        if (resetRequest) Reset(agent, sender, data);
        return result;
    }

    /// <summary>
    /// Resets the whole tree from the root. If called during a tick, it only flags resetRequest,
    /// and Tick performs the reset afterwards.
    /// </summary>
    public override void Reset(IAgent agent, Tree sender, object data)
    {
        if (tickActive)
        {
            resetRequest = true;
            return;
        }
        // The flag is cleared first, so a reset triggered from inside Reset0 is not replayed.
        resetRequest = false;
        activeAgent = agent;
        activeData = data;
        Reset0(sender);
        activeData = null;
        activeAgent = null;
        // After the node resets, the last-ticked markers and the context go back to Unknown so
        // that no stale state survives into the next pass.
        lastTickedAction = BLBehaviourLibrary.ActionType.Unknown;
        lastTickedDecorator = BLBehaviourLibrary.DecoratorType.Unknown;
        activeContext = BLBehaviourLibrary.ContextType.Unknown;
    }

    /// <summary>
    /// Runs one leaf or decorator by numeric id. On the first tick of a node (init true) it runs
    /// the init step, preferring the forward delegate over the agent's typed Init method, and a
    /// Failure there returns at once without ticking. Otherwise the tick step chooses, in order,
    /// the tick forward, the typed Tick method on a BABehaviourLibrary_BehaviourImpl agent, or the
    /// agent's generic Tick. Because nodes call this on sender, another tree can reach these cases
    /// by passing this instance as its sender.
    /// </summary>
    public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter)
    {
        // Success is only the starting value; every case below assigns a result, and the default
        // case sets Failure.
        BehaveResult result = BehaveResult.Success;
        activeID = id;
        this.init = init;
        activeStringParameter = stringParameter;
        activeFloatParameter = floatParameter;
        // The ids here are the same set that SetInitForward, SetTickForward, SetResetForward and
        // ReflectForwards recognise. Any other id lands in the default case.
        switch (id)
        {
            // Every case repeats one pattern: an optional init step whose Failure breaks out of
            // the switch, then an unconditional tick step.
            case 23:
            {
                /* Action Stop */
                if (init)
                {
                    // A non-null forward takes precedence. The typed agent method is used only
                    // when no forward is set, and it is not called in addition to the forward.
                    if (AIFStop != null)
                    {
                        if (AIFStop(sender) == BehaveResult.Failure)
                        {
                            result = BehaveResult.Failure;
                            break;
                        }
                    }
                    else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
                    {
                        // In the init step, an agent that is not a
                        // BABehaviourLibrary_BehaviourImpl and has no forward gets no init call at
                        // all. Only the tick step has a generic fallback.
                        if ((sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl).InitStopAction(sender) ==
                            BehaveResult.Failure)
                        {
                            result = BehaveResult.Failure;
                            break;
                        }
                    }
                }
                // Tick step. Its result is what this method returns, unless a debugger override
                // applies below.
                if (ATFStop != null)
                    result = ATFStop(sender);
                else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
                    result = (sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl).TickStopAction(sender);
                else
                    result = sender.ActiveAgent.Tick(sender);
                break;
            }
            case 26:
            {
                /* Action Wait */
                if (init)
                {
                    if (AIFWait != null)
                    {
                        if (AIFWait(sender) == BehaveResult.Failure)
                        {
                            result = BehaveResult.Failure;
                            break;
                        }
                    }
                    else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
                    {
                        if ((sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl).InitWaitAction(sender) ==
                            BehaveResult.Failure)
                        {
                            result = BehaveResult.Failure;
                            break;
                        }
                    }
                }
                if (ATFWait != null)
                    result = ATFWait(sender);
                else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
                    result = (sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl).TickWaitAction(sender);
                else
                    result = sender.ActiveAgent.Tick(sender);
                break;
            }
            case 21:
            {
                /* Action StartAnimation */
                if (init)
                {
                    if (AIFStartAnimation != null)
                    {
                        if (AIFStartAnimation(sender) == BehaveResult.Failure)
                        {
                            result = BehaveResult.Failure;
                            break;
                        }
                    }
                    else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
                    {
                        if ((sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl).InitStartAnimationAction(sender) ==
                            BehaveResult.Failure)
                        {
                            result = BehaveResult.Failure;
                            break;
                        }
                    }
                }
                if (ATFStartAnimation != null)
                    result = ATFStartAnimation(sender);
                else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
                    result = (sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl).TickStartAnimationAction(sender);
                else
                    result = sender.ActiveAgent.Tick(sender);
                break;
            }
            case 27:
            {
                /* Action WalkRandomDir */
                if (init)
                {
                    if (AIFWalkRandomDir != null)
                    {
                        if (AIFWalkRandomDir(sender) == BehaveResult.Failure)
                        {
                            result = BehaveResult.Failure;
                            break;
                        }
                    }
                    else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
                    {
                        if ((sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl).InitWalkRandomDirAction(sender) ==
                            BehaveResult.Failure)
                        {
                            result = BehaveResult.Failure;
                            break;
                        }
                    }
                }
                if (ATFWalkRandomDir != null)
                    result = ATFWalkRandomDir(sender);
                else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
                    result = (sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl).TickWalkRandomDirAction(sender);
                else
                    result = sender.ActiveAgent.Tick(sender);
                break;
            }
            case 18:
            {
                /* Action SeekTarget */
                if (init)
                {
                    if (AIFSeekTarget != null)
                    {
                        if (AIFSeekTarget(sender) == BehaveResult.Failure)
                        {
                            result = BehaveResult.Failure;
                            break;
                        }
                    }
                    else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
                    {
                        if ((sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl).InitSeekTargetAction(sender) ==
                            BehaveResult.Failure)
                        {
                            result = BehaveResult.Failure;
                            break;
                        }
                    }
                }
                if (ATFSeekTarget != null)
                    result = ATFSeekTarget(sender);
                else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
                    result = (sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl).TickSeekTargetAction(sender);
                else
                    result = sender.ActiveAgent.Tick(sender);
                break;
            }
            // Decorator ids are dispatched in the same way as actions. The decorator node reads
            // the returned Success, Failure or Running to decide whether its child runs.
            case 29:
            {
                /* Decorator Duration */
                if (init)
                {
                    if (DIFDuration != null)
                    {
                        if (DIFDuration(sender) == BehaveResult.Failure)
                        {
                            result = BehaveResult.Failure;
                            break;
                        }
                    }
                    else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
                    {
                        if ((sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl).InitDurationDecorator(sender) ==
                            BehaveResult.Failure)
                        {
                            result = BehaveResult.Failure;
                            break;
                        }
                    }
                }
                if (DTFDuration != null)
                    result = DTFDuration(sender);
                else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
                    result = (sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl).TickDurationDecorator(sender);
                else
                    result = sender.ActiveAgent.Tick(sender);
                break;
            }
            case 35:
            {
                /* Decorator WhileHealth */
                if (init)
                {
                    if (DIFWhileHealth != null)
                    {
                        if (DIFWhileHealth(sender) == BehaveResult.Failure)
                        {
                            result = BehaveResult.Failure;
                            break;
                        }
                    }
                    else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
                    {
                        if ((sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl).InitWhileHealthDecorator(sender) ==
                            BehaveResult.Failure)
                        {
                            result = BehaveResult.Failure;
                            break;
                        }
                    }
                }
                if (DTFWhileHealth != null)
                    result = DTFWhileHealth(sender);
                else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
                    result = (sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl).TickWhileHealthDecorator(sender);
                else
                    result = sender.ActiveAgent.Tick(sender);
                break;
            }
            case 38:
            {
                /* Decorator WhileNotHealth */
                if (init)
                {
                    if (DIFWhileNotHealth != null)
                    {
                        if (DIFWhileNotHealth(sender) == BehaveResult.Failure)
                        {
                            result = BehaveResult.Failure;
                            break;
                        }
                    }
                    else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
                    {
                        if ((sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl).InitWhileNotHealthDecorator(sender) ==
                            BehaveResult.Failure)
                        {
                            result = BehaveResult.Failure;
                            break;
                        }
                    }
                }
                if (DTFWhileNotHealth != null)
                    result = DTFWhileNotHealth(sender);
                else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
                    result = (sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl).TickWhileNotHealthDecorator(sender);
                else
                    result = sender.ActiveAgent.Tick(sender);
                break;
            }
            // Id 2 here is the Attack action id. It is not node 2, which is the ref2 node, because
            // TickAgent ids and node indices are separate numberings.
            case 2:
            {
                /* Action Attack */
                if (init)
                {
                    if (AIFAttack != null)
                    {
                        if (AIFAttack(sender) == BehaveResult.Failure)
                        {
                            result = BehaveResult.Failure;
                            break;
                        }
                    }
                    else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
                    {
                        if ((sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl).InitAttackAction(sender) ==
                            BehaveResult.Failure)
                        {
                            result = BehaveResult.Failure;
                            break;
                        }
                    }
                }
                if (ATFAttack != null)
                    result = ATFAttack(sender);
                else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
                    result = (sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl).TickAttackAction(sender);
                else
                    result = sender.ActiveAgent.Tick(sender);
                break;
            }
            case 7:
            {
                /* Action EvadeTarget */
                if (init)
                {
                    if (AIFEvadeTarget != null)
                    {
                        if (AIFEvadeTarget(sender) == BehaveResult.Failure)
                        {
                            result = BehaveResult.Failure;
                            break;
                        }
                    }
                    else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
                    {
                        if ((sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl).InitEvadeTargetAction(sender) ==
                            BehaveResult.Failure)
                        {
                            result = BehaveResult.Failure;
                            break;
                        }
                    }
                }
                if (ATFEvadeTarget != null)
                    result = ATFEvadeTarget(sender);
                else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
                    result = (sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl).TickEvadeTargetAction(sender);
                else
                    result = sender.ActiveAgent.Tick(sender);
                break;
            }
            case 46:
            {
                /* Decorator WhileTargetNotInRange */
                if (init)
                {
                    if (DIFWhileTargetNotInRange != null)
                    {
                        if (DIFWhileTargetNotInRange(sender) == BehaveResult.Failure)
                        {
                            result = BehaveResult.Failure;
                            break;
                        }
                    }
                    else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
                    {
                        if ((sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl).InitWhileTargetNotInRangeDecorator(sender) ==
                            BehaveResult.Failure)
                        {
                            result = BehaveResult.Failure;
                            break;
                        }
                    }
                }
                if (DTFWhileTargetNotInRange != null)
                    result = DTFWhileTargetNotInRange(sender);
                else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
                    result = (sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl).TickWhileTargetNotInRangeDecorator(sender);
                else
                    result = sender.ActiveAgent.Tick(sender);
                break;
            }
            case 42:
            {
                /* Decorator WhileTargetInRange */
                if (init)
                {
                    if (DIFWhileTargetInRange != null)
                    {
                        if (DIFWhileTargetInRange(sender) == BehaveResult.Failure)
                        {
                            result = BehaveResult.Failure;
                            break;
                        }
                    }
                    else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
                    {
                        if ((sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl).InitWhileTargetInRangeDecorator(sender) ==
                            BehaveResult.Failure)
                        {
                            result = BehaveResult.Failure;
                            break;
                        }
                    }
                }
                if (DTFWhileTargetInRange != null)
                    result = DTFWhileTargetInRange(sender);
                else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
                    result = (sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl).TickWhileTargetInRangeDecorator(sender);
                else
                    result = sender.ActiveAgent.Tick(sender);
                break;
            }
            // An unknown id is logged and treated as Failure, so the calling node fails instead of
            // hanging in Running.
            default:
                Resources.LogError("Tree evaluation error: Invalid ID: " + id);
                result = BehaveResult.Failure;
                break;
        }
        // Per-call parameters are cleared here, so handlers can only read them during their own
        // call.
        activeID = -1;
        activeStringParameter = string.Empty;
        activeFloatParameter = 0;
        // Only action ids can be overridden. If the debugger holds an override for this action
        // name on sender, its value replaces the computed result, although the action has already
        // been ticked.
        if (BLBehaviourLibrary.IsAction(id))
        {
            string actionName = ((BLBehaviourLibrary.ActionType) id).ToString();
            if (Debugging.HasOverride(sender, actionName)) return Debugging.GetOverride(sender, actionName);
        }
        return result;
    }

    /// <summary>
    /// Resets one leaf or decorator by id. A reset forward, if present, runs and returns at once,
    /// clearing only activeID on that path. Without a forward, a BABehaviourLibrary_BehaviourImpl
    /// agent gets its typed Reset method, and the agent's generic Reset is then called as well.
    /// </summary>
    public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter)
    {
        activeID = id;
        activeStringParameter = stringParameter;
        activeFloatParameter = floatParameter;
        // Ids not in the switch fall through to the generic agent Reset below, so unknown ids do
        // not log an error here, unlike in TickAgent.
        switch (id)
        {
            case 23:
            {
                /* Action Stop */
                if (ARFStop != null)
                {
                    // The early return skips the generic sender.ActiveAgent.Reset call below.
                    ARFStop(sender);
                    activeID = -1;
                    return;
                }
                // For other agent types, nothing happens inside the case; only the generic Reset
                // after the switch runs.
                if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
                {
                    (sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl).ResetStopAction(sender);
                }
                break;
            }
            case 26:
            {
                /* Action Wait */
                if (ARFWait != null)
                {
                    ARFWait(sender);
                    activeID = -1;
                    return;
                }
                if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
                {
                    (sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl).ResetWaitAction(sender);
                }
                break;
            }
            case 21:
            {
                /* Action StartAnimation */
                if (ARFStartAnimation != null)
                {
                    ARFStartAnimation(sender);
                    activeID = -1;
                    return;
                }
                if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
                {
                    (sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl).ResetStartAnimationAction(sender);
                }
                break;
            }
            case 27:
            {
                /* Action WalkRandomDir */
                if (ARFWalkRandomDir != null)
                {
                    ARFWalkRandomDir(sender);
                    activeID = -1;
                    return;
                }
                if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
                {
                    (sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl).ResetWalkRandomDirAction(sender);
                }
                break;
            }
            case 18:
            {
                /* Action SeekTarget */
                if (ARFSeekTarget != null)
                {
                    ARFSeekTarget(sender);
                    activeID = -1;
                    return;
                }
                if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
                {
                    (sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl).ResetSeekTargetAction(sender);
                }
                break;
            }
            case 29:
            {
                /* Decorator Duration */
                if (DRFDuration != null)
                {
                    DRFDuration(sender);
                    activeID = -1;
                    return;
                }
                if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
                {
                    (sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl).ResetDurationDecorator(sender);
                }
                break;
            }
            case 35:
            {
                /* Decorator WhileHealth */
                if (DRFWhileHealth != null)
                {
                    DRFWhileHealth(sender);
                    activeID = -1;
                    return;
                }
                if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
                {
                    (sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl).ResetWhileHealthDecorator(sender);
                }
                break;
            }
            case 38:
            {
                /* Decorator WhileNotHealth */
                if (DRFWhileNotHealth != null)
                {
                    DRFWhileNotHealth(sender);
                    activeID = -1;
                    return;
                }
                if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
                {
                    (sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl).ResetWhileNotHealthDecorator(sender);
                }
                break;
            }
            case 2:
            {
                /* Action Attack */
                if (ARFAttack != null)
                {
                    ARFAttack(sender);
                    activeID = -1;
                    return;
                }
                if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
                {
                    (sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl).ResetAttackAction(sender);
                }
                break;
            }
            case 7:
            {
                /* Action EvadeTarget */
                if (ARFEvadeTarget != null)
                {
                    ARFEvadeTarget(sender);
                    activeID = -1;
                    return;
                }
                if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
                {
                    (sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl).ResetEvadeTargetAction(sender);
                }
                break;
            }
            case 46:
            {
                /* Decorator WhileTargetNotInRange */
                if (DRFWhileTargetNotInRange != null)
                {
                    DRFWhileTargetNotInRange(sender);
                    activeID = -1;
                    return;
                }
                if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
                {
                    (sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl).ResetWhileTargetNotInRangeDecorator(sender);
                }
                break;
            }
            case 42:
            {
                /* Decorator WhileTargetInRange */
                if (DRFWhileTargetInRange != null)
                {
                    DRFWhileTargetInRange(sender);
                    activeID = -1;
                    return;
                }
                if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
                {
                    (sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl).ResetWhileTargetInRangeDecorator(sender);
                }
                break;
            }
            default:
                break;
        }
        // Reached by every id that has no reset forward, including unknown ids, after any typed
        // reset has run.
        sender.ActiveAgent.Reset(sender);
        activeID = -1;
        activeStringParameter = string.Empty;
        activeFloatParameter = 0;
    }

    /// <summary>
    /// Binds an init forward for the action or decorator with this id. It returns true if the id
    /// belongs to this tree and false otherwise, leaving every field untouched. Passing null clears
    /// the slot, which turns the typed agent fallback back on.
    /// </summary>
    public override bool SetInitForward(int id, TickForward init)
    {
        switch (id)
        {
            case 23:
            {
                AIFStop = init;
                break;
            }
            case 26:
            {
                AIFWait = init;
                break;
            }
            case 21:
            {
                AIFStartAnimation = init;
                break;
            }
            case 27:
            {
                AIFWalkRandomDir = init;
                break;
            }
            case 18:
            {
                AIFSeekTarget = init;
                break;
            }
            case 2:
            {
                AIFAttack = init;
                break;
            }
            case 7:
            {
                AIFEvadeTarget = init;
                break;
            }
            case 29:
            {
                DIFDuration = init;
                break;
            }
            case 46:
            {
                DIFWhileTargetNotInRange = init;
                break;
            }
            case 42:
            {
                DIFWhileTargetInRange = init;
                break;
            }
            case 35:
            {
                DIFWhileHealth = init;
                break;
            }
            case 38:
            {
                DIFWhileNotHealth = init;
                break;
            }
            // Unrecognised ids report false so the caller can tell that the id has no slot here.
            default:
                return false;
        }
        return true;
    }

    /// <summary>
    /// Same mapping and return rule as SetInitForward, but it fills the tick slots that TickAgent
    /// calls on every tick, not only the first.
    /// </summary>
    public override bool SetTickForward(int id, TickForward tick)
    {
        switch (id)
        {
            case 23:
            {
                ATFStop = tick;
                break;
            }
            case 26:
            {
                ATFWait = tick;
                break;
            }
            case 21:
            {
                ATFStartAnimation = tick;
                break;
            }
            case 27:
            {
                ATFWalkRandomDir = tick;
                break;
            }
            case 18:
            {
                ATFSeekTarget = tick;
                break;
            }
            case 2:
            {
                ATFAttack = tick;
                break;
            }
            case 7:
            {
                ATFEvadeTarget = tick;
                break;
            }
            case 29:
            {
                DTFDuration = tick;
                break;
            }
            case 46:
            {
                DTFWhileTargetNotInRange = tick;
                break;
            }
            case 42:
            {
                DTFWhileTargetInRange = tick;
                break;
            }
            case 35:
            {
                DTFWhileHealth = tick;
                break;
            }
            case 38:
            {
                DTFWhileNotHealth = tick;
                break;
            }
            default:
                return false;
        }
        return true;
    }

    /// <summary>
    /// Same mapping and return rule again, for the reset slots consulted by ResetAgent.
    /// </summary>
    public override bool SetResetForward(int id, ResetForward reset)
    {
        switch (id)
        {
            case 23:
            {
                ARFStop = reset;
                break;
            }
            case 26:
            {
                ARFWait = reset;
                break;
            }
            case 21:
            {
                ARFStartAnimation = reset;
                break;
            }
            case 27:
            {
                ARFWalkRandomDir = reset;
                break;
            }
            case 18:
            {
                ARFSeekTarget = reset;
                break;
            }
            case 2:
            {
                ARFAttack = reset;
                break;
            }
            case 7:
            {
                ARFEvadeTarget = reset;
                break;
            }
            case 29:
            {
                DRFDuration = reset;
                break;
            }
            case 46:
            {
                DRFWhileTargetNotInRange = reset;
                break;
            }
            case 42:
            {
                DRFWhileTargetInRange = reset;
                break;
            }
            case 35:
            {
                DRFWhileHealth = reset;
                break;
            }
            case 38:
            {
                DRFWhileNotHealth = reset;
                break;
            }
            default:
                return false;
        }
        return true;
    }

    /// <summary>
    /// Pairs every dispatchable id with a method-name stem and hands each pair to the base
    /// ReflectForwards overload, one call per id.
    /// </summary>
    public override void ReflectForwards(object target)
    {
        // A null target skips all binding, leaving every existing forward as it was.
        if (target == null) return;
        // The id and name in each call must match the corresponding TickAgent and ResetAgent case,
        // here 23 and the Stop action.
        ReflectForwards(target, 23, "StopAction");
        ReflectForwards(target, 26, "WaitAction");
        ReflectForwards(target, 21, "StartAnimationAction");
        ReflectForwards(target, 27, "WalkRandomDirAction");
        ReflectForwards(target, 18, "SeekTargetAction");
        ReflectForwards(target, 2, "AttackAction");
        ReflectForwards(target, 7, "EvadeTargetAction");
        ReflectForwards(target, 29, "DurationDecorator");
        ReflectForwards(target, 46, "WhileTargetNotInRangeDecorator");
        ReflectForwards(target, 42, "WhileTargetInRangeDecorator");
        ReflectForwards(target, 35, "WhileHealthDecorator");
        ReflectForwards(target, 38, "WhileNotHealthDecorator");
    }

    /* Root */

    private BehaveResult Tick0(Tree sender)
    {
        // Root sequence over node 1 (WhileTargetNotInRange) and node 3 (WhileTargetInRange).
        // Setting rst0 first lets Reset0 know there is state to clear.
        rst0 = true;
        SetActiveComponent(0);
        // Breakpoint handling, repeated in every node. The sender is unplugged, and if it had been
        // plugged, this tick stops with Running before the node does any work. Once sender is
        // unplugged, later ticks pass the breakpoint and continue.
        if (Debugging.ShouldBreak(this, 0))
        {
            var plugged = sender.Plugged;
            sender.Plugged = false;
            if (plugged) return BehaveResult.Running;
        }
        BehaveResult result;
        // idx0 is the child to resume. A child success yields Running, so each child gets its own
        // tick. Example: idx0 0, node 1 succeeds, idx0 becomes 1, Running; next tick node 3
        // succeeds, idx0 reaches 2, Reset0 runs and Success is returned.
        switch (idx0)
        {
            case 0:
                result = Tick1(sender);
                break;
            case 1:
                result = Tick3(sender);
                break;
            // An index past the last child resets the sequence and reports Success without ticking
            // anything.
            default:
                Reset0(sender);
                return BehaveResult.Success;
        }

        switch (result)
        {
            case BehaveResult.Success:
                if (++idx0 >= 2)
                {
                    Reset0(sender);
                    return BehaveResult.Success;
                }
                return BehaveResult.Running;
            case BehaveResult.Failure:
                Reset0(sender);
                return BehaveResult.Failure;
        }
        // A Running child leaves idx0 unchanged, so the same child is ticked again on the next
        // pass.
        return BehaveResult.Running;
    }

    /// <summary>
    /// Clears the sequence index and resets both children. The rst0 guard makes repeated resets a
    /// no-op until Tick0 runs again.
    /// </summary>
    private void Reset0(Tree sender)
    {
        if (!rst0) return;
        // The index is zeroed before the child resets, and rst0 is cleared only after both
        // children are done.
        idx0 = 0;
        Reset1(sender);
        Reset3(sender);
        rst0 = false;
    }

    /* Decorator WhileTargetNotInRange */

    private BehaveResult Tick1(Tree sender)
    {
        // Decorator node over ref2 (node 2). It calls TickAgent with id 46, the
        // WhileTargetNotInRange decorator, and a float argument of 10.
        rst1 = true;
        SetActiveComponent(1);
        if (Debugging.ShouldBreak(this, 1))
        {
            var plugged = sender.Plugged;
            sender.Plugged = false;
            if (plugged) return BehaveResult.Running;
        }
        // init1 is true on the first tick after a reset, so the decorator's init step runs once
        // per activation.
        var result = sender.TickAgent(46, init1, sender, string.Empty, 10f);
        // The decorator id is reported on sender after the call, so LastTickedDecorator reflects
        // this node even if TickAgent failed.
        sender.LastTickedDecorator = 46;
        // On Success, the child's result decides the node's result. On Failure, the node resets
        // itself and returns Success, so a failed check skips the child rather than failing the
        // parent. On Running, the child still ticks, but the node stays Running whatever the child
        // returns.
        switch (result)
        {
            case BehaveResult.Success:
                switch (Tick2(sender))
                {
                    case BehaveResult.Success:
                        Reset1(sender);
                        return BehaveResult.Success;
                    case BehaveResult.Failure:
                        Reset1(sender);
                        return BehaveResult.Failure;
                    default:
                        init1 = false;
                        return BehaveResult.Running;
                }
                break;
            // Failure of the decorator check resets this node and its child and reports Success
            // upward.
            case BehaveResult.Failure:
                Reset1(sender);
                return BehaveResult.Success;
            // With the decorator Running, a child that finishes is reset, so it can start fresh on
            // the next tick. Example: ref2 returns Success while the check is Running; Reset2 runs
            // and node 1 still returns Running.
            default:
                switch (Tick2(sender))
                {
                    case BehaveResult.Success:
                        Reset2(sender);
                        break;
                    case BehaveResult.Failure:
                        Reset2(sender);
                        break;
                }
                // Clearing init1 only on Running paths keeps it false while the node stays active.
                // Every terminal path goes through Reset1, which sets it back to true.
                init1 = false;
                return BehaveResult.Running;
        }
    }

    /// <summary>
    /// Restores the first-tick flag, lets the agent reset decorator 46 with the same parameters
    /// used for ticking, then resets the child tree. The rst1 guard skips all of this if the node
    /// has not ticked since its last reset.
    /// </summary>
    private void Reset1(Tree sender)
    {
        if (!rst1) return;
        init1 = true;
        // The ResetAgent arguments match the TickAgent call in Tick1, so the reset handler sees
        // the same id and parameters.
        sender.ResetAgent(46, sender, string.Empty, 10f);
        Reset2(sender);
        rst1 = false;
    }

    /// <summary>
    /// Node 2 hands the whole evaluation to the ref2 tree, passing sender on. The nested tree
    /// therefore dispatches its own leaves through sender.TickAgent.
    /// </summary>
    private BehaveResult Tick2(Tree sender)
    {
        rst2 = true;
        SetActiveComponent(2);
        if (Debugging.ShouldBreak(this, 2))
        {
            var plugged = sender.Plugged;
            sender.Plugged = false;
            if (plugged) return BehaveResult.Running;
        }
        // Agent and data are read from sender, not from this instance's own fields.
        var result = ref2.Tick(sender.ActiveAgent, sender, sender.ActiveData);
        switch (result)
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

    /// <summary>
    /// Resets the nested tree only if node 2 was ticked since the last reset.
    /// </summary>
    private void Reset2(Tree sender)
    {
        if (!rst2) return;
        // The nested tree's Reset is deferred if that tree is itself mid-tick, following the same
        // Tick/Reset rule shown at the top of this class.
        ref2.Reset(sender.ActiveAgent, sender, sender.ActiveData);
        rst2 = false;
    }

    /* Decorator WhileTargetInRange */

    private BehaveResult Tick3(Tree sender)
    {
        // Decorator node over the sequence at node 4. It calls TickAgent with id 42, the
        // WhileTargetInRange decorator, and a float argument of 10, with the same
        // Success/Failure/Running handling as node 1.
        rst3 = true;
        SetActiveComponent(3);
        if (Debugging.ShouldBreak(this, 3))
        {
            var plugged = sender.Plugged;
            sender.Plugged = false;
            if (plugged) return BehaveResult.Running;
        }
        // init3 gates the decorator's init step to the first tick after Reset3.
        var result = sender.TickAgent(42, init3, sender, string.Empty, 10f);
        sender.LastTickedDecorator = 42;
        switch (result)
        {
            case BehaveResult.Success:
                switch (Tick4(sender))
                {
                    case BehaveResult.Success:
                        Reset3(sender);
                        return BehaveResult.Success;
                    case BehaveResult.Failure:
                        Reset3(sender);
                        return BehaveResult.Failure;
                    default:
                        init3 = false;
                        return BehaveResult.Running;
                }
                break;
            case BehaveResult.Failure:
                Reset3(sender);
                return BehaveResult.Success;
            default:
                switch (Tick4(sender))
                {
                    case BehaveResult.Success:
                        Reset4(sender);
                        break;
                    case BehaveResult.Failure:
                        Reset4(sender);
                        break;
                }
                init3 = false;
                return BehaveResult.Running;
        }
    }

    /// <summary>
    /// Restores init3, resets decorator 42 on the agent, then resets the inner sequence. The order
    /// mirrors Reset1.
    /// </summary>
    private void Reset3(Tree sender)
    {
        if (!rst3) return;
        init3 = true;
        sender.ResetAgent(42, sender, string.Empty, 10f);
        Reset4(sender);
        rst3 = false;
    }

    /* Sequence */

    private BehaveResult Tick4(Tree sender)
    {
        // Sequence of node 5 (WhileHealth) then node 7 (WhileNotHealth). It advances one child per
        // successful tick, exactly like Tick0.
        rst4 = true;
        SetActiveComponent(4);
        if (Debugging.ShouldBreak(this, 4))
        {
            var plugged = sender.Plugged;
            sender.Plugged = false;
            if (plugged) return BehaveResult.Running;
        }
        BehaveResult result;
        // idx4 persists across ticks. It is zeroed only in Reset4, which runs on Failure, on
        // completion, or when a parent resets.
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
                return BehaveResult.Success;
        }

        switch (result)
        {
            case BehaveResult.Success:
                // With two children, reaching idx4 2 means both succeeded. The sequence then
                // resets and succeeds on that same tick.
                if (++idx4 >= 2)
                {
                    Reset4(sender);
                    return BehaveResult.Success;
                }
                return BehaveResult.Running;
            case BehaveResult.Failure:
                Reset4(sender);
                return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }

    /// <summary>
    /// Resets both children, not only the active one, because each child's own rst guard turns the
    /// call into a no-op for a child that never ran.
    /// </summary>
    private void Reset4(Tree sender)
    {
        if (!rst4) return;
        idx4 = 0;
        Reset5(sender);
        Reset7(sender);
        rst4 = false;
    }

    /* Decorator WhileHealth */

    private BehaveResult Tick5(Tree sender)
    {
        // Decorator node over ref6 (node 6). It calls TickAgent with id 35, the WhileHealth
        // decorator, and a float argument of 0.5.
        rst5 = true;
        SetActiveComponent(5);
        if (Debugging.ShouldBreak(this, 5))
        {
            var plugged = sender.Plugged;
            sender.Plugged = false;
            if (plugged) return BehaveResult.Running;
        }
        // The 0.5 argument reaches the handler through ActiveFloatParameter while this call runs.
        var result = sender.TickAgent(35, init5, sender, string.Empty, 0.5f);
        sender.LastTickedDecorator = 35;
        switch (result)
        {
            case BehaveResult.Success:
                switch (Tick6(sender))
                {
                    case BehaveResult.Success:
                        Reset5(sender);
                        return BehaveResult.Success;
                    case BehaveResult.Failure:
                        Reset5(sender);
                        return BehaveResult.Failure;
                    default:
                        init5 = false;
                        return BehaveResult.Running;
                }
                break;
            case BehaveResult.Failure:
                Reset5(sender);
                return BehaveResult.Success;
            default:
                switch (Tick6(sender))
                {
                    case BehaveResult.Success:
                        Reset6(sender);
                        break;
                    case BehaveResult.Failure:
                        Reset6(sender);
                        break;
                }
                init5 = false;
                return BehaveResult.Running;
        }
    }

    /// <summary>
    /// Restores init5, resets decorator 35 with the same 0.5 argument, then resets node 6.
    /// </summary>
    private void Reset5(Tree sender)
    {
        if (!rst5) return;
        init5 = true;
        sender.ResetAgent(35, sender, string.Empty, 0.5f);
        Reset6(sender);
        rst5 = false;
    }

    /// <summary>
    /// Node 6 delegates to the ref6 tree. The result maps straight through, and either terminal
    /// result resets the nested tree.
    /// </summary>
    private BehaveResult Tick6(Tree sender)
    {
        rst6 = true;
        SetActiveComponent(6);
        if (Debugging.ShouldBreak(this, 6))
        {
            var plugged = sender.Plugged;
            sender.Plugged = false;
            if (plugged) return BehaveResult.Running;
        }
        // SetActiveComponent(6) has already pointed activeReferenceTree at ref6 for the debugger
        // before this call.
        var result = ref6.Tick(sender.ActiveAgent, sender, sender.ActiveData);
        switch (result)
        {
            case BehaveResult.Success:
                Reset6(sender);
                return BehaveResult.Success;
            case BehaveResult.Failure:
                Reset6(sender);
                return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }

    /// <summary>
    /// Resets ref6 only if node 6 ran since the last reset.
    /// </summary>
    private void Reset6(Tree sender)
    {
        if (!rst6) return;
        ref6.Reset(sender.ActiveAgent, sender, sender.ActiveData);
        rst6 = false;
    }

    /* Decorator WhileNotHealth */

    private BehaveResult Tick7(Tree sender)
    {
        // Decorator node over ref8 (node 8). It calls TickAgent with id 38, the WhileNotHealth
        // decorator, and a float argument of 0.5, using the same three-way handling as the other
        // decorators.
        rst7 = true;
        SetActiveComponent(7);
        if (Debugging.ShouldBreak(this, 7))
        {
            var plugged = sender.Plugged;
            sender.Plugged = false;
            if (plugged) return BehaveResult.Running;
        }
        // Uses the same 0.5 argument as the WhileHealth node. Because this is the second child of
        // the sequence, it is reached only after node 5 has succeeded.
        var result = sender.TickAgent(38, init7, sender, string.Empty, 0.5f);
        sender.LastTickedDecorator = 38;
        switch (result)
        {
            case BehaveResult.Success:
                switch (Tick8(sender))
                {
                    case BehaveResult.Success:
                        Reset7(sender);
                        return BehaveResult.Success;
                    case BehaveResult.Failure:
                        Reset7(sender);
                        return BehaveResult.Failure;
                    default:
                        init7 = false;
                        return BehaveResult.Running;
                }
                break;
            case BehaveResult.Failure:
                Reset7(sender);
                return BehaveResult.Success;
            default:
                switch (Tick8(sender))
                {
                    case BehaveResult.Success:
                        Reset8(sender);
                        break;
                    case BehaveResult.Failure:
                        Reset8(sender);
                        break;
                }
                init7 = false;
                return BehaveResult.Running;
        }
    }

    /// <summary>
    /// Restores init7, resets decorator 38 on the agent, and then resets node 8.
    /// </summary>
    private void Reset7(Tree sender)
    {
        if (!rst7) return;
        init7 = true;
        sender.ResetAgent(38, sender, string.Empty, 0.5f);
        Reset8(sender);
        rst7 = false;
    }

    /// <summary>
    /// Node 8 delegates to ref8, passing sender so that the nested tree's leaves dispatch through
    /// the same TickAgent.
    /// </summary>
    private BehaveResult Tick8(Tree sender)
    {
        rst8 = true;
        SetActiveComponent(8);
        if (Debugging.ShouldBreak(this, 8))
        {
            var plugged = sender.Plugged;
            sender.Plugged = false;
            if (plugged) return BehaveResult.Running;
        }
        var result = ref8.Tick(sender.ActiveAgent, sender, sender.ActiveData);
        switch (result)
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

    /// <summary>
    /// The rst8 guard avoids resetting ref8 when node 8 has not been ticked.
    /// </summary>
    private void Reset8(Tree sender)
    {
        if (!rst8) return;
        ref8.Reset(sender.ActiveAgent, sender, sender.ActiveData);
        rst8 = false;
    }


    /// <summary>
    /// Per-node state for the root: rst0 marks that a reset is needed, and idx0 is the sequence
    /// position, from 0 to 2.
    /// </summary>
    private bool rst0;
    private int idx0;

    private bool
        rst1;

    /// <summary>
    /// rstN for each node is set on entry to TickN and cleared at the end of ResetN.
    /// </summary>
    private bool rst2;

    private bool
        rst3;

    private bool
        rst4;
    /// <summary>
    /// Position in the inner sequence at node 4, with the same range and rule as idx0.
    /// </summary>
    private int idx4;

    private bool
        rst5;

    private bool rst6;

    private bool
        rst7;

    private bool
        rst8;

    /// <summary>
    /// initN starts true so that each decorator's first tick after construction or reset runs its
    /// init step.
    /// </summary>
    private bool
        init1 = true;

    /// <summary>
    /// Nested tree instances are created once per tree with their parameterless constructors and
    /// reused across ticks. Their state is cleared only through ResetN.
    /// </summary>
    private BTBehaviourLibraryT19 ref2 = new BTBehaviourLibraryT19();

    private bool
        init3 = true;

    private bool
        init5 = true;

    /// <summary>
    /// Tree run by node 6 under the WhileHealth decorator.
    /// </summary>
    private BTBehaviourLibraryT16 ref6 = new BTBehaviourLibraryT16();

    private bool
        init7 = true;

    /// <summary>
    /// Tree run by node 8 under the WhileNotHealth decorator.
    /// </summary>
    private BTBehaviourLibraryT18 ref8 = new BTBehaviourLibraryT18();
}
