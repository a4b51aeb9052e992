using UnityEngine;

/// <summary>The widget of a recipe: its name in the child label.</summary>
public class DisplayRecipe : MonoBehaviour
{
	public void ShowRecipe(Recipe recipe, Object unused)
	{
		UILabel label = GetComponentInChildren<UILabel>();
		if (label != null && recipe != null)
			label.text = T.ItemNames(recipe.name);
	}
}
