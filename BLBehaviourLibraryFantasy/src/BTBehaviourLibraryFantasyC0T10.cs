/*
 * Picks one of seven animation actions by asking the agent for its top priority, then keeps
 * running that action until it stops returning Running. Tick enters the root Tick0, which drives
 * the selector Tick2; Tick2 dispatches to one leaf (Tick1 or Tick3 to Tick8), and each leaf calls
 * the sender's TickAgent with action ID 1 and its own animation name. The rstN flags record which
 * nodes were ticked since their last reset, so the ResetN chain only undoes work that started, and
 * the initN flags tell the action whether a leaf is starting fresh. Forwards bound by
 * ReflectForwards or the SetXForward methods let a target object handle action 1 instead of the
 * agent's own Tick and Reset.
 */
using Behave.Runtime;
public class BTBehaviourLibraryFantasyC0T10 : Tree
{
	/// <summary>
	/// Puts every tracking field in its idle state, initializes the runtime, then calls the base
	/// Init with the agent. Core.Init runs before Init, and both run before reflection. When
	/// reflectAgent is true, methods or a property found on the agent object are bound as forwards
	/// for action 1.
	/// </summary>
	internal BTBehaviourLibraryFantasyC0T10(IAgent agent, bool reflectAgent)
	{
		activeComponent = -1;
		activeID = -1;
		activeContext = BLBehaviourLibraryFantasy.ContextType.Unknown;
		lastTickedAction = BLBehaviourLibraryFantasy.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibraryFantasy.DecoratorType.Unknown;
		init1 = true;
		init2 = true;
		init3 = true;
		init4 = true;
		init5 = true;
		init6 = true;
		init7 = true;
		init8 = true;


		Behave.Runtime.Core.Init();
		Init(agent);
		if(reflectAgent) ReflectForwards(agent);
	}
	/// <summary>
	/// Convenience overload that always reflects forwards from the agent.
	/// </summary>
	internal BTBehaviourLibraryFantasyC0T10(IAgent agent)
	:this(agent, true)
	{
	}
	private int activeComponent = -1;
	private int activeID = -1;
	private BLBehaviourLibraryFantasy.ContextType activeContext = BLBehaviourLibraryFantasy.ContextType.Unknown;
	private BLBehaviourLibraryFantasy.ActionType lastTickedAction = BLBehaviourLibraryFantasy.ActionType.Unknown;
	private BLBehaviourLibraryFantasy.DecoratorType lastTickedDecorator = BLBehaviourLibraryFantasy.DecoratorType.Unknown;

	private bool init1 = true;
	private bool init2 = true;
	private bool init3 = true;
	private bool init4 = true;
	private bool init5 = true;
	private bool init6 = true;
	private bool init7 = true;
	private bool init8 = true;

