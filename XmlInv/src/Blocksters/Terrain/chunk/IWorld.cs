using System.Collections.Generic;
using Blocksters.MathLib;
using Blocksters.Terrain;

namespace Blocksters.Terrain.chunk
{
	/// <summary>The voxel world as the scripts see it.</summary>
	public interface IWorld
	{
		Block this[int x, int y, int z] { get; set; }
		Block this[Vector3i pos] { get; set; }
		WorldPersistence persistence { get; }
		List<SpawnPoint> GetSpawnPoints();
		void AddSpawnPoint(SpawnPoint point);
	}
}
