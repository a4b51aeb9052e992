/// <summary>
/// Runs a fixed behaviour tree for one agent. Tick enters the root priority node (Tick12), which
/// asks the agent to choose a branch and then drives sequences, duration decorators and leaf
/// actions. Each leaf or decorator calls back through sender.TickAgent and sender.ResetAgent. There
/// every behaviour ID is dispatched in a fixed order: a registered full, short or property delegate
/// first, then the agent's own BABehaviourLibrary_BehaviourImpl methods, and finally the generic
/// agent.Tick or agent.Reset. The Set*Forward methods fill those delegate slots, and
/// ReflectForwards calls them after finding public methods and properties on the agent by name.
/// Node state is kept in fields shared across ticks: initN flags mark a node's first tick, idxN
/// fields remember the current sequence child or chosen branch, and rstN flags record which nodes
/// have run, so each ResetN only reaches nodes that were actually started.
/// </summary>
public class BTBehaviourLibraryC0T0 : Behave.Runtime.Tree
{
    #region Constructor and fields
    /// <summary>
    /// Constructor.
    /// </summary>
    /// <param name="agent">Agent to be controlled by this tree.</param>
    /// <param name="reflectAgent">Reflect forwards from the agent object.</param>
    internal BTBehaviourLibraryC0T0(Behave.Runtime.IAgent agent, bool reflectAgent)
    {
        // Every node starts in its init state, so the first TickAgent call made by each leaf or
        // decorator passes init=true. Sequence nodes 4, 7 and 8 have no init flag because they
        // track their progress through idx4, idx7 and idx8 instead.
        activeComponent = -1;
        activeID = -1;
        activeContext = BLBehaviourLibrary.ContextType.Unknown;
        lastTickedAction = BLBehaviourLibrary.ActionType.Unknown;
        lastTickedDecorator = BLBehaviourLibrary.DecoratorType.Unknown;
        init0 = true;
        init1 = true;
        init2 = true;
        init3 = true;
        init5 = true;
        init6 = true;
        init9 = true;
        init10 = true;
        init11 = true;
        init12 = true;
        init13 = true;
        init14 = true;
        // Core.Init runs before base.Init(agent), both here and in the agent-less constructor, so
        // every constructed tree has initialised the runtime core before doing anything else.
        Behave.Runtime.Core.Init();
        base.Init(agent);
        
        // When reflectAgent is true, the agent's matching public methods and properties are bound
        // into the delegate slots now. Later ticks then call them directly instead of using the
        // BABehaviourLibrary_BehaviourImpl type test or agent.Tick. Passing false leaves every
        // slot null until a Set*Forward method fills it. The one-argument constructor passes true.
        if (reflectAgent)
        {
            ReflectForwards(agent);
        }
    }

    /// <summary>
    /// Constructor.
    /// </summary>
    /// <param name="agent">Agent to be controlled by this tree.</param>
    internal BTBehaviourLibraryC0T0(Behave.Runtime.IAgent agent) 
        : this(agent, true) {}


    /// <summary>
    /// ID of the component that is currently ticked.
    /// </summary>
    private int activeComponent = -1;

    /// <summary>
    /// ID of the action or decorator that is currently ticked.
    /// </summary>
    private int activeID = -1;

    /// <summary>
    /// ID of the context that is currently ticked.
    /// </summary>
    private BLBehaviourLibrary.ContextType activeContext = BLBehaviourLibrary.ContextType.Unknown;
    
    /// <summary>
    /// ID of the action that was last ticked.
    /// </summary>
    private BLBehaviourLibrary.ActionType lastTickedAction = BLBehaviourLibrary.ActionType.Unknown;

    /// <summary>
    /// ID of the decorator that was last ticked.
    /// </summary>
    private BLBehaviourLibrary.DecoratorType lastTickedDecorator = BLBehaviourLibrary.DecoratorType.Unknown;

    /// <summary>
    /// Initialization flag.
    /// </summary>
    private bool init0 = true;

    /// <summary>
    /// Initialization flag.
    /// </summary>
    private bool init1 = true;

    /// <summary>
    /// Initialization flag.
    /// </summary>
    private bool init2 = true;

    /// <summary>
    /// Initialization flag.
    /// </summary>
    private bool init3 = true;

    /// <summary>
    /// Initialization flag.
    /// </summary>
    private bool init5 = true;

    /// <summary>
    /// Initialization flag.
    /// </summary>
    private bool init6 = true;

    /// <summary>
    /// Initialization flag.
    /// </summary>
    private bool init9 = true;

    /// <summary>
    /// Initialization flag.
    /// </summary>
    private bool init10 = true;

    /// <summary>
    /// Initialization flag.
    /// </summary>
    private bool init11 = true;

    /// <summary>
    /// Initialization flag.
    /// </summary>
    private bool init12 = true;

    /// <summary>
    /// Initialization flag.
    /// </summary>
    private bool init13 = true;

    /// <summary>
    /// Initialization flag.
    /// </summary>
    private bool init14 = true;

    /// <summary>
    /// Time of the last tick.
    /// </summary>
    private float lastTickTime;

    /// <summary>
    /// ID of the action or decorator that was last ticked.
    /// </summary>
    private int lastTicked;

    /// <summary>
    /// Initialization state of the last agent tick.
    /// </summary>
    private bool m_Init;

    /// <summary>
    /// Delegate slots for behaviour ID 1. AIF/AIFS are the full and short init forwards,
    /// ATF/ATFS/ATFP the full, short and property tick forwards, and ARF/ARFS/ARFP the matching
    /// reset forwards. The Set*Forward methods keep at most one non-null slot per kind for an ID.
    /// TickAgent and ResetAgent try the slots in full, short, property order before falling back to
    /// the agent.
    /// </summary>
    private Behave.Runtime.TickForward AIFStartAnimation;
    private Behave.Runtime.TickForwardShort AIFSStartAnimation;
    private Behave.Runtime.TickForward ATFStartAnimation;
    private Behave.Runtime.TickForwardShort ATFSStartAnimation;
    private Behave.Runtime.TickForwardProperty ATFPStartAnimation;
    private Behave.Runtime.ResetForward ARFStartAnimation;
    private Behave.Runtime.ResetForwardShort ARFSStartAnimation;
    private Behave.Runtime.ResetForwardProperty ARFPStartAnimation;

    /// <summary>
    /// The same eight slots for behaviour ID 2. They are read in case 2 of TickAgent and ResetAgent
    /// and filled by the second block of ReflectForwards.
    /// </summary>
    private Behave.Runtime.TickForward AIFWalkRandomDir;
    private Behave.Runtime.TickForwardShort AIFSWalkRandomDir;
    private Behave.Runtime.TickForward ATFWalkRandomDir;
    private Behave.Runtime.TickForwardShort ATFSWalkRandomDir;
    private Behave.Runtime.TickForwardProperty ATFPWalkRandomDir;
    private Behave.Runtime.ResetForward ARFWalkRandomDir;
    private Behave.Runtime.ResetForwardShort ARFSWalkRandomDir;
    private Behave.Runtime.ResetForwardProperty ARFPWalkRandomDir;

    /// <summary>
    /// The same eight slots for behaviour ID 3, read in case 3 of TickAgent and ResetAgent.
    /// </summary>
    private Behave.Runtime.TickForward AIFWait;
    private Behave.Runtime.TickForwardShort AIFSWait;
    private Behave.Runtime.TickForward ATFWait;
    private Behave.Runtime.TickForwardShort ATFSWait;
    private Behave.Runtime.TickForwardProperty ATFPWait;
    private Behave.Runtime.ResetForward ARFWait;
    private Behave.Runtime.ResetForwardShort ARFSWait;
    private Behave.Runtime.ResetForwardProperty ARFPWait;

    /// <summary>
    /// The same eight slots for behaviour ID 4, read in case 4 of TickAgent and ResetAgent.
    /// </summary>
    private Behave.Runtime.TickForward AIFStop;
    private Behave.Runtime.TickForwardShort AIFSStop;
    private Behave.Runtime.TickForward ATFStop;
    private Behave.Runtime.TickForwardShort ATFSStop;
    private Behave.Runtime.TickForwardProperty ATFPStop;
    private Behave.Runtime.ResetForward ARFStop;
    private Behave.Runtime.ResetForwardShort ARFSStop;
    private Behave.Runtime.ResetForwardProperty ARFPStop;

    /// <summary>
    /// The same eight slots for behaviour ID 5, read in case 5 of TickAgent and ResetAgent.
    /// </summary>
    private Behave.Runtime.TickForward AIFRandomRotate;
    private Behave.Runtime.TickForwardShort AIFSRandomRotate;
    private Behave.Runtime.TickForward ATFRandomRotate;
    private Behave.Runtime.TickForwardShort ATFSRandomRotate;
    private Behave.Runtime.TickForwardProperty ATFPRandomRotate;
    private Behave.Runtime.ResetForward ARFRandomRotate;
    private Behave.Runtime.ResetForwardShort ARFSRandomRotate;
    private Behave.Runtime.ResetForwardProperty ARFPRandomRotate;

    /// <summary>
    /// Decorator slots use a D prefix instead of A but follow the same layout. They belong to ID
    /// 15, which decorator nodes 6 and 11 tick with float parameters 1.5 and 1.
    /// </summary>
    private Behave.Runtime.TickForward DIFDuration;
    private Behave.Runtime.TickForwardShort DIFSDuration;
    private Behave.Runtime.TickForward DTFDuration;
    private Behave.Runtime.TickForwardShort DTFSDuration;
    private Behave.Runtime.TickForwardProperty DTFPDuration;
    private Behave.Runtime.ResetForward DRFDuration;
    private Behave.Runtime.ResetForwardShort DRFSDuration;
    private Behave.Runtime.ResetForwardProperty DRFPDuration;

    /// <summary>
    /// rstN is set when node N is ticked and cleared by ResetN, so a reset only reaches nodes that
    /// have run since their last reset. idxN holds the next child position for sequence nodes 4, 7
    /// and 8, and the chosen branch's node number for priority nodes 12 and 13.
    /// </summary>
    private bool rst0;
    private bool rst1;
    private bool rst2;
    private bool rst3;
    /// <summary>
    /// idx4 runs 0, 1, 2 over Tick5, Tick6 and Tick3. Reaching 3 ends the sequence with Success.
    /// </summary>
    private int idx4;
    private bool rst4;
    private bool rst5;
    private bool rst6;
    /// <summary>
    /// idx7 runs 0, 1 over Tick0 and Tick2.
    /// </summary>
    private int idx7;
    private bool rst7;
    /// <summary>
    /// idx8 runs 0, 1 over Tick10 and Tick11.
    /// </summary>
    private int idx8;
    private bool rst8;
    private bool rst9;
    private bool rst10;
    private bool rst11;
    /// <summary>
    /// idx12 holds 7, 13 or 4 once a branch is chosen, and 0 after Reset12, which matches no
    /// branch.
    /// </summary>
    private int idx12;
    private bool rst12;
    /// <summary>
    /// idx13 holds 8 or 14 once a branch is chosen, and 0 after Reset13.
    /// </summary>
    private int idx13;
    private bool rst13;
    private bool rst14;

    
    /// <summary>
    /// Non-Agent Behaviour Constructor.
    /// </summary>
    internal BTBehaviourLibraryC0T0()
    {
        // The agent-less constructor only initialises the runtime core. base.Init is not called
        // and nothing is reflected, so the delegate slots stay null unless a Set*Forward method is
        // called.
        Behave.Runtime.Core.Init();
    }

    #endregion

    #region Implementation
    /// <summary>
    /// Gets the current active context. The value can be cast to <see cref="BLBehaviourLibrary.ContextType"/>.
    /// </summary>
    /// <value>ID of the active context.</value>
    public override int ActiveContext
    {
        get
        {
            // Returns the context copied from the sender by the latest Tick. It keeps that value
            // until Reset sets it back to Unknown.
            return (int)activeContext;
        }
    }

    /// <summary>
    /// The expected number of times per second the behaviour tree will be ticked.
    /// </summary>
    /// <value>Tick frequency for the tree.</value>
    public override float Frequency
    {
        get
        {
            // Fixed at three ticks per second. In the shown code this only reports the expected
            // rate and schedules nothing.
            return 3f;
        }
    }

    /// <summary>
    /// ID of the action that was last ticked.
    /// </summary>
    /// <value>ID of the action or <see cref="BLBehaviourLibrary.ActionType.Unknown"/>.</value>
    public override int LastTickedAction
    {
        set
        {
			// The int is cast to the action enum and stored again as an int in lastTicked. Because
			// LastTickedDecorator writes the same field, lastTicked holds whichever of the two
			// setters was called most recently.
			lastTickedAction = (BLBehaviourLibrary.ActionType)value;
            lastTicked = (int)lastTickedAction;
        }
    }

