/*
 * Runs a fixed behaviour tree by hand, node by node: Tick stores the agent and data, then walks
 * nodes 0 to 10 through the TickN methods. Each TickN method marks itself as the active component,
 * then either steps through its children by index or calls TickAgent for an action. TickAgent maps
 * an action ID to an init step and a tick step. It prefers delegates installed by the Set*Forward
 * methods or ReflectForwards, then methods on an agent of type BABehaviourLibrary_BehaviourImpl
 * (an Impl agent), then the agent's generic Tick. ResetN methods mirror the TickN methods: they
 * clear child indices and init flags, and call ResetAgent only for nodes ticked since their last
 * reset. Node state lives in per-node fields, so the position in the tree carries over between
 * Tick calls while children return Running.
 */
using System;
using Behave.Runtime;
using Behave.Debugger;

public class BTBehaviourLibraryT21 : Behave.Runtime.Tree
{
	/// <summary>
	/// Number of the node most recently entered through SetActiveComponent, from 0 to 10; it stays
	/// -1 until the first tick.
	/// </summary>
	private int activeComponent = -1;
	private float activeFloatParameter;
	/// <summary>
	/// Action ID being dispatched by TickAgent or ResetAgent; it is set back to -1 when the call
	/// finishes, so it holds a real ID only during dispatch.
	/// </summary>
	private int activeID = -1;
	private IAgent activeAgent;
	private object activeData;
	private string activeStringParameter = string.Empty;
	private Tree activeReferenceTree;
	private BLBehaviourLibrary.ContextType activeContext = BLBehaviourLibrary.ContextType.Unknown;
	private BLBehaviourLibrary.ActionType lastTickedAction = BLBehaviourLibrary.ActionType.Unknown;
	private BLBehaviourLibrary.DecoratorType lastTickedDecorator = BLBehaviourLibrary.DecoratorType.Unknown;
	private float lastTickTime;

	/// <summary>
	/// Shared by the LastTickedAction and LastTickedDecorator setters, so it holds whichever of the
	/// two was set last, as an int.
	/// </summary>
	private int lastTicked;
	private bool m_Plugged = true;
	/// <summary>
	/// True only while Tick is running Tick0; Reset checks it to defer a reset requested from
	/// inside a tick.
	/// </summary>
	private bool tickActive;
	/// <summary>
	/// Set by a Reset that arrives during a tick; Tick runs the deferred Reset right after the walk
	/// ends.
	/// </summary>
	private bool resetRequest;
	private bool init;

	/// <summary>
	/// One flag per node, named by node number. Each starts true, turns false while its node
	/// returns Running, and turns true again when the node finishes or is reset. So a leaf passes
	/// init true to TickAgent only on the first tick of each run, and init6 makes the selector
	/// choose a child only on entry.
	/// </summary>
	private bool init2 = true;
	private bool init3 = true;
	private bool init5 = true;
	private bool init6 = true;
	private bool init7 = true;
	private bool init8 = true;
	private bool init9 = true;
	private bool init10 = true;

	// For Debug Purpose
	private bool m_DidRegisterDebug = false;

	/// <summary>
	/// Per-action forwards: AIF delegates run on the first tick of an action, ATF on every tick and
	/// ARF on reset. Each stays null until a Set*Forward method assigns it, and a null one falls
	/// back to the agent methods in TickAgent and ResetAgent.
	/// </summary>
	private TickForward AIFStop;
	private TickForward ATFStop;
	private ResetForward ARFStop;
	private TickForward AIFWait;
	private TickForward ATFWait;
	private ResetForward ARFWait;
	private TickForward AIFStartAnimation;
	private TickForward ATFStartAnimation;
	private ResetForward ARFStartAnimation;
	private TickForward AIFSeekTarget;
	private TickForward ATFSeekTarget;
	private ResetForward ARFSeekTarget;
	private TickForward AIFAttack;
	private TickForward ATFAttack;
	private ResetForward ARFAttack;

	/// <summary>
	/// Builds the tree without an agent and without debug registration, so SetActiveComponent never
	/// calls Debugging.Update for this instance.
	/// </summary>
	internal BTBehaviourLibraryT21() : base()
	{
		Core.Init();
	}

	/// <summary>
	/// Registers with the debugger before base.Init and sets m_DidRegisterDebug, so each later node
	/// entry is reported through Debugging.Update.
	/// </summary>
	internal BTBehaviourLibraryT21(IAgent agent, bool reflectAgent) : base()
	{
		Core.Init();

		// For Debugging
		Debugging.Register(this, agent);
		m_DidRegisterDebug = true;

		base.Init(agent);

		// It's a good to reflect tick and reset forwards in
		// custom agents that inherit from BABehaviourLibrary
		if (reflectAgent)
			ReflectForwards(agent);
	}

