/*
 * Item experiment whose settings come from a split-test variation once the A/B manager has
 * initialized, and which falls back to base defaults before that. Activate fetches the variation,
 * parses its string data and then runs the base activation. Deactivate ends the variation so that
 * a later Activate fetches it again.
 */
using UnityEngine;
using UnitySplitForce;

public class SplitforceItemExperiment : ItemExperiment
{
	private bool didInit = false;
	private SFVariation variant = null;

	public override void Activate()
	{
		if (ABTestingManager.DidInit)
		{
			if (!didInit)
			{
				variant = SFManager.Instance.initExperiment(variantName);
				if (variant == null)
				{
					base.Activate();
					Debug.LogWarning("SPLITFORCE: Variant " + variantName + " Activate FAILED", this);
					return;
				}
				else
				{
					Debug.Log("SPLITFORCE: Variant " + variantName + " Activate SUCCESS", gameObject);
				}

				// If parsing fails, didInit stays false, so Purchase is blocked and the next
				// Activate fetches the variation again.
				didInit = ParseVariant(variant.VariationData(variantName).DataToString());
				if (!didInit)
				{
					Debug.LogWarning("SPLITFORCE: ParseVariant FAILED", gameObject);
				}
	
				base.Activate();
			}
		}
		else
		{
			base.Activate();
			Debug.LogWarning("SPLITFORCE: Using default values", gameObject);
		}
	}

	public override void Deactivate()
	{
		// Nothing runs, base.Deactivate included, unless a variation was obtained.
		if (variant != null)
		{
			Debug.Log("SPLITFORCE: Variant " + variantName + " Deactivate SUCCESS", gameObject);
			variant.endVariation();
			variant = null;
			didInit  = false;

			base.Deactivate();
		}
	}

	public override void Purchase()
	{
		if (didInit && CanPurchase())
		{
			base.Purchase();
			Notify.Notification("Purchase successful", Color.green);

			if (variant != null)
			{
				// Reports the number of items bought as a quantified goal.
				variant.trackQuantifiedGoal("Purchased", _askItem.count);
			}
		}
	}
}
