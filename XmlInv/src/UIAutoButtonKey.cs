using UnityEngine;

/// <summary>
/// Gamepad navigation between buttons: the buttons reached by up and down, and the one selected
/// when its window opens.
/// </summary>
public class UIAutoButtonKey : MonoBehaviour
{
	public static UIAutoButtonKey currentDefault;

	public UIAutoButtonKey upTarget;
	public UIAutoButtonKey downTarget;
	public bool defaultSelected;

	void OnEnable()
	{
		if (defaultSelected)
			currentDefault = this;
	}
}
