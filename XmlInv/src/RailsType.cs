/*
 * Stores which kind of rails piece this object is. Only RailsT switch pieces react. Awake caches
 * the world before Start reads it. Start loads the block at the floored position, the sound on the
 * object tagged DoorSound and the Animation component. Each click flips the switch by writing
 * block data 6 (left) or 5 (right) and playing the matching animation.
 */
using UnityEngine;
using Blocksters.MathLib;
using Blocksters.Terrain;
using Blocksters.Terrain.chunk;

public class RailsType : MonoBehaviour
{
	public enum Type
	{
		RailsDefault, Rails90, RailsT, RailsUP, RailsX, RailsSpeedUp
	}

	AudioSource sound;
	Animation animation;
	IWorld world;
	Block block;
	public GameObject tRailsLeft;
	GameObject tRails;
	public Type type;

	public enum TRails
	{
		Left,
		Right
	}

	public TRails tRailsType;

	void Awake()
	{
		world = MasterDatabase.instance.terrain.world;
	}

	void Start()
	{
		if (type != Type.RailsT) return;
		// This cached block supplies the type that SetLeft and SetRight write back.
		block = world[Current(transform.position)];
		sound = GameObject.FindGameObjectWithTag("DoorSound").GetComponent<AudioSource>();
		animation = gameObject.GetComponent<Animation>();

		// Block data 6 marks a left switch, 5 a right one; a saved left switch swaps this object
		// for the left prefab, keeping parent and pose, and the owning Rails tracks it as its model.
		if (block.data == 6 && tRailsType != TRails.Left)
		{
			tRails = Instantiate(tRailsLeft, transform.position, transform.rotation) as GameObject;
			tRails.transform.parent = transform.parent;
			transform.parent.GetComponent<Rails>().currentRail = tRails;
			Destroy(gameObject);
		}
	}

	void SetLeft()
	{
		// The switch state lives in the world block data, so Start can restore it when the object
		// is created again; no light value is passed.
		world[Current(transform.position)] = new Block(block.type,6);
		if (animation != null) animation.Play("Left");
		tRailsType = TRails.Left;
	}

	void SetRight()
	{
		world[Current(transform.position)] = new Block(block.type, 5);
		if (animation != null) animation.Play("Right");
		tRailsType = TRails.Right;
	}
	
	/// <summary>
	/// Sound plays only when NGUI is not muted and the DoorSound object was found.
	/// </summary>
	void OnClick()
	{
		if (type != Type.RailsT) return;
		if (!NGUITools.mute && sound != null) sound.Play();

		// The current state decides the target: Right goes to Left and Left goes to Right.
		if (tRailsType == TRails.Right)
		{
			SetLeft();
		}
		else if (tRailsType == TRails.Left)
		{
			SetRight();
		}
	}
	
	/// <summary>
	/// Floors each axis, so (2.7, -0.3, 5.0) becomes (2, -1, 5).
	/// </summary>
	Vector3i Current(Vector3 pos) { return Vector3i.Floor(pos); }
}
