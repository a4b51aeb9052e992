using UnityEngine;

/// <summary>The gun tool: each shot hits what the camera aims at within range with the gun item's effects.</summary>
public partial class GunInput : MonoBehaviour
{
	public string itemName = "Gun";
	public float range = 30f;

	public void Shoot()
	{
		Ray ray = Helper.GetCameraRay();
		RaycastHit hit;
		if (!Physics.Raycast(ray, out hit, range))
			return;
		InvBaseItem item = InvDatabase.FindByName(itemName);
		if (item != null)
			item.ApplyEffects(gameObject, hit.collider.gameObject, hit.point);
	}
}
