using UnityEngine;

/// <summary>The touch controls; the quest controller holds a reference to them, nothing reads it yet.</summary>
public class TouchControl : MonoBehaviour
{
}
