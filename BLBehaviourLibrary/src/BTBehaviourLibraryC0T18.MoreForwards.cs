/*
 * Stores forward delegates by node ID, through four overrides: tick and reset, each taking either
 * a TickForwardShort/ResetForwardShort or a TickForwardProperty/ResetForwardProperty delegate.
 * Each ID has three fields for each kind: an unsuffixed one (ATF, ARF, DTF or DRF), an S-marked
 * one and a P-marked one. The overloads share these fields, so a non-null delegate stored through
 * one overload clears the other two slots for that node and kind. IDs 1 to 13 write A-prefixed
 * fields and IDs 15 to 21 write D-prefixed fields. Any other ID is logged as an error and leaves
 * every field unchanged.
 */
using Behave.Runtime;

public partial class BTBehaviourLibraryC0T18 : Tree {
  
  /// <summary>
  /// Puts a TickForwardShort delegate into the ATFS or DTFS field chosen by id. A non-null delegate
  /// then nulls the unsuffixed and P-marked tick fields of the same node, so that node keeps only
  /// this registration. For example, SetTickForward(3, t) with t non-null sets ATFSWait = t and
  /// nulls ATFWait and ATFPWait.
  /// </summary>
  public override void SetTickForward(int id, TickForwardShort tick) {
    // The switch covers each ID with a hard-coded case. A new node ID needs a case here and in the
    // other three overrides, or it falls to the default branch and is only logged.
    switch (id) {
      case 1:
        this.ATFSStartAnimation = (tick);
        // The null checks mean that passing null clears only this S slot. A unsuffixed or P-marked
        // delegate that is already set for the node is left in place.
        if (tick != null) ATFStartAnimation = null;
        if (tick != null) ATFPStartAnimation = null;
        break;
      case 2:
        this.ATFSWalkRandomDir = (tick);
        if (tick != null) ATFWalkRandomDir = null;
        if (tick != null) ATFPWalkRandomDir = null;
        break;
      case 3:
        this.ATFSWait = (tick);
        if (tick != null) ATFWait = null;
        if (tick != null) ATFPWait = null;
        break;
      case 4:
        this.ATFSStop = (tick);
        if (tick != null) ATFStop = null;
        if (tick != null) ATFPStop = null;
        break;
      case 5:
        this.ATFSRandomRotate = (tick);
        if (tick != null) ATFRandomRotate = null;
        if (tick != null) ATFPRandomRotate = null;
        break;
      case 6:
        this.ATFSSeekPlayer = (tick);
        if (tick != null) ATFSeekPlayer = null;
        if (tick != null) ATFPSeekPlayer = null;
        break;
      case 7:
        this.ATFSAttack = (tick);
        if (tick != null) ATFAttack = null;
        if (tick != null) ATFPAttack = null;
        break;
      case 8:
        this.ATFSEvadePlayer = (tick);
        if (tick != null) ATFEvadePlayer = null;
        if (tick != null) ATFPEvadePlayer = null;
        break;
      case 9:
        this.ATFSDestroy = (tick);
        if (tick != null) ATFDestroy = null;
        if (tick != null) ATFPDestroy = null;
        break;
      case 10:
        this.ATFSNotifyDeath = (tick);
        if (tick != null) ATFNotifyDeath = null;
        if (tick != null) ATFPNotifyDeath = null;
        break;
      case 11:
        this.ATFSAdjustExperience = (tick);
        if (tick != null) ATFAdjustExperience = null;
        if (tick != null) ATFPAdjustExperience = null;
        break;
      case 12:
        this.ATFSDieEffect = (tick);
        if (tick != null) ATFDieEffect = null;
        if (tick != null) ATFPDieEffect = null;
        break;
      case 13:
        this.ATFSSendMessage = (tick);
        if (tick != null) ATFSendMessage = null;
        if (tick != null) ATFPSendMessage = null;
        break;
      // The case list goes from 13 straight to 15, so ID 14 has no field here and goes to the
      // default branch like any other unmatched value.
      case 15:
        this.DTFSDuration = (tick);
        if (tick != null) DTFDuration = null;
        if (tick != null) DTFPDuration = null;
        break;
      case 16:
        this.DTFSWhileAlive = (tick);
        if (tick != null) DTFWhileAlive = null;
        if (tick != null) DTFPWhileAlive = null;
        break;
      case 17:
        this.DTFSWhilePlayerNotInRange = (tick);
        if (tick != null) DTFWhilePlayerNotInRange = null;
        if (tick != null) DTFPWhilePlayerNotInRange = null;
        break;
      case 18:
        this.DTFSWhilePlayerInRange = (tick);
        if (tick != null) DTFWhilePlayerInRange = null;
        if (tick != null) DTFPWhilePlayerInRange = null;
        break;
      case 19:
        this.DTFSWhileHealth = (tick);
        if (tick != null) DTFWhileHealth = null;
        if (tick != null) DTFPWhileHealth = null;
        break;
      case 20:
        this.DTFSWhileNotHealth = (tick);
        if (tick != null) DTFWhileNotHealth = null;
        if (tick != null) DTFPWhileNotHealth = null;
        break;
      case 21:
        this.DTFSWhileNotHit = (tick);
        if (tick != null) DTFWhileNotHit = null;
        if (tick != null) DTFPWhileNotHit = null;
        break;
      // Unknown IDs, including 0, negatives and 14, do not throw. The error text includes what
      // BLBehaviourLibrary.IsAction and IsDecorator return for the id, so a log entry shows how
      // the library classifies the rejected ID.
      default:
        Resources.LogError("Unable to register tick forward for ID " + id + " - IsAction: " + BLBehaviourLibrary.IsAction(id) + ", IsDecorator: " + BLBehaviourLibrary.IsDecorator(id) + ".");
        break;
    }
  }
  
