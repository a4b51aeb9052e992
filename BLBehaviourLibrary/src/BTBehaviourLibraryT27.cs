/*
 * Runs a fixed seven-step behaviour sequence for an agent and routes each step's init, tick and
 * reset either to per-action delegates or to the agent. Tick stores the agent and data, runs
 * Tick0, then clears them again. Tick0 picks one step by idx0 and advances on success. A Reset
 * called mid-tick is deferred until Tick finishes. Each step calls the sender's TickAgent or
 * ResetAgent with a fixed action id and parameters. TickAgent tries, in order, a registered
 * forward delegate, a method on BABehaviourLibrary_BehaviourImpl, or the agent's own Tick.
 * Debugger hooks can pause a step by unplugging the sender, or can override an action's result.
 */
using Behave.Runtime;

public class BTBehaviourLibraryT27 : Tree
{
	/// <summary>
	/// Does the full setup: it registers with the debugger (which lets SetActiveComponent push
	/// debugger updates) and runs Init. When reflectAgent is true it also binds forward delegates
	/// from the agent through ReflectForwards.
	/// </summary>
	internal BTBehaviourLibraryT27 (IAgent agent, bool reflectAgent)
	{
		Core.Init ();
		
		if (resetRequest) {
		}
		
		Behave.Debugger.Debugging.Register (this, agent);
		m_DidRegisterDebug = true;
		
		Init (agent);
		
		if (reflectAgent) {
			ReflectForwards (agent);
		}
	}
	
	/// <summary>
	/// An agent passed as a plain IAgent always gets its forwards reflected. Only the
	/// BABehaviourLibrary_BehaviourImpl overload below skips that step.
	/// </summary>
	internal BTBehaviourLibraryT27 (IAgent agent) : this (agent, true)
	{
	}
	
	/// <summary>
	/// Skips reflection. When no forward delegate is set, TickAgent and ResetAgent already call
	/// this type's Init, Tick and Reset methods directly by casting sender.ActiveAgent.
	/// </summary>
	internal BTBehaviourLibraryT27 (BABehaviourLibrary_BehaviourImpl agent) : this (agent as IAgent, false)
	{
	}
	
	/// <summary>
	/// Only initializes the core. There is no debugger registration and no Init(agent), so
	/// m_DidRegisterDebug stays false and SetActiveComponent sends no debugger updates.
	/// </summary>
	internal BTBehaviourLibraryT27 ()
	{
		Core.Init ();
	}
	
	public override System.Type LibraryActions {
		get { return typeof(BLBehaviourLibrary.ActionType); }
	}
	
	/// <summary>
	/// Node last entered: 0 for the sequence in Tick0 and 1 to 7 for its steps. It stays -1 until
	/// the first tick.
	/// </summary>
	private int activeComponent = -1;
	public override int ActiveComponent {
		get { return activeComponent; }
	}
	
	/// <summary>
	/// Parameters of the action TickAgent is dispatching right now. TickAgent puts the defaults
	/// back once the dispatch is done.
	/// </summary>
	private float activeFloatParameter = default(float);
	public override float ActiveFloatParameter {
		get { return activeFloatParameter; }
	}
	
	/// <summary>
	/// Id being dispatched by TickAgent or ResetAgent, or -1 when neither is running.
	/// </summary>
	private int activeID = -1;
	
	private string activeStringParameter = string.Empty;
	public override string ActiveStringParameter {
		get { return activeStringParameter; }
	}
	
	/// <summary>
	/// Write-only. The int is cast straight to ContextType, and Reset sets it back to Unknown.
	/// </summary>
	public override int ActiveContext {
		set { activeContext = (BLBehaviourLibrary.ContextType)value; }
	}
	
	/// <summary>
	/// Set only while Tick or Reset runs and null otherwise, so reading ActiveAgent outside those
	/// calls yields null.
	/// </summary>
	private IAgent activeAgent;
	public override IAgent ActiveAgent {
		get { return activeAgent; }
	}
	
	private Tree activeReferenceTree = default(Tree);
	public override Tree ActiveReferenceTree {
		get { return activeReferenceTree; }
	}
	
	private object activeData;
	public override object ActiveData {
		get { return activeData; }
	}

	private BLBehaviourLibrary.ContextType activeContext = BLBehaviourLibrary.ContextType.Unknown;

