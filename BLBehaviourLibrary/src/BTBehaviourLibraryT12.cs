/*
 * Runs a two-step sequence for an agent: an animation-start action with the parameter "walk", then
 * an evade action. The sequence succeeds only when both succeed in order and fails as soon as
 * either fails. Tick stores the agent and data for the call, Tick0 picks Tick1 or Tick2 from idx0,
 * and each leaf calls back through sender.TickAgent. TickAgent routes to a registered forward
 * delegate, else to the typed agent's method, else to the agent's generic Tick. A Reset requested
 * during a tick is held until the tick ends, and debugger hooks can pause a node or override an
 * action's result.
 */
using System;

using Behave.Runtime;

using Behave.Debugger;

#region Custom Includes
#endregion

#region String Origins

#endregion

public class BTBehaviourLibraryT12 : Tree {
#pragma warning disable 671, 168
	/// <summary>
	/// Forwards with reflectAgent true, so forward delegates are looked up on the agent by
	/// ReflectForwards.
	/// </summary>
	internal BTBehaviourLibraryT12(IAgent agent)
		:
		this(agent, true)
	{}
	/// <summary>
	/// Reflection is skipped for the typed agent. With no forwards set, TickAgent and ResetAgent
	/// call its typed Init, Tick and Reset methods directly.
	/// </summary>
	internal BTBehaviourLibraryT12(BABehaviourLibrary_BehaviourImpl agent)
		:
		this((IAgent)agent, false)
	{}
	internal BTBehaviourLibraryT12(IAgent agent, bool reflectAgent)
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
		
		
		// m_DidRegisterDebug is set only in this constructor, so SetActiveComponent sends debugger
		// updates only for trees built here.
		Core.Init();
		Debugging.Register(this, agent);
		m_DidRegisterDebug = true;
		base.Init(agent);
		
		if(reflectAgent)
		{
			ReflectForwards(agent);
		}
	}
