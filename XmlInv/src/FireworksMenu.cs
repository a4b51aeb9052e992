/*
 * Drives one firework rocket, playing a random launch sound unless NGUI audio is muted and turning
 * its model along its velocity each frame. After a random delay it spawns a random hit effect at
 * its position with an explosion sound, then destroys itself at the end of that frame.
 */
using UnityEngine;
using System.Collections;

public class FireworksMenu : MonoBehaviour
{
  public GameObject[] hitEffects;
  public AudioClip[] startSounds;
  public AudioClip[] explotionSounds;
  public float minExplotionDelay = 2.0F;
  public float maxExplotionDelay = 3.0F;

  private AudioSource audioSource;
  private Rigidbody rigidbody;

  protected virtual void Start()
  {
    audioSource = GetComponent<AudioSource>();
    rigidbody = gameObject.GetComponent<Rigidbody>();
    if (!NGUITools.mute)
      audioSource.PlayOneShot(startSounds[Random.Range(0, startSounds.Length)]);
    StartCoroutine(Tick());
  }

  IEnumerator Tick()
  {
    yield return new WaitForSeconds(Random.Range(minExplotionDelay, maxExplotionDelay));
    StartHit(gameObject, transform);
    DestroySelf();
  }

  void Update()
  {
    Quaternion q = Quaternion.LookRotation(rigidbody.velocity);
    Vector3 a = q.eulerAngles;

    // The rotation faces the velocity with a fixed extra 90 degrees on x, so the model's
    // orientation follows the flight path with that offset.
    a.x += 90;
    transform.localRotation = Quaternion.Euler(a);
  }

  public void DestroySelf()
  {
    StartCoroutine(DestroySelfT());
  }

  IEnumerator DestroySelfT()
  {
    yield return new WaitForEndOfFrame();
    Destroy(gameObject);
  }

  protected virtual void StartHit(GameObject target, Transform location)
  {
    GameObject hitEffect = (GameObject) Instantiate(hitEffects[Random.Range(0, hitEffects.Length)], gameObject.transform.position, gameObject.transform.rotation);
    if (!NGUITools.mute)
    {
      // Each effect gets its own AudioSource with linear rolloff, so the explosion sound plays
      // from where the rocket burst.
      AudioSource audioSource = hitEffect.AddComponent<AudioSource>();
      audioSource.rolloffMode = AudioRolloffMode.Linear;
      audioSource.PlayOneShot(explotionSounds[Random.Range(0, explotionSounds.Length)]);
    }
  }
}
