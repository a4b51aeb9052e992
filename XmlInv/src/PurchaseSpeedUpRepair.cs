/*
 * Works like the speed-up purchase, but prices from the cost field instead of the clock. Activate
 * and Deactivate switch the A/B variant and the number experiment, and Activate takes
 * costPerMinute from the experiment's value. If no experiment is set, the inspector value stays.
 */
using UnityEngine;

public class PurchaseSpeedUpRepair : PurchaseSpeedUp
{

    public NumberExperiment number;
    /// <summary>
    /// Set at runtime, not saved with the component.
    /// </summary>
    [System.NonSerialized]
    public double cost;

    public void Activate()
    {
        if (variant != null)
        {
            variant.Activate();
        }

        if (number != null)
        {
            number.Activate();
            costPerMinute = (float) number.Value;
        }
        else
        {
            Debug.LogWarning("PURCHASE REPAIR: number experiment (null)");
        }
    }

    public void Deactivate()
    {
        if (number != null)
        {
            number.Deactivate();
        }

        if (variant != null)
        {
            variant.Deactivate();
        }
    }

    protected override void Update()
    {
        // A negative cost ends the offer and runs the base OnDisable view swap.
        if (cost < 0)
        {
            Debug.Log("PURCHASE REPAIR: Ending timer");
            this.enabled = false;
        }
        else
        {
            // For example, costPerMinute 1.5 with cost 4 gives 6. With cost 3.1 it gives 4.65,
            // which rounds up to 5.
            currentCost = (int)System.Math.Ceiling(costPerMinute * cost);
            labelCost.text = currentCost.ToString();
        }
    }
}
