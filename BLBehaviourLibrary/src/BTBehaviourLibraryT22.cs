/*
 * Drives one agent through a fixed seven-step sequence: Stop, StartAnimation with the string
 * "Die", DieEffect, NotifyDeath, AdjustExperience, Wait with float 1, then Destroy. Tick stores
 * the agent and data in fields and runs Tick0, which picks the current step by idx0 and calls the
 * matching TickN. Each TickN goes back through sender.TickAgent, which runs a registered delegate
 * for the action, else the typed method on a BABehaviourLibrary_BehaviourImpl agent, else the
 * agent's own Tick. Resets flow the same way through Reset0, ResetN and ResetAgent, guarded by rst
 * flags. A Reset requested while Tick runs is deferred until Tick ends.
 */
using Behave.Runtime;
using Behave.Debugger;

/// <summary>
/// A behavior tree in Behave - executes a logical flow
/// </summary>
public class BTBehaviourLibraryT22 : Tree
{
    #region Fields to be used by tasks
    /// <summary>
    /// The Active* properties expose these four fields read-only. Tick and Reset set activeAgent
    /// and activeData only for the length of the call and null them afterwards, and TickAgent sets
    /// the float parameter for one call and then zeroes it.
    /// </summary>
    float activeFloatParameter;                 // float parameter
    IAgent activeAgent;                         // agent being used
    object activeData;                          // data passed in
    Tree activeReferenceTree;                   // active reference tree
    #endregion

    #region Private fields
    float lastTickTime;                         // time of last tick in seconds
    /// <summary>
    /// Both LastTickedAction and LastTickedDecorator write this field, so it holds the int of
    /// whichever setter ran last; Reset does not clear it.
    /// </summary>
    int lastTicked;                             // the last enum ticked bu the tree
    /// <summary>
    /// tickActive is true only from the start to the end of Tick. While it is set, Reset only
    /// raises resetRequest, and Tick acts on that flag after clearing tickActive.
    /// </summary>
    bool tickActive;                            // determines if the tree is currently updating
    bool resetRequest;                          // reset if requested while updating

    bool init;                                  // receives init state for agent ticks

    /// <summary>
    /// Only the agent constructors set this flag. The parameterless constructor leaves it false, so
    /// SetActiveComponent then skips Debugging.Update.
    /// </summary>
    bool m_DidRegisterDebug;					// prevents updating the debugger if tree was not registered
    #endregion

    #region Internal forward functions
    /// <summary>
    /// Each action has three delegates: the AIF one is set by SetInitForward, the ATF one by
    /// SetTickForward and the ARF one by SetResetForward. When a delegate is null, TickAgent or
    /// ResetAgent falls back to the typed BABehaviourLibrary_BehaviourImpl method and then to the
    /// agent's generic Tick or Reset.
    /// </summary>
    TickForward AIFStop;
    TickForward ATFStop;
    ResetForward ARFStop;
    TickForward AIFDieEffect;
    TickForward ATFDieEffect;
    ResetForward ARFDieEffect;
    TickForward AIFNotifyDeath;
    TickForward ATFNotifyDeath;
    ResetForward ARFNotifyDeath;
    TickForward AIFAdjustExperience;
    TickForward ATFAdjustExperience;
    ResetForward ARFAdjustExperience;
    TickForward AIFWait;
    TickForward ATFWait;
    ResetForward ARFWait;
    TickForward AIFDestroy;
    TickForward ATFDestroy;
    ResetForward ARFDestroy;
    TickForward AIFStartAnimation;
    TickForward ATFStartAnimation;
    ResetForward ARFStartAnimation;
    #endregion

    #region Constructor
    /// <summary>
    /// Create a new tree instance for the given agent
    /// </summary>
    internal BTBehaviourLibraryT22(IAgent agent, bool reflectAgent)
    {
		
		
		// setup the Behave references (in the event this is called besides Setup)
		Behave.Runtime.Core.Init();


        // register tree with the behave debugger
        Debugging.Register(this, agent);
        m_DidRegisterDebug = true;
        // Init is the base Tree method. It runs with the agent after debugger registration and
        // before any forwards are bound.
        Init(agent);

        // When true, ReflectForwards hands the agent to the base reflection once per action. When
        // false, every forward stays null until SetInitForward, SetTickForward or SetResetForward
        // assigns one.
        if (reflectAgent)
        {
            ReflectForwards(agent);
        }

    }
    /// <summary>
    /// For a plain IAgent, forwards are reflected from the agent. Without them, TickAgent would
    /// reach only the agent's generic Tick and Reset, because the typed path needs a
    /// BABehaviourLibrary_BehaviourImpl.
    /// </summary>
    internal BTBehaviourLibraryT22(IAgent agent)
        : this(agent, true)
    {
    }

    /// <summary>
    /// A BABehaviourLibrary_BehaviourImpl agent skips reflection. When no forward is set, TickAgent
    /// and ResetAgent reach its typed Init, Tick and Reset action methods through their type
    /// checks.
    /// </summary>
    internal BTBehaviourLibraryT22(BABehaviourLibrary_BehaviourImpl agent)
        : this(agent, false)
    {
    }

