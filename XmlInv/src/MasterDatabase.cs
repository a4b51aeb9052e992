using System;
using UnityEngine;
using Blocksters.Terrain.chunk;

/// <summary>Scene-wide access to the terrain and its world, the kill event creatures raise, and the broken and placed blocks.</summary>
public class MasterDatabase : MonoBehaviour
{
	public static MasterDatabase instance;

	public TerrainLoader terrain;

	/// <summary>A creature of the given MOBTypes id was killed, by the given item (null: no weapon).</summary>
	public event Action<byte, InvBaseItem> OnKilledEvent;

	/// <summary>A block was broken, with the given tool (null: by hand).</summary>
	public event Action<Block, InvBaseItem> OnBrokenEvent;

	/// <summary>A block was placed by the player.</summary>
	public event Action<Block> OnPlacedEvent;

	public IWorld world { get { return terrain.world; } }

	void Awake()
	{
		instance = this;
		if (terrain == null)
			terrain = TerrainLoader.instance;
	}

	public void Killed(byte mob, InvBaseItem weapon)
	{
		if (OnKilledEvent != null)
			OnKilledEvent(mob, weapon);
	}

	public void Broke(Block block, InvBaseItem tool)
	{
		if (OnBrokenEvent != null)
			OnBrokenEvent(block, tool);
	}

	public void Placed(Block block)
	{
		if (OnPlacedEvent != null)
			OnPlacedEvent(block);
	}
}
