/*
 * Checks once per second whether the CharacterMotor is swimming; the AudioSource is started if so
 * and audio is not muted, and stopped otherwise.
 */
using UnityEngine;
using System.Collections;

public class MobShipSound : MonoBehaviour {
	
	CharacterMotor m;
	AudioSource audio;
	void Start () {
		m = this.GetComponent<CharacterMotor> ();
		audio = this.GetComponent<AudioSource> ();

		StartCoroutine(CustomUpdate());
	}

	IEnumerator CustomUpdate(){
		
		while(true){
			
			YieldInstruction frameEnd = new WaitForSeconds(1f);
			yield return frameEnd;

			if (m.swimming.swimming && !NGUITools.mute) {

				if(!audio.isPlaying)
					audio.Play();
				
			} else {

				if(audio.isPlaying)	
					audio.Stop();
			}
		}
	}
}
