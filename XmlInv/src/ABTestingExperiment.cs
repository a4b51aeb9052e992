using UnityEngine;

/// <summary>Something a split test changes; it reads its variation when activated.</summary>
public class ABTestingExperiment : MonoBehaviour
{
	public virtual void Activate()
	{
	}

	public virtual void Deactivate()
	{
	}
}
