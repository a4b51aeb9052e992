/*
 * Runs a one-action behaviour tree whose single action (ID 1) is sent through the tree's TickAgent
 * and ResetAgent with the string "gethit" and 0.0. Tick goes to Tick0, then Tick1, then
 * sender.TickAgent, which calls the delegate registered for ID 1 if there is one. Otherwise it
 * calls the matching method on a BABehaviourLibrary_BehaviourImpl agent, or falls back to
 * agent.Tick or agent.Reset. Delegates are set directly through the SetInitForward, SetTickForward
 * and SetResetForward overloads, or found by ReflectForwards on the agent when the tree is built.
 * The flags init1, rst0 and rst1 carry state between ticks: whether the next action tick is its
 * first, and whether a reset still has to be run.
 */
using Behave.Runtime;

/// <summary>
/// The only action ID this tree handles is 1; any other ID is logged as an error in the setters and
/// sent straight to the agent in TickAgent.
/// </summary>
public class BTBehaviourLibraryC0T23 : Tree    {
	private float       lastTickTime;
	/// <summary>
	/// Both setters write here, so it holds whichever action or decorator value was set last, cast
	/// to int.
	/// </summary>
	private int         lastTicked;
    /// <summary>
    /// Holds the init flag of the most recent TickAgent call, which TickInit returns.
    /// </summary>
    private bool m_Init;

