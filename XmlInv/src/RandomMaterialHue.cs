/*
 * Every random ColorChangeTime seconds this picks a new target colour. Update moves the material's
 * _Color a fraction of the way toward that target each frame, so colour changes blend instead of
 * snapping.
 */
using UnityEngine;
using System.Collections;

public class RandomMaterialHue : MonoBehaviour
{
    public Material material;
    [MinMaxRangeAttribute(1, 100)]
    public MinMaxRange ColorChangeTime;
    public float Speed = 1f;

    private Color32 randomColor = Color.white;

    void Start()
    {
        StartCoroutine(Loop());
    }

    IEnumerator Loop()
    {
        while (true)
        {
            RandomHueColor();

            yield return new WaitForSeconds(ColorChangeTime.GetRandomValue());
        }
    }

    void RandomHueColor()
    {
        // The integer range excludes 6, so the values 0 to 5 select exactly one of the six
        // branches below.
        int randomHue = Random.Range(0, 6);

        byte lowValue = 140;
        byte highValue = 255;
        // The float range is truncated to a byte, giving 140 to 255. Each branch then pins one
        // channel at 255 and one at 140 and uses this value for the third, so the colour sits at
        // one of six hue positions.
        byte randomValue = (byte)Random.Range(lowValue, (float)highValue);
        
        if (randomHue == 0)
        {
            randomColor = new Color32(highValue, lowValue, randomValue, 255);
        }
        else if (randomHue == 1)
        {
            randomColor = new Color32(randomValue, lowValue, highValue, 255);
        }
        else if (randomHue == 2)
        {
            randomColor = new Color32(lowValue, randomValue, highValue, 255);
        }
        else if (randomHue == 3)
        {
            randomColor = new Color32(lowValue, highValue, randomValue, 255);
        }
        else if (randomHue == 4)
        {
            randomColor = new Color32(randomValue, highValue, lowValue, 255);
        }
        else if (randomHue == 5)
        {
            randomColor = new Color32(highValue, randomValue, lowValue, 255);
        }

        Debug.Log("Current selected channel = " + randomHue);
    }

    void Update()
    {
        // Lerping by deltaTime × Speed closes a fixed share of the remaining gap each frame; at 60
        // fps with Speed 1, that is about 1.7% per frame.
        material.SetColor("_Color", Color.Lerp(material.GetColor("_Color"), randomColor, Time.deltaTime * Speed));
    }
}
