using System;
using System.Collections;
using UnityEngine;
using Blocksters.Terrain.chunk;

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

/// <summary>A creature's health. Attacked with a negative amount is damage; at zero it dies once and drops the loot of its ItemDropLoot.</summary>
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
		ItemDropLoot loot = GetComponent<ItemDropLoot>();
		if (loot != null)
			loot.AttemptDrop(transform);
		RaiseDeath();
	}

	/// <summary>Removes the creature without a death (caught, despawned).</summary>
	public void Dispawn()
	{
		Destroy(gameObject);
	}
}

/// <summary>
/// The player's own collider. Its health is the CharacterAttributeScaled tagged PlayerHealth: hits
/// lower it, and OnFire's block names the damage over time (Lava: fire, Cactus: poison), as much
/// as the arrow of that kind deals, one point a second.
/// </summary>
public class PlayerHealth : MonoBehaviour
{
	public CharacterAttributeScaled health { get { return GameObject.FindWithTag("PlayerHealth").GetComponent<CharacterAttributeScaled>(); } }

	void OnFire(Block block)
	{
		InvBaseItem arrow = InvDatabase.FindByName(block.type == BlockTypes.Lava ? "Fire Arrow" : block.type == BlockTypes.Cactus ? "Poisoned Arrow" : null);
		if (arrow != null)
			StartCoroutine(Burn(arrow.damage));
	}

	IEnumerator Burn(float damage)
	{
		for (; damage > 0f; damage--) {
			yield return new WaitForSeconds(1);
			health.value -= Mathf.Min(1f, damage);
		}
	}
}
