/*
 * Evaluates a fixed behaviour tree, named MOB/InsectWander, one tick at a time. Tick stores the
 * agent and data, then walks the node methods from Tick0. The root priority selector picks one of
 * two branches. The first is a selector over four two-step sequences: StartAnimation with a string
 * parameter, then Wait. The second is a three-step sequence: StartAnimation, a Duration decorator
 * around WalkRandomDir, then Stop. Leaf nodes call TickAgent and ResetAgent on the sender, and
 * here those dispatch each task id to a forward delegate, a typed agent method, or the agent's
 * generic Tick/Reset.
 */
using Behave.Runtime;
using Behave.Debugger;

public class BTBehaviourLibraryT24 : Tree
{
	/// <summary>
	/// Id of the node most recently entered, written by SetActiveComponent and read through
	/// ActiveComponent. It is -1 only until the first node runs, because Reset does not set it
	/// back.
	/// </summary>
	int activeComponent = -1;
	/// <summary>
	/// Task id being dispatched inside TickAgent or ResetAgent. It is set back to -1 before either
	/// method returns.
	/// </summary>
	int activeID = -1;
	/// <summary>
	/// The string and float parameters below hold the current task's arguments only while TickAgent
	/// or ResetAgent runs. Both methods restore them to empty and 0 afterwards, except on the
	/// ResetAgent path that returns early through a reset forward.
	/// </summary>
	string activeStringParameter = string.Empty;
	float activeFloatParameter = 0.0f;
	/// <summary>
	/// Agent and data are non-null only during Tick or Reset. The leaves reach the agent through
	/// sender.ActiveAgent, which for this tree reads this field.
	/// </summary>
	IAgent activeAgent = null;
	object activeData = null;
	/// <summary>
	/// Written through the ActiveContext setter and put back to Unknown at the end of every Reset
	/// that is not deferred.
	/// </summary>
	BLBehaviourLibrary.ContextType activeContext = BLBehaviourLibrary.ContextType.Unknown;
	Tree activeReferenceTree = null;
	
	/// <summary>
	/// Set from Resources.Time at the start of each Tick.
	/// </summary>
	float lastTickTime = 0.0f;
	
	/// <summary>
	/// These two record the last task ticked, by kind. lastTicked holds the int value from
	/// whichever of the two setters ran most recently.
	/// </summary>
	BLBehaviourLibrary.ActionType lastTickedAction = BLBehaviourLibrary.ActionType.Unknown;
	BLBehaviourLibrary.DecoratorType lastTickedDecorator = BLBehaviourLibrary.DecoratorType.Unknown;
	int lastTicked = 0;
	
	/// <summary>
	/// tickActive is true only while Tick0 runs. A Reset arriving then sets resetRequest instead of
	/// clearing state mid-walk, and Tick performs that reset once the walk finishes.
	/// </summary>
	bool tickActive = false;
	bool resetRequest = false;
	
	/// Whether this tree is currently enabled for profiling.
	public override bool Plugged { get { return m_Plugged; } set { m_Plugged = value; } }
	bool m_Plugged = true;
	
	/// <summary>
	/// Copy of the init argument of the latest TickAgent call.
	/// </summary>
	bool init = false;
	
	/// <summary>
	/// Per-node flags, numbered by node id, for nodes that keep state between ticks. True means the
	/// node starts fresh: a selector picks a branch again, or a leaf passes init=true so TickAgent
	/// runs the task's init step. A flag goes false while its node returns Running and is set true
	/// again by that node's Reset method.
	/// </summary>
	bool init0 = true;
	bool init1 = true;
	bool init3 = true;
	bool init4 = true;
	bool init6 = true;
	bool init7 = true;
	bool init9 = true;
	bool init10 = true;
	bool init12 = true;
	bool init13 = true;
	bool init15 = true;
	bool init16 = true;
	bool init17 = true;
	bool init18 = true;
	
	/// <summary>
	/// One init, tick and reset delegate per task: Stop, Wait, StartAnimation, WalkRandomDir and
	/// the Duration decorator. They are filled by SetInitForward, SetTickForward and
	/// SetResetForward. A null delegate makes TickAgent and ResetAgent fall back to the agent's own
	/// methods.
	/// </summary>
	TickForward AIFStop = null;
	TickForward ATFStop = null;
	ResetForward ARFStop = null;
	TickForward AIFWait = null;
	TickForward ATFWait = null;
	ResetForward ARFWait = null;
	TickForward AIFStartAnimation = null;
	TickForward ATFStartAnimation = null;
	ResetForward ARFStartAnimation = null;
	TickForward AIFWalkRandomDir = null;
	TickForward ATFWalkRandomDir = null;
	ResetForward ARFWalkRandomDir = null;
	TickForward DIFDuration = null;
	TickForward DTFDuration = null;
	ResetForward DRFDuration = null;
	
	/// Type of the Action enum for this Behaviour Library.
	public override System.Type LibraryActions { get { return typeof(BLBehaviourLibrary.ActionType); } }
	
	/// Set the context of the current tick.
	public override int ActiveContext { set { activeContext = (BLBehaviourLibrary.ContextType)value; } }
	
	/// The amount of times per second that this tree should be ticked.
	public override float Frequency { get { return 3f; } }
	
	/// Get the dynamic String parameter of this tick.
	public override string ActiveStringParameter { get { return activeStringParameter; } }
	
	/// Get the dynamic float parameter of this tick.
	public override float ActiveFloatParameter { get { return activeFloatParameter; } }
	
