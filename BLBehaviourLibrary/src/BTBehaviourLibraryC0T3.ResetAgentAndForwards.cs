/*
 * Resets the numbered actions and decorators of a behaviour tree and stores the handlers used for
 * that. IDs 1 to 12 and 15 to 20 each own several delegate slots for init, tick and reset. There
 * is a long form, a short form and, for tick and reset, a third form (ATFP…, ARFP…). Each
 * Set…Forward method fills one slot and, given a non-null delegate, empties that slot's siblings.
 * ResetAgent tries the long, short and third reset slots in that order, then the agent's own
 * per-ID method for a BABehaviourLibrary_BehaviourImpl agent, then agent.Reset, while activeID
 * marks the ID in progress.
 */
using Behave.Runtime;


#pragma warning disable 109, 114
public partial class BTBehaviourLibraryC0T3 : Behave.Runtime.Tree
{
    /// <summary>
    /// Resets the node with the given ID for one agent. A registered reset forward replaces the
    /// default work entirely: it is called and the method returns at once, so neither the agent's
    /// per-ID Reset method nor agent.Reset runs. Only when all three reset slots for the ID are
    /// null does control go on. It then reaches the agent's matching Reset…Action or
    /// Reset…Decorator method, when the agent is a BABehaviourLibrary_BehaviourImpl, and then
    /// agent.Reset(sender). This method passes sender, stringParameter, floatParameter and data on
    /// without changing them.
    /// </summary>
    public override void ResetAgent(Behave.Runtime.IAgent agent, int id, Behave.Runtime.Tree sender, string stringParameter, float floatParameter, object data)
    {
        // activeID holds the ID while its reset handler runs, so code reached from that handler
        // can read which node is being reset. Every path below that returns normally sets it back
        // to -1.
        activeID = id;
        // Only IDs 1–12 and 15–20 have cases. Any other value, such as 0, 13, 14, 21 or a negative
        // number, matches nothing and goes straight to agent.Reset, with activeID briefly equal to
        // that value.
        switch (id)
        {
            // Each case checks in the same order: long reset forward, short forward, the
            // BehaveResult form, then the agent's own method. Example: with ARFStartAnimation null
            // and both ARFSStartAnimation and ARFPStartAnimation set, only
            // ARFSStartAnimation(sender) is called and the method returns.
            case 1:
                // ARFStartAnimation is tested first. When it is set, the short and result slots
                // for ID 1 are ignored even if they also hold delegates.
                if (ARFStartAnimation != null)
                {
                    // The long form receives every argument, including agent and data. The early
                    // return after it means agent.Reset is not called for this ID, so any general
                    // agent reset has to happen inside the forward.
                    ARFStartAnimation (sender, stringParameter, floatParameter, agent, data);
                    // Cleared here because the return that follows bypasses the reset of activeID
                    // at the end of the method.
                    activeID = -1;
                    return;
                }
                else if (ARFSStartAnimation != null)
                {
                    // The short form receives only the tree that asked for the reset. The string,
                    // float, agent and data arguments are not passed to it.
                    ARFSStartAnimation(sender);
                    activeID = -1;
                    return;
                }
                else if (ARFPStartAnimation != null)
                {
                    // The result form is handed BehaveResult.Success in every case of this method,
                    // whatever the arguments or the agent's state.
                    ARFPStartAnimation(BehaveResult.Success);
                    activeID = -1;
                    return;
                }
                else if (agent is BABehaviourLibrary_BehaviourImpl)
                {
					((BABehaviourLibrary_BehaviourImpl)agent).ResetStartAnimationAction (sender, stringParameter, floatParameter, agent, data);
                }
                // Reached after ResetStartAnimationAction has run, or when the agent is some other
                // IAgent type. In that second case nothing specific to ID 1 happens before
                // agent.Reset.
                break;
            // ID 2 uses the WalkRandomDir slots. With no forward registered and a
            // BABehaviourLibrary_BehaviourImpl agent, a reset runs ResetWalkRandomDirAction and
            // then agent.Reset, so on that path the agent's general reset follows its per-ID one.
            case 2:
                if (ARFWalkRandomDir != null)
                {
                    // Invoking a C# delegate runs every method in its invocation list in order. If
                    // several handlers were combined into this slot, all of them run before
                    // activeID is cleared.
                    ARFWalkRandomDir (sender, stringParameter, floatParameter, agent, data);
                    activeID = -1;
                    return;
                }
                else if (ARFSWalkRandomDir != null)
                {
                    ARFSWalkRandomDir(sender);
                    activeID = -1;
                    return;
                }
                else if (ARFPWalkRandomDir != null)
                {
                    ARFPWalkRandomDir(BehaveResult.Success);
                    activeID = -1;
                    return;
                }
                else if (agent is BABehaviourLibrary_BehaviourImpl)
                {
					((BABehaviourLibrary_BehaviourImpl)agent).ResetWalkRandomDirAction (sender, stringParameter, floatParameter, agent, data);
                }
                // Cases end in break rather than return on this path, so the shared tail after the
                // switch still calls agent.Reset and restores activeID.
                break;
            // ID 3 (Wait): a null ARFWait does not end the search; ARFSWait and ARFPWait are still
            // checked. Because SetResetForward(3, null) empties only ARFWait, a short or result
            // handler stored earlier can still be the one that runs here.
            case 3:
                if (ARFWait != null)
                {
                    ARFWait (sender, stringParameter, floatParameter, agent, data);
                    activeID = -1;
                    return;
                }
                else if (ARFSWait != null)
                {
                    ARFSWait(sender);
                    activeID = -1;
                    return;
                }
                else if (ARFPWait != null)
                {
                    ARFPWait(BehaveResult.Success);
                    activeID = -1;
                    return;
                }
                else if (agent is BABehaviourLibrary_BehaviourImpl)
                {
					((BABehaviourLibrary_BehaviourImpl)agent).ResetWaitAction (sender, stringParameter, floatParameter, agent, data);
                }
                break;
            // Trace for ID 4 with no Stop forwards and an agent that is not a
            // BABehaviourLibrary_BehaviourImpl. All three null tests fail and so does the type
            // test. The break leads to agent.Reset(sender), and activeID goes from 4 back to -1.
            case 4:
                if (ARFStop != null)
                {
                    ARFStop (sender, stringParameter, floatParameter, agent, data);
                    activeID = -1;
                    return;
                }
                else if (ARFSStop != null)
                {
                    ARFSStop(sender);
                    activeID = -1;
                    return;
                }
                else if (ARFPStop != null)
                {
                    ARFPStop(BehaveResult.Success);
                    activeID = -1;
                    return;
                }
                else if (agent is BABehaviourLibrary_BehaviourImpl)
                {
					((BABehaviourLibrary_BehaviourImpl)agent).ResetStopAction (sender, stringParameter, floatParameter, agent, data);
                }
                break;
            // ID 5 (RandomRotate): after SetResetForward(5, f) with a non-null f, ARFSRandomRotate
            // and ARFPRandomRotate are null. This case then calls f until the slots are changed
            // again.
            case 5:
                if (ARFRandomRotate != null)
                {
                    ARFRandomRotate (sender, stringParameter, floatParameter, agent, data);
                    activeID = -1;
                    return;
                }
                else if (ARFSRandomRotate != null)
                {
                    ARFSRandomRotate(sender);
                    activeID = -1;
                    return;
                }
                else if (ARFPRandomRotate != null)
                {
                    ARFPRandomRotate(BehaveResult.Success);
                    activeID = -1;
                    return;
                }
                else if (agent is BABehaviourLibrary_BehaviourImpl)
                {
					((BABehaviourLibrary_BehaviourImpl)agent).ResetRandomRotateAction (sender, stringParameter, floatParameter, agent, data);
                }
                break;
            // ID 6 (SeekPlayer): the cast in the fallback branch follows an is test on the same
            // agent, so it is only performed when the agent has that type.
            case 6:
                if (ARFSeekPlayer != null)
                {
                    ARFSeekPlayer (sender, stringParameter, floatParameter, agent, data);
                    activeID = -1;
                    return;
                }
                else if (ARFSSeekPlayer != null)
                {
                    ARFSSeekPlayer(sender);
                    activeID = -1;
                    return;
                }
                else if (ARFPSeekPlayer != null)
                {
                    ARFPSeekPlayer(BehaveResult.Success);
                    activeID = -1;
                    return;
                }
                else if (agent is BABehaviourLibrary_BehaviourImpl)
                {
					((BABehaviourLibrary_BehaviourImpl)agent).ResetSeekPlayerAction (sender, stringParameter, floatParameter, agent, data);
                }
                break;
            // ID 7 (Attack): a forward registered for this ID suppresses both ResetAttackAction
            // and agent.Reset. When both the custom handler and the built-in resets are wanted,
            // the forward has to perform them itself.
            case 7:
                if (ARFAttack != null)
                {
                    ARFAttack (sender, stringParameter, floatParameter, agent, data);
                    activeID = -1;
                    return;
                }
                else if (ARFSAttack != null)
                {
                    ARFSAttack(sender);
                    activeID = -1;
                    return;
                }
                else if (ARFPAttack != null)
                {
                    ARFPAttack(BehaveResult.Success);
                    activeID = -1;
                    return;
                }
                else if (agent is BABehaviourLibrary_BehaviourImpl)
                {
					((BABehaviourLibrary_BehaviourImpl)agent).ResetAttackAction (sender, stringParameter, floatParameter, agent, data);
                }
                break;
            // ID 8: take a BABehaviourLibrary_BehaviourImpl agent with only ARFPEvadePlayer set.
            // ARFPEvadePlayer(BehaveResult.Success) runs, activeID becomes -1, and
            // ResetEvadePlayerAction is not called.
            case 8:
                if (ARFEvadePlayer != null)
                {
                    ARFEvadePlayer (sender, stringParameter, floatParameter, agent, data);
                    activeID = -1;
                    return;
                }
                else if (ARFSEvadePlayer != null)
                {
                    ARFSEvadePlayer(sender);
                    activeID = -1;
                    return;
                }
                else if (ARFPEvadePlayer != null)
                {
                    ARFPEvadePlayer(BehaveResult.Success);
                    activeID = -1;
                    return;
                }
                else if (agent is BABehaviourLibrary_BehaviourImpl)
                {
					((BABehaviourLibrary_BehaviourImpl)agent).ResetEvadePlayerAction (sender, stringParameter, floatParameter, agent, data);
                }
                break;
            // ID 9 (Destroy): the forward runs while activeID is still 9, and activeID becomes -1
            // only after the delegate has returned.
            case 9:
                if (ARFDestroy != null)
                {
                    ARFDestroy (sender, stringParameter, floatParameter, agent, data);
                    activeID = -1;
                    return;
                }
                else if (ARFSDestroy != null)
                {
                    ARFSDestroy(sender);
                    activeID = -1;
                    return;
                }
                else if (ARFPDestroy != null)
                {
                    ARFPDestroy(BehaveResult.Success);
                    activeID = -1;
                    return;
                }
                else if (agent is BABehaviourLibrary_BehaviourImpl)
                {
					((BABehaviourLibrary_BehaviourImpl)agent).ResetDestroyAction (sender, stringParameter, floatParameter, agent, data);
                }
                break;
            // ID 10: the agent is used both as the receiver of ResetNotifyDeathAction and again as
            // its fourth argument. This follows the same argument order as the long forward call
            // above it.
            case 10:
                if (ARFNotifyDeath != null)
                {
                    ARFNotifyDeath (sender, stringParameter, floatParameter, agent, data);
                    activeID = -1;
                    return;
                }
                else if (ARFSNotifyDeath != null)
                {
                    ARFSNotifyDeath(sender);
                    activeID = -1;
                    return;
                }
                else if (ARFPNotifyDeath != null)
                {
                    ARFPNotifyDeath(BehaveResult.Success);
                    activeID = -1;
                    return;
                }
                else if (agent is BABehaviourLibrary_BehaviourImpl)
                {
					((BABehaviourLibrary_BehaviourImpl)agent).ResetNotifyDeathAction (sender, stringParameter, floatParameter, agent, data);
                }
                break;
            // ID 11: stringParameter and floatParameter reach only the long forward and the agent
            // method. The short and result forms are not given them.
            case 11:
                if (ARFAdjustExperience != null)
                {
                    ARFAdjustExperience (sender, stringParameter, floatParameter, agent, data);
                    activeID = -1;
                    return;
                }
                else if (ARFSAdjustExperience != null)
                {
                    ARFSAdjustExperience(sender);
                    activeID = -1;
                    return;
                }
                else if (ARFPAdjustExperience != null)
                {
                    ARFPAdjustExperience(BehaveResult.Success);
                    activeID = -1;
                    return;
                }
                else if (agent is BABehaviourLibrary_BehaviourImpl)
                {
					((BABehaviourLibrary_BehaviourImpl)agent).ResetAdjustExperienceAction (sender, stringParameter, floatParameter, agent, data);
                }
                break;
            // ID 12 is the last action case. The numbering skips 13 and 14 before the decorator
            // cases, so those IDs have no case here or in any setter below.
            case 12:
                if (ARFDieEffect != null)
                {
                    ARFDieEffect (sender, stringParameter, floatParameter, agent, data);
                    activeID = -1;
                    return;
                }
                else if (ARFSDieEffect != null)
                {
                    ARFSDieEffect(sender);
                    activeID = -1;
                    return;
                }
                else if (ARFPDieEffect != null)
                {
                    ARFPDieEffect(BehaveResult.Success);
                    activeID = -1;
                    return;
                }
                else if (agent is BABehaviourLibrary_BehaviourImpl)
                {
					((BABehaviourLibrary_BehaviourImpl)agent).ResetDieEffectAction (sender, stringParameter, floatParameter, agent, data);
                }
                break;
            // ID 15 opens the decorator range. The slots switch to DRF…, DRFS… and DRFP…, and the
            // fallback becomes ResetDurationDecorator, but the order of checks matches the action
            // cases above.
            case 15:
                if (DRFDuration != null)
                {
                    DRFDuration (sender, stringParameter, floatParameter, agent, data);
                    activeID = -1;
                    return;
                }
                else if (DRFSDuration != null)
                {
                    DRFSDuration(sender);
                    activeID = -1;
                    return;
                }
                else if (DRFPDuration != null)
                {
                    DRFPDuration(BehaveResult.Success);
                    activeID = -1;
                    return;
                }
                else if (agent is BABehaviourLibrary_BehaviourImpl)
                {
					((BABehaviourLibrary_BehaviourImpl)agent).ResetDurationDecorator (sender, stringParameter, floatParameter, agent, data);
                }
                break;
            // ID 16: a registered long forward means ResetWhileAliveDecorator is skipped for this
            // reset. With no forward and a BABehaviourLibrary_BehaviourImpl agent, it runs and is
            // followed by agent.Reset(sender).
            case 16:
                if (DRFWhileAlive != null)
                {
                    DRFWhileAlive (sender, stringParameter, floatParameter, agent, data);
                    activeID = -1;
                    return;
                }
                else if (DRFSWhileAlive != null)
                {
                    DRFSWhileAlive(sender);
                    activeID = -1;
                    return;
                }
                else if (DRFPWhileAlive != null)
                {
                    DRFPWhileAlive(BehaveResult.Success);
                    activeID = -1;
                    return;
                }
                else if (agent is BABehaviourLibrary_BehaviourImpl)
                {
					((BABehaviourLibrary_BehaviourImpl)agent).ResetWhileAliveDecorator (sender, stringParameter, floatParameter, agent, data);
                }
                break;
            // ID 17: the setters below use the same ID-to-slot mapping, so SetResetForward(17, f)
            // fills exactly the DRFWhilePlayerNotInRange slot tested here.
            case 17:
                if (DRFWhilePlayerNotInRange != null)
                {
                    DRFWhilePlayerNotInRange (sender, stringParameter, floatParameter, agent, data);
                    activeID = -1;
                    return;
                }
                else if (DRFSWhilePlayerNotInRange != null)
                {
                    DRFSWhilePlayerNotInRange(sender);
                    activeID = -1;
                    return;
                }
                else if (DRFPWhilePlayerNotInRange != null)
                {
                    DRFPWhilePlayerNotInRange(BehaveResult.Success);
                    activeID = -1;
                    return;
                }
                else if (agent is BABehaviourLibrary_BehaviourImpl)
                {
					((BABehaviourLibrary_BehaviourImpl)agent).ResetWhilePlayerNotInRangeDecorator (sender, stringParameter, floatParameter, agent, data);
                }
                break;
            // ID 18: as elsewhere, DRFPWhilePlayerInRange receives only the constant
            // BehaveResult.Success from this call, not the sender or the agent.
            case 18:
                if (DRFWhilePlayerInRange != null)
                {
                    DRFWhilePlayerInRange (sender, stringParameter, floatParameter, agent, data);
                    activeID = -1;
                    return;
                }
                else if (DRFSWhilePlayerInRange != null)
                {
                    DRFSWhilePlayerInRange(sender);
                    activeID = -1;
                    return;
                }
                else if (DRFPWhilePlayerInRange != null)
                {
                    DRFPWhilePlayerInRange(BehaveResult.Success);
                    activeID = -1;
                    return;
                }
                else if (agent is BABehaviourLibrary_BehaviourImpl)
                {
					((BABehaviourLibrary_BehaviourImpl)agent).ResetWhilePlayerInRangeDecorator (sender, stringParameter, floatParameter, agent, data);
                }
                break;
            // ID 19: if no forward is set and the agent is not a BABehaviourLibrary_BehaviourImpl,
            // nothing specific to this decorator runs; only agent.Reset(sender) does.
            case 19:
                if (DRFWhileHealth != null)
                {
                    DRFWhileHealth (sender, stringParameter, floatParameter, agent, data);
                    activeID = -1;
                    return;
                }
                else if (DRFSWhileHealth != null)
                {
                    DRFSWhileHealth(sender);
                    activeID = -1;
                    return;
                }
                else if (DRFPWhileHealth != null)
                {
                    DRFPWhileHealth(BehaveResult.Success);
                    activeID = -1;
                    return;
                }
                else if (agent is BABehaviourLibrary_BehaviourImpl)
                {
					((BABehaviourLibrary_BehaviourImpl)agent).ResetWhileHealthDecorator (sender, stringParameter, floatParameter, agent, data);
                }
                break;
            // ID 20 is the highest handled ID; anything above it falls past the switch to the
            // shared tail.
            case 20:
                if (DRFWhileNotHealth != null)
                {
                    DRFWhileNotHealth (sender, stringParameter, floatParameter, agent, data);
                    activeID = -1;
                    return;
                }
                else if (DRFSWhileNotHealth != null)
                {
                    DRFSWhileNotHealth(sender);
                    activeID = -1;
                    return;
                }
                else if (DRFPWhileNotHealth != null)
                {
                    DRFPWhileNotHealth(BehaveResult.Success);
                    activeID = -1;
                    return;
                }
                else if (agent is BABehaviourLibrary_BehaviourImpl)
                {
					((BABehaviourLibrary_BehaviourImpl)agent).ResetWhileNotHealthDecorator (sender, stringParameter, floatParameter, agent, data);
                }
                break;
        }
        // Reached only when no reset forward handled the ID: after the agent's per-ID method, when
        // the agent is another type, or for an unmatched ID. The general agent reset therefore
        // runs after any per-ID agent reset.
        agent.Reset(sender);
        // Restores the idle marker for every path that did not return early, matching the -1 set
        // in each forward branch.
        activeID = -1;
    }

