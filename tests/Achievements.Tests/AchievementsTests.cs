using System;
using System.IO;
using Blocksters.Terrain.chunk;
using UnityEngine;
using Xunit;

public class AchievementsTests
{
	/// <summary>
	/// This runs before any test reads persistentDataPath, which the stub caches on first read. The
	/// new folder keeps prefs from other runs out.
	/// </summary>
	static AchievementsTests()
	{
		Environment.SetEnvironmentVariable("GAME_DATA_PATH", Path.Combine(Path.GetTempPath(), "achievetests-" + Guid.NewGuid()));
	}

	/// <summary>The play scene, after a restart of the program when fresh is false.</summary>
	static InventoryCollector Play(bool fresh = true)
	{
		if (fresh)
			PlayerPrefs.DeleteAll();
		// Drops the cached prefs, so the scene reads them from the file as a new run would.
		PlayerPrefs.Reload();
		PlayScene.Load();
		return GameObject.Find("Inventory").GetComponent<InventoryCollector>();
	}

	static void Click(string path)
	{
		GameObject.Find(path).SendMessage("OnClick");
		EngineLoop.RunFrame();
	}

	static void OpenCombat()
	{
		Click("HUD/ButtonAchievements");
		GameObject.Find("AchievementsWindow/Categories").SendMessage("OnRadio", "Combat");
		EngineLoop.RunFrame();
		EngineLoop.RunFrame();
	}

	static string Text(string path)
	{
		return GameObject.Find(path).GetComponent<UILabel>().text;
	}

	/// <summary>
	/// Leaves no room for one more Minecart, so item rewards cannot be given.
	/// </summary>
	static void Fill(InventoryCollector c)
	{
		c.Remove("Bait", 0, 10);
		while (c.CanCollect("Minecart", 0, 1))
			c.Collect("Minecart", 0, 1);
	}

	[Fact]
	public void KillsCompleteTheAchievementAndItsRewardIsClaimedOnceAndKept()
	{
		Play();
		// Three zombies die by the player's bare hands.
		for (int i = 0; i < 3; i++) {
			Health zombie = new GameObject("Zombie").AddComponent<Health>();
			zombie.mob = (byte)MOBTypes.Zombie;
			zombie.Attacked(-zombie.maxHealth, GameObject.FindWithTag("Player"), null, InvEffect.Identifier.NormalDamage);
		}
		EngineLoop.RunFrame();
		Assert.Equal("[00FF00]Achievement Complete!\nZombie Hunter[-]", Notify.label.text);
		// The weaponless kills also count for the Hand.
		Assert.Equal("2", Text("HUD/ButtonAchievements/Count"));

		OpenCombat();
		Click("AchievementsWindow/Contents/Zombie Hunter/Claim");
		// The second claim must give nothing, so 30 experience and 2 diamonds stay.
		Click("AchievementsWindow/Contents/Zombie Hunter/Claim");
		Assert.Equal(30, CharPrefs.Current().GetInt("Experience", 0));
		Assert.Equal(2, Modules.Economy.DiamondManager.amount);
		Assert.Equal("1", Text("HUD/ButtonAchievements/Count"));

		// Restart keeping the prefs; the claim and the progress must survive it.
		Play(false);
		OpenCombat();
		Assert.Equal("Complete", Text("AchievementsWindow/Contents/Zombie Hunter/RewardLabel"));
		Assert.Equal("3/3", Text("AchievementsWindow/Contents/Zombie Hunter/Progress"));
		Assert.Equal("1/1", Text("AchievementsWindow/Contents/Bare Hands/Progress"));
		Assert.Equal(2, Modules.Economy.DiamondManager.amount);
	}

	[Fact]
	public void AnItemRewardWaitsForRoomThenIsGivenOnce()
	{
		var c = Play();
		Fill(c);
		MasterDatabase.instance.Killed((byte)MOBTypes.Pig, null);
		OpenCombat();
		Click("AchievementsWindow/Contents/Bare Hands/Claim");
		Assert.Equal(0, c.Count("Fireworks", 0));
		Assert.Equal("You will receive:", Text("AchievementsWindow/Contents/Bare Hands/RewardLabel"));
		c.Remove("Minecart", 0, 1);
		Click("AchievementsWindow/Contents/Bare Hands/Claim");
		Click("AchievementsWindow/Contents/Bare Hands/Claim");
		Assert.Equal(3, c.Count("Fireworks", 0));
		Assert.Equal("Complete", Text("AchievementsWindow/Contents/Bare Hands/RewardLabel"));
	}

