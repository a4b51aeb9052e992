/*
 * Plays the building tools and the crafting table through the engine loop as a player would: each
 * test loads the play scene, picks a hotbar slot, aims at a block and holds a button for a set
 * time, then checks the world's blocks and the inventory counts. The helpers read the terrain
 * loader's world and the Inventory object, so Load comes first in every test.
 */
using System;
using System.IO;
using System.Linq;
using Blocksters.Terrain.chunk;
using UnityEngine;
using Xunit;

/// <summary>The building tools and the crafting table, driven in the play scene as a player would.</summary>
[Collection("engine")]
public class BuildingTests
{
	// Hotbar: 0 Bread, 1 Bait, 2 Dirt, 3 Door, 4 Ladder, 5 Wheat, 6 Hoe, 7 Teleporter, 8 Wood. The ground's top is y = 3.
	/// <summary>The play scene with a new character on a new world, or again on the given world.</summary>
	static string Load(string world = null)
	{
		// With no world named, all saved preferences are wiped so a new character starts; the
		// returned world name lets the sign test reload that same world.
		if (world == null)
			PlayerPrefs.DeleteAll();
		return PlayScene.Load(world);
	}

	static IWorld World { get { return TerrainLoader.instance.world; } }
	static InventoryCollector Collector { get { return GameObject.Find("Inventory").GetComponent<InventoryCollector>(); } }

	static void Hold(int slot)
	{
		GameObject.Find("Inventory").GetComponent<InvEquipment>().Select(slot);
	}

	static void Aim(int x, int y, int z)
	{
		// The aim command takes the coordinates as strings; one frame then runs so the aim is in
		// place before any button goes down.
		Host.AimCommand.Run(new[] { x.ToString(), y.ToString(), z.ToString() });
		EngineLoop.RunFrame();
	}

	static void Button(string name, int x, int y, int z, float seconds)
	{
		Aim(x, y, z);
		Input.SetButton(name, true);
		EngineLoop.RunSeconds(seconds);
		Input.SetButton(name, false);
		EngineLoop.RunFrame();
	}

	/// <summary>
	/// A right-button tap of one thirtieth of a second; the block lands beside the aimed face, so
	/// aiming at the ground top (0, 3, 2) fills (0, 4, 2).
	/// </summary>
	static void Place(int x, int y, int z) { Button("Fire2", x, y, z, 1f / 30f); }

	[Fact]
	public void DoorIsTwoBlocksWithTheUpperMarkedAndTakesOneDoor()
	{
		Load();
		Hold(3);
		Place(0, 3, 2);
		Block lower = World[0, 4, 2], upper = World[0, 5, 2];
		Assert.Equal(BlockTypes.Door, lower.type);
		Assert.Equal(BlockTypes.Door, upper.type);
		// The upper half holds the lower half's data with bit 0x8 set, and the door count falls
		// from two to one for both halves.
		Assert.Equal(lower.data | 0x8, upper.data);
		Assert.Equal(1, Collector.Count("Door", 0));
	}

	[Fact]
	public void PlacingRules()
	{
		Load();
		// A door needs the cell above free too.
		World[0, 5, 2] = new Block(BlockTypes.Stone);
		Hold(3);
		Place(0, 3, 2);
		Assert.Equal(BlockTypes.None, World[0, 4, 2].type);
		Assert.Equal(2, Collector.Count("Door", 0));
		// A solid block is not placed where the player stands.
		World[-1, 5, 0] = new Block(BlockTypes.Stone);
		Hold(2);
		Place(-1, 5, 0);
		// Placing next to the stone would fill (0, 5, 0), the player's cell, so that cell stays
		// empty and the dirt count stays 32.
		Assert.Equal(BlockTypes.None, World[0, 5, 0].type);
		Assert.Equal(32, Collector.Count("Dirt", 0));
		// An oriented block faces the way the ray came in, never up or down.
		Hold(8);
		Place(0, 3, 2);
		Assert.Equal(BlockTypes.Wood, World[0, 4, 2].type);
		Assert.Equal(Blocksters.Terrain.BlockFace.South, World[0, 4, 2].data & 0x7);
		// Aiming at the wood just placed puts the next one at (0, 4, 1); the low three data bits
		// hold the facing, South for the first and East for this one.
		Place(0, 4, 2);
		Assert.Equal(BlockTypes.Wood, World[0, 4, 1].type);
		Assert.Equal(Blocksters.Terrain.BlockFace.East, World[0, 4, 1].data & 0x7);
	}

	[Fact]
	public void LadderFacesTheHitSideAndDoesNotStackSideways()
	{
		Load();
		World[3, 4, 1] = new Block(BlockTypes.Stone);
		Hold(4);
		Place(3, 4, 1);
		Block ladder = World[2, 4, 1];
		Assert.Equal(BlockTypes.Ladder, ladder.type);
		Assert.Equal(Blocksters.Terrain.BlockFace.West, ladder.data & 0x7);
		Place(2, 4, 1);
		Assert.Equal(BlockTypes.None, World[1, 4, 1].type);
		Assert.Equal(3, Collector.Count("Ladder", 0));
	}

