using System.Collections.Generic;
using UnityEngine;

namespace Blocksters.Terrain
{
	/// <summary>
	/// Walks the voxels a ray passes through, nearest first, without end (callers stop at their
	/// reach). Each hit names the face the ray entered through and the face of the step before.
	/// </summary>
	public static class RayTracer
	{
		public struct Hit
		{
			public int x, y, z;
			public int face;
			public int prevFace;
		}

		public static IEnumerable<Hit> trace(Vector3 pos, Vector3 dir)
		{
			int x = Mathf.FloorToInt(pos.x), y = Mathf.FloorToInt(pos.y), z = Mathf.FloorToInt(pos.z);
			int stepX = dir.x > 0 ? 1 : -1, stepY = dir.y > 0 ? 1 : -1, stepZ = dir.z > 0 ? 1 : -1;
			float tDeltaX = dir.x != 0 ? Mathf.Abs(1f / dir.x) : float.PositiveInfinity;
			float tDeltaY = dir.y != 0 ? Mathf.Abs(1f / dir.y) : float.PositiveInfinity;
			float tDeltaZ = dir.z != 0 ? Mathf.Abs(1f / dir.z) : float.PositiveInfinity;
			float tMaxX = dir.x != 0 ? ((stepX > 0 ? x + 1 - pos.x : pos.x - x) * tDeltaX) : float.PositiveInfinity;
			float tMaxY = dir.y != 0 ? ((stepY > 0 ? y + 1 - pos.y : pos.y - y) * tDeltaY) : float.PositiveInfinity;
			float tMaxZ = dir.z != 0 ? ((stepZ > 0 ? z + 1 - pos.z : pos.z - z) * tDeltaZ) : float.PositiveInfinity;
			// Faces are those of the entered voxel, facing back along the ray.
			int faceX = stepX > 0 ? BlockFace.West : BlockFace.East;
			int faceY = stepY > 0 ? BlockFace.Bottom : BlockFace.Top;
			int faceZ = stepZ > 0 ? BlockFace.South : BlockFace.North;
			int face = faceY, prevFace = faceY;
			yield return new Hit { x = x, y = y, z = z, face = face, prevFace = prevFace };
			if (dir == Vector3.zero)
				yield break;
			while (true) {
				prevFace = face;
				if (tMaxX < tMaxY && tMaxX < tMaxZ) {
					x += stepX; tMaxX += tDeltaX; face = faceX;
				} else if (tMaxY < tMaxZ) {
					y += stepY; tMaxY += tDeltaY; face = faceY;
				} else {
					z += stepZ; tMaxZ += tDeltaZ; face = faceZ;
				}
				yield return new Hit { x = x, y = y, z = z, face = face, prevFace = prevFace };
			}
		}
	}
}
