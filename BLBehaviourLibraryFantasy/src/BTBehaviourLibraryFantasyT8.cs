/*
 * Runs a fixed behaviour tree as a root sequence of two parts: first a priority choice between two
 * "hop" animations followed by a seek-target action, then a stop action, a priority choice among
 * four "attack" animations and an attack action. Tick stores the agent and data, walks the node
 * methods from Tick0 down to the leaves and clears them again. Each leaf calls back into the
 * sender's TickAgent, which runs a forward registered for the action id or else falls back to the
 * sender's active agent. Every composite keeps its position in an idx field and a rst flag, so a
 * node that returned Running resumes there on the next tick. Reset walks the same chain but
 * rewinds only nodes touched since their last reset, and a Reset requested mid-tick is deferred
 * until the tick ends.
 */
using Behave.Runtime;
using Core = Behave.Runtime.Core;

public class BTBehaviourLibraryFantasyT8 : Tree
{
    #region Active parameter data

    /// <summary>
    /// Index of the node being ticked, written by SetActiveComponent at the top of every TickN
    /// method; stays -1 until the first tick.
    /// </summary>
    int activeComponent = -1;
    /// <summary>
    /// Holds the action id only for the duration of a TickAgent or ResetAgent call and is put back
    /// to -1 afterwards.
    /// </summary>
    int activeID = -1;
    /// <summary>
    /// This and the float below carry the leaf's arguments during an agent call, so
    /// ActiveStringParameter and ActiveFloatParameter are only meaningful while TickAgent or
    /// ResetAgent is running.
    /// </summary>
    string activeStringParameter = string.Empty;
    float activeFloatParameter = 0;
    /// <summary>
    /// Set only inside Tick and Reset and nulled before they return, so ActiveAgent and ActiveData
    /// read null between calls.
    /// </summary>
    IAgent activeAgent;
    BLBehaviourLibraryFantasy.ContextType activeContext = BLBehaviourLibraryFantasy.ContextType.Unknown;
    /// <summary>
    /// Both last-ticked setters also overwrite lastTicked, so it holds the int value of whichever
    /// action or decorator was reported most recently.
    /// </summary>
    BLBehaviourLibraryFantasy.ActionType lastTickedAction = BLBehaviourLibraryFantasy.ActionType.Unknown;
    BLBehaviourLibraryFantasy.DecoratorType lastTickedDecorator = BLBehaviourLibraryFantasy.DecoratorType.Unknown;
    object activeData;
    Tree activeReferenceTree;
    /// <summary>
    /// Stamped with Resources.Time at the start of every Tick, before any node runs.
    /// </summary>
    float lastTickTime = 0;
    int lastTicked = 0;
    /// <summary>
    /// These two flags work together: Reset called while tickActive is true only sets resetRequest,
    /// and Tick performs the real reset after it has finished walking the nodes.
    /// </summary>
    bool tickActive = false;
    bool resetRequest = false;

    #endregion

    #region Toggles

    public override System.Type LibraryActions { get { return typeof(BLBehaviourLibraryFantasy.ActionType); } }

    /// <summary>
    /// Set-only; the int is cast straight to ContextType without a range check, and Reset puts it
    /// back to Unknown.
    /// </summary>
    public override int ActiveContext { set { activeContext = (BLBehaviourLibraryFantasy.ContextType)value; } }

    /// <summary>
    /// The tree reports a fixed frequency of 1.
    /// </summary>
    public override float Frequency { get { return 1; } }

    #endregion

    #region Parameters

    public override string ActiveStringParameter { get { return activeStringParameter; } }

    public override float ActiveFloatParameter { get { return activeFloatParameter; } }

    public override IAgent ActiveAgent { get { return activeAgent; } }

    public override object ActiveData { get { return activeData; } }

    /// <summary>
    /// Stores the value as an ActionType and mirrors it into lastTicked; every leaf below writes
    /// this on the sender after calling TickAgent.
    /// </summary>
    public override int LastTickedAction { set { lastTickedAction = (BLBehaviourLibraryFantasy.ActionType)value; lastTicked = (int)lastTickedAction; } }

    public override int LastTickedDecorator { set { lastTickedDecorator = (BLBehaviourLibraryFantasy.DecoratorType)value; lastTicked = (int)lastTickedDecorator; } }

