/*
 * Runs a fixed behaviour tree over an agent: first a walk-and-seek phase, then a stop, a
 * prioritised choice of one of two animations, an attack and a short wait. The Tick0–Tick10
 * methods form the tree's nodes, and each keeps its progress in an index, init or reset-flag field
 * between calls. Leaf nodes never act directly; they call back through the sender tree's TickAgent
 * and ResetAgent with an action ID. That forwarding dispatches to delegates registered through the
 * Set*Forward methods (which ReflectForwards fills from the agent's methods), then to the agent's
 * own typed methods, and finally to the agent's generic Tick/Reset.
 */
using System;
using System.Reflection;
using Behave.Runtime;

/// <summary>
/// Each instance holds per-agent progress in its node fields, so one instance should drive one
/// agent; Tick returns Running until the whole sequence has succeeded or one step has failed.
/// </summary>
public class BTBehaviourLibraryC0T13: Behave.Runtime.Tree
{
    /// <summary>
    /// Written with Resources.Time at the start of every Tick call; nothing in this class reads it
    /// back.
    /// </summary>
    private float lastTickTime;

	/// <summary>
	/// Shared by both last-ticked setters, so it holds the integer of whichever action or decorator
	/// was assigned most recently, with no way to tell the two apart.
	/// </summary>
	private int lastTicked;

	/// <summary>
	/// Copy of the init argument from the most recent TickAgent call, exposed through TickInit; it
	/// stays set after the call returns.
	/// </summary>
	private bool m_Init;

	/// <summary>
	/// Callbacks for action ID 1 in three shapes: the five-argument form, a short form taking only
	/// the sender tree, and a property form (a no-argument getter for tick, a setter taking a
	/// BehaveResult for reset). The Set*Forward methods keep at most one tick and one reset shape
	/// non-null per action, and init has no property form.
	/// </summary>
	private Behave.Runtime.TickForward AIFStartAnimation;

	private Behave.Runtime.TickForwardShort AIFSStartAnimation;

	private Behave.Runtime.TickForward ATFStartAnimation;

	private Behave.Runtime.TickForwardShort ATFSStartAnimation;

	private Behave.Runtime.TickForwardProperty ATFPStartAnimation;

	private Behave.Runtime.ResetForward ARFStartAnimation;

	private Behave.Runtime.ResetForwardShort ARFSStartAnimation;

	private Behave.Runtime.ResetForwardProperty ARFPStartAnimation;

	/// <summary>
	/// Callback slots for action ID 3, laid out the same way as the ID 1 group above.
	/// </summary>
	private Behave.Runtime.TickForward AIFWait;

	private Behave.Runtime.TickForwardShort AIFSWait;

	private Behave.Runtime.TickForward ATFWait;

	private Behave.Runtime.TickForwardShort ATFSWait;

	private Behave.Runtime.TickForwardProperty ATFPWait;

	private Behave.Runtime.ResetForward ARFWait;

	private Behave.Runtime.ResetForwardShort ARFSWait;

	private Behave.Runtime.ResetForwardProperty ARFPWait;

	/// <summary>
	/// Callback slots for action ID 4, laid out the same way as the ID 1 group.
	/// </summary>
	private Behave.Runtime.TickForward AIFStop;

	private Behave.Runtime.TickForwardShort AIFSStop;

	private Behave.Runtime.TickForward ATFStop;

	private Behave.Runtime.TickForwardShort ATFSStop;

	private Behave.Runtime.TickForwardProperty ATFPStop;

	private Behave.Runtime.ResetForward ARFStop;

	private Behave.Runtime.ResetForwardShort ARFSStop;

	private Behave.Runtime.ResetForwardProperty ARFPStop;

	/// <summary>
	/// Callback slots for action ID 6, laid out the same way as the ID 1 group.
	/// </summary>
	private Behave.Runtime.TickForward AIFSeekPlayer;

	private Behave.Runtime.TickForwardShort AIFSSeekPlayer;

	private Behave.Runtime.TickForward ATFSeekPlayer;

	private Behave.Runtime.TickForwardShort ATFSSeekPlayer;

	private Behave.Runtime.TickForwardProperty ATFPSeekPlayer;

	private Behave.Runtime.ResetForward ARFSeekPlayer;

	private Behave.Runtime.ResetForwardShort ARFSSeekPlayer;

	private Behave.Runtime.ResetForwardProperty ARFPSeekPlayer;

	/// <summary>
	/// Callback slots for action ID 7, laid out the same way as the ID 1 group.
	/// </summary>
	private Behave.Runtime.TickForward AIFAttack;

	private Behave.Runtime.TickForwardShort AIFSAttack;

	private Behave.Runtime.TickForward ATFAttack;

	private Behave.Runtime.TickForwardShort ATFSAttack;

	private Behave.Runtime.TickForwardProperty ATFPAttack;

	private Behave.Runtime.ResetForward ARFAttack;

	private Behave.Runtime.ResetForwardShort ARFSAttack;

	private Behave.Runtime.ResetForwardProperty ARFPAttack;

	/// <summary>
	/// Position of the running child in the root sequence: 0 is the walk-and-seek branch (Tick1), 1
	/// is the stop-to-wait branch (Tick4). Reset0 returns it to 0.
	/// </summary>
	private int idx0 = 0;

	/// <summary>
	/// Each rstN flag is set when node N ticks and cleared by ResetN. While it is false, ResetN
	/// does nothing, so an untouched node never forwards a reset to the agent.
	/// </summary>
	private bool rst0 = false;

	/// <summary>
	/// Child index of the Tick1 sequence: 0 ticks Tick2, 1 ticks Tick3.
	/// </summary>
	private int idx1 = 0;

	private bool rst1 = false;

	/// <summary>
	/// The rst flags of leaf nodes gate the ResetAgent call in their ResetN, so only leaves that
	/// actually ran are reset.
	/// </summary>
	private bool rst2 = false;

	private bool rst3 = false;

	/// <summary>
	/// Child index of the Tick4 sequence, walking Tick5, Tick10, Tick6, Tick7 in that order; a
	/// value of 4 means the sequence is finished.
	/// </summary>
	private int idx4 = 0;

	private bool rst4 = false;

	private bool rst5 = false;

	private bool rst6 = false;

	private bool rst7 = false;

	private bool rst8 = false;

	private bool rst9 = false;

	/// <summary>
	/// Child chosen by the priority node Tick10: 8 for Tick8, 9 for Tick9, and 0 when nothing is
	/// chosen yet.
	/// </summary>
	private int idx10 = 0;

	private bool rst10 = false;

	/// <summary>
	/// Main constructor; base.Init runs before any reflection, so forwards are registered on a tree
	/// that is already initialised.
	/// </summary>
	internal BTBehaviourLibraryC0T13(Behave.Runtime.IAgent agent, bool reflectAgent)
	{
		// Repeats the field initialisers, so a new instance always starts with no active action,
		// an unknown context and every leaf due to run its init step.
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
		init9 = true;
		init10 = true;
		// Core.Init is called from all three constructors before anything else touches the
		// runtime.
		Behave.Runtime.Core.Init();
		base.Init(agent);
		// When enabled, the agent's own methods and properties are bound as forwards, so TickAgent
		// reaches them through delegates instead of through the type-cast fallback.
		if (reflectAgent)
		{
			ReflectForwards(agent);
		}
	}

	/// <summary>
	/// Convenience form that always reflects the agent's forwards.
	/// </summary>
	internal BTBehaviourLibraryC0T13(Behave.Runtime.IAgent agent): this(agent, true)
	{
	}

	private int activeComponent = -1;

	/// <summary>
	/// ID of the action currently being forwarded. TickAgent and ResetAgent set it on entry and put
	/// it back to -1 on every return path.
	/// </summary>
	private int activeID = -1;

	/// <summary>
	/// Context copied from the sender on each Tick and reported by ActiveContext; Reset puts it
	/// back to Unknown.
	/// </summary>
	private BLBehaviourLibrary.ContextType activeContext = BLBehaviourLibrary.ContextType.Unknown;

	private BLBehaviourLibrary.ActionType lastTickedAction = BLBehaviourLibrary.ActionType.Unknown;

	private BLBehaviourLibrary.DecoratorType lastTickedDecorator = BLBehaviourLibrary.DecoratorType.Unknown;

	/// <summary>
	/// Each initN is true when leaf N's next TickAgent call must also run the action's init step.
	/// It is cleared while the action reports Running and set again when the action completes or is
	/// reset.
	/// </summary>
	private bool init2 = true;

	private bool init3 = true;

	private bool init5 = true;

	private bool init6 = true;

	private bool init7 = true;

	private bool init8 = true;

	private bool init9 = true;

	private bool init10 = true;

	/// <summary>
	/// Does only the runtime set-up: no agent is bound, base.Init is not called and no forwards are
	/// reflected.
	/// </summary>
	internal BTBehaviourLibraryC0T13()
	{
		Behave.Runtime.Core.Init();
	}

	/// <summary>
	/// Reports the context captured at the start of the latest Tick, as an integer.
	/// </summary>
	public override int ActiveContext
	{
		get
		{
			return (int) activeContext;
		}
	}

	/// <summary>
	/// Always zero; this tree reports no frequency of its own.
	/// </summary>
	public override float Frequency
	{
		get
		{
			return 0f;
		}
	}

	/// <summary>
	/// Casts the integer to the action enum and mirrors it into lastTicked; the leaf nodes assign
	/// it on the sender right after each TickAgent call.
	/// </summary>
	public override int LastTickedAction
	{
		set
		{
			lastTickedAction = (BLBehaviourLibrary.ActionType)value;
			lastTicked = (int) lastTickedAction;
		}
	}

