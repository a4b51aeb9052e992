/// <summary>
/// Builds behaviour trees for an agent by tree type, and classifies numeric node ids as actions or
/// decorators. InstantiateTree switches over TreeType and returns one of twelve tree classes, while
/// IsAction and IsDecorator test an id against the ranges used by ActionType (1–13) and
/// DecoratorType (14–20).
/// </summary>
public class BLBehaviourLibraryEpic {
	/// <summary>
	/// Every call creates a new tree bound to the given agent, and each TreeType value except
	/// Unknown maps to its own class.
	/// </summary>
	public static Behave.Runtime.Tree InstantiateTree(BLBehaviourLibraryEpic.TreeType treeType, Behave.Runtime.IAgent agent) {
		switch(treeType) {
			case BLBehaviourLibraryEpic.TreeType.EPIC_WerewolfBehaviour : return new BTBehaviourLibraryEpicC0T0(agent);
			case BLBehaviourLibraryEpic.TreeType.EPIC_WerewolfChase : return new BTBehaviourLibraryEpicC0T1(agent);
			case BLBehaviourLibraryEpic.TreeType.EPIC_WerewolfDeath : return new BTBehaviourLibraryEpicC0T2(agent);
			case BLBehaviourLibraryEpic.TreeType.EPIC_WerewolfEvade : return new BTBehaviourLibraryEpicC0T3(agent);
			case BLBehaviourLibraryEpic.TreeType.EPIC_WerewolfHit : return new BTBehaviourLibraryEpicC0T4(agent);
			case BLBehaviourLibraryEpic.TreeType.EPIC_WerewolfWander : return new BTBehaviourLibraryEpicC0T5(agent);
			case BLBehaviourLibraryEpic.TreeType.EPIC_BarlogBehaviour : return new BTBehaviourLibraryEpicC0T6(agent);
			case BLBehaviourLibraryEpic.TreeType.EPIC_BarlogChase : return new BTBehaviourLibraryEpicC0T7(agent);
			case BLBehaviourLibraryEpic.TreeType.EPIC_BarlogDeath : return new BTBehaviourLibraryEpicC0T8(agent);
			case BLBehaviourLibraryEpic.TreeType.EPIC_BarlogEvade : return new BTBehaviourLibraryEpicC0T9(agent);
			case BLBehaviourLibraryEpic.TreeType.EPIC_BarlogHit : return new BTBehaviourLibraryEpicC0T10(agent);
			case BLBehaviourLibraryEpic.TreeType.EPIC_BarlogWander : return new BTBehaviourLibraryEpicC0T11(agent);
		}
		// Reached for TreeType.Unknown or any int cast outside 0–11, so callers must handle null.
		return null;
	}

	public enum ActionType {
		StartAnimation = 1,
		WalkRandomDir = 2,
		Stop = 3,
		RandomRotate = 4,
		Wait = 5,
		SeekPlayer = 6,
		Attack = 7,
		EvadePlayer = 8,
		DieEffect = 9,
		NotifyDeath = 10,
		AdjustExperience = 11,
		Destroy = 12,
		Unknown = 13
	}

	/// <summary>
	/// Decorator ids start right after the action ids so that a single int can be classified by
	/// range alone.
	/// </summary>
	public enum DecoratorType {
		WhileAlive = 14,
		WhilePlayerNotInRange = 15,
		Duration = 16,
		WhilePlayerInRange = 17,
		WhileHealth = 18,
		WhileNotHealth = 19,
		Unknown = 20
	}

	public enum ContextType {
		Unknown = 0
	}

	public enum PriorityType {
		PriorityOutput1 = 0,
		PriorityOutput2 = 1,
		PriorityOutput3 = 2,
		PriorityOutput4 = 3,
		PriorityOutput5 = 4,
		Unknown = 5
	}

	public enum TreeType {
		EPIC_WerewolfBehaviour = 0,
		EPIC_WerewolfChase = 1,
		EPIC_WerewolfDeath = 2,
		EPIC_WerewolfEvade = 3,
		EPIC_WerewolfHit = 4,
		EPIC_WerewolfWander = 5,
		EPIC_BarlogBehaviour = 6,
		EPIC_BarlogChase = 7,
		EPIC_BarlogDeath = 8,
		EPIC_BarlogEvade = 9,
		EPIC_BarlogHit = 10,
		EPIC_BarlogWander = 11,
		Unknown = 12
	}

	/// <summary>
	/// ActionType.Unknown (13) counts as an action; for example, 7 (Attack) gives true and 14 gives
	/// false.
	/// </summary>
	public static bool IsAction(int id) {
		return id >= 1 && id <= 13;
	}

	/// <summary>
	/// Ids of 0 or above 20 are neither an action nor a decorator.
	/// </summary>
	public static bool IsDecorator(int id) {
		return id >= 14 && id <= 20;
	}
}
