/*
 * Runs a fixed six-step behaviour sequence: a duration decorator around a look-at-target action, a
 * "SnowballMakeGround" animation, a wait, a "ThrowSnowball" animation, an attack-snowballs action,
 * then a final wait. Tick enters Tick0, which ticks one step per call through the numbered TickN
 * methods. Each step reaches its action or decorator through sender.TickAgent, which runs the init
 * and tick delegates bound through the Set*Forward methods or ReflectForwards, or else falls back
 * to the sender's active agent. Paired ResetN methods, guarded by the rstN flags, restore each
 * node's initN flag and notify the handler through ResetAgent. A Reset requested during a tick is
 * deferred until that tick ends.
 */
using Behave.Runtime;

public class BTBehaviourLibraryPetsT59 : Tree
{
	#region Internal members

	/// <summary>
	/// Id of the node ticked most recently, set by SetActiveComponent; -1 until the first tick.
	/// </summary>
	int activeComponent = -1;
	/// <summary>
	/// Id passed to the TickAgent or ResetAgent call in progress; set back to -1 when that call
	/// returns.
	/// </summary>
	int activeID = -1;
	string activeStringParameter = string.Empty;
	float activeFloatParameter;		
	IAgent activeAgent;
	object activeData;
	Tree activeReferenceTree;			
	BLBehaviourLibraryPets.ContextType activeContext = BLBehaviourLibraryPets.ContextType.Unknown;			
	BLBehaviourLibraryPets.ActionType lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;		
	BLBehaviourLibraryPets.DecoratorType lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;	
	/// <summary>
	/// Value of Resources.Time captured at the start of each Tick call.
	/// </summary>
	float lastTickTime;		
	/// <summary>
	/// Receives the int value of whichever action or decorator was last written through
	/// LastTickedAction or LastTickedDecorator.
	/// </summary>
	int lastTicked;		
	/// <summary>
	/// True only while Tick is running Tick0; Reset checks it to decide whether to defer.
	/// </summary>
	bool tickActive;		
	/// <summary>
	/// Set when Reset is called during a tick; Tick then performs the reset after Tick0 returns.
	/// </summary>
	bool resetRequest;		
	/// <summary>
	/// Copy of the init argument of the current TickAgent call.
	/// </summary>
	bool init;		
	
	/// <summary>
	/// Sequence node that runs one child per tick, choosing it by idx0. A child's Success advances
	/// idx0 but still reports Running, so the whole sequence needs at least six ticks to succeed.
	/// Any child Failure resets the whole sequence and fails it.
	/// </summary>
	BehaveResult Tick0(Tree sender)
	{ 
		rst0 = true;
		SetActiveComponent(0);
		BehaveResult bTickResult;
		// The order of steps is idx0 0 to 5, mapped to Tick1, Tick5, Tick6, Tick7, Tick3, Tick4.
		// The method numbers do not follow the run order.
		switch (idx0)
		{
		case 0:
			bTickResult = Tick1(sender);
			break;
		case 1:
			bTickResult = Tick5(sender);
			break;
		case 2:
			bTickResult = Tick6(sender);
			break;
		case 3:
			bTickResult = Tick7(sender);
			break;
		case 4:
			bTickResult = Tick3(sender);
			break;
		case 5:
			bTickResult = Tick4(sender);
			break;
		// An idx0 outside 0..5 resets the sequence and counts as Success.
		default:
			Reset0(sender);
			return BehaveResult.Success;
		}
		switch (bTickResult)
		{
		case BehaveResult.Success:
			// Example: with idx0 at 5, Tick4 succeeds, idx0 becomes 6, 6 >= 6, so the sequence
			// resets and returns Success. With idx0 at 2, it becomes 3 and the node reports
			// Running.
			idx0++;
			if (idx0 >= 6)
			{
				Reset0(sender);
				return BehaveResult.Success;
			}
			return BehaveResult.Running;
		case BehaveResult.Failure:
			Reset0(sender);
			return BehaveResult.Failure;
		default:
			return BehaveResult.Running;
		}
	}
	
