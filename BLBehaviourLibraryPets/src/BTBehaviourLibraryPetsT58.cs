/*
 * Runs a two-step sequence on an agent: StartAnimation with the string "Run" first, then
 * SeekPlayer with the float 15, succeeding only when both succeed in turn. Tick records the agent
 * and data and hands control to Tick0, which walks idx0 through Tick1 and Tick2. A Failure from
 * either step, or completion of the second, rewinds the sequence through Reset0. Actions run
 * through the sender's TickAgent, which uses installed forward delegates before falling back to
 * the sender's active agent. Reset calls made during a tick are postponed through resetRequest.
 */
using System;
using Behave.Runtime;

public class BTBehaviourLibraryPetsT58 : Tree
{
    /// <summary>
    /// Holds the node index last entered (0 root, 1 or 2), set by SetActiveComponent; it is -1
    /// before the first tick.
    /// </summary>
    private new int activeComponent = -1;
    private new int activeID = -1;
    private new float activeFloatParameter;
    private new string activeStringParameter = string.Empty;
    private new IAgent activeAgent;
    private new object activeData;
    private BLBehaviourLibraryPets.ContextType activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
    private new Tree activeReferenceTree;
    private new BLBehaviourLibraryPets.ActionType lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
    private new BLBehaviourLibraryPets.DecoratorType lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
    private new float lastTickTime;
    private new int lastTicked;
    private new bool tickActive;
    private new bool resetRequest;
    private new bool init;
    private bool init1 = true;
    private bool init2 = true;

    private TickForward AIFStartAnimation;
    private TickForward ATFStartAnimation;
    private ResetForward ARFStartAnimation;
    private TickForward AIFSeekPlayer;
    private TickForward ATFSeekPlayer;
    private ResetForward ARFSeekPlayer;
    /// <summary>
    /// Initialises the core and binds the agent. When reflectAgent is true, the agent object itself
    /// is searched for StartAnimationAction and SeekPlayerAction forwards.
    /// </summary>
    internal BTBehaviourLibraryPetsT58(IAgent agent, bool reflectAgent)
        : base()
    {
        Core.Init();

        base.Init(agent);
        if (reflectAgent)
        {
            ReflectForwards(agent);
        }
    }
    internal BTBehaviourLibraryPetsT58(IAgent agent)
        : this(agent, true)
    {
    }
    internal BTBehaviourLibraryPetsT58()
        : base()
    {
        Core.Init();
    }

    public override Type LibraryActions => typeof(BLBehaviourLibraryPets.ActionType);

    public override int ActiveContext
    {
        set
        {
            activeContext = (BLBehaviourLibraryPets.ContextType)value;
        }
    }

    public override float Frequency => 10f;
    public override string ActiveStringParameter => activeStringParameter;
    public override float ActiveFloatParameter => activeFloatParameter;
    public override IAgent ActiveAgent => activeAgent;
    public override object ActiveData => activeData;

    /// <summary>
    /// This setter and LastTickedDecorator both write lastTicked, so it holds whichever was
    /// assigned most recently, as an int.
    /// </summary>
    public override int LastTickedAction
    {
        set
        {
            lastTickedAction = (BLBehaviourLibraryPets.ActionType)value;
            lastTicked = (int)lastTickedAction;
        }
    }
    public override int LastTickedDecorator
    {
        set
        {
            lastTickedDecorator = (BLBehaviourLibraryPets.DecoratorType)value;
            lastTicked = (int)lastTickedDecorator;
        }
    }

    public override string Name => "SNOWMAN/FollowPlayer";
    public override string ToString() { return Name; }

    public override int ActiveComponent => activeComponent;
    public override Tree ActiveReferenceTree => activeReferenceTree;

#pragma warning disable 0162
    public override byte[] AssetData
    {
        get
        {
            return null;
        }
    }
#pragma warning restore 0162

    /// <summary>
    /// Reads true regardless of what is assigned; the setter discards its value.
    /// </summary>
    public override bool Plugged
    {
        get
        {
            return true;
        }
        set
        {
        }
    }

    /// <summary>
    /// Also nulls activeReferenceTree, which no node here sets, so ActiveReferenceTree reads null
    /// once any node has been entered.
    /// </summary>
    void SetActiveComponent(int id) { activeComponent = id; activeReferenceTree = null; }

