/*
 * Holds the node logic of the tree that Tick and Reset drive through Tick0 and Reset0. The root is
 * a priority selector that picks one of two three-step sequences. One sequence runs id 11, then a
 * priority choice between id 10 with "Idle" and id 12, then id 13. The other runs id 10 with
 * "Walk", then decorator 16 wrapping id 14, then id 11. Each node N has TickN and ResetN. rstN
 * marks that the node was ticked since its last reset, so ResetN does nothing otherwise. initN
 * marks the first tick of a fresh run, and idxN keeps the chosen child or the sequence position
 * between ticks.
 */
using Behave.Runtime;

public partial class BTBehaviourLibraryWildAngryT10 : Tree
{
	/// <summary>
	/// True means the next tick of that node starts fresh: selectors choose again, and leaves pass
	/// init to TickAgent.
	/// </summary>
	private bool init0 = true;
	private bool init2 = true;
	private bool init3 = true;
	private bool init4 = true;
	private bool init5 = true;
	private bool init6 = true;
	/// <summary>
	/// 0 until a selection is made, then 1 or 7 while that branch is running.
	/// </summary>
	private int idx0 = 0;
	private bool rst0 = false;
	private bool init8 = true;
	private bool init9 = true;
	private bool init10 = true;
	private bool init11 = true;
	private int idx1 = 0;
	private bool rst1 = false;
	private bool rst2 = false;
	private bool rst3 = false;
	private bool rst4 = false;
	private bool rst5 = false;
	private bool rst6 = false;
	private int idx3 = 0;
	private int idx7 = 0;
	private bool rst7 = false;
	private bool rst8 = false;
	private bool rst9 = false;
	private bool rst10 = false;
	private bool rst11 = false;

	/// <summary>
	/// A child is chosen only while init0 is true; while the child returns Running, the same child
	/// is resumed on later ticks.
	/// </summary>
	private BehaveResult Tick0(Tree sender)
	{
		rst0 = true;

		SetActiveComponent(0);

		if (init0)
		{
			// Unknown or any other returned value fails at once, with init0 still true, so the
			// next tick asks again.
			switch ((BLBehaviourLibraryWildAngry.PriorityType)sender.ActiveAgent.SelectTopPriority(sender, new int[] {0, 1, 0, 2})) {
				case BLBehaviourLibraryWildAngry.PriorityType.PriorityOutput1:
					idx0 = 1;
					break;
				case BLBehaviourLibraryWildAngry.PriorityType.PriorityOutput2:
					idx0 = 7;
					break;
				case BLBehaviourLibraryWildAngry.PriorityType.Unknown:
					return (BehaveResult.Failure);
				default:
					return (BehaveResult.Failure);
			}
		}

		BehaveResult result = BehaveResult.Failure;

		// Any other idx0 leaves result at Failure.
		switch (idx0) {
			case 1:
				result = Tick1(sender);
				break;
			case 7:
				result = Tick7(sender);
				break;
		}

		// Success and Failure both reset the subtree, so the next tick selects again; only Running
		// keeps the choice.
		switch (result) {
			case (BehaveResult.Success):
				Reset0(sender);

				return (BehaveResult.Success);
			case (BehaveResult.Failure):
				Reset0(sender);

				return (BehaveResult.Failure);
			case (BehaveResult.Running):
				init0 = false;
				return (BehaveResult.Running);
		}

		return (BehaveResult.Failure);
	}

	/// <summary>
	/// Resets both branches; the rst flags turn the untouched branch's reset into a no-op.
	/// </summary>
	private void Reset0(Tree sender)
	{
		if (!rst0)
		{
			return;
		}

		init0 = true;
		idx0 = 0;
		Reset1(sender);
		Reset7(sender);
		rst0 = false;
	}

