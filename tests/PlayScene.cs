using System;
using System.IO;
using UnityEngine;

/// <summary>Starts the play scene afresh, as the program loads it, on the world kept in the folder (a new one when null), and closes the quest window that the tutorial opens.</summary>
static class PlayScene
{
	internal static string Load(string world = null)
	{
		world = world ?? Path.Combine(Path.GetTempPath(), "game-tests", "world-" + Guid.NewGuid());
		EngineLoop.Reset();
		TerrainLoader.GlobalPersistence = new WorldPersistence(world);
		EngineLoop.RegisterScene("PlayingMobile", PlayingMobile.Build);
		EngineLoop.LoadScene("PlayingMobile");
		EngineLoop.RunFrame();
		GameObject.Find("QuestsWindow/Close").SendMessage("OnClick");
		return world;
	}
}
