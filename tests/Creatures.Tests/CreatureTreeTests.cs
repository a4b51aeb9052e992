/*
 * Checks the behaviour trees that BLBehaviourLibrary builds against a scripted Creature. Each test
 * instantiates a tree by TreeType, ticks it a fixed number of times through Run, and compares the
 * per-tick results and the ordered hook calls the Creature recorded. The Creature answers Success
 * unless its Answers map names the exact call text, and SelectTopPriority always returns Pick, so
 * a test steers the tree by setting Answers and Pick before InstantiateTree.
 */
using System;
using System.Collections.Generic;
using Behave.Runtime;
using Xunit;
using static BLBehaviourLibrary;

public class CreatureTreeTests
{
	/// <summary>A creature script that records the hooks the tree ticks and answers as told (Success by default).</summary>
	class Creature : BABehaviourLibrary_BehaviourImpl
	{
		/// <summary>
		/// Each hook call, in order, as the text Do builds; tests compare it to the expected
		/// sequence.
		/// </summary>
		public readonly List<string> Calls = new List<string>();
		/// <summary>
		/// Keys must equal the recorded call text exactly, e.g. "Wait 1"; any call not listed
		/// answers Success.
		/// </summary>
		public readonly Dictionary<string, BehaveResult> Answers = new Dictionary<string, BehaveResult>();
		/// <summary>
		/// Returned by every SelectTopPriority call, whatever ids the tree passes.
		/// </summary>
		public int Pick = (int)PriorityType.PriorityOutput2;
		/// <summary>
		/// Counts SelectTopPriority calls, so a test can show a Running step does not cause a new
		/// selection.
		/// </summary>
		public int Selections;

		BehaveResult Do(string hook, string s, float f)
		{
			// Builds "hook s f", leaving out a zero float, then turns the double space an empty s
			// leaves into one and trims: Do("Stop", "", 0) gives "Stop  " then "Stop", and
			// Do("Wait", "", 1) gives "Wait  1" then "Wait 1".
			string call = (hook + " " + s + " " + (f == 0f ? "" : f.ToString())).Replace("  ", " ").Trim();
			Calls.Add(call);
			BehaveResult answer;
			return Answers.TryGetValue(call, out answer) ? answer : BehaveResult.Success;
		}

		/// <summary>
		/// Only the typed hooks below go through Do; Tick and Reset leave no record in Calls.
		/// </summary>
		public override BehaveResult Tick(Tree sender, bool init) { return BehaveResult.Success; }
		public override void Reset(Tree sender) { }
		public override int SelectTopPriority(Tree sender, params int[] ids) { Selections++; return Pick; }
		public override BehaveResult TickStopAction(Tree t, string s, float f, IAgent a, object d) { return Do("Stop", s, f); }
		public override BehaveResult TickStartAnimationAction(Tree t, string s, float f, IAgent a, object d) { return Do("StartAnimation", s, f); }
		public override BehaveResult TickWaitAction(Tree t, string s, float f, IAgent a, object d) { return Do("Wait", s, f); }
		public override BehaveResult TickWalkRandomDirAction(Tree t, string s, float f, IAgent a, object d) { return Do("WalkRandomDir", s, f); }
		public override BehaveResult TickDurationDecorator(Tree t, string s, float f, IAgent a, object d) { return Do("Duration", s, f); }
	}

	/// <summary>
	/// Keeps one result per tick, so index 3 is the fourth tick.
	/// </summary>
	static List<BehaveResult> Run(Tree tree, int ticks)
	{
		List<BehaveResult> results = new List<BehaveResult>();
		for (int i = 0; i < ticks; i++) results.Add(tree.Tick());
		return results;
	}

	[Fact]
	public void FactoryTreeTicksTheCreaturesHooksInOrder()
	{
		Creature creature = new Creature();
		Tree tree = InstantiateTree(TreeType.HORSE_Wander, creature);

		Assert.Equal("HORSE.Wander", tree.Name);
		// Each tick reaches one more step of the wander sequence: Stop and StartAnimation leave it
		// Running, and the third tick, on Wait, completes it.
		Assert.Equal(new[] { BehaveResult.Running, BehaveResult.Running, BehaveResult.Success }, Run(tree, 3));
		Assert.Equal(new[] { "Stop", "StartAnimation _Stand", "Wait 1" }, creature.Calls);
	}

