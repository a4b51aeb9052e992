using UnityEngine;

/// <summary>
/// The HUD buttons shown while riding a minecart: forward, backward, stop and get off, passed to the
/// cart that is ridden.
/// </summary>
public class ElevatorButtons : MonoBehaviour
{
	public Minecart activatedMinecart;

	void MoveForward() { if (activatedMinecart != null) activatedMinecart.MoveForward(); }
	void MoveBackward() { if (activatedMinecart != null) activatedMinecart.MoveBackward(); }
	void Stop() { if (activatedMinecart != null) activatedMinecart.Stop(); }
	void UnMount() { if (activatedMinecart != null) activatedMinecart.UnMount(); }
}
