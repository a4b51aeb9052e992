using System.Collections.Generic;
using UnityEngine;
using Blocksters.MathLib;

/// <summary>
/// Puts items into the player's storages (hotbar first, then the backpack), counts, removes and
/// consumes them, and drops them as loot. Sits on the object tagged "Inventory".
/// </summary>
public class InventoryCollector : MonoBehaviour
{
	public ItemStorage[] storages;
	public InvEquipment equipment;
	/// <summary>Loot object that dropped items are copies of (an empty object with Loot when unset).</summary>
	public GameObject lootPrefab;

	private IEnumerable<ItemSlot> Slots()
	{
		foreach (ItemStorage storage in storages)
			for (int i = 0; i < storage.usable; i++)
				yield return storage[i];
	}

	public int Count(string name, byte data)
	{
		int count = 0;
		foreach (ItemSlot slot in Slots())
			if (slot.item != null && slot.item.IsSame(name, data))
				count += slot.item.count;
		return count;
	}

	/// <summary>Uses left of the current item (of the first stack of the item), as a part of one item's uses (0 when there is none).</summary>
	public float DurabilityFillAmount(string name, byte data)
	{
		foreach (ItemSlot slot in Slots())
			if (slot.item != null && slot.item.IsSame(name, data))
				return (float)((slot.item.count - 1) % slot.item.durability + 1) / slot.item.durability;
		return 0f;
	}

	/// <summary>How many uses of the item fit into the storages (maxStack whole items a slot).</summary>
	private int Room(InvBaseItem baseItem, byte data)
	{
		int room = 0;
		foreach (ItemSlot slot in Slots()) {
			if (slot.item == null)
				room += baseItem.maxUses;
			else if (slot.item.baseItem == baseItem && slot.item.data == data)
				room += Mathf.Max(0, baseItem.maxUses - slot.item.count);
		}
		return room;
	}

	public bool CanCollect(InvGameItem item)
	{
		return item != null && Room(item.baseItem, item.data) >= item.count;
	}

	public bool CanCollect(string name, byte data, int count)
	{
		InvBaseItem baseItem = InvDatabase.FindByName(name);
		return baseItem != null && Room(baseItem, data) >= count;
	}

	/// <summary>Adds the stack's uses, topping up stacks of the same item first; returns the uses that did not fit (0: all).</summary>
	public int Collect(InvGameItem item)
	{
		if (item == null)
			return 0;
		int left = item.count;
		foreach (ItemSlot slot in Slots()) {
			if (left == 0)
				break;
			if (slot.item != null && slot.item.baseItem == item.baseItem && slot.item.data == item.data && slot.item.count < item.baseItem.maxUses) {
				int add = Mathf.Min(left, item.baseItem.maxUses - slot.item.count);
				slot.item.count += add;
				left -= add;
				slot.Changed();
			}
		}
		foreach (ItemSlot slot in Slots()) {
			if (left == 0)
				break;
			if (slot.item == null) {
				InvGameItem stack = item.Clone();
				stack.count = Mathf.Min(left, item.baseItem.maxUses);
				left -= stack.count;
				slot.item = stack;
			}
		}
		return left;
	}

	public int Collect(string name, byte data, int count)
	{
		InvGameItem item = InvDatabase.CreateItem(name, data, count);
		return item == null ? count : Collect(item);
	}

	public bool CanRemove(InvGameItem item)
	{
		return item != null && Count(item.name, item.data) >= item.count;
	}

	public bool CanRemove(string name, byte data, int count)
	{
		return Count(name, data) >= count;
	}

	/// <summary>Takes uses away, from the last stacks first.</summary>
	public void Remove(string name, byte data, int count)
	{
		var slots = new List<ItemSlot>(Slots());
		for (int i = slots.Count - 1; i >= 0 && count > 0; i--) {
			ItemSlot slot = slots[i];
			if (slot.item == null || !slot.item.IsSame(name, data))
				continue;
			int take = Mathf.Min(count, slot.item.count);
			count -= take;
			slot.item.count -= take;
			if (slot.item.count <= 0)
				slot.item = null;
			else
				slot.Changed();
		}
	}

	/// <summary>Uses up one use of the item in the slot; the stack goes with its last use.</summary>
	private void UseUp(ItemSlot slot)
	{
		InvGameItem item = slot.item;
		item.count--;
		if (item.count <= 0)
			slot.item = null;
		else
			slot.Changed();
	}

	/// <summary>One use of the held item.</summary>
	public void Consume()
	{
		ItemSlot slot = equipment != null ? equipment.slot : null;
		if (slot != null && slot.item != null)
			UseUp(slot);
	}

	/// <summary>Uses of the named item, taken one at a time from its first stacks.</summary>
	public void Consume(string name, byte data, int count)
	{
		foreach (ItemSlot slot in Slots())
			while (count > 0 && slot.item != null && slot.item.IsSame(name, data)) {
				UseUp(slot);
				count--;
			}
	}

	/// <summary>Drops the stack as a loot object at the position; with autoCollect it flies back into this inventory.</summary>
	public GameObject DropLoot(Vector3 position, InvGameItem item, bool autoCollect)
	{
		GameObject go = lootPrefab != null ? Instantiate(lootPrefab, position, Quaternion.identity) : new GameObject("Loot");
		go.transform.position = position;
		Loot loot = go.GetComponent<Loot>() ?? go.AddComponent<Loot>();
		loot.item = item.baseItem;
		loot.SetData(item.data);
		loot.SetCount(item.count);
		if (autoCollect)
			loot.AutoCollect(transform);
		return go;
	}

	public GameObject DropLoot(Vector3i voxel, string name, byte data, int count, bool autoCollect)
	{
		InvGameItem item = InvDatabase.CreateItem(name, data, count);
		if (item == null)
			return null;
		return DropLoot(new Vector3(voxel.X + 0.5f, voxel.Y + 0.5f, voxel.Z + 0.5f), item, autoCollect);
	}
}
