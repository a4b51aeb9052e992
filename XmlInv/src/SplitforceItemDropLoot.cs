/*
 * Both drop overloads end in lootDrop.AttemptDrop, and the transform form passes on only its
 * position and rotation.
 */
using UnityEngine;

public class SplitforceItemDropLoot : ItemDropLoot
{
	public override bool AttemptDrop(Transform trans)
	{
		return AttemptDrop(trans.position, trans.rotation);
	}

	public override bool AttemptDrop(Vector3 position, Quaternion rotation)
	{
		return lootDrop.AttemptDrop(position, rotation);
	}
}
