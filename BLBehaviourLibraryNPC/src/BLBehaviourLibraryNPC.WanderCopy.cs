/// <summary>
/// Declares the ID sets the tree dispatches on: action IDs 10–13 and decorator ID 15 match
/// TickAgent's branches, PriorityType holds the selector results -2, -1 and 0, and ContextType has
/// only Unknown.
/// </summary>
public abstract class BLBehaviourLibraryNPC : Behave.Runtime.Tree {
    public enum ActionType {
        Stop = 11,
        StartAnimation = 10,
        Wait = 12,
        WalkRandomDir = 13,
        Unknown = 0
    }

    public enum DecoratorType {
        Duration = 15,
        Unknown = 0
    }

    public enum PriorityType {
        Unknown = -2,
        PriorityOutput1 = -1,
        PriorityOutput2 = 0
    }

    public enum ContextType {
        Unknown = 0
    }

}
