using Blocksters.MathLib;
using Blocksters.Terrain.chunk;
using Blocksters.Terrain.collider;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class EnemyArrow : MonoBehaviour {
    [System.NonSerialized]
    public InvBaseItem item;
    public string name;
    public float timeBeforeDestroy = 3.0f;
    public int count = 1;
    // if set to false, the arrow stay into the mesh when it touch it
    public bool attach = true;
    public float minDistance;
    public GameObject hitEffect;
    public static float collectSpeed = 10f;
    public SphereCollider collider;
    public UILabel countlabel;
    public GameObject trail;
    protected Quaternion _floatingRotation = Quaternion.identity;
    protected IWorld world;
    protected Block hitBlock;
    protected ItemMotor motor;
    protected bool touchedGround;
    protected StatsCollector stats;
    protected Transform player;
    protected bool didHit;
    protected HealthBase enemy;
    protected Transform collectTarget;
    protected InventoryCollector inventory;
    protected AudioSource audio;
    protected static Dictionary<string, InvBaseItem> items = new Dictionary<string, InvBaseItem>();
    protected static AudioSource lootSound;

    //the rotation when the object is floating
    protected Quaternion floatingRotation
    {
        get
        {
            // An identity result caches nothing, so it is worked out again each call; pitch is
            // dropped so the arrow rests level.
            if (_floatingRotation != Quaternion.identity)
            {
                return _floatingRotation;
            }
            else
            {
                var a = gameObject.transform.localRotation.eulerAngles;
                _floatingRotation = Quaternion.Euler(0, a.y, a.z);
                return _floatingRotation;
            }
        }
    }

    protected virtual void Start()
    {
        audio = GetComponent<AudioSource>();
        StartCoroutine(Kill());
        player = GameObject.FindGameObjectWithTag("Player").transform;
        stats = GameObject.FindWithTag("Settings").GetComponent<StatsCollector>();
        motor = gameObject.GetComponent<ItemMotor>();
        if (lootSound == null)
            lootSound = GameObject.FindWithTag("LootSounds").GetComponent<AudioSource>();

        // Fetch the InvBaseItem only once to improve performance
        if (!items.TryGetValue(name, out item))
        {
            item = InvDatabase.FindByName(name);
            items[name] = item;
        }
        // The pickup collider stays off while in flight and is enabled once the arrow slows down
        // or lands.
        if (collider != null)
            collider.enabled = false;

        world = MasterDatabase.instance.terrain.world;
    }

    void OnDestroy()
    {
        if (enemy != null)
        {
            enemy.OnDeath -= OnEnemyDeath;
        }
        PetList.RemoveLoot(gameObject);
    }

    // Role: Provide the logic when the arrow hits the terrain
    #region OnTerrainColliderHit
    protected virtual void OnTerrainColliderHit(TerrainColliderHit hit)
    {
        hitBlock = hit.block;
        StartCoroutine(_HandleBlockDestroyed(hit.voxel));
    }

    /// <summary>
    /// A burning block ends the arrow after 0.1 s; otherwise it waits, checking every 0.1 s, until
    /// that voxel holds a different block.
    /// </summary>
    protected virtual IEnumerator _HandleBlockDestroyed(Vector3i voxel)
    {
        yield return new WaitForSeconds(.1f);
        if (hitBlock.type.IsOnFire(hitBlock.data))
            Destroy(gameObject);
        else
        {
            while (world[voxel] == hitBlock)
                yield return new WaitForSeconds(.1f);
            Destroy(gameObject);
        }
    }
    #endregion
    // Role: Bounce back the arrow back to the sky when the creature dies
    protected void ResetTarget()
    {
        transform.parent = null;
        motor.enabled = true;
        if (collider != null)
        {
            collider.enabled = true;
        }
        enemy = null;
        if (trail != null)
        {
            trail.SetActive(true);
        }
    }

    // Role: Call method to hit each time the arrow trigger another game object
    void OnTriggerEnter(Collider collision)
    {
        Transform tr = collision.transform;
        // Hits are ignored while attached or resting, since the motor is then disabled.
        if (tr.tag == "Inventory") return;
        if (!motor.enabled) return;
        GameObject target = tr.gameObject;
		Mount m = target.GetComponent<Mount> ();
		if(m != null) {
			if(m.mounted) return;
		}
		if (!didHit) {
			if (target.CompareTag ("Enemy") || target.CompareTag ("Player") || target.CompareTag ("Animal") || target.CompareTag ("Pet")) {
				if (target.CompareTag ("Player")) {
					StartHitEnemy (target, tr);
					// The block carries the damage-over-time kind for OnFire; only these two names
					// pick a special block.
					Block block = new Block(BlockTypes.None);                        //needed for dot effect
					if (this.name == "Poisoned Arrow")
						block = new Block(BlockTypes.Cactus);
					if (this.name == "Fire Arrow")
						block = new Block(BlockTypes.Lava);
					target.SendMessage ("OnFire", block);
					DestroySelf ();
					return;
				} else {
                    // Non-player targets need a Health component, otherwise the hit is ignored
                    // entirely.
                    enemy = tr.GetComponent<Health>();
					if (enemy == null) {
						return;
					}
					// Trigger OnHit event impact on the enemy
					StartHitEnemy (target, tr);
                    // Only a living target gets the death listener and the attached arrow; on a
                    // dead one the effects still apply but didHit stays false.
                    if (!enemy.IsDead())
                    {
                       // Add listener to destroy object when death occurs
                       enemy.OnDeath += OnEnemyDeath;

                       // If attached, stop the motor to be able to attached the arrow to the enemy
                       if (attach) {
                           motor.velocity = Vector3.zero;
                           motor.enabled = false;
                           if (trail != null) {
                               trail.SetActive (false);
                           }

                           // Pick the cuurent rotation BEFORE we attach it from the enemy so that it doesn't bounce or rotate
                           Quaternion rotation = new Quaternion (transform.rotation.x, transform.rotation.y, transform.rotation.z, transform.rotation.w);
                           transform.parent = tr;
                           transform.rotation = rotation;
                       }
					
                       didHit = true;
                   }
			    }
		    }
	    }
	}


    void SetCount(int count)
    {
        this.count = count;
        if (countlabel != null)
        {
            countlabel.text = count > 1 ? count.ToString() : string.Empty;
        }
    }

    IEnumerator Kill()
    {
        yield return StartCoroutine(Helper.WaitForSecondsWithPause(timeBeforeDestroy));
        if (enemy != null)
        {
            enemy.OnDeath -= OnEnemyDeath;
        }
        Destroy(gameObject);
    }

    // Role: Decide if the arrow should remove from the mesh at the function call
    void OnEnemyDeath()
    {
        // Values 80 to 99 of 0 to 99 fall through, so about 20% of arrows drop free and 80% are
        // destroyed.
        if (UnityEngine.Random.Range(0, 100) > 79)
        {
            ResetTarget();
        }
        else
        {
            Destroy(gameObject);
        }
    }

    // Role: UNITY FRAME UPDATE function
    protected virtual void Update()
    {

        // Compares squared speed, so 5 means about 2.24 units a second.
        if (!motor.grounded && !touchedGround && enemy == null)
        {
            float speed = motor.velocity.sqrMagnitude;

            if (speed > 5f)
            {
                // Fast, spin in the direction of travel
                Quaternion rot = Quaternion.LookRotation(motor.velocity);

                transform.localRotation = rot;
            }
            else if (speed > 0f)
            {
                // Slow, stabilize or reset to floating

                Quaternion rot = Quaternion.Slerp(transform.localRotation, floatingRotation, Time.deltaTime);

                transform.localRotation = rot;
                if (collider != null)
                {
                    collider.enabled = true;
                }
            }
        }

        //hit ground
        if (!touchedGround)
        {
            // A motor stopped with no enemy means the arrow has come to rest, which counts as
            // landing just like being grounded.
            if ((!motor.enabled && enemy == null) || motor.grounded)
            {
                touchedGround = true;
                GetComponent<BoxCollider>().enabled = false;
                // No impact sound when landing in water.
                if (!motor.inWater)
                {
                    StartHitGround(gameObject, transform);
                }
                // Set picable when arrow hit (to avoid a bug with the motor)
                if (collider != null)
                {
                    collider.enabled = true;
                }
                else
                {
                    // Without a pickup collider the arrow cannot be collected, so it is removed
                    // instead of becoming loot.
                    DestroySelf();
                }
                PetList.AddLoot(gameObject);
            }
        }
    }

    // Role: Proper way to destroy game object without issuing
    public void DestroySelf()
    {
        StartCoroutine(DestroySelfT());
    }

    /// <summary>
    /// Waiting for the frame's end lets this frame's other calls finish while the object still
    /// exists.
    /// </summary>
    IEnumerator DestroySelfT()
    {
        yield return new WaitForEndOfFrame();
        Destroy(gameObject);
    }

    // Role: Triggers all requested action (like playing sound ...) when the arrow hits a creature
    protected virtual void StartHitEnemy(GameObject target, Transform location)
    {
        AudioSource.PlayClipAtPoint(audio.clip, transform.position);
        item.ApplyEffects(player.gameObject, target, transform.position);
        Instantiate(hitEffect, location.position, location.rotation);
    }

    // Role: Triggers all requested action (like playing sound ...) when the arrow touch the terrain
    protected virtual void StartHitGround(GameObject target, Transform location)
    {
        AudioSource.PlayClipAtPoint(audio.clip, transform.position);
    }
}
