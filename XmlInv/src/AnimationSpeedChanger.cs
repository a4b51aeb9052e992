/*
 * Sets the playback speed of one named clip on the assigned Animation once, at Start.
 */
using UnityEngine;

public class AnimationSpeedChanger : MonoBehaviour
{
    public Animation animation;
    public string animationName;
    public float speed;

    void Start()
    {
        animation[animationName].speed = speed;
    }
}
