/*
 * Runs a fixed behaviour tree for one agent: a root priority selector picks one of two sequences,
 * and every leaf is handed back to the sender through TickAgent and ResetAgent with an action or
 * decorator id. Each node N is a TickN/ResetN pair sharing three kinds of field: rstN marks that
 * the node was ticked since its last reset, initN marks that its next tick is a fresh start, and
 * idxN is a selector's chosen child or a sequence's cursor. TickAgent looks up a per-id init, tick
 * or reset forward, set through the Set*Forward methods or ReflectForwards, and falls back to the
 * agent's own Tick or Reset when none is set. A Reset that arrives while Tick is running is
 * deferred until the tick unwinds.
 */
using Behave.Runtime;

/// <summary>
/// Node state lives in fields, so a Running result resumes the same child on the next Tick instead
/// of restarting from the root.
/// </summary>
public class BTBehaviourLibraryFantasyT10 : Behave.Runtime.Tree 
{ 
	/// <summary>
	/// Set only for the length of a TickAgent or ResetAgent call and exposed through
	/// ActiveFloatParameter, so actions can read the number their node passed, such as 2 for the
	/// wait or 1.5 for the decorator.
	/// </summary>
	private float activeFloatParameter;
	private Behave.Runtime.IAgent activeAgent;
	private object activeData;
	private Behave.Runtime.Tree activeReferenceTree;
	private float lastTickTime;
	private int lastTicked;
	/// <summary>
	/// While true, Reset only raises resetRequest, so a reset triggered from inside an action
	/// cannot clear node state that Tick0 is still walking.
	/// </summary>
	private bool tickActive;
	private bool resetRequest;
	/// <summary>
	/// Holds the init flag of the current TickAgent call.
	/// </summary>
	private bool init;
	/// <summary>
	/// AIF, ATF and ARF fields hold the init, tick and reset forwards for one action id; the D
	/// fields do the same for the decorator id 16. A null field makes TickAgent or ResetAgent fall
	/// back to the agent.
	/// </summary>
	private Behave.Runtime.TickForward AIFStartAnimation;
	private Behave.Runtime.TickForward ATFStartAnimation;
	private Behave.Runtime.ResetForward ARFStartAnimation;
	private Behave.Runtime.TickForward AIFStop;
	private Behave.Runtime.TickForward ATFStop;
	private Behave.Runtime.ResetForward ARFStop;
	private Behave.Runtime.TickForward AIFWait;
	private Behave.Runtime.TickForward ATFWait;
	private Behave.Runtime.ResetForward ARFWait;
	private Behave.Runtime.TickForward AIFWalkRandomDir;
	private Behave.Runtime.TickForward ATFWalkRandomDir;
	private Behave.Runtime.ResetForward ARFWalkRandomDir;
	private Behave.Runtime.TickForward DIFDuration;
	private Behave.Runtime.TickForward DTFDuration;
	private Behave.Runtime.ResetForward DRFDuration;
	/// <summary>
	/// Repeats the field initialisers, initialises the runtime core, then binds the base tree to
	/// the agent before forwards are reflected, so ReflectForwards runs on an initialised tree.
	/// </summary>
	internal BTBehaviourLibraryFantasyT10(Behave.Runtime.IAgent agent, bool reflectAgent) 
	{ 
		activeComponent = -1;
		activeID = -1;
		activeStringParameter = string.Empty;
		activeContext = BLBehaviourLibraryFantasy.ContextType.Unknown;
		lastTickedAction = BLBehaviourLibraryFantasy.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibraryFantasy.DecoratorType.Unknown;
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

		Behave.Runtime.Core.Init();
		
		if (resetRequest)
		{
			
		}
		
		base.Init(agent);
		
		if (reflectAgent)
		{
			ReflectForwards(agent);
		}
	}
	
	/// <summary>
	/// Reflects forwards by default.
	/// </summary>
	internal BTBehaviourLibraryFantasyT10(Behave.Runtime.IAgent agent) : this(agent, true) { }
	
