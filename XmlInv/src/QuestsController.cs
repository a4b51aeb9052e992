/*
 * Tracks quest progress, showing one quest object at a time and keeping the quest index and an
 * attention flag in CharPrefs. Start restores both: quest 0 shows at once, a later quest shows
 * unless attention is set, and otherwise the quest button stays disabled. QuestComplete hides the
 * current quest, awards experience, raises attention and advances the index; NextQuest clears
 * attention and shows the quest at the new index.
 */
using UnityEngine;
using System.Collections;

public class QuestsController : MonoBehaviour {

	public int curQuest = 0;
	public GameObject[] quests;
	public GameObject completeText;
	public UILabel hints;
	public TouchControl control;
	public UIWidget questButton;
	public GameObject questButtonObj;

	public Color normalColor;
	public Color attentionColor;

	private void Start ()
	{
		// These keys must match the ones written in NextQuest and QuestComplete.
		curQuest = CharPrefs.Current().GetInt("Current Quest", 0);
		attention = CharPrefs.Current().GetInt("Attantion", 0) == 1;
		if (curQuest == 0) 
		{
			quests[0].SetActiveRecursively(true);
			questButton.enabled = true;
			questButtonObj.collider.enabled = true;
			GameObject.FindWithTag("Settings").SendMessage("ShowQuestPanel");
			BroadcastMessage("HintUpdate");
		} 
		else if (!attention)
		{
			quests[curQuest].SetActiveRecursively(true);
			questButton.enabled = true;
			questButtonObj.collider.enabled = true;
			BroadcastMessage("HintUpdate");
		}
		else
		{
			questButton.enabled = false;
			questButtonObj.collider.enabled = false;

		}
		
	}

	public void NextQuest()
	{
		attention = false;
		CharPrefs.Current().SetInt("Attantion", attention ? 1 : 0);
		questButton.enabled = true;
		questButtonObj.collider.enabled = true;
		quests[curQuest].SetActiveRecursively(true);
		BroadcastMessage("HintUpdate");
	}

	public void QuestComplete()
	{
		hints.text = string.Empty;
		// Experience grows with the index: quest 3 gives 15, quest 0 gives none.
		GameObject.FindWithTag("Player").SendMessage("AddjustCurrentExperience", curQuest * 5);
		quests[curQuest].SetActiveRecursively(false);
		StartCoroutine(QuestCompletelabel());
		attention = true;
		CharPrefs.Current().SetInt("Attantion", attention ? 1 : 0);
		// DontRequireReceiver lets children without a StartAttention handler ignore the broadcast.
		GameObject.FindWithTag("MOBManager").BroadcastMessage("StartAttention", SendMessageOptions.DontRequireReceiver);
		questButton.enabled = false;
		questButtonObj.collider.enabled = false;
		Instantiate(completeQuestEffect,new Vector3(player.transform.position.x, player.transform.position.y, player.transform.position.z), transform.rotation);
		// The increment comes after StartCoroutine. The coroutine runs to its first yield at once,
		// so the label shows the finished quest's index. The new index is kept for the next start.
		curQuest++;
		CharPrefs.Current().SetInt("Current Quest", curQuest);
	}

	public GameObject completeQuestEffect;
	public Transform player;

	public bool attention = false;
	

	IEnumerator QuestCompletelabel()
	{
		UILabel label = completeText.GetComponent<UILabel>();
		label.text = "Quest " + curQuest +" Completed...";
		yield return new WaitForSeconds(3);
		label.text = string.Empty;
		// The save runs after the three-second wait, when QuestComplete has already stored the
		// incremented index.
		GameObject.FindWithTag("Player").SendMessage("SaveCharacterData");
		CharPrefs.Current().Save();
	}
}
