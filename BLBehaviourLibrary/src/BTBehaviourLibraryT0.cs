/*
 * Runs a fixed behaviour tree named "DECORATION/Death" as a sequence of six action leaves, with
 * control passing from Tick to Tick0, then to Tick1 through Tick6, and on to sender.TickAgent.
 * Tick0 keeps the current child's index in idx0 and moves on only when that child succeeds, so one
 * pass of the sequence spans several calls to Tick. Any child failure resets the whole tree.
 * TickAgent and ResetAgent send each action ID to a registered forward delegate if one is set;
 * otherwise to typed methods on BABehaviourLibrary_BehaviourImpl; otherwise to the agent's own
 * Tick or Reset. The active agent, data and parameters live in fields that are set before each
 * call and cleared after it, and a Reset that arrives during a Tick is put off until that Tick
 * returns.
 */
using System;
using Behave.Runtime;
using Behave.Debugger;

/// <summary>
/// Sequence tree whose per-child state lives in the idx, init and rst fields further down; one
/// instance carries the progress of one run.
/// </summary>
public class BTBehaviourLibraryT0 : Tree
{
	
	/***********************************************************
		 * ----------------- overrides  -------------------------
		 * **********************************************************/
	internal BTBehaviourLibraryT0(IAgent agent, bool reflectAgent) : base()
	{
		// Initialises the runtime core, registers the tree with the debugger, and runs the base
		// Init on the agent before any forwards are reflected. m_DidRegisterDebug is set here so
		// that SetActiveComponent sends debugger updates.
		Core.Init();
		
		Debugging.Register(this as Tree,agent);
		m_DidRegisterDebug = true;
		Init(agent);
		
		// Reflection goes only through the IAgent overload. For BABehaviourLibrary_BehaviourImpl
		// it is skipped, but the typed fallback in TickAgent and ResetAgent still calls that
		// type's methods whenever sender.ActiveAgent is of it.
		if (reflectAgent) ReflectForwards(agent);

	}
	internal BTBehaviourLibraryT0(IAgent agent) : this(agent,true) {}
	/// <summary>
	/// Chains to the main constructor with reflectAgent false.
	/// </summary>
	internal BTBehaviourLibraryT0(BABehaviourLibrary_BehaviourImpl agent) : this(agent,false) {}

	#region Active Components

	/// <summary>
	/// Index of the component last entered by a TickN method, or -1 before any tick.
	/// SetActiveComponent writes it and the debugger reads it through ActiveComponent.
	/// </summary>
	private int activeComponent = -1;
	private Tree activeReferenceTree;

	#endregion
	
	#region Active Parameters

	/// <summary>
	/// Action ID currently being dispatched by TickAgent or ResetAgent, or -1 outside those calls.
	/// </summary>
	private int activeID = -1;
	private float activeFloatParameter;
	private string activeStringParameter = string.Empty;
	private IAgent activeAgent;
	private object activeData;

	/// <summary>
	/// Set through the ActiveContext setter and put back to Unknown by Reset.
	/// </summary>
	private BLBehaviourLibrary.ContextType activeContext = BLBehaviourLibrary.ContextType.Unknown;

	#endregion

	#region Forward Declarations

	/// <summary>
	/// Per-action delegates: AIF runs on the init tick, ATF on every tick, and ARF on reset. A null
	/// field means TickAgent and ResetAgent fall back to the agent's methods.
	/// </summary>
	private TickForward AIFStop;
	private TickForward ATFStop;
	private ResetForward ARFStop;

	private TickForward AIFDieEffect;
	private TickForward ATFDieEffect;
	private ResetForward ARFDieEffect;

	private TickForward AIFNotifyDeath;
	private TickForward ATFNotifyDeath;
	private ResetForward ARFNotifyDeath;

	private TickForward AIFAdjustExperience;
	private TickForward ATFAdjustExperience;
	private ResetForward ARFAdjustExperience;

	private TickForward AIFWait;
	private TickForward ATFWait;
	private ResetForward ARFWait;

