// Stand-in for NGUI's button components: UIButtonMessage sends its function name to a target on click, UIButtonActivate shows or hides a target.
using UnityEngine;

public class UIButtonMessage : MonoBehaviour
{
	public GameObject target;
	public string functionName;

	void OnClick()
	{
		GameObject receiver = target != null ? target : gameObject;
		if (!string.IsNullOrEmpty(functionName))
			receiver.SendMessage(functionName, gameObject, SendMessageOptions.DontRequireReceiver);
	}
}

public class UIButtonActivate : MonoBehaviour
{
	public GameObject target;
	public bool state = true;

	void OnClick()
	{
		if (target != null)
			target.SetActive(state);
	}
}
