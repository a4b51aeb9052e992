/*
 * Defines empty OnEnable and Awake hooks, and Start calls OnEnable once more.
 */
using UnityEngine;

public class IfIAP : MonoBehaviour
{
    void OnEnable()
    {
    }

    void Awake()
    {
    }

    void Start()
    {
        OnEnable();
    }
}
