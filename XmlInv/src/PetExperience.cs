using UnityEngine;

/// <summary>The pet's experience; the storage rows hold a reference to it, nothing reads it yet.</summary>
public class PetExperience : MonoBehaviour
{
}
