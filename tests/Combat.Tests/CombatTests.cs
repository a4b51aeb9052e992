/*
 * Tests combat in the play scene by firing bows and throwers through their Shoot message or the
 * Fire1 button, then running engine time and checking creature health, the world's blocks and the
 * objects left over. Each test starts from LoadScene with a new character; Click and Select are
 * also used by the fishing tests, and Select expects the named item in the hotbar or the backpack.
 */
using System.Collections.Generic;
using UnityEngine;
using Blocksters.Terrain.chunk;
using Xunit;

[Collection("engine")]
public class CombatTests
{
	/// <summary>Records the OnFire messages its creature is sent.</summary>
	public class OnFireProbe : MonoBehaviour
	{
		/// <summary>
		/// Block types in arrival order, so a test can check both which block an OnFire message
		/// carried and how many came.
		/// </summary>
		public List<BlockType> kinds = new List<BlockType>();
		void OnFire(Block block) { kinds.Add(block.type); }
	}

	static IWorld world { get { return TerrainLoader.instance.world; } }

	/// <summary>The play scene with a new character.</summary>
	internal static void LoadScene()
	{
		PlayerPrefs.DeleteAll();
		PlayScene.Load();
	}

	/// <summary>
	/// Fire1 is held for exactly one frame and released for one, a single tap.
	/// </summary>
	internal static void Click()
	{
		Input.SetButton("Fire1", true);
		EngineLoop.RunFrame();
		Input.SetButton("Fire1", false);
		EngineLoop.RunFrame();
	}

	static GameObject Find(string path) { return GameObject.Find(path); }

	/// <summary>Holds the named item: from its hotbar slot, else moved from the backpack into the last hotbar slot in the backpack window.</summary>
	internal static void Select(string item)
	{
		var equipment = GameObject.Find("Inventory").GetComponent<InvEquipment>();
		ItemStorage bag = GameObject.Find("Inventory").GetComponent<InventoryCollector>().storages[1];
		int slot = 0;
		while (slot < equipment.hotbar.size && (equipment.hotbar[slot].item == null || equipment.hotbar[slot].item.name != item))
			slot++;
		// Not in the hotbar: the item is moved into the last hotbar slot by opening the backpack
		// and clicking its bag slot, the hotbar slot, the bag slot again, then Close.
		if (slot == equipment.hotbar.size) {
			int from = 0;
			while (bag[from].item == null || bag[from].item.name != item)
				from++;
			slot = equipment.hotbar.size - 1;
			Find("HUD/ButtonBackpack").SendMessage("OnClick");
			foreach (string path in new[] { "Bag/Slot" + from, "Hotbar/Slot" + slot, "Bag/Slot" + from, "Close" })
				Find("Backpack/" + path).SendMessage("OnClick");
		}
		equipment.Select(slot);
		EngineLoop.RunFrame();
	}

	[Fact]
	public void FireArrowsHurtTheCreatureWithOnFireThenSetTheBlockAlight()
	{
		LoadScene();
		var pig = Find("Combat/Pig").GetComponent<Health>();
		var probe = pig.gameObject.AddComponent<OnFireProbe>();
		Select("Bow");
		Click();
		EngineLoop.RunSeconds(1f);
		// The first arrow takes the pig from 10 to 5 health and sends one OnFire carrying Lava,
		// leaving 4 fire arrows.
		Assert.Equal(5f, pig.health);
		Assert.Equal(new[] { BlockTypes.Lava }, probe.kinds);
		Assert.Equal(4, Find("Inventory").GetComponent<InventoryCollector>().Count("Fire Arrow", 0));
		Click();
		EngineLoop.RunSeconds(1f);
		// A destroyed Unity object compares equal to null through the overloaded ==, which
		// Assert.Null would not see; the second arrow kills the pig and sets the planks at (0, 4,
		// 8) burning.
		Assert.True(pig == null);
		Assert.Equal(BlockTypes.BurningPlanks, world[0, 4, 8].type);
	}

	[Fact]
	public void PoisonArrowAndHandTorchLightBlocksAndPoisonSendsCactus()
	{
		LoadScene();
		Find("Combat/PoisonBow").SendMessage("Shoot");
		Find("Combat/TorchThrower").SendMessage("Shoot");
		EngineLoop.RunSeconds(1f);
		Assert.Equal(BlockTypes.BurningWood, world[4, 5, 4].type);
		Assert.Equal(BlockTypes.BurningWood, world[-4, 5, 2].type);

		var pig = Find("Combat/Pig");
		var probe = pig.AddComponent<OnFireProbe>();
		// The pig is moved into the poison arrow's path, where its OnFire carries Cactus and it
		// loses 5 health.
		pig.transform.position = new Vector3(4.5f, 5f, 3.5f);
		Find("Combat/PoisonBow").SendMessage("Shoot");
		EngineLoop.RunSeconds(0.5f);
		Assert.Equal(new[] { BlockTypes.Cactus }, probe.kinds);
		Assert.Equal(5f, pig.GetComponent<Health>().health);
	}

	[Fact]
	public void ACreatureOutOfTheArrowsReachIsNotHit()
	{
		LoadScene();
		var pig = Find("Combat/Pig");
		var probe = pig.AddComponent<OnFireProbe>();
		pig.transform.position = new Vector3(0.5f, 5f, 20f);
		// Stone replaces the planks the bow hits, so after 4 s the far pig is untouched, the stone
		// is unchanged and no fire arrow remains.
		world[0, 4, 8] = new Block(BlockTypes.Stone);
		Select("Bow");
		Click();
		EngineLoop.RunSeconds(4f);
		Assert.Equal(10f, pig.GetComponent<Health>().health);
		Assert.Empty(probe.kinds);
		Assert.Equal(BlockTypes.Stone, world[0, 4, 8].type);
		Assert.Null(Object.FindObjectOfType<FireArrow>());
	}

