/// <summary>
/// A platform's achievement service: Achievement.Activate unlocks through it once, when
/// AchievementHandlerFactory gives one.
/// </summary>
public interface IAchievementHandler
{
	bool IsAchievementUnlocked(Achievement achieve);
	void UnlockAchievement(Achievement achieve);
	void Save();
}
