/*
 * Wraps one split-test SDK variation. It is started only once the testing manager has initialized,
 * and Deactivate ends and clears it so a later Activate starts it again.
 */
using UnityEngine;
using UnitySplitForce;

/// <summary>A variation given by the split-test SDK for the experiment named variantName.</summary>
public class SplitforceVariant : ABTestingVariant
{
	private SFVariation variation;

	public override bool DidInit { get { return variation != null; } }

	public override void Activate()
	{
		if (variation == null && ABTestingManager.DidInit)
			variation = SFManager.Instance.initExperiment(variantName);
	}

	public override void Deactivate()
	{
		if (variation != null)
		{
			variation.endVariation();
			variation = null;
		}
	}

	public override void TrackGoal(string goal)
	{
		// A goal first tries to start the variation and is dropped while the variation is still
		// null.
		Activate();
		if (variation != null)
			variation.trackGoal(goal);
	}

	public override void TrackGoal(string goal, int quantity)
	{
		Activate();
		if (variation != null)
			variation.trackQuantifiedGoal(goal, quantity);
	}
}
