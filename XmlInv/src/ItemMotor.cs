using UnityEngine;
using Blocksters.MathLib;
using Blocksters.Terrain.chunk;
using Blocksters.Terrain.collider;

/// <summary>
/// Moves a thrown or dropped item through the voxel world under gravity. When it runs into a solid
/// voxel it stops, lies grounded and is sent OnTerrainColliderHit; in water it sinks slowly.
/// </summary>
public class ItemMotor : MonoBehaviour
{
	public Vector3 velocity;
	public float gravity = 20f;
	public bool grounded;
	public bool inWater;
	/// <summary>An item this one is attached to (it then moves with it).</summary>
	public ItemMotor joinedObject;

	void FixedUpdate()
	{
		if (joinedObject != null)
			transform.position = joinedObject.transform.position;
		if (joinedObject != null || TerrainLoader.instance == null)
			return;
		IWorld world = TerrainLoader.instance.world;
		float dt = Time.fixedDeltaTime;
		Vector3 pos = transform.position;
		Block here = world[Vector3i.Floor(pos)];
		inWater = here.type == BlockTypes.Water;
		if (grounded) {
			grounded = world[Vector3i.Floor(pos + Vector3.down * 0.05f)].IsSolid;
			if (grounded)
				return;
		}
		velocity += Vector3.down * gravity * (inWater ? 0.2f : 1f) * dt;
		Vector3 next = pos + velocity * dt;
		Vector3i voxel = Vector3i.Floor(next);
		Block block = world[voxel];
		if (block.IsSolid) {
			grounded = velocity.y < 0f && Vector3i.Floor(pos).Y > voxel.Y;
			velocity = Vector3.zero;
			SendMessage("OnTerrainColliderHit", new TerrainColliderHit(block, voxel), SendMessageOptions.DontRequireReceiver);
			return;
		}
		transform.position = next;
	}
}
