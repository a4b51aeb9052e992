/*
 * Runs one fixed behaviour tree and is also the dispatch point for action and decorator ids. Tick
 * enters Tick0, whose nested sequence and decorator nodes call TickAgent and ResetAgent on the
 * sender with decorator ids 16 to 20 and tick four sub-tree instances. TickAgent and ResetAgent
 * use the per-id delegate slots filled by the SetInitForward, SetTickForward and SetResetForward
 * overloads. When no slot is set, they fall back to the matching methods on
 * BABehaviourLibrary_BehaviourImpl if the agent is that type, and otherwise to the agent's own
 * Tick or Reset. The constructor can fill the slots by reflecting over the agent through
 * ReflectForwards. Node progress is kept in the idx, rst and init fields, so a node that returns
 * Running resumes at the same child on the next Tick, and a reset restores the start state.
 */
using System;
using Behave.Runtime;

/// <summary>
/// Handles fifteen ids in TickAgent and ResetAgent: 1, 2, 3, 4, 8, 9, 10, 11 and 12, whose
/// fallbacks are the agent's Action methods, and 15 to 20, whose fallbacks are its Decorator
/// methods. Each id owns eight delegate slots. The SetInitForward overloads write two of them, the
/// SetTickForward overloads three, and the SetResetForward overloads three. Because a non-null
/// assignment clears the sibling slots of the same phase, at most one slot per id and phase is ever
/// non-null.
/// </summary>
public class BTBehaviourLibraryC1T1 : Tree
{
	#region Variables

	/// <summary>
	/// Set from Resources.Time at the start of every Tick call, so it holds the time of the most
	/// recent entry into this tree.
	/// </summary>
	float lastTickTime;
	/// <summary>
	/// Both the LastTickedAction and the LastTickedDecorator setters write this field, so it holds
	/// the integer of whichever of the two was assigned most recently.
	/// </summary>
	int lastTicked;
	/// <summary>
	/// Copy of the init argument from the latest TickAgent call, exposed through TickInit. Nothing
	/// in this class clears it when TickAgent returns, so it keeps the last value until the next
	/// call.
	/// </summary>
	bool m_Init;
	/// <summary>
	/// Slots for id 1. The TickForward and TickForwardShort pair just below is filled by
	/// SetInitForward and read only when TickAgent gets init true. The next TickForward,
	/// TickForwardShort and TickForwardProperty are filled by SetTickForward, and the three Reset
	/// types by SetResetForward.
	/// </summary>
	TickForward AIFStartAnimation;
	TickForwardShort AIFSStartAnimation;
	TickForward ATFStartAnimation;
	TickForwardShort ATFSStartAnimation;
	TickForwardProperty ATFPStartAnimation;
	ResetForward ARFStartAnimation;
	ResetForwardShort ARFSStartAnimation;
	ResetForwardProperty ARFPStartAnimation;
	/// <summary>
	/// Slots for id 3, laid out like the id 1 group: two init slots, three tick slots and three
	/// reset slots, read in cases 3 of TickAgent and ResetAgent.
	/// </summary>
	TickForward AIFWait;
	TickForwardShort AIFSWait;
	TickForward ATFWait;
	TickForwardShort ATFSWait;
	TickForwardProperty ATFPWait;
	ResetForward ARFWait;
	ResetForwardShort ARFSWait;
	ResetForwardProperty ARFPWait;
	/// <summary>
	/// Slots for id 4, read in case 4 of TickAgent and ResetAgent. They are filled through the
	/// setter overloads or by ReflectForwards from the Stop-named members.
	/// </summary>
	TickForward AIFStop;
	TickForwardShort AIFSStop;
	TickForward ATFStop;
	TickForwardShort ATFSStop;
	TickForwardProperty ATFPStop;
	ResetForward ARFStop;
	ResetForwardShort ARFSStop;
	ResetForwardProperty ARFPStop;
	/// <summary>
	/// Slots for id 9, read in case 9. ReflectForwards fills them from the Destroy-named members of
	/// the agent's type.
	/// </summary>
	TickForward AIFDestroy;
	TickForwardShort AIFSDestroy;
	TickForward ATFDestroy;
	TickForwardShort ATFSDestroy;
	TickForwardProperty ATFPDestroy;
	ResetForward ARFDestroy;
	ResetForwardShort ARFSDestroy;
	ResetForwardProperty ARFPDestroy;
	/// <summary>
	/// Slots for id 10, read in case 10. ReflectForwards fills them from the NotifyDeath-named
	/// members.
	/// </summary>
	TickForward AIFNotifyDeath;
	TickForwardShort AIFSNotifyDeath;
	TickForward ATFNotifyDeath;
	TickForwardShort ATFSNotifyDeath;
	TickForwardProperty ATFPNotifyDeath;
	ResetForward ARFNotifyDeath;
	ResetForwardShort ARFSNotifyDeath;
	ResetForwardProperty ARFPNotifyDeath;
	/// <summary>
	/// Slots for id 11, read in case 11. ReflectForwards fills them from the AdjustExperience-named
	/// members.
	/// </summary>
	TickForward AIFAdjustExperience;
	TickForwardShort AIFSAdjustExperience;
	TickForward ATFAdjustExperience;
	TickForwardShort ATFSAdjustExperience;
	TickForwardProperty ATFPAdjustExperience;
	ResetForward ARFAdjustExperience;
	ResetForwardShort ARFSAdjustExperience;
	ResetForwardProperty ARFPAdjustExperience;
	/// <summary>
	/// Slots for id 12, read in case 12. ReflectForwards fills them from the DieEffect-named
	/// members.
	/// </summary>
	TickForward AIFDieEffect;
	TickForwardShort AIFSDieEffect;
	TickForward ATFDieEffect;
	TickForwardShort ATFSDieEffect;
	TickForwardProperty ATFPDieEffect;
	ResetForward ARFDieEffect;
	ResetForwardShort ARFSDieEffect;
	ResetForwardProperty ARFPDieEffect;
	/// <summary>
	/// Slots for id 2, read in case 2. ReflectForwards fills them from the WalkRandomDir-named
	/// members.
	/// </summary>
	TickForward AIFWalkRandomDir;
	TickForwardShort AIFSWalkRandomDir;
	TickForward ATFWalkRandomDir;
	TickForwardShort ATFSWalkRandomDir;
	TickForwardProperty ATFPWalkRandomDir;
	ResetForward ARFWalkRandomDir;
	ResetForwardShort ARFSWalkRandomDir;
	ResetForwardProperty ARFPWalkRandomDir;
	/// <summary>
	/// Slots for id 8, read in case 8. ReflectForwards fills them from the EvadePlayer-named
	/// members.
	/// </summary>
	TickForward AIFEvadePlayer;
	TickForwardShort AIFSEvadePlayer;
	TickForward ATFEvadePlayer;
	TickForwardShort ATFSEvadePlayer;
	TickForwardProperty ATFPEvadePlayer;
	ResetForward ARFEvadePlayer;
	ResetForwardShort ARFSEvadePlayer;
	ResetForwardProperty ARFPEvadePlayer;
	/// <summary>
	/// Slots for decorator id 15. The execution flow of this class never passes 15, so these slots
	/// are reached only when some other caller invokes TickAgent or ResetAgent with that id.
	/// </summary>
	TickForward DIFDuration;
	TickForwardShort DIFSDuration;
	TickForward DTFDuration;
	TickForwardShort DTFSDuration;
	TickForwardProperty DTFPDuration;
	ResetForward DRFDuration;
	ResetForwardShort DRFSDuration;
	ResetForwardProperty DRFPDuration;
	/// <summary>
	/// Slots for decorator id 16. Tick6 and Reset6 use these at the root of the flow, always with
	/// an empty string and floatParameter 0.
	/// </summary>
	TickForward DIFWhileAlive;
	TickForwardShort DIFSWhileAlive;
	TickForward DTFWhileAlive;
	TickForwardShort DTFSWhileAlive;
	TickForwardProperty DTFPWhileAlive;
	ResetForward DRFWhileAlive;
	ResetForwardShort DRFSWhileAlive;
	ResetForwardProperty DRFPWhileAlive;
	/// <summary>
	/// Slots for decorator id 17. Tick7 and Reset7 use these, always with an empty string and
	/// floatParameter 10.
	/// </summary>
	TickForward DIFWhilePlayerNotInRange;
	TickForwardShort DIFSWhilePlayerNotInRange;
	TickForward DTFWhilePlayerNotInRange;
	TickForwardShort DTFSWhilePlayerNotInRange;
	TickForwardProperty DTFPWhilePlayerNotInRange;
	ResetForward DRFWhilePlayerNotInRange;
	ResetForwardShort DRFSWhilePlayerNotInRange;
	ResetForwardProperty DRFPWhilePlayerNotInRange;
	/// <summary>
	/// Slots for decorator id 18. Tick8 and Reset8 use these, always with an empty string and
	/// floatParameter 10.
	/// </summary>
	TickForward DIFWhilePlayerInRange;
	TickForwardShort DIFSWhilePlayerInRange;
	TickForward DTFWhilePlayerInRange;
	TickForwardShort DTFSWhilePlayerInRange;
	TickForwardProperty DTFPWhilePlayerInRange;
	ResetForward DRFWhilePlayerInRange;
	ResetForwardShort DRFSWhilePlayerInRange;
	ResetForwardProperty DRFPWhilePlayerInRange;
	/// <summary>
	/// Slots for decorator id 19. Tick10 and Reset10 use these, always with an empty string and
	/// floatParameter 0.99.
	/// </summary>
	TickForward DIFWhileHealth;
	TickForwardShort DIFSWhileHealth;
	TickForward DTFWhileHealth;
	TickForwardShort DTFSWhileHealth;
	TickForwardProperty DTFPWhileHealth;
	ResetForward DRFWhileHealth;
	ResetForwardShort DRFSWhileHealth;
	ResetForwardProperty DRFPWhileHealth;
	/// <summary>
	/// Slots for decorator id 20. Tick11 and Reset11 use these, always with an empty string and
	/// floatParameter 0.99.
	/// </summary>
	TickForward DIFWhileNotHealth;
	TickForwardShort DIFSWhileNotHealth;
	TickForward DTFWhileNotHealth;
	TickForwardShort DTFSWhileNotHealth;
	TickForwardProperty DTFPWhileNotHealth;
	ResetForward DRFWhileNotHealth;
	ResetForwardShort DRFSWhileNotHealth;
	ResetForwardProperty DRFPWhileNotHealth;

	#endregion Variables
	
	/// <summary>
	/// Puts every node of the flow into its start state, creates the sub-trees, runs Core.Init and
	/// base.Init, and then, if reflectAgent is true, binds delegates found on the agent. The
	/// sub-trees are created before base.Init runs, and reflection comes last, so the slots are
	/// filled only after both init calls have returned.
	/// </summary>
	internal BTBehaviourLibraryC1T1(IAgent agent, bool reflectAgent)
	{
		// -1 and Unknown are the idle markers. TickAgent and ResetAgent set activeID back to -1 on
		// every exit path.
		activeComponent = -1;
		activeID = -1;
		activeContext = BLBehaviourLibrary.ContextType.Unknown;
		lastTickedAction = BLBehaviourLibrary.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibrary.DecoratorType.Unknown;
		// Each reference gets its own instance. ref3 and ref4 are separate objects of the same
		// class, so their internal progress is independent even though they share a type.
		ref1 = new BTBehaviourLibraryC1T2();
		ref3 = new BTBehaviourLibraryC1T0();
		ref4 = new BTBehaviourLibraryC1T0();
		ref5 = new BTBehaviourLibraryC1T3();
		// The decorator nodes start with init true, so the first TickAgent call for each decorator
		// after construction runs its init handler before its tick handler.
		init6 = true;
		init7 = true;
		init8 = true;
		init10 = true;
		init11 = true;

		// Core.Init runs before base.Init(agent), and both run before any delegate is bound by
		// ReflectForwards.
		Core.Init ();

		base.Init(agent);
		
		// ReflectForwards returns at once for a null target, so a null agent leaves every slot
		// null.
		if (reflectAgent)
			ReflectForwards(agent);
	}
	
	/// <summary>
	/// Shorthand that always reflects over the agent. Callers that register forwards by hand and
	/// want no reflection use the two-argument constructor with false.
	/// </summary>
	internal BTBehaviourLibraryC1T1(IAgent agent)
		 : this(agent, true)
	{
	}
	
	#region Tree Variables
	
	int activeComponent;
	/// <summary>
	/// Holds the id being dispatched while TickAgent or ResetAgent runs, and -1 at all other times.
	/// </summary>
	int activeID;

	/// <summary>
	/// Written at the start of Tick from the sender, then overwritten by the ActiveContext of
	/// whichever sub-tree Tick1, Tick3, Tick4 or Tick5 last ticked. Reset sets it back to Unknown.
	/// </summary>
	BLBehaviourLibrary.ContextType activeContext;
	BLBehaviourLibrary.ActionType lastTickedAction;
	BLBehaviourLibrary.DecoratorType lastTickedDecorator;
	
	/// <summary>
	/// Sub-trees ticked by Tick1, Tick3, Tick4 and Tick5. Each is passed the same agent, sender and
	/// data that this tree received.
	/// </summary>
	Tree ref1;
	Tree ref3;
	Tree ref4;
	Tree ref5;
	/// <summary>
	/// Decorator init flags. Each is true from construction or from its Reset method until the
	/// decorator first returns Running, and it is passed as the init argument of TickAgent, which
	/// decides whether the init handler runs.
	/// </summary>
	bool init6;
	bool init7;
	bool init8;
	bool init10;
	bool init11;
	#endregion
	
	#region Tree Properties
	
	/// <summary>
	/// Exposes activeContext as an int. Tick1, Tick3, Tick4 and Tick5 read the same property from
	/// their sub-trees to update this tree's context.
	/// </summary>
	public override int ActiveContext
	{
		get
		{
			return (int)activeContext;
		}
	}

	/// <summary>
	/// Constant value returned to whatever reads Tree.Frequency; nothing in this class reads it.
	/// </summary>
	public override float Frequency
	{
		get
		{
			return 3.000000f;
		}
	}

	/// <summary>
	/// Write-only. The value is cast to ActionType and also stored in lastTicked.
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
	/// The flow sets this on the sender right after each decorator TickAgent call, so when this
	/// tree is its own sender the field records the last decorator id in 16 to 20 that was ticked.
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
	/// Fixed name string; ToString returns the same value.
	/// </summary>
	public override string Name
	{
		get
		{
			return "HORSE.HorseBehaviour";
		}
	}
	
	public override string ToString()
	{
		return Name;
	}
	
	/// <summary>
	/// Reports the init flag of the most recent TickAgent call, which is the value stored in
	/// m_Init.
	/// </summary>
	public override bool TickInit
	{
		get
		{
return m_Init;
		}
	}
	
	/// <summary>
	/// This tree supplies no asset data.
	/// </summary>
	public override System.Object AssetData
	{
		get
		{
			return null;
		}
	}

	#endregion Tree Properties

	
	#region Tree Operations
	
	/// <summary>
	/// Entry point for one tick of the whole tree. It records the context and time, advances the
	/// root sequence once through Tick0, and returns that result. A finished tree that is its own
	/// sender also runs the full Reset.
	/// </summary>
	public override BehaveResult Tick (IAgent agent, Tree sender, object data)
	{
		// Takes the sender's context first. Any sub-tree ticked during this call can overwrite it
		// before the method returns.
		activeContext = (BLBehaviourLibrary.ContextType)sender.ActiveContext;
		
		lastTickTime = Resources.Time;
		
		// Tick0 returns Running after each single child completes, so a tree whose children all
		// succeed at once still needs two Tick calls to report Success.
		var res = Tick0 (agent, sender, data);

		// Tick0 has already reset the node state on Success. This extra Reset also clears the
		// last-ticked and context fields, but only when the tree ticks itself. When a parent tree
		// is the sender, that parent decides when to reset.
		if (res == BehaveResult.Success && ReferenceEquals(sender, this))
			Reset(agent, sender, data);

		return res;
	}

	/// <summary>
	/// Clears the last-ticked markers and context, then resets the flow. Reset0 does nothing unless
	/// Tick0 has run since the last reset, so calling Reset twice in a row is harmless.
	/// </summary>
	public override void Reset (IAgent agent, Tree sender, object data)
	{
		lastTickedAction = BLBehaviourLibrary.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibrary.DecoratorType.Unknown;
		activeContext = BLBehaviourLibrary.ContextType.Unknown;
		
		Reset0 (agent, sender, data);
	}