    int activeComponent = -1;                  // the component requesting a tick
    int activeID = -1;                         // the ID of the task being ticked
    string activeStringParameter = string.Empty; // string parameter
    BLBehaviourLibrary.ContextType activeContext = BLBehaviourLibrary.ContextType.Unknown; // active context
    BLBehaviourLibrary.ActionType lastTickedAction = BLBehaviourLibrary.ActionType.Unknown; // tick tracking
    BLBehaviourLibrary.DecoratorType lastTickedDecorator = BLBehaviourLibrary.DecoratorType.Unknown; // tick tracking

    bool m_Plugged = true;                      // determines if this tree is plugged or unplugged

    /// <summary>
    /// True means the next TickAgent call for that step is an init call. The matching TickN sets it
    /// false after a Running result, and the matching ResetN sets it back to true.
    /// </summary>
    bool init1 = true;
    bool init2 = true;
    bool init3 = true;
    bool init4 = true;
    bool init5 = true;
    bool init6 = true;
    bool init7 = true;

    /// <summary>
    /// Does not register with the debugger, call Init or bind forwards. m_DidRegisterDebug stays
    /// false, and the agent only arrives later through Tick or Reset.
    /// </summary>
    internal BTBehaviourLibraryT22()
    {

        // setup the Behave references (in the event this is called besides Setup)
        Behave.Runtime.Core.Init();

    }
    #endregion
    #region Tree Interfaces

    /// <summary>
    /// Get Actions - the enum of actions used by this library
    /// </summary>
    /// <value>The actions.</value>
    public override System.Type LibraryActions { get { return typeof(BLBehaviourLibrary.ActionType); } }

    /// <summary>
    /// Set active context via the Behaviour/AI
    /// </summary>
    public override int ActiveContext
    {
        set
        {
            // The int is cast straight to ContextType with no range check, so any value is stored.
            // Reset sets it back to Unknown.
            activeContext = (BLBehaviourLibrary.ContextType)value;
        }
    }

    /// <summary>
    /// Gets the frequency of updates
    /// </summary>
    /// <value></value>
    public override float Frequency
    {
        get
        {
            // A constant 1, independent of any tree state.
            return 1;
        }
    }

    /// <summary>
    /// Gets the active string parameter.
    /// </summary>
    /// <value>The active string parameter.</value>
    public override string ActiveStringParameter
    {
        // Holds "Die" while the StartAnimation step is forwarded, and string.Empty once TickAgent
        // returns.
        get { return activeStringParameter; }
    }

    /// <summary>
    /// Gets the active float parameter.
    /// </summary>
    /// <value>The active float parameter.</value>
    public override float ActiveFloatParameter
    {
        // Holds the float of the call in progress, for example 1 while the Wait step runs, and 0
        // once TickAgent returns.
        get { return activeFloatParameter; }
    }

    /// <summary>
    /// Gets the active agent.
    /// </summary>
    /// <value>The active agent.</value>
    public override IAgent ActiveAgent
    {
        // Non-null only during Tick or Reset; between calls it is null.
        get { return activeAgent; }
    }

    /// <summary>
    /// Gets the active data.
    /// </summary>
    /// <value>The active data.</value>
    public override object ActiveData
    {
        get { return activeData; }
    }

    /// <summary>
    /// Sets the last ticked action.
    /// </summary>
    /// <value>The last ticked action.</value>
    public override int LastTickedAction
    {
        set
        {
            // The enum cast does no range check, so any int is stored; lastTicked then takes the
            // same value.
            lastTickedAction = (BLBehaviourLibrary.ActionType)value;
            lastTicked = (int)lastTickedAction;
        }
    }

    /// <summary>
    /// Sets the last ticked decorator.
    /// </summary>
    /// <value>The last ticked decorator.</value>
    public override int LastTickedDecorator
    {
        set
        {
            lastTickedDecorator = (BLBehaviourLibrary.DecoratorType)value;
            lastTicked = (int)lastTickedDecorator;
        }
    }

    /// <summary>
    /// Name of tree
    /// </summary>
    /// <returns></returns>
    public override string Name
    {
        get
        {
            return "MOB/InsectDeath";
        }
    }

    /// <summary>
    /// Return a string that represents this tree
    /// </summary>
    /// <returns>The string.</returns>
    public override string ToString()
    {
        return Name;
    }

    /// <summary>
    /// Gets the active component.
    /// </summary>
    /// <value>The active component.</value>
    public override int ActiveComponent { get { return activeComponent; } }

    /// <summary>
    /// Gets a reference tree, used by the Hub and Debugger
    /// </summary>
    /// <value>The active reference tree.</value>
    public override Tree ActiveReferenceTree { get { return activeReferenceTree; } }

    /// <summary>
    /// Finalizes this instance of Behaviour.
    /// </summary>
    ~BTBehaviourLibraryT22()
    {
        // Runs only when the garbage collector finalizes the object, so the debugger registration
        // lasts until then.
        Debugging.Unregister(this);
    }

