public partial class BTBehaviourLibraryNPCC0T14 : Behave.Runtime.Tree
{
	/// <summary>
	/// Runs the root sequence of five children and ticks only the child at idx0 on each call. The
	/// children, in order, are decorator Tick1, reference Tick7, action Tick8, decorator Tick9 and
	/// reference Tick19. When a child succeeds the index moves on, but the call still reports
	/// Running, so even if every child succeeds at once the sequence needs five calls: idx0 goes
	/// 0→1, 1→2, 2→3 and 3→4 with Running, and on the fifth call 4→5 triggers Reset0 and returns
	/// Success.
	/// </summary>
	Behave.Runtime.BehaveResult Tick0(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		// Marks this subtree as ticked so that a later Reset0 does real work, since Reset0 returns
		// at once while this flag is false.
		rst0 = true;
		Behave.Runtime.BehaveResult result;
		// idx0 keeps its value between calls, so the sequence resumes at the child that was
		// running or is next to run.
		switch (idx0)
		{
			case 0:
				result = Tick1(agent,sender,data);
				break;
			case 1:
				result = Tick7(agent,sender,data);
				break;
			case 2:
				result = Tick8(agent,sender,data);
				break;
			case 3:
				result = Tick9(agent,sender,data);
				break;
			case 4:
				result = Tick19(agent,sender,data);
				break;
			// Reached only if idx0 is outside 0..4. Every path here resets idx0 as soon as it
			// reaches 5, so this branch just ends the sequence with Success.
			default:
				Reset0(agent,sender,data);
				return Behave.Runtime.BehaveResult.Success;
		}
		switch (result)
		{
			case Behave.Runtime.BehaveResult.Success:
				idx0++;
				// 5 is the child count, so reaching it means Tick19 has just succeeded.
				if (idx0 >= 5)
				{
					Reset0(agent,sender,data);
					return Behave.Runtime.BehaveResult.Success;
				}
				else
					return Behave.Runtime.BehaveResult.Running;
			// Any child failure aborts the sequence. Reset0 rewinds idx0 to 0 and resets all five
			// children, so the next call starts over at Tick1.
			case Behave.Runtime.BehaveResult.Failure:
				Reset0(agent,sender,data);
				return Behave.Runtime.BehaveResult.Failure;
		}
		// A Running child leaves idx0 unchanged, so the same child is ticked again on the next
		// call.
		return Behave.Runtime.BehaveResult.Running;
	}

	/// <summary>
	/// Rewinds the root sequence and, through the per-child reset methods, every node below it.
	/// </summary>
	void Reset0(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		// rst0 is set only in Tick0, so a subtree that has not been ticked since its last reset is
		// left alone. This stops ResetAgent calls on the sender from being repeated for idle
		// nodes.
		if (!rst0)
			return;
		idx0 = 0;
		Reset1(agent,sender,data);
		Reset7(agent,sender,data);
		Reset8(agent,sender,data);
		Reset9(agent,sender,data);
		Reset19(agent,sender,data);
		// Cleared only after the children are reset, so this reset runs at most once until Tick0
		// runs again.
		rst0 = false;
	}

	/// <summary>
	/// Decorator node that asks the sender to evaluate decorator 22 and, depending on the answer,
	/// runs the Tick2 sequence beneath it. init1 is passed as the init argument and is true only on
	/// the first tick after a reset, so the sender can tell a fresh start from a continuation.
	/// </summary>
	Behave.Runtime.BehaveResult Tick1(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		rst1 = true;
		// The float after the datalink name (0 here) is passed to the sender unchanged, and Reset1
		// passes the same value to ResetAgent.
		var result = sender.TickAgent(agent, (int)22, init1, sender, "EmptyDatalink", 0, data);
		// Set after TickAgent returns, so during that call the property still holds whatever was
		// recorded before it.
		sender.LastTickedDecorator = 22;
		switch (result)
		{
			case Behave.Runtime.BehaveResult.Success:
				// On decorator Success the child's outcome becomes this node's outcome, and a
				// finished child also resets the decorator itself.
				switch (Tick2(agent, sender, data))
				{
					case Behave.Runtime.BehaveResult.Success:
						Reset1(agent, sender, data);
						return Behave.Runtime.BehaveResult.Success;
					case Behave.Runtime.BehaveResult.Failure:
						Reset1(agent, sender, data);
						return Behave.Runtime.BehaveResult.Failure;
					// The child is still running. Clearing init1 makes the next TickAgent call a
					// continuation rather than a first tick.
					default:
						init1 = false;
						return Behave.Runtime.BehaveResult.Running;
				}
			// A decorator Failure skips the child entirely and is reported upward as Success, so
			// the parent sequence moves on instead of aborting.
			case Behave.Runtime.BehaveResult.Failure:
				Reset1(agent, sender, data);
				return Behave.Runtime.BehaveResult.Success;
			// While the decorator is Running the child is still ticked, but its Success or Failure
			// is not passed up. Reset2 rewinds only the child so it starts again on the next tick,
			// and the node as a whole stays Running.
			default:
				switch (Tick2(agent, sender, data))
				{
					case Behave.Runtime.BehaveResult.Success:
					case Behave.Runtime.BehaveResult.Failure:
						Reset2(agent, sender, data);
						break;
				}
				init1 = false;
				return Behave.Runtime.BehaveResult.Running;
		}
	}

