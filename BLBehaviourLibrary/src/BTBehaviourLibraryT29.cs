/*
 * Runs a one-node behaviour tree that ticks action 21 with the string parameter "gethit" and
 * passes its result straight up. Tick keeps the agent and data only for the call, and Tick0 hands
 * control to Tick1. Tick1 calls sender.TickAgent, which tries an init or tick delegate first, then
 * the BABehaviourLibrary_BehaviourImpl method, then the agent's generic Tick. The root and the
 * action reset themselves once the action succeeds or fails. A Reset that arrives mid-tick is
 * deferred through resetRequest.
 */
using Behave.Runtime;
using System;

public class BTBehaviourLibraryT29 : Tree
{
	private float activeFloatParameter;
	private Behave.Runtime.IAgent activeAgent;
	private object activeData;
	private Tree activeReferenceTree;
	private float lastTickTime;
	private int lastTicked;
	private bool tickActive;
	private bool resetRequest;
	private bool init;
	private bool m_DidRegisterDebug;
	/// <summary>
	/// Has no initialiser; the constructor sets it to true so the first tick of action 21 runs its
	/// init step.
	/// </summary>
	private bool init1;
	private bool rst0;
	private bool rst1;
	private TickForward AIFStartAnimation;
	private TickForward ATFStartAnimation;
	private ResetForward ARFStartAnimation;

	/// <summary>
	/// These fields have no initialisers; the two-argument constructor, which every constructor
	/// goes through, sets each of them.
	/// </summary>
	private int activeComponent;
	private int activeID;
	private string activeStringParameter;
	private BLBehaviourLibrary.ContextType activeContext;
	private BLBehaviourLibrary.ActionType lastTickedAction;
	private BLBehaviourLibrary.DecoratorType lastTickedDecorator;
	private bool m_Plugged;

	internal BTBehaviourLibraryT29(global::Behave.Runtime.IAgent agent)
		: this(agent, true)
	{
	}

	/// <summary>
	/// Registers with the debugger before Init and optionally binds forwards from the agent; no
	/// constructor here skips registration.
	/// </summary>
	internal BTBehaviourLibraryT29(global::Behave.Runtime.IAgent agent, bool reflectAgent)
	{
		activeComponent = -1;
		activeID = -1;
		activeStringParameter = string.Empty;
		activeContext = BLBehaviourLibrary.ContextType.Unknown;
		lastTickedAction = BLBehaviourLibrary.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibrary.DecoratorType.Unknown;
		m_Plugged = true;
		init1 = true;

		global::Behave.Runtime.Core.Init();

		global::Behave.Debugger.Debugging.Register(this, agent);
		m_DidRegisterDebug = true;

		Init(agent);
		if (reflectAgent)
		{
			ReflectForwards(agent);
		}
	}

	/// <summary>
	/// Passes false because TickAgent and ResetAgent call BABehaviourLibrary_BehaviourImpl methods
	/// directly when no delegate is set.
	/// </summary>
	internal BTBehaviourLibraryT29(global::BABehaviourLibrary_BehaviourImpl agent)
		: this(agent, false)
	{
	}

	public override Type LibraryActions
	{
		get { return typeof(BLBehaviourLibrary.ActionType); }
	}

	public override int ActiveContext
	{
		set { activeContext = (BLBehaviourLibrary.ContextType)value; }
	}

	public override float Frequency
	{
		get { return (float)1; }
	}

	public override string ActiveStringParameter
	{
		get { return activeStringParameter; }
	}

	public override float ActiveFloatParameter
	{
		get { return activeFloatParameter; }
	}

	public override global::Behave.Runtime.IAgent ActiveAgent
	{
		get { return activeAgent; }
	}

