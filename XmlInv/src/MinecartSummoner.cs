/*
 * Start creates the three warning and success messages once, as statics shared by every summoner.
 * ButtonSpawnAction probes a small sphere just above the selected block. Each rails collider found
 * there starts the base Spawn coroutine unless it is a RailsUP piece. When the base spawn
 * completes, OnSpawn sends the success message.
 */
using Blocksters.Terrain;
using com.quavarex.i18n;
using static Notify;
using UnityEngine;
using Blocksters.MathLib;

public class MinecartSummoner : Summoner
{
	static TimedMessage placeWarning;
	static TimedMessage placeSuccess;
	static TimedMessage placeWarningFlat;

	void Start()
	{
		// The ?? keeps messages built by an earlier instance instead of creating new ones.
		placeWarningFlat = placeWarningFlat ?? new TimedMessage(T.UI("Minecart can only be placed on flat rails!"), Color.red, 2);
		placeWarning = placeWarning ?? new TimedMessage(T.UI("Try to use minecart closer to rails!"), Color.red, 2);
		placeSuccess = placeSuccess ?? new TimedMessage(T.UI("Minecart placed"), Color.green, 2);
	}

    public override void  ButtonSpawnAction()
	{
		Vector3i p = placer.selected;
		int x = p.X, y = p.Y, z = p.Z;

		// Centre is the top middle of the selected block plus 0.1, so block (3,4,5) probes (3.5,
		// 5.1, 5.5) with radius 0.2.
		Collider[] colliders = Physics.OverlapSphere(new Vector3(x + 0.5f, y + 1.1f, z + 0.5f), 0.2f);
		foreach (Collider col in colliders)
		{
			if (col.CompareTag("Rails"))
			{
				if (col.gameObject.GetComponentInChildren<RailsType>().type != RailsType.Type.RailsUP)
				{
					// Each non-sloped rails collider hit starts its own spawn at that collider's
					// position.
					MasterDatabase.instance.StartCoroutine(Spawn(col.transform.position, new Quaternion(0f, 0f, 0f, 0f)));
				}
				else
				{
					placeWarningFlat.Send();
				}
			}
		}
		// Only an empty hit list warns; colliders that are not rails give no message.
		if (colliders.Length <= 0)
		{
			placeWarning.Send();
		}
    }

	protected override void OnSpawn()
	{
		base.OnSpawn();
		placeSuccess.Send();
	}

}
