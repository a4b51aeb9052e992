/*
 * Checks the tree libraries loaded under the pets and wildangry aliases against one recording
 * Agent, with Behave.Runtime from the behavet alias. Agent logs each call as the action name plus
 * the tree's active string and float parameters, fails any call whose logged text is in Failing,
 * and answers a priority selector with the id at index Choice. Actions with no bound Tick method
 * reach the Agent's Tick and log as "?". TickUntilDone ticks until a result other than Running or
 * a tick cap, and tests compare the joined log and the last result.
 */
extern alias behavet;
extern alias pets;
extern alias wildangry;
using System;
using System.Collections.Generic;
using behavet::Behave.Runtime;
using Xunit;
using Pets = pets::BLBehaviourLibraryPets;
using Wild = wildangry::BLBehaviourLibraryWildAngry;

public class PetsTests
{
    /// <summary>Records what a tree asks; a few actions are bound by name, the rest reach Tick.</summary>
    class Agent : IAgent
    {
        /// <summary>
        /// Ordered call texts, e.g. "Wait 0.1" or "? 4".
        /// </summary>
        public List<string> Log = new List<string>();
        /// <summary>
        /// An index into the ids SelectTopPriority receives, not an id; 0 picks the first child.
        /// </summary>
        public int Choice;
        /// <summary>
        /// Holds exact log texts; a listed call answers Failure, all others Success.
        /// </summary>
        public HashSet<string> Failing = new HashSet<string>();
        BehaveResult Do(string name, Tree sender)
        {
            // An empty string parameter and a zero float are left out, so Stop logs as "Stop" and
            // an unbound action with float 0.2 as "? 0.2".
            Log.Add(name + (sender.ActiveStringParameter == "" ? "" : " " + sender.ActiveStringParameter)
                + (sender.ActiveFloatParameter == 0f ? "" : " " + sender.ActiveFloatParameter));
            // Checks the entry just added, so Failing must match the full text including its
            // parameters.
            return Failing.Contains(Log[^1]) ? BehaveResult.Failure : BehaveResult.Success;
        }
        public BehaveResult Tick(Tree sender) { return Do("?", sender); }
        public void Reset(Tree sender) { }
        /// <summary>
        /// A Choice outside the ids array throws from the index.
        /// </summary>
        public int SelectTopPriority(Tree sender, params int[] IDs) { return IDs[Choice]; }
        public BehaveResult TickStopAction(Tree t) { return Do("Stop", t); }
        public BehaveResult TickStartAnimationAction(Tree t) { return Do("StartAnimation", t); }
        public BehaveResult TickDieEffectAction(Tree t) { return Do("DieEffect", t); }
        public BehaveResult TickNotifyDeathAction(Tree t) { return Do("NotifyDeath", t); }
        public BehaveResult TickPetLoseExperienceAction(Tree t) { return Do("PetLoseExperience", t); }
        public BehaveResult TickWaitAction(Tree t) { return Do("Wait", t); }
        public BehaveResult TickDestroyAction(Tree t) { return Do("Destroy", t); }
    }

    static List<BehaveResult> TickUntilDone(Tree tree, int max)
    {
        var results = new List<BehaveResult>();
        // Ticks at least once and stops after the first result that is not Running or after max
        // results, so the list may end on Running if the cap is hit.
        do results.Add(tree.Tick()); while (results[^1] == BehaveResult.Running && results.Count < max);
        return results;
    }

    [Fact]
    public void PetsFactoryBuildsEveryTreeAndTheDogRootTicksDogSubtrees()
    {
        foreach (Pets.TreeType type in Enum.GetValues(typeof(Pets.TreeType)))
        {
            Tree tree = Pets.InstantiateTree(type, new Agent());
            // Every member but Unknown must build a tree named as the member with underscores
            // turned to slashes; Unknown must give null.
            Assert.Equal(type == Pets.TreeType.Unknown ? null : type.ToString().Replace('_', '/'), tree?.Name);
        }
        var dog = new Agent();
        Tree root = Pets.InstantiateTree(Pets.TreeType.DOG_DogBehaviour, dog);
        // Five ticks of the dog root reach a dog subtree that starts the TrotInPlace animation.
        for (int i = 0; i < 5; i++) root.Tick();
        Assert.Contains("StartAnimation TrotInPlace", dog.Log);
    }

