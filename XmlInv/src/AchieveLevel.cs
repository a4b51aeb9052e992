/*
 * Follows the player's level through AchievementManager's Experience and listens for level changes
 * until the target is reached, then unsubscribes and calls Activate.
 */
using UnityEngine;

/// <summary>
/// Completes when the player reaches the level the XML names.
/// </summary>
public class AchieveLevel : AchieveOption
{
	int level;

	public AchieveLevel(AchieveXml.Player xml, Achievement achieve) : base(achieve)
	{
		level = xml.level;
	}

	Experience Exp()
	{
		return AchievementManager.instance.playerExp;
	}

	public override string GetDesc()
	{
		return T.Achievements("Reach level {0}.", level);
	}

	public override void SetBar(UIFilledSprite bar, UILabel count)
	{
		int progress = Mathf.Min(Exp().level, level);
		// Clamped: level 7 against a target of 5 shows 5/5.
		bar.fillAmount = (float)progress / level;
		count.text = progress + "/" + level;
	}

	public override void Start()
	{
		// Removing before adding prevents a double subscription if Start runs again.
		Exp().OnLevelChanged -= OnLevelChanged;
		if (!Verify())
			Exp().OnLevelChanged += OnLevelChanged;
	}

	public override void OnDestroy()
	{
		if (AchievementManager.instance != null)
			Exp().OnLevelChanged -= OnLevelChanged;
	}

	public override bool Verify()
	{
		return Exp().level >= level;
	}

	void OnLevelChanged(int reached)
	{
		if (reached >= level)
		{
			OnDestroy();
			Activate();
		}
	}
}
