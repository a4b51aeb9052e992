using System.Collections;
using UnityEngine;

/// <summary>
/// Short notices shown on the HUD's notice label, which the scene hands in; each hides itself
/// after its duration.
/// </summary>
public static class Notify
{
	public static UILabel label;

	private static int shown;

	public static void Notification(string text, Color color, float duration = 2f)
	{
		Debug.Log("Notice: " + text);
		if (label == null)
			return;
		label.text = text;
		label.color = color;
		label.gameObject.SetActive(true);
		label.StartCoroutine(Hide(++shown, duration));
	}

	private static IEnumerator Hide(int id, float duration)
	{
		yield return new WaitForSeconds(duration);
		if (id == shown && label != null)
			label.gameObject.SetActive(false);
	}

	/// <summary>A notice that is shown at most once in each interval, however often it is sent.</summary>
	public class TimedMessage
	{
		public readonly string text;
		public readonly Color color;
		public readonly float interval;
		private float lastSent = float.NegativeInfinity;

		public TimedMessage(string text, Color color, float interval)
		{
			this.text = text;
			this.color = color;
			this.interval = interval;
		}

		public void Send()
		{
			if (Time.time - lastSent < interval)
				return;
			lastSent = Time.time;
			Notification(text, color, interval);
		}
	}
}
