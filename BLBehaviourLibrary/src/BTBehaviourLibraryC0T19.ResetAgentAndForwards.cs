using System;
using Behave.Runtime;

 #region BT
public partial class BTBehaviourLibraryC0T19 : Behave.Runtime.Tree
{
	/// <summary>
	/// Resets one node of this tree, picked by id. A node with an attached reset handler ends the
	/// call early: activeID goes back to -1 and neither the agent's reset routine nor
	/// agent.Reset(sender) runs. A node with no handler runs the agent's own Reset routine for that
	/// node, if the agent has one, and then agent.Reset(sender). An id that matches no case,
	/// including 13 and 14, skips every handler and goes straight to agent.Reset(sender).
	/// </summary>
	public override void ResetAgent( Behave.Runtime.IAgent agent, int id, Behave.Runtime.Tree sender, string stringParameter, float floatParameter, object data )
	{
		// activeID holds the node being reset for the whole dispatch, so handlers and agent
		// routines called below see it. Every exit path sets it back to -1, so -1 means no reset
		// is in progress.
		activeID = id;
		switch ( id )
		{
		// Each case below follows the same pattern. An attached handler counts as the whole reset
		// for the node.
		case 1: //ARFAction - "Start Animation"
		 
			// Handler order is fixed: the full ResetForward form, then the short form that takes
			// only the sender, then the form that takes a BehaveResult. Only the first non-null
			// one runs. The Set*Forward methods clear the other forms when a non-null handler is
			// set, so normally at most one is present.
			if (ARFStartAnimation != null)
			{
				ARFStartAnimation(sender, stringParameter, floatParameter, agent, data);	
				// Clearing here is required because the early return skips the final reset of
				// activeID at the end of the method.
				activeID = -1; // the node is automatically reset here
				return;
			}
			// The short form gets only the sender. The string, float, agent and data values are
			// not passed to it.
			if (ARFSStartAnimation != null)
			{
				ARFSStartAnimation(sender);	
				activeID = -1; // the node is automatically reset here
				return;
			}
			// This form is always called with BehaveResult.Success. A reset through this path
			// cannot report any other result.
			if (ARFPStartAnimation != null)
			{
				ARFPStartAnimation(Behave.Runtime.BehaveResult.Success);
				activeID = -1; // the node is automatically reset here
				return;
			}
		
	    // The agent's own reset routine is called only when the agent is a
	    // BABehaviourLibrary_BehaviourImpl. Any other agent skips it silently and still gets
	    // agent.Reset(sender) after the switch.
	    if (agent is BABehaviourLibrary_BehaviourImpl)
	    {
	    ((BABehaviourLibrary_BehaviourImpl)agent).ResetStartAnimationAction(sender, stringParameter, floatParameter, agent, data);
		}
		
		// break, not return, so the node's own reset is followed by the reset of the underlying
		// tree nodes below.
		break;
		
//Different from normal actions - if an external function has been supplied for the action it will return immediately - so any reset function will not be called
		case 2: //ARFAction - "Walk Random Dir"
		 
			if (ARFWalkRandomDir != null)
			{
				ARFWalkRandomDir(sender, stringParameter, floatParameter, agent, data);	
				activeID = -1; // the node is automatically reset here
				return;
			}
			if (ARFSWalkRandomDir != null)
			{
				ARFSWalkRandomDir(sender);	
				activeID = -1; // the node is automatically reset here
				return;
			}
			if (ARFPWalkRandomDir != null)
			{
				ARFPWalkRandomDir(Behave.Runtime.BehaveResult.Success);
				activeID = -1; // the node is automatically reset here
				return;
			}
		
	    if (agent is BABehaviourLibrary_BehaviourImpl)
	    {
	    ((BABehaviourLibrary_BehaviourImpl)agent).ResetWalkRandomDirAction(sender, stringParameter, floatParameter, agent, data);
		}
		
		break;
		
//Different from normal actions - if an external function has been supplied for the action it will return immediately - so any reset function will not be called
		case 3: //ARFAction - "Wait"
		 
			if (ARFWait != null)
			{
				ARFWait(sender, stringParameter, floatParameter, agent, data);	
				activeID = -1; // the node is automatically reset here
				return;
			}
			if (ARFSWait != null)
			{
				ARFSWait(sender);	
				activeID = -1; // the node is automatically reset here
				return;
			}
			if (ARFPWait != null)
			{
				ARFPWait(Behave.Runtime.BehaveResult.Success);
				activeID = -1; // the node is automatically reset here
				return;
			}
		
	    if (agent is BABehaviourLibrary_BehaviourImpl)
	    {
	    ((BABehaviourLibrary_BehaviourImpl)agent).ResetWaitAction(sender, stringParameter, floatParameter, agent, data);
		}
		
		break;
		
//Different from normal actions - if an external function has been supplied for the action it will return immediately - so any reset function will not be called
		case 4: //ARFAction - "Stop"
		 
			if (ARFStop != null)
			{
				ARFStop(sender, stringParameter, floatParameter, agent, data);	
				activeID = -1; // the node is automatically reset here
				return;
			}
			if (ARFSStop != null)
			{
				ARFSStop(sender);	
				activeID = -1; // the node is automatically reset here
				return;
			}
			if (ARFPStop != null)
			{
				ARFPStop(Behave.Runtime.BehaveResult.Success);
				activeID = -1; // the node is automatically reset here
				return;
			}
		
	    if (agent is BABehaviourLibrary_BehaviourImpl)
	    {
	    ((BABehaviourLibrary_BehaviourImpl)agent).ResetStopAction(sender, stringParameter, floatParameter, agent, data);
		}
		
		break;
		
//Different from normal actions - if an external function has been supplied for the action it will return immediately - so any reset function will not be called
		case 5: //ARFAction - "Random Rotate"
		 
			if (ARFRandomRotate != null)
			{
				ARFRandomRotate(sender, stringParameter, floatParameter, agent, data);	
				activeID = -1; // the node is automatically reset here
				return;
			}
			if (ARFSRandomRotate != null)
			{
				ARFSRandomRotate(sender);	
				activeID = -1; // the node is automatically reset here
				return;
			}
			if (ARFPRandomRotate != null)
			{
				ARFPRandomRotate(Behave.Runtime.BehaveResult.Success);
				activeID = -1; // the node is automatically reset here
				return;
			}
		
	    if (agent is BABehaviourLibrary_BehaviourImpl)
	    {
	    ((BABehaviourLibrary_BehaviourImpl)agent).ResetRandomRotateAction(sender, stringParameter, floatParameter, agent, data);
		}
		
		break;
		
//Different from normal actions - if an external function has been supplied for the action it will return immediately - so any reset function will not be called
		case 6: //ARFAction - "Seek Player"
		 
			if (ARFSeekPlayer != null)
			{
				ARFSeekPlayer(sender, stringParameter, floatParameter, agent, data);	
				activeID = -1; // the node is automatically reset here
				return;
			}
			if (ARFSSeekPlayer != null)
			{
				ARFSSeekPlayer(sender);	
				activeID = -1; // the node is automatically reset here
				return;
			}
			if (ARFPSeekPlayer != null)
			{
				ARFPSeekPlayer(Behave.Runtime.BehaveResult.Success);
				activeID = -1; // the node is automatically reset here
				return;
			}
		
	    if (agent is BABehaviourLibrary_BehaviourImpl)
	    {
	    ((BABehaviourLibrary_BehaviourImpl)agent).ResetSeekPlayerAction(sender, stringParameter, floatParameter, agent, data);
		}
		
		break;
		
//Different from normal actions - if an external function has been supplied for the action it will return immediately - so any reset function will not be called
		case 7: //ARFAction - "Attack"
		 
			if (ARFAttack != null)
			{
				ARFAttack(sender, stringParameter, floatParameter, agent, data);	
				activeID = -1; // the node is automatically reset here
				return;
			}
			if (ARFSAttack != null)
			{
				ARFSAttack(sender);	
				activeID = -1; // the node is automatically reset here
				return;
			}
			if (ARFPAttack != null)
			{
				ARFPAttack(Behave.Runtime.BehaveResult.Success);
				activeID = -1; // the node is automatically reset here
				return;
			}
		
	    if (agent is BABehaviourLibrary_BehaviourImpl)
	    {
	    ((BABehaviourLibrary_BehaviourImpl)agent).ResetAttackAction(sender, stringParameter, floatParameter, agent, data);
		}
		
		break;
		
//Different from normal actions - if an external function has been supplied for the action it will return immediately - so any reset function will not be called
		case 8: //ARFAction - "Evade Player"
		 
			if (ARFEvadePlayer != null)
			{
				ARFEvadePlayer(sender, stringParameter, floatParameter, agent, data);	
				activeID = -1; // the node is automatically reset here
				return;
			}
			if (ARFSEvadePlayer != null)
			{
				ARFSEvadePlayer(sender);	
				activeID = -1; // the node is automatically reset here
				return;
			}
			if (ARFPEvadePlayer != null)
			{
				ARFPEvadePlayer(Behave.Runtime.BehaveResult.Success);
				activeID = -1; // the node is automatically reset here
				return;
			}
		
	    if (agent is BABehaviourLibrary_BehaviourImpl)
	    {
	    ((BABehaviourLibrary_BehaviourImpl)agent).ResetEvadePlayerAction(sender, stringParameter, floatParameter, agent, data);
		}
		
		break;
		
//Different from normal actions - if an external function has been supplied for the action it will return immediately - so any reset function will not be called
		case 9: //ARFAction - "Destroy"
		 
			if (ARFDestroy != null)
			{
				ARFDestroy(sender, stringParameter, floatParameter, agent, data);	
				activeID = -1; // the node is automatically reset here
				return;
			}
			if (ARFSDestroy != null)
			{
				ARFSDestroy(sender);	
				activeID = -1; // the node is automatically reset here
				return;
			}
			if (ARFPDestroy != null)
			{
				ARFPDestroy(Behave.Runtime.BehaveResult.Success);
				activeID = -1; // the node is automatically reset here
				return;
			}
		
	    if (agent is BABehaviourLibrary_BehaviourImpl)
	    {
	    ((BABehaviourLibrary_BehaviourImpl)agent).ResetDestroyAction(sender, stringParameter, floatParameter, agent, data);
		}
		
		break;
		
//Different from normal actions - if an external function has been supplied for the action it will return immediately - so any reset function will not be called
		case 10: //ARFAction - "Notify Death"
		 
			if (ARFNotifyDeath != null)
			{
				ARFNotifyDeath(sender, stringParameter, floatParameter, agent, data);	
				activeID = -1; // the node is automatically reset here
				return;
			}
			if (ARFSNotifyDeath != null)
			{
				ARFSNotifyDeath(sender);	
				activeID = -1; // the node is automatically reset here
				return;
			}
			if (ARFPNotifyDeath != null)
			{
				ARFPNotifyDeath(Behave.Runtime.BehaveResult.Success);
				activeID = -1; // the node is automatically reset here
				return;
			}
		
	    if (agent is BABehaviourLibrary_BehaviourImpl)
	    {
	    ((BABehaviourLibrary_BehaviourImpl)agent).ResetNotifyDeathAction(sender, stringParameter, floatParameter, agent, data);
		}
		
		break;
		
//Different from normal actions - if an external function has been supplied for the action it will return immediately - so any reset function will not be called
		case 11: //ARFAction - "Adjust Experience"
		 
			if (ARFAdjustExperience != null)
			{
				ARFAdjustExperience(sender, stringParameter, floatParameter, agent, data);	
				activeID = -1; // the node is automatically reset here
				return;
			}
			if (ARFSAdjustExperience != null)
			{
				ARFSAdjustExperience(sender);	
				activeID = -1; // the node is automatically reset here
				return;
			}
			if (ARFPAdjustExperience != null)
			{
				ARFPAdjustExperience(Behave.Runtime.BehaveResult.Success);
				activeID = -1; // the node is automatically reset here
				return;
			}
		
	    if (agent is BABehaviourLibrary_BehaviourImpl)
	    {
	    ((BABehaviourLibrary_BehaviourImpl)agent).ResetAdjustExperienceAction(sender, stringParameter, floatParameter, agent, data);
		}
		
		break;
		
//Different from normal actions - if an external function has been supplied for the action it will return immediately - so any reset function will not be called
		case 12: //ARFAction - "Die Effect"
		 
			if (ARFDieEffect != null)
			{
				ARFDieEffect(sender, stringParameter, floatParameter, agent, data);	
				activeID = -1; // the node is automatically reset here
				return;
			}
			if (ARFSDieEffect != null)
			{
				ARFSDieEffect(sender);	
				activeID = -1; // the node is automatically reset here
				return;
			}
			if (ARFPDieEffect != null)
			{
				ARFPDieEffect(Behave.Runtime.BehaveResult.Success);
				activeID = -1; // the node is automatically reset here
				return;
			}
		
	    if (agent is BABehaviourLibrary_BehaviourImpl)
	    {
	    ((BABehaviourLibrary_BehaviourImpl)agent).ResetDieEffectAction(sender, stringParameter, floatParameter, agent, data);
		}
		
		break;
		
//Different from normal actions - if an external function has been supplied for the action it will return immediately - so any reset function will not be called
		case 15: //DRFDecorator - "Duration"
		 
			if (DRFDuration != null)
			{
				DRFDuration(sender, stringParameter, floatParameter, agent, data);	
				activeID = -1; // the node is automatically reset here
				return;
			}
			if (DRFSDuration != null)
			{
				DRFSDuration(sender);	
				activeID = -1; // the node is automatically reset here
				return;
			}
			if (DRFPDuration != null)
			{
				DRFPDuration(Behave.Runtime.BehaveResult.Success);
				activeID = -1; // the node is automatically reset here
				return;
			}
		
	    if (agent is BABehaviourLibrary_BehaviourImpl)
	    {
	    ((BABehaviourLibrary_BehaviourImpl)agent).ResetDurationDecorator(sender, stringParameter, floatParameter, agent, data);
		}
		
		break;
		
//Is only called if a decorator function has been provided - if that is the case then any internal reset function will never get called for this decorator
		case 16: //DRFDecorator - "While Alive"
		 
			if (DRFWhileAlive != null)
			{
				DRFWhileAlive(sender, stringParameter, floatParameter, agent, data);	
				activeID = -1; // the node is automatically reset here
				return;
			}
			if (DRFSWhileAlive != null)
			{
				DRFSWhileAlive(sender);	
				activeID = -1; // the node is automatically reset here
				return;
			}
			if (DRFPWhileAlive != null)
			{
				DRFPWhileAlive(Behave.Runtime.BehaveResult.Success);
				activeID = -1; // the node is automatically reset here
				return;
			}
		
	    if (agent is BABehaviourLibrary_BehaviourImpl)
	    {
	    ((BABehaviourLibrary_BehaviourImpl)agent).ResetWhileAliveDecorator(sender, stringParameter, floatParameter, agent, data);
		}
		
		break;
		
//Is only called if a decorator function has been provided - if that is the case then any internal reset function will never get called for this decorator
		case 17: //DRFDecorator - "While Player Not In Range"
		 
			if (DRFWhilePlayerNotInRange != null)
			{
				DRFWhilePlayerNotInRange(sender, stringParameter, floatParameter, agent, data);	
				activeID = -1; // the node is automatically reset here
				return;
			}
			if (DRFSWhilePlayerNotInRange != null)
			{
				DRFSWhilePlayerNotInRange(sender);	
				activeID = -1; // the node is automatically reset here
				return;
			}
			if (DRFPWhilePlayerNotInRange != null)
			{
				DRFPWhilePlayerNotInRange(Behave.Runtime.BehaveResult.Success);
				activeID = -1; // the node is automatically reset here
				return;
			}
		
	    if (agent is BABehaviourLibrary_BehaviourImpl)
	    {
	    ((BABehaviourLibrary_BehaviourImpl)agent).ResetWhilePlayerNotInRangeDecorator(sender, stringParameter, floatParameter, agent, data);
		}
		
		break;
		
//Is only called if a decorator function has been provided - if that is the case then any internal reset function will never get called for this decorator
		case 18: //DRFDecorator - "While Player In Range"
		 
			if (DRFWhilePlayerInRange != null)
			{
				DRFWhilePlayerInRange(sender, stringParameter, floatParameter, agent, data);	
				activeID = -1; // the node is automatically reset here
				return;
			}
			if (DRFSWhilePlayerInRange != null)
			{
				DRFSWhilePlayerInRange(sender);	
				activeID = -1; // the node is automatically reset here
				return;
			}
			if (DRFPWhilePlayerInRange != null)
			{
				DRFPWhilePlayerInRange(Behave.Runtime.BehaveResult.Success);
				activeID = -1; // the node is automatically reset here
				return;
			}
		
	    if (agent is BABehaviourLibrary_BehaviourImpl)
	    {
	    ((BABehaviourLibrary_BehaviourImpl)agent).ResetWhilePlayerInRangeDecorator(sender, stringParameter, floatParameter, agent, data);
		}
		
		break;
		
//Is only called if a decorator function has been provided - if that is the case then any internal reset function will never get called for this decorator
		case 19: //DRFDecorator - "While Health"
		 
			if (DRFWhileHealth != null)
			{
				DRFWhileHealth(sender, stringParameter, floatParameter, agent, data);	
				activeID = -1; // the node is automatically reset here
				return;
			}
			if (DRFSWhileHealth != null)
			{
				DRFSWhileHealth(sender);	
				activeID = -1; // the node is automatically reset here
				return;
			}
			if (DRFPWhileHealth != null)
			{
				DRFPWhileHealth(Behave.Runtime.BehaveResult.Success);
				activeID = -1; // the node is automatically reset here
				return;
			}
		
	    if (agent is BABehaviourLibrary_BehaviourImpl)
	    {
	    ((BABehaviourLibrary_BehaviourImpl)agent).ResetWhileHealthDecorator(sender, stringParameter, floatParameter, agent, data);
		}
		
		break;
		
//Is only called if a decorator function has been provided - if that is the case then any internal reset function will never get called for this decorator
		case 20: //DRFDecorator - "While Not Health"
		 
			if (DRFWhileNotHealth != null)
			{
				DRFWhileNotHealth(sender, stringParameter, floatParameter, agent, data);	
				activeID = -1; // the node is automatically reset here
				return;
			}
			if (DRFSWhileNotHealth != null)
			{
				DRFSWhileNotHealth(sender);	
				activeID = -1; // the node is automatically reset here
				return;
			}
			if (DRFPWhileNotHealth != null)
			{
				DRFPWhileNotHealth(Behave.Runtime.BehaveResult.Success);
				activeID = -1; // the node is automatically reset here
				return;
			}
		
	    if (agent is BABehaviourLibrary_BehaviourImpl)
	    {
	    ((BABehaviourLibrary_BehaviourImpl)agent).ResetWhileNotHealthDecorator(sender, stringParameter, floatParameter, agent, data);
		}
		
		break;
		
//Is only called if a decorator function has been provided - if that is the case then any internal reset function will never get called for this decorator
		}
		
		// Reset underlying BT Nodes
		agent.Reset(sender);
		
		// Reached only when no handler took the call. The handler paths return before this point
		// and clear activeID themselves.
		activeID = -1;
	}

