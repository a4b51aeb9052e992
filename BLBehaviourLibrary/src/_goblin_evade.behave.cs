/*
 * Runs a two-step sequence: it ticks action ID 1 with the string parameter "walk", and after that
 * succeeds it ticks action ID 8 with an empty string. The sequence fails as soon as either step
 * fails, succeeds once both have succeeded, and reports Running otherwise. Each step is dispatched
 * through TickAgent and ResetAgent on the sender tree. Those methods call whichever delegate is
 * registered for the ID (full-signature, short or property flavor), fall back to the agent's own
 * methods when the agent is a BABehaviourLibrary_BehaviourImpl, and finally fall back to
 * agent.Tick or agent.Reset. The delegates are filled either by the Set*Forward overloads or by
 * ReflectForwards, which scans the agent's public members. Step index, init flags and reset flags
 * persist between calls, so a Running step resumes on the next Tick, and its init forward runs
 * only on the first tick of each run.
 */
using UnityEngine; // autoadded
using System.Collections; // autoadded
using System.Collections.Generic; // autoadded
using Behave.Runtime; // autoadded
using System.Linq; // autoadded
using System.Text; // autoadded

/// <summary>
/// Behaviour tree with forward slots for two actions: ID 1 (StartAnimation) and ID 8 (EvadePlayer).
/// Tick drives the sequence. The Set*Forward overloads and ReflectForwards decide which code each
/// action ID reaches when TickAgent or ResetAgent is called for it.
/// </summary>
public class BTBehaviourLibraryC0T27 : Behave.Runtime.Tree {
    /// <summary>
    /// Time stamp taken from Behave.Runtime.Resources.Time at the start of each Tick.
    /// </summary>
    private float lastTickTime;
    /// <summary>
    /// Shared by the LastTickedAction and LastTickedDecorator setters, so it holds the integer of
    /// whichever of the two was written last.
    /// </summary>
    private int lastTicked;
    /// <summary>
    /// Init flag of the action call currently being dispatched by TickAgent, exposed through
    /// TickInit; it keeps that value after the call returns.
    /// </summary>
    private bool m_Init;
    /// <summary>
    /// Slots for action ID 1: AIF/AIFS are init forwards (full and short signature), ATF/ATFS/ATFP
    /// are tick forwards (full, short, property getter), and ARF/ARFS/ARFP are reset forwards.
    /// Because the fields are private and every setter clears its siblings when given a non-null
    /// value, at most one slot per init, tick or reset group is non-null.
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
    /// Same eight slots for action ID 8, under the same at-most-one-per-group rule.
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
    /// Sets the tracking fields to their idle values, initialises the Behave core and then the base
    /// tree with the agent. It binds forwards by reflection only when reflectAgent is true.
    /// </summary>
    internal BTBehaviourLibraryC0T27(Behave.Runtime.IAgent agent, bool reflectAgent)
    {
        activeComponent = -1;
        activeID = -1;
        activeContext = BLBehaviourLibrary.ContextType.Unknown;
        lastTickedAction = BLBehaviourLibrary.ActionType.Unknown;
        lastTickedDecorator = BLBehaviourLibrary.DecoratorType.Unknown;
        init1 = true;
        init2 = true;
        Behave.Runtime.Core.Init();
        this.Init(agent);

        // With reflectAgent false, every forward slot stays null until a Set*Forward call.
        // TickAgent and ResetAgent then go straight to the BABehaviourLibrary_BehaviourImpl
        // methods or to agent.Tick/agent.Reset.
        if (reflectAgent) {
            ReflectForwards(agent);
        }
    }

    /// <summary>
    /// Convenience constructor that always binds forwards from the agent's public members.
    /// </summary>
    internal BTBehaviourLibraryC0T27(Behave.Runtime.IAgent agent): this(agent, true)
    {
    }