    /// <summary>
    /// ID of the decorator that was last ticked.
    /// </summary>
    /// <value>ID of the decorator or <see cref="BLBehaviourLibrary.DecoratorType.Unknown"/>.</value>
    public override int LastTickedDecorator
    {
        set
        {
			// Shares lastTicked with LastTickedAction. For example, when node 6 ticks decorator 15
			// and then its child action 2 on this tree, lastTicked ends at 2.
			lastTickedDecorator = (BLBehaviourLibrary.DecoratorType)value;
            lastTicked = (int)lastTickedDecorator;
        }
    }

    /// <summary>
    /// Gets the name of the tree.
    /// </summary>
    /// <value>Name of the tree.</value>
    public override string Name
    {
        get
        {
            return "MOB.WormWander";
        }
    }

    /// <summary>
    /// Retrieve the name of the tree.
    /// </summary>
    /// <returns>Name of the tree.</returns>
    public override string ToString()
    {
        // ToString reuses Name, so logs and debuggers show the tree name.
        return Name;
    }

    /// <summary>
    /// Gets the initialization state of the last tick.
    /// </summary>
    /// <value>True if the tree was initialized during last tick.</value>
    public override bool TickInit
    {
        get
        {
            // m_Init is the init argument of the most recent TickAgent call, whether a leaf or a
            // decorator made it. It is not a tree-wide first-tick flag.
            return m_Init;
        }
    }

    /// <summary>
    /// Get the asset data of the behaviour.
    /// </summary>
    /// <value>Null.</value>
    public override object AssetData
    {
        get
        {
            return null;
        }
    }

    /// <summary>
    /// Tick the behaviour.
    /// </summary>
    /// <param name="agent">Agent performing the tick.</param>
    /// <param name="sender">Tree performing the tick.</param>
    /// <param name="data">User data.</param>
    /// <returns>Result of the behaviour tick.</returns>
    public override Behave.Runtime.BehaveResult Tick(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        // The context is taken from sender. Because of the sender == this test below, sender may
        // be another Tree that runs this one as a subtree.
        activeContext = (BLBehaviourLibrary.ContextType)sender.ActiveContext;
        // lastTickTime records Resources.Time on entry to every tick, before any node runs.
        lastTickTime = Behave.Runtime.Resources.Time;
        // All work starts at root node 12. Its descendants call sender.TickAgent rather than
        // this.TickAgent, so an outer sender tree handles the agent calls when it is the one
        // ticking.
        Behave.Runtime.BehaveResult result = Tick12(agent, sender, data);

        // The tree resets itself only when it is its own sender and the root ended with something
        // other than Running. When Tick12 has already reset itself, rst12 is false and Reset12
        // adds nothing, so this call just clears the bookkeeping fields. When the priority
        // selection failed, Reset12 still runs in full.
        if (result != Behave.Runtime.BehaveResult.Running && sender == this)
        {
            Reset(agent, sender, data);
        }

        return result;
    }

