extern alias behavet;
using System;
using behavet::Behave.Runtime;

/// <summary>
/// The agent a pet or wild animal script would be, for the bt commands: its Tick methods are bound
/// to the tree by name (Tick&lt;Name&gt;Action/Decorator); each prints the node with its parameters and
/// answers as a creature that completes it.
/// </summary>
class BtCreatureAgent : IAgent
{
    /// <summary>
    /// All node methods share this. With name "Wait", string parameter "x" and float 2, it prints `
    /// Wait("x", 2) -&gt; Success`.
    /// </summary>
    BehaveResult Run(string name, Tree sender)
    {
        Console.WriteLine("  " + name + "(\"" + sender.ActiveStringParameter + "\", " + sender.ActiveFloatParameter + ") -> Success");
        return BehaveResult.Success;
    }

    /// <summary>
    /// Handles a node that has no method bound by name, printed as "(unbound)".
    /// </summary>
    public BehaveResult Tick(Tree sender) { return Run("(unbound)", sender); }
    /// <summary>
    /// Nothing needs resetting, because the agent keeps no state between ticks.
    /// </summary>
    public void Reset(Tree sender) { }

    /// <summary>
    /// Reads IDs[0], so at least one ID must be passed. IDs 3, 1, 2 print "SelectTopPriority(3, 1,
    /// 2) -&gt; 3" and return 3.
    /// </summary>
    public int SelectTopPriority(Tree sender, params int[] IDs)
    {
        Console.WriteLine("  SelectTopPriority(" + string.Join(", ", IDs) + ") -> " + IDs[0]);
        return IDs[0];
    }

    /// <summary>
    /// Each method name is Tick + node name + Action. The string each one passes is only what gets
    /// printed.
    /// </summary>
    public BehaveResult TickAdjustExperienceAction(Tree t) { return Run("AdjustExperience", t); }
    public BehaveResult TickAttackAction(Tree t) { return Run("Attack", t); }
    public BehaveResult TickAttackMechRocketAction(Tree t) { return Run("AttackMechRocket", t); }
    public BehaveResult TickAttackSnowballsAction(Tree t) { return Run("AttackSnowballs", t); }
    public BehaveResult TickDestroyAction(Tree t) { return Run("Destroy", t); }
    public BehaveResult TickDieEffectAction(Tree t) { return Run("DieEffect", t); }
    public BehaveResult TickDragonSeekPlayerAction(Tree t) { return Run("DragonSeekPlayer", t); }
    public BehaveResult TickDragonSeekTargetAction(Tree t) { return Run("DragonSeekTarget", t); }
    public BehaveResult TickEnableBreathAction(Tree t) { return Run("EnableBreath", t); }
    public BehaveResult TickEvadeTargetAction(Tree t) { return Run("EvadeTarget", t); }
    public BehaveResult TickFacePlayerAction(Tree t) { return Run("FacePlayer", t); }
    public BehaveResult TickFlyAction(Tree t) { return Run("Fly", t); }
    public BehaveResult TickFlyRandomDirAction(Tree t) { return Run("FlyRandomDir", t); }
    public BehaveResult TickFlyRandomDirHorisontalAction(Tree t) { return Run("FlyRandomDirHorisontal", t); }
    public BehaveResult TickJumpAction(Tree t) { return Run("Jump", t); }
    public BehaveResult TickLookAtTargetAction(Tree t) { return Run("LookAtTarget", t); }
    public BehaveResult TickNotifyDeathAction(Tree t) { return Run("NotifyDeath", t); }
    public BehaveResult TickPetLoseExperienceAction(Tree t) { return Run("PetLoseExperience", t); }
    public BehaveResult TickRandomRotateAction(Tree t) { return Run("RandomRotate", t); }
    public BehaveResult TickSeekPlayerAction(Tree t) { return Run("SeekPlayer", t); }
    public BehaveResult TickSeekTargetAction(Tree t) { return Run("SeekTarget", t); }
    public BehaveResult TickSendMessageAction(Tree t) { return Run("SendMessage", t); }
    public BehaveResult TickStartAnimationAction(Tree t) { return Run("StartAnimation", t); }
    /// <summary>
    /// Both the lower-case and capitalised spellings have a method, and each prints its own
    /// spelling.
    /// </summary>
    public BehaveResult TickstopAction(Tree t) { return Run("stop", t); }
    public BehaveResult TickStopAction(Tree t) { return Run("Stop", t); }
    public BehaveResult TickStopFlyingAction(Tree t) { return Run("StopFlying", t); }
    public BehaveResult TickTauntAction(Tree t) { return Run("Taunt", t); }
    public BehaveResult TickTeleportToPlayerAction(Tree t) { return Run("TeleportToPlayer", t); }
    public BehaveResult TickWaitAction(Tree t) { return Run("Wait", t); }
    public BehaveResult TickWalkRandomDirAction(Tree t) { return Run("WalkRandomDir", t); }

