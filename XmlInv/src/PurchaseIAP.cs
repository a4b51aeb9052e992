/*
 * Serves as the base for store buttons. On enable it looks up the product for sku, hides itself if
 * the store doesn't know that sku, and otherwise shows the localized price. Purchase turns off ads
 * and passes the subclass's OnPurchaseCompleted to the IAP manager as the callback.
 */
using UnityEngine;
using UnityEngine.Purchasing;

public abstract class PurchaseIAP : MonoBehaviour
{
    public string sku;
    public UILabel priceLabel;
    public UILabel title;
    public bool checkPiracy = false;

    protected virtual void OnEnable()
    {
        UnityEngine.Purchasing.Product item = IAPManager.instance.GetProduct(sku);
        if (item == null)
        {
            Debug.LogWarning("PURCHASE IAP: invalid item sku: " + sku);
            // Subclasses run their own OnEnable work before calling this, so that work has already
            // happened when the button hides itself.
            this.gameObject.SetActive(false);
            return;
        }

        priceLabel.text = item.metadata.localizedPriceString;
    }

    protected abstract void OnPurchaseCompleted(UnityEngine.Purchasing.Product item);

    protected virtual void Purchase()
    {
        AdManager.displayAds = false;
        IAPManager.instance.Purchase(sku, OnPurchaseCompleted);
    }
}
