using System;
using System.Collections.Generic;
using UnityEngine;
using Object = UnityEngine.Object;

namespace XmlInv
{
	/// <summary>
	/// Vertically draws a list of rewards under a title declaring the rewards to be either "awarded" or "shown".
	/// </summary>
	public class QuestRewardDisplay : QuestDrawable
	{
		/// <summary>The title shown at the top of the display.</summary>
		public enum Type
		{
			Award,
			Display,
			
			/// <summary>
			/// Length counts the titles and is not a title. rewardsTitlePrefabs is indexed in this
			/// enum's order.
			/// </summary>
			Length
		}

		protected GameObject location;
		protected List<QuestDrawable> rewards;
		/// <summary>The current title heading above the display.</summary>
		public Type type;
		
		protected QuestRewardDisplay() {}
		
		public QuestRewardDisplay(QuestXml.RewardDisplay rewardsXml)
		{
			location = QuestManager.FindLocation(rewardsXml.location);
			type = Helper.ParseEnum<Type>(rewardsXml.type);
			
			CreateRewards(rewardsXml);
		}

		/// <summary>
		/// Maps a reward node to its display. Reward types without a display give null, and the
		/// caller drops them.
		/// </summary>
		protected static QuestDrawable CreateReward(QuestXml.Reward reward)
		{
			QuestReward.Type rewardType = QuestReward.GetType(reward);

			switch (rewardType)
			{
				case QuestReward.Type.Item:
					return new QuestRewardDisplayItem(reward);
				case QuestReward.Type.Recipe:
					return new QuestRewardDisplayRecipe(reward);
				case QuestReward.Type.Exp:
					return new QuestRewardDisplayExp(reward, SheetTitle.UI);

				default:
					return null;
			}
		}
		
		protected void CreateRewards(QuestXml.RewardDrawable rewardsXml)
		{
			// With no nodes, rewards stays null and Activate draws nothing.
			if (rewardsXml.nodes == null)
				return;
			rewards = new List<QuestDrawable>();

			QuestDrawable reward;
			foreach (QuestXml.Node node in rewardsXml.nodes)
			{
				if (node is QuestXml.Reward)
				{
					reward = CreateReward(node as QuestXml.Reward);
					
					if (reward != null)
						rewards.Add(reward);
				}
				else if (node is QuestXml.RewardDrawable) // subtree
				{
					QuestXml.RewardDrawable drawable = (QuestXml.RewardDrawable) node;
					rewards.Add(new QuestRewardDisplayRow(drawable));
				}
			}
		}
		
		/// <summary>Creates a dark red reward box with the current rewards.</summary>
		/// <param name="parent">The GameObject to place the display underneath.</param>
		public override GameObject Activate(GameObject prefab = null, GameObject parent = null)
		{
			if (rewards == null)
				return null;

			QuestManager qm = QuestManager.instance;
			
			// make the container and arrange the rewards
			GameObject box = (GameObject) Object.Instantiate(qm.rewardsPrefab);
			
			// An explicit parent takes priority over the XML location, and with neither the box
			// stays at the scene root.
			if (parent != null)
				QuestTransform.Set(box, parent);
			else if (location != null)
				QuestTransform.Set(box, location);
			
			// Scale is set to one after placement and overrides any scale left by parenting.
			box.transform.localScale = Vector3.one;

			// rewards title
			GameObject title = (GameObject) Object.Instantiate(qm.rewardsTitlePrefabs[(int) type]);
			// The title is created before the rewards, so it is the box's first child.
			QuestTransform.Set(title, box);
			
			foreach (QuestDrawable reward in rewards)
				reward.Activate(null, box);
			
			// The layout runs once, after the title and all rewards exist.
			box.GetComponent<UITable>().Reposition();
			return box;
		}
	}
}