	/// <summary>
	/// Resets every child in run order and sets idx0 back to 0, so the next tick starts again at
	/// Tick1.
	/// </summary>
	void Reset0(Tree sender)
	{ 
		// rst0 is set only by Tick0, so a reset of a sequence not ticked since its last reset does
		// nothing.
		if (!rst0)
			return;
		idx0 = 0;
		Reset1(sender);
		Reset5(sender);
		Reset6(sender);
		Reset7(sender);
		Reset3(sender);
		Reset4(sender);
		rst0 = false;
	}
	
	/// <summary>
	/// True until the decorator first reports Running, so the handler's init delegate runs only on
	/// the first tick after a reset.
	/// </summary>
	bool init1 = true;
	
	/// <summary>
	/// Duration decorator with float parameter 0.2 around the look-at-target action in Tick2. The
	/// decorator result is asked for first, and on Success or Running the child is ticked as well.
	/// </summary>
	BehaveResult Tick1(Tree sender)
	{ 
		rst1 = true;
		SetActiveComponent(1);
		BehaveResult bTickResult =
		sender.TickAgent((int)BLBehaviourLibraryPets.DecoratorType.Duration, 
			init1, 
			sender, 
			string.Empty,
			0.2f);
		sender.LastTickedDecorator = (int)BLBehaviourLibraryPets.DecoratorType.Duration;
		switch (bTickResult)
		{
		// Decorator Success: the child's Success or Failure becomes this node's result after a
		// full reset. A running child keeps the node Running.
		case BehaveResult.Success:
			switch (Tick2(sender))
			{
			case BehaveResult.Success:
				Reset1(sender);
				return BehaveResult.Success;
			case BehaveResult.Failure:
				Reset1(sender);
				return BehaveResult.Failure;
			default:
				init1 = false;
				return BehaveResult.Running;
			}
		// Decorator Running: a child that finishes is reset so it starts over on the next tick,
		// and the node stays Running regardless of the child.
		case BehaveResult.Running:
			switch (Tick2(sender))
			{
			case BehaveResult.Success:
			case BehaveResult.Failure:
				Reset2(sender);
				break;
			}
			init1 = false;
			return BehaveResult.Running;
		// A decorator Failure resets this node and is reported to the sequence as Success, letting
		// the sequence move on.
		default:
			Reset1(sender);
			return BehaveResult.Success;
		}
	}
	
	/// <summary>
	/// Clears the decorator's init flag, passes its reset to the handler with the same parameters
	/// used when ticking, then resets the child.
	/// </summary>
	void Reset1(Tree sender) 
	{
		if (!rst1)
			return;
		init1 = true;
		sender.ResetAgent((int)BLBehaviourLibraryPets.DecoratorType.Duration, 
			sender, 
			string.Empty, 
			0.2f);
		// The child is reset here too because the decorator owns it, and Reset0 never calls Reset2
		// itself.
		Reset2(sender);
		rst1 = false;
	}
	
	bool init2 = true;
	
	/// <summary>
	/// Leaf action LookAtTarget. The leaf methods from here down share one pattern: Running clears
	/// the init flag, and Success or Failure resets the node before reporting. Any result other
	/// than Running or Success counts as Failure.
	/// </summary>
	BehaveResult Tick2(Tree sender)
	{ 
		rst2 = true;
		SetActiveComponent(2);
		BehaveResult bTickResult =
		sender.TickAgent((int)BLBehaviourLibraryPets.ActionType.LookAtTarget, 
			init2, 
			sender, 
			string.Empty, 
			0f);
		sender.LastTickedAction = (int)BLBehaviourLibraryPets.ActionType.LookAtTarget;
		switch (bTickResult)
		{
		// Clearing init2 keeps the init delegate from running again until Reset2 sets it back.
		case BehaveResult.Running:
			init2 = false;
			return BehaveResult.Running;
		case BehaveResult.Success:
			Reset2(sender);
			return BehaveResult.Success;
		default:
			Reset2(sender);
			return BehaveResult.Failure;
		}
	}
	
