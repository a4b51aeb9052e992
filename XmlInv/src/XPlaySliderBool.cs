/*
 * Checks once a second, on matching phone models, whether the Android configuration reports the
 * slider open, and swaps the on-screen controls to match: open hides the left joystick and shows
 * the crosshair. Awake caches the configuration object that every check reads.
 */
using System.Collections;
using UnityEngine;

public class XPlaySliderBool : MonoBehaviour
{
	// toggled by slider
	public bool sliderOpen;

	private AndroidJavaObject currentConfig;

	public GameObject leftJoy, crosshair, bow;


	public bool IsNavigationVisible()
	{
		// Android reports 1, its NO constant, when the keyboard or navigation is not hidden, so
		// true means exposed.
		int hardKeyboardHidden = currentConfig.Get<int>("hardKeyboardHidden");

		//Xplay Hardware R800
		if (SystemInfo.operatingSystem.Contains(".E.") && (SystemInfo.deviceModel.Contains("R800") || SystemInfo.deviceModel.Contains("Z1i")))
			hardKeyboardHidden = currentConfig.Get<int>("navigationHidden");
		else
			enabled = false;

		return hardKeyboardHidden == 1;
	}

	void Awake()
	{
		using (AndroidJavaClass unityPlayerClass = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
		{
			AndroidJavaObject unityActivity = unityPlayerClass.GetStatic<AndroidJavaObject>("currentActivity");
			currentConfig = unityActivity.Call<AndroidJavaObject>("getResources")
										 .Call<AndroidJavaObject>("getConfiguration");
		}

		// This needs currentConfig, so the lines above must run first.
		sliderOpen = IsNavigationVisible();

		if (Input.multiTouchEnabled && SystemInfo.operatingSystem.Contains(".E.") && (SystemInfo.deviceModel.Contains("R800") || SystemInfo.deviceModel.Contains("Z1i")))
				StartCoroutine(XUpdate());
		else
			enabled = false;
	}

	IEnumerator XUpdate()
	{
		while (true)
		{
			sliderOpen = IsNavigationVisible();

			if (sliderOpen)
			{
				leftJoy.SetActiveRecursively(false);

				crosshair.SetActiveRecursively(true);
			}
			else
			{
				leftJoy.SetActiveRecursively(true);
	
				// Without braces this guards only the next line, so the crosshair stays shown
				// while the bow is active.
				if (bow.active  == false)

				crosshair.SetActiveRecursively(false);
			}

			yield return new WaitForSeconds(1f);
		}
	}
}
