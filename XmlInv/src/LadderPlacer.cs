/*
 * Places the equipped block with a face written into its data by RYBUtil.setFace. HitBlocks picks
 * that face and sets the face field used later by PlaceLadder. Tracing stops at reach, and the
 * first cell RayCanHit accepts decides the face. A side hit (faces 2 to 5) uses the hit face and
 * is refused on a Ladder; a hit on face 0 or 1 uses prevFace. The indicator sits at the placement
 * cell for faces 0 and 1 and at the hit block for side faces.
 */
using UnityEngine;

using Blocksters.Terrain;
using Blocksters.Terrain.chunk;
using Blocksters.Terrain.renderer;
using Blocksters.MathLib;

public class LadderPlacer : Placer
{
	/// <summary>
	/// Written by HitBlocks and read by PlaceLadder, so placement uses the face from the most
	/// recent trace.
	/// </summary>
	private int face;

    protected int selectedFaceRay { get; set; }

    protected override void PlaceBlock(IWorld world, Vector3i placePos, GameObject player) {
		PlaceLadder(world, placePos);
	}
	
	private void PlaceLadder (IWorld world, Vector3i placePos)
	{	
		Block b = TakeEquippedBlock();
		
		byte data = RYBUtil.setFace (b.data, face);
    	b = new Block (b.type, data, b.light);
    	
    	world [placePos.X, placePos.Y, placePos.Z] = b;
	}
	
	protected override void HitBlocks (Vector3 pos, Vector3 dir)
    {
        IWorld world = terrain.world;
        foreach (RayTracer.Hit hit in RayTracer.trace(pos, dir))
        {

            // Squared distance from the ray origin to the hit block's centre, compared without a
            // square root: a reach of 5 allows up to 25.
            double dx = hit.x + 0.5 - pos.x;
            double dy = hit.y + 0.5 - pos.y;
            double dz = hit.z + 0.5 - pos.z;

            double dSqr = dx * dx + dy * dy + dz * dz;

            if (dSqr > reach * reach)
            {
                this.renderer.enabled = false;
                return;
            }

            if (RayCanHit(world[hit.x, hit.y, hit.z]))
            {
				this.prevFace = hit.prevFace;
				
				this.selectedFaceRay = hit.face;
				
				BlockType hitType = world[hit.x, hit.y, hit.z].type;
				
				face = selectedFaceRay;
				
				if (face == 4 || face == 3 || face == 2 || face == 5) {
					
					face = selectedFaceRay;
					
					if (hitType.name == "Ladder") {
						renderer.enabled = false;
						return;
					}
				} else {
					face = prevFace;
				}
				

                Vector3i normal = BlockFace.normal[hit.face];
                Vector3i placePos = new Vector3i(hit.x + normal.X, hit.y + normal.Y, hit.z + normal.Z);

                // If the target has not changed and the indicator is visible, only its position is
                // refreshed.
                if (selected.X == placePos.X && selected.Y == placePos.Y && selected.Z == placePos.Z && this.renderer.enabled)
                {
					if (selectedFaceRay == 0 || selectedFaceRay == 1) {
                		transform.position = new Vector3(selected.X + 0.5f, selected.Y + 0.5f, selected.Z + 0.5f);
                	} else {
                		transform.position = new Vector3(hit.x + 0.5f, hit.y + 0.5f, hit.z + 0.5f);
                	}
                    return;
                }
                selected = placePos;
				if (selectedFaceRay == 0 || selectedFaceRay == 1) {
					transform.position = new Vector3(selected.X + 0.5f, selected.Y + 0.5f, selected.Z + 0.5f);
				} else {
					transform.position = new Vector3(hit.x + 0.5f, hit.y + 0.5f, hit.z + 0.5f);
				}
                this.renderer.enabled = true;
                return;
            }
        }
    }
}
