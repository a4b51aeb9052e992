/*
 * When a purchase is allowed, reports the bought count to the number experiment's variation,
 * completes the purchase and hides this row.
 */
using UnityEngine;
using UnitySplitForce;

public class SplitforceStorageRowPurchase : StorageRowPurchase
{
	public override void Purchase()
	{
		if (CanPurchase())
		{
			SFVariation variation = (number as SplitforceNumberExperiment).Variant;
			if (variation != null)
			{
				variation.trackQuantifiedGoal("Purchased", _askItem.count);
			}
			base.Purchase();

			gameObject.SetActive(false);
		}
	}
}
