/*
 * Base for an achievement's completion condition. The defaults give a null description, no bar, no
 * event hookup, and a Verify that always passes. Activate hands control back to the owning
 * achievement.
 */
using Blocksters.Terrain.chunk;

public class AchieveOption
{
	protected Achievement achieve;

	protected AchieveOption(Achievement achieve)
	{
		this.achieve = achieve;
	}

	public virtual string GetDesc() { return null; }
	public virtual void SetBar(UIFilledSprite bar, UILabel count) { }

	public virtual void Start() { }
	public virtual void OnDestroy() { }

	public virtual bool Verify() { return true; }
	public void Activate() { achieve.Activate(); }
}
