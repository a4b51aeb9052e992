/*
 * Runs a fixed seven-step sequence for one agent: Stop, StartAnimation with string parameter
 * "Death", DieEffect, NotifyDeath, AdjustExperience, Wait with float parameter 4, then Destroy.
 * Each Tick enters Tick0, which runs only the current step through its TickN method. That method
 * calls sender.TickAgent, which dispatches by action id to a stored init or tick forward, or else
 * to the sender's active agent. Forwards are stored per action by the Set*Forward methods, or
 * through ReflectForwards, which the constructor calls on the agent when reflectAgent is true.
 * Progress lives in idx0 and the per-step init and rst flags, which Reset0 clears; a reset
 * requested during a tick waits until Tick0 returns.
 */
using Behave.Runtime;

public class BTBehaviourLibraryWildAngryT8 : Tree
{
	/// <summary>
	/// Parameters of the action being dispatched by TickAgent or ResetAgent, readable by forwards
	/// through ActiveFloatParameter and ActiveStringParameter; TickAgent clears both on exit.
	/// </summary>
	private	float activeFloatParameter;
	/// <summary>
	/// Hold the Tick or Reset arguments only while Tick0 or Reset0 runs, and are nulled right
	/// after, so ActiveAgent and ActiveData return null outside those calls.
	/// </summary>
	private	IAgent activeAgent;
	private	object activeData;
	private	Tree activeReferenceTree;

	/// <summary>
	/// Stamped with Resources.Time at the start of every Tick.
	/// </summary>
	private	float lastTickTime;
	/// <summary>
	/// Shared by both LastTicked setters, so it holds whichever of action or decorator was set most
	/// recently.
	/// </summary>
	private	int  lastTicked;
	/// <summary>
	/// tickActive marks a Tick in progress; Reset called during that window only sets resetRequest,
	/// and Tick performs the reset after Tick0 returns.
	/// </summary>
	private	bool tickActive;
	private	bool resetRequest = false;
	/// <summary>
	/// Copy of the init flag passed to the latest TickAgent call.
	/// </summary>
	private	bool init = false;

	/// <summary>
	/// For each action, the AIF field holds the forward called on the first tick, the ATF field the
	/// forward for every tick, and the ARF field the reset forward; a null field makes TickAgent or
	/// ResetAgent fall back to sender.ActiveAgent.
	/// </summary>
	private	TickForward AIFStop = null;
	private	TickForward ATFStop = null;
	private	ResetForward ARFStop = null;

	private	TickForward AIFStartAnimation = null;
	private	TickForward ATFStartAnimation = null;
	private	ResetForward ARFStartAnimation = null;

	private	TickForward AIFWait = null;
	private	TickForward ATFWait = null;
	private	ResetForward ARFWait = null;

	private	TickForward AIFDieEffect = null;
	private	TickForward ATFDieEffect = null;
	private	ResetForward ARFDieEffect = null;

	private	TickForward AIFNotifyDeath = null;
	private	TickForward ATFNotifyDeath = null;
	private	ResetForward ARFNotifyDeath = null;

	private	TickForward AIFAdjustExperience = null;
	private	TickForward ATFAdjustExperience = null;
	private	ResetForward ARFAdjustExperience = null;

	private	TickForward AIFDestroy = null;
	private	TickForward ATFDestroy = null;
	private	ResetForward ARFDestroy = null;

	/// <summary>
	/// Index of the step Tick0 is running (0 for the sequence itself, 1 to 7 for its steps), set by
	/// SetActiveComponent; -1 before any tick.
	/// </summary>
	private int activeComponent = -1;
	private int activeID = -1;
	private string activeStringParameter = string.Empty;
	private BLBehaviourLibraryWildAngry.ContextType activeContext = BLBehaviourLibraryWildAngry.ContextType.Unknown;
	private BLBehaviourLibraryWildAngry.ActionType lastTickedAction = BLBehaviourLibraryWildAngry.ActionType.Unknown;
	private BLBehaviourLibraryWildAngry.DecoratorType lastTickedDecorator = BLBehaviourLibraryWildAngry.DecoratorType.Unknown;

