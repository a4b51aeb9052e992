// Stand-in for NGUI's UICheckbox: a click toggles it (radio groups under radioButtonRoot keep one checked) and it sends OnActivate(bool).
using UnityEngine;

public class UICheckbox : MonoBehaviour
{
	public bool startsChecked;
	public Transform radioButtonRoot;
	public GameObject eventReceiver;
	public string functionName = "OnActivate";

	bool started;
	bool checkedState;

	public bool isChecked
	{
		get { return started ? checkedState : startsChecked; }
		set { Set(value); }
	}

	void Start()
	{
		Init();
	}

	void Init()
	{
		if (!started)
		{
			started = true;
			checkedState = startsChecked;
		}
	}

	void OnClick()
	{
		// A radio button stays checked when clicked again.
		if (radioButtonRoot == null || !isChecked)
			Set(!isChecked);
	}

	void Set(bool state)
	{
		Init();
		if (checkedState == state)
			return;
		if (state && radioButtonRoot != null)
		{
			foreach (var other in radioButtonRoot.GetComponentsInChildren<UICheckbox>(true))
				if (other != this && other.isChecked)
					other.Set(false);
		}
		checkedState = state;
		GameObject receiver = eventReceiver != null ? eventReceiver : gameObject;
		if (!string.IsNullOrEmpty(functionName))
			receiver.SendMessage(functionName, state, SendMessageOptions.DontRequireReceiver);
	}
}
