/*
 * Runs a fixed behaviour tree in which, on a fresh start, the agent picks one of two branches. The
 * first branch starts a "swim" animation, then runs the random-rotate action under a duration
 * decorator with float parameter 1. The second starts "swim", runs the walk-random-direction
 * action under a duration decorator with parameter 1.5, then runs the stop action. Tick enters at
 * the root, and the numbered TickN methods call down the tree; each leaf calls the sender tree's
 * TickAgent, which sends an action or decorator id to a registered delegate, a typed agent method
 * or the agent's generic Tick. The per-node idx, init and rst fields keep progress between ticks,
 * so a node that returned Running resumes at the same child, while the ResetN methods walk the
 * same shape to clear that state and call ResetAgent on started actions. A Reset that arrives
 * during a tick is held until Tick has finished evaluating.
 */
#pragma warning disable 0219
#pragma warning disable 0162
#pragma warning disable 0414

using UnityEngine;
using System;
using Behave.Runtime;

/// <summary>
/// Node ids 0 to 9 name the TickN/ResetN pairs of this tree; the ids 16, 21, 23, 27 and 29 passed
/// to TickAgent are library action and decorator ids, and each is paired with a method-name stem in
/// ReflectForwards.
/// </summary>
public class BTBehaviourLibraryT3 : global::Behave.Runtime.Tree
{
	/// <summary>
	/// activeFloatParameter, activeAgent and activeData describe only the call in progress:
	/// TickAgent sets the parameters and Tick or Reset set the agent and data on entry, and each
	/// clears them again on exit.
	/// </summary>
	private float activeFloatParameter = (float)0;
	private global::Behave.Runtime.IAgent activeAgent;
	private object activeData;
	private global::Behave.Runtime.Tree activeReferenceTree;
	/// <summary>
	/// Set from Resources.Time at the start of every Tick.
	/// </summary>
	private float lastTickTime = 0;
	/// <summary>
	/// Stays -1 until one of the LastTickedAction or LastTickedDecorator setters stores an id; it
	/// then holds the integer value of whichever of the two setters ran last.
	/// </summary>
	private int lastTicked = -1;
	/// <summary>
	/// tickActive is true only inside Tick. A Reset arriving then just sets resetRequest, and Tick
	/// performs the real reset after Tick0 has unwound, so node state is never cleared underneath a
	/// running evaluation.
	/// </summary>
	private bool tickActive = false;
	private bool resetRequest = false;
	/// <summary>
	/// Holds the init flag of the most recent TickAgent call.
	/// </summary>
	private bool init = true;
	/// <summary>
	/// Becomes true only in the agent-taking constructor, after Debugging.Register; it gates
	/// Debugging.Update in SetActiveComponent.
	/// </summary>
	private bool m_DidRegisterDebug = false;
	/// <summary>
	/// Optional per-id init, tick and reset delegates, stored by SetInitForward, SetTickForward and
	/// SetResetForward (directly or through ReflectForwards). When one is null, TickAgent and
	/// ResetAgent fall back to the typed agent methods or the agent's generic Tick and Reset.
	/// </summary>
	private global::Behave.Runtime.TickForward AIFStop;
	private global::Behave.Runtime.TickForward ATFStop;
	private global::Behave.Runtime.ResetForward ARFStop;
	private global::Behave.Runtime.TickForward AIFStartAnimation;
	private global::Behave.Runtime.TickForward ATFStartAnimation;
	private global::Behave.Runtime.ResetForward ARFStartAnimation;
	private global::Behave.Runtime.TickForward AIFRandomRotate;
	private global::Behave.Runtime.TickForward ATFRandomRotate;
	private global::Behave.Runtime.ResetForward ARFRandomRotate;
	private global::Behave.Runtime.TickForward AIFWalkRandomDir;
	private global::Behave.Runtime.TickForward ATFWalkRandomDir;
	private global::Behave.Runtime.ResetForward ARFWalkRandomDir;
	private global::Behave.Runtime.TickForward DIFDuration;
	private global::Behave.Runtime.TickForward DTFDuration;
	private global::Behave.Runtime.ResetForward DRFDuration;
	/// <summary>
	/// idx0 holds the root's chosen child node (1 or 5, or 0 after a reset). idx1 and idx5 hold the
	/// position reached inside the two sequences.
	/// </summary>
	private int idx0 = (int)0;
	/// <summary>
	/// Each rstN is set when node N is ticked and cleared by ResetN. A reset therefore only
	/// descends into, and only calls ResetAgent for, nodes that ran since their last reset.
	/// </summary>
	private bool rst0 = false;
	private int idx1 = (int)0;
	private bool rst1 = false;
	private bool rst2 = false;
	private bool rst3 = false;
	private bool rst4 = false;
	private int idx5 = (int)0;
	private bool rst5 = false;
	private bool rst6 = false;
	private bool rst7 = false;
	private bool rst8 = false;
	private bool rst9 = false;

	#region Node variables
	/// <summary>
	/// The id of the node most recently entered; -1 until the first tick.
	/// </summary>
	private int activeComponent = -1;
	private int activeID = -1;
	private string activeStringParameter = string.Empty;
	private global::BLBehaviourLibrary.ContextType activeContext = global::BLBehaviourLibrary.ContextType.Unknown;
	private global::BLBehaviourLibrary.ActionType lastTickedAction = global::BLBehaviourLibrary.ActionType.Unknown;
	private global::BLBehaviourLibrary.DecoratorType lastTickedDecorator = global::BLBehaviourLibrary.DecoratorType.Unknown;
	private bool m_Plugged = true;
	/// <summary>
	/// Each initN is true while node N's next tick is a fresh start; leaf and decorator nodes pass
	/// it to TickAgent, so the init step of an action runs only at that point.
	/// </summary>
	private bool init0 = true;
	private bool init2 = true;
	private bool init3 = true;
	private bool init4 = true;
	private bool init6 = true;
	private bool init7 = true;
	private bool init8 = true;
	private bool init9 = true;
	#endregion
	#region Constructors

