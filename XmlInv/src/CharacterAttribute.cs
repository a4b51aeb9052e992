using System;
using UnityEngine;

/// <summary>A player attribute with a maximum (health, hunger, a regeneration rate).</summary>
public class CharacterAttribute : MonoBehaviour
{
	public float baseMaxValue = 100f;

	public virtual float MaxValue { get { return baseMaxValue; } }
}

/// <summary>
/// An attribute with a current value between 0 and its maximum. Its regen attribute adds its
/// rate to the value once every regenInterval seconds; every change is reported with the
/// adjustment asked for.
/// </summary>
public class CharacterAttributeScaled : CharacterAttribute
{
	public CharacterAttributeRegen regen;
	public float regenInterval = 1f;
	[SerializeField]
	private float _value = 100f;
	private float regenTimer;

	public event Action<float> OnValueChanged;

	public float value
	{
		get { return _value; }
		set {
			float adj = value - _value;
			_value = Mathf.Clamp(value, 0f, MaxValue);
			if (OnValueChanged != null)
				OnValueChanged(adj);
		}
	}

	void Update()
	{
		if (regen == null || !regen.enabled || Inventory.isPaused)
			return;
		regenTimer += Time.deltaTime;
		while (regenTimer >= regenInterval) {
			regenTimer -= regenInterval;
			value += regen.MaxValue * regenInterval;
		}
	}
}

/// <summary>A regeneration rate: value per second added to the attribute it drives (negative drains).</summary>
public class CharacterAttributeRegen : CharacterAttribute
{
}

/// <summary>Sets up how an attribute regenerates; Activate runs when the component starts.</summary>
public class ModifyAttributeRegenBasis : MonoBehaviour
{
	public CharacterAttribute attribute;
	public CharacterAttributeRegen regen;

	protected virtual void Start()
	{
		Activate();
	}

	/// <summary>Links the regen rate to the attribute.</summary>
	public virtual void Activate()
	{
		var scaled = attribute as CharacterAttributeScaled;
		if (scaled != null && regen != null)
			scaled.regen = regen;
	}
}

/// <summary>A stat with a base maximum and a current value (mana).</summary>
public class CharStat : MonoBehaviour
{
	public float BaseMaxValue = 100f;
	[SerializeField]
	private float _value = 100f;

	public float MaxValue { get { return BaseMaxValue; } }

	public float Value
	{
		get { return _value; }
		set { _value = Mathf.Clamp(value, 0f, MaxValue); }
	}
}