	/// <summary>
	/// Guarded by rst2, so a node reset once, or never ticked, makes no second ResetAgent call.
	/// </summary>
	void Reset2(Tree sender) 
	{
		if (!rst2)
			return;
		init2 = true;
		sender.ResetAgent((int)BLBehaviourLibraryPets.ActionType.LookAtTarget, 
			sender, 
			string.Empty, 
			0f);
		rst2 = false;
	}
	
	bool init3 = true;
	
	/// <summary>
	/// Leaf action AttackSnowballs with no parameters, fifth in the sequence.
	/// </summary>
	BehaveResult Tick3(Tree sender)
	{ 
		rst3 = true;
		SetActiveComponent(3);
		BehaveResult bTickResult =
		sender.TickAgent((int)BLBehaviourLibraryPets.ActionType.AttackSnowballs, 
			init3, 
			sender, 
			string.Empty, 
			0f);
		sender.LastTickedAction = (int)BLBehaviourLibraryPets.ActionType.AttackSnowballs;
		switch (bTickResult)
		{
		case BehaveResult.Running:
			init3 = false;
			return BehaveResult.Running;
		case BehaveResult.Success:
			Reset3(sender);
			return BehaveResult.Success;
		default:
			Reset3(sender);
			return BehaveResult.Failure;
		}
	}
	
	void Reset3(Tree sender) 
	{
		if (!rst3)
			return;
		init3 = true;
		sender.ResetAgent((int)BLBehaviourLibraryPets.ActionType.AttackSnowballs, 
			sender, 
			string.Empty, 
			0f);
		rst3 = false;
	}
	
	bool init4 = true;
	
	/// <summary>
	/// Leaf Wait with float parameter 1, the last step of the sequence.
	/// </summary>
	BehaveResult Tick4(Tree sender)
	{ 
		rst4 = true;
		SetActiveComponent(4);
		BehaveResult bTickResult =
		sender.TickAgent((int)BLBehaviourLibraryPets.ActionType.Wait, 
			init4, 
			sender, 
			string.Empty, 
			1f);
		sender.LastTickedAction = (int)BLBehaviourLibraryPets.ActionType.Wait;
		switch (bTickResult)
		{
		case BehaveResult.Running:
			init4 = false;
			return BehaveResult.Running;
		case BehaveResult.Success:
			Reset4(sender);
			return BehaveResult.Success;
		default:
			Reset4(sender);
			return BehaveResult.Failure;
		}
	}
	
	void Reset4(Tree sender) 
	{
		if (!rst4)
			return;
		init4 = true;
		sender.ResetAgent((int)BLBehaviourLibraryPets.ActionType.Wait, 
			sender, 
			string.Empty, 
			1f);
		rst4 = false;
	}
	
	bool init5 = true;
	
	/// <summary>
	/// Leaf StartAnimation whose string parameter "SnowballMakeGround" is readable through
	/// ActiveStringParameter during the handler call. This is the second step of the sequence.
	/// </summary>
	BehaveResult Tick5(Tree sender)
	{ 
		rst5 = true;
		SetActiveComponent(5);
		BehaveResult bTickResult =
		sender.TickAgent((int)BLBehaviourLibraryPets.ActionType.StartAnimation, 
			init5, 
			sender, 
			"SnowballMakeGround",
			0f);
		sender.LastTickedAction = (int)BLBehaviourLibraryPets.ActionType.StartAnimation;
		switch (bTickResult)
		{
		case BehaveResult.Running:
			init5 = false;
			return BehaveResult.Running;
		case BehaveResult.Success:
			Reset5(sender);
			return BehaveResult.Success;
		default:
			Reset5(sender);
			return BehaveResult.Failure;
		}
	}
	
	void Reset5(Tree sender) 
	{
		if (!rst5)
			return;
		init5 = true;
		sender.ResetAgent((int)BLBehaviourLibraryPets.ActionType.StartAnimation, 
			sender, 
			"SnowballMakeGround",
			0f);
		rst5 = false;
	}
	