    /// <summary>
    /// Gets the asset data.
    /// </summary>
    /// <value>The asset data.</value>
    public override byte[] AssetData { get { return BLBehaviourLibrary.TreeAssetData(22, this); } }

    /// <summary>
    /// Determines if this tree is plugged
    /// </summary>
    /// <value><c>true</c> if plugged; otherwise, <c>false</c>.</value>
    public override bool Plugged { get { return m_Plugged; } set { m_Plugged = value; } }

    /// <summary>
    /// Sets the active component.
    /// </summary>
    /// <param name="id">Identifier.</param>
    private void SetActiveComponent(int id)
    {
        // set active component
        activeComponent = id;

        // Cleared on each component change. This class assigns it nowhere else, so
        // ActiveReferenceTree returns null here.
        activeReferenceTree = null;

        if (m_DidRegisterDebug)
        {
            // update debugger -- this is how the debugger knows which component of a tree the tree is ticking
            Debugging.Update(this);
        }
    }

    /// <summary>
    /// Tick the specified agent, sender and data.
    /// </summary>
    /// <param name="agent">Agent.</param>
    /// <param name="sender">Sender.</param>
    /// <param name="data">Data.</param>
    public override BehaveResult Tick(IAgent agent, Tree sender, System.Object data)
    {
        // tickActive must be raised before Tick0. A Reset that arrives during the tick, from an
        // action or a forward, is then deferred instead of clearing idx0 and the step flags
        // mid-sequence.
        tickActive = true;
        activeAgent = agent;
        activeData = data;
        lastTickTime = Resources.Time;

        // call internal tick
        BehaveResult status = Tick0(sender);

        // Agent and data are cleared before the deferred reset, which sets them again for its own
        // duration.
        activeData = null;

        activeAgent = null;

        tickActive = false;

        // Runs the reset deferred during Tick0 with the same agent, sender and data. tickActive is
        // already false, so Reset does not defer again, and the status from this tick is still
        // returned.
        if (resetRequest)
        {
            Reset(agent, sender, data);
        }

        return status;
    }

    /// <summary>
    /// Reset the specified agent, sender and data.
    /// </summary>
    /// <param name="agent">Agent.</param>
    /// <param name="sender">Sender.</param>
    /// <param name="data">Data.</param>
    public override void Reset(IAgent agent, Tree sender, System.Object data)
    {
        // defer reset if requested during tick
        if (tickActive)
        {
            // Only the flag is raised here. The reset itself runs at the end of Tick.
            resetRequest = true;
            return;
        }

        // unset reset request
        resetRequest = false;

        // Reset0 reaches the agent through sender.ResetAgent, which reads sender.ActiveAgent, so
        // the agent is stored before Reset0 runs.
        activeAgent = agent;
        activeData = data;

        // call internal reset
        Reset0(sender);

        activeData = null;

        activeAgent = null;

        // These tracking fields return to Unknown even when Reset0 did nothing because the tree
        // had not ticked since its last reset.
        lastTickedAction = BLBehaviourLibrary.ActionType.Unknown;
        lastTickedDecorator = BLBehaviourLibrary.DecoratorType.Unknown;
        activeContext = BLBehaviourLibrary.ContextType.Unknown;
    }

