/*
 * Runs a fixed behaviour tree for one agent: a root sequence runs a stop action and then a
 * priority select between two attack sequences, and the second of those ends with an
 * IfRandomDecorator wrapped around a referenced tree. Each Tick walks down the numbered TickN
 * methods, which keep their progress in idx, init and rst fields, so a node that returns Running
 * resumes at the same child on the next tick. The ResetN methods clear that progress from the top
 * down. Leaves never act directly: they call TickAgent and ResetAgent on the sender tree, which
 * runs a registered forward delegate for the id or falls back to the agent. A Reset that arrives
 * while a tick is running is deferred until that tick returns.
 */
using Behave.Runtime;

// ide.behave Generated Tree Container Class
public class BTBehaviourLibraryPetsT63 : Behave.Runtime.Tree
{
    
    /// <summary>
    /// Float argument of the leaf call now running in TickAgent or ResetAgent, readable through
    /// ActiveFloatParameter; TickAgent sets it back to 0 when it returns.
    /// </summary>
    private float activeFloatParameter;
    /// <summary>
    /// Agent and data are stored only while Tick or Reset is running and are set back to null
    /// before either returns, so outside those calls both read as null.
    /// </summary>
    private Behave.Runtime.IAgent activeAgent;
    private object activeData;
    /// <summary>
    /// Set by SetActiveComponent: it holds ref10 while node 10 is active and is null for every
    /// other node.
    /// </summary>
    private Behave.Runtime.Tree activeReferenceTree;
    /// <summary>
    /// Taken from Behave.Runtime.Resources.Time at the start of every Tick.
    /// </summary>
    private float lastTickTime;
    /// <summary>
    /// Shared by the LastTickedAction and LastTickedDecorator setters, so it holds whichever id was
    /// set most recently, action or decorator.
    /// </summary>
    private int lastTicked;
    /// <summary>
    /// tickActive is true only inside Tick; while it is set, Reset just raises resetRequest, and
    /// Tick runs the real reset once the root returns.
    /// </summary>
    private bool tickActive;
    private bool resetRequest;
    /// <summary>
    /// Init flag of the TickAgent call now running, as passed in by the calling leaf.
    /// </summary>
    private bool init;
    /// <summary>
    /// Forward delegates per id. AIF and DIF fields run only on a leaf's first tick, ATF and DTF
    /// fields run on every tick, and ARF and DRF fields run on reset; a null field makes TickAgent
    /// or ResetAgent fall back to the agent.
    /// </summary>
    private Behave.Runtime.TickForward AIFStop;
    private Behave.Runtime.TickForward ATFStop;
    private Behave.Runtime.ResetForward ARFStop;
    private Behave.Runtime.TickForward AIFStartAnimation;
    private Behave.Runtime.TickForward ATFStartAnimation;
    private Behave.Runtime.ResetForward ARFStartAnimation;
    private Behave.Runtime.TickForward AIFEvadeTarget;
    private Behave.Runtime.TickForward ATFEvadeTarget;
    private Behave.Runtime.ResetForward ARFEvadeTarget;
    private Behave.Runtime.TickForward AIFAttack;
    private Behave.Runtime.TickForward ATFAttack;
    private Behave.Runtime.ResetForward ARFAttack;
    private Behave.Runtime.TickForward DIFDuration;
    private Behave.Runtime.TickForward DTFDuration;
    private Behave.Runtime.ResetForward DRFDuration;
    private Behave.Runtime.TickForward DIFIfRandom;
    private Behave.Runtime.TickForward DTFIfRandom;
    private Behave.Runtime.ResetForward DRFIfRandom;
    
    /// <summary>
    /// -1 means no node has been entered yet; otherwise it holds the number of the TickN node
    /// entered most recently.
    /// </summary>
    private int activeComponent = -1;
    /// <summary>
    /// -1 except while TickAgent or ResetAgent is handling a call.
    /// </summary>
    private int activeID = -1;
    private string activeStringParameter = string.Empty;
    private BLBehaviourLibraryPets.ContextType activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
    private BLBehaviourLibraryPets.ActionType lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
    private BLBehaviourLibraryPets.DecoratorType lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
    /// <summary>
    /// Next child of the root sequence: 0 is the Stop leaf and 1 is the select. It goes back to 0
    /// on every root success, failure or reset.
    /// </summary>
    private int idx0;
    /// <summary>
    /// Each rstN flag becomes true when node N is ticked and false when it is reset, so ResetN
    /// returns at once for a node untouched since its last reset and makes no agent calls.
    /// </summary>
    private bool rst0; // Sequence SPIDER/SpiderAttack
    private bool rst1; // Stop
    /// <summary>
    /// Each initN flag is true when the next tick of leaf N starts a new run. It is passed to
    /// TickAgent, which runs the init forward only when the flag is true.
    /// </summary>
    private bool init1 = true; // Stop
    /// <summary>
    /// Holds the chosen branch, 3 or 6, while the select is running, and 0 after a reset.
    /// </summary>
    private int idx2;
    private bool rst2; // Select
    private bool init2 = true; // Select
    /// <summary>
    /// Child index of the first attack sequence: 0 is the attack1 animation and 1 is the attack.
    /// </summary>
    private int idx3;
    private bool rst3; // Sequence
    private bool rst4; // StartAnimationAction
    private bool init4 = true; // StartAnimationAction
    private bool rst5; // AttackAction
    private bool init5 = true; // AttackAction
    /// <summary>
    /// Child index of the second attack sequence: 0 is the attack2 animation, 1 is the attack and 2
    /// is the decorator.
    /// </summary>
    private int idx6;
    private bool rst6; // Sequence
    private bool rst7; // StartAnimationAction
    private bool init7 = true; // StartAnimationAction
    private bool rst8; // AttackAction
    private bool init8 = true; // AttackAction
    private bool rst9; // IfRandomDecorator
    private bool init9 = true; // IfRandomDecorator
    private bool rst10; // Tree Reference
    
