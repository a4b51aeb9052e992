/*
 * Runs a two-step behaviour tree named "HORSE.Evade" that first performs action 1 with the string
 * parameter "_Gallop" and then action 8, advancing one child per completed step, and routes each
 * action to handlers on the agent. Tick drives the sequence through Tick0, Tick1 and Tick2, which
 * call back into the sender tree's TickAgent and ResetAgent, so when another tree is the sender,
 * that tree's dispatch is used. For each action ID, TickAgent and ResetAgent pick the first
 * registered delegate among the full, short and property forms. Failing that, they use methods on
 * BABehaviourLibrary_BehaviourImpl, and then the agent's generic Tick or Reset. The delegates are
 * filled either by the Set*Forward methods or by ReflectForwards, which the main constructor runs
 * on the agent by default. Per-child init and reset flags carry state between ticks, so a running
 * action's init phase runs once per run and Reset1 and Reset2 call ResetAgent at most once per
 * run.
 */
using UnityEngine;
using System;
using Behave.Runtime;

/// <summary>
/// Action IDs 1 and 8 are the only ones with dedicated delegate slots. Any other ID is logged as an
/// error when a forward is registered for it, and is handled by the agent's own Tick and Reset when
/// dispatched.
/// </summary>
public class BTBehaviourLibraryC1T3 : Behave.Runtime.Tree
{
	/// <summary>
	/// Set from Behave.Runtime.Resources.Time at the start of every Tick call.
	/// </summary>
	private float lastTickTime;
	/// <summary>
	/// Holds the integer value of whichever of LastTickedAction or LastTickedDecorator was written
	/// most recently.
	/// </summary>
	private int lastTicked;
	/// <summary>
	/// Copy of the init flag passed to the latest TickAgent call, exposed through TickInit.
	/// </summary>
	private bool m_Init;
	/// <summary>
	/// Slots for action 1. AIF and AIFS are filled by the two SetInitForward overloads, ATF, ATFS
	/// and ATFP by the SetTickForward overloads, and ARF, ARFS and ARFP by the SetResetForward
	/// overloads. Because each setter clears its siblings when given a non-null value, at most one
	/// form per group is non-null.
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
	/// Same slot layout for action 8, consulted by the case 8 branches of TickAgent and ResetAgent.
	/// </summary>
	private Behave.Runtime.TickForward AIFEvadePlayer;
	private Behave.Runtime.TickForwardShort AIFSEvadePlayer;
	private Behave.Runtime.TickForward ATFEvadePlayer;
	private Behave.Runtime.TickForwardShort ATFSEvadePlayer;
	private Behave.Runtime.TickForwardProperty ATFPEvadePlayer;
	private Behave.Runtime.ResetForward ARFEvadePlayer;
	private Behave.Runtime.ResetForwardShort ARFSEvadePlayer;
	private Behave.Runtime.ResetForwardProperty ARFPEvadePlayer;

	// Inner class instance
	private int activeComponent = (int)-1;
	/// <summary>
	/// ID of the action that TickAgent or ResetAgent is currently dispatching. Every return path of
	/// those methods puts it back to -1.
	/// </summary>
	private int activeID = (int)-1;
	/// <summary>
	/// Copied from the sender on each Tick and cleared to Unknown by Reset.
	/// </summary>
	private BLBehaviourLibrary.ContextType activeContext = BLBehaviourLibrary.ContextType.Unknown;
	/// <summary>
	/// Cleared to Unknown by Reset together with lastTickedDecorator; the integer lastTicked is not
	/// cleared there.
	/// </summary>
	private BLBehaviourLibrary.ActionType lastTickedAction = BLBehaviourLibrary.ActionType.Unknown;
	private BLBehaviourLibrary.DecoratorType lastTickedDecorator = BLBehaviourLibrary.DecoratorType.Unknown;
	/// <summary>
	/// Both start true so that the first TickAgent call for action 1 (init1) and action 8 (init2)
	/// runs the init phase. Tick1 and Tick2 set them false while their action is Running and true
	/// again once it finishes or is reset.
	/// </summary>
	private bool init1 = true;
	private bool init2 = true;

	/// <summary>
	/// Initializes the runtime and binds the tree to the agent. With reflectAgent true,
	/// ReflectForwards scans the agent's runtime type for matching public methods and properties,
	/// so dispatch finds registered delegates before reaching the type checks in TickAgent.
	/// </summary>
	internal BTBehaviourLibraryC1T3(Behave.Runtime.IAgent agent, bool reflectAgent)
	{	
		init1 = true;
		init2 = true;
		
		Behave.Runtime.Core.Init();
		base.Init(agent);
		
		if (reflectAgent)
		{
			ReflectForwards(agent);
		}
	}
	
	/// <summary>
	/// Same as the main constructor with reflection enabled.
	/// </summary>
	internal BTBehaviourLibraryC1T3(Behave.Runtime.IAgent agent) : this(agent, true)
	{}
	
