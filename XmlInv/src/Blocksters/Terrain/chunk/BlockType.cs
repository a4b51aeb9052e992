using System;

namespace Blocksters.Terrain.chunk
{
	/// <summary>A kind of block. There is one instance per kind, so kinds compare by reference.</summary>
	public class BlockType
	{
		public readonly string name;
		public readonly byte id;
		public bool solid = true;
		public bool diggable = true;
		public bool scoopable;
		public bool connectToFence;
		public bool connectToTorch;
		/// <summary>Atlas cell of each face (+X, -X, +Y, -Y, +Z, -Z).</summary>
		public int[] textures = new int[6];
		public int material;
		/// <summary>The kind this one turns into when set on fire (null: it does not burn).</summary>
		public BlockType burning;
		public bool onFire;

		public BlockType(byte id, string name)
		{
			this.id = id;
			this.name = name;
		}

		public bool IsOnFire(byte data)
		{
			return onFire;
		}

		/// <summary>The face's surface; a block's hue is its data byte for painted kinds.</summary>
		public Surface GetSurface(int face, byte data)
		{
			return new Surface(textures[face], data, material);
		}

		/// <summary>The burning variant of the block, or the same block when it cannot burn.</summary>
		public static Block SetFire(Block block)
		{
			if (block.type.burning == null)
				return block;
			return new Block(block.type.burning, block.data, block.light);
		}

		public override string ToString()
		{
			return name;
		}
	}
}
