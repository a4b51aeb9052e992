/*
 * A behaviour tree named "MOB/SpiderChase" that moves an agent through a fixed sequence of
 * actions: play "walk" then seek a target, and then stop, play "attack1" or "attack2" as a
 * priority choice picks, attack and wait. Tick and Reset are the entry points; Tick runs the root
 * Tick0, which descends through numbered TickN methods, and each leaf calls TickAgent with an
 * action id and parameters. TickAgent sends each action to a forward delegate if one is
 * registered, otherwise to the agent. Per-node idxN, rstN and initN fields carry progress between
 * ticks, and the ResetN methods clear them from the top down. A Reset requested during a Tick is
 * deferred until the tick finishes.
 */
using Behave.Runtime;

public class BTBehaviourLibraryT32 : Tree
{
    /// <summary>
    /// These fields hold the agent, data and parameters of the call in progress and are exposed
    /// through the Active* properties; Tick, Reset, TickAgent and ResetAgent set them on entry and
    /// clear them on exit, so outside a call they read as null, empty or zero.
    /// </summary>
    private float  activeFloatParameter;
    private IAgent activeAgent;
    private object activeData;
    private Tree   activeReferenceTree;

    private float      lastTickTime;
    private int        lastTicked;
    /// <summary>
    /// tickActive is true only while Tick is running; a Reset that arrives then just sets
    /// resetRequest, and Tick replays it after Tick0 returns, so node state is never cleared under
    /// a running traversal.
    /// </summary>
    private bool       tickActive;
    private bool       resetRequest;
    /// <summary>
    /// Holds the init flag passed to the most recent TickAgent call.
    /// </summary>
    private bool       init;
    private bool       m_DidRegisterDebug;
    /// <summary>
    /// Each action has three optional forwards: an AIF delegate called on the first tick of a run,
    /// an ATF delegate called on every tick, and an ARF delegate called on reset. A null forward
    /// makes TickAgent or ResetAgent fall back to the agent's own methods.
    /// </summary>
    private TickForward AIFStop;
    private TickForward ATFStop;
    private ResetForward ARFStop;
    private TickForward AIFWait;
    private TickForward ATFWait;
    private ResetForward ARFWait;
    private TickForward AIFStartAnimation;
    private TickForward ATFStartAnimation;
    private ResetForward ARFStartAnimation;
    private TickForward AIFSeekTarget;
    private TickForward ATFSeekTarget;
    private ResetForward ARFSeekTarget;
    private TickForward AIFAttack;
    private TickForward ATFAttack;
    private ResetForward ARFAttack;
    /// <summary>
    /// idxN is the index of the child that composite node N is currently running. rstN is set
    /// whenever node N is ticked, and ResetN returns at once while it is false, so only nodes
    /// touched since their last reset are reset again.
    /// </summary>
    private int         idx0;
    private bool        rst0;
    private int         idx1;
    private bool        rst1;
    private bool        rst2;
    private bool        rst3;
    private int         idx4;
    private bool        rst4;
    private bool        rst5;
    private int         idx6;
    private bool        rst6;
    private bool        rst7;
    private bool        rst8;
    private bool        rst9;
    private bool        rst10;

    /// <summary>
    /// Registers the tree with the debugger before Init so that SetActiveComponent can report
    /// component changes, then binds forwards from the agent if reflectAgent is true.
    /// </summary>
    internal BTBehaviourLibraryT32(IAgent agent, bool reflectAgent)
    {
        activeComponent = -1;
        activeID = -1;
        activeStringParameter = string.Empty;
        activeContext = BLBehaviourLibrary.ContextType.Unknown;
        lastTickedAction = BLBehaviourLibrary.ActionType.Unknown;
        lastTickedDecorator = BLBehaviourLibrary.DecoratorType.Unknown;
        m_Plugged = true;

        init2 = true;
        init3 = true;
        init5 = true;
        init6 = true;
        init7 = true;
        init8 = true;
        init9 = true;
        init10 = true;

        Core.Init();

        Behave.Debugger.Debugging.Register(this, agent);
        m_DidRegisterDebug = true;

        Init(agent);

        // Binds forwards by reflection only when the agent has no typed methods that TickAgent can
        // call directly.
        if (reflectAgent)
        {
            ReflectForwards(agent);
        }
    }

    internal BTBehaviourLibraryT32(IAgent agent) : this(agent, true)
    {
    }

