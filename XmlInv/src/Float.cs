/*
 * Tracks a cast fishing float: it plays its AudioSource once on first entering water, records any
 * block it hits, and DestroySelf waits two seconds before asking the owning FishRodInput to
 * disable the float.
 */
using UnityEngine;
using System.Collections;
using Blocksters.Terrain.chunk;
using Blocksters.Terrain.collider;

public class Float : MonoBehaviour
{
    [System.NonSerialized]
    public FishRodInput input;
    protected Block hitBlock;
    private ItemMotor floatMotor;
    private bool enteredWater;

    void OnEnable()
    {
        floatMotor = gameObject.GetComponent<ItemMotor>();
    }

    void Update()
    {
        if (floatMotor.inWater)
        {
            // enteredWater keeps the splash from replaying while the float stays in water.
            if (enteredWater == false)
            {
                gameObject.GetComponent<AudioSource>().Play();
                enteredWater = true;
            }
        }
    }

    // Role: Provide the logic when the arrow hits the terrain
    #region OnTerrainColliderHit
    protected virtual void OnTerrainColliderHit(TerrainColliderHit hit)
    {
        hitBlock = hit.block;
    }
    #endregion

    // Role: Proper way to destroy game object without issuing
    public void DestroySelf()
    {
        StartCoroutine(DestroySelfT());
    }

    IEnumerator DestroySelfT()
    {
        // The float is not destroyed here, and nothing happens when no input is assigned.
        yield return new WaitForSeconds(2f);
        if (input != null) {
            input.DisableFloat(true);
        }
    }
}
