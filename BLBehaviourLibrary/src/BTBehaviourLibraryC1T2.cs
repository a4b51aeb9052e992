/*
 * Runs a behaviour tree, named HORSE.Death by its Name property, whose root is a sequence of seven
 * agent actions ticked in this order: Stop, StartAnimation with the string "HighReins", DieEffect,
 * NotifyDeath, AdjustExperience, Wait with 0.5 as its float, and Destroy. Each action has an
 * integer id. TickAgent and ResetAgent send that id to a registered delegate, then to methods of a
 * BABehaviourLibrary_BehaviourImpl agent, then to the agent's own Tick or Reset. Delegates come
 * from the Set*Forward overloads or from ReflectForwards, which finds them by name. Tick drives
 * Tick0, which advances one child per call and keeps its progress in the idx, rst and init fields.
 */
using System;
using System.Reflection;
using Behave.Runtime;

/// <summary>
/// Behaviour Library HORSE.Death
/// </summary>
public class BTBehaviourLibraryC1T2 : Tree
{
    /// <summary>
    /// Builds a tree bound to agent. Core.Init runs first, then Init(agent). When reflectAgent is
    /// true, ReflectForwards(agent) then binds the agent's matching public Init/Tick/Reset methods
    /// and BehaveResult properties as delegates for each action id. With reflectAgent false no
    /// delegates are registered here. Until Set*Forward is called, TickAgent can then reach the
    /// agent only through the BABehaviourLibrary_BehaviourImpl type check or through agent.Tick.
    /// </summary>
    internal BTBehaviourLibraryC1T2(IAgent agent, bool reflectAgent) : base()
    {
        // Puts every step in its first-tick state, so the first TickAgent call for each step
        // passes init = true and runs that action's init step before its tick step.
        init1 = true;
        init2 = true;
        init3 = true;
        init4 = true;
        init5 = true;
        init6 = true;
        init7 = true;
        // Core.Init runs before Init(agent) and before any reflection, in the same place the
        // parameterless constructor calls it.
        Core.Init();
        Init(agent);
        // Reflection uses the agent itself as the delegate target, so registered delegates call
        // back into this same agent object.
        if (reflectAgent) { ReflectForwards(agent); }
    }

    /// <summary>
    /// Same as the two-argument constructor with reflection turned on.
    /// </summary>
    internal BTBehaviourLibraryC1T2(IAgent agent) : this(agent, true)
    {
    }

    private int activeComponent = -1;
    /// <summary>
    /// Id of the action whose delegate or agent method is running inside TickAgent or ResetAgent.
    /// Every return path in those two methods sets it back to -1, so -1 means no action call is in
    /// progress.
    /// </summary>
    private int activeID = -1;
    /// <summary>
    /// Copied from the sender at the start of each Tick and exposed as an int through
    /// ActiveContext. Reset sets it back to Unknown.
    /// </summary>
    private BLBehaviourLibrary.ContextType activeContext = BLBehaviourLibrary.ContextType.Unknown;
    /// <summary>
    /// Last action and decorator reported through the LastTickedAction and LastTickedDecorator
    /// setters. Reset sets both back to Unknown.
    /// </summary>
    private BLBehaviourLibrary.ActionType lastTickedAction = BLBehaviourLibrary.ActionType.Unknown;
    private BLBehaviourLibrary.DecoratorType lastTickedDecorator = BLBehaviourLibrary.DecoratorType.Unknown;
    /// <summary>
    /// One flag per sequence step, passed by Tick1 to Tick7 as the init argument to TickAgent. A
    /// flag is true before the step's first tick and false while the step keeps returning Running.
    /// It is true again once the step finishes or is reset.
    /// </summary>
    private bool init1 = true;
    private bool init2 = true;
    private bool init3 = true;
    private bool init4 = true;
    private bool init5 = true;
    private bool init6 = true;
    private bool init7 = true;

    /// <summary>
    /// Builds a tree with no agent. Only Core.Init runs: there is no Init(agent) call and no
    /// reflection. Actions then run through delegates registered later with Set*Forward, or through
    /// the agent passed to each Tick.
    /// </summary>
    internal BTBehaviourLibraryC1T2()
    {
        Core.Init();
    }

    /// <summary>
    /// Integer form of activeContext. Tick reads this property on the sender, so a tree that ticks
    /// itself reads back its own previous value.
    /// </summary>
    public override int ActiveContext { get { return (int)activeContext; } }
    /// <summary>
    /// Fixed at 0.0f; nothing in this class changes it.
    /// </summary>
    public override float Frequency { get { return 0.0f; } }
    /// <summary>
    /// Stores the id as the action enum and the same number in lastTicked. Tick1 to Tick7 set this
    /// on the sender after each TickAgent call, for example 4 after the Stop step.
    /// </summary>
    public override int LastTickedAction { set { lastTickedAction = (BLBehaviourLibrary.ActionType)value; lastTicked = (int)lastTickedAction; } }
    /// <summary>
    /// Works like LastTickedAction, for decorators. Both setters write lastTicked, so it holds
    /// whichever of the two was set last.
    /// </summary>
    public override int LastTickedDecorator { set { lastTickedDecorator = (BLBehaviourLibrary.DecoratorType)value; lastTicked = (int)lastTickedDecorator; } }
    
    /// <summary>
    /// Tree Name.
    /// </summary>
    public override string Name { get { return @"HORSE.Death"; } }

    /// <summary>
    /// Returns the Tree name.
    /// </summary>
    public override string ToString() { return Name; }

    /// <summary>
    /// Value of Resources.Time taken at the start of each Tick, before any child runs.
    /// </summary>
    private float lastTickTime;
    /// <summary>
    /// Numeric id from the most recent LastTickedAction or LastTickedDecorator assignment, shared
    /// by both setters.
    /// </summary>
    private int lastTicked;
    /// <summary>
    /// Init flag of the last ticked action.
    /// </summary>
    public override bool TickInit { get { return m_Init; } }
    /// <summary>
    /// Copy of the init argument of the latest TickAgent call, exposed as TickInit. A delegate
    /// called from TickAgent can use it to tell whether this is its action's first tick. The value
    /// stays set after the call returns, until the next TickAgent.
    /// </summary>
    private bool m_Init;

    /// <summary>
    /// Eight delegate slots per action id. AIF and AIFS hold the init delegate in full or
    /// one-argument form. ATF, ATFS and ATFP hold the tick delegate in full, one-argument or
    /// property-getter form. ARF, ARFS and ARFP hold the reset delegate in full, one-argument or
    /// property-setter form. The Set*Forward methods keep at most one slot of each kind non-null
    /// per id, and TickAgent and ResetAgent try them in the order full, short, property. This group
    /// serves id 1, StartAnimation.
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
    /// Slots for id 3, Wait, which the sequence ticks with floatParameter 0.5.
    /// </summary>
    private TickForward AIFWait;
    private TickForwardShort AIFSWait;
    private TickForward ATFWait;
    private TickForwardShort ATFSWait;
    private TickForwardProperty ATFPWait;
    private ResetForward ARFWait;
    private ResetForwardShort ARFSWait;
    private ResetForwardProperty ARFPWait;
    /// <summary>
    /// Slots for id 4, Stop, the first step of the sequence.
    /// </summary>
    private TickForward AIFStop;
    private TickForwardShort AIFSStop;
    private TickForward ATFStop;
    private TickForwardShort ATFSStop;
    private TickForwardProperty ATFPStop;
    private ResetForward ARFStop;
    private ResetForwardShort ARFSStop;
    private ResetForwardProperty ARFPStop;
    /// <summary>
    /// Slots for id 9, Destroy, the last step of the sequence.
    /// </summary>
    private TickForward AIFDestroy;
    private TickForwardShort AIFSDestroy;
    private TickForward ATFDestroy;
    private TickForwardShort ATFSDestroy;
    private TickForwardProperty ATFPDestroy;
    private ResetForward ARFDestroy;
    private ResetForwardShort ARFSDestroy;
    private ResetForwardProperty ARFPDestroy;
    /// <summary>
    /// Slots for id 10, NotifyDeath, the fourth step.
    /// </summary>
    private TickForward AIFNotifyDeath;
    private TickForwardShort AIFSNotifyDeath;
    private TickForward ATFNotifyDeath;
    private TickForwardShort ATFSNotifyDeath;
    private TickForwardProperty ATFPNotifyDeath;
    private ResetForward ARFNotifyDeath;
    private ResetForwardShort ARFSNotifyDeath;
    private ResetForwardProperty ARFPNotifyDeath;
    /// <summary>
    /// Slots for id 11, AdjustExperience, the fifth step.
    /// </summary>
    private TickForward AIFAdjustExperience;
    private TickForwardShort AIFSAdjustExperience;
    private TickForward ATFAdjustExperience;
    private TickForwardShort ATFSAdjustExperience;
    private TickForwardProperty ATFPAdjustExperience;
    private ResetForward ARFAdjustExperience;
    private ResetForwardShort ARFSAdjustExperience;
    private ResetForwardProperty ARFPAdjustExperience;
    /// <summary>
    /// Slots for id 12, DieEffect, the third step, ticked right after StartAnimation.
    /// </summary>
    private TickForward AIFDieEffect;
    private TickForwardShort AIFSDieEffect;
    private TickForward ATFDieEffect;
    private TickForwardShort ATFSDieEffect;
    private TickForwardProperty ATFPDieEffect;
    private ResetForward ARFDieEffect;
    private ResetForwardShort ARFSDieEffect;
    private ResetForwardProperty ARFPDieEffect;