	[Fact]
	public void IdsSortIntoActionsAndDecoratorsAndUnknownTypesGiveNoTree()
	{
		// 0 is not an action, and each enum's Unknown counts as its own kind and not the other.
		Assert.False(IsAction(0));
		Assert.True(IsAction((int)ActionType.StartAnimation) && IsAction((int)ActionType.Unknown));
		Assert.False(IsAction((int)DecoratorType.Duration));
		Assert.True(IsDecorator((int)DecoratorType.Duration) && IsDecorator((int)DecoratorType.Unknown));
		Assert.False(IsDecorator((int)ActionType.Unknown) || IsDecorator(23));
		// Both the Unknown tree type and a value outside the enum make InstantiateTree return
		// null.
		Assert.Null(InstantiateTree(TreeType.Unknown, new Creature()));
		Assert.Null(InstantiateTree((TreeType)99, new Creature()));
	}

	[Fact]
	public void SequenceFailsOnAFailingStepAndHoldsARunningOne()
	{
		Creature creature = new Creature();
		creature.Answers["StartAnimation _Stand"] = BehaveResult.Failure;
		Tree tree = InstantiateTree(TreeType.HORSE_Wander, creature);
		// A failing StartAnimation fails the sequence on tick 2, and tick 3 starts over from Stop.
		Assert.Equal(new[] { BehaveResult.Running, BehaveResult.Failure, BehaveResult.Running }, Run(tree, 3));
		Assert.Equal(new[] { "Stop", "StartAnimation _Stand", "Stop" }, creature.Calls);

		creature = new Creature();
		creature.Answers["Wait 1"] = BehaveResult.Running;
		tree = InstantiateTree(TreeType.HORSE_Wander, creature);
		// A Running Wait keeps the tree Running and is ticked again next time instead of
		// restarting from Stop.
		Assert.Equal(new[] { BehaveResult.Running, BehaveResult.Running, BehaveResult.Running, BehaveResult.Running }, Run(tree, 4));
		Assert.Equal(new[] { "Stop", "StartAnimation _Stand", "Wait 1", "Wait 1" }, creature.Calls);
		// The priority choice is made once; the running branch is held, not reselected.
		Assert.Equal(1, creature.Selections);
	}

	/// <summary>
	/// With Pick set to Walk, ticks 1 and 2 run Stop and StartAnimation _Walk, and tick 3 reaches
	/// the Duration decorator. On Success it ticks WalkRandomDir 0.3 in the same tick and tick 4
	/// runs the following Stop, completing the tree; on Running it ticks the child again on tick 4
	/// and stays Running; on Failure it skips the child, yet the branch still goes on to Stop and
	/// succeeds.
	/// </summary>
	[Theory]
	[InlineData(BehaveResult.Success, "Duration 2,WalkRandomDir 0.3,Stop", BehaveResult.Success)]
	[InlineData(BehaveResult.Running, "Duration 2,WalkRandomDir 0.3,Duration 2,WalkRandomDir 0.3", BehaveResult.Running)]
	[InlineData(BehaveResult.Failure, "Duration 2,Stop", BehaveResult.Success)]
	public void DecoratorPassesItsChildRepeatsItWhileRunningAndSucceedsOnFailure(BehaveResult duration, string calls, BehaveResult fourth)
	{
		Creature creature = new Creature();
		creature.Pick = (int)PriorityType.Walk;
		creature.Answers["Duration 2"] = duration;
		Tree tree = InstantiateTree(TreeType.HORSE_Wander, creature);

		Assert.Equal(fourth, Run(tree, 4)[3]);
		Assert.Equal("Stop,StartAnimation _Walk," + calls, string.Join(",", creature.Calls));
	}

	[Fact]
	public void DeathRunsAllSevenStepsBeforeItSucceeds()
	{
		Tree tree = InstantiateTree(TreeType.MOB_SpiderDeath, new Creature());
		BehaveResult r = BehaveResult.Running;
		// Six Running ticks, then Success on the seventh.
		Assert.Equal(new[] { r, r, r, r, r, r, BehaveResult.Success }, Run(tree, 7));
	}

	[Fact]
	public void PrioritySelectorFailsOnAPriorityItDoesNotList()
	{
		Creature creature = new Creature();
		creature.Pick = (int)PriorityType.Unknown;
		Tree tree = InstantiateTree(TreeType.HORSE_Wander, creature);

		// Unknown is not among the priorities the selector offers, so the first tick fails before
		// any hook runs.
		Assert.Equal(BehaveResult.Failure, tree.Tick());
		Assert.Empty(creature.Calls);
	}
}
