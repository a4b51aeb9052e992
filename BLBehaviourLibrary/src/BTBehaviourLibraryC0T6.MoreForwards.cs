/*
 * Stores forwarded callbacks on this tree for each action and decorator ID it handles. Each node
 * keeps its tick and reset delegates in three slots: a plain one, a "Short" one (S in the field
 * name) and a "Property" one (P). The four overrides cover tick and reset forwards, each in a
 * Short and a Property flavour, and C# overload resolution on the delegate type picks the method.
 * A non-null registration empties the other two slots of the same node and kind, so that node then
 * holds only the new delegate for ticks or for resets. A null argument clears only its own slot,
 * and IDs with no case are logged and ignored.
 */
using Behave.Runtime;

public partial class BTBehaviourLibraryC0T6 : global::Behave.Runtime.Tree {

	/// <summary>
	/// Registers a TickForwardShort for the node identified by id, writing the ATFS field for
	/// actions or the DTFS field for decorators. Example: SetTickForward(BLWait.Id, someShortTick)
	/// leaves ATFSWait holding it and sets ATFWait and ATFPWait to null.
	/// </summary>
	public override void SetTickForward(int id, TickForwardShort tick) {
		// Case labels are the library's Id constants, which a switch requires to be compile-time
		// constants. A new node type needs its own case here and in the three sibling methods, or
		// its registration falls through to the error branch.
		switch (id)
		{
			case BLStartAnimation.Id:
				// The slot is written even when tick is null, so a null call unregisters the Short
				// delegate without touching the plain or Property slots.
				ATFSStartAnimation = tick;
				// Competing slots are cleared only on non-null input, so the last non-null
				// registration wins for this node. The two guards test the same condition and
				// could run in either order.
				if(tick != null) ATFStartAnimation = null;
				if(tick != null) ATFPStartAnimation = null;
				break;
			case BLWalkRandomDir.Id:
				ATFSWalkRandomDir = tick;
				if(tick != null) ATFWalkRandomDir = null;
				if(tick != null) ATFPWalkRandomDir = null;
				break;
			case BLWait.Id:
				ATFSWait = tick;
				if(tick != null) ATFWait = null;
				if(tick != null) ATFPWait = null;
				break;
			case BLStop.Id:
				ATFSStop = tick;
				if(tick != null) ATFStop = null;
				if(tick != null) ATFPStop = null;
				break;
			case BLRandomRotate.Id:
				ATFSRandomRotate = tick;
				if(tick != null) ATFRandomRotate = null;
				if(tick != null) ATFPRandomRotate = null;
				break;
			case BLSeekPlayer.Id:
				ATFSSeekPlayer = tick;
				if(tick != null) ATFSeekPlayer = null;
				if(tick != null) ATFPSeekPlayer = null;
				break;
			case BLAttack.Id:
				ATFSAttack = tick;
				if(tick != null) ATFAttack = null;
				if(tick != null) ATFPAttack = null;
				break;
			case BLEvadePlayer.Id:
				ATFSEvadePlayer = tick;
				if(tick != null) ATFEvadePlayer = null;
				if(tick != null) ATFPEvadePlayer = null;
				break;
			case BLDestroy.Id:
				ATFSDestroy = tick;
				if(tick != null) ATFDestroy = null;
				if(tick != null) ATFPDestroy = null;
				break;
			case BLNotifyDeath.Id:
				ATFSNotifyDeath = tick;
				if(tick != null) ATFNotifyDeath = null;
				if(tick != null) ATFPNotifyDeath = null;
				break;
			case BLAdjustExperience.Id:
				ATFSAdjustExperience = tick;
				if(tick != null) ATFAdjustExperience = null;
				if(tick != null) ATFPAdjustExperience = null;
				break;
			case BLDieEffect.Id:
				ATFSDieEffect = tick;
				if(tick != null) ATFDieEffect = null;
				if(tick != null) ATFPDieEffect = null;
				break;
			case BLSendMessage.Id:
				ATFSSendMessage = tick;
				if(tick != null) ATFSendMessage = null;
				if(tick != null) ATFPSendMessage = null;
				break;
			// From here on the IDs are decorators, so the fields use the D prefix (DTFS, DTF,
			// DTFP) instead of the A prefix used for actions. The clearing rule is identical.
			case BLDuration.Id:
				DTFSDuration = tick;
				if(tick != null) DTFDuration = null;
				if(tick != null) DTFPDuration = null;
				break;
			case BLWhileAlive.Id:
				DTFSWhileAlive = tick;
				if(tick != null) DTFWhileAlive = null;
				if(tick != null) DTFPWhileAlive = null;
				break;
			case BLWhilePlayerNotInRange.Id:
				DTFSWhilePlayerNotInRange = tick;
				if(tick != null) DTFWhilePlayerNotInRange = null;
				if(tick != null) DTFPWhilePlayerNotInRange = null;
				break;
			case BLWhilePlayerInRange.Id:
				DTFSWhilePlayerInRange = tick;
				if(tick != null) DTFWhilePlayerInRange = null;
				if(tick != null) DTFPWhilePlayerInRange = null;
				break;
			case BLWhileHealth.Id:
				DTFSWhileHealth = tick;
				if(tick != null) DTFWhileHealth = null;
				if(tick != null) DTFPWhileHealth = null;
				break;
			case BLWhileNotHealth.Id:
				DTFSWhileNotHealth = tick;
				if(tick != null) DTFWhileNotHealth = null;
				if(tick != null) DTFPWhileNotHealth = null;
				break;
			case BLWhileNotHit.Id:
				DTFSWhileNotHit = tick;
				if(tick != null) DTFWhileNotHit = null;
				if(tick != null) DTFPWhileNotHit = null;
				break;
			// Reached for any id with no case above. Nothing is stored, and all existing slots
			// stay as they were.
			default:
				// The message includes both classification results so a log reader can tell
				// whether the id is an action, a decorator or neither, which separates an invalid
				// id from a known kind of node that has no case in this switch.
				Resources.LogError("Unable to register tick forward for ID " + id + " - IsAction: " + BLBehaviourLibrary.IsAction(id) + ", IsDecorator: " + BLBehaviourLibrary.IsDecorator(id) + ".");
				break;
		}
	}
	
