/// <summary>
/// Id holders of the library's actions and decorators, read as BL<Node>.Id by MOB.HugoBehaviour (C0T6).
/// </summary>
public static class BLStartAnimation { public const int Id = (int)BLBehaviourLibrary.ActionType.StartAnimation; }
/// <summary>
/// Each Id is a const copied from the matching enum member, so its number is built into every
/// caller at compile time. If the enum values in BLBehaviourLibrary change, code that reads these
/// Ids keeps the old numbers until it is rebuilt.
/// </summary>
public static class BLWalkRandomDir { public const int Id = (int)BLBehaviourLibrary.ActionType.WalkRandomDir; }
public static class BLWait { public const int Id = (int)BLBehaviourLibrary.ActionType.Wait; }
public static class BLStop { public const int Id = (int)BLBehaviourLibrary.ActionType.Stop; }
public static class BLRandomRotate { public const int Id = (int)BLBehaviourLibrary.ActionType.RandomRotate; }
public static class BLSeekPlayer { public const int Id = (int)BLBehaviourLibrary.ActionType.SeekPlayer; }
public static class BLAttack { public const int Id = (int)BLBehaviourLibrary.ActionType.Attack; }
public static class BLEvadePlayer { public const int Id = (int)BLBehaviourLibrary.ActionType.EvadePlayer; }
public static class BLDestroy { public const int Id = (int)BLBehaviourLibrary.ActionType.Destroy; }
public static class BLNotifyDeath { public const int Id = (int)BLBehaviourLibrary.ActionType.NotifyDeath; }
public static class BLAdjustExperience { public const int Id = (int)BLBehaviourLibrary.ActionType.AdjustExperience; }
public static class BLDieEffect { public const int Id = (int)BLBehaviourLibrary.ActionType.DieEffect; }
public static class BLSendMessage { public const int Id = (int)BLBehaviourLibrary.ActionType.SendMessage; }
/// <summary>
/// From here on the Ids come from DecoratorType instead of ActionType. The two enums are separate,
/// so an action Id and a decorator Id can hold the same integer, and a reader must already know
/// which kind it holds. A new node needs its own one-line class here with the same pattern.
/// </summary>
public static class BLDuration { public const int Id = (int)BLBehaviourLibrary.DecoratorType.Duration; }
public static class BLWhileAlive { public const int Id = (int)BLBehaviourLibrary.DecoratorType.WhileAlive; }
public static class BLWhilePlayerNotInRange { public const int Id = (int)BLBehaviourLibrary.DecoratorType.WhilePlayerNotInRange; }
public static class BLWhilePlayerInRange { public const int Id = (int)BLBehaviourLibrary.DecoratorType.WhilePlayerInRange; }
public static class BLWhileHealth { public const int Id = (int)BLBehaviourLibrary.DecoratorType.WhileHealth; }
public static class BLWhileNotHealth { public const int Id = (int)BLBehaviourLibrary.DecoratorType.WhileNotHealth; }
public static class BLWhileNotHit { public const int Id = (int)BLBehaviourLibrary.DecoratorType.WhileNotHit; }
