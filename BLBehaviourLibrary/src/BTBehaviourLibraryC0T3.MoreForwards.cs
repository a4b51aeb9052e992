public partial class BTBehaviourLibraryC0T3 : Behave.Runtime.Tree
{
	/// <summary>
	/// Stores per-node callback delegates on the tree, with each node id mapped by a switch to its
	/// own set of fields. Each node has three mutually exclusive slots per callback kind: a plain
	/// field, an S-prefixed field and a P-prefixed field. A SetResetForward or SetTickForward
	/// overload fills the slot that matches its delegate type. When the delegate is non-null, it
	/// also nulls the node's other two slots of the same kind, so a later registration replaces an
	/// earlier one of another type. This overload fills the S-prefixed reset slot from a
	/// ResetForwardShort. Ids with no case are not stored; they are logged as errors instead.
	/// </summary>
	public override void SetResetForward(
		int id,
		Behave.Runtime.ResetForwardShort reset)
	{
		// Ids 1 to 12 map to the ARF* fields and ids 15 to 20 map to the DRF* fields. Ids 13, 14
		// and any value outside 1 to 20 reach the default branch.
		switch (id)
		{
			// Every case follows the same three-step shape: assign the matching slot, then clear
			// the two sibling slots only if the new delegate is non-null.
			case 1:
				this.ARFSStartAnimation = reset;
				// The null checks mean SetResetForward(1, null) clears only ARFSStartAnimation and
				// leaves ARFStartAnimation and ARFPStartAnimation untouched, so an earlier plain
				// or property registration still stands.
				if (reset != null) {this.ARFStartAnimation = null;}
				if (reset != null) {this.ARFPStartAnimation = null;}
			break;
			case 2:
				this.ARFSWalkRandomDir = reset;
				if (reset != null) {this.ARFWalkRandomDir = null;}
				if (reset != null) {this.ARFPWalkRandomDir = null;}
			break;
			case 3:
				this.ARFSWait = reset;
				if (reset != null) {this.ARFWait = null;}
				if (reset != null) {this.ARFPWait = null;}
			break;
			case 4:
				this.ARFSStop = reset;
				if (reset != null) {this.ARFStop = null;}
				if (reset != null) {this.ARFPStop = null;}
			break;
			case 5:
				this.ARFSRandomRotate = reset;
				if (reset != null) {this.ARFRandomRotate = null;}
				if (reset != null) {this.ARFPRandomRotate = null;}
			break;
			case 6:
				this.ARFSSeekPlayer = reset;
				// The plain slot for this id is ARFSeekPlayer, and its short slot is
				// ARFSSeekPlayer. The names differ only by the inserted S, so take care when
				// editing this case.
				if (reset != null) {this.ARFSeekPlayer = null;}
				if (reset != null) {this.ARFPSeekPlayer = null;}
			break;
			case 7:
				this.ARFSAttack = reset;
				if (reset != null) {this.ARFAttack = null;}
				if (reset != null) {this.ARFPAttack = null;}
			break;
			case 8:
				this.ARFSEvadePlayer = reset;
				if (reset != null) {this.ARFEvadePlayer = null;}
				if (reset != null) {this.ARFPEvadePlayer = null;}
			break;
			case 9:
				this.ARFSDestroy = reset;
				if (reset != null) {this.ARFDestroy = null;}
				if (reset != null) {this.ARFPDestroy = null;}
			break;
			case 10:
				this.ARFSNotifyDeath = reset;
				if (reset != null) {this.ARFNotifyDeath = null;}
				if (reset != null) {this.ARFPNotifyDeath = null;}
			break;
			case 11:
				this.ARFSAdjustExperience = reset;
				if (reset != null) {this.ARFAdjustExperience = null;}
				if (reset != null) {this.ARFPAdjustExperience = null;}
			break;
			case 12:
				this.ARFSDieEffect = reset;
				if (reset != null) {this.ARFDieEffect = null;}
				if (reset != null) {this.ARFPDieEffect = null;}
			break;
			// The numbering jumps from 12 to 15 here. Cases 15 to 20 write the DRF* family rather
			// than ARF*, following the same three-slot pattern.
			case 15:
				this.DRFSDuration = reset;
				if (reset != null) {this.DRFDuration = null;}
				if (reset != null) {this.DRFPDuration = null;}
			break;
			case 16:
				this.DRFSWhileAlive = reset;
				if (reset != null) {this.DRFWhileAlive = null;}
				if (reset != null) {this.DRFPWhileAlive = null;}
			break;
			case 17:
				this.DRFSWhilePlayerNotInRange = reset;
				if (reset != null) {this.DRFWhilePlayerNotInRange = null;}
				if (reset != null) {this.DRFPWhilePlayerNotInRange = null;}
			break;
			case 18:
				this.DRFSWhilePlayerInRange = reset;
				if (reset != null) {this.DRFWhilePlayerInRange = null;}
				if (reset != null) {this.DRFPWhilePlayerInRange = null;}
			break;
			case 19:
				this.DRFSWhileHealth = reset;
				if (reset != null) {this.DRFWhileHealth = null;}
				if (reset != null) {this.DRFPWhileHealth = null;}
			break;
			case 20:
				this.DRFSWhileNotHealth = reset;
				if (reset != null) {this.DRFWhileNotHealth = null;}
				if (reset != null) {this.DRFPWhileNotHealth = null;}
			break;
			
			// Reached for any unhandled id, including 13 and 14. No field is changed, so the call
			// leaves all previous registrations as they were.
			default:
				// The message includes the results of BLBehaviourLibrary.IsAction and IsDecorator
				// for the id, which helps explain why it was rejected. Logging goes through
				// Behave.Runtime.Resources.LogError, and no exception is thrown.
				Behave.Runtime.Resources.LogError("Unable to register reset forward for ID " + id + " - IsAction: " + BLBehaviourLibrary.IsAction(id) + ", IsDecorator: " + BLBehaviourLibrary.IsDecorator(id) + ".");
			break;
		}
	}

	/// <summary>
	/// Registers a TickForwardProperty delegate into the P-prefixed tick slot for the node id. It
	/// uses the same id-to-field mapping as the reset overloads, but writes the ATF* and DTF*
	/// fields.
	/// </summary>
	public override void SetTickForward(
		int id,
		Behave.Runtime.TickForwardProperty tick)
	{
		switch (id)
		{
			// For example, SetTickForward(7, t) with a non-null t leaves ATFPAttack equal to t and
			// sets ATFAttack and ATFSAttack to null. As a result, only the property form remains
			// registered for that node.
			case 1:
				this.ATFPStartAnimation = tick;
				// Clearing is conditional on tick being non-null, so passing null unregisters only
				// the property slot and never wipes a plain or short tick registered earlier.
				if (tick != null) {this.ATFStartAnimation = null;}
				if (tick != null) {this.ATFSStartAnimation = null;}
			break;
			case 2:
				this.ATFPWalkRandomDir = tick;
				if (tick != null) {this.ATFWalkRandomDir = null;}
				if (tick != null) {this.ATFSWalkRandomDir = null;}
			break;
			case 3:
				this.ATFPWait = tick;
				if (tick != null) {this.ATFWait = null;}
				if (tick != null) {this.ATFSWait = null;}
			break;
			case 4:
				this.ATFPStop = tick;
				if (tick != null) {this.ATFStop = null;}
				if (tick != null) {this.ATFSStop = null;}
			break;
			case 5:
				this.ATFPRandomRotate = tick;
				if (tick != null) {this.ATFRandomRotate = null;}
				if (tick != null) {this.ATFSRandomRotate = null;}
			break;
			case 6:
				this.ATFPSeekPlayer = tick;
				// Here the plain slot is ATFSeekPlayer and the short slot is ATFSSeekPlayer, which
				// differ by a single letter.
				if (tick != null) {this.ATFSeekPlayer = null;}
				if (tick != null) {this.ATFSSeekPlayer = null;}
			break;
			case 7:
				this.ATFPAttack = tick;
				if (tick != null) {this.ATFAttack = null;}
				if (tick != null) {this.ATFSAttack = null;}
			break;
			case 8:
				this.ATFPEvadePlayer = tick;
				if (tick != null) {this.ATFEvadePlayer = null;}
				if (tick != null) {this.ATFSEvadePlayer = null;}
			break;
			case 9:
				this.ATFPDestroy = tick;
				if (tick != null) {this.ATFDestroy = null;}
				if (tick != null) {this.ATFSDestroy = null;}
			break;
			case 10:
				this.ATFPNotifyDeath = tick;
				if (tick != null) {this.ATFNotifyDeath = null;}
				if (tick != null) {this.ATFSNotifyDeath = null;}
			break;
			case 11:
				this.ATFPAdjustExperience = tick;
				if (tick != null) {this.ATFAdjustExperience = null;}
				if (tick != null) {this.ATFSAdjustExperience = null;}
			break;
			case 12:
				this.ATFPDieEffect = tick;
				if (tick != null) {this.ATFDieEffect = null;}
				if (tick != null) {this.ATFSDieEffect = null;}
			break;
			// Ids 15 to 20 write the DTF* fields. They keep the same rule of one non-null tick
			// delegate per node after a non-null registration.
			case 15:
				this.DTFPDuration = tick;
				if (tick != null) {this.DTFDuration = null;}
				if (tick != null) {this.DTFSDuration = null;}
			break;
			case 16:
				this.DTFPWhileAlive = tick;
				if (tick != null) {this.DTFWhileAlive = null;}
				if (tick != null) {this.DTFSWhileAlive = null;}
			break;
			case 17:
				this.DTFPWhilePlayerNotInRange = tick;
				if (tick != null) {this.DTFWhilePlayerNotInRange = null;}
				if (tick != null) {this.DTFSWhilePlayerNotInRange = null;}
			break;
			case 18:
				this.DTFPWhilePlayerInRange = tick;
				if (tick != null) {this.DTFWhilePlayerInRange = null;}
				if (tick != null) {this.DTFSWhilePlayerInRange = null;}
			break;
			case 19:
				this.DTFPWhileHealth = tick;
				if (tick != null) {this.DTFWhileHealth = null;}
				if (tick != null) {this.DTFSWhileHealth = null;}
			break;
			case 20:
				this.DTFPWhileNotHealth = tick;
				if (tick != null) {this.DTFWhileNotHealth = null;}
				if (tick != null) {this.DTFSWhileNotHealth = null;}
			break;
			
			// Unknown ids are reported and otherwise ignored. The error text says tick forward so
			// it can be told apart from the reset overloads' message.
			default:
				Behave.Runtime.Resources.LogError("Unable to register tick forward for ID " + id + " - IsAction: " + BLBehaviourLibrary.IsAction(id) + ", IsDecorator: " + BLBehaviourLibrary.IsDecorator(id) + ".");
			break;
		}
	}

	/// <summary>
	/// Registers a ResetForwardProperty delegate into the P-prefixed reset slot. It mirrors the
	/// ResetForwardShort overload, and the two overloads clear each other's slot when given a
	/// non-null delegate.
	/// </summary>
	public override void SetResetForward(
		int id,
		Behave.Runtime.ResetForwardProperty reset)
	{
		switch (id)
		{
			// Calling the short overload and then this one for the same id leaves only the
			// property delegate set, because this case nulls ARFSStartAnimation. Reversing the
			// order leaves only the short delegate.
			case 1:
				this.ARFPStartAnimation = reset;
				if (reset != null) {this.ARFStartAnimation = null;}
				if (reset != null) {this.ARFSStartAnimation = null;}
			break;
			case 2:
				this.ARFPWalkRandomDir = reset;
				if (reset != null) {this.ARFWalkRandomDir = null;}
				if (reset != null) {this.ARFSWalkRandomDir = null;}
			break;
			case 3:
				this.ARFPWait = reset;
				if (reset != null) {this.ARFWait = null;}
				if (reset != null) {this.ARFSWait = null;}
			break;
			case 4:
				this.ARFPStop = reset;
				if (reset != null) {this.ARFStop = null;}
				if (reset != null) {this.ARFSStop = null;}
			break;
			case 5:
				this.ARFPRandomRotate = reset;
				if (reset != null) {this.ARFRandomRotate = null;}
				if (reset != null) {this.ARFSRandomRotate = null;}
			break;
			case 6:
				this.ARFPSeekPlayer = reset;
				// As in the short overload, ARFSeekPlayer is the plain slot for this id, while
				// ARFSSeekPlayer is the short slot.
				if (reset != null) {this.ARFSeekPlayer = null;}
				if (reset != null) {this.ARFSSeekPlayer = null;}
			break;
			case 7:
				this.ARFPAttack = reset;
				if (reset != null) {this.ARFAttack = null;}
				if (reset != null) {this.ARFSAttack = null;}
			break;
			case 8:
				this.ARFPEvadePlayer = reset;
				if (reset != null) {this.ARFEvadePlayer = null;}
				if (reset != null) {this.ARFSEvadePlayer = null;}
			break;
			case 9:
				this.ARFPDestroy = reset;
				if (reset != null) {this.ARFDestroy = null;}
				if (reset != null) {this.ARFSDestroy = null;}
			break;
			case 10:
				this.ARFPNotifyDeath = reset;
				if (reset != null) {this.ARFNotifyDeath = null;}
				if (reset != null) {this.ARFSNotifyDeath = null;}
			break;
			case 11:
				this.ARFPAdjustExperience = reset;
				if (reset != null) {this.ARFAdjustExperience = null;}
				if (reset != null) {this.ARFSAdjustExperience = null;}
			break;
			case 12:
				this.ARFPDieEffect = reset;
				if (reset != null) {this.ARFDieEffect = null;}
				if (reset != null) {this.ARFSDieEffect = null;}
			break;
			// Ids 15 to 20 map to the DRFP* fields. Ids 13 and 14 again have no case, so
			// registrations for them fall to the default branch.
			case 15:
				this.DRFPDuration = reset;
				if (reset != null) {this.DRFDuration = null;}
				if (reset != null) {this.DRFSDuration = null;}
			break;
			case 16:
				this.DRFPWhileAlive = reset;
				if (reset != null) {this.DRFWhileAlive = null;}
				if (reset != null) {this.DRFSWhileAlive = null;}
			break;
			case 17:
				this.DRFPWhilePlayerNotInRange = reset;
				if (reset != null) {this.DRFWhilePlayerNotInRange = null;}
				if (reset != null) {this.DRFSWhilePlayerNotInRange = null;}
			break;
			case 18:
				this.DRFPWhilePlayerInRange = reset;
				if (reset != null) {this.DRFWhilePlayerInRange = null;}
				if (reset != null) {this.DRFSWhilePlayerInRange = null;}
			break;
			case 19:
				this.DRFPWhileHealth = reset;
				if (reset != null) {this.DRFWhileHealth = null;}
				if (reset != null) {this.DRFSWhileHealth = null;}
			break;
			case 20:
				this.DRFPWhileNotHealth = reset;
				if (reset != null) {this.DRFWhileNotHealth = null;}
				if (reset != null) {this.DRFSWhileNotHealth = null;}
			break;
			
			// This branch produces the same message text as the short reset overload, so the log
			// does not show which of the two reset overloads was called.
			default:
				Behave.Runtime.Resources.LogError("Unable to register reset forward for ID " + id + " - IsAction: " + BLBehaviourLibrary.IsAction(id) + ", IsDecorator: " + BLBehaviourLibrary.IsDecorator(id) + ".");
			break;
		}
	}

}
