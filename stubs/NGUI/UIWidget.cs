// Stand-in for NGUI's UIWidget: the base of what is shown, with a colour and a pivot; nothing is drawn.
using UnityEngine;

public class UIWidget : MonoBehaviour
{
	public enum Pivot { TopLeft, Top, TopRight, Left, Center, Right, BottomLeft, Bottom, BottomRight }

	public Color color = Color.white;
	public Pivot pivot = Pivot.Center;

	public float alpha
	{
		get { return color.a; }
		set { var c = color; c.a = value; color = c; }
	}
}