    /// <summary>
    /// Stores the long init forward for an ID. A non-null delegate empties the short init slot for
    /// the same ID, so the two init forms are not both set afterwards. Passing null empties only
    /// the long slot and leaves any short one in place. No third init slot is touched. Unknown IDs
    /// are logged rather than thrown, so a bad registration does not stop the caller.
    /// </summary>
    public override void SetInitForward(int id, Behave.Runtime.TickForward init)
    {
        // Same ID numbering as ResetAgent: 1–12 map to AIF… slots and 15–20 to DIF… slots.
        switch (id)
        {
            // Example: SetInitForward(1, f) sets AIFStartAnimation to f and AIFSStartAnimation to
            // null. A later SetInitForward(1, null) sets AIFStartAnimation to null and leaves
            // AIFSStartAnimation as it was.
            case 1:
                {
                    AIFStartAnimation = init;
                    // The guard lets null act as removing the long form without also wiping a
                    // short form registered through the other overload.
                    if (init != null)
                    {
                        AIFSStartAnimation = null;
                    }
                    break;
                }
            case 2:
                {
                    AIFWalkRandomDir = init;
                    if (init != null)
                    {
                        AIFSWalkRandomDir = null;
                    }
                    break;
                }
            case 3:
                {
                    AIFWait = init;
                    if (init != null)
                    {
                        AIFSWait = null;
                    }
                    break;
                }
            case 4:
                {
                    AIFStop = init;
                    if (init != null)
                    {
                        AIFSStop = null;
                    }
                    break;
                }
            case 5:
                {
                    AIFRandomRotate = init;
                    if (init != null)
                    {
                        AIFSRandomRotate = null;
                    }
                    break;
                }
            case 6:
                {
                    AIFSeekPlayer = init;
                    if (init != null)
                    {
                        AIFSSeekPlayer = null;
                    }
                    break;
                }
            case 7:
                {
                    AIFAttack = init;
                    if (init != null)
                    {
                        AIFSAttack = null;
                    }
                    break;
                }
            case 8:
                {
                    AIFEvadePlayer = init;
                    if (init != null)
                    {
                        AIFSEvadePlayer = null;
                    }
                    break;
                }
            case 9:
                {
                    AIFDestroy = init;
                    if (init != null)
                    {
                        AIFSDestroy = null;
                    }
                    break;
                }
            case 10:
                {
                    AIFNotifyDeath = init;
                    if (init != null)
                    {
                        AIFSNotifyDeath = null;
                    }
                    break;
                }
            case 11:
                {
                    AIFAdjustExperience = init;
                    if (init != null)
                    {
                        AIFSAdjustExperience = null;
                    }
                    break;
                }
            case 12:
                {
                    AIFDieEffect = init;
                    if (init != null)
                    {
                        AIFSDieEffect = null;
                    }
                    break;
                }
            // Decorator IDs 15–20 follow the same rule with DIF/DIFS slots.
            case 15:
                {
                    DIFDuration = init;
                    if (init != null)
                    {
                        DIFSDuration = null;
                    }
                    break;
                }
            case 16:
                {
                    DIFWhileAlive = init;
                    if (init != null)
                    {
                        DIFSWhileAlive = null;
                    }
                    break;
                }
            case 17:
                {
                    DIFWhilePlayerNotInRange = init;
                    if (init != null)
                    {
                        DIFSWhilePlayerNotInRange = null;
                    }
                    break;
                }
            case 18:
                {
                    DIFWhilePlayerInRange = init;
                    if (init != null)
                    {
                        DIFSWhilePlayerInRange = null;
                    }
                    break;
                }
            case 19:
                {
                    DIFWhileHealth = init;
                    if (init != null)
                    {
                        DIFSWhileHealth = null;
                    }
                    break;
                }
            case 20:
                {
                    DIFWhileNotHealth = init;
                    if (init != null)
                    {
                        DIFSWhileNotHealth = null;
                    }
                    break;
                }
            // IDs outside 1–12 and 15–20, including 13 and 14, store nothing. The error text
            // includes the BLBehaviourLibrary.IsAction and IsDecorator results for the ID, and the
            // method then returns normally.
            default:
            {
                Behave.Runtime.Resources.LogError("Unable to register init forward for ID " + id + " - IsAction: " + BLBehaviourLibrary.IsAction(id)
                    + ", IsDecorator: " + BLBehaviourLibrary.IsDecorator(id) + ".");
                break;
            }
        }
    }

