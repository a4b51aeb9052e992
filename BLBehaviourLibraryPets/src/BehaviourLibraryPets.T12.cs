/*
 * Runs six actions in strict order for an agent: Stop (22), DieEffect (5), NotifyDeath (16),
 * PetLoseExperience (17), Wait (25, float parameter 0.5) and Destroy (4). The whole sequence fails
 * as soon as one step fails. Tick stores the agent and data and drives the sequence in Tick0. Each
 * leaf method calls back into sender.TickAgent, which runs an installed forward delegate or falls
 * back to sender.ActiveAgent. The idx0, rstN and initN fields keep progress between ticks: only
 * Stop's success chains into the next step within the same Tick, and every later step starts on a
 * fresh Tick. Reset is deferred until Tick ends when it is requested mid-tick.
 */
using System;

using Behave.Runtime;

/// <summary>
/// Implementation of Tree: BehaviourLibraryPets as 'CAT/Death', id 12
/// </summary>
public class BTBehaviourLibraryPetsT12 : Tree
{
    #region Fields

    /// <summary>
    /// The agent and data live only for the span of Tick or Reset, and the string and float
    /// parameters for the span of TickAgent or ResetAgent; the properties below read them back
    /// while those calls run.
    /// </summary>
    private float activeFloatParameter;
    private IAgent activeAgent = null;
    private object activeData = null;
    private Tree activeReferenceTree = null;

    private float lastTickTime = 0;
    /// <summary>
    /// Holds the int of whichever of LastTickedAction or LastTickedDecorator was set most recently.
    /// </summary>
    private int lastTicked = 0;

    /// <summary>
    /// tickActive is true only while Tick is inside Tick0; a Reset arriving then just sets
    /// resetRequest, and Tick performs it afterwards.
    /// </summary>
    private bool tickActive = false;
    private bool resetRequest = false;

    /// <summary>
    /// Component being evaluated: 0 is the sequence, 1 to 6 are the steps in run order; it stays -1
    /// until the first tick and is not cleared afterwards.
    /// </summary>
    private int activeComponent = -1;
    private int activeID = -1;
    private bool init = false;
    private string activeStringParameter = string.Empty;
    private BLBehaviourLibraryPets.ContextType activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
    private BLBehaviourLibraryPets.ActionType lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
    private BLBehaviourLibraryPets.DecoratorType lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;

    // action forwards
    private TickForward AIFStop = null;
    /// <summary>
    /// For each of the six actions, the AIF delegate runs only when the step is starting and can
    /// veto it with Failure, the ATF one replaces the tick, and the ARF one replaces the reset; any
    /// left null falls back to sender.ActiveAgent.
    /// </summary>
    private TickForward ATFStop = null;
    private ResetForward ARFStop = null;
    private TickForward AIFWait = null;
    private TickForward ATFWait = null;
    private ResetForward ARFWait = null;
    private TickForward AIFDieEffect = null;
    private TickForward ATFDieEffect = null;
    private ResetForward ARFDieEffect = null;
    private TickForward AIFNotifyDeath = null;
    private TickForward ATFNotifyDeath = null;
    private ResetForward ARFNotifyDeath = null;
    private TickForward AIFPetLoseExperience = null;
    private TickForward ATFPetLoseExperience = null;
    private ResetForward ARFPetLoseExperience = null;
    private TickForward AIFDestroy = null;
    private TickForward ATFDestroy = null;
    private ResetForward ARFDestroy = null;

    // state for component 'Id0' ([Seq])
    private int idx0 = 0;
    /// <summary>
    /// idx0 is the sequence position (0 to 5); each rstN is set when component N is ticked so
    /// ResetN does work once per activation, and each initN is true when the next tick of step N is
    /// a fresh start.
    /// </summary>
    private bool rst0 = false;
    private bool init1 = true;
    private bool rst1 = false;
    private bool init2 = true;
    private bool rst2 = false;
    private bool init3 = true;
    private bool rst3 = false;
    private bool init4 = true;
    private bool rst4 = false;
    private bool init5 = true;
    private bool rst5 = false;
    private bool init6 = true;
    private bool rst6 = false;

    #endregion // Fields

    #region Constructors

