/*
 * Launches three rockets held by a launcher block. Each rocket has its own coroutine that waits a
 * random minTime to maxTime delay, holds while the game is paused, then enables the rocket's
 * ItemMotor and Fireworks components and sets a random upward velocity. A fourth coroutine polls
 * every 0.1 s until all three launch flags are set, then unparents the rockets and clears the
 * launcher's voxel to an empty block.
 */
using UnityEngine;
using System.Collections;
using Blocksters.MathLib;
using Blocksters.Terrain.chunk;

public class FireworksLuncher : MonoBehaviour {
    public float minForce = 100f;
    public float maxForce = 200f;
    public float minTime = 3f;
    public float maxTime = 5f;
    public GameObject rocket1;
    public GameObject rocket2;
    public GameObject rocket3;

    /// <summary>
    /// These flags are set by the rocket coroutines and read by CheckBlocks.
    /// </summary>
    bool firstLaunched;
    bool secondLaunched;
    bool thirdLaunched;

	void Start () {
        StartCoroutine(Rocket1());
        StartCoroutine(Rocket2());
        StartCoroutine(Rocket3());
        StartCoroutine(CheckBlocks());
	}

    IEnumerator Rocket1()
    {
        // Each rocket draws its own delay, so launch order varies.
        yield return new WaitForSeconds(Random.Range(minTime, maxTime));
        // While the game is paused the check repeats each frame, so no launch happens until play
        // resumes.
        while (Inventory.isPaused)
        {
            yield return new WaitForEndOfFrame();
        }
        ItemMotor motor = rocket1.GetComponent<ItemMotor>();
        Fireworks fireworks = rocket1.GetComponent<Fireworks>();
        motor.enabled = true;
        // If the Fireworks component was disabled until now, its Start runs when it is first
        // enabled, which plays the launch sound and starts its explosion timer.
        fireworks.enabled = true;
        // The velocity points along the rocket's local up axis, with a magnitude between minForce
        // and maxForce.
        motor.velocity = rocket1.transform.up * Random.Range(minForce, maxForce);
        firstLaunched = true;
    }

    IEnumerator Rocket2()
    {
        yield return new WaitForSeconds(Random.Range(minTime, maxTime));
        while (Inventory.isPaused)
        {
            yield return new WaitForEndOfFrame();
        }
        ItemMotor motor = rocket2.GetComponent<ItemMotor>();
        Fireworks fireworks = rocket2.GetComponent<Fireworks>();
        motor.enabled = true;
        fireworks.enabled = true;
        motor.velocity = rocket2.transform.up * Random.Range(minForce, maxForce);
        secondLaunched = true;
    }

    IEnumerator Rocket3()
    {
        yield return new WaitForSeconds(Random.Range(minTime, maxTime));
        while (Inventory.isPaused)
        {
            yield return new WaitForEndOfFrame();
        }
        ItemMotor motor = rocket3.GetComponent<ItemMotor>();
        Fireworks fireworks = rocket3.GetComponent<Fireworks>();
        motor.enabled = true;
        fireworks.enabled = true;
        motor.velocity = rocket3.transform.up * Random.Range(minForce, maxForce);
        thirdLaunched = true;
    }

    IEnumerator CheckBlocks()
    {
        while (true)
        {
            yield return new WaitForSeconds(.1f);
            // Once all three are away, the rockets are unparented so they survive the launcher, and
            // the launcher's voxel is set to an empty block, once.
            if(firstLaunched && secondLaunched && thirdLaunched)
            {
                // A rocket launched early may already have exploded and been destroyed, so each
                // reference is checked before unparenting.
                if(rocket1 != null)
                {
                    rocket1.transform.parent = null;
                }
                if(rocket2 != null)
                {
                    rocket2.transform.parent = null;
                }
                if(rocket3 != null)
                {
                    rocket3.transform.parent = null;
                }
                // The voxel is found by flooring the position, e.g. (3.7, 10.2, -0.5) gives (3,
                // 10, -1).
                MasterDatabase.instance.world[Current(transform.position)] = new Block(BlockTypes.None);
                yield break;
            }
        }
    }

    private Vector3i Current(Vector3 pos)
    {
        return Vector3i.Floor(pos);
    }
}