    // Tree Reference References
    private BTBehaviourLibraryPetsT70 ref10 = new BTBehaviourLibraryPetsT70();
    
    /// <summary>
    /// Restores every field default, initialises the runtime core, and then calls base.Init with
    /// the agent. Forward binding from the agent comes last, and only when reflectAgent is true.
    /// </summary>
    internal BTBehaviourLibraryPetsT63(Behave.Runtime.IAgent agent, bool reflectAgent)
    {
        activeComponent = -1;
        activeID = -1;
        activeStringParameter = string.Empty;
        activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
        lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
        lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
        init1 = true;
        init2 = true;
        init4 = true;
        init5 = true;
        init7 = true;
        init8 = true;
        init9 = true;
        ref10 = new BTBehaviourLibraryPetsT70();
        Behave.Runtime.Core.Init();
        base.Init(agent);
        if (reflectAgent)
        {
            ReflectForwards(agent);
        }
    }
    
    /// <summary>
    /// Same as the two-argument constructor with reflectAgent set to true, so forwards are bound
    /// from the agent.
    /// </summary>
    internal BTBehaviourLibraryPetsT63(Behave.Runtime.IAgent agent) : 
            this(agent, true)
    {
    }
    
    /// <summary>
    /// Runs only Core.Init. Field initialisers still apply, but base.Init and ReflectForwards are
    /// not called.
    /// </summary>
    internal BTBehaviourLibraryPetsT63()
    {
        Behave.Runtime.Core.Init();
    }
    
    public override System.Type LibraryActions
    {
        get
        {
            return typeof(BLBehaviourLibraryPets.ActionType);
        }
    }

    /// <summary>
    /// Write-only. Any int is cast to ContextType and stored as it is, and Reset sets it back to
    /// Unknown.
    /// </summary>
    public override int ActiveContext
    {
        set
        {
            activeContext = ((BLBehaviourLibraryPets.ContextType)(value));
        }
    }
    
    public override float Frequency
    {
        get
        {
            return 3F;
        }
    }

    public override string ActiveStringParameter
    {
        get
        {
            return activeStringParameter;
        }
    }
    
    public override float ActiveFloatParameter
    {
        get
        {
            return activeFloatParameter;
        }
    }
    
    public override Behave.Runtime.IAgent ActiveAgent
    {
        get
        {
            return activeAgent;
        }
    }
    
    public override object ActiveData
    {
        get
        {
            return activeData;
        }
    }

    /// <summary>
    /// Each action leaf calls this on the sender right after its TickAgent call, and the setter
    /// copies the id into lastTicked as well.
    /// </summary>
    public override int LastTickedAction
    {
        set
        {
            lastTickedAction = ((BLBehaviourLibraryPets.ActionType)(value));
            lastTicked = ((int)(lastTickedAction));
        }
    }
    
    /// <summary>
    /// Decorator leaves set this, and it overwrites the same lastTicked field that LastTickedAction
    /// uses.
    /// </summary>
    public override int LastTickedDecorator
    {
        set
        {
            lastTickedDecorator = ((BLBehaviourLibraryPets.DecoratorType)(value));
            lastTicked = ((int)(lastTickedDecorator));
        }
    }

    public override string Name
    {
        get
        {
            return "SPIDER/SpiderAttack";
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
            return activeComponent;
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
            return null;
        }
    }

    /// <summary>
    /// Always reports true; the setter ignores the value it is given.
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
    /// Node numbers match the TickN methods. Only node 10 has a referenced tree, so entering any
    /// other node clears activeReferenceTree.
    /// </summary>
    private void SetActiveComponent(int id)
    {
        activeComponent = id;
        switch (id)
        {
            case 10:
                activeReferenceTree = ref10;
                break;
            default:
                activeReferenceTree = null;
                break;
        }
    }
    
    /// <summary>
    /// Stores the agent and data for the leaves to read, ticks the root with the caller's sender,
    /// and then clears them again. Example: a forward that calls Reset during this tick only sets
    /// resetRequest, and the real reset runs after Tick0 returns with the same agent, sender and
    /// data. The caller still receives the tick result that was computed before the reset.
    /// </summary>
    public override Behave.Runtime.BehaveResult Tick(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        tickActive = true;
        this.activeAgent = agent;
        this.activeData = data;
        this.lastTickTime = Behave.Runtime.Resources.Time;
        Behave.Runtime.BehaveResult result = Tick0(sender);
        this.activeData = null;
        this.activeAgent = null;
        tickActive = false;
        if (resetRequest)
        {
            // tickActive is already false at this point, so this Reset call goes ahead instead of
            // being deferred again.
            Reset(agent, sender, data);
        }
        return result;
    }
    
