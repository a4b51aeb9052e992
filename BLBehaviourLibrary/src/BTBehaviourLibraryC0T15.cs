/*
 * Runs a two-step behaviour sequence named MOB.InsectEvade: it ticks the StartAnimation action (id
 * 1) with the string parameter "Quick_Walk", and once that succeeds it ticks the EvadePlayer
 * action (id 8). Tick drives Tick0, which steps through Tick1 and Tick2. These dispatch each
 * action back through sender.TickAgent and sender.ResetAgent, so when this tree runs inside
 * another tree, that tree's handlers serve the actions. TickAgent and ResetAgent map an action id
 * to a registered delegate in full, short or property form, or else to the agent's own methods or
 * its generic Tick and Reset. Delegates are installed through the Set*Forward overloads, by hand
 * or by ReflectForwards. The sequence index idx0 and the per-node rst and init flags let a Running
 * child resume on the next Tick and let a reset undo only nodes that actually ran.
 */
using System;
using Behave.Runtime;
using System.Reflection;

#pragma warning disable 0219

/// <summary>
/// Tree subclass with two action leaves under one sequence; Frequency and AssetData return fixed
/// values (0 and null).
/// </summary>
public class BTBehaviourLibraryC0T15 : Tree
{
#region class implementation

    private int activeComponent = -1;
    /// <summary>
    /// Id of the action being dispatched by TickAgent or ResetAgent; set on entry and put back to
    /// -1 on every exit path, so it reads -1 between calls.
    /// </summary>
    private int activeID = -1;
    /// <summary>
    /// Context copied from the sender on the latest Tick, exposed through ActiveContext and set
    /// back to Unknown by Reset.
    /// </summary>
    private BLBehaviourLibrary.ContextType activeContext = BLBehaviourLibrary.ContextType.Unknown;

    /// <summary>
    /// Value of Resources.Time at the start of the latest Tick.
    /// </summary>
    private float lastTickTime = 0.0f;
    /// <summary>
    /// Integer form of whichever of LastTickedAction or LastTickedDecorator was written most
    /// recently, since both setters overwrite it.
    /// </summary>
    private int lastTicked = 0;

    private BLBehaviourLibrary.ActionType lastTickedAction = BLBehaviourLibrary.ActionType.Unknown;

    private BLBehaviourLibrary.DecoratorType lastTickedDecorator = BLBehaviourLibrary.DecoratorType.Unknown;

    /// <summary>
    /// True when the next StartAnimation tick should run its init step; starts true, becomes false
    /// while the action reports Running, and Reset1 sets it back to true.
    /// </summary>
    private bool init1 = true;

    /// <summary>
    /// Same role as init1, for EvadePlayer.
    /// </summary>
    private bool init2 = true;

    /// <summary>
    /// Init flag of the most recent TickAgent call, returned by TickInit.
    /// </summary>
    private bool m_Init = false;

    /// <summary>
    /// Forward slots for StartAnimation: AIF and AIFS hold the init step in full (Tree, string,
    /// float, IAgent, object) or short (Tree) form; ATF, ATFS and ATFP hold the tick step in full,
    /// short or parameterless property form; ARF, ARFS and ARFP hold the reset step in the same
    /// three forms. All start null, and the setters null the sibling slots whenever a non-null
    /// value is stored, so at most one slot per step is ever non-null.
    /// </summary>
    private TickForward AIFStartAnimation = null;

    private TickForwardShort AIFSStartAnimation = null;

    private TickForward ATFStartAnimation = null;

    private TickForwardShort ATFSStartAnimation = null;

    private TickForwardProperty ATFPStartAnimation = null;

    private ResetForward ARFStartAnimation = null;

    private ResetForwardShort ARFSStartAnimation = null;

    private ResetForwardProperty ARFPStartAnimation = null;

    /// <summary>
    /// Same slot layout, for EvadePlayer (id 8).
    /// </summary>
    private TickForward AIFEvadePlayer = null;

    private TickForwardShort AIFSEvadePlayer = null;

    private TickForward ATFEvadePlayer = null;

    private TickForwardShort ATFSEvadePlayer = null;

    private TickForwardProperty ATFPEvadePlayer = null;

    private ResetForward ARFEvadePlayer = null;

    private ResetForwardShort ARFSEvadePlayer = null;

    private ResetForwardProperty ARFPEvadePlayer = null;

    /// <summary>
    /// Initialises the runtime core, binds the tree to the agent through the base class, and, when
    /// reflectAgent is true, binds delegates to the agent's public Init, Tick and Reset methods or
    /// properties for both actions.
    /// </summary>
    internal BTBehaviourLibraryC0T15(Behave.Runtime.IAgent agent, bool reflectAgent)
    {
        Behave.Runtime.Core.Init();

        base.Init(agent);
        
        if (reflectAgent == true)
        {
            ReflectForwards(agent);
        }
    }

