using System.Collections.Generic;
using UnityEngine;
using Blocksters.Terrain;

/// <summary>The bed list: the world's spawn points (beds and teleporters) by name, and the name of the one just placed.</summary>
public class BedLocator : MonoBehaviour
{
	public UILabel list;
	public UILabel bedName;

	public void Start()
	{
		var names = new List<string>();
		foreach (SpawnPoint point in MasterDatabase.instance.world.GetSpawnPoints())
			names.Add(point.name);
		list.text = string.Join("\n", names.ToArray());
	}

	public void ShowBedName(SpawnPoint point)
	{
		bedName.text = point.name;
	}
}
