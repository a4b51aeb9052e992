/*
 * Runs a behaviour tree named "FLYING/DragonAttack" for a flying agent. It first runs Stop, then
 * asks the agent to pick one of three attack branches: animation "Attack1" then Attack, animation
 * "Attack2" then Attack, or a breath-fire sequence that can end in a nested tree. Tick stores the
 * agent and data, walks Tick0 down through the numbered Tick/Reset pairs (one pair per component
 * index), then clears them. A Reset that arrives during a tick is put off until the tick ends.
 * Action and decorator IDs pass through TickAgent and ResetAgent to delegates bound by reflection
 * or the Set*Forward methods, else to the agent's own Tick and Reset.
 */
using System.Runtime.CompilerServices;
using System;
using Behave.Runtime;

public class BTBehaviourLibraryPetsT24 : Tree {
	/// <summary>
	/// Value and context of the current TickAgent call; cleared back to 0 when the call ends.
	/// </summary>
	private float activeFloatParameter;
	private IAgent activeAgent;
	private object activeData;
	private Tree activeReferenceTree;
	/// <summary>
	/// Takes Resources.Time at the start of every Tick.
	/// </summary>
	private float lastTickTime;
	/// <summary>
	/// Shared by the LastTickedAction and LastTickedDecorator setters, so it holds whichever ID was
	/// written last, action or decorator.
	/// </summary>
	private int lastTicked;
	/// <summary>
	/// True only while Tick runs Tick0; while it is set, Reset only records resetRequest instead of
	/// resetting nodes mid-walk.
	/// </summary>
	private bool tickActive;
	/// <summary>
	/// Set by a Reset that was put off; Tick checks it after the walk and then performs the reset.
	/// </summary>
	private bool resetRequest;
	/// <summary>
	/// Copy of the init flag passed to the current TickAgent call.
	/// </summary>
	private bool init;
	/// <summary>
	/// Each action and decorator ID has three optional delegates. The AIF/DIF one runs only when
	/// init is true and can fail the call. The ATF/DTF one replaces the tick. The ARF/DRF one
	/// replaces the reset. Null means TickAgent or ResetAgent falls back to the agent.
	/// </summary>
	private TickForward AIFStop;
	private TickForward ATFStop;
	private ResetForward ARFStop;
	private TickForward AIFStartAnimation;
	private TickForward ATFStartAnimation;
	private ResetForward ARFStartAnimation;
	private TickForward AIFEvadeTarget;
	private TickForward ATFEvadeTarget;
	private ResetForward ARFEvadeTarget;
	private TickForward AIFJump;
	private TickForward ATFJump;
	private ResetForward ARFJump;
	private TickForward AIFFly;
	private TickForward ATFFly;
	private ResetForward ARFFly;
	private TickForward AIFWait;
	private TickForward ATFWait;
	private ResetForward ARFWait;
	private TickForward AIFAttack;
	private TickForward ATFAttack;
	private ResetForward ARFAttack;
	private TickForward AIFEnableBreath;
	private TickForward ATFEnableBreath;
	private ResetForward ARFEnableBreath;
	private TickForward DIFDuration;
	private TickForward DTFDuration;
	private ResetForward DRFDuration;
	private TickForward DIFIfRandom;
	private TickForward DTFIfRandom;
	private ResetForward DRFIfRandom;

	/// <summary>
	/// Sets every tracking field to its idle value and initializes the runtime before calling the
	/// base Init with the agent.
	/// </summary>
	internal BTBehaviourLibraryPetsT24(Behave.Runtime.IAgent agent, bool reflectAgent)
	{
		activeComponent = -1;
		activeID = -1;
		activeStringParameter = string.Empty;
		activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
		lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
		Behave.Runtime.Core.Init();
		// Initialize Tree.
		Init(agent);
		// Binding by reflection looks on the agent itself for the ten methods listed in
		// ReflectForwards.
		if(reflectAgent == true)
		{
			ReflectForwards(agent);
		}
	}

	/// <summary>
	/// Default form always reflects on the agent.
	/// </summary>
	internal BTBehaviourLibraryPetsT24(Behave.Runtime.IAgent agent) : this(agent, true) {}

	/// <summary>
	/// Index of the node most recently entered by a Tick method; -1 before any tick. It is not
	/// cleared after a tick.
	/// </summary>
	private int activeComponent = -1;
	/// <summary>
	/// Action or decorator ID being dispatched inside TickAgent or ResetAgent, -1 otherwise.
	/// </summary>
	private int activeID = -1;
	private string activeStringParameter = string.Empty;
	private BLBehaviourLibraryPets.ContextType activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
	private BLBehaviourLibraryPets.ActionType lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
	private BLBehaviourLibraryPets.DecoratorType lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;

	// Component: Sequence.
	// Component Index: 0.
	private int idx0;
	/// <summary>
	/// idx0 is the child the root sequence resumes at: 0 for Stop, 1 for the selector. Each rstN is
	/// set when its node is ticked and cleared by its ResetN, so a reset skips nodes that have not
	/// run since the last reset.
	/// </summary>
	private bool rst0;

	// Component: ActionNode.
	// Component Index: 1.
	private bool init1 = true;
	/// <summary>
	/// Each initN starts true so the first tick of a leaf passes init=true to TickAgent. It stays
	/// false while the action keeps returning Running.
	/// </summary>
	private bool rst1;

	// Component: Selector.
	// Component Index: 2.
	private bool init2 = true;
	/// <summary>
	/// Branch chosen by the selector: 3, 6 or 9, or 0 when no choice has been made since the last
	/// reset.
	/// </summary>
	private int idx2;
	private bool rst2;

	// Component: Sequence.
	// Component Index: 3.
	private int idx3;
	/// <summary>
	/// Resume position inside the branch: 0 for the animation leaf, 1 for the Attack leaf.
	/// </summary>
	private bool rst3;

	// Component: ActionNode.
	// Component Index: 4.
	private bool init4 = true;
	private bool rst4;

	// Component: ActionNode.
	// Component Index: 5.
	private bool init5 = true;
	private bool rst5;

	// Component: Sequence.
	// Component Index: 6.
	private int idx6;
	/// <summary>
	/// Same two-step layout as idx3, for the "Attack2" branch.
	/// </summary>
	private bool rst6;

	// Component: ActionNode.
	// Component Index: 7.
	private bool init7 = true;
	private bool rst7;

	// Component: ActionNode.
	// Component Index: 8.
	private bool init8 = true;
	private bool rst8;

