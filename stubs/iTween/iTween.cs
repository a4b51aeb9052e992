// Stand-in for iTween: FadeFrom sets the alpha of an object's widgets at once and fades it back over time.
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class iTween : MonoBehaviour
{
	UIWidget[] widgets;
	float[] targets;
	float from, time, delay, elapsed;

	/// <summary>
	/// Reads "alpha" (the start value), "time" and "delay" (seconds) from args; the widgets of the
	/// object and its children start at that alpha and return to their own over "time".
	/// </summary>
	public static void FadeFrom(GameObject target, Hashtable args)
	{
		var tween = target.AddComponent<iTween>();
		tween.from = Number(args, "alpha", 0f);
		tween.time = Number(args, "time", 1f);
		tween.delay = Number(args, "delay", 0f);
		tween.widgets = target.GetComponentsInChildren<UIWidget>(true);
		tween.targets = new float[tween.widgets.Length];
		for (int i = 0; i < tween.widgets.Length; i++)
		{
			tween.targets[i] = tween.widgets[i].alpha;
			tween.widgets[i].alpha = tween.from;
		}
	}

	static float Number(Hashtable args, string key, float fallback)
	{
		return args.ContainsKey(key) ? System.Convert.ToSingle(args[key]) : fallback;
	}

	void Update()
	{
		elapsed += Time.deltaTime;
		float t = time <= 0f ? 1f : Mathf.Clamp01((elapsed - delay) / time);
		for (int i = 0; i < widgets.Length; i++)
			widgets[i].alpha = Mathf.Lerp(from, targets[i], t);
		if (t >= 1f)
			Destroy(this);
	}
}
