/*
 * An extension method that returns a descendant by name: Find first, then a depth-first recursion
 * through the children, or null if nothing matches.
 */
using UnityEngine;

public static class TransformSearch {
	public static Transform FindDeepChild(this Transform Parent, string Name) {
		Transform trans = Parent.Find(Name);
		if (trans != null) {
			return trans;
		}
		foreach (Transform child in Parent) {
			trans = child.FindDeepChild(Name);
			if (trans != null) {
				return trans;
			}
		}
        return null;
	}
}
