using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Blocksters.MathLib;
using Blocksters.Terrain.chunk;
using Blocksters.Terrain.collider;

/// <summary>
/// The player's arrow (base of the fire arrow and the thrown hand torch): it flies on its ItemMotor,
/// a creature it touches takes the item's effects and is sent OnFire with the arrow's kind (Lava for
/// fire, Cactus for poison, None otherwise), and it sticks in a living target. A block it hits ends it
/// once that block burns or goes; it removes itself after timeBeforeDestroy.
/// </summary>
public class Arrow : MonoBehaviour
{
	[System.NonSerialized]
	public InvBaseItem item;
	public new string name;
	public float timeBeforeDestroy = 3.0f;
	public bool attach = true;
	public GameObject hitEffect;
	protected IWorld world;
	protected Block hitBlock;
	protected ItemMotor motor;
	protected Transform player;
	protected bool didHit;
	protected HealthBase enemy;
	protected static Dictionary<string, InvBaseItem> items = new Dictionary<string, InvBaseItem>();

	protected virtual void Start()
	{
		StartCoroutine(Kill());
		player = GameObject.FindGameObjectWithTag("Player").transform;
		motor = GetComponent<ItemMotor>();
		if (!items.TryGetValue(name, out item)) {
			item = InvDatabase.FindByName(name);
			items[name] = item;
		}
		world = MasterDatabase.instance.terrain.world;
	}

	void OnDestroy()
	{
		if (enemy != null)
			enemy.OnDeath -= OnEnemyDeath;
	}

	protected virtual void OnTerrainColliderHit(TerrainColliderHit hit)
	{
		hitBlock = hit.block;
		StartCoroutine(HandleBlockDestroyed(hit.voxel));
	}

	IEnumerator HandleBlockDestroyed(Vector3i voxel)
	{
		yield return new WaitForSeconds(.1f);
		while (!hitBlock.type.IsOnFire(hitBlock.data) && world[voxel] == hitBlock)
			yield return new WaitForSeconds(.1f);
		Destroy(gameObject);
	}

	void OnTriggerEnter(Collider collision)
	{
		Transform tr = collision.transform;
		if (didHit || motor == null || !motor.enabled || tr.CompareTag("Player") || tr.CompareTag("Inventory"))
			return;
		GameObject target = tr.gameObject;
		Mount m = target.GetComponent<Mount>();
		if (m != null && m.mounted)
			return;
		if (!(target.CompareTag("Enemy") || target.CompareTag("Animal") || target.CompareTag("Pet") || target.CompareTag("NPC")))
			return;
		enemy = target.GetComponent<Health>();
		if (enemy == null)
			return;
		if (item != null)
			item.ApplyEffects(player.gameObject, target, transform.position);
		if (hitEffect != null)
			Instantiate(hitEffect, tr.position, tr.rotation);
		Block block = new Block(BlockTypes.None);
		if (name == "Poisoned Arrow")
			block = new Block(BlockTypes.Cactus);
		if (name == "Fire Arrow")
			block = new Block(BlockTypes.Lava);
		target.SendMessage("OnFire", block, SendMessageOptions.DontRequireReceiver);
		if (enemy.IsDead()) {
			enemy = null;
			return;
		}
		enemy.OnDeath += OnEnemyDeath;
		if (attach) {
			motor.velocity = Vector3.zero;
			motor.enabled = false;
			Quaternion rotation = transform.rotation;
			transform.parent = tr;
			transform.rotation = rotation;
		}
		didHit = true;
	}

	IEnumerator Kill()
	{
		yield return StartCoroutine(Helper.WaitForSecondsWithPause(timeBeforeDestroy));
		Destroy(gameObject);
	}

	void OnEnemyDeath()
	{
		Destroy(gameObject);
	}

	protected virtual void Update()
	{
		if (motor.enabled && !motor.grounded && motor.velocity.sqrMagnitude > 5f)
			transform.localRotation = Quaternion.LookRotation(motor.velocity);
	}

	public void DestroySelf()
	{
		StartCoroutine(DestroySelfT());
	}

	IEnumerator DestroySelfT()
	{
		yield return new WaitForEndOfFrame();
		Destroy(gameObject);
	}
}
