/*
 * Rebuilds the visible rail model from the twelve world cells around this block's floored
 * position. The cells are the four sides at the same level, one level up and one level down. Awake
 * caches the world, and Start reads those cells and walks a long priority chain of name checks to
 * pick one prefab and yaw. PlaceRails then instantiates that prefab as a child and records it in
 * currentRail. Refresh repeats this later: after a delay, Reload destroys currentRail and calls
 * Start again. RailsType may point currentRail at a replacement model, so the next Reload destroys
 * that model instead.
 */
using System.Collections;
using Blocksters.Terrain;
using Blocksters.Terrain.chunk;
using UnityEngine;

/// <summary>
/// Picks a rail model from the rails and generators in the twelve neighbour cells around this
/// block.
/// </summary>
public class Rails : MonoBehaviour
{
	/// <summary>
	/// Fallback model: used for a straight run and when no neighbour matches; it and the five
	/// fields below are the candidate prefabs passed to PlaceRails.
	/// </summary>
	public GameObject railsDefault;
	public GameObject rails90;
	public GameObject railsX;
	public GameObject railsUp;
	public GameObject railsT;
	/// <summary>
	/// Only this prefab is sent a message after placement, naming which side holds a generator.
	/// </summary>
	public GameObject railsSpeedUp;

	/// <summary>
	/// Filled in Awake and read by Start; the indexer gives the cell at integer coordinates, whose
	/// type is compared by name.
	/// </summary>
	IWorld world;
	/// <summary>
	/// Internal so RailsType can replace it after swapping a T model; Reload destroys whatever it
	/// references.
	/// </summary>
	internal GameObject currentRail;

	public void Refresh()
	{
		// Each call starts its own coroutine, so two quick calls give two delayed rebuilds; the
		// second destroys the model the first placed, leaving one.
		StartCoroutine(Reload());
	}

	/// <summary>
	/// Waits a second so neighbouring block changes have landed before the model is rebuilt.
	/// </summary>
	IEnumerator Reload()
	{
		// WaitForSeconds uses scaled time, so the rebuild stalls while Time.timeScale is zero.
		yield return new WaitForSeconds(1);
		// The old model is removed first, so a refresh never leaves two models stacked.
		if (currentRail != null) Destroy(currentRail);
		// Start is called here as a plain method, so the neighbours are sampled afresh.
		Start();
	}

	/// <summary>
	/// Matches by block name, so renaming the block type breaks every shape choice.
	/// </summary>
	bool Search(BlockType block)
	{
		// The comparison is exact and case-sensitive, and generator blocks never count as rails.
		if (block.name == "Rails")
		{
			return true;
		}
		return false;
	}

	bool SearchGenerator(BlockType block)
	{
		// Consulted only after every rail shape has failed to match.
		if (block.name == "Generator")
		{
			return true;
		}
		return false;
	}

	/// <summary>
	/// The model is lowered by half a block and parented here, so Reload can find and destroy it.
	/// </summary>
	void PlaceRails(GameObject rails, Quaternion rotation, string message)
	{
		Vector3 pos = transform.position;
		// A block stored at y 10 gets its model at y 9.5 in world space.
		pos = pos + new Vector3(0, -0.5f, 0);
		currentRail = Instantiate(rails, pos, rotation) as GameObject;
		// As a child, the model is destroyed along with this object.
		currentRail.transform.parent = transform;
		//Send message to in rail
		if(message != null)
		currentRail.SendMessage(message, SendMessageOptions.DontRequireReceiver);
	}

	void Awake()
	{
		// Start depends on this cached reference; Unity runs Awake before Start on the same
		// object.
		world = MasterDatabase.instance.terrain.world;
	}

