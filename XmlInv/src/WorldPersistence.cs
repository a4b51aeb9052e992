/*
 * Keeps one world's stored state both in memory and on disk. Named strings sit in `values`, which
 * the constructor reads once from world.txt and which each Save rewrites whole. Named objects sit
 * in `data`: GetData reads a key's JSON file only on its first request and caches the result, and
 * SetData writes the file at once. Each line of world.txt is key=value, with backslash escapes so
 * keys and values can hold newlines and '='.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Text.Json;

/// <summary>
/// What is stored for one world, in its own folder: named strings (Save) in world.txt, and named
/// objects (SetData/GetData) as JSON files under data/.
/// </summary>
public class WorldPersistence
{
	const string ValuesFile = "world.txt";
	static readonly JsonSerializerOptions json = new JsonSerializerOptions { IncludeFields = true };

	readonly string folder;
	readonly Dictionary<string, string> values = new Dictionary<string, string>();
	readonly Dictionary<string, object> data = new Dictionary<string, object>();

	public WorldPersistence(string folder)
	{
		this.folder = folder;
		string path = Path.Combine(folder, ValuesFile);
		if (!File.Exists(path))
			return;
		foreach (var line in File.ReadAllLines(path))
		{
			int eq = line.IndexOf('=');
			// Lines with no '=' or with an empty key are skipped. Splitting at the first '=' works
			// because Escape writes every '=' inside a key as \e. A key that appears twice keeps
			// its last value.
			if (eq > 0)
				values[Unescape(line.Substring(0, eq))] = Unescape(line.Substring(eq + 1));
		}
	}

	public static bool Exists(string folder)
	{
		return File.Exists(Path.Combine(folder, ValuesFile));
	}

	public string name { get { return Get("name"); } }

	public void Save(string key, string value)
	{
		values[key] = value;
		var text = new StringBuilder();
		foreach (var pair in values)
			text.Append(Escape(pair.Key)).Append('=').Append(Escape(pair.Value)).Append('\n');
		Directory.CreateDirectory(folder);
		File.WriteAllText(Path.Combine(folder, ValuesFile), text.ToString());
	}

	public string Get(string key)
	{
		string value;
		return values.TryGetValue(key, out value) ? value : null;
	}

	public object GetData(string key)
	{
		object value;
		if (data.TryGetValue(key, out value))
			return value;
		string path = DataPath(key);
		if (!File.Exists(path))
			return null;
		// The first line is the type's assembly-qualified name and the rest is the JSON. If that
		// type can't be found, the value is null, and that null is cached too.
		string[] lines = File.ReadAllText(path).Split('\n', 2);
		Type type = Type.GetType(lines[0]);
		value = type == null ? null : JsonSerializer.Deserialize(lines[1], type, json);
		data[key] = value;
		return value;
	}

	public void SetData(string key, object value)
	{
		data[key] = value;
		string path = DataPath(key);
		Directory.CreateDirectory(Path.GetDirectoryName(path));
		// A null value deletes the file, and the key then reads back as null.
		if (value == null)
			File.Delete(path);
		else
			File.WriteAllText(path, value.GetType().AssemblyQualifiedName + "\n" + JsonSerializer.Serialize(value, value.GetType(), json));
	}

	string DataPath(string key)
	{
		// The key is URI-escaped, so a key like "a/b" becomes the single file a%2Fb.json.
		return Path.Combine(folder, "data", Uri.EscapeDataString(key) + ".json");
	}

	static string Escape(string s)
	{
		return (s ?? "").Replace("\\", "\\\\").Replace("\n", "\\n").Replace("=", "\\e");
	}

	static string Unescape(string s)
	{
		var sb = new StringBuilder();
		for (int i = 0; i < s.Length; i++)
		{
			if (s[i] == '\\' && i + 1 < s.Length)
			{
				char c = s[++i];
				// \n becomes a newline and \e becomes '='. Any other escaped character is kept as
				// it is, so \\ gives one backslash, and a lone backslash at the end is kept.
				sb.Append(c == 'n' ? '\n' : c == 'e' ? '=' : c);
			}
			else
				sb.Append(s[i]);
		}
		return sb.ToString();
	}
}