    /// <summary>
    /// Inside a tick this only records the request; Tick carries it out later.
    /// </summary>
    public override void Reset(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        if (tickActive)
        {
            resetRequest = true;
            return;
        }
        resetRequest = false;
        // The agent and data are set so that leaf ResetAgent calls made during Reset0 see them, in
        // the same way they do during a tick.
        this.activeAgent = agent;
        this.activeData = data;
        Reset0(sender);
        this.activeData = null;
        this.activeAgent = null;
        // Clears the last-ticked ids and the context after the tree reset. These fields are set
        // directly, so lastTicked keeps its value.
        this.lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
        this.lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
        this.activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
    }
    
    /// <summary>
    /// Runs one leaf for the given id, storing the id, init flag and arguments so delegates can
    /// read them through the Active properties. Each case tries three steps in order. When init is
    /// true and an init forward exists, a Failure from it ends the call, and any other result is
    /// ignored. Next, a tick forward's result is returned if one exists. Otherwise the agent
    /// decides. Example: id 20 with init true, an init forward that returns Success and no tick
    /// forward gives the result of sender.ActiveAgent.Tick.
    /// </summary>
    public override Behave.Runtime.BehaveResult TickAgent(int id, bool init, Behave.Runtime.Tree sender, string stringParameter, float floatParameter)
    {
        Behave.Runtime.BehaveResult result = Behave.Runtime.BehaveResult.Success;
        this.activeID = id;
        this.init = init;
        this.activeStringParameter = stringParameter;
        this.activeFloatParameter = floatParameter;
        switch (id)
        {
            default:
            {
                // An id with no case logs an error and returns Failure without calling any
                // delegate or the agent.
                Behave.Runtime.Resources.LogError(string.Concat("Tree evaluation error: Invalid ID: ", id));
                result = Behave.Runtime.BehaveResult.Failure;
                break;
            }
            case 20:
            {
                if (((init && (AIFStartAnimation != null)) 
                            && (AIFStartAnimation(sender) == Behave.Runtime.BehaveResult.Failure)))
                {
                    result = Behave.Runtime.BehaveResult.Failure;
                }
                else if ((ATFStartAnimation != null))
                {
                    result = ATFStartAnimation(sender);
                }
                else
                {
                    // Falls back to the agent stored on the sender tree; for a sender of this
                    // class, that is the agent set at the start of Tick.
                    result = sender.ActiveAgent.Tick(sender);
                }
                break;
            }
            case 22:
            {
                if (((init && (AIFStop != null)) 
                            && (AIFStop(sender) == Behave.Runtime.BehaveResult.Failure)))
                {
                    result = Behave.Runtime.BehaveResult.Failure;
                }
                else if ((ATFStop != null))
                {
                    result = ATFStop(sender);
                }
                else
                {
                    result = sender.ActiveAgent.Tick(sender);
                }
                break;
            }
            case 1:
            {
                if (((init && (AIFAttack != null)) 
                            && (AIFAttack(sender) == Behave.Runtime.BehaveResult.Failure)))
                {
                    result = Behave.Runtime.BehaveResult.Failure;
                }
                else if ((ATFAttack != null))
                {
                    result = ATFAttack(sender);
                }
                else
                {
                    result = sender.ActiveAgent.Tick(sender);
                }
                break;
            }
            case 9:
            {
                if (((init && (AIFEvadeTarget != null)) 
                            && (AIFEvadeTarget(sender) == Behave.Runtime.BehaveResult.Failure)))
                {
                    result = Behave.Runtime.BehaveResult.Failure;
                }
                else if ((ATFEvadeTarget != null))
                {
                    result = ATFEvadeTarget(sender);
                }
                else
                {
                    result = sender.ActiveAgent.Tick(sender);
                }
                break;
            }
            case 28:
            {
                if (((init && (DIFDuration != null)) 
                            && (DIFDuration(sender) == Behave.Runtime.BehaveResult.Failure)))
                {
                    result = Behave.Runtime.BehaveResult.Failure;
                }
                else if ((DTFDuration != null))
                {
                    result = DTFDuration(sender);
                }
                else
                {
                    result = sender.ActiveAgent.Tick(sender);
                }
                break;
            }
            case 33:
            {
                if (((init && (DIFIfRandom != null)) 
                            && (DIFIfRandom(sender) == Behave.Runtime.BehaveResult.Failure)))
                {
                    result = Behave.Runtime.BehaveResult.Failure;
                }
                else if ((DTFIfRandom != null))
                {
                    result = DTFIfRandom(sender);
                }
                else
                {
                    result = sender.ActiveAgent.Tick(sender);
                }
                break;
            }
        }
        // Clears the per-call fields on every path, so the Active properties report nothing
        // between leaf calls.
        this.activeID = -1;
        this.activeStringParameter = string.Empty;
        this.activeFloatParameter = 0;
        return result;
    }
    
    /// <summary>
    /// Resets one leaf. A registered reset forward replaces the agent's Reset for that id. An id
    /// with no case, or with no forward, falls through to sender.ActiveAgent.Reset. When a forward
    /// runs, the method returns right away after clearing activeID.
    /// </summary>
    public override void ResetAgent(int id, Behave.Runtime.Tree sender, string stringParameter, float floatParameter)
    {
        activeID = id;
        activeStringParameter = stringParameter;
        activeFloatParameter = floatParameter;
        switch (id)
        {
            case 20:
            {
                if ((this.ARFStartAnimation != null))
                {
                    this.ARFStartAnimation(sender);
                    this.activeID = -1;
                    return;
                }
                break;
            }
            case 22:
            {
                if ((this.ARFStop != null))
                {
                    this.ARFStop(sender);
                    this.activeID = -1;
                    return;
                }
                break;
            }
            case 1:
            {
                if ((this.ARFAttack != null))
                {
                    this.ARFAttack(sender);
                    this.activeID = -1;
                    return;
                }
                break;
            }
            case 9:
            {
                if ((this.ARFEvadeTarget != null))
                {
                    this.ARFEvadeTarget(sender);
                    this.activeID = -1;
                    return;
                }
                break;
            }
            case 28:
            {
                if ((this.DRFDuration != null))
                {
                    this.DRFDuration(sender);
                    this.activeID = -1;
                    return;
                }
                break;
            }
            case 33:
            {
                if ((this.DRFIfRandom != null))
                {
                    this.DRFIfRandom(sender);
                    this.activeID = -1;
                    return;
                }
                break;
            }
        }
        sender.ActiveAgent.Reset(sender);
        this.activeID = -1;
        this.activeStringParameter = string.Empty;
        this.activeFloatParameter = 0F;
    }
    