	bool init6 = true;
	
	/// <summary>
	/// Leaf Wait with float parameter 1.1, third in the sequence. Its action id is the same one
	/// Tick4 uses, and only the parameter differs.
	/// </summary>
	BehaveResult Tick6(Tree sender)
	{ 
		rst6 = true;
		SetActiveComponent(6);
		BehaveResult bTickResult =
		sender.TickAgent((int)BLBehaviourLibraryPets.ActionType.Wait, 
			init6, 
			sender, 
			string.Empty, 
			1.1f);
		sender.LastTickedAction = (int)BLBehaviourLibraryPets.ActionType.Wait;
		switch (bTickResult)
		{
		case BehaveResult.Running:
			init6 = false;
			return BehaveResult.Running;
		case BehaveResult.Success:
			Reset6(sender);
			return BehaveResult.Success;
		default:
			Reset6(sender);
			return BehaveResult.Failure;
		}
	}
	
	void Reset6(Tree sender) 
	{
		if (!rst6)
			return;
		init6 = true;
		sender.ResetAgent((int)BLBehaviourLibraryPets.ActionType.Wait, 
			sender, 
			string.Empty, 
			1.1f);
		rst6 = false;
	}
	
	bool init7 = true;
	
	/// <summary>
	/// Leaf StartAnimation with "ThrowSnowball", fourth in the sequence. It shares the action id
	/// with Tick5.
	/// </summary>
	BehaveResult Tick7(Tree sender)
	{ 
		rst7 = true;
		SetActiveComponent(7);
		BehaveResult bTickResult =
		sender.TickAgent((int)BLBehaviourLibraryPets.ActionType.StartAnimation, 
			init7, 
			sender, 
			"ThrowSnowball",
			0f);
		sender.LastTickedAction = (int)BLBehaviourLibraryPets.ActionType.StartAnimation;
		switch (bTickResult)
		{
		case BehaveResult.Running:
			init7 = false;
			return BehaveResult.Running;
		case BehaveResult.Success:
			Reset7(sender);
			return BehaveResult.Success;
		default:
			Reset7(sender);
			return BehaveResult.Failure;
		}
	}
	
	void Reset7(Tree sender) 
	{
		if (!rst7)
			return;
		init7 = true;
		sender.ResetAgent((int)BLBehaviourLibraryPets.ActionType.StartAnimation, 
			sender, 
			"ThrowSnowball",
			0f);
		rst7 = false;
	}
	
	
	#endregion internal members
	
	/// <summary>
	/// Brings the tracking fields back to their unknown states and sets every initN flag true, then
	/// calls base.Init with the agent. When reflectAgent is true, it binds the agent's delegates
	/// through ReflectForwards.
	/// </summary>
	internal BTBehaviourLibraryPetsT59(IAgent agent, bool reflectAgent) : base()
	{ 
		activeComponent = -1;
		activeID = -1;
		activeStringParameter = string.Empty;
		activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
		lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;		
		init1 = true;
		init2 = true;
		init3 = true;
		init4 = true;
		init5 = true;
		init6 = true;
		init7 = true;
		Core.Init();
		if (resetRequest)
		{
		}
		base.Init((agent));
		if (reflectAgent)
			ReflectForwards(agent);
	}
	/// <summary>
	/// Same as the two-argument constructor with reflection turned on.
	/// </summary>
	internal BTBehaviourLibraryPetsT59(IAgent agent) : this(agent, true)
	{
	}
	/// <summary>
	/// Only calls Core.Init; no agent is set and no delegates are bound.
	/// </summary>
	internal BTBehaviourLibraryPetsT59()
	{ 
		Core.Init();
	}
	
