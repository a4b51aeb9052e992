// Stand-in for NGUI's UIDraggablePanel and UIScrollBar: the scroll value and position only, nothing is drawn.
using UnityEngine;

public class UIScrollBar : MonoBehaviour
{
	public float scrollValue;

	public void ForceUpdate()
	{
	}
}

public class UIDraggablePanel : MonoBehaviour
{
	public UIScrollBar verticalScrollBar;

	public void UpdateScrollbars(bool recalculateBounds)
	{
	}

	/// <summary>Scrolls the panel back to its start.</summary>
	public void ResetPosition()
	{
		transform.localPosition = Vector3.zero;
	}
}
