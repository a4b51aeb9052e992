/// <summary>
/// Runs a two-step sequence for an agent under the Behave runtime: action ID 20 with string
/// parameter "run", then action ID 19 with float parameter 1. Tick0 chooses the step from idx0, and
/// when step 0 succeeds it ticks step 1 in the same call, so the whole sequence can succeed within
/// one Tick. The steps go through the sender tree's TickAgent and ResetAgent, which use the
/// registered init, tick or reset forward for the ID or else the sender's active agent. The rst
/// flags limit resets to steps that ran, and a Reset during a tick is deferred until Tick finishes.
/// </summary>
public class BTBehaviourLibraryPetsT66 : Behave.Runtime.Tree
{
	/// <summary>
	/// Re-applies the field defaults, then runs Core.Init and Init with the agent. When
	/// reflectAgent is true, the agent is also passed to ReflectForwards.
	/// </summary>
	internal BTBehaviourLibraryPetsT66(Behave.Runtime.IAgent agent, bool reflectAgent)
	{
		this.activeComponent = ( -1);
		this.activeID = ( -1);
		this.activeStringParameter = string.Empty;
		this.activeContext = (BLBehaviourLibraryPets.ContextType.Unknown);
		this.lastTickedAction = (BLBehaviourLibraryPets.ActionType.Unknown);
		this.lastTickedDecorator = (BLBehaviourLibraryPets.DecoratorType.Unknown);
		this.init1 = true;
		this.init2 = true;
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
	internal BTBehaviourLibraryPetsT66(Behave.Runtime.IAgent agent):this(agent, true)
	{
	}
	private float activeFloatParameter;
	private Behave.Runtime.IAgent activeAgent;
	private object activeData;
	private Behave.Runtime.Tree activeReferenceTree;
	private float lastTickTime;
	/// <summary>
	/// Holds the int value of whichever of LastTickedAction or LastTickedDecorator was set last.
	/// </summary>
	private int lastTicked;
	/// <summary>
	/// True only while Tick runs. A Reset in that window sets resetRequest, and Tick carries out
	/// the reset once Tick0 returns.
	/// </summary>
	private bool tickActive;
	private bool resetRequest;
	private int activeComponent = ( -1);
	private int activeID = ( -1);
	private string activeStringParameter = string.Empty;
	private bool init;
	/// <summary>
	/// Init, tick and reset forwards for IDs 20 and 19. Null forwards fall back to the sender's
	/// active agent.
	/// </summary>
	private Behave.Runtime.TickForward AIFStartAnimation;
	private Behave.Runtime.TickForward ATFStartAnimation;
	private Behave.Runtime.ResetForward ARFStartAnimation;
	private Behave.Runtime.TickForward AIFSeekTarget;
	private Behave.Runtime.TickForward ATFSeekTarget;
	private Behave.Runtime.ResetForward ARFSeekTarget;
	private BLBehaviourLibraryPets.ContextType activeContext = (BLBehaviourLibraryPets.ContextType.Unknown);
	private BLBehaviourLibraryPets.ActionType lastTickedAction = (BLBehaviourLibraryPets.ActionType.Unknown);
	private BLBehaviourLibraryPets.DecoratorType lastTickedDecorator = (BLBehaviourLibraryPets.DecoratorType.Unknown);
	/// <summary>
	/// Next step to run: 0 or 1.
	/// </summary>
	private int idx0;
	private bool rst0;
	/// <summary>
	/// True until action 20 reports Running; it returns to true when the action finishes or is
	/// reset, so the init forward fires once per run.
	/// </summary>
	private bool init1 = true;
	private bool rst1;
	private bool init2 = true;
	private bool rst2;
	/// <summary>
	/// Only initialises the runtime core, with no Init call and no reflected forwards.
	/// </summary>
	internal BTBehaviourLibraryPetsT66()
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
			return "SPIDER/SpiderCollectLoot";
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
	/// This tree has no reference sub-trees, so ActiveReferenceTree is always cleared.
	/// </summary>
	private void SetActiveComponent(int id)
	{
		this.activeComponent = (id);
		switch (id)
		{
		default:
			{
				this.activeReferenceTree = (null);
				break;
			}
		}
	}
	/// <summary>
	/// Exposes the agent and data through ActiveAgent and ActiveData only while Tick0 runs. A Reset
	/// requested mid-tick is performed afterwards with the same arguments.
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
		if (this.resetRequest)
		{
			this.Reset(agent, sender, data);
		}
		return result;
	}
	/// <summary>
	/// During a tick this only records the request. Otherwise it resets the sequence and returns
	/// the last-ticked and context markers to Unknown.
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
	/// When init is true and the init forward for the ID returns Failure, the result is Failure
	/// without ticking. Otherwise the tick forward runs, or the sender's active agent is ticked.
	/// Any ID other than 20 or 19 logs an error and fails.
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
		case 19:
			{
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
		default:
			{
				Behave.Runtime.Resources.LogError(("Tree evaluation error: Invalid ID: " + id), new object[0]);
				result = Behave.Runtime.BehaveResult.Failure;
				break;
			}
		}
		// The ID and parameters are only valid during the dispatch.
		this.activeID = ( -1);
		this.activeStringParameter = string.Empty;
		this.activeFloatParameter = 0f;
		return result;
	}
	/// <summary>
	/// A set reset forward is called and returns early, clearing only activeID. Any other case,
	/// unknown IDs included, resets the sender's active agent and clears all parameters.
	/// </summary>
	public override void ResetAgent(int id, Behave.Runtime.Tree sender, string stringParameter, float floatParameter)
	{
		this.activeID = id;
		this.activeStringParameter = stringParameter;
		this.activeFloatParameter = floatParameter;
		switch (id)
		{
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
		}
		sender.ActiveAgent.Reset(sender);
		this.activeID = ( -1);
		this.activeStringParameter = string.Empty;
		this.activeFloatParameter = 0f;
	}
	/// <summary>
	/// Stores a forward for ID 20 or 19 and returns true (null clears it). Other IDs return false.
	/// SetTickForward and SetResetForward follow the same rule.
	/// </summary>
	public override bool SetInitForward(int id, Behave.Runtime.TickForward init)
	{
		switch (id)
		{
		case 20:
			{
				this.AIFStartAnimation = init;
				break;
			}
		case 19:
			{
				this.AIFSeekTarget = init;
				break;
			}
		default:
			{
				return false;
			}
		}
		return true;
	}
	public override bool SetTickForward(int id, Behave.Runtime.TickForward tick)
	{
		switch (id)
		{
		case 20:
			{
				this.ATFStartAnimation = tick;
				break;
			}
		case 19:
			{
				this.ATFSeekTarget = tick;
				break;
			}
		default:
			{
				return false;
			}
		}
		return true;
	}
	public override bool SetResetForward(int id, Behave.Runtime.ResetForward reset)
	{
		switch (id)
		{
		case 20:
			{
				this.ARFStartAnimation = reset;
				break;
			}
		case 19:
			{
				this.ARFSeekTarget = reset;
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
	/// For a non-null target, passes IDs 20 and 19 with their names to the base Tree's
	/// ReflectForwards.
	/// </summary>
	public override void ReflectForwards(object target)
	{
		if (target != null)
		{
			base.ReflectForwards(target, 20, "StartAnimationAction");
			base.ReflectForwards(target, 19, "SeekTargetAction");
		}
	}
	/// <summary>
	/// Sequence of two steps that fails when either step fails and succeeds once both succeed.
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
		default:
			this.Reset0(sender);
			return Behave.Runtime.BehaveResult.Success;
		}
		Behave.Runtime.BehaveResult replacementVar1 = replacementVar0;
		switch (replacementVar1)
		{
		case Behave.Runtime.BehaveResult.Success:
			this.idx0++;
			if (this.idx0 >= 2)
			{
				this.Reset0(sender);
				return Behave.Runtime.BehaveResult.Success;
			}
			else
			{
				// Trace: step 0 Success → idx0 1 → the recursive Tick0 ticks step 1 at once; if it
				// succeeds, idx0 reaches 2 and the sequence resets and returns Success within the
				// same Tick.
				if (0 + this.idx0 - 1 == 0)
				{
					return this.Tick0(sender);
				}
				return Behave.Runtime.BehaveResult.Running;
			}
		case Behave.Runtime.BehaveResult.Failure:
			this.Reset0(sender);
			return Behave.Runtime.BehaveResult.Failure;
		default:
			return Behave.Runtime.BehaveResult.Running;
		}
	}
	/// <summary>
	/// Skipped unless Tick0 ran since the last reset. It returns idx0 to 0 and resets both steps,
	/// and each step's rst flag skips the ones that never ran.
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
		this.rst0 = false;
	}
	/// <summary>
	/// Ticks action 20 through the sender with "run" and 0 and records it as the last ticked
	/// action. A finished result resets the step.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick1(Behave.Runtime.Tree sender)
	{
		this.rst1 = true;
		this.SetActiveComponent(1);
		Behave.Runtime.BehaveResult replacementVar0 = sender.TickAgent(20, this.init1, sender, "run", 0);
		sender.LastTickedAction = 20;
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
	/// Ticks action 19 with an empty string and float parameter 1. The reset in Reset2 must repeat
	/// the same parameters.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick2(Behave.Runtime.Tree sender)
	{
		this.rst2 = true;
		this.SetActiveComponent(2);
		Behave.Runtime.BehaveResult replacementVar0 = sender.TickAgent(19, this.init2, sender, string.Empty, 1);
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
		sender.ResetAgent(19, sender, string.Empty, 1);
		this.rst2 = false;
	}
}