	/// <summary>
	/// Same as LastTickedAction but for decorators; it overwrites the same lastTicked field.
	/// </summary>
	public override int LastTickedDecorator
	{
		set
		{
			lastTickedDecorator = (BLBehaviourLibrary.DecoratorType)value;
			lastTicked = (int) lastTickedDecorator;
		}
	}

	/// <summary>
	/// Fixed tree name, also returned by ToString.
	/// </summary>
	public override string Name
	{
		get
		{
			return "MOB.InsectChase";
		}
	}

	public override string ToString()
	{
		return Name;
	}

	/// <summary>
	/// True while the latest forwarded action call was an init call, since it mirrors m_Init.
	/// </summary>
	public override bool TickInit
	{
		get
		{
			return m_Init;
		}
	}

	/// <summary>
	/// Always null; this tree carries no asset data.
	/// </summary>
	public override object AssetData
	{
		get
		{
			return null;
		}
	}

	/// <summary>
	/// Entry point for one update. It records the context and time, then runs the root sequence.
	/// Example: the first call returns Running while Tick2's walk animation runs; the whole tree
	/// returns Success only after all six leaves have succeeded, which takes several calls.
	/// </summary>
	public override Behave.Runtime.BehaveResult Tick(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		activeContext = (BLBehaviourLibrary.ContextType)sender.ActiveContext;
		lastTickTime = Resources.Time;
		Behave.Runtime.BehaveResult result = Tick0(agent, sender, data);
		// The tree resets itself only when it is its own sender and has finished. When another
		// tree is the sender, a Success or Failure leaves the node state as it is.
		if (result != Behave.Runtime.BehaveResult.Running && sender == this)
		{
			Reset(agent, sender, data);
		}
		return result;
	}

	/// <summary>
	/// Clears the context and last-ticked values, then resets the node chain. Reset0 descends only
	/// into nodes whose rst flag is set, so it can be called at any time.
	/// </summary>
	public override void Reset(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		lastTickedAction = BLBehaviourLibrary.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibrary.DecoratorType.Unknown;
		activeContext = BLBehaviourLibrary.ContextType.Unknown;
		Reset0(agent, sender, data);
	}

	/// <summary>
	/// Forwards one leaf action for the given ID. On an init call the init step runs first, and a
	/// Failure from it ends the call at once. Then the first available tick form is used. IDs
	/// without a case, or cases with no usable forward, fall through to agent.Tick.
	/// </summary>
	public override Behave.Runtime.BehaveResult TickAgent(Behave.Runtime.IAgent agent, int id, bool init, Behave.Runtime.Tree sender, string stringParameter, float floatParameter, object data)
	{
		activeID = id;
		// Stored before the switch so TickInit reflects this call even when it returns early.
		m_Init = init;
		switch (id)
		{
			// For every action ID below the order is the same: init is tried as the full delegate,
			// then the short delegate, then the agent's typed method. Only a Failure from init
			// ends the call; any other init result continues to the tick step.
			case 1:
			{
				// BLBehaviourLibrary.ActionType.BehaviourImpl_Start Animation
				if (init)
				{
					// If no init delegate is set and the agent is not of the typed class, the init
					// step is skipped silently and the tick step still runs.
					if (AIFStartAnimation != null)
					{
						// The string and float parameters come from the calling leaf, for example
						// "Slow_Walk" and 0 from Tick2, or "Sting" from Tick8.
						if (AIFStartAnimation(sender, stringParameter, floatParameter, agent, data) == Behave.Runtime.BehaveResult.Failure)
						{
							activeID = -1;
							return Behave.Runtime.BehaveResult.Failure;
						}
					}
					else if (AIFSStartAnimation != null)
					{
						if (AIFSStartAnimation(sender) == Behave.Runtime.BehaveResult.Failure)
						{
							activeID = -1;
							return Behave.Runtime.BehaveResult.Failure;
						}
					}
					else if (agent is BABehaviourLibrary_BehaviourImpl)
					{
						// Typed fallback used when no init delegate was registered; it is reached
						// only when both init slots for this ID are null.
						if (((BABehaviourLibrary_BehaviourImpl) agent).InitStartAnimationAction(sender, stringParameter, floatParameter, agent, data) == Behave.Runtime.BehaveResult.Failure)
						{
							activeID = -1;
							return Behave.Runtime.BehaveResult.Failure;
						}
					}
				}
				
				// Tick forms are tried in the order full, short, property; the Set methods keep at
				// most one of them non-null, so the order matters only once reflection has found
				// more than one.
				if (ATFStartAnimation != null)
				{
					Behave.Runtime.BehaveResult resultStartAnimation;
					resultStartAnimation = ATFStartAnimation(sender, stringParameter, floatParameter, agent, data);
					// activeID is cleared before every return so it never outlives the forwarded
					// call.
					activeID = -1;
					return resultStartAnimation;
				}
				else if (ATFSStartAnimation != null)
				{
					Behave.Runtime.BehaveResult resultStartAnimation;
					resultStartAnimation = ATFSStartAnimation(sender);
					activeID = -1;
					return resultStartAnimation;
				}
				else if (ATFPStartAnimation != null)
				{
					Behave.Runtime.BehaveResult resultStartAnimation;
					// The property form takes no arguments; the getter alone decides the result.
					resultStartAnimation = ATFPStartAnimation();
					activeID = -1;
					return resultStartAnimation;
				}
				else if (agent is BABehaviourLibrary_BehaviourImpl)
				{
					Behave.Runtime.BehaveResult resultStartAnimation;
					// When the agent is the typed class, its method is used and agent.Tick is not
					// reached for this ID.
					resultStartAnimation = ((BABehaviourLibrary_BehaviourImpl) agent).TickStartAnimationAction(sender, stringParameter, floatParameter, agent, data);
					activeID = -1;
					return resultStartAnimation;
				}
				// Reached only when no tick delegate exists and the agent is not the typed class;
				// control falls through to the generic agent.Tick below.
				break;
			} 
			// Same dispatch as case 1, for the action reached from Tick7 with 0.1 as its float
			// parameter.
			case 3:
			{
				// BLBehaviourLibrary.ActionType.BehaviourImpl_Wait
				if (init)
				{
					if (AIFWait != null)
					{
						if (AIFWait(sender, stringParameter, floatParameter, agent, data) == Behave.Runtime.BehaveResult.Failure)
						{
							activeID = -1;
							return Behave.Runtime.BehaveResult.Failure;
						}
					}
					else if (AIFSWait != null)
					{
						if (AIFSWait(sender) == Behave.Runtime.BehaveResult.Failure)
						{
							activeID = -1;
							return Behave.Runtime.BehaveResult.Failure;
						}
					}
					else if (agent is BABehaviourLibrary_BehaviourImpl)
					{
						if (((BABehaviourLibrary_BehaviourImpl) agent).InitWaitAction(sender, stringParameter, floatParameter, agent, data) == Behave.Runtime.BehaveResult.Failure)
						{
							activeID = -1;
							return Behave.Runtime.BehaveResult.Failure;
						}
					}
				}
				
				if (ATFWait != null)
				{
					Behave.Runtime.BehaveResult resultWait;
					resultWait = ATFWait(sender, stringParameter, floatParameter, agent, data);
					activeID = -1;
					return resultWait;
				}
				else if (ATFSWait != null)
				{
					Behave.Runtime.BehaveResult resultWait;
					resultWait = ATFSWait(sender);
					activeID = -1;
					return resultWait;
				}
				else if (ATFPWait != null)
				{
					Behave.Runtime.BehaveResult resultWait;
					resultWait = ATFPWait();
					activeID = -1;
					return resultWait;
				}
				else if (agent is BABehaviourLibrary_BehaviourImpl)
				{
					Behave.Runtime.BehaveResult resultWait;
					resultWait = ((BABehaviourLibrary_BehaviourImpl) agent).TickWaitAction(sender, stringParameter, floatParameter, agent, data);
					activeID = -1;
					return resultWait;
				}
				break;
			} 
			// Same dispatch as case 1, for the action reached from Tick5.
			case 4:
			{
				// BLBehaviourLibrary.ActionType.BehaviourImpl_Stop
				if (init)
				{
					if (AIFStop != null)
					{
						if (AIFStop(sender, stringParameter, floatParameter, agent, data) == Behave.Runtime.BehaveResult.Failure)
						{
							activeID = -1;
							return Behave.Runtime.BehaveResult.Failure;
						}
					}
					else if (AIFSStop != null)
					{
						if (AIFSStop(sender) == Behave.Runtime.BehaveResult.Failure)
						{
							activeID = -1;
							return Behave.Runtime.BehaveResult.Failure;
						}
					}
					else if (agent is BABehaviourLibrary_BehaviourImpl)
					{
						if (((BABehaviourLibrary_BehaviourImpl) agent).InitStopAction(sender, stringParameter, floatParameter, agent, data) == Behave.Runtime.BehaveResult.Failure)
						{
							activeID = -1;
							return Behave.Runtime.BehaveResult.Failure;
						}
					}
				}

				if (ATFStop != null)
				{
					Behave.Runtime.BehaveResult resultStop;
					resultStop = ATFStop(sender, stringParameter, floatParameter, agent, data);
					activeID = -1;
					return resultStop;
				}
				else if (ATFSStop != null)
				{
					Behave.Runtime.BehaveResult resultStop;
					resultStop = ATFSStop(sender);
					activeID = -1;
					return resultStop;
				}
				else if (ATFPStop != null)
				{
					Behave.Runtime.BehaveResult resultStop;
					resultStop = ATFPStop();
					activeID = -1;
					return resultStop;
				}
				else if (agent is BABehaviourLibrary_BehaviourImpl)
				{
					Behave.Runtime.BehaveResult resultStop;
					resultStop = ((BABehaviourLibrary_BehaviourImpl) agent).TickStopAction(sender, stringParameter, floatParameter, agent, data);
					activeID = -1;
					return resultStop;
				}
				break;
			} 
			// Same dispatch as case 1, for the action reached from Tick3 with 3 as its float
			// parameter.
			case 6:
			{
				// BLBehaviourLibrary.ActionType.BehaviourImpl_SeekPlayer
				if (init)
				{
					if (AIFSeekPlayer != null)
					{
						if (AIFSeekPlayer(sender, stringParameter, floatParameter, agent, data) == Behave.Runtime.BehaveResult.Failure)
						{
							activeID = -1;
							return Behave.Runtime.BehaveResult.Failure;
						}
					}
					else if (AIFSSeekPlayer != null)
					{
						if (AIFSSeekPlayer(sender) == Behave.Runtime.BehaveResult.Failure)
						{
							activeID = -1;
							return Behave.Runtime.BehaveResult.Failure;
						}
					}
					else if (agent is BABehaviourLibrary_BehaviourImpl)
					{
						if (((BABehaviourLibrary_BehaviourImpl) agent).InitSeekPlayerAction(sender, stringParameter, floatParameter, agent, data) == Behave.Runtime.BehaveResult.Failure)
						{
							activeID = -1;
							return Behave.Runtime.BehaveResult.Failure;
						}
					}
				}
				
				if (ATFSeekPlayer != null)
				{
					Behave.Runtime.BehaveResult resultSeekPlayer;
					resultSeekPlayer = ATFSeekPlayer(sender, stringParameter, floatParameter, agent, data);
					activeID = -1;
					return resultSeekPlayer;
				}
				else if (ATFSSeekPlayer != null)
				{
					Behave.Runtime.BehaveResult resultSeekPlayer;
					resultSeekPlayer = ATFSSeekPlayer(sender);
					activeID = -1;
					return resultSeekPlayer;
				}
				else if (ATFPSeekPlayer != null)
				{
					Behave.Runtime.BehaveResult resultSeekPlayer;
					resultSeekPlayer = ATFPSeekPlayer();
					activeID = -1;
					return resultSeekPlayer;
				}
				else if (agent is BABehaviourLibrary_BehaviourImpl)
				{
					Behave.Runtime.BehaveResult resultSeekPlayer;
					resultSeekPlayer = ((BABehaviourLibrary_BehaviourImpl) agent).TickSeekPlayerAction(sender, stringParameter, floatParameter, agent, data);
					activeID = -1;
					return resultSeekPlayer;
				}
				break;
			} 
			// Same dispatch as case 1, for the action reached from Tick6.
			case 7:
			{
				// BLBehaviourLibrary.ActionType.BehaviourImpl_Attack
				if (init)
				{
					if (AIFAttack != null)
					{
						if (AIFAttack(sender, stringParameter, floatParameter, agent, data) == Behave.Runtime.BehaveResult.Failure)
						{
							activeID = -1;
							return Behave.Runtime.BehaveResult.Failure;
						}
					}
					else if (AIFSAttack != null)
					{
						if (AIFSAttack(sender) == Behave.Runtime.BehaveResult.Failure)
						{
							activeID = -1;
							return Behave.Runtime.BehaveResult.Failure;
						}
					}
					else if (agent is BABehaviourLibrary_BehaviourImpl)
					{
						if (((BABehaviourLibrary_BehaviourImpl) agent).InitAttackAction(sender, stringParameter, floatParameter, agent, data) == Behave.Runtime.BehaveResult.Failure)
						{
							activeID = -1;
							return Behave.Runtime.BehaveResult.Failure;
						}
					}
				}

				if (ATFAttack != null)
				{
					Behave.Runtime.BehaveResult resultAttack;
					resultAttack = ATFAttack(sender, stringParameter, floatParameter, agent, data);
					activeID = -1;
					return resultAttack;
				}
				else if (ATFSAttack != null)
				{
					Behave.Runtime.BehaveResult resultAttack;
					resultAttack = ATFSAttack(sender);
					activeID = -1;
					return resultAttack;
				}
				else if (ATFPAttack != null)
				{
					Behave.Runtime.BehaveResult resultAttack;
					resultAttack = ATFPAttack();
					activeID = -1;
					return resultAttack;
				}
				else if (agent is BABehaviourLibrary_BehaviourImpl)
				{
					Behave.Runtime.BehaveResult resultAttack;
					resultAttack = ((BABehaviourLibrary_BehaviourImpl) agent).TickAttackAction(sender, stringParameter, floatParameter, agent, data);
					activeID = -1;
					return resultAttack;
				}
				break;
			} 
		}
		// Generic fallback that receives the init flag but not the action ID or parameters.
		Behave.Runtime.BehaveResult result = agent.Tick(sender, init);
		activeID = -1;
		return result;
	}

