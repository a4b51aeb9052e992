/*
 * Runs a two-step behaviour tree in which action 21 is ticked with the string parameter "run" and,
 * once it succeeds, action 7 is ticked with an empty string. Tick stores the agent and data for
 * the length of one call and hands control to Tick0, which picks Tick1 or Tick2 by idx0. Each of
 * those calls back into sender.TickAgent, which sends an action ID to a registered delegate, to a
 * BABehaviourLibrary_BehaviourImpl method, or to the agent's own Tick. The rst flags make each
 * Reset method act only on nodes ticked since their last reset. A Reset that arrives while a tick
 * is running is held back until the tick ends.
 */
using Behave.Runtime;
using System;

public class BTBehaviourLibraryT28 : Tree
{
	private float activeFloatParameter;
	private Behave.Runtime.IAgent activeAgent;
	private object activeData;
	private Tree activeReferenceTree;
	private float lastTickTime;
	/// <summary>
	/// Both the LastTickedAction and LastTickedDecorator setters write this field, so it holds
	/// whichever of the two was set most recently.
	/// </summary>
	private int lastTicked;
	/// <summary>
	/// True only while Tick runs; Reset reads it to decide whether to defer.
	/// </summary>
	private bool tickActive;
	private bool resetRequest;
	private bool init;
	private bool m_DidRegisterDebug;
	/// <summary>
	/// While true, the next TickAgent call for that action passes init = true, so its init delegate
	/// or Init method runs first.
	/// </summary>
	private bool init1 = true;
	private bool init2 = true;
	/// <summary>
	/// Set when the matching node is ticked and cleared by its Reset method, so a reset of a node
	/// that never ran does nothing.
	/// </summary>
	private bool rst0;
	private bool rst1;
	private bool rst2;
	/// <summary>
	/// Position in the sequence: 0 ticks action 21 through Tick1, and 1 ticks action 7 through
	/// Tick2.
	/// </summary>
	private int idx0;
	/// <summary>
	/// The AIF, ATF and ARF delegates are the init, tick and reset forwards set by action ID; while
	/// one is null, TickAgent and ResetAgent fall back to the agent implementation.
	/// </summary>
	private TickForward AIFStartAnimation;
	private TickForward ATFStartAnimation;
	private ResetForward ARFStartAnimation;
	private TickForward AIFEvadeTarget;
	private TickForward ATFEvadeTarget;
	private ResetForward ARFEvadeTarget;

	private int activeComponent = -1;
	private int activeID = -1;
	private string activeStringParameter = string.Empty;
	private BLBehaviourLibrary.ContextType activeContext = BLBehaviourLibrary.ContextType.Unknown;
	private BLBehaviourLibrary.ActionType lastTickedAction = BLBehaviourLibrary.ActionType.Unknown;
	private BLBehaviourLibrary.DecoratorType lastTickedDecorator = BLBehaviourLibrary.DecoratorType.Unknown;
	private bool m_Plugged = true;

	/// <summary>
	/// Only initialises the runtime and does not register with the debugger, so m_DidRegisterDebug
	/// stays false and SetActiveComponent never calls Debugging.Update.
	/// </summary>
	internal BTBehaviourLibraryT28()
	{
		global::Behave.Runtime.Core.Init();
	}
	internal BTBehaviourLibraryT28(global::Behave.Runtime.IAgent agent)
		: this(agent, true)
	{
	}

	internal BTBehaviourLibraryT28(global::Behave.Runtime.IAgent agent, bool reflectAgent)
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

		global::Behave.Runtime.Core.Init();

		global::Behave.Debugger.Debugging.Register(this, agent);
		// Lets SetActiveComponent push updates to the debugger from now on.
		m_DidRegisterDebug = true;

