using System;
using UnityEngine;

/// <summary>One place for a stack of items; tells listeners when its stack changes.</summary>
public class ItemSlot
{
	private InvGameItem _item;

	public event Action<ItemSlot> OnItemChange;

	public InvGameItem item
	{
		get { return _item; }
		set {
			_item = value;
			Changed();
		}
	}

	/// <summary>Raises OnItemChange after the stack's count or uses changed in place.</summary>
	public void Changed()
	{
		if (OnItemChange != null)
			OnItemChange(this);
	}
}

/// <summary>A fixed number of item slots (a bag, a hotbar, a crafting grid).</summary>
public class ItemStorage : MonoBehaviour
{
	public int size = 9;
	private ItemSlot[] slots;

	public ItemSlot this[int index]
	{
		get {
			if (slots == null || slots.Length != size) {
				var old = slots;
				slots = new ItemSlot[size];
				for (int i = 0; i < size; i++)
					slots[i] = old != null && i < old.Length ? old[i] : new ItemSlot();
			}
			return slots[index];
		}
	}

	/// <summary>Slots that can hold items (all of them here; locked rows reduce it in InventoryStorage).</summary>
	public virtual int usable { get { return size; } }
}

/// <summary>The backpack: only the first unlocked slots are usable.</summary>
public class InventoryStorage : ItemStorage
{
	public int unlocked = 27;

	public override int usable { get { return Mathf.Min(unlocked, size); } }
}
