/*
 * Runs a fixed seven-step sequence of actions for one agent, in this order: Stop, StartAnimation
 * with the string "die", DieEffect, NotifyDeath, AdjustExperience, Wait with the float 4, and
 * Destroy. Tick stores the agent and data and then calls Tick0, which moves idx0 through the
 * components Tick1 to Tick7. Each component calls sender.TickAgent with an action ID. TickAgent
 * uses a forward delegate for that ID if one is set, otherwise the typed methods of
 * BABehaviourLibrary_BehaviourImpl, otherwise the agent's own Tick. A Reset that arrives during a
 * tick is held back until the tick ends, and the rst flags make each ResetN do nothing unless its
 * component has been ticked since its last reset.
 */
using Behave.Runtime;
using Behave.Debugger;

public class BTBehaviourLibraryT17 : Tree
{
	/// <summary>
	/// Float parameter of the action now being ticked or reset; TickAgent and ResetAgent set it and
	/// then zero it.
	/// </summary>
	float activeFloatParameter;
	/// <summary>
	/// ActiveAgent and ActiveData are non-null only while Tick or Reset is running; both methods
	/// clear them before returning.
	/// </summary>
	IAgent activeAgent = null;
	object activeData = null;
	Tree activeReferenceTree = null;
	/// <summary>
	/// Set from Resources.Time at the start of every Tick.
	/// </summary>
	float lastTickTime = -1;
	/// <summary>
	/// Holds the numeric value of whichever of LastTickedAction or LastTickedDecorator was set most
	/// recently. Reset does not clear it.
	/// </summary>
	int lastTicked = -1;
	/// <summary>
	/// True only while Tick0 runs. Reset checks it to turn a reset during a tick into a deferred
	/// request.
	/// </summary>
	bool tickActive;
	/// <summary>
	/// Set when Reset is called mid-tick. Tick checks it after Tick0 returns and then runs the real
	/// reset.
	/// </summary>
	bool resetRequest;
	/// <summary>
	/// Copy of the init flag from the last TickAgent call. It is never cleared afterwards.
	/// </summary>
	bool init = false;
	/// <summary>
	/// Only the agent constructor sets this, so a tree built with the parameterless constructor
	/// never sends Debugging.Update from SetActiveComponent.
	/// </summary>
	bool m_DidRegisterDebug = false;
	
	#region Forwards
	/// <summary>
	/// Three optional delegates per action: AIF is the init step, ATF the tick step and ARF the
	/// reset step. A null delegate makes TickAgent or ResetAgent fall back to the typed agent
	/// methods or to the plain agent.
	/// </summary>
	TickForward AIFStop;
	TickForward ATFStop;
	ResetForward ARFStop;
	TickForward AIFDieEffect;
	TickForward ATFDieEffect;
	ResetForward ARFDieEffect;
	TickForward AIFNotifyDeath;
	TickForward ATFNotifyDeath;
	ResetForward ARFNotifyDeath;
	TickForward AIFAdjustExperience;
	TickForward ATFAdjustExperience;
	ResetForward ARFAdjustExperience;
	TickForward AIFWait;
	TickForward ATFWait;
	ResetForward ARFWait;
	TickForward AIFDestroy;
	TickForward ATFDestroy;
	ResetForward ARFDestroy;
	TickForward AIFStartAnimation;
	TickForward ATFStartAnimation;
	ResetForward ARFStartAnimation;
	#endregion
	
