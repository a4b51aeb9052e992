using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Blocksters.MathLib;
using Blocksters.Terrain.chunk;

/// <summary>
/// The play scene's building tools: a held tool per placer and the hoe (the hand digs), fence
/// posts, a wall torch, a sign with its text window, a teleporter with the bed list, and a
/// crafting table with its output slot; a label lists the inventory.
/// </summary>
public static partial class PlayingMobile
{
	static partial void BuildBuilding(Inventory settings, InventoryCollector collector, EventFallthrough router, GameObject hud)
	{
		int ground = GameObject.FindWithTag("Terrain").GetComponent<TerrainLoader>().flatHeight;
		// The blocks of the posts, torch, sign and teleporter, written once the world is loaded.
		var blocks = new GameObject("Blocks").AddComponent<SceneBlocks>();

		// The input router is the "Tools" object: drops from slots and the teleport effect.
		router.gameObject.tag = "Tools";
		router.gameObject.AddComponent<TeleportEffect>();
		router.gameObject.AddComponent<UseBlock>();
		var player = GameObject.FindWithTag("Player");
		player.AddComponent<AABBCharacterController>();
		player.AddComponent<BoxCollider>().size = new Vector3(0.6f, 1.8f, 0.6f);
		player.AddComponent<PlayerHealth>();

		// Held tools: the object named as the held item is the active one.
		Transform tools = router.transform.Find("Tools");
		var digger = tools.Find("Hand").gameObject.AddComponent<Digger>();
		digger.inventoryCollector = collector;
		Tool<Placer>(tools, "Dirt", collector);
		Tool<Placer>(tools, "Planks", collector);
		Tool<DoorPlacer>(tools, "Door", collector);
		Tool<LadderPlacer>(tools, "Ladder", collector);
		Tool<FarmPlacer>(tools, "Wheat", collector);
		Tool<OrientedPlacer>(tools, "Wood", collector);
		var spawnPlacer = Tool<SpawnPointPlacer>(tools, "Teleporter", collector);
		var hoe = Child(tools.gameObject, "Hoe").AddComponent<Hoe>();
		hoe.inventoryCollector = collector;
		hoe.gameObject.SetActive(false);

		// Fence posts beside each other: each links to the other, one plank between them.
		var plank = EngineLoop.AsPrefab(new GameObject("FencePlank") { tag = "FencePlank" });
		plank.AddComponent<BoxCollider>().size = new Vector3(0.8f, 0.2f, 0.1f);
		foreach (int x in new[] { 4, 5 }) {
			blocks.Add(x, ground, 0, new Block(BlockTypes.Fence));
			var post = new GameObject("Fence" + x);
			post.transform.position = new Vector3(x + 0.5f, ground, 0.5f);
			post.AddComponent<Fence>().planks = plank;
		}

		// A wall torch beside a stone wall.
		blocks.Add(3, ground, 3, new Block(BlockTypes.Stone));
		blocks.Add(3, ground, 2, new Block(BlockTypes.Torch));
		var torchGo = new GameObject("WallTorch");
		torchGo.transform.position = new Vector3(3.5f, ground + 0.5f, 2.5f);
		var torch = torchGo.AddComponent<WallTorch>();
		torch.sideConnectorNorth = Child(torchGo, "North");
		torch.sideConnectorSouth = Child(torchGo, "South");
		torch.sideConnectorEast = Child(torchGo, "East");
		torch.sideConnectorWest = Child(torchGo, "West");
		torch.topConnector = Child(torchGo, "Top");
		torch.bottomConnector = Child(torchGo, "Bottom");

		// A sign, and the window where its text is typed.
		blocks.Add(1, ground, 3, new Block(BlockTypes.Sign));
		var signGo = new GameObject("Sign");
		signGo.transform.position = new Vector3(1.5f, ground + 0.5f, 3.5f);
		signGo.AddComponent<BoxCollider>();
		var sign = signGo.AddComponent<Sign>();
		sign.text = Label(signGo, "Text");
		sign.text.text = "...";
		var signNames = new GameObject("Signs").AddComponent<SignNames>();
		var signWindow = new GameObject("SignWindow");
		signNames.signInputLabel = Label(signWindow, "Input");
		var ok = Child(signWindow, "OK").AddComponent<UIButtonMessage>();
		ok.target = signNames.gameObject;
		ok.functionName = "OnChangeSignText";
		signWindow.SetActive(false);
		settings.windows.Add(signWindow);
		settings.signNames = signNames;
		settings.signNameWindow = signWindow;

		// A teleporter (two blocks, the upper marked) and the bed list it opens.
		blocks.Add(-3, ground, 0, new Block(BlockTypes.Teleporter));
		blocks.Add(-3, ground + 1, 0, new Block(BlockTypes.Teleporter, 0x8));
		var teleporterGo = new GameObject("TeleporterBlock");
		teleporterGo.transform.position = new Vector3(-2.5f, ground + 1f, 0.5f);
		var box = teleporterGo.AddComponent<BoxCollider>();
		box.isTrigger = true;
		box.size = new Vector3(1f, 2f, 1f);
		teleporterGo.AddComponent<TeleporterTrigger>();
		var bedList = new GameObject("BedList");
		var beds = bedList.AddComponent<BedLocator>();
		beds.list = Label(bedList, "Beds");
		beds.bedName = Label(hud, "BedName");
		bedList.SetActive(false);
		settings.windows.Add(bedList);
		settings.bedListWindow = bedList;
		spawnPlacer.bedLocator = beds;

		// The crafting table: a 2x2 grid of slots and the output slot, with the result shown.
		var crafting = new GameObject("Crafting");
		// Its recipes' time and price are split-tested, an experiment object (a variant and two numbers) a recipe.
		var recipes = crafting.AddComponent<RecipeExperimentManager>();
		recipes.variantName = "Recipe ";
		recipes.template = EngineLoop.AsPrefab(new GameObject("RecipeExperiment"));
		recipes.template.AddComponent<SplitforceVariant>();
		recipes.template.AddComponent<SplitforceNumberExperiment>();
		recipes.template.AddComponent<SplitforceNumberExperiment>();
		var grid = Child(crafting, "Grid").AddComponent<ItemStorage>();
		grid.size = 4;
		for (int i = 0; i < grid.size; i++) {
			var slot = Child(crafting, "Slot" + i).AddComponent<UIItemSlot>();
			slot.storage = grid;
			slot.slot = i;
		}
		var output = Child(crafting, "Output").AddComponent<CraftingOutputSlot>();
		output.craftSlots = grid;
		output.recipeManager = recipes;
		output.inventoryCollector = collector;
		output.gameObject.AddComponent<BoxCollider>();
		var shown = crafting.AddComponent<CraftingView>();
		shown.output = output;
		shown.grid = grid;
		shown.label = Label(crafting, "Result");
		grid[0].item = InvDatabase.CreateItem("Wood", 0, 3);

		// Items for the tools, and a label listing the inventory.
		foreach (var item in new[] { "Door:2", "Ladder:4", "Wheat:4", "Hoe:1", "Teleporter:2", "Wood:8", "Planks:8", "Stone:4" }) {
			string[] p = item.Split(':');
			Give(collector, p[0], int.Parse(p[1]));
		}
		var bag = hud.AddComponent<BagView>();
		bag.collector = collector;
		bag.label = Label(hud, "Bag");
	}