    /// <summary>
    /// These agents are not reflected: when no forward is set, TickAgent and ResetAgent call their
    /// typed Init/Tick/Reset methods for each action through a type check.
    /// </summary>
    internal BTBehaviourLibraryT32(BABehaviourLibrary_BehaviourImpl agent) : this((IAgent)agent, false)
    {
    }

    private int activeComponent = -1;
    private int activeID = -1;
    private string activeStringParameter = string.Empty;
    private BLBehaviourLibrary.ContextType activeContext = BLBehaviourLibrary.ContextType.Unknown;
    private BLBehaviourLibrary.ActionType lastTickedAction = BLBehaviourLibrary.ActionType.Unknown;
    private BLBehaviourLibrary.DecoratorType lastTickedDecorator = BLBehaviourLibrary.DecoratorType.Unknown;
    
    private bool m_Plugged = true;

    /// <summary>
    /// initN is true when leaf N should start fresh, so its next TickAgent call gets init=true. A
    /// leaf clears it while its action returns Running, and ResetN sets it again.
    /// </summary>
    private bool init2 = true;
    private bool init3 = true;
    private bool init5 = true;
    private bool init6 = true;
    private bool init7 = true;
    private bool init8 = true;
    private bool init9 = true;
    private bool init10 = true;

    /// <summary>
    /// Performs no debugger registration, so m_DidRegisterDebug stays false and SetActiveComponent
    /// skips the debugger update.
    /// </summary>
    internal BTBehaviourLibraryT32()
    {
        Core.Init();
    }
    
    public override System.Type LibraryActions { get { return typeof(BLBehaviourLibrary.ActionType); } }

    /// <summary>
    /// The setter takes a raw int and stores it cast to BLBehaviourLibrary.ContextType, with no
    /// range check.
    /// </summary>
    public override int ActiveContext { set { activeContext = (BLBehaviourLibrary.ContextType)value; } }
    
    public override float Frequency { get { return 1f; } }

    public override string ActiveStringParameter { get { return activeStringParameter; } }
    
    public override float ActiveFloatParameter { get { return activeFloatParameter; } }
    
    public override IAgent ActiveAgent { get { return activeAgent; } }
    
    public override object ActiveData { get { return activeData; } }

    /// <summary>
    /// Both setters also store the cast value in lastTicked, so lastTicked holds whichever action
    /// or decorator was set last.
    /// </summary>
    public override int LastTickedAction { set { lastTickedAction = (BLBehaviourLibrary.ActionType)value; lastTicked = (int)lastTickedAction; } }
    public override int LastTickedDecorator { set { lastTickedDecorator = (BLBehaviourLibrary.DecoratorType)value; lastTicked = (int)lastTickedDecorator; } }

    public override string Name { get { return "MOB/SpiderChase"; } }

    public override string ToString() { return Name; }
    
    public override int ActiveComponent { get { return activeComponent; } }
    
    public override Tree ActiveReferenceTree { get { return activeReferenceTree; } }

    ~BTBehaviourLibraryT32()
    {
        Behave.Debugger.Debugging.Unregister(this);
    }

    public override byte[] AssetData { get { return BLBehaviourLibrary.TreeAssetData(32, this); } }
    
    public override bool Plugged
    {
        get { return m_Plugged; }
        set { m_Plugged = value; }
    }

    /// <summary>
    /// Records which node is executing, so the debugger can show it and ActiveComponent can return
    /// it; each TickN calls this with its own number before doing any work.
    /// </summary>
    private void SetActiveComponent(int id)
    {
        activeComponent = id;

        // Find reference tree
        switch (id)
        {
            // No component of this tree has a reference tree, so every id maps to null here.
            default:
                activeReferenceTree = null;  // No reference tree
                break;
        }

        // Register new reference tree
        if (activeReferenceTree != null && activeReferenceTree.ID == 0)
        {
            Behave.Debugger.Debugging.RegisterReferenceTree(activeReferenceTree);
        }

        // Ensure debugger knows about the new active component
        if (m_DidRegisterDebug)
        {
            Behave.Debugger.Debugging.Update(this);
        }
    }
        
