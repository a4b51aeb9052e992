/*
 * Runs a fixed behaviour tree for one agent: a two-step sequence whose first step is decorator 24
 * guarding subtree ref2, and whose second step is decorator 21 guarding an inner two-step sequence
 * of decorator 17 over ref6 and decorator 20 over ref8. Tick drives the nested Tick0 to Tick8
 * methods, which keep each node's progress in the idx, init and rst fields between calls, so a
 * Running result resumes where the previous tick stopped. Decorators are not evaluated here; they
 * are dispatched by id through the sender tree's TickAgent and ResetAgent. Those call the init,
 * tick and reset delegates registered with SetInitForward, SetTickForward and SetResetForward or
 * passed to ReflectForwards, and otherwise fall back to the agent's own Tick and Reset. Reset
 * clears every node that has run, and a Reset that arrives during a tick is held back until that
 * tick returns.
 */
using System;
using Behave.Runtime;
public class BTBehaviourLibraryNPCT49 : Behave.Runtime.Tree
{
    /// <summary>
    /// Float argument of the decorator or action that TickAgent or ResetAgent is currently
    /// dispatching. TickAgent sets it back to 0 when it returns.
    /// </summary>
    private float activeFloatParameter;
    /// <summary>
    /// Agent and data of the Tick or Reset call in progress, and null between calls. When this tree
    /// is its own sender, nested nodes read them back through sender.ActiveAgent and
    /// sender.ActiveData.
    /// </summary>
    private Behave.Runtime.IAgent activeAgent;
    private object activeData;
    /// <summary>
    /// Subtree of the node last entered through SetActiveComponent. It is non-null only while node
    /// 2, 6 or 8 is the active component.
    /// </summary>
    private Behave.Runtime.Tree activeReferenceTree;
    private float lastTickTime;
    /// <summary>
    /// Integer value of the last action or decorator passed to the LastTickedAction or
    /// LastTickedDecorator setter, whichever of the two ran last.
    /// </summary>
    private int lastTicked;
    /// <summary>
    /// True only while Tick is running. Reset reads it and, if it is set, records resetRequest
    /// instead of resetting; Tick checks resetRequest once the traversal has finished.
    /// </summary>
    private bool tickActive;
    private bool resetRequest;
    private bool init;
    /// <summary>
    /// Per-id delegates. AIF and DIF are init forwards, which run only when TickAgent is called
    /// with init true. ATF and DTF run on every tick, and ARF and DRF run on reset. A null tick or
    /// reset delegate makes TickAgent or ResetAgent fall back to sender.ActiveAgent; a null init
    /// delegate is simply skipped.
    /// </summary>
    private Behave.Runtime.TickForward AIFStop;
    private Behave.Runtime.TickForward ATFStop;
    private Behave.Runtime.ResetForward ARFStop;
    private Behave.Runtime.TickForward AIFStartAnimation;
    private Behave.Runtime.TickForward ATFStartAnimation;
    private Behave.Runtime.ResetForward ARFStartAnimation;
    private Behave.Runtime.TickForward AIFWait;
    private Behave.Runtime.TickForward ATFWait;
    private Behave.Runtime.ResetForward ARFWait;
    private Behave.Runtime.TickForward AIFWalkRandomDir;
    private Behave.Runtime.TickForward ATFWalkRandomDir;
    private Behave.Runtime.ResetForward ARFWalkRandomDir;
    private Behave.Runtime.TickForward AIFSeekTarget;
    private Behave.Runtime.TickForward ATFSeekTarget;
    private Behave.Runtime.ResetForward ARFSeekTarget;
    private Behave.Runtime.TickForward AIFAttack;
    private Behave.Runtime.TickForward ATFAttack;
    private Behave.Runtime.ResetForward ARFAttack;
    private Behave.Runtime.TickForward AIFEvadeTarget;
    private Behave.Runtime.TickForward ATFEvadeTarget;
    private Behave.Runtime.ResetForward ARFEvadeTarget;
    private Behave.Runtime.TickForward DIFDuration;
    private Behave.Runtime.TickForward DTFDuration;
    private Behave.Runtime.ResetForward DRFDuration;
    private Behave.Runtime.TickForward DIFWhileTargetNotInRange;
    private Behave.Runtime.TickForward DTFWhileTargetNotInRange;
    private Behave.Runtime.ResetForward DRFWhileTargetNotInRange;
    private Behave.Runtime.TickForward DIFWhileTargetInRange;
    private Behave.Runtime.TickForward DTFWhileTargetInRange;
    private Behave.Runtime.ResetForward DRFWhileTargetInRange;
    private Behave.Runtime.TickForward DIFWhileHealth;
    private Behave.Runtime.TickForward DTFWhileHealth;
    private Behave.Runtime.ResetForward DRFWhileHealth;
    private Behave.Runtime.TickForward DIFWhileNotHealth;
    private Behave.Runtime.TickForward DTFWhileNotHealth;
    private Behave.Runtime.ResetForward DRFWhileNotHealth;
    /// <summary>
    /// Index of the next child of the root sequence: 0 runs Tick1 and 1 runs Tick3. A value of 2 or
    /// more means the sequence has finished.
    /// </summary>
    private int idx0;
    /// <summary>
    /// The rst flag of node N is set when that node is ticked and cleared by its Reset method. A
    /// Reset method therefore returns at once for a node that has not run since its last reset, so
    /// the decorator and subtree reset calls are not repeated.
    /// </summary>
    private bool rst0;
    private bool rst1;
    private bool rst2;
    private bool rst3;
    /// <summary>
    /// Index of the next child of the inner sequence: 0 runs Tick5 and 1 runs Tick7.
    /// </summary>
    private int idx4;
    private bool rst4;
    private bool rst5;
    private bool rst6;
    private bool rst7;
    private bool rst8;

