using UnityEngine;

namespace Host.Scenes
{
	/// <summary>
	/// The play scene: the world that the menu chose (TerrainLoader.GlobalPersistence); its objects
	/// come with the play-scene builders.
	/// </summary>
	public static class PlayingMobile
	{
		public static void Build()
		{
			var terrain = new GameObject("Terrain");
			terrain.tag = "Terrain";
			terrain.AddComponent<TerrainLoader>();
			WorldPersistence world = TerrainLoader.GlobalPersistence;
			Debug.Log("Playing world " + (world != null ? world.name : "(none)") + " in mode " + TerrainLoader.Mode);
		}
	}
}
