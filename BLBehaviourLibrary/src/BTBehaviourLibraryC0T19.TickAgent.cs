/*
 * Routes one behaviour-tree tick for node id to whichever handler is registered for it, and keeps
 * the running node in activeID and the init flag in m_Init while that handler runs. Each known id
 * has a fixed chain. When init is true, an optional setup step runs first, taken from a
 * five-argument delegate, a sender-only delegate or an Init method on a
 * BABehaviourLibrary_BehaviourImpl agent, and a Failure from it ends the tick. The tick step then
 * takes the first available five-argument, sender-only or parameterless delegate, or the agent's
 * matching Tick method, and returns its result. Ids with no case, and ids with nothing to call,
 * fall through to agent.Tick.
 */
using Behave.Runtime;
using UnityEngine;
public partial class BTBehaviourLibraryC0T19 : Tree
{
    /// <summary>
    /// Returns the result for node id by trying handlers in a fixed priority order. The first
    /// non-null delegate wins and later ones are never consulted, so if both ATFWait and ATFPWait
    /// are assigned, only ATFWait runs. sender, stringParameter, floatParameter, agent and data are
    /// passed unchanged to every five-argument handler, and sender alone goes to the sender-only
    /// ones. Each return path sets activeID back to -1 after the chosen handler has returned. An
    /// exception from a handler propagates with activeID still equal to id.
    /// </summary>
    public override BehaveResult TickAgent(IAgent agent, int id, bool init, Tree sender, string stringParameter, float floatParameter, object data)
    {
        // Set before any handler runs, so code invoked below can read which node is being ticked.
        // It keeps the value id for the whole handler call.
        activeID = id;
        // m_Init records the init flag of the latest call. Unlike activeID, it is not cleared on
        // return, so afterwards it still holds this call's init value.
        m_Init = init;
        // Holds the handler's answer while activeID is cleared. The value has to be captured
        // first, because the reset comes after the handler returns but before the value leaves the
        // method.
        BehaveResult result;
        // Ids 1 to 12 go to action handlers and ids 15 to 20 go to decorator handlers. Ids 13 and
        // 14, and any other value including negatives, match no case and go straight to the
        // agent.Tick call after the switch.
        switch (id)
        {
            // Id 1 uses the StartAnimation handlers. The chain shape below is repeated for every
            // other case, with only the handler names changed.
            case 1:
            {
                // The setup step runs only when the caller passes init as true. When init is false
                // it is skipped entirely and only the tick step below runs.
                if (init)
                {
                    // The three setup sources form an else-if chain, so at most one of
                    // AIFStartAnimation, AIFSStartAnimation or InitStartAnimationAction runs. A
                    // set delegate hides the agent method, even when the agent is a
                    // BABehaviourLibrary_BehaviourImpl.
                    if (AIFStartAnimation != null)
                    {
                        // Only Failure aborts. A Success or Running from setup is discarded and
                        // control moves on to the tick step, so the caller sees the setup result
                        // only when it is Failure.
                        if (AIFStartAnimation(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure)
                        {
                            // Cleared before the early return, so a setup failure leaves activeID
                            // in the same state as a normal return.
                            activeID = -1;
                            return BehaveResult.Failure;
                        }
                    } 
                    else if (AIFSStartAnimation != null)
                    {
                        // The sender-only form is consulted only when AIFStartAnimation is null.
                        // It receives no agent, string, float or data argument.
                        if (AIFSStartAnimation(sender) == BehaveResult.Failure)
                        {
                            activeID = -1;
                            return BehaveResult.Failure;
                        }
                    } 
                    else if (agent is BABehaviourLibrary_BehaviourImpl && ((BABehaviourLibrary_BehaviourImpl)agent).InitStartAnimationAction(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure)
                    {
                        // Reached only when neither setup delegate is set and the agent is a
                        // BABehaviourLibrary_BehaviourImpl. For any other agent type the setup
                        // step is skipped without error, and the tick step still runs.
                        activeID = -1;
                        return BehaveResult.Failure;
                    }
                }
                // The tick step tries four sources in order: the five-argument delegate, the
                // sender-only delegate, the parameterless delegate, then the agent method. The
                // first available one decides the result.
                if (ATFStartAnimation != null)
                {
                    result = ATFStartAnimation(sender, stringParameter, floatParameter, agent, data);
                    // The reset follows the call, so ATFStartAnimation still sees activeID as 1
                    // while it runs.
                    activeID = -1;
                    return result;
                }
                if (ATFSStartAnimation != null)
                {
                    // The sender-only tick form is used only when ATFStartAnimation is null.
                    result = ATFSStartAnimation(sender);
                    activeID = -1;
                    return result;
                }
                // The parameterless form exists only for the tick step. The setup chain offers
                // only five-argument and sender-only delegates.
                if (ATFPStartAnimation != null)
                {
                    result = ATFPStartAnimation();
                    activeID = -1;
                    return result;
                }
                // Tests the agent's own type rather than a delegate. A null agent fails this test,
                // just as an agent of another type does.
                if (agent is BABehaviourLibrary_BehaviourImpl)
                {
                    result = ((BABehaviourLibrary_BehaviourImpl)agent).TickStartAnimationAction(sender, stringParameter, floatParameter, agent, data);
                    activeID = -1;
                    return result;
                }
            }
            // Reached when no tick delegate is set and the agent is not a
            // BABehaviourLibrary_BehaviourImpl. The tick then falls through to agent.Tick, even if
            // a setup delegate above has already run and succeeded.
            break;
            // Id 2 uses the WalkRandomDir handlers, with the same priority order as id 1.
            case 2:
            {
                // For example, with init true, AIFWalkRandomDir null and AIFSWalkRandomDir
                // returning Running, setup passes. The tick result then comes from the first
                // non-null tick delegate or from TickWalkRandomDirAction.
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
                    else if (agent is BABehaviourLibrary_BehaviourImpl && ((BABehaviourLibrary_BehaviourImpl)agent).InitWalkRandomDirAction(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure)
                    {
                        // A Failure from InitWalkRandomDirAction ends the tick here, so none of
                        // the WalkRandomDir tick handlers is called.
                        activeID = -1;
                        return BehaveResult.Failure;
                    }
                }
                // Reached on every tick, whether or not init was true and whichever setup source
                // ran.
                if (ATFWalkRandomDir != null)
                {
                    result = ATFWalkRandomDir(sender, stringParameter, floatParameter, agent, data);
                    activeID = -1;
                    return result;
                }
                if (ATFSWalkRandomDir != null)
                {
                    result = ATFSWalkRandomDir(sender);
                    activeID = -1;
                    return result;
                }
                if (ATFPWalkRandomDir != null)
                {
                    result = ATFPWalkRandomDir();
                    activeID = -1;
                    return result;
                }
                if (agent is BABehaviourLibrary_BehaviourImpl)
                {
                    // The agent method receives the agent as both the target and the fourth
                    // argument, the same as the five-argument delegates do.
                    result = ((BABehaviourLibrary_BehaviourImpl)agent).TickWalkRandomDirAction(sender, stringParameter, floatParameter, agent, data);
                    activeID = -1;
                    return result;
                }
            }
            // Reached only when every WalkRandomDir tick source is missing.
            break;
            // Id 3 uses the Wait handlers. Take init true, AIFWait null, AIFSWait returning
            // Success, ATFWait and ATFSWait null, and ATFPWait returning Running. Setup passes,
            // ATFPWait is called with no arguments, activeID becomes -1 and Running is returned.
            case 3:
            {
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
                        // A Success here is ignored. Only a Failure from AIFSWait would stop the
                        // tick step below from running.
                        if (AIFSWait(sender) == BehaveResult.Failure)
                        {
                            activeID = -1;
                            return BehaveResult.Failure;
                        }
                    } 
                    else if (agent is BABehaviourLibrary_BehaviourImpl && ((BABehaviourLibrary_BehaviourImpl)agent).InitWaitAction(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure)
                    {
                        activeID = -1;
                        return BehaveResult.Failure;
                    }
                }
                // With init false, this is the first check made for id 3.
                if (ATFWait != null)
                {
                    result = ATFWait(sender, stringParameter, floatParameter, agent, data);
                    activeID = -1;
                    return result;
                }
                if (ATFSWait != null)
                {
                    result = ATFSWait(sender);
                    activeID = -1;
                    return result;
                }
                if (ATFPWait != null)
                {
                    result = ATFPWait();
                    activeID = -1;
                    return result;
                }
                // When the agent is of another type and no Wait tick delegate is set, this test
                // fails and the break sends the tick to agent.Tick.
                if (agent is BABehaviourLibrary_BehaviourImpl)
                {
                    result = ((BABehaviourLibrary_BehaviourImpl)agent).TickWaitAction(sender, stringParameter, floatParameter, agent, data);
                    activeID = -1;
                    return result;
                }
            }
            break;
            // Id 4 uses the Stop handlers, with the same setup-then-tick order.
            case 4:
            {
                if (init)
                {
                    if (AIFStop != null)
                    {
                        // When AIFStop is set, it alone decides whether setup passes. AIFSStop and
                        // InitStopAction are not called, even if AIFStop returns Success.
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
                    else if (agent is BABehaviourLibrary_BehaviourImpl && ((BABehaviourLibrary_BehaviourImpl)agent).InitStopAction(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure)
                    {
                        activeID = -1;
                        return BehaveResult.Failure;
                    }
                }
                // The tick step runs right after a passing setup within the same call. Setup and
                // tick are not split across separate ticks.
                if (ATFStop != null)
                {
                    result = ATFStop(sender, stringParameter, floatParameter, agent, data);
                    activeID = -1;
                    return result;
                }
                if (ATFSStop != null)
                {
                    result = ATFSStop(sender);
                    activeID = -1;
                    return result;
                }
                if (ATFPStop != null)
                {
                    result = ATFPStop();
                    activeID = -1;
                    return result;
                }
                if (agent is BABehaviourLibrary_BehaviourImpl)
                {
                    // This is the last tick source for id 4. If it is unavailable, control falls
                    // to the break and then to agent.Tick.
                    result = ((BABehaviourLibrary_BehaviourImpl)agent).TickStopAction(sender, stringParameter, floatParameter, agent, data);
                    activeID = -1;
                    return result;
                }
            }
            break;
            // Id 5 uses the RandomRotate handlers.
            case 5:
            {
                if (init)
                {
                    if (AIFRandomRotate != null)
                    {
                        if (AIFRandomRotate(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure)
                        {
                            // As in every other case, a setup failure returns Failure directly
                            // without consulting any tick handler.
                            activeID = -1;
                            return BehaveResult.Failure;
                        }
                    } 
                    else if (AIFSRandomRotate != null)
                    {
                        if (AIFSRandomRotate(sender) == BehaveResult.Failure)
                        {
                            activeID = -1;
                            return BehaveResult.Failure;
                        }
                    } 
                    else if (agent is BABehaviourLibrary_BehaviourImpl && ((BABehaviourLibrary_BehaviourImpl)agent).InitRandomRotateAction(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure)
                    {
                        activeID = -1;
                        return BehaveResult.Failure;
                    }
                }
                if (ATFRandomRotate != null)
                {
                    // The result is returned exactly as the delegate gives it. Failure, Success
                    // and Running all pass through without any mapping.
                    result = ATFRandomRotate(sender, stringParameter, floatParameter, agent, data);
                    activeID = -1;
                    return result;
                }
                if (ATFSRandomRotate != null)
                {
                    result = ATFSRandomRotate(sender);
                    activeID = -1;
                    return result;
                }
                if (ATFPRandomRotate != null)
                {
                    result = ATFPRandomRotate();
                    activeID = -1;
                    return result;
                }
                if (agent is BABehaviourLibrary_BehaviourImpl)
                {
                    result = ((BABehaviourLibrary_BehaviourImpl)agent).TickRandomRotateAction(sender, stringParameter, floatParameter, agent, data);
                    activeID = -1;
                    return result;
                }
            }
            break;
            // Id 6 uses the SeekPlayer handlers.
            case 6:
            {
                if (init)
                {
                    // AIFSeekPlayer and AIFSSeekPlayer differ only in arity. The five-argument
                    // form takes priority whenever both are set.
                    if (AIFSeekPlayer != null)
                    {
                        if (AIFSeekPlayer(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure)
                        {
                            activeID = -1;
                            return BehaveResult.Failure;
                        }
                    } 
                    else if (AIFSSeekPlayer != null)
                    {
                        if (AIFSSeekPlayer(sender) == BehaveResult.Failure)
                        {
                            activeID = -1;
                            return BehaveResult.Failure;
                        }
                    } 
                    else if (agent is BABehaviourLibrary_BehaviourImpl && ((BABehaviourLibrary_BehaviourImpl)agent).InitSeekPlayerAction(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure)
                    {
                        activeID = -1;
                        return BehaveResult.Failure;
                    }
                }
                if (ATFSeekPlayer != null)
                {
                    result = ATFSeekPlayer(sender, stringParameter, floatParameter, agent, data);
                    activeID = -1;
                    return result;
                }
                if (ATFSSeekPlayer != null)
                {
                    result = ATFSSeekPlayer(sender);
                    activeID = -1;
                    return result;
                }
                if (ATFPSeekPlayer != null)
                {
                    // ATFPSeekPlayer is reached only when both argument-taking tick delegates for
                    // SeekPlayer are null.
                    result = ATFPSeekPlayer();
                    activeID = -1;
                    return result;
                }
                if (agent is BABehaviourLibrary_BehaviourImpl)
                {
                    result = ((BABehaviourLibrary_BehaviourImpl)agent).TickSeekPlayerAction(sender, stringParameter, floatParameter, agent, data);
                    activeID = -1;
                    return result;
                }
            }
            break;
            // Id 7 uses the Attack handlers.
            case 7:
            {
                if (init)
                {
                    if (AIFAttack != null)
                    {
                        if (AIFAttack(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure)
                        {
                            activeID = -1;
                            return BehaveResult.Failure;
                        }
                    } 
                    else if (AIFSAttack != null)
                    {
                        if (AIFSAttack(sender) == BehaveResult.Failure)
                        {
                            activeID = -1;
                            return BehaveResult.Failure;
                        }
                    } 
                    else if (agent is BABehaviourLibrary_BehaviourImpl && ((BABehaviourLibrary_BehaviourImpl)agent).InitAttackAction(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure)
                    {
                        activeID = -1;
                        return BehaveResult.Failure;
                    }
                }
                if (ATFAttack != null)
                {
                    result = ATFAttack(sender, stringParameter, floatParameter, agent, data);
                    activeID = -1;
                    return result;
                }
                if (ATFSAttack != null)
                {
                    result = ATFSAttack(sender);
                    activeID = -1;
                    return result;
                }
                if (ATFPAttack != null)
                {
                    result = ATFPAttack();
                    activeID = -1;
                    return result;
                }
                if (agent is BABehaviourLibrary_BehaviourImpl)
                {
                    // Like every agent fallback, this is called only when none of the three Attack
                    // tick delegates is set.
                    result = ((BABehaviourLibrary_BehaviourImpl)agent).TickAttackAction(sender, stringParameter, floatParameter, agent, data);
                    activeID = -1;
                    return result;
                }
            }
            break;
            // Id 8 uses the EvadePlayer handlers.
            case 8:
            {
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
                    else if (agent is BABehaviourLibrary_BehaviourImpl && ((BABehaviourLibrary_BehaviourImpl)agent).InitEvadePlayerAction(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure)
                    {
                        // When init is false, none of the EvadePlayer setup handlers runs on this
                        // call.
                        activeID = -1;
                        return BehaveResult.Failure;
                    }
                }
                if (ATFEvadePlayer != null)
                {
                    result = ATFEvadePlayer(sender, stringParameter, floatParameter, agent, data);
                    activeID = -1;
                    return result;
                }
                if (ATFSEvadePlayer != null)
                {
                    result = ATFSEvadePlayer(sender);
                    activeID = -1;
                    return result;
                }
                if (ATFPEvadePlayer != null)
                {
                    result = ATFPEvadePlayer();
                    activeID = -1;
                    return result;
                }
                if (agent is BABehaviourLibrary_BehaviourImpl)
                {
                    // The agent method gets the same five arguments as ATFEvadePlayer would, so
                    // the two forms are interchangeable in what they can read.
                    result = ((BABehaviourLibrary_BehaviourImpl)agent).TickEvadePlayerAction(sender, stringParameter, floatParameter, agent, data);
                    activeID = -1;
                    return result;
                }
            }
            break;
            // Id 9 uses the Destroy handlers.
            case 9:
            {
                if (init)
                {
                    if (AIFDestroy != null)
                    {
                        // AIFDestroy sees the same stringParameter and floatParameter that the
                        // tick handler will later receive on this call.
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
                    else if (agent is BABehaviourLibrary_BehaviourImpl && ((BABehaviourLibrary_BehaviourImpl)agent).InitDestroyAction(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure)
                    {
                        activeID = -1;
                        return BehaveResult.Failure;
                    }
                }
                if (ATFDestroy != null)
                {
                    // If ATFDestroy is set, it runs on every tick for id 9, and the agent's
                    // TickDestroyAction is never used.
                    result = ATFDestroy(sender, stringParameter, floatParameter, agent, data);
                    activeID = -1;
                    return result;
                }
                if (ATFSDestroy != null)
                {
                    result = ATFSDestroy(sender);
                    activeID = -1;
                    return result;
                }
                if (ATFPDestroy != null)
                {
                    result = ATFPDestroy();
                    activeID = -1;
                    return result;
                }
                if (agent is BABehaviourLibrary_BehaviourImpl)
                {
                    result = ((BABehaviourLibrary_BehaviourImpl)agent).TickDestroyAction(sender, stringParameter, floatParameter, agent, data);
                    activeID = -1;
                    return result;
                }
            }
            break;
            // Id 10 uses the NotifyDeath handlers.
            case 10:
            {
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
                    else if (agent is BABehaviourLibrary_BehaviourImpl && ((BABehaviourLibrary_BehaviourImpl)agent).InitNotifyDeathAction(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure)
                    {
                        // For a NotifyDeath setup failure, the return value is the constant
                        // Failure, not a value read back from a handler.
                        activeID = -1;
                        return BehaveResult.Failure;
                    }
                }
                if (ATFNotifyDeath != null)
                {
                    result = ATFNotifyDeath(sender, stringParameter, floatParameter, agent, data);
                    activeID = -1;
                    return result;
                }
                if (ATFSNotifyDeath != null)
                {
                    result = ATFSNotifyDeath(sender);
                    activeID = -1;
                    return result;
                }
                if (ATFPNotifyDeath != null)
                {
                    // The parameterless delegate sees none of this call's arguments. It can only
                    // use state it has captured elsewhere, such as activeID on this tree.
                    result = ATFPNotifyDeath();
                    activeID = -1;
                    return result;
                }
                if (agent is BABehaviourLibrary_BehaviourImpl)
                {
                    result = ((BABehaviourLibrary_BehaviourImpl)agent).TickNotifyDeathAction(sender, stringParameter, floatParameter, agent, data);
                    activeID = -1;
                    return result;
                }
            }
            break;
            // Id 11 uses the AdjustExperience handlers.
            case 11:
            {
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
                    else if (agent is BABehaviourLibrary_BehaviourImpl && ((BABehaviourLibrary_BehaviourImpl)agent).InitAdjustExperienceAction(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure)
                    {
                        // The early-return pattern matches the other ids: activeID is cleared,
                        // then Failure is returned.
                        activeID = -1;
                        return BehaveResult.Failure;
                    }
                }
                if (ATFAdjustExperience != null)
                {
                    result = ATFAdjustExperience(sender, stringParameter, floatParameter, agent, data);
                    activeID = -1;
                    return result;
                }
                if (ATFSAdjustExperience != null)
                {
                    result = ATFSAdjustExperience(sender);
                    activeID = -1;
                    return result;
                }
                if (ATFPAdjustExperience != null)
                {
                    result = ATFPAdjustExperience();
                    activeID = -1;
                    return result;
                }
                if (agent is BABehaviourLibrary_BehaviourImpl)
                {
                    // The agent's result is returned unchanged after activeID is cleared.
                    result = ((BABehaviourLibrary_BehaviourImpl)agent).TickAdjustExperienceAction(sender, stringParameter, floatParameter, agent, data);
                    activeID = -1;
                    return result;
                }
            }
            break;
            // Id 12 uses the DieEffect handlers and is the last action id. Ids 13 and 14 have no
            // case and go to agent.Tick.
            case 12:
            {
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
                    else if (agent is BABehaviourLibrary_BehaviourImpl && ((BABehaviourLibrary_BehaviourImpl)agent).InitDieEffectAction(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure)
                    {
                        // Failure from InitDieEffectAction short-circuits before any DieEffect
                        // tick source is considered.
                        activeID = -1;
                        return BehaveResult.Failure;
                    }
                }
                if (ATFDieEffect != null)
                {
                    result = ATFDieEffect(sender, stringParameter, floatParameter, agent, data);
                    activeID = -1;
                    return result;
                }
                if (ATFSDieEffect != null)
                {
                    result = ATFSDieEffect(sender);
                    activeID = -1;
                    return result;
                }
                if (ATFPDieEffect != null)
                {
                    result = ATFPDieEffect();
                    activeID = -1;
                    return result;
                }
                if (agent is BABehaviourLibrary_BehaviourImpl)
                {
                    // TickDieEffectAction is the final DieEffect source. If the agent is of
                    // another type, control goes to the break.
                    result = ((BABehaviourLibrary_BehaviourImpl)agent).TickDieEffectAction(sender, stringParameter, floatParameter, agent, data);
                    activeID = -1;
                    return result;
                }
            }
            break;
            // Id 15 starts the decorator ids, which use the Duration handlers. The shape is the
            // same as for the actions, but the setup delegates use the DIF and DIFS prefixes, the
            // tick delegates use DTF, DTFS and DTFP, and the agent methods end in Decorator
            // instead of Action.
            case 15:
            {
                if (init)
                {
                    // The setup priority is unchanged for decorators: DIFDuration, then
                    // DIFSDuration, then InitDurationDecorator.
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
                    else if (agent is BABehaviourLibrary_BehaviourImpl && ((BABehaviourLibrary_BehaviourImpl)agent).InitDurationDecorator(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure)
                    {
                        activeID = -1;
                        return BehaveResult.Failure;
                    }
                }
                if (DTFDuration != null)
                {
                    // The decorator's result goes straight back to the caller. Nothing here ticks
                    // a child node or combines results; any such work is left to the handler.
                    result = DTFDuration(sender, stringParameter, floatParameter, agent, data);
                    activeID = -1;
                    return result;
                }
                if (DTFSDuration != null)
                {
                    result = DTFSDuration(sender);
                    activeID = -1;
                    return result;
                }
                if (DTFPDuration != null)
                {
                    result = DTFPDuration();
                    activeID = -1;
                    return result;
                }
                if (agent is BABehaviourLibrary_BehaviourImpl)
                {
                    result = ((BABehaviourLibrary_BehaviourImpl)agent).TickDurationDecorator(sender, stringParameter, floatParameter, agent, data);
                    activeID = -1;
                    return result;
                }
            }
            break;
            // Id 16 uses the WhileAlive decorator handlers.
            case 16:
            {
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
                    else if (agent is BABehaviourLibrary_BehaviourImpl && ((BABehaviourLibrary_BehaviourImpl)agent).InitWhileAliveDecorator(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure)
                    {
                        // A WhileAlive setup failure ends the call the same way an action setup
                        // failure does.
                        activeID = -1;
                        return BehaveResult.Failure;
                    }
                }
                if (DTFWhileAlive != null)
                {
                    result = DTFWhileAlive(sender, stringParameter, floatParameter, agent, data);
                    activeID = -1;
                    return result;
                }
                if (DTFSWhileAlive != null)
                {
                    result = DTFSWhileAlive(sender);
                    activeID = -1;
                    return result;
                }
                if (DTFPWhileAlive != null)
                {
                    result = DTFPWhileAlive();
                    activeID = -1;
                    return result;
                }
                if (agent is BABehaviourLibrary_BehaviourImpl)
                {
                    // Reached only without any WhileAlive tick delegate, and only when the agent
                    // is a BABehaviourLibrary_BehaviourImpl.
                    result = ((BABehaviourLibrary_BehaviourImpl)agent).TickWhileAliveDecorator(sender, stringParameter, floatParameter, agent, data);
                    activeID = -1;
                    return result;
                }
            }
            break;
            // Id 17 uses the WhilePlayerNotInRange decorator handlers.
            case 17:
            {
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
                    else if (agent is BABehaviourLibrary_BehaviourImpl && ((BABehaviourLibrary_BehaviourImpl)agent).InitWhilePlayerNotInRangeDecorator(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure)
                    {
                        // When the agent is a BABehaviourLibrary_BehaviourImpl and no setup
                        // delegate is set, its InitWhilePlayerNotInRangeDecorator result decides
                        // whether the tick continues.
                        activeID = -1;
                        return BehaveResult.Failure;
                    }
                }
                if (DTFWhilePlayerNotInRange != null)
                {
                    // Any result other than a setup Failure reaches this point, including a
                    // Running from setup.
                    result = DTFWhilePlayerNotInRange(sender, stringParameter, floatParameter, agent, data);
                    activeID = -1;
                    return result;
                }
                if (DTFSWhilePlayerNotInRange != null)
                {
                    result = DTFSWhilePlayerNotInRange(sender);
                    activeID = -1;
                    return result;
                }
                if (DTFPWhilePlayerNotInRange != null)
                {
                    result = DTFPWhilePlayerNotInRange();
                    activeID = -1;
                    return result;
                }
                if (agent is BABehaviourLibrary_BehaviourImpl)
                {
                    result = ((BABehaviourLibrary_BehaviourImpl)agent).TickWhilePlayerNotInRangeDecorator(sender, stringParameter, floatParameter, agent, data);
                    activeID = -1;
                    return result;
                }
            }
            break;
            // Id 18 uses the WhilePlayerInRange decorator handlers.
            case 18:
            {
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
                    else if (agent is BABehaviourLibrary_BehaviourImpl && ((BABehaviourLibrary_BehaviourImpl)agent).InitWhilePlayerInRangeDecorator(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure)
                    {
                        activeID = -1;
                        return BehaveResult.Failure;
                    }
                }
                // Setting DTFWhilePlayerInRange takes over the tick step for id 18 completely,
                // whatever the agent type.
                if (DTFWhilePlayerInRange != null)
                {
                    result = DTFWhilePlayerInRange(sender, stringParameter, floatParameter, agent, data);
                    activeID = -1;
                    return result;
                }
                if (DTFSWhilePlayerInRange != null)
                {
                    result = DTFSWhilePlayerInRange(sender);
                    activeID = -1;
                    return result;
                }
                if (DTFPWhilePlayerInRange != null)
                {
                    result = DTFPWhilePlayerInRange();
                    activeID = -1;
                    return result;
                }
                if (agent is BABehaviourLibrary_BehaviourImpl)
                {
                    result = ((BABehaviourLibrary_BehaviourImpl)agent).TickWhilePlayerInRangeDecorator(sender, stringParameter, floatParameter, agent, data);
                    activeID = -1;
                    return result;
                }
            }
            break;
            // Id 19 uses the WhileHealth decorator handlers.
            case 19:
            {
                if (init)
                {
                    // This follows the same ordering rules as for id 20: the five-argument
                    // delegate wins over the sender-only one, which wins over the agent method.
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
                    else if (agent is BABehaviourLibrary_BehaviourImpl && ((BABehaviourLibrary_BehaviourImpl)agent).InitWhileHealthDecorator(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure)
                    {
                        activeID = -1;
                        return BehaveResult.Failure;
                    }
                }
                if (DTFWhileHealth != null)
                {
                    result = DTFWhileHealth(sender, stringParameter, floatParameter, agent, data);
                    activeID = -1;
                    return result;
                }
                if (DTFSWhileHealth != null)
                {
                    result = DTFSWhileHealth(sender);
                    activeID = -1;
                    return result;
                }
                if (DTFPWhileHealth != null)
                {
                    result = DTFPWhileHealth();
                    activeID = -1;
                    return result;
                }
                if (agent is BABehaviourLibrary_BehaviourImpl)
                {
                    // If this test fails, the break sends id 19 on to agent.Tick, the same
                    // fallback used for unknown ids.
                    result = ((BABehaviourLibrary_BehaviourImpl)agent).TickWhileHealthDecorator(sender, stringParameter, floatParameter, agent, data);
                    activeID = -1;
                    return result;
                }
            }
            break;
            // Id 20 uses the WhileNotHealth decorator handlers and is the highest id with a case.
            // Ids above 20 go to agent.Tick.
            case 20:
            {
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
                    else if (agent is BABehaviourLibrary_BehaviourImpl && ((BABehaviourLibrary_BehaviourImpl)agent).InitWhileNotHealthDecorator(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure)
                    {
                        // A Failure here means the WhileNotHealth tick handlers are skipped for
                        // this call.
                        activeID = -1;
                        return BehaveResult.Failure;
                    }
                }
                if (DTFWhileNotHealth != null)
                {
                    result = DTFWhileNotHealth(sender, stringParameter, floatParameter, agent, data);
                    activeID = -1;
                    return result;
                }
                if (DTFSWhileNotHealth != null)
                {
                    result = DTFSWhileNotHealth(sender);
                    activeID = -1;
                    return result;
                }
                if (DTFPWhileNotHealth != null)
                {
                    result = DTFPWhileNotHealth();
                    activeID = -1;
                    return result;
                }
                if (agent is BABehaviourLibrary_BehaviourImpl)
                {
                    // This is the final agent fallback in the switch. Any case that did not return
                    // before its break ends up at agent.Tick below.
                    result = ((BABehaviourLibrary_BehaviourImpl)agent).TickWhileNotHealthDecorator(sender, stringParameter, floatParameter, agent, data);
                    activeID = -1;
                    return result;
                }
            }
            break;
        }
        // This fallback serves unhandled ids and handled ids whose chains found nothing to call,
        // and it forwards the init flag unchanged. A null agent reaching this line throws a
        // NullReferenceException, so a null agent only works for ids whose tick delegate is set.
        result = agent.Tick(sender,init);
        // Cleared here as well, so every normal return from the method leaves activeID at -1.
        activeID = -1;
        // This returns whatever agent.Tick produced, with no mapping of Failure, Success or
        // Running.
        return result;
    }
}
