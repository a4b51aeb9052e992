/*
 * One voxel as a value type, holding a kind, a data byte and light. Equality and the hash use only
 * the kind and the data, so blocks that differ only in light compare equal.
 */
using System;

namespace Blocksters.Terrain.chunk
{
	/// <summary>One voxel: its kind, a data byte (facing, growth, colour) and its light.</summary>
	[Serializable]
	public struct Block
	{
		private BlockType _type;
		public byte data;
		public BlockLight light;

		public Block(BlockType type) : this(type, 0, BlockLight.DARK) { }

		public Block(BlockType type, byte data) : this(type, data, BlockLight.DARK) { }

		public Block(BlockType type, byte data, BlockLight light)
		{
			_type = type;
			this.data = data;
			this.light = light;
		}

		/// <summary>
		/// An id that no kind has yields Unknown.
		/// </summary>
		public Block(byte id, byte data) : this(BlockTypes.Get(id), data, BlockLight.DARK) { }

		/// <summary>The default block is air (None).</summary>
		public BlockType type { get { return _type ?? BlockTypes.None; } }

		public byte id { get { return type.id; } }

		public bool IsSolid { get { return type.solid; } }

		public static bool operator ==(Block a, Block b) { return a.type == b.type && a.data == b.data; }
		public static bool operator !=(Block a, Block b) { return !(a == b); }
		public override bool Equals(object obj) { return obj is Block && (Block)obj == this; }
		/// <summary>
		/// Id in the high byte, data in the low byte: Sod (id 6) with data 3 gives 6 &lt;&lt; 8 | 3
		/// = 1539.
		/// </summary>
		public override int GetHashCode() { return type.id << 8 | data; }
		public override string ToString() { return type.name + ":" + data; }
	}
}
