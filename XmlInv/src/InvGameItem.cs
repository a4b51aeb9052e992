using System;
using UnityEngine;

/// <summary>
/// A stack of one item kind in the inventory: its uses (items × durability, the current item
/// possibly partly used) and data byte.
/// </summary>
[Serializable]
public class InvGameItem
{
	public InvBaseItem baseItem;
	public byte data;
	/// <summary>Uses the stack holds; each item of it gives durability uses.</summary>
	public int count;

	public InvGameItem(InvBaseItem baseItem, byte data, int count)
	{
		this.baseItem = baseItem;
		this.data = data;
		this.count = count;
	}

	public string name { get { return baseItem.name; } }
	public string itemName { get { return baseItem.name; } }
	/// <summary>Uses of one whole item.</summary>
	public int durability { get { return baseItem.durability; } }
	/// <summary>How many items the stack holds (a partly used one counts), as the store and the gifts show it.</summary>
	public int stackCount { get { return baseItem.ItemsOf(count); } }
	public UIAtlas iconAtlas { get { return baseItem.iconAtlas; } }
	public string iconName { get { return baseItem.iconName ?? baseItem.name; } }
	public Color color { get { return baseItem.color; } }

	public bool IsSame(string name, byte data)
	{
		return baseItem.name == name && this.data == data;
	}

	public InvGameItem Clone()
	{
		return (InvGameItem)MemberwiseClone();
	}
}
