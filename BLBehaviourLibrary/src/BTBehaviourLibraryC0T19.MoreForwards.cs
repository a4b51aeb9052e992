/*
 * Registers forward delegates on a Behave tree for each action and decorator id, through three
 * overrides: two for reset forwards (a ResetForwardShort overload and a ResetForwardProperty
 * overload) and one for tick forwards (TickForwardProperty). Each method switches on the id and
 * stores the delegate in the one field for that id and that delegate type. When the delegate is
 * non-null, it also clears the id's two sibling fields, so at most one form per id is left set by
 * these methods. Ids 1 to 12 are actions and 15 to 20 are decorators. Any other id is logged as an
 * error and nothing is stored.
 */
using UnityEngine;
using Behave;
using Behave.Runtime;

public partial class BTBehaviourLibraryC0T19 : global::Behave.Runtime.Tree
{

	/// <summary>
	/// Stores a ResetForwardShort in the ARFS or DRFS field for the id. For example,
	/// SetResetForward(3, r) with a non-null r sets ARFSWait and nulls ARFWait and ARFPWait. With a
	/// null r, only ARFSWait becomes null.
	/// </summary>
	public override void SetResetForward(int id, ResetForwardShort reset)
	{
		switch(id)
		{
			// Actions
			case 1: // Start Animation
				// The assignment comes before the null checks, so passing null unregisters only
				// this form and leaves any sibling forms registered.
				this.ARFSStartAnimation = reset;
				// The sibling clears make this delegate replace any earlier reset registration for
				// the id, whichever overload made it.
				if(reset != null) { this.ARFStartAnimation = null; }
				if(reset != null) { this.ARFPStartAnimation = null; }
				break;
			case 2: // Walk Random Direction
				this.ARFSWalkRandomDir = reset;
				if(reset != null) { this.ARFWalkRandomDir = null; }
				if(reset != null) { this.ARFPWalkRandomDir = null; }
				break;
			case 3: // Wait
				this.ARFSWait = reset;
				if(reset != null) { this.ARFWait = null; }
				if(reset != null) { this.ARFPWait = null; }
				break;
			case 4: // Stop
				this.ARFSStop = reset;
				if(reset != null) { this.ARFStop = null; }
				if(reset != null) { this.ARFPStop = null; }
				break;
			case 5: // Random Rotate
				this.ARFSRandomRotate = reset;
				if(reset != null) { this.ARFRandomRotate = null; }
				if(reset != null) { this.ARFPRandomRotate = null; }
				break;
			case 6: // Seek Player
				this.ARFSSeekPlayer = reset;
				// ARFSeekPlayer is the sibling field without the S and is different from
				// ARFSSeekPlayer set just above. The two names differ by one letter, so check
				// which one an edit touches.
				if(reset != null) { this.ARFSeekPlayer = null; }
				if(reset != null) { this.ARFPSeekPlayer = null; }
				break;
			case 7: // Attack
				this.ARFSAttack = reset;
				if(reset != null) { this.ARFAttack = null; }
				if(reset != null) { this.ARFPAttack = null; }
				break;
			case 8: // Evade Player
				this.ARFSEvadePlayer = reset;
				if(reset != null) { this.ARFEvadePlayer = null; }
				if(reset != null) { this.ARFPEvadePlayer = null; }
				break;
			case 9: // Destroy
				this.ARFSDestroy = reset;
				if(reset != null) { this.ARFDestroy = null; }
				if(reset != null) { this.ARFPDestroy = null; }
				break;
			case 10: // Notify Death
				this.ARFSNotifyDeath = reset;
				if(reset != null) { this.ARFNotifyDeath = null; }
				if(reset != null) { this.ARFPNotifyDeath = null; }
				break;
			case 11: // Adjust Experience
				this.ARFSAdjustExperience = reset;
				if(reset != null) { this.ARFAdjustExperience = null; }
				if(reset != null) { this.ARFPAdjustExperience = null; }
				break;
			case 12: // Die Effect
				this.ARFSDieEffect = reset;
				if(reset != null) { this.ARFDieEffect = null; }
				if(reset != null) { this.ARFPDieEffect = null; }
				break;

			
			// Decorators
			case 15: // While Duration
				// The decorator fields use the DRF prefix, and the duration entry's names drop the
				// "While" that the other decorators keep. Keep these exact names when adding
				// cases.
				this.DRFSDuration = reset;
				if(reset != null) { this.DRFDuration = null; }
				if(reset != null) { this.DRFPDuration = null; }
				break;
			case 16: // While Alive
				this.DRFSWhileAlive = reset;
				if(reset != null) { this.DRFWhileAlive = null; }
				if(reset != null) { this.DRFPWhileAlive = null; }
				break;
			case 17: // While Player Not In Range
				this.DRFSWhilePlayerNotInRange = reset;
				if(reset != null) { this.DRFWhilePlayerNotInRange = null; }
				if(reset != null) { this.DRFPWhilePlayerNotInRange = null; }
				break;
			case 18: // While Player In Range
				this.DRFSWhilePlayerInRange = reset;
				if(reset != null) { this.DRFWhilePlayerInRange = null; }
				if(reset != null) { this.DRFPWhilePlayerInRange = null; }
				break;
			case 19: // While Health
				this.DRFSWhileHealth = reset;
				if(reset != null) { this.DRFWhileHealth = null; }
				if(reset != null) { this.DRFPWhileHealth = null; }
				break;
			case 20: // While Not Health
				this.DRFSWhileNotHealth = reset;
				if(reset != null) { this.DRFWhileNotHealth = null; }
				if(reset != null) { this.DRFPWhileNotHealth = null; }
				break;
				
			// Reached for any id outside 1 to 12 and 15 to 20, including 13, 14, zero and
			// negatives. Nothing is assigned, so existing registrations stay as they were. The
			// message includes what BLBehaviourLibrary.IsAction and IsDecorator report for the id.
			default:
				Behave.Runtime.Resources.LogError("Unable to register reset forward for ID "+id+" - IsAction: "+BLBehaviourLibrary.IsAction(id)+", IsDecorator: "+BLBehaviourLibrary.IsDecorator(id)+".");
				break;
		}
	}

