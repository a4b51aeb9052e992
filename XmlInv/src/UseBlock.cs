using System;
using UnityEngine;

/// <summary>
/// Knows which blocks a press uses (opens, rides, reads) instead of acting with the held tool.
/// </summary>
public class UseBlock : MonoBehaviour
{
	public static UseBlock instance;

	public string[] usableBlocks = { "Door", "Sign", "Teleporter", "Rails" };

	void Awake()
	{
		instance = this;
	}

	public bool VerifyUsable(BlockHit hit)
	{
		return hit != null && Array.IndexOf(usableBlocks, hit.block.type.name) >= 0;
	}
}