		Init(agent);
		// The BABehaviourLibrary_BehaviourImpl constructor passes false, because TickAgent already
		// calls that type's Init, Tick and Reset methods when no delegate is set.
		if (reflectAgent)
		{
			ReflectForwards(agent);
		}
	}

	internal BTBehaviourLibraryT28(global::BABehaviourLibrary_BehaviourImpl agent)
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
		get { return "MOB/SkeletonsEvade"; }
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

	~BTBehaviourLibraryT28()
	{
		global::Behave.Debugger.Debugging.Unregister(this);
	}

	public override byte[] AssetData
	{
		// 28 selects this tree's entry in the library's asset data.
		get { return BLBehaviourLibrary.TreeAssetData((BLBehaviourLibrary.Tree)28, this); }
	}

	public override bool Plugged
	{
		get { return m_Plugged; }
		set { m_Plugged = value; }
	}

	/// <summary>
	/// Records which node is running (0 for the sequence, 1 and 2 for its children) and, when
	/// registered, refreshes the debugger.
	/// </summary>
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
	/// Agent and data are visible through ActiveAgent and ActiveData only during Tick0. A Reset
	/// requested inside Tick0 then runs here with the same arguments.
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
    // Resetting in the middle of a tick would clear state that Tick0 is still using, so the
    // request is only flagged for Tick to carry out.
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
    /// Init runs only when init is true. A Failure from the init step skips the tick and returns
    /// Failure. With no init delegate and an agent of another type, init is skipped silently. For
    /// the tick itself the delegate wins, then the implementation's method, then the agent's
    /// generic Tick. IDs other than 21 and 7 log an error and fail.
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

			
#region EvadeTargetAction

			case 7:
			
			if (init)
			{
				if (AIFEvadeTarget != null)
				{
					if (AIFEvadeTarget(sender) == BehaveResult.Failure)
					{
						result = BehaveResult.Failure;
						break;
					}
				}
				else if (sender.ActiveAgent is global::BABehaviourLibrary_BehaviourImpl)
				{
					var agentActionImpl = (global::BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent;
					if (agentActionImpl.InitEvadeTargetAction(sender) == BehaveResult.Failure)
					{
						result = BehaveResult.Failure;
						break;
					}
				}
			}
			
			if (ATFEvadeTarget != null)
			{
				result = ATFEvadeTarget(sender);
			}
			else if (sender.ActiveAgent is global::BABehaviourLibrary_BehaviourImpl)
			{
				var agentActionImpl = (global::BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent;
				result = agentActionImpl.TickEvadeTargetAction(sender);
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
	/// When a reset delegate is set, it is the only thing called: the method returns early without
	/// calling the agent's generic Reset and leaves the string and float parameters set. Any other
	/// ID, known or not, ends with sender.ActiveAgent.Reset.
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

				
#region EvadeTargetAction

				case 7:
				if (ARFEvadeTarget != null) {
					ARFEvadeTarget(sender);
					activeID = -1;
					return;
				}
				else if (sender.ActiveAgent is global::BABehaviourLibrary_BehaviourImpl)
				{
					var agentActionImpl = (global::BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent;
					agentActionImpl.ResetEvadeTargetAction(sender);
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
	/// Stores the delegate only for IDs 21 and 7 and returns false for any other ID. SetTickForward
	/// and SetResetForward follow the same rule.
	/// </summary>
	public override bool SetInitForward(int id, TickForward init)
	{
		switch (id)
		{
			
#region StartAnimationAction

		case 21:
			AIFStartAnimation = init; break;
#endregion

			
#region EvadeTargetAction

		case 7:
			AIFEvadeTarget = init; break;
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

			
#region EvadeTargetAction

		case 7:
			ATFEvadeTarget = tick; break;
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

			
#region EvadeTargetAction

		case 7:
			ARFEvadeTarget = reset; break;
#endregion

			
			default:
				return false;
		}

		return true;
	}

	/// <summary>
	/// Binds forwards by action name for both actions; a null target binds nothing.
	/// </summary>
	public override void ReflectForwards(object target)
	{
		if (target != null)
		{
			base.ReflectForwards(target, 21, "StartAnimationAction");
			base.ReflectForwards(target, 7, "EvadeTargetAction");
		}
	}

	/// <summary>
	/// A child's Success moves idx0 on but returns Running, so the next child starts on the
	/// following tick. Trace: idx0 = 0 and Tick1 succeeds, so idx0 becomes 1 and the result is
	/// Running. On a later tick Tick2 succeeds, so idx0 becomes 2, which is 2 or more, and the
	/// sequence resets and returns Success. A Failure from either child resets everything and
	/// fails.
	/// </summary>
	private BehaveResult Tick0(Tree sender)
	{
		rst0 = true;

		SetActiveComponent(0);

		// Debug break
		if (Behave.Debugger.Debugging.ShouldBreak(this, 0))
		{
			bool wasPlugged = sender.Plugged;
			sender.Plugged = false;
			if (wasPlugged) return BehaveResult.Running;
		}

		BehaveResult result;

		switch (idx0)
		{
				case 0: result = Tick1(sender); break;
				case 1: result = Tick2(sender); break;

			// An idx0 outside 0 and 1 is treated as a finished sequence: reset, then Success.
			default:
				Reset0(sender);
				return BehaveResult.Success;
		}

		switch (result)
		{
			case BehaveResult.Success:
				idx0++;
				if (idx0 >= 2)
				{
					Reset0(sender);
					return BehaveResult.Success;
				}
				return BehaveResult.Running;
			case BehaveResult.Failure:
				Reset0(sender);
				return BehaveResult.Failure;
		}

		return BehaveResult.Running;
	}

	private void Reset0(Tree sender)
	{
		// Resets idx0 and both children only if this node was ticked since its last reset.
		if (!rst0) return;

		idx0 = 0;
		Reset1(sender);
		Reset2(sender);

		rst0 = false;
	}

	/// <summary>
	/// After a Running result init1 becomes false, so action 21 is initialised only on the first
	/// tick of each run. Success or Failure resets the node, and init1 becomes true again.
	/// </summary>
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
		var result_1 = sender.TickAgent(21, init1, sender, (string)"run", (float)0);
		// Set after TickAgent returns, so during the action's own tick the previously ticked
		// action is still recorded.
		sender.LastTickedAction = 21;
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
		// Skipped when Tick1 has not run since the last reset, so the agent's reset for action 21
		// is not repeated.
		if (!rst1) return;

		init1 = true;
		sender.ResetAgent(21, sender, (string)"run", (float)0);

		rst1 = false;
	}



	/// <summary>
	/// Same pattern as Tick1, for action 7 with an empty string parameter and init2.
	/// </summary>
	private BehaveResult Tick2(Tree sender)
	{
		rst2 = true;

		SetActiveComponent(2);

		// Debug break
		if (Behave.Debugger.Debugging.ShouldBreak(this, 2))
		{
			bool wasPlugged = sender.Plugged;
			sender.Plugged = false;
			if (wasPlugged) return BehaveResult.Running;
		}

		// action() -> sender
		var result_2 = sender.TickAgent(7, init2, sender, string.Empty, (float)0);
		sender.LastTickedAction = 7;
		init2 = (result_2 == BehaveResult.Running) ? false : true;

		if (result_2 == BehaveResult.Success) {
			Reset2(sender);
			return BehaveResult.Success;
		}
		if (result_2 == BehaveResult.Failure) {
			Reset2(sender);
			return BehaveResult.Failure;
		}

		return BehaveResult.Running;
	}

	private void Reset2(Tree sender)
	{
		// Restores init2 and resets action 7 through the sender, but only when Tick2 has run since
		// the last reset.
		if (!rst2) return;

		init2 = true;
		sender.ResetAgent(7, sender, string.Empty, (float)0);

		rst2 = false;
	}



}
