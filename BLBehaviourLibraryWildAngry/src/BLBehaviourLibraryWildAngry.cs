/*
 * Maps a behaviour-tree identifier to a newly built tree bound to one agent. It also names the
 * numbered kinds of priorities, contexts, actions and decorators that go with those trees. A
 * caller picks a TreeType value and passes it with an IAgent to InstantiateTree. That method walks
 * a chain of equality tests and constructs the matching BTBehaviourLibraryWildAngryT class, whose
 * numeric suffix equals the TreeType value. The class keeps no state, so each call returns a fresh
 * tree and calls can come in any order.
 */
using Behave.Runtime;

/// <summary>
/// Only a static method and nested enums are shown, so InstantiateTree is called without creating
/// an instance of this class.
/// </summary>
public class BLBehaviourLibraryWildAngry
{
    /// <summary>
    /// Each value from 0 to 21 selects one tree in InstantiateTree, and the class built for value n
    /// is BTBehaviourLibraryWildAngryTn; for example, WILD_PantherChase, 12, builds T12. Adding a
    /// tree means adding a value here and a matching branch in InstantiateTree, otherwise the new
    /// value falls through to the default result.
    /// </summary>
    public enum TreeType
    {
        WILD_BearBehaviour = 0,
        WILD_BearChase = 1,
        WILD_BearDeath = 2,
        WILD_BearEvade = 3,
        WILD_BearWander = 4,
        WILD_FeralPigAgressive = 5,
        WILD_FeralPigBehaviour = 6,
        WILD_FeralPigChase = 7,
        WILD_FeralPigDeath = 8,
        WILD_FeralPigEvade = 9,
        WILD_FeralPigWander = 10,
        WILD_PantherBehaviour = 11,
        WILD_PantherChase = 12,
        WILD_PantherDeath = 13,
        WILD_PantherEvade = 14,
        WILD_PantherWander = 15,
        WILD_PantherWanderClose = 16,
        WILD_TigerBehaviour = 17,
        WILD_TigerChase = 18,
        WILD_TigerDeath = 19,
        WILD_TigerEvade = 20,
        WILD_TigerWander = 21,
        /// <summary>
        /// Unknown, 22, has no branch in InstantiateTree and gets the default Tree, as does any
        /// integer cast to TreeType outside 0 to 21.
        /// </summary>
        Unknown = 22,
    }
    
    /// <summary>
    /// Numbered from 0 like TreeType, with Unknown, 5, one past the five outputs; none of these
    /// values is read by the code in this class.
    /// </summary>
    public enum PriorityType
    {
        PriorityOutput1 = 0,
        PriorityOutput2 = 1,
        PriorityOutput3 = 2,
        PriorityOutput4 = 3,
        PriorityOutput5 = 4,
        Unknown = 5,
    }
    
    /// <summary>
    /// Starts at 1 rather than 0, so the default value 0 of a ContextType variable matches no named
    /// member, not even Unknown.
    /// </summary>
    public enum ContextType
    {
        WhileNotHitSeq = 1,
        Unknown = 2,
    }
    
    /// <summary>
    /// Numbered 1 to 15 with Unknown last; as with ContextType, an uninitialised ActionType holds
    /// 0, which names no member.
    /// </summary>
    public enum ActionType
    {
        AdjustExperience = 1,
        Attack = 2,
        Destroy = 3,
        DieEffect = 4,
        EvadeTarget = 5,
        NotifyDeath = 6,
        RandomRotate = 7,
        SeekTarget = 8,
        SendMessage = 9,
        StartAnimation = 10,
        Stop = 11,
        Taunt = 12,
        Wait = 13,
        WalkRandomDir = 14,
        /// <summary>
        /// The alias members after Unknown reuse the values 2, 8, 10, 11 and 13, so AttackAction
        /// equals Attack, and so on. Because of that, a switch on ActionType cannot list both names
        /// of one value as separate cases, and turning such a value back into text may give either
        /// name.
        /// </summary>
        Unknown = 15,
        // The names T1 and T12 read these actions by.
        AttackAction = Attack, SeekTargetAction = SeekTarget, StartAnimationAction = StartAnimation, StopAction = Stop, WaitAction = Wait,
    }
    
    /// <summary>
    /// Numbering picks up at 16, right after ActionType's Unknown at 15, so no decorator value
    /// equals an action value; Unknown here is 26, and 0 again names no member.
    /// </summary>
    public enum DecoratorType
    {
        Duration = 16,
        WhileAlive = 17,
        WhileHealth = 18,
        WhileNotAngry = 19,
        WhileNotCreative = 20,
        WhileNotHealth = 21,
        WhileTargetInRange = 22,
        WhileTargetIsMob = 23,
        WhileTargetIsPlayer = 24,
        WhileTargetNotInRange = 25,
        Unknown = 26,
    }
    
