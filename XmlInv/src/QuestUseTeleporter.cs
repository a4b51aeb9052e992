/*
 * Quest step that subscribes to the static TeleporterTrigger.OnActivate event and flags itself
 * complete when the event fires. It reports done when flagged or ignored.
 */
using UnityEngine;

public class QuestUseTeleporter : QuestOptionAction
{

  public QuestUseTeleporter(QuestXml.UseTeleporter xml, Quest quest) : base(xml, quest)
  {
  }

  public override void Start()
  {
    // Removing first avoids a double subscription, and Activate and OnDestroy unsubscribe so the
    // static event drops this object.
    TeleporterTrigger.OnActivate -= OnActivate;
    TeleporterTrigger.OnActivate += OnActivate;
  }

  bool isComplete = false;

  public override bool Verify()
  {
    return isComplete || ignore;
  }

  public override void Activate()
  {
    TeleporterTrigger.OnActivate -= OnActivate;
  }

  public override void OnDestroy()
  {
    TeleporterTrigger.OnActivate -= OnActivate;
  }

  public void OnActivate()
  {
    isComplete = true;
    Debug.Log("QUEST USE TELEPORTER");
  }
}
