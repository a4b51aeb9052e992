/// <summary>
/// Runs a fixed behaviour tree for one agent: Tick binds the agent and data, walks a root sequence
/// of two decorator nodes and then unbinds them, while Reset rewinds the same nodes. Each decorator
/// asks the sender tree's TickAgent for a verdict by numeric id and, depending on that verdict,
/// ticks a child that is either a nested two-step sequence of decorators or one of three reference
/// subtrees. TickAgent and ResetAgent route each action or decorator id to a delegate stored
/// through SetInitForward, SetTickForward or SetResetForward. Without a delegate they fall back to
/// typed methods on a BABehaviourLibrary_BehaviourImpl agent or to the agent's generic Tick and
/// Reset. Per-node rst flags, init flags and sequence cursors carry progress between ticks, so a
/// Running node resumes where it stopped, and a Reset requested during a tick is deferred until the
/// tick ends.
/// </summary>
public class BTBehaviourLibraryT8 : Behave.Runtime.Tree 
{
    /// <summary>
    /// Holds the float parameter of the action or decorator currently inside TickAgent or
    /// ResetAgent and is exposed through ActiveFloatParameter; TickAgent sets it back to 0 before
    /// returning.
    /// </summary>
    private float activeFloatParameter;
    /// <summary>
    /// Set by Tick and Reset for the length of one pass and nulled afterwards, so ActiveAgent is
    /// null between passes; the node methods read it back through sender.ActiveAgent when the
    /// sender is this tree.
    /// </summary>
    private Behave.Runtime.IAgent activeAgent;
    private object activeData;
    private Behave.Runtime.Tree activeReferenceTree;
    /// <summary>
    /// Records Behave.Runtime.Resources.Time at the start of each Tick, before the root node runs.
    /// </summary>
    private float lastTickTime;
    /// <summary>
    /// Receives the int value of whichever of LastTickedAction or LastTickedDecorator was written
    /// last, so action and decorator ids share this one slot.
    /// </summary>
    private int lastTicked;
    /// <summary>
    /// tickActive is true only while Tick is inside Tick0; a Reset arriving then only sets
    /// resetRequest, and Tick carries out the reset after Tick0 returns, so node state is not
    /// rewound in the middle of a walk.
    /// </summary>
    private bool tickActive, resetRequest;
    /// <summary>
    /// Copy of the init flag passed to the latest TickAgent call; true means the calling node is
    /// being entered fresh, so TickAgent runs the init step before the tick step.
    /// </summary>
    private bool init;
    /// <summary>
    /// Becomes true only in the agent constructors after debugger registration; the parameterless
    /// constructor leaves it false, which stops SetActiveComponent from sending debugger updates.
    /// </summary>
    private bool m_DidRegisterDebug;
    /// <summary>
    /// One delegate triple per action: init (AIF), tick (ATF) and reset (ARF). A null slot makes
    /// TickAgent and ResetAgent fall back to the agent's own methods; slots are filled through
    /// SetInitForward, SetTickForward and SetResetForward.
    /// </summary>
    private Behave.Runtime.TickForward AIFStop;
    private Behave.Runtime.TickForward ATFStop;
    private Behave.Runtime.ResetForward ARFStop;
    private Behave.Runtime.TickForward AIFWait;
    private Behave.Runtime.TickForward ATFWait;
    private Behave.Runtime.ResetForward ARFWait;
    private Behave.Runtime.TickForward AIFStartAnimation;
    private Behave.Runtime.TickForward ATFStartAnimation;
    private Behave.Runtime.ResetForward ARFStartAnimation;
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
    /// <summary>
    /// Decorators use the same init, tick and reset triple layout, prefixed DIF, DTF and DRF, with
    /// the same null fallback.
    /// </summary>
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
    /// Cursor of the root sequence in Tick0: 0 runs node 1, 1 runs node 3, and Reset0 puts it back
    /// to 0.
    /// </summary>
    private int idx0;
    /// <summary>
    /// Cursor of the inner sequence in Tick4: 0 runs node 5, 1 runs node 7, and Reset4 puts it back
    /// to 0.
    /// </summary>
    private int idx4;
    
    /// <summary>
    /// Resets the bookkeeping fields, builds new reference subtrees, initialises the Behave core,
    /// registers this tree with the debugger for the agent and calls Init with the agent; only when
    /// reflectAgent is true is the agent then handed to ReflectForwards.
    /// </summary>
    internal BTBehaviourLibraryT8(Behave.Runtime.IAgent agent, bool reflectAgent)
	{
	    activeComponent = -1;
	    activeID = -1;
	    activeStringParameter = string.Empty;
	    activeContext = BLBehaviourLibrary.ContextType.Unknown;
        lastTickedAction = BLBehaviourLibrary.ActionType.Unknown;
	    lastTickedDecorator = BLBehaviourLibrary.DecoratorType.Unknown;
        m_Plugged = true;
        // The init flags start true so that each decorator's first TickAgent call runs its init
        // step.
        init1 = true;
        ref2 = new BTBehaviourLibraryT13();
        init3 = true;
        init5 = true;
        ref6 = new BTBehaviourLibraryT10();
        init7 = true;
        ref8 = new BTBehaviourLibraryT12();
		// The core is initialised before the tree registers with the debugger or binds the agent.
		Behave.Runtime.Core.Init();
        Behave.Debugger.Debugging.Register(this, agent);
		// Marks the registration so SetActiveComponent sends updates only for a tree the debugger
		// was told about.
		m_DidRegisterDebug = true;
        Init(agent);
		// The BABehaviourLibrary_BehaviourImpl constructor passes false; TickAgent and ResetAgent
		// reach that type's typed Init, Tick and Reset methods directly whenever no delegate is
		// set.
		if(reflectAgent)
			ReflectForwards(agent);
	}
	
	/// <summary>
	/// Agents passed as a plain IAgent go through ReflectForwards; if they are not a
	/// BABehaviourLibrary_BehaviourImpl and no tick delegate is set, TickAgent can only reach their
	/// generic Tick.
	/// </summary>
	internal BTBehaviourLibraryT8(Behave.Runtime.IAgent agent) : this(agent, true)
	{
	}

	internal BTBehaviourLibraryT8(BABehaviourLibrary_BehaviourImpl agent) : this(agent, false)
	{
	}
	