    /// <summary>
    /// Shorthand that always reflects the agent's forwards.
    /// </summary>
    internal BTBehaviourLibraryC0T15(Behave.Runtime.IAgent agent) : this(agent, true)
    {
    }

    /// <summary>
    /// Initialises only the runtime core: no agent is bound and no forwards are reflected, so until
    /// forwards are registered, TickAgent falls back to the agent's own methods or to its generic
    /// Tick.
    /// </summary>
    internal BTBehaviourLibraryC0T15()
    {
        Behave.Runtime.Core.Init();
    }

    public override int ActiveContext
    {
        get
        {
            return (int)activeContext;
        }
    }

    public override float Frequency
    {
        get
        {
            return 0.0f;
        }
    }

    /// <summary>
    /// Write-only; stores the value as an ActionType and also overwrites lastTicked. Tick1 and
    /// Tick2 write it on the sender, not necessarily on this tree.
    /// </summary>
    public override int LastTickedAction
    {
        set
        {
            lastTickedAction = (BLBehaviourLibrary.ActionType)value;
            lastTicked = (int)lastTickedAction;
        }
    }

    /// <summary>
    /// Write-only counterpart for decorators; it overwrites lastTicked just as the action setter
    /// does.
    /// </summary>
    public override int LastTickedDecorator
    {
        set
        {
            lastTickedDecorator = (BLBehaviourLibrary.DecoratorType)value;
            lastTicked = (int)lastTickedDecorator;
        }
    }

    public override string Name
    {
        get
        {
            return "MOB.InsectEvade";
        }
    }

    public override string ToString()
    {
        return this.Name;
    }

    /// <summary>
    /// Reports whether the action dispatched most recently was ticked with its init flag set.
    /// </summary>
    public override bool TickInit
    {
        get
        {
            return m_Init;
        }
    }

    public override object AssetData
    {
        get
        {
            return null;
        }
    }

    /// <summary>
    /// Advances the sequence by one step after capturing the sender's context and the current time.
    /// A finished result (Success or Failure) triggers the full Reset only when this tree is its
    /// own sender. By then Tick0 has already reset the sequence nodes, so Reset0 inside Reset
    /// returns at once because rst0 is false; only the last-ticked and context fields are actually
    /// cleared.
    /// </summary>
    public override BehaveResult Tick(IAgent agent,  Tree sender,  object data)
    {
        activeContext = (BLBehaviourLibrary.ContextType)sender.ActiveContext;
        lastTickTime = Resources.Time;
        BehaveResult result = Tick0( agent,  sender,  data);
        if ((result != BehaveResult.Running) && (sender == this))
        {
            Reset( agent,  sender,  data);
        }
        return result;
    }

    /// <summary>
    /// Clears the bookkeeping fields, then resets the sequence; Reset0 does nothing unless Tick0
    /// has run since the last reset.
    /// </summary>
    public override void Reset(Behave.Runtime.IAgent agent,  Tree sender,  object data)
    {
        lastTickedAction = BLBehaviourLibrary.ActionType.Unknown;
        lastTickedDecorator = BLBehaviourLibrary.DecoratorType.Unknown;
        activeContext = BLBehaviourLibrary.ContextType.Unknown;
        Reset0( agent,  sender,  data);
    }

#endregion

#region baked tree

    // I/T/R Action/Condition forwards

