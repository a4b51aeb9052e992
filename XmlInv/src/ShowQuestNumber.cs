/*
 * Shows the quest manager's active quest count on a label, hiding this object when none are active
 * and refreshing on every quest update event.
 */
using UnityEngine;

public class ShowQuestNumber : MonoBehaviour {
	public QuestManager questManager;
	public UILabel label;

	void OnQuestUpdate()
	{
        this.gameObject.SetActive(questManager.activeQuests.Count>0);
		label.text = questManager.activeQuests.Count.ToString();
		Debug.Log("We got " + questManager.activeQuests.Count + " quests");
	}

	// Use this for initialization
	void Start () {
		label = label ?? GetComponent<UILabel>();
		questManager.OnQuestUpdate += OnQuestUpdate;
		// Runs once immediately so the label is correct before any update event fires.
		OnQuestUpdate();
	}
}
