/*
 * Once a second this samples the light of the block under the object and turns it into a colour.
 * When every channel lies between MinLight and MaxLight, it fades the audio source in; when the
 * light leaves that window, it fades it out. soundPlaying records which fade was last chosen, so
 * each change starts only one coroutine. The fades are started by name so that the opposite fade
 * can be stopped first.
 */
using UnityEngine;
using System.Collections;

using Blocksters.MathLib;
using Blocksters.Terrain.chunk;

public class FireSoundLight : MonoBehaviour
{
	private IWorld world;

	public bool soundPlaying = false;
	public AudioSource soundsSource;
	public float maxVolume = 0.2f;
	public float fadeSpeed = 0.1f;
	public Color32 MinLight = new Color32(0,0,0,255);	// Darkness
	public Color32 MaxLight = new Color32(255,255,255,255);	// Full brightness

	void Start()
	{
		world = GameObject.FindGameObjectWithTag("Terrain").GetComponent<TerrainLoader>().world;
		soundsSource.volume = 0;
		StartCoroutine (CustomUpdate());
	}
	
	IEnumerator CustomUpdate()
	{
		while(true)
		{
			Vector3i voxel = Vector3i.Floor(transform.position);
			Block block = world[voxel];
			BlockLight bllight = block.light;

			Color32 light = toRGB(bllight);

			// With the default MinLight of 0 and MaxLight of 255, every channel passes, so any
			// light level counts as in range.
			if(InRange(MinLight, MaxLight, light))
			{
				// The mute flag only blocks starting the sound; a sound that is already playing
				// keeps going until the light leaves the range.
				if(!soundPlaying && !NGUITools.mute)
				{
					Debug.Log("Light is in range: " + light);
					// The fade-in is stopped before fading out (and the reverse below) so that two
					// coroutines never change the volume in the same frames.
					StopCoroutine("StopPlayer");
					StartCoroutine("StartPlayer");
					soundPlaying = true;
				}
			}
			else
			{
				if(soundPlaying)
				{
					Debug.Log("Light not in range: "+ light);
                    StopCoroutine("StartPlayer");
					StartCoroutine("StopPlayer");
					soundPlaying = false;
				}
			}
			yield return new WaitForSeconds(1.0f);
		}
	}

	IEnumerator StartPlayer()
	{
		soundsSource.Play();
		// The volume rises by fadeSpeed per second; with 0.1 it reaches the maxVolume of 0.2 in
		// about two seconds.
		while(soundsSource.volume < maxVolume)
		{
			soundsSource.volume += Time.deltaTime * fadeSpeed;
			yield return new WaitForEndOfFrame();
		}
		yield return new WaitForEndOfFrame();
	}

	IEnumerator StopPlayer()
	{
		while(soundsSource.volume > 0.01f)
		{
			soundsSource.volume -= Time.deltaTime * fadeSpeed;
			yield return new WaitForEndOfFrame();
		}
		soundsSource.Stop();
		yield return new WaitForEndOfFrame();
	}

	Color32 toRGB(BlockLight light)
	{
		// Each light channel is scaled by 16; for example, a channel value of 15 becomes 240.
		return new Color32((byte)(light.R * 16), (byte)(light.G * 16), (byte)(light.B * 16), 255);
	}

	// Check whether a value lies between two thresholds
	bool InRange(float min, float max, float value)
	{
		if (min <= max)
			return (min <= value) && (value <= max);
		else 
			return (value <= min) || (value >= max);
	}

	// Check whether a color lies between two thresholds
	public bool InRange(Color32 minLight, Color32 maxLight, Color32 light)
	{
		return InRange(minLight.r, maxLight.r, light.r)
				&& InRange(minLight.g, maxLight.g, light.g)
				&& InRange(minLight.b, maxLight.b, light.b);
	}
}
