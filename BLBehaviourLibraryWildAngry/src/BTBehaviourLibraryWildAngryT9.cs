/*
 * A behaviour tree that runs a two-step sequence: first the action with id 10 with string
 * parameter "Run", then the action with id 5 with an empty string. Tick stores the agent and data,
 * and Tick0 picks Tick1 or Tick2 from idx0. Each of those calls the sender tree's TickAgent, which
 * runs a registered forward delegate or falls back to the agent's own Tick. Reset0 clears the
 * sequence and cascades to Reset1 and Reset2, each of which resets its action only if it was
 * ticked since its last reset. A Reset arriving while a tick is running is held until that tick
 * returns.
 */
using System;
using Behave.Runtime;

public class BTBehaviourLibraryWildAngryT9 : Tree
{
    /// <summary>
    /// These fields hold the agent, data and parameters of the call in progress; Tick, Reset,
    /// TickAgent and ResetAgent set them and clear them back to null, empty or zero afterwards.
    /// </summary>
    private float activeFloatParameter = 0f;
    private IAgent activeAgent = null;
    private object activeData = null;
    private Tree activeReferenceTree = null;
    
    private float lastTickTime;
    private int lastTicked;
    /// <summary>
    /// When Reset is called while tickActive is true, it only sets resetRequest, and Tick performs
    /// the reset once Tick0 has returned.
    /// </summary>
    private bool tickActive = false;
    private bool resetRequest = false;
    private bool init;
    
    

    /// <summary>
    /// These are per-action forwards. When one is null, TickAgent or ResetAgent uses the agent's
    /// own Tick or Reset. An init forward runs only on an action's first tick, and if it fails,
    /// that tick fails.
    /// </summary>
    private TickForward AIFStartAnimation = null;

    private TickForward ATFStartAnimation = null;

    private ResetForward ARFStartAnimation = null;

    private TickForward AIFEvadeTarget = null;

    private TickForward ATFEvadeTarget = null;

    private ResetForward ARFEvadeTarget = null;

    /// <summary>
    /// idx0 is the sequence's current child, 0 or 1. Each rst flag is set when its node is ticked,
    /// so that its reset method does nothing for a node untouched since the last reset.
    /// </summary>
    private int idx0;
    private bool rst0;
    private bool rst1;
    private bool rst2;

    /// <summary>
    /// Initialises the base tree with the agent. When reflectAgent is true, it also binds forwards
    /// from the agent object.
    /// </summary>
    internal BTBehaviourLibraryWildAngryT9(IAgent agent, bool reflectAgent)
    {
        Core.Init();
        if (resetRequest) {  }
        base.Init(agent);
        if (reflectAgent) { ReflectForwards(agent); }
    }

    internal BTBehaviourLibraryWildAngryT9(IAgent agent) : this(agent, true) {  }

    private int activeComponent = -1;
    private int activeID = -1;
    private string activeStringParameter = string.Empty;
    private BLBehaviourLibraryWildAngry.ContextType activeContext = BLBehaviourLibraryWildAngry.ContextType.Unknown;
    private BLBehaviourLibraryWildAngry.ActionType lastTickedAction = BLBehaviourLibraryWildAngry.ActionType.Unknown;
    private BLBehaviourLibraryWildAngry.DecoratorType lastTickedDecorator = BLBehaviourLibraryWildAngry.DecoratorType.Unknown;
    /// <summary>
    /// True means the next tick of that action is its first, so TickAgent receives init true. The
    /// flag goes false while the action is Running and true again once it finishes or is reset.
    /// </summary>
    private bool init1 = true;
    private bool init2 = true;
    
    /// <summary>
    /// Calls only Core.Init; the base is not initialised with an agent and no forwards are bound.
    /// </summary>
    internal BTBehaviourLibraryWildAngryT9()
    {
        Core.Init();
    }

    #region General interface

    public override Type LibraryActions { get { return typeof(BLBehaviourLibraryWildAngry.ActionType); } }
    public override int ActiveContext { set { this.activeContext = (BLBehaviourLibraryWildAngry.ContextType)value; } }
    public override float Frequency { get { return 1f; } }
    public override string ActiveStringParameter { get { return activeStringParameter; } }
    public override float ActiveFloatParameter { get { return activeFloatParameter; } }
    public override IAgent ActiveAgent { get { return activeAgent; } }
    public override object ActiveData { get { return activeData; } }
    /// <summary>
    /// Both setters also write the raw value into lastTicked, so it holds whichever of the two was
    /// set last.
    /// </summary>
    public override int LastTickedAction { set { lastTickedAction = (BLBehaviourLibraryWildAngry.ActionType)(lastTicked = (int)value); } }
    public override int LastTickedDecorator { set { lastTickedDecorator = (BLBehaviourLibraryWildAngry.DecoratorType)(lastTicked = (int)value); } }
    public override string Name { get { return "WILD/FeralPigEvade"; } }
    public override string ToString() { return Name; }
    