    public override BehaveResult TickAgent(IAgent agent, int id, bool init,  Tree sender, string stringParameter, float floatParameter, object data)
    {
        // Dispatches one action tick by id. For a known id with init true, the init step runs
        // first through the full or short init delegate, or else through the agent's Init...Action
        // method; only a Failure from it ends the call, while Success or Running go on to the tick
        // step. The tick step tries the full, short and property delegates in that order, then the
        // agent's Tick...Action method. Any other id falls through to agent.Tick(sender, init).
        activeID = id;
        m_Init = init;
        BehaveResult result;
        switch (id)
        {
            case 1: // Action BLBehaviourLibrary.StartAnimation
                // Example: on the first tick, with only AIFSStartAnimation and ATFStartAnimation
                // set, AIFSStartAnimation(sender) runs; if it returns Running or Success,
                // ATFStartAnimation is still called and its result is returned.
                if (init)
                {
                    if (AIFStartAnimation != null)
                    {
                        if (AIFStartAnimation( sender,  stringParameter,  floatParameter,  agent, data) == BehaveResult.Failure)
                        {
                            activeID = -1;
                            return BehaveResult.Failure;
                        }
                    }
                    else if (AIFSStartAnimation != null)
                    {
                        if (AIFSStartAnimation( sender) == BehaveResult.Failure)
                        {
                            activeID = -1;
                            return BehaveResult.Failure;
                        }
                    }
                    else if (agent is BABehaviourLibrary_BehaviourImpl)
                    {
                        if (((BABehaviourLibrary_BehaviourImpl)agent).InitStartAnimationAction(sender,  stringParameter,  floatParameter,  agent, data) == BehaveResult.Failure)
                        {
                            activeID = -1;
                            return BehaveResult.Failure;
                        }
                    }
                }
                if (ATFStartAnimation != null)
                {
                    result = ATFStartAnimation( sender,  stringParameter,  floatParameter,  agent, data);
                    activeID = -1;
                    return result;
                }
                else if (ATFSStartAnimation != null)
                {
                    result = ATFSStartAnimation( sender);
                    activeID = -1;
                    return result;
                }
                else if (ATFPStartAnimation != null)
                {
                    // The property form takes no arguments, so stringParameter, floatParameter and
                    // data do not reach it.
                    result = ATFPStartAnimation();
                    activeID = -1;
                    return result;
                }
                else if (agent is BABehaviourLibrary_BehaviourImpl)
                {
                    result = ((BABehaviourLibrary_BehaviourImpl)agent).TickStartAnimationAction(sender,  stringParameter,  floatParameter,  agent, data);
                    activeID = -1;
                    return result;
                }
                // Reached only when no tick delegate is set and the agent is not a
                // BABehaviourLibrary_BehaviourImpl; an init delegate may already have run, and
                // control then goes to agent.Tick below.
                break;
            // Same dispatch as id 1, using the EvadePlayer slots and agent methods.
            case 8: // Action BLBehaviourLibrary.EvadePlayer
                if (init)
                {
                    if (AIFEvadePlayer != null)
                    {
                        if (AIFEvadePlayer( sender,  stringParameter,  floatParameter,  agent, data) == BehaveResult.Failure)
                        {
                            activeID = -1;
                            return BehaveResult.Failure;
                        }
                    }
                    else if (AIFSEvadePlayer != null)
                    {
                        if (AIFSEvadePlayer( sender) == BehaveResult.Failure)
                        {
                            activeID = -1;
                            return BehaveResult.Failure;
                        }
                    }
                    else if (agent is BABehaviourLibrary_BehaviourImpl)
                    {
                        if (((BABehaviourLibrary_BehaviourImpl)agent).InitEvadePlayerAction(sender,  stringParameter,  floatParameter,  agent, data) == BehaveResult.Failure)
                        {
                            activeID = -1;
                            return BehaveResult.Failure;
                        }
                    }
                }
                if (ATFEvadePlayer != null)
                {
                    result = ATFEvadePlayer( sender,  stringParameter,  floatParameter,  agent, data);
                    activeID = -1;
                    return result;
                }
                else if (ATFSEvadePlayer != null)
                {
                    result = ATFSEvadePlayer( sender);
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
                    result = ((BABehaviourLibrary_BehaviourImpl)agent).TickEvadePlayerAction(sender,  stringParameter,  floatParameter,  agent, data);
                    activeID = -1;
                    return result;
                }
                break;
        }
        // Fallback for unknown ids and for actions with no tick handler; the agent receives only
        // the sender and the init flag.
        result = agent.Tick( sender,  init);
        activeID = -1;
        return result;
    }

    public override void ResetAgent(IAgent agent, int id, Tree sender, string stringParameter, float floatParameter, object data)
    {
        // Dispatches the reset for one action by id, trying the full, short and property reset
        // delegates in that order. Each delegate branch returns at once. The
        // BABehaviourLibrary_BehaviourImpl branch breaks out of the switch instead, so
        // agent.Reset(sender) also runs after the agent's Reset...Action method, as it does for
        // unknown ids.
        activeID = id;
        switch (id)
        {
            case 1: // Action BLBehaviourLibrary.StartAnimation
                if (ARFStartAnimation != null)
                {
                    ARFStartAnimation( sender,  stringParameter,  floatParameter,  agent, data);
                    activeID = -1;
                    return;
                }
                else if (ARFSStartAnimation != null)
                {
                    ARFSStartAnimation( sender);
                    activeID = -1;
                    return;
                }
                else if (ARFPStartAnimation != null)
                {
                    // The property form is the property's setter, invoked with
                    // BehaveResult.Success.
                    ARFPStartAnimation( BehaveResult.Success);
                    activeID = -1;
                    return;
                }
                else if (agent is BABehaviourLibrary_BehaviourImpl)
                {
                    ((BABehaviourLibrary_BehaviourImpl)agent).ResetStartAnimationAction(sender,  stringParameter,  floatParameter,  agent, data);
                }
                break;
            // Same order as id 1, for EvadePlayer.
            case 8: // Action BLBehaviourLibrary.EvadePlayer
                if (ARFEvadePlayer != null)
                {
                    ARFEvadePlayer( sender,  stringParameter,  floatParameter,  agent, data);
                    activeID = -1;
                    return;
                }
                else if (ARFSEvadePlayer != null)
                {
                    ARFSEvadePlayer( sender);
                    activeID = -1;
                    return;
                }
                else if (ARFPEvadePlayer != null)
                {
                    ARFPEvadePlayer( BehaveResult.Success);
                    activeID = -1;
                    return;
                }
                else if (agent is BABehaviourLibrary_BehaviourImpl)
                {
                    ((BABehaviourLibrary_BehaviourImpl)agent).ResetEvadePlayerAction(sender,  stringParameter,  floatParameter,  agent, data);
                }
                break;
        }
        agent.Reset( sender);
        activeID = -1;
    }