	public override object ActiveData
	{
		get { return activeData; }
	}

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
			lastTickedDecorator = (BLBehaviourLibrary.DecoratorType)value;
			lastTicked = (int)lastTickedDecorator;

		}
	}

	public override string Name
	{
		get { return "MOB/SkeletonsHit"; }
	}

	public override string ToString()
	{
		return Name; 
		
	}
	public override int ActiveComponent
	{
		get { return activeComponent; }
	}

	public override Tree ActiveReferenceTree
	{
		get { return activeReferenceTree; }
	}

	~BTBehaviourLibraryT29()
	{
		global::Behave.Debugger.Debugging.Unregister(this);
	}

	public override byte[] AssetData
	{
		// 29 selects this tree's entry in the library's asset data.
		get { return BLBehaviourLibrary.TreeAssetData((BLBehaviourLibrary.Tree)29, this); }
	}

	public override bool Plugged
	{
		get { return m_Plugged; }
		set { m_Plugged = value; }
	}

	private void SetActiveComponent(int id)
	{
		activeComponent = id;
		activeReferenceTree = null;
		if (activeReferenceTree != null && activeReferenceTree.ID == 0)
		{
			global::Behave.Debugger.Debugging.RegisterReferenceTree(activeReferenceTree);
		}
		if (m_DidRegisterDebug)
		{
			global::Behave.Debugger.Debugging.Update(this);
		}
	}

	/// <summary>
	/// A Reset called from inside Tick0 only sets resetRequest; it is carried out here after
	/// tickActive is cleared.
	/// </summary>
	public override BehaveResult Tick(global::Behave.Runtime.IAgent agent, Tree sender, object data)
	{
		tickActive = true;
		activeAgent = agent;
		activeData = data;
		lastTickTime = Resources.Time;
		BehaveResult result = Tick0(sender);

		activeData = null;
		activeAgent = null;
		tickActive = false;
		if (resetRequest) Reset(agent, sender, data);

		return result;
        
	}