    //TickForwards
	private TickForward      AIFStartAnimation;
	private TickForwardShort AIFSStartAnimation;
	private TickForward      ATFStartAnimation;
	private TickForwardShort ATFSStartAnimation;
	private TickForwardProperty ATFPStartAnimation;
	private ResetForward      ARFStartAnimation;
	private ResetForwardShort ARFSStartAnimation;
	private ResetForwardProperty ARFPStartAnimation;
    internal BTBehaviourLibraryC0T23( IAgent agent, bool reflectAgent )
    {
		// -1 and Unknown mean nothing is active; init1 starts true so the first action tick is
		// sent with init set.
		activeComponent = -1;
		activeID = -1;
	activeContext = BLBehaviourLibrary.ContextType.Unknown;
	lastTickedAction = BLBehaviourLibrary.ActionType.Unknown;
	lastTickedDecorator = BLBehaviourLibrary.DecoratorType.Unknown;
	        init1 = true;
        Core.Init();
        Init(agent);

        // When true, delegates for ID 1 are looked up on the agent by reflection and registered.
        if (reflectAgent)
        {
            this.ReflectForwards(agent);
        }
    }
	private int activeComponent;
	private int activeID;
	private BLBehaviourLibrary.ContextType activeContext;
	private BLBehaviourLibrary.ActionType lastTickedAction;
	private BLBehaviourLibrary.DecoratorType lastTickedDecorator;
	private bool init1;
    /// <summary>
    /// The one-argument constructor always reflects the agent.
    /// </summary>
    internal BTBehaviourLibraryC0T23( IAgent agent) : this(agent, true) { }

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
			return 0.0f;
		}
	}
	
	/// <summary>
	/// Write-only; Tick1 sets it to 1 on the sender after each action tick.
	/// </summary>
	public override int LastTickedAction 
	{
		set
		{
			this.lastTickedAction = (BLBehaviourLibrary.ActionType)value;
			this.lastTicked = (int)lastTickedAction;
		}
	}
	
	public override int LastTickedDecorator 
	{
		set
		{
			this.lastTickedDecorator = (BLBehaviourLibrary.DecoratorType)value;
			this.lastTicked = (int)lastTickedDecorator;
		}
	}
	
    public override string Name
    {
        get
        {
            return "MOB.SkeletonsHit";
        }
    }

    public override string ToString()
    {
        return "MOB.SkeletonsHit";
    }

    public override bool TickInit
    {
        get
        {
            return m_Init;
        }
    }

    public override object AssetData
    {
        get
        {
            return null;
        }
    }

    /// <summary>
    /// Copies the sender's active context, stamps the tick time, then runs the root node.
    /// </summary>
    public override BehaveResult Tick(IAgent agent, Tree sender, object data)
    {
		activeContext = (BLBehaviourLibrary.ContextType)sender.ActiveContext;
		lastTickTime = Resources.Time;
        BehaveResult result = Tick0(agent, sender, data);
        // The full Reset runs only when this tree is ticking itself and the result is Success or
        // Failure. Tick0 has already run Reset0 by then, and rst0 is now false, so the second
        // Reset0 returns at once; this call only clears the action, decorator and context fields.
        if (result != BehaveResult.Running && sender == this)  {
	        Reset( agent, sender, data );
        }
        return result;
    }
	
	/// <summary>
	/// Clears the last-ticked fields and the context, then resets the node chain. The rst flags
	/// keep nodes that are already reset from being reset again.
	/// </summary>
	public override void Reset( IAgent agent, Tree sender, object data )
	{
		lastTickedAction = BLBehaviourLibrary.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibrary.DecoratorType.Unknown;
		activeContext = BLBehaviourLibrary.ContextType.Unknown;

	    Reset0(agent, sender, data);
	}
	
	/// <summary>
	/// While a call is being forwarded, activeID holds the ID; it goes back to -1 before any
	/// return.
	/// </summary>
	public override BehaveResult TickAgent( IAgent agent, int id, bool init, Tree sender, string stringParameter, float floatParameter, object data )
	{
		activeID = id;
		this.m_Init = init;
		switch(id)
		{
            case 1:
				// On an init tick, the init handler is tried first: a full-signature delegate,
				// then the short one, then the agent's own method. Success from any of them ends
				// the tick with Success; any other result falls through to the normal tick
				// handlers below.
				if( init )
				{
		            if(this.AIFStartAnimation != null)
					{
						if(this.AIFStartAnimation(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Success)
						{
							activeID = -1;
							return BehaveResult.Success;
						}
					}
		            else if(this.AIFSStartAnimation != null)
					{
						if(this.AIFSStartAnimation(sender) == BehaveResult.Success)
						{
							activeID = -1;
							return BehaveResult.Success;
						}
					}
					else if (agent is BABehaviourLibrary_BehaviourImpl )
					{
                        if( ((BABehaviourLibrary_BehaviourImpl)agent).InitStartAnimationAction(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Success)
						{
							activeID = -1;
							return BehaveResult.Success;
                        }
					}
				}

	            // Tick handlers are tried in this order: full delegate, short delegate, property
	            // delegate, agent method. The first one present decides the result; if none is
	            // present, control breaks out to agent.Tick.
	            if(this.ATFStartAnimation != null)
				{
					BehaveResult tickResult = ATFStartAnimation(sender, stringParameter, floatParameter, agent, data);
					activeID = -1;
					return tickResult;
				}
	            else if(this.ATFSStartAnimation != null)
				{
					BehaveResult tickResult = ATFSStartAnimation(sender);
					activeID = -1;
					return tickResult;
				}
	            else if(this.ATFPStartAnimation != null)
				{
					BehaveResult tickResult = ATFPStartAnimation();
					activeID = -1;
					return tickResult;
				}
	            else if (agent is BABehaviourLibrary_BehaviourImpl)
				{
					BehaveResult tickResult = ((BABehaviourLibrary_BehaviourImpl)agent).TickStartAnimationAction(sender, stringParameter, floatParameter, agent, data);
					activeID = -1;
					return tickResult;
                }
                break;
		}

        // We reach agent raw methods only in case of an error (not registered or into the agent responding No)
        BehaveResult agentResult = agent.Tick(sender, init);
	    activeID = -1;
        return agentResult;
	}
	
	
	/// <summary>
	/// Picks the reset handler in the same order as the tick handlers and clears activeID
	/// afterwards.
	/// </summary>
	public override void ResetAgent( IAgent agent, int id, Tree sender, string stringParameter, float floatParameter, object data )
	{
		activeID = id;
		switch(id)
		{
            case 1:
	            if(this.ARFStartAnimation != null)
				{
					ARFStartAnimation(sender, stringParameter, floatParameter, agent, data);
					activeID = -1;
					return;
				}
	            else if(this.ARFSStartAnimation != null)
				{
					ARFSStartAnimation(sender);
					activeID = -1;
					return;
				}
	            else if(this.ARFPStartAnimation != null)
				{
					// A property-based reset is the property setter, so it is given
					// BehaveResult.Failure as its value.
					ARFPStartAnimation(BehaveResult.Failure);
					activeID = -1;
					return;
				}
	            else if (agent is BABehaviourLibrary_BehaviourImpl)
				{
                    ((BABehaviourLibrary_BehaviourImpl)agent).ResetStartAnimationAction(sender, stringParameter, floatParameter, agent, data);
                }
                // Control reaches this break after the agent's ResetStartAnimationAction runs, and
                // when no reset handler exists at all; in both cases agent.Reset(sender) below is
                // also called.
                break;
		}

        // We reach agent raw methods only in case of an error (not registered or into the agent responding No)
        agent.Reset(sender);
        activeID = -1;
	}

	/// <summary>
	/// A null argument clears only this field and leaves the short init delegate as it was.
	/// </summary>
	public override void SetInitForward(int id, TickForward init)
	{
		switch(id)
		{
		case 1:
			AIFStartAnimation = init;
			if( init != null )
			{
				AIFSStartAnimation = null;
			}
		break;
		// Any ID other than 1 is only logged; nothing is stored.
		default:
			Resources.LogError("Unable to register init forward for ID " + id + " - IsAction: " + BLBehaviourLibrary.IsAction(id) + ", IsDecorator: " + BLBehaviourLibrary.IsDecorator(id) + ".");
		break;
		}
	}

	/// <summary>
	/// For example, registering a non-null TickForward after a TickForwardProperty clears
	/// ATFPStartAnimation, so TickAgent then calls the new delegate. Passing null afterwards clears
	/// ATFStartAnimation only, so TickAgent falls back to the agent method.
	/// </summary>
	public override void SetTickForward(int id, TickForward tick)
	{
		switch(id)
		{
		case 1:
			ATFStartAnimation = tick;
			if( tick != null )
			{
				ATFSStartAnimation = null;
			}
			if( tick != null )
			{
				ATFPStartAnimation = null;
			}
		break;
		default:
			Resources.LogError("Unable to register tick forward for ID " + id + " - IsAction: " + BLBehaviourLibrary.IsAction(id) + ", IsDecorator: " + BLBehaviourLibrary.IsDecorator(id) + ".");
		break;
		}
	}

	public override void SetResetForward(int id, ResetForward reset)
	{
		switch(id)
		{
		case 1:
			ARFStartAnimation = reset;
			if( reset != null )
			{
				ARFSStartAnimation = null;
			}
			if( reset != null )
			{
				ARFPStartAnimation = null;
			}
		break;
		default:
			Resources.LogError("Unable to register reset forward for ID " + id + " - IsAction: " + BLBehaviourLibrary.IsAction(id) + ", IsDecorator: " + BLBehaviourLibrary.IsDecorator(id) + ".");
		break;
		}
	}


	public override void SetInitForward(int id, TickForwardShort init)
	{
		switch(id)
		{
		case 1:
			AIFSStartAnimation = init;
			if( init != null )
			{
				AIFStartAnimation = null;
			}
		break;
		default:
			Resources.LogError("Unable to register init forward for ID " + id + " - IsAction: " + BLBehaviourLibrary.IsAction(id) + ", IsDecorator: " + BLBehaviourLibrary.IsDecorator(id) + ".");
		break;
		}
	}

	public override void SetTickForward(int id, TickForwardShort tick)
	{
		switch(id)
		{
		case 1:
			ATFSStartAnimation = tick;
			if( tick != null )
			{
				ATFStartAnimation = null;
			}
			if( tick != null )
			{
				ATFPStartAnimation = null;
			}
		break;
		default:
			Resources.LogError("Unable to register tick forward for ID " + id + " - IsAction: " + BLBehaviourLibrary.IsAction(id) + ", IsDecorator: " + BLBehaviourLibrary.IsDecorator(id) + ".");
		break;
		}
	}

	public override void SetResetForward(int id, ResetForwardShort reset)
	{
		switch(id)
		{
		case 1:
			ARFSStartAnimation = reset;
			if( reset != null )
			{
				ARFStartAnimation = null;
			}
			if( reset != null )
			{
				ARFPStartAnimation = null;
			}
		break;
		default:
			Resources.LogError("Unable to register reset forward for ID " + id + " - IsAction: " + BLBehaviourLibrary.IsAction(id) + ", IsDecorator: " + BLBehaviourLibrary.IsDecorator(id) + ".");
		break;
		}
	}


	/// <summary>
	/// The property delegate takes no arguments, so TickAgent calls it without sender, parameters
	/// or data.
	/// </summary>
	public override void SetTickForward(int id, TickForwardProperty tick)
	{
		switch(id)
		{
		case 1:
			ATFPStartAnimation = tick;
			if( tick != null )
			{
				ATFStartAnimation = null;
			}
			if( tick != null )
			{
				ATFSStartAnimation = null;
			}
		break;
		default:
			Resources.LogError("Unable to register tick forward for ID " + id + " - IsAction: " + BLBehaviourLibrary.IsAction(id) + ", IsDecorator: " + BLBehaviourLibrary.IsDecorator(id) + ".");
		break;
		}
	}

	public override void SetResetForward(int id, ResetForwardProperty reset)
	{
		switch(id)
		{
		case 1:
			ARFPStartAnimation = reset;
			if( reset != null )
			{
				ARFStartAnimation = null;
			}
			if( reset != null )
			{
				ARFSStartAnimation = null;
			}
		break;
		default:
			Resources.LogError("Unable to register reset forward for ID " + id + " - IsAction: " + BLBehaviourLibrary.IsAction(id) + ", IsDecorator: " + BLBehaviourLibrary.IsDecorator(id) + ".");
		break;
		}
	}

	/// <summary>
	/// Registers or unregisters required forwards, based on reflection of the target object
	/// </summary>
	public override void ReflectForwards(object target)
	{
		// Nothing happens for a null target. A handler that is not found leaves the matching field
		// as it was, because registration only happens for the methods that were found.
		if (target != null)
		{
			System.Type type = target.GetType();

			System.Reflection.MethodInfo tickInit, tickTick, tickReset;
			System.Reflection.PropertyInfo tickProperty;

			bool isShortInit, isShortTick, isShortReset;
			isShortInit = isShortTick = isShortReset = false;

			bool isPropertyTick, isPropertyReset;
			isPropertyTick = isPropertyReset = false;

			// --------------------------------------------------------------------------------------
			// Find the methods and check if they are valid

			// Init forward
			tickInit = type.GetMethod("InitStartAnimationAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, new System.Type[] { typeof (Tree), typeof (System.String), typeof (System.Single), typeof (IAgent), typeof (System.Object) }, null);
			// A method with the right name and parameters but the wrong return type is treated as
			// not found, so the shorter signature is tried next.
			if (tickInit == null || tickInit.ReturnType != typeof(BehaveResult)) tickInit = null;

			// Tick forward
			tickTick = type.GetMethod("TickStartAnimationAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, new System.Type[] { typeof (Tree), typeof (System.String), typeof (System.Single), typeof (IAgent), typeof (System.Object) }, null);
			if (tickTick == null || tickTick.ReturnType != typeof(BehaveResult)) tickTick = null;

			// Reset forward
			tickReset = type.GetMethod("ResetStartAnimationAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, new System.Type[] { typeof (Tree), typeof (System.String), typeof (System.Single), typeof (IAgent), typeof (System.Object) }, null);
			if (tickReset == null || tickReset.ReturnType != typeof(void)) tickReset = null;


			// Fallback: reduced param count methods

			// Init
			if (tickInit == null)
			{
				// The single-parameter (Tree) form is only looked up when the full signature was
				// not found; the isShort flags pick the delegate type used at registration.
				tickInit = type.GetMethod("InitStartAnimationAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, new System.Type[] { typeof (Tree) }, null);
				if (tickInit == null || tickInit.ReturnType != typeof(BehaveResult)) tickInit = null;
				isShortInit = (tickInit != null);
			}

			// Tick
			if (tickTick == null)
			{
				tickTick = type.GetMethod("TickStartAnimationAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, new System.Type[] { typeof (Tree) }, null);
				if (tickTick == null || tickTick.ReturnType != typeof(BehaveResult)) tickTick = null;
				isShortTick = (tickTick != null);
			}

			// Reset
			if (tickReset == null)
			{
				tickReset = type.GetMethod("ResetStartAnimationAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, new System.Type[] { typeof (Tree) }, null);
				if (tickReset == null || tickReset.ReturnType != typeof(void)) tickReset = null;
				isShortReset = (tickReset != null);
			}

			// --------------------------------------------------------------------------------------			
			// Fallback: property (tick/reset only)

			tickProperty = type.GetProperty("StartAnimationAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, typeof(BehaveResult), new System.Type[] { }, null);
			// Only a BehaveResult property with no index parameters qualifies. Its getter stands
			// in for the tick method and its setter for the reset method, each only if no method
			// was found for it. Init has no property form.
			if (tickProperty != null)
			{
				if (tickTick == null)
				{
					// GetGetMethod(true) also accepts a non-public getter. If the property has no
					// getter this returns null, and no tick delegate is registered.
					tickTick = tickProperty.GetGetMethod(true);
					isPropertyTick = true;
				}

				if (tickReset == null)
				{
					tickReset = tickProperty.GetSetMethod(true);
					isPropertyReset = true;
				}
			}

			// --------------------------------------------------------------------------------------
			// Register any found forwards

			if (tickInit != null)
			{
				// Registration goes through the Set overloads, so registering one form clears any
				// other delegate of the same family.
				if (isShortInit)
				{
					this.SetInitForward(1, (TickForwardShort)System.Delegate.CreateDelegate(typeof(TickForwardShort), target, tickInit));
				}
				else
				{
					this.SetInitForward(1, (TickForward)System.Delegate.CreateDelegate(typeof(TickForward), target, tickInit));
				}
			}

			if (tickTick != null)
			{
				// The property check comes first because isPropertyTick is only set after both
				// method lookups have failed.
				if (isPropertyTick)
				{
					this.SetTickForward(1, (TickForwardProperty)System.Delegate.CreateDelegate(typeof(TickForwardProperty), target, tickTick));
				}
				else if (isShortTick)
				{
					this.SetTickForward(1, (TickForwardShort)System.Delegate.CreateDelegate(typeof(TickForwardShort), target, tickTick));
				}
				else
				{
					this.SetTickForward(1, (TickForward)System.Delegate.CreateDelegate(typeof(TickForward), target, tickTick));
				}
			}

			if (tickReset != null)
			{
				if (isPropertyReset)
				{
					this.SetResetForward(1, (ResetForwardProperty)System.Delegate.CreateDelegate(typeof(ResetForwardProperty), target, tickReset));
				}
				else if (isShortReset)
				{
					this.SetResetForward(1, (ResetForwardShort)System.Delegate.CreateDelegate(typeof(ResetForwardShort), target, tickReset));
				}
				else
				{
					this.SetResetForward(1, (ResetForward)System.Delegate.CreateDelegate(typeof(ResetForward), target, tickReset));
				}
			}
		}
	}
	
	/// <summary>
	/// Root node: passes on the child's result. On Success or Failure it resets the child first, so
	/// the next tick starts the action again with init set.
	/// </summary>
	private BehaveResult Tick0( IAgent agent, Tree sender, object data )
	{
		rst0 = true;
		BehaveResult childResult = Tick1(agent, sender, data);
		if(childResult == BehaveResult.Failure)
		{
			this.Reset0( agent, sender, data );
			return BehaveResult.Failure;
		}
		else if(childResult == BehaveResult.Success)
		{
			this.Reset0( agent, sender, data );
			return BehaveResult.Success;
		}
		return BehaveResult.Running;
	}


	/// <summary>
	/// Set to true on each Tick0, so Reset0 only does work after the node has ticked since its last
	/// reset.
	/// </summary>
	private bool rst0;
	private void Reset0( IAgent agent, Tree sender, object data )
	{
        if (!rst0) return;
		Reset1( agent, sender, data );
		rst0 = false;
	}

	/// <summary>
	/// Ticks action 1 through the sender, not this tree, so a parent tree that owns the sender can
	/// handle the forwarding.
	/// </summary>
	private BehaveResult Tick1( IAgent agent, Tree sender, object data )
	{
	    rst1 = true;
	    BehaveResult result = sender.TickAgent(agent, 1, init1, sender, "gethit", 0.0f, data);
		sender.LastTickedAction = 1; 
		// For example, after a Running result the next call passes init false; after Success or
		// Failure init1 is true again, and Reset1 also sets it.
		init1 = !(result == BehaveResult.Running);
		if(result == BehaveResult.Success)
		{
			this.Reset1( agent, sender, data );
			return BehaveResult.Success;
		}
		else if(result == BehaveResult.Failure)
		{
			this.Reset1( agent, sender, data );
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}


	private bool rst1;
	/// <summary>
	/// Guarded by rst1, so ResetAgent is called at most once per run. When Tick1 has already reset
	/// after a result, the later call from Reset0 returns at once.
	/// </summary>
	private void Reset1( IAgent agent, Tree sender, object data )
	{
        if (!rst1) return;
		init1 = true;
        sender.ResetAgent(agent, 1, sender, "gethit", 0.0f, data);
		rst1 = false;
	}
}
