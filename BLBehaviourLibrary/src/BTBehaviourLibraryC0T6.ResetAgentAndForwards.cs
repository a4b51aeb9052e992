/*
 * Routes the reset, init and tick callbacks for a behaviour tree's action and decorator IDs to
 * delegates registered from outside, and falls back to the agent's own handlers when none is set.
 * The setters store one delegate per ID (1 to 13 into A-prefixed fields, 15 to 21 into D-prefixed
 * ones). When given a non-null value they clear the competing forms of the same kind, and an ID
 * with no case is logged as an error. ResetAgent reads the reset fields. For the given ID it calls
 * the first non-null delegate among the full, short and result-only forms and returns early.
 * Otherwise it calls the matching typed reset on a BABehaviourLibrary_BehaviourImpl agent and then
 * agent.Reset. activeID holds the ID being reset for the duration of the call and goes back to -1
 * on each normal return.
 */
using global::Behave.Runtime;

public partial class BTBehaviourLibraryC0T6 : Tree
{
    /// <summary>
    /// Resets the node named by id for one agent by picking one handler: a delegate stored through
    /// SetResetForward or a related short or result-only form, or else the agent's typed reset
    /// method followed by agent.Reset. sender, stringParameter, floatParameter and data pass
    /// through untouched to whichever handler takes the full argument list. Nothing here reads or
    /// checks them, so null values reach the handler as they are.
    /// </summary>
    public override void ResetAgent(IAgent agent,int id,Tree sender,string stringParameter,float floatParameter,object data)
    {
        // activeID is set before anything is called, so it names this id while a delegate or agent
        // method runs; each return below and the last line put it back to -1.
        activeID=id;
        // Only ids 1 to 13 and 15 to 21 have cases; any other value, including 14, 0 or a negative
        // id, skips the switch and gets only agent.Reset at the end.
        switch(id)
        {

            // Each case tries three forms in a fixed order and calls only the first that is
            // non-null: the full form with all five arguments, then the short form with just
            // sender, then the result-only form with BehaveResult.Success. Once one form fires,
            // the later forms are not consulted, even if they are also set.
            case 1:
                if(ARFStartAnimation!=null)
                {
                    // The full form is the only one that receives agent, the two parameters and
                    // data from the caller; because this branch returns, those values reach no
                    // other handler for this reset.
                    ARFStartAnimation(sender,stringParameter, floatParameter, agent, data);
                    activeID=-1;
                    // Returning here skips agent.Reset(sender) at the end of the method, so a
                    // registered delegate replaces the default reset instead of running ahead of
                    // it.
                    return;
                }
                // The short form gets only sender; agent, stringParameter, floatParameter and data
                // are not passed to it by this call.
                if(ARFSStartAnimation!=null)
                {
                    ARFSStartAnimation(sender);
                    // activeID is cleared in every early branch because the common clearing line
                    // at the end of the method is skipped by the return.
                    activeID=-1;
                    return;
                }
                if(ARFPStartAnimation!=null)
                {
                    // The result-only form never sees the caller's arguments; in every case it
                    // receives the constant BehaveResult.Success.
                    ARFPStartAnimation(BehaveResult.Success);
                    activeID=-1;
                    return;
                }
                // Reached only when all three delegates for this id are null. An agent of another
                // IAgent type fails the type test and gets agent.Reset alone.
                if(agent is BABehaviourLibrary_BehaviourImpl)
                {
                    ((BABehaviourLibrary_BehaviourImpl)agent).ResetStartAnimationAction(sender,stringParameter,floatParameter,agent,data);
                }
                // The case ends with break rather than return, so control falls to
                // agent.Reset(sender) below. An agent of the implementation type gets its typed
                // reset method first and then the general one.
                break;
            // Example: with ARFWalkRandomDir null and ARFSWalkRandomDir set,
            // ARFSWalkRandomDir(sender) runs and the method returns. ARFPWalkRandomDir, the
            // agent's ResetWalkRandomDirAction and agent.Reset are not called, whether or not they
            // would apply.
            case 2:
                if(ARFWalkRandomDir!=null)
                {
                    ARFWalkRandomDir(sender,stringParameter, floatParameter, agent, data);
                    activeID=-1;
                    return;
                }
                if(ARFSWalkRandomDir!=null)
                {
                    ARFSWalkRandomDir(sender);
                    activeID=-1;
                    return;
                }
                if(ARFPWalkRandomDir!=null)
                {
                    ARFPWalkRandomDir(BehaveResult.Success);
                    activeID=-1;
                    return;
                }
                if(agent is BABehaviourLibrary_BehaviourImpl)
                {
                    ((BABehaviourLibrary_BehaviourImpl)agent).ResetWalkRandomDirAction(sender,stringParameter,floatParameter,agent,data);
                }
                break;
            // Example: with no Wait delegate registered and an agent that is not a
            // BABehaviourLibrary_BehaviourImpl, nothing in this case body acts. The only effect is
            // agent.Reset(sender), with activeID at 3 during that call.
            case 3:
                if(ARFWait!=null)
                {
                    ARFWait(sender,stringParameter, floatParameter, agent, data);
                    activeID=-1;
                    return;
                }
                if(ARFSWait!=null)
                {
                    ARFSWait(sender);
                    activeID=-1;
                    return;
                }
                if(ARFPWait!=null)
                {
                    ARFPWait(BehaveResult.Success);
                    activeID=-1;
                    return;
                }
                if(agent is BABehaviourLibrary_BehaviourImpl)
                {
                    ((BABehaviourLibrary_BehaviourImpl)agent).ResetWaitAction(sender,stringParameter,floatParameter,agent,data);
                }
                break;
            case 4:
                if(ARFStop!=null)
                {
                    ARFStop(sender,stringParameter, floatParameter, agent, data);
                    activeID=-1;
                    return;
                }
                if(ARFSStop!=null)
                {
                    ARFSStop(sender);
                    activeID=-1;
                    return;
                }
                if(ARFPStop!=null)
                {
                    ARFPStop(BehaveResult.Success);
                    activeID=-1;
                    return;
                }
                if(agent is BABehaviourLibrary_BehaviourImpl)
                {
                    ((BABehaviourLibrary_BehaviourImpl)agent).ResetStopAction(sender,stringParameter,floatParameter,agent,data);
                }
                break;
            case 5:
                if(ARFRandomRotate!=null)
                {
                    ARFRandomRotate(sender,stringParameter, floatParameter, agent, data);
                    activeID=-1;
                    return;
                }
                if(ARFSRandomRotate!=null)
                {
                    ARFSRandomRotate(sender);
                    activeID=-1;
                    return;
                }
                if(ARFPRandomRotate!=null)
                {
                    ARFPRandomRotate(BehaveResult.Success);
                    activeID=-1;
                    return;
                }
                if(agent is BABehaviourLibrary_BehaviourImpl)
                {
                    ((BABehaviourLibrary_BehaviourImpl)agent).ResetRandomRotateAction(sender,stringParameter,floatParameter,agent,data);
                }
                break;
            // Every action case from 1 to 13 repeats the same lookup against its own ARF, ARFS and
            // ARFP fields and its own Reset...Action method on the agent. A change to the order of
            // the checks has to be made in each case to keep them consistent.
            case 6:
                if(ARFSeekPlayer!=null)
                {
                    ARFSeekPlayer(sender,stringParameter, floatParameter, agent, data);
                    activeID=-1;
                    return;
                }
                if(ARFSSeekPlayer!=null)
                {
                    ARFSSeekPlayer(sender);
                    activeID=-1;
                    return;
                }
                if(ARFPSeekPlayer!=null)
                {
                    ARFPSeekPlayer(BehaveResult.Success);
                    activeID=-1;
                    return;
                }
                if(agent is BABehaviourLibrary_BehaviourImpl)
                {
                    ((BABehaviourLibrary_BehaviourImpl)agent).ResetSeekPlayerAction(sender,stringParameter,floatParameter,agent,data);
                }
                break;
            case 7:
                if(ARFAttack!=null)
                {
                    ARFAttack(sender,stringParameter, floatParameter, agent, data);
                    activeID=-1;
                    return;
                }
                if(ARFSAttack!=null)
                {
                    ARFSAttack(sender);
                    activeID=-1;
                    return;
                }
                if(ARFPAttack!=null)
                {
                    ARFPAttack(BehaveResult.Success);
                    activeID=-1;
                    return;
                }
                if(agent is BABehaviourLibrary_BehaviourImpl)
                {
                    ((BABehaviourLibrary_BehaviourImpl)agent).ResetAttackAction(sender,stringParameter,floatParameter,agent,data);
                }
                break;
            case 8:
                if(ARFEvadePlayer!=null)
                {
                    ARFEvadePlayer(sender,stringParameter, floatParameter, agent, data);
                    activeID=-1;
                    return;
                }
                if(ARFSEvadePlayer!=null)
                {
                    ARFSEvadePlayer(sender);
                    activeID=-1;
                    return;
                }
                if(ARFPEvadePlayer!=null)
                {
                    ARFPEvadePlayer(BehaveResult.Success);
                    activeID=-1;
                    return;
                }
                if(agent is BABehaviourLibrary_BehaviourImpl)
                {
                    ((BABehaviourLibrary_BehaviourImpl)agent).ResetEvadePlayerAction(sender,stringParameter,floatParameter,agent,data);
                }
                break;
            // No case assigns or clears a delegate field, so the registrations made through the
            // setters below stay in place across any number of resets.
            case 9:
                if(ARFDestroy!=null)
                {
                    ARFDestroy(sender,stringParameter, floatParameter, agent, data);
                    activeID=-1;
                    return;
                }
                if(ARFSDestroy!=null)
                {
                    ARFSDestroy(sender);
                    activeID=-1;
                    return;
                }
                if(ARFPDestroy!=null)
                {
                    ARFPDestroy(BehaveResult.Success);
                    activeID=-1;
                    return;
                }
                if(agent is BABehaviourLibrary_BehaviourImpl)
                {
                    ((BABehaviourLibrary_BehaviourImpl)agent).ResetDestroyAction(sender,stringParameter,floatParameter,agent,data);
                }
                break;
            case 10:
                if(ARFNotifyDeath!=null)
                {
                    ARFNotifyDeath(sender,stringParameter, floatParameter, agent, data);
                    activeID=-1;
                    return;
                }
                if(ARFSNotifyDeath!=null)
                {
                    ARFSNotifyDeath(sender);
                    activeID=-1;
                    return;
                }
                if(ARFPNotifyDeath!=null)
                {
                    ARFPNotifyDeath(BehaveResult.Success);
                    activeID=-1;
                    return;
                }
                if(agent is BABehaviourLibrary_BehaviourImpl)
                {
                    ((BABehaviourLibrary_BehaviourImpl)agent).ResetNotifyDeathAction(sender,stringParameter,floatParameter,agent,data);
                }
                break;
            case 11:
                if(ARFAdjustExperience!=null)
                {
                    ARFAdjustExperience(sender,stringParameter, floatParameter, agent, data);
                    activeID=-1;
                    return;
                }
                if(ARFSAdjustExperience!=null)
                {
                    ARFSAdjustExperience(sender);
                    activeID=-1;
                    return;
                }
                if(ARFPAdjustExperience!=null)
                {
                    ARFPAdjustExperience(BehaveResult.Success);
                    activeID=-1;
                    return;
                }
                if(agent is BABehaviourLibrary_BehaviourImpl)
                {
                    ((BABehaviourLibrary_BehaviourImpl)agent).ResetAdjustExperienceAction(sender,stringParameter,floatParameter,agent,data);
                }
                break;
            case 12:
                if(ARFDieEffect!=null)
                {
                    ARFDieEffect(sender,stringParameter, floatParameter, agent, data);
                    activeID=-1;
                    return;
                }
                if(ARFSDieEffect!=null)
                {
                    ARFSDieEffect(sender);
                    activeID=-1;
                    return;
                }
                if(ARFPDieEffect!=null)
                {
                    ARFPDieEffect(BehaveResult.Success);
                    activeID=-1;
                    return;
                }
                if(agent is BABehaviourLibrary_BehaviourImpl)
                {
                    ((BABehaviourLibrary_BehaviourImpl)agent).ResetDieEffectAction(sender,stringParameter,floatParameter,agent,data);
                }
                break;
            // Case 13 is the last action id, and the switch jumps from here to 15, so a reset for
            // 14 runs none of these branches.
            case 13:
                if(ARFSendMessage!=null)
                {
                    ARFSendMessage(sender,stringParameter, floatParameter, agent, data);
                    activeID=-1;
                    return;
                }
                if(ARFSSendMessage!=null)
                {
                    ARFSSendMessage(sender);
                    activeID=-1;
                    return;
                }
                if(ARFPSendMessage!=null)
                {
                    ARFPSendMessage(BehaveResult.Success);
                    activeID=-1;
                    return;
                }
                if(agent is BABehaviourLibrary_BehaviourImpl)
                {
                    ((BABehaviourLibrary_BehaviourImpl)agent).ResetSendMessageAction(sender,stringParameter,floatParameter,agent,data);
                }
                break;
            // Decorator ids start at 15 and read the D-prefixed reset fields, falling back to the
            // agent's Reset...Decorator methods; the lookup order is the same as for actions.
            case 15:
                if(DRFDuration!=null)
                {
                    DRFDuration(sender,stringParameter, floatParameter, agent, data);
                    activeID=-1;
                    return;
                }
                if(DRFSDuration!=null)
                {
                    DRFSDuration(sender);
                    activeID=-1;
                    return;
                }
                if(DRFPDuration!=null)
                {
                    DRFPDuration(BehaveResult.Success);
                    activeID=-1;
                    return;
                }
                if(agent is BABehaviourLibrary_BehaviourImpl)
                {
                    ((BABehaviourLibrary_BehaviourImpl)agent).ResetDurationDecorator(sender,stringParameter,floatParameter,agent,data);
                }
                break;
            case 16:
                if(DRFWhileAlive!=null)
                {
                    DRFWhileAlive(sender,stringParameter, floatParameter, agent, data);
                    activeID=-1;
                    return;
                }
                if(DRFSWhileAlive!=null)
                {
                    DRFSWhileAlive(sender);
                    activeID=-1;
                    return;
                }
                if(DRFPWhileAlive!=null)
                {
                    DRFPWhileAlive(BehaveResult.Success);
                    activeID=-1;
                    return;
                }
                if(agent is BABehaviourLibrary_BehaviourImpl)
                {
                    ((BABehaviourLibrary_BehaviourImpl)agent).ResetWhileAliveDecorator(sender,stringParameter,floatParameter,agent,data);
                }
                break;
            case 17:
                if(DRFWhilePlayerNotInRange!=null)
                {
                    DRFWhilePlayerNotInRange(sender,stringParameter, floatParameter, agent, data);
                    activeID=-1;
                    return;
                }
                if(DRFSWhilePlayerNotInRange!=null)
                {
                    DRFSWhilePlayerNotInRange(sender);
                    activeID=-1;
                    return;
                }
                if(DRFPWhilePlayerNotInRange!=null)
                {
                    DRFPWhilePlayerNotInRange(BehaveResult.Success);
                    activeID=-1;
                    return;
                }
                if(agent is BABehaviourLibrary_BehaviourImpl)
                {
                    ((BABehaviourLibrary_BehaviourImpl)agent).ResetWhilePlayerNotInRangeDecorator(sender,stringParameter,floatParameter,agent,data);
                }
                break;
            case 18:
                if(DRFWhilePlayerInRange!=null)
                {
                    DRFWhilePlayerInRange(sender,stringParameter, floatParameter, agent, data);
                    activeID=-1;
                    return;
                }
                if(DRFSWhilePlayerInRange!=null)
                {
                    DRFSWhilePlayerInRange(sender);
                    activeID=-1;
                    return;
                }
                if(DRFPWhilePlayerInRange!=null)
                {
                    DRFPWhilePlayerInRange(BehaveResult.Success);
                    activeID=-1;
                    return;
                }
                if(agent is BABehaviourLibrary_BehaviourImpl)
                {
                    ((BABehaviourLibrary_BehaviourImpl)agent).ResetWhilePlayerInRangeDecorator(sender,stringParameter,floatParameter,agent,data);
                }
                break;
            case 19:
                if(DRFWhileHealth!=null)
                {
                    DRFWhileHealth(sender,stringParameter, floatParameter, agent, data);
                    activeID=-1;
                    return;
                }
                if(DRFSWhileHealth!=null)
                {
                    DRFSWhileHealth(sender);
                    activeID=-1;
                    return;
                }
                if(DRFPWhileHealth!=null)
                {
                    DRFPWhileHealth(BehaveResult.Success);
                    activeID=-1;
                    return;
                }
                if(agent is BABehaviourLibrary_BehaviourImpl)
                {
                    ((BABehaviourLibrary_BehaviourImpl)agent).ResetWhileHealthDecorator(sender,stringParameter,floatParameter,agent,data);
                }
                break;
            case 20:
                if(DRFWhileNotHealth!=null)
                {
                    DRFWhileNotHealth(sender,stringParameter, floatParameter, agent, data);
                    activeID=-1;
                    return;
                }
                if(DRFSWhileNotHealth!=null)
                {
                    DRFSWhileNotHealth(sender);
                    activeID=-1;
                    return;
                }
                if(DRFPWhileNotHealth!=null)
                {
                    DRFPWhileNotHealth(BehaveResult.Success);
                    activeID=-1;
                    return;
                }
                if(agent is BABehaviourLibrary_BehaviourImpl)
                {
                    ((BABehaviourLibrary_BehaviourImpl)agent).ResetWhileNotHealthDecorator(sender,stringParameter,floatParameter,agent,data);
                }
                break;
            // Highest id with a case; ids above 21 behave like 14 and reach only agent.Reset.
            case 21:
                if(DRFWhileNotHit!=null)
                {
                    DRFWhileNotHit(sender,stringParameter, floatParameter, agent, data);
                    activeID=-1;
                    return;
                }
                if(DRFSWhileNotHit!=null)
                {
                    DRFSWhileNotHit(sender);
                    activeID=-1;
                    return;
                }
                if(DRFPWhileNotHit!=null)
                {
                    DRFPWhileNotHit(BehaveResult.Success);
                    activeID=-1;
                    return;
                }
                if(agent is BABehaviourLibrary_BehaviourImpl)
                {
                    ((BABehaviourLibrary_BehaviourImpl)agent).ResetWhileNotHitDecorator(sender,stringParameter,floatParameter,agent,data);
                }
                break;
        }
        // Runs in three situations: an id with no case, an agent of another type with all
        // delegates null, and after the typed reset of a BABehaviourLibrary_BehaviourImpl agent.
        agent.Reset(sender);
        // Matches the early returns, so once ResetAgent returns normally activeID is -1 whichever
        // path was taken.
        activeID=-1;
    }