	/// <summary>
	/// Sets init1 back to true so the next Tick1 counts as a first tick. It then tells the sender
	/// to reset decorator 22 with the same datalink and parameter used when ticking, and resets the
	/// child sequence.
	/// </summary>
	void Reset1(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		if (!rst1)
			return;
		init1 = true;
		sender.ResetAgent(agent, (int)22, sender, "EmptyDatalink", 0, data);
		Reset2(agent,sender,data);
		rst1 = false;
	}

	/// <summary>
	/// Two-child sequence under decorator 22: Tick3 then Tick5, one child per call, following the
	/// same index, advance and failure rules as Tick0. If both children succeed at once it takes
	/// two calls: idx2 0→1 returns Running, then 1→2 resets and returns Success.
	/// </summary>
	Behave.Runtime.BehaveResult Tick2(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		rst2 = true;
		Behave.Runtime.BehaveResult result;
		switch (idx2)
		{
			case 0:
				result = Tick3(agent,sender,data);
				break;
			case 1:
				result = Tick5(agent,sender,data);
				break;
			default:
				Reset2(agent,sender,data);
				return Behave.Runtime.BehaveResult.Success;
		}
		switch (result)
		{
			case Behave.Runtime.BehaveResult.Success:
				idx2++;
				// 2 is the child count, so reaching it means Tick5 has also succeeded.
				if (idx2 >= 2)
				{
					Reset2(agent,sender,data);
					return Behave.Runtime.BehaveResult.Success;
				}
				else
					return Behave.Runtime.BehaveResult.Running;
			case Behave.Runtime.BehaveResult.Failure:
				Reset2(agent,sender,data);
				return Behave.Runtime.BehaveResult.Failure;
		}
		return Behave.Runtime.BehaveResult.Running;
	}

	/// <summary>
	/// Rewinds idx2 and resets both child decorators. Reset1 calls this too, so the sequence
	/// restarts whenever its parent decorator is reset.
	/// </summary>
	void Reset2(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		if (!rst2)
			return;
		idx2 = 0;
		Reset3(agent,sender,data);
		Reset5(agent,sender,data);
		rst2 = false;
	}

	/// <summary>
	/// Follows the Tick1 decorator pattern, but with decorator 17, parameter 3 and the reference
	/// child Tick4.
	/// </summary>
	Behave.Runtime.BehaveResult Tick3(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		rst3 = true;
		var result = sender.TickAgent(agent, (int)17, init3, sender, "EmptyDatalink", 3, data);
		sender.LastTickedDecorator = 17;
		switch (result)
		{
			case Behave.Runtime.BehaveResult.Success:
				switch (Tick4(agent, sender, data))
				{
					case Behave.Runtime.BehaveResult.Success:
						Reset3(agent, sender, data);
						return Behave.Runtime.BehaveResult.Success;
					case Behave.Runtime.BehaveResult.Failure:
						Reset3(agent, sender, data);
						return Behave.Runtime.BehaveResult.Failure;
					default:
						init3 = false;
						return Behave.Runtime.BehaveResult.Running;
				}
			case Behave.Runtime.BehaveResult.Failure:
				Reset3(agent, sender, data);
				return Behave.Runtime.BehaveResult.Success;
			default:
				switch (Tick4(agent, sender, data))
				{
					case Behave.Runtime.BehaveResult.Success:
					case Behave.Runtime.BehaveResult.Failure:
						Reset4(agent, sender, data);
						break;
				}
				init3 = false;
				return Behave.Runtime.BehaveResult.Running;
		}
	}