	/// <summary>
	/// Tick counterpart of the reset overloads. It stores a TickForwardProperty in the ATFP or DTFP
	/// field and, when the delegate is non-null, clears the ATF/ATFS or DTF/DTFS siblings. For
	/// example, SetTickForward(7, t) with a non-null t leaves only ATFPAttack set among the attack
	/// tick fields.
	/// </summary>
	public override void SetTickForward(int id, TickForwardProperty tick)
	{
		switch(id)
		{
		// Actions
			case 1: // Start Animation
				// The tick fields are separate from the reset fields, so registering a tick
				// forward never clears a reset forward for the same id.
				this.ATFPStartAnimation = tick;
				if(tick != null) { this.ATFStartAnimation = null; }
				if(tick != null) { this.ATFSStartAnimation = null; }
				break;
			case 2: // Walk Random Direction
				this.ATFPWalkRandomDir = tick;
				if(tick != null) { this.ATFWalkRandomDir = null; }
				if(tick != null) { this.ATFSWalkRandomDir = null; }
				break;
			case 3: // Wait
				this.ATFPWait = tick;
				if(tick != null) { this.ATFWait = null; }
				if(tick != null) { this.ATFSWait = null; }
				break;
			case 4: // Stop
				this.ATFPStop = tick;
				if(tick != null) { this.ATFStop = null; }
				if(tick != null) { this.ATFSStop = null; }
				break;
			case 5: // Random Rotate
				this.ATFPRandomRotate = tick;
				if(tick != null) { this.ATFRandomRotate = null; }
				if(tick != null) { this.ATFSRandomRotate = null; }
				break;
			case 6: // Seek Player
				this.ATFPSeekPlayer = tick;
				// As in the reset overload, ATFSeekPlayer and ATFSSeekPlayer are distinct fields.
				// The first is cleared here and the second is also cleared on the next line.
				if(tick != null) { this.ATFSeekPlayer = null; }
				if(tick != null) { this.ATFSSeekPlayer = null; }
				break;
			case 7: // Attack
				this.ATFPAttack = tick;
				if(tick != null) { this.ATFAttack = null; }
				if(tick != null) { this.ATFSAttack = null; }
				break;
			case 8: // Evade Player
				this.ATFPEvadePlayer = tick;
				if(tick != null) { this.ATFEvadePlayer = null; }
				if(tick != null) { this.ATFSEvadePlayer = null; }
				break;
			case 9: // Destroy
				this.ATFPDestroy = tick;
				if(tick != null) { this.ATFDestroy = null; }
				if(tick != null) { this.ATFSDestroy = null; }
				break;
			case 10: // Notify Death
				this.ATFPNotifyDeath = tick;
				if(tick != null) { this.ATFNotifyDeath = null; }
				if(tick != null) { this.ATFSNotifyDeath = null; }
				break;
			case 11: // Adjust Experience
				this.ATFPAdjustExperience = tick;
				if(tick != null) { this.ATFAdjustExperience = null; }
				if(tick != null) { this.ATFSAdjustExperience = null; }
				break;
			case 12: // Die Effect
				this.ATFPDieEffect = tick;
				if(tick != null) { this.ATFDieEffect = null; }
				if(tick != null) { this.ATFSDieEffect = null; }
				break;
			
			// Decorators
			case 15: // While Duration
				// Decorator tick ids match the reset ids, 15 to 20, so an id registered in one
				// method is accepted in the others.
				this.DTFPDuration = tick;
				if(tick != null) { this.DTFDuration = null; }
				if(tick != null) { this.DTFSDuration = null; }
				break;
			case 16: // While Alive
				this.DTFPWhileAlive = tick;
				if(tick != null) { this.DTFWhileAlive = null; }
				if(tick != null) { this.DTFSWhileAlive = null; }
				break;
			case 17: // While Player Not In Range
				this.DTFPWhilePlayerNotInRange = tick;
				if(tick != null) { this.DTFWhilePlayerNotInRange = null; }
				if(tick != null) { this.DTFSWhilePlayerNotInRange = null; }
				break;
			case 18: // While Player In Range
				this.DTFPWhilePlayerInRange = tick;
				if(tick != null) { this.DTFWhilePlayerInRange = null; }
				if(tick != null) { this.DTFSWhilePlayerInRange = null; }
				break;
			case 19: // While Health
				this.DTFPWhileHealth = tick;
				if(tick != null) { this.DTFWhileHealth = null; }
				if(tick != null) { this.DTFSWhileHealth = null; }
				break;
			case 20: // While Not Health
				this.DTFPWhileNotHealth = tick;
				if(tick != null) { this.DTFWhileNotHealth = null; }
				if(tick != null) { this.DTFSWhileNotHealth = null; }
				break;
				
			default:
				// Same fallthrough rule as the reset overload: unknown ids are logged and leave
				// every field unchanged.
				Behave.Runtime.Resources.LogError("Unable to register tick forward for ID "+id+" - IsAction: "+BLBehaviourLibrary.IsAction(id)+", IsDecorator: "+BLBehaviourLibrary.IsDecorator(id)+".");
				break;
		}
	}
	

