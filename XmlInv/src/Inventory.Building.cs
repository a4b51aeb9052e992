using UnityEngine;
using Blocksters.MathLib;

/// <summary>The windows of the building tools: a sign's text, and the bed list a teleporter opens.</summary>
public partial class Inventory
{
	public SignNames signNames;
	public GameObject signNameWindow;
	public GameObject bedListWindow;

	/// <summary>Opens the sign text window on the sign's current text.</summary>
	public void ShowSignNamePanel(Sign sign, Vector3i position)
	{
		signNames.currentSign = sign;
		signNames.currentSignPosition = position;
		signNames.signInputLabel.text = sign.text.text;
		ShowWindow(signNameWindow);
	}

	public void ShowBedList()
	{
		ShowWindow(bedListWindow);
	}
}
