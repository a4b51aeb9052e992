using System.Collections.Generic;
using UnityEngine;
using Blocksters.Terrain;

/// <summary>
/// The bed list: the world's spawn points (beds and teleporters) by name, each a button that sends
/// the teleporter the player stands in to it, and the name of the one just placed.
/// </summary>
public class BedLocator : MonoBehaviour
{
	public UILabel list;
	public UILabel bedName;

	public void Start()
	{
		var names = new List<string>();
		foreach (SpawnPoint point in MasterDatabase.instance.world.GetSpawnPoints()) {
			names.Add(point.name);
			if (transform.Find(point.name) == null) {
				var button = new GameObject(point.name).AddComponent<UIButtonMessage>();
				button.transform.parent = transform;
				button.target = gameObject;
				button.functionName = "Choose";
			}
		}
		list.text = string.Join("\n", names.ToArray());
	}

	/// <summary>A bed-list button's click: the selected teleporter sends the player to that point.</summary>
	public void Choose(GameObject button)
	{
		SpawnPoint point = MasterDatabase.instance.world.GetSpawnPoints().Find(p => p.name == button.name);
		if (point != null && TeleporterTrigger.selected != null)
			TeleporterTrigger.selected.Activate(point);
	}

	public void ShowBedName(SpawnPoint point)
	{
		bedName.text = point.name;
	}
}