	public override System.Type LibraryActions
	{ get { return typeof(BLBehaviourLibraryPets.ActionType); } }
	public override int ActiveContext { set { activeContext = (BLBehaviourLibraryPets.ContextType)value; } }
	/// <summary>
	/// Returns the constant 10.
	/// </summary>
	public override float Frequency { get { return 10f; } }
	public override string ActiveStringParameter  { get { return activeStringParameter; } }
	public override float ActiveFloatParameter  { get { return activeFloatParameter; } }		
	public override IAgent ActiveAgent { get { return activeAgent; } }	
	public override object ActiveData  { get { return activeData; } }		
	/// <summary>
	/// Stores the action and also copies its int value into lastTicked. The decorator setter below
	/// does the same, so lastTicked holds whichever was written last.
	/// </summary>
	public override int LastTickedAction
	{ set { lastTickedAction = (BLBehaviourLibraryPets.ActionType)value; lastTicked = (int)lastTickedAction; } }	
	public override int LastTickedDecorator
	{ set { lastTickedDecorator = (BLBehaviourLibraryPets.DecoratorType)value; lastTicked = (int)lastTickedDecorator; } }
	public override string Name { get { return "SNOWMAN/Snowballs"; } }
	public override string ToString() { return Name; }	
	public override int ActiveComponent  { get { return activeComponent; } }	
	public override Tree ActiveReferenceTree  { get { return activeReferenceTree; } }	
	public override byte[] AssetData { get { return null; } }
	
	/// <summary>
	/// Always true; assignments are ignored.
	/// </summary>
	public override bool Plugged { get { return true; } set {} }
	
	/// <summary>
	/// Also clears activeReferenceTree, since none of these nodes refers to another tree.
	/// </summary>
	void SetActiveComponent(int id)
	{
		activeComponent = id;
		activeReferenceTree = null;
	}
	
	/// <summary>
	/// Publishes the agent and data for the duration of Tick0, then clears them. A reset asked for
	/// while the tick ran is carried out only after the state has been cleared.
	/// </summary>
	public override BehaveResult Tick(IAgent agent, Tree sender, object data)
	{
		tickActive = true; activeAgent = agent; activeData = data; lastTickTime = Resources.Time;
		BehaveResult result = Tick0(sender);
		activeData = null; activeAgent = null; tickActive = false;
		if (resetRequest) Reset(agent, sender, data);
		return result;
	}
	
	/// <summary>
	/// During a tick this only records the request, so the node state Tick0 is walking through is
	/// not torn down mid-tick. Outside a tick it runs Reset0 with the agent and data published,
	/// then sets the tracking enums back to Unknown.
	/// </summary>
	public override void Reset(IAgent agent, Tree sender, object data)
	{
		if (tickActive)
		{
			resetRequest = true;
		}
		else
		{
			resetRequest = false;
			activeAgent = agent;
			activeData = data;
			Reset0(sender);
			activeData = null; activeAgent = null;
			lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
			lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
			activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
		}
	}
	