	/// Get the agent that is currently being ticked.
	public override IAgent ActiveAgent { get { return activeAgent; } }
	
	/// Get the data that was passed to the current tick.
	public override object ActiveData { get { return activeData; } }
	
	/// <summary>
	/// Both setters cast the int to their own enum and also overwrite the shared lastTicked field.
	/// </summary>
	public override int LastTickedAction { set { lastTickedAction = (BLBehaviourLibrary.ActionType)value; lastTicked = (int)lastTickedAction; } }
	public override int LastTickedDecorator { set { lastTickedDecorator = (BLBehaviourLibrary.DecoratorType)value; lastTicked = (int)lastTickedDecorator; } }
	
	public override string Name { get { return "MOB/InsectWander"; } }
	public override string ToString() { return Name; }
	
	/// Get the UID of the active component.
	public override int ActiveComponent { get { return activeComponent; } }
	
	public override Tree ActiveReferenceTree { get { return activeReferenceTree; } }
	BehaveResult lastStatus = BehaveResult.Failure;
	
	/// <summary>
	/// Builds the tree without an agent. Debug registration is skipped, so m_DidRegisterDebug stays
	/// false and SetActiveComponent never calls Debugging.Update.
	/// </summary>
	internal BTBehaviourLibraryT24()
	{
		Core.Init();
	}
	
	/// <summary>
	/// The order matters: the tree is registered with the debugger before base.Init. Forwards are
	/// reflected last, and only when asked.
	/// </summary>
	internal BTBehaviourLibraryT24(IAgent agent, bool reflectAgent)
	{
		Core.Init();
		
		Debugging.Register(this, agent);
		// This flag gates the Debugging.Update call made on every node entry in
		// SetActiveComponent.
		m_DidRegisterDebug = true;
		
		base.Init(agent);
		
		// When false, no forwards are created. Dispatch then relies on the typed
		// BABehaviourLibrary_BehaviourImpl methods or the agent's generic Tick.
		if (reflectAgent)
			ReflectForwards(agent);
	}
	
	/// <summary>
	/// Agents passed as a plain IAgent always get their forwards reflected.
	/// </summary>
	internal BTBehaviourLibraryT24(IAgent agent) : this(agent, true) { }
	
	/// <summary>
	/// Unregisters on finalisation whether or not the constructor registered the tree.
	/// </summary>
	~BTBehaviourLibraryT24()
	{
		Debugging.Unregister(this);
	}
	
	/// Data of tree asset used in this profiling tree.
	public override byte[] AssetData { get { return BLBehaviourLibrary.TreeAssetData(24, this); } }
	
	/// <summary>
	/// Agents of this concrete type skip reflection, because TickAgent and ResetAgent already call
	/// their Init/Tick/Reset methods directly through a type check.
	/// </summary>
	internal BTBehaviourLibraryT24(BABehaviourLibrary_BehaviourImpl agent) : this((IAgent)agent, false) { }
	
	/// <summary>
	/// Called first by every node Tick method. It records the node id so ActiveComponent reports
	/// the current position, and it refreshes the debugger view when this tree was registered.
	/// </summary>
	void SetActiveComponent(int id)
	{
		activeComponent = id;
		
		activeReferenceTree = null;
		if (activeReferenceTree != null) { if (activeReferenceTree.ID == 0) Debugging.RegisterReferenceTree(activeReferenceTree); }
		if (m_DidRegisterDebug) Debugging.Update(this);
	}
	
	/// Force a reset of the Behaviour tree's execution status and state. Should only be called by children or externally.
	public override void Reset(IAgent agent, Tree sender, object data)
	{
		// Deferral only: returning here leaves all node state untouched until Tick finishes and
		// calls Reset again with the same arguments.
		if (tickActive) { resetRequest = true; return; }
		resetRequest = false;
		
		activeAgent = agent; activeData = data;
		// The agent and data are set only for the duration of the reset cascade, so leaf
		// ResetAgent calls can reach the agent.
		Reset0(sender);
		activeData = null; activeAgent = null;
		
		lastTickedAction = BLBehaviourLibrary.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibrary.DecoratorType.Unknown;
		
		activeContext = BLBehaviourLibrary.ContextType.Unknown;
	}
	
	/// Evaluate the Behaviour subtree.
	public override BehaveResult Tick(IAgent agent, Tree sender, object data)
	{
		// tickActive must be set before Tick0 so that any Reset triggered during the walk is
		// deferred rather than run on half-updated state.
		tickActive = true;
		
		activeAgent = agent;
		activeData = data;
		lastTickTime = Resources.Time;
		
		// The returned status is Tick0's, which is Running while any node in the chosen branch is
		// still Running.
		BehaveResult status = Tick0(sender);
		
		activeData = null;
		activeAgent = null;
		tickActive = false;
		
		// A reset requested during the walk runs only now, after the active agent has been
		// cleared. Reset sets it again from the passed arguments.
		if (resetRequest) { Reset(agent, sender, data); }
		return status;
	}
	
