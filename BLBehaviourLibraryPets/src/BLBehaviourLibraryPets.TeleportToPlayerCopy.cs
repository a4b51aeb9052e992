/*
 * Enums for context, action and decorator ids; each ActionType value equals the numeric id the
 * tree passes to TickAgent.
 */
using Behave.Runtime;

#pragma warning disable 1591

public class BLBehaviourLibraryPets {

	#region Enums

	public enum ContextType {
		Unknown,
	}
	
	public enum ActionType {
		Unknown = -1,
		StopAction = 22,
		WaitAction = 25,
		DieEffectAction = 5,
		TeleportToPlayerAction = 24,
	}

	public enum DecoratorType {
		Unknown = -1,
		Eval = 14,
	}

	#endregion // Enums
}

#pragma warning restore 1591
