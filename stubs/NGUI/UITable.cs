// Stand-in for NGUI's UITable and UIPanel: the table lays its active children out in a column; the panel only holds widgets.
using UnityEngine;

public class UITable : MonoBehaviour
{
	public float rowHeight = 40f;

	public void Reposition()
	{
		float y = 0f;
		for (int i = 0; i < transform.childCount; i++)
		{
			Transform child = transform.GetChild(i);
			if (!child.gameObject.activeSelf)
				continue;
			child.localPosition = new Vector3(0f, y, 0f);
			y -= rowHeight;
		}
	}
}

public class UIPanel : MonoBehaviour
{
	public void Refresh()
	{
	}
}
