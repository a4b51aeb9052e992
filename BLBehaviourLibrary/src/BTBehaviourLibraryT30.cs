/*
 * Drives one behaviour tree, named "MOB/SkeletonsWander": a priority root that picks either a
 * selector over three Stop→StartAnimation→Wait sequences or a Run→timed WalkRandomDir→Stop
 * sequence. Each TickN/ResetN pair is one node, numbered 0 to 18, and parents call their
 * children's pairs. Leaves do not act themselves: they call sender.TickAgent and sender.ResetAgent
 * with an action id, a string and a float. TickAgent and ResetAgent send each id to a forward
 * delegate if one is installed, then to typed methods on a BABehaviourLibrary_BehaviourImpl agent,
 * then to the agent's generic Tick or Reset. Node progress lives in instance fields between calls,
 * so evaluation resumes where it left off until a node finishes or Reset is called.
 */
using System;
using Behave.Runtime;
using Behave.Debugger;

/// <summary>
/// All traversal state lives in instance fields, so a Running node keeps its place across Tick
/// calls until it completes or is reset.
/// </summary>
public class BTBehaviourLibraryT30 : Behave.Runtime.Tree
{
	/// <summary>
	/// Number of the node last entered through SetActiveComponent; -1 until the first tick.
	/// </summary>
	private int activeComponent = -1;
	/// <summary>
	/// Leaf id of the TickAgent or ResetAgent call in progress; set back to -1 when that call ends.
	/// </summary>
	private int activeID = -1;
	private float activeFloatParameter = 0;
	private string activeStringParameter = string.Empty;
	/// <summary>
	/// Together with activeData, holds a value only while Tick or Reset runs; both are set to null
	/// afterwards.
	/// </summary>
	private IAgent activeAgent = null;
	private object activeData = null;
	private BLBehaviourLibrary.ContextType activeContext = BLBehaviourLibrary.ContextType.Unknown;
	/// <summary>
	/// These two and activeContext are put back to Unknown at the end of every Reset that actually
	/// runs.
	/// </summary>
	private BLBehaviourLibrary.ActionType lastTickedAction = BLBehaviourLibrary.ActionType.Unknown;
	private BLBehaviourLibrary.DecoratorType lastTickedDecorator = BLBehaviourLibrary.DecoratorType.Unknown;
	private Behave.Runtime.Tree activeReferenceTree = null;
	private float lastTickTime = 0f;
	/// <summary>
	/// Shared by both LastTicked setters, so it holds whichever action or decorator id was written
	/// most recently.
	/// </summary>
	private int lastTicked = -1;
	/// <summary>
	/// tickActive and resetRequest together put off a Reset that arrives during Tick until that
	/// Tick has unwound.
	/// </summary>
	private bool tickActive = false;
	private bool resetRequest = false;
	/// <summary>
	/// Copy of the init argument of the TickAgent call in progress.
	/// </summary>
	private bool init = false;
	private bool m_DidRegisterDebug = false;
	private bool m_Plugged = true;
	/// <summary>
	/// True means node N's next tick starts fresh: selectors pick a child again and leaves pass
	/// init=true to TickAgent. Leaves set it false while Running; resets set it true again.
	/// </summary>
	private bool init0 = true;
	private bool init1 = true;
	private bool init3 = true;
	private bool init4 = true;
	private bool init5 = true;
	private bool init7 = true;
	private bool init8 = true;
	private bool init9 = true;
	private bool init11 = true;
	private bool init12 = true;
	private bool init13 = true;
	private bool init15 = true;
	private bool init16 = true;
	private bool init17 = true;
	private bool init18 = true;
	/// <summary>
	/// Delegates stored by SetInitForward, SetTickForward and SetResetForward, three for each leaf
	/// type. While one is null, TickAgent and ResetAgent use the agent's methods instead.
	/// </summary>
	private TickForward AIFStop = null;
	private TickForward ATFStop = null;
	private ResetForward ARFStop = null;
	private TickForward AIFWait = null;
	private TickForward ATFWait = null;
	private ResetForward ARFWait = null;
	private TickForward AIFStartAnimation = null;
	private TickForward ATFStartAnimation = null;
	private ResetForward ARFStartAnimation = null;
	private TickForward AIFWalkRandomDir = null;
	private TickForward ATFWalkRandomDir = null;
	private ResetForward ARFWalkRandomDir = null;
	private TickForward DIFDuration = null;
	private TickForward DTFDuration = null;
	private ResetForward DRFDuration = null;
	/// <summary>
	/// idxN is node N's current child: the chosen component number for selectors, or a position 0–2
	/// for sequences. rstN is set when node N is ticked and cleared by ResetN. While it is false,
	/// ResetN returns at once, so resetting a subtree that never ran does nothing.
	/// </summary>
	private int idx0 = 0;
	private bool rst0 = false;
	private int idx1 = 0;
	private bool rst1 = false;
	private int idx2 = 0;
	private bool rst2 = false;
	private bool rst3 = false;
	private bool rst4 = false;
	private bool rst5 = false;
	private int idx6 = 0;
	private bool rst6 = false;
	private bool rst7 = false;
	private bool rst8 = false;
	private bool rst9 = false;
	private int idx10 = 0;
	private bool rst10 = false;
	private bool rst11 = false;
	private bool rst12 = false;
	private bool rst13 = false;
	private int idx14 = 0;
	private bool rst14 = false;
	private bool rst15 = false;
	private bool rst16 = false;
	private bool rst17 = false;
	private bool rst18 = false;

	/// <summary>
	/// Every other constructor chains here, so Core.Init runs before any agent registration.
	/// </summary>
	internal BTBehaviourLibraryT30() : base()
	{
		Behave.Runtime.Core.Init();
	}

	/// <summary>
	/// Registers with the debugger before Init so that m_DidRegisterDebug lets SetActiveComponent
	/// push updates. With reflectAgent true, forwards are looked up on the agent object.
	/// </summary>
	internal BTBehaviourLibraryT30(Behave.Runtime.IAgent agent, bool reflectAgent) : this()
	{
		Behave.Debugger.Debugging.Register(this, agent);
		m_DidRegisterDebug = true;

		base.Init(agent);

		if (reflectAgent)
		{
			ReflectForwards(agent as object);
		}
	}

