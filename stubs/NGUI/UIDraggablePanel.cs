// Stand-in for NGUI's UIDraggablePanel and UIScrollBar: the scroll value only, nothing is drawn.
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
}
