/*
 * Holds the tree's branch nodes as paired TickN and ResetN methods, with Tick0 as the root that
 * Tick calls. The root sequence runs the WhileAlive decorator and then subtree ref14. Under
 * WhileAlive, a sequence runs WhileNotCreative and then ref13. Under WhileNotCreative, a sequence
 * runs WhileTargetNotInRange over ref6, then WhileTargetInRange over a further sequence of
 * WhileHealth over ref10 and WhileNotHealth over ref12. Sequences keep their position in idxN
 * across ticks, and decorators keep an initN flag for their first call. Each node sets rstN when
 * ticked, so its Reset does work only if the node has run since its last reset.
 */
using Behave.Runtime;

public partial class BTBehaviourLibraryWildAngryT0 : Tree
{
	/// <summary>
	/// Index of the root sequence's child to tick next: 0 for Tick1 and 1 for Tick14.
	/// </summary>
	private int idx0;
	/// <summary>
	/// Set on every tick of this node. Reset0 returns early while it is false, so a node that has
	/// not run since its last reset is not reset again.
	/// </summary>
	private bool rst0 = false;
	private BehaveResult Tick0(Tree sender)
	{
		// Sequence [root]
		rst0 = true;
		this.SetActiveComponent(0);
		// Resumes at the child that was running. A child returning Running leaves idx0 unchanged,
		// and the node returns Running at the end.
		switch (idx0)
		{
			case 0:
			switch (Tick1(sender))
			{
				case BehaveResult.Success:
					// The loop body returns at once, so this step advances idx0 by one and returns
					// Running while children remain. For example, with idx0 at 0 a success sets it
					// to 1, and the next tick starts at Tick14. Only when idx0 reaches 2 does the
					// sequence reset and succeed.
					for (++idx0; idx0 < 2; ++idx0)
				return BehaveResult.Running;
					Reset0(sender);
					return BehaveResult.Success;
				case BehaveResult.Failure:
					// A failure from either child fails the whole sequence and rewinds it to its
					// first child.
					Reset0(sender);
					return BehaveResult.Failure;
			}
			break;
			case 1:
			switch (Tick14(sender))
			{
				case BehaveResult.Success:
					Reset0(sender);
					return BehaveResult.Success;
				case BehaveResult.Failure:
					Reset0(sender);
					return BehaveResult.Failure;
			}
			break;
			// Reached only when idx0 is 2 or more, which is treated as a finished sequence.
			default:
				Reset0(sender);
				return BehaveResult.Success;
		}
		return BehaveResult.Running;
	}

	/// <summary>
	/// Rewinds the sequence and resets both children; the children's own rst flags keep the reset
	/// from reaching nodes that never ran.
	/// </summary>
	private void Reset0(Tree sender)
	{
		if (!rst0) return;
		idx0 = 0;
		Reset1(sender);
		Reset14(sender);
		rst0 = false;
	}

	/// <summary>
	/// Stays true until the WhileAlive decorator has been ticked once since its last reset. It is
	/// passed to TickAgent as init, so the init delegate runs only on that first call.
	/// </summary>
	private bool init1;
	private bool rst1 = false;
	private BehaveResult Tick1(Tree sender)
	{
		// Conditional Decorator [WhileAlive, Tree]
		rst1 = true;
		this.SetActiveComponent(1);
		// The condition is evaluated by sender rather than this tree, through TickAgent with
		// decorator id 17, an empty string and 0.
		BehaveResult result = sender.TickAgent(17, init1, sender, string.Empty, 0.0f);
		sender.LastTickedDecorator = 17;
		switch (result)
		{
			// While the condition holds, the child runs. When the child finishes, the decorator
			// resets and passes the child's result up.
			case BehaveResult.Success:
				// Sequence [conditional tree]
				switch (Tick2(sender))
				{
				case BehaveResult.Success:
					Reset1(sender);
					return BehaveResult.Success;
				case BehaveResult.Failure:
					Reset1(sender);
					return BehaveResult.Failure;
				default:
					init1 = false;
					return BehaveResult.Running;
				}
			// When the condition fails, the decorator resets itself and reports Success, so the
			// enclosing sequence moves on. For example, a Failure from id 17 makes the root
			// advance to Tick14 on its next tick.
			case BehaveResult.Failure:
				Reset1(sender);
				return BehaveResult.Success;
		}
				// Reached when the condition returns Running. The child is still ticked and is
				// reset if it finishes, while the decorator itself keeps returning Running.
				switch (Tick2(sender))
				{
				case BehaveResult.Success:
				case BehaveResult.Failure:
					Reset2(sender);
					break;
				}
				init1 = false;
				return BehaveResult.Running;
	}