    private int activeComponent = -1;
    /// <summary>
    /// ID of the action TickAgent or ResetAgent is dispatching right now. It is -1 when idle, and
    /// every return path in those two methods puts it back to -1.
    /// </summary>
    private int activeID = -1;
    /// <summary>
    /// Copied from sender.ActiveContext on each Tick and set back to Unknown by Reset.
    /// </summary>
    private BLBehaviourLibrary.ContextType activeContext = BLBehaviourLibrary.ContextType.Unknown;
    private BLBehaviourLibrary.ActionType lastTickedAction = BLBehaviourLibrary.ActionType.Unknown;
    private BLBehaviourLibrary.DecoratorType lastTickedDecorator = BLBehaviourLibrary.DecoratorType.Unknown;
    /// <summary>
    /// Index of the sequence child to tick next: 0 means action 1, 1 means action 8. Any value of 2
    /// or more makes Tick0 reset and report Success.
    /// </summary>
    private int idx0;
    /// <summary>
    /// Passed as the init argument for action 1. It is true until that action returns Running, so
    /// the init forward fires once per run of the action.
    /// </summary>
    private bool init1 = true;
    /// <summary>
    /// Dirty flags: rstN is set when node N is ticked and cleared by ResetN. A Reset call on a node
    /// that has not been ticked since its last reset returns at once, so ResetAgent is not
    /// repeated.
    /// </summary>
    private bool rst0;
    private bool rst1;
    private bool init2 = true;
    private bool rst2;
    /// <summary>
    /// Initialises only the Behave core. No agent Init and no reflection take place, so all forward
    /// slots start null.
    /// </summary>
    internal BTBehaviourLibraryC0T27()
    {
        Behave.Runtime.Core.Init();
    }

    /// <summary>
    /// Returns the context copied from the sender during the most recent Tick, or Unknown after
    /// Reset.
    /// </summary>
    public override int ActiveContext {
        get { return (int) activeContext; }
    }


    public override float Frequency {
        get { return 0; }
    }


    /// <summary>
    /// Write-only. Tick1 and Tick2 set it on the sender right after each action tick, with the
    /// action ID, so lastTicked follows the latest action.
    /// </summary>
    public override int LastTickedAction {
        set { 
            lastTickedAction = (BLBehaviourLibrary.ActionType)value;
            lastTicked = (int) lastTickedAction;
        }
    }


    /// <summary>
    /// Write-only counterpart for decorators. It shares lastTicked with LastTickedAction.
    /// </summary>
    public override int LastTickedDecorator {
        set { 
            lastTickedDecorator = (BLBehaviourLibrary.DecoratorType)value;
            lastTicked = (int) lastTickedDecorator;
        }
    }


    public override string Name {
        get { return "MOB.GoblinEvade"; }
    }


    public override string ToString()
    {
        return Name;
    }


    /// <summary>
    /// Exposes m_Init so forwarded code can tell whether the current TickAgent call is the first
    /// tick of an action run.
    /// </summary>
    public override bool TickInit {
        get { return m_Init; }
    }


    public override object AssetData {
        get { return null; }
    }
    /// <summary>
    /// Entry point for one update. It records context and time, advances the sequence, and resets
    /// the tree when the result is final and this tree is its own sender. Tick0 already calls
    /// Reset0 when it finishes, so at that point Reset0 returns early on the cleared rst0 and the
    /// Reset here mainly clears the tracking fields. When another tree is the sender, that clearing
    /// is skipped.
    /// </summary>
    public override Behave.Runtime.BehaveResult Tick(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        activeContext = (BLBehaviourLibrary.ContextType) sender.ActiveContext;

        lastTickTime = Behave.Runtime.Resources.Time;
        Behave.Runtime.BehaveResult result = Tick0(agent, sender, data);
        if ((result != Behave.Runtime.BehaveResult.Running) && (sender == this)) { Reset(agent, sender, data); }
        return result;
    }


    /// <summary>
    /// Clears tracking fields and then resets the sequence. Reset0 does nothing unless the sequence
    /// has been ticked since its last reset.
    /// </summary>
    public override void Reset(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        lastTickedAction = BLBehaviourLibrary.ActionType.Unknown;
        lastTickedDecorator = BLBehaviourLibrary.DecoratorType.Unknown;
        activeContext = BLBehaviourLibrary.ContextType.Unknown;
        Reset0(agent, sender, data);
    }


