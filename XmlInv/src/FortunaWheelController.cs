/*
 * Spins a wheel from touch drags and counts finished spins, ignoring all input and rotation once
 * more than four have been counted. On enable it gathers every item priced above zero from the
 * databases and draws twelve at random for the wheel; disable clears both lists and the count.
 * Each frame, a moved touch that hits an object named like the wheel sets a smoothed speed, and
 * that speed then decays until the wheel stops, which counts one spin.
 */
using UnityEngine;
using System.Collections.Generic;

public class FortunaWheelController : MonoBehaviour
{
	
	public float rotationSpeed = 10;
	public float lerpSpeed = 1;
	public InvDatabase[] databases;
	public List<InvBaseItem> items;
	public List<InvBaseItem> wheelItems;
	int speenCount;
	bool dragging;

	public Vector3 speed = Vector3.zero;

	Vector3 avgSpeed = Vector3.zero;
	Vector3 targetSpeedX = Vector3.zero;
	bool trigger = true;
	public Transform wheel;
	public Camera wheelCamera;
	bool spinning = false;
	float i;
	
	void Update()
	{
		if (speenCount > 4)
			return;

		if (Input.touchCount > 0 && !spinning && Input.multiTouchEnabled)
		{
			Touch firstTouch = Input.GetTouch(0);
			Ray ray = wheelCamera.ScreenPointToRay(firstTouch.position);
			if (Input.GetTouch(0).phase == TouchPhase.Moved)
			{
				RaycastHit hit;
				if (Physics.Raycast(ray, out hit, 50))
				{

					GameObject TargetHit;
					TargetHit = hit.collider.gameObject;
					if (TargetHit.name == wheel.name)
					{

						Vector2 v = Input.GetTouch(0).deltaPosition;
						speed = new Vector3(v.x, -v.y, 0);
						// Exponential smoothing: at 60 fps the factor is about 0.083, so a
						// horizontal delta of 12 from a zero average gives a speed of about 1.
						avgSpeed = Vector3.Lerp(avgSpeed, speed, Time.deltaTime * 5);
						speed = avgSpeed;
						spinning = true;

						trigger = false;
					}
				}
			}
		}

		

		if (spinning)
		{
			i = Time.deltaTime * lerpSpeed;
			speed = Vector3.Lerp(speed, Vector3.zero, i);
		}

		

		// Any x speed at or below 0.001, including a negative one, zeroes speed and ends the spin.
		if (speed.x <= 0.001f)
		{
			speed = Vector3.zero;
			spinning = false;
		}

		wheel.Rotate(Vector3.forward * speed.x * rotationSpeed);

		// trigger is cleared only when a drag starts, so each drag counts once, after the wheel
		// has stopped.
		if (!trigger && !spinning)
		{
			ReduceAfterSpeen();
		}
	}

	void OnEnable()
	{
		foreach (InvDatabase item in databases)
		{
			foreach (InvBaseItem itemBase in item.items)
			{

				if (itemBase.price > 0)
				{
					items.Add(itemBase);
				}
			}
		}
		wheelItems = TakeRandomItems(12);
	}

	void OnDisable()
	{
		if (databases.Length == 0)
			return;
		items.Clear();
		wheelItems.Clear();
		speenCount = 0;
	}

	public void ReduceAfterSpeen()
	{
		trigger = true;
		speenCount++;
		Debug.Log("Items redused " + speenCount + " times");
	}

	/// <summary>
	/// Draws with replacement, so an item can appear more than once, and items must not be empty.
	/// </summary>
	List<InvBaseItem> TakeRandomItems(int count)
	{
		List<InvBaseItem> randItems = new List<InvBaseItem>();
		for (int i = 0; i < count; i++)
		{
			randItems.Add(items[Random.Range(0, items.Count)]);
		}

		return randItems;
	}

	/// <summary>
	/// Keeps the pricier of each neighbouring pair, so wheelItems needs count + 1 entries.
	/// </summary>
	List<InvBaseItem> ReduseItems(int count)
	{
		List<InvBaseItem> randItems = new List<InvBaseItem>();
		for (int i = 0; i < count; i++)
		{
			randItems.Add(ComparePrice(wheelItems[i], wheelItems[i + 1]));
		}

		return randItems;
	}

	InvBaseItem ComparePrice(InvBaseItem item1, InvBaseItem item2)
	{
		if (item1 == null)
			return item2;
		if (item2 == null)
			return item1;

		return item1.price > item2.price ? item1 : item2;
	}
}
