/*
 * Runs a two-step behaviour tree: action id 1 is ticked with the string "run" until it finishes,
 * then action id 8 is ticked with an empty string, and any failure ends the whole sequence. Tick
 * drives Tick0, which picks the current child, and each child calls back into the sender's
 * TickAgent or ResetAgent. Those look up the delegates stored for that action id and call the
 * first one that is set. If none is set, they call the agent's own methods, and failing that the
 * generic agent.Tick or agent.Reset. ReflectForwards fills those delegate fields by searching the
 * target's public methods and properties by name and signature. It runs from the agent constructor
 * and can be called again later.
 */
using System;
using System.Reflection;
using Behave.Runtime;

/// <summary>
/// Every path here works only with action ids 1 and 8. Any other id reaching TickAgent or
/// ResetAgent goes straight to the agent's generic Tick or Reset, and registering a forward for any
/// other id only logs an error.
/// </summary>
public class BTBehaviourLibraryC0T8 : Tree
{
	private float lastTickTime;
	private int lastTicked;

	/// <summary>
	/// Holds the init flag of the most recent TickAgent call, and TickInit reports it, so during a
	/// forwarded call it tells whether this is the first tick of the action.
	/// </summary>
	private bool m_Init;

    /// <summary>
    /// Action 1 can have up to three tick forms (full signature, Tree-only, property getter), two
    /// init forms and three reset forms, and action 8 has the same set. After any non-null
    /// registration through a Set*Forward method, at most one form of each kind stays non-null for
    /// an id.
    /// </summary>
    private TickForward AIFStartAnimation;
    private TickForwardShort AIFSStartAnimation;
    private TickForward ATFStartAnimation;
    private TickForwardShort ATFSStartAnimation;
    private TickForwardProperty ATFPStartAnimation;
    private ResetForward ARFStartAnimation;
    private ResetForwardShort ARFSStartAnimation;
    private ResetForwardProperty ARFPStartAnimation;
    private TickForward AIFEvadePlayer;
    private TickForwardShort AIFSEvadePlayer;
    private TickForward ATFEvadePlayer;
    private TickForwardShort ATFSEvadePlayer;
    private TickForwardProperty ATFPEvadePlayer;
    private ResetForward ARFEvadePlayer;
    private ResetForwardShort ARFSEvadePlayer;
    private ResetForwardProperty ARFPEvadePlayer;

    #region Node & Tree - State

    private int activeComponent = -1;

    /// <summary>
    /// Holds the action id being dispatched during TickAgent or ResetAgent. Every return path puts
    /// it back to -1, so outside those calls it is -1.
    /// </summary>
    private int activeID = -1;

    /// <summary>
    /// Copied from the sender at the start of each Tick and exposed through ActiveContext. Reset
    /// puts it back to Unknown.
    /// </summary>
    private BLBehaviourLibrary.ContextType activeContext = BLBehaviourLibrary.ContextType.Unknown;
    private BLBehaviourLibrary.ActionType lastTickedAction = BLBehaviourLibrary.ActionType.Unknown;
    private BLBehaviourLibrary.DecoratorType lastTickedDecorator = BLBehaviourLibrary.DecoratorType.Unknown;

    /// <summary>
    /// True when the next TickAgent call for child 1 or child 2 should run the action's init step.
    /// The child clears it while the action reports Running and sets it again on Success, Failure
    /// or reset.
    /// </summary>
    private bool init1 = true;
    private bool init2 = true;

    #endregion

    #region Generated Constructor - From Internal Struct
    /// <summary>
    /// Core.Init runs before the base Init(agent). When reflectAgent is true, the delegates are
    /// bound from the agent's own public members right away, so later dispatch can use them instead
    /// of the fallbacks.
    /// </summary>
    internal BTBehaviourLibraryC0T8(IAgent agent, bool reflectAgent)
	{
		Core.Init();

        Init(agent);

        if (reflectAgent)
        {
            ReflectForwards(agent);
        }

    }
    #endregion

