/*
 * Routes reset requests for the numbered nodes of this tree to registered handlers, and stores
 * those handlers by id. ResetAgent looks at the id and tries three reset forwards in a fixed
 * order: the full-signature one, then the short one that takes only the sender, then the one that
 * takes a BehaveResult. It stops at the first one that is present. If none is set, it calls the
 * agent's own per-node reset method when the agent is a BABehaviourLibrary_BehaviourImpl, and then
 * agent.Reset. The Set…Forward methods fill the same per-id fields, and a non-null registration
 * clears the other variants for that id. Ids 1–13 use A-prefixed fields, 15–21 use D-prefixed
 * fields, and any other id is logged as an error.
 */
using Behave.Runtime;

public partial class BTBehaviourLibraryC0T18 : Tree
{
	/// <summary>
	/// Resets one node, chosen by id, for the given agent. A registered forward takes priority, and
	/// its branch returns early, so agent.Reset is not called on that path. For example, with id 3,
	/// ARFWait null and ARFSWait set, only ARFSWait(sender) runs, activeID goes back to -1 and the
	/// method returns. Ids with no case here, such as 0 or 14, skip the switch and go straight to
	/// agent.Reset.
	/// </summary>
	public override void ResetAgent(IAgent agent, int id, Behave.Runtime.Tree sender, string stringParameter, float floatParameter, object data)
	{
		// activeID holds the id being reset only while this call runs. Every exit path, including
		// each early return, sets it back to -1 afterwards.
		activeID = id;
		// Every case below follows the same order: full forward, short forward, result forward,
		// then the agent's own method. Changing the order in one case would change which handler
		// wins when more than one is registered.
		switch (id)
		{
		case 1 :
			// The full forward gets every argument unchanged, including stringParameter,
			// floatParameter and data. Nothing passes its result back into the tree.
			if (ARFStartAnimation != null) { ARFStartAnimation(sender, stringParameter, floatParameter, agent, data); activeID = -1; return; }
			// The short forward gets only the sender. The agent and the parameters are not
			// available to it.
			if (ARFSStartAnimation != null) { ARFSStartAnimation(sender); activeID = -1; return; }
			// The result-style forward is always given BehaveResult.Success here. It does not
			// receive the sender, the agent or any parameter.
			if (ARFPStartAnimation != null) { ARFPStartAnimation(BehaveResult.Success); activeID = -1; return; }
			// This runs only when no forward is registered for the id. If the agent is some other
			// IAgent type, nothing runs in this case and control continues to agent.Reset below.
			if (agent is BABehaviourLibrary_BehaviourImpl) {((BABehaviourLibrary_BehaviourImpl)agent).ResetStartAnimationAction(sender, stringParameter, floatParameter, agent, data); }
			break;
		case 2 :
			if (ARFWalkRandomDir != null) { ARFWalkRandomDir(sender, stringParameter, floatParameter, agent, data); activeID = -1; return; }
			if (ARFSWalkRandomDir != null) { ARFSWalkRandomDir(sender); activeID = -1; return; }
			if (ARFPWalkRandomDir != null) { ARFPWalkRandomDir(BehaveResult.Success); activeID = -1; return; }
			// The action cases all call a Reset…Action method on the agent, named after the node,
			// with the same five arguments.
			if (agent is BABehaviourLibrary_BehaviourImpl) {((BABehaviourLibrary_BehaviourImpl)agent).ResetWalkRandomDirAction(sender, stringParameter, floatParameter, agent, data); }
			break;
		case 3 :
			if (ARFWait != null) { ARFWait(sender, stringParameter, floatParameter, agent, data); activeID = -1; return; }
			if (ARFSWait != null) { ARFSWait(sender); activeID = -1; return; }
			if (ARFPWait != null) { ARFPWait(BehaveResult.Success); activeID = -1; return; }
			if (agent is BABehaviourLibrary_BehaviourImpl) {((BABehaviourLibrary_BehaviourImpl)agent).ResetWaitAction(sender, stringParameter, floatParameter, agent, data); }
			break;
		case 4 :
			if (ARFStop != null) { ARFStop(sender, stringParameter, floatParameter, agent, data); activeID = -1; return; }
			if (ARFSStop != null) { ARFSStop(sender); activeID = -1; return; }
			if (ARFPStop != null) { ARFPStop(BehaveResult.Success); activeID = -1; return; }
			if (agent is BABehaviourLibrary_BehaviourImpl) {((BABehaviourLibrary_BehaviourImpl)agent).ResetStopAction(sender, stringParameter, floatParameter, agent, data); }
			break;
		case 5 :
			if (ARFRandomRotate != null) { ARFRandomRotate(sender, stringParameter, floatParameter, agent, data); activeID = -1; return; }
			if (ARFSRandomRotate != null) { ARFSRandomRotate(sender); activeID = -1; return; }
			if (ARFPRandomRotate != null) { ARFPRandomRotate(BehaveResult.Success); activeID = -1; return; }
			if (agent is BABehaviourLibrary_BehaviourImpl) {((BABehaviourLibrary_BehaviourImpl)agent).ResetRandomRotateAction(sender, stringParameter, floatParameter, agent, data); }
			break;
		case 6 :
			if (ARFSeekPlayer != null) { ARFSeekPlayer(sender, stringParameter, floatParameter, agent, data); activeID = -1; return; }
			if (ARFSSeekPlayer != null) { ARFSSeekPlayer(sender); activeID = -1; return; }
			if (ARFPSeekPlayer != null) { ARFPSeekPlayer(BehaveResult.Success); activeID = -1; return; }
			if (agent is BABehaviourLibrary_BehaviourImpl) {((BABehaviourLibrary_BehaviourImpl)agent).ResetSeekPlayerAction(sender, stringParameter, floatParameter, agent, data); }
			break;
		case 7 :
			if (ARFAttack != null) { ARFAttack(sender, stringParameter, floatParameter, agent, data); activeID = -1; return; }
			if (ARFSAttack != null) { ARFSAttack(sender); activeID = -1; return; }
			if (ARFPAttack != null) { ARFPAttack(BehaveResult.Success); activeID = -1; return; }
			if (agent is BABehaviourLibrary_BehaviourImpl) {((BABehaviourLibrary_BehaviourImpl)agent).ResetAttackAction(sender, stringParameter, floatParameter, agent, data); }
			break;
		case 8 :
			if (ARFEvadePlayer != null) { ARFEvadePlayer(sender, stringParameter, floatParameter, agent, data); activeID = -1; return; }
			if (ARFSEvadePlayer != null) { ARFSEvadePlayer(sender); activeID = -1; return; }
			if (ARFPEvadePlayer != null) { ARFPEvadePlayer(BehaveResult.Success); activeID = -1; return; }
			if (agent is BABehaviourLibrary_BehaviourImpl) {((BABehaviourLibrary_BehaviourImpl)agent).ResetEvadePlayerAction(sender, stringParameter, floatParameter, agent, data); }
			break;
		case 9 :
			if (ARFDestroy != null) { ARFDestroy(sender, stringParameter, floatParameter, agent, data); activeID = -1; return; }
			if (ARFSDestroy != null) { ARFSDestroy(sender); activeID = -1; return; }
			if (ARFPDestroy != null) { ARFPDestroy(BehaveResult.Success); activeID = -1; return; }
			if (agent is BABehaviourLibrary_BehaviourImpl) {((BABehaviourLibrary_BehaviourImpl)agent).ResetDestroyAction(sender, stringParameter, floatParameter, agent, data); }
			break;
		case 10 :
			if (ARFNotifyDeath != null) { ARFNotifyDeath(sender, stringParameter, floatParameter, agent, data); activeID = -1; return; }
			if (ARFSNotifyDeath != null) { ARFSNotifyDeath(sender); activeID = -1; return; }
			if (ARFPNotifyDeath != null) { ARFPNotifyDeath(BehaveResult.Success); activeID = -1; return; }
			if (agent is BABehaviourLibrary_BehaviourImpl) {((BABehaviourLibrary_BehaviourImpl)agent).ResetNotifyDeathAction(sender, stringParameter, floatParameter, agent, data); }
			break;
		case 11 :
			if (ARFAdjustExperience != null) { ARFAdjustExperience(sender, stringParameter, floatParameter, agent, data); activeID = -1; return; }
			if (ARFSAdjustExperience != null) { ARFSAdjustExperience(sender); activeID = -1; return; }
			if (ARFPAdjustExperience != null) { ARFPAdjustExperience(BehaveResult.Success); activeID = -1; return; }
			if (agent is BABehaviourLibrary_BehaviourImpl) {((BABehaviourLibrary_BehaviourImpl)agent).ResetAdjustExperienceAction(sender, stringParameter, floatParameter, agent, data); }
			break;
		case 12 :
			if (ARFDieEffect != null) { ARFDieEffect(sender, stringParameter, floatParameter, agent, data); activeID = -1; return; }
			if (ARFSDieEffect != null) { ARFSDieEffect(sender); activeID = -1; return; }
			if (ARFPDieEffect != null) { ARFPDieEffect(BehaveResult.Success); activeID = -1; return; }
			if (agent is BABehaviourLibrary_BehaviourImpl) {((BABehaviourLibrary_BehaviourImpl)agent).ResetDieEffectAction(sender, stringParameter, floatParameter, agent, data); }
			break;
		case 13 :
			if (ARFSendMessage != null) { ARFSendMessage(sender, stringParameter, floatParameter, agent, data); activeID = -1; return; }
			if (ARFSSendMessage != null) { ARFSSendMessage(sender); activeID = -1; return; }
			if (ARFPSendMessage != null) { ARFPSendMessage(BehaveResult.Success); activeID = -1; return; }
			if (agent is BABehaviourLibrary_BehaviourImpl) {((BABehaviourLibrary_BehaviourImpl)agent).ResetSendMessageAction(sender, stringParameter, floatParameter, agent, data); }
			break;
		// There is no case 14. Ids 15 and up are decorators, so their fallbacks call
		// Reset…Decorator methods instead of Reset…Action methods.
		case 15 :
			if (DRFDuration != null) { DRFDuration(sender, stringParameter, floatParameter, agent, data); activeID = -1; return; }
			if (DRFSDuration != null) { DRFSDuration(sender); activeID = -1; return; }
			if (DRFPDuration != null) { DRFPDuration(BehaveResult.Success); activeID = -1; return; }
			// The decorator fallback takes the same arguments as the action fallbacks. On this
			// path agent.Reset still follows once the switch ends.
			if (agent is BABehaviourLibrary_BehaviourImpl) {((BABehaviourLibrary_BehaviourImpl)agent).ResetDurationDecorator(sender, stringParameter, floatParameter, agent, data); }
			break;
		case 16 :
			if (DRFWhileAlive != null) { DRFWhileAlive(sender, stringParameter, floatParameter, agent, data); activeID = -1; return; }
			if (DRFSWhileAlive != null) { DRFSWhileAlive(sender); activeID = -1; return; }
			if (DRFPWhileAlive != null) { DRFPWhileAlive(BehaveResult.Success); activeID = -1; return; }
			if (agent is BABehaviourLibrary_BehaviourImpl) {((BABehaviourLibrary_BehaviourImpl)agent).ResetWhileAliveDecorator(sender, stringParameter, floatParameter, agent, data); }
			break;
		case 17 :
			if (DRFWhilePlayerNotInRange != null) { DRFWhilePlayerNotInRange(sender, stringParameter, floatParameter, agent, data); activeID = -1; return; }
			if (DRFSWhilePlayerNotInRange != null) { DRFSWhilePlayerNotInRange(sender); activeID = -1; return; }
			if (DRFPWhilePlayerNotInRange != null) { DRFPWhilePlayerNotInRange(BehaveResult.Success); activeID = -1; return; }
			if (agent is BABehaviourLibrary_BehaviourImpl) {((BABehaviourLibrary_BehaviourImpl)agent).ResetWhilePlayerNotInRangeDecorator(sender, stringParameter, floatParameter, agent, data); }
			break;
		case 18 :
			if (DRFWhilePlayerInRange != null) { DRFWhilePlayerInRange(sender, stringParameter, floatParameter, agent, data); activeID = -1; return; }
			if (DRFSWhilePlayerInRange != null) { DRFSWhilePlayerInRange(sender); activeID = -1; return; }
			if (DRFPWhilePlayerInRange != null) { DRFPWhilePlayerInRange(BehaveResult.Success); activeID = -1; return; }
			if (agent is BABehaviourLibrary_BehaviourImpl) {((BABehaviourLibrary_BehaviourImpl)agent).ResetWhilePlayerInRangeDecorator(sender, stringParameter, floatParameter, agent, data); }
			break;
		// Cases 19 to 21 repeat the same three-forward lookup using the D-prefixed reset fields
		// for their nodes.
		case 19 :
			if (DRFWhileHealth != null) { DRFWhileHealth(sender, stringParameter, floatParameter, agent, data); activeID = -1; return; }
			if (DRFSWhileHealth != null) { DRFSWhileHealth(sender); activeID = -1; return; }
			if (DRFPWhileHealth != null) { DRFPWhileHealth(BehaveResult.Success); activeID = -1; return; }
			if (agent is BABehaviourLibrary_BehaviourImpl) {((BABehaviourLibrary_BehaviourImpl)agent).ResetWhileHealthDecorator(sender, stringParameter, floatParameter, agent, data); }
			break;
		case 20 :
			if (DRFWhileNotHealth != null) { DRFWhileNotHealth(sender, stringParameter, floatParameter, agent, data); activeID = -1; return; }
			if (DRFSWhileNotHealth != null) { DRFSWhileNotHealth(sender); activeID = -1; return; }
			if (DRFPWhileNotHealth != null) { DRFPWhileNotHealth(BehaveResult.Success); activeID = -1; return; }
			if (agent is BABehaviourLibrary_BehaviourImpl) {((BABehaviourLibrary_BehaviourImpl)agent).ResetWhileNotHealthDecorator(sender, stringParameter, floatParameter, agent, data); }
			break;
		case 21 :
			if (DRFWhileNotHit != null) { DRFWhileNotHit(sender, stringParameter, floatParameter, agent, data); activeID = -1; return; }
			if (DRFSWhileNotHit != null) { DRFSWhileNotHit(sender); activeID = -1; return; }
			if (DRFPWhileNotHit != null) { DRFPWhileNotHit(BehaveResult.Success); activeID = -1; return; }
			if (agent is BABehaviourLibrary_BehaviourImpl) {((BABehaviourLibrary_BehaviourImpl)agent).ResetWhileNotHitDecorator(sender, stringParameter, floatParameter, agent, data); }
			break;
		}
		// This is reached only when no forward handled the id, whether or not the agent-specific
		// reset ran. The agent must not be null: the type check passes over null without error,
		// but this call would throw.
		agent.Reset(sender);
		// Clears the active id on the normal path, matching what each early return does.
		activeID = -1;
	}
	
