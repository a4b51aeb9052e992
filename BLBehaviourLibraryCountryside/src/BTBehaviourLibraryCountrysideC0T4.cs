/*
 * Runs a fixed behaviour tree named COUNTRYSIDE.SheepWander. Its root asks the agent for a top
 * priority, picks one of three sequences, and steps through leaf and decorator nodes identified by
 * integer IDs. Each node calls back into sender.TickAgent or sender.ResetAgent with its ID.
 * TickAgent dispatches to delegates registered per ID, which come from the Set*Forward overloads,
 * often fed by ReflectForwards from methods or properties on a target object; with no delegate it
 * falls back to agent.Tick and agent.Reset. Every node keeps its own init, index and reset flags,
 * so a Running node resumes where it stopped on the next Tick.
 */
using System;

using Behave.Runtime;

/// <summary>
/// All node progress lives in instance fields, so one instance tracks one run of the tree at a
/// time. Ticking the same instance for two agents would mix their progress.
/// </summary>
public class BTBehaviourLibraryCountrysideC0T4 : Tree
#region Variables
{
	/// <summary>
	/// Overwritten with Resources.Time at the start of every Tick call.
	/// </summary>
	float lastTickTime;
	/// <summary>
	/// Holds the raw ID from whichever of LastTickedAction or LastTickedDecorator was set most
	/// recently, so an action and a decorator share this one slot.
	/// </summary>
	int lastTicked;
	/// <summary>
	/// Copied from sender.ActiveContext on each Tick and put back to Unknown by Reset;
	/// ActiveContext hands it out as an int.
	/// </summary>
	BLBehaviourLibraryCountryside.ContextType activeContext;
	
	int activeComponent = -1;
	/// <summary>
	/// The ID being dispatched while TickAgent or ResetAgent runs; each of their return paths sets
	/// it back to -1.
	/// </summary>
	int activeID = -1;
	BLBehaviourLibraryCountryside.ActionType lastTickedAction = BLBehaviourLibraryCountryside.ActionType.Unknown;
	BLBehaviourLibraryCountryside.DecoratorType lastTickedDecorator = BLBehaviourLibraryCountryside.DecoratorType.Unknown;
	
	/// <summary>
	/// Mirrors the init flag of the most recent TickAgent call, so TickInit reports whether that
	/// call was a node's first tick of an attempt.
	/// </summary>
	bool m_Init = false;
	
	#region Forwards
	
	/// <summary>
	/// Init delegates for ID 1 in long and short signature form. TickAgent calls the long one when
	/// it is set and the short one otherwise. Setting either to non-null clears the other.
	/// </summary>
	TickForward AIFWait = null;
	TickForwardShort AIFSWait = null;
	
	/// <summary>
	/// Tick delegates for ID 1. TickAgent returns the result of the first non-null one in long,
	/// short, property order. Every non-null assignment clears the other two, so at most one is
	/// set.
	/// </summary>
	TickForward ATFWait = null;
	TickForwardShort ATFSWait = null;
	TickForwardProperty ATFPWait = null;
	
	/// <summary>
	/// Reset delegates for ID 1, tried by ResetAgent in the same long, short, property order. The
	/// property form is a setter and is always handed BehaveResult.Success.
	/// </summary>
	ResetForward ARFWait = null;
	ResetForwardShort ARFSWait = null;
	ResetForwardProperty ARFPWait = null;
	
	/// <summary>
	/// The same three groups for ID 3, the Stop node, with identical dispatch rules.
	/// </summary>
	TickForward AIFStop = null;
	TickForwardShort AIFSStop = null;
	
	TickForward ATFStop = null;
	TickForwardShort ATFSStop = null;
	TickForwardProperty ATFPStop = null;
	
	ResetForward ARFStop = null;
	ResetForwardShort ARFSStop = null;
	ResetForwardProperty ARFPStop = null;
	
	/// <summary>
	/// Delegates for ID 7, shared by four leaves that differ only in their string parameter (Walk,
	/// Idle, Eat_Drink, Rest). Only the long forms receive that string, so short or property forms
	/// cannot tell the leaves apart.
	/// </summary>
	TickForward AIFStartAnimation = null;
	TickForwardShort AIFSStartAnimation = null;
	
	TickForward ATFStartAnimation = null;
	TickForwardShort ATFSStartAnimation = null;
	TickForwardProperty ATFPStartAnimation = null;
	
	ResetForward ARFStartAnimation = null;
	ResetForwardShort ARFSStartAnimation = null;
	ResetForwardProperty ARFPStartAnimation = null;
	
	/// <summary>
	/// Delegates for ID 8, the WalkRandomDir node.
	/// </summary>
	TickForward AIFWalkRandomDir = null;
	TickForwardShort AIFSWalkRandomDir = null;
	
	TickForward ATFWalkRandomDir = null;
	TickForwardShort ATFSWalkRandomDir = null;
	TickForwardProperty ATFPWalkRandomDir = null;
	
	ResetForward ARFWalkRandomDir = null;
	ResetForwardShort ARFSWalkRandomDir = null;
	ResetForwardProperty ARFPWalkRandomDir = null;
	
	/// <summary>
	/// Delegates for ID 9, the RandomRotate node.
	/// </summary>
	TickForward AIFRandomRotate = null;
	TickForwardShort AIFSRandomRotate = null;
	
	TickForward ATFRandomRotate = null;
	TickForwardShort ATFSRandomRotate = null;
	TickForwardProperty ATFPRandomRotate = null;
	
	ResetForward ARFRandomRotate = null;
	ResetForwardShort ARFSRandomRotate = null;
	ResetForwardProperty ARFPRandomRotate = null;
	
	/// <summary>
	/// Delegates for ID 14, the only decorator here. Its tick result decides whether the wrapped
	/// child runs; see Tick2 and Tick7.
	/// </summary>
	TickForward DIFDuration = null;
	TickForwardShort DIFSDuration = null;
	
	TickForward DTFDuration = null;
	TickForwardShort DTFSDuration = null;
	TickForwardProperty DTFPDuration = null;
	
	ResetForward DRFDuration = null;
	ResetForwardShort DRFSDuration = null;
	ResetForwardProperty DRFPDuration = null;
	
	#endregion //Forwards
	
	#endregion //Variables
	
	/// <summary>
	/// Runs Core.Init, then the base Init with the agent, then, when reflectAgent is true, binds
	/// forwards found by reflection on the agent object itself. Passing false skips reflection. IDs
	/// that end up with no forward are handled by agent.Tick and agent.Reset.
	/// </summary>
	internal BTBehaviourLibraryCountrysideC0T4(IAgent agent, bool reflectAgent)
	{
		Core.Init();
		
		Init(agent);
		
		if(reflectAgent)
		{
			ReflectForwards(agent);
		}
	}
	
	/// <summary>
	/// Shorthand that always reflects forwards from the agent.
	/// </summary>
	internal BTBehaviourLibraryCountrysideC0T4(IAgent agent) : this(agent, true)
	{
	}
	
	/// <summary>
	/// Only Core.Init runs and no agent is bound. Forwards have to be registered through the
	/// Set*Forward overloads, or the agent passed to Tick handles every node through its fallbacks.
	/// </summary>
	internal BTBehaviourLibraryCountrysideC0T4()
	{
		Core.Init();
	}
	
	#region Interface
	
	public override int ActiveContext
	{
		get { return (int)activeContext; }
	}
	
	public override float Frequency
	{
		// Fixed value of 3 reported to the runtime for this tree.
		get { return 3f; }
	}
	
	public override int LastTickedAction
	{
		// Set-only. The cast accepts any int without checking it against the enum, and lastTicked
		// takes the same raw value.
		set
		{
			lastTickedAction = (BLBehaviourLibraryCountryside.ActionType)value;
			lastTicked = (int)lastTickedAction;
		}
	}
	
	public override int LastTickedDecorator
	{
		set
		{
			// Writes the same lastTicked slot as LastTickedAction, so after a decorator and then
			// its child are ticked, lastTicked holds the child's action ID.
			lastTickedDecorator = (BLBehaviourLibraryCountryside.DecoratorType)value;
			lastTicked = (int)lastTickedDecorator;
		}
	}
	
	public override string Name
	{
		// Also returned by ToString, so log output shows this text for the tree.
		get { return "COUNTRYSIDE.SheepWander"; }
	}
	
	public override string ToString()
	{
		return Name;
	}

	public override bool TickInit
	{
		// True only while the most recent TickAgent call was an initial tick.
		get { return m_Init; }
	}
	
	public override object AssetData
	{
		get
		{
			return null;
		}
	}
	
	#endregion
	
	#region Tick
	
	/// <summary>
	/// Entry point for one tick of the whole tree. Tick15 already resets its own nodes when it
	/// finishes with Success or Failure, so the extra Reset here mainly clears lastTickedAction,
	/// lastTickedDecorator and activeContext; Reset15 then returns at once because rst15 is false.
	/// The exception is a priority choice that fails before any branch runs, where Reset15 does the
	/// full walk.
	/// </summary>
	public override BehaveResult Tick(IAgent agent, Tree sender, object data)
	{
		// The context is read from the sender, which is this tree when it is ticked directly.
		activeContext = (BLBehaviourLibraryCountryside.ContextType)sender.ActiveContext;
		
		lastTickTime = Resources.Time;
	
		BehaveResult result = Tick15(agent, sender, data);
	
		// A finished run is reset here only when this tree is its own sender; when another tree
		// ticks it, the bookkeeping fields stay as they are.
		if(result != BehaveResult.Running && sender == this)
		{
			Reset(agent, sender, data);
		}
	
		return result;
	}
	
	/// <summary>
	/// Reset15 walks down only into nodes whose rst flag shows they ran since their last reset.
	/// Resetting a tree that has not been ticked therefore calls no ResetAgent forwards.
	/// </summary>
	public override void Reset(IAgent agent, Tree sender, object data)
	{
		lastTickedAction = BLBehaviourLibraryCountryside.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibraryCountryside.DecoratorType.Unknown;
		
		activeContext = BLBehaviourLibraryCountryside.ContextType.Unknown;
		
		Reset15(agent, sender, data);
	}
	
	/// <summary>
	/// Runs one node by ID. For a known ID, on an initial tick, a Failure from the init forward
	/// ends the call with Failure and no tick forward runs; any other init result is ignored. The
	/// first non-null tick forward then supplies the result. An ID outside the switch, or one with
	/// no tick forward, falls through to agent.Tick(sender, init).
	/// </summary>
	public override BehaveResult TickAgent(IAgent agent, int id, bool init, Tree sender, string stringParameter, float floatParameter, object data)
	{
		activeID = id;
		
		m_Init = init;
		
		switch(id)
		{
			#region AgentActions
		
			case 1:
				// Init forwards run only on an initial tick, that is the first tick after the node
				// was reset or finished.
				if(init)
				{
					// The long form takes precedence; the short form is consulted only when the
					// long field is null.
					if(AIFWait != null)
					{
						if(AIFWait(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure)
						{
							activeID = -1; return BehaveResult.Failure;
						}
					}
					else
					if(AIFSWait != null && AIFSWait(sender) == BehaveResult.Failure)
					{
						activeID = -1; return BehaveResult.Failure;
					}
				}
				
				// Whichever tick form is set decides the result, and activeID is cleared before
				// returning it.
				if(ATFWait != null) { var behaveResult = ATFWait(sender, stringParameter, floatParameter, agent, data); activeID = -1; return behaveResult; }
				if(ATFSWait != null) { var behaveResult = ATFSWait(sender); activeID = -1; return behaveResult; }
				if(ATFPWait != null) { var behaveResult = ATFPWait(); activeID = -1; return behaveResult; }
				
				// Reached when ID 1 has no tick forward. Control leaves the switch to agent.Tick
				// even if an init forward has just run.
				break;
			
			// ID 3 follows the same init-then-tick steps as ID 1.
			case 3:
				if(init)
				{
					if(AIFStop != null)
					{
						if(AIFStop(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure)
						{
							activeID = -1; return BehaveResult.Failure;
						}
					}
					else
					if(AIFSStop != null && AIFSStop(sender) == BehaveResult.Failure)
					{
						activeID = -1; return BehaveResult.Failure;
					}
				}
				
				if(ATFStop != null) { var behaveResult = ATFStop(sender, stringParameter, floatParameter, agent, data); activeID = -1; return behaveResult; }
				if(ATFSStop != null) { var behaveResult = ATFSStop(sender); activeID = -1; return behaveResult; }
				if(ATFPStop != null) { var behaveResult = ATFPStop(); activeID = -1; return behaveResult; }
				
				break;
			
			// ID 7 is the animation leaf. stringParameter carries the text each calling node
			// passes in.
			case 7:
				if(init)
				{
					if(AIFStartAnimation != null)
					{
						if(AIFStartAnimation(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure)
						{
							activeID = -1; return BehaveResult.Failure;
						}
					}
					else
					if(AIFSStartAnimation != null && AIFSStartAnimation(sender) == BehaveResult.Failure)
					{
						activeID = -1; return BehaveResult.Failure;
					}
				}
				
				if(ATFStartAnimation != null) { var behaveResult = ATFStartAnimation(sender, stringParameter, floatParameter, agent, data); activeID = -1; return behaveResult; }
				if(ATFSStartAnimation != null) { var behaveResult = ATFSStartAnimation(sender); activeID = -1; return behaveResult; }
				if(ATFPStartAnimation != null) { var behaveResult = ATFPStartAnimation(); activeID = -1; return behaveResult; }
				
				break;
			
			case 8:
				if(init)
				{
					if(AIFWalkRandomDir != null)
					{
						if(AIFWalkRandomDir(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure)
						{
							activeID = -1; return BehaveResult.Failure;
						}
					}
					else
					if(AIFSWalkRandomDir != null && AIFSWalkRandomDir(sender) == BehaveResult.Failure)
					{
						activeID = -1; return BehaveResult.Failure;
					}
				}
				
				if(ATFWalkRandomDir != null) { var behaveResult = ATFWalkRandomDir(sender, stringParameter, floatParameter, agent, data); activeID = -1; return behaveResult; }
				if(ATFSWalkRandomDir != null) { var behaveResult = ATFSWalkRandomDir(sender); activeID = -1; return behaveResult; }
				if(ATFPWalkRandomDir != null) { var behaveResult = ATFPWalkRandomDir(); activeID = -1; return behaveResult; }
				
				break;
			
			case 9:
				if(init)
				{
					if(AIFRandomRotate != null)
					{
						if(AIFRandomRotate(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure)
						{
							activeID = -1; return BehaveResult.Failure;
						}
					}
					else
					if(AIFSRandomRotate != null && AIFSRandomRotate(sender) == BehaveResult.Failure)
					{
						activeID = -1; return BehaveResult.Failure;
					}
				}
				
				if(ATFRandomRotate != null) { var behaveResult = ATFRandomRotate(sender, stringParameter, floatParameter, agent, data); activeID = -1; return behaveResult; }
				if(ATFSRandomRotate != null) { var behaveResult = ATFSRandomRotate(sender); activeID = -1; return behaveResult; }
				if(ATFPRandomRotate != null) { var behaveResult = ATFPRandomRotate(); activeID = -1; return behaveResult; }
				
				break;
			
			#endregion //Actions
			
			#region DecoratorActions
		
			// The decorator ID uses the same dispatch as the actions. Its result is interpreted by
			// the calling node (Tick2 or Tick7), not here.
			case 14:
				if(init)
				{
					if(DIFDuration != null)
					{
						if(DIFDuration(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure)
						{
							activeID = -1; return BehaveResult.Failure;
						}
					}
					else
					if(DIFSDuration != null && DIFSDuration(sender) == BehaveResult.Failure)
					{
						activeID = -1; return BehaveResult.Failure;
					}
				}
				
				if(DTFDuration != null) { var behaveResult = DTFDuration(sender, stringParameter, floatParameter, agent, data); activeID = -1; return behaveResult; }
				if(DTFSDuration != null) { var behaveResult = DTFSDuration(sender); activeID = -1; return behaveResult; }
				if(DTFPDuration != null) { var behaveResult = DTFPDuration(); activeID = -1; return behaveResult; }
				
				break;
			
			#endregion //DecoratorActions
		}

		// Fallback for IDs with no tick forward and for IDs outside the switch. The agent receives
		// only the sender and the init flag, not the ID or the string and float parameters.
		BehaveResult result = agent.Tick(sender, init);

		activeID = -1;

		return result;
	}

	/// <summary>
	/// Mirror of TickAgent for resets. The first non-null reset forward for the ID runs and the
	/// method returns. Otherwise, including for unknown IDs, agent.Reset(sender) is called.
	/// </summary>
	public override void ResetAgent(IAgent agent, int id, Tree sender, string stringParameter, float floatParameter, object data)
	{
		activeID = id;
		
		switch(id)
		{
			#region AgentActions
		
			case 1:
				if(ARFWait != null) { ARFWait(sender, stringParameter, floatParameter, agent, data); activeID = -1; return; }
				if(ARFSWait != null) { ARFSWait(sender); activeID = -1; return; }
				// The property reset is a setter, so it needs a value; Success is passed on every
				// reset whatever the node's last result was.
				if(ARFPWait != null) { ARFPWait(BehaveResult.Success); activeID = -1; return; }
				
				break;
			
			case 3:
				if(ARFStop != null) { ARFStop(sender, stringParameter, floatParameter, agent, data); activeID = -1; return; }
				if(ARFSStop != null) { ARFSStop(sender); activeID = -1; return; }
				if(ARFPStop != null) { ARFPStop(BehaveResult.Success); activeID = -1; return; }
				
				break;
			
			case 7:
				if(ARFStartAnimation != null) { ARFStartAnimation(sender, stringParameter, floatParameter, agent, data); activeID = -1; return; }
				if(ARFSStartAnimation != null) { ARFSStartAnimation(sender); activeID = -1; return; }
				if(ARFPStartAnimation != null) { ARFPStartAnimation(BehaveResult.Success); activeID = -1; return; }
				
				break;
			
			case 8:
				if(ARFWalkRandomDir != null) { ARFWalkRandomDir(sender, stringParameter, floatParameter, agent, data); activeID = -1; return; }
				if(ARFSWalkRandomDir != null) { ARFSWalkRandomDir(sender); activeID = -1; return; }
				if(ARFPWalkRandomDir != null) { ARFPWalkRandomDir(BehaveResult.Success); activeID = -1; return; }
				
				break;
			
			case 9:
				if(ARFRandomRotate != null) { ARFRandomRotate(sender, stringParameter, floatParameter, agent, data); activeID = -1; return; }
				if(ARFSRandomRotate != null) { ARFSRandomRotate(sender); activeID = -1; return; }
				if(ARFPRandomRotate != null) { ARFPRandomRotate(BehaveResult.Success); activeID = -1; return; }
				
				break;
			
			#endregion //Actions
			
			#region DecoratorActions
		
			case 14:
				if(DRFDuration != null) { DRFDuration(sender, stringParameter, floatParameter, agent, data); activeID = -1; return; }
				if(DRFSDuration != null) { DRFSDuration(sender); activeID = -1; return; }
				if(DRFPDuration != null) { DRFPDuration(BehaveResult.Success); activeID = -1; return; }
				
				break;
			
			#endregion //DecoratorActions
		}
		
		// Like agent.Tick, the agent fallback gets no ID or parameters, only the sender.
		agent.Reset(sender);

		activeID = -1;
	}
	
	#endregion //Tick
	
	#region Forwards
	
	/// <summary>
	/// Assigning a non-null long init delegate drops the short one for the same ID. Assigning null
	/// clears only this field and leaves the short one live. IDs other than 1, 3, 7, 8, 9 and 14
	/// are logged with their IsAction and IsDecorator status and otherwise ignored.
	/// </summary>
	public override void SetInitForward(int id, TickForward init)
	{
		switch(id)
		{
			case 1: AIFWait = init; if(init != null) { AIFSWait = null; }; break;
			case 3: AIFStop = init; if(init != null) { AIFSStop = null; }; break;
			case 7: AIFStartAnimation = init; if(init != null) { AIFSStartAnimation = null; }; break;
			case 8: AIFWalkRandomDir = init; if(init != null) { AIFSWalkRandomDir = null; }; break;
			case 9: AIFRandomRotate = init; if(init != null) { AIFSRandomRotate = null; }; break;
			case 14: DIFDuration = init; if(init != null) { DIFSDuration = null; }; break;
			default: Resources.LogError("Unable to register init forward for ID "+id+" - IsAction: "+BLBehaviourLibraryCountryside.IsAction(id)+", IsDecorator: "+BLBehaviourLibraryCountryside.IsDecorator(id)+"."); break;
		}
	}
	
	/// <summary>
	/// Each non-null assignment clears both other tick forms for the ID, keeping at most one tick
	/// delegate live. For example, setting a long Wait tick after a property Wait tick leaves only
	/// the long one.
	/// </summary>
	public override void SetTickForward(int id, TickForward tick)
	{
		switch(id)
		{
			case 1: ATFWait = tick; if(tick != null) { ATFSWait = null; } if(tick != null) { ATFPWait = null; }; break;
			case 3: ATFStop = tick; if(tick != null) { ATFSStop = null; } if(tick != null) { ATFPStop = null; }; break;
			case 7: ATFStartAnimation = tick; if(tick != null) { ATFSStartAnimation = null; } if(tick != null) { ATFPStartAnimation = null; }; break;
			case 8: ATFWalkRandomDir = tick; if(tick != null) { ATFSWalkRandomDir = null; } if(tick != null) { ATFPWalkRandomDir = null; }; break;
			case 9: ATFRandomRotate = tick; if(tick != null) { ATFSRandomRotate = null; } if(tick != null) { ATFPRandomRotate = null; }; break;
			case 14: DTFDuration = tick; if(tick != null) { DTFSDuration = null; } if(tick != null) { DTFPDuration = null; }; break;
			default: Resources.LogError("Unable to register tick forward for ID "+id+" - IsAction: "+BLBehaviourLibraryCountryside.IsAction(id)+", IsDecorator: "+BLBehaviourLibraryCountryside.IsDecorator(id)+"."); break;
		}
	}
	
	/// <summary>
	/// Same exclusivity rule for reset delegates across the long, short and property forms.
	/// </summary>
	public override void SetResetForward(int id, ResetForward reset)
	{
		switch(id)
		{
			case 1: ARFWait = reset; if(reset != null) { ARFSWait = null; } if(reset != null) { ARFPWait = null; }; break;
			case 3: ARFStop = reset; if(reset != null) { ARFSStop = null; } if(reset != null) { ARFPStop = null; }; break;
			case 7: ARFStartAnimation = reset; if(reset != null) { ARFSStartAnimation = null; } if(reset != null) { ARFPStartAnimation = null; }; break;
			case 8: ARFWalkRandomDir = reset; if(reset != null) { ARFSWalkRandomDir = null; } if(reset != null) { ARFPWalkRandomDir = null; }; break;
			case 9: ARFRandomRotate = reset; if(reset != null) { ARFSRandomRotate = null; } if(reset != null) { ARFPRandomRotate = null; }; break;
			case 14: DRFDuration = reset; if(reset != null) { DRFSDuration = null; } if(reset != null) { DRFPDuration = null; }; break;
			default: Resources.LogError("Unable to register reset forward for ID "+id+" - IsAction: "+BLBehaviourLibraryCountryside.IsAction(id)+", IsDecorator: "+BLBehaviourLibraryCountryside.IsDecorator(id)+"."); break;
		}
	}

	/// <summary>
	/// Short-form counterpart of the init setter. A non-null value clears the long init delegate
	/// for the ID.
	/// </summary>
	public override void SetInitForward(int id, TickForwardShort init)
	{
		switch(id)
		{
			case 1: AIFSWait = init; if(init != null) { AIFWait = null; }; break;
			case 3: AIFSStop = init; if(init != null) { AIFStop = null; }; break;
			case 7: AIFSStartAnimation = init; if(init != null) { AIFStartAnimation = null; }; break;
			case 8: AIFSWalkRandomDir = init; if(init != null) { AIFWalkRandomDir = null; }; break;
			case 9: AIFSRandomRotate = init; if(init != null) { AIFRandomRotate = null; }; break;
			case 14: DIFSDuration = init; if(init != null) { DIFDuration = null; }; break;
			default: Resources.LogError("Unable to register init forward for ID "+id+" - IsAction: "+BLBehaviourLibraryCountryside.IsAction(id)+", IsDecorator: "+BLBehaviourLibraryCountryside.IsDecorator(id)+"."); break;
		}
	}
	
	/// <summary>
	/// Short-form tick setter. A non-null value clears the long and property tick delegates.
	/// </summary>
	public override void SetTickForward(int id, TickForwardShort tick)
	{
		switch(id)
		{
			case 1: ATFSWait = tick; if(tick != null) { ATFWait = null; } if(tick != null) { ATFPWait = null; }; break;
			case 3: ATFSStop = tick; if(tick != null) { ATFStop = null; } if(tick != null) { ATFPStop = null; }; break;
			case 7: ATFSStartAnimation = tick; if(tick != null) { ATFStartAnimation = null; } if(tick != null) { ATFPStartAnimation = null; }; break;
			case 8: ATFSWalkRandomDir = tick; if(tick != null) { ATFWalkRandomDir = null; } if(tick != null) { ATFPWalkRandomDir = null; }; break;
			case 9: ATFSRandomRotate = tick; if(tick != null) { ATFRandomRotate = null; } if(tick != null) { ATFPRandomRotate = null; }; break;
			case 14: DTFSDuration = tick; if(tick != null) { DTFDuration = null; } if(tick != null) { DTFPDuration = null; }; break;
			default: Resources.LogError("Unable to register tick forward for ID "+id+" - IsAction: "+BLBehaviourLibraryCountryside.IsAction(id)+", IsDecorator: "+BLBehaviourLibraryCountryside.IsDecorator(id)+"."); break;
		}
	}
	
	/// <summary>
	/// Short-form reset setter. A non-null value clears the long and property reset delegates.
	/// </summary>
	public override void SetResetForward(int id, ResetForwardShort reset)
	{
		switch(id)
		{
			case 1: ARFSWait = reset; if(reset != null) { ARFWait = null; } if(reset != null) { ARFPWait = null; }; break;
			case 3: ARFSStop = reset; if(reset != null) { ARFStop = null; } if(reset != null) { ARFPStop = null; }; break;
			case 7: ARFSStartAnimation = reset; if(reset != null) { ARFStartAnimation = null; } if(reset != null) { ARFPStartAnimation = null; }; break;
			case 8: ARFSWalkRandomDir = reset; if(reset != null) { ARFWalkRandomDir = null; } if(reset != null) { ARFPWalkRandomDir = null; }; break;
			case 9: ARFSRandomRotate = reset; if(reset != null) { ARFRandomRotate = null; } if(reset != null) { ARFPRandomRotate = null; }; break;
			case 14: DRFSDuration = reset; if(reset != null) { DRFDuration = null; } if(reset != null) { DRFPDuration = null; }; break;
			default: Resources.LogError("Unable to register reset forward for ID "+id+" - IsAction: "+BLBehaviourLibraryCountryside.IsAction(id)+", IsDecorator: "+BLBehaviourLibraryCountryside.IsDecorator(id)+"."); break;
		}
	}
	
	/// <summary>
	/// Property-form tick setter, used when a BehaveResult getter serves as the tick. A non-null
	/// value clears the long and short tick delegates.
	/// </summary>
	public override void SetTickForward(int id, TickForwardProperty tick)
	{
		switch(id)
		{
			case 1: ATFPWait = tick; if(tick != null) { ATFWait = null; } if(tick != null) { ATFSWait = null; }; break;
			case 3: ATFPStop = tick; if(tick != null) { ATFStop = null; } if(tick != null) { ATFSStop = null; }; break;
			case 7: ATFPStartAnimation = tick; if(tick != null) { ATFStartAnimation = null; } if(tick != null) { ATFSStartAnimation = null; }; break;
			case 8: ATFPWalkRandomDir = tick; if(tick != null) { ATFWalkRandomDir = null; } if(tick != null) { ATFSWalkRandomDir = null; }; break;
			case 9: ATFPRandomRotate = tick; if(tick != null) { ATFRandomRotate = null; } if(tick != null) { ATFSRandomRotate = null; }; break;
			case 14: DTFPDuration = tick; if(tick != null) { DTFDuration = null; } if(tick != null) { DTFSDuration = null; }; break;
			default: Resources.LogError("Unable to register tick forward for ID "+id+" - IsAction: "+BLBehaviourLibraryCountryside.IsAction(id)+", IsDecorator: "+BLBehaviourLibraryCountryside.IsDecorator(id)+"."); break;
		}
	}
	
	/// <summary>
	/// Property-form reset setter, fed from a BehaveResult setter. It clears the long and short
	/// reset delegates when non-null.
	/// </summary>
	public override void SetResetForward(int id, ResetForwardProperty reset)
	{
		switch(id)
		{
			case 1: ARFPWait = reset; if(reset != null) { ARFWait = null; } if(reset != null) { ARFSWait = null; }; break;
			case 3: ARFPStop = reset; if(reset != null) { ARFStop = null; } if(reset != null) { ARFSStop = null; }; break;
			case 7: ARFPStartAnimation = reset; if(reset != null) { ARFStartAnimation = null; } if(reset != null) { ARFSStartAnimation = null; }; break;
			case 8: ARFPWalkRandomDir = reset; if(reset != null) { ARFWalkRandomDir = null; } if(reset != null) { ARFSWalkRandomDir = null; }; break;
			case 9: ARFPRandomRotate = reset; if(reset != null) { ARFRandomRotate = null; } if(reset != null) { ARFSRandomRotate = null; }; break;
			case 14: DRFPDuration = reset; if(reset != null) { DRFDuration = null; } if(reset != null) { DRFSDuration = null; }; break;
			default: Resources.LogError("Unable to register reset forward for ID "+id+" - IsAction: "+BLBehaviourLibraryCountryside.IsAction(id)+", IsDecorator: "+BLBehaviourLibraryCountryside.IsDecorator(id)+"."); break;
		}
	}

	/// <summary>
	/// For each of the six IDs, this looks on the target's runtime type for public instance methods
	/// named Init, Tick and Reset plus the node name, first with the long parameter list and then
	/// with a single Tree parameter. It then tries a BehaveResult property named after the node.
	/// Each match is bound to target with Delegate.CreateDelegate and registered through the
	/// Set*Forward overloads. An ID with no match gets no Set call, so forwards registered earlier
	/// for it stay in place.
	/// </summary>
	public override void ReflectForwards(object target)
	{
		// A null target registers nothing and leaves every forward as it was.
		if(target == null)
		{
			return;
		}

		var type = target.GetType();
		// These locals are reused by every block below. The method locals are reassigned at the
		// start of each block, and the flags are cleared between blocks.
		var tickMethod = (System.Reflection.MethodInfo)null;
		var bvrMethod = (System.Reflection.MethodInfo)null;
		var resetMethod = (System.Reflection.MethodInfo)null;
		var shortInit = false;
		var shortTick = false;
		var shortReset = false;
		var isGetProp = false;
		var isSetProp = false;
		
		#region AgentActions
	
		//WaitAction
		{
			//Init
		tickMethod = type.GetMethod("InitWaitAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new Type[]{typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object)}, null);

			// A method with the right name and parameters but a return type other than
			// BehaveResult is treated as absent.
			if(tickMethod == null || tickMethod.ReturnType != typeof(BehaveResult))
			{
				tickMethod = null;
			}

			//Tick
		bvrMethod = type.GetMethod("TickWaitAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new Type[]{typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object)}, null);

			if(bvrMethod == null || bvrMethod.ReturnType != typeof(BehaveResult))
			{
				bvrMethod = null;
			}

			//Reset
		resetMethod = type.GetMethod("ResetWaitAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new Type[]{typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object)}, null);

			// Reset methods must return void; any other return type makes the method count as
			// missing.
			if(resetMethod == null || resetMethod.ReturnType != typeof(void))
			{
				resetMethod = null;
			}

			// The short Tree-only form is looked up only when the long form was not found.
			// shortInit records which delegate type to build later.
			if(tickMethod == null)
			{
		tickMethod = type.GetMethod("InitWaitAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new Type[]{typeof(Tree)}, null);

				if(tickMethod == null || tickMethod.ReturnType != typeof(BehaveResult))
				{
					tickMethod = null;
				}

				shortInit = tickMethod != null;
			}
			
			if(bvrMethod == null)
			{
		bvrMethod = type.GetMethod("TickWaitAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new Type[]{typeof(Tree)}, null);

				if(bvrMethod == null || bvrMethod.ReturnType != typeof(BehaveResult))
				{
					bvrMethod = null;
				}

				shortTick = bvrMethod != null;
			}
			
			if(resetMethod == null)
			{
		resetMethod = type.GetMethod("ResetWaitAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new Type[]{typeof(Tree)}, null);

				if(resetMethod == null || resetMethod.ReturnType != typeof(void))
				{
					resetMethod = null;
				}

				shortReset = resetMethod != null;
			}
			{
				// The property must be of type BehaveResult with no index parameters. It fills
				// only slots still empty, so an explicit Tick or Reset method wins over it.
				// GetGetMethod and GetSetMethod return null for a missing public accessor, which
				// leaves that slot empty. For example, a public BehaveResult WaitAction property
				// with get and set and no WaitAction methods yields a property tick and a property
				// reset for ID 1.
				var property = type.GetProperty("WaitAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, typeof(BehaveResult), new Type[0], null);

				if(property != null)
				{
					if(bvrMethod == null)
					{
						bvrMethod = property.GetGetMethod();
						
						isGetProp = true;
					}
					
					if(resetMethod == null)
					{
						resetMethod = property.GetSetMethod();
						
						isSetProp = true;
					}
				}
			}

			//Init
			if(tickMethod != null)
			{
				// The delegate type follows shortInit: TickForwardShort for the Tree-only method,
				// TickForward for the long one.
				if(shortInit)
				{
					SetInitForward(1, (TickForwardShort)System.Delegate.CreateDelegate(typeof(TickForwardShort), target, tickMethod));
				}
				else
				{
					SetInitForward(1, (TickForward)System.Delegate.CreateDelegate(typeof(TickForward), target, tickMethod));
				}
			}
			
			//Tick
			if(bvrMethod != null)
			{
				// isGetProp is tested first because it is set only when no tick method of either
				// form was found. Among methods, shortTick picks the delegate type.
				if(isGetProp)
				{
					SetTickForward(1, (TickForwardProperty)System.Delegate.CreateDelegate(typeof(TickForwardProperty), target, bvrMethod));
				}
				else
				if(shortTick)
				{
					SetTickForward(1, (TickForwardShort)System.Delegate.CreateDelegate(typeof(TickForwardShort), target, bvrMethod));
				}
				else
				{
					SetTickForward(1, (TickForward)System.Delegate.CreateDelegate(typeof(TickForward), target, bvrMethod));
				}
			}
			
			//Reset
			if(resetMethod != null)
			{
				// isSetProp likewise means no reset method was found and the property setter is
				// used.
				if(isSetProp)
				{
					SetResetForward(1, (ResetForwardProperty)System.Delegate.CreateDelegate(typeof(ResetForwardProperty), target, resetMethod));
				}
				else
				if(shortReset)
				{
					SetResetForward(1, (ResetForwardShort)System.Delegate.CreateDelegate(typeof(ResetForwardShort), target, resetMethod));
				}
				else
				{
					SetResetForward(1, (ResetForward)System.Delegate.CreateDelegate(typeof(ResetForward), target, resetMethod));
				}
			}
		}

		// Cleared so the Stop block does not inherit the Wait block's short or property choices,
		// which would build the wrong delegate type.
		shortInit = false;
		shortTick = false;
		shortReset = false;
		isGetProp = false;
		isSetProp = false;
	
		//StopAction
		{
			//Init
		tickMethod = type.GetMethod("InitStopAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new Type[]{typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object)}, null);

			// Same lookup for ID 3 using the Stop action names.
			if(tickMethod == null || tickMethod.ReturnType != typeof(BehaveResult))
			{
				tickMethod = null;
			}

			//Tick
		bvrMethod = type.GetMethod("TickStopAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new Type[]{typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object)}, null);

			if(bvrMethod == null || bvrMethod.ReturnType != typeof(BehaveResult))
			{
				bvrMethod = null;
			}

			//Reset
		resetMethod = type.GetMethod("ResetStopAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new Type[]{typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object)}, null);

			if(resetMethod == null || resetMethod.ReturnType != typeof(void))
			{
				resetMethod = null;
			}

			if(tickMethod == null)
			{
		tickMethod = type.GetMethod("InitStopAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new Type[]{typeof(Tree)}, null);

				if(tickMethod == null || tickMethod.ReturnType != typeof(BehaveResult))
				{
					tickMethod = null;
				}

				shortInit = tickMethod != null;
			}
			
			if(bvrMethod == null)
			{
		bvrMethod = type.GetMethod("TickStopAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new Type[]{typeof(Tree)}, null);

				if(bvrMethod == null || bvrMethod.ReturnType != typeof(BehaveResult))
				{
					bvrMethod = null;
				}

				shortTick = bvrMethod != null;
			}
			
			if(resetMethod == null)
			{
		resetMethod = type.GetMethod("ResetStopAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new Type[]{typeof(Tree)}, null);

				if(resetMethod == null || resetMethod.ReturnType != typeof(void))
				{
					resetMethod = null;
				}

				shortReset = resetMethod != null;
			}
			{
				var property = type.GetProperty("StopAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, typeof(BehaveResult), new Type[0], null);

				if(property != null)
				{
					if(bvrMethod == null)
					{
						bvrMethod = property.GetGetMethod();
						
						isGetProp = true;
					}
					
					if(resetMethod == null)
					{
						resetMethod = property.GetSetMethod();
						
						isSetProp = true;
					}
				}
			}

			//Init
			if(tickMethod != null)
			{
				if(shortInit)
				{
					SetInitForward(3, (TickForwardShort)System.Delegate.CreateDelegate(typeof(TickForwardShort), target, tickMethod));
				}
				else
				{
					SetInitForward(3, (TickForward)System.Delegate.CreateDelegate(typeof(TickForward), target, tickMethod));
				}
			}
			
			//Tick
			if(bvrMethod != null)
			{
				if(isGetProp)
				{
					SetTickForward(3, (TickForwardProperty)System.Delegate.CreateDelegate(typeof(TickForwardProperty), target, bvrMethod));
				}
				else
				if(shortTick)
				{
					SetTickForward(3, (TickForwardShort)System.Delegate.CreateDelegate(typeof(TickForwardShort), target, bvrMethod));
				}
				else
				{
					SetTickForward(3, (TickForward)System.Delegate.CreateDelegate(typeof(TickForward), target, bvrMethod));
				}
			}
			
			//Reset
			if(resetMethod != null)
			{
				if(isSetProp)
				{
					SetResetForward(3, (ResetForwardProperty)System.Delegate.CreateDelegate(typeof(ResetForwardProperty), target, resetMethod));
				}
				else
				if(shortReset)
				{
					SetResetForward(3, (ResetForwardShort)System.Delegate.CreateDelegate(typeof(ResetForwardShort), target, resetMethod));
				}
				else
				{
					SetResetForward(3, (ResetForward)System.Delegate.CreateDelegate(typeof(ResetForward), target, resetMethod));
				}
			}
		}

		shortInit = false;
		shortTick = false;
		shortReset = false;
		isGetProp = false;
		isSetProp = false;
	
		//StartAnimationAction
		{
			//Init
		tickMethod = type.GetMethod("InitStartAnimationAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new Type[]{typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object)}, null);

			// Same lookup for ID 7 using the StartAnimation action names.
			if(tickMethod == null || tickMethod.ReturnType != typeof(BehaveResult))
			{
				tickMethod = null;
			}

			//Tick
		bvrMethod = type.GetMethod("TickStartAnimationAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new Type[]{typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object)}, null);

			if(bvrMethod == null || bvrMethod.ReturnType != typeof(BehaveResult))
			{
				bvrMethod = null;
			}

			//Reset
		resetMethod = type.GetMethod("ResetStartAnimationAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new Type[]{typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object)}, null);

			if(resetMethod == null || resetMethod.ReturnType != typeof(void))
			{
				resetMethod = null;
			}

			if(tickMethod == null)
			{
		tickMethod = type.GetMethod("InitStartAnimationAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new Type[]{typeof(Tree)}, null);

				if(tickMethod == null || tickMethod.ReturnType != typeof(BehaveResult))
				{
					tickMethod = null;
				}

				shortInit = tickMethod != null;
			}
			
			if(bvrMethod == null)
			{
		bvrMethod = type.GetMethod("TickStartAnimationAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new Type[]{typeof(Tree)}, null);

				if(bvrMethod == null || bvrMethod.ReturnType != typeof(BehaveResult))
				{
					bvrMethod = null;
				}

				shortTick = bvrMethod != null;
			}
			
			if(resetMethod == null)
			{
		resetMethod = type.GetMethod("ResetStartAnimationAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new Type[]{typeof(Tree)}, null);

				if(resetMethod == null || resetMethod.ReturnType != typeof(void))
				{
					resetMethod = null;
				}

				shortReset = resetMethod != null;
			}
			{
				var property = type.GetProperty("StartAnimationAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, typeof(BehaveResult), new Type[0], null);

				if(property != null)
				{
					if(bvrMethod == null)
					{
						bvrMethod = property.GetGetMethod();
						
						isGetProp = true;
					}
					
					if(resetMethod == null)
					{
						resetMethod = property.GetSetMethod();
						
						isSetProp = true;
					}
				}
			}

			//Init
			if(tickMethod != null)
			{
				if(shortInit)
				{
					SetInitForward(7, (TickForwardShort)System.Delegate.CreateDelegate(typeof(TickForwardShort), target, tickMethod));
				}
				else
				{
					SetInitForward(7, (TickForward)System.Delegate.CreateDelegate(typeof(TickForward), target, tickMethod));
				}
			}
			
			//Tick
			if(bvrMethod != null)
			{
				if(isGetProp)
				{
					SetTickForward(7, (TickForwardProperty)System.Delegate.CreateDelegate(typeof(TickForwardProperty), target, bvrMethod));
				}
				else
				if(shortTick)
				{
					SetTickForward(7, (TickForwardShort)System.Delegate.CreateDelegate(typeof(TickForwardShort), target, bvrMethod));
				}
				else
				{
					SetTickForward(7, (TickForward)System.Delegate.CreateDelegate(typeof(TickForward), target, bvrMethod));
				}
			}
			
			//Reset
			if(resetMethod != null)
			{
				if(isSetProp)
				{
					SetResetForward(7, (ResetForwardProperty)System.Delegate.CreateDelegate(typeof(ResetForwardProperty), target, resetMethod));
				}
				else
				if(shortReset)
				{
					SetResetForward(7, (ResetForwardShort)System.Delegate.CreateDelegate(typeof(ResetForwardShort), target, resetMethod));
				}
				else
				{
					SetResetForward(7, (ResetForward)System.Delegate.CreateDelegate(typeof(ResetForward), target, resetMethod));
				}
			}
		}

		shortInit = false;
		shortTick = false;
		shortReset = false;
		isGetProp = false;
		isSetProp = false;
	
		//WalkRandomDirAction
		{
			//Init
		tickMethod = type.GetMethod("InitWalkRandomDirAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new Type[]{typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object)}, null);

			// Same lookup for ID 8 using the WalkRandomDir action names.
			if(tickMethod == null || tickMethod.ReturnType != typeof(BehaveResult))
			{
				tickMethod = null;
			}

			//Tick
		bvrMethod = type.GetMethod("TickWalkRandomDirAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new Type[]{typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object)}, null);

			if(bvrMethod == null || bvrMethod.ReturnType != typeof(BehaveResult))
			{
				bvrMethod = null;
			}

			//Reset
		resetMethod = type.GetMethod("ResetWalkRandomDirAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new Type[]{typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object)}, null);

			if(resetMethod == null || resetMethod.ReturnType != typeof(void))
			{
				resetMethod = null;
			}

			if(tickMethod == null)
			{
		tickMethod = type.GetMethod("InitWalkRandomDirAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new Type[]{typeof(Tree)}, null);

				if(tickMethod == null || tickMethod.ReturnType != typeof(BehaveResult))
				{
					tickMethod = null;
				}

				shortInit = tickMethod != null;
			}
			
			if(bvrMethod == null)
			{
		bvrMethod = type.GetMethod("TickWalkRandomDirAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new Type[]{typeof(Tree)}, null);

				if(bvrMethod == null || bvrMethod.ReturnType != typeof(BehaveResult))
				{
					bvrMethod = null;
				}

				shortTick = bvrMethod != null;
			}
			
			if(resetMethod == null)
			{
		resetMethod = type.GetMethod("ResetWalkRandomDirAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new Type[]{typeof(Tree)}, null);

				if(resetMethod == null || resetMethod.ReturnType != typeof(void))
				{
					resetMethod = null;
				}

				shortReset = resetMethod != null;
			}
			{
				var property = type.GetProperty("WalkRandomDirAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, typeof(BehaveResult), new Type[0], null);

				if(property != null)
				{
					if(bvrMethod == null)
					{
						bvrMethod = property.GetGetMethod();
						
						isGetProp = true;
					}
					
					if(resetMethod == null)
					{
						resetMethod = property.GetSetMethod();
						
						isSetProp = true;
					}
				}
			}

			//Init
			if(tickMethod != null)
			{
				if(shortInit)
				{
					SetInitForward(8, (TickForwardShort)System.Delegate.CreateDelegate(typeof(TickForwardShort), target, tickMethod));
				}
				else
				{
					SetInitForward(8, (TickForward)System.Delegate.CreateDelegate(typeof(TickForward), target, tickMethod));
				}
			}
			
			//Tick
			if(bvrMethod != null)
			{
				if(isGetProp)
				{
					SetTickForward(8, (TickForwardProperty)System.Delegate.CreateDelegate(typeof(TickForwardProperty), target, bvrMethod));
				}
				else
				if(shortTick)
				{
					SetTickForward(8, (TickForwardShort)System.Delegate.CreateDelegate(typeof(TickForwardShort), target, bvrMethod));
				}
				else
				{
					SetTickForward(8, (TickForward)System.Delegate.CreateDelegate(typeof(TickForward), target, bvrMethod));
				}
			}
			
			//Reset
			if(resetMethod != null)
			{
				if(isSetProp)
				{
					SetResetForward(8, (ResetForwardProperty)System.Delegate.CreateDelegate(typeof(ResetForwardProperty), target, resetMethod));
				}
				else
				if(shortReset)
				{
					SetResetForward(8, (ResetForwardShort)System.Delegate.CreateDelegate(typeof(ResetForwardShort), target, resetMethod));
				}
				else
				{
					SetResetForward(8, (ResetForward)System.Delegate.CreateDelegate(typeof(ResetForward), target, resetMethod));
				}
			}
		}

		shortInit = false;
		shortTick = false;
		shortReset = false;
		isGetProp = false;
		isSetProp = false;
	
		//RandomRotateAction
		{
			//Init
		tickMethod = type.GetMethod("InitRandomRotateAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new Type[]{typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object)}, null);

			// Same lookup for ID 9 using the RandomRotate action names.
			if(tickMethod == null || tickMethod.ReturnType != typeof(BehaveResult))
			{
				tickMethod = null;
			}

			//Tick
		bvrMethod = type.GetMethod("TickRandomRotateAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new Type[]{typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object)}, null);

			if(bvrMethod == null || bvrMethod.ReturnType != typeof(BehaveResult))
			{
				bvrMethod = null;
			}

			//Reset
		resetMethod = type.GetMethod("ResetRandomRotateAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new Type[]{typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object)}, null);

			if(resetMethod == null || resetMethod.ReturnType != typeof(void))
			{
				resetMethod = null;
			}

			if(tickMethod == null)
			{
		tickMethod = type.GetMethod("InitRandomRotateAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new Type[]{typeof(Tree)}, null);

				if(tickMethod == null || tickMethod.ReturnType != typeof(BehaveResult))
				{
					tickMethod = null;
				}

				shortInit = tickMethod != null;
			}
			
			if(bvrMethod == null)
			{
		bvrMethod = type.GetMethod("TickRandomRotateAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new Type[]{typeof(Tree)}, null);

				if(bvrMethod == null || bvrMethod.ReturnType != typeof(BehaveResult))
				{
					bvrMethod = null;
				}

				shortTick = bvrMethod != null;
			}
			
			if(resetMethod == null)
			{
		resetMethod = type.GetMethod("ResetRandomRotateAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new Type[]{typeof(Tree)}, null);

				if(resetMethod == null || resetMethod.ReturnType != typeof(void))
				{
					resetMethod = null;
				}

				shortReset = resetMethod != null;
			}
			{
				var property = type.GetProperty("RandomRotateAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, typeof(BehaveResult), new Type[0], null);

				if(property != null)
				{
					if(bvrMethod == null)
					{
						bvrMethod = property.GetGetMethod();
						
						isGetProp = true;
					}
					
					if(resetMethod == null)
					{
						resetMethod = property.GetSetMethod();
						
						isSetProp = true;
					}
				}
			}

			//Init
			if(tickMethod != null)
			{
				if(shortInit)
				{
					SetInitForward(9, (TickForwardShort)System.Delegate.CreateDelegate(typeof(TickForwardShort), target, tickMethod));
				}
				else
				{
					SetInitForward(9, (TickForward)System.Delegate.CreateDelegate(typeof(TickForward), target, tickMethod));
				}
			}
			
			//Tick
			if(bvrMethod != null)
			{
				if(isGetProp)
				{
					SetTickForward(9, (TickForwardProperty)System.Delegate.CreateDelegate(typeof(TickForwardProperty), target, bvrMethod));
				}
				else
				if(shortTick)
				{
					SetTickForward(9, (TickForwardShort)System.Delegate.CreateDelegate(typeof(TickForwardShort), target, bvrMethod));
				}
				else
				{
					SetTickForward(9, (TickForward)System.Delegate.CreateDelegate(typeof(TickForward), target, bvrMethod));
				}
			}
			
			//Reset
			if(resetMethod != null)
			{
				if(isSetProp)
				{
					SetResetForward(9, (ResetForwardProperty)System.Delegate.CreateDelegate(typeof(ResetForwardProperty), target, resetMethod));
				}
				else
				if(shortReset)
				{
					SetResetForward(9, (ResetForwardShort)System.Delegate.CreateDelegate(typeof(ResetForwardShort), target, resetMethod));
				}
				else
				{
					SetResetForward(9, (ResetForward)System.Delegate.CreateDelegate(typeof(ResetForward), target, resetMethod));
				}
			}
		}

		// Last clearing of the flags. The block that follows uses a Decorator suffix in its method
		// and property names instead of Action.
		shortInit = false;
		shortTick = false;
		shortReset = false;
		isGetProp = false;
		isSetProp = false;
		
		#endregion //Actions
	
		#region DecoratorActions
	
		//DurationDecorator
		{
			//Init
		tickMethod = type.GetMethod("InitDurationDecorator", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new Type[]{typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object)}, null);

			// Same lookup for the decorator, ID 14, with the DurationDecorator names.
			if(tickMethod == null || tickMethod.ReturnType != typeof(BehaveResult))
			{
				tickMethod = null;
			}

			//Tick
		bvrMethod = type.GetMethod("TickDurationDecorator", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new Type[]{typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object)}, null);

			if(bvrMethod == null || bvrMethod.ReturnType != typeof(BehaveResult))
			{
				bvrMethod = null;
			}

			//Reset
		resetMethod = type.GetMethod("ResetDurationDecorator", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new Type[]{typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object)}, null);

			if(resetMethod == null || resetMethod.ReturnType != typeof(void))
			{
				resetMethod = null;
			}

			if(tickMethod == null)
			{
		tickMethod = type.GetMethod("InitDurationDecorator", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new Type[]{typeof(Tree)}, null);

				if(tickMethod == null || tickMethod.ReturnType != typeof(BehaveResult))
				{
					tickMethod = null;
				}

				shortInit = tickMethod != null;
			}
			
			if(bvrMethod == null)
			{
		bvrMethod = type.GetMethod("TickDurationDecorator", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new Type[]{typeof(Tree)}, null);

				if(bvrMethod == null || bvrMethod.ReturnType != typeof(BehaveResult))
				{
					bvrMethod = null;
				}

				shortTick = bvrMethod != null;
			}
			
			if(resetMethod == null)
			{
		resetMethod = type.GetMethod("ResetDurationDecorator", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new Type[]{typeof(Tree)}, null);

				if(resetMethod == null || resetMethod.ReturnType != typeof(void))
				{
					resetMethod = null;
				}

				shortReset = resetMethod != null;
			}
			{
				var property = type.GetProperty("DurationDecorator", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, typeof(BehaveResult), new Type[0], null);

				if(property != null)
				{
					if(bvrMethod == null)
					{
						bvrMethod = property.GetGetMethod();
						
						isGetProp = true;
					}
					
					if(resetMethod == null)
					{
						resetMethod = property.GetSetMethod();
						
						isSetProp = true;
					}
				}
			}

			//Init
			if(tickMethod != null)
			{
				if(shortInit)
				{
					SetInitForward(14, (TickForwardShort)System.Delegate.CreateDelegate(typeof(TickForwardShort), target, tickMethod));
				}
				else
				{
					SetInitForward(14, (TickForward)System.Delegate.CreateDelegate(typeof(TickForward), target, tickMethod));
				}
			}
			
			//Tick
			if(bvrMethod != null)
			{
				if(isGetProp)
				{
					SetTickForward(14, (TickForwardProperty)System.Delegate.CreateDelegate(typeof(TickForwardProperty), target, bvrMethod));
				}
				else
				if(shortTick)
				{
					SetTickForward(14, (TickForwardShort)System.Delegate.CreateDelegate(typeof(TickForwardShort), target, bvrMethod));
				}
				else
				{
					SetTickForward(14, (TickForward)System.Delegate.CreateDelegate(typeof(TickForward), target, bvrMethod));
				}
			}
			
			//Reset
			if(resetMethod != null)
			{
				if(isSetProp)
				{
					SetResetForward(14, (ResetForwardProperty)System.Delegate.CreateDelegate(typeof(ResetForwardProperty), target, resetMethod));
				}
				else
				if(shortReset)
				{
					SetResetForward(14, (ResetForwardShort)System.Delegate.CreateDelegate(typeof(ResetForwardShort), target, resetMethod));
				}
				else
				{
					SetResetForward(14, (ResetForward)System.Delegate.CreateDelegate(typeof(ResetForward), target, resetMethod));
				}
			}
		}

		#endregion //DecoratorActions
	}
	
	#endregion //Forwards
	
	#region Branches
	
	/// <summary>
	/// Position of the next child in the Tick0 sequence. It survives between ticks, so a Running
	/// child is resumed rather than restarted.
	/// </summary>
	int idx0 = 0;
	/// <summary>
	/// True once Tick0 has run since its last reset. While it is false, Reset0 returns early, so an
	/// untouched branch calls no ResetAgent.
	/// </summary>
	bool rst0 = false;
	/// <summary>
	/// Sequence of Tick1, Tick2 and Tick4. A Failure from the current child resets the sequence and
	/// fails it, a Success advances idx0, and Running is passed up. After each success it returns
	/// Running instead of ticking the next child. With children that succeed at once it takes three
	/// calls: idx0 goes 0 to 1 (Running), 1 to 2 (Running), then 2 to 3 and returns Success.
	/// </summary>
	BehaveResult Tick0(IAgent agent, Tree sender, object data)
	{
		rst0 = true;
		
		switch(idx0)
		{
			case 0: var result0 = Tick1(agent, sender, data); if(result0 == BehaveResult.Failure) { Reset0(agent, sender, data); return BehaveResult.Failure; } else if(result0 == BehaveResult.Success) { idx0 += 1; } else { return BehaveResult.Running; }
			if(idx0 >= 3) { Reset0(agent, sender, data); return BehaveResult.Success; }
			return BehaveResult.Running;
			case 1: var result1 = Tick2(agent, sender, data); if(result1 == BehaveResult.Failure) { Reset0(agent, sender, data); return BehaveResult.Failure; } else if(result1 == BehaveResult.Success) { idx0 += 1; } else { return BehaveResult.Running; }
			if(idx0 >= 3) { Reset0(agent, sender, data); return BehaveResult.Success; }
			return BehaveResult.Running;
			case 2: var result2 = Tick4(agent, sender, data); if(result2 == BehaveResult.Failure) { Reset0(agent, sender, data); return BehaveResult.Failure; } else if(result2 == BehaveResult.Success) { idx0 += 1; } else { return BehaveResult.Running; }
			if(idx0 >= 3) { Reset0(agent, sender, data); return BehaveResult.Success; }
			return BehaveResult.Running;
			// Reached only when idx0 is already 3 or more on entry; it resets and reports Success.
			default: Reset0(agent, sender, data); return BehaveResult.Success;
		}
	}
	/// <summary>
	/// Resets all three children in order. Each child's own rst flag decides whether it actually
	/// calls ResetAgent.
	/// </summary>
	void Reset0(IAgent agent, Tree sender, object data)
	{
		if(!rst0)
		{
			return;
		}

		idx0 = 0;
		Reset1(agent, sender, data);
		Reset2(agent, sender, data);
		Reset4(agent, sender, data);
		rst0 = false;
	}
	
	/// <summary>
	/// Starts true so the first tick of each attempt is an initial tick that runs the init forward.
	/// </summary>
	bool init1 = true;
	bool rst1 = false;
	/// <summary>
	/// Leaf that ticks ID 7 with the text Walk and float 0, then records 7 as the last ticked
	/// action on the sender. A finished result resets the leaf, which calls the reset forward and
	/// re-arms init1 for the next attempt.
	/// </summary>
	BehaveResult Tick1(IAgent agent, Tree sender, object data)
	{
		rst1 = true;
		
		// The call goes to sender, not this. When another tree ticks this one, that tree's
		// forwards and agent fallback handle the leaf.
		var result = sender.TickAgent(agent, 7, init1, sender, @"Walk", 0f, data);
		sender.LastTickedAction = 7;
		// For example, Running sets init1 to false, so the next call skips the init forward.
		// Success or Failure sets it to true, and Reset1 sets it again.
		init1 = result != BehaveResult.Running;
		
		if(result == BehaveResult.Success)
		{
			Reset1(agent, sender, data); return BehaveResult.Success;
		}
		if(result == BehaveResult.Failure)
		{
			Reset1(agent, sender, data); return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	void Reset1(IAgent agent, Tree sender, object data)
	{
		if(!rst1)
		{
			return;
		}

		init1 = true;
		// ResetAgent receives the same ID and parameters as the tick, so a long-form reset forward
		// can see which animation text it is resetting.
		sender.ResetAgent(agent, 7, sender, @"Walk", 0f, data);
		rst1 = false;
	}
	
	bool init2 = true;
	bool rst2 = false;
	/// <summary>
	/// Decorator ID 14 with float 1.5 wrapped around Tick3. On decorator Success the child is
	/// ticked; a finished child result becomes this node's result after both are reset. On
	/// decorator Failure the node resets and reports Success, so the Tick0 sequence moves on to
	/// Tick4. On any other decorator result the child is still ticked, a finished child is reset
	/// alone, and the node stays Running.
	/// </summary>
	BehaveResult Tick2(IAgent agent, Tree sender, object data)
	{
		rst2 = true;
		
		var result = sender.TickAgent(agent, 14, init2, sender, string.Empty, 1.5f, data);
		// Records the decorator ID as last ticked. The child's tick inside the switch then
		// overwrites lastTicked with its own action ID.
		sender.LastTickedDecorator = 14;
		switch(result)
		{
			case BehaveResult.Success:
				switch(Tick3(agent, sender, data))
				{
					case BehaveResult.Success: Reset2(agent, sender, data); return BehaveResult.Success;
					case BehaveResult.Failure: Reset2(agent, sender, data); return BehaveResult.Failure;
					// The child is still running. Clearing init2 stops the decorator's init
					// forward from running again on the next call.
					default: init2 = false; return BehaveResult.Running;
				}
			
			case BehaveResult.Failure:
				// A failing decorator ends this node as a success rather than a failure.
				Reset2(agent, sender, data); return BehaveResult.Success;
			
			default:
				// Example: the decorator returns Running and Tick3 returns Success. Reset3 calls
				// ResetAgent for ID 8 and sets init3 to true, Tick2 returns Running, and on the
				// next call Tick3 initialises ID 8 again.
				switch(Tick3(agent, sender, data))
				{
					case BehaveResult.Success:
					case BehaveResult.Failure: Reset3(agent, sender, data); break;
				}
				// Cleared on this Running path too, so the decorator's init forward runs once per
				// attempt however many times the child restarts.
				init2 = false; return BehaveResult.Running;
		}
	}
	/// <summary>
	/// Resets the decorator forward with the same 1.5 parameter, then the child. rst3 prevents a
	/// second ResetAgent if the child was already reset.
	/// </summary>
	void Reset2(IAgent agent, Tree sender, object data)
	{
		if(!rst2)
		{
			return;
		}

		init2 = true;
		sender.ResetAgent(agent, 14, sender, string.Empty, 1.5f, data);
		Reset3(agent, sender, data);
		rst2 = false;
	}
	
	bool init3 = true;
	bool rst3 = false;
	/// <summary>
	/// Leaf for ID 8 with float 0.3, reached only through Tick2. It follows the same init and reset
	/// rules as Tick1.
	/// </summary>
	BehaveResult Tick3(IAgent agent, Tree sender, object data)
	{
		rst3 = true;
		
		var result = sender.TickAgent(agent, 8, init3, sender, string.Empty, 0.3f, data);
		sender.LastTickedAction = 8;
		init3 = result != BehaveResult.Running;
		
		if(result == BehaveResult.Success)
		{
			Reset3(agent, sender, data); return BehaveResult.Success;
		}
		if(result == BehaveResult.Failure)
		{
			Reset3(agent, sender, data); return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	void Reset3(IAgent agent, Tree sender, object data)
	{
		if(!rst3)
		{
			return;
		}

		init3 = true;
		sender.ResetAgent(agent, 8, sender, string.Empty, 0.3f, data);
		rst3 = false;
	}
	
	bool init4 = true;
	bool rst4 = false;
	/// <summary>
	/// Leaf for ID 3 with float 0, the last step of the Tick0 sequence. Its Success completes that
	/// sequence.
	/// </summary>
	BehaveResult Tick4(IAgent agent, Tree sender, object data)
	{
		rst4 = true;
		
		var result = sender.TickAgent(agent, 3, init4, sender, string.Empty, 0f, data);
		sender.LastTickedAction = 3;
		init4 = result != BehaveResult.Running;
		
		if(result == BehaveResult.Success)
		{
			Reset4(agent, sender, data); return BehaveResult.Success;
		}
		if(result == BehaveResult.Failure)
		{
			Reset4(agent, sender, data); return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	void Reset4(IAgent agent, Tree sender, object data)
	{
		if(!rst4)
		{
			return;
		}

		init4 = true;
		sender.ResetAgent(agent, 3, sender, string.Empty, 0f, data);
		rst4 = false;
	}
	
	/// <summary>
	/// Position of the next child in the Tick5 sequence.
	/// </summary>
	int idx5 = 0;
	bool rst5 = false;
	/// <summary>
	/// Sequence of Tick12, Tick6 and Tick7. After the first or second child succeeds it calls
	/// itself again, so the next child starts in the same call. For example, if Tick12 and Tick6
	/// succeed at once, one call ticks all three children and returns Running with idx5 at 2; a
	/// later call that finishes Tick7 sets idx5 to 3 and returns Success.
	/// </summary>
	BehaveResult Tick5(IAgent agent, Tree sender, object data)
	{
		rst5 = true;
		
		switch(idx5)
		{
			case 0: var result0 = Tick12(agent, sender, data); if(result0 == BehaveResult.Failure) { Reset5(agent, sender, data); return BehaveResult.Failure; } else if(result0 == BehaveResult.Success) { idx5 += 1; } else { return BehaveResult.Running; }
			if(idx5 >= 3) { Reset5(agent, sender, data); return BehaveResult.Success; }
			// The recursion is bounded: idx5 only grows within a call, and case 2 returns instead
			// of recursing.
			return Tick5(agent, sender, data);
			case 1: var result1 = Tick6(agent, sender, data); if(result1 == BehaveResult.Failure) { Reset5(agent, sender, data); return BehaveResult.Failure; } else if(result1 == BehaveResult.Success) { idx5 += 1; } else { return BehaveResult.Running; }
			if(idx5 >= 3) { Reset5(agent, sender, data); return BehaveResult.Success; }
			return Tick5(agent, sender, data);
			case 2: var result2 = Tick7(agent, sender, data); if(result2 == BehaveResult.Failure) { Reset5(agent, sender, data); return BehaveResult.Failure; } else if(result2 == BehaveResult.Success) { idx5 += 1; } else { return BehaveResult.Running; }
			if(idx5 >= 3) { Reset5(agent, sender, data); return BehaveResult.Success; }
			return BehaveResult.Running;
			default: Reset5(agent, sender, data); return BehaveResult.Success;
		}
	}
	/// <summary>
	/// Resets the three children in sequence order. Each is skipped unless its own rst flag is set.
	/// </summary>
	void Reset5(IAgent agent, Tree sender, object data)
	{
		if(!rst5)
		{
			return;
		}

		idx5 = 0;
		Reset12(agent, sender, data);
		Reset6(agent, sender, data);
		Reset7(agent, sender, data);
		rst5 = false;
	}
	
	bool init6 = true;
	bool rst6 = false;
	/// <summary>
	/// Leaf for ID 7 with the text Idle. It has separate init and rst flags from the other ID 7
	/// leaves, so their states never mix.
	/// </summary>
	BehaveResult Tick6(IAgent agent, Tree sender, object data)
	{
		rst6 = true;
		
		var result = sender.TickAgent(agent, 7, init6, sender, @"Idle", 0f, data);
		sender.LastTickedAction = 7;
		init6 = result != BehaveResult.Running;
		
		if(result == BehaveResult.Success)
		{
			Reset6(agent, sender, data); return BehaveResult.Success;
		}
		if(result == BehaveResult.Failure)
		{
			Reset6(agent, sender, data); return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	void Reset6(IAgent agent, Tree sender, object data)
	{
		if(!rst6)
		{
			return;
		}

		init6 = true;
		sender.ResetAgent(agent, 7, sender, @"Idle", 0f, data);
		rst6 = false;
	}
	
	bool init7 = true;
	bool rst7 = false;
	/// <summary>
	/// Same decorator logic as Tick2 but with float 1 and Tick8 as the child. A failing decorator
	/// again ends the node with Success.
	/// </summary>
	BehaveResult Tick7(IAgent agent, Tree sender, object data)
	{
		rst7 = true;
		
		var result = sender.TickAgent(agent, 14, init7, sender, string.Empty, 1f, data);
		sender.LastTickedDecorator = 14;
		switch(result)
		{
			case BehaveResult.Success:
				switch(Tick8(agent, sender, data))
				{
					case BehaveResult.Success: Reset7(agent, sender, data); return BehaveResult.Success;
					case BehaveResult.Failure: Reset7(agent, sender, data); return BehaveResult.Failure;
					default: init7 = false; return BehaveResult.Running;
				}
			
			case BehaveResult.Failure:
				Reset7(agent, sender, data); return BehaveResult.Success;
			
			default:
				switch(Tick8(agent, sender, data))
				{
					case BehaveResult.Success:
					case BehaveResult.Failure: Reset8(agent, sender, data); break;
				}
				init7 = false; return BehaveResult.Running;
		}
	}
	/// <summary>
	/// Resets the decorator with float 1 before the RandomRotate child.
	/// </summary>
	void Reset7(IAgent agent, Tree sender, object data)
	{
		if(!rst7)
		{
			return;
		}

		init7 = true;
		sender.ResetAgent(agent, 14, sender, string.Empty, 1f, data);
		Reset8(agent, sender, data);
		rst7 = false;
	}
	
	bool init8 = true;
	bool rst8 = false;
	/// <summary>
	/// Leaf for ID 9 with float 0, reached only through Tick7.
	/// </summary>
	BehaveResult Tick8(IAgent agent, Tree sender, object data)
	{
		rst8 = true;
		
		var result = sender.TickAgent(agent, 9, init8, sender, string.Empty, 0f, data);
		sender.LastTickedAction = 9;
		init8 = result != BehaveResult.Running;
		
		if(result == BehaveResult.Success)
		{
			Reset8(agent, sender, data); return BehaveResult.Success;
		}
		if(result == BehaveResult.Failure)
		{
			Reset8(agent, sender, data); return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	void Reset8(IAgent agent, Tree sender, object data)
	{
		if(!rst8)
		{
			return;
		}

		init8 = true;
		sender.ResetAgent(agent, 9, sender, string.Empty, 0f, data);
		rst8 = false;
	}
	
	/// <summary>
	/// Position of the next child in the Tick9 sequence.
	/// </summary>
	int idx9 = 0;
	bool rst9 = false;
	/// <summary>
	/// Sequence of Tick11, Tick16 and Tick10. Only the first step re-enters, so Tick16 starts in
	/// the same call in which Tick11 finishes. After Tick16 succeeds it returns Running, and the
	/// Wait leaf Tick10 starts on the following call.
	/// </summary>
	BehaveResult Tick9(IAgent agent, Tree sender, object data)
	{
		rst9 = true;
		
		switch(idx9)
		{
			case 0: var result0 = Tick11(agent, sender, data); if(result0 == BehaveResult.Failure) { Reset9(agent, sender, data); return BehaveResult.Failure; } else if(result0 == BehaveResult.Success) { idx9 += 1; } else { return BehaveResult.Running; }
			if(idx9 >= 3) { Reset9(agent, sender, data); return BehaveResult.Success; }
			return Tick9(agent, sender, data);
			case 1: var result1 = Tick16(agent, sender, data); if(result1 == BehaveResult.Failure) { Reset9(agent, sender, data); return BehaveResult.Failure; } else if(result1 == BehaveResult.Success) { idx9 += 1; } else { return BehaveResult.Running; }
			if(idx9 >= 3) { Reset9(agent, sender, data); return BehaveResult.Success; }
			return BehaveResult.Running;
			case 2: var result2 = Tick10(agent, sender, data); if(result2 == BehaveResult.Failure) { Reset9(agent, sender, data); return BehaveResult.Failure; } else if(result2 == BehaveResult.Success) { idx9 += 1; } else { return BehaveResult.Running; }
			if(idx9 >= 3) { Reset9(agent, sender, data); return BehaveResult.Success; }
			return BehaveResult.Running;
			default: Reset9(agent, sender, data); return BehaveResult.Success;
		}
	}
	/// <summary>
	/// Resets children in their sequence order, including the nested selector Tick16 and its
	/// leaves.
	/// </summary>
	void Reset9(IAgent agent, Tree sender, object data)
	{
		if(!rst9)
		{
			return;
		}

		idx9 = 0;
		Reset11(agent, sender, data);
		Reset16(agent, sender, data);
		Reset10(agent, sender, data);
		rst9 = false;
	}
	
	bool init10 = true;
	bool rst10 = false;
	/// <summary>
	/// Leaf for ID 1 with float 5, the final step of the Tick9 sequence.
	/// </summary>
	BehaveResult Tick10(IAgent agent, Tree sender, object data)
	{
		rst10 = true;
		
		var result = sender.TickAgent(agent, 1, init10, sender, string.Empty, 5f, data);
		sender.LastTickedAction = 1;
		init10 = result != BehaveResult.Running;
		
		if(result == BehaveResult.Success)
		{
			Reset10(agent, sender, data); return BehaveResult.Success;
		}
		if(result == BehaveResult.Failure)
		{
			Reset10(agent, sender, data); return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	void Reset10(IAgent agent, Tree sender, object data)
	{
		if(!rst10)
		{
			return;
		}

		init10 = true;
		sender.ResetAgent(agent, 1, sender, string.Empty, 5f, data);
		rst10 = false;
	}
	
	bool init11 = true;
	bool rst11 = false;
	/// <summary>
	/// Stop leaf (ID 3) that opens the Tick9 sequence.
	/// </summary>
	BehaveResult Tick11(IAgent agent, Tree sender, object data)
	{
		rst11 = true;
		
		var result = sender.TickAgent(agent, 3, init11, sender, string.Empty, 0f, data);
		sender.LastTickedAction = 3;
		init11 = result != BehaveResult.Running;
		
		if(result == BehaveResult.Success)
		{
			Reset11(agent, sender, data); return BehaveResult.Success;
		}
		if(result == BehaveResult.Failure)
		{
			Reset11(agent, sender, data); return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	void Reset11(IAgent agent, Tree sender, object data)
	{
		if(!rst11)
		{
			return;
		}

		init11 = true;
		sender.ResetAgent(agent, 3, sender, string.Empty, 0f, data);
		rst11 = false;
	}
	
	bool init12 = true;
	bool rst12 = false;
	/// <summary>
	/// Separate copy of the Stop leaf for the Tick5 sequence. Its own init and rst flags keep it
	/// independent of Tick4 and Tick11, though all three call ID 3.
	/// </summary>
	BehaveResult Tick12(IAgent agent, Tree sender, object data)
	{
		rst12 = true;
		
		var result = sender.TickAgent(agent, 3, init12, sender, string.Empty, 0f, data);
		sender.LastTickedAction = 3;
		init12 = result != BehaveResult.Running;
		
		if(result == BehaveResult.Success)
		{
			Reset12(agent, sender, data); return BehaveResult.Success;
		}
		if(result == BehaveResult.Failure)
		{
			Reset12(agent, sender, data); return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	void Reset12(IAgent agent, Tree sender, object data)
	{
		if(!rst12)
		{
			return;
		}

		init12 = true;
		sender.ResetAgent(agent, 3, sender, string.Empty, 0f, data);
		rst12 = false;
	}
	
	bool init13 = true;
	bool rst13 = false;
	/// <summary>
	/// Leaf for ID 7 with the text Eat_Drink, chosen by Tick16 for its first priority output.
	/// </summary>
	BehaveResult Tick13(IAgent agent, Tree sender, object data)
	{
		rst13 = true;
		
		var result = sender.TickAgent(agent, 7, init13, sender, @"Eat_Drink", 0f, data);
		sender.LastTickedAction = 7;
		init13 = result != BehaveResult.Running;
		
		if(result == BehaveResult.Success)
		{
			Reset13(agent, sender, data); return BehaveResult.Success;
		}
		if(result == BehaveResult.Failure)
		{
			Reset13(agent, sender, data); return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	void Reset13(IAgent agent, Tree sender, object data)
	{
		if(!rst13)
		{
			return;
		}

		init13 = true;
		sender.ResetAgent(agent, 7, sender, @"Eat_Drink", 0f, data);
		rst13 = false;
	}
	
	bool init14 = true;
	bool rst14 = false;
	/// <summary>
	/// Leaf for ID 7 with the text Rest, chosen by Tick16 for its second priority output.
	/// </summary>
	BehaveResult Tick14(IAgent agent, Tree sender, object data)
	{
		rst14 = true;
		
		var result = sender.TickAgent(agent, 7, init14, sender, @"Rest", 0f, data);
		sender.LastTickedAction = 7;
		init14 = result != BehaveResult.Running;
		
		if(result == BehaveResult.Success)
		{
			Reset14(agent, sender, data); return BehaveResult.Success;
		}
		if(result == BehaveResult.Failure)
		{
			Reset14(agent, sender, data); return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	void Reset14(IAgent agent, Tree sender, object data)
	{
		if(!rst14)
		{
			return;
		}

		init14 = true;
		sender.ResetAgent(agent, 7, sender, @"Rest", 0f, data);
		rst14 = false;
	}
	
	/// <summary>
	/// Starts true so the first call after a reset asks the agent which branch to run.
	/// </summary>
	bool init15 = true;
	/// <summary>
	/// Holds the node number of the chosen branch (9, 5 or 0), not a position.
	/// </summary>
	int idx15 = 0;
	bool rst15 = false;
	/// <summary>
	/// Root priority selector. The choice is made only when init15 is true, and while the branch
	/// keeps returning Running the same branch continues without asking again. A finished branch
	/// resets the root, so the next call chooses afresh.
	/// </summary>
	BehaveResult Tick15(IAgent agent, Tree sender, object data)
	{
		rst15 = true;

		if(init15)
		{
			// SelectTopPriority receives the choice indices 0, 1 and 2, and its int result is cast
			// to PriorityType. Output1 selects Tick9, Output2 selects Tick5 and Output3 selects
			// Tick0.
			switch((BLBehaviourLibraryCountryside.PriorityType)agent.SelectTopPriority(sender, 0, 1, 2))
			{
				case BLBehaviourLibraryCountryside.PriorityType.PriorityOutput1:
					idx15 = 9; break;
				case BLBehaviourLibraryCountryside.PriorityType.PriorityOutput2:
					idx15 = 5; break;
				case BLBehaviourLibraryCountryside.PriorityType.PriorityOutput3:
					idx15 = 0; break;
				case BLBehaviourLibraryCountryside.PriorityType.Unknown:
					// An Unknown or unmapped choice fails without calling Reset15, leaving rst15
					// set. Tick then resets the tree when this tree is its own sender.
					return BehaveResult.Failure;
				default:
					return BehaveResult.Failure;
			}
		}

		// Stays Failure if idx15 matches none of the cases below.
		var result = BehaveResult.Failure;
		switch(idx15)
		{
			case 9: result = Tick9(agent, sender, data); break;
			case 5: result = Tick5(agent, sender, data); break;
			case 0: result = Tick0(agent, sender, data); break;
		}
		switch(result)
		{
			case BehaveResult.Success: Reset15(agent, sender, data); return BehaveResult.Success;
			case BehaveResult.Failure: Reset15(agent, sender, data); return BehaveResult.Failure;
			//We can clear init now, as we have been ticked and initialised on a priority at this point
			case BehaveResult.Running: init15 = false; return BehaveResult.Running;
		}
		//Only happen if result is not set to any state, which should only happen if there are no children
		return BehaveResult.Failure;
	}
	/// <summary>
	/// Resets all three branches although only one ran. The other two have rst false and return at
	/// once.
	/// </summary>
	void Reset15(IAgent agent, Tree sender, object data)
	{
		if(!rst15)
		{
			return;
		}

		init15 = true;
		// Zero matches Tick0's case, but init15 is also true, so a new choice overwrites idx15
		// before it is read.
		idx15 = 0;
		Reset9(agent, sender, data);
		Reset5(agent, sender, data);
		Reset0(agent, sender, data);
		rst15 = false;
	}
	
	bool init16 = true;
	int idx16 = 0;
	bool rst16 = false;
	/// <summary>
	/// Priority selector inside the Tick9 sequence. It passes the indices 0 and 1 to the agent and
	/// picks Tick13 for Output1 or Tick14 for Output2, then sticks with that choice while it is
	/// Running.
	/// </summary>
	BehaveResult Tick16(IAgent agent, Tree sender, object data)
	{
		rst16 = true;

		if(init16)
		{
			switch((BLBehaviourLibraryCountryside.PriorityType)agent.SelectTopPriority(sender, 0, 1))
			{
				case BLBehaviourLibraryCountryside.PriorityType.PriorityOutput1:
					idx16 = 13; break;
				case BLBehaviourLibraryCountryside.PriorityType.PriorityOutput2:
					idx16 = 14; break;
				case BLBehaviourLibraryCountryside.PriorityType.Unknown:
					// Any other value, including Output3, makes this node fail. That fails and
					// resets the Tick9 sequence.
					return BehaveResult.Failure;
				default:
					return BehaveResult.Failure;
			}
		}

		var result = BehaveResult.Failure;
		switch(idx16)
		{
			case 13: result = Tick13(agent, sender, data); break;
			case 14: result = Tick14(agent, sender, data); break;
		}
		switch(result)
		{
			case BehaveResult.Success: Reset16(agent, sender, data); return BehaveResult.Success;
			case BehaveResult.Failure: Reset16(agent, sender, data); return BehaveResult.Failure;
			//We can clear init now, as we have been ticked and initialised on a priority at this point
			case BehaveResult.Running: init16 = false; return BehaveResult.Running;
		}
		//Only happen if result is not set to any state, which should only happen if there are no children
		return BehaveResult.Failure;
	}
	/// <summary>
	/// Resets both candidate leaves. Only the one that ran has its rst flag set, so only that one
	/// calls ResetAgent.
	/// </summary>
	void Reset16(IAgent agent, Tree sender, object data)
	{
		if(!rst16)
		{
			return;
		}

		init16 = true;
		// init16 is also set to true, so the next call picks a leaf again before idx16 is read.
		idx16 = 0;
		Reset13(agent, sender, data);
		Reset14(agent, sender, data);
		rst16 = false;
	}
	
	#endregion //Branches
}