    /// <summary>
    /// Dispatches one action tick by ID. When init is true, the init forward runs first, and a
    /// Failure from it returns Failure without ticking. Any other init result is ignored, and the
    /// tick forward runs in the same call. Tick lookup order is: full delegate, short delegate,
    /// property getter, then the BABehaviourLibrary_BehaviourImpl method. Example: with only a
    /// TickForwardShort registered for ID 8, ATFSEvadePlayer(sender) runs, and stringParameter,
    /// floatParameter and data are not passed on.
    /// </summary>
    public override Behave.Runtime.BehaveResult TickAgent(Behave.Runtime.IAgent agent, int id, bool init, Behave.Runtime.Tree sender, string stringParameter, float floatParameter, object data)
    {
        this.activeID = id; this.m_Init = init; Behave.Runtime.BehaveResult result;
        switch (id)
        {
            case 1:
                // Init phase: only on the first tick of a run, because Tick1 and Tick2 pass init
                // as false while the action keeps returning Running.
                if (init)
                {
                    if (AIFStartAnimation != null)
                    {
                        if (AIFStartAnimation(sender, stringParameter, floatParameter, agent, data) == Behave.Runtime.BehaveResult.Failure) { activeID = -1; return Behave.Runtime.BehaveResult.Failure; }
                    }
                    else if (AIFSStartAnimation != null)
                    {
                        if (AIFSStartAnimation(sender) == Behave.Runtime.BehaveResult.Failure) { activeID = -1; return Behave.Runtime.BehaveResult.Failure; }
                    }
                    else if (agent is BABehaviourLibrary_BehaviourImpl)
                    {
                        if (((BABehaviourLibrary_BehaviourImpl)agent).InitStartAnimationAction(sender, stringParameter, floatParameter, agent, data) == Behave.Runtime.BehaveResult.Failure) { activeID = -1; return Behave.Runtime.BehaveResult.Failure; }
                    }
                }
                // Tick phase: the first non-null slot in priority order wins and its result is
                // returned as is.
                if (ATFStartAnimation != null)
                {
                    result = ATFStartAnimation(sender, stringParameter, floatParameter, agent, data);
                    activeID = -1;
                    return result;
                }
                else if (ATFSStartAnimation != null)
                {
                    result = ATFSStartAnimation(sender);
                    activeID = -1;
                    return result;
                }
                else if (ATFPStartAnimation != null)
                {
                    result = ATFPStartAnimation();
                    activeID = -1;
                    return result;
                }
                else if (agent is BABehaviourLibrary_BehaviourImpl)
                {
                    result = ((BABehaviourLibrary_BehaviourImpl)agent).TickStartAnimationAction(sender, stringParameter, floatParameter, agent, data);
                    activeID = -1;
                    return result;
                }
                // Reached only when no tick forward is set and the agent is not a
                // BABehaviourLibrary_BehaviourImpl. Control then falls through to agent.Tick.
                break;
            // EvadePlayer follows the same init-then-tick order as StartAnimation.
            case 8:
                if (init)
                {
                    if (AIFEvadePlayer != null)
                    {
                        if (AIFEvadePlayer(sender, stringParameter, floatParameter, agent, data) == Behave.Runtime.BehaveResult.Failure) { activeID = -1; return Behave.Runtime.BehaveResult.Failure; }
                    }
                    else if (AIFSEvadePlayer != null)
                    {
                        if (AIFSEvadePlayer(sender) == Behave.Runtime.BehaveResult.Failure) { activeID = -1; return Behave.Runtime.BehaveResult.Failure; }
                    }
                    else if (agent is BABehaviourLibrary_BehaviourImpl)
                    {
                        if (((BABehaviourLibrary_BehaviourImpl)agent).InitEvadePlayerAction(sender, stringParameter, floatParameter, agent, data) == Behave.Runtime.BehaveResult.Failure) { activeID = -1; return Behave.Runtime.BehaveResult.Failure; }
                    }
                }
                if (ATFEvadePlayer != null)
                {
                    result = ATFEvadePlayer(sender, stringParameter, floatParameter, agent, data);
                    activeID = -1;
                    return result;
                }
                else if (ATFSEvadePlayer != null)
                {
                    result = ATFSEvadePlayer(sender);
                    activeID = -1;
                    return result;
                }
                else if (ATFPEvadePlayer != null)
                {
                    result = ATFPEvadePlayer();
                    activeID = -1;
                    return result;
                }
                else if (agent is BABehaviourLibrary_BehaviourImpl)
                {
                    result = ((BABehaviourLibrary_BehaviourImpl)agent).TickEvadePlayerAction(sender, stringParameter, floatParameter, agent, data);
                    activeID = -1;
                    return result;
                }
                break;
        }
        // Fallback for IDs other than 1 and 8, and for actions with no forward on a plain agent.
        result = agent.Tick(sender, init);
        activeID = -1;
        return result;
    }


