/*
 * Kill goal that counts only kills made with one named item, crediting kills with no weapon to an
 * item named "Hand". It repeats the parent's prefs loading and subscription so that the handler
 * bound is this class's OnKilled, since the parent's handler is private. Saved tallies share the
 * parent's key format.
 */
using UnityEngine;
using Blocksters.Terrain.chunk;

public class AchieveKillItem : AchieveKill
{
	protected InvGameItem item;
	protected InvEquipment equipment;

	public AchieveKillItem(AchieveXml.Kill killXml, Achievement achieve) : base(killXml, achieve)
	{
		// The created item is used only for its name when matching hits and its display name in
		// GetDesc.
		item = InvDatabase.CreateItem(killXml.item, 255, 0);
	}

	public override string GetDesc()
	{
		return string.Format(T.Achievements("Kill {0}{1} with the {2}."),
			count > 1 ? count + " " : string.Empty,
			mobID != 255 ? T.Mobs(((MOBTypes)mobID).ToString()) : T.Mobs("Enemy"),
			item.itemName
			);
	}

	public override void Start()
	{
		killed = CharPrefs.Current().GetInt(PrefsKey(), 0);
		MasterDatabase.instance.OnKilledEvent -= OnKilled;
		if (killed < count)
		{
			MasterDatabase.instance.OnKilledEvent += OnKilled;
		}
		equipment = GameObject.FindWithTag("Inventory").GetComponent<InvEquipment>();
	}

	public override void OnDestroy()
	{
		MasterDatabase.instance.OnKilledEvent -= OnKilled;
	}

	void OnKilled(byte mob, InvBaseItem hitBy)
	{
		string killName;
		// Kills without a weapon count for the Hand.
		if (hitBy == null)
		{
			killName = "Hand";
		}
		else
			killName = hitBy.name;
		// Any hit whose name contains "Arrow" is credited to "Bow", so a Bow goal counts arrow
		// kills.
		if (killName.Contains("Arrow"))
		{
			killName = "Bow";
		}

		if (killed >= count)
			return;
		if (mobID != 255 && mobID != mob)
			return;
		// && binds tighter than ||: an armed kill must match the item name, and an unarmed kill
		// counts only when the goal item is "Hand".
		if (hitBy != null && item.name == killName || hitBy == null && item.name == "Hand")
		{
			killed++;
			CharPrefs.Current().SetInt(PrefsKey(), killed);
			if (killed >= count)
			{
				OnDestroy();
				Activate();
			}
		}
	}
}