    /// <summary>
    /// Stores the long tick forward. A non-null value clears both the short and the ATFP…/DTFP…
    /// tick slots for that ID, leaving the long one as the sole tick handler. Null clears only the
    /// long slot and keeps the others.
    /// </summary>
    public override void SetTickForward(int id, Behave.Runtime.TickForward tick)
    {
        switch (id)
        {
            // Example: SetTickForward(1, t) leaves ATFStartAnimation equal to t, with
            // ATFSStartAnimation and ATFPStartAnimation null. SetTickForward(1, null) afterwards
            // makes all three null.
            case 1:
                {
                    ATFStartAnimation = tick;
                    // Both clears in each case depend on the same non-null test, so they happen
                    // together or not at all.
                    if (tick != null)
                    {
                        ATFSStartAnimation = null;
                    }
                    if (tick != null)
                    {
                        ATFPStartAnimation = null;
                    }
                    break;
                }
            case 2:
                {
                    ATFWalkRandomDir = tick;
                    if (tick != null)
                    {
                        ATFSWalkRandomDir = null;
                    }
                    if (tick != null)
                    {
                        ATFPWalkRandomDir = null;
                    }
                    break;
                }
            case 3:
                {
                    ATFWait = tick;
                    if (tick != null)
                    {
                        ATFSWait = null;
                    }
                    if (tick != null)
                    {
                        ATFPWait = null;
                    }
                    break;
                }
            case 4:
                {
                    ATFStop = tick;
                    if (tick != null)
                    {
                        ATFSStop = null;
                    }
                    if (tick != null)
                    {
                        ATFPStop = null;
                    }
                    break;
                }
            case 5:
                {
                    ATFRandomRotate = tick;
                    if (tick != null)
                    {
                        ATFSRandomRotate = null;
                    }
                    if (tick != null)
                    {
                        ATFPRandomRotate = null;
                    }
                    break;
                }
            case 6:
                {
                    ATFSeekPlayer = tick;
                    if (tick != null)
                    {
                        ATFSSeekPlayer = null;
                    }
                    if (tick != null)
                    {
                        ATFPSeekPlayer = null;
                    }
                    break;
                }
            case 7:
                {
                    ATFAttack = tick;
                    if (tick != null)
                    {
                        ATFSAttack = null;
                    }
                    if (tick != null)
                    {
                        ATFPAttack = null;
                    }
                    break;
                }
            case 8:
                {
                    ATFEvadePlayer = tick;
                    if (tick != null)
                    {
                        ATFSEvadePlayer = null;
                    }
                    if (tick != null)
                    {
                        ATFPEvadePlayer = null;
                    }
                    break;
                }
            case 9:
                {
                    ATFDestroy = tick;
                    if (tick != null)
                    {
                        ATFSDestroy = null;
                    }
                    if (tick != null)
                    {
                        ATFPDestroy = null;
                    }
                    break;
                }
            case 10:
                {
                    ATFNotifyDeath = tick;
                    if (tick != null)
                    {
                        ATFSNotifyDeath = null;
                    }
                    if (tick != null)
                    {
                        ATFPNotifyDeath = null;
                    }
                    break;
                }
            case 11:
                {
                    ATFAdjustExperience = tick;
                    if (tick != null)
                    {
                        ATFSAdjustExperience = null;
                    }
                    if (tick != null)
                    {
                        ATFPAdjustExperience = null;
                    }
                    break;
                }
            case 12:
                {
                    ATFDieEffect = tick;
                    if (tick != null)
                    {
                        ATFSDieEffect = null;
                    }
                    if (tick != null)
                    {
                        ATFPDieEffect = null;
                    }
                    break;
                }
            // Decorator IDs start here, using the DTF, DTFS and DTFP slots with the same clearing
            // rule.
            case 15:
                {
                    DTFDuration = tick;
                    if (tick != null)
                    {
                        DTFSDuration = null;
                    }
                    if (tick != null)
                    {
                        DTFPDuration = null;
                    }
                    break;
                }
            case 16:
                {
                    DTFWhileAlive = tick;
                    if (tick != null)
                    {
                        DTFSWhileAlive = null;
                    }
                    if (tick != null)
                    {
                        DTFPWhileAlive = null;
                    }
                    break;
                }
            case 17:
                {
                    DTFWhilePlayerNotInRange = tick;
                    if (tick != null)
                    {
                        DTFSWhilePlayerNotInRange = null;
                    }
                    if (tick != null)
                    {
                        DTFPWhilePlayerNotInRange = null;
                    }
                    break;
                }
            case 18:
                {
                    DTFWhilePlayerInRange = tick;
                    if (tick != null)
                    {
                        DTFSWhilePlayerInRange = null;
                    }
                    if (tick != null)
                    {
                        DTFPWhilePlayerInRange = null;
                    }
                    break;
                }
            case 19:
                {
                    DTFWhileHealth = tick;
                    if (tick != null)
                    {
                        DTFSWhileHealth = null;
                    }
                    if (tick != null)
                    {
                        DTFPWhileHealth = null;
                    }
                    break;
                }
            case 20:
                {
                    DTFWhileNotHealth = tick;
                    if (tick != null)
                    {
                        DTFSWhileNotHealth = null;
                    }
                    if (tick != null)
                    {
                        DTFPWhileNotHealth = null;
                    }
                    break;
                }
            // Unknown IDs only produce a log entry; no tick slot changes and nothing is thrown.
            default:
            {
                Behave.Runtime.Resources.LogError("Unable to register tick forward for ID " + id + " - IsAction: " + BLBehaviourLibrary.IsAction(id)
                    + ", IsDecorator: " + BLBehaviourLibrary.IsDecorator(id) + ".");
                break;
            }
        }
    }

