/*
 * Routes behaviour-tree node events for a fixed set of numeric node IDs to delegates held in
 * fields of this partial class. The Set…Forward methods store an init, tick or reset delegate for
 * an ID into the matching action (A…) or decorator (D…) field. A non-null assignment also clears
 * the sibling field or fields of other delegate shapes for that same ID and event kind. ResetAgent
 * later reads the reset fields for an ID in a fixed priority order and calls the first one
 * present, falling back to agent.Reset when none is set. Registration has to happen before
 * ResetAgent runs for an ID if the delegate is to be used; an ID no switch lists is only logged by
 * the setters and handed to agent.Reset by ResetAgent.
 */
using Behave.Runtime;

public partial class BTBehaviourLibraryPrehistoricC1T0 : Tree
{
	/// <summary>
	/// Resets the node with the given ID for an agent by forwarding to at most one registered reset
	/// delegate for that ID. The full-signature delegate receives every argument, the next field
	/// only sender, and the last only the constant BehaveResult.Success, so stringParameter,
	/// floatParameter, agent and data are dropped on those two paths. When a delegate is called,
	/// agent.Reset is skipped entirely, so that delegate alone decides what the reset does for the
	/// node.
	/// </summary>
	public override void ResetAgent(IAgent agent, int id, Tree sender, string stringParameter, float floatParameter, object data)
	{
		// activeID holds the ID being reset while any forwarded delegate runs, so code reached
		// from that delegate can read which node is active; each exit path below sets it back to
		// -1 afterwards. If a delegate throws, the assignment to -1 after it is skipped and
		// activeID keeps this ID.
		activeID = id;
		switch (id)
		{
		#region Actions
		// Each case tries three fields in a fixed order and stops at the first non-null one.
		// Example for ID 1: if ARFStartAnimation is null but ARFSStartAnimation is set, only
		// ARFSStartAnimation(sender) runs, activeID goes to -1 and the method returns without
		// looking at ARFPStartAnimation or calling agent.Reset. SetResetForward nulls the other
		// two when it stores a non-null full delegate, so after that call the first check wins.
		case 1:
			if (ARFStartAnimation != null) { ARFStartAnimation (sender, stringParameter, floatParameter, agent, data); activeID = -1; return; }
			if (ARFSStartAnimation != null) { ARFSStartAnimation (sender); activeID = -1; return; }
			if (ARFPStartAnimation != null) { ARFPStartAnimation (BehaveResult.Success); activeID = -1; return; }
			else break;
		case 3:
			if (ARFStop != null) { ARFStop (sender, stringParameter, floatParameter, agent, data); activeID = -1; return; }
			if (ARFSStop != null) { ARFSStop (sender); activeID = -1; return; }
			if (ARFPStop != null) { ARFPStop (BehaveResult.Success); activeID = -1; return; }
			else break;
		case 4:
			if (ARFWait != null) { ARFWait (sender, stringParameter, floatParameter, agent, data); activeID = -1; return; }
			if (ARFSWait != null) { ARFSWait (sender); activeID = -1; return; }
			if (ARFPWait != null) { ARFPWait (BehaveResult.Success); activeID = -1; return; }
			else break;
		case 9:
			if (ARFDieEffect != null) { ARFDieEffect (sender, stringParameter, floatParameter, agent, data); activeID = -1; return; }
			if (ARFSDieEffect != null) { ARFSDieEffect (sender); activeID = -1; return; }
			if (ARFPDieEffect != null) { ARFPDieEffect (BehaveResult.Success); activeID = -1; return; }
			else break;
		case 10:
			if (ARFNotifyDeath != null) { ARFNotifyDeath (sender, stringParameter, floatParameter, agent, data); activeID = -1; return; }
			if (ARFSNotifyDeath != null) { ARFSNotifyDeath (sender); activeID = -1; return; }
			if (ARFPNotifyDeath != null) { ARFPNotifyDeath (BehaveResult.Success); activeID = -1; return; }
			else break;
		case 11:
			if (ARFAdjustExperience != null) { ARFAdjustExperience (sender, stringParameter, floatParameter, agent, data); activeID = -1; return; }
			if (ARFSAdjustExperience != null) { ARFSAdjustExperience (sender); activeID = -1; return; }
			if (ARFPAdjustExperience != null) { ARFPAdjustExperience (BehaveResult.Success); activeID = -1; return; }
			else break;
		case 12:
			if (ARFDestroy != null) { ARFDestroy (sender, stringParameter, floatParameter, agent, data); activeID = -1; return; }
			if (ARFSDestroy != null) { ARFSDestroy (sender); activeID = -1; return; }
			if (ARFPDestroy != null) { ARFPDestroy (BehaveResult.Success); activeID = -1; return; }
			else break;
		// Case labels are not in numeric order (2 follows 12); a switch matches by value, so the
		// order changes nothing, but each ID may appear only once, since a duplicate label does
		// not compile.
		case 2:
			if (ARFWalkRandomDir != null) { ARFWalkRandomDir (sender, stringParameter, floatParameter, agent, data); activeID = -1; return; }
			if (ARFSWalkRandomDir != null) { ARFSWalkRandomDir (sender); activeID = -1; return; }
			if (ARFPWalkRandomDir != null) { ARFPWalkRandomDir (BehaveResult.Success); activeID = -1; return; }
			else break;
		case 13:
			if (ARFEnableBreath != null) { ARFEnableBreath (sender, stringParameter, floatParameter, agent, data); activeID = -1; return; }
			if (ARFSEnableBreath != null) { ARFSEnableBreath (sender); activeID = -1; return; }
			if (ARFPEnableBreath != null) { ARFPEnableBreath (BehaveResult.Success); activeID = -1; return; }
			else break;
		case 6:
			if (ARFSeekPlayer != null) { ARFSeekPlayer (sender, stringParameter, floatParameter, agent, data); activeID = -1; return; }
			if (ARFSSeekPlayer != null) { ARFSSeekPlayer (sender); activeID = -1; return; }
			if (ARFPSeekPlayer != null) { ARFPSeekPlayer (BehaveResult.Success); activeID = -1; return; }
			else break;
		case 7:
			if (ARFAttack != null) { ARFAttack (sender, stringParameter, floatParameter, agent, data); activeID = -1; return; }
			if (ARFSAttack != null) { ARFSAttack (sender); activeID = -1; return; }
			if (ARFPAttack != null) { ARFPAttack (BehaveResult.Success); activeID = -1; return; }
			else break;
		case 14:
			if (ARFFly != null) { ARFFly (sender, stringParameter, floatParameter, agent, data); activeID = -1; return; }
			if (ARFSFly != null) { ARFSFly (sender); activeID = -1; return; }
			if (ARFPFly != null) { ARFPFly (BehaveResult.Success); activeID = -1; return; }
			else break;
		case 15:
			if (ARFFlyRandomDir != null) { ARFFlyRandomDir (sender, stringParameter, floatParameter, agent, data); activeID = -1; return; }
			if (ARFSFlyRandomDir != null) { ARFSFlyRandomDir (sender); activeID = -1; return; }
			if (ARFPFlyRandomDir != null) { ARFPFlyRandomDir (BehaveResult.Success); activeID = -1; return; }
			else break;
		case 16:
			if (ARFStopFlying != null) { ARFStopFlying (sender, stringParameter, floatParameter, agent, data); activeID = -1; return; }
			if (ARFSStopFlying != null) { ARFSStopFlying (sender); activeID = -1; return; }
			if (ARFPStopFlying != null) { ARFPStopFlying (BehaveResult.Success); activeID = -1; return; }
			else break;
		#endregion
		#region Decorators
		// Decorator IDs use the same three-step chain as actions, reading the DRF… fields instead
		// of the ARF… ones. Action and decorator IDs share one switch, so no value can serve as
		// both.
		case 24:
			if (DRFIfNotFlying != null) { DRFIfNotFlying (sender, stringParameter, floatParameter, agent, data); activeID = -1; return; }
			if (DRFSIfNotFlying != null) { DRFSIfNotFlying (sender); activeID = -1; return; }
			if (DRFPIfNotFlying != null) { DRFPIfNotFlying (BehaveResult.Success); activeID = -1; return; }
			else break;
		case 25:
			if (DRFIfFlying != null) { DRFIfFlying (sender, stringParameter, floatParameter, agent, data); activeID = -1; return; }
			if (DRFSIfFlying != null) { DRFSIfFlying (sender); activeID = -1; return; }
			if (DRFPIfFlying != null) { DRFPIfFlying (BehaveResult.Success); activeID = -1; return; }
			else break;
		case 20:
			if (DRFDuration != null) { DRFDuration (sender, stringParameter, floatParameter, agent, data); activeID = -1; return; }
			if (DRFSDuration != null) { DRFSDuration (sender); activeID = -1; return; }
			if (DRFPDuration != null) { DRFPDuration (BehaveResult.Success); activeID = -1; return; }
			else break;
		case 19:
			if (DRFWhilePlayerNotInRange != null) { DRFWhilePlayerNotInRange (sender, stringParameter, floatParameter, agent, data); activeID = -1; return; }
			if (DRFSWhilePlayerNotInRange != null) { DRFSWhilePlayerNotInRange (sender); activeID = -1; return; }
			if (DRFPWhilePlayerNotInRange != null) { DRFPWhilePlayerNotInRange (BehaveResult.Success); activeID = -1; return; }
			else break;
		case 26:
			if (DRFIfPlayerInRange != null) { DRFIfPlayerInRange (sender, stringParameter, floatParameter, agent, data); activeID = -1; return; }
			if (DRFSIfPlayerInRange != null) { DRFSIfPlayerInRange (sender); activeID = -1; return; }
			if (DRFPIfPlayerInRange != null) { DRFPIfPlayerInRange (BehaveResult.Success); activeID = -1; return; }
			else break;
		case 27:
			if (DRFIfPlayerHigh != null) { DRFIfPlayerHigh (sender, stringParameter, floatParameter, agent, data); activeID = -1; return; }
			if (DRFSIfPlayerHigh != null) { DRFSIfPlayerHigh (sender); activeID = -1; return; }
			if (DRFPIfPlayerHigh != null) { DRFPIfPlayerHigh (BehaveResult.Success); activeID = -1; return; }
			else break;
		case 28:
			if (DRFIfGrounded != null) { DRFIfGrounded (sender, stringParameter, floatParameter, agent, data); activeID = -1; return; }
			if (DRFSIfGrounded != null) { DRFSIfGrounded (sender); activeID = -1; return; }
			if (DRFPIfGrounded != null) { DRFPIfGrounded (BehaveResult.Success); activeID = -1; return; }
			else break;
		case 18:
			if (DRFWhileAlive != null) { DRFWhileAlive (sender, stringParameter, floatParameter, agent, data); activeID = -1; return; }
			if (DRFSWhileAlive != null) { DRFSWhileAlive (sender); activeID = -1; return; }
			if (DRFPWhileAlive != null) { DRFPWhileAlive (BehaveResult.Success); activeID = -1; return; }
			else break;
		case 21:
			if (DRFWhilePlayerInRange != null) { DRFWhilePlayerInRange (sender, stringParameter, floatParameter, agent, data); activeID = -1; return; }
			if (DRFSWhilePlayerInRange != null) { DRFSWhilePlayerInRange (sender); activeID = -1; return; }
			if (DRFPWhilePlayerInRange != null) { DRFPWhilePlayerInRange (BehaveResult.Success); activeID = -1; return; }
			else break;
		// ID 29 is the last case. A new node ID needs a case here and in SetInitForward,
		// SetTickForward and SetResetForward; otherwise the setters log an error for it while this
		// method quietly falls back to agent.Reset.
		case 29:
			if (DRFIfRandom != null) { DRFIfRandom (sender, stringParameter, floatParameter, agent, data); activeID = -1; return; }
			if (DRFSIfRandom != null) { DRFSIfRandom (sender); activeID = -1; return; }
			if (DRFPIfRandom != null) { DRFPIfRandom (BehaveResult.Success); activeID = -1; return; }
			else break;
		#endregion
		}
		// Fallback for an ID with no case and for a listed ID whose three reset fields are all
		// null: the agent's own Reset handles it with sender, and activeID is cleared just as on
		// the forwarded paths. Example: ResetAgent(agent, 8, …) matches no case and comes straight
		// here.
		agent.Reset(sender); activeID = -1;
	}

