/*
 * Rebuilds a quest list whenever the component is enabled: old children are destroyed, a template
 * copy is parented under this object and filled for each active quest, the table lays them out,
 * and then at frame end every child is activated.
 */
using UnityEngine;
using System.Collections;

[AddComponentMenu("NGUI/Examples/UI Item Storage")]
[RequireComponent(typeof(UITable))]
public class UIQuestsStorage : MonoBehaviour
{
    public QuestEntry template;

    IEnumerator ReloadQuests()
    {
        Helper.DestroyChildren(gameObject, false);

        if (template != null)
        {
            foreach (Quest quest in QuestManager.instance.activeQuests)
            {
                QuestEntry prefab = (QuestEntry)Instantiate(template);
                prefab.transform.parent = transform;
                prefab.transform.localScale = Vector3.one;

                prefab.ShowQuest(quest);
            }

            if (table != null) table.Reposition();

            // Activation is deferred to the end of this frame, after Reposition has run.
            yield return new WaitForEndOfFrame();

            foreach (Transform trans in transform)
            {
                trans.gameObject.SetActive(true);
            }
        }
    }

    UITable table;
    void Awake() { table = GetComponent<UITable>(); }
    void OnEnable() { StartCoroutine(ReloadQuests()); }
}