	/// <summary>
	/// Same scheme for resets: stores a ResetForwardShort in the ARFS or DRFS field for the node. A
	/// non-null value nulls that node's plain (ARF/DRF) and Property (ARFP/DRFP) reset slots. Tick
	/// slots are untouched, so a node may use a Short tick together with a Property reset.
	/// </summary>
	public override void SetResetForward(int id, ResetForwardShort reset) {
		switch (id)
		{
			case BLStartAnimation.Id:
				// As with ticks, a null reset empties only this slot.
				ARFSStartAnimation = reset;
				if(reset != null) ARFStartAnimation = null;
				if(reset != null) ARFPStartAnimation = null;
				break;
			case BLWalkRandomDir.Id:
				ARFSWalkRandomDir = reset;
				if(reset != null) ARFWalkRandomDir = null;
				if(reset != null) ARFPWalkRandomDir = null;
				break;
			case BLWait.Id:
				ARFSWait = reset;
				if(reset != null) ARFWait = null;
				if(reset != null) ARFPWait = null;
				break;
			case BLStop.Id:
				ARFSStop = reset;
				if(reset != null) ARFStop = null;
				if(reset != null) ARFPStop = null;
				break;
			case BLRandomRotate.Id:
				ARFSRandomRotate = reset;
				if(reset != null) ARFRandomRotate = null;
				if(reset != null) ARFPRandomRotate = null;
				break;
			case BLSeekPlayer.Id:
				ARFSSeekPlayer = reset;
				if(reset != null) ARFSeekPlayer = null;
				if(reset != null) ARFPSeekPlayer = null;
				break;
			case BLAttack.Id:
				ARFSAttack = reset;
				if(reset != null) ARFAttack = null;
				if(reset != null) ARFPAttack = null;
				break;
			case BLEvadePlayer.Id:
				ARFSEvadePlayer = reset;
				if(reset != null) ARFEvadePlayer = null;
				if(reset != null) ARFPEvadePlayer = null;
				break;
			case BLDestroy.Id:
				ARFSDestroy = reset;
				if(reset != null) ARFDestroy = null;
				if(reset != null) ARFPDestroy = null;
				break;
			case BLNotifyDeath.Id:
				ARFSNotifyDeath = reset;
				if(reset != null) ARFNotifyDeath = null;
				if(reset != null) ARFPNotifyDeath = null;
				break;
			case BLAdjustExperience.Id:
				ARFSAdjustExperience = reset;
				if(reset != null) ARFAdjustExperience = null;
				if(reset != null) ARFPAdjustExperience = null;
				break;
			case BLDieEffect.Id:
				ARFSDieEffect = reset;
				if(reset != null) ARFDieEffect = null;
				if(reset != null) ARFPDieEffect = null;
				break;
			case BLSendMessage.Id:
				ARFSSendMessage = reset;
				if(reset != null) ARFSendMessage = null;
				if(reset != null) ARFPSendMessage = null;
				break;
			// Decorator reset slots use the DRF prefix family.
			case BLDuration.Id:
				DRFSDuration = reset;
				if(reset != null) DRFDuration = null;
				if(reset != null) DRFPDuration = null;
				break;
			case BLWhileAlive.Id:
				DRFSWhileAlive = reset;
				if(reset != null) DRFWhileAlive = null;
				if(reset != null) DRFPWhileAlive = null;
				break;
			case BLWhilePlayerNotInRange.Id:
				DRFSWhilePlayerNotInRange = reset;
				if(reset != null) DRFWhilePlayerNotInRange = null;
				if(reset != null) DRFPWhilePlayerNotInRange = null;
				break;
			case BLWhilePlayerInRange.Id:
				DRFSWhilePlayerInRange = reset;
				if(reset != null) DRFWhilePlayerInRange = null;
				if(reset != null) DRFPWhilePlayerInRange = null;
				break;
			case BLWhileHealth.Id:
				DRFSWhileHealth = reset;
				if(reset != null) DRFWhileHealth = null;
				if(reset != null) DRFPWhileHealth = null;
				break;
			case BLWhileNotHealth.Id:
				DRFSWhileNotHealth = reset;
				if(reset != null) DRFWhileNotHealth = null;
				if(reset != null) DRFPWhileNotHealth = null;
				break;
			case BLWhileNotHit.Id:
				DRFSWhileNotHit = reset;
				if(reset != null) DRFWhileNotHit = null;
				if(reset != null) DRFPWhileNotHit = null;
				break;
			// Unknown ids are logged with the same diagnostics as tick registration; the message
			// differs only in the word "reset".
			default:
				Resources.LogError("Unable to register reset forward for ID " + id + " - IsAction: " + BLBehaviourLibrary.IsAction(id) + ", IsDecorator: " + BLBehaviourLibrary.IsDecorator(id) + ".");
				break;
		}
	}

