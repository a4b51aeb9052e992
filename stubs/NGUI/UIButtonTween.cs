// Stand-in for NGUI's UIButtonTween: on OnActivate(true) it plays for a while, then sends callWhenFinished to its receiver; no motion is drawn.
using UnityEngine;

public class UIButtonTween : MonoBehaviour
{
	public GameObject eventReceiver;
	public string callWhenFinished;
	public float duration = 1f;

	float left = -1f;

	void OnActivate(bool active)
	{
		left = active ? duration : -1f;
	}

	void Update()
	{
		if (left < 0f)
			return;
		left -= Time.deltaTime;
		if (left < 0f && eventReceiver != null && !string.IsNullOrEmpty(callWhenFinished))
			eventReceiver.SendMessage(callWhenFinished, SendMessageOptions.DontRequireReceiver);
	}
}
