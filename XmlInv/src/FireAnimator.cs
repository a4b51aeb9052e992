/*
 * Scrolls the fire material's main texture vertically every speed seconds, starting at offset 1.0
 * and adding offsetStep each time. At 0.01 or below the offset wraps to 1.0, so the default -0.2
 * cycles through 1.0, 0.8, 0.6, 0.4 and 0.2.
 */
using UnityEngine;
using System.Collections;

public class FireAnimator : MonoBehaviour
{
    public Material fireMaterial;
    public float speed = 0.3f;
    public float offsetStep = -0.2f;

    void Start()
    {
        StartCoroutine(Animate());
    }

    IEnumerator Animate()
    {
        float offset = 1.0f;

        while (true)
        {
            yield return new WaitForSeconds(speed);
            fireMaterial.SetTextureOffset("_MainTex", new Vector2(0, offset));
            offset += offsetStep;
            if (offset <= 0.01)
                offset = 1.0f;
        }
    }
}
