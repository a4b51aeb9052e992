/*
 * Dispatches one behaviour-tree tick, chosen by an integer node id, to whichever handler is wired
 * for that node. Ids 1–13 map to named actions and ids 15–21 to named decorators. Each node has an
 * optional init step, run only when init is true, which can finish the node with Success on its
 * own; otherwise a tick step runs and its result is returned. Handlers are searched in a fixed
 * order: the five-argument field, then the sender-only field, then (tick only) the parameterless
 * field, and finally the matching method on the agent when it is a
 * BABehaviourLibrary_BehaviourImpl. The shared field activeID holds the id only while the call
 * runs, and an id with no case or no tick handler falls back to the agent's own Tick.
 */
using Behave.Runtime;

public partial class BTBehaviourLibraryC0T18 : Tree
{

	/// <summary>
	/// Returns the result of the first handler found for node id. With init true and an init
	/// handler returning Success, that Success is returned at once and no tick handler runs in this
	/// call. Any other init result is dropped and the tick stage runs in the same call. Each chain
	/// stops at its first non-null field. If two handlers are set for one node, say both ATFWait
	/// and ATFSWait, only the earlier one in the chain is ever called.
	/// </summary>
	public override BehaveResult TickAgent(IAgent agent, int id, bool init, Tree sender, string stringParameter, float floatParameter, System.Object data)
	{
		// While any handler below runs, activeID holds the node being serviced. Every return
		// inside the switch sets it back to -1, and so does the fallback at the end, so after a
		// normal return it reads -1. If a handler throws, none of those resets is reached and
		// activeID keeps this id.
		activeID = id;
		 // m_Init records the init flag for this call. Unlike activeID it is not reset on return,
		 // so it keeps the flag of the most recent call.
		 m_Init = init;															
		// Cases cover ids 1 through 13 and 15 through 21. Any other id, such as 0, 14 or a
		// negative value, matches no case and goes straight to agent.Tick after the switch. So
		// does a matched case whose tick chain finds nothing to call.
		switch (id)
		{
		// Id 1, StartAnimation. Trace with init true, AIFStartAnimation null and
		// AIFSStartAnimation returning Success: the sender-only init handler runs, activeID goes
		// back to -1 and Success is returned, so no tick handler is called in this call.
		case 1:
				// The init stage runs only when init is true. With init false the call goes
				// straight to the tick chain below.
				if (init)														
				{
					// Init handlers form an else-if chain. Once a field is non-null the later
					// options are skipped even if that handler fails, so a failing
					// AIFStartAnimation never lets InitStartAnimationAction on the agent run.
					if (AIFStartAnimation != null)								
					{
						// Only Success ends the call early. Any other value returned here is
						// discarded, not passed to the caller.
						if (AIFStartAnimation(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Success) 
						{
							activeID = -1;									
							return BehaveResult.Success;					
						}
					}
					else if (AIFSStartAnimation != null)								
					{
						// The sender-only variant receives only sender; the string, float, agent
						// and data arguments are not passed to it.
						if (AIFSStartAnimation(sender) == BehaveResult.Success) 
						{
							activeID = -1;									
							return BehaveResult.Success;					
						}
					}
					else if (agent is BABehaviourLibrary_BehaviourImpl) 			
					{
						// The cast cannot fail because the is test just above passed. An agent of
						// any other type, or a null agent, fails that test and gets no init step
						// at all.
						if (((BABehaviourLibrary_BehaviourImpl)agent).InitStartAnimationAction(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Success) 
						{
							activeID = -1;									
							return BehaveResult.Success;					
						}						
					}
				}
				// Tick stage, reached when init is false or the init step did not return Success.
				// Exactly one handler runs: the first non-null of the five-argument, sender-only
				// and parameterless fields, else the agent method. Its result, whatever it is, is
				// returned unchanged.
				if (ATFStartAnimation != null)									
				{
					BehaveResult bResult = ATFStartAnimation(sender, stringParameter, floatParameter, agent, data);
					
					activeID = -1;											
					return bResult;											
				}								
				else if (ATFSStartAnimation != null)									
				{
					BehaveResult bResult = ATFSStartAnimation(sender);
					
					activeID = -1;											
					return bResult;											
				}								
				else if (ATFPStartAnimation != null)									
				{
					// The parameterless variant exists only in the tick chain. A node wired only
					// with ATFPStartAnimation still calls InitStartAnimationAction during init if
					// the agent is a BABehaviourLibrary_BehaviourImpl, but the agent's
					// TickStartAnimationAction is then skipped in favour of this field.
					BehaveResult bResult = ATFPStartAnimation();
					
					activeID = -1;											
					return bResult;											
				}								
				else if (agent is BABehaviourLibrary_BehaviourImpl) 			
				{
					// Last option for this node: the agent's own tick method. It runs only when
					// all three tick fields are null.
					BehaveResult bResult = ((BABehaviourLibrary_BehaviourImpl)agent).TickStartAnimationAction(sender, stringParameter, floatParameter, agent, data);
					
					activeID = -1;											
					return bResult;											
				}								
				// Reached only when no tick field is set and the agent is not a
				// BABehaviourLibrary_BehaviourImpl. The break leads to agent.Tick after the
				// switch, which also receives the original init flag.
				break;														
		// Id 2, WalkRandomDir. It has the same two-stage shape as id 1, using the WalkRandomDir
		// fields and the agent's InitWalkRandomDirAction and TickWalkRandomDirAction.
		case 2:
				if (init)														
				{
					if (AIFWalkRandomDir != null)								
					{
						// Trace with init true: AIFWalkRandomDir returns something other than
						// Success, so the call goes on. ATFWalkRandomDir is null and
						// ATFSWalkRandomDir is set, so the caller gets the sender-only tick
						// result, and two handlers have run in one call.
						if (AIFWalkRandomDir(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Success) 
						{
							activeID = -1;									
							return BehaveResult.Success;					
						}
					}
					else if (AIFSWalkRandomDir != null)								
					{
						if (AIFSWalkRandomDir(sender) == BehaveResult.Success) 
						{
							activeID = -1;									
							return BehaveResult.Success;					
						}
					}
					else if (agent is BABehaviourLibrary_BehaviourImpl) 			
					{
						if (((BABehaviourLibrary_BehaviourImpl)agent).InitWalkRandomDirAction(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Success) 
						{
							activeID = -1;									
							return BehaveResult.Success;					
						}						
					}
				}
				// The init result was not kept, so only the tick handler decides what this node
				// reports.
				if (ATFWalkRandomDir != null)									
				{
					BehaveResult bResult = ATFWalkRandomDir(sender, stringParameter, floatParameter, agent, data);
					
					activeID = -1;											
					return bResult;											
				}								
				else if (ATFSWalkRandomDir != null)									
				{
					BehaveResult bResult = ATFSWalkRandomDir(sender);
					
					activeID = -1;											
					return bResult;											
				}								
				else if (ATFPWalkRandomDir != null)									
				{
					BehaveResult bResult = ATFPWalkRandomDir();
					
					activeID = -1;											
					return bResult;											
				}								
				else if (agent is BABehaviourLibrary_BehaviourImpl) 			
				{
					// As with every agent fallback, this method receives the same five arguments
					// the five-argument field would have been given.
					BehaveResult bResult = ((BABehaviourLibrary_BehaviourImpl)agent).TickWalkRandomDirAction(sender, stringParameter, floatParameter, agent, data);
					
					activeID = -1;											
					return bResult;											
				}								
				// Falls through to agent.Tick only for agents of another type with no
				// WalkRandomDir tick field set.
				break;														
		// Id 3, Wait. The dispatch is the same, using the Wait fields and the agent's
		// InitWaitAction and TickWaitAction.
		case 3:
				if (init)														
				{
					if (AIFWait != null)								
					{
						if (AIFWait(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Success) 
						{
							activeID = -1;									
							return BehaveResult.Success;					
						}
					}
					else if (AIFSWait != null)								
					{
						// Reached only when AIFWait is null; a non-null AIFWait shadows this field
						// during init.
						if (AIFSWait(sender) == BehaveResult.Success) 
						{
							activeID = -1;									
							return BehaveResult.Success;					
						}
					}
					else if (agent is BABehaviourLibrary_BehaviourImpl) 			
					{
						// This agent method is reached during init only when AIFWait and AIFSWait
						// are both null.
						if (((BABehaviourLibrary_BehaviourImpl)agent).InitWaitAction(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Success) 
						{
							activeID = -1;									
							return BehaveResult.Success;					
						}						
					}
				}
				// Trace with init false and ATFWait set: the init block is skipped entirely and
				// ATFWait's result is returned, so no Wait init handler runs in this call.
				if (ATFWait != null)									
				{
					BehaveResult bResult = ATFWait(sender, stringParameter, floatParameter, agent, data);
					
					activeID = -1;											
					return bResult;											
				}								
				else if (ATFSWait != null)									
				{
					BehaveResult bResult = ATFSWait(sender);
					
					activeID = -1;											
					return bResult;											
				}								
				else if (ATFPWait != null)									
				{
					// Reached only when ATFWait and ATFSWait are both null.
					BehaveResult bResult = ATFPWait();
					
					activeID = -1;											
					return bResult;											
				}								
				else if (agent is BABehaviourLibrary_BehaviourImpl) 			
				{
					BehaveResult bResult = ((BABehaviourLibrary_BehaviourImpl)agent).TickWaitAction(sender, stringParameter, floatParameter, agent, data);
					
					activeID = -1;											
					return bResult;											
				}								
				// The break lets agent.Tick answer for id 3 when nothing here applies.
				break;														
		// Id 4, Stop. It has the same shape, with the Stop fields and the agent's InitStopAction
		// and TickStopAction.
		case 4:
				if (init)														
				{
					if (AIFStop != null)								
					{
						// A Success from here means TickStopAction on the agent is not called at
						// all in this call.
						if (AIFStop(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Success) 
						{
							activeID = -1;									
							return BehaveResult.Success;					
						}
					}
					else if (AIFSStop != null)								
					{
						if (AIFSStop(sender) == BehaveResult.Success) 
						{
							activeID = -1;									
							return BehaveResult.Success;					
						}
					}
					else if (agent is BABehaviourLibrary_BehaviourImpl) 			
					{
						if (((BABehaviourLibrary_BehaviourImpl)agent).InitStopAction(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Success) 
						{
							activeID = -1;									
							return BehaveResult.Success;					
						}						
					}
				}
				// When both ATFStop and the agent fallback are available, ATFStop wins, because
				// the agent test comes last.
				if (ATFStop != null)									
				{
					BehaveResult bResult = ATFStop(sender, stringParameter, floatParameter, agent, data);
					
					activeID = -1;											
					return bResult;											
				}								
				else if (ATFSStop != null)									
				{
					BehaveResult bResult = ATFSStop(sender);
					
					activeID = -1;											
					return bResult;											
				}								
				else if (ATFPStop != null)									
				{
					BehaveResult bResult = ATFPStop();
					
					activeID = -1;											
					return bResult;											
				}								
				else if (agent is BABehaviourLibrary_BehaviourImpl) 			
				{
					BehaveResult bResult = ((BABehaviourLibrary_BehaviourImpl)agent).TickStopAction(sender, stringParameter, floatParameter, agent, data);
					
					activeID = -1;											
					return bResult;											
				}								
				// Falls through to agent.Tick, which gets the original sender and init flag.
				break;														
		// Id 5, RandomRotate. It has the same shape, with the RandomRotate fields and the agent's
		// InitRandomRotateAction and TickRandomRotateAction.
		case 5:
				if (init)														
				{
					if (AIFRandomRotate != null)								
					{
						// The float and string parameters are forwarded exactly as received;
						// nothing in this method checks or changes them.
						if (AIFRandomRotate(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Success) 
						{
							activeID = -1;									
							return BehaveResult.Success;					
						}
					}
					else if (AIFSRandomRotate != null)								
					{
						if (AIFSRandomRotate(sender) == BehaveResult.Success) 
						{
							activeID = -1;									
							return BehaveResult.Success;					
						}
					}
					else if (agent is BABehaviourLibrary_BehaviourImpl) 			
					{
						if (((BABehaviourLibrary_BehaviourImpl)agent).InitRandomRotateAction(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Success) 
						{
							activeID = -1;									
							return BehaveResult.Success;					
						}						
					}
				}
				// Trace with init true, no init handler wired and an agent of another type: the
				// init block calls nothing. ATFRandomRotate is set, so its result is returned.
				if (ATFRandomRotate != null)									
				{
					BehaveResult bResult = ATFRandomRotate(sender, stringParameter, floatParameter, agent, data);
					
					activeID = -1;											
					return bResult;											
				}								
				else if (ATFSRandomRotate != null)									
				{
					BehaveResult bResult = ATFSRandomRotate(sender);
					
					activeID = -1;											
					return bResult;											
				}								
				else if (ATFPRandomRotate != null)									
				{
					BehaveResult bResult = ATFPRandomRotate();
					
					activeID = -1;											
					return bResult;											
				}								
				else if (agent is BABehaviourLibrary_BehaviourImpl) 			
				{
					BehaveResult bResult = ((BABehaviourLibrary_BehaviourImpl)agent).TickRandomRotateAction(sender, stringParameter, floatParameter, agent, data);
					
					activeID = -1;											
					return bResult;											
				}								
				// Falls through to agent.Tick when no RandomRotate tick handler can be found.
				break;														
		// Id 6, SeekPlayer. It has the same shape, with the SeekPlayer fields and the agent's
		// InitSeekPlayerAction and TickSeekPlayerAction.
		case 6:
				if (init)														
				{
					if (AIFSeekPlayer != null)								
					{
						if (AIFSeekPlayer(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Success) 
						{
							activeID = -1;									
							return BehaveResult.Success;					
						}
					}
					else if (AIFSSeekPlayer != null)								
					{
						// The sender-only init result is compared only against Success; other
						// values continue to the tick chain.
						if (AIFSSeekPlayer(sender) == BehaveResult.Success) 
						{
							activeID = -1;									
							return BehaveResult.Success;					
						}
					}
					else if (agent is BABehaviourLibrary_BehaviourImpl) 			
					{
						if (((BABehaviourLibrary_BehaviourImpl)agent).InitSeekPlayerAction(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Success) 
						{
							activeID = -1;									
							return BehaveResult.Success;					
						}						
					}
				}
				// The tick chain is independent of which init option ran. For example,
				// AIFSSeekPlayer at init can be paired with ATFSeekPlayer at tick.
				if (ATFSeekPlayer != null)									
				{
					BehaveResult bResult = ATFSeekPlayer(sender, stringParameter, floatParameter, agent, data);
					
					activeID = -1;											
					return bResult;											
				}								
				else if (ATFSSeekPlayer != null)									
				{
					BehaveResult bResult = ATFSSeekPlayer(sender);
					
					activeID = -1;											
					return bResult;											
				}								
				else if (ATFPSeekPlayer != null)									
				{
					BehaveResult bResult = ATFPSeekPlayer();
					
					activeID = -1;											
					return bResult;											
				}								
				else if (agent is BABehaviourLibrary_BehaviourImpl) 			
				{
					BehaveResult bResult = ((BABehaviourLibrary_BehaviourImpl)agent).TickSeekPlayerAction(sender, stringParameter, floatParameter, agent, data);
					
					activeID = -1;											
					return bResult;											
				}								
				// Falls through to agent.Tick when nothing for SeekPlayer is wired.
				break;														
		// Id 7, Attack. It has the same shape, with the Attack fields and the agent's
		// InitAttackAction and TickAttackAction.
		case 7:
				if (init)														
				{
					if (AIFAttack != null)								
					{
						if (AIFAttack(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Success) 
						{
							activeID = -1;									
							return BehaveResult.Success;					
						}
					}
					else if (AIFSAttack != null)								
					{
						if (AIFSAttack(sender) == BehaveResult.Success) 
						{
							activeID = -1;									
							return BehaveResult.Success;					
						}
					}
					else if (agent is BABehaviourLibrary_BehaviourImpl) 			
					{
						// The agent is passed both as the call target and as an argument, matching
						// the five-argument field's signature.
						if (((BABehaviourLibrary_BehaviourImpl)agent).InitAttackAction(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Success) 
						{
							activeID = -1;									
							return BehaveResult.Success;					
						}						
					}
				}
				// Exactly one tick handler runs for id 7, so a field set here fully replaces
				// TickAttackAction on the agent.
				if (ATFAttack != null)									
				{
					BehaveResult bResult = ATFAttack(sender, stringParameter, floatParameter, agent, data);
					
					activeID = -1;											
					return bResult;											
				}								
				else if (ATFSAttack != null)									
				{
					BehaveResult bResult = ATFSAttack(sender);
					
					activeID = -1;											
					return bResult;											
				}								
				else if (ATFPAttack != null)									
				{
					BehaveResult bResult = ATFPAttack();
					
					activeID = -1;											
					return bResult;											
				}								
				else if (agent is BABehaviourLibrary_BehaviourImpl) 			
				{
					BehaveResult bResult = ((BABehaviourLibrary_BehaviourImpl)agent).TickAttackAction(sender, stringParameter, floatParameter, agent, data);
					
					activeID = -1;											
					return bResult;											
				}								
				// Falls through to agent.Tick when no Attack tick handler exists.
				break;														
		// Id 8, EvadePlayer. It has the same shape, with the EvadePlayer fields and the agent's
		// InitEvadePlayerAction and TickEvadePlayerAction.
		case 8:
				if (init)														
				{
					if (AIFEvadePlayer != null)								
					{
						// activeID is already 8 while this handler runs, because it was set before
						// the switch.
						if (AIFEvadePlayer(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Success) 
						{
							activeID = -1;									
							return BehaveResult.Success;					
						}
					}
					else if (AIFSEvadePlayer != null)								
					{
						if (AIFSEvadePlayer(sender) == BehaveResult.Success) 
						{
							activeID = -1;									
							return BehaveResult.Success;					
						}
					}
					else if (agent is BABehaviourLibrary_BehaviourImpl) 			
					{
						if (((BABehaviourLibrary_BehaviourImpl)agent).InitEvadePlayerAction(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Success) 
						{
							activeID = -1;									
							return BehaveResult.Success;					
						}						
					}
				}
				// Trace with init true, AIFEvadePlayer returning a non-Success value and
				// ATFEvadePlayer null, ATFSEvadePlayer null, ATFPEvadePlayer set: the call ends
				// with ATFPEvadePlayer's result.
				if (ATFEvadePlayer != null)									
				{
					BehaveResult bResult = ATFEvadePlayer(sender, stringParameter, floatParameter, agent, data);
					
					activeID = -1;											
					return bResult;											
				}								
				else if (ATFSEvadePlayer != null)									
				{
					BehaveResult bResult = ATFSEvadePlayer(sender);
					
					activeID = -1;											
					return bResult;											
				}								
				else if (ATFPEvadePlayer != null)									
				{
					BehaveResult bResult = ATFPEvadePlayer();
					
					activeID = -1;											
					return bResult;											
				}								
				else if (agent is BABehaviourLibrary_BehaviourImpl) 			
				{
					BehaveResult bResult = ((BABehaviourLibrary_BehaviourImpl)agent).TickEvadePlayerAction(sender, stringParameter, floatParameter, agent, data);
					
					activeID = -1;											
					return bResult;											
				}								
				// Falls through to agent.Tick when no EvadePlayer tick handler exists.
				break;														
		// Id 9, Destroy. It has the same shape, with the Destroy fields and the agent's
		// InitDestroyAction and TickDestroyAction.
		case 9:
				if (init)														
				{
					if (AIFDestroy != null)								
					{
						if (AIFDestroy(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Success) 
						{
							activeID = -1;									
							return BehaveResult.Success;					
						}
					}
					else if (AIFSDestroy != null)								
					{
						if (AIFSDestroy(sender) == BehaveResult.Success) 
						{
							activeID = -1;									
							return BehaveResult.Success;					
						}
					}
					else if (agent is BABehaviourLibrary_BehaviourImpl) 			
					{
						// The agent fallback for init is used only when neither Destroy init field
						// is set.
						if (((BABehaviourLibrary_BehaviourImpl)agent).InitDestroyAction(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Success) 
						{
							activeID = -1;									
							return BehaveResult.Success;					
						}						
					}
				}
				// The tick handler's result is returned even when the init step in this same call
				// returned a non-Success value.
				if (ATFDestroy != null)									
				{
					BehaveResult bResult = ATFDestroy(sender, stringParameter, floatParameter, agent, data);
					
					activeID = -1;											
					return bResult;											
				}								
				else if (ATFSDestroy != null)									
				{
					BehaveResult bResult = ATFSDestroy(sender);
					
					activeID = -1;											
					return bResult;											
				}								
				else if (ATFPDestroy != null)									
				{
					BehaveResult bResult = ATFPDestroy();
					
					activeID = -1;											
					return bResult;											
				}								
				else if (agent is BABehaviourLibrary_BehaviourImpl) 			
				{
					BehaveResult bResult = ((BABehaviourLibrary_BehaviourImpl)agent).TickDestroyAction(sender, stringParameter, floatParameter, agent, data);
					
					activeID = -1;											
					return bResult;											
				}								
				// Falls through to agent.Tick when no Destroy tick handler exists.
				break;														
		// Id 10, NotifyDeath. It has the same shape, with the NotifyDeath fields and the agent's
		// InitNotifyDeathAction and TickNotifyDeathAction.
		case 10:
				if (init)														
				{
					if (AIFNotifyDeath != null)								
					{
						// A Success here finishes id 10 for this call without touching any
						// NotifyDeath tick handler.
						if (AIFNotifyDeath(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Success) 
						{
							activeID = -1;									
							return BehaveResult.Success;					
						}
					}
					else if (AIFSNotifyDeath != null)								
					{
						if (AIFSNotifyDeath(sender) == BehaveResult.Success) 
						{
							activeID = -1;									
							return BehaveResult.Success;					
						}
					}
					else if (agent is BABehaviourLibrary_BehaviourImpl) 			
					{
						if (((BABehaviourLibrary_BehaviourImpl)agent).InitNotifyDeathAction(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Success) 
						{
							activeID = -1;									
							return BehaveResult.Success;					
						}						
					}
				}
				// Order matters: moving the agent test above the fields would make
				// TickNotifyDeathAction shadow every NotifyDeath field.
				if (ATFNotifyDeath != null)									
				{
					BehaveResult bResult = ATFNotifyDeath(sender, stringParameter, floatParameter, agent, data);
					
					activeID = -1;											
					return bResult;											
				}								
				else if (ATFSNotifyDeath != null)									
				{
					BehaveResult bResult = ATFSNotifyDeath(sender);
					
					activeID = -1;											
					return bResult;											
				}								
				else if (ATFPNotifyDeath != null)									
				{
					BehaveResult bResult = ATFPNotifyDeath();
					
					activeID = -1;											
					return bResult;											
				}								
				else if (agent is BABehaviourLibrary_BehaviourImpl) 			
				{
					BehaveResult bResult = ((BABehaviourLibrary_BehaviourImpl)agent).TickNotifyDeathAction(sender, stringParameter, floatParameter, agent, data);
					
					activeID = -1;											
					return bResult;											
				}								
				// Falls through to agent.Tick when no NotifyDeath tick handler exists.
				break;														
		// Id 11, AdjustExperience. It has the same shape, with the AdjustExperience fields and the
		// agent's InitAdjustExperienceAction and TickAdjustExperienceAction.
		case 11:
				if (init)														
				{
					if (AIFAdjustExperience != null)								
					{
						// Forwards data as received; any null check on it is left to the handler.
						if (AIFAdjustExperience(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Success) 
						{
							activeID = -1;									
							return BehaveResult.Success;					
						}
					}
					else if (AIFSAdjustExperience != null)								
					{
						if (AIFSAdjustExperience(sender) == BehaveResult.Success) 
						{
							activeID = -1;									
							return BehaveResult.Success;					
						}
					}
					else if (agent is BABehaviourLibrary_BehaviourImpl) 			
					{
						if (((BABehaviourLibrary_BehaviourImpl)agent).InitAdjustExperienceAction(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Success) 
						{
							activeID = -1;									
							return BehaveResult.Success;					
						}						
					}
				}
				// Trace with init false and only ATFSAdjustExperience set: the call returns that
				// handler's result.
				if (ATFAdjustExperience != null)									
				{
					BehaveResult bResult = ATFAdjustExperience(sender, stringParameter, floatParameter, agent, data);
					
					activeID = -1;											
					return bResult;											
				}								
				else if (ATFSAdjustExperience != null)									
				{
					BehaveResult bResult = ATFSAdjustExperience(sender);
					
					activeID = -1;											
					return bResult;											
				}								
				else if (ATFPAdjustExperience != null)									
				{
					BehaveResult bResult = ATFPAdjustExperience();
					
					activeID = -1;											
					return bResult;											
				}								
				else if (agent is BABehaviourLibrary_BehaviourImpl) 			
				{
					BehaveResult bResult = ((BABehaviourLibrary_BehaviourImpl)agent).TickAdjustExperienceAction(sender, stringParameter, floatParameter, agent, data);
					
					activeID = -1;											
					return bResult;											
				}								
				// Falls through to agent.Tick when no AdjustExperience tick handler exists.
				break;														
		// Id 12, DieEffect. It has the same shape, with the DieEffect fields and the agent's
		// InitDieEffectAction and TickDieEffectAction.
		case 12:
				if (init)														
				{
					if (AIFDieEffect != null)								
					{
						if (AIFDieEffect(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Success) 
						{
							activeID = -1;									
							return BehaveResult.Success;					
						}
					}
					else if (AIFSDieEffect != null)								
					{
						if (AIFSDieEffect(sender) == BehaveResult.Success) 
						{
							activeID = -1;									
							return BehaveResult.Success;					
						}
					}
					else if (agent is BABehaviourLibrary_BehaviourImpl) 			
					{
						// The cast is paired with the is test, so it never throws
						// InvalidCastException.
						if (((BABehaviourLibrary_BehaviourImpl)agent).InitDieEffectAction(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Success) 
						{
							activeID = -1;									
							return BehaveResult.Success;					
						}						
					}
				}
				// The first non-null DieEffect tick field decides the result; later ones are not
				// consulted.
				if (ATFDieEffect != null)									
				{
					BehaveResult bResult = ATFDieEffect(sender, stringParameter, floatParameter, agent, data);
					
					activeID = -1;											
					return bResult;											
				}								
				else if (ATFSDieEffect != null)									
				{
					BehaveResult bResult = ATFSDieEffect(sender);
					
					activeID = -1;											
					return bResult;											
				}								
				else if (ATFPDieEffect != null)									
				{
					BehaveResult bResult = ATFPDieEffect();
					
					activeID = -1;											
					return bResult;											
				}								
				else if (agent is BABehaviourLibrary_BehaviourImpl) 			
				{
					BehaveResult bResult = ((BABehaviourLibrary_BehaviourImpl)agent).TickDieEffectAction(sender, stringParameter, floatParameter, agent, data);
					
					activeID = -1;											
					return bResult;											
				}								
				// Falls through to agent.Tick when no DieEffect tick handler exists.
				break;														
		// Id 13, SendMessage, the last action id. It has the same shape, with the SendMessage
		// fields and the agent's InitSendMessageAction and TickSendMessageAction.
		case 13:
				if (init)														
				{
					if (AIFSendMessage != null)								
					{
						// The string and float parameters reach this handler exactly as the caller
						// passed them.
						if (AIFSendMessage(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Success) 
						{
							activeID = -1;									
							return BehaveResult.Success;					
						}
					}
					else if (AIFSSendMessage != null)								
					{
						if (AIFSSendMessage(sender) == BehaveResult.Success) 
						{
							activeID = -1;									
							return BehaveResult.Success;					
						}
					}
					else if (agent is BABehaviourLibrary_BehaviourImpl) 			
					{
						if (((BABehaviourLibrary_BehaviourImpl)agent).InitSendMessageAction(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Success) 
						{
							activeID = -1;									
							return BehaveResult.Success;					
						}						
					}
				}
				// Trace with init true, AIFSendMessage returning Success: the method returns
				// Success here and ATFSendMessage is never called in this call.
				if (ATFSendMessage != null)									
				{
					BehaveResult bResult = ATFSendMessage(sender, stringParameter, floatParameter, agent, data);
					
					activeID = -1;											
					return bResult;											
				}								
				else if (ATFSSendMessage != null)									
				{
					BehaveResult bResult = ATFSSendMessage(sender);
					
					activeID = -1;											
					return bResult;											
				}								
				else if (ATFPSendMessage != null)									
				{
					BehaveResult bResult = ATFPSendMessage();
					
					activeID = -1;											
					return bResult;											
				}								
				else if (agent is BABehaviourLibrary_BehaviourImpl) 			
				{
					BehaveResult bResult = ((BABehaviourLibrary_BehaviourImpl)agent).TickSendMessageAction(sender, stringParameter, floatParameter, agent, data);
					
					activeID = -1;											
					return bResult;											
				}								
				// Falls through to agent.Tick when no SendMessage tick handler exists.
				break;														
		// Id 15 begins the decorator ids. The dispatch shape is the same, but the fields are
		// prefixed D rather than A and the agent methods end in Decorator. Id 14 has no case and
		// takes the agent.Tick path.
		case 15:
				if (init)														
				{
					if (DIFDuration != null)								
					{
						// As with the actions, only Success from a decorator init handler ends the
						// call early.
						if (DIFDuration(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Success) 
						{
							activeID = -1;									
							return BehaveResult.Success;					
						}
					}
					else if (DIFSDuration != null)								
					{
						if (DIFSDuration(sender) == BehaveResult.Success) 
						{
							activeID = -1;									
							return BehaveResult.Success;					
						}
					}
					else if (agent is BABehaviourLibrary_BehaviourImpl) 			
					{
						if (((BABehaviourLibrary_BehaviourImpl)agent).InitDurationDecorator(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Success) 
						{
							activeID = -1;									
							return BehaveResult.Success;					
						}						
					}
				}
				// Trace with init true, DIFDuration null, DIFSDuration null and an agent of type
				// BABehaviourLibrary_BehaviourImpl: InitDurationDecorator runs. If it is not
				// Success and DTFDuration is set, DTFDuration's result is returned.
				if (DTFDuration != null)									
				{
					BehaveResult bResult = DTFDuration(sender, stringParameter, floatParameter, agent, data);
					
					activeID = -1;											
					return bResult;											
				}								
				else if (DTFSDuration != null)									
				{
					BehaveResult bResult = DTFSDuration(sender);
					
					activeID = -1;											
					return bResult;											
				}								
				else if (DTFPDuration != null)									
				{
					BehaveResult bResult = DTFPDuration();
					
					activeID = -1;											
					return bResult;											
				}								
				else if (agent is BABehaviourLibrary_BehaviourImpl) 			
				{
					BehaveResult bResult = ((BABehaviourLibrary_BehaviourImpl)agent).TickDurationDecorator(sender, stringParameter, floatParameter, agent, data);
					
					activeID = -1;											
					return bResult;											
				}								
				// Falls through to agent.Tick when no Duration tick handler exists.
				break;														
		// Id 16, WhileAlive. It has the same shape, with the WhileAlive fields and the agent's
		// InitWhileAliveDecorator and TickWhileAliveDecorator.
		case 16:
				if (init)														
				{
					if (DIFWhileAlive != null)								
					{
						if (DIFWhileAlive(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Success) 
						{
							activeID = -1;									
							return BehaveResult.Success;					
						}
					}
					else if (DIFSWhileAlive != null)								
					{
						if (DIFSWhileAlive(sender) == BehaveResult.Success) 
						{
							activeID = -1;									
							return BehaveResult.Success;					
						}
					}
					else if (agent is BABehaviourLibrary_BehaviourImpl) 			
					{
						if (((BABehaviourLibrary_BehaviourImpl)agent).InitWhileAliveDecorator(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Success) 
						{
							activeID = -1;									
							return BehaveResult.Success;					
						}						
					}
				}
				// The tick result is passed back without change; this method adds no logic of its
				// own on top of it.
				if (DTFWhileAlive != null)									
				{
					BehaveResult bResult = DTFWhileAlive(sender, stringParameter, floatParameter, agent, data);
					
					activeID = -1;											
					return bResult;											
				}								
				else if (DTFSWhileAlive != null)									
				{
					BehaveResult bResult = DTFSWhileAlive(sender);
					
					activeID = -1;											
					return bResult;											
				}								
				else if (DTFPWhileAlive != null)									
				{
					BehaveResult bResult = DTFPWhileAlive();
					
					activeID = -1;											
					return bResult;											
				}								
				else if (agent is BABehaviourLibrary_BehaviourImpl) 			
				{
					BehaveResult bResult = ((BABehaviourLibrary_BehaviourImpl)agent).TickWhileAliveDecorator(sender, stringParameter, floatParameter, agent, data);
					
					activeID = -1;											
					return bResult;											
				}								
				// Falls through to agent.Tick when no WhileAlive tick handler exists.
				break;														
		// Id 17, WhilePlayerNotInRange. It has the same shape, with the matching fields and the
		// agent's InitWhilePlayerNotInRangeDecorator and TickWhilePlayerNotInRangeDecorator.
		case 17:
				if (init)														
				{
					if (DIFWhilePlayerNotInRange != null)								
					{
						if (DIFWhilePlayerNotInRange(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Success) 
						{
							activeID = -1;									
							return BehaveResult.Success;					
						}
					}
					else if (DIFSWhilePlayerNotInRange != null)								
					{
						if (DIFSWhilePlayerNotInRange(sender) == BehaveResult.Success) 
						{
							activeID = -1;									
							return BehaveResult.Success;					
						}
					}
					else if (agent is BABehaviourLibrary_BehaviourImpl) 			
					{
						if (((BABehaviourLibrary_BehaviourImpl)agent).InitWhilePlayerNotInRangeDecorator(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Success) 
						{
							activeID = -1;									
							return BehaveResult.Success;					
						}						
					}
				}
				// Id 17 and id 18 use separate fields, so wiring one does not affect the other.
				if (DTFWhilePlayerNotInRange != null)									
				{
					BehaveResult bResult = DTFWhilePlayerNotInRange(sender, stringParameter, floatParameter, agent, data);
					
					activeID = -1;											
					return bResult;											
				}								
				else if (DTFSWhilePlayerNotInRange != null)									
				{
					BehaveResult bResult = DTFSWhilePlayerNotInRange(sender);
					
					activeID = -1;											
					return bResult;											
				}								
				else if (DTFPWhilePlayerNotInRange != null)									
				{
					BehaveResult bResult = DTFPWhilePlayerNotInRange();
					
					activeID = -1;											
					return bResult;											
				}								
				else if (agent is BABehaviourLibrary_BehaviourImpl) 			
				{
					BehaveResult bResult = ((BABehaviourLibrary_BehaviourImpl)agent).TickWhilePlayerNotInRangeDecorator(sender, stringParameter, floatParameter, agent, data);
					
					activeID = -1;											
					return bResult;											
				}								
				// Falls through to agent.Tick when no WhilePlayerNotInRange tick handler exists.
				break;														
		// Id 18, WhilePlayerInRange. It has the same shape, with the WhilePlayerInRange fields and
		// the agent's InitWhilePlayerInRangeDecorator and TickWhilePlayerInRangeDecorator.
		case 18:
				if (init)														
				{
					if (DIFWhilePlayerInRange != null)								
					{
						if (DIFWhilePlayerInRange(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Success) 
						{
							activeID = -1;									
							return BehaveResult.Success;					
						}
					}
					else if (DIFSWhilePlayerInRange != null)								
					{
						if (DIFSWhilePlayerInRange(sender) == BehaveResult.Success) 
						{
							activeID = -1;									
							return BehaveResult.Success;					
						}
					}
					else if (agent is BABehaviourLibrary_BehaviourImpl) 			
					{
						if (((BABehaviourLibrary_BehaviourImpl)agent).InitWhilePlayerInRangeDecorator(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Success) 
						{
							activeID = -1;									
							return BehaveResult.Success;					
						}						
					}
				}
				// Trace with init false, DTFWhilePlayerInRange null and DTFSWhilePlayerInRange
				// set: that sender-only handler alone decides the result.
				if (DTFWhilePlayerInRange != null)									
				{
					BehaveResult bResult = DTFWhilePlayerInRange(sender, stringParameter, floatParameter, agent, data);
					
					activeID = -1;											
					return bResult;											
				}								
				else if (DTFSWhilePlayerInRange != null)									
				{
					BehaveResult bResult = DTFSWhilePlayerInRange(sender);
					
					activeID = -1;											
					return bResult;											
				}								
				else if (DTFPWhilePlayerInRange != null)									
				{
					BehaveResult bResult = DTFPWhilePlayerInRange();
					
					activeID = -1;											
					return bResult;											
				}								
				else if (agent is BABehaviourLibrary_BehaviourImpl) 			
				{
					BehaveResult bResult = ((BABehaviourLibrary_BehaviourImpl)agent).TickWhilePlayerInRangeDecorator(sender, stringParameter, floatParameter, agent, data);
					
					activeID = -1;											
					return bResult;											
				}								
				// Falls through to agent.Tick when no WhilePlayerInRange tick handler exists.
				break;														
		// Id 19, WhileHealth. It has the same shape, with the WhileHealth fields and the agent's
		// InitWhileHealthDecorator and TickWhileHealthDecorator.
		case 19:
				if (init)														
				{
					if (DIFWhileHealth != null)								
					{
						if (DIFWhileHealth(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Success) 
						{
							activeID = -1;									
							return BehaveResult.Success;					
						}
					}
					else if (DIFSWhileHealth != null)								
					{
						if (DIFSWhileHealth(sender) == BehaveResult.Success) 
						{
							activeID = -1;									
							return BehaveResult.Success;					
						}
					}
					else if (agent is BABehaviourLibrary_BehaviourImpl) 			
					{
						if (((BABehaviourLibrary_BehaviourImpl)agent).InitWhileHealthDecorator(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Success) 
						{
							activeID = -1;									
							return BehaveResult.Success;					
						}						
					}
				}
				// The floatParameter is forwarded untouched; any threshold it carries is read by
				// the handler, not here.
				if (DTFWhileHealth != null)									
				{
					BehaveResult bResult = DTFWhileHealth(sender, stringParameter, floatParameter, agent, data);
					
					activeID = -1;											
					return bResult;											
				}								
				else if (DTFSWhileHealth != null)									
				{
					BehaveResult bResult = DTFSWhileHealth(sender);
					
					activeID = -1;											
					return bResult;											
				}								
				else if (DTFPWhileHealth != null)									
				{
					BehaveResult bResult = DTFPWhileHealth();
					
					activeID = -1;											
					return bResult;											
				}								
				else if (agent is BABehaviourLibrary_BehaviourImpl) 			
				{
					BehaveResult bResult = ((BABehaviourLibrary_BehaviourImpl)agent).TickWhileHealthDecorator(sender, stringParameter, floatParameter, agent, data);
					
					activeID = -1;											
					return bResult;											
				}								
				// Falls through to agent.Tick when no WhileHealth tick handler exists.
				break;														
		// Id 20, WhileNotHealth. It has the same shape, with the WhileNotHealth fields and the
		// agent's InitWhileNotHealthDecorator and TickWhileNotHealthDecorator.
		case 20:
				if (init)														
				{
					if (DIFWhileNotHealth != null)								
					{
						if (DIFWhileNotHealth(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Success) 
						{
							activeID = -1;									
							return BehaveResult.Success;					
						}
					}
					else if (DIFSWhileNotHealth != null)								
					{
						if (DIFSWhileNotHealth(sender) == BehaveResult.Success) 
						{
							activeID = -1;									
							return BehaveResult.Success;					
						}
					}
					else if (agent is BABehaviourLibrary_BehaviourImpl) 			
					{
						if (((BABehaviourLibrary_BehaviourImpl)agent).InitWhileNotHealthDecorator(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Success) 
						{
							activeID = -1;									
							return BehaveResult.Success;					
						}						
					}
				}
				// Ids 19 and 20 are dispatched independently, and nothing here relates their
				// results.
				if (DTFWhileNotHealth != null)									
				{
					BehaveResult bResult = DTFWhileNotHealth(sender, stringParameter, floatParameter, agent, data);
					
					activeID = -1;											
					return bResult;											
				}								
				else if (DTFSWhileNotHealth != null)									
				{
					BehaveResult bResult = DTFSWhileNotHealth(sender);
					
					activeID = -1;											
					return bResult;											
				}								
				else if (DTFPWhileNotHealth != null)									
				{
					BehaveResult bResult = DTFPWhileNotHealth();
					
					activeID = -1;											
					return bResult;											
				}								
				else if (agent is BABehaviourLibrary_BehaviourImpl) 			
				{
					BehaveResult bResult = ((BABehaviourLibrary_BehaviourImpl)agent).TickWhileNotHealthDecorator(sender, stringParameter, floatParameter, agent, data);
					
					activeID = -1;											
					return bResult;											
				}								
				// Falls through to agent.Tick when no WhileNotHealth tick handler exists.
				break;														
		// Id 21, WhileNotHit, the highest id handled. Any larger id goes to agent.Tick. It has the
		// same shape, with the WhileNotHit fields and the agent's InitWhileNotHitDecorator and
		// TickWhileNotHitDecorator.
		case 21:
				if (init)														
				{
					if (DIFWhileNotHit != null)								
					{
						if (DIFWhileNotHit(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Success) 
						{
							activeID = -1;									
							return BehaveResult.Success;					
						}
					}
					else if (DIFSWhileNotHit != null)								
					{
						if (DIFSWhileNotHit(sender) == BehaveResult.Success) 
						{
							activeID = -1;									
							return BehaveResult.Success;					
						}
					}
					else if (agent is BABehaviourLibrary_BehaviourImpl) 			
					{
						if (((BABehaviourLibrary_BehaviourImpl)agent).InitWhileNotHitDecorator(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Success) 
						{
							activeID = -1;									
							return BehaveResult.Success;					
						}						
					}
				}
				// Trace with init true and every WhileNotHit field null, with an agent of type
				// BABehaviourLibrary_BehaviourImpl: InitWhileNotHitDecorator runs, then, unless it
				// returned Success, TickWhileNotHitDecorator, whose result is returned.
				if (DTFWhileNotHit != null)									
				{
					BehaveResult bResult = DTFWhileNotHit(sender, stringParameter, floatParameter, agent, data);
					
					activeID = -1;											
					return bResult;											
				}								
				else if (DTFSWhileNotHit != null)									
				{
					BehaveResult bResult = DTFSWhileNotHit(sender);
					
					activeID = -1;											
					return bResult;											
				}								
				else if (DTFPWhileNotHit != null)									
				{
					BehaveResult bResult = DTFPWhileNotHit();
					
					activeID = -1;											
					return bResult;											
				}								
				else if (agent is BABehaviourLibrary_BehaviourImpl) 			
				{
					BehaveResult bResult = ((BABehaviourLibrary_BehaviourImpl)agent).TickWhileNotHitDecorator(sender, stringParameter, floatParameter, agent, data);
					
					activeID = -1;											
					return bResult;											
				}								
				// The last case's break, like every other, leads to the agent.Tick fallback.
				break;														
		}
		//Using tick, but even so, it must return something
		BehaveResult res = agent.Tick(sender, init);
		// The fallback resets activeID just like the handler paths do, so activeID is -1 after any
		// return that does not throw.
		activeID = -1;
		// Whatever agent.Tick returns reaches the caller unchanged.
		return res;
	}
}