	static T Tool<T>(Transform tools, string item, InventoryCollector collector) where T : Placer
	{
		var go = Child(tools.gameObject, item);
		go.AddComponent<MeshRenderer>();
		var placer = go.AddComponent<T>();
		placer.collector = collector;
		go.SetActive(false);
		return placer;
	}

	/// <summary>Blocks the scene's objects stand on, written where the loaded world has air.</summary>
	class SceneBlocks : MonoBehaviour
	{
		readonly List<KeyValuePair<Vector3i, Block>> blocks = new List<KeyValuePair<Vector3i, Block>>();

		public void Add(int x, int y, int z, Block block)
		{
			blocks.Add(new KeyValuePair<Vector3i, Block>(new Vector3i(x, y, z), block));
		}

		void Awake()
		{
			IWorld world = TerrainLoader.instance.world;
			foreach (var b in blocks)
				if (world[b.Key].type == BlockTypes.None)
					world[b.Key] = b.Value;
		}
	}

	/// <summary>The crafting table's text: the grid and the result the output slot shows.</summary>
	class CraftingView : MonoBehaviour
	{
		public CraftingOutputSlot output;
		public ItemStorage grid;
		public UILabel label;

		void Update()
		{
			var cells = Enumerable.Range(0, grid.size).Select(i => grid[i].item == null ? "-" : grid[i].item.name + " x" + grid[i].item.stackCount);
			InvGameItem result = output.observedItem;
			label.text = "Table [" + string.Join(", ", cells) + "] makes " + (result != null ? result.name + " x" + result.stackCount : "nothing");
		}
	}

	/// <summary>The inventory's stacks, slot by slot.</summary>
	class BagView : MonoBehaviour
	{
		public InventoryCollector collector;
		public UILabel label;

		void Update()
		{
			var stacks = new List<string>();
			foreach (ItemStorage storage in collector.storages)
				for (int i = 0; i < storage.usable; i++)
					if (storage[i].item != null)
						stacks.Add(storage[i].item.name + " x" + storage[i].item.stackCount);
			label.text = "Bag " + string.Join(", ", stacks);
		}
	}
}