	private TickForward AIFDestroy;
	private TickForward ATFDestroy;
	private ResetForward ARFDestroy;


	#endregion

	#region Private Members
	/// <summary>
	/// Both LastTicked setters overwrite lastTicked, so it holds whichever action or decorator
	/// value was written most recently.
	/// </summary>
	private BLBehaviourLibrary.ActionType lastTickedAction = BLBehaviourLibrary.ActionType.Unknown;
	private BLBehaviourLibrary.DecoratorType lastTickedDecorator = BLBehaviourLibrary.DecoratorType.Unknown;
	
	private bool m_Plugged = true;


	private float lastTickTime;
	private int lastTicked;

	/// <summary>
	/// tickActive is true only while Tick runs. Reset checks it and sets resetRequest instead of
	/// resetting under a running tick.
	/// </summary>
	private bool tickActive = false;
	private bool resetRequest;
	private bool init;

	/// <summary>
	/// Only the debugger-registering constructor sets this, so a tree made with the parameterless
	/// constructor never calls Debugging.Update.
	/// </summary>
	private bool m_DidRegisterDebug;

	#endregion

	#region Protected
	
	/// <summary>
	/// Initialises only the core. No debugger registration, Init call or forward reflection happens
	/// here.
	/// </summary>
	internal BTBehaviourLibraryT0()
	{
		Core.Init();
	}

	/**
	 * 		overrides
	 */
	public override Type LibraryActions
	{ get { return typeof(BLBehaviourLibrary.ActionType);} }
	public override int ActiveContext { set { activeContext = (BLBehaviourLibrary.ContextType)value; } }
	/// <summary>
	/// Fixed rate of 1.0 reported to the runtime; the tree does not read it itself.
	/// </summary>
	public override float Frequency { get { return 1.0f; } }
	public override string ActiveStringParameter { get { return activeStringParameter; } }
	public override float ActiveFloatParameter { get { return activeFloatParameter; } }
	public override IAgent ActiveAgent { get { return activeAgent; } }
	public override object ActiveData { get { return activeData; } }

	/// <summary>
	/// Casts the incoming int to ActionType and stores it, and also mirrors the value into
	/// lastTicked.
	/// </summary>
	public override int LastTickedAction
	{
		set
		{
			lastTickedAction = (BLBehaviourLibrary.ActionType)value;
			lastTicked = (int) lastTickedAction;
		}
	}

	public override int LastTickedDecorator
	{
		set 
		{
			lastTickedDecorator = (BLBehaviourLibrary.DecoratorType)value;
			lastTicked = (int) lastTickedDecorator;
		}
	}
	/// <summary>
	/// This string is also what ToString returns.
	/// </summary>
	public override string Name { get { return "DECORATION/Death"; } }

	/**
	 * toSTring 
	 * */
	public override string ToString ()
	{
		return Name;
	}

	#endregion

	#region Private Functions	
	
	public override int ActiveComponent { get { return activeComponent; } }
	
	/**
	 * ActiveReferenceTree - 		
	 * */
	public override Tree ActiveReferenceTree { get { return activeReferenceTree;} }
	#endregion


	/****************************************************
	 * Finalizer
	 * **************************************************/
	~BTBehaviourLibraryT0()
	{
		// Removes the tree from the debugger when the object is collected.
		Debugging.Unregister(this as Tree);
	}

	/******************************************************
	 * AssetData
	 * ***************************************************/
	public override byte[] AssetData { get { return BLBehaviourLibrary.TreeAssetData(0,this); } }

	/************************************************************
		 * Plugged Check
		 * **********************************************************/
	public override bool Plugged { get { return m_Plugged; } set { m_Plugged = value; } }

	#region Tick & Reset Methods

	/**
		 * SetActiveComponent
		 * */
	private void SetActiveComponent(int id){
		// Records the component for the debugger. The reference tree is cleared on each call, so
		// the registration check that follows sees null.
		activeComponent = id;
activeReferenceTree = null;
		if(activeReferenceTree != null && activeReferenceTree.ID == 0){
			Debugging.RegisterReferenceTree(activeReferenceTree);			
		}

		// Pushes the new active component to the debugger only when this instance registered
		// itself in its constructor.
		if(m_DidRegisterDebug){
			Debugging.Update(this as Tree);
		}
	}

