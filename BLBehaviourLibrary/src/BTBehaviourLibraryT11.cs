/*
 * Runs a fixed seven-step sequence of actions for an agent as a behaviour tree. Tick drives Tick0,
 * which resumes the step stored in idx0 and calls one child TickN per tick, and each child asks
 * the sender tree's TickAgent to run a numbered action. TickAgent and ResetAgent send each action
 * first to a delegate installed by SetInitForward, SetTickForward or SetResetForward, then to the
 * typed methods of a BABehaviourLibrary_BehaviourImpl agent, then to the agent's generic Tick or
 * Reset. Per-step initN and rstN flags record whether the next call must initialise an action and
 * whether a reset has work to do. A Reset asked for during a tick waits until the tick ends, and
 * debugger breakpoints can pause any step by unplugging the sender.
 */
using Behave;
using Behave.Debugger;
using Behave.Runtime;

public class BTBehaviourLibraryT11 : Behave.Runtime.Tree {
	private float activeFloatParameter;
	private IAgent activeAgent;
	private object activeData;
	private Behave.Runtime.Tree activeReferenceTree;
	private float lastTickTime;
	private int lastTicked;
	/// <summary>
	/// True only while Tick is running Tick0. Reset checks it so that a reset arriving mid-tick is
	/// queued in resetRequest instead of tearing down steps that are still executing.
	/// </summary>
	private bool tickActive;
	/// <summary>
	/// Set by Reset when it is called during a tick. Tick reads it after clearing tickActive and
	/// then performs the queued reset with the same agent, sender and data.
	/// </summary>
	private bool resetRequest;
	private bool init;
	bool m_DidRegisterDebug;
	/// <summary>
	/// Per-action delegates: the AIF fields run once when an action starts, the ATF fields run on
	/// every tick and the ARF fields run on reset. A null delegate makes TickAgent and ResetAgent
	/// fall back to the agent's typed methods.
	/// </summary>
	private TickForward AIFStop;
	private TickForward ATFStop;
	private ResetForward ARFStop;
	private TickForward AIFDieEffect;
	private TickForward ATFDieEffect;
	private ResetForward ARFDieEffect;
	private TickForward AIFNotifyDeath;
	private TickForward ATFNotifyDeath;
	private ResetForward ARFNotifyDeath;
	private TickForward AIFAdjustExperience;
	private TickForward ATFAdjustExperience;
	private ResetForward ARFAdjustExperience;
	private TickForward AIFWait;
	private TickForward ATFWait;
	private ResetForward ARFWait;
	private TickForward AIFDestroy;
	private TickForward ATFDestroy;
	private ResetForward ARFDestroy;
	private TickForward AIFStartAnimationOnce;
	private TickForward ATFStartAnimationOnce;
	private ResetForward ARFStartAnimationOnce;
	/// <summary>
	/// Index of the step last entered by a TickN method, reported through ActiveComponent; -1 until
	/// the first tick.
	/// </summary>
	private int activeComponent = -1;
	/// <summary>
	/// Action id being dispatched by TickAgent or ResetAgent, set back to -1 once the dispatch
	/// ends.
	/// </summary>
	private int activeID = -1;
	private string activeStringParameter = string.Empty;
	private BLBehaviourLibrary.ContextType activeContext = BLBehaviourLibrary.ContextType.Unknown;
	private BLBehaviourLibrary.ActionType lastTickedAction = BLBehaviourLibrary.ActionType.Unknown;
	private BLBehaviourLibrary.DecoratorType lastTickedDecorator = BLBehaviourLibrary.DecoratorType.Unknown;
	/// <summary>
	/// Exposed through Plugged. Breakpoint handling in the TickN methods sets the sender's flag to
	/// false, and a tick that finds it already false runs through instead of pausing.
	/// </summary>
	private bool m_Plugged = true;
	/// <summary>
	/// Position in the seven-step sequence run by Tick0, 0 to 6. It advances only when the current
	/// step succeeds and goes back to 0 in Reset0.
	/// </summary>
	private int idx0;
	/// <summary>
	/// The rstN flags mark that step N (0 for the sequence itself) has been ticked since its last
	/// reset. Each ResetN returns at once when its flag is false, so steps that never ran are not
	/// reset and their actions receive no ResetAgent call.
	/// </summary>
	private bool rst0;
	/// <summary>
	/// The initN flags start true so the first TickAgent call for step N runs the action's init
	/// stage. They drop to false while the action keeps returning Running and go back to true when
	/// it finishes or is reset.
	/// </summary>
	private bool init1 = true;
	private bool rst1;
	private bool init2 = true;
	private bool rst2;
	private bool init3 = true;
	private bool rst3;
	private bool init4 = true;
	private bool rst4;
	private bool init5 = true;
	private bool rst5;
	private bool init6 = true;
	private bool rst6;
	private bool init7 = true;
	private bool rst7;
	/// <summary>
	/// Builds the tree without registering it with the debugger or giving the base an agent.
	/// m_DidRegisterDebug stays false, so SetActiveComponent never pushes debugger updates for this
	/// instance.
	/// </summary>
	internal BTBehaviourLibraryT11() {
		Behave.Runtime.Core.Init();
	}
	/// <summary>
	/// Registers the tree with the debugger before base.Init. When reflectAgent is true, it then
	/// binds action delegates from the agent by name through ReflectForwards.
	/// </summary>
	internal BTBehaviourLibraryT11(IAgent agent, bool reflectAgent) {
		Behave.Runtime.Core.Init();
		Debugging.Register((Behave.Runtime.Tree)this, agent);
		m_DidRegisterDebug = true;
		base.Init(agent);
		if(reflectAgent) {
			ReflectForwards(agent);
		}
	}
	internal BTBehaviourLibraryT11(IAgent agent) : this(agent, true)
	{
	}
	/// <summary>
	/// A BABehaviourLibrary_BehaviourImpl agent skips reflection. With no forwards bound, TickAgent
	/// and ResetAgent reach its typed Init, Tick and Reset methods through the is-checks instead.
	/// </summary>
	internal BTBehaviourLibraryT11(BABehaviourLibrary_BehaviourImpl agent) : this(agent, false)
	{
	}
	public override System.Type LibraryActions {
		get {
			return typeof(BLBehaviourLibrary.ActionType);
		}
	}
	public override int ActiveContext {
		set {
			activeContext = (BLBehaviourLibrary.ContextType)value;
		}
	}
	public override float Frequency {
		get {
			return 1f;
		}
	}
	public override string ActiveStringParameter {
		get {
			return activeStringParameter;
		}
	}
	public override float ActiveFloatParameter {
		get {
			return activeFloatParameter;
		}
	}
	public override IAgent ActiveAgent {
		get {
			return activeAgent;
		}
	}
	public override object ActiveData {
		get {
			return activeData;
		}
	}
	/// <summary>
	/// Casting an int to the enum does no range check, so any value is stored. lastTicked keeps the
	/// same number whether it came from an action or a decorator.
	/// </summary>
	public override int LastTickedAction {
		set {
			lastTickedAction = (BLBehaviourLibrary.ActionType)value;
			lastTicked = (int)lastTickedAction;
		}
	}
	public override int LastTickedDecorator {
		set {
			lastTickedDecorator = (BLBehaviourLibrary.DecoratorType)value;
			lastTicked = (int)lastTickedDecorator;
		}
	}
	public override string Name {
		get {
			return "MOB/GoblinDeath";
		}
	}
	public override string ToString() {
		return Name;
	}
	public override int ActiveComponent {
		get {
			return activeComponent;
		}
	}
	public override Behave.Runtime.Tree ActiveReferenceTree {
		get {
			return activeReferenceTree;
		}
	}
	~BTBehaviourLibraryT11() {
		Debugging.Unregister((Behave.Runtime.Tree)this);
	}
	public override byte[] AssetData { get { return BLBehaviourLibrary.TreeAssetData(11, this); } }
	public override bool Plugged {
		get { return m_Plugged; }
		set { m_Plugged = value; }
	}
	/// <summary>
	/// Called at the start of each TickN. It clears activeReferenceTree and notifies the debugger
	/// only when the full constructor registered this tree.
	/// </summary>
	void SetActiveComponent(int id) {
		activeComponent = id;
		activeReferenceTree = null;
		if(m_DidRegisterDebug) {
			Debugging.Update((Behave.Runtime.Tree)this);
		}
	}
	/// <summary>
	/// Publishes agent and data for the duration of one tick and clears them afterwards, so
	/// ActiveAgent and ActiveData are null outside a tick. Any Reset asked for while Tick0 ran is
	/// carried out here, after the result is computed but before it is returned, so the caller
	/// still gets that result.
	/// </summary>
	public override BehaveResult Tick(IAgent agent, Behave.Runtime.Tree sender, object data) {
		tickActive = true;
		activeAgent = agent;
		activeData = data;
		lastTickTime = Resources.Time;
		BehaveResult result = Tick0( sender );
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
	/// While a tick is running, this only records the request, and Tick replays it when done.
	/// Otherwise it resets the whole sequence through Reset0 and then sets the last-ticked action,
	/// decorator and context back to Unknown.
	/// </summary>
	public override void Reset(IAgent agent, Behave.Runtime.Tree sender, object data) {
		if(tickActive) {
			resetRequest = true;
			return;
		}
		resetRequest = false;
		activeAgent = agent;
		activeData = data;
		Reset0( sender );
		activeData = null;
		activeAgent = null;
		lastTickedAction = BLBehaviourLibrary.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibrary.DecoratorType.Unknown;
		activeContext = BLBehaviourLibrary.ContextType.Unknown;
	}
	/// <summary>
	/// Each known action runs in two stages. When init is true an init stage runs first, and a
	/// Failure there ends the case through break, which leaves the switch and not just the block,
	/// with Failure and no tick stage. The tick stage then uses the ATF delegate, else the typed
	/// method of a BABehaviourLibrary_BehaviourImpl agent, else the agent's generic Tick. When the
	/// agent is neither and no AIF delegate is set, the init stage is skipped silently.
	/// </summary>
	public override BehaveResult TickAgent(int id, bool init, Behave.Runtime.Tree sender, string stringParameter, float floatParameter) {
		BehaveResult result = BehaveResult.Success;
		activeID = id;
		this.init = init;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		switch( id )
		{
		case (int)BLBehaviourLibrary.ActionType.StartAnimationOnce : {
				if(init) {
					if(AIFStartAnimationOnce != null) {
						if(AIFStartAnimationOnce(sender) == BehaveResult.Failure) {
							result = BehaveResult.Failure;
							break;
						}
					} else if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl
						&& ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitStartAnimationOnceAction( sender ) == BehaveResult.Failure) {
						result = BehaveResult.Failure;
						break;
					}
				}
				if(ATFStartAnimationOnce != null) {
					result = ATFStartAnimationOnce(sender);
				} else if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
					result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickStartAnimationOnceAction( sender );
				} else {
					result = sender.ActiveAgent.Tick(sender);
				}
			}
			break;
		case (int)BLBehaviourLibrary.ActionType.Stop : {
				if(init) {
					if(AIFStop != null) {
						if(AIFStop(sender) == BehaveResult.Failure) {
							result = BehaveResult.Failure;
							break;
						}
					} else if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl
						&& ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitStopAction( sender ) == BehaveResult.Failure) {
						result = BehaveResult.Failure;
						break;
					}
				}
				if(ATFStop != null) {
					result = ATFStop(sender);
				} else if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
					result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickStopAction( sender );
				} else {
					result = sender.ActiveAgent.Tick(sender);
				}
			}
			break;
		case (int)BLBehaviourLibrary.ActionType.DieEffect : {
				if(init) {
					if(AIFDieEffect != null) {
						if(AIFDieEffect(sender) == BehaveResult.Failure) {
							result = BehaveResult.Failure;
							break;
						}
					} else if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl
						&& ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitDieEffectAction( sender ) == BehaveResult.Failure) {
						result = BehaveResult.Failure;
						break;
					}
				}
				if(ATFDieEffect != null) {
					result = ATFDieEffect(sender);
				} else if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
					result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickDieEffectAction( sender );
				} else {
					result = sender.ActiveAgent.Tick(sender);
				}
			}
			break;
		case (int)BLBehaviourLibrary.ActionType.NotifyDeath : {
				if(init) {
					if(AIFNotifyDeath != null) {
						if(AIFNotifyDeath(sender) == BehaveResult.Failure) {
							result = BehaveResult.Failure;
							break;
						}
					} else if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl
						&& ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitNotifyDeathAction( sender ) == BehaveResult.Failure) {
						result = BehaveResult.Failure;
						break;
					}
				}
				if(ATFNotifyDeath != null) {
					result = ATFNotifyDeath(sender);
				} else if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
					result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickNotifyDeathAction( sender );
				} else {
					result = sender.ActiveAgent.Tick(sender);
				}
			}
			break;
		case (int)BLBehaviourLibrary.ActionType.AdjustExperience : {
				if(init) {
					if(AIFAdjustExperience != null) {
						if(AIFAdjustExperience(sender) == BehaveResult.Failure) {
							result = BehaveResult.Failure;
							break;
						}
					} else if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl
						&& ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitAdjustExperienceAction( sender ) == BehaveResult.Failure) {
						result = BehaveResult.Failure;
						break;
					}
				}
				if(ATFAdjustExperience != null) {
					result = ATFAdjustExperience(sender);
				} else if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
					result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickAdjustExperienceAction( sender );
				} else {
					result = sender.ActiveAgent.Tick(sender);
				}
			}
			break;
		case (int)BLBehaviourLibrary.ActionType.Wait : {
				if(init) {
					if(AIFWait != null) {
						if(AIFWait(sender) == BehaveResult.Failure) {
							result = BehaveResult.Failure;
							break;
						}
					} else if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl
						&& ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitWaitAction( sender ) == BehaveResult.Failure) {
						result = BehaveResult.Failure;
						break;
					}
				}
				if(ATFWait != null) {
					result = ATFWait(sender);
				} else if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
					result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickWaitAction( sender );
				} else {
					result = sender.ActiveAgent.Tick(sender);
				}
			}
			break;
		case (int)BLBehaviourLibrary.ActionType.Destroy : {
				if(init) {
					if(AIFDestroy != null) {
						if(AIFDestroy(sender) == BehaveResult.Failure) {
							result = BehaveResult.Failure;
							break;
						}
					} else if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl
						&& ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitDestroyAction( sender ) == BehaveResult.Failure) {
						result = BehaveResult.Failure;
						break;
					}
				}
				if(ATFDestroy != null) {
					result = ATFDestroy(sender);
				} else if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
					result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickDestroyAction( sender );
				} else {
					result = sender.ActiveAgent.Tick(sender);
				}
			}
			break;
		// An id outside the seven actions logs an error and fails instead of throwing.
		default : {
				Resources.LogError("Tree evaluation error: Invalid ID: " + id);
				result = BehaveResult.Failure;
			}
			break;
		};
		// The per-call parameters are cleared so they are visible only while the action runs.
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0f;
		// A debugger override registered under the action's enum name replaces whatever the action
		// returned, even though the action itself has already run this tick.
		if(BLBehaviourLibrary.IsAction(id))
		{
			string action = ((BLBehaviourLibrary.ActionType)id).ToString();
			if(Debugging.HasOverride(sender, action))
				result = Debugging.GetOverride(sender, action);
		}
		return result;
	}
	/// <summary>
	/// Mirrors the tick path with one difference. When an ARF delegate is set, it alone runs and
	/// the method returns early, skipping the agent's generic Reset. Without a delegate, a
	/// BABehaviourLibrary_BehaviourImpl agent gets its typed reset and then, like any other agent,
	/// the generic Reset. An id that matches no case only gets the generic Reset.
	/// </summary>
	public override void ResetAgent(int id, Behave.Runtime.Tree sender, string stringParameter, float floatParameter) {
		activeID = id;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		switch( id )
		{
		case (int)BLBehaviourLibrary.ActionType.StartAnimationOnce : {
				if(ARFStartAnimationOnce != null) {
					ARFStartAnimationOnce(sender);
					activeID = -1;
					return;
				} else if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
					((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetStartAnimationOnceAction( sender );
				}
			}
			break;
		case (int)BLBehaviourLibrary.ActionType.Stop : {
				if(ARFStop != null) {
					ARFStop(sender);
					activeID = -1;
					return;
				} else if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
					((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetStopAction( sender );
				}
			}
			break;
		case (int)BLBehaviourLibrary.ActionType.DieEffect : {
				if(ARFDieEffect != null) {
					ARFDieEffect(sender);
					activeID = -1;
					return;
				} else if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
					((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetDieEffectAction( sender );
				}
			}
			break;
		case (int)BLBehaviourLibrary.ActionType.NotifyDeath : {
				if(ARFNotifyDeath != null) {
					ARFNotifyDeath(sender);
					activeID = -1;
					return;
				} else if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
					((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetNotifyDeathAction( sender );
				}
			}
			break;
		case (int)BLBehaviourLibrary.ActionType.AdjustExperience : {
				if(ARFAdjustExperience != null) {
					ARFAdjustExperience(sender);
					activeID = -1;
					return;
				} else if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
					((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetAdjustExperienceAction( sender );
				}
			}
			break;
		case (int)BLBehaviourLibrary.ActionType.Wait : {
				if(ARFWait != null) {
					ARFWait(sender);
					activeID = -1;
					return;
				} else if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
					((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetWaitAction( sender );
				}
			}
			break;
		case (int)BLBehaviourLibrary.ActionType.Destroy : {
				if(ARFDestroy != null) {
					ARFDestroy(sender);
					activeID = -1;
					return;
				} else if(sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) {
					((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetDestroyAction( sender );
				}
			}
			break;
		};
		sender.ActiveAgent.Reset(sender);
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0f;
	}
	/// <summary>
	/// Each setter stores the delegate for one of the seven actions and returns false for any other
	/// id. Storing null clears the forward, so TickAgent falls back to the agent for that action.
	/// </summary>
	public override bool SetInitForward(int id, TickForward init) {
		switch(id)
		{
		case (int)BLBehaviourLibrary.ActionType.StartAnimationOnce :
			AIFStartAnimationOnce = init;
			break;
		case (int)BLBehaviourLibrary.ActionType.Stop :
			AIFStop = init;
			break;
		case (int)BLBehaviourLibrary.ActionType.DieEffect :
			AIFDieEffect = init;
			break;
		case (int)BLBehaviourLibrary.ActionType.NotifyDeath :
			AIFNotifyDeath = init;
			break;
		case (int)BLBehaviourLibrary.ActionType.AdjustExperience :
			AIFAdjustExperience = init;
			break;
		case (int)BLBehaviourLibrary.ActionType.Wait :
			AIFWait = init;
			break;
		case (int)BLBehaviourLibrary.ActionType.Destroy :
			AIFDestroy = init;
			break;
		default :
			return false;
		};
		return true;
	}
	/// <summary>
	/// Same mapping as SetInitForward, for the delegate run on every tick of an action.
	/// </summary>
	public override bool SetTickForward(int id, TickForward tick) {
		switch(id)
		{
		case (int)BLBehaviourLibrary.ActionType.StartAnimationOnce :
			ATFStartAnimationOnce = tick;
			break;
		case (int)BLBehaviourLibrary.ActionType.Stop :
			ATFStop = tick;
			break;
		case (int)BLBehaviourLibrary.ActionType.DieEffect :
			ATFDieEffect = tick;
			break;
		case (int)BLBehaviourLibrary.ActionType.NotifyDeath :
			ATFNotifyDeath = tick;
			break;
		case (int)BLBehaviourLibrary.ActionType.AdjustExperience :
			ATFAdjustExperience = tick;
			break;
		case (int)BLBehaviourLibrary.ActionType.Wait :
			ATFWait = tick;
			break;
		case (int)BLBehaviourLibrary.ActionType.Destroy :
			ATFDestroy = tick;
			break;
		default :
			return false;
		};
		return true;
	}
	/// <summary>
	/// Same mapping, for the delegate that ResetAgent runs in place of the agent's reset methods.
	/// </summary>
	public override bool SetResetForward(int id, ResetForward reset) {
		switch(id)
		{
		case (int)BLBehaviourLibrary.ActionType.StartAnimationOnce :
			ARFStartAnimationOnce = reset;
			break;
		case (int)BLBehaviourLibrary.ActionType.Stop :
			ARFStop = reset;
			break;
		case (int)BLBehaviourLibrary.ActionType.DieEffect :
			ARFDieEffect = reset;
			break;
		case (int)BLBehaviourLibrary.ActionType.NotifyDeath :
			ARFNotifyDeath = reset;
			break;
		case (int)BLBehaviourLibrary.ActionType.AdjustExperience :
			ARFAdjustExperience = reset;
			break;
		case (int)BLBehaviourLibrary.ActionType.Wait :
			ARFWait = reset;
			break;
		case (int)BLBehaviourLibrary.ActionType.Destroy :
			ARFDestroy = reset;
			break;
		default :
			return false;
		};
		return true;
	}
	/// <summary>
	/// Asks the base to bind forwards for each action, passing the action id and a name suffix
	/// ending in Action. A null target binds nothing and leaves existing forwards in place.
	/// </summary>
	public override void ReflectForwards(object target) {
		if(target != null) {
			base.ReflectForwards(target, (int)BLBehaviourLibrary.ActionType.StartAnimationOnce, "StartAnimationOnceAction" );
			base.ReflectForwards(target, (int)BLBehaviourLibrary.ActionType.Stop, "StopAction" );
			base.ReflectForwards(target, (int)BLBehaviourLibrary.ActionType.DieEffect, "DieEffectAction" );
			base.ReflectForwards(target, (int)BLBehaviourLibrary.ActionType.NotifyDeath, "NotifyDeathAction" );
			base.ReflectForwards(target, (int)BLBehaviourLibrary.ActionType.AdjustExperience, "AdjustExperienceAction" );
			base.ReflectForwards(target, (int)BLBehaviourLibrary.ActionType.Wait, "WaitAction" );
			base.ReflectForwards(target, (int)BLBehaviourLibrary.ActionType.Destroy, "DestroyAction" );
		}
	}
	/// <summary>
	/// Runs the sequence. Only the step at idx0 is ticked, and a successful step advances idx0 but
	/// reports Running, so the next step runs on the following tick. For example, with idx0 at 6 a
	/// Success from Tick7 makes idx0 7, which reaches the limit, so Reset0 runs and Success is
	/// returned. A Failure at any step resets the sequence and returns Failure.
	/// </summary>
	BehaveResult Tick0(Behave.Runtime.Tree sender) {
		rst0 = true;
		SetActiveComponent( 0 );
		// On a breakpoint, the first hit unplugs the sender and returns Running so execution
		// pauses here. While the sender stays unplugged, later hits fall through and the step
		// runs.
		if(Debugging.ShouldBreak((Behave.Runtime.Tree)this,  0)) {
			bool plug_breakpoint_buffer = sender.Plugged;
			sender.Plugged = false;
			if(plug_breakpoint_buffer) return BehaveResult.Running;
		}
		BehaveResult result;
		switch(idx0) {
		case 0:
			result = Tick1(sender);
			break;
		case 1:
			result = Tick2(sender);
			break;
		case 2:
			result = Tick3(sender);
			break;
		case 3:
			result = Tick4(sender);
			break;
		case 4:
			result = Tick5(sender);
			break;
		case 5:
			result = Tick6(sender);
			break;
		case 6:
			result = Tick7(sender);
			break;
		// Reached only if idx0 lies outside 0 to 6; the sequence is reset and reported as
		// finished.
		default:
			Reset0( sender );
			return BehaveResult.Success;
		}
		switch(result) {
		case BehaveResult.Success:
			idx0++;
			if(idx0 >= 7)
			{
			Reset0( sender );
				return BehaveResult.Success;
			}
			return BehaveResult.Running;
		case BehaveResult.Failure:
			Reset0( sender );
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	/// <summary>
	/// Sends a reset to every step, each of which does work only if it ran since its own last
	/// reset, and returns idx0 to the first step.
	/// </summary>
	void Reset0(Behave.Runtime.Tree sender) {
		if(!rst0) return;
		idx0 = 0;
		Reset1( sender );
		Reset2( sender );
		Reset3( sender );
		Reset4( sender );
		Reset5( sender );
		Reset6( sender );
		Reset7( sender );
		rst0 = false;
	}
	/// <summary>
	/// Each TickN runs one action through the sender tree's TickAgent, with the action id and the
	/// string and float parameters fixed for that step. LastTickedAction is set after the call
	/// whatever the result. Success and Failure both reset the step, so its next use starts with an
	/// init stage. Running keeps init false so the action continues without re-initialising.
	/// </summary>
	BehaveResult Tick1(Behave.Runtime.Tree sender) {
		rst1 = true;
		SetActiveComponent( 1 );
		if(Debugging.ShouldBreak((Behave.Runtime.Tree)this,  1)) {
			bool plug_breakpoint_buffer = sender.Plugged;
			sender.Plugged = false;
			if(plug_breakpoint_buffer) return BehaveResult.Running;
		}
		BehaveResult result = sender.TickAgent(23, init1, sender, string.Empty, 0f );
		sender.LastTickedAction = (int)BLBehaviourLibrary.ActionType.Stop;
		init1 = (result != BehaveResult.Running);
		if(result == BehaveResult.Success)
		{
			Reset1( sender );
			return BehaveResult.Success;
		}
		if(result == BehaveResult.Failure)
		{
			Reset1( sender );
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	/// <summary>
	/// The reset passes the same id and parameters as Tick1 so that ResetAgent reaches the same
	/// action.
	/// </summary>
	void Reset1(Behave.Runtime.Tree sender) {
		if(!rst1) return;
		init1 = true;
		sender.ResetAgent(23, sender, string.Empty, 0f );
		rst1 = false;
	}
	BehaveResult Tick2(Behave.Runtime.Tree sender) {
		rst2 = true;
		SetActiveComponent( 2 );
		if(Debugging.ShouldBreak((Behave.Runtime.Tree)this,  2)) {
			bool plug_breakpoint_buffer = sender.Plugged;
			sender.Plugged = false;
			if(plug_breakpoint_buffer) return BehaveResult.Running;
		}
		// Unlike the other steps, this one hands a non-empty string parameter to the sender's
		// TickAgent, and Reset2 passes the same string.
		BehaveResult result = sender.TickAgent(22, init2, sender, "death", 0f );
		sender.LastTickedAction = (int)BLBehaviourLibrary.ActionType.StartAnimationOnce;
		init2 = (result != BehaveResult.Running);
		if(result == BehaveResult.Success)
		{
			Reset2( sender );
			return BehaveResult.Success;
		}
		if(result == BehaveResult.Failure)
		{
			Reset2( sender );
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	void Reset2(Behave.Runtime.Tree sender) {
		if(!rst2) return;
		init2 = true;
		sender.ResetAgent(22, sender, "death", 0f );
		rst2 = false;
	}
	BehaveResult Tick3(Behave.Runtime.Tree sender) {
		rst3 = true;
		SetActiveComponent( 3 );
		if(Debugging.ShouldBreak((Behave.Runtime.Tree)this,  3)) {
			bool plug_breakpoint_buffer = sender.Plugged;
			sender.Plugged = false;
			if(plug_breakpoint_buffer) return BehaveResult.Running;
		}
		BehaveResult result = sender.TickAgent(4, init3, sender, string.Empty, 0f );
		sender.LastTickedAction = (int)BLBehaviourLibrary.ActionType.DieEffect;
		init3 = (result != BehaveResult.Running);
		if(result == BehaveResult.Success)
		{
			Reset3( sender );
			return BehaveResult.Success;
		}
		if(result == BehaveResult.Failure)
		{
			Reset3( sender );
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	void Reset3(Behave.Runtime.Tree sender) {
		if(!rst3) return;
		init3 = true;
		sender.ResetAgent(4, sender, string.Empty, 0f );
		rst3 = false;
	}
	BehaveResult Tick4(Behave.Runtime.Tree sender) {
		rst4 = true;
		SetActiveComponent( 4 );
		if(Debugging.ShouldBreak((Behave.Runtime.Tree)this,  4)) {
			bool plug_breakpoint_buffer = sender.Plugged;
			sender.Plugged = false;
			if(plug_breakpoint_buffer) return BehaveResult.Running;
		}
		BehaveResult result = sender.TickAgent(13, init4, sender, string.Empty, 0f );
		sender.LastTickedAction = (int)BLBehaviourLibrary.ActionType.NotifyDeath;
		init4 = (result != BehaveResult.Running);
		if(result == BehaveResult.Success)
		{
			Reset4( sender );
			return BehaveResult.Success;
		}
		if(result == BehaveResult.Failure)
		{
			Reset4( sender );
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	void Reset4(Behave.Runtime.Tree sender) {
		if(!rst4) return;
		init4 = true;
		sender.ResetAgent(13, sender, string.Empty, 0f );
		rst4 = false;
	}
	BehaveResult Tick5(Behave.Runtime.Tree sender) {
		rst5 = true;
		SetActiveComponent( 5 );
		if(Debugging.ShouldBreak((Behave.Runtime.Tree)this,  5)) {
			bool plug_breakpoint_buffer = sender.Plugged;
			sender.Plugged = false;
			if(plug_breakpoint_buffer) return BehaveResult.Running;
		}
		BehaveResult result = sender.TickAgent(1, init5, sender, string.Empty, 0f );
		sender.LastTickedAction = (int)BLBehaviourLibrary.ActionType.AdjustExperience;
		init5 = (result != BehaveResult.Running);
		if(result == BehaveResult.Success)
		{
			Reset5( sender );
			return BehaveResult.Success;
		}
		if(result == BehaveResult.Failure)
		{
			Reset5( sender );
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	void Reset5(Behave.Runtime.Tree sender) {
		if(!rst5) return;
		init5 = true;
		sender.ResetAgent(1, sender, string.Empty, 0f );
		rst5 = false;
	}
	BehaveResult Tick6(Behave.Runtime.Tree sender) {
		rst6 = true;
		SetActiveComponent( 6 );
		if(Debugging.ShouldBreak((Behave.Runtime.Tree)this,  6)) {
			bool plug_breakpoint_buffer = sender.Plugged;
			sender.Plugged = false;
			if(plug_breakpoint_buffer) return BehaveResult.Running;
		}
		// The only step with a non-zero float parameter. It reaches the action through the
		// sender's TickAgent, and Reset6 passes the same value.
		BehaveResult result = sender.TickAgent(26, init6, sender, string.Empty, 4f );
		sender.LastTickedAction = (int)BLBehaviourLibrary.ActionType.Wait;
		init6 = (result != BehaveResult.Running);
		if(result == BehaveResult.Success)
		{
			Reset6( sender );
			return BehaveResult.Success;
		}
		if(result == BehaveResult.Failure)
		{
			Reset6( sender );
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	void Reset6(Behave.Runtime.Tree sender) {
		if(!rst6) return;
		init6 = true;
		sender.ResetAgent(26, sender, string.Empty, 4f );
		rst6 = false;
	}
	BehaveResult Tick7(Behave.Runtime.Tree sender) {
		rst7 = true;
		SetActiveComponent( 7 );
		if(Debugging.ShouldBreak((Behave.Runtime.Tree)this,  7)) {
			bool plug_breakpoint_buffer = sender.Plugged;
			sender.Plugged = false;
			if(plug_breakpoint_buffer) return BehaveResult.Running;
		}
		// Last step of the sequence: its Success makes Tick0 complete the whole sequence and reset
		// it.
		BehaveResult result = sender.TickAgent(3, init7, sender, string.Empty, 0f );
		sender.LastTickedAction = (int)BLBehaviourLibrary.ActionType.Destroy;
		init7 = (result != BehaveResult.Running);
		if(result == BehaveResult.Success)
		{
			Reset7( sender );
			return BehaveResult.Success;
		}
		if(result == BehaveResult.Failure)
		{
			Reset7( sender );
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	void Reset7(Behave.Runtime.Tree sender) {
		if(!rst7) return;
		init7 = true;
		sender.ResetAgent(3, sender, string.Empty, 0f );
		rst7 = false;
	}
}
