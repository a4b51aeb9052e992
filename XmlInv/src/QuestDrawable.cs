using UnityEngine;
using XmlInv;
using Object = UnityEngine.Object;

/// <summary>
/// Something a quest step draws (label, image, item, recipe, rewards …), built from its XML
/// element. Activate makes its widget from the manager's prefabs; persist keeps it past the step.
/// </summary>
public class QuestDrawable
{
	public bool persist;
	public QuestTransformBase trans;

	public virtual GameObject Activate(GameObject prefab = null, GameObject parent = null)
	{
		return null;
	}
}

/// <summary>Placement of a drawable from its XML transform: screen area, position, rotation and scale.</summary>
public class QuestTransformBase
{
	protected QuestXml.Transform xml;

	public static QuestTransformBase Create(QuestXml.Transform xml)
	{
		return xml == null ? null : new QuestTransform { xml = xml };
	}

	/// <summary>Puts the object under the parent, or under the XML's location when there is none.</summary>
	public virtual void Activate(GameObject obj, GameObject parent)
	{
		QuestTransform.Set(obj, parent ?? QuestManager.FindLocation(xml.location));
		Transform t = obj.transform;
		if (xml.position != null)
			t.localPosition = new Vector3(xml.position.x, xml.position.y, xml.position.z);
		if (xml.rotation != null)
			t.localRotation = Quaternion.Euler(0f, 0f, xml.rotation.angle);
		if (xml.scale != null)
			t.localScale = new Vector3(xml.scale.x, xml.scale.y, 1f);
	}
}

public class QuestTransform : QuestTransformBase
{
	/// <summary>Parents the object with no offset (the scene root when parent is null).</summary>
	public static void Set(GameObject obj, GameObject parent)
	{
		obj.transform.parent = parent != null ? parent.transform : null;
		obj.transform.localPosition = Vector3.zero;
		obj.transform.localRotation = Quaternion.identity;
		obj.transform.localScale = Vector3.one;
	}
}

/// <summary>A screen fade: nothing is drawn in the stand-in engine, so it makes no widget.</summary>
public class QuestFade : QuestDrawable
{
	public QuestFade(QuestXml.Fade xml) { }
}

/// <summary>A row of drawables laid out by the row prefab's table.</summary>
public class QuestDrawableRow : QuestDrawable
{
	readonly System.Collections.Generic.List<QuestDrawable> drawables = new System.Collections.Generic.List<QuestDrawable>();

	public QuestDrawableRow(QuestXml.Row xml, SheetTitle sheet)
	{
		persist = xml.persist != null;
		trans = QuestTransformBase.Create(xml);
		if (xml.drawables != null)
			foreach (QuestXml.NodeDrawable node in xml.drawables)
				drawables.Add(node.Create(null, sheet));
	}

	public override GameObject Activate(GameObject prefab = null, GameObject parent = null)
	{
		GameObject row = Object.Instantiate(prefab ?? QuestManager.instance.rowPrefab);
		trans.Activate(row, parent);
		foreach (QuestDrawable d in drawables)
			d.Activate(null, row);
		row.GetComponent<UITable>().Reposition();
		return row;
	}
}

public class QuestInfoPlace : QuestInfoCollect
{
	public QuestInfoPlace(QuestXml.PlaceInfo xml, Quest quest) : base(xml) { }
}

public class QuestInfoRemove : QuestInfoCollect
{
	public QuestInfoRemove(QuestXml.RemoveInfo xml) : base(xml) { }
}

public class QuestInfoConsume : QuestInfoCollect
{
	public QuestInfoConsume(QuestXml.ConsumeInfo xml, Quest quest) : base(xml) { }
}

public class QuestRewardDisplayItem : QuestItem
{
	public QuestRewardDisplayItem(QuestXml.Reward xml)
	{
		item = InvDatabase.CreateItem(xml.item, (byte)xml.data, xml.count);
		color = Color.white;
	}
}

public class QuestRewardDisplayRecipe : QuestRecipe
{
	public QuestRewardDisplayRecipe(QuestXml.Reward xml)
	{
		recipe = QuestManager.FindCraft(xml.type).recipeManager.search(xml.recipe, false);
		prefab = QuestManager.instance.recipePrefabs[(int)Helper.ParseEnum<Type>(xml.type)];
	}
}

public class QuestRewardDisplayExp : QuestLabel
{
	public QuestRewardDisplayExp(QuestXml.Reward xml, SheetTitle sheet) : base(sheet)
	{
		text = "+" + xml.exp + " XP";
		doTranslate = false;
	}
}

namespace XmlInv
{
	/// <summary>A label whose text an info drawable fills in when it is shown (counts of a step's aims).</summary>
	public class QuestInfoLabel : QuestLabel
	{
		public QuestInfoLabel(SheetTitle sheet) : base(sheet) { }

		public QuestInfoLabel(QuestXml.LabelInfo xml, SheetTitle sheet) : base(xml, sheet) { }
	}
}

/// <summary>Where a row of rewards is anchored against the quest background.</summary>
public class UIQuestAnchor : MonoBehaviour
{
	public enum Alignment { Left, Center, Right }

	public Alignment align;
	public UIWidget widgetContainer;
}

/// <summary>One line of the quest list: the quest's title and its step.</summary>
public class QuestEntry : MonoBehaviour
{
	public UILabel label;

	public void ShowQuest(Quest quest)
	{
		(label ?? GetComponentInChildren<UILabel>()).text = quest.title + " (" + quest.StepID + ")";
	}
}
