// Stand-in for NGUI's UILabel: a text widget; the host shows the text of active labels.
using UnityEngine;

public class UILabel : UIWidget
{
	public string text = "";
	public Color effectColor = Color.black;
}
