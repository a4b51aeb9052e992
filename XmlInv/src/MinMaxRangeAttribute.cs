/*
 * An inspector attribute carrying the outer limits a range field may take.
 */
using UnityEngine;

public class MinMaxRangeAttribute : PropertyAttribute
{
	public float minLimit;
	public float maxLimit;

    public MinMaxRangeAttribute(float minLimit, float maxLimit)
    {
		this.minLimit = minLimit;
		this.maxLimit = maxLimit;
	}
}
