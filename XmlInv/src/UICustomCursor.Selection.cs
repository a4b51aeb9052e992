using UnityEngine;

/// <summary>The cursor's selected button, where gamepad navigation puts it.</summary>
public partial class UICustomCursor
{
	public static GameObject selection;

	public static void SetPosition(GameObject target)
	{
		selection = target;
	}
}
