// Stand-in for NGUI's NGUITools helpers: mute, AddChild, FindInParents and PlaySound.
using UnityEngine;

public static class NGUITools
{
	public static bool mute;

	public static GameObject AddChild(GameObject parent, GameObject prefab)
	{
		var child = Object.Instantiate(prefab);
		child.name = prefab.name;
		child.transform.parent = parent.transform;
		child.transform.localPosition = Vector3.zero;
		child.transform.localRotation = Quaternion.identity;
		child.transform.localScale = Vector3.one;
		child.layer = parent.layer;
		return child;
	}

	public static T FindInParents<T>(GameObject go) where T : Component
	{
		for (Transform t = go != null ? go.transform : null; t != null; t = t.parent)
		{
			T found = t.GetComponent<T>();
			if (found != null)
				return found;
		}
		return null;
	}

	/// <summary>
	/// PlaySound here always returns null, unlike NGUI's, which returns the AudioSource that plays
	/// the clip.
	/// </summary>
	public static AudioSource PlaySound(AudioClip clip)
	{
		if (mute || clip == null)
			return null;
		AudioSource.PlayClipAtPoint(clip, Vector3.zero);
		return null;
	}
}
