/*
 * Turns a tree identifier into a behaviour-tree object for an agent, and sorts integer node ids
 * into action and decorator ranges. InstantiateTree switches on the nested TreeType enum and
 * builds the matching tree class, passing the agent to its constructor. IsAction and IsDecorator
 * test fixed inclusive ranges that line up with the integer values of ActionType and
 * DecoratorType. Because of this, the enum values and the range bounds must change together:
 * renumbering one without the other would misclassify ids.
 */
using Behave.Runtime;
using BehaveManager = Behave.Runtime.Manager;

public class BLBehaviourLibraryNPC
{
    /// <summary>
    /// Each call creates a fresh tree and passes the agent to its constructor unchanged. The caller
    /// gets null for Unknown or for any integer cast to TreeType that has no case, so the result
    /// must be checked before use.
    /// </summary>
    public static Tree InstantiateTree(TreeType treeType, IAgent agent)
    {
        // The numeric suffix of each class name equals the integer value of its enum member. For
        // example, NPC_HugoChase is 15 and maps to BTBehaviourLibraryNPCC0T15. The Goblin block
        // lists Wander first only because NPC_GoblinWander is 21.
        switch(treeType)
        {
            case TreeType.NPC_VikingBehaviour:  return new BTBehaviourLibraryNPCC0T0(agent);
            case TreeType.NPC_VikingDeath:  return new BTBehaviourLibraryNPCC0T1(agent);
            case TreeType.NPC_VikingEvade:  return new BTBehaviourLibraryNPCC0T2(agent);
            case TreeType.NPC_VikingChase:  return new BTBehaviourLibraryNPCC0T3(agent);
            case TreeType.NPC_VikingHit:  return new BTBehaviourLibraryNPCC0T4(agent);
            case TreeType.NPC_VikingWander:  return new BTBehaviourLibraryNPCC0T5(agent);
            case TreeType.NPC_VikingFacePlayer:  return new BTBehaviourLibraryNPCC0T6(agent);
            case TreeType.NPC_SourceOfLifeBehaviour:  return new BTBehaviourLibraryNPCC0T7(agent);
            case TreeType.NPC_SourceOfLifeChase:  return new BTBehaviourLibraryNPCC0T8(agent);
            case TreeType.NPC_SourceOfLifeDeath:  return new BTBehaviourLibraryNPCC0T9(agent);
            case TreeType.NPC_SourceOfLifeEvade:  return new BTBehaviourLibraryNPCC0T10(agent);
            case TreeType.NPC_SourceOfLifeFacePlayer:  return new BTBehaviourLibraryNPCC0T11(agent);
            case TreeType.NPC_SourceOfLifeHit:  return new BTBehaviourLibraryNPCC0T12(agent);
            case TreeType.NPC_SourceOfLifeWander:  return new BTBehaviourLibraryNPCC0T13(agent);
            case TreeType.NPC_HugoBehaviour:  return new BTBehaviourLibraryNPCC0T14(agent);
            case TreeType.NPC_HugoChase:  return new BTBehaviourLibraryNPCC0T15(agent);
            case TreeType.NPC_HugoDeath:  return new BTBehaviourLibraryNPCC0T16(agent);
            case TreeType.NPC_HugoEvade:  return new BTBehaviourLibraryNPCC0T17(agent);
            case TreeType.NPC_HugoFacePlayer:  return new BTBehaviourLibraryNPCC0T18(agent);
            case TreeType.NPC_HugoHit:  return new BTBehaviourLibraryNPCC0T19(agent);
            case TreeType.NPC_HugoWander:  return new BTBehaviourLibraryNPCC0T20(agent);
            case TreeType.NPC_GoblinWander:  return new BTBehaviourLibraryNPCC0T21(agent);
            case TreeType.NPC_GoblinBehaviour:  return new BTBehaviourLibraryNPCC0T22(agent);
            case TreeType.NPC_GoblinChase:  return new BTBehaviourLibraryNPCC0T23(agent);
            case TreeType.NPC_GoblinDeath:  return new BTBehaviourLibraryNPCC0T24(agent);
            case TreeType.NPC_GoblinEvade:  return new BTBehaviourLibraryNPCC0T25(agent);
            case TreeType.NPC_GoblinFacePlayer:  return new BTBehaviourLibraryNPCC0T26(agent);
            case TreeType.NPC_GoblinHit:  return new BTBehaviourLibraryNPCC0T27(agent);
            case TreeType.NPC_ThiefBehaviour:  return new BTBehaviourLibraryNPCC0T28(agent);
            case TreeType.NPC_ThiefChase:  return new BTBehaviourLibraryNPCC0T29(agent);
            case TreeType.NPC_ThiefDeath:  return new BTBehaviourLibraryNPCC0T30(agent);
            case TreeType.NPC_ThiefEvade:  return new BTBehaviourLibraryNPCC0T31(agent);
            case TreeType.NPC_ThiefFacePlayer:  return new BTBehaviourLibraryNPCC0T32(agent);
            case TreeType.NPC_ThiefHit:  return new BTBehaviourLibraryNPCC0T33(agent);
            case TreeType.NPC_ThiefWander:  return new BTBehaviourLibraryNPCC0T34(agent);
            case TreeType.NPC_MWarriorBehaviour:  return new BTBehaviourLibraryNPCC0T35(agent);
            case TreeType.NPC_MWarriorChase:  return new BTBehaviourLibraryNPCC0T36(agent);
            case TreeType.NPC_MWarriorDeath:  return new BTBehaviourLibraryNPCC0T37(agent);
            case TreeType.NPC_MWarriorEvade:  return new BTBehaviourLibraryNPCC0T38(agent);
            case TreeType.NPC_MWarriorFacePlayer:  return new BTBehaviourLibraryNPCC0T39(agent);
            case TreeType.NPC_MWarriorHit:  return new BTBehaviourLibraryNPCC0T40(agent);
            case TreeType.NPC_MWarriorWander:  return new BTBehaviourLibraryNPCC0T41(agent);
            case TreeType.NPC_FWarriorBehaviour:  return new BTBehaviourLibraryNPCC0T42(agent);
            case TreeType.NPC_FWarriorChase:  return new BTBehaviourLibraryNPCC0T43(agent);
            case TreeType.NPC_FWarriorDeath:  return new BTBehaviourLibraryNPCC0T44(agent);
            case TreeType.NPC_FWarriorEvade:  return new BTBehaviourLibraryNPCC0T45(agent);
            case TreeType.NPC_FWarriorFacePlayer:  return new BTBehaviourLibraryNPCC0T46(agent);
            case TreeType.NPC_FWarriorHit:  return new BTBehaviourLibraryNPCC0T47(agent);
            case TreeType.NPC_FWarriorWander:  return new BTBehaviourLibraryNPCC0T48(agent);
            case TreeType.NPC_SkeletonBehaviour:  return new BTBehaviourLibraryNPCC0T49(agent);
            case TreeType.NPC_SkeletonChase:  return new BTBehaviourLibraryNPCC0T50(agent);
            case TreeType.NPC_SkeletonDeath:  return new BTBehaviourLibraryNPCC0T51(agent);
            case TreeType.NPC_SkeletonEvade:  return new BTBehaviourLibraryNPCC0T52(agent);
            case TreeType.NPC_SkeletonFacePlayer:  return new BTBehaviourLibraryNPCC0T53(agent);
            case TreeType.NPC_SkeletonHit:  return new BTBehaviourLibraryNPCC0T54(agent);
            case TreeType.NPC_SkeletonWander:  return new BTBehaviourLibraryNPCC0T55(agent);
        }
        
        // Reached for TreeType.Unknown (56) or any value outside 0 to 55, since the switch has no
        // default.
        return null;
    }
    
    
    /// <summary>
    /// The bounds are inclusive and cover every ActionType value, Unknown = 15 included. For
    /// example, id 7 (Attack) returns true, while 0 and 16 return false.
    /// </summary>
    public static bool IsAction(int id)
    {
        return ( id >= 1 && id <= 15);
    }
    
