using UnityEngine;
using Object = UnityEngine.Object;

namespace XmlInv
{
	/// <summary>An item showing its name in text and icon in inventory sprite form.</summary>
	public class QuestItem : QuestDrawable
	{
		/// <summary>The game item to display.</summary>
		public InvGameItem item;
				
		/// <summary>The color to tint the item's text.</summary>
		public Color color;
		
		/// <summary>
		/// Lets subclasses fill in the item and color without the XML constructor.
		/// </summary>
		protected QuestItem() {}
		
		public QuestItem(QuestXml.Item itemsXml)
		{
			persist = itemsXml.persist != null;
			
			item = InvDatabase.CreateItem(itemsXml.name, (byte) itemsXml.data, itemsXml.count);
			color = itemsXml.color.ToColor();

			trans = QuestTransformBase.Create(itemsXml);
		}

		/// <summary>Instantiates an item display.</summary>
		/// <param name="prefab">The prefab to use instead of the default item prefab.</param>
		/// <param name="parent">The GameObject to place the item underneath.</param>
		public override GameObject Activate(GameObject prefab = null, GameObject parent = null)
		{
			if (item == null)
				return null;
			QuestManager qm = QuestManager.instance;
			GameObject itemObj = (GameObject) Object.Instantiate(prefab ?? qm.itemPrefab);
			QuestItemDisplay display = itemObj.GetComponent<QuestItemDisplay>();
			
			display.info = qm.itemDesc;
			display.item = item;
			display.color = color;
			// The fields are set before display.Activate so the display draws the current item and
			// color.
			display.Activate();

			// Without an XML transform the display is only parented, and with no parent either it
			// stays at the scene root.
			if (trans != null)
				trans.Activate(itemObj, parent);
			else if (parent != null)
				QuestTransform.Set(itemObj, parent);

			return itemObj;
		}
	}

}
