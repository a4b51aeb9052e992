/*
 * Runs a fixed behaviour tree named DOG/Wander for one agent, one pass per call to Tick, and
 * resumes Running nodes on later calls. Tick stores the agent and data, then enters the root
 * priority node in Tick0, which picks either a Walk sequence or a Pause sequence. Each leaf action
 * or decorator is dispatched by a numeric id through the sender's TickAgent and ResetAgent. Those
 * methods call an init, tick or reset delegate registered for that id through the Set*Forward
 * methods or ReflectForwards, and fall back to the agent's own Tick or Reset when no delegate is
 * set. The per-node idx, init and rst fields hold progress between calls, and each ResetN clears
 * its node and children only when rstN shows that the node was ticked.
 */
using System;
using Behave.Runtime;
#pragma warning disable 219

public class BTBehaviourLibraryPetsT23 : Behave.Runtime.Tree
{
	#region Private data
	/// <summary>
	/// The parameter, agent and data fields below are filled only for the length of a TickAgent,
	/// Tick, ResetAgent or Reset call. Whoever handles that call reads them back through the
	/// matching properties.
	/// </summary>
	private float activeFloatParameter;
	private IAgent activeAgent;
	private object activeData;
	private Behave.Runtime.Tree activeReferenceTree;
	private float lastTickTime;
	private int lastTicked;
	/// <summary>
	/// tickActive is true while Tick runs. A Reset that arrives in that window only sets
	/// resetRequest, and Tick performs the reset after its pass, so node state is not cleared in
	/// the middle of a pass.
	/// </summary>
	private bool tickActive;
	private bool resetRequest;
	private bool init;
	/// <summary>
	/// Optional delegates, with one init, one tick and one reset slot for each of the five handler
	/// ids 22, 20, 25, 26 and 28. A null slot makes TickAgent or ResetAgent fall back to the agent.
	/// </summary>
	private TickForward AIFStop;
	private TickForward ATFStop;
	private ResetForward ARFStop;
	private TickForward AIFStartAnimation;
	private TickForward ATFStartAnimation;
	private ResetForward ARFStartAnimation;
	private TickForward AIFWait;
	private TickForward ATFWait;
	private ResetForward ARFWait;
	private TickForward AIFWalkRandomDir;
	private TickForward ATFWalkRandomDir;
	private ResetForward ARFWalkRandomDir;
	private TickForward DIFDuration;
	private TickForward DTFDuration;
	private ResetForward DRFDuration;
	#endregion Private data
	
	#region Node variables
	/// <summary>
	/// activeComponent is the node last entered through SetActiveComponent, and is -1 before any
	/// node runs. activeID is the handler id while TickAgent or ResetAgent runs, and -1 otherwise.
	/// </summary>
	private int activeComponent = -1;
	private int activeID = -1;
	private string activeStringParameter = string.Empty;
	private BLBehaviourLibraryPets.ContextType activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
	#endregion
	
	#region Node variables
	private BLBehaviourLibraryPets.ActionType lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
	#endregion
	
	#region Node variables
	private BLBehaviourLibraryPets.DecoratorType lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
	#endregion
	
	#region State records
	/// <summary>
	/// Per-node state. idxN is the chosen or current child of a composite node. initN is true when
	/// the next tick of node N is a first tick, so a priority is picked again or the handler gets
	/// init=true. rstN is true once node N has been ticked and not yet reset.
	/// </summary>
	private int idx0;
	private bool rst0 = false;
	private bool init0 = true;
	private int idx1;
	private bool rst1 = false;
	private bool rst2 = false;
	private bool init2 = true;
	private int idx3;
	private bool rst3 = false;
	private bool init3 = true;
	private bool rst4 = false;
	private bool init4 = true;
	private bool rst5 = false;
	private bool init5 = true;
	private bool rst6 = false;
	private bool init6 = true;
	private bool rst7 = false;
	private bool init7 = true;
	private bool rst8 = false;
	private bool init8 = true;
	private bool rst9 = false;
	private bool init9 = true;
	private int idx10;
	private bool rst10 = false;
	private bool rst11 = false;
	private bool init11 = true;
	private bool rst12 = false;
	private bool init12 = true;
	private bool rst13 = false;
	private bool init13 = true;
	private bool rst14 = false;
	private bool init14 = true;
	#endregion
	
