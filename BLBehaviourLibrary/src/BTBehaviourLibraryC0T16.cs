/*
 * Runs a two-branch behaviour tree: a priority selector asks the agent for its top priority, then
 * runs the StartAnimation action with either "Recieve_Damage_Left" or "Recieve_Damage_Right".
 * Control flows Tick → Tick0 (root) → Tick3 (selector) → Tick1 or Tick2, and each leaf calls back
 * through sender.TickAgent with action id 1. TickAgent dispatches to a registered forward
 * delegate, to a BABehaviourLibrary_BehaviourImpl agent, or to agent.Tick. The rstN flags mark
 * nodes touched since their last reset, so each ResetN only cleans up nodes that ran, while initN
 * flags mark first ticks.
 */
using System;
using System.Linq;
using Behave.Runtime;

public class BTBehaviourLibraryC0T16 : Tree
{
	#region Fields
	private float lastTickTime;
	/// <summary>
	/// Holds the id from whichever of the LastTickedAction and LastTickedDecorator setters ran most
	/// recently, so an action id and a decorator id overwrite each other here.
	/// </summary>
	private int lastTicked;
	/// <summary>
	/// Copy of the init flag from the most recent TickAgent call, exposed through TickInit.
	/// </summary>
	private bool m_Init;
	/// <summary>
	/// Init forward for StartAnimation in its full five-argument form; the short form below takes
	/// only the sender. Registering a non-null one of the pair clears the other, so TickAgent never
	/// sees both.
	/// </summary>
	private TickForward AIFStartAnimation;
	private TickForwardShort AIFSStartAnimation;
	/// <summary>
	/// Tick forwards for StartAnimation in full, short and property form. Registering a non-null
	/// one clears the other two, and TickAgent tries them in the order full, short, property.
	/// </summary>
	private TickForward ATFStartAnimation;
	private TickForwardShort ATFSStartAnimation;
	private TickForwardProperty ATFPStartAnimation;
	/// <summary>
	/// Reset forwards for StartAnimation, mirroring the three tick forms; the property form is
	/// called with BehaveResult.Success, so it receives a value rather than returning one.
	/// </summary>
	private ResetForward ARFStartAnimation;
	private ResetForwardShort ARFSStartAnimation;
	private ResetForwardProperty ARFPStartAnimation;
	/// <summary>
	/// Set to true whenever node N (0 root, 1 and 2 leaves, 3 selector) is ticked, and cleared by
	/// its ResetN. A ResetN call on a node that has not run since its last reset returns at once.
	/// </summary>
	private bool rst0;
	private bool rst1;
	private bool rst2;
	/// <summary>
	/// Child chosen by the selector: 1 for Tick1, 2 for Tick2, 0 once reset. It persists across
	/// ticks while the chosen child keeps Running.
	/// </summary>
	private int idx3;
	private bool rst3;
	/// <summary>
	/// activeID is the node id inside TickAgent or ResetAgent, and -1 outside them; it is restored
	/// to -1 on every return path of those two methods.
	/// </summary>
	private int activeComponent;
	private int activeID;
	private BLBehaviourLibrary.ContextType activeContext;
	private BLBehaviourLibrary.ActionType lastTickedAction;
	private BLBehaviourLibrary.DecoratorType lastTickedDecorator;
	/// <summary>
	/// True means the next tick of that node is a first tick. Leaves pass it to TickAgent as the
	/// init argument, and the selector uses it to decide whether to pick a new child.
	/// </summary>
	private bool init1;
	private bool init2;
	private bool init3;
	#endregion

	#region Constructors
	internal BTBehaviourLibraryC0T16(IAgent agent, bool reflectAgent)
	{
		// Defaults are set before Init and ReflectForwards run, so forwards registered during
		// those calls are not overwritten afterwards.
		activeComponent = -1;
		activeID = -1;
		activeContext = BLBehaviourLibrary.ContextType.Unknown;
		lastTickedAction = BLBehaviourLibrary.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibrary.DecoratorType.Unknown;
		init1 = true;
		init2 = true;
		init3 = true;
		Core.Init();
		
		Init(agent);

		// With reflection, methods or a property on the agent object itself become the
		// StartAnimation forwards, so later ticks call them directly instead of going through the
		// type check in TickAgent.
		if (reflectAgent)
		{
			ReflectForwards(agent);
		}
	}