    /// <summary>
    /// Behaviour Tree asset data (e.g. Subtrees, Design Notes ...).
    /// </summary>
    public override object AssetData { get { return null; } }

    /// <summary>
    /// Evaluate this behaviour tree.
    /// </summary>
    public override BehaveResult Tick(IAgent agent, Tree sender, object data)
    {
        // Takes the context from the sender before ticking. When this tree runs under another
        // tree, ActiveContext therefore reports that tree's context.
        activeContext = (BLBehaviourLibrary.ContextType)sender.ActiveContext;
        // Stamped on every call, including calls that end up returning Running.
        lastTickTime = Resources.Time;
        // Runs the root sequence once. Tick0 returns Running until all seven steps have succeeded
        // or one has failed.
        BehaveResult __result = Tick0(agent, sender, data);
        // Only a tree ticked with itself as sender resets here; a tree ticked by another sender
        // leaves resetting to that sender. Tick0 has already called Reset0 on Success or Failure,
        // so rst0 is false and Reset0 does nothing a second time. In effect this call clears the
        // last ticked action, decorator and context.
        if ((__result != BehaveResult.Running) && (sender == this)) { Reset(agent, sender, data); }
        return __result;
    }
    
    /// <summary>
    /// Reset this behaviour tree.
    /// </summary>
    public override void Reset(IAgent agent, Tree sender, object data)
    {
        // Clears what the setters and Tick recorded, so ActiveContext reads Unknown (as an int)
        // after a reset.
        lastTickedAction = BLBehaviourLibrary.ActionType.Unknown;
        lastTickedDecorator = BLBehaviourLibrary.DecoratorType.Unknown;
        activeContext = BLBehaviourLibrary.ContextType.Unknown;
        // Sets the sequence index back to 0 and resets every step ticked since its last reset. If
        // Tick0 has not run since the last Reset0, this does nothing.
        Reset0(agent, sender, data);
    }

