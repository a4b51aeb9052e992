using UnityEngine;

/// <summary>Shows how many diamonds the player has.</summary>
public class DisplayCount : MonoBehaviour
{
	public UILabel label;

	void OnEnable()
	{
		Refresh();
	}

	/// <summary>Follows every change of the balance, whoever spends or awards.</summary>
	void Update()
	{
		Refresh();
	}

	public void Refresh()
	{
		label.text = DiamondManager.amount.ToString();
	}
}
