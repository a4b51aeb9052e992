using UnityEngine;

/// <summary>
/// One split test's variation for the experiments on its object, named variantName; goals reached
/// are tracked on it. This base has no test behind it and tracks nothing.
/// </summary>
public class ABTestingVariant : MonoBehaviour
{
	public string variantName;

	public virtual bool DidInit { get { return false; } }

	public virtual void Activate()
	{
	}

	public virtual void Deactivate()
	{
	}

	public virtual void TrackGoal(string goal)
	{
	}

	public virtual void TrackGoal(string goal, int quantity)
	{
	}
}
