using System.Collections.Generic;
using UnityEngine;

/// <summary>Loot lying in the world that pets may fetch: arrows add themselves when they land and leave when destroyed.</summary>
public static class PetList
{
	public static readonly List<GameObject> loot = new List<GameObject>();

	public static void AddLoot(GameObject go)
	{
		if (!loot.Contains(go))
			loot.Add(go);
	}

	public static void RemoveLoot(GameObject go)
	{
		loot.Remove(go);
	}
}
