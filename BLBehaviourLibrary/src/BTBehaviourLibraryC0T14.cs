/*
 * Runs a fixed seven-step behaviour sequence for an agent on the Behave runtime. The steps are
 * stop, start the "Die" animation, die effect, notify death, adjust experience, wait and destroy,
 * and each one is an action id sent through TickAgent and ResetAgent. Each action can be served by
 * delegates stored through the SetInitForward, SetTickForward and SetResetForward overloads, which
 * ReflectForwards fills by looking up methods and properties on a target object. Without a
 * delegate, a BABehaviourLibrary_BehaviourImpl agent's own methods are used, and otherwise the
 * agent's generic Tick or Reset. Tick0 keeps an index into the seven steps and normally advances
 * one step per call, while per-step init and reset flags decide whether a step starts fresh and
 * whether a reset has anything to undo. When this tree is its own sender, any finished result
 * resets it for the next run.
 */
using System;


/// <summary>
/// A behaviour tree whose steps call back into the sender tree's TickAgent and ResetAgent, which
/// this class also implements, so a tree that is its own sender dispatches its own actions.
/// </summary>
public class BTBehaviourLibraryC0T14 : Behave.Runtime.Tree {
	private float lastTickTime;
	/// <summary>
	/// Holds the integer most recently written through either LastTickedAction or
	/// LastTickedDecorator, because both setters write it and the later assignment wins.
	/// </summary>
	private int lastTicked;
	
	private int activeComponent = -1;
	/// <summary>
	/// Holds the action id only while TickAgent or ResetAgent is dispatching it; every exit path of
	/// those methods puts it back to -1.
	/// </summary>
	private int activeID = -1;
	
	/// <summary>
	/// Copied from the sender at the start of each Tick and returned by ActiveContext; Reset sets
	/// it back to Unknown.
	/// </summary>
	private BLBehaviourLibrary.ContextType activeContext = BLBehaviourLibrary.ContextType.Unknown;
	
	/// <summary>
	/// Last action written through the LastTickedAction setter; Reset clears it to Unknown.
	/// </summary>
	private BLBehaviourLibrary.ActionType lastTickedAction = BLBehaviourLibrary.ActionType.Unknown;
	/// <summary>
	/// Last decorator written through the LastTickedDecorator setter; Reset clears it to Unknown.
	/// </summary>
	private BLBehaviourLibrary.DecoratorType lastTickedDecorator = BLBehaviourLibrary.DecoratorType.Unknown;
	
	/// <summary>
	/// Core.Init runs first, then base.Init binds the agent. With reflectAgent true, the agent
	/// object itself is searched by ReflectForwards, so its matching public methods or properties
	/// become the registered forwards for each action.
	/// </summary>
	internal BTBehaviourLibraryC0T14(Behave.Runtime.IAgent agent, bool reflectAgent) {
		// The runtime initialisation comes before any tree setup, in the same order as the
		// parameterless constructor.
		Behave.Runtime.Core.Init();
		base.Init(agent);
		// Reflection runs on the agent passed here, not on the sender of later ticks, so the
		// delegates stay bound to this agent instance.
		if(reflectAgent) this.ReflectForwards(agent);
	}
	
	/// <summary>
	/// Shorthand for the two-argument constructor with reflectAgent set to true, so the agent's
	/// callbacks are always looked up.
	/// </summary>
	internal BTBehaviourLibraryC0T14(Behave.Runtime.IAgent agent) : this(agent, true) {
	}
	
	/// <summary>
	/// Only initialises the runtime: no agent is bound through base.Init and no forwards are
	/// registered. Until a Set overload or ReflectForwards is called, TickAgent and ResetAgent fall
	/// back to the agent passed to each call.
	/// </summary>
	internal BTBehaviourLibraryC0T14() {
		Behave.Runtime.Core.Init();
	}
	
	/// <summary>
	/// Returns the context captured from the sender by the latest Tick as an int; after Reset it
	/// reads Unknown.
	/// </summary>
	public override int ActiveContext { 
		get {
			return (int)activeContext;
		}
	}
	
	public override float Frequency { 
		get {
			return 0f;
		}
	}
	
	/// <summary>
	/// Write-only. The int is cast to ActionType without a range check and then copied into
	/// lastTicked, so the value read back from lastTicked is the same number that was written.
	/// </summary>
	public override int LastTickedAction { 
		set {
			// Each TickN step writes its action id here on the sender right after calling
			// TickAgent, so the sender records the step that just ran.
			lastTickedAction = (BLBehaviourLibrary.ActionType) value;
			lastTicked = (int) lastTickedAction;
		}
	}
	
	/// <summary>
	/// Works like LastTickedAction but for decorators; because both setters share lastTicked,
	/// whichever ran last decides its value.
	/// </summary>
	public override int LastTickedDecorator { 
		set {
			lastTickedDecorator = (BLBehaviourLibrary.DecoratorType) value;
			lastTicked = (int) lastTickedDecorator;
		}
	}
	
	/// <summary>
	/// Fixed tree name, which ToString also returns.
	/// </summary>
	public override string Name { 
		get {
			return "MOB.InsectDeath";
		}
	}
	
	public override string ToString() {
		return Name;
	}
	
	/// <summary>
	/// Init flag passed to the most recent TickAgent call; TickInit exposes it, and Reset does not
	/// clear it.
	/// </summary>
	private bool m_Init;
	
	/// <summary>
	/// True while the action being dispatched is in its init call, false on its continuing calls.
	/// </summary>
	public override bool TickInit { 
		get {
			return m_Init;
		}
	}
	
	/// <summary>
	/// This tree carries no asset data and reports null.
	/// </summary>
	public override object AssetData {
		get {
			return null;
		}
	}
	
	/// <summary>
	/// The context is read from sender rather than from this tree, so an embedded tree reports its
	/// caller's context. The time is stamped before the sequence runs, and Tick0's result is
	/// returned unchanged.
	/// </summary>
	public override Behave.Runtime.BehaveResult Tick(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
		// Cast from the sender's int context to the library's ContextType without checking the
		// range.
		activeContext = (BLBehaviourLibrary.ContextType) sender.ActiveContext;
		lastTickTime = Behave.Runtime.Resources.Time;
		// Tick0 resumes at the step stored in idx0, so consecutive calls continue one sequence
		// until it finishes.
		Behave.Runtime.BehaveResult result = Tick0(agent, sender, data);
		// The casts to object force a reference comparison. Only the tree that is its own sender
		// resets on Success or Failure, and when another tree is the sender no reset happens here.
		// Running leaves idx0 and the step flags in place so the next Tick resumes the same step.
		if(result != Behave.Runtime.BehaveResult.Running && (object) sender == (object) this) Reset(agent, sender, data);
		return result;
	}
	
	/// <summary>
	/// Clears the bookkeeping fields first and then calls Reset0, which does work only if the
	/// sequence was ticked since its last reset.
	/// </summary>
	public override void Reset(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
		lastTickedAction = BLBehaviourLibrary.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibrary.DecoratorType.Unknown;
		activeContext = BLBehaviourLibrary.ContextType.Unknown;
		// Reset0 walks every step, and each step calls ResetAgent for its action only if that step
		// ran since it was last reset.
		Reset0(agent, sender, data);
	}
	
