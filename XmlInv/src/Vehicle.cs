using System.Collections;
using UnityEngine;

/// <summary>
/// Something the player rides (car, boat). A click mounts it and the jump button gets off. While
/// mounted the player's own motor is off, the player sits on the seat and the move input steers the
/// vehicle's motor; UpdateAudio runs for the vehicle's whole life.
/// </summary>
public class Vehicle : MonoBehaviour
{
	public VehicleMotor vehicleMotor;
	/// <summary>Where the rider sits; the vehicle's own position when not set.</summary>
	public Transform seat;
	public bool mounted;

	protected GameObject player;
	CharacterMotor playerMotor;

	protected virtual void Start()
	{
		player = GameObject.FindGameObjectWithTag("Player");
		playerMotor = player.GetComponent<CharacterMotor>();
		if (vehicleMotor == null)
			vehicleMotor = GetComponent<VehicleMotor>();
		vehicleMotor.vehicle = this;
		StartCoroutine(UpdateAudio());
	}

	void OnClick()
	{
		OnMount();
	}

	void Update()
	{
		if (mounted && Input.GetButtonDown("Jump"))
			UnMount();
	}

	/// <summary>Refused while the player rides something else.</summary>
	protected virtual void OnMount()
	{
		if (PlayerMounted.isMounted)
			return;
		mounted = true;
		PlayerMounted.mounted = gameObject;
		playerMotor.enabled = false;
	}

	/// <summary>The player is set down one unit above the seat, with the motor's input cleared.</summary>
	protected virtual void UnMount()
	{
		mounted = false;
		if (PlayerMounted.mounted == gameObject)
			PlayerMounted.mounted = null;
		playerMotor.enabled = true;
		vehicleMotor.throttle = vehicleMotor.steer = 0f;
		player.transform.position = Seat() + Vector3.up;
	}

	/// <summary>The rider's input reaches the motor, and the rider follows the seat.</summary>
	protected virtual void LateUpdate()
	{
		if (!mounted)
			return;
		vehicleMotor.throttle = Input.GetAxis("Vertical");
		vehicleMotor.steer = Input.GetAxis("Horizontal");
		player.transform.position = Seat();
	}

	protected virtual IEnumerator UpdateAudio()
	{
		yield break;
	}

	Vector3 Seat()
	{
		return (seat != null ? seat : transform).position;
	}
}
