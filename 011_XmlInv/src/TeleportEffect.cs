using System;
using UnityEngine;

/// <summary>The teleport's effect (object tagged "Tools"); here only the event a teleport raises.</summary>
public class TeleportEffect : MonoBehaviour
{
	public static event Action OnTeleport;

}
