using UnityEngine;

/// <summary>The product ids of the services the game sells, by kind.</summary>
public class IAPInventory : MonoBehaviour
{
	public enum ManagedType { Creative }

	[System.Serializable]
	public class Entry
	{
		public ManagedType type;
		public string sku;
	}

	public static IAPInventory instance;

	public Entry[] entries = new Entry[0];

	void Awake()
	{
		instance = this;
	}

	public string this[ManagedType type]
	{
		get {
			foreach (Entry entry in entries)
				if (entry.type == type)
					return entry.sku;
			return null;
		}
	}
}
