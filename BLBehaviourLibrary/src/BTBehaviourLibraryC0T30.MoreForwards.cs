/*
 * Registers the delegates a behaviour tree calls to reset or tick its action and decorator nodes,
 * keyed by integer id. Each node has three slots per forward kind: one unsuffixed, one with S
 * after the prefix for the short delegate type, and one with P for the property delegate type.
 * Storing a non-null delegate in one slot nulls the other two of that node and kind, so a node
 * registered only through these setters has at most one active slot. Ids 1 to 12 map to A-prefixed
 * action fields and 15 to 20 to D-prefixed decorator fields; every other id only logs an error.
 */
using Behave.Runtime;

public partial class BTBehaviourLibraryC0T30 : Tree
{
	/// <summary>
	/// Stores a ResetForwardShort in the S reset slot for the node with this id. Passing null
	/// clears just that slot and leaves the unsuffixed and P slots as they were, so a null call
	/// never moves a node onto another delegate type.
	/// </summary>
	public override void SetResetForward(int id, ResetForwardShort reset)
	{
		switch (id)
		{
			// For example SetResetForward(1, r) leaves ARFSStartAnimation holding r and both
			// ARFStartAnimation and ARFPStartAnimation null; the two clears are skipped when r is
			// null.
			case 1:
				ARFSStartAnimation = reset;
				if (reset != null) ARFStartAnimation = null;
				if (reset != null) ARFPStartAnimation = null;
			break;
			case 2:
				ARFSWalkRandomDir = reset;
				if (reset != null) ARFWalkRandomDir = null;
				if (reset != null) ARFPWalkRandomDir = null;
			break;
			case 3:
				ARFSWait = reset;
				if (reset != null) ARFWait = null;
				if (reset != null) ARFPWait = null;
			break;
			case 4:
				ARFSStop = reset;
				if (reset != null) ARFStop = null;
				if (reset != null) ARFPStop = null;
			break;
			case 5:
				ARFSRandomRotate = reset;
				if (reset != null) ARFRandomRotate = null;
				if (reset != null) ARFPRandomRotate = null;
			break;
			case 6:
				// ARFSeekPlayer is the unsuffixed slot for SeekPlayer despite its leading S, and
				// ARFSSeekPlayer is the short one; the same naming holds in the other two setters.
				ARFSSeekPlayer = reset;
				if (reset != null) ARFSeekPlayer = null;
				if (reset != null) ARFPSeekPlayer = null;
			break;
			case 7:
				ARFSAttack = reset;
				if (reset != null) ARFAttack = null;
				if (reset != null) ARFPAttack = null;
			break;
			case 8:
				ARFSEvadePlayer = reset;
				if (reset != null) ARFEvadePlayer = null;
				if (reset != null) ARFPEvadePlayer = null;
			break;
			case 9:
				ARFSDestroy = reset;
				if (reset != null) ARFDestroy = null;
				if (reset != null) ARFPDestroy = null;
			break;
			case 10:
				ARFSNotifyDeath = reset;
				if (reset != null) ARFNotifyDeath = null;
				if (reset != null) ARFPNotifyDeath = null;
			break;
			case 11:
				ARFSAdjustExperience = reset;
				if (reset != null) ARFAdjustExperience = null;
				if (reset != null) ARFPAdjustExperience = null;
			break;
			case 12:
				ARFSDieEffect = reset;
				if (reset != null) ARFDieEffect = null;
				if (reset != null) ARFPDieEffect = null;
			break;
			// Ids 13 and 14 have no case, so they fall to default along with anything below 1 or
			// above 20; decorator slots use the DRF prefix in place of ARF.
			case 15:
				DRFSDuration = reset;
				if (reset != null) DRFDuration = null;
				if (reset != null) DRFPDuration = null;
			break;
			case 16:
				DRFSWhileAlive = reset;
				if (reset != null) DRFWhileAlive = null;
				if (reset != null) DRFPWhileAlive = null;
			break;
			case 17:
				DRFSWhilePlayerNotInRange = reset;
				if (reset != null) DRFWhilePlayerNotInRange = null;
				if (reset != null) DRFPWhilePlayerNotInRange = null;
			break;
			case 18:
				DRFSWhilePlayerInRange = reset;
				if (reset != null) DRFWhilePlayerInRange = null;
				if (reset != null) DRFPWhilePlayerInRange = null;
			break;
			case 19:
				DRFSWhileHealth = reset;
				if (reset != null) DRFWhileHealth = null;
				if (reset != null) DRFPWhileHealth = null;
			break;
			case 20:
				DRFSWhileNotHealth = reset;
				if (reset != null) DRFWhileNotHealth = null;
				if (reset != null) DRFPWhileNotHealth = null;
			break;
			default:
				// Nothing is assigned for an unknown id; the message carries the id and what
				// BLBehaviourLibrary.IsAction and IsDecorator report for it, so a log reader can
				// see how the library classifies the id.
				Behave.Runtime.Resources.LogError("Unable to register reset forward for ID " + id + " - IsAction: " + BLBehaviourLibrary.IsAction(id) + ", IsDecorator: " + BLBehaviourLibrary.IsDecorator(id) + ".");
			break;
		}
	}

