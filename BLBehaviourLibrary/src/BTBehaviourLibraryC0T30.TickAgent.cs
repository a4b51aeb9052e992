/*
 * Runs one tick of a behaviour-tree node, chosen by its numeric id, through whichever handler is
 * bound for that node. For ids 1–12 and 15–20 it runs an optional init stage when init is true,
 * then a tick stage. The tick stage tries a fixed chain of delegate fields and then the agent's
 * own methods when the agent is a BABehaviourLibrary_BehaviourImpl. Ids with no case, and cases
 * where nothing is bound, fall back to agent.Tick. The activeID field holds the node id while
 * handlers run and is set back to -1 on every return.
 */
using Behave.Runtime;

public partial class BTBehaviourLibraryC0T30 : Tree {
    /// <summary>
    /// The id argument picks the node. The init flag decides whether the init stage runs before the
    /// tick stage in this call. stringParameter, floatParameter, agent and data are passed
    /// unchanged, but only to the full-signature delegates and the agent's Init/Tick methods.
    /// Sender-only delegates get just sender, and the parameterless tick delegates get nothing. The
    /// return value is whatever the chosen tick handler returns. An init handler that returns
    /// Running makes the call return Running instead.
    /// </summary>
    public override BehaveResult TickAgent(IAgent agent, int id, bool init, Tree sender, string stringParameter, float floatParameter, object data) {
        // activeID is set before any handler runs. A handler called from here therefore sees the
        // id of the node it serves, for example 7 while the Attack hooks run. Each return below
        // sets it back to -1. If a handler throws, none of those resets runs and activeID keeps
        // the id.
        activeID = id;
        // m_Init records this call's init flag. Unlike activeID, it is never reset before
        // returning, so after the call it still holds the last flag passed in.
        m_Init = init;
        // finalResult is assigned on every path before it is read. Either a case's tick handler
        // sets it, or the agent.Tick fallback after the switch does. No case reads it after a
        // break.
        BehaveResult finalResult;
        // The cases cover ids 1–12 and 15–20. Ids 13 and 14, zero, negatives and anything above 20
        // match no case and go straight to the agent.Tick fallback. Example: id 13 with init true
        // calls agent.Tick(sender, true) and returns its result with no init or tick hook
        // involved.
        switch (id) {
            case 1:
                // Init stage for node 1. The three options form an else-if chain, so only the
                // first bound option is called. If AIFStartAnimation is set, neither
                // AIFSStartAnimation nor the agent's InitStartAnimationAction runs. This holds
                // even when AIFStartAnimation returns Success or Failure.
                if ( init == true )
                {
                    if ( AIFStartAnimation != null )
                    {
                        // Only Running from the init handler ends the call early, with Running,
                        // and skips the tick stage for this call. Any other init result is
                        // dropped, and the tick stage runs straight away in the same call.
                        // Example: AIFStartAnimation returns Failure and ATFStartAnimation returns
                        // Success; the call returns Success.
                        if ( AIFStartAnimation(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Running )
                        {
                            activeID = -1;
                            return BehaveResult.Running;
                        }
                    }else if ( AIFSStartAnimation != null )
                    {
                        if ( AIFSStartAnimation(sender) == BehaveResult.Running )
                        {
                            activeID = -1;
                            return BehaveResult.Running;
                        }
                    }else if ( agent is BABehaviourLibrary_BehaviourImpl )
                    {
                        if ( ((BABehaviourLibrary_BehaviourImpl)agent).InitStartAnimationAction(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Running )
                        {
                            activeID = -1;
                            return BehaveResult.Running;
                        }
                    }
                }
                // Tick stage for node 1. The priority is ATFStartAnimation, then
                // ATFSStartAnimation, then ATFPStartAnimation, then the agent's
                // TickStartAnimationAction. The first bound option returns its result directly,
                // Running included, so it becomes the node's result for this call with no mapping.
                if ( ATFStartAnimation != null )
                {
                    finalResult = ATFStartAnimation(sender, stringParameter, floatParameter, agent, data);
                    activeID = -1;
                    return finalResult;
                }
                else
                {
                    if ( ATFSStartAnimation != null )
                    {
                        finalResult = ATFSStartAnimation(sender);
                        activeID = -1;
                        return finalResult;
                    }
                    else
                    {
                        // The tick stage has a third, parameterless delegate level that the init
                        // stage lacks. It is used only when both the full-signature and
                        // sender-only tick delegates are null.
                        if ( ATFPStartAnimation != null )
                        {
                            finalResult = ATFPStartAnimation();
                            activeID = -1;
                            return finalResult;
                        }
                        else
                        {
                            // If the agent is not the implementation type and no tick delegate is
                            // bound, nothing here returns. Control reaches the break and then
                            // agent.Tick, and any init handler has already run by then. Example:
                            // init true, a plain IAgent, no StartAnimation delegates bound; the
                            // call returns agent.Tick(sender, true).
                            if ( agent is BABehaviourLibrary_BehaviourImpl )
                            {
                                finalResult = ((BABehaviourLibrary_BehaviourImpl)agent).TickStartAnimationAction(sender, stringParameter, floatParameter, agent, data);
                                activeID = -1;
                                return finalResult;
                            }
                        }
                    }
                }
                // This break is reached only when no tick handler applied to node 1. It hands the
                // call to the generic agent.Tick fallback instead of returning a default result.
                break;
            // Node 2 follows node 1's pattern with the WalkRandomDir hooks. The two stages choose
            // their handlers independently. Example: only ATFWalkRandomDir is bound and the agent
            // is a BABehaviourLibrary_BehaviourImpl. When init is true, the agent's
            // InitWalkRandomDirAction still runs, then the delegate does the tick.
            case 2:
                if ( init == true )
                {
                    if ( AIFWalkRandomDir != null )
                    {
                        if ( AIFWalkRandomDir(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Running )
                        {
                            // activeID is set back to -1 before the early Running return too. This
                            // keeps the rule that it is -1 whenever this method is not running a
                            // handler.
                            activeID = -1;
                            return BehaveResult.Running;
                        }
                    }else if ( AIFSWalkRandomDir != null )
                    {
                        if ( AIFSWalkRandomDir(sender) == BehaveResult.Running )
                        {
                            activeID = -1;
                            return BehaveResult.Running;
                        }
                    }else if ( agent is BABehaviourLibrary_BehaviourImpl )
                    {
                        if ( ((BABehaviourLibrary_BehaviourImpl)agent).InitWalkRandomDirAction(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Running )
                        {
                            activeID = -1;
                            return BehaveResult.Running;
                        }
                    }
                }
                if ( ATFWalkRandomDir != null )
                {
                    finalResult = ATFWalkRandomDir(sender, stringParameter, floatParameter, agent, data);
                    activeID = -1;
                    return finalResult;
                }
                else
                {
                    if ( ATFSWalkRandomDir != null )
                    {
                        finalResult = ATFSWalkRandomDir(sender);
                        activeID = -1;
                        return finalResult;
                    }
                    else
                    {
                        // ATFPWalkRandomDir takes no arguments. Any per-call context it needs has
                        // to come from state reachable outside this call. One such value is
                        // activeID, which still holds 2 at this point because it is reset only
                        // after the delegate returns.
                        if ( ATFPWalkRandomDir != null )
                        {
                            finalResult = ATFPWalkRandomDir();
                            activeID = -1;
                            return finalResult;
                        }
                        else
                        {
                            if ( agent is BABehaviourLibrary_BehaviourImpl )
                            {
                                finalResult = ((BABehaviourLibrary_BehaviourImpl)agent).TickWalkRandomDirAction(sender, stringParameter, floatParameter, agent, data);
                                activeID = -1;
                                return finalResult;
                            }
                        }
                    }
                }
                break;
            // Node 3 uses the Wait hooks. Example with init true: AIFWait is null, and AIFSWait is
            // bound and returns Success, so the tick stage runs. ATFWait and ATFSWait are null and
            // ATFPWait returns Failure. The call returns Failure, and the agent's InitWaitAction
            // and TickWaitAction are never called.
            case 3:
                if ( init == true )
                {
                    if ( AIFWait != null )
                    {
                        if ( AIFWait(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Running )
                        {
                            activeID = -1;
                            return BehaveResult.Running;
                        }
                    }else if ( AIFSWait != null )
                    {
                        if ( AIFSWait(sender) == BehaveResult.Running )
                        {
                            activeID = -1;
                            return BehaveResult.Running;
                        }
                    }else if ( agent is BABehaviourLibrary_BehaviourImpl )
                    {
                        if ( ((BABehaviourLibrary_BehaviourImpl)agent).InitWaitAction(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Running )
                        {
                            activeID = -1;
                            return BehaveResult.Running;
                        }
                    }
                }
                // The tick stage runs on every call for node 3, whether init is true or false.
                // Only the init stage depends on the flag, so a non-init call goes straight to
                // this chain.
                if ( ATFWait != null )
                {
                    finalResult = ATFWait(sender, stringParameter, floatParameter, agent, data);
                    activeID = -1;
                    return finalResult;
                }
                else
                {
                    if ( ATFSWait != null )
                    {
                        finalResult = ATFSWait(sender);
                        activeID = -1;
                        return finalResult;
                    }
                    else
                    {
                        if ( ATFPWait != null )
                        {
                            finalResult = ATFPWait();
                            activeID = -1;
                            return finalResult;
                        }
                        else
                        {
                            if ( agent is BABehaviourLibrary_BehaviourImpl )
                            {
                                finalResult = ((BABehaviourLibrary_BehaviourImpl)agent).TickWaitAction(sender, stringParameter, floatParameter, agent, data);
                                activeID = -1;
                                return finalResult;
                            }
                        }
                    }
                }
                break;
            // Node 4 uses the Stop hooks. Nothing here remembers that the init stage already ran.
            // If the caller passes init true again, the init handler runs again. If it keeps
            // returning Running, every such call returns Running without ever reaching the tick
            // stage.
            case 4:
                if ( init == true )
                {
                    if ( AIFStop != null )
                    {
                        if ( AIFStop(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Running )
                        {
                            activeID = -1;
                            return BehaveResult.Running;
                        }
                    }else if ( AIFSStop != null )
                    {
                        if ( AIFSStop(sender) == BehaveResult.Running )
                        {
                            activeID = -1;
                            return BehaveResult.Running;
                        }
                    }else if ( agent is BABehaviourLibrary_BehaviourImpl )
                    {
                        if ( ((BABehaviourLibrary_BehaviourImpl)agent).InitStopAction(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Running )
                        {
                            activeID = -1;
                            return BehaveResult.Running;
                        }
                    }
                }
                // Any tick result for node 4 is returned as is. That includes Running, which,
                // unlike in the init stage, does not change which handler is used on a later call.
                if ( ATFStop != null )
                {
                    finalResult = ATFStop(sender, stringParameter, floatParameter, agent, data);
                    activeID = -1;
                    return finalResult;
                }
                else
                {
                    if ( ATFSStop != null )
                    {
                        finalResult = ATFSStop(sender);
                        activeID = -1;
                        return finalResult;
                    }
                    else
                    {
                        if ( ATFPStop != null )
                        {
                            finalResult = ATFPStop();
                            activeID = -1;
                            return finalResult;
                        }
                        else
                        {
                            if ( agent is BABehaviourLibrary_BehaviourImpl )
                            {
                                finalResult = ((BABehaviourLibrary_BehaviourImpl)agent).TickStopAction(sender, stringParameter, floatParameter, agent, data);
                                activeID = -1;
                                return finalResult;
                            }
                        }
                    }
                }
                break;
            // Node 5 uses the RandomRotate hooks. Each branch is tested for null at call time, so
            // binding or clearing a RandomRotate delegate between ticks changes which handler runs
            // on the next tick.
            case 5:
                if ( init == true )
                {
                    if ( AIFRandomRotate != null )
                    {
                        if ( AIFRandomRotate(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Running )
                        {
                            activeID = -1;
                            return BehaveResult.Running;
                        }
                    }else if ( AIFSRandomRotate != null )
                    {
                        if ( AIFSRandomRotate(sender) == BehaveResult.Running )
                        {
                            activeID = -1;
                            return BehaveResult.Running;
                        }
                    }else if ( agent is BABehaviourLibrary_BehaviourImpl )
                    {
                        if ( ((BABehaviourLibrary_BehaviourImpl)agent).InitRandomRotateAction(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Running )
                        {
                            activeID = -1;
                            return BehaveResult.Running;
                        }
                    }
                }
                // For node 5 the first non-null tick delegate wins, even if a lower level is also
                // bound. With both ATFRandomRotate and ATFPRandomRotate set, only ATFRandomRotate
                // is called.
                if ( ATFRandomRotate != null )
                {
                    finalResult = ATFRandomRotate(sender, stringParameter, floatParameter, agent, data);
                    activeID = -1;
                    return finalResult;
                }
                else
                {
                    if ( ATFSRandomRotate != null )
                    {
                        finalResult = ATFSRandomRotate(sender);
                        activeID = -1;
                        return finalResult;
                    }
                    else
                    {
                        if ( ATFPRandomRotate != null )
                        {
                            finalResult = ATFPRandomRotate();
                            activeID = -1;
                            return finalResult;
                        }
                        else
                        {
                            if ( agent is BABehaviourLibrary_BehaviourImpl )
                            {
                                finalResult = ((BABehaviourLibrary_BehaviourImpl)agent).TickRandomRotateAction(sender, stringParameter, floatParameter, agent, data);
                                activeID = -1;
                                return finalResult;
                            }
                        }
                    }
                }
                break;
            // Node 6 uses the SeekPlayer hooks. The full-signature delegates receive the agent
            // exactly as passed, which may be any IAgent or null. The type test guards only the
            // agent-method fallbacks, not the delegates.
            case 6:
                if ( init == true )
                {
                    if ( AIFSeekPlayer != null )
                    {
                        if ( AIFSeekPlayer(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Running )
                        {
                            activeID = -1;
                            return BehaveResult.Running;
                        }
                    }else if ( AIFSSeekPlayer != null )
                    {
                        if ( AIFSSeekPlayer(sender) == BehaveResult.Running )
                        {
                            activeID = -1;
                            return BehaveResult.Running;
                        }
                    }else if ( agent is BABehaviourLibrary_BehaviourImpl )
                    {
                        if ( ((BABehaviourLibrary_BehaviourImpl)agent).InitSeekPlayerAction(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Running )
                        {
                            activeID = -1;
                            return BehaveResult.Running;
                        }
                    }
                }
                // For node 6 the sender, the two parameters, agent and data are passed unchanged
                // to ATFSeekPlayer. This method does not read or check stringParameter,
                // floatParameter or data.
                if ( ATFSeekPlayer != null )
                {
                    finalResult = ATFSeekPlayer(sender, stringParameter, floatParameter, agent, data);
                    activeID = -1;
                    return finalResult;
                }
                else
                {
                    if ( ATFSSeekPlayer != null )
                    {
                        finalResult = ATFSSeekPlayer(sender);
                        activeID = -1;
                        return finalResult;
                    }
                    else
                    {
                        if ( ATFPSeekPlayer != null )
                        {
                            finalResult = ATFPSeekPlayer();
                            activeID = -1;
                            return finalResult;
                        }
                        else
                        {
                            if ( agent is BABehaviourLibrary_BehaviourImpl )
                            {
                                finalResult = ((BABehaviourLibrary_BehaviourImpl)agent).TickSeekPlayerAction(sender, stringParameter, floatParameter, agent, data);
                                activeID = -1;
                                return finalResult;
                            }
                        }
                    }
                }
                break;
            // Node 7 uses the Attack hooks. Example: agent is null and no Attack delegate is
            // bound. Both `is` tests are false, control breaks out of the switch, and agent.Tick
            // is called on null, which throws NullReferenceException with activeID still at 7.
            case 7:
                if ( init == true )
                {
                    if ( AIFAttack != null )
                    {
                        if ( AIFAttack(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Running )
                        {
                            activeID = -1;
                            return BehaveResult.Running;
                        }
                    }else if ( AIFSAttack != null )
                    {
                        if ( AIFSAttack(sender) == BehaveResult.Running )
                        {
                            activeID = -1;
                            return BehaveResult.Running;
                        }
                    }else if ( agent is BABehaviourLibrary_BehaviourImpl )
                    {
                        if ( ((BABehaviourLibrary_BehaviourImpl)agent).InitAttackAction(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Running )
                        {
                            activeID = -1;
                            return BehaveResult.Running;
                        }
                    }
                }
                // Within node 7, the init and tick handlers may come from different sources. A
                // bound AIFAttack can pair with the agent's TickAttackAction, or the agent's
                // InitAttackAction with a bound ATFSAttack.
                if ( ATFAttack != null )
                {
                    finalResult = ATFAttack(sender, stringParameter, floatParameter, agent, data);
                    activeID = -1;
                    return finalResult;
                }
                else
                {
                    if ( ATFSAttack != null )
                    {
                        finalResult = ATFSAttack(sender);
                        activeID = -1;
                        return finalResult;
                    }
                    else
                    {
                        if ( ATFPAttack != null )
                        {
                            finalResult = ATFPAttack();
                            activeID = -1;
                            return finalResult;
                        }
                        else
                        {
                            if ( agent is BABehaviourLibrary_BehaviourImpl )
                            {
                                finalResult = ((BABehaviourLibrary_BehaviourImpl)agent).TickAttackAction(sender, stringParameter, floatParameter, agent, data);
                                activeID = -1;
                                return finalResult;
                            }
                        }
                    }
                }
                break;
            // Node 8 uses the EvadePlayer hooks. As in every case, each init branch only calls its
            // handler and compares the result with Running. No init result is stored, so the tick
            // handler cannot see it through this method.
            case 8:
                if ( init == true )
                {
                    if ( AIFEvadePlayer != null )
                    {
                        if ( AIFEvadePlayer(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Running )
                        {
                            activeID = -1;
                            return BehaveResult.Running;
                        }
                    }else if ( AIFSEvadePlayer != null )
                    {
                        if ( AIFSEvadePlayer(sender) == BehaveResult.Running )
                        {
                            activeID = -1;
                            return BehaveResult.Running;
                        }
                    }else if ( agent is BABehaviourLibrary_BehaviourImpl )
                    {
                        if ( ((BABehaviourLibrary_BehaviourImpl)agent).InitEvadePlayerAction(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Running )
                        {
                            activeID = -1;
                            return BehaveResult.Running;
                        }
                    }
                }
                // For node 8, whichever tick option is reached first ends the method. Lower levels
                // in the chain, and the agent.Tick fallback, are not run as extra steps after it.
                if ( ATFEvadePlayer != null )
                {
                    finalResult = ATFEvadePlayer(sender, stringParameter, floatParameter, agent, data);
                    activeID = -1;
                    return finalResult;
                }
                else
                {
                    if ( ATFSEvadePlayer != null )
                    {
                        finalResult = ATFSEvadePlayer(sender);
                        activeID = -1;
                        return finalResult;
                    }
                    else
                    {
                        if ( ATFPEvadePlayer != null )
                        {
                            finalResult = ATFPEvadePlayer();
                            activeID = -1;
                            return finalResult;
                        }
                        else
                        {
                            if ( agent is BABehaviourLibrary_BehaviourImpl )
                            {
                                finalResult = ((BABehaviourLibrary_BehaviourImpl)agent).TickEvadePlayerAction(sender, stringParameter, floatParameter, agent, data);
                                activeID = -1;
                                return finalResult;
                            }
                        }
                    }
                }
                break;
            // Node 9 uses the Destroy hooks. When init is true and an init handler returns
            // Running, the tick handler is not called in that call, so the Destroy tick handler
            // runs only on a call where init is false or init did not return Running.
            case 9:
                if ( init == true )
                {
                    if ( AIFDestroy != null )
                    {
                        if ( AIFDestroy(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Running )
                        {
                            activeID = -1;
                            return BehaveResult.Running;
                        }
                    }else if ( AIFSDestroy != null )
                    {
                        if ( AIFSDestroy(sender) == BehaveResult.Running )
                        {
                            activeID = -1;
                            return BehaveResult.Running;
                        }
                    }else if ( agent is BABehaviourLibrary_BehaviourImpl )
                    {
                        if ( ((BABehaviourLibrary_BehaviourImpl)agent).InitDestroyAction(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Running )
                        {
                            activeID = -1;
                            return BehaveResult.Running;
                        }
                    }
                }
                // The Destroy tick result is returned before the break. After any bound Destroy
                // tick handler runs, agent.Tick is therefore never called for node 9.
                if ( ATFDestroy != null )
                {
                    finalResult = ATFDestroy(sender, stringParameter, floatParameter, agent, data);
                    activeID = -1;
                    return finalResult;
                }
                else
                {
                    if ( ATFSDestroy != null )
                    {
                        finalResult = ATFSDestroy(sender);
                        activeID = -1;
                        return finalResult;
                    }
                    else
                    {
                        if ( ATFPDestroy != null )
                        {
                            finalResult = ATFPDestroy();
                            activeID = -1;
                            return finalResult;
                        }
                        else
                        {
                            if ( agent is BABehaviourLibrary_BehaviourImpl )
                            {
                                finalResult = ((BABehaviourLibrary_BehaviourImpl)agent).TickDestroyAction(sender, stringParameter, floatParameter, agent, data);
                                activeID = -1;
                                return finalResult;
                            }
                        }
                    }
                }
                break;
            // Node 10 uses the NotifyDeath hooks. Its init chain is the same as node 1's:
            // full-signature delegate, then sender-only delegate, then the agent's
            // InitNotifyDeathAction, with only the first bound option called.
            case 10:
                if ( init == true )
                {
                    if ( AIFNotifyDeath != null )
                    {
                        if ( AIFNotifyDeath(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Running )
                        {
                            activeID = -1;
                            return BehaveResult.Running;
                        }
                    }else if ( AIFSNotifyDeath != null )
                    {
                        if ( AIFSNotifyDeath(sender) == BehaveResult.Running )
                        {
                            activeID = -1;
                            return BehaveResult.Running;
                        }
                    }else if ( agent is BABehaviourLibrary_BehaviourImpl )
                    {
                        if ( ((BABehaviourLibrary_BehaviourImpl)agent).InitNotifyDeathAction(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Running )
                        {
                            activeID = -1;
                            return BehaveResult.Running;
                        }
                    }
                }
                // ATFNotifyDeath takes priority over the agent's TickNotifyDeathAction even when
                // the agent is a BABehaviourLibrary_BehaviourImpl. The agent method is reached
                // only when all three NotifyDeath tick delegates are null.
                if ( ATFNotifyDeath != null )
                {
                    finalResult = ATFNotifyDeath(sender, stringParameter, floatParameter, agent, data);
                    activeID = -1;
                    return finalResult;
                }
                else
                {
                    if ( ATFSNotifyDeath != null )
                    {
                        finalResult = ATFSNotifyDeath(sender);
                        activeID = -1;
                        return finalResult;
                    }
                    else
                    {
                        if ( ATFPNotifyDeath != null )
                        {
                            finalResult = ATFPNotifyDeath();
                            activeID = -1;
                            return finalResult;
                        }
                        else
                        {
                            if ( agent is BABehaviourLibrary_BehaviourImpl )
                            {
                                finalResult = ((BABehaviourLibrary_BehaviourImpl)agent).TickNotifyDeathAction(sender, stringParameter, floatParameter, agent, data);
                                activeID = -1;
                                return finalResult;
                            }
                        }
                    }
                }
                break;
            // Node 11 uses the AdjustExperience hooks. activeID is 11 for the whole time any of
            // these handlers runs and goes back to -1 on every return below.
            case 11:
                if ( init == true )
                {
                    if ( AIFAdjustExperience != null )
                    {
                        if ( AIFAdjustExperience(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Running )
                        {
                            activeID = -1;
                            return BehaveResult.Running;
                        }
                    }else if ( AIFSAdjustExperience != null )
                    {
                        if ( AIFSAdjustExperience(sender) == BehaveResult.Running )
                        {
                            activeID = -1;
                            return BehaveResult.Running;
                        }
                    }else if ( agent is BABehaviourLibrary_BehaviourImpl )
                    {
                        if ( ((BABehaviourLibrary_BehaviourImpl)agent).InitAdjustExperienceAction(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Running )
                        {
                            activeID = -1;
                            return BehaveResult.Running;
                        }
                    }
                }
                // For node 11, when the full-signature tick delegate is bound, the sender-only and
                // parameterless AdjustExperience delegates are ignored for this call even if they
                // are also set.
                if ( ATFAdjustExperience != null )
                {
                    finalResult = ATFAdjustExperience(sender, stringParameter, floatParameter, agent, data);
                    activeID = -1;
                    return finalResult;
                }
                else
                {
                    if ( ATFSAdjustExperience != null )
                    {
                        finalResult = ATFSAdjustExperience(sender);
                        activeID = -1;
                        return finalResult;
                    }
                    else
                    {
                        if ( ATFPAdjustExperience != null )
                        {
                            finalResult = ATFPAdjustExperience();
                            activeID = -1;
                            return finalResult;
                        }
                        else
                        {
                            if ( agent is BABehaviourLibrary_BehaviourImpl )
                            {
                                finalResult = ((BABehaviourLibrary_BehaviourImpl)agent).TickAdjustExperienceAction(sender, stringParameter, floatParameter, agent, data);
                                activeID = -1;
                                return finalResult;
                            }
                        }
                    }
                }
                break;
            // Node 12 uses the DieEffect hooks and is the last case in the 1–12 run. The following
            // ids 13 and 14 have no case and go to the agent.Tick fallback.
            case 12:
                if ( init == true )
                {
                    if ( AIFDieEffect != null )
                    {
                        if ( AIFDieEffect(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Running )
                        {
                            activeID = -1;
                            return BehaveResult.Running;
                        }
                    }else if ( AIFSDieEffect != null )
                    {
                        if ( AIFSDieEffect(sender) == BehaveResult.Running )
                        {
                            activeID = -1;
                            return BehaveResult.Running;
                        }
                    }else if ( agent is BABehaviourLibrary_BehaviourImpl )
                    {
                        if ( ((BABehaviourLibrary_BehaviourImpl)agent).InitDieEffectAction(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Running )
                        {
                            activeID = -1;
                            return BehaveResult.Running;
                        }
                    }
                }
                // For node 12 the tick result is returned unchanged, so a DieEffect handler
                // returning Running keeps the node Running for this call.
                if ( ATFDieEffect != null )
                {
                    finalResult = ATFDieEffect(sender, stringParameter, floatParameter, agent, data);
                    activeID = -1;
                    return finalResult;
                }
                else
                {
                    if ( ATFSDieEffect != null )
                    {
                        finalResult = ATFSDieEffect(sender);
                        activeID = -1;
                        return finalResult;
                    }
                    else
                    {
                        if ( ATFPDieEffect != null )
                        {
                            finalResult = ATFPDieEffect();
                            activeID = -1;
                            return finalResult;
                        }
                        else
                        {
                            if ( agent is BABehaviourLibrary_BehaviourImpl )
                            {
                                finalResult = ((BABehaviourLibrary_BehaviourImpl)agent).TickDieEffectAction(sender, stringParameter, floatParameter, agent, data);
                                activeID = -1;
                                return finalResult;
                            }
                        }
                    }
                }
                break;
            // From node 15 onward the hooks carry a D prefix (DIF, DIFS, DTF, DTFS, DTFP), and the
            // agent fallbacks are …Decorator methods instead of …Action methods. The dispatch
            // order and the Running rule for init are unchanged. Node 15 uses the Duration hooks.
            case 15:
                if ( init == true )
                {
                    if ( DIFDuration != null )
                    {
                        if ( DIFDuration(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Running )
                        {
                            activeID = -1;
                            return BehaveResult.Running;
                        }
                    }else if ( DIFSDuration != null )
                    {
                        if ( DIFSDuration(sender) == BehaveResult.Running )
                        {
                            activeID = -1;
                            return BehaveResult.Running;
                        }
                    }else if ( agent is BABehaviourLibrary_BehaviourImpl )
                    {
                        if ( ((BABehaviourLibrary_BehaviourImpl)agent).InitDurationDecorator(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Running )
                        {
                            activeID = -1;
                            return BehaveResult.Running;
                        }
                    }
                }
                // Nothing in this method ticks a child node for a decorator id. The Duration tick
                // handler's result is returned directly as the node's result.
                if ( DTFDuration != null )
                {
                    finalResult = DTFDuration(sender, stringParameter, floatParameter, agent, data);
                    activeID = -1;
                    return finalResult;
                }
                else
                {
                    if ( DTFSDuration != null )
                    {
                        finalResult = DTFSDuration(sender);
                        activeID = -1;
                        return finalResult;
                    }
                    else
                    {
                        if ( DTFPDuration != null )
                        {
                            finalResult = DTFPDuration();
                            activeID = -1;
                            return finalResult;
                        }
                        else
                        {
                            if ( agent is BABehaviourLibrary_BehaviourImpl )
                            {
                                finalResult = ((BABehaviourLibrary_BehaviourImpl)agent).TickDurationDecorator(sender, stringParameter, floatParameter, agent, data);
                                activeID = -1;
                                return finalResult;
                            }
                        }
                    }
                }
                break;
            // Node 16 uses the WhileAlive hooks. If DIFWhileAlive returns Running while init is
            // true, the call returns Running and DTFWhileAlive is not called until a later call.
            case 16:
                if ( init == true )
                {
                    if ( DIFWhileAlive != null )
                    {
                        if ( DIFWhileAlive(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Running )
                        {
                            activeID = -1;
                            return BehaveResult.Running;
                        }
                    }else if ( DIFSWhileAlive != null )
                    {
                        if ( DIFSWhileAlive(sender) == BehaveResult.Running )
                        {
                            activeID = -1;
                            return BehaveResult.Running;
                        }
                    }else if ( agent is BABehaviourLibrary_BehaviourImpl )
                    {
                        if ( ((BABehaviourLibrary_BehaviourImpl)agent).InitWhileAliveDecorator(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Running )
                        {
                            activeID = -1;
                            return BehaveResult.Running;
                        }
                    }
                }
                // The WhileAlive tick chain is checked on every call for node 16. A Failure from
                // the chosen handler is returned directly; this method does not retry another
                // level.
                if ( DTFWhileAlive != null )
                {
                    finalResult = DTFWhileAlive(sender, stringParameter, floatParameter, agent, data);
                    activeID = -1;
                    return finalResult;
                }
                else
                {
                    if ( DTFSWhileAlive != null )
                    {
                        finalResult = DTFSWhileAlive(sender);
                        activeID = -1;
                        return finalResult;
                    }
                    else
                    {
                        if ( DTFPWhileAlive != null )
                        {
                            finalResult = DTFPWhileAlive();
                            activeID = -1;
                            return finalResult;
                        }
                        else
                        {
                            if ( agent is BABehaviourLibrary_BehaviourImpl )
                            {
                                finalResult = ((BABehaviourLibrary_BehaviourImpl)agent).TickWhileAliveDecorator(sender, stringParameter, floatParameter, agent, data);
                                activeID = -1;
                                return finalResult;
                            }
                        }
                    }
                }
                break;
            // Node 17 uses the WhilePlayerNotInRange hooks. Only the full-signature delegates and
            // the agent's …Decorator methods receive stringParameter and floatParameter, so a
            // sender-only or parameterless handler cannot read them from this call.
            case 17:
                if ( init == true )
                {
                    if ( DIFWhilePlayerNotInRange != null )
                    {
                        if ( DIFWhilePlayerNotInRange(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Running )
                        {
                            activeID = -1;
                            return BehaveResult.Running;
                        }
                    }else if ( DIFSWhilePlayerNotInRange != null )
                    {
                        if ( DIFSWhilePlayerNotInRange(sender) == BehaveResult.Running )
                        {
                            activeID = -1;
                            return BehaveResult.Running;
                        }
                    }else if ( agent is BABehaviourLibrary_BehaviourImpl )
                    {
                        if ( ((BABehaviourLibrary_BehaviourImpl)agent).InitWhilePlayerNotInRangeDecorator(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Running )
                        {
                            activeID = -1;
                            return BehaveResult.Running;
                        }
                    }
                }
                // For node 17, a tick delegate bound at any level keeps agent.Tick from running.
                // The fallback applies only when none is bound and the agent is not the
                // implementation type.
                if ( DTFWhilePlayerNotInRange != null )
                {
                    finalResult = DTFWhilePlayerNotInRange(sender, stringParameter, floatParameter, agent, data);
                    activeID = -1;
                    return finalResult;
                }
                else
                {
                    if ( DTFSWhilePlayerNotInRange != null )
                    {
                        finalResult = DTFSWhilePlayerNotInRange(sender);
                        activeID = -1;
                        return finalResult;
                    }
                    else
                    {
                        if ( DTFPWhilePlayerNotInRange != null )
                        {
                            finalResult = DTFPWhilePlayerNotInRange();
                            activeID = -1;
                            return finalResult;
                        }
                        else
                        {
                            if ( agent is BABehaviourLibrary_BehaviourImpl )
                            {
                                finalResult = ((BABehaviourLibrary_BehaviourImpl)agent).TickWhilePlayerNotInRangeDecorator(sender, stringParameter, floatParameter, agent, data);
                                activeID = -1;
                                return finalResult;
                            }
                        }
                    }
                }
                break;
            // Node 18 uses the WhilePlayerInRange hooks. It is a separate node id with its own
            // delegate set, so binding its hooks does not affect node 17's WhilePlayerNotInRange
            // hooks.
            case 18:
                if ( init == true )
                {
                    if ( DIFWhilePlayerInRange != null )
                    {
                        if ( DIFWhilePlayerInRange(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Running )
                        {
                            activeID = -1;
                            return BehaveResult.Running;
                        }
                    }else if ( DIFSWhilePlayerInRange != null )
                    {
                        if ( DIFSWhilePlayerInRange(sender) == BehaveResult.Running )
                        {
                            activeID = -1;
                            return BehaveResult.Running;
                        }
                    }else if ( agent is BABehaviourLibrary_BehaviourImpl )
                    {
                        if ( ((BABehaviourLibrary_BehaviourImpl)agent).InitWhilePlayerInRangeDecorator(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Running )
                        {
                            activeID = -1;
                            return BehaveResult.Running;
                        }
                    }
                }
                // For node 18, the result of the first bound WhilePlayerInRange tick option,
                // whether delegate or agent method, is what the node reports for this call.
                if ( DTFWhilePlayerInRange != null )
                {
                    finalResult = DTFWhilePlayerInRange(sender, stringParameter, floatParameter, agent, data);
                    activeID = -1;
                    return finalResult;
                }
                else
                {
                    if ( DTFSWhilePlayerInRange != null )
                    {
                        finalResult = DTFSWhilePlayerInRange(sender);
                        activeID = -1;
                        return finalResult;
                    }
                    else
                    {
                        if ( DTFPWhilePlayerInRange != null )
                        {
                            finalResult = DTFPWhilePlayerInRange();
                            activeID = -1;
                            return finalResult;
                        }
                        else
                        {
                            if ( agent is BABehaviourLibrary_BehaviourImpl )
                            {
                                finalResult = ((BABehaviourLibrary_BehaviourImpl)agent).TickWhilePlayerInRangeDecorator(sender, stringParameter, floatParameter, agent, data);
                                activeID = -1;
                                return finalResult;
                            }
                        }
                    }
                }
                break;
            // Node 19 uses the WhileHealth hooks. When the init stage has no bound delegate and
            // the agent is not the implementation type, it does nothing, and the tick chain still
            // runs.
            case 19:
                if ( init == true )
                {
                    if ( DIFWhileHealth != null )
                    {
                        if ( DIFWhileHealth(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Running )
                        {
                            activeID = -1;
                            return BehaveResult.Running;
                        }
                    }else if ( DIFSWhileHealth != null )
                    {
                        if ( DIFSWhileHealth(sender) == BehaveResult.Running )
                        {
                            activeID = -1;
                            return BehaveResult.Running;
                        }
                    }else if ( agent is BABehaviourLibrary_BehaviourImpl )
                    {
                        if ( ((BABehaviourLibrary_BehaviourImpl)agent).InitWhileHealthDecorator(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Running )
                        {
                            activeID = -1;
                            return BehaveResult.Running;
                        }
                    }
                }
                // For node 19 the tick chain returns through exactly one handler, or through none
                // before the break. No two WhileHealth tick handlers run in the same call.
                if ( DTFWhileHealth != null )
                {
                    finalResult = DTFWhileHealth(sender, stringParameter, floatParameter, agent, data);
                    activeID = -1;
                    return finalResult;
                }
                else
                {
                    if ( DTFSWhileHealth != null )
                    {
                        finalResult = DTFSWhileHealth(sender);
                        activeID = -1;
                        return finalResult;
                    }
                    else
                    {
                        if ( DTFPWhileHealth != null )
                        {
                            finalResult = DTFPWhileHealth();
                            activeID = -1;
                            return finalResult;
                        }
                        else
                        {
                            if ( agent is BABehaviourLibrary_BehaviourImpl )
                            {
                                finalResult = ((BABehaviourLibrary_BehaviourImpl)agent).TickWhileHealthDecorator(sender, stringParameter, floatParameter, agent, data);
                                activeID = -1;
                                return finalResult;
                            }
                        }
                    }
                }
                break;
            // Node 20 uses the WhileNotHealth hooks and is the highest id with a case. Any larger
            // id goes to the fallback.
            case 20:
                if ( init == true )
                {
                    if ( DIFWhileNotHealth != null )
                    {
                        if ( DIFWhileNotHealth(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Running )
                        {
                            activeID = -1;
                            return BehaveResult.Running;
                        }
                    }else if ( DIFSWhileNotHealth != null )
                    {
                        if ( DIFSWhileNotHealth(sender) == BehaveResult.Running )
                        {
                            activeID = -1;
                            return BehaveResult.Running;
                        }
                    }else if ( agent is BABehaviourLibrary_BehaviourImpl )
                    {
                        if ( ((BABehaviourLibrary_BehaviourImpl)agent).InitWhileNotHealthDecorator(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Running )
                        {
                            activeID = -1;
                            return BehaveResult.Running;
                        }
                    }
                }
                // For node 20 the first bound WhileNotHealth tick option returns here. A Running
                // result is passed straight through like any other result.
                if ( DTFWhileNotHealth != null )
                {
                    finalResult = DTFWhileNotHealth(sender, stringParameter, floatParameter, agent, data);
                    activeID = -1;
                    return finalResult;
                }
                else
                {
                    if ( DTFSWhileNotHealth != null )
                    {
                        finalResult = DTFSWhileNotHealth(sender);
                        activeID = -1;
                        return finalResult;
                    }
                    else
                    {
                        if ( DTFPWhileNotHealth != null )
                        {
                            finalResult = DTFPWhileNotHealth();
                            activeID = -1;
                            return finalResult;
                        }
                        else
                        {
                            if ( agent is BABehaviourLibrary_BehaviourImpl )
                            {
                                finalResult = ((BABehaviourLibrary_BehaviourImpl)agent).TickWhileNotHealthDecorator(sender, stringParameter, floatParameter, agent, data);
                                activeID = -1;
                                return finalResult;
                            }
                        }
                    }
                }
                break;
        }
        // The fallback receives only sender and init. The id, stringParameter, floatParameter and
        // data are not passed on. It is reached for ids with no case, and for cases 1–12 or 15–20
        // where no tick handler applied. In the second situation, an init handler may already have
        // run in this call and returned something other than Running.
        finalResult = agent.Tick(sender, init);
        // activeID is set back to -1 after agent.Tick returns. While the fallback runs, activeID
        // still holds the requested id, even one that matched no case, such as 13.
        activeID = -1;
        return finalResult;
    }
}
