/*
 * Scrolls the renderer's main texture offset, easing between random points in the unit circle. A
 * new target is picked each time time*timeFreq crosses a whole number, which is every 30 seconds
 * at the default rate, and the offset is scaled by waveSpeed.
 */
using UnityEngine;

public class MenuBackground : MonoBehaviour {

	private Vector2 prevValue = Vector2.zero;
	private Vector2 nextValue = Vector2.zero;
	private float prevTime = -100000.0f;

	private Renderer renderer;
	public float timeFreq = 1.0f/30.0f;
	public float waveSpeed = 3.0f;	
	
	void Awake()
	{
		renderer = GetComponent<Renderer>();
	}

	void Update ()
	{		
		renderer.material.SetTextureOffset( "_MainTex", GetDir() );
	}
	
	private Vector2 GetDir()
	{
		float time = Time.time;
		int timeInt = (int)(time*timeFreq);
		int prevInt = (int)(prevTime*timeFreq);

		// prevTime starts negative, so the first call seeds nextValue; prevValue stays zero, so
		// the first segment eases out from the origin.
		if( prevTime < 0.0f )	//initialize values
            nextValue =  Random.insideUnitCircle;

		if( timeInt != prevInt )
		{
			prevValue = nextValue;
			nextValue = Random.insideUnitCircle;
		}
		prevTime = time;

		// Fraction within the current interval: at time 45 with a rate of 1/30, 1.5 - 1 gives 0.5.
		float value = time*timeFreq-timeInt;
		return new Vector2( Mathf.SmoothStep(prevValue.x, nextValue.x, value), Mathf.SmoothStep(prevValue.y, nextValue.y, value) ) * waveSpeed;
	}
	
}