    /// <summary>
    /// Runs Core.Init and the base Init for the agent; when reflectAgent is true it also hands the
    /// agent to ReflectForwards for all six actions.
    /// </summary>
    internal BTBehaviourLibraryPetsT12(IAgent agent, bool reflectAgent)
    {
        Core.Init();

        if (resetRequest)
        {
        }

        Init(agent);

        if (reflectAgent)
        {
            ReflectForwards(agent);
        }
    }

    internal BTBehaviourLibraryPetsT12(IAgent agent) : this(agent, true) { }

    /// <summary>
    /// Runs only Core.Init, skipping Init and ReflectForwards, so every forward stays null until a
    /// Set*Forward call supplies one.
    /// </summary>
    internal BTBehaviourLibraryPetsT12()
    {
        Core.Init();
    }

    #endregion // Constructors

    #region Properties

    public override Type LibraryActions { get { return typeof(BLBehaviourLibraryPets.ActionType); } }
    /// <summary>
    /// Write-only; the int is cast straight to ContextType, and Reset sets it back to Unknown.
    /// </summary>
    public override int ActiveContext { set { activeContext = (BLBehaviourLibraryPets.ContextType)value; } }

    public override float Frequency { get { return 3f; } }

    public override string ActiveStringParameter { get { return this.activeStringParameter; } }
    public override float ActiveFloatParameter { get { return this.activeFloatParameter; } }
    public override IAgent ActiveAgent { get { return this.activeAgent; } }
    public override object ActiveData { get { return this.activeData; } }
    /// <summary>
    /// Both setters overwrite lastTicked; each step method sets LastTickedAction on sender right
    /// after its TickAgent call.
    /// </summary>
    public override int LastTickedAction { set { lastTickedAction = (BLBehaviourLibraryPets.ActionType)value; lastTicked = (int)lastTickedAction; } }
    public override int LastTickedDecorator { set { lastTickedDecorator = (BLBehaviourLibraryPets.DecoratorType)value; lastTicked = (int)lastTickedDecorator; } }

    public override string Name { get { return "CAT/Death"; } }
    public override string ToString() { return Name; }

    public override int ActiveComponent { get { return this.activeComponent; } }
    public override Tree ActiveReferenceTree { get { return this.activeReferenceTree; } }

    public override byte[] AssetData { get { return null; } }

    /// <summary>
    /// The setter ignores its value, so Plugged always reads true.
    /// </summary>
    public override bool Plugged { get { return true; } set { } }

    /// <summary>
    /// With only a default branch, every id clears activeReferenceTree.
    /// </summary>
    private void SetActiveComponent(int id)
    {
        activeComponent = id;
        switch (id)
        {
            default:
                activeReferenceTree = null;
                break;
        }
    }

    #endregion // Properties

    #region Public Methods

    /// <summary>
    /// Stores the agent and data, advances the sequence by one Tick0 call and clears them again;
    /// returns Success, Failure or Running from Tick0.
    /// </summary>
    public override BehaveResult Tick(IAgent agent, Tree sender, object data)
    {
        tickActive = true;

        activeAgent = agent;
        activeData = data;
        lastTickTime = Resources.Time;

        BehaveResult result = Tick0(sender);

        activeData = null;
        activeAgent = null;

        tickActive = false;

        // A Reset requested during Tick0 runs here, once tickActive is false, using this tick's
        // agent, sender and data.
        if (resetRequest)
        {
            Reset(agent, sender, data);
        }

        return result;
    }

    /// <summary>
    /// Mid-tick it only sets resetRequest so the running step's state survives until Tick0 returns;
    /// otherwise it resets the sequence through Reset0 and returns the last-ticked and context
    /// values to Unknown.
    /// </summary>
    public override void Reset(IAgent agent, Tree sender, object data)
    {
        if (tickActive)
        {
            resetRequest = true;
        }
        else
        {
            resetRequest = false;
            activeAgent = agent;
            activeData = data;

            Reset0(sender);

            activeData = null;
            activeAgent = null;
            lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
            lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
            activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
        }
    }

