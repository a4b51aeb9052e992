using UnityEngine;

/// <summary>
/// The menu's list of stored worlds: one row a world, made from rowPrefab in the table. Clicking a
/// row selects that world for play.
/// </summary>
public class UIWorldStorage : MonoBehaviour
{
	public WorldManager worldManager;
	public MenuActions menu;
	public UITable table;
	public GameObject rowPrefab;

	void OnEnable()
	{
		Refresh();
	}

	// sent by MenuActions when a world has been created
	void OnActivate(bool active)
	{
		if (active)
			Refresh();
	}

	public void Refresh()
	{
		Transform rows = table.transform;
		for (int i = rows.childCount - 1; i >= 0; i--)
		{
			GameObject old = rows.GetChild(i).gameObject;
			old.SetActive(false);
			Destroy(old);
		}
		foreach (var world in worldManager.List())
		{
			GameObject row = NGUITools.AddChild(table.gameObject, rowPrefab);
			row.name = world.name;
			row.SetActive(true);
			row.GetComponentInChildren<UILabel>().text = world.name;
			var button = row.GetComponent<UIButtonMessage>();
			button.target = gameObject;
			button.functionName = "SelectWorld";
		}
		table.Reposition();
	}

	void SelectWorld(GameObject row)
	{
		menu.LoadWorld(row.name);
	}
}
