using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using UnityEngine;

/// <summary>
/// Loads the achievements of each category from its XML (AchieveXml), builds and starts them, keeps
/// the count of achievements waiting to be claimed, and fills the window with a category's rows.
/// </summary>
public class AchievementManager : MonoBehaviour
{
	[Serializable]
	public class CategoryXml
	{
		public Achievement.Category category;
		public TextAsset xml;
	}

	public static AchievementManager instance;

	public CategoryXml[] files;
	public Experience playerExp;
	public InventoryCollector collector;
	public RecipeManager[] recipeManagers;

	public GameObject achievementPrefab;
	public GameObject categoryPrefab;
	public GameObject rewardExpPrefab;
	public GameObject rewardItemPrefab;
	public GameObject rewardRecipePrefab;
	public UILabel itemDesc;

	public UITable contents;
	public UILabel counter;
	public UIWidget attention;

	public IAchievementHandler handler;
	public int complete;

	Dictionary<Achievement.Category, List<Achievement>> achievements;

	void Awake()
	{
		instance = this;
		handler = AchievementHandlerFactory.Instantiate();
		achievements = new Dictionary<Achievement.Category, List<Achievement>>();
		foreach (CategoryXml file in files)
			achievements[file.category] = Load(file.xml.text);
	}

	/// <summary>One Achievement per entry of an achievements XML document.</summary>
	public static List<Achievement> Load(string xml)
	{
		AchieveXml doc = (AchieveXml)new XmlSerializer(typeof(AchieveXml)).Deserialize(new StringReader(xml));
		List<Achievement> list = new List<Achievement>();
		if (doc.achievements != null)
			foreach (AchieveXml.Achievement entry in doc.achievements)
				list.Add(new Achievement(entry));
		return list;
	}

	void Start()
	{
		foreach (List<Achievement> list in achievements.Values)
			foreach (Achievement achieve in list)
			{
				achieve.Start();
				if (achieve.Verify() && !achieve.rewardClaimed)
					++complete;
			}
		SetCount();
		attention.enabled = complete > 0;
	}

	void OnDestroy()
	{
		foreach (List<Achievement> list in achievements.Values)
			foreach (Achievement achieve in list)
				achieve.OnDestroy();
		if (instance == this)
			instance = null;
	}

	public ICollection<Achievement.Category> Categories()
	{
		return achievements.Keys;
	}

	/// <summary>Shows one row per achievement of the category in contents.</summary>
	public void LoadCategory(Achievement.Category cat)
	{
		Helper.DestroyChildren(contents.gameObject, true);
		foreach (Achievement achieve in achievements[cat])
		{
			GameObject row = Instantiate(achievementPrefab);
			row.name = achieve.title;
			row.transform.parent = contents.transform;
			row.transform.localScale = Vector3.one;
			row.GetComponent<AchievementDisplay>().achieve = achieve;
		}
		contents.Reposition();
	}

	/// <summary>Shows how many finished achievements wait to be claimed.</summary>
	public void SetCount()
	{
		counter.text = complete.ToString();
		counter.enabled = complete > 0;
	}

	public static RecipeManager FindRecipeManager(RecipeManager.Category type)
	{
		foreach (RecipeManager manager in instance.recipeManagers)
			if (manager.category == type)
				return manager;
		return null;
	}
}