    public override string Name { get { return "FANTASY/VisitorsChase"; } }

    public override string ToString() { return Name; }

    public override int ActiveComponent { get { return activeComponent; } }

    public override Tree ActiveReferenceTree { get { return activeReferenceTree; } }

    /// <summary>
    /// No serialized asset data is provided, and Plugged always reads true while its setter
    /// discards the value.
    /// </summary>
    public override byte[] AssetData { get { return null; } }

    public override bool Plugged { get { return true; } set { } }

    /// <summary>
    /// Every assignment to activeReferenceTree in this class is null, so ActiveReferenceTree stays
    /// null and each node only updates the component index.
    /// </summary>
    void SetActiveComponent(int id)
    {
        activeComponent = id;
        activeReferenceTree = null;
    }

    #endregion

    bool init;

    /// <summary>
    /// Core.Init runs first, then the base Init with the agent. When reflectAgent is true, the
    /// agent is scanned for the four action forwards so TickAgent can use them instead of the
    /// agent's own Tick.
    /// </summary>
    internal BTBehaviourLibraryFantasyT8(IAgent agent, bool reflectAgent)
    {
        Core.Init();
        if (resetRequest) { }
        Init(agent);
        if (reflectAgent) { ReflectForwards(agent); }
    }

    /// <summary>
    /// Defaults to reflecting forwards from the agent.
    /// </summary>
    internal BTBehaviourLibraryFantasyT8(IAgent agent) : this(agent, true)
    { }

    /// <summary>
    /// Only initialises the core: no agent Init and no forwards, so every action falls back to the
    /// sender's active agent until forwards are set.
    /// </summary>
    internal BTBehaviourLibraryFantasyT8()
    {
        Core.Init();
    }

    #region Tick

    /// <summary>
    /// Wraps one pass over the tree: agent and data are visible through the properties only while
    /// Tick0 runs, and the result of the root sequence is returned unchanged.
    /// </summary>
    public override BehaveResult Tick(IAgent agent, Tree sender, object data)
    {
        tickActive = true;
        activeAgent = agent;
        activeData = data;
        lastTickTime = Resources.Time;
        // The sender, not this instance, is passed down, so every leaf calls TickAgent and
        // ActiveAgent on the sender's tree.
        BehaveResult result = Tick0(sender);
        activeData = null;
        activeAgent = null;
        tickActive = false;
        // Runs a reset that was requested while the nodes were being walked; by now tickActive is
        // false, so Reset goes through instead of deferring again.
        if (resetRequest) { Reset(agent, sender, data); }
        return result;
    }

    /// <summary>
    /// Rewinds the node chain with the agent and data exposed, then clears the last-ticked action,
    /// decorator and context.
    /// </summary>
    public override void Reset(IAgent agent, Tree sender, object data)
    {
        // A reset from inside a tick would rewind idx and init fields that the running TickN
        // methods are still using, so it is queued and Tick calls back here afterwards.
        if (tickActive) { resetRequest = true; return; }
        resetRequest = false;
        activeAgent = agent;
        activeData = data;
        Reset0(sender);
        activeData = null;
        activeAgent = null;
        lastTickedAction = BLBehaviourLibraryFantasy.ActionType.Unknown;
        lastTickedDecorator = BLBehaviourLibraryFantasy.DecoratorType.Unknown;
        activeContext = BLBehaviourLibraryFantasy.ContextType.Unknown;
    }

    #endregion

    #region Agent nodes

