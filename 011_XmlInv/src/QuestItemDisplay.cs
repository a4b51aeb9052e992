using UnityEngine;

/// <summary>
/// Shows an item of a quest or achievement reward: its icon and count; on hover its name goes to
/// the info label.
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
		icon.atlas = item.iconAtlas;
		icon.spriteName = item.iconName;
		icon.color = color;
		count.text = item.count + " " + item.itemName;
	}

	void OnHover(bool isOver)
	{
		if (info != null)
			info.text = isOver ? item.itemName : "";
	}
}
