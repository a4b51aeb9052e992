/*
 * Each frame, turns accelerometer tilt into a smoothed z-axis lean of the camera pivot while
 * keeping its current x and y angles.
 */
using System;
using UnityEngine;

[Serializable]
public class CameraTiltMenu : MonoBehaviour
{
	public CameraTiltMenu()
	{
		this.sensitivity = 0.2f;
		this.maxTiltTurnLean = 50f;
		this.euler = Vector3.zero;
	}

	public virtual void Update()
	{
		Vector3 acceleration = Input.acceleration;
		acceleration.x = -acceleration.y;
		// With acceleration.y of 0.5 and the default 50, the target is 25 degrees; each frame
		// closes 20% of the gap.
		this.euler.z = Mathf.Lerp(this.euler.z, -acceleration.x * this.maxTiltTurnLean, 0.2f);
		this.euler.y = this.cameraPivot.transform.localEulerAngles.y;
		this.euler.x = this.cameraPivot.transform.localEulerAngles.x;
		Quaternion b = Quaternion.Euler(this.euler);
		this.cameraPivot.transform.rotation = Quaternion.Lerp(this.cameraPivot.transform.rotation, b, this.sensitivity);
	}

	public Transform cameraPivot;

	public float sensitivity;

	public float maxTiltTurnLean;

	public Vector3 euler;
}