	/// <summary>
	/// Stores the full-form init handler for a node. Init has only two forms, full and short, and
	/// no BehaveResult form, so only the short slot is cleared. A non-null handler clears the other
	/// form. A null handler leaves the other form in place.
	/// </summary>
	public override void SetInitForward(int id, Behave.Runtime.TickForward init)
	{
		switch ( id )
		{
		case 1:
			AIFStartAnimation = init;
			// Setting null here empties only this slot. Any short init handler set earlier stays
			// registered.
			if (init != null)
			{
				AIFSStartAnimation = null;
			}
			break;
		
		case 2:
			AIFWalkRandomDir = init;
			if (init != null)
			{
				AIFSWalkRandomDir = null;
			}
			break;
		
		case 3:
			AIFWait = init;
			if (init != null)
			{
				AIFSWait = null;
			}
			break;
		
		case 4:
			AIFStop = init;
			if (init != null)
			{
				AIFSStop = null;
			}
			break;
		
		case 5:
			AIFRandomRotate = init;
			if (init != null)
			{
				AIFSRandomRotate = null;
			}
			break;
		
		case 6:
			AIFSeekPlayer = init;
			if (init != null)
			{
				AIFSSeekPlayer = null;
			}
			break;
		
		case 7:
			AIFAttack = init;
			if (init != null)
			{
				AIFSAttack = null;
			}
			break;
		
		case 8:
			AIFEvadePlayer = init;
			if (init != null)
			{
				AIFSEvadePlayer = null;
			}
			break;
		
		case 9:
			AIFDestroy = init;
			if (init != null)
			{
				AIFSDestroy = null;
			}
			break;
		
		case 10:
			AIFNotifyDeath = init;
			if (init != null)
			{
				AIFSNotifyDeath = null;
			}
			break;
		
		case 11:
			AIFAdjustExperience = init;
			if (init != null)
			{
				AIFSAdjustExperience = null;
			}
			break;
		
		case 12:
			AIFDieEffect = init;
			if (init != null)
			{
				AIFSDieEffect = null;
			}
			break;
		
		case 15:
			DIFDuration = init;
			if (init != null)
			{
				DIFSDuration = null;
			}
			break;
		
		case 16:
			DIFWhileAlive = init;
			if (init != null)
			{
				DIFSWhileAlive = null;
			}
			break;
		
		case 17:
			DIFWhilePlayerNotInRange = init;
			if (init != null)
			{
				DIFSWhilePlayerNotInRange = null;
			}
			break;
		
		case 18:
			DIFWhilePlayerInRange = init;
			if (init != null)
			{
				DIFSWhilePlayerInRange = null;
			}
			break;
		
		case 19:
			DIFWhileHealth = init;
			if (init != null)
			{
				DIFSWhileHealth = null;
			}
			break;
		
		case 20:
			DIFWhileNotHealth = init;
			if (init != null)
			{
				DIFSWhileNotHealth = null;
			}
			break;
		
		// An unknown id, including 13 and 14, stores nothing. It only logs, with the library's
		// IsAction and IsDecorator answers for that id to help trace a bad registration.
		default:
			Resources.LogError("Unable to register init forward for ID " + id + " - IsAction: " + BLBehaviourLibrary.IsAction( id ) + ", IsDecorator: " + BLBehaviourLibrary.IsDecorator( id ) + ".");
			break;
		}
	}

