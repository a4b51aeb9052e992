/*
 * A single store slot that trades an ask item for an offer item. Pending GameItem pairs written
 * into _offerItem and _askItem, for example by StoreInventory, become inventory items the next
 * time the slot is enabled; this fills the icons and labels and sets offerItem and askItem.
 * CheckPurchase then checks that the player can pay, either from the inventory or, for Diamond,
 * from DiamondManager, and has room for the offer. It then performs the trade, saves, logs
 * analytics and refreshes the count display.
 */
using UnityEngine;

public class StoreItem: MonoBehaviour
{
    public InventoryCollector inventory;
    public Inventory settings;

    public string description;

    [SerializeField]
    private DisplayCount display;

    public InvDatabase.GameItem _offerItem;
    [SerializeField]
    private UISprite offerIcon;
    [SerializeField]
    private UILabel offerLabel;

    public InvDatabase.GameItem _askItem;
    [SerializeField]
    private UISprite askIcon;
    [SerializeField]
    private UILabel askLabel;

    /// <summary>
    /// Set only by UpdateOffer and UpdateAsk, so the purchase methods need at least one OnEnable
    /// with pending items before they are used.
    /// </summary>
    private InvGameItem offerItem;
    private InvGameItem askItem;

    //SOUND
    protected static AudioSource purchaseSound;

    // Use this for initialization
    private void Start()
    {
        // Cache sound gameobject.
        if (purchaseSound == null)
        {
            // The sound source is static and shared by every StoreItem, so only the first Start
            // looks it up.
            purchaseSound = GameObject.FindWithTag("PurchaseSounds").GetComponent<AudioSource>();
        }

        inventory = inventory ?? GameObject.FindGameObjectWithTag("Inventory").GetComponent<InventoryCollector>();
        settings = settings ?? GameObject.FindWithTag("Settings").GetComponent<Inventory>();
    }

    private void OnEnable()
    {
        // Pending items are consumed and cleared, so re-enabling keeps the current display until
        // new pending items are assigned.
        if (_offerItem != null)
        {
            InvGameItem _item = InvDatabase.CreateItem(_offerItem);
            // The created item's count is scaled by its durability, so count 3 with durability 5
            // gives 15.
            _item.count *= _item.durability;
            UpdateOffer(_item, offerIcon, offerLabel);
            _offerItem = null;
        }

        if (_askItem != null)
        {
            InvGameItem _item = InvDatabase.CreateItem(_askItem);
            _item.count *= _item.durability;
            UpdateAsk(_item, askIcon, askLabel);
            _askItem = null;
        }
    }

    private void VerifyPurchase()
    {
        settings.ShowVerifyPurchase(gameObject, offerItem, askItem, this.description);
        // Analytics
        Analytics.LogEvent("Verify NPC Purchase", new string[]
                            {
                "offerName:" + offerItem.name,                                           //Text
                "offerData:" + (int)offerItem.data,                                      //Int
                "offerCount:" + offerItem.count,                                         //Int
                "askName:" + askItem.name,                                               //Text
                "askData:" + (int)askItem.data,                                          //Int
                "askCount:" + askItem.count,                                             //Int
            }
        );
    }

    private bool CanPurchase()
    {
        // A Diamond ask can be paid from DiamondManager even when the inventory check fails;
        // holding 50 diamonds with askItem.count 40 passes.
        if (inventory.CanRemove(askItem) || (askItem.name == "Diamond" && DiamondManager.amount >= askItem.count))
        {
            // Can remove crafting ingredients

            if (inventory.CanCollect(offerItem))
            {
                // Can collect resulting items
                return true;
            }
            else
            {
                // Analytics
                Analytics.LogEvent("Purchased Item Failed", new string[]
                                {
                        "offerName:" + offerItem.name,                                           //Text
                        "offerData:" + (int)offerItem.data,                                      //Int
                        "offerCount:" + offerItem.count,                                         //Int
                        "askName:" + askItem.name,                                               //Text
                        "askData:" + (int)askItem.data,                                          //Int
                        "askCount:" + askItem.count,                                             //Int
                }
                );

                // No room to collect items.
                Notify.Notification(T.UI("Not enough room in inventory."), Color.red, 2f);
                // Failing the room check logs analytics and notifies the player before returning
                // false, and nothing has been removed yet.
                return false;
            }
        }
        else
        {
            // A Diamond shortfall calls ShowMoreDiamond on the Settings object's Inventory, while
            // other items get a localized notice.
            if (askItem.name == "Diamond")
            {
                GameObject.FindWithTag("Settings").GetComponent<Inventory>().ShowMoreDiamond();
            }
            else
            {
                // localized
                Notify.Notification(T.UI("You don't have enough {0}.", askItem.name), Color.red, 2f);
            }

        }

        return false;
    }