	/// <summary>
	/// Same pattern as the reset setters, for tick delegates of the property type: the P tick slot
	/// takes the delegate and, when it is non-null, the unsuffixed and S tick slots of that node
	/// are cleared.
	/// </summary>
	public override void SetTickForward(int id, TickForwardProperty tick)
	{
		switch (id)
		{
			case 1:
				// A later non-null call for the same id replaces ATFPStartAnimation outright; the
				// earlier delegate is not kept or chained.
				ATFPStartAnimation = tick;
				if (tick != null) ATFStartAnimation = null;
				if (tick != null) ATFSStartAnimation = null;
			break;
			case 2:
				ATFPWalkRandomDir = tick;
				if (tick != null) ATFWalkRandomDir = null;
				if (tick != null) ATFSWalkRandomDir = null;
			break;
			case 3:
				ATFPWait = tick;
				if (tick != null) ATFWait = null;
				if (tick != null) ATFSWait = null;
			break;
			case 4:
				ATFPStop = tick;
				if (tick != null) ATFStop = null;
				if (tick != null) ATFSStop = null;
			break;
			case 5:
				ATFPRandomRotate = tick;
				if (tick != null) ATFRandomRotate = null;
				if (tick != null) ATFSRandomRotate = null;
			break;
			case 6:
				ATFPSeekPlayer = tick;
				if (tick != null) ATFSeekPlayer = null;
				if (tick != null) ATFSSeekPlayer = null;
			break;
			case 7:
				ATFPAttack = tick;
				if (tick != null) ATFAttack = null;
				if (tick != null) ATFSAttack = null;
			break;
			case 8:
				ATFPEvadePlayer = tick;
				if (tick != null) ATFEvadePlayer = null;
				if (tick != null) ATFSEvadePlayer = null;
			break;
			case 9:
				ATFPDestroy = tick;
				if (tick != null) ATFDestroy = null;
				if (tick != null) ATFSDestroy = null;
			break;
			case 10:
				ATFPNotifyDeath = tick;
				if (tick != null) ATFNotifyDeath = null;
				if (tick != null) ATFSNotifyDeath = null;
			break;
			case 11:
				ATFPAdjustExperience = tick;
				if (tick != null) ATFAdjustExperience = null;
				if (tick != null) ATFSAdjustExperience = null;
			break;
			case 12:
				ATFPDieEffect = tick;
				if (tick != null) ATFDieEffect = null;
				if (tick != null) ATFSDieEffect = null;
			break;
			// Decorator tick slots use the DTF prefix; ids 15 to 20 match the ones the reset
			// setters accept.
			case 15:
				DTFPDuration = tick;
				if (tick != null) DTFDuration = null;
				if (tick != null) DTFSDuration = null;
			break;
			case 16:
				DTFPWhileAlive = tick;
				if (tick != null) DTFWhileAlive = null;
				if (tick != null) DTFSWhileAlive = null;
			break;
			case 17:
				DTFPWhilePlayerNotInRange = tick;
				if (tick != null) DTFWhilePlayerNotInRange = null;
				if (tick != null) DTFSWhilePlayerNotInRange = null;
			break;
			case 18:
				DTFPWhilePlayerInRange = tick;
				if (tick != null) DTFWhilePlayerInRange = null;
				if (tick != null) DTFSWhilePlayerInRange = null;
			break;
			case 19:
				DTFPWhileHealth = tick;
				if (tick != null) DTFWhileHealth = null;
				if (tick != null) DTFSWhileHealth = null;
			break;
			case 20:
				DTFPWhileNotHealth = tick;
				if (tick != null) DTFWhileNotHealth = null;
				if (tick != null) DTFSWhileNotHealth = null;
			break;
			// Logs the same message shape as the reset setters, but naming a tick forward.
			default:
				Behave.Runtime.Resources.LogError("Unable to register tick forward for ID " + id + " - IsAction: " + BLBehaviourLibrary.IsAction(id) + ", IsDecorator: " + BLBehaviourLibrary.IsDecorator(id) + ".");
			break;
		}
	}