	/**
	 * Tick
	 * 
	 * */
	public override BehaveResult Tick(IAgent agent, Tree sender, object data)
	{
		// Marks the tick as in progress, so that a Reset reached through the tree below it is
		// deferred rather than run mid-tick.
		tickActive = true;

		activeAgent = agent;
		activeData = data;
		// Records when this tick started, taken from the runtime clock.
		lastTickTime = Resources.Time;
		var treeResult = Tick0(sender);
		// The agent and data are exposed through ActiveAgent and ActiveData only while Tick0 runs,
		// then cleared.
		activeData = null;
		activeAgent = null;
		tickActive = false;
		// A reset requested during the tick runs now, after tickActive is false. For example, if a
		// child leaf calls Reset, Reset0 still runs, but only once Tick0 has returned its result,
		// which is then passed back unchanged.
		if (resetRequest)
		{
			Reset(agent, sender, data);
		}

		return treeResult;
	}
	
	/**
	 * Reset
	 * 
	 * */
	public override void Reset(IAgent agent, Tree sender, object data)
	{
		// Re-entrant call during Tick: only the request is recorded, and Tick performs the reset
		// once it finishes.
		if (tickActive)
		{
			resetRequest = true;
			
			return;
		}
		// Clears the pending request first so that the deferred path in Tick does not reset twice.
		resetRequest = false;
		activeAgent = agent;
		activeData = data;

		Reset0(sender);
		activeData = null;
		activeAgent = null;
	
		// After the tree is reset, the last-ticked markers and the context go back to Unknown.
		lastTickedAction = BLBehaviourLibrary.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibrary.DecoratorType.Unknown;
		activeContext = BLBehaviourLibrary.ContextType.Unknown;
	}

