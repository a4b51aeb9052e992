/*
 * Runs a two-step sequence behaviour tree over two actions, ID 21 (StartAnimation) and ID 7
 * (EvadeTarget). Tick enters Tick0, which runs Tick1 and then Tick2, one child per step. Each
 * child calls back into sender.TickAgent, which sends the action ID to a registered forward
 * delegate if one is set. Without a delegate it calls the BABehaviourLibrary_BehaviourImpl
 * methods, and failing that the agent's own Tick. Reset calls that arrive during a tick are queued
 * and run once the tick ends. The rst and init flags record which nodes have run and whether the
 * next action call is an init call.
 */
using System;

using Behave.Debugger;
using Behave.Runtime;

public class BTBehaviourLibraryT23 : Behave.Runtime.Tree
{
	//
	// Parameters
	//
	
	private float activeFloatParameter = 0;
	
	/// <summary>
	/// Set only for the length of a Tick or Reset call and cleared afterwards, so ActiveAgent and
	/// ActiveData read null outside those calls.
	/// </summary>
	private Behave.Runtime.IAgent activeAgent = null;
	private object activeData = null;
	
	private Tree activeReferenceTree = null;
	
	private float lastTickTime = 0;
	/// <summary>
	/// Holds the integer value of whichever action or decorator setter ran last, so the two setters
	/// overwrite each other here.
	/// </summary>
	private int lastTicked = 0;
	
	/// <summary>
	/// While tickActive is true, Reset only sets resetRequest, and Tick runs the reset after its
	/// evaluation ends.
	/// </summary>
	private bool tickActive = false;
	private bool resetRequest = false;
	
	private bool init = false;
	
	private bool m_DidRegisterDebug = false;
	
	/// <summary>
	/// Forward delegates per action: AIF runs the init phase, ATF the tick phase and ARF the reset.
	/// A null entry makes TickAgent or ResetAgent use its fallback path.
	/// </summary>
	private Behave.Runtime.TickForward AIFStartAnimation = null;
	private Behave.Runtime.TickForward ATFStartAnimation = null;
	private Behave.Runtime.ResetForward ARFStartAnimation = null;
	private Behave.Runtime.TickForward AIFEvadeTarget = null;
	private Behave.Runtime.TickForward ATFEvadeTarget = null;
	private Behave.Runtime.ResetForward ARFEvadeTarget = null;
	
	/// <summary>
	/// Position in the sequence: 0 runs Tick1, 1 runs Tick2, and 2 or more means the sequence has
	/// finished.
	/// </summary>
	private int idx0 = 0;
	
	/// <summary>
	/// Set when the matching node ticks and cleared by its reset, so a Reset call does nothing for
	/// nodes that have not run since their last reset.
	/// </summary>
	private bool rst0 = false;
	private bool rst1 = false;
	private bool rst2 = false;
	
	//
	// Constructors
	//
	
	internal BTBehaviourLibraryT23(IAgent agent, bool reflectAgent)
	{
		activeComponent = -1;
		activeID = -1;
		
		activeStringParameter = string.Empty;
		
		activeContext = BLBehaviourLibrary.ContextType.Unknown;
		
		lastTickedAction = BLBehaviourLibrary.ActionType.Unknown;
		
		lastTickedDecorator = BLBehaviourLibrary.DecoratorType.Unknown;
		
		m_Plugged = true;
		
		init1 = true;
		
		init2 = true;
		
		Core.Init();
		
		// Registration happens before Init and sets m_DidRegisterDebug, which lets
		// SetActiveComponent send updates to the debugger.
		Debugging.Register(this, agent);
			
		m_DidRegisterDebug = true;
		
		Init(agent);
		
		// When true, forwards are bound by method name on the agent. The
		// BABehaviourLibrary_BehaviourImpl overload passes false and relies on the type checks in
		// TickAgent and ResetAgent instead.
		if (reflectAgent)
			ReflectForwards(agent);
	}
	
	internal BTBehaviourLibraryT23(IAgent agent) : this(agent, true) { }
	
	internal BTBehaviourLibraryT23(BABehaviourLibrary_BehaviourImpl agent) : this(agent, false) { }
	
	private int activeComponent = -1;
	private int activeID = -1;
	