    #region Generated Constructor - From Public Type
    internal BTBehaviourLibraryC0T8(IAgent agent) : this(agent, true)
	{
	}
	/// <summary>
	/// Binds no forwards. Until ReflectForwards or a Set*Forward method is called, TickAgent and
	/// ResetAgent can only reach the agent's own methods or its generic Tick and Reset.
	/// </summary>
	internal BTBehaviourLibraryC0T8()
	{
		Core.Init();
	}
	#endregion


	#region Frequency, State and Context Properties
	public override int ActiveContext
	{
		get { return (int)activeContext; }
	}
	public override float Frequency
	{
		get { return 0; }
	}
	/// <summary>
	/// This setter and LastTickedDecorator both write lastTicked, so that field holds whichever of
	/// the two was assigned last, as a plain int.
	/// </summary>
	public override int LastTickedAction
	{
		set
		{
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
		get { return "MOB.HugoEvade"; }
	}
	public override string ToString()
	{
		return Name;
	}
	public override bool TickInit
	{
		get { return m_Init; }
	}

	public override object AssetData
	{
	    get { return null; }
	}
	#endregion //Frequency, State and Context Properties

	#region Generated Tick (Root, does not reference a parent)
	/// <summary>
	/// If the sender is this tree, sender.ActiveContext returns the current activeContext, so the
	/// assignment leaves it unchanged.
	/// </summary>
	public override BehaveResult Tick(IAgent agent, Tree sender, object data)
	{
		activeContext = (BLBehaviourLibrary.ContextType)sender.ActiveContext;
		lastTickTime = Resources.Time;
		
		// A finished result (Success or Failure) resets the tree only when the tree was ticked as
		// its own sender. When another tree is the sender, Reset is not called here.
		BehaveResult executionResult = Tick0(agent, sender, data);
		if(executionResult != BehaveResult.Running && sender == this)
		{
			Reset(agent, sender, data);
		}
		return executionResult;
	}
	#endregion

	#region Generated Reset (Root)
	/// <summary>
	/// Clears the last-ticked markers and the context, then walks down the node resets. Reset0 does
	/// nothing if the sequence has not been ticked since its last reset.
	/// </summary>
	public override void Reset(IAgent agent, Tree sender, object data)
	{
		lastTickedAction = BLBehaviourLibrary.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibrary.DecoratorType.Unknown;

		activeContext = BLBehaviourLibrary.ContextType.Unknown;
			
		Reset0(agent, sender, data);
	}
	#endregion

	#region TickAgent Methods
	/// <summary>
	/// For ids 1 and 8 the init step runs first when init is true, then exactly one tick handler
	/// runs and its result is returned. Handlers are tried in order: full delegate, Tree-only
	/// delegate, property delegate, then the agent's own method. For example, with only
	/// ATFSEvadePlayer set, TickAgent(agent, 8, true, ...) runs the agent's InitEvadePlayerAction
	/// if the agent has that type, then returns ATFSEvadePlayer(sender).
	/// </summary>
	public override BehaveResult TickAgent(IAgent agent, int id, bool init, Tree sender, string stringParameter, float floatParameter, object data)
	{
		activeID = id;
		m_Init = init;
		switch (id)
		{
		case 1: 
			// Only a Failure from the init step stops the call, and it returns Failure without
			// ticking. Success or Running from init lets the tick step run within the same call.
			if (init)
			{
                if(AIFStartAnimation != null)
                {
                    if(AIFStartAnimation(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure)
                    {
                        activeID = -1;
                        return BehaveResult.Failure;
                    }
                }
                else if(AIFSStartAnimation != null)
                {
                    if(AIFSStartAnimation(sender) == BehaveResult.Failure)
                    {
                        activeID = -1;
                        return BehaveResult.Failure;
                    }
                }
                else if(agent is BABehaviourLibrary_BehaviourImpl)
                {
                    if(((BABehaviourLibrary_BehaviourImpl)agent).InitStartAnimationAction(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure)
                    {
                        activeID = -1;
                        return BehaveResult.Failure;
                    }
                }
			}
			if (ATFStartAnimation != null)
			{
				BehaveResult __result = ATFStartAnimation(sender, stringParameter, floatParameter, agent, data);
				activeID = -1;
				return __result;
			}
            else if (ATFSStartAnimation != null)
            {
                BehaveResult __result = ATFSStartAnimation(sender);
                activeID = -1;
                return __result;
            }
            else if (ATFPStartAnimation != null)
            {
                BehaveResult __result = ATFPStartAnimation();
                activeID = -1;
                return __result;
            }
            else if (agent is BABehaviourLibrary_BehaviourImpl)
			{
				BehaveResult __result = ((BABehaviourLibrary_BehaviourImpl)agent).TickStartAnimationAction(sender, stringParameter, floatParameter, agent, data);
				activeID = -1;
				return __result;
			}
			// This is reached when no tick delegate is set for the id and the agent is not
			// BABehaviourLibrary_BehaviourImpl. Control then falls through to the generic
			// agent.Tick below.
			break;
		case 8: 
			if (init)
			{
                if(AIFEvadePlayer != null)
                {
                    if(AIFEvadePlayer(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure)
                    {
                        activeID = -1;
                        return BehaveResult.Failure;
                    }
                }
                else if(AIFSEvadePlayer != null)
                {
                    if(AIFSEvadePlayer(sender) == BehaveResult.Failure)
                    {
                        activeID = -1;
                        return BehaveResult.Failure;
                    }
                }
                else if(agent is BABehaviourLibrary_BehaviourImpl)
                {
                    if(((BABehaviourLibrary_BehaviourImpl)agent).InitEvadePlayerAction(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure)
                    {
                        activeID = -1;
                        return BehaveResult.Failure;
                    }
                }
			}
			if (ATFEvadePlayer != null)
			{
				BehaveResult __result = ATFEvadePlayer(sender, stringParameter, floatParameter, agent, data);
				activeID = -1;
				return __result;
			}
            else if (ATFSEvadePlayer != null)
            {
                BehaveResult __result = ATFSEvadePlayer(sender);
                activeID = -1;
                return __result;
            }
            else if (ATFPEvadePlayer != null)
            {
                BehaveResult __result = ATFPEvadePlayer();
                activeID = -1;
                return __result;
            }
            else if (agent is BABehaviourLibrary_BehaviourImpl)
			{
				BehaveResult __result = ((BABehaviourLibrary_BehaviourImpl)agent).TickEvadePlayerAction(sender, stringParameter, floatParameter, agent, data);
				activeID = -1;
				return __result;
			}
			break;
		}

		// Also handles every id other than 1 and 8.
		BehaveResult __r = agent.Tick(sender, init);
		activeID = -1;
		return __r;
	}
	#endregion

	#region ResetAgent Methods
	/// <summary>
	/// Uses the same order as TickAgent: full delegate, Tree-only delegate, property delegate. When
	/// none is set, control reaches agent.Reset below.
	/// </summary>
	public override void ResetAgent(IAgent agent, int id, Tree sender, string stringParameter, float floatParameter, object data)
	{
		activeID = id;
		switch (id)
		{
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
                // The property form has no reset arguments, so the action's property setter always
                // receives Success.
                ARFPStartAnimation(BehaveResult.Success);
                activeID = -1;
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
				activeID = -1;
				return;
			}
            else if (ARFSEvadePlayer != null)
            {
                ARFSEvadePlayer(sender);
                activeID = -1;
                return;
            }
            else if (ARFPEvadePlayer != null)
            {
                ARFPEvadePlayer(BehaveResult.Success);
                activeID = -1;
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
	#endregion

	#region Forwards (Public Methods)
	/// <summary>
	/// Assigning a non-null delegate clears the Tree-only init form for the same id. Assigning null
	/// clears only the full form, and a Tree-only form set earlier stays active.
	/// </summary>
	public override void SetInitForward(int id, TickForward init)
	{
		switch (id)
		{
		case 1: 
			AIFStartAnimation = init;
            if(init != null)
            {
                AIFSStartAnimation = null;
            }
			break;
		case 8: 
			AIFEvadePlayer = init;
            if(init != null)
            {
                AIFSEvadePlayer = null;
            }
			break;
		default:
			// Stores nothing. It only logs the id and how the library classifies it.
			Resources.LogError("Unable to register init forward for ID " + id + " - IsAction: " + BLBehaviourLibrary.IsAction(id) + ", IsDecorator: " + BLBehaviourLibrary.IsDecorator(id) + ".");
			break;
		}
	}
    /// <summary>
    /// Mirror of the full-signature overload: a non-null Tree-only init clears the full init for
    /// that id.
    /// </summary>
    public override void SetInitForward(int id, TickForwardShort init)
    {
        switch (id)
        {
        case 1: 
            AIFSStartAnimation = init;
            if(init != null)
            {
                AIFStartAnimation = null;
            }
            break;
        case 8: 
            AIFSEvadePlayer = init;
            if(init != null)
            {
                AIFEvadePlayer = null;
            }
            break;
        default:
            Resources.LogError("Unable to register init forward for ID " + id + " - IsAction: " + BLBehaviourLibrary.IsAction(id) + ", IsDecorator: " + BLBehaviourLibrary.IsDecorator(id) + ".");
            break;
        }
    }

	/// <summary>
	/// A non-null full-signature tick clears both the Tree-only and the property tick for the id,
	/// so TickAgent sees only this one. A null argument removes only this form.
	/// </summary>
	public override void SetTickForward(int id, TickForward tick)
	{
		switch (id)
		{
		case 1: 
			ATFStartAnimation = tick;
            if(tick != null)
            {
                ATFSStartAnimation = null;
            }
            if(tick != null)
            {
                ATFPStartAnimation = null;
            }
			break;
		case 8: 
			ATFEvadePlayer = tick;
            if(tick != null)
            {
                ATFSEvadePlayer = null;
            }
            if(tick != null)
            {
                ATFPEvadePlayer = null;
            }
			break;
		default:
			Resources.LogError("Unable to register tick forward for ID " + id + " - IsAction: " + BLBehaviourLibrary.IsAction(id) + ", IsDecorator: " + BLBehaviourLibrary.IsDecorator(id) + ".");
			break;
		}
	}
	/// <summary>
	/// A non-null property tick clears the full and Tree-only forms, so it becomes the one
	/// TickAgent uses. TickAgent checks it after those two forms.
	/// </summary>
	public override void SetTickForward(int id, TickForwardProperty tick)
	{
	    switch (id)
	    {
	    case 1:
	        ATFPStartAnimation = tick;
	        if(tick != null)
	        {
	            ATFStartAnimation = null;
	        }
	        if(tick != null)
	        {
	            ATFSStartAnimation = null;
	        }
	        break;
	    case 8:
	        ATFPEvadePlayer = tick;
	        if(tick != null)
	        {
	            ATFEvadePlayer = null;
	        }
	        if(tick != null)
	        {
	            ATFSEvadePlayer = null;
	        }
	        break;
	    default:
	        Resources.LogError("Unable to register tick forward for ID " + id + " - IsAction: " + BLBehaviourLibrary.IsAction(id) + ", IsDecorator: " + BLBehaviourLibrary.IsDecorator(id) + ".");
	        break;
	    }
	}
	/// <summary>
	/// A non-null Tree-only tick clears the full and property forms for the id.
	/// </summary>
	public override void SetTickForward(int id, TickForwardShort tick)
	{
		switch (id)
		{
		case 1: 
			ATFSStartAnimation = tick;
            if(tick != null)
            {
                ATFStartAnimation = null;
            }
            if(tick != null)
            {
                ATFPStartAnimation = null;
            }
			break;
		case 8: 
			ATFSEvadePlayer = tick;
            if(tick != null)
            {
                ATFEvadePlayer = null;
            }
            if(tick != null)
            {
                ATFPEvadePlayer = null;
            }
			break;
		default:
			Resources.LogError("Unable to register tick forward for ID " + id + " - IsAction: " + BLBehaviourLibrary.IsAction(id) + ", IsDecorator: " + BLBehaviourLibrary.IsDecorator(id) + ".");
			break;
		}
	}

	/// <summary>
	/// Same clearing rule as the tick setters, applied to the three reset forms of the id.
	/// </summary>
	public override void SetResetForward(int id, ResetForward reset)
	{
		switch (id)
		{
		case 1: 
			ARFStartAnimation = reset;
            if(reset != null)
            {
                ARFSStartAnimation = null;
            }
            if(reset != null)
            {
                ARFPStartAnimation = null;
            }
			break;
		case 8: 
			ARFEvadePlayer = reset;
            if(reset != null)
            {
                ARFSEvadePlayer = null;
            }
            if(reset != null)
            {
                ARFPEvadePlayer = null;
            }
			break;
		default:
			Resources.LogError("Unable to register reset forward for ID " + id + " - IsAction: " + BLBehaviourLibrary.IsAction(id) + ", IsDecorator: " + BLBehaviourLibrary.IsDecorator(id) + ".");
			break;
		}
	}
    /// <summary>
    /// A non-null property reset clears the other two reset forms. ResetAgent then calls it with
    /// Success.
    /// </summary>
    public override void SetResetForward(int id, ResetForwardProperty reset)
    {
        switch (id)
        {
        case 1: 
            ARFPStartAnimation = reset;
            if(reset != null)
            {
                ARFStartAnimation = null;
            }
            if(reset != null)
            {
                ARFSStartAnimation = null;
            }
            break;
        case 8: 
            ARFPEvadePlayer = reset;
            if(reset != null)
            {
                ARFEvadePlayer = null;
            }
            if(reset != null)
            {
                ARFSEvadePlayer = null;
            }
            break;
        default:
            Resources.LogError("Unable to register reset forward for ID " + id + " - IsAction: " + BLBehaviourLibrary.IsAction(id) + ", IsDecorator: " + BLBehaviourLibrary.IsDecorator(id) + ".");
            break;
        }
    }
    /// <summary>
    /// A non-null Tree-only reset clears the full and property reset forms for the id.
    /// </summary>
    public override void SetResetForward(int id, ResetForwardShort reset)
	{
		switch (id)
		{
		case 1: 
			ARFSStartAnimation = reset;
            if(reset != null)
            {
                ARFStartAnimation = null;
            }
            if(reset != null)
            {
                ARFPStartAnimation = null;
            }
			break;
		case 8: 
			ARFSEvadePlayer = reset;
            if(reset != null)
            {
                ARFEvadePlayer = null;
            }
            if(reset != null)
            {
                ARFPEvadePlayer = null;
            }
			break;
		default:
			Resources.LogError("Unable to register reset forward for ID " + id + " - IsAction: " + BLBehaviourLibrary.IsAction(id) + ", IsDecorator: " + BLBehaviourLibrary.IsDecorator(id) + ".");
			break;
		}
	}

    /// <summary>
    /// Binds the forwards for both actions from the target's public instance members. It tries
    /// methods named Init/Tick/Reset plus the action name plus "Action". A null target changes
    /// nothing, and an action with no matching member keeps whatever forward it already had.
    /// </summary>
    public override void ReflectForwards(object target)
    {
        if (target == null)
        {
            return;
        }

        Type type = target.GetType();
        MethodInfo init, tick, reset;
        PropertyInfo prop;

        // Flags recording which form was found for each kind, so the matching delegate type is
        // used when the delegate is created. They are reset before the second action is searched.
        bool AIFUseShort = false;
        bool ATFUseShort = false;
        bool ARFUseShort = false;

        bool ATFUseProperty = false;
        bool ARFUseProperty = false;
        // First tries the full signature (Tree, string, float, IAgent, object). A match with the
        // wrong return type is dropped: init and tick must return BehaveResult, and reset must
        // return void.
        init = type.GetMethod("InitStartAnimationAction", BindingFlags.InvokeMethod | BindingFlags.Instance | BindingFlags.Public, null, new Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
        if (init != null && init.ReturnType != typeof(BehaveResult))
        {
            init = null;
        }
        tick = type.GetMethod("TickStartAnimationAction", BindingFlags.InvokeMethod | BindingFlags.Instance | BindingFlags.Public, null, new Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
        if (tick != null && tick.ReturnType != typeof(BehaveResult))
        {
            tick = null;
        }
        reset = type.GetMethod("ResetStartAnimationAction", BindingFlags.InvokeMethod | BindingFlags.Instance | BindingFlags.Public, null, new Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
        if (reset != null && reset.ReturnType != typeof(void))
        {
            reset = null;
        }
        // Falls back to a method that takes only a Tree, checked against the same return type. A
        // short form counts only if the full form was not found.
        if (init == null)
        {
            init = type.GetMethod("InitStartAnimationAction", BindingFlags.InvokeMethod | BindingFlags.Instance | BindingFlags.Public, null, new Type[] { typeof(Tree) }, null);
            if (init != null && init.ReturnType != typeof(BehaveResult))
            {
                init = null;
            }
            AIFUseShort = init != null;
        }
        if (tick == null)
        {
            tick = type.GetMethod("TickStartAnimationAction", BindingFlags.InvokeMethod | BindingFlags.Instance | BindingFlags.Public, null, new Type[] { typeof(Tree) }, null);
            if (tick != null && tick.ReturnType != typeof(BehaveResult))
            {
                tick = null;
            }
            ATFUseShort = tick != null;
        }
        if (reset == null)
        {
            reset = type.GetMethod("ResetStartAnimationAction", BindingFlags.InvokeMethod | BindingFlags.Instance | BindingFlags.Public, null, new Type[] { typeof(Tree) }, null);
            if (reset != null && reset.ReturnType != typeof(void))
            {
                reset = null;
            }
            ARFUseShort = reset != null;
        }

        // A public non-indexed BehaveResult property named after the action fills only what is
        // still missing. Its getter becomes the tick and its setter the reset. The property is
        // never used for init.
        prop = type.GetProperty("StartAnimationAction", BindingFlags.InvokeMethod | BindingFlags.Instance | BindingFlags.Public, null, typeof(BehaveResult), new Type[0], null);
        if(prop != null)
        {
            if(tick == null)
            {
                tick = prop.GetGetMethod();
                ATFUseProperty = true;
            }
            if(reset == null)
            {
                // If the property has no public setter, reset stays null. Nothing is registered
                // then, even though the property flag is set.
                reset = prop.GetSetMethod();
                ARFUseProperty = true;
            }
        }


        // Registration goes through the Set*Forward methods, so each bound delegate also clears
        // the other forms of its kind. For example, a target with only a full
        // TickStartAnimationAction replaces any earlier short or property tick for id 1.
        if (init != null)
        {
            if (AIFUseShort)
            {
                SetInitForward(1, (TickForwardShort)Delegate.CreateDelegate(typeof(TickForwardShort), target, init));
            }
            else
            {
                SetInitForward(1, (TickForward)Delegate.CreateDelegate(typeof(TickForward), target, init));
            }
        }
        if (tick != null)
        {
            if(ATFUseProperty)
            {
                SetTickForward(1, (TickForwardProperty)Delegate.CreateDelegate(typeof(TickForwardProperty), target, tick));
            }
            else if (ATFUseShort)
            {
                SetTickForward(1, (TickForwardShort)Delegate.CreateDelegate(typeof(TickForwardShort), target, tick));
            }
            else
            {
                SetTickForward(1, (TickForward)Delegate.CreateDelegate(typeof(TickForward), target, tick));
            }
        }
        if (reset != null)
        {
            if(ARFUseProperty)
            {
                SetResetForward(1, (ResetForwardProperty)Delegate.CreateDelegate(typeof(ResetForwardProperty), target, reset));
            }
            else if (ARFUseShort)
            {
                SetResetForward(1, (ResetForwardShort)Delegate.CreateDelegate(typeof(ResetForwardShort), target, reset));
            }
            else
            {
                SetResetForward(1, (ResetForward)Delegate.CreateDelegate(typeof(ResetForward), target, reset));
            }
        }
        // Clears the form flags so results found for action 1 do not leak into the search for
        // action 8.
        AIFUseShort = false;
        ATFUseShort = false;
        ARFUseShort = false;
        
        ATFUseProperty = false;
        ARFUseProperty = false;
        // The same search is repeated for action 8, using the EvadePlayer member names.
        init = type.GetMethod("InitEvadePlayerAction", BindingFlags.InvokeMethod | BindingFlags.Instance | BindingFlags.Public, null, new Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
        if (init != null && init.ReturnType != typeof(BehaveResult))
        {
            init = null;
        }
        tick = type.GetMethod("TickEvadePlayerAction", BindingFlags.InvokeMethod | BindingFlags.Instance | BindingFlags.Public, null, new Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
        if (tick != null && tick.ReturnType != typeof(BehaveResult))
        {
            tick = null;
        }
        reset = type.GetMethod("ResetEvadePlayerAction", BindingFlags.InvokeMethod | BindingFlags.Instance | BindingFlags.Public, null, new Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
        if (reset != null && reset.ReturnType != typeof(void))
        {
            reset = null;
        }
        if (init == null)
        {
            init = type.GetMethod("InitEvadePlayerAction", BindingFlags.InvokeMethod | BindingFlags.Instance | BindingFlags.Public, null, new Type[] { typeof(Tree) }, null);
            if (init != null && init.ReturnType != typeof(BehaveResult))
            {
                init = null;
            }
            AIFUseShort = init != null;
        }
        if (tick == null)
        {
            tick = type.GetMethod("TickEvadePlayerAction", BindingFlags.InvokeMethod | BindingFlags.Instance | BindingFlags.Public, null, new Type[] { typeof(Tree) }, null);
            if (tick != null && tick.ReturnType != typeof(BehaveResult))
            {
                tick = null;
            }
            ATFUseShort = tick != null;
        }
        if (reset == null)
        {
            reset = type.GetMethod("ResetEvadePlayerAction", BindingFlags.InvokeMethod | BindingFlags.Instance | BindingFlags.Public, null, new Type[] { typeof(Tree) }, null);
            if (reset != null && reset.ReturnType != typeof(void))
            {
                reset = null;
            }
            ARFUseShort = reset != null;
        }

        prop = type.GetProperty("EvadePlayerAction", BindingFlags.InvokeMethod | BindingFlags.Instance | BindingFlags.Public, null, typeof(BehaveResult), new Type[0], null);
        if(prop != null)
        {
            if(tick == null)
            {
                tick = prop.GetGetMethod();
                ATFUseProperty = true;
            }
            if(reset == null)
            {
                reset = prop.GetSetMethod();
                ARFUseProperty = true;
            }
        }


        if (init != null)
        {
            if (AIFUseShort)
            {
                SetInitForward(8, (TickForwardShort)Delegate.CreateDelegate(typeof(TickForwardShort), target, init));
            }
            else
            {
                SetInitForward(8, (TickForward)Delegate.CreateDelegate(typeof(TickForward), target, init));
            }
        }
        if (tick != null)
        {
            if(ATFUseProperty)
            {
                SetTickForward(8, (TickForwardProperty)Delegate.CreateDelegate(typeof(TickForwardProperty), target, tick));
            }
            else if (ATFUseShort)
            {
                SetTickForward(8, (TickForwardShort)Delegate.CreateDelegate(typeof(TickForwardShort), target, tick));
            }
            else
            {
                SetTickForward(8, (TickForward)Delegate.CreateDelegate(typeof(TickForward), target, tick));
            }
        }
        if (reset != null)
        {
            if(ARFUseProperty)
            {
                SetResetForward(8, (ResetForwardProperty)Delegate.CreateDelegate(typeof(ResetForwardProperty), target, reset));
            }
            else if (ARFUseShort)
            {
                SetResetForward(8, (ResetForwardShort)Delegate.CreateDelegate(typeof(ResetForwardShort), target, reset));
            }
            else
            {
                SetResetForward(8, (ResetForward)Delegate.CreateDelegate(typeof(ResetForward), target, reset));
            }
        }
    }
	#endregion


	#region Node and Decorator Methods

	#region Method Tick0
	/// <summary>
	/// Index of the current child in the sequence: 0 runs Tick1 and 1 runs Tick2. It reaches 2 only
	/// just before the reset that sets it back to 0.
	/// </summary>
	private int idx0 = 0;
	/// <summary>
	/// Marks that the sequence has been ticked since its last reset, so Reset0 has work to do.
	/// </summary>
	private bool rst0 = false;
	/// <summary>
	/// Runs at most one child per call. For example, when child 1 succeeds, idx0 becomes 1 and the
	/// call returns Running. The next call ticks child 2, and its Success makes idx0 2, which
	/// resets the sequence and returns Success. A Failure from either child resets the sequence and
	/// returns Failure at once.
	/// </summary>
	private BehaveResult Tick0(IAgent agent, Tree sender, object data)
	{
		rst0 = true;
		BehaveResult result1;
		switch (idx0)
		{
		case 0: 
			result1 = Tick1(agent, sender, data);
			break;
		case 1: 
			result1 = Tick2(agent, sender, data);
			break;
		// An index past the last child is treated as a finished sequence: it resets and reports
		// Success.
		default:
			Reset0(agent, sender, data);
			return BehaveResult.Success;
		}
		switch (result1)
		{
		case BehaveResult.Success:
			{
				idx0++;
				if (idx0 >= 2)
				{
					Reset0(agent, sender, data);
					return BehaveResult.Success;
				}
				// After a child succeeds, the sequence reports Running even when the next child
				// has not started yet, so the next child first runs on the following tick.
				return BehaveResult.Running;
			}
		case BehaveResult.Failure:
			{
				Reset0(agent, sender, data);
				return BehaveResult.Failure;
			}
		}
		// Reached when the child is still Running.
		return BehaveResult.Running;
	}
	/// <summary>
	/// Resets both children, but each child's reset runs only if that child was ticked since its
	/// last reset.
	/// </summary>
	private void Reset0(IAgent agent, Tree sender, object data)
	{
		if (!rst0)
		{
			return;
		}
			
		idx0 = 0;
		Reset1(agent, sender, data);
		Reset2(agent, sender, data);
		rst0 = false;
	}
	#endregion

	#region Method Tick1
	/// <summary>
	/// True while child 1 has been ticked but not yet reset. It keeps Reset1 from calling
	/// ResetAgent for an action that never ran.
	/// </summary>
	private bool rst1 = false;
	private BehaveResult Tick1(IAgent agent, Tree sender, object data)
	{
		rst1 = true;
		// The sender receives the action id, the init flag, the string parameter "run" and a zero
		// float. With a forwarded sender these go to the delegates or the agent through TickAgent.
		BehaveResult result1 = sender.TickAgent(agent, 1, init1, sender, @"run", 0F, data);
		{
			// Recorded after the call, so during TickAgent the sender still holds the previously
			// ticked action.
			sender.LastTickedAction = (int)1;
		}
		// Running clears the flag, so the next tick of this action skips its init step. A finished
		// result sets it, so the next run starts with init again.
		init1 = result1 != BehaveResult.Running;
		if (result1 == BehaveResult.Success)
		{
			// A finished action is reset at once, which calls ResetAgent for id 1 before the
			// sequence moves on.
			Reset1(agent, sender, data);
			return BehaveResult.Success;
		}
		if (result1 == BehaveResult.Failure)
		{
			Reset1(agent, sender, data);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	/// <summary>
	/// Puts init1 back so a restarted action runs its init step again.
	/// </summary>
	private void Reset1(IAgent agent, Tree sender, object data)
	{
		if (!rst1)
		{
			return;
		}
		init1 = true;
		sender.ResetAgent(agent, 1, sender, @"run", 0F, data);
		rst1 = false;
	}
	#endregion

	#region Method Tick2
	private bool rst2 = false;
	private BehaveResult Tick2(IAgent agent, Tree sender, object data)
	{
		rst2 = true;
		// Same pattern as Tick1 for action id 8, but with an empty string parameter.
		BehaveResult result1 = sender.TickAgent(agent, 8, init2, sender, "", 0F, data);
		{
			sender.LastTickedAction = (int)8;
		}
		// Cleared while the action is Running, so only the first tick of each run does the init
		// step.
		init2 = result1 != BehaveResult.Running;
		if (result1 == BehaveResult.Success)
		{
			Reset2(agent, sender, data);
			return BehaveResult.Success;
		}
		if (result1 == BehaveResult.Failure)
		{
			Reset2(agent, sender, data);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	/// <summary>
	/// Resets action 8 through the sender only if Tick2 ran since the last reset. It also sets
	/// init2 back to true.
	/// </summary>
	private void Reset2(IAgent agent, Tree sender, object data)
	{
		if (!rst2)
		{
			return;
		}
		init2 = true;
		sender.ResetAgent(agent, 8, sender, "", 0F, data);
		rst2 = false;
	}
	#endregion

	#endregion
}
