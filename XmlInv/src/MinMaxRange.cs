/*
 * A serializable float range that returns a random value between its two ends.
 */
using System;
using UnityEngine;

[Serializable]
public class MinMaxRange {
	public float rangeStart;
	public float rangeEnd;

    public float GetRandomValue() {
		return UnityEngine.Random.Range(rangeStart, rangeEnd);
	}
}