    /// <summary>
    /// Builds the tree with no agent. Only the runtime core is initialised and no forwards are set,
    /// so every dispatched id goes to sender.ActiveAgent until forwards are registered.
    /// </summary>
    internal BTBehaviourLibraryNPCT49()
    {
        Behave.Runtime.Core.Init();
    }

    internal BTBehaviourLibraryNPCT49(Behave.Runtime.IAgent agent, bool reflectAgent)
        : base()
    {
        // Sets the same values as the field initializers: no active node, id or parameter, Unknown
        // context and last-ticked ids, every decorator node ready to run its init forward, and a
        // new instance of each referenced subtree.
        this.activeComponent = -1;
        this.activeID = -1;
        this.activeStringParameter = string.Empty;
        this.activeContext = BLBehaviourLibraryNPC.ContextType.Unknown;
        this.lastTickedAction = BLBehaviourLibraryNPC.ActionType.Unknown;
        this.lastTickedDecorator = BLBehaviourLibraryNPC.DecoratorType.Unknown;
        this.init1 = true;
        this.ref2 = new BTBehaviourLibraryNPCT55();
        this.init3 = true;
        this.init5 = true;
        this.ref6 = new BTBehaviourLibraryNPCT51();
        this.init7 = true;
        this.ref8 = new BTBehaviourLibraryNPCT53();
        Behave.Runtime.Core.Init();
        this.Init(agent);
        // With reflectAgent true, the agent object is passed to ReflectForwards(object). With
        // false, all delegates stay null until they are set explicitly.
        if (reflectAgent)
        {
            this.ReflectForwards(agent);
        }
    }

    /// <summary>
    /// Agent constructor that always reflects forwards from the agent.
    /// </summary>
    internal BTBehaviourLibraryNPCT49(Behave.Runtime.IAgent agent)
        : this(agent, true)
    {
    }

    /// <summary>
    /// Index (0 to 8) of the node last entered by a Tick method, or -1 before the first tick. It is
    /// not cleared when a tick ends.
    /// </summary>
    private int activeComponent = -1;

    /// <summary>
    /// Id being dispatched by TickAgent or ResetAgent, and -1 otherwise.
    /// </summary>
    private int activeID = -1;

    private string activeStringParameter = string.Empty;

    private BLBehaviourLibraryNPC.ContextType activeContext = BLBehaviourLibraryNPC.ContextType.Unknown;

    private BLBehaviourLibraryNPC.ActionType lastTickedAction = BLBehaviourLibraryNPC.ActionType.Unknown;

    private BLBehaviourLibraryNPC.DecoratorType lastTickedDecorator = BLBehaviourLibraryNPC.DecoratorType.Unknown;

    /// <summary>
    /// The init flag of decorator node N stays true until that node has returned Running once. The
    /// node's Tick method passes it to TickAgent, so the decorator's init forward runs only on the
    /// first tick after a reset, and the node's Reset method sets the flag back to true.
    /// </summary>
    private bool init1 = true;

    /// <summary>
    /// Subtrees ticked as the children of nodes 2, 6 and 8. Each instance is created by this tree
    /// and reset through Reset2, Reset6 or Reset8.
    /// </summary>
    private BTBehaviourLibraryNPCT55 ref2 = new BTBehaviourLibraryNPCT55();

    private bool init3 = true;

    private bool init5 = true;

    private BTBehaviourLibraryNPCT51 ref6 = new BTBehaviourLibraryNPCT51();

    private bool init7 = true;

    private BTBehaviourLibraryNPCT53 ref8 = new BTBehaviourLibraryNPCT53();

    public override Type LibraryActions
    {
        get
        {
            return typeof(BLBehaviourLibraryNPC.ActionType);
        }
    }

    /// <summary>
    /// Write-only. The integer is cast to ContextType without any range check, and Reset sets the
    /// context back to Unknown.
    /// </summary>
    public override int ActiveContext
    {
        set
        {
            this.activeContext = (BLBehaviourLibraryNPC.ContextType)value;
        }
    }

    /// <summary>
    /// Fixed value of 5, the same for every instance.
    /// </summary>
    public override float Frequency
    {
        get
        {
            return 5f;
        }
    }

    public override string ActiveStringParameter
    {
        get
        {
            return this.activeStringParameter;
        }
    }

    public override float ActiveFloatParameter
    {
        get
        {
            return this.activeFloatParameter;
        }
    }

    public override Behave.Runtime.IAgent ActiveAgent
    {
        get
        {
            return this.activeAgent;
        }
    }

    public override object ActiveData
    {
        get
        {
            return this.activeData;
        }
    }

    public override int LastTickedAction
    {
        set
        {
            // Both last-ticked setters write the shared lastTicked field, so it holds whichever
            // action or decorator value was set most recently.
            this.lastTickedAction = (BLBehaviourLibraryNPC.ActionType)value;
            this.lastTicked = (int)this.lastTickedAction;
        }
    }

    public override int LastTickedDecorator
    {
        set
        {
            this.lastTickedDecorator = (BLBehaviourLibraryNPC.DecoratorType)value;
            this.lastTicked = (int)this.lastTickedDecorator;
        }
    }