    // Force set forwards

    public override void SetInitForward(int id, TickForward init)
    {
        // Stores a full-signature init delegate for the given id. A non-null value nulls the short
        // slot, so TickAgent never sees two init steps; a null value clears only this slot. Ids
        // other than 1 and 8 store nothing and log an error that includes whether the id counts as
        // an action or a decorator.
        switch (id)
        {
            case 1: // Action BLBehaviourLibrary.StartAnimation
                AIFStartAnimation = init;
                if (init != null)
                {
                    AIFSStartAnimation = null;
                }
                break;
            case 8: // Action BLBehaviourLibrary.EvadePlayer
                AIFEvadePlayer = init;
                if (init != null)
                {
                    AIFSEvadePlayer = null;
                }
                break;
            default:
                Resources.LogError("Unable to register init forward for ID " + id + " - IsAction: " + BLBehaviourLibrary.IsAction(id) + ", IsDecorator: " + BLBehaviourLibrary.IsDecorator(id) + ".");
                break;
        }
    }

    public override void SetTickForward(int id, TickForward tick)
    {
        // Tick has three forms, so a non-null full delegate nulls both the short and the property
        // slot.
        switch (id)
        {
            case 1: // Action BLBehaviourLibrary.StartAnimation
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
            case 8: // Action BLBehaviourLibrary.EvadePlayer
                ATFEvadePlayer = tick;
                if (tick != null)
                {
                    ATFSEvadePlayer = null;
                }
                if (tick != null)
                {
                    ATFPEvadePlayer = null;
                }
                break;
            default:
                Resources.LogError("Unable to register tick forward for ID " + id + " - IsAction: " + BLBehaviourLibrary.IsAction(id) + ", IsDecorator: " + BLBehaviourLibrary.IsDecorator(id) + ".");
                break;
        }
    }

    public override void SetResetForward(int id, ResetForward reset)
    {
        // Reset follows the same rule as tick: a non-null full delegate nulls the short and
        // property reset slots.
        switch (id)
        {
            case 1: // Action BLBehaviourLibrary.StartAnimation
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
            case 8: // Action BLBehaviourLibrary.EvadePlayer
                ARFEvadePlayer = reset;
                if (reset != null)
                {
                    ARFSEvadePlayer = null;
                }
                if (reset != null)
                {
                    ARFPEvadePlayer = null;
                }
                break;
            default:
                Resources.LogError("Unable to register reset forward for ID " + id + " - IsAction: " + BLBehaviourLibrary.IsAction(id) + ", IsDecorator: " + BLBehaviourLibrary.IsDecorator(id) + ".");
                break;
        }
    }

    public override void SetInitForward(int id, TickForwardShort init)
    {
        // Mirror of the full-signature init setter: a non-null short delegate nulls the full slot.
        switch (id)
        {
            case 1: // Action BLBehaviourLibrary.StartAnimation
                AIFSStartAnimation = init;
                if (init != null)
                {
                    AIFStartAnimation = null;
                }
                break;
            case 8: // Action BLBehaviourLibrary.EvadePlayer
                AIFSEvadePlayer = init;
                if (init != null)
                {
                    AIFEvadePlayer = null;
                }
                break;
            default:
                Resources.LogError("Unable to register init forward for ID " + id + " - IsAction: " + BLBehaviourLibrary.IsAction(id) + ", IsDecorator: " + BLBehaviourLibrary.IsDecorator(id) + ".");
                break;
        }
    }

    public override void SetTickForward(int id, TickForwardShort tick)
    {
        // A non-null short tick delegate nulls the full and property tick slots.
        switch (id)
        {
            case 1: // Action BLBehaviourLibrary.StartAnimation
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
            case 8: // Action BLBehaviourLibrary.EvadePlayer
                ATFSEvadePlayer = tick;
                if (tick != null)
                {
                    ATFEvadePlayer = null;
                }
                if (tick != null)
                {
                    ATFPEvadePlayer = null;
                }
                break;
            default:
                Resources.LogError("Unable to register tick forward for ID " + id + " - IsAction: " + BLBehaviourLibrary.IsAction(id) + ", IsDecorator: " + BLBehaviourLibrary.IsDecorator(id) + ".");
                break;
        }
    }

