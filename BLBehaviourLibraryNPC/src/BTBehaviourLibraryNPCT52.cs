/*
 * Runs a fixed sequence of six agent actions (Stop, DieEffect, NotifyDeath, AdjustExperience,
 * Wait, Destroy) and advances at most one step per call to Tick. Tick exposes the agent and data,
 * then drives Tick0, which ticks the current step through one of Tick1 to Tick6. Each of those
 * calls sender.TickAgent, which dispatches by action id to a registered init or tick delegate, or
 * else to the sender's active agent. A failing step resets the whole sequence and fails, the sixth
 * success resets it and succeeds, and anything else reports Running. A Reset requested in the
 * middle of a tick is deferred until Tick0 returns.
 */
using Behave.Runtime;

public class BTBehaviourLibraryNPCT52 : Tree {

	private float					activeFloatParameter;
	private IAgent					activeAgent;
	private object					activeData;
	private Tree					activeReferenceTree;
	private float					lastTickTime;
	/// <summary>
	/// Holds whichever of LastTickedAction or LastTickedDecorator was set most recently, as a plain
	/// int, so it cannot tell which kind it came from.
	/// </summary>
	private int						lastTicked;
	/// <summary>
	/// True only while Tick is inside Tick0; Reset checks it so that it defers rather than
	/// resetting the sequence in the middle of a step.
	/// </summary>
	private bool					tickActive;
	/// <summary>
	/// Set by a Reset that arrives during a tick; Tick performs the deferred Reset after Tick0
	/// returns, and Reset clears the flag.
	/// </summary>
	private bool					resetRequest;
	private bool					init;
	/// <summary>
	/// Each action has three optional delegates: the AIF one runs only on the first tick of a run
	/// and can veto it with Failure, the ATF one replaces the agent's tick, and the ARF one
	/// replaces the agent's reset. A null slot falls back to sender.ActiveAgent.
	/// </summary>
	private TickForward				AIFStop;
	private TickForward				ATFStop;
	private ResetForward			ARFStop;
	private TickForward				AIFWait;
	private TickForward				ATFWait;
	private ResetForward			ARFWait;
	private TickForward				AIFDieEffect;
	private TickForward				ATFDieEffect;
	private ResetForward			ARFDieEffect;
	private TickForward				AIFNotifyDeath;
	private TickForward				ATFNotifyDeath;
	private ResetForward			ARFNotifyDeath;
	private TickForward				AIFAdjustExperience;
	private TickForward				ATFAdjustExperience;
	private ResetForward			ARFAdjustExperience;
	private TickForward				AIFDestroy;
	private TickForward				ATFDestroy;
	private ResetForward			ARFDestroy;
	/// <summary>
	/// Restores every runtime field to its idle value, initialises Core and calls Init with the
	/// agent. When reflectAgent is true, it also passes the agent to ReflectForwards.
	/// </summary>
	internal BTBehaviourLibraryNPCT52(IAgent agent, bool reflectAgent)
	{
		activeComponent = -1;
		activeID = -1;
		activeStringParameter = string.Empty;
		activeContext = BLBehaviourLibraryNPC.ContextType.Unknown;
		lastTickedAction = BLBehaviourLibraryNPC.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibraryNPC.DecoratorType.Unknown;
		init1 = true;
		init2 = true;
		init3 = true;
		init4 = true;
		init5 = true;
		init6 = true;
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

	/// <summary>
	/// Same as the two-argument constructor with reflection turned on.
	/// </summary>
	internal BTBehaviourLibraryNPCT52(IAgent agent) : this(agent, true)
	{
	}

	/// <summary>
	/// Index of the structure node last entered, set by Tick0 (0) and by Tick1 to Tick6 (1 to 6);
	/// it stays -1 until the first tick.
	/// </summary>
	private int								activeComponent = -1;
	/// <summary>
	/// Action id of the TickAgent or ResetAgent call in progress, and -1 between calls.
	/// </summary>
	private int								activeID = -1;
	private string							activeStringParameter = string.Empty;
	private BLBehaviourLibraryNPC.ContextType	activeContext = BLBehaviourLibraryNPC.ContextType.Unknown;
	private BLBehaviourLibraryNPC.ActionType		lastTickedAction = BLBehaviourLibraryNPC.ActionType.Unknown;
	private BLBehaviourLibraryNPC.DecoratorType		lastTickedDecorator = BLBehaviourLibraryNPC.DecoratorType.Unknown;
	/// <summary>
	/// One flag per step, true when that step's next TickAgent call is the first of a new run; the
	/// step's TickN clears it while the action reports Running, and its ResetN sets it again.
	/// </summary>
	private bool								init1 = true;
	private bool								init2 = true;
	private bool								init3 = true;
	private bool								init4 = true;
	private bool								init5 = true;
	private bool								init6 = true;
	/// <summary>
	/// Only initialises Core: no agent is passed to Init and no forwards are reflected, so until
	/// delegates are set, every action falls back to sender.ActiveAgent in TickAgent.
	/// </summary>
	internal BTBehaviourLibraryNPCT52()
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
	/// <summary>
	/// Each TickN sets this on the sender right after its TickAgent call; the value is kept both as
	/// the typed action and in the shared lastTicked int.
	/// </summary>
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
			return "NPC/VikingDeath";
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
	
	/// <summary>
	/// The getter always reports true, and the setter discards the value.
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
	/// Records the node being ticked and clears activeReferenceTree, which this class never sets to
	/// anything but null.
	/// </summary>
	private void SetActiveComponent(int id)
	{
		activeComponent = id;
		int i = id;
		activeReferenceTree = null;
	}

	/// <summary>
	/// The agent and data are visible through ActiveAgent and ActiveData only for the duration of
	/// Tick0. A pending reset runs after both are cleared, using this call's agent and data, and
	/// the returned result is still the one from the step that just ran.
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
		// Resetting immediately here would break the sequence. If Reset0 zeroed idx0 in the middle
		// of Stop and Stop then succeeded, Tick0 would increment idx0 to 1 and skip Stop on the
		// next run.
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
		// The typed last-ticked markers and the context go back to Unknown after the sequence
		// reset; the lastTicked int keeps its value.
		lastTickedAction = BLBehaviourLibraryNPC.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibraryNPC.DecoratorType.Unknown;
		activeContext = BLBehaviourLibraryNPC.ContextType.Unknown;
	}

