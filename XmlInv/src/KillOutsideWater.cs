/*
 * Hurts a creature that stays out of water. Update adds up the time while the motor reports it is
 * not swimming and resets the count in water. Once a second, the Damage coroutine applies damage
 * once that time exceeds timeBeforeDamage.
 */
using UnityEngine;
using System.Collections;

[RequireComponent(typeof(AICharacterMotor))]
[RequireComponent(typeof(Health))]
public class KillOutsideWater : MonoBehaviour
{
    public float timeBeforeDamage = 10;
    public float damage = 10;

    float currentTime;
    Health health;
    AICharacterMotor motor;
    MobLvl lvl;

    void Start()
    {
        currentTime = 0;
        motor = gameObject.GetComponent<AICharacterMotor>();
        health = gameObject.GetComponent<Health>();
        // MobLvl is not a required component, so without it the damage loop never applies damage.
        lvl = gameObject.GetComponent<MobLvl>();

        StartCoroutine(Damage());
    }

    void Update()
    {
        if (motor == null) return;

        if (!motor.swimming.swimming)
            currentTime += Time.deltaTime;
        else
            currentTime = 0;
    }

    IEnumerator Damage()
    {
        while (true)
        {
            if (health != null && lvl != null)
            {
                if (currentTime > timeBeforeDamage)
                {
                    // The amount is passed as a negative value and scaled by the level's strength
                    // modifier: a damage of 10 with a modifier of 1.5 gives -15 per second.
                    health.Attacked(-(damage * lvl.lvlStrModifier), null, null, InvEffect.Identifier.NormalDamage);
                }
            }
            yield return new WaitForSeconds(1);
        }
    }
}