    #endregion

    #region BehaveInternal interface

    public override int ActiveComponent { get { return activeComponent; } }
    public override Tree ActiveReferenceTree { get { return activeReferenceTree; } }
    public override byte[] AssetData { get { return null; } }
    public override bool Plugged { get { return true; } set {  } }

    /// <summary>
    /// None of the three node ids sets a reference tree, so activeReferenceTree stays null.
    /// </summary>
    private void SetActiveComponent(int id)
    {
        activeComponent = id;
        switch (id)
        {
            case 0: activeReferenceTree = null; break;
            case 1: activeReferenceTree = null; break;
            case 2: activeReferenceTree = null; break;
        }
    }

    public override BehaveResult Tick(IAgent agent, Tree sender, object data)
    {
        tickActive = true;
        activeAgent = agent;
        activeData = data;
        // Records Resources.Time as the time of this tick.
        lastTickTime = Resources.Time;
        BehaveResult treeResult = Tick0(sender);
        activeData = null;
        activeAgent = null;
        tickActive = false;
        if (resetRequest) { Reset(agent, sender, data); }
        return treeResult;
    }

    public override void Reset(IAgent agent, Tree sender, object data)
    {
        // The deferred flag is consumed by Tick after Tick0 finishes, which keeps idx0 and the rst
        // flags from changing in the middle of the sequence.
        if (tickActive) { resetRequest = true; return; }
        resetRequest = false;
        activeAgent = agent;
        activeData = data;
        Reset0(sender);
        activeData = null;
        activeAgent = null;
        // After a reset, the last ticked action, decorator and context read as Unknown.
        lastTickedAction = BLBehaviourLibraryWildAngry.ActionType.Unknown;
        lastTickedDecorator = BLBehaviourLibraryWildAngry.DecoratorType.Unknown;
        activeContext = BLBehaviourLibraryWildAngry.ContextType.Unknown;
    }