    public override void SetResetForward(int id, ResetForwardShort reset)
    {
        // A non-null short reset delegate nulls the full and property reset slots.
        switch (id)
        {
            case 1: // Action BLBehaviourLibrary.StartAnimation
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
            case 8: // Action BLBehaviourLibrary.EvadePlayer
                ARFSEvadePlayer = reset;
                if (reset != null)
                {
                    ARFEvadePlayer = null;
                }
                if (reset != null)
                {
                    ARFPEvadePlayer = null;
                }
                break;
            default:
                Resources.LogError("Unable to register reset forward for ID " + id + " - IsAction: " + BLBehaviourLibrary.IsAction(id) + ", IsDecorator: " + BLBehaviourLibrary.IsDecorator(id) + ".");
                break;
        }
    }

    public override void SetTickForward(int id, TickForwardProperty tick)
    {
        // A non-null property tick delegate nulls the full and short tick slots; TickAgent calls
        // it with no arguments.
        switch (id)
        {
            case 1: // Action BLBehaviourLibrary.StartAnimation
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
            case 8: // Action BLBehaviourLibrary.EvadePlayer
                ATFPEvadePlayer = tick;
                if (tick != null)
                {
                    ATFEvadePlayer = null;
                }
                if (tick != null)
                {
                    ATFSEvadePlayer = null;
                }
                break;
            default:
                Resources.LogError("Unable to register tick forward for ID " + id + " - IsAction: " + BLBehaviourLibrary.IsAction(id) + ", IsDecorator: " + BLBehaviourLibrary.IsDecorator(id) + ".");
                break;
        }
    }

    public override void SetResetForward(int id, ResetForwardProperty reset)
    {
        // A non-null property reset delegate nulls the full and short reset slots; ResetAgent
        // calls it with BehaveResult.Success.
        switch (id)
        {
            case 1: // Action BLBehaviourLibrary.StartAnimation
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
            case 8: // Action BLBehaviourLibrary.EvadePlayer
                ARFPEvadePlayer = reset;
                if (reset != null)
                {
                    ARFEvadePlayer = null;
                }
                if (reset != null)
                {
                    ARFSEvadePlayer = null;
                }
                break;
            default:
                Resources.LogError("Unable to register reset forward for ID " + id + " - IsAction: " + BLBehaviourLibrary.IsAction(id) + ", IsDecorator: " + BLBehaviourLibrary.IsDecorator(id) + ".");
                break;
        }
    }

