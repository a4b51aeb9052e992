/*
 * Registers one shared BlockType per kind, adding each to a list as its static field is
 * initialized, and looks kinds up by id or by name. The static constructor then links the kinds
 * that burn to their burning forms, which BlockType.SetFire follows.
 */
using System.Collections.Generic;

namespace Blocksters.Terrain.chunk
{
	/// <summary>Every kind of block, by id. The kinds are those the scripts and the item list name.</summary>
	public static class BlockTypes
	{
		/// <summary>
		/// Must stay above the kind fields: static initializers run in textual order, so Add would
		/// find this list null if it were declared after them.
		/// </summary>
		private static readonly List<BlockType> all = new List<BlockType>();

		/// <summary>
		/// Air: a default Block reports this kind, and World removes any position set to it. Its
		/// burning form is Fire, so setting air alight yields a Fire block.
		/// </summary>
		public static readonly BlockType None = Add(new BlockType(0, "None") { solid = false, diggable = false });
		public static readonly BlockType Sunlit = Add(new BlockType(1, "Sunlit") { solid = false, diggable = false });
		public static readonly BlockType UnderworldSunlit = Add(new BlockType(2, "UnderworldSunlit") { solid = false, diggable = false });
		public static readonly BlockType Bedrock = Add(new BlockType(3, "Bedrock") { diggable = false, textures = Faces(0) });
		public static readonly BlockType Stone = Add(new BlockType(4, "Stone") { connectToTorch = true, textures = Faces(1) });
		public static readonly BlockType Dirt = Add(new BlockType(5, "Dirt") { scoopable = true, textures = Faces(2) });
		public static readonly BlockType Sod = Add(new BlockType(6, "Sod") { scoopable = true, textures = new[] { 3, 2, 4, 4, 4, 4 } });
		public static readonly BlockType ForgottenGrass = Add(new BlockType(7, "ForgottenGrass") { scoopable = true, textures = new[] { 5, 2, 6, 6, 6, 6 } });
		public static readonly BlockType Sand = Add(new BlockType(8, "Sand") { scoopable = true, textures = Faces(7) });
		public static readonly BlockType Water = Add(new BlockType(9, "Water") { solid = false, diggable = false, textures = Faces(8) });
		/// <summary>
		/// Lava, Fire, BurningWood and BurningPlanks have onFire set, which IsOnFire reports for
		/// any data byte.
		/// </summary>
		public static readonly BlockType Lava = Add(new BlockType(10, "Lava") { solid = false, diggable = false, onFire = true, textures = Faces(9) });
		public static readonly BlockType Wood = Add(new BlockType(11, "Wood") { connectToTorch = true, textures = Faces(10) });
		public static readonly BlockType Planks = Add(new BlockType(12, "Planks") { connectToTorch = true, textures = Faces(11) });
		public static readonly BlockType Cactus = Add(new BlockType(13, "Cactus") { textures = Faces(12) });
		public static readonly BlockType Wheat = Add(new BlockType(14, "Wheat") { solid = false, textures = Faces(13), material = 1 });
		public static readonly BlockType Ladder = Add(new BlockType(15, "Ladder") { solid = false, textures = Faces(14), material = 1 });
		public static readonly BlockType Rails = Add(new BlockType(16, "Rails") { solid = false, textures = Faces(15), material = 1 });
		public static readonly BlockType Generator = Add(new BlockType(17, "Generator") { textures = Faces(16) });
		/// <summary>
		/// Shares the Planks atlas cell (11) with Sign and BurningPlanks, and it also burns into
		/// BurningPlanks.
		/// </summary>
		public static readonly BlockType Fence = Add(new BlockType(18, "Fence") { connectToFence = true, textures = Faces(11), material = 1 });
		public static readonly BlockType Torch = Add(new BlockType(19, "Torch") { solid = false, connectToTorch = true, textures = Faces(17), material = 1 });
		public static readonly BlockType Door = Add(new BlockType(20, "Door") { textures = Faces(18), material = 1 });
		public static readonly BlockType Sign = Add(new BlockType(21, "Sign") { solid = false, textures = Faces(11), material = 1 });
		public static readonly BlockType Teleporter = Add(new BlockType(22, "Teleporter") { textures = Faces(19) });
		public static readonly BlockType Fire = Add(new BlockType(23, "Fire") { solid = false, onFire = true, textures = Faces(20), material = 1 });
		public static readonly BlockType BurningWood = Add(new BlockType(24, "BurningWood") { onFire = true, textures = Faces(10) });
		public static readonly BlockType BurningPlanks = Add(new BlockType(25, "BurningPlanks") { onFire = true, textures = Faces(11) });
		public static readonly BlockType FireworksLuncher = Add(new BlockType(26, "FireworksLuncher") { textures = Faces(21) });
		/// <summary>
		/// Id 255 is also what Get returns for any id that no kind has, e.g. Get(27).
		/// </summary>
		public static readonly BlockType Unknown = Add(new BlockType(255, "Unknown") { diggable = false });

		/// <summary>
		/// The links are made here and not in the initializers, because a kind declared earlier
		/// would see a later field, such as BurningWood, that is still null.
		/// </summary>
		static BlockTypes()
		{
			Wood.burning = BurningWood;
			Planks.burning = BurningPlanks;
			Fence.burning = BurningPlanks;
			None.burning = Fire;
			Wheat.burning = Fire;
		}

		private static BlockType Add(BlockType type)
		{
			all.Add(type);
			return type;
		}

		/// <summary>
		/// Builds a fresh array of six equal cells for each kind, so no two kinds share one array.
		/// </summary>
		private static int[] Faces(int texture)
		{
			return new[] { texture, texture, texture, texture, texture, texture };
		}

		/// <summary>The kind with this id; an id no kind has gives Unknown.</summary>
		public static BlockType Get(byte id)
		{
			// Scans the list in declaration order, and the first kind with a matching id wins.
			foreach (BlockType t in all)
				if (t.id == id)
					return t;
			return Unknown;
		}

		/// <summary>The kind with this name, or null.</summary>
		public static BlockType Find(string name)
		{
			// Needs an exact, case-sensitive match on the kind's name, e.g. "Sod". A name that is
			// not listed, such as "sod", gives null rather than Unknown.
			foreach (BlockType t in all)
				if (t.name == name)
					return t;
			return null;
		}
	}
}