	/// <summary>
	/// Id of the node most recently entered through SetActiveComponent; it keeps its value between
	/// ticks and is -1 before the first tick.
	/// </summary>
	private int activeComponent = -1;
	/// <summary>
	/// Leaf id being dispatched by TickAgent or ResetAgent.
	/// </summary>
	private int activeID = -1;
	private string activeStringParameter = string.Empty;
	private BLBehaviourLibraryFantasy.ContextType activeContext = BLBehaviourLibraryFantasy.ContextType.Unknown;
	private BLBehaviourLibraryFantasy.ActionType lastTickedAction = BLBehaviourLibraryFantasy.ActionType.Unknown;
	private BLBehaviourLibraryFantasy.DecoratorType lastTickedDecorator = BLBehaviourLibraryFantasy.DecoratorType.Unknown;
	/// <summary>
	/// init, idx and rst fields exist only for the nodes that need them: selectors and leaves have
	/// initN, selectors and sequences have idxN, and every node has rstN.
	/// </summary>
	private bool init0 = true;
	private int idx0;
	private bool rst0;
	private bool init2 = true;
	private bool init3 = true;
	private int idx1;
	private bool rst1;
	private bool rst2;
	private bool init4 = true;
	private bool init5 = true;
	private bool init6 = true;
	private int idx3;
	private bool rst3;
	private bool init7 = true;
	private bool rst4;
	private bool rst5;
	private bool rst6;
	private bool rst7;
	private bool init9 = true;
	private bool init10 = true;
	private int idx8;
	private bool rst8;
	private bool rst9;
	private bool rst10;
	private bool init11 = true;
	private bool rst11;
	/// <summary>
	/// Builds a tree with no agent bound and no forwards reflected.
	/// </summary>
	internal BTBehaviourLibraryFantasyT10() 
	{ 
		Behave.Runtime.Core.Init();		
	}
	
	public override System.Type LibraryActions { get { return typeof(BLBehaviourLibraryFantasy.ActionType); } }
	public override int ActiveContext { set { activeContext = (BLBehaviourLibraryFantasy.ContextType)value; } }
	public override float Frequency {  get { return 3f; } }
	public override string ActiveStringParameter { get { return activeStringParameter; } }
	public override float ActiveFloatParameter { get { return activeFloatParameter; } }
	public override Behave.Runtime.IAgent ActiveAgent { get { return activeAgent; } }
	public override object ActiveData { get { return activeData; } }
	/// <summary>
	/// Keeps the enum and its integer form in step; LastTickedDecorator below writes the same
	/// lastTicked field, so lastTicked holds whichever of the two was set last.
	/// </summary>
	public override int LastTickedAction { set { lastTickedAction = (BLBehaviourLibraryFantasy.ActionType)value; lastTicked = (int)lastTickedAction; } }
	public override int LastTickedDecorator { set { lastTickedDecorator = (BLBehaviourLibraryFantasy.DecoratorType)value; lastTicked = (int)lastTickedDecorator; } }
	public override string Name { get { return "FANTASY/VisitorsWander"; } }
	public override string ToString() { return Name; }
	public override int ActiveComponent { get { return activeComponent; } }
	public override Behave.Runtime.Tree ActiveReferenceTree { get { return activeReferenceTree; } }
	public override byte[] AssetData { get { return null; } }
	/// <summary>
	/// Always reports true; assignments are ignored.
	/// </summary>
	public override bool Plugged { get { return true; } set { } }
	/// <summary>
	/// Records the node being entered and clears the reference tree, since no node in this tree
	/// refers to another tree.
	/// </summary>
	private void SetActiveComponent(int id)
	{
		activeComponent = id; var idx = id; activeReferenceTree = null;
	}
	
	/// <summary>
	/// The agent and data are visible through ActiveAgent and ActiveData only during Tick0.
	/// tickActive is cleared before the pending reset is checked, so the deferred Reset below runs
	/// for real, with the same agent, sender and data.
	/// </summary>
	public override Behave.Runtime.BehaveResult Tick(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		tickActive = true;
		activeAgent = agent;
		activeData = data;
		lastTickTime = Behave.Runtime.Resources.Time;
		Behave.Runtime.BehaveResult result = Tick0(sender);
		activeData = null;
		activeAgent = null;
		tickActive = false;
		if (resetRequest)
		{
			Reset(agent, sender, data);
		}
		return result;
	}
	