	/// <summary>
	/// Stores the full-form tick handler for a node. A non-null handler clears both the short and
	/// the BehaveResult forms, so a single tick handler stays active. A null handler clears only
	/// this slot.
	/// </summary>
	public override void SetTickForward(int id, Behave.Runtime.TickForward tick)
	{
		switch ( id )
		{
		case 1:
			ATFStartAnimation = tick;
			// Both alternative slots are cleared only on non-null input. The order of the two
			// checks does not matter, because each one clears a different field.
			if (tick != null)
			{
				ATFSStartAnimation = null;
			}
			if (tick != null)
			{
				ATFPStartAnimation = null;
			}
			break;
		
		case 2:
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
		
		case 3:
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
		
		case 4:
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
		
		case 5:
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
		
		case 6:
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
		
		case 7:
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
		
		case 8:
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
		
		case 9:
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
		
		case 10:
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
		
		case 11:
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
		
		case 12:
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
		
		case 15:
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
		
		case 16:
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
		
		case 17:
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
		
		case 18:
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
		
		case 19:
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
		
		case 20:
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
		
		default:
			Resources.LogError("Unable to register tick forward for ID " + id + " - IsAction: " + BLBehaviourLibrary.IsAction( id ) + ", IsDecorator: " + BLBehaviourLibrary.IsDecorator( id ) + ".");
			break;
		}
	}

