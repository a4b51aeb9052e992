/*
 * Runs a fixed behaviour tree for the agent passed to Tick. Tick0 asks the agent to pick one of
 * two sequences. The first stops, plays an idle animation chosen by a nested selector, then waits
 * 2. The second stops, starts the Walk animation, then walks in a random direction under a
 * Duration decorator given 1.5. Each leaf calls sender.TickAgent with an action ID, which runs the
 * delegates registered for that ID, or else the agent's own Tick or Reset. The initN, idxN and
 * rstN fields hold per-node progress between ticks, and the ResetN methods clear it from a node
 * down through its children.
 */
using System;
using Behave.Runtime;

public class BTBehaviourLibraryPetsT62 : Tree
{
	/// <summary>
	/// Index of the node currently being ticked, set by SetActiveComponent; -1 until the first node
	/// runs.
	/// </summary>
	int activeComponent = -1;
	/// <summary>
	/// Action ID being dispatched by TickAgent or ResetAgent; it is put back to -1 when those calls
	/// end.
	/// </summary>
	int activeID = -1;
	string activeStringParameter = string.Empty;
	float activeFloatParameter = 0;
	IAgent activeAgent = null;
	object activeData = null;
	BLBehaviourLibraryPets.ContextType activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
	Tree activeReferenceTree = null;
	
	BLBehaviourLibraryPets.ActionType lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
	BLBehaviourLibraryPets.DecoratorType lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
	
	/// <summary>
	/// Resources.Time read at the start of the latest Tick.
	/// </summary>
	float lastTickTime = 0;
	/// <summary>
	/// Numeric value from whichever of the LastTickedAction or LastTickedDecorator setters ran
	/// last.
	/// </summary>
	int lastTicked = 0;
	/// <summary>
	/// True only while Tick runs; Reset reads it to defer a reset asked for mid-tick.
	/// </summary>
	bool tickActive = false;
	bool resetRequest = false;
	/// <summary>
	/// The init flag given to the latest TickAgent call.
	/// </summary>
	bool init = false;
	/// <summary>
	/// True until node N returns Running: a selector then re-picks its branch, and a leaf passes it
	/// to TickAgent so the action's init delegate runs. A reset sets it back to true.
	/// </summary>
	bool init0 = true;
	bool init2 = true;
	bool init3 = true;
	bool init4 = true;
	bool init6 = true;
	bool init7 = true;
	bool init8 = true;
	bool init9 = true;
	bool init10 = true;
	bool init11 = true;

	/// <summary>
	/// Delegates stored per action ID by SetInitForward, SetTickForward and SetResetForward or by
	/// reflection; a null one makes TickAgent or ResetAgent fall back to the agent.
	/// </summary>
	TickForward AIFStop = null;
	TickForward ATFStop = null;
	ResetForward ARFStop = null;
	TickForward AIFStartAnimation = null;
	TickForward ATFStartAnimation = null;
	ResetForward ARFStartAnimation = null;
	TickForward AIFWait = null;
	TickForward ATFWait = null;
	ResetForward ARFWait = null;
	TickForward AIFWalkRandomDir = null;
	TickForward ATFWalkRandomDir = null;
	ResetForward ARFWalkRandomDir = null;
	TickForward DIFDuration = null;
	TickForward DTFDuration = null;
	ResetForward DRFDuration = null;

	/// <summary>
	/// idxN is the child a composite node is on; rstN is set when node N is ticked and cleared by
	/// ResetN, so a reset skips nodes that never ran.
	/// </summary>
	int idx0 = 0;
	bool rst0 = false;
	int idx1 = 0;
	bool rst1 = false;
	bool rst2 = false;
	bool rst3 = false;
	bool rst4 = false;
	int idx5 = 0;
	bool rst5 = false;
	bool rst6 = false;
	bool rst7 = false;
	bool rst8 = false;
	bool rst9 = false;
	int idx10 = 0;
	bool rst10 = false;
	bool rst11 = false;


	public override Type LibraryActions 
	{
		get { return typeof(BLBehaviourLibraryPets.ActionType); }
	}
	
	public override int ActiveContext 
	{
		set { activeContext = (BLBehaviourLibraryPets.ContextType)value; }
	}
	
	public override float Frequency 
	{
		get { return 10; }
	}
	
	public override string ActiveStringParameter 
	{
		get { return activeStringParameter; }
	}
	