	/// <summary>
	/// Stores a full-signature init forward for the node with this id. Init forwards have only two
	/// variants, full and short, so there is no result-style slot to clear. Passing null clears
	/// only the full slot and leaves any short init forward in place. Passing a handler removes the
	/// short one, so the last non-null registration across both SetInitForward overloads is the one
	/// left set.
	/// </summary>
	public override void SetInitForward(int id, TickForward init)
	{
		switch (id)
		{
		case 1 :
			AIFStartAnimation = init;
			// Clearing the short slot keeps at most one init variant active for the id, after a
			// non-null registration.
			if (init != null) { AIFSStartAnimation = null; }
			break;
		case 2 :
			AIFWalkRandomDir = init;
			if (init != null) { AIFSWalkRandomDir = null; }
			break;
		case 3 :
			AIFWait = init;
			if (init != null) { AIFSWait = null; }
			break;
		case 4 :
			AIFStop = init;
			if (init != null) { AIFSStop = null; }
			break;
		case 5 :
			AIFRandomRotate = init;
			if (init != null) { AIFSRandomRotate = null; }
			break;
		case 6 :
			AIFSeekPlayer = init;
			if (init != null) { AIFSSeekPlayer = null; }
			break;
		case 7 :
			AIFAttack = init;
			if (init != null) { AIFSAttack = null; }
			break;
		case 8 :
			AIFEvadePlayer = init;
			if (init != null) { AIFSEvadePlayer = null; }
			break;
		case 9 :
			AIFDestroy = init;
			if (init != null) { AIFSDestroy = null; }
			break;
		case 10 :
			AIFNotifyDeath = init;
			if (init != null) { AIFSNotifyDeath = null; }
			break;
		case 11 :
			AIFAdjustExperience = init;
			if (init != null) { AIFSAdjustExperience = null; }
			break;
		case 12 :
			AIFDieEffect = init;
			if (init != null) { AIFSDieEffect = null; }
			break;
		case 13 :
			AIFSendMessage = init;
			if (init != null) { AIFSSendMessage = null; }
			break;
		// Decorator ids use DIF fields instead of AIF fields. There is no case 14, so id 14 falls
		// to the default and is logged.
		case 15 :
			DIFDuration = init;
			if (init != null) { DIFSDuration = null; }
			break;
		case 16 :
			DIFWhileAlive = init;
			if (init != null) { DIFSWhileAlive = null; }
			break;
		case 17 :
			DIFWhilePlayerNotInRange = init;
			if (init != null) { DIFSWhilePlayerNotInRange = null; }
			break;
		case 18 :
			DIFWhilePlayerInRange = init;
			if (init != null) { DIFSWhilePlayerInRange = null; }
			break;
		case 19 :
			DIFWhileHealth = init;
			if (init != null) { DIFSWhileHealth = null; }
			break;
		case 20 :
			DIFWhileNotHealth = init;
			if (init != null) { DIFSWhileNotHealth = null; }
			break;
		case 21 :
			DIFWhileNotHit = init;
			if (init != null) { DIFSWhileNotHit = null; }
			break;
		// An unmatched id stores nothing. The error message includes whether BLBehaviourLibrary
		// classes the id as an action or a decorator, to help trace the bad registration.
		default:
			Resources.LogError("Unable to register init forward for ID " + id + " - IsAction: " + BLBehaviourLibrary.IsAction(id) + ", IsDecorator: " + BLBehaviourLibrary.IsDecorator(id) + ".");
			break;
		}
	}
	
