/*
 * Checks the in-game store on the play scene. Load gives each test fresh prefs and one new folder
 * used as both persistent data and world, loads the scene and opens the store, and Click sends
 * OnClick and then runs a frame so its effects land before asserting. Tests cover diamond and item
 * prices, storage row unlocks, skill reset, what is kept across a scene reload, platform purchases
 * that award only once approved, and split-test defaults.
 */
using System;
using UnityEngine;
using UnityEngine.Purchasing;
using Modules.Economy;
using Xunit;

[Collection("engine")]
public class StoreTests
{
	static InventoryCollector Load()
	{
		// The same folder serves as persistent data and as world, so a later PlayScene.Load on it
		// finds both.
		string data = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "storetests-" + Guid.NewGuid());
		Application.persistentDataPath = data;
		PlayerPrefs.DeleteAll();
		PlayScene.Load(data);
		Click("HUD/ButtonStore");
		return GameObject.Find("Inventory").GetComponent<InventoryCollector>();
	}

	static void Click(string path)
	{
		// DontRequireReceiver lets a path with no OnClick handler pass without an error.
		GameObject.Find(path).SendMessage("OnClick", SendMessageOptions.DontRequireReceiver);
		EngineLoop.RunFrame();
	}

	static void Buy(string item)
	{
		Click("Store/Items/" + item);
		// A purchase is made only after confirming in VerifyPurchase.
		Click("VerifyPurchase/Yes");
	}

	[Fact]
	public void DiamondsBuyAnItemOnlyWhenThereAreEnough()
	{
		var inventory = Load();
		Buy("Item1");
		// With no diamonds the first buy still adds 5 Bread and shows the Diamonds panel; after 5
		// more diamonds the second buy costs 3, leaving 2.
		Assert.Equal(5, inventory.Count("Bread", 0));
		Assert.True(GameObject.Find("Diamonds").activeSelf);

		DiamondManager.Award(5);
		Buy("Item1");
		Assert.Equal(10, inventory.Count("Bread", 0));
		Assert.Equal(2, DiamondManager.amount);
		Assert.Equal("2", GameObject.Find("Store/DiamondCount").GetComponent<UILabel>().text);
	}

	[Fact]
	public void ItemsPayForItemsUntilTooFewAreLeft()
	{
		var inventory = Load();
		// Each buy gives 2 Apple for 4 Bait: 10 to 6 to 2, so the third is refused once too few
		// Bait remain.
		Buy("Item3");
		Buy("Item3");
		Buy("Item3");
		Assert.Equal(2, inventory.Count("Bait", 0));
		Assert.Equal(4, inventory.Count("Apple", 0));
	}

	[Fact]
	public void StorageRowAndSkillResetSpendTheirPricesAndTrackTheirGoals()
	{
		Load();
		var bag = (InventoryStorage)GameObject.Find("Inventory").GetComponent<InventoryCollector>().storages[1];
		// With no diamonds Row1 leaves 27 slots unlocked; with 100 it costs 4, unlocks 36 and
		// prices Row2 at 8.
		Click("Store/Rows/Row1");
		Assert.Equal(27, bag.unlocked);

		DiamondManager.Award(100);
		var log = new System.IO.StringWriter();
		var console = Console.Out;
		Console.SetOut(log);
		Click("Store/Rows/Row1");
		Assert.Equal(96, DiamondManager.amount);
		Assert.Equal(36, bag.unlocked);
		Assert.Equal("8", GameObject.Find("Store/Rows/Row2/Price").GetComponent<UILabel>().text);

		// Skill reset costs 2 diamonds and gives back the 4 spent points; both purchases log goal
		// lines, captured from the console.
		CharPrefs.Current().SetInt("Skill Points Spent", 4);
		Click("Store/Items/SkillReset");
		Console.SetOut(console);
		Assert.Equal(94, DiamondManager.amount);
		Assert.Equal("94", GameObject.Find("Store/DiamondCount").GetComponent<UILabel>().text);
		Assert.Equal(4, CharPrefs.Current().GetInt("Skill Points", 0));
		Assert.Contains("goal Storage Row 1 / Purchased = 4", log.ToString());
		Assert.Contains("goal Skill Reset / Purchased = 2", log.ToString());
	}

	[Fact]
	public void TheBoughtItemAndRowAreKeptInTheCharacterAcrossARestart()
	{
		Load();
		DiamondManager.Award(30);
		Buy("Item3");
		Click("Store/Rows/Row1");
		// Reloading prefs and the scene on the same folder keeps the Apple, the remaining Bait and
		// the 36 unlocked slots.
		PlayerPrefs.Reload();
		PlayScene.Load(Application.persistentDataPath);
		var inventory = GameObject.Find("Inventory").GetComponent<InventoryCollector>();
		Assert.Equal(2, inventory.Count("Apple", 0));
		Assert.Equal(6, inventory.Count("Bait", 0));
		Assert.Equal(36, ((InventoryStorage)inventory.storages[1]).unlocked);
	}

	[Fact]
	public void PlatformPurchasesFailUnpaidAndAwardOnlyWhenPaid()
	{
		Load();
		GameObject.FindWithTag("Settings").GetComponent<Inventory>().ShowMoreDiamond();
		EngineLoop.RunFrame();
		Assert.Equal("60", GameObject.Find("Diamonds/SmallPack/Count").GetComponent<UILabel>().text);
		// Unapproved, neither the pack nor Premium awards anything, and Creative and the badge
		// stay hidden.
		Click("Diamonds/SmallPack");
		Click("Store/Services/Premium");
		Click("Store/Close");
		Click("HUD/ButtonStore");
		Assert.False(GameObject.Find("Store/Services").transform.Find("Creative").gameObject.activeSelf);
		Assert.Equal(0, DiamondManager.amount);
		Assert.Equal(0, PlayerPrefs.GetInt("Premium", 0));
		Assert.False(GameObject.Find("HUD").transform.Find("PremiumBadge").gameObject.activeSelf);

		// Each ApproveNextPurchase lets one purchase through: the pack then adds 60 diamonds and
		// sets Premium with its badge, and the approved Premium click checks Creative and removes
		// the Premium button.
		StandInStore.ApproveNextPurchase();
		Click("Diamonds/SmallPack");
		Assert.Equal(60, DiamondManager.amount);
		Assert.Equal(1, PlayerPrefs.GetInt("Premium", 0));
		Assert.True(GameObject.Find("HUD/PremiumBadge").activeSelf);

		StandInStore.ApproveNextPurchase();
		Click("Store/Services/Premium");
		Click("Store/Close");
		Click("HUD/ButtonStore");
		Assert.True(GameObject.Find("Store/Services/Creative").GetComponent<UICheckbox>().isChecked);
		Assert.Null(GameObject.Find("Store/Services/Premium"));
	}

	[Fact]
	public void SplitTestOfferAndRetentionUseTheDefaultVariation()
	{
		var inventory = Load();
		DiamondManager.Award(5);
		// The default offer costs 1 diamond for one Fireworks.
		Click("Store/Items/Offer");
		Assert.Equal(4, DiamondManager.amount);
		Assert.Equal(1, inventory.Count("Fireworks", 0));

		// A start date eight days back gives a Retention Rate of 7 after one frame.
		PlayerPrefs.SetString("StartDateTime", DateTime.Now.AddDays(-8).ToString());
		var retention = new GameObject("Retention");
		retention.AddComponent<SplitforceVariant>().variantName = "Retention";
		retention.AddComponent<TrackRetention>().experiment = "Retention";
		EngineLoop.RunFrame();
		Assert.Equal(7, PlayerPrefs.GetInt("Retention Retention Rate", 0));
	}

	[Fact]
	public void SplitTestsSetTheRecipesTimeAndPrice()
	{
		Load();
		// Default split-test values give Bread 2 minutes at cost 3 and Planks no crafting time.
		Recipe bread = GameObject.Find("Crafting").GetComponent<RecipeManager>().search("Bread", false);
		Assert.Equal(2f, bread.minutes);
		Assert.Equal(3f, bread.cost);
		Assert.Equal(0f, GameObject.Find("Crafting").GetComponent<RecipeManager>().search("Planks", false).minutes);
	}
}