    /// <summary>
    /// For id 10 or 5: if init is true and an init forward returns Failure, the result is Failure
    /// and nothing is ticked. Otherwise the tick forward's result is returned, or the agent's Tick
    /// result when no forward is set. Any other id is logged and fails.
    /// </summary>
    public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter)
    {
        BehaveResult treeResult = BehaveResult.Success;
        activeID = id;
        this.init = init;
        activeStringParameter = stringParameter;
        activeFloatParameter = floatParameter;
        switch (id)
        {
        case 10: // StartAnimationAction
            if(init && AIFStartAnimation != null && AIFStartAnimation(sender) == BehaveResult.Failure)
            {
                treeResult = BehaveResult.Failure;
                break;
            }
            if (ATFStartAnimation != null) { treeResult = ATFStartAnimation(sender); }
            else { treeResult = sender.ActiveAgent.Tick(sender); }
            break;
        case 5: // EvadeTargetAction
            if(init && AIFEvadeTarget != null && AIFEvadeTarget(sender) == BehaveResult.Failure)
            {
                treeResult = BehaveResult.Failure;
                break;
            }
            if (ATFEvadeTarget != null) { treeResult = ATFEvadeTarget(sender); }
            else { treeResult = sender.ActiveAgent.Tick(sender); }
            break;
        default:
            Resources.LogError("Tree evaluation error: Invalid ID: " + id);
            treeResult = BehaveResult.Failure;
            break;
        }
        activeID = -1;
        activeStringParameter = string.Empty;
        activeFloatParameter = 0f;
        return treeResult;
    }

    /// <summary>
    /// A registered reset forward replaces the agent's Reset for that id. Ids without one, and
    /// unknown ids, go to sender.ActiveAgent.Reset.
    /// </summary>
    public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter)
    {
        activeID = id;
        activeStringParameter = stringParameter;
        activeFloatParameter = floatParameter;
        switch (id)
        {
        case 10: // StartAnimationAction
            if (ARFStartAnimation != null) { ARFStartAnimation(sender); activeID = -1; return; }
            break;
        case 5: // EvadeTargetAction
            if (ARFEvadeTarget != null) { ARFEvadeTarget(sender); activeID = -1; return; }
            break;
        }
        sender.ActiveAgent.Reset(sender);
        activeID = -1;
        activeStringParameter = string.Empty;
        activeFloatParameter = 0f;
    }
    
    /// <summary>
    /// Stores the delegate for id 10 or 5 and returns true; a null argument clears it. Any other id
    /// returns false and stores nothing. The tick and reset setters below follow the same rule.
    /// </summary>
    public override bool SetInitForward(int id, TickForward init)
    {
        switch (id)
        {

        case 10: // StartAnimationAction
            AIFStartAnimation = init; 
            return true; 

        case 5: // EvadeTargetAction
            AIFEvadeTarget = init; 
            return true; 

        default: return false;
        }
    }

    public override bool SetTickForward(int id, TickForward tick)
    {
        switch (id)
        {

        case 10: // StartAnimationAction
            ATFStartAnimation = tick; 
            return true; 

        case 5: // EvadeTargetAction
            ATFEvadeTarget = tick; 
            return true; 

        default: return false;
        }
    }

    public override bool SetResetForward(int id, ResetForward reset)
    {
        switch (id)
        {

        case 10: // StartAnimationAction
            ARFStartAnimation = reset; 
            return true; 

        case 5: // EvadeTargetAction
            ARFEvadeTarget = reset; 
            return true; 

        default: return false;
        }
    }

    /// <summary>
    /// Passes each action's id and name to the base overload; a null target is ignored.
    /// </summary>
    public override void ReflectForwards(object target)
    {
        if (target == null) return;
        ReflectForwards(target, 10, "StartAnimationAction");
        ReflectForwards(target, 5, "EvadeTargetAction");
    }
    
    #endregion

    
    /// <summary>
    /// Sequence trace: with idx0 0, Tick1 runs. If it succeeds, idx0 becomes 1 and Running is
    /// returned, so Tick2 starts on the next tick, not this one. If Tick2 then succeeds, idx0
    /// reaches 2 and the sequence resets and returns Success. A Failure from either child resets
    /// the sequence and fails it; Running leaves idx0 unchanged.
    /// </summary>
    private BehaveResult Tick0(Tree sender) // BT (sequence)
    {
        // This is set before any child runs so that Reset0 does real work on a later failure or
        // completion.
        rst0 = true;
        SetActiveComponent(0);
        BehaveResult r;
        switch (idx0)
        {
        case 0: r = Tick1(sender); break;
        case 1: r = Tick2(sender); break;
        // An idx0 outside 0 to 1 resets the sequence and reports Success.
        default: Reset0(sender); return BehaveResult.Success;
        }
        switch (r)
        {
        case BehaveResult.Success:
            idx0++;
            if (idx0 >= 2) { Reset0(sender); return BehaveResult.Success; }
            return BehaveResult.Running;
        case BehaveResult.Failure:
            Reset0(sender);
            return BehaveResult.Failure;
        default:
            return BehaveResult.Running;
        }
    }

    /// <summary>
    /// Rewinds to the first child and resets both children. Each child reset is itself guarded, so
    /// only children ticked since their last reset are touched.
    /// </summary>
    private void Reset0(Tree sender)
    {
        if (!rst0) { return; }
        idx0 = 0;
        Reset1(sender);
        Reset2(sender);
        rst0 = false;
    }

    private BehaveResult Tick1(Tree sender) // StartAnimationAction
    {
        rst1 = true;
        SetActiveComponent(1);
        // Passes init1 so that the action's init forward runs only on the first tick of a run; the
        // int result is cast back to BehaveResult.
        BehaveResult r = (BehaveResult)sender.TickAgent(10, init1, sender, (string)"Run", 0f);
        sender.LastTickedAction = 10;
        init1 = r == BehaveResult.Running ? false : true;
        // A finished action, whether it succeeded or failed, is reset at once, which calls
        // ResetAgent for id 10 and sets init1 true again.
        if (r == BehaveResult.Success) { Reset1(sender); return BehaveResult.Success; }
        else if (r == BehaveResult.Failure) { Reset1(sender); return BehaveResult.Failure; }
        return BehaveResult.Running;
    }
    
    private void Reset1(Tree sender)
    {
        if (!rst1) { return; }
        init1 = true;
        sender.ResetAgent(10, sender, (string)"Run", 0f);
        rst1 = false;
    }

    private BehaveResult Tick2(Tree sender) // EvadeTargetAction
    {
        rst2 = true;
        SetActiveComponent(2);
        // Same pattern as Tick1, for id 5 with an empty string parameter.
        BehaveResult r = (BehaveResult)sender.TickAgent(5, init2, sender, (string)string.Empty, 0f);
        sender.LastTickedAction = 5;
        init2 = r == BehaveResult.Running ? false : true;
        if (r == BehaveResult.Success) { Reset2(sender); return BehaveResult.Success; }
        else if (r == BehaveResult.Failure) { Reset2(sender); return BehaveResult.Failure; }
        return BehaveResult.Running;
    }
    
    /// <summary>
    /// Reached from Tick2 when the action finishes, or from Reset0. It calls ResetAgent for id 5
    /// only if Tick2 ran since the last reset.
    /// </summary>
    private void Reset2(Tree sender)
    {
        if (!rst2) { return; }
        init2 = true;
        sender.ResetAgent(5, sender, (string)string.Empty, 0f);
        rst2 = false;
    }
    
}
