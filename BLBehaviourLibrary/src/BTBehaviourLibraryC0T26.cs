/*
 * Runs a fixed seven-step sequence for one agent: Stop, StartAnimation, DieEffect, NotifyDeath,
 * AdjustExperience, Wait and Destroy, with one child per tick. Tick passes control to Tick0, which
 * picks the current child by idx0. Each TickN method asks the sender tree's TickAgent to run its
 * action, and TickAgent dispatches to a registered delegate, a typed agent method or agent.Tick.
 * ReflectForwards finds the delegates on the agent and stores them through the Set*Forward
 * overloads, with one slot per action and call form. The idx0, init and rst fields carry progress
 * between ticks, and the ResetN methods clear them when an action finishes or the tree is reset.
 */
using System;

/// <summary>
/// All progress lives in instance fields: the sequence index, the per-action init and rst flags,
/// and the forward slots. Two agents ticking one instance would therefore share the same sequence
/// position and the same registered delegates, so each agent's tree state depends on having its own
/// instance.
/// </summary>
public class BTBehaviourLibraryC0T26 : Behave.Runtime.Tree
{
    /// <summary>
    /// Holds the last requested tick time.
    /// </summary>
    private float lastTickTime;

    /// <summary>
    /// Holds the last ticked node ID.
    /// </summary>
    private int lastTicked;

    /// <summary>
    /// Specifies whether the tree has been initialized (similar to the 'Init' method of MonoBehaviours).
    /// </summary>
    private bool m_Init;

    #region Callback members

    /// <summary>
    /// Holds the forwards for ID 'AIFStartAnimation'
    /// </summary>
    private Behave.Runtime.TickForward AIFStartAnimation;

    /// <summary>
    /// Holds the short forwards for ID 'AIFStartAnimation'
    /// </summary>
    private Behave.Runtime.TickForwardShort AIFSStartAnimation;

    /// <summary>
    /// Holds the forwards for ID 'ATFStartAnimation'
    /// </summary>
    private Behave.Runtime.TickForward ATFStartAnimation;

    /// <summary>
    /// Holds the short forwards for ID 'ATFStartAnimation'
    /// </summary>
    private Behave.Runtime.TickForwardShort ATFSStartAnimation;

    /// <summary>
    /// Holds the property forwards for ID 'ATFStartAnimation'
    /// </summary>
    private Behave.Runtime.TickForwardProperty ATFPStartAnimation;

    /// <summary>
    /// Holds the forwards for ID 'ARFStartAnimation'
    /// </summary>
    private Behave.Runtime.ResetForward ARFStartAnimation;

    /// <summary>
    /// Holds the short forwards for ID 'ARFStartAnimation'
    /// </summary>
    private Behave.Runtime.ResetForwardShort ARFSStartAnimation;

    /// <summary>
    /// Holds the property forwards for ID 'ARFStartAnimation'
    /// </summary>
    private Behave.Runtime.ResetForwardProperty ARFPStartAnimation;

    /// <summary>
    /// Holds the forwards for ID 'AIFWait'
    /// </summary>
    private Behave.Runtime.TickForward AIFWait;

    /// <summary>
    /// Holds the short forwards for ID 'AIFWait'
    /// </summary>
    private Behave.Runtime.TickForwardShort AIFSWait;

    /// <summary>
    /// Holds the forwards for ID 'ATFWait'
    /// </summary>
    private Behave.Runtime.TickForward ATFWait;

    /// <summary>
    /// Holds the short forwards for ID 'ATFWait'
    /// </summary>
    private Behave.Runtime.TickForwardShort ATFSWait;

    /// <summary>
    /// Holds the property forwards for ID 'ATFWait'
    /// </summary>
    private Behave.Runtime.TickForwardProperty ATFPWait;

    /// <summary>
    /// Holds the forwards for ID 'ARFWait'
    /// </summary>
    private Behave.Runtime.ResetForward ARFWait;

    /// <summary>
    /// Holds the short forwards for ID 'ARFWait'
    /// </summary>
    private Behave.Runtime.ResetForwardShort ARFSWait;

    /// <summary>
    /// Holds the property forwards for ID 'ARFWait'
    /// </summary>
    private Behave.Runtime.ResetForwardProperty ARFPWait;

    /// <summary>
    /// Holds the forwards for ID 'AIFStop'
    /// </summary>
    private Behave.Runtime.TickForward AIFStop;

    /// <summary>
    /// Holds the short forwards for ID 'AIFStop'
    /// </summary>
    private Behave.Runtime.TickForwardShort AIFSStop;

    /// <summary>
    /// Holds the forwards for ID 'ATFStop'
    /// </summary>
    private Behave.Runtime.TickForward ATFStop;

    /// <summary>
    /// Holds the short forwards for ID 'ATFStop'
    /// </summary>
    private Behave.Runtime.TickForwardShort ATFSStop;

    /// <summary>
    /// Holds the property forwards for ID 'ATFStop'
    /// </summary>
    private Behave.Runtime.TickForwardProperty ATFPStop;

    /// <summary>
    /// Holds the forwards for ID 'ARFStop'
    /// </summary>
    private Behave.Runtime.ResetForward ARFStop;

    /// <summary>
    /// Holds the short forwards for ID 'ARFStop'
    /// </summary>
    private Behave.Runtime.ResetForwardShort ARFSStop;

    /// <summary>
    /// Holds the property forwards for ID 'ARFStop'
    /// </summary>
    private Behave.Runtime.ResetForwardProperty ARFPStop;

    /// <summary>
    /// Holds the forwards for ID 'AIFDestroy'
    /// </summary>
    private Behave.Runtime.TickForward AIFDestroy;

    /// <summary>
    /// Holds the short forwards for ID 'AIFDestroy'
    /// </summary>
    private Behave.Runtime.TickForwardShort AIFSDestroy;

    /// <summary>
    /// Holds the forwards for ID 'ATFDestroy'
    /// </summary>
    private Behave.Runtime.TickForward ATFDestroy;

    /// <summary>
    /// Holds the short forwards for ID 'ATFDestroy'
    /// </summary>
    private Behave.Runtime.TickForwardShort ATFSDestroy;

    /// <summary>
    /// Holds the property forwards for ID 'ATFDestroy'
    /// </summary>
    private Behave.Runtime.TickForwardProperty ATFPDestroy;

    /// <summary>
    /// Holds the forwards for ID 'ARFDestroy'
    /// </summary>
    private Behave.Runtime.ResetForward ARFDestroy;

    /// <summary>
    /// Holds the short forwards for ID 'ARFDestroy'
    /// </summary>
    private Behave.Runtime.ResetForwardShort ARFSDestroy;

    /// <summary>
    /// Holds the property forwards for ID 'ARFDestroy'
    /// </summary>
    private Behave.Runtime.ResetForwardProperty ARFPDestroy;

    /// <summary>
    /// Holds the forwards for ID 'AIFNotifyDeath'
    /// </summary>
    private Behave.Runtime.TickForward AIFNotifyDeath;

    /// <summary>
    /// Holds the short forwards for ID 'AIFNotifyDeath'
    /// </summary>
    private Behave.Runtime.TickForwardShort AIFSNotifyDeath;

    /// <summary>
    /// Holds the forwards for ID 'ATFNotifyDeath'
    /// </summary>
    private Behave.Runtime.TickForward ATFNotifyDeath;

    /// <summary>
    /// Holds the short forwards for ID 'ATFNotifyDeath'
    /// </summary>
    private Behave.Runtime.TickForwardShort ATFSNotifyDeath;

    /// <summary>
    /// Holds the property forwards for ID 'ATFNotifyDeath'
    /// </summary>
    private Behave.Runtime.TickForwardProperty ATFPNotifyDeath;

    /// <summary>
    /// Holds the forwards for ID 'ARFNotifyDeath'
    /// </summary>
    private Behave.Runtime.ResetForward ARFNotifyDeath;

    /// <summary>
    /// Holds the short forwards for ID 'ARFNotifyDeath'
    /// </summary>
    private Behave.Runtime.ResetForwardShort ARFSNotifyDeath;

    /// <summary>
    /// Holds the property forwards for ID 'ARFNotifyDeath'
    /// </summary>
    private Behave.Runtime.ResetForwardProperty ARFPNotifyDeath;

    /// <summary>
    /// Holds the forwards for ID 'AIFAdjustExperience'
    /// </summary>
    private Behave.Runtime.TickForward AIFAdjustExperience;

    /// <summary>
    /// Holds the short forwards for ID 'AIFAdjustExperience'
    /// </summary>
    private Behave.Runtime.TickForwardShort AIFSAdjustExperience;

    /// <summary>
    /// Holds the forwards for ID 'ATFAdjustExperience'
    /// </summary>
    private Behave.Runtime.TickForward ATFAdjustExperience;

    /// <summary>
    /// Holds the short forwards for ID 'ATFAdjustExperience'
    /// </summary>
    private Behave.Runtime.TickForwardShort ATFSAdjustExperience;

    /// <summary>
    /// Holds the property forwards for ID 'ATFAdjustExperience'
    /// </summary>
    private Behave.Runtime.TickForwardProperty ATFPAdjustExperience;

    /// <summary>
    /// Holds the forwards for ID 'ARFAdjustExperience'
    /// </summary>
    private Behave.Runtime.ResetForward ARFAdjustExperience;

    /// <summary>
    /// Holds the short forwards for ID 'ARFAdjustExperience'
    /// </summary>
    private Behave.Runtime.ResetForwardShort ARFSAdjustExperience;

    /// <summary>
    /// Holds the property forwards for ID 'ARFAdjustExperience'
    /// </summary>
    private Behave.Runtime.ResetForwardProperty ARFPAdjustExperience;

    /// <summary>
    /// Holds the forwards for ID 'AIFDieEffect'
    /// </summary>
    private Behave.Runtime.TickForward AIFDieEffect;

    /// <summary>
    /// Holds the short forwards for ID 'AIFDieEffect'
    /// </summary>
    private Behave.Runtime.TickForwardShort AIFSDieEffect;

    /// <summary>
    /// Holds the forwards for ID 'ATFDieEffect'
    /// </summary>
    private Behave.Runtime.TickForward ATFDieEffect;

    /// <summary>
    /// Holds the short forwards for ID 'ATFDieEffect'
    /// </summary>
    private Behave.Runtime.TickForwardShort ATFSDieEffect;

    /// <summary>
    /// Holds the property forwards for ID 'ATFDieEffect'
    /// </summary>
    private Behave.Runtime.TickForwardProperty ATFPDieEffect;

    /// <summary>
    /// Holds the forwards for ID 'ARFDieEffect'
    /// </summary>
    private Behave.Runtime.ResetForward ARFDieEffect;

    /// <summary>
    /// Holds the short forwards for ID 'ARFDieEffect'
    /// </summary>
    private Behave.Runtime.ResetForwardShort ARFSDieEffect;

    /// <summary>
    /// Holds the property forwards for ID 'ARFDieEffect'
    /// </summary>
    private Behave.Runtime.ResetForwardProperty ARFPDieEffect;

    #endregion

    #region Internal implementation

    /// <summary>
    /// Holds the currently tested node ID.
    /// </summary>
    private int activeID = -1;

    /// <summary>
    /// Holds the node ID of the active node.
    /// </summary>
    private int activeComponent = -1;

    /// <summary>
    /// Holds the ID of the active context this behaviour tree instance is in.
    /// </summary>
    private BLBehaviourLibrary.ContextType activeContext = BLBehaviourLibrary.ContextType.Unknown;

    /// <summary>
    /// Holds the ID of the last ticked action from this behaviour tree instance.
    /// </summary>
    private BLBehaviourLibrary.ActionType lastTickedAction = BLBehaviourLibrary.ActionType.Unknown;

    /// <summary>
    /// Holds the ID of the last ticked decorator from this behaviour tree instance.
    /// </summary>
    private BLBehaviourLibrary.DecoratorType lastTickedDecorator = BLBehaviourLibrary.DecoratorType.Unknown;

    /// <summary>
    /// Holds the init state of the Stop action at sequence index 1.
    /// </summary>
    private bool init1 = true;
    /// <summary>
    /// Holds the init state of the StartAnimation action at sequence index 2.
    /// </summary>
    private bool init2 = true;
    /// <summary>
    /// Holds the init state of the DieEffect action at sequence index 3.
    /// </summary>
    private bool init3 = true;
    /// <summary>
    /// Holds the init state of the NotifyDeath action at sequence index 4.
    /// </summary>
    private bool init4 = true;
    /// <summary>
    /// Holds the init state of the AdjustExperience action at sequence index 5.
    /// </summary>
    private bool init5 = true;
    /// <summary>
    /// Holds the init state of the Wait action at sequence index 6.
    /// </summary>
    private bool init6 = true;
    /// <summary>
    /// Holds the init state of the Destroy action at sequence index 7.
    /// </summary>
    private bool init7 = true;

