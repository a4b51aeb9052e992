/*
 * Runs a behaviour tree that steps an agent through three stages in order: a stop action, a
 * start-animation action given "run", and then a duration decorator (parameter 0.2) around an
 * evade-target action (parameter 1.0). Tick and Reset set the current agent and data, then walk
 * Tick0–Tick4 and Reset0–Reset4, which call back into sender.TickAgent and sender.ResetAgent with
 * numeric IDs. TickAgent and ResetAgent route each ID to delegates installed through the
 * Set*Forward methods or ReflectForwards, or fall back to the sender's active agent. Node state
 * (idx0, init and rst flags) persists between ticks, so a Running node resumes where it left off.
 */
using System;
using Behave.Runtime;


public class BTBehaviourLibraryPetsT70 : Tree {
	float	activeFloatParameter;
	IAgent	activeAgent;
	object	activeData;
	Tree	activeReferenceTree;
	float	lastTickTime;
	int		lastTicked;
	bool	tickActive;
	bool	resetRequest;
	bool	init;
	/// <summary>
	/// Per-ID delegates. The init forward runs before a node's first tick, the tick forward
	/// replaces the agent's Tick, and the reset forward replaces the agent's Reset. Any forward
	/// left null falls back to the sender's active agent.
	/// </summary>
	TickForward		AIFStop;
	TickForward		ATFStop;
	ResetForward	ARFStop;
	TickForward		AIFStartAnimation;
	TickForward		ATFStartAnimation;
	ResetForward	ARFStartAnimation;
	TickForward		AIFEvadeTarget;
	TickForward		ATFEvadeTarget;
	ResetForward	ARFEvadeTarget;
	TickForward		DIFDuration;
	TickForward		DTFDuration;
	ResetForward	DRFDuration;
	/// <summary>
	/// Index of the root sequence's current child, 0 to 2. It is kept across ticks so that a
	/// Running child is resumed on the next tick.
	/// </summary>
	int		idx0;
	/// <summary>
	/// Each rst flag is set when its node is ticked and cleared by its Reset method. Resetting a
	/// node that has not been ticked since its last reset therefore does nothing and makes no
	/// ResetAgent call.
	/// </summary>
	bool	rst0;
	bool	rst1;
	bool	rst2;
	bool	rst3;
	bool	rst4;

	int		activeComponent = -1;
	int		activeID = -1;
	string	activeStringParameter = string.Empty;
	BLBehaviourLibraryPets.ContextType	activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
	BLBehaviourLibraryPets.ActionType		lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
	BLBehaviourLibraryPets.DecoratorType	lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
	/// <summary>
	/// Each init flag tells TickAgent whether its node is starting fresh. It stays true until the
	/// node returns Running and is set back to true when the node finishes or is reset.
	/// </summary>
	bool	init1 = true;
	bool	init2 = true;
	bool	init3 = true;
	bool	init4 = true;

	internal BTBehaviourLibraryPetsT70() {
		Core.Init();
	}
	/// <summary>
	/// Clears all state before binding to the agent. When reflectAgent is true, ReflectForwards is
	/// also called with the agent as its target.
	/// </summary>
	internal BTBehaviourLibraryPetsT70(IAgent agent, bool reflectAgent) {
		activeComponent = -1;
		activeID = -1;
		activeStringParameter = string.Empty;
		activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
		lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
		init1 = true;
		init2 = true;
		init3 = true;
		init4 = true;
		Core.Init();
		Init(agent);
		if (reflectAgent) {
			ReflectForwards(agent);
		}
	}
	internal BTBehaviourLibraryPetsT70(IAgent agent) : this(agent, true) {
	}

	public override Type		LibraryActions	{ get { return typeof(BLBehaviourLibraryPets.ActionType); } }
	public override int			ActiveContext	{ set { activeContext = (BLBehaviourLibraryPets.ContextType) value; } }
	public override float		Frequency	{ get { return 3.0f; } }
	public override string		ActiveStringParameter	{ get { return activeStringParameter; } }
	public override float		ActiveFloatParameter	{ get { return activeFloatParameter; } }
	public override IAgent		ActiveAgent	{ get { return activeAgent; } }
	public override object		ActiveData	{ get { return activeData; } }
	/// <summary>
	/// Stores the enum value and also copies the ID into lastTicked, so actions and decorators
	/// share one last-ticked record.
	/// </summary>
	public override int			LastTickedAction	{ set { lastTickedAction = (BLBehaviourLibraryPets.ActionType) value; lastTicked = (int) lastTickedAction; } }
	public override int			LastTickedDecorator	{ set { lastTickedDecorator = (BLBehaviourLibraryPets.DecoratorType) value; lastTicked = (int) lastTickedDecorator; } }
	public override string		Name	{ get { return "SPIDER/SpiderSpecialAction"; } }
	public override string		ToString() 	{ return Name; 										} 
	public override int			ActiveComponent		{ get { return activeComponent; } }
	public override Tree		ActiveReferenceTree	{ get { return activeReferenceTree; } }
	public override byte[]		AssetData			{ get { return null; } }
	/// <summary>
	/// Always reports true, and assignments are ignored.
	/// </summary>
	public override bool		Plugged				{ get { return true; } set { } }

