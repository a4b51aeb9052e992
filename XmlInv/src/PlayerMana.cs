/*
 * Raises maximum mana by an adjustment and refills mana to full.
 */
using UnityEngine;

public class PlayerMana : MonoBehaviour {
	public CharStat  mana;
	// Use this for initialization
	void Start () {
		
	}
	
	public void AddjustMaxMana( float adj )
	{
		mana.BaseMaxValue += adj;
		mana.Value = mana.MaxValue;
	}
}
