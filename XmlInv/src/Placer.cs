using UnityEngine;
using Blocksters.MathLib;
using Blocksters.Terrain;
using Blocksters.Terrain.chunk;

/// <summary>
/// Base of a held block: while the player looks, it marks the free cell in front of the block the
/// camera ray reaches (the preview renderer on this object); on a place input (Placed, or a tap's
/// ClickedBlock) it writes the held block there and takes one from the inventory.
/// </summary>
public class Placer : MonoBehaviour
{
	public static TerrainLoader terrain;

	public float reach = 5f;
	public InventoryCollector collector;
	public GameObject handTool;
	public AudioClip placeSound;

	public bool canPlace;
	public Vector3i selected;
	/// <summary>Face of the selected cell that the ray came in through.</summary>
	public int prevFace;

	protected virtual void Awake()
	{
		if (TerrainLoader.instance != null)
			terrain = TerrainLoader.instance;
		if (renderer != null)
			renderer.enabled = false;
	}

	/// <summary>The hand shows the held block.</summary>
	void OnEnable()
	{
		if (handTool != null)
			handTool.BroadcastMessage("SelectBlock", TakeEquippedBlock(), SendMessageOptions.DontRequireReceiver);
	}

	void Looking(Ray ray)
	{
		HitBlocks(ray.origin, ray.direction);
	}

	void Placed(Ray ray)
	{
		HitBlocks(ray.origin, ray.direction);
		PlaceBlock();
	}

	void ClickedBlock()
	{
		PlaceBlock();
	}

	/// <summary>Selects the cell before the first block the ray hits within reach.</summary>
	protected virtual void HitBlocks(Vector3 pos, Vector3 dir)
	{
		IWorld world = terrain.world;
		canPlace = false;
		foreach (RayTracer.Hit hit in RayTracer.trace(pos, dir)) {
			if ((new Vector3(hit.x + 0.5f, hit.y + 0.5f, hit.z + 0.5f) - pos).sqrMagnitude > reach * reach)
				break;
			if (!RayCanHit(world[hit.x, hit.y, hit.z]))
				continue;
			Vector3i normal = BlockFace.normal[hit.face];
			selected = new Vector3i(hit.x + normal.X, hit.y + normal.Y, hit.z + normal.Z);
			prevFace = hit.prevFace;
			transform.position = new Vector3(selected.X + 0.5f, selected.Y + 0.5f, selected.Z + 0.5f);
			canPlace = true;
			break;
		}
		if (renderer != null)
			renderer.enabled = canPlace;
	}

	/// <summary>Places the held block at the selected cell, unless it would shut the player in; one is used up.</summary>
	protected virtual void PlaceBlock()
	{
		if (!(renderer != null ? renderer.enabled : canPlace) || TakeEquippedBlock().type == BlockTypes.None)
			return;
		GameObject player = GameObject.FindWithTag("Player");
		AABBCharacterController controller = player.GetComponent<AABBCharacterController>();
		Vector3 overlap;
		if (controller != null && TakeEquippedBlock().IsSolid && BoundsExtensions.IntersectVoxel(controller.GetBounds(), selected, out overlap))
			return;
		PlaceBlock(terrain.world, selected, player);
		player.SendMessage("AddjustCurrentExperience", 1, SendMessageOptions.DontRequireReceiver);
		player.SendMessage("PlacedBlock", selected, SendMessageOptions.DontRequireReceiver);
		if (handTool != null)
			handTool.BroadcastMessage("PlaceAnim", SendMessageOptions.DontRequireReceiver);
		if (!NGUITools.mute)
			NGUITools.PlaySound(placeSound);
		collector.Consume();
		canPlace = false;
		if (renderer != null)
			renderer.enabled = false;
	}

	protected virtual void PlaceBlock(IWorld world, Vector3i placePos, GameObject player)
	{
		world[placePos] = TakeEquippedBlock();
	}

	/// <summary>The block of the held item (air when the item is no block); the item stays in the inventory.</summary>
	protected Block TakeEquippedBlock()
	{
		InvGameItem item = collector.equipment.equipped;
		BlockType type = item != null ? BlockTypes.Find(item.name) : null;
		return type != null ? new Block(type, item.data) : new Block(BlockTypes.None);
	}

	/// <summary>Whether the ray stops at the block: anything but the kinds of air.</summary>
	protected bool RayCanHit(Block block)
	{
		BlockType t = block.type;
		return t != BlockTypes.None && t != BlockTypes.Sunlit && t != BlockTypes.UnderworldSunlit;
	}
}

/// <summary>The player's box for collisions with voxels: eRadius is its half size, the position its feet.</summary>
public class AABBCharacterController : MonoBehaviour
{
	public Vector3 eRadius = new Vector3(0.3f, 0.9f, 0.3f);

	public Bounds GetBounds()
	{
		return new Bounds(transform.position + Vector3.up * eRadius.y, eRadius * 2f);
	}
}

public static class BoundsExtensions
{
	/// <summary>True when the box overlaps the voxel's cube; overlap is the size of the shared part.</summary>
	public static bool IntersectVoxel(this Bounds bounds, Vector3i voxel, out Vector3 overlap)
	{
		Vector3 min = Vector3.Max(bounds.min, voxel), max = Vector3.Min(bounds.max, (Vector3)voxel + Vector3.one);
		overlap = max - min;
		return overlap.x > 0f && overlap.y > 0f && overlap.z > 0f;
	}
}