    public override string Name
    {
        get
        {
            return "NPC/VikingAgressive";
        }
    }

    public override string ToString()
    {
        return this.Name;
    }

    public override int ActiveComponent
    {
        get
        {
            return this.activeComponent;
        }
    }

    public override Behave.Runtime.Tree ActiveReferenceTree
    {
        get
        {
            return this.activeReferenceTree;
        }
    }

    public override byte[] AssetData
    {
        get
        {
            // Returns null because this tree has no asset data.
            return null;
        }
    }

    /// <summary>
    /// Always reports true, and any assignment is ignored.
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
    /// Records the node being ticked. For the three nodes that wrap a referenced subtree (2, 6 and
    /// 8) it also exposes that subtree through ActiveReferenceTree, and any other id clears it. For
    /// example, Tick6 calls this with 6, so ActiveReferenceTree is ref6 while ref6 runs.
    /// </summary>
    private void SetActiveComponent(int id)
    {
        this.activeComponent = id;
        switch (id)
        {
            case 2:
                this.activeReferenceTree = this.ref2;
                break;
            case 6:
                this.activeReferenceTree = this.ref6;
                break;
            case 8:
                this.activeReferenceTree = this.ref8;
                break;
            default:
                this.activeReferenceTree = null;
                break;
        }
    }

    /// <summary>
    /// Binds the agent and data for one traversal of the tree, runs the root sequence and then
    /// clears them. The result of Tick0 is returned unchanged, even if a deferred reset runs
    /// afterwards.
    /// </summary>
    public override Behave.Runtime.BehaveResult Tick(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        this.tickActive = true;
        this.activeAgent = agent;
        this.activeData = data;
        // Stores the runtime time at which this tick started.
        this.lastTickTime = Behave.Runtime.Resources.Time;
        Behave.Runtime.BehaveResult result = this.Tick0(sender);
        this.activeData = null;
        this.activeAgent = null;
        this.tickActive = false;
        // A Reset requested while Tick0 was running is carried out here. tickActive has already
        // been cleared, so the reset runs with this call's agent and data instead of clearing node
        // state partway through the traversal.
        if (this.resetRequest)
        {
            this.Reset(agent, sender, data);
        }

        return result;
    }

    /// <summary>
    /// During a tick this only records the request. Otherwise it binds the agent and data so nested
    /// resets can reach them through sender, resets every node that has run, and returns the
    /// context and last-ticked ids to Unknown.
    /// </summary>
    public override void Reset(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        if (this.tickActive)
        {
            this.resetRequest = true;
            return;
        }

        this.resetRequest = false;
        this.activeAgent = agent;
        this.activeData = data;
        this.Reset0(sender);
        this.activeData = null;
        this.activeAgent = null;
        this.lastTickedAction = BLBehaviourLibraryNPC.ActionType.Unknown;
        this.lastTickedDecorator = BLBehaviourLibraryNPC.DecoratorType.Unknown;
        this.activeContext = BLBehaviourLibraryNPC.ContextType.Unknown;
    }