	/// <summary>
	/// Runs action id for the sender in two phases. If init is true, the first available of the
	/// five-argument init delegate, the one-argument init delegate or the agent's own Init method
	/// runs, and a Failure from it ends the call at once. Then the first available of the
	/// five-argument, one-argument and property tick delegates, or the agent's Tick method,
	/// produces the result. Ids without a case, or with no tick handler, fall to agent.Tick(sender,
	/// init).
	/// </summary>
	public override Behave.Runtime.BehaveResult TickAgent(Behave.Runtime.IAgent agent, int id, bool init, Behave.Runtime.Tree sender, string stringParameter, float floatParameter, object data) {
		// The id is set before dispatch, so it is readable while the chosen handler runs.
		this.activeID = id;
		// The init flag is stored before the switch, so TickInit reports it even for the generic
		// fallback path.
		this.m_Init = init;
		
		// The handled ids are 1, 3, 4, 9, 10, 11 and 12, the same ids the seven TickN steps pass
		// in.
		switch(id) {
			// Action 1 is reached from the PrepareDie step with the string parameter "Die", which
			// is passed through unchanged to whichever handler is chosen.
			case 1: // StartAnimation [BABehaviourLibrary_BehaviourImpl]
				// The init phase runs only when the caller passes init true, which a step does on
				// its first call and again after it has finished.
				if(init) {
					if(AIFStartAnimation != null) {
						// Only Failure stops the call here. A Success or Running result from the
						// init callback goes on to the tick callback in the same call.
						if(this.AIFStartAnimation(sender, stringParameter, floatParameter, agent, data) == Behave.Runtime.BehaveResult.Failure) {
							activeID = -1;
							return Behave.Runtime.BehaveResult.Failure;
						}
					}
					else if(AIFSStartAnimation != null) {
						// The one-argument form receives only sender; the string, float, agent and
						// data arguments are not passed to it.
						if(this.AIFSStartAnimation(sender) == Behave.Runtime.BehaveResult.Failure) {
							activeID = -1;
							return Behave.Runtime.BehaveResult.Failure;
						}
					}
					else if(agent is BABehaviourLibrary_BehaviourImpl) {
						if(((BABehaviourLibrary_BehaviourImpl) agent).InitStartAnimationAction(sender, stringParameter, floatParameter, agent, data) == Behave.Runtime.BehaveResult.Failure) {
							activeID = -1;
							return Behave.Runtime.BehaveResult.Failure;
						}
					}
				}
				// The tick variants are checked in a fixed order, so the five-argument delegate
				// would win if several were set. The Set overloads null the other variants
				// whenever one is stored, so normally only one of them is live.
				if(this.ATFStartAnimation != null) {
					Behave.Runtime.BehaveResult result = this.ATFStartAnimation(sender, stringParameter, floatParameter, agent, data);
					// Cleared before returning so activeID is -1 again as soon as the handler's
					// result is known.
					activeID = -1;
					return result;
				}
				else if(this.ATFSStartAnimation != null) {
					Behave.Runtime.BehaveResult result = this.ATFSStartAnimation(sender);
					activeID = -1;
					return result;
				}
				else if(this.ATFPStartAnimation != null) {
					// The property form takes no arguments. ReflectForwards registers the getter
					// of a BehaveResult property here.
					Behave.Runtime.BehaveResult result = this.ATFPStartAnimation();
					activeID = -1;
					return result;
				}
				else if(agent is BABehaviourLibrary_BehaviourImpl) {
					// Reached only when no tick delegate is registered; the agent's
					// TickStartAnimationAction receives the full argument set.
					Behave.Runtime.BehaveResult result = ((BABehaviourLibrary_BehaviourImpl) agent).TickStartAnimationAction(sender, stringParameter, floatParameter, agent, data);
					activeID = -1;
					return result;
				}
				// Reached only when no tick handler applies, for example a plain IAgent with no
				// delegates, sending control to the generic agent.Tick at the end.
				break;
			// Action 3 is reached from the DestroyWait step, which passes 1 as the float argument;
			// this case forwards it unchanged to the init and tick handlers.
			case 3: // Wait [BABehaviourLibrary_BehaviourImpl]
				if(init) {
					if(AIFWait != null) {
						// A Failure from the five-argument init delegate makes the Wait step fail
						// without its tick handler ever running.
						if(this.AIFWait(sender, stringParameter, floatParameter, agent, data) == Behave.Runtime.BehaveResult.Failure) {
							activeID = -1;
							return Behave.Runtime.BehaveResult.Failure;
						}
					}
					else if(AIFSWait != null) {
						// The one-argument init delegate is used only when no five-argument one is
						// set.
						if(this.AIFSWait(sender) == Behave.Runtime.BehaveResult.Failure) {
							activeID = -1;
							return Behave.Runtime.BehaveResult.Failure;
						}
					}
					else if(agent is BABehaviourLibrary_BehaviourImpl) {
						// The agent's InitWaitAction receives the same float 1 that the step
						// passed in.
						if(((BABehaviourLibrary_BehaviourImpl) agent).InitWaitAction(sender, stringParameter, floatParameter, agent, data) == Behave.Runtime.BehaveResult.Failure) {
							activeID = -1;
							return Behave.Runtime.BehaveResult.Failure;
						}
					}
				}
				// Each tick branch clears activeID before returning, so after this call the id is
				// -1 whatever the result.
				if(this.ATFWait != null) {
					Behave.Runtime.BehaveResult result = this.ATFWait(sender, stringParameter, floatParameter, agent, data);
					activeID = -1;
					return result;
				}
				else if(this.ATFSWait != null) {
					Behave.Runtime.BehaveResult result = this.ATFSWait(sender);
					activeID = -1;
					return result;
				}
				else if(this.ATFPWait != null) {
					// The property getter has no parameters, so the float 1 sent by the step does
					// not reach a property-based Wait.
					Behave.Runtime.BehaveResult result = this.ATFPWait();
					activeID = -1;
					return result;
				}
				else if(agent is BABehaviourLibrary_BehaviourImpl) {
					Behave.Runtime.BehaveResult result = ((BABehaviourLibrary_BehaviourImpl) agent).TickWaitAction(sender, stringParameter, floatParameter, agent, data);
					activeID = -1;
					return result;
				}
				// Without any Wait handler the generic agent.Tick decides the result, and the
				// float argument is not passed to it.
				break;
			// Action 4 is the first step of the sequence, reached from StopAction with an empty
			// string and 0.
			case 4: // Stop [BABehaviourLibrary_BehaviourImpl]
				if(init) {
					if(AIFStop != null) {
						// The init callbacks only run on the step's first call or after it
						// finished, because the step passes init false after a Running result.
						if(this.AIFStop(sender, stringParameter, floatParameter, agent, data) == Behave.Runtime.BehaveResult.Failure) {
							activeID = -1;
							return Behave.Runtime.BehaveResult.Failure;
						}
					}
					else if(AIFSStop != null) {
						if(this.AIFSStop(sender) == Behave.Runtime.BehaveResult.Failure) {
							activeID = -1;
							return Behave.Runtime.BehaveResult.Failure;
						}
					}
					else if(agent is BABehaviourLibrary_BehaviourImpl) {
						// The agent's own InitStopAction is used only when neither init delegate
						// is registered for id 4.
						if(((BABehaviourLibrary_BehaviourImpl) agent).InitStopAction(sender, stringParameter, floatParameter, agent, data) == Behave.Runtime.BehaveResult.Failure) {
							activeID = -1;
							return Behave.Runtime.BehaveResult.Failure;
						}
					}
				}
				// The first non-null Stop tick handler in this chain decides whether the sequence
				// moves past its first step.
				if(this.ATFStop != null) {
					Behave.Runtime.BehaveResult result = this.ATFStop(sender, stringParameter, floatParameter, agent, data);
					activeID = -1;
					return result;
				}
				else if(this.ATFSStop != null) {
					Behave.Runtime.BehaveResult result = this.ATFSStop(sender);
					activeID = -1;
					return result;
				}
				else if(this.ATFPStop != null) {
					Behave.Runtime.BehaveResult result = this.ATFPStop();
					activeID = -1;
					return result;
				}
				else if(agent is BABehaviourLibrary_BehaviourImpl) {
					// The agent's TickStopAction result is returned as is; Running keeps the
					// sequence at StopAction.
					Behave.Runtime.BehaveResult result = ((BABehaviourLibrary_BehaviourImpl) agent).TickStopAction(sender, stringParameter, floatParameter, agent, data);
					activeID = -1;
					return result;
				}
				// Falls through to agent.Tick when the agent is not a
				// BABehaviourLibrary_BehaviourImpl and no Stop tick delegate exists.
				break;
			// Action 9 is the last step, DestroyAction; a Success from it lets Tick0 finish the
			// whole sequence.
			case 9: // Destroy [BABehaviourLibrary_BehaviourImpl]
				if(init) {
					if(AIFDestroy != null) {
						// An init Failure here fails the final step and so the whole sequence.
						if(this.AIFDestroy(sender, stringParameter, floatParameter, agent, data) == Behave.Runtime.BehaveResult.Failure) {
							activeID = -1;
							return Behave.Runtime.BehaveResult.Failure;
						}
					}
					else if(AIFSDestroy != null) {
						if(this.AIFSDestroy(sender) == Behave.Runtime.BehaveResult.Failure) {
							activeID = -1;
							return Behave.Runtime.BehaveResult.Failure;
						}
					}
					else if(agent is BABehaviourLibrary_BehaviourImpl) {
						if(((BABehaviourLibrary_BehaviourImpl) agent).InitDestroyAction(sender, stringParameter, floatParameter, agent, data) == Behave.Runtime.BehaveResult.Failure) {
							activeID = -1;
							return Behave.Runtime.BehaveResult.Failure;
						}
					}
				}
				// The Destroy tick handlers are tried in the same order as for every other action:
				// five-argument, one-argument, property, then the agent's method.
				if(this.ATFDestroy != null) {
					Behave.Runtime.BehaveResult result = this.ATFDestroy(sender, stringParameter, floatParameter, agent, data);
					activeID = -1;
					return result;
				}
				else if(this.ATFSDestroy != null) {
					Behave.Runtime.BehaveResult result = this.ATFSDestroy(sender);
					activeID = -1;
					return result;
				}
				else if(this.ATFPDestroy != null) {
					Behave.Runtime.BehaveResult result = this.ATFPDestroy();
					activeID = -1;
					return result;
				}
				else if(agent is BABehaviourLibrary_BehaviourImpl) {
					// Receives an empty string and 0 from the DestroyAction step.
					Behave.Runtime.BehaveResult result = ((BABehaviourLibrary_BehaviourImpl) agent).TickDestroyAction(sender, stringParameter, floatParameter, agent, data);
					activeID = -1;
					return result;
				}
				// With no Destroy tick handler, control goes to the generic agent.Tick below.
				break;
			// Action 10 is reached from the NotifyDeath step, the fourth in the sequence.
			case 10: // NotifyDeath [BABehaviourLibrary_BehaviourImpl]
				if(init) {
					if(AIFNotifyDeath != null) {
						// A Failure from any init variant here stops the NotifyDeath step before
						// it is ticked.
						if(this.AIFNotifyDeath(sender, stringParameter, floatParameter, agent, data) == Behave.Runtime.BehaveResult.Failure) {
							activeID = -1;
							return Behave.Runtime.BehaveResult.Failure;
						}
					}
					else if(AIFSNotifyDeath != null) {
						if(this.AIFSNotifyDeath(sender) == Behave.Runtime.BehaveResult.Failure) {
							activeID = -1;
							return Behave.Runtime.BehaveResult.Failure;
						}
					}
					else if(agent is BABehaviourLibrary_BehaviourImpl) {
						if(((BABehaviourLibrary_BehaviourImpl) agent).InitNotifyDeathAction(sender, stringParameter, floatParameter, agent, data) == Behave.Runtime.BehaveResult.Failure) {
							activeID = -1;
							return Behave.Runtime.BehaveResult.Failure;
						}
					}
				}
				// The first non-null NotifyDeath tick handler decides whether the sequence
				// advances to AdjustExperience.
				if(this.ATFNotifyDeath != null) {
					Behave.Runtime.BehaveResult result = this.ATFNotifyDeath(sender, stringParameter, floatParameter, agent, data);
					activeID = -1;
					return result;
				}
				else if(this.ATFSNotifyDeath != null) {
					Behave.Runtime.BehaveResult result = this.ATFSNotifyDeath(sender);
					activeID = -1;
					return result;
				}
				else if(this.ATFPNotifyDeath != null) {
					Behave.Runtime.BehaveResult result = this.ATFPNotifyDeath();
					activeID = -1;
					return result;
				}
				else if(agent is BABehaviourLibrary_BehaviourImpl) {
					Behave.Runtime.BehaveResult result = ((BABehaviourLibrary_BehaviourImpl) agent).TickNotifyDeathAction(sender, stringParameter, floatParameter, agent, data);
					activeID = -1;
					return result;
				}
				// Control falls to agent.Tick when no NotifyDeath tick handler is found.
				break;
			// Action 11 is reached from the AdjustExperience step, the fifth in the sequence.
			case 11: // AdjustExperience [BABehaviourLibrary_BehaviourImpl]
				if(init) {
					if(AIFAdjustExperience != null) {
						// The init call gets the empty string and 0 that the step sends.
						if(this.AIFAdjustExperience(sender, stringParameter, floatParameter, agent, data) == Behave.Runtime.BehaveResult.Failure) {
							activeID = -1;
							return Behave.Runtime.BehaveResult.Failure;
						}
					}
					else if(AIFSAdjustExperience != null) {
						if(this.AIFSAdjustExperience(sender) == Behave.Runtime.BehaveResult.Failure) {
							activeID = -1;
							return Behave.Runtime.BehaveResult.Failure;
						}
					}
					else if(agent is BABehaviourLibrary_BehaviourImpl) {
						if(((BABehaviourLibrary_BehaviourImpl) agent).InitAdjustExperienceAction(sender, stringParameter, floatParameter, agent, data) == Behave.Runtime.BehaveResult.Failure) {
							activeID = -1;
							return Behave.Runtime.BehaveResult.Failure;
						}
					}
				}
				// The tick result decides whether the sequence moves on to DestroyWait.
				if(this.ATFAdjustExperience != null) {
					Behave.Runtime.BehaveResult result = this.ATFAdjustExperience(sender, stringParameter, floatParameter, agent, data);
					activeID = -1;
					return result;
				}
				else if(this.ATFSAdjustExperience != null) {
					Behave.Runtime.BehaveResult result = this.ATFSAdjustExperience(sender);
					activeID = -1;
					return result;
				}
				else if(this.ATFPAdjustExperience != null) {
					Behave.Runtime.BehaveResult result = this.ATFPAdjustExperience();
					activeID = -1;
					return result;
				}
				else if(agent is BABehaviourLibrary_BehaviourImpl) {
					Behave.Runtime.BehaveResult result = ((BABehaviourLibrary_BehaviourImpl) agent).TickAdjustExperienceAction(sender, stringParameter, floatParameter, agent, data);
					activeID = -1;
					return result;
				}
				// Control falls to agent.Tick when no AdjustExperience tick handler is found.
				break;
			// Action 12 is reached from the DieEffect step, which Tick0 ticks in the same call
			// that PrepareDie succeeded.
			case 12: // DieEffect [BABehaviourLibrary_BehaviourImpl]
				if(init) {
					if(AIFDieEffect != null) {
						// Because DieEffect starts inside the same Tick as the completed animation
						// step, its init callback runs in that same call.
						if(this.AIFDieEffect(sender, stringParameter, floatParameter, agent, data) == Behave.Runtime.BehaveResult.Failure) {
							activeID = -1;
							return Behave.Runtime.BehaveResult.Failure;
						}
					}
					else if(AIFSDieEffect != null) {
						if(this.AIFSDieEffect(sender) == Behave.Runtime.BehaveResult.Failure) {
							activeID = -1;
							return Behave.Runtime.BehaveResult.Failure;
						}
					}
					else if(agent is BABehaviourLibrary_BehaviourImpl) {
						if(((BABehaviourLibrary_BehaviourImpl) agent).InitDieEffectAction(sender, stringParameter, floatParameter, agent, data) == Behave.Runtime.BehaveResult.Failure) {
							activeID = -1;
							return Behave.Runtime.BehaveResult.Failure;
						}
					}
				}
				// The DieEffect tick result goes back through Tick3 to Tick0.
				if(this.ATFDieEffect != null) {
					Behave.Runtime.BehaveResult result = this.ATFDieEffect(sender, stringParameter, floatParameter, agent, data);
					activeID = -1;
					return result;
				}
				else if(this.ATFSDieEffect != null) {
					Behave.Runtime.BehaveResult result = this.ATFSDieEffect(sender);
					activeID = -1;
					return result;
				}
				else if(this.ATFPDieEffect != null) {
					Behave.Runtime.BehaveResult result = this.ATFPDieEffect();
					activeID = -1;
					return result;
				}
				else if(agent is BABehaviourLibrary_BehaviourImpl) {
					Behave.Runtime.BehaveResult result = ((BABehaviourLibrary_BehaviourImpl) agent).TickDieEffectAction(sender, stringParameter, floatParameter, agent, data);
					activeID = -1;
					return result;
				}
				// Control falls to agent.Tick when no DieEffect tick handler is found.
				break;
		}
		// Fallback for ids without a case and for actions with no tick handler. The agent's own
		// Tick receives only sender and init, so the string, float and data arguments are not
		// passed on.
		Behave.Runtime.BehaveResult r = agent.Tick(sender, init); // run [no action]
		activeID = -1;
		return r;
	}
	
