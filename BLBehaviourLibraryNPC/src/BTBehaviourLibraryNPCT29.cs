using System;
using Behave.Runtime;

/// <summary>Tree class for the NPC/SkeletonBehaviour behaviour structure</summary>
public class BTBehaviourLibraryNPCT29 : Tree
{
	#region Memory

	/// <summary>Register for the TickFloat parameter, used in Forwards</summary>
	private float activeFloatParameter;
	/// <summary>Current active agent</summary>
	private IAgent activeAgent;
	/// <summary>Current active extra data</summary>
	private object activeData;
	/// <summary>Active reference tree, used by forwards</summary>
	private Tree activeReferenceTree;
	/// <summary>Last time the tick method was called</summary>
	private float lastTickTime;
	/// <summary>Id of the last ticked action or decorator</summary>
	private int lastTicked;
	/// <summary>Flags to determine delayd resets</summary>
	private bool tickActive, resetRequest, init;

	#endregion

	#region Forwards

	/// <summary>Default forwards to use for leafs and decorators</summary>
	private TickForward AIFStop, ATFStop;
	private ResetForward ARFStop;
	private TickForward AIFStartAnimation, ATFStartAnimation;
	private ResetForward ARFStartAnimation;
	private TickForward AIFWait, ATFWait;
	private ResetForward ARFWait;
	private TickForward AIFWalkRandomDir, ATFWalkRandomDir;
	private ResetForward ARFWalkRandomDir;
	private TickForward AIFLookAtTarget, ATFLookAtTarget;
	private ResetForward ARFLookAtTarget;
	private TickForward AIFDieEffect, ATFDieEffect;
	private ResetForward ARFDieEffect;
	private TickForward AIFNotifyDeath, ATFNotifyDeath;
	private ResetForward ARFNotifyDeath;
	private TickForward AIFAdjustExperience, ATFAdjustExperience;
	private ResetForward ARFAdjustExperience;
	private TickForward AIFDestroy, ATFDestroy;
	private ResetForward ARFDestroy;
	private TickForward AIFSeekTarget, ATFSeekTarget;
	private ResetForward ARFSeekTarget;
	private TickForward AIFAttack, ATFAttack;
	private ResetForward ARFAttack;
	private TickForward AIFEvadeTarget, ATFEvadeTarget;
	private ResetForward ARFEvadeTarget;
	private TickForward AIFSendMessage, ATFSendMessage;
	private ResetForward ARFSendMessage;
	private TickForward DIFDuration, DTFDuration;
	private ResetForward DRFDuration;
	private TickForward DIFWhileTargetNotInRange, DTFWhileTargetNotInRange;
	private ResetForward DRFWhileTargetNotInRange;
	private TickForward DIFWhileTargetInRange, DTFWhileTargetInRange;
	private ResetForward DRFWhileTargetInRange;
	private TickForward DIFWhileHealth, DTFWhileHealth;
	private ResetForward DRFWhileHealth;
	private TickForward DIFWhileNotHealth, DTFWhileNotHealth;
	private ResetForward DRFWhileNotHealth;
	private TickForward DIFWhileNotCreative, DTFWhileNotCreative;
	private ResetForward DRFWhileNotCreative;
	private TickForward DIFWhileTargetIsPlayer, DTFWhileTargetIsPlayer;
	private ResetForward DRFWhileTargetIsPlayer;
	private TickForward DIFWhileNotAngry, DTFWhileNotAngry;
	private ResetForward DRFWhileNotAngry;
	private TickForward DIFWhileTargetIsMob, DTFWhileTargetIsMob;
	private ResetForward DRFWhileTargetIsMob;
	private TickForward DIFWhileAlive, DTFWhileAlive;
	private ResetForward DRFWhileAlive;

	#region TickTree forwarding

	/// <summary>Handles the component 0 tick method</summary>
	/// <param name="sender">Calling behaviour</param>
	/// <returns>Component 0 tick result</returns>
	private BehaveResult Tick0(Tree sender)
	{
		// rst0 marks the component as ticked, so a later Reset0 knows it has state to clear.
		this.rst0 = true;
		SetActiveComponent(0);
		BehaveResult result;
		// Root sequence: component 18 (the WhileAlive branch) runs first, then component 17 (the
		// external T31 tree). An idx0 outside 0..1 is treated as a finished sequence.
		switch (this.idx0)
		{
			case 0:
				result = Tick18(sender);
				break;
			case 1:
				result = Tick17(sender);
				break;
			default:
				Reset0(sender);
				return BehaveResult.Success;
		}
		switch (result)
		{
			// A child's success moves the index on but returns Running. The next child starts on
			// the next tick, not in this one.
			case BehaveResult.Success:
				this.idx0++;
				if (this.idx0 >= 2)
				{
					Reset0(sender);
					return BehaveResult.Success;
				};
				return BehaveResult.Running;
			// Any child failure fails the whole sequence and rewinds it to the first child.
			case BehaveResult.Failure:
				Reset0(sender);
				return BehaveResult.Failure;
			default:
				return BehaveResult.Running;
		}
	}

	/// <summary>Resets the state of component 0</summary>
	/// <param name="sender">Calling behaviour</param>
	private void Reset0(Tree sender)
	{
		if (this.rst0 == false)
		{
			return;
		};
		// The index rewinds before the children are reset, so the sequence always starts again
		// from component 18.
		this.idx0 = 0;
		Reset18(sender);
		Reset17(sender);
		this.rst0 = false;
	}

	/// <summary>Handles the component 1 tick method</summary>
	/// <param name="sender">Calling behaviour</param>
	/// <returns>Component 1 tick result</returns>
	private BehaveResult Tick1(Tree sender)
	{
		// Component 1 is the sequence run while alive: component 2 (the WhileNotCreative branch),
		// then component 16 (the external T34 tree).
		this.rst1 = true;
		SetActiveComponent(1);
		BehaveResult result;
		switch (this.idx1)
		{
			case 0:
				result = Tick2(sender);
				break;
			case 1:
				result = Tick16(sender);
				break;
			default:
				Reset1(sender);
				return BehaveResult.Success;
		}
		switch (result)
		{
			case BehaveResult.Success:
				this.idx1++;
				if (this.idx1 >= 2)
				{
					Reset1(sender);
					return BehaveResult.Success;
				};
				return BehaveResult.Running;
			case BehaveResult.Failure:
				Reset1(sender);
				return BehaveResult.Failure;
			default:
				return BehaveResult.Running;
		}
	}

	/// <summary>Resets the state of component 1</summary>
	/// <param name="sender">Calling behaviour</param>
	private void Reset1(Tree sender)
	{
		if (this.rst1 == false)
		{
			return;
		};
		this.idx1 = 0;
		Reset2(sender);
		Reset16(sender);
		this.rst1 = false;
	}

	/// <summary>Handles the component 2 tick method</summary>
	/// <param name="sender">Calling behaviour</param>
	/// <returns>Component 2 tick result</returns>
	private BehaveResult Tick2(Tree sender)
	{
		this.rst2 = true;
		SetActiveComponent(2);
		// Decorator 19 (WhileNotCreative) is checked on every tick. init2 is true only on the
		// first tick after a reset, so the initial forward runs only once per activation.
		BehaveResult result = sender.TickAgent(19, this.init2, sender, String.Empty, 0.0F);
		// The decorator id is recorded after the check, so the last ticked id names this decorator
		// even if its check ran other nodes.
		sender.LastTickedDecorator = 19;
		switch (result)
		{
			case BehaveResult.Success:
				switch (Tick3(sender))
				{
					case BehaveResult.Success:
						Reset2(sender);
						return BehaveResult.Success;
					case BehaveResult.Failure:
						Reset2(sender);
						return BehaveResult.Failure;
					default:
						// init2 is cleared only while the branch keeps running, so the decorator's
						// initial forward is not repeated mid-activation.
						this.init2 = false;
						return BehaveResult.Running;
				}
			// A decorator that fails ends this branch as Success, not Failure. The parent sequence
			// then moves on to component 16 instead of restarting.
			case BehaveResult.Failure:
				Reset2(sender);
				return BehaveResult.Success;
			// While the decorator itself is Running, the child is still ticked. A child that
			// finishes is only reset, so it starts again on the next tick while the decorator
			// keeps the branch alive.
			default:
				switch (Tick3(sender))
				{
					case BehaveResult.Success:
					case BehaveResult.Failure:
						Reset3(sender);
						break;
				};
				this.init2 = false;
				return BehaveResult.Running;
		}
	}

