/*
 * Sells a managed creative item. On enable it takes the sku from IAPInventory for skuType, then
 * runs the shared product lookup. A successful purchase marks the player premium and shows and
 * selects the creative button. The purchase button then hides itself and the parent table closes
 * the gap. The price goes to the ads A/B variant in cents.
 */
using UnityEngine;
using UnityEngine.Purchasing;

public class PurchaseService : PurchaseIAP
{
    public IAPInventory.ManagedType skuType;
    public GameObject creativeButton;

    protected override void OnEnable()
    {
        if (IAPInventory.instance != null)
        {
            // Must run before base.OnEnable, which looks up the product by sku. Without an
            // IAPInventory, the sku set in the inspector is used.
            sku = IAPInventory.instance[skuType];
        }
        base.OnEnable();
    }

    protected override void Purchase()
    {
        Analytics.LogEvent("Initiate creative purchase", new string[] { "sku:" + sku });
        base.Purchase();
    }

    protected override void OnPurchaseCompleted(UnityEngine.Purchasing.Product item)
    {
        if (item != null)
        {
            Analytics.LogEvent("Purchase Creative", new string[] { "id:" + sku, "price:" + item.metadata.localizedPriceString });

            PlayerPrefs.SetInt("Premium", 1);
            PlayerPrefs.Save();

            creativeButton.SetActive(true);
            // Unchecks every checkbox under the parent, then checks only the creative button's, so
            // it ends up the single selected option.
            var checkboxes = transform.parent.GetComponentsInChildren<UICheckbox>();
            foreach (var checkbox in checkboxes)
            {
                checkbox.isChecked = false;
            }
            creativeButton.GetComponent<UICheckbox>().isChecked = true;
            gameObject.SetActive(false);
            // Repositioning after the deactivation lets the table lay out without this button.
            transform.parent.GetComponent<UITable>().Reposition();

            GameObject ads = GameObject.FindGameObjectWithTag("ShowAds");
            if (ads != null)
            {
                // Truncated. For example, 2.99 becomes 299.
                int intCents = (int)(item.metadata.localizedPrice * 100);
                ABTestingVariant abVariant = ads.GetComponent<ABTestingVariant>();
                abVariant.TrackGoal("Cash", intCents);
            }

            IfPremium.Activate();
        }
        else
        {
            Debug.LogWarning("purchase failed");
        }
    }
}