	/// <summary>
	/// Advances one child per tick. Example: Tick2 succeeds, so idx1 is 1 and Running is returned;
	/// next Tick3 succeeds, so idx1 is 2 and Running; then Tick6 succeeds, idx1 reaches 3, the
	/// sequence resets and returns Success. Even instant successes take three ticks.
	/// </summary>
	private BehaveResult Tick1(Tree sender)
	{
		rst1 = true;

		SetActiveComponent(1);

		BehaveResult result;

		switch (idx1) {
			case 0:
				result = Tick2(sender);
				break;
			case 1:
				result = Tick3(sender);
				break;
			case 2:
				result = Tick6(sender);
				break;
			// An idx1 outside 0 to 2 resets the sequence and reports Success.
			default:
				Reset1(sender);

				return (BehaveResult.Success);
		}

		switch (result) {
			case (BehaveResult.Success):
				idx1++;
				if (idx1 >= 3)
				{
					Reset1(sender);

					return (BehaveResult.Success);
				}
				return (BehaveResult.Running);
			// Any child failure ends the whole sequence and restarts it at step 0.
			case (BehaveResult.Failure):
				Reset1(sender);

				return (BehaveResult.Failure);
			default:
				return (BehaveResult.Running);
		}
	}

	private void Reset1(Tree sender)
	{
		if (!rst1)
		{
			return;
		}

		idx1 = 0;

		Reset2(sender);
		Reset3(sender);
		Reset6(sender);
		rst1 = false;
	}

	/// <summary>
	/// init2 goes back to true whenever the action finishes, so the next call starts it fresh; it
	/// stays false only while Running.
	/// </summary>
	private BehaveResult Tick2(Tree sender)
	{
		rst2 = true;

		SetActiveComponent(2);

		BehaveResult result = sender.TickAgent(11, init2, sender, string.Empty, 0);
		// Recorded after the call, so forwards see the previous value during TickAgent.
		sender.LastTickedAction = 11;
		init2 = (result != BehaveResult.Running);

		if (result == BehaveResult.Success)
		{
			Reset2(sender);

			return (BehaveResult.Success);
		}
		if (result == BehaveResult.Failure)
		{
			Reset2(sender);

			return (BehaveResult.Failure);
		}

		return (BehaveResult.Running);
	}

	private void Reset2(Tree sender)
	{
		if (!rst2)
		{
			return;
		}

		init2 = true;
		// Passes the same id and parameters as Tick2, so a reset forward reads the same
		// ActiveStringParameter.
		sender.ResetAgent(11, sender, string.Empty, 0);
		rst2 = false;
	}

	/// <summary>
	/// Same selector pattern as Tick0, choosing node 4 or node 5 and keeping that choice while it
	/// runs.
	/// </summary>
	private BehaveResult Tick3(Tree sender)
	{
		rst3 = true;

		SetActiveComponent(3);

		if (init3)
		{
			switch ((BLBehaviourLibraryWildAngry.PriorityType)sender.ActiveAgent.SelectTopPriority(sender, new int[] {0, 1, 0, 1})) {
				case BLBehaviourLibraryWildAngry.PriorityType.PriorityOutput1:
					idx3 = 4;
					break;
				case BLBehaviourLibraryWildAngry.PriorityType.PriorityOutput2:
					idx3 = 5;
					break;
				case BLBehaviourLibraryWildAngry.PriorityType.Unknown:
					return (BehaveResult.Failure);
				default:
					return (BehaveResult.Failure);
			}
		}

		BehaveResult result = BehaveResult.Failure;

		switch (idx3) {
			case 4:
				result = Tick4(sender);
				break;
			case 5:
				result = Tick5(sender);
				break;
		}

		switch (result) {
			case (BehaveResult.Success):
				Reset3(sender);

				return (BehaveResult.Success);
			case (BehaveResult.Failure):
				Reset3(sender);

				return (BehaveResult.Failure);
			case (BehaveResult.Running):
				init3 = false;
				return (BehaveResult.Running);
		}

		return (BehaveResult.Failure);
	}

	private void Reset3(Tree sender)
	{
		if (!rst3)
		{
			return;
		}

		init3 = true;
		idx3 = 0;
		Reset4(sender);
		Reset5(sender);
		rst3 = false;
	}