	/// <summary>
	/// Passes the same 17, datalink and 3 as Tick3, so the sender resets the same decorator it
	/// ticked.
	/// </summary>
	void Reset3(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		if (!rst3)
			return;
		init3 = true;
		sender.ResetAgent(agent, (int)17, sender, "EmptyDatalink", 3, data);
		Reset4(agent,sender,data);
		rst3 = false;
	}

	/// <summary>
	/// Delegates to the referenced tree ref4. Success and Failure reset ref4 before they are
	/// returned, while Running leaves it to continue on the next tick.
	/// </summary>
	Behave.Runtime.BehaveResult Tick4(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		rst4 = true;
		var result = ref4.Tick(agent, sender, data);
		// Copied on every tick whatever the result, so activeContext always holds the context of
		// the referenced tree ticked most recently anywhere in this class.
		activeContext = (BLBehaviourLibraryNPC.ContextType)ref4.ActiveContext;
		switch (result)
		{
			case Behave.Runtime.BehaveResult.Success:
				Reset4(agent, sender, data);
				return Behave.Runtime.BehaveResult.Success;
			case Behave.Runtime.BehaveResult.Failure:
				Reset4(agent, sender, data);
				return Behave.Runtime.BehaveResult.Failure;
		}
		return Behave.Runtime.BehaveResult.Running;
	}

	/// <summary>
	/// Resets ref4 only if Tick4 has run since the last reset, so a reference that was never
	/// entered is not reset.
	/// </summary>
	void Reset4(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		if (!rst4)
			return;
		ref4.Reset(agent, sender, data);
		rst4 = false;
	}

	/// <summary>
	/// Decorator 19 with parameter 3 around reference Tick6. This is the second child of the Tick2
	/// sequence and is reached only after Tick3 returns Success, which also happens when Tick3's
	/// decorator failed.
	/// </summary>
	Behave.Runtime.BehaveResult Tick5(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		rst5 = true;
		var result = sender.TickAgent(agent, (int)19, init5, sender, "EmptyDatalink", 3, data);
		sender.LastTickedDecorator = 19;
		switch (result)
		{
			case Behave.Runtime.BehaveResult.Success:
				switch (Tick6(agent, sender, data))
				{
					case Behave.Runtime.BehaveResult.Success:
						Reset5(agent, sender, data);
						return Behave.Runtime.BehaveResult.Success;
					case Behave.Runtime.BehaveResult.Failure:
						Reset5(agent, sender, data);
						return Behave.Runtime.BehaveResult.Failure;
					default:
						init5 = false;
						return Behave.Runtime.BehaveResult.Running;
				}
			// As in Tick1, a failing decorator yields Success, which lets Tick2 finish its
			// sequence without running ref6.
			case Behave.Runtime.BehaveResult.Failure:
				Reset5(agent, sender, data);
				return Behave.Runtime.BehaveResult.Success;
			default:
				switch (Tick6(agent, sender, data))
				{
					case Behave.Runtime.BehaveResult.Success:
					case Behave.Runtime.BehaveResult.Failure:
						Reset6(agent, sender, data);
						break;
				}
				init5 = false;
				return Behave.Runtime.BehaveResult.Running;
		}
	}

	void Reset5(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		if (!rst5)
			return;
		init5 = true;
		sender.ResetAgent(agent, (int)19, sender, "EmptyDatalink", 3, data);
		Reset6(agent,sender,data);
		rst5 = false;
	}

	/// <summary>
	/// Reference node for ref6, following the Tick4 pattern, including the activeContext overwrite.
	/// </summary>
	Behave.Runtime.BehaveResult Tick6(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		rst6 = true;
		var result = ref6.Tick(agent, sender, data);
		activeContext = (BLBehaviourLibraryNPC.ContextType)ref6.ActiveContext;
		switch (result)
		{
			case Behave.Runtime.BehaveResult.Success:
				Reset6(agent, sender, data);
				return Behave.Runtime.BehaveResult.Success;
			case Behave.Runtime.BehaveResult.Failure:
				Reset6(agent, sender, data);
				return Behave.Runtime.BehaveResult.Failure;
		}
		return Behave.Runtime.BehaveResult.Running;
	}

	void Reset6(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		if (!rst6)
			return;
		ref6.Reset(agent, sender, data);
		rst6 = false;
	}

