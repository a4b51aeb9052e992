using UnityEngine;
using Blocksters.MathLib;

/// <summary>
/// Walks the player over the voxel world: the move direction set by the controls, gravity, and
/// standing on solid voxels; swimming while in water.
/// </summary>
public class CharacterMotor : MonoBehaviour
{
	[System.Serializable]
	public class CharacterMotorSwimming
	{
		public bool swimming;
	}

	public CharacterMotorSwimming swimming = new CharacterMotorSwimming();
	public Vector3 inputMoveDirection;
	public float speed = 4f;
	public float gravity = 20f;
	public bool grounded;
	public Vector3 velocity;

	void FixedUpdate()
	{
		if (TerrainLoader.instance == null)
			return;
		var world = TerrainLoader.instance.world;
		float dt = Time.fixedDeltaTime;
		Vector3 pos = transform.position;
		swimming.swimming = world[Vector3i.Floor(pos)].type == Blocksters.Terrain.chunk.BlockTypes.Water;
		Vector3 move = inputMoveDirection * speed * dt;
		if (!world[Vector3i.Floor(pos + move + Vector3.up * 0.5f)].IsSolid)
			pos += move;
		grounded = world[Vector3i.Floor(pos + Vector3.down * 0.05f)].IsSolid;
		transform.position = Fall(world, pos, ref velocity, gravity * (swimming.swimming ? 0.2f : 1f), dt);
	}

	/// <summary>One step of falling (gravity given) until standing on a solid voxel; the new position.</summary>
	public static Vector3 Fall(Blocksters.Terrain.chunk.IWorld world, Vector3 pos, ref Vector3 velocity, float gravity, float dt)
	{
		if (world[Vector3i.Floor(pos + Vector3.down * 0.05f)].IsSolid)
			velocity.y = Mathf.Max(0f, velocity.y);
		else
			velocity.y -= gravity * dt;
		Vector3 next = pos + Vector3.up * velocity.y * dt;
		if (world[Vector3i.Floor(next)].IsSolid) {
			next.y = Mathf.Floor(next.y) + 1f;
			velocity.y = 0f;
		}
		return next;
	}
}
