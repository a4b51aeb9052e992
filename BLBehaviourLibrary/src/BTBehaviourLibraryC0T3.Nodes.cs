/*
 * Runs a fixed behaviour tree one tick per call: Tick4 is a sequence of Tick6 then Tick5. Tick6
 * gates the sequence Tick2 (Tick7 then Tick9), and Tick9 gates the sequence Tick8 (Tick10 then
 * Tick11). Tick7, Tick10 and Tick11 gate the pass-through nodes Tick0, Tick1 and Tick3, and Tick5
 * is a pass-through as well. Gates are decided by sender.TickAgent with a numeric id. Each TickN
 * sets its rstN flag, and its ResetN acts only while that flag is set and then clears it, so
 * resetting an idle branch does nothing. Sequence positions live in idx2, idx4 and idx8 and
 * persist between calls until reset.
 */
using Behave.Runtime;
using static BLBehaviourLibrary;

public partial class BTBehaviourLibraryC0T3 : Tree
{
	/// <summary>
	/// Forwards the tick to the subtree in ref0 and copies its ActiveContext into activeContext. A
	/// finished result (Success or Failure) resets ref0 before it is returned, so the next tick
	/// starts fresh. Any other result is reported as Running, and ref0 keeps its progress.
	/// </summary>
	private BehaveResult Tick0(IAgent agent, Tree sender, object data)
	{
		rst0 = true;
		BehaveResult result_0 = ref0.Tick(agent, sender, data);
		activeContext = (ContextType) ref0.ActiveContext;
		switch(result_0)
		{
		case BehaveResult.Success:
		{
			Reset0(agent,sender,data);
			return BehaveResult.Success;
		}
		case BehaveResult.Failure:
		{
			Reset0(agent,sender,data);
			return BehaveResult.Failure;
		}
		}
		return BehaveResult.Running;
	}

	private void Reset0(IAgent agent, Tree sender, object data)
	{
		// Skips when ref0 has not been ticked since its last reset. For example, Reset7 calls this
		// even when its gate failed and Tick0 never ran.
		if(!rst0)
		{
			return;
		}
		ref0.Reset(agent,sender, data);
		rst0 = false;
	}
	/// <summary>
	/// Same pass-through as Tick0, for ref1, ticked from the gate in Tick10.
	/// </summary>
	private BehaveResult Tick1(IAgent agent, Tree sender, object data)
	{
		rst1 = true;
		BehaveResult result_0 = ref1.Tick(agent, sender, data);
		activeContext = (ContextType) ref1.ActiveContext;
		switch(result_0)
		{
		case BehaveResult.Success:
		{
			Reset1(agent,sender,data);
			return BehaveResult.Success;
		}
		case BehaveResult.Failure:
		{
			Reset1(agent,sender,data);
			return BehaveResult.Failure;
		}
		}
		return BehaveResult.Running;
	}

	private void Reset1(IAgent agent, Tree sender, object data)
	{
		if(!rst1)
		{
			return;
		}
		ref1.Reset(agent,sender, data);
		rst1 = false;
	}
	/// <summary>
	/// Sequence over Tick7 then Tick9 that resumes at idx2. A child's Success advances one step but
	/// still returns Running, so the next child runs on the following call. Any child Failure
	/// resets the whole sequence and fails it.
	/// </summary>
	private BehaveResult Tick2(IAgent agent, Tree sender, object data)
	{
		rst2 = true;
		// Set before the children run; a pass-through node ticked further down in this call
		// overwrites it with its subtree's context.
		activeContext = ContextType.WhileNotHitSeq;
		while(true){
			BehaveResult result_0;
		switch(idx2)
		{
		case 0:
		{
			result_0 = Tick7(agent, sender, data);
			break;
		}
		case 1:
		{
			result_0 = Tick9(agent, sender, data);
			break;
		}
		default:
		{
			Reset2(agent,sender,data);
			return BehaveResult.Success;
		}
		}
			switch(result_0)
			{
				case BehaveResult.Success:
				{
					// Example: idx2 is 0 and Tick7 succeeds, so idx2 becomes 1 and Running is
					// returned. On the next call Tick9 succeeds, idx2 becomes 2, Reset2 puts it
					// back to 0, and Success is returned.
					idx2++;
					if(idx2 >= 2)
					{
						Reset2(agent,sender,data);
						return BehaveResult.Success;
					}
					return BehaveResult.Running;
				}
				case BehaveResult.Failure:
				{
					Reset2(agent,sender,data);
					return BehaveResult.Failure;
				}
				default:
				{
					return BehaveResult.Running;
				}
			}
		}
	}