    /// <summary>
    /// Dispatches one decorator or action by id. If init is true and an init forward is registered,
    /// a Failure from that forward fails the node and the tick forward does not run. Any other init
    /// result, or no init forward at all, continues to the tick forward if one is registered, and
    /// otherwise to sender.ActiveAgent.Tick. For example, id 24 with init true, where
    /// DIFWhileTargetNotInRange returns Success, then runs DTFWhileTargetNotInRange and returns its
    /// result.
    /// </summary>
    public override Behave.Runtime.BehaveResult TickAgent(int id, bool init, Behave.Runtime.Tree sender, string stringParameter, float floatParameter)
    {
        Behave.Runtime.BehaveResult result = Behave.Runtime.BehaveResult.Success;
        this.activeID = id;
        this.init = init;
        this.activeStringParameter = stringParameter;
        this.activeFloatParameter = floatParameter;
        // The ids match those named in ReflectForwards. Ids 2, 5, 8 and 10 to 13 are actions; ids
        // 15, 17, 20, 21 and 24 are decorators.
        switch (id)
        {
            case 11:
                if (init && this.AIFStop != null && this.AIFStop(sender) == Behave.Runtime.BehaveResult.Failure)
                {
                    result = Behave.Runtime.BehaveResult.Failure;
                }
                else if (this.ATFStop != null)
                {
                    result = this.ATFStop(sender);
                }
                else
                {
                    result = sender.ActiveAgent.Tick(sender);
                }

                break;
            case 10:
                if (init && this.AIFStartAnimation != null && this.AIFStartAnimation(sender) == Behave.Runtime.BehaveResult.Failure)
                {
                    result = Behave.Runtime.BehaveResult.Failure;
                }
                else if (this.ATFStartAnimation != null)
                {
                    result = this.ATFStartAnimation(sender);
                }
                else
                {
                    result = sender.ActiveAgent.Tick(sender);
                }

                break;
            case 12:
                if (init && this.AIFWait != null && this.AIFWait(sender) == Behave.Runtime.BehaveResult.Failure)
                {
                    result = Behave.Runtime.BehaveResult.Failure;
                }
                else if (this.ATFWait != null)
                {
                    result = this.ATFWait(sender);
                }
                else
                {
                    result = sender.ActiveAgent.Tick(sender);
                }

                break;
            case 13:
                if (init && this.AIFWalkRandomDir != null && this.AIFWalkRandomDir(sender) == Behave.Runtime.BehaveResult.Failure)
                {
                    result = Behave.Runtime.BehaveResult.Failure;
                }
                else if (this.ATFWalkRandomDir != null)
                {
                    result = this.ATFWalkRandomDir(sender);
                }
                else
                {
                    result = sender.ActiveAgent.Tick(sender);
                }

                break;
            case 8:
                if (init && this.AIFSeekTarget != null && this.AIFSeekTarget(sender) == Behave.Runtime.BehaveResult.Failure)
                {
                    result = Behave.Runtime.BehaveResult.Failure;
                }
                else if (this.ATFSeekTarget != null)
                {
                    result = this.ATFSeekTarget(sender);
                }
                else
                {
                    result = sender.ActiveAgent.Tick(sender);
                }

                break;
            case 2:
                if (init && this.AIFAttack != null && this.AIFAttack(sender) == Behave.Runtime.BehaveResult.Failure)
                {
                    result = Behave.Runtime.BehaveResult.Failure;
                }
                else if (this.ATFAttack != null)
                {
                    result = this.ATFAttack(sender);
                }
                else
                {
                    result = sender.ActiveAgent.Tick(sender);
                }

                break;
            case 5:
                if (init && this.AIFEvadeTarget != null && this.AIFEvadeTarget(sender) == Behave.Runtime.BehaveResult.Failure)
                {
                    result = Behave.Runtime.BehaveResult.Failure;
                }
                else if (this.ATFEvadeTarget != null)
                {
                    result = this.ATFEvadeTarget(sender);
                }
                else
                {
                    result = sender.ActiveAgent.Tick(sender);
                }

                break;
            case 15:
                if (init && this.DIFDuration != null && this.DIFDuration(sender) == Behave.Runtime.BehaveResult.Failure)
                {
                    result = Behave.Runtime.BehaveResult.Failure;
                }
                else if (this.DTFDuration != null)
                {
                    result = this.DTFDuration(sender);
                }
                else
                {
                    result = sender.ActiveAgent.Tick(sender);
                }

                break;
            case 24:
                if (init && this.DIFWhileTargetNotInRange != null && this.DIFWhileTargetNotInRange(sender) == Behave.Runtime.BehaveResult.Failure)
                {
                    result = Behave.Runtime.BehaveResult.Failure;
                }
                else if (this.DTFWhileTargetNotInRange != null)
                {
                    result = this.DTFWhileTargetNotInRange(sender);
                }
                else
                {
                    result = sender.ActiveAgent.Tick(sender);
                }

                break;
            case 21:
                if (init && this.DIFWhileTargetInRange != null && this.DIFWhileTargetInRange(sender) == Behave.Runtime.BehaveResult.Failure)
                {
                    result = Behave.Runtime.BehaveResult.Failure;
                }
                else if (this.DTFWhileTargetInRange != null)
                {
                    result = this.DTFWhileTargetInRange(sender);
                }
                else
                {
                    result = sender.ActiveAgent.Tick(sender);
                }

                break;
            case 17:
                if (init && this.DIFWhileHealth != null && this.DIFWhileHealth(sender) == Behave.Runtime.BehaveResult.Failure)
                {
                    result = Behave.Runtime.BehaveResult.Failure;
                }
                else if (this.DTFWhileHealth != null)
                {
                    result = this.DTFWhileHealth(sender);
                }
                else
                {
                    result = sender.ActiveAgent.Tick(sender);
                }

                break;
            case 20:
                if (init && this.DIFWhileNotHealth != null && this.DIFWhileNotHealth(sender) == Behave.Runtime.BehaveResult.Failure)
                {
                    result = Behave.Runtime.BehaveResult.Failure;
                }
                else if (this.DTFWhileNotHealth != null)
                {
                    result = this.DTFWhileNotHealth(sender);
                }
                else
                {
                    result = sender.ActiveAgent.Tick(sender);
                }

                break;
            // An id without a case is logged and treated as Failure.
            default:
                Behave.Runtime.Resources.LogError("Tree evaluation error: Invalid ID: " + id);
                result = Behave.Runtime.BehaveResult.Failure;
                break;
        }

        // The id and parameters are cleared after dispatch, so ActiveStringParameter and
        // ActiveFloatParameter hold the call's values only while a forward is running.
        this.activeID = -1;
        this.activeStringParameter = string.Empty;
        this.activeFloatParameter = 0f;
        return result;
    }

