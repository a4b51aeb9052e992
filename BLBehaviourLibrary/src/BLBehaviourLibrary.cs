/// <summary>
/// Maps tree types to concrete behaviour tree classes and classifies integer node ids.
/// InstantiateTree switches on a TreeType and builds the matching BTBehaviourLibrary tree around
/// the supplied agent, returning null for Unknown or any unmapped value. Action and decorator ids
/// share one int range, with actions at 1–14 and decorators at 15–22. Because of that layout,
/// IsAction and IsDecorator can each sort an id with two comparisons.
/// </summary>
public class BLBehaviourLibrary
{
	#region Behaviour Base Library classes and enums
	// Tree Types
	public enum TreeType
	{ 
		/// <summary>
		/// Values count up from 0 with no explicit numbers, so inserting or reordering an entry
		/// renumbers everything after it. The MOB_* entries 0–35 line up with the classes
		/// C0T0–C0T35 in InstantiateTree.
		/// </summary>
		MOB_WormWander, MOB_WormChase, MOB_WormEvade, MOB_WormBehaviour, MOB_WormDeath, MOB_WormHit, MOB_HugoBehaviour, MOB_HugoDeath, MOB_HugoEvade, MOB_HugoChase, MOB_HugoHit, MOB_HugoWander, 
		MOB_InsectBehaviour, MOB_InsectChase, MOB_InsectDeath, MOB_InsectEvade, MOB_InsectHit, MOB_InsectWander, MOB_GoblinBehaviour, MOB_SkeletonsBehaviour, MOB_SkeletonsChase, 
		MOB_SkeletonsDeath, MOB_SkeletonsEvade, MOB_SkeletonsHit, MOB_SkeletonsWander, MOB_GoblinChase, MOB_GoblinDeath, MOB_GoblinEvade, MOB_GoblinHit, MOB_GoblinWander, 
		/// <summary>
		/// HORSE_* entries are 36–39 and map to C1T0–C1T3, and DECORATION_* entries are 40–42 and
		/// map to C2T0–C2T2. Outside the MOB group, the class suffix is not the enum value.
		/// </summary>
		MOB_SpiderBehaviour, MOB_SpiderChase, MOB_SpiderDeath, MOB_SpiderEvade, MOB_SpiderHit, MOB_SpiderWander, HORSE_Wander, HORSE_HorseBehaviour, HORSE_Death, HORSE_Evade, 
		/// <summary>
		/// Unknown is 43 and has no case in InstantiateTree, so it falls through to the default and
		/// yields null.
		/// </summary>
		DECORATION_Lizard, DECORATION_Death, DECORATION_Wander, Unknown 
	};
    
	// Action Types
	public enum ActionType
	{ 
		StartAnimation = 1, WalkRandomDir = 2, Wait = 3, Stop = 4, RandomRotate = 5, SeekPlayer = 6, Attack = 7, 
		EvadePlayer = 8, Destroy = 9, NotifyDeath = 10, AdjustExperience = 11, DieEffect = 12, SendMessage = 13, 
		/// <summary>
		/// Unknown = 14 lies inside the range IsAction accepts, so IsAction(14) returns true.
		/// </summary>
		Unknown = 14
	};

	// Context Types
	public enum ContextType
	{
		WhileNotHitSeq = 0, HitSeq, 
		Agressiive,
		Unknown
	}
    
	// Decorator Types
	public enum DecoratorType
	{ 
		/// <summary>
		/// Only Duration is numbered; the rest follow on, so WhileAlive is 16, WhileNotHit is 21
		/// and Unknown is 22, the top of IsDecorator's range. Starting at 15 keeps decorator ids
		/// clear of action ids 1–14.
		/// </summary>
		Duration = 15, WhileAlive, WhilePlayerNotInRange, WhilePlayerInRange, WhileHealth, WhileNotHealth, 
		WhileNotHit, Unknown 
	};
    
	// Priority Types
	public enum PriorityType
	{ 
		/// <summary>
		/// Values are implicit from 0: PriorityOutput1 is 0, PriorityOutput4 is 1, PriorityOutput3
		/// is 2 and PriorityOutput2 is 3. The numeric order does not follow the digits in the
		/// names.
		/// </summary>
		PriorityOutput1, PriorityOutput4, PriorityOutput3, PriorityOutput2,
		/// <summary>
		/// Idle (4) and idle (12) are separate members, because C# names are case-sensitive.
		/// </summary>
		Idle, Wait, Dance, emotion, rotate, walk, jump, taunt, idle, jump_rotate,
		Walk, P1, P2, P3, P4, Unknown  
	};
	#endregion // Behaviour Base Library classes and enums

	// Node ids as int constants, the form DECORATION.Lizard (C2T0) reads them in.
	public const int StartAnimationAction = (int)ActionType.StartAnimation, WalkRandomDirAction = (int)ActionType.WalkRandomDir, WaitAction = (int)ActionType.Wait,
		StopAction = (int)ActionType.Stop, RandomRotateAction = (int)ActionType.RandomRotate, DestroyAction = (int)ActionType.Destroy,
		NotifyDeathAction = (int)ActionType.NotifyDeath, AdjustExperienceAction = (int)ActionType.AdjustExperience, DieEffectAction = (int)ActionType.DieEffect,
		DurationDecorator = (int)DecoratorType.Duration, WhileAliveDecorator = (int)DecoratorType.WhileAlive;

