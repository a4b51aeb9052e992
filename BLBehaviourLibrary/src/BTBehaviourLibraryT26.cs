/*
 * Runs one fixed behaviour tree for an agent: a root sequence first runs a two-step sequence
 * (StartAnimationAction with "run", then SeekTargetAction), then a four-step sequence (StopAction,
 * StartAnimationAction with "attack", AttackAction, WaitAction). Tick enters the tree through
 * Tick0, and each TickN/ResetN pair owns one node, keeping its child index and "touched" flag in
 * the idxN/rstN fields. Leaf nodes call sender.TickAgent and sender.ResetAgent with a numeric
 * action ID. TickAgent and ResetAgent pick, in order, a registered forward delegate, the typed
 * BABehaviourLibrary_BehaviourImpl methods, or the generic agent Tick/Reset. Reset requested
 * during a tick is deferred until the tick returns.
 */
#region Warnings

#pragma warning disable 0219 // Variable assigned but never used. For disabling warnings: http://msdn.microsoft.com/en-us/library/441722ys(v=vs.90).aspx
#pragma warning disable 0162 // Unreachable code.

#endregion

using System;

/// <summary>
/// A representation of the 'SkeletonsChase' behaviour tree in CSharp code.
/// Written by the 'Behave' behaviour library for Unity3D.
/// </summary>
public class BTBehaviourLibraryT26 : Behave.Runtime.Tree
{
	/// <summary>
	/// The active* fields describe the call in progress: agent and data are set only for the length
	/// of Tick or Reset, and the string and float parameters only for the length of TickAgent or
	/// ResetAgent, so readers of the matching properties see them only during those calls.
	/// </summary>
	private float activeFloatParameter;
	private Behave.Runtime.IAgent activeAgent;
	private object activeData;
	private Behave.Runtime.Tree activeReferenceTree;
	private float lastTickTime;
	private int lastTicked;
	/// <summary>
	/// tickActive marks that Tick0 is running; Reset checks it and sets resetRequest instead of
	/// resetting mid-traversal, and Tick performs the deferred reset after Tick0 returns.
	/// </summary>
	private bool tickActive;
	private bool resetRequest;
	private bool init;
	/// <summary>
	/// Initialises the runtime, registers this tree with the debugger (which SetActiveComponent and
	/// the finalizer rely on), then initialises for the agent and, if asked, binds the agent's
	/// forward delegates by reflection.
	/// </summary>
	internal BTBehaviourLibraryT26(Behave.Runtime.IAgent agent, bool reflectAgent)
	{
		Behave.Runtime.Core.Init();
		if(resetRequest)
		{
		}
		Behave.Debugger.Debugging.Register(this, agent);
		m_DidRegisterDebug = true;
		Init(agent);
		if(reflectAgent)
		{
			ReflectForwards(agent);
		}
	}
	/// <summary>
	/// A plain agent gets its forward delegates bound by reflection.
	/// </summary>
	internal BTBehaviourLibraryT26(Behave.Runtime.IAgent agent) : this(agent, true)
	{
	}
	/// <summary>
	/// The typed agent skips reflection; TickAgent and ResetAgent reach its Init/Tick/Reset methods
	/// through the type checks instead.
	/// </summary>
	internal BTBehaviourLibraryT26(BABehaviourLibrary_BehaviourImpl agent) : this(agent, false)
	{
	}
	/// <summary>
	/// -1 means no node is active; SetActiveComponent stores the numeric node ID (0 to 8) while the
	/// tree runs.
	/// </summary>
	private int activeComponent = -1;
	private int activeID = -1;
	private string activeStringParameter = string.Empty;
	private BLBehaviourLibrary.ContextType activeContext = BLBehaviourLibrary.ContextType.Unknown;
	private BLBehaviourLibrary.ActionType lastTickedAction = BLBehaviourLibrary.ActionType.Unknown;
	private BLBehaviourLibrary.DecoratorType lastTickedDecorator = BLBehaviourLibrary.DecoratorType.Unknown;

	// Default constructor.
	internal BTBehaviourLibraryT26()
	{
		Behave.Runtime.Core.Init();
	}

	public override Type LibraryActions
	{
		get { return typeof(BLBehaviourLibrary.ActionType); }
	}

	/// <summary>
	/// The int is cast straight to ContextType with no range check; Reset puts it back to Unknown.
	/// </summary>
	public override int ActiveContext { set { activeContext = (BLBehaviourLibrary.ContextType) value; } }

	public override float Frequency
	{
		get { return 1f; }
	}