    /// <summary>
    /// If a reset forward is registered for the id, it runs and the method returns at once. Ids
    /// without a reset forward, including ids that match no case, fall through to
    /// sender.ActiveAgent.Reset(sender).
    /// </summary>
    public override void ResetAgent(int id, Behave.Runtime.Tree sender, string stringParameter, float floatParameter)
    {
        this.activeID = id;
        this.activeStringParameter = stringParameter;
        this.activeFloatParameter = floatParameter;
        switch (id)
        {
            case 11:
                if (this.ARFStop != null)
                {
                    this.ARFStop(sender);
                    this.activeID = -1;
                    return;
                }

                break;
            case 10:
                if (this.ARFStartAnimation != null)
                {
                    this.ARFStartAnimation(sender);
                    this.activeID = -1;
                    return;
                }

                break;
            case 12:
                if (this.ARFWait != null)
                {
                    this.ARFWait(sender);
                    this.activeID = -1;
                    return;
                }

                break;
            case 13:
                if (this.ARFWalkRandomDir != null)
                {
                    this.ARFWalkRandomDir(sender);
                    this.activeID = -1;
                    return;
                }

                break;
            case 8:
                if (this.ARFSeekTarget != null)
                {
                    this.ARFSeekTarget(sender);
                    this.activeID = -1;
                    return;
                }

                break;
            case 2:
                if (this.ARFAttack != null)
                {
                    this.ARFAttack(sender);
                    this.activeID = -1;
                    return;
                }

                break;
            case 5:
                if (this.ARFEvadeTarget != null)
                {
                    this.ARFEvadeTarget(sender);
                    this.activeID = -1;
                    return;
                }

                break;
            case 15:
                if (this.DRFDuration != null)
                {
                    this.DRFDuration(sender);
                    this.activeID = -1;
                    return;
                }

                break;
            case 24:
                if (this.DRFWhileTargetNotInRange != null)
                {
                    this.DRFWhileTargetNotInRange(sender);
                    this.activeID = -1;
                    return;
                }

                break;
            case 21:
                if (this.DRFWhileTargetInRange != null)
                {
                    this.DRFWhileTargetInRange(sender);
                    this.activeID = -1;
                    return;
                }

                break;
            case 17:
                if (this.DRFWhileHealth != null)
                {
                    this.DRFWhileHealth(sender);
                    this.activeID = -1;
                    return;
                }

                break;
            case 20:
                if (this.DRFWhileNotHealth != null)
                {
                    this.DRFWhileNotHealth(sender);
                    this.activeID = -1;
                    return;
                }

                break;
        }

        // Fallback used when no reset forward handled the id.
        sender.ActiveAgent.Reset(sender);
        this.activeID = -1;
        this.activeStringParameter = string.Empty;
        this.activeFloatParameter = 0f;
    }

    /// <summary>
    /// Stores the init delegate for a known id and returns true. An unknown id returns false and
    /// changes nothing. Passing null removes the forward, so TickAgent then skips the init step for
    /// that id.
    /// </summary>
    public override bool SetInitForward(int id, Behave.Runtime.TickForward init)
    {
        switch (id)
        {
            case 11:
                this.AIFStop = init;
                break;
            case 10:
                this.AIFStartAnimation = init;
                break;
            case 12:
                this.AIFWait = init;
                break;
            case 13:
                this.AIFWalkRandomDir = init;
                break;
            case 8:
                this.AIFSeekTarget = init;
                break;
            case 2:
                this.AIFAttack = init;
                break;
            case 5:
                this.AIFEvadeTarget = init;
                break;
            case 15:
                this.DIFDuration = init;
                break;
            case 24:
                this.DIFWhileTargetNotInRange = init;
                break;
            case 21:
                this.DIFWhileTargetInRange = init;
                break;
            case 17:
                this.DIFWhileHealth = init;
                break;
            case 20:
                this.DIFWhileNotHealth = init;
                break;
            default:
                return false;
        }

        return true;
    }

    /// <summary>
    /// Same id table as SetInitForward. A null tick delegate makes TickAgent call
    /// sender.ActiveAgent.Tick for that id.
    /// </summary>
    public override bool SetTickForward(int id, Behave.Runtime.TickForward tick)
    {
        switch (id)
        {
            case 11:
                this.ATFStop = tick;
                break;
            case 10:
                this.ATFStartAnimation = tick;
                break;
            case 12:
                this.ATFWait = tick;
                break;
            case 13:
                this.ATFWalkRandomDir = tick;
                break;
            case 8:
                this.ATFSeekTarget = tick;
                break;
            case 2:
                this.ATFAttack = tick;
                break;
            case 5:
                this.ATFEvadeTarget = tick;
                break;
            case 15:
                this.DTFDuration = tick;
                break;
            case 24:
                this.DTFWhileTargetNotInRange = tick;
                break;
            case 21:
                this.DTFWhileTargetInRange = tick;
                break;
            case 17:
                this.DTFWhileHealth = tick;
                break;
            case 20:
                this.DTFWhileNotHealth = tick;
                break;
            default:
                return false;
        }

        return true;
    }

    /// <summary>
    /// Same id table again. A null reset delegate makes ResetAgent call sender.ActiveAgent.Reset
    /// for that id.
    /// </summary>
    public override bool SetResetForward(int id, Behave.Runtime.ResetForward reset)
    {
        switch (id)
        {
            case 11:
                this.ARFStop = reset;
                break;
            case 10:
                this.ARFStartAnimation = reset;
                break;
            case 12:
                this.ARFWait = reset;
                break;
            case 13:
                this.ARFWalkRandomDir = reset;
                break;
            case 8:
                this.ARFSeekTarget = reset;
                break;
            case 2:
                this.ARFAttack = reset;
                break;
            case 5:
                this.ARFEvadeTarget = reset;
                break;
            case 15:
                this.DRFDuration = reset;
                break;
            case 24:
                this.DRFWhileTargetNotInRange = reset;
                break;
            case 21:
                this.DRFWhileTargetInRange = reset;
                break;
            case 17:
                this.DRFWhileHealth = reset;
                break;
            case 20:
                this.DRFWhileNotHealth = reset;
                break;
            default:
                return false;
        }

        return true;
    }

