/*
 * Keeps the latest press state reported through OnPress in a public flag.
 */
using UnityEngine;

public class CrossController : MonoBehaviour {
    public bool pressed;

    private void OnPress(bool pressed) {
        this.pressed = pressed;
    }
}
