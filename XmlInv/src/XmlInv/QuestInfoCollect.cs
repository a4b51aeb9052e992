using UnityEngine;
using Blocksters.Terrain.chunk;

namespace XmlInv
{
	/// <summary>Tells the player to collect an item and shows the number of that item in their inventory.</summary>
	public class QuestInfoCollect : QuestInfoLabel
	{
		protected InvGameItem item;

		public QuestInfoCollect(QuestXml.CollectInfo collectsXml) : base(SheetTitle.Inventory)
		{
			persist = false;
			doTranslate = false; // no reason to translate item names

			// The name is checked against the database first, and no item is created for an
			// unknown name.
			InvBaseItem invItem = InvDatabase.FindByName(collectsXml.item);
			if (invItem == null)
			{
				Debug.LogWarning("QUEST INFO COLLECT: Invalid item " + collectsXml.item);
				return;
			}

			item = InvDatabase.CreateItem(collectsXml.item, (byte) collectsXml.data, collectsXml.count);
		}

		/// <summary>Updates the countText with the current inventory count.</summary>
		public override GameObject Activate(GameObject prefab = null, GameObject parent = null)
		{
			if (item == null)
				return null;
			QuestManager qm = QuestManager.instance;
			// The count is read on every activation, so the label shows the inventory as it is
			// when the panel is drawn.
			int count = qm.collector.Count(item.name, item.data);
			text = QuestCollect.GetDesc(item, count);

			return base.Activate(prefab, parent);
		}
	}
}
