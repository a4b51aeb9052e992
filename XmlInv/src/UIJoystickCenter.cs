/*
 * Moves the joystick's origin to where a touch lands, flattened to z = 0, and then passes the
 * press to the joystick.
 */
using UnityEngine;

public class UIJoystickCenter : MonoBehaviour 
{
	public Transform origin;
	public UIJoystick joy;
	public GameObject collider; 

	void Awake () 
	{
	}

	public void OnEnable ()
	{
		NormalizeMovement ();
	}

	public void NormalizeMovement ()
	{
		Vector3 vCorrect = origin.position;

		vCorrect.z = 0;
		Vector3 vParentPosition = origin.parent.position;
		// Subtracting the parent position and adding it back leaves x and y as they were, so the
		// net effect is only setting z to 0.
		Vector3 vDistance = vCorrect - vParentPosition;

		vCorrect = vParentPosition + vDistance;
		
		origin.position = vCorrect;
	}
	
	public void OnPress (bool pressed)
	{
		if (pressed == true && this.enabled)
		{
			Ray ray = UICamera.currentCamera.ScreenPointToRay(UICamera.lastTouchPosition);
			float rayDistance = 0;
			// At distance 0, the point is the ray's origin, which is the touch position projected
			// into the UI camera's world space.
			Vector3 vCorrect = ray.GetPoint( rayDistance );
			
			vCorrect.z = 0;
			Vector3 vParentPosition = origin.parent.position;
			Vector3 vDistance = vCorrect - vParentPosition;
			vCorrect = vParentPosition + vDistance;
			
			origin.position = vCorrect;

			// Setting pressed and dragged to the collider object makes NGUI treat that object as
			// holding this touch for the rest of the gesture.
			UICamera.currentTouch.pressed = this.collider;
			UICamera.currentTouch.dragged = this.collider;
			
			joy.OnPress(true);
		}
	}
	
}