	/// <summary>
	/// Handles resets the same way TickAgent handles ticks: the five-argument, one-argument and
	/// property reset delegates are tried in that order. With none set, an agent of type
	/// BABehaviourLibrary_BehaviourImpl gets its typed Reset method, after which the switch breaks
	/// and agent.Reset(sender) also runs. Ids without a case go straight to agent.Reset.
	/// </summary>
	public override void ResetAgent(Behave.Runtime.IAgent agent, int id, Behave.Runtime.Tree sender, string stringParameter, float floatParameter, object data) {
		// Set before dispatch so the id is readable while the reset handler runs, and cleared on
		// every exit.
		this.activeID = id;
		
		switch(id) {
			case 1: // StartAnimation [BABehaviourLibrary_BehaviourImpl]
				// A registered five-argument reset delegate returns early, so agent.Reset is not
				// called for this action.
				if(this.ARFStartAnimation != null) {
					this.ARFStartAnimation(sender, stringParameter, floatParameter, agent, data);
					activeID = -1;
					return;
				}
				else if(this.ARFSStartAnimation != null) {
					this.ARFSStartAnimation(sender);
					activeID = -1;
					return;
				}
				else if(this.ARFPStartAnimation != null) {
					// The property form is a setter, and a reset writes Success into it in every
					// case of this method.
					this.ARFPStartAnimation(Behave.Runtime.BehaveResult.Success);
					activeID = -1;
					return;
				}
				else if(agent is BABehaviourLibrary_BehaviourImpl) {
					((BABehaviourLibrary_BehaviourImpl) agent).ResetStartAnimationAction(sender, stringParameter, floatParameter, agent, data);
				}
				// Reached after the typed agent reset or when no reset handler exists; both
				// continue to the generic reset below.
				break;
			// Action 3 is reset with the float 1 that the DestroyWait step passes, matching the
			// value used while ticking.
			case 3: // Wait [BABehaviourLibrary_BehaviourImpl]
				if(this.ARFWait != null) {
					this.ARFWait(sender, stringParameter, floatParameter, agent, data);
					activeID = -1;
					return;
				}
				else if(this.ARFSWait != null) {
					this.ARFSWait(sender);
					activeID = -1;
					return;
				}
				else if(this.ARFPWait != null) {
					// The setter of a Wait property receives Success; the float argument does not
					// reach it.
					this.ARFPWait(Behave.Runtime.BehaveResult.Success);
					activeID = -1;
					return;
				}
				else if(agent is BABehaviourLibrary_BehaviourImpl) {
					((BABehaviourLibrary_BehaviourImpl) agent).ResetWaitAction(sender, stringParameter, floatParameter, agent, data);
				}
				// After the typed ResetWaitAction, the break leads to agent.Reset(sender) as well.
				break;
			// Action 4 is reset when the StopAction step finishes, and again from Reset0 only if
			// the step ran since its last reset.
			case 4: // Stop [BABehaviourLibrary_BehaviourImpl]
				if(this.ARFStop != null) {
					this.ARFStop(sender, stringParameter, floatParameter, agent, data);
					activeID = -1;
					return;
				}
				else if(this.ARFSStop != null) {
					this.ARFSStop(sender);
					activeID = -1;
					return;
				}
				else if(this.ARFPStop != null) {
					// Writes Success into the Stop property's setter and returns without the
					// generic reset.
					this.ARFPStop(Behave.Runtime.BehaveResult.Success);
					activeID = -1;
					return;
				}
				else if(agent is BABehaviourLibrary_BehaviourImpl) {
					((BABehaviourLibrary_BehaviourImpl) agent).ResetStopAction(sender, stringParameter, floatParameter, agent, data);
				}
				// Reached after ResetStopAction or with no handler, continuing to agent.Reset.
				break;
			// Action 9 is reset after DestroyAction finishes, both on Success and on Failure.
			case 9: // Destroy [BABehaviourLibrary_BehaviourImpl]
				if(this.ARFDestroy != null) {
					this.ARFDestroy(sender, stringParameter, floatParameter, agent, data);
					activeID = -1;
					return;
				}
				else if(this.ARFSDestroy != null) {
					this.ARFSDestroy(sender);
					activeID = -1;
					return;
				}
				else if(this.ARFPDestroy != null) {
					// The Destroy property setter receives Success.
					this.ARFPDestroy(Behave.Runtime.BehaveResult.Success);
					activeID = -1;
					return;
				}
				else if(agent is BABehaviourLibrary_BehaviourImpl) {
					((BABehaviourLibrary_BehaviourImpl) agent).ResetDestroyAction(sender, stringParameter, floatParameter, agent, data);
				}
				// Continues to agent.Reset after the typed reset, or when no handler exists.
				break;
			// Action 10 is reset by Reset4 with an empty string and 0.
			case 10: // NotifyDeath [BABehaviourLibrary_BehaviourImpl]
				if(this.ARFNotifyDeath != null) {
					this.ARFNotifyDeath(sender, stringParameter, floatParameter, agent, data);
					activeID = -1;
					return;
				}
				else if(this.ARFSNotifyDeath != null) {
					this.ARFSNotifyDeath(sender);
					activeID = -1;
					return;
				}
				else if(this.ARFPNotifyDeath != null) {
					// The NotifyDeath property setter receives Success.
					this.ARFPNotifyDeath(Behave.Runtime.BehaveResult.Success);
					activeID = -1;
					return;
				}
				else if(agent is BABehaviourLibrary_BehaviourImpl) {
					((BABehaviourLibrary_BehaviourImpl) agent).ResetNotifyDeathAction(sender, stringParameter, floatParameter, agent, data);
				}
				// Continues to agent.Reset after the typed reset, or when no handler exists.
				break;
			// Action 11 is reset by Reset5 with an empty string and 0.
			case 11: // AdjustExperience [BABehaviourLibrary_BehaviourImpl]
				if(this.ARFAdjustExperience != null) {
					this.ARFAdjustExperience(sender, stringParameter, floatParameter, agent, data);
					activeID = -1;
					return;
				}
				else if(this.ARFSAdjustExperience != null) {
					this.ARFSAdjustExperience(sender);
					activeID = -1;
					return;
				}
				else if(this.ARFPAdjustExperience != null) {
					// The AdjustExperience property setter receives Success.
					this.ARFPAdjustExperience(Behave.Runtime.BehaveResult.Success);
					activeID = -1;
					return;
				}
				else if(agent is BABehaviourLibrary_BehaviourImpl) {
					((BABehaviourLibrary_BehaviourImpl) agent).ResetAdjustExperienceAction(sender, stringParameter, floatParameter, agent, data);
				}
				// Continues to agent.Reset after the typed reset, or when no handler exists.
				break;
			// Action 12 is reset by Reset3 with an empty string and 0.
			case 12: // DieEffect [BABehaviourLibrary_BehaviourImpl]
				if(this.ARFDieEffect != null) {
					this.ARFDieEffect(sender, stringParameter, floatParameter, agent, data);
					activeID = -1;
					return;
				}
				else if(this.ARFSDieEffect != null) {
					this.ARFSDieEffect(sender);
					activeID = -1;
					return;
				}
				else if(this.ARFPDieEffect != null) {
					// The DieEffect property setter receives Success.
					this.ARFPDieEffect(Behave.Runtime.BehaveResult.Success);
					activeID = -1;
					return;
				}
				else if(agent is BABehaviourLibrary_BehaviourImpl) {
					((BABehaviourLibrary_BehaviourImpl) agent).ResetDieEffectAction(sender, stringParameter, floatParameter, agent, data);
				}
				// Continues to agent.Reset after the typed reset, or when no handler exists.
				break;
		}
		// Runs for ids without a case and after the typed agent reset, but never after a
		// registered reset delegate, since those branches return early.
		agent.Reset(sender);
		activeID = -1;
	}
	