	private void Reset2(IAgent agent, Tree sender, object data)
	{
		if(!rst2)
		{
			return;
		}
		idx2 = 0;
		// Both children are reset even if only one was ticked; the untouched child's own flag
		// turns its call into a no-op.
		Reset7(agent,sender, data);
		Reset9(agent,sender, data);
		rst2 = false;
	}
	/// <summary>
	/// Pass-through for ref3, ticked from the gate in Tick11.
	/// </summary>
	private BehaveResult Tick3(IAgent agent, Tree sender, object data)
	{
		rst3 = true;
		BehaveResult result_0 = ref3.Tick(agent, sender, data);
		activeContext = (ContextType) ref3.ActiveContext;
		switch(result_0)
		{
		case BehaveResult.Success:
		{
			Reset3(agent,sender,data);
			return BehaveResult.Success;
		}
		case BehaveResult.Failure:
		{
			Reset3(agent,sender,data);
			return BehaveResult.Failure;
		}
		}
		return BehaveResult.Running;
	}

	private void Reset3(IAgent agent, Tree sender, object data)
	{
		if(!rst3)
		{
			return;
		}
		ref3.Reset(agent,sender, data);
		rst3 = false;
	}
	/// <summary>
	/// Sequence over Tick6 then Tick5 with the same one-step-per-call behaviour as Tick2, except
	/// that activeContext is left to the children.
	/// </summary>
	private BehaveResult Tick4(IAgent agent, Tree sender, object data)
	{
		rst4 = true;
		while(true){
			BehaveResult result_0;
		switch(idx4)
		{
		case 0:
		{
			result_0 = Tick6(agent, sender, data);
			break;
		}
		case 1:
		{
			result_0 = Tick5(agent, sender, data);
			break;
		}
		default:
		{
			Reset4(agent,sender,data);
			return BehaveResult.Success;
		}
		}
			switch(result_0)
			{
				case BehaveResult.Success:
				{
					// After Tick6 succeeds, idx4 is 1, so Running is returned and Tick5 is ticked
					// on the next call. When Tick5 succeeds, idx4 reaches 2 and the sequence
					// resets and succeeds.
					idx4++;
					if(idx4 >= 2)
					{
						Reset4(agent,sender,data);
						return BehaveResult.Success;
					}

					switch(idx4-1)
					{
						case 1:
						{	
							return Tick4(agent,sender,data);
						}
					}
					return BehaveResult.Running;
				}
				case BehaveResult.Failure:
				{
					Reset4(agent,sender,data);
					return BehaveResult.Failure;
				}
				default:
				{
					return BehaveResult.Running;
				}
			}
		}
	}

	private void Reset4(IAgent agent, Tree sender, object data)
	{
		if(!rst4)
		{
			return;
		}
		// Returning idx4 to 0 makes the next tick start again from Tick6.
		idx4 = 0;
		Reset6(agent,sender, data);
		Reset5(agent,sender, data);
		rst4 = false;
	}
	/// <summary>
	/// Pass-through for ref5, the second step of Tick4.
	/// </summary>
	private BehaveResult Tick5(IAgent agent, Tree sender, object data)
	{
		rst5 = true;
		BehaveResult result_0 = ref5.Tick(agent, sender, data);
		activeContext = (ContextType) ref5.ActiveContext;
		switch(result_0)
		{
		case BehaveResult.Success:
		{
			Reset5(agent,sender,data);
			return BehaveResult.Success;
		}
		case BehaveResult.Failure:
		{
			Reset5(agent,sender,data);
			return BehaveResult.Failure;
		}
		}
		return BehaveResult.Running;
	}

