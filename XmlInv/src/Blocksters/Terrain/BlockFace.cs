using Blocksters.MathLib;

namespace Blocksters.Terrain
{
	/// <summary>The six faces of a voxel: 0 top, 1 bottom, then the sides +Z, -Z, +X, -X.</summary>
	public static class BlockFace
	{
		public const int Top = 0, Bottom = 1, North = 2, South = 3, East = 4, West = 5;

		public static readonly Vector3i[] normal = {
			new Vector3i(0, 1, 0), new Vector3i(0, -1, 0),
			new Vector3i(0, 0, 1), new Vector3i(0, 0, -1),
			new Vector3i(1, 0, 0), new Vector3i(-1, 0, 0)
		};
	}
}
