using System;
using UnityEngine;

/// <summary>
/// The player's experience, kept per character; every expPerLevel points make a level. Rewards and
/// placed crops add to it (message AddjustCurrentExperience to the player).
/// </summary>
public class Experience : MonoBehaviour
{
	public int expPerLevel = 100;

	public event Action<int> OnLevelChanged;

	public int exp
	{
		get { return CharPrefs.Current().GetInt("Experience", 0); }
	}

	public int level
	{
		get { return 1 + exp / expPerLevel; }
	}

	public void AddjustCurrentExperience(int amount)
	{
		int before = level;
		CharPrefs.Current().SetInt("Experience", Mathf.Max(0, exp + amount));
		CharPrefs.Current().Save();
		if (level != before && OnLevelChanged != null)
			OnLevelChanged(level);
	}
}