    /// <summary>
    /// Reset the behaviour.
    /// </summary>
    /// <param name="agent">Agent performing the reset.</param>
    /// <param name="sender">Tree performing the reset.</param>
    /// <param name="data">User data.</param>
    public override void Reset(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {
		// Bookkeeping is cleared first. Reset12 then cascades down through nodes 7, 13 and 4 and
		// their children, and each stops at its rst guard if it never ran.
		lastTickedAction = BLBehaviourLibrary.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibrary.DecoratorType.Unknown;
		activeContext = BLBehaviourLibrary.ContextType.Unknown;
		
        Reset12(agent, sender, data);
    }

    /// <summary>
    /// Run forwards for the agent.
    /// </summary>
    /// <param name="agent">Agent to be ticked.</param>
    /// <param name="id">Agent behaviour ID.</param>
    /// <param name="init">True if this is the first tick.</param>
    /// <param name="sender">Tree performing the tick.</param>
    /// <param name="stringParameter">String parameter.</param>
    /// <param name="floatParameter">Float parameter.</param> 
    /// <param name="data">User data.</param>
    /// <returns>Status of the tick.</returns>
    public override Behave.Runtime.BehaveResult TickAgent(Behave.Runtime.IAgent agent, int id, bool init, Behave.Runtime.Tree sender, string stringParameter, float floatParameter, object data)
    {
        // activeID marks which behaviour is in progress while a forward or the agent runs. Every
        // exit path below puts it back to -1.
        activeID = id;
        // init is stored before dispatch, so code running inside the call can already read it
        // through TickInit.
        m_Init = init;

        // IDs 1 to 5 are actions and 15 is the decorator used by nodes 6 and 11. Any other ID
        // skips the switch and goes straight to agent.Tick.
        switch (id)
        {
            case 1:
                // Init runs only on a node's first tick. The full init forward is preferred, then
                // the short one, then the agent's InitStartAnimationAction. Failure there ends the
                // call and skips the tick step. Success or Running lets the same call continue
                // into the tick step.
                if (init)
                {
                    if (AIFStartAnimation != null)
                    {
                        // The full form receives the node's own parameters, such as "idle",
                        // "crawl", "idle_01" or "taunt" with 0 from nodes 0, 5, 10 and 14.
                        if (AIFStartAnimation(sender, stringParameter, floatParameter, agent, data) == Behave.Runtime.BehaveResult.Failure)
                        {
                            activeID = -1;
                            // Returning here skips the tick step, so an action whose init fails is
                            // never ticked in this call, and the node resets it.
                            return Behave.Runtime.BehaveResult.Failure;
                        }
                    }
                    else if (AIFSStartAnimation != null)
                    {
                        // The short form receives only the sender tree, so it cannot see which
                        // animation string the node passed.
                        if (AIFSStartAnimation(sender) == Behave.Runtime.BehaveResult.Failure)
                        {
                            activeID = -1;
                            return Behave.Runtime.BehaveResult.Failure;
                        }
                    }
                    else if (agent is BABehaviourLibrary_BehaviourImpl
                     && (((BABehaviourLibrary_BehaviourImpl)agent).InitStartAnimationAction(sender, stringParameter, floatParameter, agent, data) == Behave.Runtime.BehaveResult.Failure))
                    {
                        activeID = -1;
                        return Behave.Runtime.BehaveResult.Failure;
                    }
                }

                // Tick dispatch order is full, short, property forward, then the agent
                // implementation. The first one available supplies the result returned to the
                // node.
                if (ATFStartAnimation != null)
                {
                    // The result goes straight back to the node, which treats Running as "call
                    // again next tick" and Success or Failure as finished.
                    var ret = ATFStartAnimation(sender, stringParameter, floatParameter, agent, data);
                    activeID = -1;
                    return ret;
                }
                else if (ATFSStartAnimation != null)
                {
                    var ret = ATFSStartAnimation(sender);
                    activeID = -1;
                    return ret;
                }
				else if (ATFPStartAnimation != null)
				{
				    // The property form takes no arguments. When ReflectForwards bound it, it is
				    // the getter of the agent's StartAnimationAction property.
				    var ret = ATFPStartAnimation();
                    activeID = -1;
                    return ret;
				}
                else if (agent is BABehaviourLibrary_BehaviourImpl)
                {
                    // An agent of the implementation type is called directly, with all parameters,
                    // when no forward is registered for this ID.
                    var ret = ((BABehaviourLibrary_BehaviourImpl)agent).TickStartAnimationAction(sender, stringParameter, floatParameter, agent, data);
                    activeID = -1;
                    return ret;
                }
                // Reached only when no tick forward is set and the agent is not
                // BABehaviourLibrary_BehaviourImpl. In that case the init step may have called
                // nothing, and agent.Tick below handles the node.
                break;
            // Same dispatch for WalkRandomDir. Node 1 ticks it with an empty string and 1 as its
            // parameters.
            case 2:
                if (init)
                {
                    if (AIFWalkRandomDir != null)
                    {
                        if (AIFWalkRandomDir(sender, stringParameter, floatParameter, agent, data) == Behave.Runtime.BehaveResult.Failure)
                        {
                            activeID = -1;
                            return Behave.Runtime.BehaveResult.Failure;
                        }
                    }
                    else if (AIFSWalkRandomDir != null)
                    {
                        if (AIFSWalkRandomDir(sender) == Behave.Runtime.BehaveResult.Failure)
                        {
                            activeID = -1;
                            return Behave.Runtime.BehaveResult.Failure;
                        }
                    }
                    else if (agent is BABehaviourLibrary_BehaviourImpl
                     && (((BABehaviourLibrary_BehaviourImpl)agent).InitWalkRandomDirAction(sender, stringParameter, floatParameter, agent, data) == Behave.Runtime.BehaveResult.Failure))
                    {
                        activeID = -1;
                        return Behave.Runtime.BehaveResult.Failure;
                    }
                }

                if (ATFWalkRandomDir != null)
                {
                    // The full WalkRandomDir forward receives string.Empty and 1 from node 1.
                    var ret = ATFWalkRandomDir(sender, stringParameter, floatParameter, agent, data);
                    activeID = -1;
                    return ret;
                }
                else if (ATFSWalkRandomDir != null)
                {
                    var ret = ATFSWalkRandomDir(sender);
                    activeID = -1;
                    return ret;
                }
				else if (ATFPWalkRandomDir != null)
				{
				    var ret = ATFPWalkRandomDir();
                    activeID = -1;
                    return ret;
				}
                else if (agent is BABehaviourLibrary_BehaviourImpl)
                {
                    var ret = ((BABehaviourLibrary_BehaviourImpl)agent).TickWalkRandomDirAction(sender, stringParameter, floatParameter, agent, data);
                    activeID = -1;
                    return ret;
                }
                break;
            // Same dispatch for Wait, which node 2 ticks with an empty string and 1.
            case 3:
                if (init)
                {
                    if (AIFWait != null)
                    {
                        if (AIFWait(sender, stringParameter, floatParameter, agent, data) == Behave.Runtime.BehaveResult.Failure)
                        {
                            activeID = -1;
                            return Behave.Runtime.BehaveResult.Failure;
                        }
                    }
                    else if (AIFSWait != null)
                    {
                        if (AIFSWait(sender) == Behave.Runtime.BehaveResult.Failure)
                        {
                            activeID = -1;
                            return Behave.Runtime.BehaveResult.Failure;
                        }
                    }
                    else if (agent is BABehaviourLibrary_BehaviourImpl
                     && (((BABehaviourLibrary_BehaviourImpl)agent).InitWaitAction(sender, stringParameter, floatParameter, agent, data) == Behave.Runtime.BehaveResult.Failure))
                    {
                        activeID = -1;
                        return Behave.Runtime.BehaveResult.Failure;
                    }
                }

                if (ATFWait != null)
                {
                    // The full Wait forward receives string.Empty and 1 from node 2.
                    var ret = ATFWait(sender, stringParameter, floatParameter, agent, data);
                    activeID = -1;
                    return ret;
                }
                else if (ATFSWait != null)
                {
                    var ret = ATFSWait(sender);
                    activeID = -1;
                    return ret;
                }
				else if (ATFPWait != null)
				{
				    var ret = ATFPWait();
                    activeID = -1;
                    return ret;
				}
                else if (agent is BABehaviourLibrary_BehaviourImpl)
                {
                    var ret = ((BABehaviourLibrary_BehaviourImpl)agent).TickWaitAction(sender, stringParameter, floatParameter, agent, data);
                    activeID = -1;
                    return ret;
                }
                break;
            // Same dispatch for Stop, which node 3 ticks with an empty string and 0 as the last
            // step of sequence 4.
            case 4:
                if (init)
                {
                    if (AIFStop != null)
                    {
                        if (AIFStop(sender, stringParameter, floatParameter, agent, data) == Behave.Runtime.BehaveResult.Failure)
                        {
                            activeID = -1;
                            return Behave.Runtime.BehaveResult.Failure;
                        }
                    }
                    else if (AIFSStop != null)
                    {
                        if (AIFSStop(sender) == Behave.Runtime.BehaveResult.Failure)
                        {
                            activeID = -1;
                            return Behave.Runtime.BehaveResult.Failure;
                        }
                    }
                    else if (agent is BABehaviourLibrary_BehaviourImpl
                     && (((BABehaviourLibrary_BehaviourImpl)agent).InitStopAction(sender, stringParameter, floatParameter, agent, data) == Behave.Runtime.BehaveResult.Failure))
                    {
                        activeID = -1;
                        return Behave.Runtime.BehaveResult.Failure;
                    }
                }

                if (ATFStop != null)
                {
                    var ret = ATFStop(sender, stringParameter, floatParameter, agent, data);
                    activeID = -1;
                    return ret;
                }
                else if (ATFSStop != null)
                {
                    var ret = ATFSStop(sender);
                    activeID = -1;
                    return ret;
                }
				else if (ATFPStop != null)
				{
				    var ret = ATFPStop();
                    activeID = -1;
                    return ret;
				}
                else if (agent is BABehaviourLibrary_BehaviourImpl)
                {
                    var ret = ((BABehaviourLibrary_BehaviourImpl)agent).TickStopAction(sender, stringParameter, floatParameter, agent, data);
                    activeID = -1;
                    return ret;
                }
                break;
            // Same dispatch for RandomRotate, which only node 9 ticks, as the child of decorator
            // node 11.
            case 5:
                if (init)
                {
                    if (AIFRandomRotate != null)
                    {
                        if (AIFRandomRotate(sender, stringParameter, floatParameter, agent, data) == Behave.Runtime.BehaveResult.Failure)
                        {
                            activeID = -1;
                            return Behave.Runtime.BehaveResult.Failure;
                        }
                    }
                    else if (AIFSRandomRotate != null)
                    {
                        if (AIFSRandomRotate(sender) == Behave.Runtime.BehaveResult.Failure)
                        {
                            activeID = -1;
                            return Behave.Runtime.BehaveResult.Failure;
                        }
                    }
                    else if (agent is BABehaviourLibrary_BehaviourImpl
                     && (((BABehaviourLibrary_BehaviourImpl)agent).InitRandomRotateAction(sender, stringParameter, floatParameter, agent, data) == Behave.Runtime.BehaveResult.Failure))
                    {
                        activeID = -1;
                        return Behave.Runtime.BehaveResult.Failure;
                    }
                }

                if (ATFRandomRotate != null)
                {
                    var ret = ATFRandomRotate(sender, stringParameter, floatParameter, agent, data);
                    activeID = -1;
                    return ret;
                }
                else if (ATFSRandomRotate != null)
                {
                    var ret = ATFSRandomRotate(sender);
                    activeID = -1;
                    return ret;
                }
				else if (ATFPRandomRotate != null)
				{
				    var ret = ATFPRandomRotate();
                    activeID = -1;
                    return ret;
				}
                else if (agent is BABehaviourLibrary_BehaviourImpl)
                {
                    var ret = ((BABehaviourLibrary_BehaviourImpl)agent).TickRandomRotateAction(sender, stringParameter, floatParameter, agent, data);
                    activeID = -1;
                    return ret;
                }
                break;
            // The decorator goes through the same init and tick dispatch as the actions. Its
            // result then decides, in Tick6 and Tick11, whether and how the child runs.
            case 15:
                if (init)
                {
                    if (DIFDuration != null)
                    {
                        if (DIFDuration(sender, stringParameter, floatParameter, agent, data) == Behave.Runtime.BehaveResult.Failure)
                        {
                            activeID = -1;
                            return Behave.Runtime.BehaveResult.Failure;
                        }
                    }
                    else if (DIFSDuration != null)
                    {
                        if (DIFSDuration(sender) == Behave.Runtime.BehaveResult.Failure)
                        {
                            activeID = -1;
                            return Behave.Runtime.BehaveResult.Failure;
                        }
                    }
                    else if (agent is BABehaviourLibrary_BehaviourImpl
                     && (((BABehaviourLibrary_BehaviourImpl)agent).InitDurationDecorator(sender, stringParameter, floatParameter, agent, data) == Behave.Runtime.BehaveResult.Failure))
                    {
                        activeID = -1;
                        return Behave.Runtime.BehaveResult.Failure;
                    }
                }

                if (DTFDuration != null)
                {
                    // The decorator's own result is returned as it is. Tick6 and Tick11 interpret
                    // Success, Failure and Running in their own way.
                    var ret = DTFDuration(sender, stringParameter, floatParameter, agent, data);
                    activeID = -1;
                    return ret;
                }
                else if (DTFSDuration != null)
                {
                    var ret = DTFSDuration(sender);
                    activeID = -1;
                    return ret;
                }
				else if (DTFPDuration != null)
				{
				    var ret = DTFPDuration();
                    activeID = -1;
                    return ret;
				}
                else if (agent is BABehaviourLibrary_BehaviourImpl)
                {
                    var ret = ((BABehaviourLibrary_BehaviourImpl)agent).TickDurationDecorator(sender, stringParameter, floatParameter, agent, data);
                    activeID = -1;
                    return ret;
                }
                break;
        }
    
        // Fallback for IDs with no case or no handler. The generic agent.Tick gets only the sender
        // and the init flag, not the node's string or float parameter.
        Behave.Runtime.BehaveResult res = agent.Tick(sender, init);
        activeID = -1;
        return res;
    }

    /// <summary>
    /// Run reset for the agent.
    /// </summary>
    /// <param name="agent">Agent to be reset.</param>
    /// <param name="id">Agent behaviour ID.</param>
    /// <param name="sender">Tree performing the reset.</param>
    /// <param name="stringParameter">String parameter.</param>
    /// <param name="floatParameter">Float parameter.</param> 
    /// <param name="data">User data.</param>
    public override void ResetAgent(Behave.Runtime.IAgent agent, int id, Behave.Runtime.Tree sender, string stringParameter, float floatParameter, object data)
    {
        // activeID is set for the duration of the reset and restored to -1 at every exit.
        activeID = id;

        // Reset mirrors the tick order: full, short and property forward, then the agent
        // implementation.
        switch (id)
        {
            case 1:
                if (ARFStartAnimation != null)
                {
                    // Forward resets return at once, so agent.Reset is not called when a forward
                    // handled the reset.
                    ARFStartAnimation(sender, stringParameter, floatParameter, agent, data);
                    activeID = -1;
                    return;
                }
                else if (ARFSStartAnimation != null)
                {
                    ARFSStartAnimation(sender);
                    activeID = -1;
                    return;
                }
				else if (ARFPStartAnimation != null)
				{
				    // A property reset forward is a bound setter, so the reset writes Success into
				    // the behaviour's property.
				    ARFPStartAnimation(Behave.Runtime.BehaveResult.Success);
                    activeID = -1;
                    return;
				}
                else if (agent is BABehaviourLibrary_BehaviourImpl)
                {
                    ((BABehaviourLibrary_BehaviourImpl)agent).ResetStartAnimationAction(sender, stringParameter, floatParameter, agent, data);
                }
                // Unlike the forward branches, the implementation-type path does not return. It
                // breaks out of the switch, so agent.Reset(sender) below is called as well.
                break;
            // WalkRandomDir reset. It is reached from Reset1 with the same empty string and 1 that
            // node 1 ticked with.
            case 2:
                if (ARFWalkRandomDir != null)
                {
                    ARFWalkRandomDir(sender, stringParameter, floatParameter, agent, data);
                    activeID = -1;
                    return;
                }
                else if (ARFSWalkRandomDir != null)
                {
                    ARFSWalkRandomDir(sender);
                    activeID = -1;
                    return;
                }
				else if (ARFPWalkRandomDir != null)
				{
				    ARFPWalkRandomDir(Behave.Runtime.BehaveResult.Success);
                    activeID = -1;
                    return;
				}
                else if (agent is BABehaviourLibrary_BehaviourImpl)
                {
                    ((BABehaviourLibrary_BehaviourImpl)agent).ResetWalkRandomDirAction(sender, stringParameter, floatParameter, agent, data);
                }
                break;
            // Wait reset, reached from Reset2 with an empty string and 1.
            case 3:
                if (ARFWait != null)
                {
                    ARFWait(sender, stringParameter, floatParameter, agent, data);
                    activeID = -1;
                    return;
                }
                else if (ARFSWait != null)
                {
                    ARFSWait(sender);
                    activeID = -1;
                    return;
                }
				else if (ARFPWait != null)
				{
				    ARFPWait(Behave.Runtime.BehaveResult.Success);
                    activeID = -1;
                    return;
				}
                else if (agent is BABehaviourLibrary_BehaviourImpl)
                {
                    ((BABehaviourLibrary_BehaviourImpl)agent).ResetWaitAction(sender, stringParameter, floatParameter, agent, data);
                }
                break;
            // Stop reset, reached from Reset3 with an empty string and 0.
            case 4:
                if (ARFStop != null)
                {
                    ARFStop(sender, stringParameter, floatParameter, agent, data);
                    activeID = -1;
                    return;
                }
                else if (ARFSStop != null)
                {
                    ARFSStop(sender);
                    activeID = -1;
                    return;
                }
				else if (ARFPStop != null)
				{
				    ARFPStop(Behave.Runtime.BehaveResult.Success);
                    activeID = -1;
                    return;
				}
                else if (agent is BABehaviourLibrary_BehaviourImpl)
                {
                    ((BABehaviourLibrary_BehaviourImpl)agent).ResetStopAction(sender, stringParameter, floatParameter, agent, data);
                }
                break;
            // RandomRotate reset, reached from Reset9 with an empty string and 0.
            case 5:
                if (ARFRandomRotate != null)
                {
                    ARFRandomRotate(sender, stringParameter, floatParameter, agent, data);
                    activeID = -1;
                    return;
                }
                else if (ARFSRandomRotate != null)
                {
                    ARFSRandomRotate(sender);
                    activeID = -1;
                    return;
                }
				else if (ARFPRandomRotate != null)
				{
				    ARFPRandomRotate(Behave.Runtime.BehaveResult.Success);
                    activeID = -1;
                    return;
				}
                else if (agent is BABehaviourLibrary_BehaviourImpl)
                {
                    ((BABehaviourLibrary_BehaviourImpl)agent).ResetRandomRotateAction(sender, stringParameter, floatParameter, agent, data);
                }
                break;
            // The decorator reset is requested by Reset6 with 1.5 and by Reset11 with 1, matching
            // the values they ticked with.
            case 15:
                if (DRFDuration != null)
                {
                    DRFDuration(sender, stringParameter, floatParameter, agent, data);
                    activeID = -1;
                    return;
                }
                else if (DRFSDuration != null)
                {
                    DRFSDuration(sender);
                    activeID = -1;
                    return;
                }
				else if (DRFPDuration != null)
				{
				    DRFPDuration(Behave.Runtime.BehaveResult.Success);
                    activeID = -1;
                    return;
				}
                else if (agent is BABehaviourLibrary_BehaviourImpl)
                {
                    ((BABehaviourLibrary_BehaviourImpl)agent).ResetDurationDecorator(sender, stringParameter, floatParameter, agent, data);
                }
                break;
        }

        // Runs after the implementation-type reset and for IDs with no case or no handler.
        // Registered forwards have returned before this point.
        agent.Reset(sender);
        activeID = -1;
    }

    /// <summary>
    /// Set the init forward for overriding the default agent call.
    /// </summary>
    /// <param name="id">Agent behaviour ID.</param>
    /// <param name="init">Init delegate.</param>
    public override void SetInitForward(int id, Behave.Runtime.TickForward init)
    {
        // A non-null full init forward clears the short one for the same ID, so the latest
        // registration wins. Passing null clears only this slot and leaves any short forward in
        // place.
        switch (id)
        {
            case 1:
				AIFStartAnimation = init;

				if (init != null)
				{
					AIFSStartAnimation = null;
				}
                break;
            case 2:
				AIFWalkRandomDir = init;

				if (init != null)
				{
					AIFSWalkRandomDir = null;
				}
                break;
            case 3:
				AIFWait = init;

				if (init != null)
				{
					AIFSWait = null;
				}
                break;
            case 4:
				AIFStop = init;

				if (init != null)
				{
					AIFSStop = null;
				}
                break;
            case 5:
				AIFRandomRotate = init;

				if (init != null)
				{
					AIFSRandomRotate = null;
				}
                break;
            case 15:
				DIFDuration = init;

				if (init != null)
				{
					DIFSDuration = null;
				}
                break;
            // IDs without a case, such as 6, are logged together with their action/decorator
            // classification, and nothing is stored.
            default:
                Behave.Runtime.Resources.LogError("Unable to register init forward for ID " + id + " - IsAction: " + BLBehaviourLibrary.IsAction(id) + ", IsDecorator: " + BLBehaviourLibrary.IsDecorator(id) + ".");
                break;
        }
    }

    /// <summary>
    /// Set the tick forward for overriding the default agent call.
    /// </summary>
    /// <param name="id">Agent behaviour ID.</param>
    /// <param name="tick">Tick delegate.</param>
    public override void SetTickForward(int id, Behave.Runtime.TickForward tick)
    {
        // A non-null full tick forward clears both the short and the property tick slot for the
        // ID.
        switch (id)
        {
            case 1:
				ATFStartAnimation = tick;

				if (tick != null)
				{
					ATFSStartAnimation = null;
				}

				// The second null check clears the property slot. With a null tick neither check
				// fires, so clearing one form never removes another.
				if (tick != null)
				{
					ATFPStartAnimation = null;
				}
                break;
            case 2:
				ATFWalkRandomDir = tick;

				if (tick != null)
				{
					ATFSWalkRandomDir = null;
				}

				if (tick != null)
				{
					ATFPWalkRandomDir = null;
				}
                break;
            case 3:
				ATFWait = tick;

				if (tick != null)
				{
					ATFSWait = null;
				}

				if (tick != null)
				{
					ATFPWait = null;
				}
                break;
            case 4:
				ATFStop = tick;

				if (tick != null)
				{
					ATFSStop = null;
				}

				if (tick != null)
				{
					ATFPStop = null;
				}
                break;
            case 5:
				ATFRandomRotate = tick;

				if (tick != null)
				{
					ATFSRandomRotate = null;
				}

				if (tick != null)
				{
					ATFPRandomRotate = null;
				}
                break;
            case 15:
				DTFDuration = tick;

				if (tick != null)
				{
					DTFSDuration = null;
				}

				if (tick != null)
				{
					DTFPDuration = null;
				}
                break;
            default:
                // Unknown IDs are logged and no slot changes.
                Behave.Runtime.Resources.LogError("Unable to register tick forward for ID " + id + " - IsAction: " + BLBehaviourLibrary.IsAction(id) + ", IsDecorator: " + BLBehaviourLibrary.IsDecorator(id) + ".");
                break;
        }
    }

    /// <summary>
    /// Set the reset forward for overriding the default agent call.
    /// </summary>
    /// <param name="id">Agent behaviour ID.</param>
    /// <param name="reset">Reset forward.</param>
    public override void SetResetForward(int id, Behave.Runtime.ResetForward reset)
    {
        // A non-null full reset forward clears the short and property reset slots for the same ID,
        // in the same way as the tick setter.
        switch (id)
        {
            case 1:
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
            case 2:
				ARFWalkRandomDir = reset;

				if (reset != null)
				{
					ARFSWalkRandomDir = null;
				}

				if (reset != null)
				{
					ARFPWalkRandomDir = null;
				}
                break;
            case 3:
				ARFWait = reset;

				if (reset != null)
				{
					ARFSWait = null;
				}

				if (reset != null)
				{
					ARFPWait = null;
				}
                break;
            case 4:
				ARFStop = reset;

				if (reset != null)
				{
					ARFSStop = null;
				}

				if (reset != null)
				{
					ARFPStop = null;
				}
                break;
            case 5:
				ARFRandomRotate = reset;

				if (reset != null)
				{
					ARFSRandomRotate = null;
				}

				if (reset != null)
				{
					ARFPRandomRotate = null;
				}
                break;
            case 15:
				DRFDuration = reset;

				if (reset != null)
				{
					DRFSDuration = null;
				}

				if (reset != null)
				{
					DRFPDuration = null;
				}
                break;
            default:
                Behave.Runtime.Resources.LogError("Unable to register reset forward for ID " + id + " - IsAction: " + BLBehaviourLibrary.IsAction(id) + ", IsDecorator: " + BLBehaviourLibrary.IsDecorator(id) + ".");
                break;
        }
    }

    /// <summary>
    /// Set the init forward for overriding the default agent call.
    /// </summary>
    /// <param name="id">Agent behaviour ID.</param>
    /// <param name="init">Init short delegate.</param>
    public override void SetInitForward(int id, Behave.Runtime.TickForwardShort init)
    {
        // Mirror of the full-form init setter: a non-null short init clears the full init for the
        // same ID. Without this, TickAgent's preference for the full form would hide the new short
        // one.
        switch (id)
        {
            case 1:
				AIFSStartAnimation = init;

				if (init != null)
				{
					AIFStartAnimation = null;
				}
                break;
            case 2:
				AIFSWalkRandomDir = init;

				if (init != null)
				{
					AIFWalkRandomDir = null;
				}
                break;
            case 3:
				AIFSWait = init;

				if (init != null)
				{
					AIFWait = null;
				}
                break;
            case 4:
				AIFSStop = init;

				if (init != null)
				{
					AIFStop = null;
				}
                break;
            case 5:
				AIFSRandomRotate = init;

				if (init != null)
				{
					AIFRandomRotate = null;
				}
                break;
            case 15:
				DIFSDuration = init;

				if (init != null)
				{
					DIFDuration = null;
				}
                break;
            default:
                Behave.Runtime.Resources.LogError("Unable to register init forward for ID " + id + " - IsAction: " + BLBehaviourLibrary.IsAction(id) + ", IsDecorator: " + BLBehaviourLibrary.IsDecorator(id) + ".");
                break;
        }
    }

    /// <summary>
    /// Set the tick forward for overriding the default agent call.
    /// </summary>
    /// <param name="id">Agent behaviour ID.</param>
    /// <param name="tick">Tick short delegate.</param>
    public override void SetTickForward(int id, Behave.Runtime.TickForwardShort tick)
    {
        // A non-null short tick clears the full and property tick slots. TickAgent prefers the
        // full form, so this clearing is what lets a later short registration take effect.
        switch (id)
        {
            case 1:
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
            case 2:
				ATFSWalkRandomDir = tick;

				if (tick != null)
				{
					ATFWalkRandomDir = null;
				}

				if (tick != null)
				{
					ATFPWalkRandomDir = null;
				}
                break;
            case 3:
				ATFSWait = tick;

				if (tick != null)
				{
					ATFWait = null;
				}

				if (tick != null)
				{
					ATFPWait = null;
				}
                break;
            case 4:
				ATFSStop = tick;

				if (tick != null)
				{
					ATFStop = null;
				}

				if (tick != null)
				{
					ATFPStop = null;
				}
                break;
            case 5:
				ATFSRandomRotate = tick;

				if (tick != null)
				{
					ATFRandomRotate = null;
				}

				if (tick != null)
				{
					ATFPRandomRotate = null;
				}
                break;
            case 15:
				DTFSDuration = tick;

				if (tick != null)
				{
					DTFDuration = null;
				}

				if (tick != null)
				{
					DTFPDuration = null;
				}
                break;
            default:
                Behave.Runtime.Resources.LogError("Unable to register tick forward for ID " + id + " - IsAction: " + BLBehaviourLibrary.IsAction(id) + ", IsDecorator: " + BLBehaviourLibrary.IsDecorator(id) + ".");
                break;
        }
    }

    /// <summary>
    /// Set the reset forward for overriding the default agent call.
    /// </summary>
    /// <param name="id">Agent behaviour ID.</param>
    /// <param name="reset">Reset short forward.</param>
    public override void SetResetForward(int id, Behave.Runtime.ResetForwardShort reset)
    {
        // A non-null short reset clears the full and property reset slots, so ResetAgent reaches
        // the short form.
        switch (id)
        {
            case 1:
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
            case 2:
				ARFSWalkRandomDir = reset;

				if (reset != null)
				{
					ARFWalkRandomDir = null;
				}

				if (reset != null)
				{
					ARFPWalkRandomDir = null;
				}
                break;
            case 3:
				ARFSWait = reset;

				if (reset != null)
				{
					ARFWait = null;
				}

				if (reset != null)
				{
					ARFPWait = null;
				}
                break;
            case 4:
				ARFSStop = reset;

				if (reset != null)
				{
					ARFStop = null;
				}

				if (reset != null)
				{
					ARFPStop = null;
				}
                break;
            case 5:
				ARFSRandomRotate = reset;

				if (reset != null)
				{
					ARFRandomRotate = null;
				}

				if (reset != null)
				{
					ARFPRandomRotate = null;
				}
                break;
            case 15:
				DRFSDuration = reset;

				if (reset != null)
				{
					DRFDuration = null;
				}

				if (reset != null)
				{
					DRFPDuration = null;
				}
                break;
            default:
                Behave.Runtime.Resources.LogError("Unable to register reset forward for ID " + id + " - IsAction: " + BLBehaviourLibrary.IsAction(id) + ", IsDecorator: " + BLBehaviourLibrary.IsDecorator(id) + ".");
                break;
        }
    }

    /// <summary>
    /// Set the tick forward for overriding the default agent call.
    /// </summary>
    /// <param name="id">Agent behaviour ID.</param>
    /// <param name="tick">Tick property delegate.</param>
    public override void SetTickForward(int id, Behave.Runtime.TickForwardProperty tick)
    {
        // A non-null property tick forward clears the full and short slots, because TickAgent
        // would otherwise pick either of them before the property form.
        switch (id)
        {
            case 1:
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
            case 2:
				ATFPWalkRandomDir = tick;

				if (tick != null)
				{
					ATFWalkRandomDir = null;
				}

				if (tick != null)
				{
					ATFSWalkRandomDir = null;
				}
                break;
            case 3:
				ATFPWait = tick;

				if (tick != null)
				{
					ATFWait = null;
				}

				if (tick != null)
				{
					ATFSWait = null;
				}
                break;
            case 4:
				ATFPStop = tick;

				if (tick != null)
				{
					ATFStop = null;
				}

				if (tick != null)
				{
					ATFSStop = null;
				}
                break;
            case 5:
				ATFPRandomRotate = tick;

				if (tick != null)
				{
					ATFRandomRotate = null;
				}

				if (tick != null)
				{
					ATFSRandomRotate = null;
				}
                break;
            case 15:
				DTFPDuration = tick;

				if (tick != null)
				{
					DTFDuration = null;
				}

				if (tick != null)
				{
					DTFSDuration = null;
				}
                break;
            default:
                Behave.Runtime.Resources.LogError("Unable to register tick forward for ID " + id + " - IsAction: " + BLBehaviourLibrary.IsAction(id) + ", IsDecorator: " + BLBehaviourLibrary.IsDecorator(id) + ".");
                break;
        }
    }

    /// <summary>
    /// Set the reset forward for overriding the default agent call.
    /// </summary>
    /// <param name="id">Agent behaviour ID.</param>
    /// <param name="reset">Reset property forward.</param>
    public override void SetResetForward(int id, Behave.Runtime.ResetForwardProperty reset)
    {
        // A non-null property reset forward clears the full and short reset slots. ResetAgent then
        // calls it with Success.
        switch (id)
        {
            case 1:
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
            case 2:
				ARFPWalkRandomDir = reset;

				if (reset != null)
				{
					ARFWalkRandomDir = null;
				}

				if (reset != null)
				{
					ARFSWalkRandomDir = null;
				}
                break;
            case 3:
				ARFPWait = reset;

				if (reset != null)
				{
					ARFWait = null;
				}

				if (reset != null)
				{
					ARFSWait = null;
				}
                break;
            case 4:
				ARFPStop = reset;

				if (reset != null)
				{
					ARFStop = null;
				}

				if (reset != null)
				{
					ARFSStop = null;
				}
                break;
            case 5:
				ARFPRandomRotate = reset;

				if (reset != null)
				{
					ARFRandomRotate = null;
				}

				if (reset != null)
				{
					ARFSRandomRotate = null;
				}
                break;
            case 15:
				DRFPDuration = reset;

				if (reset != null)
				{
					DRFDuration = null;
				}

				if (reset != null)
				{
					DRFSDuration = null;
				}
                break;
            default:
                Behave.Runtime.Resources.LogError("Unable to register reset forward for ID " + id + " - IsAction: " + BLBehaviourLibrary.IsAction(id) + ", IsDecorator: " + BLBehaviourLibrary.IsDecorator(id) + ".");
                break;
        }
    }

    #endregion

    #region Reflection binding

    /// <summary>
    /// Reflect methods and properties of the agent implementation.
    /// </summary>
    /// <param name="target">Agent implementation.</param>
    public override void ReflectForwards(object target)
    {
        // A null target binds nothing and leaves every slot as it was.
        if (target == null)
        {
            return;
        }

        // The runtime type is used, so public members declared on the agent's actual class are
        // found, not just those of its static type.
        var type = target.GetType();
        {
            // Each brace block binds one behaviour ID with its own locals. This first block
            // handles ID 1 through members named ...StartAnimationAction.
            System.Reflection.MethodInfo methodInit, methodTick, methodReset;
            System.Reflection.PropertyInfo property;

            // These flags record which delegate form each found member needs. useTickProperty and
            // useResetProperty are set only when the property stands in for a missing method.
            bool useInitShort = false;
            bool useTickShort = false;
            bool useResetShort = false;
            bool useTickProperty = false;
            bool useResetProperty = false;

            // Only public instance members match these flags, so static or non-public handlers on
            // the agent are not bound.
            const System.Reflection.BindingFlags flags = 
                System.Reflection.BindingFlags.Instance 
                | System.Reflection.BindingFlags.Public 
                | System.Reflection.BindingFlags.InvokeMethod;    
            
			// The full signature (Tree, string, float, IAgent, object) is tried first. GetMethod
			// with an exact parameter type list matches only that overload.
			methodInit = type.GetMethod("InitStartAnimationAction", flags, null, new [] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null);

		    // A method with the right name and parameters but a return type other than
		    // BehaveResult is dropped, so its signature fits the delegate type CreateDelegate is
		    // asked for below.
		    if (methodInit != null && methodInit.ReturnType != typeof(Behave.Runtime.BehaveResult))
		    {
		        methodInit = null;
		    }
		    
			// The tick lookup follows the same rules as init: full signature first, BehaveResult
			// return required.
			methodTick = type.GetMethod("TickStartAnimationAction", flags, null, new [] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null);
		    
			if (methodTick != null && methodTick.ReturnType != typeof(Behave.Runtime.BehaveResult))
		    {
		        methodTick = null;
		    }
			
			methodReset = type.GetMethod("ResetStartAnimationAction", flags, null, new [] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null);
		    
			// Reset handlers must return void to match the reset delegate types.
			if (methodReset != null && methodReset.ReturnType != typeof(void))
		    {
		        methodReset = null;
		    }
		    
            // The short (Tree) overload is tried only if no usable full init was found, so when
            // both exist the full one is bound.
            if (methodInit == null)
            {
			    methodInit = type.GetMethod("InitStartAnimationAction", flags, null, new [] { typeof(Behave.Runtime.Tree) }, null);

                if (methodInit != null && methodInit.ReturnType != typeof(Behave.Runtime.BehaveResult))
                {
                    methodInit = null;
                }

                // useInitShort tells the binding step below to build a TickForwardShort instead of
                // a TickForward.
                useInitShort = methodInit != null;
            }
		    
            // Short tick lookup, used only when no full tick method qualified.
            if (methodTick == null)
            {
			    methodTick = type.GetMethod("TickStartAnimationAction", flags, null, new [] { typeof(Behave.Runtime.Tree) }, null);
		        
			    if (methodTick != null && methodTick.ReturnType != typeof(Behave.Runtime.BehaveResult))
                {
                    methodTick = null;
                }

                useTickShort = methodTick != null;
            }
			
            // Short reset lookup, used only when no full reset method qualified.
            if (methodReset == null)
            {
			    methodReset = type.GetMethod("ResetStartAnimationAction", flags, null, new [] { typeof(Behave.Runtime.Tree) }, null);
		        
			    if (methodReset != null && methodReset.ReturnType != typeof(void))
		        {
		            methodReset = null;
		        }

                useResetShort = methodReset != null;
            }
		    
			// The property must be public, of type BehaveResult and non-indexed. It is used only
			// for a tick or reset that no method supplied.
			property = type.GetProperty("StartAnimationAction", flags, null, typeof(Behave.Runtime.BehaveResult), new System.Type[0], null);

            if (property != null)
            {
                if (methodTick == null)
                {
                    // The getter serves as the tick, so reading StartAnimationAction yields the
                    // node result on each tick.
                    methodTick = property.GetGetMethod();
                    useTickProperty = true;
                }

                if (methodReset == null)
                {
                    // The setter serves as the reset. If the property has no public setter,
                    // GetSetMethod returns null and the reset binding below is skipped.
                    methodReset = property.GetSetMethod();
                    useResetProperty = true;
                }
            }
		    
		    // Delegates are bound to target, so every later call runs on this agent instance.
		    if (methodInit != null)
		    {
                if (useInitShort)
                {
				    // Registration goes through SetInitForward, which also clears the other init
				    // form for ID 1.
				    SetInitForward(1, (Behave.Runtime.TickForwardShort)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, methodInit));
                }
                else
                {
				    SetInitForward(1, (Behave.Runtime.TickForward)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, methodInit));
                }
		    }
		    
            if (methodTick != null)
            {
                // The property form is checked first. useTickProperty and useTickShort cannot both
                // be true, because the property is used only when no short method was found.
                if (useTickProperty)
                {
				    SetTickForward(1, (Behave.Runtime.TickForwardProperty)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardProperty), target, methodTick));
                }
                else if (useTickShort)
                {
				    SetTickForward(1, (Behave.Runtime.TickForwardShort)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, methodTick));
                }
                else
                {
				    SetTickForward(1, (Behave.Runtime.TickForward)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, methodTick));
                }
            }
		    
            // Reset binding mirrors tick binding: property setter, then short form, then full
            // form.
            if (methodReset != null)
            {
                if (useResetProperty)
                {
				    SetResetForward(1, (Behave.Runtime.ResetForwardProperty)System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardProperty), target, methodReset));
                }
                else if (useResetShort)
                {
				    SetResetForward(1, (Behave.Runtime.ResetForwardShort)System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardShort), target, methodReset));
                }
                else
                {
				    SetResetForward(1, (Behave.Runtime.ResetForward)System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForward), target, methodReset));
                }
            }
        }
        {
            // Same lookup for ID 2, using members named ...WalkRandomDirAction. The locals are
            // redeclared because each block has its own scope.
            System.Reflection.MethodInfo methodInit, methodTick, methodReset;
            System.Reflection.PropertyInfo property;

            bool useInitShort = false;
            bool useTickShort = false;
            bool useResetShort = false;
            bool useTickProperty = false;
            bool useResetProperty = false;

            const System.Reflection.BindingFlags flags = 
                System.Reflection.BindingFlags.Instance 
                | System.Reflection.BindingFlags.Public 
                | System.Reflection.BindingFlags.InvokeMethod;    
            
			// Full-signature WalkRandomDir init, kept only if it returns BehaveResult.
			methodInit = type.GetMethod("InitWalkRandomDirAction", flags, null, new [] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null);

		    if (methodInit != null && methodInit.ReturnType != typeof(Behave.Runtime.BehaveResult))
		    {
		        methodInit = null;
		    }
		    
			methodTick = type.GetMethod("TickWalkRandomDirAction", flags, null, new [] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null);
		    
			if (methodTick != null && methodTick.ReturnType != typeof(Behave.Runtime.BehaveResult))
		    {
		        methodTick = null;
		    }
			
			methodReset = type.GetMethod("ResetWalkRandomDirAction", flags, null, new [] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null);
		    
			if (methodReset != null && methodReset.ReturnType != typeof(void))
		    {
		        methodReset = null;
		    }
		    
            // Short WalkRandomDir init fallback.
            if (methodInit == null)
            {
			    methodInit = type.GetMethod("InitWalkRandomDirAction", flags, null, new [] { typeof(Behave.Runtime.Tree) }, null);

                if (methodInit != null && methodInit.ReturnType != typeof(Behave.Runtime.BehaveResult))
                {
                    methodInit = null;
                }

                useInitShort = methodInit != null;
            }
		    
            if (methodTick == null)
            {
			    methodTick = type.GetMethod("TickWalkRandomDirAction", flags, null, new [] { typeof(Behave.Runtime.Tree) }, null);
		        
			    if (methodTick != null && methodTick.ReturnType != typeof(Behave.Runtime.BehaveResult))
                {
                    methodTick = null;
                }

                useTickShort = methodTick != null;
            }
			
            if (methodReset == null)
            {
			    methodReset = type.GetMethod("ResetWalkRandomDirAction", flags, null, new [] { typeof(Behave.Runtime.Tree) }, null);
		        
			    if (methodReset != null && methodReset.ReturnType != typeof(void))
		        {
		            methodReset = null;
		        }

                useResetShort = methodReset != null;
            }
		    
			// WalkRandomDirAction property fallback for the tick and reset of ID 2.
			property = type.GetProperty("WalkRandomDirAction", flags, null, typeof(Behave.Runtime.BehaveResult), new System.Type[0], null);

            if (property != null)
            {
                if (methodTick == null)
                {
                    methodTick = property.GetGetMethod();
                    useTickProperty = true;
                }

                if (methodReset == null)
                {
                    methodReset = property.GetSetMethod();
                    useResetProperty = true;
                }
            }
		    
		    // Results are registered under ID 2, matching case 2 in TickAgent and ResetAgent.
		    if (methodInit != null)
		    {
                if (useInitShort)
                {
				    SetInitForward(2, (Behave.Runtime.TickForwardShort)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, methodInit));
                }
                else
                {
				    SetInitForward(2, (Behave.Runtime.TickForward)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, methodInit));
                }
		    }
		    
            if (methodTick != null)
            {
                if (useTickProperty)
                {
				    SetTickForward(2, (Behave.Runtime.TickForwardProperty)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardProperty), target, methodTick));
                }
                else if (useTickShort)
                {
				    SetTickForward(2, (Behave.Runtime.TickForwardShort)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, methodTick));
                }
                else
                {
				    SetTickForward(2, (Behave.Runtime.TickForward)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, methodTick));
                }
            }
		    
            if (methodReset != null)
            {
                if (useResetProperty)
                {
				    SetResetForward(2, (Behave.Runtime.ResetForwardProperty)System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardProperty), target, methodReset));
                }
                else if (useResetShort)
                {
				    SetResetForward(2, (Behave.Runtime.ResetForwardShort)System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardShort), target, methodReset));
                }
                else
                {
				    SetResetForward(2, (Behave.Runtime.ResetForward)System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForward), target, methodReset));
                }
            }
        }
        {
            // Same lookup for ID 3, using members named ...WaitAction.
            System.Reflection.MethodInfo methodInit, methodTick, methodReset;
            System.Reflection.PropertyInfo property;

            bool useInitShort = false;
            bool useTickShort = false;
            bool useResetShort = false;
            bool useTickProperty = false;
            bool useResetProperty = false;

            const System.Reflection.BindingFlags flags = 
                System.Reflection.BindingFlags.Instance 
                | System.Reflection.BindingFlags.Public 
                | System.Reflection.BindingFlags.InvokeMethod;    
            
			methodInit = type.GetMethod("InitWaitAction", flags, null, new [] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null);

		    if (methodInit != null && methodInit.ReturnType != typeof(Behave.Runtime.BehaveResult))
		    {
		        methodInit = null;
		    }
		    
			methodTick = type.GetMethod("TickWaitAction", flags, null, new [] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null);
		    
			if (methodTick != null && methodTick.ReturnType != typeof(Behave.Runtime.BehaveResult))
		    {
		        methodTick = null;
		    }
			
			methodReset = type.GetMethod("ResetWaitAction", flags, null, new [] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null);
		    
			if (methodReset != null && methodReset.ReturnType != typeof(void))
		    {
		        methodReset = null;
		    }
		    
            // Short Wait init fallback, tried only without a full one.
            if (methodInit == null)
            {
			    methodInit = type.GetMethod("InitWaitAction", flags, null, new [] { typeof(Behave.Runtime.Tree) }, null);

                if (methodInit != null && methodInit.ReturnType != typeof(Behave.Runtime.BehaveResult))
                {
                    methodInit = null;
                }

                useInitShort = methodInit != null;
            }
		    
            if (methodTick == null)
            {
			    methodTick = type.GetMethod("TickWaitAction", flags, null, new [] { typeof(Behave.Runtime.Tree) }, null);
		        
			    if (methodTick != null && methodTick.ReturnType != typeof(Behave.Runtime.BehaveResult))
                {
                    methodTick = null;
                }

                useTickShort = methodTick != null;
            }
			
            if (methodReset == null)
            {
			    methodReset = type.GetMethod("ResetWaitAction", flags, null, new [] { typeof(Behave.Runtime.Tree) }, null);
		        
			    if (methodReset != null && methodReset.ReturnType != typeof(void))
		        {
		            methodReset = null;
		        }

                useResetShort = methodReset != null;
            }
		    
			// WaitAction property fallback for the tick and reset of ID 3.
			property = type.GetProperty("WaitAction", flags, null, typeof(Behave.Runtime.BehaveResult), new System.Type[0], null);

            if (property != null)
            {
                if (methodTick == null)
                {
                    methodTick = property.GetGetMethod();
                    useTickProperty = true;
                }

                if (methodReset == null)
                {
                    methodReset = property.GetSetMethod();
                    useResetProperty = true;
                }
            }
		    
		    // Results are registered under ID 3.
		    if (methodInit != null)
		    {
                if (useInitShort)
                {
				    SetInitForward(3, (Behave.Runtime.TickForwardShort)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, methodInit));
                }
                else
                {
				    SetInitForward(3, (Behave.Runtime.TickForward)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, methodInit));
                }
		    }
		    
            if (methodTick != null)
            {
                if (useTickProperty)
                {
				    SetTickForward(3, (Behave.Runtime.TickForwardProperty)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardProperty), target, methodTick));
                }
                else if (useTickShort)
                {
				    SetTickForward(3, (Behave.Runtime.TickForwardShort)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, methodTick));
                }
                else
                {
				    SetTickForward(3, (Behave.Runtime.TickForward)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, methodTick));
                }
            }
		    
            if (methodReset != null)
            {
                if (useResetProperty)
                {
				    SetResetForward(3, (Behave.Runtime.ResetForwardProperty)System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardProperty), target, methodReset));
                }
                else if (useResetShort)
                {
				    SetResetForward(3, (Behave.Runtime.ResetForwardShort)System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardShort), target, methodReset));
                }
                else
                {
				    SetResetForward(3, (Behave.Runtime.ResetForward)System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForward), target, methodReset));
                }
            }
        }
        {
            // Same lookup for ID 4, using members named ...StopAction.
            System.Reflection.MethodInfo methodInit, methodTick, methodReset;
            System.Reflection.PropertyInfo property;

            bool useInitShort = false;
            bool useTickShort = false;
            bool useResetShort = false;
            bool useTickProperty = false;
            bool useResetProperty = false;

            const System.Reflection.BindingFlags flags = 
                System.Reflection.BindingFlags.Instance 
                | System.Reflection.BindingFlags.Public 
                | System.Reflection.BindingFlags.InvokeMethod;    
            
			methodInit = type.GetMethod("InitStopAction", flags, null, new [] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null);

		    if (methodInit != null && methodInit.ReturnType != typeof(Behave.Runtime.BehaveResult))
		    {
		        methodInit = null;
		    }
		    
			methodTick = type.GetMethod("TickStopAction", flags, null, new [] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null);
		    
			if (methodTick != null && methodTick.ReturnType != typeof(Behave.Runtime.BehaveResult))
		    {
		        methodTick = null;
		    }
			
			methodReset = type.GetMethod("ResetStopAction", flags, null, new [] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null);
		    
			if (methodReset != null && methodReset.ReturnType != typeof(void))
		    {
		        methodReset = null;
		    }
		    
            if (methodInit == null)
            {
			    methodInit = type.GetMethod("InitStopAction", flags, null, new [] { typeof(Behave.Runtime.Tree) }, null);

                if (methodInit != null && methodInit.ReturnType != typeof(Behave.Runtime.BehaveResult))
                {
                    methodInit = null;
                }

                useInitShort = methodInit != null;
            }
		    
            if (methodTick == null)
            {
			    methodTick = type.GetMethod("TickStopAction", flags, null, new [] { typeof(Behave.Runtime.Tree) }, null);
		        
			    if (methodTick != null && methodTick.ReturnType != typeof(Behave.Runtime.BehaveResult))
                {
                    methodTick = null;
                }

                useTickShort = methodTick != null;
            }
			
            if (methodReset == null)
            {
			    methodReset = type.GetMethod("ResetStopAction", flags, null, new [] { typeof(Behave.Runtime.Tree) }, null);
		        
			    if (methodReset != null && methodReset.ReturnType != typeof(void))
		        {
		            methodReset = null;
		        }

                useResetShort = methodReset != null;
            }
		    
			// StopAction property fallback for the tick and reset of ID 4.
			property = type.GetProperty("StopAction", flags, null, typeof(Behave.Runtime.BehaveResult), new System.Type[0], null);

            if (property != null)
            {
                if (methodTick == null)
                {
                    methodTick = property.GetGetMethod();
                    useTickProperty = true;
                }

                if (methodReset == null)
                {
                    methodReset = property.GetSetMethod();
                    useResetProperty = true;
                }
            }
		    
		    // Results are registered under ID 4.
		    if (methodInit != null)
		    {
                if (useInitShort)
                {
				    SetInitForward(4, (Behave.Runtime.TickForwardShort)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, methodInit));
                }
                else
                {
				    SetInitForward(4, (Behave.Runtime.TickForward)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, methodInit));
                }
		    }
		    
            if (methodTick != null)
            {
                if (useTickProperty)
                {
				    SetTickForward(4, (Behave.Runtime.TickForwardProperty)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardProperty), target, methodTick));
                }
                else if (useTickShort)
                {
				    SetTickForward(4, (Behave.Runtime.TickForwardShort)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, methodTick));
                }
                else
                {
				    SetTickForward(4, (Behave.Runtime.TickForward)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, methodTick));
                }
            }
		    
            if (methodReset != null)
            {
                if (useResetProperty)
                {
				    SetResetForward(4, (Behave.Runtime.ResetForwardProperty)System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardProperty), target, methodReset));
                }
                else if (useResetShort)
                {
				    SetResetForward(4, (Behave.Runtime.ResetForwardShort)System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardShort), target, methodReset));
                }
                else
                {
				    SetResetForward(4, (Behave.Runtime.ResetForward)System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForward), target, methodReset));
                }
            }
        }
        {
            // Same lookup for ID 5, using members named ...RandomRotateAction.
            System.Reflection.MethodInfo methodInit, methodTick, methodReset;
            System.Reflection.PropertyInfo property;

            bool useInitShort = false;
            bool useTickShort = false;
            bool useResetShort = false;
            bool useTickProperty = false;
            bool useResetProperty = false;

            const System.Reflection.BindingFlags flags = 
                System.Reflection.BindingFlags.Instance 
                | System.Reflection.BindingFlags.Public 
                | System.Reflection.BindingFlags.InvokeMethod;    
            
			methodInit = type.GetMethod("InitRandomRotateAction", flags, null, new [] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null);

		    if (methodInit != null && methodInit.ReturnType != typeof(Behave.Runtime.BehaveResult))
		    {
		        methodInit = null;
		    }
		    
			methodTick = type.GetMethod("TickRandomRotateAction", flags, null, new [] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null);
		    
			if (methodTick != null && methodTick.ReturnType != typeof(Behave.Runtime.BehaveResult))
		    {
		        methodTick = null;
		    }
			
			methodReset = type.GetMethod("ResetRandomRotateAction", flags, null, new [] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null);
		    
			if (methodReset != null && methodReset.ReturnType != typeof(void))
		    {
		        methodReset = null;
		    }
		    
            if (methodInit == null)
            {
			    methodInit = type.GetMethod("InitRandomRotateAction", flags, null, new [] { typeof(Behave.Runtime.Tree) }, null);

                if (methodInit != null && methodInit.ReturnType != typeof(Behave.Runtime.BehaveResult))
                {
                    methodInit = null;
                }

                useInitShort = methodInit != null;
            }
		    
            if (methodTick == null)
            {
			    methodTick = type.GetMethod("TickRandomRotateAction", flags, null, new [] { typeof(Behave.Runtime.Tree) }, null);
		        
			    if (methodTick != null && methodTick.ReturnType != typeof(Behave.Runtime.BehaveResult))
                {
                    methodTick = null;
                }

                useTickShort = methodTick != null;
            }
			
            if (methodReset == null)
            {
			    methodReset = type.GetMethod("ResetRandomRotateAction", flags, null, new [] { typeof(Behave.Runtime.Tree) }, null);
		        
			    if (methodReset != null && methodReset.ReturnType != typeof(void))
		        {
		            methodReset = null;
		        }

                useResetShort = methodReset != null;
            }
		    
			// RandomRotateAction property fallback for the tick and reset of ID 5.
			property = type.GetProperty("RandomRotateAction", flags, null, typeof(Behave.Runtime.BehaveResult), new System.Type[0], null);

            if (property != null)
            {
                if (methodTick == null)
                {
                    methodTick = property.GetGetMethod();
                    useTickProperty = true;
                }

                if (methodReset == null)
                {
                    methodReset = property.GetSetMethod();
                    useResetProperty = true;
                }
            }
		    
		    // Results are registered under ID 5.
		    if (methodInit != null)
		    {
                if (useInitShort)
                {
				    SetInitForward(5, (Behave.Runtime.TickForwardShort)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, methodInit));
                }
                else
                {
				    SetInitForward(5, (Behave.Runtime.TickForward)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, methodInit));
                }
		    }
		    
            if (methodTick != null)
            {
                if (useTickProperty)
                {
				    SetTickForward(5, (Behave.Runtime.TickForwardProperty)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardProperty), target, methodTick));
                }
                else if (useTickShort)
                {
				    SetTickForward(5, (Behave.Runtime.TickForwardShort)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, methodTick));
                }
                else
                {
				    SetTickForward(5, (Behave.Runtime.TickForward)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, methodTick));
                }
            }
		    
            if (methodReset != null)
            {
                if (useResetProperty)
                {
				    SetResetForward(5, (Behave.Runtime.ResetForwardProperty)System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardProperty), target, methodReset));
                }
                else if (useResetShort)
                {
				    SetResetForward(5, (Behave.Runtime.ResetForwardShort)System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardShort), target, methodReset));
                }
                else
                {
				    SetResetForward(5, (Behave.Runtime.ResetForward)System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForward), target, methodReset));
                }
            }
        }
        {
            // Same lookup for decorator ID 15. Its member names end in Decorator rather than
            // Action.
            System.Reflection.MethodInfo methodInit, methodTick, methodReset;
            System.Reflection.PropertyInfo property;

            bool useInitShort = false;
            bool useTickShort = false;
            bool useResetShort = false;
            bool useTickProperty = false;
            bool useResetProperty = false;

            const System.Reflection.BindingFlags flags = 
                System.Reflection.BindingFlags.Instance 
                | System.Reflection.BindingFlags.Public 
                | System.Reflection.BindingFlags.InvokeMethod;    
            
			methodInit = type.GetMethod("InitDurationDecorator", flags, null, new [] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null);

		    if (methodInit != null && methodInit.ReturnType != typeof(Behave.Runtime.BehaveResult))
		    {
		        methodInit = null;
		    }
		    
			methodTick = type.GetMethod("TickDurationDecorator", flags, null, new [] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null);
		    
			if (methodTick != null && methodTick.ReturnType != typeof(Behave.Runtime.BehaveResult))
		    {
		        methodTick = null;
		    }
			
			methodReset = type.GetMethod("ResetDurationDecorator", flags, null, new [] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null);
		    
			if (methodReset != null && methodReset.ReturnType != typeof(void))
		    {
		        methodReset = null;
		    }
		    
            if (methodInit == null)
            {
			    methodInit = type.GetMethod("InitDurationDecorator", flags, null, new [] { typeof(Behave.Runtime.Tree) }, null);

                if (methodInit != null && methodInit.ReturnType != typeof(Behave.Runtime.BehaveResult))
                {
                    methodInit = null;
                }

                useInitShort = methodInit != null;
            }
		    
            if (methodTick == null)
            {
			    methodTick = type.GetMethod("TickDurationDecorator", flags, null, new [] { typeof(Behave.Runtime.Tree) }, null);
		        
			    if (methodTick != null && methodTick.ReturnType != typeof(Behave.Runtime.BehaveResult))
                {
                    methodTick = null;
                }

                useTickShort = methodTick != null;
            }
			
            if (methodReset == null)
            {
			    methodReset = type.GetMethod("ResetDurationDecorator", flags, null, new [] { typeof(Behave.Runtime.Tree) }, null);
		        
			    if (methodReset != null && methodReset.ReturnType != typeof(void))
		        {
		            methodReset = null;
		        }

                useResetShort = methodReset != null;
            }
		    
			// DurationDecorator property fallback for the tick and reset of the decorator.
			property = type.GetProperty("DurationDecorator", flags, null, typeof(Behave.Runtime.BehaveResult), new System.Type[0], null);

            if (property != null)
            {
                if (methodTick == null)
                {
                    methodTick = property.GetGetMethod();
                    useTickProperty = true;
                }

                if (methodReset == null)
                {
                    methodReset = property.GetSetMethod();
                    useResetProperty = true;
                }
            }
		    
		    // Results are registered under ID 15, which both decorator nodes use.
		    if (methodInit != null)
		    {
                if (useInitShort)
                {
				    SetInitForward(15, (Behave.Runtime.TickForwardShort)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, methodInit));
                }
                else
                {
				    SetInitForward(15, (Behave.Runtime.TickForward)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, methodInit));
                }
		    }
		    
            if (methodTick != null)
            {
                if (useTickProperty)
                {
				    SetTickForward(15, (Behave.Runtime.TickForwardProperty)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardProperty), target, methodTick));
                }
                else if (useTickShort)
                {
				    SetTickForward(15, (Behave.Runtime.TickForwardShort)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, methodTick));
                }
                else
                {
				    SetTickForward(15, (Behave.Runtime.TickForward)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, methodTick));
                }
            }
		    
            if (methodReset != null)
            {
                if (useResetProperty)
                {
				    SetResetForward(15, (Behave.Runtime.ResetForwardProperty)System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardProperty), target, methodReset));
                }
                else if (useResetShort)
                {
				    SetResetForward(15, (Behave.Runtime.ResetForwardShort)System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardShort), target, methodReset));
                }
                else
                {
				    SetResetForward(15, (Behave.Runtime.ResetForward)System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForward), target, methodReset));
                }
            }
        }
    }

    #endregion

    #region Individual nodes implementation

    /// <summary>
    /// Tick method for node 0.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick0(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        // Marks node 0 as started, so Reset0 will pass a reset on to the agent.
        rst0 = true;
        
        // Node 0 plays "idle" through action 1 as the first step of sequence 7. init0 is true on
        // its first tick.
        Behave.Runtime.BehaveResult l_Res_0 = sender.TickAgent(agent, 1, init0, sender, "idle", 0f, data);

        // Recorded on the sender after the call, so it names the action just ticked even when this
        // tree is a subtree.
        sender.LastTickedAction = 1;
        // init0 stays false only while the action is Running, so the next tick continues the
        // action instead of initialising it again.
        init0 = l_Res_0 != Behave.Runtime.BehaveResult.Running;

        // A finished action is reset at once, before its result goes up: ResetAgent is sent for ID
        // 1 and init0 returns to true.
        if (l_Res_0 == Behave.Runtime.BehaveResult.Success)
        {
            Reset0(agent, sender, data);
            return Behave.Runtime.BehaveResult.Success;
        }

        if (l_Res_0 == Behave.Runtime.BehaveResult.Failure)
        {
            Reset0(agent, sender, data);
            return Behave.Runtime.BehaveResult.Failure;
        }

        return Behave.Runtime.BehaveResult.Running;
    }

    /// <summary>
    /// Reset method for node 0.
    /// </summary>
    private void Reset0(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        // The guard stops a parent's blanket reset from calling ResetAgent for a node that has not
        // run since its last reset.
        if (!rst0)
        {
            return;
        }

        init0 = true;
        // The reset repeats node 0's "idle" and 0 parameters, so the handler sees the same values
        // as during ticks.
        sender.ResetAgent(agent, 1, sender, "idle", 0f, data);
        // Cleared last, so a second Reset0 before the next tick returns at the guard.
        rst0 = false;
    }
    
    /// <summary>
    /// Tick method for node 1.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick1(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        rst1 = true;
        
        // Node 1 runs WalkRandomDir with an empty string and 1. It is the child of decorator node
        // 6.
        Behave.Runtime.BehaveResult l_Res_1 = sender.TickAgent(agent, 2, init1, sender, string.Empty, 1f, data);

        sender.LastTickedAction = 2;
        // Running keeps init1 false. A restart after a finished run gets init1 true again through
        // Reset1.
        init1 = l_Res_1 != Behave.Runtime.BehaveResult.Running;

        if (l_Res_1 == Behave.Runtime.BehaveResult.Success)
        {
            Reset1(agent, sender, data);
            return Behave.Runtime.BehaveResult.Success;
        }

        if (l_Res_1 == Behave.Runtime.BehaveResult.Failure)
        {
            Reset1(agent, sender, data);
            return Behave.Runtime.BehaveResult.Failure;
        }

        return Behave.Runtime.BehaveResult.Running;
    }

    /// <summary>
    /// Reset method for node 1.
    /// </summary>
    private void Reset1(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        if (!rst1)
        {
            return;
        }

        init1 = true;
        // Resets WalkRandomDir with the same parameters node 1 ticked with.
        sender.ResetAgent(agent, 2, sender, string.Empty, 1f, data);
        rst1 = false;
    }
    
    /// <summary>
    /// Tick method for node 2.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick2(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        rst2 = true;
        
        // Node 2 runs Wait with 1 as the second step of sequence 7, after the idle animation.
        Behave.Runtime.BehaveResult l_Res_2 = sender.TickAgent(agent, 3, init2, sender, string.Empty, 1f, data);

        sender.LastTickedAction = 3;
        init2 = l_Res_2 != Behave.Runtime.BehaveResult.Running;

        if (l_Res_2 == Behave.Runtime.BehaveResult.Success)
        {
            Reset2(agent, sender, data);
            return Behave.Runtime.BehaveResult.Success;
        }

        if (l_Res_2 == Behave.Runtime.BehaveResult.Failure)
        {
            Reset2(agent, sender, data);
            return Behave.Runtime.BehaveResult.Failure;
        }

        return Behave.Runtime.BehaveResult.Running;
    }

    /// <summary>
    /// Reset method for node 2.
    /// </summary>
    private void Reset2(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        if (!rst2)
        {
            return;
        }

        init2 = true;
        sender.ResetAgent(agent, 3, sender, string.Empty, 1f, data);
        rst2 = false;
    }
    
    /// <summary>
    /// Tick method for node 3.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick3(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        rst3 = true;
        
        // Node 3 runs Stop with 0 as the last step of sequence 4.
        Behave.Runtime.BehaveResult l_Res_3 = sender.TickAgent(agent, 4, init3, sender, string.Empty, 0f, data);

        sender.LastTickedAction = 4;
        init3 = l_Res_3 != Behave.Runtime.BehaveResult.Running;

        if (l_Res_3 == Behave.Runtime.BehaveResult.Success)
        {
            Reset3(agent, sender, data);
            return Behave.Runtime.BehaveResult.Success;
        }

        if (l_Res_3 == Behave.Runtime.BehaveResult.Failure)
        {
            Reset3(agent, sender, data);
            return Behave.Runtime.BehaveResult.Failure;
        }

        return Behave.Runtime.BehaveResult.Running;
    }

    /// <summary>
    /// Reset method for node 3.
    /// </summary>
    private void Reset3(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        if (!rst3)
        {
            return;
        }

        init3 = true;
        sender.ResetAgent(agent, 4, sender, string.Empty, 0f, data);
        rst3 = false;
    }
    
    /// <summary>
    /// Tick method for sequence node 4.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick4(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        // Node 4 is a sequence. rst4 lets Reset4 know its children may need resetting.
        rst4 = true;

        Behave.Runtime.BehaveResult l_Res_4;

        // Children by position: 0 is node 5 (crawl animation), 1 is decorator node 6, 2 is node 3
        // (stop).
        switch (idx4)
        {
            case 0:
                l_Res_4 = Tick5(agent, sender, data);
            break;
            case 1:
                l_Res_4 = Tick6(agent, sender, data);
            break;
            case 2:
                l_Res_4 = Tick3(agent, sender, data);
            break;
            // An out-of-range index counts as a finished sequence: it resets and reports Success.
            default:
                Reset4(agent, sender, data);
                return Behave.Runtime.BehaveResult.Success;
        }

        switch (l_Res_4)
        {
            case Behave.Runtime.BehaveResult.Success:

                // A successful child advances the sequence, but the next child is ticked only on
                // the next call. For example, node 5 succeeding at idx4 0 gives idx4 1 and returns
                // Running.
                idx4++;

                // After node 3 succeeds, idx4 is 3, so the sequence resets and reports Success.
                if (idx4 >= 3)
                {
                    Reset4(agent, sender, data);
                    return Behave.Runtime.BehaveResult.Success;
                }

                return Behave.Runtime.BehaveResult.Running;

            // Any child failure fails the whole sequence and resets all of its children.
            case Behave.Runtime.BehaveResult.Failure:
                Reset4(agent, sender, data);
                return Behave.Runtime.BehaveResult.Failure;
        }

        // A Running child leaves idx4 unchanged, so the same child is ticked again next time.
        return Behave.Runtime.BehaveResult.Running;
    }

    /// <summary>
    /// Reset method for sequence node 4.
    /// </summary>
    private void Reset4(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        if (!rst4)
        {
            return;
        }

        // idx4 is rewound first. Each child reset then does work only if that child ran.
        idx4 = 0;
        Reset5(agent, sender, data);
        Reset6(agent, sender, data);
        Reset3(agent, sender, data);
        rst4 = false;
    }
    
    /// <summary>
    /// Tick method for node 5.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick5(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        rst5 = true;
        
        // Node 5 plays "crawl" through action 1 as the first step of sequence 4.
        Behave.Runtime.BehaveResult l_Res_5 = sender.TickAgent(agent, 1, init5, sender, "crawl", 0f, data);

        sender.LastTickedAction = 1;
        init5 = l_Res_5 != Behave.Runtime.BehaveResult.Running;

        if (l_Res_5 == Behave.Runtime.BehaveResult.Success)
        {
            Reset5(agent, sender, data);
            return Behave.Runtime.BehaveResult.Success;
        }

        if (l_Res_5 == Behave.Runtime.BehaveResult.Failure)
        {
            Reset5(agent, sender, data);
            return Behave.Runtime.BehaveResult.Failure;
        }

        return Behave.Runtime.BehaveResult.Running;
    }

    /// <summary>
    /// Reset method for node 5.
    /// </summary>
    private void Reset5(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        if (!rst5)
        {
            return;
        }

        init5 = true;
        // Resets action 1 with "crawl", the same string node 5 ticked with.
        sender.ResetAgent(agent, 1, sender, "crawl", 0f, data);
        rst5 = false;
    }
    
    /// <summary>
    /// Tick method for decorator node 6.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick6(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        rst6 = true;

        // The decorator is ticked first on every call, with 1.5 as its float. init6 stays true
        // until a pass ends in Running.
        Behave.Runtime.BehaveResult l_Res_6 = sender.TickAgent(agent, 15, init6, sender, string.Empty, 1.5f, data);
        sender.LastTickedDecorator = 15;

        switch (l_Res_6)
        {
            // On decorator Success the child runs, and node 6 takes the child's outcome. A Running
            // child sets init6 false, so the decorator is not initialised again.
            case Behave.Runtime.BehaveResult.Success:

                switch (Tick1(agent, sender, data))
                {
                    case Behave.Runtime.BehaveResult.Success:
                        Reset6(agent, sender, data);
                        return Behave.Runtime.BehaveResult.Success;
                    case Behave.Runtime.BehaveResult.Failure:
                        Reset6(agent, sender, data);
                        return Behave.Runtime.BehaveResult.Failure;
                    default:
                        init6 = false;
                        return Behave.Runtime.BehaveResult.Running;
                }

            // On decorator Failure, node 6 ends with Success, not Failure, without ticking the
            // child. Reset6 resets both the decorator and node 1.
            case Behave.Runtime.BehaveResult.Failure:
                Reset6(agent, sender, data);
                return Behave.Runtime.BehaveResult.Success;

            // While the decorator is Running, the child is ticked anyway and node 6 stays Running
            // whatever the child returns. For example, if WalkRandomDir succeeds while the
            // decorator still runs, node 1 starts over on the next tick.
            default:
                switch (Tick1(agent, sender, data))
                {
                    case Behave.Runtime.BehaveResult.Success:
                    case Behave.Runtime.BehaveResult.Failure:
                        // Tick1 has already reset itself on Success or Failure, so rst1 is false
                        // and this call returns at Reset1's guard.
                        Reset1(agent, sender, data);
                        break;
                }

                init6 = false;
                return Behave.Runtime.BehaveResult.Running;
        }
    }

    /// <summary>
    /// Reset method for decorator node 6.
    /// </summary>
    private void Reset6(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        if (!rst6)
        {
            return;
        }

        // Reset sends ID 15 with the same 1.5 it ticked with, then resets the child node 1.
        init6 = true;
        sender.ResetAgent(agent, 15, sender, string.Empty, 1.5f, data);
        Reset1(agent, sender, data);
        rst6 = false;
    }
    
    /// <summary>
    /// Tick method for sequence node 7.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick7(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        rst7 = true;

        Behave.Runtime.BehaveResult l_Res_7;

        // Node 7's children are node 0 (idle animation) and then node 2 (wait).
        switch (idx7)
        {
            case 0:
                l_Res_7 = Tick0(agent, sender, data);
            break;
            case 1:
                l_Res_7 = Tick2(agent, sender, data);
            break;
            default:
                Reset7(agent, sender, data);
                return Behave.Runtime.BehaveResult.Success;
        }

        switch (l_Res_7)
        {
            case Behave.Runtime.BehaveResult.Success:

                idx7++;

                // With two children, idx7 reaching 2 means both succeeded.
                if (idx7 >= 2)
                {
                    Reset7(agent, sender, data);
                    return Behave.Runtime.BehaveResult.Success;
                }

                // Unlike sequences 4 and 8, node 7 moves to its second child within the same tick.
                // After node 0 succeeds, idx7 is 1 and Tick7 calls itself to tick node 2 at once.
                // It recurses only once, because this branch needs idx7 equal to 1.
                if (idx7 == 1)
                {
                    return Tick7(agent, sender, data);
                }

                return Behave.Runtime.BehaveResult.Running;

            case Behave.Runtime.BehaveResult.Failure:
                // A failure from either child fails node 7 and resets nodes 0 and 2.
                Reset7(agent, sender, data);
                return Behave.Runtime.BehaveResult.Failure;
        }

        return Behave.Runtime.BehaveResult.Running;
    }

    /// <summary>
    /// Reset method for sequence node 7.
    /// </summary>
    private void Reset7(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        if (!rst7)
        {
            return;
        }

        // Rewinds to node 0 and resets both children through their guarded reset methods.
        idx7 = 0;
        Reset0(agent, sender, data);
        Reset2(agent, sender, data);
        rst7 = false;
    }
    
    /// <summary>
    /// Tick method for sequence node 8.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick8(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        rst8 = true;

        Behave.Runtime.BehaveResult l_Res_8;

        // Node 8's children are node 10 (idle_01 animation) and then decorator node 11.
        switch (idx8)
        {
            case 0:
                l_Res_8 = Tick10(agent, sender, data);
            break;
            case 1:
                l_Res_8 = Tick11(agent, sender, data);
            break;
            default:
                Reset8(agent, sender, data);
                return Behave.Runtime.BehaveResult.Success;
        }

        switch (l_Res_8)
        {
            case Behave.Runtime.BehaveResult.Success:

                idx8++;

                if (idx8 >= 2)
                {
                    Reset8(agent, sender, data);
                    return Behave.Runtime.BehaveResult.Success;
                }

                // Node 8 waits until the next tick before ticking node 11.
                return Behave.Runtime.BehaveResult.Running;

            case Behave.Runtime.BehaveResult.Failure:
                Reset8(agent, sender, data);
                return Behave.Runtime.BehaveResult.Failure;
        }

        return Behave.Runtime.BehaveResult.Running;
    }

    /// <summary>
    /// Reset method for sequence node 8.
    /// </summary>
    private void Reset8(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        if (!rst8)
        {
            return;
        }

        // Rewinds to node 10 and resets nodes 10 and 11. Reset11 in turn resets node 9.
        idx8 = 0;
        Reset10(agent, sender, data);
        Reset11(agent, sender, data);
        rst8 = false;
    }
    
    /// <summary>
    /// Tick method for node 9.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick9(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        rst9 = true;
        
        // Node 9 runs RandomRotate with 0, under decorator node 11.
        Behave.Runtime.BehaveResult l_Res_9 = sender.TickAgent(agent, 5, init9, sender, string.Empty, 0f, data);

        sender.LastTickedAction = 5;
        init9 = l_Res_9 != Behave.Runtime.BehaveResult.Running;

        if (l_Res_9 == Behave.Runtime.BehaveResult.Success)
        {
            Reset9(agent, sender, data);
            return Behave.Runtime.BehaveResult.Success;
        }

        if (l_Res_9 == Behave.Runtime.BehaveResult.Failure)
        {
            Reset9(agent, sender, data);
            return Behave.Runtime.BehaveResult.Failure;
        }

        return Behave.Runtime.BehaveResult.Running;
    }

    /// <summary>
    /// Reset method for node 9.
    /// </summary>
    private void Reset9(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        if (!rst9)
        {
            return;
        }

        init9 = true;
        sender.ResetAgent(agent, 5, sender, string.Empty, 0f, data);
        rst9 = false;
    }
    
    /// <summary>
    /// Tick method for node 10.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick10(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        rst10 = true;
        
        // Node 10 plays "idle_01" through action 1 as the first step of sequence 8.
        Behave.Runtime.BehaveResult l_Res_10 = sender.TickAgent(agent, 1, init10, sender, "idle_01", 0f, data);

        sender.LastTickedAction = 1;
        init10 = l_Res_10 != Behave.Runtime.BehaveResult.Running;

        if (l_Res_10 == Behave.Runtime.BehaveResult.Success)
        {
            Reset10(agent, sender, data);
            return Behave.Runtime.BehaveResult.Success;
        }

        if (l_Res_10 == Behave.Runtime.BehaveResult.Failure)
        {
            Reset10(agent, sender, data);
            return Behave.Runtime.BehaveResult.Failure;
        }

        return Behave.Runtime.BehaveResult.Running;
    }

    /// <summary>
    /// Reset method for node 10.
    /// </summary>
    private void Reset10(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        if (!rst10)
        {
            return;
        }

        init10 = true;
        sender.ResetAgent(agent, 1, sender, "idle_01", 0f, data);
        rst10 = false;
    }
    
    /// <summary>
    /// Tick method for decorator node 11.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick11(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        rst11 = true;

        // Same decorator handling as node 6, here with float 1 and child node 9.
        Behave.Runtime.BehaveResult l_Res_11 = sender.TickAgent(agent, 15, init11, sender, string.Empty, 1f, data);
        sender.LastTickedDecorator = 15;

        switch (l_Res_11)
        {
            case Behave.Runtime.BehaveResult.Success:

                switch (Tick9(agent, sender, data))
                {
                    case Behave.Runtime.BehaveResult.Success:
                        Reset11(agent, sender, data);
                        return Behave.Runtime.BehaveResult.Success;
                    case Behave.Runtime.BehaveResult.Failure:
                        Reset11(agent, sender, data);
                        return Behave.Runtime.BehaveResult.Failure;
                    default:
                        init11 = false;
                        return Behave.Runtime.BehaveResult.Running;
                }

            // As in node 6, decorator Failure completes node 11 with Success.
            case Behave.Runtime.BehaveResult.Failure:
                Reset11(agent, sender, data);
                return Behave.Runtime.BehaveResult.Success;

            // While the decorator is Running, node 9 is ticked over and over and starts again
            // whenever it finishes.
            default:
                switch (Tick9(agent, sender, data))
                {
                    case Behave.Runtime.BehaveResult.Success:
                    case Behave.Runtime.BehaveResult.Failure:
                        Reset9(agent, sender, data);
                        break;
                }

                init11 = false;
                return Behave.Runtime.BehaveResult.Running;
        }
    }

    /// <summary>
    /// Reset method for decorator node 11.
    /// </summary>
    private void Reset11(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        if (!rst11)
        {
            return;
        }

        init11 = true;
        // Resets the decorator with float 1, then resets node 9.
        sender.ResetAgent(agent, 15, sender, string.Empty, 1f, data);
        Reset9(agent, sender, data);
        rst11 = false;
    }
    
    /// <summary>
    /// Tick method for priority node 12.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick12(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        // Node 12 is the root priority node, ticked from Tick and reset from Reset.
        rst12 = true;

        Behave.Runtime.BehaveResult l_Res_12 = Behave.Runtime.BehaveResult.Failure;

        // A branch is chosen only on the first tick after a reset. While the chosen branch is
        // Running, init12 is false and that branch keeps running without asking the agent again.
        if (init12)
        {
            // The agent is offered priority IDs 0, 1 and 2, and its answer is cast to
            // PriorityType. The three accepted outputs map to node numbers stored in idx12.
            switch ((BLBehaviourLibrary.PriorityType)agent.SelectTopPriority(sender, new int[] { 0, 1, 2 }))
            {
                case BLBehaviourLibrary.PriorityType.PriorityOutput1:
                    idx12 = 7;
                    break;
                case BLBehaviourLibrary.PriorityType.PriorityOutput4:
                    idx12 = 13;
                    break;
                case BLBehaviourLibrary.PriorityType.PriorityOutput3:
                    idx12 = 4;
                    break;
                // Any other answer fails the root at once. This return skips Reset12, so rst12
                // stays true and the reset in Tick then runs Reset12 in full.
                default:
                    return Behave.Runtime.BehaveResult.Failure;
            }
        }

        // idx12 holds the chosen child's node number, not a position. For example, PriorityOutput3
        // gives 4 and ticks sequence node 4.
        switch (idx12)
        {
            case 7:
                l_Res_12 = Tick7(agent, sender, data);
            break;
            case 13:
                l_Res_12 = Tick13(agent, sender, data);
            break;
            case 4:
                l_Res_12 = Tick4(agent, sender, data);
            break;
        }

        // A finished branch resets the whole priority node, so the next tick chooses again.
        switch (l_Res_12)
        {
            case Behave.Runtime.BehaveResult.Success:
                Reset12(agent, sender, data);
                return Behave.Runtime.BehaveResult.Success;

            case Behave.Runtime.BehaveResult.Failure:
                Reset12(agent, sender, data);
                return Behave.Runtime.BehaveResult.Failure;

            case Behave.Runtime.BehaveResult.Running:
                // Keeping init12 false pins the current branch for the following ticks.
                init12 = false;
                return Behave.Runtime.BehaveResult.Running;
        }

        return Behave.Runtime.BehaveResult.Failure;
    }

    /// <summary>
    /// Reset method for priority node 12.
    /// </summary>
    private void Reset12(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        if (!rst12)
        {
            return;
        }

        // init12 true forces a new choice. idx12 goes to 0, which matches no branch.
        init12 = true;
        idx12 = 0;
        // All three branches are reset, but only those that ran do any work, because of their rst
        // guards.
        Reset7(agent, sender, data);
        Reset13(agent, sender, data);
        Reset4(agent, sender, data);
        rst12 = false;
    }
    
    /// <summary>
    /// Tick method for priority node 13.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick13(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        rst13 = true;

        Behave.Runtime.BehaveResult l_Res_13 = Behave.Runtime.BehaveResult.Failure;

        // Same selection rule as node 12, with priority IDs 0 and 3. PriorityOutput1 picks
        // sequence 8 and PriorityOutput2 picks node 14, the taunt animation.
        if (init13)
        {
            switch ((BLBehaviourLibrary.PriorityType)agent.SelectTopPriority(sender, new int[] { 0, 3 }))
            {
                case BLBehaviourLibrary.PriorityType.PriorityOutput1:
                    idx13 = 8;
                    break;
                case BLBehaviourLibrary.PriorityType.PriorityOutput2:
                    idx13 = 14;
                    break;
                // Any other answer fails node 13 without a reset. That Failure reaches node 12,
                // whose Reset12 then calls Reset13 with rst13 still true.
                default:
                    return Behave.Runtime.BehaveResult.Failure;
            }
        }

        switch (idx13)
        {
            case 8:
                l_Res_13 = Tick8(agent, sender, data);
            break;
            case 14:
                l_Res_13 = Tick14(agent, sender, data);
            break;
        }

        switch (l_Res_13)
        {
            case Behave.Runtime.BehaveResult.Success:
                Reset13(agent, sender, data);
                return Behave.Runtime.BehaveResult.Success;

            case Behave.Runtime.BehaveResult.Failure:
                Reset13(agent, sender, data);
                return Behave.Runtime.BehaveResult.Failure;

            case Behave.Runtime.BehaveResult.Running:
                // Keeps the chosen branch until it finishes.
                init13 = false;
                return Behave.Runtime.BehaveResult.Running;
        }

        return Behave.Runtime.BehaveResult.Failure;
    }

    /// <summary>
    /// Reset method for priority node 13.
    /// </summary>
    private void Reset13(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        if (!rst13)
        {
            return;
        }

        // Forces a new choice next time and resets whichever of nodes 8 and 14 ran.
        init13 = true;
        idx13 = 0;
        Reset8(agent, sender, data);
        Reset14(agent, sender, data);
        rst13 = false;
    }
    
    /// <summary>
    /// Tick method for node 14.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick14(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        rst14 = true;
        
        // Node 14 plays "taunt" through action 1, chosen by priority node 13.
        Behave.Runtime.BehaveResult l_Res_14 = sender.TickAgent(agent, 1, init14, sender, "taunt", 0f, data);

        sender.LastTickedAction = 1;
        init14 = l_Res_14 != Behave.Runtime.BehaveResult.Running;

        if (l_Res_14 == Behave.Runtime.BehaveResult.Success)
        {
            Reset14(agent, sender, data);
            return Behave.Runtime.BehaveResult.Success;
        }

        if (l_Res_14 == Behave.Runtime.BehaveResult.Failure)
        {
            Reset14(agent, sender, data);
            return Behave.Runtime.BehaveResult.Failure;
        }

        return Behave.Runtime.BehaveResult.Running;
    }

    /// <summary>
    /// Reset method for node 14.
    /// </summary>
    private void Reset14(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        if (!rst14)
        {
            return;
        }

        init14 = true;
        // Resets action 1 with "taunt", the same string node 14 ticked with.
        sender.ResetAgent(agent, 1, sender, "taunt", 0f, data);
        rst14 = false;
    }
    #endregion
}