	private BLBehaviourLibrary.ActionType lastTickedAction = BLBehaviourLibrary.ActionType.Unknown;
	/// <summary>
	/// Keeps the typed value and also copies it into lastTicked, so lastTicked holds whichever of
	/// action or decorator was set most recently. Each TickN sets this on the sender right after
	/// its TickAgent call.
	/// </summary>
	public override int LastTickedAction {
		set {
			lastTickedAction = (BLBehaviourLibrary.ActionType)value;
			lastTicked = (int)lastTickedAction;
		}
	}

	private BLBehaviourLibrary.DecoratorType lastTickedDecorator = BLBehaviourLibrary.DecoratorType.Unknown;
	public override int LastTickedDecorator {
		set {
			lastTickedDecorator = (BLBehaviourLibrary.DecoratorType)value;
			lastTicked = (int)lastTickedDecorator;
		}
	}
	
	/// <summary>
	/// Overwritten from Resources.Time at the start of every Tick.
	/// </summary>
	private float lastTickTime = 0.000000f;
	
	private int lastTicked;
	
	public override string Name {
		get { return "MOB/SkeletonsDeath"; }
	}
	
	public override string ToString ()
	{
		return Name;
	}

	public override float Frequency {
		get { return 1.000000f; }
	}
	
	~BTBehaviourLibraryT27 ()
	{
		Behave.Debugger.Debugging.Unregister (this);
	}
	
	/// <summary>
	/// True while Tick0 runs. Reset reads it to decide whether a reset must be deferred.
	/// </summary>
	private bool tickActive = false;

	/// <summary>
	/// Set by a deferred Reset. Tick checks it after clearing its per-call state and then performs
	/// the reset.
	/// </summary>
	private bool resetRequest = false;

	/// <summary>
	/// Init flag of the current TickAgent call, kept alongside activeID.
	/// </summary>
	private bool init = false;

	private bool m_DidRegisterDebug = false;
	
	/// <summary>
	/// Records id as the active node and clears activeReferenceTree. The debugger Update happens
	/// only when the full constructor registered this tree; a tree built by the parameterless
	/// constructor never sends updates.
	/// </summary>
	private void SetActiveComponent (int id)
	{
		activeComponent = id;
		int localID = id;
		activeReferenceTree = null;
		
		if (activeReferenceTree != null && activeReferenceTree.ID == 0)
			Behave.Debugger.Debugging.RegisterReferenceTree (activeReferenceTree);
		if (m_DidRegisterDebug)
			Behave.Debugger.Debugging.Update (this);
	}
	
	public override byte[] AssetData {
		// Built through BLBehaviourLibrary on every read; nothing is cached here.
		get { return BLBehaviourLibrary.TreeAssetData (27, this); }
	}
	
	/// <summary>
	/// Outer entry point. The agent and data are visible through ActiveAgent and ActiveData only
	/// while Tick0 runs and are nulled before returning.
	/// </summary>
	public override BehaveResult Tick (IAgent agent, Tree sender, object data)
	{
		tickActive = true;
		
		activeAgent = agent;
		activeData = data;
		lastTickTime = Resources.Time;
		
		BehaveResult result = Tick0 (sender);
		
		activeData = null;
		activeAgent = null;
		tickActive = false;
		
		// A Reset called during Tick0 only set resetRequest. It runs here, after tickActive is
		// false, so step state is not torn down while a step is still executing.
		if (resetRequest)
			Reset (agent, sender, data);

		return result;
	}
	
	public override void Reset (Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		// A reset requested from inside a tick is queued rather than run; Tick performs it once
		// Tick0 returns.
		if (tickActive) {
			resetRequest = true;
			return;
		} else {
			resetRequest = false;
		}
		
		activeAgent = agent;
		activeData = data;
		
		// Reset0 rewinds the sequence to step 0 and resets each step that has been ticked since
		// its own last reset.
		Reset0 (sender);
		
		activeData = null;
		activeAgent = null;
		
		// Clears the last-ticked markers and the context. The shared lastTicked int is left
		// unchanged.
		lastTickedAction = BLBehaviourLibrary.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibrary.DecoratorType.Unknown;
		
		activeContext = BLBehaviourLibrary.ContextType.Unknown;
	}
	
