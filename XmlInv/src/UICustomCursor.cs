using UnityEngine;

/// <summary>
/// The UI cursor; the latest one awake is the current one. While Locked, touches are not taken as
/// play input.
/// </summary>
public partial class UICustomCursor : MonoBehaviour
{
	public static UICustomCursor current;

	public bool Locked;

	void Awake()
	{
		current = this;
	}
}
