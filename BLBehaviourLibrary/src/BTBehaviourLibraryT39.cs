/// <summary>
/// Runs a fixed death sequence for one agent as a behaviour tree named "MOB/WormDeath": Stop,
/// StartAnimation with "die", DieEffect, NotifyDeath, AdjustExperience, Wait with float 4, then
/// Destroy. Tick stores the agent and data, then calls Tick0, which ticks the child at index idx0.
/// Each child goes through sender.TickAgent, and TickAgent calls a delegate forward or a typed
/// method on the agent. A child's Success advances idx0 and the tree returns Running, so each outer
/// Tick completes at most one step. The rstN flags, the initN flags and idx0 carry progress between
/// ticks, and the Reset methods clear them.
/// </summary>
public class BTBehaviourLibraryT39 : Behave.Runtime.Tree
{
	#region Variables
	
	/// <summary>
	/// Debugger-facing index of the node being evaluated, set by SetActiveComponent; it stays at
	/// the last node ticked.
	/// </summary>
	private int activeComponent = -1;
	/// <summary>
	/// Component ID of the action currently inside TickAgent or ResetAgent; it is -1 outside those
	/// calls.
	/// </summary>
	private int activeID = -1;
	/// <summary>
	/// Float parameter of the action being ticked or reset; the ActiveFloatParameter getter exposes
	/// it only during that call.
	/// </summary>
	private float activeFloatParameter = 0;
	private string activeStringParameter = string.Empty;
	/// <summary>
	/// Set only for the duration of Tick or Reset, then cleared so the tree holds no agent between
	/// calls.
	/// </summary>
	private Behave.Runtime.IAgent activeAgent = null;
	private object activeData = null;
	private BLBehaviourLibrary.ContextType activeContext = BLBehaviourLibrary.ContextType.Unknown;
	private Behave.Runtime.Tree activeReferenceTree = null;
	private float lastTickTime = 0;
	private BLBehaviourLibrary.ActionType lastTickedAction = BLBehaviourLibrary.ActionType.Unknown;
	private BLBehaviourLibrary.DecoratorType lastTickedDecorator = BLBehaviourLibrary.DecoratorType.Unknown;
	private int lastTicked = 0;
	/// <summary>
	/// True while Tick is running; Reset checks it to defer itself rather than reset nodes in the
	/// middle of evaluation.
	/// </summary>
	private bool tickActive = false;
	/// <summary>
	/// Set when Reset is called during a tick; Tick performs the reset after the root node returns.
	/// </summary>
	private bool resetRequest = false;
	private bool init = false;
	/// <summary>
	/// Records whether the debugging constructor registered this tree, so SetActiveComponent only
	/// updates a registered tree.
	/// </summary>
	private bool m_DidRegisterDebug = false;
	private bool m_Plugged = true;
	/// <summary>
	/// Per-leaf init flags for leaves 1 to 7; each starts true so a leaf's first tick passes init
	/// to TickAgent.
	/// </summary>
	private bool init1 = true;
	private bool init2 = true;
	private bool init3 = true;
	private bool init4 = true;
	private bool init5 = true;
	private bool init6 = true;
	private bool init7 = true;

	/// <summary>
	/// Optional delegates per action: AIF is the init forward, ATF the tick forward and ARF the
	/// reset forward. When a forward is null, TickAgent and ResetAgent fall back to typed methods
	/// on the agent.
	/// </summary>
	private Behave.Runtime.TickForward AIFStop;
	private Behave.Runtime.TickForward ATFStop;
	private Behave.Runtime.ResetForward ARFStop;
	private Behave.Runtime.TickForward AIFDieEffect;
	private Behave.Runtime.TickForward ATFDieEffect;
	private Behave.Runtime.ResetForward ARFDieEffect;
	private Behave.Runtime.TickForward AIFNotifyDeath;
	private Behave.Runtime.TickForward ATFNotifyDeath;
	private Behave.Runtime.ResetForward ARFNotifyDeath;
	private Behave.Runtime.TickForward AIFAdjustExperience;
	private Behave.Runtime.TickForward ATFAdjustExperience;
	private Behave.Runtime.ResetForward ARFAdjustExperience;
	private Behave.Runtime.TickForward AIFWait;
	private Behave.Runtime.TickForward ATFWait;
	private Behave.Runtime.ResetForward ARFWait;
	private Behave.Runtime.TickForward AIFDestroy;
	private Behave.Runtime.TickForward ATFDestroy;
	private Behave.Runtime.ResetForward ARFDestroy;
	private Behave.Runtime.TickForward AIFStartAnimation;
	private Behave.Runtime.TickForward ATFStartAnimation;
	private Behave.Runtime.ResetForward ARFStartAnimation;

	#endregion
	
	#region Constructors
	
	/// <summary>
	/// Only initializes the runtime core; it skips debug registration, base.Init and forward
	/// reflection.
	/// </summary>
	internal BTBehaviourLibraryT39() : base()
	{
		Behave.Runtime.Core.Init();
	}
	