	/// <summary>
	/// Sets init1 back to true so the next tick counts as a first call again, then resets decorator
	/// 17 through sender and resets the child sequence.
	/// </summary>
	private void Reset1(Tree sender)
	{
		if (!rst1) return;
		init1 = true;
		sender.ResetAgent(17, sender, string.Empty, 0.0f);
		Reset2(sender);
		rst1 = false;
	}

	/// <summary>
	/// Position in the sequence of Tick3 and Tick13.
	/// </summary>
	private int idx2;
	private bool rst2 = false;
	private BehaveResult Tick2(Tree sender)
	{
		// Sequence [conditional tree]
		rst2 = true;
		this.SetActiveComponent(2);
		switch (idx2)
		{
			case 0:
			switch (Tick3(sender))
			{
				case BehaveResult.Success:
					for (++idx2; idx2 < 2; ++idx2)
				return BehaveResult.Running;
					Reset2(sender);
					return BehaveResult.Success;
				case BehaveResult.Failure:
					Reset2(sender);
					return BehaveResult.Failure;
			}
			break;
			case 1:
			switch (Tick13(sender))
			{
				case BehaveResult.Success:
					Reset2(sender);
					return BehaveResult.Success;
				case BehaveResult.Failure:
					Reset2(sender);
					return BehaveResult.Failure;
			}
			break;
			default:
				Reset2(sender);
				return BehaveResult.Success;
		}
		return BehaveResult.Running;
	}

	private void Reset2(Tree sender)
	{
		if (!rst2) return;
		idx2 = 0;
		Reset3(sender);
		Reset13(sender);
		rst2 = false;
	}

	/// <summary>
	/// Init flag for decorator 20; it is handled the same way as init1.
	/// </summary>
	private bool init3;
	private bool rst3 = false;
	private BehaveResult Tick3(Tree sender)
	{
		// Conditional Decorator [WhileNotCreative, Tree]
		rst3 = true;
		this.SetActiveComponent(3);
		BehaveResult result = sender.TickAgent(20, init3, sender, string.Empty, 0.0f);
		sender.LastTickedDecorator = 20;
		switch (result)
		{
			case BehaveResult.Success:
				// Sequence [conditional tree]
				switch (Tick4(sender))
				{
				case BehaveResult.Success:
					Reset3(sender);
					return BehaveResult.Success;
				case BehaveResult.Failure:
					Reset3(sender);
					return BehaveResult.Failure;
				default:
					init3 = false;
					return BehaveResult.Running;
				}
			case BehaveResult.Failure:
				Reset3(sender);
				return BehaveResult.Success;
		}
				switch (Tick4(sender))
				{
				case BehaveResult.Success:
				case BehaveResult.Failure:
					Reset4(sender);
					break;
				}
				init3 = false;
				return BehaveResult.Running;
	}

	private void Reset3(Tree sender)
	{
		if (!rst3) return;
		init3 = true;
		sender.ResetAgent(20, sender, string.Empty, 0.0f);
		Reset4(sender);
		rst3 = false;
	}

