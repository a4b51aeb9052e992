using UnityEngine;

/// <summary>
/// Sells a skill reset whose price comes from the stats collector, paid in diamonds or in an
/// inventory item named by askName and askData.
/// </summary>
public class SkillResetPurchase: ItemExperiment
{
    public StatsCollector stats;

    public NumberExperiment number;
    public UILabel price;

    public string askName;
    public byte askData;

    private int askCount;

    //SOUND
    protected static AudioSource purchaseSound;

    private void Awake()
    {
        // Cache sound gameobject.
        if (purchaseSound == null)
        {
            purchaseSound = GameObject.FindWithTag("PurchaseSounds").GetComponent<AudioSource>();
        }

        stats = stats ?? GameObject.FindGameObjectWithTag("Settings").GetComponent<StatsCollector>();
    }

    public void OnEnable()
    {
        // Activate the number experiement here to give it time to send the "SetMaterial:Number" message
        number.Activate();

        _offerItem = InvDatabase.CreateItem("Skill Reset", 0, 1);
    }

    private void OnDisable()
    {
        // Deactivate the number experiement here to give it time to send the "SetMaterial:Number:Reset" message
        number.Deactivate();
    }

    /// <summary>
    /// The price is re-read from stats on each refresh, so the label and ask item follow the
    /// current reset cost.
    /// </summary>
    public override void RefreshAsk()
    {
        askCount = stats.ResetSkillCost;
        price.text = askCount.ToString();

        _askItem = InvDatabase.CreateItem(askName, askData, askCount);
    }

    // Use this for initialization
    protected override void Start()
    {
        inventory = inventory ?? GameObject.FindGameObjectWithTag("Inventory").GetComponent<InventoryCollector>();
    }

    public override bool CanPurchase()
    {
        // Check to see if the experiement is valid
        if (number.Value < 0f)
        {
            Debug.LogWarning("Value: " + number.Value);
            return false;
        }

        // Diamonds are held outside the inventory, so they pass on DiamondManager's balance even
        // when the inventory check fails.
        if (inventory.CanRemove(askName, askData, askCount) || (askName == "Diamond" && DiamondManager.amount >= askCount))
        {
            // Can remove crafting ingredients
            return true;
        }

        // No room to collect items.
        if (askName == "Diamond")
        {
            stats.GetComponent<Inventory>().ShowMoreDiamond();
        }
        else
        {
            Notify.Notification("You don't have enough " + askName + ".", Color.green, 2f);
        }

        return false;
    }

    public override void Purchase()
    {
        // Remove needed ingredients from player's inventory
        if (askName == "Diamond")
        {
            DiamondManager.Spend(askCount);
        }
        else
        {
            inventory.Remove(askName, askData, askCount);
        }

        // Sound effect
        if (!NGUITools.mute)
        {
            purchaseSound.Play();
        }

        stats.ResetSkillsPurchase();
    }

    public override void CheckPurchase()
    {
        if (CanPurchase())
        {
            Purchase();

            // The experiement needs to track this first to update the ab testing variant before calling the ab testing goal.
            ABTestingVariant abVariant = number.Variant;
            if (abVariant != null && abVariant.DidInit)
            {
                abVariant.TrackGoal("Purchased", _askItem.count);
            }
        }
    }
}