	/// <summary>
	/// Stores the full-signature init delegate for an ID. Action IDs write AIF… fields and
	/// decorator IDs write DIF… fields. Storing a non-null delegate clears the short-form init
	/// field for the same ID, so at most one of the two stays set; passing null clears only this
	/// field and leaves a short-form delegate in place.
	/// </summary>
	public override void SetInitForward(int id, TickForward init)
	{
		switch (id)
		{
		#region Actions
		case 1:
			// Example: SetInitForward(1, someTick) sets AIFStartAnimation and nulls
			// AIFSStartAnimation; a later SetInitForward(1, (TickForward)null) then leaves both
			// null.
			AIFStartAnimation = init;
			if (init != null) AIFSStartAnimation = null;
			break;
		case 3:
			AIFStop = init;
			if (init != null) AIFSStop = null;
			break;
		case 4:
			AIFWait = init;
			if (init != null) AIFSWait = null;
			break;
		case 9:
			AIFDieEffect = init;
			if (init != null) AIFSDieEffect = null;
			break;
		case 10:
			AIFNotifyDeath = init;
			if (init != null) AIFSNotifyDeath = null;
			break;
		case 11:
			AIFAdjustExperience = init;
			if (init != null) AIFSAdjustExperience = null;
			break;
		case 12:
			AIFDestroy = init;
			if (init != null) AIFSDestroy = null;
			break;
		case 2:
			AIFWalkRandomDir = init;
			if (init != null) AIFSWalkRandomDir = null;
			break;
		case 13:
			AIFEnableBreath = init;
			if (init != null) AIFSEnableBreath = null;
			break;
		case 6:
			AIFSeekPlayer = init;
			if (init != null) AIFSSeekPlayer = null;
			break;
		case 7:
			AIFAttack = init;
			if (init != null) AIFSAttack = null;
			break;
		case 14:
			AIFFly = init;
			if (init != null) AIFSFly = null;
			break;
		case 15:
			AIFFlyRandomDir = init;
			if (init != null) AIFSFlyRandomDir = null;
			break;
		case 16:
			AIFStopFlying = init;
			if (init != null) AIFSStopFlying = null;
			break;
		#endregion
		#region Decorators
		case 24:
			DIFIfNotFlying = init;
			if (init != null) DIFSIfNotFlying = null;
			break;
		case 25:
			DIFIfFlying = init;
			if (init != null) DIFSIfFlying = null;
			break;
		case 20:
			DIFDuration = init;
			if (init != null) DIFSDuration = null;
			break;
		case 19:
			DIFWhilePlayerNotInRange = init;
			if (init != null) DIFSWhilePlayerNotInRange = null;
			break;
		case 26:
			DIFIfPlayerInRange = init;
			if (init != null) DIFSIfPlayerInRange = null;
			break;
		case 27:
			DIFIfPlayerHigh = init;
			if (init != null) DIFSIfPlayerHigh = null;
			break;
		case 28:
			DIFIfGrounded = init;
			if (init != null) DIFSIfGrounded = null;
			break;
		case 18:
			DIFWhileAlive = init;
			if (init != null) DIFSWhileAlive = null;
			break;
		case 21:
			DIFWhilePlayerInRange = init;
			if (init != null) DIFSWhilePlayerInRange = null;
			break;
		case 29:
			DIFIfRandom = init;
			if (init != null) DIFSIfRandom = null;
			break;
		#endregion
		// An ID without a case is stored nowhere. The error text carries the ID plus the results
		// of BLBehaviourLibraryPrehistoric.IsAction and IsDecorator for it, and the method returns
		// with no field changed.
		default:
			Resources.LogError(string.Concat("Unable to register init forward for ID ", id, " - IsAction: ", BLBehaviourLibraryPrehistoric.IsAction(id), ", IsDecorator: ", BLBehaviourLibraryPrehistoric.IsDecorator(id), "."));
			break;
		}
	}