	/// <summary>
	/// Resets the state fields to their start values and registers with the debugger before
	/// Init(agent). Forward reflection runs last, and only when reflectAgent is true.
	/// </summary>
	internal BTBehaviourLibraryT17(IAgent agent, bool reflectAgent) {
		activeComponent = -1;
		activeID = -1;
		activeStringParameter = string.Empty;
		activeContext = BLBehaviourLibrary.ContextType.Unknown;
		lastTickedAction = BLBehaviourLibrary.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibrary.DecoratorType.Unknown;
		m_Plugged = true;
		init1 = true;
		init2 = true;
		init3 = true;
		init4 = true;
		init5 = true;
		init6 = true;
		init7 = true;
		Behave.Runtime.Core.Init();
		Behave.Debugger.Debugging.Register(this, agent);
		m_DidRegisterDebug = true;
		Init(agent);
		if (reflectAgent) {
			ReflectForwards(agent);
		}
	}
	/// <summary>
	/// Any agent whose static type is IAgent goes through reflection to look for forward methods.
	/// </summary>
	internal BTBehaviourLibraryT17(IAgent agent) : this(agent, true) {}
	/// <summary>
	/// Overload resolution picks this constructor for a BABehaviourLibrary_BehaviourImpl. It skips
	/// reflection because TickAgent and ResetAgent already call that type's Init, Tick and Reset
	/// methods directly when no forward is set.
	/// </summary>
	internal BTBehaviourLibraryT17(BABehaviourLibrary_BehaviourImpl agent) : this(agent, false) {}
	int activeComponent = -1;
	int activeID = -1;
	string activeStringParameter = string.Empty;
	BLBehaviourLibrary.ContextType activeContext = BLBehaviourLibrary.ContextType.Unknown;
	BLBehaviourLibrary.ActionType lastTickedAction = BLBehaviourLibrary.ActionType.Unknown;
	BLBehaviourLibrary.DecoratorType lastTickedDecorator = BLBehaviourLibrary.DecoratorType.Unknown;
	bool m_Plugged = true;
	/// <summary>
	/// initN is true when the next TickAgent call for component N must run the action's init step.
	/// It turns false while the action reports Running.
	/// </summary>
	bool init1 = true;
	bool init2 = true;
	bool init3 = true;
	bool init4 = true;
	bool init5 = true;
	bool init6 = true;
	bool init7 = true;
	/// <summary>
	/// Only starts the runtime core. It does no debugger registration, no Init and no forward
	/// reflection, so every action falls back to the agent types.
	/// </summary>
	internal BTBehaviourLibraryT17() {
		Behave.Runtime.Core.Init();
	}
	
	/// <summary>
	/// Tells callers that action IDs for this tree come from BLBehaviourLibrary.ActionType.
	/// </summary>
	public override System.Type LibraryActions
	{
		get { return typeof(BLBehaviourLibrary.ActionType); }
	}
	/// <summary>
	/// Write-only. The int is cast to the context enum without a range check, and Reset returns it
	/// to Unknown.
	/// </summary>
	public override int ActiveContext
	{
		set { activeContext = (BLBehaviourLibrary.ContextType) value; }
	}
	/// <summary>
	/// A fixed evaluation frequency of 1 for this tree.
	/// </summary>
	public override float Frequency
	{
		get { return 1.000000f; }
	}
	public override string ActiveStringParameter
	{
		get { return activeStringParameter; }
	}
	public override float ActiveFloatParameter { get { return activeFloatParameter; } }
	public override IAgent ActiveAgent
	{
		get { return activeAgent; }
	}
	public override object ActiveData
	{
		get { return activeData; }
	}
	
	/// <summary>
	/// Write-only. It stores the enum and also copies the value into lastTicked, and
	/// LastTickedDecorator does the same, so lastTicked reflects whichever setter ran last.
	/// </summary>
	public override int LastTickedAction
	{
		set {
			lastTickedAction = (BLBehaviourLibrary.ActionType) value;
			lastTicked = (int) lastTickedAction;
		}
	}
	public override int LastTickedDecorator
	{
		set {
			lastTickedDecorator = (BLBehaviourLibrary.DecoratorType) value;
			lastTicked = (int) lastTickedDecorator;
		}
	}
	/// <summary>
	/// ToString returns this same fixed name.
	/// </summary>
	public override string Name
	{
		get { return "MOB/HugoDeath"; }
	}
	
	public override string ToString()
	{
		return Name;
	}
	
