using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using UnityEngine;

/// <summary>
/// Loads the quest XML files under Resources/Quests, keeps the active quests (resumed at their
/// saved step, or started once the quests they need are complete), raises OnQuestUpdate, and
/// builds each step's widgets from its prefabs and its options into the quest menu. Sits on the
/// object tagged "Quests", which receives OnAction from the menu's items.
/// </summary>
public class QuestManager : MonoBehaviour
{
	[Serializable]
	public class Craft
	{
		public string type;
		public RecipeManager recipeManager;
	}

	public static QuestManager instance;

	public List<Quest> activeQuests = new List<Quest>();
	public event Action OnQuestUpdate;

	public GameObject imagePrefab, labelPrefab, itemPrefab, rowPrefab, rewardsPrefab;
	public GameObject[] rewardsTitlePrefabs;
	public GameObject[] recipePrefabs;
	public UILabel itemDesc;
	public UIWidget background;
	public InventoryCollector collector;
	public QuestMenu menu;
	public GameObject[] locations;
	public UIAtlas[] atlases;
	public Craft[] crafts;

	public readonly List<Quest> quests = new List<Quest>();
	/// <summary>The step whose options the menu lists.</summary>
	Step menuStep;

	void Awake()
	{
		instance = this;
	}

	void Start()
	{
		foreach (TextAsset asset in Resources.LoadAll<TextAsset>("Quests"))
			quests.Add(Load(asset.text, asset.name));
		Refresh();
	}

	/// <summary>Reads one quest document and builds its Quest under this object.</summary>
	public Quest Load(string text, string name)
	{
		QuestXml xml = (QuestXml)new XmlSerializer(typeof(QuestXml)).Deserialize(new StringReader(text));
		var go = new GameObject("Quest " + (xml.title ?? name));
		go.transform.parent = transform;
		Quest quest = go.AddComponent<Quest>();
		quest.Load(xml);
		return quest;
	}

	/// <summary>Activates every quest that is saved as under way, or whose needed quests are complete.</summary>
	public void Refresh()
	{
		foreach (Quest quest in quests) {
			if (activeQuests.Contains(quest) || quest.Done)
				continue;
			int saved = CharPrefs.Current().GetInt(quest.PrefsKey, 0);
			if (saved == 0 && !Available(quest))
				continue;
			activeQuests.Add(quest);
			quest.Begin(Math.Max(saved, 1) - 1);
		}
		Changed();
	}

	bool Available(Quest quest)
	{
		if (quest.xml.completes != null)
			foreach (QuestXml.Complete complete in quest.xml.completes)
				if (!QuestComplete.Create(complete, quest).Verify())
					return false;
		return true;
	}

	public void StartQuest(string title)
	{
		Quest quest = quests.Find(q => q.title == title);
		if (quest != null && !activeQuests.Contains(quest)) {
			activeQuests.Add(quest);
			quest.Begin(0);
			Changed();
		}
	}

	public void EndQuest(Quest quest)
	{
		activeQuests.Remove(quest);
		menuStep = null;
		if (menu != null)
			menu.ClearList();
		Refresh();
	}

	void Changed()
	{
		if (OnQuestUpdate != null)
			OnQuestUpdate();
	}

	/// <summary>Draws the quest's step: its drawables in their locations and its options in the menu.</summary>
	public void ShowStep(Quest quest)
	{
		Step step = quest.step;
		foreach (QuestDrawable drawable in step.drawables)
			step.shown.Add(drawable == null ? null : drawable.Activate(null, drawable.trans == null ? FindLocation("Quest") : null));
		ShowMenu(step);
		Changed();
	}

	/// <summary>Lists the step's options anew when one became available since they were listed, or no longer is.</summary>
	void Update()
	{
		if (menuStep != null && Array.Exists(menuStep.actions, a => a.listed != a.IsAvailabel()))
			ShowMenu(menuStep);
	}

	void ShowMenu(Step step)
	{
		menuStep = step;
		foreach (Step.Action action in step.actions)
			action.listed = action.IsAvailabel();
		if (menu != null)
			menu.ShowMenu(Array.FindAll(step.actions, a => !string.IsNullOrEmpty(a.text)));
	}

	/// <summary>An option of the menu was clicked: it is taken when its nodes verify.</summary>
	public void OnAction(Step.Action action)
	{
		Quest quest = activeQuests.Find(q => q.step == action.step);
		if (quest == null)
			return;
		if (action.IsAvailabel())
			quest.Take(action);
		else
			ShowMenu(action.step);
	}

	public static UIAtlas FindAtlas(string name)
	{
		return Array.Find(instance.atlases ?? new UIAtlas[0], a => a.name == name);
	}

	public static GameObject FindLocation(string name)
	{
		return Array.Find(instance.locations ?? new GameObject[0], l => l.name == name);
	}

	public static Craft FindCraft(string type)
	{
		return Array.Find(instance.crafts ?? new Craft[0], c => c.type == type);
	}
}