	/// <summary>
	/// Stores the full-signature tick delegate for an ID. Unlike the init setter, a non-null tick
	/// clears two sibling fields, the ATFS…/ATFP… or DTFS…/DTFP… pair, so the full form displaces
	/// both other shapes at once. Null clears only the full field, and the other two keep whatever
	/// they held.
	/// </summary>
	public override void SetTickForward(int id, TickForward tick)
	{
		switch (id)
		{
		#region Actions
		case 1:
			ATFStartAnimation = tick;
			if (tick != null) ATFSStartAnimation = null;
			if (tick != null) ATFPStartAnimation = null;
			break;
		case 3:
			ATFStop = tick;
			if (tick != null) ATFSStop = null;
			if (tick != null) ATFPStop = null;
			break;
		case 4:
			ATFWait = tick;
			if (tick != null) ATFSWait = null;
			if (tick != null) ATFPWait = null;
			break;
		case 9:
			ATFDieEffect = tick;
			if (tick != null) ATFSDieEffect = null;
			if (tick != null) ATFPDieEffect = null;
			break;
		case 10:
			ATFNotifyDeath = tick;
			if (tick != null) ATFSNotifyDeath = null;
			if (tick != null) ATFPNotifyDeath = null;
			break;
		case 11:
			ATFAdjustExperience = tick;
			if (tick != null) ATFSAdjustExperience = null;
			if (tick != null) ATFPAdjustExperience = null;
			break;
		case 12:
			ATFDestroy = tick;
			if (tick != null) ATFSDestroy = null;
			if (tick != null) ATFPDestroy = null;
			break;
		case 2:
			ATFWalkRandomDir = tick;
			if (tick != null) ATFSWalkRandomDir = null;
			if (tick != null) ATFPWalkRandomDir = null;
			break;
		case 13:
			ATFEnableBreath = tick;
			if (tick != null) ATFSEnableBreath = null;
			if (tick != null) ATFPEnableBreath = null;
			break;
		case 6:
			ATFSeekPlayer = tick;
			if (tick != null) ATFSSeekPlayer = null;
			if (tick != null) ATFPSeekPlayer = null;
			break;
		case 7:
			// Example: SetTickForward(7, t) with t non-null leaves ATFAttack equal to t and both
			// ATFSAttack and ATFPAttack null; SetTickForward(7, null) afterwards sets only
			// ATFAttack to null.
			ATFAttack = tick;
			if (tick != null) ATFSAttack = null;
			if (tick != null) ATFPAttack = null;
			break;
		case 14:
			ATFFly = tick;
			if (tick != null) ATFSFly = null;
			if (tick != null) ATFPFly = null;
			break;
		case 15:
			ATFFlyRandomDir = tick;
			if (tick != null) ATFSFlyRandomDir = null;
			if (tick != null) ATFPFlyRandomDir = null;
			break;
		case 16:
			ATFStopFlying = tick;
			if (tick != null) ATFSStopFlying = null;
			if (tick != null) ATFPStopFlying = null;
			break;
		#endregion
		#region Decorators
		case 24:
			DTFIfNotFlying = tick;
			if (tick != null) DTFSIfNotFlying = null;
			if (tick != null) DTFPIfNotFlying = null;
			break;
		case 25:
			DTFIfFlying = tick;
			if (tick != null) DTFSIfFlying = null;
			if (tick != null) DTFPIfFlying = null;
			break;
		case 20:
			DTFDuration = tick;
			if (tick != null) DTFSDuration = null;
			if (tick != null) DTFPDuration = null;
			break;
		case 19:
			DTFWhilePlayerNotInRange = tick;
			if (tick != null) DTFSWhilePlayerNotInRange = null;
			if (tick != null) DTFPWhilePlayerNotInRange = null;
			break;
		case 26:
			DTFIfPlayerInRange = tick;
			if (tick != null) DTFSIfPlayerInRange = null;
			if (tick != null) DTFPIfPlayerInRange = null;
			break;
		case 27:
			DTFIfPlayerHigh = tick;
			if (tick != null) DTFSIfPlayerHigh = null;
			if (tick != null) DTFPIfPlayerHigh = null;
			break;
		case 28:
			DTFIfGrounded = tick;
			if (tick != null) DTFSIfGrounded = null;
			if (tick != null) DTFPIfGrounded = null;
			break;
		case 18:
			DTFWhileAlive = tick;
			if (tick != null) DTFSWhileAlive = null;
			if (tick != null) DTFPWhileAlive = null;
			break;
		case 21:
			DTFWhilePlayerInRange = tick;
			if (tick != null) DTFSWhilePlayerInRange = null;
			if (tick != null) DTFPWhilePlayerInRange = null;
			break;
		// Decorator tick delegates go to DTF… fields, which are separate from the action ATF…
		// fields written above.
		case 29:
			DTFIfRandom = tick;
			if (tick != null) DTFSIfRandom = null;
			if (tick != null) DTFPIfRandom = null;
			break;
		#endregion
		default:
			Resources.LogError(string.Concat("Unable to register tick forward for ID ", id, " - IsAction: ", BLBehaviourLibraryPrehistoric.IsAction(id), ", IsDecorator: ", BLBehaviourLibraryPrehistoric.IsDecorator(id), "."));
			break;
		}
	}

