/*
 * Offers to skip a running timer for diamonds. Enabling shows the purchase controls, and disabling
 * swaps in the disabled view. While enabled, Update works out each frame the diamond cost of the
 * minutes left until displayTime.finalTime, and ends itself once that time has passed. Purchase
 * spends the current cost, tracks it, raises OnPurchase and disables itself. A player without
 * enough diamonds is sent to the more-diamonds screen.
 */
using System;
using UnityEngine;

public class PurchaseSpeedUp : MonoBehaviour
{
    public UIDisplayTime displayTime;

    public UILabel labelCost;
    public float costPerMinute;
    protected int currentCost;

    public GameObject purchaseButton;
    public GameObject enabledSpeedUp;
    public GameObject disabledSpeedUp;

    public Inventory settings;

    public ABTestingVariant variant;

    /// <summary>
    /// Raised only after diamonds are spent, so listeners can end the timer.
    /// </summary>
    public event Action OnPurchase;

    void OnEnable()
    {
        Debug.Log("PURCHASE SPEED: Enabled", gameObject);

        if (purchaseButton != null)
        {
            purchaseButton.SetActive(true);
        }

        if (enabledSpeedUp != null)
        {
            enabledSpeedUp.SetActive(true);
        }

        if (disabledSpeedUp != null)
        {
            disabledSpeedUp.SetActive(false);
        }

        displayTime.enabled = true;
        labelCost.enabled = true;
    }

    protected virtual void Update()
    {
        // Compares local DateTime.Now against finalTime, so finalTime must also be in local time.
        float minutes = (float)(displayTime.finalTime - DateTime.Now).TotalMinutes;
        if (minutes < 0)
        {
            Debug.Log("PURCHASE SPEED: Ending timer");
            // Disabling runs OnDisable, which hides the purchase button and shows the disabled
            // view.
            this.enabled = false;
        }
        else
        {
            // Rounds up. For example, costPerMinute 2 with 3.2 minutes left gives 6.4, which
            // becomes 7.
            currentCost = (int)Math.Ceiling(costPerMinute * minutes);
            labelCost.text = currentCost.ToString();
        }
    }

    void OnDisable()
    {
        Debug.Log("PURCHASE SPEED: Disabled", gameObject);

        if (purchaseButton != null)
        {
            purchaseButton.SetActive(false);
        }

        if (enabledSpeedUp != null)
        {
            enabledSpeedUp.SetActive(false);
        }

        if (disabledSpeedUp != null)
        {
            disabledSpeedUp.SetActive(true);
        }

        displayTime.enabled = false;
        labelCost.enabled = false;
    }

    public void UseButton()
    {
        Purchase();
    }

    public void Purchase()
    {
        // A cost of zero does nothing, as before the first Update has priced anything.
        if (currentCost > 0)
        {
            if (DiamondManager.amount >= currentCost)
            {
                DiamondManager.Spend(currentCost);

                if (variant != null)
                {
                    variant.TrackGoal("Purchased", currentCost);
                }

                if (OnPurchase != null)
                {
                    OnPurchase();
                }

                // Disabling straight after the purchase hides the button, so the same time can't
                // be bought twice.
                this.enabled = false;
                if (!NGUITools.mute)
                {
                    GameObject.FindWithTag("PurchaseSounds").GetComponent<AudioSource>().Play();
                };
            }
            else
            {
                settings.ShowMoreDiamond();
            }
        }
    }
}
