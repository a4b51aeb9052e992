/*
 * Names and activates every ABTestingExperiment under this object when it is enabled, and
 * deactivates them all when it is disabled.
 */
using UnityEngine;

public class StoreExperiments : MonoBehaviour
{
    public bool autoActivate = true;

    private void OnEnable()
    {
        int iter = 1;
        ABTestingExperiment[] experiements = gameObject.GetComponentsInChildren<ABTestingExperiment>();
        foreach (ABTestingExperiment experiement in experiements)
        {
            SplitforceVariant abVariant = experiement.gameObject.GetComponent<SplitforceVariant>();

            // Each experiment object must also carry a SplitforceVariant. Names follow
            // GetComponentsInChildren order from 1, so the third one found becomes "Store - Item
            // 3".
            abVariant.variantName = "Store - Item " + iter;

            experiement.Activate();
            iter++;
        }
    }

    private void OnDisable()
    {
        ABTestingExperiment[] experiements = gameObject.GetComponentsInChildren<ABTestingExperiment>();
        foreach (ABTestingExperiment experiement in experiements)
        {
            experiement.Deactivate();
        }
    }
}