    /// <summary>
    /// Stores the full TickForward init delegate for one id. A non-null value also clears the short
    /// init field for that id, so between this overload and the TickForwardShort one, the last
    /// non-null registration is the only init form kept. Passing null clears only the full field
    /// and leaves any short one in place.
    /// </summary>
    public override void SetInitForward(int id, TickForward init)
    {
        switch(id)
        {

            // Example: SetInitForward(1, f) with f non-null gives AIFStartAnimation = f and
            // AIFSStartAnimation = null. With a null TickForward, AIFStartAnimation becomes null
            // and AIFSStartAnimation keeps its previous value.
            case 1:
                AIFStartAnimation=init;
                // Unlike the tick and reset setters, init has no result-only field here, so only
                // one other field is cleared.
                if(init!=null)
                    AIFSStartAnimation=null;
                break;
            case 2:
                AIFWalkRandomDir=init;
                if(init!=null)
                    AIFSWalkRandomDir=null;
                break;
            case 3:
                AIFWait=init;
                if(init!=null)
                    AIFSWait=null;
                break;
            case 4:
                AIFStop=init;
                if(init!=null)
                    AIFSStop=null;
                break;
            case 5:
                AIFRandomRotate=init;
                if(init!=null)
                    AIFSRandomRotate=null;
                break;
            case 6:
                AIFSeekPlayer=init;
                if(init!=null)
                    AIFSSeekPlayer=null;
                break;
            case 7:
                AIFAttack=init;
                if(init!=null)
                    AIFSAttack=null;
                break;
            case 8:
                AIFEvadePlayer=init;
                if(init!=null)
                    AIFSEvadePlayer=null;
                break;
            case 9:
                AIFDestroy=init;
                if(init!=null)
                    AIFSDestroy=null;
                break;
            case 10:
                AIFNotifyDeath=init;
                if(init!=null)
                    AIFSNotifyDeath=null;
                break;
            case 11:
                AIFAdjustExperience=init;
                if(init!=null)
                    AIFSAdjustExperience=null;
                break;
            case 12:
                AIFDieEffect=init;
                if(init!=null)
                    AIFSDieEffect=null;
                break;
            case 13:
                AIFSendMessage=init;
                if(init!=null)
                    AIFSSendMessage=null;
                break;
            // From 15 on, the fields are the D-prefixed decorator ones; id 14 has no case here and
            // reaches the default branch.
            case 15:
                DIFDuration=init;
                if(init!=null)
                    DIFSDuration=null;
                break;
            case 16:
                DIFWhileAlive=init;
                if(init!=null)
                    DIFSWhileAlive=null;
                break;
            case 17:
                DIFWhilePlayerNotInRange=init;
                if(init!=null)
                    DIFSWhilePlayerNotInRange=null;
                break;
            case 18:
                DIFWhilePlayerInRange=init;
                if(init!=null)
                    DIFSWhilePlayerInRange=null;
                break;
            case 19:
                DIFWhileHealth=init;
                if(init!=null)
                    DIFSWhileHealth=null;
                break;
            case 20:
                DIFWhileNotHealth=init;
                if(init!=null)
                    DIFSWhileNotHealth=null;
                break;
            case 21:
                // Case 21 is the last id this setter accepts, the same as the highest case in
                // ResetAgent.
                DIFWhileNotHit=init;
                if(init!=null)
                    DIFSWhileNotHit=null;
                break;
            default:
                // Any id without a case lands here: nothing is stored and no exception is thrown,
                // and only this error is logged. The message adds BLBehaviourLibrary.IsAction(id)
                // and IsDecorator(id), so the log shows how the library classifies the rejected
                // id.
                Resources.LogError("Unable to register init forward for ID "+id+" - IsAction: "+BLBehaviourLibrary.IsAction(id)+", IsDecorator: "+BLBehaviourLibrary.IsDecorator(id)+".");
                break;
        }
    }

