using UnityEngine;

/// <summary>
/// On the main camera: an offset of the camera from its place on the player's head (lowered while
/// riding a minecart), applied by RefreshSettings.
/// </summary>
public class CameraEffect : MonoBehaviour
{
	public Vector3 PositionOffset;
	Vector3 basePosition;
	bool started;

	void Awake()
	{
		basePosition = transform.localPosition;
		started = true;
	}

	public void RefreshSettings()
	{
		if (!started)
			Awake();
		transform.localPosition = basePosition + PositionOffset;
	}
}