    /// <summary>
    /// Forwards a tick to the current agent
    /// </summary>
    /// <param name="id">Identifier.</param>
    /// <param name="init">If set to <c>true</c> init.</param>
    /// <param name="sender">Sender.</param>
    /// <param name="stringParameter">String parameter.</param>
    /// <param name="floatParameter">Float parameter.</param>
    public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter)
    {
        // Success is only a starting value. Every listed action overwrites it, and the default
        // case sets Failure.
        BehaveResult status = BehaveResult.Success;

        // activeID, the init flag and the two parameters describe the call in progress.
        // ActiveStringParameter and ActiveFloatParameter return the parameters until they are
        // cleared after the switch.
        activeID = id;
        this.init = init;
        activeStringParameter = stringParameter;
        activeFloatParameter = floatParameter;

        // the AI tick
        switch (id)
        {
            // Every case follows the same chain. On an init call, the init delegate runs if set,
            // else the typed Init method when the agent is a BABehaviourLibrary_BehaviourImpl; a
            // Failure there ends the case without ticking. Then the tick delegate, else the typed
            // Tick method, gives the status. Only an agent that matches neither gets its generic
            // Tick. A break inside an inner if leaves the whole switch.
            case (int)BLBehaviourLibrary.ActionType.StartAnimation:

                if (init)
                {
                    // An init delegate that returns Running or Success does not end the case; the
                    // tick step still runs in the same call.
                    if (AIFStartAnimation != null)
                    {
                        if (AIFStartAnimation(sender) == BehaveResult.Failure)
                        {
                            status = BehaveResult.Failure;
                            break;
                        }
                    }
                    else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
                    {
                        if (((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitStartAnimationAction(sender) == BehaveResult.Failure)
                        {
                            status = BehaveResult.Failure;
                            break;
                        }
                    }
                }

                if (ATFStartAnimation != null)
                {
                    status = ATFStartAnimation(sender);
                    break;
                }
                else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
                {
                    status = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickStartAnimationAction(sender);
                    break;
                }



                // Reached only when no tick delegate is set and the agent is not a
                // BABehaviourLibrary_BehaviourImpl. For such an agent, the init step above did
                // nothing unless an init delegate was set.
                status = sender.ActiveAgent.Tick(sender);
                break;
            // Stop follows the same chain, using its own delegates and typed methods.
            case (int)BLBehaviourLibrary.ActionType.Stop:

                if (init)
                {
                    if (AIFStop != null)
                    {
                        if (AIFStop(sender) == BehaveResult.Failure)
                        {
                            status = BehaveResult.Failure;
                            break;
                        }
                    }
                    else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
                    {
                        if (((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitStopAction(sender) == BehaveResult.Failure)
                        {
                            status = BehaveResult.Failure;
                            break;
                        }
                    }
                }

                if (ATFStop != null)
                {
                    status = ATFStop(sender);
                    break;
                }
                else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
                {
                    status = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickStopAction(sender);
                    break;
                }



                status = sender.ActiveAgent.Tick(sender);
                break;
            case (int)BLBehaviourLibrary.ActionType.DieEffect:

                if (init)
                {
                    if (AIFDieEffect != null)
                    {
                        if (AIFDieEffect(sender) == BehaveResult.Failure)
                        {
                            status = BehaveResult.Failure;
                            break;
                        }
                    }
                    else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
                    {
                        if (((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitDieEffectAction(sender) == BehaveResult.Failure)
                        {
                            status = BehaveResult.Failure;
                            break;
                        }
                    }
                }

                if (ATFDieEffect != null)
                {
                    status = ATFDieEffect(sender);
                    break;
                }
                else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
                {
                    status = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickDieEffectAction(sender);
                    break;
                }



                status = sender.ActiveAgent.Tick(sender);
                break;
            case (int)BLBehaviourLibrary.ActionType.NotifyDeath:

                if (init)
                {
                    if (AIFNotifyDeath != null)
                    {
                        if (AIFNotifyDeath(sender) == BehaveResult.Failure)
                        {
                            status = BehaveResult.Failure;
                            break;
                        }
                    }
                    else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
                    {
                        if (((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitNotifyDeathAction(sender) == BehaveResult.Failure)
                        {
                            status = BehaveResult.Failure;
                            break;
                        }
                    }
                }

                if (ATFNotifyDeath != null)
                {
                    status = ATFNotifyDeath(sender);
                    break;
                }
                else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
                {
                    status = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickNotifyDeathAction(sender);
                    break;
                }



                status = sender.ActiveAgent.Tick(sender);
                break;
            // AdjustExperience follows the same chain. Tick5 calls it with an empty string and
            // float 0.
            case (int)BLBehaviourLibrary.ActionType.AdjustExperience:

                if (init)
                {
                    if (AIFAdjustExperience != null)
                    {
                        if (AIFAdjustExperience(sender) == BehaveResult.Failure)
                        {
                            status = BehaveResult.Failure;
                            break;
                        }
                    }
                    else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
                    {
                        if (((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitAdjustExperienceAction(sender) == BehaveResult.Failure)
                        {
                            status = BehaveResult.Failure;
                            break;
                        }
                    }
                }

                if (ATFAdjustExperience != null)
                {
                    status = ATFAdjustExperience(sender);
                    break;
                }
                else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
                {
                    status = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickAdjustExperienceAction(sender);
                    break;
                }



                status = sender.ActiveAgent.Tick(sender);
                break;
            // Tick6 calls Wait with float parameter 1, which the delegate or agent can read
            // through ActiveFloatParameter during this case.
            case (int)BLBehaviourLibrary.ActionType.Wait:

                if (init)
                {
                    if (AIFWait != null)
                    {
                        if (AIFWait(sender) == BehaveResult.Failure)
                        {
                            status = BehaveResult.Failure;
                            break;
                        }
                    }
                    else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
                    {
                        if (((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitWaitAction(sender) == BehaveResult.Failure)
                        {
                            status = BehaveResult.Failure;
                            break;
                        }
                    }
                }

                if (ATFWait != null)
                {
                    status = ATFWait(sender);
                    break;
                }
                else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
                {
                    status = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickWaitAction(sender);
                    break;
                }



                status = sender.ActiveAgent.Tick(sender);
                break;
            // Destroy is the last step of the sequence. Its status decides whether Tick0 reports
            // Success for the whole run.
            case (int)BLBehaviourLibrary.ActionType.Destroy:

                if (init)
                {
                    if (AIFDestroy != null)
                    {
                        if (AIFDestroy(sender) == BehaveResult.Failure)
                        {
                            status = BehaveResult.Failure;
                            break;
                        }
                    }
                    else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
                    {
                        if (((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitDestroyAction(sender) == BehaveResult.Failure)
                        {
                            status = BehaveResult.Failure;
                            break;
                        }
                    }
                }

                if (ATFDestroy != null)
                {
                    status = ATFDestroy(sender);
                    break;
                }
                else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
                {
                    status = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickDestroyAction(sender);
                    break;
                }



                status = sender.ActiveAgent.Tick(sender);
                break;
            // Unknown ids log an error and give Failure. A debugger override below can still
            // replace that result when BLBehaviourLibrary.IsAction accepts the id.
            default:
                Resources.LogError("Tree evaluation error: Invalid ID: " + id);
                status = BehaveResult.Failure;
                break;
        }

        // Cleared so the properties no longer report a finished call's parameters; the init field
        // keeps its last value.
        activeID = -1;
        activeStringParameter = string.Empty;
        activeFloatParameter = 0;

        // check the debugger for an override of this action
        if (BLBehaviourLibrary.IsAction(id))
        {
            // The override is looked up by the action's enum name, for example "Wait" for the Wait
            // id. It replaces the status after the action has already run, so the action's side
            // effects still happen.
            string act = ((BLBehaviourLibrary.ActionType)id).ToString();
            if (Debugging.HasOverride(sender, act))
            {
                status = Debugging.GetOverride(sender, act);
            }
        }

        return status;
    }

    /// <summary>
    /// Forwards a reset to the current agent
    /// </summary>
    /// <param name="id">The identifier.</param>
    /// <param name="sender">The sender.</param>
    /// <param name="stringParameter">The string parameter.</param>
    /// <param name="floatParameter">The float parameter.</param>
    public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter)
    {
        // Unlike TickAgent there is no default case. An unlisted id skips the switch, and only the
        // agent's generic Reset runs.
        activeID = id;
        activeStringParameter = stringParameter;
        activeFloatParameter = floatParameter;

        switch (id)
        {
            case (int)BLBehaviourLibrary.ActionType.StartAnimation:
                // A reset delegate replaces everything else. The method returns here, so the
                // generic agent Reset below is skipped, and activeStringParameter and
                // activeFloatParameter keep the values just set.
                if (ARFStartAnimation != null)
                {
                    ARFStartAnimation(sender);
                    activeID = -1;
                    return;
                }
                else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
                {
                    ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetStartAnimationAction(sender);
                    // For a BABehaviourLibrary_BehaviourImpl agent the typed reset runs here, and
                    // after the switch its generic Reset runs as well.
                    break;
                }

                break;
            case (int)BLBehaviourLibrary.ActionType.Stop:
                if (ARFStop != null)
                {
                    ARFStop(sender);
                    activeID = -1;
                    return;
                }
                else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
                {
                    ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetStopAction(sender);
                    break;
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
                    break;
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
                    break;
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
                    break;
                }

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
                    break;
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
                    break;
                }

                break;
        }



        // Reached by the typed-reset path, by agents that have neither a reset delegate nor typed
        // methods, and by unlisted ids.
        sender.ActiveAgent.Reset(sender);

        activeID = -1;
        activeStringParameter = string.Empty;
        activeFloatParameter = 0;
    }

    /// <summary>
    /// Sets an init forwarding function for a behaviour's action
    /// </summary>
    /// <returns><c>true</c>, if init forward was set, <c>false</c> otherwise.</returns>
    /// <param name="id">Identifier.</param>
    /// <param name="init">Init.</param>
    public override bool SetInitForward(int id, TickForward init)
    {
        // Replaces any earlier delegate for the action, and passing null restores the fallback in
        // TickAgent. Ids outside the seven actions change nothing and return false.
        switch (id)
        {
            case (int)BLBehaviourLibrary.ActionType.StartAnimation:
                AIFStartAnimation = init;
                break;
            case (int)BLBehaviourLibrary.ActionType.Stop:
                AIFStop = init;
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
            case (int)BLBehaviourLibrary.ActionType.Wait:
                AIFWait = init;
                break;
            case (int)BLBehaviourLibrary.ActionType.Destroy:
                AIFDestroy = init;
                break;
            default:
                return false;
        }

        return true;
    }

    /// <summary>
    /// Sets a tick forwarding function for a behaviour's action
    /// </summary>
    /// <returns><c>true</c>, if tick forward was set, <c>false</c> otherwise.</returns>
    /// <param name="id">Identifier.</param>
    /// <param name="tick">Tick.</param>
    public override bool SetTickForward(int id, TickForward tick)
    {
        // Same id mapping as SetInitForward, for the delegates whose result TickAgent returns as
        // the action status.
        switch (id)
        {
            case (int)BLBehaviourLibrary.ActionType.StartAnimation:
                ATFStartAnimation = tick;
                break;
            case (int)BLBehaviourLibrary.ActionType.Stop:
                ATFStop = tick;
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
            case (int)BLBehaviourLibrary.ActionType.Wait:
                ATFWait = tick;
                break;
            case (int)BLBehaviourLibrary.ActionType.Destroy:
                ATFDestroy = tick;
                break;
            default:
                return false;
        }

        return true;
    }

    /// <summary>
    /// Sets a reset forwarding function for a behaviour's action
    /// </summary>
    /// <returns><c>true</c>, if reset forward was set, <c>false</c> otherwise.</returns>
    /// <param name="id">Identifier.</param>
    /// <param name="reset">Reset.</param>
    public override bool SetResetForward(int id, ResetForward reset)
    {
        // A reset delegate set here makes ResetAgent return early for that action, so the agent's
        // generic Reset is skipped.
        switch (id)
        {
            case (int)BLBehaviourLibrary.ActionType.StartAnimation:
                ARFStartAnimation = reset;
                break;
            case (int)BLBehaviourLibrary.ActionType.Stop:
                ARFStop = reset;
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
            case (int)BLBehaviourLibrary.ActionType.Wait:
                ARFWait = reset;
                break;
            case (int)BLBehaviourLibrary.ActionType.Destroy:
                ARFDestroy = reset;
                break;
            default:
                return false;
        }

        return true;
    }

    /// <summary>
    /// Reflect and bind forwards to an Agent
    /// </summary>
    /// <param name="target">Target.</param>
    public override void ReflectForwards(System.Object target)
    {
        // A null target binds nothing and leaves existing forwards as they are.
        if (target != null)
        {
            // Each call pairs one action id with the method-name suffix that the base overload
            // uses for its lookup on target.
            base.ReflectForwards(target, (int)BLBehaviourLibrary.ActionType.Stop, "StopAction");
            base.ReflectForwards(target, (int)BLBehaviourLibrary.ActionType.DieEffect, "DieEffectAction");
            base.ReflectForwards(target, (int)BLBehaviourLibrary.ActionType.NotifyDeath, "NotifyDeathAction");
            base.ReflectForwards(target, (int)BLBehaviourLibrary.ActionType.AdjustExperience, "AdjustExperienceAction");
            base.ReflectForwards(target, (int)BLBehaviourLibrary.ActionType.Wait, "WaitAction");
            base.ReflectForwards(target, (int)BLBehaviourLibrary.ActionType.Destroy, "DestroyAction");
            base.ReflectForwards(target, (int)BLBehaviourLibrary.ActionType.StartAnimation, "StartAnimationAction");
        }
    }
    #endregion

    #region Internal runtime
    /// <summary>
    /// idx0 is the step Tick0 runs next: 0 to 6 for Tick1 to Tick7, and Reset0 sets it back to 0.
    /// rst0 becomes true once Tick0 has run; until then Reset0 does nothing.
    /// </summary>
    int idx0;
    bool rst0;
    /// <summary>
    /// Run the Sequence Tree
    /// </summary>
    /// <param name="sender"></param>
    /// <returns></returns>
    BehaveResult Tick0(Tree sender)
    {
        // Marked before anything else, including the breakpoint return, so a later Reset0 does its
        // work after any Tick0 call.
        rst0 = true;
        // Component 0 is the sequence itself. The steps report 1 to 7 through their own
        // SetActiveComponent calls.
        SetActiveComponent( 0 );

        // debugger breakpoint?
        if ( Debugging.ShouldBreak(this, 0) )
        {
            // A breakpoint pauses once. If the sender is plugged, it is unplugged and Running is
            // returned without ticking; on the next Tick the sender is already unplugged, so
            // execution goes on.
            bool plug = sender.Plugged;
            sender.Plugged = false;
            if (plug) return BehaveResult.Running;
        }

        // tick current actor
        BehaveResult status;
        // Only the current step is ticked per call. A step that returned Running is resumed on the
        // next Tick with its init flag false.
        switch ( idx0 )
        {
            case 0:
                // Component 1
                status = Tick1( sender );
                break;
            case 1:
                // Component 2
                status = Tick2( sender );
                break;
            case 2:
                // Component 3
                status = Tick3( sender );
                break;
            case 3:
                // Component 4
                status = Tick4( sender );
                break;
            case 4:
                // Component 5
                status = Tick5( sender );
                break;
            case 5:
                // Component 6
                status = Tick6( sender );
                break;
            case 6:
                // Component 7
                status = Tick7( sender );
                break;
            default:
                // no action - should not have been here
                Reset0( sender );
                return BehaveResult.Success;
        }

        switch ( status )
        {
            case BehaveResult.Success:
                // add to index
                idx0++;
                // check for sequence end
                if ( idx0 >= 7 )
                {
                    // After Tick7 succeeds, idx0 is 7. All steps are reset, idx0 returns to 0 and
                    // the sequence reports Success, so the next Tick starts again at Stop.
                    Reset0( sender );
                    return  BehaveResult.Success;
                }
                // recursive call to next item
                if ((idx0 - 1) == 1)
                {
                    // Only a success of step index 1 chains on at once. For example, idx0 1 with
                    // StartAnimation succeeding gives idx0 2, and (2 - 1) == 1 re-enters Tick0,
                    // which ticks DieEffect in the same call.
                    return Tick0(sender);
                }
                // Any other step that succeeds returns Running, so the next step starts on the
                // following Tick. If every action succeeds at once, the run takes six Tick calls:
                // Stop; StartAnimation with DieEffect; NotifyDeath; AdjustExperience; Wait;
                // Destroy.
                return BehaveResult.Running;
            case BehaveResult.Failure:
                // A failing step resets every ticked step and idx0, so the next Tick restarts at
                // Stop.
                Reset0( sender );
                return BehaveResult.Failure;
        }
        // A Running step leaves idx0 unchanged.
        return BehaveResult.Running;
    } // Tick0


    /// <summary>
    /// Reset the sequence and all of its components
    /// </summary>
    /// <param name="sender"></param>
    void Reset0(Tree sender)
    {
        // Skips when Tick0 has not run since the last reset, so Reset can be called repeatedly
        // without forwarding resets to the agent again.
        if ( !rst0 ) return;
        idx0 = 0;
        // Each ResetN is guarded by its own rst flag. A step that finished has already reset
        // itself, so usually only the step left Running forwards ResetAgent here.
        Reset1( sender );
        Reset2( sender );
        Reset3( sender );
        Reset4( sender );
        Reset5( sender );
        Reset6( sender );
        Reset7( sender );
        rst0 = false;
    } // Reset0

    /// <summary>
    /// Each flag is set when its TickN starts and cleared by its ResetN. Between calls, only the
    /// step left Running or paused at a breakpoint can still hold true.
    /// </summary>
    bool rst1;
    bool rst2;
    bool rst3;
    bool rst4;
    bool rst5;
    bool rst6;
    bool rst7;

    BehaveResult Tick1(Tree sender)
    {
        // Raised before the breakpoint check, so even a paused step counts as started and Reset1
        // will forward its reset.
        rst1 = true;
        SetActiveComponent(1);
        if (Debugging.ShouldBreak(this, 1))
        {
            // Same one-pause breakpoint logic as in Tick0, checked for this step's component
            // number.
            bool plug = sender.Plugged; sender.Plugged = false;
            if (plug) return BehaveResult.Running;
        }
        // Agent Call: Stop
        BehaveResult status = sender.TickAgent((int)BLBehaviourLibrary.ActionType.Stop, init1, sender, "", 0);
        // Reported to the sender after the call, so the tracked action changes only once the tick
        // has happened.
        sender.LastTickedAction = (int)BLBehaviourLibrary.ActionType.Stop;
        // For example, init1 true gives Running, so the flag goes false and the next call
        // continues the action. A later Success or Failure sets it true again, which Reset1 also
        // ensures.
        init1 = status != BehaveResult.Running;
        if (status == BehaveResult.Success)
        {
            // A finished step resets itself at once, forwarding ResetAgent for Stop before Tick0
            // moves to the next index.
            Reset1(sender);
            return BehaveResult.Success;
        }
        if (status == BehaveResult.Failure)
        {
            Reset1(sender);
            return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    } // Tick1

    void Reset1(Tree sender)
    {
        // Skips when nothing was ticked since the last reset, so Reset0 can call every ResetN
        // without repeating agent resets.
        if (!rst1) return;
        init1 = true;
        sender.ResetAgent((int)BLBehaviourLibrary.ActionType.Stop, sender, "", 0);
        rst1 = false;
    } // Reset1

    BehaveResult Tick2(Tree sender)
    {
        rst2 = true;
        SetActiveComponent(2);
        if (Debugging.ShouldBreak(this, 2))
        {
            bool plug = sender.Plugged; sender.Plugged = false;
            if (plug) return BehaveResult.Running;
        }
        // Agent Call: Start Animation
        BehaveResult status = sender.TickAgent((int)BLBehaviourLibrary.ActionType.StartAnimation, init2, sender, "Die", 0);
        // StartAnimation is called with string parameter "Die", which ActiveStringParameter
        // returns while the forward runs. Reset2 passes the same string to ResetAgent.
        sender.LastTickedAction = (int)BLBehaviourLibrary.ActionType.StartAnimation;
        init2 = status != BehaveResult.Running;
        if (status == BehaveResult.Success)
        {
            Reset2(sender);
            return BehaveResult.Success;
        }
        if (status == BehaveResult.Failure)
        {
            Reset2(sender);
            return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    } // Tick2

    void Reset2(Tree sender)
    {
        if (!rst2) return;
        init2 = true;
        sender.ResetAgent((int)BLBehaviourLibrary.ActionType.StartAnimation, sender, "Die", 0);
        rst2 = false;
    } // Reset2

    BehaveResult Tick3(Tree sender)
    {
        // When StartAnimation succeeds, DieEffect starts in the same Tick0 call through the
        // recursion in Tick0.
        rst3 = true;
        SetActiveComponent(3);
        if (Debugging.ShouldBreak(this, 3))
        {
            bool plug = sender.Plugged; sender.Plugged = false;
            if (plug) return BehaveResult.Running;
        }
        // Agent Call: Die Effect
        BehaveResult status = sender.TickAgent((int)BLBehaviourLibrary.ActionType.DieEffect, init3, sender, "", 0);
        sender.LastTickedAction = (int)BLBehaviourLibrary.ActionType.DieEffect;
        init3 = status != BehaveResult.Running;
        if (status == BehaveResult.Success)
        {
            Reset3(sender);
            return BehaveResult.Success;
        }
        if (status == BehaveResult.Failure)
        {
            Reset3(sender);
            return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    } // Tick3

    void Reset3(Tree sender)
    {
        if (!rst3) return;
        init3 = true;
        sender.ResetAgent((int)BLBehaviourLibrary.ActionType.DieEffect, sender, "", 0);
        rst3 = false;
    } // Reset3

    BehaveResult Tick4(Tree sender)
    {
        rst4 = true;
        SetActiveComponent(4);
        if (Debugging.ShouldBreak(this, 4))
        {
            bool plug = sender.Plugged; sender.Plugged = false;
            if (plug) return BehaveResult.Running;
        }
        // Agent Call: Notify Death
        BehaveResult status = sender.TickAgent((int)BLBehaviourLibrary.ActionType.NotifyDeath, init4, sender, "", 0);
        sender.LastTickedAction = (int)BLBehaviourLibrary.ActionType.NotifyDeath;
        init4 = status != BehaveResult.Running;
        if (status == BehaveResult.Success)
        {
            Reset4(sender);
            return BehaveResult.Success;
        }
        if (status == BehaveResult.Failure)
        {
            Reset4(sender);
            return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    } // Tick4

    void Reset4(Tree sender)
    {
        if (!rst4) return;
        init4 = true;
        sender.ResetAgent((int)BLBehaviourLibrary.ActionType.NotifyDeath, sender, "", 0);
        rst4 = false;
    } // Reset4

    BehaveResult Tick5(Tree sender)
    {
        rst5 = true;
        SetActiveComponent(5);
        if (Debugging.ShouldBreak(this, 5))
        {
            bool plug = sender.Plugged; sender.Plugged = false;
            if (plug) return BehaveResult.Running;
        }
        // Agent Call: Adjust Experience
        BehaveResult status = sender.TickAgent((int)BLBehaviourLibrary.ActionType.AdjustExperience, init5, sender, "", 0);
        sender.LastTickedAction = (int)BLBehaviourLibrary.ActionType.AdjustExperience;
        init5 = status != BehaveResult.Running;
        if (status == BehaveResult.Success)
        {
            Reset5(sender);
            return BehaveResult.Success;
        }
        if (status == BehaveResult.Failure)
        {
            Reset5(sender);
            return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    } // Tick5

    void Reset5(Tree sender)
    {
        if (!rst5) return;
        init5 = true;
        sender.ResetAgent((int)BLBehaviourLibrary.ActionType.AdjustExperience, sender, "", 0);
        rst5 = false;
    } // Reset5

    BehaveResult Tick6(Tree sender)
    {
        rst6 = true;
        SetActiveComponent(6);
        if (Debugging.ShouldBreak(this, 6))
        {
            bool plug = sender.Plugged; sender.Plugged = false;
            if (plug) return BehaveResult.Running;
        }
        // Agent Call: Wait
        BehaveResult status = sender.TickAgent((int)BLBehaviourLibrary.ActionType.Wait, init6, sender, "", 1);
        // The Wait step is ticked with float 1, and Reset6 passes the same value to ResetAgent.
        sender.LastTickedAction = (int)BLBehaviourLibrary.ActionType.Wait;
        init6 = status != BehaveResult.Running;
        if (status == BehaveResult.Success)
        {
            Reset6(sender);
            return BehaveResult.Success;
        }
        if (status == BehaveResult.Failure)
        {
            Reset6(sender);
            return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    } // Tick6

    void Reset6(Tree sender)
    {
        if (!rst6) return;
        init6 = true;
        sender.ResetAgent((int)BLBehaviourLibrary.ActionType.Wait, sender, "", 1);
        rst6 = false;
    } // Reset6

    BehaveResult Tick7(Tree sender)
    {
        rst7 = true;
        SetActiveComponent(7);
        if (Debugging.ShouldBreak(this, 7))
        {
            bool plug = sender.Plugged; sender.Plugged = false;
            if (plug) return BehaveResult.Running;
        }
        // Agent Call: Destroy
        BehaveResult status = sender.TickAgent((int)BLBehaviourLibrary.ActionType.Destroy, init7, sender, "", 0);
        sender.LastTickedAction = (int)BLBehaviourLibrary.ActionType.Destroy;
        init7 = status != BehaveResult.Running;
        // Success here drives idx0 to 7, and Tick0 then resets the whole sequence.
        if (status == BehaveResult.Success)
        {
            Reset7(sender);
            return BehaveResult.Success;
        }
        if (status == BehaveResult.Failure)
        {
            Reset7(sender);
            return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    } // Tick7

    void Reset7(Tree sender)
    {
        if (!rst7) return;
        init7 = true;
        // Called from Tick7 when it finishes and from Reset0. The rst7 guard limits it to one
        // ResetAgent per started run.
        sender.ResetAgent((int)BLBehaviourLibrary.ActionType.Destroy, sender, "", 0);
        rst7 = false;
    } // Reset7

    #endregion
}