	/// <summary>Resets the state of component 2</summary>
	/// <param name="sender">Calling behaviour</param>
	private void Reset2(Tree sender)
	{
		if (this.rst2 == false)
		{
			return;
		};
		// init is set true before the decorator's reset forward runs. The next tick then starts as
		// a fresh activation.
		this.init2 = true;
		sender.ResetAgent(19, sender, String.Empty, 0.0F);
		Reset3(sender);
		this.rst2 = false;
	}

	/// <summary>Handles the component 3 tick method</summary>
	/// <param name="sender">Calling behaviour</param>
	/// <returns>Component 3 tick result</returns>
	private BehaveResult Tick3(Tree sender)
	{
		// Component 3 is a sequence: component 4 (the player-target branch), then component 14
		// (the mob-target branch).
		this.rst3 = true;
		SetActiveComponent(3);
		BehaveResult result;
		switch (this.idx3)
		{
			case 0:
				result = Tick4(sender);
				break;
			case 1:
				result = Tick14(sender);
				break;
			default:
				Reset3(sender);
				return BehaveResult.Success;
		}
		switch (result)
		{
			case BehaveResult.Success:
				this.idx3++;
				if (this.idx3 >= 2)
				{
					Reset3(sender);
					return BehaveResult.Success;
				};
				// Unlike the other sequences, this one ticks again right away after its first
				// child succeeds. Component 14 is therefore tried in the same tick, so a branch
				// that does not apply costs no extra tick.
				if ((this.idx3 - 1) == 0)
				{
					return Tick3(sender);
				};
				return BehaveResult.Running;
			case BehaveResult.Failure:
				Reset3(sender);
				return BehaveResult.Failure;
			default:
				return BehaveResult.Running;
		}
	}

	/// <summary>Resets the state of component 3</summary>
	/// <param name="sender">Calling behaviour</param>
	private void Reset3(Tree sender)
	{
		if (this.rst3 == false)
		{
			return;
		};
		this.idx3 = 0;
		Reset4(sender);
		Reset14(sender);
		this.rst3 = false;
	}

	/// <summary>Handles the component 4 tick method</summary>
	/// <param name="sender">Calling behaviour</param>
	/// <returns>Component 4 tick result</returns>
	private BehaveResult Tick4(Tree sender)
	{
		this.rst4 = true;
		SetActiveComponent(4);
		// Decorator 23 (WhileTargetIsPlayer). When it fails, the player branch is skipped and
		// reported as Success, so component 14 is tried.
		BehaveResult result = sender.TickAgent(23, this.init4, sender, String.Empty, 0.0F);
		sender.LastTickedDecorator = 23;
		switch (result)
		{
			case BehaveResult.Success:
				switch (Tick5(sender))
				{
					case BehaveResult.Success:
						Reset4(sender);
						return BehaveResult.Success;
					case BehaveResult.Failure:
						Reset4(sender);
						return BehaveResult.Failure;
					default:
						this.init4 = false;
						return BehaveResult.Running;
				}
			case BehaveResult.Failure:
				Reset4(sender);
				return BehaveResult.Success;
			default:
				switch (Tick5(sender))
				{
					case BehaveResult.Success:
					case BehaveResult.Failure:
						Reset5(sender);
						break;
				};
				this.init4 = false;
				return BehaveResult.Running;
		}
	}

	/// <summary>Resets the state of component 4</summary>
	/// <param name="sender">Calling behaviour</param>
	private void Reset4(Tree sender)
	{
		if (this.rst4 == false)
		{
			return;
		};
		this.init4 = true;
		sender.ResetAgent(23, sender, String.Empty, 0.0F);
		Reset5(sender);
		this.rst4 = false;
	}

	/// <summary>Handles the component 5 tick method</summary>
	/// <param name="sender">Calling behaviour</param>
	/// <returns>Component 5 tick result</returns>
	private BehaveResult Tick5(Tree sender)
	{
		// Component 5 is a sequence of three children run while the target is a player: component
		// 6 (not angry), action 9, then component 13.
		this.rst5 = true;
		SetActiveComponent(5);
		BehaveResult result;
		switch (this.idx5)
		{
			case 0:
				result = Tick6(sender);
				break;
			case 1:
				result = Tick12(sender);
				break;
			// The third child (component 13) is only reached after both earlier children have
			// succeeded, one per tick.
			case 2:
				result = Tick13(sender);
				break;
			default:
				Reset5(sender);
				return BehaveResult.Success;
		}
		switch (result)
		{
			case BehaveResult.Success:
				this.idx5++;
				if (this.idx5 >= 3)
				{
					Reset5(sender);
					return BehaveResult.Success;
				};
				return BehaveResult.Running;
			case BehaveResult.Failure:
				Reset5(sender);
				return BehaveResult.Failure;
			default:
				return BehaveResult.Running;
		}
	}

	/// <summary>Resets the state of component 5</summary>
	/// <param name="sender">Calling behaviour</param>
	private void Reset5(Tree sender)
	{
		if (this.rst5 == false)
		{
			return;
		};
		this.idx5 = 0;
		Reset6(sender);
		Reset12(sender);
		Reset13(sender);
		this.rst5 = false;
	}

	/// <summary>Handles the component 6 tick method</summary>
	/// <param name="sender">Calling behaviour</param>
	/// <returns>Component 6 tick result</returns>
	private BehaveResult Tick6(Tree sender)
	{
		this.rst6 = true;
		SetActiveComponent(6);
		// Decorator 18 (WhileNotAngry). Once it fails, the range-based children are skipped and
		// the sequence goes on to the SendMessage action.
		BehaveResult result = sender.TickAgent(18, this.init6, sender, String.Empty, 0.0F);
		sender.LastTickedDecorator = 18;
		switch (result)
		{
			case BehaveResult.Success:
				switch (Tick7(sender))
				{
					case BehaveResult.Success:
						Reset6(sender);
						return BehaveResult.Success;
					case BehaveResult.Failure:
						Reset6(sender);
						return BehaveResult.Failure;
					default:
						this.init6 = false;
						return BehaveResult.Running;
				}
			case BehaveResult.Failure:
				Reset6(sender);
				return BehaveResult.Success;
			default:
				switch (Tick7(sender))
				{
					case BehaveResult.Success:
					case BehaveResult.Failure:
						Reset7(sender);
						break;
				};
				this.init6 = false;
				return BehaveResult.Running;
		}
	}

	/// <summary>Resets the state of component 6</summary>
	/// <param name="sender">Calling behaviour</param>
	private void Reset6(Tree sender)
	{
		if (this.rst6 == false)
		{
			return;
		};
		this.init6 = true;
		sender.ResetAgent(18, sender, String.Empty, 0.0F);
		Reset7(sender);
		this.rst6 = false;
	}

	/// <summary>Handles the component 7 tick method</summary>
	/// <param name="sender">Calling behaviour</param>
	/// <returns>Component 7 tick result</returns>
	private BehaveResult Tick7(Tree sender)
	{
		// Component 7 is a sequence: component 8 (out of range, external T34), then component 10
		// (in range, external T33).
		this.rst7 = true;
		SetActiveComponent(7);
		BehaveResult result;
		switch (this.idx7)
		{
			case 0:
				result = Tick8(sender);
				break;
			case 1:
				result = Tick10(sender);
				break;
			default:
				Reset7(sender);
				return BehaveResult.Success;
		}
		switch (result)
		{
			case BehaveResult.Success:
				this.idx7++;
				if (this.idx7 >= 2)
				{
					Reset7(sender);
					return BehaveResult.Success;
				};
				return BehaveResult.Running;
			case BehaveResult.Failure:
				Reset7(sender);
				return BehaveResult.Failure;
			default:
				return BehaveResult.Running;
		}
	}

	/// <summary>Resets the state of component 7</summary>
	/// <param name="sender">Calling behaviour</param>
	private void Reset7(Tree sender)
	{
		if (this.rst7 == false)
		{
			return;
		};
		this.idx7 = 0;
		Reset8(sender);
		Reset10(sender);
		this.rst7 = false;
	}

