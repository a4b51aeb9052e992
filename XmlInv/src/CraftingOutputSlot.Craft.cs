using UnityEngine;

/// <summary>The crafting itself: matching the table to a recipe, and taking the ingredients.</summary>
public partial class CraftingOutputSlot
{
	/// <summary>The recipe whose pattern the table holds (placed anywhere on the table), or null.</summary>
	protected Recipe getRecipe()
	{
		if (recipeManager == null)
			return null;
		InvGameItem[,] grid = GetItemArray();
		ConvertToEnergy(ref grid[energyRow, energyCol]);
		int top = maxRow, left = maxCol, bottom = -1, right = -1;
		for (int row = 0; row < maxRow; row++)
			for (int col = 0; col < maxCol; col++)
				if (grid[row, col] != null) {
					top = Mathf.Min(top, row);
					bottom = Mathf.Max(bottom, row);
					left = Mathf.Min(left, col);
					right = Mathf.Max(right, col);
				}
		if (bottom < 0)
			return null;
		foreach (Recipe recipe in recipeManager.recipeList)
			if (recipe.result != null && Matches(recipe, grid, top, left, bottom - top + 1, right - left + 1))
				return recipe;
		return null;
	}

	static bool Matches(Recipe recipe, InvGameItem[,] grid, int top, int left, int height, int width)
	{
		if (recipe.rows.Count != height)
			return false;
		for (int row = 0; row < height; row++) {
			string[] cells = recipe.rows[row].Split(',');
			if (cells.Length != width)
				return false;
			for (int col = 0; col < width; col++) {
				string name = cells[col].Trim();
				InvGameItem item = grid[top + row, left + col];
				if (name.Length == 0 ? item != null : item == null || item.name != name)
					return false;
			}
		}
		return true;
	}

	/// <summary>
	/// Crafts up to count times (as many as the smallest ingredient stack allows), taking one of each
	/// ingredient per craft; the made items, or null when nothing matches.
	/// </summary>
	protected InvGameItem Craft(int count)
	{
		Recipe recipe = getRecipe();
		if (recipe == null)
			return null;
		int slots = maxRow * maxCol;
		for (int i = 0; i < slots; i++) {
			InvGameItem item = craftSlots[i].item;
			if (item != null && item.count > 0)
				count = Mathf.Min(count, item.count);
		}
		for (int i = 0; i < slots; i++) {
			InvGameItem item = craftSlots[i].item;
			if (item == null || item.count <= 0)
				continue;
			item.count -= count;
			if (item.count <= 0)
				craftSlots[i].item = null;
			else
				craftSlots[i].Changed();
		}
		InvGameItem made = recipe.result.Clone();
		made.count = recipe.result.count * count;
		if (debug) Debug.Log("Crafted " + made.count + " " + made.name);
		UpdateItem();
		return made;
	}

	/// <summary>Crafts into the player's inventory; false when nothing matches or the result does not fit.</summary>
	protected bool DoCraft(int count)
	{
		Recipe recipe = getRecipe();
		if (recipe == null || !inventoryCollector.CanCollect(recipe.result.name, recipe.result.data, recipe.result.count))
			return false;
		InvGameItem made = Craft(count);
		if (made == null)
			return false;
		inventoryCollector.Collect(made);
		NGUITools.PlaySound(grabSound);
		return true;
	}

	/// <summary>Shows the result the table now makes.</summary>
	protected void UpdateItem()
	{
		UpdateCursor();
	}
}
