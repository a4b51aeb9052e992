/*
 * Runs a fixed behaviour tree for one agent: a three-step sequence made of action node 1, then
 * decorator 20 wrapping action 15, then decorator 28 wrapping action 16. Tick enters Tick0, and
 * each private TickN/ResetN pair calls back through the sender tree's TickAgent and ResetAgent.
 * Those two methods hand a node id to a registered forward delegate, or fall back to the agent's
 * own Tick and Reset. Forwards are registered through the Set*Forward overloads, either by callers
 * or by ReflectForwards, which binds public methods and properties of the agent by name. Node
 * state lives in private fields: idx0 holds the sequence position, the initN flags mark a fresh
 * entry, and the rstN flags record which nodes still need a reset call.
 */
using System;
using System.Reflection;

using Behave.Runtime;

/// <summary>
/// The tree's shape is fixed by the private TickN/ResetN methods at the end. The public overrides
/// expose its name, context and dispatch hooks, and hold a set of forward slots for each node kind
/// that TickAgent and ResetAgent switch on.
/// </summary>
public class BTBehaviourLibraryPrehistoricC1T11 : Tree
{
    /// <summary>
    /// Holds Resources.Time as read at the start of the most recent Tick call.
    /// </summary>
    private float lastTickTime;
    /// <summary>
    /// Numeric id of the last node reported through LastTickedAction or LastTickedDecorator,
    /// whichever setter ran last; both setters write this one field.
    /// </summary>
    private int lastTicked;
    private int activeComponent = -1;
    /// <summary>
    /// Id of the node being dispatched inside TickAgent or ResetAgent, and -1 otherwise; every
    /// return path of those two methods restores -1, including the early return when an init
    /// forward fails.
    /// </summary>
    private int activeID = -1;
    /// <summary>
    /// Init flag passed to the most recent TickAgent call, exposed through TickInit; true means
    /// that node was entered fresh on that call.
    /// </summary>
    private bool m_Init = false;

    /// <summary>
    /// Context copied from the sender at the start of Tick and reported by ActiveContext; Reset
    /// returns it to Unknown.
    /// </summary>
    private BLBehaviourLibraryPrehistoric.ContextType activeContext;
    private BLBehaviourLibraryPrehistoric.ActionType lastTickedAction = BLBehaviourLibraryPrehistoric.ActionType.Unknown;
    private BLBehaviourLibraryPrehistoric.DecoratorType lastTickedDecorator = BLBehaviourLibraryPrehistoric.DecoratorType.Unknown;

    /// <summary>
    /// Eight forward slots for the StartAnimation case of TickAgent and ResetAgent: two init
    /// variants, three tick variants and three reset variants, one per delegate type. A slot is
    /// filled only through the matching Set*Forward overload.
    /// </summary>
    private TickForward AIFStartAnimation;
    private TickForwardShort AIFSStartAnimation;
    private TickForward ATFStartAnimation;
    private TickForwardShort ATFSStartAnimation;
    private TickForwardProperty ATFPStartAnimation;
    private ResetForward ARFStartAnimation;
    private ResetForwardShort ARFSStartAnimation;
    private ResetForwardProperty ARFPStartAnimation;

    /// <summary>
    /// Same eight-slot layout, used by the FlyRandomDir case.
    /// </summary>
    private TickForward AIFFlyRandomDir;
    private TickForwardShort AIFSFlyRandomDir;
    private TickForward ATFFlyRandomDir;
    private TickForwardShort ATFSFlyRandomDir;
    private TickForwardProperty ATFPFlyRandomDir;
    private ResetForward ARFFlyRandomDir;
    private ResetForwardShort ARFSFlyRandomDir;
    private ResetForwardProperty ARFPFlyRandomDir;

    /// <summary>
    /// Same eight-slot layout, used by the StopFlying case.
    /// </summary>
    private TickForward AIFStopFlying;
    private TickForwardShort AIFSStopFlying;
    private TickForward ATFStopFlying;
    private TickForwardShort ATFSStopFlying;
    private TickForwardProperty ATFPStopFlying;
    private ResetForward ARFStopFlying;
    private ResetForwardShort ARFSStopFlying;
    private ResetForwardProperty ARFPStopFlying;

    /// <summary>
    /// Same eight-slot layout for the Duration decorator case; decorators use the same delegate
    /// types as actions.
    /// </summary>
    private TickForward DIFDuration;
    private TickForwardShort DIFSDuration;
    private TickForward DTFDuration;
    private TickForwardShort DTFSDuration;
    private TickForwardProperty DTFPDuration;
    private ResetForward DRFDuration;
    private ResetForwardShort DRFSDuration;
    private ResetForwardProperty DRFPDuration;

    /// <summary>
    /// Same eight-slot layout, used by the IfGrounded decorator case.
    /// </summary>
    private TickForward DIFIfGrounded;
    private TickForwardShort DIFSIfGrounded;
    private TickForward DTFIfGrounded;
    private TickForwardShort DTFSIfGrounded;
    private TickForwardProperty DTFPIfGrounded;
    private ResetForward DRFIfGrounded;
    private ResetForwardShort DRFSIfGrounded;
    private ResetForwardProperty DRFPIfGrounded;

    /// <summary>
    /// Reports the context captured by the last Tick as its integer value.
    /// </summary>
    public override int ActiveContext { get { return (int)activeContext; } }
    /// <summary>
    /// Constant 3, the same for every instance of this tree.
    /// </summary>
    public override float Frequency { get { return 3.000000f; } }
    /// <summary>
    /// Called by Tick1, Tick3 and Tick5 right after each action dispatch. The int is cast to
    /// ActionType without a range check, and the same number is also stored in lastTicked.
    /// </summary>
    public override int LastTickedAction { set { lastTickedAction = (BLBehaviourLibraryPrehistoric.ActionType)value; lastTicked = (int)lastTickedAction; } }
    /// <summary>
    /// Called by Tick2 and Tick4 after each decorator dispatch; it overwrites lastTicked just as
    /// the action setter does, so lastTicked holds whichever kind was reported most recently.
    /// </summary>
    public override int LastTickedDecorator { set { lastTickedDecorator = (BLBehaviourLibraryPrehistoric.DecoratorType)value; lastTicked = (int)lastTickedDecorator; } }

    public override string Name { get { return "FLYING.DragonWanderFly"; } }

    /// <summary>
    /// Logs and debuggers show the tree by its Name.
    /// </summary>
    public override string ToString() { return Name; }

    /// <summary>
    /// Mirrors m_Init, the init flag of the node most recently dispatched by TickAgent; the value
    /// stays after TickAgent returns until the next dispatch.
    /// </summary>
    public override bool TickInit
    {
                                    get
                                    {
                                       return m_Init;
                                    }
    }
    /// <summary>
    /// No asset is attached to this tree, so null is returned.
    /// </summary>
    public override object AssetData
    {
                                    get
                                    {
                                       return null;
                                    }
    }
    /// <summary>
    /// Builds a ready tree for one agent. The runtime core is initialised, each node's init flag
    /// starts true so its first dispatch counts as a fresh entry, and base.Init binds the agent.
    /// When reflectAgent is true, ReflectForwards then binds the agent's matching public methods
    /// and properties as forwards.
    /// </summary>
    internal BTBehaviourLibraryPrehistoricC1T11(IAgent agent, bool reflectAgent)
    {
        Core.Init();
       // These repeat the field initialisers, so a newly built tree enters each of its five
       // dispatched nodes with init true.
       init1 = true;
       init2 = true;
       init3 = true;
       init4 = true;
       init5 = true;

        base.Init(agent);
        if (reflectAgent)
        {
         // Reflection targets the agent object itself, so every delegate it creates calls that
         // agent instance.
         ReflectForwards(agent);
        }
    }

    /// <summary>
    /// Convenience overload that always reflects the agent for forwards.
    /// </summary>
    internal BTBehaviourLibraryPrehistoricC1T11(IAgent agent) : this(agent, true) { }

    /// <summary>
    /// Block all constructors not initialized correctly.
    /// </summary>
    internal BTBehaviourLibraryPrehistoricC1T11() {Core.Init();}

    /// <summary>
    /// Logs last tick result and performs tick for this Tree.
    /// </summary>
    /// <param name="agent">Agent upon which to tick this Tree.</param>
    /// <param name="sender">Tree that ticks this Tree, this Tree if ticked externally.</param>
    /// <param name="data">Optional user-defined data.</param>
    /// <returns>Node's return value.</returns>
    ///
    public override BehaveResult Tick(IAgent agent, Tree sender, object data)
    {
        // When this tree runs as a subtree, the context comes from the parent tree. When sender is
        // this tree, it reads back its own previous value, which is Unknown after a Reset.
        activeContext = (BLBehaviourLibraryPrehistoric.ContextType)sender.ActiveContext;

        lastTickTime = Resources.Time; // Note as to when last ticked

        // Tick0 runs the root sequence; a single call can advance through more than one child, as
        // traced at Tick0.
        BehaveResult r = Tick0(agent, sender, data);
        // Only a top-level tick resets here; a finished tree ticked by a parent leaves the reset
        // to that parent. Tick0 has already reset its nodes on Success or Failure, so Reset0
        // returns at once because rst0 is false, and this call mainly clears the last-ticked and
        // context fields.
        if (r != BehaveResult.Running && sender == this)
        {
            this.Reset(agent, sender, data);
        }

        return r;
    }

