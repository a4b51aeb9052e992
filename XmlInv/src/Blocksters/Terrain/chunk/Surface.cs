namespace Blocksters.Terrain.chunk
{
	/// <summary>How one face of a block is drawn: atlas cell, RYB hue and material slot.</summary>
	public struct Surface
	{
		public int Texture;
		public byte Hue;
		public int Material;

		public Surface(int texture, byte hue = 0, int material = 0)
		{
			Texture = texture;
			Hue = hue;
			Material = material;
		}
	}
}
