using System;
using UnityEngine;
using Blocksters.Terrain.chunk;

/// <summary>
/// The world that the play scene loads: the menu sets GlobalPersistence, and the mode is the one
/// stored with that world.
/// </summary>
public partial class TerrainLoader : MonoBehaviour
{
	public static WorldPersistence GlobalPersistence;

	public static WorldMode Mode
	{
		get
		{
			WorldMode mode;
			if (GlobalPersistence != null && Enum.TryParse(GlobalPersistence.Get("mode"), out mode))
				return mode;
			return WorldMode.Story;
		}
	}
}
