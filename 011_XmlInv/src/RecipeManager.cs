using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using UnityEngine;

/// <summary>
/// A crafting recipe as Resources/Recipes.xml gives it: the item it makes (its name), how many, and
/// the pattern of ingredients, one row per line, cells by item name separated by commas (an empty
/// cell stays empty).
/// </summary>
public class Recipe
{
	[XmlAttribute] public string name;
	[XmlAttribute] public int count = 1;
	[XmlElement("row")] public List<string> rows = new List<string>();
	/// <summary>What one craft gives.</summary>
	[XmlIgnore] public InvGameItem result;
}

/// <summary>The recipes of a crafting station, read from Resources/Recipes.xml.</summary>
public class RecipeManager : MonoBehaviour
{
	[XmlRoot("recipes")]
	public class RecipeList
	{
		[XmlElement("recipe")] public List<Recipe> recipes = new List<Recipe>();
	}

	public List<Recipe> recipeList = new List<Recipe>();

	public virtual void Awake()
	{
		var asset = Resources.Load("Recipes", typeof(TextAsset)) as TextAsset;
		if (asset == null) {
			Debug.LogError("Resources/Recipes.xml is missing");
			return;
		}
		recipeList = ((RecipeList)new XmlSerializer(typeof(RecipeList)).Deserialize(new StringReader(asset.text))).recipes;
		foreach (Recipe recipe in recipeList)
			recipe.result = InvDatabase.CreateItem(recipe.name, 0, recipe.count);
	}
}
