/*
 * A press in Firing that is not spent on a usable block or a non-creature either casts, which
 * consumes a bait and spawns a float, a hook and two lines, or reels in while fishing. Update
 * counts the cooldown down, keeps both lines stretched between rod tip, float and hook, and
 * cancels the cast when the line grows past maxFishingDistance. Hook forwards bites to Bite, which
 * opens a random-length bounce window and moves the bite health bar. Reeling in during that window
 * rolls for loot in DropLoot. DisableFloat destroys everything spawned and resets the state; it
 * runs on reel-in, on an over-long line, when bite health reaches zero, and on disable.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

using Blocksters.MathLib;
using Blocksters.Terrain.chunk;

public class FishRodInput : Use
{
    public delegate void ThrowAction();
    /// <summary>
    /// This is a static event, so it is shared by all instances; Shoot casts only while it has at
    /// least one subscriber, such as an enabled FishRod.
    /// </summary>
    public static event ThrowAction OnThrow;

    public InventoryCollector inventory;
    public Cooldown indicator;
    public UILabel label;
    public PetValueDisplay biteHpValue;

    [Header("Prefabs")]
    public GameObject floatFishingLine;
    public GameObject floatObject;
    public GameObject hookFishingLine;
    public GameObject hookObject;
    public GameObject fishRodHandTool;
    public string iconName;

    [System.Serializable]
    public class BiteHpDisplayValues
    {
        public GameObject biteBackHpDisplay;
        public GameObject biteFullHpDisplay;
        public GameObject biteEmptyHpDisplay;
    }

    public BiteHpDisplayValues displayValues;
    
    [Header("Settings")]
    [MinMaxRangeAttribute(1, 30)]
    public MinMaxRange floatBounceTime;
    [MinMaxRangeAttribute(.1f, 5)]
    public MinMaxRange floatBounceForce;
    [MinMaxRangeAttribute(.1f, 5)]
    public MinMaxRange floatBounceAmplitude;

    [Range(0, 100)]
    public int chance = 50;
    [Range(1, 20)]
    public float floatForce = 7f;
    [Range(1, 20)]
    public float hookForce = 9f;
    [Range(1, 30)]
    public float maxFishingDistance = 20;
    [Range(1,20)]
    public float coolDown;
    public float floatThrowDelay;
    /// <summary>
    /// curBiteHealth is reset to maxBiteHealth on each throw and changed by every Bite; the cast
    /// ends once it is at or below zero.
    /// </summary>
    public float curBiteHealth = 10;
    public float maxBiteHealth = 10;

    [Header("Fishing Loot")]
    public LootDrop[] loot = new LootDrop[0];

    /// <summary>
    /// isFloatBounce is true only during the bite window run by Fishing; reeling in while it is set
    /// is what rolls for loot.
    /// </summary>
    bool isFloatBounce = false;
    /// <summary>
    /// isFishing is true from SpawnHook until DisableFloat; while it is set, the cooldown does not
    /// tick and a press reels in instead of casting.
    /// </summary>
    bool isFishing = false;

    GameObject floatPrefab;
    GameObject floatFishingLinePrefab;
    LineWave floatLineRenderAnimation;
    ItemMotor floatMotor;
    Transform rodEndPoint;

    bool isUsing;
    bool readyToFire = false;
    /// <summary>
    /// attackTimer counts down to exactly 0, and Throw needs that exact 0 together with
    /// readyToFire.
    /// </summary>
    float attackTimer;

    GameObject hookFishingLinePrefab;
    GameObject hookPrefab;
    LineWave hookLineRenderAnimation;
    Transform hookEndPoint;
    ItemMotor hookMotor;
    Health lastAttackedHealth;
    GameObject fishLoot;

    int baitsCount
    {
        get
        {
            // The bait count is read from the inventory on every access rather than cached.
            return inventory.Count("Bait", 0);
        }
    }

    void OnEnable()
    {
        StartCoroutine(Initialize());
    }

    IEnumerator Initialize()
    {
        // The code waits until the end of the frame before reading the bait count; setting the
        // timer to 1 allows the first cast about one second after enabling.
        yield return new WaitForEndOfFrame();
        label.text = baitsCount.ToString();
        attackTimer = 1;
    }

    void Update()
    {
        if (!isFishing)
        {
            if (attackTimer > 0)
            {
                attackTimer -= Time.deltaTime;
            }

            // The timer is clamped to exactly zero once it overshoots; for example, with a
            // coolDown of 3 it reaches 0 after about three seconds, and readyToFire is set then.
            if (attackTimer < 0)
            {
                attackTimer = 0;
                readyToFire = true;
            }
        }

        if (floatFishingLinePrefab != null && rodEndPoint != null && floatPrefab != null && floatLineRenderAnimation != null)
        {
            floatFishingLinePrefab.transform.position = rodEndPoint.position;
            // The line object sits at the rod tip and faces the float, and its length is set to
            // the gap so the LineWave spans rod to float.
            floatFishingLinePrefab.transform.rotation = Quaternion.LookRotation(floatPrefab.transform.position - rodEndPoint.position, Vector3.up);

            floatLineRenderAnimation.lengh = Vector3.Distance(rodEndPoint.position, floatPrefab.transform.position);

            // Once the float is farther than maxFishingDistance from the rod tip, the cast is
            // cancelled and the cooldown indicator is shown.
            if (floatLineRenderAnimation.lengh > maxFishingDistance)
            {
                DisableFloat(true);
            }
        }

        if (hookFishingLinePrefab != null && hookEndPoint != null && hookPrefab != null && hookLineRenderAnimation != null)
        {
            hookFishingLinePrefab.transform.position = hookEndPoint.position;
            // The hook line starts at the hook's end point and is aimed at the float, so the hook
            // hangs from the float rather than from the rod.
            hookFishingLinePrefab.transform.rotation = Quaternion.LookRotation(floatPrefab.transform.position - hookEndPoint.position, Vector3.up);

            hookLineRenderAnimation.lengh = Vector3.Distance(floatPrefab.transform.position, hookEndPoint.position);
        }
    }

    void Firing(Ray ray)
    {
        base.Pressed(ray);

        isUsing = false;
        RaycastHit hit;

        // If the ray hits within reach and solid terrain lies between the origin and the hit
        // point, the press counts as use only when the block struck is usable.
        if (Physics.Raycast(ray, out hit, reach, hitLayers))
        {
            if (terrain.RayCastForSolid(ray.origin, hit.point))
            {
                BlockHit b = HitBlocks(ray.origin, ray.direction);
                isUsing = UseBlock.instance.VerifyUsable(b);
            }

            else
            {
                GameObject enemy = hit.collider.gameObject;

                // When not mounted, any hit object not tagged Enemy, Animal or NPC absorbs the
                // press. Hitting one of those tags, or anything while mounted, leaves isUsing
                // false and casts.
                if (!PlayerMounted.mounted)
                    isUsing = !(enemy.CompareTag("Enemy") || enemy.CompareTag("Animal") || enemy.CompareTag("NPC"));
            }
        }

        else
        {
            // When nothing is hit within reach, the blocks along the ray are still checked for
            // something usable.
            BlockHit b = HitBlocks(ray.origin, ray.direction);
            isUsing = UseBlock.instance.VerifyUsable(b);
        }

        if (!isUsing)
        {
            Shoot();
        }
    }

    void Shoot()
    {
        // A cast needs the idle state, a finished cooldown and a subscriber; while fishing, the
        // same press reels in instead.
        if (!isFishing && readyToFire && OnThrow != null)
        {
            Throw();
        }

        else if (isFishing)
        {
            Take();
        }
    }

    void Throw()
    {
        int baits = baitsCount;

        // The exact comparison with 0 works because Update clamps the timer to 0 rather than
        // letting it go negative.
        if (attackTimer == 0 && baits > 0)
        {
            readyToFire = false;
            attackTimer = coolDown;

            inventory.Consume();
            // One Bait is taken from the inventory for each successful throw.
            inventory.Consume("Bait", 0, 1);

            OnThrow();

            StartCoroutine(ThrowFloat());

            // The label is set from the count read before consuming, minus one, instead of
            // querying the inventory again.
            label.text = (baits - 1).ToString();
            curBiteHealth = maxBiteHealth;
        }
    }

    void Take()
    {
        // Loot is rolled only if the float is bouncing at the moment of reel-in; either way, the
        // cast ends and the cooldown indicator is shown.
        if (isFloatBounce)
        {
            DropLoot();
        }

        DisableFloat(true);
    }

    IEnumerator ThrowFloat()
    {
        // The rod tip is taken from the FishRod in the hand tool, and the float is spawned
        // floatThrowDelay seconds after the rod animation has started.
        rodEndPoint = fishRodHandTool.GetComponentInChildren<FishRod>().endPoint;

        yield return new WaitForSeconds(floatThrowDelay);

        floatPrefab = Instantiate(floatObject, rodEndPoint.position, Quaternion.identity) as GameObject;
        floatFishingLinePrefab = Instantiate(floatFishingLine, rodEndPoint.position, Quaternion.identity) as GameObject;
        floatLineRenderAnimation = floatFishingLinePrefab.GetComponentInChildren<LineWave>();

        floatFishingLinePrefab.transform.position = rodEndPoint.position;
        floatFishingLinePrefab.transform.rotation = Quaternion.LookRotation(floatPrefab.transform.position - rodEndPoint.position, Vector3.right);
        floatLineRenderAnimation.lengh = Vector3.Distance(rodEndPoint.position, floatPrefab.transform.position);

        floatMotor = floatPrefab.GetComponent<ItemMotor>();
        // The float is launched along the camera's forward direction at floatForce, and the hook
        // at hookForce is spawned right after it.
        floatMotor.velocity = Camera.main.transform.forward * floatForce;

        SpawnHook();

        Float floatComp = floatPrefab.GetComponent<Float>();
        floatComp.input = this;      
    }

    void SpawnHook()
    {
        hookPrefab = Instantiate(hookObject, rodEndPoint.position, Quaternion.identity) as GameObject;
        Hook hookComp = hookPrefab.GetComponent<Hook>();
        hookEndPoint = hookComp.endPoint;
        hookComp.input = this;
  
        hookFishingLinePrefab = Instantiate(hookFishingLine, hookEndPoint.position, Quaternion.identity) as GameObject;
        hookLineRenderAnimation = hookFishingLinePrefab.GetComponentInChildren<LineWave>();

        hookFishingLinePrefab.transform.position = hookEndPoint.position;
        hookFishingLinePrefab.transform.rotation = Quaternion.LookRotation(floatPrefab.transform.position - hookEndPoint.position, Vector3.right);
        hookLineRenderAnimation.lengh = Vector3.Distance(floatPrefab.transform.position, hookEndPoint.position);

        hookMotor = hookPrefab.GetComponent<ItemMotor>();
        hookMotor.joinedObject = floatMotor;
        hookMotor.velocity = Camera.main.transform.forward * hookForce;

        SetUpHpBar(true);

        if (biteHpValue != null)
        {
            biteHpValue.UpdateStat(curBiteHealth, maxBiteHealth);
        }

        // isFishing is set only after the float, hook, lines and HP bar exist, so Update's line
        // handling and a reel-in always find them.
        isFishing = true;
    }

    /// <summary>
    /// Rolls 0..99 against chance, so a chance of 50 gives 50 successes in 100. On success the
    /// biting creature is despawned and its fishingLoot given, then at most one entry of the loot
    /// table drops.
    /// </summary>
    void DropLoot()
    {
        int chanceRandom = Random.Range(0, 100);

        if (chanceRandom < chance)
        {
            // lastAttackedHealth is always assigned here, because isFloatBounce only becomes true
            // through Bite, which stores the biter first.
            lastAttackedHealth.Dispawn();

            if (lastAttackedHealth.fishingLoot != null)
            {
                fishLoot = lastAttackedHealth.fishingLoot;
                int fishLootCount = 1;

                // The drop appears within 0.3 units of the rod tip as a pickup with count 1 and is
                // told to auto-collect into the inventory.
                GameObject newLootDrop = Instantiate(fishLoot, this.rodEndPoint.transform.position + Random.insideUnitSphere * .3f, Quaternion.identity) as GameObject;
                newLootDrop.SendMessage("SetCount", fishLootCount);
                newLootDrop.SendMessage("SetPickup", true);
                newLootDrop.SendMessage("AutoCollect", inventory.transform);
            }
        }

        else if (chanceRandom >= chance)
        {
            return;
        }

        Debug.Log("Trying to obtain loot with chance: " + chanceRandom + "/" + chance);

        // Each loot entry that has a prefab gets its own Random.value roll, in array order; the
        // first success drops and returns, so earlier entries take precedence.
        foreach (LootDrop l in loot)
        {
            if (l.prefab != null)
            {
                if (Random.value < l.probability)
                {
                    // The integer Random.Range excludes its upper bound, so a count of 4 yields 1
                    // to 3 items.
                    int lootCount = Random.Range(1, l.count);

                    GameObject newLootDrop = Instantiate(l.prefab, this.rodEndPoint.transform.position + Random.insideUnitSphere * .3f, Quaternion.identity) as GameObject;
                    newLootDrop.SendMessage("SetCount", lootCount);
                    newLootDrop.SendMessage("SetPickup", true);
                    newLootDrop.SendMessage("AutoCollect", inventory.transform);

                    return;
                }
            }
        }    
    }

    IEnumerator Fishing()
    {
        // The bite window lasts a random floatBounceTime seconds; FloatBounce is started by name
        // so that it can be stopped by name here and in DisableFloat.
        isFloatBounce = true;

        StartCoroutine("FloatBounce");

        yield return new WaitForSeconds(floatBounceTime.GetRandomValue());

        StopCoroutine("FloatBounce");

        isFloatBounce = false;
    }

    IEnumerator FloatBounce()
    {
        AudioSource sound = floatPrefab.GetComponent<AudioSource>();

        while (true)
        {
            if (floatMotor != null)
            {
                // Each bounce pushes the float down along the camera's negative up axis with a
                // random force, plays its sound, and then waits a random floatBounceAmplitude
                // interval.
                floatMotor.velocity = -Camera.main.transform.up * floatBounceForce.GetRandomValue();
            }

            sound.Play();
            yield return new WaitForSeconds(floatBounceAmplitude.GetRandomValue());
        }
    }

    public void Bite(float damage, Health from)
    {
        lastAttackedHealth = from;

        // Only a bite outside a running window starts a new one; later bites in the same window
        // only change the bite health.
        if (!isFloatBounce)
        {
            StartCoroutine("Fishing");
        }

        // Damage is added, so negative values drain the bar; from 10, four bites of -3 reach -2
        // and end the cast.
        curBiteHealth += damage;

        if (biteHpValue != null)
        {
            biteHpValue.UpdateStat(curBiteHealth, maxBiteHealth);
        }

        if (curBiteHealth <= 0)
        {
            DisableFloat(true);
        }
    }

    public void SetUpHpBar(bool enabled)
    {
        if (displayValues.biteBackHpDisplay != null)
        {
            displayValues.biteBackHpDisplay.SetActive(enabled);
        }

        if (displayValues.biteEmptyHpDisplay != null)
        {
            displayValues.biteEmptyHpDisplay.SetActive(enabled);
        }

        if (displayValues.biteFullHpDisplay != null)
        {
            displayValues.biteFullHpDisplay.SetActive(enabled);
        }
    }

    /// <summary>
    /// Every destroy is null-checked, so this also runs cleanly when nothing is spawned, as in
    /// OnDisable, which passes false to skip the cooldown indicator.
    /// </summary>
    public void DisableFloat(bool cdIndicator)
    {
        if (floatPrefab != null)
        {
            Destroy(floatPrefab);
        }

        if (floatFishingLinePrefab != null)
        {
            Destroy(floatFishingLinePrefab);
        }

        if (hookFishingLinePrefab != null)
        {
            Destroy(hookFishingLinePrefab);
        }

        if (hookPrefab != null)
        {
            Destroy(hookPrefab);
        }

        if (indicator != null && cdIndicator)
        {
            indicator.AutoIndicator(coolDown, iconName);
        }

        isFishing = false;

        // The coroutines are stopped by name, to match how Bite and Fishing started them.
        StopCoroutine("FloatBounce");
        StopCoroutine("Fishing");

        isFloatBounce = false;

        SetUpHpBar(false);
    }

    void OnDisable()
    {
        DisableFloat(false);
    }
}