    /// <summary>
    /// Dispatches one action by its id, not by its place in the sequence; init and the parameters
    /// are held in fields for the call, and an unknown id is logged and yields Failure.
    /// </summary>
    public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter)
    {
        BehaveResult bhvr = BehaveResult.Success;
        activeID = id;
        this.init = init;
        activeStringParameter = stringParameter;
        activeFloatParameter = floatParameter;

        switch (id)
        {
            // Stop
            case 22:
                // Example: on Stop's first tick init is true; if AIFStop returns Running or
                // Success, ATFStop or the agent's Tick still runs in the same call, and only that
                // second result is returned.
                if (init && AIFStop != null && AIFStop(sender) == BehaveResult.Failure)
                {
                    bhvr = BehaveResult.Failure;
                }
                else if (ATFStop != null)
                {
                    bhvr = ATFStop(sender);
                }
                else
                {
                    bhvr = sender.ActiveAgent.Tick(sender);
                }
                break;

            // Wait
            case 25:
                // Wait is the only action given a nonzero float parameter here, 0.5 from Tick5,
                // readable through ActiveFloatParameter during this call.
                if (init && AIFWait != null && AIFWait(sender) == BehaveResult.Failure)
                {
                    bhvr = BehaveResult.Failure;
                }
                else if (ATFWait != null)
                {
                    bhvr = ATFWait(sender);
                }
                else
                {
                    bhvr = sender.ActiveAgent.Tick(sender);
                }
                break;

            // DieEffect
            case 5:
                if (init && AIFDieEffect != null && AIFDieEffect(sender) == BehaveResult.Failure)
                {
                    bhvr = BehaveResult.Failure;
                }
                else if (ATFDieEffect != null)
                {
                    bhvr = ATFDieEffect(sender);
                }
                else
                {
                    bhvr = sender.ActiveAgent.Tick(sender);
                }
                break;

            // NotifyDeath
            case 16:
                if (init && AIFNotifyDeath != null && AIFNotifyDeath(sender) == BehaveResult.Failure)
                {
                    bhvr = BehaveResult.Failure;
                }
                else if (ATFNotifyDeath != null)
                {
                    bhvr = ATFNotifyDeath(sender);
                }
                else
                {
                    bhvr = sender.ActiveAgent.Tick(sender);
                }
                break;

            // PetLoseExperience
            case 17:
                if (init && AIFPetLoseExperience != null && AIFPetLoseExperience(sender) == BehaveResult.Failure)
                {
                    bhvr = BehaveResult.Failure;
                }
                else if (ATFPetLoseExperience != null)
                {
                    bhvr = ATFPetLoseExperience(sender);
                }
                else
                {
                    bhvr = sender.ActiveAgent.Tick(sender);
                }
                break;

            // Destroy
            case 4:
                if (init && AIFDestroy != null && AIFDestroy(sender) == BehaveResult.Failure)
                {
                    bhvr = BehaveResult.Failure;
                }
                else if (ATFDestroy != null)
                {
                    bhvr = ATFDestroy(sender);
                }
                else
                {
                    bhvr = sender.ActiveAgent.Tick(sender);
                }
                break;

            // Any id outside 22, 25, 5, 16, 17 and 4 ends here.
            default:
                Resources.LogError("Tree evaluation error: Invalid ID: " + id);
                bhvr = BehaveResult.Failure;
                break;
        }

        // Clearing here makes ActiveStringParameter and ActiveFloatParameter read empty and zero
        // between calls.
        activeID = -1;
        activeStringParameter = string.Empty;
        activeFloatParameter = 0f;

        return bhvr;
    }

    /// <summary>
    /// Uses the action's ARF forward if one is set and returns at once; otherwise falls through to
    /// the agent's own Reset.
    /// </summary>
    public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter)
    {
        activeID = id;
        activeStringParameter = stringParameter;
        activeFloatParameter = floatParameter;

        switch (id)
        {
            // Stop
            case 22:
                if (ARFStop != null)
                {
                    ARFStop(sender);
                    activeID = -1;
                    return;
                }
                break;

            // Wait
            case 25:
                if (ARFWait != null)
                {
                    ARFWait(sender);
                    activeID = -1;
                    return;
                }
                break;

            // DieEffect
            case 5:
                if (ARFDieEffect != null)
                {
                    ARFDieEffect(sender);
                    activeID = -1;
                    return;
                }
                break;

            // NotifyDeath
            case 16:
                if (ARFNotifyDeath != null)
                {
                    ARFNotifyDeath(sender);
                    activeID = -1;
                    return;
                }
                break;

            // PetLoseExperience
            case 17:
                if (ARFPetLoseExperience != null)
                {
                    ARFPetLoseExperience(sender);
                    activeID = -1;
                    return;
                }
                break;

            // Destroy
            case 4:
                if (ARFDestroy != null)
                {
                    ARFDestroy(sender);
                    activeID = -1;
                    return;
                }
                break;
        }

        // Reached for an unknown id as well as for a known id with no ARF forward.
        sender.ActiveAgent.Reset(sender);
        activeID = -1;
        activeStringParameter = string.Empty;
        activeFloatParameter = 0f;
    }

    /// <summary>
    /// Stores the delegate for one of the six ids and returns true, or returns false for any other
    /// id; storing null removes a forward so TickAgent falls back to the agent.
    /// </summary>
    public override bool SetInitForward(int id, TickForward init)
    {
        switch (id)
        {
            // Stop
            case 22:
                AIFStop = init;
                break;

            // Wait
            case 25:
                AIFWait = init;
                break;

            // DieEffect
            case 5:
                AIFDieEffect = init;
                break;

            // NotifyDeath
            case 16:
                AIFNotifyDeath = init;
                break;

            // PetLoseExperience
            case 17:
                AIFPetLoseExperience = init;
                break;

            // Destroy
            case 4:
                AIFDestroy = init;
                break;

            default:
                return false;
        }

        return true;
    }

    /// <summary>
    /// Same id mapping as SetInitForward, for the delegate that replaces an action's tick.
    /// </summary>
    public override bool SetTickForward(int id, TickForward tick)
    {
        switch (id)
        {
            // Stop
            case 22:
                ATFStop = tick;
                break;

            // Wait
            case 25:
                ATFWait = tick;
                break;

            // DieEffect
            case 5:
                ATFDieEffect = tick;
                break;

            // NotifyDeath
            case 16:
                ATFNotifyDeath = tick;
                break;

            // PetLoseExperience
            case 17:
                ATFPetLoseExperience = tick;
                break;

            // Destroy
            case 4:
                ATFDestroy = tick;
                break;

            default:
                return false;
        }

        return true;
    }

    /// <summary>
    /// Same mapping again, for the delegate ResetAgent calls in place of the agent's Reset.
    /// </summary>
    public override bool SetResetForward(int id, ResetForward reset)
    {
        switch (id)
        {
            // Stop
            case 22:
                ARFStop = reset;
                break;

            // Wait
            case 25:
                ARFWait = reset;
                break;

            // DieEffect
            case 5:
                ARFDieEffect = reset;
                break;

            // NotifyDeath
            case 16:
                ARFNotifyDeath = reset;
                break;

            // PetLoseExperience
            case 17:
                ARFPetLoseExperience = reset;
                break;

            // Destroy
            case 4:
                ARFDestroy = reset;
                break;

            default:
                return false;
        }

        return true;
    }

    /// <summary>
    /// A null target is ignored; otherwise each of the six ids is passed with its name to the base
    /// ReflectForwards overload.
    /// </summary>
    public override void ReflectForwards(object target)
    {
        if (target != null)
        {
            ReflectForwards(target, 22, "StopAction");
            ReflectForwards(target, 25, "WaitAction");
            ReflectForwards(target, 5, "DieEffectAction");
            ReflectForwards(target, 16, "NotifyDeathAction");
            ReflectForwards(target, 17, "PetLoseExperienceAction");
            ReflectForwards(target, 4, "DestroyAction");
        }
    }

    #endregion // Public Methods

    #region Tick Methods

    /// <summary>
    /// Sequence node over six steps: ticks the child at idx0, advances on Success, resets and fails
    /// on the first Failure, and returns Running while a child runs or after most successes.
    /// </summary>
    private BehaveResult Tick0(Tree sender)
    {
        rst0 = true;
        SetActiveComponent(0);
        BehaveResult result;
        switch (idx0)
        {
            case 0:
                result = Tick1(sender);
                break;
            case 1:
                result = Tick2(sender);
                break;
            case 2:
                result = Tick3(sender);
                break;
            case 3:
                result = Tick4(sender);
                break;
            case 4:
                result = Tick5(sender);
                break;
            case 5:
                result = Tick6(sender);
                break;
            // An index past the last step counts as a finished sequence: reset and report Success.
            default:
                Reset0(sender);
                return BehaveResult.Success;
        }
        switch (result)
        {
            case BehaveResult.Success:
                // Only the step after Stop is reached in the same Tick, because idx0 - 1 == 0
                // holds only when idx0 becomes 1. If every step succeeds at once, Tick 1 runs Stop
                // and DieEffect, Ticks 2 to 4 run NotifyDeath, PetLoseExperience and Wait, and
                // Tick 5 runs Destroy, where idx0 reaches 6 and the sequence reports Success.
                idx0++;
                if (idx0 >= 6)
                {
                    Reset0(sender);
                    return BehaveResult.Success;
                }
                else if (idx0 - 1 == 0)
                {
                    {
                        return Tick0(sender);
                    }
                
                }
                else
                {
                    return BehaveResult.Running;
                }
            // Each step has already reset itself on finishing, so here Reset0 mainly returns idx0
            // to 0; the next Tick starts again at Stop.
            case BehaveResult.Failure:
                Reset0(sender);
                return BehaveResult.Failure;
            default:
                return BehaveResult.Running;
        }
    }

    /// <summary>
    /// When called by an outside Reset while a step is Running, only that step's rstN is still set,
    /// since finished steps cleared theirs and later ones were not ticked, so only that step gets a
    /// ResetAgent call.
    /// </summary>
    private void Reset0(Tree sender)
    {
        if (!rst0) return;
        idx0 = 0;
        Reset1(sender);
        Reset2(sender);
        Reset3(sender);
        Reset4(sender);
        Reset5(sender);
        Reset6(sender);
        rst0 = false;
    }

    /// <summary>
    /// Step 1, Stop: ticks it through sender, records it as last ticked, and resets it on Success
    /// or Failure so its reset logic runs after every completion.
    /// </summary>
    private BehaveResult Tick1(Tree sender)
    {
        rst1 = true;
        SetActiveComponent(1);
        BehaveResult result = sender.TickAgent(22, init1, sender, string.Empty, 0f);
        sender.LastTickedAction = 22;
        // Running leaves init1 false so the next tick resumes Stop; a finished result makes the
        // next tick a fresh start. Example: Running then Success sends init true, then false.
        init1 = result != BehaveResult.Running;
        switch (result)
        {
            case BehaveResult.Success:
                Reset1(sender);
                return BehaveResult.Success;
            case BehaveResult.Failure:
                Reset1(sender);
                return BehaveResult.Failure;
            default:
                return BehaveResult.Running;
        }
    }

    /// <summary>
    /// Sets init1 back to true before ResetAgent, so the next tick after any reset starts Stop
    /// afresh.
    /// </summary>
    private void Reset1(Tree sender)
    {
        if (!rst1) return;
        init1 = true;
        sender.ResetAgent(22, sender, string.Empty, 0f);
        rst1 = false;
    }

    /// <summary>
    /// Step 2, DieEffect, same pattern; when Stop succeeds at once, it runs in the same Tick as
    /// Stop.
    /// </summary>
    private BehaveResult Tick2(Tree sender)
    {
        rst2 = true;
        SetActiveComponent(2);
        BehaveResult result = sender.TickAgent(5, init2, sender, string.Empty, 0f);
        sender.LastTickedAction = 5;
        init2 = result != BehaveResult.Running;
        switch (result)
        {
            case BehaveResult.Success:
                Reset2(sender);
                return BehaveResult.Success;
            case BehaveResult.Failure:
                Reset2(sender);
                return BehaveResult.Failure;
            default:
                return BehaveResult.Running;
        }
    }

    /// <summary>
    /// Restores init2 and resets DieEffect, only if it was ticked since its last reset.
    /// </summary>
    private void Reset2(Tree sender)
    {
        if (!rst2) return;
        init2 = true;
        sender.ResetAgent(5, sender, string.Empty, 0f);
        rst2 = false;
    }

    /// <summary>
    /// Step 3, NotifyDeath, same pattern; always first ticked on a Tick after the one where
    /// DieEffect succeeded.
    /// </summary>
    private BehaveResult Tick3(Tree sender)
    {
        rst3 = true;
        SetActiveComponent(3);
        BehaveResult result = sender.TickAgent(16, init3, sender, string.Empty, 0f);
        sender.LastTickedAction = 16;
        init3 = result != BehaveResult.Running;
        switch (result)
        {
            case BehaveResult.Success:
                Reset3(sender);
                return BehaveResult.Success;
            case BehaveResult.Failure:
                Reset3(sender);
                return BehaveResult.Failure;
            default:
                return BehaveResult.Running;
        }
    }

    /// <summary>
    /// Restores init3 and resets NotifyDeath, only if it was ticked since its last reset.
    /// </summary>
    private void Reset3(Tree sender)
    {
        if (!rst3) return;
        init3 = true;
        sender.ResetAgent(16, sender, string.Empty, 0f);
        rst3 = false;
    }

    /// <summary>
    /// Step 4, PetLoseExperience, same leaf pattern with an empty string and float parameter 0.
    /// </summary>
    private BehaveResult Tick4(Tree sender)
    {
        rst4 = true;
        SetActiveComponent(4);
        BehaveResult result = sender.TickAgent(17, init4, sender, string.Empty, 0f);
        sender.LastTickedAction = 17;
        init4 = result != BehaveResult.Running;
        switch (result)
        {
            case BehaveResult.Success:
                Reset4(sender);
                return BehaveResult.Success;
            case BehaveResult.Failure:
                Reset4(sender);
                return BehaveResult.Failure;
            default:
                return BehaveResult.Running;
        }
    }

    /// <summary>
    /// Restores init4 and resets PetLoseExperience, only if it was ticked since its last reset.
    /// </summary>
    private void Reset4(Tree sender)
    {
        if (!rst4) return;
        init4 = true;
        sender.ResetAgent(17, sender, string.Empty, 0f);
        rst4 = false;
    }

    /// <summary>
    /// Step 5, Wait, the only step with a nonzero float parameter, 0.5; a Running result keeps idx0
    /// at 4 so later Ticks resume it with init false.
    /// </summary>
    private BehaveResult Tick5(Tree sender)
    {
        rst5 = true;
        SetActiveComponent(5);
        BehaveResult result = sender.TickAgent(25, init5, sender, string.Empty, 0.5f);
        sender.LastTickedAction = 25;
        init5 = result != BehaveResult.Running;
        switch (result)
        {
            case BehaveResult.Success:
                Reset5(sender);
                return BehaveResult.Success;
            case BehaveResult.Failure:
                Reset5(sender);
                return BehaveResult.Failure;
            default:
                return BehaveResult.Running;
        }
    }

    /// <summary>
    /// Passes the same 0.5 to ResetAgent that Tick5 passed to TickAgent.
    /// </summary>
    private void Reset5(Tree sender)
    {
        if (!rst5) return;
        init5 = true;
        sender.ResetAgent(25, sender, string.Empty, 0.5f);
        rst5 = false;
    }

    /// <summary>
    /// Last step, Destroy; its Success takes idx0 to 6, which completes and resets the sequence in
    /// Tick0.
    /// </summary>
    private BehaveResult Tick6(Tree sender)
    {
        rst6 = true;
        SetActiveComponent(6);
        BehaveResult result = sender.TickAgent(4, init6, sender, string.Empty, 0f);
        sender.LastTickedAction = 4;
        init6 = result != BehaveResult.Running;
        switch (result)
        {
            case BehaveResult.Success:
                Reset6(sender);
                return BehaveResult.Success;
            case BehaveResult.Failure:
                Reset6(sender);
                return BehaveResult.Failure;
            default:
                return BehaveResult.Running;
        }
    }

    /// <summary>
    /// Restores init6 and resets Destroy, only if it was ticked since its last reset.
    /// </summary>
    private void Reset6(Tree sender)
    {
        if (!rst6) return;
        init6 = true;
        sender.ResetAgent(4, sender, string.Empty, 0f);
        rst6 = false;
    }

    #endregion // Tick Methods
}
