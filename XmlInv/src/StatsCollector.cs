using UnityEngine;

/// <summary>
/// The character's skill points (on "Settings"), kept in CharPrefs: points spent on skills, and
/// the reset that gives them back, for resetCost.
/// </summary>
public class StatsCollector : MonoBehaviour
{
	public int resetCost = 10;

	public int ResetSkillCost { get { return resetCost; } }

	/// <summary>The bought reset: every spent point is free again.</summary>
	public void ResetSkillsPurchase()
	{
		CharPrefs prefs = CharPrefs.Current();
		prefs.SetInt("Skill Points", prefs.GetInt("Skill Points", 0) + prefs.GetInt("Skill Points Spent", 0));
		prefs.SetInt("Skill Points Spent", 0);
		prefs.Save();
		Debug.Log("STATS: skills reset, " + prefs.GetInt("Skill Points", 0) + " points free");
	}
}
