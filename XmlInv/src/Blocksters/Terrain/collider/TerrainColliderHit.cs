using Blocksters.MathLib;
using Blocksters.Terrain.chunk;

namespace Blocksters.Terrain.collider
{
	/// <summary>Sent with the OnTerrainColliderHit message when a moving item touches a solid voxel.</summary>
	public class TerrainColliderHit
	{
		public Block block;
		public Vector3i voxel;

		public TerrainColliderHit(Block block, Vector3i voxel)
		{
			this.block = block;
			this.voxel = voxel;
		}
	}
}
