namespace Blocksters.Terrain.chunk
{
	/// <summary>Kinds of creature, by id (255 is kept for "any"). Names are those the quest and achievement XML use.</summary>
	public enum MOBTypes : byte
	{
		Zombie,
		Skeleton,
		Spider,
		Creeper,
		Slime,
		Wolf,
		Bear,
		Pig,
		Cow,
		Sheep,
		Chicken,
		Fish,
		Shark,
		Dragon,
		Golem,
		Pirate
	}
}