	/// <summary>Handles the component 8 tick method</summary>
	/// <param name="sender">Calling behaviour</param>
	/// <returns>Component 8 tick result</returns>
	private BehaveResult Tick8(Tree sender)
	{
		this.rst8 = true;
		SetActiveComponent(8);
		// Decorator 24 (WhileTargetNotInRange) gets a float parameter of 3.0. The reset below must
		// pass the same value so the forward sees the same range when it resets.
		BehaveResult result = sender.TickAgent(24, this.init8, sender, String.Empty, 3.0F);
		sender.LastTickedDecorator = 24;
		switch (result)
		{
			case BehaveResult.Success:
				switch (Tick9(sender))
				{
					case BehaveResult.Success:
						Reset8(sender);
						return BehaveResult.Success;
					case BehaveResult.Failure:
						Reset8(sender);
						return BehaveResult.Failure;
					default:
						this.init8 = false;
						return BehaveResult.Running;
				}
			// When this decorator fails, the out-of-range step is treated as done and the in-range
			// step (component 10) runs next.
			case BehaveResult.Failure:
				Reset8(sender);
				return BehaveResult.Success;
			default:
				switch (Tick9(sender))
				{
					case BehaveResult.Success:
					case BehaveResult.Failure:
						Reset9(sender);
						break;
				};
				this.init8 = false;
				return BehaveResult.Running;
		}
	}

	/// <summary>Resets the state of component 8</summary>
	/// <param name="sender">Calling behaviour</param>
	private void Reset8(Tree sender)
	{
		if (this.rst8 == false)
		{
			return;
		};
		this.init8 = true;
		// The float parameter has to match the 3.0 used by the tick.
		sender.ResetAgent(24, sender, String.Empty, 3.0F);
		Reset9(sender);
		this.rst8 = false;
	}

	/// <summary>Handles the component 9 tick method</summary>
	/// <param name="sender">Calling behaviour</param>
	/// <returns>Component 9 tick result</returns>
	private BehaveResult Tick9(Tree sender)
	{
		this.rst9 = true;
		SetActiveComponent(9);
		// The external tree is ticked with this tree's current agent and data, so it acts for the
		// same agent.
		switch (this.ref9.Tick(sender.ActiveAgent, sender, sender.ActiveData))
		{
			case BehaveResult.Success:
				Reset9(sender);
				return BehaveResult.Success;
			case BehaveResult.Failure:
				Reset9(sender);
				return BehaveResult.Failure;
			default:
				return BehaveResult.Running;
		}
	}

	/// <summary>Resets the state of component 9</summary>
	/// <param name="sender">Calling behaviour</param>
	private void Reset9(Tree sender)
	{
		if (this.rst9 == false)
		{
			return;
		};
		// The external tree is reset with the agent and data current at reset time. Under Reset
		// these are set only for the duration of Reset0.
		this.ref9.Reset(sender.ActiveAgent, sender, sender.ActiveData);
		this.rst9 = false;
	}

	/// <summary>Handles the component 10 tick method</summary>
	/// <param name="sender">Calling behaviour</param>
	/// <returns>Component 10 tick result</returns>
	private BehaveResult Tick10(Tree sender)
	{
		this.rst10 = true;
		SetActiveComponent(10);
		// Decorator 21 (WhileTargetInRange) uses the same 3.0 float parameter as decorator 24.
		BehaveResult result = sender.TickAgent(21, this.init10, sender, String.Empty, 3.0F);
		sender.LastTickedDecorator = 21;
		switch (result)
		{
			case BehaveResult.Success:
				switch (Tick11(sender))
				{
					case BehaveResult.Success:
						Reset10(sender);
						return BehaveResult.Success;
					case BehaveResult.Failure:
						Reset10(sender);
						return BehaveResult.Failure;
					default:
						this.init10 = false;
						return BehaveResult.Running;
				}
			case BehaveResult.Failure:
				Reset10(sender);
				return BehaveResult.Success;
			default:
				switch (Tick11(sender))
				{
					case BehaveResult.Success:
					case BehaveResult.Failure:
						Reset11(sender);
						break;
				};
				this.init10 = false;
				return BehaveResult.Running;
		}
	}

	/// <summary>Resets the state of component 10</summary>
	/// <param name="sender">Calling behaviour</param>
	private void Reset10(Tree sender)
	{
		if (this.rst10 == false)
		{
			return;
		};
		this.init10 = true;
		// Must match the 3.0 float parameter passed when ticking decorator 21.
		sender.ResetAgent(21, sender, String.Empty, 3.0F);
		Reset11(sender);
		this.rst10 = false;
	}

	/// <summary>Handles the component 11 tick method</summary>
	/// <param name="sender">Calling behaviour</param>
	/// <returns>Component 11 tick result</returns>
	private BehaveResult Tick11(Tree sender)
	{
		this.rst11 = true;
		SetActiveComponent(11);
		switch (this.ref11.Tick(sender.ActiveAgent, sender, sender.ActiveData))
		{
			case BehaveResult.Success:
				Reset11(sender);
				return BehaveResult.Success;
			case BehaveResult.Failure:
				Reset11(sender);
				return BehaveResult.Failure;
			default:
				return BehaveResult.Running;
		}
	}

	/// <summary>Resets the state of component 11</summary>
	/// <param name="sender">Calling behaviour</param>
	private void Reset11(Tree sender)
	{
		if (this.rst11 == false)
		{
			return;
		};
		this.ref11.Reset(sender.ActiveAgent, sender, sender.ActiveData);
		this.rst11 = false;
	}

	/// <summary>Handles the component 12 tick method</summary>
	/// <param name="sender">Calling behaviour</param>
	/// <returns>Component 12 tick result</returns>
	private BehaveResult Tick12(Tree sender)
	{
		this.rst12 = true;
		SetActiveComponent(12);
		// Action 9 (SendMessage) carries the string parameter "ChangeNameColor", which its forward
		// reads through ActiveStringParameter during the call. The reset call below uses the same
		// string.
		BehaveResult result = sender.TickAgent(9, this.init12, sender, "ChangeNameColor", 0.0F);
		sender.LastTickedAction = 9;
		// Unlike the decorators, this action raises its own init flag again as soon as it stops
		// Running. Any later tick then counts as a first tick even without a reset.
		this.init12 = (result != BehaveResult.Running);
		switch (result)
		{
			case BehaveResult.Success:
				Reset12(sender);
				return BehaveResult.Success;
			case BehaveResult.Failure:
				Reset12(sender);
				return BehaveResult.Failure;
			default:
				return BehaveResult.Running;
		}
	}

	/// <summary>Resets the state of component 12</summary>
	/// <param name="sender">Calling behaviour</param>
	private void Reset12(Tree sender)
	{
		if (this.rst12 == false)
		{
			return;
		};
		this.init12 = true;
		// The string parameter must match the tick call so the reset forward gets the same message
		// name.
		sender.ResetAgent(9, sender, "ChangeNameColor", 0.0F);
		this.rst12 = false;
	}

	/// <summary>Handles the component 13 tick method</summary>
	/// <param name="sender">Calling behaviour</param>
	/// <returns>Component 13 tick result</returns>
	private BehaveResult Tick13(Tree sender)
	{
		this.rst13 = true;
		SetActiveComponent(13);
		// Component 13 is the last step of the player branch and hands over to an external T28
		// tree.
		switch (this.ref13.Tick(sender.ActiveAgent, sender, sender.ActiveData))
		{
			case BehaveResult.Success:
				Reset13(sender);
				return BehaveResult.Success;
			case BehaveResult.Failure:
				Reset13(sender);
				return BehaveResult.Failure;
			default:
				return BehaveResult.Running;
		}
	}

	/// <summary>Resets the state of component 13</summary>
	/// <param name="sender">Calling behaviour</param>
	private void Reset13(Tree sender)
	{
		if (this.rst13 == false)
		{
			return;
		};
		this.ref13.Reset(sender.ActiveAgent, sender, sender.ActiveData);
		this.rst13 = false;
	}

	/// <summary>Handles the component 14 tick method</summary>
	/// <param name="sender">Calling behaviour</param>
	/// <returns>Component 14 tick result</returns>
	private BehaveResult Tick14(Tree sender)
	{
		this.rst14 = true;
		SetActiveComponent(14);
		// Decorator 22 (WhileTargetIsMob). When it fails, the mob branch counts as Success and
		// sequence 3 ends with Success.
		BehaveResult result = sender.TickAgent(22, this.init14, sender, String.Empty, 0.0F);
		sender.LastTickedDecorator = 22;
		switch (result)
		{
			case BehaveResult.Success:
				switch (Tick15(sender))
				{
					case BehaveResult.Success:
						Reset14(sender);
						return BehaveResult.Success;
					case BehaveResult.Failure:
						Reset14(sender);
						return BehaveResult.Failure;
					default:
						this.init14 = false;
						return BehaveResult.Running;
				}
			case BehaveResult.Failure:
				Reset14(sender);
				return BehaveResult.Success;
			default:
				switch (Tick15(sender))
				{
					case BehaveResult.Success:
					case BehaveResult.Failure:
						Reset15(sender);
						break;
				};
				this.init14 = false;
				return BehaveResult.Running;
		}
	}

