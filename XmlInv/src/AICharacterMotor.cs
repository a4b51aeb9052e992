using UnityEngine;
using Blocksters.MathLib;
using Blocksters.Terrain.chunk;

/// <summary>A creature's motor: whether it swims, read each physics step from the voxel it is in.</summary>
public class AICharacterMotor : MonoBehaviour
{
	public CharacterMotor.CharacterMotorSwimming swimming = new CharacterMotor.CharacterMotorSwimming();

	void FixedUpdate()
	{
		if (TerrainLoader.instance != null)
			swimming.swimming = TerrainLoader.instance.world[Vector3i.Floor(transform.position)].type == BlockTypes.Water;
	}
}

/// <summary>A creature's level: how much its strength is scaled.</summary>
public class MobLvl : MonoBehaviour
{
	public float lvlStrModifier = 1f;
}
