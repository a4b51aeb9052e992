using System;
using UnityEngine;

/// <summary>Shows the time left until finalTime (h:mm:ss).</summary>
public class UIDisplayTime : MonoBehaviour
{
	public DateTime finalTime;
	public UILabel label;

	void Update()
	{
		TimeSpan left = finalTime - DateTime.Now;
		if (left < TimeSpan.Zero)
			left = TimeSpan.Zero;
		label.text = (int)left.TotalHours + left.ToString("\\:mm\\:ss");
	}
}
