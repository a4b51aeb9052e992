using UnityEngine;

/// <summary>
/// Shows an item of a quest or achievement reward: its icon, and its name and count in its label
/// (the child ones where none is set); on hover its name goes to the info label.
/// </summary>
public class QuestItemDisplay : MonoBehaviour
{
	public UILabel info;
	public InvGameItem item;
	public Color color = Color.white;
	public UISprite icon;
	public UILabel count;

	public void Activate()
	{
		UISprite sprite = icon ?? GetComponentInChildren<UISprite>();
		if (sprite != null) {
			sprite.atlas = item.iconAtlas;
			sprite.spriteName = item.iconName;
			sprite.color = color;
		}
		UILabel label = count ?? GetComponentInChildren<UILabel>();
		if (label != null)
			label.text = T.ItemNames(item.name) + " x" + item.count;
	}

	void OnHover(bool isOver)
	{
		if (info != null)
			info.text = isOver ? item.itemName : "";
	}
}
