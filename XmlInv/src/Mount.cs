using UnityEngine;

/// <summary>A creature or vehicle that can carry the player.</summary>
public class Mount : MonoBehaviour
{
	public bool mounted;
}

/// <summary>What the player rides, if anything.</summary>
public static class PlayerMounted
{
	public static GameObject mounted;

	public static bool isMounted { get { return mounted != null; } }
}
