/*
 * Wires player attribute components by hand and checks that hunger follows the saved world mode
 * and takes health at zero, and that changing maximum mana refills it.
 */
using System.IO;
using UnityEngine;
using Xunit;

[Collection("engine")]
public class StatsTests
{
	[Fact]
	public void HungerDrainsFasterInHardcoreAndTakesHealthAtZero()
	{
		var player = new GameObject("Player");
		var health = player.AddComponent<CharacterAttributeScaled>();
		var food = player.AddComponent<CharacterAttributeScaled>();
		var regen = player.AddComponent<CharacterAttributeRegen>();
		var hunger = player.AddComponent<PlayerHunger>();
		hunger.attribute = food;
		hunger.regen = regen;
		hunger.hungerRegen = regen;
		hunger.health = health;

		string dir = Path.Combine(Path.GetTempPath(), "playtests-hc-" + System.Guid.NewGuid());
		TerrainLoader.GlobalPersistence = new WorldPersistence(dir);
		TerrainLoader.GlobalPersistence.Save("mode", "Hardcore");
		// Activate reads the mode from the global world, so the mode is saved and the global set
		// before the call and cleared after; Hardcore sets the regen's base max to -0.1 and makes
		// it the food's regen.
		hunger.Activate();
		TerrainLoader.GlobalPersistence = null;
		Assert.Equal(-0.1f, regen.baseMaxValue);
		Assert.Same(regen, food.regen);

		// Food clamps at 0. Above zero health stays 100; pushing food below zero costs 5 health,
		// and adding the regen max at zero costs 5 more, 100 to 95 to 90.
		food.value = 0.5f;
		Assert.Equal(100f, health.value);
		food.value = -3f;
		Assert.Equal(0f, food.value);
		Assert.Equal(95f, health.value);
		food.value += regen.MaxValue;
		Assert.Equal(90f, health.value);
		Directory.Delete(dir, true);
	}

	[Fact]
	public void ChangingMaximumManaRefillsIt()
	{
		var player = new GameObject("Player");
		var mana = player.AddComponent<CharStat>();
		mana.Value = 30f;
		var pm = player.AddComponent<PlayerMana>();
		pm.mana = mana;
		// Lowering the maximum by 20 gives 80 and refills the value from 30 to 80.
		pm.AddjustMaxMana(-20f);
		Assert.Equal(80f, mana.MaxValue);
		Assert.Equal(80f, mana.Value);
	}
}