	/// <summary>
	/// A plain IAgent gets reflection turned on.
	/// </summary>
	internal BTBehaviourLibraryT30(Behave.Runtime.IAgent agent) : this(agent, true)
	{
	}

	/// <summary>
	/// The typed agent skips reflection. When no forward is installed, TickAgent and ResetAgent
	/// call its Init/Tick/Reset methods directly.
	/// </summary>
	internal BTBehaviourLibraryT30(BABehaviourLibrary_BehaviourImpl agent) : this((Behave.Runtime.IAgent)agent, false)
	{
	}

	/// <summary>
	/// Exposes the enum type that names this library's action ids.
	/// </summary>
	public override System.Type LibraryActions
	{
		get
		{
			return typeof(BLBehaviourLibrary.ActionType);
		}
	}
	/// <summary>
	/// Write-only; the int is stored as a ContextType, and Reset puts it back to Unknown.
	/// </summary>
	public override int ActiveContext
	{
		set
		{
			activeContext = (BLBehaviourLibrary.ContextType)value;
		}
	}
	/// <summary>
	/// Fixed value of 3 for this tree.
	/// </summary>
	public override float Frequency
	{
		get
		{
			return 3f;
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
	public override Behave.Runtime.IAgent ActiveAgent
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
	/// <summary>
	/// Writes the enum field and the shared lastTicked. A leaf calls this on sender after each of
	/// its TickAgent calls.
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
	/// Writes the same lastTicked as LastTickedAction, so the two setters overwrite each other.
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
	/// Also returned by ToString.
	/// </summary>
	public override string Name
	{
		get
		{
			return "MOB/SkeletonsWander";
		}
	}

	public override string ToString()
	{
		return Name;
	}

	/// <summary>
	/// Node number last set by SetActiveComponent, which the debugger can read.
	/// </summary>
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
	/// Removes this tree from the debugger when the object is finalized.
	/// </summary>
	~BTBehaviourLibraryT30()
	{
		Behave.Debugger.Debugging.Unregister(this);
	}

	/// <summary>
	/// Built by the library for tree index 30 on every get; nothing is cached here.
	/// </summary>
	public override byte[] AssetData
	{
		get
		{
			return BLBehaviourLibrary.TreeAssetData(30, this);
		}
	}
	/// <summary>
	/// Node debug breaks set the sender's flag to false. While it stays false, a break at a node no
	/// longer stops evaluation.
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
	/// Every node calls this on entry. It records the node number and clears activeReferenceTree.
	/// It notifies the debugger only if the agent constructor registered this tree.
	/// </summary>
	private void SetActiveComponent(int id)
	{
		activeComponent = id;
		activeReferenceTree = null;
		if (m_DidRegisterDebug)
		{
			Behave.Debugger.Debugging.Update(this);
		}
	}

	/// <summary>
	/// Publishes agent and data for the length of one root evaluation, then clears them. A Reset
	/// that arrived during the evaluation runs here, after the return value is known. That value is
	/// still returned.
	/// </summary>
	public override Behave.Runtime.BehaveResult Tick(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		tickActive = true;
		activeAgent = agent;
		activeData = data;
		// Time at the start of this tick, taken from Resources.Time.
		lastTickTime = Behave.Runtime.Resources.Time;

		// The sender passed in, not this, receives all leaf TickAgent calls further down.
		var returnValue = Tick0(sender);

		activeData = null;
		activeAgent = null;
		tickActive = false;

		// Set by a Reset call made while tickActive was true.
		if (resetRequest)
		{
			Reset(agent, sender, data);
		}

		return returnValue;
	}

	/// <summary>
	/// Reentrant calls during Tick only set a flag; Tick carries out the reset when it finishes.
	/// Reset0 walks down only into nodes whose rst flag is set.
	/// </summary>
	public override void Reset(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		if (tickActive)
		{
			resetRequest = true;
			return;
		}

		resetRequest = false;

		activeAgent = agent;
		activeData = data;

		// Needs activeAgent and activeData to be set because leaf resets can read them through the
		// agent callbacks.
		Reset0(sender);

		activeData = null;
		activeAgent = null;

		lastTickedAction = BLBehaviourLibrary.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibrary.DecoratorType.Unknown;
		activeContext = BLBehaviourLibrary.ContextType.Unknown;
	}

	/// <summary>
	/// Runs one leaf action or decorator by id. The string and float can be read through
	/// ActiveStringParameter and ActiveFloatParameter during the call. With init true, the init
	/// step runs first. If init returns Failure, the tick step is skipped and the result is
	/// Failure.
	/// </summary>
	public override Behave.Runtime.BehaveResult TickAgent(int id, bool init, Behave.Runtime.Tree sender, string stringParameter, float floatParameter)
	{
		BehaveResult returnValue = BehaveResult.Success;

		activeID = id;
		this.init = init;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;

		// Cases 21, 23, 26, 27 and 29 have the same shape. Init goes to the forward, else the
		// typed agent method; if neither exists there is no init step. Tick goes to the forward,
		// else the typed method, else the agent's generic Tick.
		switch (id)
		{
		case 23: // StopAction
			if (init)
			{
				if (AIFStop != null)
				{
					if (AIFStop(sender) == BehaveResult.Failure)
					{
						returnValue = BehaveResult.Failure;
						// break leaves the switch, so the Failure still passes through the cleanup
						// and debugger-override code below.
						break;
					}
				}
				else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
				{
					if (((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitStopAction(sender) == BehaveResult.Failure)
					{
						returnValue = BehaveResult.Failure;
						break;
					}
				}
			}
			if (ATFStop != null)
			{
				returnValue = ATFStop(sender);
			}
			else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
			{
				returnValue = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickStopAction(sender);
			}
			else
			{
				// Agents that are not BABehaviourLibrary_BehaviourImpl and have no forward reach
				// this generic Tick.
				returnValue = sender.ActiveAgent.Tick(sender);
			}
			break;
		case 26: // WaitAction
			if (init)
			{
				if (AIFWait != null)
				{
					if (AIFWait(sender) == BehaveResult.Failure)
					{
						returnValue = BehaveResult.Failure;
						break;
					}
				}
				else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
				{
					if (((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitWaitAction(sender) == BehaveResult.Failure)
					{
						returnValue = BehaveResult.Failure;
						break;
					}
				}
			}
			if (ATFWait != null)
			{
				returnValue = ATFWait(sender);
			}
			else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
			{
				returnValue = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickWaitAction(sender);
			}
			else
			{
				returnValue = sender.ActiveAgent.Tick(sender);
			}
			break;
		case 21: // StartAnimationAction
			if (init)
			{
				if (AIFStartAnimation != null)
				{
					if (AIFStartAnimation(sender) == BehaveResult.Failure)
					{
						returnValue = BehaveResult.Failure;
						break;
					}
				}
				else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
				{
					if (((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitStartAnimationAction(sender) == BehaveResult.Failure)
					{
						returnValue = BehaveResult.Failure;
						break;
					}
				}
			}
			if (ATFStartAnimation != null)
			{
				returnValue = ATFStartAnimation(sender);
			}
			else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
			{
				returnValue = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickStartAnimationAction(sender);
			}
			else
			{
				returnValue = sender.ActiveAgent.Tick(sender);
			}
			break;
		case 27: // WalkRandomDirAction
			if (init)
			{
				if (AIFWalkRandomDir != null)
				{
					if (AIFWalkRandomDir(sender) == BehaveResult.Failure)
					{
						returnValue = BehaveResult.Failure;
						break;
					}
				}
				else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
				{
					if (((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitWalkRandomDirAction(sender) == BehaveResult.Failure)
					{
						returnValue = BehaveResult.Failure;
						break;
					}
				}
			}
			if (ATFWalkRandomDir != null)
			{
				returnValue = ATFWalkRandomDir(sender);
			}
			else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
			{
				returnValue = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickWalkRandomDirAction(sender);
			}
			else
			{
				returnValue = sender.ActiveAgent.Tick(sender);
			}
			break;
		case 29: // DurationDecorator
			if (init)
			{
				if (DIFDuration != null)
				{
					if (DIFDuration(sender) == BehaveResult.Failure)
					{
						returnValue = BehaveResult.Failure;
						break;
					}
				}
				else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
				{
					if (((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitDurationDecorator(sender) == BehaveResult.Failure)
					{
						returnValue = BehaveResult.Failure;
						break;
					}
				}
			}
			if (DTFDuration != null)
			{
				returnValue = DTFDuration(sender);
			}
			else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
			{
				returnValue = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickDurationDecorator(sender);
			}
			else
			{
				returnValue = sender.ActiveAgent.Tick(sender);
			}
			break;
		// Any id not in this tree is logged and fails, for example an id of 22.
		default:
			Resources.LogError("Tree evaluation error: Invalid ID: " + id);
			returnValue = BehaveResult.Failure;
			break;
		}
		// Clears the per-call values so that reads after the call do not see stale parameters.
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0;

		// For action ids only, a debugger override replaces the computed result. Decorator id 29
		// is not affected unless IsAction says otherwise.
		if (BLBehaviourLibrary.IsAction(id))
		{
			string actionType = ((BLBehaviourLibrary.ActionType)id).ToString();
			if (Debugging.HasOverride(sender, actionType))
			{
				returnValue = Debugging.GetOverride(sender, actionType);
			}
		}
		return returnValue;
	}

	/// <summary>
	/// With a reset forward installed, the forward is the only reset step. It returns early, so the
	/// agent's generic Reset is not called and the string and float values stay as set. Otherwise
	/// the typed reset runs if the agent has that type, followed by the generic Reset.
	/// </summary>
	public override void ResetAgent(int id, Behave.Runtime.Tree sender, string stringParameter, float floatParameter)
	{
		activeID = id;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;

		switch (id)
		{
		case 23: // StopAction
			if (ARFStop != null)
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
		case 26: // WaitAction
			if (ARFWait != null)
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
		case 21: // StartAnimationAction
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
		case 27: // WalkRandomDirAction
			if (ARFWalkRandomDir != null)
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
		case 29: // DurationDecorator
			if (DRFDuration != null)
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
		}
		// Reached by the typed path, by agents of other types, and by unknown ids, which have no
		// default case here.
		sender.ActiveAgent.Reset(sender);
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0;
	}

	/// <summary>
	/// Returns false for ids this tree does not use, and stores nothing. Passing null removes a
	/// forward and brings back the agent fallback.
	/// </summary>
	public override bool SetInitForward(int id, TickForward init)
	{
		switch (id)
		{
		case 23: // StopAction
			AIFStop = init;
			break;
		case 26: // WaitAction
			AIFWait = init;
			break;
		case 21: // StartAnimationAction
			AIFStartAnimation = init;
			break;
		case 27: // WalkRandomDirAction
			AIFWalkRandomDir = init;
			break;
		case 29: // DurationDecorator
			DIFDuration = init;
			break;
		default:
			return false;
		}
		return true;
	}

	/// <summary>
	/// Same id table as SetInitForward, applied to the tick delegates.
	/// </summary>
	public override bool SetTickForward(int id, TickForward tick)
	{
		switch (id)
		{
		case 23: // StopAction
			ATFStop = tick;
			break;
		case 26: // WaitAction
			ATFWait = tick;
			break;
		case 21: // StartAnimationAction
			ATFStartAnimation = tick;
			break;
		case 27: // WalkRandomDirAction
			ATFWalkRandomDir = tick;
			break;
		case 29: // DurationDecorator
			DTFDuration = tick;
			break;
		default:
			return false;
		}
		return true;
	}

	/// <summary>
	/// Same id table, applied to the reset delegates; see ResetAgent for how these skip the generic
	/// Reset.
	/// </summary>
	public override bool SetResetForward(int id, ResetForward reset)
	{
		switch (id)
		{
		case 23: // StopAction
			ARFStop = reset;
			break;
		case 26: // WaitAction
			ARFWait = reset;
			break;
		case 21: // StartAnimationAction
			ARFStartAnimation = reset;
			break;
		case 27: // WalkRandomDirAction
			ARFWalkRandomDir = reset;
			break;
		case 29: // DurationDecorator
			DRFDuration = reset;
			break;
		default:
			return false;
		}
		return true;
	}

	/// <summary>
	/// A null target is ignored. Otherwise the base overload is asked to bind forwards for each of
	/// the five leaf ids, using the names given here.
	/// </summary>
	public override void ReflectForwards(object target)
	{
		if (target != null)
		{
			ReflectForwards(target, 23, "StopAction");
			ReflectForwards(target, 26, "WaitAction");
			ReflectForwards(target, 21, "StartAnimationAction");
			ReflectForwards(target, 27, "WalkRandomDirAction");
			ReflectForwards(target, 29, "DurationDecorator");
		}
	}
	/// <summary>
	/// Root priority node. It picks a child once, when init0 is true, and keeps ticking that child
	/// while it reports Running.
	/// </summary>
	private BehaveResult Tick0(Behave.Runtime.Tree sender)
	{
		rst0 = true;
		SetActiveComponent(0); // Root

		// A debugger break at this node turns plugging off and ends this tick as Running. If
		// plugging was already off, evaluation continues.
		if (Behave.Debugger.Debugging.ShouldBreak(this, 0))
		{
			bool pluggedWasActive = sender.Plugged;
			sender.Plugged = false;
			if (pluggedWasActive)
			{
				return BehaveResult.Running;
			}
		}

		if (init0)
		{
			// The array is passed as is to the agent, which chooses. PriorityOutput1 leads to node
			// 1 and PriorityOutput2 to node 14. Any other result fails without ticking a child,
			// and init0 stays true.
			switch ((BLBehaviourLibrary.PriorityType)sender.ActiveAgent.SelectTopPriority(sender, new int[] { 0, 1, 0, 2 }))
			{
				case BLBehaviourLibrary.PriorityType.PriorityOutput1:idx0 = 1;break;
				case BLBehaviourLibrary.PriorityType.PriorityOutput2:idx0 = 14;break;
				case BLBehaviourLibrary.PriorityType.Unknown:return BehaveResult.Failure;
				default:return BehaveResult.Failure;
			}
			
		}
		BehaveResult returnValue = BehaveResult.Failure;
		switch (idx0)
		{
			case 1:returnValue = Tick1(sender);break;
			case 14:returnValue = Tick14(sender);break;
		}
		// A finished child resets the whole subtree, so the next tick chooses again. Running
		// clears init0, so the next tick goes straight back to the same idx0.
		switch (returnValue)
		{
			case BehaveResult.Success:
				Reset0(sender);
				return BehaveResult.Success;
			case BehaveResult.Failure:
				Reset0(sender);
				return BehaveResult.Failure;
			case BehaveResult.Running:
				init0 = false;
				return BehaveResult.Running;
			default:
				return BehaveResult.Failure;
		}
	}

	/// <summary>
	/// Resets both possible children; only the one whose rst flag is set does any work.
	/// </summary>
	private void Reset0(Behave.Runtime.Tree sender)
	{
		if (!rst0)
		{
			return;
		}
		init0 = true;
		idx0 = 0;
		Reset1(sender);
		Reset14(sender);
		rst0 = false;
		return;
	}
	/// <summary>
	/// Selector node 1, shaped like the root, with three outputs mapped to sequences 2, 6 and 10.
	/// </summary>
	private BehaveResult Tick1(Behave.Runtime.Tree sender)
	{
		rst1 = true;
		SetActiveComponent(1); // __Select

		if (Behave.Debugger.Debugging.ShouldBreak(this, 1))
		{
			bool pluggedWasActive = sender.Plugged;
			sender.Plugged = false;
			if (pluggedWasActive)
			{
				return BehaveResult.Running;
			}
		}

		if (init1)
		{
			// A choice is made only when init1 is true, and so is fixed while the chosen sequence
			// keeps running.
			switch ((BLBehaviourLibrary.PriorityType)sender.ActiveAgent.SelectTopPriority(sender, new int[] { 0, 1, 2, 9, 10, 11 }))
			{
				case BLBehaviourLibrary.PriorityType.PriorityOutput1:idx1 = 2;break;
				case BLBehaviourLibrary.PriorityType.PriorityOutput2:idx1 = 6;break;
				case BLBehaviourLibrary.PriorityType.PriorityOutput3:idx1 = 10;break;
				case BLBehaviourLibrary.PriorityType.Unknown:return BehaveResult.Failure;
				default:return BehaveResult.Failure;
			}
			
		}
		BehaveResult returnValue = BehaveResult.Failure;
		switch (idx1)
		{
			case 2:returnValue = Tick2(sender);break;
			case 6:returnValue = Tick6(sender);break;
			case 10:returnValue = Tick10(sender);break;
		}
		switch (returnValue)
		{
			case BehaveResult.Success:
				Reset1(sender);
				return BehaveResult.Success;
			case BehaveResult.Failure:
				Reset1(sender);
				return BehaveResult.Failure;
			case BehaveResult.Running:
				init1 = false;
				return BehaveResult.Running;
			default:
				return BehaveResult.Failure;
		}
	}

	/// <summary>
	/// Resets all three sequences; their rst flags skip the ones that never ran.
	/// </summary>
	private void Reset1(Behave.Runtime.Tree sender)
	{
		if (!rst1)
		{
			return;
		}
		init1 = true;
		idx1 = 0;
		Reset2(sender);
		Reset6(sender);
		Reset10(sender);
		rst1 = false;
		return;
	}
	/// <summary>
	/// Sequence of Stop, StartAnimation "idle" and Wait 1. idx2 is the child that is running and
	/// survives across ticks while a child is Running.
	/// </summary>
	private BehaveResult Tick2(Behave.Runtime.Tree sender)
	{
		rst2 = true;
		SetActiveComponent(2); // Sequence

		if (Behave.Debugger.Debugging.ShouldBreak(this, 2))
		{
			bool pluggedWasActive = sender.Plugged;
			sender.Plugged = false;
			if (pluggedWasActive)
			{
				return BehaveResult.Running;
			}
		}
		BehaveResult returnValue = BehaveResult.Failure;
		// An idx2 outside 0–2 counts as a finished sequence: the node resets and reports Success.
		switch (idx2)
		{	
			case 0:returnValue = Tick3(sender);break;
			case 1:returnValue = Tick4(sender);break;
			case 2:returnValue = Tick5(sender);break;
			default:
				Reset2(sender);
				return BehaveResult.Success;
		}
		// Example: idx2 = 0 and Stop succeeds, so idx2 becomes 1 and the node ticks again at once,
		// now on StartAnimation. If that returns Running, the node returns Running and the next
		// Tick resumes at idx2 = 1. After the third success idx2 = 3, and the node resets and
		// succeeds.
		switch (returnValue)
		{
			case BehaveResult.Success:
				idx2++;
				if (idx2 >= 3)
				{					
					Reset2(sender);
					return BehaveResult.Success;
				}
				// After an increment idx2 - 1 is 0 or 1, so the next child is ticked in the same
				// frame through recursion.
				switch (idx2 - 1)
				{
					case 0:return Tick2(sender);
					case 1:return Tick2(sender);
				}
				return BehaveResult.Running;
			// Any child failure resets the sequence, so it starts again from Stop next time.
			case BehaveResult.Failure:
				Reset2(sender);
				return BehaveResult.Failure;
			default:
				return BehaveResult.Running;
		}
	}

	/// <summary>
	/// idx2 goes back to 0 and each child reset follows its own rst guard.
	/// </summary>
	private void Reset2(Behave.Runtime.Tree sender)
	{
		if (!rst2)
		{
			return;
		}
		idx2 = 0;
		Reset3(sender);
		Reset4(sender);
		Reset5(sender);
		rst2 = false;
		return;
	}
	/// <summary>
	/// Leaf that runs StopAction (id 23) with an empty string and 0.
	/// </summary>
	private BehaveResult Tick3(Behave.Runtime.Tree sender)
	{
		rst3 = true;
		SetActiveComponent(3); // StopAction

		if (Behave.Debugger.Debugging.ShouldBreak(this, 3))
		{
			bool pluggedWasActive = sender.Plugged;
			sender.Plugged = false;
			if (pluggedWasActive)
			{
				return BehaveResult.Running;
			}
		}
		// init3 is true on the first call after a reset or after a finished run, so TickAgent runs
		// the init step only then.
		BehaveResult returnValue = sender.TickAgent(23, init3, sender, string.Empty, 0f);
		sender.LastTickedAction = 23;
		// Running sets the flag false, so later ticks of the same run skip init.
		init3 = (returnValue != BehaveResult.Running);
		switch (returnValue)
		{
			case BehaveResult.Success:
				Reset3(sender);
				return BehaveResult.Success;
			case BehaveResult.Failure:
				Reset3(sender);
				return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	/// <summary>
	/// Runs only if node 3 was ticked. It gives the agent the same id and parameters that the tick
	/// used.
	/// </summary>
	private void Reset3(Behave.Runtime.Tree sender)
	{
		if (!rst3)
		{
			return;
		}
		init3 = true;
		sender.ResetAgent(23, sender, string.Empty, 0f);
		rst3 = false;
		return;
	}
	/// <summary>
	/// Leaf that runs StartAnimationAction (id 21) with the string parameter "idle".
	/// </summary>
	private BehaveResult Tick4(Behave.Runtime.Tree sender)
	{
		rst4 = true;
		SetActiveComponent(4); // StartAnimationAction

		if (Behave.Debugger.Debugging.ShouldBreak(this, 4))
		{
			bool pluggedWasActive = sender.Plugged;
			sender.Plugged = false;
			if (pluggedWasActive)
			{
				return BehaveResult.Running;
			}
		}
		// The string can be read through ActiveStringParameter while TickAgent runs.
		BehaveResult returnValue = sender.TickAgent(21, init4, sender, "idle", 0f);
		sender.LastTickedAction = 21;
		init4 = (returnValue != BehaveResult.Running);
		switch (returnValue)
		{
			case BehaveResult.Success:
				Reset4(sender);
				return BehaveResult.Success;
			case BehaveResult.Failure:
				Reset4(sender);
				return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	/// <summary>
	/// The reset repeats the "idle" parameter so the agent sees the same values on reset.
	/// </summary>
	private void Reset4(Behave.Runtime.Tree sender)
	{
		if (!rst4)
		{
			return;
		}
		init4 = true;
		sender.ResetAgent(21, sender, "idle", 0f);
		rst4 = false;
		return;
	}
	/// <summary>
	/// Leaf that runs WaitAction (id 26) with a float parameter of 1.
	/// </summary>
	private BehaveResult Tick5(Behave.Runtime.Tree sender)
	{
		rst5 = true;
		SetActiveComponent(5); // WaitAction

		if (Behave.Debugger.Debugging.ShouldBreak(this, 5))
		{
			bool pluggedWasActive = sender.Plugged;
			sender.Plugged = false;
			if (pluggedWasActive)
			{
				return BehaveResult.Running;
			}
		}
		// The 1f can be read through ActiveFloatParameter during the call; its meaning is left to
		// the agent or forward.
		BehaveResult returnValue = sender.TickAgent(26, init5, sender, string.Empty, 1f);
		sender.LastTickedAction = 26;
		init5 = (returnValue != BehaveResult.Running);
		switch (returnValue)
		{
			case BehaveResult.Success:
				Reset5(sender);
				return BehaveResult.Success;
			case BehaveResult.Failure:
				Reset5(sender);
				return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	/// <summary>
	/// Resets id 26 with the same float of 1.
	/// </summary>
	private void Reset5(Behave.Runtime.Tree sender)
	{
		if (!rst5)
		{
			return;
		}
		init5 = true;
		sender.ResetAgent(26, sender, string.Empty, 1f);
		rst5 = false;
		return;
	}
	/// <summary>
	/// Same sequence logic as node 2 over nodes 7, 8 and 9: Stop, StartAnimation
	/// "waitingforbattle", Wait 1.
	/// </summary>
	private BehaveResult Tick6(Behave.Runtime.Tree sender)
	{
		rst6 = true;
		SetActiveComponent(6); // Sequence

		if (Behave.Debugger.Debugging.ShouldBreak(this, 6))
		{
			bool pluggedWasActive = sender.Plugged;
			sender.Plugged = false;
			if (pluggedWasActive)
			{
				return BehaveResult.Running;
			}
		}
		BehaveResult returnValue = BehaveResult.Failure;
		switch (idx6)
		{	
			case 0:returnValue = Tick7(sender);break;
			case 1:returnValue = Tick8(sender);break;
			case 2:returnValue = Tick9(sender);break;
			default:
				Reset6(sender);
				return BehaveResult.Success;
		}
		switch (returnValue)
		{
			case BehaveResult.Success:
				idx6++;
				if (idx6 >= 3)
				{					
					Reset6(sender);
					return BehaveResult.Success;
				}
				// As in node 2, the next child is ticked in the same frame after a success.
				switch (idx6 - 1)
				{
					case 0:return Tick6(sender);
					case 1:return Tick6(sender);
				}
				return BehaveResult.Running;
			case BehaveResult.Failure:
				Reset6(sender);
				return BehaveResult.Failure;
			default:
				return BehaveResult.Running;
		}
	}

	/// <summary>
	/// Clears idx6 and resets nodes 7–9 where their rst flags are set.
	/// </summary>
	private void Reset6(Behave.Runtime.Tree sender)
	{
		if (!rst6)
		{
			return;
		}
		idx6 = 0;
		Reset7(sender);
		Reset8(sender);
		Reset9(sender);
		rst6 = false;
		return;
	}
	/// <summary>
	/// StopAction leaf for sequence 6; same parameters as node 3.
	/// </summary>
	private BehaveResult Tick7(Behave.Runtime.Tree sender)
	{
		rst7 = true;
		SetActiveComponent(7); // StopAction

		if (Behave.Debugger.Debugging.ShouldBreak(this, 7))
		{
			bool pluggedWasActive = sender.Plugged;
			sender.Plugged = false;
			if (pluggedWasActive)
			{
				return BehaveResult.Running;
			}
		}
		BehaveResult returnValue = sender.TickAgent(23, init7, sender, string.Empty, 0f);
		sender.LastTickedAction = 23;
		init7 = (returnValue != BehaveResult.Running);
		switch (returnValue)
		{
			case BehaveResult.Success:
				Reset7(sender);
				return BehaveResult.Success;
			case BehaveResult.Failure:
				Reset7(sender);
				return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	private void Reset7(Behave.Runtime.Tree sender)
	{
		if (!rst7)
		{
			return;
		}
		init7 = true;
		sender.ResetAgent(23, sender, string.Empty, 0f);
		rst7 = false;
		return;
	}
	/// <summary>
	/// StartAnimationAction leaf with "waitingforbattle".
	/// </summary>
	private BehaveResult Tick8(Behave.Runtime.Tree sender)
	{
		rst8 = true;
		SetActiveComponent(8); // StartAnimationAction

		if (Behave.Debugger.Debugging.ShouldBreak(this, 8))
		{
			bool pluggedWasActive = sender.Plugged;
			sender.Plugged = false;
			if (pluggedWasActive)
			{
				return BehaveResult.Running;
			}
		}
		BehaveResult returnValue = sender.TickAgent(21, init8, sender, "waitingforbattle", 0f);
		sender.LastTickedAction = 21;
		init8 = (returnValue != BehaveResult.Running);
		switch (returnValue)
		{
			case BehaveResult.Success:
				Reset8(sender);
				return BehaveResult.Success;
			case BehaveResult.Failure:
				Reset8(sender);
				return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	/// <summary>
	/// Resets with the same "waitingforbattle" parameter.
	/// </summary>
	private void Reset8(Behave.Runtime.Tree sender)
	{
		if (!rst8)
		{
			return;
		}
		init8 = true;
		sender.ResetAgent(21, sender, "waitingforbattle", 0f);
		rst8 = false;
		return;
	}
	/// <summary>
	/// WaitAction leaf with float 1 for sequence 6.
	/// </summary>
	private BehaveResult Tick9(Behave.Runtime.Tree sender)
	{
		rst9 = true;
		SetActiveComponent(9); // WaitAction

		if (Behave.Debugger.Debugging.ShouldBreak(this, 9))
		{
			bool pluggedWasActive = sender.Plugged;
			sender.Plugged = false;
			if (pluggedWasActive)
			{
				return BehaveResult.Running;
			}
		}
		BehaveResult returnValue = sender.TickAgent(26, init9, sender, string.Empty, 1f);
		sender.LastTickedAction = 26;
		init9 = (returnValue != BehaveResult.Running);
		switch (returnValue)
		{
			case BehaveResult.Success:
				Reset9(sender);
				return BehaveResult.Success;
			case BehaveResult.Failure:
				Reset9(sender);
				return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	private void Reset9(Behave.Runtime.Tree sender)
	{
		if (!rst9)
		{
			return;
		}
		init9 = true;
		sender.ResetAgent(26, sender, string.Empty, 1f);
		rst9 = false;
		return;
	}
	/// <summary>
	/// Same sequence logic over nodes 11–13: Stop, StartAnimation "dance", Wait 3.
	/// </summary>
	private BehaveResult Tick10(Behave.Runtime.Tree sender)
	{
		rst10 = true;
		SetActiveComponent(10); // Sequence

		if (Behave.Debugger.Debugging.ShouldBreak(this, 10))
		{
			bool pluggedWasActive = sender.Plugged;
			sender.Plugged = false;
			if (pluggedWasActive)
			{
				return BehaveResult.Running;
			}
		}
		BehaveResult returnValue = BehaveResult.Failure;
		switch (idx10)
		{	
			case 0:returnValue = Tick11(sender);break;
			case 1:returnValue = Tick12(sender);break;
			case 2:returnValue = Tick13(sender);break;
			default:
				Reset10(sender);
				return BehaveResult.Success;
		}
		switch (returnValue)
		{
			case BehaveResult.Success:
				idx10++;
				if (idx10 >= 3)
				{					
					Reset10(sender);
					return BehaveResult.Success;
				}
				// A success moves straight on to the next child in the same frame, as in nodes 2
				// and 6.
				switch (idx10 - 1)
				{
					case 0:return Tick10(sender);
					case 1:return Tick10(sender);
				}
				return BehaveResult.Running;
			case BehaveResult.Failure:
				Reset10(sender);
				return BehaveResult.Failure;
			default:
				return BehaveResult.Running;
		}
	}

	/// <summary>
	/// Clears idx10 and resets nodes 11–13 where their rst flags are set.
	/// </summary>
	private void Reset10(Behave.Runtime.Tree sender)
	{
		if (!rst10)
		{
			return;
		}
		idx10 = 0;
		Reset11(sender);
		Reset12(sender);
		Reset13(sender);
		rst10 = false;
		return;
	}
	/// <summary>
	/// StopAction leaf for sequence 10.
	/// </summary>
	private BehaveResult Tick11(Behave.Runtime.Tree sender)
	{
		rst11 = true;
		SetActiveComponent(11); // StopAction

		if (Behave.Debugger.Debugging.ShouldBreak(this, 11))
		{
			bool pluggedWasActive = sender.Plugged;
			sender.Plugged = false;
			if (pluggedWasActive)
			{
				return BehaveResult.Running;
			}
		}
		BehaveResult returnValue = sender.TickAgent(23, init11, sender, string.Empty, 0f);
		sender.LastTickedAction = 23;
		init11 = (returnValue != BehaveResult.Running);
		switch (returnValue)
		{
			case BehaveResult.Success:
				Reset11(sender);
				return BehaveResult.Success;
			case BehaveResult.Failure:
				Reset11(sender);
				return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	private void Reset11(Behave.Runtime.Tree sender)
	{
		if (!rst11)
		{
			return;
		}
		init11 = true;
		sender.ResetAgent(23, sender, string.Empty, 0f);
		rst11 = false;
		return;
	}
	/// <summary>
	/// StartAnimationAction leaf with "dance".
	/// </summary>
	private BehaveResult Tick12(Behave.Runtime.Tree sender)
	{
		rst12 = true;
		SetActiveComponent(12); // StartAnimationAction

		if (Behave.Debugger.Debugging.ShouldBreak(this, 12))
		{
			bool pluggedWasActive = sender.Plugged;
			sender.Plugged = false;
			if (pluggedWasActive)
			{
				return BehaveResult.Running;
			}
		}
		BehaveResult returnValue = sender.TickAgent(21, init12, sender, "dance", 0f);
		sender.LastTickedAction = 21;
		init12 = (returnValue != BehaveResult.Running);
		switch (returnValue)
		{
			case BehaveResult.Success:
				Reset12(sender);
				return BehaveResult.Success;
			case BehaveResult.Failure:
				Reset12(sender);
				return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	private void Reset12(Behave.Runtime.Tree sender)
	{
		if (!rst12)
		{
			return;
		}
		init12 = true;
		sender.ResetAgent(21, sender, "dance", 0f);
		rst12 = false;
		return;
	}
	/// <summary>
	/// WaitAction leaf with float 3, the only wait in this tree that is not 1.
	/// </summary>
	private BehaveResult Tick13(Behave.Runtime.Tree sender)
	{
		rst13 = true;
		SetActiveComponent(13); // WaitAction

		if (Behave.Debugger.Debugging.ShouldBreak(this, 13))
		{
			bool pluggedWasActive = sender.Plugged;
			sender.Plugged = false;
			if (pluggedWasActive)
			{
				return BehaveResult.Running;
			}
		}
		BehaveResult returnValue = sender.TickAgent(26, init13, sender, string.Empty, 3f);
		sender.LastTickedAction = 26;
		init13 = (returnValue != BehaveResult.Running);
		switch (returnValue)
		{
			case BehaveResult.Success:
				Reset13(sender);
				return BehaveResult.Success;
			case BehaveResult.Failure:
				Reset13(sender);
				return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	private void Reset13(Behave.Runtime.Tree sender)
	{
		if (!rst13)
		{
			return;
		}
		init13 = true;
		sender.ResetAgent(26, sender, string.Empty, 3f);
		rst13 = false;
		return;
	}
	/// <summary>
	/// Sequence of StartAnimation "run", the Duration decorator over WalkRandomDir, then Stop.
	/// Unlike nodes 2, 6 and 10, it does not move on in the same frame.
	/// </summary>
	private BehaveResult Tick14(Behave.Runtime.Tree sender)
	{
		rst14 = true;
		SetActiveComponent(14); // Sequence

		if (Behave.Debugger.Debugging.ShouldBreak(this, 14))
		{
			bool pluggedWasActive = sender.Plugged;
			sender.Plugged = false;
			if (pluggedWasActive)
			{
				return BehaveResult.Running;
			}
		}
		BehaveResult returnValue = BehaveResult.Failure;
		switch (idx14)
		{	
			case 0:returnValue = Tick15(sender);break;
			case 1:returnValue = Tick16(sender);break;
			case 2:returnValue = Tick18(sender);break;
			default:
				Reset14(sender);
				return BehaveResult.Success;
		}
		switch (returnValue)
		{
			case BehaveResult.Success:
				// Example: "run" succeeds, so idx14 becomes 1 and the node returns Running. The
				// next Tick0 resumes here and ticks node 16. The sequence succeeds only on the
				// tick where Stop succeeds, when idx14 reaches 3.
				idx14++;
				if (idx14 >= 3)
				{					
					Reset14(sender);
					return BehaveResult.Success;
				}
				
				return BehaveResult.Running;
			// A failure of any child resets the sequence to the "run" step.
			case BehaveResult.Failure:
				Reset14(sender);
				return BehaveResult.Failure;
			default:
				return BehaveResult.Running;
		}
	}

	/// <summary>
	/// Clears idx14 and resets nodes 15, 16 and 18. Node 16 in turn resets node 17.
	/// </summary>
	private void Reset14(Behave.Runtime.Tree sender)
	{
		if (!rst14)
		{
			return;
		}
		idx14 = 0;
		Reset15(sender);
		Reset16(sender);
		Reset18(sender);
		rst14 = false;
		return;
	}
	/// <summary>
	/// StartAnimationAction leaf with "run", the first step of sequence 14.
	/// </summary>
	private BehaveResult Tick15(Behave.Runtime.Tree sender)
	{
		rst15 = true;
		SetActiveComponent(15); // StartAnimationAction

		if (Behave.Debugger.Debugging.ShouldBreak(this, 15))
		{
			bool pluggedWasActive = sender.Plugged;
			sender.Plugged = false;
			if (pluggedWasActive)
			{
				return BehaveResult.Running;
			}
		}
		BehaveResult returnValue = sender.TickAgent(21, init15, sender, "run", 0f);
		sender.LastTickedAction = 21;
		init15 = (returnValue != BehaveResult.Running);
		switch (returnValue)
		{
			case BehaveResult.Success:
				Reset15(sender);
				return BehaveResult.Success;
			case BehaveResult.Failure:
				Reset15(sender);
				return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	private void Reset15(Behave.Runtime.Tree sender)
	{
		if (!rst15)
		{
			return;
		}
		init15 = true;
		sender.ResetAgent(21, sender, "run", 0f);
		rst15 = false;
		return;
	}
	/// <summary>
	/// Duration decorator (id 29, float 1.5) wrapped around node 17. The decorator's own result
	/// decides whether the child runs and what this node reports.
	/// </summary>
	private BehaveResult Tick16(Behave.Runtime.Tree sender)
	{
		rst16 = true;
		SetActiveComponent(16); // DurationDecorator

		if (Behave.Debugger.Debugging.ShouldBreak(this, 16))
		{
			bool pluggedWasActive = sender.Plugged;
			sender.Plugged = false;
			if (pluggedWasActive)
			{
				return BehaveResult.Running;
			}
		}
		
		// init16 is false only after this node has returned Running. A reset sets it back to true.
		BehaveResult returnValue = sender.TickAgent(29, init16, sender, string.Empty, 1.5f);
		sender.LastTickedDecorator = 29;

		switch (returnValue)
		{
		// Success from the decorator runs the child. If the child finishes, that result ends the
		// node. If the child is still Running, the node is Running.
		case BehaveResult.Success:
			switch (Tick17(sender))
			{
				case BehaveResult.Success:
					Reset16(sender);
					return BehaveResult.Success;
				case BehaveResult.Failure:
					Reset16(sender);
					return BehaveResult.Failure;
			}
			init16 = false;
			return BehaveResult.Running;
		// Failure from the decorator is turned into Success for the parent. The node resets
		// without ticking the child, so sequence 14 moves on to Stop.
		case BehaveResult.Failure:
			Reset16(sender);
			return BehaveResult.Success;
		// Running from the decorator still ticks the child. If the child finishes, only the child
		// is reset, so it starts again while the decorator keeps running. For example, each
		// finished WalkRandomDir run restarts until the decorator reports Failure.
		default:
			switch (Tick17(sender))
			{
				case BehaveResult.Success:
				case BehaveResult.Failure:
					Reset17(sender);
					break;
			}
			init16 = false;
			return BehaveResult.Running;
		}
	}

	/// <summary>
	/// Resets the decorator with its 1.5 parameter and then its child, node 17.
	/// </summary>
	private void Reset16(Behave.Runtime.Tree sender)
	{
		if (!rst16)
		{
			return;
		}
		init16 = true;
		sender.ResetAgent(29, sender, string.Empty, 1.5f);
		Reset17(sender);
		rst16 = false;
		return;
	}
	/// <summary>
	/// Leaf that runs WalkRandomDirAction (id 27) with float 1. It is ticked only from node 16.
	/// </summary>
	private BehaveResult Tick17(Behave.Runtime.Tree sender)
	{
		rst17 = true;
		SetActiveComponent(17); // WalkRandomDirAction

		if (Behave.Debugger.Debugging.ShouldBreak(this, 17))
		{
			bool pluggedWasActive = sender.Plugged;
			sender.Plugged = false;
			if (pluggedWasActive)
			{
				return BehaveResult.Running;
			}
		}
		BehaveResult returnValue = sender.TickAgent(27, init17, sender, string.Empty, 1f);
		sender.LastTickedAction = 27;
		// Together with Reset17, this lets the decorator restart the walk: each new run starts
		// with init=true.
		init17 = (returnValue != BehaveResult.Running);
		switch (returnValue)
		{
			case BehaveResult.Success:
				Reset17(sender);
				return BehaveResult.Success;
			case BehaveResult.Failure:
				Reset17(sender);
				return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	private void Reset17(Behave.Runtime.Tree sender)
	{
		if (!rst17)
		{
			return;
		}
		init17 = true;
		sender.ResetAgent(27, sender, string.Empty, 1f);
		rst17 = false;
		return;
	}
	/// <summary>
	/// StopAction leaf that ends sequence 14. Its success is the one that finishes the Run branch.
	/// </summary>
	private BehaveResult Tick18(Behave.Runtime.Tree sender)
	{
		rst18 = true;
		SetActiveComponent(18); // StopAction

		if (Behave.Debugger.Debugging.ShouldBreak(this, 18))
		{
			bool pluggedWasActive = sender.Plugged;
			sender.Plugged = false;
			if (pluggedWasActive)
			{
				return BehaveResult.Running;
			}
		}
		BehaveResult returnValue = sender.TickAgent(23, init18, sender, string.Empty, 0f);
		sender.LastTickedAction = 23;
		init18 = (returnValue != BehaveResult.Running);
		switch (returnValue)
		{
			case BehaveResult.Success:
				Reset18(sender);
				return BehaveResult.Success;
			case BehaveResult.Failure:
				Reset18(sender);
				return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	/// <summary>
	/// Resets id 23 with the same empty string and 0 used when ticking.
	/// </summary>
	private void Reset18(Behave.Runtime.Tree sender)
	{
		if (!rst18)
		{
			return;
		}
		init18 = true;
		sender.ResetAgent(23, sender, string.Empty, 0f);
		rst18 = false;
		return;
	}
}