	/// <summary>
	/// Reference node for ref7, the second child of the root sequence. It is ticked directly, with
	/// no decorator in front.
	/// </summary>
	Behave.Runtime.BehaveResult Tick7(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		rst7 = true;
		var result = ref7.Tick(agent, sender, data);
		activeContext = (BLBehaviourLibraryNPC.ContextType)ref7.ActiveContext;
		switch (result)
		{
			case Behave.Runtime.BehaveResult.Success:
				Reset7(agent, sender, data);
				return Behave.Runtime.BehaveResult.Success;
			case Behave.Runtime.BehaveResult.Failure:
				Reset7(agent, sender, data);
				return Behave.Runtime.BehaveResult.Failure;
		}
		return Behave.Runtime.BehaveResult.Running;
	}

	void Reset7(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		if (!rst7)
			return;
		ref7.Reset(agent, sender, data);
		rst7 = false;
	}

	/// <summary>
	/// Action node that asks the sender to run action 13, bound to "ChangeNameColor". It is the
	/// third child of the root sequence.
	/// </summary>
	Behave.Runtime.BehaveResult Tick8(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		rst8 = true;
		var result = sender.TickAgent(agent, (int)13, init8, sender, "ChangeNameColor", 0, data);
		// Actions are recorded in LastTickedAction, while the decorator nodes here record
		// LastTickedDecorator.
		sender.LastTickedAction = 13;
		// init8 stays true after Success or Failure and becomes false only while the action is
		// Running. For example, results Running, Running, Success pass init true, false, false,
		// and the next run starts with true again.
		init8 = result==Behave.Runtime.BehaveResult.Running ? false : true;
		if (result==Behave.Runtime.BehaveResult.Success)
		{
			Reset8(agent, sender, data);
			return Behave.Runtime.BehaveResult.Success;
		}
		else if (result==Behave.Runtime.BehaveResult.Failure)
		{
			Reset8(agent, sender, data);
			return Behave.Runtime.BehaveResult.Failure;
		}
		return Behave.Runtime.BehaveResult.Running;
	}

	/// <summary>
	/// Called when the action finishes and from Reset0 when the root restarts. It re-arms init8 and
	/// tells the sender to reset action 13 with the same datalink and parameter.
	/// </summary>
	void Reset8(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		if (!rst8)
			return;
		init8 = true;
		sender.ResetAgent(agent, (int)13, sender, "ChangeNameColor", 0, data);
		rst8 = false;
	}

	/// <summary>
	/// Decorator 16 with parameter 0, wrapping the Tick10 sequence as the fourth child of the root.
	/// As with Tick1, a decorator Failure makes this child succeed, so the root moves on to Tick19.
	/// </summary>
	Behave.Runtime.BehaveResult Tick9(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		rst9 = true;
		var result = sender.TickAgent(agent, (int)16, init9, sender, "EmptyDatalink", 0, data);
		sender.LastTickedDecorator = 16;
		switch (result)
		{
			case Behave.Runtime.BehaveResult.Success:
				switch (Tick10(agent, sender, data))
				{
					case Behave.Runtime.BehaveResult.Success:
						Reset9(agent, sender, data);
						return Behave.Runtime.BehaveResult.Success;
					case Behave.Runtime.BehaveResult.Failure:
						Reset9(agent, sender, data);
						return Behave.Runtime.BehaveResult.Failure;
					default:
						init9 = false;
						return Behave.Runtime.BehaveResult.Running;
				}
			case Behave.Runtime.BehaveResult.Failure:
				Reset9(agent, sender, data);
				return Behave.Runtime.BehaveResult.Success;
			default:
				switch (Tick10(agent, sender, data))
				{
					case Behave.Runtime.BehaveResult.Success:
					case Behave.Runtime.BehaveResult.Failure:
						Reset10(agent, sender, data);
						break;
				}
				init9 = false;
				return Behave.Runtime.BehaveResult.Running;
		}
	}

	void Reset9(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		if (!rst9)
			return;
		init9 = true;
		sender.ResetAgent(agent, (int)16, sender, "EmptyDatalink", 0, data);
		Reset10(agent,sender,data);
		rst9 = false;
	}

