using System;
using UnityEngine;

/// <summary>What can die: the death event and the test for it.</summary>
public abstract class HealthBase : MonoBehaviour
{
	public event Action OnDeath;

	public abstract bool IsDead();

	protected void RaiseDeath()
	{
		if (OnDeath != null)
			OnDeath();
	}
}

/// <summary>A creature's health. Attacked with a negative amount is damage; at zero it dies once.</summary>
public class Health : HealthBase
{
	public float maxHealth = 20f;
	public float health = 20f;
	/// <summary>What a fishing rod pulls out when it catches this creature.</summary>
	public GameObject fishingLoot;
	public GameObject lastAttacker;
	/// <summary>Its kind, a MOBTypes value, reported with a kill by the player (255: none named).</summary>
	public byte mob = 255;

	public override bool IsDead()
	{
		return health <= 0f;
	}

	public void Attacked(float amount, GameObject from, InvBaseItem item, InvEffect.Identifier effect)
	{
		if (IsDead())
			return;
		lastAttacker = from;
		health = Mathf.Min(maxHealth, health + amount);
		if (!IsDead())
			return;
		if (from != null && from.CompareTag("Player") && MasterDatabase.instance != null)
			MasterDatabase.instance.Killed(mob, item);
		RaiseDeath();
	}

	/// <summary>Removes the creature without a death (caught, despawned).</summary>
	public void Dispawn()
	{
		Destroy(gameObject);
	}
}

/// <summary>Marks the player's own collider (the player's health is a CharacterAttributeScaled).</summary>
public class PlayerHealth : MonoBehaviour
{
}
