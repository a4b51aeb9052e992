using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using UnityEngine;

/// <summary>
/// The recipes of one crafting station (its category); a recipe is unlocked per character. The
/// recipes of its category in Resources/Recipes.xml are added on Awake.
/// </summary>
public class RecipeManager : MonoBehaviour
{
	public enum Category { Table }

	public Category category = Category.Table;
	public List<Recipe> recipeList = new List<Recipe>();

	[XmlRoot("recipes")]
	public class RecipeList
	{
		[XmlElement("recipe")] public List<RecipeEntry> recipes = new List<RecipeEntry>();
	}

	/// <summary>A recipe in the data file: the item it makes (its name), how many, its category and pattern.</summary>
	public class RecipeEntry
	{
		[XmlAttribute] public string name;
		[XmlAttribute] public int count = 1;
		[XmlAttribute] public Category category;
		[XmlElement("row")] public List<string> rows = new List<string>();
	}

	public virtual void Awake()
	{
		var asset = Resources.Load("Recipes", typeof(TextAsset)) as TextAsset;
		if (asset == null) {
			Debug.LogError("Resources/Recipes.xml is missing");
			return;
		}
		var list = (RecipeList)new XmlSerializer(typeof(RecipeList)).Deserialize(new StringReader(asset.text));
		foreach (RecipeEntry entry in list.recipes) {
			if (entry.category != category)
				continue;
			var child = new GameObject(entry.name);
			child.transform.parent = transform;
			Recipe recipe = child.AddComponent<Recipe>();
			recipe.result = InvDatabase.CreateItem(entry.name, 0, entry.count);
			// A craft gives count whole items, each with its full uses.
			if (recipe.result != null)
				recipe.result.count *= recipe.result.durability;
			recipe.rows = entry.rows;
			recipeList.Add(recipe);
		}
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
