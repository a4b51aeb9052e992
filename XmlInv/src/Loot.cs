using System;
using UnityEngine;

/// <summary>
/// An item lying in the world. The player's inventory takes it on touch (when it can be picked up)
/// or at once when it is sent AutoCollect.
/// </summary>
public class Loot : MonoBehaviour
{
	public InvBaseItem item;
	/// <summary>Uses the loot gives (items × the item's durability).</summary>
	public int count = 1;
	public byte data;
	public bool pickup = true;

	public Loot()
	{
	}

	public void SetCount(int count)
	{
		this.count = count;
	}

	public void SetData(byte data)
	{
		this.data = data;
	}

	public void SetPickup(bool pickup)
	{
		this.pickup = pickup;
	}

	/// <summary>Goes into the target's inventory; what does not fit stays as loot.</summary>
	public void AutoCollect(Transform target)
	{
		InventoryCollector collector = target.GetComponent<InventoryCollector>();
		if (collector == null || item == null)
			return;
		count = collector.Collect(new InvGameItem(item, data, count));
		if (count == 0)
			Destroy(gameObject);
	}

	void OnTriggerEnter(Collider other)
	{
		if (!pickup || !other.CompareTag("Player"))
			return;
		GameObject inv = GameObject.FindWithTag("Inventory");
		if (inv != null)
			AutoCollect(inv.transform);
	}
}

/// <summary>A loot object that may drop, with its chance and most count.</summary>
[Serializable]
public class LootDrop
{
	public GameObject prefab;
	public float probability;
	public int count = 1;

	/// <summary>Drops the loot there at its chance; true when it dropped.</summary>
	public bool AttemptDrop(Vector3 position, Quaternion rotation)
	{
		if (prefab == null || UnityEngine.Random.value >= probability)
			return false;
		var drop = UnityEngine.Object.Instantiate(prefab, position, rotation);
		drop.SendMessage("SetCount", count, SendMessageOptions.DontRequireReceiver);
		return true;
	}
}
