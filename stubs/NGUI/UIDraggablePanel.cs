// Stand-in for NGUI's UIDraggablePanel: a scrolled panel; ResetPosition scrolls it back to its start.
using UnityEngine;

public class UIDraggablePanel : MonoBehaviour
{
	public void ResetPosition()
	{
		transform.localPosition = Vector3.zero;
	}
}
