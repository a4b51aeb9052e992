/*
 * Routes one behaviour-tree tick for a node of BTBehaviourLibraryPrehistoricC1T0 to the handler
 * delegates bound for that node id, and falls back to the agent when no handler applies. TickAgent
 * switches on the integer id. In each case, when init is true, an init handler runs first and can
 * end the call early by returning Running. The case then returns the result of the first non-null
 * tick handler, tried in the order five-argument, one-argument, parameterless. If the id has no
 * case, or every tick handler for it is null, agent.Tick(sender, init) supplies the result. The
 * fields activeID and m_Init are set on entry, and activeID goes back to -1 before each return.
 */
using System;
using Behave.Runtime;

#region Behaviours

public partial class BTBehaviourLibraryPrehistoricC1T0 : Tree
{
    /// <summary>
    /// Overrides the Tree entry point. stringParameter, floatParameter and data reach only the
    /// five-argument handlers. The one-argument handlers get only sender, and the parameterless
    /// ones get nothing, so a handler bound through a narrower signature cannot see those values.
    /// agent is both a handler argument and the final fallback; if the fallback is reached with a
    /// null agent, the agent.Tick call throws a NullReferenceException.
    /// </summary>
    public override BehaveResult TickAgent(IAgent agent, int id, bool init, Tree sender, string stringParameter, float floatParameter, System.Object data)
    {
        // activeID holds the node id only while this call runs, because every return path below
        // sets it back to -1 first. If a handler throws, that assignment is skipped and activeID
        // keeps this id.
        activeID = id;
        // m_Init records the phase flag of the current call. Unlike activeID it is not reset on
        // return, so after the call it still holds the last init value passed in.
        m_Init = init;
        // result is assigned on every path that reads it: either from one tick handler inside a
        // case or from agent.Tick after the switch.
        BehaveResult result;
        // Cases are keyed by node id and are in no numeric order, which does not matter because a
        // switch on an int selects by value. Ids with no case, such as 5, 8 or 17, skip straight
        // to agent.Tick. All 24 cases share one two-stage pattern, so a change to that pattern has
        // to be repeated in each of them.
        switch (id)
        {
            // Node 1 uses the StartAnimation handlers. Stage one runs only when init is true and
            // is optional: a missing init handler does not stop the tick stage.
            case 1:
                // On a call with init false the init handlers are not consulted even if bound, and
                // control goes straight to the tick handlers.
                if (init)
                {
                    // The five-argument init handler takes precedence. AIFSStartAnimation is tried
                    // only when AIFStartAnimation is null, so if both are bound the one-argument
                    // form never runs.
                    if (AIFStartAnimation != null)
                    {
                        // Only a Running result from the init handler changes control flow.
                        // Success, Failure or any other value is discarded and the same call goes
                        // on to the tick handlers, so for an init handler only Running versus not
                        // Running matters.
                        if (AIFStartAnimation(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Running)
                        {
                            // Returning here skips the tick stage for this call, so no
                            // StartAnimation tick handler runs on a call whose init handler
                            // returned Running.
                            activeID = -1;
                            return BehaveResult.Running;
                        }
                    }
                    else
                    {
                        // The fallback init handler takes only the sender and is reached only when
                        // AIFStartAnimation is null. If both init handlers are null, stage one
                        // does nothing.
                        if (AIFSStartAnimation != null)
                        {
                            if (AIFSStartAnimation(sender) == BehaveResult.Running)
                            {
                                activeID = -1;
                                return BehaveResult.Running;
                            }
                        }
                    }
                }
                // Stage two calls exactly one tick handler and returns its result unchanged.
                // Example: init is true, AIFStartAnimation is null, AIFSStartAnimation returns
                // Success and ATFStartAnimation returns Failure. The Success is dropped and the
                // call returns Failure.
                if (ATFStartAnimation != null)
                {
                    // Whatever this handler returns, including Failure, becomes the node's result.
                    // Once a tick handler is found, the agent fallback is not consulted.
                    result = ATFStartAnimation(sender, stringParameter, floatParameter, agent, data);
                    activeID = -1;
                    return result;
                }
                else
                {
                    // This is checked only when ATFStartAnimation is null, so a bound
                    // five-argument handler hides both narrower forms.
                    if (ATFSStartAnimation != null)
                    {
                        result = ATFSStartAnimation(sender);
                        activeID = -1;
                        return result;
                    }
                    else
                    {
                        // The parameterless form is the last choice and receives none of sender,
                        // agent or the parameters.
                        if (ATFPStartAnimation != null)
                        {
                            result = ATFPStartAnimation();
                            activeID = -1;
                            return result;
                        }
                    }
                }
                // Reached only when all three StartAnimation tick handlers are null. The break
                // leads to agent.Tick with init unchanged, so on an init call both a stage-one
                // handler that did not return Running and the agent run in the same call.
                break;

            // Node 3 uses the Stop handlers with the same two stages. Example: init is false,
            // ATFStop is null and ATFSStop returns Failure. The call returns Failure without
            // touching AIFStop, AIFSStop or ATFPStop.
            case 3:
                if (init)
                {
                    if (AIFStop != null)
                    {
                        // As with node 1, AIFStop returning anything but Running lets this call
                        // continue to the Stop tick handlers.
                        if (AIFStop(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Running)
                        {
                            activeID = -1;
                            return BehaveResult.Running;
                        }
                    }
                    else
                    {
                        if (AIFSStop != null)
                        {
                            if (AIFSStop(sender) == BehaveResult.Running)
                            {
                                activeID = -1;
                                return BehaveResult.Running;
                            }
                        }
                    }
                }
                // If ATFStop is bound, its result is final, even when AIFStop ran earlier in the
                // same call and returned a different value.
                if (ATFStop != null)
                {
                    result = ATFStop(sender, stringParameter, floatParameter, agent, data);
                    activeID = -1;
                    return result;
                }
                else
                {
                    if (ATFSStop != null)
                    {
                        result = ATFSStop(sender);
                        activeID = -1;
                        return result;
                    }
                    else
                    {
                        if (ATFPStop != null)
                        {
                            result = ATFPStop();
                            activeID = -1;
                            return result;
                        }
                    }
                }
                break;

            // Node 4 uses the Wait handlers. Example: init is true, AIFWait is null and AIFSWait
            // returns Running. The call returns Running at once and no Wait tick handler is
            // called.
            case 4:
                if (init)
                {
                    if (AIFWait != null)
                    {
                        if (AIFWait(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Running)
                        {
                            activeID = -1;
                            return BehaveResult.Running;
                        }
                    }
                    else
                    {
                        if (AIFSWait != null)
                        {
                            if (AIFSWait(sender) == BehaveResult.Running)
                            {
                                activeID = -1;
                                return BehaveResult.Running;
                            }
                        }
                    }
                }
                // ATFWait receives the same floatParameter and stringParameter that AIFWait
                // received, so both stages of one call see the same values.
                if (ATFWait != null)
                {
                    result = ATFWait(sender, stringParameter, floatParameter, agent, data);
                    activeID = -1;
                    return result;
                }
                else
                {
                    if (ATFSWait != null)
                    {
                        result = ATFSWait(sender);
                        activeID = -1;
                        return result;
                    }
                    else
                    {
                        if (ATFPWait != null)
                        {
                            result = ATFPWait();
                            activeID = -1;
                            return result;
                        }
                    }
                }
                break;

            // Node 9 uses the DieEffect handlers. Example: init is true and AIFDieEffect returns
            // Failure. That Failure is dropped and the tick stage still runs; if no DieEffect tick
            // handler is bound, agent.Tick decides the result.
            case 9:
                if (init)
                {
                    if (AIFDieEffect != null)
                    {
                        if (AIFDieEffect(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Running)
                        {
                            activeID = -1;
                            return BehaveResult.Running;
                        }
                    }
                    else
                    {
                        if (AIFSDieEffect != null)
                        {
                            if (AIFSDieEffect(sender) == BehaveResult.Running)
                            {
                                activeID = -1;
                                return BehaveResult.Running;
                            }
                        }
                    }
                }
                if (ATFDieEffect != null)
                {
                    result = ATFDieEffect(sender, stringParameter, floatParameter, agent, data);
                    activeID = -1;
                    return result;
                }
                else
                {
                    if (ATFSDieEffect != null)
                    {
                        result = ATFSDieEffect(sender);
                        activeID = -1;
                        return result;
                    }
                    else
                    {
                        if (ATFPDieEffect != null)
                        {
                            result = ATFPDieEffect();
                            activeID = -1;
                            return result;
                        }
                    }
                }
                break;

            // Node 10 uses the NotifyDeath handlers. On an init call an init handler and then a
            // tick handler can both run in this one call, with the same sender, stringParameter,
            // floatParameter and data.
            case 10:
                if (init)
                {
                    if (AIFNotifyDeath != null)
                    {
                        if (AIFNotifyDeath(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Running)
                        {
                            activeID = -1;
                            return BehaveResult.Running;
                        }
                    }
                    else
                    {
                        if (AIFSNotifyDeath != null)
                        {
                            if (AIFSNotifyDeath(sender) == BehaveResult.Running)
                            {
                                activeID = -1;
                                return BehaveResult.Running;
                            }
                        }
                    }
                }
                // The tick stage ignores the init stage's return value, so a Failure from
                // AIFNotifyDeath still leads here.
                if (ATFNotifyDeath != null)
                {
                    result = ATFNotifyDeath(sender, stringParameter, floatParameter, agent, data);
                    activeID = -1;
                    return result;
                }
                else
                {
                    if (ATFSNotifyDeath != null)
                    {
                        result = ATFSNotifyDeath(sender);
                        activeID = -1;
                        return result;
                    }
                    else
                    {
                        if (ATFPNotifyDeath != null)
                        {
                            result = ATFPNotifyDeath();
                            activeID = -1;
                            return result;
                        }
                    }
                }
                break;

            // Node 11 uses the AdjustExperience handlers. Example: init is false,
            // ATFAdjustExperience and ATFSAdjustExperience are null, and ATFPAdjustExperience
            // returns Success. The result is Success, produced by a handler that receives neither
            // agent nor data.
            case 11:
                if (init)
                {
                    if (AIFAdjustExperience != null)
                    {
                        if (AIFAdjustExperience(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Running)
                        {
                            activeID = -1;
                            return BehaveResult.Running;
                        }
                    }
                    else
                    {
                        if (AIFSAdjustExperience != null)
                        {
                            if (AIFSAdjustExperience(sender) == BehaveResult.Running)
                            {
                                activeID = -1;
                                return BehaveResult.Running;
                            }
                        }
                    }
                }
                if (ATFAdjustExperience != null)
                {
                    result = ATFAdjustExperience(sender, stringParameter, floatParameter, agent, data);
                    activeID = -1;
                    return result;
                }
                else
                {
                    if (ATFSAdjustExperience != null)
                    {
                        result = ATFSAdjustExperience(sender);
                        activeID = -1;
                        return result;
                    }
                    else
                    {
                        if (ATFPAdjustExperience != null)
                        {
                            result = ATFPAdjustExperience();
                            activeID = -1;
                            return result;
                        }
                    }
                }
                break;

            // Node 12 uses the Destroy handlers. Once any Destroy tick handler is bound,
            // agent.Tick is not called for this node, so that handler alone decides the result.
            case 12:
                if (init)
                {
                    if (AIFDestroy != null)
                    {
                        if (AIFDestroy(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Running)
                        {
                            activeID = -1;
                            return BehaveResult.Running;
                        }
                    }
                    else
                    {
                        if (AIFSDestroy != null)
                        {
                            if (AIFSDestroy(sender) == BehaveResult.Running)
                            {
                                activeID = -1;
                                return BehaveResult.Running;
                            }
                        }
                    }
                }
                // ATFDestroy's result is returned directly, so a Running result here leaves the
                // node running with nothing more done in this method.
                if (ATFDestroy != null)
                {
                    result = ATFDestroy(sender, stringParameter, floatParameter, agent, data);
                    activeID = -1;
                    return result;
                }
                else
                {
                    if (ATFSDestroy != null)
                    {
                        result = ATFSDestroy(sender);
                        activeID = -1;
                        return result;
                    }
                    else
                    {
                        if (ATFPDestroy != null)
                        {
                            result = ATFPDestroy();
                            activeID = -1;
                            return result;
                        }
                    }
                }
                break;

            // Node 2 uses the WalkRandomDir handlers. Its case follows node 12 in the switch,
            // which has no effect on dispatch.
            case 2:
                if (init)
                {
                    if (AIFWalkRandomDir != null)
                    {
                        if (AIFWalkRandomDir(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Running)
                        {
                            activeID = -1;
                            return BehaveResult.Running;
                        }
                    }
                    else
                    {
                        if (AIFSWalkRandomDir != null)
                        {
                            if (AIFSWalkRandomDir(sender) == BehaveResult.Running)
                            {
                                activeID = -1;
                                return BehaveResult.Running;
                            }
                        }
                    }
                }
                if (ATFWalkRandomDir != null)
                {
                    result = ATFWalkRandomDir(sender, stringParameter, floatParameter, agent, data);
                    activeID = -1;
                    return result;
                }
                else
                {
                    if (ATFSWalkRandomDir != null)
                    {
                        result = ATFSWalkRandomDir(sender);
                        activeID = -1;
                        return result;
                    }
                    else
                    {
                        if (ATFPWalkRandomDir != null)
                        {
                            result = ATFPWalkRandomDir();
                            activeID = -1;
                            return result;
                        }
                    }
                }
                break;

            // Node 13 uses the EnableBreath handlers. Example: init is true, AIFEnableBreath
            // returns Running and ATFEnableBreath is also bound. The result is Running, and
            // ATFEnableBreath runs only on a call where init is false or the init handler does not
            // return Running.
            case 13:
                if (init)
                {
                    if (AIFEnableBreath != null)
                    {
                        if (AIFEnableBreath(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Running)
                        {
                            activeID = -1;
                            return BehaveResult.Running;
                        }
                    }
                    else
                    {
                        if (AIFSEnableBreath != null)
                        {
                            if (AIFSEnableBreath(sender) == BehaveResult.Running)
                            {
                                activeID = -1;
                                return BehaveResult.Running;
                            }
                        }
                    }
                }
                if (ATFEnableBreath != null)
                {
                    result = ATFEnableBreath(sender, stringParameter, floatParameter, agent, data);
                    activeID = -1;
                    return result;
                }
                else
                {
                    if (ATFSEnableBreath != null)
                    {
                        result = ATFSEnableBreath(sender);
                        activeID = -1;
                        return result;
                    }
                    else
                    {
                        if (ATFPEnableBreath != null)
                        {
                            result = ATFPEnableBreath();
                            activeID = -1;
                            return result;
                        }
                    }
                }
                break;

            // Node 6 uses the SeekPlayer handlers. Only the five-argument forms receive agent; the
            // one-argument and parameterless forms do not.
            case 6:
                if (init)
                {
                    if (AIFSeekPlayer != null)
                    {
                        if (AIFSeekPlayer(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Running)
                        {
                            activeID = -1;
                            return BehaveResult.Running;
                        }
                    }
                    else
                    {
                        if (AIFSSeekPlayer != null)
                        {
                            if (AIFSSeekPlayer(sender) == BehaveResult.Running)
                            {
                                activeID = -1;
                                return BehaveResult.Running;
                            }
                        }
                    }
                }
                // The choice among SeekPlayer tick handlers is made again on each call, so
                // rebinding a delegate between calls changes which one runs next.
                if (ATFSeekPlayer != null)
                {
                    result = ATFSeekPlayer(sender, stringParameter, floatParameter, agent, data);
                    activeID = -1;
                    return result;
                }
                else
                {
                    if (ATFSSeekPlayer != null)
                    {
                        result = ATFSSeekPlayer(sender);
                        activeID = -1;
                        return result;
                    }
                    else
                    {
                        if (ATFPSeekPlayer != null)
                        {
                            result = ATFPSeekPlayer();
                            activeID = -1;
                            return result;
                        }
                    }
                }
                break;

            // Node 7 uses the Attack handlers. Example: init is true, AIFAttack returns Success,
            // ATFAttack is null and ATFSAttack returns Running. Running is returned from
            // ATFSAttack, and AIFSAttack is not called because AIFAttack is bound.
            case 7:
                if (init)
                {
                    if (AIFAttack != null)
                    {
                        if (AIFAttack(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Running)
                        {
                            activeID = -1;
                            return BehaveResult.Running;
                        }
                    }
                    else
                    {
                        if (AIFSAttack != null)
                        {
                            if (AIFSAttack(sender) == BehaveResult.Running)
                            {
                                activeID = -1;
                                return BehaveResult.Running;
                            }
                        }
                    }
                }
                if (ATFAttack != null)
                {
                    result = ATFAttack(sender, stringParameter, floatParameter, agent, data);
                    activeID = -1;
                    return result;
                }
                else
                {
                    if (ATFSAttack != null)
                    {
                        result = ATFSAttack(sender);
                        activeID = -1;
                        return result;
                    }
                    else
                    {
                        if (ATFPAttack != null)
                        {
                            result = ATFPAttack();
                            activeID = -1;
                            return result;
                        }
                    }
                }
                break;

            // Node 14 uses the Fly handlers. A delegate bound to ATFPFly has no effect while
            // ATFFly or ATFSFly is set, since the chain stops at the first non-null delegate.
            case 14:
                if (init)
                {
                    if (AIFFly != null)
                    {
                        if (AIFFly(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Running)
                        {
                            activeID = -1;
                            return BehaveResult.Running;
                        }
                    }
                    else
                    {
                        if (AIFSFly != null)
                        {
                            if (AIFSFly(sender) == BehaveResult.Running)
                            {
                                activeID = -1;
                                return BehaveResult.Running;
                            }
                        }
                    }
                }
                if (ATFFly != null)
                {
                    result = ATFFly(sender, stringParameter, floatParameter, agent, data);
                    activeID = -1;
                    return result;
                }
                else
                {
                    if (ATFSFly != null)
                    {
                        result = ATFSFly(sender);
                        activeID = -1;
                        return result;
                    }
                    else
                    {
                        if (ATFPFly != null)
                        {
                            result = ATFPFly();
                            activeID = -1;
                            return result;
                        }
                    }
                }
                break;

            // Node 15 uses the FlyRandomDir handlers. Example: init is false and all three
            // FlyRandomDir tick handlers are null. The case breaks, agent.Tick(sender, false)
            // supplies the result, and activeID still holds 15 during that call.
            case 15:
                if (init)
                {
                    if (AIFFlyRandomDir != null)
                    {
                        if (AIFFlyRandomDir(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Running)
                        {
                            activeID = -1;
                            return BehaveResult.Running;
                        }
                    }
                    else
                    {
                        if (AIFSFlyRandomDir != null)
                        {
                            if (AIFSFlyRandomDir(sender) == BehaveResult.Running)
                            {
                                activeID = -1;
                                return BehaveResult.Running;
                            }
                        }
                    }
                }
                if (ATFFlyRandomDir != null)
                {
                    result = ATFFlyRandomDir(sender, stringParameter, floatParameter, agent, data);
                    activeID = -1;
                    return result;
                }
                else
                {
                    if (ATFSFlyRandomDir != null)
                    {
                        result = ATFSFlyRandomDir(sender);
                        activeID = -1;
                        return result;
                    }
                    else
                    {
                        if (ATFPFlyRandomDir != null)
                        {
                            result = ATFPFlyRandomDir();
                            activeID = -1;
                            return result;
                        }
                    }
                }
                break;

            // Node 16 uses the StopFlying handlers. The init handlers are tried before the tick
            // handlers on every init call, so an init handler that always returns Running keeps
            // the tick stage from running on any init call.
            case 16:
                if (init)
                {
                    if (AIFStopFlying != null)
                    {
                        if (AIFStopFlying(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Running)
                        {
                            activeID = -1;
                            return BehaveResult.Running;
                        }
                    }
                    else
                    {
                        if (AIFSStopFlying != null)
                        {
                            if (AIFSStopFlying(sender) == BehaveResult.Running)
                            {
                                activeID = -1;
                                return BehaveResult.Running;
                            }
                        }
                    }
                }
                if (ATFStopFlying != null)
                {
                    result = ATFStopFlying(sender, stringParameter, floatParameter, agent, data);
                    activeID = -1;
                    return result;
                }
                else
                {
                    if (ATFSStopFlying != null)
                    {
                        result = ATFSStopFlying(sender);
                        activeID = -1;
                        return result;
                    }
                    else
                    {
                        if (ATFPStopFlying != null)
                        {
                            result = ATFPStopFlying();
                            activeID = -1;
                            return result;
                        }
                    }
                }
                break;

            // The cases from here use the DIF, DIFS, DTF, DTFS and DTFP delegates rather than the
            // A-prefixed ones, but the selection order and the Running rule are the same. Node 24
            // uses the IfNotFlying set.
            case 24:
                if (init)
                {
                    if (DIFIfNotFlying != null)
                    {
                        if (DIFIfNotFlying(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Running)
                        {
                            activeID = -1;
                            return BehaveResult.Running;
                        }
                    }
                    else
                    {
                        if (DIFSIfNotFlying != null)
                        {
                            if (DIFSIfNotFlying(sender) == BehaveResult.Running)
                            {
                                activeID = -1;
                                return BehaveResult.Running;
                            }
                        }
                    }
                }
                // DTFIfNotFlying's result is returned as is: this method neither inverts nor maps
                // it, so any condition logic sits in the handler.
                if (DTFIfNotFlying != null)
                {
                    result = DTFIfNotFlying(sender, stringParameter, floatParameter, agent, data);
                    activeID = -1;
                    return result;
                }
                else
                {
                    if (DTFSIfNotFlying != null)
                    {
                        result = DTFSIfNotFlying(sender);
                        activeID = -1;
                        return result;
                    }
                    else
                    {
                        if (DTFPIfNotFlying != null)
                        {
                            result = DTFPIfNotFlying();
                            activeID = -1;
                            return result;
                        }
                    }
                }
                break;

            // Node 25 uses the IfFlying set. It is a separate id from 24, so binding one set has
            // no effect on the other, and each node's result comes only from its own delegates or
            // from the agent.
            case 25:
                if (init)
                {
                    if (DIFIfFlying != null)
                    {
                        if (DIFIfFlying(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Running)
                        {
                            activeID = -1;
                            return BehaveResult.Running;
                        }
                    }
                    else
                    {
                        if (DIFSIfFlying != null)
                        {
                            if (DIFSIfFlying(sender) == BehaveResult.Running)
                            {
                                activeID = -1;
                                return BehaveResult.Running;
                            }
                        }
                    }
                }
                if (DTFIfFlying != null)
                {
                    result = DTFIfFlying(sender, stringParameter, floatParameter, agent, data);
                    activeID = -1;
                    return result;
                }
                else
                {
                    if (DTFSIfFlying != null)
                    {
                        result = DTFSIfFlying(sender);
                        activeID = -1;
                        return result;
                    }
                    else
                    {
                        if (DTFPIfFlying != null)
                        {
                            result = DTFPIfFlying();
                            activeID = -1;
                            return result;
                        }
                    }
                }
                break;

            // Node 20 uses the Duration set. Example: init is true, DIFDuration returns Success
            // and DTFDuration returns Running. The call returns Running from DTFDuration, and on a
            // later call with init false only DTFDuration runs.
            case 20:
                if (init)
                {
                    if (DIFDuration != null)
                    {
                        if (DIFDuration(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Running)
                        {
                            activeID = -1;
                            return BehaveResult.Running;
                        }
                    }
                    else
                    {
                        if (DIFSDuration != null)
                        {
                            if (DIFSDuration(sender) == BehaveResult.Running)
                            {
                                activeID = -1;
                                return BehaveResult.Running;
                            }
                        }
                    }
                }
                if (DTFDuration != null)
                {
                    result = DTFDuration(sender, stringParameter, floatParameter, agent, data);
                    activeID = -1;
                    return result;
                }
                else
                {
                    if (DTFSDuration != null)
                    {
                        result = DTFSDuration(sender);
                        activeID = -1;
                        return result;
                    }
                    else
                    {
                        if (DTFPDuration != null)
                        {
                            result = DTFPDuration();
                            activeID = -1;
                            return result;
                        }
                    }
                }
                break;

            // Node 19 uses the WhilePlayerNotInRange set. floatParameter and stringParameter reach
            // the five-argument handlers unchanged, with no checks or transforms here, so any
            // range they carry is for the handler to validate.
            case 19:
                if (init)
                {
                    if (DIFWhilePlayerNotInRange != null)
                    {
                        if (DIFWhilePlayerNotInRange(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Running)
                        {
                            activeID = -1;
                            return BehaveResult.Running;
                        }
                    }
                    else
                    {
                        if (DIFSWhilePlayerNotInRange != null)
                        {
                            if (DIFSWhilePlayerNotInRange(sender) == BehaveResult.Running)
                            {
                                activeID = -1;
                                return BehaveResult.Running;
                            }
                        }
                    }
                }
                if (DTFWhilePlayerNotInRange != null)
                {
                    result = DTFWhilePlayerNotInRange(sender, stringParameter, floatParameter, agent, data);
                    activeID = -1;
                    return result;
                }
                else
                {
                    if (DTFSWhilePlayerNotInRange != null)
                    {
                        result = DTFSWhilePlayerNotInRange(sender);
                        activeID = -1;
                        return result;
                    }
                    else
                    {
                        if (DTFPWhilePlayerNotInRange != null)
                        {
                            result = DTFPWhilePlayerNotInRange();
                            activeID = -1;
                            return result;
                        }
                    }
                }
                break;

            // Node 26 uses the IfPlayerInRange set. Example: init is false, DTFIfPlayerInRange is
            // null and DTFSIfPlayerInRange returns Failure. Failure is returned and
            // DTFPIfPlayerInRange is not consulted.
            case 26:
                if (init)
                {
                    if (DIFIfPlayerInRange != null)
                    {
                        if (DIFIfPlayerInRange(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Running)
                        {
                            activeID = -1;
                            return BehaveResult.Running;
                        }
                    }
                    else
                    {
                        if (DIFSIfPlayerInRange != null)
                        {
                            if (DIFSIfPlayerInRange(sender) == BehaveResult.Running)
                            {
                                activeID = -1;
                                return BehaveResult.Running;
                            }
                        }
                    }
                }
                if (DTFIfPlayerInRange != null)
                {
                    result = DTFIfPlayerInRange(sender, stringParameter, floatParameter, agent, data);
                    activeID = -1;
                    return result;
                }
                else
                {
                    if (DTFSIfPlayerInRange != null)
                    {
                        result = DTFSIfPlayerInRange(sender);
                        activeID = -1;
                        return result;
                    }
                    else
                    {
                        if (DTFPIfPlayerInRange != null)
                        {
                            result = DTFPIfPlayerInRange();
                            activeID = -1;
                            return result;
                        }
                    }
                }
                break;

            // Node 27 uses the IfPlayerHigh set. A null sender is passed as is to every handler
            // form that takes one; this method only forwards it, so whether null is accepted
            // depends on the handler and on agent.Tick.
            case 27:
                if (init)
                {
                    if (DIFIfPlayerHigh != null)
                    {
                        if (DIFIfPlayerHigh(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Running)
                        {
                            activeID = -1;
                            return BehaveResult.Running;
                        }
                    }
                    else
                    {
                        if (DIFSIfPlayerHigh != null)
                        {
                            if (DIFSIfPlayerHigh(sender) == BehaveResult.Running)
                            {
                                activeID = -1;
                                return BehaveResult.Running;
                            }
                        }
                    }
                }
                if (DTFIfPlayerHigh != null)
                {
                    result = DTFIfPlayerHigh(sender, stringParameter, floatParameter, agent, data);
                    activeID = -1;
                    return result;
                }
                else
                {
                    if (DTFSIfPlayerHigh != null)
                    {
                        result = DTFSIfPlayerHigh(sender);
                        activeID = -1;
                        return result;
                    }
                    else
                    {
                        if (DTFPIfPlayerHigh != null)
                        {
                            result = DTFPIfPlayerHigh();
                            activeID = -1;
                            return result;
                        }
                    }
                }
                break;

            // Node 28 uses the IfGrounded set. If DIFIfGrounded and DIFSIfGrounded are both bound,
            // DIFSIfGrounded never runs, because the narrower init form is reached only through
            // the null check on the wider one.
            case 28:
                if (init)
                {
                    if (DIFIfGrounded != null)
                    {
                        if (DIFIfGrounded(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Running)
                        {
                            activeID = -1;
                            return BehaveResult.Running;
                        }
                    }
                    else
                    {
                        if (DIFSIfGrounded != null)
                        {
                            if (DIFSIfGrounded(sender) == BehaveResult.Running)
                            {
                                activeID = -1;
                                return BehaveResult.Running;
                            }
                        }
                    }
                }
                if (DTFIfGrounded != null)
                {
                    result = DTFIfGrounded(sender, stringParameter, floatParameter, agent, data);
                    activeID = -1;
                    return result;
                }
                else
                {
                    if (DTFSIfGrounded != null)
                    {
                        result = DTFSIfGrounded(sender);
                        activeID = -1;
                        return result;
                    }
                    else
                    {
                        if (DTFPIfGrounded != null)
                        {
                            result = DTFPIfGrounded();
                            activeID = -1;
                            return result;
                        }
                    }
                }
                break;

            // Node 18 uses the WhileAlive set. If the only bound delegate is DIFWhileAlive, its
            // non-Running result is dropped and agent.Tick decides the result, so that init
            // handler never sets the node's outcome itself.
            case 18:
                if (init)
                {
                    if (DIFWhileAlive != null)
                    {
                        if (DIFWhileAlive(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Running)
                        {
                            activeID = -1;
                            return BehaveResult.Running;
                        }
                    }
                    else
                    {
                        if (DIFSWhileAlive != null)
                        {
                            if (DIFSWhileAlive(sender) == BehaveResult.Running)
                            {
                                activeID = -1;
                                return BehaveResult.Running;
                            }
                        }
                    }
                }
                if (DTFWhileAlive != null)
                {
                    result = DTFWhileAlive(sender, stringParameter, floatParameter, agent, data);
                    activeID = -1;
                    return result;
                }
                else
                {
                    if (DTFSWhileAlive != null)
                    {
                        result = DTFSWhileAlive(sender);
                        activeID = -1;
                        return result;
                    }
                    else
                    {
                        if (DTFPWhileAlive != null)
                        {
                            result = DTFPWhileAlive();
                            activeID = -1;
                            return result;
                        }
                    }
                }
                break;

            // Node 21 uses the WhilePlayerInRange set. Example: init is true, both init handlers
            // are null and DTFWhilePlayerInRange returns Success. Stage one does nothing and
            // Success is returned.
            case 21:
                if (init)
                {
                    if (DIFWhilePlayerInRange != null)
                    {
                        if (DIFWhilePlayerInRange(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Running)
                        {
                            activeID = -1;
                            return BehaveResult.Running;
                        }
                    }
                    else
                    {
                        if (DIFSWhilePlayerInRange != null)
                        {
                            if (DIFSWhilePlayerInRange(sender) == BehaveResult.Running)
                            {
                                activeID = -1;
                                return BehaveResult.Running;
                            }
                        }
                    }
                }
                if (DTFWhilePlayerInRange != null)
                {
                    result = DTFWhilePlayerInRange(sender, stringParameter, floatParameter, agent, data);
                    activeID = -1;
                    return result;
                }
                else
                {
                    if (DTFSWhilePlayerInRange != null)
                    {
                        result = DTFSWhilePlayerInRange(sender);
                        activeID = -1;
                        return result;
                    }
                    else
                    {
                        if (DTFPWhilePlayerInRange != null)
                        {
                            result = DTFPWhilePlayerInRange();
                            activeID = -1;
                            return result;
                        }
                    }
                }
                break;

            // Node 29 uses the IfRandom set and is the last case. Nothing is cached between calls,
            // so a handler whose outcome varies produces a new result on each call.
            case 29:
                if (init)
                {
                    if (DIFIfRandom != null)
                    {
                        if (DIFIfRandom(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Running)
                        {
                            activeID = -1;
                            return BehaveResult.Running;
                        }
                    }
                    else
                    {
                        if (DIFSIfRandom != null)
                        {
                            if (DIFSIfRandom(sender) == BehaveResult.Running)
                            {
                                activeID = -1;
                                return BehaveResult.Running;
                            }
                        }
                    }
                }
                if (DTFIfRandom != null)
                {
                    result = DTFIfRandom(sender, stringParameter, floatParameter, agent, data);
                    activeID = -1;
                    return result;
                }
                else
                {
                    if (DTFSIfRandom != null)
                    {
                        result = DTFSIfRandom(sender);
                        activeID = -1;
                        return result;
                    }
                    else
                    {
                        if (DTFPIfRandom != null)
                        {
                            result = DTFPIfRandom();
                            activeID = -1;
                            return result;
                        }
                    }
                }
                // A case that ends here without a bound tick handler joins the ids with no case at
                // the agent fallback below.
                break;
        }
        // This fallback serves unmatched ids and cases with no tick handler. init is forwarded,
        // but stringParameter, floatParameter and data are not, so agent.Tick sees only sender and
        // the phase, while activeID still holds id.
        result = agent.Tick(sender, init);
        // This is the same reset as on the handler paths. Placing it after agent.Tick means -1 is
        // in place on return whichever route produced result.
        activeID = -1;
        return result;
    }
}

#endregion
