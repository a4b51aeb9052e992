/*
 * Runs one behaviour tree as a hand-unrolled state machine. Tick and Reset are the public entry
 * points. They walk a fixed chain of private TickN and ResetN methods that mirror the tree's
 * nodes, and each node keeps its progress between calls in idxN, initN and rstN fields. Leaf
 * actions and decorators are not evaluated here: each node hands a numeric ID to the sender tree's
 * TickAgent or ResetAgent, which route it to a registered delegate, to a typed method on
 * BABehaviourLibrary_BehaviourImpl, or to the agent's generic Tick and Reset. Five nodes instead
 * tick separately owned referenced trees, and each node reports to the Debugging API, which can
 * pause a pass or override an action's result.
 */
using System;
using Behave.Runtime;
using Behave.Debugger;

/// <summary>
/// Implementation from Actions, Conditions, Composites, Decorators, and Included Behaviours.
/// </summary>
public class BTBehaviourLibraryT37 : Tree
{
    /// <summary>
    /// Float argument of the TickAgent or ResetAgent call now in progress. ActiveFloatParameter
    /// exposes it, and it goes back to 0 when TickAgent finishes or ResetAgent runs to its end.
    /// </summary>
    private float activeFloatParameter;
    /// <summary>
    /// Agent of the current Tick or Reset call. It is null between calls, so ActiveAgent only
    /// reports an agent while the tree is being evaluated.
    /// </summary>
    private IAgent activeAgent;
    /// <summary>
    /// Data object of the current Tick or Reset call. Like activeAgent, it is null outside those
    /// calls.
    /// </summary>
    private System.Object activeData;

    /// <summary>
    /// Referenced tree of the node most recently entered, as chosen by SetActiveComponent. It is
    /// null when that node is not one of the five reference nodes.
    /// </summary>
    private Tree activeReferenceTree = null;
    /// <summary>
    /// Value of Resources.Time, stamped at the start of each Tick.
    /// </summary>
    private float lastTickTime;
    /// <summary>
    /// Integer form of whichever of LastTickedAction or LastTickedDecorator was written most
    /// recently.
    /// </summary>
    private int lastTicked;

    /// <summary>
    /// True only while Tick is running Tick0. Reset checks it and sets resetRequest instead of
    /// resetting mid-pass, and Tick carries out the deferred reset once Tick0 has returned.
    /// </summary>
    private bool tickActive = false;
    private bool resetRequest = false;
    /// <summary>
    /// activeComponent is the node number last passed to SetActiveComponent. activeID is the ID
    /// that TickAgent or ResetAgent is dispatching, and -1 when no dispatch is under way.
    /// </summary>
    private int activeComponent = -1, activeID = -1;
    /// <summary>
    /// Copy of the init argument of the TickAgent call in progress.
    /// </summary>
    private bool init = false;

    /// <summary>
    /// String argument of the TickAgent or ResetAgent call in progress. Every node of this tree
    /// passes the empty string.
    /// </summary>
    private string activeStringParameter = string.Empty;

    /// <summary>
    /// The context and last-ticked values are stored as library enums. Reset clears them to Unknown
    /// whenever it runs outside a tick.
    /// </summary>
    private BLBehaviourLibrary.ContextType activeContext = BLBehaviourLibrary.ContextType.Unknown;
    private BLBehaviourLibrary.ActionType lastTickedAction = BLBehaviourLibrary.ActionType.Unknown;
    private BLBehaviourLibrary.DecoratorType lastTickedDecorator = BLBehaviourLibrary.DecoratorType.Unknown;
    /// <summary>
    /// Backing field of Plugged. The breakpoint check in each TickN reads and clears Plugged on the
    /// sender tree, so this field changes when that sender is this tree.
    /// </summary>
    private bool m_Plugged = true;

    /// <summary>
    /// Optional per-action delegates, three per ID. The AIF field runs when TickAgent is called
    /// with init true, the ATF field replaces the tick step, and the ARF field replaces the reset.
    /// A null field makes TickAgent and ResetAgent fall back to the typed methods on
    /// BABehaviourLibrary_BehaviourImpl or to the agent's generic Tick and Reset.
    /// </summary>
    private TickForward AIFStop = null;
    private TickForward ATFStop = null;
    private ResetForward ARFStop = null;
    private TickForward AIFWait = null;
    private TickForward ATFWait = null;
    private ResetForward ARFWait = null;
    private TickForward AIFStartAnimation = null;
    private TickForward ATFStartAnimation = null;
    private ResetForward ARFStartAnimation = null;
    private TickForward AIFWalkRandomDir = null;
    private TickForward ATFWalkRandomDir = null;
    private ResetForward ARFWalkRandomDir = null;
    private TickForward AIFSeekTarget = null;
    private TickForward ATFSeekTarget = null;
    private ResetForward ARFSeekTarget = null;
    private TickForward AIFAttack = null;
    private TickForward ATFAttack = null;
    private ResetForward ARFAttack = null;
    private TickForward AIFEvadeTarget = null;
    private TickForward ATFEvadeTarget = null;
    private ResetForward ARFEvadeTarget = null;
    private TickForward AIFDieEffect = null;
    private TickForward ATFDieEffect = null;
    private ResetForward ARFDieEffect = null;
    private TickForward AIFNotifyDeath = null;
    private TickForward ATFNotifyDeath = null;
    private ResetForward ARFNotifyDeath = null;
    private TickForward AIFAdjustExperience = null;
    private TickForward ATFAdjustExperience = null;
    private ResetForward ARFAdjustExperience = null;
    private TickForward AIFDestroy = null;
    private TickForward ATFDestroy = null;
    private ResetForward ARFDestroy = null;
    /// <summary>
    /// The same three-delegate scheme for the decorator IDs. The D prefix pairs with the Decorator
    /// names in ReflectForwards, and TickAgent and ResetAgent dispatch these exactly like the
    /// action fields.
    /// </summary>
    private TickForward DIFDuration = null;
    private TickForward DTFDuration = null;
    private ResetForward DRFDuration = null;
    private TickForward DIFWhileAlive = null;
    private TickForward DTFWhileAlive = null;
    private ResetForward DRFWhileAlive = null;
    private TickForward DIFWhileTargetNotInRange = null;
    private TickForward DTFWhileTargetNotInRange = null;
    private ResetForward DRFWhileTargetNotInRange = null;
    private TickForward DIFWhileTargetInRange = null;
    private TickForward DTFWhileTargetInRange = null;
    private ResetForward DRFWhileTargetInRange = null;
    private TickForward DIFWhileHealth = null;
    private TickForward DTFWhileHealth = null;
    private ResetForward DRFWhileHealth = null;
    private TickForward DIFWhileNotHealth = null;
    private TickForward DTFWhileNotHealth = null;
    private ResetForward DRFWhileNotHealth = null;
    private TickForward DIFWhileNotCreative = null;
    private TickForward DTFWhileNotCreative = null;
    private ResetForward DRFWhileNotCreative = null;