	/// <summary>
	/// Exposes the parameters through ActiveStringParameter and ActiveFloatParameter only during
	/// the call. For a known id, on an init tick, an AIF delegate that returns Failure ends the
	/// call with Failure. Otherwise the ATF delegate, or if there is none the sender's active
	/// agent, produces the result. An AIF that returns Success or Running therefore still lets the
	/// tick run in the same call.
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
			case (int)BLBehaviourLibraryNPC.ActionType.StopAction:
				if (init && AIFStop != null && this.AIFStop(sender) == BehaveResult.Failure)
				{ 
					result = BehaveResult.Failure;
				}
				else if (this.ATFStop != null)
				{
					result = this.ATFStop(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			case (int)BLBehaviourLibraryNPC.ActionType.WaitAction:
				if (init && AIFWait != null && this.AIFWait(sender) == BehaveResult.Failure)
				{ 
					result = BehaveResult.Failure;
				}
				else if (this.ATFWait != null)
				{
					result = this.ATFWait(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			case (int)BLBehaviourLibraryNPC.ActionType.DieEffectAction:
				if (init && AIFDieEffect != null && this.AIFDieEffect(sender) == BehaveResult.Failure)
				{ 
					result = BehaveResult.Failure;
				}
				else if (this.ATFDieEffect != null)
				{
					result = this.ATFDieEffect(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			case (int)BLBehaviourLibraryNPC.ActionType.NotifyDeathAction:
				if (init && AIFNotifyDeath != null && this.AIFNotifyDeath(sender) == BehaveResult.Failure)
				{ 
					result = BehaveResult.Failure;
				}
				else if (this.ATFNotifyDeath != null)
				{
					result = this.ATFNotifyDeath(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			case (int)BLBehaviourLibraryNPC.ActionType.AdjustExperienceAction:
				if (init && AIFAdjustExperience != null && this.AIFAdjustExperience(sender) == BehaveResult.Failure)
				{ 
					result = BehaveResult.Failure;
				}
				else if (this.ATFAdjustExperience != null)
				{
					result = this.ATFAdjustExperience(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			case (int)BLBehaviourLibraryNPC.ActionType.DestroyAction:
				if (init && AIFDestroy != null && this.AIFDestroy(sender) == BehaveResult.Failure)
				{ 
					result = BehaveResult.Failure;
				}
				else if (this.ATFDestroy != null)
				{
					result = this.ATFDestroy(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			// Any id other than the six actions is logged and returns Failure.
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
	/// Resets one action by id and prefers its ARF delegate; that path clears activeID and returns
	/// at once. Without a delegate, or for an id with no case, the sender's active agent is reset
	/// instead.
	/// </summary>
	public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter)
	{
		
		activeID = id;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		switch (id)
		{
			case (int)BLBehaviourLibraryNPC.ActionType.StopAction:
				if (this.ARFStop != null)
				{
					this.ARFStop(sender);
					activeID = -1;
					return;
				}
				break;
			case (int)BLBehaviourLibraryNPC.ActionType.WaitAction:
				if (this.ARFWait != null)
				{
					this.ARFWait(sender);
					activeID = -1;
					return;
				}
				break;
			case (int)BLBehaviourLibraryNPC.ActionType.DieEffectAction:
				if (this.ARFDieEffect != null)
				{
					this.ARFDieEffect(sender);
					activeID = -1;
					return;
				}
				break;
			case (int)BLBehaviourLibraryNPC.ActionType.NotifyDeathAction:
				if (this.ARFNotifyDeath != null)
				{
					this.ARFNotifyDeath(sender);
					activeID = -1;
					return;
				}
				break;
			case (int)BLBehaviourLibraryNPC.ActionType.AdjustExperienceAction:
				if (this.ARFAdjustExperience != null)
				{
					this.ARFAdjustExperience(sender);
					activeID = -1;
					return;
				}
				break;
			case (int)BLBehaviourLibraryNPC.ActionType.DestroyAction:
				if (this.ARFDestroy != null)
				{
					this.ARFDestroy(sender);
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
	/// Stores the init delegate for one of the six actions, or clears it when given null; for any
	/// other id it stores nothing and returns false. SetTickForward and SetResetForward follow the
	/// same rule for their own slots.
	/// </summary>
	public override bool SetInitForward(int id, TickForward init)
	{
		switch (id)
		{
			case (int)BLBehaviourLibraryNPC.ActionType.StopAction:
				this.AIFStop = init;
				break;
			case (int)BLBehaviourLibraryNPC.ActionType.WaitAction:
				this.AIFWait = init;
				break;
			case (int)BLBehaviourLibraryNPC.ActionType.DieEffectAction:
				this.AIFDieEffect = init;
				break;
			case (int)BLBehaviourLibraryNPC.ActionType.NotifyDeathAction:
				this.AIFNotifyDeath = init;
				break;
			case (int)BLBehaviourLibraryNPC.ActionType.AdjustExperienceAction:
				this.AIFAdjustExperience = init;
				break;
			case (int)BLBehaviourLibraryNPC.ActionType.DestroyAction:
				this.AIFDestroy = init;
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
			case (int)BLBehaviourLibraryNPC.ActionType.StopAction:
				this.ATFStop = tick;
				break;
			case (int)BLBehaviourLibraryNPC.ActionType.WaitAction:
				this.ATFWait = tick;
				break;
			case (int)BLBehaviourLibraryNPC.ActionType.DieEffectAction:
				this.ATFDieEffect = tick;
				break;
			case (int)BLBehaviourLibraryNPC.ActionType.NotifyDeathAction:
				this.ATFNotifyDeath = tick;
				break;
			case (int)BLBehaviourLibraryNPC.ActionType.AdjustExperienceAction:
				this.ATFAdjustExperience = tick;
				break;
			case (int)BLBehaviourLibraryNPC.ActionType.DestroyAction:
				this.ATFDestroy = tick;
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
			case (int)BLBehaviourLibraryNPC.ActionType.StopAction:
				this.ARFStop = reset;
				break;
			case (int)BLBehaviourLibraryNPC.ActionType.WaitAction:
				this.ARFWait = reset;
				break;
			case (int)BLBehaviourLibraryNPC.ActionType.DieEffectAction:
				this.ARFDieEffect = reset;
				break;
			case (int)BLBehaviourLibraryNPC.ActionType.NotifyDeathAction:
				this.ARFNotifyDeath = reset;
				break;
			case (int)BLBehaviourLibraryNPC.ActionType.AdjustExperienceAction:
				this.ARFAdjustExperience = reset;
				break;
			case (int)BLBehaviourLibraryNPC.ActionType.DestroyAction:
				this.ARFDestroy = reset;
				break;
			default:
				return (false);
		}
		return(true);
	}

	/// <summary>
	/// With a non-null target, passes each of the six action ids together with its name to the
	/// three-argument ReflectForwards; a null target does nothing.
	/// </summary>
	public override void ReflectForwards(object target)
	{
		if(target != null){
			ReflectForwards(target, (int)BLBehaviourLibraryNPC.ActionType.StopAction, "StopAction");
			ReflectForwards(target, (int)BLBehaviourLibraryNPC.ActionType.WaitAction, "WaitAction");
			ReflectForwards(target, (int)BLBehaviourLibraryNPC.ActionType.DieEffectAction, "DieEffectAction");
			ReflectForwards(target, (int)BLBehaviourLibraryNPC.ActionType.NotifyDeathAction, "NotifyDeathAction");
			ReflectForwards(target, (int)BLBehaviourLibraryNPC.ActionType.AdjustExperienceAction, "AdjustExperienceAction");
			ReflectForwards(target, (int)BLBehaviourLibraryNPC.ActionType.DestroyAction, "DestroyAction");
		}
	}

//***STRUCTURE***
	private int	idx0;
	/// <summary>
	/// idx0 is the position of the next step, 0 to 5. rst0 is true once Tick0 has run since the
	/// last Reset0, which lets Reset0 skip its work when nothing was ticked.
	/// </summary>
	private bool rst0;
	/// <summary>
	/// Runs the step at idx0 once. Running leaves idx0 unchanged, Success advances idx0 and returns
	/// Running so the next step starts on the next Tick, and Failure resets and fails. If all six
	/// steps succeed immediately, Ticks one to five return Running, and the sixth returns Success
	/// after Reset0 sets idx0 back to 0.
	/// </summary>
	private BehaveResult Tick0(Tree sender)
	{
		rst0 = true;
		this.SetActiveComponent(0);
		switch (idx0)
		{
		case 0:
			// Stop
			BehaveResult b0 = Tick1(sender);
			switch (b0)
			{
				case BehaveResult.Success:
					idx0++;
					if(idx0 >= 6)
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
			// DieEffect
			BehaveResult b1 = Tick2(sender);
			switch (b1)
			{
				case BehaveResult.Success:
					idx0++;
					if(idx0 >= 6)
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
		case 2:
			// NotifyDeath
			BehaveResult b2 = Tick3(sender);
			switch (b2)
			{
				case BehaveResult.Success:
					idx0++;
					if(idx0 >= 6)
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
		case 3:
			// AdjustExperience
			BehaveResult b3 = Tick4(sender);
			switch (b3)
			{
				case BehaveResult.Success:
					idx0++;
					if(idx0 >= 6)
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
		case 4:
			// Wait
			BehaveResult b4 = Tick5(sender);
			switch (b4)
			{
				case BehaveResult.Success:
					idx0++;
					if(idx0 >= 6)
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
		case 5:
			// Destroy
			BehaveResult b5 = Tick6(sender);
			switch (b5)
			{
				case BehaveResult.Success:
					idx0++;
					if(idx0 >= 6)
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
		// An idx0 outside 0 to 5 is treated as a finished sequence.
		default:
			Reset0(sender);
			return(BehaveResult.Success);
		}
		return(BehaveResult.Running);
	}

	/// <summary>
	/// Each ResetN calls ResetAgent only for a step ticked since its own last reset, so steps that
	/// already reset themselves on completion are not reset twice.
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
		Reset3(sender);
		Reset4(sender);
		Reset5(sender);
		Reset6(sender);
		rst0 = false;
	}

	/// <summary>
	/// rst1 marks that Stop has been ticked since its last reset; rst2 to rst6 play the same role
	/// for the other steps.
	/// </summary>
	private bool	rst1;
	/// <summary>
	/// Ticks Stop through the sender with empty parameters, as component 1. A finished step,
	/// whether it ends in Success or Failure, resets itself at once so that the next run starts
	/// with init1 true.
	/// </summary>
	private BehaveResult Tick1(Tree sender)
	{
		rst1 = true;
		this.SetActiveComponent(1);
		//Plugin
		//Action: Stop
		BehaveResult b = sender.TickAgent((int)BLBehaviourLibraryNPC.ActionType.StopAction, init1, sender, string.Empty, 0f);
		sender.LastTickedAction = (int)BLBehaviourLibraryNPC.ActionType.StopAction;
		// init1 stays true after Success or Failure and turns false only while the action is
		// Running, so an AIF delegate runs on the first tick of each run and not on continuation
		// ticks.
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

	/// <summary>
	/// Sets init1 back to true and resets Stop through the sender, passing the same parameters that
	/// Tick1 used.
	/// </summary>
	private void Reset1(Tree sender)
	{
		if (rst1 == false)
		{
			return;
		}
		this.init1 = true;
		sender.ResetAgent((int)BLBehaviourLibraryNPC.ActionType.StopAction, sender, string.Empty, 0f);
		rst1 = false;
	}

	private bool	rst2;
	/// <summary>
	/// Same pattern as Tick1, for DieEffect as component 2.
	/// </summary>
	private BehaveResult Tick2(Tree sender)
	{
		rst2 = true;
		this.SetActiveComponent(2);
		//Plugin
		//Action: DieEffect
		BehaveResult b = sender.TickAgent((int)BLBehaviourLibraryNPC.ActionType.DieEffectAction, init2, sender, string.Empty, 0f);
		sender.LastTickedAction = (int)BLBehaviourLibraryNPC.ActionType.DieEffectAction;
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
		sender.ResetAgent((int)BLBehaviourLibraryNPC.ActionType.DieEffectAction, sender, string.Empty, 0f);
		rst2 = false;
	}

	private bool	rst3;
	/// <summary>
	/// Same pattern as Tick1, for NotifyDeath as component 3.
	/// </summary>
	private BehaveResult Tick3(Tree sender)
	{
		rst3 = true;
		this.SetActiveComponent(3);
		//Plugin
		//Action: NotifyDeath
		BehaveResult b = sender.TickAgent((int)BLBehaviourLibraryNPC.ActionType.NotifyDeathAction, init3, sender, string.Empty, 0f);
		sender.LastTickedAction = (int)BLBehaviourLibraryNPC.ActionType.NotifyDeathAction;
		init3 = !(b == BehaveResult.Running);
		switch (b)
		{
			case BehaveResult.Success:
				Reset3(sender);
				return(BehaveResult.Success);
			case BehaveResult.Failure:
				Reset3(sender);
				return(BehaveResult.Failure);
		}
		return(BehaveResult.Running);
	}

	private void Reset3(Tree sender)
	{
		if (rst3 == false)
		{
			return;
		}
		this.init3 = true;
		sender.ResetAgent((int)BLBehaviourLibraryNPC.ActionType.NotifyDeathAction, sender, string.Empty, 0f);
		rst3 = false;
	}

	private bool	rst4;
	/// <summary>
	/// Same pattern as Tick1, for AdjustExperience as component 4.
	/// </summary>
	private BehaveResult Tick4(Tree sender)
	{
		rst4 = true;
		this.SetActiveComponent(4);
		//Plugin
		//Action: AdjustExperience
		BehaveResult b = sender.TickAgent((int)BLBehaviourLibraryNPC.ActionType.AdjustExperienceAction, init4, sender, string.Empty, 0f);
		sender.LastTickedAction = (int)BLBehaviourLibraryNPC.ActionType.AdjustExperienceAction;
		init4 = !(b == BehaveResult.Running);
		switch (b)
		{
			case BehaveResult.Success:
				Reset4(sender);
				return(BehaveResult.Success);
			case BehaveResult.Failure:
				Reset4(sender);
				return(BehaveResult.Failure);
		}
		return(BehaveResult.Running);
	}

	private void Reset4(Tree sender)
	{
		if (rst4 == false)
		{
			return;
		}
		this.init4 = true;
		sender.ResetAgent((int)BLBehaviourLibraryNPC.ActionType.AdjustExperienceAction, sender, string.Empty, 0f);
		rst4 = false;
	}

	private bool	rst5;
	/// <summary>
	/// Ticks Wait with a float parameter of 0.2, which its forwards can read through
	/// ActiveFloatParameter during TickAgent; Reset5 passes the same value.
	/// </summary>
	private BehaveResult Tick5(Tree sender)
	{
		rst5 = true;
		this.SetActiveComponent(5);
		//Plugin
		//Action: Wait
		BehaveResult b = sender.TickAgent((int)BLBehaviourLibraryNPC.ActionType.WaitAction, init5, sender, string.Empty, 0.2f);
		sender.LastTickedAction = (int)BLBehaviourLibraryNPC.ActionType.WaitAction;
		init5 = !(b == BehaveResult.Running);
		switch (b)
		{
			case BehaveResult.Success:
				Reset5(sender);
				return(BehaveResult.Success);
			case BehaveResult.Failure:
				Reset5(sender);
				return(BehaveResult.Failure);
		}
		return(BehaveResult.Running);
	}

	private void Reset5(Tree sender)
	{
		if (rst5 == false)
		{
			return;
		}
		this.init5 = true;
		sender.ResetAgent((int)BLBehaviourLibraryNPC.ActionType.WaitAction, sender, string.Empty, 0.2f);
		rst5 = false;
	}

	private bool	rst6;
	/// <summary>
	/// Destroy is the last step: its Success is what lets Tick0 reach idx0 6 and report success for
	/// the whole sequence.
	/// </summary>
	private BehaveResult Tick6(Tree sender)
	{
		rst6 = true;
		this.SetActiveComponent(6);
		//Plugin
		//Action: Destroy
		BehaveResult b = sender.TickAgent((int)BLBehaviourLibraryNPC.ActionType.DestroyAction, init6, sender, string.Empty, 0f);
		sender.LastTickedAction = (int)BLBehaviourLibraryNPC.ActionType.DestroyAction;
		init6 = !(b == BehaveResult.Running);
		switch (b)
		{
			case BehaveResult.Success:
				Reset6(sender);
				return(BehaveResult.Success);
			case BehaveResult.Failure:
				Reset6(sender);
				return(BehaveResult.Failure);
		}
		return(BehaveResult.Running);
	}

	private void Reset6(Tree sender)
	{
		if (rst6 == false)
		{
			return;
		}
		this.init6 = true;
		sender.ResetAgent((int)BLBehaviourLibraryNPC.ActionType.DestroyAction, sender, string.Empty, 0f);
		rst6 = false;
	}

}