	/// <summary>
	/// Number of the node whose Tick method ran most recently, from 0 to 8, as set by
	/// SetActiveComponent; it stays -1 until the first tick.
	/// </summary>
	private int activeComponent = -1;
	private int activeID = -1;
	/// <summary>
	/// String parameter of the action or decorator in progress; every node in this tree passes
	/// string.Empty.
	/// </summary>
	private string activeStringParameter = string.Empty;
	/// <summary>
	/// Written through the ActiveContext setter and set back to Unknown at the end of Reset.
	/// </summary>
	private BLBehaviourLibrary.ContextType activeContext = BLBehaviourLibrary.ContextType.Unknown;
	private BLBehaviourLibrary.ActionType lastTickedAction = BLBehaviourLibrary.ActionType.Unknown;
	private BLBehaviourLibrary.DecoratorType lastTickedDecorator = BLBehaviourLibrary.DecoratorType.Unknown;
	/// <summary>
	/// Plugged state of this tree; when this tree is the sender, each node's breakpoint check reads
	/// and clears it, so a plugged sender pauses for one tick and then runs on unplugged.
	/// </summary>
	private bool m_Plugged = true;
	/// <summary>
	/// init1, init3, init5 and init7 tell the decorators of nodes 1, 3, 5 and 7 whether they are
	/// being entered fresh; each turns false after a Running tick and back to true in its ResetN.
	/// </summary>
	private bool init1 = true;
	/// <summary>
	/// ref2, ref6 and ref8 are the subtrees ticked by nodes 2, 6 and 8; SetActiveComponent exposes
	/// the matching one as ActiveReferenceTree while that node runs.
	/// </summary>
	private BTBehaviourLibraryT13 ref2 = new BTBehaviourLibraryT13();
	private bool init3 = true;
	private bool init5 = true;
	private BTBehaviourLibraryT10 ref6 = new BTBehaviourLibraryT10();
	private bool init7 = true;
	private BTBehaviourLibraryT12 ref8 = new BTBehaviourLibraryT12();
	
	/// <summary>
	/// Builds a tree with no agent: only the core is initialised, with no debugger registration and
	/// no Init call, so m_DidRegisterDebug stays false.
	/// </summary>
	internal BTBehaviourLibraryT8() : base()
	{
	    Behave.Runtime.Core.Init();
	}
	
	/// <summary>
	/// Reports BLBehaviourLibrary.ActionType as the enum whose values TickAgent, ResetAgent and the
	/// SetForward methods switch on.
	/// </summary>
	public override System.Type LibraryActions
	{ 
		get
		{ 
			return typeof(BLBehaviourLibrary.ActionType); 
		}
	}
	
	/// <summary>
	/// Write-only; the int is cast to ContextType without a range check, and Reset sets it back to
	/// Unknown.
	/// </summary>
	public override int ActiveContext
	{ 
		set
		{ 
			activeContext = (BLBehaviourLibrary.ContextType)value; 
		} 
	}
	
	/// <summary>
	/// Always 5, whatever the agent or the tree's state.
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
	
	/// <summary>
	/// Non-null only while Tick or Reset is running on this tree.
	/// </summary>
	public override Behave.Runtime.IAgent ActiveAgent
	{ 
		get
		{ 
			return activeAgent; 
		} 
	}
	
	/// <summary>
	/// Like ActiveAgent, this is non-null only during a Tick or Reset pass that was given data.
	/// </summary>
	public override object ActiveData
	{ 
		get
		{ 
			return activeData; 
		} 
	}

	/// <summary>
	/// Write-only; this setter and LastTickedDecorator both store into lastTicked, so the later
	/// write wins. Nodes in this tree set LastTickedDecorator on the sender right after each
	/// TickAgent call.
	/// </summary>
	public override int LastTickedAction
	{
		set
		{
            lastTickedAction = (BLBehaviourLibrary.ActionType)value;
			lastTicked = (int)lastTickedAction;
		}
	}
	
	public override int LastTickedDecorator
	{
		set
		{
            // The typed value is kept separately and set back to Unknown by Reset.
            lastTickedDecorator = (BLBehaviourLibrary.DecoratorType)value;
			lastTicked = (int)lastTickedDecorator;
		}
	}
	
	/// <summary>
	/// Constant name, also returned by ToString.
	/// </summary>
	public override string Name
	{ 
		get
		{ 
			return "MOB/GoblinAgressive"; 
		}
	}
	
