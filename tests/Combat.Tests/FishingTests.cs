/*
 * Tests the fishing rod in the play scene: the rod is selected through the combat helpers, thrown
 * and reeled in with Fire1 clicks, and its private bite state is read and driven by reflection.
 */
using System.Reflection;
using UnityEngine;
using Xunit;

[Collection("engine")]
public class FishingTests
{
	static InventoryCollector collector { get { return GameObject.Find("Inventory").GetComponent<InventoryCollector>(); } }
	static FishRodInput rod { get { return Object.FindObjectOfType<FishRodInput>(); } }

	static void LoadWithRod()
	{
		CombatTests.LoadScene();
		CombatTests.Select("Fishing Rod");
		EngineLoop.RunSeconds(1.1f);
	}

	static bool BiteWindow()
	{
		// Reads the rod's private isFloatBounce flag, which is true while a bite can be caught.
		return (bool)typeof(FishRodInput).GetField("isFloatBounce", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(rod);
	}

	/// <summary>
	/// Durability fill times 50, rounded: a full rod gives 50, and after one throw 0.98 gives 49.
	/// </summary>
	static int RodUses() { return Mathf.RoundToInt(collector.DurabilityFillAmount("Fishing Rod", 0) * 50f); }

	[Fact]
	public void ThrowTakesBaitAndARodUseAndReelingInDuringTheBiteCatchesTheFish()
	{
		LoadWithRod();
		CombatTests.Click();
		EngineLoop.RunSeconds(1f);
		Assert.Equal(9, collector.Count("Bait", 0));
		Assert.Equal(49, RodUses());
		Assert.NotNull(Object.FindObjectOfType<Float>());
		Assert.False(BiteWindow());
		EngineLoop.RunSeconds(2f);
		Assert.True(BiteWindow());
		Assert.True(rod.displayValues.biteBackHpDisplay.activeSelf);
		// Two seconds after the throw the bite window is open and the bite health shows 9.
		Assert.Equal(9f, rod.curBiteHealth);
		CombatTests.Click();
		Assert.Equal(1, collector.Count("Fish", 0));
		Assert.True(GameObject.Find("Combat/Fish") == null);
		Assert.Null(Object.FindObjectOfType<Float>());
		Assert.False(rod.displayValues.biteBackHpDisplay.activeSelf);
	}

	[Fact]
	public void ReelingInOutsideTheBiteWindowCatchesNothing()
	{
		LoadWithRod();
		CombatTests.Click();
		EngineLoop.RunSeconds(1f);
		CombatTests.Click();
		Assert.Equal(0, collector.Count("Fish", 0));
		Assert.Null(Object.FindObjectOfType<Float>());
		Assert.NotNull(GameObject.Find("Combat/Fish"));
	}

	[Fact]
	public void WithNoBaitNothingIsThrown()
	{
		LoadWithRod();
		// All ten baits are consumed, so the click throws nothing and the rod keeps 50 uses.
		collector.Consume("Bait", 0, 10);
		CombatTests.Click();
		EngineLoop.RunSeconds(1f);
		Assert.Null(Object.FindObjectOfType<Float>());
		Assert.Equal(50, RodUses());
	}

	[Fact]
	public void ANoughtChanceNeverCatchesAndTheWindowClosesAfterItsTime()
	{
		LoadWithRod();
		rod.chance = 0;
		CombatTests.Click();
		EngineLoop.RunSeconds(3.1f);
		Assert.True(BiteWindow());
		EngineLoop.RunSeconds(3f);
		Assert.False(BiteWindow());
		EngineLoop.RunSeconds(1.5f);
		// With chance 0 the window still opens at 3.1 s, closes by 6.1 s and reopens by 7.6 s; 500
		// calls of the private DropLoot and a reel-in then catch no fish.
		Assert.True(BiteWindow());
		MethodInfo dropLoot = typeof(FishRodInput).GetMethod("DropLoot", BindingFlags.Instance | BindingFlags.NonPublic);
		for (int i = 0; i < 500; i++)
			dropLoot.Invoke(rod, null);
		CombatTests.Click();
		Assert.Equal(0, collector.Count("Fish", 0));
		Assert.NotNull(GameObject.Find("Combat/Fish"));
	}
}
