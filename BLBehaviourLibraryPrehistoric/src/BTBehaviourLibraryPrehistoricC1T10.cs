/*
 * Runs one fixed behaviour tree for an agent. Tick enters the root sequence Tick0, and its
 * numbered TickN/ResetN nodes call TickAgent and ResetAgent on the sender with an action or
 * decorator ID plus a string and a float parameter. TickAgent and ResetAgent send each ID to a
 * delegate stored through the SetInitForward, SetTickForward and SetResetForward overloads, which
 * ReflectForwards fills from public members of the agent, and fall back to agent.Tick or
 * agent.Reset when no delegate is stored. Each node keeps its progress in fields between calls, so
 * a node that returned Running carries on there at the next tick. Paired rst flags let each ResetN
 * act only if its TickN ran since the last reset.
 */
using System;
using Behave.Runtime;
using ActionType = BLBehaviourLibraryPrehistoric.ActionType;
using DecoratorType = BLBehaviourLibraryPrehistoric.DecoratorType;
using ContextType = BLBehaviourLibraryPrehistoric.ContextType;
using PriorityType = BLBehaviourLibraryPrehistoric.PriorityType;

/// <summary>
/// Node numbers in the TickN/ResetN names are positions in this tree, not action IDs: node 2 ticks
/// action ID 1 and node 16 ticks action ID 14, for example. Each node's ID and parameters are fixed
/// in its code, so the tree's shape cannot change at run time.
/// </summary>
public class BTBehaviourLibraryPrehistoricC1T10 : Tree {
	private int activeComponent = -1;
	/// <summary>
	/// Holds the ID that TickAgent or ResetAgent is dispatching while that call runs, and -1
	/// outside it. Every return path in both methods sets it back to -1, including the early
	/// Failure return after an init forward.
	/// </summary>
	private int activeID = -1;
	/// <summary>
	/// Written from Resources.Time at the start of each Tick call, before any node runs.
	/// </summary>
	private float lastTickTime;
	/// <summary>
	/// Shared by the LastTickedAction and LastTickedDecorator setters, so it holds whichever of the
	/// two was assigned last, as a plain int.
	/// </summary>
	private int lastTicked;
	/// <summary>
	/// Starts as ActionType.Unknown and goes back to it in Reset; in between it holds the ID last
	/// written through LastTickedAction.
	/// </summary>
	private ActionType lastTickedAction = ActionType.Unknown;
	private DecoratorType lastTickedDecorator = DecoratorType.Unknown;
	/// <summary>
	/// Copied from the sender at each Tick and set to ContextType.Unknown by Reset.
	/// </summary>
	private ContextType activeContext;
	/// <summary>
	/// Belongs to the priority node Tick12. True means the next Tick12 call must ask the agent for
	/// a branch again; Tick12 sets it false while its chosen branch returns Running, and Reset12
	/// sets it back to true.
	/// </summary>
	private bool init12 = true;
	/* Functions */
	internal BTBehaviourLibraryPrehistoricC1T10(IAgent agent, bool reflectAgent) {
		// The runtime core is set up first, then the base Tree binds the agent, and only after
		// that are forwards found by reflection, so the delegates are built for an instance
		// already tied to its agent.
		Core.Init();
		base.Init(agent);
		// With reflectAgent false no forward is stored, so each ID ends in agent.Tick and
		// agent.Reset until a Set…Forward method is called.
		if(reflectAgent) { this.ReflectForwards(agent); }
	}
	/// <summary>
	/// Same as the two-argument constructor with reflection turned on.
	/// </summary>
	internal BTBehaviourLibraryPrehistoricC1T10(IAgent agent) : this(agent, true) { }
	/// <summary>
	/// Sets up only the core: no agent is bound and no forwards are stored by this constructor.
	/// </summary>
	internal BTBehaviourLibraryPrehistoricC1T10() { Core.Init(); }
	/// <summary>
	/// Gives the context taken at the last Tick as an int; after Reset it is ContextType.Unknown
	/// until the next Tick.
	/// </summary>
	public override int ActiveContext {
		get { return (int)this.activeContext; }
	}
	/// <summary>
	/// Fixed value of 3 reported to the Tree base; nothing in this class reads it.
	/// </summary>
	public override float Frequency {
		get { return 3; }
	}
	/// <summary>
	/// Write-only. Each leaf node assigns its action ID through this setter on the sender right
	/// after its TickAgent call, and the value is kept both as ActionType and as the int in
	/// lastTicked.
	/// </summary>
	public override int LastTickedAction {
		set {
			this.lastTickedAction = (ActionType)value;
			this.lastTicked = (int)this.lastTickedAction;
		}
	}
	/// <summary>
	/// Write-only. Decorator nodes 11, 13, 14 and 15 assign their decorator ID here after each
	/// TickAgent call, and it overwrites lastTicked just as LastTickedAction does.
	/// </summary>
	public override int LastTickedDecorator {
		set {
			this.lastTickedDecorator = (DecoratorType)value;
			this.lastTicked = (int)this.lastTickedDecorator;
		}
	}
	/// <summary>
	/// Fixed name of this tree, also used by ToString.
	/// </summary>
	public override string Name {
		get { return "FLYING.DragonChase"; }
	}
	public override string ToString() {
		return this.Name;
	}
	private bool m_Init;
	/// <summary>
	/// Gives the init flag of the latest TickAgent call, so a forward can tell the first tick of
	/// its node from a resumed one. The value stays after TickAgent returns, until the next call
	/// replaces it.
	/// </summary>
	public override bool TickInit {
		get { return this.m_Init; }
	}
	/// <summary>
	/// This tree has no asset data and always returns null.
	/// </summary>
	public override object AssetData {
		get { return null; }
	}
	/// <summary>
	/// Called once per tick. The context is copied before Tick0 runs so forwards can read
	/// ActiveContext during the tick. When the tree is its own sender, this reads its own field, so
	/// the context does not change.
	/// </summary>
	public override BehaveResult Tick(IAgent agent, Tree sender, object data) {
		this.activeContext = (ContextType)sender.ActiveContext;
		this.lastTickTime = Resources.Time;
		BehaveResult result = this.Tick0(agent, sender, data);
		// The tree resets itself after finishing only when it is its own sender; if an outer tree
		// drives it, that tree decides when to reset it. Tick0 has already reset its subtree on
		// Success or Failure, so the Reset0 call inside Reset then does nothing, and only the
		// last-ticked fields and the context are cleared.
		if(result != BehaveResult.Running && sender == this) { this.Reset(agent, sender, data); }
		return result;
	}
	/// <summary>
	/// Clears the bookkeeping fields and then resets the root. Reset0 acts only if Tick0 ran since
	/// its last reset, so a second Reset in a row only clears the three fields again.
	/// </summary>
	public override void Reset(IAgent agent, Tree sender, object data) {
		this.lastTickedAction = ActionType.Unknown;
		this.lastTickedDecorator = DecoratorType.Unknown;
		this.activeContext = ContextType.Unknown;
		this.Reset0(agent, sender, data);
	}
	/// <summary>
	/// Each ID has one group of slots below: two init slots (TickForward, TickForwardShort), three
	/// tick slots (TickForward, TickForwardShort, TickForwardProperty) and three reset slots
	/// (ResetForward, ResetForwardShort, ResetForwardProperty). The slots are private and only the
	/// Set…Forward methods write them; each non-null write clears the sibling slots of the same
	/// kind, so at most one init, one tick and one reset delegate is set per ID.
	/// </summary>
	private TickForward AIFStartAnimation;
	private TickForwardShort AIFSStartAnimation;
	private TickForward ATFStartAnimation;
	private TickForwardShort ATFSStartAnimation;
	private TickForwardProperty ATFPStartAnimation;
	private ResetForward ARFStartAnimation;
	private ResetForwardShort ARFSStartAnimation;
	private ResetForwardProperty ARFPStartAnimation;
	/// <summary>
	/// Slots for ID 3, used only by node 5 with an empty string and float 0.
	/// </summary>
	private TickForward AIFStop;
	private TickForwardShort AIFSStop;
	private TickForward ATFStop;
	private TickForwardShort ATFSStop;
	private TickForwardProperty ATFPStop;
	private ResetForward ARFStop;
	private ResetForwardShort ARFSStop;
	private ResetForwardProperty ARFPStop;
	/// <summary>
	/// Slots for ID 4, used by node 7 with float 1 and by node 20 with float 0.1.
	/// </summary>
	private TickForward AIFWait;
	private TickForwardShort AIFSWait;
	private TickForward ATFWait;
	private TickForwardShort ATFSWait;
	private TickForwardProperty ATFPWait;
	private ResetForward ARFWait;
	private ResetForwardShort ARFSWait;
	private ResetForwardProperty ARFPWait;
	/// <summary>
	/// Slots for ID 6, used only by node 3 with an empty string and float 12.
	/// </summary>
	private TickForward AIFSeekPlayer;
	private TickForwardShort AIFSSeekPlayer;
	private TickForward ATFSeekPlayer;
	private TickForwardShort ATFSSeekPlayer;
	private TickForwardProperty ATFPSeekPlayer;
	private ResetForward ARFSeekPlayer;
	private ResetForwardShort ARFSSeekPlayer;
	private ResetForwardProperty ARFPSeekPlayer;
	/// <summary>
	/// Slots for ID 7, used only by node 6 with an empty string and float 0.
	/// </summary>
	private TickForward AIFAttack;
	private TickForwardShort AIFSAttack;
	private TickForward ATFAttack;
	private TickForwardShort ATFSAttack;
	private TickForwardProperty ATFPAttack;
	private ResetForward ARFAttack;
	private ResetForwardShort ARFSAttack;
	private ResetForwardProperty ARFPAttack;
	/// <summary>
	/// Slots for ID 13, used by node 18 with Boolean.TrueString and by node 19 with
	/// Boolean.FalseString.
	/// </summary>
	private TickForward AIFEnableBreath;
	private TickForwardShort AIFSEnableBreath;
	private TickForward ATFEnableBreath;
	private TickForwardShort ATFSEnableBreath;
	private TickForwardProperty ATFPEnableBreath;
	private ResetForward ARFEnableBreath;
	private ResetForwardShort ARFSEnableBreath;
	private ResetForwardProperty ARFPEnableBreath;
	/// <summary>
	/// Slots for ID 14, used only by node 16.
	/// </summary>
	private TickForward AIFFly;
	private TickForwardShort AIFSFly;
	private TickForward ATFFly;
	private TickForwardShort ATFSFly;
	private TickForwardProperty ATFPFly;
	private ResetForward ARFFly;
	private ResetForwardShort ARFSFly;
	private ResetForwardProperty ARFPFly;
	/// <summary>
	/// Decorator slots for ID 19, used only by node 11 with float 8.5.
	/// </summary>
	private TickForward DIFWhilePlayerNotInRange;
	private TickForwardShort DIFSWhilePlayerNotInRange;
	private TickForward DTFWhilePlayerNotInRange;
	private TickForwardShort DTFSWhilePlayerNotInRange;
	private TickForwardProperty DTFPWhilePlayerNotInRange;
	private ResetForward DRFWhilePlayerNotInRange;
	private ResetForwardShort DRFSWhilePlayerNotInRange;
	private ResetForwardProperty DRFPWhilePlayerNotInRange;
	/// <summary>
	/// Decorator slots for ID 20, used only by node 14 with the string "ChaseTimer" and float 0.5.
	/// </summary>
	private TickForward DIFDuration;
	private TickForwardShort DIFSDuration;
	private TickForward DTFDuration;
	private TickForwardShort DTFSDuration;
	private TickForwardProperty DTFPDuration;
	private ResetForward DRFDuration;
	private ResetForwardShort DRFSDuration;
	private ResetForwardProperty DRFPDuration;
	/// <summary>
	/// Decorator slots for ID 26, used only by node 13 with float 8.5.
	/// </summary>
	private TickForward DIFIfPlayerInRange;
	private TickForwardShort DIFSIfPlayerInRange;
	private TickForward DTFIfPlayerInRange;
	private TickForwardShort DTFSIfPlayerInRange;
	private TickForwardProperty DTFPIfPlayerInRange;
	private ResetForward DRFIfPlayerInRange;
	private ResetForwardShort DRFSIfPlayerInRange;
	private ResetForwardProperty DRFPIfPlayerInRange;
	/// <summary>
	/// Decorator slots for ID 27, used only by node 15 with an empty string and float 0.
	/// </summary>
	private TickForward DIFIfPlayerHigh;
	private TickForwardShort DIFSIfPlayerHigh;
	private TickForward DTFIfPlayerHigh;
	private TickForwardShort DTFSIfPlayerHigh;
	private TickForwardProperty DTFPIfPlayerHigh;
	private ResetForward DRFIfPlayerHigh;
	private ResetForwardShort DRFSIfPlayerHigh;
	private ResetForwardProperty DRFPIfPlayerHigh;
	/// <summary>
	/// Sends a node's tick to the forwards stored for its ID. On an init call the full-signature
	/// init forward is tried first, and the short one only if the full slot is empty; a Failure
	/// from it ends the call at once, while any other result is dropped. Then the first non-null of
	/// the full, short and property tick forwards gives the result. An ID outside the switch, or
	/// one with no tick forward, goes to agent.Tick with the same init flag.
	/// </summary>
	public override BehaveResult TickAgent(IAgent agent, int id, bool init, Tree sender, string stringParameter, float floatParameter, object data) {
		// Set before any forward runs so a forward can see which ID it is serving; m_Init likewise
		// feeds TickInit during the call.
		this.activeID = id;
		this.m_Init = init;
		BehaveResult result;
		switch(id) {
		// Four leaf nodes share ID 1 and differ only in stringParameter ("Run", "Attack1",
		// "Attack2", "Breath fire"). Only the full-signature forms get that string; the short form
		// gets the sender alone.
		case 1:
			if(init) {
				// With only the short init slot set, the forward gets just the sender, and a
				// Failure from it returns before any tick forward is tried.
				if(this.AIFStartAnimation != null) { if(this.AIFStartAnimation(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure) { this.activeID = -1; return BehaveResult.Failure; } } else if(this.AIFSStartAnimation != null) {
					if(this.AIFSStartAnimation(sender) == BehaveResult.Failure) { this.activeID = -1; return BehaveResult.Failure; }
				}
			}
			// Returning here skips agent.Tick. The property form takes no arguments, so none of
			// the node's parameters reach it.
			if(this.ATFStartAnimation != null) { result = this.ATFStartAnimation(sender, stringParameter, floatParameter, agent, data); this.activeID = -1; return result; }
			else if(this.ATFSStartAnimation != null) {
				result = this.ATFSStartAnimation(sender); this.activeID = -1; return result;
			} else if(this.ATFPStartAnimation != null) {
				result = this.ATFPStartAnimation(); this.activeID = -1; return result;
			}
			// Reached only when all three tick slots are empty. Control then goes on to
			// agent.Tick, even if an init forward already ran above, so both can run in the same
			// call.
			break;
		// ID 3 comes only from node 5, the first step of node 4.
		case 3:
			if(init) {
				if(this.AIFStop != null) { if(this.AIFStop(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure) { this.activeID = -1; return BehaveResult.Failure; } } else if(this.AIFSStop != null) {
					if(this.AIFSStop(sender) == BehaveResult.Failure) { this.activeID = -1; return BehaveResult.Failure; }
				}
			}
			if(this.ATFStop != null) { result = this.ATFStop(sender, stringParameter, floatParameter, agent, data); this.activeID = -1; return result; } else if(this.ATFSStop != null) {
				result = this.ATFSStop(sender); this.activeID = -1; return result;
			} else if(this.ATFPStop != null) {
				result = this.ATFPStop(); this.activeID = -1; return result;
			}
			break;
		// ID 4 serves nodes 7 and 20; the float 1 or 0.1 reaches only the full-signature forwards.
		case 4:
			if(init) {
				if(this.AIFWait != null) { if(this.AIFWait(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure) { this.activeID = -1; return BehaveResult.Failure; } } else if(this.AIFSWait != null) {
					if(this.AIFSWait(sender) == BehaveResult.Failure) { this.activeID = -1; return BehaveResult.Failure; }
				}
			}
			if(this.ATFWait != null) { result = this.ATFWait(sender, stringParameter, floatParameter, agent, data); this.activeID = -1; return result; } else if(this.ATFSWait != null) {
				result = this.ATFSWait(sender); this.activeID = -1; return result;
			} else if(this.ATFPWait != null) {
				result = this.ATFPWait(); this.activeID = -1; return result;
			}
			break;
		// ID 6 comes only from node 3, passing float 12, under decorator 20.
		case 6:
			if(init) {
				if(this.AIFSeekPlayer != null) { if(this.AIFSeekPlayer(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure) { this.activeID = -1; return BehaveResult.Failure; } } else if(this.AIFSSeekPlayer != null) {
					if(this.AIFSSeekPlayer(sender) == BehaveResult.Failure) { this.activeID = -1; return BehaveResult.Failure; }
				}
			}
			if(this.ATFSeekPlayer != null) { result = this.ATFSeekPlayer(sender, stringParameter, floatParameter, agent, data); this.activeID = -1; return result; }
			else if(this.ATFSSeekPlayer != null) {
				result = this.ATFSSeekPlayer(sender); this.activeID = -1; return result;
			} else if(this.ATFPSeekPlayer != null) {
				result = this.ATFPSeekPlayer(); this.activeID = -1; return result;
			}
			break;
		// ID 7 comes only from node 6, the step after the priority choice in node 4.
		case 7:
			if(init) {
				if(this.AIFAttack != null) { if(this.AIFAttack(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure) { this.activeID = -1; return BehaveResult.Failure; } } else if(this.AIFSAttack != null) {
					if(this.AIFSAttack(sender) == BehaveResult.Failure) { this.activeID = -1; return BehaveResult.Failure; }
				}
			}
			if(this.ATFAttack != null) { result = this.ATFAttack(sender, stringParameter, floatParameter, agent, data); this.activeID = -1; return result; } else if(this.ATFSAttack != null) {
				result = this.ATFSAttack(sender); this.activeID = -1; return result;
			} else if(this.ATFPAttack != null) {
				result = this.ATFPAttack(); this.activeID = -1; return result;
			}
			break;
		// ID 13 serves nodes 18 and 19; the text "True" or "False" reaches only the full-signature
		// forms.
		case 13:
			if(init) {
				if(this.AIFEnableBreath != null) { if(this.AIFEnableBreath(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure) { this.activeID = -1; return BehaveResult.Failure; } } else if(this.AIFSEnableBreath != null) {
					if(this.AIFSEnableBreath(sender) == BehaveResult.Failure) { this.activeID = -1; return BehaveResult.Failure; }
				}
			}
			if(this.ATFEnableBreath != null) { result = this.ATFEnableBreath(sender, stringParameter, floatParameter, agent, data); this.activeID = -1; return result; }
			else if(this.ATFSEnableBreath != null) {
				result = this.ATFSEnableBreath(sender); this.activeID = -1; return result;
			} else if(this.ATFPEnableBreath != null) {
				result = this.ATFPEnableBreath(); this.activeID = -1; return result;
			}
			break;
		// ID 14 comes only from node 16, under decorator 27.
		case 14:
			if(init) {
				if(this.AIFFly != null) { if(this.AIFFly(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure) { this.activeID = -1; return BehaveResult.Failure; } } else if(this.AIFSFly != null) {
					if(this.AIFSFly(sender) == BehaveResult.Failure) { this.activeID = -1; return BehaveResult.Failure; }
				}
			}
			if(this.ATFFly != null) { result = this.ATFFly(sender, stringParameter, floatParameter, agent, data); this.activeID = -1; return result; } else if(this.ATFSFly != null) {
				result = this.ATFSFly(sender); this.activeID = -1; return result;
			} else if(this.ATFPFly != null) {
				result = this.ATFPFly(); this.activeID = -1; return result;
			}
			break;
		// Decorator IDs go through the same init and tick order as actions. What the returned
		// result means is decided by the calling node; see Tick11 for how Success, Failure and
		// Running are handled.
		case 19:
			if(init) {
				if(this.DIFWhilePlayerNotInRange != null) { if(this.DIFWhilePlayerNotInRange(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure) { this.activeID = -1; return BehaveResult.Failure; } } else if(this.DIFSWhilePlayerNotInRange != null) {
					if(this.DIFSWhilePlayerNotInRange(sender) == BehaveResult.Failure) { this.activeID = -1; return BehaveResult.Failure; }
				}
			}
			if(this.DTFWhilePlayerNotInRange != null) { result = this.DTFWhilePlayerNotInRange(sender, stringParameter, floatParameter, agent, data); this.activeID = -1; return result; }
			else if(this.DTFSWhilePlayerNotInRange != null) {
				result = this.DTFSWhilePlayerNotInRange(sender); this.activeID = -1; return result;
			} else if(this.DTFPWhilePlayerNotInRange != null) {
				result = this.DTFPWhilePlayerNotInRange(); this.activeID = -1; return result;
			}
			break;
		// ID 20 comes only from node 14 with "ChaseTimer" and 0.5.
		case 20:
			if(init) {
				if(this.DIFDuration != null) { if(this.DIFDuration(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure) { this.activeID = -1; return BehaveResult.Failure; } } else if(this.DIFSDuration != null) {
					if(this.DIFSDuration(sender) == BehaveResult.Failure) { this.activeID = -1; return BehaveResult.Failure; }
				}
			}
			if(this.DTFDuration != null) { result = this.DTFDuration(sender, stringParameter, floatParameter, agent, data); this.activeID = -1; return result; } else if(this.DTFSDuration != null) {
				result = this.DTFSDuration(sender); this.activeID = -1; return result;
			} else if(this.DTFPDuration != null) {
				result = this.DTFPDuration(); this.activeID = -1; return result;
			}
			break;
		// ID 26 comes only from node 13 with float 8.5.
		case 26:
			if(init) {
				if(this.DIFIfPlayerInRange != null) { if(this.DIFIfPlayerInRange(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure) { this.activeID = -1; return BehaveResult.Failure; } } else if(this.DIFSIfPlayerInRange != null) {
					if(this.DIFSIfPlayerInRange(sender) == BehaveResult.Failure) { this.activeID = -1; return BehaveResult.Failure; }
				}
			}
			if(this.DTFIfPlayerInRange != null) { result = this.DTFIfPlayerInRange(sender, stringParameter, floatParameter, agent, data); this.activeID = -1; return result; }
			else if(this.DTFSIfPlayerInRange != null) {
				result = this.DTFSIfPlayerInRange(sender); this.activeID = -1; return result;
			} else if(this.DTFPIfPlayerInRange != null) {
				result = this.DTFPIfPlayerInRange(); this.activeID = -1; return result;
			}
			break;
		// ID 27 comes only from node 15.
		case 27:
			if(init) {
				if(this.DIFIfPlayerHigh != null) { if(this.DIFIfPlayerHigh(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure) { this.activeID = -1; return BehaveResult.Failure; } } else if(this.DIFSIfPlayerHigh != null) {
					if(this.DIFSIfPlayerHigh(sender) == BehaveResult.Failure) { this.activeID = -1; return BehaveResult.Failure; }
				}
			}
			if(this.DTFIfPlayerHigh != null) { result = this.DTFIfPlayerHigh(sender, stringParameter, floatParameter, agent, data); this.activeID = -1; return result; }
			else if(this.DTFSIfPlayerHigh != null) {
				result = this.DTFSIfPlayerHigh(sender); this.activeID = -1; return result;
			} else if(this.DTFPIfPlayerHigh != null) {
				result = this.DTFPIfPlayerHigh(); this.activeID = -1; return result;
			}
			break;
		}
		// Covers IDs outside the switch and IDs whose tick slots are all empty. Only the sender
		// and the init flag are passed on, so the string and float parameters do not reach the
		// agent here.
		result = agent.Tick(sender, init);
		this.activeID = -1;
		return result;
	}
	/// <summary>
	/// Does for resets what TickAgent does for ticks, without an init step: the first non-null of
	/// the full, short and property reset forwards for the ID is called, otherwise
	/// agent.Reset(sender). Node reset methods call this with the same string and float their tick
	/// used.
	/// </summary>
	public override void ResetAgent(IAgent agent, int id, Tree sender, string stringParameter, float floatParameter, object data) {
		this.activeID = id;
		switch(id) {
		case 1:
			if(this.ARFStartAnimation != null) { this.ARFStartAnimation(sender, stringParameter, floatParameter, agent, data); this.activeID = -1; return; } else if(this.ARFSStartAnimation != null) {
				this.ARFSStartAnimation(sender); this.activeID = -1; return;
			} else if(this.ARFPStartAnimation != null) {
				// The property form is a setter, so resetting assigns BehaveResult.Success to that
				// property; the node's string and float are not passed.
				this.ARFPStartAnimation(BehaveResult.Success); this.activeID = -1; return;
			}
			break;
		case 3:
			if(this.ARFStop != null) { this.ARFStop(sender, stringParameter, floatParameter, agent, data); this.activeID = -1; return; } else if(this.ARFSStop != null) {
				this.ARFSStop(sender); this.activeID = -1; return;
			} else if(this.ARFPStop != null) {
				this.ARFPStop(BehaveResult.Success); this.activeID = -1; return;
			}
			break;
		// Nodes 7 and 20 both reset through here, with float 1 and 0.1 respectively.
		case 4:
			if(this.ARFWait != null) { this.ARFWait(sender, stringParameter, floatParameter, agent, data); this.activeID = -1; return; } else if(this.ARFSWait != null) {
				this.ARFSWait(sender); this.activeID = -1; return;
			} else if(this.ARFPWait != null) {
				this.ARFPWait(BehaveResult.Success); this.activeID = -1; return;
			}
			break;
		case 6:
			if(this.ARFSeekPlayer != null) { this.ARFSeekPlayer(sender, stringParameter, floatParameter, agent, data); this.activeID = -1; return; } else if(this.ARFSSeekPlayer != null) {
				this.ARFSSeekPlayer(sender); this.activeID = -1; return;
			} else if(this.ARFPSeekPlayer != null) {
				this.ARFPSeekPlayer(BehaveResult.Success); this.activeID = -1; return;
			}
			break;
		case 7:
			if(this.ARFAttack != null) { this.ARFAttack(sender, stringParameter, floatParameter, agent, data); this.activeID = -1; return; } else if(this.ARFSAttack != null) {
				this.ARFSAttack(sender); this.activeID = -1; return;
			} else if(this.ARFPAttack != null) {
				this.ARFPAttack(BehaveResult.Success); this.activeID = -1; return;
			}
			break;
		// Nodes 18 and 19 share this reset; the string carries "True" or "False" to the full form
		// only.
		case 13:
			if(this.ARFEnableBreath != null) { this.ARFEnableBreath(sender, stringParameter, floatParameter, agent, data); this.activeID = -1; return; } else if(this.ARFSEnableBreath != null) {
				this.ARFSEnableBreath(sender); this.activeID = -1; return;
			} else if(this.ARFPEnableBreath != null) {
				this.ARFPEnableBreath(BehaveResult.Success); this.activeID = -1; return;
			}
			break;
		case 14:
			if(this.ARFFly != null) { this.ARFFly(sender, stringParameter, floatParameter, agent, data); this.activeID = -1; return; } else if(this.ARFSFly != null) {
				this.ARFSFly(sender); this.activeID = -1; return;
			} else if(this.ARFPFly != null) {
				this.ARFPFly(BehaveResult.Success); this.activeID = -1; return;
			}
			break;
		// Decorator resets take the same path as action resets; node 11 calls this before it
		// resets its child, node 1.
		case 19:
			if(this.DRFWhilePlayerNotInRange != null) { this.DRFWhilePlayerNotInRange(sender, stringParameter, floatParameter, agent, data); this.activeID = -1; return; }
			else if(this.DRFSWhilePlayerNotInRange != null) {
				this.DRFSWhilePlayerNotInRange(sender); this.activeID = -1; return;
			} else if(this.DRFPWhilePlayerNotInRange != null) {
				this.DRFPWhilePlayerNotInRange(BehaveResult.Success); this.activeID = -1; return;
			}
			break;
		case 20:
			if(this.DRFDuration != null) { this.DRFDuration(sender, stringParameter, floatParameter, agent, data); this.activeID = -1; return; } else if(this.DRFSDuration != null) {
				this.DRFSDuration(sender); this.activeID = -1; return;
			} else if(this.DRFPDuration != null) {
				this.DRFPDuration(BehaveResult.Success); this.activeID = -1; return;
			}
			break;
		case 26:
			if(this.DRFIfPlayerInRange != null) { this.DRFIfPlayerInRange(sender, stringParameter, floatParameter, agent, data); this.activeID = -1; return; } else if(this.DRFSIfPlayerInRange != null) {
				this.DRFSIfPlayerInRange(sender); this.activeID = -1; return;
			} else if(this.DRFPIfPlayerInRange != null) {
				this.DRFPIfPlayerInRange(BehaveResult.Success); this.activeID = -1; return;
			}
			break;
		case 27:
			if(this.DRFIfPlayerHigh != null) { this.DRFIfPlayerHigh(sender, stringParameter, floatParameter, agent, data); this.activeID = -1; return; } else if(this.DRFSIfPlayerHigh != null) {
				this.DRFSIfPlayerHigh(sender); this.activeID = -1; return;
			} else if(this.DRFPIfPlayerHigh != null) {
				this.DRFPIfPlayerHigh(BehaveResult.Success); this.activeID = -1; return;
			}
			break;
		}
		// Reached for IDs outside the switch and for IDs with no reset forward.
		agent.Reset(sender);
		this.activeID = -1;
	}
	/// <summary>
	/// Stores a full-signature init forward for an ID. A non-null value clears the short init slot
	/// for that ID; null clears only the full slot and leaves a short forward in place. An ID not
	/// in the list is logged and nothing is stored.
	/// </summary>
	public override void  SetInitForward(int id, TickForward init) {
		switch(id) {
		case 1:
			// Example: with a short init forward already stored for ID 1, storing a full one here
			// nulls it, so TickAgent will call only the full one.
			this.AIFStartAnimation = init; if(init != null) { this.AIFSStartAnimation = null; }
			break;
		case 3:
			this.AIFStop = init; if(init != null) { this.AIFSStop = null; }
			break;
		case 4:
			this.AIFWait = init; if(init != null) { this.AIFSWait = null; }
			break;
		case 6:
			this.AIFSeekPlayer = init; if(init != null) { this.AIFSSeekPlayer = null; }
			break;
		case 7:
			this.AIFAttack = init; if(init != null) { this.AIFSAttack = null; }
			break;
		case 13:
			this.AIFEnableBreath = init; if(init != null) { this.AIFSEnableBreath = null; }
			break;
		case 14:
			this.AIFFly = init; if(init != null) { this.AIFSFly = null; }
			break;
		case 19:
			this.DIFWhilePlayerNotInRange = init; if(init != null) { this.DIFSWhilePlayerNotInRange = null; }
			break;
		case 20:
			this.DIFDuration = init; if(init != null) { this.DIFSDuration = null; }
			break;
		case 26:
			this.DIFIfPlayerInRange = init; if(init != null) { this.DIFSIfPlayerInRange = null; }
			break;
		case 27:
			this.DIFIfPlayerHigh = init; if(init != null) { this.DIFSIfPlayerHigh = null; }
			break;
		default:
			// The message includes the ID and the results of
			// BLBehaviourLibraryPrehistoric.IsAction and IsDecorator for it; no slot changes.
			Resources.LogError("Unable to register init forward for ID " + id + " - IsAction: " + BLBehaviourLibraryPrehistoric.IsAction(id) + ", IsDecorator: " + BLBehaviourLibraryPrehistoric.IsDecorator(id) + ".");
			break;
		}
	}
	/// <summary>
	/// Stores a full-signature tick forward. A non-null value clears both the short and the
	/// property tick slots for the ID. Example: after SetTickForward(7, a property delegate), a
	/// later call here with a full delegate for 7 nulls the property slot, so ID 7 is then ticked
	/// with all five arguments.
	/// </summary>
	public override void  SetTickForward(int id, TickForward tick) {
		switch(id) {
		case 1:
			// The two separate null checks have the same effect as one check clearing both sibling
			// slots.
			this.ATFStartAnimation = tick; if(tick != null) { this.ATFSStartAnimation = null; } if(tick != null) { this.ATFPStartAnimation = null; }
			break;
		case 3:
			this.ATFStop = tick; if(tick != null) { this.ATFSStop = null; } if(tick != null) { this.ATFPStop = null; }
			break;
		case 4:
			this.ATFWait = tick; if(tick != null) { this.ATFSWait = null; } if(tick != null) { this.ATFPWait = null; }
			break;
		case 6:
			this.ATFSeekPlayer = tick; if(tick != null) { this.ATFSSeekPlayer = null; } if(tick != null) { this.ATFPSeekPlayer = null; }
			break;
		case 7:
			this.ATFAttack = tick; if(tick != null) { this.ATFSAttack = null; } if(tick != null) { this.ATFPAttack = null; }
			break;
		case 13:
			this.ATFEnableBreath = tick; if(tick != null) { this.ATFSEnableBreath = null; } if(tick != null) { this.ATFPEnableBreath = null; }
			break;
		case 14:
			this.ATFFly = tick; if(tick != null) { this.ATFSFly = null; } if(tick != null) { this.ATFPFly = null; }
			break;
		case 19:
			this.DTFWhilePlayerNotInRange = tick; if(tick != null) { this.DTFSWhilePlayerNotInRange = null; } if(tick != null) { this.DTFPWhilePlayerNotInRange = null; }
			break;
		case 20:
			this.DTFDuration = tick; if(tick != null) { this.DTFSDuration = null; } if(tick != null) { this.DTFPDuration = null; }
			break;
		case 26:
			this.DTFIfPlayerInRange = tick; if(tick != null) { this.DTFSIfPlayerInRange = null; } if(tick != null) { this.DTFPIfPlayerInRange = null; }
			break;
		case 27:
			this.DTFIfPlayerHigh = tick; if(tick != null) { this.DTFSIfPlayerHigh = null; } if(tick != null) { this.DTFPIfPlayerHigh = null; }
			break;
		// IDs outside the list are rejected with a log entry and the slots stay unchanged.
		default:
			Resources.LogError("Unable to register tick forward for ID " + id + " - IsAction: " + BLBehaviourLibraryPrehistoric.IsAction(id) + ", IsDecorator: " + BLBehaviourLibraryPrehistoric.IsDecorator(id) + ".");
			break;
		}
	}
	/// <summary>
	/// Stores a full-signature reset forward; a non-null value clears the short and property reset
	/// slots for the ID, null clears only this slot.
	/// </summary>
	public override void  SetResetForward(int id, ResetForward reset) {
		switch(id) {
		case 1:
			this.ARFStartAnimation = reset; if(reset != null) { this.ARFSStartAnimation = null; } if(reset != null) { this.ARFPStartAnimation = null; }
			break;
		case 3:
			this.ARFStop = reset; if(reset != null) { this.ARFSStop = null; } if(reset != null) { this.ARFPStop = null; }
			break;
		case 4:
			this.ARFWait = reset; if(reset != null) { this.ARFSWait = null; } if(reset != null) { this.ARFPWait = null; }
			break;
		case 6:
			this.ARFSeekPlayer = reset; if(reset != null) { this.ARFSSeekPlayer = null; } if(reset != null) { this.ARFPSeekPlayer = null; }
			break;
		case 7:
			this.ARFAttack = reset; if(reset != null) { this.ARFSAttack = null; } if(reset != null) { this.ARFPAttack = null; }
			break;
		case 13:
			this.ARFEnableBreath = reset; if(reset != null) { this.ARFSEnableBreath = null; } if(reset != null) { this.ARFPEnableBreath = null; }
			break;
		case 14:
			this.ARFFly = reset; if(reset != null) { this.ARFSFly = null; } if(reset != null) { this.ARFPFly = null; }
			break;
		case 19:
			this.DRFWhilePlayerNotInRange = reset; if(reset != null) { this.DRFSWhilePlayerNotInRange = null; } if(reset != null) { this.DRFPWhilePlayerNotInRange = null; }
			break;
		case 20:
			this.DRFDuration = reset; if(reset != null) { this.DRFSDuration = null; } if(reset != null) { this.DRFPDuration = null; }
			break;
		case 26:
			this.DRFIfPlayerInRange = reset; if(reset != null) { this.DRFSIfPlayerInRange = null; } if(reset != null) { this.DRFPIfPlayerInRange = null; }
			break;
		case 27:
			this.DRFIfPlayerHigh = reset; if(reset != null) { this.DRFSIfPlayerHigh = null; } if(reset != null) { this.DRFPIfPlayerHigh = null; }
			break;
		default:
			Resources.LogError("Unable to register reset forward for ID " + id + " - IsAction: " + BLBehaviourLibraryPrehistoric.IsAction(id) + ", IsDecorator: " + BLBehaviourLibraryPrehistoric.IsDecorator(id) + ".");
			break;
		}
	}
	/// <summary>
	/// Stores a short init forward that takes only the sender; a non-null value clears the full
	/// init slot for the ID.
	/// </summary>
	public override void  SetInitForward(int id, TickForwardShort init) {
		switch(id) {
		case 1:
			this.AIFSStartAnimation = init; if(init != null) { this.AIFStartAnimation = null; }
			break;
		case 3:
			this.AIFSStop = init; if(init != null) { this.AIFStop = null; }
			break;
		case 4:
			this.AIFSWait = init; if(init != null) { this.AIFWait = null; }
			break;
		case 6:
			this.AIFSSeekPlayer = init; if(init != null) { this.AIFSeekPlayer = null; }
			break;
		case 7:
			this.AIFSAttack = init; if(init != null) { this.AIFAttack = null; }
			break;
		case 13:
			this.AIFSEnableBreath = init; if(init != null) { this.AIFEnableBreath = null; }
			break;
		case 14:
			this.AIFSFly = init; if(init != null) { this.AIFFly = null; }
			break;
		case 19:
			this.DIFSWhilePlayerNotInRange = init; if(init != null) { this.DIFWhilePlayerNotInRange = null; }
			break;
		case 20:
			this.DIFSDuration = init; if(init != null) { this.DIFDuration = null; }
			break;
		case 26:
			this.DIFSIfPlayerInRange = init; if(init != null) { this.DIFIfPlayerInRange = null; }
			break;
		case 27:
			this.DIFSIfPlayerHigh = init; if(init != null) { this.DIFIfPlayerHigh = null; }
			break;
		default:
			Resources.LogError("Unable to register init forward for ID " + id + " - IsAction: " + BLBehaviourLibraryPrehistoric.IsAction(id) + ", IsDecorator: " + BLBehaviourLibraryPrehistoric.IsDecorator(id) + ".");
			break;
		}
	}
	/// <summary>
	/// Stores a short tick forward; a non-null value clears the full and property tick slots, so
	/// TickAgent, which checks full first, reaches it.
	/// </summary>
	public override void  SetTickForward(int id, TickForwardShort tick) {
		switch(id) {
		case 1:
			this.ATFSStartAnimation = tick; if(tick != null) { this.ATFStartAnimation = null; } if(tick != null) { this.ATFPStartAnimation = null; }
			break;
		case 3:
			this.ATFSStop = tick; if(tick != null) { this.ATFStop = null; } if(tick != null) { this.ATFPStop = null; }
			break;
		case 4:
			this.ATFSWait = tick; if(tick != null) { this.ATFWait = null; } if(tick != null) { this.ATFPWait = null; }
			break;
		case 6:
			this.ATFSSeekPlayer = tick; if(tick != null) { this.ATFSeekPlayer = null; } if(tick != null) { this.ATFPSeekPlayer = null; }
			break;
		case 7:
			this.ATFSAttack = tick; if(tick != null) { this.ATFAttack = null; } if(tick != null) { this.ATFPAttack = null; }
			break;
		case 13:
			this.ATFSEnableBreath = tick; if(tick != null) { this.ATFEnableBreath = null; } if(tick != null) { this.ATFPEnableBreath = null; }
			break;
		case 14:
			this.ATFSFly = tick; if(tick != null) { this.ATFFly = null; } if(tick != null) { this.ATFPFly = null; }
			break;
		case 19:
			this.DTFSWhilePlayerNotInRange = tick; if(tick != null) { this.DTFWhilePlayerNotInRange = null; } if(tick != null) { this.DTFPWhilePlayerNotInRange = null; }
			break;
		case 20:
			this.DTFSDuration = tick; if(tick != null) { this.DTFDuration = null; } if(tick != null) { this.DTFPDuration = null; }
			break;
		case 26:
			this.DTFSIfPlayerInRange = tick; if(tick != null) { this.DTFIfPlayerInRange = null; } if(tick != null) { this.DTFPIfPlayerInRange = null; }
			break;
		case 27:
			this.DTFSIfPlayerHigh = tick; if(tick != null) { this.DTFIfPlayerHigh = null; } if(tick != null) { this.DTFPIfPlayerHigh = null; }
			break;
		default:
			Resources.LogError("Unable to register tick forward for ID " + id + " - IsAction: " + BLBehaviourLibraryPrehistoric.IsAction(id) + ", IsDecorator: " + BLBehaviourLibraryPrehistoric.IsDecorator(id) + ".");
			break;
		}
	}
	/// <summary>
	/// Stores a short reset forward; a non-null value clears the full and property reset slots for
	/// the ID.
	/// </summary>
	public override void  SetResetForward(int id, ResetForwardShort reset) {
		switch(id) {
		case 1:
			this.ARFSStartAnimation = reset; if(reset != null) { this.ARFStartAnimation = null; } if(reset != null) { this.ARFPStartAnimation = null; }
			break;
		case 3:
			this.ARFSStop = reset; if(reset != null) { this.ARFStop = null; } if(reset != null) { this.ARFPStop = null; }
			break;
		case 4:
			this.ARFSWait = reset; if(reset != null) { this.ARFWait = null; } if(reset != null) { this.ARFPWait = null; }
			break;
		case 6:
			this.ARFSSeekPlayer = reset; if(reset != null) { this.ARFSeekPlayer = null; } if(reset != null) { this.ARFPSeekPlayer = null; }
			break;
		case 7:
			this.ARFSAttack = reset; if(reset != null) { this.ARFAttack = null; } if(reset != null) { this.ARFPAttack = null; }
			break;
		case 13:
			this.ARFSEnableBreath = reset; if(reset != null) { this.ARFEnableBreath = null; } if(reset != null) { this.ARFPEnableBreath = null; }
			break;
		case 14:
			this.ARFSFly = reset; if(reset != null) { this.ARFFly = null; } if(reset != null) { this.ARFPFly = null; }
			break;
		case 19:
			// The same two sibling slots are cleared as in the other cases, only in the opposite
			// order.
			this.DRFSWhilePlayerNotInRange = reset; if(reset != null) { this.DRFPWhilePlayerNotInRange = null; } if(reset != null) { this.DRFWhilePlayerNotInRange = null; }
			break;
		case 20:
			this.DRFSDuration = reset; if(reset != null) { this.DRFPDuration = null; } if(reset != null) { this.DRFDuration = null; }
			break;
		case 26:
			this.DRFSIfPlayerInRange = reset; if(reset != null) { this.DRFPIfPlayerInRange = null; } if(reset != null) { this.DRFIfPlayerInRange = null; }
			break;
		case 27:
			this.DRFSIfPlayerHigh = reset; if(reset != null) { this.DRFPIfPlayerHigh = null; } if(reset != null) { this.DRFIfPlayerHigh = null; }
			break;
		default:
			Resources.LogError("Unable to register reset forward for ID " + id + " - IsAction: " + BLBehaviourLibraryPrehistoric.IsAction(id) + ", IsDecorator: " + BLBehaviourLibraryPrehistoric.IsDecorator(id) + ".");
			break;
		}
	}
	/// <summary>
	/// Stores a parameterless tick forward, in practice a property getter found by ReflectForwards;
	/// a non-null value clears the full and short tick slots.
	/// </summary>
	public override void  SetTickForward(int id, TickForwardProperty tick) {
		switch(id) {
		case 1:
			this.ATFPStartAnimation = tick; if(tick != null) { this.ATFStartAnimation = null; } if(tick != null) { this.ATFSStartAnimation = null; }
			break;
		case 3:
			this.ATFPStop = tick; if(tick != null) { this.ATFStop = null; } if(tick != null) { this.ATFSStop = null; }
			break;
		case 4:
			this.ATFPWait = tick; if(tick != null) { this.ATFWait = null; } if(tick != null) { this.ATFSWait = null; }
			break;
		case 6:
			this.ATFPSeekPlayer = tick; if(tick != null) { this.ATFSeekPlayer = null; } if(tick != null) { this.ATFSSeekPlayer = null; }
			break;
		case 7:
			this.ATFPAttack = tick; if(tick != null) { this.ATFAttack = null; } if(tick != null) { this.ATFSAttack = null; }
			break;
		case 13:
			this.ATFPEnableBreath = tick; if(tick != null) { this.ATFEnableBreath = null; } if(tick != null) { this.ATFSEnableBreath = null; }
			break;
		case 14:
			this.ATFPFly = tick; if(tick != null) { this.ATFFly = null; } if(tick != null) { this.ATFSFly = null; }
			break;
		case 19:
			this.DTFPWhilePlayerNotInRange = tick; if(tick != null) { this.DTFWhilePlayerNotInRange = null; } if(tick != null) { this.DTFSWhilePlayerNotInRange = null; }
			break;
		case 20:
			this.DTFPDuration = tick; if(tick != null) { this.DTFDuration = null; } if(tick != null) { this.DTFSDuration = null; }
			break;
		case 26:
			this.DTFPIfPlayerInRange = tick; if(tick != null) { this.DTFIfPlayerInRange = null; } if(tick != null) { this.DTFSIfPlayerInRange = null; }
			break;
		case 27:
			this.DTFPIfPlayerHigh = tick; if(tick != null) { this.DTFIfPlayerHigh = null; } if(tick != null) { this.DTFSIfPlayerHigh = null; }
			break;
		default:
			Resources.LogError("Unable to register tick forward for ID " + id + " - IsAction: " + BLBehaviourLibraryPrehistoric.IsAction(id) + ", IsDecorator: " + BLBehaviourLibraryPrehistoric.IsDecorator(id) + ".");
			break;
		}
	}
	/// <summary>
	/// Stores a reset forward that takes one BehaveResult, in practice a property setter;
	/// ResetAgent calls it with BehaveResult.Success.
	/// </summary>
	public override void  SetResetForward(int id, ResetForwardProperty reset) {
		switch(id) {
		case 1:
			this.ARFPStartAnimation = reset; if(reset != null) { this.ARFStartAnimation = null; } if(reset != null) { this.ARFSStartAnimation = null; }
			break;
		case 3:
			this.ARFPStop = reset; if(reset != null) { this.ARFStop = null; } if(reset != null) { this.ARFSStop = null; }
			break;
		case 4:
			this.ARFPWait = reset; if(reset != null) { this.ARFWait = null; } if(reset != null) { this.ARFSWait = null; }
			break;
		case 6:
			this.ARFPSeekPlayer = reset; if(reset != null) { this.ARFSeekPlayer = null; } if(reset != null) { this.ARFSSeekPlayer = null; }
			break;
		case 7:
			this.ARFPAttack = reset; if(reset != null) { this.ARFAttack = null; } if(reset != null) { this.ARFSAttack = null; }
			break;
		case 13:
			this.ARFPEnableBreath = reset; if(reset != null) { this.ARFEnableBreath = null; } if(reset != null) { this.ARFSEnableBreath = null; }
			break;
		case 14:
			this.ARFPFly = reset; if(reset != null) { this.ARFFly = null; } if(reset != null) { this.ARFSFly = null; }
			break;
		case 19:
			this.DRFPWhilePlayerNotInRange = reset; if(reset != null) { this.DRFWhilePlayerNotInRange = null; } if(reset != null) { this.DRFSWhilePlayerNotInRange = null; }
			break;
		case 20:
			this.DRFPDuration = reset; if(reset != null) { this.DRFDuration = null; } if(reset != null) { this.DRFSDuration = null; }
			break;
		case 26:
			this.DRFPIfPlayerInRange = reset; if(reset != null) { this.DRFIfPlayerInRange = null; } if(reset != null) { this.DRFSIfPlayerInRange = null; }
			break;
		case 27:
			this.DRFPIfPlayerHigh = reset; if(reset != null) { this.DRFIfPlayerHigh = null; } if(reset != null) { this.DRFSIfPlayerHigh = null; }
			break;
		default:
			Resources.LogError("Unable to register reset forward for ID " + id + " - IsAction: " + BLBehaviourLibraryPrehistoric.IsAction(id) + ", IsDecorator: " + BLBehaviourLibraryPrehistoric.IsDecorator(id) + ".");
			break;
		}
	}
	/// <summary>
	/// Stores forwards found by reflection on target for the eleven IDs, one block per ID in the
	/// same order as the switches above. Each block searches public instance members named after a
	/// fixed stem with the suffix Action or Decorator, turns what it finds into delegates bound to
	/// target, and passes them to the matching Set…Forward overload. A slot with no match is left
	/// unchanged, so forwards stored earlier remain.
	/// </summary>
	public override void ReflectForwards(object target) {
		// A null target stores nothing.
		if(target != null) {
			Type type = target.GetType();
			System.Reflection.MethodInfo methodInit;
			System.Reflection.MethodInfo methodTick;
			System.Reflection.MethodInfo methodReset;
			// The flags record which form each found member has, so the right delegate type is
			// created. They are cleared before each later block so one ID's findings do not choose
			// the delegate type for the next.
			bool initIsShort = false;
			bool tickIsShort = false;
			bool resetIsShort = false;
			bool tickIsProperty = false;
			bool resetIsProperty = false;
			// First choice is the full signature (Tree, string, float, IAgent, object) for init,
			// tick and reset.
			methodInit = type.GetMethod("InitStartAnimationAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
			// A method with the right name and parameters but another return type is dropped here,
			// before any delegate is built from it.
			if(methodInit == null || methodInit.ReturnType != typeof(BehaveResult)) { methodInit = null; }
			methodTick = type.GetMethod("TickStartAnimationAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
			if(methodTick == null || methodTick.ReturnType != typeof(BehaveResult)) { methodTick = null; }
			methodReset = type.GetMethod("ResetStartAnimationAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
			// Reset methods must return void to be kept.
			if(methodReset == null || methodReset.ReturnType != typeof(void)) { methodReset = null; }
			// Second choice, only if no full form was kept: a method taking just a Tree. The short
			// flag becomes true only when this search succeeds; with neither form present,
			// methodInit stays null and initIsShort stays false.
			if(methodInit == null) {
				methodInit = type.GetMethod("InitStartAnimationAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new Type[] { typeof(Tree) }, null);
				if(methodInit == null || methodInit.ReturnType != typeof(BehaveResult)) { methodInit = null; }
				initIsShort = methodInit != null;
			}
			if(methodTick == null) {
				methodTick = type.GetMethod("TickStartAnimationAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new Type[] { typeof(Tree) }, null);
				if(methodTick == null || methodTick.ReturnType != typeof(BehaveResult)) { methodTick = null; }
				tickIsShort = methodTick != null;
			}
			if(methodReset == null) {
				methodReset = type.GetMethod("ResetStartAnimationAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new Type[] { typeof(Tree) }, null);
				if(methodReset == null || methodReset.ReturnType != typeof(void)) { methodReset = null; }
				resetIsShort = methodReset != null;
			}
			System.Reflection.PropertyInfo propertyInit;
			// Third choice, for tick and reset only: a public BehaveResult property named after
			// the stem with no index parameters. Its getter becomes the tick forward and its
			// setter the reset forward, each only if no method of that kind was found; init has no
			// property fallback.
			propertyInit = type.GetProperty("StartAnimationAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, typeof(BehaveResult), new Type[0] { }, null);
			if(propertyInit != null) {
				if(methodTick == null) {
					methodTick = propertyInit.GetGetMethod();
					tickIsProperty = true;
				}
				if(methodReset == null) {
					// GetSetMethod returns null when the property has no public setter;
					// methodReset then stays null and the reset step below stores nothing even
					// though resetIsProperty was set.
					methodReset = propertyInit.GetSetMethod();
					resetIsProperty = true;
				}
			}
			// Init, tick and reset are stored in that order for ID 1. Each Set…Forward call clears
			// the other slots of its kind, so a reflected member replaces any forward of another
			// form stored earlier.
			if(methodInit != null) {
				if(initIsShort) {
					SetInitForward(1, (TickForwardShort)(Delegate.CreateDelegate(typeof(TickForwardShort), target, methodInit)));
				} else {
					SetInitForward(1, (TickForward)(Delegate.CreateDelegate(typeof(TickForward), target, methodInit)));
				}
			}
			if(methodTick != null) {
				// tickIsProperty can be true only when no method was found, so it and tickIsShort
				// are never both true; the property case is checked first either way.
				if(tickIsProperty) {
					SetTickForward(1, (TickForwardProperty)(Delegate.CreateDelegate(typeof(TickForwardProperty), target, methodTick)));
				} else if(tickIsShort) {
					SetTickForward(1, (TickForwardShort)(Delegate.CreateDelegate(typeof(TickForwardShort), target, methodTick)));
				} else {
					SetTickForward(1, (TickForward)(Delegate.CreateDelegate(typeof(TickForward), target, methodTick)));
				}
			}
			if(methodReset != null) {
				if(resetIsProperty) {
					SetResetForward(1, (ResetForwardProperty)(Delegate.CreateDelegate(typeof(ResetForwardProperty), target, methodReset)));
				} else if(resetIsShort) {
					SetResetForward(1, (ResetForwardShort)(Delegate.CreateDelegate(typeof(ResetForwardShort), target, methodReset)));
				} else {
					SetResetForward(1, (ResetForward)(Delegate.CreateDelegate(typeof(ResetForward), target, methodReset)));
				}
			}
			// Flags cleared for the ID 3 block; the member variables are all reassigned by the
			// searches that follow.
			initIsShort = false;
			tickIsShort = false;
			resetIsShort = false;
			tickIsProperty = false;
			resetIsProperty = false;
			// Same three-step search for the Stop stem, stored as ID 3.
			methodInit = type.GetMethod("InitStopAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
			if(methodInit == null || methodInit.ReturnType != typeof(BehaveResult)) { methodInit = null; }
			methodTick = type.GetMethod("TickStopAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
			if(methodTick == null || methodTick.ReturnType != typeof(BehaveResult)) { methodTick = null; }
			methodReset = type.GetMethod("ResetStopAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
			if(methodReset == null || methodReset.ReturnType != typeof(void)) { methodReset = null; }
			if(methodInit == null) {
				methodInit = type.GetMethod("InitStopAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new Type[] { typeof(Tree) }, null);
				if(methodInit == null || methodInit.ReturnType != typeof(BehaveResult)) { methodInit = null; }
				initIsShort = methodInit != null;
			}
			if(methodTick == null) {
				methodTick = type.GetMethod("TickStopAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new Type[] { typeof(Tree) }, null);
				if(methodTick == null || methodTick.ReturnType != typeof(BehaveResult)) { methodTick = null; }
				tickIsShort = methodTick != null;
			}
			if(methodReset == null) {
				methodReset = type.GetMethod("ResetStopAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new Type[] { typeof(Tree) }, null);
				if(methodReset == null || methodReset.ReturnType != typeof(void)) { methodReset = null; }
				resetIsShort = methodReset != null;
			}
			propertyInit = type.GetProperty("StopAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, typeof(BehaveResult), new Type[0] { }, null);
			if(propertyInit != null) {
				if(methodTick == null) {
					methodTick = propertyInit.GetGetMethod();
					tickIsProperty = true;
				}
				if(methodReset == null) {
					methodReset = propertyInit.GetSetMethod();
					resetIsProperty = true;
				}
			}
			if(methodInit != null) {
				if(initIsShort) {
					SetInitForward(3, (TickForwardShort)(Delegate.CreateDelegate(typeof(TickForwardShort), target, methodInit)));
				} else {
					SetInitForward(3, (TickForward)(Delegate.CreateDelegate(typeof(TickForward), target, methodInit)));
				}
			}
			if(methodTick != null) {
				if(tickIsProperty) {
					SetTickForward(3, (TickForwardProperty)(Delegate.CreateDelegate(typeof(TickForwardProperty), target, methodTick)));
				} else if(tickIsShort) {
					SetTickForward(3, (TickForwardShort)(Delegate.CreateDelegate(typeof(TickForwardShort), target, methodTick)));
				} else {
					SetTickForward(3, (TickForward)(Delegate.CreateDelegate(typeof(TickForward), target, methodTick)));
				}
			}
			if(methodReset != null) {
				if(resetIsProperty) {
					SetResetForward(3, (ResetForwardProperty)(Delegate.CreateDelegate(typeof(ResetForwardProperty), target, methodReset)));
				} else if(resetIsShort) {
					SetResetForward(3, (ResetForwardShort)(Delegate.CreateDelegate(typeof(ResetForwardShort), target, methodReset)));
				} else {
					SetResetForward(3, (ResetForward)(Delegate.CreateDelegate(typeof(ResetForward), target, methodReset)));
				}
			}
			initIsShort = false;
			tickIsShort = false;
			resetIsShort = false;
			tickIsProperty = false;
			resetIsProperty = false;
			// Same search for the Wait stem, stored as ID 4; nodes 7 and 20 both reach whatever is
			// bound here.
			methodInit = type.GetMethod("InitWaitAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
			if(methodInit == null || methodInit.ReturnType != typeof(BehaveResult)) { methodInit = null; }
			methodTick = type.GetMethod("TickWaitAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
			if(methodTick == null || methodTick.ReturnType != typeof(BehaveResult)) { methodTick = null; }
			methodReset = type.GetMethod("ResetWaitAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
			if(methodReset == null || methodReset.ReturnType != typeof(void)) { methodReset = null; }
			if(methodInit == null) {
				methodInit = type.GetMethod("InitWaitAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new Type[] { typeof(Tree) }, null);
				if(methodInit == null || methodInit.ReturnType != typeof(BehaveResult)) { methodInit = null; }
				initIsShort = methodInit != null;
			}
			if(methodTick == null) {
				methodTick = type.GetMethod("TickWaitAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new Type[] { typeof(Tree) }, null);
				if(methodTick == null || methodTick.ReturnType != typeof(BehaveResult)) { methodTick = null; }
				tickIsShort = methodTick != null;
			}
			if(methodReset == null) {
				methodReset = type.GetMethod("ResetWaitAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new Type[] { typeof(Tree) }, null);
				if(methodReset == null || methodReset.ReturnType != typeof(void)) { methodReset = null; }
				resetIsShort = methodReset != null;
			}
			propertyInit = type.GetProperty("WaitAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, typeof(BehaveResult), new Type[0] { }, null);
			if(propertyInit != null) {
				if(methodTick == null) {
					methodTick = propertyInit.GetGetMethod();
					tickIsProperty = true;
				}
				if(methodReset == null) {
					methodReset = propertyInit.GetSetMethod();
					resetIsProperty = true;
				}
			}
			if(methodInit != null) {
				if(initIsShort) {
					SetInitForward(4, (TickForwardShort)(Delegate.CreateDelegate(typeof(TickForwardShort), target, methodInit)));
				} else {
					SetInitForward(4, (TickForward)(Delegate.CreateDelegate(typeof(TickForward), target, methodInit)));
				}
			}
			if(methodTick != null) {
				if(tickIsProperty) {
					SetTickForward(4, (TickForwardProperty)(Delegate.CreateDelegate(typeof(TickForwardProperty), target, methodTick)));
				} else if(tickIsShort) {
					SetTickForward(4, (TickForwardShort)(Delegate.CreateDelegate(typeof(TickForwardShort), target, methodTick)));
				} else {
					SetTickForward(4, (TickForward)(Delegate.CreateDelegate(typeof(TickForward), target, methodTick)));
				}
			}
			if(methodReset != null) {
				if(resetIsProperty) {
					SetResetForward(4, (ResetForwardProperty)(Delegate.CreateDelegate(typeof(ResetForwardProperty), target, methodReset)));
				} else if(resetIsShort) {
					SetResetForward(4, (ResetForwardShort)(Delegate.CreateDelegate(typeof(ResetForwardShort), target, methodReset)));
				} else {
					SetResetForward(4, (ResetForward)(Delegate.CreateDelegate(typeof(ResetForward), target, methodReset)));
				}
			}
			initIsShort = false;
			tickIsShort = false;
			resetIsShort = false;
			tickIsProperty = false;
			resetIsProperty = false;
			// Same search for the SeekPlayer stem, stored as ID 6.
			methodInit = type.GetMethod("InitSeekPlayerAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
			if(methodInit == null || methodInit.ReturnType != typeof(BehaveResult)) { methodInit = null; }
			methodTick = type.GetMethod("TickSeekPlayerAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
			if(methodTick == null || methodTick.ReturnType != typeof(BehaveResult)) { methodTick = null; }
			methodReset = type.GetMethod("ResetSeekPlayerAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
			if(methodReset == null || methodReset.ReturnType != typeof(void)) { methodReset = null; }
			if(methodInit == null) {
				methodInit = type.GetMethod("InitSeekPlayerAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new Type[] { typeof(Tree) }, null);
				if(methodInit == null || methodInit.ReturnType != typeof(BehaveResult)) { methodInit = null; }
				initIsShort = methodInit != null;
			}
			if(methodTick == null) {
				methodTick = type.GetMethod("TickSeekPlayerAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new Type[] { typeof(Tree) }, null);
				if(methodTick == null || methodTick.ReturnType != typeof(BehaveResult)) { methodTick = null; }
				tickIsShort = methodTick != null;
			}
			if(methodReset == null) {
				methodReset = type.GetMethod("ResetSeekPlayerAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new Type[] { typeof(Tree) }, null);
				if(methodReset == null || methodReset.ReturnType != typeof(void)) { methodReset = null; }
				resetIsShort = methodReset != null;
			}
			propertyInit = type.GetProperty("SeekPlayerAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, typeof(BehaveResult), new Type[0] { }, null);
			if(propertyInit != null) {
				if(methodTick == null) {
					methodTick = propertyInit.GetGetMethod();
					tickIsProperty = true;
				}
				if(methodReset == null) {
					methodReset = propertyInit.GetSetMethod();
					resetIsProperty = true;
				}
			}
			if(methodInit != null) {
				if(initIsShort) {
					SetInitForward(6, (TickForwardShort)(Delegate.CreateDelegate(typeof(TickForwardShort), target, methodInit)));
				} else {
					SetInitForward(6, (TickForward)(Delegate.CreateDelegate(typeof(TickForward), target, methodInit)));
				}
			}
			if(methodTick != null) {
				if(tickIsProperty) {
					SetTickForward(6, (TickForwardProperty)(Delegate.CreateDelegate(typeof(TickForwardProperty), target, methodTick)));
				} else if(tickIsShort) {
					SetTickForward(6, (TickForwardShort)(Delegate.CreateDelegate(typeof(TickForwardShort), target, methodTick)));
				} else {
					SetTickForward(6, (TickForward)(Delegate.CreateDelegate(typeof(TickForward), target, methodTick)));
				}
			}
			if(methodReset != null) {
				if(resetIsProperty) {
					SetResetForward(6, (ResetForwardProperty)(Delegate.CreateDelegate(typeof(ResetForwardProperty), target, methodReset)));
				} else if(resetIsShort) {
					SetResetForward(6, (ResetForwardShort)(Delegate.CreateDelegate(typeof(ResetForwardShort), target, methodReset)));
				} else {
					SetResetForward(6, (ResetForward)(Delegate.CreateDelegate(typeof(ResetForward), target, methodReset)));
				}
			}
			initIsShort = false;
			tickIsShort = false;
			resetIsShort = false;
			tickIsProperty = false;
			resetIsProperty = false;
			// Same search for the Attack stem, stored as ID 7.
			methodInit = type.GetMethod("InitAttackAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
			if(methodInit == null || methodInit.ReturnType != typeof(BehaveResult)) { methodInit = null; }
			methodTick = type.GetMethod("TickAttackAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
			if(methodTick == null || methodTick.ReturnType != typeof(BehaveResult)) { methodTick = null; }
			methodReset = type.GetMethod("ResetAttackAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
			if(methodReset == null || methodReset.ReturnType != typeof(void)) { methodReset = null; }
			if(methodInit == null) {
				methodInit = type.GetMethod("InitAttackAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new Type[] { typeof(Tree) }, null);
				if(methodInit == null || methodInit.ReturnType != typeof(BehaveResult)) { methodInit = null; }
				initIsShort = methodInit != null;
			}
			if(methodTick == null) {
				methodTick = type.GetMethod("TickAttackAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new Type[] { typeof(Tree) }, null);
				if(methodTick == null || methodTick.ReturnType != typeof(BehaveResult)) { methodTick = null; }
				tickIsShort = methodTick != null;
			}
			if(methodReset == null) {
				methodReset = type.GetMethod("ResetAttackAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new Type[] { typeof(Tree) }, null);
				if(methodReset == null || methodReset.ReturnType != typeof(void)) { methodReset = null; }
				resetIsShort = methodReset != null;
			}
			propertyInit = type.GetProperty("AttackAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, typeof(BehaveResult), new Type[0] { }, null);
			if(propertyInit != null) {
				if(methodTick == null) {
					methodTick = propertyInit.GetGetMethod();
					tickIsProperty = true;
				}
				if(methodReset == null) {
					methodReset = propertyInit.GetSetMethod();
					resetIsProperty = true;
				}
			}
			if(methodInit != null) {
				if(initIsShort) {
					SetInitForward(7, (TickForwardShort)(Delegate.CreateDelegate(typeof(TickForwardShort), target, methodInit)));
				} else {
					SetInitForward(7, (TickForward)(Delegate.CreateDelegate(typeof(TickForward), target, methodInit)));
				}
			}
			if(methodTick != null) {
				if(tickIsProperty) {
					SetTickForward(7, (TickForwardProperty)(Delegate.CreateDelegate(typeof(TickForwardProperty), target, methodTick)));
				} else if(tickIsShort) {
					SetTickForward(7, (TickForwardShort)(Delegate.CreateDelegate(typeof(TickForwardShort), target, methodTick)));
				} else {
					SetTickForward(7, (TickForward)(Delegate.CreateDelegate(typeof(TickForward), target, methodTick)));
				}
			}
			if(methodReset != null) {
				if(resetIsProperty) {
					SetResetForward(7, (ResetForwardProperty)(Delegate.CreateDelegate(typeof(ResetForwardProperty), target, methodReset)));
				} else if(resetIsShort) {
					SetResetForward(7, (ResetForwardShort)(Delegate.CreateDelegate(typeof(ResetForwardShort), target, methodReset)));
				} else {
					SetResetForward(7, (ResetForward)(Delegate.CreateDelegate(typeof(ResetForward), target, methodReset)));
				}
			}
			initIsShort = false;
			tickIsShort = false;
			resetIsShort = false;
			tickIsProperty = false;
			resetIsProperty = false;
			// Same search for the EnableBreath stem, stored as ID 13, which nodes 18 and 19 share.
			methodInit = type.GetMethod("InitEnableBreathAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
			if(methodInit == null || methodInit.ReturnType != typeof(BehaveResult)) { methodInit = null; }
			methodTick = type.GetMethod("TickEnableBreathAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
			if(methodTick == null || methodTick.ReturnType != typeof(BehaveResult)) { methodTick = null; }
			methodReset = type.GetMethod("ResetEnableBreathAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
			if(methodReset == null || methodReset.ReturnType != typeof(void)) { methodReset = null; }
			if(methodInit == null) {
				methodInit = type.GetMethod("InitEnableBreathAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new Type[] { typeof(Tree) }, null);
				if(methodInit == null || methodInit.ReturnType != typeof(BehaveResult)) { methodInit = null; }
				initIsShort = methodInit != null;
			}
			if(methodTick == null) {
				methodTick = type.GetMethod("TickEnableBreathAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new Type[] { typeof(Tree) }, null);
				if(methodTick == null || methodTick.ReturnType != typeof(BehaveResult)) { methodTick = null; }
				tickIsShort = methodTick != null;
			}
			if(methodReset == null) {
				methodReset = type.GetMethod("ResetEnableBreathAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new Type[] { typeof(Tree) }, null);
				if(methodReset == null || methodReset.ReturnType != typeof(void)) { methodReset = null; }
				resetIsShort = methodReset != null;
			}
			propertyInit = type.GetProperty("EnableBreathAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, typeof(BehaveResult), new Type[0] { }, null);
			if(propertyInit != null) {
				if(methodTick == null) {
					methodTick = propertyInit.GetGetMethod();
					tickIsProperty = true;
				}
				if(methodReset == null) {
					methodReset = propertyInit.GetSetMethod();
					resetIsProperty = true;
				}
			}
			if(methodInit != null) {
				if(initIsShort) {
					SetInitForward(13, (TickForwardShort)(Delegate.CreateDelegate(typeof(TickForwardShort), target, methodInit)));
				} else {
					SetInitForward(13, (TickForward)(Delegate.CreateDelegate(typeof(TickForward), target, methodInit)));
				}
			}
			if(methodTick != null) {
				if(tickIsProperty) {
					SetTickForward(13, (TickForwardProperty)(Delegate.CreateDelegate(typeof(TickForwardProperty), target, methodTick)));
				} else if(tickIsShort) {
					SetTickForward(13, (TickForwardShort)(Delegate.CreateDelegate(typeof(TickForwardShort), target, methodTick)));
				} else {
					SetTickForward(13, (TickForward)(Delegate.CreateDelegate(typeof(TickForward), target, methodTick)));
				}
			}
			if(methodReset != null) {
				if(resetIsProperty) {
					SetResetForward(13, (ResetForwardProperty)(Delegate.CreateDelegate(typeof(ResetForwardProperty), target, methodReset)));
				} else if(resetIsShort) {
					SetResetForward(13, (ResetForwardShort)(Delegate.CreateDelegate(typeof(ResetForwardShort), target, methodReset)));
				} else {
					SetResetForward(13, (ResetForward)(Delegate.CreateDelegate(typeof(ResetForward), target, methodReset)));
				}
			}
			initIsShort = false;
			tickIsShort = false;
			resetIsShort = false;
			tickIsProperty = false;
			resetIsProperty = false;
			// Same search for the Fly stem, stored as ID 14.
			methodInit = type.GetMethod("InitFlyAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
			if(methodInit == null || methodInit.ReturnType != typeof(BehaveResult)) { methodInit = null; }
			methodTick = type.GetMethod("TickFlyAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
			if(methodTick == null || methodTick.ReturnType != typeof(BehaveResult)) { methodTick = null; }
			methodReset = type.GetMethod("ResetFlyAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
			if(methodReset == null || methodReset.ReturnType != typeof(void)) { methodReset = null; }
			if(methodInit == null) {
				methodInit = type.GetMethod("InitFlyAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new Type[] { typeof(Tree) }, null);
				if(methodInit == null || methodInit.ReturnType != typeof(BehaveResult)) { methodInit = null; }
				initIsShort = methodInit != null;
			}
			if(methodTick == null) {
				methodTick = type.GetMethod("TickFlyAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new Type[] { typeof(Tree) }, null);
				if(methodTick == null || methodTick.ReturnType != typeof(BehaveResult)) { methodTick = null; }
				tickIsShort = methodTick != null;
			}
			if(methodReset == null) {
				methodReset = type.GetMethod("ResetFlyAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new Type[] { typeof(Tree) }, null);
				if(methodReset == null || methodReset.ReturnType != typeof(void)) { methodReset = null; }
				resetIsShort = methodReset != null;
			}
			propertyInit = type.GetProperty("FlyAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, typeof(BehaveResult), new Type[0] { }, null);
			if(propertyInit != null) {
				if(methodTick == null) {
					methodTick = propertyInit.GetGetMethod();
					tickIsProperty = true;
				}
				if(methodReset == null) {
					methodReset = propertyInit.GetSetMethod();
					resetIsProperty = true;
				}
			}
			if(methodInit != null) {
				if(initIsShort) {
					SetInitForward(14, (TickForwardShort)(Delegate.CreateDelegate(typeof(TickForwardShort), target, methodInit)));
				} else {
					SetInitForward(14, (TickForward)(Delegate.CreateDelegate(typeof(TickForward), target, methodInit)));
				}
			}
			if(methodTick != null) {
				if(tickIsProperty) {
					SetTickForward(14, (TickForwardProperty)(Delegate.CreateDelegate(typeof(TickForwardProperty), target, methodTick)));
				} else if(tickIsShort) {
					SetTickForward(14, (TickForwardShort)(Delegate.CreateDelegate(typeof(TickForwardShort), target, methodTick)));
				} else {
					SetTickForward(14, (TickForward)(Delegate.CreateDelegate(typeof(TickForward), target, methodTick)));
				}
			}
			if(methodReset != null) {
				if(resetIsProperty) {
					SetResetForward(14, (ResetForwardProperty)(Delegate.CreateDelegate(typeof(ResetForwardProperty), target, methodReset)));
				} else if(resetIsShort) {
					SetResetForward(14, (ResetForwardShort)(Delegate.CreateDelegate(typeof(ResetForwardShort), target, methodReset)));
				} else {
					SetResetForward(14, (ResetForward)(Delegate.CreateDelegate(typeof(ResetForward), target, methodReset)));
				}
			}
			initIsShort = false;
			tickIsShort = false;
			resetIsShort = false;
			tickIsProperty = false;
			resetIsProperty = false;
			// Decorator stems use the suffix Decorator instead of Action in method and property
			// names; this block stores ID 19.
			methodInit = type.GetMethod("InitWhilePlayerNotInRangeDecorator", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
			if(methodInit == null || methodInit.ReturnType != typeof(BehaveResult)) { methodInit = null; }
			methodTick = type.GetMethod("TickWhilePlayerNotInRangeDecorator", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
			if(methodTick == null || methodTick.ReturnType != typeof(BehaveResult)) { methodTick = null; }
			methodReset = type.GetMethod("ResetWhilePlayerNotInRangeDecorator", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
			if(methodReset == null || methodReset.ReturnType != typeof(void)) { methodReset = null; }
			if(methodInit == null) {
				methodInit = type.GetMethod("InitWhilePlayerNotInRangeDecorator", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new Type[] { typeof(Tree) }, null);
				if(methodInit == null || methodInit.ReturnType != typeof(BehaveResult)) { methodInit = null; }
				initIsShort = methodInit != null;
			}
			if(methodTick == null) {
				methodTick = type.GetMethod("TickWhilePlayerNotInRangeDecorator", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new Type[] { typeof(Tree) }, null);
				if(methodTick == null || methodTick.ReturnType != typeof(BehaveResult)) { methodTick = null; }
				tickIsShort = methodTick != null;
			}
			if(methodReset == null) {
				methodReset = type.GetMethod("ResetWhilePlayerNotInRangeDecorator", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new Type[] { typeof(Tree) }, null);
				if(methodReset == null || methodReset.ReturnType != typeof(void)) { methodReset = null; }
				resetIsShort = methodReset != null;
			}
			propertyInit = type.GetProperty("WhilePlayerNotInRangeDecorator", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, typeof(BehaveResult), new Type[0] { }, null);
			if(propertyInit != null) {
				if(methodTick == null) {
					methodTick = propertyInit.GetGetMethod();
					tickIsProperty = true;
				}
				if(methodReset == null) {
					methodReset = propertyInit.GetSetMethod();
					resetIsProperty = true;
				}
			}
			if(methodInit != null) {
				if(initIsShort) {
					SetInitForward(19, (TickForwardShort)(Delegate.CreateDelegate(typeof(TickForwardShort), target, methodInit)));
				} else {
					SetInitForward(19, (TickForward)(Delegate.CreateDelegate(typeof(TickForward), target, methodInit)));
				}
			}
			if(methodTick != null) {
				if(tickIsProperty) {
					SetTickForward(19, (TickForwardProperty)(Delegate.CreateDelegate(typeof(TickForwardProperty), target, methodTick)));
				} else if(tickIsShort) {
					SetTickForward(19, (TickForwardShort)(Delegate.CreateDelegate(typeof(TickForwardShort), target, methodTick)));
				} else {
					SetTickForward(19, (TickForward)(Delegate.CreateDelegate(typeof(TickForward), target, methodTick)));
				}
			}
			if(methodReset != null) {
				if(resetIsProperty) {
					SetResetForward(19, (ResetForwardProperty)(Delegate.CreateDelegate(typeof(ResetForwardProperty), target, methodReset)));
				} else if(resetIsShort) {
					SetResetForward(19, (ResetForwardShort)(Delegate.CreateDelegate(typeof(ResetForwardShort), target, methodReset)));
				} else {
					SetResetForward(19, (ResetForward)(Delegate.CreateDelegate(typeof(ResetForward), target, methodReset)));
				}
			}
			initIsShort = false;
			tickIsShort = false;
			resetIsShort = false;
			tickIsProperty = false;
			resetIsProperty = false;
			// Same search for the Duration decorator, stored as ID 20.
			methodInit = type.GetMethod("InitDurationDecorator", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
			if(methodInit == null || methodInit.ReturnType != typeof(BehaveResult)) { methodInit = null; }
			methodTick = type.GetMethod("TickDurationDecorator", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
			if(methodTick == null || methodTick.ReturnType != typeof(BehaveResult)) { methodTick = null; }
			methodReset = type.GetMethod("ResetDurationDecorator", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
			if(methodReset == null || methodReset.ReturnType != typeof(void)) { methodReset = null; }
			if(methodInit == null) {
				methodInit = type.GetMethod("InitDurationDecorator", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new Type[] { typeof(Tree) }, null);
				if(methodInit == null || methodInit.ReturnType != typeof(BehaveResult)) { methodInit = null; }
				initIsShort = methodInit != null;
			}
			if(methodTick == null) {
				methodTick = type.GetMethod("TickDurationDecorator", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new Type[] { typeof(Tree) }, null);
				if(methodTick == null || methodTick.ReturnType != typeof(BehaveResult)) { methodTick = null; }
				tickIsShort = methodTick != null;
			}
			if(methodReset == null) {
				methodReset = type.GetMethod("ResetDurationDecorator", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new Type[] { typeof(Tree) }, null);
				if(methodReset == null || methodReset.ReturnType != typeof(void)) { methodReset = null; }
				resetIsShort = methodReset != null;
			}
			propertyInit = type.GetProperty("DurationDecorator", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, typeof(BehaveResult), new Type[0] { }, null);
			if(propertyInit != null) {
				if(methodTick == null) {
					methodTick = propertyInit.GetGetMethod();
					tickIsProperty = true;
				}
				if(methodReset == null) {
					methodReset = propertyInit.GetSetMethod();
					resetIsProperty = true;
				}
			}
			if(methodInit != null) {
				if(initIsShort) {
					SetInitForward(20, (TickForwardShort)(Delegate.CreateDelegate(typeof(TickForwardShort), target, methodInit)));
				} else {
					SetInitForward(20, (TickForward)(Delegate.CreateDelegate(typeof(TickForward), target, methodInit)));
				}
			}
			if(methodTick != null) {
				if(tickIsProperty) {
					SetTickForward(20, (TickForwardProperty)(Delegate.CreateDelegate(typeof(TickForwardProperty), target, methodTick)));
				} else if(tickIsShort) {
					SetTickForward(20, (TickForwardShort)(Delegate.CreateDelegate(typeof(TickForwardShort), target, methodTick)));
				} else {
					SetTickForward(20, (TickForward)(Delegate.CreateDelegate(typeof(TickForward), target, methodTick)));
				}
			}
			if(methodReset != null) {
				if(resetIsProperty) {
					SetResetForward(20, (ResetForwardProperty)(Delegate.CreateDelegate(typeof(ResetForwardProperty), target, methodReset)));
				} else if(resetIsShort) {
					SetResetForward(20, (ResetForwardShort)(Delegate.CreateDelegate(typeof(ResetForwardShort), target, methodReset)));
				} else {
					SetResetForward(20, (ResetForward)(Delegate.CreateDelegate(typeof(ResetForward), target, methodReset)));
				}
			}
			initIsShort = false;
			tickIsShort = false;
			resetIsShort = false;
			tickIsProperty = false;
			resetIsProperty = false;
			// Same search for the IfPlayerInRange decorator, stored as ID 26.
			methodInit = type.GetMethod("InitIfPlayerInRangeDecorator", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
			if(methodInit == null || methodInit.ReturnType != typeof(BehaveResult)) { methodInit = null; }
			methodTick = type.GetMethod("TickIfPlayerInRangeDecorator", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
			if(methodTick == null || methodTick.ReturnType != typeof(BehaveResult)) { methodTick = null; }
			methodReset = type.GetMethod("ResetIfPlayerInRangeDecorator", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
			if(methodReset == null || methodReset.ReturnType != typeof(void)) { methodReset = null; }
			if(methodInit == null) {
				methodInit = type.GetMethod("InitIfPlayerInRangeDecorator", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new Type[] { typeof(Tree) }, null);
				if(methodInit == null || methodInit.ReturnType != typeof(BehaveResult)) { methodInit = null; }
				initIsShort = methodInit != null;
			}
			if(methodTick == null) {
				methodTick = type.GetMethod("TickIfPlayerInRangeDecorator", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new Type[] { typeof(Tree) }, null);
				if(methodTick == null || methodTick.ReturnType != typeof(BehaveResult)) { methodTick = null; }
				tickIsShort = methodTick != null;
			}
			if(methodReset == null) {
				methodReset = type.GetMethod("ResetIfPlayerInRangeDecorator", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new Type[] { typeof(Tree) }, null);
				if(methodReset == null || methodReset.ReturnType != typeof(void)) { methodReset = null; }
				resetIsShort = methodReset != null;
			}
			propertyInit = type.GetProperty("IfPlayerInRangeDecorator", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, typeof(BehaveResult), new Type[0] { }, null);
			if(propertyInit != null) {
				if(methodTick == null) {
					methodTick = propertyInit.GetGetMethod();
					tickIsProperty = true;
				}
				if(methodReset == null) {
					methodReset = propertyInit.GetSetMethod();
					resetIsProperty = true;
				}
			}
			if(methodInit != null) {
				if(initIsShort) {
					SetInitForward(26, (TickForwardShort)(Delegate.CreateDelegate(typeof(TickForwardShort), target, methodInit)));
				} else {
					SetInitForward(26, (TickForward)(Delegate.CreateDelegate(typeof(TickForward), target, methodInit)));
				}
			}
			if(methodTick != null) {
				if(tickIsProperty) {
					SetTickForward(26, (TickForwardProperty)(Delegate.CreateDelegate(typeof(TickForwardProperty), target, methodTick)));
				} else if(tickIsShort) {
					SetTickForward(26, (TickForwardShort)(Delegate.CreateDelegate(typeof(TickForwardShort), target, methodTick)));
				} else {
					SetTickForward(26, (TickForward)(Delegate.CreateDelegate(typeof(TickForward), target, methodTick)));
				}
			}
			if(methodReset != null) {
				if(resetIsProperty) {
					SetResetForward(26, (ResetForwardProperty)(Delegate.CreateDelegate(typeof(ResetForwardProperty), target, methodReset)));
				} else if(resetIsShort) {
					SetResetForward(26, (ResetForwardShort)(Delegate.CreateDelegate(typeof(ResetForwardShort), target, methodReset)));
				} else {
					SetResetForward(26, (ResetForward)(Delegate.CreateDelegate(typeof(ResetForward), target, methodReset)));
				}
			}
			initIsShort = false;
			tickIsShort = false;
			resetIsShort = false;
			tickIsProperty = false;
			resetIsProperty = false;
			// Last block: the IfPlayerHigh decorator, stored as ID 27.
			methodInit = type.GetMethod("InitIfPlayerHighDecorator", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
			if(methodInit == null || methodInit.ReturnType != typeof(BehaveResult)) { methodInit = null; }
			methodTick = type.GetMethod("TickIfPlayerHighDecorator", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
			if(methodTick == null || methodTick.ReturnType != typeof(BehaveResult)) { methodTick = null; }
			methodReset = type.GetMethod("ResetIfPlayerHighDecorator", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
			if(methodReset == null || methodReset.ReturnType != typeof(void)) { methodReset = null; }
			if(methodInit == null) {
				methodInit = type.GetMethod("InitIfPlayerHighDecorator", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new Type[] { typeof(Tree) }, null);
				if(methodInit == null || methodInit.ReturnType != typeof(BehaveResult)) { methodInit = null; }
				initIsShort = methodInit != null;
			}
			if(methodTick == null) {
				methodTick = type.GetMethod("TickIfPlayerHighDecorator", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new Type[] { typeof(Tree) }, null);
				if(methodTick == null || methodTick.ReturnType != typeof(BehaveResult)) { methodTick = null; }
				tickIsShort = methodTick != null;
			}
			if(methodReset == null) {
				methodReset = type.GetMethod("ResetIfPlayerHighDecorator", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new Type[] { typeof(Tree) }, null);
				if(methodReset == null || methodReset.ReturnType != typeof(void)) { methodReset = null; }
				resetIsShort = methodReset != null;
			}
			propertyInit = type.GetProperty("IfPlayerHighDecorator", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, typeof(BehaveResult), new Type[0] { }, null);
			if(propertyInit != null) {
				if(methodTick == null) {
					methodTick = propertyInit.GetGetMethod();
					tickIsProperty = true;
				}
				if(methodReset == null) {
					methodReset = propertyInit.GetSetMethod();
					resetIsProperty = true;
				}
			}
			if(methodInit != null) {
				if(initIsShort) {
					SetInitForward(27, (TickForwardShort)(Delegate.CreateDelegate(typeof(TickForwardShort), target, methodInit)));
				} else {
					SetInitForward(27, (TickForward)(Delegate.CreateDelegate(typeof(TickForward), target, methodInit)));
				}
			}
			if(methodTick != null) {
				if(tickIsProperty) {
					SetTickForward(27, (TickForwardProperty)(Delegate.CreateDelegate(typeof(TickForwardProperty), target, methodTick)));
				} else if(tickIsShort) {
					SetTickForward(27, (TickForwardShort)(Delegate.CreateDelegate(typeof(TickForwardShort), target, methodTick)));
				} else {
					SetTickForward(27, (TickForward)(Delegate.CreateDelegate(typeof(TickForward), target, methodTick)));
				}
			}
			if(methodReset != null) {
				if(resetIsProperty) {
					SetResetForward(27, (ResetForwardProperty)(Delegate.CreateDelegate(typeof(ResetForwardProperty), target, methodReset)));
				} else if(resetIsShort) {
					SetResetForward(27, (ResetForwardShort)(Delegate.CreateDelegate(typeof(ResetForwardShort), target, methodReset)));
				} else {
					SetResetForward(27, (ResetForward)(Delegate.CreateDelegate(typeof(ResetForward), target, methodReset)));
				}
			}
		}
	}
	/// <summary>
	/// Position of the root sequence's current child, 0 to 2. It is kept between ticks so a Running
	/// child is resumed, and Reset0 sets it back to 0.
	/// </summary>
	private int idx0;
	/// <summary>
	/// Set by Tick0 and cleared by Reset0, so Reset0 does nothing unless Tick0 ran since the last
	/// reset.
	/// </summary>
	private bool rst0;
	/// <summary>
	/// Root sequence of node 11, node 13 and node 19. A child's Success advances idx0 but returns
	/// Running, so at most one child finishes per tick, and any child's Failure fails the whole
	/// sequence. Trace: tick A, node 11 succeeds, idx0 becomes 1, Running; tick B, node 13
	/// succeeds, idx0 becomes 2, Running; tick C, node 19 succeeds, idx0 becomes 3, which is not
	/// below 3, so Reset0 runs and Success is returned.
	/// </summary>
	private BehaveResult Tick0(IAgent agent, Tree sender, object data) {
		// Set before the switch so that the Reset0 called inside this same call, when the sequence
		// ends, still finds work to do.
		this.rst0 = true;
		switch(this.idx0) {
		case 0:
			switch(this.Tick11(agent, sender, data)) {
			case BehaveResult.Success:
				this.idx0++;
				// 3 is the number of children; reaching it means all of them succeeded.
				if(this.idx0 < 3) {
					return BehaveResult.Running;
				} else {
					this.Reset0(agent, sender, data);
					return BehaveResult.Success;
				}
				break;
			case BehaveResult.Failure:
				// Failure resets all three children, not only the failing one, so the next tick
				// starts again at node 11.
				this.Reset0(agent, sender, data);
				return BehaveResult.Failure;
			// The child is still Running, so idx0 stays and the same child is ticked next time.
			default:
				return BehaveResult.Running;
			}
			break;
		case 1:
			switch(this.Tick13(agent, sender, data)) {
			case BehaveResult.Success:
				this.idx0++;
				if(this.idx0 < 3) {
					return BehaveResult.Running;
				} else {
					this.Reset0(agent, sender, data);
					return BehaveResult.Success;
				}
				break;
			case BehaveResult.Failure:
				this.Reset0(agent, sender, data);
				return BehaveResult.Failure;
			default:
				return BehaveResult.Running;
			}
			break;
		case 2:
			switch(this.Tick19(agent, sender, data)) {
			case BehaveResult.Success:
				this.idx0++;
				if(this.idx0 < 3) {
					return BehaveResult.Running;
				} else {
					this.Reset0(agent, sender, data);
					return BehaveResult.Success;
				}
				break;
			case BehaveResult.Failure:
				this.Reset0(agent, sender, data);
				return BehaveResult.Failure;
			default:
				return BehaveResult.Running;
			}
			break;
		// Reached only if idx0 is outside 0 to 2; the sequence then counts as finished and resets.
		default:
			this.Reset0(agent, sender, data);
			return BehaveResult.Success;
		}
	}
	/// <summary>
	/// Resets the index and then each child in order; each child's own rst flag turns its reset
	/// into a no-op if it was not ticked.
	/// </summary>
	private void Reset0(IAgent agent, Tree sender, object data) {
		if(this.rst0) {
			this.idx0 = 0;
			this.Reset11(agent, sender, data);
			this.Reset13(agent, sender, data);
			this.Reset19(agent, sender, data);
			this.rst0 = false;
		} else { return; }
	}
	/// <summary>
	/// Position of the current child of node 1, 0 to 2, kept between ticks like idx0.
	/// </summary>
	private int idx1;
	private bool rst1;
	/// <summary>
	/// Sequence under decorator 19: node 2 (ID 1 with "Run"), node 14 (decorator 20 around node 3)
	/// and node 15 (decorator 27 around node 16). Like the root it returns Running after each
	/// child's Success, so a full pass needs at least three calls.
	/// </summary>
	private BehaveResult Tick1(IAgent agent, Tree sender, object data) {
		this.rst1 = true;
		switch(this.idx1) {
		case 0:
			switch(this.Tick2(agent, sender, data)) {
			case BehaveResult.Success:
				this.idx1++;
				if(this.idx1 < 3) {
					return BehaveResult.Running;
				} else {
					this.Reset1(agent, sender, data);
					return BehaveResult.Success;
				}
				break;
			case BehaveResult.Failure:
				// Failure here resets all of node 1; node 11 then resets itself as well and
				// reports Failure to the root.
				this.Reset1(agent, sender, data);
				return BehaveResult.Failure;
			default:
				return BehaveResult.Running;
			}
			break;
		case 1:
			switch(this.Tick14(agent, sender, data)) {
			case BehaveResult.Success:
				this.idx1++;
				if(this.idx1 < 3) {
					return BehaveResult.Running;
				} else {
					this.Reset1(agent, sender, data);
					return BehaveResult.Success;
				}
				break;
			case BehaveResult.Failure:
				this.Reset1(agent, sender, data);
				return BehaveResult.Failure;
			default:
				return BehaveResult.Running;
			}
			break;
		case 2:
			switch(this.Tick15(agent, sender, data)) {
			case BehaveResult.Success:
				this.idx1++;
				if(this.idx1 < 3) {
					return BehaveResult.Running;
				} else {
					this.Reset1(agent, sender, data);
					return BehaveResult.Success;
				}
				break;
			case BehaveResult.Failure:
				this.Reset1(agent, sender, data);
				return BehaveResult.Failure;
			default:
				return BehaveResult.Running;
			}
			break;
		default:
			this.Reset1(agent, sender, data);
			return BehaveResult.Success;
		}
	}
	/// <summary>
	/// Resets node 2, node 14 and node 15 in sequence order; node 11 calls this both when it resets
	/// and when its decorator is still Running and node 1 has finished.
	/// </summary>
	private void Reset1(IAgent agent, Tree sender, object data) {
		if(this.rst1) {
			this.idx1 = 0;
			this.Reset2(agent, sender, data);
			this.Reset14(agent, sender, data);
			this.Reset15(agent, sender, data);
			this.rst1 = false;
		} else { return; }
	}
	/// <summary>
	/// True when the next call is a fresh start for node 2; passed to TickAgent as its init flag.
	/// </summary>
	private bool init2 = true;
	private bool rst2;
	/// <summary>
	/// Leaf node for ID 1 with "Run" and float 0. The call goes through the sender, so when an
	/// outer tree drives this one, that tree's forwards handle the ID. Success or Failure resets
	/// the node, which also calls ResetAgent, before returning.
	/// </summary>
	private BehaveResult Tick2(IAgent agent, Tree sender, object data) {
		this.rst2 = true;
		BehaveResult result = sender.TickAgent(agent, 1, this.init2, sender, "Run", 0, data);
		sender.LastTickedAction = 1;
		// Example: results Running, Running, Success give init flags true, false, false on the
		// three calls, and the reset after Success sets init2 back to true for the next run.
		this.init2 = (result != BehaveResult.Running);
		if(result == BehaveResult.Success) {
			this.Reset2(agent, sender, data);
			return BehaveResult.Success;
		} else if(result == BehaveResult.Failure) {
			this.Reset2(agent, sender, data);
			return BehaveResult.Failure;
		}
		return result;
	}
	/// <summary>
	/// Calls ResetAgent with the same string and float as the tick, so forwards shared by several
	/// ID 1 nodes get the same "Run" on reset.
	/// </summary>
	private void Reset2(IAgent agent, Tree sender, object data) {
		if(this.rst2) {
			this.init2 = true;
			sender.ResetAgent(agent, 1, sender, "Run", 0, data);
			this.rst2 = false;
		} else { return; }
	}
	private bool init3 = true;
	private bool rst3;
	/// <summary>
	/// Leaf node for ID 6 with an empty string and float 12, the child of decorator 20 in node 14;
	/// it follows the same init and reset pattern as node 2.
	/// </summary>
	private BehaveResult Tick3(IAgent agent, Tree sender, object data) {
		this.rst3 = true;
		BehaveResult result = sender.TickAgent(agent, 6, this.init3, sender, string.Empty, 12, data);
		sender.LastTickedAction = 6;
		this.init3 = (result != BehaveResult.Running);
		if(result == BehaveResult.Success) {
			this.Reset3(agent, sender, data);
			return BehaveResult.Success;
		} else if(result == BehaveResult.Failure) {
			this.Reset3(agent, sender, data);
			return BehaveResult.Failure;
		}
		return result;
	}
	/// <summary>
	/// Resets ID 6 with the same float 12 the tick used.
	/// </summary>
	private void Reset3(IAgent agent, Tree sender, object data) {
		if(this.rst3) {
			this.init3 = true;
			sender.ResetAgent(agent, 6, sender, string.Empty, 12, data);
			this.rst3 = false;
		} else { return; }
	}
	/// <summary>
	/// Position in node 4's four children, kept between ticks.
	/// </summary>
	private int idx4;
	private bool rst4;
	/// <summary>
	/// Sequence under decorator 26: node 5 (ID 3), node 12 (priority choice), node 6 (ID 7) and
	/// node 7 (ID 4 with float 1). Unlike the root, a child's Success makes Tick4 call itself at
	/// once, so several children can finish in one tick. Trace: node 5 succeeds, idx4 becomes 1,
	/// and the recursive call ticks node 12 in the same tick; if node 12 returns Running, Running
	/// is returned with idx4 still 1.
	/// </summary>
	private BehaveResult Tick4(IAgent agent, Tree sender, object data) {
		this.rst4 = true;
		switch(this.idx4) {
		case 0:
			switch(this.Tick5(agent, sender, data)) {
			case BehaveResult.Success:
				this.idx4++;
				if(this.idx4 < 4) {
					// idx4 - 1 is the position just completed, 0 to 2 here, because a value of 4
					// takes the else branch; every listed case makes the same recursive call.
					switch(this.idx4 - 1) {
					case 0:
						return this.Tick4(agent, sender, data);
					case 1:
						return this.Tick4(agent, sender, data);
					case 2:
						return this.Tick4(agent, sender, data);
					case 3:
						return this.Tick4(agent, sender, data);
					}
					return BehaveResult.Running;
				} else {
					this.Reset4(agent, sender, data);
					return BehaveResult.Success;
				}
				break;
			case BehaveResult.Failure:
				// Failure resets all four children, so a later run starts again at node 5.
				this.Reset4(agent, sender, data);
				return BehaveResult.Failure;
			default:
				return BehaveResult.Running;
			}
			break;
		case 1:
			switch(this.Tick12(agent, sender, data)) {
			case BehaveResult.Success:
				this.idx4++;
				if(this.idx4 < 4) {
					switch(this.idx4 - 1) {
					case 0:
						return this.Tick4(agent, sender, data);
					case 1:
						return this.Tick4(agent, sender, data);
					case 2:
						return this.Tick4(agent, sender, data);
					case 3:
						return this.Tick4(agent, sender, data);
					}
					return BehaveResult.Running;
				} else {
					this.Reset4(agent, sender, data);
					return BehaveResult.Success;
				}
				break;
			case BehaveResult.Failure:
				this.Reset4(agent, sender, data);
				return BehaveResult.Failure;
			default:
				return BehaveResult.Running;
			}
			break;
		case 2:
			switch(this.Tick6(agent, sender, data)) {
			case BehaveResult.Success:
				this.idx4++;
				if(this.idx4 < 4) {
					switch(this.idx4 - 1) {
					case 0:
						return this.Tick4(agent, sender, data);
					case 1:
						return this.Tick4(agent, sender, data);
					case 2:
						return this.Tick4(agent, sender, data);
					case 3:
						return this.Tick4(agent, sender, data);
					}
					return BehaveResult.Running;
				} else {
					this.Reset4(agent, sender, data);
					return BehaveResult.Success;
				}
				break;
			case BehaveResult.Failure:
				this.Reset4(agent, sender, data);
				return BehaveResult.Failure;
			default:
				return BehaveResult.Running;
			}
			break;
		case 3:
			switch(this.Tick7(agent, sender, data)) {
			case BehaveResult.Success:
				this.idx4++;
				if(this.idx4 < 4) {
					switch(this.idx4 - 1) {
					case 0:
						return this.Tick4(agent, sender, data);
					case 1:
						return this.Tick4(agent, sender, data);
					case 2:
						return this.Tick4(agent, sender, data);
					case 3:
						return this.Tick4(agent, sender, data);
					}
					return BehaveResult.Running;
				} else {
					this.Reset4(agent, sender, data);
					return BehaveResult.Success;
				}
				break;
			case BehaveResult.Failure:
				this.Reset4(agent, sender, data);
				return BehaveResult.Failure;
			default:
				return BehaveResult.Running;
			}
			break;
		default:
			this.Reset4(agent, sender, data);
			return BehaveResult.Success;
		}
	}
	/// <summary>
	/// Resets node 5, node 12, node 6 and node 7 in sequence order.
	/// </summary>
	private void Reset4(IAgent agent, Tree sender, object data) {
		if(this.rst4) {
			this.idx4 = 0;
			this.Reset5(agent, sender, data);
			this.Reset12(agent, sender, data);
			this.Reset6(agent, sender, data);
			this.Reset7(agent, sender, data);
			this.rst4 = false;
		} else { return; }
	}
	private bool init5 = true;
	private bool rst5;
	/// <summary>
	/// Leaf node for ID 3 with an empty string and float 0, the first step of node 4.
	/// </summary>
	private BehaveResult Tick5(IAgent agent, Tree sender, object data) {
		this.rst5 = true;
		BehaveResult result = sender.TickAgent(agent, 3, this.init5, sender, string.Empty, 0, data);
		sender.LastTickedAction = 3;
		this.init5 = (result != BehaveResult.Running);
		if(result == BehaveResult.Success) {
			this.Reset5(agent, sender, data);
			return BehaveResult.Success;
		} else if(result == BehaveResult.Failure) {
			this.Reset5(agent, sender, data);
			return BehaveResult.Failure;
		}
		return result;
	}
	private void Reset5(IAgent agent, Tree sender, object data) {
		if(this.rst5) {
			this.init5 = true;
			sender.ResetAgent(agent, 3, sender, string.Empty, 0, data);
			this.rst5 = false;
		} else { return; }
	}
	private bool init6 = true;
	private bool rst6;
	/// <summary>
	/// Leaf node for ID 7, ticked after the priority choice in node 4 succeeds.
	/// </summary>
	private BehaveResult Tick6(IAgent agent, Tree sender, object data) {
		this.rst6 = true;
		BehaveResult result = sender.TickAgent(agent, 7, this.init6, sender, string.Empty, 0, data);
		sender.LastTickedAction = 7;
		this.init6 = (result != BehaveResult.Running);
		if(result == BehaveResult.Success) {
			this.Reset6(agent, sender, data);
			return BehaveResult.Success;
		} else if(result == BehaveResult.Failure) {
			this.Reset6(agent, sender, data);
			return BehaveResult.Failure;
		}
		return result;
	}
	private void Reset6(IAgent agent, Tree sender, object data) {
		if(this.rst6) {
			this.init6 = true;
			sender.ResetAgent(agent, 7, sender, string.Empty, 0, data);
			this.rst6 = false;
		} else { return; }
	}
	private bool init7 = true;
	private bool rst7;
	/// <summary>
	/// Leaf node for ID 4 with float 1, the last step of node 4; its Success makes idx4 reach 4 and
	/// finishes node 4.
	/// </summary>
	private BehaveResult Tick7(IAgent agent, Tree sender, object data) {
		this.rst7 = true;
		BehaveResult result = sender.TickAgent(agent, 4, this.init7, sender, string.Empty, 1, data);
		sender.LastTickedAction = 4;
		this.init7 = (result != BehaveResult.Running);
		if(result == BehaveResult.Success) {
			this.Reset7(agent, sender, data);
			return BehaveResult.Success;
		} else if(result == BehaveResult.Failure) {
			this.Reset7(agent, sender, data);
			return BehaveResult.Failure;
		}
		return result;
	}
	private void Reset7(IAgent agent, Tree sender, object data) {
		if(this.rst7) {
			this.init7 = true;
			sender.ResetAgent(agent, 4, sender, string.Empty, 1, data);
			this.rst7 = false;
		} else { return; }
	}
	private bool init8 = true;
	private bool rst8;
	/// <summary>
	/// Leaf node for ID 1 with "Attack1", the branch node 12 runs for PriorityOutput1.
	/// </summary>
	private BehaveResult Tick8(IAgent agent, Tree sender, object data) {
		this.rst8 = true;
		BehaveResult result = sender.TickAgent(agent, 1, this.init8, sender, "Attack1", 0, data);
		sender.LastTickedAction = 1;
		this.init8 = (result != BehaveResult.Running);
		if(result == BehaveResult.Success) {
			this.Reset8(agent, sender, data);
			return BehaveResult.Success;
		} else if(result == BehaveResult.Failure) {
			this.Reset8(agent, sender, data);
			return BehaveResult.Failure;
		}
		return result;
	}
	private void Reset8(IAgent agent, Tree sender, object data) {
		if(this.rst8) {
			this.init8 = true;
			sender.ResetAgent(agent, 1, sender, "Attack1", 0, data);
			this.rst8 = false;
		} else { return; }
	}
	private bool init9 = true;
	private bool rst9;
	/// <summary>
	/// Leaf node for ID 1 with "Attack2", the branch for PriorityOutput2.
	/// </summary>
	private BehaveResult Tick9(IAgent agent, Tree sender, object data) {
		this.rst9 = true;
		BehaveResult result = sender.TickAgent(agent, 1, this.init9, sender, "Attack2", 0, data);
		sender.LastTickedAction = 1;
		this.init9 = (result != BehaveResult.Running);
		if(result == BehaveResult.Success) {
			this.Reset9(agent, sender, data);
			return BehaveResult.Success;
		} else if(result == BehaveResult.Failure) {
			this.Reset9(agent, sender, data);
			return BehaveResult.Failure;
		}
		return result;
	}
	private void Reset9(IAgent agent, Tree sender, object data) {
		if(this.rst9) {
			this.init9 = true;
			sender.ResetAgent(agent, 1, sender, "Attack2", 0, data);
			this.rst9 = false;
		} else { return; }
	}
	private bool init10 = true;
	private bool rst10;
	/// <summary>
	/// Leaf node for ID 1 with "Breath fire", the first step of node 17.
	/// </summary>
	private BehaveResult Tick10(IAgent agent, Tree sender, object data) {
		this.rst10 = true;
		BehaveResult result = sender.TickAgent(agent, 1, this.init10, sender, "Breath fire", 0, data);
		sender.LastTickedAction = 1;
		this.init10 = (result != BehaveResult.Running);
		if(result == BehaveResult.Success) {
			this.Reset10(agent, sender, data);
			return BehaveResult.Success;
		} else if(result == BehaveResult.Failure) {
			this.Reset10(agent, sender, data);
			return BehaveResult.Failure;
		}
		return result;
	}
	private void Reset10(IAgent agent, Tree sender, object data) {
		if(this.rst10) {
			this.init10 = true;
			sender.ResetAgent(agent, 1, sender, "Breath fire", 0, data);
			this.rst10 = false;
		} else { return; }
	}
	private bool init11 = true;
	private bool rst11;
	/// <summary>
	/// Decorator node for ID 19 with float 8.5 around node 1. On decorator Success the child is
	/// ticked and its finished result is passed up; on decorator Failure the node resets and
	/// reports Success, so the root moves on instead of failing; on decorator Running the child is
	/// ticked but its result is hidden, the child is reset when it finishes, and Running is
	/// reported.
	/// </summary>
	private BehaveResult Tick11(IAgent agent, Tree sender, object data) {
		this.rst11 = true;
		BehaveResult result = sender.TickAgent(agent, 19, this.init11, sender, string.Empty, 8.5f, data);
		sender.LastTickedDecorator = 19;
		switch(result) {
		case BehaveResult.Success:
			switch(this.Tick1(agent, sender, data)) {
			case BehaveResult.Success:
				this.Reset11(agent, sender, data);
				return BehaveResult.Success;
			case BehaveResult.Failure:
				this.Reset11(agent, sender, data);
				return BehaveResult.Failure;
			default:
				// init11 is cleared only when the node stays Running, so the decorator gets init
				// true again after any reset.
				this.init11 = false;
				return BehaveResult.Running;
			}
			break;
		case BehaveResult.Failure:
			// Example: if ID 19's tick returns Failure on the first call, Tick11 returns Success
			// without ticking node 1, and the root moves to node 13 on the next tick.
			this.Reset11(agent, sender, data);
			return BehaveResult.Success;
		default:
			// Decorator still Running: the child's finished result is dropped. Example: node 1
			// completes its three steps with Success while ID 19 is still Running; node 1 is reset
			// and starts again at "Run" on the next tick, so the child repeats until the decorator
			// stops returning Running.
			switch(this.Tick1(agent, sender, data)) {
			case BehaveResult.Success:
				this.Reset1(agent, sender, data);
				break;
			case BehaveResult.Failure:
				this.Reset1(agent, sender, data);
				break;
			}
			this.init11 = false;
			return BehaveResult.Running;
		}
	}
	/// <summary>
	/// Resets the decorator through ResetAgent, with the same empty string and 8.5, before its
	/// child.
	/// </summary>
	private void Reset11(IAgent agent, Tree sender, object data) {
		if(this.rst11) {
			this.init11 = true;
			sender.ResetAgent(agent, 19, sender, string.Empty, 8.5f, data);
			this.Reset1(agent, sender, data);
			this.rst11 = false;
		} else { return; }
	}
	/// <summary>
	/// Holds the chosen branch's node number (8, 9 or 17), not a position; Reset12 sets it to 0,
	/// meaning no branch is chosen.
	/// </summary>
	private int idx12;
	private bool rst12;
	/// <summary>
	/// Priority selector: on a fresh start it asks the agent which of three outputs ranks highest,
	/// then keeps ticking only that branch until it finishes, without asking again while it runs.
	/// </summary>
	private BehaveResult Tick12(IAgent agent, Tree sender, object data) {
		this.rst12 = true;
		if(this.init12) {
			// The array {0, 1, 2} goes to agent.SelectTopPriority and the int it returns is cast
			// to PriorityType. PriorityOutput1, 2 and 3 lead to nodes 8, 9 and 17; any other
			// value, Unknown included, fails the node at once, before rst12 matters for any branch
			// and without changing init12.
			switch((PriorityType)agent.SelectTopPriority(sender, new int[] {
				0,
				1,
				2
			})) {
			case PriorityType.PriorityOutput1:
				this.idx12 = 8;
				break;
			case PriorityType.PriorityOutput2:
				this.idx12 = 9;
				break;
			case PriorityType.PriorityOutput3:
				this.idx12 = 17;
				break;
			case PriorityType.Unknown:
				return BehaveResult.Failure;
			default:
				return BehaveResult.Failure;
			}
		}
		// Starts as Failure so that an idx12 matching no branch gives Failure.
		BehaveResult result = BehaveResult.Failure;
		switch(this.idx12) {
		case 8:
			result = this.Tick8(agent, sender, data);
			break;
		case 9:
			result = this.Tick9(agent, sender, data);
			break;
		case 17:
			result = this.Tick17(agent, sender, data);
			break;
		}
		// Example: SelectTopPriority gives PriorityOutput3 and node 17 returns Running, so init12
		// becomes false; on the next tick the selection is skipped and node 17 goes on; when it
		// returns Success, Reset12 sets init12 to true and idx12 to 0.
		switch(result) {
		case BehaveResult.Success:
			this.Reset12(agent, sender, data);
			return BehaveResult.Success;
		case BehaveResult.Failure:
			this.Reset12(agent, sender, data);
			return BehaveResult.Failure;
		case BehaveResult.Running:
			this.init12 = false;
			return BehaveResult.Running;
		}
		return BehaveResult.Failure;
	}
	/// <summary>
	/// Resets all three branches; only the branch actually ticked has its rst flag set, so the
	/// other two return at once.
	/// </summary>
	private void Reset12(IAgent agent, Tree sender, object data) {
		if(this.rst12) {
			this.init12 = true;
			this.idx12 = 0;
			this.Reset8(agent, sender, data);
			this.Reset9(agent, sender, data);
			this.Reset17(agent, sender, data);
			this.rst12 = false;
		} else { return; }
	}
	private bool init13 = true;
	private bool rst13;
	/// <summary>
	/// Decorator node for ID 26 with float 8.5 around node 4, with the same Success, Failure and
	/// Running handling as node 11.
	/// </summary>
	private BehaveResult Tick13(IAgent agent, Tree sender, object data) {
		this.rst13 = true;
		BehaveResult result = sender.TickAgent(agent, 26, this.init13, sender, string.Empty, 8.5f, data);
		sender.LastTickedDecorator = 26;
		switch(result) {
		case BehaveResult.Success:
			switch(this.Tick4(agent, sender, data)) {
			case BehaveResult.Success:
				this.Reset13(agent, sender, data);
				return BehaveResult.Success;
			case BehaveResult.Failure:
				this.Reset13(agent, sender, data);
				return BehaveResult.Failure;
			default:
				this.init13 = false;
				return BehaveResult.Running;
			}
			break;
		case BehaveResult.Failure:
			// A failing decorator 26 still gives Success, so the root goes on to node 19 even when
			// node 4 never ran.
			this.Reset13(agent, sender, data);
			return BehaveResult.Success;
		default:
			// While ID 26 returns Running, node 4 is restarted each time it finishes, so its Stop,
			// choice, attack and wait steps can repeat within one pass of this node.
			switch(this.Tick4(agent, sender, data)) {
			case BehaveResult.Success:
				this.Reset4(agent, sender, data);
				break;
			case BehaveResult.Failure:
				this.Reset4(agent, sender, data);
				break;
			}
			this.init13 = false;
			return BehaveResult.Running;
		}
	}
	/// <summary>
	/// Resets ID 26 with the same float before node 4.
	/// </summary>
	private void Reset13(IAgent agent, Tree sender, object data) {
		if(this.rst13) {
			this.init13 = true;
			sender.ResetAgent(agent, 26, sender, string.Empty, 8.5f, data);
			this.Reset4(agent, sender, data);
			this.rst13 = false;
		} else { return; }
	}
	private bool init14 = true;
	private bool rst14;
	/// <summary>
	/// Decorator node for ID 20 with "ChaseTimer" and float 0.5 around node 3, handled like node
	/// 11.
	/// </summary>
	private BehaveResult Tick14(IAgent agent, Tree sender, object data) {
		this.rst14 = true;
		BehaveResult result = sender.TickAgent(agent, 20, this.init14, sender, "ChaseTimer", 0.5f, data);
		sender.LastTickedDecorator = 20;
		switch(result) {
		case BehaveResult.Success:
			switch(this.Tick3(agent, sender, data)) {
			case BehaveResult.Success:
				this.Reset14(agent, sender, data);
				return BehaveResult.Success;
			case BehaveResult.Failure:
				this.Reset14(agent, sender, data);
				return BehaveResult.Failure;
			default:
				this.init14 = false;
				return BehaveResult.Running;
			}
			break;
		case BehaveResult.Failure:
			this.Reset14(agent, sender, data);
			return BehaveResult.Success;
		default:
			// While ID 20 keeps returning Running, node 3 is restarted each time it finishes, so
			// ID 6 can run several times in one pass of this node.
			switch(this.Tick3(agent, sender, data)) {
			case BehaveResult.Success:
				this.Reset3(agent, sender, data);
				break;
			case BehaveResult.Failure:
				this.Reset3(agent, sender, data);
				break;
			}
			this.init14 = false;
			return BehaveResult.Running;
		}
	}
	/// <summary>
	/// Resets ID 20 with "ChaseTimer" and 0.5 before node 3.
	/// </summary>
	private void Reset14(IAgent agent, Tree sender, object data) {
		if(this.rst14) {
			this.init14 = true;
			sender.ResetAgent(agent, 20, sender, "ChaseTimer", 0.5f, data);
			this.Reset3(agent, sender, data);
			this.rst14 = false;
		} else { return; }
	}
	private bool init15 = true;
	private bool rst15;
	/// <summary>
	/// Decorator node for ID 27 around node 16, the last step of node 1. A Failure from ID 27 gives
	/// Success, so node 1 can finish without ever ticking node 16.
	/// </summary>
	private BehaveResult Tick15(IAgent agent, Tree sender, object data) {
		this.rst15 = true;
		BehaveResult result = sender.TickAgent(agent, 27, this.init15, sender, string.Empty, 0, data);
		sender.LastTickedDecorator = 27;
		switch(result) {
		case BehaveResult.Success:
			switch(this.Tick16(agent, sender, data)) {
			case BehaveResult.Success:
				this.Reset15(agent, sender, data);
				return BehaveResult.Success;
			case BehaveResult.Failure:
				this.Reset15(agent, sender, data);
				return BehaveResult.Failure;
			default:
				this.init15 = false;
				return BehaveResult.Running;
			}
			break;
		case BehaveResult.Failure:
			this.Reset15(agent, sender, data);
			return BehaveResult.Success;
		default:
			switch(this.Tick16(agent, sender, data)) {
			case BehaveResult.Success:
				this.Reset16(agent, sender, data);
				break;
			case BehaveResult.Failure:
				this.Reset16(agent, sender, data);
				break;
			}
			this.init15 = false;
			return BehaveResult.Running;
		}
	}
	/// <summary>
	/// Resets ID 27 before node 16.
	/// </summary>
	private void Reset15(IAgent agent, Tree sender, object data) {
		if(this.rst15) {
			this.init15 = true;
			sender.ResetAgent(agent, 27, sender, string.Empty, 0, data);
			this.Reset16(agent, sender, data);
			this.rst15 = false;
		} else { return; }
	}
	private bool init16 = true;
	private bool rst16;
	/// <summary>
	/// Leaf node for ID 14 with an empty string and float 0, the only child of decorator 27.
	/// </summary>
	private BehaveResult Tick16(IAgent agent, Tree sender, object data) {
		this.rst16 = true;
		BehaveResult result = sender.TickAgent(agent, 14, this.init16, sender, string.Empty, 0, data);
		sender.LastTickedAction = 14;
		this.init16 = (result != BehaveResult.Running);
		if(result == BehaveResult.Success) {
			this.Reset16(agent, sender, data);
			return BehaveResult.Success;
		} else if(result == BehaveResult.Failure) {
			this.Reset16(agent, sender, data);
			return BehaveResult.Failure;
		}
		return result;
	}
	private void Reset16(IAgent agent, Tree sender, object data) {
		if(this.rst16) {
			this.init16 = true;
			sender.ResetAgent(agent, 14, sender, string.Empty, 0, data);
			this.rst16 = false;
		} else { return; }
	}
	/// <summary>
	/// Position in node 17's three children, kept between ticks.
	/// </summary>
	private int idx17;
	private bool rst17;
	/// <summary>
	/// Sequence for the third priority branch: node 10 (ID 1 with "Breath fire"), node 20 (ID 4
	/// with float 0.1), node 18 (ID 13 with "True"). Only the first child's Success leads to an
	/// immediate recursive call: after node 10 succeeds, node 20 runs in the same tick; after node
	/// 20 succeeds, idx17 is 2, the inner switch has no matching case, and Running is returned, so
	/// node 18 waits for the next tick.
	/// </summary>
	private BehaveResult Tick17(IAgent agent, Tree sender, object data) {
		this.rst17 = true;
		switch(this.idx17) {
		case 0:
			switch(this.Tick10(agent, sender, data)) {
			case BehaveResult.Success:
				this.idx17++;
				if(this.idx17 < 3) {
					// idx17 - 1 is 0 only right after node 10 succeeds; other completed positions
					// fall through to the Running return.
					switch(this.idx17 - 1) {
					case 0:
						return this.Tick17(agent, sender, data);
					}
					return BehaveResult.Running;
				} else {
					this.Reset17(agent, sender, data);
					return BehaveResult.Success;
				}
				break;
			case BehaveResult.Failure:
				// Failure resets all three children, and node 12 then resets itself and fails too.
				this.Reset17(agent, sender, data);
				return BehaveResult.Failure;
			default:
				return BehaveResult.Running;
			}
			break;
		case 1:
			switch(this.Tick20(agent, sender, data)) {
			case BehaveResult.Success:
				this.idx17++;
				if(this.idx17 < 3) {
					switch(this.idx17 - 1) {
					case 0:
						return this.Tick17(agent, sender, data);
					}
					return BehaveResult.Running;
				} else {
					this.Reset17(agent, sender, data);
					return BehaveResult.Success;
				}
				break;
			case BehaveResult.Failure:
				this.Reset17(agent, sender, data);
				return BehaveResult.Failure;
			default:
				return BehaveResult.Running;
			}
			break;
		case 2:
			switch(this.Tick18(agent, sender, data)) {
			case BehaveResult.Success:
				this.idx17++;
				if(this.idx17 < 3) {
					switch(this.idx17 - 1) {
					case 0:
						return this.Tick17(agent, sender, data);
					}
					return BehaveResult.Running;
				} else {
					this.Reset17(agent, sender, data);
					return BehaveResult.Success;
				}
				break;
			case BehaveResult.Failure:
				this.Reset17(agent, sender, data);
				return BehaveResult.Failure;
			default:
				return BehaveResult.Running;
			}
			break;
		default:
			this.Reset17(agent, sender, data);
			return BehaveResult.Success;
		}
	}
	/// <summary>
	/// Resets the children in sequence order: node 10, node 20, node 18.
	/// </summary>
	private void Reset17(IAgent agent, Tree sender, object data) {
		if(this.rst17) {
			this.idx17 = 0;
			this.Reset10(agent, sender, data);
			this.Reset20(agent, sender, data);
			this.Reset18(agent, sender, data);
			this.rst17 = false;
		} else { return; }
	}
	private bool init18 = true;
	private bool rst18;
	/// <summary>
	/// Leaf node for ID 13 with Boolean.TrueString, the last step of node 17; node 19 uses the same
	/// ID with Boolean.FalseString, so forwards for ID 13 get the value as text.
	/// </summary>
	private BehaveResult Tick18(IAgent agent, Tree sender, object data) {
		this.rst18 = true;
		BehaveResult result = sender.TickAgent(agent, 13, this.init18, sender, Boolean.TrueString, 0, data);
		sender.LastTickedAction = 13;
		this.init18 = (result != BehaveResult.Running);
		if(result == BehaveResult.Success) {
			this.Reset18(agent, sender, data);
			return BehaveResult.Success;
		} else if(result == BehaveResult.Failure) {
			this.Reset18(agent, sender, data);
			return BehaveResult.Failure;
		}
		return result;
	}
	private void Reset18(IAgent agent, Tree sender, object data) {
		if(this.rst18) {
			this.init18 = true;
			sender.ResetAgent(agent, 13, sender, Boolean.TrueString, 0, data);
			this.rst18 = false;
		} else { return; }
	}
	private bool init19 = true;
	private bool rst19;
	/// <summary>
	/// Last root step: ID 13 with Boolean.FalseString, ticked once node 13 has finished or was
	/// skipped because its decorator failed. Its Success ends the root sequence with Success.
	/// </summary>
	private BehaveResult Tick19(IAgent agent, Tree sender, object data) {
		this.rst19 = true;
		BehaveResult result = sender.TickAgent(agent, 13, this.init19, sender, Boolean.FalseString, 0, data);
		sender.LastTickedAction = 13;
		this.init19 = (result != BehaveResult.Running);
		if(result == BehaveResult.Success) {
			this.Reset19(agent, sender, data);
			return BehaveResult.Success;
		} else if(result == BehaveResult.Failure) {
			this.Reset19(agent, sender, data);
			return BehaveResult.Failure;
		}
		return result;
	}
	/// <summary>
	/// Resets ID 13 with the same "False" text the tick used.
	/// </summary>
	private void Reset19(IAgent agent, Tree sender, object data) {
		if(this.rst19) {
			this.init19 = true;
			sender.ResetAgent(agent, 13, sender, Boolean.FalseString, 0, data);
			this.rst19 = false;
		} else { return; }
	}
	private bool init20 = true;
	private bool rst20;
	/// <summary>
	/// Leaf node for ID 4 with float 0.1, the middle step of node 17; node 7 uses the same ID with
	/// float 1.
	/// </summary>
	private BehaveResult Tick20(IAgent agent, Tree sender, object data) {
		this.rst20 = true;
		BehaveResult result = sender.TickAgent(agent, 4, this.init20, sender, string.Empty, 0.1f, data);
		sender.LastTickedAction = 4;
		this.init20 = (result != BehaveResult.Running);
		if(result == BehaveResult.Success) {
			this.Reset20(agent, sender, data);
			return BehaveResult.Success;
		} else if(result == BehaveResult.Failure) {
			this.Reset20(agent, sender, data);
			return BehaveResult.Failure;
		}
		return result;
	}
	/// <summary>
	/// Resets ID 4 with the same float 0.1 the tick used.
	/// </summary>
	private void Reset20(IAgent agent, Tree sender, object data) {
		if(this.rst20) {
			this.init20 = true;
			sender.ResetAgent(agent, 4, sender, string.Empty, 0.1f, data);
			this.rst20 = false;
		} else { return; }
	}
}