	/// <summary>
	/// Stores a ResetForwardProperty in the ARFP or DRFP field for the id. Calling
	/// SetResetForward(7, s) with a ResetForwardShort and then SetResetForward(7, p) with a
	/// non-null p leaves ARFPAttack equal to p and ARFSAttack null. Reversing the order leaves only
	/// ARFSAttack set.
	/// </summary>
	public override void SetResetForward(int id, ResetForwardProperty reset)
	{
		switch(id)
		{
		// Actions
			case 1: // Start Animation
				// A null argument clears only ARFPStartAnimation. A short-form delegate registered
				// earlier for id 1 survives.
				this.ARFPStartAnimation = reset;
				if(reset != null) { this.ARFStartAnimation = null; }
				if(reset != null) { this.ARFSStartAnimation = null; }
				break;
			case 2: // Walk Random Direction
				this.ARFPWalkRandomDir = reset;
				if(reset != null) { this.ARFWalkRandomDir = null; }
				if(reset != null) { this.ARFSWalkRandomDir = null; }
				break;
			case 3: // Wait
				this.ARFPWait = reset;
				if(reset != null) { this.ARFWait = null; }
				if(reset != null) { this.ARFSWait = null; }
				break;
			case 4: // Stop
				this.ARFPStop = reset;
				if(reset != null) { this.ARFStop = null; }
				if(reset != null) { this.ARFSStop = null; }
				break;
			case 5: // Random Rotate
				this.ARFPRandomRotate = reset;
				if(reset != null) { this.ARFRandomRotate = null; }
				if(reset != null) { this.ARFSRandomRotate = null; }
				break;
			case 6: // Seek Player
				this.ARFPSeekPlayer = reset;
				if(reset != null) { this.ARFSeekPlayer = null; }
				if(reset != null) { this.ARFSSeekPlayer = null; }
				break;
			case 7: // Attack
				this.ARFPAttack = reset;
				if(reset != null) { this.ARFAttack = null; }
				if(reset != null) { this.ARFSAttack = null; }
				break;
			case 8: // Evade Player
				this.ARFPEvadePlayer = reset;
				if(reset != null) { this.ARFEvadePlayer = null; }
				if(reset != null) { this.ARFSEvadePlayer = null; }
				break;
			case 9: // Destroy
				this.ARFPDestroy = reset;
				if(reset != null) { this.ARFDestroy = null; }
				if(reset != null) { this.ARFSDestroy = null; }
				break;
			case 10: // Notify Death
				this.ARFPNotifyDeath = reset;
				if(reset != null) { this.ARFNotifyDeath = null; }
				if(reset != null) { this.ARFSNotifyDeath = null; }
				break;
			case 11: // Adjust Experience
				this.ARFPAdjustExperience = reset;
				if(reset != null) { this.ARFAdjustExperience = null; }
				if(reset != null) { this.ARFSAdjustExperience = null; }
				break;
			case 12: // Die Effect
				this.ARFPDieEffect = reset;
				if(reset != null) { this.ARFDieEffect = null; }
				if(reset != null) { this.ARFSDieEffect = null; }
				break;
			// The decorator cases follow the action cases with no gap in handling; ids 13 and 14
			// still have no case and go to the default branch.
			case 15: // While Duration
				this.DRFPDuration = reset;
				if(reset != null) { this.DRFDuration = null; }
				if(reset != null) { this.DRFSDuration = null; }
				break;
			case 16: // While Alive
				this.DRFPWhileAlive = reset;
				if(reset != null) { this.DRFWhileAlive = null; }
				if(reset != null) { this.DRFSWhileAlive = null; }
				break;
			case 17: // While Player Not In Range
				this.DRFPWhilePlayerNotInRange = reset;
				if(reset != null) { this.DRFWhilePlayerNotInRange = null; }
				if(reset != null) { this.DRFSWhilePlayerNotInRange = null; }
				break;
			case 18: // While Player In Range
				this.DRFPWhilePlayerInRange = reset;
				if(reset != null) { this.DRFWhilePlayerInRange = null; }
				if(reset != null) { this.DRFSWhilePlayerInRange = null; }
				break;
			case 19: // While Health
				this.DRFPWhileHealth = reset;
				if(reset != null) { this.DRFWhileHealth = null; }
				if(reset != null) { this.DRFSWhileHealth = null; }
				break;
			case 20: // While Not Health
				this.DRFPWhileNotHealth = reset;
				if(reset != null) { this.DRFWhileNotHealth = null; }
				if(reset != null) { this.DRFSWhileNotHealth = null; }
				break;	
			default:
				// The message text is identical to the ResetForwardShort overload's, so the log
				// alone does not show which reset overload received the unknown id.
				Behave.Runtime.Resources.LogError("Unable to register reset forward for ID "+id+" - IsAction: "+BLBehaviourLibrary.IsAction(id)+", IsDecorator: "+BLBehaviourLibrary.IsDecorator(id)+".");
				break;
		}
	}
	
	
}
