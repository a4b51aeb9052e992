/*
 * Runs a fixed behaviour tree for one agent: a root sequence first runs a sequence of a "walk"
 * StartAnimation leaf and a SeekPlayer leaf, then a sequence of Stop, an "attack" StartAnimation,
 * Attack and Wait. Each leaf calls TickAgent and ResetAgent on the sender tree with a numeric
 * action ID. That call is routed to a delegate stored by the Set*Forward overloads, to a method on
 * a BABehaviourLibrary_BehaviourImpl agent, or to the agent's own Tick and Reset. ReflectForwards
 * finds matching public methods or properties on a target object and stores them as those
 * delegates. Index, init and reset fields persist between calls, so a leaf that returns Running is
 * resumed on the next Tick.
 */
using Behave.Runtime;

/// <summary>
/// All progress through the tree lives in instance fields rather than in the agent, so two runs
/// ticking the same instance would share one sequence position and one set of init flags.
/// </summary>
public class BTBehaviourLibraryC0T9 : Behave.Runtime.Tree
{
	/// <summary>
	/// Set from Resources.Time at the start of each Tick call, before any node runs; Reset does not
	/// clear it.
	/// </summary>
	private float lastTickTime;

	/// <summary>
	/// Holds the integer of whichever of LastTickedAction or LastTickedDecorator was set most
	/// recently, because both setters write it.
	/// </summary>
	private int lastTicked;

	/// <summary>
	/// Copy of the init argument of the latest TickAgent call, exposed through TickInit. True means
	/// the node is being entered; false means it is resumed after returning Running. It is not
	/// cleared when TickAgent returns.
	/// </summary>
	private bool m_Init;

	/// <summary>
	/// Each action has eight delegate slots: two init slots (full signature, and short taking only
	/// the sender), three tick slots (full, short, and a parameterless property getter) and three
	/// reset slots (full, short, and a property setter taking a BehaveResult). The Set*Forward
	/// overloads are the only writers and keep at most one non-null slot per group. TickAgent and
	/// ResetAgent try the slots in full, short, property order.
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
	/// Same eight-slot layout for the Wait action, which uses node ID 3.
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
	/// Same eight-slot layout for the Stop action, node ID 4.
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
	/// Same eight-slot layout for the SeekPlayer action, node ID 6.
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
	/// Same eight-slot layout for the Attack action, node ID 7.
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
	/// Position in the root sequence: 0 runs the walk-and-seek sequence and 1 runs the
	/// stop-and-attack sequence. Reset0 puts it back to 0.
	/// </summary>
	private int idx0;
	/// <summary>
	/// Each rstN flag marks node N as ticked since its last reset. Each ResetN returns at once
	/// while its flag is false, so resetting a parent calls ResetAgent only for leaves that
	/// actually ran.
	/// </summary>
	private bool rst0;
	/// <summary>
	/// Position inside the first sequence: 0 is the walk StartAnimation leaf and 1 is the
	/// SeekPlayer leaf.
	/// </summary>
	private int idx1;
	private bool rst1;
	private bool rst2;
	private bool rst3;
	/// <summary>
	/// Position inside the second sequence, 0 to 3: Stop, attack StartAnimation, Attack, Wait. The
	/// leaf methods for those positions are numbered 5, 8, 6 and 7, so the index and the method
	/// suffix differ.
	/// </summary>
	private int idx4;
	private bool rst4;
	private bool rst5;
	private bool rst6;
	private bool rst7;
	private bool rst8;
	/// <summary>
	/// Initialize a new instance of the <see cref="BTBehaviourLibraryC0T9"/> tree.
	/// </summary>
	/// <param name="agent">Context agent.</param>
	/// <param name="reflectAgent">If <code>true</code> the tree will reflect the agent for local behaviours.</param>
	internal BTBehaviourLibraryC0T9(IAgent agent, bool reflectAgent)
	{
		// These assignments match the field initializers further down, which C# runs before any
		// constructor body. The parameterless constructor relies on those initializers alone.
		activeComponent = -1;
		activeID = -1;
		activeContext = BLBehaviourLibrary.ContextType.Unknown;
		lastTickedAction = BLBehaviourLibrary.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibrary.DecoratorType.Unknown;
		init2 = true;
		init3 = true;
		init5 = true;
		init6 = true;
		init7 = true;
		init8 = true;
		// Core.Init runs before Init(agent) and before any reflection. Without reflectAgent, every
		// delegate slot stays null until a Set*Forward call, so TickAgent falls back to the
		// agent-type check or to agent.Tick.
		Core.Init();
		Init(agent);
		if (reflectAgent) {
			// Delegates registered here are bound to this agent object, and TickAgent checks them
			// before it tests whether the agent is a BABehaviourLibrary_BehaviourImpl.
			ReflectForwards(agent);
		}
	}
	/// <summary>
	/// Initialize a new instance of the <see cref="BTBehaviourLibraryC0T9"/> tree, reflecting the agent.
	/// </summary>
	/// <param name="agent">Context agent.</param>
	internal BTBehaviourLibraryC0T9(IAgent agent) :
			this(agent, true)
	{
	}
	private int activeComponent = -1;
	/// <summary>
	/// ID of the action being dispatched by TickAgent or ResetAgent, or -1 outside such a call.
	/// Each return path of those methods sets it back to -1.
	/// </summary>
	private int activeID = -1;
	/// <summary>
	/// Copied from the sender at the start of each Tick and returned by ActiveContext; Reset sets
	/// it back to Unknown.
	/// </summary>
	private BLBehaviourLibrary.ContextType activeContext = BLBehaviourLibrary.ContextType.Unknown;
	private BLBehaviourLibrary.ActionType lastTickedAction = BLBehaviourLibrary.ActionType.Unknown;
	private BLBehaviourLibrary.DecoratorType lastTickedDecorator = BLBehaviourLibrary.DecoratorType.Unknown;
	/// <summary>
	/// The initN flags tell leaf N whether its next TickAgent call is an entry (true) or a resume
	/// after Running (false). They start true, a leaf sets its flag false only after a Running
	/// result, and ResetN sets it back to true.
	/// </summary>
	private bool init2 = true;
	private bool init3 = true;
	private bool init5 = true;
	private bool init6 = true;
	private bool init7 = true;
	private bool init8 = true;

