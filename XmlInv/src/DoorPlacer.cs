/*
 * Places a two-block-tall item such as a door. HitBlocks first runs the base placer's targeting.
 * It then cancels placement, and hides the preview renderer, unless the block above the selected
 * one is None, Sunlit or UnderworldSunlit. PlaceBlock takes the equipped block and writes a facing
 * into its data. It stores that block at placePos and a copy with bit 0x8 set one block higher.
 */
using Blocksters.Terrain.chunk;
using UnityEngine;

public class DoorPlacer : Placer
{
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
        int side = prevFace;
        // prevFace values 0 and 1 are both replaced by 4 before being stored; any other value such
        // as 2 is kept as is.
        if (side == 0 || side == 1) side = 4;
        byte data = Blocksters.Terrain.renderer.RYBUtil.setFace(selectedBlock.data, side);
        // The block is rebuilt because its data changed; type and light are carried over.
        selectedBlock = new Block(selectedBlock.type, data, selectedBlock.light);
        // The upper half takes the already-faced data with bit 0x8 added, so data 0x03 becomes
        // 0x0B; no light value is passed here.
        Block otherPart = new Block(selectedBlock.id, (byte)(selectedBlock.data | 0x8));

        world[placePos.X, placePos.Y, placePos.Z] = selectedBlock;
        world[placePos.X, placePos.Y + 1, placePos.Z] = otherPart;
    }
}