	/// <summary>
	/// Initializes an instance of this behaviour tree
	/// </summary>
	internal BTBehaviourLibraryT39(Behave.Runtime.IAgent agent, bool reflectAgent)
	{
		// Initialize the library
		Behave.Runtime.Core.Init();
	
		// Registration happens before base.Init, and m_DidRegisterDebug lets SetActiveComponent
		// report node changes to the debugger.
		Behave.Debugger.Debugging.Register(this, agent);
		m_DidRegisterDebug = true;
		
		base.Init(agent);
		
		// With reflectAgent true, methods on the agent are bound into the AIF/ATF/ARF forward
		// fields by name.
		if (reflectAgent)
		{
			ReflectForwards(agent);
		}
	}

	/// <summary>
	/// Initializes an instance of this behaviour tree
	/// </summary>
	internal BTBehaviourLibraryT39(Behave.Runtime.IAgent agent) : this(agent, true)
	{
	}

	/// <summary>
	/// Initializes an instance of this behaviour tree
	/// </summary>
	internal BTBehaviourLibraryT39(BABehaviourLibrary_BehaviourImpl agent) : this((Behave.Runtime.IAgent)agent, false)
	{
	}
	
	#endregion
	
	#region Properties
	
	/// <summary>
	/// Reports the action enum this tree's IDs map to, so IDs such as 23 or 21 resolve to action
	/// names.
	/// </summary>
	public override System.Type LibraryActions
	{
		get
		{
			return typeof(BLBehaviourLibrary.ActionType);
		}
	}

	
	public override int ActiveContext
	{
		set
		{
			// Write-only; casts the incoming int to the library context enum, and Reset sets it
			// back to Unknown.
			this.activeContext = (BLBehaviourLibrary.ContextType) value;
		}
	}
	
	public override float Frequency
	{
		get
		{
			// Constant tick frequency of 1.0 reported to the runtime.
			return 1.000000f;
		}
	}
	
	
	public override System.String ActiveStringParameter
	{
		get
		{
			return activeStringParameter;
		}
	}
	
	
	public override System.Single ActiveFloatParameter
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
	
	
	public override System.Object ActiveData
	{
		get
		{
			return activeData;
		}
	}
	
	
	public override int LastTickedAction
	{
		set
		{
			// Stores the action both as an enum and as the shared int lastTicked, which holds
			// whichever action or decorator was set most recently.
			this.lastTickedAction = (BLBehaviourLibrary.ActionType) value;
			this.lastTicked = (int) this.lastTickedAction;
		}
	}
	
	public override int LastTickedDecorator
	{
		set
		{
			this.lastTickedDecorator = (BLBehaviourLibrary.DecoratorType) value;
			this.lastTicked = (int) this.lastTickedDecorator;
		}
	}
	
	public override System.String Name
	{
		get
		{
			return "MOB/WormDeath";
		}
	}
	
