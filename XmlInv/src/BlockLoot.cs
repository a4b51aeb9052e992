/*
 * Makes loot from a terrain block: SelectBlock stores the block, finds the inventory item by the
 * block type's name, then sets the count and copies the block's data.
 */
using UnityEngine;
using Blocksters.Terrain.chunk;
using Blocksters.Terrain;

public class BlockLoot:Loot {

	public Block lootBlock;

	public BlockLoot() : base(){
	}
	
	public void SelectBlock(Block block){
		// A block selected without a count becomes loot with a count of one.
		SelectBlock(block, 1);
	}
	
	public void SelectBlock(Block block, int count){
		lootBlock = block;
		item = InvDatabase.FindByName(block.type.name);
		SetCount(count);
		SetData(block.data);
	}
}
