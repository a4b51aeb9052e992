// The scripts use T and SheetTitle without a using of this namespace.
global using com.quavarex.i18n;

namespace com.quavarex.i18n
{
	/// <summary>
	/// Short front over BaseTranslation: one method per sheet the scripts read.
	/// </summary>
	public static class T
	{
		public static LanguageCode currentLanguage
		{
			get { return BaseTranslation.currentLanguage; }
		}

		public static string translate(SheetTitle title, string str, params object[] p)
		{
			return BaseTranslation.translate(title, str, p);
		}

		public static string UI(string str, params object[] p)
		{
			return translate(SheetTitle.UI, str, p);
		}

		public static string Items(string str, params object[] p)
		{
			return translate(SheetTitle.Items, str, p);
		}

		public static string ItemNames(string str, params object[] p)
		{
			return translate(SheetTitle.ItemNames, str, p);
		}

		public static string Mobs(string str, params object[] p)
		{
			return translate(SheetTitle.Mobs, str, p);
		}

		public static string Achievements(string str, params object[] p)
		{
			return translate(SheetTitle.Achievements, str, p);
		}
	}
}