	public override float ActiveFloatParameter 
	{
		get { return activeFloatParameter; }
	}
	
	public override IAgent ActiveAgent 
	{
		get { return activeAgent; }
	}
	
	public override object ActiveData 
	{
		get { return activeData; }
	}
	
	public override int LastTickedAction 
	{ 
		// Both this setter and LastTickedDecorator's write lastTicked, so it holds whichever was
		// reported last.
		set { lastTickedAction = (BLBehaviourLibraryPets.ActionType)value; 
			  lastTicked = (int)lastTickedAction; }
	}
	
	public override int LastTickedDecorator 
	{ 
		set { lastTickedDecorator = (BLBehaviourLibraryPets.DecoratorType)value; 
		  	  lastTicked = (int)lastTickedDecorator; }
	}
	
	public override string Name 
	{
		get { return "SNOWMAN/Wander"; }
	}
	
	public override string ToString()
	{
       	return Name;
    }

	public override int ActiveComponent 
	{
		get { return activeComponent; }
	}
	
	public override Tree ActiveReferenceTree
	{
		get { return activeReferenceTree; }
	}
	
	public override byte[] AssetData 
	{
		get { return null; }
	}
	
	public override bool Plugged 
	{
		// Reported as plugged whatever is assigned, since the setter discards the value.
		get { return true; }
		set { }
	}

	internal BTBehaviourLibraryPetsT62() : base()
	{
		// Only initialises the runtime; no agent is bound and every forward delegate stays null.
		Behave.Runtime.Core.Init();
	}
	
	internal BTBehaviourLibraryPetsT62(IAgent agent, bool reflectAgent) : base()
	{
		init0 = true;
		init2 = true;
		init3 = true;
		init4 = true;
		init6 = true;
		init7 = true;
		init8 = true;
		init9 = true;
		init10 = true;
		init11 = true;
		activeComponent = -1;
		activeID = -1;
		activeStringParameter = string.Empty;
		activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
		lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;

		// The per-node flags are set above before Init binds the agent; with reflectAgent, the
		// agent's methods are then looked up as forwards.
		Core.Init();
		Init(agent);
		if (reflectAgent) ReflectForwards(agent);
	}
	
	internal BTBehaviourLibraryPetsT62(IAgent agent) : this(agent, true) { }

	void SetActiveComponent(int id)
	{
		activeComponent = id;
		activeReferenceTree = null;
	}

	/// <summary>
	/// Evaluates the tree.
	/// </summary>
	public override BehaveResult Tick(IAgent agent, Tree sender, object data)
	{
		// Setting tickActive first makes any Reset called by an action during Tick0 be queued
		// rather than run mid-evaluation.
		tickActive = true;
		activeAgent = agent;
		activeData = data;
		lastTickTime = Resources.Time;
		BehaveResult result = Tick0(sender);
		activeData = null;
		activeAgent = null;
		tickActive = false;
		// tickActive is already false here, so the queued reset actually runs instead of being
		// queued again.
		if (resetRequest) Reset(agent, sender, data);
		return result;
	}	
	
