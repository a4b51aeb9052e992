using System;
using UnityEngine;
using UnitySplitForce;

/// <summary>
/// Starts split testing: the SDK is given the default variations that ship with the game
/// (Resources/SplitTestDefaults.txt, "experiment = value" a line) and, once ready, OnInit is raised.
/// </summary>
public class ABTestingManager : MonoBehaviour
{
	enum Status { Disabled, Enabled, Failed }

	private static Status status = Status.Disabled;

	public static event Action OnInit;

	public static bool DidInit { get { return status == Status.Enabled; } }
	/// <summary>Not started yet: callers wait for OnInit.</summary>
	public static bool StatusDisabled { get { return status == Status.Disabled; } }
	public static bool StatusEnabled { get { return status == Status.Enabled; } }

	void Awake()
	{
		status = Status.Disabled;
	}

	void Start()
	{
		var asset = Resources.Load("SplitTestDefaults", typeof(TextAsset)) as TextAsset;
		if (asset != null)
		{
			foreach (string line in asset.text.Split('\n'))
			{
				int eq = line.IndexOf('=');
				if (eq > 0 && !line.StartsWith("#"))
					SFManager.Instance.defaults[line.Substring(0, eq).Trim()] = line.Substring(eq + 1).Trim();
			}
		}
		SFManager.Instance.init(ok => {
			status = ok ? Status.Enabled : Status.Failed;
			Debug.Log("AB TESTING: " + status);
			if (ok && OnInit != null)
				OnInit();
		});
	}
}