    public override BehaveResult Tick(IAgent agent, Tree sender, object data)
    {
        tickActive = true;
        activeAgent = agent;
        activeData = data;
        lastTickTime = Resources.Time;

        BehaveResult returnValue = Tick0(sender);

        activeData = null;
        activeAgent = null;
        tickActive = false;

        if (resetRequest)
            Reset(agent, sender, data);

        return returnValue;
    }

    /// <summary>
    /// Reset sees tickActive while a tick is in progress and only records the request. Otherwise it
    /// exposes the agent and data to the reset forwards for the duration of Reset0.
    /// </summary>
    public override void Reset(IAgent agent, Tree sender, object data)
    {
        if (tickActive)
        {
            resetRequest = true;
            return;
        }

        resetRequest = false;
        activeAgent = agent;
        activeData = data;

        Reset0(sender);

        activeData = null;
        activeAgent = null;

        // The action, decorator and context fields return to Unknown, but lastTicked keeps its
        // previous value.
        lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
        lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
        activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
    }

    /// <summary>
    /// A starting tick, where init is true, first calls the init forward if one exists. Only a
    /// Failure result from it matters, ending the call early. The tick forward, or else the
    /// sender's active agent, then supplies the result.
    /// </summary>
    public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter)
    {
        BehaveResult result = BehaveResult.Success;
        activeID = id; this.init = init; activeStringParameter = stringParameter; activeFloatParameter = floatParameter;

        switch (id)
        {
            case (int)BLBehaviourLibraryPets.ActionType.StartAnimation:
                if (init && AIFStartAnimation != null && AIFStartAnimation(sender) == BehaveResult.Failure) result = BehaveResult.Failure;
                else if (ATFStartAnimation != null) result = ATFStartAnimation(sender);
                else result = sender.ActiveAgent.Tick(sender);
 
                break;
            case (int)BLBehaviourLibraryPets.ActionType.SeekPlayer:
                if (init && AIFSeekPlayer != null && AIFSeekPlayer(sender) == BehaveResult.Failure) result = BehaveResult.Failure;
                else if (ATFSeekPlayer != null) result = ATFSeekPlayer(sender);
                else result = sender.ActiveAgent.Tick(sender);
 
                break;
            // Any id besides StartAnimation and SeekPlayer logs an error and fails.
            default: Resources.LogError("Tree evaluation error: Invalid ID: " + id); result = BehaveResult.Failure; break;
        }

        // Clears the parameters so ActiveStringParameter and ActiveFloatParameter read empty and 0
        // outside a dispatch.
        activeID = -1; activeStringParameter = string.Empty; activeFloatParameter = 0f;
        return result;
    }

    public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter)
    {
        activeID = id; activeStringParameter = stringParameter; activeFloatParameter = floatParameter;

        switch (id)
        {
            case (int)BLBehaviourLibraryPets.ActionType.StartAnimation:
                if (ARFStartAnimation != null) { ARFStartAnimation(sender); activeID = -1; return; }
                break;
            case (int)BLBehaviourLibraryPets.ActionType.SeekPlayer:
                if (ARFSeekPlayer != null) { ARFSeekPlayer(sender); activeID = -1; return; }
                break;
        }
        // Reached when no reset forward is set for the id, including ids this tree does not list.
        sender.ActiveAgent.Reset(sender);

        activeID = -1; activeStringParameter = string.Empty; activeFloatParameter = 0f;
    }

    /// <summary>
    /// Unused ids return false without storing anything; assigning null to a known id removes its
    /// forward.
    /// </summary>
    public override bool SetInitForward(int id, TickForward init)
    {
        switch (id)
        {
            case (int)BLBehaviourLibraryPets.ActionType.StartAnimation: AIFStartAnimation = init; break;
            case (int)BLBehaviourLibraryPets.ActionType.SeekPlayer: AIFSeekPlayer = init; break;
            default: return false;
        }
        return true;
    }

    public override bool SetTickForward(int id, TickForward tick)
    {
        switch (id)
        {
            case (int)BLBehaviourLibraryPets.ActionType.StartAnimation: ATFStartAnimation = tick; break;
            case (int)BLBehaviourLibraryPets.ActionType.SeekPlayer: ATFSeekPlayer = tick; break;
            default: return false;
        }
        return true;
    }

    public override bool SetResetForward(int id, ResetForward reset)
    {
        switch (id)
        {
            case (int)BLBehaviourLibraryPets.ActionType.StartAnimation: ARFStartAnimation = reset; break;
            case (int)BLBehaviourLibraryPets.ActionType.SeekPlayer: ARFSeekPlayer = reset; break;
            default: return false;
        }
        return true;
    }

    public override void ReflectForwards(object target)
    {
        if (target != null)
        {
            ReflectForwards(target, (int)BLBehaviourLibraryPets.ActionType.StartAnimation, "StartAnimationAction");
            ReflectForwards(target, (int)BLBehaviourLibraryPets.ActionType.SeekPlayer, "SeekPlayerAction");
        }
    }

    int idx0;
    bool rst0, rst1, rst2;
    #region Nodes (Behaviours)
    /// <summary>
    /// Trace: idx0 is 0 and StartAnimation succeeds, so idx0 becomes 1 and the recursive call ticks
    /// SeekPlayer in the same tick. If SeekPlayer returns Running, the tree reports Running and
    /// resumes at idx0 1 next time. A SeekPlayer Success sets idx0 to 2, resets everything and
    /// returns Success.
    /// </summary>
    BehaveResult Tick0(Tree sender)
    {
        rst0 = true;
        SetActiveComponent(0);//Root
        BehaveResult result;
        switch (idx0)
        {
            case 0: result = Tick1(sender); break;
            case 1: result = Tick2(sender); break;
            default: Reset0(sender); return BehaveResult.Success;
        }
        switch (result)
        {
            case BehaveResult.Success: idx0++; if (idx0 >= 2) { Reset0(sender); return BehaveResult.Success; }
                // Only the step from child 0 to child 1 recurses; reaching 2 was handled just
                // above.
                if (idx0==1) return Tick0(sender); return BehaveResult.Running;
            case BehaveResult.Failure: Reset0(sender); return BehaveResult.Failure;
            default: return BehaveResult.Running;
        }
    }
    /// <summary>
    /// Rewinds idx0 and resets both children; each child's rst guard skips children that were not
    /// ticked since their last reset.
    /// </summary>
    void Reset0(Tree sender)
    {
        if (!rst0) return;
        idx0 = 0;
        Reset1(sender);
        Reset2(sender);
        rst0 = false;
    }
    BehaveResult Tick1(Tree sender)
    {//Tick Animation
        rst1 = true;
        SetActiveComponent(1);//Action ID:20
        BehaveResult result = sender.TickAgent((int)BLBehaviourLibraryPets.ActionType.StartAnimation, init1, sender, "Run", 0f);
        sender.LastTickedAction = (int)BLBehaviourLibraryPets.ActionType.StartAnimation;
        // A Running result keeps init1 false so the next tick continues the action instead of
        // restarting it.
        init1 = result != BehaveResult.Running;
        if (result == BehaveResult.Success) { Reset1(sender); return BehaveResult.Success; }
        else if (result == BehaveResult.Failure) { Reset1(sender); return BehaveResult.Failure; }
        return BehaveResult.Running;
    }
    void Reset1(Tree sender)
    {
        if (!rst1) return;
        init1 = true;
        sender.ResetAgent((int)BLBehaviourLibraryPets.ActionType.StartAnimation, sender, "Run", 0f);
        rst1 = false;
    }
    /// <summary>
    /// Ticks SeekPlayer with an empty string and 15. Success or Failure resets the node so init2 is
    /// true again for the next entry.
    /// </summary>
    BehaveResult Tick2(Tree sender)
    {//Seek Player
        rst2 = true;
        SetActiveComponent(2);//Action ID:18
        BehaveResult result = sender.TickAgent((int)BLBehaviourLibraryPets.ActionType.SeekPlayer, init2, sender, "", 15f);
        sender.LastTickedAction = (int)BLBehaviourLibraryPets.ActionType.SeekPlayer;
        init2 = result != BehaveResult.Running;
        if (result == BehaveResult.Success) { Reset2(sender); return BehaveResult.Success; }
        else if (result == BehaveResult.Failure) { Reset2(sender); return BehaveResult.Failure; }
        return BehaveResult.Running;
    }
    /// <summary>
    /// Passes the same parameters as Tick2, so the agent's reset sees the values the action ran
    /// with.
    /// </summary>
    void Reset2(Tree sender)
    {
        if (!rst2) return;
        init2 = true;
        sender.ResetAgent((int)BLBehaviourLibraryPets.ActionType.SeekPlayer, sender, "", 15f);
        rst2 = false;
    }
    #endregion
}