public override void Reset(global::Behave.Runtime.IAgent agent, Tree sender, object data)
    {
    // Defers the reset so Tick0's state is not cleared while it is still in use.
    if (tickActive) {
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
    /// Only ID 21 is handled. When init is true, an init Failure returns Failure without ticking.
    /// Any other ID logs an error and fails, and a debugger override may still replace the result
    /// afterwards.
    /// </summary>
    public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter)
	{
		BehaveResult result = BehaveResult.Running;

		activeID = id;
		this.init = init;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		
		switch (id)
		{
			
#region StartAnimationAction

			case 21:
			
			if (init)
			{
				if (AIFStartAnimation != null)
				{
					if (AIFStartAnimation(sender) == BehaveResult.Failure)
					{
						result = BehaveResult.Failure;
						break;
					}
				}
				else if (sender.ActiveAgent is global::BABehaviourLibrary_BehaviourImpl)
				{
					var agentActionImpl = (global::BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent;
					if (agentActionImpl.InitStartAnimationAction(sender) == BehaveResult.Failure)
					{
						result = BehaveResult.Failure;
						break;
					}
				}
			}
			
			if (ATFStartAnimation != null)
			{
				result = ATFStartAnimation(sender);
			}
			else if (sender.ActiveAgent is global::BABehaviourLibrary_BehaviourImpl)
			{
				var agentActionImpl = (global::BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent;
				result = agentActionImpl.TickStartAnimationAction(sender);
			}
			else
			{
				result = sender.ActiveAgent.Tick(sender);
			}
			
			break;
#endregion

			
			default:
				global::Behave.Runtime.Resources.LogError("Tree evaluation error: Invalid ID: " + id);
				result = BehaveResult.Failure;
				break;
		}

		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = (float)0f;
		
		// check only after completing our current work (as the graph might evaluate assets)
		if (BLBehaviourLibrary.IsAction(id))
		{
			string actionName = ((BLBehaviourLibrary.ActionType)id).ToString();
			if (global::Behave.Debugger.Debugging.HasOverride(sender, actionName))
			{
				result = global::Behave.Debugger.Debugging.GetOverride(sender, actionName);
			}
		}
		
		return result;
	}

	/// <summary>
	/// For ID 21 with a reset delegate, only that delegate runs and the method returns early.
	/// Otherwise the implementation's reset, if there is one, runs, followed by the agent's generic
	/// Reset, and then the parameters are cleared.
	/// </summary>
	public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter)
	{
		activeID = id;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		
			switch (id)
			{
				
#region StartAnimationAction

				case 21:
				if (ARFStartAnimation != null) {
					ARFStartAnimation(sender);
					activeID = -1;
					return;
				}
				else if (sender.ActiveAgent is global::BABehaviourLibrary_BehaviourImpl)
				{
					var agentActionImpl = (global::BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent;
					agentActionImpl.ResetStartAnimationAction(sender);
				}
				break;
#endregion

				
			}
			sender.ActiveAgent.Reset(sender);

		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = (float)0;
		
	}
	/// <summary>
	/// Accepts only ID 21; for any other ID nothing is stored and false is returned.
	/// </summary>
	public override bool SetInitForward(int id, TickForward init)
	{
		switch (id)
		{
			
#region StartAnimationAction

		case 21:
			AIFStartAnimation = init; break;
#endregion

			
			default:
				return false;
		}

		return true;
	}

	public override bool SetTickForward(int id, TickForward tick)
	{
		switch (id)
		{
			
#region StartAnimationAction

		case 21:
			ATFStartAnimation = tick; break;
#endregion

			
			default:
				return false;
		}

		return true;
	}

	public override bool SetResetForward(int id, ResetForward reset)
	{
		switch (id)
		{
			
#region StartAnimationAction

		case 21:
			ARFStartAnimation = reset; break;
#endregion

			
			default:
				return false;
		}

		return true;
	}

	public override void ReflectForwards(object target)
	{
		// A null target binds no forwards.
		if (target != null)
		{
			base.ReflectForwards(target, 21, "StartAnimationAction");
		}
	}

	/// <summary>
	/// Passes the child's result through: Success or Failure also resets the tree, while Running
	/// leaves the action's init step skipped on the next tick.
	/// </summary>
	private BehaveResult Tick0(Tree sender)
	{
		rst0 = true;

		SetActiveComponent(0);

		// Debug break
		if (Behave.Debugger.Debugging.ShouldBreak(this, 0))
		{
			// Pauses with Running only the first time the sender is unplugged; while it stays
			// unplugged, the action is still ticked.
			bool wasPlugged = sender.Plugged;
			sender.Plugged = false;
			if (wasPlugged) return BehaveResult.Running;
		}

		var result_0 = Tick1(sender);

		switch (result_0)
		{
			case BehaveResult.Success:
				Reset0(sender);
				return BehaveResult.Success;
			case BehaveResult.Failure:
				Reset0(sender);
				return BehaveResult.Failure;
		}

		return BehaveResult.Running;
	}

	private void Reset0(Tree sender)
	{
		// Does nothing unless Tick0 has run since the last reset.
		if (!rst0) return;

		Reset1(sender);

		rst0 = false;
	}

	private BehaveResult Tick1(Tree sender)
	{
		rst1 = true;

		SetActiveComponent(1);

		// Debug break
		if (Behave.Debugger.Debugging.ShouldBreak(this, 1))
		{
			bool wasPlugged = sender.Plugged;
			sender.Plugged = false;
			if (wasPlugged) return BehaveResult.Running;
		}

		// action() -> sender
		var result_1 = sender.TickAgent(21, init1, sender, (string)"gethit", (float)0);
		sender.LastTickedAction = 21;
		// Running clears init1 so the action is initialised once per run; other results set it
		// back to true.
		init1 = (result_1 == BehaveResult.Running) ? false : true;

		if (result_1 == BehaveResult.Success) {
			Reset1(sender);
			return BehaveResult.Success;
		}
		if (result_1 == BehaveResult.Failure) {
			Reset1(sender);
			return BehaveResult.Failure;
		}

		return BehaveResult.Running;
	}

	private void Reset1(Tree sender)
	{
		// Restores init1 and resets action 21 only if Tick1 has run since the last reset.
		if (!rst1) return;

		init1 = true;
		sender.ResetAgent(21, sender, (string)"gethit", (float)0);

		rst1 = false;
	}



}