	/// <summary>Resets the state of component 14</summary>
	/// <param name="sender">Calling behaviour</param>
	private void Reset14(Tree sender)
	{
		if (this.rst14 == false)
		{
			return;
		};
		this.init14 = true;
		sender.ResetAgent(22, sender, String.Empty, 0.0F);
		Reset15(sender);
		this.rst14 = false;
	}

	/// <summary>Handles the component 15 tick method</summary>
	/// <param name="sender">Calling behaviour</param>
	/// <returns>Component 15 tick result</returns>
	private BehaveResult Tick15(Tree sender)
	{
		this.rst15 = true;
		SetActiveComponent(15);
		// ref15 is a separate T28 instance from ref13. The mob branch and the player branch each
		// keep their own progress.
		switch (this.ref15.Tick(sender.ActiveAgent, sender, sender.ActiveData))
		{
			case BehaveResult.Success:
				Reset15(sender);
				return BehaveResult.Success;
			case BehaveResult.Failure:
				Reset15(sender);
				return BehaveResult.Failure;
			default:
				return BehaveResult.Running;
		}
	}

	/// <summary>Resets the state of component 15</summary>
	/// <param name="sender">Calling behaviour</param>
	private void Reset15(Tree sender)
	{
		if (this.rst15 == false)
		{
			return;
		};
		this.ref15.Reset(sender.ActiveAgent, sender, sender.ActiveData);
		this.rst15 = false;
	}

	/// <summary>Handles the component 16 tick method</summary>
	/// <param name="sender">Calling behaviour</param>
	/// <returns>Component 16 tick result</returns>
	private BehaveResult Tick16(Tree sender)
	{
		this.rst16 = true;
		SetActiveComponent(16);
		// Component 16 runs after the not-creative branch. It is a separate T34 instance from
		// ref9, with its own state.
		switch (this.ref16.Tick(sender.ActiveAgent, sender, sender.ActiveData))
		{
			case BehaveResult.Success:
				Reset16(sender);
				return BehaveResult.Success;
			case BehaveResult.Failure:
				Reset16(sender);
				return BehaveResult.Failure;
			default:
				return BehaveResult.Running;
		}
	}

	/// <summary>Resets the state of component 16</summary>
	/// <param name="sender">Calling behaviour</param>
	private void Reset16(Tree sender)
	{
		if (this.rst16 == false)
		{
			return;
		};
		this.ref16.Reset(sender.ActiveAgent, sender, sender.ActiveData);
		this.rst16 = false;
	}

	/// <summary>Handles the component 17 tick method</summary>
	/// <param name="sender">Calling behaviour</param>
	/// <returns>Component 17 tick result</returns>
	private BehaveResult Tick17(Tree sender)
	{
		this.rst17 = true;
		SetActiveComponent(17);
		// Component 17 runs only after the WhileAlive branch has ended with Success, which
		// includes the WhileAlive decorator failing. This is where the tree hands over to the
		// death handling.
		switch (this.ref17.Tick(sender.ActiveAgent, sender, sender.ActiveData))
		{
			case BehaveResult.Success:
				Reset17(sender);
				return BehaveResult.Success;
			case BehaveResult.Failure:
				Reset17(sender);
				return BehaveResult.Failure;
			default:
				return BehaveResult.Running;
		}
	}

	/// <summary>Resets the state of component 17</summary>
	/// <param name="sender">Calling behaviour</param>
	private void Reset17(Tree sender)
	{
		if (this.rst17 == false)
		{
			return;
		};
		this.ref17.Reset(sender.ActiveAgent, sender, sender.ActiveData);
		this.rst17 = false;
	}

	/// <summary>Handles the component 18 tick method</summary>
	/// <param name="sender">Calling behaviour</param>
	/// <returns>Component 18 tick result</returns>
	private BehaveResult Tick18(Tree sender)
	{
		this.rst18 = true;
		SetActiveComponent(18);
		// Decorator 16 (WhileAlive) guards everything in component 1. Its failure is turned into
		// Success so the root sequence moves on to component 17.
		BehaveResult result = sender.TickAgent(16, this.init18, sender, String.Empty, 0.0F);
		sender.LastTickedDecorator = 16;
		switch (result)
		{
			case BehaveResult.Success:
				switch (Tick1(sender))
				{
					case BehaveResult.Success:
						Reset18(sender);
						return BehaveResult.Success;
					case BehaveResult.Failure:
						Reset18(sender);
						return BehaveResult.Failure;
					default:
						this.init18 = false;
						return BehaveResult.Running;
				}
			case BehaveResult.Failure:
				Reset18(sender);
				return BehaveResult.Success;
			default:
				switch (Tick1(sender))
				{
					case BehaveResult.Success:
					case BehaveResult.Failure:
						Reset1(sender);
						break;
				};
				this.init18 = false;
				return BehaveResult.Running;
		}
	}

	/// <summary>Resets the state of component 18</summary>
	/// <param name="sender">Calling behaviour</param>
	private void Reset18(Tree sender)
	{
		if (this.rst18 == false)
		{
			return;
		};
		this.init18 = true;
		// The decorator's own reset forward runs before its subtree is reset.
		sender.ResetAgent(16, sender, String.Empty, 0.0F);
		Reset1(sender);
		this.rst18 = false;
	}

	#endregion

	#region Keeps

	/// <summary>Keeps the last ticked component</summary>
	private int activeComponent;
	/// <summary>ActiveID parameter to share data between forwards</summary>
	private int activeID;
	/// <summary>ActiveStringParameter paramter to share data between forwards</summary>
	private string activeStringParameter;
	/// <summary>Current context</summary>
	private BLBehaviourLibraryNPC.ContextType activeContext;
	/// <summary>Last ticked action to determine next</summary>
	private BLBehaviourLibraryNPC.ActionType lastTickedAction;
	/// <summary>Last ticked decorator to determine next</summary>
	private BLBehaviourLibraryNPC.DecoratorType lastTickedDecorator;
	/// <summary>Initial tick flags</summary>
	private bool init2, init4, init6, init8;
	/// <summary>BehaviourLibraryNPCT34 external tree </summary>
	private BTBehaviourLibraryNPCT34 ref9;
	private bool init10;
	/// <summary>BehaviourLibraryNPCT33 external tree </summary>
	private BTBehaviourLibraryNPCT33 ref11;
	private bool init12;
	/// <summary>BehaviourLibraryNPCT28 external tree </summary>
	private BTBehaviourLibraryNPCT28 ref13;
	private bool init14;
	/// <summary>BehaviourLibraryNPCT28 external tree </summary>
	private BTBehaviourLibraryNPCT28 ref15;
	/// <summary>BehaviourLibraryNPCT34 external tree </summary>
	private BTBehaviourLibraryNPCT34 ref16;
	/// <summary>BehaviourLibraryNPCT31 external tree </summary>
	private BTBehaviourLibraryNPCT31 ref17;
	private bool init18;

	#endregion

	#region tickstate

	/// <summary>Sequence index representation</summary>
	private int idx0;
	/// <summary>Determines if the first tick has occured</summary>
	private bool rst0;
	/// <summary>Sequence index representation</summary>
	private int idx1;
	/// <summary>Determines if the first tick has occured</summary>
	private bool rst1;
	/// <summary>Determines if the first tick has occured</summary>
	private bool rst2;
	/// <summary>Sequence index representation</summary>
	private int idx3;
	/// <summary>Determines if the first tick has occured</summary>
	private bool rst3;
	/// <summary>Determines if the first tick has occured</summary>
	private bool rst4;
	/// <summary>Sequence index representation</summary>
	private int idx5;
	/// <summary>Determines if the first tick has occured</summary>
	private bool rst5;
	/// <summary>Determines if the first tick has occured</summary>
	private bool rst6;
	/// <summary>Sequence index representation</summary>
	private int idx7;
	/// <summary>Determines if the first tick has occured</summary>
	private bool rst7;
	/// <summary>Determines if the first tick has occured</summary>
	private bool rst8;
	/// <summary>Determines if the first tick has occured</summary>
	private bool rst9;
	/// <summary>Determines if the first tick has occured</summary>
	private bool rst10;
	/// <summary>Determines if the first tick has occured</summary>
	private bool rst11;
	/// <summary>Determines if the first tick has occured</summary>
	private bool rst12;
	/// <summary>Determines if the first tick has occured</summary>
	private bool rst13;
	/// <summary>Determines if the first tick has occured</summary>
	private bool rst14;
	/// <summary>Determines if the first tick has occured</summary>
	private bool rst15;
	/// <summary>Determines if the first tick has occured</summary>
	private bool rst16;
	/// <summary>Determines if the first tick has occured</summary>
	private bool rst17;
	/// <summary>Determines if the first tick has occured</summary>
	private bool rst18;