	internal BTBehaviourLibraryT21(IAgent agent) : this(agent, true)
	{
	}

	/// <summary>
	/// An Impl agent is not reflected; when no forward delegate is set, TickAgent and ResetAgent
	/// reach its typed Init, Tick and Reset methods directly.
	/// </summary>
	internal BTBehaviourLibraryT21(BABehaviourLibrary_BehaviourImpl agent): this((IAgent)agent, false)
	{
	}

	// Implementation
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
			this.activeContext = (BLBehaviourLibrary.ContextType)value;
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
			return this.activeStringParameter;
		}
	}

	public override float ActiveFloatParameter
	{
		get
		{
			return this.activeFloatParameter;
		}
	}

	public override IAgent ActiveAgent
	{
		get
		{
			return this.activeAgent;
		}
	}

	public override object ActiveData
	{
		get
		{
			return this.activeData;
		}
	}

	/// <summary>
	/// The int is cast to the action enum, then stored back as an int in lastTicked, replacing any
	/// decorator value held there.
	/// </summary>
	public override int LastTickedAction
	{
		set
		{
			this.lastTickedAction = (BLBehaviourLibrary.ActionType)value;
			this.lastTicked = (int)this.lastTickedAction;
		}
	}

	public override int LastTickedDecorator
	{
		set
		{
			this.lastTickedDecorator = (BLBehaviourLibrary.DecoratorType)value;
			this.lastTicked = (int)this.lastTickedDecorator;
		}
	}

	public override string Name
	{
		get
		{
			return "MOB/InsectChase";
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
			return this.activeComponent;
		}
	}

	public override Tree ActiveReferenceTree
	{
		get
		{
			return this.activeReferenceTree;
		}
	}

	/// <summary>
	/// Unregisters even when the parameterless constructor never called Debugging.Register.
	/// </summary>
	~BTBehaviourLibraryT21()
	{
		Debugging.Unregister(this);
	}

	public override byte[] AssetData
	{
		get
		{
			return BLBehaviourLibrary.TreeAssetData(21, this);
		}
	}

	/// <summary>
	/// Each TickN debug guard reads and clears Plugged on the sender tree.
	/// </summary>
	public override bool Plugged
	{
		get
		{
			return this.m_Plugged;
		}
		set
		{
			this.m_Plugged = value;
		}
	}


	/// <summary>
	/// Records the node being entered; for an instance built with an agent, it also reports the
	/// change to the debugger.
	/// </summary>
	private void SetActiveComponent(int id)
	{
		activeComponent = id;
		activeReferenceTree = null;
		// For Debug Purpose
		if (activeReferenceTree != null && activeReferenceTree.ID == 0)
		{
			Debugging.RegisterReferenceTree(activeReferenceTree);
		}
		if (m_DidRegisterDebug)
		{
			Debugging.Update(this);
		}
	}

	/// <summary>
	/// Binds agent and data for one walk from the root, then clears them. A Reset called during the
	/// walk only sets resetRequest, and it is carried out here after tickActive drops, with the
	/// same agent, sender and data. The tick's result is still returned unchanged.
	/// </summary>
	public override BehaveResult Tick(IAgent agent, Tree sender, object data)
	{
		tickActive = true;
		activeAgent = agent;
		activeData = data;
		lastTickTime = Resources.Time;
		var result = Tick0(sender);
		this.activeData = null;
		this.activeAgent = null;
		this.tickActive = false;
		if (resetRequest)
		{
			Reset(agent, sender, data);
		}
		return result;
	}

	/// <summary>
	/// While a tick is in progress the reset is deferred; otherwise Reset0 unwinds every node
	/// ticked since its last reset. The last-ticked enums and the context are assigned directly
	/// rather than through the setters, so lastTicked keeps its previous value.
	/// </summary>
	public override void Reset(IAgent agent, Tree sender, object data)
	{
		if (tickActive)
		{
			resetRequest = true;
			return;
		}
		resetRequest = false;
		activeAgent = agent;
		activeData = data;
		Reset0(sender);
		this.activeData = null;
		this.activeAgent = null;
		lastTickedAction = BLBehaviourLibrary.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibrary.DecoratorType.Unknown;
		activeContext = BLBehaviourLibrary.ContextType.Unknown;
	}

	/// <summary>
	/// Runs one action by ID. With init true the init step runs first: the init forward if set,
	/// otherwise the Impl agent's Init method, and if it returns Running the tick step is skipped
	/// for this call. The tick step then uses the tick forward, else the Impl agent's Tick method,
	/// else the agent's generic Tick. Example: ID 21 with init true and no forwards on an Impl
	/// agent calls InitStartAnimationAction; if that returns Success, TickStartAnimationAction's
	/// result is returned.
	/// </summary>
	public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter)
	{
		BehaveResult result = BehaveResult.Success;
		activeID = id;
		this.init = init;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		
		switch (id)
		{
			#region SeekTargetAction
			case 18:
			{
				if (init)
				{
					// An installed init forward replaces the Impl init, so the Impl method is not
					// also called; the other four cases follow the same order.
					if (AIFSeekTarget != null)
					{
						if (AIFSeekTarget((Tree)sender) == BehaveResult.Running)
						{
							result = BehaveResult.Running;
							break;
						}
					}
					else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
					{
						if (((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitSeekTargetAction((Tree)sender) == BehaveResult.Running)
						{
							result = BehaveResult.Running;
							break;
						}
					}
				}
				if (ATFSeekTarget != null)
				{
					result = ATFSeekTarget((Tree)sender);
					break;
				}
				// if agent defined forward methods are used
				// no Impl forward is needed
				if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
				{
					result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickSeekTargetAction((Tree)sender);
					break;
				}
				// With neither a tick forward nor an Impl agent, the agent's generic Tick decides
				// the result.
				result = sender.ActiveAgent.Tick(sender);
				break;
			}
			#endregion
			#region AttackAction
			case 2:
			{
				if (init)
				{
					if (AIFAttack != null)
					{
						if (AIFAttack((Tree)sender) == BehaveResult.Running)
						{
							result = BehaveResult.Running;
							break;
						}
					}
					else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
					{
						if (((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitAttackAction((Tree)sender) == BehaveResult.Running)
						{
							result = BehaveResult.Running;
							break;
						}
					}
				}
				if (ATFAttack != null)
				{
					result = ATFAttack((Tree)sender);
					break;
				}
				// if agent defined forward methods are used
				// no Impl forward is needed
				if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
				{
					result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickAttackAction((Tree)sender);
					break;
				}
				result = sender.ActiveAgent.Tick(sender);
				break;
			}
			#endregion
			#region StartAnimationAction
			case 21:
			{
				if (init)
				{
					if (AIFStartAnimation != null)
					{
						if (AIFStartAnimation((Tree)sender) == BehaveResult.Running)
						{
							result = BehaveResult.Running;
							break;
						}
					}
					else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
					{
						if (((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitStartAnimationAction((Tree)sender) == BehaveResult.Running)
						{
							result = BehaveResult.Running;
							break;
						}
					}
				}
				if (ATFStartAnimation != null)
				{
					result = ATFStartAnimation((Tree)sender);
					break;
				}
				// if agent defined forward methods are used
				// no Impl forward is needed
				if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
				{
					result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickStartAnimationAction((Tree)sender);
					break;
				}
				result = sender.ActiveAgent.Tick(sender);
				break;
			}
			#endregion
			#region StopAction
			case 23:
			{
				if (init)
				{
					if (AIFStop != null)
					{
						if (AIFStop((Tree)sender) == BehaveResult.Running)
						{
							result = BehaveResult.Running;
							break;
						}
					}
					else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
					{
						if (((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitStopAction((Tree)sender) == BehaveResult.Running)
						{
							result = BehaveResult.Running;
							break;
						}
					}
				}
				if (ATFStop != null)
				{
					result = ATFStop((Tree)sender);
					break;
				}
				// if agent defined forward methods are used
				// no Impl forward is needed
				if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
				{
					result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickStopAction((Tree)sender);
					break;
				}
				result = sender.ActiveAgent.Tick(sender);
				break;
			}
			#endregion
			#region WaitAction
			case 26:
			{
				if (init)
				{
					if (AIFWait != null)
					{
						if (AIFWait((Tree)sender) == BehaveResult.Running)
						{
							result = BehaveResult.Running;
							break;
						}
					}
					else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
					{
						if (((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitWaitAction((Tree)sender) == BehaveResult.Running)
						{
							result = BehaveResult.Running;
							break;
						}
					}
				}
				if (ATFWait != null)
				{
					result = ATFWait((Tree)sender);
					break;
				}
				// if agent defined forward methods are used
				// no Impl forward is needed
				if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
				{
					result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickWaitAction((Tree)sender);
					break;
				}
				result = sender.ActiveAgent.Tick(sender);
				break;
			}
			#endregion
			// Any ID outside the five actions logs the ID and fails the node.
			default:
				Resources.LogError("Tree evaluation error: Invalid ID: " + id);
				result = BehaveResult.Failure;
				break;
		}
		// Parameters are cleared before the debug override check, so handlers see them only during
		// dispatch.
		this.activeID = -1;
		this.activeStringParameter = string.Empty;
		this.activeFloatParameter = 0f;
		string executingActionName;
		// For an action ID, a debugger override registered under the action's enum name replaces
		// whatever result the handlers produced.
		if (BLBehaviourLibrary.IsAction(id))
		{
			executingActionName = ((BLBehaviourLibrary.ActionType)id).ToString();
			if (Debugging.HasOverride(sender, executingActionName))
			{
				result = Debugging.GetOverride(sender, executingActionName);
			}
		}
		return result;
	}

	/// <summary>
	/// Resets one action by ID, with the same parameters its tick used. When a reset forward is set
	/// it is the only handler called: the method returns early, skipping the generic agent Reset
	/// and leaving the string and float parameters in place. Without one, an Impl agent's typed
	/// Reset runs, and then the agent's generic Reset runs for every ID, unknown ones included.
	/// </summary>
	public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter)
	{
		this.activeID = id;
		this.activeStringParameter = stringParameter;
		this.activeFloatParameter = floatParameter;
		switch (id)
		{
			#region B0
			case 18:
			{
				if (ARFSeekTarget != null)
				{
					ARFSeekTarget((Tree)sender);
					activeID = -1;
					return;
				}
				if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
				{
					((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetSeekTargetAction((Tree)sender);
				}
				break;
			}
			#endregion
			#region B2
			case 2:
			{
				if (ARFAttack != null)
				{
					ARFAttack((Tree)sender);
					activeID = -1;
					return;
				}
				if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
				{
					((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetAttackAction((Tree)sender);
				}
				break;
			}
			#endregion
			#region B21
			case 21:
			{
				if (ARFStartAnimation != null)
				{
					ARFStartAnimation((Tree)sender);
					activeID = -1;
					return;
				}
				if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
				{
					((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetStartAnimationAction((Tree)sender);
				}
				break;
			}
			#endregion
			#region B23
			case 23:
			{
				if (ARFStop != null)
				{
					ARFStop((Tree)sender);
					activeID = -1;
					return;
				}
				if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
				{
					((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetStopAction((Tree)sender);
				}
				break;
			}
			#endregion
			#region B26
			case 26:
			{
				if (ARFWait != null)
				{
					ARFWait((Tree)sender);
					activeID = -1;
					return;
				}
				if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
				{
					((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetWaitAction((Tree)sender);
				}
				break;
			}
			#endregion
		}
		sender.ActiveAgent.Reset(sender);
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0f;
	}
	#region ForwardOpertions
	/// <summary>
	/// Installs the init forward for one of the five action IDs, or removes it when given null; any
	/// other ID changes nothing and returns false.
	/// </summary>
	public override bool SetInitForward(int id, TickForward init)
	{
		switch (id)
		{
			case 18:
			{
				AIFSeekTarget = init;
				break;
			}
			case 2:
			{
				AIFAttack = init;
				break;
			}
			case 21:
			{
				AIFStartAnimation = init;
				break;
			}
			case 23:
			{
				AIFStop = init;
				break;
			}
			case 26:
			{
				AIFWait = init;
				break;
			}
			default:
				return false;
		}
		return true;
	}
	/// <summary>
	/// Same ID mapping as SetInitForward, for the delegate run on every tick.
	/// </summary>
	public override bool SetTickForward(int id, TickForward tick)
	{
		switch (id)
		{
			case 18:
			{
				ATFSeekTarget = tick;
				break;
			}
			case 2:
			{
				ATFAttack = tick;
				break;
			}
			case 21:
			{
				ATFStartAnimation = tick;
				break;
			}
			case 23:
			{
				ATFStop = tick;
				break;
			}
			case 26:
			{
				ATFWait = tick;
				break;
			}
			default:
				return false;
		}
		return true;
	}
	/// <summary>
	/// Same ID mapping, for the delegate ResetAgent calls in place of the agent's own reset
	/// methods.
	/// </summary>
	public override bool SetResetForward(int id, ResetForward reset)
	{
		switch (id)
		{
			case 18:
			{
				ARFSeekTarget = reset;
				break;
			}
			case 2:
			{
				ARFAttack = reset;
				break;
			}
			case 21:
			{
				ARFStartAnimation = reset;
				break;
			}
			case 23:
			{
				ARFStop = reset;
				break;
			}
			case 26:
			{
				ARFWait = reset;
				break;
			}
			default:
				return false;
		}
		return true;
	}
	#endregion

	/// <summary>
	/// A null target is ignored; otherwise each action ID is paired with its action name and passed
	/// to the base class, using the same IDs as the cases in TickAgent and ResetAgent.
	/// </summary>
	public override void ReflectForwards(object target)
	{
		if (target == null)
			return;
		base.ReflectForwards(target, 23, "StopAction");
		base.ReflectForwards(target, 26, "WaitAction");
		base.ReflectForwards(target, 21, "StartAnimationAction");
		base.ReflectForwards(target, 18, "SeekTargetAction");
		base.ReflectForwards(target, 2, "AttackAction");
	}

	// Behaviour Tree Evaluation
	// MainCheckAgent
	private bool rst0;
	/// <summary>
	/// Index of the root sequence's current child: 0 is node 1 and 1 is node 4. rst0 marks that the
	/// root was ticked since its last reset, which gates Reset0.
	/// </summary>
	private int idx0;
	/// <summary>
	/// Root sequence. A failing child resets the whole tree and fails, and a Running child keeps
	/// idx0 so the next Tick resumes there. When node 1 succeeds, idx0 becomes 1 and the call
	/// returns Running, so node 4 starts on the following Tick. When node 4 succeeds, idx0 reaches
	/// 2 and the tree resets and succeeds.
	/// </summary>
	private BehaveResult Tick0(Tree sender)
	{
		this.rst0 = true;
		this.SetActiveComponent(0);
		// Debug break: if sender is plugged, it is unplugged and the node returns Running without
		// doing any work; if sender is already unplugged, the node runs. The same guard opens
		// every TickN method.
		if (Debugging.ShouldBreak(this, 0))
		{
			var canTick = sender.Plugged;
			sender.Plugged = false;
			if (canTick) return BehaveResult.Running;
		}
		BehaveResult result;
		switch (idx0)
		{
			case 0:
				result = Tick1(sender);
				break;
			case 1:
				result = Tick4(sender);
				break;
			default:
				Reset0(sender);
				return BehaveResult.Success;
		}
		switch (result)
		{
			case BehaveResult.Success:
			{
				idx0++;
				if (idx0 >= 2)
				{
					Reset0(sender);
					return BehaveResult.Success;
				}
				if (idx0 - 1 == 1)
				{
					return Tick0(sender);
				}
				return BehaveResult.Running;
			}
			case BehaveResult.Failure:
			{
				Reset0(sender);
				return BehaveResult.Failure;
			}
			default:
				return BehaveResult.Running;
		}
	}
	/// <summary>
	/// Does nothing unless the root was ticked since its last reset; otherwise it rewinds idx0 and
	/// resets both children, each of which skips itself if it was never entered.
	/// </summary>
	private void Reset0(Tree sender)
	{
		if (!this.rst0)
		{
			return;
		}
		this.idx0 = 0;
		this.Reset1(sender);
		this.Reset4(sender);
		this.rst0 = false;
	}
	// TargetInSight
	private bool rst1;
	/// <summary>
	/// Child index for node 1: 0 runs node 2 and 1 runs node 3.
	/// </summary>
	private int idx1;
	/// <summary>
	/// Two-step sequence, node 2 then node 3. Success of node 2 returns Running, so node 3 runs on
	/// the next Tick; success of node 3 completes the sequence and resets it.
	/// </summary>
	private BehaveResult Tick1(Tree sender)
	{
		this.rst1 = true;
		this.SetActiveComponent(1);
		if (Debugging.ShouldBreak(this, 1))
		{
			var canTick = sender.Plugged;
			sender.Plugged = false;
			if (canTick) return BehaveResult.Running;
		}
		BehaveResult result;
		switch (idx1)
		{
			case 0:
				result = Tick2(sender);
				break;
			case 1:
				result = Tick3(sender);
				break;
			default:
				Reset1(sender);
				return BehaveResult.Success;
		}
		switch (result)
		{
			case BehaveResult.Success:
			{
				idx1++;
				if (idx1 >= 2)
				{
					Reset1(sender);
					return BehaveResult.Success;
				}
				return BehaveResult.Running;
			}
			case BehaveResult.Failure:
			{
				Reset1(sender);
				return BehaveResult.Failure;
			}
			default:
				return BehaveResult.Running;
		}
	}
	private void Reset1(Tree sender)
	{
		if (!this.rst1)
		{
			return;
		}
		this.idx1 = 0;
		this.Reset2(sender);
		this.Reset3(sender);
		this.rst1 = false;
	}
	// DebugSlowWalk
	private bool rst2;
	/// <summary>
	/// Leaf that runs action 21 with string parameter "Slow_Walk". Running keeps init2 false, so
	/// the next tick continues the same run; Success or Failure resets the leaf, which restores
	/// init2 and calls ResetAgent for the action.
	/// </summary>
	private BehaveResult Tick2(Tree sender)
	{
		this.rst2 = true;
		this.SetActiveComponent(2);
		if (Debugging.ShouldBreak(this, 2))
		{
			var canTick = sender.Plugged;
			sender.Plugged = false;
			if (canTick) return BehaveResult.Running;
		}
		var result = sender.TickAgent(21, this.init2, sender, "Slow_Walk", 0f);
		sender.LastTickedAction = 21;
		init2 = result == BehaveResult.Running ? false : true;
		if (result == BehaveResult.Success)
		{
			Reset2(sender);
			return BehaveResult.Success;
		}
		if (result == BehaveResult.Failure)
		{
			Reset2(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	/// <summary>
	/// Works only when node 2 was ticked since its last reset, so ResetAgent is never called for an
	/// action that never started, and a repeated reset does nothing.
	/// </summary>
	private void Reset2(Tree sender)
	{
		if (!this.rst2)
		{
			return;
		}
		init2 = true;
		sender.ResetAgent(21, sender, "Slow_Walk", 0f);
		this.rst2 = false;
	}
	// DebugSeekTarget
	private bool rst3;
	/// <summary>
	/// Leaf running action 18 with an empty string and float parameter 3; Reset3 passes the same
	/// parameters to ResetAgent.
	/// </summary>
	private BehaveResult Tick3(Tree sender)
	{
		this.rst3 = true;
		this.SetActiveComponent(3);
		if (Debugging.ShouldBreak(this, 3))
		{
			var canTick = sender.Plugged;
			sender.Plugged = false;
			if (canTick) return BehaveResult.Running;
		}
		var result = sender.TickAgent(18, this.init3, sender, string.Empty, 3f);
		sender.LastTickedAction = 18;
		init3 = result == BehaveResult.Running ? false : true;
		if (result == BehaveResult.Success)
		{
			Reset3(sender);
			return BehaveResult.Success;
		}
		if (result == BehaveResult.Failure)
		{
			Reset3(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	private void Reset3(Tree sender)
	{
		if (!this.rst3)
		{
			return;
		}
		init3 = true;
		sender.ResetAgent(18, sender, string.Empty, 3f);
		this.rst3 = false;
	}
	// IdleQueue
	private bool rst4;
	/// <summary>
	/// Child index for node 4: values 0 to 3 select nodes 5, 6, 9 and 10.
	/// </summary>
	private int idx4;
	/// <summary>
	/// Four-step sequence over nodes 5, 6, 9 and 10. Some successes continue in the same call by
	/// recursing: after node 5 succeeds idx4 is 1 and node 6 runs at once, and after node 9
	/// succeeds idx4 is 3 and node 10 runs at once. After node 6 succeeds idx4 is 2 and Running is
	/// returned, so node 9 waits for the next Tick. When node 10 succeeds, idx4 reaches 4 and the
	/// sequence resets and succeeds.
	/// </summary>
	private BehaveResult Tick4(Tree sender)
	{
		this.rst4 = true;
		this.SetActiveComponent(4);
		if (Debugging.ShouldBreak(this, 4))
		{
			var canTick = sender.Plugged;
			sender.Plugged = false;
			if (canTick) return BehaveResult.Running;
		}
		BehaveResult result;
		switch (idx4)
		{
			case 0:
				result = Tick5(sender);
				break;
			case 1:
				result = Tick6(sender);
				break;
			case 2:
				result = Tick9(sender);
				break;
			case 3:
				result = Tick10(sender);
				break;
			default:
				Reset4(sender);
				return BehaveResult.Success;
		}
		switch (result)
		{
			case BehaveResult.Success:
			{
				idx4++;
				if (idx4 >= 4)
				{
					Reset4(sender);
					return BehaveResult.Success;
				}
				if (idx4 - 1 == 0)
				{
					return Tick4(sender);
				}
				if (idx4 - 1 == 2)
				{
					return Tick4(sender);
				}
				if (idx4 - 1 == 3)
				{
					return Tick4(sender);
				}
				return BehaveResult.Running;
			}
			case BehaveResult.Failure:
			{
				Reset4(sender);
				return BehaveResult.Failure;
			}
			default:
				return BehaveResult.Running;
		}
	}
	/// <summary>
	/// Resets the four children in order; each one skips itself unless it was entered.
	/// </summary>
	private void Reset4(Tree sender)
	{
		if (!this.rst4)
		{
			return;
		}
		this.idx4 = 0;
		this.Reset5(sender);
		this.Reset6(sender);
		this.Reset9(sender);
		this.Reset10(sender);
		this.rst4 = false;
	}
	// StopResetoring
	private bool rst5;
	/// <summary>
	/// Leaf running action 23 with no string or float parameter.
	/// </summary>
	private BehaveResult Tick5(Tree sender)
	{
		this.rst5 = true;
		this.SetActiveComponent(5);
		if (Debugging.ShouldBreak(this, 5))
		{
			var canTick = sender.Plugged;
			sender.Plugged = false;
			if (canTick) return BehaveResult.Running;
		}
		var result = sender.TickAgent(23, this.init5, sender, string.Empty, 0f);
		sender.LastTickedAction = 23;
		init5 = result == BehaveResult.Running ? false : true;
		if (result == BehaveResult.Success)
		{
			Reset5(sender);
			return BehaveResult.Success;
		}
		if (result == BehaveResult.Failure)
		{
			Reset5(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	private void Reset5(Tree sender)
	{
		if (!this.rst5)
		{
			return;
		}
		init5 = true;
		sender.ResetAgent(23, sender, string.Empty, 0f);
		this.rst5 = false;
	}
	// IdleSelector
	private bool rst6;
	/// <summary>
	/// Holds the node number of the chosen child, 7 or 8, not a child index; it is 0 after a reset.
	/// </summary>
	private int idx6;
	/// <summary>
	/// Selector that picks one child by priority. With init6 true, the agent's SelectTopPriority
	/// chooses: PriorityOutput1 runs node 7, PriorityOutput2 runs node 8, and any other value fails
	/// at once. While the chosen child returns Running, init6 stays false, so later ticks keep the
	/// same child without asking again. Success or Failure resets the selector, so the next entry
	/// chooses again.
	/// </summary>
	private BehaveResult Tick6(Tree sender)
	{
		this.rst6 = true;
		this.SetActiveComponent(6);
		if (Debugging.ShouldBreak(this, 6))
		{
			var canTick = sender.Plugged;
			sender.Plugged = false;
			if (canTick) return BehaveResult.Running;
		}
		if (init6)
		{
			var priority = sender.ActiveAgent.SelectTopPriority(sender, new int[]{0, 1, 0, 1});
			switch ((BLBehaviourLibrary.PriorityType) priority)
			{
				case BLBehaviourLibrary.PriorityType.PriorityOutput1:
				{
					idx6 = 7;
					break;
				}
				case BLBehaviourLibrary.PriorityType.PriorityOutput2:
				{
					idx6 = 8;
					break;
				}
				case BLBehaviourLibrary.PriorityType.Unknown:
				{
					return BehaveResult.Failure;
				}
				default:
					return BehaveResult.Failure;
			}
		}
		var result = BehaveResult.Failure;
		switch (idx6)
		{
			case 7:
			{
				result = Tick7(sender);
				break;
			}
			case 8:
			{
				result = Tick8(sender);
				break;
			}
		}
		switch (result)
		{
			case BehaveResult.Success:
			{
				Reset6(sender);
				return BehaveResult.Success;
			}
			case BehaveResult.Failure:
			{
				Reset6(sender);
				return BehaveResult.Failure;
			}
			case BehaveResult.Running:
			{
				init6 = false;
				return BehaveResult.Running;
			}
		}
		return BehaveResult.Failure;
	}
	/// <summary>
	/// Restores init6 so the next entry reselects, clears idx6 and resets both possible children;
	/// only the one that ran does any work.
	/// </summary>
	private void Reset6(Tree sender)
	{
		if (!this.rst6)
		{
			return;
		}
		init6 = true;
		this.idx6 = 0;
		this.Reset7(sender);
		this.Reset8(sender);
		this.rst6 = false;
	}
	// B21Node0
	private bool rst7;
	/// <summary>
	/// Leaf running action 21 with string parameter "Sting"; nodes 2, 7 and 8 use the same action
	/// and differ only in that string.
	/// </summary>
	private BehaveResult Tick7(Tree sender)
	{
		this.rst7 = true;
		this.SetActiveComponent(7);
		if (Debugging.ShouldBreak(this, 7))
		{
			var canTick = sender.Plugged;
			sender.Plugged = false;
			if (canTick) return BehaveResult.Running;
		}
		var result = sender.TickAgent(21, this.init7, sender, "Sting", 0f);
		sender.LastTickedAction = 21;
		init7 = result == BehaveResult.Running ? false : true;
		if (result == BehaveResult.Success)
		{
			Reset7(sender);
			return BehaveResult.Success;
		}
		if (result == BehaveResult.Failure)
		{
			Reset7(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	private void Reset7(Tree sender)
	{
		if (!this.rst7)
		{
			return;
		}
		init7 = true;
		sender.ResetAgent(21, sender, "Sting", 0f);
		this.rst7 = false;
	}
	// B21Node1
	private bool rst8;
	/// <summary>
	/// Leaf running action 21 with string parameter "Pounce", the selector's second option.
	/// </summary>
	private BehaveResult Tick8(Tree sender)
	{
		this.rst8 = true;
		this.SetActiveComponent(8);
		if (Debugging.ShouldBreak(this, 8))
		{
			var canTick = sender.Plugged;
			sender.Plugged = false;
			if (canTick) return BehaveResult.Running;
		}
		var result = sender.TickAgent(21, this.init8, sender, "Pounce", 0f);
		sender.LastTickedAction = 21;
		init8 = result == BehaveResult.Running ? false : true;
		if (result == BehaveResult.Success)
		{
			Reset8(sender);
			return BehaveResult.Success;
		}
		if (result == BehaveResult.Failure)
		{
			Reset8(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	private void Reset8(Tree sender)
	{
		if (!this.rst8)
		{
			return;
		}
		init8 = true;
		sender.ResetAgent(21, sender, "Pounce", 0f);
		this.rst8 = false;
	}
	// AttackTarget
	private bool rst9;
	/// <summary>
	/// Leaf running action 2, the attack case in TickAgent, with no parameters.
	/// </summary>
	private BehaveResult Tick9(Tree sender)
	{
		this.rst9 = true;
		this.SetActiveComponent(9);
		if (Debugging.ShouldBreak(this, 9))
		{
			var canTick = sender.Plugged;
			sender.Plugged = false;
			if (canTick) return BehaveResult.Running;
		}
		var result = sender.TickAgent(2, this.init9, sender, string.Empty, 0f);
		sender.LastTickedAction = 2;
		init9 = result == BehaveResult.Running ? false : true;
		if (result == BehaveResult.Success)
		{
			Reset9(sender);
			return BehaveResult.Success;
		}
		if (result == BehaveResult.Failure)
		{
			Reset9(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	private void Reset9(Tree sender)
	{
		if (!this.rst9)
		{
			return;
		}
		init9 = true;
		sender.ResetAgent(2, sender, string.Empty, 0f);
		this.rst9 = false;
	}
	// IdleWaiting
	private bool rst10;
	/// <summary>
	/// Leaf running action 26 with float parameter 0.1. It is the last child of node 4, so its
	/// success completes node 4 and then the root.
	/// </summary>
	private BehaveResult Tick10(Tree sender)
	{
		this.rst10 = true;
		this.SetActiveComponent(10);
		if (Debugging.ShouldBreak(this, 10))
		{
			var canTick = sender.Plugged;
			sender.Plugged = false;
			if (canTick) return BehaveResult.Running;
		}
		var result = sender.TickAgent(26, this.init10, sender, string.Empty, 0.1f);
		sender.LastTickedAction = 26;
		init10 = result == BehaveResult.Running ? false : true;
		if (result == BehaveResult.Success)
		{
			Reset10(sender);
			return BehaveResult.Success;
		}
		if (result == BehaveResult.Failure)
		{
			Reset10(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	/// <summary>
	/// Resets action 26 with the same 0.1 parameter used when ticking it.
	/// </summary>
	private void Reset10(Tree sender)
	{
		if (!this.rst10)
		{
			return;
		}
		init10 = true;
		sender.ResetAgent(26, sender, string.Empty, 0.1f);
		this.rst10 = false;
	}
}
