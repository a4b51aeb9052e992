/*
 * Turns a tree kind into a newly built behaviour tree for one agent, and declares the numeric
 * kinds of actions, decorators, contexts, priorities and trees. InstantiateTree is the single
 * entry point. A caller passes a TreeType and an IAgent, the switch picks the generated class
 * whose numeric suffix equals the TreeType's integer value, and the agent goes to that class's
 * constructor. No state is kept between calls, and each call builds a new object. The enums hold
 * only numbers: ActionType uses 1 to 27 and DecoratorType uses 28 to 46, so no value is shared
 * between them, while PriorityType and TreeType count from 0.
 */
using Behave.Runtime;

public class BLBehaviourLibraryPets {
    /// <summary>
    /// Returns null instead of throwing for TreeType.Unknown (73) and for any integer cast to
    /// TreeType outside 0 to 72, so callers must check the result before running it. Each case
    /// constructs a new instance, so two calls with the same type and agent yield two separate
    /// trees.
    /// </summary>
    public static Tree InstantiateTree(TreeType treeType, Behave.Runtime.IAgent agent) {

        // Case order and class suffixes follow the TreeType integer values. For example,
        // SNOWMAN_ChaseEnemy is the 55th member, value 54, and builds BTBehaviourLibraryPetsT54.
        // The cases match by name, so inserting a TreeType member mid-list leaves them correct but
        // raises the integer of every later member by one; an integer kind kept from before the
        // change would then select a different tree.
        switch (treeType) {
            case TreeType.ALIENDOG_AlienDogBehaviour:
                return new BTBehaviourLibraryPetsT0(agent);
            case TreeType.ALIENDOG_AlienDogCoolectLoot:
                return new BTBehaviourLibraryPetsT1(agent);
            case TreeType.ALIENDOG_Attack:
                return new BTBehaviourLibraryPetsT2(agent);
            case TreeType.ALIENDOG_ChaseEnemy:
                return new BTBehaviourLibraryPetsT3(agent);
            case TreeType.ALIENDOG_Death:
                return new BTBehaviourLibraryPetsT4(agent);
            case TreeType.ALIENDOG_EvadeEnemy:
                return new BTBehaviourLibraryPetsT5(agent);
            case TreeType.ALIENDOG_FollowPlayer:
                return new BTBehaviourLibraryPetsT6(agent);
            case TreeType.ALIENDOG_SpecialAction:
                return new BTBehaviourLibraryPetsT7(agent);
            case TreeType.ALIENDOG_TeleportToPlayer:
                return new BTBehaviourLibraryPetsT8(agent);
            case TreeType.ALIENDOG_Wander:
                return new BTBehaviourLibraryPetsT9(agent);
            case TreeType.CAT_CatBehaviour:
                return new BTBehaviourLibraryPetsT10(agent);
            case TreeType.CAT_CatCollectLoot:
                return new BTBehaviourLibraryPetsT11(agent);
            case TreeType.CAT_Death:
                return new BTBehaviourLibraryPetsT12(agent);
            case TreeType.CAT_EvadeEnemy:
                return new BTBehaviourLibraryPetsT13(agent);
            case TreeType.CAT_FollowPlayer:
                return new BTBehaviourLibraryPetsT14(agent);
            case TreeType.CAT_TeleportToPlayer:
                return new BTBehaviourLibraryPetsT15(agent);
            case TreeType.CAT_Wander:
                return new BTBehaviourLibraryPetsT16(agent);
            case TreeType.DOG_CollectLoot:
                return new BTBehaviourLibraryPetsT17(agent);
            case TreeType.DOG_Death:
                return new BTBehaviourLibraryPetsT18(agent);
            case TreeType.DOG_DogBehaviour:
                return new BTBehaviourLibraryPetsT19(agent);
            case TreeType.DOG_EvadeEnemy:
                return new BTBehaviourLibraryPetsT20(agent);
            case TreeType.DOG_FollowPlayer:
                return new BTBehaviourLibraryPetsT21(agent);
            case TreeType.DOG_TeleportToPlayer:
                return new BTBehaviourLibraryPetsT22(agent);
            case TreeType.DOG_Wander:
                return new BTBehaviourLibraryPetsT23(agent);
            // The FLYING group is the largest, with 19 members from value 24 to 42. Many of its
            // kinds come in pairs with a Fly variant, such as DragonAttack (24) and
            // DragonAttackFly (25), and each variant maps to its own class.
            case TreeType.FLYING_DragonAttack:
                return new BTBehaviourLibraryPetsT24(agent);
            case TreeType.FLYING_DragonAttackFly:
                return new BTBehaviourLibraryPetsT25(agent);
            case TreeType.FLYING_DragonBehaviour:
                return new BTBehaviourLibraryPetsT26(agent);
            case TreeType.FLYING_DragonChaseEnemy:
                return new BTBehaviourLibraryPetsT27(agent);
            case TreeType.FLYING_DragonChaseEnemyFly:
                return new BTBehaviourLibraryPetsT28(agent);
            case TreeType.FLYING_DragonCollectLoot:
                return new BTBehaviourLibraryPetsT29(agent);
            case TreeType.FLYING_DragonCollectLootFly:
                return new BTBehaviourLibraryPetsT30(agent);
            case TreeType.FLYING_DragonDeath:
                return new BTBehaviourLibraryPetsT31(agent);
            case TreeType.FLYING_DragonEvadeEnemy:
                return new BTBehaviourLibraryPetsT32(agent);
            case TreeType.FLYING_DragonEvadeEnemyFly:
                return new BTBehaviourLibraryPetsT33(agent);
            case TreeType.FLYING_DragonFollowPlayer:
                return new BTBehaviourLibraryPetsT34(agent);
            case TreeType.FLYING_DragonFollowPlayerFly:
                return new BTBehaviourLibraryPetsT35(agent);
            case TreeType.FLYING_DragonSpecialAction:
                return new BTBehaviourLibraryPetsT36(agent);
            case TreeType.FLYING_DragonSpecialActionFly:
                return new BTBehaviourLibraryPetsT37(agent);
            case TreeType.FLYING_DragonWander:
                return new BTBehaviourLibraryPetsT38(agent);
            case TreeType.FLYING_DragonWanderFly:
                return new BTBehaviourLibraryPetsT39(agent);
            case TreeType.FLYING_MobInRange:
                return new BTBehaviourLibraryPetsT40(agent);
            case TreeType.FLYING_PlayerInRange:
                return new BTBehaviourLibraryPetsT41(agent);
            case TreeType.FLYING_TeleportToPlayer:
                return new BTBehaviourLibraryPetsT42(agent);
            case TreeType.MECH_Attack:
                return new BTBehaviourLibraryPetsT43(agent);
            case TreeType.MECH_ChaseEnemy:
                return new BTBehaviourLibraryPetsT44(agent);
            case TreeType.MECH_CollectLoot:
                return new BTBehaviourLibraryPetsT45(agent);
            case TreeType.MECH_Death:
                return new BTBehaviourLibraryPetsT46(agent);
            case TreeType.MECH_EvadeEnemy:
                return new BTBehaviourLibraryPetsT47(agent);
            case TreeType.MECH_FollowPlayer:
                return new BTBehaviourLibraryPetsT48(agent);
            case TreeType.MECH_MechBehaviour:
                return new BTBehaviourLibraryPetsT49(agent);
            case TreeType.MECH_Rockets:
                return new BTBehaviourLibraryPetsT50(agent);
            case TreeType.MECH_TeleportToPlayer:
                return new BTBehaviourLibraryPetsT51(agent);
            case TreeType.MECH_Wander:
                return new BTBehaviourLibraryPetsT52(agent);
            case TreeType.SNOWMAN_Attack:
                return new BTBehaviourLibraryPetsT53(agent);
            case TreeType.SNOWMAN_ChaseEnemy:
                return new BTBehaviourLibraryPetsT54(agent);
            case TreeType.SNOWMAN_CollectLoot:
                return new BTBehaviourLibraryPetsT55(agent);
            case TreeType.SNOWMAN_Death:
                return new BTBehaviourLibraryPetsT56(agent);
            case TreeType.SNOWMAN_EvadeEnemy:
                return new BTBehaviourLibraryPetsT57(agent);
            case TreeType.SNOWMAN_FollowPlayer:
                return new BTBehaviourLibraryPetsT58(agent);
            case TreeType.SNOWMAN_Snowballs:
                return new BTBehaviourLibraryPetsT59(agent);
            case TreeType.SNOWMAN_SnowmanBehaviour:
                return new BTBehaviourLibraryPetsT60(agent);
            case TreeType.SNOWMAN_TeleportToPlayer:
                return new BTBehaviourLibraryPetsT61(agent);
            case TreeType.SNOWMAN_Wander:
                return new BTBehaviourLibraryPetsT62(agent);
            case TreeType.SPIDER_SpiderAttack:
                return new BTBehaviourLibraryPetsT63(agent);
            case TreeType.SPIDER_SpiderBehaviour:
                return new BTBehaviourLibraryPetsT64(agent);
            case TreeType.SPIDER_SpiderChaseEnemy:
                return new BTBehaviourLibraryPetsT65(agent);
            case TreeType.SPIDER_SpiderCollectLoot:
                return new BTBehaviourLibraryPetsT66(agent);
            case TreeType.SPIDER_SpiderDeath:
                return new BTBehaviourLibraryPetsT67(agent);
            case TreeType.SPIDER_SpiderEvadeEnemy:
                return new BTBehaviourLibraryPetsT68(agent);
            case TreeType.SPIDER_SpiderFollowPlayer:
                return new BTBehaviourLibraryPetsT69(agent);
            case TreeType.SPIDER_SpiderSpecialAction:
                return new BTBehaviourLibraryPetsT70(agent);
            case TreeType.SPIDER_SpiderWander:
                return new BTBehaviourLibraryPetsT71(agent);
            case TreeType.SPIDER_TeleportToPlayer:
                return new BTBehaviourLibraryPetsT72(agent);
            // Reached for Unknown and for out-of-range casts. A TreeType member added without a
            // matching case also ends here and yields null, because a C# switch does not require
            // every enum member to be covered.
            default:
                return null;
        }
    }