	[Fact]
	public void WheatGrowsOnDirtOnlyAndTheHoeHarvestsTheRipeCrop()
	{
		Load();
		Hold(5);
		Place(-1, 3, 2);
		Assert.Equal(BlockTypes.None, World[-1, 4, 2].type);
		// The hand digs the sod away; it drops as loot that the player picks up.
		Hold(0);
		Button("Fire1", -1, 3, 2, 0.6f);
		Assert.Equal(BlockTypes.None, World[-1, 3, 2].type);
		GameObject.Find("BlockLoot").SendMessage("OnTriggerEnter", GameObject.Find("Player").GetComponent<Collider>());
		Assert.Equal(1, Collector.Count("Sod", 0));
		Hold(5);
		// With the sod dug away, aiming at the dirt at y = 2 plants the wheat at y = 3 and takes
		// one of four seeds.
		Place(-1, 2, 2);
		Assert.Equal(BlockTypes.Wheat, World[-1, 3, 2].type);
		Assert.Equal(3, Collector.Count("Wheat", 0));
		Hold(6);
		Button("Fire1", -1, 3, 2, 0.6f);
		// A 0.6 s hoe stroke only sets the crop's data to 1 and yields no crop; the 1.6 s stroke
		// clears the block and a Wheat Crop appears in some storage slot.
		Assert.Equal(1, World[-1, 3, 2].data);
		Assert.DoesNotContain(Collector.storages.SelectMany(s => Enumerable.Range(0, s.size).Select(i => s[i].item)), i => i != null && i.name == "Wheat Crop");
		Button("Fire1", -1, 3, 2, 1.6f);
		Assert.Equal(BlockTypes.None, World[-1, 3, 2].type);
		Assert.Contains(Collector.storages.SelectMany(s => Enumerable.Range(0, s.size).Select(i => s[i].item)), i => i != null && i.name == "Wheat Crop");
	}

	[Fact]
	public void FencePostsShareOnePlankAndTheWallTorchAttaches()
	{
		Load();
		int planks = GameObject.Find("Fence4").transform.childCount + GameObject.Find("Fence5").transform.childCount;
		Assert.Equal(1, planks);
		Transform torch = GameObject.Find("WallTorch").transform;
		Assert.True(torch.Find("South").gameObject.activeSelf);
		Assert.False(torch.Find("North").gameObject.activeSelf);
	}

	[Fact]
	public void SignTextIsKeptInTheWorldAcrossARestart()
	{
		string world = Load();
		GameObject.Find("Sign").SendMessage("OnClick");
		GameObject.Find("SignWindow/Input").GetComponent<UILabel>().text = "Home";
		GameObject.Find("SignWindow/OK").SendMessage("OnClick");
		Assert.Equal("Home", GameObject.Find("Sign/Text").GetComponent<UILabel>().text);
		// Emptying the in-memory sign list before the reload makes the second check read the text
		// from the saved world.
		SignNames.signs = new System.Collections.Generic.List<SignNames.SignData>();
		Load(world);
		EngineLoop.RunFrame();
		Assert.Equal("Home", GameObject.Find("Sign/Text").GetComponent<UILabel>().text);
	}

	[Fact]
	public void TeleportersAddSpawnPointsAndOpenTheBedList()
	{
		Load();
		Hold(7);
		Place(2, 3, 2);
		Assert.Equal(0x8, World[2, 5, 2].data & 0x8);
		Assert.Equal(2, World.GetSpawnPoints().Count);
		GameObject.Find("TeleporterBlock").SendMessage("OnTriggerEnter", GameObject.Find("Player").GetComponent<Collider>());
		Assert.Contains(World.GetSpawnPoints()[1].name, GameObject.Find("BedList/Beds").GetComponent<UILabel>().text);
		GameObject.Find("BedList/" + World.GetSpawnPoints()[1].name).SendMessage("OnClick");
		Assert.Equal(new Vector3(2.5f, 4f, 2.5f), GameObject.Find("Player").transform.position);
		Assert.Null(GameObject.Find("BedList"));
	}

	[Fact]
	public void CraftingShowsClicksAndHolds()
	{
		Load();
		var output = GameObject.Find("Crafting/Output");
		var slot = output.GetComponent<CraftingOutputSlot>();
		var grid = GameObject.Find("Crafting/Grid").GetComponent<ItemStorage>();
		Assert.Equal("Planks", slot.observedItem.name);
		output.SendMessage("OnClick");
		Assert.Equal(12, Collector.Count("Planks", 0));
		Assert.Equal(2, grid[0].item.count);
		// Held: the first craft after one second, the next 0.3 s later.
		UICamera.currentTouch.pressed = UICamera.currentTouch.current = output;
		output.SendMessage("OnPress", true);
		EngineLoop.RunSeconds(0.9f);
		Assert.Equal(2, grid[0].item.count);
		// At 0.9 s the slot still holds 2; by 1.1 s the first held craft leaves 1, by 1.4 s the
		// second empties it, and planks go from 12 to 20, four per craft.
		EngineLoop.RunSeconds(0.2f);
		Assert.Equal(1, grid[0].item.count);
		EngineLoop.RunSeconds(0.3f);
		Assert.Null(grid[0].item);
		Assert.Equal(20, Collector.Count("Planks", 0));
		UICamera.currentTouch.pressed = null;
		output.SendMessage("OnPress", false);
		// Three planks are too few for a door: nothing is made or taken.
		grid[0].item = InvDatabase.CreateItem("Planks", 0, 1);
		grid[1].item = InvDatabase.CreateItem("Planks", 0, 1);
		grid[2].item = InvDatabase.CreateItem("Planks", 0, 1);
		// Three single planks make no door, so a click takes nothing; the fourth plank makes the
		// output show a door.
		Assert.Null(slot.observedItem);
		output.SendMessage("OnClick");
		Assert.Equal(2, Collector.Count("Door", 0));
		Assert.Equal(1, grid[0].item.count);
		grid[3].item = InvDatabase.CreateItem("Planks", 0, 1);
		Assert.Equal("Door", slot.observedItem.name);
	}
}
