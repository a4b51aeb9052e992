/*
 * Declares three enums that give fixed integer ids to contexts, actions and decorators, each
 * reserving -1 as Unknown.
 */
using System;
using Behave.Runtime;
using B = Behave.Runtime;

namespace BLBehaviourLibraryPets
{
    /// <summary>
    /// SnowmanBehaviour gets the value 0, one past the explicit -1 of Unknown.
    /// </summary>
    public enum ContextType { Unknown = -1, SnowmanBehaviour };
    public enum ActionType
    {
        /// <summary>
        /// Action ids are explicit and skip some numbers, so each name keeps its value regardless
        /// of declaration order.
        /// </summary>
        AttackAction = 1, AttackSnowballsAction = 3, DestroyAction = 4, DieEffectAction = 5, 
        DoNothingAction = 6, EvadeTargetAction = 9, FacePlayerAction = 10, IdleAction = 11, 
        IsSnowballAction = 12, LookAtAction = 13, LookAtTargetAction = 15, NotifyDeathAction = 16, 
        PetLoseExperienceAction = 17, SeekPlayerAction = 18, SeekTargetAction = 19, 
        StartAnimationAction = 20, StopAction = 22, TeleportToPlayerAction = 24, 
        WaitAction = 25, WalkRandomDirAction = 26, Unknown = -1
    };
    public enum DecoratorType
    {
        /// <summary>
        /// Decorator ids run from 28 to 45, above every action id, so no value appears in both
        /// enums.
        /// </summary>
        DurationDecorator = 28, WhileAliveDecorator = 35, WhileHealthDecorator = 37, 
        WhileNotCreativeDecorator = 38, WhileNotHealthDecorator = 39, 
        WhilePlayerInRangeDecorator = 40, WhilePlayerNotInRangeDecorator = 41, 
        WhileTargetInRangeDecorator = 42, WhileTargetIsLootDecorator = 43, 
        WhileTargetIsMobDecorator = 44, WhileTargetNotInRangeDecorator = 45, 
        Unknown = -1
    };
}
