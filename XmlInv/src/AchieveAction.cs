/// <summary>
/// Base for an effect an achievement runs; OnDestroy does nothing unless overridden.
/// </summary>
public abstract class AchieveAction
{
	public abstract void Activate();
	public virtual void OnDestroy() { }
}