    /// <summary>
    /// Values start at 1 and rise by one per member, ending with Unknown at 27. No member has the
    /// value 0, so default(ActionType) matches no name.
    /// </summary>
    public enum ActionType
    {
        Attack = 1,
        AttackMechRocket,
        AttackSnowballs,
        Destroy,
        DieEffect,
        DragonSeekPlayer,
        DragonSeekTarget,
        EnableBreath,
        EvadeTarget,
        FacePlayer,
        Fly,
        FlyRandomDir,
        FlyRandomDirHorisontal,
        Jump,
        LookAtTarget,
        NotifyDeath,
        PetLoseExperience,
        SeekPlayer,
        SeekTarget,
        StartAnimation,
        /// <summary>
        /// stop (21) and Stop (22) are separate members because C# names are case-sensitive;
        /// StopAction below takes Stop's value, 22.
        /// </summary>
        stop,
        Stop,
        StopFlying,
        TeleportToPlayer,
        Wait,
        WalkRandomDir,
        Unknown,
        // The names other trees read these actions by; T54 and T55 name StartAnimation and SeekTarget after their trees.
        AttackAction = Attack, AttackMechRocketAction = AttackMechRocket, DestroyAction = Destroy, DieEffectAction = DieEffect,
        /// <summary>
        /// Each alias has the same value as its target, e.g. AttackAction == Attack == 1. Because
        /// of this, one switch cannot list both as case labels, and ToString on a shared value may
        /// return either name. Every alias is given an explicit value; a member added after them
        /// without one would take the last alias's value plus one, here SeekTarget 19 + 1 = 20, the
        /// same as StartAnimation.
        /// </summary>
        EvadeTargetAction = EvadeTarget, FlyRandomDirAction = FlyRandomDir, FlyRandomDirHorisontalAction = FlyRandomDirHorisontal,
        LookAtTargetAction = LookAtTarget, NotifyDeathAction = NotifyDeath, PetLoseExperienceAction = PetLoseExperience,
        SeekTargetAction = SeekTarget, StartAnimationAction = StartAnimation, StopAction = Stop, StopFlyingAction = StopFlying,
        TeleportToPlayerAction = TeleportToPlayer, WaitAction = Wait, SNOWMANChaseEnemy = StartAnimation, SNOWMANCollectLoot = SeekTarget
    }

