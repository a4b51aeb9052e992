/// <summary>
/// Action that shows its XML text, run through the achievement translator, as a white notification.
/// </summary>
public class AchieveNotify : AchieveAction
{
	protected string text;
	public AchieveNotify(AchieveXml.Notify notifyXml)
	{
		text = notifyXml.text;
	}

	public override void Activate()
	{
		Notify.Notification(T.Achievements(text), UnityEngine.Color.white, 2f);
	}
}
