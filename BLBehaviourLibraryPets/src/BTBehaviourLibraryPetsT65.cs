/// <summary>
/// Runs a three-step sequence for an agent under the Behave runtime. The steps are action ID 20
/// with string parameter "run", then action ID 19 with float parameter 2, then the sub-tree held in
/// ref3, and each step starts only after the previous one succeeds. Tick stores the agent and data
/// and runs Tick0, which picks the current step from idx0 and calls Tick1, Tick2 or Tick3. Those
/// steps call back into the sender tree's TickAgent and ResetAgent, which send each ID to a
/// registered init, tick or reset forward, or else to the sender's active agent. The rst flags
/// limit resets to steps that ran, and a Reset that arrives during a tick is deferred until Tick
/// finishes.
/// </summary>
public class BTBehaviourLibraryPetsT65 : Behave.Runtime.Tree
{
	/// <summary>
	/// Re-applies the field defaults and assigns a new T63 sub-tree to ref3. It then runs Core.Init
	/// and Init with the agent. When reflectAgent is true, the agent is also passed to
	/// ReflectForwards.
	/// </summary>
	internal BTBehaviourLibraryPetsT65(Behave.Runtime.IAgent agent, bool reflectAgent)
	{
		this.activeComponent = ( -1);
		this.activeID = ( -1);
		this.activeStringParameter = string.Empty;
		this.activeContext = (BLBehaviourLibraryPets.ContextType.Unknown);
		this.lastTickedAction = (BLBehaviourLibraryPets.ActionType.Unknown);
		this.lastTickedDecorator = (BLBehaviourLibraryPets.DecoratorType.Unknown);
		this.init1 = true;
		this.init2 = true;
		this.ref3 = (new BTBehaviourLibraryPetsT63());
		Behave.Runtime.Core.Init();
		this.Init((Behave.Runtime.IAgent)agent);
		if (reflectAgent)
		{
			this.ReflectForwards((object)agent);
		}
	}
	/// <summary>
	/// Same as the two-argument constructor with reflectAgent set to true.
	/// </summary>
	internal BTBehaviourLibraryPetsT65(Behave.Runtime.IAgent agent):this(agent, true)
	{
	}
	private float activeFloatParameter;
	private Behave.Runtime.IAgent activeAgent;
	private object activeData;
	private Behave.Runtime.Tree activeReferenceTree;
	/// <summary>
	/// Time at which the latest Tick started, read from Resources.Time.
	/// </summary>
	private float lastTickTime;
	/// <summary>
	/// Holds the int value of whichever of LastTickedAction or LastTickedDecorator was set most
	/// recently, since both setters write it.
	/// </summary>
	private int lastTicked;
	/// <summary>
	/// Set to true only while Tick is running. A Reset arriving in that window sets resetRequest
	/// instead of resetting, and Tick performs the reset after Tick0 returns.
	/// </summary>
	private bool tickActive;
	private bool resetRequest;
	/// <summary>
	/// Stays -1 until the first tick. After that it holds the node last entered (0 for the
	/// sequence, 1 to 3 for its steps) and keeps that value after the tick returns.
	/// </summary>
	private int activeComponent = ( -1);
	/// <summary>
	/// ID being dispatched by TickAgent or ResetAgent, or -1 when no dispatch is in progress.
	/// </summary>
	private int activeID = ( -1);
	private string activeStringParameter = string.Empty;
	/// <summary>
	/// Copy of the init flag from the latest TickAgent call. Unlike activeID, it is not cleared
	/// afterwards.
	/// </summary>
	private bool init;
	/// <summary>
	/// Each handled ID has an init forward (AIF/DIF), a tick forward (ATF/DTF) and a reset forward
	/// (ARF/DRF). A null forward makes TickAgent or ResetAgent fall back to the sender's active
	/// agent.
	/// </summary>
	private Behave.Runtime.TickForward AIFStop;
	private Behave.Runtime.TickForward ATFStop;
	private Behave.Runtime.ResetForward ARFStop;
	private Behave.Runtime.TickForward AIFStartAnimation;
	private Behave.Runtime.TickForward ATFStartAnimation;
	private Behave.Runtime.ResetForward ARFStartAnimation;
	private Behave.Runtime.TickForward AIFAttack;
	private Behave.Runtime.TickForward ATFAttack;
	private Behave.Runtime.ResetForward ARFAttack;
	private Behave.Runtime.TickForward AIFEvadeTarget;
	private Behave.Runtime.TickForward ATFEvadeTarget;
	private Behave.Runtime.ResetForward ARFEvadeTarget;
	private Behave.Runtime.TickForward AIFSeekTarget;
	private Behave.Runtime.TickForward ATFSeekTarget;
	private Behave.Runtime.ResetForward ARFSeekTarget;
	private Behave.Runtime.TickForward DIFIfRandom;
	private Behave.Runtime.TickForward DTFIfRandom;
	private Behave.Runtime.ResetForward DRFIfRandom;
	private Behave.Runtime.TickForward DIFDuration;
	private Behave.Runtime.TickForward DTFDuration;
	private Behave.Runtime.ResetForward DRFDuration;
	private BLBehaviourLibraryPets.ContextType activeContext = (BLBehaviourLibraryPets.ContextType.Unknown);
	private BLBehaviourLibraryPets.ActionType lastTickedAction = (BLBehaviourLibraryPets.ActionType.Unknown);
	private BLBehaviourLibraryPets.DecoratorType lastTickedDecorator = (BLBehaviourLibraryPets.DecoratorType.Unknown);
	/// <summary>
	/// Index of the sequence step to run next (0, 1 or 2). Reset0 sets it back to 0.
	/// </summary>
	private int idx0;
	/// <summary>
	/// Each rst flag is set when its node is ticked and cleared by that node's Reset method. This
	/// means resetting a node that has not run since its last reset does nothing.
	/// </summary>
	private bool rst0;
	/// <summary>
	/// True when the next tick of action 20 starts a new run. It becomes false while the action
	/// reports Running, and true again on Success, Failure or reset.
	/// </summary>
	private bool init1 = true;
	private bool rst1;
	private bool init2 = true;
	private bool rst2;
	/// <summary>
	/// Sub-tree run as the third step. The two-argument constructor assigns another new instance
	/// over this one.
	/// </summary>
	private BTBehaviourLibraryPetsT63 ref3 = (new BTBehaviourLibraryPetsT63());
	private bool rst3;
	/// <summary>
	/// Only initialises the runtime core. No agent is bound with Init and no forwards are
	/// reflected.
	/// </summary>
	internal BTBehaviourLibraryPetsT65()
	{
		Behave.Runtime.Core.Init();
	}
	public override System.Type LibraryActions
	{
		get
		{
			return typeof(BLBehaviourLibraryPets.ActionType);
		}
	}
	public override int ActiveContext
	{
		set
		{
			this.activeContext = ((BLBehaviourLibraryPets.ContextType)value);
		}
	}
	public override float Frequency
	{
		get
		{
			return 3f;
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
	public override Behave.Runtime.IAgent ActiveAgent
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
	/// Set-only. It casts the int to the library's action enum and mirrors it in lastTicked.
	/// </summary>
	public override int LastTickedAction
	{
		set
		{
			this.lastTickedAction = ((BLBehaviourLibraryPets.ActionType)value);
			this.lastTicked = ((int)this.lastTickedAction);
		}
	}
	public override int LastTickedDecorator
	{
		set
		{
			this.lastTickedDecorator = ((BLBehaviourLibraryPets.DecoratorType)value);
			this.lastTicked = ((int)this.lastTickedDecorator);
		}
	}
	public override string Name
	{
		get
		{
			return "SPIDER/SpiderChaseEnemy";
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
			return this.activeComponent;
		}
	}
	public override Behave.Runtime.Tree ActiveReferenceTree
	{
		get
		{
			return this.activeReferenceTree;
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
	/// Always reports true, and assigned values are discarded.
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
	/// Records the node about to run. Only component 3 exposes a reference tree (ref3) through
	/// ActiveReferenceTree; every other id clears it.
	/// </summary>
	private void SetActiveComponent(int id)
	{
		this.activeComponent = (id);
		switch (id)
		{
		case 3:
			{
				this.activeReferenceTree = (this.ref3);
				break;
			}
		default:
			{
				this.activeReferenceTree = (null);
				break;
			}
		}
	}
	/// <summary>
	/// ActiveAgent and ActiveData return the given agent and data only for the duration of Tick0,
	/// and both are cleared before returning. If Reset was called during the tick, it runs
	/// afterwards with the same arguments.
	/// </summary>
	public override Behave.Runtime.BehaveResult Tick(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		this.tickActive = true;
		this.activeAgent = agent;
		this.activeData = data;
		this.lastTickTime = Behave.Runtime.Resources.Time;
		Behave.Runtime.BehaveResult result = this.Tick0(sender);
		this.activeData = null;
		this.activeAgent = null;
		this.tickActive = false;
		// The deferred reset must run after tickActive is cleared; otherwise Reset would only set
		// the request flag again.
		if (this.resetRequest)
		{
			this.Reset(agent, sender, data);
		}
		return result;
	}
	/// <summary>
	/// During a tick this only records the request. Otherwise it sets the agent and data for
	/// Reset0, clears them again, and returns the last-ticked and context markers to Unknown.
	/// </summary>
	public override void Reset(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		if (this.tickActive)
		{
			this.resetRequest = true;
		}
		else
		{
			this.resetRequest = false;
			this.activeAgent = agent;
			this.activeData = data;
			this.Reset0(sender);
			this.activeData = null;
			this.activeAgent = null;
			this.lastTickedAction = (BLBehaviourLibraryPets.ActionType.Unknown);
			this.lastTickedDecorator = (BLBehaviourLibraryPets.DecoratorType.Unknown);
			this.activeContext = (BLBehaviourLibraryPets.ContextType.Unknown);
		}
	}
	/// <summary>
	/// For a known ID, when init is true and the init forward returns Failure, the result is
	/// Failure and no tick happens. Otherwise the tick forward runs, or the sender's active agent
	/// is ticked if no tick forward is set. An unknown ID logs an error and yields Failure.
	/// Example: Tick1 calls TickAgent(20, true, ...) with AIFStartAnimation and ATFStartAnimation
	/// both null, so sender.ActiveAgent.Tick(sender) supplies the result.
	/// </summary>
	public override Behave.Runtime.BehaveResult TickAgent(int id, bool init, Behave.Runtime.Tree sender, string stringParameter, float floatParameter)
	{
		Behave.Runtime.BehaveResult result = Behave.Runtime.BehaveResult.Success;
		this.activeID = id;
		this.init = init;
		this.activeStringParameter = stringParameter;
		this.activeFloatParameter = floatParameter;
		switch (id)
		{
		case 19:
			{
				// The init forward runs only when init is true. Any result other than Failure
				// falls through to the tick.
				if (init && this.AIFSeekTarget != null && this.AIFSeekTarget(sender) == Behave.Runtime.BehaveResult.Failure)
				{
					result = Behave.Runtime.BehaveResult.Failure;
				}
				else
				{
					if (this.ATFSeekTarget != null)
					{
						result = this.ATFSeekTarget(sender);
					}
					else
					{
						result = sender.ActiveAgent.Tick(sender);
					}
				}
				break;
			}
		case 20:
			{
				if (init && this.AIFStartAnimation != null && this.AIFStartAnimation(sender) == Behave.Runtime.BehaveResult.Failure)
				{
					result = Behave.Runtime.BehaveResult.Failure;
				}
				else
				{
					if (this.ATFStartAnimation != null)
					{
						result = this.ATFStartAnimation(sender);
					}
					else
					{
						result = sender.ActiveAgent.Tick(sender);
					}
				}
				break;
			}
		case 1:
			{
				if (init && this.AIFAttack != null && this.AIFAttack(sender) == Behave.Runtime.BehaveResult.Failure)
				{
					result = Behave.Runtime.BehaveResult.Failure;
				}
				else
				{
					if (this.ATFAttack != null)
					{
						result = this.ATFAttack(sender);
					}
					else
					{
						result = sender.ActiveAgent.Tick(sender);
					}
				}
				break;
			}
		case 22:
			{
				if (init && this.AIFStop != null && this.AIFStop(sender) == Behave.Runtime.BehaveResult.Failure)
				{
					result = Behave.Runtime.BehaveResult.Failure;
				}
				else
				{
					if (this.ATFStop != null)
					{
						result = this.ATFStop(sender);
					}
					else
					{
						result = sender.ActiveAgent.Tick(sender);
					}
				}
				break;
			}
		case 9:
			{
				if (init && this.AIFEvadeTarget != null && this.AIFEvadeTarget(sender) == Behave.Runtime.BehaveResult.Failure)
				{
					result = Behave.Runtime.BehaveResult.Failure;
				}
				else
				{
					if (this.ATFEvadeTarget != null)
					{
						result = this.ATFEvadeTarget(sender);
					}
					else
					{
						result = sender.ActiveAgent.Tick(sender);
					}
				}
				break;
			}
		case 33:
			{
				if (init && this.DIFIfRandom != null && this.DIFIfRandom(sender) == Behave.Runtime.BehaveResult.Failure)
				{
					result = Behave.Runtime.BehaveResult.Failure;
				}
				else
				{
					if (this.DTFIfRandom != null)
					{
						result = this.DTFIfRandom(sender);
					}
					else
					{
						result = sender.ActiveAgent.Tick(sender);
					}
				}
				break;
			}
		case 28:
			{
				if (init && this.DIFDuration != null && this.DIFDuration(sender) == Behave.Runtime.BehaveResult.Failure)
				{
					result = Behave.Runtime.BehaveResult.Failure;
				}
				else
				{
					if (this.DTFDuration != null)
					{
						result = this.DTFDuration(sender);
					}
					else
					{
						result = sender.ActiveAgent.Tick(sender);
					}
				}
				break;
			}
		default:
			{
				Behave.Runtime.Resources.LogError(("Tree evaluation error: Invalid ID: " + id), new object[0]);
				result = Behave.Runtime.BehaveResult.Failure;
				break;
			}
		}
		// The ID and parameters are cleared after dispatch, so ActiveStringParameter and
		// ActiveFloatParameter only hold them during the call.
		this.activeID = ( -1);
		this.activeStringParameter = string.Empty;
		this.activeFloatParameter = 0f;
		return result;
	}
	/// <summary>
	/// If a reset forward is set for the ID, it is called and the method returns at once, clearing
	/// only activeID. Otherwise, including for IDs with no case (no error is logged), the sender's
	/// active agent is reset and all parameters are cleared.
	/// </summary>
	public override void ResetAgent(int id, Behave.Runtime.Tree sender, string stringParameter, float floatParameter)
	{
		this.activeID = id;
		this.activeStringParameter = stringParameter;
		this.activeFloatParameter = floatParameter;
		switch (id)
		{
		case 19:
			{
				if (this.ARFSeekTarget != null)
				{
					this.ARFSeekTarget(sender);
					this.activeID = ( -1);
					return;
				}
				break;
			}
		case 20:
			{
				if (this.ARFStartAnimation != null)
				{
					this.ARFStartAnimation(sender);
					this.activeID = ( -1);
					return;
				}
				break;
			}
		case 1:
			{
				if (this.ARFAttack != null)
				{
					this.ARFAttack(sender);
					this.activeID = ( -1);
					return;
				}
				break;
			}
		case 22:
			{
				if (this.ARFStop != null)
				{
					this.ARFStop(sender);
					this.activeID = ( -1);
					return;
				}
				break;
			}
		case 9:
			{
				if (this.ARFEvadeTarget != null)
				{
					this.ARFEvadeTarget(sender);
					this.activeID = ( -1);
					return;
				}
				break;
			}
		case 33:
			{
				if (this.DRFIfRandom != null)
				{
					this.DRFIfRandom(sender);
					this.activeID = ( -1);
					return;
				}
				break;
			}
		case 28:
			{
				if (this.DRFDuration != null)
				{
					this.DRFDuration(sender);
					this.activeID = ( -1);
					return;
				}
				break;
			}
		}
		sender.ActiveAgent.Reset(sender);
		this.activeID = ( -1);
		this.activeStringParameter = string.Empty;
		this.activeFloatParameter = 0f;
	}
	/// <summary>
	/// Stores the init forward for a handled ID, replacing any earlier one (null clears it), and
	/// returns true. Unknown IDs store nothing and return false.
	/// </summary>
	public override bool SetInitForward(int id, Behave.Runtime.TickForward init)
	{
		switch (id)
		{
		case 19:
			{
				this.AIFSeekTarget = init;
				break;
			}
		case 20:
			{
				this.AIFStartAnimation = init;
				break;
			}
		case 1:
			{
				this.AIFAttack = init;
				break;
			}
		case 22:
			{
				this.AIFStop = init;
				break;
			}
		case 9:
			{
				this.AIFEvadeTarget = init;
				break;
			}
		case 33:
			{
				this.DIFIfRandom = init;
				break;
			}
		case 28:
			{
				this.DIFDuration = init;
				break;
			}
		default:
			{
				return false;
			}
		}
		return true;
	}
	/// <summary>
	/// Same rules as SetInitForward, but for the tick forwards.
	/// </summary>
	public override bool SetTickForward(int id, Behave.Runtime.TickForward tick)
	{
		switch (id)
		{
		case 19:
			{
				this.ATFSeekTarget = tick;
				break;
			}
		case 20:
			{
				this.ATFStartAnimation = tick;
				break;
			}
		case 1:
			{
				this.ATFAttack = tick;
				break;
			}
		case 22:
			{
				this.ATFStop = tick;
				break;
			}
		case 9:
			{
				this.ATFEvadeTarget = tick;
				break;
			}
		case 33:
			{
				this.DTFIfRandom = tick;
				break;
			}
		case 28:
			{
				this.DTFDuration = tick;
				break;
			}
		default:
			{
				return false;
			}
		}
		return true;
	}
	/// <summary>
	/// Same rules as SetInitForward, but for the reset forwards.
	/// </summary>
	public override bool SetResetForward(int id, Behave.Runtime.ResetForward reset)
	{
		switch (id)
		{
		case 19:
			{
				this.ARFSeekTarget = reset;
				break;
			}
		case 20:
			{
				this.ARFStartAnimation = reset;
				break;
			}
		case 1:
			{
				this.ARFAttack = reset;
				break;
			}
		case 22:
			{
				this.ARFStop = reset;
				break;
			}
		case 9:
			{
				this.ARFEvadeTarget = reset;
				break;
			}
		case 33:
			{
				this.DRFIfRandom = reset;
				break;
			}
		case 28:
			{
				this.DRFDuration = reset;
				break;
			}
		default:
			{
				return false;
			}
		}
		return true;
	}
	/// <summary>
	/// For a non-null target, passes each of the seven handled IDs with its name to the base Tree's
	/// ReflectForwards. A null target is ignored.
	/// </summary>
	public override void ReflectForwards(object target)
	{
		if (target != null)
		{
			base.ReflectForwards(target, 22, "StopAction");
			base.ReflectForwards(target, 20, "StartAnimationAction");
			base.ReflectForwards(target, 1, "AttackAction");
			base.ReflectForwards(target, 9, "EvadeTargetAction");
			base.ReflectForwards(target, 19, "SeekTargetAction");
			base.ReflectForwards(target, 33, "IfRandomDecorator");
			base.ReflectForwards(target, 28, "DurationDecorator");
		}
	}
	/// <summary>
	/// Sequence node that ticks the step selected by idx0 and advances idx0 on Success. It returns
	/// Success after the third step and fails as soon as any step fails.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick0(Behave.Runtime.Tree sender)
	{
		this.rst0 = true;
		this.SetActiveComponent(0);
		Behave.Runtime.BehaveResult replacementVar0;
		switch (this.idx0)
		{
		case 0:
			replacementVar0 = this.Tick1(sender);
			break;
		case 1:
			replacementVar0 = this.Tick2(sender);
			break;
		case 2:
			replacementVar0 = this.Tick3(sender);
			break;
		// An idx0 outside 0 to 2 is treated as a finished sequence.
		default:
			this.Reset0(sender);
			return Behave.Runtime.BehaveResult.Success;
		}
		Behave.Runtime.BehaveResult replacementVar1 = replacementVar0;
		switch (replacementVar1)
		{
		case Behave.Runtime.BehaveResult.Success:
			this.idx0++;
			if (this.idx0 >= 3)
			{
				this.Reset0(sender);
				return Behave.Runtime.BehaveResult.Success;
			}
			else
			{
				// Only right after step 0 succeeds (idx0 now 1) is the next step ticked in the
				// same call. Trace: step 0 Success → idx0 1 → the recursive Tick0 runs step 1; if
				// that also succeeds, idx0 becomes 2 and Running is returned, so step 2 waits for
				// the next Tick.
				if (0 + this.idx0 - 1 == 0)
				{
					return this.Tick0(sender);
				}
				return Behave.Runtime.BehaveResult.Running;
			}
		// A failing step fails the whole sequence and resets every step that was started.
		case Behave.Runtime.BehaveResult.Failure:
			this.Reset0(sender);
			return Behave.Runtime.BehaveResult.Failure;
		default:
			return Behave.Runtime.BehaveResult.Running;
		}
	}
	/// <summary>
	/// Does nothing unless Tick0 ran since the last reset. It sets idx0 to 0 and resets all three
	/// steps, and each step's own rst flag skips the ones that never ran.
	/// </summary>
	private void Reset0(Behave.Runtime.Tree sender)
	{
		if (!this.rst0)
		{
			return;
		}
		this.idx0 = 0;
		this.Reset1(sender);
		this.Reset2(sender);
		this.Reset3(sender);
		this.rst0 = false;
	}
	/// <summary>
	/// Ticks action 20 through the sender with "run" and 0, then records 20 as the sender's last
	/// ticked action. On Success or Failure the step resets itself, so the next run starts with
	/// init true.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick1(Behave.Runtime.Tree sender)
	{
		this.rst1 = true;
		this.SetActiveComponent(1);
		Behave.Runtime.BehaveResult replacementVar0 = sender.TickAgent(20, this.init1, sender, "run", 0);
		sender.LastTickedAction = 20;
		// init stays false only while the action is Running, so the init forward fires once per
		// run.
		this.init1 = !(replacementVar0 == Behave.Runtime.BehaveResult.Running);
		if (replacementVar0 == Behave.Runtime.BehaveResult.Success)
		{
			this.Reset1(sender);
			return Behave.Runtime.BehaveResult.Success;
		}
		else
		{
			if (replacementVar0 == Behave.Runtime.BehaveResult.Failure)
			{
				this.Reset1(sender);
				return Behave.Runtime.BehaveResult.Failure;
			}
		}
		return Behave.Runtime.BehaveResult.Running;
	}
	/// <summary>
	/// Restores init1 and sends a reset for action 20 with the same parameters used to tick it.
	/// </summary>
	private void Reset1(Behave.Runtime.Tree sender)
	{
		if (!this.rst1)
		{
			return;
		}
		this.init1 = true;
		sender.ResetAgent(20, sender, "run", 0);
		this.rst1 = false;
	}
	/// <summary>
	/// Same pattern as Tick1 for action 19, with an empty string and float parameter 2.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick2(Behave.Runtime.Tree sender)
	{
		this.rst2 = true;
		this.SetActiveComponent(2);
		Behave.Runtime.BehaveResult replacementVar0 = sender.TickAgent(19, this.init2, sender, string.Empty, 2);
		sender.LastTickedAction = 19;
		this.init2 = !(replacementVar0 == Behave.Runtime.BehaveResult.Running);
		if (replacementVar0 == Behave.Runtime.BehaveResult.Success)
		{
			this.Reset2(sender);
			return Behave.Runtime.BehaveResult.Success;
		}
		else
		{
			if (replacementVar0 == Behave.Runtime.BehaveResult.Failure)
			{
				this.Reset2(sender);
				return Behave.Runtime.BehaveResult.Failure;
			}
		}
		return Behave.Runtime.BehaveResult.Running;
	}
	private void Reset2(Behave.Runtime.Tree sender)
	{
		if (!this.rst2)
		{
			return;
		}
		this.init2 = true;
		sender.ResetAgent(19, sender, string.Empty, 2);
		this.rst2 = false;
	}
	/// <summary>
	/// Runs ref3 with the sender's active agent and data. While ref3 reports Running, it is left as
	/// it is for the next tick; Success or Failure resets it.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick3(Behave.Runtime.Tree sender)
	{
		this.rst3 = true;
		this.SetActiveComponent(3);
		Behave.Runtime.BehaveResult replacementVar0 = this.ref3.Tick(sender.ActiveAgent, sender, sender.ActiveData);
		Behave.Runtime.BehaveResult replacementVar1 = replacementVar0;
		switch (replacementVar1)
		{
		case Behave.Runtime.BehaveResult.Success:
			this.Reset3(sender);
			return Behave.Runtime.BehaveResult.Success;
		case Behave.Runtime.BehaveResult.Failure:
			this.Reset3(sender);
			return Behave.Runtime.BehaveResult.Failure;
		default:
			return Behave.Runtime.BehaveResult.Running;
		}
	}
	/// <summary>
	/// Passes the reset on to ref3 only if ref3 was ticked since its last reset, using the sender's
	/// active agent and data.
	/// </summary>
	private void Reset3(Behave.Runtime.Tree sender)
	{
		if (!this.rst3)
		{
			return;
		}
		this.ref3.Reset(sender.ActiveAgent, sender, sender.ActiveData);
		this.rst3 = false;
	}
}