	/// <summary>
	/// Overload chosen when the caller passes a ResetForwardProperty; it writes the P reset slot
	/// and, for a non-null delegate, clears the unsuffixed and S reset slots, mirroring the short
	/// overload above. Because both overloads clear each other's slot, whichever non-null
	/// registration comes last for an id is the only one of those slots left set.
	/// </summary>
	public override void SetResetForward(int id, ResetForwardProperty reset)
	{
		switch (id)
		{
			case 1:
				ARFPStartAnimation = reset;
				if (reset != null) ARFStartAnimation = null;
				if (reset != null) ARFSStartAnimation = null;
			break;
			case 2:
				ARFPWalkRandomDir = reset;
				if (reset != null) ARFWalkRandomDir = null;
				if (reset != null) ARFSWalkRandomDir = null;
			break;
			case 3:
				ARFPWait = reset;
				if (reset != null) ARFWait = null;
				if (reset != null) ARFSWait = null;
			break;
			case 4:
				ARFPStop = reset;
				if (reset != null) ARFStop = null;
				if (reset != null) ARFSStop = null;
			break;
			case 5:
				ARFPRandomRotate = reset;
				if (reset != null) ARFRandomRotate = null;
				if (reset != null) ARFSRandomRotate = null;
			break;
			case 6:
				ARFPSeekPlayer = reset;
				if (reset != null) ARFSeekPlayer = null;
				if (reset != null) ARFSSeekPlayer = null;
			break;
			case 7:
				ARFPAttack = reset;
				if (reset != null) ARFAttack = null;
				if (reset != null) ARFSAttack = null;
			break;
			case 8:
				ARFPEvadePlayer = reset;
				if (reset != null) ARFEvadePlayer = null;
				if (reset != null) ARFSEvadePlayer = null;
			break;
			case 9:
				ARFPDestroy = reset;
				if (reset != null) ARFDestroy = null;
				if (reset != null) ARFSDestroy = null;
			break;
			case 10:
				ARFPNotifyDeath = reset;
				if (reset != null) ARFNotifyDeath = null;
				if (reset != null) ARFSNotifyDeath = null;
			break;
			case 11:
				ARFPAdjustExperience = reset;
				if (reset != null) ARFAdjustExperience = null;
				if (reset != null) ARFSAdjustExperience = null;
			break;
			case 12:
				ARFPDieEffect = reset;
				if (reset != null) ARFDieEffect = null;
				if (reset != null) ARFSDieEffect = null;
			break;
			// Example: SetResetForward(15, p) with p non-null sets DRFPDuration to p and nulls
			// DRFDuration and DRFSDuration; a later call passing a null ResetForwardProperty for
			// id 15 clears only DRFPDuration, leaving all three null.
			case 15:
				DRFPDuration = reset;
				if (reset != null) DRFDuration = null;
				if (reset != null) DRFSDuration = null;
			break;
			case 16:
				DRFPWhileAlive = reset;
				if (reset != null) DRFWhileAlive = null;
				if (reset != null) DRFSWhileAlive = null;
			break;
			case 17:
				DRFPWhilePlayerNotInRange = reset;
				if (reset != null) DRFWhilePlayerNotInRange = null;
				if (reset != null) DRFSWhilePlayerNotInRange = null;
			break;
			case 18:
				DRFPWhilePlayerInRange = reset;
				if (reset != null) DRFWhilePlayerInRange = null;
				if (reset != null) DRFSWhilePlayerInRange = null;
			break;
			case 19:
				DRFPWhileHealth = reset;
				if (reset != null) DRFWhileHealth = null;
				if (reset != null) DRFSWhileHealth = null;
			break;
			case 20:
				DRFPWhileNotHealth = reset;
				if (reset != null) DRFWhileNotHealth = null;
				if (reset != null) DRFSWhileNotHealth = null;
			break;
			// As in the other setters, no slot changes for an id without a case.
			default:
				Behave.Runtime.Resources.LogError("Unable to register reset forward for ID " + id + " - IsAction: " + BLBehaviourLibrary.IsAction(id) + ", IsDecorator: " + BLBehaviourLibrary.IsDecorator(id) + ".");
			break;
		}
	}

}
