using Behave.Runtime;
public class BTBehaviourLibraryPetsT21 : Behave.Runtime.Tree
{
	private float activeFloatParameter = 0f;
	private Behave.Runtime.IAgent activeAgent = null;
	private System.Object activeData = null;
	private Behave.Runtime.Tree activeReferenceTree = null;
	private float lastTickTime = 0f;
	/// <summary>
	/// Shared by the action and decorator setters, so it reflects the most recent of the two.
	/// </summary>
	private int lastTicked = -1;
	/// <summary>
	/// True only for the span of Tick; Reset reads it to decide whether to defer.
	/// </summary>
	private bool tickActive = false;
	private bool resetRequest = false;
	private bool init = true;
	/// <summary>
	/// AIF is consulted on the first tick of a run, ATF on each tick, and ARF on reset. When one is
	/// null, the agent handles that call.
	/// </summary>
	private Behave.Runtime.TickForward AIFStartAnimation;
	private Behave.Runtime.TickForward ATFStartAnimation;
	private Behave.Runtime.ResetForward ARFStartAnimation;
	private Behave.Runtime.TickForward AIFSeekPlayer;
	private Behave.Runtime.TickForward ATFSeekPlayer;
	private Behave.Runtime.ResetForward ARFSeekPlayer;
	/// <summary>
	/// Which child the sequence resumes at: 0 is the animation leaf and 1 is the seek leaf.
	/// </summary>
	private int idx0;
	/// <summary>
	/// These guard the reset methods so that only nodes ticked since their last reset are reset.
	/// </summary>
	private bool rst0;
	private bool rst1;
	private bool rst2;
	
	/// <summary>
	/// Resets the tracked fields, initialises the core, and binds the agent through Init.
	/// Forwarders are reflected from the agent only when reflectAgent is true.
	/// </summary>
	internal BTBehaviourLibraryPetsT21(Behave.Runtime.IAgent agent, bool reflectAgent)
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
	
	internal BTBehaviourLibraryPetsT21(Behave.Runtime.IAgent agent) : this(agent, true)
	{
	}
	
	private int activeComponent = -1;
	private int activeID = -1;
	private string activeStringParameter = string.Empty;
	private BLBehaviourLibraryPets.ContextType activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
	private BLBehaviourLibraryPets.ActionType lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
	private BLBehaviourLibraryPets.DecoratorType lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
	/// <summary>
	/// Cleared while the action returns Running and set again on any other result or on reset.
	/// </summary>
	private bool init1 = true;
	private bool init2 = true;
	
	internal BTBehaviourLibraryPetsT21()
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
			return "DOG/FollowPlayer";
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
	/// Exposes the agent and data only during Tick0, then clears them.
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
		// Runs a Reset that was requested while Tick0 was on the stack.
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
			// If init is true and the init forwarder fails, the result is Failure and nothing else
			// runs. Otherwise the tick forwarder, or the agent, supplies the result in this same
			// call.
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
		case 18:
		{
			if (init == true && AIFSeekPlayer != null && AIFSeekPlayer(sender) == Behave.Runtime.BehaveResult.Failure)
			{
				r = Behave.Runtime.BehaveResult.Failure;
			}
			else if (ATFSeekPlayer != null)
			{
				r = ATFSeekPlayer(sender);
			}
			else
			{
				r = sender.ActiveAgent.Tick(sender);
			}
			break;
		}
		// IDs other than 20 and 18 are logged as errors and return Failure.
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
	/// Sets the parameters for the reset, then uses the reset forwarder if one exists; otherwise
	/// the agent's Reset is called.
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
		case 18:
		{
			if (ARFSeekPlayer != null)
			{
				ARFSeekPlayer(sender);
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
	/// Returns false and stores nothing for IDs this tree does not use.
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
		case 18:
		{
			AIFSeekPlayer = (Behave.Runtime.TickForward)init;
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
		case 18:
		{
			ATFSeekPlayer = (Behave.Runtime.TickForward)tick;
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
		case 18:
		{
			ARFSeekPlayer = (Behave.Runtime.ResetForward)reset;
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
	/// A null target leaves every forwarder as it is.
	/// </summary>
	public override void ReflectForwards(System.Object target)
	{
		if (target != null)
		{
			base.ReflectForwards(target, 20, "StartAnimationAction");
			base.ReflectForwards(target, 18, "SeekPlayerAction");
		}
	}
	
	/// <summary>
	/// Sequence over Tick1 then Tick2. A Failure from either child ends it with Failure; Success
	/// from both ends it with Success.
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
		// An idx0 past the last child means the sequence is complete, so it resets and reports
		// Success.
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
				// When child 0 succeeds, idx0 becomes 1 and the recursion ticks child 1 at once.
				// If child 1 then returns Running, Running is returned and idx0 stays at 1.
				return (((idx0-1)==0) ? Tick0(sender): Behave.Runtime.BehaveResult.Running);
			}
		}
		case Behave.Runtime.BehaveResult.Failure:
		{
			Reset0(sender);
			return Behave.Runtime.BehaveResult.Failure;
		}
		}
		// Running leaves idx0 unchanged, so the same child resumes next tick.
		return Behave.Runtime.BehaveResult.Running;
	}
	
	private void Reset0(Behave.Runtime.Tree sender)
	{
		// Prevents a second reset of the leaves when nothing has ticked since the previous one.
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
		// Only Running keeps init1 false, so a finished or failed action starts fresh next time.
		init1 = ((c0==Behave.Runtime.BehaveResult.Running) ? false : true);
		if (c0 == Behave.Runtime.BehaveResult.Success)
		{
			// A finished leaf resets its action straight away, before the sequence advances.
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
	/// Leaf for action 18, using an empty string and the float 15, with the same init and reset
	/// handling as Tick1.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick2(Behave.Runtime.Tree sender)
	{
		rst2 = true;
		SetActiveComponent(2);
		Behave.Runtime.BehaveResult c0 = sender.TickAgent(18, init2, sender, string.Empty, 15f);
		sender.LastTickedAction = 18;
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
		// Resets with the same parameters Tick2 passed when ticking.
		sender.ResetAgent(18, sender, string.Empty, 15f);
		rst2 = false;
	}
}