    /// <summary>
    /// A null target is ignored. Otherwise each of the twelve ids is paired with its name and
    /// passed, in the order listed, to the three-argument overload.
    /// </summary>
    public override void ReflectForwards(object target)
    {
        if (target == null)
        {
            return;
        }

        this.ReflectForwards(target, 11, "StopAction");
        this.ReflectForwards(target, 10, "StartAnimationAction");
        this.ReflectForwards(target, 12, "WaitAction");
        this.ReflectForwards(target, 13, "WalkRandomDirAction");
        this.ReflectForwards(target, 8, "SeekTargetAction");
        this.ReflectForwards(target, 2, "AttackAction");
        this.ReflectForwards(target, 5, "EvadeTargetAction");
        this.ReflectForwards(target, 15, "DurationDecorator");
        this.ReflectForwards(target, 24, "WhileTargetNotInRangeDecorator");
        this.ReflectForwards(target, 21, "WhileTargetInRangeDecorator");
        this.ReflectForwards(target, 17, "WhileHealthDecorator");
        this.ReflectForwards(target, 20, "WhileNotHealthDecorator");
    }

    /// <summary>
    /// Root sequence over Tick1 and Tick3, resumed at idx0. When a child succeeds, idx0 advances
    /// but the node returns Running, so the next child runs on the following tick. Example: on tick
    /// 1, Tick1 succeeds, idx0 becomes 1 and the result is Running; on tick 2, Tick3 succeeds, idx0
    /// becomes 2, Reset0 runs and the result is Success. A Failure from either child resets the
    /// whole sequence and fails it.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick0(Behave.Runtime.Tree sender)
    {
        this.rst0 = true;
        this.SetActiveComponent(0);
        Behave.Runtime.BehaveResult result0;
        switch (this.idx0)
        {
            case 0:
                result0 = this.Tick1(sender);
                break;
            case 1:
                result0 = this.Tick3(sender);
                break;
            // An idx0 outside 0 and 1 is treated as a sequence that has already finished.
            default:
                this.Reset0(sender);
                return Behave.Runtime.BehaveResult.Success;
        }

        switch (result0)
        {
            case Behave.Runtime.BehaveResult.Success:
                this.idx0++;
                if (this.idx0 >= 2)
                {
                    this.Reset0(sender);
                    return Behave.Runtime.BehaveResult.Success;
                }
                else
                {
                    return Behave.Runtime.BehaveResult.Running;
                }

            case Behave.Runtime.BehaveResult.Failure:
                this.Reset0(sender);
                return Behave.Runtime.BehaveResult.Failure;
            default:
                return Behave.Runtime.BehaveResult.Running;
        }
    }

    /// <summary>
    /// Resets both children even if only the first one ran; the second one's rst flag makes its
    /// reset a no-op.
    /// </summary>
    private void Reset0(Behave.Runtime.Tree sender)
    {
        if (this.rst0 == false)
        {
            return;
        }

        this.idx0 = 0;
        this.Reset1(sender);
        this.Reset3(sender);
        this.rst0 = false;
    }

    /// <summary>
    /// Decorator node 1. Ticks decorator 24 with float 10 and, depending on its result, runs ref2
    /// through Tick2.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick1(Behave.Runtime.Tree sender)
    {
        this.rst1 = true;
        this.SetActiveComponent(1);
        Behave.Runtime.BehaveResult value2 = sender.TickAgent(24, this.init1, sender, string.Empty, 10f);
        // Recorded on sender after the decorator has been ticked, whatever its result.
        sender.LastTickedDecorator = 24;
        switch (value2)
        {
            // When the decorator succeeds, the child's final result becomes this node's result. A
            // child that is still running keeps the node Running and clears init1, so the init
            // forward is not called again.
            case Behave.Runtime.BehaveResult.Success:
                {
                    switch (this.Tick2(sender))
                    {
                        case Behave.Runtime.BehaveResult.Success:
                            this.Reset1(sender);
                            return Behave.Runtime.BehaveResult.Success;
                        case Behave.Runtime.BehaveResult.Failure:
                            this.Reset1(sender);
                            return Behave.Runtime.BehaveResult.Failure;
                    }

                    this.init1 = false;
                    return Behave.Runtime.BehaveResult.Running;
                }

            // A failing decorator skips the child and reports Success, so the root sequence moves
            // on to Tick3 instead of failing.
            case Behave.Runtime.BehaveResult.Failure:
                {
                    this.Reset1(sender);
                    return Behave.Runtime.BehaveResult.Success;
                }

            // While the decorator stays Running, a child that has finished is reset and runs again
            // on the next tick. The node stays Running whatever the child returns, so it ends only
            // when the decorator succeeds or fails.
            default:
                {
                    switch (this.Tick2(sender))
                    {
                        case Behave.Runtime.BehaveResult.Success:
                            {
                                this.Reset2(sender);
                                break;
                            }

                        case Behave.Runtime.BehaveResult.Failure:
                            {
                                this.Reset2(sender);
                                break;
                            }
                    }

                    this.init1 = false;
                    return Behave.Runtime.BehaveResult.Running;
                }
        }
    }
    /// <summary>
    /// Resets decorator 24 through sender.ResetAgent with the same id and parameters that were used
    /// to tick it, then resets the child and sets init1 back to true.
    /// </summary>
    private void Reset1(Behave.Runtime.Tree sender)
    {
        if (this.rst1 == false)
        {
            return;
        }

        this.init1 = true;
        sender.ResetAgent(24, sender, string.Empty, 10f);
        this.Reset2(sender);
        this.rst1 = false;
    }

