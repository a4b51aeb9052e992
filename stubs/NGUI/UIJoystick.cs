// Stand-in for the NGUI joystick add-on: a thumb stick widget whose press state and offset are kept.
using UnityEngine;

public class UIJoystick : MonoBehaviour
{
	public bool pressed;
	/// <summary>Stick offset, -1..1 on each axis; back to zero when released.</summary>
	public Vector2 position;

	public void OnPress(bool pressed)
	{
		this.pressed = pressed;
		if (!pressed)
			position = Vector2.zero;
	}
}