	public override string ToString()
	{ 
		return Name; 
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
			return activeReferenceTree; 
		} 
	}

	/// <summary>
	/// Removes this tree from the debugger when the garbage collector finalises it.
	/// </summary>
	~BTBehaviourLibraryT8()
	{
        Behave.Debugger.Debugging.Unregister(this);
	}
	
	/// <summary>
	/// Passes a fixed key and this tree to BLBehaviourLibrary.TreeAssetData; nothing is cached, so
	/// each read calls it again.
	/// </summary>
	public override byte[] AssetData 
	{ 
		get 
		{ 
            return BLBehaviourLibrary.TreeAssetData(8, this); 
		} 
	}
	
	/// <summary>
	/// Backed by m_Plugged; the node breakpoint checks clear it through sender.Plugged.
	/// </summary>
	public override bool Plugged 
	{
		get
		{ 
			return m_Plugged;
		}
		set
		{
			m_Plugged = value;
		} 
	}

	/// <summary>
	/// Records which node is running and, for nodes 2, 6 and 8, exposes that node's subtree as
	/// ActiveReferenceTree; any other id clears it, so id 6 selects ref6 while id 5 selects null.
	/// </summary>
	private void SetActiveComponent(int id)
	{ 
		activeComponent = id;
		switch (id)
		{
            case 6:  activeReferenceTree = ref6; break;
            case 8:  activeReferenceTree = ref8; break;
            case 2:  activeReferenceTree = ref2; break;
            default: activeReferenceTree = null; break;
		}
		// Each entry into node 2, 6 or 8 registers its subtree with the debugger for as long as
		// that subtree's ID is 0.
		if(!ReferenceEquals(activeReferenceTree, null) && activeReferenceTree.ID == 0)
            Behave.Debugger.Debugging.RegisterReferenceTree(activeReferenceTree);
		// Debugger updates are sent only by trees built through the agent constructors.
		if(m_DidRegisterDebug)
            Behave.Debugger.Debugging.Update(this);
	}
	
	/// <summary>
	/// Binds agent and data for one pass, ticks the root with the given sender, then unbinds them.
	/// If a Reset arrived during the pass, it runs afterwards with the same agent, sender and data,
	/// and the value returned is still the result computed before that reset.
	/// </summary>
	public override Behave.Runtime.BehaveResult Tick(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		// tickActive is raised before the walk so any Reset triggered from agent code inside Tick0
		// is deferred.
		tickActive = true;
		activeAgent = agent;
		activeData = data;
		lastTickTime = Behave.Runtime.Resources.Time;
		Behave.Runtime.BehaveResult result = Tick0(sender);
		// Cleared after the walk so ActiveAgent and ActiveData read null outside a pass.
		activeData = null;
		activeAgent = null;
		tickActive = false;
		// resetRequest is checked only after tickActive is cleared; otherwise Reset would defer
		// itself again.
		if (resetRequest)
			Reset(agent, sender, data);
		return result;
	}
	
	/// <summary>
	/// During a tick this only flags the request. Otherwise it binds agent and data, rewinds all
	/// nodes through Reset0, unbinds them, and returns the last-ticked markers and the context to
	/// Unknown.
	/// </summary>
	public override void Reset(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		if(tickActive)
		{
			resetRequest = true;
			return;
		}
		resetRequest = false;
		activeAgent = agent;
		activeData = data;
		// Reset0 does nothing when no node has been ticked since the last reset, because rst0 is
		// still false.
		Reset0(sender);
		activeData = null;
		activeAgent = null;
		lastTickedAction = BLBehaviourLibrary.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibrary.DecoratorType.Unknown;
		activeContext = BLBehaviourLibrary.ContextType.Unknown;
	}
	
	/// <summary>
	/// Runs one action or decorator by id for the node that called it. With init true the init step
	/// runs first, and a Failure there returns Failure without ticking. The tick step then uses the
	/// tick delegate, else the typed method on a BABehaviourLibrary_BehaviourImpl agent, else the
	/// agent's generic Tick. Unknown ids log an error and fail.
	/// </summary>
	public override Behave.Runtime.BehaveResult TickAgent(int id, bool init, Behave.Runtime.Tree sender, string stringParameter, float floatParameter)
	{
		Behave.Runtime.BehaveResult result = Behave.Runtime.BehaveResult.Success;
		activeID = id;
		this.init = init;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
        string id_str;

        switch ((BLBehaviourLibrary.ActionType)id)
		{
			// An init delegate replaces InitStopAction. With neither a delegate nor a
			// BABehaviourLibrary_BehaviourImpl agent, the init step is skipped and the tick goes
			// ahead. Every case below follows this same pattern.
			case BLBehaviourLibrary.ActionType.StopAction:
				if(init)
				{
					if(!ReferenceEquals(AIFStop, null))
					{
						if(AIFStop(sender) == Behave.Runtime.BehaveResult.Failure) 
						{
							result = Behave.Runtime.BehaveResult.Failure;
							break;
						}
					}
					else if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl && 
					   ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitStopAction(sender) == 
						Behave.Runtime.BehaveResult.Failure) 
					{
						result = Behave.Runtime.BehaveResult.Failure;
						break;
					}
				}
				// The tick delegate takes priority over the typed method, which takes priority
				// over sender.ActiveAgent.Tick; exactly one of the three runs.
				if (!ReferenceEquals(ATFStop, null))
				{
					result = ATFStop(sender);
					break;
				}
				else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) 
				{
					result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickStopAction(sender);
					break;
				}
				// Reached only for agents that are not BABehaviourLibrary_BehaviourImpl and have
				// no tick delegate, so for such agents one Tick method serves every id.
				result = sender.ActiveAgent.Tick(sender);
				break;
			case BLBehaviourLibrary.ActionType.WaitAction:
				if(init)
				{
					if(!ReferenceEquals(AIFWait, null))
					{
						if(AIFWait(sender) == Behave.Runtime.BehaveResult.Failure) 
						{
							result = Behave.Runtime.BehaveResult.Failure;
							break;
						}
					}
					else if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl && 
					   ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitWaitAction(sender) == 
						Behave.Runtime.BehaveResult.Failure) 
					{
						result = Behave.Runtime.BehaveResult.Failure;
						break;
					}
				}
				if (!ReferenceEquals(ATFWait, null))
				{
					result = ATFWait(sender);
					break;
				}
				else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) 
				{
					result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickWaitAction(sender);
					break;
				}
				result = sender.ActiveAgent.Tick(sender);
				break;
			case BLBehaviourLibrary.ActionType.StartAnimationAction:
				if(init)
				{
					if(!ReferenceEquals(AIFStartAnimation, null))
					{
						if(AIFStartAnimation(sender) == Behave.Runtime.BehaveResult.Failure) 
						{
							result = Behave.Runtime.BehaveResult.Failure;
							break;
						}
					}
					else if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl && 
					   ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitStartAnimationAction(sender) == 
						Behave.Runtime.BehaveResult.Failure) 
					{
						result = Behave.Runtime.BehaveResult.Failure;
						break;
					}
				}
				if (!ReferenceEquals(ATFStartAnimation, null))
				{
					result = ATFStartAnimation(sender);
					break;
				}
				else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) 
				{
					result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickStartAnimationAction(sender);
					break;
				}
				result = sender.ActiveAgent.Tick(sender);
				break;
			case BLBehaviourLibrary.ActionType.WalkRandomDirAction:
				if(init)
				{
					if(!ReferenceEquals(AIFWalkRandomDir, null))
					{
						if(AIFWalkRandomDir(sender) == Behave.Runtime.BehaveResult.Failure) 
						{
							result = Behave.Runtime.BehaveResult.Failure;
							break;
						}
					}
					else if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl && 
					   ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitWalkRandomDirAction(sender) == 
						Behave.Runtime.BehaveResult.Failure) 
					{
						result = Behave.Runtime.BehaveResult.Failure;
						break;
					}
				}
				if (!ReferenceEquals(ATFWalkRandomDir, null))
				{
					result = ATFWalkRandomDir(sender);
					break;
				}
				else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) 
				{
					result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickWalkRandomDirAction(sender);
					break;
				}
				result = sender.ActiveAgent.Tick(sender);
				break;
			case BLBehaviourLibrary.ActionType.SeekTargetAction:
				if(init)
				{
					if(!ReferenceEquals(AIFSeekTarget, null))
					{
						if(AIFSeekTarget(sender) == Behave.Runtime.BehaveResult.Failure) 
						{
							result = Behave.Runtime.BehaveResult.Failure;
							break;
						}
					}
					else if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl && 
					   ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitSeekTargetAction(sender) == 
						Behave.Runtime.BehaveResult.Failure) 
					{
						result = Behave.Runtime.BehaveResult.Failure;
						break;
					}
				}
				if (!ReferenceEquals(ATFSeekTarget, null))
				{
					result = ATFSeekTarget(sender);
					break;
				}
				else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) 
				{
					result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickSeekTargetAction(sender);
					break;
				}
				result = sender.ActiveAgent.Tick(sender);
				break;
			case BLBehaviourLibrary.ActionType.AttackAction:
				if(init)
				{
					if(!ReferenceEquals(AIFAttack, null))
					{
						if(AIFAttack(sender) == Behave.Runtime.BehaveResult.Failure) 
						{
							result = Behave.Runtime.BehaveResult.Failure;
							break;
						}
					}
					else if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl && 
					   ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitAttackAction(sender) == 
						Behave.Runtime.BehaveResult.Failure) 
					{
						result = Behave.Runtime.BehaveResult.Failure;
						break;
					}
				}
				if (!ReferenceEquals(ATFAttack, null))
				{
					result = ATFAttack(sender);
					break;
				}
				else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) 
				{
					result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickAttackAction(sender);
					break;
				}
				result = sender.ActiveAgent.Tick(sender);
				break;
			case BLBehaviourLibrary.ActionType.EvadeTargetAction:
				if(init)
				{
					if(!ReferenceEquals(AIFEvadeTarget, null))
					{
						if(AIFEvadeTarget(sender) == Behave.Runtime.BehaveResult.Failure) 
						{
							result = Behave.Runtime.BehaveResult.Failure;
							break;
						}
					}
					else if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl && 
					   ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitEvadeTargetAction(sender) == 
						Behave.Runtime.BehaveResult.Failure) 
					{
						result = Behave.Runtime.BehaveResult.Failure;
						break;
					}
				}
				if (!ReferenceEquals(ATFEvadeTarget, null))
				{
					result = ATFEvadeTarget(sender);
					break;
				}
				else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) 
				{
					result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickEvadeTargetAction(sender);
					break;
				}
				result = sender.ActiveAgent.Tick(sender);
				break;
			// Decorators are dispatched exactly like actions; the calling node reads the result as
			// the decorator's verdict on whether its child may run.
			case BLBehaviourLibrary.ActionType.DurationDecorator:
				if(init)
				{
					if(!ReferenceEquals(DIFDuration, null))
					{
						if(DIFDuration(sender) == Behave.Runtime.BehaveResult.Failure) 
						{
							result = Behave.Runtime.BehaveResult.Failure;
							break;
						}
					}
					else if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl && 
					   ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitDurationDecorator(sender) == 
						Behave.Runtime.BehaveResult.Failure) 
					{
						result = Behave.Runtime.BehaveResult.Failure;
						break;
					}
				}
				if (!ReferenceEquals(DTFDuration, null))
				{
					result = DTFDuration(sender);
					break;
				}
				else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) 
				{
					result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickDurationDecorator(sender);
					break;
				}
				result = sender.ActiveAgent.Tick(sender);
				break;
			case BLBehaviourLibrary.ActionType.WhileTargetNotInRangeDecorator:
				if(init)
				{
					if(!ReferenceEquals(DIFWhileTargetNotInRange, null))
					{
						if(DIFWhileTargetNotInRange(sender) == Behave.Runtime.BehaveResult.Failure) 
						{
							result = Behave.Runtime.BehaveResult.Failure;
							break;
						}
					}
					else if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl && 
					   ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitWhileTargetNotInRangeDecorator(sender) == 
						Behave.Runtime.BehaveResult.Failure) 
					{
						result = Behave.Runtime.BehaveResult.Failure;
						break;
					}
				}
				if (!ReferenceEquals(DTFWhileTargetNotInRange, null))
				{
					result = DTFWhileTargetNotInRange(sender);
					break;
				}
				else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) 
				{
					result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickWhileTargetNotInRangeDecorator(sender);
					break;
				}
				result = sender.ActiveAgent.Tick(sender);
				break;
			case BLBehaviourLibrary.ActionType.WhileTargetInRangeDecorator:
				if(init)
				{
					if(!ReferenceEquals(DIFWhileTargetInRange, null))
					{
						if(DIFWhileTargetInRange(sender) == Behave.Runtime.BehaveResult.Failure) 
						{
							result = Behave.Runtime.BehaveResult.Failure;
							break;
						}
					}
					else if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl && 
					   ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitWhileTargetInRangeDecorator(sender) == 
						Behave.Runtime.BehaveResult.Failure) 
					{
						result = Behave.Runtime.BehaveResult.Failure;
						break;
					}
				}
				if (!ReferenceEquals(DTFWhileTargetInRange, null))
				{
					result = DTFWhileTargetInRange(sender);
					break;
				}
				else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) 
				{
					result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickWhileTargetInRangeDecorator(sender);
					break;
				}
				result = sender.ActiveAgent.Tick(sender);
				break;
			case BLBehaviourLibrary.ActionType.WhileHealthDecorator:
				if(init)
				{
					if(!ReferenceEquals(DIFWhileHealth, null))
					{
						if(DIFWhileHealth(sender) == Behave.Runtime.BehaveResult.Failure) 
						{
							result = Behave.Runtime.BehaveResult.Failure;
							break;
						}
					}
					else if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl && 
					   ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitWhileHealthDecorator(sender) == 
						Behave.Runtime.BehaveResult.Failure) 
					{
						result = Behave.Runtime.BehaveResult.Failure;
						break;
					}
				}
				if (!ReferenceEquals(DTFWhileHealth, null))
				{
					result = DTFWhileHealth(sender);
					break;
				}
				else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) 
				{
					result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickWhileHealthDecorator(sender);
					break;
				}
				result = sender.ActiveAgent.Tick(sender);
				break;
			case BLBehaviourLibrary.ActionType.WhileNotHealthDecorator:
				if(init)
				{
					if(!ReferenceEquals(DIFWhileNotHealth, null))
					{
						if(DIFWhileNotHealth(sender) == Behave.Runtime.BehaveResult.Failure) 
						{
							result = Behave.Runtime.BehaveResult.Failure;
							break;
						}
					}
					else if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl && 
					   ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitWhileNotHealthDecorator(sender) == 
						Behave.Runtime.BehaveResult.Failure) 
					{
						result = Behave.Runtime.BehaveResult.Failure;
						break;
					}
				}
				if (!ReferenceEquals(DTFWhileNotHealth, null))
				{
					result = DTFWhileNotHealth(sender);
					break;
				}
				else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) 
				{
					result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickWhileNotHealthDecorator(sender);
					break;
				}
				result = sender.ActiveAgent.Tick(sender);
				break;
			// An id with no case here logs an error and yields Failure instead of throwing.
			default:
				Behave.Runtime.Resources.LogError("Tree evaluation error: Invalid ID: " + id);
				result = Behave.Runtime.BehaveResult.Failure;
				break;
		}
		// Clears the per-call parameters before the override step, so they are visible only while
		// agent code runs.
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0;
		// When BLBehaviourLibrary.IsAction accepts the id and the debugger holds an override for
		// this sender and action name, that override replaces the agent's result, including a
		// Failure from the init step.
		if (BLBehaviourLibrary.IsAction(id)) 
		{
            id_str = ((BLBehaviourLibrary.ActionType)id).ToString();
            if (Behave.Debugger.Debugging.HasOverride(sender, id_str)) 
			{
                result = Behave.Debugger.Debugging.GetOverride(sender, id_str);
			}
		}
		return result;
	}
	
	/// <summary>
	/// Resets one action or decorator by id. A reset delegate handles it alone and returns early,
	/// skipping sender.ActiveAgent.Reset; without a delegate, a BABehaviourLibrary_BehaviourImpl
	/// agent gets its typed Reset method, and then any agent gets its generic Reset.
	/// </summary>
	public override void ResetAgent(int id, Behave.Runtime.Tree sender, string stringParameter, float floatParameter)
	{
		activeID = id;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		switch ((BLBehaviourLibrary.ActionType)id)
		{
			case BLBehaviourLibrary.ActionType.StopAction:
				// The same delegate-first rule holds for all twelve cases below.
				if(!ReferenceEquals(ARFStop, null))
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
			case BLBehaviourLibrary.ActionType.WaitAction:
				if(!ReferenceEquals(ARFWait, null))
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
			case BLBehaviourLibrary.ActionType.StartAnimationAction:
				if(!ReferenceEquals(ARFStartAnimation, null))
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
			case BLBehaviourLibrary.ActionType.WalkRandomDirAction:
				if(!ReferenceEquals(ARFWalkRandomDir, null))
				{
					ARFWalkRandomDir(sender);
					activeID = -1;
					return;
				}
				else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) 
				{
					((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetWalkRandomDirAction(sender);
				}
				break;
			case BLBehaviourLibrary.ActionType.SeekTargetAction:
				if(!ReferenceEquals(ARFSeekTarget, null))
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
			case BLBehaviourLibrary.ActionType.AttackAction:
				if(!ReferenceEquals(ARFAttack, null))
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
			case BLBehaviourLibrary.ActionType.EvadeTargetAction:
				if(!ReferenceEquals(ARFEvadeTarget, null))
				{
					ARFEvadeTarget(sender);
					activeID = -1;
					return;
				}
				else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) 
				{
					((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetEvadeTargetAction(sender);
				}
				break;
			case BLBehaviourLibrary.ActionType.DurationDecorator:
				if(!ReferenceEquals(DRFDuration, null))
				{
					DRFDuration(sender);
					activeID = -1;
					return;
				}
				else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) 
				{
					((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetDurationDecorator(sender);
				}
				break;
			case BLBehaviourLibrary.ActionType.WhileTargetNotInRangeDecorator:
				if(!ReferenceEquals(DRFWhileTargetNotInRange, null))
				{
					DRFWhileTargetNotInRange(sender);
					activeID = -1;
					return;
				}
				else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) 
				{
					((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetWhileTargetNotInRangeDecorator(sender);
				}
				break;
			case BLBehaviourLibrary.ActionType.WhileTargetInRangeDecorator:
				if(!ReferenceEquals(DRFWhileTargetInRange, null))
				{
					DRFWhileTargetInRange(sender);
					activeID = -1;
					return;
				}
				else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) 
				{
					((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetWhileTargetInRangeDecorator(sender);
				}
				break;
			case BLBehaviourLibrary.ActionType.WhileHealthDecorator:
				if(!ReferenceEquals(DRFWhileHealth, null))
				{
					DRFWhileHealth(sender);
					activeID = -1;
					return;
				}
				else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) 
				{
					((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetWhileHealthDecorator(sender);
				}
				break;
			case BLBehaviourLibrary.ActionType.WhileNotHealthDecorator:
				if(!ReferenceEquals(DRFWhileNotHealth, null))
				{
					DRFWhileNotHealth(sender);
					activeID = -1;
					return;
				}
				else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) 
				{
					((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetWhileNotHealthDecorator(sender);
				}
				break;
		}
        // Reached by every id without a reset delegate, including ids with no case, so the generic
        // Reset always follows any typed reset.
        sender.ActiveAgent.Reset(sender);
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0;
	}
	
	/// <summary>
	/// Stores the init delegate for one id and reports whether the id is known; false means nothing
	/// was stored. Passing null clears the slot, which brings back the typed or generic fallback in
	/// TickAgent.
	/// </summary>
	public override bool SetInitForward(int id, Behave.Runtime.TickForward init)
	{
		switch ((BLBehaviourLibrary.ActionType)id)
		{
			case BLBehaviourLibrary.ActionType.StopAction:
				AIFStop = init;
				return true;
			case BLBehaviourLibrary.ActionType.WaitAction:
				AIFWait = init;
				return true;
			case BLBehaviourLibrary.ActionType.StartAnimationAction:
				AIFStartAnimation = init;
				return true;
			case BLBehaviourLibrary.ActionType.WalkRandomDirAction:
				AIFWalkRandomDir = init;
				return true;
			case BLBehaviourLibrary.ActionType.SeekTargetAction:
				AIFSeekTarget = init;
				return true;
			case BLBehaviourLibrary.ActionType.AttackAction:
				AIFAttack = init;
				return true;
			case BLBehaviourLibrary.ActionType.EvadeTargetAction:
				AIFEvadeTarget = init;
				return true;
			case BLBehaviourLibrary.ActionType.DurationDecorator:
				DIFDuration = init;
				return true;
			case BLBehaviourLibrary.ActionType.WhileTargetNotInRangeDecorator:
				DIFWhileTargetNotInRange = init;
				return true;
			case BLBehaviourLibrary.ActionType.WhileTargetInRangeDecorator:
				DIFWhileTargetInRange = init;
				return true;
			case BLBehaviourLibrary.ActionType.WhileHealthDecorator:
				DIFWhileHealth = init;
				return true;
			case BLBehaviourLibrary.ActionType.WhileNotHealthDecorator:
				DIFWhileNotHealth = init;
				return true;
			default:
				return false;
		}
	}
	
	/// <summary>
	/// Same contract for tick delegates; once one is set, it is used in place of the typed Tick
	/// method and the generic Tick.
	/// </summary>
	public override bool SetTickForward(int id, Behave.Runtime.TickForward tick)
	{
		switch ((BLBehaviourLibrary.ActionType)id)
		{
			case BLBehaviourLibrary.ActionType.StopAction:
				ATFStop = tick;
				return true;
			case BLBehaviourLibrary.ActionType.WaitAction:
				ATFWait = tick;
				return true;
			case BLBehaviourLibrary.ActionType.StartAnimationAction:
				ATFStartAnimation = tick;
				return true;
			case BLBehaviourLibrary.ActionType.WalkRandomDirAction:
				ATFWalkRandomDir = tick;
				return true;
			case BLBehaviourLibrary.ActionType.SeekTargetAction:
				ATFSeekTarget = tick;
				return true;
			case BLBehaviourLibrary.ActionType.AttackAction:
				ATFAttack = tick;
				return true;
			case BLBehaviourLibrary.ActionType.EvadeTargetAction:
				ATFEvadeTarget = tick;
				return true;
			case BLBehaviourLibrary.ActionType.DurationDecorator:
				DTFDuration = tick;
				return true;
			case BLBehaviourLibrary.ActionType.WhileTargetNotInRangeDecorator:
				DTFWhileTargetNotInRange = tick;
				return true;
			case BLBehaviourLibrary.ActionType.WhileTargetInRangeDecorator:
				DTFWhileTargetInRange = tick;
				return true;
			case BLBehaviourLibrary.ActionType.WhileHealthDecorator:
				DTFWhileHealth = tick;
				return true;
			case BLBehaviourLibrary.ActionType.WhileNotHealthDecorator:
				DTFWhileNotHealth = tick;
				return true;
			default:
				return false;
		}
	}
	
	/// <summary>
	/// Same contract for reset delegates; a set delegate makes ResetAgent skip the agent's generic
	/// Reset.
	/// </summary>
	public override bool SetResetForward(int id, Behave.Runtime.ResetForward reset)
	{
		switch ((BLBehaviourLibrary.ActionType)id)
		{
			case BLBehaviourLibrary.ActionType.StopAction:
				ARFStop = reset;
				return true;
			case BLBehaviourLibrary.ActionType.WaitAction:
				ARFWait = reset;
				return true;
			case BLBehaviourLibrary.ActionType.StartAnimationAction:
				ARFStartAnimation = reset;
				return true;
			case BLBehaviourLibrary.ActionType.WalkRandomDirAction:
				ARFWalkRandomDir = reset;
				return true;
			case BLBehaviourLibrary.ActionType.SeekTargetAction:
				ARFSeekTarget = reset;
				return true;
			case BLBehaviourLibrary.ActionType.AttackAction:
				ARFAttack = reset;
				return true;
			case BLBehaviourLibrary.ActionType.EvadeTargetAction:
				ARFEvadeTarget = reset;
				return true;
			case BLBehaviourLibrary.ActionType.DurationDecorator:
				DRFDuration = reset;
				return true;
			case BLBehaviourLibrary.ActionType.WhileTargetNotInRangeDecorator:
				DRFWhileTargetNotInRange = reset;
				return true;
			case BLBehaviourLibrary.ActionType.WhileTargetInRangeDecorator:
				DRFWhileTargetInRange = reset;
				return true;
			case BLBehaviourLibrary.ActionType.WhileHealthDecorator:
				DRFWhileHealth = reset;
				return true;
			case BLBehaviourLibrary.ActionType.WhileNotHealthDecorator:
				DRFWhileNotHealth = reset;
				return true;
		}
		return false;
	}
	
	/// <summary>
	/// Passes each of the twelve ids, paired with a string equal to its enum member name, to the
	/// base ReflectForwards overload; a null target is ignored.
	/// </summary>
	public override void ReflectForwards(object target)
	{
		if(!ReferenceEquals(target, null))
		{
			ReflectForwards(target, (int)BLBehaviourLibrary.ActionType.StopAction, "StopAction");
			ReflectForwards(target, (int)BLBehaviourLibrary.ActionType.WaitAction, "WaitAction");
			ReflectForwards(target, (int)BLBehaviourLibrary.ActionType.StartAnimationAction, "StartAnimationAction");
			ReflectForwards(target, (int)BLBehaviourLibrary.ActionType.WalkRandomDirAction, "WalkRandomDirAction");
			ReflectForwards(target, (int)BLBehaviourLibrary.ActionType.SeekTargetAction, "SeekTargetAction");
			ReflectForwards(target, (int)BLBehaviourLibrary.ActionType.AttackAction, "AttackAction");
			ReflectForwards(target, (int)BLBehaviourLibrary.ActionType.EvadeTargetAction, "EvadeTargetAction");
			ReflectForwards(target, (int)BLBehaviourLibrary.ActionType.DurationDecorator, "DurationDecorator");
			ReflectForwards(target, (int)BLBehaviourLibrary.ActionType.WhileTargetNotInRangeDecorator, "WhileTargetNotInRangeDecorator");
			ReflectForwards(target, (int)BLBehaviourLibrary.ActionType.WhileTargetInRangeDecorator, "WhileTargetInRangeDecorator");
			ReflectForwards(target, (int)BLBehaviourLibrary.ActionType.WhileHealthDecorator, "WhileHealthDecorator");
			ReflectForwards(target, (int)BLBehaviourLibrary.ActionType.WhileNotHealthDecorator, "WhileNotHealthDecorator");
		}
	}
	
	/// <summary>
	/// Root sequence over nodes 1 and 3, ticking only one child per call. For example, on the first
	/// tick node 1 succeeds, idx0 becomes 1 and Running is returned. On a later tick node 3
	/// succeeds, idx0 becomes 2, Reset0 runs and Success is returned. Failure from either child
	/// resets the sequence and fails it.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick0(Behave.Runtime.Tree sender)
	{
		// rst0 marks the node as touched so that Reset0 does real work.
		rst0 = true;
		SetActiveComponent(0); 
		// Debugger breakpoint: a plugged sender is unplugged and this tick ends Running with no
		// child ticked; once the sender is unplugged, later ticks pass straight through.
		if(Behave.Debugger.Debugging.ShouldBreak(this, 0)) 
		{
			bool plugged = sender.Plugged; 
			sender.Plugged = false; 
			if(plugged) return Behave.Runtime.BehaveResult.Running;
		}
		Behave.Runtime.BehaveResult T01 = Behave.Runtime.BehaveResult.Running;
		switch(idx0)
		{
			case 0: T01 = Tick1(sender); break;
			case 1: T01 = Tick3(sender); break;
			// An idx0 outside 0 and 1 is treated as a finished sequence.
			default: Reset0(sender); return Behave.Runtime.BehaveResult.Success;
		}
		switch(T01)
		{
			case Behave.Runtime.BehaveResult.Success:
				idx0++;
				if(idx0 >= 2)
				{
					Reset0(sender); 
					return Behave.Runtime.BehaveResult.Success;
				}
				else
				{
					return Behave.Runtime.BehaveResult.Running;
				} 
			case Behave.Runtime.BehaveResult.Failure:
				Reset0(sender); 
				return Behave.Runtime.BehaveResult.Failure;
		}
		return Behave.Runtime.BehaveResult.Running;
	}
	/// <summary>
	/// Rewinds the cursor and both children, but only if node 0 was ticked since the last reset;
	/// each child is guarded again by its own rst flag.
	/// </summary>
	private void Reset0(Behave.Runtime.Tree sender)
	{
		if(!rst0) return;
		idx0 = 0;
		Reset1(sender);
		Reset3(sender);
		rst0 = false;
	}
	/// <summary>
	/// Set when node 0 is ticked and cleared once Reset0 has run; Reset0 does nothing while it is
	/// false.
	/// </summary>
	private bool rst0;
	
	/// <summary>
	/// Decorator node: asks the sender for decorator 46 with float parameter 10 and gates subtree
	/// node 2 on the verdict. Success ticks the child and passes on a finished result. Failure
	/// resets the node and returns Success, so the root sequence moves on. Running still ticks the
	/// child but keeps the node Running.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick1(Behave.Runtime.Tree sender)
	{
		rst1 = true;
		SetActiveComponent(1);
		if(Behave.Debugger.Debugging.ShouldBreak(this, 1)) 
		{
			bool plugged = sender.Plugged; 
			sender.Plugged = false; 
			if(plugged) return Behave.Runtime.BehaveResult.Running;
		}
	    Behave.Runtime.BehaveResult T11 = sender.TickAgent(46, init1, sender, string.Empty, 10);
	    // Recorded after the call, so the sender's last-ticked id changes only once the decorator
	    // has returned.
	    sender.LastTickedDecorator = 46;
	    switch (T11)
		{
		case Behave.Runtime.BehaveResult.Success:
			switch(Tick2(sender))
		    {
				case Behave.Runtime.BehaveResult.Success:
				    Reset1(sender);
				    return Behave.Runtime.BehaveResult.Success;
				case Behave.Runtime.BehaveResult.Failure: 
				    Reset1(sender);
				    return Behave.Runtime.BehaveResult.Failure;
			}
			// Child still running: later ticks pass init1 false, so the decorator's init step does
			// not repeat.
			init1 = false;
			return Behave.Runtime.BehaveResult.Running;
		// A failing decorator counts as Success to the parent, so the root sequence then advances
		// to node 3.
		case Behave.Runtime.BehaveResult.Failure:
			Reset1(sender);
			return Behave.Runtime.BehaveResult.Success;
		}
		// Decorator Running: the child is still ticked, and if it finishes only the child is
		// reset, so it starts over on the next tick while this node stays Running.
		switch(Tick2(sender))
		{
		    case Behave.Runtime.BehaveResult.Success: Reset2(sender); break;
		    case Behave.Runtime.BehaveResult.Failure: Reset2(sender); break;
		}
		init1 = false;
		return Behave.Runtime.BehaveResult.Running;
	}
	/// <summary>
	/// Restores init1, resets decorator 46 with the same parameters used when ticking it, then
	/// resets the child subtree.
	/// </summary>
	private void Reset1(Behave.Runtime.Tree sender)
	{
		if(!rst1) return;
		init1 = true;
		sender.ResetAgent(46, sender, string.Empty, 10);
		Reset2(sender);
		rst1 = false;
	}
	private bool rst1;
	
	private Behave.Runtime.BehaveResult Tick2(Behave.Runtime.Tree sender)
	{
		rst2 = true;
		SetActiveComponent(2);
		if(Behave.Debugger.Debugging.ShouldBreak(this, 2)) 
		{
			bool plugged = sender.Plugged; 
			sender.Plugged = false; 
			if(plugged) return Behave.Runtime.BehaveResult.Running;
		}
		// The subtree runs with the sender's agent and data, which are the values Tick bound when
		// the sender is this tree.
		Behave.Runtime.BehaveResult T21 = ref2.Tick(sender.ActiveAgent, sender, sender.ActiveData);
		switch(T21)
		{
			case Behave.Runtime.BehaveResult.Success: 
				Reset2(sender); 
				return Behave.Runtime.BehaveResult.Success;
			case Behave.Runtime.BehaveResult.Failure: 
				Reset2(sender); 
				return Behave.Runtime.BehaveResult.Failure;
		}
		return Behave.Runtime.BehaveResult.Running;
	}
	/// <summary>
	/// Resets ref2 only if node 2 ran since its last reset, so a subtree that was never entered is
	/// left alone.
	/// </summary>
	private void Reset2(Behave.Runtime.Tree sender)
	{
		if(!rst2) return;
		ref2.Reset(sender.ActiveAgent, sender, sender.ActiveData);
		rst2 = false;
	}
	private bool rst2;
	
	/// <summary>
	/// Same decorator pattern as node 1, with decorator 42 and float parameter 10 gating the inner
	/// sequence at node 4.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick3(Behave.Runtime.Tree sender)
	{
		rst3 = true;
		SetActiveComponent(3);
		if(Behave.Debugger.Debugging.ShouldBreak(this, 3)) 
		{
			bool plugged = sender.Plugged; 
			sender.Plugged = false; 
			if(plugged) return Behave.Runtime.BehaveResult.Running;
		}
	    Behave.Runtime.BehaveResult T31 = sender.TickAgent(42, init3, sender, string.Empty, 10);
	    sender.LastTickedDecorator = 42;
	    switch (T31)
		{
		case Behave.Runtime.BehaveResult.Success:
			switch(Tick4(sender))
		    {
				case Behave.Runtime.BehaveResult.Success:
				    Reset3(sender);
				    return Behave.Runtime.BehaveResult.Success;
				case Behave.Runtime.BehaveResult.Failure: 
				    Reset3(sender);
				    return Behave.Runtime.BehaveResult.Failure;
			}
			init3 = false;
			return Behave.Runtime.BehaveResult.Running;
		case Behave.Runtime.BehaveResult.Failure:
			Reset3(sender);
			// A failed decorator here makes Tick0 reach idx0 2, so the whole tree returns Success.
			return Behave.Runtime.BehaveResult.Success;
		}
		switch(Tick4(sender))
		{
		    case Behave.Runtime.BehaveResult.Success: Reset4(sender); break;
		    case Behave.Runtime.BehaveResult.Failure: Reset4(sender); break;
		}
		init3 = false;
		return Behave.Runtime.BehaveResult.Running;
	}
	/// <summary>
	/// Restores init3, resets decorator 42, then rewinds the inner sequence through Reset4.
	/// </summary>
	private void Reset3(Behave.Runtime.Tree sender)
	{
		if(!rst3) return;
		init3 = true;
		sender.ResetAgent(42, sender, string.Empty, 10);
		Reset4(sender);
		rst3 = false;
	}
	private bool rst3;
	
	/// <summary>
	/// Inner sequence over nodes 5 and 7, with the same one-child-per-tick rule as Tick0: Running
	/// between steps, Success after both, and Failure as soon as one child fails.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick4(Behave.Runtime.Tree sender)
	{
		rst4 = true;
		SetActiveComponent(4);
		if(Behave.Debugger.Debugging.ShouldBreak(this, 4)) 
		{
			bool plugged = sender.Plugged; 
			sender.Plugged = false; 
			if(plugged) return Behave.Runtime.BehaveResult.Running;
		}
		Behave.Runtime.BehaveResult T41 = Behave.Runtime.BehaveResult.Running;
		switch(idx4)
		{
			case 0: T41 = Tick5(sender); break;
			case 1: T41 = Tick7(sender); break;
			default: Reset4(sender); return Behave.Runtime.BehaveResult.Success;
		}
		switch(T41)
		{
			case Behave.Runtime.BehaveResult.Success:
				idx4++;
				if(idx4 >= 2)
				{
					Reset4(sender); 
					return Behave.Runtime.BehaveResult.Success;
				}
				else
				{
					return Behave.Runtime.BehaveResult.Running;
				} 
			case Behave.Runtime.BehaveResult.Failure:
				Reset4(sender); 
				return Behave.Runtime.BehaveResult.Failure;
		}
		return Behave.Runtime.BehaveResult.Running;
	}
	/// <summary>
	/// Rewinds idx4 and both children only if node 4 was ticked since the last reset.
	/// </summary>
	private void Reset4(Behave.Runtime.Tree sender)
	{
		if(!rst4) return;
		idx4 = 0;
		Reset5(sender);
		Reset7(sender);
		rst4 = false;
	}
	private bool rst4;
	
	/// <summary>
	/// Decorator 35 with float parameter 0.2 gating subtree node 6, with the same result rules as
	/// node 1.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick5(Behave.Runtime.Tree sender)
	{
		rst5 = true;
		SetActiveComponent(5);
		if(Behave.Debugger.Debugging.ShouldBreak(this, 5)) 
		{
			bool plugged = sender.Plugged; 
			sender.Plugged = false; 
			if(plugged) return Behave.Runtime.BehaveResult.Running;
		}
	    Behave.Runtime.BehaveResult T51 = sender.TickAgent(35, init5, sender, string.Empty, 0.2f);
	    sender.LastTickedDecorator = 35;
	    switch (T51)
		{
		case Behave.Runtime.BehaveResult.Success:
			switch(Tick6(sender))
		    {
				case Behave.Runtime.BehaveResult.Success:
				    Reset5(sender);
				    return Behave.Runtime.BehaveResult.Success;
				case Behave.Runtime.BehaveResult.Failure: 
				    Reset5(sender);
				    return Behave.Runtime.BehaveResult.Failure;
			}
			init5 = false;
			return Behave.Runtime.BehaveResult.Running;
		// A failed decorator lets the inner sequence advance: Tick4 sets idx4 to 1 and node 7 runs
		// on the next tick.
		case Behave.Runtime.BehaveResult.Failure:
			Reset5(sender);
			return Behave.Runtime.BehaveResult.Success;
		}
		switch(Tick6(sender))
		{
		    case Behave.Runtime.BehaveResult.Success: Reset6(sender); break;
		    case Behave.Runtime.BehaveResult.Failure: Reset6(sender); break;
		}
		init5 = false;
		return Behave.Runtime.BehaveResult.Running;
	}
	/// <summary>
	/// The reset uses the same 0.2 parameter as the tick call, so the agent sees matching values.
	/// </summary>
	private void Reset5(Behave.Runtime.Tree sender)
	{
		if(!rst5) return;
		init5 = true;
		sender.ResetAgent(35, sender, string.Empty, 0.2f);
		Reset6(sender);
		rst5 = false;
	}
	private bool rst5;
	
	/// <summary>
	/// Ticks ref6 and resets it as soon as it finishes, so a later entry starts it from the
	/// beginning.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick6(Behave.Runtime.Tree sender)
	{
		rst6 = true;
		SetActiveComponent(6);
		if(Behave.Debugger.Debugging.ShouldBreak(this, 6)) 
		{
			bool plugged = sender.Plugged; 
			sender.Plugged = false; 
			if(plugged) return Behave.Runtime.BehaveResult.Running;
		}
		Behave.Runtime.BehaveResult T61 = ref6.Tick(sender.ActiveAgent, sender, sender.ActiveData);
		switch(T61)
		{
			case Behave.Runtime.BehaveResult.Success: 
				Reset6(sender); 
				return Behave.Runtime.BehaveResult.Success;
			case Behave.Runtime.BehaveResult.Failure: 
				Reset6(sender); 
				return Behave.Runtime.BehaveResult.Failure;
		}
		return Behave.Runtime.BehaveResult.Running;
	}
	private void Reset6(Behave.Runtime.Tree sender)
	{
		if(!rst6) return;
		ref6.Reset(sender.ActiveAgent, sender, sender.ActiveData);
		rst6 = false;
	}
	private bool rst6;
	
	/// <summary>
	/// Decorator 38 with float parameter 0.2 gating subtree node 8. A failure here returns Success,
	/// so Tick4 completes, node 3 succeeds and the root sequence finishes with Success.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick7(Behave.Runtime.Tree sender)
	{
		rst7 = true;
		SetActiveComponent(7);
		if(Behave.Debugger.Debugging.ShouldBreak(this, 7)) 
		{
			bool plugged = sender.Plugged; 
			sender.Plugged = false; 
			if(plugged) return Behave.Runtime.BehaveResult.Running;
		}
	    Behave.Runtime.BehaveResult T71 = sender.TickAgent(38, init7, sender, string.Empty, 0.2f);
	    sender.LastTickedDecorator = 38;
	    switch (T71)
		{
		case Behave.Runtime.BehaveResult.Success:
			switch(Tick8(sender))
		    {
				case Behave.Runtime.BehaveResult.Success:
				    Reset7(sender);
				    return Behave.Runtime.BehaveResult.Success;
				case Behave.Runtime.BehaveResult.Failure: 
				    Reset7(sender);
				    return Behave.Runtime.BehaveResult.Failure;
			}
			init7 = false;
			return Behave.Runtime.BehaveResult.Running;
		case Behave.Runtime.BehaveResult.Failure:
			Reset7(sender);
			return Behave.Runtime.BehaveResult.Success;
		}
		switch(Tick8(sender))
		{
		    case Behave.Runtime.BehaveResult.Success: Reset8(sender); break;
		    case Behave.Runtime.BehaveResult.Failure: Reset8(sender); break;
		}
		init7 = false;
		return Behave.Runtime.BehaveResult.Running;
	}
	/// <summary>
	/// Restores init7, resets decorator 38, then resets subtree node 8.
	/// </summary>
	private void Reset7(Behave.Runtime.Tree sender)
	{
		if(!rst7) return;
		init7 = true;
		sender.ResetAgent(38, sender, string.Empty, 0.2f);
		Reset8(sender);
		rst7 = false;
	}
	private bool rst7;
	
	/// <summary>
	/// Ticks ref8 with the sender's agent and data and resets it once it finishes, in the same way
	/// as nodes 2 and 6.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick8(Behave.Runtime.Tree sender)
	{
		rst8 = true;
		SetActiveComponent(8);
		if(Behave.Debugger.Debugging.ShouldBreak(this, 8)) 
		{
			bool plugged = sender.Plugged; 
			sender.Plugged = false; 
			if(plugged) return Behave.Runtime.BehaveResult.Running;
		}
		Behave.Runtime.BehaveResult T81 = ref8.Tick(sender.ActiveAgent, sender, sender.ActiveData);
		switch(T81)
		{
			case Behave.Runtime.BehaveResult.Success: 
				Reset8(sender); 
				return Behave.Runtime.BehaveResult.Success;
			case Behave.Runtime.BehaveResult.Failure: 
				Reset8(sender); 
				return Behave.Runtime.BehaveResult.Failure;
		}
		return Behave.Runtime.BehaveResult.Running;
	}
	/// <summary>
	/// Resets ref8 only if node 8 ran since its last reset.
	/// </summary>
	private void Reset8(Behave.Runtime.Tree sender)
	{
		if(!rst8) return;
		ref8.Reset(sender.ActiveAgent, sender, sender.ActiveData);
		rst8 = false;
	}
	private bool rst8;
}
