using UnityEngine;

/// <summary>
/// The held item: the selected hotbar slot. The tool object under the input router whose name is
/// the held item's name is the one that is active.
/// </summary>
public class InvEquipment : MonoBehaviour
{
	public ItemStorage hotbar;
	public int selected;
	/// <summary>Parent of the tool objects, one per item that acts when held.</summary>
	public Transform tools;

	public ItemSlot slot { get { return hotbar != null ? hotbar[selected] : null; } }

	public InvGameItem equipped { get { return slot != null ? slot.item : null; } }

	void Start()
	{
		Select(selected);
	}

	/// <summary>Selects a hotbar slot and shows the tool of its item.</summary>
	public void Select(int index)
	{
		selected = index;
		if (tools == null)
			return;
		string name = equipped != null ? equipped.name : "Hand";
		bool found = false;
		foreach (Transform tool in tools)
			found |= tool.name == name;
		foreach (Transform tool in tools)
			tool.gameObject.SetActive(tool.name == (found ? name : "Hand"));
	}
}