	private string activeStringParameter = string.Empty;
	
	private BLBehaviourLibrary.ContextType activeContext = BLBehaviourLibrary.ContextType.Unknown;
	
	private BLBehaviourLibrary.ActionType lastTickedAction = BLBehaviourLibrary.ActionType.Unknown;
	
	private BLBehaviourLibrary.DecoratorType lastTickedDecorator = BLBehaviourLibrary.DecoratorType.Unknown;
	
	private bool m_Plugged = true;
	
	/// <summary>
	/// True means the next TickAgent call for that action passes init=true, so the init phase runs
	/// first.
	/// </summary>
	private bool init1 = true;
	
	private bool init2 = true;

	/// <summary>
	/// Only calls Core.Init. No debug registration happens, so m_DidRegisterDebug stays false and
	/// SetActiveComponent skips Debugging.Update.
	/// </summary>
	internal BTBehaviourLibraryT23()
	{
		Core.Init();
	}
	
	//
	// Properties
	//
	
	public override Type LibraryActions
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
			// Write-only, and the integer is cast to ContextType without a range check.
			activeContext = (BLBehaviourLibrary.ContextType)value;
		}
	}
	
	public override float Frequency
	{
		get
		{
			return 1f;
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
	
	public override IAgent ActiveAgent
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
	
	public override int LastTickedAction
	{
		set
		{
			lastTickedAction = (BLBehaviourLibrary.ActionType)value;
			// Stores the same value as an integer in lastTicked, which is shared with
			// LastTickedDecorator.
			lastTicked = (int)lastTickedAction;
		}
	}
	
	public override int LastTickedDecorator
	{
		set
		{
			lastTickedDecorator = (BLBehaviourLibrary.DecoratorType)value;
			lastTicked = (int)lastTickedDecorator;
		}
	}
	
	public override string Name
	{
		get 
		{
			return "MOB/InsectEvade";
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
	
	public override Tree ActiveReferenceTree
	{
		get
		{
			return activeReferenceTree;
		}
	}
	
	//
	// Destructors
	//
	
	~BTBehaviourLibraryT23()
	{
		// The finalizer removes the debugger registration made by the agent constructors.
		Debugging.Unregister(this);
	}
	
	// Load/Import
	
	public override byte[] AssetData
	{
		get
		{
			// Tree index 23 identifies this tree's asset data inside the library.
			return BLBehaviourLibrary.TreeAssetData(23, this);
		}
	}
	
	//
	// Plugging
	//
	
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
	
	//
	// Component Management
	//
	
	private void SetActiveComponent(int id)
	{
		// Records the node index (0 for the sequence, 1 and 2 for its children) so the debugger
		// can show which node is active.
		activeComponent = id;
		
		activeReferenceTree = null;
		
		if (activeReferenceTree != null && activeReferenceTree.ID == 0)
			Debugging.RegisterReferenceTree(activeReferenceTree);
		
		if (m_DidRegisterDebug)
			Debugging.Update(this);
	}
	
	//
	// Ticking
	//
	
	public override BehaveResult Tick(IAgent agent, Tree sender, object data)
	{
		tickActive = true;
		
		activeAgent = agent;
		activeData = data;
		
		// Reset is checked only after tickActive is cleared, so the queued reset runs here instead
		// of being queued again.
		lastTickTime = Resources.Time;
		
		BehaveResult result = Tick0(sender);
		
		activeData = null;
		activeAgent = null;
		
		tickActive = false;
		
		if (resetRequest)
			Reset(agent, sender, data);
		
		return result;
	}
	
	//
	// Resetting
	//
	
	public override void Reset(IAgent agent, Tree sender, object data)
	{
		// Called from inside a tick, the reset is deferred so the running evaluation's state is
		// not torn down partway through.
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
		
		// After a reset, the last ticked action, decorator and context all return to Unknown.
		lastTickedAction = BLBehaviourLibrary.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibrary.DecoratorType.Unknown;
		
		activeContext = BLBehaviourLibrary.ContextType.Unknown;
	}
	
	//
	// Actions
	//
	
	public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter)
	{
		BehaveResult result = BehaveResult.Success;
		
		activeID = id;
		
		this.init = init;
		
		activeStringParameter = stringParameter;
		
		activeFloatParameter = floatParameter;
		
		int uid = id;
		
		switch (uid)
		{
			case 21:
				// During the init phase, a Running result skips the tick phase for this call and
				// returns Running at once.
				if (init)
				{
					if (AIFStartAnimation != null)
					{
						if (AIFStartAnimation(sender) == BehaveResult.Running)
						{
							result = BehaveResult.Running;
							
							break;
						}
					}
					else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
					{
						if (((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitStartAnimationAction(sender) == BehaveResult.Running)
						{
							result = BehaveResult.Running;
							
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
					// The last fallback is the agent's generic Tick.
					result = sender.ActiveAgent.Tick(sender);
				}
				
				break;
			case 7:
				if (init)
				{
					if (AIFEvadeTarget != null)
					{
						if (AIFEvadeTarget(sender) == BehaveResult.Running)
						{
							result = BehaveResult.Running;
							
							break;
						}
					}
					else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
					{
						if (((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitEvadeTargetAction(sender) == BehaveResult.Running)
						{
							result = BehaveResult.Running;
							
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
			default:
				// Any ID other than 21 or 7 is logged and returns Failure.
				Resources.LogError("Tree evaluation error: Invalid ID: " + id);
				
				result = BehaveResult.Failure;
				
				break;
		}
		
		activeID = -1;
		
		activeStringParameter = string.Empty;
		
		activeFloatParameter = 0;
		
		// A debugger override replaces the result only after the action has already run, and only
		// for IDs that are actions.
		if (BLBehaviourLibrary.IsAction(id))
		{
			string token = ((BLBehaviourLibrary.ActionType)id).ToString();
			
			if (Debugging.HasOverride(sender, token))
				result = Debugging.GetOverride(sender, token);
		}
		
		return result;
	}
	
	public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter)
	{
		activeID = id;
		
		activeStringParameter = stringParameter;
		
		activeFloatParameter = floatParameter;
		
		int uid = id;
		
		switch (uid)
		{
			case 21:
				// With a reset delegate set, the method returns early, so sender.ActiveAgent.Reset
				// is not called.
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
			case 7:
				if (ARFEvadeTarget != null)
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
		}
		
		// Every other path reaches this call, including IDs other than 21 or 7.
		sender.ActiveAgent.Reset(sender);
		
		activeID = -1;
		
		activeStringParameter = string.Empty;
		
		activeFloatParameter = 0;
	}
	
	/// <summary>
	/// Returns false for IDs this tree does not use. Passing null for a known ID brings back the
	/// fallback behaviour.
	/// </summary>
	public override bool SetInitForward(int id, TickForward init)
	{
		int uid = id;
		
		switch (uid)
		{
			case 21:
				AIFStartAnimation = init;
				break;
			case 7:
				AIFEvadeTarget = init;
				break;
			default:
				return false;
		}
		
		return true;
	}
	
	public override bool SetTickForward(int id, TickForward tick)
	{
		int uid = id;
		
		switch (uid)
		{
			case 21:
				ATFStartAnimation = tick;
				break;
			case 7:
				ATFEvadeTarget = tick;
				break;
			default:
				return false;
		}
		
		return true;
	}
	
	public override bool SetResetForward(int id, ResetForward reset)
	{
		int uid = id;
		
		switch (uid)
		{
			case 21:
				ARFStartAnimation = reset;
				break;
			case 7:
				ARFEvadeTarget = reset;
				break;
			default:
				return false;
		}
		
		return true;
	}
	
	public override void ReflectForwards(object target)
	{
		if (target != null)
		{
			// Each action ID is paired with the method-name stem used to find its forwards by
			// reflection.
			ReflectForwards(target, 21, "StartAnimationAction");
			ReflectForwards(target, 7, "EvadeTargetAction");
		}
	}
	
	private BehaveResult Tick0(Tree sender)
	{
		bool BH_newActive;
		
		rst0 = true;
		
		SetActiveComponent(0); 
		// On a debugger break, Plugged is cleared. If it was set, this tick returns Running
		// without evaluating children, and the next tick goes on because Plugged is now false.
		if (Debugging.ShouldBreak(this, 0))
		{
			BH_newActive = sender.Plugged;
			
			sender.Plugged = false;
			
			if (BH_newActive)
				return BehaveResult.Running;
		}
		
		BehaveResult BH_result;
		
		// An index past the last child resets the sequence and reports Success.
		switch (idx0)
		{ 
			case 0: BH_result = Tick1(sender); break;
			case 1: BH_result = Tick2(sender); break;
			default: 
				Reset0(sender); 
				return BehaveResult.Success;
		}
		
		switch (BH_result)
		{ 
			case BehaveResult.Success: 
				// Example: Tick1 succeeds, so idx0 becomes 1 and the method returns Running. On
				// the next tick Tick2 succeeds, idx0 becomes 2, and the sequence resets and
				// returns Success. A full pass takes at least two ticks.
				idx0++; 
				if (idx0 >= 2) 
				{
					Reset0(sender); 
					return BehaveResult.Success;
				} 
				return BehaveResult.Running;
			// A failing child resets the whole sequence, so the next tick starts again at Tick1.
			case BehaveResult.Failure: 
				Reset0(sender); 
				return BehaveResult.Failure; 
			default: 
				return BehaveResult.Running;
		}
	}

	private void Reset0(Tree sender)
	{
		// Returns at once if the sequence has not ticked since its last reset, so child resets are
		// not repeated.
		if (!rst0)
			return;
		
		idx0 = 0;
		
		Reset1(sender);
		
		Reset2(sender);
		
		rst0 = false;
	}
	
	private BehaveResult Tick1(Tree sender)
	{
		bool BH_newActive;
		
		rst1 = true;
		
		SetActiveComponent(1); 
		if (Debugging.ShouldBreak(this, 1))
		{
			BH_newActive = sender.Plugged;
			
			sender.Plugged = false;
			
			if (BH_newActive)
				return BehaveResult.Running;
		}
		
		// Calls back through sender, so the action goes through the dispatch in TickAgent.
		// LastTickedAction is set only after the call returns.
		BehaveResult BH_result = sender.TickAgent(21, init1, sender, "Quick_Walk", 0F); sender.LastTickedAction = 21;
		
		// init1 stays false only while the action is Running, so a continuing action skips its
		// init phase on the next tick.
		init1 = (BH_result != BehaveResult.Running) ? true : false;
		
		if (BH_result == BehaveResult.Success)
		{
			Reset1(sender);
			
			return BehaveResult.Success;
		}
		else if (BH_result == BehaveResult.Failure)
		{
			Reset1(sender);
			
			return BehaveResult.Failure;
		}
		
		return BehaveResult.Running;
	}
	
	private void Reset1(Tree sender)
	{
		if (!rst1)
			return;
		
		// Restores init1 before resetting, so the next run starts with the init phase.
		init1 = true; sender.ResetAgent(21, sender, "Quick_Walk", 0F);

		rst1 = false;
	}
	
	private BehaveResult Tick2(Tree sender)
	{
		bool BH_newActive;
		
		rst2 = true;
		
		SetActiveComponent(2); 
		if (Debugging.ShouldBreak(this, 2))
		{
			BH_newActive = sender.Plugged;
			
			sender.Plugged = false;
			
			if (BH_newActive)
				return BehaveResult.Running;
		}
		
		// The EvadeTarget step runs only after the StartAnimation step has succeeded, and it
		// passes an empty string parameter.
		BehaveResult BH_result = sender.TickAgent(7, init2, sender, string.Empty, 0F); sender.LastTickedAction = 7;
		
		// Works like init1: while Running, later calls skip the init phase.
		init2 = (BH_result != BehaveResult.Running) ? true : false;
		
		if (BH_result == BehaveResult.Success)
		{
			Reset2(sender);
			
			return BehaveResult.Success;
		}
		else if (BH_result == BehaveResult.Failure)
		{
			Reset2(sender);
			
			return BehaveResult.Failure;
		}
		
		return BehaveResult.Running;
	}
	
	private void Reset2(Tree sender)
	{
		if (!rst2)
			return;
		
		// Restores init2 and sends the reset for action 7 through sender.
		init2 = true; sender.ResetAgent(7, sender, string.Empty, 0F);

		rst2 = false;
	}
}
