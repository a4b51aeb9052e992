/*
 * On a terrain hit, sets the struck block alight the same way a fire arrow does, and removes
 * itself once that block burns or if it was already burning; it also removes itself whenever its
 * motor reports water.
 */
using UnityEngine;
using Blocksters.Terrain.chunk;
using Blocksters.Terrain.collider;

public class FireHandTorch : Arrow {

    private Block burning;
    protected override void OnTerrainColliderHit(TerrainColliderHit hit)
    {
        hitBlock = hit.block;
        if (!hitBlock.type.IsOnFire(hitBlock.data))
        {
            burning = BlockType.SetFire(hitBlock);
            if (hitBlock != burning)
            {
                world[hit.voxel] = burning;
            }
            if (burning.type.IsOnFire(burning.data))
            {
                Destroy(gameObject);
            }
        }
        else
        {
            Destroy(gameObject);
        }
    }
    protected override void Update()
    {
        // The base frame update runs first, then the torch is removed on every frame its motor
        // reports being in water.
        base.Update();
        if (motor.inWater)
            DestroySelf();
    }

}
