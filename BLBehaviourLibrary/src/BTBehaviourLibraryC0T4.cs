/*
 * Runs a fixed seven-step sequence of agent actions for one behaviour tree and routes each
 * action's init, tick and reset calls to whichever handler is available. Tick enters the root
 * sequence (Tick0), which runs one child tick per call; each child calls sender.TickAgent with an
 * action id and fixed parameters. TickAgent then picks, per id, a registered delegate, a method on
 * a BABehaviourLibrary_BehaviourImpl agent, or finally agent.Tick. Delegates get into the slots
 * through the SetInitForward, SetTickForward and SetResetForward overloads, either directly or via
 * ReflectForwards, which finds matching public methods and properties on a target by name. The
 * sequence keeps its position and per-child init and reset flags between calls, so it is ticked
 * repeatedly until it stops returning Running, and each reset only reaches children ticked since
 * their last reset.
 */
using System;
using System.Reflection;
using Behave.Runtime;

/// <summary>
/// Tree named MOB.WormDeath whose root is a single sequence of seven actions; Tick and Reset are
/// its entry points, and TickAgent and ResetAgent are the callbacks its own child nodes reach
/// through sender.
/// </summary>
public class BTBehaviourLibraryC0T4 : Tree
{
	/// <summary>
	/// Value of Resources.Time at the start of the most recent Tick call; it is written only in
	/// Tick.
	/// </summary>
	private float lastTickTime;
	/// <summary>
	/// Integer of whichever of LastTickedAction or LastTickedDecorator was set most recently; both
	/// setters write it, so it holds the later of the two.
	/// </summary>
	private int lastTicked;
	
	/// <summary>
	/// Init flag passed to the most recent TickAgent call, exposed through TickInit; the children
	/// pass true only on an action's first tick since its last reset.
	/// </summary>
	private bool m_Init;

	/// <summary>
	/// Forward slots for action id 1. Each action has eight slots: two init forms (full signature,
	/// or short form taking only the sender), three tick forms (full, short, or a parameterless
	/// property getter) and three reset forms (full, short, or a property setter). The Set* methods
	/// clear the other forms whenever one is set non-null, so at most one form of each kind is held
	/// per action.
	/// </summary>
	private TickForward AIFStartAnimation;
	/// <summary>
	/// Short init form: receives only the sender tree, so the string, float, agent and data
	/// arguments of the call are not passed on.
	/// </summary>
	private TickForwardShort AIFSStartAnimation;
	/// <summary>
	/// Full tick form for id 1; TickAgent tries it before the short and property forms.
	/// </summary>
	private TickForward ATFStartAnimation;
	private TickForwardShort ATFSStartAnimation;
	/// <summary>
	/// Property tick form: takes no arguments and returns the current value; TickAgent tries it
	/// only when the full and short tick slots are null.
	/// </summary>
	private TickForwardProperty ATFPStartAnimation;
	/// <summary>
	/// Full reset form for id 1, tried first by ResetAgent.
	/// </summary>
	private ResetForward ARFStartAnimation;
	private ResetForwardShort ARFSStartAnimation;
	/// <summary>
	/// Property reset form: ResetAgent always calls it with BehaveResult.Success, which for a
	/// reflected setter writes Success into the property.
	/// </summary>
	private ResetForwardProperty ARFPStartAnimation;
	/// <summary>
	/// Slots for action id 3, laid out and resolved the same way as the id 1 slots.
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
	/// Slots for action id 4, the first action the sequence runs.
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
	/// Slots for action id 9, the last action the sequence runs.
	/// </summary>
	private TickForward AIFDestroy;
	private TickForwardShort AIFSDestroy;
	private TickForward ATFDestroy;
	private TickForwardShort ATFSDestroy;
	private TickForwardProperty ATFPDestroy;
	private ResetForward ARFDestroy;
	private ResetForwardShort ARFSDestroy;
	private ResetForwardProperty ARFPDestroy;
	/// <summary>
	/// Slots for action id 10.
	/// </summary>
	private TickForward AIFNotifyDeath;
	private TickForwardShort AIFSNotifyDeath;
	private TickForward ATFNotifyDeath;
	private TickForwardShort ATFSNotifyDeath;
	private TickForwardProperty ATFPNotifyDeath;
	private ResetForward ARFNotifyDeath;
	private ResetForwardShort ARFSNotifyDeath;
	private ResetForwardProperty ARFPNotifyDeath;
	/// <summary>
	/// Slots for action id 11.
	/// </summary>
	private TickForward AIFAdjustExperience;
	private TickForwardShort AIFSAdjustExperience;
	private TickForward ATFAdjustExperience;
	private TickForwardShort ATFSAdjustExperience;
	private TickForwardProperty ATFPAdjustExperience;
	private ResetForward ARFAdjustExperience;
	private ResetForwardShort ARFSAdjustExperience;
	private ResetForwardProperty ARFPAdjustExperience;
	/// <summary>
	/// Slots for action id 12.
	/// </summary>
	private TickForward AIFDieEffect;
	private TickForwardShort AIFSDieEffect;
	private TickForward ATFDieEffect;
	private TickForwardShort ATFSDieEffect;
	private TickForwardProperty ATFPDieEffect;
	private ResetForward ARFDieEffect;
	private ResetForwardShort ARFSDieEffect;
	private ResetForwardProperty ARFPDieEffect;

	private int activeComponent = -1;
	/// <summary>
	/// Id of the action TickAgent or ResetAgent is dispatching right now, or -1 outside a dispatch;
	/// every return path of those two methods sets it back to -1.
	/// </summary>
	private int activeID = -1;
	/// <summary>
	/// Context copied from the sender at the start of each Tick and put back to Unknown by Reset;
	/// ActiveContext exposes it as an int.
	/// </summary>
	private BLBehaviourLibrary.ContextType activeContext = BLBehaviourLibrary.ContextType.Unknown;
	/// <summary>
	/// Last action and decorator recorded through the write-only setters; Reset puts both back to
	/// Unknown.
	/// </summary>
	private BLBehaviourLibrary.ActionType lastTickedAction = BLBehaviourLibrary.ActionType.Unknown;
	private BLBehaviourLibrary.DecoratorType lastTickedDecorator = BLBehaviourLibrary.DecoratorType.Unknown;

	/// <summary>
	/// Initializes the runtime core, hands the agent to the base Init, and when reflectAgent is
	/// true binds any matching methods or properties found on the agent as forwards through
	/// ReflectForwards.
	/// </summary>
	internal BTBehaviourLibraryC0T4(IAgent agent, bool reflectAgent)
	{
		Behave.Runtime.Core.Init();
		Init(agent);
		if (reflectAgent) ReflectForwards(agent);
	}
	/// <summary>
	/// Same as the two-argument constructor with reflection turned on.
	/// </summary>
	internal BTBehaviourLibraryC0T4(IAgent agent) : this(agent, true) {}
	/// <summary>
	/// Only initializes the runtime core: no agent reaches Init and no forwards are bound, so until
	/// Set*Forward or ReflectForwards is called TickAgent falls back to the
	/// BABehaviourLibrary_BehaviourImpl cast or agent.Tick.
	/// </summary>
	internal BTBehaviourLibraryC0T4()
	{
		Behave.Runtime.Core.Init();
	}

	/// <summary>
	/// Context of the current Tick as an int, taken from the sender, so a tree ticked by another
	/// tree reports its caller's context.
	/// </summary>
	public override int ActiveContext
	{
		get { return (int)activeContext; }
	}
	
	public override float Frequency
	{
		get { return 0; }
	}

	/// <summary>
	/// Each child tick sets this with its action id right after sender.TickAgent returns. The int
	/// is cast to ActionType and back, so lastTicked receives the same number that was written.
	/// </summary>
	public override int LastTickedAction
	{ set {
		lastTickedAction = (BLBehaviourLibrary.ActionType)value;
		lastTicked = (int)lastTickedAction;
	} }

	/// <summary>
	/// Decorator counterpart of LastTickedAction; it overwrites the same lastTicked field, and this
	/// tree's own children set only LastTickedAction.
	/// </summary>
	public override int LastTickedDecorator
	{ set {
		lastTickedDecorator = (BLBehaviourLibrary.DecoratorType)value;
		lastTicked = (int)lastTickedDecorator;
	} }

	/// <summary>
	/// Fixed name of this tree, also returned by ToString.
	/// </summary>
	public override string Name
	{
		get { return "MOB.WormDeath"; }
	}
	
	public override string ToString ()
	{
		return Name;
	}

	/// <summary>
	/// Reports the init flag of the last TickAgent call, so code running inside a handler can tell
	/// whether this is the action's first tick.
	/// </summary>
	public override bool TickInit
	{
		get { return m_Init; }
	}

	public override object AssetData
	{
		get { return null; }
	}

	/// <summary>
	/// Per-child init flags for the child ticks Tick1 to Tick7: true means the next TickAgent call
	/// for that child runs its init step. A child clears its flag while it returns Running and sets
	/// it again when it finishes or is reset.
	/// </summary>
	private bool init1 = true, init2 = true, init3 = true, init4 = true, init5 = true, init6 = true, init7 = true;

	/// <summary>
	/// Ticks the whole tree once. It records the sender's context and the current time, runs one
	/// step of the root sequence, and resets the tree when that step ends in Success or Failure,
	/// but only when this tree is its own sender; when another tree passes itself as sender,
	/// resetting is left to that caller. A Running result keeps idx0 and every child flag for the
	/// next call.
	/// </summary>
	public override BehaveResult Tick(IAgent agent, Tree sender, object data)
	{
		// Cast from the sender's int, so a subtree picks up the context of the tree that ticked
		// it.
		activeContext = (BLBehaviourLibrary.ContextType)sender.ActiveContext;
		lastTickTime = Resources.Time;
		BehaveResult bhr = Tick0(agent, sender, data);
		// ReferenceEquals compares object identity, so an overridden equality on Tree cannot make
		// another tree count as this one.
		if (bhr != BehaveResult.Running && System.Object.ReferenceEquals(sender, this))
			Reset(agent, sender, data);
		return bhr;
	}
	
	/// <summary>
	/// Clears the recorded action, decorator and context, then resets the root sequence; Reset0
	/// does nothing when the sequence has already reset itself since it was last ticked.
	/// </summary>
	public override void Reset(IAgent agent, Tree sender, object data)
	{
		lastTickedAction = BLBehaviourLibrary.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibrary.DecoratorType.Unknown;
		activeContext = BLBehaviourLibrary.ContextType.Unknown;
		// Reaches every child reset that is still pending, which in turn calls sender.ResetAgent
		// for those actions.
		Reset0(agent, sender, data);
	}
	