	/// <summary>
	/// Forwards a leaf reset for the given ID, using the same string and float parameters the leaf
	/// ticked with. Reset forms are tried in the order full, short, property, typed agent method,
	/// then generic agent.Reset.
	/// </summary>
	public override void ResetAgent(Behave.Runtime.IAgent agent, int id, Behave.Runtime.Tree sender, string stringParameter, float floatParameter, object data)
	{
		// Set for the duration of the reset and cleared at the end, mirroring TickAgent.
		activeID = id;
		switch (id)
		{
			// The three delegate branches each return right away, so agent.Reset is skipped
			// whenever a delegate handled the reset.
			case 1:
			{
				//BLBehaviourLibrary.ActionType.BehaviourImpl_Start Animation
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
					// The property form is a setter; it is always passed Success, whatever the
					// action actually returned.
					ARFPStartAnimation(Behave.Runtime.BehaveResult.Success);
					activeID = -1;
					return;
				}
				else if (agent is BABehaviourLibrary_BehaviourImpl)
				{
					((BABehaviourLibrary_BehaviourImpl) agent).ResetStartAnimationAction(sender, stringParameter, floatParameter, agent, data);
				}
				// Unlike the delegate branches, the typed-method branch does not return, so after
				// it runs control breaks out and agent.Reset(sender) is called as well.
				break;
			} 
			// Same order as case 1 for ID 3; the typed-method branch is again followed by
			// agent.Reset.
			case 3:
			{
				//BLBehaviourLibrary.ActionType.BehaviourImpl_Wait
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
					ARFPWait(Behave.Runtime.BehaveResult.Success);
					activeID = -1;
					return;
				}
				else if (agent is BABehaviourLibrary_BehaviourImpl)
				{
					((BABehaviourLibrary_BehaviourImpl) agent).ResetWaitAction(sender, stringParameter, floatParameter, agent, data);
				}
				break;
			} 
			// Same order as case 1 for ID 4.
			case 4:
			{
				//BLBehaviourLibrary.ActionType.BehaviourImpl_Stop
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
					ARFPStop(Behave.Runtime.BehaveResult.Success);
					activeID = -1;
					return;
				}
				else if (agent is BABehaviourLibrary_BehaviourImpl)
				{
					((BABehaviourLibrary_BehaviourImpl) agent).ResetStopAction(sender, stringParameter, floatParameter, agent, data);
				}
				break;
			} 
			// Same order as case 1 for ID 6.
			case 6:
			{
				//BLBehaviourLibrary.ActionType.BehaviourImpl_SeekPlayer
				if (ARFSeekPlayer != null)
				{
					ARFSeekPlayer(sender, stringParameter, floatParameter, agent, data);
					activeID = -1;
					return;
				}
				else if (ARFSSeekPlayer != null)
				{
					ARFSSeekPlayer(sender);
					activeID = -1;
					return;
				}
				else if (ARFPSeekPlayer != null)
				{
					ARFPSeekPlayer(Behave.Runtime.BehaveResult.Success);
					activeID = -1;
					return;
				}
				else if (agent is BABehaviourLibrary_BehaviourImpl)
				{
					((BABehaviourLibrary_BehaviourImpl) agent).ResetSeekPlayerAction(sender, stringParameter, floatParameter, agent, data);
				}
				break;
			} 
			// Same order as case 1 for ID 7.
			case 7:
			{
				//BLBehaviourLibrary.ActionType.BehaviourImpl_Attack
				if (ARFAttack != null)
				{
					ARFAttack(sender, stringParameter, floatParameter, agent, data);
					activeID = -1;
					return;
				}
				else if (ARFSAttack != null)
				{
					ARFSAttack(sender);
					activeID = -1;
					return;
				}
				else if (ARFPAttack != null)
				{
					ARFPAttack(Behave.Runtime.BehaveResult.Success);
					activeID = -1;
					return;
				}
				else if (agent is BABehaviourLibrary_BehaviourImpl)
				{
					((BABehaviourLibrary_BehaviourImpl) agent).ResetAttackAction(sender, stringParameter, floatParameter, agent, data);
				}
				break;
			} 
		}
		// Reached for IDs without a case and for the typed-method fallbacks; it gets only the
		// sender.
		agent.Reset(sender);
		activeID = -1;
	}

	/// <summary>
	/// Registers the full init form for an ID. A non-null value clears the short form so only one
	/// is used; passing null clears just this slot and leaves any short form in place.
	/// </summary>
	public override void SetInitForward(int id, Behave.Runtime.TickForward init)
	{
		switch (id)
		{
			case 1:
			{
				// Each case follows the same pattern: store the new value, and clear the other
				// shape only when the new value is non-null.
				AIFStartAnimation = init;
				if (init != null)
				{
					AIFSStartAnimation = null;
				}
				break;
			} 
			case 3:
			{
				AIFWait = init;
				if (init != null)
				{
					AIFSWait = null;
				}
				break;
			} 
			case 4:
			{
				AIFStop = init;
				if (init != null)
				{
					AIFSStop = null;
				}
				break;
			} 
			case 6:
			{
				AIFSeekPlayer = init;
				if (init != null)
				{
					AIFSSeekPlayer = null;
				}
				break;
			} 
			case 7:
			{
				AIFAttack = init;
				if (init != null)
				{
					AIFSAttack = null;
				}
				break;
			} 
			// Only IDs 1, 3, 4, 6 and 7 have slots; any other ID is logged with its action and
			// decorator classification and nothing is stored.
			default:
			{
				Resources.LogError("Unable to register init forward for ID " + id + " - IsAction: " + BLBehaviourLibrary.IsAction(id) + ", IsDecorator: " + BLBehaviourLibrary.IsDecorator(id) + ".");
				break;
			} 
		}
	}

	/// <summary>
	/// Registers the full tick form. A non-null value clears both the short and the property forms
	/// for the same ID, so TickAgent sees exactly one tick shape.
	/// </summary>
	public override void SetTickForward(int id, Behave.Runtime.TickForward tick)
	{
		switch (id)
		{
			case 1:
			{
				// Example: with a property getter already registered for ID 1, registering a full
				// delegate here nulls that getter, and TickAgent then calls the full delegate.
				ATFStartAnimation = tick;
				if (tick != null)
				{
					ATFSStartAnimation = null;
				}
				if (tick != null)
				{
					ATFPStartAnimation = null;
				}
				break;
			} 
			case 3:
			{
				ATFWait = tick;
				if (tick != null)
				{
					ATFSWait = null;
				}
				if (tick != null)
				{
					ATFPWait = null;
				}
				break;
			} 
			case 4:
			{
				ATFStop = tick;
				if (tick != null)
				{
					ATFSStop = null;
				}
				if (tick != null)
				{
					ATFPStop = null;
				}
				break;
			} 
			case 6:
			{
				ATFSeekPlayer = tick;
				if (tick != null)
				{
					ATFSSeekPlayer = null;
				}
				if (tick != null)
				{
					ATFPSeekPlayer = null;
				}
				break;
			} 
			case 7:
			{
				ATFAttack = tick;
				if (tick != null)
				{
					ATFSAttack = null;
				}
				if (tick != null)
				{
					ATFPAttack = null;
				}
				break;
			} 
			default:
			{
				Resources.LogError("Unable to register tick forward for ID " + id + " - IsAction: " + BLBehaviourLibrary.IsAction(id) + ", IsDecorator: " + BLBehaviourLibrary.IsDecorator(id) + ".");
				break;
			} 
		}
	}

	/// <summary>
	/// Registers the full reset form and, when non-null, clears the short and property reset forms
	/// for the same ID.
	/// </summary>
	public override void SetResetForward(int id, Behave.Runtime.ResetForward reset)
	{
		switch (id)
		{
			case 1:
			{
				ARFStartAnimation = reset;
				if (reset != null)
				{
					ARFSStartAnimation = null;
				}
				if (reset != null)
				{
					ARFPStartAnimation = null;
				}
				break;
			} 
			case 3:
			{
				ARFWait = reset;
				if (reset != null)
				{
					ARFSWait = null;
				}
				if (reset != null)
				{
					ARFPWait = null;
				}
				break;
			} 
			case 4:
			{
				ARFStop = reset;
				if (reset != null)
				{
					ARFSStop = null;
				}
				if (reset != null)
				{
					ARFPStop = null;
				}
				break;
			} 
			case 6:
			{
				ARFSeekPlayer = reset;
				if (reset != null)
				{
					ARFSSeekPlayer = null;
				}
				if (reset != null)
				{
					ARFPSeekPlayer = null;
				}
				break;
			} 
			case 7:
			{
				ARFAttack = reset;
				if (reset != null)
				{
					ARFSAttack = null;
				}
				if (reset != null)
				{
					ARFPAttack = null;
				}
				break;
			} 
			default:
			{
				Resources.LogError("Unable to register reset forward for ID " + id + " - IsAction: " + BLBehaviourLibrary.IsAction(id) + ", IsDecorator: " + BLBehaviourLibrary.IsDecorator(id) + ".");
				break;
			} 
		}
	}

	/// <summary>
	/// Short-form counterpart of the first SetInitForward. A non-null value clears the full init
	/// form, so the last registration of either shape wins.
	/// </summary>
	public override void SetInitForward(int id, Behave.Runtime.TickForwardShort init)
	{
		switch (id)
		{
			case 1:
			{
				AIFSStartAnimation = init;
				if (init != null)
				{
					AIFStartAnimation = null;
				}
				break;
			} 
			case 3:
			{
				AIFSWait = init;
				if (init != null)
				{
					AIFWait = null;
				}
				break;
			} 
			case 4:
			{
				AIFSStop = init;
				if (init != null)
				{
					AIFStop = null;
				}
				break;
			} 
			case 6:
			{
				AIFSSeekPlayer = init;
				if (init != null)
				{
					AIFSeekPlayer = null;
				}
				break;
			} 
			case 7:
			{
				AIFSAttack = init;
				if (init != null)
				{
					AIFAttack = null;
				}
				break;
			} 
			default:
			{
				Resources.LogError("Unable to register init forward for ID " + id + " - IsAction: " + BLBehaviourLibrary.IsAction(id) + ", IsDecorator: " + BLBehaviourLibrary.IsDecorator(id) + ".");
				break;
			} 
		}
	}

	/// <summary>
	/// Registers the short tick form and clears the full and property tick forms when non-null.
	/// </summary>
	public override void SetTickForward(int id, Behave.Runtime.TickForwardShort tick)
	{
		switch (id)
		{
			case 1:
			{
				ATFSStartAnimation = tick;
				if (tick != null)
				{
					ATFStartAnimation = null;
				}
				if (tick != null)
				{
					ATFPStartAnimation = null;
				}
				break;
			} 
			case 3:
			{
				ATFSWait = tick;
				if (tick != null)
				{
					ATFWait = null;
				}
				if (tick != null)
				{
					ATFPWait = null;
				}
				break;
			} 
			case 4:
			{
				ATFSStop = tick;
				if (tick != null)
				{
					ATFStop = null;
				}
				if (tick != null)
				{
					ATFPStop = null;
				}
				break;
			} 
			case 6:
			{
				ATFSSeekPlayer = tick;
				if (tick != null)
				{
					ATFSeekPlayer = null;
				}
				if (tick != null)
				{
					ATFPSeekPlayer = null;
				}
				break;
			} 
			case 7:
			{
				ATFSAttack = tick;
				if (tick != null)
				{
					ATFAttack = null;
				}
				if (tick != null)
				{
					ATFPAttack = null;
				}
				break;
			} 
			default:
			{
				Resources.LogError("Unable to register tick forward for ID " + id + " - IsAction: " + BLBehaviourLibrary.IsAction(id) + ", IsDecorator: " + BLBehaviourLibrary.IsDecorator(id) + ".");
				break;
			} 
		}
	}

	/// <summary>
	/// Registers the short reset form and clears the full and property reset forms when non-null.
	/// </summary>
	public override void SetResetForward(int id, Behave.Runtime.ResetForwardShort reset)
	{
		switch (id)
		{
			case 1:
			{
				ARFSStartAnimation = reset;
				if (reset != null)
				{
					ARFStartAnimation = null;
				}
				if (reset != null)
				{
					ARFPStartAnimation = null;
				}
				break;
			} 
			case 3:
			{
				ARFSWait = reset;
				if (reset != null)
				{
					ARFWait = null;
				}
				if (reset != null)
				{
					ARFPWait = null;
				}
				break;
			} 
			case 4:
			{
				ARFSStop = reset;
				if (reset != null)
				{
					ARFStop = null;
				}
				if (reset != null)
				{
					ARFPStop = null;
				}
				break;
			} 
			case 6:
			{
				ARFSSeekPlayer = reset;
				if (reset != null)
				{
					ARFSeekPlayer = null;
				}
				if (reset != null)
				{
					ARFPSeekPlayer = null;
				}
				break;
			} 
			case 7:
			{
				ARFSAttack = reset;
				if (reset != null)
				{
					ARFAttack = null;
				}
				if (reset != null)
				{
					ARFPAttack = null;
				}
				break;
			} 
			default:
			{
				Resources.LogError("Unable to register reset forward for ID " + id + " - IsAction: " + BLBehaviourLibrary.IsAction(id) + ", IsDecorator: " + BLBehaviourLibrary.IsDecorator(id) + ".");
				break;
			} 
		}
	}

	/// <summary>
	/// Registers a property getter as the tick form and clears the full and short tick forms when
	/// non-null.
	/// </summary>
	public override void SetTickForward(int id, Behave.Runtime.TickForwardProperty tick)
	{
		switch (id)
		{
			case 1:
			{
				ATFPStartAnimation = tick;
				if (tick != null)
				{
					ATFStartAnimation = null;
				}
				if (tick != null)
				{
					ATFSStartAnimation = null;
				}
				break;
			} 
			case 3:
			{
				ATFPWait = tick;
				if (tick != null)
				{
					ATFWait = null;
				}
				if (tick != null)
				{
					ATFSWait = null;
				}
				break;
			} 
			case 4:
			{
				ATFPStop = tick;
				if (tick != null)
				{
					ATFStop = null;
				}
				if (tick != null)
				{
					ATFSStop = null;
				}
				break;
			} 
			case 6:
			{
				ATFPSeekPlayer = tick;
				if (tick != null)
				{
					ATFSeekPlayer = null;
				}
				if (tick != null)
				{
					ATFSSeekPlayer = null;
				}
				break;
			} 
			case 7:
			{
				ATFPAttack = tick;
				if (tick != null)
				{
					ATFAttack = null;
				}
				if (tick != null)
				{
					ATFSAttack = null;
				}
				break;
			} 
			default:
			{
				Resources.LogError("Unable to register tick forward for ID " + id + " - IsAction: " + BLBehaviourLibrary.IsAction(id) + ", IsDecorator: " + BLBehaviourLibrary.IsDecorator(id) + ".");
				break;
			} 
		}
	}

	/// <summary>
	/// Registers a property setter as the reset form and clears the full and short reset forms when
	/// non-null.
	/// </summary>
	public override void SetResetForward(int id, Behave.Runtime.ResetForwardProperty reset)
	{
		switch (id)
		{
			case 1:
			{
				ARFPStartAnimation = reset;
				if (reset != null)
				{
					ARFStartAnimation = null;
				}
				if (reset != null)
				{
					ARFSStartAnimation = null;
				}
				break;
			} 
			case 3:
			{
				ARFPWait = reset;
				if (reset != null)
				{
					ARFWait = null;
				}
				if (reset != null)
				{
					ARFSWait = null;
				}
				break;
			} 
			case 4:
			{
				ARFPStop = reset;
				if (reset != null)
				{
					ARFStop = null;
				}
				if (reset != null)
				{
					ARFSStop = null;
				}
				break;
			} 
			case 6:
			{
				ARFPSeekPlayer = reset;
				if (reset != null)
				{
					ARFSeekPlayer = null;
				}
				if (reset != null)
				{
					ARFSSeekPlayer = null;
				}
				break;
			} 
			case 7:
			{
				ARFPAttack = reset;
				if (reset != null)
				{
					ARFAttack = null;
				}
				if (reset != null)
				{
					ARFSAttack = null;
				}
				break;
			} 
			default:
			{
				Resources.LogError("Unable to register reset forward for ID " + id + " - IsAction: " + BLBehaviourLibrary.IsAction(id) + ", IsDecorator: " + BLBehaviourLibrary.IsDecorator(id) + ".");
				break;
			} 
		}
	}

	/// <summary>
	/// For each of the five actions, finds matching members on the target's runtime type and
	/// registers them as forwards. Preference is the five-parameter method, then the one-parameter
	/// (Tree) method, then a BehaveResult property. A null target registers nothing and leaves any
	/// existing forwards untouched.
	/// </summary>
	public override void ReflectForwards(object target)
	{
		if (target != null)
		{
			// Lookups use the runtime type, so members declared on a derived agent class are found
			// as well.
			Type sType = target.GetType();
			// The method slots are reused for every action; each action's section overwrites them
			// before it uses them.
			MethodInfo funcInitForward; 
			MethodInfo funcTickForward;
			MethodInfo funcResetForward;
			PropertyInfo funcForwardProperty;
			// Record which shape was found, so the matching delegate type is chosen when binding.
			bool shortInit = false;
			bool shortTick = false;
			bool shortReset = false;
			bool propertyTick = false;
			bool propertyReset = false;
			// ExactBinding with an explicit type list matches only this exact parameter list,
			// public or not, on instance members.
			funcInitForward = sType.GetMethod("InitStartAnimationAction", BindingFlags.ExactBinding | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null);
			// A method with the right name and parameters but another return type is discarded, so
			// it cannot be bound to a delegate it does not fit.
			if (funcInitForward != null && funcInitForward.ReturnType != typeof(Behave.Runtime.BehaveResult)) { funcInitForward = null; }
			funcTickForward = sType.GetMethod("TickStartAnimationAction", BindingFlags.ExactBinding | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null);
			if (funcTickForward != null && funcTickForward.ReturnType != typeof(Behave.Runtime.BehaveResult)) { funcTickForward = null; }
			funcResetForward = sType.GetMethod("ResetStartAnimationAction", BindingFlags.ExactBinding | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null);
			// Reset methods must return void to qualify.
			if (funcResetForward != null && funcResetForward.ReturnType != typeof(void)) { funcResetForward = null; }
			// The short (Tree) signature is tried only when the full one was not found, and the
			// short flag records which shape won.
			if (funcInitForward == null)
			{
				funcInitForward = sType.GetMethod("InitStartAnimationAction", BindingFlags.ExactBinding | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] { typeof(Behave.Runtime.Tree) }, null);
				if (funcInitForward != null && funcInitForward.ReturnType != typeof(Behave.Runtime.BehaveResult)) { funcInitForward = null; }
				shortInit = funcInitForward != null;
			}
			if (funcTickForward == null)
			{
				funcTickForward = sType.GetMethod("TickStartAnimationAction", BindingFlags.ExactBinding | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] { typeof(Behave.Runtime.Tree) }, null);
				if (funcTickForward != null && funcTickForward.ReturnType != typeof(Behave.Runtime.BehaveResult)) { funcTickForward = null; }
				shortTick = funcTickForward != null;
			}
			if (funcResetForward == null)
			{
				funcResetForward = sType.GetMethod("ResetStartAnimationAction", BindingFlags.ExactBinding | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] { typeof(Behave.Runtime.Tree) }, null);
				if (funcResetForward != null && funcResetForward.ReturnType != typeof(void)) { funcResetForward = null; }
				shortReset = funcResetForward != null;
			}
			// A BehaveResult-typed, non-indexed property can supply tick and reset at the lowest
			// priority.
			funcForwardProperty = sType.GetProperty("StartAnimationAction", BindingFlags.ExactBinding | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, typeof(Behave.Runtime.BehaveResult), new Type[] { }, null);
			if (funcForwardProperty != null)
			{
				if (funcTickForward == null)
				{
					// The getter fills the tick slot only when no method was found.
					// GetGetMethod(true) also returns a non-public getter and gives null when
					// there is none, in which case nothing is registered.
					funcTickForward = funcForwardProperty.GetGetMethod(true);
					propertyTick = true;
				}
				if (funcResetForward == null)
				{
					// The setter becomes the reset forward under the same conditions; ResetAgent
					// will always pass it Success.
					funcResetForward = funcForwardProperty.GetSetMethod(true);
					propertyReset = true;
				}
			}
			// There is no property form for init, so only the short flag chooses between the two
			// delegate types.
			if (funcInitForward != null)
			{
				if (shortInit) { SetInitForward(1, (Behave.Runtime.TickForwardShort)Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, funcInitForward)); } 
				else { SetInitForward(1, (Behave.Runtime.TickForward)Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, funcInitForward)); }
			}
			// Property is checked before short because a property getter can only be present when
			// neither method form was found.
			if (funcTickForward != null)
			{
				if (propertyTick) { SetTickForward(1, (Behave.Runtime.TickForwardProperty)Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardProperty), target, funcTickForward)); } 
				else if (shortTick) { SetTickForward(1, (Behave.Runtime.TickForwardShort)Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, funcTickForward)); }
				else { SetTickForward(1, (Behave.Runtime.TickForward)Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, funcTickForward)); }
			}
			// Delegates are bound to the target instance and stored through the Set methods, which
			// also clear any competing shape for this ID.
			if (funcResetForward != null)
			{
				if (propertyReset) { SetResetForward(1, (Behave.Runtime.ResetForwardProperty)Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardProperty), target, funcResetForward)); } 
				else if (shortReset) { SetResetForward(1, (Behave.Runtime.ResetForwardShort)Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardShort), target, funcResetForward)); }
				else { SetResetForward(1, (Behave.Runtime.ResetForward)Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForward), target, funcResetForward)); }
			}
			// All shape flags are cleared so that the next action's section does not inherit
			// results from this one.
			shortInit = false;
			shortTick = false;
			shortReset = false;
			propertyTick = false;
			propertyReset = false;
			// Same lookup as above for the action registered under ID 3.
			funcInitForward = sType.GetMethod("InitWaitAction", BindingFlags.ExactBinding | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null);
			if (funcInitForward != null && funcInitForward.ReturnType != typeof(Behave.Runtime.BehaveResult)) { funcInitForward = null; }
			funcTickForward = sType.GetMethod("TickWaitAction", BindingFlags.ExactBinding | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null);
			if (funcTickForward != null && funcTickForward.ReturnType != typeof(Behave.Runtime.BehaveResult)) { funcTickForward = null; }
			funcResetForward = sType.GetMethod("ResetWaitAction", BindingFlags.ExactBinding | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null);
			if (funcResetForward != null && funcResetForward.ReturnType != typeof(void)) { funcResetForward = null; }
			if (funcInitForward == null)
			{
				funcInitForward = sType.GetMethod("InitWaitAction", BindingFlags.ExactBinding | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] { typeof(Behave.Runtime.Tree) }, null);
				if (funcInitForward != null && funcInitForward.ReturnType != typeof(Behave.Runtime.BehaveResult)) { funcInitForward = null; }
				shortInit = funcInitForward != null;
			}
			if (funcTickForward == null)
			{
				funcTickForward = sType.GetMethod("TickWaitAction", BindingFlags.ExactBinding | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] { typeof(Behave.Runtime.Tree) }, null);
				if (funcTickForward != null && funcTickForward.ReturnType != typeof(Behave.Runtime.BehaveResult)) { funcTickForward = null; }
				shortTick = funcTickForward != null;
			}
			if (funcResetForward == null)
			{
				funcResetForward = sType.GetMethod("ResetWaitAction", BindingFlags.ExactBinding | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] { typeof(Behave.Runtime.Tree) }, null);
				if (funcResetForward != null && funcResetForward.ReturnType != typeof(void)) { funcResetForward = null; }
				shortReset = funcResetForward != null;
			}
			funcForwardProperty = sType.GetProperty("WaitAction", BindingFlags.ExactBinding | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, typeof(Behave.Runtime.BehaveResult), new Type[] { }, null);
			if (funcForwardProperty != null)
			{
				if (funcTickForward == null)
				{
					funcTickForward = funcForwardProperty.GetGetMethod(true);
					propertyTick = true;
				}
				if (funcResetForward == null)
				{
					funcResetForward = funcForwardProperty.GetSetMethod(true);
					propertyReset = true;
				}
			}
			if (funcInitForward != null)
			{
				if (shortInit) { SetInitForward(3, (Behave.Runtime.TickForwardShort)Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, funcInitForward)); } 
				else { SetInitForward(3, (Behave.Runtime.TickForward)Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, funcInitForward)); }
			}
			if (funcTickForward != null)
			{
				if (propertyTick) { SetTickForward(3, (Behave.Runtime.TickForwardProperty)Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardProperty), target, funcTickForward)); } 
				else if (shortTick) { SetTickForward(3, (Behave.Runtime.TickForwardShort)Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, funcTickForward)); }
				else { SetTickForward(3, (Behave.Runtime.TickForward)Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, funcTickForward)); }
			}
			if (funcResetForward != null)
			{
				if (propertyReset) { SetResetForward(3, (Behave.Runtime.ResetForwardProperty)Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardProperty), target, funcResetForward)); } 
				else if (shortReset) { SetResetForward(3, (Behave.Runtime.ResetForwardShort)Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardShort), target, funcResetForward)); }
				else { SetResetForward(3, (Behave.Runtime.ResetForward)Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForward), target, funcResetForward)); }
			}
			shortInit = false;
			shortTick = false;
			shortReset = false;
			propertyTick = false;
			propertyReset = false;
			// Same lookup for the action registered under ID 4.
			funcInitForward = sType.GetMethod("InitStopAction", BindingFlags.ExactBinding | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null);
			if (funcInitForward != null && funcInitForward.ReturnType != typeof(Behave.Runtime.BehaveResult)) { funcInitForward = null; }
			funcTickForward = sType.GetMethod("TickStopAction", BindingFlags.ExactBinding | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null);
			if (funcTickForward != null && funcTickForward.ReturnType != typeof(Behave.Runtime.BehaveResult)) { funcTickForward = null; }
			funcResetForward = sType.GetMethod("ResetStopAction", BindingFlags.ExactBinding | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null);
			if (funcResetForward != null && funcResetForward.ReturnType != typeof(void)) { funcResetForward = null; }
			if (funcInitForward == null)
			{
				funcInitForward = sType.GetMethod("InitStopAction", BindingFlags.ExactBinding | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] { typeof(Behave.Runtime.Tree) }, null);
				if (funcInitForward != null && funcInitForward.ReturnType != typeof(Behave.Runtime.BehaveResult)) { funcInitForward = null; }
				shortInit = funcInitForward != null;
			}
			if (funcTickForward == null)
			{
				funcTickForward = sType.GetMethod("TickStopAction", BindingFlags.ExactBinding | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] { typeof(Behave.Runtime.Tree) }, null);
				if (funcTickForward != null && funcTickForward.ReturnType != typeof(Behave.Runtime.BehaveResult)) { funcTickForward = null; }
				shortTick = funcTickForward != null;
			}
			if (funcResetForward == null)
			{
				funcResetForward = sType.GetMethod("ResetStopAction", BindingFlags.ExactBinding | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] { typeof(Behave.Runtime.Tree) }, null);
				if (funcResetForward != null && funcResetForward.ReturnType != typeof(void)) { funcResetForward = null; }
				shortReset = funcResetForward != null;
			}
			funcForwardProperty = sType.GetProperty("StopAction", BindingFlags.ExactBinding | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, typeof(Behave.Runtime.BehaveResult), new Type[] { }, null);
			if (funcForwardProperty != null)
			{
				if (funcTickForward == null)
				{
					funcTickForward = funcForwardProperty.GetGetMethod(true);
					propertyTick = true;
				}
				if (funcResetForward == null)
				{
					funcResetForward = funcForwardProperty.GetSetMethod(true);
					propertyReset = true;
				}
			}
			if (funcInitForward != null)
			{
				if (shortInit) { SetInitForward(4, (Behave.Runtime.TickForwardShort)Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, funcInitForward)); } 
				else { SetInitForward(4, (Behave.Runtime.TickForward)Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, funcInitForward)); }
			}
			if (funcTickForward != null)
			{
				if (propertyTick) { SetTickForward(4, (Behave.Runtime.TickForwardProperty)Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardProperty), target, funcTickForward)); } 
				else if (shortTick) { SetTickForward(4, (Behave.Runtime.TickForwardShort)Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, funcTickForward)); }
				else { SetTickForward(4, (Behave.Runtime.TickForward)Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, funcTickForward)); }
			}
			if (funcResetForward != null)
			{
				if (propertyReset) { SetResetForward(4, (Behave.Runtime.ResetForwardProperty)Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardProperty), target, funcResetForward)); } 
				else if (shortReset) { SetResetForward(4, (Behave.Runtime.ResetForwardShort)Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardShort), target, funcResetForward)); }
				else { SetResetForward(4, (Behave.Runtime.ResetForward)Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForward), target, funcResetForward)); }
			}
			shortInit = false;
			shortTick = false;
			shortReset = false;
			propertyTick = false;
			propertyReset = false;
			// Same lookup for the action registered under ID 6.
			funcInitForward = sType.GetMethod("InitSeekPlayerAction", BindingFlags.ExactBinding | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null);
			if (funcInitForward != null && funcInitForward.ReturnType != typeof(Behave.Runtime.BehaveResult)) { funcInitForward = null; }
			funcTickForward = sType.GetMethod("TickSeekPlayerAction", BindingFlags.ExactBinding | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null);
			if (funcTickForward != null && funcTickForward.ReturnType != typeof(Behave.Runtime.BehaveResult)) { funcTickForward = null; }
			funcResetForward = sType.GetMethod("ResetSeekPlayerAction", BindingFlags.ExactBinding | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null);
			if (funcResetForward != null && funcResetForward.ReturnType != typeof(void)) { funcResetForward = null; }
			if (funcInitForward == null)
			{
				funcInitForward = sType.GetMethod("InitSeekPlayerAction", BindingFlags.ExactBinding | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] { typeof(Behave.Runtime.Tree) }, null);
				if (funcInitForward != null && funcInitForward.ReturnType != typeof(Behave.Runtime.BehaveResult)) { funcInitForward = null; }
				shortInit = funcInitForward != null;
			}
			if (funcTickForward == null)
			{
				funcTickForward = sType.GetMethod("TickSeekPlayerAction", BindingFlags.ExactBinding | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] { typeof(Behave.Runtime.Tree) }, null);
				if (funcTickForward != null && funcTickForward.ReturnType != typeof(Behave.Runtime.BehaveResult)) { funcTickForward = null; }
				shortTick = funcTickForward != null;
			}
			if (funcResetForward == null)
			{
				funcResetForward = sType.GetMethod("ResetSeekPlayerAction", BindingFlags.ExactBinding | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] { typeof(Behave.Runtime.Tree) }, null);
				if (funcResetForward != null && funcResetForward.ReturnType != typeof(void)) { funcResetForward = null; }
				shortReset = funcResetForward != null;
			}
			funcForwardProperty = sType.GetProperty("SeekPlayerAction", BindingFlags.ExactBinding | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, typeof(Behave.Runtime.BehaveResult), new Type[] { }, null);
			if (funcForwardProperty != null)
			{
				if (funcTickForward == null)
				{
					funcTickForward = funcForwardProperty.GetGetMethod(true);
					propertyTick = true;
				}
				if (funcResetForward == null)
				{
					funcResetForward = funcForwardProperty.GetSetMethod(true);
					propertyReset = true;
				}
			}
			if (funcInitForward != null)
			{
				if (shortInit) { SetInitForward(6, (Behave.Runtime.TickForwardShort)Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, funcInitForward)); } 
				else { SetInitForward(6, (Behave.Runtime.TickForward)Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, funcInitForward)); }
			}
			if (funcTickForward != null)
			{
				if (propertyTick) { SetTickForward(6, (Behave.Runtime.TickForwardProperty)Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardProperty), target, funcTickForward)); } 
				else if (shortTick) { SetTickForward(6, (Behave.Runtime.TickForwardShort)Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, funcTickForward)); }
				else { SetTickForward(6, (Behave.Runtime.TickForward)Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, funcTickForward)); }
			}
			if (funcResetForward != null)
			{
				if (propertyReset) { SetResetForward(6, (Behave.Runtime.ResetForwardProperty)Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardProperty), target, funcResetForward)); } 
				else if (shortReset) { SetResetForward(6, (Behave.Runtime.ResetForwardShort)Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardShort), target, funcResetForward)); }
				else { SetResetForward(6, (Behave.Runtime.ResetForward)Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForward), target, funcResetForward)); }
			}
			shortInit = false;
			shortTick = false;
			shortReset = false;
			propertyTick = false;
			propertyReset = false;
			// Same lookup for the final action, ID 7; after it the method ends, with no logging
			// for actions that had no members.
			funcInitForward = sType.GetMethod("InitAttackAction", BindingFlags.ExactBinding | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null);
			if (funcInitForward != null && funcInitForward.ReturnType != typeof(Behave.Runtime.BehaveResult)) { funcInitForward = null; }
			funcTickForward = sType.GetMethod("TickAttackAction", BindingFlags.ExactBinding | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null);
			if (funcTickForward != null && funcTickForward.ReturnType != typeof(Behave.Runtime.BehaveResult)) { funcTickForward = null; }
			funcResetForward = sType.GetMethod("ResetAttackAction", BindingFlags.ExactBinding | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null);
			if (funcResetForward != null && funcResetForward.ReturnType != typeof(void)) { funcResetForward = null; }
			if (funcInitForward == null)
			{
				funcInitForward = sType.GetMethod("InitAttackAction", BindingFlags.ExactBinding | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] { typeof(Behave.Runtime.Tree) }, null);
				if (funcInitForward != null && funcInitForward.ReturnType != typeof(Behave.Runtime.BehaveResult)) { funcInitForward = null; }
				shortInit = funcInitForward != null;
			}
			if (funcTickForward == null)
			{
				funcTickForward = sType.GetMethod("TickAttackAction", BindingFlags.ExactBinding | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] { typeof(Behave.Runtime.Tree) }, null);
				if (funcTickForward != null && funcTickForward.ReturnType != typeof(Behave.Runtime.BehaveResult)) { funcTickForward = null; }
				shortTick = funcTickForward != null;
			}
			if (funcResetForward == null)
			{
				funcResetForward = sType.GetMethod("ResetAttackAction", BindingFlags.ExactBinding | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] { typeof(Behave.Runtime.Tree) }, null);
				if (funcResetForward != null && funcResetForward.ReturnType != typeof(void)) { funcResetForward = null; }
				shortReset = funcResetForward != null;
			}
			funcForwardProperty = sType.GetProperty("AttackAction", BindingFlags.ExactBinding | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, typeof(Behave.Runtime.BehaveResult), new Type[] { }, null);
			if (funcForwardProperty != null)
			{
				if (funcTickForward == null)
				{
					funcTickForward = funcForwardProperty.GetGetMethod(true);
					propertyTick = true;
				}
				if (funcResetForward == null)
				{
					funcResetForward = funcForwardProperty.GetSetMethod(true);
					propertyReset = true;
				}
			}
			if (funcInitForward != null)
			{
				if (shortInit) { SetInitForward(7, (Behave.Runtime.TickForwardShort)Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, funcInitForward)); } 
				else { SetInitForward(7, (Behave.Runtime.TickForward)Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, funcInitForward)); }
			}
			if (funcTickForward != null)
			{
				if (propertyTick) { SetTickForward(7, (Behave.Runtime.TickForwardProperty)Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardProperty), target, funcTickForward)); } 
				else if (shortTick) { SetTickForward(7, (Behave.Runtime.TickForwardShort)Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, funcTickForward)); }
				else { SetTickForward(7, (Behave.Runtime.TickForward)Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, funcTickForward)); }
			}
			if (funcResetForward != null)
			{
				if (propertyReset) { SetResetForward(7, (Behave.Runtime.ResetForwardProperty)Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardProperty), target, funcResetForward)); } 
				else if (shortReset) { SetResetForward(7, (Behave.Runtime.ResetForwardShort)Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardShort), target, funcResetForward)); }
				else { SetResetForward(7, (Behave.Runtime.ResetForward)Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForward), target, funcResetForward)); }
			}
		}
	}

	/// <summary>
	/// Root sequence: child 0 is Tick1, child 1 is Tick4. A child's Success moves idx0 forward, a
	/// Failure resets the whole branch and fails, and Running is passed up unchanged.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick0(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		// Marks this node as used so Reset0 knows there is state to clear.
		rst0 = true;
		Behave.Runtime.BehaveResult result;
		switch (idx0)
		{
			case 0:
				result = Tick1(agent, sender, data);
				break;
			case 1:
				result = Tick4(agent, sender, data);
				break;
			// An index past the last child is treated as a finished sequence.
			default:
				Reset0(agent, sender, data);
				return Behave.Runtime.BehaveResult.Success;
		}
		switch (result)
		{
			case Behave.Runtime.BehaveResult.Success:
			{
				// Example: Tick1 succeeds with idx0 at 0, so idx0 becomes 1, the limit of 2 is not
				// reached and the node returns Running; Tick4 starts on the next call. When Tick4
				// succeeds, idx0 reaches 2 and the sequence resets and succeeds.
				idx0++;
				if (idx0 >= 2)
				{
					Reset0(agent, sender, data);
					return Behave.Runtime.BehaveResult.Success;
				}
				if (idx0 - 1 == 1)
				{
					return Tick0(agent, sender, data);
				}
				// Returning Running here delays the next child until the following Tick call
				// instead of starting it in the same call.
				return Behave.Runtime.BehaveResult.Running;
			}
			// A failing child ends the sequence right away, and Reset0 also resets any children
			// that already ran.
			case Behave.Runtime.BehaveResult.Failure:
			{
				Reset0(agent, sender, data);
				return Behave.Runtime.BehaveResult.Failure;
			}
			default:
				return Behave.Runtime.BehaveResult.Running;
		}
	}

	/// <summary>
	/// Puts the root back to its first child and resets both branches, each of which returns early
	/// if it never ran.
	/// </summary>
	private void Reset0(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		// Makes repeated resets cheap and avoids duplicate ResetAgent calls down the chain.
		if (!rst0) { return; }
		idx0 = 0;
		Reset1(agent, sender, data);
		Reset4(agent, sender, data);
		rst0 = false;
	}

	/// <summary>
	/// Sequence of Tick2 then Tick3. After Tick2 succeeds it returns Running, so Tick3 first runs
	/// on the next call.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick1(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		rst1 = true;
		Behave.Runtime.BehaveResult result;
		switch (idx1)
		{
			case 0:
				result = Tick2(agent, sender, data);
				break;
			case 1:
				result = Tick3(agent, sender, data);
				break;
			default:
				Reset1(agent, sender, data);
				return Behave.Runtime.BehaveResult.Success;
		}
		switch (result)
		{
			case Behave.Runtime.BehaveResult.Success:
			{
				idx1++;
				if (idx1 >= 2)
				{
					Reset1(agent, sender, data);
					return Behave.Runtime.BehaveResult.Success;
				}
				// Example: Tick2 succeeds with idx1 at 0, so idx1 becomes 1 and Running is
				// returned; a later Tick3 success makes idx1 2, which resets and succeeds.
				return Behave.Runtime.BehaveResult.Running;
			}
			case Behave.Runtime.BehaveResult.Failure:
			{
				Reset1(agent, sender, data);
				return Behave.Runtime.BehaveResult.Failure;
			}
			default:
				return Behave.Runtime.BehaveResult.Running;
		}
	}

	/// <summary>
	/// Resets both leaves in child order; each leaf forwards its reset only if it was ticked.
	/// </summary>
	private void Reset1(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		if (!rst1) { return; }
		idx1 = 0;
		Reset2(agent, sender, data);
		Reset3(agent, sender, data);
		rst1 = false;
	}

	/// <summary>
	/// Leaf that forwards action ID 1 with "Slow_Walk" as the string parameter and 0 as the float
	/// parameter.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick2(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		rst2 = true;
		// Ticks through the sender so that a parent tree's forwards and agent are used, then
		// records the action as last ticked on the sender. init2 stays false only while the action
		// returns Running, so its next call skips the init step.
		Behave.Runtime.BehaveResult result = sender.TickAgent(agent, 1, init2, sender, "Slow_Walk", 0f, data); sender.LastTickedAction = 1; init2 = result != Behave.Runtime.BehaveResult.Running;
		if (result == Behave.Runtime.BehaveResult.Success)
		{
			Reset2(agent, sender, data);
			return Behave.Runtime.BehaveResult.Success;
		}
		if (result == Behave.Runtime.BehaveResult.Failure)
		{
			Reset2(agent, sender, data);
			return Behave.Runtime.BehaveResult.Failure;
		}
		return Behave.Runtime.BehaveResult.Running;
	}

	/// <summary>
	/// Restores the init flag and forwards the reset with the same parameters that the tick used.
	/// </summary>
	private void Reset2(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		if (!rst2) { return; }
		init2 = true;
		sender.ResetAgent(agent, 1, sender, "Slow_Walk", 0f, data);
		rst2 = false;
	}

	/// <summary>
	/// Leaf that forwards action ID 6 with an empty string and 3 as the float parameter.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick3(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		rst3 = true;
		// Same tick pattern as Tick2, tracking init3.
		Behave.Runtime.BehaveResult result = sender.TickAgent(agent, 6, init3, sender, string.Empty, 3f, data); sender.LastTickedAction = 6; init3 = result != Behave.Runtime.BehaveResult.Running;
		if (result == Behave.Runtime.BehaveResult.Success)
		{
			Reset3(agent, sender, data);
			return Behave.Runtime.BehaveResult.Success;
		}
		if (result == Behave.Runtime.BehaveResult.Failure)
		{
			Reset3(agent, sender, data);
			return Behave.Runtime.BehaveResult.Failure;
		}
		return Behave.Runtime.BehaveResult.Running;
	}

	/// <summary>
	/// Forwards the ID 6 reset with the same empty string and 3.
	/// </summary>
	private void Reset3(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		if (!rst3) { return; }
		init3 = true;
		sender.ResetAgent(agent, 6, sender, string.Empty, 3f, data);
		rst3 = false;
	}

	/// <summary>
	/// Sequence Tick5, Tick10, Tick6, Tick7. Some successes start the next child in the same call,
	/// while others wait for the next Tick.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick4(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		rst4 = true;
		Behave.Runtime.BehaveResult result;
		switch (idx4)
		{
			case 0:
				result = Tick5(agent, sender, data);
				break;
			case 1:
				result = Tick10(agent, sender, data);
				break;
			case 2:
				result = Tick6(agent, sender, data);
				break;
			case 3:
				result = Tick7(agent, sender, data);
				break;
			default:
				Reset4(agent, sender, data);
				return Behave.Runtime.BehaveResult.Success;
		}
		switch (result)
		{
			case Behave.Runtime.BehaveResult.Success:
			{
				// Example run: Tick5 succeeds with idx4 at 0, so idx4 becomes 1 and Tick10 runs
				// right away. A Tick10 success makes idx4 2 and returns Running, so Tick6 starts
				// on the next call. A Tick6 success makes idx4 3 and runs Tick7 right away, and a
				// Tick7 success makes idx4 4, which resets and succeeds.
				idx4++;
				if (idx4 >= 4)
				{
					Reset4(agent, sender, data);
					return Behave.Runtime.BehaveResult.Success;
				}
				// Each check compares the index of the child that just succeeded; recursing lets
				// the next child start in the same call.
				if (idx4 - 1 == 0)
				{
					return Tick4(agent, sender, data);
				}
				if (idx4 - 1 == 2)
				{
					return Tick4(agent, sender, data);
				}
				if (idx4 - 1 == 3)
				{
					return Tick4(agent, sender, data);
				}
				// Reached after the second child (Tick10) succeeds, which pauses the sequence
				// until the next Tick.
				return Behave.Runtime.BehaveResult.Running;
			}
			// Any child's Failure resets this branch and is passed up to the root, which then
			// resets as well.
			case Behave.Runtime.BehaveResult.Failure:
			{
				Reset4(agent, sender, data);
				return Behave.Runtime.BehaveResult.Failure;
			}
			default:
				return Behave.Runtime.BehaveResult.Running;
		}
	}

	/// <summary>
	/// Resets the children in sequence order; the rst flags make the calls for children that never
	/// ran do nothing.
	/// </summary>
	private void Reset4(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		if (!rst4) { return; }
		idx4 = 0;
		Reset5(agent, sender, data);
		Reset10(agent, sender, data);
		Reset6(agent, sender, data);
		Reset7(agent, sender, data);
		rst4 = false;
	}

	/// <summary>
	/// Leaf that forwards action ID 4 with an empty string and 0.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick5(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		rst5 = true;
		Behave.Runtime.BehaveResult result = sender.TickAgent(agent, 4, init5, sender, string.Empty, 0f, data); sender.LastTickedAction = 4; init5 = result != Behave.Runtime.BehaveResult.Running;
		if (result == Behave.Runtime.BehaveResult.Success)
		{
			Reset5(agent, sender, data);
			return Behave.Runtime.BehaveResult.Success;
		}
		if (result == Behave.Runtime.BehaveResult.Failure)
		{
			Reset5(agent, sender, data);
			return Behave.Runtime.BehaveResult.Failure;
		}
		return Behave.Runtime.BehaveResult.Running;
	}

	/// <summary>
	/// Forwards the ID 4 reset with the same parameters.
	/// </summary>
	private void Reset5(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		if (!rst5) { return; }
		init5 = true;
		sender.ResetAgent(agent, 4, sender, string.Empty, 0f, data);
		rst5 = false;
	}

	/// <summary>
	/// Leaf that forwards action ID 7 with an empty string and 0.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick6(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		rst6 = true;
		Behave.Runtime.BehaveResult result = sender.TickAgent(agent, 7, init6, sender, string.Empty, 0f, data); sender.LastTickedAction = 7; init6 = result != Behave.Runtime.BehaveResult.Running;
		if (result == Behave.Runtime.BehaveResult.Success)
		{
			Reset6(agent, sender, data);
			return Behave.Runtime.BehaveResult.Success;
		}
		if (result == Behave.Runtime.BehaveResult.Failure)
		{
			Reset6(agent, sender, data);
			return Behave.Runtime.BehaveResult.Failure;
		}
		return Behave.Runtime.BehaveResult.Running;
	}

	/// <summary>
	/// Forwards the ID 7 reset with the same parameters.
	/// </summary>
	private void Reset6(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		if (!rst6) { return; }
		init6 = true;
		sender.ResetAgent(agent, 7, sender, string.Empty, 0f, data);
		rst6 = false;
	}

	/// <summary>
	/// Leaf that forwards action ID 3 with an empty string and 0.1 as the float parameter.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick7(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		rst7 = true;
		Behave.Runtime.BehaveResult result = sender.TickAgent(agent, 3, init7, sender, string.Empty, 0.1f, data); sender.LastTickedAction = 3; init7 = result != Behave.Runtime.BehaveResult.Running;
		if (result == Behave.Runtime.BehaveResult.Success)
		{
			Reset7(agent, sender, data);
			return Behave.Runtime.BehaveResult.Success;
		}
		if (result == Behave.Runtime.BehaveResult.Failure)
		{
			Reset7(agent, sender, data);
			return Behave.Runtime.BehaveResult.Failure;
		}
		return Behave.Runtime.BehaveResult.Running;
	}

	/// <summary>
	/// Forwards the ID 3 reset with the same 0.1.
	/// </summary>
	private void Reset7(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		if (!rst7) { return; }
		init7 = true;
		sender.ResetAgent(agent, 3, sender, string.Empty, 0.1f, data);
		rst7 = false;
	}

	/// <summary>
	/// Leaf under the priority node Tick10, forwarding action ID 1 with "Sting"; it is called only
	/// when Tick10 selected index 8.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick8(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		rst8 = true;
		Behave.Runtime.BehaveResult result = sender.TickAgent(agent, 1, init8, sender, "Sting", 0f, data); sender.LastTickedAction = 1; init8 = result != Behave.Runtime.BehaveResult.Running;
		if (result == Behave.Runtime.BehaveResult.Success)
		{
			Reset8(agent, sender, data);
			return Behave.Runtime.BehaveResult.Success;
		}
		if (result == Behave.Runtime.BehaveResult.Failure)
		{
			Reset8(agent, sender, data);
			return Behave.Runtime.BehaveResult.Failure;
		}
		return Behave.Runtime.BehaveResult.Running;
	}

	/// <summary>
	/// Forwards the ID 1 reset with "Sting", using the same string as the tick.
	/// </summary>
	private void Reset8(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		if (!rst8) { return; }
		init8 = true;
		sender.ResetAgent(agent, 1, sender, "Sting", 0f, data);
		rst8 = false;
	}

	/// <summary>
	/// Leaf under Tick10, forwarding action ID 1 with "Pounce"; it is called only when Tick10
	/// selected index 9.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick9(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		rst9 = true;
		Behave.Runtime.BehaveResult result = sender.TickAgent(agent, 1, init9, sender, "Pounce", 0f, data); sender.LastTickedAction = 1; init9 = result != Behave.Runtime.BehaveResult.Running;
		if (result == Behave.Runtime.BehaveResult.Success)
		{
			Reset9(agent, sender, data);
			return Behave.Runtime.BehaveResult.Success;
		}
		if (result == Behave.Runtime.BehaveResult.Failure)
		{
			Reset9(agent, sender, data);
			return Behave.Runtime.BehaveResult.Failure;
		}
		return Behave.Runtime.BehaveResult.Running;
	}

	/// <summary>
	/// Forwards the ID 1 reset with "Pounce".
	/// </summary>
	private void Reset9(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		if (!rst9) { return; }
		init9 = true;
		sender.ResetAgent(agent, 1, sender, "Pounce", 0f, data);
		rst9 = false;
	}

	/// <summary>
	/// Priority node: it asks the agent to pick one of two outputs, ticks only the chosen child,
	/// and keeps that choice while the child runs.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick10(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		rst10 = true;
		// The choice is made only on entry; while the child is Running, init10 is false, so later
		// calls keep ticking the same child without asking the agent again.
		if (init10)
		{
			// The agent receives the sender and the two integers shown; its answer is cast to the
			// priority enum. PriorityOutput1 selects Tick8 and PriorityOutput2 selects Tick9.
			switch ((BLBehaviourLibrary.PriorityType) agent.SelectTopPriority(sender, new int[] {0, 3}))
			{
				case BLBehaviourLibrary.PriorityType.PriorityOutput1:
					idx10 = 8;
					break;
				case BLBehaviourLibrary.PriorityType.PriorityOutput2:
					idx10 = 9;
					break;
				// Unknown and any other output fail at once; no child is ticked and idx10 keeps
				// its previous value.
				case BLBehaviourLibrary.PriorityType.Unknown:
					return Behave.Runtime.BehaveResult.Failure;
				default:
					return Behave.Runtime.BehaveResult.Failure;
			}
		}
		// Starts as Failure, so an idx10 other than 8 or 9 gives a Failure.
		Behave.Runtime.BehaveResult result = Behave.Runtime.BehaveResult.Failure;
		switch (idx10)
		{
			case 8:
				result = Tick8(agent, sender, data);
				break;
			case 9:
				result = Tick9(agent, sender, data);
				break;
		}
		switch (result)
		{
			case Behave.Runtime.BehaveResult.Success:
			{
				Reset10(agent, sender, data);
				return Behave.Runtime.BehaveResult.Success;
			}
			case Behave.Runtime.BehaveResult.Failure:
			{
				Reset10(agent, sender, data);
				return Behave.Runtime.BehaveResult.Failure;
			}
			// Only a Running child keeps the selection; Success and Failure reset idx10 and
			// init10, so the next entry picks again.
			case Behave.Runtime.BehaveResult.Running:
			{
				init10 = false;
				return Behave.Runtime.BehaveResult.Running;
			}
		}
		// Reached only if the child result is none of the three values handled above.
		return Behave.Runtime.BehaveResult.Failure;
	}

	/// <summary>
	/// Clears the selection so the next tick asks for a priority again, then resets whichever of
	/// the two children ran.
	/// </summary>
	private void Reset10(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		if (!rst10) { return; }
		init10 = true;
		idx10 = 0;
		Reset8(agent, sender, data);
		Reset9(agent, sender, data);
		rst10 = false;
	}
}