	/// <summary>
	/// Stores the full-form reset handler for a node. A non-null handler clears that node's short
	/// and BehaveResult forms, so ResetAgent's first check is the one that fires. Passing null
	/// clears only this slot and leaves the other two as they were, so null does not switch a node
	/// back to the agent's own reset routine.
	/// </summary>
	public override void SetResetForward(int id, Behave.Runtime.ResetForward reset)
	{
		switch ( id )
		{
		case 1:
			ARFStartAnimation = reset;
			// The two null checks in a row are independent. Each one clears a single alternative
			// slot only when a real handler replaces it.
			if (reset != null)
			{
				ARFSStartAnimation = null;
			}
			if (reset != null)
			{
				ARFPStartAnimation = null;
			}
			break;
		
		case 2:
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
		
		case 3:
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
		
		case 4:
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
		
		case 5:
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
		
		case 6:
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
		
		case 7:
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
		
		case 8:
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
		
		case 9:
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
		
		case 10:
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
		
		case 11:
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
		
		case 12:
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
		
		case 15:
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
		
		case 16:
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
		
		case 17:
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
		
		case 18:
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
		
		case 19:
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
		
		case 20:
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
		
		default:
			// Nothing is stored for an unknown id, so ResetAgent for that id falls through to
			// agent.Reset(sender) alone.
			Resources.LogError("Unable to register reset forward for ID " + id + " - IsAction: " + BLBehaviourLibrary.IsAction( id ) + ", IsDecorator: " + BLBehaviourLibrary.IsDecorator( id ) + ".");
			break;
		}
	}