	private void Reset5(IAgent agent, Tree sender, object data)
	{
		if(!rst5)
		{
			return;
		}
		ref5.Reset(agent,sender, data);
		rst5 = false;
	}
	/// <summary>
	/// Gate 16 around Tick2, decided by sender.TickAgent with id 16, the init6 flag and the 0f
	/// argument. On gate Success, Tick2 is ticked and its finished result is passed on. On gate
	/// Failure, this node ends as Success without ticking Tick2. Any other gate result still ticks
	/// Tick2 but keeps this node Running.
	/// </summary>
	private BehaveResult Tick6(IAgent agent, Tree sender, object data)
	{
		rst6 = true;
		// init6 is true on the first call after a reset and false on later calls, because every
		// branch that does not reset clears it.
		BehaveResult result_0 = sender.TickAgent(agent, 16, init6, sender, string.Empty, 0f, data);
		sender.LastTickedDecorator = 16;
		switch(result_0){
		case BehaveResult.Success:
		{
			switch(Tick2(agent, sender, data))
			{
			case BehaveResult.Success:
			{
				Reset6(agent,sender,data);
				return BehaveResult.Success;
			}
			case BehaveResult.Failure:
			{
				Reset6(agent,sender,data);
				return BehaveResult.Failure;
			}
			}
			init6 = false; return BehaveResult.Running;
		}
		case BehaveResult.Failure:
		{
			// Gate failure is reported upward as Success, so Tick4 then moves on to Tick5 instead
			// of failing.
			Reset6(agent,sender,data);
			return BehaveResult.Success;
		}
		default:
		{
			switch(Tick2(agent, sender, data))
			{ case BehaveResult.Success: { Reset2(agent,sender,data); break;} case BehaveResult.Failure: { Reset2(agent,sender,data); break;}}
			init6 = false; return BehaveResult.Running;
		}}
	}

	private void Reset6(IAgent agent, Tree sender, object data)
	{
		if(!rst6)
		{
			return;
		}
		// Restores the first-tick flag and resets gate 16 with the same arguments used to tick it,
		// then resets the child.
		init6 = true;
		sender.ResetAgent(agent, 16, sender, string.Empty, 0f, data);
		Reset2(agent,sender, data);
		rst6 = false;
	}
	/// <summary>
	/// Gate 17 with argument 10f around Tick0, using the same branch logic as Tick6. A gate failure
	/// here lets Tick2 advance to Tick9.
	/// </summary>
	private BehaveResult Tick7(IAgent agent, Tree sender, object data)
	{
		rst7 = true;
		BehaveResult result_0 = sender.TickAgent(agent, 17, init7, sender, string.Empty, 10f, data);
		sender.LastTickedDecorator = 17;
		switch(result_0){
		case BehaveResult.Success:
		{
			switch(Tick0(agent, sender, data))
			{
			case BehaveResult.Success:
			{
				Reset7(agent,sender,data);
				return BehaveResult.Success;
			}
			case BehaveResult.Failure:
			{
				Reset7(agent,sender,data);
				return BehaveResult.Failure;
			}
			}
			init7 = false; return BehaveResult.Running;
		}
		case BehaveResult.Failure:
		{
			Reset7(agent,sender,data);
			return BehaveResult.Success;
		}
		default:
		{
			switch(Tick0(agent, sender, data))
			{ case BehaveResult.Success: { Reset0(agent,sender,data); break;} case BehaveResult.Failure: { Reset0(agent,sender,data); break;}}
			init7 = false; return BehaveResult.Running;
		}}
	}

	private void Reset7(IAgent agent, Tree sender, object data)
	{
		if(!rst7)
		{
			return;
		}
		init7 = true;
		sender.ResetAgent(agent, 17, sender, string.Empty, 10f, data);
		Reset0(agent,sender, data);
		rst7 = false;
	}
	/// <summary>
	/// Sequence over Tick10 then Tick11 that advances one child per call and does not set
	/// activeContext.
	/// </summary>
	private BehaveResult Tick8(IAgent agent, Tree sender, object data)
	{
		rst8 = true;
		while(true){
			BehaveResult result_0;
		switch(idx8)
		{
		case 0:
		{
			result_0 = Tick10(agent, sender, data);
			break;
		}
		case 1:
		{
			result_0 = Tick11(agent, sender, data);
			break;
		}
		default:
		{
			Reset8(agent,sender,data);
			return BehaveResult.Success;
		}
		}
			switch(result_0)
			{
				case BehaveResult.Success:
				{
					idx8++;
					if(idx8 >= 2)
					{
						Reset8(agent,sender,data);
						return BehaveResult.Success;
					}
					return BehaveResult.Running;
				}
				case BehaveResult.Failure:
				{
					Reset8(agent,sender,data);
					return BehaveResult.Failure;
				}
				default:
				{
					return BehaveResult.Running;
				}
			}
		}
	}