    /// <summary>
    /// Decorators follow the same pattern with the Decorator suffix, and they also always answer
    /// Success.
    /// </summary>
    public BehaveResult TickDurationDecorator(Tree t) { return Run("Duration", t); }
    public BehaveResult TickIfFlyingDecorator(Tree t) { return Run("IfFlying", t); }
    public BehaveResult TickIfGroundedDecorator(Tree t) { return Run("IfGrounded", t); }
    public BehaveResult TickIfNotFlyingDecorator(Tree t) { return Run("IfNotFlying", t); }
    public BehaveResult TickIfPlayerHighDecorator(Tree t) { return Run("IfPlayerHigh", t); }
    public BehaveResult TickIfRandomDecorator(Tree t) { return Run("IfRandom", t); }
    public BehaveResult TickIfTargetHighDecorator(Tree t) { return Run("IfTargetHigh", t); }
    public BehaveResult TickWhileAliveDecorator(Tree t) { return Run("WhileAlive", t); }
    public BehaveResult TickWhileHaveRocketsDecorator(Tree t) { return Run("WhileHaveRockets", t); }
    public BehaveResult TickWhileHealthDecorator(Tree t) { return Run("WhileHealth", t); }
    public BehaveResult TickWhileNotAngryDecorator(Tree t) { return Run("WhileNotAngry", t); }
    public BehaveResult TickWhileNotCreativeDecorator(Tree t) { return Run("WhileNotCreative", t); }
    public BehaveResult TickWhileNotHealthDecorator(Tree t) { return Run("WhileNotHealth", t); }
    public BehaveResult TickWhilePlayerInRangeDecorator(Tree t) { return Run("WhilePlayerInRange", t); }
    public BehaveResult TickWhilePlayerNotInRangeDecorator(Tree t) { return Run("WhilePlayerNotInRange", t); }
    public BehaveResult TickWhileTargetInRangeDecorator(Tree t) { return Run("WhileTargetInRange", t); }
    public BehaveResult TickWhileTargetIsLootDecorator(Tree t) { return Run("WhileTargetIsLoot", t); }
    public BehaveResult TickWhileTargetIsMobDecorator(Tree t) { return Run("WhileTargetIsMob", t); }
    public BehaveResult TickWhileTargetIsPlayerDecorator(Tree t) { return Run("WhileTargetIsPlayer", t); }
    public BehaveResult TickWhileTargetNotInRangeDecorator(Tree t) { return Run("WhileTargetNotInRange", t); }

    /// <summary>Ticks the tree the factory built for this agent, printing each tick's result.</summary>
    public static void Drive(Tree tree, string treeType, string ticks)
    {
        // A null tree means the factory built nothing for treeType, so only that is printed.
        if (tree == null) { Console.WriteLine("no tree " + treeType); return; }
        Console.WriteLine(tree.Name + " (" + tree.Frequency + " ticks/s)");
        // int.Parse throws on text that isn't a number. The loop counts from 1 to n inclusive, so
        // "3" gives ticks 1, 2 and 3, and zero or a negative number gives none.
        for (int i = 1, n = int.Parse(ticks); i <= n; i++)
        {
            Console.WriteLine("tick " + i);
            // Every node answers Success, so what prints here depends only on how the tree
            // combines those answers.
            Console.WriteLine("  => " + tree.Tick());
        }
    }
}
