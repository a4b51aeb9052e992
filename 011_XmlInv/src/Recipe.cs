/// <summary>A crafting recipe: what it makes, how long it takes and what it costs.</summary>
[System.Serializable]
public class Recipe
{
	public string name;
	public float minutes;
	public float cost;
}
