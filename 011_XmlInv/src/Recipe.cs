using UnityEngine;

/// <summary>
/// A crafting recipe (an object under its RecipeManager, named after it) and what it makes.
/// </summary>
public class Recipe : MonoBehaviour
{
	public InvDatabase.GameItem result;
	/// <summary>Crafting time and diamond price, which split tests may set (RecipeExperimentManager).</summary>
	public float minutes;
	public float cost;

	public void Unlock()
	{
		CharPrefs.Current().SetInt("Recipe: " + name, 1);
		CharPrefs.Current().Save();
	}
}
