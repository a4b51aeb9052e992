/*
 * Places the equipped block with the last trace's prevFace written into its data, using 4 instead
 * when prevFace is 0 or 1.
 */
using UnityEngine;

using Blocksters.Terrain.chunk;
using Blocksters.Terrain.renderer;
using Blocksters.MathLib;

public class OrientedPlacer : Placer {
	
	protected override void PlaceBlock(IWorld world, Vector3i placePos, GameObject player) {
		Block b = TakeEquippedBlock();
		int face = prevFace;
        if (face == 0 || face == 1) {
            face = 4;
        }

		byte data = RYBUtil.setFace (b.data, face);
    	b = new Block (b.type, data, b.light);
    	
    	world [placePos.X, placePos.Y, placePos.Z] = b;
	}
}
