/*
 * Runs one fixed behaviour tree. Tick walks a nest of private TickN methods that work in three
 * ways. Tick0, Tick2, Tick4 and Tick8 are two-child sequences. Tick1, Tick3, Tick5, Tick7, Tick9
 * and Tick11 wrap a decorator node id. Tick6, Tick10, Tick12, Tick13 and Tick14 each run one
 * reference sub-tree. A decorator id is evaluated by calling TickAgent on the sender tree, which
 * routes to a forward delegate set through SetInitForward, SetTickForward or SetResetForward, or
 * else to the matching method on a BABehaviourLibrary_BehaviourImpl agent. Progress between
 * updates lives in the idxN child indices, the rstN dirty flags and the initN first-tick flags,
 * which the ResetN chain clears. A Reset that arrives during Tick is deferred until Tick returns,
 * and every TickN reports to the Behave debugger, which can pause evaluation by unplugging the
 * sender.
 */
using Behave.Runtime;

/// <summary>
/// Library Behaviour Tree.
/// </summary>
public class BTBehaviourLibraryT31 : Behave.Runtime.Tree
{
	/// <summary>
	/// Builds the tree in a fixed order: per-node state first, then one fresh instance of each
	/// reference sub-tree, then runtime and debugger setup, and only then base.Init and the
	/// optional reflection of forwards. ref6 and ref13 are separate instances of the same sub-tree
	/// type, so each keeps its own running state. When reflectAgent is false the forward delegates
	/// stay null unless set later, so TickAgent falls back to the typed calls on
	/// BABehaviourLibrary_BehaviourImpl or to the agent's generic Tick.
	/// </summary>
	internal BTBehaviourLibraryT31(Behave.Runtime.IAgent agent, bool reflectAgent) 
	: base()
	{
		// -1 marks that no component or node is active yet; SetActiveComponent and TickAgent
		// overwrite these as evaluation proceeds.
		activeComponent = -1;
		activeID = -1;
		activeStringParameter = string.Empty;
		activeContext = BLBehaviourLibrary.ContextType.Unknown;
		lastTickedAction = BLBehaviourLibrary.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibrary.DecoratorType.Unknown;

		// The tree starts plugged. The break check at the top of each TickN reads and clears
		// Plugged on the sender.
		m_Plugged = true;
		// Each initN flag stays true until its decorator node first reports Running, so the
		// decorator's init step runs on the first tick after construction or after its ResetN.
		init1 = true;
		init3 = true;
		init5 = true;
		// register reference tree data
		ref6 = new BTBehaviourLibraryT35();
		init7 = true;
		init9 = true;
		// register reference tree data
		ref10 = new BTBehaviourLibraryT32();
		init11 = true;
		// register reference tree data
		ref12 = new BTBehaviourLibraryT34();
		// register reference tree data
		ref13 = new BTBehaviourLibraryT35();
		// register reference tree data
		ref14 = new BTBehaviourLibraryT33();
		
		// Runtime and debugger registration come before base.Init. m_DidRegisterDebug is set right
		// after Register, so SetActiveComponent sends debugger updates only for a registered tree.
		Behave.Runtime.Core.Init();

		Behave.Debugger.Debugging.Register(this, agent);
		m_DidRegisterDebug = true;
		base.Init(agent);
		// Forwards are reflected from the agent only when the caller asked for it; ReflectForwards
		// itself does nothing for a null agent.
		if (reflectAgent)
		{
			ReflectForwards(agent);
		}
	}

	/// <summary>
	/// A plain agent reflects its forwards by default.
	/// </summary>
	internal BTBehaviourLibraryT31(Behave.Runtime.IAgent agent)
	:	this(agent, true)
	{
	}

	/// <summary>
	/// An agent whose static type is BABehaviourLibrary_BehaviourImpl picks this overload and skips
	/// reflection. TickAgent and ResetAgent already call its typed Init, Tick and Reset methods
	/// directly whenever no forward delegate is set.
	/// </summary>
	internal BTBehaviourLibraryT31(BABehaviourLibrary_BehaviourImpl agent)
	:	this(agent, false)
	{
	}

	/// <summary>
	/// Reports the enum type whose values name this library's actions.
	/// </summary>
	public override System.Type LibraryActions
	{
		get
		{
			return typeof(BLBehaviourLibrary.ActionType);
		}
	}



	/// <summary>
	/// Write-only. The integer is cast directly to ContextType, so any value is stored as given,
	/// and Reset sets it back to Unknown.
	/// </summary>
	public override int ActiveContext
	{
		set { activeContext = (BLBehaviourLibrary.ContextType)value; }
	}

	/// <summary>
	/// Fixed value of 5, the same for every agent and state.
	/// </summary>
	public override float Frequency 
	{ 
		get { return 5.00000f; }
	}

	/// <summary>
	/// Holds the string argument of the node currently inside TickAgent or ResetAgent. TickAgent
	/// clears it afterwards, and so does ResetAgent, except when a reset forward handles the node.
	/// </summary>
	public override string ActiveStringParameter 
	{ 
		get { return activeStringParameter; }
	}

	/// <summary>
	/// Holds the float argument of the node in TickAgent or ResetAgent, such as the 20 or 0.5 that
	/// the decorator nodes pass. It is 0 otherwise, except after a ResetAgent that returned through
	/// a reset forward.
	/// </summary>
	public override float ActiveFloatParameter 
	{ 
		get { return activeFloatParameter; }
	}

	/// <summary>
	/// Set only for the length of Tick and of a non-deferred Reset; it is null at all other times.
	/// </summary>
	public override Behave.Runtime.IAgent ActiveAgent 
	{
		get { return activeAgent; }
	}

	/// <summary>
	/// Has the same lifetime as ActiveAgent: it holds the data object passed to Tick or Reset and
	/// is cleared when they return.
	/// </summary>
	public override object ActiveData 
	{
		get { return activeData; }
	}

	/// <summary>
	/// Stores the value both as an ActionType and in the shared lastTicked integer, so lastTicked
	/// holds whichever of action or decorator was set last.
	/// </summary>
	public override int LastTickedAction 
	{
		set
		{
			lastTickedAction = (BLBehaviourLibrary.ActionType)value; 
			lastTicked = (int)lastTickedAction; 
		}
	}

	/// <summary>
	/// Tick1, Tick3, Tick5, Tick7, Tick9 and Tick11 set this on the sender right after ticking
	/// their decorator id, for example 34 in Tick1.
	/// </summary>
	public override int LastTickedDecorator 
	{
		set
		{
			lastTickedDecorator = (BLBehaviourLibrary.DecoratorType)value; 
			lastTicked = (int)lastTickedDecorator; 
		}
	}

	/// <summary>
	/// Gets the behaviour name.
	/// </summary>
	public override string Name 
	{
		get { return "MOB/SpiderBehaviour"; }
	}
		
	/// <summary>
	/// Returns Name, so both always give the same fixed string.
	/// </summary>
	public override string ToString()
	{
		return Name;
	}
		
	/// <summary>
	/// Component id last passed to SetActiveComponent, which is the N of the TickN being entered,
	/// or -1 before the first tick.
	/// </summary>
	private int activeComponent;
	/// <summary>
	/// Node id currently inside TickAgent or ResetAgent, or -1 between calls.
	/// </summary>
	private int activeID;
	private string activeStringParameter;
	private BLBehaviourLibrary.ContextType activeContext;
	private BLBehaviourLibrary.ActionType lastTickedAction;
	private BLBehaviourLibrary.DecoratorType lastTickedDecorator;

	private float activeFloatParameter;
	private Behave.Runtime.IAgent activeAgent;
	private object activeData;
	/// <summary>
	/// The reference sub-tree of the active component when that component is 6, 10, 12, 13 or 14,
	/// and null otherwise.
	/// </summary>
	private Behave.Runtime.Tree activeReferenceTree;
	/// <summary>
	/// Time sample taken at the start of each Tick.
	/// </summary>
	private float lastTickTime;
	private int lastTicked;
	/// <summary>
	/// tickActive and resetRequest together defer a Reset that arrives while Tick0 is still
	/// running, so node state is not rewound in the middle of an evaluation.
	/// </summary>
	private bool tickActive;
	private bool resetRequest;
	/// <summary>
	/// Copy of the init argument of the last TickAgent call.
	/// </summary>
	private bool init;
	/// <summary>
	/// Holds back SetActiveComponent's debugger update until the constructor has registered the
	/// tree.
	/// </summary>
	private bool m_DidRegisterDebug;

