/*
 * Links a scaled hunger attribute to health. Activate subscribes CheckHunger to the attribute's
 * changes and sets a faster negative regen in Hardcore mode. Each time hunger changes while it is
 * at or below zero, health loses drownDamage.
 */
using UnityEngine;

using Blocksters.Terrain.chunk;

public class PlayerHunger : ModifyAttributeRegenBasis
{
	public CharacterAttributeScaled health;
	public CharacterAttributeRegen hungerRegen;

	public float hungerBaseRegenValue = -.05f;
	public float hungerHardcoreRegenValue = -.1f;

	public float drownDamage = 5;

	public override void Activate ()
	{
		(attribute as CharacterAttributeScaled).OnValueChanged += CheckHunger;

		base.Activate ();

		if (TerrainLoader.Mode != WorldMode.Hardcore)
			hungerRegen.baseMaxValue = hungerBaseRegenValue;
		else
			hungerRegen.baseMaxValue = hungerHardcoreRegenValue;
	}

	void CheckHunger (float adj)
	{
		// The check runs on every change event rather than on a timer, so the damage rate follows
		// how often hunger updates while empty.
		if((attribute as CharacterAttributeScaled).value <= 0f)
			health.value -= drownDamage;
	}
}