	#region Construction
	/// <summary>
	/// Initializes the runtime and binds the tree to the agent. When reflectAgent is set, forwards
	/// are also looked up on the agent through ReflectForwards.
	/// </summary>
	internal BTBehaviourLibraryPetsT23(IAgent agent, bool reflectAgent)
	{
		Behave.Runtime.Core.Init();
		base.Init(agent);
		if (reflectAgent)
		{
			ReflectForwards(agent);
		}
	}
	
	internal BTBehaviourLibraryPetsT23(IAgent agent) : this(agent, true)
	{
	}
	
	/// <summary>
	/// Only initializes the runtime; no agent is bound and no forwards are reflected.
	/// </summary>
	internal BTBehaviourLibraryPetsT23()
	{
		Behave.Runtime.Core.Init();
	}
	#endregion
	
	#region Properties
	public override System.Type LibraryActions
	{
		get
		{
			return typeof(BLBehaviourLibraryPets.ActionType);
		}
	}
	
	/// <summary>
	/// Write-only. It stores the int as a context value, and Reset sets it back to Unknown.
	/// </summary>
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
	/// Records the last action both as the typed value and in the shared lastTicked int.
	/// LastTickedDecorator writes the same int, so lastTicked holds whichever of the two was set
	/// last.
	/// </summary>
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
			return "DOG/Wander";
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
	/// Always reports true; assignments are ignored.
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
	#endregion
	
	#region Private methods
	/// <summary>
	/// Records which node is executing and clears the reference tree. Nothing here assigns it
	/// again, so ActiveReferenceTree is null after every node entry.
	/// </summary>
	private void SetActiveComponent(int id)
	{
		activeComponent = id;
		activeReferenceTree = null;
	}
	#endregion
	
	#region Execution methods
	/// <summary>
	/// ActiveAgent and ActiveData return the caller's agent and data only while Tick0 runs, and
	/// both are cleared afterwards. A Reset requested during the pass is applied after the pass
	/// ends, with the same agent, sender and data.
	/// </summary>
	public override BehaveResult Tick(IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		this.tickActive = true;
		this.activeAgent = agent;
		this.activeData = data;
		this.lastTickTime = Behave.Runtime.Resources.Time;
		// Tick0 receives the sender, so handler ids are dispatched through sender.TickAgent and
		// sender.ActiveAgent. These are this tree's own only when the sender is this tree.
		BehaveResult result = Tick0(sender);
		this.activeData = null;
		this.activeAgent = null;
		this.tickActive = false;
		if (this.resetRequest)
		{
			Reset(agent, sender, data);
		}
		return result;
	}
	
	/// <summary>
	/// During a Tick, Reset only records the request. Otherwise Reset0 clears node state, cascading
	/// through every node that was ticked, and the last ticked action, last ticked decorator and
	/// context go back to Unknown.
	/// </summary>
	public override void Reset(IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		if (this.tickActive)
		{
			this.resetRequest = true;
			return;
		}
		this.resetRequest = false;
		this.activeAgent = agent;
		this.activeData = data;
		Reset0(sender);
		this.activeData = null;
		this.activeAgent = null;
		lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
		activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
	}
	