    /// <summary>
    /// Interrupt every continuous node and reset Tree state.
    /// </summary>
    /// <param name="agent">Agent upon which to reset this Tree.</param>
    /// <param name="sender">Tree that resets this Tree, this Tree if reset externally.</param>
    /// <param name="data">Optional user-defined data.</param>
    public override void Reset(IAgent agent, Tree sender, object data)
    {
        // The diagnostic fields are cleared first, then the node tree is reset. If nothing was
        // ticked since the last reset, Reset0 does nothing and only these fields change.
        lastTickedAction = BLBehaviourLibraryPrehistoric.ActionType.Unknown;
        lastTickedDecorator = BLBehaviourLibraryPrehistoric.DecoratorType.Unknown;
        activeContext = BLBehaviourLibraryPrehistoric.ContextType.Unknown;
        Reset0(agent, sender, data);
    }

    /// <summary>
    /// Ticks the node with given ID.
    /// </summary>
    /// <param name="agent">Agent for which to tick.</param>
    /// <param name="id">ID of the node.</param>
    /// <param name="init">Tick control variable of the node.</param>
    /// <param name="sender">Tree for which to tick.</param>
    /// <param name="stringParameter">Optional parameter for the nodes.</param>
    /// <param name="floatParameter">Optional parameter for the nodes.</param>
    /// <param name="data">Optional parameter for the nodes.</param>
    /// <returns>Tick result.</returns>
    public override BehaveResult TickAgent(IAgent agent, int id, bool init, Tree sender, string stringParameter, float floatParameter, object data)
    {
        // Id and init are recorded before any forward runs, so TickInit reports this dispatch's
        // flag while the forward executes.
        activeID = id;
        m_Init = init;
        // Ids not listed here, and listed ids with no tick forward registered, fall through to
        // agent.Tick after the switch. Example: a listed id with only an init forward set runs
        // that init forward on a fresh entry and is then ticked by agent.Tick(sender, init).
        switch (id)
        {
            case (int)BLBehaviourLibraryPrehistoric.ActionType.StartAnimation:
            {
                // The init forward runs only on a fresh entry. A Failure from it ends the dispatch
                // at once and skips the tick forward; any other result is discarded and ticking
                // continues.
                if (init)
                {
                    // The full and short init variants are alternatives; when the full one is set,
                    // the short one is not consulted.
                    if (AIFStartAnimation != null)
                    {
                        if (AIFStartAnimation(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure)
                        {
                            activeID = -1;
                            return BehaveResult.Failure;
                        }
                    }
                    else if (AIFSStartAnimation != null)
                    {
                        if (AIFSStartAnimation(sender) == BehaveResult.Failure)
                        {
                            activeID = -1;
                            return BehaveResult.Failure;
                        }
                    }
                }
                // Tick variants are tried in the order full, short, property, and the first
                // non-null one supplies the result. The setters clear the other two when a
                // non-null one is registered, so normally only one of them is set. The property
                // variant takes no arguments.
                if (ATFStartAnimation != null)
                {
                    BehaveResult r = ATFStartAnimation(sender, stringParameter, floatParameter, agent, data);
                    activeID = -1;
                    return r;
                }
                else if (ATFSStartAnimation != null)
                {
                    BehaveResult r = ATFSStartAnimation(sender);
                    activeID = -1;
                    return r;
                }
                else if (ATFPStartAnimation != null)
                {
                    BehaveResult r = ATFPStartAnimation();
                    activeID = -1;
                    return r;
                }
                // No tick forward is set for this id, so control leaves the switch and agent.Tick
                // handles the node.
                break;
            }
            // Same init-then-tick dispatch as the StartAnimation case, using the FlyRandomDir
            // slots.
            case (int)BLBehaviourLibraryPrehistoric.ActionType.FlyRandomDir:
            {
                if (init)
                {
                    if (AIFFlyRandomDir != null)
                    {
                        if (AIFFlyRandomDir(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure)
                        {
                            activeID = -1;
                            return BehaveResult.Failure;
                        }
                    }
                    else if (AIFSFlyRandomDir != null)
                    {
                        if (AIFSFlyRandomDir(sender) == BehaveResult.Failure)
                        {
                            activeID = -1;
                            return BehaveResult.Failure;
                        }
                    }
                }
                if (ATFFlyRandomDir != null)
                {
                    BehaveResult r = ATFFlyRandomDir(sender, stringParameter, floatParameter, agent, data);
                    activeID = -1;
                    return r;
                }
                else if (ATFSFlyRandomDir != null)
                {
                    BehaveResult r = ATFSFlyRandomDir(sender);
                    activeID = -1;
                    return r;
                }
                else if (ATFPFlyRandomDir != null)
                {
                    BehaveResult r = ATFPFlyRandomDir();
                    activeID = -1;
                    return r;
                }
                break;
            }
            // Same init-then-tick dispatch, using the StopFlying slots.
            case (int)BLBehaviourLibraryPrehistoric.ActionType.StopFlying:
            {
                if (init)
                {
                    if (AIFStopFlying != null)
                    {
                        if (AIFStopFlying(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure)
                        {
                            activeID = -1;
                            return BehaveResult.Failure;
                        }
                    }
                    else if (AIFSStopFlying != null)
                    {
                        if (AIFSStopFlying(sender) == BehaveResult.Failure)
                        {
                            activeID = -1;
                            return BehaveResult.Failure;
                        }
                    }
                }
                if (ATFStopFlying != null)
                {
                    BehaveResult r = ATFStopFlying(sender, stringParameter, floatParameter, agent, data);
                    activeID = -1;
                    return r;
                }
                else if (ATFSStopFlying != null)
                {
                    BehaveResult r = ATFSStopFlying(sender);
                    activeID = -1;
                    return r;
                }
                else if (ATFPStopFlying != null)
                {
                    BehaveResult r = ATFPStopFlying();
                    activeID = -1;
                    return r;
                }
                break;
            }
            // Decorators follow the same dispatch rules as actions; this case uses the Duration
            // slots.
            case (int)BLBehaviourLibraryPrehistoric.DecoratorType.Duration:
            {
                if (init)
                {
                    if (DIFDuration != null)
                    {
                        if (DIFDuration(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure)
                        {
                            activeID = -1;
                            return BehaveResult.Failure;
                        }
                    }
                    else if (DIFSDuration != null)
                    {
                        if (DIFSDuration(sender) == BehaveResult.Failure)
                        {
                            activeID = -1;
                            return BehaveResult.Failure;
                        }
                    }
                }
                if (DTFDuration != null)
                {
                    BehaveResult r = DTFDuration(sender, stringParameter, floatParameter, agent, data);
                    activeID = -1;
                    return r;
                }
                else if (DTFSDuration != null)
                {
                    BehaveResult r = DTFSDuration(sender);
                    activeID = -1;
                    return r;
                }
                else if (DTFPDuration != null)
                {
                    BehaveResult r = DTFPDuration();
                    activeID = -1;
                    return r;
                }
                break;
            }
            // Same dispatch, using the IfGrounded slots.
            case (int)BLBehaviourLibraryPrehistoric.DecoratorType.IfGrounded:
            {
                if (init)
                {
                    if (DIFIfGrounded != null)
                    {
                        if (DIFIfGrounded(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure)
                        {
                            activeID = -1;
                            return BehaveResult.Failure;
                        }
                    }
                    else if (DIFSIfGrounded != null)
                    {
                        if (DIFSIfGrounded(sender) == BehaveResult.Failure)
                        {
                            activeID = -1;
                            return BehaveResult.Failure;
                        }
                    }
                }
                if (DTFIfGrounded != null)
                {
                    BehaveResult r = DTFIfGrounded(sender, stringParameter, floatParameter, agent, data);
                    activeID = -1;
                    return r;
                }
                else if (DTFSIfGrounded != null)
                {
                    BehaveResult r = DTFSIfGrounded(sender);
                    activeID = -1;
                    return r;
                }
                else if (DTFPIfGrounded != null)
                {
                    BehaveResult r = DTFPIfGrounded();
                    activeID = -1;
                    return r;
                }
                break;
            }
        }
        // Fallback for unmatched ids and for nodes without a tick forward. The agent receives the
        // sender and the init flag, but not the string, float or data parameters.
        BehaveResult _r = agent.Tick(sender, init);
        activeID = -1;
        return _r;
    }

    /// <summary>
    /// Resets the node with given ID.
    /// </summary>
    /// <param name="agent">Agent for which to reset.</param>
    /// <param name="id">ID of the node.</param>
    /// <param name="sender">Tree for which to reset.</param>
    /// <param name="stringParameter">Optional parameter for the nodes.</param>
    /// <param name="floatParameter">Optional parameter for the nodes.</param>
    /// <param name="data">Optional parameter for the nodes.</param>
    public override void ResetAgent(IAgent agent, int id, Tree sender, string stringParameter, float floatParameter, object data)
    {
        // Records the id being reset; unlike TickAgent, this method leaves m_Init untouched.
        activeID = id;
        // Reset variants are tried in the order full, short, property; the first non-null one
        // handles the reset, and agent.Reset is then skipped.
        switch (id)
        {
            case (int)BLBehaviourLibraryPrehistoric.ActionType.StartAnimation:
            {
                if (ARFStartAnimation != null)
                {
                    ARFStartAnimation(sender, stringParameter, floatParameter, agent, data);
                    activeID = -1;
                    return;
                }
                else if (ARFSStartAnimation != null)
                {
                    ARFSStartAnimation(sender);
                    activeID = -1;
                    return;
                }
                else if (ARFPStartAnimation != null)
                {
                    // The property variant is invoked with BehaveResult.Success as its only
                    // argument; when bound by ReflectForwards, that value is assigned through the
                    // agent property's setter.
                    ARFPStartAnimation(BehaveResult.Success);
                    activeID = -1;
                    return;
                }
                break;
            }
            // Same reset dispatch, using the FlyRandomDir reset slots.
            case (int)BLBehaviourLibraryPrehistoric.ActionType.FlyRandomDir:
            {
                if (ARFFlyRandomDir != null)
                {
                    ARFFlyRandomDir(sender, stringParameter, floatParameter, agent, data);
                    activeID = -1;
                    return;
                }
                else if (ARFSFlyRandomDir != null)
                {
                    ARFSFlyRandomDir(sender);
                    activeID = -1;
                    return;
                }
                else if (ARFPFlyRandomDir != null)
                {
                    ARFPFlyRandomDir(BehaveResult.Success);
                    activeID = -1;
                    return;
                }
                break;
            }
            // Same reset dispatch, using the StopFlying reset slots.
            case (int)BLBehaviourLibraryPrehistoric.ActionType.StopFlying:
            {
                if (ARFStopFlying != null)
                {
                    ARFStopFlying(sender, stringParameter, floatParameter, agent, data);
                    activeID = -1;
                    return;
                }
                else if (ARFSStopFlying != null)
                {
                    ARFSStopFlying(sender);
                    activeID = -1;
                    return;
                }
                else if (ARFPStopFlying != null)
                {
                    ARFPStopFlying(BehaveResult.Success);
                    activeID = -1;
                    return;
                }
                break;
            }
            // Same reset dispatch, using the Duration decorator's reset slots.
            case (int)BLBehaviourLibraryPrehistoric.DecoratorType.Duration:
            {
                if (DRFDuration != null)
                {
                    DRFDuration(sender, stringParameter, floatParameter, agent, data);
                    activeID = -1;
                    return;
                }
                else if (DRFSDuration != null)
                {
                    DRFSDuration(sender);
                    activeID = -1;
                    return;
                }
                else if (DRFPDuration != null)
                {
                    DRFPDuration(BehaveResult.Success);
                    activeID = -1;
                    return;
                }
                break;
            }
            // Same reset dispatch, using the IfGrounded decorator's reset slots.
            case (int)BLBehaviourLibraryPrehistoric.DecoratorType.IfGrounded:
            {
                if (DRFIfGrounded != null)
                {
                    DRFIfGrounded(sender, stringParameter, floatParameter, agent, data);
                    activeID = -1;
                    return;
                }
                else if (DRFSIfGrounded != null)
                {
                    DRFSIfGrounded(sender);
                    activeID = -1;
                    return;
                }
                else if (DRFPIfGrounded != null)
                {
                    DRFPIfGrounded(BehaveResult.Success);
                    activeID = -1;
                    return;
                }
                break;
            }
        }
        // Fallback when the id is not listed or none of its reset variants is set; only the sender
        // is passed on.
        agent.Reset(sender);
        activeID = -1;
    }
    //
    // Tick action forwards = start forwards
    //

    /// <summary>
    /// Sets the forward that is called by agent on node: FlyRandomDir at ID 15 first being ticked.
    /// </summary>
    /// <param name="id">ID of the node for this forward.</param>
    /// <param name="init">Forward that is called on first initialization of the node. Deprecated.</param>
    override public void SetInitForward(int id, TickForward init)
    {
        // Stores the full-signature init forward for the id. A non-null value clears the short
        // variant, so TickAgent's full-then-short check sees only this one. Passing null clears
        // only this slot and leaves any short init forward active.
        switch(id)
        {
            case (int)BLBehaviourLibraryPrehistoric.ActionType.StartAnimation:
            {
                AIFStartAnimation = init;
                if (init != null) AIFSStartAnimation = null;
                break;
            }
            case (int)BLBehaviourLibraryPrehistoric.ActionType.FlyRandomDir:
            {
                AIFFlyRandomDir = init;
                if (init != null) AIFSFlyRandomDir = null;
                break;
            }
            case (int)BLBehaviourLibraryPrehistoric.ActionType.StopFlying:
            {
                AIFStopFlying = init;
                if (init != null) AIFSStopFlying = null;
                break;
            }
            case (int)BLBehaviourLibraryPrehistoric.DecoratorType.Duration:
            {
                DIFDuration = init;
                if (init != null) DIFSDuration = null;
                break;
            }
            case (int)BLBehaviourLibraryPrehistoric.DecoratorType.IfGrounded:
            {
                DIFIfGrounded = init;
                if (init != null) DIFSIfGrounded = null;
                break;
            }
            // Unknown ids are logged rather than thrown, and the forward is dropped. The message
            // reports what BLBehaviourLibraryPrehistoric.IsAction and IsDecorator return for that
            // id.
            default: { Resources.LogError("Unable to register init forward for ID " + id.ToString() + " - IsAction: " + BLBehaviourLibraryPrehistoric.IsAction(id) + ", IsDecorator: " + BLBehaviourLibraryPrehistoric.IsDecorator(id) + "."); break; }
        }
    }
    //
    // Tick action forwards = tick forwards
    //

    /// <summary>
    /// Sets the forward that is called by agent on node: FlyRandomDir at ID 15 when it is ticked.
    /// </summary>
    /// <param name="id">ID of the node for this forward.</param>
    /// <param name="tick">Forward that is called every time node is ticked.</param>
    override public void SetTickForward(int id, TickForward tick)
    {
        // Tick forwards have three variants. A non-null value clears the other two for the same
        // id, so the variant set last wins. Setting null empties only the full slot.
        switch(id)
        {
            case (int)BLBehaviourLibraryPrehistoric.ActionType.StartAnimation:
            {
                ATFStartAnimation = tick;
                if (tick != null) ATFSStartAnimation = null;
                if (tick != null) ATFPStartAnimation = null;
                break;
            }
            case (int)BLBehaviourLibraryPrehistoric.ActionType.FlyRandomDir:
            {
                ATFFlyRandomDir = tick;
                if (tick != null) ATFSFlyRandomDir = null;
                if (tick != null) ATFPFlyRandomDir = null;
                break;
            }
            case (int)BLBehaviourLibraryPrehistoric.ActionType.StopFlying:
            {
                ATFStopFlying = tick;
                if (tick != null) ATFSStopFlying = null;
                if (tick != null) ATFPStopFlying = null;
                break;
            }
            case (int)BLBehaviourLibraryPrehistoric.DecoratorType.Duration:
            {
                DTFDuration = tick;
                if (tick != null) DTFSDuration = null;
                if (tick != null) DTFPDuration = null;
                break;
            }
            case (int)BLBehaviourLibraryPrehistoric.DecoratorType.IfGrounded:
            {
                DTFIfGrounded = tick;
                if (tick != null) DTFSIfGrounded = null;
                if (tick != null) DTFPIfGrounded = null;
                break;
            }
            // Same logging for an id that has no tick slot in this tree.
            default: { Resources.LogError("Unable to register tick forward for ID " + id.ToString() + " - IsAction: " + BLBehaviourLibraryPrehistoric.IsAction(id) + ", IsDecorator: " + BLBehaviourLibraryPrehistoric.IsDecorator(id) + "."); break; }
        }
    }
    //
    // Tick action forwards = reset forwards
    //

    /// <summary>
    /// Sets the forward that is called by agent on node: FlyRandomDir at ID 15 when it is reset.
    /// </summary>
    /// <param name="id">ID of the node for this forward.</param>
    /// <param name="reset">Forward that is called every time node is reset.</param>
    override public void SetResetForward(int id, ResetForward reset)
    {
        // Same one-of-three rule for reset forwards: a non-null full reset forward clears the
        // short and property variants for that id.
        switch(id)
        {
            case (int)BLBehaviourLibraryPrehistoric.ActionType.StartAnimation:
            {
                ARFStartAnimation = reset;
                if (reset != null) ARFSStartAnimation = null;
                if (reset != null) ARFPStartAnimation = null;
                break;
            }
            case (int)BLBehaviourLibraryPrehistoric.ActionType.FlyRandomDir:
            {
                ARFFlyRandomDir = reset;
                if (reset != null) ARFSFlyRandomDir = null;
                if (reset != null) ARFPFlyRandomDir = null;
                break;
            }
            case (int)BLBehaviourLibraryPrehistoric.ActionType.StopFlying:
            {
                ARFStopFlying = reset;
                if (reset != null) ARFSStopFlying = null;
                if (reset != null) ARFPStopFlying = null;
                break;
            }
            case (int)BLBehaviourLibraryPrehistoric.DecoratorType.Duration:
            {
                DRFDuration = reset;
                if (reset != null) DRFSDuration = null;
                if (reset != null) DRFPDuration = null;
                break;
            }
            case (int)BLBehaviourLibraryPrehistoric.DecoratorType.IfGrounded:
            {
                DRFIfGrounded = reset;
                if (reset != null) DRFSIfGrounded = null;
                if (reset != null) DRFPIfGrounded = null;
                break;
            }
            // Same logging for an id that has no reset slot in this tree.
            default: { Resources.LogError("Unable to register reset forward for ID " + id.ToString() + " - IsAction: " + BLBehaviourLibraryPrehistoric.IsAction(id) + ", IsDecorator: " + BLBehaviourLibraryPrehistoric.IsDecorator(id) + "."); break; }
        }
    }

    // Only for Action context
    //

    /// <summary>
    /// Sets the forward that is called by agent on node: StartAnimation at ID 1 first being ticked.
    /// </summary>
    /// <param name="id">ID of the node for this forward.</param>
    /// <param name="init">Forward that is called on first initialization of the node. Deprecated.</param>
    override public void SetInitForward(int id, TickForwardShort init)
    {
        // Counterpart of the full init setter for TickForwardShort: a non-null short forward
        // clears the full one, so TickAgent falls through its full-variant check to this slot.
        switch(id)
        {
            case (int)BLBehaviourLibraryPrehistoric.ActionType.StartAnimation:
            {
                AIFSStartAnimation = init;
                if (init != null) AIFStartAnimation = null;
                break;
            }
            case (int)BLBehaviourLibraryPrehistoric.ActionType.FlyRandomDir:
            {
                AIFSFlyRandomDir = init;
                if (init != null) AIFFlyRandomDir = null;
                break;
            }
            case (int)BLBehaviourLibraryPrehistoric.ActionType.StopFlying:
            {
                AIFSStopFlying = init;
                if (init != null) AIFStopFlying = null;
                break;
            }
            case (int)BLBehaviourLibraryPrehistoric.DecoratorType.Duration:
            {
                DIFSDuration = init;
                if (init != null) DIFDuration = null;
                break;
            }
            case (int)BLBehaviourLibraryPrehistoric.DecoratorType.IfGrounded:
            {
                DIFSIfGrounded = init;
                if (init != null) DIFIfGrounded = null;
                break;
            }
            default: { Resources.LogError("Unable to register init forward for ID " + id.ToString() + " - IsAction: " + BLBehaviourLibraryPrehistoric.IsAction(id) + ", IsDecorator: " + BLBehaviourLibraryPrehistoric.IsDecorator(id) + "."); break; }
        }
    }

    /// <summary>
    /// Sets the forward that is called by agent on node: StartAnimation at ID 1 when it is ticked.
    /// </summary>
    /// <param name="id">ID of the node for this forward.</param>
    /// <param name="tick">Forward that is called every time node is ticked.</param>
    override public void SetTickForward(int id, TickForwardShort tick)
    {
        // A non-null short tick forward clears the full and property variants for the id, leaving
        // this slot as the only one TickAgent finds.
        switch(id)
        {
            case (int)BLBehaviourLibraryPrehistoric.ActionType.StartAnimation:
            {
                ATFSStartAnimation = tick;
                if (tick != null) ATFStartAnimation = null;
                if (tick != null) ATFPStartAnimation = null;
                break;
            }
            case (int)BLBehaviourLibraryPrehistoric.ActionType.FlyRandomDir:
            {
                ATFSFlyRandomDir = tick;
                if (tick != null) ATFFlyRandomDir = null;
                if (tick != null) ATFPFlyRandomDir = null;
                break;
            }
            case (int)BLBehaviourLibraryPrehistoric.ActionType.StopFlying:
            {
                ATFSStopFlying = tick;
                if (tick != null) ATFStopFlying = null;
                if (tick != null) ATFPStopFlying = null;
                break;
            }
            case (int)BLBehaviourLibraryPrehistoric.DecoratorType.Duration:
            {
                DTFSDuration = tick;
                if (tick != null) DTFDuration = null;
                if (tick != null) DTFPDuration = null;
                break;
            }
            case (int)BLBehaviourLibraryPrehistoric.DecoratorType.IfGrounded:
            {
                DTFSIfGrounded = tick;
                if (tick != null) DTFIfGrounded = null;
                if (tick != null) DTFPIfGrounded = null;
                break;
            }
            default: { Resources.LogError("Unable to register tick forward for ID " + id.ToString() + " - IsAction: " + BLBehaviourLibraryPrehistoric.IsAction(id) + ", IsDecorator: " + BLBehaviourLibraryPrehistoric.IsDecorator(id) + "."); break; }
        }
    }

    /// <summary>
    /// Sets the forward that is called by agent on node: StartAnimation at ID 1 when it is reset.
    /// </summary>
    /// <param name="id">ID of the node for this forward.</param>
    /// <param name="reset">Forward that is called every time node is reset.</param>
    override public void SetResetForward(int id, ResetForwardShort reset)
    {
        // A non-null short reset forward clears the full and property variants for the id, so
        // ResetAgent calls this one with only the sender.
        switch(id)
        {
            case (int)BLBehaviourLibraryPrehistoric.ActionType.StartAnimation:
            {
                ARFSStartAnimation = reset;
                if (reset != null) ARFStartAnimation = null;
                if (reset != null) ARFPStartAnimation = null;
                break;
            }
            case (int)BLBehaviourLibraryPrehistoric.ActionType.FlyRandomDir:
            {
                ARFSFlyRandomDir = reset;
                if (reset != null) ARFFlyRandomDir = null;
                if (reset != null) ARFPFlyRandomDir = null;
                break;
            }
            case (int)BLBehaviourLibraryPrehistoric.ActionType.StopFlying:
            {
                ARFSStopFlying = reset;
                if (reset != null) ARFStopFlying = null;
                if (reset != null) ARFPStopFlying = null;
                break;
            }
            case (int)BLBehaviourLibraryPrehistoric.DecoratorType.Duration:
            {
                DRFSDuration = reset;
                if (reset != null) DRFDuration = null;
                if (reset != null) DRFPDuration = null;
                break;
            }
            case (int)BLBehaviourLibraryPrehistoric.DecoratorType.IfGrounded:
            {
                DRFSIfGrounded = reset;
                if (reset != null) DRFIfGrounded = null;
                if (reset != null) DRFPIfGrounded = null;
                break;
            }
            default: { Resources.LogError("Unable to register reset forward for ID " + id.ToString() + " - IsAction: " + BLBehaviourLibraryPrehistoric.IsAction(id) + ", IsDecorator: " + BLBehaviourLibraryPrehistoric.IsDecorator(id) + "."); break; }
        }
    }

    /// <summary>
    /// Sets the forward that is called by agent on node: StartAnimation at ID 1 when it is ticked.
    /// </summary>
    /// <param name="id">ID of the node for this forward.</param>
    /// <param name="tick">Forward that is called every time node is ticked.</param>
    override public void SetTickForward(int id, TickForwardProperty tick)
    {
        // A non-null property tick forward clears the full and short tick forwards; TickAgent
        // checks those first, and this is how it reaches the property variant.
        switch(id)
        {
            case (int)BLBehaviourLibraryPrehistoric.ActionType.StartAnimation:
            {
                ATFPStartAnimation = tick;
                if (tick != null) ATFStartAnimation = null;
                if (tick != null) ATFSStartAnimation = null;
                break;
            }
            case (int)BLBehaviourLibraryPrehistoric.ActionType.FlyRandomDir:
            {
                ATFPFlyRandomDir = tick;
                if (tick != null) ATFFlyRandomDir = null;
                if (tick != null) ATFSFlyRandomDir = null;
                break;
            }
            case (int)BLBehaviourLibraryPrehistoric.ActionType.StopFlying:
            {
                ATFPStopFlying = tick;
                if (tick != null) ATFStopFlying = null;
                if (tick != null) ATFSStopFlying = null;
                break;
            }
            case (int)BLBehaviourLibraryPrehistoric.DecoratorType.Duration:
            {
                DTFPDuration = tick;
                if (tick != null) DTFDuration = null;
                if (tick != null) DTFSDuration = null;
                break;
            }
            case (int)BLBehaviourLibraryPrehistoric.DecoratorType.IfGrounded:
            {
                DTFPIfGrounded = tick;
                if (tick != null) DTFIfGrounded = null;
                if (tick != null) DTFSIfGrounded = null;
                break;
            }
            default: { Resources.LogError("Unable to register tick forward for ID " + id.ToString() + " - IsAction: " + BLBehaviourLibraryPrehistoric.IsAction(id) + ", IsDecorator: " + BLBehaviourLibraryPrehistoric.IsDecorator(id) + "."); break; }
        }
    }

    /// <summary>
    /// Sets the forward that is called by agent on node: StartAnimation at ID 1 when it is reset.
    /// </summary>
    /// <param name="id">ID of the node for this forward.</param>
    /// <param name="reset">Forward that is called every time node is reset.</param>
    override public void SetResetForward(int id, ResetForwardProperty reset)
    {
        // A non-null property reset forward clears the full and short reset forwards, so
        // ResetAgent calls it with Success.
        switch(id)
        {
            case (int)BLBehaviourLibraryPrehistoric.ActionType.StartAnimation:
            {
                ARFPStartAnimation = reset;
                if (reset != null) ARFStartAnimation = null;
                if (reset != null) ARFSStartAnimation = null;
                break;
            }
            case (int)BLBehaviourLibraryPrehistoric.ActionType.FlyRandomDir:
            {
                ARFPFlyRandomDir = reset;
                if (reset != null) ARFFlyRandomDir = null;
                if (reset != null) ARFSFlyRandomDir = null;
                break;
            }
            case (int)BLBehaviourLibraryPrehistoric.ActionType.StopFlying:
            {
                ARFPStopFlying = reset;
                if (reset != null) ARFStopFlying = null;
                if (reset != null) ARFSStopFlying = null;
                break;
            }
            case (int)BLBehaviourLibraryPrehistoric.DecoratorType.Duration:
            {
                DRFPDuration = reset;
                if (reset != null) DRFDuration = null;
                if (reset != null) DRFSDuration = null;
                break;
            }
            case (int)BLBehaviourLibraryPrehistoric.DecoratorType.IfGrounded:
            {
                DRFPIfGrounded = reset;
                if (reset != null) DRFIfGrounded = null;
                if (reset != null) DRFSIfGrounded = null;
                break;
            }
            default: { Resources.LogError("Unable to register reset forward for ID " + id.ToString() + " - IsAction: " + BLBehaviourLibraryPrehistoric.IsAction(id) + ", IsDecorator: " + BLBehaviourLibraryPrehistoric.IsDecorator(id) + "."); break; }
        }
    }
    //
    // Action node method reflection
    //

    /// <summary>
    /// Get all applicable methods with correct signature by name for node: FlyRandomDir at ID 15.
    /// </summary>
    /// <param name="target">Target object on which reflection happens.</param>
    override public void ReflectForwards(object target)
    {
        // With a null target nothing is bound, and existing forwards stay as they were.
        if (target == null) return;
        Type type = target.GetType();
        MethodInfo mt, mft, mrt;
        PropertyInfo pinfo;
        // The flags below are set when a fallback form is found for a hook: a single-Tree method
        // for init, tick or reset, or a property accessor for tick or reset. They pick the
        // delegate type when the delegates are created.
        bool iss = false, tss = false, rss = false, tsp = false, rsp = false;
        // The first choice for each hook is the five-parameter signature. Lookup is by exact
        // parameter types, so an overload with different types is not found.
        mt = type.GetMethod(    "InitStartAnimationAction", BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod, 
                                null, new Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
        // GetMethod matches parameters only, so the return type is checked here. A method with a
        // mismatched return type would make Delegate.CreateDelegate throw, so it is dropped
        // instead.
        if (mt != null && mt.ReturnType != typeof(BehaveResult)) mt = null;
        mft = type.GetMethod(   "TickStartAnimationAction", BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod,
                                null, new Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
        if (mft != null && mft.ReturnType != typeof(BehaveResult)) mft = null;
        mrt = type.GetMethod(   "ResetStartAnimationAction", BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod,
                                null, new Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
        // Reset hooks must return void, which matches the reset delegates invoked by ResetAgent
        // without using a result.
        if (mrt != null && mrt.ReturnType != typeof(void)) mrt = null;
        // The single-Tree form is tried only when the full form is missing; the flag then records
        // that a short delegate is needed.
        if (mt == null)
        {
            mt = type.GetMethod(    "InitStartAnimationAction", BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod,
                                    null, new Type[] { typeof(Tree) }, null);
            if (mt != null && mt.ReturnType != typeof(BehaveResult)) mt = null;
            iss = !(mt == null);
        }
        if (mft == null)
        {
            mft = type.GetMethod(   "TickStartAnimationAction", BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod,
                                    null, new Type[] { typeof(Tree) }, null);
            if (mft != null && mft.ReturnType != typeof(BehaveResult)) mft = null;
            tss = !(mft == null);
        }
        if (mrt == null)
        {
            mrt = type.GetMethod(   "ResetStartAnimationAction", BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod,
                                    null, new Type[] { typeof(Tree) }, null);
            if (mrt != null && mrt.ReturnType != typeof(void)) mrt = null;
            rss = !(mrt == null);
        }
        // A public, non-indexed BehaveResult property named after the node can supply the tick and
        // reset hooks, but only for hooks no method supplied. There is no property form for init.
        pinfo = type.GetProperty("StartAnimationAction", BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod,
                                null, typeof(BehaveResult), new Type[] {}, null);
        // Check for properties
        if (pinfo != null)
        {
            if (mft == null)
            {
                // GetGetMethod returns null for a missing or non-public getter. mft then stays
                // null, and no tick forward is created even though the flag is set.
                mft = pinfo.GetGetMethod();
                tsp = true;
            }
            if (mrt == null)
            {
                // The property setter becomes the reset forward; ResetAgent later calls it with
                // Success.
                mrt = pinfo.GetSetMethod();
                rsp = true;
            }
        }
        // Create delegates
        if (mt != null)
        {
            // Example: if only InitStartAnimationAction(Tree) exists, the short flag is true and a
            // TickForwardShort is built; if the five-parameter method exists, a full TickForward
            // is built instead.
            if (iss) SetInitForward((int)BLBehaviourLibraryPrehistoric.ActionType.StartAnimation, (TickForwardShort)Delegate.CreateDelegate(typeof(TickForwardShort), target, mt));
            else SetInitForward((int)BLBehaviourLibraryPrehistoric.ActionType.StartAnimation, (TickForward)Delegate.CreateDelegate(typeof(TickForward), target, mt));
        }
        if (mft != null)
        {
            // The property form is checked first, but its flag can only be true when neither
            // method form was found, so the order of these checks does not override a method.
            if (tsp) SetTickForward((int)BLBehaviourLibraryPrehistoric.ActionType.StartAnimation, (TickForwardProperty)Delegate.CreateDelegate(typeof(TickForwardProperty), target, mft));
            else if (tss) SetTickForward((int)BLBehaviourLibraryPrehistoric.ActionType.StartAnimation, (TickForwardShort)Delegate.CreateDelegate(typeof(TickForwardShort), target, mft));
            else SetTickForward((int)BLBehaviourLibraryPrehistoric.ActionType.StartAnimation, (TickForward)Delegate.CreateDelegate(typeof(TickForward), target, mft));
        }
        if (mrt != null)
        {
            if (rsp) SetResetForward((int)BLBehaviourLibraryPrehistoric.ActionType.StartAnimation, (ResetForwardProperty)Delegate.CreateDelegate(typeof(ResetForwardProperty), target, mrt));
            else if (rss) SetResetForward((int)BLBehaviourLibraryPrehistoric.ActionType.StartAnimation, (ResetForwardShort)Delegate.CreateDelegate(typeof(ResetForwardShort), target, mrt));
            else SetResetForward((int)BLBehaviourLibraryPrehistoric.ActionType.StartAnimation, (ResetForward)Delegate.CreateDelegate(typeof(ResetForward), target, mrt));
        }
        // Flags are cleared between nodes. Otherwise a short flag left over from one node,
        // combined with a full-signature method found for the next, would request the wrong
        // delegate type and CreateDelegate would throw.
        iss = false; tss = false; rss = false; tsp = false; rsp = false; 

        // Same lookup sequence for FlyRandomDir: methods InitFlyRandomDirAction,
        // TickFlyRandomDirAction and ResetFlyRandomDirAction, then the property
        // FlyRandomDirAction.
        mt = type.GetMethod(    "InitFlyRandomDirAction", BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod, 
                                null, new Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
        if (mt != null && mt.ReturnType != typeof(BehaveResult)) mt = null;
        mft = type.GetMethod(   "TickFlyRandomDirAction", BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod,
                                null, new Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
        if (mft != null && mft.ReturnType != typeof(BehaveResult)) mft = null;
        mrt = type.GetMethod(   "ResetFlyRandomDirAction", BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod,
                                null, new Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
        if (mrt != null && mrt.ReturnType != typeof(void)) mrt = null;
        if (mt == null)
        {
            mt = type.GetMethod(    "InitFlyRandomDirAction", BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod,
                                    null, new Type[] { typeof(Tree) }, null);
            if (mt != null && mt.ReturnType != typeof(BehaveResult)) mt = null;
            iss = !(mt == null);
        }
        if (mft == null)
        {
            mft = type.GetMethod(   "TickFlyRandomDirAction", BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod,
                                    null, new Type[] { typeof(Tree) }, null);
            if (mft != null && mft.ReturnType != typeof(BehaveResult)) mft = null;
            tss = !(mft == null);
        }
        if (mrt == null)
        {
            mrt = type.GetMethod(   "ResetFlyRandomDirAction", BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod,
                                    null, new Type[] { typeof(Tree) }, null);
            if (mrt != null && mrt.ReturnType != typeof(void)) mrt = null;
            rss = !(mrt == null);
        }
        pinfo = type.GetProperty("FlyRandomDirAction", BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod,
                                null, typeof(BehaveResult), new Type[] {}, null);
        // Check for properties
        if (pinfo != null)
        {
            if (mft == null)
            {
                mft = pinfo.GetGetMethod();
                tsp = true;
            }
            if (mrt == null)
            {
                mrt = pinfo.GetSetMethod();
                rsp = true;
            }
        }
        // Create delegates
        if (mt != null)
        {
            if (iss) SetInitForward((int)BLBehaviourLibraryPrehistoric.ActionType.FlyRandomDir, (TickForwardShort)Delegate.CreateDelegate(typeof(TickForwardShort), target, mt));
            else SetInitForward((int)BLBehaviourLibraryPrehistoric.ActionType.FlyRandomDir, (TickForward)Delegate.CreateDelegate(typeof(TickForward), target, mt));
        }
        if (mft != null)
        {
            if (tsp) SetTickForward((int)BLBehaviourLibraryPrehistoric.ActionType.FlyRandomDir, (TickForwardProperty)Delegate.CreateDelegate(typeof(TickForwardProperty), target, mft));
            else if (tss) SetTickForward((int)BLBehaviourLibraryPrehistoric.ActionType.FlyRandomDir, (TickForwardShort)Delegate.CreateDelegate(typeof(TickForwardShort), target, mft));
            else SetTickForward((int)BLBehaviourLibraryPrehistoric.ActionType.FlyRandomDir, (TickForward)Delegate.CreateDelegate(typeof(TickForward), target, mft));
        }
        if (mrt != null)
        {
            if (rsp) SetResetForward((int)BLBehaviourLibraryPrehistoric.ActionType.FlyRandomDir, (ResetForwardProperty)Delegate.CreateDelegate(typeof(ResetForwardProperty), target, mrt));
            else if (rss) SetResetForward((int)BLBehaviourLibraryPrehistoric.ActionType.FlyRandomDir, (ResetForwardShort)Delegate.CreateDelegate(typeof(ResetForwardShort), target, mrt));
            else SetResetForward((int)BLBehaviourLibraryPrehistoric.ActionType.FlyRandomDir, (ResetForward)Delegate.CreateDelegate(typeof(ResetForward), target, mrt));
        }
        iss = false; tss = false; rss = false; tsp = false; rsp = false; 

        // Same lookup sequence for StopFlying: methods InitStopFlyingAction, TickStopFlyingAction
        // and ResetStopFlyingAction, then the property StopFlyingAction.
        mt = type.GetMethod(    "InitStopFlyingAction", BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod, 
                                null, new Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
        if (mt != null && mt.ReturnType != typeof(BehaveResult)) mt = null;
        mft = type.GetMethod(   "TickStopFlyingAction", BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod,
                                null, new Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
        if (mft != null && mft.ReturnType != typeof(BehaveResult)) mft = null;
        mrt = type.GetMethod(   "ResetStopFlyingAction", BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod,
                                null, new Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
        if (mrt != null && mrt.ReturnType != typeof(void)) mrt = null;
        if (mt == null)
        {
            mt = type.GetMethod(    "InitStopFlyingAction", BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod,
                                    null, new Type[] { typeof(Tree) }, null);
            if (mt != null && mt.ReturnType != typeof(BehaveResult)) mt = null;
            iss = !(mt == null);
        }
        if (mft == null)
        {
            mft = type.GetMethod(   "TickStopFlyingAction", BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod,
                                    null, new Type[] { typeof(Tree) }, null);
            if (mft != null && mft.ReturnType != typeof(BehaveResult)) mft = null;
            tss = !(mft == null);
        }
        if (mrt == null)
        {
            mrt = type.GetMethod(   "ResetStopFlyingAction", BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod,
                                    null, new Type[] { typeof(Tree) }, null);
            if (mrt != null && mrt.ReturnType != typeof(void)) mrt = null;
            rss = !(mrt == null);
        }
        pinfo = type.GetProperty("StopFlyingAction", BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod,
                                null, typeof(BehaveResult), new Type[] {}, null);
        // Check for properties
        if (pinfo != null)
        {
            if (mft == null)
            {
                mft = pinfo.GetGetMethod();
                tsp = true;
            }
            if (mrt == null)
            {
                mrt = pinfo.GetSetMethod();
                rsp = true;
            }
        }
        // Create delegates
        if (mt != null)
        {
            if (iss) SetInitForward((int)BLBehaviourLibraryPrehistoric.ActionType.StopFlying, (TickForwardShort)Delegate.CreateDelegate(typeof(TickForwardShort), target, mt));
            else SetInitForward((int)BLBehaviourLibraryPrehistoric.ActionType.StopFlying, (TickForward)Delegate.CreateDelegate(typeof(TickForward), target, mt));
        }
        if (mft != null)
        {
            if (tsp) SetTickForward((int)BLBehaviourLibraryPrehistoric.ActionType.StopFlying, (TickForwardProperty)Delegate.CreateDelegate(typeof(TickForwardProperty), target, mft));
            else if (tss) SetTickForward((int)BLBehaviourLibraryPrehistoric.ActionType.StopFlying, (TickForwardShort)Delegate.CreateDelegate(typeof(TickForwardShort), target, mft));
            else SetTickForward((int)BLBehaviourLibraryPrehistoric.ActionType.StopFlying, (TickForward)Delegate.CreateDelegate(typeof(TickForward), target, mft));
        }
        if (mrt != null)
        {
            if (rsp) SetResetForward((int)BLBehaviourLibraryPrehistoric.ActionType.StopFlying, (ResetForwardProperty)Delegate.CreateDelegate(typeof(ResetForwardProperty), target, mrt));
            else if (rss) SetResetForward((int)BLBehaviourLibraryPrehistoric.ActionType.StopFlying, (ResetForwardShort)Delegate.CreateDelegate(typeof(ResetForwardShort), target, mrt));
            else SetResetForward((int)BLBehaviourLibraryPrehistoric.ActionType.StopFlying, (ResetForward)Delegate.CreateDelegate(typeof(ResetForward), target, mrt));
        }
        iss = false; tss = false; rss = false; tsp = false; rsp = false; 
        // Decorator hooks use the suffix Decorator instead of Action: InitDurationDecorator,
        // TickDurationDecorator, ResetDurationDecorator and the property DurationDecorator. The
        // rest of the sequence is unchanged.
        mt = type.GetMethod(    "InitDurationDecorator", BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod, 
                                null, new Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
        if (mt != null && mt.ReturnType != typeof(BehaveResult)) mt = null;
        mft = type.GetMethod(   "TickDurationDecorator", BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod,
                                null, new Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
        if (mft != null && mft.ReturnType != typeof(BehaveResult)) mft = null;
        mrt = type.GetMethod(   "ResetDurationDecorator", BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod,
                                null, new Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
        if (mrt != null && mrt.ReturnType != typeof(void)) mrt = null;
        if (mt == null)
        {
            mt = type.GetMethod(    "InitDurationDecorator", BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod,
                                    null, new Type[] { typeof(Tree) }, null);
            if (mt != null && mt.ReturnType != typeof(BehaveResult)) mt = null;
            iss = !(mt == null);
        }
        if (mft == null)
        {
            mft = type.GetMethod(   "TickDurationDecorator", BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod,
                                    null, new Type[] { typeof(Tree) }, null);
            if (mft != null && mft.ReturnType != typeof(BehaveResult)) mft = null;
            tss = !(mft == null);
        }
        if (mrt == null)
        {
            mrt = type.GetMethod(   "ResetDurationDecorator", BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod,
                                    null, new Type[] { typeof(Tree) }, null);
            if (mrt != null && mrt.ReturnType != typeof(void)) mrt = null;
            rss = !(mrt == null);
        }
        pinfo = type.GetProperty("DurationDecorator", BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod,
                                null, typeof(BehaveResult), new Type[] {}, null);
        // Check for properties
        if (pinfo != null)
        {
            if (mft == null)
            {
                mft = pinfo.GetGetMethod();
                tsp = true;
            }
            if (mrt == null)
            {
                mrt = pinfo.GetSetMethod();
                rsp = true;
            }
        }
        // Create delegates
        if (mt != null)
        {
            if (iss) SetInitForward((int)BLBehaviourLibraryPrehistoric.DecoratorType.Duration, (TickForwardShort)Delegate.CreateDelegate(typeof(TickForwardShort), target, mt));
            else SetInitForward((int)BLBehaviourLibraryPrehistoric.DecoratorType.Duration, (TickForward)Delegate.CreateDelegate(typeof(TickForward), target, mt));
        }
        if (mft != null)
        {
            if (tsp) SetTickForward((int)BLBehaviourLibraryPrehistoric.DecoratorType.Duration, (TickForwardProperty)Delegate.CreateDelegate(typeof(TickForwardProperty), target, mft));
            else if (tss) SetTickForward((int)BLBehaviourLibraryPrehistoric.DecoratorType.Duration, (TickForwardShort)Delegate.CreateDelegate(typeof(TickForwardShort), target, mft));
            else SetTickForward((int)BLBehaviourLibraryPrehistoric.DecoratorType.Duration, (TickForward)Delegate.CreateDelegate(typeof(TickForward), target, mft));
        }
        if (mrt != null)
        {
            if (rsp) SetResetForward((int)BLBehaviourLibraryPrehistoric.DecoratorType.Duration, (ResetForwardProperty)Delegate.CreateDelegate(typeof(ResetForwardProperty), target, mrt));
            else if (rss) SetResetForward((int)BLBehaviourLibraryPrehistoric.DecoratorType.Duration, (ResetForwardShort)Delegate.CreateDelegate(typeof(ResetForwardShort), target, mrt));
            else SetResetForward((int)BLBehaviourLibraryPrehistoric.DecoratorType.Duration, (ResetForward)Delegate.CreateDelegate(typeof(ResetForward), target, mrt));
        }
        iss = false; tss = false; rss = false; tsp = false; rsp = false; 
        // Same decorator lookup for IfGrounded: InitIfGroundedDecorator, TickIfGroundedDecorator,
        // ResetIfGroundedDecorator and the property IfGroundedDecorator.
        mt = type.GetMethod(    "InitIfGroundedDecorator", BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod, 
                                null, new Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
        if (mt != null && mt.ReturnType != typeof(BehaveResult)) mt = null;
        mft = type.GetMethod(   "TickIfGroundedDecorator", BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod,
                                null, new Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
        if (mft != null && mft.ReturnType != typeof(BehaveResult)) mft = null;
        mrt = type.GetMethod(   "ResetIfGroundedDecorator", BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod,
                                null, new Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
        if (mrt != null && mrt.ReturnType != typeof(void)) mrt = null;
        if (mt == null)
        {
            mt = type.GetMethod(    "InitIfGroundedDecorator", BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod,
                                    null, new Type[] { typeof(Tree) }, null);
            if (mt != null && mt.ReturnType != typeof(BehaveResult)) mt = null;
            iss = !(mt == null);
        }
        if (mft == null)
        {
            mft = type.GetMethod(   "TickIfGroundedDecorator", BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod,
                                    null, new Type[] { typeof(Tree) }, null);
            if (mft != null && mft.ReturnType != typeof(BehaveResult)) mft = null;
            tss = !(mft == null);
        }
        if (mrt == null)
        {
            mrt = type.GetMethod(   "ResetIfGroundedDecorator", BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod,
                                    null, new Type[] { typeof(Tree) }, null);
            if (mrt != null && mrt.ReturnType != typeof(void)) mrt = null;
            rss = !(mrt == null);
        }
        pinfo = type.GetProperty("IfGroundedDecorator", BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod,
                                null, typeof(BehaveResult), new Type[] {}, null);
        // Check for properties
        if (pinfo != null)
        {
            if (mft == null)
            {
                mft = pinfo.GetGetMethod();
                tsp = true;
            }
            if (mrt == null)
            {
                mrt = pinfo.GetSetMethod();
                rsp = true;
            }
        }
        // Create delegates
        if (mt != null)
        {
            if (iss) SetInitForward((int)BLBehaviourLibraryPrehistoric.DecoratorType.IfGrounded, (TickForwardShort)Delegate.CreateDelegate(typeof(TickForwardShort), target, mt));
            else SetInitForward((int)BLBehaviourLibraryPrehistoric.DecoratorType.IfGrounded, (TickForward)Delegate.CreateDelegate(typeof(TickForward), target, mt));
        }
        if (mft != null)
        {
            if (tsp) SetTickForward((int)BLBehaviourLibraryPrehistoric.DecoratorType.IfGrounded, (TickForwardProperty)Delegate.CreateDelegate(typeof(TickForwardProperty), target, mft));
            else if (tss) SetTickForward((int)BLBehaviourLibraryPrehistoric.DecoratorType.IfGrounded, (TickForwardShort)Delegate.CreateDelegate(typeof(TickForwardShort), target, mft));
            else SetTickForward((int)BLBehaviourLibraryPrehistoric.DecoratorType.IfGrounded, (TickForward)Delegate.CreateDelegate(typeof(TickForward), target, mft));
        }
        if (mrt != null)
        {
            if (rsp) SetResetForward((int)BLBehaviourLibraryPrehistoric.DecoratorType.IfGrounded, (ResetForwardProperty)Delegate.CreateDelegate(typeof(ResetForwardProperty), target, mrt));
            else if (rss) SetResetForward((int)BLBehaviourLibraryPrehistoric.DecoratorType.IfGrounded, (ResetForwardShort)Delegate.CreateDelegate(typeof(ResetForwardShort), target, mrt));
            else SetResetForward((int)BLBehaviourLibraryPrehistoric.DecoratorType.IfGrounded, (ResetForward)Delegate.CreateDelegate(typeof(ResetForward), target, mrt));
        }
    }


	/// <summary>
	/// Init flag for node 1. The action ticks clear their flag while Running and set it back when
	/// they finish; the decorator ticks clear theirs on Running paths, and only their resets
	/// restore true.
	/// </summary>
	private bool init1 = true;

	/// <summary>
	/// Init flag for decorator 20, passed to every dispatch of that node.
	/// </summary>
	private bool init2 = true;

	/// <summary>
	/// Init flag for action 15, the child of decorator 20.
	/// </summary>
	private bool init3 = true;

	/// <summary>
	/// Init flag for decorator 28.
	/// </summary>
	private bool init4 = true;

	/// <summary>
	/// Init flag for action 16, the child of decorator 28.
	/// </summary>
	private bool init5 = true;

	/// <summary>
	/// Position in the root sequence: 0 for node 1, 1 for the decorator 20 subtree, 2 for the
	/// decorator 28 subtree. Any other value is treated as finished by Tick0's default case.
	/// </summary>
	private int idx0;

	/// <summary>
	/// Reset guards: each is set when its TickN runs and cleared by its ResetN. A reset therefore
	/// calls ResetAgent only for nodes ticked since their last reset, and repeated resets do
	/// nothing more.
	/// </summary>
	private bool rst0;
	private bool rst1;
	private bool rst2;
	private bool rst3;
	private bool rst4;
	private bool rst5;

	/// <summary>
	/// Root sequence over three children: a child's Success advances idx0, Failure resets
	/// everything and fails, and Running is passed up. Trace: node 1 succeeds, idx0 becomes 1, and
	/// Tick0 recurses to tick the decorator 20 subtree in the same call. Later that subtree
	/// succeeds, idx0 becomes 2 and Running is returned, so the third child starts on the next
	/// tick. Its Success makes idx0 3, resets the sequence and returns Success.
	/// </summary>
	private BehaveResult Tick0(IAgent agent, Tree sender, object data)
	{
		// Marks the sequence as ticked so that Reset0 will clear it later.
		rst0 = true;
		switch (idx0)
		{
			case 0:
			{
				BehaveResult r = Tick1(agent, sender, data);
				switch (r)
				{
					case BehaveResult.Success:
					{
						// Increase sequence index beyond bounds
						idx0++;
						// 3 is the child count, so reaching it means every child has succeeded.
						if (idx0 >= 3)
						{
							Reset0(agent, sender, data);
							return BehaveResult.Success;
						}
						else
						{
							// Only the first child's success continues within the same call; after
							// the second child succeeds, the sequence waits for the next tick.
							if (idx0 - 1 == 0)
							{
								return Tick0(agent, sender, data);
							}
							return BehaveResult.Running;
						}
					}
					case BehaveResult.Failure:
					{
						// A failing child aborts the sequence: Reset0 rewinds idx0 to 0 and resets
						// all three children, and its guards turn the resets of untouched children
						// into no-ops.
						Reset0(agent, sender, data);
						return BehaveResult.Failure;
					}
					case BehaveResult.Running: return BehaveResult.Running;
				}
				break;
			}
			case 1:
			{
				// The second child is the decorator 20 subtree; action 15 is reached only through
				// Tick2.
				BehaveResult r = Tick2(agent, sender, data);
				switch (r)
				{
					case BehaveResult.Success:
					{
						// Increase sequence index beyond bounds
						idx0++;
						if (idx0 >= 3)
						{
							Reset0(agent, sender, data);
							return BehaveResult.Success;
						}
						else
						{
							if (idx0 - 1 == 0)
							{
								return Tick0(agent, sender, data);
							}
							return BehaveResult.Running;
						}
					}
					case BehaveResult.Failure:
					{
						Reset0(agent, sender, data);
						return BehaveResult.Failure;
					}
					case BehaveResult.Running: return BehaveResult.Running;
				}
				break;
			}
			case 2:
			{
				// The third child is the decorator 28 subtree, which in turn ticks action 16.
				BehaveResult r = Tick4(agent, sender, data);
				switch (r)
				{
					case BehaveResult.Success:
					{
						// Increase sequence index beyond bounds
						idx0++;
						if (idx0 >= 3)
						{
							Reset0(agent, sender, data);
							return BehaveResult.Success;
						}
						else
						{
							if (idx0 - 1 == 0)
							{
								return Tick0(agent, sender, data);
							}
							return BehaveResult.Running;
						}
					}
					case BehaveResult.Failure:
					{
						Reset0(agent, sender, data);
						return BehaveResult.Failure;
					}
					case BehaveResult.Running: return BehaveResult.Running;
				}
				break;
			}
			default:
			{
				// An idx0 outside 0 to 2 counts as a completed sequence: it is reset and reports
				// Success.
				Reset0(agent, sender, data);
				return BehaveResult.Success;
			}
		}
		// Reached only if a child returns a value other than Success, Failure or Running; that
		// value is then reported as Running.
		return BehaveResult.Running;
	}

	private void Reset0(IAgent agent, Tree sender, object data)
	{
		if (!rst0) return;
		idx0 = 0; // If it is interrupted, the children will have to return to their root nodes.
		// Children are reset in the order 1, 2, 4; Reset3 and Reset5 are reached through Reset2
		// and Reset4.
		Reset1(agent, sender, data);
		Reset2(agent, sender, data);
		Reset4(agent, sender, data);
		rst0 = false;
	}

	private BehaveResult Tick1(IAgent agent, Tree sender, object data)
	{
		// Declare children result droplet
		BehaveResult result;
		rst1 = true;
		// Dispatch goes through sender, not this, so when this tree runs inside a parent tree, the
		// parent's TickAgent and forwards handle node 1. The string "Fly" and the float 0 are
		// handed to the forward unchanged.
		result = sender.TickAgent(agent, 1, init1, sender, "Fly", 0.000000f, data);
		// Records id 1 on the sender as the last ticked action; the setter casts it to ActionType.
		sender.LastTickedAction = 1;
		// While Running, init1 stays false so later ticks skip the init forward; any other result
		// sets it back to true.
		init1 = result == BehaveResult.Running ? false : true;
		switch (result)
		{
			case BehaveResult.Success:
			{
				// A finished action is reset immediately, so its reset forward runs and its next
				// entry starts fresh.
				Reset1(agent, sender, data);
				return BehaveResult.Success;
			}
			case BehaveResult.Failure:
			{
				Reset1(agent, sender, data);
				return BehaveResult.Failure;
			}
		}
		// Running, or any other value, is reported to the sequence as Running.
		return BehaveResult.Running;
	}

	private void Reset1(IAgent agent, Tree sender, object data)
	{
		// Skipped when node 1 has not been ticked since its last reset, so ResetAgent is not
		// called twice.
		if (!rst1) return;
		init1 = true;
		// The reset goes through the sender with the same string and float used for ticking.
		sender.ResetAgent(agent, 1, sender, "Fly", 0.000000f, data);
		rst1 = false;
	}

	private BehaveResult Tick2(IAgent agent, Tree sender, object data)
	{
		// Declare children result droplet
		BehaveResult result;
		rst2 = true;
		// Decorator 20 is dispatched with float parameter 0.3 and an empty string; its result
		// decides whether and how action 15 is ticked.
		result = sender.TickAgent(agent, 20, init2, sender, "", 0.300000f, data);
		sender.LastTickedDecorator = 20;
		switch (result)
		{
			// On decorator Success the child is ticked once, and the child's final result becomes
			// this subtree's result.
			case BehaveResult.Success:
			{
				BehaveResult r = Tick3(agent, sender, data);
				switch (r)
				{
					case BehaveResult.Success:
					{
						Reset2(agent, sender, data);
						return BehaveResult.Success;
					}
					case BehaveResult.Failure:
					{
						Reset2(agent, sender, data);
						return BehaveResult.Failure;
					}
					default:
					{
						// The child is still running, so init2 stays false and the decorator is
						// not entered fresh on the next tick.
						init2 = false;
						return BehaveResult.Running;
					}
				}
			}
			case BehaveResult.Failure:
			{
				// A decorator Failure is reported upward as Success without ticking the child, so
				// the root sequence advances past this step.
				Reset2(agent, sender, data);
				return BehaveResult.Success;
			}
			default:
			{
				// Any other decorator result, such as Running, ticks the child on every call and
				// keeps the subtree Running. Example: decorator Running and child Success means
				// the child is reset and Running is returned; on the next tick the child is
				// entered again with init3 true.
				switch (Tick3(agent, sender, data))
				{
					case BehaveResult.Success:
					case BehaveResult.Failure:
					{
						// Tick3 has already reset itself on completion, so this call stops at the
						// rst3 guard and the child remains ready for a fresh entry.
						Reset3(agent, sender, data);
						break;
					}
				}
				init2 = false;
				return BehaveResult.Running;
			}
		}
	}

	private void Reset2(IAgent agent, Tree sender, object data)
	{
		// Skipped unless decorator 20 was ticked since its last reset.
		if (!rst2) return;
		init2 = true;
		// The decorator is reset before its child, both through the sender and with the parameters
		// used for ticking.
		sender.ResetAgent(agent, 20, sender, "", 0.300000f, data);
		Reset3(agent, sender, data);
		rst2 = false;
	}

	private BehaveResult Tick3(IAgent agent, Tree sender, object data)
	{
		// Declare children result droplet
		BehaveResult result;
		rst3 = true;
		// Action 15 is dispatched with float 1.0 and an empty string; it is ticked only from
		// Tick2.
		result = sender.TickAgent(agent, 15, init3, sender, "", 1.000000f, data);
		sender.LastTickedAction = 15;
		// Same init-flag rule as node 1: false while Running, true otherwise.
		init3 = result == BehaveResult.Running ? false : true;
		switch (result)
		{
			case BehaveResult.Success:
			{
				// A finished action 15 is reset at once; Tick2 then passes the result on, or, on
				// its Running path, keeps looping the child.
				Reset3(agent, sender, data);
				return BehaveResult.Success;
			}
			case BehaveResult.Failure:
			{
				Reset3(agent, sender, data);
				return BehaveResult.Failure;
			}
		}
		return BehaveResult.Running;
	}

	private void Reset3(IAgent agent, Tree sender, object data)
	{
		// Skipped unless action 15 was ticked since its last reset, which also makes the extra
		// Reset3 call in Tick2 harmless.
		if (!rst3) return;
		init3 = true;
		sender.ResetAgent(agent, 15, sender, "", 1.000000f, data);
		rst3 = false;
	}

	private BehaveResult Tick4(IAgent agent, Tree sender, object data)
	{
		// Declare children result droplet
		BehaveResult result;
		rst4 = true;
		// Decorator 28 is dispatched with float 0 and an empty string; it applies the same rules
		// to action 16 that Tick2 applies to action 15.
		result = sender.TickAgent(agent, 28, init4, sender, "", 0.000000f, data);
		sender.LastTickedDecorator = 28;
		switch (result)
		{
			case BehaveResult.Success:
			{
				// On decorator Success, action 16's final result decides the last step, and its
				// Success makes the root sequence succeed.
				BehaveResult r = Tick5(agent, sender, data);
				switch (r)
				{
					case BehaveResult.Success:
					{
						Reset4(agent, sender, data);
						return BehaveResult.Success;
					}
					case BehaveResult.Failure:
					{
						Reset4(agent, sender, data);
						return BehaveResult.Failure;
					}
					default:
					{
						// The child is still running, so init4 stays false and the decorator keeps
						// its current entry.
						init4 = false;
						return BehaveResult.Running;
					}
				}
			}
			case BehaveResult.Failure:
			{
				// As with decorator 20, a decorator Failure becomes Success for the sequence, and
				// action 16 is not ticked.
				Reset4(agent, sender, data);
				return BehaveResult.Success;
			}
			default:
			{
				// Any other decorator result ticks action 16 each call; a finished child is reset
				// so it restarts, and the subtree stays Running.
				switch (Tick5(agent, sender, data))
				{
					case BehaveResult.Success:
					case BehaveResult.Failure:
					{
						Reset5(agent, sender, data);
						break;
					}
				}
				init4 = false;
				return BehaveResult.Running;
			}
		}
	}

	private void Reset4(IAgent agent, Tree sender, object data)
	{
		// Skipped unless decorator 28 was ticked since its last reset.
		if (!rst4) return;
		init4 = true;
		// The decorator is reset first, then action 16 through Reset5.
		sender.ResetAgent(agent, 28, sender, "", 0.000000f, data);
		Reset5(agent, sender, data);
		rst4 = false;
	}

	private BehaveResult Tick5(IAgent agent, Tree sender, object data)
	{
		// Declare children result droplet
		BehaveResult result;
		rst5 = true;
		// Action 16 is dispatched with an empty string and float 0; it is ticked only from Tick4.
		result = sender.TickAgent(agent, 16, init5, sender, "", 0.000000f, data);
		sender.LastTickedAction = 16;
		// Same init-flag rule: false while Running, true once the action returns anything else.
		init5 = result == BehaveResult.Running ? false : true;
		switch (result)
		{
			case BehaveResult.Success:
			{
				// A finished action 16 is reset at once so its reset forward runs before Tick4
				// reports the result.
				Reset5(agent, sender, data);
				return BehaveResult.Success;
			}
			case BehaveResult.Failure:
			{
				Reset5(agent, sender, data);
				return BehaveResult.Failure;
			}
		}
		return BehaveResult.Running;
	}

	private void Reset5(IAgent agent, Tree sender, object data)
	{
		// Skipped unless action 16 was ticked since its last reset.
		if (!rst5) return;
		init5 = true;
		// The reset goes through the sender with the same empty string and float 0 used when
		// ticking.
		sender.ResetAgent(agent, 16, sender, "", 0.000000f, data);
		rst5 = false;
	}

}
