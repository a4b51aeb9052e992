using UnityEngine;

/// <summary>
/// Shows a recipe: the name of what it makes.
/// </summary>
public class DisplayRecipe : MonoBehaviour
{
	public UILabel label;

	public void ShowRecipe(Recipe recipe, InventoryCollector collector)
	{
		label.text = T.Items("Recipe: {0}", recipe.name);
	}
}