  /// <summary>
  /// Mirrors the short tick overload for reset delegates: the value goes into the ARFS or DRFS
  /// field for id. A non-null value clears that node's unsuffixed and P-marked reset fields. Tick
  /// and reset slots are separate, so registering a reset never touches any tick field.
  /// </summary>
  public override void SetResetForward(int id, ResetForwardShort reset) {
    switch (id) {
      case 1:
        ARFSStartAnimation = reset;
        // As in the tick overloads, a null reset clears only the S slot and does not disturb a
        // reset already registered through another form.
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
      case 13:
        ARFSSendMessage = reset;
        if (reset != null) ARFSendMessage = null;
        if (reset != null) ARFPSendMessage = null;
        break;
      // Decorator IDs start at 15 here as well, matching the tick overloads case for case.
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
      case 21:
        DRFSWhileNotHit = reset;
        if (reset != null) DRFWhileNotHit = null;
        if (reset != null) DRFPWhileNotHit = null;
        break;
      // Same handling as the short tick overload: nothing is stored, and the ID is logged together
      // with its action and decorator classification.
      default:
        Resources.LogError("Unable to register reset forward for ID " + id + " - IsAction: " + BLBehaviourLibrary.IsAction(id) + ", IsDecorator: " + BLBehaviourLibrary.IsDecorator(id) + ".");
        break;
    }
  }
  
