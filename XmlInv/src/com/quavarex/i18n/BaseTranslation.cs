/*
 * Loads gettext-style PO files from Resources into one dictionary per SheetTitle and translates
 * strings through them. Assigning currentLanguage falls back to the native EN for unsupported
 * codes and reloads every sheet. translate triggers that lazily from the saved Language
 * preference, where N means the system language. A lookup that misses a sheet, key or translation
 * returns the source string, formatted with any arguments.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Text;
using UnityEngine;

namespace com.quavarex.i18n
{

  public static class BaseTranslation
  {

    /// <summary>
    /// Codes outside this set become nativeLanguage when assigned to currentLanguage, so a mapped
    /// system language such as Dutch (NL) ends up as EN.
    /// </summary>
    public static HashSet<LanguageCode> availableLanguages = new HashSet<LanguageCode>()
    {
      LanguageCode.DE,
      LanguageCode.EN,
      LanguageCode.ES,
      LanguageCode.FR,
      LanguageCode.IT,
      LanguageCode.JA,
      LanguageCode.KO,
      LanguageCode.PT,
      LanguageCode.PT_BR,
      LanguageCode.RU,
      LanguageCode.TH,
      LanguageCode.ZH_CN,
      LanguageCode.ZH_TW
    };

    /// <summary>
    /// Maps each loaded sheet to its source-to-translation table; it stays null until a language is
    /// first set.
    /// </summary>
    private static Dictionary<SheetTitle, Dictionary<string, string>> entries;
    private static LanguageCode nativeLanguage = LanguageCode.EN;
    private static LanguageCode _currentLanguage;

    public static LanguageCode currentLanguage
    {
      get {return _currentLanguage;}
      set
      {
        if (_currentLanguage == value)
          return;
        _currentLanguage = value;
        if (!availableLanguages.Contains(_currentLanguage))
        {
          Debug.LogWarning("TRANSLATION: Language '" + _currentLanguage + "' not available");
          _currentLanguage = nativeLanguage;
        }
        Debug.Log("TRANSLATION: Setting language to " + _currentLanguage);

        // The same dictionary is reused, and createSheets either replaces or removes every
        // SheetTitle, so no sheet from the previous language survives.
        if (entries == null)
          entries = new Dictionary<SheetTitle, Dictionary<string, string>>();
        createSheets(_currentLanguage, ref entries);
      }
    }

    /** Converts escape sequences within a string into actual character sequences. */
    public static string Unescape(string txt)
    {
      if (string.IsNullOrEmpty(txt)) { return txt; }
      StringBuilder retval = new StringBuilder(txt.Length);
      // Each pass skips tab characters at the segment start (the string start or just after an
      // escape), copies text up to the next backslash, then decodes the two-character escape. For
      // example, tab, Hi, backslash-n, tab, there becomes Hi, line feed, there.
      for (int ix = 0; ix < txt.Length;)
      {
        while (ix < txt.Length && txt[ix] == '\t') ix++;
        int jx = txt.IndexOf('\\', ix);
        // A backslash in the last position starts no escape and is copied as plain text.
        if (jx < 0 || jx == txt.Length - 1) jx = txt.Length;
        retval.Append(txt, ix, jx - ix);
        if (jx >= txt.Length) break;

        switch (txt[jx + 1])
        {
          case 'n': retval.Append('\n'); break;  // Line feed
          case 'r': retval.Append('\r'); break;  // Carriage return
          case 't': retval.Append('\t'); break;  // Tab
          case '\"': retval.Append('\"'); break; // Quote
          case '\\': retval.Append('\\'); break; // Backslash
          default:                               // Unrecognized, copy as-is
            retval.Append('\\').Append(txt[jx + 1]); break;
        }

        ix = jx + 2;
      }
      return retval.ToString();
    }

    /// <summary>
    /// Reads PO text line by line as a small state machine: key gathers the msgid text and val
    /// gathers the msgstr text. An entry is stored, with both sides unescaped, only when the next
    /// msgid arrives or input ends, and a later duplicate msgid overwrites the earlier one.
    /// </summary>
    private static Dictionary<string, string> ParsePo(TextReader reader)
    {
      Dictionary<string, string> dict = new Dictionary<string, string>();

      string key = null;
      string val = null;
      string line;
      while ((line = reader.ReadLine()) != null)
      {
        line = line.TrimStart(' ', '\t');
        if (line.StartsWith("#"))
        {
          //comment
        }
        else if (line.StartsWith("\""))
        {
          //multiline string
          int start = 1;
          int end = line.LastIndexOf('"') - start;
          // Quoted continuation lines extend the key until a msgstr starts and extend the value
          // after that. A PO header (msgid "") is therefore stored under the empty key, which
          // translate never looks up because it returns early for empty input.
          if (val == null)
            key += line.Substring(start, end);
          else
            val += line.Substring(start, end);
        }
        else if (line.StartsWith("msgid"))
        {
          //msgid "key"
          if (key != null && val != null)
          {
            dict[Unescape(key)] = Unescape(val);
            val = null;
          }
          // The text between the first and last quote is taken: for msgid "Day {0}" start is 7 and
          // the closing quote is at 14, giving the 7 characters Day {0}.
          int start = line.IndexOf('"') + 1;
          int end = line.LastIndexOf('"') - start;
          key = line.Substring(start, end);
        }
        else if (line.StartsWith("msgstr"))
        {
          //msgstr "val"
          int start = line.IndexOf('"') + 1;
          int end = line.LastIndexOf('"') - start;
          val = line.Substring(start, end);
        }
        else if (!string.IsNullOrEmpty(line))
        {
          // Unrecognized non-empty lines are logged with the current key and value and otherwise
          // skipped.
          string message = "TRANSLATION: Invalid syntax; ";
          if (key != null)
            message += "key = " + key + ";";
          if (val != null)
            message += "val = " + val + ";";
          Debug.LogError(message + "\n" + line);
        }
      }
      if (key != null && val != null)
        dict[Unescape(key)] = Unescape(val);

      return dict;
    }

    public static void createSheets(LanguageCode lang, ref Dictionary<SheetTitle, Dictionary<string, string>> entries)
    {
      // For each sheet, loads locales/<lang>/<title> as a TextAsset. A missing file removes that
      // sheet so translate falls back to source text, and the miss is logged as an error only for
      // non-native languages.
      foreach (SheetTitle title in Enum.GetValues(typeof(SheetTitle)))
      {
        string path = "locales/" + lang + "/" + title;
        TextAsset text = (TextAsset) Resources.Load(path, typeof(TextAsset));
        if (text == null)
        {
          if (lang != nativeLanguage)
            Debug.LogError("TRANSLATION: " + path + " not found");
          entries.Remove(title);
          continue;
        }

        StringReader strReader = new StringReader(text.text);
        Debug.Log("TRANSLATION: parsing " + title);
        entries[title] = ParsePo(strReader);
        strReader.Close();
      }
    }

    public static string translate(SheetTitle title, string str, params object[] p)
    {
      // First use loads the sheets for the Language preference; the default N resolves to the
      // system language.
      if (entries == null)
        currentLanguage = LanguageNameToCode(PlayerPrefs.GetString("Language", "N"));

      if (string.IsNullOrEmpty(str))
        return string.Empty;

      if (!entries.ContainsKey(title))
      {
        if (_currentLanguage != nativeLanguage)
          Debug.LogWarning("TRANSLATION: invalid sheet '" + title + "'");
        return format(str, p);
      }

      Dictionary<string, string> dict = entries[title];

      // Missing keys warn even for the native language, and an empty msgstr counts as missing;
      // each fallback formats the source string.
      if (!dict.ContainsKey(str))
      {
        Debug.LogWarning("TRANSLATION: invalid entry '" + str + "' in sheet '" + title + "'");
        return format(str, p);
      }
      
      string translation = dict[str];
      if (translation == null)
      {
        Debug.LogWarning("TRANSLATION: invalid translation '" + str + "' in sheet '" + title + "'");
        return format(str, p);
      }
      if (translation == string.Empty)
      {
        Debug.LogWarning("TRANSLATION: missing translation '" + str + "' in sheet '" + title + "'");
        return format(str, p);
      }

      return format(translation, p);
    }

    private static string format(string str, params object[] p)
    {
      // Without arguments the string is returned verbatim, so braces stay literal. With arguments
      // string.Format is used: Day {0} with 3 becomes Day 3, and unbalanced braces throw
      // FormatException.
      if (p != null && p.Length > 0)
        return string.Format(str, p);
      else
        return str;
    }

    public static UnityEngine.Object GetAsset(string name)
    {
      // Loads a per-language asset at Languages/Assets/<current language>/<name> under Resources.
      return Resources.Load("Languages/Assets/" + _currentLanguage + "/" + name);
    }

    public static ICollection<string> GetKeys(SheetTitle title)
    {
      Dictionary<string, string> dict;
      // Reads entries directly, without the lazy load in translate, so a language must be set
      // first; returns null when that sheet was not loaded.
      if (entries.TryGetValue(title, out dict))
        return dict.Keys;
      return null;
    }

    public static LanguageCode GetSystemLanguage()
    {
      LanguageCode code = LanguageNameToCode(Application.systemLanguage);
      if (code == LanguageCode.NULL)
        return nativeLanguage;
      else
        return code;
    }

    public static LanguageCode LanguageNameToCode(string name)
    {
      // N is the stored value for following the system language; any other name goes to
      // Helper.ParseEnum.
      if (name == "N")
        return GetSystemLanguage();
      else
        return Helper.ParseEnum<LanguageCode>(name);
    }

    public static LanguageCode LanguageNameToCode(SystemLanguage name)
    {
      // Maps Unity's SystemLanguage to a LanguageCode one case at a time, with Unknown and any
      // unlisted language returning N. The result is still checked against availableLanguages when
      // assigned to currentLanguage.
      if (name == SystemLanguage.Afrikaans)
        return LanguageCode.AF;
      if (name == SystemLanguage.Arabic)
        return LanguageCode.AR;
      if (name == SystemLanguage.Basque)
        return LanguageCode.BA;
      if (name == SystemLanguage.Belarusian)
        return LanguageCode.BE;
      if (name == SystemLanguage.Bulgarian)
        return LanguageCode.BG;
      if (name == SystemLanguage.Catalan)
        return LanguageCode.CA;
      if (name == SystemLanguage.Chinese)
        return LanguageCode.ZH_CN;
      if (name == SystemLanguage.Czech)
        return LanguageCode.CS;
      if (name == SystemLanguage.Danish)
        return LanguageCode.DA;
      if (name == SystemLanguage.Dutch)
        return LanguageCode.NL;
      if (name == SystemLanguage.English)
        return LanguageCode.EN;
      if (name == SystemLanguage.Estonian)
        return LanguageCode.ET;
      if (name == SystemLanguage.Faroese)
        return LanguageCode.FA;
      if (name == SystemLanguage.Finnish)
        return LanguageCode.FI;
      if (name == SystemLanguage.French)
        return LanguageCode.FR;
      if (name == SystemLanguage.German)
        return LanguageCode.DE;
      if (name == SystemLanguage.Greek)
        return LanguageCode.EL;
      if (name == SystemLanguage.Hebrew)
        return LanguageCode.HE;
      if (name == SystemLanguage.Hungarian)
        return LanguageCode.HU;
      if (name == SystemLanguage.Icelandic)
        return LanguageCode.IS;
      if (name == SystemLanguage.Indonesian)
        return LanguageCode.ID;
      if (name == SystemLanguage.Italian)
        return LanguageCode.IT;
      if (name == SystemLanguage.Japanese)
        return LanguageCode.JA;
      if (name == SystemLanguage.Korean)
        return LanguageCode.KO;
      if (name == SystemLanguage.Latvian)
        return LanguageCode.LA;
      if (name == SystemLanguage.Lithuanian)
        return LanguageCode.LT;
      if (name == SystemLanguage.Norwegian)
        return LanguageCode.NO;
      if (name == SystemLanguage.Polish)
        return LanguageCode.PL;
      if (name == SystemLanguage.Portuguese)
        return LanguageCode.PT;
      if (name == SystemLanguage.Romanian)
        return LanguageCode.RO;
      if (name == SystemLanguage.Russian)
        return LanguageCode.RU;
      if (name == SystemLanguage.SerboCroatian)
        return LanguageCode.SH;
      if (name == SystemLanguage.Slovak)
        return LanguageCode.SK;
      if (name == SystemLanguage.Slovenian)
        return LanguageCode.SL;
      if (name == SystemLanguage.Spanish)
        return LanguageCode.ES;
      if (name == SystemLanguage.Swedish)
        return LanguageCode.SW;
      if (name == SystemLanguage.Thai)
        return LanguageCode.TH;
      if (name == SystemLanguage.Turkish)
        return LanguageCode.TR;
      if (name == SystemLanguage.Ukrainian)
        return LanguageCode.UK;
      if (name == SystemLanguage.Vietnamese)
        return LanguageCode.VI;
      if (name == SystemLanguage.Unknown)
        return LanguageCode.N;

      return LanguageCode.N;
    }

  }

}