	// Component: Sequence.
	// Component Index: 9.
	private int idx9;
	/// <summary>
	/// Resume position in the breath-fire sequence, from 0 to 5, one value for each of its six
	/// children.
	/// </summary>
	private bool rst9;

	// Component: ActionNode.
	// Component Index: 10.
	private bool init10 = true;
	private bool rst10;

	// Component: ActionNode.
	// Component Index: 11.
	private bool init11 = true;
	private bool rst11;

	// Component: ActionNode.
	// Component Index: 12.
	private bool init12 = true;
	private bool rst12;

	// Component: ActionNode.
	// Component Index: 13.
	private bool init13 = true;
	private bool rst13;

	// Component: ActionNode.
	// Component Index: 14.
	private bool init14 = true;
	private bool rst14;

	// Component: Decorator.
	// Component Index: 15.
	private bool init15 = true;
	/// <summary>
	/// init15 tells the IfRandom decorator whether this is its first tick since its last reset.
	/// </summary>
	private bool rst15;

	// Component: Reference.
	// Component Index: 16.
	private BTBehaviourLibraryPetsT36 ref16 = new BTBehaviourLibraryPetsT36();
	/// <summary>
	/// The nested tree is created with the field and kept for the life of this tree. Tick16 and
	/// Reset16 drive it.
	/// </summary>
	private bool rst16;

	/// <summary>
	/// This form only initializes the runtime. It neither calls Init with an agent nor binds
	/// delegates.
	/// </summary>
	internal BTBehaviourLibraryPetsT24()
	{
		Behave.Runtime.Core.Init();
	}

	/// <summary>
	/// Lets the runtime map action IDs back to the library's action enum.
	/// </summary>
	public override System.Type LibraryActions
	{
		get
		{
			return typeof(BLBehaviourLibraryPets.ActionType);
		}
	}

	/// <summary>
	/// Write-only; the int is cast straight to the context enum without range checking.
	/// </summary>
	public override int ActiveContext
	{
		set
		{
			activeContext = (BLBehaviourLibraryPets.ContextType)value;
		}
	}

	/// <summary>
	/// Fixed value of 3 returned to the runtime.
	/// </summary>
	public override float Frequency
	{
		get
		{
			return 3.000000f;
		}
	}

	public override string ActiveStringParameter
	{
		get
		{
			return activeStringParameter;
		}
	}

	public override float ActiveFloatParameter
	{
		get
		{
			return activeFloatParameter;
		}
	}

	public override IAgent ActiveAgent
	{
		get
		{
			return activeAgent;
		}
	}

	public override object ActiveData
	{
		get
		{
			return activeData;
		}
	}

	/// <summary>
	/// Stores the ID both as the action enum and in lastTicked. The decorator setter below writes
	/// the same lastTicked.
	/// </summary>
	public override int LastTickedAction
	{
		set
		{
			lastTickedAction = (BLBehaviourLibraryPets.ActionType)value;
			lastTicked = (int)lastTickedAction;
		}
	}

	public override int LastTickedDecorator
	{
		set
		{
			lastTickedDecorator = (BLBehaviourLibraryPets.DecoratorType)value;
			lastTicked = (int)lastTickedDecorator;
		}
	}

	public override string Name
	{
		get
		{ 
			return "FLYING/DragonAttack";
		}
	}

	public override string ToString()
	{
		return Name;
	}

	public override int ActiveComponent { get { return activeComponent; } }
	public override Tree ActiveReferenceTree { get { return activeReferenceTree; } }
	/// <summary>
	/// No serialized asset accompanies this tree.
	/// </summary>
	public override byte[] AssetData { get { return null; } }
	/// <summary>
	/// Always reports true; assignments are ignored.
	/// </summary>
	public override bool Plugged
	{
		get
		{
			return true;
		}
		set
		{
		}
	}

	/// <summary>
	/// Only component 16, the reference node, exposes a tree through ActiveReferenceTree. Any other
	/// index sets it to null. The value persists until the next node is entered.
	/// </summary>
	private void SetActiveComponent(int id)
	{
		activeComponent = id;
		switch(id)
		{
			case 16:
				activeReferenceTree = ref16;
				break;
			default:
				activeReferenceTree = null;
				break;
		}
	}

	// ----------
	// Behavior Tree Interface
	// ----------

	public override Behave.Runtime.BehaveResult Tick(Behave.Runtime.IAgent agent, Tree sender, object data)
	{
		// Initialize data for this tick.
		tickActive = true;
		// The nodes below reach the agent, data and action dispatch through sender rather than
		// these fields directly, so the values set here reach them only when sender is this tree.
		activeAgent = agent;
		activeData = data;
		lastTickTime = Behave.Runtime.Resources.Time;
		// Internal tick of behavior tree.
		var result = Tick0(sender);
		// Agent and data are cleared as soon as the walk returns, so ActiveAgent and ActiveData
		// are null outside a tick.
		activeData = null;
		activeAgent = null;
		tickActive = false;
		// A Reset called while Tick0 was running is applied now, with this tick's agent, sender
		// and data, after the result has been computed.
		if(resetRequest == true)
		{
			Reset(agent, sender, data);
		}
		return result;
	}

	public override void Reset(Behave.Runtime.IAgent agent, Tree sender, object data)
	{
		// Called during a tick, for example by an action, Reset only raises the flag and returns.
		// Resetting the nodes while their Tick methods are still on the stack would corrupt the
		// walk.
		if(tickActive == true)
		{
			resetRequest = true;
			return;
		}
		// Initialize data for this tick.
		resetRequest = false;
		// The agent and data are made visible for the reset walk, because the leaf resets dispatch
		// through ResetAgent to the agent.
		activeAgent = agent;
		activeData = data;
		// Internal reset of behavior tree.
		Reset0(sender);
		// Reset activity data values.
		activeData = null;
		// After the walk, the last-ticked markers and the context return to Unknown. idx, init and
		// rst fields were already restored by Reset0.
		activeAgent = null;
		// Reset variables tracking execution of nodes.
		lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
		// Reset variables tracking agent activity.
		activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
	}