	public override int ActiveComponent { get { return activeComponent; } }
	public override Tree ActiveReferenceTree
	{
		get	{ return activeReferenceTree; }
	}
	/// <summary>
	/// The finalizer unregisters from the debugger on every instance, including ones built with the
	/// parameterless constructor.
	/// </summary>
	~BTBehaviourLibraryT17()
	{
		Behave.Debugger.Debugging.Unregister(this);
	}
	/// <summary>
	/// Passes this tree's fixed index 17 together with the tree itself to the library to get its
	/// asset bytes.
	/// </summary>
	public override byte[] AssetData
	{
		get	{ return BLBehaviourLibrary.TreeAssetData(17, this); }
	}
	

public override bool Plugged
{
	get { return m_Plugged; }
	set { m_Plugged = value; }
}
/// <summary>
/// Records which component (0 to 7) is executing and clears activeReferenceTree, which nothing else
/// in this class sets. The debugger only sees the change if the constructor registered it.
/// </summary>
void SetActiveComponent(int id) {
	activeComponent = id;
	activeReferenceTree = null;
	if (m_DidRegisterDebug) {
		Behave.Debugger.Debugging.Update(this);
	}
}
	/// <summary>
	/// A Running result means the sequence is still in progress. Example: on the first call, Stop
	/// succeeds, idx0 becomes 1 and the caller gets Running; the next call starts at
	/// StartAnimation.
	/// </summary>
	public override BehaveResult Tick(IAgent agent, Tree sender, object data) {
		tickActive = true;
		activeAgent = agent;
		activeData = data;
		
		// Records the time the tick started before any action runs.
		lastTickTime = Resources.Time;
		
		BehaveResult result = BehaveResult.Running;
		result = Tick0(sender);
		// The agent and data are cleared before the deferred reset check so that nothing outside a
		// tick sees stale values.
		activeData = null;
		activeAgent = null;
		tickActive = false;
		// A Reset requested by an action or a caller during Tick0 runs here, once the tick is
		// over, with the same agent, sender and data.
		if (resetRequest) {
			Reset(agent, sender, data);
		}
		return result;
	}
	/// <summary>
	/// While a tick is in progress this only sets resetRequest and returns; Tick then calls back in
	/// after Tick0. Otherwise it clears the request, resets the whole sequence through Reset0, and
	/// returns the last-ticked and context enums to Unknown.
	/// </summary>
	public override void Reset(IAgent agent, Tree sender, object data )  {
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
	/// Dispatches one action by ID. It stores the ID and parameters so the action can read them
	/// through ActiveStringParameter and ActiveFloatParameter, runs the init step when init is
	/// true, then runs the tick step and returns its result.
	/// </summary>
	public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter)
	{
		BehaveResult result = BehaveResult.Success;
		activeID = id;
		this.init = init;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		switch (id) {
			case 23 : 	// Stop (Action)
				// Init phase: a Failure from the init step ends the action with Failure and skips
				// its tick step. If there is neither a forward nor a typed agent, no init step
				// runs at all.
				if (init) {
					if (AIFStop != null) {
						if (AIFStop(sender) == BehaveResult.Failure) {
							result = BehaveResult.Failure;
							break;
						}
					} else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
						if (((BABehaviourLibrary_BehaviourImpl) sender.ActiveAgent).InitStopAction(sender) == BehaveResult.Failure) {
							result = BehaveResult.Failure;
							break;
						}
					}
				}
				// Tick phase priority: the forward delegate, then the typed agent method, then the
				// agent's generic Tick.
				if (ATFStop != null) {
					result = ATFStop(sender);
				} else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
					result = ((BABehaviourLibrary_BehaviourImpl) sender.ActiveAgent).TickStopAction(sender);
				} else {
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			case 4 : 	// DieEffect (Action)
				if (init) {
					if (AIFDieEffect != null) {
						if (AIFDieEffect(sender) == BehaveResult.Failure) {
							result = BehaveResult.Failure;
							break;
						}
					} else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
						if (((BABehaviourLibrary_BehaviourImpl) sender.ActiveAgent).InitDieEffectAction(sender) == BehaveResult.Failure) {
							result = BehaveResult.Failure;
							break;
						}
					}
				}
				if (ATFDieEffect != null) {
					result = ATFDieEffect(sender);
				} else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
					result = ((BABehaviourLibrary_BehaviourImpl) sender.ActiveAgent).TickDieEffectAction(sender);
				} else {
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			case 13 : 	// NotifyDeath (Action)
				if (init) {
					if (AIFNotifyDeath != null) {
						if (AIFNotifyDeath(sender) == BehaveResult.Failure) {
							result = BehaveResult.Failure;
							break;
						}
					} else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
						if (((BABehaviourLibrary_BehaviourImpl) sender.ActiveAgent).InitNotifyDeathAction(sender) == BehaveResult.Failure) {
							result = BehaveResult.Failure;
							break;
						}
					}
				}
				if (ATFNotifyDeath != null) {
					result = ATFNotifyDeath(sender);
				} else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
					result = ((BABehaviourLibrary_BehaviourImpl) sender.ActiveAgent).TickNotifyDeathAction(sender);
				} else {
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			case 1 : 	// AdjustExperience (Action)
				if (init) {
					if (AIFAdjustExperience != null) {
						if (AIFAdjustExperience(sender) == BehaveResult.Failure) {
							result = BehaveResult.Failure;
							break;
						}
					} else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
						if (((BABehaviourLibrary_BehaviourImpl) sender.ActiveAgent).InitAdjustExperienceAction(sender) == BehaveResult.Failure) {
							result = BehaveResult.Failure;
							break;
						}
					}
				}
				if (ATFAdjustExperience != null) {
					result = ATFAdjustExperience(sender);
				} else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
					result = ((BABehaviourLibrary_BehaviourImpl) sender.ActiveAgent).TickAdjustExperienceAction(sender);
				} else {
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			case 26 : 	// Wait (Action)
				if (init) {
					if (AIFWait != null) {
						if (AIFWait(sender) == BehaveResult.Failure) {
							result = BehaveResult.Failure;
							break;
						}
					} else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
						if (((BABehaviourLibrary_BehaviourImpl) sender.ActiveAgent).InitWaitAction(sender) == BehaveResult.Failure) {
							result = BehaveResult.Failure;
							break;
						}
					}
				}
				if (ATFWait != null) {
					result = ATFWait(sender);
				} else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
					result = ((BABehaviourLibrary_BehaviourImpl) sender.ActiveAgent).TickWaitAction(sender);
				} else {
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			case 3 : 	// Destroy (Action)
				if (init) {
					if (AIFDestroy != null) {
						if (AIFDestroy(sender) == BehaveResult.Failure) {
							result = BehaveResult.Failure;
							break;
						}
					} else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
						if (((BABehaviourLibrary_BehaviourImpl) sender.ActiveAgent).InitDestroyAction(sender) == BehaveResult.Failure) {
							result = BehaveResult.Failure;
							break;
						}
					}
				}
				if (ATFDestroy != null) {
					result = ATFDestroy(sender);
				} else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
					result = ((BABehaviourLibrary_BehaviourImpl) sender.ActiveAgent).TickDestroyAction(sender);
				} else {
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			case 21 : 	// StartAnimation (Action)
				if (init) {
					if (AIFStartAnimation != null) {
						if (AIFStartAnimation(sender) == BehaveResult.Failure) {
							result = BehaveResult.Failure;
							break;
						}
					} else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
						if (((BABehaviourLibrary_BehaviourImpl) sender.ActiveAgent).InitStartAnimationAction(sender) == BehaveResult.Failure) {
							result = BehaveResult.Failure;
							break;
						}
					}
				}
				if (ATFStartAnimation != null) {
					result = ATFStartAnimation(sender);
				} else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
					result = ((BABehaviourLibrary_BehaviourImpl) sender.ActiveAgent).TickStartAnimationAction(sender);
				} else {
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			// Any ID other than 23, 4, 13, 1, 26, 3 or 21 is logged and fails, and Tick0 then
			// resets the whole sequence.
			default:
				Resources.LogError("Tree evaluation error: Invalid ID: " + id);
				result = BehaveResult.Failure;
				break;
		}
		// The ID and parameters are cleared once the action returns, so the action can read them
		// only during its own call.
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0.000000f;

		// A debugger override replaces the result only after the action has already run, so the
		// action's side effects still happen.
		if (BLBehaviourLibrary.IsAction(id)) {
		string overrideName = ((BLBehaviourLibrary.ActionType) id).ToString();
			if (Behave.Debugger.Debugging.HasOverride(sender, overrideName)) {
				result = Behave.Debugger.Debugging.GetOverride(sender, overrideName);
			}
		}
		return result;
	}
	/// <summary>
	/// Resets one action. If a reset forward is set, it runs and the method returns early: only
	/// activeID is cleared, the string and float parameters stay set, and the agent's generic Reset
	/// is skipped. Otherwise the typed reset (when the agent has that type) runs, followed by
	/// sender.ActiveAgent.Reset.
	/// </summary>
	public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter)
	{
		activeID = id;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		// An unknown ID matches no case, so it still reaches the generic agent Reset below.
		switch (id) {
			case 23 : 	// Stop (Action)
				if (ARFStop != null) {
					ARFStop(sender);
					activeID = -1;
					return;
				} else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
					((BABehaviourLibrary_BehaviourImpl) sender.ActiveAgent).ResetStopAction(sender);
				} 
				break;
			case 4 : 	// DieEffect (Action)
				if (ARFDieEffect != null) {
					ARFDieEffect(sender);
					activeID = -1;
					return;
				} else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
					((BABehaviourLibrary_BehaviourImpl) sender.ActiveAgent).ResetDieEffectAction(sender);
				} 
				break;
			case 13 : 	// NotifyDeath (Action)
				if (ARFNotifyDeath != null) {
					ARFNotifyDeath(sender);
					activeID = -1;
					return;
				} else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
					((BABehaviourLibrary_BehaviourImpl) sender.ActiveAgent).ResetNotifyDeathAction(sender);
				} 
				break;
			case 1 : 	// AdjustExperience (Action)
				if (ARFAdjustExperience != null) {
					ARFAdjustExperience(sender);
					activeID = -1;
					return;
				} else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
					((BABehaviourLibrary_BehaviourImpl) sender.ActiveAgent).ResetAdjustExperienceAction(sender);
				} 
				break;
			case 26 : 	// Wait (Action)
				if (ARFWait != null) {
					ARFWait(sender);
					activeID = -1;
					return;
				} else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
					((BABehaviourLibrary_BehaviourImpl) sender.ActiveAgent).ResetWaitAction(sender);
				} 
				break;
			case 3 : 	// Destroy (Action)
				if (ARFDestroy != null) {
					ARFDestroy(sender);
					activeID = -1;
					return;
				} else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
					((BABehaviourLibrary_BehaviourImpl) sender.ActiveAgent).ResetDestroyAction(sender);
				} 
				break;
			case 21 : 	// StartAnimation (Action)
				if (ARFStartAnimation != null) {
					ARFStartAnimation(sender);
					activeID = -1;
					return;
				} else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
					((BABehaviourLibrary_BehaviourImpl) sender.ActiveAgent).ResetStartAnimationAction(sender);
				} 
				break;
		}
		// Runs after the typed reset as well, so a BABehaviourLibrary_BehaviourImpl agent gets
		// both resets.
		sender.ActiveAgent.Reset(sender);
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0.000000f;
	}
	/// <summary>
	/// Stores an init forward for one of the seven action IDs and returns false for any other ID.
	/// Passing null clears the slot, which brings back the fallback in TickAgent.
	/// </summary>
	public override bool SetInitForward(int id, TickForward init) {
		switch (id) {
			case 23:
				AIFStop = init;
				break;
			case 4:
				AIFDieEffect = init;
				break;
			case 13:
				AIFNotifyDeath = init;
				break;
			case 1:
				AIFAdjustExperience = init;
				break;
			case 26:
				AIFWait = init;
				break;
			case 3:
				AIFDestroy = init;
				break;
			case 21:
				AIFStartAnimation = init;
				break;
			default :
				return false;
		}
		return true;
	}
	/// <summary>
	/// Same ID mapping as SetInitForward, filling the tick slots that TickAgent checks before the
	/// agent fallbacks.
	/// </summary>
	public override bool SetTickForward(int id, TickForward tick) {
		switch (id) {
			case 23:
				ATFStop = tick;
				break;
			case 4:
				ATFDieEffect = tick;
				break;
			case 13:
				ATFNotifyDeath = tick;
				break;
			case 1:
				ATFAdjustExperience = tick;
				break;
			case 26:
				ATFWait = tick;
				break;
			case 3:
				ATFDestroy = tick;
				break;
			case 21:
				ATFStartAnimation = tick;
				break;
			default :
				return false;
		}
		return true;
	}
	/// <summary>
	/// Same ID mapping again, for the reset slots. A non-null reset forward makes ResetAgent skip
	/// the agent's own Reset.
	/// </summary>
	public override bool SetResetForward(int id, ResetForward reset) {
		switch (id) {
			case 23:
				ARFStop = reset;
				break;
			case 4:
				ARFDieEffect = reset;
				break;
			case 13:
				ARFNotifyDeath = reset;
				break;
			case 1:
				ARFAdjustExperience = reset;
				break;
			case 26:
				ARFWait = reset;
				break;
			case 3:
				ARFDestroy = reset;
				break;
			case 21:
				ARFStartAnimation = reset;
				break;
			default :
				return false;
		}
		return true;
	}
	
	/// <summary>
	/// A null target is ignored. For each action ID it calls the three-argument overload with a
	/// method-name stem, so all seven actions in the tree are covered.
	/// </summary>
	public override void ReflectForwards(object target) {
		if (target == null) {
			return;
		}
		ReflectForwards(target, 23, "StopAction");
		ReflectForwards(target, 4, "DieEffectAction");
		ReflectForwards(target, 13, "NotifyDeathAction");
		ReflectForwards(target, 1, "AdjustExperienceAction");
		ReflectForwards(target, 26, "WaitAction");
		ReflectForwards(target, 3, "DestroyAction");
		ReflectForwards(target, 21, "StartAnimationAction");
	}
	#region Component Trees
	/// <summary>
	/// Index of the sequence child that runs next, from 0 to 6. Only a Success moves it forward,
	/// and Reset0 puts it back to 0.
	/// </summary>
	int idx0 = 0;
	/// <summary>
	/// The rstN flags are set whenever component N is ticked and cleared by its reset, so repeated
	/// resets of an idle component do nothing.
	/// </summary>
	bool rst0 = false;
	
	/// <summary>
	/// Sequence node. Each call ticks only the current child. A child Success returns Running to
	/// the caller unless it was the last child; a child Failure resets the whole sequence and
	/// fails. Example: seven Success results over seven calls take idx0 from 0 to 7, and the
	/// seventh call resets and returns Success.
	/// </summary>
	BehaveResult Tick0(Tree sender) {
		rst0 = true;
		SetActiveComponent(0);
		// Debugger break: the sender is unplugged. If it was plugged, this tick stops with
		// Running; if it was already unplugged, evaluation goes on, which allows stepping.
		if (Behave.Debugger.Debugging.ShouldBreak(this, 0)) {
			bool plugged = sender.Plugged;
			sender.Plugged = false;
			if (plugged) {
				return BehaveResult.Running;
			}
		}
		switch(idx0) {
			case 0:
				switch(Tick1(sender)) {
					case BehaveResult.Success:
						idx0++;
						if (idx0 >= 7) {
							Reset0(sender);
							return BehaveResult.Success;
						}
						return BehaveResult.Running;
					case BehaveResult.Failure:
						Reset0(sender);
						return BehaveResult.Failure;
					case BehaveResult.Running:
						return BehaveResult.Running;
				}
				break;
			case 1:
				switch(Tick2(sender)) {
					case BehaveResult.Success:
						idx0++;
						if (idx0 >= 7) {
							Reset0(sender);
							return BehaveResult.Success;
						}
						return BehaveResult.Running;
					case BehaveResult.Failure:
						Reset0(sender);
						return BehaveResult.Failure;
					case BehaveResult.Running:
						return BehaveResult.Running;
				}
				break;
			case 2:
				switch(Tick3(sender)) {
					case BehaveResult.Success:
						idx0++;
						if (idx0 >= 7) {
							Reset0(sender);
							return BehaveResult.Success;
						}
						return BehaveResult.Running;
					case BehaveResult.Failure:
						Reset0(sender);
						return BehaveResult.Failure;
					case BehaveResult.Running:
						return BehaveResult.Running;
				}
				break;
			case 3:
				switch(Tick4(sender)) {
					case BehaveResult.Success:
						idx0++;
						if (idx0 >= 7) {
							Reset0(sender);
							return BehaveResult.Success;
						}
						return BehaveResult.Running;
					case BehaveResult.Failure:
						Reset0(sender);
						return BehaveResult.Failure;
					case BehaveResult.Running:
						return BehaveResult.Running;
				}
				break;
			case 4:
				switch(Tick5(sender)) {
					case BehaveResult.Success:
						idx0++;
						if (idx0 >= 7) {
							Reset0(sender);
							return BehaveResult.Success;
						}
						return BehaveResult.Running;
					case BehaveResult.Failure:
						Reset0(sender);
						return BehaveResult.Failure;
					case BehaveResult.Running:
						return BehaveResult.Running;
				}
				break;
			case 5:
				switch(Tick6(sender)) {
					case BehaveResult.Success:
						idx0++;
						if (idx0 >= 7) {
							Reset0(sender);
							return BehaveResult.Success;
						}
						return BehaveResult.Running;
					case BehaveResult.Failure:
						Reset0(sender);
						return BehaveResult.Failure;
					case BehaveResult.Running:
						return BehaveResult.Running;
				}
				break;
			case 6:
				switch(Tick7(sender)) {
					case BehaveResult.Success:
						idx0++;
						if (idx0 >= 7) {
							Reset0(sender);
							return BehaveResult.Success;
						}
						return BehaveResult.Running;
					case BehaveResult.Failure:
						Reset0(sender);
						return BehaveResult.Failure;
					case BehaveResult.Running:
						return BehaveResult.Running;
				}
				break;
			// An idx0 outside 0 to 6 is treated as a finished sequence: it is reset and reported
			// as Success.
			default:
				Reset0(sender);
				return BehaveResult.Success;
		}
		return BehaveResult.Running;
	}
	
	/// <summary>
	/// Returns idx0 to 0 and resets every child. Each child's own rst guard means only the children
	/// ticked since their last reset call ResetAgent.
	/// </summary>
	void Reset0(Tree sender) {
		if (!rst0) {
			return;
		}
		idx0 = 0;
		Reset1(sender);
		Reset2(sender);
		Reset3(sender);
		Reset4(sender);
		Reset5(sender);
		Reset6(sender);
		Reset7(sender);
		rst0 = false;
	}
	bool rst1 = false;
	
	/// <summary>
	/// Calls TickAgent on sender, not on this, so the tree passed into Tick handles the dispatch
	/// and its forwards.
	/// </summary>
	BehaveResult Tick1(Tree sender) {
		rst1 = true;
		SetActiveComponent(1);
		if (Behave.Debugger.Debugging.ShouldBreak(this, 1)) {
			bool plugged = sender.Plugged;
			sender.Plugged = false;
			if (plugged) {
				return BehaveResult.Running;
			}
		}
		BehaveResult result = sender.TickAgent(23, init1, sender, string.Empty, 0.000000f);
		sender.LastTickedAction = 23;
		// Stays false while the action returns Running, so the init step runs only once per run.
		// Example: Running, Running, Success pass init as true, false, false; Reset1 then sets it
		// back to true.
		init1 = result != BehaveResult.Running;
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
	
	/// <summary>
	/// Puts init1 back to true and resets the Stop action with the same empty parameters it was
	/// ticked with.
	/// </summary>
	void Reset1(Tree sender) {
		if (!rst1) {
			return;
		}
		init1 = true;
		sender.ResetAgent(23, sender, string.Empty, 0.000000f);
		rst1 = false;
	}
	bool rst2 = false;
	
	BehaveResult Tick2(Tree sender) {
		rst2 = true;
		SetActiveComponent(2);
		if (Behave.Debugger.Debugging.ShouldBreak(this, 2)) {
			bool plugged = sender.Plugged;
			sender.Plugged = false;
			if (plugged) {
				return BehaveResult.Running;
			}
		}
		// StartAnimation is ticked with the string parameter "die", and Reset2 passes the same
		// string.
		BehaveResult result = sender.TickAgent(21, init2, sender, "die", 0.000000f);
		sender.LastTickedAction = 21;
		init2 = result != BehaveResult.Running;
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
	
	void Reset2(Tree sender) {
		if (!rst2) {
			return;
		}
		init2 = true;
		sender.ResetAgent(21, sender, "die", 0.000000f);
		rst2 = false;
	}
	bool rst3 = false;
	
	BehaveResult Tick3(Tree sender) {
		rst3 = true;
		SetActiveComponent(3);
		if (Behave.Debugger.Debugging.ShouldBreak(this, 3)) {
			bool plugged = sender.Plugged;
			sender.Plugged = false;
			if (plugged) {
				return BehaveResult.Running;
			}
		}
		// DieEffect, the third step, with no parameters.
		BehaveResult result = sender.TickAgent(4, init3, sender, string.Empty, 0.000000f);
		sender.LastTickedAction = 4;
		init3 = result != BehaveResult.Running;
		if (result == BehaveResult.Success) {
			Reset3(sender);
			return BehaveResult.Success;
		}
		if (result == BehaveResult.Failure) {
			Reset3(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	
	void Reset3(Tree sender) {
		if (!rst3) {
			return;
		}
		init3 = true;
		sender.ResetAgent(4, sender, string.Empty, 0.000000f);
		rst3 = false;
	}
	bool rst4 = false;
	
	BehaveResult Tick4(Tree sender) {
		rst4 = true;
		SetActiveComponent(4);
		if (Behave.Debugger.Debugging.ShouldBreak(this, 4)) {
			bool plugged = sender.Plugged;
			sender.Plugged = false;
			if (plugged) {
				return BehaveResult.Running;
			}
		}
		// NotifyDeath, the fourth step, with no parameters.
		BehaveResult result = sender.TickAgent(13, init4, sender, string.Empty, 0.000000f);
		sender.LastTickedAction = 13;
		init4 = result != BehaveResult.Running;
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
	
	void Reset4(Tree sender) {
		if (!rst4) {
			return;
		}
		init4 = true;
		sender.ResetAgent(13, sender, string.Empty, 0.000000f);
		rst4 = false;
	}
	bool rst5 = false;
	
	BehaveResult Tick5(Tree sender) {
		rst5 = true;
		SetActiveComponent(5);
		if (Behave.Debugger.Debugging.ShouldBreak(this, 5)) {
			bool plugged = sender.Plugged;
			sender.Plugged = false;
			if (plugged) {
				return BehaveResult.Running;
			}
		}
		// AdjustExperience, the fifth step, with no parameters.
		BehaveResult result = sender.TickAgent(1, init5, sender, string.Empty, 0.000000f);
		sender.LastTickedAction = 1;
		init5 = result != BehaveResult.Running;
		if (result == BehaveResult.Success) {
			Reset5(sender);
			return BehaveResult.Success;
		}
		if (result == BehaveResult.Failure) {
			Reset5(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	
	void Reset5(Tree sender) {
		if (!rst5) {
			return;
		}
		init5 = true;
		sender.ResetAgent(1, sender, string.Empty, 0.000000f);
		rst5 = false;
	}
	bool rst6 = false;
	
	BehaveResult Tick6(Tree sender) {
		rst6 = true;
		SetActiveComponent(6);
		if (Behave.Debugger.Debugging.ShouldBreak(this, 6)) {
			bool plugged = sender.Plugged;
			sender.Plugged = false;
			if (plugged) {
				return BehaveResult.Running;
			}
		}
		// Wait receives a float parameter of 4, and Reset6 passes the same value, so a Wait
		// forward or agent reads 4 from ActiveFloatParameter.
		BehaveResult result = sender.TickAgent(26, init6, sender, string.Empty, 4.000000f);
		sender.LastTickedAction = 26;
		init6 = result != BehaveResult.Running;
		if (result == BehaveResult.Success) {
			Reset6(sender);
			return BehaveResult.Success;
		}
		if (result == BehaveResult.Failure) {
			Reset6(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	
	void Reset6(Tree sender) {
		if (!rst6) {
			return;
		}
		init6 = true;
		sender.ResetAgent(26, sender, string.Empty, 4.000000f);
		rst6 = false;
	}
	bool rst7 = false;
	
	BehaveResult Tick7(Tree sender) {
		rst7 = true;
		SetActiveComponent(7);
		if (Behave.Debugger.Debugging.ShouldBreak(this, 7)) {
			bool plugged = sender.Plugged;
			sender.Plugged = false;
			if (plugged) {
				return BehaveResult.Running;
			}
		}
		// Destroy is the last step. Its Success brings idx0 to 7, so Tick0 resets the sequence and
		// reports Success.
		BehaveResult result = sender.TickAgent(3, init7, sender, string.Empty, 0.000000f);
		sender.LastTickedAction = 3;
		init7 = result != BehaveResult.Running;
		if (result == BehaveResult.Success) {
			Reset7(sender);
			return BehaveResult.Success;
		}
		if (result == BehaveResult.Failure) {
			Reset7(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	
	/// <summary>
	/// Final child reset, called from Reset0 or after Destroy finishes, with the same empty
	/// parameters as the tick.
	/// </summary>
	void Reset7(Tree sender) {
		if (!rst7) {
			return;
		}
		init7 = true;
		sender.ResetAgent(3, sender, string.Empty, 0.000000f);
		rst7 = false;
	}
	#endregion
}
