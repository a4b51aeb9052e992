using UnityEngine;

/// <summary>Drops its loot, at the loot's chance, where it is asked to.</summary>
public class ItemDropLoot : MonoBehaviour
{
	public LootDrop lootDrop;

	public virtual bool AttemptDrop(Transform trans)
	{
		return AttemptDrop(trans.position, trans.rotation);
	}

	public virtual bool AttemptDrop(Vector3 position, Quaternion rotation)
	{
		return lootDrop.AttemptDrop(position, rotation);
	}
}
