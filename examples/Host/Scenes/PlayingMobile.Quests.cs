using UnityEngine;
using XmlInv;
using com.quavarex.i18n;

/// <summary>
/// The play scene's quests: the quest manager (tagged Quests) with its widget prefabs, the quest
/// panel on the HUD (step widgets in "Quest", options in "Menu"), the quest number, the quest list
/// window with its HUD button (its close button goes back to play), and the wizard and a pile of apples
/// beside the player for the first quest.
/// </summary>
public static partial class PlayingMobile
{
	static partial void BuildQuests(Inventory settings, InventoryCollector collector, EventFallthrough router, GameObject hud)
	{
		var managerGo = new GameObject("Quests") { tag = "Quests" };
		var qm = managerGo.AddComponent<QuestManager>();
		qm.collector = collector;
		qm.labelPrefab = Prefab("QuestLabel").AddComponent<UILabel>().gameObject;
		qm.imagePrefab = Prefab("QuestImage").AddComponent<UISprite>().gameObject;
		qm.itemPrefab = Prefab("QuestItem");
		qm.itemPrefab.AddComponent<QuestItemDisplay>();
		Label(qm.itemPrefab, "Name");
		Child(qm.itemPrefab, "Icon").AddComponent<UISprite>();
		qm.rowPrefab = Prefab("QuestRow");
		qm.rowPrefab.AddComponent<UITable>();
		qm.rowPrefab.AddComponent<UIQuestAnchor>();
		qm.rewardsPrefab = Prefab("QuestRewards");
		qm.rewardsPrefab.AddComponent<UITable>();
		qm.rewardsTitlePrefabs = new GameObject[(int)QuestRewardDisplay.Type.Length];
		for (int i = 0; i < qm.rewardsTitlePrefabs.Length; i++) {
			qm.rewardsTitlePrefabs[i] = Prefab("RewardsTitle");
			qm.rewardsTitlePrefabs[i].AddComponent<UILabel>().text = T.UI(i == 0 ? "Rewards" : "Possible rewards");
		}
		qm.recipePrefabs = new GameObject[(int)QuestRecipe.Type.Length];
		for (int i = 0; i < qm.recipePrefabs.Length; i++) {
			qm.recipePrefabs[i] = Prefab("Recipe");
			qm.recipePrefabs[i].AddComponent<DisplayRecipe>();
			Label(qm.recipePrefabs[i], "Name");
		}
		// Recipe rewards and drawables find their recipes in the table's recipes, as achievement rewards do.
		qm.crafts = new[] { new QuestManager.Craft { type = "Table", recipeManager = GameObject.Find("RecipeTable").GetComponent<RecipeManager>() } };

		// The panel: the step's widgets, then its options.
		var panel = Child(hud, "QuestPanel");
		qm.background = panel.AddComponent<UIWidget>();
		qm.locations = new[] { Child(panel, "Quest") };
		var menuGo = Child(panel, "Menu");
		menuGo.tag = "NPCScrollPanel";
		menuGo.AddComponent<UIDraggablePanel>();
		qm.menu = menuGo.AddComponent<QuestMenu>();
		qm.menu.background = qm.background;
		qm.menu.template = Prefab("Option");
		qm.menu.template.AddComponent<QuestMenuItem>();
		Label(qm.menu.template, "Text");

		// The number of active quests, and the list of them behind its button.
		var number = Label(hud, "QuestNumber").gameObject.AddComponent<ShowQuestNumber>();
		number.questManager = qm;
		// The list is a child of its own, since UIQuestsStorage rebuilds all the children of its object.
		var window = new GameObject("QuestsWindow");
		var list = Child(window, "List");
		list.AddComponent<UITable>();
		var entry = Prefab("QuestEntry").AddComponent<QuestEntry>();
		entry.label = Label(entry.gameObject, "Title");
		list.AddComponent<UIQuestsStorage>().template = entry;
		Close(window);
		WindowButton(hud, "ButtonQuests", window);
		settings.windows.Add(window);
		settings.questWindow = window;
		window.SetActive(false);

		// The wizard who gives the first quest, with a name from the NPC name list on its label.
		var wizard = new GameObject("Wizard");
		var names = wizard.AddComponent<NPCNames>();
		names.nameList = Resources.Load<TextAsset>("NPCNames");
		names.firstName = "Wizard";
		names.nameLable = Label(wizard, "Name");

		// Apples lying beside the player; walking into them collects them.
		var apples = new GameObject("Apples");
		apples.transform.position = new Vector3(1.5f, TerrainLoader.instance != null ? TerrainLoader.instance.flatHeight : 4f, 0.5f);
		var loot = apples.AddComponent<Loot>();
		loot.item = InvDatabase.FindByName("Apple");
		loot.SetCount(3);
		apples.AddComponent<BoxCollider>().isTrigger = true;
	}

	static GameObject Prefab(string name)
	{
		return EngineLoop.AsPrefab(new GameObject(name));
	}
}
