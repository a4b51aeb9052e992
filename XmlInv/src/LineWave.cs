using UnityEngine;

/// <summary>A fishing line: a LineRenderer of lengh units along the object's forward axis, sagging in a slow wave.</summary>
public class LineWave : MonoBehaviour
{
	public float lengh;
	public int points = 8;
	public float amplitude = 0.1f;
	LineRenderer line;

	void Update()
	{
		if (line == null)
			line = GetComponent<LineRenderer>();
		if (line == null)
			return;
		line.SetVertexCount(points);
		for (int i = 0; i < points; i++) {
			float t = i / (float)(points - 1);
			float sag = Mathf.Sin(t * Mathf.PI) * amplitude * Mathf.Sin(Time.time * 2f);
			line.SetPosition(i, transform.position + transform.forward * (t * lengh) + Vector3.down * sag);
		}
	}
}
