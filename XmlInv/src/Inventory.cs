using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The play scene's settings and window controller (object tagged "Settings"): whether input
/// reaches the game, the open windows, and the HUD buttons other scripts switch.
/// </summary>
public partial class Inventory : MonoBehaviour
{
	public static Inventory Instance;
	/// <summary>False while input must not reach the world (a modal window, a cut scene).</summary>
	public static bool allowInput = true;
	public static bool isPaused;

	/// <summary>Windows that stop play input while one is open.</summary>
	public List<GameObject> windows = new List<GameObject>();
	public GameObject mainGUI;
	public GameObject JumpButton;
	public GameObject FlyButton;
	public GameObject GunButton;
	public GameObject BowButton;
	public GameObject dailyDiamondsWindow;
	public GameObject questWindow;

	void Awake()
	{
		Instance = this;
		allowInput = true;
		isPaused = false;
	}

	public bool isWindowOpen()
	{
		foreach (GameObject window in windows)
			if (window != null && window.activeInHierarchy)
				return true;
		return false;
	}

	/// <summary>Opens a window: the cursor is freed and the game pauses.</summary>
	public void ShowWindow(GameObject window)
	{
		window.SetActive(true);
		if (UICustomCursor.current != null)
			UICustomCursor.current.Locked = false;
		isPaused = true;
	}

	public void ShowQuestPanel()
	{
		ShowWindow(questWindow);
	}

	/// <summary>Back to play: every window closed, the cursor locked, the game running.</summary>
	public void GameMode()
	{
		KillGUI();
		if (UICustomCursor.current != null)
			UICustomCursor.current.Locked = true;
		isPaused = false;
		allowInput = true;
	}

	public void KillGUI()
	{
		foreach (GameObject window in windows)
			if (window != null)
				window.SetActive(false);
	}
}