	public override string ActiveStringParameter
	{
		get { return activeStringParameter; }
	}

	public override float ActiveFloatParameter
	{
		get { return activeFloatParameter; }
	}

	public override Behave.Runtime.IAgent ActiveAgent
	{
		get { return activeAgent; }
	}

	public override object ActiveData
	{
		get { return activeData; }
	}

	/// <summary>
	/// Each leaf sets this right after ticking its action, so the last ticked action ID is also
	/// copied into lastTicked as a plain int.
	/// </summary>
	public override int LastTickedAction { set { lastTickedAction = (BLBehaviourLibrary.ActionType) value; lastTicked = (int) lastTickedAction; } }

	public override int LastTickedDecorator { set { lastTickedDecorator = (BLBehaviourLibrary.DecoratorType) value; lastTicked = (int) lastTickedDecorator; } }

	public override string Name { get { return "MOB/SkeletonsChase"; }}

	public override string ToString() { return Name; }

	public override int ActiveComponent { get { return activeComponent; } }

	public override Behave.Runtime.Tree ActiveReferenceTree { get { return activeReferenceTree; } }

	/// <summary>
	/// Undoes the debugger registration made by the agent constructors when the tree is collected.
	/// </summary>
	~BTBehaviourLibraryT26()
	{
		Behave.Debugger.Debugging.Unregister(this);
	}

	public override byte[] AssetData
	{
		get { return BLBehaviourLibrary.TreeAssetData(26, this); }
	}

	/// <summary>
	/// Starts plugged; debugger breakpoints in the TickN methods flip the sender's Plugged to false
	/// to pause.
	/// </summary>
	private bool m_Plugged = true;

	public override bool Plugged
	{
		get { return m_Plugged; }
		set { m_Plugged = value; }
	}

	/// <summary>
	/// Records the node being ticked and, when this tree was registered with the debugger, pushes
	/// an update so the debugger can show the current node.
	/// </summary>
	private void SetActiveComponent(int id)
	{
		activeComponent = id;
		int index = id;
		activeReferenceTree = null;
		if(activeReferenceTree != null && activeReferenceTree.ID == 0)
		{
			Behave.Debugger.Debugging.RegisterReferenceTree(activeReferenceTree);
		}
		if(m_DidRegisterDebug)
		{
			Behave.Debugger.Debugging.Update(this);
		}
	}

	/// <summary>
	/// Sets the agent, data and time for the traversal, runs the root node once, clears agent and
	/// data again, and only then carries out any Reset that arrived while the traversal was
	/// running.
	/// </summary>
	public override Behave.Runtime.BehaveResult Tick(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		tickActive = true;
		activeAgent = agent;
		activeData = data;
		lastTickTime = Behave.Runtime.Resources.Time;
		Behave.Runtime.BehaveResult result = Tick0(sender);
		activeData = null;
		activeAgent = null;
		tickActive = false;
		if(resetRequest)
		{
			Reset(agent, sender, data);
		}
		return result;
	}

