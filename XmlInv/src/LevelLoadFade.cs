/*
 * Covers the screen with a one-pixel texture of the given color stretched full screen, loads a
 * level asynchronously behind it, then fades the cover away. The static entry point builds a Fade
 * object carrying this component and a GUITexture, then starts the DoFade coroutine on it, which
 * runs the rest of the sequence. When a progress bar prefab is given, its slider and label show
 * load progress. The afterLoad callback runs last.
 */
using UnityEngine;
using System.Collections;

public class LevelLoadFade : MonoBehaviour
{
	#region Methods

	public static void FadeAndLoadLevel(string level, Color color, float fadeLength, float fadeBackLength, GameObject progressBar)
	{
		// An empty callback lets both overloads share one path.
		FadeAndLoadLevel(level, color, fadeLength, fadeBackLength, progressBar, () => {});
	}

	public static void FadeAndLoadLevel(string level, Color color, float fadeLength, float fadeBackLength, GameObject progressBar, System.Action afterLoad)
	{
		Texture2D texture2D = new Texture2D(1,1);
		texture2D.SetPixel(0, 0, color);
		texture2D.Apply();

		GameObject fade = new GameObject("Fade");
		fade.layer = 24;
		fade.AddComponent<LevelLoadFade>();
		fade.AddComponent<GUITexture>();
		fade.transform.position = new Vector3(.5f, .5f, 1000);
		fade.GetComponent<GUITexture>().texture = texture2D;
		var fader = fade.GetComponent<LevelLoadFade>();
		fader.StartCoroutine(fader.DoFade(level, fadeLength, fadeBackLength, progressBar, afterLoad));
	}

	IEnumerator DoFade(string level, float fadeLength, float fadeBackLength, GameObject progressBar, System.Action afterLoad)
	{
		var guiTexture = GetComponent<GUITexture>();

		// Keeps the fader alive across the level load so it can fade back in.
		DontDestroyOnLoad(gameObject);

		var col = guiTexture.color;
		col.a = 0;
		guiTexture.color = col;

		var time = 0f;
		while(time < fadeLength)
		{
			time += Time.deltaTime;
			// Alpha rises from 0 to 1 over fadeLength; with fadeLength 2 and time 0.5, alpha is
			// 0.25.
			col.a = Mathf.InverseLerp(0, fadeLength, time);
			guiTexture.color = col;
			yield return 0;
		}

		// Sets full opacity even when fadeLength is zero or less and the loop never runs.
		col.a = 1f;
		guiTexture.color = col;
		yield return 0;

		if(progressBar != null)
		{
			GameObject load = (GameObject)Instantiate(progressBar, transform.position, transform.rotation);
			LoadWithProgress progress = load.GetComponent<LoadWithProgress>();
			// These fields are set only here, so the loop below reads them only when progressBar
			// is non-null.
			slider = progress.slider;
			lable = progress.lable;
		}
		AsyncOperation async = Application.LoadLevelAsync(level);
		while (!async.isDone)
		{
			if(progressBar != null)
			{
				slider.sliderValue = async.progress;
				// A progress of 0.42 shows as "42%".
				lable.text = Mathf.Round(async.progress * 100) + "%";
			}
			yield return new WaitForEndOfFrame ();
		}

		yield return new WaitForEndOfFrame ();
		time = 0f;
		while(time < fadeBackLength)
		{
			time += Time.deltaTime;
			// Reversed bounds make alpha fall from 1 to 0 over fadeBackLength.
			col.a = Mathf.InverseLerp(fadeBackLength, 0, time);
			guiTexture.color = col;
			yield return 0;
		}
		col.a = 0;
		guiTexture.color = col;
		// The transparent overlay stays for one second before removal.
		yield return new WaitForSeconds (1);
		Destroy(gameObject);
		Resources.UnloadUnusedAssets ();

		Destroy(guiTexture.texture);
		afterLoad();
	}

	UISlider slider;
	UILabel lable;

	#endregion
}