	/// <summary>
	/// Resets the nodes that were active. A reset requested during a tick is deferred until the tick ends.
	/// </summary>
	public override void Reset(IAgent agent, Tree sender, object data)
	{
		if (tickActive) 
		{
			resetRequest = true;
			return;
		}
		// Reset0 only descends into nodes whose rst flag is set, so calling this on an idle tree
		// changes no node state.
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

	/// <summary>
	/// Evaluates an agent function with the specific ID.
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
			// On an init call, a Running from the init delegate makes the call Running without
			// ticking. Otherwise the tick delegate runs in the same call, or the agent's Tick if
			// none is set. Example: Wait init returns Success, so ATFWait runs at once.
			case 22: if (init && AIFStop != null && AIFStop(sender) == BehaveResult.Running) result = BehaveResult.Running; else
							 if (ATFStop != null)                                           result = ATFStop(sender); else
															                                result = sender.ActiveAgent.Tick(sender);
				break;
			case 20: if (init && AIFStartAnimation != null && AIFStartAnimation(sender) == BehaveResult.Running) result = BehaveResult.Running; else
							 if (ATFStartAnimation != null)                                                      result = ATFStartAnimation(sender); else
																				                                 result = sender.ActiveAgent.Tick(sender);
				break;
			case 25: if (init && AIFWait != null && AIFWait(sender) == BehaveResult.Running) result = BehaveResult.Running; else
							 if (ATFWait != null)                                            result = ATFWait(sender); else
															                                 result = sender.ActiveAgent.Tick(sender);
				break;
			case 26: if (init && AIFWalkRandomDir != null && AIFWalkRandomDir(sender) == BehaveResult.Running) result = BehaveResult.Running; else
							 if (ATFWalkRandomDir != null)                                                    result = ATFWalkRandomDir(sender); else
																				                              result = sender.ActiveAgent.Tick(sender);
				break;
			case 28: if (init && DIFDuration != null && DIFDuration(sender) == BehaveResult.Running) result = BehaveResult.Running; else
							 if (DTFDuration != null)                                                 result = DTFDuration(sender); else
																				                      result = sender.ActiveAgent.Tick(sender);
				break;
			// Unknown IDs log an error and fail the calling leaf.
			default: Resources.LogError("Tree evaluation error: Invalid ID: " + id);
				      result = BehaveResult.Failure;
				break;
		}
		// The ID and parameters are readable through the Active properties only during the
		// dispatch above.
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0;
		return result;
	}	

	/// <summary>
	/// Resets an agent node with the specific ID.
	/// </summary>
	public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter)
	{
		activeID = id;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		switch (id)
		{
			// A registered reset delegate replaces the agent's Reset entirely; IDs with no
			// delegate, or any other ID, reach sender.ActiveAgent.Reset.
			case 22: if (ARFStop != null) {  ARFStop(sender); activeID = -1; return; } break;
			case 20: if (ARFStartAnimation != null) {  ARFStartAnimation(sender); activeID = -1; return; } break;
			case 25: if (ARFWait != null) {  ARFWait(sender); activeID = -1; return; } break;
			case 26: if (ARFWalkRandomDir != null) {  ARFWalkRandomDir(sender); activeID = -1; return; } break;
			case 28: if (DRFDuration != null) {  DRFDuration(sender); activeID = -1; return; } break;
		}
		sender.ActiveAgent.Reset(sender);
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0;
	}
	
	public override bool SetInitForward(int id, TickForward init)
	{
		// Returns false for IDs this tree does not use, so the caller can tell the delegate was
		// not stored.
		switch (id)
		{
			case 22: AIFStop = init; break;
			case 20: AIFStartAnimation = init; break;
			case 25: AIFWait = init; break;
			case 26: AIFWalkRandomDir = init; break;
			case 28: DIFDuration = init; break;
			default: return false;
		}
		return true;
	}
	
	public override bool SetTickForward(int id, TickForward tick)
	{
		switch (id)
		{
			case 22: ATFStop = tick; break;
			case 20: ATFStartAnimation = tick; break;
			case 25: ATFWait = tick; break;
			case 26: ATFWalkRandomDir = tick; break;
			case 28: DTFDuration = tick; break;
			default: return false;
		}
		return true;
	}
	
	public override bool SetResetForward(int id, ResetForward reset)
	{
		switch (id)
		{
			case 22: ARFStop = reset; break;
			case 20: ARFStartAnimation = reset; break;
			case 25: ARFWait = reset; break;
			case 26: ARFWalkRandomDir = reset; break;
			case 28: DRFDuration = reset; break;
			default: return false;
		}
		return true;
	}
	
	public override void ReflectForwards(object target)
	{
		if (target != null)
		{
			// The names bound here pair with the same IDs that TickAgent and ResetAgent dispatch
			// on.
			ReflectForwards(target, 22, "StopAction");
			ReflectForwards(target, 20, "StartAnimationAction");
			ReflectForwards(target, 25, "WaitAction");
			ReflectForwards(target, 26, "WalkRandomDirAction");
			ReflectForwards(target, 28, "DurationDecorator");
		}
	}


	//--- SNOWMAN/Wander ---
	BehaveResult Tick0(Tree sender) //priority selector
	{
		rst0 = true;
		SetActiveComponent(0);
		if (init0)
		{
			// Only on an init tick does the agent choose: PriorityOutput1 runs sequence 1 and
			// PriorityOutput2 runs sequence 5. Any other answer fails before any child is ticked,
			// and the array is passed to the agent unchanged.
			switch ((BLBehaviourLibraryPets.PriorityType)sender.ActiveAgent.SelectTopPriority(sender, new int[]{0, 1, 0, 1, 2, 3, 0, 1, 2, 3, 4, 5}))
			{
				case BLBehaviourLibraryPets.PriorityType.PriorityOutput1: idx0 = 1; break;
				case BLBehaviourLibraryPets.PriorityType.PriorityOutput2: idx0 = 5; break;
				case BLBehaviourLibraryPets.PriorityType.Unknown: return BehaveResult.Failure;
				default: return BehaveResult.Failure;
			}
		}
		BehaveResult result = BehaveResult.Failure;
		// If the chosen child fails, the selector fails too; the other branch is not tried.
		switch (idx0)
		{
			case 1: result = Tick1(sender); break;
			case 5: result = Tick5(sender); break;
		}
		switch (result)
		{
			// A finished child resets the whole selector, so the next Tick asks the agent again.
			// While Running, init0 stays false and the same branch is resumed.
			case BehaveResult.Success: Reset0(sender); return BehaveResult.Success;
			case BehaveResult.Failure: Reset0(sender); return BehaveResult.Failure;
			case BehaveResult.Running: init0 = false; return BehaveResult.Running;
			default: return BehaveResult.Failure;
		}
	}
	
	void Reset0(Tree sender) //priority selector
	{
		if (!rst0) return;
		init0 = true;
		idx0 = 0;
		Reset1(sender);
		Reset5(sender);
		rst0 = false;
	}
	
	BehaveResult Tick1(Tree sender) //sequence
	{
		rst1 = true;
		SetActiveComponent(1);
		BehaveResult result;
		// Children in order: Stop (Tick2), the idle selector (Tick10), Wait 2 (Tick4); idx1 past 2
		// counts as done.
		switch (idx1)
		{
			case 0: result = Tick2(sender); break;
			case 1: result = Tick10(sender); break;
			case 2: result = Tick4(sender); break;
			default: Reset1(sender); return BehaveResult.Success;
		}
		switch (result)
		{
			case BehaveResult.Success:
				// Only the step from child 0 to child 1 continues within the same tick. Example:
				// Stop succeeds, so idx1 becomes 1 and Tick10 runs now. If the idle animation
				// succeeds, idx1 becomes 2 and Running is returned; the Wait starts on the next
				// tick, and its success makes idx1 3 and the sequence succeeds.
				idx1++;
				if (idx1 >= 3) {Reset1(sender); return BehaveResult.Success;}
				if (idx1 == 1) return Tick1(sender);
				return BehaveResult.Running;
			case BehaveResult.Failure: Reset1(sender); return BehaveResult.Failure;
			default: return BehaveResult.Running;
		}
	}
	
	void Reset1(Tree sender) //sequence
	{
		if (!rst1) return;
		idx1 = 0;
		Reset2(sender);
		Reset10(sender);
		Reset4(sender);
		rst1 = false;
	}
	
	BehaveResult Tick2(Tree sender) //INTERACT_Stop
	{
		rst2 = true;
		SetActiveComponent(2);
		// Passing init2 lets the action's init delegate run only on the first call after a reset.
		var resultLib2 = sender.TickAgent(22, init2, sender, string.Empty, 0f);
		sender.LastTickedAction = 22;
		// Stays false only while the action is Running, so the next call continues it instead of
		// restarting it.
		init2 = resultLib2 != BehaveResult.Running;
		if (resultLib2 == BehaveResult.Success) {Reset2(sender); return BehaveResult.Success;} else if (resultLib2 == BehaveResult.Failure) {Reset2(sender); return BehaveResult.Failure;}
		return BehaveResult.Running;
	}
	
	void Reset2(Tree sender) //INTERACT_Stop
	{
		if (!rst2) return;
		init2 = true;
		// The agent-side reset runs whenever this leaf was ticked, including right after it
		// succeeded or failed.
		sender.ResetAgent(22, sender, string.Empty, 0f);
		rst2 = false;
	}
	
	BehaveResult Tick3(Tree sender) //PET_StartAnimation Idle
	{
		rst3 = true;
		SetActiveComponent(3);
		// ActiveStringParameter exposes "Idle" to the StartAnimation action during this call.
		var resultLib3 = sender.TickAgent(20, init3, sender, "Idle", 0f);
		sender.LastTickedAction = 20;
		init3 = resultLib3 != BehaveResult.Running;
		if (resultLib3 == BehaveResult.Success) {Reset3(sender); return BehaveResult.Success;} else if (resultLib3 == BehaveResult.Failure) {Reset3(sender); return BehaveResult.Failure;}
		return BehaveResult.Running;
	}
	
	void Reset3(Tree sender) //PET_StartAnimation Idle
	{
		if (!rst3) return;
		init3 = true;
		sender.ResetAgent(20, sender, "Idle", 0f);
		rst3 = false;
	}
	
	BehaveResult Tick4(Tree sender) //PET_Wait 2
	{
		rst4 = true;
		SetActiveComponent(4);
		// The 2 reaches the Wait action through ActiveFloatParameter.
		var resultLib4 = sender.TickAgent(25, init4, sender, string.Empty, 2f);
		sender.LastTickedAction = 25;
		init4 = resultLib4 != BehaveResult.Running;
		if (resultLib4 == BehaveResult.Success) {Reset4(sender); return BehaveResult.Success;} else if (resultLib4 == BehaveResult.Failure) {Reset4(sender); return BehaveResult.Failure;}
		return BehaveResult.Running;
	}
	
	void Reset4(Tree sender) //PET_Wait 2
	{
		if (!rst4) return;
		init4 = true;
		sender.ResetAgent(25, sender, string.Empty, 2f);
		rst4 = false;
	}
	
	BehaveResult Tick5(Tree sender) //sequence
	{
		rst5 = true;
		SetActiveComponent(5);
		BehaveResult result;
		switch (idx5)
		{
			case 0: result = Tick6(sender); break;
			case 1: result = Tick7(sender); break;
			case 2: result = Tick8(sender); break;
			default: Reset5(sender); return BehaveResult.Success;
		}
		switch (result)
		{
			case BehaveResult.Success:
				idx5++;
				if (idx5 >= 3) {Reset5(sender); return BehaveResult.Success;}
				// Unlike Tick1, each success re-enters the sequence, so Stop, the Walk animation
				// and the Duration node can all start in one tick.
				return Tick5(sender);
			case BehaveResult.Failure: Reset5(sender); return BehaveResult.Failure;
			default: return BehaveResult.Running;
		}
	}
	
	void Reset5(Tree sender) //sequence
	{
		if (!rst5) return;
		idx5 = 0;
		Reset6(sender);
		Reset7(sender);
		Reset8(sender);
		rst5 = false;
	}
	
	BehaveResult Tick6(Tree sender) //INTERACT_Stop
	{
		rst6 = true;
		SetActiveComponent(6);
		var resultLib6 = sender.TickAgent(22, init6, sender, string.Empty, 0f);
		sender.LastTickedAction = 22;
		init6 = resultLib6 != BehaveResult.Running;
		if (resultLib6 == BehaveResult.Success) {Reset6(sender); return BehaveResult.Success;} else if (resultLib6 == BehaveResult.Failure) {Reset6(sender); return BehaveResult.Failure;}
		return BehaveResult.Running;
	}
	
	void Reset6(Tree sender) //INTERACT_Stop
	{
		if (!rst6) return;
		init6 = true;
		sender.ResetAgent(22, sender, string.Empty, 0f);
		rst6 = false;
	}
	
	BehaveResult Tick7(Tree sender) //PET_StartAnimation Walk
	{
		rst7 = true;
		SetActiveComponent(7);
		var resultLib7 = sender.TickAgent(20, init7, sender, "Walk", 0f);
		sender.LastTickedAction = 20;
		init7 = resultLib7 != BehaveResult.Running;
		if (resultLib7 == BehaveResult.Success) {Reset7(sender); return BehaveResult.Success;} else if (resultLib7 == BehaveResult.Failure) {Reset7(sender); return BehaveResult.Failure;}
		return BehaveResult.Running;
	}
	
	void Reset7(Tree sender) //PET_StartAnimation Walk
	{
		if (!rst7) return;
		init7 = true;
		sender.ResetAgent(20, sender, "Walk", 0f);
		rst7 = false;
	}
	
	BehaveResult Tick8(Tree sender) //DECORATOR_CUSTOM_Duration 1.5
	{
		rst8 = true;
		SetActiveComponent(8);
		var resultDec8 = sender.TickAgent(28, init8, sender, string.Empty, 1.5f);
		sender.LastTickedDecorator = 28;
		// Success from the decorator ticks the child and passes on its finish. Failure resets the
		// node and reports Success. While the decorator is Running, a finished child is reset
		// alone so it restarts next tick. Example: if WalkRandomDir succeeds each tick, it is
		// restarted each tick until Duration fails, then Tick8 returns Success.
		switch (resultDec8)
		{
  		case BehaveResult.Success: switch (Tick9(sender)) {case BehaveResult.Success: Reset8(sender); return BehaveResult.Success; case BehaveResult.Failure: Reset8(sender); return BehaveResult.Failure; default: init8 = false; return BehaveResult.Running;}
			case BehaveResult.Failure: Reset8(sender); return BehaveResult.Success;
			default: switch (Tick9(sender)) {case BehaveResult.Success: Reset9(sender); break; case BehaveResult.Failure: Reset9(sender); break;} init8 = false; return BehaveResult.Running;
		}
	}
	
	void Reset8(Tree sender) //DECORATOR_CUSTOM_Duration 1.5
	{
		if (!rst8) return;
		init8 = true;
		sender.ResetAgent(28, sender, string.Empty, 1.5f);
		// Resetting the decorator also resets its child so both restart together.
		Reset9(sender);
		rst8 = false;
	}
	
	BehaveResult Tick9(Tree sender) //PET_WalkRandomDir 0.6
	{
		rst9 = true;
		SetActiveComponent(9);
		var resultLib9 = sender.TickAgent(26, init9, sender, string.Empty, 0.6f);
		sender.LastTickedAction = 26;
		init9 = resultLib9 != BehaveResult.Running;
		if (resultLib9 == BehaveResult.Success) {Reset9(sender); return BehaveResult.Success;} else if (resultLib9 == BehaveResult.Failure) {Reset9(sender); return BehaveResult.Failure;}
		return BehaveResult.Running;
	}
	
	void Reset9(Tree sender) //PET_WalkRandomDir 0.6
	{
		if (!rst9) return;
		init9 = true;
		sender.ResetAgent(26, sender, string.Empty, 0.6f);
		rst9 = false;
	}
	
	BehaveResult Tick10(Tree sender) //priority selector
	{
		rst10 = true;
		SetActiveComponent(10);
		if (init10)
		{
			// Picks between the Idle (Tick3) and Idle2 (Tick11) animations, the choice kept while
			// the picked one is Running.
			switch ((BLBehaviourLibraryPets.PriorityType)sender.ActiveAgent.SelectTopPriority(sender, new int[]{0, 1}))
			{
				case BLBehaviourLibraryPets.PriorityType.PriorityOutput1: idx10 = 3; break;
				case BLBehaviourLibraryPets.PriorityType.PriorityOutput2: idx10 = 11; break;
				case BLBehaviourLibraryPets.PriorityType.Unknown: return BehaveResult.Failure;
				default: return BehaveResult.Failure;
			}
		}
		BehaveResult result = BehaveResult.Failure;
		switch (idx10)
		{
			case 3: result = Tick3(sender); break;
			case 11: result = Tick11(sender); break;
		}
		switch (result)
		{
			case BehaveResult.Success: Reset10(sender); return BehaveResult.Success;
			case BehaveResult.Failure: Reset10(sender); return BehaveResult.Failure;
			case BehaveResult.Running: init10 = false; return BehaveResult.Running;
			default: return BehaveResult.Failure;
		}
	}
	
	void Reset10(Tree sender) //priority selector
	{
		if (!rst10) return;
		init10 = true;
		idx10 = 0;
		// Both children are passed to reset; each returns at once unless it was ticked.
		Reset3(sender);
		Reset11(sender);
		rst10 = false;
	}
	
	BehaveResult Tick11(Tree sender) //PET_StartAnimation Idle2
	{
		rst11 = true;
		SetActiveComponent(11);
		var resultLib11 = sender.TickAgent(20, init11, sender, "Idle2", 0f);
		sender.LastTickedAction = 20;
		init11 = resultLib11 != BehaveResult.Running;
		if (resultLib11 == BehaveResult.Success) {Reset11(sender); return BehaveResult.Success;} else if (resultLib11 == BehaveResult.Failure) {Reset11(sender); return BehaveResult.Failure;}
		return BehaveResult.Running;
	}
	
	void Reset11(Tree sender) //PET_StartAnimation Idle2
	{
		if (!rst11) return;
		init11 = true;
		sender.ResetAgent(20, sender, "Idle2", 0f);
		rst11 = false;
	}
	
}