    /// <summary>
    /// Fills the long reset slot that ResetAgent tests first. A non-null delegate clears the short
    /// and third reset slots for the ID. Trace: after SetResetForward(7, f), ResetAgent for 7 calls
    /// f with all five arguments and returns. After a further SetResetForward(7, null), all three
    /// attack reset slots are null, so the next reset runs ResetAttackAction (for a
    /// BABehaviourLibrary_BehaviourImpl agent) and then agent.Reset.
    /// </summary>
    public override void SetResetForward(int id, Behave.Runtime.ResetForward reset)
    {
        switch (id)
        {
            // ID 1 maps to the StartAnimation slots, the same ones ResetAgent checks in its case
            // 1.
            case 1:
                {
                    ARFStartAnimation = reset;
                    // Clearing the siblings keeps ResetAgent from reaching an older short or
                    // result handler once a long one is set.
                    if (reset != null)
                    {
                        ARFSStartAnimation = null;
                    }
                    if (reset != null)
                    {
                        ARFPStartAnimation = null;
                    }
                    break;
                }
            case 2:
                {
                    ARFWalkRandomDir = reset;
                    if (reset != null)
                    {
                        ARFSWalkRandomDir = null;
                    }
                    if (reset != null)
                    {
                        ARFPWalkRandomDir = null;
                    }
                    break;
                }
            case 3:
                {
                    ARFWait = reset;
                    if (reset != null)
                    {
                        ARFSWait = null;
                    }
                    if (reset != null)
                    {
                        ARFPWait = null;
                    }
                    break;
                }
            case 4:
                {
                    ARFStop = reset;
                    if (reset != null)
                    {
                        ARFSStop = null;
                    }
                    if (reset != null)
                    {
                        ARFPStop = null;
                    }
                    break;
                }
            case 5:
                {
                    ARFRandomRotate = reset;
                    if (reset != null)
                    {
                        ARFSRandomRotate = null;
                    }
                    if (reset != null)
                    {
                        ARFPRandomRotate = null;
                    }
                    break;
                }
            case 6:
                {
                    ARFSeekPlayer = reset;
                    if (reset != null)
                    {
                        ARFSSeekPlayer = null;
                    }
                    if (reset != null)
                    {
                        ARFPSeekPlayer = null;
                    }
                    break;
                }
            case 7:
                {
                    ARFAttack = reset;
                    if (reset != null)
                    {
                        ARFSAttack = null;
                    }
                    if (reset != null)
                    {
                        ARFPAttack = null;
                    }
                    break;
                }
            case 8:
                {
                    ARFEvadePlayer = reset;
                    if (reset != null)
                    {
                        ARFSEvadePlayer = null;
                    }
                    if (reset != null)
                    {
                        ARFPEvadePlayer = null;
                    }
                    break;
                }
            case 9:
                {
                    ARFDestroy = reset;
                    if (reset != null)
                    {
                        ARFSDestroy = null;
                    }
                    if (reset != null)
                    {
                        ARFPDestroy = null;
                    }
                    break;
                }
            case 10:
                {
                    ARFNotifyDeath = reset;
                    if (reset != null)
                    {
                        ARFSNotifyDeath = null;
                    }
                    if (reset != null)
                    {
                        ARFPNotifyDeath = null;
                    }
                    break;
                }
            case 11:
                {
                    ARFAdjustExperience = reset;
                    if (reset != null)
                    {
                        ARFSAdjustExperience = null;
                    }
                    if (reset != null)
                    {
                        ARFPAdjustExperience = null;
                    }
                    break;
                }
            case 12:
                {
                    ARFDieEffect = reset;
                    if (reset != null)
                    {
                        ARFSDieEffect = null;
                    }
                    if (reset != null)
                    {
                        ARFPDieEffect = null;
                    }
                    break;
                }
            // Decorator range: DRF, DRFS and DRFP slots, which ResetAgent reads in cases 15–20.
            case 15:
                {
                    DRFDuration = reset;
                    if (reset != null)
                    {
                        DRFSDuration = null;
                    }
                    if (reset != null)
                    {
                        DRFPDuration = null;
                    }
                    break;
                }
            case 16:
                {
                    DRFWhileAlive = reset;
                    if (reset != null)
                    {
                        DRFSWhileAlive = null;
                    }
                    if (reset != null)
                    {
                        DRFPWhileAlive = null;
                    }
                    break;
                }
            case 17:
                {
                    DRFWhilePlayerNotInRange = reset;
                    if (reset != null)
                    {
                        DRFSWhilePlayerNotInRange = null;
                    }
                    if (reset != null)
                    {
                        DRFPWhilePlayerNotInRange = null;
                    }
                    break;
                }
            case 18:
                {
                    DRFWhilePlayerInRange = reset;
                    if (reset != null)
                    {
                        DRFSWhilePlayerInRange = null;
                    }
                    if (reset != null)
                    {
                        DRFPWhilePlayerInRange = null;
                    }
                    break;
                }
            case 19:
                {
                    DRFWhileHealth = reset;
                    if (reset != null)
                    {
                        DRFSWhileHealth = null;
                    }
                    if (reset != null)
                    {
                        DRFPWhileHealth = null;
                    }
                    break;
                }
            case 20:
                {
                    DRFWhileNotHealth = reset;
                    if (reset != null)
                    {
                        DRFSWhileNotHealth = null;
                    }
                    if (reset != null)
                    {
                        DRFPWhileNotHealth = null;
                    }
                    break;
                }
            // Logged for any ID without a case. ResetAgent with such an ID goes straight to
            // agent.Reset.
            default:
            {
                Behave.Runtime.Resources.LogError("Unable to register reset forward for ID " + id + " - IsAction: " + BLBehaviourLibrary.IsAction(id)
                    + ", IsDecorator: " + BLBehaviourLibrary.IsDecorator(id) + ".");
                break;
            }
        }
    }

