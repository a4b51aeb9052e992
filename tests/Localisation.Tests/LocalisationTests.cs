using System;
using System.Globalization;
using System.IO;
using System.Reflection;
using com.quavarex.i18n;
using Host;
using UnityEngine;
using Xunit;

/// <summary>Each test starts as a new run of the program: no sheets loaded, its own preferences.</summary>
public class LocalisationTests : IDisposable
{
	const string Reset = "Are you sure you want to reset all\nPlayer progress and settings?\n\nThis cannot be undone!!!";
	readonly StringWriter log = new StringWriter();
	readonly TextWriter stdout = Console.Out;
	readonly CultureInfo culture = CultureInfo.CurrentUICulture;
	readonly string data = Path.Combine(Path.GetTempPath(), "loc-tests-" + Guid.NewGuid().ToString("N"));

	public LocalisationTests()
	{
		Application.persistentDataPath = data;
		EngineLoop.Reset();
		foreach (string f in new[] { "entries", "_currentLanguage" })
		{
			FieldInfo field = typeof(BaseTranslation).GetField(f, BindingFlags.NonPublic | BindingFlags.Static);
			field.SetValue(null, field.Name == "entries" ? null : (object)default(LanguageCode));
		}
		Console.SetOut(log);
	}

	public void Dispose()
	{
		Console.SetOut(stdout);
		EngineLoop.Reset();
		CultureInfo.CurrentUICulture = culture;
		if (Directory.Exists(data))
			Directory.Delete(data, true);
	}

	[Fact]
	public void MenuShowsTheSheetsTranslationThroughT()
	{
		PlayerPrefs.SetString("Language", "DE");
		Program.RegisterScenes();
		EngineLoop.LoadScene("Menu");
		var screen = new StringWriter();
		foreach (string line in new[] { "frames 1", "click UI/Title/Main/Settings", "click UI/Settings/Reset", "screen" })
			Commands.Run(line, screen);
		Assert.Contains("[UI/Question/Text] Alles zuruecksetzen? /  / Das kann nicht rueckgaengig gemacht werden!!!", screen.ToString());
		Assert.Equal(LanguageCode.DE, T.currentLanguage);
		Assert.Equal("Not in the sheet", T.UI("Not in the sheet"));
	}

	[Fact]
	public void NpcGetsANameFromTheXml()
	{
		var npc = new GameObject("Npc");
		npc.SetActive(false);
		var names = npc.AddComponent<NPCNames>();
		names.nameList = (TextAsset)Resources.Load("NPCNames", typeof(TextAsset));
		names.nameLable = npc.AddComponent<UILabel>();
		names.firstName = "Villager";
		npc.SetActive(true);
		Assert.Matches("^Villager (Abel|Bram|Cora|Dunstan|Edda|Fenn|Greta|Hob)$", names.nameLable.text);
	}

	[Fact]
	public void ParsesPoEscapesAndFillsPlaceholders()
	{
		PlayerPrefs.SetString("Language", "DE");
		Assert.Equal("Sag \"hallo\"\tjetzt \\ \\q", T.UI("Say \"hi\"\tnow \\ \\q"));
		Assert.Equal("Du hast nicht genug Holz.", T.UI("You don't have enough {0}.", "Holz"));
		// An empty msgstr and a key missing from the sheet both give the key, with its placeholders filled.
		Assert.Equal("Exp", T.UI("Exp"));
		Assert.Equal("Day 3", T.UI("Day {0}", 3));
		Assert.Contains("missing translation 'Exp'", log.ToString());
	}

	[Fact]
	public void FallsBackToEnglishAndToTheKey()
	{
		// English, the shipped sheets, gives the key itself.
		PlayerPrefs.SetString("Language", "EN");
		Assert.Equal(Reset, T.UI(Reset));
		Assert.Equal(LanguageCode.EN, T.currentLanguage);

		// A language the game offers no sheets for is replaced by English.
		BaseTranslation.currentLanguage = BaseTranslation.LanguageNameToCode("NL");
		Assert.Equal(LanguageCode.EN, T.currentLanguage);
		Assert.Contains("Warning: TRANSLATION: Language 'NL' not available", log.ToString());

		// "N" is the machine's language; one the code does not map falls back to English too.
		CultureInfo.CurrentUICulture = new CultureInfo("de-DE");
		Assert.Equal(LanguageCode.DE, BaseTranslation.LanguageNameToCode("N"));
		CultureInfo.CurrentUICulture = new CultureInfo("sr-Latn-RS");
		BaseTranslation.currentLanguage = BaseTranslation.LanguageNameToCode("N");
		Assert.Equal(LanguageCode.EN, T.currentLanguage);

		// A sheet missing for an offered language leaves its keys untranslated.
		BaseTranslation.currentLanguage = LanguageCode.DE;
		Assert.Equal("Zombie", T.Mobs("Zombie"));
		Assert.Contains("Error: TRANSLATION: locales/DE/Mobs not found", log.ToString());
	}
}
