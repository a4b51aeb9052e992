/*
 * Runs a two-step sequence for one agent, one step per call to Tick: StartAnimation with the
 * string parameter "Walk", then EvadeTarget. Tick drives Tick0, which ticks the step at idx0
 * through Tick1 or Tick2. Each of those calls sender.TickAgent, which dispatches by action id to a
 * registered init or tick delegate, or else to the sender's active agent. A failure of either step
 * resets the sequence and fails, a success of EvadeTarget resets it and succeeds, and anything
 * else reports Running. A Reset requested during a tick is deferred until Tick0 returns.
 */
using Behave.Runtime;

public class BTBehaviourLibraryNPCT53 : Tree {

	private float					activeFloatParameter;
	private IAgent					activeAgent;
	private object					activeData;
	private Tree					activeReferenceTree;
	private float					lastTickTime;
	private int						lastTicked;
	private bool					tickActive;
	private bool					resetRequest;
	private bool					init;
	/// <summary>
	/// Optional delegates for each action: AIF can veto the first tick of a run with Failure, ATF
	/// replaces the agent's tick, and ARF replaces its reset; a null slot falls back to
	/// sender.ActiveAgent.
	/// </summary>
	private TickForward				AIFStartAnimation;
	private TickForward				ATFStartAnimation;
	private ResetForward			ARFStartAnimation;
	private TickForward				AIFEvadeTarget;
	private TickForward				ATFEvadeTarget;
	private ResetForward			ARFEvadeTarget;
	/// <summary>
	/// Restores idle values, initialises Core and calls Init with the agent; if reflectAgent is
	/// true, it also passes the agent to ReflectForwards.
	/// </summary>
	internal BTBehaviourLibraryNPCT53(IAgent agent, bool reflectAgent)
	{
		activeComponent = -1;
		activeID = -1;
		activeStringParameter = string.Empty;
		activeContext = BLBehaviourLibraryNPC.ContextType.Unknown;
		lastTickedAction = BLBehaviourLibraryNPC.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibraryNPC.DecoratorType.Unknown;
		init1 = true;
		init2 = true;
		Core.Init();
		if (resetRequest)
		{ 
		}
		Init(agent);
		if (reflectAgent)
		{
			ReflectForwards(agent);
		}
	}

	internal BTBehaviourLibraryNPCT53(IAgent agent) : this(agent, true)
	{
	}

	private int								activeComponent = -1;
	private int								activeID = -1;
	private string							activeStringParameter = string.Empty;
	private BLBehaviourLibraryNPC.ContextType	activeContext = BLBehaviourLibraryNPC.ContextType.Unknown;
	private BLBehaviourLibraryNPC.ActionType		lastTickedAction = BLBehaviourLibraryNPC.ActionType.Unknown;
	private BLBehaviourLibraryNPC.DecoratorType		lastTickedDecorator = BLBehaviourLibraryNPC.DecoratorType.Unknown;
	private bool								init1 = true;
	private bool								init2 = true;
	/// <summary>
	/// Leaves the tree unbound to any agent; without forwards, both actions fall back to
	/// sender.ActiveAgent in TickAgent.
	/// </summary>
	internal BTBehaviourLibraryNPCT53()
	{
		Core.Init();
	}

	public override System.Type LibraryActions
	{
		get
		{
			return typeof(BLBehaviourLibraryNPC.ActionType);
		}
	}

	//CONTEXT
	public override int ActiveContext
	{
		set
		{
			activeContext = (BLBehaviourLibraryNPC.ContextType)value;
		}
	}
	public override float Frequency
	{
		get
		{
			return 1f;
		}
	}

	public override string ActiveStringParameter
	{
		get
		{
			return this.activeStringParameter;
		}
	}
	
	public override float ActiveFloatParameter
	{
		get
		{
			return this.activeFloatParameter;
		}
	}

	public override IAgent ActiveAgent
	{
		get
		{
			return this.activeAgent;
		}
	}

	public override object ActiveData
	{
		get
		{
			return this.activeData;
		}
	}
	public override int LastTickedAction
	{
		set
		{
			lastTickedAction = (BLBehaviourLibraryNPC.ActionType)value;
			this.lastTicked = (int)lastTickedAction;
		}
	}
	public override int LastTickedDecorator
	{
		set
		{
			lastTickedDecorator = (BLBehaviourLibraryNPC.DecoratorType)value;
			this.lastTicked = (int)lastTickedDecorator;
		}
	}
	public override string Name
	{
		get
		{
			return "NPC/VikingEvade";
		}
	}

	public override string ToString()
	{
		return Name;
	}

	//BEHAVE RUNTIME
	public override int ActiveComponent
	{
		get
		{
			return activeComponent;
		}
	}

	public override Tree ActiveReferenceTree
	{
		get
		{
			return activeReferenceTree;
		}
	}
	public override byte[] AssetData
	{
		get
		{
			return null;
		}
	}
	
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