    /// <summary>
    /// The range 16 to 23 begins one past the action range, so the two checks never both return
    /// true for the same id. Unknown = 23 counts as a decorator.
    /// </summary>
    public static bool IsDecorator(int id)
    {
        return ( id >= 16 && id <= 23);
    }
    
    
    /// <summary>
    /// These values run from 0 to 20 and overlap both id ranges, so IsAction(10) is true for the
    /// integer behind a1. The range checks only mean something for ids taken from ActionType or
    /// DecoratorType.
    /// </summary>
    public enum PriorityType
    {
        PriorityOutput1 = 0,
        PriorityOutput2 = 1,
        PriorityOutput3 = 2,
        p1 = 3,
        p2 = 4,
        p3 = 5,
        p4 = 6,
        d1 = 7,
        d2 = 8,
        d3 = 9,
        a1 = 10,
        a2 = 11,
        a3 = 12,
        a4 = 13,
        a5 = 14,
        a6 = 15,
        a7 = 16,
        w1 = 17,
        w2 = 18,
        w3 = 19,
        Unknown = 20,
    }
    
    
    /// <summary>
    /// Numbering starts at 1, so 0 is never an action id. Adding a member means moving Unknown and
    /// raising IsAction's upper bound, and the new value would then collide with DecoratorType's
    /// first value of 16.
    /// </summary>
    public enum ActionType 
    {
        StartAnimation = 1,
        WalkRandomDir = 2,
        Stop = 3,
        Wait = 4,
        RandomRotate = 5,
        SeekPlayer = 6,
        Attack = 7,
        EvadePlayer = 8,
        DieEffect = 9,
        NotifyDeath = 10,
        AdjustExperience = 11,
        Destroy = 12,
        SendMessage = 13,
        LookAtPlayer = 14,
        Unknown = 15,
    }
    
