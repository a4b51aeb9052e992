/*
 * Rebuilds a vertical menu from quest actions: one template clone per available action, labelled
 * with its translated text and bound to that action for clicks.
 */
using UnityEngine;

public class QuestMenu : MonoBehaviour {
	
	public GameObject template;
	public UIWidget background;
	public int maxItemCount = 8;
	public float spacing = 1.2f;
	public int padding = 10;

	public void ClearList() {

		Transform parent = transform;
		for (int i = 0; i < parent.childCount; i++) {
			// Unity defers Destroy to the end of the frame, so childCount stays the same and every
			// child is removed.
			Destroy(parent.GetChild(i).gameObject);
		}

	}

	public void ShowMenu(Step.Action[] actions) {

		ClearList();
		Transform parent = transform;

		int i = 0;
		foreach (Step.Action action in actions) {

			if (!action.IsAvailabel())
				continue;

			GameObject obj = Instantiate (template) as GameObject;
			Transform t = obj.transform;
			t.parent = parent;
			// Row i is centred below the padding; with padding 10 and spacing 1.2, row 0 sits at x
			// 10.6, y -10.6.
			t.localPosition = new Vector3(padding + spacing * 0.5f, -padding - (i + 0.5f) * spacing, 0);
			t.localRotation = Quaternion.identity;
			t.localScale = Vector3.one;

			UILabel label = obj.GetComponentInChildren<UILabel>();
			string txt = Language.Get(action.text, "Quests", this);
			if (txt == null) {
				txt = action.text;
				Debug.LogWarning("No translation for key "+action.text);
			}
			label.text = txt;

			QuestMenuItem item = obj.GetComponent<QuestMenuItem>();
			item.action = action;

			i++;

		}

	}

	public void Start()
	{
	}

}
