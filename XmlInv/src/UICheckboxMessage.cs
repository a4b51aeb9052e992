/*
 * Forwards a checkbox state to a target: when checked, it sends functionName to target and
 * refreshes the nearest parent UIPanel, and when unchecked it does nothing. OnEnable replays the
 * state of a UICheckbox on the same object.
 */
using UnityEngine;

[AddComponentMenu("NGUI/Interaction/Checkbox Message")]
public class UICheckboxMessage : MonoBehaviour
{
	public GameObject target;
	public string functionName;

	void OnEnable ()
	{ 
    UICheckbox chck = GetComponent<UICheckbox>();
    if (chck != null)
      OnActivate(chck.isChecked);
	}

	void OnActivate (bool isActive)
	{
    if (target != null)
    {
      // Notify the target directly
      if (isActive)
      {
        target.SendMessage(functionName, SendMessageOptions.DontRequireReceiver);
        UIPanel panel = NGUITools.FindInParents<UIPanel>(target);
        if (panel != null)
          panel.Refresh();
      }
    }
	}
}