	/// <summary>
	/// Stores a full-signature tick forward for the node with this id. Unlike init, tick has three
	/// variants, so a non-null handler clears both the short and the result-style slots. Passing
	/// null clears only the full slot, and any short or result-style tick forward already set stays
	/// active.
	/// </summary>
	public override void SetTickForward(int id, TickForward tick)
	{
		switch (id)
		{
		case 1 :
			ATFStartAnimation = tick;
			// The two null checks are separate statements with the same condition. Together they
			// leave exactly one tick variant for the id after a non-null registration.
			if (tick != null) { ATFSStartAnimation = null; }
			if (tick != null) { ATFPStartAnimation = null; }
			break;
		case 2 :
			ATFWalkRandomDir = tick;
			if (tick != null) { ATFSWalkRandomDir = null; }
			if (tick != null) { ATFPWalkRandomDir = null; }
			break;
		case 3 :
			ATFWait = tick;
			if (tick != null) { ATFSWait = null; }
			if (tick != null) { ATFPWait = null; }
			break;
		case 4 :
			ATFStop = tick;
			if (tick != null) { ATFSStop = null; }
			if (tick != null) { ATFPStop = null; }
			break;
		case 5 :
			ATFRandomRotate = tick;
			if (tick != null) { ATFSRandomRotate = null; }
			if (tick != null) { ATFPRandomRotate = null; }
			break;
		case 6 :
			ATFSeekPlayer = tick;
			if (tick != null) { ATFSSeekPlayer = null; }
			if (tick != null) { ATFPSeekPlayer = null; }
			break;
		case 7 :
			ATFAttack = tick;
			if (tick != null) { ATFSAttack = null; }
			if (tick != null) { ATFPAttack = null; }
			break;
		case 8 :
			ATFEvadePlayer = tick;
			if (tick != null) { ATFSEvadePlayer = null; }
			if (tick != null) { ATFPEvadePlayer = null; }
			break;
		case 9 :
			ATFDestroy = tick;
			if (tick != null) { ATFSDestroy = null; }
			if (tick != null) { ATFPDestroy = null; }
			break;
		case 10 :
			ATFNotifyDeath = tick;
			if (tick != null) { ATFSNotifyDeath = null; }
			if (tick != null) { ATFPNotifyDeath = null; }
			break;
		case 11 :
			ATFAdjustExperience = tick;
			if (tick != null) { ATFSAdjustExperience = null; }
			if (tick != null) { ATFPAdjustExperience = null; }
			break;
		case 12 :
			ATFDieEffect = tick;
			if (tick != null) { ATFSDieEffect = null; }
			if (tick != null) { ATFPDieEffect = null; }
			break;
		case 13 :
			ATFSendMessage = tick;
			if (tick != null) { ATFSSendMessage = null; }
			if (tick != null) { ATFPSendMessage = null; }
			break;
		case 15 :
			// From here on the tick forwards are stored in DTF-prefixed fields for the decorator
			// ids 15 to 21.
			DTFDuration = tick;
			if (tick != null) { DTFSDuration = null; }
			if (tick != null) { DTFPDuration = null; }
			break;
		case 16 :
			DTFWhileAlive = tick;
			if (tick != null) { DTFSWhileAlive = null; }
			if (tick != null) { DTFPWhileAlive = null; }
			break;
		case 17 :
			DTFWhilePlayerNotInRange = tick;
			if (tick != null) { DTFSWhilePlayerNotInRange = null; }
			if (tick != null) { DTFPWhilePlayerNotInRange = null; }
			break;
		case 18 :
			DTFWhilePlayerInRange = tick;
			if (tick != null) { DTFSWhilePlayerInRange = null; }
			if (tick != null) { DTFPWhilePlayerInRange = null; }
			break;
		case 19 :
			DTFWhileHealth = tick;
			if (tick != null) { DTFSWhileHealth = null; }
			if (tick != null) { DTFPWhileHealth = null; }
			break;
		case 20 :
			DTFWhileNotHealth = tick;
			if (tick != null) { DTFSWhileNotHealth = null; }
			if (tick != null) { DTFPWhileNotHealth = null; }
			break;
		case 21 :
			DTFWhileNotHit = tick;
			if (tick != null) { DTFSWhileNotHit = null; }
			if (tick != null) { DTFPWhileNotHit = null; }
			break;
		// Ids outside 1–13 and 15–21 store nothing and only log an error. The caller is not told
		// that the registration failed.
		default:
			Resources.LogError("Unable to register tick forward for ID " + id + " - IsAction: " + BLBehaviourLibrary.IsAction(id) + ", IsDecorator: " + BLBehaviourLibrary.IsDecorator(id) + ".");
			break;
		}
	}
	