	/// <summary>
	/// One flag per step, passed as the init argument of TickAgent; true means the next tick of
	/// that step is its first, so its init forward runs.
	/// </summary>
	private	bool init1 = true;
	private	bool init2 = true;
	private	bool init3 = true;
	private	bool init4 = true;
	private	bool init5 = true;
	private	bool init6 = true;
	private	bool init7 = true;

	#region Public

	/// <summary>
	/// Calls Core.Init, then base.Init with the agent, and, when reflectAgent is true, binds
	/// forwards from the agent through ReflectForwards.
	/// </summary>
	internal BTBehaviourLibraryWildAngryT8(IAgent agent, bool reflectAgent)
	{
		activeComponent = -1;
		activeID = -1;
		activeStringParameter = string.Empty;

		activeContext = BLBehaviourLibraryWildAngry.ContextType.Unknown;
		lastTickedAction = BLBehaviourLibraryWildAngry.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibraryWildAngry.DecoratorType.Unknown;
		init1 = true;
		init2 = true;
		init3 = true;
		init4 = true;
		init5 = true;
		init6 = true;
		init7 = true;

		Core.Init();
		base.Init(agent);
		if(reflectAgent == true)
		{
			ReflectForwards(agent);
		}
	}

	/// <summary>
	/// Same as the two-argument constructor with reflection turned on.
	/// </summary>
	internal BTBehaviourLibraryWildAngryT8(IAgent agent)
		: this(agent, true)
	{
	}

	/// <summary>
	/// Only calls Core.Init; no agent is bound and no forwards are set.
	/// </summary>
	internal BTBehaviourLibraryWildAngryT8()
	{
		Core.Init();
	}

	public override System.Type LibraryActions
	{
		get
		{
			return typeof(BLBehaviourLibraryWildAngry.ActionType);
		}
	}

	/// <summary>
	/// The int is cast to ContextType without a range check; Reset sets the context back to
	/// Unknown.
	/// </summary>
	public override int ActiveContext
	{
		set
		{
			activeContext = (BLBehaviourLibraryWildAngry.ContextType)value;
		}
	}