	/// <summary>
	/// Dispatches one handler by id and publishes the string and float parameters through
	/// ActiveStringParameter and ActiveFloatParameter for the length of the call. On a first tick
	/// the init forward may veto with Failure. Otherwise the tick forward decides, and with no tick
	/// forward the sender's active agent ticks itself. An unknown id is logged and fails.
	/// </summary>
	public override BehaveResult TickAgent(int id, bool init, Behave.Runtime.Tree sender, string stringParameter, float floatParameter)
	{
		BehaveResult result = BehaveResult.Success;
		activeID = id;
		this.init = init;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		switch (id)
		{
		case 22:
			// If the init forward returns anything but Failure, the tick forward still runs in the
			// same call. Example: init=true, AIFStop returns Success and ATFStop returns Running,
			// so the result is Running.
			if (init && AIFStop != null && AIFStop(sender) == BehaveResult.Failure)
			{
				result = BehaveResult.Failure;
			}
			else if (ATFStop != null)
			{
				result = ATFStop(sender);
			}
			else
			{
				result = sender.ActiveAgent.Tick(sender); // BehaviourLibraryPetsActionStop
			}
			break;
		case 20:
			if (init && AIFStartAnimation != null && AIFStartAnimation(sender) == BehaveResult.Failure)
			{
				result = BehaveResult.Failure;
			}
			else if (ATFStartAnimation != null)
			{
				result = ATFStartAnimation(sender);
			}
			else
			{
				result = sender.ActiveAgent.Tick(sender); // BehaviourLibraryPetsActionStartAnimation
			}
			break;
		case 25:
			if (init && AIFWait != null && AIFWait(sender) == BehaveResult.Failure)
			{
				result = BehaveResult.Failure;
			}
			else if (ATFWait != null)
			{
				result = ATFWait(sender);
			}
			else
			{
				result = sender.ActiveAgent.Tick(sender); // BehaviourLibraryPetsActionWait
			}
			break;
		case 26:
			if (init && AIFWalkRandomDir != null && AIFWalkRandomDir(sender) == BehaveResult.Failure)
			{
				result = BehaveResult.Failure;
			}
			else if (ATFWalkRandomDir != null)
			{
				result = ATFWalkRandomDir(sender);
			}
			else
			{
				result = sender.ActiveAgent.Tick(sender); // BehaviourLibraryPetsActionWalkRandomDir
			}
			break;
		case 28:
			if (init && DIFDuration != null && DIFDuration(sender) == BehaveResult.Failure)
			{
				result = BehaveResult.Failure;
			}
			else if (DTFDuration != null)
			{
				result = DTFDuration(sender);
			}
			else
			{
				result = sender.ActiveAgent.Tick(sender); // BehaviourLibraryPetsDecoratorDuration
			}
			break;
		default:
			Behave.Runtime.Resources.LogError("Tree evaluation error: Invalid ID: " + id);
			result = BehaveResult.Failure;
			break;
		}
		// The parameters are cleared so they are visible only during the call.
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0;
		return result;
	}
	
	/// <summary>
	/// When a reset forward is registered for the id, only that forward runs and the method returns
	/// at once. An id with no forward, including an unknown id, falls through to the sender's
	/// active agent Reset.
	/// </summary>
	public override void ResetAgent(int id, Behave.Runtime.Tree sender, string stringParameter, float floatParameter)
	{
		activeID = id;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		switch (id)
		{
		case 22:
			if (ARFStop != null)
			{
				ARFStop(sender);
				activeID = -1;
				return;
			}
			break;
		case 20:
			if (ARFStartAnimation != null)
			{
				ARFStartAnimation(sender);
				activeID = -1;
				return;
			}
			break;
		case 25:
			if (ARFWait != null)
			{
				ARFWait(sender);
				activeID = -1;
				return;
			}
			break;
		case 26:
			if (ARFWalkRandomDir != null)
			{
				ARFWalkRandomDir(sender);
				activeID = -1;
				return;
			}
			break;
		case 28:
			if (DRFDuration != null)
			{
				DRFDuration(sender);
				activeID = -1;
				return;
			}
			break;
		}
		sender.ActiveAgent.Reset(sender); // BehaviourLibraryPetsActions
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0;
	}
	
