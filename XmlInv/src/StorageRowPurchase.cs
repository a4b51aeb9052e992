using UnityEngine;

/// <summary>
/// A locked row of the backpack, for sale: its price in diamonds is the number experiment's value.
/// Buying it unlocks rowSize more slots, saves the character and shows the next locked row.
/// </summary>
public class StorageRowPurchase : MonoBehaviour
{
	public InventoryStorage storage;
	public StorageLockedRows lockedRows;
	public int rowSize = 9;
	public NumberExperiment number;
	public UILabel priceLabel;

	protected InvGameItem _askItem;

	protected virtual void OnEnable()
	{
		number.Activate();
		_askItem = InvDatabase.CreateItem("Diamond", 0, (int)number.Value);
		priceLabel.text = _askItem.count.ToString();
	}

	protected virtual void OnDisable()
	{
		number.Deactivate();
	}

	public bool CanPurchase()
	{
		if (DiamondManager.amount >= _askItem.count)
			return true;
		GameObject.FindWithTag("Settings").GetComponent<Inventory>().ShowMoreDiamond();
		return false;
	}

	public virtual void Purchase()
	{
		DiamondManager.Spend(_askItem.count);
		storage.unlocked += rowSize;
		GameObject.FindWithTag("Player").SendMessage("SaveCharacterData");
		lockedRows.Refresh();
	}
}