	/// <summary>
	/// Constant value of 1 for this tree.
	/// </summary>
	public override float Frequency
	{
		get
		{
			return 1;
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
	/// Records the action both as its enum and in the shared lastTicked int.
	/// </summary>
	public override int LastTickedAction
	{
		set
		{
			lastTickedAction = (BLBehaviourLibraryWildAngry.ActionType)value;
			lastTicked = (int)lastTickedAction;
		}
	}
	public override int LastTickedDecorator
	{
		set
		{
			lastTickedDecorator = (BLBehaviourLibraryWildAngry.DecoratorType)value;
			lastTicked = (int)lastTickedDecorator;
		}
	}

	public override string Name
	{
		get
		{
			return "WILD/FeralPigDeath";
		}
	}
	public override string ToString()
	{
		return this.Name;
	}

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
	/// The getter always reports true and the setter discards its value.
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
	/// Records which step is running and clears the reference tree.
	/// </summary>
	private void SetActiveComponent(int id)
	{
		activeComponent = id;

		activeReferenceTree = null;
	}

	#endregion // Public


	#region Internal

	/// <summary>
	/// Exposes agent and data during Tick0, then clears them, so forwards can read them only while
	/// this call is on the stack.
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
		// A Reset arriving while Tick0 ran was only recorded; it runs here with the same
		// arguments, and the result Tick0 produced is still returned.
		if(resetRequest == true)
		{
			Reset(agent, sender, data);
		}
		return result;
	}
	/// <summary>
	/// If a tick is in progress the reset is deferred by flagging resetRequest; otherwise it clears
	/// the sequence through Reset0 and sets the last action, decorator and context back to Unknown.
	/// </summary>
	public override void Reset(IAgent agent, Tree sender, object data)
	{
		if(tickActive == true)
		{
			resetRequest = true;
			return;
		}
		resetRequest = false;

		activeAgent = agent;
		activeData = data;

		Reset0(sender);

		activeData = null;
		activeAgent = null;

		lastTickedAction = BLBehaviourLibraryWildAngry.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibraryWildAngry.DecoratorType.Unknown;
		activeContext = BLBehaviourLibraryWildAngry.ContextType.Unknown;
	}

	/// <summary>
	/// Dispatches one action by id and returns its result; the string and float parameters are
	/// visible to the forward only during the call, and afterwards activeID is -1, the string empty
	/// and the float 0.
	/// </summary>
	public override BehaveResult TickAgent(
		int id, 
		bool init, 
		Tree sender, 
		string stringParameter, 
		float floatParameter)
	{
		BehaveResult result = BehaveResult.Success;

		activeID = id;
		this.init = init;
		this.activeStringParameter = stringParameter;
		this.activeFloatParameter = floatParameter;
		switch((BLBehaviourLibraryWildAngry.ActionType)id)
		{
			case BLBehaviourLibraryWildAngry.ActionType.Stop:
				// Because of short-circuiting, the init forward runs only when init is true; if it
				// returns Failure the tick forward is skipped, and if it returns Success or
				// Running the same call goes on to the tick forward or the agent.
				if(init == true && AIFStop != null && AIFStop(sender) == BehaveResult.Failure)
				{
					result = BehaveResult.Failure;
				}
				else if(ATFStop != null)
				{
					result = ATFStop(sender);
				}
				else
				{
					// With no tick forward stored, the sender's active agent ticks the action
					// itself.
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			case BLBehaviourLibraryWildAngry.ActionType.StartAnimation:
				if(init == true && AIFStartAnimation != null && AIFStartAnimation(sender) == BehaveResult.Failure)
				{
					result = BehaveResult.Failure;
				}
				else if(ATFStartAnimation != null)
				{
					result = ATFStartAnimation(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			case BLBehaviourLibraryWildAngry.ActionType.Wait:
				if(init == true && AIFWait != null && AIFWait(sender) == BehaveResult.Failure)
				{
					result = BehaveResult.Failure;
				}
				else if(ATFWait != null)
				{
					result = ATFWait(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			case BLBehaviourLibraryWildAngry.ActionType.DieEffect:
				if(init == true && AIFDieEffect != null && AIFDieEffect(sender) == BehaveResult.Failure)
				{
					result = BehaveResult.Failure;
				}
				else if(ATFDieEffect != null)
				{
					result = ATFDieEffect(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			case BLBehaviourLibraryWildAngry.ActionType.NotifyDeath:
				if(init == true && AIFNotifyDeath != null && AIFNotifyDeath(sender) == BehaveResult.Failure)
				{
					result = BehaveResult.Failure;
				}
				else if(ATFNotifyDeath != null)
				{
					result = ATFNotifyDeath(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			case BLBehaviourLibraryWildAngry.ActionType.AdjustExperience:
				if(init == true && AIFAdjustExperience != null && AIFAdjustExperience(sender) == BehaveResult.Failure)
				{
					result = BehaveResult.Failure;
				}
				else if(ATFAdjustExperience != null)
				{
					result = ATFAdjustExperience(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			case BLBehaviourLibraryWildAngry.ActionType.Destroy:
				if(init == true && AIFDestroy != null && AIFDestroy(sender) == BehaveResult.Failure)
				{
					result = BehaveResult.Failure;
				}
				else if(ATFDestroy != null)
				{
					result = ATFDestroy(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			// Ids outside the seven actions are logged and fail.
			default:
				Resources.LogError("Tree evaluation error: Invalid ID: " + id);
				result = BehaveResult.Failure;
				break;
		}
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0;
		return result;
	}
	/// <summary>
	/// Calls the stored reset forward for the id and returns, or, when none is stored or the id is
	/// not one of the seven actions, resets through sender.ActiveAgent.
	/// </summary>
	public override void ResetAgent(
		int id, 
		Tree sender, 
		string stringParameter, 
		float floatParameter)
	{
		activeID = id;
		this.activeStringParameter = stringParameter;
		this.activeFloatParameter = floatParameter;
		switch((BLBehaviourLibraryWildAngry.ActionType)id)
		{
			case BLBehaviourLibraryWildAngry.ActionType.Stop:
				if(ARFStop != null)
				{
					ARFStop(sender);
					activeID = -1;
					return;
				}
				break;
			case BLBehaviourLibraryWildAngry.ActionType.StartAnimation:
				if(ARFStartAnimation != null)
				{
					ARFStartAnimation(sender);
					activeID = -1;
					return;
				}
				break;
			case BLBehaviourLibraryWildAngry.ActionType.Wait:
				if(ARFWait != null)
				{
					ARFWait(sender);
					activeID = -1;
					return;
				}
				break;
			case BLBehaviourLibraryWildAngry.ActionType.DieEffect:
				if(ARFDieEffect != null)
				{
					ARFDieEffect(sender);
					activeID = -1;
					return;
				}
				break;
			case BLBehaviourLibraryWildAngry.ActionType.NotifyDeath:
				if(ARFNotifyDeath != null)
				{
					ARFNotifyDeath(sender);
					activeID = -1;
					return;
				}
				break;
			case BLBehaviourLibraryWildAngry.ActionType.AdjustExperience:
				if(ARFAdjustExperience != null)
				{
					ARFAdjustExperience(sender);
					activeID = -1;
					return;
				}
				break;
			case BLBehaviourLibraryWildAngry.ActionType.Destroy:
				if(ARFDestroy != null)
				{
					ARFDestroy(sender);
					activeID = -1;
					return;
				}
				break;
		}
		// Reached when no reset forward matched, since the switch has no default case.
		sender.ActiveAgent.Reset(sender);
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0;
	}

	/// <summary>
	/// Stores an init forward for one of the seven action ids and returns true; any other id
	/// returns false and stores nothing. Passing null clears the slot, so TickAgent falls back to
	/// the agent.
	/// </summary>
	public override bool SetInitForward(int id, TickForward init)
	{
		switch((BLBehaviourLibraryWildAngry.ActionType)id)
		{
			case BLBehaviourLibraryWildAngry.ActionType.Stop:
				AIFStop = init;
				break;
			case BLBehaviourLibraryWildAngry.ActionType.StartAnimation:
				AIFStartAnimation = init;
				break;
			case BLBehaviourLibraryWildAngry.ActionType.Wait:
				AIFWait = init;
				break;
			case BLBehaviourLibraryWildAngry.ActionType.DieEffect:
				AIFDieEffect = init;
				break;
			case BLBehaviourLibraryWildAngry.ActionType.NotifyDeath:
				AIFNotifyDeath = init;
				break;
			case BLBehaviourLibraryWildAngry.ActionType.AdjustExperience:
				AIFAdjustExperience = init;
				break;
			case BLBehaviourLibraryWildAngry.ActionType.Destroy:
				AIFDestroy = init;
				break;
			default:
				return false;
		}
		return true;
	}
	/// <summary>
	/// Stores the per-tick forward for an action id, with the same id rules as SetInitForward.
	/// </summary>
	public override bool SetTickForward(int id, TickForward tick)
	{
		switch((BLBehaviourLibraryWildAngry.ActionType)id)
		{
			case BLBehaviourLibraryWildAngry.ActionType.Stop:
				ATFStop = tick;
				break;
			case BLBehaviourLibraryWildAngry.ActionType.StartAnimation:
				ATFStartAnimation = tick;
				break;
			case BLBehaviourLibraryWildAngry.ActionType.Wait:
				ATFWait = tick;
				break;
			case BLBehaviourLibraryWildAngry.ActionType.DieEffect:
				ATFDieEffect = tick;
				break;
			case BLBehaviourLibraryWildAngry.ActionType.NotifyDeath:
				ATFNotifyDeath = tick;
				break;
			case BLBehaviourLibraryWildAngry.ActionType.AdjustExperience:
				ATFAdjustExperience = tick;
				break;
			case BLBehaviourLibraryWildAngry.ActionType.Destroy:
				ATFDestroy = tick;
				break;
			default:
				return false;
		}
		return true;
	}

	/// <summary>
	/// Stores the reset forward used by ResetAgent, with the same id rules as SetInitForward.
	/// </summary>
	public override bool SetResetForward(int id, ResetForward reset)
	{
		switch((BLBehaviourLibraryWildAngry.ActionType)id)
		{
			case BLBehaviourLibraryWildAngry.ActionType.Stop:
				ARFStop = reset;
				break;
			case BLBehaviourLibraryWildAngry.ActionType.StartAnimation:
				ARFStartAnimation = reset;
				break;
			case BLBehaviourLibraryWildAngry.ActionType.Wait:
				ARFWait = reset;
				break;
			case BLBehaviourLibraryWildAngry.ActionType.DieEffect:
				ARFDieEffect = reset;
				break;
			case BLBehaviourLibraryWildAngry.ActionType.NotifyDeath:
				ARFNotifyDeath = reset;
				break;
			case BLBehaviourLibraryWildAngry.ActionType.AdjustExperience:
				ARFAdjustExperience = reset;
				break;
			case BLBehaviourLibraryWildAngry.ActionType.Destroy:
				ARFDestroy = reset;
				break;
			default:
				return false;
		}
		return true;
	}
	/// <summary>
	/// Does nothing for a null target; otherwise passes each of the seven action ids, paired with
	/// the action name plus "Action", to the three-argument overload.
	/// </summary>
	public override void ReflectForwards(object target)
	{
		if(target == null)
		{
			return;
		}
		ReflectForwards(target, (int)BLBehaviourLibraryWildAngry.ActionType.Stop, "StopAction");
		ReflectForwards(target, (int)BLBehaviourLibraryWildAngry.ActionType.StartAnimation, "StartAnimationAction");
		ReflectForwards(target, (int)BLBehaviourLibraryWildAngry.ActionType.Wait, "WaitAction");
		ReflectForwards(target, (int)BLBehaviourLibraryWildAngry.ActionType.DieEffect, "DieEffectAction");
		ReflectForwards(target, (int)BLBehaviourLibraryWildAngry.ActionType.NotifyDeath, "NotifyDeathAction");
		ReflectForwards(target, (int)BLBehaviourLibraryWildAngry.ActionType.AdjustExperience, "AdjustExperienceAction");
		ReflectForwards(target, (int)BLBehaviourLibraryWildAngry.ActionType.Destroy, "DestroyAction");
	}

	#endregion // Internal

	/// <summary>
	/// idx0 is the zero-based position of the current step in the sequence; each rst flag is set
	/// when its Tick method runs and cleared by its Reset, so a Reset only reaches steps touched
	/// since their last reset.
	/// </summary>
	int idx0 = 0; bool rst0 = false; bool rst1 = false; bool rst2 = false; bool rst3 = false; bool rst4 = false; bool rst5 = false; bool rst6 = false; bool rst7 = false; 
	/// <summary>
	/// Runs only the step at idx0. A Success advances idx0 but returns Running, so even if every
	/// action succeeds at once the sequence needs 7 Tick calls: ticks 1 to 6 return Running and
	/// tick 7 resets and returns Success. A Failure at any step resets everything and fails the
	/// sequence.
	/// </summary>
	BehaveResult Tick0(Tree sender)
	{
		rst0 = true;
		this.SetActiveComponent(0); BehaveResult tick0 = default(BehaveResult);
		 switch (idx0)
        {
            case 0: tick0 = Tick1(sender); break;
            case 1: tick0 = Tick2(sender); break;
            case 2: tick0 = Tick3(sender); break;
            case 3: tick0 = Tick4(sender); break;
            case 4: tick0 = Tick5(sender); break;
            case 5: tick0 = Tick6(sender); break;
            case 6: tick0 = Tick7(sender); break;
           // An index past the last step resets the sequence and reports Success.
           default: Reset0(sender); return BehaveResult.Success;
        } switch (tick0)
       		{
           		// Example: Wait at idx0 5 succeeds, idx0 becomes 6 and Running is returned;
           		// Destroy then runs on the next Tick.
           		case BehaveResult.Success: idx0++; if (idx0 >= 7) { Reset0(sender); return BehaveResult.Success; } return BehaveResult.Running;
            	case BehaveResult.Failure: Reset0(sender); return BehaveResult.Failure;
            // A Running step leaves idx0 unchanged, so the same step runs again on the next Tick.
            default: return BehaveResult.Running;
       		}
	}
	/// <summary>
	/// Skipped when the sequence has not ticked since its last reset; otherwise sets idx0 back to 0
	/// and resets each step, and each step's own rst flag limits ResetAgent calls to steps that
	/// actually ran.
	/// </summary>
	void Reset0(Tree sender)
	{
		if(rst0 == false){ return; }
		idx0 = 0;
		Reset1(sender); Reset2(sender); Reset3(sender); Reset4(sender); Reset5(sender); Reset6(sender); Reset7(sender);
		rst0 = false;
	}

	/// <summary>
	/// Ticks Stop with no parameters and records it as the last ticked action. A finished step,
	/// whether it succeeded or failed, is reset at once, so its init flag is true again for a later
	/// pass.
	/// </summary>
	BehaveResult Tick1(Tree sender)
	{
		rst1 = true;
		this.SetActiveComponent(1); BehaveResult tick1 = sender.TickAgent((int)BLBehaviourLibraryWildAngry.ActionType.Stop , init1, sender, string.Empty, 0);
		// init1 becomes false only while Stop keeps returning Running, so its init forward runs on
		// the first tick only. Example: Running, Running, Success gives init values true, false,
		// false, then Reset1 sets it back to true.
		sender.LastTickedAction = (int)BLBehaviourLibraryWildAngry.ActionType.Stop; init1 = !(tick1 == BehaveResult.Running);
		if(tick1 == BehaveResult.Success) {
			Reset1(sender);
			return BehaveResult.Success;
		} else if(tick1 == BehaveResult.Failure) {
			Reset1(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	/// <summary>
	/// Sets init1 back to true and passes the reset to ResetAgent for Stop, only if Stop ticked
	/// since its last reset.
	/// </summary>
	void Reset1(Tree sender)
	{
		if(rst1 == false){ return; }
		init1 = true;
		sender.ResetAgent((int)BLBehaviourLibraryWildAngry.ActionType.Stop, sender, string.Empty, 0);
		rst1 = false;
	}

	BehaveResult Tick2(Tree sender)
	{
		rst2 = true;
		// StartAnimation receives the string parameter "Death", which the forward can read through
		// ActiveStringParameter during the call.
		this.SetActiveComponent(2); BehaveResult tick2 = sender.TickAgent((int)BLBehaviourLibraryWildAngry.ActionType.StartAnimation , init2, sender, "Death", 0);
		sender.LastTickedAction = (int)BLBehaviourLibraryWildAngry.ActionType.StartAnimation; init2 = !(tick2 == BehaveResult.Running);
		if(tick2 == BehaveResult.Success) {
			Reset2(sender);
			return BehaveResult.Success;
		} else if(tick2 == BehaveResult.Failure) {
			Reset2(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	void Reset2(Tree sender)
	{
		if(rst2 == false){ return; }
		init2 = true;
		// The reset is dispatched with the same "Death" parameter that the tick used.
		sender.ResetAgent((int)BLBehaviourLibraryWildAngry.ActionType.StartAnimation, sender, "Death", 0);
		rst2 = false;
	}

	BehaveResult Tick3(Tree sender)
	{
		rst3 = true;
		// DieEffect follows the animation step and runs with no parameters.
		this.SetActiveComponent(3); BehaveResult tick3 = sender.TickAgent((int)BLBehaviourLibraryWildAngry.ActionType.DieEffect , init3, sender, string.Empty, 0);
		sender.LastTickedAction = (int)BLBehaviourLibraryWildAngry.ActionType.DieEffect; init3 = !(tick3 == BehaveResult.Running);
		if(tick3 == BehaveResult.Success) {
			Reset3(sender);
			return BehaveResult.Success;
		} else if(tick3 == BehaveResult.Failure) {
			Reset3(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	void Reset3(Tree sender)
	{
		if(rst3 == false){ return; }
		init3 = true;
		sender.ResetAgent((int)BLBehaviourLibraryWildAngry.ActionType.DieEffect, sender, string.Empty, 0);
		rst3 = false;
	}

	BehaveResult Tick4(Tree sender)
	{
		rst4 = true;
		// NotifyDeath is dispatched with an empty string parameter and a float parameter of 0.
		this.SetActiveComponent(4); BehaveResult tick4 = sender.TickAgent((int)BLBehaviourLibraryWildAngry.ActionType.NotifyDeath , init4, sender, string.Empty, 0);
		sender.LastTickedAction = (int)BLBehaviourLibraryWildAngry.ActionType.NotifyDeath; init4 = !(tick4 == BehaveResult.Running);
		if(tick4 == BehaveResult.Success) {
			Reset4(sender);
			return BehaveResult.Success;
		} else if(tick4 == BehaveResult.Failure) {
			Reset4(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	void Reset4(Tree sender)
	{
		if(rst4 == false){ return; }
		init4 = true;
		sender.ResetAgent((int)BLBehaviourLibraryWildAngry.ActionType.NotifyDeath, sender, string.Empty, 0);
		rst4 = false;
	}

	BehaveResult Tick5(Tree sender)
	{
		rst5 = true;
		// AdjustExperience is dispatched with an empty string parameter and a float parameter of
		// 0.
		this.SetActiveComponent(5); BehaveResult tick5 = sender.TickAgent((int)BLBehaviourLibraryWildAngry.ActionType.AdjustExperience , init5, sender, string.Empty, 0);
		sender.LastTickedAction = (int)BLBehaviourLibraryWildAngry.ActionType.AdjustExperience; init5 = !(tick5 == BehaveResult.Running);
		if(tick5 == BehaveResult.Success) {
			Reset5(sender);
			return BehaveResult.Success;
		} else if(tick5 == BehaveResult.Failure) {
			Reset5(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	void Reset5(Tree sender)
	{
		if(rst5 == false){ return; }
		init5 = true;
		sender.ResetAgent((int)BLBehaviourLibraryWildAngry.ActionType.AdjustExperience, sender, string.Empty, 0);
		rst5 = false;
	}

	BehaveResult Tick6(Tree sender)
	{
		rst6 = true;
		// Wait receives 4 as its float parameter, readable through ActiveFloatParameter; the same
		// value is passed on reset.
		this.SetActiveComponent(6); BehaveResult tick6 = sender.TickAgent((int)BLBehaviourLibraryWildAngry.ActionType.Wait , init6, sender, string.Empty, 4);
		sender.LastTickedAction = (int)BLBehaviourLibraryWildAngry.ActionType.Wait; init6 = !(tick6 == BehaveResult.Running);
		if(tick6 == BehaveResult.Success) {
			Reset6(sender);
			return BehaveResult.Success;
		} else if(tick6 == BehaveResult.Failure) {
			Reset6(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	void Reset6(Tree sender)
	{
		if(rst6 == false){ return; }
		init6 = true;
		sender.ResetAgent((int)BLBehaviourLibraryWildAngry.ActionType.Wait, sender, string.Empty, 4);
		rst6 = false;
	}

	BehaveResult Tick7(Tree sender)
	{
		rst7 = true;
		// Destroy is the last step; its Success makes Tick0 reset the whole sequence and return
		// Success.
		this.SetActiveComponent(7); BehaveResult tick7 = sender.TickAgent((int)BLBehaviourLibraryWildAngry.ActionType.Destroy , init7, sender, string.Empty, 0);
		sender.LastTickedAction = (int)BLBehaviourLibraryWildAngry.ActionType.Destroy; init7 = !(tick7 == BehaveResult.Running);
		if(tick7 == BehaveResult.Success) {
			Reset7(sender);
			return BehaveResult.Success;
		} else if(tick7 == BehaveResult.Failure) {
			Reset7(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	void Reset7(Tree sender)
	{
		if(rst7 == false){ return; }
		init7 = true;
		sender.ResetAgent((int)BLBehaviourLibraryWildAngry.ActionType.Destroy, sender, string.Empty, 0);
		rst7 = false;
	}
}
