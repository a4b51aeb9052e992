using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;
using Random = UnityEngine.Random;

/// <summary>Small shared helpers of the game scripts.</summary>
public static partial class Helper
{
	private static readonly DateTime dateEpoch = new DateTime(2000, 1, 1);

	/// <summary>A colour by name (red, green …) or as hex RRGGBB / RRGGBBAA, with or without '#'.</summary>
	public static Color ParseColor(string name)
	{
		string s = name.Trim().TrimStart('#');
		switch (s.ToLowerInvariant()) {
			case "white": return Color.white;
			case "black": return Color.black;
			case "red": return Color.red;
			case "green": return Color.green;
			case "blue": return Color.blue;
			case "yellow": return Color.yellow;
			case "grey":
			case "gray": return Color.gray;
		}
		uint v = uint.Parse(s, NumberStyles.HexNumber);
		if (s.Length <= 6)
			v = (v << 8) | 0xFF;
		return new Color(((v >> 24) & 0xFF) / 255f, ((v >> 16) & 0xFF) / 255f, ((v >> 8) & 0xFF) / 255f, (v & 0xFF) / 255f);
	}

	/// <summary>Text of an XML element without the indentation: each line trimmed, blank ends dropped.</summary>
	public static string TrimText(string text)
	{
		if (text == null)
			return null;
		string[] lines = text.Replace("\r", "").Split('\n');
		for (int i = 0; i < lines.Length; i++)
			lines[i] = lines[i].Trim();
		return string.Join("\n", lines).Trim('\n');
	}

	/// <summary>The text before the first marker (all of it when the marker is absent).</summary>
	public static string ReplaceAfter(string text, string marker)
	{
		int at = text.IndexOf(marker, StringComparison.Ordinal);
		return at < 0 ? text : text.Substring(0, at);
	}

	/// <summary>Destroys every child of the object, at once when immediate is set.</summary>
	public static void DestroyChildren(GameObject parent, bool immediate)
	{
		var children = new List<GameObject>();
		foreach (Transform child in parent.transform)
			children.Add(child.gameObject);
		foreach (GameObject child in children) {
			if (immediate)
				UnityEngine.Object.DestroyImmediate(child);
			else
				UnityEngine.Object.Destroy(child);
		}
	}

	/// <summary>Shuffles so that the first count elements are a random pick of the whole list.</summary>
	public static void Shuffle<T>(List<T> list, int count)
	{
		for (int i = 0; i < count && i < list.Count; i++) {
			int j = Random.Range(i, list.Count);
			T tmp = list[i];
			list[i] = list[j];
			list[j] = tmp;
		}
	}

	/// <summary>A date as its day number since 2000 (bits 0 to 20; higher bits are the caller's).</summary>
	public static int SerializeDate(DateTime date)
	{
		return (int)(date.Date - dateEpoch).TotalDays & 0x1FFFFF;
	}

	public static DateTime DeserializeDate(int value)
	{
		return dateEpoch.AddDays(value & 0x1FFFFF);
	}

	/// <summary>Waits the given game seconds, not counting time while the game is paused.</summary>
	public static IEnumerator WaitForSecondsWithPause(float seconds)
	{
		float waited = 0f;
		while (waited < seconds) {
			if (!Inventory.isPaused)
				waited += Time.deltaTime;
			yield return null;
		}
	}

	/// <summary>The ray from the main camera along its view, as the crosshair aims.</summary>
	public static Ray GetCameraRay()
	{
		Transform cam = Camera.main.transform;
		return new Ray(cam.position, cam.forward);
	}
}
