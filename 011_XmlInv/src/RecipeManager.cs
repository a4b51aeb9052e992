using System.Collections.Generic;
using UnityEngine;

/// <summary>The recipes of one crafting place.</summary>
public class RecipeManager : MonoBehaviour
{
	public List<Recipe> recipeList = new List<Recipe>();

	public virtual void Awake()
	{
	}

	/// <summary>The recipe of the name, or null.</summary>
	public Recipe search(string name, bool locked)
	{
		return recipeList.Find(r => r.name == name);
	}
}
