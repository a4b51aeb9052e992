/*
 * Places a two-block teleporter and registers it as a named spawn point. HitBlocks cancels
 * placement and hides the preview unless the block above the selection is None, Sunlit or
 * UnderworldSunlit. PlaceBlock writes the equipped block at placePos and a copy with bit 0x8 set
 * above it. It then adds a spawn point named from the current count, shows its name and reruns the
 * bed locator's Start.
 */
using Blocksters.Terrain.chunk;
using UnityEngine;
using System.Collections.Generic;
using Blocksters.Terrain;
using com.quavarex.i18n;

public class SpawnPointPlacer : Placer
{
	public BedLocator bedLocator;

	protected override void HitBlocks(Vector3 pos, Vector3 dir)
	{
		base.HitBlocks(pos, dir);
		if (canPlace)
		{
			var world = Placer.terrain.world;
			byte b = world[selected.X, selected.Y + 1, selected.Z].id;
			if (b != BlockTypes.None.id && b != BlockTypes.Sunlit.id && b != BlockTypes.UnderworldSunlit.id)
			{
				canPlace = false;
				if (renderer != null) renderer.enabled = false;
				return;
			}
		}
	}

	protected override void PlaceBlock(IWorld world, Blocksters.MathLib.Vector3i placePos, GameObject player)
	{
		Block selectedBlock = TakeEquippedBlock();             //Pick block from the inventory
		// Unlike the door, no facing is written; the upper half only adds bit 0x8 to the block's
		// own data.
		Block otherPart = new Block(selectedBlock.id, (byte)(selectedBlock.data | 0x8));

		world[placePos.X, placePos.Y, placePos.Z] = selectedBlock;
		world[placePos.X, placePos.Y + 1, placePos.Z] = otherPart;

		List<SpawnPoint> spList = world.GetSpawnPoints();
		// The number is the existing count plus one: with 2 spawn points the new one is
		// "Teleporter 3".
		int spNumber = spList.Count + 1;

		// The word comes from T.ItemNames, so it follows the active language.
		string spName = T.ItemNames("Teleporter") + " " + spNumber;

		var spawnPoint = new SpawnPoint(placePos, spName);

		// The point is added to the world before ShowBedName and Start run, so both already see
		// it.
		world.AddSpawnPoint(spawnPoint);
		bedLocator.ShowBedName(spawnPoint);
		bedLocator.Start();
	}
}
