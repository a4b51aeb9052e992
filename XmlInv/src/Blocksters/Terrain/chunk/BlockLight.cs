using System;

namespace Blocksters.Terrain.chunk
{
	/// <summary>Coloured light of a voxel: three channels of 0..15.</summary>
	[Serializable]
	public struct BlockLight
	{
		public byte R;
		public byte G;
		public byte B;

		public static readonly BlockLight DARK = new BlockLight(0, 0, 0);
		public static readonly BlockLight SUN = new BlockLight(15, 15, 15);

		public BlockLight(byte r, byte g, byte b)
		{
			R = r;
			G = g;
			B = b;
		}
	}
}