	/// <summary>
	/// Each call constructs a new tree bound to the given agent and caches nothing, so two calls
	/// with the same type produce two independent trees.
	/// </summary>
	public static Behave.Runtime.Tree InstantiateTree(TreeType treeType, Behave.Runtime.IAgent agent)
	{
		switch (treeType)
		{
			case TreeType.MOB_WormWander: return new BTBehaviourLibraryC0T0(agent);
			case TreeType.MOB_WormChase: return new BTBehaviourLibraryC0T1(agent);
			case TreeType.MOB_WormEvade: return new BTBehaviourLibraryC0T2(agent);
			case TreeType.MOB_WormBehaviour: return new BTBehaviourLibraryC0T3(agent);
			case TreeType.MOB_WormDeath: return new BTBehaviourLibraryC0T4(agent);
			case TreeType.MOB_WormHit: return new BTBehaviourLibraryC0T5(agent);
			case TreeType.MOB_HugoBehaviour: return new BTBehaviourLibraryC0T6(agent);
			case TreeType.MOB_HugoDeath: return new BTBehaviourLibraryC0T7(agent);
			case TreeType.MOB_HugoEvade: return new BTBehaviourLibraryC0T8(agent);
			case TreeType.MOB_HugoChase: return new BTBehaviourLibraryC0T9(agent);
			case TreeType.MOB_HugoHit: return new BTBehaviourLibraryC0T10(agent);
			case TreeType.MOB_HugoWander: return new BTBehaviourLibraryC0T11(agent);
			case TreeType.MOB_InsectBehaviour: return new BTBehaviourLibraryC0T12(agent);
			case TreeType.MOB_InsectChase: return new BTBehaviourLibraryC0T13(agent);
			case TreeType.MOB_InsectDeath: return new BTBehaviourLibraryC0T14(agent);
			case TreeType.MOB_InsectEvade: return new BTBehaviourLibraryC0T15(agent);
			case TreeType.MOB_InsectHit: return new BTBehaviourLibraryC0T16(agent);
			case TreeType.MOB_InsectWander: return new BTBehaviourLibraryC0T17(agent);
			case TreeType.MOB_GoblinBehaviour: return new BTBehaviourLibraryC0T18(agent);
			case TreeType.MOB_SkeletonsBehaviour: return new BTBehaviourLibraryC0T19(agent);
			case TreeType.MOB_SkeletonsChase: return new BTBehaviourLibraryC0T20(agent);
			case TreeType.MOB_SkeletonsDeath: return new BTBehaviourLibraryC0T21(agent);
			case TreeType.MOB_SkeletonsEvade: return new BTBehaviourLibraryC0T22(agent);
			case TreeType.MOB_SkeletonsHit: return new BTBehaviourLibraryC0T23(agent);
			case TreeType.MOB_SkeletonsWander: return new BTBehaviourLibraryC0T24(agent);
			case TreeType.MOB_GoblinChase: return new BTBehaviourLibraryC0T25(agent);
			case TreeType.MOB_GoblinDeath: return new BTBehaviourLibraryC0T26(agent);
			case TreeType.MOB_GoblinEvade: return new BTBehaviourLibraryC0T27(agent);
			case TreeType.MOB_GoblinHit: return new BTBehaviourLibraryC0T28(agent);
			case TreeType.MOB_GoblinWander: return new BTBehaviourLibraryC0T29(agent);
			case TreeType.MOB_SpiderBehaviour: return new BTBehaviourLibraryC0T30(agent);
			case TreeType.MOB_SpiderChase: return new BTBehaviourLibraryC0T31(agent);
			case TreeType.MOB_SpiderDeath: return new BTBehaviourLibraryC0T32(agent);
			case TreeType.MOB_SpiderEvade: return new BTBehaviourLibraryC0T33(agent);
			case TreeType.MOB_SpiderHit: return new BTBehaviourLibraryC0T34(agent);
			case TreeType.MOB_SpiderWander: return new BTBehaviourLibraryC0T35(agent);
			case TreeType.HORSE_Wander: return new BTBehaviourLibraryC1T0(agent);
			case TreeType.HORSE_HorseBehaviour: return new BTBehaviourLibraryC1T1(agent);
			case TreeType.HORSE_Death: return new BTBehaviourLibraryC1T2(agent);
			case TreeType.HORSE_Evade: return new BTBehaviourLibraryC1T3(agent);
			case TreeType.DECORATION_Lizard: return new BTBehaviourLibraryC2T0(agent);
			case TreeType.DECORATION_Death: return new BTBehaviourLibraryC2T1(agent);
			case TreeType.DECORATION_Wander: return new BTBehaviourLibraryC2T2(agent);
			// Reached by TreeType.Unknown and by any integer cast to TreeType outside 0–42.
			// Callers must check for null before using the result.
			default: return null;
		}
	}
	
	// Identify action
	public static bool IsAction(int id)
	{ 
		// The bounds are literals rather than enum values, so they have to be kept in step with
		// ActionType by hand. For example, 9 (Destroy) returns true and 15 (Duration) returns
		// false.
		return id >= 1 && id <= 14; 
	}
	
	// Identify decorator
	public static bool IsDecorator(int id)
	{ 
		// For example, 21 (WhileNotHit) returns true, while 0, 23 and negative ids return false.
		// No id passes both this check and IsAction.
		return id >= 15 && id <= 22;
	}
}
