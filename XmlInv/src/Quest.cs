using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// One quest at run time: its steps from the quest XML (registered by each step's Create), the
/// step the player is on, and the moves between steps. The step index is kept in CharPrefs
/// "Quest TITLE" (0: not started, n: on step n, -1: done), so it survives a restart.
/// </summary>
public class Quest : MonoBehaviour
{
	public string title;
	public string npc;
	public SheetTitle sheet = SheetTitle.Quests;
	public Step step;
	public QuestXml xml;

	readonly List<QuestXml.Step> steps = new List<QuestXml.Step>();

	public string StepID { get { return step != null ? step.id : null; } }

	public string PrefsKey { get { return "Quest " + title; } }

	public void Load(QuestXml xml)
	{
		this.xml = xml;
		title = xml.title;
		npc = xml.npc;
		// Labels are looked up in the sheet of the quest's NPC when there is one.
		if (!Enum.TryParse(npc, out sheet))
			sheet = SheetTitle.Quests;
		foreach (QuestXml.Step s in xml.steps)
			s.Create(this);
	}

	public void CreateStep(QuestXml.Step xmlStep)
	{
		steps.Add(xmlStep);
	}

	public bool Done { get { return CharPrefs.Current().GetInt(PrefsKey, 0) < 0; } }

	/// <summary>
	/// QuestsController broadcasts this to the tutorial quest it has just made active: the quest's
	/// step becomes the controller's hint.
	/// </summary>
	void HintUpdate()
	{
		QuestsController controller = transform.parent != null ? transform.parent.GetComponent<QuestsController>() : null;
		if (controller != null && step != null)
			controller.hints.text = T.translate(sheet, step.id);
	}

	/// <summary>Enters the step of the given index (the saved one when resuming).</summary>
	public void Begin(int index)
	{
		Leave();
		step = new Step(steps[index], this);
		CharPrefs.Current().SetInt(PrefsKey, index + 1);
		QuestManager.instance.ShowStep(this);
	}

	/// <summary>Carries out a chosen or verified option: its nodes act, then the quest moves on.</summary>
	public void Take(Step.Action action)
	{
		foreach (QuestOptionNode node in action.nodes)
			node.Activate();
		GoTo(action.xml.to);
	}

	/// <summary>Goes to the step of the id; none (the next in order past the last) or "#end" ends the quest.</summary>
	public void GoTo(string id)
	{
		int index = string.IsNullOrEmpty(id) ? steps.IndexOf(step.xml) + 1 : steps.FindIndex(s => s.id == id);
		if (index < 0 || index >= steps.Count) {
			Leave();
			step = null;
			CharPrefs.Current().SetInt(PrefsKey, -1);
			QuestManager.instance.EndQuest(this);
		}
		else
			Begin(index);
		CharPrefs.Current().Save();
	}

	void Leave()
	{
		if (step != null)
			step.Leave();
	}

	void Update()
	{
		if (step == null)
			return;
		float elapsed = Time.time - step.started;
		foreach (Step.Action action in step.actions) {
			if (action.xml.end > 0f && elapsed > action.xml.end && !string.IsNullOrEmpty(action.xml.fail)) {
				GoTo(action.xml.fail);
				return;
			}
			if (string.IsNullOrEmpty(action.xml.auto) || Time.time < action.nextCheck)
				continue;
			action.nextCheck = Time.time + action.xml.check;
			if (action.IsAvailabel()) {
				Take(action);
				return;
			}
		}
	}

	void OnDestroy()
	{
		Leave();
	}
}

/// <summary>
/// A quest step at run time: the drawables and the options (actions) of its XML step; the widgets
/// it shows go when the step is left, unless they persist.
/// </summary>
[Serializable]
public class Step
{
	public string id;
	[NonSerialized] public QuestXml.Step xml;
	[NonSerialized] public List<QuestDrawable> drawables = new List<QuestDrawable>();
	[NonSerialized] public List<GameObject> shown = new List<GameObject>();
	public Action[] actions;
	public float started;

	public Step(QuestXml.Step xml, Quest quest)
	{
		this.xml = xml;
		id = xml.id;
		started = Time.time;
		if (xml.dialogs != null)
			foreach (QuestXml.Dialog dialog in xml.dialogs)
				if (!(dialog is QuestXml.Finish))
					drawables.Add(new QuestLabel(new QuestXml.Label { text = dialog.text, lang = dialog.lang }, quest.sheet));
		if (xml.drawables != null)
			foreach (QuestXml.NodeDrawable node in xml.drawables)
				drawables.Add(node.Create(quest, quest.sheet));
		if (xml.info != null && xml.info.nodes != null)
			foreach (QuestXml.NodeDrawable node in xml.info.nodes)
				drawables.Add(node.Create(quest, quest.sheet));
		var list = new List<Action>();
		if (xml.options != null)
			foreach (QuestXml.Option option in xml.options)
				list.Add(new Action(option, this, quest));
		actions = list.ToArray();
	}

	public void Leave()
	{
		foreach (Action action in actions)
			foreach (QuestOptionNode node in action.nodes)
				node.OnDestroy();
		for (int i = 0; i < shown.Count; i++)
			if (shown[i] != null && !drawables[i].persist)
				UnityEngine.Object.Destroy(shown[i]);
	}

	/// <summary>An option of the step: its text, and the nodes that must all verify before it can be taken.</summary>
	[Serializable]
	public class Action
	{
		public string text;
		[NonSerialized] public QuestXml.Option xml;
		[NonSerialized] public List<QuestOptionNode> nodes = new List<QuestOptionNode>();
		[NonSerialized] public Step step;
		public float nextCheck;
		/// <summary>Whether the option was available when the menu listed it.</summary>
		[NonSerialized] public bool listed;

		public Action(QuestXml.Option xml, Step step, Quest quest)
		{
			this.xml = xml;
			this.step = step;
			text = xml.text;
			if (xml.nodes != null)
				foreach (QuestXml.NodeOption n in xml.nodes) {
					QuestOptionNode node = n.Create(quest);
					node.inverse = n.inverse != null;
					node.Start();
					nodes.Add(node);
				}
		}

		public bool IsAvailabel()
		{
			float elapsed = Time.time - step.started;
			if (elapsed < xml.start || (xml.end > 0f && elapsed > xml.end))
				return false;
			foreach (QuestOptionNode node in nodes)
				if (node.Verify() == node.inverse)
					return false;
			return true;
		}
	}
}