	public override System.String ToString()
	{
		return Name;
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
	
	#endregion
	
	#region Destructors
	
	/// <summary>
	/// The finalizer removes the tree from the debugging system when the instance is collected.
	/// </summary>
	~BTBehaviourLibraryT39()
	{
		// unregister the tree with the debugging system
		Behave.Debugger.Debugging.Unregister(this);
	}
	
	#endregion
	
	#region Methods
	
	/// <summary>
	/// Gets the asset in binary form
	/// </summary>
	public override byte[] AssetData
	{
		get
		{
			// Asset bytes come from the library's shared table at tree index 39.
			return BLBehaviourLibrary.TreeAssetData(39, this);
		}
	}
	
	/// <summary>
	/// Gets or sets whether or not the behaviour will execute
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
	/// Sets the component that is currently active
	/// </summary>
	/// <param name='id'>The component ID</param>
	private void SetActiveComponent(int id)
	{
		// Records the node index for the debugger; Tick0 passes 0 and the leaf ticks pass 1
		// through 7.
		this.activeComponent = id;
		int index = id;
		switch (index)
		{
		default:
			activeReferenceTree = null;
			break;
		}
		
		if (this.activeReferenceTree != null && this.activeReferenceTree.ID == 0)
		{
			Behave.Debugger.Debugging.RegisterReferenceTree(this.activeReferenceTree);
		}
		
		// update the debugger
		if (m_DidRegisterDebug)
		{
			Behave.Debugger.Debugging.Update(this);
		}
	}
	
	/// <summary>
	/// Tick the specified agent, self and data.
	/// </summary>
	/// <param name='agent'>The agent</param>
	/// <param name='sender'> The tree that tries to ticked by agent</param>
	/// <param name='data'> The addtional information for ticking. (Just like parameter)</param>
	public override Behave.Runtime.BehaveResult Tick(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		// Marks the tick as in progress so a nested Reset call is turned into a deferred request.
		tickActive = true;
		
		// Assign agent and data
		activeAgent = agent;
		// The agent and data are readable through ActiveAgent and ActiveData only while Tick0
		// runs.
		activeData = data;
		
		// Update timing
		lastTickTime = Behave.Runtime.Resources.Time;
		
		// Execute the root node
		var result = Tick0(sender);

		// clear the data for behaviour reuse
		activeData = null;
		// Cleared before the deferred reset runs, so the tree holds no agent or data once Tick
		// returns.
		activeAgent = null;
		tickActive = false;
				
		// handle a reset request
		if ( resetRequest )
		{	
			// Runs a reset requested during this tick using the same agent, sender and data;
			// tickActive is already false, so Reset proceeds rather than deferring again.
			Reset(agent, sender, data);
		}
		
		return result;
	}
	
	/// <summary>
	/// Reset the tree.
	/// </summary>
	/// <param name='agent'>The agent</param>
	/// <param name='sender'> The tree that tries to ticked by agent</param>
	/// <param name='data'> The addtional information for ticking. (Just like parameter)</param>
	public override void Reset(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		// Called during a tick, Reset only flags the request and returns; Tick performs it after
		// Tick0 finishes.
		if (tickActive)
		{
			resetRequest = true;
			return;
		}
		resetRequest = false;
		activeAgent = agent;
		activeData = data;

		// Reset the root node
		Reset0(sender);
		
		// clear data for behaviour reuse
		activeData = null;
		activeAgent = null;
		
		// clear some library state
		lastTickedAction = BLBehaviourLibrary.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibrary.DecoratorType.Unknown;
		// Also clears the last-ticked action, the last-ticked decorator and the context, so state
		// from a previous run does not carry into the next.
		activeContext = BLBehaviourLibrary.ContextType.Unknown;
	}
		
	/// <summary>
	/// Tick the specified ID, init, stringParameter and floatParameter.
	/// </summary>
	/// <param name='id'>The agent component ID to tick</param>
	/// <param name='init'>Indicates if the agent component should init</param>
	/// <param name='stringParameter'>The String Agent Component Parameter</param>
	/// <param name='floatParameter'>The Float Agent Component Parameter</param>
	public override Behave.Runtime.BehaveResult TickAgent(int id, bool init, Behave.Runtime.Tree sender, System.String stringParameter, System.Single floatParameter)
	{
		// Dispatches one action by component ID: run its init step if init is true, then its tick
		// step. Each step prefers a forward delegate, then a typed method on a
		// BABehaviourLibrary_BehaviourImpl agent, and for the tick step finally the generic agent
		// Tick. The string and float parameters are readable only during the call.
		var result = Behave.Runtime.BehaveResult.Success;
		activeID = id;
		this.init = init;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		int index = id;
		switch (index)
		{
		// The seven cases below follow the same pattern. An init Failure breaks out with Failure
		// and skips the tick step. When no init forward is set and the agent is not
		// BABehaviourLibrary_BehaviourImpl, no init runs at all.
		case 21:
			// StartAnimationAction
			if ( init )
			{
				if ( AIFStartAnimation != null )
				{
					if ( AIFStartAnimation(sender) == Behave.Runtime.BehaveResult.Failure )
					{
						result = Behave.Runtime.BehaveResult.Failure;
						break;
					}
				}
				else if ( sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl )
				{
					if ( ((BABehaviourLibrary_BehaviourImpl) sender.ActiveAgent).InitStartAnimationAction(sender) == Behave.Runtime.BehaveResult.Failure )
					{
						result = Behave.Runtime.BehaveResult.Failure;
						break;
					}
				}
			}
			
			// The tick step's result is returned as-is unless a debugger override replaces it
			// below.
			if ( ATFStartAnimation != null )
			result = ATFStartAnimation(sender);
			else if ( sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl )
			result = ((BABehaviourLibrary_BehaviourImpl) sender.ActiveAgent).TickStartAnimationAction(sender);
			else
			result = sender.ActiveAgent.Tick(sender);
			break;
		case 23:
			// StopAction
			if ( init )
			{
				if ( AIFStop != null )
				{
					if ( AIFStop(sender) == Behave.Runtime.BehaveResult.Failure )
					{
						result = Behave.Runtime.BehaveResult.Failure;
						break;
					}
				}
				else if ( sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl )
				{
					if ( ((BABehaviourLibrary_BehaviourImpl) sender.ActiveAgent).InitStopAction(sender) == Behave.Runtime.BehaveResult.Failure )
					{
						result = Behave.Runtime.BehaveResult.Failure;
						break;
					}
				}
			}
			
			if ( ATFStop != null )
			result = ATFStop(sender);
			else if ( sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl )
			result = ((BABehaviourLibrary_BehaviourImpl) sender.ActiveAgent).TickStopAction(sender);
			else
			result = sender.ActiveAgent.Tick(sender);
			break;
		case 4:
			// DieEffectAction
			if ( init )
			{
				if ( AIFDieEffect != null )
				{
					if ( AIFDieEffect(sender) == Behave.Runtime.BehaveResult.Failure )
					{
						result = Behave.Runtime.BehaveResult.Failure;
						break;
					}
				}
				else if ( sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl )
				{
					if ( ((BABehaviourLibrary_BehaviourImpl) sender.ActiveAgent).InitDieEffectAction(sender) == Behave.Runtime.BehaveResult.Failure )
					{
						result = Behave.Runtime.BehaveResult.Failure;
						break;
					}
				}
			}
			
			if ( ATFDieEffect != null )
			result = ATFDieEffect(sender);
			else if ( sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl )
			result = ((BABehaviourLibrary_BehaviourImpl) sender.ActiveAgent).TickDieEffectAction(sender);
			else
			result = sender.ActiveAgent.Tick(sender);
			break;
		case 13:
			// NotifyDeathAction
			if ( init )
			{
				if ( AIFNotifyDeath != null )
				{
					if ( AIFNotifyDeath(sender) == Behave.Runtime.BehaveResult.Failure )
					{
						result = Behave.Runtime.BehaveResult.Failure;
						break;
					}
				}
				else if ( sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl )
				{
					if ( ((BABehaviourLibrary_BehaviourImpl) sender.ActiveAgent).InitNotifyDeathAction(sender) == Behave.Runtime.BehaveResult.Failure )
					{
						result = Behave.Runtime.BehaveResult.Failure;
						break;
					}
				}
			}
			
			if ( ATFNotifyDeath != null )
			result = ATFNotifyDeath(sender);
			else if ( sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl )
			result = ((BABehaviourLibrary_BehaviourImpl) sender.ActiveAgent).TickNotifyDeathAction(sender);
			else
			result = sender.ActiveAgent.Tick(sender);
			break;
		case 1:
			// AdjustExperienceAction
			if ( init )
			{
				if ( AIFAdjustExperience != null )
				{
					if ( AIFAdjustExperience(sender) == Behave.Runtime.BehaveResult.Failure )
					{
						result = Behave.Runtime.BehaveResult.Failure;
						break;
					}
				}
				else if ( sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl )
				{
					if ( ((BABehaviourLibrary_BehaviourImpl) sender.ActiveAgent).InitAdjustExperienceAction(sender) == Behave.Runtime.BehaveResult.Failure )
					{
						result = Behave.Runtime.BehaveResult.Failure;
						break;
					}
				}
			}
			
			if ( ATFAdjustExperience != null )
			result = ATFAdjustExperience(sender);
			else if ( sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl )
			result = ((BABehaviourLibrary_BehaviourImpl) sender.ActiveAgent).TickAdjustExperienceAction(sender);
			else
			result = sender.ActiveAgent.Tick(sender);
			break;
		case 26:
			// WaitAction
			if ( init )
			{
				if ( AIFWait != null )
				{
					if ( AIFWait(sender) == Behave.Runtime.BehaveResult.Failure )
					{
						result = Behave.Runtime.BehaveResult.Failure;
						break;
					}
				}
				else if ( sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl )
				{
					if ( ((BABehaviourLibrary_BehaviourImpl) sender.ActiveAgent).InitWaitAction(sender) == Behave.Runtime.BehaveResult.Failure )
					{
						result = Behave.Runtime.BehaveResult.Failure;
						break;
					}
				}
			}
			
			if ( ATFWait != null )
			result = ATFWait(sender);
			else if ( sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl )
			result = ((BABehaviourLibrary_BehaviourImpl) sender.ActiveAgent).TickWaitAction(sender);
			else
			result = sender.ActiveAgent.Tick(sender);
			break;
		case 3:
			// DestroyAction
			if ( init )
			{
				if ( AIFDestroy != null )
				{
					if ( AIFDestroy(sender) == Behave.Runtime.BehaveResult.Failure )
					{
						result = Behave.Runtime.BehaveResult.Failure;
						break;
					}
				}
				else if ( sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl )
				{
					if ( ((BABehaviourLibrary_BehaviourImpl) sender.ActiveAgent).InitDestroyAction(sender) == Behave.Runtime.BehaveResult.Failure )
					{
						result = Behave.Runtime.BehaveResult.Failure;
						break;
					}
				}
			}
			
			if ( ATFDestroy != null )
			result = ATFDestroy(sender);
			else if ( sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl )
			result = ((BABehaviourLibrary_BehaviourImpl) sender.ActiveAgent).TickDestroyAction(sender);
			else
			result = sender.ActiveAgent.Tick(sender);
			break;
		default:
			// Any ID other than the seven this tree uses is logged and treated as Failure.
			Behave.Runtime.Resources.LogError("Tree evaluation error: Invalid ID: " + id);
			result = Behave.Runtime.BehaveResult.Failure;
			break;
		}
		
		// The parameters are cleared after the action returns, so the Active*Parameter getters
		// show values only while an action is executing.
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0;
		// A debugger override for this action name replaces whatever the action returned,
		// including a Failure from the checks above.
		if (BLBehaviourLibrary.IsAction(id))
		{
			string actionName = ((BLBehaviourLibrary.ActionType) id).ToString();
			if (Behave.Debugger.Debugging.HasOverride(sender, actionName))
			{
				result = Behave.Debugger.Debugging.GetOverride(sender, actionName);
			}
		}
		
		return result;
	}
	
	/// <summary>
	/// Resets the agent.
	/// </summary>
	/// <param name='id'>The agent component ID to reset</param>
	public override void ResetAgent(int id, Behave.Runtime.Tree sender, System.String stringParameter, System.Single floatParameter)
	{
		// Resets one action by ID, with the same lookup order as TickAgent. When a reset forward
		// exists, the method returns right after calling it; that skips the agent-wide Reset and
		// leaves the string and float parameters as set.
		activeID = id;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		int index = id;
		switch (index)
		{
		case 21:
			// StartAnimationAction
			if ( ARFStartAnimation != null )
			{
				ARFStartAnimation(sender);
				activeID = -1;
				// Early return: only activeID is restored here, not the parameters.
				return;
			}
			else
			if ( sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl )
			{
				((BABehaviourLibrary_BehaviourImpl) sender.ActiveAgent).ResetStartAnimationAction(sender);
			}
			break;
			
		case 23:
			// StopAction
			if ( ARFStop != null )
			{
				ARFStop(sender);
				activeID = -1;
				return;
			}
			else
			if ( sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl )
			{
				((BABehaviourLibrary_BehaviourImpl) sender.ActiveAgent).ResetStopAction(sender);
			}
			break;
			
		case 4:
			// DieEffectAction
			if ( ARFDieEffect != null )
			{
				ARFDieEffect(sender);
				activeID = -1;
				return;
			}
			else
			if ( sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl )
			{
				((BABehaviourLibrary_BehaviourImpl) sender.ActiveAgent).ResetDieEffectAction(sender);
			}
			break;
			
		case 13:
			// NotifyDeathAction
			if ( ARFNotifyDeath != null )
			{
				ARFNotifyDeath(sender);
				activeID = -1;
				return;
			}
			else
			if ( sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl )
			{
				((BABehaviourLibrary_BehaviourImpl) sender.ActiveAgent).ResetNotifyDeathAction(sender);
			}
			break;
			
		case 1:
			// AdjustExperienceAction
			if ( ARFAdjustExperience != null )
			{
				ARFAdjustExperience(sender);
				activeID = -1;
				return;
			}
			else
			if ( sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl )
			{
				((BABehaviourLibrary_BehaviourImpl) sender.ActiveAgent).ResetAdjustExperienceAction(sender);
			}
			break;
			
		case 26:
			// WaitAction
			if ( ARFWait != null )
			{
				ARFWait(sender);
				activeID = -1;
				return;
			}
			else
			if ( sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl )
			{
				((BABehaviourLibrary_BehaviourImpl) sender.ActiveAgent).ResetWaitAction(sender);
			}
			break;
			
		case 3:
			// DestroyAction
			if ( ARFDestroy != null )
			{
				ARFDestroy(sender);
				activeID = -1;
				return;
			}
			else
			if ( sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl )
			{
				((BABehaviourLibrary_BehaviourImpl) sender.ActiveAgent).ResetDestroyAction(sender);
			}
			break;
		}
		
		// Runs after a typed reset method, or for IDs with no case, giving the agent a generic
		// Reset as well.
		sender.ActiveAgent.Reset(sender);
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0;
	}
	
	/// <summary>
	/// Assigns an init forward
	/// </summary>
	/// <param name='init'>The forward call</param>
	/// <param name='id'>The agent component ID to assign to</param>
	public override bool SetInitForward(int id, Behave.Runtime.TickForward init)
	{
		// Only the seven IDs used by this tree are accepted, and unknown IDs return false. Passing
		// null clears a forward, which makes TickAgent fall back to the agent's typed init method.
		int index = id;
			switch (index)
			{
			case 21:
				// StartAnimationAction
				this.AIFStartAnimation = init;
				break;
				
			case 23:
				// StopAction
				this.AIFStop = init;
				break;
				
			case 4:
				// DieEffectAction
				this.AIFDieEffect = init;
				break;
				
			case 13:
				// NotifyDeathAction
				this.AIFNotifyDeath = init;
				break;
				
			case 1:
				// AdjustExperienceAction
				this.AIFAdjustExperience = init;
				break;
				
			case 26:
				// WaitAction
				this.AIFWait = init;
				break;
				
			case 3:
				// DestroyAction
				this.AIFDestroy = init;
				break;

			default:
				return false;
			}
		return true;
	}
	
	/// <summary>
	/// Assigns a tick forward
	/// </summary>
	/// <param name='tick'>The forward call</param>
	/// <param name='id'>The agent component ID to assign to</param>
	public override bool SetTickForward(int id, Behave.Runtime.TickForward tick)
	{
		// Same ID table as SetInitForward; a null tick forward makes TickAgent use the typed or
		// generic agent Tick instead.
		int index = id;
			switch (index)
			{
			case 21:
				// StartAnimationAction
				this.ATFStartAnimation = tick;
				break;
				
			case 23:
				// StopAction
				this.ATFStop = tick;
				break;
				
			case 4:
				// DieEffectAction
				this.ATFDieEffect = tick;
				break;
				
			case 13:
				// NotifyDeathAction
				this.ATFNotifyDeath = tick;
				break;
				
			case 1:
				// AdjustExperienceAction
				this.ATFAdjustExperience = tick;
				break;
				
			case 26:
				// WaitAction
				this.ATFWait = tick;
				break;
				
			case 3:
				// DestroyAction
				this.ATFDestroy = tick;
				break;

			default:
				return false;
			}
			return true;
	}
	
	/// <summary>
	/// Assigns a reset forward
	/// </summary>
	/// <param name='reset'>The forward call</param>
	/// <param name='id'>The agent component ID to assign to</param>
	public override bool SetResetForward(int id, Behave.Runtime.ResetForward reset)
	{
		// Same ID table; a null reset forward makes ResetAgent call the typed reset method
		// followed by the agent-wide Reset.
		int index = id;
			switch (index)
			{
			case 21:
				// StartAnimationAction
				this.ARFStartAnimation = reset;
				break;
				
			case 23:
				// StopAction
				this.ARFStop = reset;
				break;
				
			case 4:
				// DieEffectAction
				this.ARFDieEffect = reset;
				break;
				
			case 13:
				// NotifyDeathAction
				this.ARFNotifyDeath = reset;
				break;
				
			case 1:
				// AdjustExperienceAction
				this.ARFAdjustExperience = reset;
				break;
				
			case 26:
				// WaitAction
				this.ARFWait = reset;
				break;
				
			case 3:
				// DestroyAction
				this.ARFDestroy = reset;
				break;

			default:
				return false;
			}
		return true;
	}
	
	/// <summary>
	/// Reflect agent assigned methods to library forwards
	/// </summary>
	public override void ReflectForwards(object target)
	{
		// A null target is ignored. Otherwise the base class binds each ID to the agent's methods
		// found under the given action name.
		if (target != null)
		{
			base.ReflectForwards(target, 23, "StopAction");
			base.ReflectForwards(target, 4, "DieEffectAction");
			base.ReflectForwards(target, 13, "NotifyDeathAction");
			base.ReflectForwards(target, 1, "AdjustExperienceAction");
			base.ReflectForwards(target, 26, "WaitAction");
			base.ReflectForwards(target, 3, "DestroyAction");
			base.ReflectForwards(target, 21, "StartAnimationAction");
		}
	}
	
	#endregion
	
		/// <summary>
		/// Root sequence. Setting rst0 first marks the tree as needing reset, so Reset0 does real
		/// work after any tick.
		/// </summary>
		private Behave.Runtime.BehaveResult Tick0(Behave.Runtime.Tree sender)
		{

			
			rst0 = true;
			
		SetActiveComponent ( 0 );
		// When the debugger requests a break, the sender is unplugged. If it was plugged, this
		// tick stops with Running before any child runs; if it was already unplugged, evaluation
		// continues.
		if ( Behave.Debugger.Debugging.ShouldBreak(this, 0) )
		{
			bool pluggedStatus = sender.Plugged;
			sender.Plugged = false; // Break!
			// Get out if it was plugged before
			if ( pluggedStatus )
				return Behave.Runtime.BehaveResult.Running;
		}
			
			
			
			var result = Behave.Runtime.BehaveResult.Success;
			
		
			// idx0 picks the current child, 0 to 6 for Tick1 to Tick7. Any out-of-range value
			// resets the sequence and reports Success.
			switch ( idx0 )
			{
			
			case 0:
				result = Tick1(sender);
				break;
			
			case 1:
				result = Tick2(sender);
				break;
			
			case 2:
				result = Tick3(sender);
				break;
			
			case 3:
				result = Tick4(sender);
				break;
			
			case 4:
				result = Tick5(sender);
				break;
			
			case 5:
				result = Tick6(sender);
				break;
			
			case 6:
				result = Tick7(sender);
				break;
			
			default:
				Reset0(sender);
				return Behave.Runtime.BehaveResult.Success;
			}
			
			
		switch (result)
		{
		// Example: when Stop (idx0 0) succeeds, idx0 becomes 1 and the tree returns Running, so
		// StartAnimation runs on the next Tick. When Destroy succeeds, idx0 reaches 7, the
		// sequence resets and Success is returned.
		case Behave.Runtime.BehaveResult.Success:
			idx0++;
			if (idx0 >= 7)
			{
				Reset0(sender);
				return Behave.Runtime.BehaveResult.Success;
			}
			else
			{
				return Behave.Runtime.BehaveResult.Running;
			}
			
		case Behave.Runtime.BehaveResult.Failure:
			// Any child Failure resets the whole sequence, so the next Tick starts again at Stop.
			Reset0(sender);
			return Behave.Runtime.BehaveResult.Failure;
					
		default:
			return Behave.Runtime.BehaveResult.Running;
		}
		}
		
		private void Reset0(Behave.Runtime.Tree sender)
		{
			// The rst0 guard makes repeated resets cheap; only a sequence ticked since its last
			// reset is reset again.
			if (!rst0)
			return;
			
			// Rewinds to the first child, then resets each child; each child's own rst flag means
			// only children that actually ran call ResetAgent.
			idx0 = 0;
			Reset1(sender);
			Reset2(sender);
			Reset3(sender);
			Reset4(sender);
			Reset5(sender);
			Reset6(sender);
			Reset7(sender);
			
			rst0 = false;
		}
		
		
		private Behave.Runtime.BehaveResult Tick1(Behave.Runtime.Tree sender)
		{
			rst1 = true;
			
			
		SetActiveComponent ( 1 );
		if ( Behave.Debugger.Debugging.ShouldBreak(this, 1) )
		{
			bool pluggedStatus = sender.Plugged;
			sender.Plugged = false; // Break!
			// Get out if it was plugged before
			if ( pluggedStatus )
				return Behave.Runtime.BehaveResult.Running;
		}
			
			
			// init1 is true on the first tick and false while the action keeps returning Running.
			// Example: with Running, Running, Success, the init values passed are true, false,
			// false.
			var result = sender.TickAgent(23, init1, sender, string.Empty, 0);
			// Set on sender, which passes 23 through the LastTickedAction setter to update the
			// last-ticked record.
			sender.LastTickedAction = 23;
			// After Success or Failure, init is true again, so a later run re-initializes the
			// action.
			init1 = (result != Behave.Runtime.BehaveResult.Running);
		if ( result == Behave.Runtime.BehaveResult.Success )
		{
			// A finished leaf is reset at once, so ResetAgent runs for Stop as soon as it succeeds
			// or fails.
			Reset1(sender);
			return Behave.Runtime.BehaveResult.Success;
		}
		else if ( result == Behave.Runtime.BehaveResult.Failure )
		{
			Reset1(sender);
			return Behave.Runtime.BehaveResult.Failure;
		}
			
			return Behave.Runtime.BehaveResult.Running;
		}
		
		/// <summary>
		/// Skips the reset when the leaf has not been ticked since its last reset; otherwise it
		/// restores init and resets the action through sender.
		/// </summary>
		private void Reset1(Behave.Runtime.Tree sender)
		{
			if (!rst1)
			return;
			
			init1 = true;
			
				
				sender.ResetAgent(23, sender, string.Empty, 0);
				
			rst1 = false;
		}
		
		
		private Behave.Runtime.BehaveResult Tick2(Behave.Runtime.Tree sender)
		{
			rst2 = true;
			
			
		SetActiveComponent ( 2 );
		if ( Behave.Debugger.Debugging.ShouldBreak(this, 2) )
		{
			bool pluggedStatus = sender.Plugged;
			sender.Plugged = false; // Break!
			// Get out if it was plugged before
			if ( pluggedStatus )
				return Behave.Runtime.BehaveResult.Running;
		}
			
			
			// Passes "die" as the string parameter; TickAgent exposes it through
			// ActiveStringParameter during the StartAnimation action.
			var result = sender.TickAgent(21, init2, sender, "die", 0);
			sender.LastTickedAction = 21;
			init2 = (result != Behave.Runtime.BehaveResult.Running);
		if ( result == Behave.Runtime.BehaveResult.Success )
		{
			Reset2(sender);
			return Behave.Runtime.BehaveResult.Success;
		}
		else if ( result == Behave.Runtime.BehaveResult.Failure )
		{
			Reset2(sender);
			return Behave.Runtime.BehaveResult.Failure;
		}
			
			return Behave.Runtime.BehaveResult.Running;
		}
		
		private void Reset2(Behave.Runtime.Tree sender)
		{
			if (!rst2)
			return;
			
			init2 = true;
			
				
				// The reset uses the same "die" parameter as the tick so the action sees
				// consistent values.
				sender.ResetAgent(21, sender, "die", 0);
				
			rst2 = false;
		}
		
		
		private Behave.Runtime.BehaveResult Tick3(Behave.Runtime.Tree sender)
		{
			rst3 = true;
			
			
		SetActiveComponent ( 3 );
		if ( Behave.Debugger.Debugging.ShouldBreak(this, 3) )
		{
			bool pluggedStatus = sender.Plugged;
			sender.Plugged = false; // Break!
			// Get out if it was plugged before
			if ( pluggedStatus )
				return Behave.Runtime.BehaveResult.Running;
		}
			
			
			// DieEffect runs with no parameters and follows the same init and Running pattern as
			// the other leaves.
			var result = sender.TickAgent(4, init3, sender, string.Empty, 0);
			sender.LastTickedAction = 4;
			init3 = (result != Behave.Runtime.BehaveResult.Running);
		if ( result == Behave.Runtime.BehaveResult.Success )
		{
			Reset3(sender);
			return Behave.Runtime.BehaveResult.Success;
		}
		else if ( result == Behave.Runtime.BehaveResult.Failure )
		{
			Reset3(sender);
			return Behave.Runtime.BehaveResult.Failure;
		}
			
			return Behave.Runtime.BehaveResult.Running;
		}
		
		private void Reset3(Behave.Runtime.Tree sender)
		{
			if (!rst3)
			return;
			
			init3 = true;
			
				
				sender.ResetAgent(4, sender, string.Empty, 0);
				
			rst3 = false;
		}
		
		
		private Behave.Runtime.BehaveResult Tick4(Behave.Runtime.Tree sender)
		{
			rst4 = true;
			
			
		SetActiveComponent ( 4 );
		if ( Behave.Debugger.Debugging.ShouldBreak(this, 4) )
		{
			bool pluggedStatus = sender.Plugged;
			sender.Plugged = false; // Break!
			// Get out if it was plugged before
			if ( pluggedStatus )
				return Behave.Runtime.BehaveResult.Running;
		}
			
			
			// NotifyDeath is the fourth step and runs only after DieEffect has succeeded.
			var result = sender.TickAgent(13, init4, sender, string.Empty, 0);
			sender.LastTickedAction = 13;
			init4 = (result != Behave.Runtime.BehaveResult.Running);
		if ( result == Behave.Runtime.BehaveResult.Success )
		{
			Reset4(sender);
			return Behave.Runtime.BehaveResult.Success;
		}
		else if ( result == Behave.Runtime.BehaveResult.Failure )
		{
			Reset4(sender);
			return Behave.Runtime.BehaveResult.Failure;
		}
			
			return Behave.Runtime.BehaveResult.Running;
		}
		
		private void Reset4(Behave.Runtime.Tree sender)
		{
			if (!rst4)
			return;
			
			init4 = true;
			
				
				sender.ResetAgent(13, sender, string.Empty, 0);
				
			rst4 = false;
		}
		
		
		private Behave.Runtime.BehaveResult Tick5(Behave.Runtime.Tree sender)
		{
			rst5 = true;
			
			
		SetActiveComponent ( 5 );
		if ( Behave.Debugger.Debugging.ShouldBreak(this, 5) )
		{
			bool pluggedStatus = sender.Plugged;
			sender.Plugged = false; // Break!
			// Get out if it was plugged before
			if ( pluggedStatus )
				return Behave.Runtime.BehaveResult.Running;
		}
			
			
			// AdjustExperience is ticked with empty parameters; a Failure here resets the sequence
			// back to Stop.
			var result = sender.TickAgent(1, init5, sender, string.Empty, 0);
			sender.LastTickedAction = 1;
			init5 = (result != Behave.Runtime.BehaveResult.Running);
		if ( result == Behave.Runtime.BehaveResult.Success )
		{
			Reset5(sender);
			return Behave.Runtime.BehaveResult.Success;
		}
		else if ( result == Behave.Runtime.BehaveResult.Failure )
		{
			Reset5(sender);
			return Behave.Runtime.BehaveResult.Failure;
		}
			
			return Behave.Runtime.BehaveResult.Running;
		}
		
		private void Reset5(Behave.Runtime.Tree sender)
		{
			if (!rst5)
			return;
			
			init5 = true;
			
				
				sender.ResetAgent(1, sender, string.Empty, 0);
				
			rst5 = false;
		}
		
		
		private Behave.Runtime.BehaveResult Tick6(Behave.Runtime.Tree sender)
		{
			rst6 = true;
			
			
		SetActiveComponent ( 6 );
		if ( Behave.Debugger.Debugging.ShouldBreak(this, 6) )
		{
			bool pluggedStatus = sender.Plugged;
			sender.Plugged = false; // Break!
			// Get out if it was plugged before
			if ( pluggedStatus )
				return Behave.Runtime.BehaveResult.Running;
		}
			
			
			// Passes 4 as the float parameter, which the Wait action reads through
			// ActiveFloatParameter; it returns Running until it reports completion.
			var result = sender.TickAgent(26, init6, sender, string.Empty, 4);
			sender.LastTickedAction = 26;
			init6 = (result != Behave.Runtime.BehaveResult.Running);
		if ( result == Behave.Runtime.BehaveResult.Success )
		{
			Reset6(sender);
			return Behave.Runtime.BehaveResult.Success;
		}
		else if ( result == Behave.Runtime.BehaveResult.Failure )
		{
			Reset6(sender);
			return Behave.Runtime.BehaveResult.Failure;
		}
			
			return Behave.Runtime.BehaveResult.Running;
		}
		
		private void Reset6(Behave.Runtime.Tree sender)
		{
			if (!rst6)
			return;
			
			init6 = true;
			
				
				// The reset passes the same float 4 so the Wait action's reset sees its configured
				// value.
				sender.ResetAgent(26, sender, string.Empty, 4);
				
			rst6 = false;
		}
		
		
		private Behave.Runtime.BehaveResult Tick7(Behave.Runtime.Tree sender)
		{
			rst7 = true;
			
			
		SetActiveComponent ( 7 );
		if ( Behave.Debugger.Debugging.ShouldBreak(this, 7) )
		{
			bool pluggedStatus = sender.Plugged;
			sender.Plugged = false; // Break!
			// Get out if it was plugged before
			if ( pluggedStatus )
				return Behave.Runtime.BehaveResult.Running;
		}
			
			
			// Destroy is the last step; its Success makes idx0 reach 7 in Tick0, which completes
			// the sequence.
			var result = sender.TickAgent(3, init7, sender, string.Empty, 0);
			sender.LastTickedAction = 3;
			init7 = (result != Behave.Runtime.BehaveResult.Running);
		if ( result == Behave.Runtime.BehaveResult.Success )
		{
			Reset7(sender);
			return Behave.Runtime.BehaveResult.Success;
		}
		else if ( result == Behave.Runtime.BehaveResult.Failure )
		{
			Reset7(sender);
			return Behave.Runtime.BehaveResult.Failure;
		}
			
			return Behave.Runtime.BehaveResult.Running;
		}
		
		private void Reset7(Behave.Runtime.Tree sender)
		{
			if (!rst7)
			return;
			
			init7 = true;
			
				
				sender.ResetAgent(3, sender, string.Empty, 0);
				
			rst7 = false;
		}
		
		
		/// <summary>
		/// Index of the running child in the root sequence: 0 to 6 while active, set back to 0 by
		/// Reset0.
		/// </summary>
		private int idx0 = 0;
		/// <summary>
		/// Per-node flags set on tick and cleared on reset; they keep each Reset call from
		/// resetting a node that has not run.
		/// </summary>
		private bool rst0 = false;
		private bool rst1 = false;
		private bool rst2 = false;
		private bool rst3 = false;
		private bool rst4 = false;
		private bool rst5 = false;
		private bool rst6 = false;
		private bool rst7 = false;
		
}
