/*
 * Button handler for restoring purchases; both OnClick and Restore only write log messages.
 */
using UnityEngine;
using UnityEngine.Purchasing;

public class RestorePurchases : MonoBehaviour 
{
	
	// Use this for initialization
	public void Start () 
	{
	
	}

	public	void	OnClick()
	{
		Debug.Log ("Clicked");
		Restore ();
	}
	
	
	public void Restore ()  {
		Debug.Log("Trying to restore transactions");
	}
}