    /// <summary>
    /// Stores the full tick delegate for one id. A non-null value clears both the short ATFS/DTFS
    /// field and the result-only ATFP/DTFP field for that id, leaving the full form as the only
    /// tick handler stored. A null value clears just the full field and keeps the other two as they
    /// were.
    /// </summary>
    public override void SetTickForward(int id, TickForward tick)
    {
        switch(id)
        {

            // Example: SetTickForward(1, t) with t non-null sets ATFStartAnimation = t and nulls
            // ATFSStartAnimation and ATFPStartAnimation. A null tick nulls ATFStartAnimation only.
            case 1:
                // The assignment happens even when the value is null, which is how a tick forward
                // is removed for the id.
                ATFStartAnimation=tick;
                if(tick!=null)
                    ATFSStartAnimation=null;
                // Both checks test the same value, so the short and result-only fields are cleared
                // together or not at all.
                if(tick!=null)
                    ATFPStartAnimation=null;
                break;
            case 2:
                ATFWalkRandomDir=tick;
                if(tick!=null)
                    ATFSWalkRandomDir=null;
                if(tick!=null)
                    ATFPWalkRandomDir=null;
                break;
            case 3:
                ATFWait=tick;
                if(tick!=null)
                    ATFSWait=null;
                if(tick!=null)
                    ATFPWait=null;
                break;
            case 4:
                ATFStop=tick;
                if(tick!=null)
                    ATFSStop=null;
                if(tick!=null)
                    ATFPStop=null;
                break;
            case 5:
                ATFRandomRotate=tick;
                if(tick!=null)
                    ATFSRandomRotate=null;
                if(tick!=null)
                    ATFPRandomRotate=null;
                break;
            case 6:
                ATFSeekPlayer=tick;
                if(tick!=null)
                    ATFSSeekPlayer=null;
                if(tick!=null)
                    ATFPSeekPlayer=null;
                break;
            case 7:
                ATFAttack=tick;
                if(tick!=null)
                    ATFSAttack=null;
                if(tick!=null)
                    ATFPAttack=null;
                break;
            case 8:
                ATFEvadePlayer=tick;
                if(tick!=null)
                    ATFSEvadePlayer=null;
                if(tick!=null)
                    ATFPEvadePlayer=null;
                break;
            case 9:
                ATFDestroy=tick;
                if(tick!=null)
                    ATFSDestroy=null;
                if(tick!=null)
                    ATFPDestroy=null;
                break;
            case 10:
                ATFNotifyDeath=tick;
                if(tick!=null)
                    ATFSNotifyDeath=null;
                if(tick!=null)
                    ATFPNotifyDeath=null;
                break;
            case 11:
                ATFAdjustExperience=tick;
                if(tick!=null)
                    ATFSAdjustExperience=null;
                if(tick!=null)
                    ATFPAdjustExperience=null;
                break;
            case 12:
                ATFDieEffect=tick;
                if(tick!=null)
                    ATFSDieEffect=null;
                if(tick!=null)
                    ATFPDieEffect=null;
                break;
            case 13:
                ATFSendMessage=tick;
                if(tick!=null)
                    ATFSSendMessage=null;
                if(tick!=null)
                    ATFPSendMessage=null;
                break;
            // Decorator ids clear their DTFS and DTFP fields in the same way; id 14 is absent and
            // is logged by the default branch.
            case 15:
                DTFDuration=tick;
                if(tick!=null)
                    DTFSDuration=null;
                if(tick!=null)
                    DTFPDuration=null;
                break;
            case 16:
                DTFWhileAlive=tick;
                if(tick!=null)
                    DTFSWhileAlive=null;
                if(tick!=null)
                    DTFPWhileAlive=null;
                break;
            case 17:
                DTFWhilePlayerNotInRange=tick;
                if(tick!=null)
                    DTFSWhilePlayerNotInRange=null;
                if(tick!=null)
                    DTFPWhilePlayerNotInRange=null;
                break;
            case 18:
                DTFWhilePlayerInRange=tick;
                if(tick!=null)
                    DTFSWhilePlayerInRange=null;
                if(tick!=null)
                    DTFPWhilePlayerInRange=null;
                break;
            case 19:
                DTFWhileHealth=tick;
                if(tick!=null)
                    DTFSWhileHealth=null;
                if(tick!=null)
                    DTFPWhileHealth=null;
                break;
            case 20:
                DTFWhileNotHealth=tick;
                if(tick!=null)
                    DTFSWhileNotHealth=null;
                if(tick!=null)
                    DTFPWhileNotHealth=null;
                break;
            case 21:
                DTFWhileNotHit=tick;
                if(tick!=null)
                    DTFSWhileNotHit=null;
                if(tick!=null)
                    DTFPWhileNotHit=null;
                break;
            default:
                // An unmatched id stores nothing; the log text names tick forwarding and includes
                // the same IsAction and IsDecorator results as the init setter.
                Resources.LogError("Unable to register tick forward for ID "+id+" - IsAction: "+BLBehaviourLibrary.IsAction(id)+", IsDecorator: "+BLBehaviourLibrary.IsDecorator(id)+".");
                break;
        }
    }