    /// <summary>
    /// Becomes true in the constructor right after Debugging.Register. SetActiveComponent skips
    /// Debugging.Update while it is false.
    /// </summary>
    private bool m_DidRegisterDebug = false;

    /// <summary>
    /// Initialises Core, registers with Debugging, then calls base.Init, so the tree is already
    /// registered when base.Init runs. With reflectAgent true, ReflectForwards runs afterwards on
    /// the agent. Any delegates installed that way take precedence over the typed fallbacks in
    /// TickAgent and ResetAgent, because those methods check the delegate fields first.
    /// </summary>
    internal BTBehaviourLibraryT37(IAgent agent, bool reflectAgent) : base()
    {
        Core.Init();
        Debugging.Register(this, agent);
        m_DidRegisterDebug = true;
        base.Init(agent);
        if (reflectAgent)
        {
            ReflectForwards(agent);
        }
    }
    /// <summary>
    /// A general IAgent has its forward methods looked up by ReflectForwards.
    /// </summary>
    internal BTBehaviourLibraryT37(IAgent agent) : this(agent, true) {}
    /// <summary>
    /// A BABehaviourLibrary_BehaviourImpl agent skips reflection. With no delegates installed,
    /// TickAgent and ResetAgent reach its typed Init, Tick and Reset methods through their type
    /// checks.
    /// </summary>
    internal BTBehaviourLibraryT37(BABehaviourLibrary_BehaviourImpl agent) : this(agent, false) {}
    /// <summary>
    /// Enum type whose values name this library's action IDs.
    /// </summary>
    public override Type LibraryActions
    {
        get { return typeof(BLBehaviourLibrary.ActionType); }
    }
    /// <summary>
    /// Write-only. The int is cast straight to ContextType with no range check, and Tick4 writes 1
    /// to it on its sender.
    /// </summary>
    public override int ActiveContext
    {
        set { this.activeContext = (BLBehaviourLibrary.ContextType)value; }
    }