    /// <summary>
    /// Ticks ref2 with sender's agent and data, and passes sender on as ref2's sender. A finished
    /// result resets ref2 so it starts from the beginning next time.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick2(Behave.Runtime.Tree sender)
    {
        this.rst2 = true;
        this.SetActiveComponent(2);
        Behave.Runtime.BehaveResult value4 = this.ref2.Tick(sender.ActiveAgent, sender, sender.ActiveData);
        switch (value4)
        {
            case Behave.Runtime.BehaveResult.Success:
                this.Reset2(sender);
                return Behave.Runtime.BehaveResult.Success;
            case Behave.Runtime.BehaveResult.Failure:
                this.Reset2(sender);
                return Behave.Runtime.BehaveResult.Failure;
            default:
                return Behave.Runtime.BehaveResult.Running;
        }
    }

    /// <summary>
    /// Resets ref2 only if Tick2 has run since the last reset.
    /// </summary>
    private void Reset2(Behave.Runtime.Tree sender)
    {
        if (this.rst2 == false)
        {
            return;
        }

        this.ref2.Reset(sender.ActiveAgent, sender, sender.ActiveData);
        this.rst2 = false;
    }

    /// <summary>
    /// Same pattern as Tick1, with decorator 21 (float 10) guarding the inner sequence Tick4. A
    /// failing decorator 21 also reports Success, which ends the root sequence with Success.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick3(Behave.Runtime.Tree sender)
    {
        this.rst3 = true;
        this.SetActiveComponent(3);
        Behave.Runtime.BehaveResult value6 = sender.TickAgent(21, this.init3, sender, string.Empty, 10f);
        sender.LastTickedDecorator = 21;
        switch (value6)
        {
            case Behave.Runtime.BehaveResult.Success:
                {
                    switch (this.Tick4(sender))
                    {
                        case Behave.Runtime.BehaveResult.Success:
                            this.Reset3(sender);
                            return Behave.Runtime.BehaveResult.Success;
                        case Behave.Runtime.BehaveResult.Failure:
                            this.Reset3(sender);
                            return Behave.Runtime.BehaveResult.Failure;
                    }

                    this.init3 = false;
                    return Behave.Runtime.BehaveResult.Running;
                }

            case Behave.Runtime.BehaveResult.Failure:
                {
                    this.Reset3(sender);
                    return Behave.Runtime.BehaveResult.Success;
                }

            default:
                {
                    switch (this.Tick4(sender))
                    {
                        case Behave.Runtime.BehaveResult.Success:
                            {
                                this.Reset4(sender);
                                break;
                            }

                        case Behave.Runtime.BehaveResult.Failure:
                            {
                                this.Reset4(sender);
                                break;
                            }
                    }

                    this.init3 = false;
                    return Behave.Runtime.BehaveResult.Running;
                }
        }
    }

    /// <summary>
    /// Resets decorator 21 with its tick parameters, then the inner sequence, and sets init3 back
    /// to true.
    /// </summary>
    private void Reset3(Behave.Runtime.Tree sender)
    {
        if (this.rst3 == false)
        {
            return;
        }

        this.init3 = true;
        sender.ResetAgent(21, sender, string.Empty, 10f);
        this.Reset4(sender);
        this.rst3 = false;
    }

    /// <summary>
    /// Inner sequence over Tick5 and Tick7 that steps the same way as Tick0. idx4 0 runs Tick5 and
    /// 1 runs Tick7. A Success from the first child returns Running before the second child is
    /// tried on the next tick.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick4(Behave.Runtime.Tree sender)
    {
        this.rst4 = true;
        this.SetActiveComponent(4);
        Behave.Runtime.BehaveResult result8;
        switch (this.idx4)
        {
            case 0:
                result8 = this.Tick5(sender);
                break;
            case 1:
                result8 = this.Tick7(sender);
                break;
            default:
                this.Reset4(sender);
                return Behave.Runtime.BehaveResult.Success;
        }

        switch (result8)
        {
            case Behave.Runtime.BehaveResult.Success:
                this.idx4++;
                if (this.idx4 >= 2)
                {
                    this.Reset4(sender);
                    return Behave.Runtime.BehaveResult.Success;
                }
                else
                {
                    return Behave.Runtime.BehaveResult.Running;
                }

            case Behave.Runtime.BehaveResult.Failure:
                this.Reset4(sender);
                return Behave.Runtime.BehaveResult.Failure;
            default:
                return Behave.Runtime.BehaveResult.Running;
        }
    }

    /// <summary>
    /// Puts idx4 back to 0 and resets both children; each child's rst flag skips a child that has
    /// not run.
    /// </summary>
    private void Reset4(Behave.Runtime.Tree sender)
    {
        if (this.rst4 == false)
        {
            return;
        }

        this.idx4 = 0;
        this.Reset5(sender);
        this.Reset7(sender);
        this.rst4 = false;
    }

    /// <summary>
    /// Decorator 17 with float 0.1 guards ref6. A failing decorator skips ref6 with Success, so the
    /// inner sequence goes on to Tick7.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick5(Behave.Runtime.Tree sender)
    {
        this.rst5 = true;
        this.SetActiveComponent(5);
        // init5 is passed so the init forward of decorator 17 runs only on this node's first tick
        // after Reset5.
        Behave.Runtime.BehaveResult value10 = sender.TickAgent(17, this.init5, sender, string.Empty, 0.1f);
        sender.LastTickedDecorator = 17;
        switch (value10)
        {
            case Behave.Runtime.BehaveResult.Success:
                {
                    switch (this.Tick6(sender))
                    {
                        case Behave.Runtime.BehaveResult.Success:
                            this.Reset5(sender);
                            return Behave.Runtime.BehaveResult.Success;
                        case Behave.Runtime.BehaveResult.Failure:
                            this.Reset5(sender);
                            return Behave.Runtime.BehaveResult.Failure;
                    }

                    this.init5 = false;
                    return Behave.Runtime.BehaveResult.Running;
                }

            case Behave.Runtime.BehaveResult.Failure:
                {
                    this.Reset5(sender);
                    return Behave.Runtime.BehaveResult.Success;
                }

            default:
                {
                    switch (this.Tick6(sender))
                    {
                        case Behave.Runtime.BehaveResult.Success:
                            {
                                this.Reset6(sender);
                                break;
                            }

                        case Behave.Runtime.BehaveResult.Failure:
                            {
                                this.Reset6(sender);
                                break;
                            }
                    }

                    this.init5 = false;
                    return Behave.Runtime.BehaveResult.Running;
                }
        }
    }

