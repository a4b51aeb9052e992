/*
 * Handles what enters a teleporter. A player opens the destination list, and this trigger is
 * stored in the static selected. Pets and vehicles are ignored, and mounted creatures are left
 * alone. Other creatures play the effect, are deactivated and then destroyed. Activate runs the
 * jump to the chosen spawn point, returns the UI to game mode and raises OnActivate.
 */
using System.Collections;
using UnityEngine;
using Blocksters.Terrain;
using System;

public class TeleporterTrigger : MonoBehaviour
{
	public static Action OnActivate;

	BoxCollider collider;
	TeleportEffect effect;

	public static TeleporterTrigger selected;
	/// <summary>
	/// Static so it is shared by all teleporters: after Activate the next player entry on any
	/// trigger is skipped and clears it.
	/// </summary>
	static bool didRecentlyTeleport;

	void Awake()
	{
		collider = GetComponent<BoxCollider>();
		// The effect is found on the object tagged Tools.
		effect = effect ?? GameObject.FindGameObjectWithTag("Tools").GetComponent<TeleportEffect>();
	}

	void OnTriggerEnter(Collider other)
	{
		// The player test runs before the pet and vehicle tags are checked, so a player never
		// reaches the creature branch.
		bool isPlayer = other.GetComponent<PlayerHealth>() != null;
		bool isPet = other.gameObject.CompareTag("Pet");
		bool isVehicle = other.gameObject.CompareTag("Vehicle");

		bool mountStatus = false;
		if (other.gameObject.GetComponent<Mount>() != null)
			mountStatus = other.gameObject.GetComponent<Mount>().mounted;

		if (isPlayer)
		{
			if (!didRecentlyTeleport)
			{
				selected = this;
				Inventory.Instance.ShowBedList();
			}
			else
			{
				didRecentlyTeleport = false;
			}

			return;
		}

		if (isPet || isVehicle) return;

		if (!mountStatus)
		{
			StartCoroutine(_TeleportMob(other.gameObject));
			Debug.Log("Creature unmounted, teleporting");
		}
		else
		{
			Debug.Log("Creature mounted, can't teleport");
		}
	}

	IEnumerator _TeleportMob(GameObject other)
	{
		effect.StartEffect(other.transform);
		var controller = other.GetComponent<CharacterController>();
		// The controller is switched off for the one-second effect, so the creature stops moving
		// through it before removal.
		if (controller != null) controller.enabled = false;
		yield return new WaitForSeconds(1);
		other.gameObject.SetActive(false);
		// The object is deactivated and then destroyed one frame later.
		yield return new WaitForEndOfFrame();
		Destroy(other.gameObject);
	}

	public void Activate(SpawnPoint teleporter)
	{
		didRecentlyTeleport = true;
		Inventory.Instance.GameMode();
		effect.Activate(teleporter);

		if (OnActivate != null) OnActivate();
	}
}
