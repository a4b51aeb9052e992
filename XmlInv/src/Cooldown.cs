using System.Collections;
using UnityEngine;

/// <summary>A HUD cooldown: shows the tool's icon with a fill that runs from full to empty over the time, then hides.</summary>
public class Cooldown : MonoBehaviour
{
	public UISprite icon;
	public UIFilledSprite fill;

	public void AutoIndicator(float time, string iconName)
	{
		if (icon != null)
			icon.spriteName = iconName;
		StopAllCoroutines();
		StartCoroutine(Run(time));
	}

	IEnumerator Run(float time)
	{
		for (float left = time; left > 0f; left -= Time.deltaTime) {
			if (fill != null)
				fill.fillAmount = left / time;
			yield return null;
		}
		if (fill != null)
			fill.fillAmount = 0f;
	}
}