	/// <summary>
	/// Only initializes the runtime: no agent is passed to Init and no forwards are bound.
	/// </summary>
	internal BTBehaviourLibraryFantasyC0T10()
	{
		Behave.Runtime.Core.Init();
	}
	/// <summary>
	/// Context copied from the sender on the most recent Tick; it returns to Unknown after Reset.
	/// </summary>
	public override int ActiveContext { get { return (int) activeContext; }}
	public override float Frequency { get { return 0.0f; } }
	/// <summary>
	/// Write-only: stores the value as an action type and mirrors it into lastTicked, which the
	/// decorator setter also writes, so lastTicked holds whichever was set last.
	/// </summary>
	public override int LastTickedAction
	{
		set
		{
			lastTickedAction = (BLBehaviourLibraryFantasy.ActionType) value;
			lastTicked = (int) lastTickedAction;
		}
	}
	public override int LastTickedDecorator
	{
		set
		{
			lastTickedDecorator = (BLBehaviourLibraryFantasy.DecoratorType) value;
			lastTicked = (int) lastTickedDecorator;
		}
	}
	public override string Name { get { return "FANTASY.GoblinHit"; } }
	public override string ToString()
	{ 
		return Name;
	}
	/// <summary>
	/// Stamped from Resources.Time at the start of each Tick.
	/// </summary>
	private float lastTickTime;
	/// <summary>
	/// Reports the init flag passed to the most recent TickAgent call.
	/// </summary>
	public override bool TickInit { get { return m_Init; } }
	public override object AssetData { get { return null; } }
	private int lastTicked;
	/// <summary>
	/// The context must be copied before Tick0 so ActiveContext is current while the leaves run.
	/// Reset only happens when this tree ticks itself; when another tree is the sender, that outer
	/// tree owns the reset. Example: sender == this and the leaf returns Success, so Tick0 has
	/// already reset the nodes and rst0 is 0; Reset then clears the enums and Reset0 returns at
	/// once.
	/// </summary>
	public override BehaveResult Tick(IAgent agent, Tree sender, object data)
	{
		activeContext = (BLBehaviourLibraryFantasy.ContextType) sender.ActiveContext;
		lastTickTime = Resources.Time;
		BehaveResult result = Tick0(agent, sender, data);
		if(result != BehaveResult.Running && sender == this) Reset(agent, sender, data);
		return result;
	}
	/// <summary>
	/// Clears the tracking enums, then unwinds the node chain; Reset0 does nothing if the root was
	/// not ticked since its last reset.
	/// </summary>
	public override void Reset(IAgent agent, Tree sender, object data)
	{
		lastTickedAction = BLBehaviourLibraryFantasy.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibraryFantasy.DecoratorType.Unknown;
		activeContext = BLBehaviourLibraryFantasy.ContextType.Unknown;

		Reset0(agent, sender, data);
	}
	
	bool m_Init;
	