    /// <summary>
    /// Numbering continues straight after ActionType's Unknown (15), so action and decorator ids
    /// share one integer space without overlap.
    /// </summary>
    public enum DecoratorType
    {
        WhileAlive = 16,
        WhilePlayerNotInRange = 17,
        Duration = 18,
        WhilePlayerInRange = 19,
        WhileHealth = 20,
        WhileNotHealth = 21,
        WhileNotHit = 22,
        Unknown = 23,
    }
    
    /// <summary>
    /// Only one named context exists, and Unknown takes the next value, 1.
    /// </summary>
    public enum ContextType
    {
        Agressiive = 0,
        Unknown = 1,
    }
    
    /// <summary>
    /// The members are contiguous from 0 to 55, with seven per character and grouped by character.
    /// The order within each group differs: Viking has Death at 1 right after Behaviour, while
    /// SourceOfLife puts Chase at 8 before Death at 9. So a member's position cannot be found from
    /// a fixed offset inside a group.
    /// </summary>
    public enum TreeType
    {
        NPC_VikingBehaviour = 0,
        NPC_VikingDeath = 1,
        NPC_VikingEvade = 2,
        NPC_VikingChase = 3,
        NPC_VikingHit = 4,
        NPC_VikingWander = 5,
        NPC_VikingFacePlayer = 6,
        NPC_SourceOfLifeBehaviour = 7,
        NPC_SourceOfLifeChase = 8,
        NPC_SourceOfLifeDeath = 9,
        NPC_SourceOfLifeEvade = 10,
        NPC_SourceOfLifeFacePlayer = 11,
        NPC_SourceOfLifeHit = 12,
        NPC_SourceOfLifeWander = 13,
        NPC_HugoBehaviour = 14,
        NPC_HugoChase = 15,
        NPC_HugoDeath = 16,
        NPC_HugoEvade = 17,
        NPC_HugoFacePlayer = 18,
        NPC_HugoHit = 19,
        NPC_HugoWander = 20,
        NPC_GoblinWander = 21,
        NPC_GoblinBehaviour = 22,
        NPC_GoblinChase = 23,
        NPC_GoblinDeath = 24,
        NPC_GoblinEvade = 25,
        NPC_GoblinFacePlayer = 26,
        NPC_GoblinHit = 27,
        NPC_ThiefBehaviour = 28,
        NPC_ThiefChase = 29,
        NPC_ThiefDeath = 30,
        NPC_ThiefEvade = 31,
        NPC_ThiefFacePlayer = 32,
        NPC_ThiefHit = 33,
        NPC_ThiefWander = 34,
        NPC_MWarriorBehaviour = 35,
        NPC_MWarriorChase = 36,
        NPC_MWarriorDeath = 37,
        NPC_MWarriorEvade = 38,
        NPC_MWarriorFacePlayer = 39,
        NPC_MWarriorHit = 40,
        NPC_MWarriorWander = 41,
        NPC_FWarriorBehaviour = 42,
        NPC_FWarriorChase = 43,
        NPC_FWarriorDeath = 44,
        NPC_FWarriorEvade = 45,
        NPC_FWarriorFacePlayer = 46,
        NPC_FWarriorHit = 47,
        NPC_FWarriorWander = 48,
        NPC_SkeletonBehaviour = 49,
        NPC_SkeletonChase = 50,
        NPC_SkeletonDeath = 51,
        NPC_SkeletonEvade = 52,
        NPC_SkeletonFacePlayer = 53,
        NPC_SkeletonHit = 54,
        NPC_SkeletonWander = 55,
        /// <summary>
        /// No case in InstantiateTree matches this value, so passing it returns null.
        /// </summary>
        Unknown = 56,
    }
}