    /// <summary>
    /// Registers or replaces the init forward for an action or decorator id and returns true.
    /// Passing null removes the init step for that id. Ids with no case return false and change
    /// nothing.
    /// </summary>
    public override bool SetInitForward(int id, Behave.Runtime.TickForward init)
    {
        switch (id)
        {
            case 20:
            {
                this.AIFStartAnimation = init;
                break;
            }
            case 22:
            {
                this.AIFStop = init;
                break;
            }
            case 1:
            {
                this.AIFAttack = init;
                break;
            }
            case 9:
            {
                this.AIFEvadeTarget = init;
                break;
            }
            case 28:
            {
                this.DIFDuration = init;
                break;
            }
            case 33:
            {
                this.DIFIfRandom = init;
                break;
            }
            default:
            {
                return false;
            }
        }
        return true;
    }
    
    /// <summary>
    /// Same id table as SetInitForward. The tick forward replaces the agent's Tick for that id, and
    /// null restores the agent fallback.
    /// </summary>
    public override bool SetTickForward(int id, Behave.Runtime.TickForward tick)
    {
        switch (id)
        {
            case 20:
            {
                this.ATFStartAnimation = tick;
                break;
            }
            case 22:
            {
                this.ATFStop = tick;
                break;
            }
            case 1:
            {
                this.ATFAttack = tick;
                break;
            }
            case 9:
            {
                this.ATFEvadeTarget = tick;
                break;
            }
            case 28:
            {
                this.DTFDuration = tick;
                break;
            }
            case 33:
            {
                this.DTFIfRandom = tick;
                break;
            }
            default:
            {
                return false;
            }
        }
        return true;
    }
    
    /// <summary>
    /// Same id table again. The reset forward replaces the agent's Reset in ResetAgent.
    /// </summary>
    public override bool SetResetForward(int id, Behave.Runtime.ResetForward reset)
    {
        switch (id)
        {
            case 20:
            {
                this.ARFStartAnimation = reset;
                break;
            }
            case 22:
            {
                this.ARFStop = reset;
                break;
            }
            case 1:
            {
                this.ARFAttack = reset;
                break;
            }
            case 9:
            {
                this.ARFEvadeTarget = reset;
                break;
            }
            case 28:
            {
                this.DRFDuration = reset;
                break;
            }
            case 33:
            {
                this.DRFIfRandom = reset;
                break;
            }
            default:
            {
                return false;
            }
        }
        return true;
    }
    
    /// <summary>
    /// A null target does nothing. Otherwise each id is passed to the base overload together with
    /// its action or decorator name, and these are the same ids that the dispatch switches use.
    /// </summary>
    public override void ReflectForwards(object target)
    {
        if ((target != null))
        {
            base.ReflectForwards(target, 22, "StopAction");
            base.ReflectForwards(target, 20, "StartAnimationAction");
            base.ReflectForwards(target, 9, "EvadeTargetAction");
            base.ReflectForwards(target, 1, "AttackAction");
            base.ReflectForwards(target, 28, "DurationDecorator");
            base.ReflectForwards(target, 33, "IfRandomDecorator");
        }
    }
    
    /// <summary>
    /// Root sequence. Example: first tick with idx0 0 and Stop returning Success makes idx0 1, and
    /// Tick0 recurses within the same tick to reach the select. If the select returns Running,
    /// later ticks start at idx0 1 and skip Stop. When the select succeeds, idx0 becomes 2, the
    /// root resets and returns Success.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick0(Behave.Runtime.Tree sender)
    {
        // Marks the root as ticked, so a later Reset0 does real work.
        this.rst0 = true;
        // Sequence: SPIDER/SpiderAttack
        SetActiveComponent(0);
        switch (idx0)
        {
            case 0:
            {
                Behave.Runtime.BehaveResult _r = Tick1(sender);
                switch (_r)
                {
                    case Behave.Runtime.BehaveResult.Success:
                    {
                        this.idx0 = (this.idx0 + 1);
                        if ((this.idx0 >= 2))
                        {
                            Reset0(sender);
                            return Behave.Runtime.BehaveResult.Success;
                        }
                        if ((this.idx0 == 1))
                        {
                            // Runs the next child within the same tick, so a successful Stop does
                            // not cost a tick.
                            return Tick0(sender);
                        }
                        return Behave.Runtime.BehaveResult.Running;
                    }
                    case Behave.Runtime.BehaveResult.Failure:
                    {
                        // A failing child resets the whole root, so the next tick starts again at
                        // Stop.
                        Reset0(sender);
                        return Behave.Runtime.BehaveResult.Failure;
                    }
                    default:
                    {
                        // Running leaves idx0 as it is, so the same child resumes on the next
                        // tick.
                        return Behave.Runtime.BehaveResult.Running;
                    }
                }
            }
            case 1:
            {
                Behave.Runtime.BehaveResult _r = Tick2(sender);
                switch (_r)
                {
                    case Behave.Runtime.BehaveResult.Success:
                    {
                        this.idx0 = (this.idx0 + 1);
                        if ((this.idx0 >= 2))
                        {
                            Reset0(sender);
                            return Behave.Runtime.BehaveResult.Success;
                        }
                        if ((this.idx0 == 1))
                        {
                            return Tick0(sender);
                        }
                        return Behave.Runtime.BehaveResult.Running;
                    }
                    case Behave.Runtime.BehaveResult.Failure:
                    {
                        Reset0(sender);
                        return Behave.Runtime.BehaveResult.Failure;
                    }
                    default:
                    {
                        return Behave.Runtime.BehaveResult.Running;
                    }
                }
            }
            // An index outside 0 to 1 is treated as a finished sequence: the root resets and
            // reports Success.
            default:
            {
                Reset0(sender);
                return Behave.Runtime.BehaveResult.Success;
            }
        }
    }
    