	/// <summary>
	/// Each handled id has eight delegate slots: five-argument and one-argument init,
	/// five-argument, one-argument and property tick, and five-argument, one-argument and property
	/// reset. Through the Set overloads, at most one slot in each init, tick and reset group is
	/// non-null.
	/// </summary>
	private Behave.Runtime.TickForward AIFStartAnimation;
	private Behave.Runtime.TickForwardShort AIFSStartAnimation;
	private Behave.Runtime.TickForward ATFStartAnimation;
	private Behave.Runtime.TickForwardShort ATFSStartAnimation;
	private Behave.Runtime.TickForwardProperty ATFPStartAnimation;
	private Behave.Runtime.ResetForward ARFStartAnimation;
	private Behave.Runtime.ResetForwardShort ARFSStartAnimation;
	private Behave.Runtime.ResetForwardProperty ARFPStartAnimation;
	/// <summary>
	/// Slots for id 3, read by the Wait case of TickAgent and ResetAgent.
	/// </summary>
	private Behave.Runtime.TickForward AIFWait;
	private Behave.Runtime.TickForwardShort AIFSWait;
	private Behave.Runtime.TickForward ATFWait;
	private Behave.Runtime.TickForwardShort ATFSWait;
	private Behave.Runtime.TickForwardProperty ATFPWait;
	private Behave.Runtime.ResetForward ARFWait;
	private Behave.Runtime.ResetForwardShort ARFSWait;
	private Behave.Runtime.ResetForwardProperty ARFPWait;
	/// <summary>
	/// Slots for id 4, read by the Stop case.
	/// </summary>
	private Behave.Runtime.TickForward AIFStop;
	private Behave.Runtime.TickForwardShort AIFSStop;
	private Behave.Runtime.TickForward ATFStop;
	private Behave.Runtime.TickForwardShort ATFSStop;
	private Behave.Runtime.TickForwardProperty ATFPStop;
	private Behave.Runtime.ResetForward ARFStop;
	private Behave.Runtime.ResetForwardShort ARFSStop;
	private Behave.Runtime.ResetForwardProperty ARFPStop;
	/// <summary>
	/// Slots for id 9, read by the Destroy case.
	/// </summary>
	private Behave.Runtime.TickForward AIFDestroy;
	private Behave.Runtime.TickForwardShort AIFSDestroy;
	private Behave.Runtime.TickForward ATFDestroy;
	private Behave.Runtime.TickForwardShort ATFSDestroy;
	private Behave.Runtime.TickForwardProperty ATFPDestroy;
	private Behave.Runtime.ResetForward ARFDestroy;
	private Behave.Runtime.ResetForwardShort ARFSDestroy;
	private Behave.Runtime.ResetForwardProperty ARFPDestroy;
	/// <summary>
	/// Slots for id 10, read by the NotifyDeath case.
	/// </summary>
	private Behave.Runtime.TickForward AIFNotifyDeath;
	private Behave.Runtime.TickForwardShort AIFSNotifyDeath;
	private Behave.Runtime.TickForward ATFNotifyDeath;
	private Behave.Runtime.TickForwardShort ATFSNotifyDeath;
	private Behave.Runtime.TickForwardProperty ATFPNotifyDeath;
	private Behave.Runtime.ResetForward ARFNotifyDeath;
	private Behave.Runtime.ResetForwardShort ARFSNotifyDeath;
	private Behave.Runtime.ResetForwardProperty ARFPNotifyDeath;
	/// <summary>
	/// Slots for id 11, read by the AdjustExperience case.
	/// </summary>
	private Behave.Runtime.TickForward AIFAdjustExperience;
	private Behave.Runtime.TickForwardShort AIFSAdjustExperience;
	private Behave.Runtime.TickForward ATFAdjustExperience;
	private Behave.Runtime.TickForwardShort ATFSAdjustExperience;
	private Behave.Runtime.TickForwardProperty ATFPAdjustExperience;
	private Behave.Runtime.ResetForward ARFAdjustExperience;
	private Behave.Runtime.ResetForwardShort ARFSAdjustExperience;
	private Behave.Runtime.ResetForwardProperty ARFPAdjustExperience;
	/// <summary>
	/// Slots for id 12, read by the DieEffect case.
	/// </summary>
	private Behave.Runtime.TickForward AIFDieEffect;
	private Behave.Runtime.TickForwardShort AIFSDieEffect;
	private Behave.Runtime.TickForward ATFDieEffect;
	private Behave.Runtime.TickForwardShort ATFSDieEffect;
	private Behave.Runtime.TickForwardProperty ATFPDieEffect;
	private Behave.Runtime.ResetForward ARFDieEffect;
	private Behave.Runtime.ResetForwardShort ARFSDieEffect;
	private Behave.Runtime.ResetForwardProperty ARFPDieEffect;
	
	/// <summary>
	/// Stores a five-argument init delegate for the id. A non-null one clears the one-argument
	/// slot, so passing null later leaves no init delegate rather than bringing back an older
	/// one-argument one. Passing null only empties this slot.
	/// </summary>
	public override void SetInitForward(int id, Behave.Runtime.TickForward init) {
		switch(id) {
			// Id 1 is StartAnimation; a non-null delegate here replaces the agent's
			// InitStartAnimationAction in TickAgent's init phase.
			case 1: 
				this.AIFStartAnimation = init;
				if(init != null) this.AIFSStartAnimation = null;
				break;
			case 3: 
				this.AIFWait = init;
				if(init != null) this.AIFSWait = null;
				break;
			case 4: 
				this.AIFStop = init;
				if(init != null) this.AIFSStop = null;
				break;
			case 9: 
				this.AIFDestroy = init;
				if(init != null) this.AIFSDestroy = null;
				break;
			case 10: 
				this.AIFNotifyDeath = init;
				if(init != null) this.AIFSNotifyDeath = null;
				break;
			case 11: 
				this.AIFAdjustExperience = init;
				if(init != null) this.AIFSAdjustExperience = null;
				break;
			case 12: 
				this.AIFDieEffect = init;
				if(init != null) this.AIFSDieEffect = null;
				break;
			// Any id other than the seven cases, for example 2, 5 or a decorator id, is only
			// logged.
			default:
				// The message includes the library's IsAction and IsDecorator answers for that id,
				// and nothing is stored.
				Behave.Runtime.Resources.LogError("Unable to register init forward for ID " + id + " - IsAction: " + BLBehaviourLibrary.IsAction(id) + ", IsDecorator: " + BLBehaviourLibrary.IsDecorator(id) + ".");
				break;
		}
	}
	
	/// <summary>
	/// Stores a five-argument tick delegate and, when it is non-null, clears the one-argument and
	/// property slots for the same id. For example, SetTickForward(3, aShortDelegate) followed by
	/// this call leaves only the five-argument Wait delegate; passing null afterwards leaves none,
	/// so TickAgent falls back to the agent.
	/// </summary>
	public override void SetTickForward(int id, Behave.Runtime.TickForward tick) {
		switch(id) {
			case 1: 
				this.ATFStartAnimation = tick;
				if(tick != null) this.ATFSStartAnimation = null;
				if(tick != null) this.ATFPStartAnimation = null;
				break;
			// Id 3 is Wait; both other tick variants for Wait are dropped when a delegate is
			// given.
			case 3: 
				this.ATFWait = tick;
				if(tick != null) this.ATFSWait = null;
				if(tick != null) this.ATFPWait = null;
				break;
			case 4: 
				this.ATFStop = tick;
				if(tick != null) this.ATFSStop = null;
				if(tick != null) this.ATFPStop = null;
				break;
			// Id 9 is Destroy, the final step of the sequence.
			case 9: 
				this.ATFDestroy = tick;
				if(tick != null) this.ATFSDestroy = null;
				if(tick != null) this.ATFPDestroy = null;
				break;
			case 10: 
				this.ATFNotifyDeath = tick;
				if(tick != null) this.ATFSNotifyDeath = null;
				if(tick != null) this.ATFPNotifyDeath = null;
				break;
			case 11: 
				this.ATFAdjustExperience = tick;
				if(tick != null) this.ATFSAdjustExperience = null;
				if(tick != null) this.ATFPAdjustExperience = null;
				break;
			case 12: 
				this.ATFDieEffect = tick;
				if(tick != null) this.ATFSDieEffect = null;
				if(tick != null) this.ATFPDieEffect = null;
				break;
			// Unknown ids are logged and ignored.
			default:
				Behave.Runtime.Resources.LogError("Unable to register tick forward for ID " + id + " - IsAction: " + BLBehaviourLibrary.IsAction(id) + ", IsDecorator: " + BLBehaviourLibrary.IsDecorator(id) + ".");
				break;
		}
	}
	
	/// <summary>
	/// Stores a five-argument reset delegate and, when it is non-null, clears the one-argument and
	/// property reset slots so ResetAgent has only this variant to call.
	/// </summary>
	public override void SetResetForward(int id, Behave.Runtime.ResetForward reset) {
		switch(id) {
			case 1: 
				this.ARFStartAnimation = reset;
				if(reset != null) this.ARFSStartAnimation = null;
				if(reset != null) this.ARFPStartAnimation = null;
				break;
			case 3: 
				this.ARFWait = reset;
				if(reset != null) this.ARFSWait = null;
				if(reset != null) this.ARFPWait = null;
				break;
			case 4: 
				this.ARFStop = reset;
				if(reset != null) this.ARFSStop = null;
				if(reset != null) this.ARFPStop = null;
				break;
			// Id 9 is Destroy; its reset runs when DestroyAction finishes or when the sequence is
			// reset.
			case 9: 
				this.ARFDestroy = reset;
				if(reset != null) this.ARFSDestroy = null;
				if(reset != null) this.ARFPDestroy = null;
				break;
			case 10: 
				this.ARFNotifyDeath = reset;
				if(reset != null) this.ARFSNotifyDeath = null;
				if(reset != null) this.ARFPNotifyDeath = null;
				break;
			case 11: 
				this.ARFAdjustExperience = reset;
				if(reset != null) this.ARFSAdjustExperience = null;
				if(reset != null) this.ARFPAdjustExperience = null;
				break;
			case 12: 
				this.ARFDieEffect = reset;
				if(reset != null) this.ARFSDieEffect = null;
				if(reset != null) this.ARFPDieEffect = null;
				break;
			// Unknown ids are logged and ignored.
			default:
				Behave.Runtime.Resources.LogError("Unable to register reset forward for ID " + id + " - IsAction: " + BLBehaviourLibrary.IsAction(id) + ", IsDecorator: " + BLBehaviourLibrary.IsDecorator(id) + ".");
				break;
		}
	}
	
	/// <summary>
	/// Stores a one-argument init delegate. A non-null one clears the five-argument slot, which is
	/// needed because TickAgent checks the five-argument slot first and would otherwise keep
	/// calling it.
	/// </summary>
	public override void SetInitForward(int id, Behave.Runtime.TickForwardShort init) {
		switch(id) {
			// After this, TickAgent's init phase for StartAnimation passes only sender.
			case 1: 
				this.AIFSStartAnimation = init;
				if(init != null) this.AIFStartAnimation = null;
				break;
			case 3: 
				this.AIFSWait = init;
				if(init != null) this.AIFWait = null;
				break;
			case 4: 
				this.AIFSStop = init;
				if(init != null) this.AIFStop = null;
				break;
			case 9: 
				this.AIFSDestroy = init;
				if(init != null) this.AIFDestroy = null;
				break;
			case 10: 
				this.AIFSNotifyDeath = init;
				if(init != null) this.AIFNotifyDeath = null;
				break;
			case 11: 
				this.AIFSAdjustExperience = init;
				if(init != null) this.AIFAdjustExperience = null;
				break;
			case 12: 
				this.AIFSDieEffect = init;
				if(init != null) this.AIFDieEffect = null;
				break;
			// Unknown ids are logged and ignored.
			default:
				Behave.Runtime.Resources.LogError("Unable to register init forward for ID " + id + " - IsAction: " + BLBehaviourLibrary.IsAction(id) + ", IsDecorator: " + BLBehaviourLibrary.IsDecorator(id) + ".");
				break;
		}
	}
	
	/// <summary>
	/// Stores a one-argument tick delegate. A non-null one clears the five-argument and property
	/// slots, since the five-argument slot is checked first and would otherwise shadow this one.
	/// </summary>
	public override void SetTickForward(int id, Behave.Runtime.TickForwardShort tick) {
		switch(id) {
			case 1: 
				this.ATFSStartAnimation = tick;
				if(tick != null) this.ATFStartAnimation = null;
				if(tick != null) this.ATFPStartAnimation = null;
				break;
			// Wait ticked through this delegate receives only sender, so the float 1 from
			// DestroyWait does not reach it.
			case 3: 
				this.ATFSWait = tick;
				if(tick != null) this.ATFWait = null;
				if(tick != null) this.ATFPWait = null;
				break;
			case 4: 
				this.ATFSStop = tick;
				if(tick != null) this.ATFStop = null;
				if(tick != null) this.ATFPStop = null;
				break;
			case 9: 
				this.ATFSDestroy = tick;
				if(tick != null) this.ATFDestroy = null;
				if(tick != null) this.ATFPDestroy = null;
				break;
			case 10: 
				this.ATFSNotifyDeath = tick;
				if(tick != null) this.ATFNotifyDeath = null;
				if(tick != null) this.ATFPNotifyDeath = null;
				break;
			case 11: 
				this.ATFSAdjustExperience = tick;
				if(tick != null) this.ATFAdjustExperience = null;
				if(tick != null) this.ATFPAdjustExperience = null;
				break;
			case 12: 
				this.ATFSDieEffect = tick;
				if(tick != null) this.ATFDieEffect = null;
				if(tick != null) this.ATFPDieEffect = null;
				break;
			// Unknown ids are logged and ignored.
			default:
				Behave.Runtime.Resources.LogError("Unable to register tick forward for ID " + id + " - IsAction: " + BLBehaviourLibrary.IsAction(id) + ", IsDecorator: " + BLBehaviourLibrary.IsDecorator(id) + ".");
				break;
		}
	}
	
