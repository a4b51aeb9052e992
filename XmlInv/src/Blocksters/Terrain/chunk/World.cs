using System;
using System.Collections.Generic;
using System.IO;
using Blocksters.MathLib;
using Blocksters.Terrain;

namespace Blocksters.Terrain.chunk
{
	/// <summary>
	/// The voxel store: blocks other than air by position, spawn points, and the persistence they
	/// are saved to. Meshing and drawing are the renderer's and are not here.
	/// </summary>
	public class World : IWorld
	{
		private readonly Dictionary<Vector3i, Block> blocks = new Dictionary<Vector3i, Block>();
		private List<SpawnPoint> spawnPoints = new List<SpawnPoint>();
		private readonly WorldPersistence _persistence;

		public World(WorldPersistence persistence)
		{
			_persistence = persistence;
		}

		public WorldPersistence persistence { get { return _persistence; } }

		public int Count { get { return blocks.Count; } }

		/// <summary>Where the blocks other than air are.</summary>
		public IEnumerable<Vector3i> Positions { get { return blocks.Keys; } }

		public Block this[int x, int y, int z]
		{
			get { return this[new Vector3i(x, y, z)]; }
			set { this[new Vector3i(x, y, z)] = value; }
		}

		public Block this[Vector3i pos]
		{
			get {
				Block b;
				return blocks.TryGetValue(pos, out b) ? b : new Block(BlockTypes.None);
			}
			set {
				if (value.type == BlockTypes.None)
					blocks.Remove(pos);
				else
					blocks[pos] = value;
			}
		}

		public List<SpawnPoint> GetSpawnPoints()
		{
			return spawnPoints;
		}

		public void AddSpawnPoint(SpawnPoint point)
		{
			spawnPoints.Add(point);
		}

		/// <summary>A flat square of the given half size: bedrock, dirt, and sod on top at y = height - 1.</summary>
		public void GenerateFlat(int halfSize, int height)
		{
			for (int x = -halfSize; x < halfSize; x++)
				for (int z = -halfSize; z < halfSize; z++) {
					this[x, 0, z] = new Block(BlockTypes.Bedrock);
					for (int y = 1; y < height - 1; y++)
						this[x, y, z] = new Block(BlockTypes.Dirt);
					this[x, height - 1, z] = new Block(BlockTypes.Sod);
				}
			spawnPoints.Add(new SpawnPoint(new Vector3i(0, height, 0), "Spawn"));
		}

		/// <summary>Reads the saved blocks and spawn points; false when the world was never saved.</summary>
		public bool Load()
		{
			var saved = _persistence.GetData("blocks") as string;
			if (saved == null)
				return false;
			blocks.Clear();
			using (var r = new BinaryReader(new MemoryStream(Convert.FromBase64String(saved)))) {
				int count = r.ReadInt32();
				for (int i = 0; i < count; i++) {
					var pos = new Vector3i(r.ReadInt32(), r.ReadInt32(), r.ReadInt32());
					byte id = r.ReadByte(), d = r.ReadByte();
					var light = new BlockLight(r.ReadByte(), r.ReadByte(), r.ReadByte());
					blocks[pos] = new Block(BlockTypes.Get(id), d, light);
				}
			}
			var points = _persistence.GetData("spawnpoints") as List<SpawnPoint>;
			if (points != null)
				spawnPoints = points;
			return true;
		}

		/// <summary>Writes the blocks (packed, as one data entry) and the spawn points to the persistence.</summary>
		public void Save()
		{
			var stream = new MemoryStream();
			using (var w = new BinaryWriter(stream)) {
				w.Write(blocks.Count);
				foreach (var kv in blocks) {
					w.Write(kv.Key.X); w.Write(kv.Key.Y); w.Write(kv.Key.Z);
					w.Write(kv.Value.id); w.Write(kv.Value.data);
					w.Write(kv.Value.light.R); w.Write(kv.Value.light.G); w.Write(kv.Value.light.B);
				}
			}
			_persistence.SetData("blocks", Convert.ToBase64String(stream.ToArray()));
			_persistence.SetData("spawnpoints", spawnPoints);
		}
	}
}
