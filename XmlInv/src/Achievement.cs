/*
 * Runtime achievement built from one XML entry: a condition option that tracks progress, actions
 * run on completion, and rewards claimed later. Start connects the option, and when the goal is
 * met the option calls Activate. Activate records the unlock with the platform handler and, if not
 * yet claimed, runs the actions and raises the manager's pending count. ActivateRewards rechecks
 * the option and every reward, grants them, lowers the count and saves the claim in character
 * prefs.
 */
using UnityEngine;
using System;
using Blocksters.Terrain.chunk;
using System.ComponentModel;
using System.Collections.Generic;

public sealed class Achievement
{
	public enum Category : byte { Player, Creative, Combat, Hide }

	public string title;
	public bool rewardClaimed;
	AchieveOption option;

	List<AchieveAction> actions;
	List<AchieveReward> rewards;

	protected static AudioSource purchaseSound;

	public Achievement(AchieveXml.Achievement achieveXml)
	{
		title = achieveXml.title;
		if (achieveXml.option != null)
		{
			AchieveOption check = achieveXml.option.Create(this);
			if (check != null)
				option = check;
			else
				Debug.LogWarning("ACHIEVEMENT: Invalid option type");
		}
		else
			Debug.LogWarning("ACHIEVEMENT: " + title + " has no option");

		if (achieveXml.actions != null)
		{
			actions = new List<AchieveAction>();
			foreach (AchieveXml.Action it in achieveXml.actions)
				actions.Add(it.Create());
		}

		// With recipe rewards, any recipe already unlocked marks the whole achievement claimed,
		// e.g. one of two unlocked is enough; otherwise the saved prefs flag decides.
		bool hasRecipes = false;
		if (achieveXml.rewards != null)
			foreach (AchieveXml.Reward reward in achieveXml.rewards)
				if (!string.IsNullOrEmpty(reward.recipe))
				{
					hasRecipes = true;
					rewardClaimed |= RecipeManager.IsUnlocked(reward.recipe);
				}
		if (!hasRecipes)
			rewardClaimed |= CharPrefs.Current().GetInt("Achieve: " + title, 0) != 0;

		// Claimed achievements never build rewards, so rewards stays null and CreateRewards and
		// VerifyRewards skip it.
		if (!rewardClaimed && achieveXml.rewards != null)
		{
			rewards = new List<AchieveReward>();
			foreach (AchieveXml.Reward it in achieveXml.rewards)
			{
				AchieveReward check = it.Create();
				if (check != null)
					rewards.Add(check);
				else
					Debug.LogWarning("ACHIEVEMENT: Invalid reward type");
			}
		}
	}

	public string GetTitle()
	{
		return T.Achievements(title);
	}

	public string GetDesc()
	{
		return option.GetDesc();
	}

	public void SetBar(UIFilledSprite bar, UILabel count)
	{
		option.SetBar(bar, count);
	}

	public void Start()
	{
		// Shared by all achievements and looked up once, on the first Start.
		if (purchaseSound == null)
		{
			purchaseSound = GameObject.FindWithTag("PurchaseSounds").GetComponent<AudioSource>();
		}

		option.Start();
	}

	public void OnDestroy()
	{
		option.OnDestroy();
		if (actions != null)
		{
			foreach (AchieveAction act in actions)
				act.OnDestroy();
		}
		if (rewards != null)
		{
			foreach (AchieveReward act in rewards)
				act.OnDestroy();
		}
	}

	public bool Verify()
	{
		return option.Verify();
	}

	public void Activate()
	{
		AchievementManager achieve = AchievementManager.instance;
		bool isUnlocked = Verify();

		// The handler unlock runs even when the reward was already claimed; only the actions and
		// counters below are gated.
		if(isUnlocked)
		{
			//only unlock the achievement once.
			IAchievementHandler handler = achieve.handler;
			if (handler!= null 
				&& handler.IsAchievementUnlocked(this) == false)
			{
				handler.UnlockAchievement(this);
				handler.Save();
			}
		}

		if (rewardClaimed || !isUnlocked)
			return;

		if (actions != null)
			foreach (AchieveAction act in actions)
				act.Activate();
		Notify.Notification(T.Achievements("[00FF00]Achievement Complete!\n{0}[-]", GetTitle()), Color.white, 2f);
		++achieve.complete;
		achieve.SetCount();
		achieve.attention.enabled = true;
	}

	public void CreateRewards(Transform parent)
	{
		if (rewards != null)
			foreach (AchieveReward rew in rewards)
				rew.CreateDrawable(parent);
	}

	public bool VerifyRewards()
	{
		// && short-circuits, so rewards after the first refusal are not asked, and at most one
		// item notice appears.
		bool able = !rewardClaimed;
		if (able && rewards != null)
			foreach (AchieveReward rew in rewards)
				able = able && rew.Verify();
		return able;
	}

	public bool ActivateRewards()
	{
		if (Verify() && VerifyRewards())
		{
			if (rewards != null)
				foreach (AchieveReward rew in rewards)
					rew.Activate();
			AchievementManager achieve = AchievementManager.instance;
			--achieve.complete;
			achieve.SetCount();

			rewardClaimed = true;
			// Same key the constructor reads, so the claim survives reloads for rewards without
			// recipes.
			CharPrefs.Current().SetInt("Achieve: " + title, 1);
			CharPrefs.Current().Save();
			if(!NGUITools.mute) purchaseSound.Play();
		}

		// Also true when the reward had been claimed before this call, even though nothing was
		// granted now.
		return rewardClaimed;
	}
}
