/*
 * Passes bites on the hook to the FishRodInput that spawned it, which SpawnHook assigns to input;
 * the static bite field holds the most recently enabled hook.
 */
using UnityEngine;

public class Hook : MonoBehaviour
{
    public Transform endPoint;
    public static GameObject bite;
    [System.NonSerialized]
    public FishRodInput input;

    void OnEnable()
    {
        bite = gameObject;
    }

    public void Bite(float damage, Health from)
    {
        if (input != null)
        {
            input.Bite(damage, from);
        }
    }
}