	private BehaveResult Tick4(Tree sender)
	{
		rst4 = true;

		SetActiveComponent(4);

		// "Idle" is readable through ActiveStringParameter during the call.
		BehaveResult result = sender.TickAgent(10, init4, sender, "Idle", 0);
		sender.LastTickedAction = 10;
		init4 = (result != BehaveResult.Running);

		if (result == BehaveResult.Success)
		{
			Reset4(sender);

			return (BehaveResult.Success);
		}
		if (result == BehaveResult.Failure)
		{
			Reset4(sender);

			return (BehaveResult.Failure);
		}

		return (BehaveResult.Running);
	}

	private void Reset4(Tree sender)
	{
		if (!rst4)
		{
			return;
		}

		init4 = true;
		sender.ResetAgent(10, sender, "Idle", 0);
		rst4 = false;
	}

	private BehaveResult Tick5(Tree sender)
	{
		rst5 = true;

		SetActiveComponent(5);

		// Uses id 12 with string "StartAnimation" and 0.
		BehaveResult result = sender.TickAgent(12, init5, sender, "StartAnimation", 0f);
		sender.LastTickedAction = 12;
		init5 = (result != BehaveResult.Running);

		if (result == BehaveResult.Success)
		{
			Reset5(sender);

			return (BehaveResult.Success);
		}
		if (result == BehaveResult.Failure)
		{
			Reset5(sender);

			return (BehaveResult.Failure);
		}

		return (BehaveResult.Running);
	}

	private void Reset5(Tree sender)
	{
		if (!rst5)
		{
			return;
		}

		init5 = true;
		sender.ResetAgent(12, sender, "StartAnimation", 0f);
		rst5 = false;
	}

	private BehaveResult Tick6(Tree sender)
	{
		rst6 = true;

		SetActiveComponent(6);

		// Float parameter 1 is passed, readable through ActiveFloatParameter.
		BehaveResult result = sender.TickAgent(13, init6, sender, string.Empty, 1f);
		sender.LastTickedAction = 13;
		init6 = (result != BehaveResult.Running);

		if (result == BehaveResult.Success)
		{
			Reset6(sender);

			return (BehaveResult.Success);
		}
		if (result == BehaveResult.Failure)
		{
			Reset6(sender);

			return (BehaveResult.Failure);
		}

		return (BehaveResult.Running);
	}

	private void Reset6(Tree sender)
	{
		if (!rst6)
		{
			return;
		}

		init6 = true;
		sender.ResetAgent(13, sender, string.Empty, 1f);
		rst6 = false;
	}

	/// <summary>
	/// Same three-step sequence pattern as Tick1, over nodes 8, 9 and 11.
	/// </summary>
	private BehaveResult Tick7(Tree sender)
	{
		rst7 = true;

		SetActiveComponent(7);

		BehaveResult result;

		switch (idx7) {
			case 0:
				result = Tick8(sender);
				break;
			case 1:
				result = Tick9(sender);
				break;
			case 2:
				result = Tick11(sender);
				break;
			default:
				Reset7(sender);

				return (BehaveResult.Success);
		}

		switch (result) {
			case (BehaveResult.Success):
				idx7++;
				if (idx7 >= 3)
				{
					Reset7(sender);

					return (BehaveResult.Success);
				}
				return (BehaveResult.Running);
			case (BehaveResult.Failure):
				Reset7(sender);

				return (BehaveResult.Failure);
			default:
				return (BehaveResult.Running);
		}
	}

	private void Reset7(Tree sender)
	{
		if (!rst7)
		{
			return;
		}

		idx7 = 0;

		Reset8(sender);
		Reset9(sender);
		Reset11(sender);
		rst7 = false;
	}

	private BehaveResult Tick8(Tree sender)
	{
		rst8 = true;

		SetActiveComponent(8);

		BehaveResult result = sender.TickAgent(10, init8, sender, "Walk", 0);
		sender.LastTickedAction = 10;
		init8 = (result != BehaveResult.Running);

		if (result == BehaveResult.Success)
		{
			Reset8(sender);

			return (BehaveResult.Success);
		}
		if (result == BehaveResult.Failure)
		{
			Reset8(sender);

			return (BehaveResult.Failure);
		}

		return (BehaveResult.Running);
	}

