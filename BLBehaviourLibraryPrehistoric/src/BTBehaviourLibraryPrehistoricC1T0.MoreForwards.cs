/*
 * Registers delegates on a behaviour tree by numeric node ID, overriding four Tree methods: tick
 * and reset, each in a TickForwardShort/ResetForwardShort form and a
 * TickForwardProperty/ResetForwardProperty form. For each ID and each kind (tick or reset) there
 * are three fields: a plain one (such as ATFStop), an S one filled by the short overloads, and a P
 * one filled by the property overloads. Storing a non-null delegate in one of these fields sets
 * the other two to null. All four methods accept the same 24 IDs. Any other ID stores nothing and
 * is reported through Resources.LogError.
 */
using Behave.Runtime;

public partial class BTBehaviourLibraryPrehistoricC1T0 : Tree
{
	/// <summary>
	/// This is the short-form tick overload. For example, SetTickForward(7, t) stores t in
	/// ATFSAttack and nulls ATFAttack and ATFPAttack. A later SetTickForward(7, p) with a
	/// TickForwardProperty stores p in ATFPAttack and nulls ATFSAttack, which leaves only p set for
	/// ID 7.
	/// </summary>
	public override void SetTickForward(int id, TickForwardShort tick)
	{
		// The switch matches case labels by value, so their unsorted order (2 after 12, 6 after
		// 13) changes nothing. IDs 1 to 16 map to A-prefixed fields, and IDs 18 to 29 map to
		// D-prefixed fields.
		switch (id)
		{
			// Because of the null checks, passing null only clears this field. ATFSStartAnimation
			// becomes null, but ATFStartAnimation and ATFPStartAnimation keep their values, so
			// clearing one form never removes a delegate stored in another form.
			case 1: ATFSStartAnimation = tick; if (tick != null) ATFStartAnimation = null; if (tick != null) ATFPStartAnimation = null; break;
			case 3: ATFSStop = tick; if (tick != null) ATFStop = null; if (tick != null) ATFPStop = null; break;
			case 4: ATFSWait = tick; if (tick != null) ATFWait = null; if (tick != null) ATFPWait = null; break;
			case 9: ATFSDieEffect = tick; if (tick != null) ATFDieEffect = null; if (tick != null) ATFPDieEffect = null; break;
			case 10: ATFSNotifyDeath = tick; if (tick != null) ATFNotifyDeath = null; if (tick != null) ATFPNotifyDeath = null; break;
			case 11: ATFSAdjustExperience = tick; if (tick != null) ATFAdjustExperience = null; if (tick != null) ATFPAdjustExperience = null; break;
			case 12: ATFSDestroy = tick; if (tick != null) ATFDestroy = null; if (tick != null) ATFPDestroy = null; break;
			case 2: ATFSWalkRandomDir = tick; if (tick != null) ATFWalkRandomDir = null; if (tick != null) ATFPWalkRandomDir = null; break;
			case 13: ATFSEnableBreath = tick; if (tick != null) ATFEnableBreath = null; if (tick != null) ATFPEnableBreath = null; break;
			case 6: ATFSSeekPlayer = tick; if (tick != null) ATFSeekPlayer = null; if (tick != null) ATFPSeekPlayer = null; break;
			case 7: ATFSAttack = tick; if (tick != null) ATFAttack = null; if (tick != null) ATFPAttack = null; break;
			case 14: ATFSFly = tick; if (tick != null) ATFFly = null; if (tick != null) ATFPFly = null; break;
			case 15: ATFSFlyRandomDir = tick; if (tick != null) ATFFlyRandomDir = null; if (tick != null) ATFPFlyRandomDir = null; break;
			case 16: ATFSStopFlying = tick; if (tick != null) ATFStopFlying = null; if (tick != null) ATFPStopFlying = null; break;
			// The D-prefixed fields follow the same three-field rule as the A-prefixed ones above.
			// Each case still sets only the tick fields of its ID.
			case 24: DTFSIfNotFlying = tick; if (tick != null) DTFIfNotFlying = null; if (tick != null) DTFPIfNotFlying = null; break;
			case 25: DTFSIfFlying = tick; if (tick != null) DTFIfFlying = null; if (tick != null) DTFPIfFlying = null; break;
			case 20: DTFSDuration = tick; if (tick != null) DTFDuration = null; if (tick != null) DTFPDuration = null; break;
			case 19: DTFSWhilePlayerNotInRange = tick; if (tick != null) DTFWhilePlayerNotInRange = null; if (tick != null) DTFPWhilePlayerNotInRange = null; break;
			case 26: DTFSIfPlayerInRange = tick; if (tick != null) DTFIfPlayerInRange = null; if (tick != null) DTFPIfPlayerInRange = null; break;
			case 27: DTFSIfPlayerHigh = tick; if (tick != null) DTFIfPlayerHigh = null; if (tick != null) DTFPIfPlayerHigh = null; break;
			case 28: DTFSIfGrounded = tick; if (tick != null) DTFIfGrounded = null; if (tick != null) DTFPIfGrounded = null; break;
			case 18: DTFSWhileAlive = tick; if (tick != null) DTFWhileAlive = null; if (tick != null) DTFPWhileAlive = null; break;
			case 21: DTFSWhilePlayerInRange = tick; if (tick != null) DTFWhilePlayerInRange = null; if (tick != null) DTFPWhilePlayerInRange = null; break;
			case 29: DTFSIfRandom = tick; if (tick != null) DTFIfRandom = null; if (tick != null) DTFPIfRandom = null; break;
			// IDs with no case, such as 0, 5, 8, 17, 22, 23, negatives or anything above 29, end
			// here. The delegate is dropped and no field is touched. The message also reports what
			// BLBehaviourLibraryPrehistoric.IsAction and IsDecorator return for the ID. No
			// exception is thrown, so the caller carries on.
			default: Resources.LogError("Unable to register tick forward for ID " + id + " - IsAction: " + BLBehaviourLibraryPrehistoric.IsAction(id) + ", IsDecorator: " + BLBehaviourLibraryPrehistoric.IsDecorator(id) + "."); break;
		}
	}
	/// <summary>
	/// This is the short-form reset overload. It uses the same ID table as the tick overloads and
	/// applies the same clearing rule to the ARFS and DRFS fields, with the plain ARF/DRF and the
	/// ARFP/DRFP fields as the other two. Tick and reset fields are separate, so setting a reset
	/// for an ID never changes its tick fields.
	/// </summary>
	public override void SetResetForward(int id, ResetForwardShort reset)
	{
		switch (id)
		{
			// For example, SetResetForward(1, r) sets ARFSStartAnimation to r and nulls
			// ARFStartAnimation and ARFPStartAnimation. A following SetResetForward(1, null) sets
			// only ARFSStartAnimation to null, so ID 1 then has no reset delegate in any of its
			// three fields.
			case 1: ARFSStartAnimation = reset; if (reset != null) ARFStartAnimation = null; if (reset != null) ARFPStartAnimation = null; break;
			case 3: ARFSStop = reset; if (reset != null) ARFStop = null; if (reset != null) ARFPStop = null; break;
			case 4: ARFSWait = reset; if (reset != null) ARFWait = null; if (reset != null) ARFPWait = null; break;
			case 9: ARFSDieEffect = reset; if (reset != null) ARFDieEffect = null; if (reset != null) ARFPDieEffect = null; break;
			case 10: ARFSNotifyDeath = reset; if (reset != null) ARFNotifyDeath = null; if (reset != null) ARFPNotifyDeath = null; break;
			case 11: ARFSAdjustExperience = reset; if (reset != null) ARFAdjustExperience = null; if (reset != null) ARFPAdjustExperience = null; break;
			case 12: ARFSDestroy = reset; if (reset != null) ARFDestroy = null; if (reset != null) ARFPDestroy = null; break;
			case 2: ARFSWalkRandomDir = reset; if (reset != null) ARFWalkRandomDir = null; if (reset != null) ARFPWalkRandomDir = null; break;
			case 13: ARFSEnableBreath = reset; if (reset != null) ARFEnableBreath = null; if (reset != null) ARFPEnableBreath = null; break;
			case 6: ARFSSeekPlayer = reset; if (reset != null) ARFSeekPlayer = null; if (reset != null) ARFPSeekPlayer = null; break;
			case 7: ARFSAttack = reset; if (reset != null) ARFAttack = null; if (reset != null) ARFPAttack = null; break;
			case 14: ARFSFly = reset; if (reset != null) ARFFly = null; if (reset != null) ARFPFly = null; break;
			case 15: ARFSFlyRandomDir = reset; if (reset != null) ARFFlyRandomDir = null; if (reset != null) ARFPFlyRandomDir = null; break;
			case 16: ARFSStopFlying = reset; if (reset != null) ARFStopFlying = null; if (reset != null) ARFPStopFlying = null; break;
			case 24: DRFSIfNotFlying = reset; if (reset != null) DRFIfNotFlying = null; if (reset != null) DRFPIfNotFlying = null; break;
			case 25: DRFSIfFlying = reset; if (reset != null) DRFIfFlying = null; if (reset != null) DRFPIfFlying = null; break;
			case 20: DRFSDuration = reset; if (reset != null) DRFDuration = null; if (reset != null) DRFPDuration = null; break;
			case 19: DRFSWhilePlayerNotInRange = reset; if (reset != null) DRFWhilePlayerNotInRange = null; if (reset != null) DRFPWhilePlayerNotInRange = null; break;
			case 26: DRFSIfPlayerInRange = reset; if (reset != null) DRFIfPlayerInRange = null; if (reset != null) DRFPIfPlayerInRange = null; break;
			case 27: DRFSIfPlayerHigh = reset; if (reset != null) DRFIfPlayerHigh = null; if (reset != null) DRFPIfPlayerHigh = null; break;
			case 28: DRFSIfGrounded = reset; if (reset != null) DRFIfGrounded = null; if (reset != null) DRFPIfGrounded = null; break;
			case 18: DRFSWhileAlive = reset; if (reset != null) DRFWhileAlive = null; if (reset != null) DRFPWhileAlive = null; break;
			case 21: DRFSWhilePlayerInRange = reset; if (reset != null) DRFWhilePlayerInRange = null; if (reset != null) DRFPWhilePlayerInRange = null; break;
			case 29: DRFSIfRandom = reset; if (reset != null) DRFIfRandom = null; if (reset != null) DRFPIfRandom = null; break;
			// The logging matches the tick path, but the message says "reset forward". That
			// wording lets a log entry show which kind of registration was rejected for the ID.
			default: Resources.LogError("Unable to register reset forward for ID " + id + " - IsAction: " + BLBehaviourLibraryPrehistoric.IsAction(id) + ", IsDecorator: " + BLBehaviourLibraryPrehistoric.IsDecorator(id) + "."); break;
		}
	}
	/// <summary>
	/// This is the property-form tick overload, the mirror of the short one. It stores the delegate
	/// in the P field and, if it is non-null, nulls the plain and S fields. Since each tick
	/// overload clears the other's field, a non-null call from either one never leaves both an S
	/// and a P tick delegate set for the same ID.
	/// </summary>
	public override void SetTickForward(int id, TickForwardProperty tick)
	{
		switch (id)
		{
			// Here the S field ATFSStartAnimation is among those cleared. So a property delegate
			// replaces any short delegate that SetTickForward(1, TickForwardShort) stored earlier,
			// and passing null leaves that short delegate where it was.
			case 1: ATFPStartAnimation = tick; if (tick != null) ATFStartAnimation = null; if (tick != null) ATFSStartAnimation = null; break;
			case 3: ATFPStop = tick; if (tick != null) ATFStop = null; if (tick != null) ATFSStop = null; break;
			case 4: ATFPWait = tick; if (tick != null) ATFWait = null; if (tick != null) ATFSWait = null; break;
			case 9: ATFPDieEffect = tick; if (tick != null) ATFDieEffect = null; if (tick != null) ATFSDieEffect = null; break;
			case 10: ATFPNotifyDeath = tick; if (tick != null) ATFNotifyDeath = null; if (tick != null) ATFSNotifyDeath = null; break;
			case 11: ATFPAdjustExperience = tick; if (tick != null) ATFAdjustExperience = null; if (tick != null) ATFSAdjustExperience = null; break;
			case 12: ATFPDestroy = tick; if (tick != null) ATFDestroy = null; if (tick != null) ATFSDestroy = null; break;
			case 2: ATFPWalkRandomDir = tick; if (tick != null) ATFWalkRandomDir = null; if (tick != null) ATFSWalkRandomDir = null; break;
			case 13: ATFPEnableBreath = tick; if (tick != null) ATFEnableBreath = null; if (tick != null) ATFSEnableBreath = null; break;
			case 6: ATFPSeekPlayer = tick; if (tick != null) ATFSeekPlayer = null; if (tick != null) ATFSSeekPlayer = null; break;
			case 7: ATFPAttack = tick; if (tick != null) ATFAttack = null; if (tick != null) ATFSAttack = null; break;
			case 14: ATFPFly = tick; if (tick != null) ATFFly = null; if (tick != null) ATFSFly = null; break;
			case 15: ATFPFlyRandomDir = tick; if (tick != null) ATFFlyRandomDir = null; if (tick != null) ATFSFlyRandomDir = null; break;
			case 16: ATFPStopFlying = tick; if (tick != null) ATFStopFlying = null; if (tick != null) ATFSStopFlying = null; break;
			// The decorator IDs clear their fields in the same way. For example,
			// SetTickForward(24, p) sets DTFPIfNotFlying to p and nulls DTFIfNotFlying and
			// DTFSIfNotFlying.
			case 24: DTFPIfNotFlying = tick; if (tick != null) DTFIfNotFlying = null; if (tick != null) DTFSIfNotFlying = null; break;
			case 25: DTFPIfFlying = tick; if (tick != null) DTFIfFlying = null; if (tick != null) DTFSIfFlying = null; break;
			case 20: DTFPDuration = tick; if (tick != null) DTFDuration = null; if (tick != null) DTFSDuration = null; break;
			case 19: DTFPWhilePlayerNotInRange = tick; if (tick != null) DTFWhilePlayerNotInRange = null; if (tick != null) DTFSWhilePlayerNotInRange = null; break;
			case 26: DTFPIfPlayerInRange = tick; if (tick != null) DTFIfPlayerInRange = null; if (tick != null) DTFSIfPlayerInRange = null; break;
			case 27: DTFPIfPlayerHigh = tick; if (tick != null) DTFIfPlayerHigh = null; if (tick != null) DTFSIfPlayerHigh = null; break;
			case 28: DTFPIfGrounded = tick; if (tick != null) DTFIfGrounded = null; if (tick != null) DTFSIfGrounded = null; break;
			case 18: DTFPWhileAlive = tick; if (tick != null) DTFWhileAlive = null; if (tick != null) DTFSWhileAlive = null; break;
			case 21: DTFPWhilePlayerInRange = tick; if (tick != null) DTFWhilePlayerInRange = null; if (tick != null) DTFSWhilePlayerInRange = null; break;
			case 29: DTFPIfRandom = tick; if (tick != null) DTFIfRandom = null; if (tick != null) DTFSIfRandom = null; break;
			// An unmatched ID gets the same handling as in the short overload: a logged error with
			// the IsAction and IsDecorator results, no stored delegate and no cleared fields. The
			// text is the same as the short-form message, so the log alone does not show which
			// overload was called.
			default: Resources.LogError("Unable to register tick forward for ID " + id + " - IsAction: " + BLBehaviourLibraryPrehistoric.IsAction(id) + ", IsDecorator: " + BLBehaviourLibraryPrehistoric.IsDecorator(id) + "."); break;
		}
	}
	/// <summary>
	/// This is the property-form reset overload. It writes the ARFP or DRFP field for the ID and,
	/// if the delegate is non-null, nulls the plain and S reset fields. Tick fields are never
	/// touched, so tick and reset forms can be chosen separately for one ID.
	/// </summary>
	public override void SetResetForward(int id, ResetForwardProperty reset)
	{
		switch (id)
		{
			// For example, SetResetForward(1, r) with a ResetForwardProperty replaces any
			// ARFSStartAnimation set by the short overload, since that field and ARFStartAnimation
			// are both nulled.
			case 1: ARFPStartAnimation = reset; if (reset != null) ARFStartAnimation = null; if (reset != null) ARFSStartAnimation = null; break;
			case 3: ARFPStop = reset; if (reset != null) ARFStop = null; if (reset != null) ARFSStop = null; break;
			case 4: ARFPWait = reset; if (reset != null) ARFWait = null; if (reset != null) ARFSWait = null; break;
			case 9: ARFPDieEffect = reset; if (reset != null) ARFDieEffect = null; if (reset != null) ARFSDieEffect = null; break;
			case 10: ARFPNotifyDeath = reset; if (reset != null) ARFNotifyDeath = null; if (reset != null) ARFSNotifyDeath = null; break;
			case 11: ARFPAdjustExperience = reset; if (reset != null) ARFAdjustExperience = null; if (reset != null) ARFSAdjustExperience = null; break;
			case 12: ARFPDestroy = reset; if (reset != null) ARFDestroy = null; if (reset != null) ARFSDestroy = null; break;
			case 2: ARFPWalkRandomDir = reset; if (reset != null) ARFWalkRandomDir = null; if (reset != null) ARFSWalkRandomDir = null; break;
			case 13: ARFPEnableBreath = reset; if (reset != null) ARFEnableBreath = null; if (reset != null) ARFSEnableBreath = null; break;
			case 6: ARFPSeekPlayer = reset; if (reset != null) ARFSeekPlayer = null; if (reset != null) ARFSSeekPlayer = null; break;
			case 7: ARFPAttack = reset; if (reset != null) ARFAttack = null; if (reset != null) ARFSAttack = null; break;
			case 14: ARFPFly = reset; if (reset != null) ARFFly = null; if (reset != null) ARFSFly = null; break;
			case 15: ARFPFlyRandomDir = reset; if (reset != null) ARFFlyRandomDir = null; if (reset != null) ARFSFlyRandomDir = null; break;
			case 16: ARFPStopFlying = reset; if (reset != null) ARFStopFlying = null; if (reset != null) ARFSStopFlying = null; break;
			case 24: DRFPIfNotFlying = reset; if (reset != null) DRFIfNotFlying = null; if (reset != null) DRFSIfNotFlying = null; break;
			case 25: DRFPIfFlying = reset; if (reset != null) DRFIfFlying = null; if (reset != null) DRFSIfFlying = null; break;
			// For ID 20, a non-null reset leaves DRFPDuration as the only reset field set. A null
			// reset clears DRFPDuration alone and leaves DRFDuration and DRFSDuration as they
			// were.
			case 20: DRFPDuration = reset; if (reset != null) DRFDuration = null; if (reset != null) DRFSDuration = null; break;
			case 19: DRFPWhilePlayerNotInRange = reset; if (reset != null) DRFWhilePlayerNotInRange = null; if (reset != null) DRFSWhilePlayerNotInRange = null; break;
			case 26: DRFPIfPlayerInRange = reset; if (reset != null) DRFIfPlayerInRange = null; if (reset != null) DRFSIfPlayerInRange = null; break;
			case 27: DRFPIfPlayerHigh = reset; if (reset != null) DRFIfPlayerHigh = null; if (reset != null) DRFSIfPlayerHigh = null; break;
			case 28: DRFPIfGrounded = reset; if (reset != null) DRFIfGrounded = null; if (reset != null) DRFSIfGrounded = null; break;
			case 18: DRFPWhileAlive = reset; if (reset != null) DRFWhileAlive = null; if (reset != null) DRFSWhileAlive = null; break;
			case 21: DRFPWhilePlayerInRange = reset; if (reset != null) DRFWhilePlayerInRange = null; if (reset != null) DRFSWhilePlayerInRange = null; break;
			case 29: DRFPIfRandom = reset; if (reset != null) DRFIfRandom = null; if (reset != null) DRFSIfRandom = null; break;
			// This branch is reached for the same IDs as the other three defaults, such as 5, 8,
			// 17, 22 and 23. The message is the same as the short-form reset one, and the reset
			// delegate passed in is dropped without touching any field.
			default: Resources.LogError("Unable to register reset forward for ID " + id + " - IsAction: " + BLBehaviourLibraryPrehistoric.IsAction(id) + ", IsDecorator: " + BLBehaviourLibraryPrehistoric.IsDecorator(id) + "."); break;
		}
	}
}
