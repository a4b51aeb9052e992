using System;
using UnityEngine;

/// <summary>A stack of one item kind in the inventory: count, data byte and uses left.</summary>
[Serializable]
public class InvGameItem
{
	public InvBaseItem baseItem;
	public byte data;
	public int count;
	/// <summary>Uses left of the top item of the stack.</summary>
	public int durability;

	public InvGameItem(InvBaseItem baseItem, byte data, int count)
	{
		this.baseItem = baseItem;
		this.data = data;
		this.count = count;
		durability = baseItem.durability;
	}

	public string name { get { return baseItem.name; } }
	public string itemName { get { return baseItem.name; } }
	/// <summary>How many items the stack holds, as the store and the gifts show it.</summary>
	public int stackCount { get { return count; } }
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