	public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter)
	{
		// Stays Success unless an init or tick step fails. An init failure leaves the switch at
		// once and skips the tick step.
		BehaveResult resultTickAgent = BehaveResult.Success;
		activeID = id;
		// Shadows the field name; this.init stores the flag saying whether this is the first tick
		// of the action since its last completion or reset.
		this.init = init;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		

		string m0;
		
		var i1 = id;
		switch (i1)
		{
		case (int) BLBehaviourLibrary.ActionType.Stop:
			// Init step: the forward delegate wins, otherwise the typed init method runs if the
			// agent is BABehaviourLibrary_BehaviourImpl. With neither, no init runs.
			if (init)
			{
				if (AIFStop!= null)
				{
					// The break inside this block exits the whole switch, so Failure is returned
					// without running the tick step.
					if (AIFStop(sender) == BehaveResult.Failure) { resultTickAgent = BehaveResult.Failure; break; }
				}
				else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
				{
					if (((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitStopAction(sender) == BehaveResult.Failure) { resultTickAgent = BehaveResult.Failure; break; }
				}
			}
			
			// Tick step, resolved in three stages: the forward delegate, then the typed method on
			// BABehaviourLibrary_BehaviourImpl, then the agent's generic Tick. The other five
			// cases below follow the same pattern with their own forwards and methods.
			if (ATFStop != null) 
				resultTickAgent = ATFStop(sender);				
			else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl )
				resultTickAgent = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickStopAction(sender);
			else 
				resultTickAgent = sender.ActiveAgent.Tick(sender);

			break;
		case (int) BLBehaviourLibrary.ActionType.DieEffect:
			if (init)
			{
				if (AIFDieEffect!= null)
				{
					if (AIFDieEffect(sender) == BehaveResult.Failure) { resultTickAgent = BehaveResult.Failure; break; }
				}
				else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
				{
					if (((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitDieEffectAction(sender) == BehaveResult.Failure) { resultTickAgent = BehaveResult.Failure; break; }
				}
			}
			
			if (ATFDieEffect != null) 
				resultTickAgent = ATFDieEffect(sender);				
			else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl )
				resultTickAgent = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickDieEffectAction(sender);
			else 
				resultTickAgent = sender.ActiveAgent.Tick(sender);

			break;
		case (int) BLBehaviourLibrary.ActionType.AdjustExperience:
			if (init)
			{
				if (AIFAdjustExperience!= null)
				{
					if (AIFAdjustExperience(sender) == BehaveResult.Failure) { resultTickAgent = BehaveResult.Failure; break; }
				}
				else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
				{
					if (((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitAdjustExperienceAction(sender) == BehaveResult.Failure) { resultTickAgent = BehaveResult.Failure; break; }
				}
			}
			
			if (ATFAdjustExperience != null) 
				resultTickAgent = ATFAdjustExperience(sender);				
			else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl )
				resultTickAgent = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickAdjustExperienceAction(sender);
			else 
				resultTickAgent = sender.ActiveAgent.Tick(sender);

			break;
		case (int) BLBehaviourLibrary.ActionType.Wait:
			if (init)
			{
				if (AIFWait!= null)
				{
					if (AIFWait(sender) == BehaveResult.Failure) { resultTickAgent = BehaveResult.Failure; break; }
				}
				else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
				{
					if (((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitWaitAction(sender) == BehaveResult.Failure) { resultTickAgent = BehaveResult.Failure; break; }
				}
			}
			
			if (ATFWait != null) 
				resultTickAgent = ATFWait(sender);				
			else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl )
				resultTickAgent = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickWaitAction(sender);
			else 
				resultTickAgent = sender.ActiveAgent.Tick(sender);

			break;
		case (int) BLBehaviourLibrary.ActionType.Destroy:
			if (init)
			{
				if (AIFDestroy!= null)
				{
					if (AIFDestroy(sender) == BehaveResult.Failure) { resultTickAgent = BehaveResult.Failure; break; }
				}
				else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
				{
					if (((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitDestroyAction(sender) == BehaveResult.Failure) { resultTickAgent = BehaveResult.Failure; break; }
				}
			}
			
			if (ATFDestroy != null) 
				resultTickAgent = ATFDestroy(sender);				
			else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl )
				resultTickAgent = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickDestroyAction(sender);
			else 
				resultTickAgent = sender.ActiveAgent.Tick(sender);

			break;
		case (int) BLBehaviourLibrary.ActionType.NotifyDeath:
			if (init)
			{
				if (AIFNotifyDeath!= null)
				{
					if (AIFNotifyDeath(sender) == BehaveResult.Failure) { resultTickAgent = BehaveResult.Failure; break; }
				}
				else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
				{
					if (((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitNotifyDeathAction(sender) == BehaveResult.Failure) { resultTickAgent = BehaveResult.Failure; break; }
				}
			}
			
			if (ATFNotifyDeath != null) 
				resultTickAgent = ATFNotifyDeath(sender);				
			else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl )
				resultTickAgent = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickNotifyDeathAction(sender);
			else 
				resultTickAgent = sender.ActiveAgent.Tick(sender);

			break;
		// Any ID outside the six actions is logged as an error and yields Failure.
		default:
			Resources.LogError("Tree evaluation error: Invalid ID: " + id);
			resultTickAgent = BehaveResult.Failure;

			break;
		}

		// Clears the per-call parameters before the debugger override, so the override is computed
		// without them.
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0f;

		// For any valid action, a debugger override registered under the action's enum name
		// replaces the result from the agent or forward.
		if (BLBehaviourLibrary.IsAction(id))
		{
			m0 = ((BLBehaviourLibrary.ActionType)id).ToString();
			
			if (Debugging.HasOverride(sender, m0))
			{
				resultTickAgent = Debugging.GetOverride(sender, m0);
			}
		}

		return resultTickAgent;
	}

	/**
	 *ResetAgent
	 * 
	 * */
	public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter)
	{
		// Exposes the ID and parameters to the agent for the length of the reset.
		activeID = id;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;

		var i2 = id;
		switch (i2)
		{
		case (int) BLBehaviourLibrary.ActionType.Stop:
			// When a reset forward is set, it alone runs. The early return skips the generic agent
			// Reset below and clears only activeID.
			if (ARFStop != null) 
			{
				ARFStop(sender);
				activeID = -1;
				return;
			}
			else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl )
				((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetStopAction(sender);
			break;
		case (int) BLBehaviourLibrary.ActionType.DieEffect:
			if (ARFDieEffect != null) 
			{
				ARFDieEffect(sender);
				activeID = -1;
				return;
			}
			else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl )
				((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetDieEffectAction(sender);
			break;
		case (int) BLBehaviourLibrary.ActionType.AdjustExperience:
			if (ARFAdjustExperience != null) 
			{
				ARFAdjustExperience(sender);
				activeID = -1;
				return;
			}
			else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl )
				((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetAdjustExperienceAction(sender);
			break;
		case (int) BLBehaviourLibrary.ActionType.Wait:
			if (ARFWait != null) 
			{
				ARFWait(sender);
				activeID = -1;
				return;
			}
			else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl )
				((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetWaitAction(sender);
			break;
		case (int) BLBehaviourLibrary.ActionType.Destroy:
			if (ARFDestroy != null) 
			{
				ARFDestroy(sender);
				activeID = -1;
				return;
			}
			else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl )
				((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetDestroyAction(sender);
			break;
		case (int) BLBehaviourLibrary.ActionType.NotifyDeath:
			if (ARFNotifyDeath != null) 
			{
				ARFNotifyDeath(sender);
				activeID = -1;
				return;
			}
			else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl )
				((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetNotifyDeathAction(sender);
			break;
		}


		// Reached for the typed and no-handler paths, and for unknown IDs, which match no case.
		// The agent's generic Reset always runs after any typed reset.
		sender.ActiveAgent.Reset(sender);

		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0f;
	}

	// forwards
	/**
	 * registration functions
	 * */
	public override bool SetInitForward(int id, TickForward init)
	{
		// Stores the delegate in the matching AIF field. Passing null clears it and brings back
		// the fallback in TickAgent.
		switch(id)
		{
		case (int) BLBehaviourLibrary.ActionType.Stop: AIFStop = init; break;
		case (int) BLBehaviourLibrary.ActionType.DieEffect: AIFDieEffect = init; break;
		case (int) BLBehaviourLibrary.ActionType.AdjustExperience: AIFAdjustExperience = init; break;
		case (int) BLBehaviourLibrary.ActionType.Wait: AIFWait = init; break;
		case (int) BLBehaviourLibrary.ActionType.Destroy: AIFDestroy = init; break;
		case (int) BLBehaviourLibrary.ActionType.NotifyDeath: AIFNotifyDeath = init; break;
		// Returns false for any ID that is not one of the six actions, and no field changes.
		default: return false;
		}
		
		return true;
	}
	/// <summary>
	/// Same mapping as SetInitForward, for the ATF fields called on every tick.
	/// </summary>
	public override bool SetTickForward(int id, TickForward tick)
	{
		switch(id)
		{
		case (int) BLBehaviourLibrary.ActionType.Stop: ATFStop = tick; break;
		case (int) BLBehaviourLibrary.ActionType.DieEffect: ATFDieEffect = tick; break;
		case (int) BLBehaviourLibrary.ActionType.AdjustExperience: ATFAdjustExperience = tick; break;
		case (int) BLBehaviourLibrary.ActionType.Wait: ATFWait = tick; break;
		case (int) BLBehaviourLibrary.ActionType.Destroy: ATFDestroy = tick; break;
		case (int) BLBehaviourLibrary.ActionType.NotifyDeath: ATFNotifyDeath = tick; break;
		default: return false;
		}
		
		return true;
	}
	/// <summary>
	/// Same mapping for the ARF fields used by ResetAgent.
	/// </summary>
	public override bool SetResetForward(int id, ResetForward reset)
	{
		switch(id)
		{
		case (int) BLBehaviourLibrary.ActionType.Stop: ARFStop = reset; break;
		case (int) BLBehaviourLibrary.ActionType.DieEffect: ARFDieEffect = reset; break;
		case (int) BLBehaviourLibrary.ActionType.AdjustExperience: ARFAdjustExperience = reset; break;
		case (int) BLBehaviourLibrary.ActionType.Wait: ARFWait = reset; break;
		case (int) BLBehaviourLibrary.ActionType.Destroy: ARFDestroy = reset; break;
		case (int) BLBehaviourLibrary.ActionType.NotifyDeath: ARFNotifyDeath = reset; break;
		default: return false;
		}
		
		return true;
	}
	
	
	public override void ReflectForwards (object target)
	{
		// A null target is ignored. Otherwise each action ID is paired with its member-name suffix
		// and passed to the base overload.
		if (target == null) return;

		ReflectForwards(target,  (int) BLBehaviourLibrary.ActionType.Stop, "StopAction");	
		ReflectForwards(target,  (int) BLBehaviourLibrary.ActionType.DieEffect, "DieEffectAction");	
		ReflectForwards(target,  (int) BLBehaviourLibrary.ActionType.NotifyDeath, "NotifyDeathAction");	
		ReflectForwards(target,  (int) BLBehaviourLibrary.ActionType.AdjustExperience, "AdjustExperienceAction");	
		ReflectForwards(target,  (int) BLBehaviourLibrary.ActionType.Wait, "WaitAction");	
		ReflectForwards(target,  (int) BLBehaviourLibrary.ActionType.Destroy, "DestroyAction");	
	
	}

	#endregion

	#region Tick0
	/// <summary>
	/// Index of the child being run, from 0 to 5. It persists across ticks so that a Running child
	/// resumes on the next Tick.
	/// </summary>
	private int idx0 = 0;
	private bool rst0 = false;

	private BehaveResult Tick0(Tree sender)
	{
		// Marks the sequence as touched so that Reset0 does real work.
		rst0 = true;
		
		SetActiveComponent(0);		
		bool wasPlugged0;
		// Debugger breakpoint: the sender is unplugged. If it had been plugged, this tick returns
		// Running without advancing; if it was already unplugged, execution goes on.
		if (Debugging.ShouldBreak(this as Tree,0))
		{
			wasPlugged0 = sender.Plugged;
			sender.Plugged = false;
			if (wasPlugged0) return BehaveResult.Running;
		}

		BehaveResult r0 = BehaveResult.Running;
		// Only the current child runs per call. For example, idx0 = 2 ticks only Tick3.
		switch(idx0)
		{
				
		case 0: r0 = Tick1(sender); break;
				
		case 1: r0 = Tick2(sender); break;
				
		case 2: r0 = Tick3(sender); break;
				
		case 3: r0 = Tick4(sender); break;
				
		case 4: r0 = Tick5(sender); break;
				
		case 5: r0 = Tick6(sender); break;
				
		// An out-of-range index resets the sequence and reports Success.
		default:
			Reset0(sender);
			return BehaveResult.Success;
		}

		
	switch(r0)
		{
		// Success moves on one child and returns Running. When the sixth child succeeds, idx0
		// reaches 6, the tree resets and the result is Success. A full pass therefore takes at
		// least six calls.
		case BehaveResult.Success: idx0++; if (idx0 >= 6) { Reset0(sender); return BehaveResult.Success; } return BehaveResult.Running;
		// A single child failure aborts the sequence, resets every child and propagates Failure.
		case BehaveResult.Failure: Reset0(sender); return BehaveResult.Failure;
		// A Running child keeps idx0 unchanged, so the same child is ticked again next time.
		default: return BehaveResult.Running;
		}
	}
	
	private void Reset0(Tree sender)
	{
		// Skipped when nothing has been ticked since the last reset, which keeps redundant resets
		// from reaching the agents.
		if (!rst0) return;
		idx0 = 0;
		
		// Resets all six children in order. Each child checks its own rst flag, so only children
		// that have run call ResetAgent.
		Reset1(sender);
				
		Reset2(sender);
				
		Reset3(sender);
				
		Reset4(sender);
				
		Reset5(sender);
				
		Reset6(sender);
				
		rst0 = false;
	}
	#endregion

	#region Tick1
	/// <summary>
	/// True when the next TickAgent call for this leaf should run the action's init step. It is
	/// cleared while the action reports Running.
	/// </summary>
	private bool init1 = true;
	private bool rst1 = false;

	private BehaveResult Tick1(Tree sender)
	{
		// Flags the leaf as needing a ResetAgent call if the tree is reset.
		rst1 = true;
		
		SetActiveComponent(1);		
		bool wasPlugged1;
		if (Debugging.ShouldBreak(this as Tree,1))
		{
			wasPlugged1 = sender.Plugged;
			sender.Plugged = false;
			if (wasPlugged1) return BehaveResult.Running;
		}

		;
		// Ticks action ID 0x17 with an empty string and a 0.0 float, then records the same ID as
		// the last ticked action.
		BehaveResult r1 = sender.TickAgent(0x17, init1, sender, "", 0.0f);sender.LastTickedAction = 0x17;;
		// init1 becomes false while Running, so the init step runs only on the first tick. It is
		// true again after Success or Failure.
		init1 = r1 != BehaveResult.Running;
		// A finished leaf resets itself at once, so it calls ResetAgent and clears rst1 before
		// reporting upward.
		if (r1 == BehaveResult.Success) { Reset1(sender); return BehaveResult.Success; }
		if (r1 == BehaveResult.Failure) { Reset1(sender); return BehaveResult.Failure; }
		return BehaveResult.Running;
	}

	private void Reset1(Tree sender)
	{
		if (!rst1) return;
		init1 = true;
		// Sends ResetAgent for the same ID and parameters that were ticked, then clears the flag
		// so the reset is not repeated.
		sender.ResetAgent(0x17, sender, "", 0.0f); 		rst1 = false;
	}
	#endregion

	#region Tick2
	private bool init2 = true;
	private bool rst2 = false;

	private BehaveResult Tick2(Tree sender)
	{
		rst2 = true;
		
		SetActiveComponent(2);		
		bool wasPlugged2;
		if (Debugging.ShouldBreak(this as Tree,2))
		{
			wasPlugged2 = sender.Plugged;
			sender.Plugged = false;
			if (wasPlugged2) return BehaveResult.Running;
		}

		;
		// Same leaf pattern as Tick1, for action ID 0x04.
		BehaveResult r2 = sender.TickAgent(0x04, init2, sender, "", 0.0f);sender.LastTickedAction = 0x04;;
		init2 = r2 != BehaveResult.Running;
		if (r2 == BehaveResult.Success) { Reset2(sender); return BehaveResult.Success; }
		if (r2 == BehaveResult.Failure) { Reset2(sender); return BehaveResult.Failure; }
		return BehaveResult.Running;
	}

	private void Reset2(Tree sender)
	{
		if (!rst2) return;
		init2 = true;
		sender.ResetAgent(0x04, sender, "", 0.0f); 		rst2 = false;
	}
	#endregion

	#region Tick3
	private bool init3 = true;
	private bool rst3 = false;

	private BehaveResult Tick3(Tree sender)
	{
		rst3 = true;
		
		SetActiveComponent(3);		
		bool wasPlugged3;
		if (Debugging.ShouldBreak(this as Tree,3))
		{
			wasPlugged3 = sender.Plugged;
			sender.Plugged = false;
			if (wasPlugged3) return BehaveResult.Running;
		}

		;
		// Same leaf pattern, for action ID 0x0D.
		BehaveResult r3 = sender.TickAgent(0x0D, init3, sender, "", 0.0f);sender.LastTickedAction = 0x0D;;
		init3 = r3 != BehaveResult.Running;
		if (r3 == BehaveResult.Success) { Reset3(sender); return BehaveResult.Success; }
		if (r3 == BehaveResult.Failure) { Reset3(sender); return BehaveResult.Failure; }
		return BehaveResult.Running;
	}

	private void Reset3(Tree sender)
	{
		if (!rst3) return;
		init3 = true;
		sender.ResetAgent(0x0D, sender, "", 0.0f); 		rst3 = false;
	}
	#endregion

	#region Tick4
	private bool init4 = true;
	private bool rst4 = false;

	private BehaveResult Tick4(Tree sender)
	{
		rst4 = true;
		
		SetActiveComponent(4);		
		bool wasPlugged4;
		if (Debugging.ShouldBreak(this as Tree,4))
		{
			wasPlugged4 = sender.Plugged;
			sender.Plugged = false;
			if (wasPlugged4) return BehaveResult.Running;
		}

		;
		// Same leaf pattern, for action ID 0x01.
		BehaveResult r4 = sender.TickAgent(0x01, init4, sender, "", 0.0f);sender.LastTickedAction = 0x01;;
		init4 = r4 != BehaveResult.Running;
		if (r4 == BehaveResult.Success) { Reset4(sender); return BehaveResult.Success; }
		if (r4 == BehaveResult.Failure) { Reset4(sender); return BehaveResult.Failure; }
		return BehaveResult.Running;
	}

	private void Reset4(Tree sender)
	{
		if (!rst4) return;
		init4 = true;
		sender.ResetAgent(0x01, sender, "", 0.0f); 		rst4 = false;
	}
	#endregion

	#region Tick5
	private bool init5 = true;
	private bool rst5 = false;

	private BehaveResult Tick5(Tree sender)
	{
		rst5 = true;
		
		SetActiveComponent(5);		
		bool wasPlugged5;
		if (Debugging.ShouldBreak(this as Tree,5))
		{
			wasPlugged5 = sender.Plugged;
			sender.Plugged = false;
			if (wasPlugged5) return BehaveResult.Running;
		}

		;
		// The only leaf with a nonzero float parameter: 0.5 is passed to action ID 0x1A and is
		// readable through ActiveFloatParameter during the call.
		BehaveResult r5 = sender.TickAgent(0x1A, init5, sender, "", 0.5f);sender.LastTickedAction = 0x1A;;
		init5 = r5 != BehaveResult.Running;
		if (r5 == BehaveResult.Success) { Reset5(sender); return BehaveResult.Success; }
		if (r5 == BehaveResult.Failure) { Reset5(sender); return BehaveResult.Failure; }
		return BehaveResult.Running;
	}

	private void Reset5(Tree sender)
	{
		if (!rst5) return;
		init5 = true;
		// Reset passes the same 0.5 float as the tick, so the agent sees matching parameters.
		sender.ResetAgent(0x1A, sender, "", 0.5f); 		rst5 = false;
	}
	#endregion

	#region Tick6
	private bool init6 = true;
	private bool rst6 = false;

	private BehaveResult Tick6(Tree sender)
	{
		rst6 = true;
		
		SetActiveComponent(6);		
		bool wasPlugged6;
		if (Debugging.ShouldBreak(this as Tree,6))
		{
			wasPlugged6 = sender.Plugged;
			sender.Plugged = false;
			if (wasPlugged6) return BehaveResult.Running;
		}

		;
		// Last leaf in the sequence, ticking action ID 0x03. Its Success makes Tick0 report
		// Success for the whole tree.
		BehaveResult r6 = sender.TickAgent(0x03, init6, sender, "", 0.0f);sender.LastTickedAction = 0x03;;
		init6 = r6 != BehaveResult.Running;
		if (r6 == BehaveResult.Success) { Reset6(sender); return BehaveResult.Success; }
		if (r6 == BehaveResult.Failure) { Reset6(sender); return BehaveResult.Failure; }
		return BehaveResult.Running;
	}

	private void Reset6(Tree sender)
	{
		if (!rst6) return;
		init6 = true;
		sender.ResetAgent(0x03, sender, "", 0.0f); 		rst6 = false;
	}
	#endregion

}