	void Start()
	{
		// Flooring turns the position into a cell index: x -0.5 becomes -1, not 0.
		int aX = Mathf.FloorToInt(transform.position.x);
		int aY = Mathf.FloorToInt(transform.position.y);
		int aZ = Mathf.FloorToInt(transform.position.z);

		// Top1 to Top4 are the level neighbours at z-1, z+1, x+1 and x-1; Top5 to Top8 are the
		// same directions one level up; Bottom1 to Bottom4 one level down.
		BlockType blockTop1 = world[aX, aY, aZ - 1].type;
		BlockType blockTop2 = world[aX, aY, aZ + 1].type;
		BlockType blockTop3 = world[aX + 1, aY, aZ].type;
		BlockType blockTop4 = world[aX - 1, aY, aZ].type;

		BlockType blockTop5 = world[aX, aY + 1, aZ - 1].type;
		BlockType blockTop6 = world[aX, aY + 1, aZ + 1].type;
		BlockType blockTop7 = world[aX + 1, aY + 1, aZ].type;
		BlockType blockTop8 = world[aX - 1, aY + 1, aZ].type;

		BlockType blockBottom1 = world[aX, aY - 1, aZ - 1].type;
		BlockType blockBottom2 = world[aX, aY - 1, aZ + 1].type;
		BlockType blockBottom3 = world[aX + 1, aY - 1, aZ].type;
		BlockType blockBottom4 = world[aX - 1, aY - 1, aZ].type;

		// Branch order is the priority: a rail one level up in any direction makes a slope before
		// any junction is tried.
		if (Search(blockTop5))
		{
			// Each slope direction has its own yaw: z-1 gives 270, x+1 gives 180, z+1 gives 90 and
			// x-1 gives 0. With rails above on several sides, the first in that order wins.
			PlaceRails(railsUp, Quaternion.Euler(0, 270, 0), null);
		}
		else if (Search(blockTop7))
		{
			PlaceRails(railsUp, Quaternion.Euler(0, 180, 0), null);
		}
		else if (Search(blockTop6))
		{
			PlaceRails(railsUp, Quaternion.Euler(0, 90, 0), null);
		}
		else if (Search(blockTop8))
		{
			PlaceRails(railsUp, Quaternion.Euler(0, 0, 0), null);
		}
		else if (Search(blockTop3) && Search(blockTop4) && Search(blockTop1) && Search(blockTop2))
		{
			// The sixteen cross branches cover every choice of level or lower rail for each of the
			// four sides, and all of them use the same unrotated cross.
			PlaceRails(railsX, Quaternion.Euler(0, 0, 0), null);
		}
		else if (Search(blockBottom3) && Search(blockBottom4) && Search(blockBottom1) && Search(blockBottom2))
		{
			PlaceRails(railsX, Quaternion.Euler(0, 0, 0), null);
		}
		else if (Search(blockBottom3) && Search(blockTop4) && Search(blockTop1) && Search(blockTop2))
		{
			PlaceRails(railsX, Quaternion.Euler(0, 0, 0), null);
		}
		else if (Search(blockTop3) && Search(blockBottom4) && Search(blockTop1) && Search(blockTop2))
		{
			PlaceRails(railsX, Quaternion.Euler(0, 0,0), null);
		}
		else if (Search(blockTop3) && Search(blockTop4) && Search(blockBottom1) && Search(blockTop2))
		{
			PlaceRails(railsX, Quaternion.Euler(0, 0, 0), null);
		}
		else if (Search(blockTop3) && Search(blockTop4) && Search(blockTop1) && Search(blockBottom2))
		{
			PlaceRails(railsX, Quaternion.Euler(0, 0, 0), null);
		}
		else if (Search(blockBottom3) && Search(blockBottom4) && Search(blockTop1) && Search(blockTop2))
		{
			PlaceRails(railsX, Quaternion.Euler(0, 0, 0), null);
		}
		else if (Search(blockTop3) && Search(blockBottom4) && Search(blockBottom1) && Search(blockTop2))
		{
			PlaceRails(railsX, Quaternion.Euler(0, 0, 0), null);
		}
		else if (Search(blockTop3) && Search(blockTop4) && Search(blockBottom1) && Search(blockBottom2))
		{
			PlaceRails(railsX, Quaternion.Euler(0, 0, 0), null);
		}
		else if (Search(blockBottom3) && Search(blockTop4) && Search(blockTop1) && Search(blockBottom2))
		{
			PlaceRails(railsX, Quaternion.Euler(0, 0, 0), null);
		}
		else if (Search(blockBottom3) && Search(blockTop4) && Search(blockBottom1) && Search(blockTop2))
		{
			PlaceRails(railsX, Quaternion.Euler(0, 0, 0), null);
		}
		else if (Search(blockTop3) && Search(blockBottom4) && Search(blockTop1) && Search(blockBottom2))
		{
			PlaceRails(railsX, Quaternion.Euler(0, 0, 0), null);
		}
		else if (Search(blockBottom3) && Search(blockBottom4) && Search(blockBottom1) && Search(blockTop2))
		{
			PlaceRails(railsX, Quaternion.Euler(0, 0, 0), null);
		}
		else if (Search(blockBottom3) && Search(blockBottom4) && Search(blockTop1) && Search(blockBottom2))
		{
			PlaceRails(railsX, Quaternion.Euler(0, 0, 0), null);
		}
		else if (Search(blockBottom3) && Search(blockTop4) && Search(blockBottom1) && Search(blockBottom2))
		{
			PlaceRails(railsX, Quaternion.Euler(0, 0, 0), null);
		}
		else if (Search(blockTop3) && Search(blockBottom4) && Search(blockBottom1) && Search(blockBottom2))
		{
			PlaceRails(railsX, Quaternion.Euler(0, 0, 0), null);
		}
		else if (Search(blockTop3) && Search(blockTop4) && Search(blockTop1) && !Search(blockTop2))
		{
			// A T needs rails on three sides and none at level on the fourth. The open side sets
			// the yaw: z+1 open gives 0, z-1 gives 180, x-1 gives 270 and x+1 gives 90. A lower
			// rail on the open side would already have matched a cross. Later T branches repeat
			// these yaws with some of the three sides met one level lower.
			PlaceRails(railsT, Quaternion.Euler(0, 0, 0), null);
		}
		else if (Search(blockTop3) && Search(blockTop4) && !Search(blockTop1) && Search(blockTop2))
		{
			PlaceRails(railsT, Quaternion.Euler(0, 180, 0), null);
		}
		else if (Search(blockTop3) && !Search(blockTop4) && Search(blockTop1) && Search(blockTop2))
		{
			PlaceRails(railsT, Quaternion.Euler(0, 270, 0), null);
		}
		else if (!Search(blockTop3) && Search(blockTop4) && Search(blockTop1) && Search(blockTop2))
		{
			PlaceRails(railsT, Quaternion.Euler(0, 90, 0), null);
		}
		else if (Search(blockTop3) && Search(blockTop4) && Search(blockBottom1) && !Search(blockTop2))
		{
			PlaceRails(railsT, Quaternion.Euler(0, 0, 0), null);
		}
		else if (Search(blockTop3) && Search(blockBottom4) && Search(blockTop1) && !Search(blockTop2))
		{
			PlaceRails(railsT, Quaternion.Euler(0, 0, 0), null);
		}
		else if (Search(blockBottom3) && Search(blockTop4) && Search(blockTop1) && !Search(blockTop2))
		{
			PlaceRails(railsT, Quaternion.Euler(0, 0, 0), null);
		}
		else if (Search(blockTop3) && Search(blockTop4) && !Search(blockTop1) && Search(blockBottom2))
		{
			PlaceRails(railsT, Quaternion.Euler(0, 180, 0), null);
		}
		else if (Search(blockTop3) && Search(blockBottom4) && !Search(blockTop1) && Search(blockTop2))
		{
			PlaceRails(railsT, Quaternion.Euler(0, 180, 0), null);
		}
		else if (Search(blockBottom3) && Search(blockTop4) && !Search(blockTop1) && Search(blockTop2))
		{
			PlaceRails(railsT, Quaternion.Euler(0, 180, 0), null);
		}
		else if (Search(blockBottom3) && !Search(blockTop4) && Search(blockTop1) && Search(blockTop2))
		{
			PlaceRails(railsT, Quaternion.Euler(0, 270, 0), null);
		}
		else if (Search(blockTop3) && !Search(blockTop4) && Search(blockBottom1) && Search(blockTop2))
		{
			PlaceRails(railsT, Quaternion.Euler(0, 270, 0), null);
		}
		else if (Search(blockTop3) && !Search(blockTop4) && Search(blockTop1) && Search(blockBottom2))
		{
			PlaceRails(railsT, Quaternion.Euler(0, 270, 0), null);
		}
		else if (!Search(blockTop3) && Search(blockBottom4) && Search(blockTop1) && Search(blockTop2))
		{
			PlaceRails(railsT, Quaternion.Euler(0, 90, 0), null);
		}
		else if (!Search(blockTop3) && Search(blockTop4) && Search(blockBottom1) && Search(blockTop2))
		{
			PlaceRails(railsT, Quaternion.Euler(0, 90, 0), null);
		}
		else if (!Search(blockTop3) && Search(blockTop4) && Search(blockTop1) && Search(blockBottom2))
		{
			PlaceRails(railsT, Quaternion.Euler(0, 90, 0), null);
		}
		else if (Search(blockTop3) && Search(blockBottom4) && Search(blockBottom1) && !Search(blockTop2))
		{
			PlaceRails(railsT, Quaternion.Euler(0, 0, 0), null);
		}
		else if (!Search(blockTop3) && Search(blockBottom4) && Search(blockBottom1) && Search(blockTop2))
		{
			PlaceRails(railsT, Quaternion.Euler(0, 90, 0), null);
		}
		else if (Search(blockTop3) && Search(blockBottom4) && !Search(blockTop1) && Search(blockBottom2))
		{
			PlaceRails(railsT, Quaternion.Euler(0, 180, 0), null);
		}
		else if (!Search(blockTop3) && Search(blockBottom4) && Search(blockTop1) && Search(blockBottom2))
		{
			PlaceRails(railsT, Quaternion.Euler(0, 90, 0), null);
		}
		else if (Search(blockBottom3) && !Search(blockTop4) && Search(blockBottom1) && Search(blockTop2))
		{
			PlaceRails(railsT, Quaternion.Euler(0, 270, 0), null);
		}
		else if (Search(blockBottom3) && Search(blockTop4) && Search(blockBottom1) && !Search(blockTop2))
		{
			PlaceRails(railsT, Quaternion.Euler(0, 0, 0), null);
		}
		else if (Search(blockBottom3) && Search(blockTop4) && !Search(blockTop1) && Search(blockBottom2))
		{
			PlaceRails(railsT, Quaternion.Euler(0, 180, 0), null);
		}
		else if (Search(blockBottom3) && !Search(blockTop4) && Search(blockTop1) && Search(blockBottom2))
		{
			PlaceRails(railsT, Quaternion.Euler(0, 270, 0), null);
		}
		else if (Search(blockBottom3) && Search(blockBottom4) && Search(blockBottom1) && !Search(blockTop2))
		{
			PlaceRails(railsT, Quaternion.Euler(0, 0, 0), null);
		}
		else if (Search(blockBottom3) && Search(blockBottom4) && !Search(blockTop1) && Search(blockBottom2))
		{
			PlaceRails(railsT, Quaternion.Euler(0, 180, 0), null);
		}
		else if (Search(blockBottom3) && !Search(blockTop4) && Search(blockBottom1) && Search(blockBottom2))
		{
			PlaceRails(railsT, Quaternion.Euler(0, 270, 0), null);
		}
		else if (!Search(blockTop3) && Search(blockBottom4) && Search(blockBottom1) && Search(blockBottom2))
		{
			PlaceRails(railsT, Quaternion.Euler(0, 90, 0), null);
		}
		else if (Search(blockTop3) && Search(blockTop1) || Search(blockBottom3) && Search(blockTop1) ||(Search(blockTop3) && Search(blockBottom1) || (Search(blockBottom3) && Search(blockBottom1))))
		{
			// Because && binds tighter than ||, each corner test is four pairs joined by OR, with
			// each side at level or one below. Rails on x+1 and z-1 give yaw 180, x+1 and z+1 give
			// 90, x-1 and z-1 give 270, and x-1 and z+1 give 0.
			PlaceRails(rails90, Quaternion.Euler(0, 180, 0), null);
		}
		else if (Search(blockTop3) && Search(blockTop2) || Search(blockBottom3) && Search(blockTop2) || (Search(blockTop3) && Search(blockBottom2) || (Search(blockBottom3) && Search(blockBottom2))))
		{
			PlaceRails(rails90, Quaternion.Euler(0, 90, 0), null);
		}
		else if (Search(blockTop4) && Search(blockTop1) || Search(blockBottom4) && Search(blockTop1) || (Search(blockTop4) && Search(blockBottom1) || (Search(blockBottom4) && Search(blockBottom1))))
		{
			PlaceRails(rails90, Quaternion.Euler(0, 270, 0), null);
		}
		else if (Search(blockTop4) && Search(blockTop2) || Search(blockBottom4) && Search(blockTop2) || (Search(blockTop4) && Search(blockBottom2) || (Search(blockBottom4) && Search(blockBottom2))))
		{
			PlaceRails(rails90, Quaternion.Euler(0, 0, 0), null);
		}
		else if (SearchGenerator(blockTop3) && !SearchGenerator(blockTop4))
		{
			// Generators are checked only at level. The x pair is tested before the z pair, so
			// generators on an x side and a z side give the x orientation at yaw 0. For example, a
			// generator at x+1 alone sends ActiveRight, one at x-1 alone sends ActiveLeft, and
			// both send ActiveBoth.
			PlaceRails(railsSpeedUp, Quaternion.Euler(0, 0, 0), "ActiveRight");
		}
		else if (!SearchGenerator(blockTop3) && SearchGenerator(blockTop4))
		{
			PlaceRails(railsSpeedUp, Quaternion.Euler(0, 0, 0), "ActiveLeft");
		}
		else if (SearchGenerator(blockTop3) && SearchGenerator(blockTop4))
		{
			PlaceRails(railsSpeedUp, Quaternion.Euler(0, 0, 0), "ActiveBoth");
		}
		else if (SearchGenerator(blockTop1) && !SearchGenerator(blockTop2))
		{
			// The z sides use yaw 90 with the same three messages, z-1 standing in for right and
			// z+1 for left.
			PlaceRails(railsSpeedUp, Quaternion.Euler(0, 90, 0), "ActiveRight");
		}
		else if (!SearchGenerator(blockTop1) && SearchGenerator(blockTop2))
		{
			PlaceRails(railsSpeedUp, Quaternion.Euler(0, 90, 0), "ActiveLeft");
		}
		else if (SearchGenerator(blockTop1) && SearchGenerator(blockTop2))
		{
			PlaceRails(railsSpeedUp, Quaternion.Euler(0, 90, 0), "ActiveBoth");
		}
		else if (Search(blockTop1) || Search(blockTop2))
		{
			// A lone level rail on a z side gives yaw 0, and one on an x side gives yaw 90. By
			// this point all four level cells have failed, so the four branches after these act
			// only on the lower cell each names.
			PlaceRails(railsDefault, Quaternion.Euler(0, 0, 0), null);
		}
		else if (Search(blockTop3) || Search(blockTop4))
		{
			PlaceRails(railsDefault, Quaternion.Euler(0, 90, 0), null);
		}
		else if (Search(blockTop1) || Search(blockBottom2))
		{
			PlaceRails(railsDefault, Quaternion.Euler(0, 0, 0), null);
		}
		else if (Search(blockBottom1) || Search(blockTop2))
		{
			PlaceRails(railsDefault, Quaternion.Euler(0, 0, 0), null);
		}
		else if (Search(blockBottom3) || Search(blockTop4))
		{
			PlaceRails(railsDefault, Quaternion.Euler(0, 90, 0), null);
		}
		else if (Search(blockTop3) || Search(blockBottom4))
		{
			PlaceRails(railsDefault, Quaternion.Euler(0, 90, 0), null);
		}
		else
		{
			// With no rail or generator around, the model takes this block's own world rotation
			// instead of a fixed yaw.
			PlaceRails(railsDefault, transform.rotation, null);
		}

	}
}