	/// <summary>
	/// Dispatches one action by id. On init, a failing init ends with Failure and skips the tick.
	/// The init comes from the forward delegate if one is set, otherwise from the agent's
	/// Init...Action when sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl; if neither
	/// exists, no init runs. The tick then uses, in order, the tick forward, the typed agent
	/// method, or sender.ActiveAgent.Tick.
	/// </summary>
	public override BehaveResult TickAgent (int id, bool init, Tree sender, string stringParameter, 
	                                        float floatParameter)
	{
		BehaveResult result = BehaveResult.Success;
		
		activeID = id;
		this.init = init;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		
		switch (id) {
			// Example: init is true, AIFStartAnimation is null, and the agent is a
			// BABehaviourLibrary_BehaviourImpl whose InitStartAnimationAction returns Failure. The
			// result is Failure and no tick method is called.
			case (int)BLBehaviourLibrary.ActionType.StartAnimation:
			if (init) {
				if (AIFStartAnimation != null) {
					if (AIFStartAnimation (sender) == BehaveResult.Failure) {
						result = BehaveResult.Failure;
						// This break leaves the whole switch, not just the if, so the tick call
						// further down is skipped.
						break;
					}
				} else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
					if ((sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl).InitStartAnimationAction (sender) == BehaveResult.Failure) {
						result = BehaveResult.Failure;
						break;
					}
				}
			}
			
			if (ATFStartAnimation != null) {
				result = ATFStartAnimation (sender);
			} else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
				result = (sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl).TickStartAnimationAction (sender);
			} else {
				result = sender.ActiveAgent.Tick (sender);
			}
			