	/// <summary>
	/// Dispatches one action or decorator ID. The string and float parameters are visible through
	/// ActiveStringParameter and ActiveFloatParameter only for the length of the call. Example:
	/// Wait (25) is called with 0.1. If init is true and AIFWait returns Failure, the result is
	/// Failure. Otherwise ATFWait decides the result if it is bound, or else the agent's Tick does.
	/// </summary>
	public override Behave.Runtime.BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter)
	{
		Behave.Runtime.BehaveResult result = Behave.Runtime.BehaveResult.Success;
		activeID = id;
		this.init = init;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		switch(id)
		{
			// An init delegate that returns Success or Running does not end the call; only Failure
			// stops it before the tick step.
			case 22:
			{
				// Init part of the action.
				if((init == true) && (AIFStop != null) && (AIFStop(sender) == Behave.Runtime.BehaveResult.Failure))
				{
					result = Behave.Runtime.BehaveResult.Failure;
					break;
				}
				if(ATFStop != null)
				{
					result = ATFStop(sender);
					break;
				}
				// Fallback when no tick delegate is bound. The agent gets sender and can read the
				// active ID and parameters from it.
				result = sender.ActiveAgent.Tick(sender);
				break;
			}
			case 20:
			{
				// Init part of the action.
				if((init == true) && (AIFStartAnimation != null) && (AIFStartAnimation(sender) == Behave.Runtime.BehaveResult.Failure))
				{
					result = Behave.Runtime.BehaveResult.Failure;
					break;
				}
				if(ATFStartAnimation != null)
				{
					result = ATFStartAnimation(sender);
					break;
				}
				result = sender.ActiveAgent.Tick(sender);
				break;
			}
			case 9:
			{
				// Init part of the action.
				if((init == true) && (AIFEvadeTarget != null) && (AIFEvadeTarget(sender) == Behave.Runtime.BehaveResult.Failure))
				{
					result = Behave.Runtime.BehaveResult.Failure;
					break;
				}
				if(ATFEvadeTarget != null)
				{
					result = ATFEvadeTarget(sender);
					break;
				}
				result = sender.ActiveAgent.Tick(sender);
				break;
			}
			case 14:
			{
				// Init part of the action.
				if((init == true) && (AIFJump != null) && (AIFJump(sender) == Behave.Runtime.BehaveResult.Failure))
				{
					result = Behave.Runtime.BehaveResult.Failure;
					break;
				}
				if(ATFJump != null)
				{
					result = ATFJump(sender);
					break;
				}
				result = sender.ActiveAgent.Tick(sender);
				break;
			}
			case 11:
			{
				// Init part of the action.
				if((init == true) && (AIFFly != null) && (AIFFly(sender) == Behave.Runtime.BehaveResult.Failure))
				{
					result = Behave.Runtime.BehaveResult.Failure;
					break;
				}
				if(ATFFly != null)
				{
					result = ATFFly(sender);
					break;
				}
				result = sender.ActiveAgent.Tick(sender);
				break;
			}
			case 25:
			{
				// Init part of the action.
				if((init == true) && (AIFWait != null) && (AIFWait(sender) == Behave.Runtime.BehaveResult.Failure))
				{
					result = Behave.Runtime.BehaveResult.Failure;
					break;
				}
				if(ATFWait != null)
				{
					result = ATFWait(sender);
					break;
				}
				result = sender.ActiveAgent.Tick(sender);
				break;
			}
			case 8:
			{
				// Init part of the action.
				if((init == true) && (AIFEnableBreath != null) && (AIFEnableBreath(sender) == Behave.Runtime.BehaveResult.Failure))
				{
					result = Behave.Runtime.BehaveResult.Failure;
					break;
				}
				if(ATFEnableBreath != null)
				{
					result = ATFEnableBreath(sender);
					break;
				}
				result = sender.ActiveAgent.Tick(sender);
				break;
			}
			case 1:
			{
				// Init part of the action.
				if((init == true) && (AIFAttack != null) && (AIFAttack(sender) == Behave.Runtime.BehaveResult.Failure))
				{
					result = Behave.Runtime.BehaveResult.Failure;
					break;
				}
				if(ATFAttack != null)
				{
					result = ATFAttack(sender);
					break;
				}
				result = sender.ActiveAgent.Tick(sender);
				break;
			}
			// Decorators 28 and 33 use the same init-then-tick order as the actions. Their result
			// decides whether Tick15 runs its child.
			case 28:
			{
				// Init part of the decorator.
				if((init == true) && (DIFDuration != null) && (DIFDuration(sender) == Behave.Runtime.BehaveResult.Failure))
				{
					result = Behave.Runtime.BehaveResult.Failure;
					break;
				}
				if(DTFDuration != null)
				{
					result = DTFDuration(sender);
					break;
				}
				result = sender.ActiveAgent.Tick(sender);
				break;
			}
			case 33:
			{
				// Init part of the decorator.
				if((init == true) && (DIFIfRandom != null) && (DIFIfRandom(sender) == Behave.Runtime.BehaveResult.Failure))
				{
					result = Behave.Runtime.BehaveResult.Failure;
					break;
				}
				if(DTFIfRandom != null)
				{
					result = DTFIfRandom(sender);
					break;
				}
				result = sender.ActiveAgent.Tick(sender);
				break;
			}
			// An ID this tree does not know is logged and treated as Failure.
			default:
			{
				// No tick function found.
				Behave.Runtime.Resources.LogError("Tree evaluation error: Invalid ID: " + id);
				result = Behave.Runtime.BehaveResult.Failure;
				break;
			}
		}
		// Parameters are cleared after every dispatch, so a later read outside TickAgent sees -1,
		// empty and 0.
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0.000000f;
		return result;
	}

	/// <summary>
	/// Runs the bound reset delegate for the ID, or else the agent's Reset with sender.
	/// </summary>
	public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter)
	{
		activeID = id;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		switch(id)
		{
			case 22:
			{
				if(ARFStop != null)
				{
					// This path returns after clearing only activeID, so the string and float
					// parameters set above stay in place until the next dispatch.
					ARFStop(sender);
					activeID = -1;
					return;
				}
				// No reset delegate bound: falls through to the agent's default reset.
				goto default;
			}
			case 20:
			{
				if(ARFStartAnimation != null)
				{
					ARFStartAnimation(sender);
					activeID = -1;
					return;
				}
				goto default;
			}
			case 9:
			{
				if(ARFEvadeTarget != null)
				{
					ARFEvadeTarget(sender);
					activeID = -1;
					return;
				}
				goto default;
			}
			case 14:
			{
				if(ARFJump != null)
				{
					ARFJump(sender);
					activeID = -1;
					return;
				}
				goto default;
			}
			case 11:
			{
				if(ARFFly != null)
				{
					ARFFly(sender);
					activeID = -1;
					return;
				}
				goto default;
			}
			case 25:
			{
				if(ARFWait != null)
				{
					ARFWait(sender);
					activeID = -1;
					return;
				}
				goto default;
			}
			case 8:
			{
				if(ARFEnableBreath != null)
				{
					ARFEnableBreath(sender);
					activeID = -1;
					return;
				}
				goto default;
			}
			case 1:
			{
				if(ARFAttack != null)
				{
					ARFAttack(sender);
					activeID = -1;
					return;
				}
				goto default;
			}
			case 28:
			{
				if(DRFDuration != null)
				{
					DRFDuration(sender);
					activeID = -1;
					return;
				}
				goto default;
			}
			case 33:
			{
				if(DRFIfRandom != null)
				{
					DRFIfRandom(sender);
					activeID = -1;
					return;
				}
				goto default;
			}
			default:
			{
				// Default reset.
				sender.ActiveAgent.Reset(sender);
				break;
			}
		}
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0.000000f;
	}

	/// <summary>
	/// Stores or clears (with null) the init delegate for one of the ten known IDs. Returns false,
	/// changing nothing, for any other ID.
	/// </summary>
	public override bool SetInitForward(int id, TickForward init)
	{
		switch(id)
		{
			case 22:
			{
				AIFStop = init;
				break;
			}
			case 20:
			{
				AIFStartAnimation = init;
				break;
			}
			case 9:
			{
				AIFEvadeTarget = init;
				break;
			}
			case 14:
			{
				AIFJump = init;
				break;
			}
			case 11:
			{
				AIFFly = init;
				break;
			}
			case 25:
			{
				AIFWait = init;
				break;
			}
			case 8:
			{
				AIFEnableBreath = init;
				break;
			}
			case 1:
			{
				AIFAttack = init;
				break;
			}
			case 28:
			{
				DIFDuration = init;
				break;
			}
			case 33:
			{
				DIFIfRandom = init;
				break;
			}
			default:
			{
				return false;
			}
		}
		return true;
	}

	/// <summary>
	/// Same ID table as SetInitForward, for the delegate that replaces the tick step.
	/// </summary>
	public override bool SetTickForward(int id, TickForward tick)
	{
		switch(id)
		{
			case 22:
			{
				ATFStop = tick;
				break;
			}
			case 20:
			{
				ATFStartAnimation = tick;
				break;
			}
			case 9:
			{
				ATFEvadeTarget = tick;
				break;
			}
			case 14:
			{
				ATFJump = tick;
				break;
			}
			case 11:
			{
				ATFFly = tick;
				break;
			}
			case 25:
			{
				ATFWait = tick;
				break;
			}
			case 8:
			{
				ATFEnableBreath = tick;
				break;
			}
			case 1:
			{
				ATFAttack = tick;
				break;
			}
			case 28:
			{
				DTFDuration = tick;
				break;
			}
			case 33:
			{
				DTFIfRandom = tick;
				break;
			}
			default:
			{
				return false;
			}
		}
		return true;
	}

	/// <summary>
	/// Same ID table again, for the delegate that replaces the agent reset.
	/// </summary>
	public override bool SetResetForward(int id, ResetForward reset)
	{
		switch(id)
		{
			case 22:
			{
				ARFStop = reset;
				break;
			}
			case 20:
			{
				ARFStartAnimation = reset;
				break;
			}
			case 9:
			{
				ARFEvadeTarget = reset;
				break;
			}
			case 14:
			{
				ARFJump = reset;
				break;
			}
			case 11:
			{
				ARFFly = reset;
				break;
			}
			case 25:
			{
				ARFWait = reset;
				break;
			}
			case 8:
			{
				ARFEnableBreath = reset;
				break;
			}
			case 1:
			{
				ARFAttack = reset;
				break;
			}
			case 28:
			{
				DRFDuration = reset;
				break;
			}
			case 33:
			{
				DRFIfRandom = reset;
				break;
			}
			default:
			{
				return false;
			}
		}
		return true;
	}

	/// <summary>
	/// Pairs each of the ten IDs with a method name and hands them to the base overload to bind on
	/// target. A null target binds nothing.
	/// </summary>
	public override void ReflectForwards(object target)
	{
		if(target != null)
		{
			ReflectForwards(target, 22, "StopAction");
			ReflectForwards(target, 20, "StartAnimationAction");
			ReflectForwards(target, 9, "EvadeTargetAction");
			ReflectForwards(target, 14, "JumpAction");
			ReflectForwards(target, 11, "FlyAction");
			ReflectForwards(target, 25, "WaitAction");
			ReflectForwards(target, 1, "AttackAction");
			ReflectForwards(target, 8, "EnableBreathAction");
			ReflectForwards(target, 28, "DurationDecorator");
			ReflectForwards(target, 33, "IfRandomDecorator");
		}
	}

	// Component: Sequence.
	// Component Index: 0.
	private Behave.Runtime.BehaveResult Tick0(Tree sender)
	{
		// The root sequence is marked dirty before it runs so Reset0 will clear it. Example: Stop
		// returns Success, idx0 becomes 1, and the selector runs in the same tick. If the selector
		// returns Running, the tick ends Running and resumes there next time.
		rst0 = true;
		SetActiveComponent(0);
		switch(idx0)
		{
			case 0:
			{
				// Component: ActionNode. (At Index: 1).
				switch(Tick1(sender))
				{
					case Behave.Runtime.BehaveResult.Success:
					{
						// Tick1 has already reset itself on Success, so rst1 is false here and
						// this call returns at its guard.
						Reset1(sender);
						break;
					}
					case Behave.Runtime.BehaveResult.Failure:
					{
						// Any child failure fails the whole sequence and rewinds it to Stop for
						// the next tick.
						Reset0(sender);
						return Behave.Runtime.BehaveResult.Failure;
					}
					default:
					{
						return Behave.Runtime.BehaveResult.Running;
					}
				}
				// Advancing before the jump means a Running selector resumes at index 1 without
				// re-running Stop.
				idx0 = 1;
				goto case 1;
			}
			case 1:
			{
				// Component: Selector. (At Index: 2).
				var childResult = Tick2(sender);
				switch(childResult)
				{
					case Behave.Runtime.BehaveResult.Success:
					{
						Reset2(sender);
						break;
					}
					case Behave.Runtime.BehaveResult.Failure:
					{
						Reset0(sender);
						return Behave.Runtime.BehaveResult.Failure;
					}
					default:
					{
						return Behave.Runtime.BehaveResult.Running;
					}
				}
				break;
			}
		}
		// Both children succeeded: the sequence rewinds so the next tick starts again with Stop.
		Reset0(sender);
		return Behave.Runtime.BehaveResult.Success;
	}

	// Reset function for sequence.
	private void Reset0(Tree sender)
	{
		// Skips the cascade when nothing below has run since the last reset.
		if (!rst0)
		{
			return;
		}
		idx0 = 0;
		Reset1(sender);
		Reset2(sender);
		rst0 = false;
	}

	// Component: ActionNode.
	// Component Index: 1.
	private Behave.Runtime.BehaveResult Tick1(Tree sender)
	{
		// Leaf for Stop (ID 22), dispatched through sender with no parameters.
		rst1 = true;
		SetActiveComponent(1);
		var result = sender.TickAgent(22, init1, sender, string.Empty, 0.000000f);
		sender.LastTickedAction = 22;
		// init1 goes false only while Stop returns Running, so the next tick continues it instead
		// of starting it again.
		init1 = (result != Behave.Runtime.BehaveResult.Running);
		switch(result)
		{
			case Behave.Runtime.BehaveResult.Success:
			{
				Reset1(sender);
				return Behave.Runtime.BehaveResult.Success;
			}
			case Behave.Runtime.BehaveResult.Failure:
			{
				Reset1(sender);
				return Behave.Runtime.BehaveResult.Failure;
			}
		}
		return Behave.Runtime.BehaveResult.Running;
	}

	// Reset function for leaf.
	private void Reset1(Tree sender)
	{
		// A leaf reset dispatches ResetAgent only if the leaf was ticked since its last reset.
		if (!rst1)
		{
			return;
		}
		init1 = true;
		// The agent reset gets the same parameters the tick used.
		sender.ResetAgent(22, sender, string.Empty, 0.000000f);
		rst1 = false;
	}

	// Component: Selector.
	// Component Index: 2.
	private Behave.Runtime.BehaveResult Tick2(Tree sender)
	{
		// The choice is made only on a first tick. SelectTopPriority on the agent receives the six
		// integers shown, and its answer maps PriorityOutput1, 2 and 3 to branches 3, 6 and 9.
		// Unknown or any other value fails the selector before any branch runs.
		rst2 = true;
		SetActiveComponent(2);
		if(init2 == true)
		{
			switch((BLBehaviourLibraryPets.PriorityType)sender.ActiveAgent.SelectTopPriority(sender, 0, 1, 2, 0, 1, 2))
			{
				case BLBehaviourLibraryPets.PriorityType.PriorityOutput1:
				{
					idx2 = 3;
					break;
				}
				case BLBehaviourLibraryPets.PriorityType.PriorityOutput2:
				{
					idx2 = 6;
					break;
				}
				case BLBehaviourLibraryPets.PriorityType.PriorityOutput3:
				{
					idx2 = 9;
					break;
				}
				case BLBehaviourLibraryPets.PriorityType.Unknown:
				{
					return Behave.Runtime.BehaveResult.Failure;
				}
				default:
				{
					return Behave.Runtime.BehaveResult.Failure;
				}
			}
		}
		// Stays Failure if idx2 matches none of the three branch indices.
		var eval = Behave.Runtime.BehaveResult.Failure;
		switch(idx2)
		{
			case 3:
			{
				// Component: Sequence. (At Index: 3).
				eval = Tick3(sender);
				break;
			}
			case 6:
			{
				// Component: Sequence. (At Index: 6).
				eval = Tick6(sender);
				break;
			}
			case 9:
			{
				// Component: Sequence. (At Index: 9).
				eval = Tick9(sender);
				break;
			}
		}
		switch(eval)
		{
			case Behave.Runtime.BehaveResult.Success:
			{
				Reset2(sender);
				return Behave.Runtime.BehaveResult.Success;
			}
			case Behave.Runtime.BehaveResult.Failure:
			{
				Reset2(sender);
				return Behave.Runtime.BehaveResult.Failure;
			}
			// Clearing init2 keeps the chosen branch fixed while it runs, so the agent is not
			// asked again until Reset2.
			case Behave.Runtime.BehaveResult.Running:
			{
				init2 = false;
				return Behave.Runtime.BehaveResult.Running;
			}
		}
		return Behave.Runtime.BehaveResult.Failure;
	}

	// Reset function for selector.
	private void Reset2(Tree sender)
	{
		// Reset2 clears all three branches, not only the one chosen, though only branches that ran
		// pass their own rst guard.
		if (!rst2)
		{
			return;
		}
		init2 = true;
		idx2 = 0;
		Reset3(sender);
		Reset6(sender);
		Reset9(sender);
		rst2 = false;
	}

	// Component: Sequence.
	// Component Index: 3.
	private Behave.Runtime.BehaveResult Tick3(Tree sender)
	{
		// Branch 1: play animation "Attack1", then Attack. Both steps can finish in one tick when
		// both succeed at once.
		rst3 = true;
		SetActiveComponent(3);
		switch(idx3)
		{
			case 0:
			{
				// Component: ActionNode. (At Index: 4).
				switch(Tick4(sender))
				{
					case Behave.Runtime.BehaveResult.Success:
					{
						Reset4(sender);
						break;
					}
					case Behave.Runtime.BehaveResult.Failure:
					{
						Reset3(sender);
						return Behave.Runtime.BehaveResult.Failure;
					}
					default:
					{
						return Behave.Runtime.BehaveResult.Running;
					}
				}
				// Moving to index 1 before the jump means a Running Attack resumes without
				// replaying the animation.
				idx3 = 1;
				goto case 1;
			}
			case 1:
			{
				// Component: ActionNode. (At Index: 5).
				switch(Tick5(sender))
				{
					case Behave.Runtime.BehaveResult.Success:
					{
						Reset5(sender);
						break;
					}
					case Behave.Runtime.BehaveResult.Failure:
					{
						Reset3(sender);
						return Behave.Runtime.BehaveResult.Failure;
					}
					default:
					{
						return Behave.Runtime.BehaveResult.Running;
					}
				}
				break;
			}
		}
		// Completion rewinds the branch so a later selection starts from the animation again.
		Reset3(sender);
		return Behave.Runtime.BehaveResult.Success;
	}

	// Reset function for sequence.
	private void Reset3(Tree sender)
	{
		if (!rst3)
		{
			return;
		}
		idx3 = 0;
		// Dependent reset functions.
		Reset4(sender);
		Reset5(sender);
		rst3 = false;
	}

	// Component: ActionNode.
	// Component Index: 4.
	private Behave.Runtime.BehaveResult Tick4(Tree sender)
	{
		rst4 = true;
		SetActiveComponent(4);
		// StartAnimation (ID 20) with "Attack1" as its string parameter.
		var result = sender.TickAgent(20, init4, sender, "Attack1", 0.000000f);
		sender.LastTickedAction = 20;
		init4 = (result != Behave.Runtime.BehaveResult.Running);
		switch(result)
		{
			case Behave.Runtime.BehaveResult.Success:
			{
				Reset4(sender);
				return Behave.Runtime.BehaveResult.Success;
			}
			case Behave.Runtime.BehaveResult.Failure:
			{
				Reset4(sender);
				return Behave.Runtime.BehaveResult.Failure;
			}
		}
		return Behave.Runtime.BehaveResult.Running;
	}

	// Reset function for leaf.
	private void Reset4(Tree sender)
	{
		if (!rst4)
		{
			return;
		}
		init4 = true;
		// Resetting StartAnimation passes the same animation name the tick used.
		sender.ResetAgent(20, sender, "Attack1", 0.000000f);
		rst4 = false;
	}

	// Component: ActionNode.
	// Component Index: 5.
	private Behave.Runtime.BehaveResult Tick5(Tree sender)
	{
		rst5 = true;
		SetActiveComponent(5);
		// Attack (ID 1) takes no parameters; the same ID is ticked in all three branches.
		var result = sender.TickAgent(1, init5, sender, string.Empty, 0.000000f);
		sender.LastTickedAction = 1;
		init5 = (result != Behave.Runtime.BehaveResult.Running);
		switch(result)
		{
			case Behave.Runtime.BehaveResult.Success:
			{
				Reset5(sender);
				return Behave.Runtime.BehaveResult.Success;
			}
			case Behave.Runtime.BehaveResult.Failure:
			{
				Reset5(sender);
				return Behave.Runtime.BehaveResult.Failure;
			}
		}
		return Behave.Runtime.BehaveResult.Running;
	}

	// Reset function for leaf.
	private void Reset5(Tree sender)
	{
		if (!rst5)
		{
			return;
		}
		init5 = true;
		sender.ResetAgent(1, sender, string.Empty, 0.000000f);
		rst5 = false;
	}

	// Component: Sequence.
	// Component Index: 6.
	private Behave.Runtime.BehaveResult Tick6(Tree sender)
	{
		rst6 = true;
		// Branch 2: the same shape as branch 1, with animation "Attack2".
		SetActiveComponent(6);
		switch(idx6)
		{
			case 0:
			{
				// Component: ActionNode. (At Index: 7).
				switch(Tick7(sender))
				{
					case Behave.Runtime.BehaveResult.Success:
					{
						Reset7(sender);
						break;
					}
					case Behave.Runtime.BehaveResult.Failure:
					{
						Reset6(sender);
						return Behave.Runtime.BehaveResult.Failure;
					}
					default:
					{
						return Behave.Runtime.BehaveResult.Running;
					}
				}
				idx6 = 1;
				goto case 1;
			}
			case 1:
			{
				// Component: ActionNode. (At Index: 8).
				switch(Tick8(sender))
				{
					case Behave.Runtime.BehaveResult.Success:
					{
						Reset8(sender);
						break;
					}
					case Behave.Runtime.BehaveResult.Failure:
					{
						Reset6(sender);
						return Behave.Runtime.BehaveResult.Failure;
					}
					default:
					{
						return Behave.Runtime.BehaveResult.Running;
					}
				}
				break;
			}
		}
		Reset6(sender);
		return Behave.Runtime.BehaveResult.Success;
	}

	// Reset function for sequence.
	private void Reset6(Tree sender)
	{
		if (!rst6)
		{
			return;
		}
		idx6 = 0;
		// Dependent reset functions.
		Reset7(sender);
		Reset8(sender);
		rst6 = false;
	}

	// Component: ActionNode.
	// Component Index: 7.
	private Behave.Runtime.BehaveResult Tick7(Tree sender)
	{
		rst7 = true;
		SetActiveComponent(7);
		// StartAnimation again, here with "Attack2".
		var result = sender.TickAgent(20, init7, sender, "Attack2", 0.000000f);
		sender.LastTickedAction = 20;
		init7 = (result != Behave.Runtime.BehaveResult.Running);
		switch(result)
		{
			case Behave.Runtime.BehaveResult.Success:
			{
				Reset7(sender);
				return Behave.Runtime.BehaveResult.Success;
			}
			case Behave.Runtime.BehaveResult.Failure:
			{
				Reset7(sender);
				return Behave.Runtime.BehaveResult.Failure;
			}
		}
		return Behave.Runtime.BehaveResult.Running;
	}

	// Reset function for leaf.
	private void Reset7(Tree sender)
	{
		if (!rst7)
		{
			return;
		}
		init7 = true;
		sender.ResetAgent(20, sender, "Attack2", 0.000000f);
		rst7 = false;
	}

	// Component: ActionNode.
	// Component Index: 8.
	private Behave.Runtime.BehaveResult Tick8(Tree sender)
	{
		rst8 = true;
		SetActiveComponent(8);
		// Second Attack leaf, with its own init8 and rst8 flags, independent of Tick5.
		var result = sender.TickAgent(1, init8, sender, string.Empty, 0.000000f);
		sender.LastTickedAction = 1;
		init8 = (result != Behave.Runtime.BehaveResult.Running);
		switch(result)
		{
			case Behave.Runtime.BehaveResult.Success:
			{
				Reset8(sender);
				return Behave.Runtime.BehaveResult.Success;
			}
			case Behave.Runtime.BehaveResult.Failure:
			{
				Reset8(sender);
				return Behave.Runtime.BehaveResult.Failure;
			}
		}
		return Behave.Runtime.BehaveResult.Running;
	}

	// Reset function for leaf.
	private void Reset8(Tree sender)
	{
		if (!rst8)
		{
			return;
		}
		init8 = true;
		sender.ResetAgent(1, sender, string.Empty, 0.000000f);
		rst8 = false;
	}

	// Component: Sequence.
	// Component Index: 9.
	private Behave.Runtime.BehaveResult Tick9(Tree sender)
	{
		rst9 = true;
		// Breath-fire branch with six steps: animation "Breath fire", Wait 0.1, EnableBreath
		// "True", Attack, Wait 1.0, then the IfRandom decorator around the nested tree. Each
		// success advances idx9; a failure at any step rewinds the whole branch.
		SetActiveComponent(9);
		switch(idx9)
		{
			case 0:
			{
				// Component: ActionNode. (At Index: 10).
				switch(Tick10(sender))
				{
					case Behave.Runtime.BehaveResult.Success:
					{
						Reset10(sender);
						break;
					}
					case Behave.Runtime.BehaveResult.Failure:
					{
						Reset9(sender);
						return Behave.Runtime.BehaveResult.Failure;
					}
					default:
					{
						return Behave.Runtime.BehaveResult.Running;
					}
				}
				// Steps that succeed at once chain through goto in the same tick, until one
				// returns Running or the last Wait succeeds.
				idx9 = 1;
				goto case 1;
			}
			case 1:
			{
				// Component: ActionNode. (At Index: 11).
				switch(Tick11(sender))
				{
					case Behave.Runtime.BehaveResult.Success:
					{
						Reset11(sender);
						break;
					}
					case Behave.Runtime.BehaveResult.Failure:
					{
						Reset9(sender);
						return Behave.Runtime.BehaveResult.Failure;
					}
					default:
					{
						return Behave.Runtime.BehaveResult.Running;
					}
				}
				idx9 = 2;
				goto case 2;
			}
			case 2:
			{
				// Component: ActionNode. (At Index: 12).
				switch(Tick12(sender))
				{
					case Behave.Runtime.BehaveResult.Success:
					{
						Reset12(sender);
						break;
					}
					case Behave.Runtime.BehaveResult.Failure:
					{
						Reset9(sender);
						return Behave.Runtime.BehaveResult.Failure;
					}
					default:
					{
						return Behave.Runtime.BehaveResult.Running;
					}
				}
				idx9 = 3;
				goto case 3;
			}
			case 3:
			{
				// Component: ActionNode. (At Index: 13).
				switch(Tick13(sender))
				{
					case Behave.Runtime.BehaveResult.Success:
					{
						Reset13(sender);
						break;
					}
					case Behave.Runtime.BehaveResult.Failure:
					{
						Reset9(sender);
						return Behave.Runtime.BehaveResult.Failure;
					}
					default:
					{
						return Behave.Runtime.BehaveResult.Running;
					}
				}
				idx9 = 4;
				goto case 4;
			}
			case 4:
			{
				// Component: ActionNode. (At Index: 14).
				switch(Tick14(sender))
				{
					case Behave.Runtime.BehaveResult.Success:
					{
						Reset14(sender);
						break;
					}
					case Behave.Runtime.BehaveResult.Failure:
					{
						Reset9(sender);
						return Behave.Runtime.BehaveResult.Failure;
					}
					default:
					{
						return Behave.Runtime.BehaveResult.Running;
					}
				}
				// Unlike the earlier steps, success of the 1.0 Wait does not jump ahead: the tick
				// ends Running, and the decorator first runs on the next tick.
				idx9 = 5;
				return Behave.Runtime.BehaveResult.Running;
			}
			case 5:
			{
				// Component: Decorator. (At Index: 15).
				switch(Tick15(sender))
				{
					case Behave.Runtime.BehaveResult.Success:
					{
						Reset15(sender);
						break;
					}
					case Behave.Runtime.BehaveResult.Failure:
					{
						Reset9(sender);
						return Behave.Runtime.BehaveResult.Failure;
					}
					default:
					{
						return Behave.Runtime.BehaveResult.Running;
					}
				}
				break;
			}
		}
		// All steps done: rewinding resets each step's flags, including the decorator and the
		// nested tree.
		Reset9(sender);
		return Behave.Runtime.BehaveResult.Success;
	}

	// Reset function for sequence.
	private void Reset9(Tree sender)
	{
		// Resets all six children; each one's own guard skips it if it has not run.
		if (!rst9)
		{
			return;
		}
		idx9 = 0;
		// Dependent reset functions.
		Reset10(sender);
		Reset11(sender);
		Reset12(sender);
		Reset13(sender);
		Reset14(sender);
		Reset15(sender);
		rst9 = false;
	}

	// Component: ActionNode.
	// Component Index: 10.
	private Behave.Runtime.BehaveResult Tick10(Tree sender)
	{
		rst10 = true;
		SetActiveComponent(10);
		// The animation name "Breath fire" goes out as the string parameter.
		var result = sender.TickAgent(20, init10, sender, "Breath fire", 0.000000f);
		sender.LastTickedAction = 20;
		init10 = (result != Behave.Runtime.BehaveResult.Running);
		switch(result)
		{
			case Behave.Runtime.BehaveResult.Success:
			{
				Reset10(sender);
				return Behave.Runtime.BehaveResult.Success;
			}
			case Behave.Runtime.BehaveResult.Failure:
			{
				Reset10(sender);
				return Behave.Runtime.BehaveResult.Failure;
			}
		}
		return Behave.Runtime.BehaveResult.Running;
	}

	// Reset function for leaf.
	private void Reset10(Tree sender)
	{
		if (!rst10)
		{
			return;
		}
		init10 = true;
		sender.ResetAgent(20, sender, "Breath fire", 0.000000f);
		rst10 = false;
	}

	// Component: ActionNode.
	// Component Index: 11.
	private Behave.Runtime.BehaveResult Tick11(Tree sender)
	{
		rst11 = true;
		SetActiveComponent(11);
		// Wait (ID 25) gets its duration only through the float parameter, 0.1 here.
		var result = sender.TickAgent(25, init11, sender, string.Empty, 0.100000f);
		sender.LastTickedAction = 25;
		init11 = (result != Behave.Runtime.BehaveResult.Running);
		switch(result)
		{
			case Behave.Runtime.BehaveResult.Success:
			{
				Reset11(sender);
				return Behave.Runtime.BehaveResult.Success;
			}
			case Behave.Runtime.BehaveResult.Failure:
			{
				Reset11(sender);
				return Behave.Runtime.BehaveResult.Failure;
			}
		}
		return Behave.Runtime.BehaveResult.Running;
	}

	// Reset function for leaf.
	private void Reset11(Tree sender)
	{
		if (!rst11)
		{
			return;
		}
		init11 = true;
		sender.ResetAgent(25, sender, string.Empty, 0.100000f);
		rst11 = false;
	}

	// Component: ActionNode.
	// Component Index: 12.
	private Behave.Runtime.BehaveResult Tick12(Tree sender)
	{
		rst12 = true;
		SetActiveComponent(12);
		// EnableBreath (ID 8) receives the string "True" as its parameter.
		var result = sender.TickAgent(8, init12, sender, "True", 0.000000f);
		sender.LastTickedAction = 8;
		init12 = (result != Behave.Runtime.BehaveResult.Running);
		switch(result)
		{
			case Behave.Runtime.BehaveResult.Success:
			{
				Reset12(sender);
				return Behave.Runtime.BehaveResult.Success;
			}
			case Behave.Runtime.BehaveResult.Failure:
			{
				Reset12(sender);
				return Behave.Runtime.BehaveResult.Failure;
			}
		}
		return Behave.Runtime.BehaveResult.Running;
	}

	// Reset function for leaf.
	private void Reset12(Tree sender)
	{
		if (!rst12)
		{
			return;
		}
		init12 = true;
		sender.ResetAgent(8, sender, "True", 0.000000f);
		rst12 = false;
	}

	// Component: ActionNode.
	// Component Index: 13.
	private Behave.Runtime.BehaveResult Tick13(Tree sender)
	{
		rst13 = true;
		SetActiveComponent(13);
		// Third Attack leaf, ticked after the breath is enabled.
		var result = sender.TickAgent(1, init13, sender, string.Empty, 0.000000f);
		sender.LastTickedAction = 1;
		init13 = (result != Behave.Runtime.BehaveResult.Running);
		switch(result)
		{
			case Behave.Runtime.BehaveResult.Success:
			{
				Reset13(sender);
				return Behave.Runtime.BehaveResult.Success;
			}
			case Behave.Runtime.BehaveResult.Failure:
			{
				Reset13(sender);
				return Behave.Runtime.BehaveResult.Failure;
			}
		}
		return Behave.Runtime.BehaveResult.Running;
	}

	// Reset function for leaf.
	private void Reset13(Tree sender)
	{
		if (!rst13)
		{
			return;
		}
		init13 = true;
		sender.ResetAgent(1, sender, string.Empty, 0.000000f);
		rst13 = false;
	}

	// Component: ActionNode.
	// Component Index: 14.
	private Behave.Runtime.BehaveResult Tick14(Tree sender)
	{
		rst14 = true;
		SetActiveComponent(14);
		// Same Wait action, with 1.0 as its float parameter.
		var result = sender.TickAgent(25, init14, sender, string.Empty, 1.000000f);
		sender.LastTickedAction = 25;
		init14 = (result != Behave.Runtime.BehaveResult.Running);
		switch(result)
		{
			case Behave.Runtime.BehaveResult.Success:
			{
				Reset14(sender);
				return Behave.Runtime.BehaveResult.Success;
			}
			case Behave.Runtime.BehaveResult.Failure:
			{
				Reset14(sender);
				return Behave.Runtime.BehaveResult.Failure;
			}
		}
		return Behave.Runtime.BehaveResult.Running;
	}

	// Reset function for leaf.
	private void Reset14(Tree sender)
	{
		if (!rst14)
		{
			return;
		}
		init14 = true;
		sender.ResetAgent(25, sender, string.Empty, 1.000000f);
		rst14 = false;
	}

	// Component: Decorator.
	// Component Index: 15.
	private Behave.Runtime.BehaveResult Tick15(Tree sender)
	{
		rst15 = true;
		SetActiveComponent(15);
		// IfRandom (ID 33) is dispatched with 0.5 as its float parameter and recorded as the last
		// ticked decorator. init15 is cleared only on the Running paths below, so the decorator is
		// re-initialized after every completed or failed run.
		var result = sender.TickAgent(33, init15, sender, string.Empty, 0.500000f);
		sender.LastTickedDecorator = 33;
		switch(result)
		{
			case Behave.Runtime.BehaveResult.Success:
			{
				switch(Tick16(sender))
				{
					case Behave.Runtime.BehaveResult.Success:
					{
						Reset15(sender);
						return Behave.Runtime.BehaveResult.Success;
					}
					case Behave.Runtime.BehaveResult.Failure:
					{
						Reset15(sender);
						return Behave.Runtime.BehaveResult.Failure;
					}
					default:
					{
						// Child still running: init15 is cleared so the next tick does not
						// re-initialize the decorator.
						init15 = false;
						return Behave.Runtime.BehaveResult.Running;
					}
				}
			}
			case Behave.Runtime.BehaveResult.Failure:
			{
				// The decorator's Failure skips the nested tree and still reports Success, so the
				// breath-fire sequence completes.
				Reset15(sender);
				return Behave.Runtime.BehaveResult.Success;
			}
			default:
			{
				// Decorator still Running: the nested tree is ticked anyway. If it finishes, it is
				// reset, but its result is dropped and the decorator reports Running.
				switch(Tick16(sender))
				{
					case Behave.Runtime.BehaveResult.Success:
					case Behave.Runtime.BehaveResult.Failure:
					{
						Reset16(sender);
						break;
					}
				}
				init15 = false;
				return Behave.Runtime.BehaveResult.Running;
			}
		}
	}

	// Reset function for decorator.
	private void Reset15(Tree sender)
	{
		if (!rst15)
		{
			return;
		}
		init15 = true;
		// Resets the decorator with its tick parameters, then cascades to the nested tree.
		sender.ResetAgent(33, sender, string.Empty, 0.500000f);
		// Dependent reset functions.
		Reset16(sender);
		rst15 = false;
	}

	// Component: Reference.
	// Component Index: 16.
	private Behave.Runtime.BehaveResult Tick16(Tree sender)
	{
		rst16 = true;
		SetActiveComponent(16);
		// The nested tree receives sender's agent and data and this tree as sender.
		// SetActiveComponent(16) above exposes it through ActiveReferenceTree while it runs.
		var result = ref16.Tick(sender.ActiveAgent, sender, sender.ActiveData);
		switch(result)
		{
			case Behave.Runtime.BehaveResult.Success:
			{
				Reset16(sender);
				return Behave.Runtime.BehaveResult.Success;
			}
			case Behave.Runtime.BehaveResult.Failure:
			{
				Reset16(sender);
				return Behave.Runtime.BehaveResult.Failure;
			}
		}
		return Behave.Runtime.BehaveResult.Running;
	}

	// Reset function for reference.
	private void Reset16(Tree sender)
	{
		if (!rst16)
		{
			return;
		}
		// The nested tree's own Reset is given the same agent and data, and follows that tree's
		// own rules if it is mid-tick.
		ref16.Reset(sender.ActiveAgent, sender, sender.ActiveData);
		rst16 = false;
	}
}
