namespace com.quavarex.i18n
{
	/// <summary>
	/// Language codes, named as the locales folders are. NULL comes first so that the default value
	/// is no language: BaseTranslation.currentLanguage skips loading when set to its current value.
	/// N stands for the device's language.
	/// </summary>
	public enum LanguageCode
	{
		NULL,
		N,
		AF,
		AR,
		BA,
		BE,
		BG,
		CA,
		CS,
		DA,
		DE,
		EL,
		EN,
		ES,
		ET,
		FA,
		FI,
		FR,
		HE,
		HU,
		ID,
		IS,
		IT,
		JA,
		KO,
		LA,
		LT,
		NL,
		NO,
		PL,
		PT,
		PT_BR,
		RO,
		RU,
		SH,
		SK,
		SL,
		SW,
		TH,
		TR,
		UK,
		VI,
		ZH_CN,
		ZH_TW
	}
}
