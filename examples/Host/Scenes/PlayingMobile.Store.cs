using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Purchasing;

/// <summary>
/// The play scene's store: the store window (items for diamonds or items, the skill reset, the
/// locked backpack rows), the diamond packs and the premium service bought through the platform
/// store, the purchase question, and the managers behind them (split tests, in-app purchases).
/// </summary>
public static partial class PlayingMobile
{
	static partial void BuildStore(Inventory settings, InventoryCollector collector, EventFallthrough router, GameObject hud)
	{
		// Managers: split tests, the platform store (its catalogue is the store console's) and the services' ids.
		new GameObject("ABTesting").AddComponent<ABTestingManager>();
		StandInStore.catalogue["diamonds_small"] = 0.99m;
		StandInStore.catalogue["diamonds_large"] = 4.99m;
		StandInStore.catalogue["premium_creative"] = 2.99m;
		var iap = new GameObject("IAP");
		iap.AddComponent<IAPManager>().skus = new List<string> { "diamonds_small", "diamonds_large", "premium_creative" };
		iap.AddComponent<IAPInventory>().entries = new[] { new IAPInventory.Entry { type = IAPInventory.ManagedType.Creative, sku = "premium_creative" } };
		var ads = new GameObject("Ads") { tag = "ShowAds" };
		ads.AddComponent<SplitforceVariant>().variantName = "Show Ads";
		new GameObject("PurchaseSounds") { tag = "PurchaseSounds" }.AddComponent<AudioSource>();
		var stats = settings.gameObject.AddComponent<StatsCollector>();
		stats.resetCost = 2;
		var premium = hud.AddComponent<IfPremium>();
		premium.target = Child(hud, "PremiumBadge");
		Label(premium.target, "Label").text = "Premium";

		// The backpack has two rows more than are unlocked.
		var bag = (InventoryStorage)collector.storages[1];
		bag.size = bag.unlocked + 18;

		// The question asked before a store item is bought.
		var verifyGo = new GameObject("VerifyPurchase");
		var verify = verifyGo.AddComponent<UIConfirm>();
		verify.label = Label(verifyGo, "Question");
		verify.yesButton = Button(verifyGo, "Yes", verifyGo, "Yes");
		verify.noButton = Button(verifyGo, "No", verifyGo, "No");
		settings.verifyPurchase = verify;
		settings.windows.Add(verifyGo);
		verifyGo.SetActive(false);

		// Store window.
		var store = new GameObject("Store");
		settings.windows.Add(store);
		WindowButton(hud, "ButtonStore", store);
		Close(store);
		var diamonds = Child(store, "DiamondCount").AddComponent<DisplayCount>();
		diamonds.label = diamonds.gameObject.AddComponent<UILabel>();

		var itemsGo = Child(store, "Items");
		var storeInventory = itemsGo.AddComponent<StoreInventory>();
		storeInventory.possibleItems = new List<StoreInventory.Item> {
			new StoreInventory.Item(new InvDatabase.GameItem("Bread", 0, 5), new InvDatabase.GameItem("Diamond", 0, 3)),
			new StoreInventory.Item(new InvDatabase.GameItem("Arrow", 0, 10), new InvDatabase.GameItem("Diamond", 0, 5)),
			new StoreInventory.Item(new InvDatabase.GameItem("Apple", 0, 2), new InvDatabase.GameItem("Bait", 0, 4)),
		};
		storeInventory.storeItems = new List<StoreItem>();
		for (int i = 1; i <= 3; i++)
		{
			var go = Child(itemsGo, "Item" + i);
			var item = go.AddComponent<StoreItem>();
			item.inventory = collector;
			item.settings = settings;
			Set(item, "display", diamonds);
			Set(item, "offerIcon", Child(go, "OfferIcon").AddComponent<UISprite>());
			Set(item, "offerLabel", Label(go, "OfferCount"));
			Set(item, "askIcon", Child(go, "AskIcon").AddComponent<UISprite>());
			Set(item, "askLabel", Label(go, "AskCount"));
			go.AddComponent<UIButtonMessage>().functionName = "VerifyPurchase";
			storeInventory.storeItems.Add(item);
		}
		storeInventory.SetStoreItems(storeInventory.possibleItems);

		// The skill reset, a split-tested store item priced by the player's stats.
		itemsGo.AddComponent<StoreExperiments>();
		var resetGo = Child(itemsGo, "SkillReset");
		resetGo.AddComponent<SplitforceVariant>();
		var reset = resetGo.AddComponent<SkillResetPurchase>();
		reset.stats = stats;
		reset.inventory = collector;
		reset.askName = "Diamond";
		reset.price = Label(resetGo, "Price");
		var resetNumber = Child(store, "SkillResetNumber");
		resetNumber.AddComponent<SplitforceVariant>().variantName = "Skill Reset";
		reset.number = resetNumber.AddComponent<NumberExperiment>();
		resetGo.AddComponent<UIButtonMessage>().functionName = "CheckPurchase";

		// A split-tested offer: its items and price are its variation's ("Store - Item 2").
		var offerGo = Child(itemsGo, "Offer");
		offerGo.AddComponent<SplitforceVariant>();
		offerGo.AddComponent<SplitforceItemExperiment>().inventory = collector;
		offerGo.AddComponent<UIButtonMessage>().functionName = "Purchase";

		// Locked backpack rows: the next one is for sale, priced by its split test.
		var rowsGo = Child(store, "Rows");
		var rows = rowsGo.AddComponent<StorageLockedRows>();
		rows.storage = bag;
		var storageRows = new List<StorageLockedRows.StorageRow>();
		for (int i = 0; i < 2; i++)
		{
			var rowGo = Child(rowsGo, "Row" + (i + 1));
			rowGo.AddComponent<SplitforceVariant>().variantName = "Storage Row " + (i + 1);
			var row = rowGo.AddComponent<SplitforceStorageRowPurchase>();
			row.storage = bag;
			row.lockedRows = rows;
			row.number = rowGo.AddComponent<SplitforceNumberExperiment>();
			row.number.Value = 100;
			row.priceLabel = Label(rowGo, "Price");
			rowGo.AddComponent<UIButtonMessage>().functionName = "Purchase";
			storageRows.Add(new StorageLockedRows.StorageRow { row = rowGo, unlockSize = bag.unlocked + 9 * i });
			rowGo.SetActive(i == 0);
		}
		rows.storageRows = storageRows.ToArray();
		store.SetActive(false);

		// Diamond packs and the premium service, bought through the platform store.
		var packs = new GameObject("Diamonds");
		settings.moreDiamondsWindow = packs;
		settings.windows.Add(packs);
		Close(packs);
		Pack(packs, "SmallPack", "diamonds_small", 50);
		Pack(packs, "LargePack", "diamonds_large", 300);
		// The services are sold in the store, away from the diamond packs that come up with it.
		var services = Child(store, "Services");
		services.AddComponent<UITable>();
		var creative = Child(services, "Creative");
		creative.AddComponent<UICheckbox>();
		Label(creative, "Label").text = "Creative";
		creative.SetActive(false);
		var service = Child(services, "Premium").AddComponent<PurchaseService>();
		service.skuType = IAPInventory.ManagedType.Creative;
		service.creativeButton = creative;
		service.priceLabel = Label(service.gameObject, "Price");
		service.title = Label(service.gameObject, "Title");
		service.title.text = "Premium";
		service.gameObject.AddComponent<UIButtonMessage>().functionName = "Purchase";
		Child(packs, "Restore").AddComponent<RestorePurchases>();
		packs.SetActive(false);
	}

