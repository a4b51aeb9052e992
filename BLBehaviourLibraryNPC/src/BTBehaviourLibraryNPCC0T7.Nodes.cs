public partial class BTBehaviourLibraryNPCC0T7 : Behave.Runtime.Tree {

	/// <summary>
	/// Ticks a five-step sequence (Tick1, Tick7, Tick8, Tick9, Tick19), using idx0 to remember
	/// which step is current between calls. When a step succeeds, idx0 moves on but the method
	/// returns Running, so the next step runs on the next call. Five steps that each succeed at
	/// once therefore need five calls, and only the fifth returns Success.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick0(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
		// Marks this node as ticked since its last reset, so Reset0 will do its work. Reset0
		// clears the flag again, which makes repeated resets from parent and child cheap no-ops.
		rst0 = true;
		Behave.Runtime.BehaveResult __result;
		switch (idx0) {
		// An idx0 outside 0..4 is treated as a finished sequence: the node resets and reports
		// Success without ticking any child.
		default:
			Reset0(agent, sender, data);
			return Behave.Runtime.BehaveResult.Success;
		case 0:
			__result = Tick1(agent, sender, data);
			break;
		case 1:
			__result = Tick7(agent, sender, data);
			break;
		case 2:
			__result = Tick8(agent, sender, data);
			break;
		case 3:
			__result = Tick9(agent, sender, data);
			break;
		case 4:
			__result = Tick19(agent, sender, data);
			break;
		}
		// Any child result other than Success or Failure is passed up as Running, and idx0 stays
		// where it is so the same child is ticked again next time.
		switch (__result) {
		case Behave.Runtime.BehaveResult.Success:
			++idx0;
			// idx0 reaching 5 means all five children have succeeded in turn. Resetting here puts
			// idx0 back to 0, so the next tick starts the sequence over.
			if (idx0 >= 5) {
				Reset0(agent, sender, data);
				return Behave.Runtime.BehaveResult.Success;
			}
			return Behave.Runtime.BehaveResult.Running;
		case Behave.Runtime.BehaveResult.Failure:
			// A single failing child fails the whole sequence and rewinds it. Steps that already
			// succeeded will run again from the start.
			Reset0(agent, sender, data);
			return Behave.Runtime.BehaveResult.Failure;
		default:
			return Behave.Runtime.BehaveResult.Running;
		}
	}
	
	/// <summary>
	/// Rewinds the sequence and resets every child. Each child's own rst guard means only those
	/// ticked since their last reset do any work.
	/// </summary>
	private void Reset0(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
		// Skips the reset when the node has not been ticked since it was last reset, so chained
		// resets such as Tick2 followed by Reset1 calling Reset2 do nothing the second time.
		if (!rst0) {
			return;
		}
		idx0 = 0;
		Reset1(agent, sender, data);
		Reset7(agent, sender, data);
		Reset8(agent, sender, data);
		Reset9(agent, sender, data);
		Reset19(agent, sender, data);
		rst0 = false;
	}

	/// <summary>
	/// Wraps Tick2 in decorator 22. The agent's decorator result decides whether the child is
	/// ticked and how the pair reports back.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick1(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
		rst1 = true;
		// init1 is true on the first evaluation after a reset and false once a Running result has
		// been returned. This lets the agent tell a fresh start from a continuing one.
		var condition = sender.TickAgent(agent, 
			22, 
			init1, 
			sender, 
			"", 
			0.0f, 
			data);
		// Records which decorator ran last on the shared tree before the result is acted on.
		sender.LastTickedDecorator = 22;
		switch (condition) {
		// When the decorator passes, the child's result decides the outcome. Success or Failure
		// resets the decorator together with its subtree, and Running keeps both alive for the
		// next tick.
		case Behave.Runtime.BehaveResult.Success: {
				switch (Tick2(agent, sender, data)) {
				case Behave.Runtime.BehaveResult.Success: Reset1(agent, sender, data); return Behave.Runtime.BehaveResult.Success;
				case Behave.Runtime.BehaveResult.Failure: Reset1(agent, sender, data); return Behave.Runtime.BehaveResult.Failure;
				default: init1 = false; return Behave.Runtime.BehaveResult.Running;
				}
			}
		// A failing decorator does not fail the parent. It skips the child and reports Success, so
		// the enclosing sequence (Tick0) moves on to its next step.
		case Behave.Runtime.BehaveResult.Failure: {
				Reset1(agent, sender, data);
				return Behave.Runtime.BehaveResult.Success;
			}
		// For any other decorator result the child is still ticked, but the node stays Running. If
		// the child finishes, only the child (Reset2) is rewound, so the decorator keeps its state
		// while the child starts over on the next tick.
		default: {
				switch (Tick2(agent, sender, data)) {
				case Behave.Runtime.BehaveResult.Success: Reset2(agent, sender, data); break;
				// Sends Failure to the Success label, so a finished child is reset the same way
				// whichever way it ended.
				case Behave.Runtime.BehaveResult.Failure: goto case Behave.Runtime.BehaveResult.Success;
				}
				init1 = false;
				return Behave.Runtime.BehaveResult.Running;
			}
		}
	}

	/// <summary>
	/// Puts the decorator back to its first-evaluation state, tells the agent through ResetAgent
	/// with the same id, name and value used in Tick1, and then rewinds the child sequence.
	/// </summary>
	private void Reset1(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
		if (!rst1) {
			return;
		}
		init1 = true;
		sender.ResetAgent(agent, 
			22, 
			sender, 
			"", 
			0.0f, 
			data);
		Reset2(agent, sender, data);
		rst1 = false;
	}

	/// <summary>
	/// A two-step sequence (Tick3, then Tick5) that works like Tick0. For example, Tick3 succeeding
	/// sets idx2 to 1 and returns Running. On the next call Tick5 succeeding makes idx2 2, which
	/// resets the sequence and returns Success.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick2(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
		rst2 = true;
		Behave.Runtime.BehaveResult __result;
		switch (idx2) {
		default:
			// An idx2 outside 0..1 is treated as already complete.
			Reset2(agent, sender, data);
			return Behave.Runtime.BehaveResult.Success;
		case 0:
			__result = Tick3(agent, sender, data);
			break;
		case 1:
			__result = Tick5(agent, sender, data);
			break;
		}
		switch (__result) {
		case Behave.Runtime.BehaveResult.Success:
			++idx2;
			if (idx2 >= 2) {
				Reset2(agent, sender, data);
				return Behave.Runtime.BehaveResult.Success;
			}
			return Behave.Runtime.BehaveResult.Running;
		case Behave.Runtime.BehaveResult.Failure:
			Reset2(agent, sender, data);
			return Behave.Runtime.BehaveResult.Failure;
		default:
			return Behave.Runtime.BehaveResult.Running;
		}
	}
	
	/// <summary>
	/// Rewinds idx2 and both children, but only when this sequence has been ticked since its last
	/// reset.
	/// </summary>
	private void Reset2(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
		if (!rst2) {
			return;
		}
		idx2 = 0;
		Reset3(agent, sender, data);
		Reset5(agent, sender, data);
		rst2 = false;
	}

	/// <summary>
	/// Same decorator pattern as Tick1, with decorator 17 and the value 3.0f wrapped around the
	/// external tree ref4. A failing decorator skips ref4 and reports Success to the Tick2
	/// sequence.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick3(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
		rst3 = true;
		var condition = sender.TickAgent(agent, 
			17, 
			init3, 
			sender, 
			"", 
			3.0f, 
			data);
		sender.LastTickedDecorator = 17;
		switch (condition) {
		case Behave.Runtime.BehaveResult.Success: {
				switch (Tick4(agent, sender, data)) {
				case Behave.Runtime.BehaveResult.Success: Reset3(agent, sender, data); return Behave.Runtime.BehaveResult.Success;
				case Behave.Runtime.BehaveResult.Failure: Reset3(agent, sender, data); return Behave.Runtime.BehaveResult.Failure;
				default: init3 = false; return Behave.Runtime.BehaveResult.Running;
				}
			}
		case Behave.Runtime.BehaveResult.Failure: {
				Reset3(agent, sender, data);
				return Behave.Runtime.BehaveResult.Success;
			}
		default: {
				// When the decorator is neither passing nor failing, ref4 is still ticked, and a
				// finished ref4 is rewound while this node stays Running.
				switch (Tick4(agent, sender, data)) {
				case Behave.Runtime.BehaveResult.Success: Reset4(agent, sender, data); break;
				case Behave.Runtime.BehaveResult.Failure: goto case Behave.Runtime.BehaveResult.Success;
				}
				init3 = false;
				return Behave.Runtime.BehaveResult.Running;
			}
		}
	}

	/// <summary>
	/// Passes the same id, value and empty name to ResetAgent as Tick3 passes to TickAgent, then
	/// resets ref4.
	/// </summary>
	private void Reset3(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
		if (!rst3) {
			return;
		}
		init3 = true;
		sender.ResetAgent(agent, 
			17, 
			sender, 
			"", 
			3.0f, 
			data);
		Reset4(agent, sender, data);
		rst3 = false;
	}

	/// <summary>
	/// Ticks the external tree ref4 as a leaf. Success and Failure reset it, and any other result
	/// is reported as Running.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick4(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
		rst4 = true;
		Behave.Runtime.BehaveResult __result = ref4.Tick(agent, sender, data);
		// Copies ref4's active context into the shared activeContext field after every tick,
		// whatever the result. Each referenced-tree tick in this class overwrites the field, so
		// the value comes from whichever reference was ticked last.
		activeContext = (BLBehaviourLibraryNPC.ContextType)ref4.ActiveContext;
		switch (__result) {
		case Behave.Runtime.BehaveResult.Success: Reset4(agent, sender, data); return Behave.Runtime.BehaveResult.Success;
		case Behave.Runtime.BehaveResult.Failure: Reset4(agent, sender, data); return Behave.Runtime.BehaveResult.Failure;
		default: return Behave.Runtime.BehaveResult.Running;
		}
	}

	/// <summary>
	/// Resets ref4 only if it has been ticked since its last reset.
	/// </summary>
	private void Reset4(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
		if (!rst4) {
			return;
		}
		ref4.Reset(agent, sender, data);
		rst4 = false;
	}

	/// <summary>
	/// Second step of the Tick2 sequence: decorator 19 with 3.0f around ref6, following the same
	/// pass, skip and continue rules as Tick3.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick5(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
		rst5 = true;
		var condition = sender.TickAgent(agent, 
			19, 
			init5, 
			sender, 
			"", 
			3.0f, 
			data);
		sender.LastTickedDecorator = 19;
		switch (condition) {
		case Behave.Runtime.BehaveResult.Success: {
				switch (Tick6(agent, sender, data)) {
				case Behave.Runtime.BehaveResult.Success: Reset5(agent, sender, data); return Behave.Runtime.BehaveResult.Success;
				case Behave.Runtime.BehaveResult.Failure: Reset5(agent, sender, data); return Behave.Runtime.BehaveResult.Failure;
				default: init5 = false; return Behave.Runtime.BehaveResult.Running;
				}
			}
		case Behave.Runtime.BehaveResult.Failure: {
				Reset5(agent, sender, data);
				return Behave.Runtime.BehaveResult.Success;
			}
		default: {
				// A finished ref6 is rewound on its own while the decorator keeps running and
				// keeps init5 false.
				switch (Tick6(agent, sender, data)) {
				case Behave.Runtime.BehaveResult.Success: Reset6(agent, sender, data); break;
				case Behave.Runtime.BehaveResult.Failure: goto case Behave.Runtime.BehaveResult.Success;
				}
				init5 = false;
				return Behave.Runtime.BehaveResult.Running;
			}
		}
	}

	/// <summary>
	/// Puts the decorator back to its first-evaluation state, signals the agent, then resets ref6.
	/// </summary>
	private void Reset5(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
		if (!rst5) {
			return;
		}
		init5 = true;
		sender.ResetAgent(agent, 
			19, 
			sender, 
			"", 
			3.0f, 
			data);
		Reset6(agent, sender, data);
		rst5 = false;
	}

	/// <summary>
	/// Leaf wrapper for the external tree ref6. It also overwrites activeContext with ref6's
	/// context.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick6(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
		rst6 = true;
		Behave.Runtime.BehaveResult __result = ref6.Tick(agent, sender, data);
		activeContext = (BLBehaviourLibraryNPC.ContextType)ref6.ActiveContext;
		switch (__result) {
		case Behave.Runtime.BehaveResult.Success: Reset6(agent, sender, data); return Behave.Runtime.BehaveResult.Success;
		case Behave.Runtime.BehaveResult.Failure: Reset6(agent, sender, data); return Behave.Runtime.BehaveResult.Failure;
		default: return Behave.Runtime.BehaveResult.Running;
		}
	}

	/// <summary>
	/// Guarded reset of ref6.
	/// </summary>
	private void Reset6(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
		if (!rst6) {
			return;
		}
		ref6.Reset(agent, sender, data);
		rst6 = false;
	}

	/// <summary>
	/// Second step of Tick0 is the external tree ref7, ticked with no decorator, so its Failure
	/// fails the whole Tick0 sequence.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick7(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
		rst7 = true;
		Behave.Runtime.BehaveResult __result = ref7.Tick(agent, sender, data);
		// Overwrites activeContext with ref7's context.
		activeContext = (BLBehaviourLibraryNPC.ContextType)ref7.ActiveContext;
		switch (__result) {
		case Behave.Runtime.BehaveResult.Success: Reset7(agent, sender, data); return Behave.Runtime.BehaveResult.Success;
		case Behave.Runtime.BehaveResult.Failure: Reset7(agent, sender, data); return Behave.Runtime.BehaveResult.Failure;
		default: return Behave.Runtime.BehaveResult.Running;
		}
	}

	/// <summary>
	/// Guarded reset of ref7.
	/// </summary>
	private void Reset7(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
		if (!rst7) {
			return;
		}
		ref7.Reset(agent, sender, data);
		rst7 = false;
	}

	/// <summary>
	/// Third step of Tick0 is action 13, which runs through the agent under the name
	/// "ChangeNameColor". Its result is passed straight up.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick8(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
		rst8 = true;
		var __result = sender.TickAgent(agent, 
			13, 
			init8, 
			sender, 
			"ChangeNameColor", 
			0.0f, 
			data);
		// Actions are recorded in LastTickedAction, separate from the LastTickedDecorator field
		// the decorators use.
		sender.LastTickedAction = 13;
		// init8 stays false only while the action reports Running. Any finished or other result
		// makes the next tick a fresh start, even before Reset8 runs.
		init8 = __result == Behave.Runtime.BehaveResult.Running ? false : true;
		switch (__result) {
		case Behave.Runtime.BehaveResult.Success: Reset8(agent, sender, data); return Behave.Runtime.BehaveResult.Success;
		case Behave.Runtime.BehaveResult.Failure: Reset8(agent, sender, data); return Behave.Runtime.BehaveResult.Failure;
		default: return Behave.Runtime.BehaveResult.Running;
		}
	}

	/// <summary>
	/// Resets the action's first-run flag and tells the agent through ResetAgent with the same id
	/// and name used in Tick8.
	/// </summary>
	private void Reset8(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
		if (!rst8) {
			return;
		}
		init8 = true;
		sender.ResetAgent(agent, 
			13, 
			sender, 
			"ChangeNameColor", 
			0.0f, 
			data);
		rst8 = false;
	}

	/// <summary>
	/// Fourth step of Tick0: decorator 16 with 0.0f around the nested sequence Tick10. That
	/// sequence runs Tick11 (guarding ref12), then Tick13, which guards a further sequence of
	/// Tick15 (ref16) and Tick17 (ref18).
	/// </summary>
	private Behave.Runtime.BehaveResult Tick9(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
		rst9 = true;
		var condition = sender.TickAgent(agent, 
			16, 
			init9, 
			sender, 
			"", 
			0.0f, 
			data);
		sender.LastTickedDecorator = 16;
		switch (condition) {
		// With the decorator passing, the whole nested sequence must finish before this node
		// reports Success or Failure.
		case Behave.Runtime.BehaveResult.Success: {
				switch (Tick10(agent, sender, data)) {
				case Behave.Runtime.BehaveResult.Success: Reset9(agent, sender, data); return Behave.Runtime.BehaveResult.Success;
				case Behave.Runtime.BehaveResult.Failure: Reset9(agent, sender, data); return Behave.Runtime.BehaveResult.Failure;
				default: init9 = false; return Behave.Runtime.BehaveResult.Running;
				}
			}
		// A failing decorator 16 skips the whole nested block and lets Tick0 advance.
		case Behave.Runtime.BehaveResult.Failure: {
				Reset9(agent, sender, data);
				return Behave.Runtime.BehaveResult.Success;
			}
		default: {
				// The nested sequence is still ticked when the decorator reports Running or
				// anything else. When it finishes it is rewound, and this node stays Running.
				switch (Tick10(agent, sender, data)) {
				case Behave.Runtime.BehaveResult.Success: Reset10(agent, sender, data); break;
				case Behave.Runtime.BehaveResult.Failure: goto case Behave.Runtime.BehaveResult.Success;
				}
				init9 = false;
				return Behave.Runtime.BehaveResult.Running;
			}
		}
	}

	/// <summary>
	/// Resets decorator 16 and, through Reset10, every node beneath it that has been ticked since
	/// its last reset.
	/// </summary>
	private void Reset9(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
		if (!rst9) {
			return;
		}
		init9 = true;
		sender.ResetAgent(agent, 
			16, 
			sender, 
			"", 
			0.0f, 
			data);
		Reset10(agent, sender, data);
		rst9 = false;
	}

	/// <summary>
	/// Two-step sequence of Tick11 then Tick13, stepping like Tick2. It advances one child per
	/// call, and any failure rewinds it to Tick11.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick10(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
		rst10 = true;
		Behave.Runtime.BehaveResult __result;
		switch (idx10) {
		default:
			Reset10(agent, sender, data);
			return Behave.Runtime.BehaveResult.Success;
		case 0:
			__result = Tick11(agent, sender, data);
			break;
		case 1:
			__result = Tick13(agent, sender, data);
			break;
		}
		switch (__result) {
		case Behave.Runtime.BehaveResult.Success:
			++idx10;
			if (idx10 >= 2) {
				Reset10(agent, sender, data);
				return Behave.Runtime.BehaveResult.Success;
			}
			return Behave.Runtime.BehaveResult.Running;
		case Behave.Runtime.BehaveResult.Failure:
			Reset10(agent, sender, data);
			return Behave.Runtime.BehaveResult.Failure;
		default:
			return Behave.Runtime.BehaveResult.Running;
		}
	}
	
	/// <summary>
	/// Rewinds idx10 and both decorated children.
	/// </summary>
	private void Reset10(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
		if (!rst10) {
			return;
		}
		idx10 = 0;
		Reset11(agent, sender, data);
		Reset13(agent, sender, data);
		rst10 = false;
	}

	/// <summary>
	/// Uses decorator id 17 as Tick3 does, but passes 10.0f instead of 3.0f. The agent is handed
	/// both values, so the two uses are told apart only by this value and init flag, not by id.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick11(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
		rst11 = true;
		var condition = sender.TickAgent(agent, 
			17, 
			init11, 
			sender, 
			"", 
			10.0f, 
			data);
		sender.LastTickedDecorator = 17;
		switch (condition) {
		case Behave.Runtime.BehaveResult.Success: {
				switch (Tick12(agent, sender, data)) {
				case Behave.Runtime.BehaveResult.Success: Reset11(agent, sender, data); return Behave.Runtime.BehaveResult.Success;
				case Behave.Runtime.BehaveResult.Failure: Reset11(agent, sender, data); return Behave.Runtime.BehaveResult.Failure;
				default: init11 = false; return Behave.Runtime.BehaveResult.Running;
				}
			}
		// A failing decorator skips ref12 and counts as Success, so the Tick10 sequence goes on to
		// Tick13.
		case Behave.Runtime.BehaveResult.Failure: {
				Reset11(agent, sender, data);
				return Behave.Runtime.BehaveResult.Success;
			}
		default: {
				switch (Tick12(agent, sender, data)) {
				case Behave.Runtime.BehaveResult.Success: Reset12(agent, sender, data); break;
				case Behave.Runtime.BehaveResult.Failure: goto case Behave.Runtime.BehaveResult.Success;
				}
				init11 = false;
				return Behave.Runtime.BehaveResult.Running;
			}
		}
	}

	/// <summary>
	/// Resets decorator 17 with the 10.0f value, matching Tick11's TickAgent call, then resets
	/// ref12.
	/// </summary>
	private void Reset11(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
		if (!rst11) {
			return;
		}
		init11 = true;
		sender.ResetAgent(agent, 
			17, 
			sender, 
			"", 
			10.0f, 
			data);
		Reset12(agent, sender, data);
		rst11 = false;
	}

	/// <summary>
	/// Leaf wrapper for ref12. It copies ref12's context into activeContext after each tick.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick12(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
		rst12 = true;
		Behave.Runtime.BehaveResult __result = ref12.Tick(agent, sender, data);
		activeContext = (BLBehaviourLibraryNPC.ContextType)ref12.ActiveContext;
		switch (__result) {
		case Behave.Runtime.BehaveResult.Success: Reset12(agent, sender, data); return Behave.Runtime.BehaveResult.Success;
		case Behave.Runtime.BehaveResult.Failure: Reset12(agent, sender, data); return Behave.Runtime.BehaveResult.Failure;
		default: return Behave.Runtime.BehaveResult.Running;
		}
	}

	/// <summary>
	/// Guarded reset of ref12.
	/// </summary>
	private void Reset12(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
		if (!rst12) {
			return;
		}
		ref12.Reset(agent, sender, data);
		rst12 = false;
	}

	/// <summary>
	/// Decorator 19 with 10.0f around the inner sequence Tick14, reusing the id that Tick5 uses
	/// with 3.0f.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick13(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
		rst13 = true;
		var condition = sender.TickAgent(agent, 
			19, 
			init13, 
			sender, 
			"", 
			10.0f, 
			data);
		sender.LastTickedDecorator = 19;
		switch (condition) {
		case Behave.Runtime.BehaveResult.Success: {
				switch (Tick14(agent, sender, data)) {
				case Behave.Runtime.BehaveResult.Success: Reset13(agent, sender, data); return Behave.Runtime.BehaveResult.Success;
				case Behave.Runtime.BehaveResult.Failure: Reset13(agent, sender, data); return Behave.Runtime.BehaveResult.Failure;
				default: init13 = false; return Behave.Runtime.BehaveResult.Running;
				}
			}
		// Failure of the decorator skips Tick14 and reports Success up to Tick10.
		case Behave.Runtime.BehaveResult.Failure: {
				Reset13(agent, sender, data);
				return Behave.Runtime.BehaveResult.Success;
			}
		default: {
				switch (Tick14(agent, sender, data)) {
				case Behave.Runtime.BehaveResult.Success: Reset14(agent, sender, data); break;
				case Behave.Runtime.BehaveResult.Failure: goto case Behave.Runtime.BehaveResult.Success;
				}
				init13 = false;
				return Behave.Runtime.BehaveResult.Running;
			}
		}
	}

	/// <summary>
	/// Signals the agent with the same id and value as Tick13, then rewinds Tick14's sequence.
	/// </summary>
	private void Reset13(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
		if (!rst13) {
			return;
		}
		init13 = true;
		sender.ResetAgent(agent, 
			19, 
			sender, 
			"", 
			10.0f, 
			data);
		Reset14(agent, sender, data);
		rst13 = false;
	}

	/// <summary>
	/// Innermost two-step sequence: Tick15 (decorator 20) and then Tick17 (decorator 21).
	/// Completing both takes at least two calls.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick14(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
		rst14 = true;
		Behave.Runtime.BehaveResult __result;
		switch (idx14) {
		default:
			Reset14(agent, sender, data);
			return Behave.Runtime.BehaveResult.Success;
		case 0:
			__result = Tick15(agent, sender, data);
			break;
		case 1:
			__result = Tick17(agent, sender, data);
			break;
		}
		switch (__result) {
		case Behave.Runtime.BehaveResult.Success:
			++idx14;
			// idx14 reaching 2 means both steps succeeded, so the sequence rewinds and reports
			// Success.
			if (idx14 >= 2) {
				Reset14(agent, sender, data);
				return Behave.Runtime.BehaveResult.Success;
			}
			return Behave.Runtime.BehaveResult.Running;
		case Behave.Runtime.BehaveResult.Failure:
			Reset14(agent, sender, data);
			return Behave.Runtime.BehaveResult.Failure;
		default:
			return Behave.Runtime.BehaveResult.Running;
		}
	}
	
	/// <summary>
	/// Rewinds idx14 and both children.
	/// </summary>
	private void Reset14(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
		if (!rst14) {
			return;
		}
		idx14 = 0;
		Reset15(agent, sender, data);
		Reset17(agent, sender, data);
		rst14 = false;
	}

	/// <summary>
	/// Decorator 20 with 0.1f around ref16. It uses the same pass, skip and continue rules as the
	/// other decorator nodes.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick15(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
		rst15 = true;
		var condition = sender.TickAgent(agent, 
			20, 
			init15, 
			sender, 
			"", 
			0.1f, 
			data);
		sender.LastTickedDecorator = 20;
		switch (condition) {
		case Behave.Runtime.BehaveResult.Success: {
				switch (Tick16(agent, sender, data)) {
				case Behave.Runtime.BehaveResult.Success: Reset15(agent, sender, data); return Behave.Runtime.BehaveResult.Success;
				case Behave.Runtime.BehaveResult.Failure: Reset15(agent, sender, data); return Behave.Runtime.BehaveResult.Failure;
				default: init15 = false; return Behave.Runtime.BehaveResult.Running;
				}
			}
		// A failing decorator skips ref16 and reports Success, so the Tick14 sequence moves on to
		// Tick17.
		case Behave.Runtime.BehaveResult.Failure: {
				Reset15(agent, sender, data);
				return Behave.Runtime.BehaveResult.Success;
			}
		default: {
				switch (Tick16(agent, sender, data)) {
				case Behave.Runtime.BehaveResult.Success: Reset16(agent, sender, data); break;
				case Behave.Runtime.BehaveResult.Failure: goto case Behave.Runtime.BehaveResult.Success;
				}
				init15 = false;
				return Behave.Runtime.BehaveResult.Running;
			}
		}
	}

	/// <summary>
	/// Resets decorator 20 with its 0.1f value, then ref16.
	/// </summary>
	private void Reset15(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
		if (!rst15) {
			return;
		}
		init15 = true;
		sender.ResetAgent(agent, 
			20, 
			sender, 
			"", 
			0.1f, 
			data);
		Reset16(agent, sender, data);
		rst15 = false;
	}

	/// <summary>
	/// Leaf wrapper for ref16. It overwrites activeContext after every tick.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick16(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
		rst16 = true;
		Behave.Runtime.BehaveResult __result = ref16.Tick(agent, sender, data);
		activeContext = (BLBehaviourLibraryNPC.ContextType)ref16.ActiveContext;
		switch (__result) {
		case Behave.Runtime.BehaveResult.Success: Reset16(agent, sender, data); return Behave.Runtime.BehaveResult.Success;
		case Behave.Runtime.BehaveResult.Failure: Reset16(agent, sender, data); return Behave.Runtime.BehaveResult.Failure;
		default: return Behave.Runtime.BehaveResult.Running;
		}
	}

	/// <summary>
	/// Guarded reset of ref16.
	/// </summary>
	private void Reset16(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
		if (!rst16) {
			return;
		}
		ref16.Reset(agent, sender, data);
		rst16 = false;
	}

	/// <summary>
	/// Decorator 21 with 0.1f around ref18. It is the last step of the innermost sequence.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick17(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
		rst17 = true;
		var condition = sender.TickAgent(agent, 
			21, 
			init17, 
			sender, 
			"", 
			0.1f, 
			data);
		sender.LastTickedDecorator = 21;
		switch (condition) {
		case Behave.Runtime.BehaveResult.Success: {
				switch (Tick18(agent, sender, data)) {
				case Behave.Runtime.BehaveResult.Success: Reset17(agent, sender, data); return Behave.Runtime.BehaveResult.Success;
				case Behave.Runtime.BehaveResult.Failure: Reset17(agent, sender, data); return Behave.Runtime.BehaveResult.Failure;
				default: init17 = false; return Behave.Runtime.BehaveResult.Running;
				}
			}
		// A failing decorator skips ref18 and counts as Success, which finishes the Tick14
		// sequence.
		case Behave.Runtime.BehaveResult.Failure: {
				Reset17(agent, sender, data);
				return Behave.Runtime.BehaveResult.Success;
			}
		default: {
				switch (Tick18(agent, sender, data)) {
				case Behave.Runtime.BehaveResult.Success: Reset18(agent, sender, data); break;
				case Behave.Runtime.BehaveResult.Failure: goto case Behave.Runtime.BehaveResult.Success;
				}
				init17 = false;
				return Behave.Runtime.BehaveResult.Running;
			}
		}
	}

	/// <summary>
	/// Resets decorator 21 with its 0.1f value, then ref18.
	/// </summary>
	private void Reset17(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
		if (!rst17) {
			return;
		}
		init17 = true;
		sender.ResetAgent(agent, 
			21, 
			sender, 
			"", 
			0.1f, 
			data);
		Reset18(agent, sender, data);
		rst17 = false;
	}

	/// <summary>
	/// Leaf wrapper for ref18. It overwrites activeContext after every tick.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick18(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
		rst18 = true;
		Behave.Runtime.BehaveResult __result = ref18.Tick(agent, sender, data);
		activeContext = (BLBehaviourLibraryNPC.ContextType)ref18.ActiveContext;
		switch (__result) {
		case Behave.Runtime.BehaveResult.Success: Reset18(agent, sender, data); return Behave.Runtime.BehaveResult.Success;
		case Behave.Runtime.BehaveResult.Failure: Reset18(agent, sender, data); return Behave.Runtime.BehaveResult.Failure;
		default: return Behave.Runtime.BehaveResult.Running;
		}
	}

	/// <summary>
	/// Guarded reset of ref18.
	/// </summary>
	private void Reset18(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
		if (!rst18) {
			return;
		}
		ref18.Reset(agent, sender, data);
		rst18 = false;
	}

	/// <summary>
	/// Final step of Tick0 is the external tree ref19 with no decorator. Its Success completes
	/// Tick0, which then rewinds all five steps.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick19(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
		rst19 = true;
		Behave.Runtime.BehaveResult __result = ref19.Tick(agent, sender, data);
		// Overwrites activeContext with ref19's context. After a full pass of Tick0 the field
		// therefore holds ref19's context.
		activeContext = (BLBehaviourLibraryNPC.ContextType)ref19.ActiveContext;
		switch (__result) {
		case Behave.Runtime.BehaveResult.Success: Reset19(agent, sender, data); return Behave.Runtime.BehaveResult.Success;
		case Behave.Runtime.BehaveResult.Failure: Reset19(agent, sender, data); return Behave.Runtime.BehaveResult.Failure;
		default: return Behave.Runtime.BehaveResult.Running;
		}
	}

	/// <summary>
	/// Guarded reset of ref19. It is reached either when ref19 finishes or through Reset0 when the
	/// whole sequence rewinds.
	/// </summary>
	private void Reset19(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
		if (!rst19) {
			return;
		}
		ref19.Reset(agent, sender, data);
		rst19 = false;
	}

}