    /// <summary>
    /// Short-form counterpart of the long init setter. It stores the delegate in the AIFS…/DIFS…
    /// slot and, when non-null, empties the long init slot. Calls to the two overloads therefore
    /// replace each other, and the most recent non-null registration wins.
    /// </summary>
    public override void SetInitForward(int id, Behave.Runtime.TickForwardShort init)
    {
        switch (id)
        {
            // Example: SetInitForward(3, longForm) followed by SetInitForward(3, shortForm) leaves
            // AIFSWait as shortForm and AIFWait null.
            case 1:
                AIFSStartAnimation = init;
                if (init != null)
                {
                    AIFStartAnimation = null;
                }
                break;
            case 2:
                AIFSWalkRandomDir = init;
                if (init != null)
                {
                    AIFWalkRandomDir = null;
                }
                break;
            case 3:
                AIFSWait = init;
                if (init != null)
                {
                    AIFWait = null;
                }
                break;
            case 4:
                AIFSStop = init;
                if (init != null)
                {
                    AIFStop = null;
                }
                break;
            case 5:
                AIFSRandomRotate = init;
                if (init != null)
                {
                    AIFRandomRotate = null;
                }
                break;
            case 6:
                AIFSSeekPlayer = init;
                if (init != null)
                {
                    AIFSeekPlayer = null;
                }
                break;
            case 7:
                AIFSAttack = init;
                if (init != null)
                {
                    AIFAttack = null;
                }
                break;
            case 8:
                AIFSEvadePlayer = init;
                if (init != null)
                {
                    AIFEvadePlayer = null;
                }
                break;
            case 9:
                AIFSDestroy = init;
                if (init != null)
                {
                    AIFDestroy = null;
                }
                break;
            case 10:
                AIFSNotifyDeath = init;
                if (init != null)
                {
                    AIFNotifyDeath = null;
                }
                break;
            case 11:
                AIFSAdjustExperience = init;
                if (init != null)
                {
                    AIFAdjustExperience = null;
                }
                break;
            case 12:
                AIFSDieEffect = init;
                if (init != null)
                {
                    AIFDieEffect = null;
                }
                break;
            // Decorator IDs 15–20 use the DIFS… slots with the same clearing rule.
            case 15:
                DIFSDuration = init;
                if (init != null)
                {
                    DIFDuration = null;
                }
                break;
            case 16:
                DIFSWhileAlive = init;
                if (init != null)
                {
                    DIFWhileAlive = null;
                }
                break;
            case 17:
                DIFSWhilePlayerNotInRange = init;
                if (init != null)
                {
                    DIFWhilePlayerNotInRange = null;
                }
                break;
            case 18:
                DIFSWhilePlayerInRange = init;
                if (init != null)
                {
                    DIFWhilePlayerInRange = null;
                }
                break;
            case 19:
                DIFSWhileHealth = init;
                if (init != null)
                {
                    DIFWhileHealth = null;
                }
                break;
            case 20:
                DIFSWhileNotHealth = init;
                if (init != null)
                {
                    DIFWhileNotHealth = null;
                }
                break;
            // Unknown IDs are reported with the same text as in the long-form init setter, so the
            // log line does not show which overload was called.
            default:
                {
                    Behave.Runtime.Resources.LogError("Unable to register init forward for ID " + id + " - IsAction: " + BLBehaviourLibrary.IsAction(id)
                   + ", IsDecorator: " + BLBehaviourLibrary.IsDecorator(id) + ".");
                    break;
                }
        }
    }

