using UnityEngine;

/// <summary>
/// Shows a recipe: the name of what it makes, in its child label.
/// </summary>
public class DisplayRecipe : MonoBehaviour
{
	public void ShowRecipe(Recipe recipe, InventoryCollector collector)
	{
		UILabel label = GetComponentInChildren<UILabel>();
		if (label != null && recipe != null)
			label.text = T.Items("Recipe: {0}", recipe.name);
	}
}