    /// <summary>
    /// Resets both children in any case; each child's own rst flag skips the one that was never
    /// ticked.
    /// </summary>
    private void Reset0(Behave.Runtime.Tree sender)
    {
        if ((this.rst0 == false))
        {
            return;
        }
        this.idx0 = 0;
        Reset1(sender);
        Reset2(sender);
        this.rst0 = false;
    }
    
    /// <summary>
    /// Action leaf for id 22. The result comes from the sender's TickAgent, and the leaf resets
    /// itself whenever that result is final.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick1(Behave.Runtime.Tree sender)
    {
        this.rst1 = true;
        // Action: StopAction
        SetActiveComponent(1);
        Behave.Runtime.BehaveResult _r = sender.TickAgent(22, this.init1, sender, string.Empty, 0F);
        sender.LastTickedAction = 22;
        // init1 stays false only while the action is Running, so the init forward runs only on the
        // first tick of each run.
        this.init1 = (_r != Behave.Runtime.BehaveResult.Running);
        if ((_r == Behave.Runtime.BehaveResult.Success))
        {
            // The leaf resets as soon as it finishes, so ResetAgent for id 22, and any reset
            // forward, runs after every Success or Failure as well as on outside resets.
            Reset1(sender);
            return Behave.Runtime.BehaveResult.Success;
        }
        else
        {
            if ((_r == Behave.Runtime.BehaveResult.Failure))
            {
                Reset1(sender);
                return Behave.Runtime.BehaveResult.Failure;
            }
            else
            {
                return Behave.Runtime.BehaveResult.Running;
            }
        }
    }
    
    /// <summary>
    /// Sets init1 back to true before telling the sender to reset id 22, so the next tick starts a
    /// new run.
    /// </summary>
    private void Reset1(Behave.Runtime.Tree sender)
    {
        if ((this.rst1 == false))
        {
            return;
        }
        this.init1 = true;
        sender.ResetAgent(22, sender, string.Empty, 0F);
        this.rst1 = false;
    }
    
    /// <summary>
    /// Priority select. The branch is chosen only when init2 is true, that is, on the first tick
    /// after a reset. While the chosen branch is Running, later ticks keep it and do not query
    /// priorities again.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick2(Behave.Runtime.Tree sender)
    {
        this.rst2 = true;
        // Select
        SetActiveComponent(2);
        if (this.init2)
        {
            // The agent's answer picks the branch. PriorityOutput1 sets idx2 to 3 and runs Tick3,
            // and PriorityOutput2 sets idx2 to 6 and runs Tick6. Any other value returns Failure
            // without ticking a branch.
            switch (((BLBehaviourLibraryPets.PriorityType)(sender.ActiveAgent.SelectTopPriority(sender, 0, 1, 0, 1))))
            {
                case BLBehaviourLibraryPets.PriorityType.PriorityOutput1:
                {
                    this.idx2 = 3;
                    break;
                }
                case BLBehaviourLibraryPets.PriorityType.PriorityOutput2:
                {
                    this.idx2 = 6;
                    break;
                }
                case BLBehaviourLibraryPets.PriorityType.Unknown:
                {
                    return Behave.Runtime.BehaveResult.Failure;
                }
                default:
                {
                    return Behave.Runtime.BehaveResult.Failure;
                }
            }
        }
        // If idx2 matches neither branch, _r stays Failure, so the select resets and fails.
        Behave.Runtime.BehaveResult _r = Behave.Runtime.BehaveResult.Failure;
        switch (this.idx2)
        {
            case 3:
            {
                _r = Tick3(sender);
                break;
            }
            case 6:
            {
                _r = Tick6(sender);
                break;
            }
        }
        switch (_r)
        {
            case Behave.Runtime.BehaveResult.Success:
            {
                Reset2(sender);
                return Behave.Runtime.BehaveResult.Success;
            }
            case Behave.Runtime.BehaveResult.Failure:
            {
                Reset2(sender);
                return Behave.Runtime.BehaveResult.Failure;
            }
            case Behave.Runtime.BehaveResult.Running:
            {
                // Clearing init2 here is what keeps the current branch on the next tick.
                this.init2 = false;
                return Behave.Runtime.BehaveResult.Running;
            }
            default:
            {
                return Behave.Runtime.BehaveResult.Failure;
            }
        }
    }
    
