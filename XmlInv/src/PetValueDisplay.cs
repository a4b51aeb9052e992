/*
 * Scales two transforms along x to form a bar. The maximum gets one unit of width per adjust
 * points of maxValue, up to maxCount units, and the fill is that width times value/maxValue.
 */
using UnityEngine;

public class PetValueDisplay : MonoBehaviour 
{
	public Transform target;
	public Transform targetMax;
	public float adjust = 30;
	public int maxCount = 10;

	// Use this for initialization
	void Start () 
	{
		target.localScale = new Vector3(0, 1, 1);
	}

	public void UpdateStat (float value, float maxValue)
	{
		Vector3 vCorrect = target.localScale;
		Vector3 vCorrectMax = targetMax.localScale;

		int max = Mathf.FloorToInt(maxValue / adjust);
		max = Mathf.Clamp (max, 0, maxCount);

		// For example, a maxValue of 150 with adjust 30 gives a width of 5; a value of 90 then
		// fills 0.6 × 5 = 3.
		vCorrect.x = (value / maxValue) * max;
		vCorrectMax.x = max;
		
		target.localScale = vCorrect;
		targetMax.localScale = vCorrectMax;
	}
}
