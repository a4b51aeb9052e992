using UnityEngine;

/// <summary>
/// An offer a split test sets: items (_offerItem) sold for other items or diamonds (_askItem). A
/// variation's data names both, "offer name,data,count;ask name,data,count".
/// </summary>
public class ItemExperiment : ABTestingExperiment
{
	public InventoryCollector inventory;

	public InvGameItem _offerItem;
	public InvGameItem _askItem;

	public string variantName
	{
		get {
			ABTestingVariant variant = GetComponent<ABTestingVariant>();
			return variant != null ? variant.variantName : gameObject.name;
		}
	}

	protected virtual void Start()
	{
		inventory = inventory ?? GameObject.FindGameObjectWithTag("Inventory").GetComponent<InventoryCollector>();
	}

	public override void Activate()
	{
		RefreshAsk();
	}

	/// <summary>Sets the price from what decides it; here the ask stays as the variation set it.</summary>
	public virtual void RefreshAsk()
	{
	}

	public bool ParseVariant(string data)
	{
		string[] items = data.Split(';');
		if (items.Length != 2)
			return false;
		InvGameItem offer = ParseItem(items[0]);
		InvGameItem ask = ParseItem(items[1]);
		if (offer == null || ask == null)
			return false;
		_offerItem = offer;
		_askItem = ask;
		return true;
	}

	private static InvGameItem ParseItem(string text)
	{
		string[] parts = text.Split(',');
		byte data;
		int count;
		if (parts.Length != 3 || !byte.TryParse(parts[1].Trim(), out data) || !int.TryParse(parts[2].Trim(), out count) || count <= 0)
			return null;
		InvGameItem item = InvDatabase.CreateItem(parts[0].Trim(), data, count);
		// The count names whole items; the stack holds their uses, as the store's offers do.
		if (item != null)
			item.count *= item.durability;
		return item;
	}

	/// <summary>Diamonds are counted by DiamondManager, other asks in the inventory; the offer must fit.</summary>
	public virtual bool CanPurchase()
	{
		if (_offerItem == null || _askItem == null)
			return false;
		if (!inventory.CanRemove(_askItem) && !(_askItem.name == "Diamond" && DiamondManager.amount >= _askItem.count))
		{
			Notify.Notification(T.UI("You don't have enough {0}.", _askItem.name), Color.red, 2f);
			return false;
		}
		if (!inventory.CanCollect(_offerItem))
		{
			Notify.Notification(T.UI("Not enough room in inventory."), Color.red, 2f);
			return false;
		}
		return true;
	}

	public virtual void Purchase()
	{
		if (_askItem.name == "Diamond")
			DiamondManager.Spend(_askItem.count);
		else
			inventory.Remove(_askItem.name, _askItem.data, _askItem.count);
		inventory.Collect(_offerItem.name, _offerItem.data, _offerItem.count);
	}

	public virtual void CheckPurchase()
	{
		if (CanPurchase())
			Purchase();
	}
}
