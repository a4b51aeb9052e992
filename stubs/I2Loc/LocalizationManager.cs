// Stand-in for the I2 Localization plug-in: the namespace I2.Loc, which QuestImage and QuestLabel import; none of its members is called.
namespace I2.Loc
{
	public static class LocalizationManager
	{
	}
}