    /// <summary>
    /// Initializes a new instance of the <see cref="BTBehaviourLibraryC0T26"/> class.
    /// </summary>
    internal BTBehaviourLibraryC0T26(Behave.Runtime.IAgent agent, bool reflectAgent)
    {
        // The node IDs go back to -1 and the context, action and decorator markers go back to
        // Unknown. This gives ActiveContext and TickAgent a known idle state before the first
        // Tick, matching the state Reset leaves behind after a finished run.
        activeComponent = -1;
        activeID = -1;
        activeContext = (BLBehaviourLibrary.ContextType)BLBehaviourLibrary.ContextType.Unknown;
        lastTickedAction = (BLBehaviourLibrary.ActionType)BLBehaviourLibrary.ActionType.Unknown;
        lastTickedDecorator = (BLBehaviourLibrary.DecoratorType)BLBehaviourLibrary.DecoratorType.Unknown;

        // Every init flag starts true, so the first TickAgent call for each of the seven actions
        // passes init = true. That call runs the action's init callback once before its tick
        // callback; the flags only turn false while an action reports Running.
        init1 = true;
        init2 = true;
        init3 = true;
        init4 = true;
        init5 = true;
        init6 = true;
        init7 = true;

        // Core.Init is called before base.Init(agent). Every constructor path calls Core.Init,
        // including the parameterless one, which calls nothing else.
        Behave.Runtime.Core.Init();
        base.Init(agent);

        // With reflectAgent true, the agent object itself is searched for public action methods
        // and properties, and any matches become forwards. With false, no forwards are registered
        // here, and TickAgent relies on later Set*Forward calls, the typed-agent fallback or
        // agent.Tick.
        if (reflectAgent)
        {
            // The agent passed to base.Init is also the reflection target, so every delegate
            // created here is bound to that same agent instance.
            ReflectForwards(agent);
        }
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="BTBehaviourLibraryC0T26"/> class.
    /// </summary>
    internal BTBehaviourLibraryC0T26(Behave.Runtime.IAgent agent) : this(agent, true)
    {
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="BTBehaviourLibraryC0T26"/> class.
    /// </summary>
    internal BTBehaviourLibraryC0T26()
    {
        // This constructor neither calls base.Init nor registers forwards. Any forwards for an
        // instance built this way come from later calls to SetInitForward, SetTickForward,
        // SetResetForward or ReflectForwards.
        Behave.Runtime.Core.Init();
    }

    /// <summary>
    /// Gets the current active context ID.
    /// </summary>
    public override int ActiveContext
    {
        // Returns the context that Tick copied from its sender on the most recent tick. After
        // construction or after Reset, it returns Unknown cast to an integer.
        get { return (int)activeContext; }
    }

    /// <summary>
    /// Gets the current frequency (or 0 to indicate the setting is unused).
    /// </summary>
    public override float Frequency
    {
        // A constant 0 is returned for every instance. The summary above defines 0 as meaning that
        // the frequency setting is unused for this tree.
        get { return 0; }
    }

    /// <summary>
    /// Sets the last ticked action ID.
    /// </summary>
    public override int LastTickedAction
    {
        // The setter stores the ID as a typed ActionType and also in the shared lastTicked
        // integer. There is no getter, so the value can only be read inside this class.
        set { this.lastTickedAction = (BLBehaviourLibrary.ActionType)value; this.lastTicked = (int)this.lastTickedAction; }
    }

    /// <summary>
    /// Sets the last ticked decorator ID.
    /// </summary>
    public override int LastTickedDecorator
    {
        // Shares lastTicked with LastTickedAction. A decorator write overwrites an earlier action
        // write and the reverse, so lastTicked holds whichever of the two was set last.
        set { this.lastTickedDecorator = (BLBehaviourLibrary.DecoratorType)value; this.lastTicked = (int)this.lastTickedDecorator; }
    }

    /// <summary>
    /// Gets the tree name.
    /// </summary>
    public override string Name
    {
        // The name is a fixed literal that does not depend on the agent or on any state; ToString
        // returns the same text.
        get { return "MOB.GoblinDeath"; }
    }

    /// <summary>
    /// Returns the tree name.
    /// </summary>
    public override string ToString()
    {
        // Delegating to Name keeps logged output and the Name property identical for every
        // instance of this tree.
        return Name;
    }

    /// <summary>
    /// Returns the current init state for agent callbacks.
    /// </summary>
    public override bool TickInit
    {
        // Returns the init argument of the latest TickAgent call. TickAgent sets this value before
        // it invokes any callback, so a callback reading TickInit sees whether it runs as the
        // first tick of its action.
        get { return m_Init; }
    }

    /// <summary>
    /// Gets the behaviour tree asset data, if any.
    /// </summary>
    public override object AssetData
    {
        // No asset data is attached. The tree's whole structure is expressed in code by the Tick0
        // to Tick7 and Reset0 to Reset7 methods.
        get { return null; }
    }

    /// <summary>
    /// Ticks the Tree.
    /// </summary>
    /// <param name="agent">The agent instance that owns this tree.</param>
    /// <param name="sender">The tree instance that called this tick.</param>
    /// <param name="data">The tick data forwarded from the tree tick call.</param>
    /// <returns></returns>
    public override Behave.Runtime.BehaveResult Tick(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        // The context is taken from sender. When this tree ticks itself, sender is this tree, so
        // the value read is the one stored on the previous tick, or Unknown after a reset.
        this.activeContext = (BLBehaviourLibrary.ContextType)sender.ActiveContext;
        // Resources.Time is sampled at the start of every tick and stored in lastTickTime before
        // any child runs.
        lastTickTime = Behave.Runtime.Resources.Time;
        // Tick0 runs only the current child of the sequence and returns Running after every child
        // success except the seventh. A full pass from Stop to Destroy therefore needs at least
        // seven calls to Tick, and more if any action reports Running.
        Behave.Runtime.BehaveResult retVal = this.Tick0(agent, sender, data);
        // A full tree reset follows only a finished result, and only when this tree ticked itself.
        // For another sender, the Success or Failure goes back unchanged and the context and
        // last-ticked markers stay as they were.
        if (retVal != Behave.Runtime.BehaveResult.Running && sender == this)
        {
            // Tick0 has already reset the sequence on Success or Failure, so Reset0 inside Reset
            // usually finds rst0 false and returns at once. The visible effect here is clearing
            // the context and last-ticked markers back to Unknown.
            this.Reset(agent, sender, data);
        }
        return retVal;
    }

    /// <summary>
    /// Resets the Tree.
    /// </summary>
    public override void Reset(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        // The markers are cleared before the sequence reset, so ActiveContext reports Unknown
        // until the next Tick copies a context from its sender.
        this.lastTickedAction = (BLBehaviourLibrary.ActionType)BLBehaviourLibrary.ActionType.Unknown;
        this.lastTickedDecorator = (BLBehaviourLibrary.DecoratorType)BLBehaviourLibrary.DecoratorType.Unknown;
        this.activeContext = (BLBehaviourLibrary.ContextType)BLBehaviourLibrary.ContextType.Unknown;
        // Reset0 does nothing unless the sequence has ticked since its last reset. Otherwise it
        // rewinds idx0 to 0 and calls ResetAgent only for children whose own rst flag is still
        // set.
        this.Reset0(agent, sender, data);
    }

    /// <summary>
    /// Ticks through the nodes of the behaviour tree.
    /// </summary>
    /// <param name="agent">The agent instance that owns this tree.</param>
    /// <param name="id">The ID of the node.</param>
    /// <param name="init">Specifies whether the node is tick for the first time</param>
    /// <param name="sender">The tree instance that called this tick.</param>
    /// <param name="stringParameter">The string parameter passed from the caller.</param>
    /// <param name="floatParameter">The float parameter passed from the caller.</param>
    /// <param name="data">The tick data forwarded from the tree tick call.</param>
    /// <returns>A <see cref="Behave.Runtime.BehaveResult" />.</returns>
    public override Behave.Runtime.BehaveResult TickAgent(Behave.Runtime.IAgent agent, int id, bool init, Behave.Runtime.Tree sender, string stringParameter, float floatParameter, object data)
    {
        // activeID holds the node being dispatched for the length of this call. Every return path
        // below sets it back to -1, including the early Failure returns from init callbacks.
        activeID = id;
        // m_Init is stored before any callback runs, so TickInit reports this call's init flag to
        // whatever init or tick handler is invoked next.
        m_Init = init;
        // Only the seven action IDs used by this tree have cases. Any other ID, and any listed
        // action with no forward and an agent that is not BABehaviourLibrary_BehaviourImpl, falls
        // through to agent.Tick at the end.
        switch (id)
        {
            // StartAnimation block, reached from Tick2. Every action block has the same layout: an
            // init callback runs only when init is true, then the first tick handler found is
            // called, in the order full forward, short forward, property forward, typed agent
            // method.
            case 1:
                {
                    // init is true on the first tick of StartAnimation after construction or after
                    // Reset2. When this tree is the sender, it is the init2 field passed from
                    // Tick2.
                    if (init)
                    {
                        // The full-signature init forward is checked before the short one. Because
                        // SetInitForward clears the other form whenever a non-null delegate is
                        // registered, normally at most one of them is set.
                        if (AIFStartAnimation != null)
                        {
                            // Only Failure from the init callback aborts. Success or Running both
                            // go on to the tick callback in this same call, so a first tick can
                            // both initialise and complete the action.
                            Behave.Runtime.BehaveResult initResult = AIFStartAnimation(sender, stringParameter, floatParameter, agent, data);
                            if (initResult == Behave.Runtime.BehaveResult.Failure)
                            {
                                activeID = -1;
                                return Behave.Runtime.BehaveResult.Failure;
                            }
                        }
                        else if (AIFSStartAnimation != null)
                        {
                            // The short form receives only the sender tree. The "death" string,
                            // the float, the agent and the data are not passed to it.
                            Behave.Runtime.BehaveResult initResult = AIFSStartAnimation(sender);
                            if (initResult == Behave.Runtime.BehaveResult.Failure)
                            {
                                activeID = -1;
                                return Behave.Runtime.BehaveResult.Failure;
                            }
                        }
                        else if (agent is BABehaviourLibrary_BehaviourImpl && ((BABehaviourLibrary_BehaviourImpl)agent).InitStartAnimationAction(sender, stringParameter, floatParameter, agent, data) == Behave.Runtime.BehaveResult.Failure)
                        {
                            // With no init forward, the agent's own InitStartAnimationAction is
                            // called, but only if the agent is BABehaviourLibrary_BehaviourImpl. A
                            // Failure from it aborts just like a forward failure; agents of any
                            // other type get no init step.
                            activeID = -1;
                            return Behave.Runtime.BehaveResult.Failure;
                        }
                    }
                    // The tick forwards are tried in the order full, short, property. The first
                    // non-null one is called and its Success, Failure or Running result is
                    // returned unchanged to Tick2.
                    if (ATFStartAnimation != null)
                    {
                        Behave.Runtime.BehaveResult retVal = ATFStartAnimation(sender, stringParameter, floatParameter, agent, data);
                        activeID = -1;
                        return retVal;
                    }

                    if (ATFSStartAnimation != null)
                    {
                        // The short tick form gets only the sender, so it cannot see the "death"
                        // parameter supplied by Tick2.
                        Behave.Runtime.BehaveResult retVal = ATFSStartAnimation(sender);
                        activeID = -1;
                        return retVal;
                    }

                    if (ATFPStartAnimation != null)
                    {
                        // The property form takes no arguments. It is the getter of a BehaveResult
                        // property found by ReflectForwards, so reading that property is the tick.
                        Behave.Runtime.BehaveResult retVal = ATFPStartAnimation();
                        activeID = -1;
                        return retVal;
                    }

                    // The typed agent method is the last handler tried before agent.Tick. If
                    // ReflectForwards already bound a matching public method of the same agent,
                    // one of the forward branches above runs first and this branch is never
                    // reached.
                    if (agent is BABehaviourLibrary_BehaviourImpl)
                    {
                        Behave.Runtime.BehaveResult retVal = ((BABehaviourLibrary_BehaviourImpl)agent).TickStartAnimationAction(sender, stringParameter, floatParameter, agent, data);
                        activeID = -1;
                        return retVal;
                    }

                    // Reaching break means StartAnimation has no handler at all. Control falls to
                    // agent.Tick below with the same sender and init flag.
                    break;
                }
            // Wait block, reached from Tick6 with floatParameter 4. The float reaches the
            // full-form init and tick forwards and the typed agent methods unchanged, but not the
            // short or property forms.
            case 3:
                {
                    if (init)
                    {
                        if (AIFWait != null)
                        {
                            // On calls from Tick6, the full-form init forward receives an empty
                            // string and 4, the same values the tick forward gets later in this
                            // call.
                            Behave.Runtime.BehaveResult initResult = AIFWait(sender, stringParameter, floatParameter, agent, data);
                            if (initResult == Behave.Runtime.BehaveResult.Failure)
                            {
                                activeID = -1;
                                return Behave.Runtime.BehaveResult.Failure;
                            }
                        }
                        else if (AIFSWait != null)
                        {
                            // The short init form sees only the sender, so the 4 from Tick6 is not
                            // available to it.
                            Behave.Runtime.BehaveResult initResult = AIFSWait(sender);
                            if (initResult == Behave.Runtime.BehaveResult.Failure)
                            {
                                activeID = -1;
                                return Behave.Runtime.BehaveResult.Failure;
                            }
                        }
                        else if (agent is BABehaviourLibrary_BehaviourImpl && ((BABehaviourLibrary_BehaviourImpl)agent).InitWaitAction(sender, stringParameter, floatParameter, agent, data) == Behave.Runtime.BehaveResult.Failure)
                        {
                            // A Failure from the agent's InitWaitAction ends Wait immediately.
                            // Tick6 then resets Wait, and Tick0 fails the whole sequence without
                            // reaching Destroy.
                            activeID = -1;
                            return Behave.Runtime.BehaveResult.Failure;
                        }
                    }
                    // A Running result from the Wait tick goes back to Tick6. That keeps idx0 on
                    // Wait and sets init6 false, so the next tick skips the init step and calls
                    // only the tick handler.
                    if (ATFWait != null)
                    {
                        Behave.Runtime.BehaveResult retVal = ATFWait(sender, stringParameter, floatParameter, agent, data);
                        activeID = -1;
                        return retVal;
                    }

                    if (ATFSWait != null)
                    {
                        Behave.Runtime.BehaveResult retVal = ATFSWait(sender);
                        activeID = -1;
                        return retVal;
                    }

                    if (ATFPWait != null)
                    {
                        // Reading the Wait property getter is the whole tick; whatever
                        // BehaveResult the getter returns decides whether the sequence advances.
                        Behave.Runtime.BehaveResult retVal = ATFPWait();
                        activeID = -1;
                        return retVal;
                    }

                    if (agent is BABehaviourLibrary_BehaviourImpl)
                    {
                        // The typed fallback receives the full parameter set, including the float
                        // 4, just like the full-form forward.
                        Behave.Runtime.BehaveResult retVal = ((BABehaviourLibrary_BehaviourImpl)agent).TickWaitAction(sender, stringParameter, floatParameter, agent, data);
                        activeID = -1;
                        return retVal;
                    }

                    // Without any Wait handler, agent.Tick decides the result. It receives the
                    // init flag but not the float 4.
                    break;
                }
            // Stop block. Tick1 dispatches Stop as the first child of the sequence, with an empty
            // string and a float of 0.
            case 4:
                {
                    if (init)
                    {
                        if (AIFStop != null)
                        {
                            // Only a Failure from the Stop init forward stops here; any other
                            // result lets the tick forward run in the same call.
                            Behave.Runtime.BehaveResult initResult = AIFStop(sender, stringParameter, floatParameter, agent, data);
                            if (initResult == Behave.Runtime.BehaveResult.Failure)
                            {
                                activeID = -1;
                                return Behave.Runtime.BehaveResult.Failure;
                            }
                        }
                        else if (AIFSStop != null)
                        {
                            // The short init form for Stop is used only when no full-form init is
                            // registered, because the branch above is checked first.
                            Behave.Runtime.BehaveResult initResult = AIFSStop(sender);
                            if (initResult == Behave.Runtime.BehaveResult.Failure)
                            {
                                activeID = -1;
                                return Behave.Runtime.BehaveResult.Failure;
                            }
                        }
                        else if (agent is BABehaviourLibrary_BehaviourImpl && ((BABehaviourLibrary_BehaviourImpl)agent).InitStopAction(sender, stringParameter, floatParameter, agent, data) == Behave.Runtime.BehaveResult.Failure)
                        {
                            // The agent's InitStopAction runs only when init is true and no init
                            // forward exists. Its Failure makes Stop fail, which fails the
                            // sequence on its very first step.
                            activeID = -1;
                            return Behave.Runtime.BehaveResult.Failure;
                        }
                    }
                    // A Stop result of Success lets Tick0 advance idx0 to 1 and return Running.
                    // StartAnimation is then ticked on the following call to Tick.
                    if (ATFStop != null)
                    {
                        Behave.Runtime.BehaveResult retVal = ATFStop(sender, stringParameter, floatParameter, agent, data);
                        activeID = -1;
                        return retVal;
                    }

                    if (ATFSStop != null)
                    {
                        // The short tick form for Stop is checked only after the full form, so
                        // registering a full forward later overrides it even though both slots are
                        // checked here.
                        Behave.Runtime.BehaveResult retVal = ATFSStop(sender);
                        activeID = -1;
                        return retVal;
                    }

                    if (ATFPStop != null)
                    {
                        // The Stop property getter is used only when neither a full nor a short
                        // tick forward is present.
                        Behave.Runtime.BehaveResult retVal = ATFPStop();
                        activeID = -1;
                        return retVal;
                    }

                    if (agent is BABehaviourLibrary_BehaviourImpl)
                    {
                        // The typed Stop tick runs when the agent is
                        // BABehaviourLibrary_BehaviourImpl and no Stop forward is registered.
                        Behave.Runtime.BehaveResult retVal = ((BABehaviourLibrary_BehaviourImpl)agent).TickStopAction(sender, stringParameter, floatParameter, agent, data);
                        activeID = -1;
                        return retVal;
                    }

                    // With no Stop handler, agent.Tick is called instead, and its result is still
                    // treated by Tick1 as the Stop result.
                    break;
                }
            // Destroy block, the final step, reached from Tick7. Its Success is what lets Tick0
            // reach idx0 7 and report Success for the whole sequence.
            case 9:
                {
                    if (init)
                    {
                        if (AIFDestroy != null)
                        {
                            Behave.Runtime.BehaveResult initResult = AIFDestroy(sender, stringParameter, floatParameter, agent, data);
                            if (initResult == Behave.Runtime.BehaveResult.Failure)
                            {
                                activeID = -1;
                                // A failed Destroy init means the sequence fails at its last step.
                                // Everything before it has already run, and Reset0 rewinds idx0 to
                                // 0.
                                return Behave.Runtime.BehaveResult.Failure;
                            }
                        }
                        else if (AIFSDestroy != null)
                        {
                            Behave.Runtime.BehaveResult initResult = AIFSDestroy(sender);
                            if (initResult == Behave.Runtime.BehaveResult.Failure)
                            {
                                activeID = -1;
                                return Behave.Runtime.BehaveResult.Failure;
                            }
                        }
                        else if (agent is BABehaviourLibrary_BehaviourImpl && ((BABehaviourLibrary_BehaviourImpl)agent).InitDestroyAction(sender, stringParameter, floatParameter, agent, data) == Behave.Runtime.BehaveResult.Failure)
                        {
                            // The agent's InitDestroyAction is reached only when neither init
                            // forward for Destroy is registered.
                            activeID = -1;
                            return Behave.Runtime.BehaveResult.Failure;
                        }
                    }
                    // Destroy's tick result goes back to Tick7 unchanged. A Running result keeps
                    // the sequence at idx0 6 for later ticks.
                    if (ATFDestroy != null)
                    {
                        Behave.Runtime.BehaveResult retVal = ATFDestroy(sender, stringParameter, floatParameter, agent, data);
                        activeID = -1;
                        return retVal;
                    }

                    if (ATFSDestroy != null)
                    {
                        // The short Destroy tick form is the second choice, after the full
                        // forward.
                        Behave.Runtime.BehaveResult retVal = ATFSDestroy(sender);
                        activeID = -1;
                        return retVal;
                    }

                    if (ATFPDestroy != null)
                    {
                        // The property getter is the third choice for Destroy, used only when no
                        // method form was registered.
                        Behave.Runtime.BehaveResult retVal = ATFPDestroy();
                        activeID = -1;
                        return retVal;
                    }

                    if (agent is BABehaviourLibrary_BehaviourImpl)
                    {
                        // The typed agent tick for Destroy receives an empty string and 0 from
                        // Tick7.
                        Behave.Runtime.BehaveResult retVal = ((BABehaviourLibrary_BehaviourImpl)agent).TickDestroyAction(sender, stringParameter, floatParameter, agent, data);
                        activeID = -1;
                        return retVal;
                    }

                    // Destroy with no handler falls back to agent.Tick, the same as every other
                    // action block.
                    break;
                }
            // NotifyDeath block, the fourth child, reached from Tick4 with an empty string and 0.
            case 10:
                {
                    if (init)
                    {
                        if (AIFNotifyDeath != null)
                        {
                            Behave.Runtime.BehaveResult initResult = AIFNotifyDeath(sender, stringParameter, floatParameter, agent, data);
                            if (initResult == Behave.Runtime.BehaveResult.Failure)
                            {
                                activeID = -1;
                                // A NotifyDeath init Failure ends the sequence before
                                // AdjustExperience, Wait and Destroy are reached.
                                return Behave.Runtime.BehaveResult.Failure;
                            }
                        }
                        else if (AIFSNotifyDeath != null)
                        {
                            Behave.Runtime.BehaveResult initResult = AIFSNotifyDeath(sender);
                            if (initResult == Behave.Runtime.BehaveResult.Failure)
                            {
                                activeID = -1;
                                return Behave.Runtime.BehaveResult.Failure;
                            }
                        }
                        else if (agent is BABehaviourLibrary_BehaviourImpl && ((BABehaviourLibrary_BehaviourImpl)agent).InitNotifyDeathAction(sender, stringParameter, floatParameter, agent, data) == Behave.Runtime.BehaveResult.Failure)
                        {
                            // The agent's InitNotifyDeathAction runs only if no NotifyDeath init
                            // forward exists and the agent is BABehaviourLibrary_BehaviourImpl.
                            activeID = -1;
                            return Behave.Runtime.BehaveResult.Failure;
                        }
                    }
                    // As in every block, the first tick handler found returns directly, so at most
                    // one tick handler runs for NotifyDeath per call.
                    if (ATFNotifyDeath != null)
                    {
                        Behave.Runtime.BehaveResult retVal = ATFNotifyDeath(sender, stringParameter, floatParameter, agent, data);
                        activeID = -1;
                        return retVal;
                    }

                    if (ATFSNotifyDeath != null)
                    {
                        Behave.Runtime.BehaveResult retVal = ATFSNotifyDeath(sender);
                        activeID = -1;
                        return retVal;
                    }

                    if (ATFPNotifyDeath != null)
                    {
                        Behave.Runtime.BehaveResult retVal = ATFPNotifyDeath();
                        activeID = -1;
                        return retVal;
                    }

                    if (agent is BABehaviourLibrary_BehaviourImpl)
                    {
                        // The typed NotifyDeath tick is the last handler tried before agent.Tick.
                        Behave.Runtime.BehaveResult retVal = ((BABehaviourLibrary_BehaviourImpl)agent).TickNotifyDeathAction(sender, stringParameter, floatParameter, agent, data);
                        activeID = -1;
                        return retVal;
                    }

                    break;
                }
            // AdjustExperience block, the fifth child, reached from Tick5 with an empty string and
            // 0.
            case 11:
                {
                    if (init)
                    {
                        if (AIFAdjustExperience != null)
                        {
                            Behave.Runtime.BehaveResult initResult = AIFAdjustExperience(sender, stringParameter, floatParameter, agent, data);
                            if (initResult == Behave.Runtime.BehaveResult.Failure)
                            {
                                activeID = -1;
                                // Failure during AdjustExperience init means Wait and Destroy are
                                // not ticked in this run of the sequence.
                                return Behave.Runtime.BehaveResult.Failure;
                            }
                        }
                        else if (AIFSAdjustExperience != null)
                        {
                            Behave.Runtime.BehaveResult initResult = AIFSAdjustExperience(sender);
                            if (initResult == Behave.Runtime.BehaveResult.Failure)
                            {
                                activeID = -1;
                                return Behave.Runtime.BehaveResult.Failure;
                            }
                        }
                        else if (agent is BABehaviourLibrary_BehaviourImpl && ((BABehaviourLibrary_BehaviourImpl)agent).InitAdjustExperienceAction(sender, stringParameter, floatParameter, agent, data) == Behave.Runtime.BehaveResult.Failure)
                        {
                            // The agent's InitAdjustExperienceAction runs only after both init
                            // forwards are found missing.
                            activeID = -1;
                            return Behave.Runtime.BehaveResult.Failure;
                        }
                    }
                    // Only the first tick handler found runs. Its result decides whether Tick0
                    // moves on to Wait at idx0 5.
                    if (ATFAdjustExperience != null)
                    {
                        Behave.Runtime.BehaveResult retVal = ATFAdjustExperience(sender, stringParameter, floatParameter, agent, data);
                        activeID = -1;
                        return retVal;
                    }

                    if (ATFSAdjustExperience != null)
                    {
                        Behave.Runtime.BehaveResult retVal = ATFSAdjustExperience(sender);
                        activeID = -1;
                        return retVal;
                    }

                    if (ATFPAdjustExperience != null)
                    {
                        Behave.Runtime.BehaveResult retVal = ATFPAdjustExperience();
                        activeID = -1;
                        return retVal;
                    }

                    if (agent is BABehaviourLibrary_BehaviourImpl)
                    {
                        // The typed AdjustExperience tick receives the full argument list,
                        // including the data object forwarded from Tick.
                        Behave.Runtime.BehaveResult retVal = ((BABehaviourLibrary_BehaviourImpl)agent).TickAdjustExperienceAction(sender, stringParameter, floatParameter, agent, data);
                        activeID = -1;
                        return retVal;
                    }

                    break;
                }
            // DieEffect block, the third child, reached from Tick3 with an empty string and 0.
            case 12:
                {
                    if (init)
                    {
                        if (AIFDieEffect != null)
                        {
                            Behave.Runtime.BehaveResult initResult = AIFDieEffect(sender, stringParameter, floatParameter, agent, data);
                            if (initResult == Behave.Runtime.BehaveResult.Failure)
                            {
                                activeID = -1;
                                // A failed DieEffect init stops the sequence after Stop and
                                // StartAnimation have already completed.
                                return Behave.Runtime.BehaveResult.Failure;
                            }
                        }
                        else if (AIFSDieEffect != null)
                        {
                            Behave.Runtime.BehaveResult initResult = AIFSDieEffect(sender);
                            if (initResult == Behave.Runtime.BehaveResult.Failure)
                            {
                                activeID = -1;
                                return Behave.Runtime.BehaveResult.Failure;
                            }
                        }
                        else if (agent is BABehaviourLibrary_BehaviourImpl && ((BABehaviourLibrary_BehaviourImpl)agent).InitDieEffectAction(sender, stringParameter, floatParameter, agent, data) == Behave.Runtime.BehaveResult.Failure)
                        {
                            // The agent's InitDieEffectAction is the init fallback for DieEffect
                            // when no init forward exists.
                            activeID = -1;
                            return Behave.Runtime.BehaveResult.Failure;
                        }
                    }
                    // The DieEffect tick result passes straight back to Tick3 without any
                    // translation.
                    if (ATFDieEffect != null)
                    {
                        Behave.Runtime.BehaveResult retVal = ATFDieEffect(sender, stringParameter, floatParameter, agent, data);
                        activeID = -1;
                        return retVal;
                    }

                    if (ATFSDieEffect != null)
                    {
                        Behave.Runtime.BehaveResult retVal = ATFSDieEffect(sender);
                        activeID = -1;
                        return retVal;
                    }

                    if (ATFPDieEffect != null)
                    {
                        Behave.Runtime.BehaveResult retVal = ATFPDieEffect();
                        activeID = -1;
                        return retVal;
                    }

                    if (agent is BABehaviourLibrary_BehaviourImpl)
                    {
                        // The typed DieEffect tick runs only when no DieEffect forward is
                        // registered.
                        Behave.Runtime.BehaveResult retVal = ((BABehaviourLibrary_BehaviourImpl)agent).TickDieEffectAction(sender, stringParameter, floatParameter, agent, data);
                        activeID = -1;
                        return retVal;
                    }

                    break;
                }
        }

        // This is the fallback for IDs without a case and for actions with no handler. The agent's
        // own Tick gets the sender and init flag, but not the ID, string, float or data, so it
        // cannot tell which action it stands in for.
        Behave.Runtime.BehaveResult retval = agent.Tick(sender, init);
        // activeID is cleared after agent.Tick returns, so TickAgent leaves the same idle state on
        // this path as on every other.
        activeID = -1;
        return retval;
    }

    /// <summary>
    /// Resets an agent node.
    /// </summary>
    /// <param name="agent">The agent instance that owns this tree.</param>
    /// <param name="id">The ID of the node.</param>
    /// <param name="sender">The tree instance that called this tick.</param>
    /// <param name="stringParameter">The string parameter forwarded from the caller.</param>
    /// <param name="floatParameter">The float parameter forwarded from the caller.</param>
    /// <param name="data">The tick data forwarded from the tree tick call.</param>
    public override void ResetAgent(Behave.Runtime.IAgent agent, int id, Behave.Runtime.Tree sender, string stringParameter, float floatParameter, object data)
    {
        // activeID holds the node being reset and returns to -1 when the method exits, on every
        // path.
        activeID = id;
        switch (id)
        {
            // StartAnimation reset. Reset forwards are tried in the order full, short, property.
            // The first one present is called and the method returns without calling agent.Reset.
            case 1:
                {
                    if (ARFStartAnimation != null)
                    {
                        ARFStartAnimation(sender, stringParameter, floatParameter, agent, data);
                        activeID = -1;
                        return;
                    }
                    if (ARFSStartAnimation != null)
                    {
                        ARFSStartAnimation(sender);
                        activeID = -1;
                        return;
                    }
                    if (ARFPStartAnimation != null)
                    {
                        // The property reset is the setter found by ReflectForwards; resetting
                        // writes BehaveResult.Success into that property.
                        ARFPStartAnimation(Behave.Runtime.BehaveResult.Success);
                        activeID = -1;
                        return;
                    }
                    // The typed agent reset does not return early. After ResetStartAnimationAction
                    // runs, control breaks out of the switch and agent.Reset(sender) is called as
                    // well.
                    if (agent is BABehaviourLibrary_BehaviourImpl)
                    {
                        ((BABehaviourLibrary_BehaviourImpl)agent).ResetStartAnimationAction(sender, stringParameter, floatParameter, agent, data);
                    }
                    break;
                }
            // Wait reset, reached from Reset6 with an empty string and 4. The full forward
            // receives those values.
            case 3:
                {
                    if (ARFWait != null)
                    {
                        ARFWait(sender, stringParameter, floatParameter, agent, data);
                        activeID = -1;
                        return;
                    }
                    if (ARFSWait != null)
                    {
                        ARFSWait(sender);
                        activeID = -1;
                        return;
                    }
                    if (ARFPWait != null)
                    {
                        // As with every action, the Wait property setter is handed Success when
                        // Wait is reset.
                        ARFPWait(Behave.Runtime.BehaveResult.Success);
                        activeID = -1;
                        return;
                    }
                    // For an agent of type BABehaviourLibrary_BehaviourImpl without Wait forwards,
                    // both ResetWaitAction and agent.Reset run.
                    if (agent is BABehaviourLibrary_BehaviourImpl)
                    {
                        ((BABehaviourLibrary_BehaviourImpl)agent).ResetWaitAction(sender, stringParameter, floatParameter, agent, data);
                    }
                    break;
                }
            // Stop reset, reached from Reset1 each time Stop finishes or the sequence is reset
            // while Stop is pending.
            case 4:
                {
                    if (ARFStop != null)
                    {
                        ARFStop(sender, stringParameter, floatParameter, agent, data);
                        activeID = -1;
                        return;
                    }
                    if (ARFSStop != null)
                    {
                        ARFSStop(sender);
                        activeID = -1;
                        return;
                    }
                    if (ARFPStop != null)
                    {
                        // Writing Success to the Stop property is the whole reset when only the
                        // property form was bound.
                        ARFPStop(Behave.Runtime.BehaveResult.Success);
                        activeID = -1;
                        return;
                    }
                    if (agent is BABehaviourLibrary_BehaviourImpl)
                    {
                        ((BABehaviourLibrary_BehaviourImpl)agent).ResetStopAction(sender, stringParameter, floatParameter, agent, data);
                    }
                    break;
                }
            // Destroy reset, called from Reset7 after Destroy finishes. This happens just before
            // Tick0 resets the whole sequence on success.
            case 9:
                {
                    if (ARFDestroy != null)
                    {
                        ARFDestroy(sender, stringParameter, floatParameter, agent, data);
                        activeID = -1;
                        return;
                    }
                    if (ARFSDestroy != null)
                    {
                        ARFSDestroy(sender);
                        activeID = -1;
                        return;
                    }
                    if (ARFPDestroy != null)
                    {
                        ARFPDestroy(Behave.Runtime.BehaveResult.Success);
                        activeID = -1;
                        return;
                    }
                    if (agent is BABehaviourLibrary_BehaviourImpl)
                    {
                        ((BABehaviourLibrary_BehaviourImpl)agent).ResetDestroyAction(sender, stringParameter, floatParameter, agent, data);
                    }
                    break;
                }
            // NotifyDeath reset uses the same full, short, property, typed-agent order as the
            // other actions.
            case 10:
                {
                    if (ARFNotifyDeath != null)
                    {
                        ARFNotifyDeath(sender, stringParameter, floatParameter, agent, data);
                        activeID = -1;
                        return;
                    }
                    if (ARFSNotifyDeath != null)
                    {
                        ARFSNotifyDeath(sender);
                        activeID = -1;
                        return;
                    }
                    if (ARFPNotifyDeath != null)
                    {
                        ARFPNotifyDeath(Behave.Runtime.BehaveResult.Success);
                        activeID = -1;
                        return;
                    }
                    if (agent is BABehaviourLibrary_BehaviourImpl)
                    {
                        ((BABehaviourLibrary_BehaviourImpl)agent).ResetNotifyDeathAction(sender, stringParameter, floatParameter, agent, data);
                    }
                    break;
                }
            // AdjustExperience reset; a registered forward here replaces the agent.Reset call
            // entirely.
            case 11:
                {
                    if (ARFAdjustExperience != null)
                    {
                        ARFAdjustExperience(sender, stringParameter, floatParameter, agent, data);
                        activeID = -1;
                        return;
                    }
                    if (ARFSAdjustExperience != null)
                    {
                        ARFSAdjustExperience(sender);
                        activeID = -1;
                        return;
                    }
                    if (ARFPAdjustExperience != null)
                    {
                        ARFPAdjustExperience(Behave.Runtime.BehaveResult.Success);
                        activeID = -1;
                        return;
                    }
                    if (agent is BABehaviourLibrary_BehaviourImpl)
                    {
                        ((BABehaviourLibrary_BehaviourImpl)agent).ResetAdjustExperienceAction(sender, stringParameter, floatParameter, agent, data);
                    }
                    break;
                }
            // DieEffect reset; the typed-agent fallback is followed by agent.Reset, as in every
            // block.
            case 12:
                {
                    if (ARFDieEffect != null)
                    {
                        ARFDieEffect(sender, stringParameter, floatParameter, agent, data);
                        activeID = -1;
                        return;
                    }
                    if (ARFSDieEffect != null)
                    {
                        ARFSDieEffect(sender);
                        activeID = -1;
                        return;
                    }
                    if (ARFPDieEffect != null)
                    {
                        ARFPDieEffect(Behave.Runtime.BehaveResult.Success);
                        activeID = -1;
                        return;
                    }
                    if (agent is BABehaviourLibrary_BehaviourImpl)
                    {
                        ((BABehaviourLibrary_BehaviourImpl)agent).ResetDieEffectAction(sender, stringParameter, floatParameter, agent, data);
                    }
                    break;
                }
        }

        // agent.Reset runs for IDs without a case, for actions with no reset forward, and after
        // any typed-agent reset method.
        agent.Reset(sender);
        activeID = -1;
    }

    /// <summary>
    /// Forwards all registered Forwards to the target instance using reflection.
    /// </summary>
    /// <param name="target">The target to register the delegates to.</param>
    public override void ReflectForwards(object target)
    {
        // A null target registers nothing and leaves any existing forwards as they are.
        if (target != null)
        {
            System.Type bi = target.GetType();
            // Only public instance members are searched, so private or static methods on the
            // target are not bound. InvokeMethod is also included in the flags.
            System.Reflection.BindingFlags flags = System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod;
            System.Reflection.MethodInfo miInit;
            System.Reflection.MethodInfo miTick;
            System.Reflection.MethodInfo miReset;
            // These flags record which form was found for the current action and pick the delegate
            // type when registering. Each later region clears them before its own lookups.
            bool initShort = false;
            bool tickShort = false;
            bool resetShort = false;
            bool tickProperty = false;
            bool resetProperty = false;
            System.Reflection.PropertyInfo piDelegate;
        
            #region StartAnimation (ID: 1)
        
            // The full signature (Tree, string, float, IAgent, object) is tried first. A method
            // with that name and those parameters but another return type is rejected by the
            // following check.
            miInit = bi.GetMethod("InitStartAnimationAction", flags, null, new Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null);
            if (miInit == null || miInit.ReturnType != typeof(Behave.Runtime.BehaveResult))
            {
                miInit = null;
            }
            // A tick method also has to return BehaveResult. If it does not, miTick is cleared and
            // the short and property forms are tried.
            miTick = bi.GetMethod("TickStartAnimationAction", flags, null, new Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null);
            if (miTick == null || miTick.ReturnType != typeof(Behave.Runtime.BehaveResult))
            {
                miTick = null;
            }
            // Reset methods have to return void rather than BehaveResult; any other return type is
            // discarded.
            miReset = bi.GetMethod("ResetStartAnimationAction", flags, null, new Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null);
            if (miReset == null || miReset.ReturnType != typeof(void))
            {
                miReset = null;
            }

            // The short one-parameter (Tree) form is tried only when the full form is missing.
            // initShort is set only if the short form is found, so a full-form match leaves it
            // false.
            if (miInit == null)
            {
                miInit = bi.GetMethod("InitStartAnimationAction", flags, null, new Type[] { typeof(Behave.Runtime.Tree) }, null);
                if (miInit == null || miInit.ReturnType != typeof(Behave.Runtime.BehaveResult))
                {
                    miInit = null;
                }
                initShort |= miInit != null;
            }
            if (miTick == null)
            {
                miTick = bi.GetMethod("TickStartAnimationAction", flags, null, new Type[] { typeof(Behave.Runtime.Tree) }, null);
                if (miTick == null || miTick.ReturnType != typeof(Behave.Runtime.BehaveResult))
                {
                    miTick = null;
                }
                // tickShort can be true only when no full tick method exists, so the full form
                // always wins over the short form.
                tickShort |= miTick != null;
            }
            if (miReset == null)
            {
                miReset = bi.GetMethod("ResetStartAnimationAction", flags, null, new Type[] { typeof(Behave.Runtime.Tree) }, null);
                if (miReset == null || miReset.ReturnType != typeof(void))
                {
                    miReset = null;
                }
                resetShort |= miReset != null;
            }
            
            // A public BehaveResult property named StartAnimationAction with no index parameters
            // fills whichever of tick and reset is still missing. Its getter becomes the tick and
            // its setter becomes the reset.
            piDelegate = bi.GetProperty("StartAnimationAction", flags, null, typeof(Behave.Runtime.BehaveResult), new Type[]{ }, null); 
            if (piDelegate != null)
            {
                if (miTick == null)
                {            
                    // GetGetMethod returns null when there is no public getter. tickProperty is
                    // still set in that case, but the null check below then skips registration.
                    miTick = piDelegate.GetGetMethod();
                    tickProperty = true;
                }
                if (miReset == null)
                {
                    // If the property has no public setter, miReset stays null and no reset
                    // forward is registered for StartAnimation.
                    miReset = piDelegate.GetSetMethod();
                    resetProperty = true;
                }
            }
        
            // Delegates are created against the target, so each forward calls that target
            // instance. initShort picks TickForwardShort; otherwise the full TickForward is used.
            if (miInit != null)
            {
                if (initShort)
                {
                    SetInitForward((int)BLBehaviourLibrary.ActionType.StartAnimation, (Behave.Runtime.TickForwardShort)Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, miInit));
                }
                else
                {
                    SetInitForward((int)BLBehaviourLibrary.ActionType.StartAnimation, (Behave.Runtime.TickForward)Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, miInit));
                }
            }
            // tickProperty and tickShort are never both true, because the property is used only
            // when neither method form was found. The branch order therefore matches the lookup
            // that succeeded.
            if (miTick != null)
            {
                if (tickProperty)
                {
                    SetTickForward((int)BLBehaviourLibrary.ActionType.StartAnimation, (Behave.Runtime.TickForwardProperty)Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardProperty), target, miTick));
                }
                else if (tickShort)
                {
                    SetTickForward((int)BLBehaviourLibrary.ActionType.StartAnimation, (Behave.Runtime.TickForwardShort)Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, miTick));
                }
                else
                {
                    SetTickForward((int)BLBehaviourLibrary.ActionType.StartAnimation, (Behave.Runtime.TickForward)Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, miTick));
                }
            }
            // Reset uses the same choice of property setter, short or full delegate. Each
            // Set*Forward overload clears the other forms for the action when given a non-null
            // delegate.
            if (miReset != null)
            {
                if (resetProperty)
                {
                    SetResetForward((int)BLBehaviourLibrary.ActionType.StartAnimation, (Behave.Runtime.ResetForwardProperty)Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardProperty), target, miReset));
                }
                else if (resetShort)
                {
                    SetResetForward((int)BLBehaviourLibrary.ActionType.StartAnimation, (Behave.Runtime.ResetForwardShort)Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardShort), target, miReset));
                }
                else
                {
                    SetResetForward((int)BLBehaviourLibrary.ActionType.StartAnimation, (Behave.Runtime.ResetForward)Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForward), target, miReset));
                }
            }
            
            #endregion
            
            #region Wait (ID: 3)
            // The form flags are cleared so StartAnimation's results do not carry over into Wait's
            // delegate choice. The three method variables and the property variable are
            // overwritten by the lookups below.
            initShort = false;
            tickShort = false;
            resetShort = false;
            tickProperty = false;
            resetProperty = false;
        
            // Wait methods are looked up under the names InitWaitAction, TickWaitAction and
            // ResetWaitAction, full signature first.
            miInit = bi.GetMethod("InitWaitAction", flags, null, new Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null);
            if (miInit == null || miInit.ReturnType != typeof(Behave.Runtime.BehaveResult))
            {
                miInit = null;
            }
            miTick = bi.GetMethod("TickWaitAction", flags, null, new Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null);
            if (miTick == null || miTick.ReturnType != typeof(Behave.Runtime.BehaveResult))
            {
                miTick = null;
            }
            miReset = bi.GetMethod("ResetWaitAction", flags, null, new Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null);
            if (miReset == null || miReset.ReturnType != typeof(void))
            {
                miReset = null;
            }

            if (miInit == null)
            {
                miInit = bi.GetMethod("InitWaitAction", flags, null, new Type[] { typeof(Behave.Runtime.Tree) }, null);
                if (miInit == null || miInit.ReturnType != typeof(Behave.Runtime.BehaveResult))
                {
                    miInit = null;
                }
                initShort |= miInit != null;
            }
            if (miTick == null)
            {
                miTick = bi.GetMethod("TickWaitAction", flags, null, new Type[] { typeof(Behave.Runtime.Tree) }, null);
                if (miTick == null || miTick.ReturnType != typeof(Behave.Runtime.BehaveResult))
                {
                    miTick = null;
                }
                tickShort |= miTick != null;
            }
            if (miReset == null)
            {
                miReset = bi.GetMethod("ResetWaitAction", flags, null, new Type[] { typeof(Behave.Runtime.Tree) }, null);
                if (miReset == null || miReset.ReturnType != typeof(void))
                {
                    miReset = null;
                }
                resetShort |= miReset != null;
            }
            
            // The WaitAction property fills only the tick or reset slot still empty after both
            // method searches.
            piDelegate = bi.GetProperty("WaitAction", flags, null, typeof(Behave.Runtime.BehaveResult), new Type[]{ }, null); 
            if (piDelegate != null)
            {
                if (miTick == null)
                {            
                    miTick = piDelegate.GetGetMethod();
                    tickProperty = true;
                }
                if (miReset == null)
                {
                    miReset = piDelegate.GetSetMethod();
                    resetProperty = true;
                }
            }
        
            // Wait's init forward is registered in whichever form was found; if neither exists,
            // nothing is registered and TickAgent uses its fallbacks.
            if (miInit != null)
            {
                if (initShort)
                {
                    SetInitForward((int)BLBehaviourLibrary.ActionType.Wait, (Behave.Runtime.TickForwardShort)Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, miInit));
                }
                else
                {
                    SetInitForward((int)BLBehaviourLibrary.ActionType.Wait, (Behave.Runtime.TickForward)Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, miInit));
                }
            }
            if (miTick != null)
            {
                if (tickProperty)
                {
                    SetTickForward((int)BLBehaviourLibrary.ActionType.Wait, (Behave.Runtime.TickForwardProperty)Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardProperty), target, miTick));
                }
                else if (tickShort)
                {
                    SetTickForward((int)BLBehaviourLibrary.ActionType.Wait, (Behave.Runtime.TickForwardShort)Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, miTick));
                }
                else
                {
                    SetTickForward((int)BLBehaviourLibrary.ActionType.Wait, (Behave.Runtime.TickForward)Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, miTick));
                }
            }
            if (miReset != null)
            {
                if (resetProperty)
                {
                    SetResetForward((int)BLBehaviourLibrary.ActionType.Wait, (Behave.Runtime.ResetForwardProperty)Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardProperty), target, miReset));
                }
                else if (resetShort)
                {
                    SetResetForward((int)BLBehaviourLibrary.ActionType.Wait, (Behave.Runtime.ResetForwardShort)Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardShort), target, miReset));
                }
                else
                {
                    SetResetForward((int)BLBehaviourLibrary.ActionType.Wait, (Behave.Runtime.ResetForward)Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForward), target, miReset));
                }
            }
            
            #endregion
            
            #region Stop (ID: 4)
            // Flags are cleared again before the Stop lookups.
            initShort = false;
            tickShort = false;
            resetShort = false;
            tickProperty = false;
            resetProperty = false;
        
            // Stop methods are searched by name under the same signature rules as the other
            // actions.
            miInit = bi.GetMethod("InitStopAction", flags, null, new Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null);
            if (miInit == null || miInit.ReturnType != typeof(Behave.Runtime.BehaveResult))
            {
                miInit = null;
            }
            miTick = bi.GetMethod("TickStopAction", flags, null, new Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null);
            if (miTick == null || miTick.ReturnType != typeof(Behave.Runtime.BehaveResult))
            {
                miTick = null;
            }
            miReset = bi.GetMethod("ResetStopAction", flags, null, new Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null);
            if (miReset == null || miReset.ReturnType != typeof(void))
            {
                miReset = null;
            }

            if (miInit == null)
            {
                miInit = bi.GetMethod("InitStopAction", flags, null, new Type[] { typeof(Behave.Runtime.Tree) }, null);
                if (miInit == null || miInit.ReturnType != typeof(Behave.Runtime.BehaveResult))
                {
                    miInit = null;
                }
                initShort |= miInit != null;
            }
            if (miTick == null)
            {
                miTick = bi.GetMethod("TickStopAction", flags, null, new Type[] { typeof(Behave.Runtime.Tree) }, null);
                if (miTick == null || miTick.ReturnType != typeof(Behave.Runtime.BehaveResult))
                {
                    miTick = null;
                }
                tickShort |= miTick != null;
            }
            if (miReset == null)
            {
                miReset = bi.GetMethod("ResetStopAction", flags, null, new Type[] { typeof(Behave.Runtime.Tree) }, null);
                if (miReset == null || miReset.ReturnType != typeof(void))
                {
                    miReset = null;
                }
                resetShort |= miReset != null;
            }
            
            // A StopAction property supplies the missing tick or reset for Stop.
            piDelegate = bi.GetProperty("StopAction", flags, null, typeof(Behave.Runtime.BehaveResult), new Type[]{ }, null); 
            if (piDelegate != null)
            {
                if (miTick == null)
                {            
                    miTick = piDelegate.GetGetMethod();
                    tickProperty = true;
                }
                if (miReset == null)
                {
                    miReset = piDelegate.GetSetMethod();
                    resetProperty = true;
                }
            }
        
            // Registering through SetInitForward stores the Stop delegate in the AIF or AIFS slot,
            // chosen by the delegate's type.
            if (miInit != null)
            {
                if (initShort)
                {
                    SetInitForward((int)BLBehaviourLibrary.ActionType.Stop, (Behave.Runtime.TickForwardShort)Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, miInit));
                }
                else
                {
                    SetInitForward((int)BLBehaviourLibrary.ActionType.Stop, (Behave.Runtime.TickForward)Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, miInit));
                }
            }
            if (miTick != null)
            {
                if (tickProperty)
                {
                    SetTickForward((int)BLBehaviourLibrary.ActionType.Stop, (Behave.Runtime.TickForwardProperty)Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardProperty), target, miTick));
                }
                else if (tickShort)
                {
                    SetTickForward((int)BLBehaviourLibrary.ActionType.Stop, (Behave.Runtime.TickForwardShort)Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, miTick));
                }
                else
                {
                    SetTickForward((int)BLBehaviourLibrary.ActionType.Stop, (Behave.Runtime.TickForward)Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, miTick));
                }
            }
            if (miReset != null)
            {
                if (resetProperty)
                {
                    SetResetForward((int)BLBehaviourLibrary.ActionType.Stop, (Behave.Runtime.ResetForwardProperty)Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardProperty), target, miReset));
                }
                else if (resetShort)
                {
                    SetResetForward((int)BLBehaviourLibrary.ActionType.Stop, (Behave.Runtime.ResetForwardShort)Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardShort), target, miReset));
                }
                else
                {
                    SetResetForward((int)BLBehaviourLibrary.ActionType.Stop, (Behave.Runtime.ResetForward)Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForward), target, miReset));
                }
            }
            
            #endregion
            
            #region Destroy (ID: 9)
            // Flags are cleared before the Destroy lookups.
            initShort = false;
            tickShort = false;
            resetShort = false;
            tickProperty = false;
            resetProperty = false;
        
            miInit = bi.GetMethod("InitDestroyAction", flags, null, new Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null);
            if (miInit == null || miInit.ReturnType != typeof(Behave.Runtime.BehaveResult))
            {
                miInit = null;
            }
            miTick = bi.GetMethod("TickDestroyAction", flags, null, new Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null);
            if (miTick == null || miTick.ReturnType != typeof(Behave.Runtime.BehaveResult))
            {
                miTick = null;
            }
            miReset = bi.GetMethod("ResetDestroyAction", flags, null, new Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null);
            if (miReset == null || miReset.ReturnType != typeof(void))
            {
                miReset = null;
            }

            if (miInit == null)
            {
                miInit = bi.GetMethod("InitDestroyAction", flags, null, new Type[] { typeof(Behave.Runtime.Tree) }, null);
                if (miInit == null || miInit.ReturnType != typeof(Behave.Runtime.BehaveResult))
                {
                    miInit = null;
                }
                initShort |= miInit != null;
            }
            if (miTick == null)
            {
                miTick = bi.GetMethod("TickDestroyAction", flags, null, new Type[] { typeof(Behave.Runtime.Tree) }, null);
                if (miTick == null || miTick.ReturnType != typeof(Behave.Runtime.BehaveResult))
                {
                    miTick = null;
                }
                tickShort |= miTick != null;
            }
            if (miReset == null)
            {
                miReset = bi.GetMethod("ResetDestroyAction", flags, null, new Type[] { typeof(Behave.Runtime.Tree) }, null);
                if (miReset == null || miReset.ReturnType != typeof(void))
                {
                    miReset = null;
                }
                resetShort |= miReset != null;
            }
            
            // A DestroyAction property supplies the missing tick or reset for Destroy.
            piDelegate = bi.GetProperty("DestroyAction", flags, null, typeof(Behave.Runtime.BehaveResult), new Type[]{ }, null); 
            if (piDelegate != null)
            {
                if (miTick == null)
                {            
                    miTick = piDelegate.GetGetMethod();
                    tickProperty = true;
                }
                if (miReset == null)
                {
                    miReset = piDelegate.GetSetMethod();
                    resetProperty = true;
                }
            }
        
            // Destroy forwards are registered last in the sequence order; registration order has
            // no effect, because each action has its own slots.
            if (miInit != null)
            {
                if (initShort)
                {
                    SetInitForward((int)BLBehaviourLibrary.ActionType.Destroy, (Behave.Runtime.TickForwardShort)Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, miInit));
                }
                else
                {
                    SetInitForward((int)BLBehaviourLibrary.ActionType.Destroy, (Behave.Runtime.TickForward)Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, miInit));
                }
            }
            if (miTick != null)
            {
                if (tickProperty)
                {
                    SetTickForward((int)BLBehaviourLibrary.ActionType.Destroy, (Behave.Runtime.TickForwardProperty)Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardProperty), target, miTick));
                }
                else if (tickShort)
                {
                    SetTickForward((int)BLBehaviourLibrary.ActionType.Destroy, (Behave.Runtime.TickForwardShort)Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, miTick));
                }
                else
                {
                    SetTickForward((int)BLBehaviourLibrary.ActionType.Destroy, (Behave.Runtime.TickForward)Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, miTick));
                }
            }
            if (miReset != null)
            {
                if (resetProperty)
                {
                    SetResetForward((int)BLBehaviourLibrary.ActionType.Destroy, (Behave.Runtime.ResetForwardProperty)Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardProperty), target, miReset));
                }
                else if (resetShort)
                {
                    SetResetForward((int)BLBehaviourLibrary.ActionType.Destroy, (Behave.Runtime.ResetForwardShort)Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardShort), target, miReset));
                }
                else
                {
                    SetResetForward((int)BLBehaviourLibrary.ActionType.Destroy, (Behave.Runtime.ResetForward)Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForward), target, miReset));
                }
            }
            
            #endregion
            
            #region NotifyDeath (ID: 10)
            // Flags are cleared before the NotifyDeath lookups.
            initShort = false;
            tickShort = false;
            resetShort = false;
            tickProperty = false;
            resetProperty = false;
        
            miInit = bi.GetMethod("InitNotifyDeathAction", flags, null, new Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null);
            if (miInit == null || miInit.ReturnType != typeof(Behave.Runtime.BehaveResult))
            {
                miInit = null;
            }
            miTick = bi.GetMethod("TickNotifyDeathAction", flags, null, new Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null);
            if (miTick == null || miTick.ReturnType != typeof(Behave.Runtime.BehaveResult))
            {
                miTick = null;
            }
            miReset = bi.GetMethod("ResetNotifyDeathAction", flags, null, new Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null);
            if (miReset == null || miReset.ReturnType != typeof(void))
            {
                miReset = null;
            }

            if (miInit == null)
            {
                miInit = bi.GetMethod("InitNotifyDeathAction", flags, null, new Type[] { typeof(Behave.Runtime.Tree) }, null);
                if (miInit == null || miInit.ReturnType != typeof(Behave.Runtime.BehaveResult))
                {
                    miInit = null;
                }
                initShort |= miInit != null;
            }
            if (miTick == null)
            {
                miTick = bi.GetMethod("TickNotifyDeathAction", flags, null, new Type[] { typeof(Behave.Runtime.Tree) }, null);
                if (miTick == null || miTick.ReturnType != typeof(Behave.Runtime.BehaveResult))
                {
                    miTick = null;
                }
                tickShort |= miTick != null;
            }
            if (miReset == null)
            {
                miReset = bi.GetMethod("ResetNotifyDeathAction", flags, null, new Type[] { typeof(Behave.Runtime.Tree) }, null);
                if (miReset == null || miReset.ReturnType != typeof(void))
                {
                    miReset = null;
                }
                resetShort |= miReset != null;
            }
            
            // A NotifyDeathAction property supplies the missing tick or reset for NotifyDeath.
            piDelegate = bi.GetProperty("NotifyDeathAction", flags, null, typeof(Behave.Runtime.BehaveResult), new Type[]{ }, null); 
            if (piDelegate != null)
            {
                if (miTick == null)
                {            
                    miTick = piDelegate.GetGetMethod();
                    tickProperty = true;
                }
                if (miReset == null)
                {
                    miReset = piDelegate.GetSetMethod();
                    resetProperty = true;
                }
            }
        
            // NotifyDeath delegates are bound to the same target as all the others.
            if (miInit != null)
            {
                if (initShort)
                {
                    SetInitForward((int)BLBehaviourLibrary.ActionType.NotifyDeath, (Behave.Runtime.TickForwardShort)Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, miInit));
                }
                else
                {
                    SetInitForward((int)BLBehaviourLibrary.ActionType.NotifyDeath, (Behave.Runtime.TickForward)Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, miInit));
                }
            }
            if (miTick != null)
            {
                if (tickProperty)
                {
                    SetTickForward((int)BLBehaviourLibrary.ActionType.NotifyDeath, (Behave.Runtime.TickForwardProperty)Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardProperty), target, miTick));
                }
                else if (tickShort)
                {
                    SetTickForward((int)BLBehaviourLibrary.ActionType.NotifyDeath, (Behave.Runtime.TickForwardShort)Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, miTick));
                }
                else
                {
                    SetTickForward((int)BLBehaviourLibrary.ActionType.NotifyDeath, (Behave.Runtime.TickForward)Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, miTick));
                }
            }
            if (miReset != null)
            {
                if (resetProperty)
                {
                    SetResetForward((int)BLBehaviourLibrary.ActionType.NotifyDeath, (Behave.Runtime.ResetForwardProperty)Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardProperty), target, miReset));
                }
                else if (resetShort)
                {
                    SetResetForward((int)BLBehaviourLibrary.ActionType.NotifyDeath, (Behave.Runtime.ResetForwardShort)Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardShort), target, miReset));
                }
                else
                {
                    SetResetForward((int)BLBehaviourLibrary.ActionType.NotifyDeath, (Behave.Runtime.ResetForward)Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForward), target, miReset));
                }
            }
            
            #endregion
            
            #region AdjustExperience (ID: 11)
            // Flags are cleared before the AdjustExperience lookups.
            initShort = false;
            tickShort = false;
            resetShort = false;
            tickProperty = false;
            resetProperty = false;
        
            miInit = bi.GetMethod("InitAdjustExperienceAction", flags, null, new Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null);
            if (miInit == null || miInit.ReturnType != typeof(Behave.Runtime.BehaveResult))
            {
                miInit = null;
            }
            miTick = bi.GetMethod("TickAdjustExperienceAction", flags, null, new Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null);
            if (miTick == null || miTick.ReturnType != typeof(Behave.Runtime.BehaveResult))
            {
                miTick = null;
            }
            miReset = bi.GetMethod("ResetAdjustExperienceAction", flags, null, new Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null);
            if (miReset == null || miReset.ReturnType != typeof(void))
            {
                miReset = null;
            }

            if (miInit == null)
            {
                miInit = bi.GetMethod("InitAdjustExperienceAction", flags, null, new Type[] { typeof(Behave.Runtime.Tree) }, null);
                if (miInit == null || miInit.ReturnType != typeof(Behave.Runtime.BehaveResult))
                {
                    miInit = null;
                }
                initShort |= miInit != null;
            }
            if (miTick == null)
            {
                miTick = bi.GetMethod("TickAdjustExperienceAction", flags, null, new Type[] { typeof(Behave.Runtime.Tree) }, null);
                if (miTick == null || miTick.ReturnType != typeof(Behave.Runtime.BehaveResult))
                {
                    miTick = null;
                }
                tickShort |= miTick != null;
            }
            if (miReset == null)
            {
                miReset = bi.GetMethod("ResetAdjustExperienceAction", flags, null, new Type[] { typeof(Behave.Runtime.Tree) }, null);
                if (miReset == null || miReset.ReturnType != typeof(void))
                {
                    miReset = null;
                }
                resetShort |= miReset != null;
            }
            
            // An AdjustExperienceAction property supplies the missing tick or reset for
            // AdjustExperience.
            piDelegate = bi.GetProperty("AdjustExperienceAction", flags, null, typeof(Behave.Runtime.BehaveResult), new Type[]{ }, null); 
            if (piDelegate != null)
            {
                if (miTick == null)
                {            
                    miTick = piDelegate.GetGetMethod();
                    tickProperty = true;
                }
                if (miReset == null)
                {
                    miReset = piDelegate.GetSetMethod();
                    resetProperty = true;
                }
            }
        
            // AdjustExperience init is registered only when an Init method of either signature
            // with a BehaveResult return exists.
            if (miInit != null)
            {
                if (initShort)
                {
                    SetInitForward((int)BLBehaviourLibrary.ActionType.AdjustExperience, (Behave.Runtime.TickForwardShort)Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, miInit));
                }
                else
                {
                    SetInitForward((int)BLBehaviourLibrary.ActionType.AdjustExperience, (Behave.Runtime.TickForward)Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, miInit));
                }
            }
            if (miTick != null)
            {
                if (tickProperty)
                {
                    SetTickForward((int)BLBehaviourLibrary.ActionType.AdjustExperience, (Behave.Runtime.TickForwardProperty)Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardProperty), target, miTick));
                }
                else if (tickShort)
                {
                    SetTickForward((int)BLBehaviourLibrary.ActionType.AdjustExperience, (Behave.Runtime.TickForwardShort)Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, miTick));
                }
                else
                {
                    SetTickForward((int)BLBehaviourLibrary.ActionType.AdjustExperience, (Behave.Runtime.TickForward)Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, miTick));
                }
            }
            if (miReset != null)
            {
                if (resetProperty)
                {
                    SetResetForward((int)BLBehaviourLibrary.ActionType.AdjustExperience, (Behave.Runtime.ResetForwardProperty)Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardProperty), target, miReset));
                }
                else if (resetShort)
                {
                    SetResetForward((int)BLBehaviourLibrary.ActionType.AdjustExperience, (Behave.Runtime.ResetForwardShort)Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardShort), target, miReset));
                }
                else
                {
                    SetResetForward((int)BLBehaviourLibrary.ActionType.AdjustExperience, (Behave.Runtime.ResetForward)Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForward), target, miReset));
                }
            }
            
            #endregion
            
            #region DieEffect (ID: 12)
            // Flags are cleared before the DieEffect lookups, the last action handled here.
            initShort = false;
            tickShort = false;
            resetShort = false;
            tickProperty = false;
            resetProperty = false;
        
            miInit = bi.GetMethod("InitDieEffectAction", flags, null, new Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null);
            if (miInit == null || miInit.ReturnType != typeof(Behave.Runtime.BehaveResult))
            {
                miInit = null;
            }
            miTick = bi.GetMethod("TickDieEffectAction", flags, null, new Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null);
            if (miTick == null || miTick.ReturnType != typeof(Behave.Runtime.BehaveResult))
            {
                miTick = null;
            }
            miReset = bi.GetMethod("ResetDieEffectAction", flags, null, new Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null);
            if (miReset == null || miReset.ReturnType != typeof(void))
            {
                miReset = null;
            }

            if (miInit == null)
            {
                miInit = bi.GetMethod("InitDieEffectAction", flags, null, new Type[] { typeof(Behave.Runtime.Tree) }, null);
                if (miInit == null || miInit.ReturnType != typeof(Behave.Runtime.BehaveResult))
                {
                    miInit = null;
                }
                initShort |= miInit != null;
            }
            if (miTick == null)
            {
                miTick = bi.GetMethod("TickDieEffectAction", flags, null, new Type[] { typeof(Behave.Runtime.Tree) }, null);
                if (miTick == null || miTick.ReturnType != typeof(Behave.Runtime.BehaveResult))
                {
                    miTick = null;
                }
                tickShort |= miTick != null;
            }
            if (miReset == null)
            {
                miReset = bi.GetMethod("ResetDieEffectAction", flags, null, new Type[] { typeof(Behave.Runtime.Tree) }, null);
                if (miReset == null || miReset.ReturnType != typeof(void))
                {
                    miReset = null;
                }
                resetShort |= miReset != null;
            }
            
            // A DieEffectAction property supplies the missing tick or reset for DieEffect.
            piDelegate = bi.GetProperty("DieEffectAction", flags, null, typeof(Behave.Runtime.BehaveResult), new Type[]{ }, null); 
            if (piDelegate != null)
            {
                if (miTick == null)
                {            
                    miTick = piDelegate.GetGetMethod();
                    tickProperty = true;
                }
                if (miReset == null)
                {
                    miReset = piDelegate.GetSetMethod();
                    resetProperty = true;
                }
            }
        
            if (miInit != null)
            {
                if (initShort)
                {
                    SetInitForward((int)BLBehaviourLibrary.ActionType.DieEffect, (Behave.Runtime.TickForwardShort)Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, miInit));
                }
                else
                {
                    SetInitForward((int)BLBehaviourLibrary.ActionType.DieEffect, (Behave.Runtime.TickForward)Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, miInit));
                }
            }
            if (miTick != null)
            {
                if (tickProperty)
                {
                    SetTickForward((int)BLBehaviourLibrary.ActionType.DieEffect, (Behave.Runtime.TickForwardProperty)Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardProperty), target, miTick));
                }
                else if (tickShort)
                {
                    SetTickForward((int)BLBehaviourLibrary.ActionType.DieEffect, (Behave.Runtime.TickForwardShort)Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, miTick));
                }
                else
                {
                    SetTickForward((int)BLBehaviourLibrary.ActionType.DieEffect, (Behave.Runtime.TickForward)Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, miTick));
                }
            }
            // Once the DieEffect reset is registered, all seven actions have been examined.
            // Actions with no matching members keep whatever forwards they had before.
            if (miReset != null)
            {
                if (resetProperty)
                {
                    SetResetForward((int)BLBehaviourLibrary.ActionType.DieEffect, (Behave.Runtime.ResetForwardProperty)Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardProperty), target, miReset));
                }
                else if (resetShort)
                {
                    SetResetForward((int)BLBehaviourLibrary.ActionType.DieEffect, (Behave.Runtime.ResetForwardShort)Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardShort), target, miReset));
                }
                else
                {
                    SetResetForward((int)BLBehaviourLibrary.ActionType.DieEffect, (Behave.Runtime.ResetForward)Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForward), target, miReset));
                }
            }
            #endregion
        }
    }

    #region Delegate forwards

    /// <summary>
    /// Registers a new init delegate forward for node with ID ID.
    /// </summary>
    /// <param name="id">The ID of the node to forward.</param>
    /// <param name="init">The delegate to call for node with ID ID.</param>
    public override void SetInitForward(int id, Behave.Runtime.TickForward init)
    {
        // Each case stores the full init delegate for one action. A non-null value also clears
        // that action's short init slot, while null clears only this slot and leaves any short
        // form in place.
        switch (id)
        {
            case (int)BLBehaviourLibrary.ActionType.StartAnimation:
                {
                    AIFStartAnimation = init;
                    if (init != null)
                    {
                        AIFSStartAnimation = null;
                    }
                    break;
                }
            case (int)BLBehaviourLibrary.ActionType.Wait:
                {
                    AIFWait = init;
                    if (init != null)
                    {
                        AIFSWait = null;
                    }
                    break;
                }
            case (int)BLBehaviourLibrary.ActionType.Stop:
                {
                    AIFStop = init;
                    if (init != null)
                    {
                        AIFSStop = null;
                    }
                    break;
                }
            case (int)BLBehaviourLibrary.ActionType.Destroy:
                {
                    AIFDestroy = init;
                    if (init != null)
                    {
                        AIFSDestroy = null;
                    }
                    break;
                }
            case (int)BLBehaviourLibrary.ActionType.NotifyDeath:
                {
                    AIFNotifyDeath = init;
                    if (init != null)
                    {
                        AIFSNotifyDeath = null;
                    }
                    break;
                }
            case (int)BLBehaviourLibrary.ActionType.AdjustExperience:
                {
                    AIFAdjustExperience = init;
                    if (init != null)
                    {
                        AIFSAdjustExperience = null;
                    }
                    break;
                }
            case (int)BLBehaviourLibrary.ActionType.DieEffect:
                {
                    AIFDieEffect = init;
                    if (init != null)
                    {
                        AIFSDieEffect = null;
                    }
                    break;
                }
            // IDs outside the seven actions are not stored. An error is logged with the ID and
            // what BLBehaviourLibrary.IsAction and IsDecorator report for it.
            default:
                {
                    Behave.Runtime.Resources.LogError("Unable to register init forward for ID " + id + " - IsAction: " + BLBehaviourLibrary.IsAction(id) + ", IsDecorator: " + BLBehaviourLibrary.IsDecorator(id) + ".");
                    break;
                }
        }
    }

    /// <summary>
    /// Registers a new tick delegate forward for node with ID ID.
    /// </summary>
    /// <param name="id">The ID of the node to forward.</param>
    /// <param name="tick">The delegate to call for node with ID ID.</param>
    public override void SetTickForward(int id, Behave.Runtime.TickForward tick)
    {
        // A non-null full tick forward clears both the short and property tick slots for its
        // action, so exactly one tick form remains. Passing null clears only the full slot.
        switch (id)
        {
            case (int)BLBehaviourLibrary.ActionType.StartAnimation:
                {
                    ATFStartAnimation = tick;
                    if (tick != null)
                    {
                        ATFSStartAnimation = null;
                    }
                    if (tick != null)
                    {
                        ATFPStartAnimation = null;
                    }
                    break;
                }
            case (int)BLBehaviourLibrary.ActionType.Wait:
                {
                    ATFWait = tick;
                    if (tick != null)
                    {
                        ATFSWait = null;
                    }
                    if (tick != null)
                    {
                        ATFPWait = null;
                    }
                    break;
                }
            case (int)BLBehaviourLibrary.ActionType.Stop:
                {
                    // For example, if ReflectForwards registered a short TickStopAction, a later
                    // full SetTickForward for Stop nulls ATFSStop here. TickAgent then calls only
                    // the new delegate.
                    ATFStop = tick;
                    if (tick != null)
                    {
                        ATFSStop = null;
                    }
                    if (tick != null)
                    {
                        ATFPStop = null;
                    }
                    break;
                }
            case (int)BLBehaviourLibrary.ActionType.Destroy:
                {
                    ATFDestroy = tick;
                    if (tick != null)
                    {
                        ATFSDestroy = null;
                    }
                    if (tick != null)
                    {
                        ATFPDestroy = null;
                    }
                    break;
                }
            case (int)BLBehaviourLibrary.ActionType.NotifyDeath:
                {
                    ATFNotifyDeath = tick;
                    if (tick != null)
                    {
                        ATFSNotifyDeath = null;
                    }
                    if (tick != null)
                    {
                        ATFPNotifyDeath = null;
                    }
                    break;
                }
            case (int)BLBehaviourLibrary.ActionType.AdjustExperience:
                {
                    ATFAdjustExperience = tick;
                    if (tick != null)
                    {
                        ATFSAdjustExperience = null;
                    }
                    if (tick != null)
                    {
                        ATFPAdjustExperience = null;
                    }
                    break;
                }
            case (int)BLBehaviourLibrary.ActionType.DieEffect:
                {
                    ATFDieEffect = tick;
                    if (tick != null)
                    {
                        ATFSDieEffect = null;
                    }
                    if (tick != null)
                    {
                        ATFPDieEffect = null;
                    }
                    break;
                }
            default:
                {
                    // An unknown ID logs the same kind of error as the init overload, naming the
                    // tick forward instead.
                    Behave.Runtime.Resources.LogError("Unable to register tick forward for ID " + id + " - IsAction: " + BLBehaviourLibrary.IsAction(id) + ", IsDecorator: " + BLBehaviourLibrary.IsDecorator(id) + ".");
                    break;
                }
        }
    }

    /// <summary>
    /// Registers a new reset delegate forward for node with ID ID.
    /// </summary>
    /// <param name="id">The ID of the node to forward.</param>
    /// <param name="reset">The delegate to call for node with ID ID.</param>
    public override void SetResetForward(int id, Behave.Runtime.ResetForward reset)
    {
        // A non-null full reset forward clears the short and property reset slots for its action.
        // Null leaves them untouched.
        switch (id)
        {
            case (int)BLBehaviourLibrary.ActionType.StartAnimation:
                {
                    ARFStartAnimation = reset;
                    if (reset != null)
                    {
                        ARFSStartAnimation = null;
                    }
                    if (reset != null)
                    {
                        ARFPStartAnimation = null;
                    }
                    break;
                }
            case (int)BLBehaviourLibrary.ActionType.Wait:
                {
                    ARFWait = reset;
                    if (reset != null)
                    {
                        ARFSWait = null;
                    }
                    if (reset != null)
                    {
                        ARFPWait = null;
                    }
                    break;
                }
            case (int)BLBehaviourLibrary.ActionType.Stop:
                {
                    ARFStop = reset;
                    if (reset != null)
                    {
                        ARFSStop = null;
                    }
                    if (reset != null)
                    {
                        ARFPStop = null;
                    }
                    break;
                }
            case (int)BLBehaviourLibrary.ActionType.Destroy:
                {
                    ARFDestroy = reset;
                    if (reset != null)
                    {
                        ARFSDestroy = null;
                    }
                    if (reset != null)
                    {
                        ARFPDestroy = null;
                    }
                    break;
                }
            case (int)BLBehaviourLibrary.ActionType.NotifyDeath:
                {
                    ARFNotifyDeath = reset;
                    if (reset != null)
                    {
                        ARFSNotifyDeath = null;
                    }
                    if (reset != null)
                    {
                        ARFPNotifyDeath = null;
                    }
                    break;
                }
            case (int)BLBehaviourLibrary.ActionType.AdjustExperience:
                {
                    ARFAdjustExperience = reset;
                    if (reset != null)
                    {
                        ARFSAdjustExperience = null;
                    }
                    if (reset != null)
                    {
                        ARFPAdjustExperience = null;
                    }
                    break;
                }
            case (int)BLBehaviourLibrary.ActionType.DieEffect:
                {
                    ARFDieEffect = reset;
                    if (reset != null)
                    {
                        ARFSDieEffect = null;
                    }
                    if (reset != null)
                    {
                        ARFPDieEffect = null;
                    }
                    break;
                }
            default:
                {
                    // The reset overload rejects unknown IDs the same way, logging them and
                    // storing nothing.
                    Behave.Runtime.Resources.LogError("Unable to register reset forward for ID " + id + " - IsAction: " + BLBehaviourLibrary.IsAction(id) + ", IsDecorator: " + BLBehaviourLibrary.IsDecorator(id) + ".");
                    break;
                }
        }
    }
	
	/// <summary>
    /// Registers a new get delegate forward for node with ID ID.
    /// </summary>
    /// <param name="id">The ID of the node to forward.</param>
    /// <param name="init">The delegate to call for node with ID ID.</param>
    public override void SetInitForward(int id, Behave.Runtime.TickForwardShort init)
    {
        // The short init overload mirrors the full one: a non-null short delegate clears the full
        // init slot, so TickAgent calls the short form.
        switch (id)
        {
            case (int)BLBehaviourLibrary.ActionType.StartAnimation:
                {
                    AIFSStartAnimation = init;
                    if (init != null)
                    {
                        AIFStartAnimation = null;
                    }
                    break;
                }
            case (int)BLBehaviourLibrary.ActionType.Wait:
                {
                    AIFSWait = init;
                    if (init != null)
                    {
                        AIFWait = null;
                    }
                    break;
                }
            case (int)BLBehaviourLibrary.ActionType.Stop:
                {
                    AIFSStop = init;
                    if (init != null)
                    {
                        AIFStop = null;
                    }
                    break;
                }
            case (int)BLBehaviourLibrary.ActionType.Destroy:
                {
                    AIFSDestroy = init;
                    if (init != null)
                    {
                        AIFDestroy = null;
                    }
                    break;
                }
            case (int)BLBehaviourLibrary.ActionType.NotifyDeath:
                {
                    AIFSNotifyDeath = init;
                    if (init != null)
                    {
                        AIFNotifyDeath = null;
                    }
                    break;
                }
            case (int)BLBehaviourLibrary.ActionType.AdjustExperience:
                {
                    AIFSAdjustExperience = init;
                    if (init != null)
                    {
                        AIFAdjustExperience = null;
                    }
                    break;
                }
            case (int)BLBehaviourLibrary.ActionType.DieEffect:
                {
                    AIFSDieEffect = init;
                    if (init != null)
                    {
                        AIFDieEffect = null;
                    }
                    break;
                }
            default:
                {
                    Behave.Runtime.Resources.LogError("Unable to register init forward for ID " + id + " - IsAction: " + BLBehaviourLibrary.IsAction(id) + ", IsDecorator: " + BLBehaviourLibrary.IsDecorator(id) + ".");
                    break;
                }
        }
    }
	
	
	/// <summary>
    /// Registers a new get delegate forward for node with ID ID.
    /// </summary>
    /// <param name="id">The ID of the node to forward.</param>
    /// <param name="tick">The delegate to call for node with ID ID.</param>
    public override void SetTickForward(int id, Behave.Runtime.TickForwardShort tick)
    {
        // A non-null short tick clears the full and property slots. Without that, the full form,
        // which TickAgent checks first, would shadow it.
        switch (id)
        {
            case (int)BLBehaviourLibrary.ActionType.StartAnimation:
                {
                    ATFSStartAnimation = tick;
                    if (tick != null)
                    {
                        ATFStartAnimation = null;
                    }
                    if (tick != null)
                    {
                        ATFPStartAnimation = null;
                    }
                    break;
                }
            case (int)BLBehaviourLibrary.ActionType.Wait:
                {
                    ATFSWait = tick;
                    if (tick != null)
                    {
                        ATFWait = null;
                    }
                    if (tick != null)
                    {
                        ATFPWait = null;
                    }
                    break;
                }
            case (int)BLBehaviourLibrary.ActionType.Stop:
                {
                    ATFSStop = tick;
                    if (tick != null)
                    {
                        ATFStop = null;
                    }
                    if (tick != null)
                    {
                        ATFPStop = null;
                    }
                    break;
                }
            case (int)BLBehaviourLibrary.ActionType.Destroy:
                {
                    ATFSDestroy = tick;
                    if (tick != null)
                    {
                        ATFDestroy = null;
                    }
                    if (tick != null)
                    {
                        ATFPDestroy = null;
                    }
                    break;
                }
            case (int)BLBehaviourLibrary.ActionType.NotifyDeath:
                {
                    ATFSNotifyDeath = tick;
                    if (tick != null)
                    {
                        ATFNotifyDeath = null;
                    }
                    if (tick != null)
                    {
                        ATFPNotifyDeath = null;
                    }
                    break;
                }
            case (int)BLBehaviourLibrary.ActionType.AdjustExperience:
                {
                    ATFSAdjustExperience = tick;
                    if (tick != null)
                    {
                        ATFAdjustExperience = null;
                    }
                    if (tick != null)
                    {
                        ATFPAdjustExperience = null;
                    }
                    break;
                }
            case (int)BLBehaviourLibrary.ActionType.DieEffect:
                {
                    ATFSDieEffect = tick;
                    if (tick != null)
                    {
                        ATFDieEffect = null;
                    }
                    if (tick != null)
                    {
                        ATFPDieEffect = null;
                    }
                    break;
                }
            default:
                {
                    Behave.Runtime.Resources.LogError("Unable to register tick forward for ID " + id + " - IsAction: " + BLBehaviourLibrary.IsAction(id) + ", IsDecorator: " + BLBehaviourLibrary.IsDecorator(id) + ".");
                    break;
                }
        }
    }
	
	/// <summary>
    /// Registers a new reset delegate forward for node with ID ID.
    /// </summary>
    /// <param name="id">The ID of the node to forward.</param>
    /// <param name="reset">The delegate to call for node with ID ID.</param>
    public override void SetResetForward(int id, Behave.Runtime.ResetForwardShort reset)
    {
        // A non-null short reset clears the full and property reset slots for its action.
        switch (id)
        {
            case (int)BLBehaviourLibrary.ActionType.StartAnimation:
                {
                    ARFSStartAnimation = reset;
                    if (reset != null)
                    {
                        ARFStartAnimation = null;
                    }
                    if (reset != null)
                    {
                        ARFPStartAnimation = null;
                    }
                    break;
                }
            case (int)BLBehaviourLibrary.ActionType.Wait:
                {
                    ARFSWait = reset;
                    if (reset != null)
                    {
                        ARFWait = null;
                    }
                    if (reset != null)
                    {
                        ARFPWait = null;
                    }
                    break;
                }
            case (int)BLBehaviourLibrary.ActionType.Stop:
                {
                    ARFSStop = reset;
                    if (reset != null)
                    {
                        ARFStop = null;
                    }
                    if (reset != null)
                    {
                        ARFPStop = null;
                    }
                    break;
                }
            case (int)BLBehaviourLibrary.ActionType.Destroy:
                {
                    ARFSDestroy = reset;
                    if (reset != null)
                    {
                        ARFDestroy = null;
                    }
                    if (reset != null)
                    {
                        ARFPDestroy = null;
                    }
                    break;
                }
            case (int)BLBehaviourLibrary.ActionType.NotifyDeath:
                {
                    ARFSNotifyDeath = reset;
                    if (reset != null)
                    {
                        ARFNotifyDeath = null;
                    }
                    if (reset != null)
                    {
                        ARFPNotifyDeath = null;
                    }
                    break;
                }
            case (int)BLBehaviourLibrary.ActionType.AdjustExperience:
                {
                    ARFSAdjustExperience = reset;
                    if (reset != null)
                    {
                        ARFAdjustExperience = null;
                    }
                    if (reset != null)
                    {
                        ARFPAdjustExperience = null;
                    }
                    break;
                }
            case (int)BLBehaviourLibrary.ActionType.DieEffect:
                {
                    ARFSDieEffect = reset;
                    if (reset != null)
                    {
                        ARFDieEffect = null;
                    }
                    if (reset != null)
                    {
                        ARFPDieEffect = null;
                    }
                    break;
                }
            default:
                {
                    Behave.Runtime.Resources.LogError("Unable to register reset forward for ID " + id + " - IsAction: " + BLBehaviourLibrary.IsAction(id) + ", IsDecorator: " + BLBehaviourLibrary.IsDecorator(id) + ".");
                    break;
                }
        }
    }
	
	/// <summary>
    /// Registers a new get delegate forward for node with ID ID.
    /// </summary>
    /// <param name="id">The ID of the node to forward.</param>
    /// <param name="tick">The delegate to call for node with ID ID.</param>
    public override void SetTickForward(int id, Behave.Runtime.TickForwardProperty tick)
    {
        // A non-null property tick clears the full and short slots, because TickAgent tries the
        // property only after both of those are null.
        switch (id)
        {
            case (int)BLBehaviourLibrary.ActionType.StartAnimation:
                {
                    ATFPStartAnimation = tick;
                    if (tick != null)
                    {
                        ATFStartAnimation = null;
                    }
                    if (tick != null)
                    {
                        ATFSStartAnimation = null;
                    }
                    break;
                }
            case (int)BLBehaviourLibrary.ActionType.Wait:
                {
                    ATFPWait = tick;
                    if (tick != null)
                    {
                        ATFWait = null;
                    }
                    if (tick != null)
                    {
                        ATFSWait = null;
                    }
                    break;
                }
            case (int)BLBehaviourLibrary.ActionType.Stop:
                {
                    ATFPStop = tick;
                    if (tick != null)
                    {
                        ATFStop = null;
                    }
                    if (tick != null)
                    {
                        ATFSStop = null;
                    }
                    break;
                }
            case (int)BLBehaviourLibrary.ActionType.Destroy:
                {
                    ATFPDestroy = tick;
                    if (tick != null)
                    {
                        ATFDestroy = null;
                    }
                    if (tick != null)
                    {
                        ATFSDestroy = null;
                    }
                    break;
                }
            case (int)BLBehaviourLibrary.ActionType.NotifyDeath:
                {
                    ATFPNotifyDeath = tick;
                    if (tick != null)
                    {
                        ATFNotifyDeath = null;
                    }
                    if (tick != null)
                    {
                        ATFSNotifyDeath = null;
                    }
                    break;
                }
            case (int)BLBehaviourLibrary.ActionType.AdjustExperience:
                {
                    ATFPAdjustExperience = tick;
                    if (tick != null)
                    {
                        ATFAdjustExperience = null;
                    }
                    if (tick != null)
                    {
                        ATFSAdjustExperience = null;
                    }
                    break;
                }
            case (int)BLBehaviourLibrary.ActionType.DieEffect:
                {
                    ATFPDieEffect = tick;
                    if (tick != null)
                    {
                        ATFDieEffect = null;
                    }
                    if (tick != null)
                    {
                        ATFSDieEffect = null;
                    }
                    break;
                }
            default:
                {
                    Behave.Runtime.Resources.LogError("Unable to register tick forward for ID " + id + " - IsAction: " + BLBehaviourLibrary.IsAction(id) + ", IsDecorator: " + BLBehaviourLibrary.IsDecorator(id) + ".");
                    break;
                }
        }
    }
	
	/// <summary>
    /// Registers a new reset delegate forward for node with ID ID.
    /// </summary>
    /// <param name="id">The ID of the node to forward.</param>
    /// <param name="reset">The delegate to call for node with ID ID.</param>
    public override void SetResetForward(int id, Behave.Runtime.ResetForwardProperty reset)
    {
        // A non-null property reset clears the full and short reset slots, so ResetAgent reaches
        // the property setter.
        switch (id)
        {
            case (int)BLBehaviourLibrary.ActionType.StartAnimation:
                {
                    ARFPStartAnimation = reset;
                    if (reset != null)
                    {
                        ARFStartAnimation = null;
                    }
                    if (reset != null)
                    {
                        ARFSStartAnimation = null;
                    }
                    break;
                }
            case (int)BLBehaviourLibrary.ActionType.Wait:
                {
                    ARFPWait = reset;
                    if (reset != null)
                    {
                        ARFWait = null;
                    }
                    if (reset != null)
                    {
                        ARFSWait = null;
                    }
                    break;
                }
            case (int)BLBehaviourLibrary.ActionType.Stop:
                {
                    ARFPStop = reset;
                    if (reset != null)
                    {
                        ARFStop = null;
                    }
                    if (reset != null)
                    {
                        ARFSStop = null;
                    }
                    break;
                }
            case (int)BLBehaviourLibrary.ActionType.Destroy:
                {
                    ARFPDestroy = reset;
                    if (reset != null)
                    {
                        ARFDestroy = null;
                    }
                    if (reset != null)
                    {
                        ARFSDestroy = null;
                    }
                    break;
                }
            case (int)BLBehaviourLibrary.ActionType.NotifyDeath:
                {
                    ARFPNotifyDeath = reset;
                    if (reset != null)
                    {
                        ARFNotifyDeath = null;
                    }
                    if (reset != null)
                    {
                        ARFSNotifyDeath = null;
                    }
                    break;
                }
            case (int)BLBehaviourLibrary.ActionType.AdjustExperience:
                {
                    ARFPAdjustExperience = reset;
                    if (reset != null)
                    {
                        ARFAdjustExperience = null;
                    }
                    if (reset != null)
                    {
                        ARFSAdjustExperience = null;
                    }
                    break;
                }
            case (int)BLBehaviourLibrary.ActionType.DieEffect:
                {
                    ARFPDieEffect = reset;
                    if (reset != null)
                    {
                        ARFDieEffect = null;
                    }
                    if (reset != null)
                    {
                        ARFSDieEffect = null;
                    }
                    break;
                }
            default:
                {
                    Behave.Runtime.Resources.LogError("Unable to register reset forward for ID " + id + " - IsAction: " + BLBehaviourLibrary.IsAction(id) + ", IsDecorator: " + BLBehaviourLibrary.IsDecorator(id) + ".");
                    break;
                }
        }
    }

    #endregion

    #endregion

    #region Sequences
    
    /// <summary>
    /// Holds the index of the sequence child currently ticking.
    /// </summary>
    private int idx0 = 0;
    
    /// <summary>
    /// Specifies if the sequence has ticked atleast once.
    /// </summary>
    private bool rst0 = false;

    /// <summary>
    /// Tick0 is the root sequence. idx0 selects one child per call: Success advances idx0, Failure
    /// resets everything, and Running leaves idx0 unchanged so the same child resumes on the next
    /// tick.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick0(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        // rst0 records that the sequence has state to clear; Reset0 checks it to skip repeated
        // resets.
        rst0 = true;
        Behave.Runtime.BehaveResult __result0;
        // Child order by idx0: 0 Stop, 1 StartAnimation, 2 DieEffect, 3 NotifyDeath, 4
        // AdjustExperience, 5 Wait, 6 Destroy.
        switch (idx0)
        {
            case 0:
                {
                    __result0 = Tick1(agent, sender, data);
                    break;
                }
            case 1:
                {
                    __result0 = Tick2(agent, sender, data);
                    break;
                }
            case 2:
                {
                    __result0 = Tick3(agent, sender, data);
                    break;
                }
            case 3:
                {
                    __result0 = Tick4(agent, sender, data);
                    break;
                }
            case 4:
                {
                    __result0 = Tick5(agent, sender, data);
                    break;
                }
            case 5:
                {
                    __result0 = Tick6(agent, sender, data);
                    break;
                }
            case 6:
                {
                    __result0 = Tick7(agent, sender, data);
                    break;
                }
            // An idx0 outside 0 to 6 is treated as a completed sequence: state is reset and
            // Success is returned without ticking any child.
            default:
                {
                    Reset0(agent, sender, data);
                    return Behave.Runtime.BehaveResult.Success;
                }
        }

        switch (__result0)
        {
            case Behave.Runtime.BehaveResult.Success:
                {
                    // For example, after Stop succeeds on the first tick, idx0 becomes 1 and
                    // Running is returned. Only when Destroy succeeds does idx0 reach 7, which
                    // resets the sequence and returns Success.
                    idx0++;
                    if (idx0 >= 7)
                    {
                        Reset0(agent, sender, data);
                        return Behave.Runtime.BehaveResult.Success;
                    }
                    // Running is reported between children even though nothing is still in
                    // progress, which spreads the seven actions over separate ticks.
                    return Behave.Runtime.BehaveResult.Running;
                }
            case Behave.Runtime.BehaveResult.Failure:
                {
                    // One failing child fails the whole sequence at once. Later children are not
                    // ticked, and Reset0 rewinds idx0 to 0 for the next run.
                    Reset0(agent, sender, data);
                    return Behave.Runtime.BehaveResult.Failure;
                }
        }

        // A Running child leaves idx0 in place, so the next Tick0 calls the same TickN with its
        // init flag already false.
        return Behave.Runtime.BehaveResult.Running;
    }

    private void Reset0(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        // Without this guard, a reset after Tick0 has already reset itself would call every child
        // reset again.
        if (!rst0)
        {
            return;
        }
        // idx0 goes back to 0 before the children are reset, so the next tick starts again at
        // Stop.
        this.idx0 = 0;
        // Every child reset is called, but each is guarded by its own rst flag. Only a child that
        // ticked since its last reset, such as a Wait left Running, gets ResetAgent.
        Reset1(agent, sender, data);
        Reset2(agent, sender, data);
        Reset3(agent, sender, data);
        Reset4(agent, sender, data);
        Reset5(agent, sender, data);
        Reset6(agent, sender, data);
        Reset7(agent, sender, data);
        // rst0 is cleared last, so a second Reset0 before the next tick returns immediately.
        rst0 = false;
    }
    
    /// <summary>
    /// Specifies if the Stop action at sequence index 1 has ticked atleast once.
    /// </summary>
    private bool rst1 = false;

    /// <summary>
    /// Tick1 to Tick7 share one pattern: mark rst, dispatch the action through sender.TickAgent
    /// with its init flag and parameters, record it as sender's last ticked action, update the init
    /// flag, and reset the action on Success or Failure.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick1(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        rst1 = true;
        // The call goes to sender.TickAgent, not this tree's, so when another tree is the sender,
        // its forwards and agent handling decide the result. Stop gets an empty string and 0.
        Behave.Runtime.BehaveResult __result1 = sender.TickAgent(agent, (int)BLBehaviourLibrary.ActionType.Stop, init1, sender, string.Empty, 0, data);
        // LastTickedAction is written after the call returns, so during the callback it still
        // holds the previously recorded action.
        sender.LastTickedAction = (int)BLBehaviourLibrary.ActionType.Stop;
        // init1 becomes false only while Stop reports Running, so a Running Stop skips its init
        // callback on the next tick. Any finished result re-arms init for the next run.
        init1 = __result1 == Behave.Runtime.BehaveResult.Running ? false : true;
        switch (__result1)
        {
            case Behave.Runtime.BehaveResult.Success:
                {
                    // Because the action is reset on Success as well as on Failure, ResetAgent
                    // runs for Stop every time it finishes, before Tick0 moves on.
                    Reset1(agent, sender, data);
                    return Behave.Runtime.BehaveResult.Success;
                }
            case Behave.Runtime.BehaveResult.Failure:
                {
                    Reset1(agent, sender, data);
                    return Behave.Runtime.BehaveResult.Failure;
                }
        }

        return Behave.Runtime.BehaveResult.Running;
    }

    private void Reset1(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        // The rst1 guard skips the reset when Stop has not ticked since its last one, for instance
        // when Reset0 follows the Reset1 already done inside Tick1.
        if (!rst1)
        {
            return;
        }
        // init1 is re-armed so the next tick of Stop runs its init callback again.
        this.init1 = true;
        // The reset goes through sender.ResetAgent with the same empty string and 0 the tick used.
        sender.ResetAgent(agent, (int)BLBehaviourLibrary.ActionType.Stop, sender, string.Empty, 0, data);
        rst1 = false;
    }
    
    /// <summary>
    /// Specifies if the StartAnimation action at sequence index 2 has ticked atleast once.
    /// </summary>
    private bool rst2 = false;

    private Behave.Runtime.BehaveResult Tick2(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        rst2 = true;
        // StartAnimation receives the string "death" and 0. These reach the full-form forwards and
        // the typed agent methods, but not the short or property forms.
        Behave.Runtime.BehaveResult __result2 = sender.TickAgent(agent, (int)BLBehaviourLibrary.ActionType.StartAnimation, init2, sender, /* "death" */ "death", /* 0 */ 0, data);
        sender.LastTickedAction = (int)BLBehaviourLibrary.ActionType.StartAnimation;
        // A Running StartAnimation keeps init2 false until it finishes or the tree is reset.
        init2 = __result2 == Behave.Runtime.BehaveResult.Running ? false : true;
        switch (__result2)
        {
            case Behave.Runtime.BehaveResult.Success:
                {
                    Reset2(agent, sender, data);
                    return Behave.Runtime.BehaveResult.Success;
                }
            case Behave.Runtime.BehaveResult.Failure:
                {
                    Reset2(agent, sender, data);
                    return Behave.Runtime.BehaveResult.Failure;
                }
        }

        return Behave.Runtime.BehaveResult.Running;
    }

    private void Reset2(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        if (!rst2)
        {
            return;
        }
        this.init2 = true;
        // The reset gets the same "death" string and 0 as the tick, so a full-form reset forward
        // can match them.
        sender.ResetAgent(agent, (int)BLBehaviourLibrary.ActionType.StartAnimation, sender, /* "death" */ "death", /* 0 */ 0, data);
        rst2 = false;
    }
    
    /// <summary>
    /// Specifies if the DieEffect action at sequence index 3 has ticked atleast once.
    /// </summary>
    private bool rst3 = false;

    private Behave.Runtime.BehaveResult Tick3(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        rst3 = true;
        // DieEffect is dispatched third, with an empty string and 0, after StartAnimation has
        // succeeded.
        Behave.Runtime.BehaveResult __result3 = sender.TickAgent(agent, (int)BLBehaviourLibrary.ActionType.DieEffect, init3, sender, string.Empty, 0, data);
        sender.LastTickedAction = (int)BLBehaviourLibrary.ActionType.DieEffect;
        init3 = __result3 == Behave.Runtime.BehaveResult.Running ? false : true;
        switch (__result3)
        {
            case Behave.Runtime.BehaveResult.Success:
                {
                    Reset3(agent, sender, data);
                    return Behave.Runtime.BehaveResult.Success;
                }
            case Behave.Runtime.BehaveResult.Failure:
                {
                    Reset3(agent, sender, data);
                    return Behave.Runtime.BehaveResult.Failure;
                }
        }

        return Behave.Runtime.BehaveResult.Running;
    }

    private void Reset3(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        if (!rst3)
        {
            return;
        }
        this.init3 = true;
        // DieEffect's ResetAgent runs each time DieEffect finishes and on any sequence reset while
        // it is pending.
        sender.ResetAgent(agent, (int)BLBehaviourLibrary.ActionType.DieEffect, sender, string.Empty, 0, data);
        rst3 = false;
    }
    
    /// <summary>
    /// Specifies if the NotifyDeath action at sequence index 4 has ticked atleast once.
    /// </summary>
    private bool rst4 = false;

    private Behave.Runtime.BehaveResult Tick4(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        rst4 = true;
        // NotifyDeath is dispatched fourth, with an empty string and 0.
        Behave.Runtime.BehaveResult __result4 = sender.TickAgent(agent, (int)BLBehaviourLibrary.ActionType.NotifyDeath, init4, sender, string.Empty, 0, data);
        sender.LastTickedAction = (int)BLBehaviourLibrary.ActionType.NotifyDeath;
        init4 = __result4 == Behave.Runtime.BehaveResult.Running ? false : true;
        switch (__result4)
        {
            case Behave.Runtime.BehaveResult.Success:
                {
                    Reset4(agent, sender, data);
                    return Behave.Runtime.BehaveResult.Success;
                }
            case Behave.Runtime.BehaveResult.Failure:
                {
                    Reset4(agent, sender, data);
                    return Behave.Runtime.BehaveResult.Failure;
                }
        }

        return Behave.Runtime.BehaveResult.Running;
    }

    private void Reset4(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        if (!rst4)
        {
            return;
        }
        this.init4 = true;
        // Resetting NotifyDeath re-arms init4 and forwards an empty string and 0 to ResetAgent.
        sender.ResetAgent(agent, (int)BLBehaviourLibrary.ActionType.NotifyDeath, sender, string.Empty, 0, data);
        rst4 = false;
    }
    
    /// <summary>
    /// Specifies if the AdjustExperience action at sequence index 5 has ticked atleast once.
    /// </summary>
    private bool rst5 = false;

    private Behave.Runtime.BehaveResult Tick5(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        rst5 = true;
        // AdjustExperience is dispatched fifth, with an empty string and 0.
        Behave.Runtime.BehaveResult __result5 = sender.TickAgent(agent, (int)BLBehaviourLibrary.ActionType.AdjustExperience, init5, sender, string.Empty, 0, data);
        sender.LastTickedAction = (int)BLBehaviourLibrary.ActionType.AdjustExperience;
        init5 = __result5 == Behave.Runtime.BehaveResult.Running ? false : true;
        switch (__result5)
        {
            case Behave.Runtime.BehaveResult.Success:
                {
                    Reset5(agent, sender, data);
                    return Behave.Runtime.BehaveResult.Success;
                }
            case Behave.Runtime.BehaveResult.Failure:
                {
                    Reset5(agent, sender, data);
                    return Behave.Runtime.BehaveResult.Failure;
                }
        }

        return Behave.Runtime.BehaveResult.Running;
    }

    private void Reset5(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        if (!rst5)
        {
            return;
        }
        this.init5 = true;
        // AdjustExperience is reset through the sender, like every other action.
        sender.ResetAgent(agent, (int)BLBehaviourLibrary.ActionType.AdjustExperience, sender, string.Empty, 0, data);
        rst5 = false;
    }
    
    /// <summary>
    /// Specifies if the Wait action at sequence index 6 has ticked atleast once.
    /// </summary>
    private bool rst6 = false;

    private Behave.Runtime.BehaveResult Tick6(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        rst6 = true;
        // Wait is dispatched sixth with floatParameter 4, the only nonzero float in the sequence.
        // While it keeps returning Running, the tree stays at idx0 5.
        Behave.Runtime.BehaveResult __result6 = sender.TickAgent(agent, (int)BLBehaviourLibrary.ActionType.Wait, init6, sender, string.Empty, 4, data);
        sender.LastTickedAction = (int)BLBehaviourLibrary.ActionType.Wait;
        // After a Running Wait, init6 is false, so later ticks call only the Wait tick handler
        // until Wait finishes.
        init6 = __result6 == Behave.Runtime.BehaveResult.Running ? false : true;
        switch (__result6)
        {
            case Behave.Runtime.BehaveResult.Success:
                {
                    Reset6(agent, sender, data);
                    return Behave.Runtime.BehaveResult.Success;
                }
            case Behave.Runtime.BehaveResult.Failure:
                {
                    Reset6(agent, sender, data);
                    return Behave.Runtime.BehaveResult.Failure;
                }
        }

        return Behave.Runtime.BehaveResult.Running;
    }

    private void Reset6(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        if (!rst6)
        {
            return;
        }
        this.init6 = true;
        // The reset passes the same float 4 that the tick used.
        sender.ResetAgent(agent, (int)BLBehaviourLibrary.ActionType.Wait, sender, string.Empty, /* 4 */ 4, data);
        rst6 = false;
    }
    
    /// <summary>
    /// Specifies if the Destroy action at sequence index 7 has ticked atleast once.
    /// </summary>
    private bool rst7 = false;

    private Behave.Runtime.BehaveResult Tick7(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        rst7 = true;
        // Destroy is dispatched last, with an empty string and 0.
        Behave.Runtime.BehaveResult __result7 = sender.TickAgent(agent, (int)BLBehaviourLibrary.ActionType.Destroy, init7, sender, string.Empty, 0, data);
        sender.LastTickedAction = (int)BLBehaviourLibrary.ActionType.Destroy;
        init7 = __result7 == Behave.Runtime.BehaveResult.Running ? false : true;
        switch (__result7)
        {
            case Behave.Runtime.BehaveResult.Success:
                {
                    // Destroy's Success completes the run: Tick0 then sees idx0 reach 7, resets
                    // the sequence and returns Success.
                    Reset7(agent, sender, data);
                    return Behave.Runtime.BehaveResult.Success;
                }
            case Behave.Runtime.BehaveResult.Failure:
                {
                    Reset7(agent, sender, data);
                    return Behave.Runtime.BehaveResult.Failure;
                }
        }

        return Behave.Runtime.BehaveResult.Running;
    }

    private void Reset7(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        if (!rst7)
        {
            return;
        }
        this.init7 = true;
        // Destroy's ResetAgent runs when Destroy finishes, before Reset0 clears the sequence
        // state.
        sender.ResetAgent(agent, (int)BLBehaviourLibrary.ActionType.Destroy, sender, string.Empty, 0, data);
        rst7 = false;
    }

    #endregion
}
