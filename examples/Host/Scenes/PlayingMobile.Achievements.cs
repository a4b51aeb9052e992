/*
 * Sets up the play scene's experience, daily gifts and achievements on new GameObjects, then
 * stores each built piece in the component fields that use it. The shared Experience feeds both
 * the achievement manager and the HUD level label. The gift component gets a five-row window and a
 * chest button on the HUD, and both start hidden. The achievement manager is given three category
 * XML files from Resources, its window, and prefab templates for categories, rows and three kinds
 * of reward. Two small behaviours rebuild the level text each frame and report kills or broken
 * blocks to MasterDatabase.
 */
using System.Collections.Generic;
using UnityEngine;
using Blocksters.Terrain.chunk;

/// <summary>
/// The play scene's achievements and daily gifts: the player's experience, the recipe table, the
/// daily gift window with its five day rows and the chest button, the achievements window with its
/// categories and rows, and their HUD button.
/// </summary>
public static partial class PlayingMobile
{
	static partial void BuildAchievements(Inventory settings, InventoryCollector collector, GameObject player, GameObject hud)
	{
		// The manager and the level label both read this Experience, so levels earned from
		// achievements show up on the HUD.
		var exp = player.AddComponent<Experience>();
		var table = new GameObject("RecipeTable").AddComponent<RecipeManager>();
		table.recipeList.Add(Child(table.gameObject, "Fence").AddComponent<Recipe>());
		table.recipeList[0].result = InvDatabase.CreateItem("Fence", 0, 4);
		// PlayerDeeds shares the collector's equipment, so Held reports whatever the player is
		// holding at the time of the report.
		new GameObject("Creatures").AddComponent<PlayerDeeds>().equipment = collector.equipment;

		// Daily gifts, before the achievements, which read DailyGifts.instance when they start.
		var gifts = new GameObject("DailyGifts").AddComponent<DailyGifts>();
		gifts.settings = settings;
		gifts.collector = collector;
		var giftWindow = new GameObject("DailyGiftWindow");
		settings.dailyDiamondsWindow = giftWindow;
		settings.windows.Add(giftWindow);
		string[] dayItems = { "Apple", "Bread", "Arrow", "Fireworks", "Torch" };
		// dayItems needs at least as many entries as gifts.dailyGifts, or dayItems[i] throws. Row
		// i gets diamondsGift i + 1 and a third argument of 5 − i. Day 1 (i = 0) is Apple with 5
		// and 1 diamond; day 5 (i = 4) is Torch with 1 and 5 diamonds. Only the first four rows
		// get an Arrow sprite; the last row's arrow is null.
		for (int i = 0; i < gifts.dailyGifts.Length; i++)
		{
			var row = Child(giftWindow, "Day" + (i + 1));
			gifts.dailyGifts[i] = new DailyGifts.DailyGift {
				day = Label(row, "Day"), icon = Child(row, "Icon").AddComponent<UISlicedSprite>(), count = Label(row, "Count"),
				back = Child(row, "Back").AddComponent<UISlicedSprite>(), count2 = Label(row, "Diamonds"),
				back2 = Child(row, "Back2").AddComponent<UISlicedSprite>(),
				arrow = i < 4 ? Child(row, "Arrow").AddComponent<UISlicedSprite>() : null,
				diamondsGift = i + 1,
				gifts = new List<InvDatabase.GameItem> { new InvDatabase.GameItem(dayItems[i], 0, 5 - i), new InvDatabase.GameItem("Bait", 0, 10) }
			};
		}
		LabelledButton(giftWindow, "Receive", gifts.gameObject, "Receive");
		giftWindow.SetActive(false);
		// The chest button sends "Activate" to the gifts object, and its icon, count, name and
		// diamond labels are children of the button.
		gifts.chestButton = LabelledButton(hud, "ButtonChest", gifts.gameObject, "Activate");
		gifts.chestItemIcon = Child(gifts.chestButton, "Icon").AddComponent<UISlicedSprite>();
		gifts.chestItemCount = Label(gifts.chestButton, "Count");
		gifts.chestItemName = Label(gifts.chestButton, "Name");
		gifts.chestDiamondsCount = Label(gifts.chestButton, "Diamonds");
		gifts.chestButton.SetActive(false);

		// Achievements: the manager, its window and the prefabs it clones.
		var manager = new GameObject("Achievements").AddComponent<AchievementManager>();
		var categories = new List<AchievementManager.CategoryXml>();
		// Each category's XML is loaded from "Achievements/" plus the enum name, for example
		// "Achievements/Combat". Resources.Load returns null when no such asset exists.
		foreach (var cat in new[] { Achievement.Category.Player, Achievement.Category.Combat, Achievement.Category.Creative })
			categories.Add(new AchievementManager.CategoryXml { category = cat, xml = Resources.Load<TextAsset>("Achievements/" + cat) });
		manager.files = categories.ToArray();
		manager.playerExp = exp;
		manager.collector = collector;
		manager.recipeManagers = new[] { table };
		var hudButton = Child(hud, "ButtonAchievements");
		manager.counter = Label(hudButton, "Count");
		manager.attention = Child(hudButton, "Attention").AddComponent<UISprite>();

		var window = new GameObject("AchievementsWindow");
		// The HUD button opens the window through ShowsWindow, and the window is also added to
		// settings.windows with the other windows.
		hudButton.AddComponent<ShowsWindow>().window = window;
		Close(window);
		settings.windows.Add(window);
		manager.contents = Child(window, "Contents").AddComponent<UITable>();
		manager.itemDesc = Label(window, "ItemInfo");
		var drag = Child(window, "Scroll").AddComponent<UIDraggablePanel>();
		drag.verticalScrollBar = drag.gameObject.AddComponent<UIScrollBar>();
		var catView = Child(window, "Categories").AddComponent<AchievementCategories>();
		catView.manager = manager;
		catView.dragPanel = drag;
		window.SetActive(false);

		var category = EngineLoop.AsPrefab(new GameObject("Category"));
		category.AddComponent<UIAutoButtonKey>();
		category.AddComponent<UICheckbox>();
		category.AddComponent<UIRadioEvent>();
		Label(category, "Label");
		manager.categoryPrefab = category;

		var entry = EngineLoop.AsPrefab(new GameObject("Achievement"));
		var display = entry.AddComponent<AchievementDisplay>();
		entry.AddComponent<UIPanel>();
		display.title = Label(entry, "Title");
		display.desc = Label(entry, "Desc");
		display.count = Label(entry, "Progress");
		display.bar = Child(entry, "Bar").AddComponent<UIFilledSprite>();
		display.rewardLabel = Label(entry, "RewardLabel");
		display.rewardTable = Child(entry, "Rewards").AddComponent<UITable>();
		// The Claim button targets the row itself, so Unity's cloning points each copy's button at
		// its own row's ClaimReward.
		display.rewardButton = LabelledButton(entry, "Claim", entry, "ClaimReward").AddComponent<UIAutoButtonKey>();
		EngineLoop.AsPrefab(entry);
		manager.achievementPrefab = entry;

		var rewardExp = EngineLoop.AsPrefab(new GameObject("RewardExp"));
		rewardExp.AddComponent<UILabel>();
		rewardExp.AddComponent<UIPanel>();
		manager.rewardExpPrefab = rewardExp;
		var rewardItem = EngineLoop.AsPrefab(new GameObject("RewardItem"));
		var itemView = rewardItem.AddComponent<QuestItemDisplay>();
		rewardItem.AddComponent<UIPanel>();
		itemView.icon = Child(rewardItem, "Icon").AddComponent<UISprite>();
		itemView.count = Label(rewardItem, "Count");
		EngineLoop.AsPrefab(rewardItem);
		manager.rewardItemPrefab = rewardItem;
		var rewardRecipe = EngineLoop.AsPrefab(new GameObject("RewardRecipe"));
		rewardRecipe.AddComponent<DisplayRecipe>();
		Label(rewardRecipe, "Label");
		EngineLoop.AsPrefab(rewardRecipe);
		manager.rewardRecipePrefab = rewardRecipe;

		Label(hud, "LevelLabel").gameObject.AddComponent<LevelValues>().exp = exp;
	}

