/*
 * When FishRodInput.OnThrow fires, this plays the "Shoot" animation and returns to "Idle" after
 * throwAnimationLength seconds. It subscribes in OnEnable and unsubscribes in OnDisable, so only
 * enabled rods react, and each enabled rod counts as a subscriber that lets a throw happen.
 */
using UnityEngine;
using System.Collections;

public class FishRod : MonoBehaviour
{
    public Animation animation;
    public Transform endPoint;

    public float throwAnimationLength = 3f;

    public void ThrowFloat()
    {
        StartCoroutine("Animate");
    }

    IEnumerator Animate()
    {
        animation.CrossFade("Shoot");
        yield return new WaitForSeconds(throwAnimationLength);
        animation.CrossFade("Idle");
    }

    void OnEnable()
    {
        FishRodInput.OnThrow += this.ThrowFloat;
        animation.CrossFade("Idle");
    }

    void OnDisable()
    {
        FishRodInput.OnThrow -= this.ThrowFloat;
    }
}
