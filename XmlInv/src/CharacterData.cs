using System.Collections.Generic;
using UnityEngine;
using Blocksters.MathLib;

/// <summary>
/// The character's saved data, on the player: the inventory's items with their uses and the
/// backpack's unlocked slots, kept in CharPrefs. Loaded at the start of the play scene, saved at
/// each change of a slot and on SaveCharacterData. The blocks the player places are reported to
/// MasterDatabase (PlacedBlock).
/// </summary>
public class CharacterData : MonoBehaviour
{
	public InventoryCollector collector;

	void Start()
	{
		string saved = CharPrefs.Current().GetString("Inventory", null);
		string[] lines = saved != null ? saved.Split('\n') : new string[0];
		int n = 0;
		foreach (ItemStorage storage in collector.storages) {
			var bag = storage as InventoryStorage;
			if (bag != null)
				bag.unlocked = CharPrefs.Current().GetInt("Backpack Unlocked", bag.unlocked);
			for (int i = 0; i < storage.size; i++, n++) {
				if (saved != null)
					storage[i].item = Item(n < lines.Length ? lines[n] : "");
				storage[i].OnItemChange += slot => SaveCharacterData();
			}
		}
	}

	/// <summary>A slot's saved stack: name, data and uses, or nothing for an empty slot.</summary>
	static InvGameItem Item(string line)
	{
		string[] field = line.Split('\t');
		return field.Length == 3 ? InvDatabase.CreateItem(field[0], byte.Parse(field[1]), int.Parse(field[2])) : null;
	}

	public void SaveCharacterData()
	{
		var lines = new List<string>();
		foreach (ItemStorage storage in collector.storages) {
			var bag = storage as InventoryStorage;
			if (bag != null)
				CharPrefs.Current().SetInt("Backpack Unlocked", bag.unlocked);
			for (int i = 0; i < storage.size; i++) {
				InvGameItem item = storage[i].item;
				lines.Add(item != null ? item.name + "\t" + item.data + "\t" + item.count : "");
			}
		}
		CharPrefs.Current().SetString("Inventory", string.Join("\n", lines.ToArray()));
		CharPrefs.Current().Save();
	}

	void PlacedBlock(Vector3i position)
	{
		MasterDatabase.instance.Placed(MasterDatabase.instance.world[position]);
	}
}
