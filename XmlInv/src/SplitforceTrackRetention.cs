/*
 * Stores the first play time in PlayerPrefs and, on later runs, reports 1-, 7- and 30-day
 * retention goals to a split-test variation. Start runs a coroutine that checks once a second
 * until the A/B manager has initialized.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnitySplitForce;

public class SplitforceTrackRetention : MonoBehaviour
{
	public string variantName;

	public static void TrackRetentionRate(string experiment)
	{
		DateTime now = DateTime.Now;
		string startDateString = PlayerPrefs.GetString("StartDateTime", string.Empty);

		if (string.IsNullOrEmpty(startDateString))
		{
			// The first run only stores the start time and tracks no goal.
			startDateString = now.ToString();
			PlayerPrefs.SetString("StartDateTime", startDateString);
			Debug.Log("Started playing: " + startDateString);
		}
		else
		{
			TimeSpan timeDiff = now - DateTime.Parse(startDateString);
			Debug.Log("Started playing: " + startDateString);
			Debug.Log("Elapsed time: " + timeDiff);

			string rateString = experiment + " Retention Rate";
			// A stored rate of 0, 1, 7 or 30 records which milestone has been sent, so each goal
			// is sent at most once and in order.
			int rateInt = PlayerPrefs.GetInt(rateString, 0);

			SFVariation variant = SFManager.Instance.initExperiment(experiment);
			if (variant != null)
			{
				int days = timeDiff.Days;

				Debug.Log("RETENTION: Days = " + days + " ; Rate = " + rateInt);

				if (days >= 1 && rateInt == 0)
				{
					Debug.Log("1-Day Retention Rate");
					PlayerPrefs.SetInt(rateString, 1);
					variant.trackGoal("1-Day Retention Rate");
					// Updating rateInt lets one call pass several milestones: with days = 8 and a
					// stored rate of 0, both the 1-day and 7-day goals are sent.
					rateInt = 1;
				}

				if (days >= 7 && rateInt == 1)
				{
					Debug.Log("7-Day Retention Rate");
					PlayerPrefs.SetInt(rateString, 7);
					variant.trackGoal("7-Day Retention Rate");
					rateInt = 7;
				}
	
				if (days >= 30 && rateInt == 7)
				{
					Debug.Log("30-Day Retention Rate");
					PlayerPrefs.SetInt(rateString, 30);
					variant.trackGoal("30-Day Retention Rate");
				}
		
				variant.endVariation();
			}
		}
	}

	void Start()
	{
		StartCoroutine(Track());
	}

	IEnumerator Track()
	{
		while (!ABTestingManager.DidInit)
		{
			yield return new WaitForSeconds(1f);
		}

		TrackRetentionRate(variantName);
	}
}