    public override void ReflectForwards(object target)
    {
        // Binds each action's delegates to public instance members of target, found by name. Each
        // step is looked up first with the full signature (Tree, string, float, IAgent, object),
        // then with the short one (Tree). A match is rejected unless it returns BehaveResult for
        // init and tick, or void for reset. A null target registers nothing.
        if (target == null)
        {
            return;
        }
        Type targetType = target.GetType();
        MethodInfo initMethod;
        MethodInfo tickMethod;
        MethodInfo resetMethod;
        PropertyInfo tickProperty;
        // Record which form each found member has, so the matching delegate type is created below;
        // they are cleared again before the second action.
        bool useTSInit = false;
        bool useTSTick = false;
        bool useTSReset = false;
        bool useTPTick = false;
        bool useTPReset = false;

        // BLBehaviourLibrary.StartAnimation

        // Init full signature
        initMethod = targetType.GetMethod("InitStartAnimationAction", BindingFlags.InvokeMethod | BindingFlags.Public | BindingFlags.Instance, null, new Type[]{typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object)}, null);
        // A method with the right name and parameters but another return type is dropped, which
        // lets the short form or the property be tried instead.
        if ((initMethod != null) && (initMethod.ReturnType != typeof(BehaveResult)))
        {
            initMethod = null;
        }
        // Tick full signature
        tickMethod = targetType.GetMethod("TickStartAnimationAction", BindingFlags.InvokeMethod | BindingFlags.Public | BindingFlags.Instance, null, new Type[]{typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object)}, null);
        if ((tickMethod != null) && (tickMethod.ReturnType != typeof(BehaveResult)))
        {
            tickMethod = null;
        }
        // Reset full signature
        resetMethod = targetType.GetMethod("ResetStartAnimationAction", BindingFlags.InvokeMethod | BindingFlags.Public | BindingFlags.Instance, null, new Type[]{typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object)}, null);
        if ((resetMethod != null) && (resetMethod.ReturnType != typeof(void)))
        {
            resetMethod = null;
        }

        // The short form is looked up only for steps with no usable full-signature method, so the
        // full form wins when both exist.
        if (initMethod == null)
        {
            // Init short signature
            initMethod = targetType.GetMethod("InitStartAnimationAction", BindingFlags.InvokeMethod | BindingFlags.Public | BindingFlags.Instance, null, new Type[]{typeof(Tree)}, null);
            if ((initMethod != null) && (initMethod.ReturnType != typeof(BehaveResult)))
            {
                initMethod = null;
            }
            useTSInit = (initMethod != null);
        }
        if (tickMethod == null)
        {
            // Tick short signature
            tickMethod = targetType.GetMethod("TickStartAnimationAction", BindingFlags.InvokeMethod | BindingFlags.Public | BindingFlags.Instance, null, new Type[]{typeof(Tree)}, null);
            if ((tickMethod != null) && (tickMethod.ReturnType != typeof(BehaveResult)))
            {
                tickMethod = null;
            }
            useTSTick = (tickMethod != null);
        }
        if (resetMethod == null)
        {
            // Reset short signature
            resetMethod = targetType.GetMethod("ResetStartAnimationAction", BindingFlags.InvokeMethod | BindingFlags.Public | BindingFlags.Instance, null, new Type[]{typeof(Tree)}, null);
            if ((resetMethod != null) && (resetMethod.ReturnType != typeof(void)))
            {
                resetMethod = null;
            }
            useTSReset = (resetMethod != null);
        }
        // Tick property signature
        tickProperty = targetType.GetProperty("StartAnimationAction", BindingFlags.InvokeMethod | BindingFlags.Public | BindingFlags.Instance, null, typeof(BehaveResult), new Type[]{}, null);
        // A public BehaveResult property named after the action, with no index parameters, fills
        // only the steps still empty: its getter becomes the tick and its setter the reset. If an
        // accessor is not public, GetGetMethod or GetSetMethod returns null, and the null checks
        // below skip that step even though its flag is set.
        if (tickProperty != null)
        {
            if (tickMethod == null)
            {
                tickMethod = tickProperty.GetGetMethod();
                useTPTick = true;
            }
            if (resetMethod == null)
            {
                resetMethod = tickProperty.GetSetMethod();
                useTPReset = true;
            }
        }

        // Registration goes through the Set*Forward overloads, which null any other form stored
        // for the same step; a step with nothing found keeps whatever was set before. Example: a
        // target with only TickStartAnimationAction(Tree) and a public get/set
        // StartAnimationAction property gets a short tick delegate and a property reset delegate,
        // and no init forward.
        if (initMethod != null)
        {
            if (useTSInit)
            {
                SetInitForward(1, (TickForwardShort)System.Delegate.CreateDelegate(typeof(TickForwardShort), target, initMethod));
            }
            else
            {
                SetInitForward(1, (TickForward)System.Delegate.CreateDelegate(typeof(TickForward), target, initMethod));
            }
        }
        if (tickMethod != null)
        {
            if (useTPTick)
            {
                SetTickForward(1, (TickForwardProperty)System.Delegate.CreateDelegate(typeof(TickForwardProperty), target, tickMethod));
            }
            else if (useTSTick)
            {
                SetTickForward(1, (TickForwardShort)System.Delegate.CreateDelegate(typeof(TickForwardShort), target, tickMethod));
            }
            else
            {
                SetTickForward(1, (TickForward)System.Delegate.CreateDelegate(typeof(TickForward), target, tickMethod));
            }
        }
        if (resetMethod != null)
        {
            if (useTPReset)
            {
                SetResetForward(1, (ResetForwardProperty)System.Delegate.CreateDelegate(typeof(ResetForwardProperty), target, resetMethod));
            }
            else if (useTSReset)
            {
                SetResetForward(1, (ResetForwardShort)System.Delegate.CreateDelegate(typeof(ResetForwardShort), target, resetMethod));
            }
            else
            {
                SetResetForward(1, (ResetForward)System.Delegate.CreateDelegate(typeof(ResetForward), target, resetMethod));
            }
        }

        // Clear the form flags so that a short or property form found for StartAnimation cannot
        // change the delegate type chosen for EvadePlayer.
        useTSInit = false;
        useTSTick = false;
        useTSReset = false;
        useTPTick = false;
        useTPReset = false;

        // BLBehaviourLibrary.EvadePlayer

        // Init full signature
        initMethod = targetType.GetMethod("InitEvadePlayerAction", BindingFlags.InvokeMethod | BindingFlags.Public | BindingFlags.Instance, null, new Type[]{typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object)}, null);
        // Same lookup sequence for EvadePlayer; its delegates are registered under id 8.
        if ((initMethod != null) && (initMethod.ReturnType != typeof(BehaveResult)))
        {
            initMethod = null;
        }
        // Tick full signature
        tickMethod = targetType.GetMethod("TickEvadePlayerAction", BindingFlags.InvokeMethod | BindingFlags.Public | BindingFlags.Instance, null, new Type[]{typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object)}, null);
        if ((tickMethod != null) && (tickMethod.ReturnType != typeof(BehaveResult)))
        {
            tickMethod = null;
        }
        // Reset full signature
        resetMethod = targetType.GetMethod("ResetEvadePlayerAction", BindingFlags.InvokeMethod | BindingFlags.Public | BindingFlags.Instance, null, new Type[]{typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object)}, null);
        if ((resetMethod != null) && (resetMethod.ReturnType != typeof(void)))
        {
            resetMethod = null;
        }

        if (initMethod == null)
        {
            // Init short signature
            initMethod = targetType.GetMethod("InitEvadePlayerAction", BindingFlags.InvokeMethod | BindingFlags.Public | BindingFlags.Instance, null, new Type[]{typeof(Tree)}, null);
            if ((initMethod != null) && (initMethod.ReturnType != typeof(BehaveResult)))
            {
                initMethod = null;
            }
            useTSInit = (initMethod != null);
        }
        if (tickMethod == null)
        {
            // Tick short signature
            tickMethod = targetType.GetMethod("TickEvadePlayerAction", BindingFlags.InvokeMethod | BindingFlags.Public | BindingFlags.Instance, null, new Type[]{typeof(Tree)}, null);
            if ((tickMethod != null) && (tickMethod.ReturnType != typeof(BehaveResult)))
            {
                tickMethod = null;
            }
            useTSTick = (tickMethod != null);
        }
        if (resetMethod == null)
        {
            // Reset short signature
            resetMethod = targetType.GetMethod("ResetEvadePlayerAction", BindingFlags.InvokeMethod | BindingFlags.Public | BindingFlags.Instance, null, new Type[]{typeof(Tree)}, null);
            if ((resetMethod != null) && (resetMethod.ReturnType != typeof(void)))
            {
                resetMethod = null;
            }
            useTSReset = (resetMethod != null);
        }
        // Tick property signature
        tickProperty = targetType.GetProperty("EvadePlayerAction", BindingFlags.InvokeMethod | BindingFlags.Public | BindingFlags.Instance, null, typeof(BehaveResult), new Type[]{}, null);
        if (tickProperty != null)
        {
            if (tickMethod == null)
            {
                tickMethod = tickProperty.GetGetMethod();
                useTPTick = true;
            }
            if (resetMethod == null)
            {
                resetMethod = tickProperty.GetSetMethod();
                useTPReset = true;
            }
        }

        if (initMethod != null)
        {
            if (useTSInit)
            {
                SetInitForward(8, (TickForwardShort)System.Delegate.CreateDelegate(typeof(TickForwardShort), target, initMethod));
            }
            else
            {
                SetInitForward(8, (TickForward)System.Delegate.CreateDelegate(typeof(TickForward), target, initMethod));
            }
        }
        if (tickMethod != null)
        {
            if (useTPTick)
            {
                SetTickForward(8, (TickForwardProperty)System.Delegate.CreateDelegate(typeof(TickForwardProperty), target, tickMethod));
            }
            else if (useTSTick)
            {
                SetTickForward(8, (TickForwardShort)System.Delegate.CreateDelegate(typeof(TickForwardShort), target, tickMethod));
            }
            else
            {
                SetTickForward(8, (TickForward)System.Delegate.CreateDelegate(typeof(TickForward), target, tickMethod));
            }
        }
        if (resetMethod != null)
        {
            if (useTPReset)
            {
                SetResetForward(8, (ResetForwardProperty)System.Delegate.CreateDelegate(typeof(ResetForwardProperty), target, resetMethod));
            }
            else if (useTSReset)
            {
                SetResetForward(8, (ResetForwardShort)System.Delegate.CreateDelegate(typeof(ResetForwardShort), target, resetMethod));
            }
            else
            {
                SetResetForward(8, (ResetForward)System.Delegate.CreateDelegate(typeof(ResetForward), target, resetMethod));
            }
        }
    }

    /// <summary>
    /// Index of the sequence child to tick next: 0 for StartAnimation, 1 for EvadePlayer; Reset0
    /// sets it back to 0.
    /// </summary>
    private int idx0 = 0;

    /// <summary>
    /// Set when Tick0 runs and cleared by Reset0, so a sequence reset only does work after the
    /// sequence has been ticked.
    /// </summary>
    private bool rst0 = false;

    /// <summary>
    /// Ticks the current child of the two-child sequence. A child's Success advances idx0 but
    /// returns Running, so the next child is ticked only on the following call; a Failure resets
    /// the whole sequence. Trace: call 1, StartAnimation Running gives Running; call 2, it
    /// succeeds, idx0 becomes 1, Running; call 3, EvadePlayer Running; call 4, it succeeds, idx0
    /// becomes 2, Reset0 runs and Success is returned.
    /// </summary>
    private BehaveResult Tick0(Behave.Runtime.IAgent agent,  Tree sender,  object data)
    {
        rst0 = true;
        BehaveResult eval;
        switch (idx0)
        {
            case 0:
                eval = Tick1(agent, sender, data);
                break;
            case 1:
                eval = Tick2(agent, sender, data);
                break;
            // An index outside 0..1 resets the sequence and reports Success.
            default:
                Reset0(agent, sender, data);
                return BehaveResult.Success;
        }
        switch (eval)
        {
            case BehaveResult.Success:
                idx0++;
                if (idx0 >= 2)
                {
                    Reset0(agent, sender, data);
                    return BehaveResult.Success;
                }
                return BehaveResult.Running;
            case BehaveResult.Failure:
                Reset0(agent, sender, data);
                return BehaveResult.Failure;
            default: // BehaveResult.Running:
                return BehaveResult.Running;
        }
    }

    /// <summary>
    /// Sets the index back to 0 and resets both children. Each child reset is guarded by its own
    /// rst flag, so only children ticked since their last reset get a ResetAgent call. Example: if
    /// StartAnimation fails, Tick1 has already reset it, so both Reset1 and Reset2 return at once.
    /// </summary>
    private void Reset0(Behave.Runtime.IAgent agent,  Tree sender,  object data)
    {
        if (!rst0)
        {
            return;
        }
        idx0 = 0;
        Reset1(agent, sender, data);
        Reset2(agent, sender, data);
        rst0 = false;
    }

    /// <summary>
    /// Set by Tick1 and cleared by Reset1, so ResetAgent for id 1 is called at most once per run of
    /// the action.
    /// </summary>
    private bool rst1 = false;

    /// <summary>
    /// Ticks StartAnimation through the sender, passing "Quick_Walk" and 0 as parameters, then
    /// records id 1 as the sender's last ticked action. A finished result resets the node at once,
    /// so the next run starts with init1 true; Running leaves init1 false so the init step is not
    /// repeated on the next tick.
    /// </summary>
    private BehaveResult Tick1(Behave.Runtime.IAgent agent,  Tree sender,  object data)
    {
        // BLBehaviourLibrary.StartAnimation
        rst1 = true;
        BehaveResult eval = sender.TickAgent( agent,  1,  init1,  sender,  "Quick_Walk",  0.0f,  data); // BLBehaviourLibrary.StartAnimation
        sender.LastTickedAction = 1; // BLBehaviourLibrary.StartAnimation
        init1 = (eval != BehaveResult.Running);
        if (eval == BehaveResult.Failure)
        {
            Reset1(agent, sender, data);
            return BehaveResult.Failure;
        }
        else if (eval == BehaveResult.Success)
        {
            Reset1(agent, sender, data);
            return BehaveResult.Success;
        }
        return BehaveResult.Running;
    }

    private void Reset1(Behave.Runtime.IAgent agent, Tree sender, object data)
    {
        if (!rst1)
        {
            return;
        }
        init1 = true;
        // The reset receives the same parameters as the tick.
        sender.ResetAgent( agent,  1,  sender,  "Quick_Walk",  0.0f,  data); // BLBehaviourLibrary.StartAnimation
        rst1 = false;
    }

    /// <summary>
    /// Set by Tick2 and cleared by Reset2; it plays the same role as rst1, for EvadePlayer.
    /// </summary>
    private bool rst2 = false;

    /// <summary>
    /// Same pattern as Tick1, for EvadePlayer (id 8), with an empty string parameter.
    /// </summary>
    private BehaveResult Tick2(Behave.Runtime.IAgent agent,  Tree sender,  object data)
    {
        // BLBehaviourLibrary.EvadePlayer
        rst2 = true;
        BehaveResult eval = sender.TickAgent( agent,  8,  init2,  sender,  "",  0.0f,  data); // BLBehaviourLibrary.EvadePlayer
        sender.LastTickedAction = 8; // BLBehaviourLibrary.EvadePlayer
        init2 = (eval != BehaveResult.Running);
        if (eval == BehaveResult.Failure)
        {
            Reset2(agent, sender, data);
            return BehaveResult.Failure;
        }
        else if (eval == BehaveResult.Success)
        {
            Reset2(agent, sender, data);
            return BehaveResult.Success;
        }
        return BehaveResult.Running;
    }

    private void Reset2(Behave.Runtime.IAgent agent,  Tree sender,  object data)
    {
        if (!rst2)
        {
            return;
        }
        init2 = true;
        // The reset receives the same empty string and zero float as the tick.
        sender.ResetAgent( agent,  8,  sender,  "",  0.0f,  data); // BLBehaviourLibrary.EvadePlayer
        rst2 = false;
    }

#endregion

}

#pragma warning restore 0219
