/*
 * Places the equipped block only onto a cell whose block below is named "Dirt" and which does not
 * already hold "Wheat". If the player's bounds overlap the target cell, placement is allowed only
 * when the player stands on that level. In that case the cells at place.Y + 2, including the
 * neighbouring columns the player leans into, must also be free. On success it writes the block,
 * sends experience and PlacedBlock messages, plays the animation and sound, and consumes the item.
 */
using UnityEngine;

using Blocksters.Terrain.chunk;
using Blocksters.Terrain.renderer;
using Blocksters.MathLib;
public class FarmPlacer : Placer {

	protected override void PlaceBlock(){

		Vector3i place = selected;
		IWorld w = terrain.world;

		GameObject player = GameObject.FindWithTag("Player");
		AABBCharacterController controller = player.GetComponent<AABBCharacterController>();
		Bounds bounds = controller.GetBounds();
		Vector3 pos = player.transform.position;
		Vector3 vec;
		// Checks the cell two above the target, in the columns the player's body reaches into,
		// before allowing placement under the player.
		if(BoundsExtensions.IntersectVoxel(bounds, place, out vec)){
			if(Mathf.FloorToInt(pos.y) == place.Y) {
				int y = place.Y + 2;
				if(w[place.X,y,place.Z].IsSolid){return;}

				// Example: player at place.X + 0.9 with eRadius.x 0.3 gives offset 0.4 and span
				// 0.2. Since 0.4 > 0.2, x = 1 and column X + 1 is checked too.
				Vector2 offset = new Vector2(pos.x - (place.X + 0.5f), pos.z - (place.Z + 0.5f));
				Vector2 span = new Vector2(0.5f - controller.eRadius.x, 0.5f - controller.eRadius.z);

				int x = 0;
				if(offset.x > span.x) {x = 1;} else if (offset.x < -span.x) {x = -1;}
				if(w[place.X+x, y, place.Z].IsSolid){
					return;
				}	

				int z = 0;
				if(offset.y > span.y) {z = 1;} else if (offset.y < -span.y) {z = -1;}
				if(w[place.X, y, place.Z+z].IsSolid){
					return;
				}	

				// The diagonal column is checked as well when the player leans into both x and z.
				if(w[place.X+x, y, place.Z+z].IsSolid){
					return;
				}
			}else{
				return;
			}
		}

		BlockType belowType = w[place.X, place.Y-1, place.Z].type;
		BlockType placeType = w[place.X, place.Y, place.Z].type;
		// Matches on type names, not type objects.
		if(belowType.name == "Dirt" && placeType.name != "Wheat") {
			Block b = TakeEquippedBlock();
			w[place.X, place.Y, place.Z] = b;

			player.SendMessage("AddjustCurrentExperience", 1);
			player.SendMessage("PlacedBlock", place);
			
			if(handTool != null)
				handTool.BroadcastMessage("PlaceAnim", SendMessageOptions.DontRequireReceiver);
			
			if(!NGUITools.mute){
				NGUITools.PlaySound(placeSound);
			}
			collector.Consume();
			
		}
	}
}
