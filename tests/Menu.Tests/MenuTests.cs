/*
 * Plays the Menu scene as a user would, through Commands text lines such as click, type, frames,
 * seconds and screen, and checks world creation, proposed names, error messages and the settings
 * reset. Each test gets its own persistent data folder. Start acts as a new launch by resetting
 * the engine, reloading PlayerPrefs and dropping the global world before loading Menu, and
 * CreatesAWorldAndPlaysIt calls it again mid-test to check that the world was kept.
 */
using System;
using System.IO;
using System.Linq;
using Host;
using UnityEngine;
using Xunit;

public class MenuTests : IDisposable
{
	/// <summary>
	/// A unique folder per test instance, deleted in Dispose.
	/// </summary>
	readonly string data = Path.Combine(Path.GetTempPath(), "menu-tests-" + Guid.NewGuid().ToString("N"));

	public MenuTests()
	{
		Application.persistentDataPath = data;
		Program.RegisterScenes();
		Start();
	}

	public void Dispose()
	{
		EngineLoop.Reset();
		Directory.Delete(data, true);
	}

	// A new run of the program: nothing kept in memory.
	static void Start()
	{
		EngineLoop.Reset();
		PlayerPrefs.Reload();
		TerrainLoader.GlobalPersistence = null;
		EngineLoop.LoadScene("Menu");
		Run("frames 1");
	}

	/// <summary>
	/// Runs each line in order into one writer and returns all it printed; "screen" prints the UI
	/// as "[path] text" lines.
	/// </summary>
	static string Run(params string[] lines)
	{
		var output = new StringWriter();
		foreach (var line in lines)
			Commands.Run(line, output);
		return output.ToString();
	}

	[Fact]
	public void CreatesAWorldAndPlaysIt()
	{
		Run("click UI/Title/Main/Play", "click UI/Profiles/New",
			"type UI/NewWorld/Name Hills", "type UI/NewWorld/Seed 42", "click UI/NewWorld/Mode/Creative",
			"click UI/NewWorld/Create", "seconds 1");
		Assert.Contains("[UI/Profiles/List/Hills] Hills", Run("screen"));

		Run("click UI/Profiles/Play", "seconds 5");
		Assert.Equal("PlayingMobile", EngineLoop.CurrentScene);
		Assert.Equal("Hills", TerrainLoader.GlobalPersistence.name);
		// The name and mode typed in the form reach the play scene; after a restart, choosing
		// Hills loads its saved seed.
		Assert.Equal(Blocksters.Terrain.chunk.WorldMode.Creative, TerrainLoader.Mode);

		Start();
		Run("click UI/Title/Main/Play", "click UI/Profiles/List/Hills");
		Assert.Equal("42", TerrainLoader.GlobalPersistence.Get("seed"));
	}

	[Fact]
	public void ProposesAFreeNameAndShowsWhyAWorldCantBeCreated()
	{
		Run("click UI/Title/Main/Play", "click UI/Profiles/New");
		// Proposed names count up from My World 1 past taken ones; typing a taken name shows an
		// error, and dismissing it leaves just the one world.
		Assert.Contains("[UI/NewWorld/Name] My World 1", Run("screen"));
		Run("click UI/NewWorld/Create", "click UI/Profiles/New");
		Assert.Contains("[UI/NewWorld/Name] My World 2", Run("screen"));

		Run("type UI/NewWorld/Name My World 1", "click UI/NewWorld/Create");
		Assert.Contains("[UI/Error/Message] A world named \"My World 1\" already exists.", Run("screen"));
		Run("click UI/Error/Ok");
		Assert.DoesNotContain("UI/Error", Run("screen"));
		Assert.Single(new WorldManager().List());
	}

	[Fact]
	public void ResetDeletesThePrefsOnlyOnYes()
	{
		PlayerPrefs.SetInt("Premium", 1);
		// Answering No keeps the prefs and stays on the settings screen; Yes deletes them, checked
		// after reloading from storage.
		Run("click UI/Title/Main/Settings", "click UI/Settings/Reset", "click UI/Question/No");
		Assert.True(PlayerPrefs.HasKey("Premium"));
		Assert.Contains("[UI/Settings/Reset/Label]", Run("screen"));

		Run("click UI/Settings/Reset", "click UI/Question/Yes");
		PlayerPrefs.Reload();
		Assert.False(PlayerPrefs.HasKey("Premium"));
	}
}
