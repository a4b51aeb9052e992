using System;
using Blocksters.MathLib;

namespace Blocksters.Terrain
{
	/// <summary>A named place the player can respawn or teleport to.</summary>
	[Serializable]
	public class SpawnPoint
	{
		public Vector3i position;
		public string name;

		public SpawnPoint() { }

		public SpawnPoint(Vector3i position, string name)
		{
			this.position = position;
			this.name = name;
		}
	}
}