	[Fact]
	public void XmlBuildsEachGoalKindAndABadItemOnlyWarns()
	{
		PlayerPrefs.DeleteAll();
		var log = new StringWriter();
		TextWriter stdout = Console.Out;
		Console.SetOut(log);
		var list = AchievementManager.Load(@"<achievements>
			<achievement title='A'><player level='2' /><reward item='Nope' /></achievement>
			<achievement title='B'><daily count='3' /></achievement>
			<achievement title='C'><kill enemy='Zombie' count='3' /></achievement>
			<achievement title='D'><kill enemy='Any' item='Bow' /></achievement>
			<achievement title='E'><breakblock count='10' /><reward exp='5' /></achievement>
			</achievements>");
		Console.SetOut(stdout);
		Assert.Equal(new[] { "Reach level 2.", "Receive 3 consecutive daily gifts.", "Kill 3 Zombie.", "Kill Enemy with the Bow.", "Break 10 blocks." },
			list.ConvertAll(a => a.GetDesc()));
		Assert.Contains("ACHIEVE REWARD: Invalid item Nope", log.ToString());
		Assert.Throws<Exception>(() => AchievementManager.Load("<achievements><achievement title='P'><pet name='Dog' level='2' /></achievement></achievements>"));
	}

	[Fact]
	public void ABadItemRewardIsNotShownAndTheOtherRewardsAreClaimed()
	{
		Play();
		Achievement a = AchievementManager.Load("<achievements><achievement title='F'><player level='1' /><reward item='Nope' /><reward exp='5' /></achievement></achievements>")[0];
		a.Start();
		var rewards = new GameObject("Rewards").transform;
		a.CreateRewards(rewards);
		Assert.Equal(1, rewards.childCount);
		Assert.True(a.ActivateRewards());
		Assert.Equal(5, CharPrefs.Current().GetInt("Experience", 0));
	}

	static int Day()
	{
		// Gift Day keeps the streak from bit 21 up and the date below it, as LastGift builds it:
		// day 2 adds 2 << 21 = 4194304.
		return PlayerPrefs.GetInt("Gift Day", 0) >> 21;
	}

	static void Receive()
	{
		EngineLoop.RunSeconds(6f);
		Assert.True(GameObject.Find("DailyGiftWindow") != null);
		Click("DailyGiftWindow/Receive");
	}

	[Fact]
	public void TheDailyGiftGivesTheItemAndDiamondsAndAdvancesTheStreak()
	{
		var c = Play();
		int bait = c.Count("Bait", 0);
		Receive();
		Assert.True(c.Count("Apple", 0) == 5 || c.Count("Bait", 0) == bait + 10);
		Assert.Equal(1, Modules.Economy.DiamondManager.amount);
		Assert.Equal(1, Day());
		Assert.Null(GameObject.Find("DailyGiftWindow"));
		Assert.Equal(1, CharPrefs.Current().GetInt("Achieve: Faithful daily", 0));
	}

	static void LastGift(int daysAgo, int day, bool withItems)
	{
		PlayerPrefs.DeleteAll();
		PlayerPrefs.SetInt("Gift Day", Helper.SerializeDate(DateTime.Now.AddDays(-daysAgo)) | day << 21);
		if (withItems)
			PlayerPrefs.SetInt("Gift Item", 1 << 31);
		PlayerPrefs.Save();
	}

	[Fact]
	public void TheStreakGoesOnAfterADayAndRestartsAfterTwo()
	{
		// The last gift was yesterday on day 2, so today's gift makes day 3.
		LastGift(1, 2, true);
		Play(false);
		Receive();
		Assert.Equal(3, Day());
		Assert.Equal(3, Modules.Economy.DiamondManager.amount);

		// Two days have passed, so the streak is 0 on load and the gift starts again at day 1.
		LastGift(2, 2, true);
		Play(false);
		Assert.Equal(0, Day());
		Receive();
		Assert.Equal(1, Day());

		// No stored items: new ones are drawn.
		LastGift(1, 1, false);
		Play(false);
		Receive();
		Assert.Equal(2, Day());
	}

	[Fact]
	public void AFullInventoryKeepsTheGiftBehindTheChestButton()
	{
		var c = Play();
		Fill(c);
		Receive();
		// The gift could not be stored, so the streak does not advance.
		Assert.Equal(0, Day());
		Assert.True(GameObject.Find("HUD/ButtonChest") != null);
		Click("HUD/ButtonChest");
		c.Remove("Minecart", 0, 1);
		Click("DailyGiftWindow/Receive");
		Assert.Equal(1, Day());
		Assert.Null(GameObject.Find("HUD/ButtonChest"));
	}
}