	/// <summary>
	/// Exposes id, init and both parameters on this tree while one action or decorator runs, and
	/// clears them afterwards. The case labels mix DecoratorType and ActionType values, which
	/// compiles only because their int values differ.
	/// </summary>
	public override BehaveResult TickAgent(int id,  bool init, Tree sender, string stringParameter, float floatParameter)
	{
		BehaveResult	bTickResult = BehaveResult.Success;
		activeID = id;  
		this.init = init; 
		activeStringParameter = stringParameter; 
		activeFloatParameter = floatParameter; 
		switch (id)
		{
		case (int)BLBehaviourLibraryPets.DecoratorType.Duration:
			// On the first tick after a reset, an init delegate that returns Failure ends the call
			// with Failure, and the tick delegate is not called.
			if (init && DIFDuration != null && DIFDuration(sender) == BehaveResult.Failure) { bTickResult = BehaveResult.Failure; break; }
			// Without a tick delegate the call falls back to the sender's active agent, which then
			// handles every id.
			if (DTFDuration != null) bTickResult = DTFDuration(sender); else bTickResult = sender.ActiveAgent.Tick(sender);
			break;
		case (int)BLBehaviourLibraryPets.ActionType.LookAtTarget:
			if (init && AIFLookAtTarget != null && AIFLookAtTarget(sender) == BehaveResult.Failure) { bTickResult = BehaveResult.Failure; break; }
			if (ATFLookAtTarget != null) bTickResult = ATFLookAtTarget(sender); else bTickResult = sender.ActiveAgent.Tick(sender);
			break;
		case (int)BLBehaviourLibraryPets.ActionType.AttackSnowballs:
			if (init && AIFAttackSnowballs != null && AIFAttackSnowballs(sender) == BehaveResult.Failure) { bTickResult = BehaveResult.Failure; break; }
			if (ATFAttackSnowballs != null) bTickResult = ATFAttackSnowballs(sender); else bTickResult = sender.ActiveAgent.Tick(sender);
			break;
		case (int)BLBehaviourLibraryPets.ActionType.Wait:
			if (init && AIFWait != null && AIFWait(sender) == BehaveResult.Failure) { bTickResult = BehaveResult.Failure; break; }
			if (ATFWait != null) bTickResult = ATFWait(sender); else bTickResult = sender.ActiveAgent.Tick(sender);
			break;
		case (int)BLBehaviourLibraryPets.ActionType.StartAnimation:
			if (init && AIFStartAnimation != null && AIFStartAnimation(sender) == BehaveResult.Failure) { bTickResult = BehaveResult.Failure; break; }
			if (ATFStartAnimation != null) bTickResult = ATFStartAnimation(sender); else bTickResult = sender.ActiveAgent.Tick(sender);
			break;
		// Any other id is logged and treated as Failure.
		default:    
			Resources.LogError("Tree evaluation error: Invalid ID: " + id);
			bTickResult = BehaveResult.Failure; 
			break;
		}
		activeID = -1; 
		activeStringParameter = string.Empty; 
		activeFloatParameter = 0f; 
		return bTickResult;
	}
	