	/// <summary>
	/// Reflects the agent's methods by default.
	/// </summary>
	internal BTBehaviourLibraryC0T16(IAgent agent) : this(agent, true)
	{
	}
	#endregion

	#region Public Properties

	public override int ActiveContext
	{
		get
		{
			// Reports the context captured from the sender at the start of the last Tick, or
			// Unknown after Reset.
			return (int)activeContext;
		}
	}
	
	public override float Frequency
	{
		get
		{
			return 0;
		}
	}
	
	public override int LastTickedAction
	{
		set
		{
			// Write-only; the value is cast straight to the enum with no range check, so any int
			// is accepted.
			lastTickedAction = (BLBehaviourLibrary.ActionType)value;
			lastTicked = (int)lastTickedAction;
		}
	}
	
	public override int LastTickedDecorator
	{
		set
		{
			lastTickedDecorator = (BLBehaviourLibrary.DecoratorType)value;
			lastTicked = (int)lastTickedDecorator;
		}
	}

	public override string Name
	{
		get
		{
			return "MOB.InsectHit";
		}
	}
	
	public override string ToString()
	{
		return Name;
	}
	
	/// <summary>
	/// Lets callers running inside a TickAgent dispatch tell whether the current call is a first
	/// tick.
	/// </summary>
	public override bool TickInit
	{
		get
		{
			return (m_Init);
		}
	}

	public override object AssetData
	{
		get
		{
			return null;
		}
	}
	#endregion

	/// <summary>
	///   Tick function for the tree logic
	/// </summary>
	public override BehaveResult Tick(IAgent agent, Tree sender, object data)
	{
		// The context is taken from the sender, not from this tree, so a tree ticked as a subtree
		// reports its parent's context.
		activeContext = (BLBehaviourLibrary.ContextType)(sender.ActiveContext);
		lastTickTime = Resources.Time;

		BehaveResult treeResult = Tick0(agent, sender, data);

		// Only the root resets itself on completion. When another tree is the sender, that tree
		// owns the reset. On Success or Failure Tick0 has already called Reset0, so here Reset0
		// returns early because rst0 is false, but the action, decorator and context fields are
		// still cleared.
		if (treeResult != BehaveResult.Running && sender == this)		// Reset tree if it's the root node
		{
			Reset(agent, sender, data);
		}

		return treeResult;
	}

	/// <summary>
	///   Reset function for the tree logic
	/// </summary>
	public override void Reset(IAgent agent, Tree sender, object data)
	{
		// Clears the reporting state first, then resets nodes top-down; Reset0 does nothing if the
		// root has not run since its last reset.
		lastTickedAction = BLBehaviourLibrary.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibrary.DecoratorType.Unknown;
		activeContext = BLBehaviourLibrary.ContextType.Unknown;
		Reset0(agent, sender, data);
	}

	#region Agent Functions