	/// <summary>
	/// Short-form counterpart of the TickForward init overload. Setting a short handler clears the
	/// full one for the same node. The overload C# picks depends on the delegate type passed, so a
	/// lambda may need an explicit cast to pick this one.
	/// </summary>
	public override void SetInitForward(int id, Behave.Runtime.TickForwardShort init)
	{
		switch ( id )
		{
		case 1:
			AIFSStartAnimation = init;
			// The same rule as the full overload applies: null empties only the short slot.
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
		
		default:
			Resources.LogError("Unable to register init forward for ID " + id + " - IsAction: " + BLBehaviourLibrary.IsAction( id ) + ", IsDecorator: " + BLBehaviourLibrary.IsDecorator( id ) + ".");
			break;
		}
	}

	/// <summary>
	/// Short-form counterpart of the full tick overload. A non-null handler clears the full and
	/// BehaveResult forms for the node. Null leaves both of them untouched.
	/// </summary>
	public override void SetTickForward(int id, Behave.Runtime.TickForwardShort tick)
	{
		switch ( id )
		{
		case 1:
			ATFSStartAnimation = tick;
			// With a short tick handler set, the node's tick receives only the sender, so any
			// per-node string or float setting must come from another source.
			if (tick != null)
			{
				ATFStartAnimation = null;
			}
			if (tick != null)
			{
				ATFPStartAnimation = null;
			}
			break;
		
		case 2:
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
		
		case 3:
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
		
		case 4:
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
		
		case 5:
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
		
		case 6:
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
		
		case 7:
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
		
		case 8:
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
		
		case 9:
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
		
		case 10:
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
		
		case 11:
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
		
		case 12:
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
		
		case 15:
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
		
		case 16:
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
		
		case 17:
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
		
		case 18:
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
		
		case 19:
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
		
		case 20:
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
		
		default:
			// Wording matches the full-form overload, so the log does not show which overload was
			// called with the bad id.
			Resources.LogError("Unable to register tick forward for ID " + id + " - IsAction: " + BLBehaviourLibrary.IsAction( id ) + ", IsDecorator: " + BLBehaviourLibrary.IsDecorator( id ) + ".");
			break;
		}
	}
}
 #endregion
