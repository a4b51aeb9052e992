/*
 * Whenever this object is enabled, it activates the title screen and unlocks the custom cursor.
 */
using UnityEngine;

public class SplashScreen : MonoBehaviour {	
	// menu screens
	public GameObject titleScreen;
	public GameObject news;

	void OnEnable()
	{
		SwitchToTitleScreen();
	}

	void SwitchToTitleScreen()
	{
		titleScreen.SetActive( true);		
		UICustomCursor.current.Locked = false;
	}
}
