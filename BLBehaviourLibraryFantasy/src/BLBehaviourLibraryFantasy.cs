public class BLBehaviourLibraryFantasy {
	public enum TreeType {
		FANTASY_TrollWander,
		FANTASY_TrollChase,
		FANTASY_TrollEvade,
		FANTASY_TrollBehaviour,
		FANTASY_TrollDeath,
		FANTASY_TrollHit,
		FANTASY_GoblinWarriorBehaviour,
		FANTASY_GoblinChase,
		FANTASY_GoblinDeath,
		FANTASY_GoblinEvade,
		FANTASY_GoblinHit,
		FANTASY_GoblinWander,
		Unknown
	}

	/// <summary>
	/// Declaration order is not numeric order (Output4 sits before Output3), so the implicit values
	/// here do not follow the digits in the names.
	/// </summary>
	public enum PriorityType{
		PriorityOutput1,
		PriorityOutput4,
		PriorityOutput3,
		PriorityOutput2,
		a1,
		a2,
		a3,
		a4,
		a5,
		a6,
		a7,
		a8,
		s1,
		s2,
		s3,
		s4,
		s5,
		s6,
		s7,
		p0,
		p1,
		p2,
		p3,
		p4,
		p5,
		Unknown
	}
	/// <summary>
	/// Values are explicit and start at 1; IsAction relies on them being contiguous from
	/// StartAnimation to Unknown.
	/// </summary>
	public enum ActionType {
		StartAnimation = 1,
        WalkRandomDir = 2,
        Wait = 3,
        Stop = 4,
        RandomRotate = 5,
        SeekPlayer = 6,
        Attack = 7,
        EvadePlayer = 8,
        Destroy = 9,
        NotifyDeath = 10,
        AdjustExperience = 11,
        DieEffect = 12,
        SendMessage = 13,
        Unknown = 14
	}
	/// <summary>
	/// Numbering starts at 15, right after ActionType.Unknown, so the IsAction and IsDecorator
	/// ranges stay apart.
	/// </summary>
	public enum DecoratorType {
		Duration = 15,
        WhileAlive = 16,
        WhilePlayerNotInRange = 17,
        WhilePlayerInRange = 18,
        WhileHealth = 19,
        WhileNotHealth = 20,
        WhileNotHit = 21,
        Unknown = 22
	}
	public enum ContextType {
		WhileNotHitSeq = 0,
		HitSeq = 1,
		Unknown = 2
	    }
	/// <summary>
	/// Maps each tree kind to its tree class, passing the agent to the constructor.
	/// TreeType.Unknown, and any int cast to TreeType outside the listed members, falls to default
	/// and returns null, so callers must check the result.
	/// </summary>
#if BEHAVE_FACTORY // the factory builds once every tree it names exists (most are missing): see README
	public static Behave.Runtime.Tree InstantiateTree (BLBehaviourLibraryFantasy.TreeType treeType, Behave.Runtime.IAgent agent)
		{
	                                BLBehaviourLibraryFantasy.TreeType tree;
	                                switch (tree = treeType) {
	                                case BLBehaviourLibraryFantasy.TreeType.FANTASY_TrollWander:
	                                        return new BTBehaviourLibraryFantasyC0T0 (agent);
	                                case BLBehaviourLibraryFantasy.TreeType.FANTASY_TrollChase:
	                                        return new BTBehaviourLibraryFantasyC0T1 (agent);
	                                case BLBehaviourLibraryFantasy.TreeType.FANTASY_TrollEvade:
	                                        return new BTBehaviourLibraryFantasyC0T2 (agent);
	                                case BLBehaviourLibraryFantasy.TreeType.FANTASY_TrollBehaviour:
	                                        return new BTBehaviourLibraryFantasyC0T3 (agent);
	                                case BLBehaviourLibraryFantasy.TreeType.FANTASY_TrollDeath:
	                                        return new BTBehaviourLibraryFantasyC0T4 (agent);
	                                case BLBehaviourLibraryFantasy.TreeType.FANTASY_TrollHit:
	                                        return new BTBehaviourLibraryFantasyC0T5 (agent);
	                                case BLBehaviourLibraryFantasy.TreeType.FANTASY_GoblinWarriorBehaviour:
	                                        return new BTBehaviourLibraryFantasyC0T6 (agent);
	                                case BLBehaviourLibraryFantasy.TreeType.FANTASY_GoblinChase:
	                                        return new BTBehaviourLibraryFantasyC0T7 (agent);
	                                case BLBehaviourLibraryFantasy.TreeType.FANTASY_GoblinDeath:
	                                        return new BTBehaviourLibraryFantasyC0T8 (agent);
	                                case BLBehaviourLibraryFantasy.TreeType.FANTASY_GoblinEvade:
	                                        return new BTBehaviourLibraryFantasyC0T9 (agent);
	                                case BLBehaviourLibraryFantasy.TreeType.FANTASY_GoblinHit:
	                                        return new BTBehaviourLibraryFantasyC0T10 (agent);
	                                case BLBehaviourLibraryFantasy.TreeType.FANTASY_GoblinWander:
	                                        return new BTBehaviourLibraryFantasyC0T11 (agent);
	                                default:
	                                        break;
	                                }
	                                return null;
		        }
#endif
	/// <summary>
	/// Action ids run 1 to 14 and decorator ids 15 to 22, so the two ranges never overlap and an id
	/// tests true for at most one of IsAction and IsDecorator. The Unknown member of each enum is
	/// inside its range, so 14 counts as an action and 22 as a decorator. Renumbering either enum
	/// shifts these checks.
	/// </summary>
	public static bool IsAction(int id) {
		return id >= (int)BLBehaviourLibraryFantasy.ActionType.StartAnimation && id <= (int)BLBehaviourLibraryFantasy.ActionType.Unknown;
		}
	public static bool IsDecorator(int id) {
		return id >= (int)BLBehaviourLibraryFantasy.DecoratorType.Duration && id <= (int)BLBehaviourLibraryFantasy.DecoratorType.Unknown;
		}
}
