using UnityEngine;

/// <summary>The bow tool: each shot spends one ammo item ("Arrow" unless set) and throws the arrow object forward.</summary>
public partial class Bow : MonoBehaviour
{
	public GameObject arrowPrefab;
	public float speed = 20f;
	public InventoryCollector collector;
	public string ammo = "Arrow";

	public void Shoot()
	{
		if (arrowPrefab == null || collector == null || collector.Count(ammo, 0) == 0)
			return;
		collector.Consume(ammo, 0, 1);
		GameObject arrow = Instantiate(arrowPrefab, transform.position, transform.rotation);
		ItemMotor motor = arrow.GetComponent<ItemMotor>();
		if (motor != null)
			motor.velocity = transform.forward * speed;
	}
}