    /// <summary>
    /// Tests treeType against each TreeType member in enum order, 0 up to 21, and returns at the
    /// first match, so at most one tree is constructed per call. The agent is handed unchanged to
    /// the chosen tree's constructor, and nothing here checks it for null. Example:
    /// WILD_FeralPigChase, value 7, fails the tests for 0 through 6 and returns new
    /// BTBehaviourLibraryWildAngryT7(agent).
    /// </summary>
    public static Tree InstantiateTree(TreeType treeType, IAgent agent)
    {
        // Every branch returns, so the nested else blocks only fix the order of the tests; the
        // tree chosen depends on treeType alone.
        if (treeType == TreeType.WILD_BearBehaviour)
        {
            return new BTBehaviourLibraryWildAngryT0(agent);
        }
        else
        {
            if (treeType == TreeType.WILD_BearChase)
            {
                return new BTBehaviourLibraryWildAngryT1(agent);
            }
            else
            {
                if (treeType == TreeType.WILD_BearDeath)
                {
                    return new BTBehaviourLibraryWildAngryT2(agent);
                }
                else
                {
                    if (treeType == TreeType.WILD_BearEvade)
                    {
                        return new BTBehaviourLibraryWildAngryT3(agent);
                    }
                    else
                    {
                        if (treeType == TreeType.WILD_BearWander)
                        {
                            return new BTBehaviourLibraryWildAngryT4(agent);
                        }
                        else
                        {
                            // WILD_FeralPigAgressive, value 5, has no counterpart among the bear's
                            // or tiger's trees; feral pig and panther each have six trees here,
                            // bear and tiger five.
                            if (treeType == TreeType.WILD_FeralPigAgressive)
                            {
                                return new BTBehaviourLibraryWildAngryT5(agent);
                            }
                            else
                            {
                                if (treeType == TreeType.WILD_FeralPigBehaviour)
                                {
                                    return new BTBehaviourLibraryWildAngryT6(agent);
                                }
                                else
                                {
                                    if (treeType == TreeType.WILD_FeralPigChase)
                                    {
                                        return new BTBehaviourLibraryWildAngryT7(agent);
                                    }
                                    else
                                    {
                                        if (treeType == TreeType.WILD_FeralPigDeath)
                                        {
                                            return new BTBehaviourLibraryWildAngryT8(agent);
                                        }
                                        else
                                        {
                                            if (treeType == TreeType.WILD_FeralPigEvade)
                                            {
                                                return new BTBehaviourLibraryWildAngryT9(agent);
                                            }
                                            else
                                            {
                                                if (treeType == TreeType.WILD_FeralPigWander)
                                                {
                                                    return new BTBehaviourLibraryWildAngryT10(agent);
                                                }
                                                else
                                                {
                                                    // Panther trees run from 11 to 16, and each one
                                                    // builds the T class with the same number.
                                                    if (treeType == TreeType.WILD_PantherBehaviour)
                                                    {
                                                        return new BTBehaviourLibraryWildAngryT11(agent);
                                                    }
                                                    else
                                                    {
                                                        if (treeType == TreeType.WILD_PantherChase)
                                                        {
                                                            return new BTBehaviourLibraryWildAngryT12(agent);
                                                        }
                                                        else
                                                        {
                                                            if (treeType == TreeType.WILD_PantherDeath)
                                                            {
                                                                return new BTBehaviourLibraryWildAngryT13(agent);
                                                            }
                                                            else
                                                            {
                                                                if (treeType == TreeType.WILD_PantherEvade)
                                                                {
                                                                    return new BTBehaviourLibraryWildAngryT14(agent);
                                                                }
                                                                else
                                                                {
                                                                    if (treeType == TreeType.WILD_PantherWander)
                                                                    {
                                                                        return new BTBehaviourLibraryWildAngryT15(agent);
                                                                    }
                                                                    else
                                                                    {
                                                                        // WILD_PantherWanderClose, 16, is the panther's
                                                                        // sixth tree and builds T16; the tiger trees after
                                                                        // it, 17 to 21, keep the rule that the value equals
                                                                        // the class suffix.
                                                                        if (treeType == TreeType.WILD_PantherWanderClose)
                                                                        {
                                                                            return new BTBehaviourLibraryWildAngryT16(agent);
                                                                        }
                                                                        else
                                                                        {
                                                                            if (treeType == TreeType.WILD_TigerBehaviour)
                                                                            {
                                                                                return new BTBehaviourLibraryWildAngryT17(agent);
                                                                            }
                                                                            else
                                                                            {
                                                                                if (treeType == TreeType.WILD_TigerChase)
                                                                                {
                                                                                    return new BTBehaviourLibraryWildAngryT18(agent);
                                                                                }
                                                                                else
                                                                                {
                                                                                    if (treeType == TreeType.WILD_TigerDeath)
                                                                                    {
                                                                                        return new BTBehaviourLibraryWildAngryT19(agent);
                                                                                    }
                                                                                    else
                                                                                    {
                                                                                        if (treeType == TreeType.WILD_TigerEvade)
                                                                                        {
                                                                                            return new BTBehaviourLibraryWildAngryT20(agent);
                                                                                        }
                                                                                        else
                                                                                        {
                                                                                            // Last named tree, value 21; anything still
                                                                                            // unmatched at this point is Unknown or an
                                                                                            // out-of-range cast.
                                                                                            if (treeType == TreeType.WILD_TigerWander)
                                                                                            {
                                                                                                return new BTBehaviourLibraryWildAngryT21(agent);
                                                                                            }
                                                                                            else
                                                                                            {
                                                                                                // The default of Tree is returned for every
                                                                                                // unmatched value, so callers must handle this
                                                                                                // result instead of a built tree; if Tree is a
                                                                                                // reference type, the result is null.
                                                                                                return default(Tree);
                                                                                            }
                                                                                        }
                                                                                    }
                                                                                }
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
    }
}
