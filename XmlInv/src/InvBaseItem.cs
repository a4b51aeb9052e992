using System;
using UnityEngine;

/// <summary>One kind of item as the item list (Resources/Items.xml) describes it.</summary>
[Serializable]
public class InvBaseItem
{
	public int id;
	public string name;
	/// <summary>Most items one slot holds.</summary>
	public int maxStack = 64;
	/// <summary>Uses of a tool or fuel (1: not worn by use).</summary>
	public int durability = 1;
	/// <summary>Most uses one slot holds: maxStack whole items.</summary>
	public int maxUses { get { return maxStack * durability; } }

	/// <summary>Items that the uses make up, a partly used one counted.</summary>
	public int ItemsOf(int uses)
	{
		return (uses + durability - 1) / durability;
	}
	/// <summary>Hunger restored when eaten (0: not food).</summary>
	public float food;
	/// <summary>Energy a crafted item needs.</summary>
	public float energy;
	/// <summary>Diamond price (0: not sold).</summary>
	public int price;
	/// <summary>Damage dealt by a hit with this item.</summary>
	public float damage = 1f;
	public string iconName;
	public UIAtlas iconAtlas;
	public Color color = Color.white;

	/// <summary>Applies a hit with this item: the target's Health, or the player's health, takes the item's damage.</summary>
	public void ApplyEffects(GameObject source, GameObject target, Vector3 pos)
	{
		if (target == null)
			return;
		Health health = target.GetComponent<Health>();
		PlayerHealth player = target.GetComponent<PlayerHealth>();
		if (health != null)
			health.Attacked(-damage, source, this, InvEffect.Identifier.NormalDamage);
		else if (player != null)
			player.health.value -= damage;
	}
}

/// <summary>Kinds of effect an item applies.</summary>
public class InvEffect
{
	public enum Identifier
	{
		NormalDamage,
		FireDamage,
		PoisonDamage
	}
}
