/// <summary>
/// Runs a behaviour tree that picks one of three step sequences and drives it across repeated ticks
/// until it succeeds or fails. Tick stores the agent and data, enters the root through Tick0,
/// clears them again, and then performs any Reset that was requested during the tick. Each node is
/// a TickN/ResetN pair sharing idxN, initN and rstN fields: rstN marks a node as entered so its
/// ResetN does work only after a tick, and initN tells a leaf whether the next call starts its
/// action fresh. Leaves call sender.TickAgent and sender.ResetAgent with an action ID plus string
/// and float parameters. Those methods route each ID to delegates registered through
/// SetInitForward, SetTickForward, SetResetForward or ReflectForwards, and fall back to the agent's
/// own Tick or Reset when no delegate is set.
/// </summary>
public class BTBehaviourLibraryPetsT38 : Behave.Runtime.Tree
{
	// Input fields
	private float activeFloatParameter;
	/// <summary>
	/// Holds the agent only while Tick or Reset is running; both set it back to null before
	/// returning.
	/// </summary>
	private Behave.Runtime.IAgent activeAgent;
	private object activeData;
	/// <summary>
	/// SetActiveComponent sets this to null on every node visit, so it is null after any tick.
	/// </summary>
	private Behave.Runtime.Tree activeReferenceTree;
	
	// Time keeping (for Wait/Timeout/RandomWait)
	private float lastTickTime = 0.0f;
	
	// Tree utility
	private int lastTicked = 0;
	/// <summary>
	/// True only while Tick is inside Tick0; a Reset call that arrives then is deferred through
	/// resetRequest instead of running.
	/// </summary>
	private bool tickActive = false;
	/// <summary>
	/// Set by a Reset call made during a tick; Tick checks it after the root returns and performs
	/// the reset then.
	/// </summary>
	private bool resetRequest = false;
	/// <summary>
	/// Number of the node most recently entered through SetActiveComponent (0 for the root, up to
	/// 16); stays -1 until the first tick.
	/// </summary>
	private int activeComponent = -1;
	/// <summary>
	/// ID of the action or decorator that TickAgent or ResetAgent is handling; set back to -1 when
	/// they finish.
	/// </summary>
	private int activeID = -1;
	private string activeStringParameter = string.Empty;
	private BLBehaviourLibraryPets.ContextType activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
	private BLBehaviourLibraryPets.ActionType lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
	private BLBehaviourLibraryPets.DecoratorType lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
	/// <summary>
	/// Copy of the init flag passed to the latest TickAgent call; it is not cleared afterwards.
	/// </summary>
	private bool init = false;
	// Forwards
	private Behave.Runtime.TickForward AIFStop;
	private Behave.Runtime.TickForward ATFStop;
	private Behave.Runtime.ResetForward ARFStop;
	private Behave.Runtime.TickForward AIFStartAnimation;
	private Behave.Runtime.TickForward ATFStartAnimation;
	private Behave.Runtime.ResetForward ARFStartAnimation;
	private Behave.Runtime.TickForward AIFWait;
	private Behave.Runtime.TickForward ATFWait;
	private Behave.Runtime.ResetForward ARFWait;
	private Behave.Runtime.TickForward AIFWalkRandomDir;
	private Behave.Runtime.TickForward ATFWalkRandomDir;
	private Behave.Runtime.ResetForward ARFWalkRandomDir;
	private Behave.Runtime.TickForward AIFEnableBreath;
	private Behave.Runtime.TickForward ATFEnableBreath;
	private Behave.Runtime.ResetForward ARFEnableBreath;
	private Behave.Runtime.TickForward DIFDuration;
	private Behave.Runtime.TickForward DTFDuration;
	private Behave.Runtime.ResetForward DRFDuration;
	
	// Constructor
	internal BTBehaviourLibraryPetsT38(Behave.Runtime.IAgent agent, bool reflectAgent) : base()
	{
		// These assignments repeat the field initialisers. Setting every initN flag to true makes
		// the first tick of each leaf pass init=true to TickAgent.
		activeComponent = -1;
		activeID = -1;
		activeStringParameter = string.Empty;
		activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
		lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
		init0 = true;
		init2 = true;
		init3 = true;
		init4 = true;
		init5 = true;
		init6 = true;
		init7 = true;
		init9 = true;
		init10 = true;
		init11 = true;
		init13 = true;
		init14 = true;
		init15 = true;
		init16 = true;
		// The runtime core is initialised before base.Init binds the agent to this tree.
		Behave.Runtime.Core.Init();
		base.Init(agent);
		// When true, forwards are looked up on the agent object by action name through
		// ReflectForwards; a null agent makes that lookup a no-op.
		if(reflectAgent == true)
		{
			ReflectForwards(agent);
		}
	}
	
	// Constructor
	internal BTBehaviourLibraryPetsT38(Behave.Runtime.IAgent agent) : this(agent, true)
	{
	}
	
	// Constructor
	internal BTBehaviourLibraryPetsT38() : base()
	{
		// This constructor neither binds an agent nor reflects forwards, so no delegates are set
		// until the Set*Forward methods or ReflectForwards are called.
		Behave.Runtime.Core.Init();
	}
	
	// Access static behaviour facts
	public override System.Type LibraryActions
	{
		get
		{
			return typeof(BLBehaviourLibraryPets.ActionType);
		}
	}
	