	/// <summary>
	/// Called when the sequence finishes and from Reset9, so resetting gate 18 also rewinds idx8.
	/// </summary>
	private void Reset8(IAgent agent, Tree sender, object data)
	{
		if(!rst8)
		{
			return;
		}
		idx8 = 0;
		Reset10(agent,sender, data);
		Reset11(agent,sender, data);
		rst8 = false;
	}
	/// <summary>
	/// Gate 18 with argument 10f around the Tick8 sequence. A gate failure counts as Success, which
	/// completes Tick2.
	/// </summary>
	private BehaveResult Tick9(IAgent agent, Tree sender, object data)
	{
		rst9 = true;
		BehaveResult result_0 = sender.TickAgent(agent, 18, init9, sender, string.Empty, 10f, data);
		sender.LastTickedDecorator = 18;
		switch(result_0){
		case BehaveResult.Success:
		{
			switch(Tick8(agent, sender, data))
			{
			case BehaveResult.Success:
			{
				Reset9(agent,sender,data);
				return BehaveResult.Success;
			}
			case BehaveResult.Failure:
			{
				Reset9(agent,sender,data);
				return BehaveResult.Failure;
			}
			}
			init9 = false; return BehaveResult.Running;
		}
		case BehaveResult.Failure:
		{
			Reset9(agent,sender,data);
			return BehaveResult.Success;
		}
		default:
		{
			switch(Tick8(agent, sender, data))
			{ case BehaveResult.Success: { Reset8(agent,sender,data); break;} case BehaveResult.Failure: { Reset8(agent,sender,data); break;}}
			init9 = false; return BehaveResult.Running;
		}}
	}

	private void Reset9(IAgent agent, Tree sender, object data)
	{
		if(!rst9)
		{
			return;
		}
		init9 = true;
		sender.ResetAgent(agent, 18, sender, string.Empty, 10f, data);
		Reset8(agent,sender, data);
		rst9 = false;
	}
	/// <summary>
	/// Gate 19 with argument 0.33f around Tick1. A gate failure skips ref1 and lets Tick8 move on
	/// to Tick11.
	/// </summary>
	private BehaveResult Tick10(IAgent agent, Tree sender, object data)
	{
		rst10 = true;
		BehaveResult result_0 = sender.TickAgent(agent, 19, init10, sender, string.Empty, 0.33f, data);
		sender.LastTickedDecorator = 19;
		switch(result_0){
		case BehaveResult.Success:
		{
			switch(Tick1(agent, sender, data))
			{
			case BehaveResult.Success:
			{
				Reset10(agent,sender,data);
				return BehaveResult.Success;
			}
			case BehaveResult.Failure:
			{
				Reset10(agent,sender,data);
				return BehaveResult.Failure;
			}
			}
			init10 = false; return BehaveResult.Running;
		}
		case BehaveResult.Failure:
		{
			Reset10(agent,sender,data);
			return BehaveResult.Success;
		}
		default:
		{
			switch(Tick1(agent, sender, data))
			{ case BehaveResult.Success: { Reset1(agent,sender,data); break;} case BehaveResult.Failure: { Reset1(agent,sender,data); break;}}
			init10 = false; return BehaveResult.Running;
		}}
	}

	private void Reset10(IAgent agent, Tree sender, object data)
	{
		if(!rst10)
		{
			return;
		}
		init10 = true;
		sender.ResetAgent(agent, 19, sender, string.Empty, 0.33f, data);
		Reset1(agent,sender, data);
		rst10 = false;
	}
	/// <summary>
	/// Gate 20 with argument 0.33f around Tick3. Its gate failure also counts as Success, which
	/// completes Tick8.
	/// </summary>
	private BehaveResult Tick11(IAgent agent, Tree sender, object data)
	{
		rst11 = true;
		BehaveResult result_0 = sender.TickAgent(agent, 20, init11, sender, string.Empty, 0.33f, data);
		sender.LastTickedDecorator = 20;
		switch(result_0){
		case BehaveResult.Success:
		{
			switch(Tick3(agent, sender, data))
			{
			case BehaveResult.Success:
			{
				Reset11(agent,sender,data);
				return BehaveResult.Success;
			}
			case BehaveResult.Failure:
			{
				Reset11(agent,sender,data);
				return BehaveResult.Failure;
			}
			}
			init11 = false; return BehaveResult.Running;
		}
		case BehaveResult.Failure:
		{
			Reset11(agent,sender,data);
			return BehaveResult.Success;
		}
		default:
		{
			switch(Tick3(agent, sender, data))
			{ case BehaveResult.Success: { Reset3(agent,sender,data); break;} case BehaveResult.Failure: { Reset3(agent,sender,data); break;}}
			init11 = false; return BehaveResult.Running;
		}}
	}

	private void Reset11(IAgent agent, Tree sender, object data)
	{
		if(!rst11)
		{
			return;
		}
		init11 = true;
		// Resets gate 20 with the same id and argument it was ticked with, before resetting the
		// ref3 pass-through.
		sender.ResetAgent(agent, 20, sender, string.Empty, 0.33f, data);
		Reset3(agent,sender, data);
		rst11 = false;
	}
}