	/// <summary>
	/// Callback the children invoke through sender with an action id. For a known id it runs the
	/// init step when init is true and returns Failure if that step fails, then returns the result
	/// of the first tick handler found, in the order full delegate, short delegate, property
	/// delegate, BABehaviourLibrary_BehaviourImpl method. Ids other than 1, 3, 4, 9, 10, 11 and 12,
	/// and known ids with no tick handler, end at agent.Tick(sender, init).
	/// </summary>
	public override BehaveResult TickAgent(IAgent agent, int id, bool init, Tree sender, string stringParameter, float floatParameter, object data)
	{
		// Set before dispatch so a handler can read which action is running; every return below
		// puts it back to -1.
		activeID = id;
		// Stored for TickInit, so it stays readable after this call returns until the next
		// TickAgent.
		m_Init = init;
		
		switch(id)
		{
			// Action id 1, reached from Tick1 with stringParameter "die" and floatParameter 0.
			case 1:
				// Init runs only on the action's first tick since a reset. There is no property
				// form for init, so the chain is full delegate, short delegate, then the agent's
				// own method.
				if (init)
				{
					if (AIFStartAnimation != null)
					{
						// Only Failure aborts here; an init that returns Success or Running still
						// goes on to the tick step in the same call.
						if (AIFStartAnimation(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure)
						{
							activeID = -1;
							return BehaveResult.Failure;
						}
					}
					else if (AIFSStartAnimation != null)
					{
						// The short form gets only the sender; the other call arguments are
						// dropped.
						if (AIFSStartAnimation(sender) == BehaveResult.Failure)
						{
							activeID = -1;
							return BehaveResult.Failure;
						}
					}
					else if (agent is BABehaviourLibrary_BehaviourImpl)
					{
						// Used only when no init delegate is registered; for an agent of any other
						// type the is-check fails and init is skipped without failing.
						if (((BABehaviourLibrary_BehaviourImpl)agent).InitStartAnimationAction(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure)
						{
							activeID = -1;
							return BehaveResult.Failure;
						}
					}
				}
				// Tick step: the first non-null form wins and its result is returned as is,
				// including Running, which keeps the child current in the sequence.
				if (ATFStartAnimation != null)
				{
					BehaveResult __bhr = ATFStartAnimation(sender, stringParameter, floatParameter, agent, data);
					activeID = -1;
					return __bhr;
				}
				else if (ATFSStartAnimation != null)
				{
					// Short tick form, chosen only when the full tick slot is null.
					BehaveResult __bhr = ATFSStartAnimation(sender);
					activeID = -1;
					return __bhr;
				}
				else if (ATFPStartAnimation != null)
				{
					// Property form: the value the getter returns becomes the action's result.
					BehaveResult __bhr = ATFPStartAnimation();
					activeID = -1;
					return __bhr;
				}
				else if (agent is BABehaviourLibrary_BehaviourImpl)
				{
					// Agent fallback, reached only when all three tick delegates for id 1 are
					// null.
					BehaveResult __bhr = ((BABehaviourLibrary_BehaviourImpl)agent).TickStartAnimationAction(sender, stringParameter, floatParameter, agent, data);
					activeID = -1;
					return __bhr;
				}
				// Reached only when no tick handler exists for id 1; control then goes on to
				// agent.Tick after the switch, even if an init step already ran above.
				break;
			// Action id 3, reached from Tick2 with an empty string and floatParameter 4; same
			// init-then-tick chain as id 1, using the Wait slots and agent methods.
			case 3:
				if (init)
				{
					// Full init delegate first, as for every action; a Failure clears activeID
					// before returning.
					if (AIFWait != null)
					{
						if (AIFWait(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure)
						{
							activeID = -1;
							return BehaveResult.Failure;
						}
					}
					else if (AIFSWait != null)
					{
						if (AIFSWait(sender) == BehaveResult.Failure)
						{
							activeID = -1;
							return BehaveResult.Failure;
						}
					}
					else if (agent is BABehaviourLibrary_BehaviourImpl)
					{
						if (((BABehaviourLibrary_BehaviourImpl)agent).InitWaitAction(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure)
						{
							activeID = -1;
							return BehaveResult.Failure;
						}
					}
				}
				// Tick order for id 3 is again full, short, property, then the agent method.
				if (ATFWait != null)
				{
					BehaveResult __bhr = ATFWait(sender, stringParameter, floatParameter, agent, data);
					activeID = -1;
					return __bhr;
				}
				else if (ATFSWait != null)
				{
					BehaveResult __bhr = ATFSWait(sender);
					activeID = -1;
					return __bhr;
				}
				else if (ATFPWait != null)
				{
					BehaveResult __bhr = ATFPWait();
					activeID = -1;
					return __bhr;
				}
				else if (agent is BABehaviourLibrary_BehaviourImpl)
				{
					BehaveResult __bhr = ((BABehaviourLibrary_BehaviourImpl)agent).TickWaitAction(sender, stringParameter, floatParameter, agent, data);
					activeID = -1;
					return __bhr;
				}
				// Falls through to agent.Tick when id 3 has no tick handler.
				break;
			// Action id 4, reached from Tick4, the first child of the sequence; uses the Stop
			// slots and agent methods.
			case 4:
				if (init)
				{
					if (AIFStop != null)
					{
						if (AIFStop(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure)
						{
							activeID = -1;
							return BehaveResult.Failure;
						}
					}
					else if (AIFSStop != null)
					{
						if (AIFSStop(sender) == BehaveResult.Failure)
						{
							activeID = -1;
							return BehaveResult.Failure;
						}
					}
					else if (agent is BABehaviourLibrary_BehaviourImpl)
					{
						if (((BABehaviourLibrary_BehaviourImpl)agent).InitStopAction(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure)
						{
							activeID = -1;
							return BehaveResult.Failure;
						}
					}
				}
				// A Failure returned here from the first child ends the whole sequence before any
				// other action runs.
				if (ATFStop != null)
				{
					BehaveResult __bhr = ATFStop(sender, stringParameter, floatParameter, agent, data);
					activeID = -1;
					return __bhr;
				}
				else if (ATFSStop != null)
				{
					BehaveResult __bhr = ATFSStop(sender);
					activeID = -1;
					return __bhr;
				}
				else if (ATFPStop != null)
				{
					BehaveResult __bhr = ATFPStop();
					activeID = -1;
					return __bhr;
				}
				else if (agent is BABehaviourLibrary_BehaviourImpl)
				{
					BehaveResult __bhr = ((BABehaviourLibrary_BehaviourImpl)agent).TickStopAction(sender, stringParameter, floatParameter, agent, data);
					activeID = -1;
					return __bhr;
				}
				break;
			// Action id 9, reached from Tick3, the last child; uses the Destroy slots and agent
			// methods.
			case 9:
				if (init)
				{
					if (AIFDestroy != null)
					{
						if (AIFDestroy(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure)
						{
							activeID = -1;
							return BehaveResult.Failure;
						}
					}
					else if (AIFSDestroy != null)
					{
						if (AIFSDestroy(sender) == BehaveResult.Failure)
						{
							activeID = -1;
							return BehaveResult.Failure;
						}
					}
					else if (agent is BABehaviourLibrary_BehaviourImpl)
					{
						if (((BABehaviourLibrary_BehaviourImpl)agent).InitDestroyAction(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure)
						{
							activeID = -1;
							return BehaveResult.Failure;
						}
					}
				}
				// Success here is the last step of the sequence, after which Tick0 reports Success
				// for the tree.
				if (ATFDestroy != null)
				{
					BehaveResult __bhr = ATFDestroy(sender, stringParameter, floatParameter, agent, data);
					activeID = -1;
					return __bhr;
				}
				else if (ATFSDestroy != null)
				{
					BehaveResult __bhr = ATFSDestroy(sender);
					activeID = -1;
					return __bhr;
				}
				else if (ATFPDestroy != null)
				{
					BehaveResult __bhr = ATFPDestroy();
					activeID = -1;
					return __bhr;
				}
				else if (agent is BABehaviourLibrary_BehaviourImpl)
				{
					BehaveResult __bhr = ((BABehaviourLibrary_BehaviourImpl)agent).TickDestroyAction(sender, stringParameter, floatParameter, agent, data);
					activeID = -1;
					return __bhr;
				}
				break;
			// Action id 10, reached from Tick5, the fourth child; uses the NotifyDeath slots and
			// agent methods.
			case 10:
				if (init)
				{
					if (AIFNotifyDeath != null)
					{
						if (AIFNotifyDeath(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure)
						{
							activeID = -1;
							return BehaveResult.Failure;
						}
					}
					else if (AIFSNotifyDeath != null)
					{
						if (AIFSNotifyDeath(sender) == BehaveResult.Failure)
						{
							activeID = -1;
							return BehaveResult.Failure;
						}
					}
					else if (agent is BABehaviourLibrary_BehaviourImpl)
					{
						if (((BABehaviourLibrary_BehaviourImpl)agent).InitNotifyDeathAction(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure)
						{
							activeID = -1;
							return BehaveResult.Failure;
						}
					}
				}
				// Same tick chain; a Running result keeps this action current across Tick calls.
				if (ATFNotifyDeath != null)
				{
					BehaveResult __bhr = ATFNotifyDeath(sender, stringParameter, floatParameter, agent, data);
					activeID = -1;
					return __bhr;
				}
				else if (ATFSNotifyDeath != null)
				{
					BehaveResult __bhr = ATFSNotifyDeath(sender);
					activeID = -1;
					return __bhr;
				}
				else if (ATFPNotifyDeath != null)
				{
					BehaveResult __bhr = ATFPNotifyDeath();
					activeID = -1;
					return __bhr;
				}
				else if (agent is BABehaviourLibrary_BehaviourImpl)
				{
					BehaveResult __bhr = ((BABehaviourLibrary_BehaviourImpl)agent).TickNotifyDeathAction(sender, stringParameter, floatParameter, agent, data);
					activeID = -1;
					return __bhr;
				}
				break;
			// Action id 11, reached from Tick6, the fifth child; uses the AdjustExperience slots
			// and agent methods.
			case 11:
				if (init)
				{
					if (AIFAdjustExperience != null)
					{
						if (AIFAdjustExperience(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure)
						{
							activeID = -1;
							return BehaveResult.Failure;
						}
					}
					else if (AIFSAdjustExperience != null)
					{
						if (AIFSAdjustExperience(sender) == BehaveResult.Failure)
						{
							activeID = -1;
							return BehaveResult.Failure;
						}
					}
					else if (agent is BABehaviourLibrary_BehaviourImpl)
					{
						if (((BABehaviourLibrary_BehaviourImpl)agent).InitAdjustExperienceAction(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure)
						{
							activeID = -1;
							return BehaveResult.Failure;
						}
					}
				}
				// Full tick delegate wins over the short and property forms when more than one was
				// ever registered, though the Set* methods already keep only one non-null.
				if (ATFAdjustExperience != null)
				{
					BehaveResult __bhr = ATFAdjustExperience(sender, stringParameter, floatParameter, agent, data);
					activeID = -1;
					return __bhr;
				}
				else if (ATFSAdjustExperience != null)
				{
					BehaveResult __bhr = ATFSAdjustExperience(sender);
					activeID = -1;
					return __bhr;
				}
				else if (ATFPAdjustExperience != null)
				{
					BehaveResult __bhr = ATFPAdjustExperience();
					activeID = -1;
					return __bhr;
				}
				else if (agent is BABehaviourLibrary_BehaviourImpl)
				{
					BehaveResult __bhr = ((BABehaviourLibrary_BehaviourImpl)agent).TickAdjustExperienceAction(sender, stringParameter, floatParameter, agent, data);
					activeID = -1;
					return __bhr;
				}
				break;
			// Action id 12, reached from Tick7, the third child; uses the DieEffect slots and
			// agent methods.
			case 12:
				if (init)
				{
					if (AIFDieEffect != null)
					{
						if (AIFDieEffect(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure)
						{
							activeID = -1;
							return BehaveResult.Failure;
						}
					}
					else if (AIFSDieEffect != null)
					{
						if (AIFSDieEffect(sender) == BehaveResult.Failure)
						{
							activeID = -1;
							return BehaveResult.Failure;
						}
					}
					else if (agent is BABehaviourLibrary_BehaviourImpl)
					{
						if (((BABehaviourLibrary_BehaviourImpl)agent).InitDieEffectAction(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure)
						{
							activeID = -1;
							return BehaveResult.Failure;
						}
					}
				}
				// Tick chain for id 12, same order as the other actions.
				if (ATFDieEffect != null)
				{
					BehaveResult __bhr = ATFDieEffect(sender, stringParameter, floatParameter, agent, data);
					activeID = -1;
					return __bhr;
				}
				else if (ATFSDieEffect != null)
				{
					BehaveResult __bhr = ATFSDieEffect(sender);
					activeID = -1;
					return __bhr;
				}
				else if (ATFPDieEffect != null)
				{
					BehaveResult __bhr = ATFPDieEffect();
					activeID = -1;
					return __bhr;
				}
				else if (agent is BABehaviourLibrary_BehaviourImpl)
				{
					BehaveResult __bhr = ((BABehaviourLibrary_BehaviourImpl)agent).TickDieEffectAction(sender, stringParameter, floatParameter, agent, data);
					activeID = -1;
					return __bhr;
				}
				// Leaves the switch for agent.Tick when id 12 has no tick handler.
				break;
		}

		// Default path, taken for an id not listed above or a listed id with no tick handler; the
		// agent receives the same init flag the caller passed.
		BehaveResult bhr = agent.Tick(sender, init);
		activeID = -1;
		return bhr;
	}

	/// <summary>
	/// Callback the child resets invoke through sender. For a known id it calls the first reset
	/// delegate found, full, short or property, and returns at once. With no delegate and a
	/// BABehaviourLibrary_BehaviourImpl agent, the agent's reset method runs and control still
	/// continues to agent.Reset(sender) after the switch, so that agent gets both calls; unknown
	/// ids get only agent.Reset.
	/// </summary>
	public override void ResetAgent(IAgent agent, int id, Tree sender, string stringParameter, float floatParameter, object data)
	{
		// Like TickAgent, marks the action being reset and puts -1 back on every return.
		activeID = id;

		switch(id)
		{
			// Reset for action id 1, reached from Reset1 with the same "die" parameter Tick1 used.
			case 1:
				if (ARFStartAnimation != null)
				{
					ARFStartAnimation(sender, stringParameter, floatParameter, agent, data);
					activeID = -1;
					return;
				}
				else if (ARFSStartAnimation != null)
				{
					ARFSStartAnimation(sender);
					activeID = -1;
					return;
				}
				else if (ARFPStartAnimation != null)
				{
					// The property form is a setter, so it receives BehaveResult.Success as the
					// value to store.
					ARFPStartAnimation(BehaveResult.Success);
					activeID = -1;
					return;
				}
				else if (agent is BABehaviourLibrary_BehaviourImpl)
				{
					((BABehaviourLibrary_BehaviourImpl)agent).ResetStartAnimationAction(sender, stringParameter, floatParameter, agent, data);
				}
				// Reached after the agent method runs or when nothing applies; both continue to
				// agent.Reset below.
				break;
			// Reset for action id 3, reached from Reset2 with floatParameter 4.
			case 3:
				if (ARFWait != null)
				{
					ARFWait(sender, stringParameter, floatParameter, agent, data);
					activeID = -1;
					return;
				}
				else if (ARFSWait != null)
				{
					ARFSWait(sender);
					activeID = -1;
					return;
				}
				else if (ARFPWait != null)
				{
					// Property setter for id 3, given Success like every other property reset.
					ARFPWait(BehaveResult.Success);
					activeID = -1;
					return;
				}
				else if (agent is BABehaviourLibrary_BehaviourImpl)
				{
					((BABehaviourLibrary_BehaviourImpl)agent).ResetWaitAction(sender, stringParameter, floatParameter, agent, data);
				}
				break;
			// Reset for action id 4, reached from Reset4.
			case 4:
				if (ARFStop != null)
				{
					ARFStop(sender, stringParameter, floatParameter, agent, data);
					activeID = -1;
					return;
				}
				else if (ARFSStop != null)
				{
					ARFSStop(sender);
					activeID = -1;
					return;
				}
				else if (ARFPStop != null)
				{
					ARFPStop(BehaveResult.Success);
					activeID = -1;
					return;
				}
				else if (agent is BABehaviourLibrary_BehaviourImpl)
				{
					((BABehaviourLibrary_BehaviourImpl)agent).ResetStopAction(sender, stringParameter, floatParameter, agent, data);
				}
				break;
			// Reset for action id 9, reached from Reset3.
			case 9:
				if (ARFDestroy != null)
				{
					ARFDestroy(sender, stringParameter, floatParameter, agent, data);
					activeID = -1;
					return;
				}
				else if (ARFSDestroy != null)
				{
					ARFSDestroy(sender);
					activeID = -1;
					return;
				}
				else if (ARFPDestroy != null)
				{
					ARFPDestroy(BehaveResult.Success);
					activeID = -1;
					return;
				}
				else if (agent is BABehaviourLibrary_BehaviourImpl)
				{
					((BABehaviourLibrary_BehaviourImpl)agent).ResetDestroyAction(sender, stringParameter, floatParameter, agent, data);
				}
				break;
			// Reset for action id 10, reached from Reset5.
			case 10:
				if (ARFNotifyDeath != null)
				{
					ARFNotifyDeath(sender, stringParameter, floatParameter, agent, data);
					activeID = -1;
					return;
				}
				else if (ARFSNotifyDeath != null)
				{
					ARFSNotifyDeath(sender);
					activeID = -1;
					return;
				}
				else if (ARFPNotifyDeath != null)
				{
					ARFPNotifyDeath(BehaveResult.Success);
					activeID = -1;
					return;
				}
				else if (agent is BABehaviourLibrary_BehaviourImpl)
				{
					((BABehaviourLibrary_BehaviourImpl)agent).ResetNotifyDeathAction(sender, stringParameter, floatParameter, agent, data);
				}
				break;
			// Reset for action id 11, reached from Reset6.
			case 11:
				if (ARFAdjustExperience != null)
				{
					ARFAdjustExperience(sender, stringParameter, floatParameter, agent, data);
					activeID = -1;
					return;
				}
				else if (ARFSAdjustExperience != null)
				{
					ARFSAdjustExperience(sender);
					activeID = -1;
					return;
				}
				else if (ARFPAdjustExperience != null)
				{
					ARFPAdjustExperience(BehaveResult.Success);
					activeID = -1;
					return;
				}
				else if (agent is BABehaviourLibrary_BehaviourImpl)
				{
					((BABehaviourLibrary_BehaviourImpl)agent).ResetAdjustExperienceAction(sender, stringParameter, floatParameter, agent, data);
				}
				break;
			// Reset for action id 12, reached from Reset7.
			case 12:
				if (ARFDieEffect != null)
				{
					ARFDieEffect(sender, stringParameter, floatParameter, agent, data);
					activeID = -1;
					return;
				}
				else if (ARFSDieEffect != null)
				{
					ARFSDieEffect(sender);
					activeID = -1;
					return;
				}
				else if (ARFPDieEffect != null)
				{
					ARFPDieEffect(BehaveResult.Success);
					activeID = -1;
					return;
				}
				else if (agent is BABehaviourLibrary_BehaviourImpl)
				{
					((BABehaviourLibrary_BehaviourImpl)agent).ResetDieEffectAction(sender, stringParameter, floatParameter, agent, data);
				}
				// As in the other cases, the agent method above does not return, so agent.Reset
				// still follows.
				break;
		}

		// Generic agent reset for unknown ids, for known ids with no reset delegate, and after any
		// agent-type reset method above.
		agent.Reset(sender);
		activeID = -1;
	}
	
	/// <summary>
	/// Stores the full-signature init delegate for an action id. A non-null value clears the short
	/// init slot for that id, so TickAgent never sees both forms; passing null clears only the full
	/// slot and leaves a registered short form in place. Any id other than the seven actions is
	/// logged and otherwise ignored.
	/// </summary>
	public override void SetInitForward (int id, TickForward init)
	{
		switch(id)
		{
			case 1:
				AIFStartAnimation = init;
				// Cleared only on a non-null assignment, so a null registration cannot remove the
				// other form.
				if (init != null) AIFSStartAnimation = null;
				break;
			case 3:
				AIFWait = init;
				if (init != null) AIFSWait = null;
				break;
			case 4:
				AIFStop = init;
				if (init != null) AIFSStop = null;
				break;
			case 9:
				AIFDestroy = init;
				if (init != null) AIFSDestroy = null;
				break;
			case 10:
				AIFNotifyDeath = init;
				if (init != null) AIFSNotifyDeath = null;
				break;
			case 11:
				AIFAdjustExperience = init;
				if (init != null) AIFSAdjustExperience = null;
				break;
			case 12:
				AIFDieEffect = init;
				if (init != null) AIFSDieEffect = null;
				break;
			default:
				// The message includes the library's IsAction and IsDecorator answers for the id,
				// which helps spot an id that belongs to a decorator or to another tree.
				Behave.Runtime.Resources.LogError("Unable to register init forward for ID " + id + " - IsAction: " + BLBehaviourLibrary.IsAction(id) + ", IsDecorator: " + BLBehaviourLibrary.IsDecorator(id) + ".");
				break;
		}
	}
	
	/// <summary>
	/// Stores the full tick delegate and, when non-null, clears both the short and property tick
	/// slots. For example, SetTickForward(3, f) then SetTickForward(3, (TickForwardShort)g) leaves
	/// only ATFSWait set; a later SetTickForward(3, (TickForwardShort)null) leaves id 3 with no
	/// tick delegate, so TickAgent falls back to the agent.
	/// </summary>
	public override void SetTickForward (int id, TickForward tick)
	{
		switch(id)
		{
			case 1:
				ATFStartAnimation = tick;
				// Two separate checks clear the two other forms; each only runs for a non-null
				// tick.
				if (tick != null) ATFSStartAnimation = null;
				if (tick != null) ATFPStartAnimation = null;
				break;
			case 3:
				ATFWait = tick;
				if (tick != null) ATFSWait = null;
				if (tick != null) ATFPWait = null;
				break;
			case 4:
				ATFStop = tick;
				if (tick != null) ATFSStop = null;
				if (tick != null) ATFPStop = null;
				break;
			case 9:
				ATFDestroy = tick;
				if (tick != null) ATFSDestroy = null;
				if (tick != null) ATFPDestroy = null;
				break;
			case 10:
				ATFNotifyDeath = tick;
				if (tick != null) ATFSNotifyDeath = null;
				if (tick != null) ATFPNotifyDeath = null;
				break;
			case 11:
				ATFAdjustExperience = tick;
				if (tick != null) ATFSAdjustExperience = null;
				if (tick != null) ATFPAdjustExperience = null;
				break;
			case 12:
				ATFDieEffect = tick;
				if (tick != null) ATFSDieEffect = null;
				if (tick != null) ATFPDieEffect = null;
				break;
			default:
				Behave.Runtime.Resources.LogError("Unable to register tick forward for ID " + id + " - IsAction: " + BLBehaviourLibrary.IsAction(id) + ", IsDecorator: " + BLBehaviourLibrary.IsDecorator(id) + ".");
				break;
		}
	}
	
	/// <summary>
	/// Stores the full reset delegate and, when non-null, clears the short and property reset slots
	/// for that id.
	/// </summary>
	public override void SetResetForward (int id, ResetForward reset)
	{
		switch(id)
		{
			case 1:
				ARFStartAnimation = reset;
				if (reset != null) ARFSStartAnimation = null;
				if (reset != null) ARFPStartAnimation = null;
				break;
			case 3:
				ARFWait = reset;
				if (reset != null) ARFSWait = null;
				if (reset != null) ARFPWait = null;
				break;
			case 4:
				ARFStop = reset;
				if (reset != null) ARFSStop = null;
				if (reset != null) ARFPStop = null;
				break;
			case 9:
				ARFDestroy = reset;
				if (reset != null) ARFSDestroy = null;
				if (reset != null) ARFPDestroy = null;
				break;
			case 10:
				ARFNotifyDeath = reset;
				if (reset != null) ARFSNotifyDeath = null;
				if (reset != null) ARFPNotifyDeath = null;
				break;
			case 11:
				ARFAdjustExperience = reset;
				if (reset != null) ARFSAdjustExperience = null;
				if (reset != null) ARFPAdjustExperience = null;
				break;
			case 12:
				ARFDieEffect = reset;
				if (reset != null) ARFSDieEffect = null;
				if (reset != null) ARFPDieEffect = null;
				break;
			default:
				Behave.Runtime.Resources.LogError("Unable to register reset forward for ID " + id + " - IsAction: " + BLBehaviourLibrary.IsAction(id) + ", IsDecorator: " + BLBehaviourLibrary.IsDecorator(id) + ".");
				break;
		}
	}

	/// <summary>
	/// Short init overload: same rules as the full one with the two slots swapped, so whichever
	/// form was registered last with a non-null value is the one TickAgent calls.
	/// </summary>
	public override void SetInitForward (int id, TickForwardShort init)
	{
		switch(id)
		{
			case 1:
				AIFSStartAnimation = init;
				if (init != null) AIFStartAnimation = null;
				break;
			case 3:
				AIFSWait = init;
				if (init != null) AIFWait = null;
				break;
			case 4:
				AIFSStop = init;
				if (init != null) AIFStop = null;
				break;
			case 9:
				AIFSDestroy = init;
				if (init != null) AIFDestroy = null;
				break;
			case 10:
				AIFSNotifyDeath = init;
				if (init != null) AIFNotifyDeath = null;
				break;
			case 11:
				AIFSAdjustExperience = init;
				if (init != null) AIFAdjustExperience = null;
				break;
			case 12:
				AIFSDieEffect = init;
				if (init != null) AIFDieEffect = null;
				break;
			default:
				Behave.Runtime.Resources.LogError("Unable to register init forward for ID " + id + " - IsAction: " + BLBehaviourLibrary.IsAction(id) + ", IsDecorator: " + BLBehaviourLibrary.IsDecorator(id) + ".");
				break;
		}
	}
	
	/// <summary>
	/// Short tick overload: sets the short slot and, when non-null, clears the full and property
	/// tick slots.
	/// </summary>
	public override void SetTickForward (int id, TickForwardShort tick)
	{
		switch(id)
		{
			case 1:
				ATFSStartAnimation = tick;
				if (tick != null) ATFStartAnimation = null;
				if (tick != null) ATFPStartAnimation = null;
				break;
			case 3:
				ATFSWait = tick;
				if (tick != null) ATFWait = null;
				if (tick != null) ATFPWait = null;
				break;
			case 4:
				ATFSStop = tick;
				if (tick != null) ATFStop = null;
				if (tick != null) ATFPStop = null;
				break;
			case 9:
				ATFSDestroy = tick;
				if (tick != null) ATFDestroy = null;
				if (tick != null) ATFPDestroy = null;
				break;
			case 10:
				ATFSNotifyDeath = tick;
				if (tick != null) ATFNotifyDeath = null;
				if (tick != null) ATFPNotifyDeath = null;
				break;
			case 11:
				ATFSAdjustExperience = tick;
				if (tick != null) ATFAdjustExperience = null;
				if (tick != null) ATFPAdjustExperience = null;
				break;
			case 12:
				ATFSDieEffect = tick;
				if (tick != null) ATFDieEffect = null;
				if (tick != null) ATFPDieEffect = null;
				break;
			default:
				Behave.Runtime.Resources.LogError("Unable to register tick forward for ID " + id + " - IsAction: " + BLBehaviourLibrary.IsAction(id) + ", IsDecorator: " + BLBehaviourLibrary.IsDecorator(id) + ".");
				break;
		}
	}
	
	/// <summary>
	/// Short reset overload: sets the short slot and, when non-null, clears the full and property
	/// reset slots.
	/// </summary>
	public override void SetResetForward (int id, ResetForwardShort reset)
	{
		switch(id)
		{
			case 1:
				ARFSStartAnimation = reset;
				if (reset != null) ARFStartAnimation = null;
				if (reset != null) ARFPStartAnimation = null;
				break;
			case 3:
				ARFSWait = reset;
				if (reset != null) ARFWait = null;
				if (reset != null) ARFPWait = null;
				break;
			case 4:
				ARFSStop = reset;
				if (reset != null) ARFStop = null;
				if (reset != null) ARFPStop = null;
				break;
			case 9:
				ARFSDestroy = reset;
				if (reset != null) ARFDestroy = null;
				if (reset != null) ARFPDestroy = null;
				break;
			case 10:
				ARFSNotifyDeath = reset;
				if (reset != null) ARFNotifyDeath = null;
				if (reset != null) ARFPNotifyDeath = null;
				break;
			case 11:
				ARFSAdjustExperience = reset;
				if (reset != null) ARFAdjustExperience = null;
				if (reset != null) ARFPAdjustExperience = null;
				break;
			case 12:
				ARFSDieEffect = reset;
				if (reset != null) ARFDieEffect = null;
				if (reset != null) ARFPDieEffect = null;
				break;
			default:
				Behave.Runtime.Resources.LogError("Unable to register reset forward for ID " + id + " - IsAction: " + BLBehaviourLibrary.IsAction(id) + ", IsDecorator: " + BLBehaviourLibrary.IsDecorator(id) + ".");
				break;
		}
	}
	
	/// <summary>
	/// Property tick overload: sets the getter slot and, when non-null, clears the full and short
	/// tick slots, which is the only way a property getter gets used by TickAgent.
	/// </summary>
	public override void SetTickForward (int id, TickForwardProperty tick)
	{
		switch(id)
		{
			case 1:
				ATFPStartAnimation = tick;
				if (tick != null) ATFStartAnimation = null;
				if (tick != null) ATFSStartAnimation = null;
				break;
			case 3:
				ATFPWait = tick;
				if (tick != null) ATFWait = null;
				if (tick != null) ATFSWait = null;
				break;
			case 4:
				ATFPStop = tick;
				if (tick != null) ATFStop = null;
				if (tick != null) ATFSStop = null;
				break;
			case 9:
				ATFPDestroy = tick;
				if (tick != null) ATFDestroy = null;
				if (tick != null) ATFSDestroy = null;
				break;
			case 10:
				ATFPNotifyDeath = tick;
				if (tick != null) ATFNotifyDeath = null;
				if (tick != null) ATFSNotifyDeath = null;
				break;
			case 11:
				ATFPAdjustExperience = tick;
				if (tick != null) ATFAdjustExperience = null;
				if (tick != null) ATFSAdjustExperience = null;
				break;
			case 12:
				ATFPDieEffect = tick;
				if (tick != null) ATFDieEffect = null;
				if (tick != null) ATFSDieEffect = null;
				break;
			default:
				Behave.Runtime.Resources.LogError("Unable to register tick forward for ID " + id + " - IsAction: " + BLBehaviourLibrary.IsAction(id) + ", IsDecorator: " + BLBehaviourLibrary.IsDecorator(id) + ".");
				break;
		}
	}
	
	/// <summary>
	/// Property reset overload: sets the setter slot and, when non-null, clears the full and short
	/// reset slots.
	/// </summary>
	public override void SetResetForward (int id, ResetForwardProperty reset)
	{
		switch(id)
		{
			case 1:
				ARFPStartAnimation = reset;
				if (reset != null) ARFStartAnimation = null;
				if (reset != null) ARFSStartAnimation = null;
				break;
			case 3:
				ARFPWait = reset;
				if (reset != null) ARFWait = null;
				if (reset != null) ARFSWait = null;
				break;
			case 4:
				ARFPStop = reset;
				if (reset != null) ARFStop = null;
				if (reset != null) ARFSStop = null;
				break;
			case 9:
				ARFPDestroy = reset;
				if (reset != null) ARFDestroy = null;
				if (reset != null) ARFSDestroy = null;
				break;
			case 10:
				ARFPNotifyDeath = reset;
				if (reset != null) ARFNotifyDeath = null;
				if (reset != null) ARFSNotifyDeath = null;
				break;
			case 11:
				ARFPAdjustExperience = reset;
				if (reset != null) ARFAdjustExperience = null;
				if (reset != null) ARFSAdjustExperience = null;
				break;
			case 12:
				ARFPDieEffect = reset;
				if (reset != null) ARFDieEffect = null;
				if (reset != null) ARFSDieEffect = null;
				break;
			default:
				Behave.Runtime.Resources.LogError("Unable to register reset forward for ID " + id + " - IsAction: " + BLBehaviourLibrary.IsAction(id) + ", IsDecorator: " + BLBehaviourLibrary.IsDecorator(id) + ".");
				break;
		}
	}

	/// <summary>
	/// Binds forwards from a target object by naming convention. For each of the seven actions it
	/// looks up public instance methods Init&lt;Name&gt;Action, Tick&lt;Name&gt;Action and
	/// Reset&lt;Name&gt;Action, first with the full parameter list and then with only a Tree, and a
	/// BehaveResult property &lt;Name&gt;Action as a last resort for tick and reset. Each method
	/// found is wrapped with Delegate.CreateDelegate bound to target and handed to the matching
	/// Set*Forward overload, which clears other forms for that slot.
	/// </summary>
	public override void ReflectForwards(object target)
	{
		// A null target binds nothing and leaves every slot as it was.
		if (target != null)
		{
			// Uses the runtime type, so public instance members declared on a base type of the
			// target are found as well.
			Type t = target.GetType();
			
			// Full-signature lookup with parameters (Tree, string, float, IAgent, object); a
			// method with this name and these parameters but another return type is discarded on
			// the next line.
			MethodInfo InitStartAnimationAction = t.GetMethod("InitStartAnimationAction", BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod, null, new Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null);
			// Init and tick methods must return BehaveResult to be bound.
			if (InitStartAnimationAction != null && InitStartAnimationAction.ReturnType != typeof(Behave.Runtime.BehaveResult)) InitStartAnimationAction = null;
			MethodInfo TickStartAnimationAction = t.GetMethod("TickStartAnimationAction", BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod, null, new Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null);
			if (TickStartAnimationAction != null && TickStartAnimationAction.ReturnType != typeof(Behave.Runtime.BehaveResult)) TickStartAnimationAction = null;
			MethodInfo ResetStartAnimationAction = t.GetMethod("ResetStartAnimationAction", BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod, null, new Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null);
			// Reset methods must return void to be bound.
			if (ResetStartAnimationAction != null && ResetStartAnimationAction.ReturnType != typeof(void)) ResetStartAnimationAction = null;
			// Flags recording which form was found: Short for init, ShortTick and ShortReset for
			// tick and reset, Prop when the getter serves as tick and PropSet when the setter
			// serves as reset; they choose the delegate type below.
			bool StartAnimationShort = false, StartAnimationShortTick = false, StartAnimationShortReset = false;
			bool StartAnimationProp = false, StartAnimationPropSet = false;
			// The short form is tried only when the full form is missing, so a type defining both
			// binds the full one.
			if (InitStartAnimationAction == null)
			{
				InitStartAnimationAction = t.GetMethod("InitStartAnimationAction", BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod, null, new Type[] { typeof(Behave.Runtime.Tree) }, null);
				if (InitStartAnimationAction != null && InitStartAnimationAction.ReturnType != typeof(Behave.Runtime.BehaveResult)) InitStartAnimationAction = null;
				// True only when the short lookup succeeded with the right return type.
				StartAnimationShort = (InitStartAnimationAction != null) ? true : false;
			}
			if (TickStartAnimationAction == null)
			{
				TickStartAnimationAction = t.GetMethod("TickStartAnimationAction", BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod, null, new Type[] { typeof(Behave.Runtime.Tree) }, null);
				if (TickStartAnimationAction != null && TickStartAnimationAction.ReturnType != typeof(Behave.Runtime.BehaveResult)) TickStartAnimationAction = null;
				StartAnimationShortTick = (TickStartAnimationAction != null) ? true : false;
			}
			if (ResetStartAnimationAction == null)
			{
				ResetStartAnimationAction = t.GetMethod("ResetStartAnimationAction", BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod, null, new Type[] { typeof(Behave.Runtime.Tree) }, null);
				if (ResetStartAnimationAction != null && ResetStartAnimationAction.ReturnType != typeof(void)) ResetStartAnimationAction = null;
				StartAnimationShortReset = (ResetStartAnimationAction != null) ? true : false;
			}
			
			// Property fallback: a public instance property StartAnimationAction of type
			// BehaveResult with no index parameters.
			PropertyInfo StartAnimationPropInfo = t.GetProperty("StartAnimationAction", BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod, null, typeof(BehaveResult), new Type[] {}, null);
			if (StartAnimationPropInfo != null)
			{
				// The getter fills the tick slot only when no tick method of either signature was
				// found.
				if (TickStartAnimationAction == null) { TickStartAnimationAction = StartAnimationPropInfo.GetGetMethod(); StartAnimationProp = true; }
				// GetSetMethod returns null for a property without a public setter; PropSet is
				// still set, but the null check below then leaves the reset slot untouched.
				if (ResetStartAnimationAction == null) { ResetStartAnimationAction = StartAnimationPropInfo.GetSetMethod(); StartAnimationPropSet = true; }
			}
			
			// Id 1 must match the case numbers used in TickAgent, ResetAgent and Tick1/Reset1 for
			// the binding to be reached.
			if (InitStartAnimationAction != null)
			{
				// The flag picks the delegate type that matches the signature that was actually
				// found, so CreateDelegate is given a compatible method.
				if (StartAnimationShort)
					SetInitForward(1, (TickForwardShort)Delegate.CreateDelegate(typeof(TickForwardShort), target, InitStartAnimationAction));
				else
					SetInitForward(1, (TickForward)Delegate.CreateDelegate(typeof(TickForward), target, InitStartAnimationAction));
			}
			// Delegate type is chosen in the order property, short, full; a getter only reaches
			// this point when no tick method existed.
			if (TickStartAnimationAction != null)
			{
				// Registering through the property overload clears any full or short tick delegate
				// set earlier for id 1.
				if (StartAnimationProp)
					SetTickForward(1, (TickForwardProperty)Delegate.CreateDelegate(typeof(TickForwardProperty), target, TickStartAnimationAction));
				else if (StartAnimationShortTick)
					SetTickForward(1, (TickForwardShort)Delegate.CreateDelegate(typeof(TickForwardShort), target, TickStartAnimationAction));
				else
					SetTickForward(1, (TickForward)Delegate.CreateDelegate(typeof(TickForward), target, TickStartAnimationAction));
			}
			// Reset binding for id 1, with the setter form used only when no reset method existed.
			if (ResetStartAnimationAction != null)
			{
				if (StartAnimationPropSet)
					SetResetForward(1, (ResetForwardProperty)Delegate.CreateDelegate(typeof(ResetForwardProperty), target, ResetStartAnimationAction));
				else if (StartAnimationShortReset)
					SetResetForward(1, (ResetForwardShort)Delegate.CreateDelegate(typeof(ResetForwardShort), target, ResetStartAnimationAction));
				else
					SetResetForward(1, (ResetForward)Delegate.CreateDelegate(typeof(ResetForward), target, ResetStartAnimationAction));
			}
			
			// Same lookup for the Wait methods, bound under action id 3.
			MethodInfo InitWaitAction = t.GetMethod("InitWaitAction", BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod, null, new Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null);
			if (InitWaitAction != null && InitWaitAction.ReturnType != typeof(Behave.Runtime.BehaveResult)) InitWaitAction = null;
			MethodInfo TickWaitAction = t.GetMethod("TickWaitAction", BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod, null, new Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null);
			if (TickWaitAction != null && TickWaitAction.ReturnType != typeof(Behave.Runtime.BehaveResult)) TickWaitAction = null;
			MethodInfo ResetWaitAction = t.GetMethod("ResetWaitAction", BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod, null, new Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null);
			if (ResetWaitAction != null && ResetWaitAction.ReturnType != typeof(void)) ResetWaitAction = null;
			bool WaitShort = false, WaitShortTick = false, WaitShortReset = false;
			bool WaitProp = false, WaitPropSet = false;
			if (InitWaitAction == null)
			{
				InitWaitAction = t.GetMethod("InitWaitAction", BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod, null, new Type[] { typeof(Behave.Runtime.Tree) }, null);
				if (InitWaitAction != null && InitWaitAction.ReturnType != typeof(Behave.Runtime.BehaveResult)) InitWaitAction = null;
				WaitShort = (InitWaitAction != null) ? true : false;
			}
			if (TickWaitAction == null)
			{
				TickWaitAction = t.GetMethod("TickWaitAction", BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod, null, new Type[] { typeof(Behave.Runtime.Tree) }, null);
				if (TickWaitAction != null && TickWaitAction.ReturnType != typeof(Behave.Runtime.BehaveResult)) TickWaitAction = null;
				WaitShortTick = (TickWaitAction != null) ? true : false;
			}
			if (ResetWaitAction == null)
			{
				ResetWaitAction = t.GetMethod("ResetWaitAction", BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod, null, new Type[] { typeof(Behave.Runtime.Tree) }, null);
				if (ResetWaitAction != null && ResetWaitAction.ReturnType != typeof(void)) ResetWaitAction = null;
				WaitShortReset = (ResetWaitAction != null) ? true : false;
			}
			
			// Property fallback WaitAction for id 3, used the same way as the StartAnimationAction
			// property.
			PropertyInfo WaitPropInfo = t.GetProperty("WaitAction", BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod, null, typeof(BehaveResult), new Type[] {}, null);
			if (WaitPropInfo != null)
			{
				if (TickWaitAction == null) { TickWaitAction = WaitPropInfo.GetGetMethod(); WaitProp = true; }
				if (ResetWaitAction == null) { ResetWaitAction = WaitPropInfo.GetSetMethod(); WaitPropSet = true; }
			}
			
			// Init binding for id 3, short form only when no full-signature method exists.
			if (InitWaitAction != null)
			{
				if (WaitShort)
					SetInitForward(3, (TickForwardShort)Delegate.CreateDelegate(typeof(TickForwardShort), target, InitWaitAction));
				else
					SetInitForward(3, (TickForward)Delegate.CreateDelegate(typeof(TickForward), target, InitWaitAction));
			}
			if (TickWaitAction != null)
			{
				if (WaitProp)
					SetTickForward(3, (TickForwardProperty)Delegate.CreateDelegate(typeof(TickForwardProperty), target, TickWaitAction));
				else if (WaitShortTick)
					SetTickForward(3, (TickForwardShort)Delegate.CreateDelegate(typeof(TickForwardShort), target, TickWaitAction));
				else
					SetTickForward(3, (TickForward)Delegate.CreateDelegate(typeof(TickForward), target, TickWaitAction));
			}
			if (ResetWaitAction != null)
			{
				if (WaitPropSet)
					SetResetForward(3, (ResetForwardProperty)Delegate.CreateDelegate(typeof(ResetForwardProperty), target, ResetWaitAction));
				else if (WaitShortReset)
					SetResetForward(3, (ResetForwardShort)Delegate.CreateDelegate(typeof(ResetForwardShort), target, ResetWaitAction));
				else
					SetResetForward(3, (ResetForward)Delegate.CreateDelegate(typeof(ResetForward), target, ResetWaitAction));
			}
			
			// Same lookup for the Stop methods, bound under action id 4.
			MethodInfo InitStopAction = t.GetMethod("InitStopAction", BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod, null, new Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null);
			if (InitStopAction != null && InitStopAction.ReturnType != typeof(Behave.Runtime.BehaveResult)) InitStopAction = null;
			MethodInfo TickStopAction = t.GetMethod("TickStopAction", BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod, null, new Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null);
			if (TickStopAction != null && TickStopAction.ReturnType != typeof(Behave.Runtime.BehaveResult)) TickStopAction = null;
			MethodInfo ResetStopAction = t.GetMethod("ResetStopAction", BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod, null, new Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null);
			if (ResetStopAction != null && ResetStopAction.ReturnType != typeof(void)) ResetStopAction = null;
			bool StopShort = false, StopShortTick = false, StopShortReset = false;
			bool StopProp = false, StopPropSet = false;
			if (InitStopAction == null)
			{
				InitStopAction = t.GetMethod("InitStopAction", BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod, null, new Type[] { typeof(Behave.Runtime.Tree) }, null);
				if (InitStopAction != null && InitStopAction.ReturnType != typeof(Behave.Runtime.BehaveResult)) InitStopAction = null;
				StopShort = (InitStopAction != null) ? true : false;
			}
			if (TickStopAction == null)
			{
				TickStopAction = t.GetMethod("TickStopAction", BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod, null, new Type[] { typeof(Behave.Runtime.Tree) }, null);
				if (TickStopAction != null && TickStopAction.ReturnType != typeof(Behave.Runtime.BehaveResult)) TickStopAction = null;
				StopShortTick = (TickStopAction != null) ? true : false;
			}
			if (ResetStopAction == null)
			{
				ResetStopAction = t.GetMethod("ResetStopAction", BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod, null, new Type[] { typeof(Behave.Runtime.Tree) }, null);
				if (ResetStopAction != null && ResetStopAction.ReturnType != typeof(void)) ResetStopAction = null;
				StopShortReset = (ResetStopAction != null) ? true : false;
			}
			
			// Property fallback StopAction for id 4.
			PropertyInfo StopPropInfo = t.GetProperty("StopAction", BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod, null, typeof(BehaveResult), new Type[] {}, null);
			if (StopPropInfo != null)
			{
				if (TickStopAction == null) { TickStopAction = StopPropInfo.GetGetMethod(); StopProp = true; }
				if (ResetStopAction == null) { ResetStopAction = StopPropInfo.GetSetMethod(); StopPropSet = true; }
			}
			
			if (InitStopAction != null)
			{
				if (StopShort)
					SetInitForward(4, (TickForwardShort)Delegate.CreateDelegate(typeof(TickForwardShort), target, InitStopAction));
				else
					SetInitForward(4, (TickForward)Delegate.CreateDelegate(typeof(TickForward), target, InitStopAction));
			}
			if (TickStopAction != null)
			{
				if (StopProp)
					SetTickForward(4, (TickForwardProperty)Delegate.CreateDelegate(typeof(TickForwardProperty), target, TickStopAction));
				else if (StopShortTick)
					SetTickForward(4, (TickForwardShort)Delegate.CreateDelegate(typeof(TickForwardShort), target, TickStopAction));
				else
					SetTickForward(4, (TickForward)Delegate.CreateDelegate(typeof(TickForward), target, TickStopAction));
			}
			if (ResetStopAction != null)
			{
				if (StopPropSet)
					SetResetForward(4, (ResetForwardProperty)Delegate.CreateDelegate(typeof(ResetForwardProperty), target, ResetStopAction));
				else if (StopShortReset)
					SetResetForward(4, (ResetForwardShort)Delegate.CreateDelegate(typeof(ResetForwardShort), target, ResetStopAction));
				else
					SetResetForward(4, (ResetForward)Delegate.CreateDelegate(typeof(ResetForward), target, ResetStopAction));
			}
			
			// Same lookup for the Destroy methods, bound under action id 9.
			MethodInfo InitDestroyAction = t.GetMethod("InitDestroyAction", BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod, null, new Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null);
			if (InitDestroyAction != null && InitDestroyAction.ReturnType != typeof(Behave.Runtime.BehaveResult)) InitDestroyAction = null;
			MethodInfo TickDestroyAction = t.GetMethod("TickDestroyAction", BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod, null, new Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null);
			if (TickDestroyAction != null && TickDestroyAction.ReturnType != typeof(Behave.Runtime.BehaveResult)) TickDestroyAction = null;
			MethodInfo ResetDestroyAction = t.GetMethod("ResetDestroyAction", BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod, null, new Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null);
			if (ResetDestroyAction != null && ResetDestroyAction.ReturnType != typeof(void)) ResetDestroyAction = null;
			bool DestroyShort = false, DestroyShortTick = false, DestroyShortReset = false;
			bool DestroyProp = false, DestroyPropSet = false;
			if (InitDestroyAction == null)
			{
				InitDestroyAction = t.GetMethod("InitDestroyAction", BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod, null, new Type[] { typeof(Behave.Runtime.Tree) }, null);
				if (InitDestroyAction != null && InitDestroyAction.ReturnType != typeof(Behave.Runtime.BehaveResult)) InitDestroyAction = null;
				DestroyShort = (InitDestroyAction != null) ? true : false;
			}
			if (TickDestroyAction == null)
			{
				TickDestroyAction = t.GetMethod("TickDestroyAction", BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod, null, new Type[] { typeof(Behave.Runtime.Tree) }, null);
				if (TickDestroyAction != null && TickDestroyAction.ReturnType != typeof(Behave.Runtime.BehaveResult)) TickDestroyAction = null;
				DestroyShortTick = (TickDestroyAction != null) ? true : false;
			}
			if (ResetDestroyAction == null)
			{
				ResetDestroyAction = t.GetMethod("ResetDestroyAction", BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod, null, new Type[] { typeof(Behave.Runtime.Tree) }, null);
				if (ResetDestroyAction != null && ResetDestroyAction.ReturnType != typeof(void)) ResetDestroyAction = null;
				DestroyShortReset = (ResetDestroyAction != null) ? true : false;
			}
			
			// Property fallback DestroyAction for id 9.
			PropertyInfo DestroyPropInfo = t.GetProperty("DestroyAction", BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod, null, typeof(BehaveResult), new Type[] {}, null);
			if (DestroyPropInfo != null)
			{
				if (TickDestroyAction == null) { TickDestroyAction = DestroyPropInfo.GetGetMethod(); DestroyProp = true; }
				if (ResetDestroyAction == null) { ResetDestroyAction = DestroyPropInfo.GetSetMethod(); DestroyPropSet = true; }
			}
			
			if (InitDestroyAction != null)
			{
				if (DestroyShort)
					SetInitForward(9, (TickForwardShort)Delegate.CreateDelegate(typeof(TickForwardShort), target, InitDestroyAction));
				else
					SetInitForward(9, (TickForward)Delegate.CreateDelegate(typeof(TickForward), target, InitDestroyAction));
			}
			if (TickDestroyAction != null)
			{
				if (DestroyProp)
					SetTickForward(9, (TickForwardProperty)Delegate.CreateDelegate(typeof(TickForwardProperty), target, TickDestroyAction));
				else if (DestroyShortTick)
					SetTickForward(9, (TickForwardShort)Delegate.CreateDelegate(typeof(TickForwardShort), target, TickDestroyAction));
				else
					SetTickForward(9, (TickForward)Delegate.CreateDelegate(typeof(TickForward), target, TickDestroyAction));
			}
			if (ResetDestroyAction != null)
			{
				if (DestroyPropSet)
					SetResetForward(9, (ResetForwardProperty)Delegate.CreateDelegate(typeof(ResetForwardProperty), target, ResetDestroyAction));
				else if (DestroyShortReset)
					SetResetForward(9, (ResetForwardShort)Delegate.CreateDelegate(typeof(ResetForwardShort), target, ResetDestroyAction));
				else
					SetResetForward(9, (ResetForward)Delegate.CreateDelegate(typeof(ResetForward), target, ResetDestroyAction));
			}
			
			// Same lookup for the NotifyDeath methods, bound under action id 10.
			MethodInfo InitNotifyDeathAction = t.GetMethod("InitNotifyDeathAction", BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod, null, new Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null);
			if (InitNotifyDeathAction != null && InitNotifyDeathAction.ReturnType != typeof(Behave.Runtime.BehaveResult)) InitNotifyDeathAction = null;
			MethodInfo TickNotifyDeathAction = t.GetMethod("TickNotifyDeathAction", BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod, null, new Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null);
			if (TickNotifyDeathAction != null && TickNotifyDeathAction.ReturnType != typeof(Behave.Runtime.BehaveResult)) TickNotifyDeathAction = null;
			MethodInfo ResetNotifyDeathAction = t.GetMethod("ResetNotifyDeathAction", BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod, null, new Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null);
			if (ResetNotifyDeathAction != null && ResetNotifyDeathAction.ReturnType != typeof(void)) ResetNotifyDeathAction = null;
			bool NotifyDeathShort = false, NotifyDeathShortTick = false, NotifyDeathShortReset = false;
			bool NotifyDeathProp = false, NotifyDeathPropSet = false;
			if (InitNotifyDeathAction == null)
			{
				InitNotifyDeathAction = t.GetMethod("InitNotifyDeathAction", BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod, null, new Type[] { typeof(Behave.Runtime.Tree) }, null);
				if (InitNotifyDeathAction != null && InitNotifyDeathAction.ReturnType != typeof(Behave.Runtime.BehaveResult)) InitNotifyDeathAction = null;
				NotifyDeathShort = (InitNotifyDeathAction != null) ? true : false;
			}
			if (TickNotifyDeathAction == null)
			{
				TickNotifyDeathAction = t.GetMethod("TickNotifyDeathAction", BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod, null, new Type[] { typeof(Behave.Runtime.Tree) }, null);
				if (TickNotifyDeathAction != null && TickNotifyDeathAction.ReturnType != typeof(Behave.Runtime.BehaveResult)) TickNotifyDeathAction = null;
				NotifyDeathShortTick = (TickNotifyDeathAction != null) ? true : false;
			}
			if (ResetNotifyDeathAction == null)
			{
				ResetNotifyDeathAction = t.GetMethod("ResetNotifyDeathAction", BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod, null, new Type[] { typeof(Behave.Runtime.Tree) }, null);
				if (ResetNotifyDeathAction != null && ResetNotifyDeathAction.ReturnType != typeof(void)) ResetNotifyDeathAction = null;
				NotifyDeathShortReset = (ResetNotifyDeathAction != null) ? true : false;
			}
			
			// Property fallback NotifyDeathAction for id 10.
			PropertyInfo NotifyDeathPropInfo = t.GetProperty("NotifyDeathAction", BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod, null, typeof(BehaveResult), new Type[] {}, null);
			if (NotifyDeathPropInfo != null)
			{
				if (TickNotifyDeathAction == null) { TickNotifyDeathAction = NotifyDeathPropInfo.GetGetMethod(); NotifyDeathProp = true; }
				if (ResetNotifyDeathAction == null) { ResetNotifyDeathAction = NotifyDeathPropInfo.GetSetMethod(); NotifyDeathPropSet = true; }
			}
			
			if (InitNotifyDeathAction != null)
			{
				if (NotifyDeathShort)
					SetInitForward(10, (TickForwardShort)Delegate.CreateDelegate(typeof(TickForwardShort), target, InitNotifyDeathAction));
				else
					SetInitForward(10, (TickForward)Delegate.CreateDelegate(typeof(TickForward), target, InitNotifyDeathAction));
			}
			if (TickNotifyDeathAction != null)
			{
				if (NotifyDeathProp)
					SetTickForward(10, (TickForwardProperty)Delegate.CreateDelegate(typeof(TickForwardProperty), target, TickNotifyDeathAction));
				else if (NotifyDeathShortTick)
					SetTickForward(10, (TickForwardShort)Delegate.CreateDelegate(typeof(TickForwardShort), target, TickNotifyDeathAction));
				else
					SetTickForward(10, (TickForward)Delegate.CreateDelegate(typeof(TickForward), target, TickNotifyDeathAction));
			}
			if (ResetNotifyDeathAction != null)
			{
				if (NotifyDeathPropSet)
					SetResetForward(10, (ResetForwardProperty)Delegate.CreateDelegate(typeof(ResetForwardProperty), target, ResetNotifyDeathAction));
				else if (NotifyDeathShortReset)
					SetResetForward(10, (ResetForwardShort)Delegate.CreateDelegate(typeof(ResetForwardShort), target, ResetNotifyDeathAction));
				else
					SetResetForward(10, (ResetForward)Delegate.CreateDelegate(typeof(ResetForward), target, ResetNotifyDeathAction));
			}
			
			// Same lookup for the AdjustExperience methods, bound under action id 11.
			MethodInfo InitAdjustExperienceAction = t.GetMethod("InitAdjustExperienceAction", BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod, null, new Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null);
			if (InitAdjustExperienceAction != null && InitAdjustExperienceAction.ReturnType != typeof(Behave.Runtime.BehaveResult)) InitAdjustExperienceAction = null;
			MethodInfo TickAdjustExperienceAction = t.GetMethod("TickAdjustExperienceAction", BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod, null, new Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null);
			if (TickAdjustExperienceAction != null && TickAdjustExperienceAction.ReturnType != typeof(Behave.Runtime.BehaveResult)) TickAdjustExperienceAction = null;
			MethodInfo ResetAdjustExperienceAction = t.GetMethod("ResetAdjustExperienceAction", BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod, null, new Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null);
			if (ResetAdjustExperienceAction != null && ResetAdjustExperienceAction.ReturnType != typeof(void)) ResetAdjustExperienceAction = null;
			bool AdjustExperienceShort = false, AdjustExperienceShortTick = false, AdjustExperienceShortReset = false;
			bool AdjustExperienceProp = false, AdjustExperiencePropSet = false;
			if (InitAdjustExperienceAction == null)
			{
				InitAdjustExperienceAction = t.GetMethod("InitAdjustExperienceAction", BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod, null, new Type[] { typeof(Behave.Runtime.Tree) }, null);
				if (InitAdjustExperienceAction != null && InitAdjustExperienceAction.ReturnType != typeof(Behave.Runtime.BehaveResult)) InitAdjustExperienceAction = null;
				AdjustExperienceShort = (InitAdjustExperienceAction != null) ? true : false;
			}
			if (TickAdjustExperienceAction == null)
			{
				TickAdjustExperienceAction = t.GetMethod("TickAdjustExperienceAction", BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod, null, new Type[] { typeof(Behave.Runtime.Tree) }, null);
				if (TickAdjustExperienceAction != null && TickAdjustExperienceAction.ReturnType != typeof(Behave.Runtime.BehaveResult)) TickAdjustExperienceAction = null;
				AdjustExperienceShortTick = (TickAdjustExperienceAction != null) ? true : false;
			}
			if (ResetAdjustExperienceAction == null)
			{
				ResetAdjustExperienceAction = t.GetMethod("ResetAdjustExperienceAction", BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod, null, new Type[] { typeof(Behave.Runtime.Tree) }, null);
				if (ResetAdjustExperienceAction != null && ResetAdjustExperienceAction.ReturnType != typeof(void)) ResetAdjustExperienceAction = null;
				AdjustExperienceShortReset = (ResetAdjustExperienceAction != null) ? true : false;
			}
			
			// Property fallback AdjustExperienceAction for id 11.
			PropertyInfo AdjustExperiencePropInfo = t.GetProperty("AdjustExperienceAction", BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod, null, typeof(BehaveResult), new Type[] {}, null);
			if (AdjustExperiencePropInfo != null)
			{
				if (TickAdjustExperienceAction == null) { TickAdjustExperienceAction = AdjustExperiencePropInfo.GetGetMethod(); AdjustExperienceProp = true; }
				if (ResetAdjustExperienceAction == null) { ResetAdjustExperienceAction = AdjustExperiencePropInfo.GetSetMethod(); AdjustExperiencePropSet = true; }
			}
			
			if (InitAdjustExperienceAction != null)
			{
				if (AdjustExperienceShort)
					SetInitForward(11, (TickForwardShort)Delegate.CreateDelegate(typeof(TickForwardShort), target, InitAdjustExperienceAction));
				else
					SetInitForward(11, (TickForward)Delegate.CreateDelegate(typeof(TickForward), target, InitAdjustExperienceAction));
			}
			if (TickAdjustExperienceAction != null)
			{
				if (AdjustExperienceProp)
					SetTickForward(11, (TickForwardProperty)Delegate.CreateDelegate(typeof(TickForwardProperty), target, TickAdjustExperienceAction));
				else if (AdjustExperienceShortTick)
					SetTickForward(11, (TickForwardShort)Delegate.CreateDelegate(typeof(TickForwardShort), target, TickAdjustExperienceAction));
				else
					SetTickForward(11, (TickForward)Delegate.CreateDelegate(typeof(TickForward), target, TickAdjustExperienceAction));
			}
			if (ResetAdjustExperienceAction != null)
			{
				if (AdjustExperiencePropSet)
					SetResetForward(11, (ResetForwardProperty)Delegate.CreateDelegate(typeof(ResetForwardProperty), target, ResetAdjustExperienceAction));
				else if (AdjustExperienceShortReset)
					SetResetForward(11, (ResetForwardShort)Delegate.CreateDelegate(typeof(ResetForwardShort), target, ResetAdjustExperienceAction));
				else
					SetResetForward(11, (ResetForward)Delegate.CreateDelegate(typeof(ResetForward), target, ResetAdjustExperienceAction));
			}
			
			// Same lookup for the DieEffect methods, bound under action id 12, the last of the
			// seven.
			MethodInfo InitDieEffectAction = t.GetMethod("InitDieEffectAction", BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod, null, new Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null);
			if (InitDieEffectAction != null && InitDieEffectAction.ReturnType != typeof(Behave.Runtime.BehaveResult)) InitDieEffectAction = null;
			MethodInfo TickDieEffectAction = t.GetMethod("TickDieEffectAction", BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod, null, new Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null);
			if (TickDieEffectAction != null && TickDieEffectAction.ReturnType != typeof(Behave.Runtime.BehaveResult)) TickDieEffectAction = null;
			MethodInfo ResetDieEffectAction = t.GetMethod("ResetDieEffectAction", BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod, null, new Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null);
			if (ResetDieEffectAction != null && ResetDieEffectAction.ReturnType != typeof(void)) ResetDieEffectAction = null;
			bool DieEffectShort = false, DieEffectShortTick = false, DieEffectShortReset = false;
			bool DieEffectProp = false, DieEffectPropSet = false;
			if (InitDieEffectAction == null)
			{
				InitDieEffectAction = t.GetMethod("InitDieEffectAction", BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod, null, new Type[] { typeof(Behave.Runtime.Tree) }, null);
				if (InitDieEffectAction != null && InitDieEffectAction.ReturnType != typeof(Behave.Runtime.BehaveResult)) InitDieEffectAction = null;
				DieEffectShort = (InitDieEffectAction != null) ? true : false;
			}
			if (TickDieEffectAction == null)
			{
				TickDieEffectAction = t.GetMethod("TickDieEffectAction", BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod, null, new Type[] { typeof(Behave.Runtime.Tree) }, null);
				if (TickDieEffectAction != null && TickDieEffectAction.ReturnType != typeof(Behave.Runtime.BehaveResult)) TickDieEffectAction = null;
				DieEffectShortTick = (TickDieEffectAction != null) ? true : false;
			}
			if (ResetDieEffectAction == null)
			{
				ResetDieEffectAction = t.GetMethod("ResetDieEffectAction", BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod, null, new Type[] { typeof(Behave.Runtime.Tree) }, null);
				if (ResetDieEffectAction != null && ResetDieEffectAction.ReturnType != typeof(void)) ResetDieEffectAction = null;
				DieEffectShortReset = (ResetDieEffectAction != null) ? true : false;
			}
			
			// Property fallback DieEffectAction for id 12.
			PropertyInfo DieEffectPropInfo = t.GetProperty("DieEffectAction", BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod, null, typeof(BehaveResult), new Type[] {}, null);
			if (DieEffectPropInfo != null)
			{
				if (TickDieEffectAction == null) { TickDieEffectAction = DieEffectPropInfo.GetGetMethod(); DieEffectProp = true; }
				if (ResetDieEffectAction == null) { ResetDieEffectAction = DieEffectPropInfo.GetSetMethod(); DieEffectPropSet = true; }
			}
			
			if (InitDieEffectAction != null)
			{
				if (DieEffectShort)
					SetInitForward(12, (TickForwardShort)Delegate.CreateDelegate(typeof(TickForwardShort), target, InitDieEffectAction));
				else
					SetInitForward(12, (TickForward)Delegate.CreateDelegate(typeof(TickForward), target, InitDieEffectAction));
			}
			if (TickDieEffectAction != null)
			{
				if (DieEffectProp)
					SetTickForward(12, (TickForwardProperty)Delegate.CreateDelegate(typeof(TickForwardProperty), target, TickDieEffectAction));
				else if (DieEffectShortTick)
					SetTickForward(12, (TickForwardShort)Delegate.CreateDelegate(typeof(TickForwardShort), target, TickDieEffectAction));
				else
					SetTickForward(12, (TickForward)Delegate.CreateDelegate(typeof(TickForward), target, TickDieEffectAction));
			}
			// Last reset binding; after this block every action that the target supports has its
			// forwards registered.
			if (ResetDieEffectAction != null)
			{
				if (DieEffectPropSet)
					SetResetForward(12, (ResetForwardProperty)Delegate.CreateDelegate(typeof(ResetForwardProperty), target, ResetDieEffectAction));
				else if (DieEffectShortReset)
					SetResetForward(12, (ResetForwardShort)Delegate.CreateDelegate(typeof(ResetForwardShort), target, ResetDieEffectAction));
				else
					SetResetForward(12, (ResetForward)Delegate.CreateDelegate(typeof(ResetForward), target, ResetDieEffectAction));
			}
		}
	}
	
	/// <summary>
	/// Position of the root sequence, the child that runs on the next Tick0 call, from 0 to 6; it
	/// survives between Tick calls while the sequence returns Running and goes back to 0 in Reset0.
	/// </summary>
	private int idx0;
	/// <summary>
	/// True once Tick0 has run since the last Reset0; Reset0 only does work while it is true, so
	/// repeated resets do not call child resets twice.
	/// </summary>
	private bool rst0;
	
	/// <summary>
	/// Root sequence. Runs the child at idx0 and maps its result: Success moves on but reports
	/// Running until all seven have succeeded, Failure resets the sequence and reports Failure,
	/// Running is passed on. One child runs per call, so if every action succeeds at once the tree
	/// needs seven Tick calls: calls 1 to 6 return Running as idx0 goes 1 to 6, and call 7 takes
	/// idx0 to 7, resets and returns Success.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick0(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		rst0 = true;
		Behave.Runtime.BehaveResult bhr;
		// Child order: action 4, action 1, action 12, action 10, action 11, action 3, action 9;
		// the case number is the position, while the TickN suffix is only the method's name.
		switch(idx0)
		{
			case 0:
				bhr = Tick4(agent, sender, data);
				break;
			case 1:
				bhr = Tick1(agent, sender, data);
				break;
			case 2:
				bhr = Tick7(agent, sender, data);
				break;
			case 3:
				bhr = Tick5(agent, sender, data);
				break;
			case 4:
				bhr = Tick6(agent, sender, data);
				break;
			case 5:
				bhr = Tick2(agent, sender, data);
				break;
			case 6:
				bhr = Tick3(agent, sender, data);
				break;
			// An idx0 outside 0 to 6 counts as a finished sequence: reset and report Success
			// without running any child.
			default:
				Reset0(agent, sender, data);
				return Behave.Runtime.BehaveResult.Success;
		}
		// The child has already reset itself if it returned Success or Failure, so only the
		// sequence position is handled here.
		switch(bhr)
		{
			case Behave.Runtime.BehaveResult.Success:
				// Example: the last child at idx0 6 succeeding makes idx0 7, which ends the
				// sequence below.
				idx0++;
				if (idx0 >= 7)
				{
					Reset0(agent, sender, data);
					return Behave.Runtime.BehaveResult.Success;
				}
				// A middle child's Success is reported as Running so the caller ticks again and
				// the next child runs on that call.
				return Behave.Runtime.BehaveResult.Running;
			// A failing child ends the whole sequence; in Reset0 the children that already reset
			// themselves on finishing skip their reset, since their flags are false.
			case Behave.Runtime.BehaveResult.Failure:
				Reset0(agent, sender, data);
				return Behave.Runtime.BehaveResult.Failure;
			// Running keeps idx0, so the same child runs again on the next call without its init
			// step.
			default:
				return Behave.Runtime.BehaveResult.Running;
		}
	}
	
	/// <summary>
	/// Puts the sequence back to its first child and resets every child in the order they run. Each
	/// child reset is gated by its own flag, so only children ticked since their last reset call
	/// sender.ResetAgent.
	/// </summary>
	private void Reset0(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		// Nothing to do when the sequence has not been ticked since the last reset; this also
		// makes the second call from Tick after a Failure or Success a no-op.
		if (!rst0) return;
		idx0 = 0;
		Reset4(agent, sender, data);
		Reset1(agent, sender, data);
		Reset7(agent, sender, data);
		Reset5(agent, sender, data);
		Reset6(agent, sender, data);
		Reset2(agent, sender, data);
		Reset3(agent, sender, data);
		// Cleared after the child resets; the next Tick0 sets it again.
		rst0 = false;
	}
	/// <summary>
	/// True while action 1 has been ticked and not yet reset.
	/// </summary>
	private bool rst1;
	
	/// <summary>
	/// Child that runs action 1 with stringParameter "die". It gets the result from
	/// sender.TickAgent, passing init1 so the init step runs only on the first call since the last
	/// reset, then records the action on sender.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick1(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		rst1 = true;
		// Called through sender rather than this, so the tree that started the tick dispatches the
		// action with its own forwards.
		Behave.Runtime.BehaveResult bhr = sender.TickAgent(agent, 1, init1, sender, "die", 0, data);
		sender.LastTickedAction = 1;
		// Running means the action is still in progress, so the next call must not run init again;
		// any other result re-arms init for the next run.
		init1 = (bhr == Behave.Runtime.BehaveResult.Running) ? false : true;
		// A finished action resets itself at once, which calls sender.ResetAgent for id 1 and
		// clears rst1 so a later Reset0 skips it.
		if (bhr == Behave.Runtime.BehaveResult.Success)
		{
			Reset1(agent, sender, data);
			return Behave.Runtime.BehaveResult.Success;
		}
		if (bhr == Behave.Runtime.BehaveResult.Failure)
		{
			Reset1(agent, sender, data);
			return Behave.Runtime.BehaveResult.Failure;
		}
		return Behave.Runtime.BehaveResult.Running;
	}
	
	/// <summary>
	/// Skipped unless Tick1 has run since the last reset; otherwise re-arms init1 and forwards the
	/// reset to sender with the same parameters Tick1 used.
	/// </summary>
	private void Reset1(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		if (!rst1) return;
		init1 = true;
		sender.ResetAgent(agent, 1, sender, "die", 0, data);
		rst1 = false;
	}
	/// <summary>
	/// True while action 3 has been ticked and not yet reset.
	/// </summary>
	private bool rst2;
	
	/// <summary>
	/// Sixth child: action 3 with an empty string and floatParameter 4; while it returns Running
	/// the sequence stays on it across Tick calls.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick2(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		rst2 = true;
		// The float 4 given here is also given to ResetAgent in Reset2, so tick and reset handlers
		// see the same arguments.
		Behave.Runtime.BehaveResult bhr = sender.TickAgent(agent, 3, init2, sender, "", 4, data);
		sender.LastTickedAction = 3;
		init2 = (bhr == Behave.Runtime.BehaveResult.Running) ? false : true;
		if (bhr == Behave.Runtime.BehaveResult.Success)
		{
			Reset2(agent, sender, data);
			return Behave.Runtime.BehaveResult.Success;
		}
		if (bhr == Behave.Runtime.BehaveResult.Failure)
		{
			Reset2(agent, sender, data);
			return Behave.Runtime.BehaveResult.Failure;
		}
		return Behave.Runtime.BehaveResult.Running;
	}
	
	/// <summary>
	/// Re-arms init2 and forwards the reset for id 3, only if Tick2 has run since its last reset.
	/// </summary>
	private void Reset2(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		if (!rst2) return;
		init2 = true;
		sender.ResetAgent(agent, 3, sender, "", 4, data);
		rst2 = false;
	}
	/// <summary>
	/// True while action 9 has been ticked and not yet reset.
	/// </summary>
	private bool rst3;
	
	/// <summary>
	/// Last child: action 9. When it succeeds idx0 reaches 7 and Tick0 reports Success for the
	/// whole tree.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick3(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		rst3 = true;
		Behave.Runtime.BehaveResult bhr = sender.TickAgent(agent, 9, init3, sender, "", 0, data);
		sender.LastTickedAction = 9;
		init3 = (bhr == Behave.Runtime.BehaveResult.Running) ? false : true;
		if (bhr == Behave.Runtime.BehaveResult.Success)
		{
			Reset3(agent, sender, data);
			return Behave.Runtime.BehaveResult.Success;
		}
		if (bhr == Behave.Runtime.BehaveResult.Failure)
		{
			Reset3(agent, sender, data);
			return Behave.Runtime.BehaveResult.Failure;
		}
		return Behave.Runtime.BehaveResult.Running;
	}
	
	/// <summary>
	/// Re-arms init3 and forwards the reset for id 9 when pending.
	/// </summary>
	private void Reset3(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		if (!rst3) return;
		init3 = true;
		sender.ResetAgent(agent, 9, sender, "", 0, data);
		rst3 = false;
	}
	/// <summary>
	/// True while action 4 has been ticked and not yet reset.
	/// </summary>
	private bool rst4;
	
	/// <summary>
	/// First child: action 4. A Failure here stops the sequence before any other action runs.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick4(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		rst4 = true;
		Behave.Runtime.BehaveResult bhr = sender.TickAgent(agent, 4, init4, sender, "", 0, data);
		sender.LastTickedAction = 4;
		init4 = (bhr == Behave.Runtime.BehaveResult.Running) ? false : true;
		if (bhr == Behave.Runtime.BehaveResult.Success)
		{
			Reset4(agent, sender, data);
			return Behave.Runtime.BehaveResult.Success;
		}
		if (bhr == Behave.Runtime.BehaveResult.Failure)
		{
			Reset4(agent, sender, data);
			return Behave.Runtime.BehaveResult.Failure;
		}
		return Behave.Runtime.BehaveResult.Running;
	}
	
	/// <summary>
	/// Re-arms init4 and forwards the reset for id 4 when pending.
	/// </summary>
	private void Reset4(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		if (!rst4) return;
		init4 = true;
		sender.ResetAgent(agent, 4, sender, "", 0, data);
		rst4 = false;
	}
	/// <summary>
	/// True while action 10 has been ticked and not yet reset.
	/// </summary>
	private bool rst5;
	
	/// <summary>
	/// Fourth child: action 10, run after action 12 has succeeded.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick5(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		rst5 = true;
		Behave.Runtime.BehaveResult bhr = sender.TickAgent(agent, 10, init5, sender, "", 0, data);
		sender.LastTickedAction = 10;
		init5 = (bhr == Behave.Runtime.BehaveResult.Running) ? false : true;
		if (bhr == Behave.Runtime.BehaveResult.Success)
		{
			Reset5(agent, sender, data);
			return Behave.Runtime.BehaveResult.Success;
		}
		if (bhr == Behave.Runtime.BehaveResult.Failure)
		{
			Reset5(agent, sender, data);
			return Behave.Runtime.BehaveResult.Failure;
		}
		return Behave.Runtime.BehaveResult.Running;
	}
	
	/// <summary>
	/// Re-arms init5 and forwards the reset for id 10 when pending.
	/// </summary>
	private void Reset5(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		if (!rst5) return;
		init5 = true;
		sender.ResetAgent(agent, 10, sender, "", 0, data);
		rst5 = false;
	}
	/// <summary>
	/// True while action 11 has been ticked and not yet reset.
	/// </summary>
	private bool rst6;
	
	/// <summary>
	/// Fifth child: action 11, run after action 10 has succeeded.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick6(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		rst6 = true;
		Behave.Runtime.BehaveResult bhr = sender.TickAgent(agent, 11, init6, sender, "", 0, data);
		sender.LastTickedAction = 11;
		init6 = (bhr == Behave.Runtime.BehaveResult.Running) ? false : true;
		if (bhr == Behave.Runtime.BehaveResult.Success)
		{
			Reset6(agent, sender, data);
			return Behave.Runtime.BehaveResult.Success;
		}
		if (bhr == Behave.Runtime.BehaveResult.Failure)
		{
			Reset6(agent, sender, data);
			return Behave.Runtime.BehaveResult.Failure;
		}
		return Behave.Runtime.BehaveResult.Running;
	}
	
	/// <summary>
	/// Re-arms init6 and forwards the reset for id 11 when pending.
	/// </summary>
	private void Reset6(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		if (!rst6) return;
		init6 = true;
		sender.ResetAgent(agent, 11, sender, "", 0, data);
		rst6 = false;
	}
	/// <summary>
	/// True while action 12 has been ticked and not yet reset.
	/// </summary>
	private bool rst7;
	
	/// <summary>
	/// Third child: action 12, run after action 1 has succeeded.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick7(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		rst7 = true;
		Behave.Runtime.BehaveResult bhr = sender.TickAgent(agent, 12, init7, sender, "", 0, data);
		sender.LastTickedAction = 12;
		init7 = (bhr == Behave.Runtime.BehaveResult.Running) ? false : true;
		if (bhr == Behave.Runtime.BehaveResult.Success)
		{
			Reset7(agent, sender, data);
			return Behave.Runtime.BehaveResult.Success;
		}
		if (bhr == Behave.Runtime.BehaveResult.Failure)
		{
			Reset7(agent, sender, data);
			return Behave.Runtime.BehaveResult.Failure;
		}
		return Behave.Runtime.BehaveResult.Running;
	}
	
	/// <summary>
	/// Re-arms init7 and forwards the reset for id 12 when pending; Reset0 calls it third, matching
	/// its place in the sequence.
	/// </summary>
	private void Reset7(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		if (!rst7) return;
		init7 = true;
		sender.ResetAgent(agent, 12, sender, "", 0, data);
		rst7 = false;
	}
	
}