	/// <summary>
	/// Position in the sequence of Tick5 and Tick7.
	/// </summary>
	private int idx4;
	private bool rst4 = false;
	private BehaveResult Tick4(Tree sender)
	{
		// Sequence [conditional tree]
		rst4 = true;
		this.SetActiveComponent(4);
		switch (idx4)
		{
			case 0:
			switch (Tick5(sender))
			{
				case BehaveResult.Success:
					for (++idx4; idx4 < 2; ++idx4)
				return BehaveResult.Running;
					Reset4(sender);
					return BehaveResult.Success;
				case BehaveResult.Failure:
					Reset4(sender);
					return BehaveResult.Failure;
			}
			break;
			case 1:
			switch (Tick7(sender))
			{
				case BehaveResult.Success:
					Reset4(sender);
					return BehaveResult.Success;
				case BehaveResult.Failure:
					Reset4(sender);
					return BehaveResult.Failure;
			}
			break;
			default:
				Reset4(sender);
				return BehaveResult.Success;
		}
		return BehaveResult.Running;
	}

	private void Reset4(Tree sender)
	{
		if (!rst4) return;
		idx4 = 0;
		Reset5(sender);
		Reset7(sender);
		rst4 = false;
	}

	private bool init5;
	private bool rst5 = false;
	private BehaveResult Tick5(Tree sender)
	{
		// Conditional Decorator [WhileTargetNotInRange, Tree]
		rst5 = true;
		this.SetActiveComponent(5);
		// Decorator 25 gets 10 as its float parameter, which can be read through
		// ActiveFloatParameter during the call; Reset5 passes the same value to ResetAgent.
		BehaveResult result = sender.TickAgent(25, init5, sender, string.Empty, 10.0f);
		sender.LastTickedDecorator = 25;
		switch (result)
		{
			case BehaveResult.Success:
				// Here the child is the subtree node Tick6 rather than a sequence.
				switch (Tick6(sender))
				{
				case BehaveResult.Success:
					Reset5(sender);
					return BehaveResult.Success;
				case BehaveResult.Failure:
					Reset5(sender);
					return BehaveResult.Failure;
				default:
					init5 = false;
					return BehaveResult.Running;
				}
			case BehaveResult.Failure:
				Reset5(sender);
				return BehaveResult.Success;
		}
				switch (Tick6(sender))
				{
				case BehaveResult.Success:
				case BehaveResult.Failure:
					Reset6(sender);
					break;
				}
				init5 = false;
				return BehaveResult.Running;
	}

	private void Reset5(Tree sender)
	{
		if (!rst5) return;
		init5 = true;
		sender.ResetAgent(25, sender, string.Empty, 10.0f);
		Reset6(sender);
		rst5 = false;
	}

	/// <summary>
	/// One of the two T4 instances created in the constructor; its state is separate from ref13.
	/// </summary>
	private BTBehaviourLibraryWildAngryT4 ref6;
	private bool rst6 = false;
	private BehaveResult Tick6(Tree sender)
	{
		rst6 = true;
		this.SetActiveComponent(6);
		// The subtree is ticked with sender's current agent and data, and with sender as its
		// sender.
		BehaveResult result = ref6.Tick(sender.ActiveAgent, sender, (object)sender.ActiveData);
		switch(result)
		{
			// A finished subtree is reset at once so its next tick starts from the beginning;
			// Running leaves it part-way through for the following tick.
			case BehaveResult.Failure:
			case BehaveResult.Success:
				Reset6(sender);
				break;
		}
		return result;
	}

	/// <summary>
	/// Resets the subtree only if it was ticked since its last reset, using sender's agent and data
	/// at that moment.
	/// </summary>
	private void Reset6(Tree sender)
	{
		if (!rst6) return;
		ref6.Reset(sender.ActiveAgent, sender, (object)sender.ActiveData);
		rst6 = false;
	}

