using System.IO;
using UnityEngine;
using Blocksters.MathLib;
using Blocksters.Terrain.chunk;

/// <summary>
/// Loads the world of the persistence the menu chose (a small flat world when it is new) and
/// saves it when the scene ends. Sits on the object tagged "Terrain".
/// </summary>
public partial class TerrainLoader : MonoBehaviour
{
	public static TerrainLoader instance;

	public IWorld world;
	public int flatHalfSize = 16;
	public int flatHeight = 4;

	void Awake()
	{
		instance = this;
		if (GlobalPersistence == null)
			GlobalPersistence = new WorldPersistence(Path.Combine(Application.persistentDataPath, "Worlds", "Default"));
		var w = new World(GlobalPersistence);
		if (!w.Load())
			w.GenerateFlat(flatHalfSize, flatHeight);
		world = w;
	}

	void OnDestroy()
	{
		Save();
		if (instance == this)
			instance = null;
	}

	public void Save()
	{
		var w = world as World;
		if (w != null)
			w.Save();
	}

	/// <summary>True when a solid voxel lies on the segment between the two points.</summary>
	public bool RayCastForSolid(Vector3 from, Vector3 to)
	{
		Vector3 dir = to - from;
		float length = dir.magnitude;
		if (length <= 0f)
			return world[Vector3i.Floor(from)].IsSolid;
		dir /= length;
		foreach (var hit in Blocksters.Terrain.RayTracer.trace(from, dir)) {
			Vector3 centre = new Vector3(hit.x + 0.5f, hit.y + 0.5f, hit.z + 0.5f);
			if ((centre - from).magnitude > length + 1f)
				return false;
			if (world[hit.x, hit.y, hit.z].IsSolid)
				return true;
		}
		return false;
	}
}