	/// <summary>
	/// This overload takes a TickForwardProperty. It writes the ATFP or DTFP field and, when the
	/// delegate is non-null, clears the plain and Short tick slots of that node. Calling it after
	/// the Short overload for the same id replaces the Short delegate, and vice versa. A literal
	/// null argument is ambiguous between the two overloads in C#, so a clearing call needs a typed
	/// null or a cast.
	/// </summary>
	public override void SetTickForward(int id, TickForwardProperty tick) {
		switch (id)
		{
			case BLStartAnimation.Id:
				// Here the Property slot is the one written. The fields are separate, so mutual
				// exclusion with the Short slot exists only through the two clearing lines below.
				ATFPStartAnimation = tick;
				if(tick != null) ATFStartAnimation = null;
				if(tick != null) ATFSStartAnimation = null;
				break;
			case BLWalkRandomDir.Id:
				ATFPWalkRandomDir = tick;
				if(tick != null) ATFWalkRandomDir = null;
				if(tick != null) ATFSWalkRandomDir = null;
				break;
			case BLWait.Id:
				ATFPWait = tick;
				if(tick != null) ATFWait = null;
				if(tick != null) ATFSWait = null;
				break;
			case BLStop.Id:
				ATFPStop = tick;
				if(tick != null) ATFStop = null;
				if(tick != null) ATFSStop = null;
				break;
			case BLRandomRotate.Id:
				ATFPRandomRotate = tick;
				if(tick != null) ATFRandomRotate = null;
				if(tick != null) ATFSRandomRotate = null;
				break;
			case BLSeekPlayer.Id:
				ATFPSeekPlayer = tick;
				if(tick != null) ATFSeekPlayer = null;
				if(tick != null) ATFSSeekPlayer = null;
				break;
			case BLAttack.Id:
				ATFPAttack = tick;
				if(tick != null) ATFAttack = null;
				if(tick != null) ATFSAttack = null;
				break;
			case BLEvadePlayer.Id:
				ATFPEvadePlayer = tick;
				if(tick != null) ATFEvadePlayer = null;
				if(tick != null) ATFSEvadePlayer = null;
				break;
			case BLDestroy.Id:
				ATFPDestroy = tick;
				if(tick != null) ATFDestroy = null;
				if(tick != null) ATFSDestroy = null;
				break;
			case BLNotifyDeath.Id:
				ATFPNotifyDeath = tick;
				if(tick != null) ATFNotifyDeath = null;
				if(tick != null) ATFSNotifyDeath = null;
				break;
			case BLAdjustExperience.Id:
				ATFPAdjustExperience = tick;
				if(tick != null) ATFAdjustExperience = null;
				if(tick != null) ATFSAdjustExperience = null;
				break;
			case BLDieEffect.Id:
				ATFPDieEffect = tick;
				if(tick != null) ATFDieEffect = null;
				if(tick != null) ATFSDieEffect = null;
				break;
			case BLSendMessage.Id:
				ATFPSendMessage = tick;
				if(tick != null) ATFSendMessage = null;
				if(tick != null) ATFSSendMessage = null;
				break;
			// Decorator cases mirror the action cases, with DTFP as the written slot.
			case BLDuration.Id:
				DTFPDuration = tick;
				if(tick != null) DTFDuration = null;
				if(tick != null) DTFSDuration = null;
				break;
			case BLWhileAlive.Id:
				DTFPWhileAlive = tick;
				if(tick != null) DTFWhileAlive = null;
				if(tick != null) DTFSWhileAlive = null;
				break;
			case BLWhilePlayerNotInRange.Id:
				DTFPWhilePlayerNotInRange = tick;
				if(tick != null) DTFWhilePlayerNotInRange = null;
				if(tick != null) DTFSWhilePlayerNotInRange = null;
				break;
			case BLWhilePlayerInRange.Id:
				DTFPWhilePlayerInRange = tick;
				if(tick != null) DTFWhilePlayerInRange = null;
				if(tick != null) DTFSWhilePlayerInRange = null;
				break;
			case BLWhileHealth.Id:
				DTFPWhileHealth = tick;
				if(tick != null) DTFWhileHealth = null;
				if(tick != null) DTFSWhileHealth = null;
				break;
			case BLWhileNotHealth.Id:
				DTFPWhileNotHealth = tick;
				if(tick != null) DTFWhileNotHealth = null;
				if(tick != null) DTFSWhileNotHealth = null;
				break;
			case BLWhileNotHit.Id:
				DTFPWhileNotHit = tick;
				if(tick != null) DTFWhileNotHit = null;
				if(tick != null) DTFSWhileNotHit = null;
				break;
			// This log text is the same as in the Short tick overload, so the message alone does
			// not say which delegate type was being registered.
			default:
				Resources.LogError("Unable to register tick forward for ID " + id + " - IsAction: " + BLBehaviourLibrary.IsAction(id) + ", IsDecorator: " + BLBehaviourLibrary.IsDecorator(id) + ".");
				break;
		}
	}
	