	static void Pack(GameObject window, string name, string sku, int defaultCount)
	{
		var go = Child(window, name);
		go.AddComponent<SplitforceVariant>().variantName = "Diamond Pack " + sku;
		var pack = go.AddComponent<PurchasePack>();
		pack.sku = sku;
		pack.number = go.AddComponent<SplitforceNumberExperiment>();
		pack.number.Value = defaultCount;
		pack.priceLabel = Label(go, "Price");
		pack.countLabel = Label(go, "Count");
		pack.title = Label(go, "Title");
		pack.title.text = name;
		go.AddComponent<UIButtonMessage>().functionName = "Purchase";
	}

	static UIButtonMessage Button(GameObject parent, string name, GameObject target, string function)
	{
		var button = Child(parent, name).AddComponent<UIButtonMessage>();
		button.target = target;
		button.functionName = function;
		return button;
	}

	/// <summary>A window's close button: back to play (Inventory.GameMode closes the windows and locks the cursor).</summary>
	static void Close(GameObject window)
	{
		var close = Child(window, "Close").AddComponent<UIButtonMessage>();
		close.target = GameObject.FindWithTag("Settings");
		close.functionName = "GameMode";
	}

	/// <summary>Sets a private inspector field, as the scene file would.</summary>
	static void Set(object component, string field, object value)
	{
		component.GetType().GetField(field, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(component, value);
	}
}