    /// <summary>
    /// Sets init2 back to true and idx2 to 0, then resets both branches, so the next tick asks for
    /// priorities again.
    /// </summary>
    private void Reset2(Behave.Runtime.Tree sender)
    {
        if ((this.rst2 == false))
        {
            return;
        }
        this.init2 = true;
        this.idx2 = 0;
        Reset3(sender);
        Reset6(sender);
        this.rst2 = false;
    }
    
    /// <summary>
    /// First attack sequence. Example: the attack1 animation succeeds, idx3 becomes 1, and Tick3
    /// recurses to run the attack in the same tick. When the attack succeeds, idx3 becomes 2, so
    /// the sequence resets and returns Success.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick3(Behave.Runtime.Tree sender)
    {
        this.rst3 = true;
        // Sequence
        SetActiveComponent(3);
        switch (idx3)
        {
            case 0:
            {
                Behave.Runtime.BehaveResult _r = Tick4(sender);
                switch (_r)
                {
                    case Behave.Runtime.BehaveResult.Success:
                    {
                        this.idx3 = (this.idx3 + 1);
                        if ((this.idx3 >= 2))
                        {
                            Reset3(sender);
                            return Behave.Runtime.BehaveResult.Success;
                        }
                        if ((this.idx3 == 1))
                        {
                            return Tick3(sender);
                        }
                        if ((this.idx3 == 2))
                        {
                            return Tick3(sender);
                        }
                        return Behave.Runtime.BehaveResult.Running;
                    }
                    case Behave.Runtime.BehaveResult.Failure:
                    {
                        Reset3(sender);
                        return Behave.Runtime.BehaveResult.Failure;
                    }
                    default:
                    {
                        // Running keeps idx3, so the same child resumes on the next tick.
                        return Behave.Runtime.BehaveResult.Running;
                    }
                }
            }
            case 1:
            {
                Behave.Runtime.BehaveResult _r = Tick5(sender);
                switch (_r)
                {
                    case Behave.Runtime.BehaveResult.Success:
                    {
                        this.idx3 = (this.idx3 + 1);
                        if ((this.idx3 >= 2))
                        {
                            Reset3(sender);
                            return Behave.Runtime.BehaveResult.Success;
                        }
                        if ((this.idx3 == 1))
                        {
                            return Tick3(sender);
                        }
                        if ((this.idx3 == 2))
                        {
                            return Tick3(sender);
                        }
                        return Behave.Runtime.BehaveResult.Running;
                    }
                    case Behave.Runtime.BehaveResult.Failure:
                    {
                        Reset3(sender);
                        return Behave.Runtime.BehaveResult.Failure;
                    }
                    default:
                    {
                        return Behave.Runtime.BehaveResult.Running;
                    }
                }
            }
            // An index outside 0 to 1 is treated as a finished sequence: it resets and reports
            // Success.
            default:
            {
                Reset3(sender);
                return Behave.Runtime.BehaveResult.Success;
            }
        }
    }
    
    /// <summary>
    /// Sets idx3 to 0 and resets both leaves, whose rst guards skip any leaf that was not ticked.
    /// </summary>
    private void Reset3(Behave.Runtime.Tree sender)
    {
        if ((this.rst3 == false))
        {
            return;
        }
        this.idx3 = 0;
        Reset4(sender);
        Reset5(sender);
        this.rst3 = false;
    }
    
    /// <summary>
    /// StartAnimation leaf (id 20) with the string argument attack1. The same string is passed on
    /// reset, so forwards see the same argument in both calls.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick4(Behave.Runtime.Tree sender)
    {
        this.rst4 = true;
        // Action: StartAnimationAction
        SetActiveComponent(4);
        Behave.Runtime.BehaveResult _r = sender.TickAgent(20, this.init4, sender, "attack1", 0F);
        sender.LastTickedAction = 20;
        // init4 stays false only while the animation is Running.
        this.init4 = (_r != Behave.Runtime.BehaveResult.Running);
        if ((_r == Behave.Runtime.BehaveResult.Success))
        {
            Reset4(sender);
            return Behave.Runtime.BehaveResult.Success;
        }
        else
        {
            if ((_r == Behave.Runtime.BehaveResult.Failure))
            {
                Reset4(sender);
                return Behave.Runtime.BehaveResult.Failure;
            }
            else
            {
                return Behave.Runtime.BehaveResult.Running;
            }
        }
    }
    
    private void Reset4(Behave.Runtime.Tree sender)
    {
        if ((this.rst4 == false))
        {
            return;
        }
        this.init4 = true;
        sender.ResetAgent(20, sender, "attack1", 0F);
        this.rst4 = false;
    }
    
    /// <summary>
    /// Attack leaf (id 1) with empty arguments. It follows the same init and reset pattern as the
    /// other leaves.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick5(Behave.Runtime.Tree sender)
    {
        this.rst5 = true;
        // Action: AttackAction
        SetActiveComponent(5);
        Behave.Runtime.BehaveResult _r = sender.TickAgent(1, this.init5, sender, string.Empty, 0F);
        sender.LastTickedAction = 1;
        this.init5 = (_r != Behave.Runtime.BehaveResult.Running);
        if ((_r == Behave.Runtime.BehaveResult.Success))
        {
            Reset5(sender);
            return Behave.Runtime.BehaveResult.Success;
        }
        else
        {
            if ((_r == Behave.Runtime.BehaveResult.Failure))
            {
                Reset5(sender);
                return Behave.Runtime.BehaveResult.Failure;
            }
            else
            {
                return Behave.Runtime.BehaveResult.Running;
            }
        }
    }
    
