/*
 * Runs a two-step sequence for one agent: action 20 with the string "TrotInPlace", then action 9
 * with the float 1. Tick stores the agent and data and enters Tick0, which uses idx0 to choose
 * Tick1 or Tick2. Each of those calls the sender tree's TickAgent with its action ID. TickAgent
 * hands the call to a forwarder registered through the Set*Forward methods or, if none is set, to
 * the sender's active agent. A Reset that arrives during a tick is held in resetRequest and
 * carried out when Tick returns.
 */
using Behave.Runtime;
public class BTBehaviourLibraryPetsT20 : Behave.Runtime.Tree
{
	private float activeFloatParameter = 0f;
	private Behave.Runtime.IAgent activeAgent = null;
	private System.Object activeData = null;
	private Behave.Runtime.Tree activeReferenceTree = null;
	private float lastTickTime = 0f;
	/// <summary>
	/// Both the LastTickedAction and LastTickedDecorator setters write this field, so it holds
	/// whichever of the two was set last.
	/// </summary>
	private int lastTicked = -1;
	/// <summary>
	/// Set only while Tick runs; Reset checks it so that it does not clear state under a sequence
	/// that is still being evaluated.
	/// </summary>
	private bool tickActive = false;
	private bool resetRequest = false;
	private bool init = true;
	/// <summary>
	/// Per-action forwarders: AIF runs on the first tick of a run, ATF runs on every tick, and ARF
	/// runs on reset. A null forwarder falls back to the sender's active agent.
	/// </summary>
	private Behave.Runtime.TickForward AIFStartAnimation;
	private Behave.Runtime.TickForward ATFStartAnimation;
	private Behave.Runtime.ResetForward ARFStartAnimation;
	private Behave.Runtime.TickForward AIFEvadeTarget;
	private Behave.Runtime.TickForward ATFEvadeTarget;
	private Behave.Runtime.ResetForward ARFEvadeTarget;
	/// <summary>
	/// Sequence child to tick next: 0 is the animation step and 1 is the evade step. Reset0 sets it
	/// back to 0.
	/// </summary>
	private int idx0;
	/// <summary>
	/// Each flag is set when its node ticks and cleared by its reset method, so a reset only
	/// touches nodes that ran since the last reset.
	/// </summary>
	private bool rst0;
	private bool rst1;
	private bool rst2;
	
	/// <summary>
	/// Puts the tracked fields in their idle state, initialises the core, and calls Init with the
	/// agent. When reflectAgent is true it also binds forwarders from the agent object.
	/// </summary>
	internal BTBehaviourLibraryPetsT20(Behave.Runtime.IAgent agent, bool reflectAgent)
	{
		activeComponent = -1;
		activeID = -1;
		activeStringParameter = string.Empty;
		activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
		lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
		init1 = true;
		init2 = true;
		Behave.Runtime.Core.Init();
		if (resetRequest == true)
		{
		}
		Init(agent);
		if (reflectAgent == true)
		{
			this.ReflectForwards((System.Object)agent);
		}
	}
	
	internal BTBehaviourLibraryPetsT20(Behave.Runtime.IAgent agent) : this(agent, true)
	{
	}
	
	private int activeComponent = -1;
	private int activeID = -1;
	private string activeStringParameter = string.Empty;
	private BLBehaviourLibraryPets.ContextType activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
	private BLBehaviourLibraryPets.ActionType lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
	private BLBehaviourLibraryPets.DecoratorType lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
	/// <summary>
	/// Stays true until the matching action returns Running, so TickAgent sees init only on the
	/// first tick of each run.
	/// </summary>
	private bool init1 = true;
	private bool init2 = true;
	
	internal BTBehaviourLibraryPetsT20()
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
			activeContext = (BLBehaviourLibraryPets.ContextType)value;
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
	
	public override Behave.Runtime.IAgent ActiveAgent
	{
		get
		{
			return activeAgent;
		}
	}
	
	public override System.Object ActiveData
	{
		get
		{
			return activeData;
		}
	}
	
	public override int LastTickedAction
	{
		set
		{
			lastTickedAction = (BLBehaviourLibraryPets.ActionType)value;
			lastTicked = (int)lastTickedAction;
		}
	}
	
	public override int LastTickedDecorator
	{
		set
		{
			lastTickedDecorator = (BLBehaviourLibraryPets.DecoratorType)value;
			lastTicked = (int)lastTickedDecorator;
		}
	}
	
