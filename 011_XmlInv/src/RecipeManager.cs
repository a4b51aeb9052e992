using System.Collections.Generic;
using UnityEngine;

/// <summary>The recipes of one crafting place.</summary>
public class RecipeManager : MonoBehaviour
{
	public List<Recipe> recipeList = new List<Recipe>();

	public virtual void Awake()
	{
	}
}
