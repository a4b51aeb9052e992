/*
 * Switches the left and right boost pieces between left only, right only and both on; no method
 * turns both off.
 */
using UnityEngine;

public class RailsSpeedUp : MonoBehaviour {

    public GameObject left;
    public GameObject right;

    public void ActiveLeft()
    {
        right.SetActive(false);
        left.SetActive(true);
    }

    public void ActiveRight()
    {
        right.SetActive(true);
        left.SetActive(false);
    }

    public void ActiveBoth()
    {
        right.SetActive(true);
        left.SetActive(true);
    }
}