	/// <summary>
	/// The button's caption is its object name, shown by a child "Label", so "Receive" reads
	/// Receive.
	/// </summary>
	static GameObject LabelledButton(GameObject parent, string name, GameObject target, string function)
	{
		var button = Button(parent, name, target, function).gameObject;
		Label(button, "Label").text = name;
		return button;
	}

	/// <summary>The HUD's level line: level, experience and diamonds.</summary>
	class LevelValues : MonoBehaviour
	{
		public Experience exp;

		void Update()
		{
			// The text is rebuilt every frame, for example "Level 2, 40 exp, 15 diamonds".
			GetComponent<UILabel>().text = "Level " + exp.level + ", " + exp.exp + " exp, " + Modules.Economy.DiamondManager.amount + " diamonds";
		}
	}

	/// <summary>
	/// Stands in for the creatures and the digging tool, which this scene does not hold: a kill of
	/// the named creature, or a broken block, with the held item, reported to MasterDatabase as
	/// theirs would be.
	/// </summary>
	class PlayerDeeds : MonoBehaviour
	{
		public InvEquipment equipment;

		InvBaseItem Held()
		{
			// Returns null when nothing is equipped, and that null is what is passed on with the
			// report.
			return equipment.equipped != null ? equipment.equipped.baseItem : null;
		}

		void Kill(string mob)
		{
			// The mob string must match a MOBTypes member name, such as "Pig", and is passed on as
			// that member's byte value.
			MasterDatabase.instance.Killed((byte)Helper.ParseEnum<MOBTypes>(mob), Held());
		}

		void Break()
		{
			// A broken block is always reported as Sod, whatever was actually dug.
			MasterDatabase.instance.Broke(new Block(BlockTypes.Sod), Held());
		}
	}
}
