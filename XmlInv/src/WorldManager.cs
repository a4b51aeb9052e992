/*
 * Creates, loads and lists worlds, each a folder under persistentDataPath/Worlds that is opened as
 * a WorldPersistence. Create checks the name and writes name, seed and mode into a new folder;
 * Load opens a folder that already holds a world; List reads every such folder back into a
 * WorldDescription. A folder counts as a world only when WorldPersistence.Exists finds its values
 * file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using Blocksters.Terrain.chunk;

/// <summary>
/// Creates, loads and lists the worlds, each kept in its own folder under the app's data folder.
/// </summary>
public class WorldManager : MonoBehaviour
{
	public class WorldDescription
	{
		public string name;
		public string seed;
		public WorldMode mode;
	}

	public static string WorldsFolder
	{
		get { return Path.Combine(Application.persistentDataPath, "Worlds"); }
	}

	public WorldPersistence Create(string name, string seed, WorldMode mode)
	{
		if (string.IsNullOrWhiteSpace(name))
			throw new ArgumentException("Please enter a name for the world.");
		// Names with surrounding spaces, invalid file name characters, "." or ".." are refused, so
		// each accepted name is exactly one folder directly under WorldsFolder.
		if (name.Trim() != name || name.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0 || name == "." || name == "..")
			throw new ArgumentException("The name \"" + name + "\" can't be used for a world.");
		string folder = Path.Combine(WorldsFolder, name);
		// An existing name throws instead of writing into that world.
		if (Directory.Exists(folder))
			throw new InvalidOperationException("A world named \"" + name + "\" already exists.");

		var pers = new WorldPersistence(folder);
		// Each Save creates the folder and rewrites world.txt, so after these calls Exists, Load
		// and List see the world.
		pers.Save("name", name);
		pers.Save("seed", seed ?? "");
		pers.Save("mode", mode.ToString());
		return pers;
	}

	public WorldPersistence Load(string name)
	{
		// `?? ""` keeps Path.Combine from throwing on null, so a null name reaches the check below
		// and throws FileNotFoundException.
		string folder = Path.Combine(WorldsFolder, name ?? "");
		if (string.IsNullOrEmpty(name) || !WorldPersistence.Exists(folder))
			throw new FileNotFoundException("The world \"" + name + "\" was not found.");
		return new WorldPersistence(folder);
	}

	public List<WorldDescription> List()
	{
		var worlds = new List<WorldDescription>();
		if (!Directory.Exists(WorldsFolder))
			return worlds;
		// Ordinal order is the same on every machine: "Zed" comes before "alpha", because capital
		// letters sort first.
		foreach (var folder in Directory.GetDirectories(WorldsFolder).OrderBy(f => f, StringComparer.Ordinal))
		{
			if (!WorldPersistence.Exists(folder))
				continue;
			var pers = new WorldPersistence(folder);
			WorldMode mode;
			// If mode is missing or not a member name, TryParse fails and leaves Story, the first
			// member.
			Enum.TryParse(pers.Get("mode"), out mode);
			// The name shown is the folder's name, not the stored "name" value.
			worlds.Add(new WorldDescription { name = Path.GetFileName(folder), seed = pers.Get("seed"), mode = mode });
		}
		return worlds;
	}
}
