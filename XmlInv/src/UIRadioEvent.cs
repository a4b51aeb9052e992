using UnityEngine;

/// <summary>
/// On a radio button: when its checkbox turns on, sends functionName with value to eventReceiver.
/// </summary>
public class UIRadioEvent : MonoBehaviour
{
	public GameObject eventReceiver;
	public string functionName;
	public string value;

	void OnActivate(bool isChecked)
	{
		if (isChecked && eventReceiver != null)
			eventReceiver.SendMessage(functionName, value, SendMessageOptions.DontRequireReceiver);
	}
}
