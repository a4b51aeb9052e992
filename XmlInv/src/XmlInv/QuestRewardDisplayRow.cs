using System;
using UnityEngine;
using Object = UnityEngine.Object;

namespace XmlInv
{
	/// <summary>Horizontally draws a row of icons representing a collection of QuestRewards.</summary>
	public class QuestRewardDisplayRow : QuestRewardDisplay
	{
		/// <summary>Which direction should the display be anchored along.</summary>
		private UIQuestAnchor.Alignment align;

		/// <summary>
		/// location is left null, so a row is placed only under the parent passed to Activate.
		/// </summary>
		public QuestRewardDisplayRow(QuestXml.RewardDrawable rewardsXml)
		{
			CreateRewards(rewardsXml);
		}

		/// <summary>Creates a row of reward icons.</summary>
		/// <remarks>No title and no background.</remarks>
		/// <param name="parent">The GameObject to place the display underneath.</param>
		public override GameObject Activate(GameObject prefab = null, GameObject parent = null)
		{
			if (rewards == null)
				return null;

			QuestManager qm = QuestManager.instance;
			
			// make the container and arrange the rewards
			GameObject rowObject = (GameObject) Object.Instantiate(qm.rowPrefab);
			
			if (parent != null)
				QuestTransform.Set(rowObject, parent);
			else if (location != null)
				QuestTransform.Set(rowObject, location);
			
			rowObject.transform.localScale = Vector3.one;
			
			// row space anchoring
			UIQuestAnchor anchor = rowObject.GetComponent<UIQuestAnchor>();
			anchor.align = align;
			// The anchor lays out the row against the manager's background widget.
			anchor.widgetContainer = qm.background;
			
			// add icons for rewards
			GameObject drawable;
			foreach (QuestDrawable reward in rewards)
			{
				drawable = reward.Activate(null, rowObject);
				if (drawable == null)
					continue;
				// Each icon's own UIPanel is removed so the icon draws within the row's panel.
				Object.Destroy(drawable.GetComponent<UIPanel>());
			}
			
			// The layout runs once, after every icon has been added.
			rowObject.GetComponent<UITable>().Reposition();
			return rowObject;
		}
	}
}
