using UnityEngine;

using Blocksters.Terrain.chunk;
using Blocksters.Terrain.renderer;
using Blocksters.MathLib;

public class Hoe : Digger {
	
	protected override Block GetReplacementBlock(Block block){
		// Example: data 0 becomes 1, 2 becomes 3, and 3 is replaced by None.
		if(block.data < 3){
			return new Block(block.type, (byte)(block.data + 1), BlockLight.DARK);
		}else{
			return new Block(BlockTypes.None);
		}
	}
	
	protected override void DestroyBlock (IWorld world, Vector3i currentBlock, Block block){
		if(block.data>=3){
			inventoryCollector.DropLoot(currentBlock, "Wheat Crop", block.data, 1, true);
		}
		// Runs whether or not loot was dropped.
		UnbreakBlock();
	}
	
	protected override bool ContinueRay (Block block){
		return(!block.type.diggable && !block.type.scoopable);
	}
	
	protected override bool CanDig (Block block){
		return(block.id == BlockTypes.Wheat.id);
	}
}
