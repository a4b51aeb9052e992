using UnityEngine;
using Blocksters.MathLib;
using Blocksters.Terrain;
using Blocksters.Terrain.chunk;

/// <summary>The voxel a use ray reached: where, what, and through which face.</summary>
public class BlockHit
{
	public Vector3i voxel;
	public Block block;
	public int face;
}

/// <summary>
/// Base of a held item that acts on a press (the input router's Pressed/Releasing messages): it
/// finds the voxel the ray reaches within reach.
/// </summary>
public class Use : MonoBehaviour
{
	public float reach = 5f;
	public LayerMask hitLayers = -1;
	public TerrainLoader terrain;

	public bool pressed;
	public int presses;
	public BlockHit lastHit;

	protected virtual void Awake()
	{
		if (terrain == null)
			terrain = TerrainLoader.instance;
	}

	public virtual void Pressed(Ray ray)
	{
		pressed = true;
		presses++;
		lastHit = HitBlocks(ray.origin, ray.direction);
	}

	public virtual void Releasing()
	{
		pressed = false;
	}

	/// <summary>The first solid voxel along the ray within reach, or null.</summary>
	public BlockHit HitBlocks(Vector3 pos, Vector3 dir)
	{
		if (terrain == null)
			terrain = TerrainLoader.instance;
		if (terrain == null || terrain.world == null)
			return null;
		foreach (RayTracer.Hit hit in RayTracer.trace(pos, dir)) {
			Vector3 centre = new Vector3(hit.x + 0.5f, hit.y + 0.5f, hit.z + 0.5f);
			if ((centre - pos).sqrMagnitude > reach * reach)
				return null;
			Block block = terrain.world[hit.x, hit.y, hit.z];
			if (block.IsSolid)
				return new BlockHit { voxel = new Vector3i(hit.x, hit.y, hit.z), block = block, face = hit.face };
		}
		return null;
	}
}
