using UnityEngine;
using Blocksters.MathLib;
using Blocksters.Terrain;
using Blocksters.Terrain.chunk;

/// <summary>
/// Base of a digging tool: while the fire input is held (Firing), the block the ray reaches breaks
/// after breakTime; it is replaced (air by default) and drops its loot.
/// </summary>
public class Digger : Use
{
	public InventoryCollector inventoryCollector;
	/// <summary>Seconds of holding that break one block.</summary>
	public float breakTime = 0.5f;

	private float progress;
	private bool breaking;
	private Vector3i target;

	void Firing(Ray ray)
	{
		IWorld world = terrain.world;
		foreach (RayTracer.Hit hit in RayTracer.trace(ray.origin, ray.direction)) {
			if ((new Vector3(hit.x + 0.5f, hit.y + 0.5f, hit.z + 0.5f) - ray.origin).sqrMagnitude > reach * reach)
				break;
			Block block = world[hit.x, hit.y, hit.z];
			if (ContinueRay(block))
				continue;
			if (!CanDig(block))
				break;
			var voxel = new Vector3i(hit.x, hit.y, hit.z);
			if (!breaking || voxel != target) {
				UnbreakBlock();
				breaking = true;
				target = voxel;
			}
			progress += Time.deltaTime;
			if (progress >= breakTime) {
				DestroyBlock(world, voxel, block);
				world[voxel] = GetReplacementBlock(block);
			}
			return;
		}
		UnbreakBlock();
	}

	public override void Releasing()
	{
		base.Releasing();
		UnbreakBlock();
	}

	/// <summary>Forgets the block being broken and its progress.</summary>
	protected void UnbreakBlock()
	{
		breaking = false;
		progress = 0f;
	}

	protected virtual Block GetReplacementBlock(Block block)
	{
		return new Block(BlockTypes.None);
	}

	/// <summary>The broken block drops as loot at its place.</summary>
	protected virtual void DestroyBlock(IWorld world, Vector3i currentBlock, Block block)
	{
		var loot = new GameObject("BlockLoot");
		loot.transform.position = new Vector3(currentBlock.X + 0.5f, currentBlock.Y + 0.5f, currentBlock.Z + 0.5f);
		loot.AddComponent<SphereCollider>().isTrigger = true;
		loot.AddComponent<BlockLoot>().SelectBlock(block);
		UnbreakBlock();
		InvGameItem tool = inventoryCollector != null ? inventoryCollector.equipment.equipped : null;
		MasterDatabase.instance.Broke(block, tool != null ? tool.baseItem : null);
	}

	/// <summary>Whether the ray passes the block: air and the like, which is neither solid nor diggable.</summary>
	protected virtual bool ContinueRay(Block block)
	{
		return !block.IsSolid && !block.type.diggable;
	}

	protected virtual bool CanDig(Block block)
	{
		return block.type.diggable;
	}
}