    /// <summary>
    /// Assumes CanPurchase already passed and repeats no checks. Payment comes from DiamondManager
    /// for Diamond and from the inventory otherwise, before the offer is collected.
    /// </summary>
    public virtual void Purchase()
    {
        // Remove needed ingredients from player's inventory
        if (askItem.name == "Diamond")
        {
            DiamondManager.Spend(askItem.count);
        }
        else
        {
            inventory.Remove(askItem.name, askItem.data, askItem.count);
        }

        // Add items to player's inventory
        inventory.Collect(offerItem.name, offerItem.data, offerItem.count);

        // Sound effect
        if (!NGUITools.mute)
        {
            purchaseSound.Play();
        }

        // Saving happens after both inventory changes, so the stored state includes the whole
        // trade.
        CharPrefs.Current().Save();
        // Analytics
        Analytics.LogEvent("Purchased Item", new string[]
                            {
                "offerName:" + offerItem.name,                                           //Text
                "offerData:" + (int)offerItem.data,                                      //Int
                "offerCount:" + offerItem.count,                                         //Int
                "askName:" + askItem.name,                                               //Text
                "askData:" + (int)askItem.data,                                          //Int
                "askCount:" + askItem.count,                                             //Int
            }
        );
    }

    public virtual void CheckPurchase()
    {
        // CanPurchase shows its own failure notices, so nothing else is shown here on failure.
        if (CanPurchase())
        {
            Purchase();
            // display is refreshed only after a successful trade.
            display.Refresh();
            // localized
            Notify.Notification(T.UI("Purchase successful!"), Color.green, 2f);
        }
    }

    private void UpdateOffer(InvGameItem item, UISprite icon, UILabel count)
    {
        if (item != null)
        {
            offerItem = item;

            icon.atlas = item.iconAtlas;
            icon.spriteName = item.iconName;
            icon.color = item.color;
            icon.enabled = true;

            int stackCount = item.stackCount;
            count.text = "X " + stackCount.ToString();
            // The offer count label is hidden for single items, while the ask label in UpdateAsk
            // always shows.
            count.enabled = stackCount > 1;
        }
        else
        {
            // A null item leaves offerItem unchanged and hides the icon and label.
            Debug.LogWarning("STORE ITEM: Offer invalid");
            icon.enabled = false;
            count.enabled = false;
        }
    }

    private void UpdateAsk(InvGameItem item, UISprite icon, UILabel count)
    {
        if (item != null)
        {
            askItem = item;

            icon.atlas = item.iconAtlas;
            icon.spriteName = item.iconName;
            icon.color = item.color;
            icon.enabled = true;

            int stackCount = item.stackCount;
            count.text = stackCount.ToString();
            count.enabled = true;

            if (item.name == "Diamond")
            {
                // Diamond prices use blue text (RGB 43, 101, 160) with a white effect color; other
                // prices use white with black.
                count.color = new Color(43f / 255f, 101f / 255f, 160f / 255f);
                count.effectColor = Color.white;
            }
            else
            {
                count.color = Color.white;
                count.effectColor = Color.black;
            }
        }
        else
        {
            Debug.LogWarning("STORE ITEM: Ask invalid");
            icon.enabled = false;
            count.enabled = false;
        }
    }
}