	public override string Name
	{
		get
		{
			return "DOG/EvadeEnemy";
		}
	}
	
	public override System.String ToString()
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
	
	public override Behave.Runtime.Tree ActiveReferenceTree
	{
		get
		{
			return activeReferenceTree;
		}
	}
	
	public override System.Byte[] AssetData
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
		activeReferenceTree = null;
	}
	
	/// <summary>
	/// The agent and data are visible through ActiveAgent and ActiveData only while Tick0 runs;
	/// both are nulled afterwards.
	/// </summary>
	public override Behave.Runtime.BehaveResult Tick(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, System.Object data)
	{
		tickActive = true;
		activeAgent = agent;
		activeData = data;
		lastTickTime = Behave.Runtime.Resources.Time;
		Behave.Runtime.BehaveResult r = Tick0(sender);
		activeData = null;
		activeAgent = null;
		tickActive = false;
		// Carries out a Reset that only set resetRequest during Tick0, using the same arguments,
		// now that tickActive is false.
		if (resetRequest == true)
		{
			this.Reset(agent, sender, data);
		}
		return r;
	}
	
	public override void Reset(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, System.Object data)
	{
		if (tickActive == true)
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
		lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
		activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
	}
	
	public override Behave.Runtime.BehaveResult TickAgent(int id, bool init, Behave.Runtime.Tree sender, string stringParameter, float floatParameter)
	{
		Behave.Runtime.BehaveResult r = Behave.Runtime.BehaveResult.Success;
		activeID = id;
		this.init = init;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		switch (id)
		{
		case 20:
		{
			// The init forwarder is called only when init is true. If it returns Failure, the tick
			// forwarder is skipped; otherwise the tick forwarder runs in the same call. For
			// example, init Success followed by tick Running yields Running.
			if (init == true && AIFStartAnimation != null && AIFStartAnimation(sender) == Behave.Runtime.BehaveResult.Failure)
			{
				r = Behave.Runtime.BehaveResult.Failure;
			}
			else if (ATFStartAnimation != null)
			{
				r = ATFStartAnimation(sender);
			}
			else
			{
				r = sender.ActiveAgent.Tick(sender);
			}
			break;
		}
		case 9:
		{
			if (init == true && AIFEvadeTarget != null && AIFEvadeTarget(sender) == Behave.Runtime.BehaveResult.Failure)
			{
				r = Behave.Runtime.BehaveResult.Failure;
			}
			else if (ATFEvadeTarget != null)
			{
				r = ATFEvadeTarget(sender);
			}
			else
			{
				r = sender.ActiveAgent.Tick(sender);
			}
			break;
		}
		// Any ID other than 20 or 9 is logged and counts as Failure.
		default:
		{
			Behave.Runtime.Resources.LogError("Tree evaluation error: Invalid ID: " + id, new object[0]);
			r = Behave.Runtime.BehaveResult.Failure;
			break;
		}
		}
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0;
		return r;
	}
	
	/// <summary>
	/// A registered reset forwarder takes the place of the agent's Reset and returns early. IDs
	/// without a forwarder reach the agent's Reset.
	/// </summary>
	public override void ResetAgent(int id, Behave.Runtime.Tree sender, string stringParameter, float floatParameter)
	{
		activeID = id;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		switch (id)
		{
		case 20:
		{
			if (ARFStartAnimation != null)
			{
				ARFStartAnimation(sender);
				activeID = -1;
				return;
			}
			break;
		}
		case 9:
		{
			if (ARFEvadeTarget != null)
			{
				ARFEvadeTarget(sender);
				activeID = -1;
				return;
			}
			break;
		}
		}
		sender.ActiveAgent.Reset(sender);
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0;
	}
	
	/// <summary>
	/// Known IDs store the forwarder and return true; unknown IDs return false. Storing null
	/// restores the agent fallback.
	/// </summary>
	public override bool SetInitForward(int id, Behave.Runtime.TickForward init)
	{
		switch (id)
		{
		case 20:
		{
			AIFStartAnimation = (Behave.Runtime.TickForward)init;
			break;
		}
		case 9:
		{
			AIFEvadeTarget = (Behave.Runtime.TickForward)init;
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
			ATFStartAnimation = (Behave.Runtime.TickForward)tick;
			break;
		}
		case 9:
		{
			ATFEvadeTarget = (Behave.Runtime.TickForward)tick;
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
			ARFStartAnimation = (Behave.Runtime.ResetForward)reset;
			break;
		}
		case 9:
		{
			ARFEvadeTarget = (Behave.Runtime.ResetForward)reset;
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
	/// For a non-null target, passes each action ID and its action name to the base class so it can
	/// bind forwarders.
	/// </summary>
	public override void ReflectForwards(System.Object target)
	{
		if (target != null)
		{
			base.ReflectForwards(target, 20, "StartAnimationAction");
			base.ReflectForwards(target, 9, "EvadeTargetAction");
		}
	}
	
	/// <summary>
	/// Sequence node: it fails on the first child Failure and succeeds once both children have
	/// succeeded.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick0(Behave.Runtime.Tree sender)
	{
		rst0 = true;
		SetActiveComponent(0);
		Behave.Runtime.BehaveResult c0;
		switch (idx0)
		{
		case 0:
			c0 = Tick1(sender);
			break;
		case 1:
			c0 = Tick2(sender);
			break;
		default:
			Reset0(sender);
			return Behave.Runtime.BehaveResult.Success;
		}
		switch (c0)
		{
		case Behave.Runtime.BehaveResult.Success:
		{
			idx0++;
			if (idx0 >= 2)
			{
				Reset0(sender);
				return Behave.Runtime.BehaveResult.Success;
			}
			else
			{
				// After child 0 succeeds, idx0 becomes 1 and the method recurses so child 1 ticks
				// in the same call. For example, Success then Running returns Running and keeps
				// idx0 at 1 for the next tick.
				return (((idx0-1)==0) ? Tick0(sender): Behave.Runtime.BehaveResult.Running);
			}
		}
		// A failure resets idx0 and both leaves, so the next tick starts again at child 0.
		case Behave.Runtime.BehaveResult.Failure:
		{
			Reset0(sender);
			return Behave.Runtime.BehaveResult.Failure;
		}
		}
		return Behave.Runtime.BehaveResult.Running;
	}
	
	private void Reset0(Behave.Runtime.Tree sender)
	{
		// Skipped unless Tick0 has run since the last reset, so repeated resets do not reset the
		// leaves again.
		if (rst0 == false)
		{
			return;
		}
		idx0 = 0;
		Reset1(sender);
		Reset2(sender);
		rst0 = false;
	}
	
	private Behave.Runtime.BehaveResult Tick1(Behave.Runtime.Tree sender)
	{
		rst1 = true;
		SetActiveComponent(1);
		Behave.Runtime.BehaveResult c0 = sender.TickAgent(20, init1, sender, "TrotInPlace", 0f);
		sender.LastTickedAction = 20;
		// Any result other than Running makes the next tick of action 20 count as a fresh start.
		init1 = ((c0==Behave.Runtime.BehaveResult.Running) ? false : true);
		if (c0 == Behave.Runtime.BehaveResult.Success)
		{
			Reset1(sender);
			return Behave.Runtime.BehaveResult.Success;
		}
		else if (c0 == Behave.Runtime.BehaveResult.Failure)
		{
			Reset1(sender);
			return Behave.Runtime.BehaveResult.Failure;
		}
		return Behave.Runtime.BehaveResult.Running;
	}
	
	private void Reset1(Behave.Runtime.Tree sender)
	{
		if (rst1 == false)
		{
			return;
		}
		init1 = true;
		sender.ResetAgent(20, sender, "TrotInPlace", 0f);
		rst1 = false;
	}
	
	/// <summary>
	/// Leaf for action 9, ticked with an empty string and the float 1. It follows the same init and
	/// reset rules as Tick1.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick2(Behave.Runtime.Tree sender)
	{
		rst2 = true;
		SetActiveComponent(2);
		Behave.Runtime.BehaveResult c0 = sender.TickAgent(9, init2, sender, string.Empty, 1f);
		sender.LastTickedAction = 9;
		init2 = ((c0==Behave.Runtime.BehaveResult.Running) ? false : true);
		if (c0 == Behave.Runtime.BehaveResult.Success)
		{
			Reset2(sender);
			return Behave.Runtime.BehaveResult.Success;
		}
		else if (c0 == Behave.Runtime.BehaveResult.Failure)
		{
			Reset2(sender);
			return Behave.Runtime.BehaveResult.Failure;
		}
		return Behave.Runtime.BehaveResult.Running;
	}
	
	private void Reset2(Behave.Runtime.Tree sender)
	{
		if (rst2 == false)
		{
			return;
		}
		init2 = true;
		sender.ResetAgent(9, sender, string.Empty, 1f);
		rst2 = false;
	}
}
