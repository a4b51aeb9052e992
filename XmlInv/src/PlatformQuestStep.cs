/*
 * On Awake, gives the sibling Quest this step when the app runs on any listed platform.
 */
using UnityEngine;

[RequireComponent(typeof(Quest))]
public class PlatformQuestStep : MonoBehaviour {

	public RuntimePlatform[] platform;
	public Step step;

	void Awake ()
	{
		Quest quest = GetComponent<Quest>();
		foreach (var item in platform) 
		{
			if (Application.platform == item)
			{
				quest.step = step;
			}
		}
	}

}
