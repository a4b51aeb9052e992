using Behave.Runtime;

public class BLBehaviourLibraryPrehistoric
{
	public enum ContextType {
		Unknown		= 0,
	}
	
	public enum ActionType {
		StartAnimation		= 1,
		WalkRandomDir		= 2,
		Stop		= 3,
		Wait		= 4,
		RandomRotate		= 5,
		SeekPlayer		= 6,
		Attack		= 7,
		EvadePlayer		= 8,
		DieEffect		= 9,
		NotifyDeath		= 10,
		AdjustExperience		= 11,
		Destroy		= 12,
		EnableBreath		= 13,
		Fly		= 14,
		FlyRandomDir		= 15,
		StopFlying		= 16,
		Unknown		= 17,
	}
	
	public enum DecoratorType {
		/// <summary>
		/// Decorator ids carry on from the last action id (17), so one int can be classified by
		/// IsAction or IsDecorator alone. Renumbering here breaks that split.
		/// </summary>
		WhileAlive		= 18,
		WhilePlayerNotInRange		= 19,
		Duration		= 20,
		WhilePlayerInRange		= 21,
		WhileHealth		= 22,
		WhileNotHealth		= 23,
		IfNotFlying		= 24,
		IfFlying		= 25,
		IfPlayerInRange		= 26,
		IfPlayerHigh		= 27,
		IfGrounded		= 28,
		IfRandom		= 29,
		Unknown		= 30,
	}
	
	/// <summary>
	/// Output slots are zero-based: PriorityOutput1 is 0, and Unknown (6) comes after the six real
	/// slots.
	/// </summary>
	public enum PriorityType {
		PriorityOutput1		= 0,
		PriorityOutput2		= 1,
		PriorityOutput3		= 2,
		PriorityOutput4		= 3,
		PriorityOutput5		= 4,
		PriorityOutput6		= 5,
		Unknown		= 6,
	}
	
	/// <summary>
	/// Values must stay in step with the case labels in InstantiateTree; a new tree needs both an
	/// entry here and a case there, or the method returns null for it.
	/// </summary>
	public enum TreeType {
		PREHISTORIC_SnakeBehaviour		= 0,
		PREHISTORIC_SnakeChase		= 1,
		PREHISTORIC_SnakeEvade		= 2,
		PREHISTORIC_SnakeHit		= 3,
		PREHISTORIC_SnakeWander		= 4,
		PREHISTORIC_TRexBehaviour		= 5,
		PREHISTORIC_TRexChase		= 6,
		PREHISTORIC_Death		= 7,
		PREHISTORIC_TRexEvade		= 8,
		PREHISTORIC_TRexHit		= 9,
		PREHISTORIC_TRexWander		= 10,
		PREHISTORIC_HydraBehaviour		= 11,
		PREHISTORIC_HydraChase		= 12,
		PREHISTORIC_HydraEvade		= 13,
		PREHISTORIC_HydraHit		= 14,
		PREHISTORIC_HydraWander		= 15,
		PREHISTORIC_BugBehaviour		= 16,
		PREHISTORIC_BugEvade		= 17,
		PREHISTORIC_BugChase		= 18,
		PREHISTORIC_BugHit		= 19,
		PREHISTORIC_BugWander		= 20,
		PREHISTORIC_BasiliskBehaviour		= 21,
		PREHISTORIC_BasiliskChase		= 22,
		PREHISTORIC_BasiliskEvade		= 23,
		PREHISTORIC_BasiliskHit		= 24,
		PREHISTORIC_BasiliskWander		= 25,
		PREHISTORIC_BasiliskDeath		= 26,
		FLYING_DragonBehaviour		= 27,
		FLYING_DragonDeath		= 28,
		FLYING_BatWander		= 29,
		FLYING_BatDeath		= 30,
		FLYING_BatBehaviour		= 31,
		FLYING_BatHit		= 32,
		FLYING_BatEvade		= 33,
		FLYING_BatChase		= 34,
		FLYING_DragonHit		= 35,
		FLYING_DragonWander		= 36,
		FLYING_DragonChase		= 37,
		FLYING_DragonWanderFly		= 38,
		FLYING_DragonChaseFly		= 39,
		Unknown		= 40,
	}
	
