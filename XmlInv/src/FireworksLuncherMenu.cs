/*
 * Launches fireworks in an endless loop. After a random wait between minTime and maxTime, it
 * spawns a random rocket prefab up to 15 units left or right of this object, tilted up to 15
 * degrees about z. It then pushes the rocket along its tilted up axis with a random force between
 * minForce and maxForce.
 */
using UnityEngine;
using System.Collections;

public class FireworksLuncherMenu : MonoBehaviour
{

  public GameObject[] rockets;
  public float minForce = 100f;
  public float maxForce = 200f;
  public float minTime = 3f;
  public float maxTime = 5f;
  Rigidbody rigidbody;

  void Start()
  {
    StartCoroutine(Rocket());
  }

  IEnumerator Rocket()
  {
    while (true)
    {
      yield return new WaitForSeconds(Random.Range(minTime, maxTime));
      Quaternion rotation = Quaternion.Euler(0, 0, Random.Range(15F, -15F));
      Vector3 position = new Vector3(transform.position.x + Random.Range(15F, -15F), transform.position.y, transform.position.z);
      GameObject rocket = (GameObject) Instantiate(rockets[Random.Range(0, rockets.Length)], position, rotation);
      rigidbody = rocket.GetComponent<Rigidbody>();
      rigidbody.AddForce(rocket.transform.up * Random.Range(minForce, maxForce));
    }
  }
}
