/*
 * Tracks a kill goal toward an achievement, for one mob type or, when the XML enemy is "Any", for
 * every mob. Start loads the saved tally from character prefs and subscribes to the kill event
 * only while the goal is unfinished. Each matching kill raises the tally and saves it. Reaching
 * the count unsubscribes and hands control to the owning achievement's Activate.
 */
using UnityEngine;
using Blocksters.Terrain.chunk;

public class AchieveKill : AchieveOption
{
	protected byte mobID;
	protected int count;

	protected int killed;

	public AchieveKill(AchieveXml.Kill killXml, Achievement achieve) : base(achieve)
	{
		// 255 stands for "Any": OnKilled then accepts every mob, and GetDesc shows the generic
		// Enemy name.
		mobID = (byte)(killXml.enemy == "Any"
			? 255
			: (byte)Helper.ParseEnum<MOBTypes>(killXml.enemy));
		count = killXml.count;
	}

	public string PrefsKey()
	{
		// The key holds both title and mobID, so kill goals for different mobs keep separate saved
		// tallies.
		return "Achieve: " + achieve.title + " kill " + mobID;
	}

	public override string GetDesc()
	{
		return string.Format(T.Achievements("Kill {0}{1}."),
			count > 1 ? count + " " : string.Empty,
			mobID != 255 ? T.Mobs(((MOBTypes)mobID).ToString()) : T.Mobs("Enemy")
		);
	}

	public override void SetBar(UIFilledSprite bar, UILabel count)
	{
		// Clamped so an overshooting tally still reads full, e.g. 7 kills of 5 shows 5/5 with fill
		// 1.
		int progress = Mathf.Min(killed, this.count);
		bar.fillAmount = (float)progress / (float)this.count;
		count.text = progress + "/" + this.count;
	}

	public override void Start()
	{
		killed = CharPrefs.Current().GetInt(PrefsKey(), 0);
		// Removing first keeps a repeated Start from subscribing twice, which would count each
		// kill twice.
		MasterDatabase.instance.OnKilledEvent -= OnKilled;
		if (killed < count)
		{
			MasterDatabase.instance.OnKilledEvent += OnKilled;
		}
	}

	public override void OnDestroy()
	{
		MasterDatabase.instance.OnKilledEvent -= OnKilled;
	}

	public override bool Verify()
	{
		return killed >= count;
	}

	void OnKilled(byte mob, InvBaseItem hitBy)
	{
		if (killed >= count)
			return;
		if (mobID != 255 && mobID != mob)
			return;
		killed++;
		CharPrefs.Current().SetInt(PrefsKey(), killed);
		if (killed >= count)
		{
			// Unsubscribe before Activate so further kills stop changing the finished tally.
			OnDestroy();
			Activate();
		}
	}
}