    /// <summary>
    /// Stores the full reset delegate that ResetAgent checks first. A non-null value clears the
    /// ARFS/DRFS short field and the ARFP/DRFP result-only field for the id, so ResetAgent's lookup
    /// for that id stops at this delegate and passes it all five arguments. A null value clears
    /// only this field. ResetAgent then falls back to any short or result-only delegate still set,
    /// or to the agent.
    /// </summary>
    public override void SetResetForward(int id, ResetForward reset)
    {
        switch(id)
        {

            // Example: SetResetForward(7, r) sets ARFAttack = r and clears ARFSAttack and
            // ARFPAttack, so a later ResetAgent(agent, 7, sender, s, f, d) calls r(sender, s, f,
            // agent, d) and returns without agent.Reset. A following SetResetForward(7, null)
            // leaves all three Attack reset fields null. That reset then goes to ResetAttackAction
            // if the agent is the implementation type, and then to agent.Reset.
            case 1:
                ARFStartAnimation=reset;
                if(reset!=null)
                    ARFSStartAnimation=null;
                if(reset!=null)
                    ARFPStartAnimation=null;
                break;
            case 2:
                ARFWalkRandomDir=reset;
                if(reset!=null)
                    ARFSWalkRandomDir=null;
                if(reset!=null)
                    ARFPWalkRandomDir=null;
                break;
            case 3:
                ARFWait=reset;
                if(reset!=null)
                    ARFSWait=null;
                if(reset!=null)
                    ARFPWait=null;
                break;
            case 4:
                ARFStop=reset;
                if(reset!=null)
                    ARFSStop=null;
                if(reset!=null)
                    ARFPStop=null;
                break;
            case 5:
                ARFRandomRotate=reset;
                if(reset!=null)
                    ARFSRandomRotate=null;
                if(reset!=null)
                    ARFPRandomRotate=null;
                break;
            case 6:
                ARFSeekPlayer=reset;
                if(reset!=null)
                    ARFSSeekPlayer=null;
                if(reset!=null)
                    ARFPSeekPlayer=null;
                break;
            case 7:
                ARFAttack=reset;
                if(reset!=null)
                    ARFSAttack=null;
                if(reset!=null)
                    ARFPAttack=null;
                break;
            case 8:
                ARFEvadePlayer=reset;
                if(reset!=null)
                    ARFSEvadePlayer=null;
                if(reset!=null)
                    ARFPEvadePlayer=null;
                break;
            case 9:
                ARFDestroy=reset;
                if(reset!=null)
                    ARFSDestroy=null;
                if(reset!=null)
                    ARFPDestroy=null;
                break;
            case 10:
                ARFNotifyDeath=reset;
                if(reset!=null)
                    ARFSNotifyDeath=null;
                if(reset!=null)
                    ARFPNotifyDeath=null;
                break;
            case 11:
                ARFAdjustExperience=reset;
                if(reset!=null)
                    ARFSAdjustExperience=null;
                if(reset!=null)
                    ARFPAdjustExperience=null;
                break;
            case 12:
                ARFDieEffect=reset;
                if(reset!=null)
                    ARFSDieEffect=null;
                if(reset!=null)
                    ARFPDieEffect=null;
                break;
            case 13:
                ARFSendMessage=reset;
                if(reset!=null)
                    ARFSSendMessage=null;
                if(reset!=null)
                    ARFPSendMessage=null;
                break;
            // Decorator ids write the D-prefixed reset fields that ResetAgent's cases 15 to 21
            // read.
            case 15:
                DRFDuration=reset;
                if(reset!=null)
                    DRFSDuration=null;
                if(reset!=null)
                    DRFPDuration=null;
                break;
            case 16:
                DRFWhileAlive=reset;
                if(reset!=null)
                    DRFSWhileAlive=null;
                if(reset!=null)
                    DRFPWhileAlive=null;
                break;
            case 17:
                DRFWhilePlayerNotInRange=reset;
                if(reset!=null)
                    DRFSWhilePlayerNotInRange=null;
                if(reset!=null)
                    DRFPWhilePlayerNotInRange=null;
                break;
            case 18:
                DRFWhilePlayerInRange=reset;
                if(reset!=null)
                    DRFSWhilePlayerInRange=null;
                if(reset!=null)
                    DRFPWhilePlayerInRange=null;
                break;
            case 19:
                DRFWhileHealth=reset;
                if(reset!=null)
                    DRFSWhileHealth=null;
                if(reset!=null)
                    DRFPWhileHealth=null;
                break;
            case 20:
                DRFWhileNotHealth=reset;
                if(reset!=null)
                    DRFSWhileNotHealth=null;
                if(reset!=null)
                    DRFPWhileNotHealth=null;
                break;
            // The two switches cover the same ids, so every reset delegate that can be stored here
            // is one that ResetAgent has a case to call.
            case 21:
                DRFWhileNotHit=reset;
                if(reset!=null)
                    DRFSWhileNotHit=null;
                if(reset!=null)
                    DRFPWhileNotHit=null;
                break;
            default:
                // Unmatched ids, 14 included, leave every reset field unchanged; ResetAgent has no
                // case for such an id either and calls agent.Reset alone.
                Resources.LogError("Unable to register reset forward for ID "+id+" - IsAction: "+BLBehaviourLibrary.IsAction(id)+", IsDecorator: "+BLBehaviourLibrary.IsDecorator(id)+".");
                break;
        }
    }

