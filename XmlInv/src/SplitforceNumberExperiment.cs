/*
 * Number experiment whose _value is replaced by a split-test variation's numeric data once the A/B
 * manager has initialized. The variation is kept only if its string data is non-empty, and it is
 * exposed through Variant so purchases can report goals to it.
 */
using UnityEngine;
using UnitySplitForce;

public class SplitforceNumberExperiment : NumberExperiment
{
	private bool didInit = false;
	private SFVariation _variant = null;
	public SFVariation Variant { get { return _variant; } }

	public override void Activate()
	{
		if (ABTestingManager.DidInit)
		{
			if (!didInit)
			{
				_variant = SFManager.Instance.initExperiment(variantName);
				if (_variant == null)
				{
					Debug.LogWarning("SPLITFORCE: Variant " + variantName + " Init FAILED", this);
					// didInit stays false here, so a later Activate tries again.
					return;
				}

				// _value is written before the string check below, so the new number stays even
				// when that check ends the variation.
				_value = (float)_variant.VariationData(variantName).DataToFloat(_value);
				string _str = _variant.VariationData(variantName).DataToString();
				if (!string.IsNullOrEmpty(_str))
				{
					Debug.Log("SPLITFORCE: Variant " + variantName + " Init SUCCESS => " + _value, gameObject);
					didInit = true;
				}
				else
				{
					Debug.LogWarning("SPLITFORCE: Variant " + variantName + " Init FAILED => " + _str, this);
					_variant.endVariation();
					_variant = null;
				}
			}
		}
		else
		{
			Debug.LogWarning("SPLITFORCE: Using default value", gameObject);
		}
	}

	public override void Deactivate()
	{
		if (_variant != null)
		{
			Debug.Log("SPLITFORCE: Variant " + variantName + " Deactivate SUCCESS", gameObject);
			_variant.endVariation();
			_variant = null;
			didInit = false;
		}
	}
}
