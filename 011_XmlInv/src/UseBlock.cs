using UnityEngine;
using Blocksters.Terrain.chunk;

/// <summary>Tells whether a block is one a press uses (a door opens, a sign reads) rather than one a held tool acts past.</summary>
public class UseBlock : MonoBehaviour
{
	public static UseBlock instance;

	void Awake()
	{
		instance = this;
	}

	public bool VerifyUsable(BlockHit hit)
	{
		return hit != null && (hit.block.type == BlockTypes.Door || hit.block.type == BlockTypes.Sign);
	}
}