	#endregion

	#endregion

	#region Constructors

	/// <summary>Initializes a default tree</summary>
	/// <param name="agent">Tree owner agent</param>
	internal BTBehaviourLibraryNPCT29(IAgent agent) : this(agent, true)
	{
	}

	/// <summary>Initializes and optionally updates forwards</summary>
	/// <param name="agent">Tree owner agent</param>
	/// <param name="reflectAgent">Reflect the agent</param>
	internal BTBehaviourLibraryNPCT29(IAgent agent, bool reflectAgent)
	{
		// -1 marks "no component yet"; SetActiveComponent overwrites it on the first tick.
		this.activeComponent = -1;
		// -1 means no forward is being run. TickAgent and ResetAgent set it for the length of one
		// forward call and then put it back to -1.
		this.activeID = -1;
		this.activeStringParameter = String.Empty;
		this.activeContext = BLBehaviourLibraryNPC.ContextType.Unknown;
		this.lastTickedAction = BLBehaviourLibraryNPC.ActionType.Unknown;
		this.lastTickedDecorator = BLBehaviourLibraryNPC.DecoratorType.Unknown;
		this.init2 = true;
		this.init4 = true;
		this.init6 = true;
		this.init8 = true;
		// Each reference slot gets its own subtree instance, even where two slots share a type
		// (ref9/ref16 and ref13/ref15). Each one keeps its own running state and is reset on its
		// own.
		this.ref9 = new BTBehaviourLibraryNPCT34();
		this.init10 = true;
		this.ref11 = new BTBehaviourLibraryNPCT33();
		this.init12 = true;
		this.ref13 = new BTBehaviourLibraryNPCT28();
		this.init14 = true;
		this.ref15 = new BTBehaviourLibraryNPCT28();
		this.ref16 = new BTBehaviourLibraryNPCT34();
		this.ref17 = new BTBehaviourLibraryNPCT31();
		this.init18 = true;
		// Core.Init runs before base.Init and before the forwards are reflected, so the runtime is
		// set up before the agent is bound.
		Behave.Runtime.Core.Init();
		base.Init(agent);
		// If requested, reflect the forwards from the agent
		if (reflectAgent == true)
		{
			// Reflect the forwards from the agent
			this.ReflectForwards(agent);
		}
	}

	#endregion

	#region Properties

	// <summary>Gets the enumerator for actions</summary> Type
	public override Type LibraryActions
	{
		get
		{
			return typeof(BLBehaviourLibraryNPC.ActionType);
		}
	}
	// <summary>Sets the active context</summary> Int
	public override int ActiveContext
	{
		set
		{
			this.activeContext = (BLBehaviourLibraryNPC.ContextType)value;
		}
	}
	// <summary>Gets the framework given tick frequency</summary> Float
	public override float Frequency
	{
		get
		{
			// Fixed tick frequency of 3.0 for this tree.
			return 3.0F;
		}
	}
	// <summary>Gets the active string parameter</summary> String
	public override string ActiveStringParameter
	{
		get
		{
			return this.activeStringParameter;
		}
	}
	// <summary>Gets the active float parameter</summary> Float
	public override float ActiveFloatParameter
	{
		get
		{
			return this.activeFloatParameter;
		}
	}
	// <summary>Gets the active agent</summary> IAgent
	public override IAgent ActiveAgent
	{
		get
		{
			return this.activeAgent;
		}
	}
	// <summary>Gets the active data</summary> Object
	public override object ActiveData
	{
		get
		{
			return this.activeData;
		}
	}

	/// <summary>Sets the last ticked action</summary>
	public override int LastTickedAction
	{
		set
		{
			this.lastTickedAction = ((BLBehaviourLibraryNPC.ActionType)value);
			// The action or decorator id is also stored as a plain int, so one field always holds
			// whichever was ticked most recently.
			this.lastTicked = (int)this.lastTickedAction;
		}
	}

	/// <summary>Sets the last ticked decorator</summary>
	public override int LastTickedDecorator
	{
		set
		{
			this.lastTickedDecorator = ((BLBehaviourLibraryNPC.DecoratorType)value);
			// Shares lastTicked with LastTickedAction. A decorator tick overwrites the record of
			// an earlier action tick.
			this.lastTicked = (int)this.lastTickedDecorator;
		}
	}

	/// <summary>Gets the name for this specific tree type</summary>
	public override string Name
	{
		get
		{
			return "NPC/SkeletonBehaviour";
		}
	}
	/// <summary>String representation</summary>
	public override string ToString()
	{
		return this.Name;
	}
	// <summary>Gets the activeComponent property</summary> Int
	public override int ActiveComponent
	{
		get
		{
			return this.activeComponent;
		}
	}
	// <summary>Gets the activeReferenceTree property</summary> Tree
	public override Tree ActiveReferenceTree
	{
		get
		{
			return this.activeReferenceTree;
		}
	}

	/// <summary>Returns null because this is a dynamic program tree</summary>
	public override byte[] AssetData
	{
		get
		{
			// This tree is built in code, so there is no serialized asset behind it.
			return null;
		}
	}

	/// <summary>Gets or sets the plugged property, no effect in programs!</summary>
	public override bool Plugged
	{
		get
		{
			// Always plugged; the setter drops the value.
			return true;
		}
		set
		{
		} // Do nothing!
	}

	#endregion

	#region Methods

	/// <summary>Sets the component being processed in the current tick</summary>
	/// <param name="id">Component unique id</param>
	private void SetActiveComponent(int id)
	{
		this.activeComponent = id;
		// Only components that wrap an external tree (9, 11, 13, 15, 16, 17) expose a reference
		// tree. Every other component clears it, so the reference tree is never stale once another
		// component has been entered.
		switch (id)
		{
			case 9:
				this.activeReferenceTree = this.ref9;
				break;
			case 11:
				this.activeReferenceTree = this.ref11;
				break;
			case 13:
				this.activeReferenceTree = this.ref13;
				break;
			case 15:
				this.activeReferenceTree = this.ref15;
				break;
			case 16:
				this.activeReferenceTree = this.ref16;
				break;
			case 17:
				this.activeReferenceTree = this.ref17;
				break;
			default:
				this.activeReferenceTree = null;
				break;
		}
	}

	/// <summary>Tree internal tick to make sure data is received and set up in time</summary>
	/// <param name="agent">Target agent</param>
	/// <param name="sender">Calling behaviour</param>
	/// <param name="data">Extra data for the tree</param>
	/// <returns>Current tick result</returns>
	public override BehaveResult Tick(IAgent agent, Tree sender, object data)
	{
		// While tickActive is set, Reset only records a request. Nodes can then call Reset during
		// a tick without clearing the state the tick is still walking through.
		this.tickActive = true;
		this.activeAgent = agent;
		this.activeData = data;
		// The tick time is recorded before any node runs.
		this.lastTickTime = Resources.Time;
		BehaveResult result = Tick0(sender);
		// The agent and data are held only for the duration of one tick. Outside Tick and Reset,
		// ActiveAgent and ActiveData are null.
		this.activeData = null;
		this.activeAgent = null;
		this.tickActive = false;
		// A reset asked for during the tick runs here, once, after tickActive is cleared. The
		// result already computed is still returned.
		if (this.resetRequest == true)
		{
			Reset(agent, sender, data);
		}
		return result;
	}

	/// <summary>Resets the tree state</summary>
	/// <param name="agent">Target agent</param>
	/// <param name="sender">Calling behaviour</param>
	/// <param name="data">Extra data for the tree</param>
	public override void Reset(IAgent agent, Tree sender, object data)
	{
		// If tick is active, delay reset
		if (this.tickActive == true)
		{
			// The reset is only flagged here; Tick carries it out when the current tick finishes.
			this.resetRequest = true;
			return;
		};
		this.resetRequest = false;
		this.activeAgent = agent;
		this.activeData = data;
		// Reset tree
		Reset0(sender);
		this.activeData = null;
		this.activeAgent = null;
		// Reset all local state
		this.lastTickedAction = BLBehaviourLibraryNPC.ActionType.Unknown;
		this.lastTickedDecorator = BLBehaviourLibraryNPC.DecoratorType.Unknown;
		this.activeContext = BLBehaviourLibraryNPC.ContextType.Unknown;
	}

