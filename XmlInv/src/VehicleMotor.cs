using UnityEngine;
using Blocksters.MathLib;
using Blocksters.Terrain.chunk;

/// <summary>
/// Drives a vehicle over the voxel world: throttle along its forward, steering about its up axis,
/// gravity, standing on solid voxels. It moves only while the vehicle is mounted and, for a car,
/// while the car can drive; in water it is swimming.
/// </summary>
public class VehicleMotor : MonoBehaviour
{
	public Vehicle vehicle;
	public CharacterMotor.CharacterMotorSwimming swimming = new CharacterMotor.CharacterMotorSwimming();
	public float speed = 6f;
	public float turnSpeed = 90f;
	public float gravity = 20f;
	/// <summary>Set by the vehicle from the rider's input, -1..1.</summary>
	public float throttle, steer;
	public Vector3 velocity;

	/// <summary>The world velocity.</summary>
	public Vector3 GetDirection()
	{
		return velocity;
	}

	protected virtual bool CanMove()
	{
		Car car = vehicle as Car;
		return vehicle != null && vehicle.mounted && (car == null || car.canDrive);
	}

	/// <summary>Whether the vehicle may stand at the point.</summary>
	protected virtual bool CanEnter(IWorld world, Vector3 pos)
	{
		return !world[Vector3i.Floor(pos + Vector3.up * 0.5f)].IsSolid;
	}

	protected virtual bool InWater(IWorld world, Vector3 pos)
	{
		return world[Vector3i.Floor(pos)].type == BlockTypes.Water;
	}

	/// <summary>Falls under gravity (slowly in water) until it stands on a solid voxel.</summary>
	protected virtual Vector3 Fall(IWorld world, Vector3 pos, float dt)
	{
		return CharacterMotor.Fall(world, pos, ref velocity, gravity * (swimming.swimming ? 0.2f : 1f), dt);
	}

	void FixedUpdate()
	{
		if (TerrainLoader.instance == null)
			return;
		IWorld world = TerrainLoader.instance.world;
		float dt = Time.fixedDeltaTime;
		Vector3 pos = transform.position;
		swimming.swimming = InWater(world, pos);
		Vector3 move = Vector3.zero;
		if (CanMove()) {
			transform.Rotate(0f, steer * turnSpeed * dt, 0f);
			move = transform.forward * throttle * speed;
		}
		Vector3 next = pos + move * dt;
		if (move != Vector3.zero && CanEnter(world, next))
			pos = next;
		else
			move = Vector3.zero;
		velocity = new Vector3(move.x, velocity.y, move.z);
		transform.position = Fall(world, pos, dt);
	}
}

/// <summary>
/// A boat's motor: it floats on the top of the water, and moves only on water while mounted.
/// </summary>
public class BoatMotor : VehicleMotor
{
	public Boat boat;

	protected override bool CanMove()
	{
		return boat != null && boat.mounted && swimming.swimming;
	}

	protected override bool InWater(IWorld world, Vector3 pos)
	{
		return world[Vector3i.Floor(pos + Vector3.down * 0.5f)].type == BlockTypes.Water;
	}

	protected override bool CanEnter(IWorld world, Vector3 pos)
	{
		return InWater(world, pos) && base.CanEnter(world, pos);
	}

	/// <summary>On water it rests on the surface; elsewhere it falls like any vehicle.</summary>
	protected override Vector3 Fall(IWorld world, Vector3 pos, float dt)
	{
		Vector3i cell = Vector3i.Floor(pos);
		if (world[cell].type == BlockTypes.Water || InWater(world, pos)) {
			while (world[cell].type == BlockTypes.Water)
				cell = new Vector3i(cell.X, cell.Y + 1, cell.Z);
			velocity.y = 0f;
			pos.y = cell.Y;
			return pos;
		}
		return base.Fall(world, pos, dt);
	}
}