	/// <summary>
	/// With a bound reset delegate for the id, only that delegate runs, and the method returns
	/// after clearing activeID. With no delegate, or an unknown id, the sender's active agent is
	/// reset and all three active values are cleared.
	/// </summary>
	public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter)
	{
		activeID = id;  
		activeStringParameter = stringParameter; 
		activeFloatParameter = floatParameter; 
		switch (id)
		{
		case (int)BLBehaviourLibraryPets.DecoratorType.Duration:
			if (DRFDuration != null) { DRFDuration(sender); activeID = -1; return; }
			break;
		case (int)BLBehaviourLibraryPets.ActionType.LookAtTarget:
			if (ARFLookAtTarget != null) { ARFLookAtTarget(sender); activeID = -1; return; }
			break;
		case (int)BLBehaviourLibraryPets.ActionType.AttackSnowballs:
			if (ARFAttackSnowballs != null) { ARFAttackSnowballs(sender); activeID = -1; return; }
			break;
		case (int)BLBehaviourLibraryPets.ActionType.Wait:
			if (ARFWait != null) { ARFWait(sender); activeID = -1; return; }
			break;
		case (int)BLBehaviourLibraryPets.ActionType.StartAnimation:
			if (ARFStartAnimation != null) { ARFStartAnimation(sender); activeID = -1; return; }
			break;
		}
		sender.ActiveAgent.Reset(sender);
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0f;
	}
	
	/// <summary>
	/// Delegate slots, three per id: init, tick and reset. They are filled by the Set*Forward
	/// methods, and null means use the active agent.
	/// </summary>
	TickForward AIFStartAnimation;
	TickForward ATFStartAnimation;
	ResetForward ARFStartAnimation;
	TickForward AIFWait;
	TickForward ATFWait;
	ResetForward ARFWait;
	TickForward AIFLookAtTarget;
	TickForward ATFLookAtTarget;
	ResetForward ARFLookAtTarget;
	TickForward AIFAttackSnowballs;
	TickForward ATFAttackSnowballs;
	ResetForward ARFAttackSnowballs;
	TickForward DIFDuration;
	TickForward DTFDuration;
	ResetForward DRFDuration;
	
	/// <summary>
	/// Stores the init delegate for a known id and returns true. Any other id returns false and
	/// changes nothing. The tick and reset setters below follow the same rule.
	/// </summary>
	public override bool SetInitForward(int id, TickForward init)
	{ 
		switch (id)
		{
		case (int)BLBehaviourLibraryPets.DecoratorType.Duration:
			DIFDuration = init; 
			break;
		case (int)BLBehaviourLibraryPets.ActionType.LookAtTarget:
			AIFLookAtTarget = init; 
			break;
		case (int)BLBehaviourLibraryPets.ActionType.AttackSnowballs:
			AIFAttackSnowballs = init; 
			break;
		case (int)BLBehaviourLibraryPets.ActionType.Wait:
			AIFWait = init; 
			break;
		case (int)BLBehaviourLibraryPets.ActionType.StartAnimation:
			AIFStartAnimation = init; 
			break;
		default:
			return false;
		}
		return true;
	}
	
	public override bool SetTickForward(int id, TickForward tick)
	{ 
		switch (id)
		{
		case (int)BLBehaviourLibraryPets.DecoratorType.Duration:
			DTFDuration = tick; 
			break;
		case (int)BLBehaviourLibraryPets.ActionType.LookAtTarget:
			ATFLookAtTarget = tick; 
			break;
		case (int)BLBehaviourLibraryPets.ActionType.AttackSnowballs:
			ATFAttackSnowballs = tick; 
			break;
		case (int)BLBehaviourLibraryPets.ActionType.Wait:
			ATFWait = tick; 
			break;
		case (int)BLBehaviourLibraryPets.ActionType.StartAnimation:
			ATFStartAnimation = tick; 
			break;
		default:
			return false;
		}
		return true;
	}
	
	public override bool SetResetForward(int id, ResetForward reset)
	{ 
		switch (id)
		{
		case (int)BLBehaviourLibraryPets.DecoratorType.Duration:
			DRFDuration = reset; 
			break;
		case (int)BLBehaviourLibraryPets.ActionType.LookAtTarget:
			ARFLookAtTarget = reset; 
			break;
		case (int)BLBehaviourLibraryPets.ActionType.AttackSnowballs:
			ARFAttackSnowballs = reset; 
			break;
		case (int)BLBehaviourLibraryPets.ActionType.Wait:
			ARFWait = reset; 
			break;
		case (int)BLBehaviourLibraryPets.ActionType.StartAnimation:
			ARFStartAnimation = reset; 
			break;
		default:
			return false;
		}
		return true;
	}
	
	/// <summary>
	/// A null target binds nothing. Otherwise each of the five ids is passed, with its name, to the
	/// base overload.
	/// </summary>
	public override void ReflectForwards(object target)
	{
		if (target != null)
		{
			ReflectForwards(target, (int)BLBehaviourLibraryPets.ActionType.StartAnimation, "StartAnimationAction");
			ReflectForwards(target, (int)BLBehaviourLibraryPets.ActionType.Wait, "WaitAction");
			ReflectForwards(target, (int)BLBehaviourLibraryPets.ActionType.LookAtTarget, "LookAtTargetAction");
			ReflectForwards(target, (int)BLBehaviourLibraryPets.ActionType.AttackSnowballs, "AttackSnowballsAction");
			ReflectForwards(target, (int)BLBehaviourLibraryPets.DecoratorType.Duration, "DurationDecorator");
		}
	}	
	
	/// <summary>
	/// Declared with new, so these flags hide any inherited members of the same name. Each is set
	/// when its node is ticked and cleared by that node's reset.
	/// </summary>
	new bool rst0;
	new bool rst1;
	new bool rst2;
	new bool rst3;
	new bool rst4;
	new bool rst5;
	new bool rst6;
	new bool rst7;
	/// <summary>
	/// Index of the sequence step that Tick0 runs next, from 0 to 5.
	/// </summary>
	int idx0;
}