	/// <summary>
	/// Fills the ARF and DRF fields that ResetAgent reads. Once a non-null full reset forward is
	/// set, its S and P slots are cleared. ResetAgent will then call it first and return without
	/// reaching the agent's own reset or agent.Reset. Passing null clears only the full slot, so a
	/// short or result-style forward set earlier would still be found by ResetAgent.
	/// </summary>
	public override void SetResetForward(int id, ResetForward reset)
	{
		switch (id)
		{
		case 1 :
			ARFStartAnimation = reset;
			// Clearing the short slot is not needed for priority, because ResetAgent already
			// checks the full forward first. It drops the stale handler so that a later null
			// registration does not bring it back into effect.
			if (reset != null) { ARFSStartAnimation = null; }
			if (reset != null) { ARFPStartAnimation = null; }
			break;
		case 2 :
			ARFWalkRandomDir = reset;
			if (reset != null) { ARFSWalkRandomDir = null; }
			if (reset != null) { ARFPWalkRandomDir = null; }
			break;
		case 3 :
			ARFWait = reset;
			if (reset != null) { ARFSWait = null; }
			if (reset != null) { ARFPWait = null; }
			break;
		case 4 :
			ARFStop = reset;
			if (reset != null) { ARFSStop = null; }
			if (reset != null) { ARFPStop = null; }
			break;
		case 5 :
			ARFRandomRotate = reset;
			if (reset != null) { ARFSRandomRotate = null; }
			if (reset != null) { ARFPRandomRotate = null; }
			break;
		case 6 :
			ARFSeekPlayer = reset;
			if (reset != null) { ARFSSeekPlayer = null; }
			if (reset != null) { ARFPSeekPlayer = null; }
			break;
		case 7 :
			ARFAttack = reset;
			if (reset != null) { ARFSAttack = null; }
			if (reset != null) { ARFPAttack = null; }
			break;
		case 8 :
			ARFEvadePlayer = reset;
			if (reset != null) { ARFSEvadePlayer = null; }
			if (reset != null) { ARFPEvadePlayer = null; }
			break;
		case 9 :
			ARFDestroy = reset;
			if (reset != null) { ARFSDestroy = null; }
			if (reset != null) { ARFPDestroy = null; }
			break;
		case 10 :
			ARFNotifyDeath = reset;
			if (reset != null) { ARFSNotifyDeath = null; }
			if (reset != null) { ARFPNotifyDeath = null; }
			break;
		case 11 :
			ARFAdjustExperience = reset;
			if (reset != null) { ARFSAdjustExperience = null; }
			if (reset != null) { ARFPAdjustExperience = null; }
			break;
		case 12 :
			ARFDieEffect = reset;
			if (reset != null) { ARFSDieEffect = null; }
			if (reset != null) { ARFPDieEffect = null; }
			break;
		case 13 :
			ARFSendMessage = reset;
			if (reset != null) { ARFSSendMessage = null; }
			if (reset != null) { ARFPSendMessage = null; }
			break;
		// Decorator reset forwards go into DRF fields, which the decorator cases of ResetAgent
		// read for ids 15 to 21.
		case 15 :
			DRFDuration = reset;
			if (reset != null) { DRFSDuration = null; }
			if (reset != null) { DRFPDuration = null; }
			break;
		case 16 :
			DRFWhileAlive = reset;
			if (reset != null) { DRFSWhileAlive = null; }
			if (reset != null) { DRFPWhileAlive = null; }
			break;
		case 17 :
			DRFWhilePlayerNotInRange = reset;
			if (reset != null) { DRFSWhilePlayerNotInRange = null; }
			if (reset != null) { DRFPWhilePlayerNotInRange = null; }
			break;
		case 18 :
			DRFWhilePlayerInRange = reset;
			if (reset != null) { DRFSWhilePlayerInRange = null; }
			if (reset != null) { DRFPWhilePlayerInRange = null; }
			break;
		case 19 :
			DRFWhileHealth = reset;
			if (reset != null) { DRFSWhileHealth = null; }
			if (reset != null) { DRFPWhileHealth = null; }
			break;
		case 20 :
			DRFWhileNotHealth = reset;
			if (reset != null) { DRFSWhileNotHealth = null; }
			if (reset != null) { DRFPWhileNotHealth = null; }
			break;
		case 21 :
			DRFWhileNotHit = reset;
			if (reset != null) { DRFSWhileNotHit = null; }
			if (reset != null) { DRFPWhileNotHit = null; }
			break;
		default:
			// Unknown ids are logged the same way as for init and tick. ResetAgent will also treat
			// such an id as having no forward and go straight to agent.Reset.
			Resources.LogError("Unable to register reset forward for ID " + id + " - IsAction: " + BLBehaviourLibrary.IsAction(id) + ", IsDecorator: " + BLBehaviourLibrary.IsDecorator(id) + ".");
			break;
		}
	}
	