	private void SetActiveComponent(int id)
	{
		activeComponent = id;
		int i = id;
		activeReferenceTree = null;
	}

	/// <summary>
	/// Exposes the agent and data only while Tick0 runs. A Reset that arrives meanwhile is flagged
	/// and performed here afterwards, with the same agent and data.
	/// </summary>
	public override BehaveResult Tick(IAgent agent, Tree sender, object data)
	{
		tickActive = true;
		activeAgent = agent;
		activeData = data;
		lastTickTime = Resources.Time;
		BehaveResult result = Tick0(sender);
		activeData = null;
		activeAgent = null;
		tickActive = false;
		if (resetRequest)
		{
			Reset(agent, sender, data);
		}
		return (result);
	}

	public override void Reset(IAgent agent, Tree sender, object data)
	{
		// The reset is deferred because resetting now would break the order. If Reset0 zeroed idx0
		// during StartAnimation and that step then succeeded, Tick0 would advance idx0 to 1 and
		// skip StartAnimation on the next run.
		if (tickActive)
		{
			resetRequest = true;
			return;
		}
		resetRequest = false;
		this.activeAgent = agent;
		this.activeData = data;
		Reset0(sender);
		activeData = null;
		activeAgent = null;
		lastTickedAction = BLBehaviourLibraryNPC.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibraryNPC.DecoratorType.Unknown;
		activeContext = BLBehaviourLibraryNPC.ContextType.Unknown;
	}