	/// <summary>
	/// Two-child sequence: Tick11 then Tick13, one per call. If either fails, idx10 rewinds and
	/// this sequence fails. When decorator 16 had returned Success, that failure makes Tick9 fail,
	/// and then the root sequence fails.
	/// </summary>
	Behave.Runtime.BehaveResult Tick10(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		rst10 = true;
		Behave.Runtime.BehaveResult result;
		switch (idx10)
		{
			case 0:
				result = Tick11(agent,sender,data);
				break;
			case 1:
				result = Tick13(agent,sender,data);
				break;
			default:
				Reset10(agent,sender,data);
				return Behave.Runtime.BehaveResult.Success;
		}
		switch (result)
		{
			case Behave.Runtime.BehaveResult.Success:
				idx10++;
				if (idx10 >= 2)
				{
					Reset10(agent,sender,data);
					return Behave.Runtime.BehaveResult.Success;
				}
				else
					return Behave.Runtime.BehaveResult.Running;
			case Behave.Runtime.BehaveResult.Failure:
				Reset10(agent,sender,data);
				return Behave.Runtime.BehaveResult.Failure;
		}
		return Behave.Runtime.BehaveResult.Running;
	}

	/// <summary>
	/// Rewinds idx10 and resets both child decorators. It is reached from Reset9, so a root reset
	/// clears this whole branch.
	/// </summary>
	void Reset10(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		if (!rst10)
			return;
		idx10 = 0;
		Reset11(agent,sender,data);
		Reset13(agent,sender,data);
		rst10 = false;
	}

	/// <summary>
	/// Uses decorator 17 again, as Tick3 does, but with parameter 10 instead of 3. The sender
	/// receives both values, so the two nodes share an id but not the parameter.
	/// </summary>
	Behave.Runtime.BehaveResult Tick11(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		rst11 = true;
		// The init11 flag is separate from init3, so this node's first-tick state does not depend
		// on Tick3.
		var result = sender.TickAgent(agent, (int)17, init11, sender, "EmptyDatalink", 10, data);
		sender.LastTickedDecorator = 17;
		switch (result)
		{
			case Behave.Runtime.BehaveResult.Success:
				switch (Tick12(agent, sender, data))
				{
					case Behave.Runtime.BehaveResult.Success:
						Reset11(agent, sender, data);
						return Behave.Runtime.BehaveResult.Success;
					case Behave.Runtime.BehaveResult.Failure:
						Reset11(agent, sender, data);
						return Behave.Runtime.BehaveResult.Failure;
					default:
						init11 = false;
						return Behave.Runtime.BehaveResult.Running;
				}
			case Behave.Runtime.BehaveResult.Failure:
				Reset11(agent, sender, data);
				return Behave.Runtime.BehaveResult.Success;
			default:
				switch (Tick12(agent, sender, data))
				{
					case Behave.Runtime.BehaveResult.Success:
					case Behave.Runtime.BehaveResult.Failure:
						Reset12(agent, sender, data);
						break;
				}
				init11 = false;
				return Behave.Runtime.BehaveResult.Running;
		}
	}

	void Reset11(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		if (!rst11)
			return;
		init11 = true;
		sender.ResetAgent(agent, (int)17, sender, "EmptyDatalink", 10, data);
		Reset12(agent,sender,data);
		rst11 = false;
	}

	/// <summary>
	/// Reference node for ref12 under decorator 17. It follows the same tick, ActiveContext and
	/// reset pattern as Tick4.
	/// </summary>
	Behave.Runtime.BehaveResult Tick12(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		rst12 = true;
		var result = ref12.Tick(agent, sender, data);
		activeContext = (BLBehaviourLibraryNPC.ContextType)ref12.ActiveContext;
		switch (result)
		{
			case Behave.Runtime.BehaveResult.Success:
				Reset12(agent, sender, data);
				return Behave.Runtime.BehaveResult.Success;
			case Behave.Runtime.BehaveResult.Failure:
				Reset12(agent, sender, data);
				return Behave.Runtime.BehaveResult.Failure;
		}
		return Behave.Runtime.BehaveResult.Running;
	}

	void Reset12(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		if (!rst12)
			return;
		ref12.Reset(agent, sender, data);
		rst12 = false;
	}