	/// <summary>
	/// Stores the delegate in the slot for the id and returns true. An unknown id returns false and
	/// changes nothing. Passing null empties the slot, which restores the agent fallback in
	/// TickAgent.
	/// </summary>
	public override bool SetInitForward(int id, TickForward init)
	{
		switch (id)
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
		case 28:
			DIFDuration = init;
			break;
		default:
			return false;
		}
		return true;
	}
	
	/// <summary>
	/// Same id mapping as SetInitForward, applied to the tick slots.
	/// </summary>
	public override bool SetTickForward(int id, TickForward tick)
	{
		switch (id)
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
		case 28:
			DTFDuration = tick;
			break;
		default:
			return false;
		}
		return true;
	}
	
	/// <summary>
	/// Same id mapping as SetInitForward, applied to the reset slots that ResetAgent consults.
	/// </summary>
	public override bool SetResetForward(int id, ResetForward reset)
	{
		switch (id)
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
		case 28:
			DRFDuration = reset;
			break;
		default:
			return false;
		}
		return true;
	}
	
	/// <summary>
	/// A null target is ignored. Otherwise each of the five handler ids is handed to the base class
	/// together with its own name string.
	/// </summary>
	public override void ReflectForwards(object target)
	{
		if (target == null)
		{
			return;
		}
		base.ReflectForwards(target, 22, "StopAction");
		base.ReflectForwards(target, 20, "StartAnimationAction");
		base.ReflectForwards(target, 25, "WaitAction");
		base.ReflectForwards(target, 26, "WalkRandomDirAction");
		base.ReflectForwards(target, 28, "DurationDecorator");
	}
	#endregion
	
	#region Private methods
	/// <summary>
	/// Root priority node. The branch is chosen only on a first tick (init0). While the chosen
	/// branch keeps returning Running, init0 stays false and later Ticks resume that branch without
	/// asking the agent again. Success or Failure from the branch resets the whole root, so the
	/// next Tick chooses again.
	/// </summary>
	private BehaveResult Tick0(Behave.Runtime.Tree sender) // Check if Change Dir, Stop or Continue
	{
		rst0 = true;
		// ApplyPriority
		SetActiveComponent(0);
		if (init0)
		{
			// The agent's SelectTopPriority result is cast to PriorityType. Output 1 selects the
			// Walk sequence at node 1 and output 2 the Pause sequence at node 10. Any other value
			// fails the root without a reset, which leaves init0 true, so the next Tick asks
			// again.
			switch ((BLBehaviourLibraryPets.PriorityType)sender.ActiveAgent.SelectTopPriority(sender, new int[] { 0, 1, 0, 2 }))
			{
			case BLBehaviourLibraryPets.PriorityType.PriorityOutput1: // Walk
				idx0 = 1;
				break;
			case BLBehaviourLibraryPets.PriorityType.PriorityOutput2: // Pause
				idx0 = 10;
				break;
			case BLBehaviourLibraryPets.PriorityType.Unknown:
				return BehaveResult.Failure;
			default:
				return BehaveResult.Failure;
			}
		}
		// Select
		BehaveResult result = BehaveResult.Failure;
		switch (idx0)
		{
		case 1: // Walk
			result = Tick1(sender);
			break;
		case 10: // Pause
			result = Tick10(sender);
			break;
		}
		// End
		BehaveResult composite_result = result;
		switch (composite_result)
		{
		case BehaveResult.Success:
			Reset0(sender);
			return BehaveResult.Success;
		case BehaveResult.Failure:
			Reset0(sender);
			return BehaveResult.Failure;
		case BehaveResult.Running:
			init0 = false;
			return BehaveResult.Running;
		default:
			return BehaveResult.Failure;
		}
	}
	
	/// <summary>
	/// Does nothing unless the root was ticked since its last reset. Otherwise it clears the
	/// selection and resets both branches, and each of those checks its own rst flag, so only nodes
	/// that actually ran have their handlers reset.
	/// </summary>
	private void Reset0(Behave.Runtime.Tree sender)
	{
		if (!rst0)
		{
			return;
		}
		init0 = true;
		idx0 = 0;
		Reset1(sender);
		Reset10(sender);
		rst0 = false;
	}
	
	/// <summary>
	/// Sequence over nodes 2, 3 and 9, with idx1 as the current step. A child Success advances
	/// idx1, and any Failure resets and fails the sequence. Running leaves idx1 in place, so the
	/// same step resumes on the next Tick.
	/// </summary>
	private BehaveResult Tick1(Behave.Runtime.Tree sender) // Walking Sequence
	{
		rst1 = true;
		// Sequence
		SetActiveComponent(1);
		BehaveResult result;
		switch (idx1)
		{
		case 0: // Walking
			result = Tick2(sender);
			break;
		case 1: // WaitStep
			result = Tick3(sender);
			break;
		case 2: // WalkRandomDir
			result = Tick9(sender);
			break;
		// End
		default:
			Reset1(sender);
			return BehaveResult.Success;
		}
		BehaveResult composite_result = result;
		switch (composite_result)
		{
		case BehaveResult.Success:
			idx1++;
			// After the last step succeeds idx1 is 3, so the sequence resets and reports Success,
			// and the root then resets as well.
			if (idx1 >= 3)
			{
				Reset1(sender);
				return BehaveResult.Success;
			}
			// After step 0 the next step runs at once by re-entering Tick1; after step 1 the
			// sequence returns Running. Example: on one Tick step 0 succeeds, idx1 becomes 1,
			// Tick1 re-enters and step 1 succeeds, idx1 becomes 2 and Running is returned, so step
			// 2 runs on the next Tick.
			switch (idx1 - 1)
			{
			case 0: // Walking
				return Tick1(sender);
			case 2: // WalkRandomDir
				return Tick1(sender);
			}
			return BehaveResult.Running;
		case BehaveResult.Failure:
			Reset1(sender);
			return BehaveResult.Failure;
		default:
			return BehaveResult.Running;
		}
	}
	
	private void Reset1(Behave.Runtime.Tree sender)
	{
		if (!rst1)
		{
			return;
		}
		idx1 = 0;
		Reset2(sender);
		Reset3(sender);
		Reset9(sender);
		rst1 = false;
	}
	
	/// <summary>
	/// Leaf that ticks the Stop handler. init2 is true for every fresh start and false only while
	/// the handler is Running, so TickAgent's init forward runs once per start. Success or Failure
	/// also resets the handler through ResetAgent.
	/// </summary>
	private BehaveResult Tick2(Behave.Runtime.Tree sender) // Walking
	{
		rst2 = true;
		// Action
		SetActiveComponent(2);
		BehaveResult result = sender.TickAgent((int)BLBehaviourLibraryPets.ActionType.Stop, init2, sender, string.Empty, 0.0f);
		sender.LastTickedAction = (int)BLBehaviourLibraryPets.ActionType.Stop;
		init2 = result != BehaveResult.Running;
		switch (result)
		{
		case BehaveResult.Success:
			Reset2(sender);
			return BehaveResult.Success;
		case BehaveResult.Failure:
			Reset2(sender);
			return BehaveResult.Failure;
		default:
			return BehaveResult.Running;
		}
	}
	
	private void Reset2(Behave.Runtime.Tree sender)
	{
		if (!rst2)
		{
			return;
		}
		init2 = true;
		sender.ResetAgent((int)BLBehaviourLibraryPets.ActionType.Stop, sender, string.Empty, 0.0f);
		rst2 = false;
	}
	
	/// <summary>
	/// Priority node that chooses one of five StartAnimation leaves, nodes 4 to 8. Like the root,
	/// it asks the agent only on a first tick and keeps its choice while the chosen leaf is
	/// Running.
	/// </summary>
	private BehaveResult Tick3(Behave.Runtime.Tree sender) // Random Control
	{
		rst3 = true;
		// ApplyPriority
		SetActiveComponent(3);
		if (init3)
		{
			// The array is passed to the agent unchanged. Outputs 1 to 5 map to idx3 values 4 to
			// 8. Any other output fails this node, which then fails and resets the Walk sequence
			// and the root.
			switch ((BLBehaviourLibraryPets.PriorityType)sender.ActiveAgent.SelectTopPriority(sender, new int[] { 0, 1, 2, 3, 4, 0, 1, 2, 3, 4 }))
			{
			case BLBehaviourLibraryPets.PriorityType.PriorityOutput1: // Idle
				idx3 = 4;
				break;
			case BLBehaviourLibraryPets.PriorityType.PriorityOutput2: // Bark
				idx3 = 5;
				break;
			case BLBehaviourLibraryPets.PriorityType.PriorityOutput3: // Howl
				idx3 = 6;
				break;
			case BLBehaviourLibraryPets.PriorityType.PriorityOutput4: // Scratch
				idx3 = 7;
				break;
			case BLBehaviourLibraryPets.PriorityType.PriorityOutput5: // Beg
				idx3 = 8;
				break;
			case BLBehaviourLibraryPets.PriorityType.Unknown:
				return BehaveResult.Failure;
			default:
				return BehaveResult.Failure;
			}
		}
		// Select
		BehaveResult result = BehaveResult.Failure;
		switch (idx3)
		{
		case 4: // Idle
			result = Tick4(sender);
			break;
		case 5: // Bark
			result = Tick5(sender);
			break;
		case 6: // Howl
			result = Tick6(sender);
			break;
		case 7: // Scratch
			result = Tick7(sender);
			break;
		case 8: // Beg
			result = Tick8(sender);
			break;
		}
		// End
		BehaveResult composite_result = result;
		switch (composite_result)
		{
		case BehaveResult.Success:
			Reset3(sender);
			return BehaveResult.Success;
		case BehaveResult.Failure:
			Reset3(sender);
			return BehaveResult.Failure;
		case BehaveResult.Running:
			init3 = false;
			return BehaveResult.Running;
		default:
			return BehaveResult.Failure;
		}
	}
	
	private void Reset3(Behave.Runtime.Tree sender)
	{
		if (!rst3)
		{
			return;
		}
		init3 = true;
		idx3 = 0;
		Reset4(sender);
		Reset5(sender);
		Reset6(sender);
		Reset7(sender);
		Reset8(sender);
		rst3 = false;
	}
	
	/// <summary>
	/// The five animation leaves differ only in the string they hand to the StartAnimation handler,
	/// which reads it through ActiveStringParameter during the call. The same string is passed
	/// again on reset.
	/// </summary>
	private BehaveResult Tick4(Behave.Runtime.Tree sender) // Idle
	{
		rst4 = true;
		// Action
		SetActiveComponent(4);
		BehaveResult result = sender.TickAgent((int)BLBehaviourLibraryPets.ActionType.StartAnimation, init4, sender, "idle", 0.0f);
		sender.LastTickedAction = (int)BLBehaviourLibraryPets.ActionType.StartAnimation;
		init4 = result != BehaveResult.Running;
		switch (result)
		{
		case BehaveResult.Success:
			Reset4(sender);
			return BehaveResult.Success;
		case BehaveResult.Failure:
			Reset4(sender);
			return BehaveResult.Failure;
		default:
			return BehaveResult.Running;
		}
	}
	
	private void Reset4(Behave.Runtime.Tree sender)
	{
		if (!rst4)
		{
			return;
		}
		init4 = true;
		sender.ResetAgent((int)BLBehaviourLibraryPets.ActionType.StartAnimation, sender, "idle", 0.0f);
		rst4 = false;
	}
	
	private BehaveResult Tick5(Behave.Runtime.Tree sender) // Bark
	{
		rst5 = true;
		// Action
		SetActiveComponent(5);
		BehaveResult result = sender.TickAgent((int)BLBehaviourLibraryPets.ActionType.StartAnimation, init5, sender, "barking", 0.0f);
		sender.LastTickedAction = (int)BLBehaviourLibraryPets.ActionType.StartAnimation;
		init5 = result != BehaveResult.Running;
		switch (result)
		{
		case BehaveResult.Success:
			Reset5(sender);
			return BehaveResult.Success;
		case BehaveResult.Failure:
			Reset5(sender);
			return BehaveResult.Failure;
		default:
			return BehaveResult.Running;
		}
	}
	
	private void Reset5(Behave.Runtime.Tree sender)
	{
		if (!rst5)
		{
			return;
		}
		init5 = true;
		sender.ResetAgent((int)BLBehaviourLibraryPets.ActionType.StartAnimation, sender, "barking", 0.0f);
		rst5 = false;
	}
	
	private BehaveResult Tick6(Behave.Runtime.Tree sender) // Howl
	{
		rst6 = true;
		// Action
		SetActiveComponent(6);
		BehaveResult result = sender.TickAgent((int)BLBehaviourLibraryPets.ActionType.StartAnimation, init6, sender, "howl", 0.0f);
		sender.LastTickedAction = (int)BLBehaviourLibraryPets.ActionType.StartAnimation;
		init6 = result != BehaveResult.Running;
		switch (result)
		{
		case BehaveResult.Success:
			Reset6(sender);
			return BehaveResult.Success;
		case BehaveResult.Failure:
			Reset6(sender);
			return BehaveResult.Failure;
		default:
			return BehaveResult.Running;
		}
	}
	
	private void Reset6(Behave.Runtime.Tree sender)
	{
		if (!rst6)
		{
			return;
		}
		init6 = true;
		sender.ResetAgent((int)BLBehaviourLibraryPets.ActionType.StartAnimation, sender, "howl", 0.0f);
		rst6 = false;
	}
	
	private BehaveResult Tick7(Behave.Runtime.Tree sender) // Scratch
	{
		rst7 = true;
		// Action
		SetActiveComponent(7);
		BehaveResult result = sender.TickAgent((int)BLBehaviourLibraryPets.ActionType.StartAnimation, init7, sender, "scratching", 0.0f);
		sender.LastTickedAction = (int)BLBehaviourLibraryPets.ActionType.StartAnimation;
		init7 = result != BehaveResult.Running;
		switch (result)
		{
		case BehaveResult.Success:
			Reset7(sender);
			return BehaveResult.Success;
		case BehaveResult.Failure:
			Reset7(sender);
			return BehaveResult.Failure;
		default:
			return BehaveResult.Running;
		}
	}
	
	private void Reset7(Behave.Runtime.Tree sender)
	{
		if (!rst7)
		{
			return;
		}
		init7 = true;
		sender.ResetAgent((int)BLBehaviourLibraryPets.ActionType.StartAnimation, sender, "scratching", 0.0f);
		rst7 = false;
	}
	
	private BehaveResult Tick8(Behave.Runtime.Tree sender) // Beg
	{
		rst8 = true;
		// Action
		SetActiveComponent(8);
		BehaveResult result = sender.TickAgent((int)BLBehaviourLibraryPets.ActionType.StartAnimation, init8, sender, "beg", 0.0f);
		sender.LastTickedAction = (int)BLBehaviourLibraryPets.ActionType.StartAnimation;
		init8 = result != BehaveResult.Running;
		switch (result)
		{
		case BehaveResult.Success:
			Reset8(sender);
			return BehaveResult.Success;
		case BehaveResult.Failure:
			Reset8(sender);
			return BehaveResult.Failure;
		default:
			return BehaveResult.Running;
		}
	}
	
	private void Reset8(Behave.Runtime.Tree sender)
	{
		if (!rst8)
		{
			return;
		}
		init8 = true;
		sender.ResetAgent((int)BLBehaviourLibraryPets.ActionType.StartAnimation, sender, "beg", 0.0f);
		rst8 = false;
	}
	
	/// <summary>
	/// Ticks the Wait handler with float parameter 2.0 as the third step of the Walk sequence.
	/// </summary>
	private BehaveResult Tick9(Behave.Runtime.Tree sender) // Wait
	{
		rst9 = true;
		// Action
		SetActiveComponent(9);
		BehaveResult result = sender.TickAgent((int)BLBehaviourLibraryPets.ActionType.Wait, init9, sender, string.Empty, 2.0f);
		sender.LastTickedAction = (int)BLBehaviourLibraryPets.ActionType.Wait;
		init9 = result != BehaveResult.Running;
		switch (result)
		{
		case BehaveResult.Success:
			Reset9(sender);
			return BehaveResult.Success;
		case BehaveResult.Failure:
			Reset9(sender);
			return BehaveResult.Failure;
		default:
			return BehaveResult.Running;
		}
	}
	
	private void Reset9(Behave.Runtime.Tree sender)
	{
		if (!rst9)
		{
			return;
		}
		init9 = true;
		sender.ResetAgent((int)BLBehaviourLibraryPets.ActionType.Wait, sender, string.Empty, 2.0f);
		rst9 = false;
	}
	
	/// <summary>
	/// Sequence over nodes 11, 12 and 13. Success of either of the first two steps moves on within
	/// the same Tick, so Stop, the WalkInPlace animation start and the first tick of node 13 can
	/// all happen in one call.
	/// </summary>
	private BehaveResult Tick10(Behave.Runtime.Tree sender) // Pausing Sequence
	{
		rst10 = true;
		// Sequence
		SetActiveComponent(10);
		BehaveResult result;
		switch (idx10)
		{
		case 0: // Stop
			result = Tick11(sender);
			break;
		case 1: // Set Idle
			result = Tick12(sender);
			break;
		case 2: // Wait
			result = Tick13(sender);
			break;
		// End
		default:
			Reset10(sender);
			return BehaveResult.Success;
		}
		BehaveResult composite_result = result;
		switch (composite_result)
		{
		case BehaveResult.Success:
			idx10++;
			if (idx10 >= 3)
			{
				Reset10(sender);
				return BehaveResult.Success;
			}
			switch (idx10 - 1)
			{
			case 0: // Stop
				return Tick10(sender);
			case 1: // Set Idle
				return Tick10(sender);
			}
			return BehaveResult.Running;
		case BehaveResult.Failure:
			Reset10(sender);
			return BehaveResult.Failure;
		default:
			return BehaveResult.Running;
		}
	}
	
	private void Reset10(Behave.Runtime.Tree sender)
	{
		if (!rst10)
		{
			return;
		}
		idx10 = 0;
		Reset11(sender);
		Reset12(sender);
		Reset13(sender);
		rst10 = false;
	}
	
	private BehaveResult Tick11(Behave.Runtime.Tree sender) // Stop
	{
		rst11 = true;
		// Action
		SetActiveComponent(11);
		BehaveResult result = sender.TickAgent((int)BLBehaviourLibraryPets.ActionType.Stop, init11, sender, string.Empty, 0.0f);
		sender.LastTickedAction = (int)BLBehaviourLibraryPets.ActionType.Stop;
		init11 = result != BehaveResult.Running;
		switch (result)
		{
		case BehaveResult.Success:
			Reset11(sender);
			return BehaveResult.Success;
		case BehaveResult.Failure:
			Reset11(sender);
			return BehaveResult.Failure;
		default:
			return BehaveResult.Running;
		}
	}
	
	private void Reset11(Behave.Runtime.Tree sender)
	{
		if (!rst11)
		{
			return;
		}
		init11 = true;
		sender.ResetAgent((int)BLBehaviourLibraryPets.ActionType.Stop, sender, string.Empty, 0.0f);
		rst11 = false;
	}
	
	private BehaveResult Tick12(Behave.Runtime.Tree sender) // Set Idle
	{
		rst12 = true;
		// Action
		SetActiveComponent(12);
		BehaveResult result = sender.TickAgent((int)BLBehaviourLibraryPets.ActionType.StartAnimation, init12, sender, "WalkInPlace", 0.0f);
		sender.LastTickedAction = (int)BLBehaviourLibraryPets.ActionType.StartAnimation;
		init12 = result != BehaveResult.Running;
		switch (result)
		{
		case BehaveResult.Success:
			Reset12(sender);
			return BehaveResult.Success;
		case BehaveResult.Failure:
			Reset12(sender);
			return BehaveResult.Failure;
		default:
			return BehaveResult.Running;
		}
	}
	
	private void Reset12(Behave.Runtime.Tree sender)
	{
		if (!rst12)
		{
			return;
		}
		init12 = true;
		sender.ResetAgent((int)BLBehaviourLibraryPets.ActionType.StartAnimation, sender, "WalkInPlace", 0.0f);
		rst12 = false;
	}
	
	/// <summary>
	/// Decorator around node 14. The Duration handler is ticked first with float parameter 1.5, and
	/// init13 is true only on the first entry. When the handler succeeds, the child is ticked once
	/// and its result is passed up, with Running keeping the decorator active.
	/// </summary>
	private BehaveResult Tick13(Behave.Runtime.Tree sender) // Wait
	{
		rst13 = true;
		// Decorator
		SetActiveComponent(13);
		BehaveResult result = sender.TickAgent((int)BLBehaviourLibraryPets.DecoratorType.Duration, init13, sender, string.Empty, 1.5f);
		sender.LastTickedDecorator = (int)BLBehaviourLibraryPets.DecoratorType.Duration;
		switch (result)
		{
		case BehaveResult.Success:
			switch (Tick14(sender))
			{
			case BehaveResult.Success:
				Reset13(sender);
				return BehaveResult.Success;
			case BehaveResult.Failure:
				Reset13(sender);
				return BehaveResult.Failure;
			default:
				init13 = false;
				return BehaveResult.Running;
			}
		case BehaveResult.Failure:
			Reset13(sender);
			// A Failure from the Duration handler is reported upward as Success, which completes
			// the Pause sequence.
			return BehaveResult.Success;
		default:
			// While the handler is Running, the child is ticked. If the child finished either way,
			// only the child is reset so it starts over on the next Tick, and the decorator itself
			// stays Running.
			switch (Tick14(sender))
			{
			case BehaveResult.Success:
				Reset14(sender);
				break;
			case BehaveResult.Failure:
				goto case BehaveResult.Success;
			}
			init13 = false;
			return BehaveResult.Running;
		}
	}
	
	/// <summary>
	/// Resets the Duration handler and then its child, so both start fresh on the next entry.
	/// </summary>
	private void Reset13(Behave.Runtime.Tree sender)
	{
		if (!rst13)
		{
			return;
		}
		init13 = true;
		sender.ResetAgent((int)BLBehaviourLibraryPets.DecoratorType.Duration, sender, string.Empty, 1.5f);
		Reset14(sender);
		rst13 = false;
	}
	
	/// <summary>
	/// Leaf that ticks the WalkRandomDir handler with float parameter 0.5. Node 13 interprets its
	/// result instead of passing it straight up.
	/// </summary>
	private BehaveResult Tick14(Behave.Runtime.Tree sender) // Change Dir
	{
		rst14 = true;
		// Action
		SetActiveComponent(14);
		BehaveResult result = sender.TickAgent((int)BLBehaviourLibraryPets.ActionType.WalkRandomDir, init14, sender, string.Empty, 0.5f);
		sender.LastTickedAction = (int)BLBehaviourLibraryPets.ActionType.WalkRandomDir;
		init14 = result != BehaveResult.Running;
		switch (result)
		{
		case BehaveResult.Success:
			Reset14(sender);
			return BehaveResult.Success;
		case BehaveResult.Failure:
			Reset14(sender);
			return BehaveResult.Failure;
		default:
			return BehaveResult.Running;
		}
	}
	
	private void Reset14(Behave.Runtime.Tree sender)
	{
		if (!rst14)
		{
			return;
		}
		init14 = true;
		sender.ResetAgent((int)BLBehaviourLibraryPets.ActionType.WalkRandomDir, sender, string.Empty, 0.5f);
		rst14 = false;
	}
	#endregion
}
