using UnityEngine;

/// <summary>Turns the object (yaw) and pitches it by the delta a subclass reads from its input.</summary>
public abstract class InputLook : MonoBehaviour
{
	public float sensitivity = 1f;
	public float minPitch = -85f;
	public float maxPitch = 85f;
	private float yaw, pitch;

	protected abstract Vector2 GetDelta(out bool update, out float deltaTime);

	public void UpdateInput()
	{
		bool update;
		float deltaTime;
		Vector2 delta = GetDelta(out update, out deltaTime);
		if (!update)
			return;
		yaw += delta.x * sensitivity;
		pitch = Mathf.Clamp(pitch + delta.y * sensitivity, minPitch, maxPitch);
		transform.localRotation = Quaternion.Euler(pitch, yaw, 0f);
	}
}