	/// <summary>
	/// Decorator 19 with parameter 10, wrapping the nested sequence Tick14. It is the second child
	/// of Tick10.
	/// </summary>
	Behave.Runtime.BehaveResult Tick13(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		rst13 = true;
		var result = sender.TickAgent(agent, (int)19, init13, sender, "EmptyDatalink", 10, data);
		sender.LastTickedDecorator = 19;
		switch (result)
		{
			case Behave.Runtime.BehaveResult.Success:
				switch (Tick14(agent, sender, data))
				{
					case Behave.Runtime.BehaveResult.Success:
						Reset13(agent, sender, data);
						return Behave.Runtime.BehaveResult.Success;
					case Behave.Runtime.BehaveResult.Failure:
						Reset13(agent, sender, data);
						return Behave.Runtime.BehaveResult.Failure;
					default:
						init13 = false;
						return Behave.Runtime.BehaveResult.Running;
				}
			case Behave.Runtime.BehaveResult.Failure:
				Reset13(agent, sender, data);
				return Behave.Runtime.BehaveResult.Success;
			default:
				switch (Tick14(agent, sender, data))
				{
					case Behave.Runtime.BehaveResult.Success:
					case Behave.Runtime.BehaveResult.Failure:
						Reset14(agent, sender, data);
						break;
				}
				init13 = false;
				return Behave.Runtime.BehaveResult.Running;
		}
	}

	void Reset13(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		if (!rst13)
			return;
		init13 = true;
		sender.ResetAgent(agent, (int)19, sender, "EmptyDatalink", 10, data);
		Reset14(agent,sender,data);
		rst13 = false;
	}

	/// <summary>
	/// Innermost two-child sequence: Tick15 then Tick17, one per call. A failure here passes up
	/// through Tick13, Tick10 and Tick9 only along the links where each decorator had returned
	/// Success. Along a Running decorator link the failure just resets the child.
	/// </summary>
	Behave.Runtime.BehaveResult Tick14(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		rst14 = true;
		Behave.Runtime.BehaveResult result;
		switch (idx14)
		{
			case 0:
				result = Tick15(agent,sender,data);
				break;
			case 1:
				result = Tick17(agent,sender,data);
				break;
			default:
				Reset14(agent,sender,data);
				return Behave.Runtime.BehaveResult.Success;
		}
		switch (result)
		{
			case Behave.Runtime.BehaveResult.Success:
				idx14++;
				if (idx14 >= 2)
				{
					Reset14(agent,sender,data);
					return Behave.Runtime.BehaveResult.Success;
				}
				else
					return Behave.Runtime.BehaveResult.Running;
			case Behave.Runtime.BehaveResult.Failure:
				Reset14(agent,sender,data);
				return Behave.Runtime.BehaveResult.Failure;
		}
		return Behave.Runtime.BehaveResult.Running;
	}

	void Reset14(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		if (!rst14)
			return;
		idx14 = 0;
		Reset15(agent,sender,data);
		Reset17(agent,sender,data);
		rst14 = false;
	}

	/// <summary>
	/// Decorator 20 with parameter 0.1f around reference Tick16. Reset15 repeats the same float so
	/// the reset matches the tick.
	/// </summary>
	Behave.Runtime.BehaveResult Tick15(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		rst15 = true;
		var result = sender.TickAgent(agent, (int)20, init15, sender, "EmptyDatalink", 0.1f, data);
		sender.LastTickedDecorator = 20;
		switch (result)
		{
			case Behave.Runtime.BehaveResult.Success:
				switch (Tick16(agent, sender, data))
				{
					case Behave.Runtime.BehaveResult.Success:
						Reset15(agent, sender, data);
						return Behave.Runtime.BehaveResult.Success;
					case Behave.Runtime.BehaveResult.Failure:
						Reset15(agent, sender, data);
						return Behave.Runtime.BehaveResult.Failure;
					default:
						init15 = false;
						return Behave.Runtime.BehaveResult.Running;
				}
			case Behave.Runtime.BehaveResult.Failure:
				Reset15(agent, sender, data);
				return Behave.Runtime.BehaveResult.Success;
			default:
				switch (Tick16(agent, sender, data))
				{
					case Behave.Runtime.BehaveResult.Success:
					case Behave.Runtime.BehaveResult.Failure:
						Reset16(agent, sender, data);
						break;
				}
				init15 = false;
				return Behave.Runtime.BehaveResult.Running;
		}
	}

	void Reset15(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		if (!rst15)
			return;
		init15 = true;
		sender.ResetAgent(agent, (int)20, sender, "EmptyDatalink", 0.1f, data);
		Reset16(agent,sender,data);
		rst15 = false;
	}

