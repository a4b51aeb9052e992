using System;
using com.quavarex.i18n;

/// <summary>
/// Sheet lookup by sheet name, for the scripts that call Language.Get; answers null when the sheet
/// gives no translation for the key (BaseTranslation then answers the key itself).
/// </summary>
public static class Language
{
	public static string Get(string key, string sheet, UnityEngine.Object context)
	{
		SheetTitle title;
		if (!Enum.TryParse(sheet, out title))
			return null;
		string txt = BaseTranslation.translate(title, key);
		return txt == key ? null : txt;
	}
}
