/*
 * Drives one NPC agent through a fixed behaviour tree written out as paired TickN and ResetN
 * methods, one pair per node. The root Tick0 runs a five-step sequence, and several steps are
 * wrapped in guard nodes evaluated through sender.TickAgent by a numeric id and a float argument.
 * Leaf steps either hand off to a referenced subtree (the refN fields) or run the action with id
 * 13 named "ChangeNameColor". State lives in fields on this partial class: an idxN cursor per
 * sequence, an initN flag per guard or action, an rstN dirty flag per node, and the shared
 * activeContext. Callers are expected to call Tick0 repeatedly while it returns Running; every
 * Success or Failure result resets the finished subtree, so the next call starts it fresh.
 */
using Behave.Runtime;

public partial class BTBehaviourLibraryNPCC0T35 : Behave.Runtime.Tree
{
	/// <summary>
	/// Runs the root sequence by ticking only the child at idx0 on each call. For example, if idx0
	/// is 2 and Tick8 succeeds, idx0 becomes 3 and Running is returned, so Tick9 is first ticked on
	/// the following call. If Tick19 succeeds at idx0 4, idx0 reaches 5, the tree resets, and
	/// Success is returned.
	/// </summary>
	BehaveResult Tick0(Behave.Runtime.IAgent agent, Tree sender, object data)
	{
		// Marks the root as touched so Reset0 does real work; Reset0 clears the flag again once it
		// has run.
		rst0 = true;
		BehaveResult res0_0;
		switch (idx0)
		{
		case 0:
			res0_0 = Tick1(agent, sender, data);
			break;
		case 1:
			res0_0 = Tick7(agent, sender, data);
			break;
		case 2:
			res0_0 = Tick8(agent, sender, data);
			break;
		case 3:
			res0_0 = Tick9(agent, sender, data);
			break;
		case 4:
			res0_0 = Tick19(agent, sender, data);
			break;
		// Reached only if idx0 is outside 0–4 on entry. The cursor is rewound and the sequence
		// counts as finished rather than failing.
		default:
			Reset0(agent, sender, data);
			return BehaveResult.Success;
		}
		switch (res0_0)
		{
		case BehaveResult.Success:
			idx0++;
			if (idx0 >= 5)
			{
				Reset0(agent, sender, data);
				return BehaveResult.Success;
			}
			break;
		// Any child failure aborts the whole sequence and resets every child, so the next call
		// restarts at Tick1.
		case BehaveResult.Failure:
			Reset0(agent, sender, data);
			return BehaveResult.Failure;
		// Running, or any other result, leaves idx0 untouched so the same child resumes on the
		// next call.
		default:
			return BehaveResult.Running;
		}
		return BehaveResult.Running;
	}
	/// <summary>
	/// Rewinds the cursor and resets each child in order. The rst0 guard turns this into a no-op
	/// when nothing was ticked since the last reset, so cascaded or repeated resets do not call
	/// ResetAgent or the referenced subtrees again.
	/// </summary>
	void Reset0(Behave.Runtime.IAgent agent, Tree sender, object data)
	{
		if (rst0 == false)
			return;
		idx0 = 0;
		Reset1(agent, sender, data);
		Reset7(agent, sender, data);
		Reset8(agent, sender, data);
		Reset9(agent, sender, data);
		Reset19(agent, sender, data);
		rst0 = false;
	}
	/// <summary>
	/// Guard node 22 around the Tick2 sequence. init1 is passed so TickAgent can tell a first
	/// evaluation since reset from a continued one; Reset1 passes the same id, empty name and 0f to
	/// ResetAgent.
	/// </summary>
	BehaveResult Tick1(Behave.Runtime.IAgent agent, Tree sender, object data)
	{
		rst1 = true;
		BehaveResult res1_0 = sender.TickAgent(agent, 22, init1, sender, string.Empty, 0f, data);
		// Records the id of the guard that ran last; action leaves such as Tick8 record into
		// LastTickedAction instead.
		sender.LastTickedDecorator = 22;
		switch (res1_0)
		{
		// When the guard passes, the child's result is passed up unchanged. While the child is
		// still running, init1 is cleared so the next guard evaluation counts as a continuation.
		case BehaveResult.Success:
			var res1_1 = Tick2(agent, sender, data);
			switch (res1_1)
			{
			case BehaveResult.Success:
				Reset1(agent, sender, data);
				return BehaveResult.Success;
			case BehaveResult.Failure:
				Reset1(agent, sender, data);
				return BehaveResult.Failure;
			default:
				init1 = false;
				return BehaveResult.Running;
			}
		// A failing guard is reported as Success, so the guarded subtree is skipped and the root
		// sequence moves on to Tick7 instead of failing.
		case BehaveResult.Failure:
			Reset1(agent, sender, data);
			return BehaveResult.Success;
		// While the guard itself is still running, the child is ticked anyway. If the child
		// finishes, only the child is reset, so Tick2 restarts from its first step while the guard
		// keeps its state, and this node reports Running regardless of the child's result.
		default:
			var res1_2 = Tick2(agent, sender, data);
			switch (res1_2)
			{
			case BehaveResult.Success:
				Reset2(agent, sender, data);
				break;
			case BehaveResult.Failure:
				Reset2(agent, sender, data);
				break;
			}
			init1 = false;
			return BehaveResult.Running;
		}
	}
	/// <summary>
	/// Sets init1 back to true so the next TickAgent call counts as a first evaluation, resets
	/// guard 22 through the tree, and then resets the child sequence.
	/// </summary>
	void Reset1(Behave.Runtime.IAgent agent, Tree sender, object data)
	{
		if (rst1 == false)
			return;
		init1 = true;
		sender.ResetAgent(agent, 22, sender, string.Empty, 0f, data);
		Reset2(agent, sender, data);
		rst1 = false;
	}
	/// <summary>
	/// Two-step sequence, Tick3 then Tick5, with the same cursor rules as Tick0 but a limit of 2.
	/// </summary>
	BehaveResult Tick2(Behave.Runtime.IAgent agent, Tree sender, object data)
	{
		rst2 = true;
		BehaveResult res2_0;
		switch (idx2)
		{
		case 0:
			res2_0 = Tick3(agent, sender, data);
			break;
		case 1:
			res2_0 = Tick5(agent, sender, data);
			break;
		default:
			Reset2(agent, sender, data);
			return BehaveResult.Success;
		}
		switch (res2_0)
		{
		case BehaveResult.Success:
			idx2++;
			if (idx2 >= 2)
			{
				Reset2(agent, sender, data);
				return BehaveResult.Success;
			}
			break;
		case BehaveResult.Failure:
			Reset2(agent, sender, data);
			return BehaveResult.Failure;
		default:
			return BehaveResult.Running;
		}
		return BehaveResult.Running;
	}
	/// <summary>
	/// Rewinds idx2 and resets both guarded steps; the rst2 guard skips all of this when nothing
	/// ran since the last reset.
	/// </summary>
	void Reset2(Behave.Runtime.IAgent agent, Tree sender, object data)
	{
		if (rst2 == false)
			return;
		idx2 = 0;
		Reset3(agent, sender, data);
		Reset5(agent, sender, data);
		rst2 = false;
	}
	/// <summary>
	/// Same guard pattern as Tick1, using id 17 with 3f around the ref4 subtree. Id 17 also appears
	/// in Tick11 with 10f, so the float is what separates the two uses. It has to stay identical
	/// between each Tick and its Reset.
	/// </summary>
	BehaveResult Tick3(Behave.Runtime.IAgent agent, Tree sender, object data)
	{
		rst3 = true;
		BehaveResult res3_0 = sender.TickAgent(agent, 17, init3, sender, string.Empty, 3f, data);
		sender.LastTickedDecorator = 17;
		switch (res3_0)
		{
		case BehaveResult.Success:
			var res3_1 = Tick4(agent, sender, data);
			switch (res3_1)
			{
			case BehaveResult.Success:
				Reset3(agent, sender, data);
				return BehaveResult.Success;
			case BehaveResult.Failure:
				Reset3(agent, sender, data);
				return BehaveResult.Failure;
			default:
				init3 = false;
				return BehaveResult.Running;
			}
		case BehaveResult.Failure:
			Reset3(agent, sender, data);
			return BehaveResult.Success;
		default:
			var res3_2 = Tick4(agent, sender, data);
			switch (res3_2)
			{
			case BehaveResult.Success:
				Reset4(agent, sender, data);
				break;
			case BehaveResult.Failure:
				Reset4(agent, sender, data);
				break;
			}
			init3 = false;
			return BehaveResult.Running;
		}
	}
	void Reset3(Behave.Runtime.IAgent agent, Tree sender, object data)
	{
		if (rst3 == false)
			return;
		init3 = true;
		sender.ResetAgent(agent, 17, sender, string.Empty, 3f, data);
		Reset4(agent, sender, data);
		rst3 = false;
	}
	/// <summary>
	/// Leaf that hands off to the ref4 subtree. After every tick, including Running, ref4's
	/// ActiveContext is copied into the shared activeContext. That field therefore always reflects
	/// whichever referenced subtree was ticked most recently.
	/// </summary>
	BehaveResult Tick4(Behave.Runtime.IAgent agent, Tree sender, object data)
	{
		rst4 = true;
		BehaveResult res4_0 = ref4.Tick(agent, sender, data);
		activeContext = (BLBehaviourLibraryNPC.ContextType)ref4.ActiveContext;
		switch (res4_0)
		{
		case BehaveResult.Success:
			Reset4(agent, sender, data);
			return BehaveResult.Success;
		case BehaveResult.Failure:
			Reset4(agent, sender, data);
			return BehaveResult.Failure;
		default:
			return BehaveResult.Running;
		}
	}
	/// <summary>
	/// Forwards the reset to ref4 only if Tick4 has run since the last reset.
	/// </summary>
	void Reset4(Behave.Runtime.IAgent agent, Tree sender, object data)
	{
		if (rst4 == false)
			return;
		ref4.Reset(agent, sender, data);
		rst4 = false;
	}
	/// <summary>
	/// Guard id 19 with 3f around the ref6 subtree. It is the second step of Tick2, reached only
	/// after the Tick3 step has succeeded or been skipped. Id 19 recurs in Tick13 with 10f.
	/// </summary>
	BehaveResult Tick5(Behave.Runtime.IAgent agent, Tree sender, object data)
	{
		rst5 = true;
		BehaveResult res5_0 = sender.TickAgent(agent, 19, init5, sender, string.Empty, 3f, data);
		sender.LastTickedDecorator = 19;
		switch (res5_0)
		{
		case BehaveResult.Success:
			var res5_1 = Tick6(agent, sender, data);
			switch (res5_1)
			{
			case BehaveResult.Success:
				Reset5(agent, sender, data);
				return BehaveResult.Success;
			case BehaveResult.Failure:
				Reset5(agent, sender, data);
				return BehaveResult.Failure;
			default:
				init5 = false;
				return BehaveResult.Running;
			}
		case BehaveResult.Failure:
			Reset5(agent, sender, data);
			return BehaveResult.Success;
		default:
			var res5_2 = Tick6(agent, sender, data);
			switch (res5_2)
			{
			case BehaveResult.Success:
				Reset6(agent, sender, data);
				break;
			case BehaveResult.Failure:
				Reset6(agent, sender, data);
				break;
			}
			init5 = false;
			return BehaveResult.Running;
		}
	}
	void Reset5(Behave.Runtime.IAgent agent, Tree sender, object data)
	{
		if (rst5 == false)
			return;
		init5 = true;
		sender.ResetAgent(agent, 19, sender, string.Empty, 3f, data);
		Reset6(agent, sender, data);
		rst5 = false;
	}
	/// <summary>
	/// Same hand-off as Tick4, targeting ref6 and updating activeContext from it.
	/// </summary>
	BehaveResult Tick6(Behave.Runtime.IAgent agent, Tree sender, object data)
	{
		rst6 = true;
		BehaveResult res6_0 = ref6.Tick(agent, sender, data);
		activeContext = (BLBehaviourLibraryNPC.ContextType)ref6.ActiveContext;
		switch (res6_0)
		{
		case BehaveResult.Success:
			Reset6(agent, sender, data);
			return BehaveResult.Success;
		case BehaveResult.Failure:
			Reset6(agent, sender, data);
			return BehaveResult.Failure;
		default:
			return BehaveResult.Running;
		}
	}
	void Reset6(Behave.Runtime.IAgent agent, Tree sender, object data)
	{
		if (rst6 == false)
			return;
		ref6.Reset(agent, sender, data);
		rst6 = false;
	}
	/// <summary>
	/// Second root step with no guard, so a failure of ref7 fails the whole root sequence.
	/// </summary>
	BehaveResult Tick7(Behave.Runtime.IAgent agent, Tree sender, object data)
	{
		rst7 = true;
		BehaveResult res7_0 = ref7.Tick(agent, sender, data);
		activeContext = (BLBehaviourLibraryNPC.ContextType)ref7.ActiveContext;
		switch (res7_0)
		{
		case BehaveResult.Success:
			Reset7(agent, sender, data);
			return BehaveResult.Success;
		case BehaveResult.Failure:
			Reset7(agent, sender, data);
			return BehaveResult.Failure;
		default:
			return BehaveResult.Running;
		}
	}
	void Reset7(Behave.Runtime.IAgent agent, Tree sender, object data)
	{
		if (rst7 == false)
			return;
		ref7.Reset(agent, sender, data);
		rst7 = false;
	}
	/// <summary>
	/// Action leaf run through TickAgent with id 13 and the name "ChangeNameColor".
	/// </summary>
	BehaveResult Tick8(Behave.Runtime.IAgent agent, Tree sender, object data)
	{
		rst8 = true;
		BehaveResult res8_0 = sender.TickAgent(agent, 13, init8, sender, "ChangeNameColor", 0f, data);
		sender.LastTickedAction = 13;
		// init8 is false only while the action reports Running, so repeat calls continue it rather
		// than restart it. Any finished result sets init8 back to true, and so does Reset8.
		init8 = (res8_0 != BehaveResult.Running);
		if (res8_0 == BehaveResult.Success)
		{
			Reset8(agent, sender, data);
			return BehaveResult.Success;
		}
		if (res8_0 == BehaveResult.Failure)
		{
			Reset8(agent, sender, data);
			return BehaveResult.Failure;
		}
		else 
			return BehaveResult.Running;
	}
	/// <summary>
	/// Restores init8 and tells the tree to reset action 13 with the same name and float used when
	/// ticking it.
	/// </summary>
	void Reset8(Behave.Runtime.IAgent agent, Tree sender, object data)
	{
		if (rst8 == false)
			return;
		init8 = true;
		sender.ResetAgent(agent, 13, sender, "ChangeNameColor", 0f, data);
		rst8 = false;
	}
	/// <summary>
	/// Guard id 16 with 0f around the Tick10 sequence. If it fails, the root sequence skips
	/// straight on to Tick19.
	/// </summary>
	BehaveResult Tick9(Behave.Runtime.IAgent agent, Tree sender, object data)
	{
		rst9 = true;
		BehaveResult res9_0 = sender.TickAgent(agent, 16, init9, sender, string.Empty, 0f, data);
		sender.LastTickedDecorator = 16;
		switch (res9_0)
		{
		case BehaveResult.Success:
			var res9_1 = Tick10(agent, sender, data);
			switch (res9_1)
			{
			case BehaveResult.Success:
				Reset9(agent, sender, data);
				return BehaveResult.Success;
			case BehaveResult.Failure:
				Reset9(agent, sender, data);
				return BehaveResult.Failure;
			default:
				init9 = false;
				return BehaveResult.Running;
			}
		case BehaveResult.Failure:
			Reset9(agent, sender, data);
			return BehaveResult.Success;
		default:
			var res9_2 = Tick10(agent, sender, data);
			switch (res9_2)
			{
			case BehaveResult.Success:
				Reset10(agent, sender, data);
				break;
			case BehaveResult.Failure:
				Reset10(agent, sender, data);
				break;
			}
			init9 = false;
			return BehaveResult.Running;
		}
	}
	void Reset9(Behave.Runtime.IAgent agent, Tree sender, object data)
	{
		if (rst9 == false)
			return;
		init9 = true;
		sender.ResetAgent(agent, 16, sender, string.Empty, 0f, data);
		Reset10(agent, sender, data);
		rst9 = false;
	}
	/// <summary>
	/// Two-step sequence, Tick11 then Tick13, advancing one step per successful call as in Tick0.
	/// </summary>
	BehaveResult Tick10(Behave.Runtime.IAgent agent, Tree sender, object data)
	{
		rst10 = true;
		BehaveResult res10_0;
		switch (idx10)
		{
		case 0:
			res10_0 = Tick11(agent, sender, data);
			break;
		case 1:
			res10_0 = Tick13(agent, sender, data);
			break;
		default:
			Reset10(agent, sender, data);
			return BehaveResult.Success;
		}
		switch (res10_0)
		{
		case BehaveResult.Success:
			idx10++;
			if (idx10 >= 2)
			{
				Reset10(agent, sender, data);
				return BehaveResult.Success;
			}
			break;
		case BehaveResult.Failure:
			Reset10(agent, sender, data);
			return BehaveResult.Failure;
		default:
			return BehaveResult.Running;
		}
		return BehaveResult.Running;
	}
	void Reset10(Behave.Runtime.IAgent agent, Tree sender, object data)
	{
		if (rst10 == false)
			return;
		idx10 = 0;
		Reset11(agent, sender, data);
		Reset13(agent, sender, data);
		rst10 = false;
	}
	/// <summary>
	/// Guard id 17 again, here with 10f, around the ref12 subtree. Its reset in Reset11 must pass
	/// 10f as well.
	/// </summary>
	BehaveResult Tick11(Behave.Runtime.IAgent agent, Tree sender, object data)
	{
		rst11 = true;
		BehaveResult res11_0 = sender.TickAgent(agent, 17, init11, sender, string.Empty, 10f, data);
		sender.LastTickedDecorator = 17;
		switch (res11_0)
		{
		case BehaveResult.Success:
			var res11_1 = Tick12(agent, sender, data);
			switch (res11_1)
			{
			case BehaveResult.Success:
				Reset11(agent, sender, data);
				return BehaveResult.Success;
			case BehaveResult.Failure:
				Reset11(agent, sender, data);
				return BehaveResult.Failure;
			default:
				init11 = false;
				return BehaveResult.Running;
			}
		case BehaveResult.Failure:
			Reset11(agent, sender, data);
			return BehaveResult.Success;
		default:
			var res11_2 = Tick12(agent, sender, data);
			switch (res11_2)
			{
			case BehaveResult.Success:
				Reset12(agent, sender, data);
				break;
			case BehaveResult.Failure:
				Reset12(agent, sender, data);
				break;
			}
			init11 = false;
			return BehaveResult.Running;
		}
	}
	void Reset11(Behave.Runtime.IAgent agent, Tree sender, object data)
	{
		if (rst11 == false)
			return;
		init11 = true;
		sender.ResetAgent(agent, 17, sender, string.Empty, 10f, data);
		Reset12(agent, sender, data);
		rst11 = false;
	}
	/// <summary>
	/// Hands off to ref12 and copies its ActiveContext into activeContext on every tick.
	/// </summary>
	BehaveResult Tick12(Behave.Runtime.IAgent agent, Tree sender, object data)
	{
		rst12 = true;
		BehaveResult res12_0 = ref12.Tick(agent, sender, data);
		activeContext = (BLBehaviourLibraryNPC.ContextType)ref12.ActiveContext;
		switch (res12_0)
		{
		case BehaveResult.Success:
			Reset12(agent, sender, data);
			return BehaveResult.Success;
		case BehaveResult.Failure:
			Reset12(agent, sender, data);
			return BehaveResult.Failure;
		default:
			return BehaveResult.Running;
		}
	}
	void Reset12(Behave.Runtime.IAgent agent, Tree sender, object data)
	{
		if (rst12 == false)
			return;
		ref12.Reset(agent, sender, data);
		rst12 = false;
	}
	/// <summary>
	/// Guard id 19 with 10f around the nested Tick14 sequence. A guard failure counts as Success,
	/// so Tick10 then finishes successfully.
	/// </summary>
	BehaveResult Tick13(Behave.Runtime.IAgent agent, Tree sender, object data)
	{
		rst13 = true;
		BehaveResult res13_0 = sender.TickAgent(agent, 19, init13, sender, string.Empty, 10f, data);
		sender.LastTickedDecorator = 19;
		switch (res13_0)
		{
		case BehaveResult.Success:
			var res13_1 = Tick14(agent, sender, data);
			switch (res13_1)
			{
			case BehaveResult.Success:
				Reset13(agent, sender, data);
				return BehaveResult.Success;
			case BehaveResult.Failure:
				Reset13(agent, sender, data);
				return BehaveResult.Failure;
			default:
				init13 = false;
				return BehaveResult.Running;
			}
		case BehaveResult.Failure:
			Reset13(agent, sender, data);
			return BehaveResult.Success;
		default:
			var res13_2 = Tick14(agent, sender, data);
			switch (res13_2)
			{
			case BehaveResult.Success:
				Reset14(agent, sender, data);
				break;
			case BehaveResult.Failure:
				Reset14(agent, sender, data);
				break;
			}
			init13 = false;
			return BehaveResult.Running;
		}
	}
	void Reset13(Behave.Runtime.IAgent agent, Tree sender, object data)
	{
		if (rst13 == false)
			return;
		init13 = true;
		sender.ResetAgent(agent, 19, sender, string.Empty, 10f, data);
		Reset14(agent, sender, data);
		rst13 = false;
	}
	/// <summary>
	/// Innermost two-step sequence: Tick15, then Tick17.
	/// </summary>
	BehaveResult Tick14(Behave.Runtime.IAgent agent, Tree sender, object data)
	{
		rst14 = true;
		BehaveResult res14_0;
		switch (idx14)
		{
		case 0:
			res14_0 = Tick15(agent, sender, data);
			break;
		case 1:
			res14_0 = Tick17(agent, sender, data);
			break;
		default:
			Reset14(agent, sender, data);
			return BehaveResult.Success;
		}
		switch (res14_0)
		{
		case BehaveResult.Success:
			idx14++;
			if (idx14 >= 2)
			{
				Reset14(agent, sender, data);
				return BehaveResult.Success;
			}
			break;
		case BehaveResult.Failure:
			Reset14(agent, sender, data);
			return BehaveResult.Failure;
		default:
			return BehaveResult.Running;
		}
		return BehaveResult.Running;
	}
	void Reset14(Behave.Runtime.IAgent agent, Tree sender, object data)
	{
		if (rst14 == false)
			return;
		idx14 = 0;
		Reset15(agent, sender, data);
		Reset17(agent, sender, data);
		rst14 = false;
	}
	/// <summary>
	/// Guard id 20 with 0.2f around the ref16 subtree.
	/// </summary>
	BehaveResult Tick15(Behave.Runtime.IAgent agent, Tree sender, object data)
	{
		rst15 = true;
		BehaveResult res15_0 = sender.TickAgent(agent, 20, init15, sender, string.Empty, 0.2f, data);
		sender.LastTickedDecorator = 20;
		switch (res15_0)
		{
		case BehaveResult.Success:
			var res15_1 = Tick16(agent, sender, data);
			switch (res15_1)
			{
			case BehaveResult.Success:
				Reset15(agent, sender, data);
				return BehaveResult.Success;
			case BehaveResult.Failure:
				Reset15(agent, sender, data);
				return BehaveResult.Failure;
			default:
				init15 = false;
				return BehaveResult.Running;
			}
		case BehaveResult.Failure:
			Reset15(agent, sender, data);
			return BehaveResult.Success;
		default:
			var res15_2 = Tick16(agent, sender, data);
			switch (res15_2)
			{
			case BehaveResult.Success:
				Reset16(agent, sender, data);
				break;
			case BehaveResult.Failure:
				Reset16(agent, sender, data);
				break;
			}
			init15 = false;
			return BehaveResult.Running;
		}
	}
	void Reset15(Behave.Runtime.IAgent agent, Tree sender, object data)
	{
		if (rst15 == false)
			return;
		init15 = true;
		sender.ResetAgent(agent, 20, sender, string.Empty, 0.2f, data);
		Reset16(agent, sender, data);
		rst15 = false;
	}
	/// <summary>
	/// Hands off to ref16 and updates activeContext from it.
	/// </summary>
	BehaveResult Tick16(Behave.Runtime.IAgent agent, Tree sender, object data)
	{
		rst16 = true;
		BehaveResult res16_0 = ref16.Tick(agent, sender, data);
		activeContext = (BLBehaviourLibraryNPC.ContextType)ref16.ActiveContext;
		switch (res16_0)
		{
		case BehaveResult.Success:
			Reset16(agent, sender, data);
			return BehaveResult.Success;
		case BehaveResult.Failure:
			Reset16(agent, sender, data);
			return BehaveResult.Failure;
		default:
			return BehaveResult.Running;
		}
	}
	void Reset16(Behave.Runtime.IAgent agent, Tree sender, object data)
	{
		if (rst16 == false)
			return;
		ref16.Reset(agent, sender, data);
		rst16 = false;
	}
	/// <summary>
	/// Guard id 21 with 0.2f around the ref18 subtree. It is the last step of Tick14.
	/// </summary>
	BehaveResult Tick17(Behave.Runtime.IAgent agent, Tree sender, object data)
	{
		rst17 = true;
		BehaveResult res17_0 = sender.TickAgent(agent, 21, init17, sender, string.Empty, 0.2f, data);
		sender.LastTickedDecorator = 21;
		switch (res17_0)
		{
		case BehaveResult.Success:
			var res17_1 = Tick18(agent, sender, data);
			switch (res17_1)
			{
			case BehaveResult.Success:
				Reset17(agent, sender, data);
				return BehaveResult.Success;
			case BehaveResult.Failure:
				Reset17(agent, sender, data);
				return BehaveResult.Failure;
			default:
				init17 = false;
				return BehaveResult.Running;
			}
		case BehaveResult.Failure:
			Reset17(agent, sender, data);
			return BehaveResult.Success;
		default:
			var res17_2 = Tick18(agent, sender, data);
			switch (res17_2)
			{
			case BehaveResult.Success:
				Reset18(agent, sender, data);
				break;
			case BehaveResult.Failure:
				Reset18(agent, sender, data);
				break;
			}
			init17 = false;
			return BehaveResult.Running;
		}
	}
	void Reset17(Behave.Runtime.IAgent agent, Tree sender, object data)
	{
		if (rst17 == false)
			return;
		init17 = true;
		sender.ResetAgent(agent, 21, sender, string.Empty, 0.2f, data);
		Reset18(agent, sender, data);
		rst17 = false;
	}
	/// <summary>
	/// Hands off to ref18 and updates activeContext from it.
	/// </summary>
	BehaveResult Tick18(Behave.Runtime.IAgent agent, Tree sender, object data)
	{
		rst18 = true;
		BehaveResult res18_0 = ref18.Tick(agent, sender, data);
		activeContext = (BLBehaviourLibraryNPC.ContextType)ref18.ActiveContext;
		switch (res18_0)
		{
		case BehaveResult.Success:
			Reset18(agent, sender, data);
			return BehaveResult.Success;
		case BehaveResult.Failure:
			Reset18(agent, sender, data);
			return BehaveResult.Failure;
		default:
			return BehaveResult.Running;
		}
	}
	void Reset18(Behave.Runtime.IAgent agent, Tree sender, object data)
	{
		if (rst18 == false)
			return;
		ref18.Reset(agent, sender, data);
		rst18 = false;
	}
	/// <summary>
	/// Last root step. When it succeeds, idx0 reaches 5 and the whole tree reports Success after a
	/// full reset.
	/// </summary>
	BehaveResult Tick19(Behave.Runtime.IAgent agent, Tree sender, object data)
	{
		rst19 = true;
		BehaveResult res19_0 = ref19.Tick(agent, sender, data);
		activeContext = (BLBehaviourLibraryNPC.ContextType)ref19.ActiveContext;
		switch (res19_0)
		{
		case BehaveResult.Success:
			Reset19(agent, sender, data);
			return BehaveResult.Success;
		case BehaveResult.Failure:
			Reset19(agent, sender, data);
			return BehaveResult.Failure;
		default:
			return BehaveResult.Running;
		}
	}
	/// <summary>
	/// Resets ref19 only if it was ticked since the previous reset, which ends the reset cascade
	/// begun by Reset0.
	/// </summary>
	void Reset19(Behave.Runtime.IAgent agent, Tree sender, object data)
	{
		if (rst19 == false)
			return;
		ref19.Reset(agent, sender, data);
		rst19 = false;
	}
}