  /// <summary>
  /// The property-typed tick overload writes the ATFP or DTFP field for id and, when the delegate
  /// is non-null, nulls the unsuffixed and S-marked fields. Calling SetTickForward(5, shortTick)
  /// and then SetTickForward(5, propTick) leaves ATFPRandomRotate = propTick with ATFSRandomRotate
  /// and ATFRandomRotate null. The last non-null call wins.
  /// </summary>
  public override void SetTickForward(int id, TickForwardProperty tick) {
    switch (id) {
      // Case values and their field suffixes must match the short overload exactly. A mismatch
      // would store a delegate under one node while clearing another node's slots.
      case 1:
        this.ATFPStartAnimation = (tick);
        // Only a non-null delegate displaces the other forms. A null argument just empties this P
        // slot.
        if (tick != null) ATFStartAnimation = null;
        if (tick != null) ATFSStartAnimation = null;
        break;
      case 2:
        this.ATFPWalkRandomDir = (tick);
        if (tick != null) ATFWalkRandomDir = null;
        if (tick != null) ATFSWalkRandomDir = null;
        break;
      case 3:
        this.ATFPWait = (tick);
        if (tick != null) ATFWait = null;
        if (tick != null) ATFSWait = null;
        break;
      case 4:
        this.ATFPStop = (tick);
        if (tick != null) ATFStop = null;
        if (tick != null) ATFSStop = null;
        break;
      case 5:
        this.ATFPRandomRotate = (tick);
        if (tick != null) ATFRandomRotate = null;
        if (tick != null) ATFSRandomRotate = null;
        break;
      case 6:
        this.ATFPSeekPlayer = (tick);
        if (tick != null) ATFSeekPlayer = null;
        if (tick != null) ATFSSeekPlayer = null;
        break;
      case 7:
        this.ATFPAttack = (tick);
        if (tick != null) ATFAttack = null;
        if (tick != null) ATFSAttack = null;
        break;
      case 8:
        this.ATFPEvadePlayer = (tick);
        if (tick != null) ATFEvadePlayer = null;
        if (tick != null) ATFSEvadePlayer = null;
        break;
      case 9:
        this.ATFPDestroy = (tick);
        if (tick != null) ATFDestroy = null;
        if (tick != null) ATFSDestroy = null;
        break;
      case 10:
        this.ATFPNotifyDeath = (tick);
        if (tick != null) ATFNotifyDeath = null;
        if (tick != null) ATFSNotifyDeath = null;
        break;
      case 11:
        this.ATFPAdjustExperience = (tick);
        if (tick != null) ATFAdjustExperience = null;
        if (tick != null) ATFSAdjustExperience = null;
        break;
      case 12:
        this.ATFPDieEffect = (tick);
        if (tick != null) ATFDieEffect = null;
        if (tick != null) ATFSDieEffect = null;
        break;
      case 13:
        this.ATFPSendMessage = (tick);
        if (tick != null) ATFSendMessage = null;
        if (tick != null) ATFSSendMessage = null;
        break;
      // The decorator range 15 to 21 again uses the D-prefixed DTFP fields.
      case 15:
        this.DTFPDuration = (tick);
        if (tick != null) DTFDuration = null;
        if (tick != null) DTFSDuration = null;
        break;
      case 16:
        this.DTFPWhileAlive = (tick);
        if (tick != null) DTFWhileAlive = null;
        if (tick != null) DTFSWhileAlive = null;
        break;
      case 17:
        this.DTFPWhilePlayerNotInRange = (tick);
        if (tick != null) DTFWhilePlayerNotInRange = null;
        if (tick != null) DTFSWhilePlayerNotInRange = null;
        break;
      case 18:
        this.DTFPWhilePlayerInRange = (tick);
        if (tick != null) DTFWhilePlayerInRange = null;
        if (tick != null) DTFSWhilePlayerInRange = null;
        break;
      case 19:
        this.DTFPWhileHealth = (tick);
        if (tick != null) DTFWhileHealth = null;
        if (tick != null) DTFSWhileHealth = null;
        break;
      case 20:
        this.DTFPWhileNotHealth = (tick);
        if (tick != null) DTFWhileNotHealth = null;
        if (tick != null) DTFSWhileNotHealth = null;
        break;
      case 21:
        this.DTFPWhileNotHit = (tick);
        if (tick != null) DTFWhileNotHit = null;
        if (tick != null) DTFSWhileNotHit = null;
        break;
      // An ID that none of the cases match leaves all fields unchanged and only reports the error.
      default:
        Resources.LogError("Unable to register tick forward for ID " + id + " - IsAction: " + BLBehaviourLibrary.IsAction(id) + ", IsDecorator: " + BLBehaviourLibrary.IsDecorator(id) + ".");
        break;
    }
  }
  
  /// <summary>
  /// The property-typed reset overload stores into the ARFP or DRFP field for id. A non-null
  /// delegate clears the unsuffixed and S-marked reset fields of that node, keeping one reset form
  /// per node when non-null values are registered.
  /// </summary>
  public override void SetResetForward(int id, ResetForwardProperty reset) {
    switch (id) {
      case 1:
        // The assignment itself is unconditional, so this overload can also clear a previously set
        // P-marked reset by passing null.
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
      case 13:
        ARFPSendMessage = reset;
        if (reset != null) ARFSendMessage = null;
        if (reset != null) ARFSSendMessage = null;
        break;
      // Decorator cases follow the same 15 to 21 numbering as the other three overrides.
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
      case 21:
        DRFPWhileNotHit = reset;
        if (reset != null) DRFWhileNotHit = null;
        if (reset != null) DRFSWhileNotHit = null;
        break;
      // The final fallback logs with the same action and decorator flags, so reset and tick
      // registration failures for the same ID produce matching diagnostics.
      default:
        Resources.LogError("Unable to register reset forward for ID " + id + " - IsAction: " + BLBehaviourLibrary.IsAction(id) + ", IsDecorator: " + BLBehaviourLibrary.IsDecorator(id) + ".");
        break;
    }
  }
}