	/// <summary>
	///   Runs the associated agent function for the given node type
	/// </summary>
	public override BehaveResult TickAgent(IAgent agent, int id, bool init, Tree sender, string stringParameter, float floatParameter, object data)
	{
		activeID = id;
		// Recorded before the switch so TickInit is correct even when control falls to agent.Tick.
		m_Init = init;	
		switch(id)
		{
		// Id 1 is the StartAnimation action; every other id skips the switch and goes straight to
		// agent.Tick.
		case 1:
			{
				// STARTANIMATION - InitStartAnimationAction
				if (init)
				{
					// On a first tick the init step runs before the tick step in the same call.
					// Only a Failure result stops here; Success or Running from init carries on to
					// the tick. When no init forward is set and the agent is not the library type,
					// init is skipped.
					if (AIFStartAnimation != null)
					{
						if (AIFStartAnimation(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure)
						{
							activeID = -1;
							return BehaveResult.Failure;
						}
					}
					else if (AIFSStartAnimation != null)
					{
						if (AIFSStartAnimation(sender) == BehaveResult.Failure)
						{
							activeID = -1;
							return BehaveResult.Failure;
						}
					}
					else if (agent is BABehaviourLibrary_BehaviourImpl)
					{
						if (((BABehaviourLibrary_BehaviourImpl)agent).InitStartAnimationAction(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure)
						{
							activeID = -1;
							return BehaveResult.Failure;
						}
					}
				}


				// STARTANIMATION - TickStartAnimationAction
				if (ATFStartAnimation != null)
				{
					BehaveResult agentTickResult0 = ATFStartAnimation(sender, stringParameter, floatParameter, agent, data);
					activeID = -1;
					return agentTickResult0;
				}
				else if (ATFSStartAnimation != null)
				{
					BehaveResult agentTickResult0 = ATFSStartAnimation(sender);
					activeID = -1;
					return agentTickResult0;
				}
				else if (ATFPStartAnimation != null)
				{
					BehaveResult agentTickResult0 = ATFPStartAnimation();
					activeID = -1;
					return agentTickResult0;
				}
				else if (agent is BABehaviourLibrary_BehaviourImpl)
				{
					BehaveResult agentTickResult0 = ((BABehaviourLibrary_BehaviourImpl)agent).TickStartAnimationAction(sender, stringParameter, floatParameter, agent, data);
					activeID = -1;
					return agentTickResult0;
				}
				
				break;
			}
		}
		// Generic fallback, used for unknown ids and when no StartAnimation handler was found.
		BehaveResult agentTickResult = agent.Tick(sender, init);
		activeID = -1;
		return agentTickResult;
	}
	
	/// <summary>
	///   Runs the associated agent reset function for the given node type
	/// </summary>
	public override void ResetAgent(IAgent agent, int id, Tree sender, string stringParameter, float floatParameter, object data)
	{
		activeID = id;
		switch(id)
		{
		// Reset uses the same order of preference as ticking: full, short, property, then the
		// library agent type. The first three return without calling agent.Reset.
		case 1:
			{
				// STARTANIMATION - ResetStartAnimationAction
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
					// For a property forward, reset means assigning BehaveResult.Success through
					// the property's setter.
					ARFPStartAnimation(BehaveResult.Success);
					activeID = -1;
					return;
				}
				else if (agent is BABehaviourLibrary_BehaviourImpl)
				{
					((BABehaviourLibrary_BehaviourImpl)agent).ResetStartAnimationAction(sender, stringParameter, floatParameter, agent, data);
				}
				
				break;
			}
		}
		agent.Reset(sender);
		activeID = -1;
	}
	#endregion

	#region Agent Forwards

	#region Base Agent Forward Functions

	// Initialisation functions are called the first time a function is ticked after it's been in the reset state.

	public override void SetInitForward(int id, TickForward init)
	{
		// Only id 1 is registered in this tree; any other id is logged together with its action
		// and decorator classification and otherwise ignored.
		switch(id)
		{
		case 1:
			AIFStartAnimation = init;
			// Passing null clears only this slot and leaves any previously registered short form
			// in place.
			if (init != null)
			{
				AIFSStartAnimation = null;
			}
			break;
		default:
			Resources.LogError("Unable to register init forward for ID "+ id + " - IsAction: " + BLBehaviourLibrary.IsAction(id) + ", IsDecorator: " + BLBehaviourLibrary.IsDecorator(id) + ".");	
			break;
		}
	}

	public override void SetTickForward(int id, TickForward tick)
	{
		switch(id)
		{
		case 1:
			// A non-null tick clears both other tick forms, keeping at most one tick forward
			// active at a time.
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
		default:
			Resources.LogError("Unable to register tick forward for ID "+ id + " - IsAction: " + BLBehaviourLibrary.IsAction(id) + ", IsDecorator: " + BLBehaviourLibrary.IsDecorator(id) + ".");	
			break;
		}
	}

	public override void SetResetForward(int id, ResetForward reset)
	{
		switch(id)
		{
		case 1:
			// A non-null reset clears both other reset forms, in the same way as the tick setters.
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
		default:
			Resources.LogError("Unable to register reset forward for ID "+ id + " - IsAction: " + BLBehaviourLibrary.IsAction(id) + ", IsDecorator: " + BLBehaviourLibrary.IsDecorator(id) + ".");	
			break;
		}
	}

	public override void SetInitForward(int id, TickForwardShort init)
	{
		switch(id)
		{
		case 1:
			// Short init form; a non-null value displaces the full form.
			AIFSStartAnimation = init;
			if (init != null)
			{
				AIFStartAnimation = null;
			}
			break;
		default:
			Resources.LogError("Unable to register init forward for ID "+ id + " - IsAction: " + BLBehaviourLibrary.IsAction(id) + ", IsDecorator: " + BLBehaviourLibrary.IsDecorator(id) + ".");	
			break;
		}
	}

	public override void SetTickForward(int id, TickForwardShort tick)
	{
		switch(id)
		{
		case 1:
			// Short tick form; a non-null value displaces the full and property forms.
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
		default:
			Resources.LogError("Unable to register tick forward for ID "+ id + " - IsAction: " + BLBehaviourLibrary.IsAction(id) + ", IsDecorator: " + BLBehaviourLibrary.IsDecorator(id) + ".");	
			break;
		}
	}

	public override void SetResetForward(int id, ResetForwardShort reset)
	{
		switch(id)
		{
		case 1:
			// Short reset form; a non-null value displaces the full and property forms.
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
		default:
			Resources.LogError("Unable to register reset forward for ID "+ id + " - IsAction: " + BLBehaviourLibrary.IsAction(id) + ", IsDecorator: " + BLBehaviourLibrary.IsDecorator(id) + ".");	
			break;
		}
	}

	public override void SetTickForward(int id, TickForwardProperty tick)
	{
		switch(id)
		{
		case 1:
			// Property tick form; a non-null value displaces the full and short forms.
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
		default:
			Resources.LogError("Unable to register tick forward for ID "+ id + " - IsAction: " + BLBehaviourLibrary.IsAction(id) + ", IsDecorator: " + BLBehaviourLibrary.IsDecorator(id) + ".");	
			break;
		}
	}

	public override void SetResetForward(int id, ResetForwardProperty reset)
	{
		switch(id)
		{
		case 1:
			// Property reset form; a non-null value displaces the full and short forms.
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
		default:
			Resources.LogError("Unable to register reset forward for ID "+ id + " - IsAction: " + BLBehaviourLibrary.IsAction(id) + ", IsDecorator: " + BLBehaviourLibrary.IsDecorator(id) + ".");	
			break;
		}
	}
	#endregion

	#region Base Agent Forward Functions
	public override void ReflectForwards(object target)
	{
		// A null target registers nothing and leaves existing forwards unchanged.
		if (target != null)
		{
			System.Type targetType = target.GetType();
		
			System.Reflection.MethodInfo methodInfo_AIFStartAnimationAction = null;
			System.Reflection.MethodInfo methodInfo_ATFStartAnimationAction = null;
			System.Reflection.MethodInfo methodInfo_ARFStartAnimationAction = null;
			bool isShort_AIFStartAnimationAction = false;
			bool isShort_ATFStartAnimationAction = false;
			bool isShort_ARFStartAnimationAction = false;
			bool isProperty_ATFStartAnimationAction = false;
			bool isProperty_ARFStartAnimationAction = false;
		
			// First pass looks for the full signature (Tree, string, float, IAgent, object),
			// public or non-public, on instance methods. A match with the wrong return type is
			// discarded, so the next pass can still try the short form.
			methodInfo_AIFStartAnimationAction = targetType.GetMethod("InitStartAnimationAction", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public, null, new Type[] { typeof(Behave.Runtime.Tree), typeof(System.String), typeof(System.Single), typeof(Behave.Runtime.IAgent), typeof(System.Object) }, null);
			if (methodInfo_AIFStartAnimationAction != null && methodInfo_AIFStartAnimationAction.ReturnType != typeof(Behave.Runtime.BehaveResult))
			{
				methodInfo_AIFStartAnimationAction = null;
			}
			methodInfo_ATFStartAnimationAction = targetType.GetMethod("TickStartAnimationAction", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public, null, new Type[] { typeof(Behave.Runtime.Tree), typeof(System.String), typeof(System.Single), typeof(Behave.Runtime.IAgent), typeof(System.Object) }, null);
			if (methodInfo_ATFStartAnimationAction != null && methodInfo_ATFStartAnimationAction.ReturnType != typeof(Behave.Runtime.BehaveResult))
			{
				methodInfo_ATFStartAnimationAction = null;
			}
			methodInfo_ARFStartAnimationAction = targetType.GetMethod("ResetStartAnimationAction", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public, null, new Type[] { typeof(Behave.Runtime.Tree), typeof(System.String), typeof(System.Single), typeof(Behave.Runtime.IAgent), typeof(System.Object) }, null);
			if (methodInfo_ARFStartAnimationAction != null && methodInfo_ARFStartAnimationAction.ReturnType != typeof(void))
			{
				methodInfo_ARFStartAnimationAction = null;
			}
		
			// Second pass, only for slots still empty: a single-Tree-parameter overload, recorded
			// as short so the matching delegate type is built.
			if (methodInfo_AIFStartAnimationAction == null)
			{
				methodInfo_AIFStartAnimationAction = targetType.GetMethod("InitStartAnimationAction", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public, null, new Type[] { typeof(Behave.Runtime.Tree) }, null);
				if (methodInfo_AIFStartAnimationAction != null && methodInfo_AIFStartAnimationAction.ReturnType != typeof(Behave.Runtime.BehaveResult))
				{
					methodInfo_AIFStartAnimationAction = null;
				}
				isShort_AIFStartAnimationAction = (methodInfo_AIFStartAnimationAction != null);
			}
			if (methodInfo_ATFStartAnimationAction == null)
			{
				methodInfo_ATFStartAnimationAction = targetType.GetMethod("TickStartAnimationAction", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public, null, new Type[] { typeof(Behave.Runtime.Tree) }, null);
				if (methodInfo_ATFStartAnimationAction != null && methodInfo_ATFStartAnimationAction.ReturnType != typeof(Behave.Runtime.BehaveResult))
				{
					methodInfo_ATFStartAnimationAction = null;
				}
				isShort_ATFStartAnimationAction = (methodInfo_ATFStartAnimationAction != null);
			}
			if (methodInfo_ARFStartAnimationAction == null)
			{
				methodInfo_ARFStartAnimationAction = targetType.GetMethod("ResetStartAnimationAction", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public, null, new Type[] { typeof(Behave.Runtime.Tree) }, null);
				if (methodInfo_ARFStartAnimationAction != null && methodInfo_ARFStartAnimationAction.ReturnType != typeof(void))
				{
					methodInfo_ARFStartAnimationAction = null;
				}
				isShort_ARFStartAnimationAction = (methodInfo_ARFStartAnimationAction != null);
			}
			
			// Third fallback: a StartAnimationAction property of type BehaveResult, whose getter
			// serves as the tick forward and whose setter serves as the reset forward. The init
			// slot has no property fallback.
			System.Reflection.PropertyInfo propertyInfo_StartAnimationAction = targetType.GetProperty("StartAnimationAction", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public, null, typeof(Behave.Runtime.BehaveResult), new Type[]{ }, null);
			if (propertyInfo_StartAnimationAction != null)
			{
				if (methodInfo_ATFStartAnimationAction == null)
				{
					// If the property has no getter, this yields null and the tick slot is simply
					// left unregistered at the registration step.
					methodInfo_ATFStartAnimationAction = propertyInfo_StartAnimationAction.GetGetMethod(true);
					isProperty_ATFStartAnimationAction = true;
				}
				if (methodInfo_ARFStartAnimationAction == null)
				{
					methodInfo_ARFStartAnimationAction = propertyInfo_StartAnimationAction.GetSetMethod(true);
					isProperty_ARFStartAnimationAction = true;
				}
			}
		
			// Delegate types are chosen from the flags set above, so each method is bound with the
			// signature it was found under.
			if (methodInfo_AIFStartAnimationAction != null)
			{
				if (isShort_AIFStartAnimationAction)
					SetInitForward(1, (TickForwardShort)Delegate.CreateDelegate(typeof(TickForwardShort), target, methodInfo_AIFStartAnimationAction));
				else
					SetInitForward(1, (TickForward)Delegate.CreateDelegate(typeof(TickForward), target, methodInfo_AIFStartAnimationAction));
			}
			if (methodInfo_ATFStartAnimationAction != null)
			{
				if (isProperty_ATFStartAnimationAction)
					SetTickForward(1, (TickForwardProperty)Delegate.CreateDelegate(typeof(TickForwardProperty), target, methodInfo_ATFStartAnimationAction));
				else if (isShort_ATFStartAnimationAction)
					SetTickForward(1, (TickForwardShort)Delegate.CreateDelegate(typeof(TickForwardShort), target, methodInfo_ATFStartAnimationAction));
				else
					SetTickForward(1, (TickForward)Delegate.CreateDelegate(typeof(TickForward), target, methodInfo_ATFStartAnimationAction));
			}
			if (methodInfo_ARFStartAnimationAction != null)
			{
				if (isProperty_ARFStartAnimationAction)
					SetResetForward(1, (ResetForwardProperty)Delegate.CreateDelegate(typeof(ResetForwardProperty), target, methodInfo_ARFStartAnimationAction));
				else if (isShort_ARFStartAnimationAction)
					SetResetForward(1, (ResetForwardShort)Delegate.CreateDelegate(typeof(ResetForwardShort), target, methodInfo_ARFStartAnimationAction));
				else
					SetResetForward(1, (ResetForward)Delegate.CreateDelegate(typeof(ResetForward), target, methodInfo_ARFStartAnimationAction));
			}
		
		}
	}
	#endregion
	#endregion

	#region Revertable Nodes
	
	#region Root Node
	/// <summary>
	///   Root node
	///   Name: Root
	/// </summary>
	BehaveResult Tick0(IAgent agent, Tree sender, object data)
	{
		// Marking the root as run is what lets Reset0 go on to clear the subtree later.
		rst0 = true;
		switch (Tick3(agent, sender, data))
		{
		case BehaveResult.Success:
			// On completion the whole tree is reset at once, so the next Tick starts with a fresh
			// priority selection.
			Reset0(agent, sender, data);
			return BehaveResult.Success;
		case BehaveResult.Failure:
			Reset0(agent, sender, data);
			return BehaveResult.Failure;
		default: 
			return BehaveResult.Running;
		}
	}
	
	void Reset0(IAgent agent, Tree sender, object data)
	{
		if (!rst0)
		{
			return;
		}
		
		Reset3(agent, sender, data);

		rst0 = false;
	}
	#endregion
	
	#region Node - 1
	/// <summary>
	///   Action - StartAnimation
	///   Name: Recieve_Damage_Left
	/// </summary>
	BehaveResult Tick1(IAgent agent, Tree sender, object data)
	{
		rst1 = true;
		// init1 is true on the first tick after a reset, so the init step runs only then. The leaf
		// passes the sender rather than itself, so a parent tree's forwards handle the call.
		BehaveResult treeResult = sender.TickAgent(agent, 1 /* StartAnimation */, init1, sender, "Recieve_Damage_Left", 0f, data);
		sender.LastTickedAction = 1 /* StartAnimation */;
		// Running means the action is in progress, so the next tick must skip init. Any finished
		// result makes the next tick a first tick again, which Reset1 also enforces.
		init1 = treeResult != BehaveResult.Running;
		if (treeResult == BehaveResult.Success)
		{
			Reset1(agent, sender, data);
			return BehaveResult.Success;
		}
		else if (treeResult == BehaveResult.Failure)
		{
			Reset1(agent, sender, data);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	
	void Reset1(IAgent agent, Tree sender, object data)
	{
		if (!rst1)
		{
			return;
		}
		
		init1 = true;
		// Reset goes to the agent only when this node has run since its last reset, so a sibling's
		// reset never triggers this action's reset.
		sender.ResetAgent(agent, 1 /* StartAnimation */, sender, "Recieve_Damage_Left", 0f, data);

		rst1 = false;
	}
	#endregion
	
	#region Node - 2
	/// <summary>
	///   Action - StartAnimation
	///   Name: Recieve_Damage_Right
	/// </summary>
	BehaveResult Tick2(IAgent agent, Tree sender, object data)
	{
		rst2 = true;
		// Same action id as node 1; the two leaves differ only in their string parameter and their
		// init and rst flags.
		BehaveResult treeResult = sender.TickAgent(agent, 1 /* StartAnimation */, init2, sender, "Recieve_Damage_Right", 0f, data);
		sender.LastTickedAction = 1 /* StartAnimation */;
		init2 = treeResult != BehaveResult.Running;
		if (treeResult == BehaveResult.Success)
		{
			Reset2(agent, sender, data);
			return BehaveResult.Success;
		}
		else if (treeResult == BehaveResult.Failure)
		{
			Reset2(agent, sender, data);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	
	void Reset2(IAgent agent, Tree sender, object data)
	{
		if (!rst2)
		{
			return;
		}
		
		init2 = true;
		sender.ResetAgent(agent, 1 /* StartAnimation */, sender, "Recieve_Damage_Right", 0f, data);

		rst2 = false;
	}
	#endregion
	
	#region Priority - Node - 3
	/// <summary>
	///   Priority selector - picks the child matching the agent's top priority and returns its result.
	///   Name: NewSelector
	/// </summary>
	BehaveResult Tick3(IAgent agent, Tree sender, object data)
	{
		rst3 = true;
		if (init3)
		{
			// The selection happens only on a first tick. For example, PriorityOutput2 gives idx3
			// = 1 (the left leaf), PriorityOutput1 gives idx3 = 2 (the right leaf), and any other
			// value fails immediately without ticking a child.
			switch((BLBehaviourLibrary.PriorityType) agent.SelectTopPriority(sender, new int[] { 3, 0 }) )
			{
				case BLBehaviourLibrary.PriorityType.PriorityOutput2:
					idx3 = 1;
					break;
				case BLBehaviourLibrary.PriorityType.PriorityOutput1:
					idx3 = 2;
					break;
				case BLBehaviourLibrary.PriorityType.Unknown:
				{
					return BehaveResult.Failure;
				}
				default:
				{
					return BehaveResult.Failure;
				}
			}
		}
		// Failure is the default, so an idx3 of 0 ends as Failure.
		BehaveResult childResult = BehaveResult.Failure;
		switch(idx3)
		{
		case 1:
			childResult = Tick1(agent, sender, data);
		break;
		case 2:
			childResult = Tick2(agent, sender, data);
		break;
		}
		switch (childResult)
		{
		case BehaveResult.Success:
			Reset3(agent, sender, data);
			return BehaveResult.Success;
		case BehaveResult.Failure:
			Reset3(agent, sender, data);
			return BehaveResult.Failure;
		// Clearing init3 locks in the current child, so later ticks resume it instead of asking
		// for a priority again.
		case BehaveResult.Running:
			init3 = false;
			return BehaveResult.Running;
		}
		return BehaveResult.Failure;
	}
	
	void Reset3(IAgent agent, Tree sender, object data)
	{
		if (!rst3)
		{
			return;
		}
		
		// Resets both children, but each child's own rst flag makes this a no-op for the one that
		// did not run.
		init3 = true;
		idx3 = 0;
		Reset1(agent, sender, data);
		Reset2(agent, sender, data);

		rst3 = false;
	}
	#endregion
	#endregion
}