	/// <summary>
	/// Reference node for ref16. Like every other reference node, its ActiveContext overwrites
	/// activeContext on each tick.
	/// </summary>
	Behave.Runtime.BehaveResult Tick16(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		rst16 = true;
		var result = ref16.Tick(agent, sender, data);
		activeContext = (BLBehaviourLibraryNPC.ContextType)ref16.ActiveContext;
		switch (result)
		{
			case Behave.Runtime.BehaveResult.Success:
				Reset16(agent, sender, data);
				return Behave.Runtime.BehaveResult.Success;
			case Behave.Runtime.BehaveResult.Failure:
				Reset16(agent, sender, data);
				return Behave.Runtime.BehaveResult.Failure;
		}
		return Behave.Runtime.BehaveResult.Running;
	}

	void Reset16(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		if (!rst16)
			return;
		ref16.Reset(agent, sender, data);
		rst16 = false;
	}

	/// <summary>
	/// Decorator 21 with parameter 0.1f around reference Tick18, the second child of Tick14.
	/// </summary>
	Behave.Runtime.BehaveResult Tick17(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		rst17 = true;
		var result = sender.TickAgent(agent, (int)21, init17, sender, "EmptyDatalink", 0.1f, data);
		sender.LastTickedDecorator = 21;
		switch (result)
		{
			case Behave.Runtime.BehaveResult.Success:
				switch (Tick18(agent, sender, data))
				{
					case Behave.Runtime.BehaveResult.Success:
						Reset17(agent, sender, data);
						return Behave.Runtime.BehaveResult.Success;
					case Behave.Runtime.BehaveResult.Failure:
						Reset17(agent, sender, data);
						return Behave.Runtime.BehaveResult.Failure;
					default:
						init17 = false;
						return Behave.Runtime.BehaveResult.Running;
				}
			case Behave.Runtime.BehaveResult.Failure:
				Reset17(agent, sender, data);
				return Behave.Runtime.BehaveResult.Success;
			default:
				switch (Tick18(agent, sender, data))
				{
					case Behave.Runtime.BehaveResult.Success:
					case Behave.Runtime.BehaveResult.Failure:
						Reset18(agent, sender, data);
						break;
				}
				init17 = false;
				return Behave.Runtime.BehaveResult.Running;
		}
	}

	void Reset17(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		if (!rst17)
			return;
		init17 = true;
		sender.ResetAgent(agent, (int)21, sender, "EmptyDatalink", 0.1f, data);
		Reset18(agent,sender,data);
		rst17 = false;
	}

	/// <summary>
	/// Reference node for ref18, which is ticked only after Tick15 has succeeded within the current
	/// run of Tick14.
	/// </summary>
	Behave.Runtime.BehaveResult Tick18(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		rst18 = true;
		var result = ref18.Tick(agent, sender, data);
		activeContext = (BLBehaviourLibraryNPC.ContextType)ref18.ActiveContext;
		switch (result)
		{
			case Behave.Runtime.BehaveResult.Success:
				Reset18(agent, sender, data);
				return Behave.Runtime.BehaveResult.Success;
			case Behave.Runtime.BehaveResult.Failure:
				Reset18(agent, sender, data);
				return Behave.Runtime.BehaveResult.Failure;
		}
		return Behave.Runtime.BehaveResult.Running;
	}

	void Reset18(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		if (!rst18)
			return;
		ref18.Reset(agent, sender, data);
		rst18 = false;
	}

	/// <summary>
	/// Reference node for ref19, the last child of the root. Its Success completes the root
	/// sequence on that same call.
	/// </summary>
	Behave.Runtime.BehaveResult Tick19(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		rst19 = true;
		var result = ref19.Tick(agent, sender, data);
		activeContext = (BLBehaviourLibraryNPC.ContextType)ref19.ActiveContext;
		switch (result)
		{
			case Behave.Runtime.BehaveResult.Success:
				Reset19(agent, sender, data);
				return Behave.Runtime.BehaveResult.Success;
			case Behave.Runtime.BehaveResult.Failure:
				Reset19(agent, sender, data);
				return Behave.Runtime.BehaveResult.Failure;
		}
		return Behave.Runtime.BehaveResult.Running;
	}

	/// <summary>
	/// Reached from Reset0 and after ref19 finishes. It resets ref19 only if ref19 was ticked since
	/// its last reset.
	/// </summary>
	void Reset19(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		if (!rst19)
			return;
		ref19.Reset(agent, sender, data);
		rst19 = false;
	}
}
