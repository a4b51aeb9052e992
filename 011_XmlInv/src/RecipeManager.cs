using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The recipes of one crafting station (its category); a recipe is unlocked per character.
/// </summary>
public class RecipeManager : MonoBehaviour
{
	public enum Category { Table }

	public Category category = Category.Table;
	public List<Recipe> recipeList = new List<Recipe>();

	public virtual void Awake()
	{
	}

	/// <summary>The recipe of that name, or null; with unlockedOnly, only if it is unlocked.</summary>
	public Recipe search(string name, bool unlockedOnly)
	{
		foreach (Recipe recipe in recipeList)
			if (recipe != null && recipe.name == name && (!unlockedOnly || IsUnlocked(name)))
				return recipe;
		return null;
	}

	public static bool IsUnlocked(string recipe)
	{
		return CharPrefs.Current().GetInt("Recipe: " + recipe, 0) != 0;
	}
}