    /// <summary>
    /// Overload for the short init form: it stores the TickForwardShort value in the AIFS/DIFS
    /// field and, when non-null, clears the full AIF/DIF field, the mirror of the TickForward
    /// overload above. Null clears only the short field.
    /// </summary>
    public override void SetInitForward(int id, TickForwardShort init)
    {
        switch(id)
        {

            // Example: SetInitForward(1, f) then SetInitForward(1, s), both non-null, ends with
            // AIFSStartAnimation = s and AIFStartAnimation = null. Reversing the two calls keeps f
            // and drops s.
            case 1:
                AIFSStartAnimation=init;
                if(init!=null)
                    AIFStartAnimation=null;
                break;
            case 2:
                AIFSWalkRandomDir=init;
                if(init!=null)
                    AIFWalkRandomDir=null;
                break;
            case 3:
                AIFSWait=init;
                if(init!=null)
                    AIFWait=null;
                break;
            case 4:
                AIFSStop=init;
                if(init!=null)
                    AIFStop=null;
                break;
            case 5:
                AIFSRandomRotate=init;
                if(init!=null)
                    AIFRandomRotate=null;
                break;
            case 6:
                AIFSSeekPlayer=init;
                if(init!=null)
                    AIFSeekPlayer=null;
                break;
            case 7:
                AIFSAttack=init;
                if(init!=null)
                    AIFAttack=null;
                break;
            case 8:
                AIFSEvadePlayer=init;
                if(init!=null)
                    AIFEvadePlayer=null;
                break;
            case 9:
                AIFSDestroy=init;
                if(init!=null)
                    AIFDestroy=null;
                break;
            case 10:
                AIFSNotifyDeath=init;
                if(init!=null)
                    AIFNotifyDeath=null;
                break;
            case 11:
                AIFSAdjustExperience=init;
                if(init!=null)
                    AIFAdjustExperience=null;
                break;
            case 12:
                AIFSDieEffect=init;
                if(init!=null)
                    AIFDieEffect=null;
                break;
            case 13:
                AIFSSendMessage=init;
                if(init!=null)
                    AIFSendMessage=null;
                break;
            // The decorator cases from 15 on clear the full DIF field in the same way.
            case 15:
                DIFSDuration=init;
                if(init!=null)
                    DIFDuration=null;
                break;
            case 16:
                DIFSWhileAlive=init;
                if(init!=null)
                    DIFWhileAlive=null;
                break;
            case 17:
                DIFSWhilePlayerNotInRange=init;
                if(init!=null)
                    DIFWhilePlayerNotInRange=null;
                break;
            case 18:
                DIFSWhilePlayerInRange=init;
                if(init!=null)
                    DIFWhilePlayerInRange=null;
                break;
            case 19:
                DIFSWhileHealth=init;
                if(init!=null)
                    DIFWhileHealth=null;
                break;
            case 20:
                DIFSWhileNotHealth=init;
                if(init!=null)
                    DIFWhileNotHealth=null;
                break;
            case 21:
                DIFSWhileNotHit=init;
                if(init!=null)
                    DIFWhileNotHit=null;
                break;
            default:
                // The message text is the same as in the other init overload's default, so the log
                // line does not say which overload rejected the id.
                Resources.LogError("Unable to register init forward for ID "+id+" - IsAction: "+BLBehaviourLibrary.IsAction(id)+", IsDecorator: "+BLBehaviourLibrary.IsDecorator(id)+".");
                break;
        }
    }

}