    [Fact]
    public void WildAngryFactoryBuildsEveryTree()
    {
        foreach (Wild.TreeType type in Enum.GetValues(typeof(Wild.TreeType)))
        {
            Tree tree = Wild.InstantiateTree(type, new Agent());
            Assert.Equal(type == Wild.TreeType.Unknown ? null : type.ToString().Replace('_', '/'), tree?.Name);
        }
        var tiger = new Agent();
        // The tiger tree's first tick runs Stop and stays Running.
        Assert.Equal(BehaveResult.Running, Wild.InstantiateTree(Wild.TreeType.WILD_TigerBehaviour, tiger).Tick());
        Assert.Equal("Stop", tiger.Log[^1]);
    }

    [Fact]
    public void BoundMethodsRunByNameAndTheRestFallBackToTheAgentTick()
    {
        var agent = new Agent();
        TickUntilDone(Pets.InstantiateTree(Pets.TreeType.DOG_TeleportToPlayer, agent), 10);
        // Stop, DieEffect and Wait reach their bound methods; the fourth action has none and logs
        // as "? 4" through Tick.
        Assert.Equal(new[] { "Stop", "DieEffect", "Wait 0.1", "? 4" }, agent.Log);
    }

    [Fact]
    public void PrioritySelectorRunsTheChildTheAgentSelects()
    {
        var agent = new Agent { Choice = 1 };
        // Choice 1 makes the death selector take its second child, which plays die2.
        Pets.InstantiateTree(Pets.TreeType.ALIENDOG_Death, agent).Tick();
        Assert.Equal(new[] { "Stop", "StartAnimation die2" }, agent.Log);
    }

    [Theory]
    [InlineData(false, "Stop,StartAnimation attack1,?,? 0.2,Stop,StartAnimation run4leg")]
    [InlineData(true, "Stop,StartAnimation attack1,?,? 0.2")]
    public void RandomDecoratorRunsItsSubtreeOnSuccessAndSucceedsWithoutItOnFailure(bool randomFails, string calls)
    {
        // In both rows run4leg fails. When the random check "? 0.2" succeeds, the decorator runs
        // its subtree and the failing run4leg fails the attack; when it fails, the subtree is
        // skipped and the attack succeeds.
        var agent = new Agent { Failing = { "StartAnimation run4leg" } };
        if (randomFails) agent.Failing.Add("? 0.2");
        List<BehaveResult> results = TickUntilDone(Pets.InstantiateTree(Pets.TreeType.ALIENDOG_Attack, agent), 10);
        Assert.Equal(calls, string.Join(",", agent.Log));
        Assert.Equal(randomFails ? BehaveResult.Success : BehaveResult.Failure, results[^1]);
    }

    [Fact]
    public void AttackRunsItsAnimationAttackAndFollowUpThenSucceeds()
    {
        var agent = new Agent();
        List<BehaveResult> results = TickUntilDone(Pets.InstantiateTree(Pets.TreeType.ALIENDOG_Attack, agent), 10);
        // With nothing failing the random check passes and the subtree runs on to "? 1", ending in
        // Success.
        Assert.Equal("Stop,StartAnimation attack1,?,? 0.2,Stop,StartAnimation run4leg,? 0.2,? 0.2,? 1", string.Join(",", agent.Log));
        Assert.Equal(BehaveResult.Success, results[^1]);
    }

    [Fact]
    public void DeathSequenceRunsInOrderThenSucceeds()
    {
        var agent = new Agent();
        List<BehaveResult> results = TickUntilDone(Pets.InstantiateTree(Pets.TreeType.CAT_Death, agent), 20);
        // The six death actions run in this order and the tree then succeeds within 20 ticks.
        Assert.Equal(new[] { "Stop", "DieEffect", "NotifyDeath", "PetLoseExperience", "Wait 0.5", "Destroy" }, agent.Log);
        Assert.Equal(BehaveResult.Success, results[^1]);
    }
}
