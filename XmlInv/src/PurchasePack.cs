/*
 * Sells a pack of diamonds whose size can come from a number experiment. When a purchase
 * completes, it awards the diamonds and sets the "Premium" preference. It reports the price in
 * cents to the experiment variant and to the ads A/B variant, then activates premium.
 */
using UnityEngine;
using UnityEngine.Purchasing;

public class PurchasePack : PurchaseIAP
{
    public UILabel countLabel;
    public int diamondCount;
    public NumberExperiment number;

    protected override void OnEnable()
    {
        if (number != null)
        {
            // The experiment is activated before its Value is read, and OnDisable deactivates it,
            // so it stays active only while the button is shown.
            number.Activate();
            diamondCount = (int)number.Value;
        }

        countLabel.text = diamondCount.ToString();
        // Runs after the count is set, so the base may still hide the button if the sku is
        // unknown.
        base.OnEnable();
    }

    protected override void Purchase()
    {
        Analytics.LogEvent("Initiate diamond purchase", new string[] { "pack:" + sku });
        base.Purchase();
    }

    protected void OnDisable()
    {
        if (number != null)
        {
            number.Deactivate();
        }
    }

    protected override void OnPurchaseCompleted(UnityEngine.Purchasing.Product item)
    {
        if (item != null)
        {            
            Analytics.LogEvent("Purchase Pack", new string[] { "pack:" + sku, "price:" + item.metadata.localizedPriceString });

            // Store diamonds
            DiamondManager.Award(diamondCount);
            PlayerPrefs.SetInt("Premium", 1);
            PlayerPrefs.Save();
            
            // Update analytics with the price in cents.
            int intCents = (int) (item.metadata.localizedPrice * 100);

            // Goals are only tracked on a variant that has finished initialising.
            if (number != null && number.Variant != null && number.Variant.DidInit)
            {
                number.Variant.TrackGoal("Cash", intCents);
            }

            // Also track the goal on the ads variant.
            GameObject ads = GameObject.FindGameObjectWithTag("ShowAds");
            if (ads != null)
            {
                ABTestingVariant abVariant = ads.GetComponent<ABTestingVariant>();
                abVariant.TrackGoal("Cash", intCents);
            }

            IfPremium.Activate();
        }
    }
}