    /// <summary>
    /// Behaviour library action ticker (Agent Ticker).
    /// </summary>
    public override BehaveResult TickAgent(IAgent agent, int id, bool init, Tree sender, string stringParameter, float floatParameter, object data)
    {
        // activeID holds id for this whole call. m_Init stores init so TickInit reports it while
        // the delegate or agent method runs.
        activeID = id;
        m_Init = init;
        BehaveResult __result;
        // Each case handles one action id this tree knows: 1 StartAnimation, 3 Wait, 4 Stop, 9
        // Destroy, 10 NotifyDeath, 11 AdjustExperience, 12 DieEffect. Other ids skip to agent.Tick
        // after the switch. So does a known id with no tick delegate and an agent that is not a
        // BABehaviourLibrary_BehaviourImpl.
        switch (id)
        {
            case 1 :
                // On the first tick the init step runs before the tick step, in the same call.
                // Only Failure from init stops the call; Success or Running from init is ignored
                // and the tick step still runs. With no init delegate and an agent of another
                // type, init is skipped and the tick step runs alone. There is no property form
                // for init.
                if (init)
                {
                    if (AIFStartAnimation != null)
                    {
                        // A failed init ends the action at once with Failure. The tick step is not
                        // called, and activeID is cleared before returning.
                        if (AIFStartAnimation(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure) { activeID = -1; return BehaveResult.Failure; }
                    }
                    else if (AIFSStartAnimation != null)
                    {
                        // Short form: only the sender tree is passed, so the string, float, agent
                        // and data arguments do not reach this delegate.
                        if (AIFSStartAnimation(sender) == BehaveResult.Failure) { activeID = -1; return BehaveResult.Failure; }
                    }
                    else if (agent is BABehaviourLibrary_BehaviourImpl)
                    {
                        // Typed-agent fallback, used when no init delegate is registered for this
                        // id. The agent's InitStartAnimationAction is called directly with all
                        // five arguments.
                        if (((BABehaviourLibrary_BehaviourImpl)agent).InitStartAnimationAction(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure) { activeID = -1; return BehaveResult.Failure; }
                    }
                }
                // The tick step's result becomes the action's result. Slots are tried full, short,
                // property, then the typed agent. Because the Set*Forward methods leave at most
                // one tick slot non-null, the order in practice only decides delegate versus typed
                // agent.
                if (ATFStartAnimation != null)
                {
                    __result = ATFStartAnimation(sender, stringParameter, floatParameter, agent, data);
                    // Cleared before returning so activeID is -1 again once control leaves
                    // TickAgent.
                    activeID = -1;
                    return __result;
                }
                else if (ATFSStartAnimation != null)
                {
                    __result = ATFSStartAnimation(sender);
                    activeID = -1;
                    return __result;
                }
                else if (ATFPStartAnimation != null)
                {
                    // Property form: the delegate is a BehaveResult property getter called with no
                    // arguments, so the string, float, agent and data parameters do not reach it.
                    __result = ATFPStartAnimation();
                    activeID = -1;
                    return __result;
                }
                else if (agent is BABehaviourLibrary_BehaviourImpl)
                {
                    // Typed-agent tick: used only when all three tick slots for id 1 are null and
                    // the agent's runtime type is BABehaviourLibrary_BehaviourImpl.
                    __result = ((BABehaviourLibrary_BehaviourImpl)agent).TickStartAnimationAction(sender, stringParameter, floatParameter, agent, data);
                    activeID = -1;
                    return __result;
                }
                // Reached only when no tick delegate is set and the agent is not a
                // BABehaviourLibrary_BehaviourImpl. Control falls through to agent.Tick below,
                // even if an init delegate ran above.
                break;
            // Id 3, Wait: same init-then-tick pattern, using the Wait slots and
            // InitWaitAction/TickWaitAction. The sequence passes floatParameter 0.5 here.
            case 3 :
                if (init)
                {
                    if (AIFWait != null)
                    {
                        if (AIFWait(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure) { activeID = -1; return BehaveResult.Failure; }
                    }
                    else if (AIFSWait != null)
                    {
                        if (AIFSWait(sender) == BehaveResult.Failure) { activeID = -1; return BehaveResult.Failure; }
                    }
                    else if (agent is BABehaviourLibrary_BehaviourImpl)
                    {
                        if (((BABehaviourLibrary_BehaviourImpl)agent).InitWaitAction(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure) { activeID = -1; return BehaveResult.Failure; }
                    }
                }
                if (ATFWait != null)
                {
                    __result = ATFWait(sender, stringParameter, floatParameter, agent, data);
                    activeID = -1;
                    return __result;
                }
                else if (ATFSWait != null)
                {
                    __result = ATFSWait(sender);
                    activeID = -1;
                    return __result;
                }
                else if (ATFPWait != null)
                {
                    __result = ATFPWait();
                    activeID = -1;
                    return __result;
                }
                else if (agent is BABehaviourLibrary_BehaviourImpl)
                {
                    __result = ((BABehaviourLibrary_BehaviourImpl)agent).TickWaitAction(sender, stringParameter, floatParameter, agent, data);
                    activeID = -1;
                    return __result;
                }
                break;
            // Id 4, Stop: same pattern with the Stop slots. The sequence ticks it first, with an
            // empty string and 0.0f.
            case 4 :
                if (init)
                {
                    if (AIFStop != null)
                    {
                        if (AIFStop(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure) { activeID = -1; return BehaveResult.Failure; }
                    }
                    else if (AIFSStop != null)
                    {
                        if (AIFSStop(sender) == BehaveResult.Failure) { activeID = -1; return BehaveResult.Failure; }
                    }
                    else if (agent is BABehaviourLibrary_BehaviourImpl)
                    {
                        if (((BABehaviourLibrary_BehaviourImpl)agent).InitStopAction(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure) { activeID = -1; return BehaveResult.Failure; }
                    }
                }
                if (ATFStop != null)
                {
                    __result = ATFStop(sender, stringParameter, floatParameter, agent, data);
                    activeID = -1;
                    return __result;
                }
                else if (ATFSStop != null)
                {
                    __result = ATFSStop(sender);
                    activeID = -1;
                    return __result;
                }
                else if (ATFPStop != null)
                {
                    __result = ATFPStop();
                    activeID = -1;
                    return __result;
                }
                else if (agent is BABehaviourLibrary_BehaviourImpl)
                {
                    __result = ((BABehaviourLibrary_BehaviourImpl)agent).TickStopAction(sender, stringParameter, floatParameter, agent, data);
                    activeID = -1;
                    return __result;
                }
                break;
            // Id 9, Destroy: same pattern. This is the last step of the sequence.
            case 9 :
                if (init)
                {
                    if (AIFDestroy != null)
                    {
                        if (AIFDestroy(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure) { activeID = -1; return BehaveResult.Failure; }
                    }
                    else if (AIFSDestroy != null)
                    {
                        if (AIFSDestroy(sender) == BehaveResult.Failure) { activeID = -1; return BehaveResult.Failure; }
                    }
                    else if (agent is BABehaviourLibrary_BehaviourImpl)
                    {
                        if (((BABehaviourLibrary_BehaviourImpl)agent).InitDestroyAction(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure) { activeID = -1; return BehaveResult.Failure; }
                    }
                }
                if (ATFDestroy != null)
                {
                    __result = ATFDestroy(sender, stringParameter, floatParameter, agent, data);
                    activeID = -1;
                    return __result;
                }
                else if (ATFSDestroy != null)
                {
                    __result = ATFSDestroy(sender);
                    activeID = -1;
                    return __result;
                }
                else if (ATFPDestroy != null)
                {
                    __result = ATFPDestroy();
                    activeID = -1;
                    return __result;
                }
                else if (agent is BABehaviourLibrary_BehaviourImpl)
                {
                    __result = ((BABehaviourLibrary_BehaviourImpl)agent).TickDestroyAction(sender, stringParameter, floatParameter, agent, data);
                    activeID = -1;
                    return __result;
                }
                break;
            // Id 10, NotifyDeath: same pattern with the NotifyDeath slots.
            case 10 :
                if (init)
                {
                    if (AIFNotifyDeath != null)
                    {
                        if (AIFNotifyDeath(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure) { activeID = -1; return BehaveResult.Failure; }
                    }
                    else if (AIFSNotifyDeath != null)
                    {
                        if (AIFSNotifyDeath(sender) == BehaveResult.Failure) { activeID = -1; return BehaveResult.Failure; }
                    }
                    else if (agent is BABehaviourLibrary_BehaviourImpl)
                    {
                        if (((BABehaviourLibrary_BehaviourImpl)agent).InitNotifyDeathAction(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure) { activeID = -1; return BehaveResult.Failure; }
                    }
                }
                if (ATFNotifyDeath != null)
                {
                    __result = ATFNotifyDeath(sender, stringParameter, floatParameter, agent, data);
                    activeID = -1;
                    return __result;
                }
                else if (ATFSNotifyDeath != null)
                {
                    __result = ATFSNotifyDeath(sender);
                    activeID = -1;
                    return __result;
                }
                else if (ATFPNotifyDeath != null)
                {
                    __result = ATFPNotifyDeath();
                    activeID = -1;
                    return __result;
                }
                else if (agent is BABehaviourLibrary_BehaviourImpl)
                {
                    __result = ((BABehaviourLibrary_BehaviourImpl)agent).TickNotifyDeathAction(sender, stringParameter, floatParameter, agent, data);
                    activeID = -1;
                    return __result;
                }
                break;
            // Id 11, AdjustExperience: same pattern with the AdjustExperience slots.
            case 11 :
                if (init)
                {
                    if (AIFAdjustExperience != null)
                    {
                        if (AIFAdjustExperience(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure) { activeID = -1; return BehaveResult.Failure; }
                    }
                    else if (AIFSAdjustExperience != null)
                    {
                        if (AIFSAdjustExperience(sender) == BehaveResult.Failure) { activeID = -1; return BehaveResult.Failure; }
                    }
                    else if (agent is BABehaviourLibrary_BehaviourImpl)
                    {
                        if (((BABehaviourLibrary_BehaviourImpl)agent).InitAdjustExperienceAction(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure) { activeID = -1; return BehaveResult.Failure; }
                    }
                }
                if (ATFAdjustExperience != null)
                {
                    __result = ATFAdjustExperience(sender, stringParameter, floatParameter, agent, data);
                    activeID = -1;
                    return __result;
                }
                else if (ATFSAdjustExperience != null)
                {
                    __result = ATFSAdjustExperience(sender);
                    activeID = -1;
                    return __result;
                }
                else if (ATFPAdjustExperience != null)
                {
                    __result = ATFPAdjustExperience();
                    activeID = -1;
                    return __result;
                }
                else if (agent is BABehaviourLibrary_BehaviourImpl)
                {
                    __result = ((BABehaviourLibrary_BehaviourImpl)agent).TickAdjustExperienceAction(sender, stringParameter, floatParameter, agent, data);
                    activeID = -1;
                    return __result;
                }
                break;
            // Id 12, DieEffect: same pattern with the DieEffect slots.
            case 12 :
                if (init)
                {
                    if (AIFDieEffect != null)
                    {
                        if (AIFDieEffect(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure) { activeID = -1; return BehaveResult.Failure; }
                    }
                    else if (AIFSDieEffect != null)
                    {
                        if (AIFSDieEffect(sender) == BehaveResult.Failure) { activeID = -1; return BehaveResult.Failure; }
                    }
                    else if (agent is BABehaviourLibrary_BehaviourImpl)
                    {
                        if (((BABehaviourLibrary_BehaviourImpl)agent).InitDieEffectAction(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure) { activeID = -1; return BehaveResult.Failure; }
                    }
                }
                if (ATFDieEffect != null)
                {
                    __result = ATFDieEffect(sender, stringParameter, floatParameter, agent, data);
                    activeID = -1;
                    return __result;
                }
                else if (ATFSDieEffect != null)
                {
                    __result = ATFSDieEffect(sender);
                    activeID = -1;
                    return __result;
                }
                else if (ATFPDieEffect != null)
                {
                    __result = ATFPDieEffect();
                    activeID = -1;
                    return __result;
                }
                else if (agent is BABehaviourLibrary_BehaviourImpl)
                {
                    __result = ((BABehaviourLibrary_BehaviourImpl)agent).TickDieEffectAction(sender, stringParameter, floatParameter, agent, data);
                    activeID = -1;
                    return __result;
                }
                break;
        }
        // Generic fallback: the agent ticks itself with the sender and the init flag. The string,
        // float and data arguments are not passed on.
        __result = agent.Tick(sender, init);
        activeID = -1;
        return __result;
    }

    /// <summary>
    /// Behaviour library action reset (Agent Reset).
    /// </summary>
    public override void ResetAgent(IAgent agent, int id, Tree sender, string stringParameter, float floatParameter, object data)
    {
        // Mirrors TickAgent for resets, with no init step and no result. The same action ids are
        // handled, and the same fallbacks apply.
        activeID = id;
        switch (id)
        {
            case 1 :
                // Each delegate branch returns right after its call, so agent.Reset below is
                // skipped for it.
                if (ARFStartAnimation != null) { ARFStartAnimation(sender, stringParameter, floatParameter, agent, data); activeID = -1; return; }
                else if (ARFSStartAnimation != null) { ARFSStartAnimation(sender); activeID = -1; return; }
                else if (ARFPStartAnimation != null) { ARFPStartAnimation(BehaveResult.Success); activeID = -1; return; }
                else if (agent is BABehaviourLibrary_BehaviourImpl) { ((BABehaviourLibrary_BehaviourImpl)agent).ResetStartAnimationAction(sender, stringParameter, floatParameter, agent, data); }
                break;
            case 3 :
                if (ARFWait != null) { ARFWait(sender, stringParameter, floatParameter, agent, data); activeID = -1; return; }
                else if (ARFSWait != null) { ARFSWait(sender); activeID = -1; return; }
                else if (ARFPWait != null) { ARFPWait(BehaveResult.Success); activeID = -1; return; }
                else if (agent is BABehaviourLibrary_BehaviourImpl) { ((BABehaviourLibrary_BehaviourImpl)agent).ResetWaitAction(sender, stringParameter, floatParameter, agent, data); }
                break;
            case 4 :
                if (ARFStop != null) { ARFStop(sender, stringParameter, floatParameter, agent, data); activeID = -1; return; }
                else if (ARFSStop != null) { ARFSStop(sender); activeID = -1; return; }
                else if (ARFPStop != null) { ARFPStop(BehaveResult.Success); activeID = -1; return; }
                else if (agent is BABehaviourLibrary_BehaviourImpl) { ((BABehaviourLibrary_BehaviourImpl)agent).ResetStopAction(sender, stringParameter, floatParameter, agent, data); }
                break;
            case 9 :
                if (ARFDestroy != null) { ARFDestroy(sender, stringParameter, floatParameter, agent, data); activeID = -1; return; }
                else if (ARFSDestroy != null) { ARFSDestroy(sender); activeID = -1; return; }
                else if (ARFPDestroy != null) { ARFPDestroy(BehaveResult.Success); activeID = -1; return; }
                else if (agent is BABehaviourLibrary_BehaviourImpl) { ((BABehaviourLibrary_BehaviourImpl)agent).ResetDestroyAction(sender, stringParameter, floatParameter, agent, data); }
                break;
            case 10 :
                if (ARFNotifyDeath != null) { ARFNotifyDeath(sender, stringParameter, floatParameter, agent, data); activeID = -1; return; }
                else if (ARFSNotifyDeath != null) { ARFSNotifyDeath(sender); activeID = -1; return; }
                else if (ARFPNotifyDeath != null) { ARFPNotifyDeath(BehaveResult.Success); activeID = -1; return; }
                else if (agent is BABehaviourLibrary_BehaviourImpl) { ((BABehaviourLibrary_BehaviourImpl)agent).ResetNotifyDeathAction(sender, stringParameter, floatParameter, agent, data); }
                break;
            case 11 :
                if (ARFAdjustExperience != null) { ARFAdjustExperience(sender, stringParameter, floatParameter, agent, data); activeID = -1; return; }
                else if (ARFSAdjustExperience != null) { ARFSAdjustExperience(sender); activeID = -1; return; }
                else if (ARFPAdjustExperience != null) { ARFPAdjustExperience(BehaveResult.Success); activeID = -1; return; }
                else if (agent is BABehaviourLibrary_BehaviourImpl) { ((BABehaviourLibrary_BehaviourImpl)agent).ResetAdjustExperienceAction(sender, stringParameter, floatParameter, agent, data); }
                break;
            case 12 :
                if (ARFDieEffect != null) { ARFDieEffect(sender, stringParameter, floatParameter, agent, data); activeID = -1; return; }
                else if (ARFSDieEffect != null) { ARFSDieEffect(sender); activeID = -1; return; }
                else if (ARFPDieEffect != null) { ARFPDieEffect(BehaveResult.Success); activeID = -1; return; }
                else if (agent is BABehaviourLibrary_BehaviourImpl) { ((BABehaviourLibrary_BehaviourImpl)agent).ResetDieEffectAction(sender, stringParameter, floatParameter, agent, data); }
                break;
        }
        // Reached for unknown ids, after each typed-agent branch, and for known ids with no reset
        // delegate whose agent is of another type.
        agent.Reset(sender);
        activeID = -1;
    }

    /// <summary>
    /// Set Init delegate for behaviour action id.
    /// </summary>
    public override void SetInitForward(int id, TickForward init)
    {
        // Registers or clears the full init delegate for an action id. A non-null value also
        // clears the short slot, so only one init form is active. Null clears only the full slot,
        // so a short delegate set earlier stays in use. ReflectForwards calls this and the other
        // Set*Forward overloads with the delegates it builds.
        switch (id)
        {
            case 1 : AIFStartAnimation = init; if (init != null) { AIFSStartAnimation = null; } break;
            case 3 : AIFWait = init; if (init != null) { AIFSWait = null; } break;
            case 4 : AIFStop = init; if (init != null) { AIFSStop = null; } break;
            case 9 : AIFDestroy = init; if (init != null) { AIFSDestroy = null; } break;
            case 10 : AIFNotifyDeath = init; if (init != null) { AIFSNotifyDeath = null; } break;
            case 11 : AIFAdjustExperience = init; if (init != null) { AIFSAdjustExperience = null; } break;
            case 12 : AIFDieEffect = init; if (init != null) { AIFSDieEffect = null; } break;
            // Ids other than the seven handled here are not stored. The logged text names the id
            // and reports what BLBehaviourLibrary.IsAction and IsDecorator return for it.
            default : Resources.LogError("Unable to register init forward for ID " + id + " - IsAction: " + BLBehaviourLibrary.IsAction(id) + ", IsDecorator: " + BLBehaviourLibrary.IsDecorator(id) + "."); break;
        }
    }

    /// <summary>
    /// Set Tick delegate for behaviour action id.
    /// </summary>
    public override void SetTickForward(int id, TickForward tick)
    {
        // Full tick delegate. A non-null value clears the short and property tick slots for that
        // id, so at most one tick form stays active. For example, after SetTickForward(3, getter
        // delegate) and then SetTickForward(3, full delegate), ATFPWait is null and TickAgent
        // calls ATFWait. A null value clears only ATF.
        switch (id)
        {
            case 1 : ATFStartAnimation = tick; if (tick != null) { ATFSStartAnimation = null; if (tick != null) { ATFPStartAnimation = null; }} break;
            case 3 : ATFWait = tick; if (tick != null) { ATFSWait = null; if (tick != null) { ATFPWait = null; }} break;
            case 4 : ATFStop = tick; if (tick != null) { ATFSStop = null; if (tick != null) { ATFPStop = null; }} break;
            case 9 : ATFDestroy = tick; if (tick != null) { ATFSDestroy = null; if (tick != null) { ATFPDestroy = null; }} break;
            case 10 : ATFNotifyDeath = tick; if (tick != null) { ATFSNotifyDeath = null; if (tick != null) { ATFPNotifyDeath = null; }} break;
            case 11 : ATFAdjustExperience = tick; if (tick != null) { ATFSAdjustExperience = null; if (tick != null) { ATFPAdjustExperience = null; }} break;
            case 12 : ATFDieEffect = tick; if (tick != null) { ATFSDieEffect = null; if (tick != null) { ATFPDieEffect = null; }} break;
            default : Resources.LogError("Unable to register tick forward for ID " + id + " - IsAction: " + BLBehaviourLibrary.IsAction(id) + ", IsDecorator: " + BLBehaviourLibrary.IsDecorator(id) + "."); break;
        }
    }

    /// <summary>
    /// Set Reset delegate for behaviour action id.
    /// </summary>
    public override void SetResetForward(int id, ResetForward reset)
    {
        // Full reset delegate. As in the tick setter, a non-null value clears the short and
        // property reset slots, and null clears only this one.
        switch (id)
        {
            case 1 : ARFStartAnimation = reset; if (reset != null) { ARFSStartAnimation = null; if (reset != null) { ARFPStartAnimation = null; }} break;
            case 3 : ARFWait = reset; if (reset != null) { ARFSWait = null; if (reset != null) { ARFPWait = null; }} break;
            case 4 : ARFStop = reset; if (reset != null) { ARFSStop = null; if (reset != null) { ARFPStop = null; }} break;
            case 9 : ARFDestroy = reset; if (reset != null) { ARFSDestroy = null; if (reset != null) { ARFPDestroy = null; }} break;
            case 10 : ARFNotifyDeath = reset; if (reset != null) { ARFSNotifyDeath = null; if (reset != null) { ARFPNotifyDeath = null; }} break;
            case 11 : ARFAdjustExperience = reset; if (reset != null) { ARFSAdjustExperience = null; if (reset != null) { ARFPAdjustExperience = null; }} break;
            case 12 : ARFDieEffect = reset; if (reset != null) { ARFSDieEffect = null; if (reset != null) { ARFPDieEffect = null; }} break;
            // Same logging as the init setter; nothing is stored for an unknown id.
            default : Resources.LogError("Unable to register reset forward for ID " + id + " - IsAction: " + BLBehaviourLibrary.IsAction(id) + ", IsDecorator: " + BLBehaviourLibrary.IsDecorator(id) + "."); break;
        }
    }

    /// <summary>
    /// Set Short Init delegate for behaviour action id.
    /// </summary>
    public override void SetInitForward(int id, TickForwardShort init)
    {
        // Short init form, taking only the sender tree. A non-null value clears the full init
        // slot.
        switch (id)
        {
            case 1 : AIFSStartAnimation = init; if (init != null) { AIFStartAnimation = null; } break;
            case 3 : AIFSWait = init; if (init != null) { AIFWait = null; } break;
            case 4 : AIFSStop = init; if (init != null) { AIFStop = null; } break;
            case 9 : AIFSDestroy = init; if (init != null) { AIFDestroy = null; } break;
            case 10 : AIFSNotifyDeath = init; if (init != null) { AIFNotifyDeath = null; } break;
            case 11 : AIFSAdjustExperience = init; if (init != null) { AIFAdjustExperience = null; } break;
            case 12 : AIFSDieEffect = init; if (init != null) { AIFDieEffect = null; } break;
            default : Resources.LogError("Unable to register init forward for ID " + id + " - IsAction: " + BLBehaviourLibrary.IsAction(id) + ", IsDecorator: " + BLBehaviourLibrary.IsDecorator(id) + "."); break;
        }
    }

    /// <summary>
    /// Set Short Tick delegate for behaviour action id.
    /// </summary>
    public override void SetTickForward(int id, TickForwardShort tick)
    {
        // Short tick form. A non-null value clears the full and property tick slots.
        switch (id)
        {
            case 1 : ATFSStartAnimation = tick; if (tick != null) { ATFStartAnimation = null; if (tick != null) { ATFPStartAnimation = null; }} break;
            case 3 : ATFSWait = tick; if (tick != null) { ATFWait = null; if (tick != null) { ATFPWait = null; }} break;
            case 4 : ATFSStop = tick; if (tick != null) { ATFStop = null; if (tick != null) { ATFPStop = null; }} break;
            case 9 : ATFSDestroy = tick; if (tick != null) { ATFDestroy = null; if (tick != null) { ATFPDestroy = null; }} break;
            case 10 : ATFSNotifyDeath = tick; if (tick != null) { ATFNotifyDeath = null; if (tick != null) { ATFPNotifyDeath = null; }} break;
            case 11 : ATFSAdjustExperience = tick; if (tick != null) { ATFAdjustExperience = null; if (tick != null) { ATFPAdjustExperience = null; }} break;
            case 12 : ATFSDieEffect = tick; if (tick != null) { ATFDieEffect = null; if (tick != null) { ATFPDieEffect = null; }} break;
            default : Resources.LogError("Unable to register tick forward for ID " + id + " - IsAction: " + BLBehaviourLibrary.IsAction(id) + ", IsDecorator: " + BLBehaviourLibrary.IsDecorator(id) + "."); break;
        }
    }

    /// <summary>
    /// Set Short Reset delegate for behaviour action id.
    /// </summary>
    public override void SetResetForward(int id, ResetForwardShort reset)
    {
        // Short reset form. A non-null value clears the full and property reset slots.
        switch (id)
        {
            case 1 : ARFSStartAnimation = reset; if (reset != null) { ARFStartAnimation = null; if (reset != null) { ARFPStartAnimation = null; }} break;
            case 3 : ARFSWait = reset; if (reset != null) { ARFWait = null; if (reset != null) { ARFPWait = null; }} break;
            case 4 : ARFSStop = reset; if (reset != null) { ARFStop = null; if (reset != null) { ARFPStop = null; }} break;
            case 9 : ARFSDestroy = reset; if (reset != null) { ARFDestroy = null; if (reset != null) { ARFPDestroy = null; }} break;
            case 10 : ARFSNotifyDeath = reset; if (reset != null) { ARFNotifyDeath = null; if (reset != null) { ARFPNotifyDeath = null; }} break;
            case 11 : ARFSAdjustExperience = reset; if (reset != null) { ARFAdjustExperience = null; if (reset != null) { ARFPAdjustExperience = null; }} break;
            case 12 : ARFSDieEffect = reset; if (reset != null) { ARFDieEffect = null; if (reset != null) { ARFPDieEffect = null; }} break;
            default : Resources.LogError("Unable to register reset forward for ID " + id + " - IsAction: " + BLBehaviourLibrary.IsAction(id) + ", IsDecorator: " + BLBehaviourLibrary.IsDecorator(id) + "."); break;
        }
    }

    /// <summary>
    /// Set Property Tick delegate for behaviour action id.
    /// </summary>
    public override void SetTickForward(int id, TickForwardProperty tick)
    {
        // Property tick form, a getter called with no arguments. A non-null value clears the full
        // and short tick slots.
        switch (id)
        {
            case 1 : ATFPStartAnimation = tick; if (tick != null) { ATFStartAnimation = null; if (tick != null) { ATFSStartAnimation = null; }} break;
            case 3 : ATFPWait = tick; if (tick != null) { ATFWait = null; if (tick != null) { ATFSWait = null; }} break;
            case 4 : ATFPStop = tick; if (tick != null) { ATFStop = null; if (tick != null) { ATFSStop = null; }} break;
            case 9 : ATFPDestroy = tick; if (tick != null) { ATFDestroy = null; if (tick != null) { ATFSDestroy = null; }} break;
            case 10 : ATFPNotifyDeath = tick; if (tick != null) { ATFNotifyDeath = null; if (tick != null) { ATFSNotifyDeath = null; }} break;
            case 11 : ATFPAdjustExperience = tick; if (tick != null) { ATFAdjustExperience = null; if (tick != null) { ATFSAdjustExperience = null; }} break;
            case 12 : ATFPDieEffect = tick; if (tick != null) { ATFDieEffect = null; if (tick != null) { ATFSDieEffect = null; }} break;
            default : Resources.LogError("Unable to register tick forward for ID " + id + " - IsAction: " + BLBehaviourLibrary.IsAction(id) + ", IsDecorator: " + BLBehaviourLibrary.IsDecorator(id) + "."); break;
        }
    }

    /// <summary>
    /// Set Property Reset delegate for behaviour action id.
    /// </summary>
    public override void SetResetForward(int id, ResetForwardProperty reset)
    {
        // Property reset form, a setter that ResetAgent calls with BehaveResult.Success. A
        // non-null value clears the full and short reset slots.
        switch (id)
        {
            case 1 : ARFPStartAnimation = reset; if (reset != null) { ARFStartAnimation = null; if (reset != null) { ARFSStartAnimation = null; }} break;
            case 3 : ARFPWait = reset; if (reset != null) { ARFWait = null; if (reset != null) { ARFSWait = null; }} break;
            case 4 : ARFPStop = reset; if (reset != null) { ARFStop = null; if (reset != null) { ARFSStop = null; }} break;
            case 9 : ARFPDestroy = reset; if (reset != null) { ARFDestroy = null; if (reset != null) { ARFSDestroy = null; }} break;
            case 10 : ARFPNotifyDeath = reset; if (reset != null) { ARFNotifyDeath = null; if (reset != null) { ARFSNotifyDeath = null; }} break;
            case 11 : ARFPAdjustExperience = reset; if (reset != null) { ARFAdjustExperience = null; if (reset != null) { ARFSAdjustExperience = null; }} break;
            case 12 : ARFPDieEffect = reset; if (reset != null) { ARFDieEffect = null; if (reset != null) { ARFSDieEffect = null; }} break;
            default : Resources.LogError("Unable to register reset forward for ID " + id + " - IsAction: " + BLBehaviourLibrary.IsAction(id) + ", IsDecorator: " + BLBehaviourLibrary.IsDecorator(id) + "."); break;
        }
    }

    /// <summary>
    /// Set ActionForwards from target.
    /// </summary>
    public override void ReflectForwards(object target)
    {
        // A null target registers nothing and changes no slot.
        if (target != null)
        {
            Type type = target.GetType();
            MethodInfo init;
            MethodInfo tick;
            MethodInfo reset;
            PropertyInfo property;
            // Per-action flags recording which form each lookup found, so the matching delegate
            // type is built. They are cleared after each action's block.
            bool initShort = false;
            bool tickShort = false;
            bool resetShort = false;
            bool tickProperty = false;
            bool resetProperty = false;
            // ID: 1, Name: StartAnimation, Type: Action
            init = type.GetMethod("InitStartAnimationAction", BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod, null, new Type[]{ typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
            // The lookup above asks for a public instance method with parameters (Tree, string,
            // float, IAgent, object). A match that does not return BehaveResult is dropped as if
            // absent.
            if ((init != null) && (init.ReturnType != typeof(BehaveResult))) { init = null; }
            tick = type.GetMethod("TickStartAnimationAction", BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod, null, new Type[]{ typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
            // Same return-type rule for the tick method.
            if ((tick != null) && (tick.ReturnType != typeof(BehaveResult))) { tick = null; }
            reset = type.GetMethod("ResetStartAnimationAction", BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod, null, new Type[]{ typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
            // Reset methods must return void instead; any other return type drops the match.
            if ((reset != null) && (reset.ReturnType != typeof(void))) { reset = null; }
            // The one-parameter (Tree) form is tried only when the full form is missing, and
            // initShort records that it was found. Example: a target with only a public
            // BehaveResult InitStartAnimationAction(Tree) gets initShort = true and a
            // TickForwardShort init delegate.
            if (init == null) { init = type.GetMethod("InitStartAnimationAction", BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod, null, new Type[]{ typeof(Tree) }, null); if ((init != null) && (init.ReturnType != typeof(BehaveResult))) { init = null; } initShort |= (init != null); }
            if (tick == null) { tick = type.GetMethod("TickStartAnimationAction", BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod, null, new Type[]{ typeof(Tree) }, null); if ((tick != null) && (tick.ReturnType != typeof(BehaveResult))) { tick = null; } tickShort |= (tick != null); }
            if (reset == null) { reset = type.GetMethod("ResetStartAnimationAction", BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod, null, new Type[]{ typeof(Tree) }, null); if ((reset != null) && (reset.ReturnType != typeof(void))) { reset = null; } resetShort |= (reset != null); }
            // A public, non-indexed BehaveResult property named StartAnimationAction fills
            // whichever of tick and reset is still empty.
            property = type.GetProperty("StartAnimationAction", BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod, null, typeof(BehaveResult), Type.EmptyTypes, null);
            if (property != null)
            {
                // The getter becomes the tick delegate only if no tick method of either form was
                // found.
                if (tick == null) { tick = property.GetGetMethod(); tickProperty = true; }
                // The setter becomes the reset delegate only if no reset method was found. For a
                // property with no public setter this is null, so resetProperty is set but the
                // null reset is skipped below.
                if (reset == null) { reset = property.GetSetMethod(); resetProperty = true; }
            }
            // Delegates are bound to target, so each call runs on that object. The init delegate
            // is registered in short or full form according to initShort.
            if (init != null) { if (initShort) { SetInitForward(1, (TickForwardShort)Delegate.CreateDelegate(typeof(TickForwardShort), target, init)); } else { SetInitForward(1, (TickForward)Delegate.CreateDelegate(typeof(TickForward), target, init)); } }
            // Property form is checked before short, and short before full, matching how the
            // lookups above fell back.
            if (tick != null) { if (tickProperty) { SetTickForward(1, (TickForwardProperty)Delegate.CreateDelegate(typeof(TickForwardProperty), target, tick)); } else if (tickShort) { SetTickForward(1, (TickForwardShort)Delegate.CreateDelegate(typeof(TickForwardShort), target, tick)); } else { SetTickForward(1, (TickForward)Delegate.CreateDelegate(typeof(TickForward), target, tick)); } }
            // Same choice for reset. Registering a non-null delegate clears any other reset form
            // already stored for id 1, while an id with nothing found keeps its earlier delegates.
            if (reset != null) { if (resetProperty) { SetResetForward(1, (ResetForwardProperty)Delegate.CreateDelegate(typeof(ResetForwardProperty), target, reset)); } else if (resetShort) { SetResetForward(1, (ResetForwardShort)Delegate.CreateDelegate(typeof(ResetForwardShort), target, reset)); } else { SetResetForward(1, (ResetForward)Delegate.CreateDelegate(typeof(ResetForward), target, reset)); } }
            // Clears the flags so the next action's lookups start fresh.
            initShort = false; tickShort = false; resetShort = false; tickProperty = false; resetProperty = false;
            // ID: 3, Name: Wait, Type: Action
            init = type.GetMethod("InitWaitAction", BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod, null, new Type[]{ typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
            // Wait, id 3: same lookups and rules using the Wait method and property names.
            if ((init != null) && (init.ReturnType != typeof(BehaveResult))) { init = null; }
            tick = type.GetMethod("TickWaitAction", BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod, null, new Type[]{ typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
            if ((tick != null) && (tick.ReturnType != typeof(BehaveResult))) { tick = null; }
            reset = type.GetMethod("ResetWaitAction", BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod, null, new Type[]{ typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
            if ((reset != null) && (reset.ReturnType != typeof(void))) { reset = null; }
            if (init == null) { init = type.GetMethod("InitWaitAction", BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod, null, new Type[]{ typeof(Tree) }, null); if ((init != null) && (init.ReturnType != typeof(BehaveResult))) { init = null; } initShort |= (init != null); }
            if (tick == null) { tick = type.GetMethod("TickWaitAction", BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod, null, new Type[]{ typeof(Tree) }, null); if ((tick != null) && (tick.ReturnType != typeof(BehaveResult))) { tick = null; } tickShort |= (tick != null); }
            if (reset == null) { reset = type.GetMethod("ResetWaitAction", BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod, null, new Type[]{ typeof(Tree) }, null); if ((reset != null) && (reset.ReturnType != typeof(void))) { reset = null; } resetShort |= (reset != null); }
            // A WaitAction property can supply the tick getter and reset setter when the methods
            // are missing, as for id 1.
            property = type.GetProperty("WaitAction", BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod, null, typeof(BehaveResult), Type.EmptyTypes, null);
            if (property != null)
            {
                if (tick == null) { tick = property.GetGetMethod(); tickProperty = true; }
                if (reset == null) { reset = property.GetSetMethod(); resetProperty = true; }
            }
            if (init != null) { if (initShort) { SetInitForward(3, (TickForwardShort)Delegate.CreateDelegate(typeof(TickForwardShort), target, init)); } else { SetInitForward(3, (TickForward)Delegate.CreateDelegate(typeof(TickForward), target, init)); } }
            if (tick != null) { if (tickProperty) { SetTickForward(3, (TickForwardProperty)Delegate.CreateDelegate(typeof(TickForwardProperty), target, tick)); } else if (tickShort) { SetTickForward(3, (TickForwardShort)Delegate.CreateDelegate(typeof(TickForwardShort), target, tick)); } else { SetTickForward(3, (TickForward)Delegate.CreateDelegate(typeof(TickForward), target, tick)); } }
            if (reset != null) { if (resetProperty) { SetResetForward(3, (ResetForwardProperty)Delegate.CreateDelegate(typeof(ResetForwardProperty), target, reset)); } else if (resetShort) { SetResetForward(3, (ResetForwardShort)Delegate.CreateDelegate(typeof(ResetForwardShort), target, reset)); } else { SetResetForward(3, (ResetForward)Delegate.CreateDelegate(typeof(ResetForward), target, reset)); } }
            initShort = false; tickShort = false; resetShort = false; tickProperty = false; resetProperty = false;
            // ID: 4, Name: Stop, Type: Action
            init = type.GetMethod("InitStopAction", BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod, null, new Type[]{ typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
            // Stop, id 4: same lookups and registration with the Stop names.
            if ((init != null) && (init.ReturnType != typeof(BehaveResult))) { init = null; }
            tick = type.GetMethod("TickStopAction", BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod, null, new Type[]{ typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
            if ((tick != null) && (tick.ReturnType != typeof(BehaveResult))) { tick = null; }
            reset = type.GetMethod("ResetStopAction", BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod, null, new Type[]{ typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
            if ((reset != null) && (reset.ReturnType != typeof(void))) { reset = null; }
            if (init == null) { init = type.GetMethod("InitStopAction", BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod, null, new Type[]{ typeof(Tree) }, null); if ((init != null) && (init.ReturnType != typeof(BehaveResult))) { init = null; } initShort |= (init != null); }
            if (tick == null) { tick = type.GetMethod("TickStopAction", BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod, null, new Type[]{ typeof(Tree) }, null); if ((tick != null) && (tick.ReturnType != typeof(BehaveResult))) { tick = null; } tickShort |= (tick != null); }
            if (reset == null) { reset = type.GetMethod("ResetStopAction", BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod, null, new Type[]{ typeof(Tree) }, null); if ((reset != null) && (reset.ReturnType != typeof(void))) { reset = null; } resetShort |= (reset != null); }
            property = type.GetProperty("StopAction", BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod, null, typeof(BehaveResult), Type.EmptyTypes, null);
            if (property != null)
            {
                if (tick == null) { tick = property.GetGetMethod(); tickProperty = true; }
                if (reset == null) { reset = property.GetSetMethod(); resetProperty = true; }
            }
            if (init != null) { if (initShort) { SetInitForward(4, (TickForwardShort)Delegate.CreateDelegate(typeof(TickForwardShort), target, init)); } else { SetInitForward(4, (TickForward)Delegate.CreateDelegate(typeof(TickForward), target, init)); } }
            if (tick != null) { if (tickProperty) { SetTickForward(4, (TickForwardProperty)Delegate.CreateDelegate(typeof(TickForwardProperty), target, tick)); } else if (tickShort) { SetTickForward(4, (TickForwardShort)Delegate.CreateDelegate(typeof(TickForwardShort), target, tick)); } else { SetTickForward(4, (TickForward)Delegate.CreateDelegate(typeof(TickForward), target, tick)); } }
            if (reset != null) { if (resetProperty) { SetResetForward(4, (ResetForwardProperty)Delegate.CreateDelegate(typeof(ResetForwardProperty), target, reset)); } else if (resetShort) { SetResetForward(4, (ResetForwardShort)Delegate.CreateDelegate(typeof(ResetForwardShort), target, reset)); } else { SetResetForward(4, (ResetForward)Delegate.CreateDelegate(typeof(ResetForward), target, reset)); } }
            initShort = false; tickShort = false; resetShort = false; tickProperty = false; resetProperty = false;
            // ID: 9, Name: Destroy, Type: Action
            init = type.GetMethod("InitDestroyAction", BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod, null, new Type[]{ typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
            // Destroy, id 9: same lookups and registration with the Destroy names.
            if ((init != null) && (init.ReturnType != typeof(BehaveResult))) { init = null; }
            tick = type.GetMethod("TickDestroyAction", BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod, null, new Type[]{ typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
            if ((tick != null) && (tick.ReturnType != typeof(BehaveResult))) { tick = null; }
            reset = type.GetMethod("ResetDestroyAction", BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod, null, new Type[]{ typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
            if ((reset != null) && (reset.ReturnType != typeof(void))) { reset = null; }
            if (init == null) { init = type.GetMethod("InitDestroyAction", BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod, null, new Type[]{ typeof(Tree) }, null); if ((init != null) && (init.ReturnType != typeof(BehaveResult))) { init = null; } initShort |= (init != null); }
            if (tick == null) { tick = type.GetMethod("TickDestroyAction", BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod, null, new Type[]{ typeof(Tree) }, null); if ((tick != null) && (tick.ReturnType != typeof(BehaveResult))) { tick = null; } tickShort |= (tick != null); }
            if (reset == null) { reset = type.GetMethod("ResetDestroyAction", BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod, null, new Type[]{ typeof(Tree) }, null); if ((reset != null) && (reset.ReturnType != typeof(void))) { reset = null; } resetShort |= (reset != null); }
            property = type.GetProperty("DestroyAction", BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod, null, typeof(BehaveResult), Type.EmptyTypes, null);
            if (property != null)
            {
                if (tick == null) { tick = property.GetGetMethod(); tickProperty = true; }
                if (reset == null) { reset = property.GetSetMethod(); resetProperty = true; }
            }
            if (init != null) { if (initShort) { SetInitForward(9, (TickForwardShort)Delegate.CreateDelegate(typeof(TickForwardShort), target, init)); } else { SetInitForward(9, (TickForward)Delegate.CreateDelegate(typeof(TickForward), target, init)); } }
            if (tick != null) { if (tickProperty) { SetTickForward(9, (TickForwardProperty)Delegate.CreateDelegate(typeof(TickForwardProperty), target, tick)); } else if (tickShort) { SetTickForward(9, (TickForwardShort)Delegate.CreateDelegate(typeof(TickForwardShort), target, tick)); } else { SetTickForward(9, (TickForward)Delegate.CreateDelegate(typeof(TickForward), target, tick)); } }
            if (reset != null) { if (resetProperty) { SetResetForward(9, (ResetForwardProperty)Delegate.CreateDelegate(typeof(ResetForwardProperty), target, reset)); } else if (resetShort) { SetResetForward(9, (ResetForwardShort)Delegate.CreateDelegate(typeof(ResetForwardShort), target, reset)); } else { SetResetForward(9, (ResetForward)Delegate.CreateDelegate(typeof(ResetForward), target, reset)); } }
            initShort = false; tickShort = false; resetShort = false; tickProperty = false; resetProperty = false;
            // ID: 10, Name: NotifyDeath, Type: Action
            init = type.GetMethod("InitNotifyDeathAction", BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod, null, new Type[]{ typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
            // NotifyDeath, id 10: same lookups and registration with the NotifyDeath names.
            if ((init != null) && (init.ReturnType != typeof(BehaveResult))) { init = null; }
            tick = type.GetMethod("TickNotifyDeathAction", BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod, null, new Type[]{ typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
            if ((tick != null) && (tick.ReturnType != typeof(BehaveResult))) { tick = null; }
            reset = type.GetMethod("ResetNotifyDeathAction", BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod, null, new Type[]{ typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
            if ((reset != null) && (reset.ReturnType != typeof(void))) { reset = null; }
            if (init == null) { init = type.GetMethod("InitNotifyDeathAction", BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod, null, new Type[]{ typeof(Tree) }, null); if ((init != null) && (init.ReturnType != typeof(BehaveResult))) { init = null; } initShort |= (init != null); }
            if (tick == null) { tick = type.GetMethod("TickNotifyDeathAction", BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod, null, new Type[]{ typeof(Tree) }, null); if ((tick != null) && (tick.ReturnType != typeof(BehaveResult))) { tick = null; } tickShort |= (tick != null); }
            if (reset == null) { reset = type.GetMethod("ResetNotifyDeathAction", BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod, null, new Type[]{ typeof(Tree) }, null); if ((reset != null) && (reset.ReturnType != typeof(void))) { reset = null; } resetShort |= (reset != null); }
            property = type.GetProperty("NotifyDeathAction", BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod, null, typeof(BehaveResult), Type.EmptyTypes, null);
            if (property != null)
            {
                if (tick == null) { tick = property.GetGetMethod(); tickProperty = true; }
                if (reset == null) { reset = property.GetSetMethod(); resetProperty = true; }
            }
            if (init != null) { if (initShort) { SetInitForward(10, (TickForwardShort)Delegate.CreateDelegate(typeof(TickForwardShort), target, init)); } else { SetInitForward(10, (TickForward)Delegate.CreateDelegate(typeof(TickForward), target, init)); } }
            if (tick != null) { if (tickProperty) { SetTickForward(10, (TickForwardProperty)Delegate.CreateDelegate(typeof(TickForwardProperty), target, tick)); } else if (tickShort) { SetTickForward(10, (TickForwardShort)Delegate.CreateDelegate(typeof(TickForwardShort), target, tick)); } else { SetTickForward(10, (TickForward)Delegate.CreateDelegate(typeof(TickForward), target, tick)); } }
            if (reset != null) { if (resetProperty) { SetResetForward(10, (ResetForwardProperty)Delegate.CreateDelegate(typeof(ResetForwardProperty), target, reset)); } else if (resetShort) { SetResetForward(10, (ResetForwardShort)Delegate.CreateDelegate(typeof(ResetForwardShort), target, reset)); } else { SetResetForward(10, (ResetForward)Delegate.CreateDelegate(typeof(ResetForward), target, reset)); } }
            initShort = false; tickShort = false; resetShort = false; tickProperty = false; resetProperty = false;
            // ID: 11, Name: AdjustExperience, Type: Action
            init = type.GetMethod("InitAdjustExperienceAction", BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod, null, new Type[]{ typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
            // AdjustExperience, id 11: same lookups and registration with the AdjustExperience
            // names.
            if ((init != null) && (init.ReturnType != typeof(BehaveResult))) { init = null; }
            tick = type.GetMethod("TickAdjustExperienceAction", BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod, null, new Type[]{ typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
            if ((tick != null) && (tick.ReturnType != typeof(BehaveResult))) { tick = null; }
            reset = type.GetMethod("ResetAdjustExperienceAction", BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod, null, new Type[]{ typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
            if ((reset != null) && (reset.ReturnType != typeof(void))) { reset = null; }
            if (init == null) { init = type.GetMethod("InitAdjustExperienceAction", BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod, null, new Type[]{ typeof(Tree) }, null); if ((init != null) && (init.ReturnType != typeof(BehaveResult))) { init = null; } initShort |= (init != null); }
            if (tick == null) { tick = type.GetMethod("TickAdjustExperienceAction", BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod, null, new Type[]{ typeof(Tree) }, null); if ((tick != null) && (tick.ReturnType != typeof(BehaveResult))) { tick = null; } tickShort |= (tick != null); }
            if (reset == null) { reset = type.GetMethod("ResetAdjustExperienceAction", BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod, null, new Type[]{ typeof(Tree) }, null); if ((reset != null) && (reset.ReturnType != typeof(void))) { reset = null; } resetShort |= (reset != null); }
            property = type.GetProperty("AdjustExperienceAction", BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod, null, typeof(BehaveResult), Type.EmptyTypes, null);
            if (property != null)
            {
                if (tick == null) { tick = property.GetGetMethod(); tickProperty = true; }
                if (reset == null) { reset = property.GetSetMethod(); resetProperty = true; }
            }
            if (init != null) { if (initShort) { SetInitForward(11, (TickForwardShort)Delegate.CreateDelegate(typeof(TickForwardShort), target, init)); } else { SetInitForward(11, (TickForward)Delegate.CreateDelegate(typeof(TickForward), target, init)); } }
            if (tick != null) { if (tickProperty) { SetTickForward(11, (TickForwardProperty)Delegate.CreateDelegate(typeof(TickForwardProperty), target, tick)); } else if (tickShort) { SetTickForward(11, (TickForwardShort)Delegate.CreateDelegate(typeof(TickForwardShort), target, tick)); } else { SetTickForward(11, (TickForward)Delegate.CreateDelegate(typeof(TickForward), target, tick)); } }
            if (reset != null) { if (resetProperty) { SetResetForward(11, (ResetForwardProperty)Delegate.CreateDelegate(typeof(ResetForwardProperty), target, reset)); } else if (resetShort) { SetResetForward(11, (ResetForwardShort)Delegate.CreateDelegate(typeof(ResetForwardShort), target, reset)); } else { SetResetForward(11, (ResetForward)Delegate.CreateDelegate(typeof(ResetForward), target, reset)); } }
            initShort = false; tickShort = false; resetShort = false; tickProperty = false; resetProperty = false;
            // ID: 12, Name: DieEffect, Type: Action
            init = type.GetMethod("InitDieEffectAction", BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod, null, new Type[]{ typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
            // DieEffect, id 12: same lookups. No flag reset follows, since no block comes after
            // this one.
            if ((init != null) && (init.ReturnType != typeof(BehaveResult))) { init = null; }
            tick = type.GetMethod("TickDieEffectAction", BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod, null, new Type[]{ typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
            if ((tick != null) && (tick.ReturnType != typeof(BehaveResult))) { tick = null; }
            reset = type.GetMethod("ResetDieEffectAction", BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod, null, new Type[]{ typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
            if ((reset != null) && (reset.ReturnType != typeof(void))) { reset = null; }
            if (init == null) { init = type.GetMethod("InitDieEffectAction", BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod, null, new Type[]{ typeof(Tree) }, null); if ((init != null) && (init.ReturnType != typeof(BehaveResult))) { init = null; } initShort |= (init != null); }
            if (tick == null) { tick = type.GetMethod("TickDieEffectAction", BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod, null, new Type[]{ typeof(Tree) }, null); if ((tick != null) && (tick.ReturnType != typeof(BehaveResult))) { tick = null; } tickShort |= (tick != null); }
            if (reset == null) { reset = type.GetMethod("ResetDieEffectAction", BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod, null, new Type[]{ typeof(Tree) }, null); if ((reset != null) && (reset.ReturnType != typeof(void))) { reset = null; } resetShort |= (reset != null); }
            property = type.GetProperty("DieEffectAction", BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod, null, typeof(BehaveResult), Type.EmptyTypes, null);
            if (property != null)
            {
                if (tick == null) { tick = property.GetGetMethod(); tickProperty = true; }
                if (reset == null) { reset = property.GetSetMethod(); resetProperty = true; }
            }
            if (init != null) { if (initShort) { SetInitForward(12, (TickForwardShort)Delegate.CreateDelegate(typeof(TickForwardShort), target, init)); } else { SetInitForward(12, (TickForward)Delegate.CreateDelegate(typeof(TickForward), target, init)); } }
            if (tick != null) { if (tickProperty) { SetTickForward(12, (TickForwardProperty)Delegate.CreateDelegate(typeof(TickForwardProperty), target, tick)); } else if (tickShort) { SetTickForward(12, (TickForwardShort)Delegate.CreateDelegate(typeof(TickForwardShort), target, tick)); } else { SetTickForward(12, (TickForward)Delegate.CreateDelegate(typeof(TickForward), target, tick)); } }
            if (reset != null) { if (resetProperty) { SetResetForward(12, (ResetForwardProperty)Delegate.CreateDelegate(typeof(ResetForwardProperty), target, reset)); } else if (resetShort) { SetResetForward(12, (ResetForwardShort)Delegate.CreateDelegate(typeof(ResetForwardShort), target, reset)); } else { SetResetForward(12, (ResetForward)Delegate.CreateDelegate(typeof(ResetForward), target, reset)); } }
        }
    }
    
    // Tick Code:
    private int idx0;
    /// <summary>
    /// idx0 is the position of the current child in the root sequence, 0 to 6. rst0 is true from
    /// the moment Tick0 runs until Reset0 completes, so Reset0 does its work only once per run.
    /// </summary>
    private bool rst0;

    /// <summary>
    /// One flag per step helper, set on each TickN call and cleared by ResetN. ResetN therefore
    /// calls ResetAgent only for a step ticked since its last reset. Steps never reached keep a
    /// false flag and get no reset call.
    /// </summary>
    private bool rst1;
    private bool rst2;
    private bool rst3;
    private bool rst4;
    private bool rst5;
    private bool rst6;
    private bool rst7;

    /// <summary>
    /// Root sequence. idx0 maps to the helpers out of numeric order: 0 Tick1 Stop, 1 Tick2
    /// StartAnimation, 2 Tick7 DieEffect, 3 Tick3 NotifyDeath, 4 Tick4 AdjustExperience, 5 Tick5
    /// Wait, 6 Tick6 Destroy. Only one child is ticked per call. A child's Success moves idx0 on
    /// but returns Running, so the next child starts on the next Tick. A full run therefore takes
    /// at least seven calls.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick0(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        // Marks the sequence as needing a reset before any child runs, so Reset0 will act when the
        // run ends.
        rst0 = true;
        Behave.Runtime.BehaveResult __res; switch (idx0)
        {
            case 0: __res = Tick1(agent, sender, data);
                    break;
            case 1: __res = Tick2(agent, sender, data);
                    break;
            // Index 2 runs Tick7. Reordering steps means editing both this switch and the reset
            // order in Reset0.
            case 2: __res = Tick7(agent, sender, data);
                    break;
            case 3: __res = Tick3(agent, sender, data);
                    break;
            case 4: __res = Tick4(agent, sender, data);
                    break;
            case 5: __res = Tick5(agent, sender, data);
                    break;
            case 6: __res = Tick6(agent, sender, data);
                    break;
            // An idx0 outside 0 to 6 resets the sequence and reports Success without ticking any
            // child.
            default: Reset0(agent, sender, data); return Behave.Runtime.BehaveResult.Success;
        }
        switch (__res)
        {
            case Behave.Runtime.BehaveResult.Success:
                // Example: with idx0 = 5, Wait succeeds, idx0 becomes 6 and Running is returned.
                // On the next call Destroy runs, and its Success makes idx0 7.
                idx0++;
                // Seven children, so reaching 7 ends the sequence: all state is reset and Success
                // is reported.
                if (idx0 >= 7) { Reset0(agent, sender, data); return Behave.Runtime.BehaveResult.Success; }
                break;
            case Behave.Runtime.BehaveResult.Failure:
            {
                // Any child's Failure fails the whole sequence at once, and the later steps are
                // not ticked. Reset0 sets idx0 back to 0. Each step already reset itself when it
                // finished, so its ResetN guard turns that call into a no-op.
                Reset0(agent, sender, data);
                return Behave.Runtime.BehaveResult.Failure;
            }
            default:
                break;
        }
        // Running covers both a child that is still running and a child that just succeeded with
        // steps still left.
        return Behave.Runtime.BehaveResult.Running;
    }

    /// <summary>
    /// Sets the sequence back to its first step and resets each child in the same order as Tick0's
    /// switch.
    /// </summary>
    private void Reset0(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        // Guard so repeated resets do nothing the second time, such as Tick0's own reset followed
        // by the one in Tick.
        if (!rst0) { return; }
        idx0 = 0;
        Reset1(agent, sender, data);
        Reset2(agent, sender, data);
        Reset7(agent, sender, data);
        Reset3(agent, sender, data);
        Reset4(agent, sender, data);
        Reset5(agent, sender, data);
        Reset6(agent, sender, data);
        rst0 = false;
    }

    /// <summary>
    /// Step 1 ticks Stop (id 4) through the sender's TickAgent with an empty string and 0.0f. When
    /// another tree is the sender, that tree's delegates handle the action, and its
    /// LastTickedAction is updated.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick1(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        rst1 = true;
        // After each call init1 becomes false only while Stop reports Running. Example: Running,
        // Running, Success passes init as true, false, false, and the Success leaves the flag true
        // for the next run.
        Behave.Runtime.BehaveResult status = sender.TickAgent(agent, 4, init1, sender, "", 0.0f, data); sender.LastTickedAction = 4; init1 = status != Behave.Runtime.BehaveResult.Running;
        // A finished step resets itself at once, so ResetAgent runs as soon as the step ends
        // rather than when the whole sequence ends.
        if (status == Behave.Runtime.BehaveResult.Success) { Reset1(agent, sender, data); return Behave.Runtime.BehaveResult.Success; }
        if (status == Behave.Runtime.BehaveResult.Failure) { Reset1(agent, sender, data); return Behave.Runtime.BehaveResult.Failure; }
        return Behave.Runtime.BehaveResult.Running;
    }

    /// <summary>
    /// Step 2 ticks StartAnimation (id 1) with the string "HighReins" and 0.0f. Reset2 passes the
    /// same values to ResetAgent.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick2(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        rst2 = true;
        Behave.Runtime.BehaveResult status = sender.TickAgent(agent, 1, init2, sender, "HighReins", 0.0f, data); sender.LastTickedAction = 1; init2 = status != Behave.Runtime.BehaveResult.Running;
        if (status == Behave.Runtime.BehaveResult.Success) { Reset2(agent, sender, data); return Behave.Runtime.BehaveResult.Success; }
        if (status == Behave.Runtime.BehaveResult.Failure) { Reset2(agent, sender, data); return Behave.Runtime.BehaveResult.Failure; }
        return Behave.Runtime.BehaveResult.Running;
    }

    /// <summary>
    /// Step 4 ticks NotifyDeath (id 10) with an empty string and 0.0f, following the same init-flag
    /// and self-reset pattern as Tick1.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick3(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        rst3 = true;
        Behave.Runtime.BehaveResult status = sender.TickAgent(agent, 10, init3, sender, "", 0.0f, data); sender.LastTickedAction = 10; init3 = status != Behave.Runtime.BehaveResult.Running;
        if (status == Behave.Runtime.BehaveResult.Success) { Reset3(agent, sender, data); return Behave.Runtime.BehaveResult.Success; }
        if (status == Behave.Runtime.BehaveResult.Failure) { Reset3(agent, sender, data); return Behave.Runtime.BehaveResult.Failure; }
        return Behave.Runtime.BehaveResult.Running;
    }

    /// <summary>
    /// Step 5 ticks AdjustExperience (id 11) with an empty string and 0.0f.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick4(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        rst4 = true;
        Behave.Runtime.BehaveResult status = sender.TickAgent(agent, 11, init4, sender, "", 0.0f, data); sender.LastTickedAction = 11; init4 = status != Behave.Runtime.BehaveResult.Running;
        if (status == Behave.Runtime.BehaveResult.Success) { Reset4(agent, sender, data); return Behave.Runtime.BehaveResult.Success; }
        if (status == Behave.Runtime.BehaveResult.Failure) { Reset4(agent, sender, data); return Behave.Runtime.BehaveResult.Failure; }
        return Behave.Runtime.BehaveResult.Running;
    }

    /// <summary>
    /// Step 6 ticks Wait (id 3) with floatParameter 0.5. Reset5 passes the same 0.5 to ResetAgent.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick5(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        rst5 = true;
        Behave.Runtime.BehaveResult status = sender.TickAgent(agent, 3, init5, sender, "", 0.5f, data); sender.LastTickedAction = 3; init5 = status != Behave.Runtime.BehaveResult.Running;
        if (status == Behave.Runtime.BehaveResult.Success) { Reset5(agent, sender, data); return Behave.Runtime.BehaveResult.Success; }
        if (status == Behave.Runtime.BehaveResult.Failure) { Reset5(agent, sender, data); return Behave.Runtime.BehaveResult.Failure; }
        return Behave.Runtime.BehaveResult.Running;
    }

    /// <summary>
    /// Step 7 ticks Destroy (id 9). Its Success is the one that moves idx0 to 7 and ends the
    /// sequence.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick6(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        rst6 = true;
        Behave.Runtime.BehaveResult status = sender.TickAgent(agent, 9, init6, sender, "", 0.0f, data); sender.LastTickedAction = 9; init6 = status != Behave.Runtime.BehaveResult.Running;
        if (status == Behave.Runtime.BehaveResult.Success) { Reset6(agent, sender, data); return Behave.Runtime.BehaveResult.Success; }
        if (status == Behave.Runtime.BehaveResult.Failure) { Reset6(agent, sender, data); return Behave.Runtime.BehaveResult.Failure; }
        return Behave.Runtime.BehaveResult.Running;
    }

    /// <summary>
    /// Step 3 ticks DieEffect (id 12). Tick0 reaches it from idx0 = 2, despite its number.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick7(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        rst7 = true;
        Behave.Runtime.BehaveResult status = sender.TickAgent(agent, 12, init7, sender, "", 0.0f, data); sender.LastTickedAction = 12; init7 = status != Behave.Runtime.BehaveResult.Running;
        if (status == Behave.Runtime.BehaveResult.Success) { Reset7(agent, sender, data); return Behave.Runtime.BehaveResult.Success; }
        if (status == Behave.Runtime.BehaveResult.Failure) { Reset7(agent, sender, data); return Behave.Runtime.BehaveResult.Failure; }
        return Behave.Runtime.BehaveResult.Running;
    }

    /// <summary>
    /// Resets Stop. Setting init1 makes the next tick of this step run init again, and the sender's
    /// ResetAgent gets the same arguments the tick used.
    /// </summary>
    private void Reset1(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        // Skips the reset if the step has not been ticked since its last one, so ResetAgent runs
        // at most once per activation.
        if (!rst1) { return; }
        init1 = true;
        sender.ResetAgent(agent, 4, sender, "", 0.0f, data);
        rst1 = false;
    }

    /// <summary>
    /// Resets StartAnimation, passing "HighReins" as in Tick2, and sets init2 so the animation's
    /// init step runs again next time.
    /// </summary>
    private void Reset2(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        if (!rst2) { return; }
        init2 = true;
        sender.ResetAgent(agent, 1, sender, "HighReins", 0.0f, data);
        rst2 = false;
    }

    /// <summary>
    /// Resets NotifyDeath through the sender and sets init3 for its next first tick.
    /// </summary>
    private void Reset3(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        if (!rst3) { return; }
        init3 = true;
        sender.ResetAgent(agent, 10, sender, "", 0.0f, data);
        rst3 = false;
    }

    /// <summary>
    /// Resets AdjustExperience through the sender and sets init4 for its next first tick.
    /// </summary>
    private void Reset4(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        if (!rst4) { return; }
        init4 = true;
        sender.ResetAgent(agent, 11, sender, "", 0.0f, data);
        rst4 = false;
    }

    /// <summary>
    /// Resets Wait with the same 0.5 float used by Tick5 and sets init5.
    /// </summary>
    private void Reset5(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        if (!rst5) { return; }
        init5 = true;
        sender.ResetAgent(agent, 3, sender, "", 0.5f, data);
        rst5 = false;
    }

    /// <summary>
    /// Resets Destroy through the sender and sets init6 for its next first tick.
    /// </summary>
    private void Reset6(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        if (!rst6) { return; }
        init6 = true;
        sender.ResetAgent(agent, 9, sender, "", 0.0f, data);
        rst6 = false;
    }

    /// <summary>
    /// Resets DieEffect through the sender and sets init7. Reset0 calls this third, matching its
    /// place in the sequence.
    /// </summary>
    private void Reset7(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        if (!rst7) { return; }
        init7 = true;
        sender.ResetAgent(agent, 12, sender, "", 0.0f, data);
        rst7 = false;
    }

}
