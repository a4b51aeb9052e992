using System.Collections;
using UnityEngine;
using Blocksters.MathLib;

/// <summary>
/// A held tool that puts its prefab (a minecart …) into the world on the block the placer selects,
/// when the HUD's action button sends ButtonSpawnAction. A spawn uses up one of the held item.
/// </summary>
public class Summoner : MonoBehaviour
{
	public Placer placer;
	public GameObject prefab;
	public InventoryCollector collector;

	/// <summary>Spawns on top of the selected block.</summary>
	public virtual void ButtonSpawnAction()
	{
		Vector3i p = placer.selected;
		StartCoroutine(Spawn(new Vector3(p.X + 0.5f, p.Y + 1f, p.Z + 0.5f), Quaternion.identity));
	}

	/// <summary>Creates the prefab at the end of the frame.</summary>
	public IEnumerator Spawn(Vector3 position, Quaternion rotation)
	{
		yield return null;
		Instantiate(prefab, position, rotation);
		OnSpawn();
	}

	protected virtual void OnSpawn()
	{
		if (collector != null)
			collector.Consume();
	}
}