	private bool init7;
	private bool rst7 = false;
	private BehaveResult Tick7(Tree sender)
	{
		// Conditional Decorator [WhileTargetInRange, Tree]
		rst7 = true;
		this.SetActiveComponent(7);
		// Decorator 22 also receives 10 as its float parameter, both here and in Reset7.
		BehaveResult result = sender.TickAgent(22, init7, sender, string.Empty, 10.0f);
		sender.LastTickedDecorator = 22;
		switch (result)
		{
			case BehaveResult.Success:
				// Sequence [conditional tree]
				switch (Tick8(sender))
				{
				case BehaveResult.Success:
					Reset7(sender);
					return BehaveResult.Success;
				case BehaveResult.Failure:
					Reset7(sender);
					return BehaveResult.Failure;
				default:
					init7 = false;
					return BehaveResult.Running;
				}
			case BehaveResult.Failure:
				Reset7(sender);
				return BehaveResult.Success;
		}
				switch (Tick8(sender))
				{
				case BehaveResult.Success:
				case BehaveResult.Failure:
					Reset8(sender);
					break;
				}
				init7 = false;
				return BehaveResult.Running;
	}

	private void Reset7(Tree sender)
	{
		if (!rst7) return;
		init7 = true;
		sender.ResetAgent(22, sender, string.Empty, 10.0f);
		Reset8(sender);
		rst7 = false;
	}

	/// <summary>
	/// Position in the sequence of Tick9 and Tick11.
	/// </summary>
	private int idx8;
	private bool rst8 = false;
	private BehaveResult Tick8(Tree sender)
	{
		// Sequence [conditional tree]
		rst8 = true;
		this.SetActiveComponent(8);
		switch (idx8)
		{
			case 0:
			switch (Tick9(sender))
			{
				case BehaveResult.Success:
					for (++idx8; idx8 < 2; ++idx8)
				return BehaveResult.Running;
					Reset8(sender);
					return BehaveResult.Success;
				case BehaveResult.Failure:
					Reset8(sender);
					return BehaveResult.Failure;
			}
			break;
			case 1:
			switch (Tick11(sender))
			{
				case BehaveResult.Success:
					Reset8(sender);
					return BehaveResult.Success;
				case BehaveResult.Failure:
					Reset8(sender);
					return BehaveResult.Failure;
			}
			break;
			default:
				Reset8(sender);
				return BehaveResult.Success;
		}
		return BehaveResult.Running;
	}

	private void Reset8(Tree sender)
	{
		if (!rst8) return;
		idx8 = 0;
		Reset9(sender);
		Reset11(sender);
		rst8 = false;
	}

	private bool init9;
	private bool rst9 = false;
	private BehaveResult Tick9(Tree sender)
	{
		// Conditional Decorator [WhileHealth, Tree]
		rst9 = true;
		this.SetActiveComponent(9);
		// Decorator 18 gets 0.2 as its float parameter, and decorator 21 in Tick11 gets the same
		// value.
		BehaveResult result = sender.TickAgent(18, init9, sender, string.Empty, 0.2f);
		sender.LastTickedDecorator = 18;
		switch (result)
		{
			case BehaveResult.Success:
				switch (Tick10(sender))
				{
				case BehaveResult.Success:
					Reset9(sender);
					return BehaveResult.Success;
				case BehaveResult.Failure:
					Reset9(sender);
					return BehaveResult.Failure;
				default:
					init9 = false;
					return BehaveResult.Running;
				}
			case BehaveResult.Failure:
				Reset9(sender);
				return BehaveResult.Success;
		}
				switch (Tick10(sender))
				{
				case BehaveResult.Success:
				case BehaveResult.Failure:
					Reset10(sender);
					break;
				}
				init9 = false;
				return BehaveResult.Running;
	}

	private void Reset9(Tree sender)
	{
		if (!rst9) return;
		init9 = true;
		sender.ResetAgent(18, sender, string.Empty, 0.2f);
		Reset10(sender);
		rst9 = false;
	}

	/// <summary>
	/// T1 subtree, run while decorator 18 succeeds.
	/// </summary>
	private BTBehaviourLibraryWildAngryT1 ref10;
	private bool rst10 = false;
	private BehaveResult Tick10(Tree sender)
	{
		rst10 = true;
		this.SetActiveComponent(10);
		BehaveResult result = ref10.Tick(sender.ActiveAgent, sender, (object)sender.ActiveData);
		switch(result)
		{
			case BehaveResult.Failure:
			case BehaveResult.Success:
				Reset10(sender);
				break;
		}
		return result;
	}