#pragma warning restore 671, 168

	/// <summary>
	/// Only initializes Core. It neither registers with the debugger nor calls base.Init, so
	/// m_DidRegisterDebug stays false.
	/// </summary>
	internal BTBehaviourLibraryT12()
	{
		Core.Init();
	}

	#region Public Interface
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
			// The int is cast to ContextType without a range check.
			activeContext = (BLBehaviourLibrary.ContextType)value;
		}
	}
	public override float Frequency
	{
		get
		{
			return 1.00000f;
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
			// lastTicked also receives LastTickedDecorator, so it holds whichever of the two was
			// set last.
			lastTickedAction = (BLBehaviourLibrary.ActionType)value;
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
			return "MOB/GoblinEvade";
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
	/// <summary>
	/// Unregisters whether or not Register was called, since the parameterless constructor skips
	/// registration.
	/// </summary>
	~BTBehaviourLibraryT12()
	{
		Debugging.Unregister(this);
	}
	public override byte[] AssetData
	{
		get
		{
			return BLBehaviourLibrary.TreeAssetData(12, this);
		}
	}
	/// <summary>
	/// When a node hits a debugger break it clears the sender's Plugged flag. It returns Running
	/// only if the flag was set, so the first pass pauses and the next pass enters the node.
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

	#endregion
	#region Child Management
	/// <summary>
	/// Ids are 0 for the root, 1 for the animation leaf and 2 for the evade leaf. This tree only
	/// ever clears the reference tree.
	/// </summary>
	private void SetActiveComponent(int id)
	{
		activeComponent = id;
		
	
		activeReferenceTree = null;

		if(m_DidRegisterDebug)
		{
			Debugging.Update(this);
		}
	}
	#endregion
	#region Tick and Reset
	/// <summary>
	/// ActiveAgent and ActiveData are valid only while Tick0 runs. tickActive makes a Reset issued
	/// during the tick be recorded and run here afterwards, with the same agent, sender and data.
	/// </summary>
	public override BehaveResult Tick(IAgent agent, Tree sender, object data)
	{
		tickActive = true;
		activeAgent = agent;
		activeData = data;
		lastTickTime = Resources.Time;
		BehaveResult result = Tick0(sender);
		activeData = null;
		activeAgent = null;
		tickActive = false;
		if(resetRequest)
		{
			Reset(agent, sender, data);
		}
		return result;
	}

	public override void Reset(IAgent agent, Tree sender, object data)
	{
		// Mid-tick, the request is only flagged and Tick carries it out once Tick0 returns.
		if(tickActive)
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
/// Example: on the first tick idx0 is 0 and Tick1 returns Success, so idx0 becomes 1 and Running is
/// returned. The next tick runs Tick2, and its Success makes idx0 2, which resets and returns
/// Success. A Failure resets and returns Failure, and a child's Running passes through.
/// </summary>
private BehaveResult Tick0(Tree sender)
{
	// Marks the node as ticked so Reset0 does real work.
	rst0 = true;
	SetActiveComponent(0);
	
	bool tempDebugEnabled;
	if(Debugging.ShouldBreak(this, 0))
	{
			tempDebugEnabled = sender.Plugged;
			sender.Plugged = false;
			if(tempDebugEnabled) return BehaveResult.Running;
	}
	switch(idx0)
	{
	case 0:
		current0 = Tick1(sender);
		break;
	case 1:
		current0 = Tick2(sender);
		break;
	// An idx0 beyond both children resets the node and reports Success.
	default:
			Reset0(sender);
		return BehaveResult.Success;
	}
			

	switch(current0)
	{
	case BehaveResult.Success:
		{
			++idx0;
			if(idx0 >= 2)
			{
				Reset0(sender);
				return BehaveResult.Success;
			}
		}
		return BehaveResult.Running;
	case BehaveResult.Failure:
		Reset0(sender);
		return BehaveResult.Failure;
	}
	return BehaveResult.Running;
}
void Reset0(Tree sender)
{
	// Does nothing unless ticked since the last reset. Each child reset is guarded the same way by
	// its own flag.
	if(rst0 == false) return;
	idx0 = 0;
	Reset1(sender);
	Reset2(sender);
	rst0 = false;
}

BehaveResult Tick1(Tree sender)
{
	rst1 = true;
	SetActiveComponent(1);
	
	bool tempDebugEnabled;
	if(Debugging.ShouldBreak(this, 1))
	{
			tempDebugEnabled = sender.Plugged;
			sender.Plugged = false;
			if(tempDebugEnabled) return BehaveResult.Running;
	}
	// Goes through sender rather than this, so the sender's forwards and agent handle the action.
	// init1 asks for the init step.
	BehaveResult rval = sender.TickAgent((int)BLBehaviourLibrary.ActionType.StartAnimationAction, init1, sender, "walk", 0.00000f);
	sender.LastTickedAction = (int)BLBehaviourLibrary.ActionType.StartAnimationAction;
	// init1 stays false only while the action runs, so later ticks continue it. Any finished
	// result restores true so a later run initializes again.
	init1 = (rval == BehaveResult.Running) ? false : true;
	switch(rval)
	{
	case BehaveResult.Success:
		Reset1(sender);
		return BehaveResult.Success;
	case BehaveResult.Failure:
		Reset1(sender);
		return BehaveResult.Failure;
	}
	return BehaveResult.Running;
}

void Reset1(Tree sender)
{
	if(rst1 == false) return;
	init1 = true;
	// The reset is given the same parameters the tick used.
	sender.ResetAgent((int)BLBehaviourLibrary.ActionType.StartAnimationAction, sender, "walk", 0.00000f);
	rst1 = false;
}

BehaveResult Tick2(Tree sender)
{
	rst2 = true;
	SetActiveComponent(2);
	
	bool tempDebugEnabled;
	if(Debugging.ShouldBreak(this, 2))
	{
			tempDebugEnabled = sender.Plugged;
			sender.Plugged = false;
			if(tempDebugEnabled) return BehaveResult.Running;
	}
	// The evade action gets an empty string parameter.
	BehaveResult rval = sender.TickAgent((int)BLBehaviourLibrary.ActionType.EvadeTargetAction, init2, sender, string.Empty, 0.00000f);
	sender.LastTickedAction = (int)BLBehaviourLibrary.ActionType.EvadeTargetAction;
	init2 = (rval == BehaveResult.Running) ? false : true;
	switch(rval)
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

void Reset2(Tree sender)
{
	if(rst2 == false) return;
	init2 = true;
	sender.ResetAgent((int)BLBehaviourLibrary.ActionType.EvadeTargetAction, sender, string.Empty, 0.00000f);
	rst2 = false;
}

	#endregion
	private int activeComponent = -1;
	private int activeID = -1;
	private float activeFloatParameter;
	private string activeStringParameter = string.Empty;
	private IAgent activeAgent = null;
	private object activeData = null;
	private BLBehaviourLibrary.ContextType activeContext = BLBehaviourLibrary.ContextType.Unknown;
	private BLBehaviourLibrary.ActionType lastTickedAction = BLBehaviourLibrary.ActionType.Unknown;
	private BLBehaviourLibrary.DecoratorType lastTickedDecorator = BLBehaviourLibrary.DecoratorType.Unknown;
	private Tree activeReferenceTree = null;
	private float lastTickTime = 0.00000f;
	private int lastTicked = 0;
	private bool tickActive = false;
	private bool resetRequest = false;
	private bool init = false;
	private bool m_DidRegisterDebug = false;
	private bool m_Plugged = true;
	#region Private Data
	/// <summary>
	/// Init, tick and reset delegates per action. A null delegate means TickAgent and ResetAgent
	/// fall back to the agent.
	/// </summary>
	private TickForward AIFStartAnimation = null;
	private TickForward ATFStartAnimation = null;
	private ResetForward ARFStartAnimation = null;
	private TickForward AIFEvadeTarget = null;
	private TickForward ATFEvadeTarget = null;
	private ResetForward ARFEvadeTarget = null;
	#endregion Private Data

	#region Node Data
	/// <summary>
	/// idx0 is the next child of the sequence and current0 its last result. The rst flags mark
	/// nodes ticked since their last reset, and the init flags ask a leaf to initialize.
	/// </summary>
	private int idx0 = 0;
	private BehaveResult current0 = BehaveResult.Success;
	private bool rst0 = false;
	private bool rst1 = false;
	private bool init1 = true;
	private bool rst2 = false;
	private bool init2 = true;

	#endregion

	#region Forward Declaration Management

	/// <summary>
	/// A known action id stores the delegate and returns true. Any other id stores nothing and
	/// returns false, as in SetTickForward and SetResetForward.
	/// </summary>
	public override bool SetInitForward(int id, TickForward init)
	{
		int objectCount = id;
		switch(objectCount)
		{
		
		case (int)BLBehaviourLibrary.ActionType.StartAnimationAction:
			AIFStartAnimation = init;
			break;

		
		case (int)BLBehaviourLibrary.ActionType.EvadeTargetAction:
			AIFEvadeTarget = init;
			break;

		default:
			return false;
		}
		return true;
	}

	public override bool SetTickForward(int id, TickForward tick)
	{
		int objectCount = id;
		switch(objectCount)
		{
		
		case (int)BLBehaviourLibrary.ActionType.StartAnimationAction:
			ATFStartAnimation = tick;
			break;

		
		case (int)BLBehaviourLibrary.ActionType.EvadeTargetAction:
			ATFEvadeTarget = tick;
			break;

		default:
			return false;
		}
		return true;
	}

	public override bool SetResetForward(int id, ResetForward reset)
	{
		int objectCount = id;
		switch(objectCount)
		{
		
		case (int)BLBehaviourLibrary.ActionType.StartAnimationAction:
			ARFStartAnimation = reset;
			break;

		
		case (int)BLBehaviourLibrary.ActionType.EvadeTargetAction:
			ARFEvadeTarget = reset;
			break;

		default:
			return false;
		}
		return true;
	}

	#endregion

	#region Custom TickAgent and ResetAgent functions

	/// <summary>
	/// With init set, the init forward runs, else the typed agent's Init method. A Failure there
	/// returns Failure without ticking, and for an untyped agent with no forward the init step is
	/// skipped. The tick then uses the tick forward, else the typed method, else the agent's
	/// generic Tick. An unknown id logs an error and returns Failure.
	/// </summary>
	public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter)
	{
		BehaveResult resultOfTick = BehaveResult.Success;
		activeID = id;
        this.init = init;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
	
		int objectCount = id;
		switch(objectCount)
		{
		
		case (int)BLBehaviourLibrary.ActionType.StartAnimationAction:
			if(init) 
			{
				if(AIFStartAnimation != null)
				{
					if(AIFStartAnimation(sender) == BehaveResult.Failure)
					{
						resultOfTick = BehaveResult.Failure;
						break;
					}
				}
				else
				{
					if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
					{
						if(((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitStartAnimationAction(sender) == BehaveResult.Failure)
						{
							resultOfTick = BehaveResult.Failure;
							break;
						}
					}
				}
				
			}
			if(ATFStartAnimation != null)
			{
				resultOfTick = ATFStartAnimation(sender);
				break;
			}
			if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
			{
				resultOfTick = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickStartAnimationAction(sender);
				break;
			}
			resultOfTick = sender.ActiveAgent.Tick(sender);
			break;
		case (int)BLBehaviourLibrary.ActionType.EvadeTargetAction:
			if(init) 
			{
				if(AIFEvadeTarget != null)
				{
					if(AIFEvadeTarget(sender) == BehaveResult.Failure)
					{
						resultOfTick = BehaveResult.Failure;
						break;
					}
				}
				else
				{
					if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
					{
						if(((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitEvadeTargetAction(sender) == BehaveResult.Failure)
						{
							resultOfTick = BehaveResult.Failure;
							break;
						}
					}
				}
				
			}
			if(ATFEvadeTarget != null)
			{
				resultOfTick = ATFEvadeTarget(sender);
				break;
			}
			if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
			{
				resultOfTick = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickEvadeTargetAction(sender);
				break;
			}
			resultOfTick = sender.ActiveAgent.Tick(sender);
			break;
		default:
			Resources.LogError(string.Format("Tree evaluation error: Invalid ID: {0}", id));
			resultOfTick = BehaveResult.Failure;
			break;
		}
		// Parameters are visible through ActiveStringParameter and ActiveFloatParameter only
		// during the dispatch above.
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0.00000f;
		// A debugger override, keyed by the action's enum name, replaces whatever result the
		// dispatch produced.
		if(BLBehaviourLibrary.IsAction(id))
		{
			string methodName = ((BLBehaviourLibrary.ActionType)id).ToString();
			if(Debugging.HasOverride(sender, methodName))
			{
				resultOfTick = Debugging.GetOverride(sender, methodName);
			}
		}
		return resultOfTick;
	}

	/// <summary>
	/// A reset forward returns early, so the generic agent Reset is skipped and only activeID is
	/// cleared, leaving the string and float parameters as set.
	/// </summary>
	public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter)
	{
		activeID = id;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		int objectCount = id;
		switch(objectCount)
		{
		
		case (int)BLBehaviourLibrary.ActionType.StartAnimationAction:
			if(ARFStartAnimation != null)
			{
				ARFStartAnimation(sender);
				activeID = -1;
				return;
			}
			// After the typed reset, the switch falls through to the generic Reset below, so a
			// typed agent gets both calls. Ids matching neither case get only the generic one.
			if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
			{
				((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetStartAnimationAction(sender);
				break;
			}
			break;
		
		case (int)BLBehaviourLibrary.ActionType.EvadeTargetAction:
			if(ARFEvadeTarget != null)
			{
				ARFEvadeTarget(sender);
				activeID = -1;
				return;
			}
			if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
			{
				((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetEvadeTargetAction(sender);
				break;
			}
			break;
		}
			sender.ActiveAgent.Reset(sender);
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0.00000f;
	}

	/// <summary>
	/// A null target is ignored. Otherwise the base overload looks up forwards for both actions by
	/// their names.
	/// </summary>
	public override void ReflectForwards(object target)
	{
		if(target == null) return;
		ReflectForwards(target, (int)BLBehaviourLibrary.ActionType.StartAnimationAction, "StartAnimationAction");
		ReflectForwards(target, (int)BLBehaviourLibrary.ActionType.EvadeTargetAction, "EvadeTargetAction");
	}

	#endregion
}