	/// <summary>
	/// This path neither registers with the debugger nor initialises an agent, so
	/// m_DidRegisterDebug stays false and SetActiveComponent never sends debugger updates for such
	/// an instance.
	/// </summary>
	internal BTBehaviourLibraryT3() : base()
	{
		
		global::Behave.Runtime.Core.Init();
		
	}

	/// <summary>
	/// Resets the node fields to their declared starting values, registers with the debugger before
	/// base.Init, and binds the agent's methods by reflection only when reflectAgent is true.
	/// </summary>
	internal BTBehaviourLibraryT3(global::Behave.Runtime.IAgent agent, bool reflectAgent)
	{
		#region Node properties initiation

		this.activeComponent = -1;
		this.activeID = -1;
		this.activeStringParameter = string.Empty;
		this.activeContext = global::BLBehaviourLibrary.ContextType.Unknown;
		this.lastTickedAction = global::BLBehaviourLibrary.ActionType.Unknown;
		this.lastTickedDecorator = global::BLBehaviourLibrary.DecoratorType.Unknown;
		this.m_Plugged = true;
		this.init0 = true;
		this.init2 = true;
		this.init3 = true;
		this.init4 = true;
		this.init6 = true;
		this.init7 = true;
		this.init8 = true;
		this.init9 = true;
		#endregion

		global::Behave.Runtime.Core.Init();
		
		if (this.resetRequest == true)
		{
		}
		global::Behave.Debugger.Debugging.Register(this, agent);
		this.m_DidRegisterDebug = true;

        // Runs after debugger registration, so the tree is already known to the debugger when the
        // base initialisation runs.
        base.Init(agent);

		if (reflectAgent)
		{
			this.ReflectForwards((object)agent);
		}
	}

	/// <summary>
	/// A general agent gets its init, tick and reset delegates by reflection.
	/// </summary>
	internal BTBehaviourLibraryT3(global::Behave.Runtime.IAgent agent)
	: this(agent, true)
	{
	}

	/// <summary>
	/// For the library's own agent type, reflection is skipped. When no delegate is set and that
	/// type is the sender's active agent, TickAgent and ResetAgent call its Init, Tick and Reset
	/// methods directly.
	/// </summary>
	internal BTBehaviourLibraryT3(global::BABehaviourLibrary_BehaviourImpl agent)
	: this((global::Behave.Runtime.IAgent)agent, false)
	{
	}
	#endregion

	#region Properties

	/// <summary>
	/// The enum type whose values name the actions this tree can tick.
	/// </summary>
	public override Type LibraryActions
	{
		get
		{
			return typeof(global::BLBehaviourLibrary.ActionType);
		}
	}
	/// <summary>
	/// Write-only; the integer is cast to the library's context enum, and Reset puts it back to
	/// Unknown.
	/// </summary>
	public override int ActiveContext
	{
		set
		{
			this.activeContext = (global::BLBehaviourLibrary.ContextType)value;
		}
	}

