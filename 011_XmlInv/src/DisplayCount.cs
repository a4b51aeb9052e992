using UnityEngine;

/// <summary>Shows how many diamonds the player has.</summary>
public class DisplayCount : MonoBehaviour
{
	public UILabel label;

	void OnEnable()
	{
		Refresh();
	}

	public void Refresh()
	{
		label.text = DiamondManager.amount.ToString();
	}
}
