/*
 * Drives a launched rocket. Start plays a random launch sound and starts Tick, which waits a
 * random delay, holds while the game is paused, and then explodes the rocket unless it is in
 * water. Update points the rocket along its velocity while it flies and explodes it on landing. A
 * trigger hit on a creature also explodes it and subscribes to that creature's death. Kill removes
 * the rocket after timeBeforeDestroy in any case, and OnDestroy drops the death listener and the
 * pet loot entry.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Blocksters.Terrain.chunk;
using Blocksters.Terrain.collider;
using Blocksters.MathLib;

public class Fireworks : MonoBehaviour {
    /// <summary>
    /// Filled in Start from the shared cache, not from serialized data.
    /// </summary>
    [System.NonSerialized]
    public InvBaseItem item;
    /// <summary>
    /// This field hides UnityEngine.Object.name, so name here is this string, used as the key for
    /// InvDatabase and the cache.
    /// </summary>
    public string name;
    /// <summary>
    /// Tick's explosion delay is drawn between this and maxExplotionDelay with the float
    /// Random.Range.
    /// </summary>
    public float minExplotionDelay = 2.0f;
    public float maxExplotionDelay = 3.0f;
    /// <summary>
    /// Upper bound on lifetime, waited out by Kill through Helper.WaitForSecondsWithPause.
    /// </summary>
    public float timeBeforeDestroy = 60.0f;
    /// <summary>
    /// One prefab is picked at random per explosion, so the array must not be empty or the index
    /// throws.
    /// </summary>
    public GameObject[] hitEffects;
    public AudioClip[] startSounds;
    public AudioClip[] explotionSounds;
    public GameObject trail;
    private AudioSource audioSource;
    /// <summary>
    /// Identity serves as the "not yet computed" marker for floatingRotation.
    /// </summary>
    protected Quaternion _floatingRotation = Quaternion.identity;
    protected IWorld world;
    protected Block hitBlock;
    protected ItemMotor motor;
    protected bool touchedGround;
    protected Transform player;
    protected bool didHit;
    protected Health enemy;
    /// <summary>
    /// Static and shared by every instance; a null lookup result is cached as well.
    /// </summary>
    protected static Dictionary<string, InvBaseItem> items = new Dictionary<string, InvBaseItem>();
    /// <summary>
    /// Keeps yaw and roll but zeroes pitch, computed lazily on first read; if that result is itself
    /// identity, it is recomputed from the current rotation on every read.
    /// </summary>
    protected Quaternion floatingRotation
    {
        get
        {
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
        
        // Kill starts first, so the lifetime cap applies even if a later step in Start throws.
        StartCoroutine(Kill());
        audioSource = GetComponent<AudioSource>();
        player = GameObject.FindGameObjectWithTag("Player").transform;
        motor = gameObject.GetComponent<ItemMotor>();
        if (!items.TryGetValue(name, out item))
        {
            item = InvDatabase.FindByName(name);
            items[name] = item;
        }
        world = MasterDatabase.instance.terrain.world;
        if (!NGUITools.mute)
        {
            // startSounds must hold at least one clip.
            audioSource.PlayOneShot(startSounds[Random.Range(0, startSounds.Length)]);
        }
        StartCoroutine(Tick());
        
    }

    IEnumerator Tick()
    {
        yield return new WaitForSeconds(Random.Range(minExplotionDelay, maxExplotionDelay));
        while (Inventory.isPaused)
        {
            yield return new WaitForEndOfFrame();
        }
        // A rocket in water does not explode here and is left for Kill or a landing to remove.
        if (!motor.inWater)
        {
            StartHit(gameObject, transform);
            DestroySelf();
        }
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
        // Remembers the struck block so the coroutine can compare the voxel against it.
        hitBlock = hit.block;
        StartCoroutine(_HandleBlockDestroyed(hit.voxel));
    }

    /// <summary>
    /// After 0.1 s, a burning block removes the rocket at once; otherwise the voxel is polled every
    /// 0.1 s until it no longer holds that block, and then the rocket is removed.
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
        // Unparenting and re-enabling the motor let it fly again; clearing enemy lets Update
        // resume orientation.
        transform.parent = null;
        motor.enabled = true;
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
        if (tr.tag == "Player" || tr.tag == "Pet" || tr.tag == "Inventory") return;
        // motor is assigned in Start, so a trigger that arrives before then is ignored.
        if (motor == null) return;
        if (!motor.enabled) return;
        GameObject target = tr.gameObject;
        // A mounted Mount target is skipped.
        Mount m = target.GetComponent<Mount>();
        if (m != null)
        {
            if (m.mounted) return;
        }
        // didHit is set only after a living Health is found, so a hit on a target without Health
        // or on a dead one does not block later hits.
        if (!didHit)
        {
            if (target.CompareTag("Enemy") || target.CompareTag("NPC") || target.CompareTag("Animal") || target.CompareTag("Pet"))
            {
                // StartHit runs for every matching tag, even when no Health component exists; only
                // the death subscription needs a living Health.
                enemy = tr.GetComponent<Health>();
                // Trigger OnHit event impact on the enemy
                StartHit(target, tr);
                if (enemy != null && !enemy.IsDead())
                {
                    // Add listener to destroy object when death occurs
                    enemy.OnDeath += OnEnemyDeath;

                    didHit = true;
                }
            }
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
        // The integer Random.Range(0, 100) gives 0 to 99, so values 80 to 99 (20 of 100) reset the
        // rocket and the rest destroy it.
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

        // Orientation is driven only while the rocket is airborne, not landed and not attached.
        if (!motor.grounded && !touchedGround && enemy == null)
        {
            // The speed is squared, so the threshold of 5 is a real speed of about 2.24.
            float speed = motor.velocity.sqrMagnitude;

            if (speed > 5f)
            {
                // Fast, spin in the direction of travel
                Quaternion rot = Quaternion.LookRotation(motor.velocity);
                // Adding 90 degrees of pitch turns the local up axis, not the forward axis, to
                // face along the velocity, matching the launcher firing along transform.up.
                Vector3 euler = rot.eulerAngles;
                euler.x = euler.x + 90;
                transform.localRotation = Quaternion.Euler(euler);
            }
            else if (speed > 0f)
            {
                // Slow, stabilize or reset to floating

                Quaternion rot = Quaternion.Slerp(transform.localRotation, floatingRotation, Time.deltaTime);

                // Slerping by deltaTime eases toward floatingRotation a little each frame instead
                // of snapping.
                transform.localRotation = rot;
            }
        }

        //hit ground
        if (!touchedGround)
        {
            // Landing, or a disabled motor while not attached, counts as touching ground;
            // touchedGround makes this run once.
            if ((!motor.enabled && enemy == null) || motor.grounded)
            {
                touchedGround = true;
                // A BoxCollider is required here, or GetComponent returns null and the call
                // throws.
                GetComponent<BoxCollider>().enabled = false;
                // Unlike Tick, this explosion happens even in water.
                StartHit(gameObject, transform);
                DestroySelf();
            }
        }
    }

    // Role: Proper way to destroy game object without issuing
    public void DestroySelf()
    {
        // Destroy is deferred to the end of the frame through the coroutine below.
        StartCoroutine(DestroySelfT());
    }

    IEnumerator DestroySelfT()
    {
        yield return new WaitForEndOfFrame();
        Destroy(gameObject);
    }

    // Role: Triggers all requested action (like playing sound ...) when the arrow hits a creature
    protected virtual void StartHit(GameObject target, Transform location)
    {
        // Item effects use the player as source. The sound goes on the spawned effect with linear
        // rolloff, so it keeps playing after the rocket is destroyed.
        item.ApplyEffects(player.gameObject, target, transform.position);
        GameObject inst = Instantiate(hitEffects[Random.Range(0, hitEffects.Length)], location.position, location.rotation);
        if (!NGUITools.mute)
        {
            AudioSource instSource = inst.AddComponent<AudioSource>();
            instSource.rolloffMode = AudioRolloffMode.Linear;
            instSource.PlayOneShot(explotionSounds[Random.Range(0, explotionSounds.Length)]);
        }
    }    
}
