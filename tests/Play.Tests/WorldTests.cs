/*
 * Saves a flat generated world with an edited block, a cleared block at a negative coordinate and
 * a named spawn point, reloads it from the same folder and compares; also checks the blocks a
 * downward ray enters.
 */
using System.IO;
using Blocksters.MathLib;
using Blocksters.Terrain;
using Blocksters.Terrain.chunk;
using Xunit;

public class WorldTests
{
	[Fact]
	public void BlocksAndSpawnPointsSurviveSaveAndLoad()
	{
		string dir = Path.Combine(Path.GetTempPath(), "playtests-world-" + System.Guid.NewGuid());
		var world = new World(new WorldPersistence(dir));
		// Load returns false for a folder with no saved world.
		Assert.False(world.Load());
		world.GenerateFlat(2, 3);
		world[1, 5, 1] = new Block(BlockTypes.Rails, 6);
		world[new Vector3i(-1, 2, -1)] = new Block(BlockTypes.None);
		world.AddSpawnPoint(new SpawnPoint(new Vector3i(1, 6, 1), "Teleporter 1"));
		world.Save();

		var loaded = new World(new WorldPersistence(dir));
		Assert.True(loaded.Load());
		Assert.Equal(BlockTypes.Rails, loaded[1, 5, 1].type);
		Assert.Equal(6, loaded[new Vector3i(1, 5, 1)].data);
		Assert.Equal(BlockTypes.Sod, loaded[0, 2, 0].type);
		Assert.False(loaded[-1, 2, -1].IsSolid);
		Assert.Equal(world.Count, loaded.Count);
		// The added spawn point is at index 1, after one already present.
		Assert.Equal("Teleporter 1", loaded.GetSpawnPoints()[1].name);
		Directory.Delete(dir, true);
	}

	[Fact]
	public void RayTracerEntersTheFaceFacingTheRay()
	{
		var e = RayTracer.trace(new UnityEngine.Vector3(0.5f, 3.5f, 0.5f), new UnityEngine.Vector3(0, -1, 0)).GetEnumerator();
		// The second step of a ray pointing down from y 3.5 is block y 2, entered through its top
		// face.
		e.MoveNext();
		e.MoveNext();
		Assert.Equal(2, e.Current.y);
		Assert.Equal(BlockFace.Top, e.Current.face);
	}
}
