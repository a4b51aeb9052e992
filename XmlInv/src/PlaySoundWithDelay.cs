/*
 * Start runs as a coroutine, waits delay seconds, then plays one random clip from sounds unless
 * audio is muted.
 */
using UnityEngine;
using System.Collections;

public class PlaySoundWithDelay : MonoBehaviour {
    public AudioClip[] sounds;
    public float delay = 1f;
    public IEnumerator Start()
    {
        yield return new WaitForSeconds(delay);
        if (!NGUITools.mute)
        {
            // sounds must hold at least one clip.
            GetComponent<AudioSource>().PlayOneShot(sounds[UnityEngine.Random.Range(0, sounds.Length)]);
        }
	}
}
