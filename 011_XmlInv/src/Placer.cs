using UnityEngine;
using Blocksters.MathLib;

/// <summary>
/// A held tool's block selection: the solid voxel the player looks at (the Looking ray of the
/// input router), within reach. Here only what the summoners read.
/// </summary>
public class Placer : MonoBehaviour
{
	public float reach = 5f;
	public Vector3i selected;

	void Looking(Ray ray)
	{
		foreach (var hit in Blocksters.Terrain.RayTracer.trace(ray.origin, ray.direction)) {
			if ((new Vector3(hit.x + 0.5f, hit.y + 0.5f, hit.z + 0.5f) - ray.origin).sqrMagnitude > reach * reach)
				return;
			if (TerrainLoader.instance.world[hit.x, hit.y, hit.z].IsSolid) {
				selected = new Vector3i(hit.x, hit.y, hit.z);
				return;
			}
		}
	}
}
