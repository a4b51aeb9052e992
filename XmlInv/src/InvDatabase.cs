using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using UnityEngine;

/// <summary>
/// The item list. It ships as the data file Resources/Items.xml and is read on first use; the
/// component gives the list to scripts that hold databases in the inspector.
/// </summary>
public class InvDatabase : MonoBehaviour
{
	/// <summary>An item, count and data as an inspector or a data file names it.</summary>
	[Serializable]
	public class GameItem
	{
		public string name;
		public byte data;
		public int count = 1;

		public GameItem() { }

		public GameItem(string name, byte data, int count)
		{
			this.name = name;
			this.data = data;
			this.count = count;
		}

		public GameItem Clone()
		{
			return (GameItem)MemberwiseClone();
		}
	}

	[XmlRoot("items")]
	public class ItemList
	{
		[XmlElement("item")]
		public List<ItemEntry> items = new List<ItemEntry>();
	}

	public class ItemEntry
	{
		[XmlAttribute] public int id;
		[XmlAttribute] public string name;
		[XmlAttribute] public int stack = 64;
		[XmlAttribute] public int durability = 1;
		[XmlAttribute] public float food;
		[XmlAttribute] public float energy;
		[XmlAttribute] public int price;
		[XmlAttribute] public float damage = 1f;
		[XmlAttribute] public string icon;
	}

	private static List<InvBaseItem> all;

	public static List<InvBaseItem> All
	{
		get {
			if (all == null)
				all = Load();
			return all;
		}
	}

	/// <summary>The items of this database (the one shipped list).</summary>
	public List<InvBaseItem> items { get { return All; } }

	private static List<InvBaseItem> Load()
	{
		var list = new List<InvBaseItem>();
		var asset = Resources.Load("Items", typeof(TextAsset)) as TextAsset;
		if (asset == null) {
			Debug.LogError("Resources/Items.xml is missing");
			return list;
		}
		var xml = (ItemList)new XmlSerializer(typeof(ItemList)).Deserialize(new StringReader(asset.text));
		foreach (ItemEntry e in xml.items)
			list.Add(new InvBaseItem {
				id = e.id, name = e.name, maxStack = e.stack, durability = e.durability, food = e.food,
				energy = e.energy, price = e.price, damage = e.damage, iconName = e.icon ?? e.name
			});
		return list;
	}

	public static InvBaseItem FindByName(string name)
	{
		foreach (InvBaseItem item in All)
			if (item.name == name)
				return item;
		return null;
	}

	/// <summary>A new stack of the named item, or null when the list has no such item.</summary>
	public static InvGameItem CreateItem(string name, byte data, int count)
	{
		InvBaseItem baseItem = FindByName(name);
		if (baseItem == null) {
			Debug.LogWarning("No item named " + name);
			return null;
		}
		return new InvGameItem(baseItem, data, count);
	}

	public static InvGameItem CreateItem(GameItem item)
	{
		return CreateItem(item.name, item.data, item.count);
	}
}
