using UnityEngine;

/// <summary>The player's experience; the storage rows hold a reference to it, nothing reads it yet.</summary>
public class Experience : MonoBehaviour
{
}
