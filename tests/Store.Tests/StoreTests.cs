using System;
using UnityEngine;
using UnityEngine.Purchasing;
using Modules.Economy;
using UnitySplitForce;
using Xunit;

[Collection("engine")]
public class StoreTests
{
	static InventoryCollector Load()
	{
		string data = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "storetests-" + Guid.NewGuid());
		Application.persistentDataPath = data;
		PlayerPrefs.DeleteAll();
		PlayScene.Load(data);
		Click("HUD/ButtonStore");
		return GameObject.Find("Inventory").GetComponent<InventoryCollector>();
	}

	static void Click(string path)
	{
		GameObject.Find(path).SendMessage("OnClick", SendMessageOptions.DontRequireReceiver);
		EngineLoop.RunFrame();
	}

	static void Buy(string item)
	{
		Click("Store/Items/" + item);
		Click("VerifyPurchase/Yes");
	}

	[Fact]
	public void DiamondsBuyAnItemOnlyWhenThereAreEnough()
	{
		var inventory = Load();
		Buy("Item1");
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
		Buy("Item3");
		Buy("Item3");
		Buy("Item3");
		Assert.Equal(2, inventory.Count("Bait", 0));
		Assert.Equal(4, inventory.Count("Apple", 0));
	}

	[Fact]
	public void StorageRowAndSkillResetSpendTheirPrices()
	{
		Load();
		var bag = (InventoryStorage)GameObject.Find("Inventory").GetComponent<InventoryCollector>().storages[1];
		Click("Store/Rows/Row1");
		Assert.Equal(27, bag.unlocked);

		DiamondManager.Award(100);
		Click("Store/Rows/Row1");
		Assert.Equal(70, DiamondManager.amount);
		Assert.Equal(36, bag.unlocked);
		Assert.Equal("60", GameObject.Find("Store/Rows/Row2/Price").GetComponent<UILabel>().text);

		CharPrefs.Current().SetInt("Skill Points Spent", 4);
		Click("Store/Items/SkillReset");
		Assert.Equal(60, DiamondManager.amount);
		Assert.Equal(4, CharPrefs.Current().GetInt("Skill Points", 0));
	}

	[Fact]
	public void TheBoughtItemAndRowAreKeptInTheCharacterAcrossARestart()
	{
		Load();
		DiamondManager.Award(30);
		Buy("Item3");
		Click("Store/Rows/Row1");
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
		Click("Diamonds/SmallPack");
		Click("Diamonds/Services/Premium");
		Assert.Equal(0, DiamondManager.amount);
		Assert.Equal(0, PlayerPrefs.GetInt("Premium", 0));
		Assert.False(GameObject.Find("HUD").transform.Find("PremiumBadge").gameObject.activeSelf);

		StandInStore.ApproveNextPurchase();
		Click("Diamonds/SmallPack");
		Assert.Equal(60, DiamondManager.amount);
		Assert.Equal(1, PlayerPrefs.GetInt("Premium", 0));
		Assert.True(GameObject.Find("HUD/PremiumBadge").activeSelf);

		StandInStore.ApproveNextPurchase();
		Click("Diamonds/Services/Premium");
		Assert.True(GameObject.Find("Diamonds/Services/Creative").GetComponent<UICheckbox>().isChecked);
	}

	[Fact]
	public void SplitTestOfferAndRetentionUseTheDefaultVariation()
	{
		Load();
		SFManager.Instance.defaults["Offer"] = "Fireworks,0,3;Diamond,0,4";
		var go = new GameObject("Offer");
		go.AddComponent<SplitforceVariant>().variantName = "Offer";
		var offer = go.AddComponent<SplitforceItemExperiment>();
		offer.inventory = GameObject.Find("Inventory").GetComponent<InventoryCollector>();
		offer.Activate();
		DiamondManager.Award(5);
		offer.Purchase();
		Assert.Equal(1, DiamondManager.amount);
		Assert.Equal(3, offer.inventory.Count("Fireworks", 0));

		PlayerPrefs.SetString("StartDateTime", DateTime.Now.AddDays(-8).ToString());
		var retention = new GameObject("Retention");
		retention.AddComponent<SplitforceVariant>().variantName = "Retention";
		retention.AddComponent<TrackRetention>().experiment = "Retention";
		EngineLoop.RunFrame();
		Assert.Equal(7, PlayerPrefs.GetInt("Retention Retention Rate", 0));
	}

	[Fact]
	public void SplitTestsSetTheRecipesTimeAndPriceAndTheCreaturesDrop()
	{
		Load();
		Recipe bread = GameObject.Find("Crafting").GetComponent<RecipeManager>().search("Bread", false);
		Assert.Equal(2f, bread.minutes);
		Assert.Equal(3f, bread.cost);
		Assert.Equal(0f, GameObject.Find("Crafting").GetComponent<RecipeManager>().search("Planks", false).minutes);

		GameObject.Find("Combat/Pig").GetComponent<Health>().Attacked(-20f, null, null, InvEffect.Identifier.NormalDamage);
		EngineLoop.RunFrame();
		Loot loot = GameObject.Find("AppleLoot(Clone)").GetComponent<Loot>();
		Assert.Equal(2, loot.count);
	}
}
