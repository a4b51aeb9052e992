using System.Collections.Generic;
using UnityEngine;

/// <summary>Shows its object only once the premium purchase is made (PlayerPrefs "Premium" = 1).</summary>
public class IfPremium : MonoBehaviour
{
	private static readonly List<IfPremium> all = new List<IfPremium>();

	public GameObject target;

	void Awake()
	{
		all.Add(this);
		Refresh();
	}

	void OnDestroy()
	{
		all.Remove(this);
	}

	void Refresh()
	{
		target.SetActive(PlayerPrefs.GetInt("Premium", 0) == 1);
	}

	/// <summary>Called after a completed purchase: every premium object is shown.</summary>
	public static void Activate()
	{
		foreach (IfPremium premium in all.ToArray())
			premium.Refresh();
	}
}