	/// <summary>
	/// Stores a one-argument reset delegate. A non-null one clears the five-argument and property
	/// reset slots, so ResetAgent reaches it.
	/// </summary>
	public override void SetResetForward(int id, Behave.Runtime.ResetForwardShort reset) {
		switch(id) {
			case 1: 
				this.ARFSStartAnimation = reset;
				if(reset != null) this.ARFStartAnimation = null;
				if(reset != null) this.ARFPStartAnimation = null;
				break;
			case 3: 
				this.ARFSWait = reset;
				if(reset != null) this.ARFWait = null;
				if(reset != null) this.ARFPWait = null;
				break;
			case 4: 
				this.ARFSStop = reset;
				if(reset != null) this.ARFStop = null;
				if(reset != null) this.ARFPStop = null;
				break;
			// Destroy reset through this delegate receives only sender.
			case 9: 
				this.ARFSDestroy = reset;
				if(reset != null) this.ARFDestroy = null;
				if(reset != null) this.ARFPDestroy = null;
				break;
			case 10: 
				this.ARFSNotifyDeath = reset;
				if(reset != null) this.ARFNotifyDeath = null;
				if(reset != null) this.ARFPNotifyDeath = null;
				break;
			case 11: 
				this.ARFSAdjustExperience = reset;
				if(reset != null) this.ARFAdjustExperience = null;
				if(reset != null) this.ARFPAdjustExperience = null;
				break;
			case 12: 
				this.ARFSDieEffect = reset;
				if(reset != null) this.ARFDieEffect = null;
				if(reset != null) this.ARFPDieEffect = null;
				break;
			// Unknown ids are logged and ignored.
			default:
				Behave.Runtime.Resources.LogError("Unable to register reset forward for ID " + id + " - IsAction: " + BLBehaviourLibrary.IsAction(id) + ", IsDecorator: " + BLBehaviourLibrary.IsDecorator(id) + ".");
				break;
		}
	}
	
	/// <summary>
	/// Stores a property-getter tick delegate taking no arguments. A non-null one clears the
	/// five-argument and one-argument tick slots, which TickAgent would otherwise check before it.
	/// </summary>
	public override void SetTickForward(int id, Behave.Runtime.TickForwardProperty tick) {
		switch(id) {
			case 1: 
				this.ATFPStartAnimation = tick;
				if(tick != null) this.ATFStartAnimation = null;
				if(tick != null) this.ATFSStartAnimation = null;
				break;
			case 3: 
				this.ATFPWait = tick;
				if(tick != null) this.ATFWait = null;
				if(tick != null) this.ATFSWait = null;
				break;
			case 4: 
				this.ATFPStop = tick;
				if(tick != null) this.ATFStop = null;
				if(tick != null) this.ATFSStop = null;
				break;
			case 9: 
				this.ATFPDestroy = tick;
				if(tick != null) this.ATFDestroy = null;
				if(tick != null) this.ATFSDestroy = null;
				break;
			case 10: 
				this.ATFPNotifyDeath = tick;
				if(tick != null) this.ATFNotifyDeath = null;
				if(tick != null) this.ATFSNotifyDeath = null;
				break;
			case 11: 
				this.ATFPAdjustExperience = tick;
				if(tick != null) this.ATFAdjustExperience = null;
				if(tick != null) this.ATFSAdjustExperience = null;
				break;
			// Id 12, DieEffect, ticked through a property getter has no access to the sender or
			// data.
			case 12: 
				this.ATFPDieEffect = tick;
				if(tick != null) this.ATFDieEffect = null;
				if(tick != null) this.ATFSDieEffect = null;
				break;
			// Unknown ids are logged and ignored.
			default:
				Behave.Runtime.Resources.LogError("Unable to register tick forward for ID " + id + " - IsAction: " + BLBehaviourLibrary.IsAction(id) + ", IsDecorator: " + BLBehaviourLibrary.IsDecorator(id) + ".");
				break;
		}
	}
	
	/// <summary>
	/// Stores a property-setter reset delegate, which ResetAgent calls with Success. A non-null one
	/// clears the other two reset variants for the id.
	/// </summary>
	public override void SetResetForward(int id, Behave.Runtime.ResetForwardProperty reset) {
		switch(id) {
			case 1: 
				this.ARFPStartAnimation = reset;
				if(reset != null) this.ARFStartAnimation = null;
				if(reset != null) this.ARFSStartAnimation = null;
				break;
			case 3: 
				this.ARFPWait = reset;
				if(reset != null) this.ARFWait = null;
				if(reset != null) this.ARFSWait = null;
				break;
			case 4: 
				this.ARFPStop = reset;
				if(reset != null) this.ARFStop = null;
				if(reset != null) this.ARFSStop = null;
				break;
			case 9: 
				this.ARFPDestroy = reset;
				if(reset != null) this.ARFDestroy = null;
				if(reset != null) this.ARFSDestroy = null;
				break;
			case 10: 
				this.ARFPNotifyDeath = reset;
				if(reset != null) this.ARFNotifyDeath = null;
				if(reset != null) this.ARFSNotifyDeath = null;
				break;
			case 11: 
				this.ARFPAdjustExperience = reset;
				if(reset != null) this.ARFAdjustExperience = null;
				if(reset != null) this.ARFSAdjustExperience = null;
				break;
			// Id 12, DieEffect, reset through a property setter receives Success.
			case 12: 
				this.ARFPDieEffect = reset;
				if(reset != null) this.ARFDieEffect = null;
				if(reset != null) this.ARFSDieEffect = null;
				break;
			// Unknown ids are logged and ignored.
			default:
				Behave.Runtime.Resources.LogError("Unable to register reset forward for ID " + id + " - IsAction: " + BLBehaviourLibrary.IsAction(id) + ", IsDecorator: " + BLBehaviourLibrary.IsDecorator(id) + ".");
				break;
		}
	}
	
