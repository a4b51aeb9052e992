/*
 * Shows or hides one item slot according to visible. When shown, it fills the icon from item,
 * tints it with color, and labels the count like x 3, leaving the label blank for 0 or less.
 */
using UnityEngine;

public class MessageWindowItem : MonoBehaviour
{

  public InvGameItem item;
  public Color color;
  public UISprite icon;
  public UILabel count;
  public bool visible = false;

  public void Activate()
  {
    gameObject.SetActive(visible);
    if (visible)
    {
      icon.atlas = item.iconAtlas;
      icon.spriteName = item.iconName;
      icon.color = color;
      count.text = item.count > 0 ? ("x " + item.count) : string.Empty;
    }
  }
}