    /// <summary>
    /// Dispatches one action reset by ID, using the same priority order as TickAgent.
    /// </summary>
    public override void ResetAgent(Behave.Runtime.IAgent agent, int id, Behave.Runtime.Tree sender, string stringParameter, float floatParameter, object data)
    {
        this.activeID = id;
        switch (id)
        {
            case 1:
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
                    // A property forward is reset by calling its setter with BehaveResult.Success.
                    ARFPStartAnimation(Behave.Runtime.BehaveResult.Success);
                    activeID = -1;
                    return;
                }
                else if (agent is BABehaviourLibrary_BehaviourImpl)
                {
                    ((BABehaviourLibrary_BehaviourImpl)agent).ResetStartAnimationAction(sender, stringParameter, floatParameter, agent, data);
                }
                // After the BABehaviourLibrary_BehaviourImpl reset method, this path breaks
                // instead of returning, so agent.Reset(sender) also runs for that agent type.
                break;
            case 8:
                if (ARFEvadePlayer != null)
                {
                    ARFEvadePlayer(sender, stringParameter, floatParameter, agent, data);
                    activeID = -1;
                    return;
                }
                else if (ARFSEvadePlayer != null)
                {
                    ARFSEvadePlayer(sender);
                    activeID = -1;
                    return;
                }
                else if (ARFPEvadePlayer != null)
                {
                    ARFPEvadePlayer(Behave.Runtime.BehaveResult.Success);
                    activeID = -1;
                    return;
                }
                else if (agent is BABehaviourLibrary_BehaviourImpl)
                {
                    ((BABehaviourLibrary_BehaviourImpl)agent).ResetEvadePlayerAction(sender, stringParameter, floatParameter, agent, data);
                }
                break;
        }
        // Runs for unknown IDs and for actions with no forward, and also after the
        // BABehaviourLibrary_BehaviourImpl reset methods.
        agent.Reset(sender);
        activeID = -1;
    }


    /// <summary>
    /// Registers a full-signature init forward. A non-null value clears the short one for the same
    /// ID. Passing null clears only this slot and leaves a short forward in place. Unknown IDs are
    /// logged with their IsAction/IsDecorator classification and change nothing.
    /// </summary>
    public override void SetInitForward(int id, Behave.Runtime.TickForward init)
    {
        switch (id)
        {
            case 1:
                AIFStartAnimation = init;
                if (init != null) { AIFSStartAnimation = null; }
                break;
            case 8:
                AIFEvadePlayer = init;
                if (init != null) { AIFSEvadePlayer = null; }
                break;
            default:
                Behave.Runtime.Resources.LogError("Unable to register init forward for ID " + id + " - IsAction: " + BLBehaviourLibrary.IsAction(id) + ", IsDecorator: " + BLBehaviourLibrary.IsDecorator(id) + ".");
                break;
        }
    }


    /// <summary>
    /// Registers a full-signature tick forward. A non-null value clears the short and property
    /// variants, so TickAgent's priority order never has to choose between two.
    /// </summary>
    public override void SetTickForward(int id, Behave.Runtime.TickForward tick)
    {
        switch (id)
        {
            case 1:
                ATFStartAnimation = tick;
                if (tick != null) { ATFSStartAnimation = null; }
                if (tick != null) { ATFPStartAnimation = null; }
                break;
            case 8:
                ATFEvadePlayer = tick;
                if (tick != null) { ATFSEvadePlayer = null; }
                if (tick != null) { ATFPEvadePlayer = null; }
                break;
            default:
                Behave.Runtime.Resources.LogError("Unable to register tick forward for ID " + id + " - IsAction: " + BLBehaviourLibrary.IsAction(id) + ", IsDecorator: " + BLBehaviourLibrary.IsDecorator(id) + ".");
                break;
        }
    }


    /// <summary>
    /// Registers a full-signature reset forward. A non-null value clears the short and property
    /// variants for that ID.
    /// </summary>
    public override void SetResetForward(int id, Behave.Runtime.ResetForward reset)
    {
        switch (id)
        {
            case 1:
                ARFStartAnimation = reset;
                if (reset != null) { ARFSStartAnimation = null; }
                if (reset != null) { ARFPStartAnimation = null; }
                break;
            case 8:
                ARFEvadePlayer = reset;
                if (reset != null) { ARFSEvadePlayer = null; }
                if (reset != null) { ARFPEvadePlayer = null; }
                break;
            default:
                Behave.Runtime.Resources.LogError("Unable to register reset forward for ID " + id + " - IsAction: " + BLBehaviourLibrary.IsAction(id) + ", IsDecorator: " + BLBehaviourLibrary.IsDecorator(id) + ".");
                break;
        }
    }


    /// <summary>
    /// Short-signature init forward. A non-null value clears the full-signature one, keeping one
    /// init slot per ID.
    /// </summary>
    public override void SetInitForward(int id, Behave.Runtime.TickForwardShort init)
    {
        switch (id)
        {
            case 1:
                AIFSStartAnimation = init;
                if (init != null) { AIFStartAnimation = null; }
                break;
            case 8:
                AIFSEvadePlayer = init;
                if (init != null) { AIFEvadePlayer = null; }
                break;
            default:
                Behave.Runtime.Resources.LogError("Unable to register init forward for ID " + id + " - IsAction: " + BLBehaviourLibrary.IsAction(id) + ", IsDecorator: " + BLBehaviourLibrary.IsDecorator(id) + ".");
                break;
        }
    }


    /// <summary>
    /// Short-signature tick forward. A non-null value clears the full and property variants.
    /// </summary>
    public override void SetTickForward(int id, Behave.Runtime.TickForwardShort tick)
    {
        switch (id)
        {
            case 1:
                ATFSStartAnimation = tick;
                if (tick != null) { ATFStartAnimation = null; }
                if (tick != null) { ATFPStartAnimation = null; }
                break;
            case 8:
                ATFSEvadePlayer = tick;
                if (tick != null) { ATFEvadePlayer = null; }
                if (tick != null) { ATFPEvadePlayer = null; }
                break;
            default:
                Behave.Runtime.Resources.LogError("Unable to register tick forward for ID " + id + " - IsAction: " + BLBehaviourLibrary.IsAction(id) + ", IsDecorator: " + BLBehaviourLibrary.IsDecorator(id) + ".");
                break;
        }
    }


    /// <summary>
    /// Short-signature reset forward. A non-null value clears the full and property variants.
    /// </summary>
    public override void SetResetForward(int id, Behave.Runtime.ResetForwardShort reset)
    {
        switch (id)
        {
            case 1:
                ARFSStartAnimation = reset;
                if (reset != null) { ARFStartAnimation = null; }
                if (reset != null) { ARFPStartAnimation = null; }
                break;
            case 8:
                ARFSEvadePlayer = reset;
                if (reset != null) { ARFEvadePlayer = null; }
                if (reset != null) { ARFPEvadePlayer = null; }
                break;
            default:
                Behave.Runtime.Resources.LogError("Unable to register reset forward for ID " + id + " - IsAction: " + BLBehaviourLibrary.IsAction(id) + ", IsDecorator: " + BLBehaviourLibrary.IsDecorator(id) + ".");
                break;
        }
    }


    /// <summary>
    /// Property-getter tick forward. A non-null value clears the full and short variants. TickAgent
    /// calls it with no arguments.
    /// </summary>
    public override void SetTickForward(int id, Behave.Runtime.TickForwardProperty tick)
    {
        switch (id)
        {
            case 1:
                ATFPStartAnimation = tick;
                if (tick != null) { ATFStartAnimation = null; }
                if (tick != null) { ATFSStartAnimation = null; }
                break;
            case 8:
                ATFPEvadePlayer = tick;
                if (tick != null) { ATFEvadePlayer = null; }
                if (tick != null) { ATFSEvadePlayer = null; }
                break;
            default:
                Behave.Runtime.Resources.LogError("Unable to register tick forward for ID " + id + " - IsAction: " + BLBehaviourLibrary.IsAction(id) + ", IsDecorator: " + BLBehaviourLibrary.IsDecorator(id) + ".");
                break;
        }
    }


    /// <summary>
    /// Property-setter reset forward. A non-null value clears the full and short variants.
    /// ResetAgent passes Success to it.
    /// </summary>
    public override void SetResetForward(int id, Behave.Runtime.ResetForwardProperty reset)
    {
        switch (id)
        {
            case 1:
                ARFPStartAnimation = reset;
                if (reset != null) { ARFStartAnimation = null; }
                if (reset != null) { ARFSStartAnimation = null; }
                break;
            case 8:
                ARFPEvadePlayer = reset;
                if (reset != null) { ARFEvadePlayer = null; }
                if (reset != null) { ARFSEvadePlayer = null; }
                break;
            default:
                Behave.Runtime.Resources.LogError("Unable to register reset forward for ID " + id + " - IsAction: " + BLBehaviourLibrary.IsAction(id) + ", IsDecorator: " + BLBehaviourLibrary.IsDecorator(id) + ".");
                break;
        }
    }


    /// <summary>
    /// Binds forwards for IDs 1 and 8 from the target's public instance members. For init, tick and
    /// reset, it first looks for the five-parameter method, then for a (Tree)-only method. For tick
    /// and reset it then uses the BehaveResult property. Each candidate must return BehaveResult
    /// (init, tick) or void (reset), or it is dropped. Example: a target with a public BehaveResult
    /// TickEvadePlayerAction(Tree) method and an EvadePlayerAction property with get and set binds
    /// tick to the short method. Reset binds to the property setter, because the property only
    /// fills gaps. A null target binds nothing.
    /// </summary>
    public override void ReflectForwards(object target)
    {
        if (target != null) {
            // The aXXX flags record which flavor was found, so the matching delegate type is built
            // later.
            System.Type type = target.GetType(); System.Reflection.MethodInfo actionInit, actionTick, actionReset; System.Reflection.PropertyInfo propertyProperty; 
            bool aIFS, aTFS, aRFS, aTFP, aRFP; 
            // A full signature is matched exactly on parameter types (Tree, string, float, IAgent,
            // object).
            actionInit = type.GetMethod("InitStartAnimationAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[]{typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object)}, null);

            // A method with the right name and parameters but another return type is treated as
            // absent, so the short lookup below gets a chance.
            if ((actionInit != null) && (actionInit.ReturnType != typeof(Behave.Runtime.BehaveResult))) { actionInit = null; }
            actionTick = type.GetMethod("TickStartAnimationAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[]{typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object)}, null);

            if ((actionTick != null) && (actionTick.ReturnType != typeof(Behave.Runtime.BehaveResult))) { actionTick = null; }
            actionReset = type.GetMethod("ResetStartAnimationAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[]{typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object)}, null);

            if ((actionReset != null) && (actionReset.ReturnType != typeof(void))) { actionReset = null; }
            aIFS = false; aTFS = false; aRFS = false; aTFP = false; aRFP = false; 
            // A short (Tree)-only method is tried only when no full one matched. aIFS marks that
            // the TickForwardShort delegate type is needed.
            if (actionInit == null) { 
                actionInit = type.GetMethod("InitStartAnimationAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[]{typeof(Behave.Runtime.Tree)}, null);
        
                if ((actionInit != null) && (actionInit.ReturnType != typeof(Behave.Runtime.BehaveResult))) { actionInit = null; }
                aIFS = (actionInit != null);
        
            }
            if (actionTick == null) { 
                actionTick = type.GetMethod("TickStartAnimationAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[]{typeof(Behave.Runtime.Tree)}, null);
        
                if ((actionTick != null) && (actionTick.ReturnType != typeof(Behave.Runtime.BehaveResult))) { actionTick = null; }
                aTFS = (actionTick != null);
        
            }
            if (actionReset == null) { 
                actionReset = type.GetMethod("ResetStartAnimationAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[]{typeof(Behave.Runtime.Tree)}, null);
        
                if ((actionReset != null) && (actionReset.ReturnType != typeof(void))) { actionReset = null; }
                aRFS = (actionReset != null);
        
            }
            // Matches a public property of type BehaveResult with no index parameters.
            propertyProperty = type.GetProperty("StartAnimationAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, typeof(Behave.Runtime.BehaveResult), new System.Type[]{}, null);
    
            if (propertyProperty != null) {
                // The getter becomes the tick forward only when no tick method was found.
                // GetSetMethod returns null without a public setter, and in that case no reset
                // forward is bound.
                if (actionTick == null) { actionTick = propertyProperty.GetGetMethod(); aTFP = true; }
                if (actionReset == null) { actionReset = propertyProperty.GetSetMethod(); aRFP = true; }
            }
            // CreateDelegate binds the method to the target instance. The setter calls then clear
            // any other flavor already stored for ID 1.
            if (actionInit != null) { if(aIFS) { SetInitForward(1, (Behave.Runtime.TickForwardShort) System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, actionInit)); } else { SetInitForward(1, (Behave.Runtime.TickForward) System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, actionInit)); } }
            if (actionTick != null) { if(aTFP) { SetTickForward(1, (Behave.Runtime.TickForwardProperty) System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardProperty), target, actionTick)); } else if (aTFS) { SetTickForward(1, (Behave.Runtime.TickForwardShort) System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, actionTick)); } else { SetTickForward(1, (Behave.Runtime.TickForward) System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, actionTick)); } }
            if (actionReset != null) { if(aRFP) { SetResetForward(1, (Behave.Runtime.ResetForwardProperty) System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardProperty), target, actionReset)); } else if (aRFS) { SetResetForward(1, (Behave.Runtime.ResetForwardShort) System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardShort), target, actionReset)); } else { SetResetForward(1, (Behave.Runtime.ResetForward) System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForward), target, actionReset)); } }
            // Flags are cleared again so nothing found for StartAnimation influences the
            // EvadePlayer lookup.
            aIFS = false; aTFS = false; aRFS = false; aTFP = false; aRFP = false; 
            // Same lookup sequence for EvadePlayer, bound to ID 8.
            actionInit = type.GetMethod("InitEvadePlayerAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[]{typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object)}, null);

            if ((actionInit != null) && (actionInit.ReturnType != typeof(Behave.Runtime.BehaveResult))) { actionInit = null; }
            actionTick = type.GetMethod("TickEvadePlayerAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[]{typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object)}, null);

            if ((actionTick != null) && (actionTick.ReturnType != typeof(Behave.Runtime.BehaveResult))) { actionTick = null; }
            actionReset = type.GetMethod("ResetEvadePlayerAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[]{typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object)}, null);

            if ((actionReset != null) && (actionReset.ReturnType != typeof(void))) { actionReset = null; }
            aIFS = false; aTFS = false; aRFS = false; aTFP = false; aRFP = false; 
            if (actionInit == null) { 
                actionInit = type.GetMethod("InitEvadePlayerAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[]{typeof(Behave.Runtime.Tree)}, null);
        
                if ((actionInit != null) && (actionInit.ReturnType != typeof(Behave.Runtime.BehaveResult))) { actionInit = null; }
                aIFS = (actionInit != null);
        
            }
            if (actionTick == null) { 
                actionTick = type.GetMethod("TickEvadePlayerAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[]{typeof(Behave.Runtime.Tree)}, null);
        
                if ((actionTick != null) && (actionTick.ReturnType != typeof(Behave.Runtime.BehaveResult))) { actionTick = null; }
                aTFS = (actionTick != null);
        
            }
            if (actionReset == null) { 
                actionReset = type.GetMethod("ResetEvadePlayerAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[]{typeof(Behave.Runtime.Tree)}, null);
        
                if ((actionReset != null) && (actionReset.ReturnType != typeof(void))) { actionReset = null; }
                aRFS = (actionReset != null);
        
            }
            // The EvadePlayerAction property fills only the tick and reset slots that no method
            // matched.
            propertyProperty = type.GetProperty("EvadePlayerAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, typeof(Behave.Runtime.BehaveResult), new System.Type[]{}, null);
    
            if (propertyProperty != null) {
                if (actionTick == null) { actionTick = propertyProperty.GetGetMethod(); aTFP = true; }
                if (actionReset == null) { actionReset = propertyProperty.GetSetMethod(); aRFP = true; }
            }
            // Builds and registers the ID 8 delegates using the flavor flags set just above.
            if (actionInit != null) { if(aIFS) { SetInitForward(8, (Behave.Runtime.TickForwardShort) System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, actionInit)); } else { SetInitForward(8, (Behave.Runtime.TickForward) System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, actionInit)); } }
            if (actionTick != null) { if(aTFP) { SetTickForward(8, (Behave.Runtime.TickForwardProperty) System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardProperty), target, actionTick)); } else if (aTFS) { SetTickForward(8, (Behave.Runtime.TickForwardShort) System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, actionTick)); } else { SetTickForward(8, (Behave.Runtime.TickForward) System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, actionTick)); } }
            if (actionReset != null) { if(aRFP) { SetResetForward(8, (Behave.Runtime.ResetForwardProperty) System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardProperty), target, actionReset)); } else if (aRFS) { SetResetForward(8, (Behave.Runtime.ResetForwardShort) System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardShort), target, actionReset)); } else { SetResetForward(8, (Behave.Runtime.ResetForward) System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForward), target, actionReset)); } }
        }
    }


    /// <summary>
    /// Sequence node. Example trace: on the first Tick with idx0 at 0, action 1 succeeds, idx0
    /// becomes 1 and Running is returned, so action 8 is not ticked in the same call. On the next
    /// Tick, action 8 succeeds, idx0 reaches 2, Reset0 runs and Success is returned. A full run
    /// therefore takes at least two Ticks.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick0(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        // Marks the sequence dirty so Reset0 will reset its children.
        rst0 = true;
        Behave.Runtime.BehaveResult result;
        switch (idx0)
        {
            case 0: result = Tick1(agent, sender, data); break;
            case 1: result = Tick2(agent, sender, data); break;
            // An index outside the two children resets the sequence and counts as Success.
            default: Reset0(agent, sender, data); return  Behave.Runtime.BehaveResult.Success;
        }
        switch (result)
        {
            // A Running child leaves idx0 unchanged, so the same child is ticked again next time.
            case Behave.Runtime.BehaveResult.Success: if (++idx0 >= 2) { Reset0(agent, sender, data); return Behave.Runtime.BehaveResult.Success; } return Behave.Runtime.BehaveResult.Running;
            // Any failing child ends the whole sequence, and Reset0 resets both children.
            case Behave.Runtime.BehaveResult.Failure: Reset0(agent, sender, data); return Behave.Runtime.BehaveResult.Failure;
            default: return Behave.Runtime.BehaveResult.Running;
        }
    }


    /// <summary>
    /// Restarts the sequence at its first child and resets both children. Each child reset does
    /// something only if that child was ticked since its own last reset.
    /// </summary>
    private void Reset0(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        if (!rst0) return;
        idx0 = 0;
        Reset1(agent, sender, data);
        Reset2(agent, sender, data);
        rst0 = false;
    }


    /// <summary>
    /// Ticks action 1 with "walk" and float 0 through sender.TickAgent. The dispatch therefore uses
    /// the forwards of whichever tree is the sender, which is this tree when it is ticked directly.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick1(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        rst1 = true;
        Behave.Runtime.BehaveResult result = sender.TickAgent(agent, 1, init1, sender, @"walk", 0, data);
        // init1 goes false while the action is Running, so the next call skips its init forward. A
        // final result sets it back to true.
        sender.LastTickedAction = 1; init1 = result != Behave.Runtime.BehaveResult.Running;
        // A finished action is reset immediately, so its reset forward runs in the same call that
        // reports the result.
        if (result == Behave.Runtime.BehaveResult.Success) { Reset1(agent, sender, data); return Behave.Runtime.BehaveResult.Success; }
        if (result == Behave.Runtime.BehaveResult.Failure) { Reset1(agent, sender, data); return Behave.Runtime.BehaveResult.Failure; }
        return Behave.Runtime.BehaveResult.Running;
    }


    /// <summary>
    /// Resets action 1 with the same "walk" and 0 parameters it was ticked with, then clears its
    /// dirty flag.
    /// </summary>
    private void Reset1(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        if (!rst1) return;
        init1 = true;
        sender.ResetAgent(agent, 1, sender, @"walk", 0, data);
        rst1 = false;
    }


    /// <summary>
    /// Ticks action 8 with an empty string and float 0, using the same init and reset rules as
    /// Tick1.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick2(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        rst2 = true;
        Behave.Runtime.BehaveResult result = sender.TickAgent(agent, 8, init2, sender, string.Empty, 0, data);
        // init2 stays false while action 8 is Running, so its init forward does not repeat on
        // later ticks.
        sender.LastTickedAction = 8; init2 = result != Behave.Runtime.BehaveResult.Running;
        if (result == Behave.Runtime.BehaveResult.Success) { Reset2(agent, sender, data); return Behave.Runtime.BehaveResult.Success; }
        if (result == Behave.Runtime.BehaveResult.Failure) { Reset2(agent, sender, data); return Behave.Runtime.BehaveResult.Failure; }
        return Behave.Runtime.BehaveResult.Running;
    }


    /// <summary>
    /// Resets action 8 with the same parameters it was ticked with, only if it was ticked since its
    /// last reset.
    /// </summary>
    private void Reset2(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        if (!rst2) return;
        init2 = true;
        sender.ResetAgent(agent, 8, sender, string.Empty, 0, data);
        rst2 = false;
    }


}
