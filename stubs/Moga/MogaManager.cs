// Stand-in for the MOGA gamepad plug-in: no MOGA controller is connected, so no button is ever down.
using UnityEngine;

public class MogaController
{
	public enum Button { BUTTON_A, BUTTON_B, BUTTON_X, BUTTON_Y, BUTTON_L1, BUTTON_L2, BUTTON_R1, BUTTON_R2 }
}

public class MogaManager : MonoBehaviour
{
	public int version;

	public bool GetButton(MogaController.Button button)
	{
		return false;
	}
}