    /// <summary>
    /// Exposes agent and data for the length of one root traversal, then clears them. If Reset was
    /// called during the traversal, it is run here with the same agent, sender and data, after
    /// tickActive is cleared so it is not deferred again.
    /// </summary>
    public override BehaveResult Tick(IAgent agent, Tree sender, object data)
    {
        tickActive = true;
        activeAgent = agent;
        activeData = data;
        lastTickTime = Resources.Time;
         
        BehaveResult treeResult = Tick0(sender);
         
        activeData = null;
        activeAgent = null;
        tickActive = false;
        if (resetRequest) Reset(agent, sender, data);  

        return treeResult;
    }

    /// <summary>
    /// Resets the whole tree through Reset0 unless a tick is in progress, in which case it only
    /// flags the request for Tick to handle. After a real reset the last-ticked and context markers
    /// return to Unknown.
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

        lastTickedAction = BLBehaviourLibrary.ActionType.Unknown;
        lastTickedDecorator = BLBehaviourLibrary.DecoratorType.Unknown;
        activeContext = BLBehaviourLibrary.ContextType.Unknown;
    }

    /// <summary>
    /// Dispatches one leaf action by id: 18 SeekTarget, 2 Attack, 23 Stop, 21 StartAnimation, 26
    /// Wait, as ReflectForwards pairs them. The string and float parameters are held in the Active*
    /// properties only for the length of the call. A debugger override for an action id replaces
    /// whatever result the dispatch produced.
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
            // Order for every action: when init is true, the init forward runs, or the agent's
            // typed Init method if there is no forward, and a Failure there ends the case with
            // Failure. Then the tick forward decides the result, or else the typed Tick method, or
            // else the agent's generic Tick.
            case 18:
                if (init)
                {
                    if (AIFSeekTarget != null)
                    {
                        if (AIFSeekTarget(sender) == BehaveResult.Failure)
                        {
                           treeResult = BehaveResult.Failure;
                           break;
                        }
                    }
                    else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl && ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitSeekTargetAction(sender) == BehaveResult.Failure)
                    {
                        treeResult = BehaveResult.Failure;
                        break;
                    }
                }

                // A tick forward takes priority over both agent paths, even on a
                // BABehaviourLibrary_BehaviourImpl agent.
                if (ATFSeekTarget != null)
                {
                    treeResult = ATFSeekTarget(sender);
                    break;
                }

                if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
                {
                    treeResult = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickSeekTargetAction(sender);
                    break;
                }

                // The generic Tick runs only when there is no tick forward and the agent is not a
                // BABehaviourLibrary_BehaviourImpl.
                treeResult = sender.ActiveAgent.Tick(sender);
                break;
        
            // Cases 2, 23, 21 and 26 repeat the order of case 18, each with its own forwards and
            // typed agent methods.
            case 2:
                if (init)
                {
                    if (AIFAttack != null)
                    {
                        if (AIFAttack(sender) == BehaveResult.Failure)
                        {
                           treeResult = BehaveResult.Failure;
                           break;
                        }
                    }
                    else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl && ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitAttackAction(sender) == BehaveResult.Failure)
                    {
                        treeResult = BehaveResult.Failure;
                        break;
                    }
                }

                if (ATFAttack != null)
                {
                    treeResult = ATFAttack(sender);
                    break;
                }

                if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
                {
                    treeResult = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickAttackAction(sender);
                    break;
                }

                treeResult = sender.ActiveAgent.Tick(sender);
                break;
        
            case 23:
                if (init)
                {
                    if (AIFStop != null)
                    {
                        if (AIFStop(sender) == BehaveResult.Failure)
                        {
                           treeResult = BehaveResult.Failure;
                           break;
                        }
                    }
                    else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl && ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitStopAction(sender) == BehaveResult.Failure)
                    {
                        treeResult = BehaveResult.Failure;
                        break;
                    }
                }

                if (ATFStop != null)
                {
                    treeResult = ATFStop(sender);
                    break;
                }

                if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
                {
                    treeResult = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickStopAction(sender);
                    break;
                }

                treeResult = sender.ActiveAgent.Tick(sender);
                break;
        
            case 21:
                if (init)
                {
                    if (AIFStartAnimation != null)
                    {
                        if (AIFStartAnimation(sender) == BehaveResult.Failure)
                        {
                           treeResult = BehaveResult.Failure;
                           break;
                        }
                    }
                    else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl && ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitStartAnimationAction(sender) == BehaveResult.Failure)
                    {
                        treeResult = BehaveResult.Failure;
                        break;
                    }
                }

                if (ATFStartAnimation != null)
                {
                    treeResult = ATFStartAnimation(sender);
                    break;
                }

                if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
                {
                    treeResult = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickStartAnimationAction(sender);
                    break;
                }

                treeResult = sender.ActiveAgent.Tick(sender);
                break;
        
            case 26:
                if (init)
                {
                    if (AIFWait != null)
                    {
                        if (AIFWait(sender) == BehaveResult.Failure)
                        {
                           treeResult = BehaveResult.Failure;
                           break;
                        }
                    }
                    else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl && ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitWaitAction(sender) == BehaveResult.Failure)
                    {
                        treeResult = BehaveResult.Failure;
                        break;
                    }
                }

                if (ATFWait != null)
                {
                    treeResult = ATFWait(sender);
                    break;
                }

                if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
                {
                    treeResult = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickWaitAction(sender);
                    break;
                }

                treeResult = sender.ActiveAgent.Tick(sender);
                break;
        
            // An id outside the five actions is logged and fails instead of reaching the agent.
            default:
                Resources.LogError("Tree evaluation error: Invalid ID: " + id);
                treeResult = BehaveResult.Failure;
                break;
        }
        // Cleared before the override check, so override code cannot see the parameters of the
        // call.
        activeID = -1;
        activeStringParameter = string.Empty;
        activeFloatParameter = 0f;
        
        // The override is looked up by the action's enum name, so "StartAnimationAction" overrides
        // all three StartAnimation leaves ("walk", "attack1" and "attack2") at once.
        if (BLBehaviourLibrary.IsAction(id))
        {
            string text = ((BLBehaviourLibrary.ActionType)id).ToString();
            if (Behave.Debugger.Debugging.HasOverride(sender, text))
            {
                treeResult = Behave.Debugger.Debugging.GetOverride(sender, text);
            }
        }
        
        return treeResult;
    }

    /// <summary>
    /// Resets one leaf action by id, mirroring TickAgent: a reset forward replaces all other reset
    /// work, and without one a BABehaviourLibrary_BehaviourImpl agent gets its typed Reset method
    /// followed by the generic agent Reset.
    /// </summary>
    public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter)
    {
        activeID = id;
        activeStringParameter = stringParameter;
        activeFloatParameter = floatParameter;
        switch (id)
        {
            case 18:
                // Returning here skips both the typed reset and sender.ActiveAgent.Reset, so a
                // registered reset forward is the only reset the action receives.
                if (ARFSeekTarget != null)
                {
                    ARFSeekTarget(sender);
                    activeID = -1;
                    return;
                }
                else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
                {
                    ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetSeekTargetAction(sender);
                }
                break;
        
            case 2:
                if (ARFAttack != null)
                {
                    ARFAttack(sender);
                    activeID = -1;
                    return;
                }
                else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
                {
                    ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetAttackAction(sender);
                }
                break;
        
            case 23:
                if (ARFStop != null)
                {
                    ARFStop(sender);
                    activeID = -1;
                    return;
                }
                else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
                {
                    ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetStopAction(sender);
                }
                break;
        
            case 21:
                if (ARFStartAnimation != null)
                {
                    ARFStartAnimation(sender);
                    activeID = -1;
                    return;
                }
                else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
                {
                    ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetStartAnimationAction(sender);
                }
                break;
        
            case 26:
                if (ARFWait != null)
                {
                    ARFWait(sender);
                    activeID = -1;
                    return;
                }
                else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
                {
                    ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetWaitAction(sender);
                }
                break;
        
        }
        // Reached when no reset forward handled the id, including ids that match no case, so every
        // such id still resets the agent generically.
        sender.ActiveAgent.Reset(sender);

        activeID = -1;
        activeStringParameter = string.Empty;
        activeFloatParameter = 0f;
    }

    /// <summary>
    /// Stores a forward for one of the five action ids and returns true. Any other id returns false
    /// and changes nothing; passing null removes a forward and restores the agent fallback in
    /// TickAgent.
    /// </summary>
    public override bool SetInitForward(int id, TickForward init)
    {
        switch (id)
        {
            case 18:
                AIFSeekTarget = init;
                break;
        
            case 2:
                AIFAttack = init;
                break;
        
            case 23:
                AIFStop = init;
                break;
        
            case 21:
                AIFStartAnimation = init;
                break;
        
            case 26:
                AIFWait = init;
                break;
        
            default:
                return false;
        }
        return true;
    }

    /// <summary>
    /// Same id mapping as SetInitForward, for the delegates that TickAgent calls on every tick.
    /// </summary>
    public override bool SetTickForward(int id, TickForward tick)
    {
        switch (id)
        {
            case 18:
                ATFSeekTarget = tick;
                break;
        
            case 2:
                ATFAttack = tick;
                break;
        
            case 23:
                ATFStop = tick;
                break;
        
            case 21:
                ATFStartAnimation = tick;
                break;
        
            case 26:
                ATFWait = tick;
                break;
        
            default:
                return false;
        }
        return true;
    }
    
    /// <summary>
    /// Same id mapping again, for the delegates that ResetAgent calls in place of the agent's
    /// reset.
    /// </summary>
    public override bool SetResetForward(int id, ResetForward reset)
    {
        switch (id)
        {
            case 18:
                ARFSeekTarget = reset;
                break;
        
            case 2:
                ARFAttack = reset;
                break;
        
            case 23:
                ARFStop = reset;
                break;
        
            case 21:
                ARFStartAnimation = reset;
                break;
        
            case 26:
                ARFWait = reset;
                break;
        
            default:
                return false;
        }
        return true;
    }

    /// <summary>
    /// Pairs each action id with its action name for the base overload; a null target binds
    /// nothing.
    /// </summary>
    public override void ReflectForwards(object target)
    {
       if (target != null)
       {
            ReflectForwards(target, 23, "StopAction");
            ReflectForwards(target, 26, "WaitAction");
            ReflectForwards(target, 21, "StartAnimationAction");
            ReflectForwards(target, 18, "SeekTargetAction");
            ReflectForwards(target, 2, "AttackAction");
       }
    }

    /// <summary>
    /// Root sequence: child 0 is node 1 (walk, then seek) and child 1 is node 4 (stop, animate,
    /// attack, wait). Trace of a full run with every action succeeding on its first tick: tick 1
    /// runs walk, and tick 2 runs seek and finishes node 1, so idx0 becomes 1. Tick 3 runs stop and
    /// then the attack animation in the same pass. Tick 4 runs attack and then wait in the same
    /// pass. That finishes node 4, so idx0 reaches 2, Reset0 runs and the root returns Success. The
    /// next Tick starts again at walk.
    /// </summary>
    private BehaveResult Tick0(Tree sender)
    {
        rst0 = true;
        SetActiveComponent(0);
        // On a breakpoint the sender is unplugged. If it was plugged, the tick stops here with
        // Running. If it was already unplugged, execution continues, so each later tick steps past
        // the breakpoint.
        if (Behave.Debugger.Debugging.ShouldBreak(this, 0))
        {
            var wasPlugged = sender.Plugged; sender.Plugged = false;
            if (wasPlugged) return BehaveResult.Running;
        }
        BehaveResult treeResult = BehaveResult.Success;
        switch (idx0)
        {
            case 0:
                treeResult = Tick1(sender);
                break;
            case 1:
                treeResult = Tick4(sender);
                break;
            // An index past the last child counts as a finished sequence.
            default:
                Reset0(sender);
                return BehaveResult.Success;
        }
        switch (treeResult)
        {
            // A child's success advances idx0 but returns Running, so the next child runs on the
            // next tick and not in this pass.
            case BehaveResult.Success:
                idx0++;
                if (idx0 >= 2)
                {
                    Reset0(sender);
                    return BehaveResult.Success;
                }
                return BehaveResult.Running;
            // Any child failure resets the whole root and fails it, so the next run starts from
            // walk again.
            case BehaveResult.Failure:
                Reset0(sender);
                return BehaveResult.Failure;
        }
        // Running from a child leaves idx0 unchanged, so the same child resumes on the next tick.
        return BehaveResult.Running;
    }

    /// <summary>
    /// Returns at once unless node 0 was ticked since its last reset. Otherwise it rewinds idx0 and
    /// resets both children, which in turn reset only the nodes they actually touched.
    /// </summary>
    private void Reset0(Tree sender)
    {
        if (!rst0) return;
        idx0 = 0;
        Reset1(sender);
        Reset4(sender);
        rst0 = false;
    }

    /// <summary>
    /// Sequence of StartAnimation "walk" (node 2) then SeekTarget (node 3), with one tick between
    /// children; it behaves the same way as Tick0 with idx1.
    /// </summary>
    private BehaveResult Tick1(Tree sender)
    {
        rst1 = true;
        SetActiveComponent(1);
        if (Behave.Debugger.Debugging.ShouldBreak(this, 1))
        {
            var wasPlugged = sender.Plugged; sender.Plugged = false;
            if (wasPlugged) return BehaveResult.Running;
        }
        BehaveResult treeResult = BehaveResult.Success;
        switch (idx1)
        {
            case 0:
                treeResult = Tick2(sender);
                break;
            case 1:
                treeResult = Tick3(sender);
                break;
            default:
                Reset1(sender);
                return BehaveResult.Success;
        }
        switch (treeResult)
        {
            case BehaveResult.Success:
                idx1++;
                if (idx1 >= 2)
                {
                    Reset1(sender);
                    return BehaveResult.Success;
                }
                return BehaveResult.Running;
            case BehaveResult.Failure:
                Reset1(sender);
                return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }

    /// <summary>
    /// Rewinds node 1 and resets its two leaves, which call ResetAgent only if they were ticked.
    /// </summary>
    private void Reset1(Tree sender)
    {
        if (!rst1) return;
        idx1 = 0;
        Reset2(sender);
        Reset3(sender);
        rst1 = false;
    }

    /// <summary>
    /// Leaf that runs action 21 with "walk". It records the last ticked action and resets itself on
    /// Success or Failure, so the action's reset follows its completion.
    /// </summary>
    private BehaveResult Tick2(Tree sender)
    {
        rst2 = true;
        SetActiveComponent(2);
        if (Behave.Debugger.Debugging.ShouldBreak(this, 2))
        {
            var wasPlugged = sender.Plugged; sender.Plugged = false;
            if (wasPlugged) return BehaveResult.Running;
        }
        var b0 = sender.TickAgent(21, init2, sender, "walk", 0f);
        sender.LastTickedAction = 21;
        // init2 stays true only if this tick finished the action, so a Running action continues on
        // the next tick without being initialised again.
        init2 = b0 != BehaveResult.Running;
        switch (b0)
        {
            case BehaveResult.Success:
                Reset2(sender);
                return BehaveResult.Success;
            case BehaveResult.Failure:
                Reset2(sender);
                return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }

    /// <summary>
    /// Sets init2 back to true and sends ResetAgent with the same id and parameters used for
    /// ticking.
    /// </summary>
    private void Reset2(Tree sender)
    {
        if (!rst2) return;
        init2 = true;
        sender.ResetAgent(21, sender, "walk", 0f);
        rst2 = false;
    }

    /// <summary>
    /// Leaf that runs SeekTarget (18) with float parameter 3, which the action reads through
    /// ActiveFloatParameter during TickAgent.
    /// </summary>
    private BehaveResult Tick3(Tree sender)
    {
        rst3 = true;
        SetActiveComponent(3);
        if (Behave.Debugger.Debugging.ShouldBreak(this, 3))
        {
            var wasPlugged = sender.Plugged; sender.Plugged = false;
            if (wasPlugged) return BehaveResult.Running;
        }
        var b0 = sender.TickAgent(18, init3, sender, string.Empty, 3f);
        sender.LastTickedAction = 18;
        init3 = b0 != BehaveResult.Running;
        switch (b0)
        {
            case BehaveResult.Success:
                Reset3(sender);
                return BehaveResult.Success;
            case BehaveResult.Failure:
                Reset3(sender);
                return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }

    private void Reset3(Tree sender)
    {
        if (!rst3) return;
        init3 = true;
        sender.ResetAgent(18, sender, string.Empty, 3f);
        rst3 = false;
    }

    /// <summary>
    /// Sequence of Stop (5), priority choice (6), Attack (9) and Wait (10). Unlike nodes 0 and 1,
    /// it runs some children in the same pass as the child before them.
    /// </summary>
    private BehaveResult Tick4(Tree sender)
    {
        rst4 = true;
        SetActiveComponent(4);
        if (Behave.Debugger.Debugging.ShouldBreak(this, 4))
        {
            var wasPlugged = sender.Plugged; sender.Plugged = false;
            if (wasPlugged) return BehaveResult.Running;
        }
        BehaveResult treeResult = BehaveResult.Success;
        switch (idx4)
        {
            case 0:
                treeResult = Tick5(sender);
                break;
            case 1:
                treeResult = Tick6(sender);
                break;
            case 2:
                treeResult = Tick9(sender);
                break;
            case 3:
                treeResult = Tick10(sender);
                break;
            default:
                Reset4(sender);
                return BehaveResult.Success;
        }
        switch (treeResult)
        {
            case BehaveResult.Success:
                idx4++;
                if (idx4 >= 4)
                {
                    Reset4(sender);
                    return BehaveResult.Success;
                }
                // When idx4 becomes 1 or 3, the node re-enters itself at once, so Stop is followed
                // by the priority choice, and Attack by Wait, in the same tick. After the priority
                // choice, idx4 becomes 2 and it waits a tick.
                if (idx4 == 1) return Tick4(sender);
                if (idx4 == 3) return Tick4(sender);
                return BehaveResult.Running;
            case BehaveResult.Failure:
                Reset4(sender);
                return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }

    /// <summary>
    /// Rewinds node 4 and resets all four children, each guarded by its own rst flag.
    /// </summary>
    private void Reset4(Tree sender)
    {
        if (!rst4) return;
        idx4 = 0;
        Reset5(sender);
        Reset6(sender);
        Reset9(sender);
        Reset10(sender);
        rst4 = false;
    }

    /// <summary>
    /// Leaf that runs Stop (23) with no parameters.
    /// </summary>
    private BehaveResult Tick5(Tree sender)
    {
        rst5 = true;
        SetActiveComponent(5);
        if (Behave.Debugger.Debugging.ShouldBreak(this, 5))
        {
            var wasPlugged = sender.Plugged; sender.Plugged = false;
            if (wasPlugged) return BehaveResult.Running;
        }
        var b0 = sender.TickAgent(23, init5, sender, string.Empty, 0f);
        sender.LastTickedAction = 23;
        init5 = b0 != BehaveResult.Running;
        switch (b0)
        {
            case BehaveResult.Success:
                Reset5(sender);
                return BehaveResult.Success;
            case BehaveResult.Failure:
                Reset5(sender);
                return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }

    private void Reset5(Tree sender)
    {
        if (!rst5) return;
        init5 = true;
        sender.ResetAgent(23, sender, string.Empty, 0f);
        rst5 = false;
    }

    /// <summary>
    /// Priority selector over two leaves: StartAnimation "attack1" (node 7) and "attack2" (node 8).
    /// The choice is made only while init6 is true and is kept in idx6 while the chosen child is
    /// Running.
    /// </summary>
    private BehaveResult Tick6(Tree sender)
    {
        rst6 = true;
        SetActiveComponent(6);
        if (Behave.Debugger.Debugging.ShouldBreak(this, 6))
        {
            var wasPlugged = sender.Plugged; sender.Plugged = false;
            if (wasPlugged) return BehaveResult.Running;
        }
        // The agent's SelectTopPriority receives the sender and the array {0, 1, 0, 1}, and its
        // result is cast to BLBehaviourLibrary.PriorityType. PriorityOutput1 selects node 7 and
        // PriorityOutput2 selects node 8.
        if (init6)
        switch ((BLBehaviourLibrary.PriorityType)sender.ActiveAgent.SelectTopPriority(sender, new int[]{0, 1, 0, 1}))
        {
            case BLBehaviourLibrary.PriorityType.PriorityOutput1:
                idx6 = 7;
                break;
            case BLBehaviourLibrary.PriorityType.PriorityOutput2:
                idx6 = 8;
                break;
            // An Unknown or unmatched priority fails the node at once, without calling Reset6.
            case BLBehaviourLibrary.PriorityType.Unknown:
                return BehaveResult.Failure;
            default:
                return BehaveResult.Failure;
        }
        // If idx6 matches neither child, treeResult stays Failure and the node resets and fails.
        BehaveResult treeResult = BehaveResult.Failure;
        switch (idx6)
        {
            case 7:
                treeResult = Tick7(sender);
                break;
            case 8:
                treeResult = Tick8(sender);
                break;
        }
        switch (treeResult)
        {
            case BehaveResult.Success:
                Reset6(sender);
                return BehaveResult.Success;
            case BehaveResult.Failure:
                Reset6(sender);
                return BehaveResult.Failure;
            // Clearing init6 keeps the same child on later ticks instead of asking the agent to
            // choose again.
            case BehaveResult.Running:
                init6 = false;
                return BehaveResult.Running;
        }
        return BehaveResult.Failure;
    }

    /// <summary>
    /// Restores init6 so the next run chooses again, clears idx6, and resets both animation leaves.
    /// </summary>
    private void Reset6(Tree sender)
    {
        if (!rst6) return;
        init6 = true;
        idx6 = 0;
        Reset7(sender);
        Reset8(sender);
        rst6 = false;
    }

    /// <summary>
    /// Leaf that runs StartAnimation (21) with "attack1".
    /// </summary>
    private BehaveResult Tick7(Tree sender)
    {
        rst7 = true;
        SetActiveComponent(7);
        if (Behave.Debugger.Debugging.ShouldBreak(this, 7))
        {
            var wasPlugged = sender.Plugged; sender.Plugged = false;
            if (wasPlugged) return BehaveResult.Running;
        }
        var b0 = sender.TickAgent(21, init7, sender, "attack1", 0f);
        sender.LastTickedAction = 21;
        init7 = b0 != BehaveResult.Running;
        switch (b0)
        {
            case BehaveResult.Success:
                Reset7(sender);
                return BehaveResult.Success;
            case BehaveResult.Failure:
                Reset7(sender);
                return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }

    private void Reset7(Tree sender)
    {
        if (!rst7) return;
        init7 = true;
        sender.ResetAgent(21, sender, "attack1", 0f);
        rst7 = false;
    }

    /// <summary>
    /// Leaf that runs StartAnimation (21) with "attack2".
    /// </summary>
    private BehaveResult Tick8(Tree sender)
    {
        rst8 = true;
        SetActiveComponent(8);
        if (Behave.Debugger.Debugging.ShouldBreak(this, 8))
        {
            var wasPlugged = sender.Plugged; sender.Plugged = false;
            if (wasPlugged) return BehaveResult.Running;
        }
        var b0 = sender.TickAgent(21, init8, sender, "attack2", 0f);
        sender.LastTickedAction = 21;
        init8 = b0 != BehaveResult.Running;
        switch (b0)
        {
            case BehaveResult.Success:
                Reset8(sender);
                return BehaveResult.Success;
            case BehaveResult.Failure:
                Reset8(sender);
                return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }

    private void Reset8(Tree sender)
    {
        if (!rst8) return;
        init8 = true;
        sender.ResetAgent(21, sender, "attack2", 0f);
        rst8 = false;
    }

    /// <summary>
    /// Leaf that runs Attack (2) with no parameters.
    /// </summary>
    private BehaveResult Tick9(Tree sender)
    {
        rst9 = true;
        SetActiveComponent(9);
        if (Behave.Debugger.Debugging.ShouldBreak(this, 9))
        {
            var wasPlugged = sender.Plugged; sender.Plugged = false;
            if (wasPlugged) return BehaveResult.Running;
        }
        var b0 = sender.TickAgent(2, init9, sender, string.Empty, 0f);
        sender.LastTickedAction = 2;
        init9 = b0 != BehaveResult.Running;
        switch (b0)
        {
            case BehaveResult.Success:
                Reset9(sender);
                return BehaveResult.Success;
            case BehaveResult.Failure:
                Reset9(sender);
                return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }

    private void Reset9(Tree sender)
    {
        if (!rst9) return;
        init9 = true;
        sender.ResetAgent(2, sender, string.Empty, 0f);
        rst9 = false;
    }

    /// <summary>
    /// Leaf that runs Wait (26) with float parameter 0.1. Its success completes node 4 and then the
    /// root.
    /// </summary>
    private BehaveResult Tick10(Tree sender)
    {
        rst10 = true;
        SetActiveComponent(10);
        if (Behave.Debugger.Debugging.ShouldBreak(this, 10))
        {
            var wasPlugged = sender.Plugged; sender.Plugged = false;
            if (wasPlugged) return BehaveResult.Running;
        }
        var b0 = sender.TickAgent(26, init10, sender, string.Empty, 0.1f);
        sender.LastTickedAction = 26;
        init10 = b0 != BehaveResult.Running;
        switch (b0)
        {
            case BehaveResult.Success:
                Reset10(sender);
                return BehaveResult.Success;
            case BehaveResult.Failure:
                Reset10(sender);
                return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }

    /// <summary>
    /// Sends the same id and 0.1 parameter to ResetAgent that Tick10 sent to TickAgent.
    /// </summary>
    private void Reset10(Tree sender)
    {
        if (!rst10) return;
        init10 = true;
        sender.ResetAgent(26, sender, string.Empty, 0.1f);
        rst10 = false;
    }
}