	/// <summary>
	/// Property reset registration writes ARFP or DRFP and, on non-null input, nulls the plain and
	/// Short reset slots for the node. It completes the four combinations of tick or reset with
	/// Short or Property.
	/// </summary>
	public override void SetResetForward(int id, ResetForwardProperty reset) {
		switch (id)
		{
			case BLStartAnimation.Id:
				// A later non-null call to the Short reset overload for this id would null this
				// field again.
				ARFPStartAnimation = reset;
				if(reset != null) ARFStartAnimation = null;
				if(reset != null) ARFSStartAnimation = null;
				break;
			case BLWalkRandomDir.Id:
				ARFPWalkRandomDir = reset;
				if(reset != null) ARFWalkRandomDir = null;
				if(reset != null) ARFSWalkRandomDir = null;
				break;
			case BLWait.Id:
				ARFPWait = reset;
				if(reset != null) ARFWait = null;
				if(reset != null) ARFSWait = null;
				break;
			case BLStop.Id:
				ARFPStop = reset;
				if(reset != null) ARFStop = null;
				if(reset != null) ARFSStop = null;
				break;
			case BLRandomRotate.Id:
				ARFPRandomRotate = reset;
				if(reset != null) ARFRandomRotate = null;
				if(reset != null) ARFSRandomRotate = null;
				break;
			case BLSeekPlayer.Id:
				ARFPSeekPlayer = reset;
				if(reset != null) ARFSeekPlayer = null;
				if(reset != null) ARFSSeekPlayer = null;
				break;
			case BLAttack.Id:
				ARFPAttack = reset;
				if(reset != null) ARFAttack = null;
				if(reset != null) ARFSAttack = null;
				break;
			case BLEvadePlayer.Id:
				ARFPEvadePlayer = reset;
				if(reset != null) ARFEvadePlayer = null;
				if(reset != null) ARFSEvadePlayer = null;
				break;
			case BLDestroy.Id:
				ARFPDestroy = reset;
				if(reset != null) ARFDestroy = null;
				if(reset != null) ARFSDestroy = null;
				break;
			case BLNotifyDeath.Id:
				ARFPNotifyDeath = reset;
				if(reset != null) ARFNotifyDeath = null;
				if(reset != null) ARFSNotifyDeath = null;
				break;
			case BLAdjustExperience.Id:
				ARFPAdjustExperience = reset;
				if(reset != null) ARFAdjustExperience = null;
				if(reset != null) ARFSAdjustExperience = null;
				break;
			case BLDieEffect.Id:
				ARFPDieEffect = reset;
				if(reset != null) ARFDieEffect = null;
				if(reset != null) ARFSDieEffect = null;
				break;
			case BLSendMessage.Id:
				ARFPSendMessage = reset;
				if(reset != null) ARFSendMessage = null;
				if(reset != null) ARFSSendMessage = null;
				break;
			// For decorator resets, DRFP is written, and DRF and DRFS are cleared on non-null
			// input.
			case BLDuration.Id:
				DRFPDuration = reset;
				if(reset != null) DRFDuration = null;
				if(reset != null) DRFSDuration = null;
				break;
			case BLWhileAlive.Id:
				DRFPWhileAlive = reset;
				if(reset != null) DRFWhileAlive = null;
				if(reset != null) DRFSWhileAlive = null;
				break;
			case BLWhilePlayerNotInRange.Id:
				DRFPWhilePlayerNotInRange = reset;
				if(reset != null) DRFWhilePlayerNotInRange = null;
				if(reset != null) DRFSWhilePlayerNotInRange = null;
				break;
			case BLWhilePlayerInRange.Id:
				DRFPWhilePlayerInRange = reset;
				if(reset != null) DRFWhilePlayerInRange = null;
				if(reset != null) DRFSWhilePlayerInRange = null;
				break;
			case BLWhileHealth.Id:
				DRFPWhileHealth = reset;
				if(reset != null) DRFWhileHealth = null;
				if(reset != null) DRFSWhileHealth = null;
				break;
			case BLWhileNotHealth.Id:
				DRFPWhileNotHealth = reset;
				if(reset != null) DRFWhileNotHealth = null;
				if(reset != null) DRFSWhileNotHealth = null;
				break;
			case BLWhileNotHit.Id:
				DRFPWhileNotHit = reset;
				if(reset != null) DRFWhileNotHit = null;
				if(reset != null) DRFSWhileNotHit = null;
				break;
			// As in the other three methods, an unmatched id changes no field; only the log entry
			// records the failed registration.
			default:
				Resources.LogError("Unable to register reset forward for ID " + id + " - IsAction: " + BLBehaviourLibrary.IsAction(id) + ", IsDecorator: " + BLBehaviourLibrary.IsDecorator(id) + ".");
				break;
		}
	}
}