    private void Reset5(Behave.Runtime.Tree sender)
    {
        if ((this.rst5 == false))
        {
            return;
        }
        this.init5 = true;
        sender.ResetAgent(1, sender, string.Empty, 0F);
        this.rst5 = false;
    }
    
    /// <summary>
    /// Second attack sequence with three children. Example: attack2 succeeds and idx6 becomes 1,
    /// then the attack succeeds and idx6 becomes 2, and each step recurses within the same tick.
    /// When the decorator succeeds, idx6 reaches 3, so the sequence resets and returns Success.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick6(Behave.Runtime.Tree sender)
    {
        this.rst6 = true;
        // Sequence
        SetActiveComponent(6);
        switch (idx6)
        {
            case 0:
            {
                Behave.Runtime.BehaveResult _r = Tick7(sender);
                switch (_r)
                {
                    case Behave.Runtime.BehaveResult.Success:
                    {
                        this.idx6 = (this.idx6 + 1);
                        // The end test is 3 here because this sequence has three children.
                        if ((this.idx6 >= 3))
                        {
                            Reset6(sender);
                            return Behave.Runtime.BehaveResult.Success;
                        }
                        if ((this.idx6 == 1))
                        {
                            return Tick6(sender);
                        }
                        if ((this.idx6 == 2))
                        {
                            return Tick6(sender);
                        }
                        return Behave.Runtime.BehaveResult.Running;
                    }
                    case Behave.Runtime.BehaveResult.Failure:
                    {
                        Reset6(sender);
                        return Behave.Runtime.BehaveResult.Failure;
                    }
                    default:
                    {
                        return Behave.Runtime.BehaveResult.Running;
                    }
                }
            }
            case 1:
            {
                Behave.Runtime.BehaveResult _r = Tick8(sender);
                switch (_r)
                {
                    case Behave.Runtime.BehaveResult.Success:
                    {
                        this.idx6 = (this.idx6 + 1);
                        if ((this.idx6 >= 3))
                        {
                            Reset6(sender);
                            return Behave.Runtime.BehaveResult.Success;
                        }
                        if ((this.idx6 == 1))
                        {
                            return Tick6(sender);
                        }
                        if ((this.idx6 == 2))
                        {
                            return Tick6(sender);
                        }
                        return Behave.Runtime.BehaveResult.Running;
                    }
                    case Behave.Runtime.BehaveResult.Failure:
                    {
                        Reset6(sender);
                        return Behave.Runtime.BehaveResult.Failure;
                    }
                    default:
                    {
                        return Behave.Runtime.BehaveResult.Running;
                    }
                }
            }
            case 2:
            {
                // Third child: the decorator, which reports Success even when its gate fails (see
                // Tick9).
                Behave.Runtime.BehaveResult _r = Tick9(sender);
                switch (_r)
                {
                    case Behave.Runtime.BehaveResult.Success:
                    {
                        this.idx6 = (this.idx6 + 1);
                        if ((this.idx6 >= 3))
                        {
                            Reset6(sender);
                            return Behave.Runtime.BehaveResult.Success;
                        }
                        if ((this.idx6 == 1))
                        {
                            return Tick6(sender);
                        }
                        if ((this.idx6 == 2))
                        {
                            return Tick6(sender);
                        }
                        return Behave.Runtime.BehaveResult.Running;
                    }
                    case Behave.Runtime.BehaveResult.Failure:
                    {
                        Reset6(sender);
                        return Behave.Runtime.BehaveResult.Failure;
                    }
                    default:
                    {
                        return Behave.Runtime.BehaveResult.Running;
                    }
                }
            }
            // An index outside 0 to 2 is treated as a finished sequence: it resets and reports
            // Success.
            default:
            {
                Reset6(sender);
                return Behave.Runtime.BehaveResult.Success;
            }
        }
    }
    
    /// <summary>
    /// Sets idx6 to 0 and resets all three children in order.
    /// </summary>
    private void Reset6(Behave.Runtime.Tree sender)
    {
        if ((this.rst6 == false))
        {
            return;
        }
        this.idx6 = 0;
        Reset7(sender);
        Reset8(sender);
        Reset9(sender);
        this.rst6 = false;
    }
    
    /// <summary>
    /// StartAnimation leaf using the same id, 20, as node 4 but with the string attack2. Forwards
    /// can tell the two nodes apart only by ActiveStringParameter or by activeComponent.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick7(Behave.Runtime.Tree sender)
    {
        this.rst7 = true;
        // Action: StartAnimationAction
        SetActiveComponent(7);
        Behave.Runtime.BehaveResult _r = sender.TickAgent(20, this.init7, sender, "attack2", 0F);
        sender.LastTickedAction = 20;
        this.init7 = (_r != Behave.Runtime.BehaveResult.Running);
        if ((_r == Behave.Runtime.BehaveResult.Success))
        {
            Reset7(sender);
            return Behave.Runtime.BehaveResult.Success;
        }
        else
        {
            if ((_r == Behave.Runtime.BehaveResult.Failure))
            {
                Reset7(sender);
                return Behave.Runtime.BehaveResult.Failure;
            }
            else
            {
                return Behave.Runtime.BehaveResult.Running;
            }
        }
    }
    
