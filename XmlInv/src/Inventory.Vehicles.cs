using UnityEngine;

/// <summary>The settings' parts that a ridden minecart switches: flying and the cart's buttons.</summary>
public partial class Inventory
{
	public Flight flight;
	public ElevatorButtons ElevatorButtons;
}

/// <summary>The player's fly mode, ended by riding.</summary>
public class Flight : MonoBehaviour
{
	public bool flying;


	public void StopFlying()
	{
		flying = false;
	}
}