	private void Reset10(Tree sender)
	{
		if (!rst10) return;
		ref10.Reset(sender.ActiveAgent, sender, (object)sender.ActiveData);
		rst10 = false;
	}

	private bool init11;
	private bool rst11 = false;
	private BehaveResult Tick11(Tree sender)
	{
		// Conditional Decorator [WhileNotHealth, Tree]
		rst11 = true;
		this.SetActiveComponent(11);
		BehaveResult result = sender.TickAgent(21, init11, sender, string.Empty, 0.2f);
		sender.LastTickedDecorator = 21;
		switch (result)
		{
			case BehaveResult.Success:
				switch (Tick12(sender))
				{
				case BehaveResult.Success:
					Reset11(sender);
					return BehaveResult.Success;
				case BehaveResult.Failure:
					Reset11(sender);
					return BehaveResult.Failure;
				default:
					init11 = false;
					return BehaveResult.Running;
				}
			case BehaveResult.Failure:
				Reset11(sender);
				return BehaveResult.Success;
		}
				switch (Tick12(sender))
				{
				case BehaveResult.Success:
				case BehaveResult.Failure:
					Reset12(sender);
					break;
				}
				init11 = false;
				return BehaveResult.Running;
	}

	private void Reset11(Tree sender)
	{
		if (!rst11) return;
		init11 = true;
		sender.ResetAgent(21, sender, string.Empty, 0.2f);
		Reset12(sender);
		rst11 = false;
	}

	/// <summary>
	/// T3 subtree, run while decorator 21 succeeds.
	/// </summary>
	private BTBehaviourLibraryWildAngryT3 ref12;
	private bool rst12 = false;
	private BehaveResult Tick12(Tree sender)
	{
		rst12 = true;
		this.SetActiveComponent(12);
		BehaveResult result = ref12.Tick(sender.ActiveAgent, sender, (object)sender.ActiveData);
		switch(result)
		{
			case BehaveResult.Failure:
			case BehaveResult.Success:
				Reset12(sender);
				break;
		}
		return result;
	}

	private void Reset12(Tree sender)
	{
		if (!rst12) return;
		ref12.Reset(sender.ActiveAgent, sender, (object)sender.ActiveData);
		rst12 = false;
	}

	/// <summary>
	/// Second T4 instance, ticked as the last child of the sequence under WhileAlive.
	/// </summary>
	private BTBehaviourLibraryWildAngryT4 ref13;
	private bool rst13 = false;
	private BehaveResult Tick13(Tree sender)
	{
		rst13 = true;
		this.SetActiveComponent(13);
		BehaveResult result = ref13.Tick(sender.ActiveAgent, sender, (object)sender.ActiveData);
		switch(result)
		{
			case BehaveResult.Failure:
			case BehaveResult.Success:
				Reset13(sender);
				break;
		}
		return result;
	}

	private void Reset13(Tree sender)
	{
		if (!rst13) return;
		ref13.Reset(sender.ActiveAgent, sender, (object)sender.ActiveData);
		rst13 = false;
	}

	private BTBehaviourLibraryWildAngryT2 ref14;
	private bool rst14 = false;
	/// <summary>
	/// Last child of the root sequence. Its Success or Failure ends the root through Reset0, so the
	/// next Tick starts again at Tick1.
	/// </summary>
	private BehaveResult Tick14(Tree sender)
	{
		rst14 = true;
		this.SetActiveComponent(14);
		BehaveResult result = ref14.Tick(sender.ActiveAgent, sender, (object)sender.ActiveData);
		switch(result)
		{
			case BehaveResult.Failure:
			case BehaveResult.Success:
				Reset14(sender);
				break;
		}
		return result;
	}

	private void Reset14(Tree sender)
	{
		if (!rst14) return;
		ref14.Reset(sender.ActiveAgent, sender, (object)sender.ActiveData);
		rst14 = false;
	}

	}
