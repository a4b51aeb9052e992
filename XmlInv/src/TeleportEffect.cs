using System;
using UnityEngine;
using Blocksters.Terrain;

/// <summary>The teleport effect (on the object tagged "Tools"): shown on what a teleporter sends away, and the player's jump to a spawn point.</summary>
public class TeleportEffect : MonoBehaviour
{
	public static event Action OnTeleport;

	public GameObject effectPrefab;

	public void StartEffect(Transform target)
	{
		if (effectPrefab != null)
			Instantiate(effectPrefab, target.position, Quaternion.identity);
	}

	/// <summary>Puts the player on the spawn point (standing on top of its two blocks' cell).</summary>
	public void Activate(SpawnPoint point)
	{
		Transform player = GameObject.FindWithTag("Player").transform;
		StartEffect(player);
		player.position = new Vector3(point.position.X + 0.5f, point.position.Y, point.position.Z + 0.5f);
		if (OnTeleport != null)
			OnTeleport();
	}
}
