using UnityEngine;

/// <summary>The player's statistics holder on the Settings object (the scripts only look it up).</summary>
public class StatsCollector : MonoBehaviour
{
}
