using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A crafting recipe (an object under its RecipeManager, named after it) and what it makes.
/// </summary>
public class Recipe : MonoBehaviour
{
	/// <summary>What one craft gives (the crafting output slot shows it).</summary>
	public InvGameItem result;
	/// <summary>The ingredients' pattern: a row a line, item names separated by commas (an empty cell stays empty).</summary>
	public List<string> rows = new List<string>();
	/// <summary>Crafting time and diamond price, which split tests may set (RecipeExperimentManager).</summary>
	public float minutes;
	public float cost;

	public void Unlock()
	{
		CharPrefs.Current().SetInt("Recipe: " + name, 1);
		CharPrefs.Current().Save();
	}
}