    /// <summary>
    /// Holds a single member, Unknown, at 1; default(ContextType) is 0 and matches no name.
    /// </summary>
    public enum ContextType
    {
        Unknown = 1
    }

    /// <summary>
    /// Numbering starts at 28, one past ActionType.Unknown (27), so Duration is 28, Unknown is 46
    /// and no decorator value equals an action value. Adding a member to ActionType before its
    /// Unknown would move that Unknown to 28, the same number as Duration.
    /// </summary>
    public enum DecoratorType
    {
        Duration = 28,
        IfFlying,
        IfGrounded,
        IfNotFlying,
        IfPlayerHigh,
        IfRandom,
        IfTargetHigh,
        WhileAlive,
        WhileHaveRockets,
        WhileHealth,
        WhileNotCreative,
        WhileNotHealth,
        WhilePlayerInRange,
        WhilePlayerNotInRange,
        WhileTargetInRange,
        WhileTargetIsLoot,
        WhileTargetIsMob,
        WhileTargetNotInRange,
        /// <summary>
        /// Unknown is 46. The aliases after it reuse Duration (28), IfGrounded (30) and IfRandom
        /// (33), so they add no new values.
        /// </summary>
        Unknown,
        // The names other trees read these decorators by.
        DurationDecorator = Duration, IfGroundedDecorator = IfGrounded, IfRandomDecorator = IfRandom
    }

