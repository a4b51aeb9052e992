/*
 * Spins the object about its local Y axis at rotationAmount degrees per second while the assigned
 * motor is enabled.
 */
using UnityEngine;

public class TorchFlyingAnimation : MonoBehaviour
{
    private Transform t;
    public float rotationAmount = 50.0f;
    public ItemMotor motor;

    void Awake()
    {
        this.t = transform;
    }

    void Update()
    {
        if (motor.enabled)
        {
            t.transform.Rotate(0, (rotationAmount * Time.deltaTime), 0);
        }
    }
}
