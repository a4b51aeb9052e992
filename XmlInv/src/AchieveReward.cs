/*
 * Rewards a player claims from a finished achievement: experience, an item or diamonds, or a
 * recipe unlock. Create picks one kind from the XML, logging and returning null when none applies.
 * Each kind can build its own UI drawable from an AchievementManager prefab under a given parent.
 * Verify lets a reward refuse a claim beforehand, and Achievement checks every reward's Verify
 * before any Activate.
 */
using System;

public abstract class AchieveReward : AchieveAction
{
	public static AchieveReward Create(AchieveXml.Reward rewardXml)
	{
		// Precedence is recipe, then item, then exp, so a reward with both a recipe and exp set
		// becomes only a recipe reward.
		if (rewardXml.recipe != null && rewardXml.recipe != "")
			return new AchieveRewardRecipe(rewardXml);
		if (rewardXml.item != null && rewardXml.item != "")
			return new AchieveRewardItem(rewardXml);
		if (rewardXml.exp > 0)
			return new AchieveRewardExp(rewardXml);
		UnityEngine.Debug.LogWarning("ACHIEVE REWARD: Invalid reward type");
		return null;
	}

	public abstract void CreateDrawable(UnityEngine.Transform parent);
	public override void OnDestroy() { }
	public virtual bool Verify()
	{
		return true;
	}
}

public sealed class AchieveRewardExp : AchieveReward
{
	int exp;
	public AchieveRewardExp(AchieveXml.Reward rewardXml)
	{
		exp = rewardXml.exp;
	}

	public override void Activate()
	{
		AchievementManager.instance.playerExp.AddjustCurrentExperience(exp);
		UnityEngine.Debug.Log("ACHIEVE REWARD: +" + exp + " Exp");
	}

	public override void CreateDrawable(UnityEngine.Transform parent)
	{
		AchievementManager achieve = AchievementManager.instance;
		UnityEngine.GameObject clone = UnityEngine.Object.Instantiate(achieve.rewardExpPrefab) as UnityEngine.GameObject;
		// The clone is reparented and its scale reset to one so it lays out at the parent's scale.
		clone.transform.parent = parent;
		clone.transform.localScale = UnityEngine.Vector3.one;
		UILabel label = clone.GetComponent<UILabel>();
		// For example, exp 50 gives "+50" followed by the translated "Exp".
		label.text = "+" + exp + " " + T.UI("Exp");
		// Removing the prefab's own UIPanel lets the parent's panel draw the label.
		UnityEngine.Object.Destroy(clone.GetComponent<UIPanel>());
	}
}

public sealed class AchieveRewardItem : AchieveReward
{
	InvGameItem item;
	public AchieveRewardItem(AchieveXml.Reward rewardXml)
	{
		InvBaseItem baseItem = InvDatabase.FindByName(rewardXml.item);
		// An unknown name leaves item null, which makes Verify pass and Activate and
		// CreateDrawable do nothing.
		if (baseItem == null)
		{
			UnityEngine.Debug.LogWarning("ACHIEVE REWARD: Invalid item " + rewardXml.item);
		}
		else
		{
			item = InvDatabase.CreateItem(rewardXml.item, (byte)rewardXml.data, rewardXml.count);
		}
	}

	public override bool Verify()
	{
		if (item == null)
			return true;
		// Diamonds skip the collector check because Activate awards them through DiamondManager
		// instead.
		if (item.name == "Diamond")
			return true;
		// The amount is count times durability, e.g. 3 items with durability 10 are checked as 30
		// units. On failure a notice is shown and the claim is blocked.
		if (AchievementManager.instance.collector.CanCollect(item.name, item.data, item.count * item.durability))
			return true;
		Notify.Notification(T.Items("Collect_Failed", item.count.ToString(), item.itemName), UnityEngine.Color.white, 2f);
		return false;
	}

	public override void Activate()
	{
		if (item == null)
			return;
		if (item.name == "Diamond")
		{
			DiamondManager.Award(item.count);
		}
		else
		{
			AchievementManager.instance.collector.Collect(item.name, item.data, item.count * item.durability);
		}
		UnityEngine.Debug.Log("ACHIEVE REWARD: Item " + item.count + "x " + item.itemName);
	}

	public override void CreateDrawable(UnityEngine.Transform parent)
	{
		if (item == null)
			return;
		AchievementManager achieve = AchievementManager.instance;
		UnityEngine.GameObject clone = UnityEngine.Object.Instantiate(achieve.rewardItemPrefab) as UnityEngine.GameObject;
		clone.transform.parent = parent;
		clone.transform.localScale = UnityEngine.Vector3.one;
		QuestItemDisplay display = clone.GetComponent<QuestItemDisplay>();
		display.info = achieve.itemDesc;
		display.item = item;
		display.color = UnityEngine.Color.white;
		display.Activate();
		UnityEngine.Object.Destroy(clone.GetComponent<UIPanel>());
	}
}

public sealed class AchieveRewardRecipe : AchieveReward
{
	Recipe recipe;

	public AchieveRewardRecipe(AchieveXml.Reward rewardXml)
	{
		// type defaults to "Table" in the XML and selects which recipe manager is searched.
		RecipeManager.Category type = Helper.ParseEnum<RecipeManager.Category>(rewardXml.type as string);
		RecipeManager manager = AchievementManager.FindRecipeManager(type);
		recipe = manager.search(rewardXml.recipe, false);
		if (recipe == null)
		{
			UnityEngine.Debug.LogWarning("ACHIEVE REWARD: Invalid recipe " + rewardXml.recipe + " in " + rewardXml.type);
		}
	}

	public override void Activate()
	{
		recipe.Unlock();
		UnityEngine.Debug.Log("ACHIEVE REWARD: Recipe " + recipe.name);
	}

	public override void CreateDrawable(UnityEngine.Transform parent)
	{
		AchievementManager achieve = AchievementManager.instance;
		UnityEngine.GameObject clone = UnityEngine.Object.Instantiate(achieve.rewardRecipePrefab) as UnityEngine.GameObject;
		clone.transform.parent = parent;
		clone.transform.localScale = UnityEngine.Vector3.one;
		DisplayRecipe display = clone.GetComponent<DisplayRecipe>();
		// The recipe view is optional on the prefab; without one the clone is left empty.
		if (display != null)
			display.ShowRecipe(recipe, null);
		UnityEngine.Object.Destroy(clone.GetComponent<UIPanel>());
	}
}