	/// <summary>
	/// Initialize a new instance of the <see cref="BTBehaviourLibraryC0T9"/> tree.
	/// </summary>
	internal BTBehaviourLibraryC0T9()
	{
		// This constructor skips Init and ReflectForwards, so no delegate is registered. The init
		// flags and -1 IDs come from the field initializers.
		Core.Init();
	}
	public override string Name
	{
		get
		{
			// Fixed name, also returned by ToString.
			return "MOB.HugoChase";
		}
	}
	public override int ActiveContext
	{
		get
		{
			return (int)activeContext;
		}
	}
	public override float Frequency
	{
		get
		{
			return 0f;
		}
	}
	public override int LastTickedAction
	{
		set
		{
			// Each leaf calls this on the sender right after its TickAgent call; for example,
			// Tick3 sets 6 after SeekPlayer. The int is cast straight to ActionType, so any
			// integer is accepted, and lastTicked gets the same number.
			lastTickedAction = (BLBehaviourLibrary.ActionType)value;
			lastTicked = (int)lastTickedAction;
		}
	}
	public override int LastTickedDecorator
	{
		set
		{
			// None of the leaves in this class set this. When it is set, lastTicked holds the
			// decorator value instead of the last action.
			lastTickedDecorator = (BLBehaviourLibrary.DecoratorType)value;
			lastTicked = (int)lastTickedDecorator;
		}
	}
	public override string ToString()
	{
		return Name;
	}
	/// <summary>
	/// Gets whether the tree tick has been initialized.
	/// </summary>
	public override bool TickInit
	{
		get
		{
			return m_Init;
		}
	}
	/// <summary>
	/// Gets an object containing asset data for the tree.
	/// </summary>
	public override object AssetData
	{
		get
		{
			return null;
		}
	}
	/// <summary>
	/// Tick the tree.
	/// </summary>
	/// <param name="agent">Context agent.</param>
	/// <param name="sender">Sender of the tick.</param>
	/// <param name="data">Tick data.</param>
	public override BehaveResult Tick(IAgent agent, Tree sender, object data)
	{
		// When the sender is this tree, this reads the field back unchanged; when another tree
		// drives this one, that tree's context is copied in.
		activeContext = (BLBehaviourLibrary.ContextType)sender.ActiveContext;
		lastTickTime = Resources.Time;
		// Tick0 already resets its own subtree when the root sequence ends. The Reset call below
		// therefore mostly clears the last-ticked and context fields, and Reset0 returns at once
		// because rst0 is already false.
		BehaveResult result = Tick0(agent, sender, data);
		// When another tree is the sender, Reset is not called here, so lastTickedAction,
		// lastTickedDecorator and activeContext keep their values after the run ends.
		if (result != BehaveResult.Running
			&& sender == this) {
			Reset(agent, sender, data);
		}
		return result;
	}
	/// <summary>
	/// Reset the tree tick.
	/// </summary>
	/// <param name="agent">Context agent.</param>
	/// <param name="sender">Sender of the tick.</param>
	/// <param name="data">Tick data.</param>
	public override void Reset(IAgent agent, Tree sender, object data)
	{
		// Clears the tracking fields first, then calls Reset0. Reset0 walks down the tree and
		// resets only nodes whose rst flag is set, calling ResetAgent for each such leaf.
		lastTickedAction = BLBehaviourLibrary.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibrary.DecoratorType.Unknown;
		activeContext = BLBehaviourLibrary.ContextType.Unknown;
		Reset0(agent, sender, data);
	}
	public override BehaveResult TickAgent(IAgent agent, int id, bool init, Tree sender, string stringParameter, float floatParameter, object data)
	{
		// activeID and m_Init are set before any delegate or agent method runs, so code called
		// during the dispatch can read them through this tree.
		activeID = id;
		m_Init = init;
		BehaveResult result;
		// IDs 1, 3, 4, 6 and 7 are the five actions this tree uses. Any other ID falls through to
		// agent.Tick. So does a known ID with no tick delegate when the agent is not a
		// BABehaviourLibrary_BehaviourImpl, even if an init delegate already ran.
		switch (id) {
		case 1: // Action(StartAnimation)
			// The init step runs only on entry: it tries the full init delegate, then the short
			// one, then the agent's Init method. Only Failure stops the node here. Success or
			// Running from init is ignored, and the tick step still runs in the same call.
			if (init) {
				if (AIFStartAnimation != null) {
					if (AIFStartAnimation(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure) {
						activeID = -1;
						return BehaveResult.Failure;
					}
				} else if (AIFSStartAnimation != null) {
					if (AIFSStartAnimation(sender) == BehaveResult.Failure) {
						activeID = -1;
						return BehaveResult.Failure;
					}
				} else if (agent is BABehaviourLibrary_BehaviourImpl) {
					if (((BABehaviourLibrary_BehaviourImpl)agent).InitStartAnimationAction(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure) {
						activeID = -1;
						return BehaveResult.Failure;
					}
				}
			}
			// In the tick step, the first non-null of the full, short and property delegates wins,
			// then the agent's Tick method. The result is returned as is; a Running result makes
			// the calling leaf pass init false on its next call.
			if (ATFStartAnimation != null) {
				result = ATFStartAnimation(sender, stringParameter, floatParameter, agent, data);
				activeID = -1;
				return result;
			}
			if (ATFSStartAnimation != null) {
				result = ATFSStartAnimation(sender);
				activeID = -1;
				return result;
			}
			if (ATFPStartAnimation != null) {
				result = ATFPStartAnimation();
				activeID = -1;
				return result;
			}
			if (agent is BABehaviourLibrary_BehaviourImpl) {
				result = ((BABehaviourLibrary_BehaviourImpl)agent).TickStartAnimationAction(sender, stringParameter, floatParameter, agent, data);
				activeID = -1;
				return result;
			}
			// Reached only when no tick delegate is set and the agent is not a
			// BABehaviourLibrary_BehaviourImpl.
			break;
		// Same init-then-tick dispatch as StartAnimation, for the Wait action's slots and agent
		// methods.
		case 3: // Action(Wait)
			if (init) {
				if (AIFWait != null) {
					if (AIFWait(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure) {
						activeID = -1;
						return BehaveResult.Failure;
					}
				} else if (AIFSWait != null) {
					if (AIFSWait(sender) == BehaveResult.Failure) {
						activeID = -1;
						return BehaveResult.Failure;
					}
				} else if (agent is BABehaviourLibrary_BehaviourImpl) {
					if (((BABehaviourLibrary_BehaviourImpl)agent).InitWaitAction(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure) {
						activeID = -1;
						return BehaveResult.Failure;
					}
				}
			}
			if (ATFWait != null) {
				result = ATFWait(sender, stringParameter, floatParameter, agent, data);
				activeID = -1;
				return result;
			}
			if (ATFSWait != null) {
				result = ATFSWait(sender);
				activeID = -1;
				return result;
			}
			if (ATFPWait != null) {
				result = ATFPWait();
				activeID = -1;
				return result;
			}
			if (agent is BABehaviourLibrary_BehaviourImpl) {
				result = ((BABehaviourLibrary_BehaviourImpl)agent).TickWaitAction(sender, stringParameter, floatParameter, agent, data);
				activeID = -1;
				return result;
			}
			break;
		// Same dispatch for Stop, using its own slots and the InitStopAction and TickStopAction
		// agent methods.
		case 4: // Action(Stop)
			if (init) {
				if (AIFStop != null) {
					if (AIFStop(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure) {
						activeID = -1;
						return BehaveResult.Failure;
					}
				} else if (AIFSStop != null) {
					if (AIFSStop(sender) == BehaveResult.Failure) {
						activeID = -1;
						return BehaveResult.Failure;
					}
				} else if (agent is BABehaviourLibrary_BehaviourImpl) {
					if (((BABehaviourLibrary_BehaviourImpl)agent).InitStopAction(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure) {
						activeID = -1;
						return BehaveResult.Failure;
					}
				}
			}
			if (ATFStop != null) {
				result = ATFStop(sender, stringParameter, floatParameter, agent, data);
				activeID = -1;
				return result;
			}
			if (ATFSStop != null) {
				result = ATFSStop(sender);
				activeID = -1;
				return result;
			}
			if (ATFPStop != null) {
				result = ATFPStop();
				activeID = -1;
				return result;
			}
			if (agent is BABehaviourLibrary_BehaviourImpl) {
				result = ((BABehaviourLibrary_BehaviourImpl)agent).TickStopAction(sender, stringParameter, floatParameter, agent, data);
				activeID = -1;
				return result;
			}
			break;
		// Same dispatch for SeekPlayer; the float argument the leaf passes is handed on unchanged
		// to whichever target is chosen.
		case 6: // Action(SeekPlayer)
			if (init) {
				if (AIFSeekPlayer != null) {
					if (AIFSeekPlayer(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure) {
						activeID = -1;
						return BehaveResult.Failure;
					}
				} else if (AIFSSeekPlayer != null) {
					if (AIFSSeekPlayer(sender) == BehaveResult.Failure) {
						activeID = -1;
						return BehaveResult.Failure;
					}
				} else if (agent is BABehaviourLibrary_BehaviourImpl) {
					if (((BABehaviourLibrary_BehaviourImpl)agent).InitSeekPlayerAction(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure) {
						activeID = -1;
						return BehaveResult.Failure;
					}
				}
			}
			if (ATFSeekPlayer != null) {
				result = ATFSeekPlayer(sender, stringParameter, floatParameter, agent, data);
				activeID = -1;
				return result;
			}
			if (ATFSSeekPlayer != null) {
				result = ATFSSeekPlayer(sender);
				activeID = -1;
				return result;
			}
			if (ATFPSeekPlayer != null) {
				result = ATFPSeekPlayer();
				activeID = -1;
				return result;
			}
			if (agent is BABehaviourLibrary_BehaviourImpl) {
				result = ((BABehaviourLibrary_BehaviourImpl)agent).TickSeekPlayerAction(sender, stringParameter, floatParameter, agent, data);
				activeID = -1;
				return result;
			}
			break;
		// Same dispatch for Attack, ID 7.
		case 7: // Action(Attack)
			if (init) {
				if (AIFAttack != null) {
					if (AIFAttack(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure) {
						activeID = -1;
						return BehaveResult.Failure;
					}
				} else if (AIFSAttack != null) {
					if (AIFSAttack(sender) == BehaveResult.Failure) {
						activeID = -1;
						return BehaveResult.Failure;
					}
				} else if (agent is BABehaviourLibrary_BehaviourImpl) {
					if (((BABehaviourLibrary_BehaviourImpl)agent).InitAttackAction(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure) {
						activeID = -1;
						return BehaveResult.Failure;
					}
				}
			}
			if (ATFAttack != null) {
				result = ATFAttack(sender, stringParameter, floatParameter, agent, data);
				activeID = -1;
				return result;
			}
			if (ATFSAttack != null) {
				result = ATFSAttack(sender);
				activeID = -1;
				return result;
			}
			if (ATFPAttack != null) {
				result = ATFPAttack();
				activeID = -1;
				return result;
			}
			if (agent is BABehaviourLibrary_BehaviourImpl) {
				result = ((BABehaviourLibrary_BehaviourImpl)agent).TickAttackAction(sender, stringParameter, floatParameter, agent, data);
				activeID = -1;
				return result;
			}
			break;
		}
		// In this fallback, the agent's own Tick receives only the sender and the init flag, so
		// the leaf's string and float parameters are not passed on.
		result = agent.Tick(sender, init);
		activeID = -1;
		return result;
	}
	public override void ResetAgent(IAgent agent, int id, Tree sender, string stringParameter, float floatParameter, object data)
	{
		// activeID marks the action being reset while a delegate or agent method runs, and it is
		// set back to -1 on exit.
		activeID = id;
		switch (id) {
		case 1: // Action(StartAnimation)
			// Reset tries delegates in the same order as TickAgent: full, then short, then
			// property, and each returns at once. A property delegate is the property's setter,
			// always given BehaveResult.Success.
			if (ARFStartAnimation != null) {
				ARFStartAnimation(sender, stringParameter, floatParameter, agent, data);
				activeID = -1;
				return;
			}
			if (ARFSStartAnimation != null) {
				ARFSStartAnimation(sender);
				activeID = -1;
				return;
			}
			if (ARFPStartAnimation != null) {
				ARFPStartAnimation(BehaveResult.Success);
				activeID = -1;
				return;
			}
			// Unlike the delegate paths, the agent-method path does not return. It breaks out, and
			// agent.Reset(sender) below also runs, so a BABehaviourLibrary_BehaviourImpl agent
			// receives both calls.
			if (agent is BABehaviourLibrary_BehaviourImpl) {
				((BABehaviourLibrary_BehaviourImpl)agent).ResetStartAnimationAction(sender, stringParameter, floatParameter, agent, data);
			}
			break;
		// Same reset order for Wait; the 0.1 float from the Wait leaf reaches only the
		// full-signature delegate or the agent method.
		case 3: // Action(Wait)
			if (ARFWait != null) {
				ARFWait(sender, stringParameter, floatParameter, agent, data);
				activeID = -1;
				return;
			}
			if (ARFSWait != null) {
				ARFSWait(sender);
				activeID = -1;
				return;
			}
			if (ARFPWait != null) {
				ARFPWait(BehaveResult.Success);
				activeID = -1;
				return;
			}
			if (agent is BABehaviourLibrary_BehaviourImpl) {
				((BABehaviourLibrary_BehaviourImpl)agent).ResetWaitAction(sender, stringParameter, floatParameter, agent, data);
			}
			break;
		case 4: // Action(Stop)
			if (ARFStop != null) {
				ARFStop(sender, stringParameter, floatParameter, agent, data);
				activeID = -1;
				return;
			}
			if (ARFSStop != null) {
				ARFSStop(sender);
				activeID = -1;
				return;
			}
			if (ARFPStop != null) {
				ARFPStop(BehaveResult.Success);
				activeID = -1;
				return;
			}
			if (agent is BABehaviourLibrary_BehaviourImpl) {
				((BABehaviourLibrary_BehaviourImpl)agent).ResetStopAction(sender, stringParameter, floatParameter, agent, data);
			}
			break;
		case 6: // Action(SeekPlayer)
			if (ARFSeekPlayer != null) {
				ARFSeekPlayer(sender, stringParameter, floatParameter, agent, data);
				activeID = -1;
				return;
			}
			if (ARFSSeekPlayer != null) {
				ARFSSeekPlayer(sender);
				activeID = -1;
				return;
			}
			if (ARFPSeekPlayer != null) {
				ARFPSeekPlayer(BehaveResult.Success);
				activeID = -1;
				return;
			}
			if (agent is BABehaviourLibrary_BehaviourImpl) {
				((BABehaviourLibrary_BehaviourImpl)agent).ResetSeekPlayerAction(sender, stringParameter, floatParameter, agent, data);
			}
			break;
		case 7: // Action(Attack)
			if (ARFAttack != null) {
				ARFAttack(sender, stringParameter, floatParameter, agent, data);
				activeID = -1;
				return;
			}
			if (ARFSAttack != null) {
				ARFSAttack(sender);
				activeID = -1;
				return;
			}
			if (ARFPAttack != null) {
				ARFPAttack(BehaveResult.Success);
				activeID = -1;
				return;
			}
			if (agent is BABehaviourLibrary_BehaviourImpl) {
				((BABehaviourLibrary_BehaviourImpl)agent).ResetAttackAction(sender, stringParameter, floatParameter, agent, data);
			}
			break;
		}
		// Reached for IDs this tree does not use, for known IDs with no reset delegate, and after
		// the agent-method reset above.
		agent.Reset(sender);
		activeID = -1;
	}
	/// <summary>
	/// Sets the init forward for the node with the specified identifier.
	/// </summary>
	/// <param name="id">Identifier.</param>
	/// <param name="init">Forward function.</param>
	public override void SetInitForward(int id, TickForward init)
	{
		// A non-null delegate clears the short init slot for that action, so the two never both
		// apply. Passing null clears only this slot and leaves any short delegate in place.
		switch (id) {
		case 1:
			AIFStartAnimation = init;
			if (init != null) {
				AIFSStartAnimation = null;
			}
			break;
		case 3:
			AIFWait = init;
			if (init != null) {
				AIFSWait = null;
			}
			break;
		case 4:
			AIFStop = init;
			if (init != null) {
				AIFSStop = null;
			}
			break;
		case 6:
			AIFSeekPlayer = init;
			if (init != null) {
				AIFSSeekPlayer = null;
			}
			break;
		case 7:
			AIFAttack = init;
			if (init != null) {
				AIFSAttack = null;
			}
			break;
		// IDs outside the five actions are logged, together with whether the library treats the ID
		// as an action or a decorator, and nothing is stored.
		default:
			Resources.LogError("Unable to register init forward for ID " + id +
			  " - IsAction: " + BLBehaviourLibrary.IsAction(id) +
			  ", IsDecorator: " + BLBehaviourLibrary.IsDecorator(id) + ".");
			break;
		}
	}
	/// <summary>
	/// Sets the tick forward for the node with the specified identifier.
	/// </summary>
	/// <param name="id">Identifier.</param>
	/// <param name="tick">Forward function.</param>
	public override void SetTickForward(int id, TickForward tick)
	{
		// A non-null delegate clears both the short and the property tick slots of that action;
		// null empties only the full slot.
		switch (id) {
		case 1:
			ATFStartAnimation = tick;
			if (tick != null) {
				ATFSStartAnimation = null;
			}
			if (tick != null) {
				ATFPStartAnimation = null;
			}
			break;
		case 3:
			ATFWait = tick;
			if (tick != null) {
				ATFSWait = null;
			}
			if (tick != null) {
				ATFPWait = null;
			}
			break;
		case 4:
			ATFStop = tick;
			if (tick != null) {
				ATFSStop = null;
			}
			if (tick != null) {
				ATFPStop = null;
			}
			break;
		case 6:
			ATFSeekPlayer = tick;
			if (tick != null) {
				ATFSSeekPlayer = null;
			}
			if (tick != null) {
				ATFPSeekPlayer = null;
			}
			break;
		case 7:
			ATFAttack = tick;
			if (tick != null) {
				ATFSAttack = null;
			}
			if (tick != null) {
				ATFPAttack = null;
			}
			break;
		default:
			Resources.LogError("Unable to register tick forward for ID " + id +
			  " - IsAction: " + BLBehaviourLibrary.IsAction(id) +
			  ", IsDecorator: " + BLBehaviourLibrary.IsDecorator(id) + ".");
			break;
		}
	}
	/// <summary>
	/// Sets the reset forward for the node with the specified identifier.
	/// </summary>
	/// <param name="id">Identifier.</param>
	/// <param name="reset">Forward function.</param>
	public override void SetResetForward(int id, ResetForward reset)
	{
		// Same rule for reset slots: a non-null full delegate clears the short and property reset
		// delegates.
		switch (id) {
		case 1:
			ARFStartAnimation = reset;
			if (reset != null) {
				ARFSStartAnimation = null;
			}
			if (reset != null) {
				ARFPStartAnimation = null;
			}
			break;
		case 3:
			ARFWait = reset;
			if (reset != null) {
				ARFSWait = null;
			}
			if (reset != null) {
				ARFPWait = null;
			}
			break;
		case 4:
			ARFStop = reset;
			if (reset != null) {
				ARFSStop = null;
			}
			if (reset != null) {
				ARFPStop = null;
			}
			break;
		case 6:
			ARFSeekPlayer = reset;
			if (reset != null) {
				ARFSSeekPlayer = null;
			}
			if (reset != null) {
				ARFPSeekPlayer = null;
			}
			break;
		case 7:
			ARFAttack = reset;
			if (reset != null) {
				ARFSAttack = null;
			}
			if (reset != null) {
				ARFPAttack = null;
			}
			break;
		default:
			Resources.LogError("Unable to register reset forward for ID " + id +
			  " - IsAction: " + BLBehaviourLibrary.IsAction(id) +
			  ", IsDecorator: " + BLBehaviourLibrary.IsDecorator(id) + ".");
			break;
		}
	}
	/// <summary>
	/// Sets the init forward for the node with the specified identifier.
	/// </summary>
	/// <param name="id">Identifier.</param>
	/// <param name="init">Forward function.</param>
	public override void SetInitForward(int id, TickForwardShort init)
	{
		// Mirror of the full-signature init setter: a non-null short delegate clears the full one,
		// and null leaves the full one as it was.
		switch (id) {
		case 1:
			AIFSStartAnimation = init;
			if (init != null) {
				AIFStartAnimation = null;
			}
			break;
		case 3:
			AIFSWait = init;
			if (init != null) {
				AIFWait = null;
			}
			break;
		case 4:
			AIFSStop = init;
			if (init != null) {
				AIFStop = null;
			}
			break;
		case 6:
			AIFSSeekPlayer = init;
			if (init != null) {
				AIFSeekPlayer = null;
			}
			break;
		case 7:
			AIFSAttack = init;
			if (init != null) {
				AIFAttack = null;
			}
			break;
		default:
			Resources.LogError("Unable to register init forward for ID " + id +
			  " - IsAction: " + BLBehaviourLibrary.IsAction(id) +
			  ", IsDecorator: " + BLBehaviourLibrary.IsDecorator(id) + ".");
			break;
		}
	}
	/// <summary>
	/// Sets the tick forward for the node with the specified identifier.
	/// </summary>
	/// <param name="id">Identifier.</param>
	/// <param name="tick">Forward function.</param>
	public override void SetTickForward(int id, TickForwardShort tick)
	{
		// A non-null short tick delegate clears the full and property tick slots. Because
		// TickAgent tries full before short, without this clearing an older full delegate would
		// keep winning.
		switch (id) {
		case 1:
			ATFSStartAnimation = tick;
			if (tick != null) {
				ATFStartAnimation = null;
			}
			if (tick != null) {
				ATFPStartAnimation = null;
			}
			break;
		case 3:
			ATFSWait = tick;
			if (tick != null) {
				ATFWait = null;
			}
			if (tick != null) {
				ATFPWait = null;
			}
			break;
		case 4:
			ATFSStop = tick;
			if (tick != null) {
				ATFStop = null;
			}
			if (tick != null) {
				ATFPStop = null;
			}
			break;
		case 6:
			ATFSSeekPlayer = tick;
			if (tick != null) {
				ATFSeekPlayer = null;
			}
			if (tick != null) {
				ATFPSeekPlayer = null;
			}
			break;
		case 7:
			ATFSAttack = tick;
			if (tick != null) {
				ATFAttack = null;
			}
			if (tick != null) {
				ATFPAttack = null;
			}
			break;
		default:
			Resources.LogError("Unable to register tick forward for ID " + id +
			  " - IsAction: " + BLBehaviourLibrary.IsAction(id) +
			  ", IsDecorator: " + BLBehaviourLibrary.IsDecorator(id) + ".");
			break;
		}
	}
	/// <summary>
	/// Sets the reset forward for the node with the specified identifier.
	/// </summary>
	/// <param name="id">Identifier.</param>
	/// <param name="reset">Forward function.</param>
	public override void SetResetForward(int id, ResetForwardShort reset)
	{
		// A non-null short reset delegate clears the full and property reset slots of the same
		// action.
		switch (id) {
		case 1:
			ARFSStartAnimation = reset;
			if (reset != null) {
				ARFStartAnimation = null;
			}
			if (reset != null) {
				ARFPStartAnimation = null;
			}
			break;
		case 3:
			ARFSWait = reset;
			if (reset != null) {
				ARFWait = null;
			}
			if (reset != null) {
				ARFPWait = null;
			}
			break;
		case 4:
			ARFSStop = reset;
			if (reset != null) {
				ARFStop = null;
			}
			if (reset != null) {
				ARFPStop = null;
			}
			break;
		case 6:
			ARFSSeekPlayer = reset;
			if (reset != null) {
				ARFSeekPlayer = null;
			}
			if (reset != null) {
				ARFPSeekPlayer = null;
			}
			break;
		case 7:
			ARFSAttack = reset;
			if (reset != null) {
				ARFAttack = null;
			}
			if (reset != null) {
				ARFPAttack = null;
			}
			break;
		default:
			Resources.LogError("Unable to register reset forward for ID " + id +
			  " - IsAction: " + BLBehaviourLibrary.IsAction(id) +
			  ", IsDecorator: " + BLBehaviourLibrary.IsDecorator(id) + ".");
			break;
		}
	}
	/// <summary>
	/// Sets the tick forward for the node with the specified identifier.
	/// </summary>
	/// <param name="id">Identifier.</param>
	/// <param name="tick">Forward function.</param>
	public override void SetTickForward(int id, TickForwardProperty tick)
	{
		// The property tick variant is the parameterless getter. Setting it clears the full and
		// short tick slots so TickAgent reaches it.
		switch (id) {
		case 1:
			ATFPStartAnimation = tick;
			if (tick != null) {
				ATFStartAnimation = null;
			}
			if (tick != null) {
				ATFSStartAnimation = null;
			}
			break;
		case 3:
			ATFPWait = tick;
			if (tick != null) {
				ATFWait = null;
			}
			if (tick != null) {
				ATFSWait = null;
			}
			break;
		case 4:
			ATFPStop = tick;
			if (tick != null) {
				ATFStop = null;
			}
			if (tick != null) {
				ATFSStop = null;
			}
			break;
		case 6:
			ATFPSeekPlayer = tick;
			if (tick != null) {
				ATFSeekPlayer = null;
			}
			if (tick != null) {
				ATFSSeekPlayer = null;
			}
			break;
		case 7:
			ATFPAttack = tick;
			if (tick != null) {
				ATFAttack = null;
			}
			if (tick != null) {
				ATFSAttack = null;
			}
			break;
		default:
			Resources.LogError("Unable to register tick forward for ID " + id +
			  " - IsAction: " + BLBehaviourLibrary.IsAction(id) +
			  ", IsDecorator: " + BLBehaviourLibrary.IsDecorator(id) + ".");
			break;
		}
	}
	/// <summary>
	/// Sets the reset forward for the node with the specified identifier.
	/// </summary>
	/// <param name="id">Identifier.</param>
	/// <param name="reset">Forward function.</param>
	public override void SetResetForward(int id, ResetForwardProperty reset)
	{
		// The property reset variant is the setter taking a BehaveResult. Setting it non-null
		// clears the full and short reset slots.
		switch (id) {
		case 1:
			ARFPStartAnimation = reset;
			if (reset != null) {
				ARFStartAnimation = null;
			}
			if (reset != null) {
				ARFSStartAnimation = null;
			}
			break;
		case 3:
			ARFPWait = reset;
			if (reset != null) {
				ARFWait = null;
			}
			if (reset != null) {
				ARFSWait = null;
			}
			break;
		case 4:
			ARFPStop = reset;
			if (reset != null) {
				ARFStop = null;
			}
			if (reset != null) {
				ARFSStop = null;
			}
			break;
		case 6:
			ARFPSeekPlayer = reset;
			if (reset != null) {
				ARFSeekPlayer = null;
			}
			if (reset != null) {
				ARFSSeekPlayer = null;
			}
			break;
		case 7:
			ARFPAttack = reset;
			if (reset != null) {
				ARFAttack = null;
			}
			if (reset != null) {
				ARFSAttack = null;
			}
			break;
		default:
			Resources.LogError("Unable to register reset forward for ID " + id +
			  " - IsAction: " + BLBehaviourLibrary.IsAction(id) +
			  ", IsDecorator: " + BLBehaviourLibrary.IsDecorator(id) + ".");
			break;
		}
	}
	/// <summary>
	/// Reflect all forwards in the specified agent.
	/// </summary>
	public override void ReflectForwards(object target)
	{
		// A null target registers nothing and leaves existing delegates untouched.
		if (target == null) {
			return;
		}
		System.Type targetType = target.GetType();
		// The five action blocks below repeat the same steps with different names and IDs. b0, b1
		// and b2 record that the short (Tree) form of init, tick or reset was found, and b3 and b4
		// that the property getter or setter was taken.
		bool b0, b1, b2, b3, b4;
		System.Reflection.MethodInfo i, t, r;
		System.Reflection.PropertyInfo p;
		/** data action 1 StartAnimation **/
		b0 = b1 = b2 = b3 = b4 = false;
		// The first pass looks for public instance methods with the full (Tree, string, float,
		// IAgent, object) signature. A match with the wrong return type, BehaveResult for init and
		// tick and void for reset, is treated as absent.
		i = targetType.GetMethod("InitStartAnimationAction",
			System.Reflection.BindingFlags.Public
			| System.Reflection.BindingFlags.InvokeMethod
			| System.Reflection.BindingFlags.Instance,
			null,
			new[] {
				typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object)
			},
			null);
		if (i == null
			|| i.ReturnType != typeof(BehaveResult)) {
			i = null;
		}
		t = targetType.GetMethod("TickStartAnimationAction",
			System.Reflection.BindingFlags.Public
			| System.Reflection.BindingFlags.InvokeMethod
			| System.Reflection.BindingFlags.Instance,
			null,
			new[] {
				typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object)
			},
			null);
		if (t == null
			|| t.ReturnType != typeof(BehaveResult)) {
			t = null;
		}
		r = targetType.GetMethod("ResetStartAnimationAction",
			System.Reflection.BindingFlags.Public
			| System.Reflection.BindingFlags.InvokeMethod
			| System.Reflection.BindingFlags.Instance,
			null,
			new[] {
				typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object)
			},
			null);
		if (r == null
			|| r.ReturnType != typeof(void)) {
			r = null;
		}
		// Only a missing full-signature method triggers the search for a short (Tree) overload, so
		// the full form takes precedence when both exist.
		if (i == null) {
			i = targetType.GetMethod("InitStartAnimationAction",
				System.Reflection.BindingFlags.Public
				| System.Reflection.BindingFlags.InvokeMethod
				| System.Reflection.BindingFlags.Instance,
				null,
				new System.Type[] { typeof(Tree) },
				null);
			if (i == null
				|| i.ReturnType != typeof(BehaveResult)) {
				i = null;
			}
			b0 = (i != null);
		}
		if (t == null) {
			t = targetType.GetMethod("TickStartAnimationAction",
				System.Reflection.BindingFlags.Public
				| System.Reflection.BindingFlags.InvokeMethod
				| System.Reflection.BindingFlags.Instance,
				null,
				new System.Type[] { typeof(Tree) },
				null);
			if (t == null
			   || t.ReturnType != typeof(BehaveResult)) {
				t = null;
			}
			b1 = (t != null);
		}
		if (r == null) {
			r = targetType.GetMethod("ResetStartAnimationAction",
				System.Reflection.BindingFlags.Public
				| System.Reflection.BindingFlags.InvokeMethod
				| System.Reflection.BindingFlags.Instance,
				null,
				new System.Type[] { typeof(Tree) },
				null);
			if (r == null
				|| r.ReturnType != typeof(void)) {
				r = null;
			}
			b2 = (r != null);
		}
		// The property must be a public instance property of type BehaveResult with no index
		// parameters. Its getter is used only when no tick method was found, and its setter only
		// when no reset method was found. A read-only property yields a null setter, which the r
		// != null check below skips.
		p = targetType.GetProperty(
			"StartAnimationAction",
			System.Reflection.BindingFlags.Public
			| System.Reflection.BindingFlags.InvokeMethod
			| System.Reflection.BindingFlags.Instance,
			null,
			typeof(BehaveResult),
			new System.Type[] { },
			null);
		if (p != null) {
			if (t == null) {
				t = p.GetGetMethod();
				b3 = true;
			}
			if (r == null) {
				r = p.GetSetMethod();
				b4 = true;
			}
		}
		// Delegates are bound to target and stored through the Set*Forward overloads, which clear
		// the other variants of the same slot. A slot with no match is not touched, so a delegate
		// stored earlier for it stays in place.
		if (i != null) {
			if (b0) {
				SetInitForward(1, (TickForwardShort)System.Delegate
					.CreateDelegate(typeof(TickForwardShort), target, i));
			} else {
				SetInitForward(1, (TickForward)System.Delegate
					.CreateDelegate(typeof(TickForward), target, i));
			}
		}
		if (t != null) {
			// Worked case: if the target has TickStartAnimationAction(Tree) and a
			// StartAnimationAction property, b1 becomes true and t is that method. The getter is
			// then ignored, b3 stays false, and a TickForwardShort is registered.
			if (b3) {
				SetTickForward(1, (TickForwardProperty)System.Delegate
					.CreateDelegate(typeof(TickForwardProperty), target, t));
			} else if (b1) {
				SetTickForward(1, (TickForwardShort)System.Delegate
					.CreateDelegate(typeof(TickForwardShort), target, t));
			} else {
				SetTickForward(1, (TickForward)System.Delegate
					.CreateDelegate(typeof(TickForward), target, t));
			}
		}
		if (r != null) {
			// When b4 is set, r is the property setter, so it is bound as a ResetForwardProperty
			// that takes a single BehaveResult.
			if (b4) {
				SetResetForward(1, (ResetForwardProperty)System.Delegate
					.CreateDelegate(typeof(ResetForwardProperty), target, r));
			} else if (b2) {
				SetResetForward(1, (ResetForwardShort)System.Delegate
					.CreateDelegate(typeof(ResetForwardShort), target, r));
			} else {
				SetResetForward(1, (ResetForward)System.Delegate
					.CreateDelegate(typeof(ResetForward), target, r));
			}
		}
		/** data action 3 Wait **/
		b0 = b1 = b2 = b3 = b4 = false;
		// The Wait block repeats the StartAnimation steps with ID 3 and the Wait method and
		// property names.
		i = targetType.GetMethod("InitWaitAction",
			System.Reflection.BindingFlags.Public
			| System.Reflection.BindingFlags.InvokeMethod
			| System.Reflection.BindingFlags.Instance,
			null,
			new[] {
				typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object)
			},
			null);
		if (i == null
			|| i.ReturnType != typeof(BehaveResult)) {
			i = null;
		}
		t = targetType.GetMethod("TickWaitAction",
			System.Reflection.BindingFlags.Public
			| System.Reflection.BindingFlags.InvokeMethod
			| System.Reflection.BindingFlags.Instance,
			null,
			new[] {
				typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object)
			},
			null);
		if (t == null
			|| t.ReturnType != typeof(BehaveResult)) {
			t = null;
		}
		r = targetType.GetMethod("ResetWaitAction",
			System.Reflection.BindingFlags.Public
			| System.Reflection.BindingFlags.InvokeMethod
			| System.Reflection.BindingFlags.Instance,
			null,
			new[] {
				typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object)
			},
			null);
		if (r == null
			|| r.ReturnType != typeof(void)) {
			r = null;
		}
		if (i == null) {
			i = targetType.GetMethod("InitWaitAction",
				System.Reflection.BindingFlags.Public
				| System.Reflection.BindingFlags.InvokeMethod
				| System.Reflection.BindingFlags.Instance,
				null,
				new System.Type[] { typeof(Tree) },
				null);
			if (i == null
				|| i.ReturnType != typeof(BehaveResult)) {
				i = null;
			}
			b0 = (i != null);
		}
		if (t == null) {
			t = targetType.GetMethod("TickWaitAction",
				System.Reflection.BindingFlags.Public
				| System.Reflection.BindingFlags.InvokeMethod
				| System.Reflection.BindingFlags.Instance,
				null,
				new System.Type[] { typeof(Tree) },
				null);
			if (t == null
			   || t.ReturnType != typeof(BehaveResult)) {
				t = null;
			}
			b1 = (t != null);
		}
		if (r == null) {
			r = targetType.GetMethod("ResetWaitAction",
				System.Reflection.BindingFlags.Public
				| System.Reflection.BindingFlags.InvokeMethod
				| System.Reflection.BindingFlags.Instance,
				null,
				new System.Type[] { typeof(Tree) },
				null);
			if (r == null
				|| r.ReturnType != typeof(void)) {
				r = null;
			}
			b2 = (r != null);
		}
		p = targetType.GetProperty(
			"WaitAction",
			System.Reflection.BindingFlags.Public
			| System.Reflection.BindingFlags.InvokeMethod
			| System.Reflection.BindingFlags.Instance,
			null,
			typeof(BehaveResult),
			new System.Type[] { },
			null);
		if (p != null) {
			if (t == null) {
				t = p.GetGetMethod();
				b3 = true;
			}
			if (r == null) {
				r = p.GetSetMethod();
				b4 = true;
			}
		}
		if (i != null) {
			if (b0) {
				SetInitForward(3, (TickForwardShort)System.Delegate
					.CreateDelegate(typeof(TickForwardShort), target, i));
			} else {
				SetInitForward(3, (TickForward)System.Delegate
					.CreateDelegate(typeof(TickForward), target, i));
			}
		}
		if (t != null) {
			if (b3) {
				SetTickForward(3, (TickForwardProperty)System.Delegate
					.CreateDelegate(typeof(TickForwardProperty), target, t));
			} else if (b1) {
				SetTickForward(3, (TickForwardShort)System.Delegate
					.CreateDelegate(typeof(TickForwardShort), target, t));
			} else {
				SetTickForward(3, (TickForward)System.Delegate
					.CreateDelegate(typeof(TickForward), target, t));
			}
		}
		if (r != null) {
			if (b4) {
				SetResetForward(3, (ResetForwardProperty)System.Delegate
					.CreateDelegate(typeof(ResetForwardProperty), target, r));
			} else if (b2) {
				SetResetForward(3, (ResetForwardShort)System.Delegate
					.CreateDelegate(typeof(ResetForwardShort), target, r));
			} else {
				SetResetForward(3, (ResetForward)System.Delegate
					.CreateDelegate(typeof(ResetForward), target, r));
			}
		}
		/** data action 4 Stop **/
		b0 = b1 = b2 = b3 = b4 = false;
		// The Stop block repeats the same lookup with ID 4.
		i = targetType.GetMethod("InitStopAction",
			System.Reflection.BindingFlags.Public
			| System.Reflection.BindingFlags.InvokeMethod
			| System.Reflection.BindingFlags.Instance,
			null,
			new[] {
				typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object)
			},
			null);
		if (i == null
			|| i.ReturnType != typeof(BehaveResult)) {
			i = null;
		}
		t = targetType.GetMethod("TickStopAction",
			System.Reflection.BindingFlags.Public
			| System.Reflection.BindingFlags.InvokeMethod
			| System.Reflection.BindingFlags.Instance,
			null,
			new[] {
				typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object)
			},
			null);
		if (t == null
			|| t.ReturnType != typeof(BehaveResult)) {
			t = null;
		}
		r = targetType.GetMethod("ResetStopAction",
			System.Reflection.BindingFlags.Public
			| System.Reflection.BindingFlags.InvokeMethod
			| System.Reflection.BindingFlags.Instance,
			null,
			new[] {
				typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object)
			},
			null);
		if (r == null
			|| r.ReturnType != typeof(void)) {
			r = null;
		}
		if (i == null) {
			i = targetType.GetMethod("InitStopAction",
				System.Reflection.BindingFlags.Public
				| System.Reflection.BindingFlags.InvokeMethod
				| System.Reflection.BindingFlags.Instance,
				null,
				new System.Type[] { typeof(Tree) },
				null);
			if (i == null
				|| i.ReturnType != typeof(BehaveResult)) {
				i = null;
			}
			b0 = (i != null);
		}
		if (t == null) {
			t = targetType.GetMethod("TickStopAction",
				System.Reflection.BindingFlags.Public
				| System.Reflection.BindingFlags.InvokeMethod
				| System.Reflection.BindingFlags.Instance,
				null,
				new System.Type[] { typeof(Tree) },
				null);
			if (t == null
			   || t.ReturnType != typeof(BehaveResult)) {
				t = null;
			}
			b1 = (t != null);
		}
		if (r == null) {
			r = targetType.GetMethod("ResetStopAction",
				System.Reflection.BindingFlags.Public
				| System.Reflection.BindingFlags.InvokeMethod
				| System.Reflection.BindingFlags.Instance,
				null,
				new System.Type[] { typeof(Tree) },
				null);
			if (r == null
				|| r.ReturnType != typeof(void)) {
				r = null;
			}
			b2 = (r != null);
		}
		p = targetType.GetProperty(
			"StopAction",
			System.Reflection.BindingFlags.Public
			| System.Reflection.BindingFlags.InvokeMethod
			| System.Reflection.BindingFlags.Instance,
			null,
			typeof(BehaveResult),
			new System.Type[] { },
			null);
		if (p != null) {
			if (t == null) {
				t = p.GetGetMethod();
				b3 = true;
			}
			if (r == null) {
				r = p.GetSetMethod();
				b4 = true;
			}
		}
		if (i != null) {
			if (b0) {
				SetInitForward(4, (TickForwardShort)System.Delegate
					.CreateDelegate(typeof(TickForwardShort), target, i));
			} else {
				SetInitForward(4, (TickForward)System.Delegate
					.CreateDelegate(typeof(TickForward), target, i));
			}
		}
		if (t != null) {
			if (b3) {
				SetTickForward(4, (TickForwardProperty)System.Delegate
					.CreateDelegate(typeof(TickForwardProperty), target, t));
			} else if (b1) {
				SetTickForward(4, (TickForwardShort)System.Delegate
					.CreateDelegate(typeof(TickForwardShort), target, t));
			} else {
				SetTickForward(4, (TickForward)System.Delegate
					.CreateDelegate(typeof(TickForward), target, t));
			}
		}
		if (r != null) {
			if (b4) {
				SetResetForward(4, (ResetForwardProperty)System.Delegate
					.CreateDelegate(typeof(ResetForwardProperty), target, r));
			} else if (b2) {
				SetResetForward(4, (ResetForwardShort)System.Delegate
					.CreateDelegate(typeof(ResetForwardShort), target, r));
			} else {
				SetResetForward(4, (ResetForward)System.Delegate
					.CreateDelegate(typeof(ResetForward), target, r));
			}
		}
		/** data action 6 SeekPlayer **/
		b0 = b1 = b2 = b3 = b4 = false;
		// The SeekPlayer block repeats the same lookup with ID 6.
		i = targetType.GetMethod("InitSeekPlayerAction",
			System.Reflection.BindingFlags.Public
			| System.Reflection.BindingFlags.InvokeMethod
			| System.Reflection.BindingFlags.Instance,
			null,
			new[] {
				typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object)
			},
			null);
		if (i == null
			|| i.ReturnType != typeof(BehaveResult)) {
			i = null;
		}
		t = targetType.GetMethod("TickSeekPlayerAction",
			System.Reflection.BindingFlags.Public
			| System.Reflection.BindingFlags.InvokeMethod
			| System.Reflection.BindingFlags.Instance,
			null,
			new[] {
				typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object)
			},
			null);
		if (t == null
			|| t.ReturnType != typeof(BehaveResult)) {
			t = null;
		}
		r = targetType.GetMethod("ResetSeekPlayerAction",
			System.Reflection.BindingFlags.Public
			| System.Reflection.BindingFlags.InvokeMethod
			| System.Reflection.BindingFlags.Instance,
			null,
			new[] {
				typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object)
			},
			null);
		if (r == null
			|| r.ReturnType != typeof(void)) {
			r = null;
		}
		if (i == null) {
			i = targetType.GetMethod("InitSeekPlayerAction",
				System.Reflection.BindingFlags.Public
				| System.Reflection.BindingFlags.InvokeMethod
				| System.Reflection.BindingFlags.Instance,
				null,
				new System.Type[] { typeof(Tree) },
				null);
			if (i == null
				|| i.ReturnType != typeof(BehaveResult)) {
				i = null;
			}
			b0 = (i != null);
		}
		if (t == null) {
			t = targetType.GetMethod("TickSeekPlayerAction",
				System.Reflection.BindingFlags.Public
				| System.Reflection.BindingFlags.InvokeMethod
				| System.Reflection.BindingFlags.Instance,
				null,
				new System.Type[] { typeof(Tree) },
				null);
			if (t == null
			   || t.ReturnType != typeof(BehaveResult)) {
				t = null;
			}
			b1 = (t != null);
		}
		if (r == null) {
			r = targetType.GetMethod("ResetSeekPlayerAction",
				System.Reflection.BindingFlags.Public
				| System.Reflection.BindingFlags.InvokeMethod
				| System.Reflection.BindingFlags.Instance,
				null,
				new System.Type[] { typeof(Tree) },
				null);
			if (r == null
				|| r.ReturnType != typeof(void)) {
				r = null;
			}
			b2 = (r != null);
		}
		p = targetType.GetProperty(
			"SeekPlayerAction",
			System.Reflection.BindingFlags.Public
			| System.Reflection.BindingFlags.InvokeMethod
			| System.Reflection.BindingFlags.Instance,
			null,
			typeof(BehaveResult),
			new System.Type[] { },
			null);
		if (p != null) {
			if (t == null) {
				t = p.GetGetMethod();
				b3 = true;
			}
			if (r == null) {
				r = p.GetSetMethod();
				b4 = true;
			}
		}
		if (i != null) {
			if (b0) {
				SetInitForward(6, (TickForwardShort)System.Delegate
					.CreateDelegate(typeof(TickForwardShort), target, i));
			} else {
				SetInitForward(6, (TickForward)System.Delegate
					.CreateDelegate(typeof(TickForward), target, i));
			}
		}
		if (t != null) {
			if (b3) {
				SetTickForward(6, (TickForwardProperty)System.Delegate
					.CreateDelegate(typeof(TickForwardProperty), target, t));
			} else if (b1) {
				SetTickForward(6, (TickForwardShort)System.Delegate
					.CreateDelegate(typeof(TickForwardShort), target, t));
			} else {
				SetTickForward(6, (TickForward)System.Delegate
					.CreateDelegate(typeof(TickForward), target, t));
			}
		}
		if (r != null) {
			if (b4) {
				SetResetForward(6, (ResetForwardProperty)System.Delegate
					.CreateDelegate(typeof(ResetForwardProperty), target, r));
			} else if (b2) {
				SetResetForward(6, (ResetForwardShort)System.Delegate
					.CreateDelegate(typeof(ResetForwardShort), target, r));
			} else {
				SetResetForward(6, (ResetForward)System.Delegate
					.CreateDelegate(typeof(ResetForward), target, r));
			}
		}
		/** data action 7 Attack **/
		b0 = b1 = b2 = b3 = b4 = false;
		// The Attack block repeats the same lookup with ID 7; it is the last action this tree
		// registers.
		i = targetType.GetMethod("InitAttackAction",
			System.Reflection.BindingFlags.Public
			| System.Reflection.BindingFlags.InvokeMethod
			| System.Reflection.BindingFlags.Instance,
			null,
			new[] {
				typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object)
			},
			null);
		if (i == null
			|| i.ReturnType != typeof(BehaveResult)) {
			i = null;
		}
		t = targetType.GetMethod("TickAttackAction",
			System.Reflection.BindingFlags.Public
			| System.Reflection.BindingFlags.InvokeMethod
			| System.Reflection.BindingFlags.Instance,
			null,
			new[] {
				typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object)
			},
			null);
		if (t == null
			|| t.ReturnType != typeof(BehaveResult)) {
			t = null;
		}
		r = targetType.GetMethod("ResetAttackAction",
			System.Reflection.BindingFlags.Public
			| System.Reflection.BindingFlags.InvokeMethod
			| System.Reflection.BindingFlags.Instance,
			null,
			new[] {
				typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object)
			},
			null);
		if (r == null
			|| r.ReturnType != typeof(void)) {
			r = null;
		}
		if (i == null) {
			i = targetType.GetMethod("InitAttackAction",
				System.Reflection.BindingFlags.Public
				| System.Reflection.BindingFlags.InvokeMethod
				| System.Reflection.BindingFlags.Instance,
				null,
				new System.Type[] { typeof(Tree) },
				null);
			if (i == null
				|| i.ReturnType != typeof(BehaveResult)) {
				i = null;
			}
			b0 = (i != null);
		}
		if (t == null) {
			t = targetType.GetMethod("TickAttackAction",
				System.Reflection.BindingFlags.Public
				| System.Reflection.BindingFlags.InvokeMethod
				| System.Reflection.BindingFlags.Instance,
				null,
				new System.Type[] { typeof(Tree) },
				null);
			if (t == null
			   || t.ReturnType != typeof(BehaveResult)) {
				t = null;
			}
			b1 = (t != null);
		}
		if (r == null) {
			r = targetType.GetMethod("ResetAttackAction",
				System.Reflection.BindingFlags.Public
				| System.Reflection.BindingFlags.InvokeMethod
				| System.Reflection.BindingFlags.Instance,
				null,
				new System.Type[] { typeof(Tree) },
				null);
			if (r == null
				|| r.ReturnType != typeof(void)) {
				r = null;
			}
			b2 = (r != null);
		}
		p = targetType.GetProperty(
			"AttackAction",
			System.Reflection.BindingFlags.Public
			| System.Reflection.BindingFlags.InvokeMethod
			| System.Reflection.BindingFlags.Instance,
			null,
			typeof(BehaveResult),
			new System.Type[] { },
			null);
		if (p != null) {
			if (t == null) {
				t = p.GetGetMethod();
				b3 = true;
			}
			if (r == null) {
				r = p.GetSetMethod();
				b4 = true;
			}
		}
		if (i != null) {
			if (b0) {
				SetInitForward(7, (TickForwardShort)System.Delegate
					.CreateDelegate(typeof(TickForwardShort), target, i));
			} else {
				SetInitForward(7, (TickForward)System.Delegate
					.CreateDelegate(typeof(TickForward), target, i));
			}
		}
		if (t != null) {
			if (b3) {
				SetTickForward(7, (TickForwardProperty)System.Delegate
					.CreateDelegate(typeof(TickForwardProperty), target, t));
			} else if (b1) {
				SetTickForward(7, (TickForwardShort)System.Delegate
					.CreateDelegate(typeof(TickForwardShort), target, t));
			} else {
				SetTickForward(7, (TickForward)System.Delegate
					.CreateDelegate(typeof(TickForward), target, t));
			}
		}
		if (r != null) {
			if (b4) {
				SetResetForward(7, (ResetForwardProperty)System.Delegate
					.CreateDelegate(typeof(ResetForwardProperty), target, r));
			} else if (b2) {
				SetResetForward(7, (ResetForwardShort)System.Delegate
					.CreateDelegate(typeof(ResetForwardShort), target, r));
			} else {
				SetResetForward(7, (ResetForward)System.Delegate
					.CreateDelegate(typeof(ResetForward), target, r));
			}
		}
	}
	/// <summary>
	/// This root sequence runs its two child sequences in order, one child per call. When the first
	/// child succeeds, the root returns Running and the second child starts on the next Tick, not
	/// in the same one. Worked case: on tick 1, Tick1 returns Success, idx0 becomes 1 and the root
	/// returns Running; on tick 2, Tick4 runs.
	/// </summary>
	private BehaveResult Tick0(IAgent agent, Tree sender, object data)
	{
		// Set before ticking so Reset0 knows this subtree has state to clear.
		rst0 = true;
		BehaveResult r;
		switch (idx0) {
		case 0: // Sequence
			r = Tick1(agent, sender, data);
			break;
		case 1: // Sequence
			r = Tick4(agent, sender, data);
			break;
		// An index past the last child resets the sequence and reports Success.
		default:
			Reset0(agent, sender, data);
			return BehaveResult.Success;
		}
		switch (r) {
		case BehaveResult.Success:
			idx0 += 1;
			if (idx0 >= 2) {
				Reset0(agent, sender, data);
				return BehaveResult.Success;
			}
			return BehaveResult.Running;
		// Any child failure fails the whole root, and Reset0 returns idx0 to 0, so the next Tick
		// starts again with the walk animation.
		case BehaveResult.Failure:
			Reset0(agent, sender, data);
			return BehaveResult.Failure;
		}
		// Running from a child leaves idx0 unchanged, so the same child is ticked again next time.
		return BehaveResult.Running;
	}
	/// <summary>
	/// Resets both child sequences whichever of them ran; their own rst flags turn this into a
	/// no-op for a sequence that was never ticked.
	/// </summary>
	private void Reset0(IAgent agent, Tree sender, object data)
	{
		if (!rst0) {
			return;
		}
		idx0 = 0;
		Reset1(agent, sender, data);
		Reset4(agent, sender, data);
		rst0 = false;
	}
	/// <summary>
	/// First sequence: the walk animation leaf, then the SeekPlayer leaf, again one child per call.
	/// A walk leaf that succeeds yields Running, and SeekPlayer begins on the following Tick.
	/// </summary>
	private BehaveResult Tick1(IAgent agent, Tree sender, object data)
	{
		rst1 = true;
		BehaveResult r;
		switch (idx1) {
		case 0: // Action(StartAnimation)
			r = Tick2(agent, sender, data);
			break;
		case 1: // Action(SeekPlayer)
			r = Tick3(agent, sender, data);
			break;
		default:
			Reset1(agent, sender, data);
			return BehaveResult.Success;
		}
		switch (r) {
		case BehaveResult.Success:
			idx1 += 1;
			// Success of SeekPlayer, the second child, completes this sequence, which lets Tick0
			// advance idx0 to the stop-and-attack sequence.
			if (idx1 >= 2) {
				Reset1(agent, sender, data);
				return BehaveResult.Success;
			}
			return BehaveResult.Running;
		case BehaveResult.Failure:
			Reset1(agent, sender, data);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	/// <summary>
	/// Resets both leaves; each skips ResetAgent unless it was ticked since its last reset.
	/// </summary>
	private void Reset1(IAgent agent, Tree sender, object data)
	{
		if (!rst1) {
			return;
		}
		idx1 = 0;
		Reset2(agent, sender, data);
		Reset3(agent, sender, data);
		rst1 = false;
	}
	/// <summary>
	/// Leaf for action ID 1 with the string "walk" and float 0. The call goes through sender, so
	/// when another tree ticks this one, that tree's delegates and agent dispatch are used.
	/// </summary>
	private BehaveResult Tick2(IAgent agent, Tree sender, object data)
	{
		/** action 1 StartAnimation **/
		rst2 = true;
		BehaveResult r = sender.TickAgent(agent, 1, init2, sender, "walk", 0f, data);
		sender.LastTickedAction = 1;
		// init2 turns false only after Running, so the next call resumes the action without
		// rerunning its init step. Success or Failure leads to Reset2, which sets the flag back to
		// true anyway.
		init2 = (r != BehaveResult.Running);
		if (r == BehaveResult.Success) {
			// Resetting on completion calls ResetAgent before the parent sequence moves on, so a
			// finished leaf is reset once per run and is skipped by later parent resets.
			Reset2(agent, sender, data);
			return BehaveResult.Success;
		}
		if (r == BehaveResult.Failure) {
			Reset2(agent, sender, data);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	/// <summary>
	/// Passes the same ID and parameters as the tick. Both StartAnimation leaves use ID 1, so a
	/// reset delegate can tell walk from attack only by the string.
	/// </summary>
	private void Reset2(IAgent agent, Tree sender, object data)
	{
		if (!rst2) {
			return;
		}
		init2 = true;
		sender.ResetAgent(agent, 1, sender, "walk", 0f, data);
		rst2 = false;
	}
	/// <summary>
	/// Leaf for SeekPlayer, ID 6, with an empty string and float 3; Reset3 passes the same pair
	/// again.
	/// </summary>
	private BehaveResult Tick3(IAgent agent, Tree sender, object data)
	{
		/** action 6 SeekPlayer **/
		rst3 = true;
		BehaveResult r = sender.TickAgent(agent, 6, init3, sender, string.Empty, 3f, data);
		sender.LastTickedAction = 6;
		init3 = (r != BehaveResult.Running);
		if (r == BehaveResult.Success) {
			Reset3(agent, sender, data);
			return BehaveResult.Success;
		}
		if (r == BehaveResult.Failure) {
			Reset3(agent, sender, data);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	private void Reset3(IAgent agent, Tree sender, object data)
	{
		if (!rst3) {
			return;
		}
		init3 = true;
		sender.ResetAgent(agent, 6, sender, string.Empty, 3f, data);
		rst3 = false;
	}
	/// <summary>
	/// Second sequence. Unlike Tick0 and Tick1, it recurses after each success, so the next child
	/// starts in the same call. Worked case: Stop returns Success, idx4 becomes 1 and Tick4
	/// recurses; the attack animation returns Running, and Running goes back up. The next Tick
	/// resumes at idx4 1. If all four children succeed at once, one Tick finishes the sequence.
	/// </summary>
	private BehaveResult Tick4(IAgent agent, Tree sender, object data)
	{
		rst4 = true;
		BehaveResult r;
		switch (idx4) {
		case 0: // Action(Stop)
			r = Tick5(agent, sender, data);
			break;
		case 1: // Action(StartAnimation)
			r = Tick8(agent, sender, data);
			break;
		case 2: // Action(Attack)
			r = Tick6(agent, sender, data);
			break;
		case 3: // Action(Wait)
			r = Tick7(agent, sender, data);
			break;
		default:
			Reset4(agent, sender, data);
			return BehaveResult.Success;
		}
		switch (r) {
		case BehaveResult.Success:
			idx4 += 1;
			// After the fourth success, the whole sequence resets and reports Success, which makes
			// Tick0 reach idx0 2 and finish the root as well.
			if (idx4 >= 4) {
				Reset4(agent, sender, data);
				return BehaveResult.Success;
			}
			// Each recursion adds one stack frame; the depth is bounded by the four children.
			if (idx4 == 1) {
				return Tick4(agent, sender, data);
			}
			if (idx4 == 2) {
				return Tick4(agent, sender, data);
			}
			if (idx4 == 3) {
				return Tick4(agent, sender, data);
			}
			return BehaveResult.Running;
		// A failure at any position fails the sequence and resets idx4 to 0, so a later run starts
		// again at Stop.
		case BehaveResult.Failure:
			Reset4(agent, sender, data);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	/// <summary>
	/// Resets the leaves in the order they run; any leaf not ticked since its last reset skips
	/// ResetAgent.
	/// </summary>
	private void Reset4(IAgent agent, Tree sender, object data)
	{
		if (!rst4) {
			return;
		}
		idx4 = 0;
		Reset5(agent, sender, data);
		Reset8(agent, sender, data);
		Reset6(agent, sender, data);
		Reset7(agent, sender, data);
		rst4 = false;
	}
	/// <summary>
	/// Stop leaf, ID 4, with an empty string and float 0; it is the first child of the second
	/// sequence.
	/// </summary>
	private BehaveResult Tick5(IAgent agent, Tree sender, object data)
	{
		/** action 4 Stop **/
		rst5 = true;
		BehaveResult r = sender.TickAgent(agent, 4, init5, sender, string.Empty, 0f, data);
		sender.LastTickedAction = 4;
		init5 = (r != BehaveResult.Running);
		if (r == BehaveResult.Success) {
			Reset5(agent, sender, data);
			return BehaveResult.Success;
		}
		if (r == BehaveResult.Failure) {
			Reset5(agent, sender, data);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	private void Reset5(IAgent agent, Tree sender, object data)
	{
		if (!rst5) {
			return;
		}
		init5 = true;
		sender.ResetAgent(agent, 4, sender, string.Empty, 0f, data);
		rst5 = false;
	}
	/// <summary>
	/// Attack leaf, ID 7. It sits third in the sequence, after the attack animation, although its
	/// method number is 6.
	/// </summary>
	private BehaveResult Tick6(IAgent agent, Tree sender, object data)
	{
		/** action 7 Attack **/
		rst6 = true;
		BehaveResult r = sender.TickAgent(agent, 7, init6, sender, string.Empty, 0f, data);
		sender.LastTickedAction = 7;
		init6 = (r != BehaveResult.Running);
		if (r == BehaveResult.Success) {
			Reset6(agent, sender, data);
			return BehaveResult.Success;
		}
		if (r == BehaveResult.Failure) {
			Reset6(agent, sender, data);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	private void Reset6(IAgent agent, Tree sender, object data)
	{
		if (!rst6) {
			return;
		}
		init6 = true;
		sender.ResetAgent(agent, 7, sender, string.Empty, 0f, data);
		rst6 = false;
	}
	/// <summary>
	/// Wait leaf, ID 3, with float 0.1. As the last child of the second sequence, its Success
	/// completes the whole tree run.
	/// </summary>
	private BehaveResult Tick7(IAgent agent, Tree sender, object data)
	{
		/** action 3 Wait **/
		rst7 = true;
		BehaveResult r = sender.TickAgent(agent, 3, init7, sender, string.Empty, 0.1f, data);
		sender.LastTickedAction = 3;
		init7 = (r != BehaveResult.Running);
		if (r == BehaveResult.Success) {
			Reset7(agent, sender, data);
			return BehaveResult.Success;
		}
		if (r == BehaveResult.Failure) {
			Reset7(agent, sender, data);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	private void Reset7(IAgent agent, Tree sender, object data)
	{
		if (!rst7) {
			return;
		}
		init7 = true;
		sender.ResetAgent(agent, 3, sender, string.Empty, 0.1f, data);
		rst7 = false;
	}
	/// <summary>
	/// StartAnimation leaf again, ID 1, but with the string "attack". It shares the ID 1 delegate
	/// slots with the walk leaf, so one registered delegate serves both leaves.
	/// </summary>
	private BehaveResult Tick8(IAgent agent, Tree sender, object data)
	{
		/** action 1 StartAnimation **/
		rst8 = true;
		BehaveResult r = sender.TickAgent(agent, 1, init8, sender, "attack", 0f, data);
		sender.LastTickedAction = 1;
		init8 = (r != BehaveResult.Running);
		if (r == BehaveResult.Success) {
			Reset8(agent, sender, data);
			return BehaveResult.Success;
		}
		if (r == BehaveResult.Failure) {
			Reset8(agent, sender, data);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	/// <summary>
	/// Resets the attack animation leaf with the same "attack" string and float 0 that its tick
	/// used.
	/// </summary>
	private void Reset8(IAgent agent, Tree sender, object data)
	{
		if (!rst8) {
			return;
		}
		init8 = true;
		sender.ResetAgent(agent, 1, sender, "attack", 0f, data);
		rst8 = false;
	}
}