    private void Reset7(Behave.Runtime.Tree sender)
    {
        if ((this.rst7 == false))
        {
            return;
        }
        this.init7 = true;
        sender.ResetAgent(20, sender, "attack2", 0F);
        this.rst7 = false;
    }
    
    /// <summary>
    /// Second Attack leaf (id 1). It keeps its own init8 and rst8 state, separate from node 5.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick8(Behave.Runtime.Tree sender)
    {
        this.rst8 = true;
        // Action: AttackAction
        SetActiveComponent(8);
        Behave.Runtime.BehaveResult _r = sender.TickAgent(1, this.init8, sender, string.Empty, 0F);
        sender.LastTickedAction = 1;
        this.init8 = (_r != Behave.Runtime.BehaveResult.Running);
        if ((_r == Behave.Runtime.BehaveResult.Success))
        {
            Reset8(sender);
            return Behave.Runtime.BehaveResult.Success;
        }
        else
        {
            if ((_r == Behave.Runtime.BehaveResult.Failure))
            {
                Reset8(sender);
                return Behave.Runtime.BehaveResult.Failure;
            }
            else
            {
                return Behave.Runtime.BehaveResult.Running;
            }
        }
    }
    
    private void Reset8(Behave.Runtime.Tree sender)
    {
        if ((this.rst8 == false))
        {
            return;
        }
        this.init8 = true;
        sender.ResetAgent(1, sender, string.Empty, 0F);
        this.rst8 = false;
    }
    
    /// <summary>
    /// IfRandomDecorator leaf (id 33) with float argument 0.5F, around the tree reference in node
    /// 10. The decorator is ticked with init9 first, and its result decides whether and how the
    /// child is ticked.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick9(Behave.Runtime.Tree sender)
    {
        this.rst9 = true;
        // Decorator: IfRandomDecorator
        SetActiveComponent(9);
        Behave.Runtime.BehaveResult _r = sender.TickAgent(33, this.init9, sender, string.Empty, 0.5F);
        sender.LastTickedDecorator = 33;
        switch (_r)
        {
            // The gate passed: the child tree is ticked and its result is passed up. A Running
            // child keeps init9 false, so the decorator's init step is skipped on later ticks.
            case Behave.Runtime.BehaveResult.Success:
            {
                switch (Tick10(sender))
                {
                    case Behave.Runtime.BehaveResult.Success:
                    {
                        Reset9(sender);
                        return Behave.Runtime.BehaveResult.Success;
                    }
                    case Behave.Runtime.BehaveResult.Failure:
                    {
                        Reset9(sender);
                        return Behave.Runtime.BehaveResult.Failure;
                    }
                    default:
                    {
                        this.init9 = false;
                        return Behave.Runtime.BehaveResult.Running;
                    }
                }
            }
            // The gate failed: the child is skipped, but the node still reports Success, so the
            // enclosing sequence completes. Example: the decorator returns Failure, Reset9 runs,
            // Success is returned, idx6 reaches 3 and Tick6 succeeds.
            case Behave.Runtime.BehaveResult.Failure:
            {
                Reset9(sender);
                return Behave.Runtime.BehaveResult.Success;
            }
            // The decorator itself is Running. The child is still ticked, and if it finishes it is
            // reset to start over, but its result is not reported. The node keeps returning
            // Running until the decorator returns Success or Failure.
            default:
            {
                switch (Tick10(sender))
                {
                    case Behave.Runtime.BehaveResult.Success:
                    case Behave.Runtime.BehaveResult.Failure:
                    {
                        Reset10(sender);
                        break;
                    }
                }
                this.init9 = false;
                return Behave.Runtime.BehaveResult.Running;
            }
        }
    }
    
    /// <summary>
    /// Resets the decorator through ResetAgent with the same 0.5F argument, then resets the child
    /// tree.
    /// </summary>
    private void Reset9(Behave.Runtime.Tree sender)
    {
        if ((this.rst9 == false))
        {
            return;
        }
        this.init9 = true;
        sender.ResetAgent(33, sender, string.Empty, 0.5F);
        Reset10(sender);
        this.rst9 = false;
    }
    
    /// <summary>
    /// Tree reference. It ticks ref10 with the agent and data stored on the sender and passes this
    /// tree's sender along, then reports ref10's result after resetting ref10 on a final result.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick10(Behave.Runtime.Tree sender)
    {
        this.rst10 = true;
        // Tree Reference
        SetActiveComponent(10);
        Behave.Runtime.BehaveResult _r = ref10.Tick(sender.ActiveAgent, sender, ((object)(sender.ActiveData)));
        switch (_r)
        {
            case Behave.Runtime.BehaveResult.Success:
            {
                Reset10(sender);
                return Behave.Runtime.BehaveResult.Success;
            }
            case Behave.Runtime.BehaveResult.Failure:
            {
                Reset10(sender);
                return Behave.Runtime.BehaveResult.Failure;
            }
            default:
            {
                // Running leaves ref10's state untouched, so it resumes on the next tick.
                return Behave.Runtime.BehaveResult.Running;
            }
        }
    }
    
    /// <summary>
    /// Resets ref10 only if node 10 was ticked since its last reset, using the sender's stored
    /// agent and data.
    /// </summary>
    private void Reset10(Behave.Runtime.Tree sender)
    {
        if ((this.rst10 == false))
        {
            return;
        }
        ref10.Reset(sender.ActiveAgent, sender, ((object)(sender.ActiveData)));
        this.rst10 = false;
    }
}
