/*
 * Runs a two-step behaviour tree for an agent. It is a sequence that first ticks action ID 1 with
 * the string parameter "run" and, once that succeeds, ticks action ID 8 on later ticks. Tick
 * drives the private Tick0, Tick1 and Tick2 chain, which calls back into the sender's TickAgent
 * and ResetAgent. When the sender is this tree, those methods send each action ID to a registered
 * forward delegate, to a method on a BABehaviourLibrary_BehaviourImpl agent, or to the agent's own
 * Tick and Reset. Forwards are stored per ID in several signature flavours, set by the Set*Forward
 * overloads or found by name through ReflectForwards. Progress across ticks lives in idx0, the
 * init1 and init2 flags and the rst guards, so a running action resumes on the next Tick.
 */
using Behave.Runtime;
/// <summary>
/// Overrides the Behave.Runtime.Tree members. The sender passed to Tick decides whose TickAgent and
/// ResetAgent the action IDs go through, so when another tree is the sender, that tree receives IDs
/// 1 and 8 instead of this one.
/// </summary>
public class BTBehaviourLibraryC0T22
    : Behave.Runtime.Tree {
    /// <summary>
    /// Set from Behave.Runtime.Resources.Time at the start of each Tick call.
    /// </summary>
    private float lastTickTime;

    /// <summary>
    /// Integer value of whichever of the LastTickedAction or LastTickedDecorator setters ran most
    /// recently. Reset clears the typed fields directly and leaves this one unchanged.
    /// </summary>
    private int lastTicked;

    /// <summary>
    /// Copy of the init argument of the latest TickAgent call, exposed through TickInit. It is not
    /// cleared when TickAgent returns, so it keeps that value until the next call.
    /// </summary>
    private bool m_Init;

    /// <summary>
    /// Forward delegates for action ID 1. The AIF pair runs on an init tick, the ATF trio on every
    /// tick and the ARF trio on reset. The setters keep at most one delegate of each group
    /// non-null, and TickAgent and ResetAgent try them in the order full, short, then property.
    /// </summary>
    private Behave.Runtime.TickForward AIFStartAnimation;

    private Behave.Runtime.TickForwardShort AIFSStartAnimation;

    private Behave.Runtime.TickForward ATFStartAnimation;

    private Behave.Runtime.TickForwardShort ATFSStartAnimation;

    private Behave.Runtime.TickForwardProperty ATFPStartAnimation;

    private Behave.Runtime.ResetForward ARFStartAnimation;

    private Behave.Runtime.ResetForwardShort ARFSStartAnimation;

    private Behave.Runtime.ResetForwardProperty ARFPStartAnimation;

    /// <summary>
    /// Same layout as the StartAnimation group, used for action ID 8.
    /// </summary>
    private Behave.Runtime.TickForward AIFEvadePlayer;

    private Behave.Runtime.TickForwardShort AIFSEvadePlayer;

    private Behave.Runtime.TickForward ATFEvadePlayer;

    private Behave.Runtime.TickForwardShort ATFSEvadePlayer;

    private Behave.Runtime.TickForwardProperty ATFPEvadePlayer;

    private Behave.Runtime.ResetForward ARFEvadePlayer;

    private Behave.Runtime.ResetForwardShort ARFSEvadePlayer;

    private Behave.Runtime.ResetForwardProperty ARFPEvadePlayer;

    /// <summary>
    /// Position of the sequence in Tick0: 0 runs Tick1 (ID 1) and 1 runs Tick2 (ID 8). It advances
    /// when a child returns Success and goes back to 0 in Reset0.
    /// </summary>
    private int idx0;

    /// <summary>
    /// Set on every Tick0 call and cleared by Reset0, so Reset0 does its work only once after the
    /// sequence has been ticked. A second Reset0, such as the one reached through Tick after Tick0
    /// has already reset, returns at once.
    /// </summary>
    private bool rst0;

    /// <summary>
    /// Same guard for Reset1. It is set when Tick1 ticks ID 1 and cleared once ResetAgent for ID 1
    /// has been issued.
    /// </summary>
    private bool rst1;

    /// <summary>
    /// Same guard for Reset2 and action ID 8.
    /// </summary>
    private bool rst2;

    /// <summary>
    /// Gives the tracking fields the same starting values as their initializers, then runs
    /// Core.Init and the base Init for the agent. If reflectAgent is true, it then binds the
    /// forwards found on the agent object itself.
    /// </summary>
    internal BTBehaviourLibraryC0T22(Behave.Runtime.IAgent agent, bool reflectAgent) {
        activeComponent = -1;
        activeID = -1;
        activeContext = BLBehaviourLibrary.ContextType.@Unknown;
        lastTickedAction = BLBehaviourLibrary.ActionType.@Unknown;
        lastTickedDecorator = BLBehaviourLibrary.DecoratorType.@Unknown;
        init1 = true;
        init2 = true;
        Behave.Runtime.Core.Init();
        Init(agent);
        if (reflectAgent) {
            // Forwards are looked up on the agent instance. Methods found this way become
            // delegates, which TickAgent and ResetAgent try before the
            // BABehaviourLibrary_BehaviourImpl fallback calls.
            ReflectForwards(agent);
        }
    }

    /// <summary>
    /// Same as the two-argument constructor with reflectAgent true, so this overload always
    /// reflects forwards from the agent.
    /// </summary>
    internal BTBehaviourLibraryC0T22(Behave.Runtime.IAgent agent)
        : this(agent, true) {
    }

    /// <summary>
    /// These initializers hold the same values the agent constructor assigns. The parameterless
    /// constructor relies on them alone, since it neither calls Init nor reflects forwards.
    /// </summary>
    private int activeComponent = -1;

    /// <summary>
    /// ID of the action currently being handled by TickAgent or ResetAgent. Each return path of
    /// those methods sets it back to -1.
    /// </summary>
    private int activeID = -1;

    /// <summary>
    /// Copied from the sender's ActiveContext on each Tick and set back to Unknown by Reset.
    /// </summary>
    private BLBehaviourLibrary.ContextType activeContext = BLBehaviourLibrary.ContextType.@Unknown;

    private BLBehaviourLibrary.ActionType lastTickedAction = BLBehaviourLibrary.ActionType.@Unknown;

    private BLBehaviourLibrary.DecoratorType lastTickedDecorator = BLBehaviourLibrary.DecoratorType.@Unknown;

    /// <summary>
    /// True when the next tick of ID 1 should be an init tick. It is true at the start and after
    /// Reset1, and false while ID 1 keeps returning Running. init2 plays the same role for ID 8.
    /// </summary>
    private bool init1 = true;

    private bool init2 = true;

    /// <summary>
    /// Creates a tree with no agent. Only Core.Init runs, so no forwards exist until
    /// ReflectForwards or the Set*Forward methods are called.
    /// </summary>
    internal BTBehaviourLibraryC0T22() {
        Behave.Runtime.Core.Init();
    }

    /// <summary>
    /// Gets the active context of this behaviour tree.
    /// </summary>
    public override int ActiveContext {
        // Returns the context copied from the sender in the latest Tick, or Unknown as an int
        // before any tick and after Reset.
        get {
            return (int)(activeContext);
        }
    }

    /// <summary>
    /// Gets the update frequency of this tree.
    /// </summary>
    public override float Frequency {
        get {
            return 0f;
        }
    }

    /// <summary>
    /// Sets the last executed action.
    /// </summary>
    public override int LastTickedAction {
        set {
            // A C# enum cast accepts any int, so the value is stored as given. Tick1 and Tick2
            // pass 1 and 8 here.
            lastTickedAction = (BLBehaviourLibrary.ActionType)((int)(value));
            // lastTicked is shared with the LastTickedDecorator setter, so it holds the int of
            // whichever setter ran last.
            lastTicked = (int)lastTickedAction;
        }
    }

    /// <summary>
    /// Sets the last executed decorator.
    /// </summary>
    public override int LastTickedDecorator {
        set {
            // Overwrites the same lastTicked field that LastTickedAction writes.
            lastTickedDecorator = (BLBehaviourLibrary.DecoratorType)((int)(value));
            lastTicked = (int)lastTickedDecorator;
        }
    }

    /// <summary>
    /// Gets the name of this tree.
    /// </summary>
    public override string Name {
        get {
            return "MOB.SkeletonsEvade";
        }
    }

    /// <summary>
    /// Gets the name of this tree as string.
    /// </summary>
    public override string ToString() {
        return Name;
    }

    /// <summary>
    /// Gets a value indicating whether the current agent tick is an initializing one.
    /// </summary>
    public override bool TickInit {
        get {
            return m_Init;
        }
    }

    /// <summary>
    /// Gets the the data of the asset that was used to create this behaviour instance.
    /// </summary>
    public override object AssetData {
        get {
            // This tree keeps no asset object, so it returns null.
            return null;
        }
    }

    /// <summary>
    /// Ticks the tree for the given agent.
    /// </summary>
    /// <param name="agent">The AI agent to be ticked.</param>
    /// <param name="sender">The tree that issued the tick.</param>
    /// <param name="data">The data.</param>
    public override Behave.Runtime.BehaveResult Tick(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
        // Taken before Tick0, so any code that reads this tree's ActiveContext during the tick
        // sees the sender's value.
        activeContext = (BLBehaviourLibrary.ContextType)sender.ActiveContext;
        lastTickTime = Behave.Runtime.Resources.Time;
        Behave.Runtime.BehaveResult res = Tick0(agent, sender, data);
        // Only a finished result with this tree as the sender triggers Reset here; with another
        // sender no Reset is made. Tick0 already calls Reset0 on Success and Failure, so this
        // Reset mostly clears lastTickedAction, lastTickedDecorator and activeContext, and its
        // Reset0 returns early on the rst0 guard.
        if (((res != Behave.Runtime.BehaveResult.Running) 
                    && (sender == this))) {
            Reset(agent, sender, data);
        }
        return res;
    }

    /// <summary>
    /// Clears the typed tracking fields and then resets the sequence. Reset0 does nothing unless
    /// Tick0 has run since the last reset.
    /// </summary>
    public override void Reset(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
        lastTickedAction = BLBehaviourLibrary.ActionType.@Unknown;
        lastTickedDecorator = BLBehaviourLibrary.DecoratorType.@Unknown;
        activeContext = BLBehaviourLibrary.ContextType.@Unknown;
        Reset0(agent, sender, data);
    }

    /// <summary>
    /// Runs one action ID for the agent. For IDs 1 and 8, an init tick first calls the full or
    /// short init forward, or else the agent's Init method when the agent is a
    /// BABehaviourLibrary_BehaviourImpl. Only a Failure from that step ends the call early. The
    /// tick step then uses the first non-null of the full, short and property tick forwards, or
    /// else the agent's Tick method.
    /// </summary>
    public override Behave.Runtime.BehaveResult TickAgent(Behave.Runtime.IAgent agent, int id, bool init, Behave.Runtime.Tree sender, string stringParameter, float floatParameter, object data) {
        activeID = id;
        // Stored before any forward runs, so callbacks reading TickInit see this call's init flag.
        m_Init = init;
        switch (id) {
            case 1: {
                if (init) {
                    if ((AIFStartAnimation != null)) {
                        // Running or Success from the init forward lets the method go on to the
                        // tick step within the same call.
                        if ((AIFStartAnimation(sender, stringParameter, floatParameter, agent, data) == Behave.Runtime.BehaveResult.Failure)) {
                            activeID = -1;
                            return Behave.Runtime.BehaveResult.Failure;
                        }
                    }
                    else if ((AIFSStartAnimation != null)) {
                        if ((AIFSStartAnimation(sender) == Behave.Runtime.BehaveResult.Failure)) {
                            activeID = -1;
                            return Behave.Runtime.BehaveResult.Failure;
                        }
                    }
                    else {
                        // With no init forward and an agent of another type, no init call is made
                        // at all, and the tick step still runs.
                        if ((agent is BABehaviourLibrary_BehaviourImpl)) {
                            if ((((BABehaviourLibrary_BehaviourImpl)agent).InitStartAnimationAction(sender, stringParameter, floatParameter, agent, data) == Behave.Runtime.BehaveResult.Failure)) {
                                activeID = -1;
                                return Behave.Runtime.BehaveResult.Failure;
                            }
                        }
                    }
                }
                if ((ATFStartAnimation != null)) {
                    Behave.Runtime.BehaveResult tickResult = ATFStartAnimation(sender, stringParameter, floatParameter, agent, data);
                    activeID = -1;
                    return tickResult;
                }
                else if ((ATFSStartAnimation != null)) {
                    Behave.Runtime.BehaveResult tickResult = ATFSStartAnimation(sender);
                    activeID = -1;
                    return tickResult;
                }
                else if ((ATFPStartAnimation != null)) {
                    // The property flavour takes no arguments and reads the bound getter, so
                    // sender, the parameters and data are not passed on.
                    Behave.Runtime.BehaveResult tickResult = ATFPStartAnimation();
                    activeID = -1;
                    return tickResult;
                }
                else {
                    // If this type check fails, the switch breaks and the generic agent.Tick below
                    // runs instead.
                    if ((agent is BABehaviourLibrary_BehaviourImpl)) {
                        Behave.Runtime.BehaveResult tickResult = ((BABehaviourLibrary_BehaviourImpl)agent).TickStartAnimationAction(sender, stringParameter, floatParameter, agent, data);
                        activeID = -1;
                        return tickResult;
                    }
                }
                break;
            }
            // Same steps as ID 1, using the EvadePlayer forwards and agent methods.
            case 8: {
                if (init) {
                    if ((AIFEvadePlayer != null)) {
                        if ((AIFEvadePlayer(sender, stringParameter, floatParameter, agent, data) == Behave.Runtime.BehaveResult.Failure)) {
                            activeID = -1;
                            return Behave.Runtime.BehaveResult.Failure;
                        }
                    }
                    else if ((AIFSEvadePlayer != null)) {
                        if ((AIFSEvadePlayer(sender) == Behave.Runtime.BehaveResult.Failure)) {
                            activeID = -1;
                            return Behave.Runtime.BehaveResult.Failure;
                        }
                    }
                    else {
                        if ((agent is BABehaviourLibrary_BehaviourImpl)) {
                            if ((((BABehaviourLibrary_BehaviourImpl)agent).InitEvadePlayerAction(sender, stringParameter, floatParameter, agent, data) == Behave.Runtime.BehaveResult.Failure)) {
                                activeID = -1;
                                return Behave.Runtime.BehaveResult.Failure;
                            }
                        }
                    }
                }
                if ((ATFEvadePlayer != null)) {
                    Behave.Runtime.BehaveResult tickResult = ATFEvadePlayer(sender, stringParameter, floatParameter, agent, data);
                    activeID = -1;
                    return tickResult;
                }
                else if ((ATFSEvadePlayer != null)) {
                    Behave.Runtime.BehaveResult tickResult = ATFSEvadePlayer(sender);
                    activeID = -1;
                    return tickResult;
                }
                else if ((ATFPEvadePlayer != null)) {
                    Behave.Runtime.BehaveResult tickResult = ATFPEvadePlayer();
                    activeID = -1;
                    return tickResult;
                }
                else {
                    if ((agent is BABehaviourLibrary_BehaviourImpl)) {
                        Behave.Runtime.BehaveResult tickResult = ((BABehaviourLibrary_BehaviourImpl)agent).TickEvadePlayerAction(sender, stringParameter, floatParameter, agent, data);
                        activeID = -1;
                        return tickResult;
                    }
                }
                break;
            }
        }
        // Reached for IDs other than 1 and 8. It is also reached for 1 or 8 when no tick forward
        // is set and the agent is not a BABehaviourLibrary_BehaviourImpl. Only sender and init are
        // passed on.
        Behave.Runtime.BehaveResult agentResult = agent.Tick(sender, init);
        activeID = -1;
        return agentResult;
    }

    /// <summary>
    /// Resets one action ID. The first non-null of the full, short and property reset forwards runs
    /// and the method returns. Otherwise a BABehaviourLibrary_BehaviourImpl agent gets its Reset
    /// method call, and on every path that does not return, agent.Reset(sender) runs afterwards.
    /// </summary>
    public override void ResetAgent(Behave.Runtime.IAgent agent, int id, Behave.Runtime.Tree sender, string stringParameter, float floatParameter, object data) {
        activeID = id;
        switch (id) {
            case 1: {
                if ((ARFStartAnimation != null)) {
                    ARFStartAnimation(sender, stringParameter, floatParameter, agent, data);
                    activeID = -1;
                    return;
                }
                else if ((ARFSStartAnimation != null)) {
                    ARFSStartAnimation(sender);
                    activeID = -1;
                    return;
                }
                else if ((ARFPStartAnimation != null)) {
                    // The property flavour resets by passing Success to the bound setter, so a
                    // property used as a reset forward is assigned Success on each reset.
                    ARFPStartAnimation(Behave.Runtime.BehaveResult.Success);
                    activeID = -1;
                    return;
                }
                else {
                    // After this call the switch breaks, so agent.Reset below also runs for this
                    // case, unlike the forward paths, which return.
                    if ((agent is BABehaviourLibrary_BehaviourImpl)) {
                        ((BABehaviourLibrary_BehaviourImpl)agent).ResetStartAnimationAction(sender, stringParameter, floatParameter, agent, data);
                    }
                }
                break;
            }
            case 8: {
                if ((ARFEvadePlayer != null)) {
                    ARFEvadePlayer(sender, stringParameter, floatParameter, agent, data);
                    activeID = -1;
                    return;
                }
                else if ((ARFSEvadePlayer != null)) {
                    ARFSEvadePlayer(sender);
                    activeID = -1;
                    return;
                }
                else if ((ARFPEvadePlayer != null)) {
                    ARFPEvadePlayer(Behave.Runtime.BehaveResult.Success);
                    activeID = -1;
                    return;
                }
                else {
                    if ((agent is BABehaviourLibrary_BehaviourImpl)) {
                        ((BABehaviourLibrary_BehaviourImpl)agent).ResetEvadePlayerAction(sender, stringParameter, floatParameter, agent, data);
                    }
                }
                break;
            }
        }
        agent.Reset(sender);
        activeID = -1;
    }

    /// <summary>
    /// Registers the full-signature init forward for ID 1 or 8. A non-null delegate clears the
    /// short init forward of that ID, so TickAgent never holds both. Passing null removes only this
    /// flavour and leaves any short forward in place.
    /// </summary>
    public override void SetInitForward(int id, Behave.Runtime.TickForward init) {
        switch (id) {
            case 1: {
                AIFStartAnimation = init;
                if ((init != null)) {
                    AIFSStartAnimation = null;
                }
                break;
            }
            case 8: {
                AIFEvadePlayer = init;
                if ((init != null)) {
                    AIFSEvadePlayer = null;
                }
                break;
            }
            default: {
                // Any other ID is only logged, with the ID and what BLBehaviourLibrary.IsAction
                // and IsDecorator report for it. Nothing is stored.
                Behave.Runtime.Resources.LogError(("Unable to register init forward for ID " 
                                + (id + (" - IsAction: " 
                                + (BLBehaviourLibrary.IsAction(id) + (", IsDecorator: " 
                                + (BLBehaviourLibrary.IsDecorator(id) + ".")))))));
                break;
            }
        }
    }

    /// <summary>
    /// Same rules as the init setter, but a non-null tick forward clears both the short and the
    /// property tick forwards of that ID. For example, SetTickForward(8, f) after a property
    /// forward was reflected for ID 8 makes TickAgent call f, and the getter is dropped.
    /// </summary>
    public override void SetTickForward(int id, Behave.Runtime.TickForward tick) {
        switch (id) {
            case 1: {
                ATFStartAnimation = tick;
                if ((tick != null)) {
                    ATFSStartAnimation = null;
                }
                if ((tick != null)) {
                    ATFPStartAnimation = null;
                }
                break;
            }
            case 8: {
                ATFEvadePlayer = tick;
                if ((tick != null)) {
                    ATFSEvadePlayer = null;
                }
                if ((tick != null)) {
                    ATFPEvadePlayer = null;
                }
                break;
            }
            default: {
                Behave.Runtime.Resources.LogError(("Unable to register tick forward for ID " 
                                + (id + (" - IsAction: " 
                                + (BLBehaviourLibrary.IsAction(id) + (", IsDecorator: " 
                                + (BLBehaviourLibrary.IsDecorator(id) + ".")))))));
                break;
            }
        }
    }

    /// <summary>
    /// Reset counterpart: a non-null full reset forward clears the short and property reset
    /// forwards of the same ID.
    /// </summary>
    public override void SetResetForward(int id, Behave.Runtime.ResetForward reset) {
        switch (id) {
            case 1: {
                ARFStartAnimation = reset;
                if ((reset != null)) {
                    ARFSStartAnimation = null;
                }
                if ((reset != null)) {
                    ARFPStartAnimation = null;
                }
                break;
            }
            case 8: {
                ARFEvadePlayer = reset;
                if ((reset != null)) {
                    ARFSEvadePlayer = null;
                }
                if ((reset != null)) {
                    ARFPEvadePlayer = null;
                }
                break;
            }
            default: {
                Behave.Runtime.Resources.LogError(("Unable to register reset forward for ID " 
                                + (id + (" - IsAction: " 
                                + (BLBehaviourLibrary.IsAction(id) + (", IsDecorator: " 
                                + (BLBehaviourLibrary.IsDecorator(id) + ".")))))));
                break;
            }
        }
    }

    /// <summary>
    /// Short init forward that receives only the sender. A non-null one clears the full init
    /// forward, so whichever was set last wins. For example, reflecting a full
    /// InitEvadePlayerAction and then calling SetInitForward(8, shortDelegate) leaves only the
    /// short delegate.
    /// </summary>
    public override void SetInitForward(int id, Behave.Runtime.TickForwardShort init) {
        switch (id) {
            case 1: {
                AIFSStartAnimation = init;
                if ((init != null)) {
                    AIFStartAnimation = null;
                }
                break;
            }
            case 8: {
                AIFSEvadePlayer = init;
                if ((init != null)) {
                    AIFEvadePlayer = null;
                }
                break;
            }
            default: {
                Behave.Runtime.Resources.LogError(("Unable to register init forward for ID " 
                                + (id + (" - IsAction: " 
                                + (BLBehaviourLibrary.IsAction(id) + (", IsDecorator: " 
                                + (BLBehaviourLibrary.IsDecorator(id) + ".")))))));
                break;
            }
        }
    }

    /// <summary>
    /// A non-null short tick forward clears the full and property tick forwards of that ID.
    /// </summary>
    public override void SetTickForward(int id, Behave.Runtime.TickForwardShort tick) {
        switch (id) {
            case 1: {
                ATFSStartAnimation = tick;
                if ((tick != null)) {
                    ATFStartAnimation = null;
                }
                if ((tick != null)) {
                    ATFPStartAnimation = null;
                }
                break;
            }
            case 8: {
                ATFSEvadePlayer = tick;
                if ((tick != null)) {
                    ATFEvadePlayer = null;
                }
                if ((tick != null)) {
                    ATFPEvadePlayer = null;
                }
                break;
            }
            default: {
                Behave.Runtime.Resources.LogError(("Unable to register tick forward for ID " 
                                + (id + (" - IsAction: " 
                                + (BLBehaviourLibrary.IsAction(id) + (", IsDecorator: " 
                                + (BLBehaviourLibrary.IsDecorator(id) + ".")))))));
                break;
            }
        }
    }

    /// <summary>
    /// A non-null short reset forward clears the full and property reset forwards of that ID.
    /// </summary>
    public override void SetResetForward(int id, Behave.Runtime.ResetForwardShort reset) {
        switch (id) {
            case 1: {
                ARFSStartAnimation = reset;
                if ((reset != null)) {
                    ARFStartAnimation = null;
                }
                if ((reset != null)) {
                    ARFPStartAnimation = null;
                }
                break;
            }
            case 8: {
                ARFSEvadePlayer = reset;
                if ((reset != null)) {
                    ARFEvadePlayer = null;
                }
                if ((reset != null)) {
                    ARFPEvadePlayer = null;
                }
                break;
            }
            default: {
                Behave.Runtime.Resources.LogError(("Unable to register reset forward for ID " 
                                + (id + (" - IsAction: " 
                                + (BLBehaviourLibrary.IsAction(id) + (", IsDecorator: " 
                                + (BLBehaviourLibrary.IsDecorator(id) + ".")))))));
                break;
            }
        }
    }

    /// <summary>
    /// A non-null property tick forward clears the full and short tick forwards, which TickAgent
    /// would otherwise try first.
    /// </summary>
    public override void SetTickForward(int id, Behave.Runtime.TickForwardProperty tick) {
        switch (id) {
            case 1: {
                ATFPStartAnimation = tick;
                if ((tick != null)) {
                    ATFStartAnimation = null;
                }
                if ((tick != null)) {
                    ATFSStartAnimation = null;
                }
                break;
            }
            case 8: {
                ATFPEvadePlayer = tick;
                if ((tick != null)) {
                    ATFEvadePlayer = null;
                }
                if ((tick != null)) {
                    ATFSEvadePlayer = null;
                }
                break;
            }
            default: {
                Behave.Runtime.Resources.LogError(("Unable to register tick forward for ID " 
                                + (id + (" - IsAction: " 
                                + (BLBehaviourLibrary.IsAction(id) + (", IsDecorator: " 
                                + (BLBehaviourLibrary.IsDecorator(id) + ".")))))));
                break;
            }
        }
    }

    /// <summary>
    /// A non-null property reset forward clears the full and short reset forwards of that ID;
    /// ResetAgent calls it with Success.
    /// </summary>
    public override void SetResetForward(int id, Behave.Runtime.ResetForwardProperty reset) {
        switch (id) {
            case 1: {
                ARFPStartAnimation = reset;
                if ((reset != null)) {
                    ARFStartAnimation = null;
                }
                if ((reset != null)) {
                    ARFSStartAnimation = null;
                }
                break;
            }
            case 8: {
                ARFPEvadePlayer = reset;
                if ((reset != null)) {
                    ARFEvadePlayer = null;
                }
                if ((reset != null)) {
                    ARFSEvadePlayer = null;
                }
                break;
            }
            default: {
                Behave.Runtime.Resources.LogError(("Unable to register reset forward for ID " 
                                + (id + (" - IsAction: " 
                                + (BLBehaviourLibrary.IsAction(id) + (", IsDecorator: " 
                                + (BLBehaviourLibrary.IsDecorator(id) + ".")))))));
                break;
            }
        }
    }

    /// <summary>
    /// Searches the target for methods and properties named after the actions of this tree
    /// and registers them as init, tick and reset forwards.
    /// </summary>
    /// <param name="target">The instance that callbacks point to.</param>
    public override void ReflectForwards(object target) {
        // A null target registers nothing.
        if ((target != null)) {
            // All lookups use the runtime type of the target and cover both public and non-public
            // instance members, so static methods are never matched.
            System.Type type = target.GetType();
            System.Reflection.MethodInfo methodInit;
            System.Reflection.MethodInfo methodTick;
            System.Reflection.MethodInfo methodReset;
            System.Reflection.PropertyInfo propTick;
            // These flags record which flavour each found member fits. They choose the delegate
            // type in the registration step and are reset before the second action is searched.
            bool methodInitShort = false;
            bool methodTickShort = false;
            bool methodResetShort = false;
            bool methodTickProp = false;
            bool methodResetProp = false;
            // First choice for ID 1 is a method with the full (Tree, string, float, IAgent,
            // object) parameter list. The parameter types must match exactly for GetMethod to
            // return it.
            methodInit = type.GetMethod("InitStartAnimationAction", (System.Reflection.BindingFlags.Public 
                            | (System.Reflection.BindingFlags.NonPublic 
                            | (System.Reflection.BindingFlags.Instance 
                            | System.Reflection.BindingFlags.FlattenHierarchy))), null, new System.Type[] {
                        typeof(Behave.Runtime.Tree),
                        typeof(string),
                        typeof(float),
                        typeof(Behave.Runtime.IAgent),
                        typeof(object)}, null);
            // A same-named method with another return type is set aside rather than bound, since
            // TickAgent treats the init and tick results as BehaveResult.
            if (((methodInit != null) 
                        && (methodInit.ReturnType != typeof(Behave.Runtime.BehaveResult)))) {
                methodInit = null;
            }
            methodTick = type.GetMethod("TickStartAnimationAction", (System.Reflection.BindingFlags.Public 
                            | (System.Reflection.BindingFlags.NonPublic 
                            | (System.Reflection.BindingFlags.Instance 
                            | System.Reflection.BindingFlags.FlattenHierarchy))), null, new System.Type[] {
                        typeof(Behave.Runtime.Tree),
                        typeof(string),
                        typeof(float),
                        typeof(Behave.Runtime.IAgent),
                        typeof(object)}, null);
            if (((methodTick != null) 
                        && (methodTick.ReturnType != typeof(Behave.Runtime.BehaveResult)))) {
                methodTick = null;
            }
            methodReset = type.GetMethod("ResetStartAnimationAction", (System.Reflection.BindingFlags.Public 
                            | (System.Reflection.BindingFlags.NonPublic 
                            | (System.Reflection.BindingFlags.Instance 
                            | System.Reflection.BindingFlags.FlattenHierarchy))), null, new System.Type[] {
                        typeof(Behave.Runtime.Tree),
                        typeof(string),
                        typeof(float),
                        typeof(Behave.Runtime.IAgent),
                        typeof(object)}, null);
            // A reset method is used only if it returns void.
            if (((methodReset != null) 
                        && (methodReset.ReturnType != typeof(void)))) {
                methodReset = null;
            }
            // A Tree-only overload is tried only when no full-signature init method was accepted.
            // Finding one sets methodInitShort, so a TickForwardShort delegate is created for it.
            if ((methodInit == null)) {
                methodInit = type.GetMethod("InitStartAnimationAction", (System.Reflection.BindingFlags.Public 
                                | (System.Reflection.BindingFlags.NonPublic 
                                | (System.Reflection.BindingFlags.Instance 
                                | System.Reflection.BindingFlags.FlattenHierarchy))), null, new System.Type[] {
                            typeof(Behave.Runtime.Tree)}, null);
                if (((methodInit != null) 
                            && (methodInit.ReturnType != typeof(Behave.Runtime.BehaveResult)))) {
                    methodInit = null;
                }
                if ((methodInit != null)) {
                    methodInitShort = true;
                }
            }
            if ((methodTick == null)) {
                methodTick = type.GetMethod("TickStartAnimationAction", (System.Reflection.BindingFlags.Public 
                                | (System.Reflection.BindingFlags.NonPublic 
                                | (System.Reflection.BindingFlags.Instance 
                                | System.Reflection.BindingFlags.FlattenHierarchy))), null, new System.Type[] {
                            typeof(Behave.Runtime.Tree)}, null);
                if (((methodTick != null) 
                            && (methodTick.ReturnType != typeof(Behave.Runtime.BehaveResult)))) {
                    methodTick = null;
                }
                if ((methodTick != null)) {
                    methodTickShort = true;
                }
            }
            if ((methodReset == null)) {
                methodReset = type.GetMethod("ResetStartAnimationAction", (System.Reflection.BindingFlags.Public 
                                | (System.Reflection.BindingFlags.NonPublic 
                                | (System.Reflection.BindingFlags.Instance 
                                | System.Reflection.BindingFlags.FlattenHierarchy))), null, new System.Type[] {
                            typeof(Behave.Runtime.Tree)}, null);
                if (((methodReset != null) 
                            && (methodReset.ReturnType != typeof(void)))) {
                    methodReset = null;
                }
                if ((methodReset != null)) {
                    methodResetShort = true;
                }
            }
            System.Reflection.MethodInfo propGet;
            System.Reflection.MethodInfo propSet;
            // The property is looked up last, with type BehaveResult and no index parameters. Its
            // getter fills the tick slot, and its setter the reset slot, only when no method was
            // found for that slot, so methods take priority over the property.
            propTick = type.GetProperty("StartAnimationAction", (System.Reflection.BindingFlags.Public 
                            | (System.Reflection.BindingFlags.NonPublic 
                            | (System.Reflection.BindingFlags.Instance 
                            | System.Reflection.BindingFlags.FlattenHierarchy))), null, typeof(Behave.Runtime.BehaveResult), new System.Type[0], null);
            if ((propTick != null)) {
                // Passing true also returns non-public accessors. A read-only property gives a
                // null setter, which leaves reset unbound by this step.
                propGet = propTick.GetGetMethod(true);
                propSet = propTick.GetSetMethod(true);
                if (((methodTick == null) 
                            && (propGet != null))) {
                    methodTick = propGet;
                    methodTickProp = true;
                }
                if (((methodReset == null) 
                            && (propSet != null))) {
                    methodReset = propSet;
                    methodResetProp = true;
                }
            }
            // Each delegate is bound to target, and the Set*Forward overloads then clear the other
            // flavours of ID 1. For example, if only TickStartAnimationAction(Tree) and a
            // StartAnimationAction property with a setter exist, tick becomes a TickForwardShort
            // and reset becomes a ResetForwardProperty.
            if ((methodInit != null)) {
                if (methodInitShort) {
                    SetInitForward(1, ((Behave.Runtime.TickForwardShort)(System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, methodInit))));
                }
                else {
                    SetInitForward(1, ((Behave.Runtime.TickForward)(System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, methodInit))));
                }
            }
            // methodTickProp is checked first. It and methodTickShort cannot both be true, because
            // the getter is only taken when methodTick was still null.
            if ((methodTick != null)) {
                if (methodTickProp) {
                    SetTickForward(1, ((Behave.Runtime.TickForwardProperty)(System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardProperty), target, methodTick))));
                }
                else if (methodTickShort) {
                    SetTickForward(1, ((Behave.Runtime.TickForwardShort)(System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, methodTick))));
                }
                else {
                    SetTickForward(1, ((Behave.Runtime.TickForward)(System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, methodTick))));
                }
            }
            // If nothing is found for a slot, no setter is called, so any forward already
            // registered for that slot stays.
            if ((methodReset != null)) {
                if (methodResetProp) {
                    SetResetForward(1, ((Behave.Runtime.ResetForwardProperty)(System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardProperty), target, methodReset))));
                }
                else if (methodResetShort) {
                    SetResetForward(1, ((Behave.Runtime.ResetForwardShort)(System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardShort), target, methodReset))));
                }
                else {
                    SetResetForward(1, ((Behave.Runtime.ResetForward)(System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForward), target, methodReset))));
                }
            }
            // The flags are cleared so the results for ID 1 do not decide the delegate types for
            // ID 8. methodInit, methodTick and methodReset are overwritten by the lookups that
            // follow.
            methodInitShort = false;
            methodTickShort = false;
            methodResetShort = false;
            methodTickProp = false;
            methodResetProp = false;
            // The same search is repeated for action ID 8 using the EvadePlayer names.
            methodInit = type.GetMethod("InitEvadePlayerAction", (System.Reflection.BindingFlags.Public 
                            | (System.Reflection.BindingFlags.NonPublic 
                            | (System.Reflection.BindingFlags.Instance 
                            | System.Reflection.BindingFlags.FlattenHierarchy))), null, new System.Type[] {
                        typeof(Behave.Runtime.Tree),
                        typeof(string),
                        typeof(float),
                        typeof(Behave.Runtime.IAgent),
                        typeof(object)}, null);
            if (((methodInit != null) 
                        && (methodInit.ReturnType != typeof(Behave.Runtime.BehaveResult)))) {
                methodInit = null;
            }
            methodTick = type.GetMethod("TickEvadePlayerAction", (System.Reflection.BindingFlags.Public 
                            | (System.Reflection.BindingFlags.NonPublic 
                            | (System.Reflection.BindingFlags.Instance 
                            | System.Reflection.BindingFlags.FlattenHierarchy))), null, new System.Type[] {
                        typeof(Behave.Runtime.Tree),
                        typeof(string),
                        typeof(float),
                        typeof(Behave.Runtime.IAgent),
                        typeof(object)}, null);
            if (((methodTick != null) 
                        && (methodTick.ReturnType != typeof(Behave.Runtime.BehaveResult)))) {
                methodTick = null;
            }
            methodReset = type.GetMethod("ResetEvadePlayerAction", (System.Reflection.BindingFlags.Public 
                            | (System.Reflection.BindingFlags.NonPublic 
                            | (System.Reflection.BindingFlags.Instance 
                            | System.Reflection.BindingFlags.FlattenHierarchy))), null, new System.Type[] {
                        typeof(Behave.Runtime.Tree),
                        typeof(string),
                        typeof(float),
                        typeof(Behave.Runtime.IAgent),
                        typeof(object)}, null);
            if (((methodReset != null) 
                        && (methodReset.ReturnType != typeof(void)))) {
                methodReset = null;
            }
            if ((methodInit == null)) {
                methodInit = type.GetMethod("InitEvadePlayerAction", (System.Reflection.BindingFlags.Public 
                                | (System.Reflection.BindingFlags.NonPublic 
                                | (System.Reflection.BindingFlags.Instance 
                                | System.Reflection.BindingFlags.FlattenHierarchy))), null, new System.Type[] {
                            typeof(Behave.Runtime.Tree)}, null);
                if (((methodInit != null) 
                            && (methodInit.ReturnType != typeof(Behave.Runtime.BehaveResult)))) {
                    methodInit = null;
                }
                if ((methodInit != null)) {
                    methodInitShort = true;
                }
            }
            if ((methodTick == null)) {
                methodTick = type.GetMethod("TickEvadePlayerAction", (System.Reflection.BindingFlags.Public 
                                | (System.Reflection.BindingFlags.NonPublic 
                                | (System.Reflection.BindingFlags.Instance 
                                | System.Reflection.BindingFlags.FlattenHierarchy))), null, new System.Type[] {
                            typeof(Behave.Runtime.Tree)}, null);
                if (((methodTick != null) 
                            && (methodTick.ReturnType != typeof(Behave.Runtime.BehaveResult)))) {
                    methodTick = null;
                }
                if ((methodTick != null)) {
                    methodTickShort = true;
                }
            }
            if ((methodReset == null)) {
                methodReset = type.GetMethod("ResetEvadePlayerAction", (System.Reflection.BindingFlags.Public 
                                | (System.Reflection.BindingFlags.NonPublic 
                                | (System.Reflection.BindingFlags.Instance 
                                | System.Reflection.BindingFlags.FlattenHierarchy))), null, new System.Type[] {
                            typeof(Behave.Runtime.Tree)}, null);
                if (((methodReset != null) 
                            && (methodReset.ReturnType != typeof(void)))) {
                    methodReset = null;
                }
                if ((methodReset != null)) {
                    methodResetShort = true;
                }
            }
            // If no EvadePlayerAction property exists, propTick is null, and the accessors from
            // the ID 1 search are not read again.
            propTick = type.GetProperty("EvadePlayerAction", (System.Reflection.BindingFlags.Public 
                            | (System.Reflection.BindingFlags.NonPublic 
                            | (System.Reflection.BindingFlags.Instance 
                            | System.Reflection.BindingFlags.FlattenHierarchy))), null, typeof(Behave.Runtime.BehaveResult), new System.Type[0], null);
            if ((propTick != null)) {
                propGet = propTick.GetGetMethod(true);
                propSet = propTick.GetSetMethod(true);
                if (((methodTick == null) 
                            && (propGet != null))) {
                    methodTick = propGet;
                    methodTickProp = true;
                }
                if (((methodReset == null) 
                            && (propSet != null))) {
                    methodReset = propSet;
                    methodResetProp = true;
                }
            }
            // Registration for ID 8 follows the same rules as for ID 1.
            if ((methodInit != null)) {
                if (methodInitShort) {
                    SetInitForward(8, ((Behave.Runtime.TickForwardShort)(System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, methodInit))));
                }
                else {
                    SetInitForward(8, ((Behave.Runtime.TickForward)(System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, methodInit))));
                }
            }
            if ((methodTick != null)) {
                if (methodTickProp) {
                    SetTickForward(8, ((Behave.Runtime.TickForwardProperty)(System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardProperty), target, methodTick))));
                }
                else if (methodTickShort) {
                    SetTickForward(8, ((Behave.Runtime.TickForwardShort)(System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, methodTick))));
                }
                else {
                    SetTickForward(8, ((Behave.Runtime.TickForward)(System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, methodTick))));
                }
            }
            if ((methodReset != null)) {
                if (methodResetProp) {
                    SetResetForward(8, ((Behave.Runtime.ResetForwardProperty)(System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardProperty), target, methodReset))));
                }
                else if (methodResetShort) {
                    SetResetForward(8, ((Behave.Runtime.ResetForwardShort)(System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardShort), target, methodReset))));
                }
                else {
                    SetResetForward(8, ((Behave.Runtime.ResetForward)(System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForward), target, methodReset))));
                }
            }
        }
    }

    /// <summary>
    /// Runs a sequence over two children, with the position kept in idx0. A child's Success
    /// advances idx0 and returns Running, so the next child starts on the next Tick. For example:
    /// tick 1, Tick1 succeeds, idx0 becomes 1 and Running is returned; tick 2, Tick2 is Running;
    /// tick 3, Tick2 succeeds, idx0 becomes 2, Reset0 runs and Success is returned.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick0(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
        // Marks the sequence as ticked so that Reset0 will act.
        this.rst0 = true;
        Behave.Runtime.BehaveResult tempRunning;
        switch (idx0) {
            case 0: {
                tempRunning = Tick1(agent, sender, data);
                break;
            }
            case 1: {
                tempRunning = Tick2(agent, sender, data);
                break;
            }
            // Any other index counts as a finished sequence: it is reset and Success is returned
            // without ticking a child.
            default: {
                Reset0(agent, sender, data);
                return Behave.Runtime.BehaveResult.Success;
            }
        }
        // Running from a child matches no case and falls through to the Running return below. idx0
        // stays unchanged, so the same child is ticked again next time.
        switch (tempRunning) {
            case Behave.Runtime.BehaveResult.Success: {
                idx0++;
                if ((idx0 >= 2)) {
                    Reset0(agent, sender, data);
                    return Behave.Runtime.BehaveResult.Success;
                }
                return Behave.Runtime.BehaveResult.Running;
            }
            // A Failure from either child resets the whole sequence, so the next Tick starts again
            // at ID 1.
            case Behave.Runtime.BehaveResult.Failure: {
                Reset0(agent, sender, data);
                return Behave.Runtime.BehaveResult.Failure;
            }
        }
        return Behave.Runtime.BehaveResult.Running;
    }

    /// <summary>
    /// Sets the index back to 0 and resets both children. Reset1 and Reset2 each skip a child that
    /// has not been ticked since its last reset, so ResetAgent goes only to children that ran.
    /// </summary>
    private void Reset0(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
        if ((!this.rst0)) {
            return;
        }
        this.idx0 = 0;
        Reset1(agent, sender, data);
        Reset2(agent, sender, data);
        this.rst0 = false;
    }

    /// <summary>
    /// Ticks action ID 1 through the sender's TickAgent with "run" and 0f as its parameters, then
    /// records ID 1 as the sender's last ticked action.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick1(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
        this.rst1 = true;
        // init1 is true on the first tick and after a reset, so TickAgent runs its init step only
        // on those ticks.
        Behave.Runtime.BehaveResult tempRunning = sender.TickAgent(agent, 1, init1, sender, "run", 0f, data);
        sender.LastTickedAction = 1;
        // A Running result makes the next tick a continuation with init false. A finished result
        // sets init1 to true, which Reset1 below also does.
        this.init1 = !(tempRunning == Behave.Runtime.BehaveResult.Running);
        // Both Success and Failure reset the child, which sends ResetAgent for ID 1 to the sender
        // before the result returns to Tick0.
        if ((tempRunning == Behave.Runtime.BehaveResult.Failure)) {
            Reset1(agent, sender, data);
            return Behave.Runtime.BehaveResult.Failure;
        }
        else if ((tempRunning == Behave.Runtime.BehaveResult.Success)) {
            Reset1(agent, sender, data);
            return Behave.Runtime.BehaveResult.Success;
        }
        return Behave.Runtime.BehaveResult.Running;
    }

    /// <summary>
    /// Guarded by rst1, so ResetAgent for ID 1 is sent at most once per run. A later Reset0 after
    /// the child's own reset finds rst1 false and skips the call.
    /// </summary>
    private void Reset1(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
        if ((!this.rst1)) {
            return;
        }
        this.init1 = true;
        sender.ResetAgent(agent, 1, sender, "run", 0f, data);
        this.rst1 = false;
    }

    /// <summary>
    /// Same as Tick1 for action ID 8, passing string.Empty and 0f. It is only reached after ID 1
    /// has succeeded on an earlier tick.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick2(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
        this.rst2 = true;
        Behave.Runtime.BehaveResult tempRunning = sender.TickAgent(agent, 8, init2, sender, string.Empty, 0f, data);
        sender.LastTickedAction = 8;
        this.init2 = !(tempRunning == Behave.Runtime.BehaveResult.Running);
        if ((tempRunning == Behave.Runtime.BehaveResult.Failure)) {
            Reset2(agent, sender, data);
            return Behave.Runtime.BehaveResult.Failure;
        }
        else if ((tempRunning == Behave.Runtime.BehaveResult.Success)) {
            Reset2(agent, sender, data);
            return Behave.Runtime.BehaveResult.Success;
        }
        return Behave.Runtime.BehaveResult.Running;
    }

    /// <summary>
    /// Sets init2 back to true and sends ResetAgent for ID 8 once, using the same rst2 guard
    /// pattern as Reset1.
    /// </summary>
    private void Reset2(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
        if ((!this.rst2)) {
            return;
        }
        this.init2 = true;
        sender.ResetAgent(agent, 8, sender, string.Empty, 0f, data);
        this.rst2 = false;
    }
}
