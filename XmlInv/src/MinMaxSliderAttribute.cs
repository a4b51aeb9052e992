/*
 * An inspector attribute holding read-only lower and upper bounds for a slider.
 */
using UnityEngine;

public class MinMaxSliderAttribute : PropertyAttribute
{
    public readonly float max;

    public readonly float min;
	public MinMaxSliderAttribute (float min, float max)
	{
		this.min = min;
		this.max = max;
	}
}
