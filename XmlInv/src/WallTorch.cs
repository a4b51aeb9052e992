/*
 * Shows the torch's connector pieces toward neighbouring blocks whose type has connectToTorch set.
 * Awake caches the world before Start reads it. Start checks the six blocks around the floored
 * position. It hides all connectors and then enables each one that faces a qualifying neighbour.
 * Refresh reruns Start after a one-second delay.
 */
using UnityEngine;
using System.Collections;
using Blocksters.Terrain.chunk;

public class WallTorch : MonoBehaviour
{
    public GameObject sideConnectorNorth;
	public GameObject sideConnectorSouth;
	public GameObject sideConnectorWest;
	public GameObject sideConnectorEast;
	public GameObject topConnector;
	public GameObject bottomConnector;

	IWorld world;
	
	public void Refresh()
	{
		StartCoroutine(Reload());
	}

	IEnumerator Reload()
	{
		yield return new WaitForSeconds(1);
		Start();
	}
	
	/// <summary>
	/// The result comes only from the block type's connectToTorch flag.
	/// </summary>
	bool VerifyPlace(BlockType block)
	{
		if (block.connectToTorch)
		{
			return true;
		}
		return false;
	}
	
	void Awake()
	{
		world = MasterDatabase.instance.terrain.world;
	}
	
	void Start ()
	{
		// Flooring maps the torch to its block, so (4.5, 10.2, -1.5) gives (4, 10, -2).
		int aX = Mathf.FloorToInt(transform.position.x);
		int aY = Mathf.FloorToInt(transform.position.y);
		int aZ = Mathf.FloorToInt(transform.position.z);

		// South is z - 1 and north is z + 1; east and west are x + 1 and x - 1.
		BlockType blockSouth = world[aX, aY, aZ - 1].type;
		BlockType blockNorth = world[aX, aY, aZ + 1].type;
		BlockType blockEast = world[aX + 1, aY, aZ].type;
		BlockType blockWest = world[aX - 1, aY, aZ].type;

		BlockType blockTop = world[aX, aY + 1, aZ].type;
		BlockType blockBottom = world[aX, aY - 1, aZ].type;
		
		// Everything is hidden first so a rerun from Refresh clears connectors whose neighbour no
		// longer qualifies.
		topConnector.SetActive(false);
		bottomConnector.SetActive(false);
        sideConnectorSouth.SetActive(false);
		sideConnectorNorth.SetActive(false);
		sideConnectorWest.SetActive(false);
		sideConnectorEast.SetActive(false);
		
		// The south neighbour enables the north connector and the north neighbour enables the
		// south one. East, west, top and bottom each enable the connector of the same name.
		if (VerifyPlace(blockSouth))
		{
			sideConnectorNorth.SetActive(true);
		}
		
		if (VerifyPlace(blockNorth))
		{
			sideConnectorSouth.SetActive(true);
		}

		if (VerifyPlace(blockEast))
		{
			sideConnectorEast.SetActive(true);
		}

		if (VerifyPlace(blockWest))
		{
			sideConnectorWest.SetActive(true);
		}

		if (VerifyPlace(blockTop))
		{
			topConnector.SetActive(true);
		}

		if (VerifyPlace(blockBottom))
		{
			bottomConnector.SetActive(true);
		}
	}
}
