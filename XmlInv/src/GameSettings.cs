/// <summary>Player settings the input scripts read.</summary>
public static class GameSettings
{
	/// <summary>Touch split in halves (move and look) instead of aiming at the finger.</summary>
	public static bool SplitTouchControls = true;
}