	/// <summary>
	/// Each node owns three delegates: TickAgent calls the first on the node's first tick and the
	/// second on every tick, and ResetAgent calls the third. Each stays null until assigned by
	/// SetInitForward, SetTickForward or SetResetForward. A null slot makes TickAgent and
	/// ResetAgent fall back to the agent's own methods.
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
	private Behave.Runtime.TickForward AIFRandomRotate;
	private Behave.Runtime.TickForward ATFRandomRotate;
	private Behave.Runtime.ResetForward ARFRandomRotate;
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
	private Behave.Runtime.TickForward AIFDieEffect;
	private Behave.Runtime.TickForward ATFDieEffect;
	private Behave.Runtime.ResetForward ARFDieEffect;
	private Behave.Runtime.TickForward AIFNotifyDeath;
	private Behave.Runtime.TickForward ATFNotifyDeath;
	private Behave.Runtime.ResetForward ARFNotifyDeath;
	private Behave.Runtime.TickForward AIFAdjustExperience;
	private Behave.Runtime.TickForward ATFAdjustExperience;
	private Behave.Runtime.ResetForward ARFAdjustExperience;
	private Behave.Runtime.TickForward AIFDestroy;
	private Behave.Runtime.TickForward ATFDestroy;
	private Behave.Runtime.ResetForward ARFDestroy;
	/// <summary>
	/// Decorator triples follow the same pattern as the action triples above and pair with the
	/// ...Decorator methods of BABehaviourLibrary_BehaviourImpl.
	/// </summary>
	private Behave.Runtime.TickForward DIFDuration;
	private Behave.Runtime.TickForward DTFDuration;
	private Behave.Runtime.ResetForward DRFDuration;
	private Behave.Runtime.TickForward DIFWhileAlive;
	private Behave.Runtime.TickForward DTFWhileAlive;
	private Behave.Runtime.ResetForward DRFWhileAlive;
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
	private Behave.Runtime.TickForward DIFWhileNotCreative;
	private Behave.Runtime.TickForward DTFWhileNotCreative;
	private Behave.Runtime.ResetForward DRFWhileNotCreative;

	/// <summary>
	/// Currently active component id.
	/// </summary>
	public override int ActiveComponent 
	{
		get { return activeComponent; }
	}

	/// <summary>
	/// Exposes the sub-tree chosen by SetActiveComponent, or null for components that do not call a
	/// sub-tree.
	/// </summary>
	public override Behave.Runtime.Tree ActiveReferenceTree
	{
		get { return activeReferenceTree; }
	}

	public override byte[] AssetData
	{
		// Fetches the byte data for tree number 31 from BLBehaviourLibrary, passing this instance
		// along.
		get { return BLBehaviourLibrary.TreeAssetData(31, this); }
	}

	private bool m_Plugged;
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
	/// initN belongs to the decorator node TickN and refN to the sub-tree ticked by TickN; the
	/// numbering follows the TickN methods.
	/// </summary>
	private bool init1;
	private bool init3;
	private bool init5;
	private BTBehaviourLibraryT35 ref6;
	private bool init7;
	private bool init9;
	private BTBehaviourLibraryT32 ref10;
	private bool init11;
	private BTBehaviourLibraryT34 ref12;
	private BTBehaviourLibraryT35 ref13;
	private BTBehaviourLibraryT33 ref14;
	/// <summary>
	/// Called at the entry of every TickN with N as the id. Ids 6, 10, 12, 13 and 14 select the
	/// sub-tree that method ticks, and any other id clears activeReferenceTree.
	/// </summary>
	private void SetActiveComponent(int id)
	{
		activeComponent = id;
		switch  (id)
		{
			case 6:
				activeReferenceTree = ref6;
				break;
			case 10:
				activeReferenceTree = ref10;
				break;
			case 12:
				activeReferenceTree = ref12;
				break;
			case 13:
				activeReferenceTree = ref13;
				break;
			case 14:
				activeReferenceTree = ref14;
				break;
			default:
				activeReferenceTree = null;
				break;
		}
		// Sub-trees are handed to the debugger only while their ID reads 0.
		if (activeReferenceTree != null && activeReferenceTree.ID == 0)
		{
			Behave.Debugger.Debugging.RegisterReferenceTree(activeReferenceTree); 
		}
		// Debugger updates are sent only after Register has run in the constructor.
		if (m_DidRegisterDebug)
		{
			Behave.Debugger.Debugging.Update(this); 
		}

	}

	/// <summary>
	/// Evaluates one update. The agent and data are parked in fields for the call, so nodes can
	/// read them through ActiveAgent and ActiveData, and then cleared. A Reset that arrived while
	/// Tick0 ran was only flagged; it is carried out here after the result is computed, so the
	/// returned value is still that of the finished evaluation.
	/// </summary>
	public override Behave.Runtime.BehaveResult Tick(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		tickActive = true;

		activeAgent = agent;
		activeData = data;
		// Records when this evaluation started.
		lastTickTime = Behave.Runtime.Resources.Time;
		BehaveResult result = Tick0(sender);
		activeData = null;
		activeAgent = null;
		tickActive = false;
		
		// Runs the deferred reset now that tickActive is false, using this call's agent, sender
		// and data; Reset clears resetRequest again.
		if (resetRequest)
		{
			Reset(agent, sender, data);
		}		
		return result;
	}