	/// <summary>
	/// For either action, an AIF delegate that returns Failure on an init tick fails the call;
	/// otherwise the ATF delegate, or the sender's agent, supplies the result. Any other id is
	/// logged and fails, and the parameters are cleared afterwards.
	/// </summary>
	public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter)
	{
		BehaveResult result = BehaveResult.Success;
		activeID = id;
		this.init = init;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		switch (id)
		{
			case (int)BLBehaviourLibraryNPC.ActionType.StartAnimationAction:
				if (init && AIFStartAnimation != null && this.AIFStartAnimation(sender) == BehaveResult.Failure)
				{ 
					result = BehaveResult.Failure;
				}
				else if (this.ATFStartAnimation != null)
				{
					result = this.ATFStartAnimation(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			case (int)BLBehaviourLibraryNPC.ActionType.EvadeTargetAction:
				if (init && AIFEvadeTarget != null && this.AIFEvadeTarget(sender) == BehaveResult.Failure)
				{ 
					result = BehaveResult.Failure;
				}
				else if (this.ATFEvadeTarget != null)
				{
					result = this.ATFEvadeTarget(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			default:
				Resources.LogError("Tree evaluation error: Invalid ID: "+id);
				result = BehaveResult.Failure;
				break;
		}
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0f;
		return result;
	}

	/// <summary>
	/// Prefers the action's ARF delegate; otherwise, including for an id with no case, it resets
	/// the sender's active agent.
	/// </summary>
	public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter)
	{
		
		activeID = id;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		switch (id)
		{
			case (int)BLBehaviourLibraryNPC.ActionType.StartAnimationAction:
				if (this.ARFStartAnimation != null)
				{
					this.ARFStartAnimation(sender);
					activeID = -1;
					return;
				}
				break;
			case (int)BLBehaviourLibraryNPC.ActionType.EvadeTargetAction:
				if (this.ARFEvadeTarget != null)
				{
					this.ARFEvadeTarget(sender);
					activeID = -1;
					return;
				}
				break;
		}
		sender.ActiveAgent.Reset(sender);
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0f;
	}

	/// <summary>
	/// Each of the three setters stores nothing and returns false for ids other than the two
	/// actions; passing null clears a slot.
	/// </summary>
	public override bool SetInitForward(int id, TickForward init)
	{
		switch (id)
		{
			case (int)BLBehaviourLibraryNPC.ActionType.StartAnimationAction:
				this.AIFStartAnimation = init;
				break;
			case (int)BLBehaviourLibraryNPC.ActionType.EvadeTargetAction:
				this.AIFEvadeTarget = init;
				break;
			default:
				return (false);
		}
		return(true);
	}

	public override bool SetTickForward(int id, TickForward tick)
	{
		switch (id)
		{
			case (int)BLBehaviourLibraryNPC.ActionType.StartAnimationAction:
				this.ATFStartAnimation = tick;
				break;
			case (int)BLBehaviourLibraryNPC.ActionType.EvadeTargetAction:
				this.ATFEvadeTarget = tick;
				break;
			default:
				return (false);
		}
		return(true);
	}

	public override bool SetResetForward(int id, ResetForward reset)
	{
		switch (id)
		{
			case (int)BLBehaviourLibraryNPC.ActionType.StartAnimationAction:
				this.ARFStartAnimation = reset;
				break;
			case (int)BLBehaviourLibraryNPC.ActionType.EvadeTargetAction:
				this.ARFEvadeTarget = reset;
				break;
			default:
				return (false);
		}
		return(true);
	}

	public override void ReflectForwards(object target)
	{
		if(target != null){
			ReflectForwards(target, (int)BLBehaviourLibraryNPC.ActionType.StartAnimationAction, "StartAnimationAction");
			ReflectForwards(target, (int)BLBehaviourLibraryNPC.ActionType.EvadeTargetAction, "EvadeTargetAction");
		}
	}

//***STRUCTURE***
	private int	idx0;
	/// <summary>
	/// idx0 is the next step, 0 or 1; rst0 lets Reset0 skip its work when Tick0 has not run since
	/// the last reset.
	/// </summary>
	private bool rst0;
	/// <summary>
	/// A success of StartAnimation advances idx0 to 1 and returns Running, so EvadeTarget starts on
	/// the following Tick. Its success takes idx0 to 2, which resets the sequence and returns
	/// Success.
	/// </summary>
	private BehaveResult Tick0(Tree sender)
	{
		rst0 = true;
		this.SetActiveComponent(0);
		switch (idx0)
		{
		case 0:
			// Action StartAnimation
			BehaveResult b0 = Tick1(sender);
			switch (b0)
			{
				case BehaveResult.Success:
					idx0++;
					if(idx0 >= 2)
					{
						Reset0(sender);
						return(BehaveResult.Success);
					}
					break;
				case BehaveResult.Failure:
					Reset0(sender);
					return(BehaveResult.Failure);
			}
			break;
		case 1:
			// Action EvadeTarget
			BehaveResult b1 = Tick2(sender);
			switch (b1)
			{
				case BehaveResult.Success:
					idx0++;
					if(idx0 >= 2)
					{
						Reset0(sender);
						return(BehaveResult.Success);
					}
					break;
				case BehaveResult.Failure:
					Reset0(sender);
					return(BehaveResult.Failure);
			}
			break;
		default:
			Reset0(sender);
			return(BehaveResult.Success);
		}
		return(BehaveResult.Running);
	}

	/// <summary>
	/// Each child reset acts only if that child was ticked since its own last reset.
	/// </summary>
	private void Reset0(Tree sender)
	{
		if (rst0 == false)
		{
			return;
		}
		idx0 = 0;
		Reset1(sender);
		Reset2(sender);
		rst0 = false;
	}

	private bool	rst1;
	/// <summary>
	/// Passes "Walk" as the string parameter, which forwards can read through ActiveStringParameter
	/// during the call; Reset1 passes the same string. init1 turns false only while the action
	/// reports Running.
	/// </summary>
	private BehaveResult Tick1(Tree sender)
	{
		rst1 = true;
		this.SetActiveComponent(1);
		//Plugin
		//Action: StartAnimation
		BehaveResult b = sender.TickAgent((int)BLBehaviourLibraryNPC.ActionType.StartAnimationAction, init1, sender, "Walk", 0f);
		sender.LastTickedAction = (int)BLBehaviourLibraryNPC.ActionType.StartAnimationAction;
		init1 = !(b == BehaveResult.Running);
		switch (b)
		{
			case BehaveResult.Success:
				Reset1(sender);
				return(BehaveResult.Success);
			case BehaveResult.Failure:
				Reset1(sender);
				return(BehaveResult.Failure);
		}
		return(BehaveResult.Running);
	}

	private void Reset1(Tree sender)
	{
		if (rst1 == false)
		{
			return;
		}
		this.init1 = true;
		sender.ResetAgent((int)BLBehaviourLibraryNPC.ActionType.StartAnimationAction, sender, "Walk", 0f);
		rst1 = false;
	}

	private bool	rst2;
	/// <summary>
	/// Same pattern as Tick1, for EvadeTarget with empty parameters, as component 2.
	/// </summary>
	private BehaveResult Tick2(Tree sender)
	{
		rst2 = true;
		this.SetActiveComponent(2);
		//Plugin
		//Action: EvadeTarget
		BehaveResult b = sender.TickAgent((int)BLBehaviourLibraryNPC.ActionType.EvadeTargetAction, init2, sender, string.Empty, 0f);
		sender.LastTickedAction = (int)BLBehaviourLibraryNPC.ActionType.EvadeTargetAction;
		init2 = !(b == BehaveResult.Running);
		switch (b)
		{
			case BehaveResult.Success:
				Reset2(sender);
				return(BehaveResult.Success);
			case BehaveResult.Failure:
				Reset2(sender);
				return(BehaveResult.Failure);
		}
		return(BehaveResult.Running);
	}

	private void Reset2(Tree sender)
	{
		if (rst2 == false)
		{
			return;
		}
		this.init2 = true;
		sender.ResetAgent((int)BLBehaviourLibraryNPC.ActionType.EvadeTargetAction, sender, string.Empty, 0f);
		rst2 = false;
	}

}