    /// <summary>
    /// Ticks the action with the given id through its forwards or the agent.
    /// </summary>
    public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter)
    {
        // Each valid case overwrites this default; only the default branch sets Failure itself.
        BehaveResult result = BehaveResult.Success;
        activeID = id;
        this.init = init;
        activeStringParameter = stringParameter;
        activeFloatParameter = floatParameter;
        switch (id)
        {

            case 7 /*CUSTOM: SEEK TARGET ACTION*/:
                // The init forward is consulted only on a leaf's first tick of a run (init true).
                // If it returns Success or Running, control falls through to the tick forward or
                // the agent in the same call; only Failure stops here.
                if (init && AIFSeekTarget != null && AIFSeekTarget(sender) == BehaveResult.Failure)
                {
                    result = BehaveResult.Failure;
                }
                else if (ATFSeekTarget != null)
                {
                    result = ATFSeekTarget(sender);
                }
                else result = sender.ActiveAgent.Tick(sender);
                break;

            case 9 /*CUSTOM: START ANIMATION ACTION*/:
                if (init && AIFStartAnimation != null && AIFStartAnimation(sender) == BehaveResult.Failure)
                {
                    result = BehaveResult.Failure;
                }
                else if (ATFStartAnimation != null)
                {
                    result = ATFStartAnimation(sender);
                }
                else result = sender.ActiveAgent.Tick(sender);
                break;

            case 2 /*CUSTOM: ATTACK ACTION*/:
                if (init && AIFAttack != null && AIFAttack(sender) == BehaveResult.Failure)
                {
                    result = BehaveResult.Failure;
                }
                else if (ATFAttack != null)
                {
                    result = ATFAttack(sender);
                }
                else result = sender.ActiveAgent.Tick(sender);
                break;

            case 11 /*CUSTOM: STOP ACTION*/:
                if (init && AIFStop != null && AIFStop(sender) == BehaveResult.Failure)
                {
                    result = BehaveResult.Failure;
                }
                else if (ATFStop != null)
                {
                    result = ATFStop(sender);
                }
                else result = sender.ActiveAgent.Tick(sender);
                break;

            // Any id other than 7, 9, 2 or 11 is logged and fails; the field cleanup below still
            // runs.
            default:
                Resources.LogError("Tree evaluation error: Invalid ID: " + id);
                result = BehaveResult.Failure;
                break;
        }
        // Cleared so the action's parameters are not visible once the call has returned.
        activeID = -1;
        activeStringParameter = string.Empty;
        activeFloatParameter = 0;
        return result;
    }

    /// <summary>
    /// Resets the action with the given id through its reset forward or the agent.
    /// </summary>
    public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter)
    {
        // Picks the reset route for one action: a registered reset forward replaces the agent's
        // Reset entirely; otherwise the sender's active agent is reset.
        activeID = id;
        activeStringParameter = stringParameter;
        activeFloatParameter = floatParameter;
        switch (id)
        {

            case 7 /*CUSTOM: SEEK TARGET ACTION*/:
                // With a forward present, the method returns here, so the agent's own Reset is not
                // called for this action.
                if (ARFSeekTarget != null) { ARFSeekTarget(sender); activeID = -1; return; }
                break;

            case 9 /*CUSTOM: START ANIMATION ACTION*/:
                if (ARFStartAnimation != null) { ARFStartAnimation(sender); activeID = -1; return; }
                break;

            case 2 /*CUSTOM: ATTACK ACTION*/:
                if (ARFAttack != null) { ARFAttack(sender); activeID = -1; return; }
                break;

            case 11 /*CUSTOM: STOP ACTION*/:
                if (ARFStop != null) { ARFStop(sender); activeID = -1; return; }
                break;

            default: break;
        }
        // Reached both for a valid id with no reset forward and for any unknown id, since the
        // default case only breaks.
        sender.ActiveAgent.Reset(sender);
        activeID = -1;
        activeStringParameter = string.Empty;
        activeFloatParameter = 0;
    }

    #region Forwards

    /// <summary>
    /// Sets the action tick initializer forward.
    /// </summary>
    public override bool SetInitForward(int id, TickForward init)
    {
        // Returns true and stores the forward for ids 7, 9, 2 and 11, and returns false without
        // storing anything for other ids. Passing null removes the init check for that action in
        // TickAgent.
        switch (id)
        {

            case 7:
                AIFSeekTarget = init;
                break;

            case 9:
                AIFStartAnimation = init;
                break;

            case 2:
                AIFAttack = init;
                break;

            case 11:
                AIFStop = init;
                break;

            default:
                return false;
        }
        return true;
    }

    /// <summary>
    /// Sets the action tick forward.
    /// </summary>
    public override bool SetTickForward(int id, TickForward tick)
    {
        // Same id mapping as SetInitForward; a null tick forward makes TickAgent fall back to the
        // sender's active agent.
        switch (id)
        {

            case 7:
                ATFSeekTarget = tick;
                break;

            case 9:
                ATFStartAnimation = tick;
                break;

            case 2:
                ATFAttack = tick;
                break;

            case 11:
                ATFStop = tick;
                break;

            default:
                return false;
        }
        return true;
    }

    /// <summary>
    /// Sets the action reset forward.
    /// </summary>
    public override bool SetResetForward(int id, ResetForward reset)
    {
        // Same id mapping again; a null reset forward makes ResetAgent reset the sender's active
        // agent instead.
        switch (id)
        {

            case 7:
                ARFSeekTarget = reset;
                break;

            case 9:
                ARFStartAnimation = reset;
                break;

            case 2:
                ARFAttack = reset;
                break;

            case 11:
                ARFStop = reset;
                break;

            default:
                return false;
        }
        return true;
    }

    /// <summary>
    /// Reflects the forwards from a specified interface handler.
    /// </summary>
    public override void ReflectForwards(object target)
    {
        // A null target is ignored. Otherwise the overload is asked once per action, pairing each
        // id with the name string TickAgent's cases use for that action.
        if (target != null)
        {

            ReflectForwards(target, 7, "SeekTargetAction");

            ReflectForwards(target, 9, "StartAnimationAction");

            ReflectForwards(target, 2, "AttackAction");

            ReflectForwards(target, 11, "StopAction");
        }
    }

    #endregion

    #region Forward fields

    /// <summary>
    /// Per action there are three forwards: the first is checked by TickAgent when init is true,
    /// the second replaces the agent's Tick, and the ResetForward replaces the agent's Reset in
    /// ResetAgent.
    /// </summary>
    TickForward AIFSeekTarget, ATFSeekTarget;
    ResetForward ARFSeekTarget;

    TickForward AIFStartAnimation, ATFStartAnimation;
    ResetForward ARFStartAnimation;

    TickForward AIFAttack, ATFAttack;
    ResetForward ARFAttack;

    TickForward AIFStop, ATFStop;
    ResetForward ARFStop;

    #endregion

    #endregion

    #region Evaluations

    /// <summary>
    /// Index of the root sequence's current child: 0 runs Tick1 and 1 runs Tick6.
    /// </summary>
    int idx0 = 0;
    /// <summary>
    /// Set whenever Tick0 runs and cleared by Reset0, so a reset only cascades into nodes that have
    /// been ticked since the last one.
    /// </summary>
    bool rst0 = false;
    /// <summary>
    /// Root sequence. A child's success advances idx0 but returns Running, so the next child starts
    /// on the next tick. If every leaf succeeds at once, Tick1 needs two ticks and Tick6 three, so
    /// the root first returns Success on the fifth Tick call.
    /// </summary>
    BehaveResult Tick0(Tree sender)
    {
        rst0 = true;
        SetActiveComponent(0);
        switch (idx0)
        {
        case 0:
            switch (Tick1(sender))
            {
            // With two children, idx0 reaching 2 means both have succeeded, so the sequence
            // rewinds itself before reporting Success.
            case BehaveResult.Success: idx0 += 1; if (idx0 >= 2) { Reset0(sender); return BehaveResult.Success; } else return BehaveResult.Running;
            // Any child failure fails the whole sequence and rewinds both children, so the next
            // tick starts again at Tick1.
            case BehaveResult.Failure: Reset0(sender); return BehaveResult.Failure;
            default: return BehaveResult.Running;
            } 
        case 1:
            switch (Tick6(sender))
            {
            case BehaveResult.Success: idx0 += 1; if (idx0 >= 2) { Reset0(sender); return BehaveResult.Success; } else return BehaveResult.Running;
            case BehaveResult.Failure: Reset0(sender); return BehaveResult.Failure;
            default: return BehaveResult.Running;
            } 
        // An index beyond the children counts as finished: rewind and succeed.
        default: Reset0(sender); return BehaveResult.Success;
        }
    }
    /// <summary>
    /// The rst0 guard makes this a no-op before the first tick and after a reset. Children are
    /// reset in order, and each child's own rst flag skips those already reset when they finished.
    /// </summary>
    void Reset0(Tree sender)
    {
        if (!rst0) return;
        idx0 = 0;
        Reset1(sender);
        Reset6(sender);
        rst0 = false;
    }

    /// <summary>
    /// Position in the first branch: 0 is the hop selector, 1 is the seek action.
    /// </summary>
    int idx1 = 0;
    bool rst1 = false;
    /// <summary>
    /// Two-child sequence under the root, built the same way as Tick0: choose and play a hop
    /// animation, then seek a target, one child per tick.
    /// </summary>
    BehaveResult Tick1(Tree sender)
    {
        rst1 = true;
        SetActiveComponent(1);
        switch (idx1)
        {
        case 0:
            switch (Tick2(sender))
            {
            case BehaveResult.Success: idx1 += 1; if (idx1 >= 2) { Reset1(sender); return BehaveResult.Success; } else return BehaveResult.Running;
            case BehaveResult.Failure: Reset1(sender); return BehaveResult.Failure;
            default: return BehaveResult.Running;
            } 
        case 1:
            switch (Tick5(sender))
            {
            case BehaveResult.Success: idx1 += 1; if (idx1 >= 2) { Reset1(sender); return BehaveResult.Success; } else return BehaveResult.Running;
            case BehaveResult.Failure: Reset1(sender); return BehaveResult.Failure;
            default: return BehaveResult.Running;
            } 
        default: Reset1(sender); return BehaveResult.Success;
        }
    }
    void Reset1(Tree sender)
    {
        if (!rst1) return;
        idx1 = 0;
        Reset2(sender);
        Reset5(sender);
        rst1 = false;
    }

    int idx2 = 0;
    bool rst2 = false;
    bool init2 = true;
    /// <summary>
    /// Priority selector over two animation leaves; the branch chosen on the first tick is kept
    /// while it returns Running.
    /// </summary>
    BehaveResult Tick2(Tree sender)
    {
        rst2 = true;
        SetActiveComponent(2);

        // Selection runs only when init2 is true, which holds before the first tick of a run and
        // after every reset, so a running branch is never switched mid-way.
        if (init2)
        switch((BLBehaviourLibraryFantasy.PriorityType)sender.ActiveAgent.SelectTopPriority(sender, new int[]{0,1,0,1}))
        {
        // PriorityOutput1 maps to node 3 and PriorityOutput2 to node 4; these idx values are node
        // numbers, not child positions.
        case BLBehaviourLibraryFantasy.PriorityType.PriorityOutput1: idx2 = 3; break;
        case BLBehaviourLibraryFantasy.PriorityType.PriorityOutput2: idx2 = 4; break;
        // Any other priority result fails at once without calling Reset2, leaving init2 true so
        // the next tick selects again.
        case BLBehaviourLibraryFantasy.PriorityType.Unknown: return BehaveResult.Failure;
        default: return BehaveResult.Failure;
        }

        switch (idx2)
        {
        case 3: switch (Tick3(sender))
            {
            case BehaveResult.Success: Reset2(sender); return BehaveResult.Success;
            case BehaveResult.Failure: Reset2(sender); return BehaveResult.Failure;
            // A running child clears init2, so the next tick skips SelectTopPriority and goes
            // straight back to the same idx2 branch.
            default: init2 = false; return BehaveResult.Running;
            } 
        case 4: switch (Tick4(sender))
            {
            case BehaveResult.Success: Reset2(sender); return BehaveResult.Success;
            case BehaveResult.Failure: Reset2(sender); return BehaveResult.Failure;
            default: init2 = false; return BehaveResult.Running;
            } 
        default: Reset2(sender); return BehaveResult.Failure;
        }
    }
    /// <summary>
    /// Restores init2 so the next tick selects a branch afresh, then resets both leaves; only the
    /// one actually ticked has its rst flag set and reaches ResetAgent.
    /// </summary>
    void Reset2(Tree sender)
    {
        if (!rst2) return;
        init2 = true;
        idx2 = 0;
        Reset3(sender);
        Reset4(sender);
        rst2 = false;
    }

    bool rst3 = false;
    bool init3 = true;
    /// <summary>
    /// Leaf for action id 9 with the string "hop1". init3 is true on a fresh run and false while
    /// the action keeps returning Running, which is what TickAgent uses to decide on the init
    /// forward.
    /// </summary>
    BehaveResult Tick3(Tree sender)
    {
        rst3 = true;
        SetActiveComponent(3);
        var result = sender.TickAgent(9, init3, sender, "hop1", 0);
        // Written after the call, so while the action runs, the sender's LastTickedAction still
        // shows the previous leaf.
        sender.LastTickedAction = (int)BLBehaviourLibraryFantasy.ActionType.StartAnimation;
        // Any finished result, Success or Failure, makes the next call count as a first tick
        // again.
        init3 = result != BehaveResult.Running;
        switch (result)
        {
            case BehaveResult.Success: Reset3(sender); return BehaveResult.Success;
            case BehaveResult.Failure: Reset3(sender); return BehaveResult.Failure;
            default: return BehaveResult.Running;
        }
    }
    void Reset3(Tree sender)
    {
        if (!rst3) return;
        init3 = true;
        // The reset uses the same id and parameters as the tick, so a reset forward or agent sees
        // the same string it was ticked with.
        sender.ResetAgent(9, sender, "hop1", 0);
        rst3 = false;
    }

    bool rst4 = false;
    bool init4 = true;
    BehaveResult Tick4(Tree sender)
    {
        rst4 = true;
        SetActiveComponent(4);
        // Same pattern as node 3, with the string "hop2".
        var result = sender.TickAgent(9, init4, sender, "hop2", 0);
        sender.LastTickedAction = (int)BLBehaviourLibraryFantasy.ActionType.StartAnimation;
        init4 = result != BehaveResult.Running;
        switch (result)
        {
            case BehaveResult.Success: Reset4(sender); return BehaveResult.Success;
            case BehaveResult.Failure: Reset4(sender); return BehaveResult.Failure;
            default: return BehaveResult.Running;
        }
    }
    void Reset4(Tree sender)
    {
        if (!rst4) return;
        init4 = true;
        sender.ResetAgent(9, sender, "hop2", 0);
        rst4 = false;
    }

    bool rst5 = false;
    bool init5 = true;
    BehaveResult Tick5(Tree sender)
    {
        rst5 = true;
        SetActiveComponent(5);
        // Leaf for the seek action, id 7, passing an empty string and a float parameter of 2.
        var result = sender.TickAgent(7, init5, sender, string.Empty, 2);
        sender.LastTickedAction = (int)BLBehaviourLibraryFantasy.ActionType.SeekTarget;
        init5 = result != BehaveResult.Running;
        switch (result)
        {
            case BehaveResult.Success: Reset5(sender); return BehaveResult.Success;
            case BehaveResult.Failure: Reset5(sender); return BehaveResult.Failure;
            default: return BehaveResult.Running;
        }
    }
    void Reset5(Tree sender)
    {
        if (!rst5) return;
        init5 = true;
        // Reset with the same id and the float 2, matching the tick call.
        sender.ResetAgent(7, sender, string.Empty, 2);
        rst5 = false;
    }

    /// <summary>
    /// Position in the second branch: 0 is stop, 1 is the attack-animation selector, 2 is the
    /// attack action.
    /// </summary>
    int idx6 = 0;
    bool rst6 = false;
    /// <summary>
    /// Three-child sequence under the root, advancing one child per tick on success: stop, then one
    /// chosen attack animation, then the attack itself.
    /// </summary>
    BehaveResult Tick6(Tree sender)
    {
        rst6 = true;
        SetActiveComponent(6);
        switch (idx6)
        {
        case 0:
            switch (Tick7(sender))
            {
            // Success only once idx6 reaches 3, after all three children have succeeded.
            case BehaveResult.Success: idx6 += 1; if (idx6 >= 3) { Reset6(sender); return BehaveResult.Success; } else return BehaveResult.Running;
            case BehaveResult.Failure: Reset6(sender); return BehaveResult.Failure;
            default: return BehaveResult.Running;
            } 
        case 1:
            switch (Tick8(sender))
            {
            case BehaveResult.Success: idx6 += 1; if (idx6 >= 3) { Reset6(sender); return BehaveResult.Success; } else return BehaveResult.Running;
            case BehaveResult.Failure: Reset6(sender); return BehaveResult.Failure;
            default: return BehaveResult.Running;
            } 
        case 2:
            switch (Tick13(sender))
            {
            case BehaveResult.Success: idx6 += 1; if (idx6 >= 3) { Reset6(sender); return BehaveResult.Success; } else return BehaveResult.Running;
            case BehaveResult.Failure: Reset6(sender); return BehaveResult.Failure;
            default: return BehaveResult.Running;
            } 
        default: Reset6(sender); return BehaveResult.Success;
        }
    }
    /// <summary>
    /// Rewinds to the stop action and resets whichever of the three children were ticked.
    /// </summary>
    void Reset6(Tree sender)
    {
        if (!rst6) return;
        idx6 = 0;
        Reset7(sender);
        Reset8(sender);
        Reset13(sender);
        rst6 = false;
    }

    bool rst7 = false;
    bool init7 = true;
    BehaveResult Tick7(Tree sender)
    {
        rst7 = true;
        SetActiveComponent(7);
        // Leaf for the stop action, id 11, with no string and a float of 0.
        var result = sender.TickAgent(11, init7, sender, string.Empty, 0);
        sender.LastTickedAction = (int)BLBehaviourLibraryFantasy.ActionType.Stop;
        init7 = result != BehaveResult.Running;
        switch (result)
        {
            case BehaveResult.Success: Reset7(sender); return BehaveResult.Success;
            case BehaveResult.Failure: Reset7(sender); return BehaveResult.Failure;
            default: return BehaveResult.Running;
        }
    }
    void Reset7(Tree sender)
    {
        if (!rst7) return;
        init7 = true;
        sender.ResetAgent(11, sender, string.Empty, 0);
        rst7 = false;
    }

    /// <summary>
    /// Holds the chosen animation node, 9 to 12, while it runs; 0 after a reset.
    /// </summary>
    int idx8 = 0;
    bool rst8 = false;
    bool init8 = true;
    /// <summary>
    /// Four-way priority selector over the attack animations, following the same rules as Tick2: it
    /// selects only while init8 is true and keeps the chosen branch while it returns Running.
    /// </summary>
    BehaveResult Tick8(Tree sender)
    {
        rst8 = true;
        SetActiveComponent(8);

        if (init8)
        switch((BLBehaviourLibraryFantasy.PriorityType)sender.ActiveAgent.SelectTopPriority(sender, new int[]{0,1,2,3,0,1,2,3}))
        {
        // Outputs 1 to 4 map in order to nodes 9 to 12; Unknown or any other value fails without a
        // reset.
        case BLBehaviourLibraryFantasy.PriorityType.PriorityOutput1: idx8 = 9; break;
        case BLBehaviourLibraryFantasy.PriorityType.PriorityOutput2: idx8 = 10; break;
        case BLBehaviourLibraryFantasy.PriorityType.PriorityOutput3: idx8 = 11; break;
        case BLBehaviourLibraryFantasy.PriorityType.PriorityOutput4: idx8 = 12; break;
        case BLBehaviourLibraryFantasy.PriorityType.Unknown: return BehaveResult.Failure;
        default: return BehaveResult.Failure;
        }

        switch (idx8)
        {
        case 9: switch (Tick9(sender))
            {
            case BehaveResult.Success: Reset8(sender); return BehaveResult.Success;
            case BehaveResult.Failure: Reset8(sender); return BehaveResult.Failure;
            // Running clears init8 so the next tick resumes the same animation instead of
            // selecting again.
            default: init8 = false; return BehaveResult.Running;
            } 
        case 10: switch (Tick10(sender))
            {
            case BehaveResult.Success: Reset8(sender); return BehaveResult.Success;
            case BehaveResult.Failure: Reset8(sender); return BehaveResult.Failure;
            default: init8 = false; return BehaveResult.Running;
            } 
        case 11: switch (Tick11(sender))
            {
            case BehaveResult.Success: Reset8(sender); return BehaveResult.Success;
            case BehaveResult.Failure: Reset8(sender); return BehaveResult.Failure;
            default: init8 = false; return BehaveResult.Running;
            } 
        case 12: switch (Tick12(sender))
            {
            case BehaveResult.Success: Reset8(sender); return BehaveResult.Success;
            case BehaveResult.Failure: Reset8(sender); return BehaveResult.Failure;
            default: init8 = false; return BehaveResult.Running;
            } 
        default: Reset8(sender); return BehaveResult.Failure;
        }
    }
    /// <summary>
    /// Restores selection for the next run and resets all four animation leaves, of which only the
    /// ticked one has its rst flag set.
    /// </summary>
    void Reset8(Tree sender)
    {
        if (!rst8) return;
        init8 = true;
        idx8 = 0;
        Reset9(sender);
        Reset10(sender);
        Reset11(sender);
        Reset12(sender);
        rst8 = false;
    }

    bool rst9 = false;
    bool init9 = true;
    BehaveResult Tick9(Tree sender)
    {
        rst9 = true;
        SetActiveComponent(9);
        // Leaf for action id 9 with the string "attack1", chosen by PriorityOutput1.
        var result = sender.TickAgent(9, init9, sender, "attack1", 0);
        sender.LastTickedAction = (int)BLBehaviourLibraryFantasy.ActionType.StartAnimation;
        init9 = result != BehaveResult.Running;
        switch (result)
        {
            case BehaveResult.Success: Reset9(sender); return BehaveResult.Success;
            case BehaveResult.Failure: Reset9(sender); return BehaveResult.Failure;
            default: return BehaveResult.Running;
        }
    }
    void Reset9(Tree sender)
    {
        if (!rst9) return;
        init9 = true;
        sender.ResetAgent(9, sender, "attack1", 0);
        rst9 = false;
    }

    bool rst10 = false;
    bool init10 = true;
    BehaveResult Tick10(Tree sender)
    {
        rst10 = true;
        SetActiveComponent(10);
        // Same leaf pattern with the string "attack2".
        var result = sender.TickAgent(9, init10, sender, "attack2", 0);
        sender.LastTickedAction = (int)BLBehaviourLibraryFantasy.ActionType.StartAnimation;
        init10 = result != BehaveResult.Running;
        switch (result)
        {
            case BehaveResult.Success: Reset10(sender); return BehaveResult.Success;
            case BehaveResult.Failure: Reset10(sender); return BehaveResult.Failure;
            default: return BehaveResult.Running;
        }
    }
    void Reset10(Tree sender)
    {
        if (!rst10) return;
        init10 = true;
        sender.ResetAgent(9, sender, "attack2", 0);
        rst10 = false;
    }

    bool rst11 = false;
    bool init11 = true;
    BehaveResult Tick11(Tree sender)
    {
        rst11 = true;
        SetActiveComponent(11);
        // Same leaf pattern with the string "attack3".
        var result = sender.TickAgent(9, init11, sender, "attack3", 0);
        sender.LastTickedAction = (int)BLBehaviourLibraryFantasy.ActionType.StartAnimation;
        init11 = result != BehaveResult.Running;
        switch (result)
        {
            case BehaveResult.Success: Reset11(sender); return BehaveResult.Success;
            case BehaveResult.Failure: Reset11(sender); return BehaveResult.Failure;
            default: return BehaveResult.Running;
        }
    }
    void Reset11(Tree sender)
    {
        if (!rst11) return;
        init11 = true;
        sender.ResetAgent(9, sender, "attack3", 0);
        rst11 = false;
    }

    bool rst12 = false;
    bool init12 = true;
    BehaveResult Tick12(Tree sender)
    {
        rst12 = true;
        SetActiveComponent(12);
        // Same leaf pattern with the string "attack4".
        var result = sender.TickAgent(9, init12, sender, "attack4", 0);
        sender.LastTickedAction = (int)BLBehaviourLibraryFantasy.ActionType.StartAnimation;
        init12 = result != BehaveResult.Running;
        switch (result)
        {
            case BehaveResult.Success: Reset12(sender); return BehaveResult.Success;
            case BehaveResult.Failure: Reset12(sender); return BehaveResult.Failure;
            default: return BehaveResult.Running;
        }
    }
    void Reset12(Tree sender)
    {
        if (!rst12) return;
        init12 = true;
        sender.ResetAgent(9, sender, "attack4", 0);
        rst12 = false;
    }

    bool rst13 = false;
    bool init13 = true;
    BehaveResult Tick13(Tree sender)
    {
        rst13 = true;
        SetActiveComponent(13);
        // Leaf for the attack action, id 2; its success completes Tick6 and with it the root
        // sequence.
        var result = sender.TickAgent(2, init13, sender, string.Empty, 0);
        sender.LastTickedAction = (int)BLBehaviourLibraryFantasy.ActionType.Attack;
        init13 = result != BehaveResult.Running;
        switch (result)
        {
            case BehaveResult.Success: Reset13(sender); return BehaveResult.Success;
            case BehaveResult.Failure: Reset13(sender); return BehaveResult.Failure;
            default: return BehaveResult.Running;
        }
    }
    void Reset13(Tree sender)
    {
        if (!rst13) return;
        init13 = true;
        // Reset with the same id and parameters as the attack tick.
        sender.ResetAgent(2, sender, string.Empty, 0);
        rst13 = false;
    }


    #endregion
}
