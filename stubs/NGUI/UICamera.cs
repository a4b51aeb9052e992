// Stand-in for NGUI's UICamera: the static state of the current touch that the UI events come with.
using UnityEngine;

public class UICamera : MonoBehaviour
{
	public class MouseOrTouch
	{
		public Vector2 pos;
		public Vector2 totalDelta;
		public GameObject current;
		public GameObject pressed;
		public GameObject dragged;
		public float startTime;
	}

	public static Camera currentCamera;
	public static Vector2 lastTouchPosition;
	public static MouseOrTouch currentTouch = new MouseOrTouch();
	public static GameObject fallThrough;
	public static GameObject genericEventHandler;
}