	/// <summary>
	/// Builds a fresh tree bound to the given agent for each call. The TreeType value picks the
	/// class; C0 classes cover the PREHISTORIC_ trees and C1 classes the FLYING_ trees, with the T
	/// index restarting at 0 for the second group.
	/// </summary>
#if BEHAVE_FACTORY // the factory builds once every tree it names exists (most are missing): see README
	public static Tree InstantiateTree( TreeType treeType, IAgent agent )
	{
		switch( treeType )
		{
			case TreeType.PREHISTORIC_SnakeBehaviour:	 return new BTBehaviourLibraryPrehistoricC0T0( agent );
			case TreeType.PREHISTORIC_SnakeChase:	 return new BTBehaviourLibraryPrehistoricC0T1( agent );
			case TreeType.PREHISTORIC_SnakeEvade:	 return new BTBehaviourLibraryPrehistoricC0T2( agent );
			case TreeType.PREHISTORIC_SnakeHit:	 return new BTBehaviourLibraryPrehistoricC0T3( agent );
			case TreeType.PREHISTORIC_SnakeWander:	 return new BTBehaviourLibraryPrehistoricC0T4( agent );
			case TreeType.PREHISTORIC_TRexBehaviour:	 return new BTBehaviourLibraryPrehistoricC0T5( agent );
			case TreeType.PREHISTORIC_TRexChase:	 return new BTBehaviourLibraryPrehistoricC0T6( agent );
			// PREHISTORIC_Death has no creature prefix and sits between the TRex entries, so its
			// class index (T7) does not follow the per-creature grouping.
			case TreeType.PREHISTORIC_Death:	 return new BTBehaviourLibraryPrehistoricC0T7( agent );
			case TreeType.PREHISTORIC_TRexEvade:	 return new BTBehaviourLibraryPrehistoricC0T8( agent );
			case TreeType.PREHISTORIC_TRexHit:	 return new BTBehaviourLibraryPrehistoricC0T9( agent );
			case TreeType.PREHISTORIC_TRexWander:	 return new BTBehaviourLibraryPrehistoricC0T10( agent );
			case TreeType.PREHISTORIC_HydraBehaviour:	 return new BTBehaviourLibraryPrehistoricC0T11( agent );
			case TreeType.PREHISTORIC_HydraChase:	 return new BTBehaviourLibraryPrehistoricC0T12( agent );
			case TreeType.PREHISTORIC_HydraEvade:	 return new BTBehaviourLibraryPrehistoricC0T13( agent );
			case TreeType.PREHISTORIC_HydraHit:	 return new BTBehaviourLibraryPrehistoricC0T14( agent );
			case TreeType.PREHISTORIC_HydraWander:	 return new BTBehaviourLibraryPrehistoricC0T15( agent );
			case TreeType.PREHISTORIC_BugBehaviour:	 return new BTBehaviourLibraryPrehistoricC0T16( agent );
			case TreeType.PREHISTORIC_BugEvade:	 return new BTBehaviourLibraryPrehistoricC0T17( agent );
			case TreeType.PREHISTORIC_BugChase:	 return new BTBehaviourLibraryPrehistoricC0T18( agent );
			case TreeType.PREHISTORIC_BugHit:	 return new BTBehaviourLibraryPrehistoricC0T19( agent );
			case TreeType.PREHISTORIC_BugWander:	 return new BTBehaviourLibraryPrehistoricC0T20( agent );
			case TreeType.PREHISTORIC_BasiliskBehaviour:	 return new BTBehaviourLibraryPrehistoricC0T21( agent );
			case TreeType.PREHISTORIC_BasiliskChase:	 return new BTBehaviourLibraryPrehistoricC0T22( agent );
			case TreeType.PREHISTORIC_BasiliskEvade:	 return new BTBehaviourLibraryPrehistoricC0T23( agent );
			case TreeType.PREHISTORIC_BasiliskHit:	 return new BTBehaviourLibraryPrehistoricC0T24( agent );
			case TreeType.PREHISTORIC_BasiliskWander:	 return new BTBehaviourLibraryPrehistoricC0T25( agent );
			case TreeType.PREHISTORIC_BasiliskDeath:	 return new BTBehaviourLibraryPrehistoricC0T26( agent );
			case TreeType.FLYING_DragonBehaviour:	 return new BTBehaviourLibraryPrehistoricC1T0( agent );
			case TreeType.FLYING_DragonDeath:	 return new BTBehaviourLibraryPrehistoricC1T1( agent );
			case TreeType.FLYING_BatWander:	 return new BTBehaviourLibraryPrehistoricC1T2( agent );
			case TreeType.FLYING_BatDeath:	 return new BTBehaviourLibraryPrehistoricC1T3( agent );
			case TreeType.FLYING_BatBehaviour:	 return new BTBehaviourLibraryPrehistoricC1T4( agent );
			case TreeType.FLYING_BatHit:	 return new BTBehaviourLibraryPrehistoricC1T5( agent );
			case TreeType.FLYING_BatEvade:	 return new BTBehaviourLibraryPrehistoricC1T6( agent );
			case TreeType.FLYING_BatChase:	 return new BTBehaviourLibraryPrehistoricC1T7( agent );
			case TreeType.FLYING_DragonHit:	 return new BTBehaviourLibraryPrehistoricC1T8( agent );
			case TreeType.FLYING_DragonWander:	 return new BTBehaviourLibraryPrehistoricC1T9( agent );
			case TreeType.FLYING_DragonChase:	 return new BTBehaviourLibraryPrehistoricC1T10( agent );
			case TreeType.FLYING_DragonWanderFly:	 return new BTBehaviourLibraryPrehistoricC1T11( agent );
			case TreeType.FLYING_DragonChaseFly:	 return new BTBehaviourLibraryPrehistoricC1T12( agent );
			// TreeType.Unknown (40) and any value cast from an int outside 0..39 end up here.
			default: break;
		}
		
		// Callers must handle null, which means no tree exists for the requested type.
		return null;
	}
#endif

	public static bool IsAction( int id )
	{
		// Ids 1..17 match ActionType, including ActionType.Unknown (17), so an Unknown action
		// still counts as an action. Adding an action value past 17 requires moving both this
		// bound and the decorator range.
		return ( id >= 1 && id <= 17  );
	}

	public static bool IsDecorator( int id )
	{
		// Ids 18..30 match DecoratorType, including DecoratorType.Unknown (30). These ranges only
		// work because action and decorator ids never overlap; ContextType and PriorityType values
		// start again at 0 and are not covered by either check.
		return ( id >= 18 && id <= 30  );
	}
}