	// Short init
	public override void SetInitForward(int id, TickForwardShort init)
	{
		// This overload is the mirror of the full init registration: it stores the short init
		// handler and, if it is non-null, clears the full one. For example, registering a full
		// init for id 2 and then a short init for id 2 leaves only AIFSWalkRandomDir set. Passing
		// null here clears only the short slot.
		switch (id)
		{
		case 1 :
			AIFSStartAnimation = init;
			// After this clear, at most one init variant is set for the id, after a non-null
			// registration.
			if (init != null) { AIFStartAnimation = null; }
			break;
		case 2 :
			AIFSWalkRandomDir = init;
			if (init != null) { AIFWalkRandomDir = null; }
			break;
		case 3 :
			AIFSWait = init;
			if (init != null) { AIFWait = null; }
			break;
		case 4 :
			AIFSStop = init;
			if (init != null) { AIFStop = null; }
			break;
		case 5 :
			AIFSRandomRotate = init;
			if (init != null) { AIFRandomRotate = null; }
			break;
		case 6 :
			AIFSSeekPlayer = init;
			if (init != null) { AIFSeekPlayer = null; }
			break;
		case 7 :
			AIFSAttack = init;
			if (init != null) { AIFAttack = null; }
			break;
		case 8 :
			AIFSEvadePlayer = init;
			if (init != null) { AIFEvadePlayer = null; }
			break;
		case 9 :
			AIFSDestroy = init;
			if (init != null) { AIFDestroy = null; }
			break;
		case 10 :
			AIFSNotifyDeath = init;
			if (init != null) { AIFNotifyDeath = null; }
			break;
		case 11 :
			AIFSAdjustExperience = init;
			if (init != null) { AIFAdjustExperience = null; }
			break;
		case 12 :
			AIFSDieEffect = init;
			if (init != null) { AIFDieEffect = null; }
			break;
		case 13 :
			AIFSSendMessage = init;
			if (init != null) { AIFSendMessage = null; }
			break;
		case 15 :
			// Decorator short inits go into DIFS fields and clear the matching DIF field, using
			// the same rule as the action ids.
			DIFSDuration = init;
			if (init != null) { DIFDuration = null; }
			break;
		case 16 :
			DIFSWhileAlive = init;
			if (init != null) { DIFWhileAlive = null; }
			break;
		case 17 :
			DIFSWhilePlayerNotInRange = init;
			if (init != null) { DIFWhilePlayerNotInRange = null; }
			break;
		case 18 :
			DIFSWhilePlayerInRange = init;
			if (init != null) { DIFWhilePlayerInRange = null; }
			break;
		case 19 :
			DIFSWhileHealth = init;
			if (init != null) { DIFWhileHealth = null; }
			break;
		case 20 :
			DIFSWhileNotHealth = init;
			if (init != null) { DIFWhileNotHealth = null; }
			break;
		case 21 :
			DIFSWhileNotHit = init;
			if (init != null) { DIFWhileNotHit = null; }
			break;
		// The log text matches the full-init overload, so an error here does not show which init
		// overload was called.
		default:
			Resources.LogError("Unable to register init forward for ID " + id + " - IsAction: " + BLBehaviourLibrary.IsAction(id) + ", IsDecorator: " + BLBehaviourLibrary.IsDecorator(id) + ".");
			break;
		}
	}
	
}
