/*
 * Reads the gamepad through named axes and buttons of the engine's Input Manager. Each property
 * polls the input on every read, so it gives the current frame's state.
 */
using UnityEngine;

/// <summary>Gamepad state through the engine's input axes and buttons.</summary>
public static class XboxController
{
	public static float JoystickRightX { get { return Input.GetAxis("Joystick Right X"); } }
	public static float JoystickRightY { get { return Input.GetAxis("Joystick Right Y"); } }
	public static bool TriggerLeftHeld { get { return Input.GetButton("Trigger Left"); } }
	public static bool TriggerRightHeld { get { return Input.GetButton("Trigger Right"); } }
	public static bool TriggerRightDown { get { return Input.GetButtonDown("Trigger Right"); } }
}