	/// <summary>Handles ticks for the agent</summary>
	/// <param name="id">Forward ID</param>
	/// <param name="init">If this is the first Tick</param>
	/// <param name="sender">Calling behaviour</param>
	/// <param name="stringParameter">String parameter for forwards</param>
	/// <param name="floatParameter">Float parameter for forwards</param>
	/// <returns>Tick's result</returns>
	public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter)
	{
		// Success is only a starting value. Every known id overwrites it, and an unknown id sets
		// Failure.
		BehaveResult result = BehaveResult.Success;
		this.activeID = id;
		// The init flag and both parameters are stored on the tree so forwards can read them
		// through the tree during the call.
		this.init = init;
		this.activeStringParameter = stringParameter;
		this.activeFloatParameter = floatParameter;
		switch (id)
		{
			case 11:
				// Check initial forward
				if ((init == true) && (this.AIFStop != null) && (this.AIFStop(sender) == BehaveResult.Failure))
				{
					result = BehaveResult.Failure;
				}
				else
				{
					// Do action logic
					if (this.ATFStop != null)
					{
						result = this.ATFStop(sender);
					}
					else
					{
						// With no tick forward set, the call goes to the agent's own Tick. This
						// uses sender.ActiveAgent, which is only set while a tick is running.
						result = sender.ActiveAgent.Tick(sender);
					}
				}
				break;
			case 10:
				// Check initial forward
				if ((init == true) && (this.AIFStartAnimation != null) && (this.AIFStartAnimation(sender) == BehaveResult.Failure))
				{
					result = BehaveResult.Failure;
				}
				else
				{
					// Do action logic
					if (this.ATFStartAnimation != null)
					{
						result = this.ATFStartAnimation(sender);
					}
					else
					{
						result = sender.ActiveAgent.Tick(sender);
					}
				}
				break;
			case 12:
				// Check initial forward
				if ((init == true) && (this.AIFWait != null) && (this.AIFWait(sender) == BehaveResult.Failure))
				{
					result = BehaveResult.Failure;
				}
				else
				{
					// Do action logic
					if (this.ATFWait != null)
					{
						result = this.ATFWait(sender);
					}
					else
					{
						result = sender.ActiveAgent.Tick(sender);
					}
				}
				break;
			case 13:
				// Check initial forward
				if ((init == true) && (this.AIFWalkRandomDir != null) && (this.AIFWalkRandomDir(sender) == BehaveResult.Failure))
				{
					result = BehaveResult.Failure;
				}
				else
				{
					// Do action logic
					if (this.ATFWalkRandomDir != null)
					{
						result = this.ATFWalkRandomDir(sender);
					}
					else
					{
						result = sender.ActiveAgent.Tick(sender);
					}
				}
				break;
			case 6:
				// Check initial forward
				if ((init == true) && (this.AIFLookAtTarget != null) && (this.AIFLookAtTarget(sender) == BehaveResult.Failure))
				{
					result = BehaveResult.Failure;
				}
				else
				{
					// Do action logic
					if (this.ATFLookAtTarget != null)
					{
						result = this.ATFLookAtTarget(sender);
					}
					else
					{
						result = sender.ActiveAgent.Tick(sender);
					}
				}
				break;
			case 4:
				// Check initial forward
				if ((init == true) && (this.AIFDieEffect != null) && (this.AIFDieEffect(sender) == BehaveResult.Failure))
				{
					result = BehaveResult.Failure;
				}
				else
				{
					// Do action logic
					if (this.ATFDieEffect != null)
					{
						result = this.ATFDieEffect(sender);
					}
					else
					{
						result = sender.ActiveAgent.Tick(sender);
					}
				}
				break;
			case 7:
				// Check initial forward
				if ((init == true) && (this.AIFNotifyDeath != null) && (this.AIFNotifyDeath(sender) == BehaveResult.Failure))
				{
					result = BehaveResult.Failure;
				}
				else
				{
					// Do action logic
					if (this.ATFNotifyDeath != null)
					{
						result = this.ATFNotifyDeath(sender);
					}
					else
					{
						result = sender.ActiveAgent.Tick(sender);
					}
				}
				break;
			case 1:
				// Check initial forward
				if ((init == true) && (this.AIFAdjustExperience != null) && (this.AIFAdjustExperience(sender) == BehaveResult.Failure))
				{
					result = BehaveResult.Failure;
				}
				else
				{
					// Do action logic
					if (this.ATFAdjustExperience != null)
					{
						result = this.ATFAdjustExperience(sender);
					}
					else
					{
						result = sender.ActiveAgent.Tick(sender);
					}
				}
				break;
			case 3:
				// Check initial forward
				if ((init == true) && (this.AIFDestroy != null) && (this.AIFDestroy(sender) == BehaveResult.Failure))
				{
					result = BehaveResult.Failure;
				}
				else
				{
					// Do action logic
					if (this.ATFDestroy != null)
					{
						result = this.ATFDestroy(sender);
					}
					else
					{
						result = sender.ActiveAgent.Tick(sender);
					}
				}
				break;
			case 8:
				// Check initial forward
				if ((init == true) && (this.AIFSeekTarget != null) && (this.AIFSeekTarget(sender) == BehaveResult.Failure))
				{
					result = BehaveResult.Failure;
				}
				else
				{
					// Do action logic
					if (this.ATFSeekTarget != null)
					{
						result = this.ATFSeekTarget(sender);
					}
					else
					{
						result = sender.ActiveAgent.Tick(sender);
					}
				}
				break;
			case 2:
				// Check initial forward
				if ((init == true) && (this.AIFAttack != null) && (this.AIFAttack(sender) == BehaveResult.Failure))
				{
					result = BehaveResult.Failure;
				}
				else
				{
					// Do action logic
					if (this.ATFAttack != null)
					{
						result = this.ATFAttack(sender);
					}
					else
					{
						result = sender.ActiveAgent.Tick(sender);
					}
				}
				break;
			case 5:
				// Check initial forward
				if ((init == true) && (this.AIFEvadeTarget != null) && (this.AIFEvadeTarget(sender) == BehaveResult.Failure))
				{
					result = BehaveResult.Failure;
				}
				else
				{
					// Do action logic
					if (this.ATFEvadeTarget != null)
					{
						result = this.ATFEvadeTarget(sender);
					}
					else
					{
						result = sender.ActiveAgent.Tick(sender);
					}
				}
				break;
			case 9:
				// Check initial forward
				if ((init == true) && (this.AIFSendMessage != null) && (this.AIFSendMessage(sender) == BehaveResult.Failure))
				{
					result = BehaveResult.Failure;
				}
				else
				{
					// Do action logic
					if (this.ATFSendMessage != null)
					{
						result = this.ATFSendMessage(sender);
					}
					else
					{
						result = sender.ActiveAgent.Tick(sender);
					}
				}
				break;
			case 15:
				// Check initial forward
				if ((init == true) && (this.DIFDuration != null) && (this.DIFDuration(sender) == BehaveResult.Failure))
				{
					result = BehaveResult.Failure;
				}
				else
				{
					// Do action logic
					if (this.DTFDuration != null)
					{
						result = this.DTFDuration(sender);
					}
					else
					{
						result = sender.ActiveAgent.Tick(sender);
					}
				}
				break;
			case 24:
				// Check initial forward
				if ((init == true) && (this.DIFWhileTargetNotInRange != null) && (this.DIFWhileTargetNotInRange(sender) == BehaveResult.Failure))
				{
					result = BehaveResult.Failure;
				}
				else
				{
					// Do action logic
					if (this.DTFWhileTargetNotInRange != null)
					{
						result = this.DTFWhileTargetNotInRange(sender);
					}
					else
					{
						result = sender.ActiveAgent.Tick(sender);
					}
				}
				break;
			case 21:
				// Check initial forward
				if ((init == true) && (this.DIFWhileTargetInRange != null) && (this.DIFWhileTargetInRange(sender) == BehaveResult.Failure))
				{
					result = BehaveResult.Failure;
				}
				else
				{
					// Do action logic
					if (this.DTFWhileTargetInRange != null)
					{
						result = this.DTFWhileTargetInRange(sender);
					}
					else
					{
						result = sender.ActiveAgent.Tick(sender);
					}
				}
				break;
			case 17:
				// Check initial forward
				if ((init == true) && (this.DIFWhileHealth != null) && (this.DIFWhileHealth(sender) == BehaveResult.Failure))
				{
					result = BehaveResult.Failure;
				}
				else
				{
					// Do action logic
					if (this.DTFWhileHealth != null)
					{
						result = this.DTFWhileHealth(sender);
					}
					else
					{
						result = sender.ActiveAgent.Tick(sender);
					}
				}
				break;
			case 20:
				// Check initial forward
				if ((init == true) && (this.DIFWhileNotHealth != null) && (this.DIFWhileNotHealth(sender) == BehaveResult.Failure))
				{
					result = BehaveResult.Failure;
				}
				else
				{
					// Do action logic
					if (this.DTFWhileNotHealth != null)
					{
						result = this.DTFWhileNotHealth(sender);
					}
					else
					{
						result = sender.ActiveAgent.Tick(sender);
					}
				}
				break;
			case 19:
				// Check initial forward
				if ((init == true) && (this.DIFWhileNotCreative != null) && (this.DIFWhileNotCreative(sender) == BehaveResult.Failure))
				{
					result = BehaveResult.Failure;
				}
				else
				{
					// Do action logic
					if (this.DTFWhileNotCreative != null)
					{
						result = this.DTFWhileNotCreative(sender);
					}
					else
					{
						result = sender.ActiveAgent.Tick(sender);
					}
				}
				break;
			case 23:
				// Check initial forward
				if ((init == true) && (this.DIFWhileTargetIsPlayer != null) && (this.DIFWhileTargetIsPlayer(sender) == BehaveResult.Failure))
				{
					result = BehaveResult.Failure;
				}
				else
				{
					// Do action logic
					if (this.DTFWhileTargetIsPlayer != null)
					{
						result = this.DTFWhileTargetIsPlayer(sender);
					}
					else
					{
						result = sender.ActiveAgent.Tick(sender);
					}
				}
				break;
			case 18:
				// Check initial forward
				if ((init == true) && (this.DIFWhileNotAngry != null) && (this.DIFWhileNotAngry(sender) == BehaveResult.Failure))
				{
					result = BehaveResult.Failure;
				}
				else
				{
					// Do action logic
					if (this.DTFWhileNotAngry != null)
					{
						result = this.DTFWhileNotAngry(sender);
					}
					else
					{
						result = sender.ActiveAgent.Tick(sender);
					}
				}
				break;
			case 22:
				// Check initial forward
				if ((init == true) && (this.DIFWhileTargetIsMob != null) && (this.DIFWhileTargetIsMob(sender) == BehaveResult.Failure))
				{
					result = BehaveResult.Failure;
				}
				else
				{
					// Do action logic
					if (this.DTFWhileTargetIsMob != null)
					{
						result = this.DTFWhileTargetIsMob(sender);
					}
					else
					{
						result = sender.ActiveAgent.Tick(sender);
					}
				}
				break;
			case 16:
				// Check initial forward
				if ((init == true) && (this.DIFWhileAlive != null) && (this.DIFWhileAlive(sender) == BehaveResult.Failure))
				{
					result = BehaveResult.Failure;
				}
				else
				{
					// Do action logic
					if (this.DTFWhileAlive != null)
					{
						result = this.DTFWhileAlive(sender);
					}
					else
					{
						result = sender.ActiveAgent.Tick(sender);
					}
				}
				break;
			default:
				// An id not handled by this tree is logged and treated as Failure, which makes the
				// node above it fail as well.
				Resources.LogError("Tree evaluation error: Invalid ID: " + id);
				result = BehaveResult.Failure;
				break;
		}
		// The shared parameters are cleared after every forward call, so a later forward never
		// sees values meant for another node.
		this.activeID = -1;
		this.activeStringParameter = String.Empty;
		this.activeFloatParameter = 0.0F;
		return result;
	}

	/// <summary>Resets the agent for next tick</summary>
	/// <param name="id">Forward ID</param>
	/// <param name="sender">Calling behaviour</param>
	/// <param name="stringParameter">String parameter for forwards</param>
	/// <param name="floatParameter">Float parameter for forwards</param>
	public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter)
	{
		this.activeID = id;
		this.activeStringParameter = stringParameter;
		this.activeFloatParameter = floatParameter;
		switch (id)
		{
			case 11:
				// These Forwards need sender information to tick condition
				if (this.ARFStop != null)
				{
					// When a reset forward is set, only activeID is cleared before returning. The
					// string and float parameters are left as they are until the next call sets
					// them.
					this.ARFStop(sender);
					this.activeID = -1;
					return;
				};
				break;
			case 10:
				// These Forwards need sender information to tick condition
				if (this.ARFStartAnimation != null)
				{
					this.ARFStartAnimation(sender);
					this.activeID = -1;
					return;
				};
				break;
			case 12:
				// These Forwards need sender information to tick condition
				if (this.ARFWait != null)
				{
					this.ARFWait(sender);
					this.activeID = -1;
					return;
				};
				break;
			case 13:
				// These Forwards need sender information to tick condition
				if (this.ARFWalkRandomDir != null)
				{
					this.ARFWalkRandomDir(sender);
					this.activeID = -1;
					return;
				};
				break;
			case 6:
				// These Forwards need sender information to tick condition
				if (this.ARFLookAtTarget != null)
				{
					this.ARFLookAtTarget(sender);
					this.activeID = -1;
					return;
				};
				break;
			case 4:
				// These Forwards need sender information to tick condition
				if (this.ARFDieEffect != null)
				{
					this.ARFDieEffect(sender);
					this.activeID = -1;
					return;
				};
				break;
			case 7:
				// These Forwards need sender information to tick condition
				if (this.ARFNotifyDeath != null)
				{
					this.ARFNotifyDeath(sender);
					this.activeID = -1;
					return;
				};
				break;
			case 1:
				// These Forwards need sender information to tick condition
				if (this.ARFAdjustExperience != null)
				{
					this.ARFAdjustExperience(sender);
					this.activeID = -1;
					return;
				};
				break;
			case 3:
				// These Forwards need sender information to tick condition
				if (this.ARFDestroy != null)
				{
					this.ARFDestroy(sender);
					this.activeID = -1;
					return;
				};
				break;
			case 8:
				// These Forwards need sender information to tick condition
				if (this.ARFSeekTarget != null)
				{
					this.ARFSeekTarget(sender);
					this.activeID = -1;
					return;
				};
				break;
			case 2:
				// These Forwards need sender information to tick condition
				if (this.ARFAttack != null)
				{
					this.ARFAttack(sender);
					this.activeID = -1;
					return;
				};
				break;
			case 5:
				// These Forwards need sender information to tick condition
				if (this.ARFEvadeTarget != null)
				{
					this.ARFEvadeTarget(sender);
					this.activeID = -1;
					return;
				};
				break;
			case 9:
				// These Forwards need sender information to tick condition
				if (this.ARFSendMessage != null)
				{
					this.ARFSendMessage(sender);
					this.activeID = -1;
					return;
				};
				break;
			case 15:
				// These Forwards need sender information to tick condition
				if (this.DRFDuration != null)
				{
					this.DRFDuration(sender);
					this.activeID = -1;
					return;
				};
				break;
			case 24:
				// These Forwards need sender information to tick condition
				if (this.DRFWhileTargetNotInRange != null)
				{
					this.DRFWhileTargetNotInRange(sender);
					this.activeID = -1;
					return;
				};
				break;
			case 21:
				// These Forwards need sender information to tick condition
				if (this.DRFWhileTargetInRange != null)
				{
					this.DRFWhileTargetInRange(sender);
					this.activeID = -1;
					return;
				};
				break;
			case 17:
				// These Forwards need sender information to tick condition
				if (this.DRFWhileHealth != null)
				{
					this.DRFWhileHealth(sender);
					this.activeID = -1;
					return;
				};
				break;
			case 20:
				// These Forwards need sender information to tick condition
				if (this.DRFWhileNotHealth != null)
				{
					this.DRFWhileNotHealth(sender);
					this.activeID = -1;
					return;
				};
				break;
			case 19:
				// These Forwards need sender information to tick condition
				if (this.DRFWhileNotCreative != null)
				{
					this.DRFWhileNotCreative(sender);
					this.activeID = -1;
					return;
				};
				break;
			case 23:
				// These Forwards need sender information to tick condition
				if (this.DRFWhileTargetIsPlayer != null)
				{
					this.DRFWhileTargetIsPlayer(sender);
					this.activeID = -1;
					return;
				};
				break;
			case 18:
				// These Forwards need sender information to tick condition
				if (this.DRFWhileNotAngry != null)
				{
					this.DRFWhileNotAngry(sender);
					this.activeID = -1;
					return;
				};
				break;
			case 22:
				// These Forwards need sender information to tick condition
				if (this.DRFWhileTargetIsMob != null)
				{
					this.DRFWhileTargetIsMob(sender);
					this.activeID = -1;
					return;
				};
				break;
			case 16:
				// These Forwards need sender information to tick condition
				if (this.DRFWhileAlive != null)
				{
					this.DRFWhileAlive(sender);
					this.activeID = -1;
					return;
				};
				break;
		}
		// Otherwise just reset the sender itself
		sender.ActiveAgent.Reset(sender);
		this.activeID = -1;
		this.activeStringParameter = String.Empty;
		this.activeFloatParameter = 0.0F;
	}

	/// <summary>Sets a specific initial forward</summary>
	/// <param name="id">Leaf or decorator ID</param>
	/// <param name="init">An initial forward for the specified type</param>
	/// <returns>Process status</returns>
	public override bool SetInitForward(int id, TickForward init)
	{
		// The ids here match the ids used in TickAgent and ResetAgent. Any id not listed returns
		// false and stores nothing.
		switch (id)
		{
			case 11:
				this.AIFStop = init;
				break;
			case 10:
				this.AIFStartAnimation = init;
				break;
			case 12:
				this.AIFWait = init;
				break;
			case 13:
				this.AIFWalkRandomDir = init;
				break;
			case 6:
				this.AIFLookAtTarget = init;
				break;
			case 4:
				this.AIFDieEffect = init;
				break;
			case 7:
				this.AIFNotifyDeath = init;
				break;
			case 1:
				this.AIFAdjustExperience = init;
				break;
			case 3:
				this.AIFDestroy = init;
				break;
			case 8:
				this.AIFSeekTarget = init;
				break;
			case 2:
				this.AIFAttack = init;
				break;
			case 5:
				this.AIFEvadeTarget = init;
				break;
			case 9:
				this.AIFSendMessage = init;
				break;
			case 15:
				this.DIFDuration = init;
				break;
			case 24:
				this.DIFWhileTargetNotInRange = init;
				break;
			case 21:
				this.DIFWhileTargetInRange = init;
				break;
			case 17:
				this.DIFWhileHealth = init;
				break;
			case 20:
				this.DIFWhileNotHealth = init;
				break;
			case 19:
				this.DIFWhileNotCreative = init;
				break;
			case 23:
				this.DIFWhileTargetIsPlayer = init;
				break;
			case 18:
				this.DIFWhileNotAngry = init;
				break;
			case 22:
				this.DIFWhileTargetIsMob = init;
				break;
			case 16:
				this.DIFWhileAlive = init;
				break;
			default:
				return false;
		};
		return true;
	}

	/// <summary>Sets a specific tick forward</summary>
	/// <param name="id">Leaf or decorator ID</param>
	/// <param name="tick">An tick forward for the specified type</param>
	/// <returns>Process status</returns>
	public override bool SetTickForward(int id, TickForward tick)
	{
		// A null forward clears the slot, and TickAgent then falls back to the agent's Tick for
		// that id.
		switch (id)
		{
			case 11:
				this.ATFStop = tick;
				break;
			case 10:
				this.ATFStartAnimation = tick;
				break;
			case 12:
				this.ATFWait = tick;
				break;
			case 13:
				this.ATFWalkRandomDir = tick;
				break;
			case 6:
				this.ATFLookAtTarget = tick;
				break;
			case 4:
				this.ATFDieEffect = tick;
				break;
			case 7:
				this.ATFNotifyDeath = tick;
				break;
			case 1:
				this.ATFAdjustExperience = tick;
				break;
			case 3:
				this.ATFDestroy = tick;
				break;
			case 8:
				this.ATFSeekTarget = tick;
				break;
			case 2:
				this.ATFAttack = tick;
				break;
			case 5:
				this.ATFEvadeTarget = tick;
				break;
			case 9:
				this.ATFSendMessage = tick;
				break;
			case 15:
				this.DTFDuration = tick;
				break;
			case 24:
				this.DTFWhileTargetNotInRange = tick;
				break;
			case 21:
				this.DTFWhileTargetInRange = tick;
				break;
			case 17:
				this.DTFWhileHealth = tick;
				break;
			case 20:
				this.DTFWhileNotHealth = tick;
				break;
			case 19:
				this.DTFWhileNotCreative = tick;
				break;
			case 23:
				this.DTFWhileTargetIsPlayer = tick;
				break;
			case 18:
				this.DTFWhileNotAngry = tick;
				break;
			case 22:
				this.DTFWhileTargetIsMob = tick;
				break;
			case 16:
				this.DTFWhileAlive = tick;
				break;
			default:
				return false;
		};
		return true;
	}

	/// <summary>Sets a specific reset forward</summary>
	/// <param name="id">Leaf or decorator ID</param>
	/// <param name="reset">An reset forward for the specified type</param>
	/// <returns>Process status</returns>
	public override bool SetResetForward(int id, ResetForward reset)
	{
		// A null forward clears the slot, and ResetAgent then falls back to the agent's Reset for
		// that id.
		switch (id)
		{
			case 11:
				this.ARFStop = reset;
				break;
			case 10:
				this.ARFStartAnimation = reset;
				break;
			case 12:
				this.ARFWait = reset;
				break;
			case 13:
				this.ARFWalkRandomDir = reset;
				break;
			case 6:
				this.ARFLookAtTarget = reset;
				break;
			case 4:
				this.ARFDieEffect = reset;
				break;
			case 7:
				this.ARFNotifyDeath = reset;
				break;
			case 1:
				this.ARFAdjustExperience = reset;
				break;
			case 3:
				this.ARFDestroy = reset;
				break;
			case 8:
				this.ARFSeekTarget = reset;
				break;
			case 2:
				this.ARFAttack = reset;
				break;
			case 5:
				this.ARFEvadeTarget = reset;
				break;
			case 9:
				this.ARFSendMessage = reset;
				break;
			case 15:
				this.DRFDuration = reset;
				break;
			case 24:
				this.DRFWhileTargetNotInRange = reset;
				break;
			case 21:
				this.DRFWhileTargetInRange = reset;
				break;
			case 17:
				this.DRFWhileHealth = reset;
				break;
			case 20:
				this.DRFWhileNotHealth = reset;
				break;
			case 19:
				this.DRFWhileNotCreative = reset;
				break;
			case 23:
				this.DRFWhileTargetIsPlayer = reset;
				break;
			case 18:
				this.DRFWhileNotAngry = reset;
				break;
			case 22:
				this.DRFWhileTargetIsMob = reset;
				break;
			case 16:
				this.DRFWhileAlive = reset;
				break;
			default:
				return false;
		};
		return true;
	}

	/// <summary>Reflects the forwards from an external agent</summary>
	/// <param name="target">Target agent</param>
	public override void ReflectForwards(object target)
	{
		// A null target leaves every forward as it is. The tree then calls the agent's Tick and
		// Reset for every node.
		if (target != null)
		{
			// Each id is bound to the agent member with the given name. The names must match the
			// id mapping used in TickAgent, or a node ends up calling the wrong forward.
			base.ReflectForwards(target, 11, "StopAction");
			base.ReflectForwards(target, 10, "StartAnimationAction");
			base.ReflectForwards(target, 12, "WaitAction");
			base.ReflectForwards(target, 13, "WalkRandomDirAction");
			base.ReflectForwards(target, 6, "LookAtTargetAction");
			base.ReflectForwards(target, 4, "DieEffectAction");
			base.ReflectForwards(target, 7, "NotifyDeathAction");
			base.ReflectForwards(target, 1, "AdjustExperienceAction");
			base.ReflectForwards(target, 3, "DestroyAction");
			base.ReflectForwards(target, 8, "SeekTargetAction");
			base.ReflectForwards(target, 2, "AttackAction");
			base.ReflectForwards(target, 5, "EvadeTargetAction");
			base.ReflectForwards(target, 9, "SendMessageAction");
			base.ReflectForwards(target, 15, "DurationDecorator");
			base.ReflectForwards(target, 24, "WhileTargetNotInRangeDecorator");
			base.ReflectForwards(target, 21, "WhileTargetInRangeDecorator");
			base.ReflectForwards(target, 17, "WhileHealthDecorator");
			base.ReflectForwards(target, 20, "WhileNotHealthDecorator");
			base.ReflectForwards(target, 19, "WhileNotCreativeDecorator");
			base.ReflectForwards(target, 23, "WhileTargetIsPlayerDecorator");
			base.ReflectForwards(target, 18, "WhileNotAngryDecorator");
			base.ReflectForwards(target, 22, "WhileTargetIsMobDecorator");
			base.ReflectForwards(target, 16, "WhileAliveDecorator");
		}
	}

	#endregion
}
