/*
 * Maps tree identifiers to concrete behaviour-tree classes and sorts integer node ids into action
 * and decorator ranges. The enums name priority outputs, trees, actions, contexts and decorators.
 * InstantiateTree builds a new tree for the given agent on each call, while IsAction and
 * IsDecorator test the numeric ranges that ActionType and DecoratorType occupy. Actions and
 * decorators share one id space, so no id passes both checks.
 */
using Behave.Runtime;

public class BLBehaviourLibraryWild
{
public enum PriorityType
{
PriorityOutput1 = 0,
PriorityOutput2 = 1,
PriorityOutput3 = 2,
w1 = 3,
w2 = 4,
w3 = 5,
w4 = 6,
s1 = 7,
s2 = 8,
e1 = 9,
e2 = 10,
e3 = 11,
Unknown = 12
}

public enum TreeType
{
WILD_JackelopeWander = 0,
WILD_JackelopeEvade = 1,
WILD_JackelopeBehaviour = 2,
WILD_Death = 3,
WILD_JackelopeHit = 4,
WILD_CowBehaviour = 5,
WILD_CowEvade = 6,
WILD_CowWander = 7,
WILD_BobCatBehaviour = 8,
WILD_BobCatEvade = 9,
WILD_BobCatHit = 10,
WILD_BobCatWander = 11,
WILD_ChupacabraBehaviour = 12,
WILD_ChupacabraEvade = 13,
WILD_ChupacabraHit = 14,
WILD_ChupacabraWander = 15,
WILD_SquirrelBehaviour = 16,
WILD_SquirrelEvade = 17,
WILD_SquirrelHit = 18,
WILD_SquirrelWander = 19,
WILD_PigBehaviour = 20,
WILD_PigEvade = 21,
WILD_PigWander = 22,
WILD_PigDeath = 23,
Unknown = 24
}

/// <summary>
/// Numbering starts at 1, not 0, so ActionType values run 1 to 11, Unknown included, which is
/// exactly the range IsAction accepts.
/// </summary>
public enum ActionType
{
StartAnimation = 1,
WalkRandomDir = 2,
Wait = 3,
Stop = 4,
RandomRotate = 5,
EvadePlayer = 6,
Destroy = 7,
NotifyDeath = 8,
AdjustExperience = 9,
DieEffect = 10,
Unknown = 11
}

public enum ContextType
{
WhileNotHitSeq = 0,
HitSeq = 1,
Unknown = 2
}

/// <summary>
/// Values continue straight after ActionType, 12 to 18 with Unknown included, matching the range
/// IsDecorator accepts.
/// </summary>
public enum DecoratorType
{
Duration = 12,
WhileAlive = 13,
WhilePlayerNotInRange = 14,
WhilePlayerInRange = 15,
WhileHealth = 16,
WhileNotHealth = 17,
Unknown = 18
}

/// <summary>
/// Each case constructs a fresh tree bound to the agent, and class suffixes follow enum values; for
/// example WILD_CowBehaviour (5) gives BTBehaviourLibraryWildC0T5.
/// </summary>
public static Tree InstantiateTree(TreeType treeType, IAgent agent)
{
switch(treeType)
{
case TreeType.WILD_JackelopeWander:
return new BTBehaviourLibraryWildC0T0(agent);
case TreeType.WILD_JackelopeEvade:
return new BTBehaviourLibraryWildC0T1(agent);
case TreeType.WILD_JackelopeBehaviour:
return new BTBehaviourLibraryWildC0T2(agent);
case TreeType.WILD_Death:
return new BTBehaviourLibraryWildC0T3(agent);
case TreeType.WILD_JackelopeHit:
return new BTBehaviourLibraryWildC0T4(agent);
case TreeType.WILD_CowBehaviour:
return new BTBehaviourLibraryWildC0T5(agent);
case TreeType.WILD_CowEvade:
return new BTBehaviourLibraryWildC0T6(agent);
case TreeType.WILD_CowWander:
return new BTBehaviourLibraryWildC0T7(agent);
case TreeType.WILD_BobCatBehaviour:
return new BTBehaviourLibraryWildC0T8(agent);
case TreeType.WILD_BobCatEvade:
return new BTBehaviourLibraryWildC0T9(agent);
case TreeType.WILD_BobCatHit:
return new BTBehaviourLibraryWildC0T10(agent);
case TreeType.WILD_BobCatWander:
return new BTBehaviourLibraryWildC0T11(agent);
case TreeType.WILD_ChupacabraBehaviour:
return new BTBehaviourLibraryWildC0T12(agent);
case TreeType.WILD_ChupacabraEvade:
return new BTBehaviourLibraryWildC0T13(agent);
case TreeType.WILD_ChupacabraHit:
return new BTBehaviourLibraryWildC0T14(agent);
case TreeType.WILD_ChupacabraWander:
return new BTBehaviourLibraryWildC0T15(agent);
case TreeType.WILD_SquirrelBehaviour:
return new BTBehaviourLibraryWildC0T16(agent);
case TreeType.WILD_SquirrelEvade:
return new BTBehaviourLibraryWildC0T17(agent);
case TreeType.WILD_SquirrelHit:
return new BTBehaviourLibraryWildC0T18(agent);
case TreeType.WILD_SquirrelWander:
return new BTBehaviourLibraryWildC0T19(agent);
case TreeType.WILD_PigBehaviour:
return new BTBehaviourLibraryWildC0T20(agent);
case TreeType.WILD_PigEvade:
return new BTBehaviourLibraryWildC0T21(agent);
case TreeType.WILD_PigWander:
return new BTBehaviourLibraryWildC0T22(agent);
case TreeType.WILD_PigDeath:
return new BTBehaviourLibraryWildC0T23(agent);
}
// Reached for TreeType.Unknown or any cast integer outside the cases, such as 30, so callers must
// handle null.
return null;
}

public static bool IsAction(int id)
{
// Unknown (11) still counts as an action; 12 returns false here but true in IsDecorator.
return (id >= 1 && id <= 11);
}

public static bool IsDecorator(int id)
{
// Includes DecoratorType.Unknown (18); 0 and anything above 18 fail both checks.
return (id >= 12 && id <= 18);
}
}
