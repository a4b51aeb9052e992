/*
 * Routes each tick of a behaviour tree node to the handler bound for it, chosen by the numeric
 * node id. TickAgent has one case per id: ids 1 through 13 go to action handlers and ids 15
 * through 21 go to decorator handlers. When init is true, each case first runs an init step and
 * stops with Failure if that step fails. It then runs a tick step and returns that step's result.
 * Handlers are looked up in a fixed order, with delegate fields on the tree ahead of methods on an
 * agent of type BABehaviourLibrary_BehaviourImpl, and an id with no case, or a case with nothing
 * bound, ends in agent.Tick.
 */
using UnityEngine;
using Behave.Runtime;

public partial class BTBehaviourLibraryC0T6 : Behave.Runtime.Tree {
	/// <summary>
	/// The sender, stringParameter, floatParameter, agent and data arguments are handed unchanged
	/// to whichever handler is chosen. The result comes from one tick handler, or is Failure from
	/// an init handler, or comes from agent.Tick. Example: id 3, init false, ATFWait null and
	/// ATFSWait returning Running gives Running, and the agent's own methods are never called.
	/// </summary>
	public override BehaveResult TickAgent(IAgent agent, int id, bool init, Behave.Runtime.Tree sender, string stringParameter, float floatParameter, object data) { 
		// activeID holds the id of the node being handled while its handlers run. Every return
		// below is preceded by setting it back to -1.
		activeID = id; 
		// The init flag is stored in m_Init as given. Unlike activeID, it is not reset before
		// returning, so it keeps this call's value afterwards.
		m_Init = init; 
		// Only the tick step or agent.Tick assigns result. An init handler's return value is
		// compared against Failure and then dropped.
		BehaveResult result;
		// Case labels are node ids. There is no case for 14, so id 14, like 0, a negative id or
		// any id above 21, goes straight to the agent.Tick call after the switch.
		switch (id) {
		case 1:
			// The init step runs only when init is true. Calls with init false skip straight to
			// the tick step.
			if (init) {
				// The init step uses at most one handler: the five-argument AIFStartAnimation,
				// else the sender-only AIFSStartAnimation, else the agent's
				// InitStartAnimationAction. If none applies, the init step does nothing and the
				// tick step still runs.
				if (AIFStartAnimation != null) {
					// Only Failure ends the node here. Success or Running from the init handler is
					// ignored, and control continues to the tick step.
					if (AIFStartAnimation(sender, stringParameter, floatParameter, agent, data) == Behave.Runtime.BehaveResult.Failure) {
						// The reset comes before the early return, so this path also leaves
						// activeID at -1.
						activeID = -1;
						return BehaveResult.Failure;
					}
				} else if (AIFSStartAnimation != null) {
					if (AIFSStartAnimation(sender) == Behave.Runtime.BehaveResult.Failure) {
						activeID = -1;
						return BehaveResult.Failure;
					}
				} else if (agent is BABehaviourLibrary_BehaviourImpl) {
					if (((BABehaviourLibrary_BehaviourImpl)agent).InitStartAnimationAction(sender, stringParameter, floatParameter, agent, data) == Behave.Runtime.BehaveResult.Failure) {
						activeID = -1;
						return BehaveResult.Failure;
					}
				}
			}
			// The tick step tries four handlers in order and returns the first one present:
			// ATFStartAnimation with five arguments, ATFSStartAnimation with sender only,
			// ATFPStartAnimation with none, then the agent's TickStartAnimationAction. Its result,
			// Running included, goes straight back to the caller.
			if (ATFStartAnimation != null) {
				result = ATFStartAnimation(sender, stringParameter, floatParameter, agent, data);
				activeID = -1;
				return result;
			} else if (ATFSStartAnimation != null) {
				result = ATFSStartAnimation(sender);
				activeID = -1;
				return result;
			} else if (ATFPStartAnimation != null) {
				result = ATFPStartAnimation();
				activeID = -1;
				return result;
			} else if (agent is BABehaviourLibrary_BehaviourImpl) {
				result = ((BABehaviourLibrary_BehaviourImpl)agent).TickStartAnimationAction(sender, stringParameter, floatParameter, agent, data);
				activeID = -1;
				return result;
			}
			// This break is reached only when no tick delegate is set and the agent is not a
			// BABehaviourLibrary_BehaviourImpl. It leads to agent.Tick, possibly after an init
			// delegate has already run.
			break;
		// Case 2 follows the case 1 pattern for WalkRandomDir. Init goes through AIFWalkRandomDir,
		// AIFSWalkRandomDir or InitWalkRandomDirAction, and tick goes through the ATF, ATFS and
		// ATFP delegates or TickWalkRandomDirAction.
		case 2:
			if (init) {
				if (AIFWalkRandomDir != null) {
					if (AIFWalkRandomDir(sender, stringParameter, floatParameter, agent, data) == Behave.Runtime.BehaveResult.Failure) {
						activeID = -1;
						return BehaveResult.Failure;
					}
				} else if (AIFSWalkRandomDir != null) {
					if (AIFSWalkRandomDir(sender) == Behave.Runtime.BehaveResult.Failure) {
						activeID = -1;
						return BehaveResult.Failure;
					}
				} else if (agent is BABehaviourLibrary_BehaviourImpl) {
					if (((BABehaviourLibrary_BehaviourImpl)agent).InitWalkRandomDirAction(sender, stringParameter, floatParameter, agent, data) == Behave.Runtime.BehaveResult.Failure) {
						activeID = -1;
						return BehaveResult.Failure;
					}
				}
			}
			if (ATFWalkRandomDir != null) {
				result = ATFWalkRandomDir(sender, stringParameter, floatParameter, agent, data);
				activeID = -1;
				return result;
			} else if (ATFSWalkRandomDir != null) {
				result = ATFSWalkRandomDir(sender);
				activeID = -1;
				return result;
			} else if (ATFPWalkRandomDir != null) {
				result = ATFPWalkRandomDir();
				activeID = -1;
				return result;
			} else if (agent is BABehaviourLibrary_BehaviourImpl) {
				result = ((BABehaviourLibrary_BehaviourImpl)agent).TickWalkRandomDirAction(sender, stringParameter, floatParameter, agent, data);
				activeID = -1;
				return result;
			}
			break;
		// Worked example: init true, AIFWait null and AIFSWait returning Success, so init passes.
		// ATFWait and ATFSWait are null and ATFPWait returns Running, so the call returns Running
		// with activeID at -1. A later call with init false skips AIFSWait and calls ATFPWait
		// again.
		case 3:
			if (init) {
				if (AIFWait != null) {
					if (AIFWait(sender, stringParameter, floatParameter, agent, data) == Behave.Runtime.BehaveResult.Failure) {
						activeID = -1;
						return BehaveResult.Failure;
					}
				} else if (AIFSWait != null) {
					if (AIFSWait(sender) == Behave.Runtime.BehaveResult.Failure) {
						activeID = -1;
						return BehaveResult.Failure;
					}
				} else if (agent is BABehaviourLibrary_BehaviourImpl) {
					if (((BABehaviourLibrary_BehaviourImpl)agent).InitWaitAction(sender, stringParameter, floatParameter, agent, data) == Behave.Runtime.BehaveResult.Failure) {
						activeID = -1;
						return BehaveResult.Failure;
					}
				}
			}
			// The tick step runs after a passing init step within the same call, so with init true
			// one call runs two handlers in sequence.
			if (ATFWait != null) {
				result = ATFWait(sender, stringParameter, floatParameter, agent, data);
				activeID = -1;
				return result;
			} else if (ATFSWait != null) {
				result = ATFSWait(sender);
				activeID = -1;
				return result;
			} else if (ATFPWait != null) {
				result = ATFPWait();
				activeID = -1;
				return result;
			} else if (agent is BABehaviourLibrary_BehaviourImpl) {
				result = ((BABehaviourLibrary_BehaviourImpl)agent).TickWaitAction(sender, stringParameter, floatParameter, agent, data);
				activeID = -1;
				return result;
			}
			break;
		// The chains are else-if, so a set AIFStop shadows AIFSStop and InitStopAction even when
		// AIFStop returns Success. Only one init handler runs per call.
		case 4:
			if (init) {
				if (AIFStop != null) {
					if (AIFStop(sender, stringParameter, floatParameter, agent, data) == Behave.Runtime.BehaveResult.Failure) {
						activeID = -1;
						return BehaveResult.Failure;
					}
				} else if (AIFSStop != null) {
					if (AIFSStop(sender) == Behave.Runtime.BehaveResult.Failure) {
						activeID = -1;
						return BehaveResult.Failure;
					}
				} else if (agent is BABehaviourLibrary_BehaviourImpl) {
					if (((BABehaviourLibrary_BehaviourImpl)agent).InitStopAction(sender, stringParameter, floatParameter, agent, data) == Behave.Runtime.BehaveResult.Failure) {
						activeID = -1;
						return BehaveResult.Failure;
					}
				}
			}
			// Likewise, a set ATFStop hides ATFSStop, ATFPStop and TickStopAction from this call.
			if (ATFStop != null) {
				result = ATFStop(sender, stringParameter, floatParameter, agent, data);
				activeID = -1;
				return result;
			} else if (ATFSStop != null) {
				result = ATFSStop(sender);
				activeID = -1;
				return result;
			} else if (ATFPStop != null) {
				result = ATFPStop();
				activeID = -1;
				return result;
			} else if (agent is BABehaviourLibrary_BehaviourImpl) {
				result = ((BABehaviourLibrary_BehaviourImpl)agent).TickStopAction(sender, stringParameter, floatParameter, agent, data);
				activeID = -1;
				return result;
			}
			break;
		// The sender-only handlers AIFSRandomRotate and ATFSRandomRotate receive just sender. The
		// string, float, agent and data values are not passed to them.
		case 5:
			if (init) {
				if (AIFRandomRotate != null) {
					if (AIFRandomRotate(sender, stringParameter, floatParameter, agent, data) == Behave.Runtime.BehaveResult.Failure) {
						activeID = -1;
						return BehaveResult.Failure;
					}
				} else if (AIFSRandomRotate != null) {
					if (AIFSRandomRotate(sender) == Behave.Runtime.BehaveResult.Failure) {
						activeID = -1;
						return BehaveResult.Failure;
					}
				} else if (agent is BABehaviourLibrary_BehaviourImpl) {
					if (((BABehaviourLibrary_BehaviourImpl)agent).InitRandomRotateAction(sender, stringParameter, floatParameter, agent, data) == Behave.Runtime.BehaveResult.Failure) {
						activeID = -1;
						return BehaveResult.Failure;
					}
				}
			}
			// Whatever ATFRandomRotate returns, Running or Success alike, is returned as is, with
			// no translation.
			if (ATFRandomRotate != null) {
				result = ATFRandomRotate(sender, stringParameter, floatParameter, agent, data);
				activeID = -1;
				return result;
			} else if (ATFSRandomRotate != null) {
				result = ATFSRandomRotate(sender);
				activeID = -1;
				return result;
			} else if (ATFPRandomRotate != null) {
				result = ATFPRandomRotate();
				activeID = -1;
				return result;
			} else if (agent is BABehaviourLibrary_BehaviourImpl) {
				result = ((BABehaviourLibrary_BehaviourImpl)agent).TickRandomRotateAction(sender, stringParameter, floatParameter, agent, data);
				activeID = -1;
				return result;
			}
			break;
		// With init true, if InitSeekPlayerAction returns Failure, TickSeekPlayerAction is not
		// called on this call and the node's result is Failure.
		case 6:
			if (init) {
				if (AIFSeekPlayer != null) {
					if (AIFSeekPlayer(sender, stringParameter, floatParameter, agent, data) == Behave.Runtime.BehaveResult.Failure) {
						activeID = -1;
						return BehaveResult.Failure;
					}
				} else if (AIFSSeekPlayer != null) {
					if (AIFSSeekPlayer(sender) == Behave.Runtime.BehaveResult.Failure) {
						activeID = -1;
						return BehaveResult.Failure;
					}
				} else if (agent is BABehaviourLibrary_BehaviourImpl) {
					if (((BABehaviourLibrary_BehaviourImpl)agent).InitSeekPlayerAction(sender, stringParameter, floatParameter, agent, data) == Behave.Runtime.BehaveResult.Failure) {
						activeID = -1;
						return BehaveResult.Failure;
					}
				}
			}
			// ATFSeekPlayer comes first, so binding it overrides the agent's TickSeekPlayerAction
			// even for a BABehaviourLibrary_BehaviourImpl agent.
			if (ATFSeekPlayer != null) {
				result = ATFSeekPlayer(sender, stringParameter, floatParameter, agent, data);
				activeID = -1;
				return result;
			} else if (ATFSSeekPlayer != null) {
				result = ATFSSeekPlayer(sender);
				activeID = -1;
				return result;
			} else if (ATFPSeekPlayer != null) {
				result = ATFPSeekPlayer();
				activeID = -1;
				return result;
			} else if (agent is BABehaviourLibrary_BehaviourImpl) {
				result = ((BABehaviourLibrary_BehaviourImpl)agent).TickSeekPlayerAction(sender, stringParameter, floatParameter, agent, data);
				activeID = -1;
				return result;
			}
			break;
		// With init false no init handler is consulted. Any setup done by AIFAttack, AIFSAttack or
		// InitAttackAction therefore happens only on calls with init true.
		case 7:
			if (init) {
				if (AIFAttack != null) {
					if (AIFAttack(sender, stringParameter, floatParameter, agent, data) == Behave.Runtime.BehaveResult.Failure) {
						activeID = -1;
						return BehaveResult.Failure;
					}
				} else if (AIFSAttack != null) {
					if (AIFSAttack(sender) == Behave.Runtime.BehaveResult.Failure) {
						activeID = -1;
						return BehaveResult.Failure;
					}
				} else if (agent is BABehaviourLibrary_BehaviourImpl) {
					if (((BABehaviourLibrary_BehaviourImpl)agent).InitAttackAction(sender, stringParameter, floatParameter, agent, data) == Behave.Runtime.BehaveResult.Failure) {
						activeID = -1;
						return BehaveResult.Failure;
					}
				}
			}
			// The tick chain for Attack has the same four-level order as the other cases.
			if (ATFAttack != null) {
				result = ATFAttack(sender, stringParameter, floatParameter, agent, data);
				activeID = -1;
				return result;
			} else if (ATFSAttack != null) {
				result = ATFSAttack(sender);
				activeID = -1;
				return result;
			} else if (ATFPAttack != null) {
				result = ATFPAttack();
				activeID = -1;
				return result;
			} else if (agent is BABehaviourLibrary_BehaviourImpl) {
				result = ((BABehaviourLibrary_BehaviourImpl)agent).TickAttackAction(sender, stringParameter, floatParameter, agent, data);
				activeID = -1;
				return result;
			}
			break;
		// The agent is used twice in this case: once as the receiver after the cast, and again as
		// an argument to InitEvadePlayerAction and TickEvadePlayerAction.
		case 8:
			if (init) {
				if (AIFEvadePlayer != null) {
					if (AIFEvadePlayer(sender, stringParameter, floatParameter, agent, data) == Behave.Runtime.BehaveResult.Failure) {
						activeID = -1;
						return BehaveResult.Failure;
					}
				} else if (AIFSEvadePlayer != null) {
					if (AIFSEvadePlayer(sender) == Behave.Runtime.BehaveResult.Failure) {
						activeID = -1;
						return BehaveResult.Failure;
					}
				} else if (agent is BABehaviourLibrary_BehaviourImpl) {
					if (((BABehaviourLibrary_BehaviourImpl)agent).InitEvadePlayerAction(sender, stringParameter, floatParameter, agent, data) == Behave.Runtime.BehaveResult.Failure) {
						activeID = -1;
						return BehaveResult.Failure;
					}
				}
			}
			// The tick handler receives the same stringParameter and floatParameter values that
			// the init handler saw in this call.
			if (ATFEvadePlayer != null) {
				result = ATFEvadePlayer(sender, stringParameter, floatParameter, agent, data);
				activeID = -1;
				return result;
			} else if (ATFSEvadePlayer != null) {
				result = ATFSEvadePlayer(sender);
				activeID = -1;
				return result;
			} else if (ATFPEvadePlayer != null) {
				result = ATFPEvadePlayer();
				activeID = -1;
				return result;
			} else if (agent is BABehaviourLibrary_BehaviourImpl) {
				result = ((BABehaviourLibrary_BehaviourImpl)agent).TickEvadePlayerAction(sender, stringParameter, floatParameter, agent, data);
				activeID = -1;
				return result;
			}
			break;
		// Case 9 handles Destroy. If no Destroy tick delegate is set and the agent is not a
		// BABehaviourLibrary_BehaviourImpl, the result comes from agent.Tick(sender, init)
		// instead.
		case 9:
			if (init) {
				if (AIFDestroy != null) {
					if (AIFDestroy(sender, stringParameter, floatParameter, agent, data) == Behave.Runtime.BehaveResult.Failure) {
						activeID = -1;
						return BehaveResult.Failure;
					}
				} else if (AIFSDestroy != null) {
					if (AIFSDestroy(sender) == Behave.Runtime.BehaveResult.Failure) {
						activeID = -1;
						return BehaveResult.Failure;
					}
				} else if (agent is BABehaviourLibrary_BehaviourImpl) {
					if (((BABehaviourLibrary_BehaviourImpl)agent).InitDestroyAction(sender, stringParameter, floatParameter, agent, data) == Behave.Runtime.BehaveResult.Failure) {
						activeID = -1;
						return BehaveResult.Failure;
					}
				}
			}
			// A Failure from the init step returns before this point, so this delegate is never
			// reached on that call.
			if (ATFDestroy != null) {
				result = ATFDestroy(sender, stringParameter, floatParameter, agent, data);
				activeID = -1;
				return result;
			} else if (ATFSDestroy != null) {
				result = ATFSDestroy(sender);
				activeID = -1;
				return result;
			} else if (ATFPDestroy != null) {
				result = ATFPDestroy();
				activeID = -1;
				return result;
			} else if (agent is BABehaviourLibrary_BehaviourImpl) {
				result = ((BABehaviourLibrary_BehaviourImpl)agent).TickDestroyAction(sender, stringParameter, floatParameter, agent, data);
				activeID = -1;
				return result;
			}
			break;
		// A set AIFSNotifyDeath is used instead of InitNotifyDeathAction even when the agent is a
		// BABehaviourLibrary_BehaviourImpl, because delegates are checked before the agent's
		// methods.
		case 10:
			if (init) {
				if (AIFNotifyDeath != null) {
					if (AIFNotifyDeath(sender, stringParameter, floatParameter, agent, data) == Behave.Runtime.BehaveResult.Failure) {
						activeID = -1;
						return BehaveResult.Failure;
					}
				} else if (AIFSNotifyDeath != null) {
					if (AIFSNotifyDeath(sender) == Behave.Runtime.BehaveResult.Failure) {
						activeID = -1;
						return BehaveResult.Failure;
					}
				} else if (agent is BABehaviourLibrary_BehaviourImpl) {
					if (((BABehaviourLibrary_BehaviourImpl)agent).InitNotifyDeathAction(sender, stringParameter, floatParameter, agent, data) == Behave.Runtime.BehaveResult.Failure) {
						activeID = -1;
						return BehaveResult.Failure;
					}
				}
			}
			// The NotifyDeath tick chain follows the same order, with the agent method used last.
			if (ATFNotifyDeath != null) {
				result = ATFNotifyDeath(sender, stringParameter, floatParameter, agent, data);
				activeID = -1;
				return result;
			} else if (ATFSNotifyDeath != null) {
				result = ATFSNotifyDeath(sender);
				activeID = -1;
				return result;
			} else if (ATFPNotifyDeath != null) {
				result = ATFPNotifyDeath();
				activeID = -1;
				return result;
			} else if (agent is BABehaviourLibrary_BehaviourImpl) {
				result = ((BABehaviourLibrary_BehaviourImpl)agent).TickNotifyDeathAction(sender, stringParameter, floatParameter, agent, data);
				activeID = -1;
				return result;
			}
			break;
		// Case 11 handles AdjustExperience. The five-argument handlers get stringParameter and
		// floatParameter exactly as the caller passed them, so any value they read must come from
		// the sender.
		case 11:
			if (init) {
				if (AIFAdjustExperience != null) {
					if (AIFAdjustExperience(sender, stringParameter, floatParameter, agent, data) == Behave.Runtime.BehaveResult.Failure) {
						activeID = -1;
						return BehaveResult.Failure;
					}
				} else if (AIFSAdjustExperience != null) {
					if (AIFSAdjustExperience(sender) == Behave.Runtime.BehaveResult.Failure) {
						activeID = -1;
						return BehaveResult.Failure;
					}
				} else if (agent is BABehaviourLibrary_BehaviourImpl) {
					if (((BABehaviourLibrary_BehaviourImpl)agent).InitAdjustExperienceAction(sender, stringParameter, floatParameter, agent, data) == Behave.Runtime.BehaveResult.Failure) {
						activeID = -1;
						return BehaveResult.Failure;
					}
				}
			}
			// The first non-null delegate wins, and its result ends the call.
			if (ATFAdjustExperience != null) {
				result = ATFAdjustExperience(sender, stringParameter, floatParameter, agent, data);
				activeID = -1;
				return result;
			} else if (ATFSAdjustExperience != null) {
				result = ATFSAdjustExperience(sender);
				activeID = -1;
				return result;
			} else if (ATFPAdjustExperience != null) {
				result = ATFPAdjustExperience();
				activeID = -1;
				return result;
			} else if (agent is BABehaviourLibrary_BehaviourImpl) {
				result = ((BABehaviourLibrary_BehaviourImpl)agent).TickAdjustExperienceAction(sender, stringParameter, floatParameter, agent, data);
				activeID = -1;
				return result;
			}
			break;
		// Case 12 handles DieEffect, with the same init-then-tick flow and the agent's
		// InitDieEffectAction and TickDieEffectAction as the last choice.
		case 12:
			if (init) {
				if (AIFDieEffect != null) {
					if (AIFDieEffect(sender, stringParameter, floatParameter, agent, data) == Behave.Runtime.BehaveResult.Failure) {
						activeID = -1;
						return BehaveResult.Failure;
					}
				} else if (AIFSDieEffect != null) {
					if (AIFSDieEffect(sender) == Behave.Runtime.BehaveResult.Failure) {
						activeID = -1;
						return BehaveResult.Failure;
					}
				} else if (agent is BABehaviourLibrary_BehaviourImpl) {
					if (((BABehaviourLibrary_BehaviourImpl)agent).InitDieEffectAction(sender, stringParameter, floatParameter, agent, data) == Behave.Runtime.BehaveResult.Failure) {
						activeID = -1;
						return BehaveResult.Failure;
					}
				}
			}
			// If every DieEffect tick delegate is null and the agent is of another type, control
			// falls out of the case to agent.Tick.
			if (ATFDieEffect != null) {
				result = ATFDieEffect(sender, stringParameter, floatParameter, agent, data);
				activeID = -1;
				return result;
			} else if (ATFSDieEffect != null) {
				result = ATFSDieEffect(sender);
				activeID = -1;
				return result;
			} else if (ATFPDieEffect != null) {
				result = ATFPDieEffect();
				activeID = -1;
				return result;
			} else if (agent is BABehaviourLibrary_BehaviourImpl) {
				result = ((BABehaviourLibrary_BehaviourImpl)agent).TickDieEffectAction(sender, stringParameter, floatParameter, agent, data);
				activeID = -1;
				return result;
			}
			break;
		// Case 13, SendMessage, is the last action id. The next label is 15.
		case 13:
			if (init) {
				if (AIFSendMessage != null) {
					if (AIFSendMessage(sender, stringParameter, floatParameter, agent, data) == Behave.Runtime.BehaveResult.Failure) {
						activeID = -1;
						return BehaveResult.Failure;
					}
				} else if (AIFSSendMessage != null) {
					if (AIFSSendMessage(sender) == Behave.Runtime.BehaveResult.Failure) {
						activeID = -1;
						return BehaveResult.Failure;
					}
				} else if (agent is BABehaviourLibrary_BehaviourImpl) {
					if (((BABehaviourLibrary_BehaviourImpl)agent).InitSendMessageAction(sender, stringParameter, floatParameter, agent, data) == Behave.Runtime.BehaveResult.Failure) {
						activeID = -1;
						return BehaveResult.Failure;
					}
				}
			}
			// As in the other cases, only the tick step's result is returned on success.
			if (ATFSendMessage != null) {
				result = ATFSendMessage(sender, stringParameter, floatParameter, agent, data);
				activeID = -1;
				return result;
			} else if (ATFSSendMessage != null) {
				result = ATFSSendMessage(sender);
				activeID = -1;
				return result;
			} else if (ATFPSendMessage != null) {
				result = ATFPSendMessage();
				activeID = -1;
				return result;
			} else if (agent is BABehaviourLibrary_BehaviourImpl) {
				result = ((BABehaviourLibrary_BehaviourImpl)agent).TickSendMessageAction(sender, stringParameter, floatParameter, agent, data);
				activeID = -1;
				return result;
			}
			break;
		// Decorator ids start here. Their fields use the DIF, DIFS, DTF, DTFS and DTFP prefixes,
		// and the agent methods end in Decorator. The lookup order and Failure handling match the
		// action cases, and this method ticks no child itself; the result is whatever the
		// decorator handler returns.
		case 15:
			if (init) {
				if (DIFDuration != null) {
					if (DIFDuration(sender, stringParameter, floatParameter, agent, data) == Behave.Runtime.BehaveResult.Failure) {
						activeID = -1;
						return BehaveResult.Failure;
					}
				} else if (DIFSDuration != null) {
					if (DIFSDuration(sender) == Behave.Runtime.BehaveResult.Failure) {
						activeID = -1;
						return BehaveResult.Failure;
					}
				} else if (agent is BABehaviourLibrary_BehaviourImpl) {
					if (((BABehaviourLibrary_BehaviourImpl)agent).InitDurationDecorator(sender, stringParameter, floatParameter, agent, data) == Behave.Runtime.BehaveResult.Failure) {
						activeID = -1;
						return BehaveResult.Failure;
					}
				}
			}
			// DTFDuration, then DTFSDuration, then DTFPDuration, then TickDurationDecorator. The
			// first one present supplies the result.
			if (DTFDuration != null) {
				result = DTFDuration(sender, stringParameter, floatParameter, agent, data);
				activeID = -1;
				return result;
			} else if (DTFSDuration != null) {
				result = DTFSDuration(sender);
				activeID = -1;
				return result;
			} else if (DTFPDuration != null) {
				result = DTFPDuration();
				activeID = -1;
				return result;
			} else if (agent is BABehaviourLibrary_BehaviourImpl) {
				result = ((BABehaviourLibrary_BehaviourImpl)agent).TickDurationDecorator(sender, stringParameter, floatParameter, agent, data);
				activeID = -1;
				return result;
			}
			break;
		// Case 16 handles WhileAlive, with DIFWhileAlive, DIFSWhileAlive or
		// InitWhileAliveDecorator as the init handler.
		case 16:
			if (init) {
				if (DIFWhileAlive != null) {
					if (DIFWhileAlive(sender, stringParameter, floatParameter, agent, data) == Behave.Runtime.BehaveResult.Failure) {
						activeID = -1;
						return BehaveResult.Failure;
					}
				} else if (DIFSWhileAlive != null) {
					if (DIFSWhileAlive(sender) == Behave.Runtime.BehaveResult.Failure) {
						activeID = -1;
						return BehaveResult.Failure;
					}
				} else if (agent is BABehaviourLibrary_BehaviourImpl) {
					if (((BABehaviourLibrary_BehaviourImpl)agent).InitWhileAliveDecorator(sender, stringParameter, floatParameter, agent, data) == Behave.Runtime.BehaveResult.Failure) {
						activeID = -1;
						return BehaveResult.Failure;
					}
				}
			}
			// Returning Running here passes Running straight back to the caller. Nothing in this
			// method loops or repeats the call.
			if (DTFWhileAlive != null) {
				result = DTFWhileAlive(sender, stringParameter, floatParameter, agent, data);
				activeID = -1;
				return result;
			} else if (DTFSWhileAlive != null) {
				result = DTFSWhileAlive(sender);
				activeID = -1;
				return result;
			} else if (DTFPWhileAlive != null) {
				result = DTFPWhileAlive();
				activeID = -1;
				return result;
			} else if (agent is BABehaviourLibrary_BehaviourImpl) {
				result = ((BABehaviourLibrary_BehaviourImpl)agent).TickWhileAliveDecorator(sender, stringParameter, floatParameter, agent, data);
				activeID = -1;
				return result;
			}
			break;
		// Case 17 handles WhilePlayerNotInRange. A Failure from its init handler ends the call
		// before any tick handler runs.
		case 17:
			if (init) {
				if (DIFWhilePlayerNotInRange != null) {
					if (DIFWhilePlayerNotInRange(sender, stringParameter, floatParameter, agent, data) == Behave.Runtime.BehaveResult.Failure) {
						activeID = -1;
						return BehaveResult.Failure;
					}
				} else if (DIFSWhilePlayerNotInRange != null) {
					if (DIFSWhilePlayerNotInRange(sender) == Behave.Runtime.BehaveResult.Failure) {
						activeID = -1;
						return BehaveResult.Failure;
					}
				} else if (agent is BABehaviourLibrary_BehaviourImpl) {
					if (((BABehaviourLibrary_BehaviourImpl)agent).InitWhilePlayerNotInRangeDecorator(sender, stringParameter, floatParameter, agent, data) == Behave.Runtime.BehaveResult.Failure) {
						activeID = -1;
						return BehaveResult.Failure;
					}
				}
			}
			// The tick result is returned unchanged, and activeID is reset first.
			if (DTFWhilePlayerNotInRange != null) {
				result = DTFWhilePlayerNotInRange(sender, stringParameter, floatParameter, agent, data);
				activeID = -1;
				return result;
			} else if (DTFSWhilePlayerNotInRange != null) {
				result = DTFSWhilePlayerNotInRange(sender);
				activeID = -1;
				return result;
			} else if (DTFPWhilePlayerNotInRange != null) {
				result = DTFPWhilePlayerNotInRange();
				activeID = -1;
				return result;
			} else if (agent is BABehaviourLibrary_BehaviourImpl) {
				result = ((BABehaviourLibrary_BehaviourImpl)agent).TickWhilePlayerNotInRangeDecorator(sender, stringParameter, floatParameter, agent, data);
				activeID = -1;
				return result;
			}
			break;
		// Case 18 handles WhilePlayerInRange. It is a separate id with its own handler fields and
		// agent methods, not a shared or inverted form of case 17.
		case 18:
			if (init) {
				if (DIFWhilePlayerInRange != null) {
					if (DIFWhilePlayerInRange(sender, stringParameter, floatParameter, agent, data) == Behave.Runtime.BehaveResult.Failure) {
						activeID = -1;
						return BehaveResult.Failure;
					}
				} else if (DIFSWhilePlayerInRange != null) {
					if (DIFSWhilePlayerInRange(sender) == Behave.Runtime.BehaveResult.Failure) {
						activeID = -1;
						return BehaveResult.Failure;
					}
				} else if (agent is BABehaviourLibrary_BehaviourImpl) {
					if (((BABehaviourLibrary_BehaviourImpl)agent).InitWhilePlayerInRangeDecorator(sender, stringParameter, floatParameter, agent, data) == Behave.Runtime.BehaveResult.Failure) {
						activeID = -1;
						return BehaveResult.Failure;
					}
				}
			}
			// The parameterless DTFPWhilePlayerInRange is consulted only when the two
			// argument-taking delegates are both null.
			if (DTFWhilePlayerInRange != null) {
				result = DTFWhilePlayerInRange(sender, stringParameter, floatParameter, agent, data);
				activeID = -1;
				return result;
			} else if (DTFSWhilePlayerInRange != null) {
				result = DTFSWhilePlayerInRange(sender);
				activeID = -1;
				return result;
			} else if (DTFPWhilePlayerInRange != null) {
				result = DTFPWhilePlayerInRange();
				activeID = -1;
				return result;
			} else if (agent is BABehaviourLibrary_BehaviourImpl) {
				result = ((BABehaviourLibrary_BehaviourImpl)agent).TickWhilePlayerInRangeDecorator(sender, stringParameter, floatParameter, agent, data);
				activeID = -1;
				return result;
			}
			break;
		// Case 19 handles WhileHealth, with DIFWhileHealth or DIFSWhileHealth before
		// InitWhileHealthDecorator.
		case 19:
			if (init) {
				if (DIFWhileHealth != null) {
					if (DIFWhileHealth(sender, stringParameter, floatParameter, agent, data) == Behave.Runtime.BehaveResult.Failure) {
						activeID = -1;
						return BehaveResult.Failure;
					}
				} else if (DIFSWhileHealth != null) {
					if (DIFSWhileHealth(sender) == Behave.Runtime.BehaveResult.Failure) {
						activeID = -1;
						return BehaveResult.Failure;
					}
				} else if (agent is BABehaviourLibrary_BehaviourImpl) {
					if (((BABehaviourLibrary_BehaviourImpl)agent).InitWhileHealthDecorator(sender, stringParameter, floatParameter, agent, data) == Behave.Runtime.BehaveResult.Failure) {
						activeID = -1;
						return BehaveResult.Failure;
					}
				}
			}
			// The same four-step tick lookup applies to this decorator.
			if (DTFWhileHealth != null) {
				result = DTFWhileHealth(sender, stringParameter, floatParameter, agent, data);
				activeID = -1;
				return result;
			} else if (DTFSWhileHealth != null) {
				result = DTFSWhileHealth(sender);
				activeID = -1;
				return result;
			} else if (DTFPWhileHealth != null) {
				result = DTFPWhileHealth();
				activeID = -1;
				return result;
			} else if (agent is BABehaviourLibrary_BehaviourImpl) {
				result = ((BABehaviourLibrary_BehaviourImpl)agent).TickWhileHealthDecorator(sender, stringParameter, floatParameter, agent, data);
				activeID = -1;
				return result;
			}
			break;
		// Case 20 handles WhileNotHealth. It uses its own fields and agent methods, separate from
		// case 19.
		case 20:
			if (init) {
				if (DIFWhileNotHealth != null) {
					if (DIFWhileNotHealth(sender, stringParameter, floatParameter, agent, data) == Behave.Runtime.BehaveResult.Failure) {
						activeID = -1;
						return BehaveResult.Failure;
					}
				} else if (DIFSWhileNotHealth != null) {
					if (DIFSWhileNotHealth(sender) == Behave.Runtime.BehaveResult.Failure) {
						activeID = -1;
						return BehaveResult.Failure;
					}
				} else if (agent is BABehaviourLibrary_BehaviourImpl) {
					if (((BABehaviourLibrary_BehaviourImpl)agent).InitWhileNotHealthDecorator(sender, stringParameter, floatParameter, agent, data) == Behave.Runtime.BehaveResult.Failure) {
						activeID = -1;
						return BehaveResult.Failure;
					}
				}
			}
			// The tick handler result is returned. If nothing is bound, control continues to
			// agent.Tick.
			if (DTFWhileNotHealth != null) {
				result = DTFWhileNotHealth(sender, stringParameter, floatParameter, agent, data);
				activeID = -1;
				return result;
			} else if (DTFSWhileNotHealth != null) {
				result = DTFSWhileNotHealth(sender);
				activeID = -1;
				return result;
			} else if (DTFPWhileNotHealth != null) {
				result = DTFPWhileNotHealth();
				activeID = -1;
				return result;
			} else if (agent is BABehaviourLibrary_BehaviourImpl) {
				result = ((BABehaviourLibrary_BehaviourImpl)agent).TickWhileNotHealthDecorator(sender, stringParameter, floatParameter, agent, data);
				activeID = -1;
				return result;
			}
			break;
		// Case 21, WhileNotHit, is the highest id handled. Any larger id goes to agent.Tick.
		case 21:
			if (init) {
				if (DIFWhileNotHit != null) {
					if (DIFWhileNotHit(sender, stringParameter, floatParameter, agent, data) == Behave.Runtime.BehaveResult.Failure) {
						activeID = -1;
						return BehaveResult.Failure;
					}
				} else if (DIFSWhileNotHit != null) {
					if (DIFSWhileNotHit(sender) == Behave.Runtime.BehaveResult.Failure) {
						activeID = -1;
						return BehaveResult.Failure;
					}
				} else if (agent is BABehaviourLibrary_BehaviourImpl) {
					if (((BABehaviourLibrary_BehaviourImpl)agent).InitWhileNotHitDecorator(sender, stringParameter, floatParameter, agent, data) == Behave.Runtime.BehaveResult.Failure) {
						activeID = -1;
						return BehaveResult.Failure;
					}
				}
			}
			// The DTFWhileNotHit chain follows the same order as every other case.
			if (DTFWhileNotHit != null) {
				result = DTFWhileNotHit(sender, stringParameter, floatParameter, agent, data);
				activeID = -1;
				return result;
			} else if (DTFSWhileNotHit != null) {
				result = DTFSWhileNotHit(sender);
				activeID = -1;
				return result;
			} else if (DTFPWhileNotHit != null) {
				result = DTFPWhileNotHit();
				activeID = -1;
				return result;
			} else if (agent is BABehaviourLibrary_BehaviourImpl) {
				result = ((BABehaviourLibrary_BehaviourImpl)agent).TickWhileNotHitDecorator(sender, stringParameter, floatParameter, agent, data);
				activeID = -1;
				return result;
			}
			break;
		}
		// This is the fallback for ids without a case and for cases where no tick handler was
		// found. agent.Tick receives only sender and init, so stringParameter, floatParameter and
		// data are not passed on this path.
		result = agent.Tick(sender, init);
		// This is the same reset as on every other exit, so activeID reads -1 once the method
		// returns.
		activeID = -1;
		return result;
	}
}