	private void	SetActiveComponent(int id)	{
		activeComponent = id;
		activeReferenceTree = null;
	}

	/// <summary>
	/// tickActive stays true for the whole walk, so any Reset issued from inside it is only
	/// recorded. The recorded reset then runs here, after the agent and data are cleared, with the
	/// same agent, sender and data.
	/// </summary>
	public override BehaveResult	Tick(IAgent agent, Tree sender, object data) {
		tickActive = true;
		activeAgent = agent;
		activeData = data;
		lastTickTime = Resources.Time;
		BehaveResult result = Tick0(sender);
		activeData = null;
		activeAgent = null;
		tickActive = false;
		if (resetRequest) {
			Reset(agent, sender, data);
		}
		return result;
	}

	/// <summary>
	/// During a tick the reset is only flagged through resetRequest. Otherwise Reset0 rewinds the
	/// tree, and the last-ticked and context values return to Unknown.
	/// </summary>
	public override void	Reset(IAgent agent, Tree sender, object data) {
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
		lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
		activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
	}

	/// <summary>
	/// Routes a node ID to its forwards. When init is true, the init forward runs first, and a
	/// Failure from it ends the call without ticking. The result comes from the tick forward, or
	/// else from sender.ActiveAgent.Tick. Unknown IDs log an error and fail. The active ID and
	/// parameters are cleared again before returning.
	/// </summary>
	public override	BehaveResult	TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter) {
		BehaveResult result = BehaveResult.Success;
		activeID = id;
		this.init = init;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		switch (id) {
		case 22: // StopAction
			if (init && AIFStop != null) {
				if (AIFStop(sender) == BehaveResult.Failure) {
					result = BehaveResult.Failure;
					break;
				}
			}
			if (ATFStop != null) {
				result = ATFStop(sender);
			} else {
				result = sender.ActiveAgent.Tick(sender);
			}
			break;
		case 20: // StartAnimationAction
			if (init && AIFStartAnimation != null) {
				if (AIFStartAnimation(sender) == BehaveResult.Failure) {
					result = BehaveResult.Failure;
					break;
				}
			}
			if (ATFStartAnimation != null) {
				result = ATFStartAnimation(sender);
			} else {
				result = sender.ActiveAgent.Tick(sender);
			}
			break;
		case 9: // EvadeTargetAction
			if (init && AIFEvadeTarget != null) {
				if (AIFEvadeTarget(sender) == BehaveResult.Failure) {
					result = BehaveResult.Failure;
					break;
				}
			}
			if (ATFEvadeTarget != null) {
				result = ATFEvadeTarget(sender);
			} else {
				result = sender.ActiveAgent.Tick(sender);
			}
			break;
		case 28: // DurationDecorator
			if (init && DIFDuration != null) {
				if (DIFDuration(sender) == BehaveResult.Failure) {
					result = BehaveResult.Failure;
					break;
				}
			}
			if (DTFDuration != null) {
				result = DTFDuration(sender);
			} else {
				result = sender.ActiveAgent.Tick(sender);
			}
			break;
		default:
			Resources.LogError("Tree evaluation error: Invalid ID: " + id);
			result = BehaveResult.Failure;
			break;
		}
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0;
		return result;
	}

	/// <summary>
	/// If a reset forward is set for the ID, it runs and the method returns at once. Otherwise,
	/// including for unknown IDs, the sender's active agent is reset.
	/// </summary>
	public override	void	ResetAgent(int id, Tree sender, string stringParameter, float floatParameter) {
		activeID = id;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		switch (id) {
		case 22: // StopAction
			if (ARFStop != null) {
				ARFStop(sender);
				activeID = -1;
				return;
			}
			break;
		case 20: // StartAnimationAction
			if (ARFStartAnimation != null) {
				ARFStartAnimation(sender);
				activeID = -1;
				return;
			}
			break;
		case 9: // EvadeTargetAction
			if (ARFEvadeTarget != null) {
				ARFEvadeTarget(sender);
				activeID = -1;
				return;
			}
			break;
		case 28: // DurationDecorator
			if (DRFDuration != null) {
				DRFDuration(sender);
				activeID = -1;
				return;
			}
			break;
		}
		sender.ActiveAgent.Reset(sender);
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0;
	}

	/// <summary>
	/// For IDs other than 22, 20, 9 and 28, nothing is stored and false is returned. SetTickForward
	/// and SetResetForward follow the same rule.
	/// </summary>
	public override	bool	SetInitForward(int id, TickForward init) {
		switch (id) {
		case 22: // StopAction
			AIFStop	= init;
			break;
		case 20: // StartAnimationAction
			AIFStartAnimation	= init;
			break;
		case 9: // EvadeTargetAction
			AIFEvadeTarget	= init;
			break;
		case 28: // DurationDecorator
			DIFDuration	= init;
			break;
		default:
			return false;
		}
		return true;
	}

	public override	bool	SetTickForward(int id, TickForward tick) {
		switch (id) {
		case 22: // StopAction
			ATFStop	= tick;
			break;
		case 20: // StartAnimationAction
			ATFStartAnimation	= tick;
			break;
		case 9: // EvadeTargetAction
			ATFEvadeTarget	= tick;
			break;
		case 28: // DurationDecorator
			DTFDuration	= tick;
			break;
		default:
			return false;
		}
		return true;
	}

	public override	bool	SetResetForward(int id, ResetForward reset) {
		switch (id) {
		case 22: // StopAction
			ARFStop	= reset;
			break;
		case 20: // StartAnimationAction
			ARFStartAnimation	= reset;
			break;
		case 9: // EvadeTargetAction
			ARFEvadeTarget	= reset;
			break;
		case 28: // DurationDecorator
			DRFDuration	= reset;
			break;
		default:
			return false;
		}
		return true;
	}

	/// <summary>
	/// Does nothing for a null target. Otherwise it passes each of the four IDs, with its action or
	/// decorator name, to the three-argument overload.
	/// </summary>
	public override	void	ReflectForwards(object target) {
		if (target != null) {
			ReflectForwards(target, 22, "StopAction");
			ReflectForwards(target, 20, "StartAnimationAction");
			ReflectForwards(target, 9, "EvadeTargetAction");
			ReflectForwards(target, 28, "DurationDecorator");
		}
	}

	 /// <summary>
	 /// Root sequence over Tick1, Tick2 and Tick3. A Success advances idx0 and re-enters Tick0 to
	 /// tick the next child within the same call. For example, if Tick1 succeeds and Tick2 returns
	 /// Running, idx0 is left at 1 and the next tick resumes at Tick2. After the third success
	 /// (idx0 reaches 3) or after any Failure, the whole sequence is reset.
	 /// </summary>
	 BehaveResult	Tick0(Tree sender) {
		rst0	= true;
		SetActiveComponent(0);
		switch (idx0) {
		case 0:
			switch (Tick1(sender)) {
			case BehaveResult.Success:
				idx0++;
				if (idx0 >= 3) {
					Reset0(sender);
					return BehaveResult.Success;
				}
				// After the increment idx0 is 1 or 2, so idx0 - 1 is 0 or 1 and the sequence
				// continues straight to the next child.
				switch (idx0 - 1) {
				case 0:
					return Tick0(sender); // Callback
				case 1:
					return Tick0(sender); // Callback
				case 2:
					return Tick0(sender); // Callback
				}
				return BehaveResult.Running;
			case BehaveResult.Failure:
				Reset0(sender);
				return BehaveResult.Failure;
			}
			break;
		case 1:
			switch (Tick2(sender)) {
			case BehaveResult.Success:
				idx0++;
				if (idx0 >= 3) {
					Reset0(sender);
					return BehaveResult.Success;
				}
				switch (idx0 - 1) {
				case 0:
					return Tick0(sender); // Callback
				case 1:
					return Tick0(sender); // Callback
				case 2:
					return Tick0(sender); // Callback
				}
				return BehaveResult.Running;
			case BehaveResult.Failure:
				Reset0(sender);
				return BehaveResult.Failure;
			}
			break;
		case 2:
			switch (Tick3(sender)) {
			case BehaveResult.Success:
				idx0++;
				if (idx0 >= 3) {
					Reset0(sender);
					return BehaveResult.Success;
				}
				switch (idx0 - 1) {
				case 0:
					return Tick0(sender); // Callback
				case 1:
					return Tick0(sender); // Callback
				case 2:
					return Tick0(sender); // Callback
				}
				return BehaveResult.Running;
			case BehaveResult.Failure:
				Reset0(sender);
				return BehaveResult.Failure;
			}
			break;
		// An out-of-range idx0 resets the sequence and counts as success.
		default:
			Reset0(sender);
			return BehaveResult.Success;
		}
		// Reached when the current child returned Running.
		return BehaveResult.Running;
	}

	 /// <summary>
	 /// Acts only if the root was ticked since the last reset. It rewinds idx0 and resets all three
	 /// children; Reset3 also resets the evade node.
	 /// </summary>
	 void	Reset0(Tree sender) {
		if (!rst0) {
			return;
		}
		idx0 = 0;
		Reset1(sender);
		Reset2(sender);
		Reset3(sender);
		rst0 = false;
	}

	 BehaveResult	Tick1(Tree sender) {
		rst1	= true;
		SetActiveComponent(1);
		BehaveResult result = sender.TickAgent(22, init1, sender, string.Empty, 0.0f);
		sender.LastTickedAction = 22;
		// init1 is false only while the stop action keeps running, so its init forward runs once
		// per attempt.
		init1 = (result != BehaveResult.Running);
		if (result == BehaveResult.Success) {
			Reset1(sender);
			return BehaveResult.Success;
		}
		if (result == BehaveResult.Failure) {
			Reset1(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	 void	Reset1(Tree sender) {
		if (!rst1) {
			return;
		}
		init1 = true;
		sender.ResetAgent(22, sender, string.Empty, 0.0f);
		rst1 = false;
	}

	 BehaveResult	Tick2(Tree sender) {
		rst2	= true;
		SetActiveComponent(2);
		// StartAnimationAction receives "run" as its string parameter.
		BehaveResult result = sender.TickAgent(20, init2, sender, "run", 0.0f);
		sender.LastTickedAction = 20;
		init2 = (result != BehaveResult.Running);
		if (result == BehaveResult.Success) {
			Reset2(sender);
			return BehaveResult.Success;
		}
		if (result == BehaveResult.Failure) {
			Reset2(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	 void	Reset2(Tree sender) {
		if (!rst2) {
			return;
		}
		init2 = true;
		sender.ResetAgent(20, sender, "run", 0.0f);
		rst2 = false;
	}

	 /// <summary>
	 /// Duration decorator (ID 28, parameter 0.2) guarding the evade action. On decorator Success,
	 /// the child's result decides the outcome. On decorator Failure, the node resets and returns
	 /// Success without ticking the child. While the decorator is Running, the child is ticked; if
	 /// the child finishes, only the child is reset so it starts again next tick, and the node
	 /// stays Running.
	 /// </summary>
	 BehaveResult	Tick3(Tree sender) {
		rst3	= true;
		SetActiveComponent(3);
		BehaveResult result = sender.TickAgent(28, init3, sender, string.Empty, 0.2f);
		sender.LastTickedDecorator = 28;
		switch (result) {
		case BehaveResult.Success:
			switch (Tick4(sender)) {
			case BehaveResult.Success:
				Reset3(sender);
				return BehaveResult.Success;
			case BehaveResult.Failure:
				Reset3(sender);
				return BehaveResult.Failure;
			default:
				// init3 stays false while the decorator is in progress, so TickAgent does not run
				// its init forward again.
				init3 = false;
				return BehaveResult.Running;
			}
		case BehaveResult.Failure:
			Reset3(sender);
			return BehaveResult.Success;
		default:
			switch (Tick4(sender)) {
			case BehaveResult.Success:
				Reset4(sender);
				break;
			case BehaveResult.Failure:
				Reset4(sender);
				break;
			}
			// The decorator is still running, so its init flag is cleared even though the child
			// may have just been reset.
			init3 = false;
			return BehaveResult.Running;
		}
	}

	 /// <summary>
	 /// Resets the decorator first and then its evade child.
	 /// </summary>
	 void	Reset3(Tree sender) {
		if (!rst3) {
			return;
		}
		init3 = true;
		sender.ResetAgent(28, sender, string.Empty, 0.2f);
		Reset4(sender);
		rst3 = false;
	}

	 BehaveResult	Tick4(Tree sender) {
		rst4	= true;
		SetActiveComponent(4);
		// EvadeTargetAction, ID 9, ticked with float parameter 1.0.
		BehaveResult result = sender.TickAgent(9, init4, sender, string.Empty, 1.0f);
		sender.LastTickedAction = 9;
		init4 = (result != BehaveResult.Running);
		if (result == BehaveResult.Success) {
			Reset4(sender);
			return BehaveResult.Success;
		}
		if (result == BehaveResult.Failure) {
			Reset4(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	 /// <summary>
	 /// Sets init4 back to true, so the next tick of the evade action runs its init forward again.
	 /// </summary>
	 void	Reset4(Tree sender) {
		if (!rst4) {
			return;
		}
		init4 = true;
		sender.ResetAgent(9, sender, string.Empty, 1.0f);
		rst4 = false;
	}
}