	/// <summary>
	/// During a tick this only flags the request and returns; otherwise it resets the whole tree
	/// from the root and sets the last ticked action, decorator and context back to Unknown.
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
		Reset0(sender);
		activeData = null;
		activeAgent = null;
		lastTickedAction = BLBehaviourLibrary.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibrary.DecoratorType.Unknown;
		activeContext = BLBehaviourLibrary.ContextType.Unknown;
	}

	/// <summary>
	/// One init flag per leaf node (2, 3, 5, 6, 7, 8): true makes the next TickAgent call run the
	/// action's init step, it stays false while the action reports Running, and returns to true
	/// after Success, Failure or reset.
	/// </summary>
	private bool init2 = true;
	private bool init3 = true;
	private bool init5 = true;
	private bool init6 = true;
	private bool init7 = true;
	private bool init8 = true;

	/// <summary>
	/// Dispatches an action by ID. For each known action an init step runs first when init is true,
	/// and a Failure there ends the call with Failure without ticking. The tick then uses the tick
	/// delegate if set, else the typed agent's method, else the generic agent Tick.
	/// </summary>
	public override Behave.Runtime.BehaveResult TickAgent(int id, bool init, Behave.Runtime.Tree sender, string stringParameter, float floatParameter)
	{
		Behave.Runtime.BehaveResult result = Behave.Runtime.BehaveResult.Success;
		activeID = id;
		this.init = init;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		switch(id)
		{
			// The same pattern repeats for every action below; a break inside the nested ifs
			// leaves the whole switch, so the later dispatch steps are skipped.
			case 26 /* WaitAction */:
				if(init)
				{
					if(AIFWait != null)
					{
						if(AIFWait(sender) == Behave.Runtime.BehaveResult.Failure)
						{
							result = Behave.Runtime.BehaveResult.Failure;
							break;
						}
					}
					else if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl && ((BABehaviourLibrary_BehaviourImpl) sender.ActiveAgent).InitWaitAction(sender) == Behave.Runtime.BehaveResult.Failure)
					{
						result = Behave.Runtime.BehaveResult.Failure;
						break;
					}
				}
				// A registered tick delegate wins over the typed agent, even when the init step
				// used the typed agent's method.
				if(ATFWait != null)
				{
					result = ATFWait(sender);
					break;
				}
				if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
				{
					result = ((BABehaviourLibrary_BehaviourImpl) sender.ActiveAgent).TickWaitAction(sender);
					break;
				}
				// Neither a delegate nor the typed agent is available, so the generic agent Tick
				// decides the result.
				result = sender.ActiveAgent.Tick(sender);
				break;
			case 2 /* AttackAction */:
				if(init)
				{
					if(AIFAttack != null)
					{
						if(AIFAttack(sender) == Behave.Runtime.BehaveResult.Failure)
						{
							result = Behave.Runtime.BehaveResult.Failure;
							break;
						}
					}
					else if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl && ((BABehaviourLibrary_BehaviourImpl) sender.ActiveAgent).InitAttackAction(sender) == Behave.Runtime.BehaveResult.Failure)
					{
						result = Behave.Runtime.BehaveResult.Failure;
						break;
					}
				}
				if(ATFAttack != null)
				{
					result = ATFAttack(sender);
					break;
				}
				if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
				{
					result = ((BABehaviourLibrary_BehaviourImpl) sender.ActiveAgent).TickAttackAction(sender);
					break;
				}
				result = sender.ActiveAgent.Tick(sender);
				break;
			case 23 /* StopAction */:
				if(init)
				{
					if(AIFStop != null)
					{
						if(AIFStop(sender) == Behave.Runtime.BehaveResult.Failure)
						{
							result = Behave.Runtime.BehaveResult.Failure;
							break;
						}
					}
					else if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl && ((BABehaviourLibrary_BehaviourImpl) sender.ActiveAgent).InitStopAction(sender) == Behave.Runtime.BehaveResult.Failure)
					{
						result = Behave.Runtime.BehaveResult.Failure;
						break;
					}
				}
				if(ATFStop != null)
				{
					result = ATFStop(sender);
					break;
				}
				if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
				{
					result = ((BABehaviourLibrary_BehaviourImpl) sender.ActiveAgent).TickStopAction(sender);
					break;
				}
				result = sender.ActiveAgent.Tick(sender);
				break;
			case 21 /* StartAnimationAction */:
				if(init)
				{
					if(AIFStartAnimation != null)
					{
						if(AIFStartAnimation(sender) == Behave.Runtime.BehaveResult.Failure)
						{
							result = Behave.Runtime.BehaveResult.Failure;
							break;
						}
					}
					else if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl && ((BABehaviourLibrary_BehaviourImpl) sender.ActiveAgent).InitStartAnimationAction(sender) == Behave.Runtime.BehaveResult.Failure)
					{
						result = Behave.Runtime.BehaveResult.Failure;
						break;
					}
				}
				if(ATFStartAnimation != null)
				{
					result = ATFStartAnimation(sender);
					break;
				}
				if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
				{
					result = ((BABehaviourLibrary_BehaviourImpl) sender.ActiveAgent).TickStartAnimationAction(sender);
					break;
				}
				result = sender.ActiveAgent.Tick(sender);
				break;
			case 18 /* SeekTargetAction */:
				if(init)
				{
					if(AIFSeekTarget != null)
					{
						if(AIFSeekTarget(sender) == Behave.Runtime.BehaveResult.Failure)
						{
							result = Behave.Runtime.BehaveResult.Failure;
							break;
						}
					}
					else if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl && ((BABehaviourLibrary_BehaviourImpl) sender.ActiveAgent).InitSeekTargetAction(sender) == Behave.Runtime.BehaveResult.Failure)
					{
						result = Behave.Runtime.BehaveResult.Failure;
						break;
					}
				}
				if(ATFSeekTarget != null)
				{
					result = ATFSeekTarget(sender);
					break;
				}
				if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
				{
					result = ((BABehaviourLibrary_BehaviourImpl) sender.ActiveAgent).TickSeekTargetAction(sender);
					break;
				}
				result = sender.ActiveAgent.Tick(sender);
				break;
			// An ID outside the five actions is logged and reported as Failure.
			default:
				Behave.Runtime.Resources.LogError("Tree evaluation error: Invalid ID: " + id);
				result = Behave.Runtime.BehaveResult.Failure;
				break;
		}
		// Parameters are cleared before the debugger check, so they are only visible to code
		// running inside the dispatch above.
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0f;
		// For action IDs the debugger may override whatever result the action produced, looked up
		// by the action's enum name.
		if(BLBehaviourLibrary.IsAction(id))
		{
			string actionName = ((BLBehaviourLibrary.ActionType) id).ToString();
			if(Behave.Debugger.Debugging.HasOverride(sender, actionName))
			{
				result = Behave.Debugger.Debugging.GetOverride(sender, actionName);
			}
		}
		return result;
	}

	/// <summary>
	/// Resets one action by ID with the same priority as TickAgent: a registered reset delegate,
	/// else the typed agent's Reset method, followed by the generic agent Reset. An unknown ID gets
	/// only the generic Reset.
	/// </summary>
	public override void ResetAgent(int id, Behave.Runtime.Tree sender, string stringParameter, float floatParameter)
	{
		activeID = id;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		switch(id)
		{
			case 26 /* WaitAction */:
				if(ARFWait != null)
				{
					// When a reset delegate handles the action, the method returns here, so the
					// generic sender.ActiveAgent.Reset below is not called for it.
					ARFWait(sender);
					activeID = -1;
					return;
				}
				if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
				{
					((BABehaviourLibrary_BehaviourImpl) sender.ActiveAgent).ResetWaitAction(sender);
				}
				break;
			case 2 /* AttackAction */:
				if(ARFAttack != null)
				{
					ARFAttack(sender);
					activeID = -1;
					return;
				}
				if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
				{
					((BABehaviourLibrary_BehaviourImpl) sender.ActiveAgent).ResetAttackAction(sender);
				}
				break;
			case 23 /* StopAction */:
				if(ARFStop != null)
				{
					ARFStop(sender);
					activeID = -1;
					return;
				}
				if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
				{
					((BABehaviourLibrary_BehaviourImpl) sender.ActiveAgent).ResetStopAction(sender);
				}
				break;
			case 21 /* StartAnimationAction */:
				if(ARFStartAnimation != null)
				{
					ARFStartAnimation(sender);
					activeID = -1;
					return;
				}
				if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
				{
					((BABehaviourLibrary_BehaviourImpl) sender.ActiveAgent).ResetStartAnimationAction(sender);
				}
				break;
			case 18 /* SeekTargetAction */:
				if(ARFSeekTarget != null)
				{
					ARFSeekTarget(sender);
					activeID = -1;
					return;
				}
				if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
				{
					((BABehaviourLibrary_BehaviourImpl) sender.ActiveAgent).ResetSeekTargetAction(sender);
				}
				break;
		}
		// Reached after the typed agent's reset or when no case matched, so the generic agent is
		// reset for every ID not handled by a delegate.
		sender.ActiveAgent.Reset(sender);
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0f;
	}

	/// <summary>
	/// Stores an init delegate for one of the five action IDs and returns true; any other ID is
	/// ignored and returns false. SetTickForward and SetResetForward follow the same rule for their
	/// delegates.
	/// </summary>
	public override bool SetInitForward(int id, Behave.Runtime.TickForward init)
	{
		switch(id)
		{
			case 26 /* WaitAction */:
				AIFWait = init;
				break;
			case 2 /* AttackAction */:
				AIFAttack = init;
				break;
			case 23 /* StopAction */:
				AIFStop = init;
				break;
			case 21 /* StartAnimationAction */:
				AIFStartAnimation = init;
				break;
			case 18 /* SeekTargetAction */:
				AIFSeekTarget = init;
				break;
			default:
				return false;
		}
		return true;
	}

	public override bool SetTickForward(int id, Behave.Runtime.TickForward tick)
	{
		switch(id)
		{
			case 26 /* WaitAction */:
				ATFWait = tick;
				break;
			case 2 /* AttackAction */:
				ATFAttack = tick;
				break;
			case 23 /* StopAction */:
				ATFStop = tick;
				break;
			case 21 /* StartAnimationAction */:
				ATFStartAnimation = tick;
				break;
			case 18 /* SeekTargetAction */:
				ATFSeekTarget = tick;
				break;
			default:
				return false;
		}
		return true;
	}

	public override bool SetResetForward(int id, Behave.Runtime.ResetForward reset)
	{
		switch(id)
		{
			case 26 /* WaitAction */:
				ARFWait = reset;
				break;
			case 2 /* AttackAction */:
				ARFAttack = reset;
				break;
			case 23 /* StopAction */:
				ARFStop = reset;
				break;
			case 21 /* StartAnimationAction */:
				ARFStartAnimation = reset;
				break;
			case 18 /* SeekTargetAction */:
				ARFSeekTarget = reset;
				break;
			default:
				return false;
		}
		return true;
	}

	/// <summary>
	/// Binds forwards for all five actions by ID and action name on the given object; a null target
	/// binds nothing.
	/// </summary>
	public override void ReflectForwards(object target)
	{
		if(target != null)
		{
			ReflectForwards(target, 23, "StopAction");
			ReflectForwards(target, 26, "WaitAction");
			ReflectForwards(target, 21, "StartAnimationAction");
			ReflectForwards(target, 18, "SeekTargetAction");
			ReflectForwards(target, 2, "AttackAction");
		}
	}

	/// <summary>
	/// Three delegates per action: the AIF field is the init step, the ATF field the tick and the
	/// ARF field the reset, as used by TickAgent and ResetAgent.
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
	private Behave.Runtime.TickForward AIFSeekTarget;
	private Behave.Runtime.TickForward ATFSeekTarget;
	private Behave.Runtime.ResetForward ARFSeekTarget;
	private Behave.Runtime.TickForward AIFAttack;
	private Behave.Runtime.TickForward ATFAttack;
	private Behave.Runtime.ResetForward ARFAttack;

	/// <summary>
	/// idx0 is the root sequence's current child index (0 or 1); rst0 marks that the root has been
	/// ticked since its last reset.
	/// </summary>
	private int idx0 = 0;
	private bool rst0 = false;
	/// <summary>
	/// Set only by the agent constructors, so a tree built with the default constructor never sends
	/// debugger updates from SetActiveComponent.
	/// </summary>
	private bool m_DidRegisterDebug = false;

	/// <summary>
	/// Root sequence: ticks child 0 (Tick1) or child 1 (Tick4) by idx0, advances on Success,
	/// returns Success and resets after both have succeeded, and resets and fails as soon as either
	/// child fails.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick0(Behave.Runtime.Tree sender)
	{
		rst0 = true;
		SetActiveComponent(0);
		bool prev;
		// On a debugger breakpoint the sender is unplugged; if it was plugged this tick just
		// pauses with Running, and if it was already unplugged the node runs on, so the next tick
		// after a break steps through. Every node below uses the same check.
		if(Behave.Debugger.Debugging.ShouldBreak(this, 0))
		{
			prev = sender.Plugged;
			sender.Plugged = false;
			if(prev)
			{
				return Behave.Runtime.BehaveResult.Running;
			}
		}
		Behave.Runtime.BehaveResult result;
		// An index past the last child means the sequence is already complete, so it resets and
		// reports Success without ticking a child.
		switch(idx0)
		{
			case 0:
				result = Tick1(sender);
				break;
			case 1:
				result = Tick4(sender);
				break;
			default:
				Reset0(sender);
				return Behave.Runtime.BehaveResult.Success;
		}
		switch(result)
		{
			case Behave.Runtime.BehaveResult.Success:
				idx0++;
				if(idx0 >= 2)
				{
					Reset0(sender);
					return Behave.Runtime.BehaveResult.Success;
				}
				// This re-tick would follow a success of child 1, which the check above already
				// ends, so after child 0 succeeds child 1 starts on the next tick.
				if(idx0 - 1 == 1)
				{
					return Tick0(sender);
				}
				return Behave.Runtime.BehaveResult.Running;
			// Reset0 also resets both child sequences, so a failure deep in the tree leaves no
			// running action behind.
			case Behave.Runtime.BehaveResult.Failure:
				Reset0(sender);
				return Behave.Runtime.BehaveResult.Failure;
			default:
				return Behave.Runtime.BehaveResult.Running;
		}
	}

	/// <summary>
	/// rst0 makes this a no-op if the root has not been ticked since its last reset; otherwise it
	/// rewinds the index and resets both children, which check their own flags in the same way.
	/// </summary>
	private void Reset0(Behave.Runtime.Tree sender)
	{
		if(!rst0)
		{
			return;
		}
		idx0 = 0;
		Reset1(sender);
		Reset4(sender);
		rst0 = false;
	}

	private int idx1 = 0;
	private bool rst1 = false;

	/// <summary>
	/// First inner sequence: StartAnimationAction with "run" (Tick2), then SeekTargetAction
	/// (Tick3).
	/// </summary>
	private Behave.Runtime.BehaveResult Tick1(Behave.Runtime.Tree sender)
	{
		rst1 = true;
		SetActiveComponent(1);
		bool prev;
		if(Behave.Debugger.Debugging.ShouldBreak(this, 1))
		{
			prev = sender.Plugged;
			sender.Plugged = false;
			if(prev)
			{
				return Behave.Runtime.BehaveResult.Running;
			}
		}
		Behave.Runtime.BehaveResult result;
		switch(idx1)
		{
			case 0:
				result = Tick2(sender);
				break;
			case 1:
				result = Tick3(sender);
				break;
			default:
				Reset1(sender);
				return Behave.Runtime.BehaveResult.Success;
		}
		switch(result)
		{
			case Behave.Runtime.BehaveResult.Success:
				idx1++;
				if(idx1 >= 2)
				{
					Reset1(sender);
					return Behave.Runtime.BehaveResult.Success;
				}
				// Unlike Tick4, there is no re-tick here, so after Tick2 succeeds this returns
				// Running and Tick3 first runs on the next tick.
				return Behave.Runtime.BehaveResult.Running;
			case Behave.Runtime.BehaveResult.Failure:
				Reset1(sender);
				return Behave.Runtime.BehaveResult.Failure;
			default:
				return Behave.Runtime.BehaveResult.Running;
		}
	}

	private void Reset1(Behave.Runtime.Tree sender)
	{
		if(!rst1)
		{
			return;
		}
		idx1 = 0;
		Reset2(sender);
		Reset3(sender);
		rst1 = false;
	}

	private bool rst2 = false;

	/// <summary>
	/// Leaf that ticks StartAnimationAction with the string parameter "run" and a float of 0.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick2(Behave.Runtime.Tree sender)
	{
		rst2 = true;
		SetActiveComponent(2);
		bool prev;
		if(Behave.Debugger.Debugging.ShouldBreak(this, 2))
		{
			prev = sender.Plugged;
			sender.Plugged = false;
			if(prev)
			{
				return Behave.Runtime.BehaveResult.Running;
			}
		}
		// Goes through sender.TickAgent rather than this tree's own, so a tree used as sender
		// handles the dispatch.
		Behave.Runtime.BehaveResult result = sender.TickAgent(21 /* StartAnimationAction */, init2, sender, "run", 0);
		sender.LastTickedAction = 21 /* StartAnimationAction */;
		// Example: Running gives init2 = false, so the next tick continues without init; Success
		// or Failure sets it back to true.
		init2 = result == Behave.Runtime.BehaveResult.Running ? false : true;
		if(result == Behave.Runtime.BehaveResult.Success)
		{
			// The leaf resets its own action on completion, so ResetAgent runs once per finished
			// action, with the same parameters as the tick.
			Reset2(sender);
			return Behave.Runtime.BehaveResult.Success;
		}
		if(result == Behave.Runtime.BehaveResult.Failure)
		{
			Reset2(sender);
			return Behave.Runtime.BehaveResult.Failure;
		}
		return Behave.Runtime.BehaveResult.Running;
	}

	/// <summary>
	/// Only leaves that ticked since their last reset call ResetAgent; an untouched leaf is
	/// skipped.
	/// </summary>
	private void Reset2(Behave.Runtime.Tree sender)
	{
		if(!rst2)
		{
			return;
		}
		init2 = true;
		sender.ResetAgent(21 /* StartAnimationAction */, sender, "run", 0);
		rst2 = false;
	}

	private bool rst3 = false;

	private Behave.Runtime.BehaveResult Tick3(Behave.Runtime.Tree sender)
	{
		rst3 = true;
		SetActiveComponent(3);
		bool prev;
		if(Behave.Debugger.Debugging.ShouldBreak(this, 3))
		{
			prev = sender.Plugged;
			sender.Plugged = false;
			if(prev)
			{
				return Behave.Runtime.BehaveResult.Running;
			}
		}
		// SeekTargetAction gets an empty string and the float parameter 3, the same values
		// ResetAgent gets in Reset3.
		Behave.Runtime.BehaveResult result = sender.TickAgent(18 /* SeekTargetAction */, init3, sender, string.Empty, 3);
		sender.LastTickedAction = 18 /* SeekTargetAction */;
		init3 = result == Behave.Runtime.BehaveResult.Running ? false : true;
		if(result == Behave.Runtime.BehaveResult.Success)
		{
			Reset3(sender);
			return Behave.Runtime.BehaveResult.Success;
		}
		if(result == Behave.Runtime.BehaveResult.Failure)
		{
			Reset3(sender);
			return Behave.Runtime.BehaveResult.Failure;
		}
		return Behave.Runtime.BehaveResult.Running;
	}

	private void Reset3(Behave.Runtime.Tree sender)
	{
		if(!rst3)
		{
			return;
		}
		init3 = true;
		sender.ResetAgent(18 /* SeekTargetAction */, sender, string.Empty, 3);
		rst3 = false;
	}

	private int idx4 = 0;
	private bool rst4 = false;

	/// <summary>
	/// Second inner sequence: StopAction, StartAnimationAction with "attack", AttackAction and
	/// WaitAction, one per value of idx4.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick4(Behave.Runtime.Tree sender)
	{
		rst4 = true;
		SetActiveComponent(4);
		bool prev;
		if(Behave.Debugger.Debugging.ShouldBreak(this, 4))
		{
			prev = sender.Plugged;
			sender.Plugged = false;
			if(prev)
			{
				return Behave.Runtime.BehaveResult.Running;
			}
		}
		Behave.Runtime.BehaveResult result;
		switch(idx4)
		{
			case 0:
				result = Tick5(sender);
				break;
			case 1:
				result = Tick6(sender);
				break;
			case 2:
				result = Tick7(sender);
				break;
			case 3:
				result = Tick8(sender);
				break;
			default:
				Reset4(sender);
				return Behave.Runtime.BehaveResult.Success;
		}
		switch(result)
		{
			case Behave.Runtime.BehaveResult.Success:
				idx4++;
				if(idx4 >= 4)
				{
					Reset4(sender);
					return Behave.Runtime.BehaveResult.Success;
				}
				// Each success re-ticks at once, so several children can finish in one tick: if
				// StopAction and the "attack" StartAnimationAction both succeed straight away,
				// idx4 goes 0 to 1 to 2 in the same call and AttackAction starts before Tick4
				// returns. The checks cover every index 0 to 3, and the last is never reached
				// because idx4 >= 4 returns first.
				if(idx4 - 1 == 0)
				{
					return Tick4(sender);
				}
				if(idx4 - 1 == 1)
				{
					return Tick4(sender);
				}
				if(idx4 - 1 == 2)
				{
					return Tick4(sender);
				}
				if(idx4 - 1 == 3)
				{
					return Tick4(sender);
				}
				return Behave.Runtime.BehaveResult.Running;
			case Behave.Runtime.BehaveResult.Failure:
				Reset4(sender);
				return Behave.Runtime.BehaveResult.Failure;
			default:
				return Behave.Runtime.BehaveResult.Running;
		}
	}

	/// <summary>
	/// Rewinds to StopAction and resets all four leaves, each skipped if not ticked since its last
	/// reset.
	/// </summary>
	private void Reset4(Behave.Runtime.Tree sender)
	{
		if(!rst4)
		{
			return;
		}
		idx4 = 0;
		Reset5(sender);
		Reset6(sender);
		Reset7(sender);
		Reset8(sender);
		rst4 = false;
	}

	private bool rst5 = false;

	private Behave.Runtime.BehaveResult Tick5(Behave.Runtime.Tree sender)
	{
		rst5 = true;
		SetActiveComponent(5);
		bool prev;
		if(Behave.Debugger.Debugging.ShouldBreak(this, 5))
		{
			prev = sender.Plugged;
			sender.Plugged = false;
			if(prev)
			{
				return Behave.Runtime.BehaveResult.Running;
			}
		}
		// Leaf that ticks StopAction with an empty string and a float of 0.
		Behave.Runtime.BehaveResult result = sender.TickAgent(23 /* StopAction */, init5, sender, string.Empty, 0);
		sender.LastTickedAction = 23 /* StopAction */;
		init5 = result == Behave.Runtime.BehaveResult.Running ? false : true;
		if(result == Behave.Runtime.BehaveResult.Success)
		{
			Reset5(sender);
			return Behave.Runtime.BehaveResult.Success;
		}
		if(result == Behave.Runtime.BehaveResult.Failure)
		{
			Reset5(sender);
			return Behave.Runtime.BehaveResult.Failure;
		}
		return Behave.Runtime.BehaveResult.Running;
	}

	private void Reset5(Behave.Runtime.Tree sender)
	{
		if(!rst5)
		{
			return;
		}
		init5 = true;
		sender.ResetAgent(23 /* StopAction */, sender, string.Empty, 0);
		rst5 = false;
	}

	private bool rst6 = false;

	private Behave.Runtime.BehaveResult Tick6(Behave.Runtime.Tree sender)
	{
		rst6 = true;
		SetActiveComponent(6);
		bool prev;
		if(Behave.Debugger.Debugging.ShouldBreak(this, 6))
		{
			prev = sender.Plugged;
			sender.Plugged = false;
			if(prev)
			{
				return Behave.Runtime.BehaveResult.Running;
			}
		}
		// Same action as Tick2 but with the string parameter "attack", read by the action through
		// ActiveStringParameter during TickAgent.
		Behave.Runtime.BehaveResult result = sender.TickAgent(21 /* StartAnimationAction */, init6, sender, "attack", 0);
		sender.LastTickedAction = 21 /* StartAnimationAction */;
		init6 = result == Behave.Runtime.BehaveResult.Running ? false : true;
		if(result == Behave.Runtime.BehaveResult.Success)
		{
			Reset6(sender);
			return Behave.Runtime.BehaveResult.Success;
		}
		if(result == Behave.Runtime.BehaveResult.Failure)
		{
			Reset6(sender);
			return Behave.Runtime.BehaveResult.Failure;
		}
		return Behave.Runtime.BehaveResult.Running;
	}

	private void Reset6(Behave.Runtime.Tree sender)
	{
		if(!rst6)
		{
			return;
		}
		init6 = true;
		sender.ResetAgent(21 /* StartAnimationAction */, sender, "attack", 0);
		rst6 = false;
	}

	private bool rst7 = false;

	private Behave.Runtime.BehaveResult Tick7(Behave.Runtime.Tree sender)
	{
		rst7 = true;
		SetActiveComponent(7);
		bool prev;
		if(Behave.Debugger.Debugging.ShouldBreak(this, 7))
		{
			prev = sender.Plugged;
			sender.Plugged = false;
			if(prev)
			{
				return Behave.Runtime.BehaveResult.Running;
			}
		}
		// Leaf that ticks AttackAction with an empty string and a float of 0.
		Behave.Runtime.BehaveResult result = sender.TickAgent(2 /* AttackAction */, init7, sender, string.Empty, 0);
		sender.LastTickedAction = 2 /* AttackAction */;
		init7 = result == Behave.Runtime.BehaveResult.Running ? false : true;
		if(result == Behave.Runtime.BehaveResult.Success)
		{
			Reset7(sender);
			return Behave.Runtime.BehaveResult.Success;
		}
		if(result == Behave.Runtime.BehaveResult.Failure)
		{
			Reset7(sender);
			return Behave.Runtime.BehaveResult.Failure;
		}
		return Behave.Runtime.BehaveResult.Running;
	}

	private void Reset7(Behave.Runtime.Tree sender)
	{
		if(!rst7)
		{
			return;
		}
		init7 = true;
		sender.ResetAgent(2 /* AttackAction */, sender, string.Empty, 0);
		rst7 = false;
	}

	private bool rst8 = false;

	private Behave.Runtime.BehaveResult Tick8(Behave.Runtime.Tree sender)
	{
		rst8 = true;
		SetActiveComponent(8);
		bool prev;
		if(Behave.Debugger.Debugging.ShouldBreak(this, 8))
		{
			prev = sender.Plugged;
			sender.Plugged = false;
			if(prev)
			{
				return Behave.Runtime.BehaveResult.Running;
			}
		}
		// Leaf that ticks WaitAction with the float parameter 0.1f; when it succeeds the four-step
		// sequence and then the root sequence succeed.
		Behave.Runtime.BehaveResult result = sender.TickAgent(26 /* WaitAction */, init8, sender, string.Empty, 0.1f);
		sender.LastTickedAction = 26 /* WaitAction */;
		init8 = result == Behave.Runtime.BehaveResult.Running ? false : true;
		if(result == Behave.Runtime.BehaveResult.Success)
		{
			Reset8(sender);
			return Behave.Runtime.BehaveResult.Success;
		}
		if(result == Behave.Runtime.BehaveResult.Failure)
		{
			Reset8(sender);
			return Behave.Runtime.BehaveResult.Failure;
		}
		return Behave.Runtime.BehaveResult.Running;
	}

	/// <summary>
	/// Resets WaitAction with the same 0.1f parameter its tick used.
	/// </summary>
	private void Reset8(Behave.Runtime.Tree sender)
	{
		if(!rst8)
		{
			return;
		}
		init8 = true;
		sender.ResetAgent(26 /* WaitAction */, sender, string.Empty, 0.1f);
		rst8 = false;
	}
}