    /// <summary>
    /// Resets decorator 17 with its tick parameters, then ref6, and sets init5 back to true.
    /// </summary>
    private void Reset5(Behave.Runtime.Tree sender)
    {
        if (this.rst5 == false)
        {
            return;
        }

        this.init5 = true;
        sender.ResetAgent(17, sender, string.Empty, 0.1f);
        this.Reset6(sender);
        this.rst5 = false;
    }

    /// <summary>
    /// Same as Tick2 for ref6. A Success or Failure resets ref6 before it is returned.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick6(Behave.Runtime.Tree sender)
    {
        this.rst6 = true;
        this.SetActiveComponent(6);
        Behave.Runtime.BehaveResult value12 = this.ref6.Tick(sender.ActiveAgent, sender, sender.ActiveData);
        switch (value12)
        {
            case Behave.Runtime.BehaveResult.Success:
                this.Reset6(sender);
                return Behave.Runtime.BehaveResult.Success;
            case Behave.Runtime.BehaveResult.Failure:
                this.Reset6(sender);
                return Behave.Runtime.BehaveResult.Failure;
            default:
                return Behave.Runtime.BehaveResult.Running;
        }
    }

    /// <summary>
    /// Resets ref6 only if Tick6 has run since the last reset.
    /// </summary>
    private void Reset6(Behave.Runtime.Tree sender)
    {
        if (this.rst6 == false)
        {
            return;
        }

        this.ref6.Reset(sender.ActiveAgent, sender, sender.ActiveData);
        this.rst6 = false;
    }

    /// <summary>
    /// Decorator 20 with float 0.1 guards ref8. As in the other decorator nodes, decorator Failure
    /// becomes Success, and decorator Running keeps restarting ref8 each time it finishes.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick7(Behave.Runtime.Tree sender)
    {
        this.rst7 = true;
        this.SetActiveComponent(7);
        Behave.Runtime.BehaveResult value14 = sender.TickAgent(20, this.init7, sender, string.Empty, 0.1f);
        sender.LastTickedDecorator = 20;
        switch (value14)
        {
            case Behave.Runtime.BehaveResult.Success:
                {
                    switch (this.Tick8(sender))
                    {
                        case Behave.Runtime.BehaveResult.Success:
                            this.Reset7(sender);
                            return Behave.Runtime.BehaveResult.Success;
                        case Behave.Runtime.BehaveResult.Failure:
                            this.Reset7(sender);
                            return Behave.Runtime.BehaveResult.Failure;
                    }

                    this.init7 = false;
                    return Behave.Runtime.BehaveResult.Running;
                }

            case Behave.Runtime.BehaveResult.Failure:
                {
                    this.Reset7(sender);
                    return Behave.Runtime.BehaveResult.Success;
                }

            default:
                {
                    switch (this.Tick8(sender))
                    {
                        case Behave.Runtime.BehaveResult.Success:
                            {
                                this.Reset8(sender);
                                break;
                            }

                        case Behave.Runtime.BehaveResult.Failure:
                            {
                                this.Reset8(sender);
                                break;
                            }
                    }

                    this.init7 = false;
                    return Behave.Runtime.BehaveResult.Running;
                }
        }
    }

    /// <summary>
    /// Resets decorator 20 with its tick parameters, then ref8, and sets init7 back to true.
    /// </summary>
    private void Reset7(Behave.Runtime.Tree sender)
    {
        if (this.rst7 == false)
        {
            return;
        }

        this.init7 = true;
        sender.ResetAgent(20, sender, string.Empty, 0.1f);
        this.Reset8(sender);
        this.rst7 = false;
    }

    /// <summary>
    /// Same as Tick2 for ref8, the last node of the tree.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick8(Behave.Runtime.Tree sender)
    {
        this.rst8 = true;
        this.SetActiveComponent(8);
        Behave.Runtime.BehaveResult value16 = this.ref8.Tick(sender.ActiveAgent, sender, sender.ActiveData);
        switch (value16)
        {
            case Behave.Runtime.BehaveResult.Success:
                this.Reset8(sender);
                return Behave.Runtime.BehaveResult.Success;
            case Behave.Runtime.BehaveResult.Failure:
                this.Reset8(sender);
                return Behave.Runtime.BehaveResult.Failure;
            default:
                return Behave.Runtime.BehaveResult.Running;
        }
    }

    /// <summary>
    /// Resets ref8 only if Tick8 has run since the last reset.
    /// </summary>
    private void Reset8(Behave.Runtime.Tree sender)
    {
        if (this.rst8 == false)
        {
            return;
        }

        this.ref8.Reset(sender.ActiveAgent, sender, sender.ActiveData);
        this.rst8 = false;
    }
}