    /// <summary>
    /// Counts from 0, so PriorityOutput1 is 0 and PriorityOutput6 is 5; Unknown is 6, one past the
    /// last output.
    /// </summary>
    public enum PriorityType
    {
        PriorityOutput1,
        PriorityOutput2,
        PriorityOutput3,
        PriorityOutput4,
        PriorityOutput5,
        PriorityOutput6,
        Unknown
    }

    /// <summary>
    /// Values run from 0 for ALIENDOG_AlienDogBehaviour to 72 for SPIDER_TeleportToPlayer, grouped
    /// by the prefix before the underscore. Each of these 73 members has its own case in
    /// InstantiateTree.
    /// </summary>
    public enum TreeType
    {
        ALIENDOG_AlienDogBehaviour,
        ALIENDOG_AlienDogCoolectLoot,
        ALIENDOG_Attack,
        ALIENDOG_ChaseEnemy,
        ALIENDOG_Death,
        ALIENDOG_EvadeEnemy,
        ALIENDOG_FollowPlayer,
        ALIENDOG_SpecialAction,
        ALIENDOG_TeleportToPlayer,
        ALIENDOG_Wander,
        CAT_CatBehaviour,
        CAT_CatCollectLoot,
        CAT_Death,
        CAT_EvadeEnemy,
        CAT_FollowPlayer,
        CAT_TeleportToPlayer,
        CAT_Wander,
        DOG_CollectLoot,
        DOG_Death,
        DOG_DogBehaviour,
        DOG_EvadeEnemy,
        DOG_FollowPlayer,
        DOG_TeleportToPlayer,
        DOG_Wander,
        FLYING_DragonAttack,
        FLYING_DragonAttackFly,
        FLYING_DragonBehaviour,
        FLYING_DragonChaseEnemy,
        FLYING_DragonChaseEnemyFly,
        FLYING_DragonCollectLoot,
        FLYING_DragonCollectLootFly,
        FLYING_DragonDeath,
        FLYING_DragonEvadeEnemy,
        FLYING_DragonEvadeEnemyFly,
        FLYING_DragonFollowPlayer,
        FLYING_DragonFollowPlayerFly,
        FLYING_DragonSpecialAction,
        FLYING_DragonSpecialActionFly,
        FLYING_DragonWander,
        FLYING_DragonWanderFly,
        FLYING_MobInRange,
        FLYING_PlayerInRange,
        FLYING_TeleportToPlayer,
        MECH_Attack,
        MECH_ChaseEnemy,
        MECH_CollectLoot,
        MECH_Death,
        MECH_EvadeEnemy,
        MECH_FollowPlayer,
        MECH_MechBehaviour,
        MECH_Rockets,
        MECH_TeleportToPlayer,
        MECH_Wander,
        SNOWMAN_Attack,
        SNOWMAN_ChaseEnemy,
        SNOWMAN_CollectLoot,
        SNOWMAN_Death,
        SNOWMAN_EvadeEnemy,
        SNOWMAN_FollowPlayer,
        SNOWMAN_Snowballs,
        SNOWMAN_SnowmanBehaviour,
        SNOWMAN_TeleportToPlayer,
        SNOWMAN_Wander,
        SPIDER_SpiderAttack,
        SPIDER_SpiderBehaviour,
        SPIDER_SpiderChaseEnemy,
        SPIDER_SpiderCollectLoot,
        SPIDER_SpiderDeath,
        SPIDER_SpiderEvadeEnemy,
        SPIDER_SpiderFollowPlayer,
        SPIDER_SpiderSpecialAction,
        SPIDER_SpiderWander,
        SPIDER_TeleportToPlayer,
        /// <summary>
        /// Unknown is 73 and has no case in InstantiateTree, so passing it returns null.
        /// </summary>
        Unknown
    }
}