	/// <summary>
	/// Resets the whole tree through Reset0, whose rst guards make it touch only nodes ticked since
	/// their last reset, and then forgets the last ticked action, decorator and context.
	/// </summary>
	public override void Reset(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		if (tickActive)
		{
			resetRequest = true;
			return;
		}
		else
		{
			resetRequest = false;
		}
		activeAgent = agent;
		activeData = data;
		Reset0(sender);
		activeData = null;
		activeAgent = null;
		lastTickedAction = BLBehaviourLibraryFantasy.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibraryFantasy.DecoratorType.Unknown;
		activeContext = BLBehaviourLibraryFantasy.ContextType.Unknown;
	}
	
	/// <summary>
	/// Only a forward returning Failure from the init step stops the tick; any other init result is
	/// discarded, and the tick forward, or else the agent, then decides the result. For example,
	/// Tick7 calls this with id 13 and 2: activeFloatParameter reads 2 while the wait runs and 0
	/// afterwards. An id not in the switch logs an error and fails.
	/// </summary>
	public override Behave.Runtime.BehaveResult TickAgent(int id, bool init, Behave.Runtime.Tree sender, string stringParameter, float floatParameter)
	{
		Behave.Runtime.BehaveResult result = Behave.Runtime.BehaveResult.Success;
		activeID = id;
		this.init = init;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		switch (id)
		{
				case 9:
				// The init forward runs only on a fresh start, because callers pass false while
				// their leaf is Running.
				if (init && AIFStartAnimation != null && AIFStartAnimation(sender) == Behave.Runtime.BehaveResult.Failure)
				{
					result = Behave.Runtime.BehaveResult.Failure;
				}
				else if ((ATFStartAnimation != null))
				{
					result = ATFStartAnimation(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
				case 11:
				if (init && AIFStop != null && AIFStop(sender) == Behave.Runtime.BehaveResult.Failure)
				{
					result = Behave.Runtime.BehaveResult.Failure;
				}
				else if ((ATFStop != null))
				{
					result = ATFStop(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
				case 13:
				if (init && AIFWait != null && AIFWait(sender) == Behave.Runtime.BehaveResult.Failure)
				{
					result = Behave.Runtime.BehaveResult.Failure;
				}
				else if ((ATFWait != null))
				{
					result = ATFWait(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
				case 14:
				if (init && AIFWalkRandomDir != null && AIFWalkRandomDir(sender) == Behave.Runtime.BehaveResult.Failure)
				{
					result = Behave.Runtime.BehaveResult.Failure;
				}
				else if ((ATFWalkRandomDir != null))
				{
					result = ATFWalkRandomDir(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
				case 16:
				if (init && DIFDuration != null && DIFDuration(sender) == Behave.Runtime.BehaveResult.Failure)
				{
					result = Behave.Runtime.BehaveResult.Failure;
				}
				else if ((DTFDuration != null))
				{
					result = DTFDuration(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			default:
				Behave.Runtime.Resources.LogError("Tree evaluation error: Invalid ID: " + id);
				result = Behave.Runtime.BehaveResult.Failure;
				break;
		}
		// The parameters are meaningful only during the dispatch, so they are cleared before
		// returning.
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0.0f;
		return result;
	}
	
	/// <summary>
	/// A registered reset forward replaces the agent's Reset for that id. Ids without a forward,
	/// including ids not in the switch, fall through to the agent with no error.
	/// </summary>
	public override void ResetAgent(int id, Behave.Runtime.Tree sender, string stringParameter, float floatParameter)
	{
		activeID = id;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		switch (id)
		{
				case 9:
				if ((ARFStartAnimation != null))
				{
					ARFStartAnimation(sender);
					activeID = -1;
					return;
				}
				break;
				case 11:
				if ((ARFStop != null))
				{
					ARFStop(sender);
					activeID = -1;
					return;
				}
				break;
				case 13:
				if ((ARFWait != null))
				{
					ARFWait(sender);
					activeID = -1;
					return;
				}
				break;
				case 14:
				if ((ARFWalkRandomDir != null))
				{
					ARFWalkRandomDir(sender);
					activeID = -1;
					return;
				}
				break;
				case 16:
				if ((DRFDuration != null))
				{
					DRFDuration(sender);
					activeID = -1;
					return;
				}
				break;	
			default:
				break;
		}
		sender.ActiveAgent.Reset(sender);
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0.0f;
	}
	
	/// <summary>
	/// Returns false and changes nothing for an unknown id. Passing null clears the forward, so
	/// TickAgent goes back to the agent for that step.
	/// </summary>
	public override bool SetInitForward(int id, Behave.Runtime.TickForward init)
	{
		switch(id)
		{
				case 9:
				AIFStartAnimation = init; break;
				case 11:
				AIFStop = init; break;
				case 13:
				AIFWait = init; break;
				case 14:
				AIFWalkRandomDir = init; break;
				case 16:
				DIFDuration = init; break;
			default:
				return false;
		}
		return true;
	}
	
	/// <summary>
	/// Same id mapping as SetInitForward, for the per-tick forward.
	/// </summary>
	public override bool SetTickForward(int id, Behave.Runtime.TickForward tick)
	{
		switch(id)
		{
				case 9:
				ATFStartAnimation = tick; break;
				case 11:
				ATFStop = tick; break;
				case 13:
				ATFWait = tick; break;
				case 14:
				ATFWalkRandomDir = tick; break;
				case 16:
				DTFDuration = tick; break;
			default:
				return false;
		}
		return true;
	}
	
	/// <summary>
	/// Same id mapping, for the forward called by ResetAgent.
	/// </summary>
	public override bool SetResetForward(int id, Behave.Runtime.ResetForward reset)
	{
		switch(id)
		{
				case 9:
				ARFStartAnimation = reset; break;
				case 11:
				ARFStop = reset; break;
				case 13:
				ARFWait = reset; break;
				case 14:
				ARFWalkRandomDir = reset; break;
				case 16:
				DRFDuration = reset; break;
			default:
				return false;
		}
		return true;
	}
	
	/// <summary>
	/// Hands each leaf id and its name to the base overload; a null target binds nothing.
	/// </summary>
	public override void ReflectForwards(object target)
	{
        if (target != null)
        {
            base.ReflectForwards(target, 9, "StartAnimationAction");
            base.ReflectForwards(target, 11, "StopAction");
            base.ReflectForwards(target, 13, "WaitAction");
            base.ReflectForwards(target, 14, "WalkRandomDirAction");
            base.ReflectForwards(target, 16, "DurationDecorator");            
        }
	}
	
	//Priority Selector "Priority Selector 0" Id: 0
	private Behave.Runtime.BehaveResult Tick0(Behave.Runtime.Tree sender) 
	{
		// Set before ticking so that Reset0 knows there is state to clear.
		rst0 = true;
		SetActiveComponent(0);
		// The choice is made only on a fresh start; while the chosen child is Running, idx0 keeps
		// pointing at it.
		if (init0) 
		{
			// The agent's answer is cast to PriorityType: output 1 selects sequence 1 and output 2
			// selects sequence 8. Any other answer fails the tree without ticking a child.
			switch ((BLBehaviourLibraryFantasy.PriorityType)sender.ActiveAgent.SelectTopPriority(sender, new int[] {0,  1,  0,  1, }))
			{
				case BLBehaviourLibraryFantasy.PriorityType.PriorityOutput1: 
					idx0 = 1;
					break;
				case BLBehaviourLibraryFantasy.PriorityType.PriorityOutput2: 
					idx0 = 8;
					break;
				case BLBehaviourLibraryFantasy.PriorityType.Unknown: 
					return Behave.Runtime.BehaveResult.Failure;
				default:
					return Behave.Runtime.BehaveResult.Failure;
			}
		}
		
		Behave.Runtime.BehaveResult result = Behave.Runtime.BehaveResult.Failure; 
		// After the selection above, idx0 can only be 1 or 8 here; any other value leaves result
		// at Failure.
		switch (idx0) 
		{
				case 1:
				result = Tick1(sender);
				break;
				case 8:
				result = Tick8(sender);
				break;
		}
		
		// A finished child resets the whole selector, so the next Tick asks the agent for a
		// priority again.
		switch(result)
		{
			case Behave.Runtime.BehaveResult.Success:
				Reset0(sender);
				return Behave.Runtime.BehaveResult.Success;
			case Behave.Runtime.BehaveResult.Failure:
				Reset0(sender);
				return Behave.Runtime.BehaveResult.Failure;
			case Behave.Runtime.BehaveResult.Running:
				init0 = false;
				return Behave.Runtime.BehaveResult.Running;
			default :
				return Behave.Runtime.BehaveResult.Failure;
		}
	}
	
	/// <summary>
	/// Resets both children; the one that was not ticked has its rst flag false and returns at
	/// once.
	/// </summary>
	private void Reset0(Behave.Runtime.Tree sender) 
	{
		if (!rst0) return;
		init0 = true;
		idx0 = 0;
		Reset1(sender);
		Reset8(sender);
		rst0 = false;
		return;
	}
	
	//Sequence "Sequence 1" Id: 1
	private Behave.Runtime.BehaveResult Tick1(Behave.Runtime.Tree sender) 
	{
		rst1 = true;
		SetActiveComponent(1);
		Behave.Runtime.BehaveResult result1;
		switch (idx1) 
		{
			case 0:
				result1 = Tick2(sender);
				break;
			case 1:
				result1 = Tick3(sender);
				break;
			case 2:
				result1 = Tick7(sender);
				break;
			default:
				// A cursor past the last child is treated as a finished sequence.
				Reset1(sender);
				return Behave.Runtime.BehaveResult.Success;
		}
		
		switch(result1)
		{
			case Behave.Runtime.BehaveResult.Success:
				idx1++;
				if (idx1 >= 3) 
				{
					Reset1(sender);
					return Behave.Runtime.BehaveResult.Success;
				}
				// Only after the first child succeeds does the next child run in the same tick.
				// Trace: stop succeeds, idx1 becomes 1 and Tick1 recurses into Tick3. If Tick3
				// succeeds, idx1 becomes 2 and Running is returned, so the wait starts on the next
				// Tick. Its success makes idx1 3, which resets the sequence and returns Success.
				if (idx1-1 == 0)
					return Tick1(sender);
				return Behave.Runtime.BehaveResult.Running;
			case Behave.Runtime.BehaveResult.Failure:
				Reset1(sender);
				return Behave.Runtime.BehaveResult.Failure;
			default:
				return Behave.Runtime.BehaveResult.Running;
		}
	}
	
	/// <summary>
	/// Clears the cursor and each child; guarded so repeated calls after the first do nothing.
	/// </summary>
	private void Reset1(Behave.Runtime.Tree sender) 
	{
		if (!rst1) return;
		idx1 = 0;
		Reset2(sender);
		Reset3(sender);
		Reset7(sender);
		rst1 = false;
		return;
	}
	
	//Stop Action "Stop Action 0" Id: 2
	private Behave.Runtime.BehaveResult Tick2(Behave.Runtime.Tree sender) 
	{
		rst2 = true;
		SetActiveComponent(2);
		Behave.Runtime.BehaveResult result2 = sender.TickAgent(11, init2, sender, string.Empty, 0);
		sender.LastTickedAction = 11;
		// init2 stays false while the action is Running, so the init forward runs once per
		// attempt, not on every tick.
		init2 = result2 == Behave.Runtime.BehaveResult.Running ? false : true;
		
		if (result2 == Behave.Runtime.BehaveResult.Success)
		{
			Reset2(sender);
			return Behave.Runtime.BehaveResult.Success;
		}
		else if (result2 == Behave.Runtime.BehaveResult.Failure)
		{
			Reset2(sender);
			return Behave.Runtime.BehaveResult.Failure;
		}
		return Behave.Runtime.BehaveResult.Running;
	}
	
	/// <summary>
	/// Resets the agent side of id 11 only if this leaf was ticked since its last reset.
	/// </summary>
	private void Reset2(Behave.Runtime.Tree sender) 
	{
		if (!rst2) return;
		init2 = true;
		sender.ResetAgent(11, sender, string.Empty, 0);
		rst2 = false;
	}
	
	//Priority Selector "Priority Selector 0" Id: 3
	private Behave.Runtime.BehaveResult Tick3(Behave.Runtime.Tree sender) 
	{
		rst3 = true;
		SetActiveComponent(3);
		if (init3) 
		{
			switch ((BLBehaviourLibraryFantasy.PriorityType)sender.ActiveAgent.SelectTopPriority(sender, new int[] {0,  1,  2,  0,  1,  3, }))
			{
				case BLBehaviourLibraryFantasy.PriorityType.PriorityOutput1: 
					idx3 = 4;
					break;
				case BLBehaviourLibraryFantasy.PriorityType.PriorityOutput2: 
					idx3 = 5;
					break;
				case BLBehaviourLibraryFantasy.PriorityType.PriorityOutput3: 
					idx3 = 6;
					break;
				case BLBehaviourLibraryFantasy.PriorityType.Unknown: 
					return Behave.Runtime.BehaveResult.Failure;
				default:
					return Behave.Runtime.BehaveResult.Failure;
			}
		}
		
		// idx3 can only be 4, 5 or 6 after selection; anything else leaves result at Failure.
		Behave.Runtime.BehaveResult result = Behave.Runtime.BehaveResult.Failure; 
		switch (idx3) 
		{
				case 4:
				result = Tick4(sender);
				break;
				case 5:
				result = Tick5(sender);
				break;
				case 6:
				result = Tick6(sender);
				break;
		}
		
		switch(result)
		{
			case Behave.Runtime.BehaveResult.Success:
				Reset3(sender);
				return Behave.Runtime.BehaveResult.Success;
			case Behave.Runtime.BehaveResult.Failure:
				Reset3(sender);
				return Behave.Runtime.BehaveResult.Failure;
			case Behave.Runtime.BehaveResult.Running:
				init3 = false;
				return Behave.Runtime.BehaveResult.Running;
			default :
				return Behave.Runtime.BehaveResult.Failure;
		}
	}
	
	/// <summary>
	/// Only the child that was ticked does work; the others see their rst flag false.
	/// </summary>
	private void Reset3(Behave.Runtime.Tree sender) 
	{
		if (!rst3) return;
		init3 = true;
		idx3 = 0;
		Reset4(sender);
		Reset5(sender);
		Reset6(sender);
		rst3 = false;
		return;
	}
	
	//Start Animation Action "Start Animation Action 0" Id: 4
	private Behave.Runtime.BehaveResult Tick4(Behave.Runtime.Tree sender) 
	{
		rst4 = true;
		SetActiveComponent(4);
		Behave.Runtime.BehaveResult result4 = sender.TickAgent(9, init4, sender, "idle", 0);
		sender.LastTickedAction = 9;
		init4 = result4 == Behave.Runtime.BehaveResult.Running ? false : true;
		
		if (result4 == Behave.Runtime.BehaveResult.Success)
		{
			Reset4(sender);
			return Behave.Runtime.BehaveResult.Success;
		}
		else if (result4 == Behave.Runtime.BehaveResult.Failure)
		{
			Reset4(sender);
			return Behave.Runtime.BehaveResult.Failure;
		}
		return Behave.Runtime.BehaveResult.Running;
	}
	
	/// <summary>
	/// The reset passes the same string as the tick, so a reset forward can tell which animation it
	/// is stopping.
	/// </summary>
	private void Reset4(Behave.Runtime.Tree sender) 
	{
		if (!rst4) return;
		init4 = true;
		sender.ResetAgent(9, sender, "idle", 0);
		rst4 = false;
	}
	
	//Start Animation Action "Start Animation Action 1" Id: 5
	private Behave.Runtime.BehaveResult Tick5(Behave.Runtime.Tree sender) 
	{
		rst5 = true;
		SetActiveComponent(5);
		Behave.Runtime.BehaveResult result5 = sender.TickAgent(9, init5, sender, "surprised", 0);
		sender.LastTickedAction = 9;
		init5 = result5 == Behave.Runtime.BehaveResult.Running ? false : true;
		
		if (result5 == Behave.Runtime.BehaveResult.Success)
		{
			Reset5(sender);
			return Behave.Runtime.BehaveResult.Success;
		}
		else if (result5 == Behave.Runtime.BehaveResult.Failure)
		{
			Reset5(sender);
			return Behave.Runtime.BehaveResult.Failure;
		}
		return Behave.Runtime.BehaveResult.Running;
	}
	
	private void Reset5(Behave.Runtime.Tree sender) 
	{
		if (!rst5) return;
		init5 = true;
		sender.ResetAgent(9, sender, "surprised", 0);
		rst5 = false;
	}
	
	//Start Animation Action "Start Animation Action 2" Id: 6
	private Behave.Runtime.BehaveResult Tick6(Behave.Runtime.Tree sender) 
	{
		rst6 = true;
		SetActiveComponent(6);
		Behave.Runtime.BehaveResult result6 = sender.TickAgent(9, init6, sender, "feed-loop", 0);
		sender.LastTickedAction = 9;
		init6 = result6 == Behave.Runtime.BehaveResult.Running ? false : true;
		
		if (result6 == Behave.Runtime.BehaveResult.Success)
		{
			Reset6(sender);
			return Behave.Runtime.BehaveResult.Success;
		}
		else if (result6 == Behave.Runtime.BehaveResult.Failure)
		{
			Reset6(sender);
			return Behave.Runtime.BehaveResult.Failure;
		}
		return Behave.Runtime.BehaveResult.Running;
	}
	
	private void Reset6(Behave.Runtime.Tree sender) 
	{
		if (!rst6) return;
		init6 = true;
		sender.ResetAgent(9, sender, "feed-loop", 0);
		rst6 = false;
	}
	
	//Wait Action "Wait Action 2" Id: 7
	private Behave.Runtime.BehaveResult Tick7(Behave.Runtime.Tree sender) 
	{
		rst7 = true;
		SetActiveComponent(7);
		Behave.Runtime.BehaveResult result7 = sender.TickAgent(13, init7, sender, string.Empty, 2);
		sender.LastTickedAction = 13;
		init7 = result7 == Behave.Runtime.BehaveResult.Running ? false : true;
		
		if (result7 == Behave.Runtime.BehaveResult.Success)
		{
			Reset7(sender);
			return Behave.Runtime.BehaveResult.Success;
		}
		else if (result7 == Behave.Runtime.BehaveResult.Failure)
		{
			Reset7(sender);
			return Behave.Runtime.BehaveResult.Failure;
		}
		return Behave.Runtime.BehaveResult.Running;
	}
	
	/// <summary>
	/// The reset passes the same 2 that the tick used.
	/// </summary>
	private void Reset7(Behave.Runtime.Tree sender) 
	{
		if (!rst7) return;
		init7 = true;
		sender.ResetAgent(13, sender, string.Empty, 2);
		rst7 = false;
	}
	
	//Sequence "Sequence 2" Id: 8
	private Behave.Runtime.BehaveResult Tick8(Behave.Runtime.Tree sender) 
	{
		rst8 = true;
		SetActiveComponent(8);
		Behave.Runtime.BehaveResult result8;
		switch (idx8) 
		{
			case 0:
				result8 = Tick9(sender);
				break;
			case 1:
				result8 = Tick10(sender);
				break;
			default:
				Reset8(sender);
				return Behave.Runtime.BehaveResult.Success;
		}
		
		switch(result8)
		{
			case Behave.Runtime.BehaveResult.Success:
				idx8++;
				if (idx8 >= 2) 
				{
					Reset8(sender);
					return Behave.Runtime.BehaveResult.Success;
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
	/// Clears the cursor and both children.
	/// </summary>
	private void Reset8(Behave.Runtime.Tree sender) 
	{
		if (!rst8) return;
		idx8 = 0;
		Reset9(sender);
		Reset10(sender);
		rst8 = false;
		return;
	}
	
	//Start Animation Action "Start Animation Action 3" Id: 9
	private Behave.Runtime.BehaveResult Tick9(Behave.Runtime.Tree sender) 
	{
		rst9 = true;
		SetActiveComponent(9);
		Behave.Runtime.BehaveResult result9 = sender.TickAgent(9, init9, sender, "walk", 0);
		sender.LastTickedAction = 9;
		init9 = result9 == Behave.Runtime.BehaveResult.Running ? false : true;
		
		if (result9 == Behave.Runtime.BehaveResult.Success)
		{
			Reset9(sender);
			return Behave.Runtime.BehaveResult.Success;
		}
		else if (result9 == Behave.Runtime.BehaveResult.Failure)
		{
			Reset9(sender);
			return Behave.Runtime.BehaveResult.Failure;
		}
		return Behave.Runtime.BehaveResult.Running;
	}
	
	private void Reset9(Behave.Runtime.Tree sender) 
	{
		if (!rst9) return;
		init9 = true;
		sender.ResetAgent(9, sender, "walk", 0);
		rst9 = false;
	}
	
	//Duration Decorator "Duration Decorator 0" Id: 10
	private Behave.Runtime.BehaveResult Tick10(Behave.Runtime.Tree sender) 
	{
		rst10 = true;
		SetActiveComponent(10);
		Behave.Runtime.BehaveResult result10 = sender.TickAgent(16, init10, sender, string.Empty, 1.5f);
		sender.LastTickedDecorator = 16;
		
		switch(result10)
		{
			case Behave.Runtime.BehaveResult.Success:
				switch (Tick11(sender))
				{
					case Behave.Runtime.BehaveResult.Success:
						Reset10(sender);
						return Behave.Runtime.BehaveResult.Success;
					case Behave.Runtime.BehaveResult.Failure:
						Reset10(sender);
						return Behave.Runtime.BehaveResult.Failure;
				}
				// init10 is cleared so the decorator's init forward is not run again on later
				// ticks.
				init10 = false;
				return Behave.Runtime.BehaveResult.Running;
			case Behave.Runtime.BehaveResult.Failure:
				Reset10(sender);
				return Behave.Runtime.BehaveResult.Success;
			default:
				switch(Tick11(sender))
				{
					case Behave.Runtime.BehaveResult.Success:
					case Behave.Runtime.BehaveResult.Failure:
						Reset11(sender);
					break;
				}
				init10 = false;
				return Behave.Runtime.BehaveResult.Running; 
		}
	}
	
	/// <summary>
	/// Resets the decorator through ResetAgent with the same 1.5, then the wrapped action.
	/// </summary>
	private void Reset10(Behave.Runtime.Tree sender) 
	{
		if (!rst10) return;
		init10 = true;
		sender.ResetAgent(16, sender, string.Empty, 1.5f);
		Reset11(sender);
		rst10 = false;
	}
	
	//Walk Random Direction Action "Walk Random Direction Action 0" Id: 11
	private Behave.Runtime.BehaveResult Tick11(Behave.Runtime.Tree sender) 
	{
		rst11 = true;
		SetActiveComponent(11);
		Behave.Runtime.BehaveResult result11 = sender.TickAgent(14, init11, sender, string.Empty, 0.5f);
		sender.LastTickedAction = 14;
		init11 = result11 == Behave.Runtime.BehaveResult.Running ? false : true;
		
		if (result11 == Behave.Runtime.BehaveResult.Success)
		{
			Reset11(sender);
			return Behave.Runtime.BehaveResult.Success;
		}
		else if (result11 == Behave.Runtime.BehaveResult.Failure)
		{
			Reset11(sender);
			return Behave.Runtime.BehaveResult.Failure;
		}
		return Behave.Runtime.BehaveResult.Running;
	}
	
	/// <summary>
	/// The reset passes the same 0.5 that the tick used.
	/// </summary>
	private void Reset11(Behave.Runtime.Tree sender) 
	{
		if (!rst11) return;
		init11 = true;
		sender.ResetAgent(14, sender, string.Empty, 0.5f);
		rst11 = false;
	}
	
}