	/// <summary>
	/// Binds callbacks for each of the seven actions by name on the target's runtime type. The
	/// search looks first for a public instance method with the five-parameter signature, then for
	/// one with a single Tree parameter, and then for a public BehaveResult property whose getter
	/// serves as tick and setter as reset. Each method found is bound to target and passed to the
	/// matching Set overload. A null target registers nothing, and an action for which nothing is
	/// found keeps whatever was registered before.
	/// </summary>
	public override void ReflectForwards(object target) {
		// Nothing happens for a null target.
		if(target != null) {
			// The runtime type is used, so methods declared on a subclass of the declared agent
			// type are found too.
			System.Type type = target.GetType();
			System.Reflection.MethodInfo init, tick, reset;
			System.Reflection.PropertyInfo tickProperty;
			// These flags tell the binding code below which delegate type to create for the
			// current action; all false means the five-parameter forms.
			bool useShortInit = false;
			bool useShortTick = false;
			bool useShortReset = false;
			bool useShortTickProperty = false;
			bool useShortResetProperty = false;
			
			// StartAnimation [BABehaviourLibrary_BehaviourImpl]
			init = type.GetMethod("InitStartAnimationAction", System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance, null, new System.Type[]{typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object)}, null);
			// A method with the right name and parameters but another return type is treated as
			// absent, so the one-parameter lookup below still gets a chance.
			if(init != null && init.ReturnType != typeof(Behave.Runtime.BehaveResult)) init = null;
			tick = type.GetMethod("TickStartAnimationAction", System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance, null, new System.Type[]{typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object)}, null);
			if(tick != null && tick.ReturnType != typeof(Behave.Runtime.BehaveResult)) tick = null;
			reset = type.GetMethod("ResetStartAnimationAction", System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance, null, new System.Type[]{typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object)}, null);
			// Reset methods must return void to qualify.
			if(reset != null && reset.ReturnType != typeof(void)) reset = null;
			// The one-parameter lookup runs only when the five-parameter one found nothing, so a
			// target offering both is bound with the five-parameter form.
			if(init == null) {
				init = type.GetMethod("InitStartAnimationAction", System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance, null, new System.Type[]{typeof(Behave.Runtime.Tree)}, null);
				if(init != null && init.ReturnType != typeof(Behave.Runtime.BehaveResult)) init = null;
				// Records that the one-parameter form was found, so a TickForwardShort rather than
				// a TickForward is created for init.
				useShortInit = (init != null);
			}
			if(tick == null) {
				tick = type.GetMethod("TickStartAnimationAction", System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance, null, new System.Type[]{typeof(Behave.Runtime.Tree)}, null);
				if(tick != null && tick.ReturnType != typeof(Behave.Runtime.BehaveResult)) tick = null;
				// Set only when the short tick method was found; the property check below can
				// still supply a tick if this stays null.
				useShortTick = (tick != null);
			}
			if(reset == null) {
				reset = type.GetMethod("ResetStartAnimationAction", System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance, null, new System.Type[]{typeof(Behave.Runtime.Tree)}, null);
				if(reset != null && reset.ReturnType != typeof(void)) reset = null;
				useShortReset = (reset != null);
			}
			// Looks for a public instance property of type BehaveResult with no index parameters.
			// Its accessors are only fallbacks for a tick or reset not already found as methods.
			tickProperty = type.GetProperty("StartAnimationAction", System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance, null, typeof(Behave.Runtime.BehaveResult), new System.Type[0], null);
			if(tickProperty != null) {
				// The getter is used only if no tick method of either form exists.
				if(tick == null) {
					tick = tickProperty.GetGetMethod();
					useShortTickProperty = true;
				}
				if(reset == null) {
					// GetSetMethod returns null for a property without a public setter; then reset
					// stays null and no reset forward is registered, even though the flag is set.
					reset = tickProperty.GetSetMethod();
					useShortResetProperty = true;
				}
			}
			// Only a found init method is registered, so an existing init forward for id 1 is left
			// in place otherwise.
			if(init != null) {
				// CreateDelegate binds the method to target, so the delegate calls into this
				// specific object.
				if(useShortInit) this.SetInitForward(1, (Behave.Runtime.TickForwardShort) System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, init));
				else this.SetInitForward(1, (Behave.Runtime.TickForward) System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, init));
			}
			if(tick != null) {
				// The property check comes first because useShortTick stays false whenever the
				// getter was taken.
				if(useShortTickProperty) this.SetTickForward(1, (Behave.Runtime.TickForwardProperty) System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardProperty), target, tick));
				else if(useShortTick) this.SetTickForward(1, (Behave.Runtime.TickForwardShort) System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, tick));
				else this.SetTickForward(1, (Behave.Runtime.TickForward) System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, tick));
			}
			if(reset != null) {
				// A property setter becomes a ResetForwardProperty, which ResetAgent calls with
				// Success.
				if(useShortResetProperty) this.SetResetForward(1, (Behave.Runtime.ResetForwardProperty) System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardProperty), target, reset));
				else if(useShortReset) this.SetResetForward(1, (Behave.Runtime.ResetForwardShort) System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardShort), target, reset));
				else this.SetResetForward(1, (Behave.Runtime.ResetForward) System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForward), target, reset));
			}
			// The flags are cleared before the next action so a short or property choice for
			// StartAnimation does not decide the delegate types for Wait.
			useShortInit = false;
			useShortTick = false;
			useShortReset = false;
			useShortTickProperty = false;
			useShortResetProperty = false;
			// Wait [BABehaviourLibrary_BehaviourImpl]
			init = type.GetMethod("InitWaitAction", System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance, null, new System.Type[]{typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object)}, null);
			// Wait uses the same search order. If the target has TickWaitAction(Tree) returning
			// BehaveResult and no five-parameter version, useShortTick becomes true and a
			// TickForwardShort is registered for id 3.
			if(init != null && init.ReturnType != typeof(Behave.Runtime.BehaveResult)) init = null;
			tick = type.GetMethod("TickWaitAction", System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance, null, new System.Type[]{typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object)}, null);
			if(tick != null && tick.ReturnType != typeof(Behave.Runtime.BehaveResult)) tick = null;
			reset = type.GetMethod("ResetWaitAction", System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance, null, new System.Type[]{typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object)}, null);
			if(reset != null && reset.ReturnType != typeof(void)) reset = null;
			if(init == null) {
				init = type.GetMethod("InitWaitAction", System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance, null, new System.Type[]{typeof(Behave.Runtime.Tree)}, null);
				if(init != null && init.ReturnType != typeof(Behave.Runtime.BehaveResult)) init = null;
				useShortInit = (init != null);
			}
			if(tick == null) {
				tick = type.GetMethod("TickWaitAction", System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance, null, new System.Type[]{typeof(Behave.Runtime.Tree)}, null);
				if(tick != null && tick.ReturnType != typeof(Behave.Runtime.BehaveResult)) tick = null;
				useShortTick = (tick != null);
			}
			if(reset == null) {
				reset = type.GetMethod("ResetWaitAction", System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance, null, new System.Type[]{typeof(Behave.Runtime.Tree)}, null);
				if(reset != null && reset.ReturnType != typeof(void)) reset = null;
				useShortReset = (reset != null);
			}
			// A public WaitAction property of type BehaveResult supplies a getter tick and a
			// setter reset only where no method of that role was found.
			tickProperty = type.GetProperty("WaitAction", System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance, null, typeof(Behave.Runtime.BehaveResult), new System.Type[0], null);
			if(tickProperty != null) {
				if(tick == null) {
					tick = tickProperty.GetGetMethod();
					useShortTickProperty = true;
				}
				if(reset == null) {
					reset = tickProperty.GetSetMethod();
					useShortResetProperty = true;
				}
			}
			if(init != null) {
				// Id 3 links these delegates to the Wait case of TickAgent and ResetAgent.
				if(useShortInit) this.SetInitForward(3, (Behave.Runtime.TickForwardShort) System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, init));
				else this.SetInitForward(3, (Behave.Runtime.TickForward) System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, init));
			}
			if(tick != null) {
				if(useShortTickProperty) this.SetTickForward(3, (Behave.Runtime.TickForwardProperty) System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardProperty), target, tick));
				else if(useShortTick) this.SetTickForward(3, (Behave.Runtime.TickForwardShort) System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, tick));
				else this.SetTickForward(3, (Behave.Runtime.TickForward) System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, tick));
			}
			if(reset != null) {
				if(useShortResetProperty) this.SetResetForward(3, (Behave.Runtime.ResetForwardProperty) System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardProperty), target, reset));
				else if(useShortReset) this.SetResetForward(3, (Behave.Runtime.ResetForwardShort) System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardShort), target, reset));
				else this.SetResetForward(3, (Behave.Runtime.ResetForward) System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForward), target, reset));
			}
			// Flags are cleared again before the Stop lookup.
			useShortInit = false;
			useShortTick = false;
			useShortReset = false;
			useShortTickProperty = false;
			useShortResetProperty = false;
			// Stop [BABehaviourLibrary_BehaviourImpl]
			init = type.GetMethod("InitStopAction", System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance, null, new System.Type[]{typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object)}, null);
			// Stop's init method is dropped when it does not return BehaveResult.
			if(init != null && init.ReturnType != typeof(Behave.Runtime.BehaveResult)) init = null;
			tick = type.GetMethod("TickStopAction", System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance, null, new System.Type[]{typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object)}, null);
			if(tick != null && tick.ReturnType != typeof(Behave.Runtime.BehaveResult)) tick = null;
			reset = type.GetMethod("ResetStopAction", System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance, null, new System.Type[]{typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object)}, null);
			if(reset != null && reset.ReturnType != typeof(void)) reset = null;
			if(init == null) {
				init = type.GetMethod("InitStopAction", System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance, null, new System.Type[]{typeof(Behave.Runtime.Tree)}, null);
				if(init != null && init.ReturnType != typeof(Behave.Runtime.BehaveResult)) init = null;
				useShortInit = (init != null);
			}
			if(tick == null) {
				tick = type.GetMethod("TickStopAction", System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance, null, new System.Type[]{typeof(Behave.Runtime.Tree)}, null);
				if(tick != null && tick.ReturnType != typeof(Behave.Runtime.BehaveResult)) tick = null;
				useShortTick = (tick != null);
			}
			if(reset == null) {
				reset = type.GetMethod("ResetStopAction", System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance, null, new System.Type[]{typeof(Behave.Runtime.Tree)}, null);
				if(reset != null && reset.ReturnType != typeof(void)) reset = null;
				useShortReset = (reset != null);
			}
			// A public StopAction property serves only as a fallback for a missing tick or reset
			// method.
			tickProperty = type.GetProperty("StopAction", System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance, null, typeof(Behave.Runtime.BehaveResult), new System.Type[0], null);
			if(tickProperty != null) {
				if(tick == null) {
					tick = tickProperty.GetGetMethod();
					useShortTickProperty = true;
				}
				if(reset == null) {
					reset = tickProperty.GetSetMethod();
					useShortResetProperty = true;
				}
			}
			if(init != null) {
				// Id 4 links these delegates to the Stop case.
				if(useShortInit) this.SetInitForward(4, (Behave.Runtime.TickForwardShort) System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, init));
				else this.SetInitForward(4, (Behave.Runtime.TickForward) System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, init));
			}
			if(tick != null) {
				if(useShortTickProperty) this.SetTickForward(4, (Behave.Runtime.TickForwardProperty) System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardProperty), target, tick));
				else if(useShortTick) this.SetTickForward(4, (Behave.Runtime.TickForwardShort) System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, tick));
				else this.SetTickForward(4, (Behave.Runtime.TickForward) System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, tick));
			}
			if(reset != null) {
				if(useShortResetProperty) this.SetResetForward(4, (Behave.Runtime.ResetForwardProperty) System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardProperty), target, reset));
				else if(useShortReset) this.SetResetForward(4, (Behave.Runtime.ResetForwardShort) System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardShort), target, reset));
				else this.SetResetForward(4, (Behave.Runtime.ResetForward) System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForward), target, reset));
			}
			// Flags are cleared before the Destroy lookup.
			useShortInit = false;
			useShortTick = false;
			useShortReset = false;
			useShortTickProperty = false;
			useShortResetProperty = false;
			// Destroy [BABehaviourLibrary_BehaviourImpl]
			init = type.GetMethod("InitDestroyAction", System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance, null, new System.Type[]{typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object)}, null);
			// The same return-type filter applies to Destroy's init candidate.
			if(init != null && init.ReturnType != typeof(Behave.Runtime.BehaveResult)) init = null;
			tick = type.GetMethod("TickDestroyAction", System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance, null, new System.Type[]{typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object)}, null);
			if(tick != null && tick.ReturnType != typeof(Behave.Runtime.BehaveResult)) tick = null;
			reset = type.GetMethod("ResetDestroyAction", System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance, null, new System.Type[]{typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object)}, null);
			if(reset != null && reset.ReturnType != typeof(void)) reset = null;
			if(init == null) {
				init = type.GetMethod("InitDestroyAction", System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance, null, new System.Type[]{typeof(Behave.Runtime.Tree)}, null);
				if(init != null && init.ReturnType != typeof(Behave.Runtime.BehaveResult)) init = null;
				useShortInit = (init != null);
			}
			if(tick == null) {
				tick = type.GetMethod("TickDestroyAction", System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance, null, new System.Type[]{typeof(Behave.Runtime.Tree)}, null);
				if(tick != null && tick.ReturnType != typeof(Behave.Runtime.BehaveResult)) tick = null;
				useShortTick = (tick != null);
			}
			if(reset == null) {
				reset = type.GetMethod("ResetDestroyAction", System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance, null, new System.Type[]{typeof(Behave.Runtime.Tree)}, null);
				if(reset != null && reset.ReturnType != typeof(void)) reset = null;
				useShortReset = (reset != null);
			}
			// A public DestroyAction property serves only as a fallback.
			tickProperty = type.GetProperty("DestroyAction", System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance, null, typeof(Behave.Runtime.BehaveResult), new System.Type[0], null);
			if(tickProperty != null) {
				if(tick == null) {
					tick = tickProperty.GetGetMethod();
					useShortTickProperty = true;
				}
				if(reset == null) {
					reset = tickProperty.GetSetMethod();
					useShortResetProperty = true;
				}
			}
			if(init != null) {
				// Id 9 links these delegates to the Destroy case.
				if(useShortInit) this.SetInitForward(9, (Behave.Runtime.TickForwardShort) System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, init));
				else this.SetInitForward(9, (Behave.Runtime.TickForward) System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, init));
			}
			if(tick != null) {
				if(useShortTickProperty) this.SetTickForward(9, (Behave.Runtime.TickForwardProperty) System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardProperty), target, tick));
				else if(useShortTick) this.SetTickForward(9, (Behave.Runtime.TickForwardShort) System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, tick));
				else this.SetTickForward(9, (Behave.Runtime.TickForward) System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, tick));
			}
			if(reset != null) {
				if(useShortResetProperty) this.SetResetForward(9, (Behave.Runtime.ResetForwardProperty) System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardProperty), target, reset));
				else if(useShortReset) this.SetResetForward(9, (Behave.Runtime.ResetForwardShort) System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardShort), target, reset));
				else this.SetResetForward(9, (Behave.Runtime.ResetForward) System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForward), target, reset));
			}
			// Flags are cleared before the NotifyDeath lookup.
			useShortInit = false;
			useShortTick = false;
			useShortReset = false;
			useShortTickProperty = false;
			useShortResetProperty = false;
			// NotifyDeath [BABehaviourLibrary_BehaviourImpl]
			init = type.GetMethod("InitNotifyDeathAction", System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance, null, new System.Type[]{typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object)}, null);
			// NotifyDeath candidates with a non-BehaveResult return type are discarded.
			if(init != null && init.ReturnType != typeof(Behave.Runtime.BehaveResult)) init = null;
			tick = type.GetMethod("TickNotifyDeathAction", System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance, null, new System.Type[]{typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object)}, null);
			if(tick != null && tick.ReturnType != typeof(Behave.Runtime.BehaveResult)) tick = null;
			reset = type.GetMethod("ResetNotifyDeathAction", System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance, null, new System.Type[]{typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object)}, null);
			if(reset != null && reset.ReturnType != typeof(void)) reset = null;
			if(init == null) {
				init = type.GetMethod("InitNotifyDeathAction", System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance, null, new System.Type[]{typeof(Behave.Runtime.Tree)}, null);
				if(init != null && init.ReturnType != typeof(Behave.Runtime.BehaveResult)) init = null;
				useShortInit = (init != null);
			}
			if(tick == null) {
				tick = type.GetMethod("TickNotifyDeathAction", System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance, null, new System.Type[]{typeof(Behave.Runtime.Tree)}, null);
				if(tick != null && tick.ReturnType != typeof(Behave.Runtime.BehaveResult)) tick = null;
				useShortTick = (tick != null);
			}
			if(reset == null) {
				reset = type.GetMethod("ResetNotifyDeathAction", System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance, null, new System.Type[]{typeof(Behave.Runtime.Tree)}, null);
				if(reset != null && reset.ReturnType != typeof(void)) reset = null;
				useShortReset = (reset != null);
			}
			// A public NotifyDeathAction property serves only as a fallback.
			tickProperty = type.GetProperty("NotifyDeathAction", System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance, null, typeof(Behave.Runtime.BehaveResult), new System.Type[0], null);
			if(tickProperty != null) {
				if(tick == null) {
					tick = tickProperty.GetGetMethod();
					useShortTickProperty = true;
				}
				if(reset == null) {
					reset = tickProperty.GetSetMethod();
					useShortResetProperty = true;
				}
			}
			if(init != null) {
				// Id 10 links these delegates to the NotifyDeath case.
				if(useShortInit) this.SetInitForward(10, (Behave.Runtime.TickForwardShort) System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, init));
				else this.SetInitForward(10, (Behave.Runtime.TickForward) System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, init));
			}
			if(tick != null) {
				if(useShortTickProperty) this.SetTickForward(10, (Behave.Runtime.TickForwardProperty) System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardProperty), target, tick));
				else if(useShortTick) this.SetTickForward(10, (Behave.Runtime.TickForwardShort) System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, tick));
				else this.SetTickForward(10, (Behave.Runtime.TickForward) System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, tick));
			}
			if(reset != null) {
				if(useShortResetProperty) this.SetResetForward(10, (Behave.Runtime.ResetForwardProperty) System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardProperty), target, reset));
				else if(useShortReset) this.SetResetForward(10, (Behave.Runtime.ResetForwardShort) System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardShort), target, reset));
				else this.SetResetForward(10, (Behave.Runtime.ResetForward) System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForward), target, reset));
			}
			// Flags are cleared before the AdjustExperience lookup.
			useShortInit = false;
			useShortTick = false;
			useShortReset = false;
			useShortTickProperty = false;
			useShortResetProperty = false;
			// AdjustExperience [BABehaviourLibrary_BehaviourImpl]
			init = type.GetMethod("InitAdjustExperienceAction", System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance, null, new System.Type[]{typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object)}, null);
			// AdjustExperience candidates with a non-BehaveResult return type are discarded.
			if(init != null && init.ReturnType != typeof(Behave.Runtime.BehaveResult)) init = null;
			tick = type.GetMethod("TickAdjustExperienceAction", System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance, null, new System.Type[]{typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object)}, null);
			if(tick != null && tick.ReturnType != typeof(Behave.Runtime.BehaveResult)) tick = null;
			reset = type.GetMethod("ResetAdjustExperienceAction", System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance, null, new System.Type[]{typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object)}, null);
			if(reset != null && reset.ReturnType != typeof(void)) reset = null;
			if(init == null) {
				init = type.GetMethod("InitAdjustExperienceAction", System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance, null, new System.Type[]{typeof(Behave.Runtime.Tree)}, null);
				if(init != null && init.ReturnType != typeof(Behave.Runtime.BehaveResult)) init = null;
				useShortInit = (init != null);
			}
			if(tick == null) {
				tick = type.GetMethod("TickAdjustExperienceAction", System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance, null, new System.Type[]{typeof(Behave.Runtime.Tree)}, null);
				if(tick != null && tick.ReturnType != typeof(Behave.Runtime.BehaveResult)) tick = null;
				useShortTick = (tick != null);
			}
			if(reset == null) {
				reset = type.GetMethod("ResetAdjustExperienceAction", System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance, null, new System.Type[]{typeof(Behave.Runtime.Tree)}, null);
				if(reset != null && reset.ReturnType != typeof(void)) reset = null;
				useShortReset = (reset != null);
			}
			// A public AdjustExperienceAction property serves only as a fallback.
			tickProperty = type.GetProperty("AdjustExperienceAction", System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance, null, typeof(Behave.Runtime.BehaveResult), new System.Type[0], null);
			if(tickProperty != null) {
				if(tick == null) {
					tick = tickProperty.GetGetMethod();
					useShortTickProperty = true;
				}
				if(reset == null) {
					reset = tickProperty.GetSetMethod();
					useShortResetProperty = true;
				}
			}
			if(init != null) {
				// Id 11 links these delegates to the AdjustExperience case.
				if(useShortInit) this.SetInitForward(11, (Behave.Runtime.TickForwardShort) System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, init));
				else this.SetInitForward(11, (Behave.Runtime.TickForward) System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, init));
			}
			if(tick != null) {
				if(useShortTickProperty) this.SetTickForward(11, (Behave.Runtime.TickForwardProperty) System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardProperty), target, tick));
				else if(useShortTick) this.SetTickForward(11, (Behave.Runtime.TickForwardShort) System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, tick));
				else this.SetTickForward(11, (Behave.Runtime.TickForward) System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, tick));
			}
			if(reset != null) {
				if(useShortResetProperty) this.SetResetForward(11, (Behave.Runtime.ResetForwardProperty) System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardProperty), target, reset));
				else if(useShortReset) this.SetResetForward(11, (Behave.Runtime.ResetForwardShort) System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardShort), target, reset));
				else this.SetResetForward(11, (Behave.Runtime.ResetForward) System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForward), target, reset));
			}
			// Flags are cleared before the DieEffect lookup, the last action searched.
			useShortInit = false;
			useShortTick = false;
			useShortReset = false;
			useShortTickProperty = false;
			useShortResetProperty = false;
			// DieEffect [BABehaviourLibrary_BehaviourImpl]
			init = type.GetMethod("InitDieEffectAction", System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance, null, new System.Type[]{typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object)}, null);
			// DieEffect candidates with a non-BehaveResult return type are discarded.
			if(init != null && init.ReturnType != typeof(Behave.Runtime.BehaveResult)) init = null;
			tick = type.GetMethod("TickDieEffectAction", System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance, null, new System.Type[]{typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object)}, null);
			if(tick != null && tick.ReturnType != typeof(Behave.Runtime.BehaveResult)) tick = null;
			reset = type.GetMethod("ResetDieEffectAction", System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance, null, new System.Type[]{typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object)}, null);
			if(reset != null && reset.ReturnType != typeof(void)) reset = null;
			if(init == null) {
				init = type.GetMethod("InitDieEffectAction", System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance, null, new System.Type[]{typeof(Behave.Runtime.Tree)}, null);
				if(init != null && init.ReturnType != typeof(Behave.Runtime.BehaveResult)) init = null;
				useShortInit = (init != null);
			}
			if(tick == null) {
				tick = type.GetMethod("TickDieEffectAction", System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance, null, new System.Type[]{typeof(Behave.Runtime.Tree)}, null);
				if(tick != null && tick.ReturnType != typeof(Behave.Runtime.BehaveResult)) tick = null;
				useShortTick = (tick != null);
			}
			if(reset == null) {
				reset = type.GetMethod("ResetDieEffectAction", System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance, null, new System.Type[]{typeof(Behave.Runtime.Tree)}, null);
				if(reset != null && reset.ReturnType != typeof(void)) reset = null;
				useShortReset = (reset != null);
			}
			// A public DieEffectAction property serves only as a fallback.
			tickProperty = type.GetProperty("DieEffectAction", System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance, null, typeof(Behave.Runtime.BehaveResult), new System.Type[0], null);
			if(tickProperty != null) {
				if(tick == null) {
					tick = tickProperty.GetGetMethod();
					useShortTickProperty = true;
				}
				if(reset == null) {
					reset = tickProperty.GetSetMethod();
					useShortResetProperty = true;
				}
			}
			if(init != null) {
				// Id 12 links these delegates to the DieEffect case; the flags are not cleared
				// afterwards because the method ends here.
				if(useShortInit) this.SetInitForward(12, (Behave.Runtime.TickForwardShort) System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, init));
				else this.SetInitForward(12, (Behave.Runtime.TickForward) System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, init));
			}
			if(tick != null) {
				if(useShortTickProperty) this.SetTickForward(12, (Behave.Runtime.TickForwardProperty) System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardProperty), target, tick));
				else if(useShortTick) this.SetTickForward(12, (Behave.Runtime.TickForwardShort) System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, tick));
				else this.SetTickForward(12, (Behave.Runtime.TickForward) System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, tick));
			}
			if(reset != null) {
				if(useShortResetProperty) this.SetResetForward(12, (Behave.Runtime.ResetForwardProperty) System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardProperty), target, reset));
				else if(useShortReset) this.SetResetForward(12, (Behave.Runtime.ResetForwardShort) System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardShort), target, reset));
				else this.SetResetForward(12, (Behave.Runtime.ResetForward) System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForward), target, reset));
			}
		}
	}
	
	/// <summary>
	/// Index of the current step, 0 for StopAction through 6 for DestroyAction. It moves forward
	/// only on a step's Success and goes back to 0 in Reset0.
	/// </summary>
	private int idx0;
	/// <summary>
	/// True once Tick0 has run since the last Reset0; Reset0 checks it to skip a walk with nothing
	/// to undo.
	/// </summary>
	private bool rst0;
	
	/// <summary>
	/// Ticks the step at idx0 and turns its result into the sequence result: Success moves on,
	/// Failure fails and resets everything, and Running waits.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick0(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
		// Set before the step runs, so any Reset0 started from this call, including the one at
		// completion, does its work.
		rst0 = true;
		Behave.Runtime.BehaveResult result;
		
		// Each case calls the TickN for one step; the step comments name the roles in sequence
		// order.
		switch(idx0) {
			case 0 : // StopAction
				result = Tick1(agent, sender, data); 
				break;
			case 1 : // PrepareDie
				result = Tick2(agent, sender, data); 
				break;
			case 2 : // DieEffect
				result = Tick3(agent, sender, data); 
				break;
			case 3 : // NotifyDeath
				result = Tick4(agent, sender, data); 
				break;
			case 4 : // AdjustExperience
				result = Tick5(agent, sender, data); 
				break;
			case 5 : // DestroyWait
				result = Tick6(agent, sender, data); 
				break;
			case 6 : // DestroyAction
				result = Tick7(agent, sender, data); 
				break;
			// Reached only if idx0 lies outside 0 to 6, which is treated as an already finished
			// sequence.
			default : 
				Reset0(agent, sender, data);
				return Behave.Runtime.BehaveResult.Success;
		}
		
		switch(result) {
			case Behave.Runtime.BehaveResult.Success :
				// With seven steps, the index runs 0 to 6, and passing 6 means the last step has
				// succeeded.
				idx0 += 1;
				// Example: DestroyAction at idx0 6 succeeds, idx0 becomes 7, Reset0 sets it back
				// to 0 and the sequence reports Success.
				if(idx0 >= 7) {
					Reset0(agent, sender, data);
					return Behave.Runtime.BehaveResult.Success;
				}
				else if(((idx0 - 1) == 1)) return Tick0(agent, sender, data); // recursive link
				else return Behave.Runtime.BehaveResult.Running;
			// One failing step fails the whole sequence.
			case Behave.Runtime.BehaveResult.Failure :
				//context 0 [Sequence]: Sequence:Failure
				Reset0(agent, sender, data);
				// The reset before this return means the next run starts again from StopAction.
				return Behave.Runtime.BehaveResult.Failure;
			// Running, or any other result, leaves idx0 unchanged so the same step is ticked again
			// next time.
			default:
				return Behave.Runtime.BehaveResult.Running;
		}
	}
	
	/// <summary>
	/// Puts the sequence back to its first step and resets each step that has run since its own
	/// last reset.
	/// </summary>
	private void Reset0(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
		// Skips the walk when nothing has ticked since the last reset, for example when Tick's own
		// Reset follows a Reset0 already done inside Tick0.
		if(!rst0) return;
		this.idx0 = 0;
		// Every step is called regardless of idx0; steps that have not run since their last reset
		// return at once from their own rst guard.
		Reset1(agent, sender, data); // StopAction
		Reset2(agent, sender, data); // PrepareDie
		Reset3(agent, sender, data); // DieEffect
		Reset4(agent, sender, data); // NotifyDeath
		Reset5(agent, sender, data); // AdjustExperience
		Reset6(agent, sender, data); // DestroyWait
		Reset7(agent, sender, data); // DestroyAction
		// Cleared last, so the next Reset0 does nothing until Tick0 runs again.
		rst0 = false;
	}
	
	/// <summary>
	/// True means the next TickAgent call for Stop passes init true; it starts true so the first
	/// call initialises the action.
	/// </summary>
	private bool init1 = true;
	/// <summary>
	/// True once Tick1 has run since Reset1, so Reset1 knows there is a Stop action to reset.
	/// </summary>
	private bool rst1;
	
	/// <summary>
	/// Ticks action 4, Stop, through sender.TickAgent, so the sender's registered forwards and
	/// fallbacks decide how it runs. Both finished results reset the step before returning.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick1(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
		rst1 = true;
		// Stop takes an empty string and 0 as its parameters.
		Behave.Runtime.BehaveResult result = sender.TickAgent(agent, 4, init1, sender, string.Empty, (float)0, data);
		sender.LastTickedAction = 4;
		// After Running, the next call passes init false and continues the action; after Success
		// or Failure, init is true again for a fresh start.
		init1 = !(result == Behave.Runtime.BehaveResult.Running);
		if(result == Behave.Runtime.BehaveResult.Success) { // Stop
			// Resetting on Success calls ResetAgent for id 4 and rearms init1 before the sequence
			// moves on.
			Reset1(agent, sender, data);
			return Behave.Runtime.BehaveResult.Success;
		}
		else if(result == Behave.Runtime.BehaveResult.Failure) { // Stop
			// Failure also resets the step, so a later run starts Stop with init true.
			Reset1(agent, sender, data);
			return Behave.Runtime.BehaveResult.Failure;
		}
		return Behave.Runtime.BehaveResult.Running;
	}
	
	/// <summary>
	/// Acts only if Tick1 ran since the last reset, and passes the same id and arguments as Tick1
	/// so the reset handler sees matching values.
	/// </summary>
	private void Reset1(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
		if(!rst1) return;
		init1 = true;
		sender.ResetAgent(agent, 4, sender, string.Empty, (float)0, data);
		rst1 = false;
	}
	
	private bool init2 = true;
	private bool rst2;
	
	/// <summary>
	/// Ticks action 1, StartAnimation, with the string "Die". This is the step after whose Success
	/// Tick0 goes straight on to DieEffect.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick2(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
		rst2 = true;
		// The string "Die" reaches the five-argument and agent handlers; the one-argument and
		// property forms do not receive it.
		Behave.Runtime.BehaveResult result = sender.TickAgent(agent, 1, init2, sender, "Die", (float)0, data);
		sender.LastTickedAction = 1;
		// Running keeps init false so the animation is not started again on the next call.
		init2 = !(result == Behave.Runtime.BehaveResult.Running);
		if(result == Behave.Runtime.BehaveResult.Success) { // StartAnimation
			Reset2(agent, sender, data);
			return Behave.Runtime.BehaveResult.Success;
		}
		else if(result == Behave.Runtime.BehaveResult.Failure) { // StartAnimation
			Reset2(agent, sender, data);
			return Behave.Runtime.BehaveResult.Failure;
		}
		return Behave.Runtime.BehaveResult.Running;
	}
	
	private void Reset2(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
		if(!rst2) return;
		init2 = true;
		// The reset passes "Die" too, matching the tick call.
		sender.ResetAgent(agent, 1, sender, "Die", (float)0, data);
		rst2 = false;
	}
	
	private bool init3 = true;
	private bool rst3;
	
	/// <summary>
	/// Ticks action 12, DieEffect. Its first call comes in the same Tick0 call that completed
	/// PrepareDie.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick3(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
		rst3 = true;
		Behave.Runtime.BehaveResult result = sender.TickAgent(agent, 12, init3, sender, string.Empty, (float)0, data);
		sender.LastTickedAction = 12;
		// The same init rule as the other steps: true again only after a finished result.
		init3 = !(result == Behave.Runtime.BehaveResult.Running);
		if(result == Behave.Runtime.BehaveResult.Success) { // DieEffect
			Reset3(agent, sender, data);
			return Behave.Runtime.BehaveResult.Success;
		}
		else if(result == Behave.Runtime.BehaveResult.Failure) { // DieEffect
			Reset3(agent, sender, data);
			return Behave.Runtime.BehaveResult.Failure;
		}
		return Behave.Runtime.BehaveResult.Running;
	}
	
	private void Reset3(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
		if(!rst3) return;
		init3 = true;
		// Reset with the same empty string and 0 used while ticking.
		sender.ResetAgent(agent, 12, sender, string.Empty, (float)0, data);
		rst3 = false;
	}
	
	private bool init4 = true;
	private bool rst4;
	
	/// <summary>
	/// Ticks action 10, NotifyDeath, the fourth step; it starts on the Tick after DieEffect
	/// succeeds.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick4(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
		rst4 = true;
		Behave.Runtime.BehaveResult result = sender.TickAgent(agent, 10, init4, sender, string.Empty, (float)0, data);
		sender.LastTickedAction = 10;
		// A Running NotifyDeath keeps init false for its following calls.
		init4 = !(result == Behave.Runtime.BehaveResult.Running);
		if(result == Behave.Runtime.BehaveResult.Success) { // NotifyDeath
			Reset4(agent, sender, data);
			return Behave.Runtime.BehaveResult.Success;
		}
		else if(result == Behave.Runtime.BehaveResult.Failure) { // NotifyDeath
			Reset4(agent, sender, data);
			return Behave.Runtime.BehaveResult.Failure;
		}
		return Behave.Runtime.BehaveResult.Running;
	}
	
	private void Reset4(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
		if(!rst4) return;
		init4 = true;
		// Reset with id 10 and the same arguments as the tick.
		sender.ResetAgent(agent, 10, sender, string.Empty, (float)0, data);
		rst4 = false;
	}
	
	private bool init5 = true;
	private bool rst5;
	
	/// <summary>
	/// Ticks action 11, AdjustExperience, the fifth step; it starts on the Tick after NotifyDeath
	/// succeeds.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick5(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
		rst5 = true;
		Behave.Runtime.BehaveResult result = sender.TickAgent(agent, 11, init5, sender, string.Empty, (float)0, data);
		sender.LastTickedAction = 11;
		// A Running AdjustExperience keeps init false for its following calls.
		init5 = !(result == Behave.Runtime.BehaveResult.Running);
		if(result == Behave.Runtime.BehaveResult.Success) { // AdjustExperience
			Reset5(agent, sender, data);
			return Behave.Runtime.BehaveResult.Success;
		}
		else if(result == Behave.Runtime.BehaveResult.Failure) { // AdjustExperience
			Reset5(agent, sender, data);
			return Behave.Runtime.BehaveResult.Failure;
		}
		return Behave.Runtime.BehaveResult.Running;
	}
	
	private void Reset5(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
		if(!rst5) return;
		init5 = true;
		// Reset with id 11 and the same arguments as the tick.
		sender.ResetAgent(agent, 11, sender, string.Empty, (float)0, data);
		rst5 = false;
	}
	
	private bool init6 = true;
	private bool rst6;
	
	/// <summary>
	/// Ticks action 3, Wait, as the DestroyWait step with 1 as its float argument, the only step
	/// here that passes a non-zero float.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick6(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
		rst6 = true;
		// The 1 reaches the five-argument and agent Wait handlers; the one-argument and property
		// forms do not receive it.
		Behave.Runtime.BehaveResult result = sender.TickAgent(agent, 3, init6, sender, string.Empty, (float)1, data);
		sender.LastTickedAction = 3;
		// While the wait reports Running, later calls pass init false, so its init handler runs
		// once per wait.
		init6 = !(result == Behave.Runtime.BehaveResult.Running);
		if(result == Behave.Runtime.BehaveResult.Success) { // DestroyWait
			Reset6(agent, sender, data);
			return Behave.Runtime.BehaveResult.Success;
		}
		else if(result == Behave.Runtime.BehaveResult.Failure) { // DestroyWait
			Reset6(agent, sender, data);
			return Behave.Runtime.BehaveResult.Failure;
		}
		return Behave.Runtime.BehaveResult.Running;
	}
	
	private void Reset6(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
		if(!rst6) return;
		init6 = true;
		// Reset passes the same float 1 so the reset handler sees the value the tick used.
		sender.ResetAgent(agent, 3, sender, string.Empty, (float)1, data);
		rst6 = false;
	}
	
	private bool init7 = true;
	private bool rst7;
	
	/// <summary>
	/// Ticks action 9, Destroy, the last step; its Success makes Tick0 reach idx0 7 and complete
	/// the sequence.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick7(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
		rst7 = true;
		Behave.Runtime.BehaveResult result = sender.TickAgent(agent, 9, init7, sender, string.Empty, (float)0, data);
		sender.LastTickedAction = 9;
		// A Running Destroy keeps the sequence at its last step until it finishes.
		init7 = !(result == Behave.Runtime.BehaveResult.Running);
		if(result == Behave.Runtime.BehaveResult.Success) { // DestroyAction
			Reset7(agent, sender, data);
			return Behave.Runtime.BehaveResult.Success;
		}
		else if(result == Behave.Runtime.BehaveResult.Failure) { // DestroyAction
			Reset7(agent, sender, data);
			return Behave.Runtime.BehaveResult.Failure;
		}
		return Behave.Runtime.BehaveResult.Running;
	}
	
	/// <summary>
	/// Acts only if Tick7 ran since the last reset, and resets action 9 with the same arguments as
	/// the tick.
	/// </summary>
	private void Reset7(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
		if(!rst7) return;
		init7 = true;
		sender.ResetAgent(agent, 9, sender, string.Empty, (float)0, data);
		rst7 = false;
	}
	
}