    /// <summary>
    /// Fixed value of 5 reported to the runtime.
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
        get { return this.activeAgent; }
    }
    public override System.Object ActiveData 
    {
        get { return this.activeData; }
    }
    /// <summary>
    /// Stores the ID as an ActionType and also copies it into lastTicked.
    /// </summary>
    public override int LastTickedAction
    {
        set { this.lastTickedAction = (BLBehaviourLibrary.ActionType)value; this.lastTicked = (int)lastTickedAction; }
    }
    /// <summary>
    /// Works like LastTickedAction, but for decorators. Tick1, Tick3, Tick5, Tick7, Tick9 and
    /// Tick11 write it on their sender right after calling TickAgent.
    /// </summary>
    public override int LastTickedDecorator
    {
        set { this.lastTickedDecorator = (BLBehaviourLibrary.DecoratorType)value; this.lastTicked = (int)lastTickedDecorator; }
    }
    /// <summary>
    /// Fixed tree name, which ToString also returns.
    /// </summary>
    public override string Name
    {
        get { return "MOB/WormBehaviour"; }
    }
    public override string ToString()
    {
        return Name;
    }
    public override int ActiveComponent
    {
        get { return this.activeComponent; }
    }
    public override Tree ActiveReferenceTree
    {
        get { return this.activeReferenceTree; }
    }
    /// <summary>
    /// Removes the debugger registration made in the constructor.
    /// </summary>
    ~BTBehaviourLibraryT37()
    {
        Debugging.Unregister(this);
    }
    /// <summary>
    /// Asks the library for this tree's asset bytes by index 37 on every read. Nothing is cached
    /// here.
    /// </summary>
    public override byte[] AssetData
    {
        get { return BLBehaviourLibrary.TreeAssetData(37, this); }
    }
    /// <summary>
    /// When this tree is the sender, the breakpoint handling in each TickN reads this and sets it
    /// to false.
    /// </summary>
    public override bool Plugged
    {
        get { return this.m_Plugged; }
        set { this.m_Plugged = value; }
    }
    /// <summary>
    /// Records which node is running, picks the matching referenced tree for ActiveReferenceTree,
    /// and informs the debugger. Every TickN calls it first with its own node number, from 0 to 14.
    /// </summary>
    private void SetActiveComponent(int id)
    {
        this.activeComponent = id;
        // Only the reference nodes 6, 10, 12, 13 and 14 have a tree. Any other number clears
        // activeReferenceTree.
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
                this.activeReferenceTree = null;
                break;
        }
        // A referenced tree whose ID is still 0 is registered with the debugger each time its node
        // is entered.
        if ((activeReferenceTree != null) && (activeReferenceTree.ID == 0))
        {
            Debugging.RegisterReferenceTree(activeReferenceTree);
        }
        // Updates go out only after the constructor has completed registration.
        if (m_DidRegisterDebug)
         {
            Debugging.Update(this);
        }
    }
    /// <summary>
    /// Root entry point. It holds the agent and data in fields for one pass, so ActiveAgent and
    /// ActiveData answer during callbacks, then runs Tick0 and clears them again. The value
    /// returned is the root sequence's result for this pass.
    /// </summary>
    public override BehaveResult Tick(IAgent agent, Tree sender, System.Object data)
    {
        // Must be set before Tick0, so that a Reset arriving from inside the pass is deferred
        // instead of run.
        tickActive = true;
        activeAgent = agent;
        activeData = data;

        // Stamped before Tick0, so every node in the pass sees the same lastTickTime.
        lastTickTime = Resources.Time;

        BehaveResult out_ = Tick0(sender);
        // Agent and data are cleared before the deferred-reset check. Reset sets them again from
        // its own arguments.
        this.activeData = null;
        this.activeAgent = null;
        tickActive = false;
        // A Reset requested while Tick0 was running is carried out here with the same agent,
        // sender and data. tickActive is already false, so Reset does not defer it a second time.
        if (resetRequest)
        {
            Reset(agent, sender, data);
        }
        return out_;
    }

    /// <summary>
    /// Resets the whole tree, or only records the request when called inside a tick. Resetting at
    /// that point would clear idx and init fields that the TickN methods still on the stack go on
    /// to update after the reset returns.
    /// </summary>
    public override void Reset(IAgent agent, Tree sender, System.Object data)
    {
        if (tickActive)
        {
            resetRequest = true;
        }
        else
        {
            // Outside a tick it clears the pending flag, exposes agent and data for the ResetN
            // chain, resets from the root down, then clears them again.
            resetRequest = false;
            activeAgent = agent;
            activeData = data;
            Reset0(sender);
            this.activeData = null;
            this.activeAgent = null;
            // The last-ticked action and decorator and the context all return to Unknown after
            // every full reset.
            lastTickedAction = BLBehaviourLibrary.ActionType.Unknown;
            lastTickedDecorator = BLBehaviourLibrary.DecoratorType.Unknown;
            activeContext = BLBehaviourLibrary.ContextType.Unknown;
        }
    }
    /// <summary>
    /// Dispatches one action or decorator ID for a node. It stores the parameters in fields so
    /// callbacks can read them, runs the init step when init is true, then runs the tick step and
    /// returns its result. The IDs are split between an outer switch and a nested switch in its
    /// default branch; together they cover the same 18 IDs as ReflectForwards.
    /// </summary>
    public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter)
    {
        // Starts as Success. Each known case overwrites it, and an unknown ID sets Failure.
        BehaveResult result = BehaveResult.Success;
        this.activeID = id;
        this.init = init;
        this.activeStringParameter = stringParameter;
        this.activeFloatParameter = floatParameter;
        // Each case works with sender.ActiveAgent, the agent of the tree that made the call, and
        // not with a parameter of this method.
        switch (id)
        {
        case 23:
            // The init step runs only when the caller passes init true. The decorator nodes in
            // this tree do that on the first tick after each of their resets.
            if (init)
            {
                // A registered init delegate wins over the typed InitStopAction. A Failure from
                // either one ends the case at once with Failure, and the tick step is skipped.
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
                    if (((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitStopAction(sender) == BehaveResult.Failure)
                    {
                        result = BehaveResult.Failure;
                        break;
                    }
                }
            }
            // The tick step prefers the registered delegate, then the typed TickStopAction, and
            // otherwise the agent's generic Tick. Its result becomes the result of the case.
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
                // Reached only for agents of another type that have no tick delegate. For such
                // agents without an init delegate, the init step above made no call at all.
                result = sender.ActiveAgent.Tick(sender);
            }
            break;
        // Each remaining case repeats the same init-then-tick pattern with its own ID, delegate
        // fields and typed methods.
        case 26:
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
                    if (((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitWaitAction(sender) == BehaveResult.Failure)
                    {
                        result = BehaveResult.Failure;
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
        case 21:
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
                    if (((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitStartAnimationAction(sender) == BehaveResult.Failure)
                    {
                        result = BehaveResult.Failure;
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
        case 27:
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
                    if (((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitWalkRandomDirAction(sender) == BehaveResult.Failure)
                    {
                        result = BehaveResult.Failure;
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
        case 18:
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
                    if (((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitSeekTargetAction(sender) == BehaveResult.Failure)
                    {
                        result = BehaveResult.Failure;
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
        // Decorator IDs follow the action pattern exactly. For example, ID 34 with init true, no
        // delegates and a BABehaviourLibrary_BehaviourImpl agent runs InitWhileAliveDecorator; if
        // that fails the result is Failure, otherwise TickWhileAliveDecorator decides it. The
        // calling node in Tick1 to Tick11 then reads that result as the decorator's state.
        case 29:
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
                    if (((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitDurationDecorator(sender) == BehaveResult.Failure)
                    {
                        result = BehaveResult.Failure;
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
        case 34:
            if (init)
            {
                if (DIFWhileAlive != null)
                {
                    if (DIFWhileAlive(sender) == BehaveResult.Failure)
                    {
                        result = BehaveResult.Failure;
                        break;
                    }
                }
                else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
                {
                    if (((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitWhileAliveDecorator(sender) == BehaveResult.Failure)
                    {
                        result = BehaveResult.Failure;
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
        case 42:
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
                    if (((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitWhileTargetInRangeDecorator(sender) == BehaveResult.Failure)
                    {
                        result = BehaveResult.Failure;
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
        case 35:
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
                    if (((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitWhileHealthDecorator(sender) == BehaveResult.Failure)
                    {
                        result = BehaveResult.Failure;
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
        case 38:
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
                    if (((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitWhileNotHealthDecorator(sender) == BehaveResult.Failure)
                    {
                        result = BehaveResult.Failure;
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
        case 37:
            if (init)
            {
                if (DIFWhileNotCreative != null)
                {
                    if (DIFWhileNotCreative(sender) == BehaveResult.Failure)
                    {
                        result = BehaveResult.Failure;
                        break;
                    }
                }
                else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
                {
                    if (((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitWhileNotCreativeDecorator(sender) == BehaveResult.Failure)
                    {
                        result = BehaveResult.Failure;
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
        default:
            // IDs not matched by the outer switch land here. This nested switch holds the other
            // seven known IDs.
            switch (id)
            {
            case 2:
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
                        if (((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitAttackAction(sender) == BehaveResult.Failure)
                        {
                            result = BehaveResult.Failure;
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
            case 7:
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
                        if (((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitEvadeTargetAction(sender) == BehaveResult.Failure)
                        {
                            result = BehaveResult.Failure;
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
            case 4:
                if (init)
                {
                    if (AIFDieEffect != null)
                    {
                        if (AIFDieEffect(sender) == BehaveResult.Failure)
                        {
                            result = BehaveResult.Failure;
                            break;
                        }
                    }
                    else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
                    {
                        if (((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitDieEffectAction(sender) == BehaveResult.Failure)
                        {
                            result = BehaveResult.Failure;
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
            case 13:
                if (init)
                {
                    if (AIFNotifyDeath != null)
                    {
                        if (AIFNotifyDeath(sender) == BehaveResult.Failure)
                        {
                            result = BehaveResult.Failure;
                            break;
                        }
                    }
                    else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
                    {
                        if (((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitNotifyDeathAction(sender) == BehaveResult.Failure)
                        {
                            result = BehaveResult.Failure;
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
            case 1:
                if (init)
                {
                    if (AIFAdjustExperience != null)
                    {
                        if (AIFAdjustExperience(sender) == BehaveResult.Failure)
                        {
                            result = BehaveResult.Failure;
                            break;
                        }
                    }
                    else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
                    {
                        if (((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitAdjustExperienceAction(sender) == BehaveResult.Failure)
                        {
                            result = BehaveResult.Failure;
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
            case 3:
                if (init)
                {
                    if (AIFDestroy != null)
                    {
                        if (AIFDestroy(sender) == BehaveResult.Failure)
                        {
                            result = BehaveResult.Failure;
                            break;
                        }
                    }
                    else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
                    {
                        if (((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitDestroyAction(sender) == BehaveResult.Failure)
                        {
                            result = BehaveResult.Failure;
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
            case 46:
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
                        if (((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitWhileTargetNotInRangeDecorator(sender) == BehaveResult.Failure)
                        {
                            result = BehaveResult.Failure;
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
            default:
                // An ID outside both switches is logged and treated as Failure, and no agent
                // method is called.
                Resources.LogError("Tree evaluation error: Invalid ID: " + id);
                result = BehaveResult.Failure;
                break;
            }
            break;
        }
        // The per-call fields are cleared before the result is returned. They therefore describe a
        // call only while it is being dispatched.
        this.activeID = -1;
        this.activeStringParameter = string.Empty;
        this.activeFloatParameter = 0.0f;
        // For action IDs only, a debugger override registered under the action's enum name
        // replaces whatever the agent returned. This includes a Failure from the init step.
        // Decorator results are never overridden here.
        if (BLBehaviourLibrary.IsAction(id))
        { 
            string name = ((BLBehaviourLibrary.ActionType)id).ToString();
            if (Debugging.HasOverride(sender, name))
            {
                result = Debugging.GetOverride(sender, name);
            }
        }
        return result;
    }
    /// <summary>
    /// Dispatches the reset for one ID. A registered reset delegate fully replaces the reset.
    /// Otherwise the typed Reset method runs for BABehaviourLibrary_BehaviourImpl agents, followed
    /// by the agent's generic Reset.
    /// </summary>
    public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter)
    {
        this.activeID = id;
        this.activeStringParameter = stringParameter;
        this.activeFloatParameter = floatParameter;
        switch (id)
        {
        case 23:
            // With a delegate the method returns straight after calling it. activeID is cleared,
            // but the agent's generic Reset is not called, and the string and float fields keep
            // this call's values.
            if (ARFStop != null)
            {
                ARFStop(sender);
                this.activeID = -1;
                return;
            }
            else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
            {
                ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetStopAction(sender);
            }
            break;
        case 26:
            if (ARFWait != null)
            {
                ARFWait(sender);
                this.activeID = -1;
                return;
            }
            else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
            {
                ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetWaitAction(sender);
            }
            break;
        case 21:
            if (ARFStartAnimation != null)
            {
                ARFStartAnimation(sender);
                this.activeID = -1;
                return;
            }
            else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
            {
                ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetStartAnimationAction(sender);
            }
            break;
        case 27:
            if (ARFWalkRandomDir != null)
            {
                ARFWalkRandomDir(sender);
                this.activeID = -1;
                return;
            }
            else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
            {
                ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetWalkRandomDirAction(sender);
            }
            break;
        case 18:
            if (ARFSeekTarget != null)
            {
                ARFSeekTarget(sender);
                this.activeID = -1;
                return;
            }
            else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
            {
                ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetSeekTargetAction(sender);
            }
            break;
        case 29:
            if (DRFDuration != null)
            {
                DRFDuration(sender);
                this.activeID = -1;
                return;
            }
            else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
            {
                ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetDurationDecorator(sender);
            }
            break;
        case 34:
            if (DRFWhileAlive != null)
            {
                DRFWhileAlive(sender);
                this.activeID = -1;
                return;
            }
            else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
            {
                ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetWhileAliveDecorator(sender);
            }
            break;
        case 42:
            if (DRFWhileTargetInRange != null)
            {
                DRFWhileTargetInRange(sender);
                this.activeID = -1;
                return;
            }
            else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
            {
                ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetWhileTargetInRangeDecorator(sender);
            }
            break;
        case 35:
            if (DRFWhileHealth != null)
            {
                DRFWhileHealth(sender);
                this.activeID = -1;
                return;
            }
            else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
            {
                ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetWhileHealthDecorator(sender);
            }
            break;
        case 38:
            if (DRFWhileNotHealth != null)
            {
                DRFWhileNotHealth(sender);
                this.activeID = -1;
                return;
            }
            else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
            {
                ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetWhileNotHealthDecorator(sender);
            }
            break;
        case 37:
            if (DRFWhileNotCreative != null)
            {
                DRFWhileNotCreative(sender);
                this.activeID = -1;
                return;
            }
            else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
            {
                ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetWhileNotCreativeDecorator(sender);
            }
            break;
        // Nested switch for the remaining seven IDs, as in TickAgent.
        default:
            switch (id)
            {
            case 2:
                if (ARFAttack != null)
                {
                    ARFAttack(sender);
                    this.activeID = -1;
                    return;
                }
                else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
                {
                    ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetAttackAction(sender);
                }
                break;
            case 7:
                if (ARFEvadeTarget != null)
                {
                    ARFEvadeTarget(sender);
                    this.activeID = -1;
                    return;
                }
                else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
                {
                    ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetEvadeTargetAction(sender);
                }
                break;
            case 4:
                if (ARFDieEffect != null)
                {
                    ARFDieEffect(sender);
                    this.activeID = -1;
                    return;
                }
                else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
                {
                    ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetDieEffectAction(sender);
                }
                break;
            case 13:
                if (ARFNotifyDeath != null)
                {
                    ARFNotifyDeath(sender);
                    this.activeID = -1;
                    return;
                }
                else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
                {
                    ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetNotifyDeathAction(sender);
                }
                break;
            case 1:
                if (ARFAdjustExperience != null)
                {
                    ARFAdjustExperience(sender);
                    this.activeID = -1;
                    return;
                }
                else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
                {
                    ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetAdjustExperienceAction(sender);
                }
                break;
            case 3:
                if (ARFDestroy != null)
                {
                    ARFDestroy(sender);
                    this.activeID = -1;
                    return;
                }
                else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
                {
                    ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetDestroyAction(sender);
                }
                break;
            case 46:
                if (DRFWhileTargetNotInRange != null)
                {
                    DRFWhileTargetNotInRange(sender);
                    this.activeID = -1;
                    return;
                }
                else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
                {
                    ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetWhileTargetNotInRangeDecorator(sender);
                }
                break;
            // An unknown ID is not logged here and still reaches the generic Reset below.
            default:
                break;
            }
            break;
        }
        // Runs after the typed reset, or on its own for other agent types and for unknown IDs.
        sender.ActiveAgent.Reset(sender);
        this.activeID = -1;
        this.activeStringParameter = string.Empty;
        this.activeFloatParameter = 0.0f;
    }
    /// <summary>
    /// Installs the init delegate for one ID, or removes it when given null. It returns false
    /// without changing anything for an ID this tree does not know. TickAgent reads the stored
    /// value on later calls with init true.
    /// </summary>
    public override bool SetInitForward(int id, TickForward init)
    {
        switch (id)
        {
        case 23:
            AIFStop = init;
            break;
        case 26:
            AIFWait = init;
            break;
        case 21:
            AIFStartAnimation = init;
            break;
        case 27:
            AIFWalkRandomDir = init;
            break;
        case 18:
            AIFSeekTarget = init;
            break;
        case 29:
            DIFDuration = init;
            break;
        case 34:
            DIFWhileAlive = init;
            break;
        case 42:
            DIFWhileTargetInRange = init;
            break;
        case 35:
            DIFWhileHealth = init;
            break;
        case 38:
            DIFWhileNotHealth = init;
            break;
        case 37:
            DIFWhileNotCreative = init;
            break;
        default:
            switch (id)
            {
            case 2:
                AIFAttack = init;
                break;
            case 7:
                AIFEvadeTarget = init;
                break;
            case 4:
                AIFDieEffect = init;
                break;
            case 13:
                AIFNotifyDeath = init;
                break;
            case 1:
                AIFAdjustExperience = init;
                break;
            case 3:
                AIFDestroy = init;
                break;
            case 46:
                DIFWhileTargetNotInRange = init;
                break;
            // Unknown IDs return false before reaching the shared return true.
            default:
                return false;
            }
            break;
        }
        return true;
    }
    /// <summary>
    /// Uses the same ID mapping as SetInitForward, for the delegates that replace the tick step in
    /// TickAgent.
    /// </summary>
    public override bool SetTickForward(int id, TickForward tick)
    {
        switch (id)
        {
        case 23:
            ATFStop = tick;
            break;
        case 26:
            ATFWait = tick;
            break;
        case 21:
            ATFStartAnimation = tick;
            break;
        case 27:
            ATFWalkRandomDir = tick;
            break;
        case 18:
            ATFSeekTarget = tick;
            break;
        case 29:
            DTFDuration = tick;
            break;
        case 34:
            DTFWhileAlive = tick;
            break;
        case 42:
            DTFWhileTargetInRange = tick;
            break;
        case 35:
            DTFWhileHealth = tick;
            break;
        case 38:
            DTFWhileNotHealth = tick;
            break;
        case 37:
            DTFWhileNotCreative = tick;
            break;
        default:
            switch (id)
            {
            case 2:
                ATFAttack = tick;
                break;
            case 7:
                ATFEvadeTarget = tick;
                break;
            case 4:
                ATFDieEffect = tick;
                break;
            case 13:
                ATFNotifyDeath = tick;
                break;
            case 1:
                ATFAdjustExperience = tick;
                break;
            case 3:
                ATFDestroy = tick;
                break;
            case 46:
                DTFWhileTargetNotInRange = tick;
                break;
            default:
                return false;
            }
            break;
        }
        return true;
    }
    /// <summary>
    /// Uses the same ID mapping again, for the delegates that replace the reset in ResetAgent.
    /// Having one set also skips the agent's generic Reset.
    /// </summary>
    public override bool SetResetForward(int id, ResetForward reset)
    {
        switch (id)
        {
        case 23:
            ARFStop = reset;
            break;
        case 26:
            ARFWait = reset;
            break;
        case 21:
            ARFStartAnimation = reset;
            break;
        case 27:
            ARFWalkRandomDir = reset;
            break;
        case 18:
            ARFSeekTarget = reset;
            break;
        case 29:
            DRFDuration = reset;
            break;
        case 34:
            DRFWhileAlive = reset;
            break;
        case 42:
            DRFWhileTargetInRange = reset;
            break;
        case 35:
            DRFWhileHealth = reset;
            break;
        case 38:
            DRFWhileNotHealth = reset;
            break;
        case 37:
            DRFWhileNotCreative = reset;
            break;
        default:
            switch (id)
            {
            case 2:
                ARFAttack = reset;
                break;
            case 7:
                ARFEvadeTarget = reset;
                break;
            case 4:
                ARFDieEffect = reset;
                break;
            case 13:
                ARFNotifyDeath = reset;
                break;
            case 1:
                ARFAdjustExperience = reset;
                break;
            case 3:
                ARFDestroy = reset;
                break;
            case 46:
                DRFWhileTargetNotInRange = reset;
                break;
            default:
                return false;
            }
            break;
        }
        return true;
    }
    /// <summary>
    /// Passes each of the 18 IDs with its name to the base-class ReflectForwards overload, and
    /// ignores a null target. Each name is the typed method name that TickAgent and ResetAgent fall
    /// back to, minus its Init, Tick or Reset prefix.
    /// </summary>
    public override void ReflectForwards(object target)
    {
        if (target != null)
        {
            ReflectForwards(target, 23, "StopAction");
            ReflectForwards(target, 26, "WaitAction");
            ReflectForwards(target, 21, "StartAnimationAction");
            ReflectForwards(target, 27, "WalkRandomDirAction");
            ReflectForwards(target, 18, "SeekTargetAction");
            ReflectForwards(target, 2, "AttackAction");
            ReflectForwards(target, 7, "EvadeTargetAction");
            ReflectForwards(target, 4, "DieEffectAction");
            ReflectForwards(target, 13, "NotifyDeathAction");
            ReflectForwards(target, 1, "AdjustExperienceAction");
            ReflectForwards(target, 3, "DestroyAction");
            ReflectForwards(target, 29, "DurationDecorator");
            ReflectForwards(target, 34, "WhileAliveDecorator");
            ReflectForwards(target, 46, "WhileTargetNotInRangeDecorator");
            ReflectForwards(target, 42, "WhileTargetInRangeDecorator");
            ReflectForwards(target, 35, "WhileHealthDecorator");
            ReflectForwards(target, 38, "WhileNotHealthDecorator");
            ReflectForwards(target, 37, "WhileNotCreativeDecorator");
        }
    }
    /// <summary>
    /// Index of the root sequence's current child: 0 for node 1, 1 for node 14.
    /// </summary>
    private int idx0 = 0;
    /// <summary>
    /// Set when Tick0 runs and cleared by Reset0. A reset of a node not ticked since its last reset
    /// therefore does nothing, which keeps ResetAgent and referenced-tree resets away from nodes
    /// that never started. Every rstN field works this way.
    /// </summary>
    private bool rst0 = false;
    /// <summary>
    /// Root sequence of two children. Trace: with idx0 at 0, node 1 returns Success, idx0 becomes 1
    /// and the pass returns Running. On the next Tick, node 14 runs; its Success takes idx0 to 2,
    /// resets the sequence and returns Success, so the following Tick starts again from node 1. A
    /// Failure from either child resets the sequence and returns Failure.
    /// </summary>
    private BehaveResult Tick0(Tree sender)
    {
        rst0 = true;
        SetActiveComponent(0);
        // Breakpoint handling shared by every TickN. If the debugger asks to break and the sender
        // was plugged, the sender is unplugged and this pass stops with Running before the node
        // does anything. If the sender was already unplugged, the node runs on.
        if (Debugging.ShouldBreak(this, 0))
        {
            bool plugged = sender.Plugged;
            sender.Plugged = false;
            if (plugged) { return BehaveResult.Running; }
        }
        BehaveResult result;
        switch (idx0)
        {
        case 0:
            result = Tick1(sender);
            break;
        case 1:
            result = Tick14(sender);
            break;
            // An index past the last child resets the sequence and reports Success.
            default:
                this.Reset0(sender);
                return BehaveResult.Success;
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
            else
            {
                // After the first child succeeds idx0 is 1, so idx0 - 1 is 0 and no case matches.
                // Control falls to the Running below, and the second child is ticked on the next
                // call.
                switch (idx0 - 1)
                {
                    case 1:
                        return Tick0(sender);
                }
            }
            return BehaveResult.Running;
        case BehaveResult.Failure:
            Reset0(sender);
            return BehaveResult.Failure;
        }
        // A Running child leaves idx0 unchanged, so the same child resumes on the next pass.
        return BehaveResult.Running;
    }
    /// <summary>
    /// Resets the index and both children. A child reset does nothing for a child not ticked since
    /// its own last reset.
    /// </summary>
    private void Reset0(Tree sender)
    {
        if (!rst0) { return; }
        idx0 = 0;
        Reset1(sender);
        Reset14(sender);
        rst0 = false;
    }
    /// <summary>
    /// True until decorator 34 has been ticked once since the last Reset1, so TickAgent runs its
    /// init step only on that first tick. Every initN field works the same way.
    /// </summary>
    private bool init1 = true;
    private bool rst1 = false;
    /// <summary>
    /// Decorator node for ID 34 over node 2. The decorator's result decides the node: Success runs
    /// the child and finishes when it finishes, and Failure ends the node with Success. Running
    /// still runs the child, but restarts it whenever it finishes and keeps the node Running.
    /// Tick3, Tick5, Tick7, Tick9 and Tick11 follow the same scheme.
    /// </summary>
    private BehaveResult Tick1(Tree sender)
    {
        rst1 = true;
        SetActiveComponent(1);
        if (Debugging.ShouldBreak(this, 1))
        {
            bool plugged = sender.Plugged;
            sender.Plugged = false;
            if (plugged) { return BehaveResult.Running; }
        }
        // Goes through the TickAgent of the sender tree passed into Tick, which need not be this
        // tree. It passes an empty string and 0 as parameters.
        BehaveResult result = sender.TickAgent(34, init1, sender, string.Empty, 0f);
        // Recorded on the sender after every tick of the decorator, whatever it returned.
        sender.LastTickedDecorator = 34;
        switch (result)
        {
        // On decorator Success, the child's Success or Failure resets this whole node, decorator
        // included, and is passed up. A Running child keeps the node Running.
        case BehaveResult.Success:
            switch (Tick2(sender))
            {
                case BehaveResult.Success:
                    Reset1(sender);
                    return BehaveResult.Success;
                case BehaveResult.Failure:
                    Reset1(sender);
                    return BehaveResult.Failure;
            }
            init1 = false;
            return BehaveResult.Running;
        // Decorator Failure is turned into Success, so the root sequence moves on to node 14 on
        // its next pass.
        case BehaveResult.Failure:
            Reset1(sender);
            return BehaveResult.Success;
        }
        // For any other decorator result the child still runs. If it finishes, only the child is
        // reset so it starts over on the next pass; the node stays Running and the decorator is
        // left untouched.
        switch (Tick2(sender))
        {
            case BehaveResult.Success:
            case BehaveResult.Failure:
                Reset2(sender);
            break;
        }
        // Once cleared, later passes call TickAgent with init false until Reset1 sets it back.
        init1 = false;
        return BehaveResult.Running;
    }
    /// <summary>
    /// Calls the decorator's ResetAgent before resetting the child, and restores init1 so the next
    /// tick runs the init step again.
    /// </summary>
    private void Reset1(Tree sender)
    {
        if (!rst1) { return; }
        init1 = true;
        sender.ResetAgent(34, sender, string.Empty, 0f);
        Reset2(sender);
        rst1 = false;
    }
    private int idx2 = 0;
    private bool rst2 = false;
    /// <summary>
    /// Sequence of node 3, then node 13. Trace: with idx2 at 0, node 3 succeeds, idx2 becomes 1 and
    /// the pass returns Running. Next pass node 13 succeeds, idx2 reaches 2, and the sequence
    /// resets and returns Success. Failure from either child resets the sequence and returns
    /// Failure.
    /// </summary>
    private BehaveResult Tick2(Tree sender)
    {
        rst2 = true;
        SetActiveComponent(2);
        if (Debugging.ShouldBreak(this, 2))
        {
            bool plugged = sender.Plugged;
            sender.Plugged = false;
            if (plugged) { return BehaveResult.Running; }
        }
        BehaveResult result;
        switch (idx2)
        {
        case 0:
            result = Tick3(sender);
            break;
        case 1:
            result = Tick13(sender);
            break;
            default:
                this.Reset2(sender);
                return BehaveResult.Success;
        }
        switch (result)
        {
        case BehaveResult.Success:
            idx2++;
            if (idx2 >= 2)
            {
                Reset2(sender);
                return BehaveResult.Success;
            }
            return BehaveResult.Running;
        case BehaveResult.Failure:
            Reset2(sender);
            return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }
    /// <summary>
    /// Reached from Reset1, and also from Tick1 when this child finishes while decorator 34 is
    /// still Running.
    /// </summary>
    private void Reset2(Tree sender)
    {
        if (!rst2) { return; }
        idx2 = 0;
        Reset3(sender);
        Reset13(sender);
        rst2 = false;
    }
    private bool init3 = true;
    private bool rst3 = false;
    /// <summary>
    /// Decorator node for ID 37 over node 4, following Tick1's scheme. A Failure from decorator 37
    /// makes this node return Success, which advances Tick2 to node 13.
    /// </summary>
    private BehaveResult Tick3(Tree sender)
    {
        rst3 = true;
        SetActiveComponent(3);
        if (Debugging.ShouldBreak(this, 3))
        {
            bool plugged = sender.Plugged;
            sender.Plugged = false;
            if (plugged) { return BehaveResult.Running; }
        }
        BehaveResult result = sender.TickAgent(37, init3, sender, string.Empty, 0f);
        sender.LastTickedDecorator = 37;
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
            }
            init3 = false;
            return BehaveResult.Running;
        case BehaveResult.Failure:
            Reset3(sender);
            return BehaveResult.Success;
        }
        switch (Tick4(sender))
        {
            case BehaveResult.Success:
            case BehaveResult.Failure:
                Reset4(sender);
            break;
        }
        init3 = false;
        return BehaveResult.Running;
    }
    private void Reset3(Tree sender)
    {
        if (!rst3) { return; }
        init3 = true;
        sender.ResetAgent(37, sender, string.Empty, 0f);
        Reset4(sender);
        rst3 = false;
    }
    private int idx4 = 0;
    private bool rst4 = false;
    /// <summary>
    /// Sequence of node 5, then node 7, stepping like Tick2. It writes context 1 to the sender each
    /// time it is entered past the breakpoint check, including passes that resume the second child.
    /// </summary>
    private BehaveResult Tick4(Tree sender)
    {
        rst4 = true;
        SetActiveComponent(4);
        if (Debugging.ShouldBreak(this, 4))
        {
            bool plugged = sender.Plugged;
            sender.Plugged = false;
            if (plugged) { return BehaveResult.Running; }
        }
        // The context is written to the sender, not to this tree, and again on every pass.
        sender.ActiveContext = 1;
        BehaveResult result;
        switch (idx4)
        {
        case 0:
            result = Tick5(sender);
            break;
        case 1:
            result = Tick7(sender);
            break;
            default:
                this.Reset4(sender);
                return BehaveResult.Success;
        }
        switch (result)
        {
        case BehaveResult.Success:
            idx4++;
            if (idx4 >= 2)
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
    private void Reset4(Tree sender)
    {
        if (!rst4) { return; }
        idx4 = 0;
        Reset5(sender);
        Reset7(sender);
        rst4 = false;
    }
    private bool init5 = true;
    private bool rst5 = false;
    /// <summary>
    /// Decorator node for ID 46 over referenced tree 6. It passes 10 as the float parameter to both
    /// TickAgent and ResetAgent. When decorator 46 fails, the node reports Success and Tick4 moves
    /// on to node 7.
    /// </summary>
    private BehaveResult Tick5(Tree sender)
    {
        rst5 = true;
        SetActiveComponent(5);
        if (Debugging.ShouldBreak(this, 5))
        {
            bool plugged = sender.Plugged;
            sender.Plugged = false;
            if (plugged) { return BehaveResult.Running; }
        }
        BehaveResult result = sender.TickAgent(46, init5, sender, string.Empty, 10f);
        sender.LastTickedDecorator = 46;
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
            }
            init5 = false;
            return BehaveResult.Running;
        case BehaveResult.Failure:
            Reset5(sender);
            return BehaveResult.Success;
        }
        switch (Tick6(sender))
        {
            case BehaveResult.Success:
            case BehaveResult.Failure:
                Reset6(sender);
            break;
        }
        init5 = false;
        return BehaveResult.Running;
    }
    private void Reset5(Tree sender)
    {
        if (!rst5) { return; }
        init5 = true;
        sender.ResetAgent(46, sender, string.Empty, 10f);
        Reset6(sender);
        rst5 = false;
    }
    /// <summary>
    /// Owned referenced tree for node 6. ref13 is a second, separate instance of the same type, so
    /// the two keep independent state.
    /// </summary>
    private BTBehaviourLibraryT41 ref6 = new BTBehaviourLibraryT41();
    private bool rst6 = false;
    /// <summary>
    /// Runs the referenced tree with the sender's agent and data. Its Success or Failure resets it
    /// and is passed up, while Running leaves it mid-run for the next pass. Tick10, Tick12, Tick13
    /// and Tick14 do the same with their own trees.
    /// </summary>
    private BehaveResult Tick6(Tree sender)
    {
        rst6 = true;
        SetActiveComponent(6);
        if (Debugging.ShouldBreak(this, 6))
        {
            bool plugged = sender.Plugged;
            sender.Plugged = false;
            if (plugged) { return BehaveResult.Running; }
        }
        BehaveResult result = ref6.Tick(sender.ActiveAgent, sender, sender.ActiveData);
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
    /// Resets the referenced tree only if node 6 was ticked since the last reset.
    /// </summary>
    private void Reset6(Tree sender)
    {
        if (!rst6) { return; }
        ref6.Reset(sender.ActiveAgent, sender, sender.ActiveData);
        rst6 = false;
    }
    private bool init7 = true;
    private bool rst7 = false;
    /// <summary>
    /// Decorator node for ID 42 over node 8, also passing 10 as the float parameter. Its Failure
    /// becomes Success as well, which completes the sequence in Tick4.
    /// </summary>
    private BehaveResult Tick7(Tree sender)
    {
        rst7 = true;
        SetActiveComponent(7);
        if (Debugging.ShouldBreak(this, 7))
        {
            bool plugged = sender.Plugged;
            sender.Plugged = false;
            if (plugged) { return BehaveResult.Running; }
        }
        BehaveResult result = sender.TickAgent(42, init7, sender, string.Empty, 10f);
        sender.LastTickedDecorator = 42;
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
            }
            init7 = false;
            return BehaveResult.Running;
        case BehaveResult.Failure:
            Reset7(sender);
            return BehaveResult.Success;
        }
        switch (Tick8(sender))
        {
            case BehaveResult.Success:
            case BehaveResult.Failure:
                Reset8(sender);
            break;
        }
        init7 = false;
        return BehaveResult.Running;
    }
    private void Reset7(Tree sender)
    {
        if (!rst7) { return; }
        init7 = true;
        sender.ResetAgent(42, sender, string.Empty, 10f);
        Reset8(sender);
        rst7 = false;
    }
    private int idx8 = 0;
    private bool rst8 = false;
    /// <summary>
    /// Sequence of node 9, then node 11, stepping like Tick2.
    /// </summary>
    private BehaveResult Tick8(Tree sender)
    {
        rst8 = true;
        SetActiveComponent(8);
        if (Debugging.ShouldBreak(this, 8))
        {
            bool plugged = sender.Plugged;
            sender.Plugged = false;
            if (plugged) { return BehaveResult.Running; }
        }
        BehaveResult result;
        switch (idx8)
        {
        case 0:
            result = Tick9(sender);
            break;
        case 1:
            result = Tick11(sender);
            break;
            default:
                this.Reset8(sender);
                return BehaveResult.Success;
        }
        switch (result)
        {
        case BehaveResult.Success:
            idx8++;
            if (idx8 >= 2)
            {
                Reset8(sender);
                return BehaveResult.Success;
            }
            return BehaveResult.Running;
        case BehaveResult.Failure:
            Reset8(sender);
            return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }
    private void Reset8(Tree sender)
    {
        if (!rst8) { return; }
        idx8 = 0;
        Reset9(sender);
        Reset11(sender);
        rst8 = false;
    }
    private bool init9 = true;
    private bool rst9 = false;
    /// <summary>
    /// Decorator node for ID 35 over referenced tree 10, passing 0.33 as the float parameter. Its
    /// Failure becomes Success and lets Tick8 move on to node 11.
    /// </summary>
    private BehaveResult Tick9(Tree sender)
    {
        rst9 = true;
        SetActiveComponent(9);
        if (Debugging.ShouldBreak(this, 9))
        {
            bool plugged = sender.Plugged;
            sender.Plugged = false;
            if (plugged) { return BehaveResult.Running; }
        }
        BehaveResult result = sender.TickAgent(35, init9, sender, string.Empty, 0.33f);
        sender.LastTickedDecorator = 35;
        switch (result)
        {
        case BehaveResult.Success:
            switch (Tick10(sender))
            {
                case BehaveResult.Success:
                    Reset9(sender);
                    return BehaveResult.Success;
                case BehaveResult.Failure:
                    Reset9(sender);
                    return BehaveResult.Failure;
            }
            init9 = false;
            return BehaveResult.Running;
        case BehaveResult.Failure:
            Reset9(sender);
            return BehaveResult.Success;
        }
        switch (Tick10(sender))
        {
            case BehaveResult.Success:
            case BehaveResult.Failure:
                Reset10(sender);
            break;
        }
        init9 = false;
        return BehaveResult.Running;
    }
    private void Reset9(Tree sender)
    {
        if (!rst9) { return; }
        init9 = true;
        sender.ResetAgent(35, sender, string.Empty, 0.33f);
        Reset10(sender);
        rst9 = false;
    }
    /// <summary>
    /// Owned referenced tree for node 10.
    /// </summary>
    private BTBehaviourLibraryT38 ref10 = new BTBehaviourLibraryT38();
    private bool rst10 = false;
    private BehaveResult Tick10(Tree sender)
    {
        rst10 = true;
        SetActiveComponent(10);
        if (Debugging.ShouldBreak(this, 10))
        {
            bool plugged = sender.Plugged;
            sender.Plugged = false;
            if (plugged) { return BehaveResult.Running; }
        }
        BehaveResult result = ref10.Tick(sender.ActiveAgent, sender, sender.ActiveData);
        switch (result)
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
    private void Reset10(Tree sender)
    {
        if (!rst10) { return; }
        ref10.Reset(sender.ActiveAgent, sender, sender.ActiveData);
        rst10 = false;
    }
    private bool init11 = true;
    private bool rst11 = false;
    /// <summary>
    /// Decorator node for ID 38 over referenced tree 12, passing 0.33 as the float parameter. Its
    /// Failure becomes Success, which completes Tick8's sequence.
    /// </summary>
    private BehaveResult Tick11(Tree sender)
    {
        rst11 = true;
        SetActiveComponent(11);
        if (Debugging.ShouldBreak(this, 11))
        {
            bool plugged = sender.Plugged;
            sender.Plugged = false;
            if (plugged) { return BehaveResult.Running; }
        }
        BehaveResult result = sender.TickAgent(38, init11, sender, string.Empty, 0.33f);
        sender.LastTickedDecorator = 38;
        switch (result)
        {
        case BehaveResult.Success:
            switch (Tick12(sender))
            {
                case BehaveResult.Success:
                    Reset11(sender);
                    return BehaveResult.Success;
                case BehaveResult.Failure:
                    Reset11(sender);
                    return BehaveResult.Failure;
            }
            init11 = false;
            return BehaveResult.Running;
        case BehaveResult.Failure:
            Reset11(sender);
            return BehaveResult.Success;
        }
        switch (Tick12(sender))
        {
            case BehaveResult.Success:
            case BehaveResult.Failure:
                Reset12(sender);
            break;
        }
        init11 = false;
        return BehaveResult.Running;
    }
    private void Reset11(Tree sender)
    {
        if (!rst11) { return; }
        init11 = true;
        sender.ResetAgent(38, sender, string.Empty, 0.33f);
        Reset12(sender);
        rst11 = false;
    }
    /// <summary>
    /// Owned referenced tree for node 12.
    /// </summary>
    private BTBehaviourLibraryT40 ref12 = new BTBehaviourLibraryT40();
    private bool rst12 = false;
    private BehaveResult Tick12(Tree sender)
    {
        rst12 = true;
        SetActiveComponent(12);
        if (Debugging.ShouldBreak(this, 12))
        {
            bool plugged = sender.Plugged;
            sender.Plugged = false;
            if (plugged) { return BehaveResult.Running; }
        }
        BehaveResult result = ref12.Tick(sender.ActiveAgent, sender, sender.ActiveData);
        switch (result)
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
    private void Reset12(Tree sender)
    {
        if (!rst12) { return; }
        ref12.Reset(sender.ActiveAgent, sender, sender.ActiveData);
        rst12 = false;
    }
    /// <summary>
    /// Second instance of ref6's tree type, used as the last step of the sequence in Tick2.
    /// </summary>
    private BTBehaviourLibraryT41 ref13 = new BTBehaviourLibraryT41();
    private bool rst13 = false;
    private BehaveResult Tick13(Tree sender)
    {
        rst13 = true;
        SetActiveComponent(13);
        if (Debugging.ShouldBreak(this, 13))
        {
            bool plugged = sender.Plugged;
            sender.Plugged = false;
            if (plugged) { return BehaveResult.Running; }
        }
        BehaveResult result = ref13.Tick(sender.ActiveAgent, sender, sender.ActiveData);
        switch (result)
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
    private void Reset13(Tree sender)
    {
        if (!rst13) { return; }
        ref13.Reset(sender.ActiveAgent, sender, sender.ActiveData);
        rst13 = false;
    }
    private BTBehaviourLibraryT39 ref14 = new BTBehaviourLibraryT39();
    private bool rst14 = false;
    /// <summary>
    /// Second child of the root sequence. It is reached after node 1 succeeds, which includes the
    /// case where decorator 34 fails.
    /// </summary>
    private BehaveResult Tick14(Tree sender)
    {
        rst14 = true;
        SetActiveComponent(14);
        if (Debugging.ShouldBreak(this, 14))
        {
            bool plugged = sender.Plugged;
            sender.Plugged = false;
            if (plugged) { return BehaveResult.Running; }
        }
        BehaveResult result = ref14.Tick(sender.ActiveAgent, sender, sender.ActiveData);
        switch (result)
        {
        case BehaveResult.Success:
            Reset14(sender);
            return BehaveResult.Success;
        case BehaveResult.Failure:
            Reset14(sender);
            return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }
    /// <summary>
    /// Also called from Reset0 when the whole tree is reset.
    /// </summary>
    private void Reset14(Tree sender)
    {
        if (!rst14) { return; }
        ref14.Reset(sender.ActiveAgent, sender, sender.ActiveData);
        rst14 = false;
    }
}