	private void Reset8(Tree sender)
	{
		if (!rst8)
		{
			return;
		}

		init8 = true;
		sender.ResetAgent(10, sender, "Walk", 0);
		rst8 = false;
	}

	/// <summary>
	/// A decorator Success ticks the child and returns its result. A decorator Failure resets the
	/// node and returns Success, so the sequence moves on. A decorator Running also ticks the
	/// child, and if the child finishes only the child is reset, so it restarts next tick while
	/// Running is returned.
	/// </summary>
	private BehaveResult Tick9(Tree sender)
	{
		rst9 = true;

		SetActiveComponent(9);

		BehaveResult result = sender.TickAgent(16, init9, sender, string.Empty, 1.5f);
		// Writes the decorator slot; Tick10 then overwrites the shared lastTicked with 14.
		sender.LastTickedDecorator = 16;

		switch (result) {
			case (BehaveResult.Success):
				switch (Tick10(sender)) {
					case (BehaveResult.Success):
						Reset9(sender);

						return (BehaveResult.Success);
					case (BehaveResult.Failure):
						Reset9(sender);

						return (BehaveResult.Failure);
					case (BehaveResult.Running):
						init9 = false;
						return (BehaveResult.Running);
					// Any value outside the three results is treated as Running.
					default:
						init9 = false;
						return (BehaveResult.Running);
				}
			case (BehaveResult.Failure):
				Reset9(sender);

				return (BehaveResult.Success);
			default:
				switch (Tick10(sender)) {
					case (BehaveResult.Success):
					case (BehaveResult.Failure):
						Reset10(sender);

						init9 = false;
						return (BehaveResult.Running);
					default:
						init9 = false;
						return (BehaveResult.Running);
				}
		}
	}

	private void Reset9(Tree sender)
	{
		if (!rst9)
		{
			return;
		}

		init9 = true;
		sender.ResetAgent(16, sender, string.Empty, 1.5f);

		// The decorator is reset before its child.
		Reset10(sender);
		rst9 = false;
	}

	private BehaveResult Tick10(Tree sender)
	{
		rst10 = true;

		SetActiveComponent(10);

		// Float parameter 0.33 is passed to id 14.
		BehaveResult result = sender.TickAgent(14, init10, sender, string.Empty, 0.33f);
		sender.LastTickedAction = 14;
		init10 = (result != BehaveResult.Running);

		if (result == BehaveResult.Success)
		{
			Reset10(sender);

			return (BehaveResult.Success);
		}
		if (result == BehaveResult.Failure)
		{
			Reset10(sender);

			return (BehaveResult.Failure);
		}

		return (BehaveResult.Running);
	}

	private void Reset10(Tree sender)
	{
		if (!rst10)
		{
			return;
		}

		init10 = true;
		sender.ResetAgent(14, sender, string.Empty, 0.33f);
		rst10 = false;
	}

	/// <summary>
	/// Dispatches id 11 like Tick2 and goes to the same forwards, but keeps its own init11 and
	/// rst11, so the two uses are started and reset separately.
	/// </summary>
	private BehaveResult Tick11(Tree sender)
	{
		rst11 = true;

		SetActiveComponent(11);

		BehaveResult result = sender.TickAgent(11, init11, sender, string.Empty, 0);
		sender.LastTickedAction = 11;
		init11 = (result != BehaveResult.Running);

		if (result == BehaveResult.Success)
		{
			Reset11(sender);

			return (BehaveResult.Success);
		}
		if (result == BehaveResult.Failure)
		{
			Reset11(sender);

			return (BehaveResult.Failure);
		}

		return (BehaveResult.Running);
	}

	private void Reset11(Tree sender)
	{
		if (!rst11)
		{
			return;
		}

		init11 = true;
		// Resets id 11 with the same parameters as Tick11.
		sender.ResetAgent(11, sender, string.Empty, 0);
		rst11 = false;
	}
}