    /// <summary>
    /// Short-form tick setter. It stores the delegate in the ATFS…/DTFS… slot and, when non-null,
    /// empties both the long and the third tick slots for that ID. After a non-null registration
    /// the short form is the only tick forward set for the ID; null clears only the short slot.
    /// </summary>
    public override void SetTickForward(int id, Behave.Runtime.TickForwardShort tick)
    {
        switch (id)
        {
            // Example: SetTickForward(2, long) then SetTickForward(1, short) affects different IDs
            // and both stay set. SetTickForward(1, long) followed by SetTickForward(1, short)
            // leaves only ATFSStartAnimation non-null.
            case 1:
                {
                    ATFSStartAnimation = tick;
                    if (tick != null)
                    {
                        ATFStartAnimation = null;
                    }
                    if (tick != null)
                    {
                        ATFPStartAnimation = null;
                    }
                    break;
                }
            case 2:
                {
                    ATFSWalkRandomDir = tick;
                    if (tick != null)
                    {
                        ATFWalkRandomDir = null;
                    }
                    if (tick != null)
                    {
                        ATFPWalkRandomDir = null;
                    }
                    break;
                }
            case 3:
                {
                    ATFSWait = tick;
                    if (tick != null)
                    {
                        ATFWait = null;
                    }
                    if (tick != null)
                    {
                        ATFPWait = null;
                    }
                    break;
                }
            case 4:
                {
                    ATFSStop = tick;
                    if (tick != null)
                    {
                        ATFStop = null;
                    }
                    if (tick != null)
                    {
                        ATFPStop = null;
                    }
                    break;
                }
            case 5:
                {
                    ATFSRandomRotate = tick;
                    if (tick != null)
                    {
                        ATFRandomRotate = null;
                    }
                    if (tick != null)
                    {
                        ATFPRandomRotate = null;
                    }
                    break;
                }
            case 6:
                {
                    ATFSSeekPlayer = tick;
                    if (tick != null)
                    {
                        ATFSeekPlayer = null;
                    }
                    if (tick != null)
                    {
                        ATFPSeekPlayer = null;
                    }
                    break;
                }
            case 7:
                {
                    ATFSAttack = tick;
                    if (tick != null)
                    {
                        ATFAttack = null;
                    }
                    if (tick != null)
                    {
                        ATFPAttack = null;
                    }
                    break;
                }
            case 8:
                {
                    ATFSEvadePlayer = tick;
                    if (tick != null)
                    {
                        ATFEvadePlayer = null;
                    }
                    if (tick != null)
                    {
                        ATFPEvadePlayer = null;
                    }
                    break;
                }
            case 9:
                {
                    ATFSDestroy = tick;
                    if (tick != null)
                    {
                        ATFDestroy = null;
                    }
                    if (tick != null)
                    {
                        ATFPDestroy = null;
                    }
                    break;
                }
            case 10:
                {
                    ATFSNotifyDeath = tick;
                    if (tick != null)
                    {
                        ATFNotifyDeath = null;
                    }
                    if (tick != null)
                    {
                        ATFPNotifyDeath = null;
                    }
                    break;
                }
            case 11:
                {
                    ATFSAdjustExperience = tick;
                    if (tick != null)
                    {
                        ATFAdjustExperience = null;
                    }
                    if (tick != null)
                    {
                        ATFPAdjustExperience = null;
                    }
                    break;
                }
            case 12:
                {
                    ATFSDieEffect = tick;
                    if (tick != null)
                    {
                        ATFDieEffect = null;
                    }
                    if (tick != null)
                    {
                        ATFPDieEffect = null;
                    }
                    break;
                }
            // Decorator range again, clearing DTF… and DTFP… when a short tick forward is given.
            case 15:
                {
                    DTFSDuration = tick;
                    if (tick != null)
                    {
                        DTFDuration = null;
                    }
                    if (tick != null)
                    {
                        DTFPDuration = null;
                    }
                    break;
                }
            case 16:
                {
                    DTFSWhileAlive = tick;
                    if (tick != null)
                    {
                        DTFWhileAlive = null;
                    }
                    if (tick != null)
                    {
                        DTFPWhileAlive = null;
                    }
                    break;
                }
            case 17:
                {
                    DTFSWhilePlayerNotInRange = tick;
                    if (tick != null)
                    {
                        DTFWhilePlayerNotInRange = null;
                    }
                    if (tick != null)
                    {
                        DTFPWhilePlayerNotInRange = null;
                    }
                    break;
                }
            case 18:
                {
                    DTFSWhilePlayerInRange = tick;
                    if (tick != null)
                    {
                        DTFWhilePlayerInRange = null;
                    }
                    if (tick != null)
                    {
                        DTFPWhilePlayerInRange = null;
                    }
                    break;
                }
            case 19:
                {
                    DTFSWhileHealth = tick;
                    if (tick != null)
                    {
                        DTFWhileHealth = null;
                    }
                    if (tick != null)
                    {
                        DTFPWhileHealth = null;
                    }
                    break;
                }
            case 20:
                {
                    DTFSWhileNotHealth = tick;
                    if (tick != null)
                    {
                        DTFWhileNotHealth = null;
                    }
                    if (tick != null)
                    {
                        DTFPWhileNotHealth = null;
                    }
                    break;
                }
            // Reached for IDs 13, 14 and anything outside 1–20. No slot changes, and the library's
            // IsAction and IsDecorator verdicts are written to the error log.
            default:
                {
                    Behave.Runtime.Resources.LogError("Unable to register tick forward for ID " + id + " - IsAction: " + BLBehaviourLibrary.IsAction(id)
                   + ", IsDecorator: " + BLBehaviourLibrary.IsDecorator(id) + ".");
                    break;
                }
        }
    }
}