	/// <summary>Intended for internal use only.</summary>
	internal BTBehaviourLibraryC1T3()
	{
		// Only initializes the runtime; base.Init is not called here, so no agent is bound by this
		// constructor.
		Behave.Runtime.Core.Init();
	}
	
	/// <summary>
	/// Reports the context copied from the sender during the latest Tick, or Unknown after Reset.
	/// </summary>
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
			return 0;
		}
	}
	
	/// <summary>
	/// Write-only. It stores the value cast to ActionType and also overwrites lastTicked, so
	/// lastTicked follows whichever of this or LastTickedDecorator was written last. Tick1 and
	/// Tick2 write it on the sender, which is this tree when it is ticked directly.
	/// </summary>
	public override int LastTickedAction
	{
		set
		{
			lastTickedAction = (BLBehaviourLibrary.ActionType)value;
			lastTicked = (int)lastTickedAction;
		}
	}
	
	/// <summary>
	/// Same as LastTickedAction but for decorators; both setters share lastTicked.
	/// </summary>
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
			return "HORSE.Evade";
		}
	}
	
	public override string ToString()
	{
		return Name;
	}
	
	/// <summary>
	/// Exposes the init flag of the latest TickAgent call, which is already updated while that
	/// call's handlers run.
	/// </summary>
	public override bool TickInit
	{
		get { return m_Init; }
	}
	
	public override System.Object AssetData
	{
		get { return null; }
	}
	
	/// <summary>
	/// Entry point for one tick. It records the sender's context and the current time, then
	/// advances the sequence by at most one child through Tick0. When the tree is its own sender
	/// and the result is anything other than Running, it calls Reset so the next tick starts from
	/// the first child with the action and context markers cleared.
	/// </summary>
	public override Behave.Runtime.BehaveResult Tick(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, System.Object data)
	{	
		activeContext = (BLBehaviourLibrary.ContextType)sender.ActiveContext;
		lastTickTime = Behave.Runtime.Resources.Time;
		
		Behave.Runtime.BehaveResult result = Tick0(agent, sender, data);
		
		// Automatic reset
		if (result != Behave.Runtime.BehaveResult.Running && sender == this)
		{
			// With another tree as sender, no automatic reset happens here, although Tick0 has
			// already reset the children on completion.
			this.Reset(agent, sender, data);
		}
		
		return result;
	}
	
	/// <summary>
	/// Clears the last-ticked action, decorator and context markers, then resets the sequence.
	/// Reset0 does nothing if no child has been ticked since the previous reset.
	/// </summary>
	public override void Reset(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, System.Object data)
	{
		lastTickedAction = BLBehaviourLibrary.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibrary.DecoratorType.Unknown;
		activeContext = BLBehaviourLibrary.ContextType.Unknown;
		
		Reset0(agent, sender, data);	
	}
	
	/// <summary>
	/// Dispatches one action tick. For IDs 1 and 8 with init true, it first runs the init handler:
	/// the full delegate, else the short delegate, else the agent's Init…Action method if the agent
	/// is a BABehaviourLibrary_BehaviourImpl. A Failure there is returned at once without ticking.
	/// Next, the first available tick handler among the full, short and property delegates and the
	/// agent's Tick…Action method supplies the result. Any other ID, or an action with no tick
	/// handler at all, falls through to agent.Tick(sender, init).
	/// </summary>
	public override Behave.Runtime.BehaveResult TickAgent(Behave.Runtime.IAgent agent, int id, bool init, Behave.Runtime.Tree sender, string stringParameter, float floatParameter, System.Object data)
	{
		activeID = id;
		// Stored before any handler runs so that TickInit reflects this call during dispatch.
		m_Init = init;
		Behave.Runtime.BehaveResult result;
		
		switch (id)
		{
			case 1:
                // Only a Failure from the init handler stops the dispatch; Success or Running from
                // it is ignored and the tick handler runs in the same call.
                if (init) // On init action 
                {
                    if (AIFStartAnimation != null)
                    {
                        if (AIFStartAnimation(sender, stringParameter, floatParameter, agent, data) == Behave.Runtime.BehaveResult.Failure)
                        {
                            activeID = (int)-1;
                            return Behave.Runtime.BehaveResult.Failure;
                        }
                    } else if (AIFSStartAnimation != null)
                    {
                        if (AIFSStartAnimation(sender) == Behave.Runtime.BehaveResult.Failure)
                        {
							activeID = (int)-1;
							return Behave.Runtime.BehaveResult.Failure;
                        }
                    }
                    else if (agent is BABehaviourLibrary_BehaviourImpl)
                    {
                        if (((BABehaviourLibrary_BehaviourImpl)agent).InitStartAnimationAction(sender, stringParameter, floatParameter, agent, data) == Behave.Runtime.BehaveResult.Failure)
                        {
							activeID = (int)-1;
							return Behave.Runtime.BehaveResult.Failure;
                        }
                    }
                }
                // A registered delegate takes precedence over the agent's own
                // TickStartAnimationAction even when the agent is a
                // BABehaviourLibrary_BehaviourImpl.
                if (ATFStartAnimation != null) // On tick action
                {
                    result = ATFStartAnimation(sender, stringParameter, floatParameter, agent, data);
                    activeID = (int)-1;
                    return result;
                } else if (ATFSStartAnimation != null)
                {
                    result = ATFSStartAnimation(sender);
                    activeID = (int)-1;
                    return result;
                }
                else if (ATFPStartAnimation != null) // On property action
                {
                    // The property form takes no arguments, so sender, parameters and data are not
                    // passed on.
                    result = ATFPStartAnimation();
                    activeID = (int)-1;
                    return result;
                }
                else if (agent is BABehaviourLibrary_BehaviourImpl)
                {
                    result = ((BABehaviourLibrary_BehaviourImpl)agent).TickStartAnimationAction(sender, stringParameter, floatParameter, agent, data);
                    activeID = (int)-1;
                    return result;
                }
				// Reached only when action 1 has no tick handler of any kind. Any init handler has
				// already run, and the generic agent.Tick below supplies the result.
				break;
			case 8:
                if (init) // On init action 
                {
                    if (AIFEvadePlayer != null)
                    {
                        if (AIFEvadePlayer(sender, stringParameter, floatParameter, agent, data) == Behave.Runtime.BehaveResult.Failure)
                        {
                            activeID = (int)-1;
                            return Behave.Runtime.BehaveResult.Failure;
                        }
                    } else if (AIFSEvadePlayer != null)
                    {
                        if (AIFSEvadePlayer(sender) == Behave.Runtime.BehaveResult.Failure)
                        {
							activeID = (int)-1;
							return Behave.Runtime.BehaveResult.Failure;
                        }
                    }
                    else if (agent is BABehaviourLibrary_BehaviourImpl)
                    {
                        if (((BABehaviourLibrary_BehaviourImpl)agent).InitEvadePlayerAction(sender, stringParameter, floatParameter, agent, data) == Behave.Runtime.BehaveResult.Failure)
                        {
							activeID = (int)-1;
							return Behave.Runtime.BehaveResult.Failure;
                        }
                    }
                }
                // Same tick precedence as action 1: full delegate, short delegate, property
                // delegate, then the agent's TickEvadePlayerAction.
                if (ATFEvadePlayer != null) // On tick action
                {
                    result = ATFEvadePlayer(sender, stringParameter, floatParameter, agent, data);
                    activeID = (int)-1;
                    return result;
                } else if (ATFSEvadePlayer != null)
                {
                    result = ATFSEvadePlayer(sender);
                    activeID = (int)-1;
                    return result;
                }
                else if (ATFPEvadePlayer != null) // On property action
                {
                    result = ATFPEvadePlayer();
                    activeID = (int)-1;
                    return result;
                }
                else if (agent is BABehaviourLibrary_BehaviourImpl)
                {
                    result = ((BABehaviourLibrary_BehaviourImpl)agent).TickEvadePlayerAction(sender, stringParameter, floatParameter, agent, data);
                    activeID = (int)-1;
                    return result;
                }
				break;
		}
		// Fallback for IDs without dedicated handlers. For example, TickAgent(agent, 3, ...) comes
		// straight here, with the init flag passed through to the agent.
		result = agent.Tick(sender, init);
		activeID = -1;
		return result;
	}
	
	/// <summary>
	/// Dispatches one action reset with the same precedence as TickAgent: full delegate, short
	/// delegate, property delegate, then the agent's Reset…Action method. The delegate paths return
	/// right away. The BABehaviourLibrary_BehaviourImpl path breaks out of the switch instead, so
	/// agent.Reset(sender) also runs after it. Any other ID only gets agent.Reset.
	/// </summary>
	public override void ResetAgent(Behave.Runtime.IAgent agent, int id, Behave.Runtime.Tree sender, string stringParameter, float floatParameter, System.Object data)
	{
		activeID = id;
		
		switch (id)
		{
			case 1:
                if (ARFStartAnimation != null)
                {
                    ARFStartAnimation(sender, stringParameter, floatParameter, agent, data);
                    activeID = (int)-1;
                    return;
                }
                else if (ARFSStartAnimation != null)
                {
                    ARFSStartAnimation(sender);
                    activeID = (int)-1;
                    return;
                }
                else if (ARFPStartAnimation != null)
                {
                    // A property reset forward is invoked with Success, so if ReflectForwards
                    // bound it to a property setter, that property is assigned Success.
                    ARFPStartAnimation(Behave.Runtime.BehaveResult.Success);
                    activeID = (int)-1;
                    return;
                }
                else if (agent is BABehaviourLibrary_BehaviourImpl)
                {
                    ((BABehaviourLibrary_BehaviourImpl)agent).ResetStartAnimationAction(sender, stringParameter, floatParameter, agent, data);
                }
				break;
			case 8:
                if (ARFEvadePlayer != null)
                {
                    ARFEvadePlayer(sender, stringParameter, floatParameter, agent, data);
                    activeID = (int)-1;
                    return;
                }
                else if (ARFSEvadePlayer != null)
                {
                    ARFSEvadePlayer(sender);
                    activeID = (int)-1;
                    return;
                }
                else if (ARFPEvadePlayer != null)
                {
                    ARFPEvadePlayer(Behave.Runtime.BehaveResult.Success);
                    activeID = (int)-1;
                    return;
                }
                else if (agent is BABehaviourLibrary_BehaviourImpl)
                {
                    ((BABehaviourLibrary_BehaviourImpl)agent).ResetEvadePlayerAction(sender, stringParameter, floatParameter, agent, data);
                }
				break;
		}
		
		agent.Reset(sender);
		activeID = -1;
	}
	
	/// <summary>
	/// Registers the full-signature init delegate for action 1 or 8. A non-null delegate replaces
	/// the short init delegate of the same action, while passing null only clears this form and
	/// leaves any short delegate in place. Unknown IDs are not stored, and the logged message
	/// reports whether BLBehaviourLibrary classifies the ID as an action or a decorator.
	/// </summary>
	public override void SetInitForward(int id, Behave.Runtime.TickForward init)
	{
		switch (id)
		{
			case 1:
                AIFStartAnimation = init;
                if (init != null)
                {
                    AIFSStartAnimation = null;
                }
				break;
			case 8:
                AIFEvadePlayer = init;
                if (init != null)
                {
                    AIFSEvadePlayer = null;
                }
				break;
			default:
				Behave.Runtime.Resources.LogError("Unable to register init forward for ID " + id + " - IsAction: " + BLBehaviourLibrary.IsAction(id)
					+ ", IsDecorator: " + BLBehaviourLibrary.IsDecorator(id) + ".");
				break;
		}
	}
	
	/// <summary>
	/// Same replacement rule for tick delegates, which have three forms per action: a non-null full
	/// delegate clears both the short and the property forms.
	/// </summary>
	public override void SetTickForward(int id, Behave.Runtime.TickForward tick)
	{
		switch (id)
		{
			case 1:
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
			case 8:
                ATFEvadePlayer = tick;
                if (tick != null)
                {
                    ATFSEvadePlayer = null;
                }
                if (tick != null)
                {
                    ATFPEvadePlayer = null;
                }
				break;
			default:
				Behave.Runtime.Resources.LogError("Unable to register tick forward for ID " + id + " - IsAction: " + BLBehaviourLibrary.IsAction(id)
					+ ", IsDecorator: " + BLBehaviourLibrary.IsDecorator(id) + ".");
				break;
		}
	}
	
	/// <summary>
	/// Reset delegates follow the tick pattern: a non-null full delegate clears the short and
	/// property reset forms for that action.
	/// </summary>
	public override void SetResetForward(int id, Behave.Runtime.ResetForward reset)
	{
		switch (id)
		{
			case 1:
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
			case 8:
                ARFEvadePlayer = reset;
                if (reset != null)
                {
                    ARFSEvadePlayer = null;
                }
                if (reset != null)
                {
                    ARFPEvadePlayer = null;
                }
				break;
			default:
				Behave.Runtime.Resources.LogError("Unable to register reset forward for ID " + id + " - IsAction: " + BLBehaviourLibrary.IsAction(id)
					+ ", IsDecorator: " + BLBehaviourLibrary.IsDecorator(id) + ".");
				break;
		}
	}
	
	/// <summary>
	/// Short init form taking only the sender; a non-null value clears the full init delegate. Init
	/// has no property form.
	/// </summary>
	public override void SetInitForward(int id, Behave.Runtime.TickForwardShort init)
	{
		switch (id)
		{
			case 1:
                AIFSStartAnimation = init;
                if (init != null)
                {
                    AIFStartAnimation = null;
                }
				break;
			case 8:
                AIFSEvadePlayer = init;
                if (init != null)
                {
                    AIFEvadePlayer = null;
                }
				break;
			default:
				Behave.Runtime.Resources.LogError("Unable to register init forward for ID " + id + " - IsAction: " + BLBehaviourLibrary.IsAction(id)
					+ ", IsDecorator: " + BLBehaviourLibrary.IsDecorator(id) + ".");
				break;
		}
	}
	
	/// <summary>
	/// A non-null short tick delegate clears the full and property tick forms of the same action.
	/// </summary>
	public override void SetTickForward(int id, Behave.Runtime.TickForwardShort tick)
	{
		switch (id)
		{
			case 1:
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
			case 8:
                ATFSEvadePlayer = tick;
                if (tick != null)
                {
                    ATFEvadePlayer = null;
                }
                if (tick != null)
                {
                    ATFPEvadePlayer = null;
                }
				break;
			default:
				Behave.Runtime.Resources.LogError("Unable to register tick forward for ID " + id + " - IsAction: " + BLBehaviourLibrary.IsAction(id)
					+ ", IsDecorator: " + BLBehaviourLibrary.IsDecorator(id) + ".");
				break;
		}
	}
	
	/// <summary>
	/// A non-null short reset delegate clears the full and property reset forms of the same action.
	/// </summary>
	public override void SetResetForward(int id, Behave.Runtime.ResetForwardShort reset)
	{
		switch (id)
		{
			case 1:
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
			case 8:
                ARFSEvadePlayer = reset;
                if (reset != null)
                {
                    ARFEvadePlayer = null;
                }
                if (reset != null)
                {
                    ARFPEvadePlayer = null;
                }
				break;
			default:
				Behave.Runtime.Resources.LogError("Unable to register reset forward for ID " + id + " - IsAction: " + BLBehaviourLibrary.IsAction(id)
					+ ", IsDecorator: " + BLBehaviourLibrary.IsDecorator(id) + ".");
				break;
		}
	}
	
	/// <summary>
	/// The property tick delegate takes no arguments. A non-null value clears the full and short
	/// forms, so TickAgent calls only this one for that action.
	/// </summary>
	public override void SetTickForward(int id, Behave.Runtime.TickForwardProperty tick)
	{
		switch (id)
		{
			case 1:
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
			case 8:
                ATFPEvadePlayer = tick;
                if (tick != null)
                {
                    ATFEvadePlayer = null;
                }
                if (tick != null)
                {
                    ATFSEvadePlayer = null;
                }
				break;
			default:
				Behave.Runtime.Resources.LogError("Unable to register tick forward for ID " + id + " - IsAction: " + BLBehaviourLibrary.IsAction(id)
					+ ", IsDecorator: " + BLBehaviourLibrary.IsDecorator(id) + ".");
				break;
		}
	}
	
	/// <summary>
	/// The property reset delegate receives a BehaveResult; a non-null value clears the full and
	/// short reset forms.
	/// </summary>
	public override void SetResetForward(int id, Behave.Runtime.ResetForwardProperty reset)
	{
		switch (id)
		{
			case 1:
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
			case 8:
                ARFPEvadePlayer = reset;
                if (reset != null)
                {
                    ARFEvadePlayer = null;
                }
                if (reset != null)
                {
                    ARFSEvadePlayer = null;
                }
				break;
			default:
				Behave.Runtime.Resources.LogError("Unable to register reset forward for ID " + id + " - IsAction: " + BLBehaviourLibrary.IsAction(id)
					+ ", IsDecorator: " + BLBehaviourLibrary.IsDecorator(id) + ".");
				break;
		}
	}
	
	/// <summary>
	/// Binds handlers found on the target's runtime type: StartAnimation for ID 1 and EvadePlayer
	/// for ID 8. For each, it looks for public instance methods Init…Action and Tick…Action
	/// returning BehaveResult and Reset…Action returning void. It tries the signature (Tree,
	/// string, float, IAgent, object) first, then a single Tree parameter. A public BehaveResult
	/// property named …Action supplies the tick through its getter and the reset through its setter
	/// when the matching method is missing. Each match becomes a delegate registered through the
	/// Set*Forward overloads; a null target registers nothing.
	/// </summary>
	public override void ReflectForwards(System.Object target)
	{
		if (target != null)
		{
            System.Type targetType = target.GetType();
            System.Reflection.MethodInfo invokeMethod, invokeMethodShort, cleanupMethod;
            System.Reflection.PropertyInfo invoke;
            bool invokeIsShort = false, invokeShortIsShorter = false, cleanupIsShort = false, invokeIsProperty = false, cleanupIsProperty = false;
            
            // A method with the right name and parameters but the wrong return type is treated as
            // absent, so the single-parameter lookup can still take its place.
            invokeMethod = targetType.GetMethod("InitStartAnimationAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[]{typeof(Behave.Runtime.Tree), typeof(System.String), typeof(System.Single), typeof(Behave.Runtime.IAgent), typeof(System.Object)}, null);
            if (invokeMethod != null && invokeMethod.ReturnType != typeof(Behave.Runtime.BehaveResult)) { invokeMethod = null; }
            
            // invokeMethodShort holds the tick method here, and its full-signature form is tried
            // first like the others.
            invokeMethodShort = targetType.GetMethod("TickStartAnimationAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[]{typeof(Behave.Runtime.Tree), typeof(System.String), typeof(System.Single), typeof(Behave.Runtime.IAgent), typeof(System.Object)}, null);
            if (invokeMethodShort != null && invokeMethodShort.ReturnType != typeof(Behave.Runtime.BehaveResult)) { invokeMethodShort = null; }
            
            cleanupMethod = targetType.GetMethod("ResetStartAnimationAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[]{typeof(Behave.Runtime.Tree), typeof(System.String), typeof(System.Single), typeof(Behave.Runtime.IAgent), typeof(System.Object)}, null);
            if (cleanupMethod != null && cleanupMethod.ReturnType != typeof(void)) { cleanupMethod = null; }
            
            // The single-parameter lookup happens only when no full-signature method qualified, so
            // a type with both overloads gets the five-parameter one. The flag records which
            // delegate type CreateDelegate must build.
            if (invokeMethod == null)
            {
                invokeMethod = targetType.GetMethod("InitStartAnimationAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[]{typeof(Behave.Runtime.Tree)}, null);
                if (invokeMethod != null && invokeMethod.ReturnType != typeof(Behave.Runtime.BehaveResult)) { invokeMethod = null; }
                invokeIsShort = (invokeMethod != null);
            }
            
            if (invokeMethodShort == null)
            {
                invokeMethodShort = targetType.GetMethod("TickStartAnimationAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[]{typeof(Behave.Runtime.Tree)}, null);
                if (invokeMethodShort != null && invokeMethodShort.ReturnType != typeof(Behave.Runtime.BehaveResult)) { invokeMethodShort = null; }
                invokeShortIsShorter = (invokeMethodShort != null);
            }
            
            if (cleanupMethod == null)
            {
                cleanupMethod = targetType.GetMethod("ResetStartAnimationAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[]{typeof(Behave.Runtime.Tree)}, null);
                if (cleanupMethod != null && cleanupMethod.ReturnType != typeof(void)) { cleanupMethod = null; }
                cleanupIsShort = (cleanupMethod != null);
            }
            
            // The property must be public, take no index parameters and be of type BehaveResult.
            invoke = targetType.GetProperty("StartAnimationAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, typeof(Behave.Runtime.BehaveResult), new System.Type[]{}, null);
            
            if (invoke != null)
            {
                // The getter backs the tick only when no TickStartAnimationAction method was
                // found, so methods take precedence over the property.
                if (invokeMethodShort == null) 
                { 
                    invokeMethodShort = (System.Reflection.MethodInfo)invoke.GetGetMethod(); 
                    invokeIsProperty = true;
                }
                // GetSetMethod returns null for a property without a public setter. In that case
                // cleanupMethod stays null and no reset forward is registered, even though
                // cleanupIsProperty is set.
                if (cleanupMethod == null) 
                { 
                    cleanupMethod = (System.Reflection.MethodInfo)invoke.GetSetMethod(); 
                    cleanupIsProperty = true;
                }
            }
            
            // Within an action, registration runs in the order init, tick, reset. Each Set*Forward
            // call with a non-null delegate clears the other forms already stored in that slot
            // group, replacing delegates registered earlier in a different form.
            if (invokeMethod != null)
            {
                if (invokeIsShort)
                {
                    SetInitForward(1, (Behave.Runtime.TickForwardShort)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, invokeMethod));
                } else
                {
                    SetInitForward(1, (Behave.Runtime.TickForward)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, invokeMethod));
                }
            }
            // Example: a type whose only match is a public BehaveResult StartAnimationAction
            // property with get and set ends up with a TickForwardProperty bound to the getter and
            // a ResetForwardProperty bound to the setter.
            if (invokeMethodShort != null)
            {
                if (invokeIsProperty)
                {
                    SetTickForward(1, (Behave.Runtime.TickForwardProperty)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardProperty), target, invokeMethodShort));
                } else if (invokeShortIsShorter)
                {
                    SetTickForward(1, (Behave.Runtime.TickForwardShort)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, invokeMethodShort));
                } else
                {
                    SetTickForward(1, (Behave.Runtime.TickForward)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, invokeMethodShort));
                }
            }
            if (cleanupMethod != null)
            {
                if (cleanupIsProperty)
                {
                    SetResetForward(1, (Behave.Runtime.ResetForwardProperty)System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardProperty), target, cleanupMethod));
                } else if (cleanupIsShort)
                {
                    SetResetForward(1, (Behave.Runtime.ResetForwardShort)System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardShort), target, cleanupMethod));
                } else
                {
                    SetResetForward(1, (Behave.Runtime.ResetForward)System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForward), target, cleanupMethod));
                }
            }
            
            // The flags are locals shared by both actions, so they are cleared before the
            // EvadePlayer lookups. Otherwise a short or property match for StartAnimation would
            // make CreateDelegate build the wrong delegate type for a full-signature EvadePlayer
            // method.
            invokeIsShort = false;
            invokeShortIsShorter = false;
            cleanupIsShort = false;
            invokeIsProperty = false;
            cleanupIsProperty = false;
            
            // Same lookup sequence as for StartAnimation, this time registering under ID 8.
            invokeMethod = targetType.GetMethod("InitEvadePlayerAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[]{typeof(Behave.Runtime.Tree), typeof(System.String), typeof(System.Single), typeof(Behave.Runtime.IAgent), typeof(System.Object)}, null);
            if (invokeMethod != null && invokeMethod.ReturnType != typeof(Behave.Runtime.BehaveResult)) { invokeMethod = null; }
            
            invokeMethodShort = targetType.GetMethod("TickEvadePlayerAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[]{typeof(Behave.Runtime.Tree), typeof(System.String), typeof(System.Single), typeof(Behave.Runtime.IAgent), typeof(System.Object)}, null);
            if (invokeMethodShort != null && invokeMethodShort.ReturnType != typeof(Behave.Runtime.BehaveResult)) { invokeMethodShort = null; }
            
            cleanupMethod = targetType.GetMethod("ResetEvadePlayerAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[]{typeof(Behave.Runtime.Tree), typeof(System.String), typeof(System.Single), typeof(Behave.Runtime.IAgent), typeof(System.Object)}, null);
            if (cleanupMethod != null && cleanupMethod.ReturnType != typeof(void)) { cleanupMethod = null; }
            
            if (invokeMethod == null)
            {
                invokeMethod = targetType.GetMethod("InitEvadePlayerAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[]{typeof(Behave.Runtime.Tree)}, null);
                if (invokeMethod != null && invokeMethod.ReturnType != typeof(Behave.Runtime.BehaveResult)) { invokeMethod = null; }
                invokeIsShort = (invokeMethod != null);
            }
            
            if (invokeMethodShort == null)
            {
                invokeMethodShort = targetType.GetMethod("TickEvadePlayerAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[]{typeof(Behave.Runtime.Tree)}, null);
                if (invokeMethodShort != null && invokeMethodShort.ReturnType != typeof(Behave.Runtime.BehaveResult)) { invokeMethodShort = null; }
                invokeShortIsShorter = (invokeMethodShort != null);
            }
            
            if (cleanupMethod == null)
            {
                cleanupMethod = targetType.GetMethod("ResetEvadePlayerAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[]{typeof(Behave.Runtime.Tree)}, null);
                if (cleanupMethod != null && cleanupMethod.ReturnType != typeof(void)) { cleanupMethod = null; }
                cleanupIsShort = (cleanupMethod != null);
            }
            
            // As for StartAnimation, the EvadePlayerAction property only fills the tick or reset
            // that no method supplied.
            invoke = targetType.GetProperty("EvadePlayerAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, typeof(Behave.Runtime.BehaveResult), new System.Type[]{}, null);
            
            if (invoke != null)
            {
                if (invokeMethodShort == null) 
                { 
                    invokeMethodShort = (System.Reflection.MethodInfo)invoke.GetGetMethod(); 
                    invokeIsProperty = true;
                }
                if (cleanupMethod == null) 
                { 
                    cleanupMethod = (System.Reflection.MethodInfo)invoke.GetSetMethod(); 
                    cleanupIsProperty = true;
                }
            }
            
            if (invokeMethod != null)
            {
                if (invokeIsShort)
                {
                    SetInitForward(8, (Behave.Runtime.TickForwardShort)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, invokeMethod));
                } else
                {
                    SetInitForward(8, (Behave.Runtime.TickForward)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, invokeMethod));
                }
            }
            if (invokeMethodShort != null)
            {
                if (invokeIsProperty)
                {
                    SetTickForward(8, (Behave.Runtime.TickForwardProperty)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardProperty), target, invokeMethodShort));
                } else if (invokeShortIsShorter)
                {
                    SetTickForward(8, (Behave.Runtime.TickForwardShort)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, invokeMethodShort));
                } else
                {
                    SetTickForward(8, (Behave.Runtime.TickForward)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, invokeMethodShort));
                }
            }
            if (cleanupMethod != null)
            {
                if (cleanupIsProperty)
                {
                    SetResetForward(8, (Behave.Runtime.ResetForwardProperty)System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardProperty), target, cleanupMethod));
                } else if (cleanupIsShort)
                {
                    SetResetForward(8, (Behave.Runtime.ResetForwardShort)System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardShort), target, cleanupMethod));
                } else
                {
                    SetResetForward(8, (Behave.Runtime.ResetForward)System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForward), target, cleanupMethod));
                }
            }
		}
	}
	
	
	//
	// Inner class source
	//
	
	private int idx0 = 0;
	/// <summary>
	/// idx0 is the index of the child the sequence runs next. rst0 is set whenever Tick0 runs and
	/// lets Reset0 skip all work when nothing has been ticked since the last reset.
	/// </summary>
	private bool rst0 = false;
	
	/// <summary>
	/// Runs a sequence of two children, one child per call. Trace: on the first call Tick1 returns
	/// Success, idx0 becomes 1 and Running is returned. On the second call Tick2 returns Success,
	/// idx0 reaches 2, Reset0 sets it back to 0 and Success is returned. A Failure from either
	/// child resets the sequence and returns Failure; Running leaves idx0 unchanged, so the same
	/// child is ticked again.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick0(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, System.Object data)
	{
		rst0 = true;
		Behave.Runtime.BehaveResult result;
		switch (idx0)
		{
			case 0:
				result = Tick1(agent, sender, data);
				break;
			case 1:
				result = Tick2(agent, sender, data);
				break;
			// An idx0 outside 0 and 1 resets the sequence and reports Success without ticking a
			// child.
			default:
				Reset0(agent, sender, data);
				return Behave.Runtime.BehaveResult.Success;
		}
		
		switch (result)
		{
			case Behave.Runtime.BehaveResult.Success:
				idx0++;
				if (idx0 >= 2) { Reset0(agent, sender, data); return Behave.Runtime.BehaveResult.Success; }
				else return Behave.Runtime.BehaveResult.Running;
			case Behave.Runtime.BehaveResult.Failure:
				Reset0(agent, sender, data);
				return Behave.Runtime.BehaveResult.Failure;
			default:
				return Behave.Runtime.BehaveResult.Running;
		}
	}
	
	/// <summary>
	/// Puts the sequence back on its first child and resets both children. Each child's own flag
	/// keeps it from calling ResetAgent a second time.
	/// </summary>
	private void Reset0(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, System.Object data)
	{
		if (rst0)
		{
			idx0 = 0;
			Reset1(agent, sender, data);
			Reset2(agent, sender, data);
			rst0 = false;
		}
	}
	
	private bool rst1 = false;
	
	/// <summary>
	/// Ticks action 1 with string parameter "_Gallop" and float 0 through the sender's TickAgent,
	/// so when another tree is the sender, that tree's dispatch and forwards handle the call.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick1(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, System.Object data)
	{
		rst1 = true;
		Behave.Runtime.BehaveResult result = sender.TickAgent(agent, 1, init1, sender, "_Gallop", 0, data);
		sender.LastTickedAction = 1;
		// init1 becomes true again after Success or Failure, so a later run of this action gets
		// its init phase; it stays false only while the action is Running.
		init1 = (result == Behave.Runtime.BehaveResult.Running ? false : true);
		if (result == Behave.Runtime.BehaveResult.Failure)
		{
			// Resetting right after the action ends means Reset0 later finds rst1 false and does
			// not reset it again.
			Reset1(agent, sender, data);
			return Behave.Runtime.BehaveResult.Failure; 
		} else if (result == Behave.Runtime.BehaveResult.Success)
		{
			Reset1(agent, sender, data);
			return Behave.Runtime.BehaveResult.Success; 
		}
		return Behave.Runtime.BehaveResult.Running;
	}
	
	/// <summary>
	/// Calls ResetAgent only if Tick1 has run since the last reset. For example, when the sequence
	/// fails in action 1, Reset0 skips action 8 because rst2 is still false.
	/// </summary>
	private void Reset1(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, System.Object data)
	{
		if (rst1)
		{
			init1 = true;
			sender.ResetAgent(agent, 1, sender, "_Gallop", 0, data);
			rst1 = false;
		}
	}
	
	private bool rst2 = false;
	
	/// <summary>
	/// Ticks action 8 with an empty string parameter and float 0, following the same init and reset
	/// pattern as Tick1.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick2(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, System.Object data)
	{
		rst2 = true;
		Behave.Runtime.BehaveResult result = sender.TickAgent(agent, 8, init2, sender, string.Empty, 0, data);
		sender.LastTickedAction = 8;
		init2 = (result == Behave.Runtime.BehaveResult.Running ? false : true);
		if (result == Behave.Runtime.BehaveResult.Failure)
		{
			Reset2(agent, sender, data);
			return Behave.Runtime.BehaveResult.Failure; 
		} else if (result == Behave.Runtime.BehaveResult.Success)
		{
			Reset2(agent, sender, data);
			return Behave.Runtime.BehaveResult.Success; 
		}
		return Behave.Runtime.BehaveResult.Running;
	}
	
	/// <summary>
	/// Counterpart of Reset1 for action 8, restoring init2 so the next run starts with its init
	/// phase.
	/// </summary>
	private void Reset2(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, System.Object data)
	{
		if (rst2)
		{
			init2 = true;
			sender.ResetAgent(agent, 8, sender, string.Empty, 0, data);
			rst2 = false;
		}
	}
}