	/// <summary>
	/// Runs one action or decorator by id. When init is true, the init handler runs first, and a
	/// Failure from it ends the call with Failure. The tick handler's result is then returned.
	/// Handlers are chosen in this order: the full TickForward slot, the short slot, the property
	/// slot (tick only), then the agent's own method if the agent is a
	/// BABehaviourLibrary_BehaviourImpl. An unknown id, or no tick handler at all, falls through to
	/// agent.Tick(sender, init).
	/// </summary>
	public override BehaveResult TickAgent (IAgent agent, int id, bool init, Tree sender, string stringParameter, float floatParameter, object data)
	{
		// Set before any handler runs, so a handler that reads this tree's state during the call
		// sees which id is being dispatched.
		activeID = id;
		m_Init = init;
		
		// Every case has the same shape. A non-Failure init result does not return; it continues
		// to the tick handler in the same call, so the first call after a reset runs both
		// handlers.
		switch(id)
		{
			// Id 1. The setters keep at most one init slot non-null, so this chain picks the
			// registered one. If neither init slot is set and the agent is not the implementation
			// type, the init step is skipped without error.
			case 1:
				// The init step is skipped when init is false, which is every call after the
				// owning decorator node has returned Running once.
				if (init)
				{
					if (AIFStartAnimation != null)
					{
						if (AIFStartAnimation(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure)
						{
							activeID = -1;
							return BehaveResult.Failure;
						}
					}
					else if (AIFSStartAnimation != null)
					{
						if (AIFSStartAnimation(sender) == BehaveResult.Failure)
						{
							activeID = -1;
							return BehaveResult.Failure;
						}
					}
					else if (agent is BABehaviourLibrary_BehaviourImpl)
					{
						if (((BABehaviourLibrary_BehaviourImpl)agent).InitStartAnimationAction(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure)
						{
							activeID = -1;
							return BehaveResult.Failure;
						}
					}
				}
				// Tick step for id 1. Each branch returns its handler's result unchanged,
				// including Running, and clears activeID first.
				if (ATFStartAnimation != null)
				{
					var res = ATFStartAnimation(sender, stringParameter, floatParameter, agent, data);
					activeID = -1;
					return res;
				}
				else if (ATFSStartAnimation != null)
				{
					var res = ATFSStartAnimation(sender);
					activeID = -1;
					return res;
				}
				else if (ATFPStartAnimation != null)
				{
					var res = ATFPStartAnimation();
					activeID = -1;
					return res;
				}
				else if (agent is BABehaviourLibrary_BehaviourImpl)
				{
					var res = ((BABehaviourLibrary_BehaviourImpl)agent).TickStartAnimationAction(sender, stringParameter, floatParameter, agent, data);
					activeID = -1;
					return res;
				}
				// Reached only when no tick slot is set and the agent is not the implementation
				// type. Control then goes to agent.Tick below, even if an init handler already ran
				// in this call.
				break;
			// Id 3 follows the same order as id 1: init slots, then the agent's InitWaitAction. A
			// Failure from init returns Failure without running the tick step.
			case 3:
				if (init)
				{
					if (AIFWait != null)
					{
						if (AIFWait(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure)
						{
							activeID = -1;
							return BehaveResult.Failure;
						}
					}
					else if (AIFSWait != null)
					{
						if (AIFSWait(sender) == BehaveResult.Failure)
						{
							activeID = -1;
							return BehaveResult.Failure;
						}
					}
					else if (agent is BABehaviourLibrary_BehaviourImpl)
					{
						if (((BABehaviourLibrary_BehaviourImpl)agent).InitWaitAction(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure)
						{
							activeID = -1;
							return BehaveResult.Failure;
						}
					}
				}
				// Tick step for id 3. The first non-null slot wins, and the property slot is
				// called with no arguments.
				if (ATFWait != null)
				{
					var res = ATFWait(sender, stringParameter, floatParameter, agent, data);
					activeID = -1;
					return res;
				}
				else if (ATFSWait != null)
				{
					var res = ATFSWait(sender);
					activeID = -1;
					return res;
				}
				else if (ATFPWait != null)
				{
					var res = ATFPWait();
					activeID = -1;
					return res;
				}
				else if (agent is BABehaviourLibrary_BehaviourImpl)
				{
					var res = ((BABehaviourLibrary_BehaviourImpl)agent).TickWaitAction(sender, stringParameter, floatParameter, agent, data);
					activeID = -1;
					return res;
				}
				// Id 3 with no tick handler falls through to agent.Tick.
				break;
			// Id 4: init through its slots or InitStopAction, stopping on Failure.
			case 4:
				if (init)
				{
					if (AIFStop != null)
					{
						if (AIFStop(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure)
						{
							activeID = -1;
							return BehaveResult.Failure;
						}
					}
					else if (AIFSStop != null)
					{
						if (AIFSStop(sender) == BehaveResult.Failure)
						{
							activeID = -1;
							return BehaveResult.Failure;
						}
					}
					else if (agent is BABehaviourLibrary_BehaviourImpl)
					{
						if (((BABehaviourLibrary_BehaviourImpl)agent).InitStopAction(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure)
						{
							activeID = -1;
							return BehaveResult.Failure;
						}
					}
				}
				// Tick step for id 4. The result is returned as is, and activeID goes back to -1
				// before returning.
				if (ATFStop != null)
				{
					var res = ATFStop(sender, stringParameter, floatParameter, agent, data);
					activeID = -1;
					return res;
				}
				else if (ATFSStop != null)
				{
					var res = ATFSStop(sender);
					activeID = -1;
					return res;
				}
				else if (ATFPStop != null)
				{
					var res = ATFPStop();
					activeID = -1;
					return res;
				}
				else if (agent is BABehaviourLibrary_BehaviourImpl)
				{
					var res = ((BABehaviourLibrary_BehaviourImpl)agent).TickStopAction(sender, stringParameter, floatParameter, agent, data);
					activeID = -1;
					return res;
				}
				// Id 4 with no tick handler falls through to agent.Tick.
				break;
			// Id 9: init through its slots or InitDestroyAction.
			case 9:
				if (init)
				{
					if (AIFDestroy != null)
					{
						if (AIFDestroy(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure)
						{
							activeID = -1;
							return BehaveResult.Failure;
						}
					}
					else if (AIFSDestroy != null)
					{
						if (AIFSDestroy(sender) == BehaveResult.Failure)
						{
							activeID = -1;
							return BehaveResult.Failure;
						}
					}
					else if (agent is BABehaviourLibrary_BehaviourImpl)
					{
						if (((BABehaviourLibrary_BehaviourImpl)agent).InitDestroyAction(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure)
						{
							activeID = -1;
							return BehaveResult.Failure;
						}
					}
				}
				// Tick step for id 9, with the same precedence as the other actions.
				if (ATFDestroy != null)
				{
					var res = ATFDestroy(sender, stringParameter, floatParameter, agent, data);
					activeID = -1;
					return res;
				}
				else if (ATFSDestroy != null)
				{
					var res = ATFSDestroy(sender);
					activeID = -1;
					return res;
				}
				else if (ATFPDestroy != null)
				{
					var res = ATFPDestroy();
					activeID = -1;
					return res;
				}
				else if (agent is BABehaviourLibrary_BehaviourImpl)
				{
					var res = ((BABehaviourLibrary_BehaviourImpl)agent).TickDestroyAction(sender, stringParameter, floatParameter, agent, data);
					activeID = -1;
					return res;
				}
				// Id 9 with no tick handler falls through to agent.Tick.
				break;
			// Id 10: init through its slots or InitNotifyDeathAction.
			case 10:
				if (init)
				{
					if (AIFNotifyDeath != null)
					{
						if (AIFNotifyDeath(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure)
						{
							activeID = -1;
							return BehaveResult.Failure;
						}
					}
					else if (AIFSNotifyDeath != null)
					{
						if (AIFSNotifyDeath(sender) == BehaveResult.Failure)
						{
							activeID = -1;
							return BehaveResult.Failure;
						}
					}
					else if (agent is BABehaviourLibrary_BehaviourImpl)
					{
						if (((BABehaviourLibrary_BehaviourImpl)agent).InitNotifyDeathAction(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure)
						{
							activeID = -1;
							return BehaveResult.Failure;
						}
					}
				}
				// Tick step for id 10.
				if (ATFNotifyDeath != null)
				{
					var res = ATFNotifyDeath(sender, stringParameter, floatParameter, agent, data);
					activeID = -1;
					return res;
				}
				else if (ATFSNotifyDeath != null)
				{
					var res = ATFSNotifyDeath(sender);
					activeID = -1;
					return res;
				}
				else if (ATFPNotifyDeath != null)
				{
					var res = ATFPNotifyDeath();
					activeID = -1;
					return res;
				}
				else if (agent is BABehaviourLibrary_BehaviourImpl)
				{
					var res = ((BABehaviourLibrary_BehaviourImpl)agent).TickNotifyDeathAction(sender, stringParameter, floatParameter, agent, data);
					activeID = -1;
					return res;
				}
				// Id 10 with no tick handler falls through to agent.Tick.
				break;
			// Id 11: init through its slots or InitAdjustExperienceAction.
			case 11:
				if (init)
				{
					if (AIFAdjustExperience != null)
					{
						if (AIFAdjustExperience(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure)
						{
							activeID = -1;
							return BehaveResult.Failure;
						}
					}
					else if (AIFSAdjustExperience != null)
					{
						if (AIFSAdjustExperience(sender) == BehaveResult.Failure)
						{
							activeID = -1;
							return BehaveResult.Failure;
						}
					}
					else if (agent is BABehaviourLibrary_BehaviourImpl)
					{
						if (((BABehaviourLibrary_BehaviourImpl)agent).InitAdjustExperienceAction(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure)
						{
							activeID = -1;
							return BehaveResult.Failure;
						}
					}
				}
				// Tick step for id 11.
				if (ATFAdjustExperience != null)
				{
					var res = ATFAdjustExperience(sender, stringParameter, floatParameter, agent, data);
					activeID = -1;
					return res;
				}
				else if (ATFSAdjustExperience != null)
				{
					var res = ATFSAdjustExperience(sender);
					activeID = -1;
					return res;
				}
				else if (ATFPAdjustExperience != null)
				{
					var res = ATFPAdjustExperience();
					activeID = -1;
					return res;
				}
				else if (agent is BABehaviourLibrary_BehaviourImpl)
				{
					var res = ((BABehaviourLibrary_BehaviourImpl)agent).TickAdjustExperienceAction(sender, stringParameter, floatParameter, agent, data);
					activeID = -1;
					return res;
				}
				// Id 11 with no tick handler falls through to agent.Tick.
				break;
			// Id 12: init through its slots or InitDieEffectAction.
			case 12:
				if (init)
				{
					if (AIFDieEffect != null)
					{
						if (AIFDieEffect(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure)
						{
							activeID = -1;
							return BehaveResult.Failure;
						}
					}
					else if (AIFSDieEffect != null)
					{
						if (AIFSDieEffect(sender) == BehaveResult.Failure)
						{
							activeID = -1;
							return BehaveResult.Failure;
						}
					}
					else if (agent is BABehaviourLibrary_BehaviourImpl)
					{
						if (((BABehaviourLibrary_BehaviourImpl)agent).InitDieEffectAction(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure)
						{
							activeID = -1;
							return BehaveResult.Failure;
						}
					}
				}
				// Tick step for id 12.
				if (ATFDieEffect != null)
				{
					var res = ATFDieEffect(sender, stringParameter, floatParameter, agent, data);
					activeID = -1;
					return res;
				}
				else if (ATFSDieEffect != null)
				{
					var res = ATFSDieEffect(sender);
					activeID = -1;
					return res;
				}
				else if (ATFPDieEffect != null)
				{
					var res = ATFPDieEffect();
					activeID = -1;
					return res;
				}
				else if (agent is BABehaviourLibrary_BehaviourImpl)
				{
					var res = ((BABehaviourLibrary_BehaviourImpl)agent).TickDieEffectAction(sender, stringParameter, floatParameter, agent, data);
					activeID = -1;
					return res;
				}
				// Id 12 with no tick handler falls through to agent.Tick.
				break;
			// Id 2 appears after 12 in the switch; case order has no effect on dispatch. Init goes
			// through its slots or InitWalkRandomDirAction.
			case 2:
				if (init)
				{
					if (AIFWalkRandomDir != null)
					{
						if (AIFWalkRandomDir(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure)
						{
							activeID = -1;
							return BehaveResult.Failure;
						}
					}
					else if (AIFSWalkRandomDir != null)
					{
						if (AIFSWalkRandomDir(sender) == BehaveResult.Failure)
						{
							activeID = -1;
							return BehaveResult.Failure;
						}
					}
					else if (agent is BABehaviourLibrary_BehaviourImpl)
					{
						if (((BABehaviourLibrary_BehaviourImpl)agent).InitWalkRandomDirAction(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure)
						{
							activeID = -1;
							return BehaveResult.Failure;
						}
					}
				}
				// Tick step for id 2.
				if (ATFWalkRandomDir != null)
				{
					var res = ATFWalkRandomDir(sender, stringParameter, floatParameter, agent, data);
					activeID = -1;
					return res;
				}
				else if (ATFSWalkRandomDir != null)
				{
					var res = ATFSWalkRandomDir(sender);
					activeID = -1;
					return res;
				}
				else if (ATFPWalkRandomDir != null)
				{
					var res = ATFPWalkRandomDir();
					activeID = -1;
					return res;
				}
				else if (agent is BABehaviourLibrary_BehaviourImpl)
				{
					var res = ((BABehaviourLibrary_BehaviourImpl)agent).TickWalkRandomDirAction(sender, stringParameter, floatParameter, agent, data);
					activeID = -1;
					return res;
				}
				// Id 2 with no tick handler falls through to agent.Tick.
				break;
			// Id 8: init through its slots or InitEvadePlayerAction.
			case 8:
				if (init)
				{
					if (AIFEvadePlayer != null)
					{
						if (AIFEvadePlayer(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure)
						{
							activeID = -1;
							return BehaveResult.Failure;
						}
					}
					else if (AIFSEvadePlayer != null)
					{
						if (AIFSEvadePlayer(sender) == BehaveResult.Failure)
						{
							activeID = -1;
							return BehaveResult.Failure;
						}
					}
					else if (agent is BABehaviourLibrary_BehaviourImpl)
					{
						if (((BABehaviourLibrary_BehaviourImpl)agent).InitEvadePlayerAction(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure)
						{
							activeID = -1;
							return BehaveResult.Failure;
						}
					}
				}
				// Tick step for id 8.
				if (ATFEvadePlayer != null)
				{
					var res = ATFEvadePlayer(sender, stringParameter, floatParameter, agent, data);
					activeID = -1;
					return res;
				}
				else if (ATFSEvadePlayer != null)
				{
					var res = ATFSEvadePlayer(sender);
					activeID = -1;
					return res;
				}
				else if (ATFPEvadePlayer != null)
				{
					var res = ATFPEvadePlayer();
					activeID = -1;
					return res;
				}
				else if (agent is BABehaviourLibrary_BehaviourImpl)
				{
					var res = ((BABehaviourLibrary_BehaviourImpl)agent).TickEvadePlayerAction(sender, stringParameter, floatParameter, agent, data);
					activeID = -1;
					return res;
				}
				// Id 8 with no tick handler falls through to agent.Tick.
				break;
			// Decorator id 15 uses the same init-then-tick shape, with InitDurationDecorator as
			// the fallback. The flow of this class never sends 15.
			case 15:
				if (init)
				{
					if (DIFDuration != null)
					{
						if (DIFDuration(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure)
						{
							activeID = -1;
							return BehaveResult.Failure;
						}
					}
					else if (DIFSDuration != null)
					{
						if (DIFSDuration(sender) == BehaveResult.Failure)
						{
							activeID = -1;
							return BehaveResult.Failure;
						}
					}
					else if (agent is BABehaviourLibrary_BehaviourImpl)
					{
						if (((BABehaviourLibrary_BehaviourImpl)agent).InitDurationDecorator(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure)
						{
							activeID = -1;
							return BehaveResult.Failure;
						}
					}
				}
				// Tick step for id 15. The returned value is what a calling decorator node would
				// treat as its gate result.
				if (DTFDuration != null)
				{
					var res = DTFDuration(sender, stringParameter, floatParameter, agent, data);
					activeID = -1;
					return res;
				}
				else if (DTFSDuration != null)
				{
					var res = DTFSDuration(sender);
					activeID = -1;
					return res;
				}
				else if (DTFPDuration != null)
				{
					var res = DTFPDuration();
					activeID = -1;
					return res;
				}
				else if (agent is BABehaviourLibrary_BehaviourImpl)
				{
					var res = ((BABehaviourLibrary_BehaviourImpl)agent).TickDurationDecorator(sender, stringParameter, floatParameter, agent, data);
					activeID = -1;
					return res;
				}
				// Id 15 with no tick handler falls through to agent.Tick.
				break;
			// Decorator id 16, sent by Tick6 with init6. A Failure from init makes Tick6 reset and
			// report Success, because Tick6 treats any Failure from this call that way.
			case 16:
				if (init)
				{
					if (DIFWhileAlive != null)
					{
						if (DIFWhileAlive(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure)
						{
							activeID = -1;
							return BehaveResult.Failure;
						}
					}
					else if (DIFSWhileAlive != null)
					{
						if (DIFSWhileAlive(sender) == BehaveResult.Failure)
						{
							activeID = -1;
							return BehaveResult.Failure;
						}
					}
					else if (agent is BABehaviourLibrary_BehaviourImpl)
					{
						if (((BABehaviourLibrary_BehaviourImpl)agent).InitWhileAliveDecorator(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure)
						{
							activeID = -1;
							return BehaveResult.Failure;
						}
					}
				}
				// Tick step for id 16. Success lets Tick6 tick its child sequence Tick2, Failure
				// ends Tick6 with Success, and any other result keeps Tick6 Running while its
				// child is still ticked.
				if (DTFWhileAlive != null)
				{
					var res = DTFWhileAlive(sender, stringParameter, floatParameter, agent, data);
					activeID = -1;
					return res;
				}
				else if (DTFSWhileAlive != null)
				{
					var res = DTFSWhileAlive(sender);
					activeID = -1;
					return res;
				}
				else if (DTFPWhileAlive != null)
				{
					var res = DTFPWhileAlive();
					activeID = -1;
					return res;
				}
				else if (agent is BABehaviourLibrary_BehaviourImpl)
				{
					var res = ((BABehaviourLibrary_BehaviourImpl)agent).TickWhileAliveDecorator(sender, stringParameter, floatParameter, agent, data);
					activeID = -1;
					return res;
				}
				// Id 16 with no tick handler falls through to agent.Tick.
				break;
			// Decorator id 17, sent by Tick7 with floatParameter 10 and init7.
			case 17:
				if (init)
				{
					if (DIFWhilePlayerNotInRange != null)
					{
						if (DIFWhilePlayerNotInRange(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure)
						{
							activeID = -1;
							return BehaveResult.Failure;
						}
					}
					else if (DIFSWhilePlayerNotInRange != null)
					{
						if (DIFSWhilePlayerNotInRange(sender) == BehaveResult.Failure)
						{
							activeID = -1;
							return BehaveResult.Failure;
						}
					}
					else if (agent is BABehaviourLibrary_BehaviourImpl)
					{
						if (((BABehaviourLibrary_BehaviourImpl)agent).InitWhilePlayerNotInRangeDecorator(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure)
						{
							activeID = -1;
							return BehaveResult.Failure;
						}
					}
				}
				// Tick step for id 17. Its result gates whether Tick7's child ref3 can finish
				// Tick7.
				if (DTFWhilePlayerNotInRange != null)
				{
					var res = DTFWhilePlayerNotInRange(sender, stringParameter, floatParameter, agent, data);
					activeID = -1;
					return res;
				}
				else if (DTFSWhilePlayerNotInRange != null)
				{
					var res = DTFSWhilePlayerNotInRange(sender);
					activeID = -1;
					return res;
				}
				else if (DTFPWhilePlayerNotInRange != null)
				{
					var res = DTFPWhilePlayerNotInRange();
					activeID = -1;
					return res;
				}
				else if (agent is BABehaviourLibrary_BehaviourImpl)
				{
					var res = ((BABehaviourLibrary_BehaviourImpl)agent).TickWhilePlayerNotInRangeDecorator(sender, stringParameter, floatParameter, agent, data);
					activeID = -1;
					return res;
				}
				// Id 17 with no tick handler falls through to agent.Tick.
				break;
			// Decorator id 18, sent by Tick8 with floatParameter 10 and init8.
			case 18:
				if (init)
				{
					if (DIFWhilePlayerInRange != null)
					{
						if (DIFWhilePlayerInRange(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure)
						{
							activeID = -1;
							return BehaveResult.Failure;
						}
					}
					else if (DIFSWhilePlayerInRange != null)
					{
						if (DIFSWhilePlayerInRange(sender) == BehaveResult.Failure)
						{
							activeID = -1;
							return BehaveResult.Failure;
						}
					}
					else if (agent is BABehaviourLibrary_BehaviourImpl)
					{
						if (((BABehaviourLibrary_BehaviourImpl)agent).InitWhilePlayerInRangeDecorator(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure)
						{
							activeID = -1;
							return BehaveResult.Failure;
						}
					}
				}
				// Tick step for id 18. Its result gates Tick8's child sequence Tick9.
				if (DTFWhilePlayerInRange != null)
				{
					var res = DTFWhilePlayerInRange(sender, stringParameter, floatParameter, agent, data);
					activeID = -1;
					return res;
				}
				else if (DTFSWhilePlayerInRange != null)
				{
					var res = DTFSWhilePlayerInRange(sender);
					activeID = -1;
					return res;
				}
				else if (DTFPWhilePlayerInRange != null)
				{
					var res = DTFPWhilePlayerInRange();
					activeID = -1;
					return res;
				}
				else if (agent is BABehaviourLibrary_BehaviourImpl)
				{
					var res = ((BABehaviourLibrary_BehaviourImpl)agent).TickWhilePlayerInRangeDecorator(sender, stringParameter, floatParameter, agent, data);
					activeID = -1;
					return res;
				}
				// Id 18 with no tick handler falls through to agent.Tick.
				break;
			// Decorator id 19, sent by Tick10 with floatParameter 0.99 and init10.
			case 19:
				if (init)
				{
					if (DIFWhileHealth != null)
					{
						if (DIFWhileHealth(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure)
						{
							activeID = -1;
							return BehaveResult.Failure;
						}
					}
					else if (DIFSWhileHealth != null)
					{
						if (DIFSWhileHealth(sender) == BehaveResult.Failure)
						{
							activeID = -1;
							return BehaveResult.Failure;
						}
					}
					else if (agent is BABehaviourLibrary_BehaviourImpl)
					{
						if (((BABehaviourLibrary_BehaviourImpl)agent).InitWhileHealthDecorator(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure)
						{
							activeID = -1;
							return BehaveResult.Failure;
						}
					}
				}
				// Tick step for id 19. Its result gates Tick10's child ref4.
				if (DTFWhileHealth != null)
				{
					var res = DTFWhileHealth(sender, stringParameter, floatParameter, agent, data);
					activeID = -1;
					return res;
				}
				else if (DTFSWhileHealth != null)
				{
					var res = DTFSWhileHealth(sender);
					activeID = -1;
					return res;
				}
				else if (DTFPWhileHealth != null)
				{
					var res = DTFPWhileHealth();
					activeID = -1;
					return res;
				}
				else if (agent is BABehaviourLibrary_BehaviourImpl)
				{
					var res = ((BABehaviourLibrary_BehaviourImpl)agent).TickWhileHealthDecorator(sender, stringParameter, floatParameter, agent, data);
					activeID = -1;
					return res;
				}
				// Id 19 with no tick handler falls through to agent.Tick.
				break;
			// Decorator id 20, sent by Tick11 with floatParameter 0.99 and init11.
			case 20:
				if (init)
				{
					if (DIFWhileNotHealth != null)
					{
						if (DIFWhileNotHealth(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure)
						{
							activeID = -1;
							return BehaveResult.Failure;
						}
					}
					else if (DIFSWhileNotHealth != null)
					{
						if (DIFSWhileNotHealth(sender) == BehaveResult.Failure)
						{
							activeID = -1;
							return BehaveResult.Failure;
						}
					}
					else if (agent is BABehaviourLibrary_BehaviourImpl)
					{
						if (((BABehaviourLibrary_BehaviourImpl)agent).InitWhileNotHealthDecorator(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure)
						{
							activeID = -1;
							return BehaveResult.Failure;
						}
					}
				}
				// Tick step for id 20. Its result gates Tick11's child ref5.
				if (DTFWhileNotHealth != null)
				{
					var res = DTFWhileNotHealth(sender, stringParameter, floatParameter, agent, data);
					activeID = -1;
					return res;
				}
				else if (DTFSWhileNotHealth != null)
				{
					var res = DTFSWhileNotHealth(sender);
					activeID = -1;
					return res;
				}
				else if (DTFPWhileNotHealth != null)
				{
					var res = DTFPWhileNotHealth();
					activeID = -1;
					return res;
				}
				else if (agent is BABehaviourLibrary_BehaviourImpl)
				{
					var res = ((BABehaviourLibrary_BehaviourImpl)agent).TickWhileNotHealthDecorator(sender, stringParameter, floatParameter, agent, data);
					activeID = -1;
					return res;
				}
				// Id 20 with no tick handler falls through to agent.Tick.
				break;
		}

		// Fallback for ids outside the fifteen cases and for cases with no usable tick handler.
		// The agent's own Tick gets the sender and the init flag, and activeID is cleared
		// afterwards.
		var res2 = agent.Tick(sender, init);
		activeID = -1;
		return res2;
	}
	
	/// <summary>
	/// Resets one action or decorator by id. A registered slot is called and the method returns at
	/// once. When no slot is set and the agent is the implementation type, its Reset method runs
	/// and agent.Reset(sender) is still called afterwards. With no handler at all, only
	/// agent.Reset(sender) runs. Reset handlers return nothing, so there is no result to pass on.
	/// </summary>
	public override void ResetAgent (IAgent agent, int id, Tree sender, string stringParameter, float floatParameter, object data)
	{
		// Set for the duration of the reset, like in TickAgent, and cleared on every exit.
		activeID = id;

		switch(id)
		{
			// Id 1 reset. The three slots are mutually exclusive through the setters, so at most
			// one of these branches can apply.
			case 1:
				if (ARFStartAnimation != null)
				{
					ARFStartAnimation(sender, stringParameter, floatParameter, agent, data);
					activeID = -1;
					return;
				}
				else if (ARFSStartAnimation != null)
				{
					ARFSStartAnimation(sender);
					activeID = -1;
					return;
				}
				else if (ARFPStartAnimation != null)
				{
					// The property reset slot takes a BehaveResult, and ResetAgent always passes
					// Success. A setter bound through ReflectForwards therefore receives Success
					// on every reset.
					ARFPStartAnimation(BehaveResult.Success);
					activeID = -1;
					return;
				}
				else if (agent is BABehaviourLibrary_BehaviourImpl)
				{
					((BABehaviourLibrary_BehaviourImpl)agent).ResetStartAnimationAction(sender, stringParameter, floatParameter, agent, data);
				}
				// The implementation branch does not return, so control reaches
				// agent.Reset(sender) below. An agent of that type gets both its
				// ResetStartAnimationAction and its Reset call.
				break;
			// Id 3 reset. A slot handler returns early; the ResetWaitAction fallback continues to
			// agent.Reset.
			case 3:
				if (ARFWait != null)
				{
					ARFWait(sender, stringParameter, floatParameter, agent, data);
					activeID = -1;
					return;
				}
				else if (ARFSWait != null)
				{
					ARFSWait(sender);
					activeID = -1;
					return;
				}
				else if (ARFPWait != null)
				{
					// Property reset for id 3, given Success like every property reset here.
					ARFPWait(BehaveResult.Success);
					activeID = -1;
					return;
				}
				else if (agent is BABehaviourLibrary_BehaviourImpl)
				{
					((BABehaviourLibrary_BehaviourImpl)agent).ResetWaitAction(sender, stringParameter, floatParameter, agent, data);
				}
				break;
			// Id 4 reset, with the same early-return rule for slots.
			case 4:
				if (ARFStop != null)
				{
					ARFStop(sender, stringParameter, floatParameter, agent, data);
					activeID = -1;
					return;
				}
				else if (ARFSStop != null)
				{
					ARFSStop(sender);
					activeID = -1;
					return;
				}
				else if (ARFPStop != null)
				{
					// Property reset for id 4, given Success.
					ARFPStop(BehaveResult.Success);
					activeID = -1;
					return;
				}
				else if (agent is BABehaviourLibrary_BehaviourImpl)
				{
					((BABehaviourLibrary_BehaviourImpl)agent).ResetStopAction(sender, stringParameter, floatParameter, agent, data);
				}
				break;
			// Id 9 reset. The ResetDestroyAction fallback is followed by agent.Reset.
			case 9:
				if (ARFDestroy != null)
				{
					ARFDestroy(sender, stringParameter, floatParameter, agent, data);
					activeID = -1;
					return;
				}
				else if (ARFSDestroy != null)
				{
					ARFSDestroy(sender);
					activeID = -1;
					return;
				}
				else if (ARFPDestroy != null)
				{
					// Property reset for id 9, given Success.
					ARFPDestroy(BehaveResult.Success);
					activeID = -1;
					return;
				}
				else if (agent is BABehaviourLibrary_BehaviourImpl)
				{
					((BABehaviourLibrary_BehaviourImpl)agent).ResetDestroyAction(sender, stringParameter, floatParameter, agent, data);
				}
				break;
			// Id 10 reset. The ResetNotifyDeathAction fallback is followed by agent.Reset.
			case 10:
				if (ARFNotifyDeath != null)
				{
					ARFNotifyDeath(sender, stringParameter, floatParameter, agent, data);
					activeID = -1;
					return;
				}
				else if (ARFSNotifyDeath != null)
				{
					ARFSNotifyDeath(sender);
					activeID = -1;
					return;
				}
				else if (ARFPNotifyDeath != null)
				{
					// Property reset for id 10, given Success.
					ARFPNotifyDeath(BehaveResult.Success);
					activeID = -1;
					return;
				}
				else if (agent is BABehaviourLibrary_BehaviourImpl)
				{
					((BABehaviourLibrary_BehaviourImpl)agent).ResetNotifyDeathAction(sender, stringParameter, floatParameter, agent, data);
				}
				break;
			// Id 11 reset. The ResetAdjustExperienceAction fallback is followed by agent.Reset.
			case 11:
				if (ARFAdjustExperience != null)
				{
					ARFAdjustExperience(sender, stringParameter, floatParameter, agent, data);
					activeID = -1;
					return;
				}
				else if (ARFSAdjustExperience != null)
				{
					ARFSAdjustExperience(sender);
					activeID = -1;
					return;
				}
				else if (ARFPAdjustExperience != null)
				{
					// Property reset for id 11, given Success.
					ARFPAdjustExperience(BehaveResult.Success);
					activeID = -1;
					return;
				}
				else if (agent is BABehaviourLibrary_BehaviourImpl)
				{
					((BABehaviourLibrary_BehaviourImpl)agent).ResetAdjustExperienceAction(sender, stringParameter, floatParameter, agent, data);
				}
				break;
			// Id 12 reset. The ResetDieEffectAction fallback is followed by agent.Reset.
			case 12:
				if (ARFDieEffect != null)
				{
					ARFDieEffect(sender, stringParameter, floatParameter, agent, data);
					activeID = -1;
					return;
				}
				else if (ARFSDieEffect != null)
				{
					ARFSDieEffect(sender);
					activeID = -1;
					return;
				}
				else if (ARFPDieEffect != null)
				{
					// Property reset for id 12, given Success.
					ARFPDieEffect(BehaveResult.Success);
					activeID = -1;
					return;
				}
				else if (agent is BABehaviourLibrary_BehaviourImpl)
				{
					((BABehaviourLibrary_BehaviourImpl)agent).ResetDieEffectAction(sender, stringParameter, floatParameter, agent, data);
				}
				break;
			// Id 2 reset. The ResetWalkRandomDirAction fallback is followed by agent.Reset.
			case 2:
				if (ARFWalkRandomDir != null)
				{
					ARFWalkRandomDir(sender, stringParameter, floatParameter, agent, data);
					activeID = -1;
					return;
				}
				else if (ARFSWalkRandomDir != null)
				{
					ARFSWalkRandomDir(sender);
					activeID = -1;
					return;
				}
				else if (ARFPWalkRandomDir != null)
				{
					// Property reset for id 2, given Success.
					ARFPWalkRandomDir(BehaveResult.Success);
					activeID = -1;
					return;
				}
				else if (agent is BABehaviourLibrary_BehaviourImpl)
				{
					((BABehaviourLibrary_BehaviourImpl)agent).ResetWalkRandomDirAction(sender, stringParameter, floatParameter, agent, data);
				}
				break;
			// Id 8 reset. The ResetEvadePlayerAction fallback is followed by agent.Reset.
			case 8:
				if (ARFEvadePlayer != null)
				{
					ARFEvadePlayer(sender, stringParameter, floatParameter, agent, data);
					activeID = -1;
					return;
				}
				else if (ARFSEvadePlayer != null)
				{
					ARFSEvadePlayer(sender);
					activeID = -1;
					return;
				}
				else if (ARFPEvadePlayer != null)
				{
					// Property reset for id 8, given Success.
					ARFPEvadePlayer(BehaveResult.Success);
					activeID = -1;
					return;
				}
				else if (agent is BABehaviourLibrary_BehaviourImpl)
				{
					((BABehaviourLibrary_BehaviourImpl)agent).ResetEvadePlayerAction(sender, stringParameter, floatParameter, agent, data);
				}
				break;
			// Decorator id 15 reset. The flow of this class never resets 15 itself.
			case 15:
				if (DRFDuration != null)
				{
					DRFDuration(sender, stringParameter, floatParameter, agent, data);
					activeID = -1;
					return;
				}
				else if (DRFSDuration != null)
				{
					DRFSDuration(sender);
					activeID = -1;
					return;
				}
				else if (DRFPDuration != null)
				{
					// Property reset for id 15, given Success.
					DRFPDuration(BehaveResult.Success);
					activeID = -1;
					return;
				}
				else if (agent is BABehaviourLibrary_BehaviourImpl)
				{
					((BABehaviourLibrary_BehaviourImpl)agent).ResetDurationDecorator(sender, stringParameter, floatParameter, agent, data);
				}
				break;
			// Decorator id 16 reset, reached from Reset6 with floatParameter 0. Reset6 calls it
			// only when rst6 shows that Tick6 ran since the last reset.
			case 16:
				if (DRFWhileAlive != null)
				{
					DRFWhileAlive(sender, stringParameter, floatParameter, agent, data);
					activeID = -1;
					return;
				}
				else if (DRFSWhileAlive != null)
				{
					DRFSWhileAlive(sender);
					activeID = -1;
					return;
				}
				else if (DRFPWhileAlive != null)
				{
					// Property reset for id 16, given Success.
					DRFPWhileAlive(BehaveResult.Success);
					activeID = -1;
					return;
				}
				else if (agent is BABehaviourLibrary_BehaviourImpl)
				{
					((BABehaviourLibrary_BehaviourImpl)agent).ResetWhileAliveDecorator(sender, stringParameter, floatParameter, agent, data);
				}
				break;
			// Decorator id 17 reset, reached from Reset7 with floatParameter 10.
			case 17:
				if (DRFWhilePlayerNotInRange != null)
				{
					DRFWhilePlayerNotInRange(sender, stringParameter, floatParameter, agent, data);
					activeID = -1;
					return;
				}
				else if (DRFSWhilePlayerNotInRange != null)
				{
					DRFSWhilePlayerNotInRange(sender);
					activeID = -1;
					return;
				}
				else if (DRFPWhilePlayerNotInRange != null)
				{
					// Property reset for id 17, given Success.
					DRFPWhilePlayerNotInRange(BehaveResult.Success);
					activeID = -1;
					return;
				}
				else if (agent is BABehaviourLibrary_BehaviourImpl)
				{
					((BABehaviourLibrary_BehaviourImpl)agent).ResetWhilePlayerNotInRangeDecorator(sender, stringParameter, floatParameter, agent, data);
				}
				break;
			// Decorator id 18 reset, reached from Reset8 with floatParameter 10.
			case 18:
				if (DRFWhilePlayerInRange != null)
				{
					DRFWhilePlayerInRange(sender, stringParameter, floatParameter, agent, data);
					activeID = -1;
					return;
				}
				else if (DRFSWhilePlayerInRange != null)
				{
					DRFSWhilePlayerInRange(sender);
					activeID = -1;
					return;
				}
				else if (DRFPWhilePlayerInRange != null)
				{
					// Property reset for id 18, given Success.
					DRFPWhilePlayerInRange(BehaveResult.Success);
					activeID = -1;
					return;
				}
				else if (agent is BABehaviourLibrary_BehaviourImpl)
				{
					((BABehaviourLibrary_BehaviourImpl)agent).ResetWhilePlayerInRangeDecorator(sender, stringParameter, floatParameter, agent, data);
				}
				break;
			// Decorator id 19 reset, reached from Reset10 with floatParameter 0.99.
			case 19:
				if (DRFWhileHealth != null)
				{
					DRFWhileHealth(sender, stringParameter, floatParameter, agent, data);
					activeID = -1;
					return;
				}
				else if (DRFSWhileHealth != null)
				{
					DRFSWhileHealth(sender);
					activeID = -1;
					return;
				}
				else if (DRFPWhileHealth != null)
				{
					// Property reset for id 19, given Success.
					DRFPWhileHealth(BehaveResult.Success);
					activeID = -1;
					return;
				}
				else if (agent is BABehaviourLibrary_BehaviourImpl)
				{
					((BABehaviourLibrary_BehaviourImpl)agent).ResetWhileHealthDecorator(sender, stringParameter, floatParameter, agent, data);
				}
				break;
			// Decorator id 20 reset, reached from Reset11 with floatParameter 0.99.
			case 20:
				if (DRFWhileNotHealth != null)
				{
					DRFWhileNotHealth(sender, stringParameter, floatParameter, agent, data);
					activeID = -1;
					return;
				}
				else if (DRFSWhileNotHealth != null)
				{
					DRFSWhileNotHealth(sender);
					activeID = -1;
					return;
				}
				else if (DRFPWhileNotHealth != null)
				{
					// Property reset for id 20, given Success.
					DRFPWhileNotHealth(BehaveResult.Success);
					activeID = -1;
					return;
				}
				else if (agent is BABehaviourLibrary_BehaviourImpl)
				{
					((BABehaviourLibrary_BehaviourImpl)agent).ResetWhileNotHealthDecorator(sender, stringParameter, floatParameter, agent, data);
				}
				break;
		}

		// Runs for unknown ids, for the implementation-type fallback, and when no handler exists.
		// A slot handler returns before this line, so the agent's Reset is skipped in that case.
		agent.Reset(sender);
		activeID = -1;
	}
	
	/// <summary>
	/// Stores a full-signature init handler for one id. A non-null handler clears that id's short
	/// init slot, so TickAgent never has two init handlers to choose from. Passing null clears only
	/// this slot and leaves any short handler in place.
	/// </summary>
	public override void SetInitForward(int id, TickForward init)
	{
		switch(id)
		{
			case 1:
				AIFStartAnimation = init;
				// The clear is guarded by the null check, so unregistering the full handler cannot
				// remove a short handler registered earlier.
				if (init != null)
					AIFSStartAnimation = null;
				break;
			case 3:
				AIFWait = init;
				if (init != null)
					AIFSWait = null;
				break;
			case 4:
				AIFStop = init;
				if (init != null)
					AIFSStop = null;
				break;
			case 9:
				AIFDestroy = init;
				if (init != null)
					AIFSDestroy = null;
				break;
			case 10:
				AIFNotifyDeath = init;
				if (init != null)
					AIFSNotifyDeath = null;
				break;
			case 11:
				AIFAdjustExperience = init;
				if (init != null)
					AIFSAdjustExperience = null;
				break;
			case 12:
				AIFDieEffect = init;
				if (init != null)
					AIFSDieEffect = null;
				break;
			case 2:
				AIFWalkRandomDir = init;
				if (init != null)
					AIFSWalkRandomDir = null;
				break;
			case 8:
				AIFEvadePlayer = init;
				if (init != null)
					AIFSEvadePlayer = null;
				break;
			case 15:
				DIFDuration = init;
				if (init != null)
					DIFSDuration = null;
				break;
			case 16:
				DIFWhileAlive = init;
				if (init != null)
					DIFSWhileAlive = null;
				break;
			case 17:
				DIFWhilePlayerNotInRange = init;
				if (init != null)
					DIFSWhilePlayerNotInRange = null;
				break;
			case 18:
				DIFWhilePlayerInRange = init;
				if (init != null)
					DIFSWhilePlayerInRange = null;
				break;
			case 19:
				DIFWhileHealth = init;
				if (init != null)
					DIFSWhileHealth = null;
				break;
			case 20:
				DIFWhileNotHealth = init;
				if (init != null)
					DIFSWhileNotHealth = null;
				break;
			// Ids outside the fifteen handled ones are not stored. The logged message includes the
			// library's IsAction and IsDecorator answers for the id, to show what kind of id was
			// rejected.
			default:
				Resources.LogError("Unable to register init forward for ID " + id + " - IsAction: " + BLBehaviourLibrary.IsAction(id) + ", IsDecorator: " + BLBehaviourLibrary.IsDecorator(id) + ".");
				break;
		}
	}
	
	/// <summary>
	/// Stores a full-signature tick handler. A non-null value clears both the short and the
	/// property tick slots of that id, keeping at most one tick handler per id. Null clears only
	/// this slot.
	/// </summary>
	public override void SetTickForward(int id, TickForward tick)
	{
		switch(id)
		{
			case 1:
				ATFStartAnimation = tick;
				if (tick != null)
					ATFSStartAnimation = null;
				if (tick != null)
					ATFPStartAnimation = null;
				break;
			case 3:
				ATFWait = tick;
				if (tick != null)
					ATFSWait = null;
				if (tick != null)
					ATFPWait = null;
				break;
			case 4:
				ATFStop = tick;
				if (tick != null)
					ATFSStop = null;
				if (tick != null)
					ATFPStop = null;
				break;
			case 9:
				ATFDestroy = tick;
				if (tick != null)
					ATFSDestroy = null;
				if (tick != null)
					ATFPDestroy = null;
				break;
			case 10:
				ATFNotifyDeath = tick;
				if (tick != null)
					ATFSNotifyDeath = null;
				if (tick != null)
					ATFPNotifyDeath = null;
				break;
			case 11:
				ATFAdjustExperience = tick;
				if (tick != null)
					ATFSAdjustExperience = null;
				if (tick != null)
					ATFPAdjustExperience = null;
				break;
			case 12:
				ATFDieEffect = tick;
				if (tick != null)
					ATFSDieEffect = null;
				if (tick != null)
					ATFPDieEffect = null;
				break;
			case 2:
				ATFWalkRandomDir = tick;
				if (tick != null)
					ATFSWalkRandomDir = null;
				if (tick != null)
					ATFPWalkRandomDir = null;
				break;
			case 8:
				ATFEvadePlayer = tick;
				if (tick != null)
					ATFSEvadePlayer = null;
				if (tick != null)
					ATFPEvadePlayer = null;
				break;
			case 15:
				DTFDuration = tick;
				if (tick != null)
					DTFSDuration = null;
				if (tick != null)
					DTFPDuration = null;
				break;
			case 16:
				DTFWhileAlive = tick;
				if (tick != null)
					DTFSWhileAlive = null;
				if (tick != null)
					DTFPWhileAlive = null;
				break;
			case 17:
				DTFWhilePlayerNotInRange = tick;
				if (tick != null)
					DTFSWhilePlayerNotInRange = null;
				if (tick != null)
					DTFPWhilePlayerNotInRange = null;
				break;
			case 18:
				DTFWhilePlayerInRange = tick;
				if (tick != null)
					DTFSWhilePlayerInRange = null;
				if (tick != null)
					DTFPWhilePlayerInRange = null;
				break;
			case 19:
				DTFWhileHealth = tick;
				if (tick != null)
					DTFSWhileHealth = null;
				if (tick != null)
					DTFPWhileHealth = null;
				break;
			case 20:
				DTFWhileNotHealth = tick;
				if (tick != null)
					DTFSWhileNotHealth = null;
				if (tick != null)
					DTFPWhileNotHealth = null;
				break;
			// Unknown ids are logged and ignored, leaving every slot unchanged.
			default:
				Resources.LogError("Unable to register tick forward for ID " + id + " - IsAction: " + BLBehaviourLibrary.IsAction(id) + ", IsDecorator: " + BLBehaviourLibrary.IsDecorator(id) + ".");
				break;
		}
	}
	
	/// <summary>
	/// Stores a full-signature reset handler. A non-null value clears the short and property reset
	/// slots of the same id. Null removes only this one.
	/// </summary>
	public override void SetResetForward(int id, ResetForward reset)
	{
		switch(id)
		{
			case 1:
				ARFStartAnimation = reset;
				if (reset != null)
					ARFSStartAnimation = null;
				if (reset != null)
					ARFPStartAnimation = null;
				break;
			case 3:
				ARFWait = reset;
				if (reset != null)
					ARFSWait = null;
				if (reset != null)
					ARFPWait = null;
				break;
			case 4:
				ARFStop = reset;
				if (reset != null)
					ARFSStop = null;
				if (reset != null)
					ARFPStop = null;
				break;
			case 9:
				ARFDestroy = reset;
				if (reset != null)
					ARFSDestroy = null;
				if (reset != null)
					ARFPDestroy = null;
				break;
			case 10:
				ARFNotifyDeath = reset;
				if (reset != null)
					ARFSNotifyDeath = null;
				if (reset != null)
					ARFPNotifyDeath = null;
				break;
			case 11:
				ARFAdjustExperience = reset;
				if (reset != null)
					ARFSAdjustExperience = null;
				if (reset != null)
					ARFPAdjustExperience = null;
				break;
			case 12:
				ARFDieEffect = reset;
				if (reset != null)
					ARFSDieEffect = null;
				if (reset != null)
					ARFPDieEffect = null;
				break;
			case 2:
				ARFWalkRandomDir = reset;
				if (reset != null)
					ARFSWalkRandomDir = null;
				if (reset != null)
					ARFPWalkRandomDir = null;
				break;
			case 8:
				ARFEvadePlayer = reset;
				if (reset != null)
					ARFSEvadePlayer = null;
				if (reset != null)
					ARFPEvadePlayer = null;
				break;
			case 15:
				DRFDuration = reset;
				if (reset != null)
					DRFSDuration = null;
				if (reset != null)
					DRFPDuration = null;
				break;
			case 16:
				DRFWhileAlive = reset;
				if (reset != null)
					DRFSWhileAlive = null;
				if (reset != null)
					DRFPWhileAlive = null;
				break;
			case 17:
				DRFWhilePlayerNotInRange = reset;
				if (reset != null)
					DRFSWhilePlayerNotInRange = null;
				if (reset != null)
					DRFPWhilePlayerNotInRange = null;
				break;
			case 18:
				DRFWhilePlayerInRange = reset;
				if (reset != null)
					DRFSWhilePlayerInRange = null;
				if (reset != null)
					DRFPWhilePlayerInRange = null;
				break;
			case 19:
				DRFWhileHealth = reset;
				if (reset != null)
					DRFSWhileHealth = null;
				if (reset != null)
					DRFPWhileHealth = null;
				break;
			case 20:
				DRFWhileNotHealth = reset;
				if (reset != null)
					DRFSWhileNotHealth = null;
				if (reset != null)
					DRFPWhileNotHealth = null;
				break;
			// Unknown ids are logged and ignored.
			default:
				Resources.LogError("Unable to register reset forward for ID " + id + " - IsAction: " + BLBehaviourLibrary.IsAction(id) + ", IsDecorator: " + BLBehaviourLibrary.IsDecorator(id) + ".");
				break;
		}
	}

	/// <summary>
	/// Short init variant: the handler takes only the sender tree. A non-null value clears the full
	/// init slot, so the order in TickAgent never meets both. There is no property init slot to
	/// clear.
	/// </summary>
	public override void SetInitForward(int id, TickForwardShort init)
	{
		switch(id)
		{
			case 1:
				AIFSStartAnimation = init;
				if (init != null)
					AIFStartAnimation = null;
				break;
			case 3:
				AIFSWait = init;
				if (init != null)
					AIFWait = null;
				break;
			case 4:
				AIFSStop = init;
				if (init != null)
					AIFStop = null;
				break;
			case 9:
				AIFSDestroy = init;
				if (init != null)
					AIFDestroy = null;
				break;
			case 10:
				AIFSNotifyDeath = init;
				if (init != null)
					AIFNotifyDeath = null;
				break;
			case 11:
				AIFSAdjustExperience = init;
				if (init != null)
					AIFAdjustExperience = null;
				break;
			case 12:
				AIFSDieEffect = init;
				if (init != null)
					AIFDieEffect = null;
				break;
			case 2:
				AIFSWalkRandomDir = init;
				if (init != null)
					AIFWalkRandomDir = null;
				break;
			case 8:
				AIFSEvadePlayer = init;
				if (init != null)
					AIFEvadePlayer = null;
				break;
			case 15:
				DIFSDuration = init;
				if (init != null)
					DIFDuration = null;
				break;
			case 16:
				DIFSWhileAlive = init;
				if (init != null)
					DIFWhileAlive = null;
				break;
			case 17:
				DIFSWhilePlayerNotInRange = init;
				if (init != null)
					DIFWhilePlayerNotInRange = null;
				break;
			case 18:
				DIFSWhilePlayerInRange = init;
				if (init != null)
					DIFWhilePlayerInRange = null;
				break;
			case 19:
				DIFSWhileHealth = init;
				if (init != null)
					DIFWhileHealth = null;
				break;
			case 20:
				DIFSWhileNotHealth = init;
				if (init != null)
					DIFWhileNotHealth = null;
				break;
			// Unknown ids are logged with the same message as the full-signature overload.
			default:
				Resources.LogError("Unable to register init forward for ID " + id + " - IsAction: " + BLBehaviourLibrary.IsAction(id) + ", IsDecorator: " + BLBehaviourLibrary.IsDecorator(id) + ".");
				break;
		}
	}
	
	/// <summary>
	/// Short tick variant. A non-null value clears the full and property tick slots of that id.
	/// Whichever tick setter ran last with a non-null value decides which handler TickAgent calls.
	/// </summary>
	public override void SetTickForward(int id, TickForwardShort tick)
	{
		switch(id)
		{
			case 1:
				ATFSStartAnimation = tick;
				if (tick != null)
					ATFStartAnimation = null;
				if (tick != null)
					ATFPStartAnimation = null;
				break;
			case 3:
				ATFSWait = tick;
				if (tick != null)
					ATFWait = null;
				if (tick != null)
					ATFPWait = null;
				break;
			case 4:
				ATFSStop = tick;
				if (tick != null)
					ATFStop = null;
				if (tick != null)
					ATFPStop = null;
				break;
			case 9:
				ATFSDestroy = tick;
				if (tick != null)
					ATFDestroy = null;
				if (tick != null)
					ATFPDestroy = null;
				break;
			case 10:
				ATFSNotifyDeath = tick;
				if (tick != null)
					ATFNotifyDeath = null;
				if (tick != null)
					ATFPNotifyDeath = null;
				break;
			case 11:
				ATFSAdjustExperience = tick;
				if (tick != null)
					ATFAdjustExperience = null;
				if (tick != null)
					ATFPAdjustExperience = null;
				break;
			case 12:
				ATFSDieEffect = tick;
				if (tick != null)
					ATFDieEffect = null;
				if (tick != null)
					ATFPDieEffect = null;
				break;
			case 2:
				ATFSWalkRandomDir = tick;
				if (tick != null)
					ATFWalkRandomDir = null;
				if (tick != null)
					ATFPWalkRandomDir = null;
				break;
			case 8:
				ATFSEvadePlayer = tick;
				if (tick != null)
					ATFEvadePlayer = null;
				if (tick != null)
					ATFPEvadePlayer = null;
				break;
			case 15:
				DTFSDuration = tick;
				if (tick != null)
					DTFDuration = null;
				if (tick != null)
					DTFPDuration = null;
				break;
			case 16:
				DTFSWhileAlive = tick;
				if (tick != null)
					DTFWhileAlive = null;
				if (tick != null)
					DTFPWhileAlive = null;
				break;
			case 17:
				DTFSWhilePlayerNotInRange = tick;
				if (tick != null)
					DTFWhilePlayerNotInRange = null;
				if (tick != null)
					DTFPWhilePlayerNotInRange = null;
				break;
			case 18:
				DTFSWhilePlayerInRange = tick;
				if (tick != null)
					DTFWhilePlayerInRange = null;
				if (tick != null)
					DTFPWhilePlayerInRange = null;
				break;
			case 19:
				DTFSWhileHealth = tick;
				if (tick != null)
					DTFWhileHealth = null;
				if (tick != null)
					DTFPWhileHealth = null;
				break;
			case 20:
				DTFSWhileNotHealth = tick;
				if (tick != null)
					DTFWhileNotHealth = null;
				if (tick != null)
					DTFPWhileNotHealth = null;
				break;
			// Unknown ids are logged and ignored.
			default:
				Resources.LogError("Unable to register tick forward for ID " + id + " - IsAction: " + BLBehaviourLibrary.IsAction(id) + ", IsDecorator: " + BLBehaviourLibrary.IsDecorator(id) + ".");
				break;
		}
	}
	
	/// <summary>
	/// Short reset variant. A non-null value clears the full and property reset slots, and
	/// ResetAgent calls it with only the sender.
	/// </summary>
	public override void SetResetForward(int id, ResetForwardShort reset)
	{
		switch(id)
		{
			case 1:
				ARFSStartAnimation = reset;
				if (reset != null)
					ARFStartAnimation = null;
				if (reset != null)
					ARFPStartAnimation = null;
				break;
			case 3:
				ARFSWait = reset;
				if (reset != null)
					ARFWait = null;
				if (reset != null)
					ARFPWait = null;
				break;
			case 4:
				ARFSStop = reset;
				if (reset != null)
					ARFStop = null;
				if (reset != null)
					ARFPStop = null;
				break;
			case 9:
				ARFSDestroy = reset;
				if (reset != null)
					ARFDestroy = null;
				if (reset != null)
					ARFPDestroy = null;
				break;
			case 10:
				ARFSNotifyDeath = reset;
				if (reset != null)
					ARFNotifyDeath = null;
				if (reset != null)
					ARFPNotifyDeath = null;
				break;
			case 11:
				ARFSAdjustExperience = reset;
				if (reset != null)
					ARFAdjustExperience = null;
				if (reset != null)
					ARFPAdjustExperience = null;
				break;
			case 12:
				ARFSDieEffect = reset;
				if (reset != null)
					ARFDieEffect = null;
				if (reset != null)
					ARFPDieEffect = null;
				break;
			case 2:
				ARFSWalkRandomDir = reset;
				if (reset != null)
					ARFWalkRandomDir = null;
				if (reset != null)
					ARFPWalkRandomDir = null;
				break;
			case 8:
				ARFSEvadePlayer = reset;
				if (reset != null)
					ARFEvadePlayer = null;
				if (reset != null)
					ARFPEvadePlayer = null;
				break;
			case 15:
				DRFSDuration = reset;
				if (reset != null)
					DRFDuration = null;
				if (reset != null)
					DRFPDuration = null;
				break;
			case 16:
				DRFSWhileAlive = reset;
				if (reset != null)
					DRFWhileAlive = null;
				if (reset != null)
					DRFPWhileAlive = null;
				break;
			case 17:
				DRFSWhilePlayerNotInRange = reset;
				if (reset != null)
					DRFWhilePlayerNotInRange = null;
				if (reset != null)
					DRFPWhilePlayerNotInRange = null;
				break;
			case 18:
				DRFSWhilePlayerInRange = reset;
				if (reset != null)
					DRFWhilePlayerInRange = null;
				if (reset != null)
					DRFPWhilePlayerInRange = null;
				break;
			case 19:
				DRFSWhileHealth = reset;
				if (reset != null)
					DRFWhileHealth = null;
				if (reset != null)
					DRFPWhileHealth = null;
				break;
			case 20:
				DRFSWhileNotHealth = reset;
				if (reset != null)
					DRFWhileNotHealth = null;
				if (reset != null)
					DRFPWhileNotHealth = null;
				break;
			// Unknown ids are logged and ignored.
			default:
				Resources.LogError("Unable to register reset forward for ID " + id + " - IsAction: " + BLBehaviourLibrary.IsAction(id) + ", IsDecorator: " + BLBehaviourLibrary.IsDecorator(id) + ".");
				break;
		}
	}

	/// <summary>
	/// Property tick variant: the handler takes no arguments and returns a BehaveResult, the shape
	/// of a property getter. A non-null value clears the full and short tick slots of that id.
	/// </summary>
	public override void SetTickForward(int id, TickForwardProperty tick)
	{
		switch(id)
		{
			case 1:
				ATFPStartAnimation = tick;
				if (tick != null)
					ATFStartAnimation = null;
				if (tick != null)
					ATFSStartAnimation = null;
				break;
			case 3:
				ATFPWait = tick;
				if (tick != null)
					ATFWait = null;
				if (tick != null)
					ATFSWait = null;
				break;
			case 4:
				ATFPStop = tick;
				if (tick != null)
					ATFStop = null;
				if (tick != null)
					ATFSStop = null;
				break;
			case 9:
				ATFPDestroy = tick;
				if (tick != null)
					ATFDestroy = null;
				if (tick != null)
					ATFSDestroy = null;
				break;
			case 10:
				ATFPNotifyDeath = tick;
				if (tick != null)
					ATFNotifyDeath = null;
				if (tick != null)
					ATFSNotifyDeath = null;
				break;
			case 11:
				ATFPAdjustExperience = tick;
				if (tick != null)
					ATFAdjustExperience = null;
				if (tick != null)
					ATFSAdjustExperience = null;
				break;
			case 12:
				ATFPDieEffect = tick;
				if (tick != null)
					ATFDieEffect = null;
				if (tick != null)
					ATFSDieEffect = null;
				break;
			case 2:
				ATFPWalkRandomDir = tick;
				if (tick != null)
					ATFWalkRandomDir = null;
				if (tick != null)
					ATFSWalkRandomDir = null;
				break;
			case 8:
				ATFPEvadePlayer = tick;
				if (tick != null)
					ATFEvadePlayer = null;
				if (tick != null)
					ATFSEvadePlayer = null;
				break;
			case 15:
				DTFPDuration = tick;
				if (tick != null)
					DTFDuration = null;
				if (tick != null)
					DTFSDuration = null;
				break;
			case 16:
				DTFPWhileAlive = tick;
				if (tick != null)
					DTFWhileAlive = null;
				if (tick != null)
					DTFSWhileAlive = null;
				break;
			case 17:
				DTFPWhilePlayerNotInRange = tick;
				if (tick != null)
					DTFWhilePlayerNotInRange = null;
				if (tick != null)
					DTFSWhilePlayerNotInRange = null;
				break;
			case 18:
				DTFPWhilePlayerInRange = tick;
				if (tick != null)
					DTFWhilePlayerInRange = null;
				if (tick != null)
					DTFSWhilePlayerInRange = null;
				break;
			case 19:
				DTFPWhileHealth = tick;
				if (tick != null)
					DTFWhileHealth = null;
				if (tick != null)
					DTFSWhileHealth = null;
				break;
			case 20:
				DTFPWhileNotHealth = tick;
				if (tick != null)
					DTFWhileNotHealth = null;
				if (tick != null)
					DTFSWhileNotHealth = null;
				break;
			// Unknown ids are logged and ignored.
			default:
				Resources.LogError("Unable to register tick forward for ID " + id + " - IsAction: " + BLBehaviourLibrary.IsAction(id) + ", IsDecorator: " + BLBehaviourLibrary.IsDecorator(id) + ".");
				break;
		}
	}
	
	/// <summary>
	/// Property reset variant: the handler takes a BehaveResult and returns nothing, the shape of a
	/// property setter. ResetAgent always passes Success. A non-null value clears the full and
	/// short reset slots.
	/// </summary>
	public override void SetResetForward(int id, ResetForwardProperty reset)
	{
		switch(id)
		{
			case 1:
				ARFPStartAnimation = reset;
				if (reset != null)
					ARFStartAnimation = null;
				if (reset != null)
					ARFSStartAnimation = null;
				break;
			case 3:
				ARFPWait = reset;
				if (reset != null)
					ARFWait = null;
				if (reset != null)
					ARFSWait = null;
				break;
			case 4:
				ARFPStop = reset;
				if (reset != null)
					ARFStop = null;
				if (reset != null)
					ARFSStop = null;
				break;
			case 9:
				ARFPDestroy = reset;
				if (reset != null)
					ARFDestroy = null;
				if (reset != null)
					ARFSDestroy = null;
				break;
			case 10:
				ARFPNotifyDeath = reset;
				if (reset != null)
					ARFNotifyDeath = null;
				if (reset != null)
					ARFSNotifyDeath = null;
				break;
			case 11:
				ARFPAdjustExperience = reset;
				if (reset != null)
					ARFAdjustExperience = null;
				if (reset != null)
					ARFSAdjustExperience = null;
				break;
			case 12:
				ARFPDieEffect = reset;
				if (reset != null)
					ARFDieEffect = null;
				if (reset != null)
					ARFSDieEffect = null;
				break;
			case 2:
				ARFPWalkRandomDir = reset;
				if (reset != null)
					ARFWalkRandomDir = null;
				if (reset != null)
					ARFSWalkRandomDir = null;
				break;
			case 8:
				ARFPEvadePlayer = reset;
				if (reset != null)
					ARFEvadePlayer = null;
				if (reset != null)
					ARFSEvadePlayer = null;
				break;
			case 15:
				DRFPDuration = reset;
				if (reset != null)
					DRFDuration = null;
				if (reset != null)
					DRFSDuration = null;
				break;
			case 16:
				DRFPWhileAlive = reset;
				if (reset != null)
					DRFWhileAlive = null;
				if (reset != null)
					DRFSWhileAlive = null;
				break;
			case 17:
				DRFPWhilePlayerNotInRange = reset;
				if (reset != null)
					DRFWhilePlayerNotInRange = null;
				if (reset != null)
					DRFSWhilePlayerNotInRange = null;
				break;
			case 18:
				DRFPWhilePlayerInRange = reset;
				if (reset != null)
					DRFWhilePlayerInRange = null;
				if (reset != null)
					DRFSWhilePlayerInRange = null;
				break;
			case 19:
				DRFPWhileHealth = reset;
				if (reset != null)
					DRFWhileHealth = null;
				if (reset != null)
					DRFSWhileHealth = null;
				break;
			case 20:
				DRFPWhileNotHealth = reset;
				if (reset != null)
					DRFWhileNotHealth = null;
				if (reset != null)
					DRFSWhileNotHealth = null;
				break;
			// Unknown ids are logged and ignored.
			default:
				Resources.LogError("Unable to register reset forward for ID " + id + " - IsAction: " + BLBehaviourLibrary.IsAction(id) + ", IsDecorator: " + BLBehaviourLibrary.IsDecorator(id) + ".");
				break;
		}
	}

	/// <summary>
	/// Binds handlers from the target's runtime type by member name, one braced block per id. Each
	/// block looks for Init, Tick and Reset methods with the five-parameter signature, then with a
	/// single Tree parameter, then for a BehaveResult property for the tick and reset phases. Every
	/// match is registered through the setters, so the mutual-clearing rules apply. Ids with no
	/// matching member keep whatever slots they had.
	/// </summary>
	public override void ReflectForwards(System.Object target)
	{
		// A null target has no type to inspect, so nothing is bound.
		if (target == null)
			return;
		
		// GetType gives the runtime type, so members declared on a subclass of the agent's
		// declared type are found, as long as they are declared on that exact class.
		var type = target.GetType();
		{
			// Flags recording which lookup form succeeded for id 1. They pick the delegate type
			// for each phase: effectiveShort for init, effectiveShortTick and effectiveShortReset
			// for tick and reset, and effectiveProperty when an accessor of the property was
			// taken.
			System.Boolean effectiveShort = false;
			System.Boolean effectiveShortTick = false;
			System.Boolean effectiveShortReset = false;
			System.Boolean effectiveProperty = false;
			// DeclaredOnly restricts the search to members declared on the runtime type itself, so
			// a handler declared only in a base class is not found here. Both public and
			// non-public instance methods qualify.
			var methodStartAnimationAIF = type.GetMethod("InitStartAnimationAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly | System.Reflection.BindingFlags.NonPublic, null, new System.Type[]{typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object)}, null);
			// A method with the right name and parameters but a return type other than
			// BehaveResult is discarded. The lookup then goes on to the single-parameter form.
			if (methodStartAnimationAIF != null && methodStartAnimationAIF.ReturnType != typeof(BehaveResult))
				methodStartAnimationAIF = null;
			var methodStartAnimationATF = type.GetMethod("TickStartAnimationAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly | System.Reflection.BindingFlags.NonPublic, null, new System.Type[]{typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object)}, null);
			if (methodStartAnimationATF != null && methodStartAnimationATF.ReturnType != typeof(BehaveResult))
				methodStartAnimationATF = null;
			var methodStartAnimationARF = type.GetMethod("ResetStartAnimationAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly | System.Reflection.BindingFlags.NonPublic, null, new System.Type[]{typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object)}, null);
			// Reset handlers must return void. A differently typed method with that signature is
			// dropped.
			if (methodStartAnimationARF != null && methodStartAnimationARF.ReturnType != typeof(void))
				methodStartAnimationARF = null;
			// The single-Tree-parameter form is tried only when the five-parameter form was not
			// found or was rejected, so the full form wins when both exist.
			if (methodStartAnimationAIF == null)
			{
				methodStartAnimationAIF = type.GetMethod("InitStartAnimationAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly | System.Reflection.BindingFlags.NonPublic, null, new System.Type[]{typeof(Tree)}, null);
				if (methodStartAnimationAIF != null && methodStartAnimationAIF.ReturnType != typeof(BehaveResult))
					methodStartAnimationAIF = null;
				// The flag is true only when this fallback actually found a method, so a missing
				// init handler leaves it false and nothing is registered.
				effectiveShort = (methodStartAnimationAIF != null);
			}
			if (methodStartAnimationATF == null)
			{
				methodStartAnimationATF = type.GetMethod("TickStartAnimationAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly | System.Reflection.BindingFlags.NonPublic, null, new System.Type[]{typeof(Tree)}, null);
				if (methodStartAnimationATF != null && methodStartAnimationATF.ReturnType != typeof(BehaveResult))
					methodStartAnimationATF = null;
				effectiveShortTick = (methodStartAnimationATF != null);
			}
			if (methodStartAnimationARF == null)
			{
				methodStartAnimationARF = type.GetMethod("ResetStartAnimationAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly | System.Reflection.BindingFlags.NonPublic, null, new System.Type[]{typeof(Tree)}, null);
				if (methodStartAnimationARF != null && methodStartAnimationARF.ReturnType != typeof(void))
					methodStartAnimationARF = null;
				effectiveShortReset = (methodStartAnimationARF != null);
			}
			// This property lookup has no DeclaredOnly flag, so unlike the methods it can come
			// from a base class. It must have type BehaveResult and no index parameters.
			var methodStartAnimationProperty = type.GetProperty("StartAnimationAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, typeof(BehaveResult), new System.Type[]{}, null);
			if (methodStartAnimationProperty != null)
			{
				if (methodStartAnimationATF == null)
				{
					// The getter is used only when no tick method was found. GetGetMethod(true)
					// also returns a non-public getter.
					methodStartAnimationATF = methodStartAnimationProperty.GetGetMethod(true);
					effectiveProperty = true;
				}
				if (methodStartAnimationARF == null)
				{
					// A property without a setter supplies no reset forward.
					methodStartAnimationARF = methodStartAnimationProperty.GetSetMethod(true);
					effectiveProperty = true;
				}
			}
			// The init delegate type follows effectiveShort. For example,
			// InitStartAnimationAction(Tree) alone gives a TickForwardShort for id 1.
			if (methodStartAnimationAIF != null)
			{
				if (effectiveShort)
					SetInitForward(1, (TickForwardShort)System.Delegate.CreateDelegate(typeof(TickForwardShort), target, methodStartAnimationAIF));
				else
					SetInitForward(1, (TickForward)System.Delegate.CreateDelegate(typeof(TickForward), target, methodStartAnimationAIF));
			}
			if (methodStartAnimationATF != null)
			{
				// Tick delegate type: property first, then short, then full. For example, with
				// only a StartAnimationAction property, the getter becomes the TickForwardProperty
				// for id 1 and effectiveShortTick stays false.
				if (effectiveProperty)
					SetTickForward(1, (TickForwardProperty)System.Delegate.CreateDelegate(typeof(TickForwardProperty), target, methodStartAnimationATF));
				else if (effectiveShortTick)
					SetTickForward(1, (TickForwardShort)System.Delegate.CreateDelegate(typeof(TickForwardShort), target, methodStartAnimationATF));
				else
					SetTickForward(1, (TickForward)System.Delegate.CreateDelegate(typeof(TickForward), target, methodStartAnimationATF));
			}
			if (methodStartAnimationARF != null)
			{
				// Reset delegate type uses the same order. A setter taken from the property
				// becomes a ResetForwardProperty that ResetAgent calls with Success.
				if (effectiveProperty)
					SetResetForward(1, (ResetForwardProperty)System.Delegate.CreateDelegate(typeof(ResetForwardProperty), target, methodStartAnimationARF));
				else if (effectiveShortReset)
					SetResetForward(1, (ResetForwardShort)System.Delegate.CreateDelegate(typeof(ResetForwardShort), target, methodStartAnimationARF));
				else
					SetResetForward(1, (ResetForward)System.Delegate.CreateDelegate(typeof(ResetForward), target, methodStartAnimationARF));
			}
		}
		{
			// Id 3 binding from the InitWaitAction, TickWaitAction and ResetWaitAction methods or
			// the WaitAction property, using the same lookups and flags as id 1. The flags are
			// fresh locals in this block, so results for id 1 cannot leak in.
			System.Boolean effectiveShort = false;
			System.Boolean effectiveShortTick = false;
			System.Boolean effectiveShortReset = false;
			System.Boolean effectiveProperty = false;
			// Five-parameter Init lookup for id 3, limited to members declared on the runtime
			// type.
			var methodWaitAIF = type.GetMethod("InitWaitAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly | System.Reflection.BindingFlags.NonPublic, null, new System.Type[]{typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object)}, null);
			if (methodWaitAIF != null && methodWaitAIF.ReturnType != typeof(BehaveResult))
				methodWaitAIF = null;
			var methodWaitATF = type.GetMethod("TickWaitAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly | System.Reflection.BindingFlags.NonPublic, null, new System.Type[]{typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object)}, null);
			if (methodWaitATF != null && methodWaitATF.ReturnType != typeof(BehaveResult))
				methodWaitATF = null;
			var methodWaitARF = type.GetMethod("ResetWaitAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly | System.Reflection.BindingFlags.NonPublic, null, new System.Type[]{typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object)}, null);
			if (methodWaitARF != null && methodWaitARF.ReturnType != typeof(void))
				methodWaitARF = null;
			// The single-Tree-parameter Init form for id 3 is tried only if the full one is absent
			// or has the wrong return type.
			if (methodWaitAIF == null)
			{
				methodWaitAIF = type.GetMethod("InitWaitAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly | System.Reflection.BindingFlags.NonPublic, null, new System.Type[]{typeof(Tree)}, null);
				if (methodWaitAIF != null && methodWaitAIF.ReturnType != typeof(BehaveResult))
					methodWaitAIF = null;
				effectiveShort = (methodWaitAIF != null);
			}
			if (methodWaitATF == null)
			{
				methodWaitATF = type.GetMethod("TickWaitAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly | System.Reflection.BindingFlags.NonPublic, null, new System.Type[]{typeof(Tree)}, null);
				if (methodWaitATF != null && methodWaitATF.ReturnType != typeof(BehaveResult))
					methodWaitATF = null;
				effectiveShortTick = (methodWaitATF != null);
			}
			if (methodWaitARF == null)
			{
				methodWaitARF = type.GetMethod("ResetWaitAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly | System.Reflection.BindingFlags.NonPublic, null, new System.Type[]{typeof(Tree)}, null);
				if (methodWaitARF != null && methodWaitARF.ReturnType != typeof(void))
					methodWaitARF = null;
				effectiveShortReset = (methodWaitARF != null);
			}
			// Property fallback for id 3. Its getter and setter fill only the phases still empty
			// after the method lookups.
			var methodWaitProperty = type.GetProperty("WaitAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, typeof(BehaveResult), new System.Type[]{}, null);
			if (methodWaitProperty != null)
			{
				if (methodWaitATF == null)
				{
					methodWaitATF = methodWaitProperty.GetGetMethod(true);
					effectiveProperty = true;
				}
				if (methodWaitARF == null)
				{
					// A WaitAction property without a setter leaves the reset phase unbound.
					methodWaitARF = methodWaitProperty.GetSetMethod(true);
					effectiveProperty = true;
				}
			}
			// Registers through the SetInitForward overload that matches the found signature,
			// under id 3.
			if (methodWaitAIF != null)
			{
				if (effectiveShort)
					SetInitForward(3, (TickForwardShort)System.Delegate.CreateDelegate(typeof(TickForwardShort), target, methodWaitAIF));
				else
					SetInitForward(3, (TickForward)System.Delegate.CreateDelegate(typeof(TickForward), target, methodWaitAIF));
			}
			// Tick binding for id 3, choosing property, short or full delegate type in that order.
			if (methodWaitATF != null)
			{
				if (effectiveProperty)
					SetTickForward(3, (TickForwardProperty)System.Delegate.CreateDelegate(typeof(TickForwardProperty), target, methodWaitATF));
				else if (effectiveShortTick)
					SetTickForward(3, (TickForwardShort)System.Delegate.CreateDelegate(typeof(TickForwardShort), target, methodWaitATF));
				else
					SetTickForward(3, (TickForward)System.Delegate.CreateDelegate(typeof(TickForward), target, methodWaitATF));
			}
			// Reset binding for id 3, with the same order of delegate types.
			if (methodWaitARF != null)
			{
				if (effectiveProperty)
					SetResetForward(3, (ResetForwardProperty)System.Delegate.CreateDelegate(typeof(ResetForwardProperty), target, methodWaitARF));
				else if (effectiveShortReset)
					SetResetForward(3, (ResetForwardShort)System.Delegate.CreateDelegate(typeof(ResetForwardShort), target, methodWaitARF));
				else
					SetResetForward(3, (ResetForward)System.Delegate.CreateDelegate(typeof(ResetForward), target, methodWaitARF));
			}
		}
		{
			// Id 4 binding from the Stop-named members, in the same order: full methods,
			// single-parameter methods, then the StopAction property.
			System.Boolean effectiveShort = false;
			System.Boolean effectiveShortTick = false;
			System.Boolean effectiveShortReset = false;
			System.Boolean effectiveProperty = false;
			var methodStopAIF = type.GetMethod("InitStopAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly | System.Reflection.BindingFlags.NonPublic, null, new System.Type[]{typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object)}, null);
			if (methodStopAIF != null && methodStopAIF.ReturnType != typeof(BehaveResult))
				methodStopAIF = null;
			var methodStopATF = type.GetMethod("TickStopAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly | System.Reflection.BindingFlags.NonPublic, null, new System.Type[]{typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object)}, null);
			if (methodStopATF != null && methodStopATF.ReturnType != typeof(BehaveResult))
				methodStopATF = null;
			var methodStopARF = type.GetMethod("ResetStopAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly | System.Reflection.BindingFlags.NonPublic, null, new System.Type[]{typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object)}, null);
			if (methodStopARF != null && methodStopARF.ReturnType != typeof(void))
				methodStopARF = null;
			// Short Init fallback for id 4.
			if (methodStopAIF == null)
			{
				methodStopAIF = type.GetMethod("InitStopAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly | System.Reflection.BindingFlags.NonPublic, null, new System.Type[]{typeof(Tree)}, null);
				if (methodStopAIF != null && methodStopAIF.ReturnType != typeof(BehaveResult))
					methodStopAIF = null;
				effectiveShort = (methodStopAIF != null);
			}
			if (methodStopATF == null)
			{
				methodStopATF = type.GetMethod("TickStopAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly | System.Reflection.BindingFlags.NonPublic, null, new System.Type[]{typeof(Tree)}, null);
				if (methodStopATF != null && methodStopATF.ReturnType != typeof(BehaveResult))
					methodStopATF = null;
				effectiveShortTick = (methodStopATF != null);
			}
			if (methodStopARF == null)
			{
				methodStopARF = type.GetMethod("ResetStopAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly | System.Reflection.BindingFlags.NonPublic, null, new System.Type[]{typeof(Tree)}, null);
				if (methodStopARF != null && methodStopARF.ReturnType != typeof(void))
					methodStopARF = null;
				effectiveShortReset = (methodStopARF != null);
			}
			// Property fallback for id 4; only phases still unbound take its accessors.
			var methodStopProperty = type.GetProperty("StopAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, typeof(BehaveResult), new System.Type[]{}, null);
			if (methodStopProperty != null)
			{
				if (methodStopATF == null)
				{
					methodStopATF = methodStopProperty.GetGetMethod(true);
					effectiveProperty = true;
				}
				if (methodStopARF == null)
				{
					methodStopARF = methodStopProperty.GetSetMethod(true);
					effectiveProperty = true;
				}
			}
			// Init registration for id 4.
			if (methodStopAIF != null)
			{
				if (effectiveShort)
					SetInitForward(4, (TickForwardShort)System.Delegate.CreateDelegate(typeof(TickForwardShort), target, methodStopAIF));
				else
					SetInitForward(4, (TickForward)System.Delegate.CreateDelegate(typeof(TickForward), target, methodStopAIF));
			}
			// Tick registration for id 4, typed by the flags.
			if (methodStopATF != null)
			{
				if (effectiveProperty)
					SetTickForward(4, (TickForwardProperty)System.Delegate.CreateDelegate(typeof(TickForwardProperty), target, methodStopATF));
				else if (effectiveShortTick)
					SetTickForward(4, (TickForwardShort)System.Delegate.CreateDelegate(typeof(TickForwardShort), target, methodStopATF));
				else
					SetTickForward(4, (TickForward)System.Delegate.CreateDelegate(typeof(TickForward), target, methodStopATF));
			}
			// Reset registration for id 4.
			if (methodStopARF != null)
			{
				if (effectiveProperty)
					SetResetForward(4, (ResetForwardProperty)System.Delegate.CreateDelegate(typeof(ResetForwardProperty), target, methodStopARF));
				else if (effectiveShortReset)
					SetResetForward(4, (ResetForwardShort)System.Delegate.CreateDelegate(typeof(ResetForwardShort), target, methodStopARF));
				else
					SetResetForward(4, (ResetForward)System.Delegate.CreateDelegate(typeof(ResetForward), target, methodStopARF));
			}
		}
		{
			// Id 9 binding from the Destroy-named members, with the same lookup order and fresh
			// flags.
			System.Boolean effectiveShort = false;
			System.Boolean effectiveShortTick = false;
			System.Boolean effectiveShortReset = false;
			System.Boolean effectiveProperty = false;
			var methodDestroyAIF = type.GetMethod("InitDestroyAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly | System.Reflection.BindingFlags.NonPublic, null, new System.Type[]{typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object)}, null);
			if (methodDestroyAIF != null && methodDestroyAIF.ReturnType != typeof(BehaveResult))
				methodDestroyAIF = null;
			var methodDestroyATF = type.GetMethod("TickDestroyAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly | System.Reflection.BindingFlags.NonPublic, null, new System.Type[]{typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object)}, null);
			if (methodDestroyATF != null && methodDestroyATF.ReturnType != typeof(BehaveResult))
				methodDestroyATF = null;
			var methodDestroyARF = type.GetMethod("ResetDestroyAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly | System.Reflection.BindingFlags.NonPublic, null, new System.Type[]{typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object)}, null);
			if (methodDestroyARF != null && methodDestroyARF.ReturnType != typeof(void))
				methodDestroyARF = null;
			// Short Init fallback for id 9.
			if (methodDestroyAIF == null)
			{
				methodDestroyAIF = type.GetMethod("InitDestroyAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly | System.Reflection.BindingFlags.NonPublic, null, new System.Type[]{typeof(Tree)}, null);
				if (methodDestroyAIF != null && methodDestroyAIF.ReturnType != typeof(BehaveResult))
					methodDestroyAIF = null;
				effectiveShort = (methodDestroyAIF != null);
			}
			if (methodDestroyATF == null)
			{
				methodDestroyATF = type.GetMethod("TickDestroyAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly | System.Reflection.BindingFlags.NonPublic, null, new System.Type[]{typeof(Tree)}, null);
				if (methodDestroyATF != null && methodDestroyATF.ReturnType != typeof(BehaveResult))
					methodDestroyATF = null;
				effectiveShortTick = (methodDestroyATF != null);
			}
			if (methodDestroyARF == null)
			{
				methodDestroyARF = type.GetMethod("ResetDestroyAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly | System.Reflection.BindingFlags.NonPublic, null, new System.Type[]{typeof(Tree)}, null);
				if (methodDestroyARF != null && methodDestroyARF.ReturnType != typeof(void))
					methodDestroyARF = null;
				effectiveShortReset = (methodDestroyARF != null);
			}
			// Property fallback for id 9.
			var methodDestroyProperty = type.GetProperty("DestroyAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, typeof(BehaveResult), new System.Type[]{}, null);
			if (methodDestroyProperty != null)
			{
				if (methodDestroyATF == null)
				{
					methodDestroyATF = methodDestroyProperty.GetGetMethod(true);
					effectiveProperty = true;
				}
				if (methodDestroyARF == null)
				{
					methodDestroyARF = methodDestroyProperty.GetSetMethod(true);
					effectiveProperty = true;
				}
			}
			// Init registration for id 9.
			if (methodDestroyAIF != null)
			{
				if (effectiveShort)
					SetInitForward(9, (TickForwardShort)System.Delegate.CreateDelegate(typeof(TickForwardShort), target, methodDestroyAIF));
				else
					SetInitForward(9, (TickForward)System.Delegate.CreateDelegate(typeof(TickForward), target, methodDestroyAIF));
			}
			// Tick registration for id 9.
			if (methodDestroyATF != null)
			{
				if (effectiveProperty)
					SetTickForward(9, (TickForwardProperty)System.Delegate.CreateDelegate(typeof(TickForwardProperty), target, methodDestroyATF));
				else if (effectiveShortTick)
					SetTickForward(9, (TickForwardShort)System.Delegate.CreateDelegate(typeof(TickForwardShort), target, methodDestroyATF));
				else
					SetTickForward(9, (TickForward)System.Delegate.CreateDelegate(typeof(TickForward), target, methodDestroyATF));
			}
			// Reset registration for id 9.
			if (methodDestroyARF != null)
			{
				if (effectiveProperty)
					SetResetForward(9, (ResetForwardProperty)System.Delegate.CreateDelegate(typeof(ResetForwardProperty), target, methodDestroyARF));
				else if (effectiveShortReset)
					SetResetForward(9, (ResetForwardShort)System.Delegate.CreateDelegate(typeof(ResetForwardShort), target, methodDestroyARF));
				else
					SetResetForward(9, (ResetForward)System.Delegate.CreateDelegate(typeof(ResetForward), target, methodDestroyARF));
			}
		}
		{
			// Id 10 binding from the NotifyDeath-named members.
			System.Boolean effectiveShort = false;
			System.Boolean effectiveShortTick = false;
			System.Boolean effectiveShortReset = false;
			System.Boolean effectiveProperty = false;
			var methodNotifyDeathAIF = type.GetMethod("InitNotifyDeathAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly | System.Reflection.BindingFlags.NonPublic, null, new System.Type[]{typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object)}, null);
			if (methodNotifyDeathAIF != null && methodNotifyDeathAIF.ReturnType != typeof(BehaveResult))
				methodNotifyDeathAIF = null;
			var methodNotifyDeathATF = type.GetMethod("TickNotifyDeathAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly | System.Reflection.BindingFlags.NonPublic, null, new System.Type[]{typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object)}, null);
			if (methodNotifyDeathATF != null && methodNotifyDeathATF.ReturnType != typeof(BehaveResult))
				methodNotifyDeathATF = null;
			var methodNotifyDeathARF = type.GetMethod("ResetNotifyDeathAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly | System.Reflection.BindingFlags.NonPublic, null, new System.Type[]{typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object)}, null);
			if (methodNotifyDeathARF != null && methodNotifyDeathARF.ReturnType != typeof(void))
				methodNotifyDeathARF = null;
			// Short Init fallback for id 10.
			if (methodNotifyDeathAIF == null)
			{
				methodNotifyDeathAIF = type.GetMethod("InitNotifyDeathAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly | System.Reflection.BindingFlags.NonPublic, null, new System.Type[]{typeof(Tree)}, null);
				if (methodNotifyDeathAIF != null && methodNotifyDeathAIF.ReturnType != typeof(BehaveResult))
					methodNotifyDeathAIF = null;
				effectiveShort = (methodNotifyDeathAIF != null);
			}
			if (methodNotifyDeathATF == null)
			{
				methodNotifyDeathATF = type.GetMethod("TickNotifyDeathAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly | System.Reflection.BindingFlags.NonPublic, null, new System.Type[]{typeof(Tree)}, null);
				if (methodNotifyDeathATF != null && methodNotifyDeathATF.ReturnType != typeof(BehaveResult))
					methodNotifyDeathATF = null;
				effectiveShortTick = (methodNotifyDeathATF != null);
			}
			if (methodNotifyDeathARF == null)
			{
				methodNotifyDeathARF = type.GetMethod("ResetNotifyDeathAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly | System.Reflection.BindingFlags.NonPublic, null, new System.Type[]{typeof(Tree)}, null);
				if (methodNotifyDeathARF != null && methodNotifyDeathARF.ReturnType != typeof(void))
					methodNotifyDeathARF = null;
				effectiveShortReset = (methodNotifyDeathARF != null);
			}
			// Property fallback for id 10.
			var methodNotifyDeathProperty = type.GetProperty("NotifyDeathAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, typeof(BehaveResult), new System.Type[]{}, null);
			if (methodNotifyDeathProperty != null)
			{
				if (methodNotifyDeathATF == null)
				{
					methodNotifyDeathATF = methodNotifyDeathProperty.GetGetMethod(true);
					effectiveProperty = true;
				}
				if (methodNotifyDeathARF == null)
				{
					methodNotifyDeathARF = methodNotifyDeathProperty.GetSetMethod(true);
					effectiveProperty = true;
				}
			}
			// Init registration for id 10.
			if (methodNotifyDeathAIF != null)
			{
				if (effectiveShort)
					SetInitForward(10, (TickForwardShort)System.Delegate.CreateDelegate(typeof(TickForwardShort), target, methodNotifyDeathAIF));
				else
					SetInitForward(10, (TickForward)System.Delegate.CreateDelegate(typeof(TickForward), target, methodNotifyDeathAIF));
			}
			// Tick registration for id 10.
			if (methodNotifyDeathATF != null)
			{
				if (effectiveProperty)
					SetTickForward(10, (TickForwardProperty)System.Delegate.CreateDelegate(typeof(TickForwardProperty), target, methodNotifyDeathATF));
				else if (effectiveShortTick)
					SetTickForward(10, (TickForwardShort)System.Delegate.CreateDelegate(typeof(TickForwardShort), target, methodNotifyDeathATF));
				else
					SetTickForward(10, (TickForward)System.Delegate.CreateDelegate(typeof(TickForward), target, methodNotifyDeathATF));
			}
			// Reset registration for id 10.
			if (methodNotifyDeathARF != null)
			{
				if (effectiveProperty)
					SetResetForward(10, (ResetForwardProperty)System.Delegate.CreateDelegate(typeof(ResetForwardProperty), target, methodNotifyDeathARF));
				else if (effectiveShortReset)
					SetResetForward(10, (ResetForwardShort)System.Delegate.CreateDelegate(typeof(ResetForwardShort), target, methodNotifyDeathARF));
				else
					SetResetForward(10, (ResetForward)System.Delegate.CreateDelegate(typeof(ResetForward), target, methodNotifyDeathARF));
			}
		}
		{
			// Id 11 binding from the AdjustExperience-named members.
			System.Boolean effectiveShort = false;
			System.Boolean effectiveShortTick = false;
			System.Boolean effectiveShortReset = false;
			System.Boolean effectiveProperty = false;
			var methodAdjustExperienceAIF = type.GetMethod("InitAdjustExperienceAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly | System.Reflection.BindingFlags.NonPublic, null, new System.Type[]{typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object)}, null);
			if (methodAdjustExperienceAIF != null && methodAdjustExperienceAIF.ReturnType != typeof(BehaveResult))
				methodAdjustExperienceAIF = null;
			var methodAdjustExperienceATF = type.GetMethod("TickAdjustExperienceAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly | System.Reflection.BindingFlags.NonPublic, null, new System.Type[]{typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object)}, null);
			if (methodAdjustExperienceATF != null && methodAdjustExperienceATF.ReturnType != typeof(BehaveResult))
				methodAdjustExperienceATF = null;
			var methodAdjustExperienceARF = type.GetMethod("ResetAdjustExperienceAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly | System.Reflection.BindingFlags.NonPublic, null, new System.Type[]{typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object)}, null);
			if (methodAdjustExperienceARF != null && methodAdjustExperienceARF.ReturnType != typeof(void))
				methodAdjustExperienceARF = null;
			// Short Init fallback for id 11.
			if (methodAdjustExperienceAIF == null)
			{
				methodAdjustExperienceAIF = type.GetMethod("InitAdjustExperienceAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly | System.Reflection.BindingFlags.NonPublic, null, new System.Type[]{typeof(Tree)}, null);
				if (methodAdjustExperienceAIF != null && methodAdjustExperienceAIF.ReturnType != typeof(BehaveResult))
					methodAdjustExperienceAIF = null;
				effectiveShort = (methodAdjustExperienceAIF != null);
			}
			if (methodAdjustExperienceATF == null)
			{
				methodAdjustExperienceATF = type.GetMethod("TickAdjustExperienceAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly | System.Reflection.BindingFlags.NonPublic, null, new System.Type[]{typeof(Tree)}, null);
				if (methodAdjustExperienceATF != null && methodAdjustExperienceATF.ReturnType != typeof(BehaveResult))
					methodAdjustExperienceATF = null;
				effectiveShortTick = (methodAdjustExperienceATF != null);
			}
			if (methodAdjustExperienceARF == null)
			{
				methodAdjustExperienceARF = type.GetMethod("ResetAdjustExperienceAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly | System.Reflection.BindingFlags.NonPublic, null, new System.Type[]{typeof(Tree)}, null);
				if (methodAdjustExperienceARF != null && methodAdjustExperienceARF.ReturnType != typeof(void))
					methodAdjustExperienceARF = null;
				effectiveShortReset = (methodAdjustExperienceARF != null);
			}
			// Property fallback for id 11.
			var methodAdjustExperienceProperty = type.GetProperty("AdjustExperienceAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, typeof(BehaveResult), new System.Type[]{}, null);
			if (methodAdjustExperienceProperty != null)
			{
				if (methodAdjustExperienceATF == null)
				{
					methodAdjustExperienceATF = methodAdjustExperienceProperty.GetGetMethod(true);
					effectiveProperty = true;
				}
				if (methodAdjustExperienceARF == null)
				{
					methodAdjustExperienceARF = methodAdjustExperienceProperty.GetSetMethod(true);
					effectiveProperty = true;
				}
			}
			// Init registration for id 11.
			if (methodAdjustExperienceAIF != null)
			{
				if (effectiveShort)
					SetInitForward(11, (TickForwardShort)System.Delegate.CreateDelegate(typeof(TickForwardShort), target, methodAdjustExperienceAIF));
				else
					SetInitForward(11, (TickForward)System.Delegate.CreateDelegate(typeof(TickForward), target, methodAdjustExperienceAIF));
			}
			// Tick registration for id 11.
			if (methodAdjustExperienceATF != null)
			{
				if (effectiveProperty)
					SetTickForward(11, (TickForwardProperty)System.Delegate.CreateDelegate(typeof(TickForwardProperty), target, methodAdjustExperienceATF));
				else if (effectiveShortTick)
					SetTickForward(11, (TickForwardShort)System.Delegate.CreateDelegate(typeof(TickForwardShort), target, methodAdjustExperienceATF));
				else
					SetTickForward(11, (TickForward)System.Delegate.CreateDelegate(typeof(TickForward), target, methodAdjustExperienceATF));
			}
			// Reset registration for id 11.
			if (methodAdjustExperienceARF != null)
			{
				if (effectiveProperty)
					SetResetForward(11, (ResetForwardProperty)System.Delegate.CreateDelegate(typeof(ResetForwardProperty), target, methodAdjustExperienceARF));
				else if (effectiveShortReset)
					SetResetForward(11, (ResetForwardShort)System.Delegate.CreateDelegate(typeof(ResetForwardShort), target, methodAdjustExperienceARF));
				else
					SetResetForward(11, (ResetForward)System.Delegate.CreateDelegate(typeof(ResetForward), target, methodAdjustExperienceARF));
			}
		}
		{
			// Id 12 binding from the DieEffect-named members.
			System.Boolean effectiveShort = false;
			System.Boolean effectiveShortTick = false;
			System.Boolean effectiveShortReset = false;
			System.Boolean effectiveProperty = false;
			var methodDieEffectAIF = type.GetMethod("InitDieEffectAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly | System.Reflection.BindingFlags.NonPublic, null, new System.Type[]{typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object)}, null);
			if (methodDieEffectAIF != null && methodDieEffectAIF.ReturnType != typeof(BehaveResult))
				methodDieEffectAIF = null;
			var methodDieEffectATF = type.GetMethod("TickDieEffectAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly | System.Reflection.BindingFlags.NonPublic, null, new System.Type[]{typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object)}, null);
			if (methodDieEffectATF != null && methodDieEffectATF.ReturnType != typeof(BehaveResult))
				methodDieEffectATF = null;
			var methodDieEffectARF = type.GetMethod("ResetDieEffectAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly | System.Reflection.BindingFlags.NonPublic, null, new System.Type[]{typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object)}, null);
			if (methodDieEffectARF != null && methodDieEffectARF.ReturnType != typeof(void))
				methodDieEffectARF = null;
			// Short Init fallback for id 12.
			if (methodDieEffectAIF == null)
			{
				methodDieEffectAIF = type.GetMethod("InitDieEffectAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly | System.Reflection.BindingFlags.NonPublic, null, new System.Type[]{typeof(Tree)}, null);
				if (methodDieEffectAIF != null && methodDieEffectAIF.ReturnType != typeof(BehaveResult))
					methodDieEffectAIF = null;
				effectiveShort = (methodDieEffectAIF != null);
			}
			if (methodDieEffectATF == null)
			{
				methodDieEffectATF = type.GetMethod("TickDieEffectAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly | System.Reflection.BindingFlags.NonPublic, null, new System.Type[]{typeof(Tree)}, null);
				if (methodDieEffectATF != null && methodDieEffectATF.ReturnType != typeof(BehaveResult))
					methodDieEffectATF = null;
				effectiveShortTick = (methodDieEffectATF != null);
			}
			if (methodDieEffectARF == null)
			{
				methodDieEffectARF = type.GetMethod("ResetDieEffectAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly | System.Reflection.BindingFlags.NonPublic, null, new System.Type[]{typeof(Tree)}, null);
				if (methodDieEffectARF != null && methodDieEffectARF.ReturnType != typeof(void))
					methodDieEffectARF = null;
				effectiveShortReset = (methodDieEffectARF != null);
			}
			// Property fallback for id 12.
			var methodDieEffectProperty = type.GetProperty("DieEffectAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, typeof(BehaveResult), new System.Type[]{}, null);
			if (methodDieEffectProperty != null)
			{
				if (methodDieEffectATF == null)
				{
					methodDieEffectATF = methodDieEffectProperty.GetGetMethod(true);
					effectiveProperty = true;
				}
				if (methodDieEffectARF == null)
				{
					methodDieEffectARF = methodDieEffectProperty.GetSetMethod(true);
					effectiveProperty = true;
				}
			}
			// Init registration for id 12.
			if (methodDieEffectAIF != null)
			{
				if (effectiveShort)
					SetInitForward(12, (TickForwardShort)System.Delegate.CreateDelegate(typeof(TickForwardShort), target, methodDieEffectAIF));
				else
					SetInitForward(12, (TickForward)System.Delegate.CreateDelegate(typeof(TickForward), target, methodDieEffectAIF));
			}
			// Tick registration for id 12.
			if (methodDieEffectATF != null)
			{
				if (effectiveProperty)
					SetTickForward(12, (TickForwardProperty)System.Delegate.CreateDelegate(typeof(TickForwardProperty), target, methodDieEffectATF));
				else if (effectiveShortTick)
					SetTickForward(12, (TickForwardShort)System.Delegate.CreateDelegate(typeof(TickForwardShort), target, methodDieEffectATF));
				else
					SetTickForward(12, (TickForward)System.Delegate.CreateDelegate(typeof(TickForward), target, methodDieEffectATF));
			}
			// Reset registration for id 12.
			if (methodDieEffectARF != null)
			{
				if (effectiveProperty)
					SetResetForward(12, (ResetForwardProperty)System.Delegate.CreateDelegate(typeof(ResetForwardProperty), target, methodDieEffectARF));
				else if (effectiveShortReset)
					SetResetForward(12, (ResetForwardShort)System.Delegate.CreateDelegate(typeof(ResetForwardShort), target, methodDieEffectARF));
				else
					SetResetForward(12, (ResetForward)System.Delegate.CreateDelegate(typeof(ResetForward), target, methodDieEffectARF));
			}
		}
		{
			// Id 2 binding from the WalkRandomDir-named members.
			System.Boolean effectiveShort = false;
			System.Boolean effectiveShortTick = false;
			System.Boolean effectiveShortReset = false;
			System.Boolean effectiveProperty = false;
			var methodWalkRandomDirAIF = type.GetMethod("InitWalkRandomDirAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly | System.Reflection.BindingFlags.NonPublic, null, new System.Type[]{typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object)}, null);
			if (methodWalkRandomDirAIF != null && methodWalkRandomDirAIF.ReturnType != typeof(BehaveResult))
				methodWalkRandomDirAIF = null;
			var methodWalkRandomDirATF = type.GetMethod("TickWalkRandomDirAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly | System.Reflection.BindingFlags.NonPublic, null, new System.Type[]{typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object)}, null);
			if (methodWalkRandomDirATF != null && methodWalkRandomDirATF.ReturnType != typeof(BehaveResult))
				methodWalkRandomDirATF = null;
			var methodWalkRandomDirARF = type.GetMethod("ResetWalkRandomDirAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly | System.Reflection.BindingFlags.NonPublic, null, new System.Type[]{typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object)}, null);
			if (methodWalkRandomDirARF != null && methodWalkRandomDirARF.ReturnType != typeof(void))
				methodWalkRandomDirARF = null;
			// Short Init fallback for id 2.
			if (methodWalkRandomDirAIF == null)
			{
				methodWalkRandomDirAIF = type.GetMethod("InitWalkRandomDirAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly | System.Reflection.BindingFlags.NonPublic, null, new System.Type[]{typeof(Tree)}, null);
				if (methodWalkRandomDirAIF != null && methodWalkRandomDirAIF.ReturnType != typeof(BehaveResult))
					methodWalkRandomDirAIF = null;
				effectiveShort = (methodWalkRandomDirAIF != null);
			}
			if (methodWalkRandomDirATF == null)
			{
				methodWalkRandomDirATF = type.GetMethod("TickWalkRandomDirAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly | System.Reflection.BindingFlags.NonPublic, null, new System.Type[]{typeof(Tree)}, null);
				if (methodWalkRandomDirATF != null && methodWalkRandomDirATF.ReturnType != typeof(BehaveResult))
					methodWalkRandomDirATF = null;
				effectiveShortTick = (methodWalkRandomDirATF != null);
			}
			if (methodWalkRandomDirARF == null)
			{
				methodWalkRandomDirARF = type.GetMethod("ResetWalkRandomDirAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly | System.Reflection.BindingFlags.NonPublic, null, new System.Type[]{typeof(Tree)}, null);
				if (methodWalkRandomDirARF != null && methodWalkRandomDirARF.ReturnType != typeof(void))
					methodWalkRandomDirARF = null;
				effectiveShortReset = (methodWalkRandomDirARF != null);
			}
			// Property fallback for id 2.
			var methodWalkRandomDirProperty = type.GetProperty("WalkRandomDirAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, typeof(BehaveResult), new System.Type[]{}, null);
			if (methodWalkRandomDirProperty != null)
			{
				if (methodWalkRandomDirATF == null)
				{
					methodWalkRandomDirATF = methodWalkRandomDirProperty.GetGetMethod(true);
					effectiveProperty = true;
				}
				if (methodWalkRandomDirARF == null)
				{
					methodWalkRandomDirARF = methodWalkRandomDirProperty.GetSetMethod(true);
					effectiveProperty = true;
				}
			}
			// Init registration for id 2.
			if (methodWalkRandomDirAIF != null)
			{
				if (effectiveShort)
					SetInitForward(2, (TickForwardShort)System.Delegate.CreateDelegate(typeof(TickForwardShort), target, methodWalkRandomDirAIF));
				else
					SetInitForward(2, (TickForward)System.Delegate.CreateDelegate(typeof(TickForward), target, methodWalkRandomDirAIF));
			}
			// Tick registration for id 2.
			if (methodWalkRandomDirATF != null)
			{
				if (effectiveProperty)
					SetTickForward(2, (TickForwardProperty)System.Delegate.CreateDelegate(typeof(TickForwardProperty), target, methodWalkRandomDirATF));
				else if (effectiveShortTick)
					SetTickForward(2, (TickForwardShort)System.Delegate.CreateDelegate(typeof(TickForwardShort), target, methodWalkRandomDirATF));
				else
					SetTickForward(2, (TickForward)System.Delegate.CreateDelegate(typeof(TickForward), target, methodWalkRandomDirATF));
			}
			// Reset registration for id 2.
			if (methodWalkRandomDirARF != null)
			{
				if (effectiveProperty)
					SetResetForward(2, (ResetForwardProperty)System.Delegate.CreateDelegate(typeof(ResetForwardProperty), target, methodWalkRandomDirARF));
				else if (effectiveShortReset)
					SetResetForward(2, (ResetForwardShort)System.Delegate.CreateDelegate(typeof(ResetForwardShort), target, methodWalkRandomDirARF));
				else
					SetResetForward(2, (ResetForward)System.Delegate.CreateDelegate(typeof(ResetForward), target, methodWalkRandomDirARF));
			}
		}
		{
			// Id 8 binding from the EvadePlayer-named members.
			System.Boolean effectiveShort = false;
			System.Boolean effectiveShortTick = false;
			System.Boolean effectiveShortReset = false;
			System.Boolean effectiveProperty = false;
			var methodEvadePlayerAIF = type.GetMethod("InitEvadePlayerAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly | System.Reflection.BindingFlags.NonPublic, null, new System.Type[]{typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object)}, null);
			if (methodEvadePlayerAIF != null && methodEvadePlayerAIF.ReturnType != typeof(BehaveResult))
				methodEvadePlayerAIF = null;
			var methodEvadePlayerATF = type.GetMethod("TickEvadePlayerAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly | System.Reflection.BindingFlags.NonPublic, null, new System.Type[]{typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object)}, null);
			if (methodEvadePlayerATF != null && methodEvadePlayerATF.ReturnType != typeof(BehaveResult))
				methodEvadePlayerATF = null;
			var methodEvadePlayerARF = type.GetMethod("ResetEvadePlayerAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly | System.Reflection.BindingFlags.NonPublic, null, new System.Type[]{typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object)}, null);
			if (methodEvadePlayerARF != null && methodEvadePlayerARF.ReturnType != typeof(void))
				methodEvadePlayerARF = null;
			// Short Init fallback for id 8.
			if (methodEvadePlayerAIF == null)
			{
				methodEvadePlayerAIF = type.GetMethod("InitEvadePlayerAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly | System.Reflection.BindingFlags.NonPublic, null, new System.Type[]{typeof(Tree)}, null);
				if (methodEvadePlayerAIF != null && methodEvadePlayerAIF.ReturnType != typeof(BehaveResult))
					methodEvadePlayerAIF = null;
				effectiveShort = (methodEvadePlayerAIF != null);
			}
			if (methodEvadePlayerATF == null)
			{
				methodEvadePlayerATF = type.GetMethod("TickEvadePlayerAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly | System.Reflection.BindingFlags.NonPublic, null, new System.Type[]{typeof(Tree)}, null);
				if (methodEvadePlayerATF != null && methodEvadePlayerATF.ReturnType != typeof(BehaveResult))
					methodEvadePlayerATF = null;
				effectiveShortTick = (methodEvadePlayerATF != null);
			}
			if (methodEvadePlayerARF == null)
			{
				methodEvadePlayerARF = type.GetMethod("ResetEvadePlayerAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly | System.Reflection.BindingFlags.NonPublic, null, new System.Type[]{typeof(Tree)}, null);
				if (methodEvadePlayerARF != null && methodEvadePlayerARF.ReturnType != typeof(void))
					methodEvadePlayerARF = null;
				effectiveShortReset = (methodEvadePlayerARF != null);
			}
			// Property fallback for id 8.
			var methodEvadePlayerProperty = type.GetProperty("EvadePlayerAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, typeof(BehaveResult), new System.Type[]{}, null);
			if (methodEvadePlayerProperty != null)
			{
				if (methodEvadePlayerATF == null)
				{
					methodEvadePlayerATF = methodEvadePlayerProperty.GetGetMethod(true);
					effectiveProperty = true;
				}
				if (methodEvadePlayerARF == null)
				{
					methodEvadePlayerARF = methodEvadePlayerProperty.GetSetMethod(true);
					effectiveProperty = true;
				}
			}
			// Init registration for id 8.
			if (methodEvadePlayerAIF != null)
			{
				if (effectiveShort)
					SetInitForward(8, (TickForwardShort)System.Delegate.CreateDelegate(typeof(TickForwardShort), target, methodEvadePlayerAIF));
				else
					SetInitForward(8, (TickForward)System.Delegate.CreateDelegate(typeof(TickForward), target, methodEvadePlayerAIF));
			}
			// Tick registration for id 8.
			if (methodEvadePlayerATF != null)
			{
				if (effectiveProperty)
					SetTickForward(8, (TickForwardProperty)System.Delegate.CreateDelegate(typeof(TickForwardProperty), target, methodEvadePlayerATF));
				else if (effectiveShortTick)
					SetTickForward(8, (TickForwardShort)System.Delegate.CreateDelegate(typeof(TickForwardShort), target, methodEvadePlayerATF));
				else
					SetTickForward(8, (TickForward)System.Delegate.CreateDelegate(typeof(TickForward), target, methodEvadePlayerATF));
			}
			// Reset registration for id 8.
			if (methodEvadePlayerARF != null)
			{
				if (effectiveProperty)
					SetResetForward(8, (ResetForwardProperty)System.Delegate.CreateDelegate(typeof(ResetForwardProperty), target, methodEvadePlayerARF));
				else if (effectiveShortReset)
					SetResetForward(8, (ResetForwardShort)System.Delegate.CreateDelegate(typeof(ResetForwardShort), target, methodEvadePlayerARF));
				else
					SetResetForward(8, (ResetForward)System.Delegate.CreateDelegate(typeof(ResetForward), target, methodEvadePlayerARF));
			}
		}
		{
			// Decorator id 15 binding. The method names end in Decorator instead of Action, and
			// the property is named DurationDecorator; the lookup order is unchanged.
			System.Boolean effectiveShort = false;
			System.Boolean effectiveShortTick = false;
			System.Boolean effectiveShortReset = false;
			System.Boolean effectiveProperty = false;
			var methodDurationDecoratorAIF = type.GetMethod("InitDurationDecorator", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly | System.Reflection.BindingFlags.NonPublic, null, new System.Type[]{typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object)}, null);
			if (methodDurationDecoratorAIF != null && methodDurationDecoratorAIF.ReturnType != typeof(BehaveResult))
				methodDurationDecoratorAIF = null;
			var methodDurationDecoratorATF = type.GetMethod("TickDurationDecorator", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly | System.Reflection.BindingFlags.NonPublic, null, new System.Type[]{typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object)}, null);
			if (methodDurationDecoratorATF != null && methodDurationDecoratorATF.ReturnType != typeof(BehaveResult))
				methodDurationDecoratorATF = null;
			var methodDurationDecoratorARF = type.GetMethod("ResetDurationDecorator", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly | System.Reflection.BindingFlags.NonPublic, null, new System.Type[]{typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object)}, null);
			if (methodDurationDecoratorARF != null && methodDurationDecoratorARF.ReturnType != typeof(void))
				methodDurationDecoratorARF = null;
			// Short Init fallback for id 15.
			if (methodDurationDecoratorAIF == null)
			{
				methodDurationDecoratorAIF = type.GetMethod("InitDurationDecorator", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly | System.Reflection.BindingFlags.NonPublic, null, new System.Type[]{typeof(Tree)}, null);
				if (methodDurationDecoratorAIF != null && methodDurationDecoratorAIF.ReturnType != typeof(BehaveResult))
					methodDurationDecoratorAIF = null;
				effectiveShort = (methodDurationDecoratorAIF != null);
			}
			if (methodDurationDecoratorATF == null)
			{
				methodDurationDecoratorATF = type.GetMethod("TickDurationDecorator", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly | System.Reflection.BindingFlags.NonPublic, null, new System.Type[]{typeof(Tree)}, null);
				if (methodDurationDecoratorATF != null && methodDurationDecoratorATF.ReturnType != typeof(BehaveResult))
					methodDurationDecoratorATF = null;
				effectiveShortTick = (methodDurationDecoratorATF != null);
			}
			if (methodDurationDecoratorARF == null)
			{
				methodDurationDecoratorARF = type.GetMethod("ResetDurationDecorator", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly | System.Reflection.BindingFlags.NonPublic, null, new System.Type[]{typeof(Tree)}, null);
				if (methodDurationDecoratorARF != null && methodDurationDecoratorARF.ReturnType != typeof(void))
					methodDurationDecoratorARF = null;
				effectiveShortReset = (methodDurationDecoratorARF != null);
			}
			// Property fallback for id 15.
			var methodDurationDecoratorProperty = type.GetProperty("DurationDecorator", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, typeof(BehaveResult), new System.Type[]{}, null);
			if (methodDurationDecoratorProperty != null)
			{
				if (methodDurationDecoratorATF == null)
				{
					methodDurationDecoratorATF = methodDurationDecoratorProperty.GetGetMethod(true);
					effectiveProperty = true;
				}
				if (methodDurationDecoratorARF == null)
				{
					methodDurationDecoratorARF = methodDurationDecoratorProperty.GetSetMethod(true);
					effectiveProperty = true;
				}
			}
			// Init registration for id 15.
			if (methodDurationDecoratorAIF != null)
			{
				if (effectiveShort)
					SetInitForward(15, (TickForwardShort)System.Delegate.CreateDelegate(typeof(TickForwardShort), target, methodDurationDecoratorAIF));
				else
					SetInitForward(15, (TickForward)System.Delegate.CreateDelegate(typeof(TickForward), target, methodDurationDecoratorAIF));
			}
			// Tick registration for id 15.
			if (methodDurationDecoratorATF != null)
			{
				if (effectiveProperty)
					SetTickForward(15, (TickForwardProperty)System.Delegate.CreateDelegate(typeof(TickForwardProperty), target, methodDurationDecoratorATF));
				else if (effectiveShortTick)
					SetTickForward(15, (TickForwardShort)System.Delegate.CreateDelegate(typeof(TickForwardShort), target, methodDurationDecoratorATF));
				else
					SetTickForward(15, (TickForward)System.Delegate.CreateDelegate(typeof(TickForward), target, methodDurationDecoratorATF));
			}
			// Reset registration for id 15.
			if (methodDurationDecoratorARF != null)
			{
				if (effectiveProperty)
					SetResetForward(15, (ResetForwardProperty)System.Delegate.CreateDelegate(typeof(ResetForwardProperty), target, methodDurationDecoratorARF));
				else if (effectiveShortReset)
					SetResetForward(15, (ResetForwardShort)System.Delegate.CreateDelegate(typeof(ResetForwardShort), target, methodDurationDecoratorARF));
				else
					SetResetForward(15, (ResetForward)System.Delegate.CreateDelegate(typeof(ResetForward), target, methodDurationDecoratorARF));
			}
		}
		{
			// Decorator id 16 binding from the WhileAlive-named decorator members. These are the
			// handlers the root decorator node Tick6 ends up calling.
			System.Boolean effectiveShort = false;
			System.Boolean effectiveShortTick = false;
			System.Boolean effectiveShortReset = false;
			System.Boolean effectiveProperty = false;
			var methodWhileAliveDecoratorAIF = type.GetMethod("InitWhileAliveDecorator", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly | System.Reflection.BindingFlags.NonPublic, null, new System.Type[]{typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object)}, null);
			if (methodWhileAliveDecoratorAIF != null && methodWhileAliveDecoratorAIF.ReturnType != typeof(BehaveResult))
				methodWhileAliveDecoratorAIF = null;
			var methodWhileAliveDecoratorATF = type.GetMethod("TickWhileAliveDecorator", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly | System.Reflection.BindingFlags.NonPublic, null, new System.Type[]{typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object)}, null);
			if (methodWhileAliveDecoratorATF != null && methodWhileAliveDecoratorATF.ReturnType != typeof(BehaveResult))
				methodWhileAliveDecoratorATF = null;
			var methodWhileAliveDecoratorARF = type.GetMethod("ResetWhileAliveDecorator", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly | System.Reflection.BindingFlags.NonPublic, null, new System.Type[]{typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object)}, null);
			if (methodWhileAliveDecoratorARF != null && methodWhileAliveDecoratorARF.ReturnType != typeof(void))
				methodWhileAliveDecoratorARF = null;
			// Short Init fallback for id 16.
			if (methodWhileAliveDecoratorAIF == null)
			{
				methodWhileAliveDecoratorAIF = type.GetMethod("InitWhileAliveDecorator", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly | System.Reflection.BindingFlags.NonPublic, null, new System.Type[]{typeof(Tree)}, null);
				if (methodWhileAliveDecoratorAIF != null && methodWhileAliveDecoratorAIF.ReturnType != typeof(BehaveResult))
					methodWhileAliveDecoratorAIF = null;
				effectiveShort = (methodWhileAliveDecoratorAIF != null);
			}
			if (methodWhileAliveDecoratorATF == null)
			{
				methodWhileAliveDecoratorATF = type.GetMethod("TickWhileAliveDecorator", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly | System.Reflection.BindingFlags.NonPublic, null, new System.Type[]{typeof(Tree)}, null);
				if (methodWhileAliveDecoratorATF != null && methodWhileAliveDecoratorATF.ReturnType != typeof(BehaveResult))
					methodWhileAliveDecoratorATF = null;
				effectiveShortTick = (methodWhileAliveDecoratorATF != null);
			}
			if (methodWhileAliveDecoratorARF == null)
			{
				methodWhileAliveDecoratorARF = type.GetMethod("ResetWhileAliveDecorator", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly | System.Reflection.BindingFlags.NonPublic, null, new System.Type[]{typeof(Tree)}, null);
				if (methodWhileAliveDecoratorARF != null && methodWhileAliveDecoratorARF.ReturnType != typeof(void))
					methodWhileAliveDecoratorARF = null;
				effectiveShortReset = (methodWhileAliveDecoratorARF != null);
			}
			// Property fallback for id 16.
			var methodWhileAliveDecoratorProperty = type.GetProperty("WhileAliveDecorator", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, typeof(BehaveResult), new System.Type[]{}, null);
			if (methodWhileAliveDecoratorProperty != null)
			{
				if (methodWhileAliveDecoratorATF == null)
				{
					methodWhileAliveDecoratorATF = methodWhileAliveDecoratorProperty.GetGetMethod(true);
					effectiveProperty = true;
				}
				if (methodWhileAliveDecoratorARF == null)
				{
					methodWhileAliveDecoratorARF = methodWhileAliveDecoratorProperty.GetSetMethod(true);
					effectiveProperty = true;
				}
			}
			// Init registration for id 16.
			if (methodWhileAliveDecoratorAIF != null)
			{
				if (effectiveShort)
					SetInitForward(16, (TickForwardShort)System.Delegate.CreateDelegate(typeof(TickForwardShort), target, methodWhileAliveDecoratorAIF));
				else
					SetInitForward(16, (TickForward)System.Delegate.CreateDelegate(typeof(TickForward), target, methodWhileAliveDecoratorAIF));
			}
			// Tick registration for id 16.
			if (methodWhileAliveDecoratorATF != null)
			{
				if (effectiveProperty)
					SetTickForward(16, (TickForwardProperty)System.Delegate.CreateDelegate(typeof(TickForwardProperty), target, methodWhileAliveDecoratorATF));
				else if (effectiveShortTick)
					SetTickForward(16, (TickForwardShort)System.Delegate.CreateDelegate(typeof(TickForwardShort), target, methodWhileAliveDecoratorATF));
				else
					SetTickForward(16, (TickForward)System.Delegate.CreateDelegate(typeof(TickForward), target, methodWhileAliveDecoratorATF));
			}
			// Reset registration for id 16.
			if (methodWhileAliveDecoratorARF != null)
			{
				if (effectiveProperty)
					SetResetForward(16, (ResetForwardProperty)System.Delegate.CreateDelegate(typeof(ResetForwardProperty), target, methodWhileAliveDecoratorARF));
				else if (effectiveShortReset)
					SetResetForward(16, (ResetForwardShort)System.Delegate.CreateDelegate(typeof(ResetForwardShort), target, methodWhileAliveDecoratorARF));
				else
					SetResetForward(16, (ResetForward)System.Delegate.CreateDelegate(typeof(ResetForward), target, methodWhileAliveDecoratorARF));
			}
		}
		{
			// Decorator id 17 binding from the WhilePlayerNotInRange-named members, used by Tick7.
			System.Boolean effectiveShort = false;
			System.Boolean effectiveShortTick = false;
			System.Boolean effectiveShortReset = false;
			System.Boolean effectiveProperty = false;
			var methodWhilePlayerNotInRangeDecoratorAIF = type.GetMethod("InitWhilePlayerNotInRangeDecorator", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly | System.Reflection.BindingFlags.NonPublic, null, new System.Type[]{typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object)}, null);
			if (methodWhilePlayerNotInRangeDecoratorAIF != null && methodWhilePlayerNotInRangeDecoratorAIF.ReturnType != typeof(BehaveResult))
				methodWhilePlayerNotInRangeDecoratorAIF = null;
			var methodWhilePlayerNotInRangeDecoratorATF = type.GetMethod("TickWhilePlayerNotInRangeDecorator", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly | System.Reflection.BindingFlags.NonPublic, null, new System.Type[]{typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object)}, null);
			if (methodWhilePlayerNotInRangeDecoratorATF != null && methodWhilePlayerNotInRangeDecoratorATF.ReturnType != typeof(BehaveResult))
				methodWhilePlayerNotInRangeDecoratorATF = null;
			var methodWhilePlayerNotInRangeDecoratorARF = type.GetMethod("ResetWhilePlayerNotInRangeDecorator", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly | System.Reflection.BindingFlags.NonPublic, null, new System.Type[]{typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object)}, null);
			if (methodWhilePlayerNotInRangeDecoratorARF != null && methodWhilePlayerNotInRangeDecoratorARF.ReturnType != typeof(void))
				methodWhilePlayerNotInRangeDecoratorARF = null;
			// Short Init fallback for id 17.
			if (methodWhilePlayerNotInRangeDecoratorAIF == null)
			{
				methodWhilePlayerNotInRangeDecoratorAIF = type.GetMethod("InitWhilePlayerNotInRangeDecorator", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly | System.Reflection.BindingFlags.NonPublic, null, new System.Type[]{typeof(Tree)}, null);
				if (methodWhilePlayerNotInRangeDecoratorAIF != null && methodWhilePlayerNotInRangeDecoratorAIF.ReturnType != typeof(BehaveResult))
					methodWhilePlayerNotInRangeDecoratorAIF = null;
				effectiveShort = (methodWhilePlayerNotInRangeDecoratorAIF != null);
			}
			if (methodWhilePlayerNotInRangeDecoratorATF == null)
			{
				methodWhilePlayerNotInRangeDecoratorATF = type.GetMethod("TickWhilePlayerNotInRangeDecorator", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly | System.Reflection.BindingFlags.NonPublic, null, new System.Type[]{typeof(Tree)}, null);
				if (methodWhilePlayerNotInRangeDecoratorATF != null && methodWhilePlayerNotInRangeDecoratorATF.ReturnType != typeof(BehaveResult))
					methodWhilePlayerNotInRangeDecoratorATF = null;
				effectiveShortTick = (methodWhilePlayerNotInRangeDecoratorATF != null);
			}
			if (methodWhilePlayerNotInRangeDecoratorARF == null)
			{
				methodWhilePlayerNotInRangeDecoratorARF = type.GetMethod("ResetWhilePlayerNotInRangeDecorator", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly | System.Reflection.BindingFlags.NonPublic, null, new System.Type[]{typeof(Tree)}, null);
				if (methodWhilePlayerNotInRangeDecoratorARF != null && methodWhilePlayerNotInRangeDecoratorARF.ReturnType != typeof(void))
					methodWhilePlayerNotInRangeDecoratorARF = null;
				effectiveShortReset = (methodWhilePlayerNotInRangeDecoratorARF != null);
			}
			// Property fallback for id 17.
			var methodWhilePlayerNotInRangeDecoratorProperty = type.GetProperty("WhilePlayerNotInRangeDecorator", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, typeof(BehaveResult), new System.Type[]{}, null);
			if (methodWhilePlayerNotInRangeDecoratorProperty != null)
			{
				if (methodWhilePlayerNotInRangeDecoratorATF == null)
				{
					methodWhilePlayerNotInRangeDecoratorATF = methodWhilePlayerNotInRangeDecoratorProperty.GetGetMethod(true);
					effectiveProperty = true;
				}
				if (methodWhilePlayerNotInRangeDecoratorARF == null)
				{
					methodWhilePlayerNotInRangeDecoratorARF = methodWhilePlayerNotInRangeDecoratorProperty.GetSetMethod(true);
					effectiveProperty = true;
				}
			}
			// Init registration for id 17.
			if (methodWhilePlayerNotInRangeDecoratorAIF != null)
			{
				if (effectiveShort)
					SetInitForward(17, (TickForwardShort)System.Delegate.CreateDelegate(typeof(TickForwardShort), target, methodWhilePlayerNotInRangeDecoratorAIF));
				else
					SetInitForward(17, (TickForward)System.Delegate.CreateDelegate(typeof(TickForward), target, methodWhilePlayerNotInRangeDecoratorAIF));
			}
			// Tick registration for id 17.
			if (methodWhilePlayerNotInRangeDecoratorATF != null)
			{
				if (effectiveProperty)
					SetTickForward(17, (TickForwardProperty)System.Delegate.CreateDelegate(typeof(TickForwardProperty), target, methodWhilePlayerNotInRangeDecoratorATF));
				else if (effectiveShortTick)
					SetTickForward(17, (TickForwardShort)System.Delegate.CreateDelegate(typeof(TickForwardShort), target, methodWhilePlayerNotInRangeDecoratorATF));
				else
					SetTickForward(17, (TickForward)System.Delegate.CreateDelegate(typeof(TickForward), target, methodWhilePlayerNotInRangeDecoratorATF));
			}
			// Reset registration for id 17.
			if (methodWhilePlayerNotInRangeDecoratorARF != null)
			{
				if (effectiveProperty)
					SetResetForward(17, (ResetForwardProperty)System.Delegate.CreateDelegate(typeof(ResetForwardProperty), target, methodWhilePlayerNotInRangeDecoratorARF));
				else if (effectiveShortReset)
					SetResetForward(17, (ResetForwardShort)System.Delegate.CreateDelegate(typeof(ResetForwardShort), target, methodWhilePlayerNotInRangeDecoratorARF));
				else
					SetResetForward(17, (ResetForward)System.Delegate.CreateDelegate(typeof(ResetForward), target, methodWhilePlayerNotInRangeDecoratorARF));
			}
		}
		{
			// Decorator id 18 binding from the WhilePlayerInRange-named members, used by Tick8.
			System.Boolean effectiveShort = false;
			System.Boolean effectiveShortTick = false;
			System.Boolean effectiveShortReset = false;
			System.Boolean effectiveProperty = false;
			var methodWhilePlayerInRangeDecoratorAIF = type.GetMethod("InitWhilePlayerInRangeDecorator", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly | System.Reflection.BindingFlags.NonPublic, null, new System.Type[]{typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object)}, null);
			if (methodWhilePlayerInRangeDecoratorAIF != null && methodWhilePlayerInRangeDecoratorAIF.ReturnType != typeof(BehaveResult))
				methodWhilePlayerInRangeDecoratorAIF = null;
			var methodWhilePlayerInRangeDecoratorATF = type.GetMethod("TickWhilePlayerInRangeDecorator", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly | System.Reflection.BindingFlags.NonPublic, null, new System.Type[]{typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object)}, null);
			if (methodWhilePlayerInRangeDecoratorATF != null && methodWhilePlayerInRangeDecoratorATF.ReturnType != typeof(BehaveResult))
				methodWhilePlayerInRangeDecoratorATF = null;
			var methodWhilePlayerInRangeDecoratorARF = type.GetMethod("ResetWhilePlayerInRangeDecorator", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly | System.Reflection.BindingFlags.NonPublic, null, new System.Type[]{typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object)}, null);
			if (methodWhilePlayerInRangeDecoratorARF != null && methodWhilePlayerInRangeDecoratorARF.ReturnType != typeof(void))
				methodWhilePlayerInRangeDecoratorARF = null;
			// Short Init fallback for id 18.
			if (methodWhilePlayerInRangeDecoratorAIF == null)
			{
				methodWhilePlayerInRangeDecoratorAIF = type.GetMethod("InitWhilePlayerInRangeDecorator", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly | System.Reflection.BindingFlags.NonPublic, null, new System.Type[]{typeof(Tree)}, null);
				if (methodWhilePlayerInRangeDecoratorAIF != null && methodWhilePlayerInRangeDecoratorAIF.ReturnType != typeof(BehaveResult))
					methodWhilePlayerInRangeDecoratorAIF = null;
				effectiveShort = (methodWhilePlayerInRangeDecoratorAIF != null);
			}
			if (methodWhilePlayerInRangeDecoratorATF == null)
			{
				methodWhilePlayerInRangeDecoratorATF = type.GetMethod("TickWhilePlayerInRangeDecorator", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly | System.Reflection.BindingFlags.NonPublic, null, new System.Type[]{typeof(Tree)}, null);
				if (methodWhilePlayerInRangeDecoratorATF != null && methodWhilePlayerInRangeDecoratorATF.ReturnType != typeof(BehaveResult))
					methodWhilePlayerInRangeDecoratorATF = null;
				effectiveShortTick = (methodWhilePlayerInRangeDecoratorATF != null);
			}
			if (methodWhilePlayerInRangeDecoratorARF == null)
			{
				methodWhilePlayerInRangeDecoratorARF = type.GetMethod("ResetWhilePlayerInRangeDecorator", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly | System.Reflection.BindingFlags.NonPublic, null, new System.Type[]{typeof(Tree)}, null);
				if (methodWhilePlayerInRangeDecoratorARF != null && methodWhilePlayerInRangeDecoratorARF.ReturnType != typeof(void))
					methodWhilePlayerInRangeDecoratorARF = null;
				effectiveShortReset = (methodWhilePlayerInRangeDecoratorARF != null);
			}
			// Property fallback for id 18.
			var methodWhilePlayerInRangeDecoratorProperty = type.GetProperty("WhilePlayerInRangeDecorator", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, typeof(BehaveResult), new System.Type[]{}, null);
			if (methodWhilePlayerInRangeDecoratorProperty != null)
			{
				if (methodWhilePlayerInRangeDecoratorATF == null)
				{
					methodWhilePlayerInRangeDecoratorATF = methodWhilePlayerInRangeDecoratorProperty.GetGetMethod(true);
					effectiveProperty = true;
				}
				if (methodWhilePlayerInRangeDecoratorARF == null)
				{
					methodWhilePlayerInRangeDecoratorARF = methodWhilePlayerInRangeDecoratorProperty.GetSetMethod(true);
					effectiveProperty = true;
				}
			}
			// Init registration for id 18.
			if (methodWhilePlayerInRangeDecoratorAIF != null)
			{
				if (effectiveShort)
					SetInitForward(18, (TickForwardShort)System.Delegate.CreateDelegate(typeof(TickForwardShort), target, methodWhilePlayerInRangeDecoratorAIF));
				else
					SetInitForward(18, (TickForward)System.Delegate.CreateDelegate(typeof(TickForward), target, methodWhilePlayerInRangeDecoratorAIF));
			}
			// Tick registration for id 18.
			if (methodWhilePlayerInRangeDecoratorATF != null)
			{
				if (effectiveProperty)
					SetTickForward(18, (TickForwardProperty)System.Delegate.CreateDelegate(typeof(TickForwardProperty), target, methodWhilePlayerInRangeDecoratorATF));
				else if (effectiveShortTick)
					SetTickForward(18, (TickForwardShort)System.Delegate.CreateDelegate(typeof(TickForwardShort), target, methodWhilePlayerInRangeDecoratorATF));
				else
					SetTickForward(18, (TickForward)System.Delegate.CreateDelegate(typeof(TickForward), target, methodWhilePlayerInRangeDecoratorATF));
			}
			// Reset registration for id 18.
			if (methodWhilePlayerInRangeDecoratorARF != null)
			{
				if (effectiveProperty)
					SetResetForward(18, (ResetForwardProperty)System.Delegate.CreateDelegate(typeof(ResetForwardProperty), target, methodWhilePlayerInRangeDecoratorARF));
				else if (effectiveShortReset)
					SetResetForward(18, (ResetForwardShort)System.Delegate.CreateDelegate(typeof(ResetForwardShort), target, methodWhilePlayerInRangeDecoratorARF));
				else
					SetResetForward(18, (ResetForward)System.Delegate.CreateDelegate(typeof(ResetForward), target, methodWhilePlayerInRangeDecoratorARF));
			}
		}
		{
			// Decorator id 19 binding from the WhileHealth-named members, used by Tick10.
			System.Boolean effectiveShort = false;
			System.Boolean effectiveShortTick = false;
			System.Boolean effectiveShortReset = false;
			System.Boolean effectiveProperty = false;
			var methodWhileHealthDecoratorAIF = type.GetMethod("InitWhileHealthDecorator", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly | System.Reflection.BindingFlags.NonPublic, null, new System.Type[]{typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object)}, null);
			if (methodWhileHealthDecoratorAIF != null && methodWhileHealthDecoratorAIF.ReturnType != typeof(BehaveResult))
				methodWhileHealthDecoratorAIF = null;
			var methodWhileHealthDecoratorATF = type.GetMethod("TickWhileHealthDecorator", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly | System.Reflection.BindingFlags.NonPublic, null, new System.Type[]{typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object)}, null);
			if (methodWhileHealthDecoratorATF != null && methodWhileHealthDecoratorATF.ReturnType != typeof(BehaveResult))
				methodWhileHealthDecoratorATF = null;
			var methodWhileHealthDecoratorARF = type.GetMethod("ResetWhileHealthDecorator", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly | System.Reflection.BindingFlags.NonPublic, null, new System.Type[]{typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object)}, null);
			if (methodWhileHealthDecoratorARF != null && methodWhileHealthDecoratorARF.ReturnType != typeof(void))
				methodWhileHealthDecoratorARF = null;
			// Short Init fallback for id 19.
			if (methodWhileHealthDecoratorAIF == null)
			{
				methodWhileHealthDecoratorAIF = type.GetMethod("InitWhileHealthDecorator", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly | System.Reflection.BindingFlags.NonPublic, null, new System.Type[]{typeof(Tree)}, null);
				if (methodWhileHealthDecoratorAIF != null && methodWhileHealthDecoratorAIF.ReturnType != typeof(BehaveResult))
					methodWhileHealthDecoratorAIF = null;
				effectiveShort = (methodWhileHealthDecoratorAIF != null);
			}
			if (methodWhileHealthDecoratorATF == null)
			{
				methodWhileHealthDecoratorATF = type.GetMethod("TickWhileHealthDecorator", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly | System.Reflection.BindingFlags.NonPublic, null, new System.Type[]{typeof(Tree)}, null);
				if (methodWhileHealthDecoratorATF != null && methodWhileHealthDecoratorATF.ReturnType != typeof(BehaveResult))
					methodWhileHealthDecoratorATF = null;
				effectiveShortTick = (methodWhileHealthDecoratorATF != null);
			}
			if (methodWhileHealthDecoratorARF == null)
			{
				methodWhileHealthDecoratorARF = type.GetMethod("ResetWhileHealthDecorator", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly | System.Reflection.BindingFlags.NonPublic, null, new System.Type[]{typeof(Tree)}, null);
				if (methodWhileHealthDecoratorARF != null && methodWhileHealthDecoratorARF.ReturnType != typeof(void))
					methodWhileHealthDecoratorARF = null;
				effectiveShortReset = (methodWhileHealthDecoratorARF != null);
			}
			// Property fallback for id 19.
			var methodWhileHealthDecoratorProperty = type.GetProperty("WhileHealthDecorator", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, typeof(BehaveResult), new System.Type[]{}, null);
			if (methodWhileHealthDecoratorProperty != null)
			{
				if (methodWhileHealthDecoratorATF == null)
				{
					methodWhileHealthDecoratorATF = methodWhileHealthDecoratorProperty.GetGetMethod(true);
					effectiveProperty = true;
				}
				if (methodWhileHealthDecoratorARF == null)
				{
					methodWhileHealthDecoratorARF = methodWhileHealthDecoratorProperty.GetSetMethod(true);
					effectiveProperty = true;
				}
			}
			// Init registration for id 19.
			if (methodWhileHealthDecoratorAIF != null)
			{
				if (effectiveShort)
					SetInitForward(19, (TickForwardShort)System.Delegate.CreateDelegate(typeof(TickForwardShort), target, methodWhileHealthDecoratorAIF));
				else
					SetInitForward(19, (TickForward)System.Delegate.CreateDelegate(typeof(TickForward), target, methodWhileHealthDecoratorAIF));
			}
			// Tick registration for id 19.
			if (methodWhileHealthDecoratorATF != null)
			{
				if (effectiveProperty)
					SetTickForward(19, (TickForwardProperty)System.Delegate.CreateDelegate(typeof(TickForwardProperty), target, methodWhileHealthDecoratorATF));
				else if (effectiveShortTick)
					SetTickForward(19, (TickForwardShort)System.Delegate.CreateDelegate(typeof(TickForwardShort), target, methodWhileHealthDecoratorATF));
				else
					SetTickForward(19, (TickForward)System.Delegate.CreateDelegate(typeof(TickForward), target, methodWhileHealthDecoratorATF));
			}
			// Reset registration for id 19.
			if (methodWhileHealthDecoratorARF != null)
			{
				if (effectiveProperty)
					SetResetForward(19, (ResetForwardProperty)System.Delegate.CreateDelegate(typeof(ResetForwardProperty), target, methodWhileHealthDecoratorARF));
				else if (effectiveShortReset)
					SetResetForward(19, (ResetForwardShort)System.Delegate.CreateDelegate(typeof(ResetForwardShort), target, methodWhileHealthDecoratorARF));
				else
					SetResetForward(19, (ResetForward)System.Delegate.CreateDelegate(typeof(ResetForward), target, methodWhileHealthDecoratorARF));
			}
		}
		{
			// Decorator id 20 binding from the WhileNotHealth-named members, used by Tick11.
			System.Boolean effectiveShort = false;
			System.Boolean effectiveShortTick = false;
			System.Boolean effectiveShortReset = false;
			System.Boolean effectiveProperty = false;
			var methodWhileNotHealthDecoratorAIF = type.GetMethod("InitWhileNotHealthDecorator", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly | System.Reflection.BindingFlags.NonPublic, null, new System.Type[]{typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object)}, null);
			if (methodWhileNotHealthDecoratorAIF != null && methodWhileNotHealthDecoratorAIF.ReturnType != typeof(BehaveResult))
				methodWhileNotHealthDecoratorAIF = null;
			var methodWhileNotHealthDecoratorATF = type.GetMethod("TickWhileNotHealthDecorator", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly | System.Reflection.BindingFlags.NonPublic, null, new System.Type[]{typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object)}, null);
			if (methodWhileNotHealthDecoratorATF != null && methodWhileNotHealthDecoratorATF.ReturnType != typeof(BehaveResult))
				methodWhileNotHealthDecoratorATF = null;
			var methodWhileNotHealthDecoratorARF = type.GetMethod("ResetWhileNotHealthDecorator", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly | System.Reflection.BindingFlags.NonPublic, null, new System.Type[]{typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object)}, null);
			if (methodWhileNotHealthDecoratorARF != null && methodWhileNotHealthDecoratorARF.ReturnType != typeof(void))
				methodWhileNotHealthDecoratorARF = null;
			// Short Init fallback for id 20.
			if (methodWhileNotHealthDecoratorAIF == null)
			{
				methodWhileNotHealthDecoratorAIF = type.GetMethod("InitWhileNotHealthDecorator", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly | System.Reflection.BindingFlags.NonPublic, null, new System.Type[]{typeof(Tree)}, null);
				if (methodWhileNotHealthDecoratorAIF != null && methodWhileNotHealthDecoratorAIF.ReturnType != typeof(BehaveResult))
					methodWhileNotHealthDecoratorAIF = null;
				effectiveShort = (methodWhileNotHealthDecoratorAIF != null);
			}
			if (methodWhileNotHealthDecoratorATF == null)
			{
				methodWhileNotHealthDecoratorATF = type.GetMethod("TickWhileNotHealthDecorator", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly | System.Reflection.BindingFlags.NonPublic, null, new System.Type[]{typeof(Tree)}, null);
				if (methodWhileNotHealthDecoratorATF != null && methodWhileNotHealthDecoratorATF.ReturnType != typeof(BehaveResult))
					methodWhileNotHealthDecoratorATF = null;
				effectiveShortTick = (methodWhileNotHealthDecoratorATF != null);
			}
			if (methodWhileNotHealthDecoratorARF == null)
			{
				methodWhileNotHealthDecoratorARF = type.GetMethod("ResetWhileNotHealthDecorator", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly | System.Reflection.BindingFlags.NonPublic, null, new System.Type[]{typeof(Tree)}, null);
				if (methodWhileNotHealthDecoratorARF != null && methodWhileNotHealthDecoratorARF.ReturnType != typeof(void))
					methodWhileNotHealthDecoratorARF = null;
				effectiveShortReset = (methodWhileNotHealthDecoratorARF != null);
			}
			// Property fallback for id 20.
			var methodWhileNotHealthDecoratorProperty = type.GetProperty("WhileNotHealthDecorator", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, typeof(BehaveResult), new System.Type[]{}, null);
			if (methodWhileNotHealthDecoratorProperty != null)
			{
				if (methodWhileNotHealthDecoratorATF == null)
				{
					methodWhileNotHealthDecoratorATF = methodWhileNotHealthDecoratorProperty.GetGetMethod(true);
					effectiveProperty = true;
				}
				if (methodWhileNotHealthDecoratorARF == null)
				{
					methodWhileNotHealthDecoratorARF = methodWhileNotHealthDecoratorProperty.GetSetMethod(true);
					effectiveProperty = true;
				}
			}
			// Init registration for id 20.
			if (methodWhileNotHealthDecoratorAIF != null)
			{
				if (effectiveShort)
					SetInitForward(20, (TickForwardShort)System.Delegate.CreateDelegate(typeof(TickForwardShort), target, methodWhileNotHealthDecoratorAIF));
				else
					SetInitForward(20, (TickForward)System.Delegate.CreateDelegate(typeof(TickForward), target, methodWhileNotHealthDecoratorAIF));
			}
			// Tick registration for id 20.
			if (methodWhileNotHealthDecoratorATF != null)
			{
				if (effectiveProperty)
					SetTickForward(20, (TickForwardProperty)System.Delegate.CreateDelegate(typeof(TickForwardProperty), target, methodWhileNotHealthDecoratorATF));
				else if (effectiveShortTick)
					SetTickForward(20, (TickForwardShort)System.Delegate.CreateDelegate(typeof(TickForwardShort), target, methodWhileNotHealthDecoratorATF));
				else
					SetTickForward(20, (TickForward)System.Delegate.CreateDelegate(typeof(TickForward), target, methodWhileNotHealthDecoratorATF));
			}
			// Reset registration for id 20.
			if (methodWhileNotHealthDecoratorARF != null)
			{
				if (effectiveProperty)
					SetResetForward(20, (ResetForwardProperty)System.Delegate.CreateDelegate(typeof(ResetForwardProperty), target, methodWhileNotHealthDecoratorARF));
				else if (effectiveShortReset)
					SetResetForward(20, (ResetForwardShort)System.Delegate.CreateDelegate(typeof(ResetForwardShort), target, methodWhileNotHealthDecoratorARF));
				else
					SetResetForward(20, (ResetForward)System.Delegate.CreateDelegate(typeof(ResetForward), target, methodWhileNotHealthDecoratorARF));
			}
		}
	}

	#endregion Tree Operations
	
	#region Execution Flow
	/// <summary>
	/// idx0, idx2 and idx9 are the child positions of the three sequence nodes. Each rstN is set
	/// when node N ticks and cleared by ResetN, so a reset only does work, including calling reset
	/// handlers, for nodes that ran since the last reset.
	/// </summary>
	int idx0;
	bool rst0;
	bool rst1;
	int idx2;
	bool rst2;
	bool rst3;
	bool rst4;
	bool rst5;
	bool rst6;
	bool rst7;
	bool rst8;
	int idx9;
	bool rst9;
	bool rst10;
	bool rst11;

	/// <summary>
	/// Root sequence: child 0 is the decorator node Tick6 and child 1 is the sub-tree node Tick1.
	/// Only one child is ticked per call. For example, Tick6 succeeds, idx0 becomes 1 and Running
	/// is returned. On the next call Tick1 succeeds, idx0 reaches 2, the sequence resets and
	/// returns Success.
	/// </summary>
	BehaveResult Tick0(IAgent agent, Tree sender, object data)
	{
		// Marks the sequence as touched, so Reset0 will restart it even if it only ever returned
		// Running.
		rst0 = true;
		BehaveResult result;
		switch(idx0)
		{
			case 0:
				result = Tick6(agent, sender, data);
				break;
			case 1:
				result = Tick1(agent, sender, data);
				break;
			// An index past the last child counts as a finished sequence: reset and report
			// Success.
			default:
				Reset0(agent, sender, data);
				return BehaveResult.Success;
		}
		switch(result)
		{
			// The index moves on only on Success. The next child waits for the next call, which is
			// why this returns Running rather than ticking further.
			case BehaveResult.Success:
				idx0++;
				if (idx0 >= 2)
				{
					Reset0(agent, sender, data);
					return BehaveResult.Success;
				}
				return BehaveResult.Running;
			// Any child Failure fails the whole sequence and resets it, so the next Tick starts
			// again at Tick6.
			case BehaveResult.Failure:
				Reset0(agent, sender, data);
				return BehaveResult.Failure;
		}
		// A Running child leaves idx0 unchanged, so the same child is ticked again next time.
		return BehaveResult.Running;
	}

	/// <summary>
	/// Restarts the root sequence and both children. The guard makes repeated resets cheap and
	/// keeps decorator reset handlers from running for nodes that were not ticked.
	/// </summary>
	void Reset0(IAgent agent, Tree sender, object data)
	{
		if (!rst0)
			return;

		idx0 = 0;
		Reset6(agent, sender, data);
		Reset1(agent, sender, data);
		rst0 = false;
	}

	/// <summary>
	/// Ticks sub-tree ref1 with this call's sender and copies its context into activeContext. A
	/// finished sub-tree is reset at once, so it starts fresh if the sequence returns to it.
	/// </summary>
	BehaveResult Tick1(IAgent agent, Tree sender, object data)
	{
		rst1 = true;
		var result = ref1.Tick(agent, sender, data);
		// The sub-tree's context replaces the one taken from the sender in Tick, so ActiveContext
		// reports the most recently ticked sub-tree.
		activeContext = (BLBehaviourLibrary.ContextType)ref1.ActiveContext;
		switch(result)
		{
			case BehaveResult.Success:
				Reset1(agent, sender, data);
				return BehaveResult.Success;
			case BehaveResult.Failure:
				Reset1(agent, sender, data);
				return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	/// <summary>
	/// Resets ref1 only if Tick1 ran since the last reset.
	/// </summary>
	void Reset1(IAgent agent, Tree sender, object data)
	{
		if (!rst1)
			return;

		ref1.Reset(agent, sender, data);
		rst1 = false;
	}

	/// <summary>
	/// Inner sequence under decorator 16: child 0 is Tick7 (decorator 17 over ref3) and child 1 is
	/// Tick8 (decorator 18 over Tick9). Like Tick0, it advances one child per call and resets on
	/// Failure or on finishing.
	/// </summary>
	BehaveResult Tick2(IAgent agent, Tree sender, object data)
	{
		rst2 = true;
		BehaveResult result;
		switch(idx2)
		{
			case 0:
				result = Tick7(agent, sender, data);
				break;
			case 1:
				result = Tick8(agent, sender, data);
				break;
			default:
				Reset2(agent, sender, data);
				return BehaveResult.Success;
		}
		switch(result)
		{
			// Advancing past the second child means both finished. For example, idx2 goes 0, then
			// 1, then 2, and the last step resets and returns Success.
			case BehaveResult.Success:
				idx2++;
				if (idx2 >= 2)
				{
					Reset2(agent, sender, data);
					return BehaveResult.Success;
				}
				return BehaveResult.Running;
			// A Failure from either child fails this sequence, which in turn makes Tick6 report
			// Failure.
			case BehaveResult.Failure:
				Reset2(agent, sender, data);
				return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	/// <summary>
	/// Restarts the inner sequence and both decorator children, each of which runs its own reset
	/// handler only if it was ticked.
	/// </summary>
	void Reset2(IAgent agent, Tree sender, object data)
	{
		if (!rst2)
			return;

		idx2 = 0;
		Reset7(agent, sender, data);
		Reset8(agent, sender, data);
		rst2 = false;
	}

	/// <summary>
	/// Ticks sub-tree ref3 under decorator 17, updating activeContext and resetting the sub-tree
	/// once it finishes.
	/// </summary>
	BehaveResult Tick3(IAgent agent, Tree sender, object data)
	{
		rst3 = true;
		var result = ref3.Tick(agent, sender, data);
		activeContext = (BLBehaviourLibrary.ContextType)ref3.ActiveContext;
		switch(result)
		{
			case BehaveResult.Success:
				Reset3(agent, sender, data);
				return BehaveResult.Success;
			case BehaveResult.Failure:
				Reset3(agent, sender, data);
				return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	/// <summary>
	/// Resets ref3 only if Tick3 ran since the last reset.
	/// </summary>
	void Reset3(IAgent agent, Tree sender, object data)
	{
		if (!rst3)
			return;

		ref3.Reset(agent, sender, data);
		rst3 = false;
	}

	/// <summary>
	/// Ticks sub-tree ref4 under decorator 19. It is a separate instance from ref3, so its progress
	/// is its own.
	/// </summary>
	BehaveResult Tick4(IAgent agent, Tree sender, object data)
	{
		rst4 = true;
		var result = ref4.Tick(agent, sender, data);
		activeContext = (BLBehaviourLibrary.ContextType)ref4.ActiveContext;
		switch(result)
		{
			case BehaveResult.Success:
				Reset4(agent, sender, data);
				return BehaveResult.Success;
			case BehaveResult.Failure:
				Reset4(agent, sender, data);
				return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	/// <summary>
	/// Resets ref4 only if Tick4 ran since the last reset.
	/// </summary>
	void Reset4(IAgent agent, Tree sender, object data)
	{
		if (!rst4)
			return;

		ref4.Reset(agent, sender, data);
		rst4 = false;
	}

	/// <summary>
	/// Ticks sub-tree ref5 under decorator 20, with the same context update and reset on
	/// completion.
	/// </summary>
	BehaveResult Tick5(IAgent agent, Tree sender, object data)
	{
		rst5 = true;
		var result = ref5.Tick(agent, sender, data);
		activeContext = (BLBehaviourLibrary.ContextType)ref5.ActiveContext;
		switch(result)
		{
			case BehaveResult.Success:
				Reset5(agent, sender, data);
				return BehaveResult.Success;
			case BehaveResult.Failure:
				Reset5(agent, sender, data);
				return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	/// <summary>
	/// Resets ref5 only if Tick5 ran since the last reset.
	/// </summary>
	void Reset5(IAgent agent, Tree sender, object data)
	{
		if (!rst5)
			return;

		ref5.Reset(agent, sender, data);
		rst5 = false;
	}

	/// <summary>
	/// Decorator node for id 16 over the sequence Tick2. TickAgent Success lets the child's Success
	/// or Failure end this node. TickAgent Failure resets the node and reports Success, so the root
	/// sequence moves on to Tick1. Any other result still ticks the child but keeps the node
	/// Running.
	/// </summary>
	BehaveResult Tick6(IAgent agent, Tree sender, object data)
	{
		rst6 = true;
		// Dispatched through the sender, so when a parent tree is the sender, its TickAgent and
		// its registered handlers answer for id 16. init6 is true only on the first call after a
		// reset.
		var result = sender.TickAgent(agent, 16, init6, sender, string.Empty, 0f, data);
		// Set after the call returns, so the sender's last-ticked decorator is 16 even if the
		// handler ticked something else in between.
		sender.LastTickedDecorator = 16;
		switch(result)
		{
			case BehaveResult.Success:
				switch(Tick2(agent, sender, data))
				{
					case BehaveResult.Success:
						Reset6(agent, sender, data);
						return BehaveResult.Success;
					case BehaveResult.Failure:
						Reset6(agent, sender, data);
						return BehaveResult.Failure;
					// While the child runs, init6 turns false so later calls skip the decorator's
					// init handler.
					default:
						init6 = false;
						return BehaveResult.Running;
				}
			// Decorator Failure is turned into Success for the parent. For example, if id 16's
			// tick handler returns Failure on the first call, Tick0 advances idx0 to 1 without
			// ever ticking Tick2.
			case BehaveResult.Failure:
				Reset6(agent, sender, data);
				return BehaveResult.Success;
		}
		// With the decorator still running, a child that finishes is reset at once and will
		// restart next call. Its result is not passed up, and this node stays Running.
		if (Tick2(agent, sender, data) != BehaveResult.Running)
			Reset2(agent, sender, data);
		init6 = false;
		return BehaveResult.Running;
	}

	/// <summary>
	/// Sets init6 back so the next activation runs the init handler again, calls the sender's reset
	/// for id 16, then resets the child sequence.
	/// </summary>
	void Reset6(IAgent agent, Tree sender, object data)
	{
		if (!rst6)
			return;

		init6 = true;
		sender.ResetAgent(agent, 16, sender, string.Empty, 0f, data);
		Reset2(agent, sender, data);
		rst6 = false;
	}

	/// <summary>
	/// Decorator node for id 17 over sub-tree ref3, with floatParameter 10. Its results are mapped
	/// the same way as in Tick6: decorator Failure resets and becomes Success, so Tick2 moves on to
	/// Tick8.
	/// </summary>
	BehaveResult Tick7(IAgent agent, Tree sender, object data)
	{
		rst7 = true;
		// The string and float arguments are the same constants in the matching Reset7 call, so
		// the tick and reset handlers for id 17 see identical parameters.
		var result = sender.TickAgent(agent, 17, init7, sender, string.Empty, 10f, data);
		sender.LastTickedDecorator = 17;
		switch(result)
		{
			case BehaveResult.Success:
				switch(Tick3(agent, sender, data))
				{
					case BehaveResult.Success:
						Reset7(agent, sender, data);
						return BehaveResult.Success;
					case BehaveResult.Failure:
						Reset7(agent, sender, data);
						return BehaveResult.Failure;
					// Decorator allowed and child still running: stay Running and clear init7.
					default:
						init7 = false;
						return BehaveResult.Running;
				}
			// A failing id 17 counts as a completed child for the Tick2 sequence.
			case BehaveResult.Failure:
				Reset7(agent, sender, data);
				return BehaveResult.Success;
		}
		// The decorator result is neither Success nor Failure: ref3 is still ticked, and if it
		// finishes it is reset so it restarts.
		if (Tick3(agent, sender, data) != BehaveResult.Running)
			Reset3(agent, sender, data);
		init7 = false;
		return BehaveResult.Running;
	}

	/// <summary>
	/// Sets init7 back and calls the sender's reset for id 17 with floatParameter 10, then resets
	/// ref3 if it ran.
	/// </summary>
	void Reset7(IAgent agent, Tree sender, object data)
	{
		if (!rst7)
			return;

		init7 = true;
		sender.ResetAgent(agent, 17, sender, string.Empty, 10f, data);
		Reset3(agent, sender, data);
		rst7 = false;
	}

	/// <summary>
	/// Decorator node for id 18 over the sequence Tick9, with floatParameter 10. The mapping
	/// matches the other decorator nodes, and a Failure from id 18 ends Tick2 with Success.
	/// </summary>
	BehaveResult Tick8(IAgent agent, Tree sender, object data)
	{
		rst8 = true;
		var result = sender.TickAgent(agent, 18, init8, sender, string.Empty, 10f, data);
		sender.LastTickedDecorator = 18;
		switch(result)
		{
			case BehaveResult.Success:
				switch(Tick9(agent, sender, data))
				{
					case BehaveResult.Success:
						Reset8(agent, sender, data);
						return BehaveResult.Success;
					case BehaveResult.Failure:
						Reset8(agent, sender, data);
						return BehaveResult.Failure;
					// Decorator allowed and Tick9 still running: stay Running and clear init8.
					default:
						init8 = false;
						return BehaveResult.Running;
				}
			// A failing id 18 counts as a finished second child, so Tick2 completes with Success.
			case BehaveResult.Failure:
				Reset8(agent, sender, data);
				return BehaveResult.Success;
		}
		// Decorator still running: Tick9 advances, and once it finishes it is reset so its index
		// starts over.
		if (Tick9(agent, sender, data) != BehaveResult.Running)
			Reset9(agent, sender, data);
		init8 = false;
		return BehaveResult.Running;
	}

	/// <summary>
	/// Sets init8 back, calls the sender's reset for id 18, and resets the Tick9 sequence.
	/// </summary>
	void Reset8(IAgent agent, Tree sender, object data)
	{
		if (!rst8)
			return;

		init8 = true;
		sender.ResetAgent(agent, 18, sender, string.Empty, 10f, data);
		Reset9(agent, sender, data);
		rst8 = false;
	}

	/// <summary>
	/// Innermost sequence under decorator 18: child 0 is Tick10 (decorator 19 over ref4) and child
	/// 1 is Tick11 (decorator 20 over ref5), one child per call.
	/// </summary>
	BehaveResult Tick9(IAgent agent, Tree sender, object data)
	{
		rst9 = true;
		BehaveResult result;
		switch(idx9)
		{
			case 0:
				result = Tick10(agent, sender, data);
				break;
			case 1:
				result = Tick11(agent, sender, data);
				break;
			default:
				Reset9(agent, sender, data);
				return BehaveResult.Success;
		}
		switch(result)
		{
			// Second success sets idx9 to 2, which resets the sequence and reports Success to
			// Tick8.
			case BehaveResult.Success:
				idx9++;
				if (idx9 >= 2)
				{
					Reset9(agent, sender, data);
					return BehaveResult.Success;
				}
				return BehaveResult.Running;
			// A Failure from either child fails this sequence and resets it to index 0.
			case BehaveResult.Failure:
				Reset9(agent, sender, data);
				return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	/// <summary>
	/// Restarts the innermost sequence and both of its decorator nodes.
	/// </summary>
	void Reset9(IAgent agent, Tree sender, object data)
	{
		if (!rst9)
			return;

		idx9 = 0;
		Reset10(agent, sender, data);
		Reset11(agent, sender, data);
		rst9 = false;
	}

	/// <summary>
	/// Decorator node for id 19 over ref4, with floatParameter 0.99. A decorator Failure becomes
	/// Success, so idx9 advances to Tick11 on the next call.
	/// </summary>
	BehaveResult Tick10(IAgent agent, Tree sender, object data)
	{
		rst10 = true;
		// The same 0.99 value is passed by Reset10, so the tick and reset handlers for id 19 see
		// identical parameters.
		var result = sender.TickAgent(agent, 19, init10, sender, string.Empty, 0.99f, data);
		sender.LastTickedDecorator = 19;
		switch(result)
		{
			case BehaveResult.Success:
				switch(Tick4(agent, sender, data))
				{
					case BehaveResult.Success:
						Reset10(agent, sender, data);
						return BehaveResult.Success;
					case BehaveResult.Failure:
						Reset10(agent, sender, data);
						return BehaveResult.Failure;
					default:
						init10 = false;
						return BehaveResult.Running;
				}
			// A failing id 19 counts as a completed child for the Tick9 sequence.
			case BehaveResult.Failure:
				Reset10(agent, sender, data);
				return BehaveResult.Success;
		}
		// Decorator still running: ref4 is ticked, reset if it finished, and the node stays
		// Running.
		if (Tick4(agent, sender, data) != BehaveResult.Running)
			Reset4(agent, sender, data);
		init10 = false;
		return BehaveResult.Running;
	}

	/// <summary>
	/// Sets init10 back, calls the sender's reset for id 19, and resets ref4 if it ran.
	/// </summary>
	void Reset10(IAgent agent, Tree sender, object data)
	{
		if (!rst10)
			return;

		init10 = true;
		sender.ResetAgent(agent, 19, sender, string.Empty, 0.99f, data);
		Reset4(agent, sender, data);
		rst10 = false;
	}

	/// <summary>
	/// Decorator node for id 20 over ref5, with floatParameter 0.99. This is the last child of
	/// Tick9, so its Success or mapped Failure completes the innermost sequence.
	/// </summary>
	BehaveResult Tick11(IAgent agent, Tree sender, object data)
	{
		rst11 = true;
		var result = sender.TickAgent(agent, 20, init11, sender, string.Empty, 0.99f, data);
		sender.LastTickedDecorator = 20;
		switch(result)
		{
			case BehaveResult.Success:
				switch(Tick5(agent, sender, data))
				{
					case BehaveResult.Success:
						Reset11(agent, sender, data);
						return BehaveResult.Success;
					case BehaveResult.Failure:
						Reset11(agent, sender, data);
						return BehaveResult.Failure;
					default:
						init11 = false;
						return BehaveResult.Running;
				}
			// A failing id 20 becomes Success, which lets Tick9 finish and report Success to
			// Tick8.
			case BehaveResult.Failure:
				Reset11(agent, sender, data);
				return BehaveResult.Success;
		}
		// Decorator still running: ref5 is ticked, reset if it finished, and the node stays
		// Running.
		if (Tick5(agent, sender, data) != BehaveResult.Running)
			Reset5(agent, sender, data);
		init11 = false;
		return BehaveResult.Running;
	}

	/// <summary>
	/// Sets init11 back, calls the sender's reset for id 20, and resets ref5 if it ran.
	/// </summary>
	void Reset11(IAgent agent, Tree sender, object data)
	{
		if (!rst11)
			return;

		init11 = true;
		sender.ResetAgent(agent, 20, sender, string.Empty, 0.99f, data);
		Reset5(agent, sender, data);
		rst11 = false;
	}

	#endregion // Execution Flow
}