	/// <summary>
	/// For action ID 1 on an init tick, the full-signature init forward is tried before the short
	/// one; a Failure from it ends the call with Failure before any tick forward runs, while
	/// Success or Running falls through. The first non-null tick forward, in the order full, short,
	/// property, gives the result. Any other ID, or ID 1 with no tick forward, falls through to
	/// agent.Tick with the same init flag. activeID holds id only during the call and is set back
	/// to -1 on every return path.
	/// </summary>
	public override BehaveResult TickAgent(IAgent agent, int id, bool init, Tree sender, string stringParameter, float floatParameter, object data)
	{
		activeID = id;
		m_Init = init;
		switch(id)
		{
		case 1:
			if(init)
			{
				if(AIFStartAnimation != null)
				{
					if(AIFStartAnimation.Invoke(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure)
					{
						activeID = -1;
						return BehaveResult.Failure;
					}
				}
				else if(AIFSStartAnimation != null)
				{
					if(AIFSStartAnimation.Invoke(sender) == BehaveResult.Failure)
					{
						activeID = -1;
						return BehaveResult.Failure;
					}
				}
			}
			if(ATFStartAnimation != null)
			{
				BehaveResult r = ATFStartAnimation.Invoke(sender, stringParameter, floatParameter, agent, data);
				activeID = -1;
				return r;
			}
			if(ATFSStartAnimation != null)
			{
				BehaveResult r = ATFSStartAnimation.Invoke(sender);
				activeID = -1;
				return r;
			}
			if(ATFPStartAnimation != null)
			{
				BehaveResult r = ATFPStartAnimation.Invoke();
				activeID = -1;
				return r;
			}
			break;
		}
		{
			BehaveResult r = agent.Tick(sender, init);
			activeID = -1;
			return r;
		}
	}
	/// <summary>
	/// Mirrors TickAgent for resets: for ID 1 the first non-null reset forward, in the order full,
	/// short, property, runs. Otherwise agent.Reset(sender) runs. activeID is -1 again on every
	/// exit.
	/// </summary>
	public override void ResetAgent(IAgent agent, int id, Tree sender, string stringParameter, float floatParameter, object data)
	{
		activeID = id;
		switch(id)
		{
		case 1:
			if(ARFStartAnimation != null)
			{
				ARFStartAnimation.Invoke(sender, stringParameter, floatParameter, agent, data);
				activeID = -1;
				return;
			}
			else if(ARFSStartAnimation != null)
			{
				ARFSStartAnimation.Invoke(sender);
				activeID = -1;
				return;
			}
			else if(ARFPStartAnimation != null)
			{
				// The property form is a setter, so it receives BehaveResult.Success as the value
				// written.
				ARFPStartAnimation.Invoke(BehaveResult.Success);
				activeID = -1;
				return;
			}
			break;
		}
		agent.Reset(sender);
		activeID = -1;
	}
	#region forwards
	/// <summary>
	/// For each of init, tick and reset, the setters keep at most one non-null variant, because
	/// storing a non-null delegate clears the others. Storing null clears only that variant, so a
	/// different variant that was already set stays active.
	/// </summary>
	private TickForward AIFStartAnimation = null;
	private TickForwardShort AIFSStartAnimation = null;
	private TickForward ATFStartAnimation = null;
	private TickForwardShort ATFSStartAnimation = null;
	private TickForwardProperty ATFPStartAnimation = null;
	private ResetForward ARFStartAnimation = null;
	private ResetForwardShort ARFSStartAnimation = null;
	private ResetForwardProperty ARFPStartAnimation = null;

	/// <summary>
	/// Only ID 1 is accepted; any other ID is logged with its IsAction and IsDecorator results and
	/// nothing is stored.
	/// </summary>
	public override void SetInitForward(int id, TickForward init)
	{
		switch(id)
		{
		case 1:
			AIFStartAnimation = init;
			// Assigning null leaves AIFSStartAnimation as it was.
			if(init != null)
			{
				AIFSStartAnimation = null;
			}
			break;
		default:
			Resources.LogError("Unable to register init forward for ID " + id + " - " + "IsAction: " + BLBehaviourLibraryFantasy.IsAction(id) + ", " + "IsDecorator: " + BLBehaviourLibraryFantasy.IsDecorator(id) + ".");
			break;
		}
	}
	/// <summary>
	/// Same pattern as the init setter; a non-null full tick forward displaces both the short and
	/// the property forms.
	/// </summary>
	public override void SetTickForward(int id, TickForward tick)
	{
		switch(id)
		{
		case 1:
			ATFStartAnimation = tick;
			if(tick != null)
			{
				ATFSStartAnimation = null;
				ATFPStartAnimation = null;
			}
			break;
		default:
			Resources.LogError("Unable to register tick forward for ID " + id + " - " + "IsAction: " + BLBehaviourLibraryFantasy.IsAction(id) + ", " + "IsDecorator: " + BLBehaviourLibraryFantasy.IsDecorator(id) + ".");
			break;
		}
	}
	public override void SetResetForward(int id, ResetForward reset)
	{
		switch(id)
		{
		case 1:
			ARFStartAnimation = reset;
			if(reset != null)
			{
				ARFSStartAnimation = null;
				ARFPStartAnimation = null;
			}
			break;
		default:
			Resources.LogError("Unable to register reset forward for ID " + id + " - " + "IsAction: " + BLBehaviourLibraryFantasy.IsAction(id) + ", " + "IsDecorator: " + BLBehaviourLibraryFantasy.IsDecorator(id) + ".");
			break;
		}
	}
	public override void SetInitForward(int id, TickForwardShort init)
	{
		switch(id)
		{
		case 1:
			AIFSStartAnimation = init;
			if(init != null)
			{
				AIFStartAnimation = null;
			}
			break;
		default:
			Resources.LogError("Unable to register init forward for ID " + id + " - " + "IsAction: " + BLBehaviourLibraryFantasy.IsAction(id) + ", " + "IsDecorator: " + BLBehaviourLibraryFantasy.IsDecorator(id) + ".");
			break;
		}
	}
	/// <summary>
	/// Each of the TickForwardShort, ResetForwardShort, TickForwardProperty and
	/// ResetForwardProperty overloads below follows the same rule: a non-null value clears the
	/// other variants for the same slot.
	/// </summary>
	public override void SetTickForward(int id, TickForwardShort tick)
	{
		switch(id)
		{
		case 1:
			ATFSStartAnimation = tick;
			if(tick != null)
			{
				ATFStartAnimation = null;
				ATFPStartAnimation = null;
			}
			break;
		default:
			Resources.LogError("Unable to register tick forward for ID " + id + " - " + "IsAction: " + BLBehaviourLibraryFantasy.IsAction(id) + ", " + "IsDecorator: " + BLBehaviourLibraryFantasy.IsDecorator(id) + ".");
			break;
		}
	}
	public override void SetResetForward(int id, ResetForwardShort reset)
	{
		switch(id)
		{
		case 1:
			ARFSStartAnimation = reset;
			if(reset != null)
			{
				ARFStartAnimation = null;
				ARFPStartAnimation = null;
			}
			break;
		default:
			Resources.LogError("Unable to register reset forward for ID " + id + " - " + "IsAction: " + BLBehaviourLibraryFantasy.IsAction(id) + ", " + "IsDecorator: " + BLBehaviourLibraryFantasy.IsDecorator(id) + ".");
			break;
		}
	}
	public override void SetTickForward(int id, TickForwardProperty tick)
	{
		switch(id)
		{
		case 1:
			ATFPStartAnimation = tick;
			if(tick != null)
			{
				ATFStartAnimation = null;
				ATFSStartAnimation = null;
			}
			break;
		default:
			Resources.LogError("Unable to register tick forward for ID " + id + " - " + "IsAction: " + BLBehaviourLibraryFantasy.IsAction(id) + ", " + "IsDecorator: " + BLBehaviourLibraryFantasy.IsDecorator(id) + ".");
			break;
		}
	}
	public override void SetResetForward(int id, ResetForwardProperty reset)
	{
		switch(id)
		{
		case 1:
			ARFPStartAnimation = reset;
			if(reset != null)
			{
				ARFStartAnimation = null;
				ARFSStartAnimation = null;
			}
			break;
		default:
			Resources.LogError("Unable to register reset forward for ID " + id + " - " + "IsAction: " + BLBehaviourLibraryFantasy.IsAction(id) + ", " + "IsDecorator: " + BLBehaviourLibraryFantasy.IsDecorator(id) + ".");
			break;
		}
	}
	/// <summary>
	/// For each of init, tick and reset, looks for a public instance method on the target's type,
	/// first with the full (Tree, string, float, IAgent, object) parameters, then with just (Tree).
	/// A StartAnimationAction property of type BehaveResult then fills the tick slot with its
	/// getter and the reset slot with its setter, where no method was found. Example: a target with
	/// only a public BehaveResult TickStartAnimationAction(Tree) sets paramUpdateMethodV2, so a
	/// TickForwardShort is registered; the init and reset slots are left as they were.
	/// </summary>
	public override void ReflectForwards(object target)
	{
		if(target == null) return;
		System.Type type = target.GetType();
		System.Reflection.MethodInfo tickUpdateMethod, tickUpdateMethodV2, tickUpdateMethodV3;
		System.Reflection.PropertyInfo tickUpdatePropertyV4;
		bool paramUpdateMethod = false;
		bool paramUpdateMethodV2 = false;
		bool paramResetMethod = false;
		bool propUpdateMethodV4 = false;
		bool propResetMethodV4 = false;
		tickUpdateMethod = type.GetMethod("InitStartAnimationAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance, null, new System.Type[]{typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object)}, null);
		// GetMethod matches on parameter types only, so the return type is checked here; a method
		// with the right name but another return type is ignored.
		if(tickUpdateMethod == null || tickUpdateMethod.ReturnType != typeof(BehaveResult)) tickUpdateMethod = null;
		tickUpdateMethodV2 = type.GetMethod("TickStartAnimationAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance, null, new System.Type[]{typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object)}, null);
		if(tickUpdateMethodV2 == null || tickUpdateMethodV2.ReturnType != typeof(BehaveResult)) tickUpdateMethodV2 = null;
		tickUpdateMethodV3 = type.GetMethod("ResetStartAnimationAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance, null, new System.Type[]{typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object)}, null);
		if(tickUpdateMethodV3 == null || tickUpdateMethodV3.ReturnType != typeof(void)) tickUpdateMethodV3 = null;
		// The (Tree) form is only searched when no full-signature method matched, so the full form
		// wins when both exist.
		if(tickUpdateMethod == null)
		{
			tickUpdateMethod = type.GetMethod("InitStartAnimationAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance, null, new System.Type[]{typeof(Tree)}, null);
			if(tickUpdateMethod == null || tickUpdateMethod.ReturnType != typeof(BehaveResult)) tickUpdateMethod = null;
			paramUpdateMethod = tickUpdateMethod != null;
		}
		if(tickUpdateMethodV2 == null)
		{
			tickUpdateMethodV2 = type.GetMethod("TickStartAnimationAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance, null, new System.Type[]{typeof(Tree)}, null);
			if(tickUpdateMethodV2 == null || tickUpdateMethodV2.ReturnType != typeof(BehaveResult)) tickUpdateMethodV2 = null;
			paramUpdateMethodV2 = tickUpdateMethodV2 != null;
		}
		if(tickUpdateMethodV3 == null)
		{
			tickUpdateMethodV3 = type.GetMethod("ResetStartAnimationAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance, null, new System.Type[]{typeof(Tree)}, null);
			if(tickUpdateMethodV3 == null || tickUpdateMethodV3.ReturnType != typeof(void)) tickUpdateMethodV3 = null;
			paramResetMethod = tickUpdateMethodV3 != null;
		}
		// Matches only a public instance property whose type is BehaveResult and that takes no
		// index parameters.
		tickUpdatePropertyV4 = type.GetProperty("StartAnimationAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance, null, typeof(BehaveResult), new System.Type[0], null);
		if(tickUpdatePropertyV4 != null)
		{
			if(tickUpdateMethodV2 == null)
			{
				// GetGetMethod returns null when the property has no public getter;
				// tickUpdateMethodV2 then stays null and no tick forward is bound.
				tickUpdateMethodV2 = tickUpdatePropertyV4.GetGetMethod();
				propUpdateMethodV4 = true;
			}
			if(tickUpdateMethodV3 == null)
			{
				// GetSetMethod likewise returns null for a property without a public setter, and
				// no reset forward is bound then.
				tickUpdateMethodV3 = tickUpdatePropertyV4.GetSetMethod();
				propResetMethodV4 = true;
			}
		}
		// The delegate type follows the flags set during lookup, so it matches the signature that
		// was found.
		if(tickUpdateMethod != null)
		{
			if(paramUpdateMethod)
			{
				SetInitForward(1, (TickForwardShort)System.Delegate.CreateDelegate(typeof(TickForwardShort), target, tickUpdateMethod));
			}
			else
			{
				SetInitForward(1, (TickForward)System.Delegate.CreateDelegate(typeof(TickForward), target, tickUpdateMethod));
			}
		}
		if(tickUpdateMethodV2 != null)
		{
			if(propUpdateMethodV4)
			{
				SetTickForward(1, (TickForwardProperty)System.Delegate.CreateDelegate(typeof(TickForwardProperty), target, tickUpdateMethodV2));
			}
			else if(paramUpdateMethodV2)
			{
				SetTickForward(1, (TickForwardShort)System.Delegate.CreateDelegate(typeof(TickForwardShort), target, tickUpdateMethodV2));
			}
			else
			{
				SetTickForward(1, (TickForward)System.Delegate.CreateDelegate(typeof(TickForward), target, tickUpdateMethodV2));
			}
		}
		if(tickUpdateMethodV3 != null)
		{
			if(propResetMethodV4)
			{
				SetResetForward(1, (ResetForwardProperty)System.Delegate.CreateDelegate(typeof(ResetForwardProperty), target, tickUpdateMethodV3));
            }
			else if(paramResetMethod)
			{
				SetResetForward(1, (ResetForwardShort)System.Delegate.CreateDelegate(typeof(ResetForwardShort), target, tickUpdateMethodV3));
			}

			else
			{
				SetResetForward(1, (ResetForward)System.Delegate.CreateDelegate(typeof(ResetForward), target, tickUpdateMethodV3));
			}
		}
	}
	#endregion
	#region ticks
	/// <summary>
	/// An rstN of 1 means node N was ticked since its last reset. idx2 holds the leaf chosen by the
	/// selector: 1 or 3 to 8, with 0 meaning none chosen.
	/// </summary>
	private ushort rst0 = 0;
	private ushort rst1 = 0;
	private ushort idx2 = 0;
	private ushort rst2 = 0;
	private ushort rst3 = 0;
	private ushort rst4 = 0;
	private ushort rst5 = 0;
	private ushort rst6 = 0;
	private ushort rst7 = 0;
	private ushort rst8 = 0;

	/// <summary>
	/// Root node: passes Tick2's result on. On Success or Failure it resets the whole subtree so
	/// the next Tick starts with a new selection; Running keeps the state.
	/// </summary>
	private BehaveResult Tick0(IAgent agent, Tree sender, object data)
	{
		rst0 = 1;
		switch(Tick2(agent, sender, data))
		{
        case BehaveResult.Success:
			Reset0(agent, sender, data);
			return BehaveResult.Success;
        case BehaveResult.Failure:
			Reset0(agent, sender, data);
			return BehaveResult.Failure;
		default:
			return BehaveResult.Running;
		}
	}

	/// <summary>
	/// The rst0 guard keeps a reset of an idle tree from calling ResetAgent on any leaf.
	/// </summary>
	private void Reset0(IAgent agent, Tree sender, object data)
	{
		if(rst0 == 0) return;
		Reset2(agent, sender, data);
		rst0 = 0;
	}

	/// <summary>
	/// Leaf for the s1 priority. It ticks through the sender, so when this tree is nested the outer
	/// tree's forwards or agent handle the action. init1 is true on the first tick, false while the
	/// action is Running, and true again once it finishes.
	/// </summary>
	private BehaveResult Tick1(IAgent agent, Tree sender, object data)
	{
		rst1 = 1;
		BehaveResult result = sender.TickAgent(agent, 1, init1, sender, "shield_block", 0.0f, data);
		// Set after TickAgent returns, so during the call LastTickedAction still holds the
		// previous value.
		sender.LastTickedAction = 1;
		init1 = (result != BehaveResult.Running);
		switch(result)
		{
        case BehaveResult.Success:
			Reset1(agent, sender, data);
			return BehaveResult.Success;
        case BehaveResult.Failure:
			Reset1(agent, sender, data);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	/// <summary>
	/// Restores init1 and calls ResetAgent only if this leaf was ticked since its last reset.
	/// </summary>
	private void Reset1(IAgent agent, Tree sender, object data)
	{
		if(rst1 == 0) return;
		init1 = true;
		sender.ResetAgent(agent, 1, sender, "shield_block", 0.0f, data);
		rst1 = 0;
	}

	/// <summary>
	/// Priority selector: a child is chosen only when init2 is set, that is on a fresh start, by
	/// passing priority IDs 12 to 18 to SelectTopPriority. s1 maps to leaf 1 and s2 to s7 map to
	/// leaves 3 to 8; for example, s3 gives idx2 = 4, which runs Tick4 with "dodge_right". While
	/// the child is Running, init2 stays false, so later ticks keep the same child without asking
	/// again.
	/// </summary>
	private BehaveResult Tick2(IAgent agent, Tree sender, object data)
	{
		rst2 = 1;
		if(init2)
		{
			switch((BLBehaviourLibraryFantasy.PriorityType) agent.SelectTopPriority(sender,
				12,
				13,
				14,
				15,
				16,
				17,
				18
			))
			{
			case BLBehaviourLibraryFantasy.PriorityType.s1: idx2 = 1; break;
			case BLBehaviourLibraryFantasy.PriorityType.s2: idx2 = 3; break;
			case BLBehaviourLibraryFantasy.PriorityType.s3: idx2 = 4; break;
			case BLBehaviourLibraryFantasy.PriorityType.s4: idx2 = 5; break;
			case BLBehaviourLibraryFantasy.PriorityType.s5: idx2 = 6; break;
			case BLBehaviourLibraryFantasy.PriorityType.s6: idx2 = 7; break;
			case BLBehaviourLibraryFantasy.PriorityType.s7: idx2 = 8; break;
            // A failed selection returns Failure without resetting here; Tick0 then calls Reset0,
            // which reaches Reset2.
            case BLBehaviourLibraryFantasy.PriorityType.Unknown: return BehaveResult.Failure;
            default: return BehaveResult.Failure;
			}

		}
		BehaveResult result = BehaveResult.Failure;
		// If idx2 holds no listed value, result stays Failure and the selector fails.
		switch(idx2)
		{
		case 1: result = Tick1(agent, sender, data); break;
		case 3: result = Tick3(agent, sender, data); break;
		case 4: result = Tick4(agent, sender, data); break;
		case 5: result = Tick5(agent, sender, data); break;
		case 6: result = Tick6(agent, sender, data); break;
		case 7: result = Tick7(agent, sender, data); break;
		case 8: result = Tick8(agent, sender, data); break;
		}
		switch(result)
		{
        case BehaveResult.Success:
			Reset2(agent, sender, data);
			return BehaveResult.Success;
        case BehaveResult.Failure:
			Reset2(agent, sender, data);
			return BehaveResult.Failure;
		case BehaveResult.Running:
			init2 = false;
			return BehaveResult.Running;
		// Any result other than Success, Failure or Running is reported as Failure without a
		// reset.
		default:
			return BehaveResult.Failure;
		}
	}

	/// <summary>
	/// Resets every child; each child's own rst flag makes sure only the one that actually ran
	/// calls ResetAgent.
	/// </summary>
	private void Reset2(IAgent agent, Tree sender, object data)
	{
		if(rst2 == 0) return;
		init2 = true;
		idx2 = 0;
		Reset1(agent, sender, data);
		Reset3(agent, sender, data);
		Reset4(agent, sender, data);
		Reset5(agent, sender, data);
		Reset6(agent, sender, data);
		Reset7(agent, sender, data);
		Reset8(agent, sender, data);
		rst2 = 0;
	}

	/// <summary>
	/// Leaf for s2, the same pattern as Tick1 but for "dodge_left".
	/// </summary>
	private BehaveResult Tick3(IAgent agent, Tree sender, object data)
	{
		rst3 = 1;
		BehaveResult result = sender.TickAgent(agent, 1, init3, sender, "dodge_left", 0.0f, data);
		sender.LastTickedAction = 1;
		init3 = (result != BehaveResult.Running);
		switch(result)
		{
        case BehaveResult.Success:
			Reset3(agent, sender, data);
			return BehaveResult.Success;
        case BehaveResult.Failure:
			Reset3(agent, sender, data);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	/// <summary>
	/// Undoes Tick3 only if it ran; the string passed must match the one used when ticking.
	/// </summary>
	private void Reset3(IAgent agent, Tree sender, object data)
	{
		if(rst3 == 0) return;
		init3 = true;
		sender.ResetAgent(agent, 1, sender, "dodge_left", 0.0f, data);
		rst3 = 0;
	}

	/// <summary>
	/// Leaf for s3, passing "dodge_right".
	/// </summary>
	private BehaveResult Tick4(IAgent agent, Tree sender, object data)
	{
		rst4 = 1;
		BehaveResult result = sender.TickAgent(agent, 1, init4, sender, "dodge_right", 0.0f, data);
		sender.LastTickedAction = 1;
		init4 = (result != BehaveResult.Running);
		switch(result)
		{
        case BehaveResult.Success:
			Reset4(agent, sender, data);
			return BehaveResult.Success;
        case BehaveResult.Failure:
			Reset4(agent, sender, data);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	/// <summary>
	/// Guarded reset for the "dodge_right" leaf.
	/// </summary>
	private void Reset4(IAgent agent, Tree sender, object data)
	{
		if(rst4 == 0) return;
		init4 = true;
		sender.ResetAgent(agent, 1, sender, "dodge_right", 0.0f, data);
		rst4 = 0;
	}

	/// <summary>
	/// Leaf for s4, passing "hit_front".
	/// </summary>
	private BehaveResult Tick5(IAgent agent, Tree sender, object data)
	{
		rst5 = 1;
		BehaveResult result = sender.TickAgent(agent, 1, init5, sender, "hit_front", 0.0f, data);
		sender.LastTickedAction = 1;
		init5 = (result != BehaveResult.Running);
		switch(result)
		{
        case BehaveResult.Success:
			Reset5(agent, sender, data);
			return BehaveResult.Success;
        case BehaveResult.Failure:
			Reset5(agent, sender, data);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	/// <summary>
	/// Guarded reset for the "hit_front" leaf.
	/// </summary>
	private void Reset5(IAgent agent, Tree sender, object data)
	{
		if(rst5 == 0) return;
		init5 = true;
		sender.ResetAgent(agent, 1, sender, "hit_front", 0.0f, data);
		rst5 = 0;
	}

	/// <summary>
	/// Leaf for s5, passing "parry_down".
	/// </summary>
	private BehaveResult Tick6(IAgent agent, Tree sender, object data)
	{
		rst6 = 1;
		BehaveResult result = sender.TickAgent(agent, 1, init6, sender, "parry_down", 0.0f, data);
		sender.LastTickedAction = 1;
		init6 = (result != BehaveResult.Running);
		switch(result)
		{
        case BehaveResult.Success:
			Reset6(agent, sender, data);
			return BehaveResult.Success;
        case BehaveResult.Failure:
			Reset6(agent, sender, data);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	/// <summary>
	/// Guarded reset for the "parry_down" leaf.
	/// </summary>
	private void Reset6(IAgent agent, Tree sender, object data)
	{
		if(rst6 == 0) return;
		init6 = true;
		sender.ResetAgent(agent, 1, sender, "parry_down", 0.0f, data);
		rst6 = 0;
	}

	/// <summary>
	/// Leaf for s6, passing "parry_left".
	/// </summary>
	private BehaveResult Tick7(IAgent agent, Tree sender, object data)
	{
		rst7 = 1;
		BehaveResult result = sender.TickAgent(agent, 1, init7, sender, "parry_left", 0.0f, data);
		sender.LastTickedAction = 1;
		init7 = (result != BehaveResult.Running);
		switch(result)
		{
        case BehaveResult.Success:
			Reset7(agent, sender, data);
			return BehaveResult.Success;
        case BehaveResult.Failure:
			Reset7(agent, sender, data);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	/// <summary>
	/// Guarded reset for the "parry_left" leaf.
	/// </summary>
	private void Reset7(IAgent agent, Tree sender, object data)
	{
		if(rst7 == 0) return;
		init7 = true;
		sender.ResetAgent(agent, 1, sender, "parry_left", 0.0f, data);
		rst7 = 0;
	}

	/// <summary>
	/// Leaf for s7, passing "parry_right"; like every leaf, it reports action ID 1 to the sender.
	/// </summary>
	private BehaveResult Tick8(IAgent agent, Tree sender, object data)
	{
		rst8 = 1;
		BehaveResult result = sender.TickAgent(agent, 1, init8, sender, "parry_right", 0.0f, data);
		sender.LastTickedAction = 1;
		init8 = (result != BehaveResult.Running);
		switch(result)
		{
        case BehaveResult.Success:
			Reset8(agent, sender, data);
			return BehaveResult.Success;
        case BehaveResult.Failure:
			Reset8(agent, sender, data);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	/// <summary>
	/// Guarded reset for the "parry_right" leaf; it runs last in Reset2's order.
	/// </summary>
	private void Reset8(IAgent agent, Tree sender, object data)
	{
		if(rst8 == 0) return;
		init8 = true;
		sender.ResetAgent(agent, 1, sender, "parry_right", 0.0f, data);
		rst8 = 0;
	}

	#endregion
}
