/*
 * Builds plank connectors around a fence post. Start reads the four horizontal neighbours of the
 * voxel holding the post. For each neighbour whose type has connectToFence, it probes a 0.3-radius
 * sphere for a collider tagged FencePlank and spawns a planks child only if none is found. That
 * way two adjacent posts do not both spawn the plank between them. Refresh waits a second,
 * destroys the planks this post spawned, waits a frame and runs Start again.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Blocksters.Terrain;
using Blocksters.Terrain.chunk;
using Blocksters.Terrain.renderer;
using Blocksters.MathLib;

public class Fence : MonoBehaviour {

	public GameObject planks;
	
	private TerrainLoader terrain;
	private IWorld world;
	/// <summary>
	/// Only planks spawned by this post are tracked, so Reload never removes a neighbour's plank.
	/// </summary>
	private List<GameObject> spawnedPlanks = new List<GameObject>();
	
	public void Refresh(){
		StartCoroutine(Reload());
	}

	IEnumerator Reload(){
		yield return new WaitForSeconds(1f);
		foreach (GameObject p in spawnedPlanks) { if (p != null) Destroy(p); }
		spawnedPlanks.Clear();
		// Destroy takes effect at the end of the frame, so waiting one frame keeps the overlap
		// probes from finding the planks just removed.
		yield return null;
		Debug.Log ("Refreshing fence");
		Start();
	}
	
	void Start () {
		terrain = MasterDatabase.instance.terrain;
		world = terrain.world;
		
		int posX = Mathf.FloorToInt(transform.position.x);
		int posY = Mathf.FloorToInt(transform.position.y);
		int posZ = Mathf.FloorToInt(transform.position.z);
		
		BlockType wpX = world[posX + 1, posY, posZ].type;
		BlockType wnX = world[posX - 1, posY, posZ].type;
		BlockType wpZ = world[posX, posY, posZ + 1].type;
		BlockType wnZ = world[posX, posY, posZ - 1].type;
		
		if (wpX.connectToFence)
		{
			bool hasPlank = true;
			
			// Probes at +0.4 on x and spawns at +0.9; the -x side below uses -0.5 and -0.1.
			Vector3 posTest1 = new Vector3(transform.position.x + 0.4f,transform.position.y,transform.position.z);
			Collider[] hitColliders1 = Physics.OverlapSphere(posTest1, .3f);
			foreach (Collider hit in hitColliders1)
			{
				if (hit.CompareTag("FencePlank"))
				{
					hasPlank=false;
				}
			}
			if (hasPlank)
			{
				Vector3 pos = new Vector3(transform.position.x + 0.9f,transform.position.y,transform.position.z);
				
				GameObject copy = Instantiate(planks, pos, new Quaternion(0,0,0,0)) as GameObject;
				copy.transform.parent = transform;
				spawnedPlanks.Add(copy);
			}
		}
		if (wnX.connectToFence)
		{
			bool hasPlank = true;
			
			Vector3 posTest1 = new Vector3(transform.position.x - 0.5f,transform.position.y,transform.position.z);
			Collider[] hitColliders1 = Physics.OverlapSphere(posTest1, .3f);
			foreach (Collider hit in hitColliders1)
			{
				if (hit.CompareTag("FencePlank"))
				{
					hasPlank=false;
				}
			}
			if (hasPlank)
			{
				Vector3 pos = new Vector3(transform.position.x - 0.1f,transform.position.y,transform.position.z);
				
				GameObject copy = Instantiate(planks, pos, new Quaternion(0,0,0,0)) as GameObject;
				copy.transform.parent = transform;
				spawnedPlanks.Add(copy);
			}
		}
		
		if (wpZ.connectToFence)
		{
			bool hasPlank = true;
			
			Vector3 posTest1 = new Vector3(transform.position.x,transform.position.y,transform.position.z+.4f);
			Collider[] hitColliders1 = Physics.OverlapSphere(posTest1, .3f);
			foreach (Collider hit in hitColliders1)
			{
				if (hit.CompareTag("FencePlank"))
				{
					hasPlank=false;
				}
			}
			if (hasPlank)
			{
				Vector3 pos = new Vector3(transform.position.x,transform.position.y,transform.position.z+.9f);
				// Planks along z are rotated 270 degrees about y; the x planks keep their prefab
				// orientation.
				Quaternion rot = Quaternion.Euler(0,270,0);
				
				GameObject copy = Instantiate(planks, pos, rot) as GameObject;
				copy.transform.parent = transform;
				spawnedPlanks.Add(copy);
			}
		}
		
		if (wnZ.connectToFence)
		{
			bool hasPlank = true;
			
			Vector3 posTest1 = new Vector3(transform.position.x,transform.position.y,transform.position.z-.5f);
			Collider[] hitColliders1 = Physics.OverlapSphere(posTest1, .3f);
			foreach (Collider hit in hitColliders1)
			{
				if (hit.CompareTag("FencePlank"))
				{
					hasPlank=false;
				}
			}
			if (hasPlank)
			{
				Vector3 pos = new Vector3(transform.position.x,transform.position.y,transform.position.z-.1f);
				Quaternion rot = Quaternion.Euler(0,270,0);
				
				GameObject copy = Instantiate(planks, pos, rot) as GameObject;
				copy.transform.parent = transform;
				spawnedPlanks.Add(copy);
			}
		}
	}
}
