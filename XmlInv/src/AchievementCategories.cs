/*
 * Builds the category radio buttons on the achievement screen and controls which category the
 * manager shows. Awake spawns one button per category except Hide, stacks them by padding, and
 * wires them into a wrap-around up/down key ring with the first preselected. Choosing a radio
 * loads that category, hides the contents, then shows them again at the end of the frame,
 * repositions them and scrolls back to the top.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Blocksters.Terrain.chunk;

public class AchievementCategories : MonoBehaviour
{
	public AchievementManager manager;
	public UIDraggablePanel dragPanel;
	GameObject first;
	string lastRadio;

	public int padding = 30;

	void Awake()
	{
		Helper.DestroyChildren(gameObject, false);
		int offset = 0;
		List<UIAutoButtonKey> buttons = new List<UIAutoButtonKey>();

		ICollection<Achievement.Category> categories = manager.Categories();
		foreach (Achievement.Category cat in categories)
		{
			if (cat == Achievement.Category.Hide)
				continue;
			GameObject clone = Instantiate(manager.categoryPrefab) as GameObject;
			clone.transform.parent = transform;
			// Buttons stack downward by padding, e.g. with 30 they sit at 0, -30 and -60.
			clone.transform.localPosition = new Vector3(0, -offset, 0);
			clone.transform.localScale = Vector3.one;
            clone.transform.localRotation = Quaternion.identity;
			offset += padding;
			UILabel label = clone.GetComponentInChildren<UILabel>();
			label.text = cat.ToString();
			UIRadioEvent radio = clone.GetComponentInChildren<UIRadioEvent>();
			radio.eventReceiver = gameObject;
			radio.functionName = "OnRadio";
			radio.value = cat.ToString();
			UICheckbox check = clone.GetComponentInChildren<UICheckbox>();
			check.radioButtonRoot = transform;

			UIAutoButtonKey autoKey = clone.GetComponent<UIAutoButtonKey>();
            if (autoKey != null)
            {
                buttons.Add(autoKey);
            }
		}
		// The first child becomes the checked, default-selected button and the one the cursor
		// returns to.
		first = transform.GetChild(0).gameObject;
		first.GetComponentInChildren<UICheckbox>().startsChecked = true;
        first.GetComponent<UIAutoButtonKey>().defaultSelected = true;
		lastRadio = categories.First().ToString();

		for (int i = 0; i < buttons.Count; i++)
		{
			UIAutoButtonKey autoKey = buttons[i];
			if (i > 0)
			{
				UIAutoButtonKey upTarget = buttons[i - 1];
				// The ring wraps: with 3 buttons, button 2's down target is button 0.
				UIAutoButtonKey downTarget = i < buttons.Count - 1 ? buttons[i + 1] : buttons[0];
				autoKey.upTarget = upTarget;
				autoKey.downTarget = downTarget;
			}
			else
			{
				// Button 0 goes up to the last button; a lone button targets itself in both
				// directions.
				UIAutoButtonKey downTarget = buttons.Count > 1 ? buttons[i + 1] : autoKey;
				UIAutoButtonKey upTarget = buttons[buttons.Count - 1];
				autoKey.upTarget = upTarget;
				autoKey.downTarget = downTarget;
			}
		}
	}

	void OnEnable()
	{
		if (first != null)
        {
			UIAutoButtonKey.currentDefault = first.GetComponent<UIAutoButtonKey>();
            UICustomCursor.SetPosition(first);
        }
        OnRadio(lastRadio);
	}

	void OnRadio(string value)
	{
		// Remembers the selected control so OnEnable can put the cursor back on it.
		first = UICustomCursor.selection;
		lastRadio = value;
		Achievement.Category cat = Helper.ParseEnum<Achievement.Category>(lastRadio);
		manager.LoadCategory(cat);

		// Contents stay hidden until _ResetScrollbar shows them at the end of the frame,
		// repositions the table and resets the scrollbar.
		manager.contents.gameObject.SetActive(false);
		StartCoroutine(_ResetScrollbar());
	}

	IEnumerator _ResetScrollbar()
	{
		yield return new WaitForEndOfFrame();

		manager.contents.gameObject.SetActive(true);
		manager.contents.Reposition();
		dragPanel.verticalScrollBar.scrollValue = 0f;
		dragPanel.verticalScrollBar.ForceUpdate();
		dragPanel.UpdateScrollbars(true);
	}
}
