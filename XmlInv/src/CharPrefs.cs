/*
 * Stores per-character settings in PlayerPrefs, prefixing each key with the character's name.
 * Current hands out one cached instance for currentName, replaces it when that name changes, and
 * records any new name in the "Characters" list.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Preferences of one character, kept in PlayerPrefs under "Char NAME: KEY"; the names of the
/// characters are listed in PlayerPrefs "Characters".
/// </summary>
public class CharPrefs
{
	public static string currentName = "Player";

	private static CharPrefs current;

	public readonly string name;

	private CharPrefs(string name)
	{
		this.name = name;
	}

	public static CharPrefs Current()
	{
		// A changed currentName builds a new instance, so callers still holding the old one keep
		// writing under the old name.
		if (current == null || current.name != currentName) {
			current = new CharPrefs(currentName);
			var names = new List<string>(GetCharacters());
			if (!names.Contains(currentName)) {
				names.Add(currentName);
				PlayerPrefs.SetString("Characters", string.Join("\n", names.ToArray()));
			}
		}
		return current;
	}

	public static IEnumerable<string> GetCharacters()
	{
		string list = PlayerPrefs.GetString("Characters", "");
		// An unset list is the empty string, whose single empty piece is skipped, so it yields no
		// names.
		foreach (string name in list.Split('\n'))
			if (name.Length > 0)
				yield return name;
	}

	private string Key(string key)
	{
		// e.g. name "Player" with key "Inventory" gives "Char Player: Inventory".
		return "Char " + name + ": " + key;
	}

	public int GetInt(string key, int fallback)
	{
		return PlayerPrefs.GetInt(Key(key), fallback);
	}

	public void SetInt(string key, int value)
	{
		PlayerPrefs.SetInt(Key(key), value);
	}

	public float GetFloat(string key, float fallback)
	{
		return PlayerPrefs.GetFloat(Key(key), fallback);
	}

	public void SetFloat(string key, float value)
	{
		PlayerPrefs.SetFloat(Key(key), value);
	}

	public string GetString(string key, string fallback)
	{
		return PlayerPrefs.GetString(Key(key), fallback);
	}

	public void SetString(string key, string value)
	{
		PlayerPrefs.SetString(Key(key), value);
	}

	public void Save()
	{
		PlayerPrefs.Save();
	}
}