	/// <summary>
	/// Stores the full-signature reset delegate that ResetAgent checks first. A non-null value
	/// nulls the matching ARFS…/ARFP… or DRFS…/DRFP… fields, so ResetAgent will call this delegate
	/// with all of its arguments. Passing null clears only the full field: if either other field is
	/// still set, ResetAgent moves on to it, and if both are null it falls back to agent.Reset.
	/// </summary>
	public override void SetResetForward(int id, ResetForward reset)
	{
		switch (id)
		{
		#region Actions
		case 1:
			// Example: after SetResetForward(1, r) with r non-null, ResetAgent for ID 1 calls
			// r(sender, stringParameter, floatParameter, agent, data) and never reaches
			// agent.Reset.
			ARFStartAnimation = reset;
			if (reset != null) ARFSStartAnimation = null;
			if (reset != null) ARFPStartAnimation = null;
			break;
		case 3:
			ARFStop = reset;
			if (reset != null) ARFSStop = null;
			if (reset != null) ARFPStop = null;
			break;
		case 4:
			ARFWait = reset;
			if (reset != null) ARFSWait = null;
			if (reset != null) ARFPWait = null;
			break;
		case 9:
			ARFDieEffect = reset;
			if (reset != null) ARFSDieEffect = null;
			if (reset != null) ARFPDieEffect = null;
			break;
		case 10:
			ARFNotifyDeath = reset;
			if (reset != null) ARFSNotifyDeath = null;
			if (reset != null) ARFPNotifyDeath = null;
			break;
		case 11:
			ARFAdjustExperience = reset;
			if (reset != null) ARFSAdjustExperience = null;
			if (reset != null) ARFPAdjustExperience = null;
			break;
		case 12:
			ARFDestroy = reset;
			if (reset != null) ARFSDestroy = null;
			if (reset != null) ARFPDestroy = null;
			break;
		case 2:
			ARFWalkRandomDir = reset;
			if (reset != null) ARFSWalkRandomDir = null;
			if (reset != null) ARFPWalkRandomDir = null;
			break;
		case 13:
			ARFEnableBreath = reset;
			if (reset != null) ARFSEnableBreath = null;
			if (reset != null) ARFPEnableBreath = null;
			break;
		case 6:
			ARFSeekPlayer = reset;
			if (reset != null) ARFSSeekPlayer = null;
			if (reset != null) ARFPSeekPlayer = null;
			break;
		case 7:
			ARFAttack = reset;
			if (reset != null) ARFSAttack = null;
			if (reset != null) ARFPAttack = null;
			break;
		case 14:
			ARFFly = reset;
			if (reset != null) ARFSFly = null;
			if (reset != null) ARFPFly = null;
			break;
		case 15:
			ARFFlyRandomDir = reset;
			if (reset != null) ARFSFlyRandomDir = null;
			if (reset != null) ARFPFlyRandomDir = null;
			break;
		case 16:
			ARFStopFlying = reset;
			if (reset != null) ARFSStopFlying = null;
			if (reset != null) ARFPStopFlying = null;
			break;
		#endregion
		#region Decorators
		case 24:
			DRFIfNotFlying = reset;
			if (reset != null) DRFSIfNotFlying = null;
			if (reset != null) DRFPIfNotFlying = null;
			break;
		case 25:
			DRFIfFlying = reset;
			if (reset != null) DRFSIfFlying = null;
			if (reset != null) DRFPIfFlying = null;
			break;
		case 20:
			DRFDuration = reset;
			if (reset != null) DRFSDuration = null;
			if (reset != null) DRFPDuration = null;
			break;
		case 19:
			DRFWhilePlayerNotInRange = reset;
			if (reset != null) DRFSWhilePlayerNotInRange = null;
			if (reset != null) DRFPWhilePlayerNotInRange = null;
			break;
		case 26:
			DRFIfPlayerInRange = reset;
			if (reset != null) DRFSIfPlayerInRange = null;
			if (reset != null) DRFPIfPlayerInRange = null;
			break;
		case 27:
			DRFIfPlayerHigh = reset;
			if (reset != null) DRFSIfPlayerHigh = null;
			if (reset != null) DRFPIfPlayerHigh = null;
			break;
		case 28:
			DRFIfGrounded = reset;
			if (reset != null) DRFSIfGrounded = null;
			if (reset != null) DRFPIfGrounded = null;
			break;
		case 18:
			DRFWhileAlive = reset;
			if (reset != null) DRFSWhileAlive = null;
			if (reset != null) DRFPWhileAlive = null;
			break;
		case 21:
			DRFWhilePlayerInRange = reset;
			if (reset != null) DRFSWhilePlayerInRange = null;
			if (reset != null) DRFPWhilePlayerInRange = null;
			break;
		case 29:
			DRFIfRandom = reset;
			if (reset != null) DRFSIfRandom = null;
			if (reset != null) DRFPIfRandom = null;
			break;
		#endregion
		// Same handling as the other setters: nothing is stored and one error is logged.
		default:
			Resources.LogError(string.Concat("Unable to register reset forward for ID ", id, " - IsAction: ", BLBehaviourLibraryPrehistoric.IsAction(id), ", IsDecorator: ", BLBehaviourLibraryPrehistoric.IsDecorator(id), "."));
			break;
		}
	}

#pragma warning disable 1591
	/// <summary>
	/// Short-form counterpart of the first SetInitForward. It writes the AIFS…/DIFS… field and,
	/// when the value is non-null, clears the full-form init field, so whichever overload runs last
	/// with a non-null delegate wins. The overload is chosen by the static type of the argument, so
	/// a bare null literal is ambiguous between the two and needs a cast.
	/// </summary>
	public override void SetInitForward(int id, TickForwardShort init)
	{
		switch (id)
		{
		#region Actions
		case 1:
			// Example: SetInitForward(1, full) then SetInitForward(1, shortForm) leaves
			// AIFSStartAnimation set and AIFStartAnimation null; in the reverse order the full one
			// survives and the short one is null.
			AIFSStartAnimation = init;
			if (init != null) AIFStartAnimation = null;
			break;
		case 3:
			AIFSStop = init;
			if (init != null) AIFStop = null;
			break;
		case 4:
			AIFSWait = init;
			if (init != null) AIFWait = null;
			break;
		case 9:
			AIFSDieEffect = init;
			if (init != null) AIFDieEffect = null;
			break;
		case 10:
			AIFSNotifyDeath = init;
			if (init != null) AIFNotifyDeath = null;
			break;
		case 11:
			AIFSAdjustExperience = init;
			if (init != null) AIFAdjustExperience = null;
			break;
		case 12:
			AIFSDestroy = init;
			if (init != null) AIFDestroy = null;
			break;
		case 2:
			AIFSWalkRandomDir = init;
			if (init != null) AIFWalkRandomDir = null;
			break;
		case 13:
			AIFSEnableBreath = init;
			if (init != null) AIFEnableBreath = null;
			break;
		case 6:
			AIFSSeekPlayer = init;
			if (init != null) AIFSeekPlayer = null;
			break;
		case 7:
			AIFSAttack = init;
			if (init != null) AIFAttack = null;
			break;
		case 14:
			AIFSFly = init;
			if (init != null) AIFFly = null;
			break;
		case 15:
			AIFSFlyRandomDir = init;
			if (init != null) AIFFlyRandomDir = null;
			break;
		case 16:
			AIFSStopFlying = init;
			if (init != null) AIFStopFlying = null;
			break;
		#endregion
		#region Decorators
		case 24:
			DIFSIfNotFlying = init;
			if (init != null) DIFIfNotFlying = null;
			break;
		case 25:
			DIFSIfFlying = init;
			if (init != null) DIFIfFlying = null;
			break;
		case 20:
			DIFSDuration = init;
			if (init != null) DIFDuration = null;
			break;
		case 19:
			DIFSWhilePlayerNotInRange = init;
			if (init != null) DIFWhilePlayerNotInRange = null;
			break;
		case 26:
			DIFSIfPlayerInRange = init;
			if (init != null) DIFIfPlayerInRange = null;
			break;
		case 27:
			DIFSIfPlayerHigh = init;
			if (init != null) DIFIfPlayerHigh = null;
			break;
		case 28:
			DIFSIfGrounded = init;
			if (init != null) DIFIfGrounded = null;
			break;
		case 18:
			DIFSWhileAlive = init;
			if (init != null) DIFWhileAlive = null;
			break;
		case 21:
			DIFSWhilePlayerInRange = init;
			if (init != null) DIFWhilePlayerInRange = null;
			break;
		// Last decorator case. A new ID needs a case in this overload and in the full-form one, or
		// registering it through the overload that lacks the case only logs an error.
		case 29:
			DIFSIfRandom = init;
			if (init != null) DIFIfRandom = null;
			break;
		#endregion
		// The message matches the full-form init setter's text, so the log alone does not show
		// which init overload rejected the ID.
		default:
			Resources.LogError(string.Concat("Unable to register init forward for ID ", id, " - IsAction: ", BLBehaviourLibraryPrehistoric.IsAction(id), ", IsDecorator: ", BLBehaviourLibraryPrehistoric.IsDecorator(id), "."));
			break;
		}
	}
#pragma warning restore 1591
}