	/// <summary>
	/// Resets all node state through Reset0. If called from inside Tick, it only flags the request
	/// so that Tick can replay it.
	/// </summary>
	public override void Reset(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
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

			// Reset0 does nothing unless the root was ticked since the last reset, because rst0
			// guards it.
			Reset0(sender);
			activeData = null;
			activeAgent = null;

			// The last-ticked markers and the context go back to Unknown.
			lastTickedAction = BLBehaviourLibrary.ActionType.Unknown;
			lastTickedDecorator = BLBehaviourLibrary.DecoratorType.Unknown;
			activeContext = BLBehaviourLibrary.ContextType.Unknown;
		}

	}

	/// <summary>
    /// Tick forward for a specific node.
	/// </summary>	
	public override Behave.Runtime.BehaveResult TickAgent(int id, bool init, Behave.Runtime.Tree sender, string stringParameter, float floatParameter)
	{
		// Success is the starting value and each case only overwrites it. Every known id assigns a
		// result, and unknown ids get Failure in the default branch.
		BehaveResult result = BehaveResult.Success;
		// Exposes the node id, init flag and parameters to forwards and agent methods for the
		// length of this call.
		activeID = id;
		this.init = init;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		switch (id)
		{
			// The break inside the init branch leaves the switch, so an init Failure skips the
			// tick step entirely. If no init forward is set and the agent is not a
			// BABehaviourLibrary_BehaviourImpl, no init step runs and only the generic Tick is
			// called. Every other case below repeats this layout with its own forwards and
			// methods.
			case 23:
				if (init)
				{
				    if (AIFStop != null)
					{
						if (AIFStop(sender) == Behave.Runtime.BehaveResult.Failure)
						{
							result = Behave.Runtime.BehaveResult.Failure;
							break;
						}
					}
					else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
					{
						
						if (((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitStopAction(sender) == Behave.Runtime.BehaveResult.Failure)
						{
							result = Behave.Runtime.BehaveResult.Failure;
							break;
						}
					}
				    
				}
				
				if (ATFStop != null)
				{
				    result = ATFStop(sender);
				}
				else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
				{
					result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickStopAction(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			// No TickN in this class passes an action id such as 26, so action cases are reached
			// only through callers outside these node methods.
			case 26:
				if (init)
				{
				    if (AIFWait != null)
					{
						if (AIFWait(sender) == Behave.Runtime.BehaveResult.Failure)
						{
							result = Behave.Runtime.BehaveResult.Failure;
							break;
						}
					}
					else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
					{
						
						if (((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitWaitAction(sender) == Behave.Runtime.BehaveResult.Failure)
						{
							result = Behave.Runtime.BehaveResult.Failure;
							break;
						}
					}
				    
				}
				
				if (ATFWait != null)
				{
				    result = ATFWait(sender);
				}
				else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
				{
					result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickWaitAction(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			case 21:
				if (init)
				{
				    if (AIFStartAnimation != null)
					{
						if (AIFStartAnimation(sender) == Behave.Runtime.BehaveResult.Failure)
						{
							result = Behave.Runtime.BehaveResult.Failure;
							break;
						}
					}
					else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
					{
						
						if (((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitStartAnimationAction(sender) == Behave.Runtime.BehaveResult.Failure)
						{
							result = Behave.Runtime.BehaveResult.Failure;
							break;
						}
					}
				    
				}
				
				if (ATFStartAnimation != null)
				{
				    result = ATFStartAnimation(sender);
				}
				else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
				{
					result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickStartAnimationAction(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			case 27:
				if (init)
				{
				    if (AIFWalkRandomDir != null)
					{
						if (AIFWalkRandomDir(sender) == Behave.Runtime.BehaveResult.Failure)
						{
							result = Behave.Runtime.BehaveResult.Failure;
							break;
						}
					}
					else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
					{
						
						if (((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitWalkRandomDirAction(sender) == Behave.Runtime.BehaveResult.Failure)
						{
							result = Behave.Runtime.BehaveResult.Failure;
							break;
						}
					}
				    
				}
				
				if (ATFWalkRandomDir != null)
				{
				    result = ATFWalkRandomDir(sender);
				}
				else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
				{
					result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickWalkRandomDirAction(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			// Decorator ids use the same init-then-tick layout. The Running, Success or Failure
			// returned here is interpreted by the calling decorator node, for example Tick1 for id
			// 34.
			case 29:
				if (init)
				{
				    if (DIFDuration != null)
					{
						if (DIFDuration(sender) == Behave.Runtime.BehaveResult.Failure)
						{
							result = Behave.Runtime.BehaveResult.Failure;
							break;
						}
					}
					else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
					{
						
						if (((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitDurationDecorator(sender) == Behave.Runtime.BehaveResult.Failure)
						{
							result = Behave.Runtime.BehaveResult.Failure;
							break;
						}
					}
				    
				}
				
				if (DTFDuration != null)
				{
				    result = DTFDuration(sender);
				}
				else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
				{
					result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickDurationDecorator(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			// Id 34 is the decorator ticked by Tick1. It wraps everything in the tree except the
			// last sub-tree, Tick14.
			case 34:
				if (init)
				{
				    if (DIFWhileAlive != null)
					{
						if (DIFWhileAlive(sender) == Behave.Runtime.BehaveResult.Failure)
						{
							result = Behave.Runtime.BehaveResult.Failure;
							break;
						}
					}
					else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
					{
						
						if (((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitWhileAliveDecorator(sender) == Behave.Runtime.BehaveResult.Failure)
						{
							result = Behave.Runtime.BehaveResult.Failure;
							break;
						}
					}
				    
				}
				
				if (DTFWhileAlive != null)
				{
				    result = DTFWhileAlive(sender);
				}
				else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
				{
					result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickWhileAliveDecorator(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			// Id 42 is ticked by Tick7 with float parameter 20.
			case 42:
				if (init)
				{
				    if (DIFWhileTargetInRange != null)
					{
						if (DIFWhileTargetInRange(sender) == Behave.Runtime.BehaveResult.Failure)
						{
							result = Behave.Runtime.BehaveResult.Failure;
							break;
						}
					}
					else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
					{
						
						if (((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitWhileTargetInRangeDecorator(sender) == Behave.Runtime.BehaveResult.Failure)
						{
							result = Behave.Runtime.BehaveResult.Failure;
							break;
						}
					}
				    
				}
				
				if (DTFWhileTargetInRange != null)
				{
				    result = DTFWhileTargetInRange(sender);
				}
				else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
				{
					result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickWhileTargetInRangeDecorator(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			// Id 35 is ticked by Tick9 with float parameter 0.5.
			case 35:
				if (init)
				{
				    if (DIFWhileHealth != null)
					{
						if (DIFWhileHealth(sender) == Behave.Runtime.BehaveResult.Failure)
						{
							result = Behave.Runtime.BehaveResult.Failure;
							break;
						}
					}
					else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
					{
						
						if (((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitWhileHealthDecorator(sender) == Behave.Runtime.BehaveResult.Failure)
						{
							result = Behave.Runtime.BehaveResult.Failure;
							break;
						}
					}
				    
				}
				
				if (DTFWhileHealth != null)
				{
				    result = DTFWhileHealth(sender);
				}
				else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
				{
					result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickWhileHealthDecorator(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			// Id 38 is ticked by Tick11, also with float parameter 0.5.
			case 38:
				if (init)
				{
				    if (DIFWhileNotHealth != null)
					{
						if (DIFWhileNotHealth(sender) == Behave.Runtime.BehaveResult.Failure)
						{
							result = Behave.Runtime.BehaveResult.Failure;
							break;
						}
					}
					else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
					{
						
						if (((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitWhileNotHealthDecorator(sender) == Behave.Runtime.BehaveResult.Failure)
						{
							result = Behave.Runtime.BehaveResult.Failure;
							break;
						}
					}
				    
				}
				
				if (DTFWhileNotHealth != null)
				{
				    result = DTFWhileNotHealth(sender);
				}
				else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
				{
					result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickWhileNotHealthDecorator(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			// Id 37 is ticked by Tick3 and gates the whole Tick4 block.
			case 37:
				if (init)
				{
				    if (DIFWhileNotCreative != null)
					{
						if (DIFWhileNotCreative(sender) == Behave.Runtime.BehaveResult.Failure)
						{
							result = Behave.Runtime.BehaveResult.Failure;
							break;
						}
					}
					else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
					{
						
						if (((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitWhileNotCreativeDecorator(sender) == Behave.Runtime.BehaveResult.Failure)
						{
							result = Behave.Runtime.BehaveResult.Failure;
							break;
						}
					}
				    
				}
				
				if (DTFWhileNotCreative != null)
				{
				    result = DTFWhileNotCreative(sender);
				}
				else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
				{
					result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickWhileNotCreativeDecorator(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			case 16:
				if (init)
				{
				    if (AIFRandomRotate != null)
					{
						if (AIFRandomRotate(sender) == Behave.Runtime.BehaveResult.Failure)
						{
							result = Behave.Runtime.BehaveResult.Failure;
							break;
						}
					}
					else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
					{
						
						if (((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitRandomRotateAction(sender) == Behave.Runtime.BehaveResult.Failure)
						{
							result = Behave.Runtime.BehaveResult.Failure;
							break;
						}
					}
				    
				}
				
				if (ATFRandomRotate != null)
				{
				    result = ATFRandomRotate(sender);
				}
				else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
				{
					result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickRandomRotateAction(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			case 18:
				if (init)
				{
				    if (AIFSeekTarget != null)
					{
						if (AIFSeekTarget(sender) == Behave.Runtime.BehaveResult.Failure)
						{
							result = Behave.Runtime.BehaveResult.Failure;
							break;
						}
					}
					else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
					{
						
						if (((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitSeekTargetAction(sender) == Behave.Runtime.BehaveResult.Failure)
						{
							result = Behave.Runtime.BehaveResult.Failure;
							break;
						}
					}
				    
				}
				
				if (ATFSeekTarget != null)
				{
				    result = ATFSeekTarget(sender);
				}
				else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
				{
					result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickSeekTargetAction(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			case 2:
				if (init)
				{
				    if (AIFAttack != null)
					{
						if (AIFAttack(sender) == Behave.Runtime.BehaveResult.Failure)
						{
							result = Behave.Runtime.BehaveResult.Failure;
							break;
						}
					}
					else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
					{
						
						if (((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitAttackAction(sender) == Behave.Runtime.BehaveResult.Failure)
						{
							result = Behave.Runtime.BehaveResult.Failure;
							break;
						}
					}
				    
				}
				
				if (ATFAttack != null)
				{
				    result = ATFAttack(sender);
				}
				else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
				{
					result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickAttackAction(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			case 7:
				if (init)
				{
				    if (AIFEvadeTarget != null)
					{
						if (AIFEvadeTarget(sender) == Behave.Runtime.BehaveResult.Failure)
						{
							result = Behave.Runtime.BehaveResult.Failure;
							break;
						}
					}
					else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
					{
						
						if (((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitEvadeTargetAction(sender) == Behave.Runtime.BehaveResult.Failure)
						{
							result = Behave.Runtime.BehaveResult.Failure;
							break;
						}
					}
				    
				}
				
				if (ATFEvadeTarget != null)
				{
				    result = ATFEvadeTarget(sender);
				}
				else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
				{
					result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickEvadeTargetAction(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			case 4:
				if (init)
				{
				    if (AIFDieEffect != null)
					{
						if (AIFDieEffect(sender) == Behave.Runtime.BehaveResult.Failure)
						{
							result = Behave.Runtime.BehaveResult.Failure;
							break;
						}
					}
					else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
					{
						
						if (((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitDieEffectAction(sender) == Behave.Runtime.BehaveResult.Failure)
						{
							result = Behave.Runtime.BehaveResult.Failure;
							break;
						}
					}
				    
				}
				
				if (ATFDieEffect != null)
				{
				    result = ATFDieEffect(sender);
				}
				else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
				{
					result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickDieEffectAction(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			case 13:
				if (init)
				{
				    if (AIFNotifyDeath != null)
					{
						if (AIFNotifyDeath(sender) == Behave.Runtime.BehaveResult.Failure)
						{
							result = Behave.Runtime.BehaveResult.Failure;
							break;
						}
					}
					else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
					{
						
						if (((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitNotifyDeathAction(sender) == Behave.Runtime.BehaveResult.Failure)
						{
							result = Behave.Runtime.BehaveResult.Failure;
							break;
						}
					}
				    
				}
				
				if (ATFNotifyDeath != null)
				{
				    result = ATFNotifyDeath(sender);
				}
				else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
				{
					result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickNotifyDeathAction(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			case 1:
				if (init)
				{
				    if (AIFAdjustExperience != null)
					{
						if (AIFAdjustExperience(sender) == Behave.Runtime.BehaveResult.Failure)
						{
							result = Behave.Runtime.BehaveResult.Failure;
							break;
						}
					}
					else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
					{
						
						if (((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitAdjustExperienceAction(sender) == Behave.Runtime.BehaveResult.Failure)
						{
							result = Behave.Runtime.BehaveResult.Failure;
							break;
						}
					}
				    
				}
				
				if (ATFAdjustExperience != null)
				{
				    result = ATFAdjustExperience(sender);
				}
				else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
				{
					result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickAdjustExperienceAction(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			case 3:
				if (init)
				{
				    if (AIFDestroy != null)
					{
						if (AIFDestroy(sender) == Behave.Runtime.BehaveResult.Failure)
						{
							result = Behave.Runtime.BehaveResult.Failure;
							break;
						}
					}
					else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
					{
						
						if (((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitDestroyAction(sender) == Behave.Runtime.BehaveResult.Failure)
						{
							result = Behave.Runtime.BehaveResult.Failure;
							break;
						}
					}
				    
				}
				
				if (ATFDestroy != null)
				{
				    result = ATFDestroy(sender);
				}
				else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
				{
					result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickDestroyAction(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			// Id 46 is ticked by Tick5 with float parameter 20.
			case 46:
				if (init)
				{
				    if (DIFWhileTargetNotInRange != null)
					{
						if (DIFWhileTargetNotInRange(sender) == Behave.Runtime.BehaveResult.Failure)
						{
							result = Behave.Runtime.BehaveResult.Failure;
							break;
						}
					}
					else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
					{
						
						if (((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitWhileTargetNotInRangeDecorator(sender) == Behave.Runtime.BehaveResult.Failure)
						{
							result = Behave.Runtime.BehaveResult.Failure;
							break;
						}
					}
				    
				}
				
				if (DTFWhileTargetNotInRange != null)
				{
				    result = DTFWhileTargetNotInRange(sender);
				}
				else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
				{
					result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickWhileTargetNotInRangeDecorator(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			default:
				// Unknown ids are logged and fail; the debugger override below still applies only
				// if the id counts as an action.
				Behave.Runtime.Resources.LogError("Tree evaluation error: Invalid ID: " + id);
				result = Behave.Runtime.BehaveResult.Failure;
				break;
		}
	    // Clears the per-call context so later reads do not see stale values.
	    activeID = -1;
       	activeStringParameter = string.Empty;
		activeFloatParameter = 0f;
		string actionString;
		// For action ids, the debugger may replace the result with an override stored under the
		// action's enum name.
		if (BLBehaviourLibrary.IsAction(id)) 
		{
			actionString = ((BLBehaviourLibrary.ActionType)id).ToString(); 
			if (Behave.Debugger.Debugging.HasOverride(sender, actionString))
			{
			    result = Behave.Debugger.Debugging.GetOverride(sender, actionString);
			}
		}
        return result;
	}

	/// <summary>
    /// Reset forward for a specific node.
	/// </summary>	
	public override void ResetAgent(int id, Behave.Runtime.Tree sender, string stringParameter, float floatParameter)
	{
		
		// Resets one node by id. A set reset forward replaces everything after it: the method
		// returns straight away, so sender.ActiveAgent.Reset is not called and the string and
		// float parameters keep the values passed in. Without a forward, a
		// BABehaviourLibrary_BehaviourImpl agent gets its typed Reset method first and then, like
		// any agent, the generic Reset.
		activeID = id;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		// There is no default case, so an unknown id falls through to the generic agent Reset.
		switch (id)
		{
			// Case 23 shows the layout that every case repeats with its own forward and method.
			case 23:
				if (ARFStop != null)
				{
				    ARFStop(sender) ;
					activeID = -1;
					return;
				}
				else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
				{
					((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetStopAction(sender);
				}
				break;
			case 26:
				if (ARFWait != null)
				{
				    ARFWait(sender) ;
					activeID = -1;
					return;
				}
				else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
				{
					((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetWaitAction(sender);
				}
				break;
			case 21:
				if (ARFStartAnimation != null)
				{
				    ARFStartAnimation(sender) ;
					activeID = -1;
					return;
				}
				else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
				{
					((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetStartAnimationAction(sender);
				}
				break;
			case 27:
				if (ARFWalkRandomDir != null)
				{
				    ARFWalkRandomDir(sender) ;
					activeID = -1;
					return;
				}
				else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
				{
					((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetWalkRandomDirAction(sender);
				}
				break;
			// Decorator resets follow the same layout. Reset1, Reset3, Reset5, Reset7, Reset9 and
			// Reset11 reach ids 34, 37, 46, 42, 35 and 38 through here on the sender.
			case 29:
				if (DRFDuration != null)
				{
				    DRFDuration(sender) ;
					activeID = -1;
					return;
				}
				else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
				{
					((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetDurationDecorator(sender);
				}
				break;
			case 34:
				if (DRFWhileAlive != null)
				{
				    DRFWhileAlive(sender) ;
					activeID = -1;
					return;
				}
				else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
				{
					((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetWhileAliveDecorator(sender);
				}
				break;
			case 42:
				if (DRFWhileTargetInRange != null)
				{
				    DRFWhileTargetInRange(sender) ;
					activeID = -1;
					return;
				}
				else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
				{
					((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetWhileTargetInRangeDecorator(sender);
				}
				break;
			case 35:
				if (DRFWhileHealth != null)
				{
				    DRFWhileHealth(sender) ;
					activeID = -1;
					return;
				}
				else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
				{
					((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetWhileHealthDecorator(sender);
				}
				break;
			case 38:
				if (DRFWhileNotHealth != null)
				{
				    DRFWhileNotHealth(sender) ;
					activeID = -1;
					return;
				}
				else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
				{
					((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetWhileNotHealthDecorator(sender);
				}
				break;
			case 37:
				if (DRFWhileNotCreative != null)
				{
				    DRFWhileNotCreative(sender) ;
					activeID = -1;
					return;
				}
				else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
				{
					((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetWhileNotCreativeDecorator(sender);
				}
				break;
			case 16:
				if (ARFRandomRotate != null)
				{
				    ARFRandomRotate(sender) ;
					activeID = -1;
					return;
				}
				else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
				{
					((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetRandomRotateAction(sender);
				}
				break;
			case 18:
				if (ARFSeekTarget != null)
				{
				    ARFSeekTarget(sender) ;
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
				    ARFAttack(sender) ;
					activeID = -1;
					return;
				}
				else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
				{
					((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetAttackAction(sender);
				}
				break;
			case 7:
				if (ARFEvadeTarget != null)
				{
				    ARFEvadeTarget(sender) ;
					activeID = -1;
					return;
				}
				else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
				{
					((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetEvadeTargetAction(sender);
				}
				break;
			case 4:
				if (ARFDieEffect != null)
				{
				    ARFDieEffect(sender) ;
					activeID = -1;
					return;
				}
				else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
				{
					((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetDieEffectAction(sender);
				}
				break;
			case 13:
				if (ARFNotifyDeath != null)
				{
				    ARFNotifyDeath(sender) ;
					activeID = -1;
					return;
				}
				else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
				{
					((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetNotifyDeathAction(sender);
				}
				break;
			case 1:
				if (ARFAdjustExperience != null)
				{
				    ARFAdjustExperience(sender) ;
					activeID = -1;
					return;
				}
				else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
				{
					((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetAdjustExperienceAction(sender);
				}
				break;
			case 3:
				if (ARFDestroy != null)
				{
				    ARFDestroy(sender) ;
					activeID = -1;
					return;
				}
				else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
				{
					((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetDestroyAction(sender);
				}
				break;
			case 46:
				if (DRFWhileTargetNotInRange != null)
				{
				    DRFWhileTargetNotInRange(sender) ;
					activeID = -1;
					return;
				}
				else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
				{
					((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetWhileTargetNotInRangeDecorator(sender);
				}
				break;
		}
		
		// Runs for every id that has no reset forward, including unknown ids and agents of other
		// types.
		sender.ActiveAgent.Reset(sender);

		// activeID returns to -1 on both exit paths, but the parameters are cleared only on this
		// one.
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0f;
	}

	/// <summary>
    /// Sets the init forward for a specific node.
	/// </summary>	
	public override bool SetInitForward(int id, Behave.Runtime.TickForward init)
	{
		// Stores the delegate in the init slot of the node with this id and returns true. For ids
		// this tree does not own it returns false and leaves every slot unchanged. Passing null
		// clears the slot, so TickAgent falls back to the agent's Init method.
		switch (id)
		{
			case 23:
				AIFStop = init;
				break;
			case 26:
				AIFWait = init;
				break;
			case 21:
				AIFStartAnimation = init;
				break;
			case 27:
				AIFWalkRandomDir = init;
				break;
			case 29:
				DIFDuration = init;
				break;
			case 34:
				DIFWhileAlive = init;
				break;
			case 42:
				DIFWhileTargetInRange = init;
				break;
			case 35:
				DIFWhileHealth = init;
				break;
			case 38:
				DIFWhileNotHealth = init;
				break;
			case 37:
				DIFWhileNotCreative = init;
				break;
			case 16:
				AIFRandomRotate = init;
				break;
			case 18:
				AIFSeekTarget = init;
				break;
			case 2:
				AIFAttack = init;
				break;
			case 7:
				AIFEvadeTarget = init;
				break;
			case 4:
				AIFDieEffect = init;
				break;
			case 13:
				AIFNotifyDeath = init;
				break;
			case 1:
				AIFAdjustExperience = init;
				break;
			case 3:
				AIFDestroy = init;
				break;
			case 46:
				DIFWhileTargetNotInRange = init;
				break;
			default:
				// Ids outside the nineteen node ids, such as 0 or 5, are rejected.
				return false;
		}
		return true;
	}

	/// <summary>
    /// Sets the tick forward for a specific node.
	/// </summary>	
	public override bool SetTickForward(int id, Behave.Runtime.TickForward tick)
	{
		// Uses the same id mapping as SetInitForward, for the per-tick delegate that replaces the
		// typed Tick method or the agent's generic Tick.
		switch (id)
		{
			case 23:
				ATFStop = tick;
				break;
			case 26:
				ATFWait = tick;
				break;
			case 21:
				ATFStartAnimation = tick;
				break;
			case 27:
				ATFWalkRandomDir = tick;
				break;
			case 29:
				DTFDuration = tick;
				break;
			case 34:
				DTFWhileAlive = tick;
				break;
			case 42:
				DTFWhileTargetInRange = tick;
				break;
			case 35:
				DTFWhileHealth = tick;
				break;
			case 38:
				DTFWhileNotHealth = tick;
				break;
			case 37:
				DTFWhileNotCreative = tick;
				break;
			case 16:
				ATFRandomRotate = tick;
				break;
			case 18:
				ATFSeekTarget = tick;
				break;
			case 2:
				ATFAttack = tick;
				break;
			case 7:
				ATFEvadeTarget = tick;
				break;
			case 4:
				ATFDieEffect = tick;
				break;
			case 13:
				ATFNotifyDeath = tick;
				break;
			case 1:
				ATFAdjustExperience = tick;
				break;
			case 3:
				ATFDestroy = tick;
				break;
			case 46:
				DTFWhileTargetNotInRange = tick;
				break;
			default:
				return false;
		}
		return true;
	}

	/// <summary>
    /// Sets the reset forward for a specific node.
	/// </summary>	
	public override bool SetResetForward(int id, Behave.Runtime.ResetForward reset)
	{
		// Uses the same id mapping for reset delegates. A set delegate makes ResetAgent return
		// before the generic agent Reset.
		switch (id)
		{
			case 23:
				ARFStop = reset;
				break;
			case 26:
				ARFWait = reset;
				break;
			case 21:
				ARFStartAnimation = reset;
				break;
			case 27:
				ARFWalkRandomDir = reset;
				break;
			case 29:
				DRFDuration = reset;
				break;
			case 34:
				DRFWhileAlive = reset;
				break;
			case 42:
				DRFWhileTargetInRange = reset;
				break;
			case 35:
				DRFWhileHealth = reset;
				break;
			case 38:
				DRFWhileNotHealth = reset;
				break;
			case 37:
				DRFWhileNotCreative = reset;
				break;
			case 16:
				ARFRandomRotate = reset;
				break;
			case 18:
				ARFSeekTarget = reset;
				break;
			case 2:
				ARFAttack = reset;
				break;
			case 7:
				ARFEvadeTarget = reset;
				break;
			case 4:
				ARFDieEffect = reset;
				break;
			case 13:
				ARFNotifyDeath = reset;
				break;
			case 1:
				ARFAdjustExperience = reset;
				break;
			case 3:
				ARFDestroy = reset;
				break;
			case 46:
				DRFWhileTargetNotInRange = reset;
				break;
			default:
				return false;
		}
		return true;
	}

    /// <summary>
    /// Reflects the forwards of the target for every action and decorator of this tree.
    /// </summary>
    /// <param name="target">Target.</param>
	public override void ReflectForwards(object target)
	{
		// Requests reflection for each of the nineteen node ids. Each id is paired with the suffix
		// used by the typed agent methods, for example 23 with StopAction as in InitStopAction,
		// TickStopAction and ResetStopAction.
		if (target != null)
		{
			base.ReflectForwards(target, 23, "StopAction");
			base.ReflectForwards(target, 26, "WaitAction");
			base.ReflectForwards(target, 21, "StartAnimationAction");
			base.ReflectForwards(target, 16, "RandomRotateAction");
			base.ReflectForwards(target, 27, "WalkRandomDirAction");
			base.ReflectForwards(target, 18, "SeekTargetAction");
			base.ReflectForwards(target, 2, "AttackAction");
			base.ReflectForwards(target, 7, "EvadeTargetAction");
			base.ReflectForwards(target, 4, "DieEffectAction");
			base.ReflectForwards(target, 13, "NotifyDeathAction");
			base.ReflectForwards(target, 1, "AdjustExperienceAction");
			base.ReflectForwards(target, 3, "DestroyAction");
			base.ReflectForwards(target, 29, "DurationDecorator");
			base.ReflectForwards(target, 34, "WhileAliveDecorator");
			base.ReflectForwards(target, 46, "WhileTargetNotInRangeDecorator");
			base.ReflectForwards(target, 42, "WhileTargetInRangeDecorator");
			base.ReflectForwards(target, 35, "WhileHealthDecorator");
			base.ReflectForwards(target, 38, "WhileNotHealthDecorator");
			base.ReflectForwards(target, 37, "WhileNotCreativeDecorator");
		}

	}

	~BTBehaviourLibraryT31()
	{

		// Unregisters from the debugger when the instance is collected, matching the Register call
		// in the constructor.
		Behave.Debugger.Debugging.Unregister(this); 

	}

	
	private BehaveResult Tick0(Behave.Runtime.Tree sender)
	{
		// The root is a sequence of Tick1 then Tick14. Setting rst0 marks the root dirty so that
		// Reset0 has work to do; Reset0 returns at once while this flag is false.
		rst0 = true;
		SetActiveComponent(0);
		
		// On a debugger break at this component, the sender is unplugged. If it was plugged, this
		// update stops here with Running; if it was already unplugged, evaluation goes on. Every
		// TickN repeats this check.
		if (Behave.Debugger.Debugging.ShouldBreak(this, 0))
		{
			bool plugged = sender.Plugged;
			sender.Plugged = false;
			if (plugged)
			{
				return BehaveResult.Running;
			}
		}
		
		BehaveResult result;
		switch (idx0)
		{
			case 0:
				result = Tick1(sender);
				break;
			case 1:
				result = Tick14(sender);
				break;
			// idx0 is only 0 or 1 between calls, because reaching 2 triggers Reset0. This branch
			// resets and reports Success for any other value.
			default:
				Reset0(sender);
				return Behave.Runtime.BehaveResult.Success;
		}

		switch (result)
		{
			// Worked trace: on the first update, idx0 is 0 and Tick1 succeeds, so idx0 becomes 1
			// and the root returns Running. The next update ticks Tick14; on its Success, idx0
			// becomes 2, Reset0 runs and the root returns Success. A full pass therefore takes at
			// least two updates.
			case Behave.Runtime.BehaveResult.Success:
			    idx0++;
				if (idx0 >= 2)
				{
			    	Reset0(sender);
					result = Behave.Runtime.BehaveResult.Success;
				}
				else
			    {
			  		// Allow sequence to evaluate next child in the next update.
					result = Behave.Runtime.BehaveResult.Running;
			    }
			    break;

			// Any child Failure resets the whole root, so the next update starts again at Tick1.
			case Behave.Runtime.BehaveResult.Failure:
			    Reset0(sender);
			    result = Behave.Runtime.BehaveResult.Failure;
			    break;

			case Behave.Runtime.BehaveResult.Running:
			    break;
		}
			    
		return result;
	}

	/// <summary>
	/// Rewinds the sequence to its first child and resets both children; each child checks its own
	/// dirty flag.
	/// </summary>
	private void Reset0(Behave.Runtime.Tree sender)
	{
		if (!rst0) 
		{ 
			return; 
		}
		idx0 = 0;
		Reset1(sender);
		Reset14(sender);
		rst0 = false;
	}

	private BehaveResult Tick1(Behave.Runtime.Tree sender)
	{
		// Decorator node for id 34 around the Tick2 block. The decorator's result decides the
		// outcome: Success runs the child and passes its result up, Failure skips the child and
		// reports Success, and Running runs the child but reports Running whatever the child
		// returns.
		rst1 = true;
		SetActiveComponent(1);
		
		if (Behave.Debugger.Debugging.ShouldBreak(this, 1))
		{
			bool plugged = sender.Plugged;
			sender.Plugged = false;
			if (plugged)
			{
				return BehaveResult.Running;
			}
		}
		
		// Ticked through the sender, so the sender's forwards and agent handle id 34. init1 is
		// true only on the first tick after a reset.
		BehaveResult result0 = sender.TickAgent(34, init1, sender, string.Empty, 0f);
		// Recorded on the sender after the call, whatever the result.
		sender.LastTickedDecorator = 34;

		switch (result0)
		{
			case Behave.Runtime.BehaveResult.Success:
				BehaveResult result1 = Tick2(sender);
				switch (result1)
				{
					case Behave.Runtime.BehaveResult.Success:
						Reset1(sender);
						result0 = Behave.Runtime.BehaveResult.Success;
						break;
					
					case Behave.Runtime.BehaveResult.Failure:
						Reset1(sender);
						result0 = Behave.Runtime.BehaveResult.Failure;
						break;
					
					case Behave.Runtime.BehaveResult.Running:
						// Clearing init1 makes later ticks skip the decorator's init step until
						// Reset1 sets it again.
						init1 = false;
						result0 = Behave.Runtime.BehaveResult.Running;
						break;
				}
				break;

			// A failing decorator still lets the parent sequence continue. Under Tick0, Failure
			// here becomes Success, so idx0 moves to 1 and Tick14 runs on the next update.
			case Behave.Runtime.BehaveResult.Failure:
				Reset1(sender);
				result0 = Behave.Runtime.BehaveResult.Success;
				break;
			
			// While the decorator is Running, the child is ticked anyway. A finished child is
			// reset on its own so it restarts next update, and the decorator stays Running.
			case Behave.Runtime.BehaveResult.Running:
				switch (Tick2(sender))
				{
					case Behave.Runtime.BehaveResult.Success:
					case Behave.Runtime.BehaveResult.Failure:
						Reset2(sender);
						break;
				}
				init1 = false;
				result0 = Behave.Runtime.BehaveResult.Running;
				break;
		}
		return result0;
	}

	/// <summary>
	/// Restores init1, resets decorator id 34 on the sender, then resets the child block.
	/// </summary>
	private void Reset1(Behave.Runtime.Tree sender)
	{
		if (!rst1) 
		{ 
			return; 
		}
		init1 = true;
		sender.ResetAgent(34, sender, string.Empty, 0f);
		Reset2(sender);
		rst1 = false;
	}

	private BehaveResult Tick2(Behave.Runtime.Tree sender)
	{
		// Sequence of Tick3 then Tick13, with the same idx and rst rules as the root: one child
		// per update, with Running reported between them.
		rst2 = true;
		SetActiveComponent(2);
		
		if (Behave.Debugger.Debugging.ShouldBreak(this, 2))
		{
			bool plugged = sender.Plugged;
			sender.Plugged = false;
			if (plugged)
			{
				return BehaveResult.Running;
			}
		}
		
		BehaveResult result;
		switch (idx2)
		{
			case 0:
				result = Tick3(sender);
				break;
			case 1:
				result = Tick13(sender);
				break;
			default:
				Reset2(sender);
				return Behave.Runtime.BehaveResult.Success;
		}

		switch (result)
		{
			// Example: when Tick3 succeeds, idx2 becomes 1 and Tick2 reports Running. A later
			// Success of Tick13 makes idx2 2, which resets the node and returns Success to Tick1.
			case Behave.Runtime.BehaveResult.Success:
			    idx2++;
				if (idx2 >= 2)
				{
			    	Reset2(sender);
					result = Behave.Runtime.BehaveResult.Success;
				}
				else
			    {
			  		// Allow sequence to evaluate next child in the next update.
					result = Behave.Runtime.BehaveResult.Running;
			    }
			    break;

			case Behave.Runtime.BehaveResult.Failure:
			    Reset2(sender);
			    result = Behave.Runtime.BehaveResult.Failure;
			    break;

			case Behave.Runtime.BehaveResult.Running:
			    break;
		}
			    
		return result;
	}

	/// <summary>
	/// Reset3 and Reset13 do nothing for children not ticked since their last reset.
	/// </summary>
	private void Reset2(Behave.Runtime.Tree sender)
	{
		if (!rst2) 
		{ 
			return; 
		}
		idx2 = 0;
		Reset3(sender);
		Reset13(sender);
		rst2 = false;
	}

	private BehaveResult Tick3(Behave.Runtime.Tree sender)
	{
		// Decorator id 37 around the Tick4 block, with the same decision table as Tick1.
		rst3 = true;
		SetActiveComponent(3);
		
		if (Behave.Debugger.Debugging.ShouldBreak(this, 3))
		{
			bool plugged = sender.Plugged;
			sender.Plugged = false;
			if (plugged)
			{
				return BehaveResult.Running;
			}
		}
		
		// Passes an empty string and 0, like id 34.
		BehaveResult result0 = sender.TickAgent(37, init3, sender, string.Empty, 0f);
		sender.LastTickedDecorator = 37;

		switch (result0)
		{
			case Behave.Runtime.BehaveResult.Success:
				BehaveResult result1 = Tick4(sender);
				switch (result1)
				{
					case Behave.Runtime.BehaveResult.Success:
						Reset3(sender);
						result0 = Behave.Runtime.BehaveResult.Success;
						break;
					
					case Behave.Runtime.BehaveResult.Failure:
						Reset3(sender);
						result0 = Behave.Runtime.BehaveResult.Failure;
						break;
					
					case Behave.Runtime.BehaveResult.Running:
						init3 = false;
						result0 = Behave.Runtime.BehaveResult.Running;
						break;
				}
				break;

			// Failure here skips the whole Tick4 block and reports Success, so Tick2 moves on to
			// Tick13.
			case Behave.Runtime.BehaveResult.Failure:
				Reset3(sender);
				result0 = Behave.Runtime.BehaveResult.Success;
				break;
			
			case Behave.Runtime.BehaveResult.Running:
				switch (Tick4(sender))
				{
					case Behave.Runtime.BehaveResult.Success:
					case Behave.Runtime.BehaveResult.Failure:
						Reset4(sender);
						break;
				}
				init3 = false;
				result0 = Behave.Runtime.BehaveResult.Running;
				break;
		}
		return result0;
	}

	/// <summary>
	/// Restores init3, resets decorator id 37 on the sender, then resets Tick4's sequence.
	/// </summary>
	private void Reset3(Behave.Runtime.Tree sender)
	{
		if (!rst3) 
		{ 
			return; 
		}
		init3 = true;
		sender.ResetAgent(37, sender, string.Empty, 0f);
		Reset4(sender);
		rst3 = false;
	}

	private BehaveResult Tick4(Behave.Runtime.Tree sender)
	{
		// Sequence of Tick5 then Tick7.
		rst4 = true;
		SetActiveComponent(4);
		
		if (Behave.Debugger.Debugging.ShouldBreak(this, 4))
		{
			bool plugged = sender.Plugged;
			sender.Plugged = false;
			if (plugged)
			{
				return BehaveResult.Running;
			}
		}
		
		BehaveResult result;
		switch (idx4)
		{
			case 0:
				result = Tick5(sender);
				break;
			case 1:
				result = Tick7(sender);
				break;
			default:
				Reset4(sender);
				return Behave.Runtime.BehaveResult.Success;
		}

		switch (result)
		{
			// Tick5 finishing with Success, including when decorator 46 fails, advances to Tick7
			// on the next update.
			case Behave.Runtime.BehaveResult.Success:
			    idx4++;
				if (idx4 >= 2)
				{
			    	Reset4(sender);
					result = Behave.Runtime.BehaveResult.Success;
				}
				else
			    {
			  		// Allow sequence to evaluate next child in the next update.
					result = Behave.Runtime.BehaveResult.Running;
			    }
			    break;

			case Behave.Runtime.BehaveResult.Failure:
			    Reset4(sender);
			    result = Behave.Runtime.BehaveResult.Failure;
			    break;

			case Behave.Runtime.BehaveResult.Running:
			    break;
		}
			    
		return result;
	}

	private void Reset4(Behave.Runtime.Tree sender)
	{
		if (!rst4) 
		{ 
			return; 
		}
		// Rewinding idx4 to 0 means the next pass starts with the decorator 46 branch again.
		idx4 = 0;
		Reset5(sender);
		Reset7(sender);
		rst4 = false;
	}

	private BehaveResult Tick5(Behave.Runtime.Tree sender)
	{
		// Decorator id 46 with float parameter 20 around sub-tree ref6.
		rst5 = true;
		SetActiveComponent(5);
		
		if (Behave.Debugger.Debugging.ShouldBreak(this, 5))
		{
			bool plugged = sender.Plugged;
			sender.Plugged = false;
			if (plugged)
			{
				return BehaveResult.Running;
			}
		}
		
		// Reset5 passes the same 20, so the node sees one parameter value for both tick and reset.
		BehaveResult result0 = sender.TickAgent(46, init5, sender, string.Empty, 20.0f);
		sender.LastTickedDecorator = 46;

		switch (result0)
		{
			case Behave.Runtime.BehaveResult.Success:
				BehaveResult result1 = Tick6(sender);
				switch (result1)
				{
					case Behave.Runtime.BehaveResult.Success:
						Reset5(sender);
						result0 = Behave.Runtime.BehaveResult.Success;
						break;
					
					case Behave.Runtime.BehaveResult.Failure:
						Reset5(sender);
						result0 = Behave.Runtime.BehaveResult.Failure;
						break;
					
					case Behave.Runtime.BehaveResult.Running:
						init5 = false;
						result0 = Behave.Runtime.BehaveResult.Running;
						break;
				}
				break;

			// Decorator failure skips ref6 and reports Success, so Tick4 proceeds to Tick7.
			case Behave.Runtime.BehaveResult.Failure:
				Reset5(sender);
				result0 = Behave.Runtime.BehaveResult.Success;
				break;
			
			// A finished ref6 is reset so that its next tick starts over while decorator 46 is
			// still Running.
			case Behave.Runtime.BehaveResult.Running:
				switch (Tick6(sender))
				{
					case Behave.Runtime.BehaveResult.Success:
					case Behave.Runtime.BehaveResult.Failure:
						Reset6(sender);
						break;
				}
				init5 = false;
				result0 = Behave.Runtime.BehaveResult.Running;
				break;
		}
		return result0;
	}

	/// <summary>
	/// Restores init5, resets decorator id 46 with its parameter 20, then resets ref6 through
	/// Reset6.
	/// </summary>
	private void Reset5(Behave.Runtime.Tree sender)
	{
		if (!rst5) 
		{ 
			return; 
		}
		init5 = true;
		sender.ResetAgent(46, sender, string.Empty, 20.0f);
		Reset6(sender);
		rst5 = false;
	}

	private BehaveResult Tick6(Behave.Runtime.Tree sender)
	{
		// Leaf that ticks sub-tree ref6 with the sender's agent and data. On Success or Failure it
		// resets ref6 so the next tick starts from scratch; Running leaves ref6's progress intact.
		rst6 = true;
		SetActiveComponent(6);
		
		if (Behave.Debugger.Debugging.ShouldBreak(this, 6))
		{
			bool plugged = sender.Plugged;
			sender.Plugged = false;
			if (plugged)
			{
				return BehaveResult.Running;
			}
		}
		
		// Forwards the sender's ActiveAgent and ActiveData unchanged.
		BehaveResult result = ref6.Tick(sender.ActiveAgent, sender, sender.ActiveData);

		switch (result)
		{
			case Behave.Runtime.BehaveResult.Success:
			    Reset6(sender);
			    break;

			case Behave.Runtime.BehaveResult.Failure:
			    Reset6(sender);
			    break;

			case Behave.Runtime.BehaveResult.Running:
			    break;
		}
			    
		return result;
	}

	/// <summary>
	/// Forwards the reset to ref6 only if Tick6 ran since the last reset.
	/// </summary>
	private void Reset6(Behave.Runtime.Tree sender)
	{
		if (!rst6) 
		{ 
			return; 
		}
		ref6.Reset(sender.ActiveAgent, sender, sender.ActiveData);
		rst6 = false;
	}

	private BehaveResult Tick7(Behave.Runtime.Tree sender)
	{
		// Decorator id 42 with float parameter 20 around the Tick8 block.
		rst7 = true;
		SetActiveComponent(7);
		
		if (Behave.Debugger.Debugging.ShouldBreak(this, 7))
		{
			bool plugged = sender.Plugged;
			sender.Plugged = false;
			if (plugged)
			{
				return BehaveResult.Running;
			}
		}
		
		BehaveResult result0 = sender.TickAgent(42, init7, sender, string.Empty, 20.0f);
		sender.LastTickedDecorator = 42;

		switch (result0)
		{
			case Behave.Runtime.BehaveResult.Success:
				BehaveResult result1 = Tick8(sender);
				switch (result1)
				{
					case Behave.Runtime.BehaveResult.Success:
						Reset7(sender);
						result0 = Behave.Runtime.BehaveResult.Success;
						break;
					
					case Behave.Runtime.BehaveResult.Failure:
						Reset7(sender);
						result0 = Behave.Runtime.BehaveResult.Failure;
						break;
					
					case Behave.Runtime.BehaveResult.Running:
						init7 = false;
						result0 = Behave.Runtime.BehaveResult.Running;
						break;
				}
				break;

			// Failure skips Tick8 and reports Success. Because Tick7 is the last child of Tick4,
			// this completes Tick4 with Success.
			case Behave.Runtime.BehaveResult.Failure:
				Reset7(sender);
				result0 = Behave.Runtime.BehaveResult.Success;
				break;
			
			case Behave.Runtime.BehaveResult.Running:
				switch (Tick8(sender))
				{
					case Behave.Runtime.BehaveResult.Success:
					case Behave.Runtime.BehaveResult.Failure:
						Reset8(sender);
						break;
				}
				init7 = false;
				result0 = Behave.Runtime.BehaveResult.Running;
				break;
		}
		return result0;
	}

	private void Reset7(Behave.Runtime.Tree sender)
	{
		if (!rst7) 
		{ 
			return; 
		}
		init7 = true;
		sender.ResetAgent(42, sender, string.Empty, 20.0f);
		Reset8(sender);
		rst7 = false;
	}

	private BehaveResult Tick8(Behave.Runtime.Tree sender)
	{
		// Sequence of Tick9 then Tick11.
		rst8 = true;
		SetActiveComponent(8);
		
		if (Behave.Debugger.Debugging.ShouldBreak(this, 8))
		{
			bool plugged = sender.Plugged;
			sender.Plugged = false;
			if (plugged)
			{
				return BehaveResult.Running;
			}
		}
		
		BehaveResult result;
		switch (idx8)
		{
			case 0:
				result = Tick9(sender);
				break;
			case 1:
				result = Tick11(sender);
				break;
			default:
				Reset8(sender);
				return Behave.Runtime.BehaveResult.Success;
		}

		switch (result)
		{
			// Example: Tick9 succeeds, so idx8 becomes 1 and the node reports Running. When Tick11
			// succeeds next update, idx8 becomes 2, Reset8 runs and Success goes to Tick7, which
			// then resets itself and succeeds.
			case Behave.Runtime.BehaveResult.Success:
			    idx8++;
				if (idx8 >= 2)
				{
			    	Reset8(sender);
					result = Behave.Runtime.BehaveResult.Success;
				}
				else
			    {
			  		// Allow sequence to evaluate next child in the next update.
					result = Behave.Runtime.BehaveResult.Running;
			    }
			    break;

			case Behave.Runtime.BehaveResult.Failure:
			    Reset8(sender);
			    result = Behave.Runtime.BehaveResult.Failure;
			    break;

			case Behave.Runtime.BehaveResult.Running:
			    break;
		}
			    
		return result;
	}

	private void Reset8(Behave.Runtime.Tree sender)
	{
		if (!rst8) 
		{ 
			return; 
		}
		// Rewinding idx8 to 0 restarts the pair at the decorator 35 branch.
		idx8 = 0;
		Reset9(sender);
		Reset11(sender);
		rst8 = false;
	}

	private BehaveResult Tick9(Behave.Runtime.Tree sender)
	{
		// Decorator id 35 with float parameter 0.5 around sub-tree ref10.
		rst9 = true;
		SetActiveComponent(9);
		
		if (Behave.Debugger.Debugging.ShouldBreak(this, 9))
		{
			bool plugged = sender.Plugged;
			sender.Plugged = false;
			if (plugged)
			{
				return BehaveResult.Running;
			}
		}
		
		BehaveResult result0 = sender.TickAgent(35, init9, sender, string.Empty, 0.5f);
		sender.LastTickedDecorator = 35;

		switch (result0)
		{
			case Behave.Runtime.BehaveResult.Success:
				BehaveResult result1 = Tick10(sender);
				switch (result1)
				{
					case Behave.Runtime.BehaveResult.Success:
						Reset9(sender);
						result0 = Behave.Runtime.BehaveResult.Success;
						break;
					
					case Behave.Runtime.BehaveResult.Failure:
						Reset9(sender);
						result0 = Behave.Runtime.BehaveResult.Failure;
						break;
					
					case Behave.Runtime.BehaveResult.Running:
						init9 = false;
						result0 = Behave.Runtime.BehaveResult.Running;
						break;
				}
				break;

			// Failure skips ref10 and reports Success, so Tick8 goes on to Tick11.
			case Behave.Runtime.BehaveResult.Failure:
				Reset9(sender);
				result0 = Behave.Runtime.BehaveResult.Success;
				break;
			
			case Behave.Runtime.BehaveResult.Running:
				switch (Tick10(sender))
				{
					case Behave.Runtime.BehaveResult.Success:
					case Behave.Runtime.BehaveResult.Failure:
						Reset10(sender);
						break;
				}
				init9 = false;
				result0 = Behave.Runtime.BehaveResult.Running;
				break;
		}
		return result0;
	}

	private void Reset9(Behave.Runtime.Tree sender)
	{
		if (!rst9) 
		{ 
			return; 
		}
		// Restores init9, resets decorator id 35 with its parameter 0.5, then resets ref10.
		init9 = true;
		sender.ResetAgent(35, sender, string.Empty, 0.5f);
		Reset10(sender);
		rst9 = false;
	}

	private BehaveResult Tick10(Behave.Runtime.Tree sender)
	{
		// Ticks sub-tree ref10 and resets it once it finishes, as Tick6 does for ref6.
		rst10 = true;
		SetActiveComponent(10);
		
		if (Behave.Debugger.Debugging.ShouldBreak(this, 10))
		{
			bool plugged = sender.Plugged;
			sender.Plugged = false;
			if (plugged)
			{
				return BehaveResult.Running;
			}
		}
		
		BehaveResult result = ref10.Tick(sender.ActiveAgent, sender, sender.ActiveData);

		switch (result)
		{
			case Behave.Runtime.BehaveResult.Success:
			    Reset10(sender);
			    break;

			case Behave.Runtime.BehaveResult.Failure:
			    Reset10(sender);
			    break;

			case Behave.Runtime.BehaveResult.Running:
			    break;
		}
			    
		return result;
	}

	private void Reset10(Behave.Runtime.Tree sender)
	{
		if (!rst10) 
		{ 
			return; 
		}
		ref10.Reset(sender.ActiveAgent, sender, sender.ActiveData);
		rst10 = false;
	}

	private BehaveResult Tick11(Behave.Runtime.Tree sender)
	{
		// Decorator id 38 with float parameter 0.5 around sub-tree ref12.
		rst11 = true;
		SetActiveComponent(11);
		
		if (Behave.Debugger.Debugging.ShouldBreak(this, 11))
		{
			bool plugged = sender.Plugged;
			sender.Plugged = false;
			if (plugged)
			{
				return BehaveResult.Running;
			}
		}
		
		BehaveResult result0 = sender.TickAgent(38, init11, sender, string.Empty, 0.5f);
		sender.LastTickedDecorator = 38;

		switch (result0)
		{
			case Behave.Runtime.BehaveResult.Success:
				BehaveResult result1 = Tick12(sender);
				switch (result1)
				{
					case Behave.Runtime.BehaveResult.Success:
						Reset11(sender);
						result0 = Behave.Runtime.BehaveResult.Success;
						break;
					
					case Behave.Runtime.BehaveResult.Failure:
						Reset11(sender);
						result0 = Behave.Runtime.BehaveResult.Failure;
						break;
					
					case Behave.Runtime.BehaveResult.Running:
						init11 = false;
						result0 = Behave.Runtime.BehaveResult.Running;
						break;
				}
				break;

			// Failure skips ref12 and returns Success, which completes Tick8.
			case Behave.Runtime.BehaveResult.Failure:
				Reset11(sender);
				result0 = Behave.Runtime.BehaveResult.Success;
				break;
			
			case Behave.Runtime.BehaveResult.Running:
				switch (Tick12(sender))
				{
					case Behave.Runtime.BehaveResult.Success:
					case Behave.Runtime.BehaveResult.Failure:
						Reset12(sender);
						break;
				}
				init11 = false;
				result0 = Behave.Runtime.BehaveResult.Running;
				break;
		}
		return result0;
	}

	private void Reset11(Behave.Runtime.Tree sender)
	{
		if (!rst11) 
		{ 
			return; 
		}
		// Restores init11, resets decorator id 38 with its parameter 0.5, then resets ref12.
		init11 = true;
		sender.ResetAgent(38, sender, string.Empty, 0.5f);
		Reset12(sender);
		rst11 = false;
	}

	private BehaveResult Tick12(Behave.Runtime.Tree sender)
	{
		// Ticks sub-tree ref12 and resets it once it finishes.
		rst12 = true;
		SetActiveComponent(12);
		
		if (Behave.Debugger.Debugging.ShouldBreak(this, 12))
		{
			bool plugged = sender.Plugged;
			sender.Plugged = false;
			if (plugged)
			{
				return BehaveResult.Running;
			}
		}
		
		BehaveResult result = ref12.Tick(sender.ActiveAgent, sender, sender.ActiveData);

		switch (result)
		{
			case Behave.Runtime.BehaveResult.Success:
			    Reset12(sender);
			    break;

			case Behave.Runtime.BehaveResult.Failure:
			    Reset12(sender);
			    break;

			case Behave.Runtime.BehaveResult.Running:
			    break;
		}
			    
		return result;
	}

	private void Reset12(Behave.Runtime.Tree sender)
	{
		if (!rst12) 
		{ 
			return; 
		}
		ref12.Reset(sender.ActiveAgent, sender, sender.ActiveData);
		rst12 = false;
	}

	private BehaveResult Tick13(Behave.Runtime.Tree sender)
	{
		// Second child of Tick2. It ticks ref13, a separate instance of the same sub-tree type as
		// ref6, so the two never share progress.
		rst13 = true;
		SetActiveComponent(13);
		
		if (Behave.Debugger.Debugging.ShouldBreak(this, 13))
		{
			bool plugged = sender.Plugged;
			sender.Plugged = false;
			if (plugged)
			{
				return BehaveResult.Running;
			}
		}
		
		BehaveResult result = ref13.Tick(sender.ActiveAgent, sender, sender.ActiveData);

		switch (result)
		{
			case Behave.Runtime.BehaveResult.Success:
			    Reset13(sender);
			    break;

			case Behave.Runtime.BehaveResult.Failure:
			    Reset13(sender);
			    break;

			case Behave.Runtime.BehaveResult.Running:
			    break;
		}
			    
		return result;
	}

	private void Reset13(Behave.Runtime.Tree sender)
	{
		if (!rst13) 
		{ 
			return; 
		}
		ref13.Reset(sender.ActiveAgent, sender, sender.ActiveData);
		rst13 = false;
	}

	private BehaveResult Tick14(Behave.Runtime.Tree sender)
	{
		// Last child of the root, outside decorator 34. It ticks ref14 only after Tick1 has
		// succeeded on an earlier update.
		rst14 = true;
		SetActiveComponent(14);
		
		if (Behave.Debugger.Debugging.ShouldBreak(this, 14))
		{
			bool plugged = sender.Plugged;
			sender.Plugged = false;
			if (plugged)
			{
				return BehaveResult.Running;
			}
		}
		
		BehaveResult result = ref14.Tick(sender.ActiveAgent, sender, sender.ActiveData);

		switch (result)
		{
			case Behave.Runtime.BehaveResult.Success:
			    Reset14(sender);
			    break;

			case Behave.Runtime.BehaveResult.Failure:
			    Reset14(sender);
			    break;

			case Behave.Runtime.BehaveResult.Running:
			    break;
		}
			    
		return result;
	}

	private void Reset14(Behave.Runtime.Tree sender)
	{
		if (!rst14) 
		{ 
			return; 
		}
		// Runs only if Tick14 ran since the last reset, which Reset0 relies on when it resets both
		// root children.
		ref14.Reset(sender.ActiveAgent, sender, sender.ActiveData);
		rst14 = false;
	}

	/// <summary>
	/// rstN is true from the moment TickN is entered until ResetN runs, so a ResetN on an untouched
	/// node does nothing. idxN is the current child, 0 or 1, of the sequence node TickN.
	/// </summary>
	private bool rst0;
	private int idx0;
	private bool rst1;
	private bool rst2;
	private int idx2;
	private bool rst3;
	private bool rst4;
	private int idx4;
	private bool rst5;
	private bool rst6;
	private bool rst7;
	private bool rst8;
	private int idx8;
	private bool rst9;
	private bool rst10;
	private bool rst11;
	private bool rst12;
	private bool rst13;
	private bool rst14;
}
