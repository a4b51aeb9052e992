/*
 * Routes one tick of a behaviour-tree node, identified by id, to the handler for that node, and
 * falls back to the agent's own Tick when no handler applies. Ids 1 to 12 and 15 to 20 each have a
 * block with the same two phases. When init is true, an init handler runs first: the
 * full-signature delegate, else the sender-only delegate, else the agent's Init method. If that
 * handler returns Running, the call ends there. Next, a tick handler is picked in the same
 * priority order, with an extra parameterless delegate before the agent method. Its result is
 * returned.
 */
using Behave.Runtime;
public partial class BTBehaviourLibraryC0T3 : Behave.Runtime.Tree
{
    /// <summary>
    /// id selects the node and init is true on the first tick of that node's run. sender,
    /// stringParameter, floatParameter and data pass unchanged to whichever handler is chosen,
    /// except that the sender-only delegates receive just sender and the parameterless ones receive
    /// nothing.
    /// </summary>
    public override BehaveResult TickAgent( Behave.Runtime.IAgent agent, int id, bool init, Tree sender, string stringParameter, float floatParameter, object data)
    {
        // activeID holds id only while a handler is running. Every branch below that returns, and
        // the fallback at the end, sets it back to -1 first, so it is -1 after any normal return.
        activeID = id;
		// m_Init keeps the init flag of the latest call and, unlike activeID, is not reset before
		// returning.
		m_Init = init;
		// r holds a tick handler's result so that activeID can be reset between the call and the
		// return.
		BehaveResult r;
        // Ids 13, 14 and any value outside the listed cases match nothing and go straight to
        // agent.Tick after the switch.
        switch(id)
        {
        // Shown here for id 1, every case has an optional init phase and then a tick phase, and
        // each phase uses only the first handler that is set.
        case 1:
{
	// Only one init handler runs per call, because the choices form an else-if chain. If
	// AIFStartAnimation is set, AIFSStartAnimation and the agent's InitStartAnimationAction are
	// never tried, whatever it returns.
	if(init)
	{
		if (AIFStartAnimation != null)
		{
			// An init result of Running ends the call with Running, so no tick handler runs on
			// this call. Any other init result is discarded and the tick phase runs in the same
			// call. For example, if init returns Success and the tick delegate returns Failure,
			// the caller gets Failure.
			if(AIFStartAnimation(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Running)
			{
				activeID = -1;
				return BehaveResult.Running;
			}
		}
		else if(AIFSStartAnimation != null)
		{
			if(AIFSStartAnimation(sender) == BehaveResult.Running)
			{
				activeID = -1;
				return BehaveResult.Running;
			}
		}
		else if (agent != null && agent is BABehaviourLibrary_BehaviourImpl)
		{
			if(((BABehaviourLibrary_BehaviourImpl)agent).InitStartAnimationAction(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Running)
			{
				activeID = -1;
				return BehaveResult.Running;
			}
		}
	}

	// The tick phase tries four sources in order: the full-signature delegate, the sender-only
	// delegate, the parameterless delegate, then the agent's Tick method. The first one that is
	// set decides the result, including Running, and the later ones are not called.
	if(ATFStartAnimation != null)
	{
		r = ATFStartAnimation(sender, stringParameter, floatParameter, agent, data);
		activeID = -1;
		return r;
	}
	else if(ATFSStartAnimation != null)
	{
		r = ATFSStartAnimation(sender);
		activeID = -1;
		return r;
	}
	else if(ATFPStartAnimation != null)
	{
		r = ATFPStartAnimation();
		activeID = -1;
		return r;
	}
	else if (agent != null && agent is BABehaviourLibrary_BehaviourImpl)
	{
		r = ((BABehaviourLibrary_BehaviourImpl)agent).TickStartAnimationAction(sender, stringParameter, floatParameter, agent, data);
		activeID = -1;
		return r;
	}
}
// Leaving a case through break means no tick handler was found for the node, so the generic
// agent.Tick after the switch decides the result.
break;
        case 2:
{
	if(init)
	{
		// Id 2 follows the id 1 layout. A non-null AIFWalkRandomDir takes precedence even when it
		// returns Success or Failure, because only Running changes the flow here.
		if (AIFWalkRandomDir != null)
		{
			if(AIFWalkRandomDir(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Running)
			{
				activeID = -1;
				return BehaveResult.Running;
			}
		}
		else if(AIFSWalkRandomDir != null)
		{
			if(AIFSWalkRandomDir(sender) == BehaveResult.Running)
			{
				activeID = -1;
				return BehaveResult.Running;
			}
		}
		else if (agent != null && agent is BABehaviourLibrary_BehaviourImpl)
		{
			if(((BABehaviourLibrary_BehaviourImpl)agent).InitWalkRandomDirAction(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Running)
			{
				activeID = -1;
				return BehaveResult.Running;
			}
		}
	}

	// Unlike the init phase, which has no parameterless choice, the tick phase for id 2 can also
	// use ATFPWalkRandomDir when neither of the first two delegates is set.
	if(ATFWalkRandomDir != null)
	{
		r = ATFWalkRandomDir(sender, stringParameter, floatParameter, agent, data);
		activeID = -1;
		return r;
	}
	else if(ATFSWalkRandomDir != null)
	{
		r = ATFSWalkRandomDir(sender);
		activeID = -1;
		return r;
	}
	else if(ATFPWalkRandomDir != null)
	{
		r = ATFPWalkRandomDir();
		activeID = -1;
		return r;
	}
	else if (agent != null && agent is BABehaviourLibrary_BehaviourImpl)
	{
		r = ((BABehaviourLibrary_BehaviourImpl)agent).TickWalkRandomDirAction(sender, stringParameter, floatParameter, agent, data);
		activeID = -1;
		return r;
	}
}
break;
        case 3:
{
	// Traced for id 3: init is true, AIFWait is null and AIFSWait returns Success, so execution
	// continues. ATFWait and ATFSWait are null and ATFPWait returns Running, so the call returns
	// Running with activeID back at -1.
	if(init)
	{
		if (AIFWait != null)
		{
			if(AIFWait(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Running)
			{
				activeID = -1;
				return BehaveResult.Running;
			}
		}
		else if(AIFSWait != null)
		{
			if(AIFSWait(sender) == BehaveResult.Running)
			{
				activeID = -1;
				return BehaveResult.Running;
			}
		}
		else if (agent != null && agent is BABehaviourLibrary_BehaviourImpl)
		{
			if(((BABehaviourLibrary_BehaviourImpl)agent).InitWaitAction(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Running)
			{
				activeID = -1;
				return BehaveResult.Running;
			}
		}
	}

	// When init is false the init block is skipped and id 3 goes directly to this chain, so later
	// ticks of a running wait reach the tick handler on every call.
	if(ATFWait != null)
	{
		r = ATFWait(sender, stringParameter, floatParameter, agent, data);
		activeID = -1;
		return r;
	}
	else if(ATFSWait != null)
	{
		r = ATFSWait(sender);
		activeID = -1;
		return r;
	}
	else if(ATFPWait != null)
	{
		r = ATFPWait();
		activeID = -1;
		return r;
	}
	else if (agent != null && agent is BABehaviourLibrary_BehaviourImpl)
	{
		r = ((BABehaviourLibrary_BehaviourImpl)agent).TickWaitAction(sender, stringParameter, floatParameter, agent, data);
		activeID = -1;
		return r;
	}
}
break;
        case 4:
{
	if(init)
	{
		if (AIFStop != null)
		{
			// The init result is compared only against Running. Success, Failure or any other
			// value from AIFStop behaves the same and lets the tick phase run.
			if(AIFStop(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Running)
			{
				activeID = -1;
				return BehaveResult.Running;
			}
		}
		else if(AIFSStop != null)
		{
			if(AIFSStop(sender) == BehaveResult.Running)
			{
				activeID = -1;
				return BehaveResult.Running;
			}
		}
		else if (agent != null && agent is BABehaviourLibrary_BehaviourImpl)
		{
			if(((BABehaviourLibrary_BehaviourImpl)agent).InitStopAction(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Running)
			{
				activeID = -1;
				return BehaveResult.Running;
			}
		}
	}

	// Id 4 resets activeID to -1 after the handler returns but before the value goes back to the
	// caller, so the handler itself still sees activeID equal to 4.
	if(ATFStop != null)
	{
		r = ATFStop(sender, stringParameter, floatParameter, agent, data);
		activeID = -1;
		return r;
	}
	else if(ATFSStop != null)
	{
		r = ATFSStop(sender);
		activeID = -1;
		return r;
	}
	else if(ATFPStop != null)
	{
		r = ATFPStop();
		activeID = -1;
		return r;
	}
	else if (agent != null && agent is BABehaviourLibrary_BehaviourImpl)
	{
		r = ((BABehaviourLibrary_BehaviourImpl)agent).TickStopAction(sender, stringParameter, floatParameter, agent, data);
		activeID = -1;
		return r;
	}
}
break;
        case 5:
{
	if(init)
	{
		// Id 5 uses the same priority order. Clearing AIFRandomRotate to null hands the init step
		// to AIFSRandomRotate, or to InitRandomRotateAction if that is also null.
		if (AIFRandomRotate != null)
		{
			if(AIFRandomRotate(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Running)
			{
				activeID = -1;
				return BehaveResult.Running;
			}
		}
		else if(AIFSRandomRotate != null)
		{
			if(AIFSRandomRotate(sender) == BehaveResult.Running)
			{
				activeID = -1;
				return BehaveResult.Running;
			}
		}
		else if (agent != null && agent is BABehaviourLibrary_BehaviourImpl)
		{
			if(((BABehaviourLibrary_BehaviourImpl)agent).InitRandomRotateAction(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Running)
			{
				activeID = -1;
				return BehaveResult.Running;
			}
		}
	}

	// Each tick branch for id 5 ends in its own return, so at most one of these four handlers runs
	// per call.
	if(ATFRandomRotate != null)
	{
		r = ATFRandomRotate(sender, stringParameter, floatParameter, agent, data);
		activeID = -1;
		return r;
	}
	else if(ATFSRandomRotate != null)
	{
		r = ATFSRandomRotate(sender);
		activeID = -1;
		return r;
	}
	else if(ATFPRandomRotate != null)
	{
		r = ATFPRandomRotate();
		activeID = -1;
		return r;
	}
	else if (agent != null && agent is BABehaviourLibrary_BehaviourImpl)
	{
		r = ((BABehaviourLibrary_BehaviourImpl)agent).TickRandomRotateAction(sender, stringParameter, floatParameter, agent, data);
		activeID = -1;
		return r;
	}
}
break;
        case 6:
{
	if(init)
	{
		// AIFSeekPlayer and AIFSSeekPlayer differ by one letter. The first takes all five
		// arguments and the second takes only sender, and the first wins when both are set.
		if (AIFSeekPlayer != null)
		{
			if(AIFSeekPlayer(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Running)
			{
				activeID = -1;
				return BehaveResult.Running;
			}
		}
		else if(AIFSSeekPlayer != null)
		{
			if(AIFSSeekPlayer(sender) == BehaveResult.Running)
			{
				activeID = -1;
				return BehaveResult.Running;
			}
		}
		else if (agent != null && agent is BABehaviourLibrary_BehaviourImpl)
		{
			if(((BABehaviourLibrary_BehaviourImpl)agent).InitSeekPlayerAction(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Running)
			{
				activeID = -1;
				return BehaveResult.Running;
			}
		}
	}

	// The same one-letter distinction holds for ATFSeekPlayer, ATFSSeekPlayer and ATFPSeekPlayer,
	// which are the full, sender-only and parameterless forms, tried in that order.
	if(ATFSeekPlayer != null)
	{
		r = ATFSeekPlayer(sender, stringParameter, floatParameter, agent, data);
		activeID = -1;
		return r;
	}
	else if(ATFSSeekPlayer != null)
	{
		r = ATFSSeekPlayer(sender);
		activeID = -1;
		return r;
	}
	else if(ATFPSeekPlayer != null)
	{
		r = ATFPSeekPlayer();
		activeID = -1;
		return r;
	}
	else if (agent != null && agent is BABehaviourLibrary_BehaviourImpl)
	{
		r = ((BABehaviourLibrary_BehaviourImpl)agent).TickSeekPlayerAction(sender, stringParameter, floatParameter, agent, data);
		activeID = -1;
		return r;
	}
}
break;
        case 7:
{
	if(init)
	{
		if (AIFAttack != null)
		{
			// For id 7, a Running result from AIFAttack returns Running without calling any attack
			// tick handler on this call.
			if(AIFAttack(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Running)
			{
				activeID = -1;
				return BehaveResult.Running;
			}
		}
		else if(AIFSAttack != null)
		{
			if(AIFSAttack(sender) == BehaveResult.Running)
			{
				activeID = -1;
				return BehaveResult.Running;
			}
		}
		else if (agent != null && agent is BABehaviourLibrary_BehaviourImpl)
		{
			if(((BABehaviourLibrary_BehaviourImpl)agent).InitAttackAction(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Running)
			{
				activeID = -1;
				return BehaveResult.Running;
			}
		}
	}

	// If the init for id 7 gave a non-Running result, the tick handler chosen here still runs
	// within the same call.
	if(ATFAttack != null)
	{
		r = ATFAttack(sender, stringParameter, floatParameter, agent, data);
		activeID = -1;
		return r;
	}
	else if(ATFSAttack != null)
	{
		r = ATFSAttack(sender);
		activeID = -1;
		return r;
	}
	else if(ATFPAttack != null)
	{
		r = ATFPAttack();
		activeID = -1;
		return r;
	}
	else if (agent != null && agent is BABehaviourLibrary_BehaviourImpl)
	{
		r = ((BABehaviourLibrary_BehaviourImpl)agent).TickAttackAction(sender, stringParameter, floatParameter, agent, data);
		activeID = -1;
		return r;
	}
}
break;
        case 8:
{
	if(init)
	{
		if (AIFEvadePlayer != null)
		{
			// When agent is not a BABehaviourLibrary_BehaviourImpl and both init delegates for id
			// 8 are null, the init step is skipped without any error.
			if(AIFEvadePlayer(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Running)
			{
				activeID = -1;
				return BehaveResult.Running;
			}
		}
		else if(AIFSEvadePlayer != null)
		{
			if(AIFSEvadePlayer(sender) == BehaveResult.Running)
			{
				activeID = -1;
				return BehaveResult.Running;
			}
		}
		else if (agent != null && agent is BABehaviourLibrary_BehaviourImpl)
		{
			if(((BABehaviourLibrary_BehaviourImpl)agent).InitEvadePlayerAction(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Running)
			{
				activeID = -1;
				return BehaveResult.Running;
			}
		}
	}

	// The tick handler's result for id 8 is returned exactly as given, so this method never turns
	// Running into another value or the other way round.
	if(ATFEvadePlayer != null)
	{
		r = ATFEvadePlayer(sender, stringParameter, floatParameter, agent, data);
		activeID = -1;
		return r;
	}
	else if(ATFSEvadePlayer != null)
	{
		r = ATFSEvadePlayer(sender);
		activeID = -1;
		return r;
	}
	else if(ATFPEvadePlayer != null)
	{
		r = ATFPEvadePlayer();
		activeID = -1;
		return r;
	}
	else if (agent != null && agent is BABehaviourLibrary_BehaviourImpl)
	{
		r = ((BABehaviourLibrary_BehaviourImpl)agent).TickEvadePlayerAction(sender, stringParameter, floatParameter, agent, data);
		activeID = -1;
		return r;
	}
}
break;
        case 9:
{
	if(init)
	{
		if (AIFDestroy != null)
		{
			// For id 9, a Running init result exits before ATFDestroy or the other destroy tick
			// handlers are looked at.
			if(AIFDestroy(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Running)
			{
				activeID = -1;
				return BehaveResult.Running;
			}
		}
		else if(AIFSDestroy != null)
		{
			if(AIFSDestroy(sender) == BehaveResult.Running)
			{
				activeID = -1;
				return BehaveResult.Running;
			}
		}
		else if (agent != null && agent is BABehaviourLibrary_BehaviourImpl)
		{
			if(((BABehaviourLibrary_BehaviourImpl)agent).InitDestroyAction(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Running)
			{
				activeID = -1;
				return BehaveResult.Running;
			}
		}
	}

	// The delegates are read again on each call, so assigning or clearing one between ticks
	// changes which handler runs from the next call onward.
	if(ATFDestroy != null)
	{
		r = ATFDestroy(sender, stringParameter, floatParameter, agent, data);
		activeID = -1;
		return r;
	}
	else if(ATFSDestroy != null)
	{
		r = ATFSDestroy(sender);
		activeID = -1;
		return r;
	}
	else if(ATFPDestroy != null)
	{
		r = ATFPDestroy();
		activeID = -1;
		return r;
	}
	else if (agent != null && agent is BABehaviourLibrary_BehaviourImpl)
	{
		r = ((BABehaviourLibrary_BehaviourImpl)agent).TickDestroyAction(sender, stringParameter, floatParameter, agent, data);
		activeID = -1;
		return r;
	}
}
break;
        case 10:
{
	if(init)
	{
		if (AIFNotifyDeath != null)
		{
			// Id 10 keeps the same two-phase order, and the init handler always runs before the
			// tick handler within a single call.
			if(AIFNotifyDeath(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Running)
			{
				activeID = -1;
				return BehaveResult.Running;
			}
		}
		else if(AIFSNotifyDeath != null)
		{
			if(AIFSNotifyDeath(sender) == BehaveResult.Running)
			{
				activeID = -1;
				return BehaveResult.Running;
			}
		}
		else if (agent != null && agent is BABehaviourLibrary_BehaviourImpl)
		{
			if(((BABehaviourLibrary_BehaviourImpl)agent).InitNotifyDeathAction(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Running)
			{
				activeID = -1;
				return BehaveResult.Running;
			}
		}
	}

	// If none of the id 10 tick sources applies, the break below hands the node to agent.Tick with
	// the same sender and init.
	if(ATFNotifyDeath != null)
	{
		r = ATFNotifyDeath(sender, stringParameter, floatParameter, agent, data);
		activeID = -1;
		return r;
	}
	else if(ATFSNotifyDeath != null)
	{
		r = ATFSNotifyDeath(sender);
		activeID = -1;
		return r;
	}
	else if(ATFPNotifyDeath != null)
	{
		r = ATFPNotifyDeath();
		activeID = -1;
		return r;
	}
	else if (agent != null && agent is BABehaviourLibrary_BehaviourImpl)
	{
		r = ((BABehaviourLibrary_BehaviourImpl)agent).TickNotifyDeathAction(sender, stringParameter, floatParameter, agent, data);
		activeID = -1;
		return r;
	}
}
break;
        case 11:
{
	if(init)
	{
		if (AIFAdjustExperience != null)
		{
			// For id 11 the agent fallback casts agent after the type check, so the cast cannot
			// fail on this path.
			if(AIFAdjustExperience(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Running)
			{
				activeID = -1;
				return BehaveResult.Running;
			}
		}
		else if(AIFSAdjustExperience != null)
		{
			if(AIFSAdjustExperience(sender) == BehaveResult.Running)
			{
				activeID = -1;
				return BehaveResult.Running;
			}
		}
		else if (agent != null && agent is BABehaviourLibrary_BehaviourImpl)
		{
			if(((BABehaviourLibrary_BehaviourImpl)agent).InitAdjustExperienceAction(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Running)
			{
				activeID = -1;
				return BehaveResult.Running;
			}
		}
	}

	// ATFAdjustExperience receives floatParameter and stringParameter unchanged, while the
	// sender-only and parameterless forms get no node parameters at all.
	if(ATFAdjustExperience != null)
	{
		r = ATFAdjustExperience(sender, stringParameter, floatParameter, agent, data);
		activeID = -1;
		return r;
	}
	else if(ATFSAdjustExperience != null)
	{
		r = ATFSAdjustExperience(sender);
		activeID = -1;
		return r;
	}
	else if(ATFPAdjustExperience != null)
	{
		r = ATFPAdjustExperience();
		activeID = -1;
		return r;
	}
	else if (agent != null && agent is BABehaviourLibrary_BehaviourImpl)
	{
		r = ((BABehaviourLibrary_BehaviourImpl)agent).TickAdjustExperienceAction(sender, stringParameter, floatParameter, agent, data);
		activeID = -1;
		return r;
	}
}
break;
        case 12:
{
	if(init)
	{
		if (AIFDieEffect != null)
		{
			// Id 12 follows the action pattern shared by ids 1 to 12, which all use AIF and ATF
			// delegate sets and agent methods ending in Action.
			if(AIFDieEffect(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Running)
			{
				activeID = -1;
				return BehaveResult.Running;
			}
		}
		else if(AIFSDieEffect != null)
		{
			if(AIFSDieEffect(sender) == BehaveResult.Running)
			{
				activeID = -1;
				return BehaveResult.Running;
			}
		}
		else if (agent != null && agent is BABehaviourLibrary_BehaviourImpl)
		{
			if(((BABehaviourLibrary_BehaviourImpl)agent).InitDieEffectAction(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Running)
			{
				activeID = -1;
				return BehaveResult.Running;
			}
		}
	}

	// The value returned for id 12 comes from a single tick handler, never a mix of several.
	if(ATFDieEffect != null)
	{
		r = ATFDieEffect(sender, stringParameter, floatParameter, agent, data);
		activeID = -1;
		return r;
	}
	else if(ATFSDieEffect != null)
	{
		r = ATFSDieEffect(sender);
		activeID = -1;
		return r;
	}
	else if(ATFPDieEffect != null)
	{
		r = ATFPDieEffect();
		activeID = -1;
		return r;
	}
	else if (agent != null && agent is BABehaviourLibrary_BehaviourImpl)
	{
		r = ((BABehaviourLibrary_BehaviourImpl)agent).TickDieEffectAction(sender, stringParameter, floatParameter, agent, data);
		activeID = -1;
		return r;
	}
}
break;
        case 15:
{
	if(init)
	{
		// Ids 15 to 20 use the DIF and DTF delegate sets and agent methods ending in Decorator,
		// but the control flow matches the action cases exactly.
		if (DIFDuration != null)
		{
			if(DIFDuration(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Running)
			{
				activeID = -1;
				return BehaveResult.Running;
			}
		}
		else if(DIFSDuration != null)
		{
			if(DIFSDuration(sender) == BehaveResult.Running)
			{
				activeID = -1;
				return BehaveResult.Running;
			}
		}
		else if (agent != null && agent is BABehaviourLibrary_BehaviourImpl)
		{
			if(((BABehaviourLibrary_BehaviourImpl)agent).InitDurationDecorator(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Running)
			{
				activeID = -1;
				return BehaveResult.Running;
			}
		}
	}

	// A decorator's tick handler returns the node result directly. This method does not tick any
	// child node itself.
	if(DTFDuration != null)
	{
		r = DTFDuration(sender, stringParameter, floatParameter, agent, data);
		activeID = -1;
		return r;
	}
	else if(DTFSDuration != null)
	{
		r = DTFSDuration(sender);
		activeID = -1;
		return r;
	}
	else if(DTFPDuration != null)
	{
		r = DTFPDuration();
		activeID = -1;
		return r;
	}
	else if (agent != null && agent is BABehaviourLibrary_BehaviourImpl)
	{
		r = ((BABehaviourLibrary_BehaviourImpl)agent).TickDurationDecorator(sender, stringParameter, floatParameter, agent, data);
		activeID = -1;
		return r;
	}
}
break;
        case 16:
{
	if(init)
	{
		if (DIFWhileAlive != null)
		{
			// For id 16 the priority order holds as well: DIFWhileAlive, then DIFSWhileAlive, then
			// InitWhileAliveDecorator on the agent.
			if(DIFWhileAlive(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Running)
			{
				activeID = -1;
				return BehaveResult.Running;
			}
		}
		else if(DIFSWhileAlive != null)
		{
			if(DIFSWhileAlive(sender) == BehaveResult.Running)
			{
				activeID = -1;
				return BehaveResult.Running;
			}
		}
		else if (agent != null && agent is BABehaviourLibrary_BehaviourImpl)
		{
			if(((BABehaviourLibrary_BehaviourImpl)agent).InitWhileAliveDecorator(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Running)
			{
				activeID = -1;
				return BehaveResult.Running;
			}
		}
	}

	// If init was false, id 16 starts here, and a Running result is passed straight back to the
	// caller.
	if(DTFWhileAlive != null)
	{
		r = DTFWhileAlive(sender, stringParameter, floatParameter, agent, data);
		activeID = -1;
		return r;
	}
	else if(DTFSWhileAlive != null)
	{
		r = DTFSWhileAlive(sender);
		activeID = -1;
		return r;
	}
	else if(DTFPWhileAlive != null)
	{
		r = DTFPWhileAlive();
		activeID = -1;
		return r;
	}
	else if (agent != null && agent is BABehaviourLibrary_BehaviourImpl)
	{
		r = ((BABehaviourLibrary_BehaviourImpl)agent).TickWhileAliveDecorator(sender, stringParameter, floatParameter, agent, data);
		activeID = -1;
		return r;
	}
}
break;
        case 17:
{
	if(init)
	{
		if (DIFWhilePlayerNotInRange != null)
		{
			// For id 17, as in every case, activeID is set back to -1 before the early Running
			// return, just as it is on the tick returns.
			if(DIFWhilePlayerNotInRange(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Running)
			{
				activeID = -1;
				return BehaveResult.Running;
			}
		}
		else if(DIFSWhilePlayerNotInRange != null)
		{
			if(DIFSWhilePlayerNotInRange(sender) == BehaveResult.Running)
			{
				activeID = -1;
				return BehaveResult.Running;
			}
		}
		else if (agent != null && agent is BABehaviourLibrary_BehaviourImpl)
		{
			if(((BABehaviourLibrary_BehaviourImpl)agent).InitWhilePlayerNotInRangeDecorator(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Running)
			{
				activeID = -1;
				return BehaveResult.Running;
			}
		}
	}

	// DTFPWhilePlayerNotInRange is tried only when both DTFWhilePlayerNotInRange and
	// DTFSWhilePlayerNotInRange are null.
	if(DTFWhilePlayerNotInRange != null)
	{
		r = DTFWhilePlayerNotInRange(sender, stringParameter, floatParameter, agent, data);
		activeID = -1;
		return r;
	}
	else if(DTFSWhilePlayerNotInRange != null)
	{
		r = DTFSWhilePlayerNotInRange(sender);
		activeID = -1;
		return r;
	}
	else if(DTFPWhilePlayerNotInRange != null)
	{
		r = DTFPWhilePlayerNotInRange();
		activeID = -1;
		return r;
	}
	else if (agent != null && agent is BABehaviourLibrary_BehaviourImpl)
	{
		r = ((BABehaviourLibrary_BehaviourImpl)agent).TickWhilePlayerNotInRangeDecorator(sender, stringParameter, floatParameter, agent, data);
		activeID = -1;
		return r;
	}
}
break;
        case 18:
{
	if(init)
	{
		if (DIFWhilePlayerInRange != null)
		{
			// Id 18 is handled separately from id 17, with its own delegates and agent methods, so
			// setting a handler for one does not affect the other.
			if(DIFWhilePlayerInRange(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Running)
			{
				activeID = -1;
				return BehaveResult.Running;
			}
		}
		else if(DIFSWhilePlayerInRange != null)
		{
			if(DIFSWhilePlayerInRange(sender) == BehaveResult.Running)
			{
				activeID = -1;
				return BehaveResult.Running;
			}
		}
		else if (agent != null && agent is BABehaviourLibrary_BehaviourImpl)
		{
			if(((BABehaviourLibrary_BehaviourImpl)agent).InitWhilePlayerInRangeDecorator(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Running)
			{
				activeID = -1;
				return BehaveResult.Running;
			}
		}
	}

	// For id 18 the agent-method fallback is reached only when all three DTF delegates are null.
	if(DTFWhilePlayerInRange != null)
	{
		r = DTFWhilePlayerInRange(sender, stringParameter, floatParameter, agent, data);
		activeID = -1;
		return r;
	}
	else if(DTFSWhilePlayerInRange != null)
	{
		r = DTFSWhilePlayerInRange(sender);
		activeID = -1;
		return r;
	}
	else if(DTFPWhilePlayerInRange != null)
	{
		r = DTFPWhilePlayerInRange();
		activeID = -1;
		return r;
	}
	else if (agent != null && agent is BABehaviourLibrary_BehaviourImpl)
	{
		r = ((BABehaviourLibrary_BehaviourImpl)agent).TickWhilePlayerInRangeDecorator(sender, stringParameter, floatParameter, agent, data);
		activeID = -1;
		return r;
	}
}
break;
        case 19:
{
	if(init)
	{
		if (DIFWhileHealth != null)
		{
			// Id 19 runs its init handler only on the tick where init is true. Later ticks with
			// init false go straight to the tick chain.
			if(DIFWhileHealth(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Running)
			{
				activeID = -1;
				return BehaveResult.Running;
			}
		}
		else if(DIFSWhileHealth != null)
		{
			if(DIFSWhileHealth(sender) == BehaveResult.Running)
			{
				activeID = -1;
				return BehaveResult.Running;
			}
		}
		else if (agent != null && agent is BABehaviourLibrary_BehaviourImpl)
		{
			if(((BABehaviourLibrary_BehaviourImpl)agent).InitWhileHealthDecorator(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Running)
			{
				activeID = -1;
				return BehaveResult.Running;
			}
		}
	}

	// As with every id, the result of the id 19 tick handler is returned without checking or
	// changing it.
	if(DTFWhileHealth != null)
	{
		r = DTFWhileHealth(sender, stringParameter, floatParameter, agent, data);
		activeID = -1;
		return r;
	}
	else if(DTFSWhileHealth != null)
	{
		r = DTFSWhileHealth(sender);
		activeID = -1;
		return r;
	}
	else if(DTFPWhileHealth != null)
	{
		r = DTFPWhileHealth();
		activeID = -1;
		return r;
	}
	else if (agent != null && agent is BABehaviourLibrary_BehaviourImpl)
	{
		r = ((BABehaviourLibrary_BehaviourImpl)agent).TickWhileHealthDecorator(sender, stringParameter, floatParameter, agent, data);
		activeID = -1;
		return r;
	}
}
break;
        case 20:
{
	if(init)
	{
		if (DIFWhileNotHealth != null)
		{
			// Id 20 is the last id in the switch. Any larger id is treated like 13 and 14 and
			// skips straight to agent.Tick.
			if(DIFWhileNotHealth(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Running)
			{
				activeID = -1;
				return BehaveResult.Running;
			}
		}
		else if(DIFSWhileNotHealth != null)
		{
			if(DIFSWhileNotHealth(sender) == BehaveResult.Running)
			{
				activeID = -1;
				return BehaveResult.Running;
			}
		}
		else if (agent != null && agent is BABehaviourLibrary_BehaviourImpl)
		{
			if(((BABehaviourLibrary_BehaviourImpl)agent).InitWhileNotHealthDecorator(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Running)
			{
				activeID = -1;
				return BehaveResult.Running;
			}
		}
	}

	// For id 20, if no delegate is set and the agent type does not match, control breaks out to
	// the agent.Tick fallback.
	if(DTFWhileNotHealth != null)
	{
		r = DTFWhileNotHealth(sender, stringParameter, floatParameter, agent, data);
		activeID = -1;
		return r;
	}
	else if(DTFSWhileNotHealth != null)
	{
		r = DTFSWhileNotHealth(sender);
		activeID = -1;
		return r;
	}
	else if(DTFPWhileNotHealth != null)
	{
		r = DTFPWhileNotHealth();
		activeID = -1;
		return r;
	}
	else if (agent != null && agent is BABehaviourLibrary_BehaviourImpl)
	{
		r = ((BABehaviourLibrary_BehaviourImpl)agent).TickWhileNotHealthDecorator(sender, stringParameter, floatParameter, agent, data);
		activeID = -1;
		return r;
	}
}
break;
        }
		// This point is reached for unknown ids and for known ids with no usable tick handler.
		// init is passed on so agent.Tick also sees the first tick. agent is not null-checked
		// here, so a null agent throws NullReferenceException.
		r = agent.Tick(sender, init);
		// The fallback clears activeID the same way as the handler branches, so every normal
		// return leaves it at -1.
		activeID = -1;
		return r;
    }
}