	// Context, Used for sharing a tree between agents
	public override int ActiveContext
	{
		// Setter only. Reset sets the context back to Unknown afterwards.
		set
		{
			activeContext = (BLBehaviourLibraryPets.ContextType)value;
		}
	}
	public override float Frequency
	{
		get
		{
			// A fixed value; the tree never changes it.
			return 3.0f;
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
	public override object ActiveData
	{
		get
		{
			return activeData;
		}
	}
	public override int LastTickedAction
	{
		// Both this setter and LastTickedDecorator write lastTicked, so lastTicked holds whichever
		// ID was set last.
		set
		{
			lastTickedAction = (BLBehaviourLibraryPets.ActionType)value;
			lastTicked = (int)(lastTickedAction);
		}
	}
	public override int LastTickedDecorator
	{
		set
		{
			lastTickedDecorator = (BLBehaviourLibraryPets.DecoratorType)value;
			lastTicked = (int)(lastTickedDecorator);
		}
	}
	
	// Access tree information
	public override string Name
	{
		get
		{
			return "FLYING/DragonWander";
		}
	}
	
	public override string ToString()
	{
		return Name;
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
	public override byte[] AssetData
	{
		get
		{
			return null;
		}
	}
	/// <summary>
	/// The getter always returns true, and the setter ignores its value.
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
	/// The switch has only a default case, so every id clears activeReferenceTree.
	/// </summary>
	private void SetActiveComponent(int id)
	{
		activeComponent = id;
		// With only a default case, the result is the same for every id.
		switch(id)
		{
		
		default:
			activeReferenceTree = null;
			break;
		}
	}
	
	/// <summary>
	/// Tick0 receives the caller's sender and not this tree, so leaves dispatch through
	/// sender.TickAgent and sender.ActiveAgent.
	/// </summary>
	public override Behave.Runtime.BehaveResult Tick(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		tickActive = true;
		activeAgent = agent;
		activeData = data;
		// Records the runtime clock at the start of each tick.
		lastTickTime = Behave.Runtime.Resources.Time;
		Behave.Runtime.BehaveResult result = Tick0(sender);
		// The agent and data are cleared before any deferred reset runs. The reset is then given
		// the same agent and data again.
		activeData = null;
		activeAgent = null;
		tickActive = false;
		// A Reset requested by code running inside Tick0 runs here, after the tree has fully
		// returned, so nodes are not reset while they are still on the call stack.
		if(resetRequest == true)
		{
			Reset(agent, sender, data);
		}
		return result;
	}
	/// <summary>
	/// When called during a tick, this only records the request; Tick replays it with its own
	/// arguments once Tick0 returns.
	/// </summary>
	public override void Reset(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		if(tickActive == true)
		{
			resetRequest = true;
			return;
		}
		resetRequest = false;
		activeAgent = agent;
		activeData = data;
		// Reset0 does nothing unless the root was ticked since the last reset, because it checks
		// rst0.
		Reset0(sender);
		activeData = null;
		activeAgent = null;
		// Last-ticked IDs and the context return to Unknown so a new run starts without stale
		// values.
		lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
		activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
	}
	/// <summary>
	/// The stored parameters are visible to forwards and the agent through ActiveStringParameter
	/// and ActiveFloatParameter only for the duration of this call.
	/// </summary>
	public override Behave.Runtime.BehaveResult TickAgent(int id, bool init, Behave.Runtime.Tree sender, string stringParameter, float floatParameter) {
		Behave.Runtime.BehaveResult result = Behave.Runtime.BehaveResult.Success;
		activeID = id;
		this.init = init;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		switch(id)
		{
		case 22:
			// The init forward runs only when the leaf passed init=true. Only a Failure result
			// stops the dispatch there; Success or Running from the init forward falls through to
			// the tick step.
			if( init == true && (object)AIFStop != null )
			{
				if( AIFStop(sender) == Behave.Runtime.BehaveResult.Failure )
				{
					result = Behave.Runtime.BehaveResult.Failure;
					break;
				}
			}
			// A registered tick forward takes priority, and its result is returned unchanged.
			if( (object)ATFStop != null )
			{
				result = ATFStop(sender);
				break;
			}
			// With no tick forward, the agent's generic Tick handles the action and reads the ID
			// and parameters from the sender.
			result = sender.ActiveAgent.Tick(sender);
			break;
		case 20:
			if( init == true && (object)AIFStartAnimation != null )
			{
				if( AIFStartAnimation(sender) == Behave.Runtime.BehaveResult.Failure )
				{
					result = Behave.Runtime.BehaveResult.Failure;
					break;
				}
			}
			if( (object)ATFStartAnimation != null )
			{
				result = ATFStartAnimation(sender);
				break;
			}
			result = sender.ActiveAgent.Tick(sender);
			break;
		case 25:
			if( init == true && (object)AIFWait != null )
			{
				if( AIFWait(sender) == Behave.Runtime.BehaveResult.Failure )
				{
					result = Behave.Runtime.BehaveResult.Failure;
					break;
				}
			}
			if( (object)ATFWait != null )
			{
				result = ATFWait(sender);
				break;
			}
			result = sender.ActiveAgent.Tick(sender);
			break;
		case 26:
			if( init == true && (object)AIFWalkRandomDir != null )
			{
				if( AIFWalkRandomDir(sender) == Behave.Runtime.BehaveResult.Failure )
				{
					result = Behave.Runtime.BehaveResult.Failure;
					break;
				}
			}
			if( (object)ATFWalkRandomDir != null )
			{
				result = ATFWalkRandomDir(sender);
				break;
			}
			result = sender.ActiveAgent.Tick(sender);
			break;
		case 8:
			if( init == true && (object)AIFEnableBreath != null )
			{
				if( AIFEnableBreath(sender) == Behave.Runtime.BehaveResult.Failure )
				{
					result = Behave.Runtime.BehaveResult.Failure;
					break;
				}
			}
			if( (object)ATFEnableBreath != null )
			{
				result = ATFEnableBreath(sender);
				break;
			}
			result = sender.ActiveAgent.Tick(sender);
			break;
		case 28:
			if( init == true && (object)DIFDuration != null )
			{
				if( DIFDuration(sender) == Behave.Runtime.BehaveResult.Failure )
				{
					result = Behave.Runtime.BehaveResult.Failure;
					break;
				}
			}
			if( (object)DTFDuration != null )
			{
				result = DTFDuration(sender);
				break;
			}
			result = sender.ActiveAgent.Tick(sender);
			break;
		// An ID not in the switch is logged and reported as Failure; it never reaches the agent.
		default:
			Behave.Runtime.Resources.LogError("Tree evaluation error: Invalid ID: " + id, new object[0]);
			result = Behave.Runtime.BehaveResult.Failure;
			break;
		}
		// Parameters are cleared so nothing from this dispatch leaks into later reads.
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0.0f;
		return result;
	}
	/// <summary>
	/// Case order matches TickAgent: a reset forward takes priority over the agent's generic Reset.
	/// </summary>
	public override void ResetAgent(int id, Behave.Runtime.Tree sender, string stringParameter, float floatParameter) {
		activeID = id;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		switch(id)
		{
		case 22:
			if( (object)ARFStop != null )
			{
				// This early return sets activeID back to -1 but leaves activeStringParameter and
				// activeFloatParameter holding this call's values.
				ARFStop(sender);
				activeID = -1;
				return;
			}
			break;
		case 20:
			if( (object)ARFStartAnimation != null )
			{
				ARFStartAnimation(sender);
				activeID = -1;
				return;
			}
			break;
		case 25:
			if( (object)ARFWait != null )
			{
				ARFWait(sender);
				activeID = -1;
				return;
			}
			break;
		case 26:
			if( (object)ARFWalkRandomDir != null )
			{
				ARFWalkRandomDir(sender);
				activeID = -1;
				return;
			}
			break;
		case 8:
			if( (object)ARFEnableBreath != null )
			{
				ARFEnableBreath(sender);
				activeID = -1;
				return;
			}
			break;
		case 28:
			if( (object)DRFDuration != null )
			{
				DRFDuration(sender);
				activeID = -1;
				return;
			}
			break;
		}
		// Reached for any ID without a reset forward, including IDs not listed in the switch,
		// which TickAgent would reject.
		sender.ActiveAgent.Reset(sender);
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0.0f;
	}
	/// <summary>
	/// Returns false and stores nothing for an unknown id. Passing null for a known id removes its
	/// delegate, which restores the agent fallback.
	/// </summary>
	public override bool SetInitForward(int id, Behave.Runtime.TickForward init) {
		switch(id)
		{
		case 22:
			AIFStop = init;
			break;
		case 20:
			AIFStartAnimation = init;
			break;
		case 25:
			AIFWait = init;
			break;
		case 26:
			AIFWalkRandomDir = init;
			break;
		case 8:
			AIFEnableBreath = init;
			break;
		case 28:
			DIFDuration = init;
			break;
		default:
			return false;
		}
		return true;
	}
	public override bool SetTickForward(int id, Behave.Runtime.TickForward tick) {
		switch(id)
		{
		case 22:
			ATFStop = tick;
			break;
		case 20:
			ATFStartAnimation = tick;
			break;
		case 25:
			ATFWait = tick;
			break;
		case 26:
			ATFWalkRandomDir = tick;
			break;
		case 8:
			ATFEnableBreath = tick;
			break;
		case 28:
			DTFDuration = tick;
			break;
		default:
			return false;
		}
		return true;
	}
	public override bool SetResetForward(int id, Behave.Runtime.ResetForward reset) {
		switch(id)
		{
		case 22:
			ARFStop = reset;
			break;
		case 20:
			ARFStartAnimation = reset;
			break;
		case 25:
			ARFWait = reset;
			break;
		case 26:
			ARFWalkRandomDir = reset;
			break;
		case 8:
			ARFEnableBreath = reset;
			break;
		case 28:
			DRFDuration = reset;
			break;
		default:
			return false;
		}
		return true;
	}
	/// <summary>
	/// Matches each action and decorator ID with the name used to find its forwards on the target
	/// object; a null target is ignored.
	/// </summary>
	public override void ReflectForwards(object target)
	{
		if(target == null)
		{
			return;
		}
		// StopAction
		ReflectForwards(target, 22, "StopAction");
		// StartAnimationAction
		ReflectForwards(target, 20, "StartAnimationAction");
		// WaitAction
		ReflectForwards(target, 25, "WaitAction");
		// WalkRandomDirAction
		ReflectForwards(target, 26, "WalkRandomDirAction");
		// EnableBreathAction
		ReflectForwards(target, 8, "EnableBreathAction");
		// DurationDecorator
		ReflectForwards(target, 28, "DurationDecorator");
	}
	
	
	/// <summary>
	/// While true, the next Tick0 asks the agent for a new branch; it is false only while a branch
	/// is Running.
	/// </summary>
	private bool init0 = true;
	/// <summary>
	/// Node number of the selected branch (1, 8 or 12). The value 0 means none, and with 0 the
	/// dispatch below leaves result as Failure.
	/// </summary>
	private int idx0 = 0;
	/// <summary>
	/// rst flags mark a node as ticked since its last reset, so its ResetN returns at once when
	/// nothing needs undoing.
	/// </summary>
	private bool rst0 = false;
	// Root
	private Behave.Runtime.BehaveResult Tick0(Behave.Runtime.Tree sender)
	{
		rst0 = true;
		SetActiveComponent(0);
		if(init0 == true)
		{
			// The agent receives the listed priority values and returns a PriorityType. For
			// example, PriorityOutput2 sets idx0 to 8, and the next switch ticks that branch
			// through Tick8. Any other value fails the whole tree without ticking a branch.
			switch((BLBehaviourLibraryPets.PriorityType)sender.ActiveAgent.SelectTopPriority(sender, new int[] { 0 /*Output1 */, 1 /*Output2 */, 2 /*Output3 */, 0 /*Output1 */, 1 /*Output2 */, 2 /*Output3 */  }))
			{
			case BLBehaviourLibraryPets.PriorityType.PriorityOutput1:
				idx0 = 1;
				break;
			case BLBehaviourLibraryPets.PriorityType.PriorityOutput2:
				idx0 = 8;
				break;
			case BLBehaviourLibraryPets.PriorityType.PriorityOutput3:
				idx0 = 12;
				break;
			default:
				return Behave.Runtime.BehaveResult.Failure;
			}
		}
		Behave.Runtime.BehaveResult result = Behave.Runtime.BehaveResult.Failure;
		switch(idx0)
		{
		case 1:
			result = Tick1(sender);
			break;
		case 8:
			result = Tick8(sender);
			break;
		case 12:
			result = Tick12(sender);
			break;
		}
		// Success or Failure resets the root and every branch, so the next tick selects a branch
		// again. Running keeps init0 false, so the same branch resumes without a new selection.
		switch(result)
		{
		case Behave.Runtime.BehaveResult.Success:
			Reset0(sender);
			return Behave.Runtime.BehaveResult.Success;
		case Behave.Runtime.BehaveResult.Failure:
			Reset0(sender);
			return Behave.Runtime.BehaveResult.Failure;
		default:
			init0 = false;
			return Behave.Runtime.BehaveResult.Running;
		}
	}
	private void Reset0(Behave.Runtime.Tree sender)
	{
		if(rst0 == false)
		{
			return;
		}
		init0 = true;
		idx0 = 0;
		Reset1(sender);
		Reset8(sender);
		Reset12(sender);
		rst0 = false;
		return;
	}
	/// <summary>
	/// Index of the current step in this six-step sequence; it only grows on Success and returns to
	/// 0 on reset.
	/// </summary>
	private int idx1 = 0;
	private bool rst1 = false;
	// Output1
	private Behave.Runtime.BehaveResult Tick1(Behave.Runtime.Tree sender)
	{
		rst1 = true;
		SetActiveComponent(1);
		Behave.Runtime.BehaveResult result = Behave.Runtime.BehaveResult.Failure;
		// The steps in order are: action 22, action 20 with "Idle", action 25 with 6.5, action 8
		// with "True", action 25 with 1.0, and action 20 with "Stand".
		switch(idx1)
		{
		case 0:
			result = Tick2(sender);
			break;
		case 1:
			result = Tick3(sender);
			break;
		case 2:
			result = Tick4(sender);
			break;
		case 3:
			result = Tick5(sender);
			break;
		case 4:
			result = Tick6(sender);
			break;
		case 5:
			result = Tick7(sender);
			break;
		// An index past the last step counts as a completed sequence.
		default:
			Reset1(sender);
			return Behave.Runtime.BehaveResult.Success;
		}
		switch(result)
		{
		case Behave.Runtime.BehaveResult.Success:
			// On Success the index moves to the next step. If steps remain, Tick1 calls itself at
			// once so the next step starts in the same tick. For example, when the wait with 6.5
			// succeeds, idx1 goes from 2 to 3 and Tick5 runs immediately.
			idx1++;
			// After the sixth step idx1 is 6, so the sequence resets and reports Success to the
			// root.
			if(idx1 >= 6)
			{
				{
					Reset1(sender);
					return Behave.Runtime.BehaveResult.Success;
				}
			}
			switch(idx1 -1)
			{
			case 0:
				return Tick1(sender);
			case 1:
				return Tick1(sender);
			case 2:
				return Tick1(sender);
			case 3:
				return Tick1(sender);
			case 4:
				return Tick1(sender);
			case 5:
				return Tick1(sender);
			}
			return Behave.Runtime.BehaveResult.Running;
		// A failing step aborts the sequence, and the reset sets idx1 back to 0 so a later run
		// starts from the first step.
		case Behave.Runtime.BehaveResult.Failure:
			Reset1(sender);
			return Behave.Runtime.BehaveResult.Failure;
		// Running leaves idx1 in place, so the next tick resumes at the same step.
		default:
			return Behave.Runtime.BehaveResult.Running;
		}
	}
	/// <summary>
	/// Resets every child, but each child's reset acts only if its rst flag shows it was ticked.
	/// </summary>
	private void Reset1(Behave.Runtime.Tree sender)
	{
		if(rst1 == false)
		{
			return;
		}
		idx1 = 0;
		Reset2(sender);
		Reset3(sender);
		Reset4(sender);
		Reset5(sender);
		Reset6(sender);
		Reset7(sender);
		rst1 = false;
		return;
	}
	private bool init2 = true;
	private bool rst2 = false;
	// StopAction
	private Behave.Runtime.BehaveResult Tick2(Behave.Runtime.Tree sender)
	{
		rst2 = true;
		SetActiveComponent(2);
		// init2 is true on a step's first tick and after any finish, so TickAgent calls the init
		// forward only when the action starts.
		Behave.Runtime.BehaveResult result = sender.TickAgent(22, init2, sender, string.Empty, 0.0f);
		// The ID is recorded only after TickAgent returns, so during the tick LastTicked still
		// holds the previous node's ID.
		sender.LastTickedAction = 22;
		// init2 stays false only while the action reports Running, so later ticks continue the
		// action instead of starting it again.
		init2 = (result != Behave.Runtime.BehaveResult.Running);
		// Success
		if(result == Behave.Runtime.BehaveResult.Success)
		{
			// A finished action is reset at once, and ResetAgent sends the reset to the forward or
			// agent with the same ID.
			Reset2(sender);
			return Behave.Runtime.BehaveResult.Success;
		}
		// Failure
		if(result == Behave.Runtime.BehaveResult.Failure)
		{
			Reset2(sender);
			return Behave.Runtime.BehaveResult.Failure;
		}
		// Running
		return Behave.Runtime.BehaveResult.Running;
	}
	private void Reset2(Behave.Runtime.Tree sender)
	{
		if(rst2 == false)
		{
			return;
		}
		init2 = true;
		// Reset sends the same ID and parameters that the tick used, so a reset forward sees the
		// values of the tick it is undoing.
		sender.ResetAgent(22, sender, string.Empty, 0.0f);
		rst2 = false;
		return;
	}
	private bool init3 = true;
	private bool rst3 = false;
	// StartAnimationAction
	private Behave.Runtime.BehaveResult Tick3(Behave.Runtime.Tree sender)
	{
		rst3 = true;
		SetActiveComponent(3);
		// The string parameter "Idle" is available during this call through ActiveStringParameter.
		Behave.Runtime.BehaveResult result = sender.TickAgent(20, init3, sender, "Idle", 0.0f);
		sender.LastTickedAction = 20;
		init3 = (result != Behave.Runtime.BehaveResult.Running);
		// Success
		if(result == Behave.Runtime.BehaveResult.Success)
		{
			Reset3(sender);
			return Behave.Runtime.BehaveResult.Success;
		}
		// Failure
		if(result == Behave.Runtime.BehaveResult.Failure)
		{
			Reset3(sender);
			return Behave.Runtime.BehaveResult.Failure;
		}
		// Running
		return Behave.Runtime.BehaveResult.Running;
	}
	private void Reset3(Behave.Runtime.Tree sender)
	{
		if(rst3 == false)
		{
			return;
		}
		init3 = true;
		// Sends the same "Idle" parameter that the tick used.
		sender.ResetAgent(20, sender, "Idle", 0.0f);
		rst3 = false;
		return;
	}
	private bool init4 = true;
	private bool rst4 = false;
	// WaitAction
	private Behave.Runtime.BehaveResult Tick4(Behave.Runtime.Tree sender)
	{
		rst4 = true;
		SetActiveComponent(4);
		// The float 6.5 is passed as the parameter of action 25; the Wait step with 1.0 later in
		// this sequence uses the same ID with a different value.
		Behave.Runtime.BehaveResult result = sender.TickAgent(25, init4, sender, string.Empty, 6.5f);
		sender.LastTickedAction = 25;
		init4 = (result != Behave.Runtime.BehaveResult.Running);
		// Success
		if(result == Behave.Runtime.BehaveResult.Success)
		{
			Reset4(sender);
			return Behave.Runtime.BehaveResult.Success;
		}
		// Failure
		if(result == Behave.Runtime.BehaveResult.Failure)
		{
			Reset4(sender);
			return Behave.Runtime.BehaveResult.Failure;
		}
		// Running
		return Behave.Runtime.BehaveResult.Running;
	}
	private void Reset4(Behave.Runtime.Tree sender)
	{
		if(rst4 == false)
		{
			return;
		}
		init4 = true;
		// The same 6.5 parameter is repeated so the reset matches the tick.
		sender.ResetAgent(25, sender, string.Empty, 6.5f);
		rst4 = false;
		return;
	}
	private bool init5 = true;
	private bool rst5 = false;
	// EnableBreathAction
	private Behave.Runtime.BehaveResult Tick5(Behave.Runtime.Tree sender)
	{
		rst5 = true;
		SetActiveComponent(5);
		// Action 8 receives the string "True" rather than a bool; it is passed through as given.
		Behave.Runtime.BehaveResult result = sender.TickAgent(8, init5, sender, "True", 0.0f);
		sender.LastTickedAction = 8;
		init5 = (result != Behave.Runtime.BehaveResult.Running);
		// Success
		if(result == Behave.Runtime.BehaveResult.Success)
		{
			Reset5(sender);
			return Behave.Runtime.BehaveResult.Success;
		}
		// Failure
		if(result == Behave.Runtime.BehaveResult.Failure)
		{
			Reset5(sender);
			return Behave.Runtime.BehaveResult.Failure;
		}
		// Running
		return Behave.Runtime.BehaveResult.Running;
	}
	private void Reset5(Behave.Runtime.Tree sender)
	{
		if(rst5 == false)
		{
			return;
		}
		init5 = true;
		sender.ResetAgent(8, sender, "True", 0.0f);
		rst5 = false;
		return;
	}
	private bool init6 = true;
	private bool rst6 = false;
	// WaitAction
	private Behave.Runtime.BehaveResult Tick6(Behave.Runtime.Tree sender)
	{
		rst6 = true;
		SetActiveComponent(6);
		// Action 25 again, with float 1.0. Its separate init6 and rst6 flags keep it independent
		// of the earlier step with the same ID.
		Behave.Runtime.BehaveResult result = sender.TickAgent(25, init6, sender, string.Empty, 1.0f);
		sender.LastTickedAction = 25;
		init6 = (result != Behave.Runtime.BehaveResult.Running);
		// Success
		if(result == Behave.Runtime.BehaveResult.Success)
		{
			Reset6(sender);
			return Behave.Runtime.BehaveResult.Success;
		}
		// Failure
		if(result == Behave.Runtime.BehaveResult.Failure)
		{
			Reset6(sender);
			return Behave.Runtime.BehaveResult.Failure;
		}
		// Running
		return Behave.Runtime.BehaveResult.Running;
	}
	private void Reset6(Behave.Runtime.Tree sender)
	{
		if(rst6 == false)
		{
			return;
		}
		init6 = true;
		sender.ResetAgent(25, sender, string.Empty, 1.0f);
		rst6 = false;
		return;
	}
	private bool init7 = true;
	private bool rst7 = false;
	// StartAnimationAction
	private Behave.Runtime.BehaveResult Tick7(Behave.Runtime.Tree sender)
	{
		rst7 = true;
		SetActiveComponent(7);
		// The last step of the first sequence: its Success brings idx1 to 6 and completes the
		// branch.
		Behave.Runtime.BehaveResult result = sender.TickAgent(20, init7, sender, "Stand", 0.0f);
		sender.LastTickedAction = 20;
		init7 = (result != Behave.Runtime.BehaveResult.Running);
		// Success
		if(result == Behave.Runtime.BehaveResult.Success)
		{
			Reset7(sender);
			return Behave.Runtime.BehaveResult.Success;
		}
		// Failure
		if(result == Behave.Runtime.BehaveResult.Failure)
		{
			Reset7(sender);
			return Behave.Runtime.BehaveResult.Failure;
		}
		// Running
		return Behave.Runtime.BehaveResult.Running;
	}
	private void Reset7(Behave.Runtime.Tree sender)
	{
		if(rst7 == false)
		{
			return;
		}
		init7 = true;
		sender.ResetAgent(20, sender, "Stand", 0.0f);
		rst7 = false;
		return;
	}
	/// <summary>
	/// Step index for the three-step branch: action 22, action 20 with "Stand", and action 25 with
	/// 1.5.
	/// </summary>
	private int idx8 = 0;
	private bool rst8 = false;
	// Output2
	private Behave.Runtime.BehaveResult Tick8(Behave.Runtime.Tree sender)
	{
		rst8 = true;
		SetActiveComponent(8);
		Behave.Runtime.BehaveResult result = Behave.Runtime.BehaveResult.Failure;
		switch(idx8)
		{
		case 0:
			result = Tick9(sender);
			break;
		case 1:
			result = Tick10(sender);
			break;
		case 2:
			result = Tick11(sender);
			break;
		default:
			Reset8(sender);
			return Behave.Runtime.BehaveResult.Success;
		}
		switch(result)
		{
		case Behave.Runtime.BehaveResult.Success:
			// As in Tick1, a success re-enters Tick8 so the next step starts in the same tick;
			// after the third step idx8 is 3 and the branch succeeds.
			idx8++;
			if(idx8 >= 3)
			{
				{
					Reset8(sender);
					return Behave.Runtime.BehaveResult.Success;
				}
			}
			switch(idx8 -1)
			{
			case 0:
				return Tick8(sender);
			case 1:
				return Tick8(sender);
			}
			return Behave.Runtime.BehaveResult.Running;
		case Behave.Runtime.BehaveResult.Failure:
			Reset8(sender);
			return Behave.Runtime.BehaveResult.Failure;
		default:
			return Behave.Runtime.BehaveResult.Running;
		}
	}
	/// <summary>
	/// Clears the index and any of the three steps that were ticked.
	/// </summary>
	private void Reset8(Behave.Runtime.Tree sender)
	{
		if(rst8 == false)
		{
			return;
		}
		idx8 = 0;
		Reset9(sender);
		Reset10(sender);
		Reset11(sender);
		rst8 = false;
		return;
	}
	private bool init9 = true;
	private bool rst9 = false;
	// StopAction
	private Behave.Runtime.BehaveResult Tick9(Behave.Runtime.Tree sender)
	{
		rst9 = true;
		SetActiveComponent(9);
		// The same action ID as Tick2 and Tick13, but with its own init9 and rst9 state, so each
		// use is started and reset separately.
		Behave.Runtime.BehaveResult result = sender.TickAgent(22, init9, sender, string.Empty, 0.0f);
		sender.LastTickedAction = 22;
		init9 = (result != Behave.Runtime.BehaveResult.Running);
		// Success
		if(result == Behave.Runtime.BehaveResult.Success)
		{
			Reset9(sender);
			return Behave.Runtime.BehaveResult.Success;
		}
		// Failure
		if(result == Behave.Runtime.BehaveResult.Failure)
		{
			Reset9(sender);
			return Behave.Runtime.BehaveResult.Failure;
		}
		// Running
		return Behave.Runtime.BehaveResult.Running;
	}
	private void Reset9(Behave.Runtime.Tree sender)
	{
		if(rst9 == false)
		{
			return;
		}
		init9 = true;
		sender.ResetAgent(22, sender, string.Empty, 0.0f);
		rst9 = false;
		return;
	}
	private bool init10 = true;
	private bool rst10 = false;
	// StartAnimationAction
	private Behave.Runtime.BehaveResult Tick10(Behave.Runtime.Tree sender)
	{
		rst10 = true;
		SetActiveComponent(10);
		Behave.Runtime.BehaveResult result = sender.TickAgent(20, init10, sender, "Stand", 0.0f);
		sender.LastTickedAction = 20;
		init10 = (result != Behave.Runtime.BehaveResult.Running);
		// Success
		if(result == Behave.Runtime.BehaveResult.Success)
		{
			Reset10(sender);
			return Behave.Runtime.BehaveResult.Success;
		}
		// Failure
		if(result == Behave.Runtime.BehaveResult.Failure)
		{
			Reset10(sender);
			return Behave.Runtime.BehaveResult.Failure;
		}
		// Running
		return Behave.Runtime.BehaveResult.Running;
	}
	private void Reset10(Behave.Runtime.Tree sender)
	{
		if(rst10 == false)
		{
			return;
		}
		init10 = true;
		sender.ResetAgent(20, sender, "Stand", 0.0f);
		rst10 = false;
		return;
	}
	private bool init11 = true;
	private bool rst11 = false;
	// WaitAction
	private Behave.Runtime.BehaveResult Tick11(Behave.Runtime.Tree sender)
	{
		rst11 = true;
		SetActiveComponent(11);
		// Float parameter 1.5 is the only value that sets this step apart from the wait in the
		// first sequence.
		Behave.Runtime.BehaveResult result = sender.TickAgent(25, init11, sender, string.Empty, 1.5f);
		sender.LastTickedAction = 25;
		init11 = (result != Behave.Runtime.BehaveResult.Running);
		// Success
		if(result == Behave.Runtime.BehaveResult.Success)
		{
			Reset11(sender);
			return Behave.Runtime.BehaveResult.Success;
		}
		// Failure
		if(result == Behave.Runtime.BehaveResult.Failure)
		{
			Reset11(sender);
			return Behave.Runtime.BehaveResult.Failure;
		}
		// Running
		return Behave.Runtime.BehaveResult.Running;
	}
	private void Reset11(Behave.Runtime.Tree sender)
	{
		if(rst11 == false)
		{
			return;
		}
		init11 = true;
		sender.ResetAgent(25, sender, string.Empty, 1.5f);
		rst11 = false;
		return;
	}
	/// <summary>
	/// Step index for the third branch: action 22, action 20 with "Walk", then decorator 28
	/// wrapping Tick16.
	/// </summary>
	private int idx12 = 0;
	private bool rst12 = false;
	// Output3
	private Behave.Runtime.BehaveResult Tick12(Behave.Runtime.Tree sender)
	{
		rst12 = true;
		SetActiveComponent(12);
		Behave.Runtime.BehaveResult result = Behave.Runtime.BehaveResult.Failure;
		switch(idx12)
		{
		case 0:
			result = Tick13(sender);
			break;
		case 1:
			result = Tick14(sender);
			break;
		case 2:
			result = Tick15(sender);
			break;
		default:
			Reset12(sender);
			return Behave.Runtime.BehaveResult.Success;
		}
		switch(result)
		{
		case Behave.Runtime.BehaveResult.Success:
			// After the decorator step succeeds, idx12 is 3 and the branch resets and reports
			// Success.
			idx12++;
			if(idx12 >= 3)
			{
				{
					Reset12(sender);
					return Behave.Runtime.BehaveResult.Success;
				}
			}
			switch(idx12 -1)
			{
			case 0:
				return Tick12(sender);
			case 1:
				return Tick12(sender);
			}
			return Behave.Runtime.BehaveResult.Running;
		case Behave.Runtime.BehaveResult.Failure:
			Reset12(sender);
			return Behave.Runtime.BehaveResult.Failure;
		default:
			return Behave.Runtime.BehaveResult.Running;
		}
	}
	/// <summary>
	/// Resets the branch's three steps; Reset15 also resets Tick16, so the wrapped action is reset
	/// as well.
	/// </summary>
	private void Reset12(Behave.Runtime.Tree sender)
	{
		if(rst12 == false)
		{
			return;
		}
		idx12 = 0;
		Reset13(sender);
		Reset14(sender);
		Reset15(sender);
		rst12 = false;
		return;
	}
	private bool init13 = true;
	private bool rst13 = false;
	// StopAction
	private Behave.Runtime.BehaveResult Tick13(Behave.Runtime.Tree sender)
	{
		rst13 = true;
		SetActiveComponent(13);
		Behave.Runtime.BehaveResult result = sender.TickAgent(22, init13, sender, string.Empty, 0.0f);
		sender.LastTickedAction = 22;
		init13 = (result != Behave.Runtime.BehaveResult.Running);
		// Success
		if(result == Behave.Runtime.BehaveResult.Success)
		{
			Reset13(sender);
			return Behave.Runtime.BehaveResult.Success;
		}
		// Failure
		if(result == Behave.Runtime.BehaveResult.Failure)
		{
			Reset13(sender);
			return Behave.Runtime.BehaveResult.Failure;
		}
		// Running
		return Behave.Runtime.BehaveResult.Running;
	}
	private void Reset13(Behave.Runtime.Tree sender)
	{
		if(rst13 == false)
		{
			return;
		}
		init13 = true;
		sender.ResetAgent(22, sender, string.Empty, 0.0f);
		rst13 = false;
		return;
	}
	private bool init14 = true;
	private bool rst14 = false;
	// StartAnimationAction
	private Behave.Runtime.BehaveResult Tick14(Behave.Runtime.Tree sender)
	{
		rst14 = true;
		SetActiveComponent(14);
		// The string "Walk" is the only argument that sets this step apart from action 20 in the
		// other branches.
		Behave.Runtime.BehaveResult result = sender.TickAgent(20, init14, sender, "Walk", 0.0f);
		sender.LastTickedAction = 20;
		init14 = (result != Behave.Runtime.BehaveResult.Running);
		// Success
		if(result == Behave.Runtime.BehaveResult.Success)
		{
			Reset14(sender);
			return Behave.Runtime.BehaveResult.Success;
		}
		// Failure
		if(result == Behave.Runtime.BehaveResult.Failure)
		{
			Reset14(sender);
			return Behave.Runtime.BehaveResult.Failure;
		}
		// Running
		return Behave.Runtime.BehaveResult.Running;
	}
	private void Reset14(Behave.Runtime.Tree sender)
	{
		if(rst14 == false)
		{
			return;
		}
		init14 = true;
		sender.ResetAgent(20, sender, "Walk", 0.0f);
		rst14 = false;
		return;
	}
	private bool init15 = true;
	private bool rst15 = false;
	// DurationDecorator
	private Behave.Runtime.BehaveResult Tick15(Behave.Runtime.Tree sender)
	{
		rst15 = true;
		SetActiveComponent(15);
		// The decorator is ticked before its child on every call, with float 2.0. Its result
		// decides whether the child runs and how the child's result is passed upward.
		Behave.Runtime.BehaveResult result = sender.TickAgent(28, init15, sender, string.Empty, 2.0f);
		// Written through LastTickedDecorator, so lastTicked holds 28 until the child's
		// LastTickedAction replaces it.
		sender.LastTickedDecorator = 28;
		switch(result)
		{
		// Success
		case Behave.Runtime.BehaveResult.Success:
			{
				// When the decorator succeeds, the child's own result decides the outcome: Success
				// or Failure reset the decorator and child and are passed upward, and Running
				// keeps the decorator mid-run.
				Behave.Runtime.BehaveResult dResult = Tick16(sender);
				switch(dResult)
				{
				// Success
				case Behave.Runtime.BehaveResult.Success:
					Reset15(sender);
					return Behave.Runtime.BehaveResult.Success;
				// Failure
				case Behave.Runtime.BehaveResult.Failure:
					Reset15(sender);
					return Behave.Runtime.BehaveResult.Failure;
				// Running
				default:
					// init15 is set to false only on Running paths and back to true only by
					// Reset15, so the decorator is initialised once per run.
					init15 = false;
					return Behave.Runtime.BehaveResult.Running;
				}
			}
		// Failure
		case Behave.Runtime.BehaveResult.Failure:
			// Decorator failure is turned into Success without ticking the child, so the enclosing
			// sequence treats this step as done.
			Reset15(sender);
			return Behave.Runtime.BehaveResult.Success;
		// Running
		default:
			// Running
			{
				// While the decorator reports Running, the child is ticked every call. A child
				// that finishes is reset alone so it starts fresh next tick. For example, if the
				// child succeeds on three ticks while the decorator keeps running, it is reset
				// three times, and the step still reports Running.
				Behave.Runtime.BehaveResult dResult = Tick16(sender);
				switch(dResult)
				{
				// Success
				case Behave.Runtime.BehaveResult.Success:
					Reset16(sender);
					break;
				// Failure
				case Behave.Runtime.BehaveResult.Failure:
					Reset16(sender);
					break;
				}
				init15 = false;
				return Behave.Runtime.BehaveResult.Running;
			}
		}
	}
	/// <summary>
	/// Resets the decorator with its 2.0 parameter and then the wrapped child, in that order.
	/// </summary>
	private void Reset15(Behave.Runtime.Tree sender)
	{
		if(rst15 == false)
		{
			return;
		}
		init15 = true;
		sender.ResetAgent(28, sender, string.Empty, 2.0f);
		Reset16(sender);
		rst15 = false;
		return;
	}
	private bool init16 = true;
	private bool rst16 = false;
	// WalkRandomDirAction
	private Behave.Runtime.BehaveResult Tick16(Behave.Runtime.Tree sender)
	{
		rst16 = true;
		SetActiveComponent(16);
		// Float parameter 0.5 goes to action 26. This node is reached only through the decorator
		// in Tick15.
		Behave.Runtime.BehaveResult result = sender.TickAgent(26, init16, sender, string.Empty, 0.5f);
		sender.LastTickedAction = 26;
		init16 = (result != Behave.Runtime.BehaveResult.Running);
		// Success
		if(result == Behave.Runtime.BehaveResult.Success)
		{
			Reset16(sender);
			return Behave.Runtime.BehaveResult.Success;
		}
		// Failure
		if(result == Behave.Runtime.BehaveResult.Failure)
		{
			Reset16(sender);
			return Behave.Runtime.BehaveResult.Failure;
		}
		// Running
		return Behave.Runtime.BehaveResult.Running;
	}
	private void Reset16(Behave.Runtime.Tree sender)
	{
		if(rst16 == false)
		{
			return;
		}
		init16 = true;
		// Runs both when Tick15 restarts the child during a running decorator and when the whole
		// decorator resets.
		sender.ResetAgent(26, sender, string.Empty, 0.5f);
		rst16 = false;
		return;
	}
}
