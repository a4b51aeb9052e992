/*
 * Tracks a break-blocks goal by subscribing to MasterDatabase's broken-block event in Start while
 * unfinished. Each counted break is saved to CharPrefs, and reaching the count unsubscribes and
 * calls Activate.
 */
using UnityEngine;
using Blocksters.Terrain.chunk;

/// <summary>
/// Counts blocks broken with the tool the XML names ("Any" or none: any tool, "Hand": no tool) and
/// completes at count; progress is saved per character.
/// </summary>
public class AchieveBreakBlock : AchieveOption
{
	string tool;
	int count;
	int broken;

	public AchieveBreakBlock(AchieveXml.BreakBlock xml, Achievement achieve) : base(achieve)
	{
		tool = string.IsNullOrEmpty(xml.tool) ? "Any" : xml.tool;
		count = xml.count;
	}

	string PrefsKey()
	{
		// The key is built from the achievement title alone, so two achievements with the same
		// title share a count.
		return "Achieve: " + achieve.title + " break";
	}

	public override string GetDesc()
	{
		return tool == "Any"
			? T.Achievements("Break {0} blocks.", count)
			: T.Achievements("Break {0} blocks with the {1}.", count, T.ItemNames(tool));
	}

	public override void SetBar(UIFilledSprite bar, UILabel count)
	{
		// Clamped so the bar never overfills: 12 broken of 10 shows 10/10.
		int progress = Mathf.Min(broken, this.count);
		bar.fillAmount = (float)progress / this.count;
		count.text = progress + "/" + this.count;
	}

	public override void Start()
	{
		broken = CharPrefs.Current().GetInt(PrefsKey(), 0);
		// Unsubscribing first keeps a repeated Start from adding the handler twice.
		MasterDatabase.instance.OnBrokenEvent -= OnBroken;
		if (broken < count)
			MasterDatabase.instance.OnBrokenEvent += OnBroken;
	}

	public override void OnDestroy()
	{
		if (MasterDatabase.instance != null)
			MasterDatabase.instance.OnBrokenEvent -= OnBroken;
	}

	public override bool Verify()
	{
		return broken >= count;
	}

	void OnBroken(Block block, InvBaseItem hitBy)
	{
		string used = hitBy != null ? hitBy.name : "Hand";
		// With tool "Any" every break counts, bare hand included.
		if (broken >= count || tool != "Any" && tool != used)
			return;
		CharPrefs.Current().SetInt(PrefsKey(), ++broken);
		if (broken >= count)
		{
			OnDestroy();
			Activate();
		}
	}
}
