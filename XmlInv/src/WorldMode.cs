namespace Blocksters.Terrain.chunk
{
	/// <summary>
	/// How a world is played; chosen when the world is created and stored with it.
	/// </summary>
	public enum WorldMode
	{
		Story,
		Creative,
		Hardcore,
		PVP
	}
}
