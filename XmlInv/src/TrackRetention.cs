/*
 * Reports 1-, 7- and 30-day retention goals to an A/B testing variant, using a first-play
 * timestamp and a per-experiment stage key, both kept in PlayerPrefs. Start runs Activate at once
 * when testing is enabled, or defers it to a one-shot OnInit handler when testing is disabled. In
 * play mode the component destroys itself after one Activate.
 */
using UnityEngine;
using System;

public class TrackRetention: MonoBehaviour
{
    public ABTestingVariant variant;
    public string experiment;

	// Use this for initialization
	void Start ()
    {
        // If the manager is neither disabled nor enabled, Activate is never called.
        if (ABTestingManager.StatusDisabled)
        {
            ABTestingManager.OnInit += Init;
        }
        else if (ABTestingManager.StatusEnabled)
        {
            Activate();
        }
	}

    private void Init()
    {
        Activate();
        ABTestingManager.OnInit -= Init;
    }

    public void Activate()
    {
        DateTime now = DateTime.Now;
        string startDate = PlayerPrefs.GetString("StartDateTime", string.Empty);
        string key = experiment + " Retention Rate";
        
        // The first run only records the start time, so no goal can be tracked until a later run.
        if (string.IsNullOrEmpty(startDate))
        {
            // First time playing.
            startDate = now.ToString();
            PlayerPrefs.SetString("StartDateTime", startDate);
            Debug.Log("Started playing: " + startDate);
        }
        else
        {
            TimeSpan elapsedTime = now - DateTime.Parse(startDate);

            Debug.Log("Started playing: " + startDate);
            Debug.Log("Elapsed time: " + elapsedTime);
        
            // The stored stage is 0, 1, 7 or 30 and only moves forward, one step per matching
            // check.
            int previousRate = PlayerPrefs.GetInt(key, 0);

            if (variant == null)
            {
                variant = GetComponent<ABTestingVariant>();
            }

            if (variant != null)
            {
                // We need ABTesting to be initialized before letting the variant track goals.
                if (!variant.DidInit)
                {
                    variant.Activate();
                }

                // If the variant cannot initialize, nothing is saved, so a later run tries again.
                if (variant.DidInit)
                {
                    // Track retention rates maintaining order.
                    int days = elapsedTime.Days;
                    Debug.Log ("RETENTION: Days = " + days + " ; Rate = " + previousRate);
                    // The checks cascade within one call. Starting at stage 0 after 10 days, the
                    // 1-day goal sets stage 1, then the 7-day goal sets stage 7, and the 30-day
                    // goal waits for a later run.
                    if (days >= 1 && previousRate == 0)
                    {
                        Debug.Log ("1-Day Retention Rate");
                        PlayerPrefs.SetInt (key, 1);
                        variant.TrackGoal ("1-Day Retention Rate");
                        previousRate = 1;
                    }
                    if (days >= 7 && previousRate == 1)
                    {
                        Debug.Log ("7-Day Retention Rate");
                        PlayerPrefs.SetInt (key, 7);
                        variant.TrackGoal ("7-Day Retention Rate");
                        previousRate = 7;
                    }
                    if (days >= 30 && previousRate == 7)
                    {
                        Debug.Log ("30-Day Retention Rate");
                        PlayerPrefs.SetInt (key, 30);
                        variant.TrackGoal ("30-Day Retention Rate");
                    }
                }
            }
        }

        if (Application.isPlaying)
        {
            Destroy(this);
        }
    }
}