	[Fact]
	public void LauncherFiresThreeRocketsThatExplodeThenClearsItsBlockOnce()
	{
		LoadScene();
		var launcher = Find("Combat/FireworksLuncher").GetComponent<FireworksLuncher>();
		var rockets = new[] { launcher.rocket1, launcher.rocket2, launcher.rocket3 };
		EngineLoop.RunSeconds(2.2f);
		Assert.All(rockets, r => Assert.True(r.transform.position.y > 6f));
		Assert.Equal(BlockTypes.None, world[2, 4, 6].type);
		EngineLoop.RunSeconds(3.5f);
		Assert.All(rockets, r => Assert.True(r == null));
		// The launcher's block is cleared once: stone put back at (2, 4, 6) after the rockets are
		// gone stays stone.
		world[2, 4, 6] = new Block(BlockTypes.Stone);
		EngineLoop.RunSeconds(1f);
		Assert.Equal(BlockTypes.Stone, world[2, 4, 6].type);
	}

	[Fact]
	public void FireScrollsItsTextureAndItsSoundFollowsTheBlockLight()
	{
		LoadScene();
		var fire = Find("Combat/Fire");
		var material = fire.GetComponent<FireAnimator>().fireMaterial;
		var sound = fire.GetComponent<FireSoundLight>();
		EngineLoop.RunSeconds(0.3f);
		Assert.Equal(1f, material.GetTextureOffset("_MainTex").y, 3);
		EngineLoop.RunSeconds(0.3f);
		Assert.Equal(0.8f, material.GetTextureOffset("_MainTex").y, 3);
		EngineLoop.RunSeconds(2.5f);
		Assert.True(sound.soundsSource.isPlaying);
		Assert.InRange(sound.soundsSource.volume, 0.2f, 0.21f);

		world[-2, 4, 6] = new Block(BlockTypes.Fire);
		EngineLoop.RunSeconds(4f);
		Assert.False(sound.soundPlaying);
		Assert.False(sound.soundsSource.isPlaying);
	}

	[Fact]
	public void EnemyArrowsStickInTheCreatureTheSwimmerSoundsAndTheShowRocketsExplode()
	{
		LoadScene();
		var pig = Find("Combat/Pig").GetComponent<Health>();
		Find("Combat/EnemyBow").SendMessage("Shoot");
		EngineLoop.RunSeconds(1.1f);
		Assert.Equal(5f, pig.health);
		Assert.Equal(pig.transform, Object.FindObjectOfType<EnemyArrow>().transform.parent);
		Assert.True(Find("Combat/SwimmingMob").GetComponent<AudioSource>().isPlaying);
		// Once the mob is moved, a show rocket climbs above y = 6 within 4 s; 3.1 s later it, the
		// mob's sound and the stuck arrow are all gone.
		Find("Combat/SwimmingMob").transform.position = new Vector3(6.5f, 4.5f, 6.5f);
		EngineLoop.RunSeconds(4f);
		var rocket = Object.FindObjectOfType<FireworksMenu>();
		Assert.True(rocket.transform.position.y > 6f);
		EngineLoop.RunSeconds(3.1f);
		Assert.True(rocket == null);
		Assert.False(Find("Combat/SwimmingMob").GetComponent<AudioSource>().isPlaying);
		Assert.Null(Object.FindObjectOfType<EnemyArrow>());
	}

	[Fact]
	public void ACreaturesDeathDropsItsLoot()
	{
		LoadScene();
		// A negative amount is passed as the damage; -10 kills the pig, which drops 2 apples as a
		// cloned loot object at (0.5, 5, 6.5).
		Find("Combat/Pig").GetComponent<Health>().Attacked(-10f, null, null, InvEffect.Identifier.NormalDamage);
		var loot = Find("AppleLoot(Clone)").GetComponent<Loot>();
		Assert.Equal("Apple", loot.item.name);
		Assert.Equal(2, loot.count);
		Assert.Equal(new Vector3(0.5f, 5f, 6.5f), loot.transform.position);
	}

	[Fact]
	public void AnEnemyFireArrowHurtsThePlayerThenBurnsForAWhile()
	{
		LoadScene();
		// The pig is moved aside so the enemy arrow reaches the player: health is 95 at 0.6 s, 93
		// two seconds later and 90 after four more, so the burn costs 5 over those 6 s.
		Find("Combat/Pig").transform.position = new Vector3(6.5f, 5f, 6.5f);
		var health = GameObject.FindWithTag("PlayerHealth").GetComponent<CharacterAttributeScaled>();
		Find("Combat/EnemyBow").SendMessage("Shoot");
		EngineLoop.RunSeconds(0.6f);
		Assert.Equal(95f, health.value);
		EngineLoop.RunSeconds(2f);
		Assert.Equal(93f, health.value);
		EngineLoop.RunSeconds(4f);
		Assert.Equal(90f, health.value);
	}

	[Fact]
	public void AFishOutOfWaterLosesHealthEachSecond()
	{
		LoadScene();
		var stranded = Find("Combat/StrandedFish").GetComponent<Health>();
		var swimming = Find("Combat/Fish").GetComponent<Health>();
		// Measuring from 1.5 s on, the stranded fish loses 3 over 3 s, one per second, while the
		// fish in water keeps its 10.
		EngineLoop.RunSeconds(1.5f);
		float before = stranded.health;
		EngineLoop.RunSeconds(3f);
		Assert.Equal(before - 3f, stranded.health);
		Assert.Equal(10f, swimming.health);
	}
}