	/// Tick the Agent&apos;s task. Should only be called by children or externally.
	public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter)
	{
		// Starts as Success but is overwritten on every path for the five known ids. The default
		// branch sets Failure.
		BehaveResult result = BehaveResult.Success;
		activeID = id;
		// Stores the init flag passed by the calling leaf. Leaves pass true on their first tick
		// and false while they keep returning Running.
		this.init = init;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		
		switch (id)
		{
		// Stop task. Every case follows the same order. When init is true, the init forward runs,
		// or else the typed agent Init method. A Failure there sets the result and the inner break
		// leaves the switch, so the tick step is skipped for that call.
		case 23:
			if (init)
			{
				if (AIFStop != null) { if (AIFStop(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; break; } }
				else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) { if (((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitStopAction(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; break; } }
			}
			// Tick step precedence: the tick forward first, then the typed agent method when the
			// agent is a BABehaviourLibrary_BehaviourImpl, and otherwise the agent's generic Tick.
			if (ATFStop != null) result = ATFStop(sender);
			else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickStopAction(sender);
			else result = sender.ActiveAgent.Tick(sender);
			break;
		// Wait task. It is called with a float parameter of 0.3 or 1 by the sequences below.
		case 26:
			if (init)
			{
				if (AIFWait != null) { if (AIFWait(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; break; } }
				else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) { if (((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitWaitAction(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; break; } }
			}
			if (ATFWait != null) result = ATFWait(sender);
			else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickWaitAction(sender);
			else result = sender.ActiveAgent.Tick(sender);
			break;
		// StartAnimation task. The leaves pass their string argument through
		// activeStringParameter.
		case 21:
			if (init)
			{
				if (AIFStartAnimation != null) { if (AIFStartAnimation(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; break; } }
				else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) { if (((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitStartAnimationAction(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; break; } }
			}
			if (ATFStartAnimation != null) result = ATFStartAnimation(sender);
			else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickStartAnimationAction(sender);
			else result = sender.ActiveAgent.Tick(sender);
			break;
		// WalkRandomDir task, ticked only as the child of the Duration decorator in Tick17.
		case 27:
			if (init)
			{
				if (AIFWalkRandomDir != null) { if (AIFWalkRandomDir(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; break; } }
				else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) { if (((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitWalkRandomDirAction(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; break; } }
			}
			if (ATFWalkRandomDir != null) result = ATFWalkRandomDir(sender);
			else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickWalkRandomDirAction(sender);
			else result = sender.ActiveAgent.Tick(sender);
			break;
		// Duration decorator. It follows the same init-then-tick order, but uses the
		// decorator-named agent methods.
		case 29:
			if (init)
			{
				if (DIFDuration != null) { if (DIFDuration(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; break; } }
				else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) { if (((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitDurationDecorator(sender) == BehaveResult.Failure) { result = BehaveResult.Failure; break; } }
			}
			if (DTFDuration != null) result = DTFDuration(sender);
			else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) result = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickDurationDecorator(sender);
			else result = sender.ActiveAgent.Tick(sender);
			break;
		default:
			// Any other id is logged and fails. A caller that ticks a foreign id gets Failure
			// rather than an exception.
			Resources.LogError("Tree evaluation error: Invalid ID: " + id);
			result = BehaveResult.Failure;
			break;
		}
		
		// The parameters are cleared before the override check, so the override sees only the id
		// and the sender.
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0.0f;
		
		// For ids that BLBehaviourLibrary.IsAction accepts, a debugger override registered for the
		// sender under the action's enum name replaces whatever the task returned.
		if (BLBehaviourLibrary.IsAction(id))
		{
			string aName = ((BLBehaviourLibrary.ActionType)id).ToString();
			if (Debugging.HasOverride(sender, aName))
				result = Debugging.GetOverride(sender, aName);
		}
		
		return result;
	}
	
	/// Reset the Agent&apos;s task. Should only be called by children or externally.
	public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter)
	{
		// Mirrors TickAgent. It sets the task context, runs a task-specific reset, and then runs
		// the agent's generic Reset.
		activeID = id;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		
		int o = id;
		switch (o)
		{
		
		case 23:
			// With a reset forward set, the method returns here. The agent's generic Reset is then
			// never called, and the string and float parameter fields keep the values just
			// assigned.
			if (ARFStop != null) { ARFStop(sender); activeID = -1; return; }
				else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) { ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetStopAction(sender); }
			break;
		case 26:
			if (ARFWait != null) { ARFWait(sender); activeID = -1; return; }
				else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) { ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetWaitAction(sender); }
			break;
		case 21:
			if (ARFStartAnimation != null) { ARFStartAnimation(sender); activeID = -1; return; }
				else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) { ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetStartAnimationAction(sender); }
			break;
		case 27:
			if (ARFWalkRandomDir != null) { ARFWalkRandomDir(sender); activeID = -1; return; }
				else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) { ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetWalkRandomDirAction(sender); }
			break;
		case 29:
			if (DRFDuration != null) { DRFDuration(sender); activeID = -1; return; }
				else if (sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl) { ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetDurationDecorator(sender); }
			break;
		}
		
		// Reached for every id without a reset forward, including ids not listed in the switch. So
		// the generic agent Reset runs after any typed reset.
		sender.ActiveAgent.Reset(sender);
		
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0.0f;
	}
	
	/// Set the init forward for the task.
	public override bool SetInitForward(int id, TickForward init)
	{
		// Accepts only the five task ids and returns false for any other id without changing
		// anything. Passing null clears a forward and restores the fallback to agent methods.
		int o = id;
		switch (o)
		{
		
		case 23:
			AIFStop = init;
			break;
		case 26:
			AIFWait = init;
			break;
		case 21:
			AIFStartAnimation = init;
			break;
		case 27:
			AIFWalkRandomDir = init;
			break;
		case 29:
			DIFDuration = init;
			break;
		default:
			return false;
		}
		return true;
	}
	
	/// Set the tick forward for the task.
	public override bool SetTickForward(int id, TickForward tick)
	{
		// Same id table as SetInitForward, but it fills the tick delegates that TickAgent tries
		// first.
		int o = id;
		switch (o)
		{
		
		case 23:
			ATFStop = tick;
			break;
		case 26:
			ATFWait = tick;
			break;
		case 21:
			ATFStartAnimation = tick;
			break;
		case 27:
			ATFWalkRandomDir = tick;
			break;
		case 29:
			DTFDuration = tick;
			break;
		default:
			return false;
		}
		return true;
	}
	
	/// Set the reset forward for the task.
	public override bool SetResetForward(int id, ResetForward reset)
	{
		// Same id table again, for the reset delegates. A non-null one makes ResetAgent return
		// before the generic agent reset.
		int o = id;
		switch (o)
		{
		
		case 23:
			ARFStop = reset;
			break;
		case 26:
			ARFWait = reset;
			break;
		case 21:
			ARFStartAnimation = reset;
			break;
		case 27:
			ARFWalkRandomDir = reset;
			break;
		case 29:
			DRFDuration = reset;
			break;
		default:
			return false;
		}
		return true;
	}
	
	/// Reflect all known Behaviour methods on the target object and create forwards.
	public override void ReflectForwards(object target)
	{
		// A null target leaves every forward as it was.
		if (target == null) return;
		
		// Hands each task id and its method-name stem to the base implementation. The ids match
		// the cases handled in TickAgent and ResetAgent.
		base.ReflectForwards(target, 23, "StopAction");
		base.ReflectForwards(target, 26, "WaitAction");
		base.ReflectForwards(target, 21, "StartAnimationAction");
		base.ReflectForwards(target, 27, "WalkRandomDirAction");
		base.ReflectForwards(target, 29, "DurationDecorator");
	}
	
	/// <summary>
	/// For sequences, idx is the index of the child to run next. For selectors, it is the id of the
	/// chosen child. rst is true once a node has been entered since its last reset, so each Reset
	/// method returns at once for untouched nodes and never calls ResetAgent on leaves that never
	/// started.
	/// </summary>
	int idx0 = 0;
	bool rst0 = false;
	int idx1 = 0;
	bool rst1 = false;
	int idx2 = 0;
	bool rst2 = false;
	bool rst3 = false;
	bool rst4 = false;
	int idx5 = 0;
	bool rst5 = false;
	bool rst6 = false;
	bool rst7 = false;
	int idx8 = 0;
	bool rst8 = false;
	bool rst9 = false;
	bool rst10 = false;
	int idx11 = 0;
	bool rst11 = false;
	bool rst12 = false;
	bool rst13 = false;
	int idx14 = 0;
	bool rst14 = false;
	bool rst15 = false;
	bool rst16 = false;
	bool rst17 = false;
	bool rst18 = false;
	
	/// <summary>
	/// Root priority selector. It asks the agent to choose between node 1 and node 14 only when
	/// init0 is true. While the chosen branch keeps Running, later ticks resume that branch without
	/// choosing again.
	/// </summary>
	BehaveResult Tick0(Tree sender)
	{
		rst0 = true; SetActiveComponent(0);
		
		// On a debugger break, a sender that was plugged is unplugged and the node returns Running
		// without evaluating. A sender that is already unplugged carries on past the break.
		if (Debugging.ShouldBreak(this, 0))
		{ bool p = sender.Plugged; sender.Plugged = false;
		if (p) return BehaveResult.Running; }
		
		// The int array is passed to the agent as is. Only PriorityOutput1 and PriorityOutput2
		// lead anywhere; anything else fails the root.
		if (init0)
		switch ((BLBehaviourLibrary.PriorityType)sender.ActiveAgent.SelectTopPriority(sender, new int[4]{0,1,0,2}))
		{
		case BLBehaviourLibrary.PriorityType.PriorityOutput1: idx0 = 1; break;
		case BLBehaviourLibrary.PriorityType.PriorityOutput2: idx0 = 14; break;
		case BLBehaviourLibrary.PriorityType.Unknown: return BehaveResult.Failure;
		default: return BehaveResult.Failure;
		}
		
		BehaveResult r = BehaveResult.Failure;
		// The idx0 value of 0 left by a reset matches no case, so r would stay Failure if this
		// switch were reached without a prior choice.
		switch (idx0)
		{
		case 1: r = Tick1(sender); break;
		case 14: r = Tick14(sender); break;
		}
		
		switch (r)
		{
		// A finished branch resets the whole root, so the next tick chooses again. Running keeps
		// the choice by clearing init0.
		case BehaveResult.Success: Reset0(sender); return BehaveResult.Success; case BehaveResult.Failure: Reset0(sender); return BehaveResult.Failure;
		case BehaveResult.Running: init0 = false; return BehaveResult.Running;
		default: return BehaveResult.Failure;
		}
	}
	
	void Reset0(Tree sender)
	{
		// Clears the choice and then resets both branches. Each child's rst guard makes this cheap
		// for the branch that was never entered.
		if (!rst0) return; init0 = true; idx0 = 0; Reset1(sender); Reset14(sender); rst0 = false;
	}
	
	/// <summary>
	/// Second-level priority selector over four sequences. Its outputs 1 to 4 map to nodes 2, 5, 8
	/// and 11.
	/// </summary>
	BehaveResult Tick1(Tree sender)
	{
		rst1 = true; SetActiveComponent(1);
		
		if (Debugging.ShouldBreak(this, 1))
		{ bool p = sender.Plugged; sender.Plugged = false;
		if (p) return BehaveResult.Running; }
		
		if (init1)
		switch ((BLBehaviourLibrary.PriorityType)sender.ActiveAgent.SelectTopPriority(sender, new int[8]{0,1,2,3,0,1,2,3}))
		{
		case BLBehaviourLibrary.PriorityType.PriorityOutput1: idx1 = 2; break;
		case BLBehaviourLibrary.PriorityType.PriorityOutput2: idx1 = 5; break;
		case BLBehaviourLibrary.PriorityType.PriorityOutput3: idx1 = 8; break;
		case BLBehaviourLibrary.PriorityType.PriorityOutput4: idx1 = 11; break;
		case BLBehaviourLibrary.PriorityType.Unknown: return BehaveResult.Failure;
		default: return BehaveResult.Failure;
		}
		
		BehaveResult r = BehaveResult.Failure;
		switch (idx1)
		{
		case 2: r = Tick2(sender); break;
		case 5: r = Tick5(sender); break;
		case 8: r = Tick8(sender); break;
		case 11: r = Tick11(sender); break;
		}
		
		switch (r)
		{
		case BehaveResult.Success: Reset1(sender); return BehaveResult.Success; case BehaveResult.Failure: Reset1(sender); return BehaveResult.Failure;
		case BehaveResult.Running: init1 = false; return BehaveResult.Running;
		default: return BehaveResult.Failure;
		}
	}
	
	void Reset1(Tree sender)
	{
		// Resets all four sequences. Only those entered since the last reset do any work.
		if (!rst1) return; init1 = true; idx1 = 0; Reset2(sender); Reset5(sender); Reset8(sender); Reset11(sender); rst1 = false;
	}
	
	/// <summary>
	/// Two-step sequence: node 3, then node 4. idx2 keeps the position across ticks while a child
	/// returns Running.
	/// </summary>
	BehaveResult Tick2(Tree sender)
	{
		rst2 = true; SetActiveComponent(2);
		
		if (Debugging.ShouldBreak(this, 2))
		{ bool p = sender.Plugged; sender.Plugged = false;
		if (p) return BehaveResult.Running; }
		
		BehaveResult r;
		
		switch (idx2)
		{
		case 0: r = Tick3(sender); break;
		case 1: r = Tick4(sender); break;
		// An idx2 past the last child counts as completion.
		default: Reset2(sender); return BehaveResult.Success;
		}
		
		switch (r)
		{
		case BehaveResult.Success:
			idx2++;
			if (idx2 >= 2) { Reset2(sender); return BehaveResult.Success; }
			// After the first child succeeds, the method calls itself, so the second child starts
			// in the same tick. For example, when node 3 returns Success, idx2 becomes 1, node 4
			// is ticked at once, and Running from it returns Running.
			if (idx2 == 1) return Tick2(sender);
			return BehaveResult.Running;
		case BehaveResult.Failure: Reset2(sender); return BehaveResult.Failure;
		default: return BehaveResult.Running;
		}
	}
	
	void Reset2(Tree sender)
	{
		// Resets both children regardless of idx2, and their rst guards skip any child that never
		// ran.
		if (!rst2) return; idx2 = 0; Reset3(sender); Reset4(sender); rst2 = false;
	}
	
	/// <summary>
	/// Leaf that ticks task 21 with the string Swipe_Both. init3 is true only for the first call
	/// after a reset.
	/// </summary>
	BehaveResult Tick3(Tree sender)
	{
		rst3 = true; SetActiveComponent(3);
		
		if (Debugging.ShouldBreak(this, 3))
		{ bool p = sender.Plugged; sender.Plugged = false;
		if (p) return BehaveResult.Running; }
		
		BehaveResult r = sender.TickAgent(21, init3, sender, "Swipe_Both", 0.0f);
		sender.LastTickedAction = 21;
		// Keeps init3 false only while the task is Running, so the task's init step runs once per
		// run.
		init3 = (r != BehaveResult.Running);
		if (r == BehaveResult.Success) { Reset3(sender); return BehaveResult.Success; }
		if (r == BehaveResult.Failure) { Reset3(sender); return BehaveResult.Failure; }
		
		return BehaveResult.Running;
	}
	
	void Reset3(Tree sender)
	{
		// The leaf's reset forwards to the sender's ResetAgent with the same id and parameters
		// used for the tick.
		if (!rst3) return; init3 = true; sender.ResetAgent(21, sender, "Swipe_Both", 0.0f); rst3 = false;
	}
	
	/// <summary>
	/// Leaf that ticks task 26 with float parameter 0.3, following the same init and reset pattern
	/// as node 3.
	/// </summary>
	BehaveResult Tick4(Tree sender)
	{
		rst4 = true; SetActiveComponent(4);
		
		if (Debugging.ShouldBreak(this, 4))
		{ bool p = sender.Plugged; sender.Plugged = false;
		if (p) return BehaveResult.Running; }
		
		BehaveResult r = sender.TickAgent(26, init4, sender, string.Empty, 0.3f);
		sender.LastTickedAction = 26;
		init4 = (r != BehaveResult.Running);
		if (r == BehaveResult.Success) { Reset4(sender); return BehaveResult.Success; }
		if (r == BehaveResult.Failure) { Reset4(sender); return BehaveResult.Failure; }
		
		return BehaveResult.Running;
	}
	
	void Reset4(Tree sender)
	{
		if (!rst4) return; init4 = true; sender.ResetAgent(26, sender, string.Empty, 0.3f); rst4 = false;
	}
	
	/// <summary>
	/// Same two-step, same-tick-continuation sequence as node 2, over nodes 6 and 7.
	/// </summary>
	BehaveResult Tick5(Tree sender)
	{
		rst5 = true; SetActiveComponent(5);
		
		if (Debugging.ShouldBreak(this, 5))
		{ bool p = sender.Plugged; sender.Plugged = false;
		if (p) return BehaveResult.Running; }
		
		BehaveResult r;
		
		switch (idx5)
		{
		case 0: r = Tick6(sender); break;
		case 1: r = Tick7(sender); break;
		default: Reset5(sender); return BehaveResult.Success;
		}
		
		switch (r)
		{
		case BehaveResult.Success:
			idx5++;
			if (idx5 >= 2) { Reset5(sender); return BehaveResult.Success; }
			if (idx5 == 1) return Tick5(sender);
			return BehaveResult.Running;
		case BehaveResult.Failure: Reset5(sender); return BehaveResult.Failure;
		default: return BehaveResult.Running;
		}
	}
	
	void Reset5(Tree sender)
	{
		// Clears the position and resets nodes 6 and 7.
		if (!rst5) return; idx5 = 0; Reset6(sender); Reset7(sender); rst5 = false;
	}
	
	/// <summary>
	/// Leaf for task 21 with the string Swipe_Left.
	/// </summary>
	BehaveResult Tick6(Tree sender)
	{
		rst6 = true; SetActiveComponent(6);
		
		if (Debugging.ShouldBreak(this, 6))
		{ bool p = sender.Plugged; sender.Plugged = false;
		if (p) return BehaveResult.Running; }
		
		BehaveResult r = sender.TickAgent(21, init6, sender, "Swipe_Left", 0.0f);
		sender.LastTickedAction = 21;
		init6 = (r != BehaveResult.Running);
		if (r == BehaveResult.Success) { Reset6(sender); return BehaveResult.Success; }
		if (r == BehaveResult.Failure) { Reset6(sender); return BehaveResult.Failure; }
		
		return BehaveResult.Running;
	}
	
	void Reset6(Tree sender)
	{
		if (!rst6) return; init6 = true; sender.ResetAgent(21, sender, "Swipe_Left", 0.0f); rst6 = false;
	}
	
	/// <summary>
	/// Leaf for task 26 with float parameter 0.3.
	/// </summary>
	BehaveResult Tick7(Tree sender)
	{
		rst7 = true; SetActiveComponent(7);
		
		if (Debugging.ShouldBreak(this, 7))
		{ bool p = sender.Plugged; sender.Plugged = false;
		if (p) return BehaveResult.Running; }
		
		BehaveResult r = sender.TickAgent(26, init7, sender, string.Empty, 0.3f);
		sender.LastTickedAction = 26;
		init7 = (r != BehaveResult.Running);
		if (r == BehaveResult.Success) { Reset7(sender); return BehaveResult.Success; }
		if (r == BehaveResult.Failure) { Reset7(sender); return BehaveResult.Failure; }
		
		return BehaveResult.Running;
	}
	
	void Reset7(Tree sender)
	{
		if (!rst7) return; init7 = true; sender.ResetAgent(26, sender, string.Empty, 0.3f); rst7 = false;
	}
	
	/// <summary>
	/// Same sequence shape as node 2, over nodes 9 and 10.
	/// </summary>
	BehaveResult Tick8(Tree sender)
	{
		rst8 = true; SetActiveComponent(8);
		
		if (Debugging.ShouldBreak(this, 8))
		{ bool p = sender.Plugged; sender.Plugged = false;
		if (p) return BehaveResult.Running; }
		
		BehaveResult r;
		
		switch (idx8)
		{
		case 0: r = Tick9(sender); break;
		case 1: r = Tick10(sender); break;
		default: Reset8(sender); return BehaveResult.Success;
		}
		
		switch (r)
		{
		case BehaveResult.Success:
			idx8++;
			if (idx8 >= 2) { Reset8(sender); return BehaveResult.Success; }
			if (idx8 == 1) return Tick8(sender);
			return BehaveResult.Running;
		case BehaveResult.Failure: Reset8(sender); return BehaveResult.Failure;
		default: return BehaveResult.Running;
		}
	}
	
	void Reset8(Tree sender)
	{
		// Clears the position and resets nodes 9 and 10.
		if (!rst8) return; idx8 = 0; Reset9(sender); Reset10(sender); rst8 = false;
	}
	
	/// <summary>
	/// Leaf for task 21 with the string Swipe_Right.
	/// </summary>
	BehaveResult Tick9(Tree sender)
	{
		rst9 = true; SetActiveComponent(9);
		
		if (Debugging.ShouldBreak(this, 9))
		{ bool p = sender.Plugged; sender.Plugged = false;
		if (p) return BehaveResult.Running; }
		
		BehaveResult r = sender.TickAgent(21, init9, sender, "Swipe_Right", 0.0f);
		sender.LastTickedAction = 21;
		init9 = (r != BehaveResult.Running);
		if (r == BehaveResult.Success) { Reset9(sender); return BehaveResult.Success; }
		if (r == BehaveResult.Failure) { Reset9(sender); return BehaveResult.Failure; }
		
		return BehaveResult.Running;
	}
	
	void Reset9(Tree sender)
	{
		if (!rst9) return; init9 = true; sender.ResetAgent(21, sender, "Swipe_Right", 0.0f); rst9 = false;
	}
	
	/// <summary>
	/// Leaf for task 26 with float parameter 0.3.
	/// </summary>
	BehaveResult Tick10(Tree sender)
	{
		rst10 = true; SetActiveComponent(10);
		
		if (Debugging.ShouldBreak(this, 10))
		{ bool p = sender.Plugged; sender.Plugged = false;
		if (p) return BehaveResult.Running; }
		
		BehaveResult r = sender.TickAgent(26, init10, sender, string.Empty, 0.3f);
		sender.LastTickedAction = 26;
		init10 = (r != BehaveResult.Running);
		if (r == BehaveResult.Success) { Reset10(sender); return BehaveResult.Success; }
		if (r == BehaveResult.Failure) { Reset10(sender); return BehaveResult.Failure; }
		
		return BehaveResult.Running;
	}
	
	void Reset10(Tree sender)
	{
		if (!rst10) return; init10 = true; sender.ResetAgent(26, sender, string.Empty, 0.3f); rst10 = false;
	}
	
	/// <summary>
	/// Two-step sequence over nodes 12 and 13. Unlike nodes 2, 5 and 8, it does not call itself
	/// after the first success, so node 13 starts on the following tick.
	/// </summary>
	BehaveResult Tick11(Tree sender)
	{
		rst11 = true; SetActiveComponent(11);
		
		if (Debugging.ShouldBreak(this, 11))
		{ bool p = sender.Plugged; sender.Plugged = false;
		if (p) return BehaveResult.Running; }
		
		BehaveResult r;
		
		switch (idx11)
		{
		case 0: r = Tick12(sender); break;
		case 1: r = Tick13(sender); break;
		default: Reset11(sender); return BehaveResult.Success;
		}
		
		switch (r)
		{
		case BehaveResult.Success:
			idx11++;
			if (idx11 >= 2) { Reset11(sender); return BehaveResult.Success; }
			// Reached when idx11 is 1: the sequence reports Running and the next tick enters
			// Tick13 with init13 still true.
			return BehaveResult.Running;
		case BehaveResult.Failure: Reset11(sender); return BehaveResult.Failure;
		default: return BehaveResult.Running;
		}
	}
	
	void Reset11(Tree sender)
	{
		if (!rst11) return; idx11 = 0; Reset12(sender); Reset13(sender); rst11 = false;
	}
	
	/// <summary>
	/// Leaf for task 21 with the string Idle.
	/// </summary>
	BehaveResult Tick12(Tree sender)
	{
		rst12 = true; SetActiveComponent(12);
		
		if (Debugging.ShouldBreak(this, 12))
		{ bool p = sender.Plugged; sender.Plugged = false;
		if (p) return BehaveResult.Running; }
		
		BehaveResult r = sender.TickAgent(21, init12, sender, "Idle", 0.0f);
		sender.LastTickedAction = 21;
		init12 = (r != BehaveResult.Running);
		if (r == BehaveResult.Success) { Reset12(sender); return BehaveResult.Success; }
		if (r == BehaveResult.Failure) { Reset12(sender); return BehaveResult.Failure; }
		
		return BehaveResult.Running;
	}
	
	void Reset12(Tree sender)
	{
		if (!rst12) return; init12 = true; sender.ResetAgent(21, sender, "Idle", 0.0f); rst12 = false;
	}
	
	/// <summary>
	/// Leaf for task 26 with float parameter 1, unlike the 0.3 used by the other Wait leaves.
	/// </summary>
	BehaveResult Tick13(Tree sender)
	{
		rst13 = true; SetActiveComponent(13);
		
		if (Debugging.ShouldBreak(this, 13))
		{ bool p = sender.Plugged; sender.Plugged = false;
		if (p) return BehaveResult.Running; }
		
		BehaveResult r = sender.TickAgent(26, init13, sender, string.Empty, 1f);
		sender.LastTickedAction = 26;
		init13 = (r != BehaveResult.Running);
		if (r == BehaveResult.Success) { Reset13(sender); return BehaveResult.Success; }
		if (r == BehaveResult.Failure) { Reset13(sender); return BehaveResult.Failure; }
		
		return BehaveResult.Running;
	}
	
	void Reset13(Tree sender)
	{
		if (!rst13) return; init13 = true; sender.ResetAgent(26, sender, string.Empty, 1f); rst13 = false;
	}
	
	/// <summary>
	/// Three-step sequence: node 15, then decorator node 16, then node 18. Each success returns
	/// Running, so every child starts on a later tick. At a frequency of 3, the earliest completion
	/// takes three ticks: idx14 goes to 1, then 2, then 3.
	/// </summary>
	BehaveResult Tick14(Tree sender)
	{
		rst14 = true; SetActiveComponent(14);
		
		if (Debugging.ShouldBreak(this, 14))
		{ bool p = sender.Plugged; sender.Plugged = false;
		if (p) return BehaveResult.Running; }
		
		BehaveResult r;
		
		switch (idx14)
		{
		case 0: r = Tick15(sender); break;
		case 1: r = Tick16(sender); break;
		case 2: r = Tick18(sender); break;
		default: Reset14(sender); return BehaveResult.Success;
		}
		
		switch (r)
		{
		case BehaveResult.Success:
			idx14++;
			// Completes only once idx14 reaches 3, meaning all three children have succeeded.
			if (idx14 >= 3) { Reset14(sender); return BehaveResult.Success; }
			return BehaveResult.Running;
		case BehaveResult.Failure: Reset14(sender); return BehaveResult.Failure;
		default: return BehaveResult.Running;
		}
	}
	
	void Reset14(Tree sender)
	{
		// Clears the position and resets all three children. Resetting node 16 also resets its
		// child, node 17.
		if (!rst14) return; idx14 = 0; Reset15(sender); Reset16(sender); Reset18(sender); rst14 = false;
	}
	
	/// <summary>
	/// Leaf for task 21 with the string Slow_Walk.
	/// </summary>
	BehaveResult Tick15(Tree sender)
	{
		rst15 = true; SetActiveComponent(15);
		
		if (Debugging.ShouldBreak(this, 15))
		{ bool p = sender.Plugged; sender.Plugged = false;
		if (p) return BehaveResult.Running; }
		
		BehaveResult r = sender.TickAgent(21, init15, sender, "Slow_Walk", 0.0f);
		sender.LastTickedAction = 21;
		init15 = (r != BehaveResult.Running);
		if (r == BehaveResult.Success) { Reset15(sender); return BehaveResult.Success; }
		if (r == BehaveResult.Failure) { Reset15(sender); return BehaveResult.Failure; }
		
		return BehaveResult.Running;
	}
	
	void Reset15(Tree sender)
	{
		if (!rst15) return; init15 = true; sender.ResetAgent(21, sender, "Slow_Walk", 0.0f); rst15 = false;
	}
	
	/// <summary>
	/// Duration decorator around node 17. Task 29 is ticked first, with float parameter 1.5, and
	/// its result decides how the child's result is used.
	/// </summary>
	BehaveResult Tick16(Tree sender)
	{
		rst16 = true; SetActiveComponent(16);
		
		if (Debugging.ShouldBreak(this, 16))
		{ bool p = sender.Plugged; sender.Plugged = false;
		if (p) return BehaveResult.Running; }
		
		BehaveResult r = sender.TickAgent(29, init16, sender, string.Empty, 1.5f);
		// Records the decorator through LastTickedDecorator, not LastTickedAction, so lastTicked
		// now holds 29.
		sender.LastTickedDecorator = 29;
		
		switch (r)
		{
		case BehaveResult.Success:
			// When the decorator succeeds, the child's completion finishes the decorator with the
			// child's result. A Running child keeps the decorator Running.
			switch(Tick17(sender))
			{
			case BehaveResult.Success: Reset16(sender); return BehaveResult.Success;
			case BehaveResult.Failure: Reset16(sender); return BehaveResult.Failure;
			default: init16 = false; return BehaveResult.Running;
			}
		// A failing decorator ends the node with Success, so the sequence in node 14 moves on to
		// node 18.
		case BehaveResult.Failure: Reset16(sender); return BehaveResult.Success;
		default:
			// While the decorator is Running, the child still ticks. A finished child is reset so
			// it starts again on the next tick, and the node stays Running whatever the child
			// returned.
			switch(Tick17(sender))
			{
			case BehaveResult.Success: Reset17(sender); break;
			case BehaveResult.Failure: Reset17(sender); break;
			}
			init16 = false; return BehaveResult.Running;
		}
	}
	
	void Reset16(Tree sender)
	{
		// Resets the decorator task and then its child, so a later run starts both from their init
		// steps.
		if (!rst16) return; init16 = true; sender.ResetAgent(29, sender, string.Empty, 1.5f); Reset17(sender); rst16 = false;
	}
	
	/// <summary>
	/// Leaf for task 27 with float parameter 1.0. It is ticked only from node 16.
	/// </summary>
	BehaveResult Tick17(Tree sender)
	{
		rst17 = true; SetActiveComponent(17);
		
		if (Debugging.ShouldBreak(this, 17))
		{ bool p = sender.Plugged; sender.Plugged = false;
		if (p) return BehaveResult.Running; }
		
		BehaveResult r = sender.TickAgent(27, init17, sender, string.Empty, 1.0f);
		sender.LastTickedAction = 27;
		init17 = (r != BehaveResult.Running);
		if (r == BehaveResult.Success) { Reset17(sender); return BehaveResult.Success; }
		if (r == BehaveResult.Failure) { Reset17(sender); return BehaveResult.Failure; }
		
		return BehaveResult.Running;
	}
	
	void Reset17(Tree sender)
	{
		if (!rst17) return; init17 = true; sender.ResetAgent(27, sender, string.Empty, 1.0f); rst17 = false;
	}
	
	/// <summary>
	/// Leaf for task 23 with no parameters. It is the last step of node 14.
	/// </summary>
	BehaveResult Tick18(Tree sender)
	{
		rst18 = true; SetActiveComponent(18);
		
		if (Debugging.ShouldBreak(this, 18))
		{ bool p = sender.Plugged; sender.Plugged = false;
		if (p) return BehaveResult.Running; }
		
		BehaveResult r = sender.TickAgent(23, init18, sender, string.Empty, 0.0f);
		sender.LastTickedAction = 23;
		init18 = (r != BehaveResult.Running);
		if (r == BehaveResult.Success) { Reset18(sender); return BehaveResult.Success; }
		if (r == BehaveResult.Failure) { Reset18(sender); return BehaveResult.Failure; }
		
		return BehaveResult.Running;
	}
	
	void Reset18(Tree sender)
	{
		if (!rst18) return; init18 = true; sender.ResetAgent(23, sender, string.Empty, 0.0f); rst18 = false;
	}
	
	/// <summary>
	/// Set only by the agent constructors. SetActiveComponent reads it before calling
	/// Debugging.Update.
	/// </summary>
	bool m_DidRegisterDebug = false;
}