	/// <summary>
	/// A constant 1, whatever the agent.
	/// </summary>
	public override float Frequency
	{
		get
		{
			return 1;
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

	public override global::Behave.Runtime.IAgent ActiveAgent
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
	/// Stores the action enum and mirrors its integer value into lastTicked. The leaf nodes call
	/// this on the sender after each TickAgent.
	/// </summary>
	public override int LastTickedAction
	{
		set
		{
			this.lastTickedAction = (global::BLBehaviourLibrary.ActionType)value;
			this.lastTicked = (int)this.lastTickedAction;
		}
	}

	/// <summary>
	/// Same as LastTickedAction, but for decorators; the value also lands in lastTicked,
	/// overwriting any action id stored there.
	/// </summary>
	public override int LastTickedDecorator
	{
		set
		{
			this.lastTickedDecorator = (global::BLBehaviourLibrary.DecoratorType)value;
			this.lastTicked = (int)this.lastTickedDecorator;
		}
	}

	/// <summary>
	/// Also returned by ToString, so debugger and log output show this label.
	/// </summary>
	public override string Name
	{
		get
		{
			return "DECORATION/Wander";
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

	public override global::Behave.Runtime.Tree ActiveReferenceTree
	{
		get
		{
			return this.activeReferenceTree;
		}
	}
	#endregion

	#region Destructor
	
	/// <summary>
	/// Unregisters from the debugger when the object is finalised, including instances made by the
	/// parameterless constructor.
	/// </summary>
	~BTBehaviourLibraryT3()
	{
		global::Behave.Debugger.Debugging.Unregister(this);
	}
	
	#endregion

	#region Tree asset data

	/// <summary>
	/// Asks the library for the asset bytes of tree index 3, passing this instance along.
	/// </summary>
	public override byte[] AssetData
	{
		get
		{
			return global::BLBehaviourLibrary.TreeAssetData(3, this);
		}
	}
	#endregion

	#region Plugged

	/// <summary>
	/// Plugged is read and cleared on the sender tree by the debug-break checks in each TickN.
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
	#endregion

	#region Active component

	/// <summary>
	/// Records the node being entered and, when this tree registered with the debugger, reports the
	/// change. Every TickN calls it first, so activeComponent tracks the deepest node entered
	/// during the current tick.
	/// </summary>
	private void SetActiveComponent(int id)
	{
		this.activeComponent = id;
		int id2 = id;
		if (id2 == (int)0)
		{
			this.activeReferenceTree = null;
		}
		else
		{
			this.activeReferenceTree = null;
		}


		if (this.activeReferenceTree != null && this.activeReferenceTree.ID == 0)
		{
			global::Behave.Debugger.Debugging.RegisterReferenceTree((global::Behave.Runtime.Tree)this.activeReferenceTree);
		}
		if (this.m_DidRegisterDebug)
		{
			global::Behave.Debugger.Debugging.Update(this);
		}
	}

	#endregion

	#region Tree constructor and reseter

	/// <summary>
	/// Exposes agent and data through ActiveAgent and ActiveData only while Tick0 runs. A reset
	/// requested during the tick is carried out after Tick0 returns, and the tick's own result is
	/// still returned unchanged.
	/// </summary>
	public override BehaveResult Tick(global::Behave.Runtime.IAgent agent, global::Behave.Runtime.Tree sender, object data)
	{
		this.tickActive = true;
		this.activeAgent = agent;
		this.activeData = data;
		this.lastTickTime = global::Behave.Runtime.Resources.Time;

		global::Behave.Runtime.BehaveResult result = this.Tick0(sender);

		this.activeData = null;
		this.activeAgent = null;
		this.tickActive = false;

		if (this.resetRequest == true)
		{
			this.Reset(agent, sender, data);
		}
		return result;
	}

	/// <summary>
	/// If called while a tick is on the stack, this only records the request and returns; otherwise
	/// it runs Reset0 with the agent and data exposed, then clears the last-ticked action, the
	/// last-ticked decorator and the context.
	/// </summary>
	public override void Reset(global::Behave.Runtime.IAgent agent, global::Behave.Runtime.Tree sender, object data)
	{
		if (this.tickActive == true)
		{
			this.resetRequest = true;
			return;
		}
		this.resetRequest = false;
		this.activeAgent = agent;
		this.activeData = data;

		this.Reset0(sender);

		this.activeData = null;
		this.activeAgent = null;

		this.lastTickedAction = global::BLBehaviourLibrary.ActionType.Unknown;
		this.lastTickedDecorator = global::BLBehaviourLibrary.DecoratorType.Unknown;
		this.activeContext = global::BLBehaviourLibrary.ContextType.Unknown;
	}

	#endregion


	/// <summary>
	/// Sends one action or decorator id to its implementation. When init is true, the init step
	/// runs first, and an init Failure returns Failure without ticking. The tick step then uses the
	/// tick delegate if set, else the typed method of the library agent, else the active agent's
	/// generic Tick. The string and float parameters can be read through the properties during the
	/// call.
	/// </summary>
	public override global::Behave.Runtime.BehaveResult TickAgent(int id, bool init, global::Behave.Runtime.Tree sender, string stringParameter, float floatParameter)
	{
		global::Behave.Runtime.BehaveResult result = global::Behave.Runtime.BehaveResult.Success;

		this.activeID = id;
		this.init = init;
		this.activeStringParameter = stringParameter;
		this.activeFloatParameter = floatParameter;

		int id2 = id;
		switch (id2)
		{
			// For example, Tick9 passes 23 with init9 true on its first tick, so InitStopAction
			// (or AIFStop) runs before TickStopAction (or ATFStop).
			case (int)23:
			{
				if (init)
				{
					if (this.AIFStop != null)
					{
						if (this.AIFStop(sender) == global::Behave.Runtime.BehaveResult.Failure)
						{
							result = global::Behave.Runtime.BehaveResult.Failure;
							// This break leaves the switch, so the tick step below is skipped
							// after a failed init.
							break;
						}
					}
					else if (sender.ActiveAgent is global::BABehaviourLibrary_BehaviourImpl)
					{
						if (((global::BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitStopAction(sender) == global::Behave.Runtime.BehaveResult.Failure)
						{
							result = global::Behave.Runtime.BehaveResult.Failure;
							break;
						}

					}
				}

				if (this.ATFStop != null)
				{
					result = this.ATFStop(sender);
					break;
				}
				else if (sender.ActiveAgent is global::BABehaviourLibrary_BehaviourImpl)
				{
					result = ((global::BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickStopAction(sender);
					break;
				}
				
				// Reached when no tick delegate is set and the active agent is not the library
				// type.
				result = sender.ActiveAgent.Tick(sender);
				break;
			}
			case (int)21:
			{
				if (init)
				{
					if (this.AIFStartAnimation != null)
					{
						if (this.AIFStartAnimation(sender) == global::Behave.Runtime.BehaveResult.Failure)
						{
							result = global::Behave.Runtime.BehaveResult.Failure;
							break;
						}
					}
					else if (sender.ActiveAgent is global::BABehaviourLibrary_BehaviourImpl)
					{
						if (((global::BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitStartAnimationAction(sender) == global::Behave.Runtime.BehaveResult.Failure)
						{
							result = global::Behave.Runtime.BehaveResult.Failure;
							break;
						}

					}
				}

				if (this.ATFStartAnimation != null)
				{
					result = this.ATFStartAnimation(sender);
					break;
				}
				else if (sender.ActiveAgent is global::BABehaviourLibrary_BehaviourImpl)
				{
					result = ((global::BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickStartAnimationAction(sender);
					break;
				}
				
				result = sender.ActiveAgent.Tick(sender);
				break;
			}
			case (int)27:
			{
				if (init)
				{
					if (this.AIFWalkRandomDir != null)
					{
						if (this.AIFWalkRandomDir(sender) == global::Behave.Runtime.BehaveResult.Failure)
						{
							result = global::Behave.Runtime.BehaveResult.Failure;
							break;
						}
					}
					else if (sender.ActiveAgent is global::BABehaviourLibrary_BehaviourImpl)
					{
						if (((global::BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitWalkRandomDirAction(sender) == global::Behave.Runtime.BehaveResult.Failure)
						{
							result = global::Behave.Runtime.BehaveResult.Failure;
							break;
						}

					}
				}

				if (this.ATFWalkRandomDir != null)
				{
					result = this.ATFWalkRandomDir(sender);
					break;
				}
				else if (sender.ActiveAgent is global::BABehaviourLibrary_BehaviourImpl)
				{
					result = ((global::BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickWalkRandomDirAction(sender);
					break;
				}
				
				result = sender.ActiveAgent.Tick(sender);
				break;
			}
			case (int)29:
			{
				if (init)
				{
					if (this.DIFDuration != null)
					{
						if (this.DIFDuration(sender) == global::Behave.Runtime.BehaveResult.Failure)
						{
							result = global::Behave.Runtime.BehaveResult.Failure;
							break;
						}
					}
					else if (sender.ActiveAgent is global::BABehaviourLibrary_BehaviourImpl)
					{
						if (((global::BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitDurationDecorator(sender) == global::Behave.Runtime.BehaveResult.Failure)
						{
							result = global::Behave.Runtime.BehaveResult.Failure;
							break;
						}

					}
				}

				if (this.DTFDuration != null)
				{
					result = this.DTFDuration(sender);
					break;
				}
				else if (sender.ActiveAgent is global::BABehaviourLibrary_BehaviourImpl)
				{
					result = ((global::BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickDurationDecorator(sender);
					break;
				}
				
				result = sender.ActiveAgent.Tick(sender);
				break;
			}
			case (int)16:
			{
				if (init)
				{
					if (this.AIFRandomRotate != null)
					{
						if (this.AIFRandomRotate(sender) == global::Behave.Runtime.BehaveResult.Failure)
						{
							result = global::Behave.Runtime.BehaveResult.Failure;
							break;
						}
					}
					else if (sender.ActiveAgent is global::BABehaviourLibrary_BehaviourImpl)
					{
						if (((global::BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitRandomRotateAction(sender) == global::Behave.Runtime.BehaveResult.Failure)
						{
							result = global::Behave.Runtime.BehaveResult.Failure;
							break;
						}

					}
				}

				if (this.ATFRandomRotate != null)
				{
					result = this.ATFRandomRotate(sender);
					break;
				}
				else if (sender.ActiveAgent is global::BABehaviourLibrary_BehaviourImpl)
				{
					result = ((global::BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickRandomRotateAction(sender);
					break;
				}
				
				result = sender.ActiveAgent.Tick(sender);
				break;
			}
			// Ids outside the five handled here are logged and fail.
			default:
			{
				global::Behave.Runtime.Resources.LogError("Tree evaluation error: " + "Invalid ID: " + id.ToString());
				result = global::Behave.Runtime.BehaveResult.Failure;
				break;
			}
		}
		// Clears the per-call values before any override is checked, so the override path also
		// leaves them reset.
		this.activeID = -1;
		this.activeStringParameter = string.Empty;
		this.activeFloatParameter = (float)0;
		// For ids the library counts as actions, a debugger override for this action name replaces
		// the computed result.
		if (global::BLBehaviourLibrary.IsAction(id))
		{
			string action = ((global::BLBehaviourLibrary.ActionType)id).ToString();
			if (global::Behave.Debugger.Debugging.HasOverride(sender, action))
			{
				return global::Behave.Debugger.Debugging.GetOverride(sender, action);
			}
		}
		return result;
	}
	/// <summary>
	/// When a reset delegate is set, only it runs, and the method returns early after clearing
	/// activeID alone. Otherwise the library agent's typed reset method runs if the agent is of
	/// that type, and the generic agent Reset follows.
	/// </summary>
	public override void ResetAgent(int id, global::Behave.Runtime.Tree sender, string stringParameter, float floatParameter)
	{
		this.activeID = id;
		this.activeStringParameter = stringParameter;
		this.activeFloatParameter = floatParameter;

		int id2 = id;
		switch (id2)
		{
			case (int)23:
			{
				if (this.ARFStop != null)
				{
					this.ARFStop(sender);
					this.activeID = -1;
					return;
				}
				else
				{
					if (sender.ActiveAgent is global::BABehaviourLibrary_BehaviourImpl)
					{
						((global::BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetStopAction(sender);
					}

				}
				
				break;
			}
			case (int)21:
			{
				if (this.ARFStartAnimation != null)
				{
					this.ARFStartAnimation(sender);
					this.activeID = -1;
					return;
				}
				else
				{
					if (sender.ActiveAgent is global::BABehaviourLibrary_BehaviourImpl)
					{
						((global::BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetStartAnimationAction(sender);
					}

				}
				
				break;
			}
			case (int)27:
			{
				if (this.ARFWalkRandomDir != null)
				{
					this.ARFWalkRandomDir(sender);
					this.activeID = -1;
					return;
				}
				else
				{
					if (sender.ActiveAgent is global::BABehaviourLibrary_BehaviourImpl)
					{
						((global::BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetWalkRandomDirAction(sender);
					}

				}
				
				break;
			}
			case (int)29:
			{
				if (this.DRFDuration != null)
				{
					this.DRFDuration(sender);
					this.activeID = -1;
					return;
				}
				else
				{
					if (sender.ActiveAgent is global::BABehaviourLibrary_BehaviourImpl)
					{
						((global::BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetDurationDecorator(sender);
					}

				}
				
				break;
			}
			case (int)16:
			{
				if (this.ARFRandomRotate != null)
				{
					this.ARFRandomRotate(sender);
					this.activeID = -1;
					return;
				}
				else
				{
					if (sender.ActiveAgent is global::BABehaviourLibrary_BehaviourImpl)
					{
						((global::BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetRandomRotateAction(sender);
					}

				}
				
				break;
			}
		}
		// Reached for every id without a reset delegate, including ids not listed above.
		sender.ActiveAgent.Reset(sender);
		this.activeID = -1;
		this.activeStringParameter = string.Empty;
		this.activeFloatParameter = (float)0;
	}

	/// <summary>
	/// Returns false and changes nothing for an id this tree does not use. Passing null clears the
	/// delegate, so TickAgent falls back to the agent methods again.
	/// </summary>
	public override bool SetInitForward(int id, global::Behave.Runtime.TickForward init)
	{
		int id2 = id;
		switch (id2)
		{
			case (int)23:
			{
				this.AIFStop = init;
				break;
			}
			case (int)21:
			{
				this.AIFStartAnimation = init;
				break;
			}
			case (int)27:
			{
				this.AIFWalkRandomDir = init;
				break;
			}
			case (int)29:
			{
				this.DIFDuration = init;
				break;
			}
			case (int)16:
			{
				this.AIFRandomRotate = init;
				break;
			}
			default:
			{
				return false;
			}
		}
		
		return true;
	}

	/// <summary>
	/// Same id mapping as SetInitForward, storing the tick delegate; the pairing must match the
	/// cases in TickAgent.
	/// </summary>
	public override bool SetTickForward(int id, global::Behave.Runtime.TickForward tick)
	{
		int id2 = id;
		switch (id2)
		{
			case (int)23:
			{
				this.ATFStop = tick;
				break;
			}
			case (int)21:
			{
				this.ATFStartAnimation = tick;
				break;
			}
			case (int)27:
			{
				this.ATFWalkRandomDir = tick;
				break;
			}
			case (int)29:
			{
				this.DTFDuration = tick;
				break;
			}
			case (int)16:
			{
				this.ATFRandomRotate = tick;
				break;
			}
			default:
			{
				return false;
			}
		}
		
		return true;
	}
	
	/// <summary>
	/// Same id mapping again, storing the delegate ResetAgent prefers.
	/// </summary>
	public override bool SetResetForward(int id, global::Behave.Runtime.ResetForward reset)
	{
		int id2 = id;
		switch (id2)
		{
			case (int)23:
			{
				this.ARFStop = reset;
				break;
			}
			case (int)21:
			{
				this.ARFStartAnimation = reset;
				break;
			}
			case (int)27:
			{
				this.ARFWalkRandomDir = reset;
				break;
			}
			case (int)29:
			{
				this.DRFDuration = reset;
				break;
			}
			case (int)16:
			{
				this.ARFRandomRotate = reset;
				break;
			}
			default:
			{
				return false;
			}
		}
		
		return true;
	}

	/// <summary>
	/// Binds each of the five ids to a method-name stem on the target through the base class; a
	/// null target leaves every delegate unchanged.
	/// </summary>
	public override void ReflectForwards(object target)
	{
		if (target != null)
		{
			base.ReflectForwards(target, (int)23, "StopAction");
			base.ReflectForwards(target, (int)21, "StartAnimationAction");
			base.ReflectForwards(target, (int)16, "RandomRotateAction");
			base.ReflectForwards(target, (int)27, "WalkRandomDirAction");
			base.ReflectForwards(target, (int)29, "DurationDecorator");
		}
	}

	/// <summary>
	/// The root node is a priority choice between sequence node 1 and sequence node 5.
	/// </summary>
	private global::Behave.Runtime.BehaveResult Tick0(global::Behave.Runtime.Tree sender)
	{
		this.rst0 = true;
		this.SetActiveComponent((int)0);

		// When the debugger asks to break at this node, the sender is unplugged. A tick that finds
		// it plugged returns Running without evaluating, while a tick that arrives already
		// unplugged goes on normally.
		if (global::Behave.Debugger.Debugging.ShouldBreak(this, (int)0))
		{
			bool wasPlugged = sender.Plugged;
			sender.Plugged = false;
			if (wasPlugged == true)
			{
				return global::Behave.Runtime.BehaveResult.Running;
			}
		}

		// The agent is asked to choose only on a fresh start. PriorityOutput1 maps to node 1 and
		// PriorityOutput2 to node 5, and any other answer fails the root without ticking either
		// child.
		if (this.init0 == true)
		{
			switch ((global::BLBehaviourLibrary.PriorityType)sender.ActiveAgent.SelectTopPriority(sender, (int)0, (int)1, (int)0, (int)1))
			{
				case global::BLBehaviourLibrary.PriorityType.PriorityOutput1:
				{
					this.idx0 = (int)1;
					break;
				}
				case global::BLBehaviourLibrary.PriorityType.PriorityOutput2:
				{
					this.idx0 = (int)5;
					break;
				}
				case global::BLBehaviourLibrary.PriorityType.Unknown:
				default:
				{
					return global::Behave.Runtime.BehaveResult.Failure;
				}
			}
		}

        BehaveResult result = BehaveResult.Failure;
    
		// While init0 is false, idx0 still holds the branch picked on an earlier tick, so the
		// choice is not asked again.
		switch (this.idx0)
		{
			case (int)1:
			{
				result = Tick1(sender);
				break;
			}
			case (int)5:
			{
				result = Tick5(sender);
				break;
			}
		}
		
		// Running keeps init0 false so the next Tick resumes the same branch. Success or Failure
		// resets the whole tree, so the following Tick asks the agent to choose again.
		switch (result)
		{
			case global::Behave.Runtime.BehaveResult.Success:
			{
				this.Reset0(sender);
				return global::Behave.Runtime.BehaveResult.Success;
			}
			case global::Behave.Runtime.BehaveResult.Failure:
			{
				this.Reset0(sender);
				return global::Behave.Runtime.BehaveResult.Failure;
			}
			case global::Behave.Runtime.BehaveResult.Running:
			{
				this.init0 = false;
				return global::Behave.Runtime.BehaveResult.Running;
			}
			default:
			{
				return global::Behave.Runtime.BehaveResult.Failure;
			}
		}
	}

	/// <summary>
	/// Resets both branches; each returns at once if it was not ticked since its last reset.
	/// </summary>
	private void Reset0(global::Behave.Runtime.Tree sender)
	{
		if (this.rst0 == false)
		{
			return;
		}
		this.init0 = true;
		this.idx0 = (int)0;
		Reset1(sender);
		Reset5(sender);
		this.rst0 = false;
	}

	/// <summary>
	/// A sequence of node 2 then node 3. Each child success advances idx1 but returns Running, so
	/// the next child starts on the next tick. For example, node 2 succeeds, idx1 becomes 1 and
	/// Running is returned; later node 3 succeeds, idx1 becomes 2, which is at least 2, so the node
	/// resets and succeeds.
	/// </summary>
	private global::Behave.Runtime.BehaveResult Tick1(global::Behave.Runtime.Tree sender)
	{
		this.rst1 = true;
		this.SetActiveComponent((int)1);

		if (global::Behave.Debugger.Debugging.ShouldBreak(this, (int)1))
		{
			bool wasPlugged = sender.Plugged;
			sender.Plugged = false;
			if (wasPlugged == true)
			{
				return global::Behave.Runtime.BehaveResult.Running;
			}
		}

        BehaveResult result = BehaveResult.Failure;
    
		switch (this.idx1)
		{
			case (int)0:
			{
				result = Tick2(sender);
				break;
			}
			case (int)1:
			{
				result = Tick3(sender);
				break;
			}
			// An index past the last child is treated as a finished sequence.
			default:
			{
				Reset1(sender);
				return global::Behave.Runtime.BehaveResult.Success;
			}
		}

		if (result == global::Behave.Runtime.BehaveResult.Success)
		{
			this.idx1 += (int)1;
			if (this.idx1 >= (int)2)
			{
				Reset1(sender);
				return global::Behave.Runtime.BehaveResult.Success;
			}
			return global::Behave.Runtime.BehaveResult.Running;
		}
		else if (result == global::Behave.Runtime.BehaveResult.Failure)
		{
			// Any child failure ends the sequence at once and rewinds it to the first child.
			Reset1(sender);
			return global::Behave.Runtime.BehaveResult.Failure;
		}
		return global::Behave.Runtime.BehaveResult.Running;
	}

	/// <summary>
	/// Rewinds to the first child and resets both children, which call ResetAgent only for actions
	/// they started.
	/// </summary>
	private void Reset1(global::Behave.Runtime.Tree sender)
	{
		if (this.rst1 == false)
		{
			return;
		}

		this.idx1 = (int)0;
		Reset2(sender);
		Reset3(sender);
		this.rst1 = false;
	}

	/// <summary>
	/// A leaf that runs the start-animation action with the string "swim".
	/// </summary>
	private global::Behave.Runtime.BehaveResult Tick2(global::Behave.Runtime.Tree sender)
	{
		this.rst2 = true;
		this.SetActiveComponent((int)2);

		if (global::Behave.Debugger.Debugging.ShouldBreak(this, (int)2))
		{
			bool wasPlugged = sender.Plugged;
			sender.Plugged = false;
			if (wasPlugged == true)
			{
				return global::Behave.Runtime.BehaveResult.Running;
			}
		}

		global::Behave.Runtime.BehaveResult result = sender.TickAgent((int)21, this.init2, sender, "swim", (float)0);
		sender.LastTickedAction = (int)21;
		// init2 stays false only while the action reports Running, so its init step runs again
		// only after it finishes or is reset.
		this.init2 = !(result == global::Behave.Runtime.BehaveResult.Running);
		

		if (result == global::Behave.Runtime.BehaveResult.Success)
		{
			this.Reset2(sender);
			return global::Behave.Runtime.BehaveResult.Success;
		}
		else if (result == global::Behave.Runtime.BehaveResult.Failure)
		{
			this.Reset2(sender);
			return global::Behave.Runtime.BehaveResult.Failure;
		}
		return global::Behave.Runtime.BehaveResult.Running;
	}

	/// <summary>
	/// Resets the action with the same parameters it was ticked with.
	/// </summary>
	private void Reset2(global::Behave.Runtime.Tree sender)
	{
		if (this.rst2 == false)
		{
			return;
		}
		this.init2 = true;
		sender.ResetAgent((int)21, sender, "swim", (float)0);
		this.rst2 = false;
	}

	/// <summary>
	/// Runs duration decorator 29 with float 1 around node 4, the random-rotate action.
	/// </summary>
	private global::Behave.Runtime.BehaveResult Tick3(global::Behave.Runtime.Tree sender)
	{
		this.rst3 = true;
		this.SetActiveComponent((int)3);

		if (global::Behave.Debugger.Debugging.ShouldBreak(this, (int)3))
		{
			bool wasPlugged = sender.Plugged;
			sender.Plugged = false;
			if (wasPlugged == true)
			{
				return global::Behave.Runtime.BehaveResult.Running;
			}
		}

		global::Behave.Runtime.BehaveResult result = sender.TickAgent((int)29, this.init3, sender, string.Empty, (float)1);
		sender.LastTickedDecorator = (int)29;

		switch (result)
		{
			// When the decorator succeeds, the child's result decides this node, and a Running
			// child keeps the decorator from being re-initialised.
			case global::Behave.Runtime.BehaveResult.Success:
			{
				switch (Tick4(sender))
				{
					case global::Behave.Runtime.BehaveResult.Success:
					{
						Reset3(sender);
						return global::Behave.Runtime.BehaveResult.Success;
					}
					case global::Behave.Runtime.BehaveResult.Failure:
					{
						Reset3(sender);
						return global::Behave.Runtime.BehaveResult.Failure;
					}
					default:
					{
						this.init3 = false;
						return global::Behave.Runtime.BehaveResult.Running;
					}
				}
			}
			// A decorator Failure ends this node with Success, not Failure, and resets the child
			// as well.
			case global::Behave.Runtime.BehaveResult.Failure:
			{
				this.Reset3(sender);
				return global::Behave.Runtime.BehaveResult.Success;
			}
			// While the decorator is Running, the child is ticked too, and a child that finishes
			// is reset so that it starts afresh on the next tick. For example, a rotation that
			// succeeds while the decorator runs is restarted, and the loop ends only when the
			// decorator itself fails.
			default:
			{

				switch (Tick4(sender))
				{
					case global::Behave.Runtime.BehaveResult.Success:
					case global::Behave.Runtime.BehaveResult.Failure:
					{
						Reset4(sender);
						break;
					}
				}
				this.init3 = false;
				return global::Behave.Runtime.BehaveResult.Running;
			}
		}
	}

	/// <summary>
	/// Resets the decorator with the parameters it was ticked with, then the child.
	/// </summary>
	private void Reset3(global::Behave.Runtime.Tree sender)
	{
		if (this.rst3 == false)
		{
			return;
		}
		this.init3 = true;
		sender.ResetAgent((int)29, sender, string.Empty, (float)1);
		Reset4(sender);
		this.rst3 = false;
	}

	/// <summary>
	/// A leaf that runs the random-rotate action with no string and float 0.
	/// </summary>
	private global::Behave.Runtime.BehaveResult Tick4(global::Behave.Runtime.Tree sender)
	{
		this.rst4 = true;
		this.SetActiveComponent((int)4);

		if (global::Behave.Debugger.Debugging.ShouldBreak(this, (int)4))
		{
			bool wasPlugged = sender.Plugged;
			sender.Plugged = false;
			if (wasPlugged == true)
			{
				return global::Behave.Runtime.BehaveResult.Running;
			}
		}

		global::Behave.Runtime.BehaveResult result = sender.TickAgent((int)16, this.init4, sender, string.Empty, (float)0);
		sender.LastTickedAction = (int)16;
		// Keeps the action from re-initialising while it is Running.
		this.init4 = !(result == global::Behave.Runtime.BehaveResult.Running);
		

		if (result == global::Behave.Runtime.BehaveResult.Success)
		{
			this.Reset4(sender);
			return global::Behave.Runtime.BehaveResult.Success;
		}
		else if (result == global::Behave.Runtime.BehaveResult.Failure)
		{
			this.Reset4(sender);
			return global::Behave.Runtime.BehaveResult.Failure;
		}
		return global::Behave.Runtime.BehaveResult.Running;
	}

	/// <summary>
	/// Calls ResetAgent for the rotate action only if it was ticked since the last reset.
	/// </summary>
	private void Reset4(global::Behave.Runtime.Tree sender)
	{
		if (this.rst4 == false)
		{
			return;
		}
		this.init4 = true;
		sender.ResetAgent((int)16, sender, string.Empty, (float)0);
		this.rst4 = false;
	}

	/// <summary>
	/// A three-child sequence: node 6, node 7, then node 9. As in node 1, each success returns
	/// Running and moves idx5 on by one. After node 9 succeeds, idx5 reaches 3, which is at least
	/// 3, so the node resets and succeeds.
	/// </summary>
	private global::Behave.Runtime.BehaveResult Tick5(global::Behave.Runtime.Tree sender)
	{
		this.rst5 = true;
		this.SetActiveComponent((int)5);

		if (global::Behave.Debugger.Debugging.ShouldBreak(this, (int)5))
		{
			bool wasPlugged = sender.Plugged;
			sender.Plugged = false;
			if (wasPlugged == true)
			{
				return global::Behave.Runtime.BehaveResult.Running;
			}
		}

        BehaveResult result = BehaveResult.Failure;
    
		switch (this.idx5)
		{
			case (int)0:
			{
				result = Tick6(sender);
				break;
			}
			case (int)1:
			{
				result = Tick7(sender);
				break;
			}
			case (int)2:
			{
				result = Tick9(sender);
				break;
			}
			default:
			{
				Reset5(sender);
				return global::Behave.Runtime.BehaveResult.Success;
			}
		}

		if (result == global::Behave.Runtime.BehaveResult.Success)
		{
			this.idx5 += (int)1;
			if (this.idx5 >= (int)3)
			{
				Reset5(sender);
				return global::Behave.Runtime.BehaveResult.Success;
			}
			return global::Behave.Runtime.BehaveResult.Running;
		}
		else if (result == global::Behave.Runtime.BehaveResult.Failure)
		{
			Reset5(sender);
			return global::Behave.Runtime.BehaveResult.Failure;
		}
		return global::Behave.Runtime.BehaveResult.Running;
	}

	/// <summary>
	/// Rewinds to the first child and resets all three children.
	/// </summary>
	private void Reset5(global::Behave.Runtime.Tree sender)
	{
		if (this.rst5 == false)
		{
			return;
		}

		this.idx5 = (int)0;
		Reset6(sender);
		Reset7(sender);
		Reset9(sender);
		this.rst5 = false;
	}

	/// <summary>
	/// Same start-animation "swim" leaf as node 2, but with its own init6 and rst6 state, so the
	/// two branches do not share progress.
	/// </summary>
	private global::Behave.Runtime.BehaveResult Tick6(global::Behave.Runtime.Tree sender)
	{
		this.rst6 = true;
		this.SetActiveComponent((int)6);

		if (global::Behave.Debugger.Debugging.ShouldBreak(this, (int)6))
		{
			bool wasPlugged = sender.Plugged;
			sender.Plugged = false;
			if (wasPlugged == true)
			{
				return global::Behave.Runtime.BehaveResult.Running;
			}
		}

		global::Behave.Runtime.BehaveResult result = sender.TickAgent((int)21, this.init6, sender, "swim", (float)0);
		sender.LastTickedAction = (int)21;
		this.init6 = !(result == global::Behave.Runtime.BehaveResult.Running);
		

		if (result == global::Behave.Runtime.BehaveResult.Success)
		{
			this.Reset6(sender);
			return global::Behave.Runtime.BehaveResult.Success;
		}
		else if (result == global::Behave.Runtime.BehaveResult.Failure)
		{
			this.Reset6(sender);
			return global::Behave.Runtime.BehaveResult.Failure;
		}
		return global::Behave.Runtime.BehaveResult.Running;
	}

	/// <summary>
	/// Resets action 21 with the parameters node 6 used.
	/// </summary>
	private void Reset6(global::Behave.Runtime.Tree sender)
	{
		if (this.rst6 == false)
		{
			return;
		}
		this.init6 = true;
		sender.ResetAgent((int)21, sender, "swim", (float)0);
		this.rst6 = false;
	}

	/// <summary>
	/// Runs duration decorator 29 with float 1.5 around node 8, the walk-random-direction action,
	/// and follows the same result rules as node 3.
	/// </summary>
	private global::Behave.Runtime.BehaveResult Tick7(global::Behave.Runtime.Tree sender)
	{
		this.rst7 = true;
		this.SetActiveComponent((int)7);

		if (global::Behave.Debugger.Debugging.ShouldBreak(this, (int)7))
		{
			bool wasPlugged = sender.Plugged;
			sender.Plugged = false;
			if (wasPlugged == true)
			{
				return global::Behave.Runtime.BehaveResult.Running;
			}
		}

		global::Behave.Runtime.BehaveResult result = sender.TickAgent((int)29, this.init7, sender, string.Empty, (float)1.5);
		sender.LastTickedDecorator = (int)29;

		// When the decorator succeeds, the child's result decides this node; a Running child keeps
		// the decorator from being re-initialised.
		switch (result)
		{
			case global::Behave.Runtime.BehaveResult.Success:
			{
				switch (Tick8(sender))
				{
					case global::Behave.Runtime.BehaveResult.Success:
					{
						Reset7(sender);
						return global::Behave.Runtime.BehaveResult.Success;
					}
					case global::Behave.Runtime.BehaveResult.Failure:
					{
						Reset7(sender);
						return global::Behave.Runtime.BehaveResult.Failure;
					}
					default:
					{
						this.init7 = false;
						return global::Behave.Runtime.BehaveResult.Running;
					}
				}
			}
			// A decorator Failure ends this node with Success and resets the walk child too.
			case global::Behave.Runtime.BehaveResult.Failure:
			{
				this.Reset7(sender);
				return global::Behave.Runtime.BehaveResult.Success;
			}
			// While the decorator runs, a walk that finishes is reset so it starts again on the
			// next tick.
			default:
			{

				switch (Tick8(sender))
				{
					case global::Behave.Runtime.BehaveResult.Success:
					case global::Behave.Runtime.BehaveResult.Failure:
					{
						Reset8(sender);
						break;
					}
				}
				this.init7 = false;
				return global::Behave.Runtime.BehaveResult.Running;
			}
		}
	}

	/// <summary>
	/// Resets the decorator with float 1.5, then the walk child.
	/// </summary>
	private void Reset7(global::Behave.Runtime.Tree sender)
	{
		if (this.rst7 == false)
		{
			return;
		}
		this.init7 = true;
		sender.ResetAgent((int)29, sender, string.Empty, (float)1.5);
		Reset8(sender);
		this.rst7 = false;
	}

	/// <summary>
	/// A leaf that runs the walk-random-direction action with float parameter 1.
	/// </summary>
	private global::Behave.Runtime.BehaveResult Tick8(global::Behave.Runtime.Tree sender)
	{
		this.rst8 = true;
		this.SetActiveComponent((int)8);

		if (global::Behave.Debugger.Debugging.ShouldBreak(this, (int)8))
		{
			bool wasPlugged = sender.Plugged;
			sender.Plugged = false;
			if (wasPlugged == true)
			{
				return global::Behave.Runtime.BehaveResult.Running;
			}
		}

		global::Behave.Runtime.BehaveResult result = sender.TickAgent((int)27, this.init8, sender, string.Empty, (float)1);
		sender.LastTickedAction = (int)27;
		// Keeps the walk from re-initialising while it is Running.
		this.init8 = !(result == global::Behave.Runtime.BehaveResult.Running);
		

		if (result == global::Behave.Runtime.BehaveResult.Success)
		{
			this.Reset8(sender);
			return global::Behave.Runtime.BehaveResult.Success;
		}
		else if (result == global::Behave.Runtime.BehaveResult.Failure)
		{
			this.Reset8(sender);
			return global::Behave.Runtime.BehaveResult.Failure;
		}
		return global::Behave.Runtime.BehaveResult.Running;
	}

	/// <summary>
	/// Calls ResetAgent for the walk action only if it was ticked since the last reset.
	/// </summary>
	private void Reset8(global::Behave.Runtime.Tree sender)
	{
		if (this.rst8 == false)
		{
			return;
		}
		this.init8 = true;
		sender.ResetAgent((int)27, sender, string.Empty, (float)1);
		this.rst8 = false;
	}

	/// <summary>
	/// The last child of sequence node 5; it runs the stop action with no string and float 0.
	/// </summary>
	private global::Behave.Runtime.BehaveResult Tick9(global::Behave.Runtime.Tree sender)
	{
		this.rst9 = true;
		this.SetActiveComponent((int)9);

		if (global::Behave.Debugger.Debugging.ShouldBreak(this, (int)9))
		{
			bool wasPlugged = sender.Plugged;
			sender.Plugged = false;
			if (wasPlugged == true)
			{
				return global::Behave.Runtime.BehaveResult.Running;
			}
		}

		global::Behave.Runtime.BehaveResult result = sender.TickAgent((int)23, this.init9, sender, string.Empty, (float)0);
		sender.LastTickedAction = (int)23;
		// Keeps the stop action from re-initialising while it is Running.
		this.init9 = !(result == global::Behave.Runtime.BehaveResult.Running);
		

		if (result == global::Behave.Runtime.BehaveResult.Success)
		{
			this.Reset9(sender);
			return global::Behave.Runtime.BehaveResult.Success;
		}
		else if (result == global::Behave.Runtime.BehaveResult.Failure)
		{
			this.Reset9(sender);
			return global::Behave.Runtime.BehaveResult.Failure;
		}
		return global::Behave.Runtime.BehaveResult.Running;
	}

	/// <summary>
	/// Calls ResetAgent for the stop action only if it was ticked since the last reset.
	/// </summary>
	private void Reset9(global::Behave.Runtime.Tree sender)
	{
		if (this.rst9 == false)
		{
			return;
		}
		this.init9 = true;
		sender.ResetAgent((int)23, sender, string.Empty, (float)0);
		this.rst9 = false;
	}
}