			break;
			case (int)BLBehaviourLibrary.ActionType.Stop:
			if (init) {
				if (AIFStop != null) {
					if (AIFStop (sender) == BehaveResult.Failure) {
						result = BehaveResult.Failure;
						break;
					}
				} else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
					if ((sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl).InitStopAction (sender) == BehaveResult.Failure) {
						result = BehaveResult.Failure;
						break;
					}
				}
			}
			
			if (ATFStop != null) {
				result = ATFStop (sender);
			} else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
				result = (sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl).TickStopAction (sender);
			} else {
				result = sender.ActiveAgent.Tick (sender);
			}
			
			break;
			case (int)BLBehaviourLibrary.ActionType.DieEffect:
			if (init) {
				if (AIFDieEffect != null) {
					if (AIFDieEffect (sender) == BehaveResult.Failure) {
						result = BehaveResult.Failure;
						break;
					}
				} else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
					if ((sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl).InitDieEffectAction (sender) == BehaveResult.Failure) {
						result = BehaveResult.Failure;
						break;
					}
				}
			}
			
			if (ATFDieEffect != null) {
				result = ATFDieEffect (sender);
			} else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
				result = (sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl).TickDieEffectAction (sender);
			} else {
				result = sender.ActiveAgent.Tick (sender);
			}
			
			break;
			case (int)BLBehaviourLibrary.ActionType.NotifyDeath:
			if (init) {
				if (AIFNotifyDeath != null) {
					if (AIFNotifyDeath (sender) == BehaveResult.Failure) {
						result = BehaveResult.Failure;
						break;
					}
				} else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
					if ((sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl).InitNotifyDeathAction (sender) == BehaveResult.Failure) {
						result = BehaveResult.Failure;
						break;
					}
				}
			}
			
			if (ATFNotifyDeath != null) {
				result = ATFNotifyDeath (sender);
			} else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
				result = (sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl).TickNotifyDeathAction (sender);
			} else {
				result = sender.ActiveAgent.Tick (sender);
			}
			
			break;
			case (int)BLBehaviourLibrary.ActionType.AdjustExperience:
			if (init) {
				if (AIFAdjustExperience != null) {
					if (AIFAdjustExperience (sender) == BehaveResult.Failure) {
						result = BehaveResult.Failure;
						break;
					}
				} else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
					if ((sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl).InitAdjustExperienceAction (sender) == BehaveResult.Failure) {
						result = BehaveResult.Failure;
						break;
					}
				}
			}
			
			if (ATFAdjustExperience != null) {
				result = ATFAdjustExperience (sender);
			} else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
				result = (sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl).TickAdjustExperienceAction (sender);
			} else {
				result = sender.ActiveAgent.Tick (sender);
			}
			
			break;
			case (int)BLBehaviourLibrary.ActionType.Wait:
			if (init) {
				if (AIFWait != null) {
					if (AIFWait (sender) == BehaveResult.Failure) {
						result = BehaveResult.Failure;
						break;
					}
				} else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
					if ((sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl).InitWaitAction (sender) == BehaveResult.Failure) {
						result = BehaveResult.Failure;
						break;
					}
				}
			}
			
			if (ATFWait != null) {
				result = ATFWait (sender);
			} else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
				result = (sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl).TickWaitAction (sender);
			} else {
				result = sender.ActiveAgent.Tick (sender);
			}
			
			break;
			case (int)BLBehaviourLibrary.ActionType.Destroy:
			if (init) {
				if (AIFDestroy != null) {
					if (AIFDestroy (sender) == BehaveResult.Failure) {
						result = BehaveResult.Failure;
						break;
					}
				} else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
					if ((sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl).InitDestroyAction (sender) == BehaveResult.Failure) {
						result = BehaveResult.Failure;
						break;
					}
				}
			}
			
			if (ATFDestroy != null) {
				result = ATFDestroy (sender);
			} else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
				result = (sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl).TickDestroyAction (sender);
			} else {
				result = sender.ActiveAgent.Tick (sender);
			}
			
			break;
			default: {
				// Unknown ids are logged and reported as Failure instead of throwing.
				Resources.LogError ("Tree evaluation error: Invalid ID: " + id);
				result = BehaveResult.Failure;
				break;
			}
		}
		
		// The parameters are cleared before the override check. The result from the switch can
		// still be replaced below.
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0.000000f;
		
		// When the debugger holds an override for this action's enum name on the sender, that
		// value replaces whatever the agent returned, including a Failure from init.
		if (BLBehaviourLibrary.IsAction (id)) {
			string actionName = ((BLBehaviourLibrary.ActionType)id).ToString ();
			if (Behave.Debugger.Debugging.HasOverride (sender, actionName)) {
				result = Behave.Debugger.Debugging.GetOverride (sender, actionName);
			}
		}
		
		return result;
	}
	
	/// <summary>
	/// Resets one action. A reset forward, if set, replaces all other reset handling and returns at
	/// once. In that case neither the typed Reset...Action nor sender.ActiveAgent.Reset runs, and
	/// the string and float parameters stay set. Otherwise the typed reset runs for a
	/// BABehaviourLibrary_BehaviourImpl agent, followed by the generic agent Reset.
	/// </summary>
	public override void ResetAgent (int id, Tree sender, string stringParameter, float floatParameter)
	{
		activeID = id;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		
		switch (id) {
			case (int)BLBehaviourLibrary.ActionType.StartAnimation:
			if (ARFStartAnimation != null) {
				ARFStartAnimation (sender);
				activeID = -1;
				return;
			}
			
			if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
				(sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl).ResetStartAnimationAction (sender);
			}
			
			break;
			case (int)BLBehaviourLibrary.ActionType.Stop:
			if (ARFStop != null) {
				ARFStop (sender);
				activeID = -1;
				return;
			}
			
			if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
				(sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl).ResetStopAction (sender);
			}
			
			break;
			case (int)BLBehaviourLibrary.ActionType.DieEffect:
			if (ARFDieEffect != null) {
				ARFDieEffect (sender);
				activeID = -1;
				return;
			}
			
			if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
				(sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl).ResetDieEffectAction (sender);
			}
			
			break;
			case (int)BLBehaviourLibrary.ActionType.NotifyDeath:
			if (ARFNotifyDeath != null) {
				ARFNotifyDeath (sender);
				activeID = -1;
				return;
			}
			
			if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
				(sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl).ResetNotifyDeathAction (sender);
			}
			
			break;
			case (int)BLBehaviourLibrary.ActionType.AdjustExperience:
			if (ARFAdjustExperience != null) {
				ARFAdjustExperience (sender);
				activeID = -1;
				return;
			}
			
			if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
				(sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl).ResetAdjustExperienceAction (sender);
			}
			
			break;
			case (int)BLBehaviourLibrary.ActionType.Wait:
			if (ARFWait != null) {
				ARFWait (sender);
				activeID = -1;
				return;
			}
			
			if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
				(sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl).ResetWaitAction (sender);
			}
			
			break;
			case (int)BLBehaviourLibrary.ActionType.Destroy:
			if (ARFDestroy != null) {
				ARFDestroy (sender);
				activeID = -1;
				return;
			}
			
			if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
				(sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl).ResetDestroyAction (sender);
			}
			
			break;
		}
		
		// Reached for every id that has no reset forward, including ids that no case matches;
		// those log nothing.
		sender.ActiveAgent.Reset (sender);
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0.000000f;
	}
	
	/// <summary>
	/// Stores the init delegate for a known action id and returns true. Unknown ids return false
	/// and change nothing. Passing null clears the slot, which brings back the fallback in
	/// TickAgent.
	/// </summary>
	public override bool SetInitForward (int id, TickForward init)
	{
		switch (id) {
			case (int)BLBehaviourLibrary.ActionType.StartAnimation:
			AIFStartAnimation = init;
			break;
			case (int)BLBehaviourLibrary.ActionType.Stop:
			AIFStop = init;
			break;
			case (int)BLBehaviourLibrary.ActionType.DieEffect:
			AIFDieEffect = init;
			break;
			case (int)BLBehaviourLibrary.ActionType.NotifyDeath:
			AIFNotifyDeath = init;
			break;
			case (int)BLBehaviourLibrary.ActionType.AdjustExperience:
			AIFAdjustExperience = init;
			break;
			case (int)BLBehaviourLibrary.ActionType.Wait:
			AIFWait = init;
			break;
			case (int)BLBehaviourLibrary.ActionType.Destroy:
			AIFDestroy = init;
			break;
			default: {
				return false;
			}
		}
		
		return true;
	}
	
	/// <summary>
	/// Same per-id storage as SetInitForward, but for the delegate TickAgent prefers for the tick
	/// itself.
	/// </summary>
	public override bool SetTickForward (int id, TickForward tick)
	{
		switch (id) {
			case (int)BLBehaviourLibrary.ActionType.StartAnimation:
			ATFStartAnimation = tick;
			break;
			case (int)BLBehaviourLibrary.ActionType.Stop:
			ATFStop = tick;
			break;
			case (int)BLBehaviourLibrary.ActionType.DieEffect:
			ATFDieEffect = tick;
			break;
			case (int)BLBehaviourLibrary.ActionType.NotifyDeath:
			ATFNotifyDeath = tick;
			break;
			case (int)BLBehaviourLibrary.ActionType.AdjustExperience:
			ATFAdjustExperience = tick;
			break;
			case (int)BLBehaviourLibrary.ActionType.Wait:
			ATFWait = tick;
			break;
			case (int)BLBehaviourLibrary.ActionType.Destroy:
			ATFDestroy = tick;
			break;
			default: {
				return false;
			}
		}
		
		return true;
	}
	
	/// <summary>
	/// Same per-id storage, for the delegate ResetAgent runs instead of the agent's reset methods.
	/// </summary>
	public override bool SetResetForward (int id, ResetForward reset)
	{
		switch (id) {
			case (int)BLBehaviourLibrary.ActionType.StartAnimation:
			ARFStartAnimation = reset;
			break;
			case (int)BLBehaviourLibrary.ActionType.Stop:
			ARFStop = reset;
			break;
			case (int)BLBehaviourLibrary.ActionType.DieEffect:
			ARFDieEffect = reset;
			break;
			case (int)BLBehaviourLibrary.ActionType.NotifyDeath:
			ARFNotifyDeath = reset;
			break;
			case (int)BLBehaviourLibrary.ActionType.AdjustExperience:
			ARFAdjustExperience = reset;
			break;
			case (int)BLBehaviourLibrary.ActionType.Wait:
			ARFWait = reset;
			break;
			case (int)BLBehaviourLibrary.ActionType.Destroy:
			ARFDestroy = reset;
			break;
			default: {
				return false;
			}
		}
		
		return true;
	}
	
	/// <summary>
	/// Defaults to true. A debugger break in any step sets the sender's Plugged to false.
	/// </summary>
	public override bool Plugged {
		get { return m_Plugged; }
		set { m_Plugged = value; }
	}

	private bool m_Plugged = true;

	/// <summary>
	/// Does nothing for null. For each of the seven actions it calls the base overload with the
	/// action's id and a name made of the action name plus "Action".
	/// </summary>
	public override void ReflectForwards (object target)
	{
		if (target == null) {
			return;
		}
		
		ReflectForwards (target, (int)BLBehaviourLibrary.ActionType.Stop, "StopAction");
		ReflectForwards (target, (int)BLBehaviourLibrary.ActionType.DieEffect, "DieEffectAction");
		ReflectForwards (target, (int)BLBehaviourLibrary.ActionType.NotifyDeath, "NotifyDeathAction");
		ReflectForwards (target, (int)BLBehaviourLibrary.ActionType.AdjustExperience, "AdjustExperienceAction");
		ReflectForwards (target, (int)BLBehaviourLibrary.ActionType.Wait, "WaitAction");
		ReflectForwards (target, (int)BLBehaviourLibrary.ActionType.Destroy, "DestroyAction");
		ReflectForwards (target, (int)BLBehaviourLibrary.ActionType.StartAnimation, "StartAnimationAction");
	}

	/// <summary>
	/// Forward delegates per action: AIF for init, ATF for tick, ARF for reset. Null means
	/// TickAgent and ResetAgent fall back to the agent.
	/// </summary>
	TickForward AIFStop = null;
	TickForward ATFStop = null;
	ResetForward ARFStop = null;

	TickForward AIFDieEffect = null;
	TickForward ATFDieEffect = null;
	ResetForward ARFDieEffect = null;

	TickForward AIFNotifyDeath = null;
	TickForward ATFNotifyDeath = null;
	ResetForward ARFNotifyDeath = null;

	TickForward AIFAdjustExperience = null;
	TickForward ATFAdjustExperience = null;
	ResetForward ARFAdjustExperience = null;

	TickForward AIFWait = null;
	TickForward ATFWait = null;
	ResetForward ARFWait = null;

	TickForward AIFDestroy = null;
	TickForward ATFDestroy = null;
	ResetForward ARFDestroy = null;

	TickForward AIFStartAnimation = null;
	TickForward ATFStartAnimation = null;
	ResetForward ARFStartAnimation = null;

	/// <summary>
	/// Sequence node. Each call runs only the step at idx0, so even when every step succeeds at
	/// once, the sequence needs seven calls to return Success.
	/// </summary>
	BehaveResult Tick0 (Tree sender)
	{
		// Marks the sequence as having state to clear, so the next Reset0 actually resets.
		rst0 = true;
		SetActiveComponent (0);
		// Debugger break. The first hit unplugs the sender and returns Running without ticking any
		// step. If the sender was already unplugged, the tick carries on.
		if (Behave.Debugger.Debugging.ShouldBreak (this, 0)) {
			bool wp = sender.Plugged;
			sender.Plugged = false;
		
			if (wp) {
				return BehaveResult.Running;
			}
		}
		
		BehaveResult result;
		switch (idx0) {
			case 0: {
				result = Tick1 (sender);
				break;
			}
		
			case 1: {
				result = Tick2 (sender);
				break;
			}
		
			case 2: {
				result = Tick3 (sender);
				break;
			}
		
			case 3: {
				result = Tick4 (sender);
				break;
			}
		
			case 4: {
				result = Tick5 (sender);
				break;
			}
		
			case 5: {
				result = Tick6 (sender);
				break;
			}
		
			case 6: {
				result = Tick7 (sender);
				break;
			}
		
			// An idx0 outside 0 to 6 resets the sequence and counts as Success.
			default: {
				Reset0 (sender);
				return BehaveResult.Success;
			}
		}
		
		// Example: idx0 is 6 and Tick7 succeeds, so idx0 becomes 7 and Reset0 sets it back to 0
		// before returning Success. With idx0 at 2 and a success, it becomes 3 and Running is
		// returned, so step four starts on the next call.
		if (result == BehaveResult.Success) {
			idx0++;
			if (idx0 >= 7) {
				Reset0 (sender);
				return BehaveResult.Success;
			}
			return BehaveResult.Running;
		} else if (result == BehaveResult.Failure) {
			Reset0 (sender);
			return BehaveResult.Failure;
		}
		
		// A Running step leaves idx0 unchanged, so the same step resumes on the next call.
		return BehaveResult.Running;
	}

	/// <summary>
	/// Guarded by rst0, so a second reset without a tick in between does nothing. Each ResetN has
	/// its own flag, so only steps ticked since their last reset call ResetAgent. All flags start
	/// true, so the first Reset0 resets every step.
	/// </summary>
	void Reset0 (Tree sender)
	{
		if (!rst0) {
			return;
		}
		
		idx0 = 0;
		
		Reset1 (sender);
		Reset2 (sender);
		Reset3 (sender);
		Reset4 (sender);
		Reset5 (sender);
		Reset6 (sender);
		Reset7 (sender);
		
		rst0 = false;
	}

	/* Action: Stop */
	BehaveResult Tick1 (Tree sender)
	{
		// Marks this step dirty so that Reset1 will call ResetAgent.
		rst1 = true;
		SetActiveComponent (1);
		if (Behave.Debugger.Debugging.ShouldBreak (this, 1)) {
			bool wp = sender.Plugged;
			sender.Plugged = false;
		
			if (wp) {
				return BehaveResult.Running;
			}
		}
		
		// Dispatch goes through the sender tree, not this one. init1 tells it whether to run the
		// action's init first.
		BehaveResult result = sender.TickAgent (23, init1, sender, string.Empty, 0.000000f);
		sender.LastTickedAction = 23;
		
		// Init is requested again after any finished result, so only a Running step skips init on
		// its next call.
		init1 = !( result == BehaveResult.Running );
		
		if (result == BehaveResult.Success) {
			Reset1 (sender);
			return BehaveResult.Success;
		} else if (result == BehaveResult.Failure) {
			Reset1 (sender);
			return BehaveResult.Failure;
		}
		
		return BehaveResult.Running;
	}
	
	void Reset1 (Tree sender)
	{
		// Returns early when this step is already reset, so ResetAgent is not sent twice.
		if (!rst1) {
			return;
		}
		
		// Makes the next TickAgent call for this step start with init.
		init1 = true;
		sender.ResetAgent (23, sender, string.Empty, 0.000000f);
		rst1 = false;
	}

	/* Action: StartAnimation */
	BehaveResult Tick2 (Tree sender)
	{
		rst2 = true;
		SetActiveComponent (2);
		if (Behave.Debugger.Debugging.ShouldBreak (this, 2)) {
			bool wp = sender.Plugged;
			sender.Plugged = false;
		
			if (wp) {
				return BehaveResult.Running;
			}
		}
		
		// Same pattern as Tick1, with id 21 and the string parameter "die". ResetAgent below
		// receives the same parameters.
		BehaveResult result = sender.TickAgent (21, init2, sender, "die", 0.000000f);
		sender.LastTickedAction = 21;
		
		init2 = !( result == BehaveResult.Running );
		
		if (result == BehaveResult.Success) {
			Reset2 (sender);
			return BehaveResult.Success;
		} else if (result == BehaveResult.Failure) {
			Reset2 (sender);
			return BehaveResult.Failure;
		}
		
		return BehaveResult.Running;
	}
	
	void Reset2 (Tree sender)
	{
		if (!rst2) {
			return;
		}
		
		init2 = true;
		sender.ResetAgent (21, sender, "die", 0.000000f);
		rst2 = false;
	}

	/* Action: DieEffect */
	BehaveResult Tick3 (Tree sender)
	{
		rst3 = true;
		SetActiveComponent (3);
		if (Behave.Debugger.Debugging.ShouldBreak (this, 3)) {
			bool wp = sender.Plugged;
			sender.Plugged = false;
		
			if (wp) {
				return BehaveResult.Running;
			}
		}
		
		// Same pattern with id 4 and default parameters.
		BehaveResult result = sender.TickAgent (4, init3, sender, string.Empty, 0.000000f);
		sender.LastTickedAction = 4;
		
		init3 = !( result == BehaveResult.Running );
		
		if (result == BehaveResult.Success) {
			Reset3 (sender);
			return BehaveResult.Success;
		} else if (result == BehaveResult.Failure) {
			Reset3 (sender);
			return BehaveResult.Failure;
		}
		
		return BehaveResult.Running;
	}
	
	void Reset3 (Tree sender)
	{
		if (!rst3) {
			return;
		}
		
		init3 = true;
		sender.ResetAgent (4, sender, string.Empty, 0.000000f);
		rst3 = false;
	}

	/* Action: Notify of Death */
	BehaveResult Tick4 (Tree sender)
	{
		rst4 = true;
		SetActiveComponent (4);
		if (Behave.Debugger.Debugging.ShouldBreak (this, 4)) {
			bool wp = sender.Plugged;
			sender.Plugged = false;
		
			if (wp) {
				return BehaveResult.Running;
			}
		}
		
		// Same pattern with id 13 and default parameters.
		BehaveResult result = sender.TickAgent (13, init4, sender, string.Empty, 0.000000f);
		sender.LastTickedAction = 13;
		
		init4 = !( result == BehaveResult.Running );
		
		if (result == BehaveResult.Success) {
			Reset4 (sender);
			return BehaveResult.Success;
		} else if (result == BehaveResult.Failure) {
			Reset4 (sender);
			return BehaveResult.Failure;
		}
		
		return BehaveResult.Running;
	}
	
	void Reset4 (Tree sender)
	{
		if (!rst4) {
			return;
		}
		
		init4 = true;
		sender.ResetAgent (13, sender, string.Empty, 0.000000f);
		rst4 = false;
	}

	/* Action: Give XP of death */
	BehaveResult Tick5 (Tree sender)
	{
		rst5 = true;
		SetActiveComponent (5);
		if (Behave.Debugger.Debugging.ShouldBreak (this, 5)) {
			bool wp = sender.Plugged;
			sender.Plugged = false;
		
			if (wp) {
				return BehaveResult.Running;
			}
		}
		
		// Same pattern with id 1 and default parameters.
		BehaveResult result = sender.TickAgent (1, init5, sender, string.Empty, 0.000000f);
		sender.LastTickedAction = 1;
		
		init5 = !( result == BehaveResult.Running );
		
		if (result == BehaveResult.Success) {
			Reset5 (sender);
			return BehaveResult.Success;
		} else if (result == BehaveResult.Failure) {
			Reset5 (sender);
			return BehaveResult.Failure;
		}
		
		return BehaveResult.Running;
	}
	
	void Reset5 (Tree sender)
	{
		if (!rst5) {
			return;
		}
		
		init5 = true;
		sender.ResetAgent (1, sender, string.Empty, 0.000000f);
		rst5 = false;
	}

	/* Action: Wait */
	BehaveResult Tick6 (Tree sender)
	{
		rst6 = true;
		SetActiveComponent (6);
		if (Behave.Debugger.Debugging.ShouldBreak (this, 6)) {
			bool wp = sender.Plugged;
			sender.Plugged = false;
		
			if (wp) {
				return BehaveResult.Running;
			}
		}
		
		// Same pattern with id 26 and float parameter 4, which Reset6 passes to ResetAgent as
		// well.
		BehaveResult result = sender.TickAgent (26, init6, sender, string.Empty, 4.000000f);
		sender.LastTickedAction = 26;
		
		init6 = !( result == BehaveResult.Running );
		
		if (result == BehaveResult.Success) {
			Reset6 (sender);
			return BehaveResult.Success;
		} else if (result == BehaveResult.Failure) {
			Reset6 (sender);
			return BehaveResult.Failure;
		}
		
		return BehaveResult.Running;
	}
	
	void Reset6 (Tree sender)
	{
		if (!rst6) {
			return;
		}
		
		init6 = true;
		sender.ResetAgent (26, sender, string.Empty, 4.000000f);
		rst6 = false;
	}

	/* Action: Destroy */
	BehaveResult Tick7 (Tree sender)
	{
		rst7 = true;
		SetActiveComponent (7);
		if (Behave.Debugger.Debugging.ShouldBreak (this, 7)) {
			bool wp = sender.Plugged;
			sender.Plugged = false;
		
			if (wp) {
				return BehaveResult.Running;
			}
		}
		
		// Last step, with id 3. Its Success moves idx0 to 7, which ends the sequence in Tick0.
		BehaveResult result = sender.TickAgent (3, init7, sender, string.Empty, 0.000000f);
		sender.LastTickedAction = 3;
		
		init7 = !( result == BehaveResult.Running );
		
		if (result == BehaveResult.Success) {
			Reset7 (sender);
			return BehaveResult.Success;
		} else if (result == BehaveResult.Failure) {
			Reset7 (sender);
			return BehaveResult.Failure;
		}
		
		return BehaveResult.Running;
	}
	
	void Reset7 (Tree sender)
	{
		if (!rst7) {
			return;
		}
		
		init7 = true;
		sender.ResetAgent (3, sender, string.Empty, 0.000000f);
		rst7 = false;
	}

	/// <summary>
	/// idx0 is the step Tick0 runs next, 0 to 6. Each initN is true when step N's next tick should
	/// run init. Each rstN is true when step N has state for ResetN to clear.
	/// </summary>
	int idx0 = 0;
	bool rst0 = true;
	bool init1 = true;
	bool rst1 = true;
	bool init2 = true;
	bool rst2 = true;
	bool init3 = true;
	bool rst3 = true;
	bool init4 = true;
	bool rst4 = true;
	bool init5 = true;
	bool rst5 = true;
	bool init6 = true;
	bool rst6 = true;
	bool init7 = true;
	bool rst7 = true;
}
