/*
 * Turns right-stick input into look deltas, polled every fixed physics step.
 */
using UnityEngine;

/// <summary>
/// Attach it to your character's camera
/// </summary>
[AddComponentMenu("Camera-Control/Controller Look")]
public class ControllerLook : InputLook {
    protected override Vector2 GetDelta(out bool update, out float deltaTime) {
        update = true;
        deltaTime = Time.fixedDeltaTime;
        // Stick Y is inverted; scaling by fixedDeltaTime*30 means a full deflection at a 0.02 step
        // gives 0.6.
        var p = new Vector2(XboxController.JoystickRightX, -XboxController.JoystickRightY)*deltaTime*30;
        return p;
    }

    public void FixedUpdate() {
        UpdateInput();
    }
}
