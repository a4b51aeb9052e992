using UnityEngine;

/// <summary>
/// A number a split test sets (a price, an amount). Value is the default until a variation gives
/// another. The experiment is named by the variant on its object, with the element when one is set
/// ("Recipe Bread:minutes").
/// </summary>
public class NumberExperiment : ABTestingExperiment
{
	public string element;
	[SerializeField]
	protected float _value;

	public float Value
	{
		get { return _value; }
		set { _value = value; }
	}

	public ABTestingVariant Variant { get { return GetComponent<ABTestingVariant>(); } }

	/// <summary>Activating the number activates its variant, on which goals are then tracked.</summary>
	public override void Activate()
	{
		if (Variant != null)
			Variant.Activate();
	}

	public override void Deactivate()
	{
		if (Variant != null)
			Variant.Deactivate();
	}

	public string variantName
	{
		get {
			ABTestingVariant variant = Variant;
			string name = variant != null ? variant.variantName : gameObject.name;
			return string.IsNullOrEmpty(element) ? name : name + ":" + element;
		}
	}
}
