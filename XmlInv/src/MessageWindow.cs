/*
 * Hides the main GUI while this window is enabled and shows it again when the window is disabled,
 * doing nothing if no main GUI is set.
 */
using UnityEngine;

public class MessageWindow : MonoBehaviour {
	
	public GameObject mainGUI;
	
	void OnEnable()
	{
		if( mainGUI != null )
			mainGUI.SetActive(false);		
	}

	void OnDisable()
	{
		if( mainGUI != null )
			mainGUI.SetActive(true);		
	}
}
