/*
 * Runs a fixed behaviour tree named "DECORATION.Wander" for an agent. Tick asks the agent to pick
 * one of two priority branches, then steps through nested sequence and decorator routines whose
 * leaves call sender.TickAgent and sender.ResetAgent with a numeric action or decorator id. For
 * each id, TickAgent and ResetAgent call a delegate registered through the SetInitForward,
 * SetTickForward and SetResetForward overloads; failing that, the typed methods of a
 * BABehaviourLibrary_BehaviourImpl agent; and otherwise the agent's own Tick and Reset.
 * ReflectForwards fills the delegate slots by looking up named members on a target object.
 * Per-node init, rst and idx fields carry each node's progress from one tick to the next.
 */
#pragma warning disable 67

using Behave.Runtime;
using System;
using System.Reflection;

/// <summary>
/// Node progress lives in instance fields, so one instance tracks one pass through the tree at a
/// time. The leaf routines call TickAgent, ResetAgent and the LastTicked setters on sender, not on
/// this. When another Tree is passed as sender, its forwards receive the leaf calls while this
/// instance keeps the progress flags.
/// </summary>
public class BTBehaviourLibraryC2T2 : Behave.Runtime.Tree
{
	/// <summary>
	/// Puts every node into its first-tick state, prepares the runtime core, and hands the agent to
	/// the base Init. When reflectAgent is true, it then registers any delegates found on the agent
	/// object itself.
	/// </summary>
	internal BTBehaviourLibraryC2T2(Behave.Runtime.IAgent agent, bool reflectAgent)
	{
		activeComponent = -1;
		activeID = -1;
		activeContext = BLBehaviourLibrary.ContextType.Unknown;
		lastTickedAction = BLBehaviourLibrary.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibrary.DecoratorType.Unknown;
		// Each init flag starts true. For init1 to init7, this makes the first tick of that node
		// run the init step. For init0, it makes Tick0 make a fresh priority choice.
		init0 = init1 = init2 = init3 = init4 = init5 = init6 = init7 = true;
		// Core.Init is called before Init(agent) and before any reflection, here and in the
		// parameterless constructor alike.
		Behave.Runtime.Core.Init();
		Init(agent);
		// With reflectAgent false, every forward slot stays null. TickAgent and ResetAgent then
		// use the typed methods of a BABehaviourLibrary_BehaviourImpl agent, or the agent's Tick
		// and Reset.
		if (reflectAgent) ReflectForwards(agent);
	}
	
	/// <summary>
	/// Shorthand constructor that always reflects forwards from the agent.
	/// </summary>
	internal BTBehaviourLibraryC2T2(Behave.Runtime.IAgent agent) : this(agent, true) { }

	private int activeComponent = -1;
	/// <summary>
	/// Set to the id being handled on entry to TickAgent and ResetAgent. Every exit path of both
	/// methods sets it back to -1.
	/// </summary>
	private int activeID = -1;
	/// <summary>
	/// Copied from the sender at the start of each Tick and cleared to Unknown by Reset. It is
	/// exposed as an int through ActiveContext.
	/// </summary>
	private BLBehaviourLibrary.ContextType activeContext = BLBehaviourLibrary.ContextType.Unknown;
	/// <summary>
	/// Typed copies of the ids last written through LastTickedAction and LastTickedDecorator. Reset
	/// returns both to Unknown.
	/// </summary>
	private BLBehaviourLibrary.ActionType lastTickedAction = BLBehaviourLibrary.ActionType.Unknown;
	private BLBehaviourLibrary.DecoratorType lastTickedDecorator = BLBehaviourLibrary.DecoratorType.Unknown;
	/// <summary>
	/// Stamped with Resources.Time at the start of every Tick.
	/// </summary>
	private float lastTickTime;
	/// <summary>
	/// Holds, as an int, whichever id was written last through LastTickedAction or
	/// LastTickedDecorator.
	/// </summary>
	private int lastTicked;
	/// <summary>
	/// init0 gates the priority choice in Tick0. init1 to init7 are passed as the init argument by
	/// Tick1 to Tick7; each is true only for the first tick of a run of its node.
	/// </summary>
	private bool init0 = true;
	private bool init1 = true;
	private bool init2 = true;
	private bool init3 = true;
	private bool init4 = true;
	private bool init5 = true;
	private bool init6 = true;
	private bool init7 = true;
	
	/// <summary>
	/// Init argument of the most recent TickAgent call, read back through TickInit.
	/// </summary>
	private bool m_Init = false;
	/// <summary>
	/// Forward slots, eight per id. The fields ending in StartAnimation serve id 1, WalkRandomDir
	/// id 2, Stop id 4, RandomRotate id 5 and Duration id 15. Init has a full and a short form;
	/// tick and reset each have a full, a short and a property form. Since a non-null registration
	/// clears the other forms of the same kind, at most one slot per kind and id is ever filled.
	/// </summary>
	private TickForward AIFStartAnimation = null;
	private TickForwardShort AIFSStartAnimation = null;
	private TickForward ATFStartAnimation = null;
	private TickForwardShort ATFSStartAnimation = null;
	private TickForwardProperty ATFPStartAnimation = null;
	private ResetForward ARFStartAnimation = null;
	private ResetForwardShort ARFSStartAnimation = null;
	private ResetForwardProperty ARFPStartAnimation = null;
	private TickForward AIFWalkRandomDir = null;
	private TickForwardShort AIFSWalkRandomDir = null;
	private TickForward ATFWalkRandomDir = null;
	private TickForwardShort ATFSWalkRandomDir = null;
	private TickForwardProperty ATFPWalkRandomDir = null;
	private ResetForward ARFWalkRandomDir = null;
	private ResetForwardShort ARFSWalkRandomDir = null;
	private ResetForwardProperty ARFPWalkRandomDir = null;
	private TickForward AIFStop = null;
	private TickForwardShort AIFSStop = null;
	private TickForward ATFStop = null;
	private TickForwardShort ATFSStop = null;
	private TickForwardProperty ATFPStop = null;
	private ResetForward ARFStop = null;
	private ResetForwardShort ARFSStop = null;
	private ResetForwardProperty ARFPStop = null;
	private TickForward AIFRandomRotate = null;
	private TickForwardShort AIFSRandomRotate = null;
	private TickForward ATFRandomRotate = null;
	private TickForwardShort ATFSRandomRotate = null;
	private TickForwardProperty ATFPRandomRotate = null;
	private ResetForward ARFRandomRotate = null;
	private ResetForwardShort ARFSRandomRotate = null;
	private ResetForwardProperty ARFPRandomRotate = null;
	/// <summary>
	/// Slots for decorator id 15, filled by the same Set overloads and read by TickAgent and
	/// ResetAgent in the same order as the action slots.
	/// </summary>
	private TickForward DIFDuration = null;
	private TickForwardShort DIFSDuration = null;
	private TickForward DTFDuration = null;
	private TickForwardShort DTFSDuration = null;
	private TickForwardProperty DTFPDuration = null;
	private ResetForward DRFDuration = null;
	private ResetForwardShort DRFSDuration = null;
	private ResetForwardProperty DRFPDuration = null;
	
	/// <summary>
	/// Prepares the runtime core only. No agent reaches the base Init, the flags keep their field
	/// initialisers, and no forwards are reflected, so all slots start null.
	/// </summary>
	internal BTBehaviourLibraryC2T2()
	{
		Behave.Runtime.Core.Init();
	}

	#region ICall
	

	#region Properties
	
	/// <summary>
	/// Returns the context copied from the sender on the latest Tick. Before the first tick and
	/// after Reset, it returns Unknown cast to int.
	/// </summary>
	public override int ActiveContext { 
		get { return (int)activeContext; } 
	}

	public override float Frequency { 
		get { return 0f; } 
	}

	/// <summary>
	/// Write-only. The leaf routines set it on the sender after each TickAgent call; the value is
	/// stored both as an ActionType and in lastTicked.
	/// </summary>
	public override int LastTickedAction { 
		set { 
			lastTickedAction = (BLBehaviourLibrary.ActionType)value;
			lastTicked = (int)lastTickedAction;
		} 
	}

	/// <summary>
	/// Write-only. Tick2 and Tick5 set it to 15 after each decorator call; the value is stored both
	/// as a DecoratorType and in lastTicked.
	/// </summary>
	public override int LastTickedDecorator { 
		set { 
			lastTickedDecorator = (BLBehaviourLibrary.DecoratorType)value;
			lastTicked = (int)lastTickedDecorator;
		} 
	}

	/// <summary>
	/// Also returned by ToString.
	/// </summary>
	public override string Name { 
		get { return "DECORATION.Wander"; } 
	}

	public override string ToString() { return Name; }
	#endregion

	#region ITickable
	

	/// <summary>
	/// Tells whether the TickAgent call in progress, or the last one made, was an init tick.
	/// </summary>
	public override bool TickInit { 
		get { return m_Init; } 
	}
	
	public override object AssetData { 
		get { return null; } 
	}

	/// <summary>
	/// Entry point for one tick of the whole tree. The context is taken from the sender before
	/// Tick0 runs, so every node ticks under it. When this tree is its own sender and the pass ends
	/// in Success or Failure, the full Reset also clears the tracking fields, and the next tick
	/// starts with a fresh priority choice. When another Tree is the sender, nothing is reset here
	/// beyond what Tick0 does itself.
	/// </summary>
	public override BehaveResult Tick(Behave.Runtime.IAgent agent, Tree sender, object data)
	{
		activeContext = (BLBehaviourLibrary.ContextType)sender.ActiveContext;
		lastTickTime = Resources.Time;
		BehaveResult result = Tick0(agent, sender, data);
		// Tick0 already calls Reset0 on Success or Failure, which clears rst0. Reset0 inside Reset
		// then returns at once, so this call adds only the clearing of lastTickedAction,
		// lastTickedDecorator and activeContext.
		if (result != BehaveResult.Running && sender == this) Reset(agent, sender, data);
		return result;
	}

	/// <summary>
	/// Clears the tracking fields, then calls Reset0. Reset0 cascades down to every node ticked
	/// since its last reset; nodes that never ran are skipped by their rst guards.
	/// </summary>
	public override void Reset(Behave.Runtime.IAgent agent, Tree sender, object data)
	{
		lastTickedAction = BLBehaviourLibrary.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibrary.DecoratorType.Unknown;
		activeContext = BLBehaviourLibrary.ContextType.Unknown;
		Reset0(agent, sender, data);
	}
	#endregion

	#region ICallable
	/// <summary>
	/// Runs one action or decorator by id in two steps. With init true, the init step runs first:
	/// the full-form init delegate, else the short form, else the typed Init method of a
	/// BABehaviourLibrary_BehaviourImpl agent. Only a Failure there ends the call; Success or
	/// Running go on to the tick step. The tick step uses the first filled slot in full, short,
	/// property order, and otherwise the typed Tick method. If nothing matched, including any id
	/// other than 1, 2, 4, 5 and 15, agent.Tick(sender, init) gives the result.
	/// </summary>
	public override BehaveResult TickAgent(Behave.Runtime.IAgent agent, int id, bool init, Tree sender, string stringParameter, float floatParameter, object data)
	{		activeID = id;
		// Recorded before dispatch, so TickInit reports the current flag while the forward or
		// agent method runs.
		m_Init = init;

		BehaveResult result;
		switch (id)
		{
			// Id 1, StartAnimation. Both Tick1 and Tick4 call it with "swim" as the string and 0
			// as the float.
			case 1:
				// A short-form delegate receives only the sender. The string, float, agent and
				// data are not passed to it.
				if (init)
				{
					if (AIFStartAnimation != null)
					{ if (AIFStartAnimation(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure) { activeID = -1; return BehaveResult.Failure; } }
					else if (AIFSStartAnimation != null)
					{ if (AIFSStartAnimation(sender) == BehaveResult.Failure) { activeID = -1; return BehaveResult.Failure; } }
					else if (agent is BABehaviourLibrary_BehaviourImpl)
					{ if (((BABehaviourLibrary_BehaviourImpl)agent).InitStartAnimationAction(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure) { activeID = -1; return BehaveResult.Failure; } }
				}
				
				// Tick has a property form that init lacks. ATFPStartAnimation takes no arguments,
				// and its value is returned unchanged.
				if (ATFStartAnimation != null)
				{ result = ATFStartAnimation(sender, stringParameter, floatParameter, agent, data); activeID = -1; return result; }
				else if (ATFSStartAnimation != null)
				{ result = ATFSStartAnimation(sender); activeID = -1; return result; }
				else if (ATFPStartAnimation != null)
				{ result = ATFPStartAnimation(); activeID = -1; return result; }
				else if (agent is BABehaviourLibrary_BehaviourImpl)
				{ result = ((BABehaviourLibrary_BehaviourImpl)agent).TickStartAnimationAction(sender, stringParameter, floatParameter, agent, data); activeID = -1; return result; }
				
				// Reached only when no tick slot is filled and the agent is not a
				// BABehaviourLibrary_BehaviourImpl. Control then passes to agent.Tick below, even
				// if an init forward ran.
				break;
			// Id 2, WalkRandomDir, called from Tick6 with an empty string and float 1.
			case 2:
				if (init)
				{
					if (AIFWalkRandomDir != null)
					{ if (AIFWalkRandomDir(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure) { activeID = -1; return BehaveResult.Failure; } }
					else if (AIFSWalkRandomDir != null)
					{ if (AIFSWalkRandomDir(sender) == BehaveResult.Failure) { activeID = -1; return BehaveResult.Failure; } }
					else if (agent is BABehaviourLibrary_BehaviourImpl)
					{ if (((BABehaviourLibrary_BehaviourImpl)agent).InitWalkRandomDirAction(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure) { activeID = -1; return BehaveResult.Failure; } }
				}
				
				if (ATFWalkRandomDir != null)
				{ result = ATFWalkRandomDir(sender, stringParameter, floatParameter, agent, data); activeID = -1; return result; }
				else if (ATFSWalkRandomDir != null)
				{ result = ATFSWalkRandomDir(sender); activeID = -1; return result; }
				else if (ATFPWalkRandomDir != null)
				{ result = ATFPWalkRandomDir(); activeID = -1; return result; }
				else if (agent is BABehaviourLibrary_BehaviourImpl)
				{ result = ((BABehaviourLibrary_BehaviourImpl)agent).TickWalkRandomDirAction(sender, stringParameter, floatParameter, agent, data); activeID = -1; return result; }
				
				// As for id 1, this falls through to agent.Tick when no tick forward or typed
				// agent handles id 2.
				break;
			// Id 4, Stop, called from Tick7 with an empty string and float 0.
			case 4:
				if (init)
				{
					if (AIFStop != null)
					{ if (AIFStop(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure) { activeID = -1; return BehaveResult.Failure; } }
					else if (AIFSStop != null)
					{ if (AIFSStop(sender) == BehaveResult.Failure) { activeID = -1; return BehaveResult.Failure; } }
					else if (agent is BABehaviourLibrary_BehaviourImpl)
					{ if (((BABehaviourLibrary_BehaviourImpl)agent).InitStopAction(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure) { activeID = -1; return BehaveResult.Failure; } }
				}
				
				if (ATFStop != null)
				{ result = ATFStop(sender, stringParameter, floatParameter, agent, data); activeID = -1; return result; }
				else if (ATFSStop != null)
				{ result = ATFSStop(sender); activeID = -1; return result; }
				else if (ATFPStop != null)
				{ result = ATFPStop(); activeID = -1; return result; }
				else if (agent is BABehaviourLibrary_BehaviourImpl)
				{ result = ((BABehaviourLibrary_BehaviourImpl)agent).TickStopAction(sender, stringParameter, floatParameter, agent, data); activeID = -1; return result; }
				
				// As for id 1, this falls through to agent.Tick when no tick forward or typed
				// agent handles id 4.
				break;
			// Id 5, RandomRotate, called from Tick3 with an empty string and float 0.
			case 5:
				if (init)
				{
					if (AIFRandomRotate != null)
					{ if (AIFRandomRotate(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure) { activeID = -1; return BehaveResult.Failure; } }
					else if (AIFSRandomRotate != null)
					{ if (AIFSRandomRotate(sender) == BehaveResult.Failure) { activeID = -1; return BehaveResult.Failure; } }
					else if (agent is BABehaviourLibrary_BehaviourImpl)
					{ if (((BABehaviourLibrary_BehaviourImpl)agent).InitRandomRotateAction(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure) { activeID = -1; return BehaveResult.Failure; } }
				}
				
				if (ATFRandomRotate != null)
				{ result = ATFRandomRotate(sender, stringParameter, floatParameter, agent, data); activeID = -1; return result; }
				else if (ATFSRandomRotate != null)
				{ result = ATFSRandomRotate(sender); activeID = -1; return result; }
				else if (ATFPRandomRotate != null)
				{ result = ATFPRandomRotate(); activeID = -1; return result; }
				else if (agent is BABehaviourLibrary_BehaviourImpl)
				{ result = ((BABehaviourLibrary_BehaviourImpl)agent).TickRandomRotateAction(sender, stringParameter, floatParameter, agent, data); activeID = -1; return result; }
				
				// As for id 1, this falls through to agent.Tick when no tick forward or typed
				// agent handles id 5.
				break;
			// Decorator id 15, Duration. Tick2 passes float 1 and Tick5 passes 1.5. The result
			// returned here decides how those routines run their child.
			case 15:
				if (init)
				{
					if (DIFDuration != null)
					{ if (DIFDuration(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure) { activeID = -1; return BehaveResult.Failure; } }
					else if (DIFSDuration != null)
					{ if (DIFSDuration(sender) == BehaveResult.Failure) { activeID = -1; return BehaveResult.Failure; } }
					else if (agent is BABehaviourLibrary_BehaviourImpl)
					{ if (((BABehaviourLibrary_BehaviourImpl)agent).InitDurationDecorator(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure) { activeID = -1; return BehaveResult.Failure; } }
				}
				
				// The decorator's tick result goes back to Tick2 or Tick5. There, Failure means
				// the decorator has ended, Running keeps the child looping, and Success runs the
				// child once.
				if (DTFDuration != null)
				{ result = DTFDuration(sender, stringParameter, floatParameter, agent, data); activeID = -1; return result; }
				else if (DTFSDuration != null)
				{ result = DTFSDuration(sender); activeID = -1; return result; }
				else if (DTFPDuration != null)
				{ result = DTFPDuration(); activeID = -1; return result; }
				else if (agent is BABehaviourLibrary_BehaviourImpl)
				{ result = ((BABehaviourLibrary_BehaviourImpl)agent).TickDurationDecorator(sender, stringParameter, floatParameter, agent, data); activeID = -1; return result; }
				
				// As for the actions, this falls through to agent.Tick when nothing handles id 15.
				break;
		}
		// Fallback for unmatched ids and for agents that have neither forwards nor typed methods.
		// The init flag is passed through unchanged, and activeID is cleared after the call as on
		// every other path.
		result = agent.Tick(sender, init);
		activeID = -1;
		return result;
	}
	

	/// <summary>
	/// Resets one action or decorator by id, choosing the first filled reset slot in full, short,
	/// property order. A forward returns straight away. The typed Reset method of a
	/// BABehaviourLibrary_BehaviourImpl agent uses break instead, so agent.Reset(sender) also runs
	/// after it. With no slot filled and no typed agent, only agent.Reset runs.
	/// </summary>
	public override void ResetAgent(Behave.Runtime.IAgent agent, int id, Tree sender, string stringParameter, float floatParameter, object data)
	{		activeID = id;

		switch (id)
		{
			case 1:
				// A property-form reset is a setter, and it is invoked with BehaveResult.Success
				// as its value.
				if (ARFStartAnimation != null)
				{ ARFStartAnimation(sender, stringParameter, floatParameter, agent, data); activeID = -1; return; }
				else if (ARFSStartAnimation != null)
				{ ARFSStartAnimation(sender); activeID = -1; return; }
				else if (ARFPStartAnimation != null)
				{ ARFPStartAnimation(BehaveResult.Success); activeID = -1; return; }
				else if (agent is BABehaviourLibrary_BehaviourImpl)
				{ ((BABehaviourLibrary_BehaviourImpl)agent).ResetStartAnimationAction(sender, stringParameter, floatParameter, agent, data); break; }
				
				// Reached when the agent is neither typed nor handled by a forward, leading to
				// agent.Reset alone.
				break;
			case 2:
				// Same order as id 1, for WalkRandomDir.
				if (ARFWalkRandomDir != null)
				{ ARFWalkRandomDir(sender, stringParameter, floatParameter, agent, data); activeID = -1; return; }
				else if (ARFSWalkRandomDir != null)
				{ ARFSWalkRandomDir(sender); activeID = -1; return; }
				else if (ARFPWalkRandomDir != null)
				{ ARFPWalkRandomDir(BehaveResult.Success); activeID = -1; return; }
				else if (agent is BABehaviourLibrary_BehaviourImpl)
				{ ((BABehaviourLibrary_BehaviourImpl)agent).ResetWalkRandomDirAction(sender, stringParameter, floatParameter, agent, data); break; }
				
				break;
			case 4:
				// Same order as id 1, for Stop.
				if (ARFStop != null)
				{ ARFStop(sender, stringParameter, floatParameter, agent, data); activeID = -1; return; }
				else if (ARFSStop != null)
				{ ARFSStop(sender); activeID = -1; return; }
				else if (ARFPStop != null)
				{ ARFPStop(BehaveResult.Success); activeID = -1; return; }
				else if (agent is BABehaviourLibrary_BehaviourImpl)
				{ ((BABehaviourLibrary_BehaviourImpl)agent).ResetStopAction(sender, stringParameter, floatParameter, agent, data); break; }
				
				break;
			case 5:
				// Same order as id 1, for RandomRotate.
				if (ARFRandomRotate != null)
				{ ARFRandomRotate(sender, stringParameter, floatParameter, agent, data); activeID = -1; return; }
				else if (ARFSRandomRotate != null)
				{ ARFSRandomRotate(sender); activeID = -1; return; }
				else if (ARFPRandomRotate != null)
				{ ARFPRandomRotate(BehaveResult.Success); activeID = -1; return; }
				else if (agent is BABehaviourLibrary_BehaviourImpl)
				{ ((BABehaviourLibrary_BehaviourImpl)agent).ResetRandomRotateAction(sender, stringParameter, floatParameter, agent, data); break; }
				
				break;
			case 15:
				// Same order as id 1, for the Duration decorator.
				if (DRFDuration != null)
				{ DRFDuration(sender, stringParameter, floatParameter, agent, data); activeID = -1; return; }
				else if (DRFSDuration != null)
				{ DRFSDuration(sender); activeID = -1; return; }
				else if (DRFPDuration != null)
				{ DRFPDuration(BehaveResult.Success); activeID = -1; return; }
				else if (agent is BABehaviourLibrary_BehaviourImpl)
				{ ((BABehaviourLibrary_BehaviourImpl)agent).ResetDurationDecorator(sender, stringParameter, floatParameter, agent, data); break; }
				
				break;
		}

		// Runs after a typed reset method, for unmatched ids, and whenever no forward handled the
		// id.
		agent.Reset(sender);
		activeID = -1;
	}

	/// <summary>
	/// Registers the full-form init delegate for an id. A non-null value clears the short form, so
	/// only one init form is filled per id. Passing null clears only this slot, so a short form
	/// stays in use. Any id other than 1, 2, 4, 5 and 15 is logged and ignored.
	/// </summary>
	public override void SetInitForward(int id, TickForward init)
	{
		switch (id)
		{ 
			case 1: AIFStartAnimation = init; 
				{ if (init != null) { AIFSStartAnimation = null; } }
				break;
			case 2: AIFWalkRandomDir = init; 
				{ if (init != null) { AIFSWalkRandomDir = null; } }
				break;
			case 4: AIFStop = init; 
				{ if (init != null) { AIFSStop = null; } }
				break;
			case 5: AIFRandomRotate = init; 
				{ if (init != null) { AIFSRandomRotate = null; } }
				break;
			case 15: DIFDuration = init; 
				{ if (init != null) { DIFSDuration = null; } }
				break;
			default: 
				// The message includes BLBehaviourLibrary's IsAction and IsDecorator answers for
				// the rejected id.
				Resources.LogError("Unable to register init" +
					" forward for ID " + id + " - " +
					"IsAction: " + BLBehaviourLibrary.IsAction(id) + ", " +
					"IsDecorator: " + BLBehaviourLibrary.IsDecorator(id) + "."); 
				break;
		}
	}

	/// <summary>
	/// Registers the full-form tick delegate. Tick has three forms, so a non-null value clears both
	/// the short and the property slot for the id. Null clears only this slot.
	/// </summary>
	public override void SetTickForward(int id, TickForward tick)
	{
		switch (id)
		{ 
			case 1: ATFStartAnimation = tick; 
				{ if (tick != null) { ATFSStartAnimation = null; } }
				{ if (tick != null) { ATFPStartAnimation = null; } }
				break;
			case 2: ATFWalkRandomDir = tick; 
				{ if (tick != null) { ATFSWalkRandomDir = null; } }
				{ if (tick != null) { ATFPWalkRandomDir = null; } }
				break;
			case 4: ATFStop = tick; 
				{ if (tick != null) { ATFSStop = null; } }
				{ if (tick != null) { ATFPStop = null; } }
				break;
			case 5: ATFRandomRotate = tick; 
				{ if (tick != null) { ATFSRandomRotate = null; } }
				{ if (tick != null) { ATFPRandomRotate = null; } }
				break;
			case 15: DTFDuration = tick; 
				{ if (tick != null) { DTFSDuration = null; } }
				{ if (tick != null) { DTFPDuration = null; } }
				break;
			default: 
				// Same error path as the init overload, with "tick" in the message.
				Resources.LogError("Unable to register tick" +
					" forward for ID " + id + " - " +
					"IsAction: " + BLBehaviourLibrary.IsAction(id) + ", " +
					"IsDecorator: " + BLBehaviourLibrary.IsDecorator(id) + "."); 
				break;
		}
	}

	/// <summary>
	/// Registers the full-form reset delegate. A non-null value clears the short and property reset
	/// slots for the id, and null clears only this slot.
	/// </summary>
	public override void SetResetForward(int id, ResetForward reset)
	{
		switch (id)
		{ 
			case 1: ARFStartAnimation = reset; 
				{ if (reset != null) { ARFSStartAnimation = null; } }
				{ if (reset != null) { ARFPStartAnimation = null; } }
				break;
			case 2: ARFWalkRandomDir = reset; 
				{ if (reset != null) { ARFSWalkRandomDir = null; } }
				{ if (reset != null) { ARFPWalkRandomDir = null; } }
				break;
			case 4: ARFStop = reset; 
				{ if (reset != null) { ARFSStop = null; } }
				{ if (reset != null) { ARFPStop = null; } }
				break;
			case 5: ARFRandomRotate = reset; 
				{ if (reset != null) { ARFSRandomRotate = null; } }
				{ if (reset != null) { ARFPRandomRotate = null; } }
				break;
			case 15: DRFDuration = reset; 
				{ if (reset != null) { DRFSDuration = null; } }
				{ if (reset != null) { DRFPDuration = null; } }
				break;
			default: 
				Resources.LogError("Unable to register reset" +
					" forward for ID " + id + " - " +
					"IsAction: " + BLBehaviourLibrary.IsAction(id) + ", " +
					"IsDecorator: " + BLBehaviourLibrary.IsDecorator(id) + "."); 
				break;
		}
	}
	

	/// <summary>
	/// Short-form counterpart of the init overload above: a non-null delegate clears the full-form
	/// slot, and null clears only the short one.
	/// </summary>
	public override void SetInitForward(int id, TickForwardShort init)
	{
		switch (id)
		{ 
			case 1: AIFSStartAnimation = init; 
				{ if (init != null) { AIFStartAnimation = null; } }
				break;
			case 2: AIFSWalkRandomDir = init; 
				{ if (init != null) { AIFWalkRandomDir = null; } }
				break;
			case 4: AIFSStop = init; 
				{ if (init != null) { AIFStop = null; } }
				break;
			case 5: AIFSRandomRotate = init; 
				{ if (init != null) { AIFRandomRotate = null; } }
				break;
			case 15: DIFSDuration = init; 
				{ if (init != null) { DIFDuration = null; } }
				break;
			default: 
				Resources.LogError("Unable to register init" +
					" forward for ID " + id + " - " +
					"IsAction: " + BLBehaviourLibrary.IsAction(id) + ", " +
					"IsDecorator: " + BLBehaviourLibrary.IsDecorator(id) + "."); 
				break;
		}
	}

	/// <summary>
	/// Registers the short-form tick delegate. A non-null value clears the full and property forms,
	/// so TickAgent's full-first order cannot bypass it.
	/// </summary>
	public override void SetTickForward(int id, TickForwardShort tick)
	{
		switch (id)
		{ 
			case 1: ATFSStartAnimation = tick; 
				{ if (tick != null) { ATFStartAnimation = null; } }
				{ if (tick != null) { ATFPStartAnimation = null; } }
				break;
			case 2: ATFSWalkRandomDir = tick; 
				{ if (tick != null) { ATFWalkRandomDir = null; } }
				{ if (tick != null) { ATFPWalkRandomDir = null; } }
				break;
			case 4: ATFSStop = tick; 
				{ if (tick != null) { ATFStop = null; } }
				{ if (tick != null) { ATFPStop = null; } }
				break;
			case 5: ATFSRandomRotate = tick; 
				{ if (tick != null) { ATFRandomRotate = null; } }
				{ if (tick != null) { ATFPRandomRotate = null; } }
				break;
			case 15: DTFSDuration = tick; 
				{ if (tick != null) { DTFDuration = null; } }
				{ if (tick != null) { DTFPDuration = null; } }
				break;
			default: 
				Resources.LogError("Unable to register tick" +
					" forward for ID " + id + " - " +
					"IsAction: " + BLBehaviourLibrary.IsAction(id) + ", " +
					"IsDecorator: " + BLBehaviourLibrary.IsDecorator(id) + "."); 
				break;
		}
	}

	/// <summary>
	/// Registers the short-form reset delegate. A non-null value clears the full and property forms
	/// for the id.
	/// </summary>
	public override void SetResetForward(int id, ResetForwardShort reset)
	{
		switch (id)
		{ 
			case 1: ARFSStartAnimation = reset; 
				{ if (reset != null) { ARFStartAnimation = null; } }
				{ if (reset != null) { ARFPStartAnimation = null; } }
				break;
			case 2: ARFSWalkRandomDir = reset; 
				{ if (reset != null) { ARFWalkRandomDir = null; } }
				{ if (reset != null) { ARFPWalkRandomDir = null; } }
				break;
			case 4: ARFSStop = reset; 
				{ if (reset != null) { ARFStop = null; } }
				{ if (reset != null) { ARFPStop = null; } }
				break;
			case 5: ARFSRandomRotate = reset; 
				{ if (reset != null) { ARFRandomRotate = null; } }
				{ if (reset != null) { ARFPRandomRotate = null; } }
				break;
			case 15: DRFSDuration = reset; 
				{ if (reset != null) { DRFDuration = null; } }
				{ if (reset != null) { DRFPDuration = null; } }
				break;
			default: 
				Resources.LogError("Unable to register reset" +
					" forward for ID " + id + " - " +
					"IsAction: " + BLBehaviourLibrary.IsAction(id) + ", " +
					"IsDecorator: " + BLBehaviourLibrary.IsDecorator(id) + "."); 
				break;
		}
	}
	

	/// <summary>
	/// Registers a property getter as the tick delegate. It is tried last by TickAgent, so a
	/// non-null value clears the full and short forms so that it is actually used.
	/// </summary>
	public override void SetTickForward(int id, TickForwardProperty tick)
	{
		switch (id)
		{ 
			case 1: ATFPStartAnimation = tick; 
				{ if (tick != null) { ATFStartAnimation = null; } }
				{ if (tick != null) { ATFSStartAnimation = null; } }
				break;
			case 2: ATFPWalkRandomDir = tick; 
				{ if (tick != null) { ATFWalkRandomDir = null; } }
				{ if (tick != null) { ATFSWalkRandomDir = null; } }
				break;
			case 4: ATFPStop = tick; 
				{ if (tick != null) { ATFStop = null; } }
				{ if (tick != null) { ATFSStop = null; } }
				break;
			case 5: ATFPRandomRotate = tick; 
				{ if (tick != null) { ATFRandomRotate = null; } }
				{ if (tick != null) { ATFSRandomRotate = null; } }
				break;
			case 15: DTFPDuration = tick; 
				{ if (tick != null) { DTFDuration = null; } }
				{ if (tick != null) { DTFSDuration = null; } }
				break;
			default: 
				Resources.LogError("Unable to register tick" +
					" forward for ID " + id + " - " +
					"IsAction: " + BLBehaviourLibrary.IsAction(id) + ", " +
					"IsDecorator: " + BLBehaviourLibrary.IsDecorator(id) + "."); 
				break;
		}
	}

	/// <summary>
	/// Registers a property setter as the reset delegate. ResetAgent calls it with Success. A
	/// non-null value clears the full and short forms.
	/// </summary>
	public override void SetResetForward(int id, ResetForwardProperty reset)
	{
		switch (id)
		{ 
			case 1: ARFPStartAnimation = reset; 
				{ if (reset != null) { ARFStartAnimation = null; } }
				{ if (reset != null) { ARFSStartAnimation = null; } }
				break;
			case 2: ARFPWalkRandomDir = reset; 
				{ if (reset != null) { ARFWalkRandomDir = null; } }
				{ if (reset != null) { ARFSWalkRandomDir = null; } }
				break;
			case 4: ARFPStop = reset; 
				{ if (reset != null) { ARFStop = null; } }
				{ if (reset != null) { ARFSStop = null; } }
				break;
			case 5: ARFPRandomRotate = reset; 
				{ if (reset != null) { ARFRandomRotate = null; } }
				{ if (reset != null) { ARFSRandomRotate = null; } }
				break;
			case 15: DRFPDuration = reset; 
				{ if (reset != null) { DRFDuration = null; } }
				{ if (reset != null) { DRFSDuration = null; } }
				break;
			default: 
				Resources.LogError("Unable to register reset" +
					" forward for ID " + id + " - " +
					"IsAction: " + BLBehaviourLibrary.IsAction(id) + ", " +
					"IsDecorator: " + BLBehaviourLibrary.IsDecorator(id) + "."); 
				break;
		}
	}

	/// <summary>
	/// For each of the five ids, looks up public instance members on the target's runtime type
	/// named Init, Tick and Reset followed by StartAnimationAction, WalkRandomDirAction,
	/// StopAction, RandomRotateAction or DurationDecorator. Matches are registered through the Set
	/// overloads. A null target does nothing. A member that is not found makes no Set call, so that
	/// slot keeps its existing value.
	/// </summary>
	public override void ReflectForwards(object target)
	{
		if (target != null)
		{
			// The runtime type is used, so members declared on the target's concrete class are
			// found.
			System.Type type = target.GetType();
			MethodInfo method, method2, method3;
			PropertyInfo property;
			// The toShort flags record that only the single-Tree signature matched. The toProp
			// flags record that a property accessor stands in for a missing tick or reset method.
			bool toShort = false, toShort2 = false, toShort3 = false;
			bool toProp = false, toProp2 = false;
			
			// The full signature (Tree, string, float, IAgent, object) is tried first. A method
			// with that name and those parameters but a different return type is discarded, which
			// lets the short lookup below try.
			method = type.GetMethod("InitStartAnimationAction",
				BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod,
				null, new Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
			if (method == null || method.ReturnType != typeof(BehaveResult)) method = null;
			method2 = type.GetMethod("TickStartAnimationAction",
				BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod,
				null, new Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
			if (method2 == null || method2.ReturnType != typeof(BehaveResult)) method2 = null;
			method3 = type.GetMethod("ResetStartAnimationAction",
				BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod,
				null, new Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
			// Reset methods must return void, while init and tick methods must return
			// BehaveResult.
			if (method3 == null || method3.ReturnType != typeof(void)) method3 = null;
			// The short signature (Tree) is tried only when the full one was not usable.
			if (method == null)
			{
				method = type.GetMethod("InitStartAnimationAction",
					BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod,
					null, new Type[] { typeof(Tree) }, null);
				if (method == null || method.ReturnType != typeof(BehaveResult)) method = null;
				toShort = (method != null);
			}
			if (method2 == null)
			{
				method2 = type.GetMethod("TickStartAnimationAction",
					BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod,
					null, new Type[] { typeof(Tree) }, null);
				if (method2 == null || method2.ReturnType != typeof(BehaveResult)) method2 = null;
				toShort2 = (method2 != null);
			}
			if (method3 == null)
			{
				method3 = type.GetMethod("ResetStartAnimationAction",
					BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod,
					null, new Type[] { typeof(Tree) }, null);
				if (method3 == null || method3.ReturnType != typeof(void)) method3 = null;
				toShort3 = (method3 != null);
			}
			// Last resort: a public BehaveResult property named after the action, with no index
			// parameters. Its getter replaces a missing tick method and its setter a missing reset
			// method; there is no property fallback for init.
			property = type.GetProperty("StartAnimationAction",
				BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod,
				null, typeof(BehaveResult), new Type[] {}, null);
			if (property != null)
			{
				if (method2 == null)
				{
					method2 = property.GetGetMethod();
					toProp = true;
				}
				if (method3 == null)
				{
					// GetSetMethod returns null for a property without a public setter. method3
					// then stays null and no reset forward is registered, even though toProp2 is
					// set.
					method3 = property.GetSetMethod();
					toProp2 = true;
				}
			}
			// toShort picks TickForwardShort for a single-Tree match; otherwise the full
			// TickForward is bound to the target instance.
			if (method != null)
			{
				if (toShort) SetInitForward(1, (TickForwardShort)Delegate.CreateDelegate(typeof(TickForwardShort), target, method));
				else SetInitForward(1, (TickForward)Delegate.CreateDelegate(typeof(TickForward), target, method));
			}
			// The property check comes first, then short, then full, mirroring the order in which
			// method2 was found.
			if (method2 != null)
			{
				if (toProp) SetTickForward(1, (TickForwardProperty)Delegate.CreateDelegate(typeof(TickForwardProperty), target, method2));
				else if (toShort2) SetTickForward(1, (TickForwardShort)Delegate.CreateDelegate(typeof(TickForwardShort), target, method2));
				else SetTickForward(1, (TickForward)Delegate.CreateDelegate(typeof(TickForward), target, method2));
			}
			// Reset delegates are chosen the same way, in property, short, full order.
			if (method3 != null)
			{
				if (toProp2) SetResetForward(1, (ResetForwardProperty)Delegate.CreateDelegate(typeof(ResetForwardProperty), target, method3));
				else if (toShort3) SetResetForward(1, (ResetForwardShort)Delegate.CreateDelegate(typeof(ResetForwardShort), target, method3));
				else SetResetForward(1, (ResetForward)Delegate.CreateDelegate(typeof(ResetForward), target, method3));
			}
			
			// The flags are cleared before the next id, so one id's fallback choice cannot carry
			// over to the next.
			toShort = false; toShort2 = false; toShort3 = false;
			toProp = false; toProp2 = false;
			
			// The same lookup for id 2, using the WalkRandomDirAction names.
			method = type.GetMethod("InitWalkRandomDirAction",
				BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod,
				null, new Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
			if (method == null || method.ReturnType != typeof(BehaveResult)) method = null;
			method2 = type.GetMethod("TickWalkRandomDirAction",
				BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod,
				null, new Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
			if (method2 == null || method2.ReturnType != typeof(BehaveResult)) method2 = null;
			method3 = type.GetMethod("ResetWalkRandomDirAction",
				BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod,
				null, new Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
			if (method3 == null || method3.ReturnType != typeof(void)) method3 = null;
			if (method == null)
			{
				method = type.GetMethod("InitWalkRandomDirAction",
					BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod,
					null, new Type[] { typeof(Tree) }, null);
				if (method == null || method.ReturnType != typeof(BehaveResult)) method = null;
				toShort = (method != null);
			}
			if (method2 == null)
			{
				method2 = type.GetMethod("TickWalkRandomDirAction",
					BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod,
					null, new Type[] { typeof(Tree) }, null);
				if (method2 == null || method2.ReturnType != typeof(BehaveResult)) method2 = null;
				toShort2 = (method2 != null);
			}
			if (method3 == null)
			{
				method3 = type.GetMethod("ResetWalkRandomDirAction",
					BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod,
					null, new Type[] { typeof(Tree) }, null);
				if (method3 == null || method3.ReturnType != typeof(void)) method3 = null;
				toShort3 = (method3 != null);
			}
			property = type.GetProperty("WalkRandomDirAction",
				BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod,
				null, typeof(BehaveResult), new Type[] {}, null);
			if (property != null)
			{
				if (method2 == null)
				{
					method2 = property.GetGetMethod();
					toProp = true;
				}
				if (method3 == null)
				{
					method3 = property.GetSetMethod();
					toProp2 = true;
				}
			}
			if (method != null)
			{
				if (toShort) SetInitForward(2, (TickForwardShort)Delegate.CreateDelegate(typeof(TickForwardShort), target, method));
				else SetInitForward(2, (TickForward)Delegate.CreateDelegate(typeof(TickForward), target, method));
			}
			if (method2 != null)
			{
				if (toProp) SetTickForward(2, (TickForwardProperty)Delegate.CreateDelegate(typeof(TickForwardProperty), target, method2));
				else if (toShort2) SetTickForward(2, (TickForwardShort)Delegate.CreateDelegate(typeof(TickForwardShort), target, method2));
				else SetTickForward(2, (TickForward)Delegate.CreateDelegate(typeof(TickForward), target, method2));
			}
			if (method3 != null)
			{
				if (toProp2) SetResetForward(2, (ResetForwardProperty)Delegate.CreateDelegate(typeof(ResetForwardProperty), target, method3));
				else if (toShort3) SetResetForward(2, (ResetForwardShort)Delegate.CreateDelegate(typeof(ResetForwardShort), target, method3));
				else SetResetForward(2, (ResetForward)Delegate.CreateDelegate(typeof(ResetForward), target, method3));
			}
			
			toShort = false; toShort2 = false; toShort3 = false;
			toProp = false; toProp2 = false;
			
			// The same lookup for id 4, using the StopAction names.
			method = type.GetMethod("InitStopAction",
				BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod,
				null, new Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
			if (method == null || method.ReturnType != typeof(BehaveResult)) method = null;
			method2 = type.GetMethod("TickStopAction",
				BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod,
				null, new Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
			if (method2 == null || method2.ReturnType != typeof(BehaveResult)) method2 = null;
			method3 = type.GetMethod("ResetStopAction",
				BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod,
				null, new Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
			if (method3 == null || method3.ReturnType != typeof(void)) method3 = null;
			if (method == null)
			{
				method = type.GetMethod("InitStopAction",
					BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod,
					null, new Type[] { typeof(Tree) }, null);
				if (method == null || method.ReturnType != typeof(BehaveResult)) method = null;
				toShort = (method != null);
			}
			if (method2 == null)
			{
				method2 = type.GetMethod("TickStopAction",
					BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod,
					null, new Type[] { typeof(Tree) }, null);
				if (method2 == null || method2.ReturnType != typeof(BehaveResult)) method2 = null;
				toShort2 = (method2 != null);
			}
			if (method3 == null)
			{
				method3 = type.GetMethod("ResetStopAction",
					BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod,
					null, new Type[] { typeof(Tree) }, null);
				if (method3 == null || method3.ReturnType != typeof(void)) method3 = null;
				toShort3 = (method3 != null);
			}
			property = type.GetProperty("StopAction",
				BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod,
				null, typeof(BehaveResult), new Type[] {}, null);
			if (property != null)
			{
				if (method2 == null)
				{
					method2 = property.GetGetMethod();
					toProp = true;
				}
				if (method3 == null)
				{
					method3 = property.GetSetMethod();
					toProp2 = true;
				}
			}
			if (method != null)
			{
				if (toShort) SetInitForward(4, (TickForwardShort)Delegate.CreateDelegate(typeof(TickForwardShort), target, method));
				else SetInitForward(4, (TickForward)Delegate.CreateDelegate(typeof(TickForward), target, method));
			}
			if (method2 != null)
			{
				if (toProp) SetTickForward(4, (TickForwardProperty)Delegate.CreateDelegate(typeof(TickForwardProperty), target, method2));
				else if (toShort2) SetTickForward(4, (TickForwardShort)Delegate.CreateDelegate(typeof(TickForwardShort), target, method2));
				else SetTickForward(4, (TickForward)Delegate.CreateDelegate(typeof(TickForward), target, method2));
			}
			if (method3 != null)
			{
				if (toProp2) SetResetForward(4, (ResetForwardProperty)Delegate.CreateDelegate(typeof(ResetForwardProperty), target, method3));
				else if (toShort3) SetResetForward(4, (ResetForwardShort)Delegate.CreateDelegate(typeof(ResetForwardShort), target, method3));
				else SetResetForward(4, (ResetForward)Delegate.CreateDelegate(typeof(ResetForward), target, method3));
			}
			
			toShort = false; toShort2 = false; toShort3 = false;
			toProp = false; toProp2 = false;
			
			// The same lookup for id 5, using the RandomRotateAction names.
			method = type.GetMethod("InitRandomRotateAction",
				BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod,
				null, new Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
			if (method == null || method.ReturnType != typeof(BehaveResult)) method = null;
			method2 = type.GetMethod("TickRandomRotateAction",
				BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod,
				null, new Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
			if (method2 == null || method2.ReturnType != typeof(BehaveResult)) method2 = null;
			method3 = type.GetMethod("ResetRandomRotateAction",
				BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod,
				null, new Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
			if (method3 == null || method3.ReturnType != typeof(void)) method3 = null;
			if (method == null)
			{
				method = type.GetMethod("InitRandomRotateAction",
					BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod,
					null, new Type[] { typeof(Tree) }, null);
				if (method == null || method.ReturnType != typeof(BehaveResult)) method = null;
				toShort = (method != null);
			}
			if (method2 == null)
			{
				method2 = type.GetMethod("TickRandomRotateAction",
					BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod,
					null, new Type[] { typeof(Tree) }, null);
				if (method2 == null || method2.ReturnType != typeof(BehaveResult)) method2 = null;
				toShort2 = (method2 != null);
			}
			if (method3 == null)
			{
				method3 = type.GetMethod("ResetRandomRotateAction",
					BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod,
					null, new Type[] { typeof(Tree) }, null);
				if (method3 == null || method3.ReturnType != typeof(void)) method3 = null;
				toShort3 = (method3 != null);
			}
			property = type.GetProperty("RandomRotateAction",
				BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod,
				null, typeof(BehaveResult), new Type[] {}, null);
			if (property != null)
			{
				if (method2 == null)
				{
					method2 = property.GetGetMethod();
					toProp = true;
				}
				if (method3 == null)
				{
					method3 = property.GetSetMethod();
					toProp2 = true;
				}
			}
			if (method != null)
			{
				if (toShort) SetInitForward(5, (TickForwardShort)Delegate.CreateDelegate(typeof(TickForwardShort), target, method));
				else SetInitForward(5, (TickForward)Delegate.CreateDelegate(typeof(TickForward), target, method));
			}
			if (method2 != null)
			{
				if (toProp) SetTickForward(5, (TickForwardProperty)Delegate.CreateDelegate(typeof(TickForwardProperty), target, method2));
				else if (toShort2) SetTickForward(5, (TickForwardShort)Delegate.CreateDelegate(typeof(TickForwardShort), target, method2));
				else SetTickForward(5, (TickForward)Delegate.CreateDelegate(typeof(TickForward), target, method2));
			}
			if (method3 != null)
			{
				if (toProp2) SetResetForward(5, (ResetForwardProperty)Delegate.CreateDelegate(typeof(ResetForwardProperty), target, method3));
				else if (toShort3) SetResetForward(5, (ResetForwardShort)Delegate.CreateDelegate(typeof(ResetForwardShort), target, method3));
				else SetResetForward(5, (ResetForward)Delegate.CreateDelegate(typeof(ResetForward), target, method3));
			}
			
			toShort = false; toShort2 = false; toShort3 = false;
			toProp = false; toProp2 = false;
			
			// Decorator id 15 uses Decorator rather than Action in its member names, and its
			// property is named DurationDecorator.
			method = type.GetMethod("InitDurationDecorator",
				BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod,
				null, new Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
			if (method == null || method.ReturnType != typeof(BehaveResult)) method = null;
			method2 = type.GetMethod("TickDurationDecorator",
				BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod,
				null, new Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
			if (method2 == null || method2.ReturnType != typeof(BehaveResult)) method2 = null;
			method3 = type.GetMethod("ResetDurationDecorator",
				BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod,
				null, new Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
			if (method3 == null || method3.ReturnType != typeof(void)) method3 = null;
			if (method == null)
			{
				method = type.GetMethod("InitDurationDecorator",
					BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod,
					null, new Type[] { typeof(Tree) }, null);
				if (method == null || method.ReturnType != typeof(BehaveResult)) method = null;
				toShort = (method != null);
			}
			if (method2 == null)
			{
				method2 = type.GetMethod("TickDurationDecorator",
					BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod,
					null, new Type[] { typeof(Tree) }, null);
				if (method2 == null || method2.ReturnType != typeof(BehaveResult)) method2 = null;
				toShort2 = (method2 != null);
			}
			if (method3 == null)
			{
				method3 = type.GetMethod("ResetDurationDecorator",
					BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod,
					null, new Type[] { typeof(Tree) }, null);
				if (method3 == null || method3.ReturnType != typeof(void)) method3 = null;
				toShort3 = (method3 != null);
			}
			property = type.GetProperty("DurationDecorator",
				BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod,
				null, typeof(BehaveResult), new Type[] {}, null);
			if (property != null)
			{
				if (method2 == null)
				{
					method2 = property.GetGetMethod();
					toProp = true;
				}
				if (method3 == null)
				{
					method3 = property.GetSetMethod();
					toProp2 = true;
				}
			}
			if (method != null)
			{
				if (toShort) SetInitForward(15, (TickForwardShort)Delegate.CreateDelegate(typeof(TickForwardShort), target, method));
				else SetInitForward(15, (TickForward)Delegate.CreateDelegate(typeof(TickForward), target, method));
			}
			if (method2 != null)
			{
				if (toProp) SetTickForward(15, (TickForwardProperty)Delegate.CreateDelegate(typeof(TickForwardProperty), target, method2));
				else if (toShort2) SetTickForward(15, (TickForwardShort)Delegate.CreateDelegate(typeof(TickForwardShort), target, method2));
				else SetTickForward(15, (TickForward)Delegate.CreateDelegate(typeof(TickForward), target, method2));
			}
			if (method3 != null)
			{
				if (toProp2) SetResetForward(15, (ResetForwardProperty)Delegate.CreateDelegate(typeof(ResetForwardProperty), target, method3));
				else if (toShort3) SetResetForward(15, (ResetForwardShort)Delegate.CreateDelegate(typeof(ResetForwardShort), target, method3));
				else SetResetForward(15, (ResetForward)Delegate.CreateDelegate(typeof(ResetForward), target, method3));
			}
			
		}
	}
	#endregion

	#region TickRoutines
	/// <summary>
	/// Priority selector at the root of the tree. On a fresh pass (init0 true), the agent's
	/// SelectTopPriority is given the array { 0, 3 }. PriorityOutput1 selects the Tick8 sequence
	/// and PriorityOutput2 the Tick9 sequence; any other answer fails without ticking a child.
	/// While the chosen branch runs, init0 stays false, so idx0 keeps the branch and no new choice
	/// is made.
	/// </summary>
	private BehaveResult Tick0(Behave.Runtime.IAgent agent, Tree sender, object data)
	{
		// Marks this node as ticked, so Reset0 will act.
		rst0 = true;
		if (init0)
		{
			switch ((BLBehaviourLibrary.PriorityType)agent.SelectTopPriority(sender, new int[] { 0, 3 } ))
			{
				case BLBehaviourLibrary.PriorityType.PriorityOutput1: idx0 = 8; break;
				case BLBehaviourLibrary.PriorityType.PriorityOutput2: idx0 = 9; break;
				case BLBehaviourLibrary.PriorityType.Unknown: return BehaveResult.Failure;
				default: return BehaveResult.Failure;
			}
		}
		// Failure is the default if idx0 holds neither 8 nor 9.
		BehaveResult result = BehaveResult.Failure;
		switch (idx0)
		{
			case 8: result = Tick8(agent, sender, data); break;
			case 9: result = Tick9(agent, sender, data); break;
		}
		// When the branch finishes either way, Reset0 re-arms init0, so the next tick chooses
		// again. Running only clears init0.
		switch (result)
		{
			case BehaveResult.Success: Reset0(agent, sender, data); return BehaveResult.Success;
			case BehaveResult.Failure: Reset0(agent, sender, data); return BehaveResult.Failure;
			case BehaveResult.Running: init0 = false; return BehaveResult.Running;
		}
		return BehaveResult.Failure;
	}

	/// <summary>
	/// Does nothing unless Tick0 ran since the last reset. Both branches are reset, but the rst
	/// guard of the branch that was not ticked turns its call into a no-op.
	/// </summary>
	private void Reset0(Behave.Runtime.IAgent agent, Tree sender, object data)
	{
		if (!rst0) return;
		init0 = true;
		idx0 = 0;
		Reset8(agent, sender, data);
		Reset9(agent, sender, data);
		rst0 = false;
	}
	
	/// <summary>
	/// Leaf: action 1 with string "swim" and float 0. init1 turns false while the action returns
	/// Running and back to true when it ends, so only the first tick of each run is an init tick.
	/// </summary>
	private BehaveResult Tick1(Behave.Runtime.IAgent agent, Tree sender, object data)
	{
		rst1 = true;
		BehaveResult result = sender.TickAgent(agent, 1, init1, 
			sender, "swim", 0, data);
		// Written on the sender after the call, so the sender records the last ticked action even
		// when this tree is not the sender.
		sender.LastTickedAction = 1;
		init1 = (result != BehaveResult.Running);
		if (result == BehaveResult.Success) { Reset1(agent, sender, data); return BehaveResult.Success; }
		if (result == BehaveResult.Failure) { Reset1(agent, sender, data); return BehaveResult.Failure; }
		return BehaveResult.Running;
	}

	/// <summary>
	/// Sends a reset for action 1 only if Tick1 ran since the last reset, so ResetAgent is never
	/// called for a leaf that did not start.
	/// </summary>
	private void Reset1(Behave.Runtime.IAgent agent, Tree sender, object data)
	{
		if (!rst1) return;
		init1 = true;
		// Passes the same "swim" and 0 as the tick call.
		sender.ResetAgent(agent, 1, 
			sender, "swim", 0, data);
		rst1 = false;
	}
	
	/// <summary>
	/// Decorator 15 with float 1, guarding the RandomRotate leaf Tick3. The decorator's own result
	/// is read first. Success runs the child once and passes its outcome up. Failure ends the node
	/// with Success and does not tick the child. Running ticks the child and keeps the node Running
	/// whatever the child returns.
	/// </summary>
	private BehaveResult Tick2(Behave.Runtime.IAgent agent, Tree sender, object data)
	{
		rst2 = true;
		BehaveResult result = sender.TickAgent(agent, 15, init2, 
			sender, "", 1, data);
		sender.LastTickedDecorator = 15;
		
		switch (result)
		{
			case BehaveResult.Success: switch (Tick3(agent, sender, data)){ case BehaveResult.Success: Reset2(agent, sender, data); return BehaveResult.Success; case BehaveResult.Failure: Reset2(agent, sender, data); return BehaveResult.Failure; default: init2 = false; return BehaveResult.Running; }
			// A decorator Failure becomes Success for this node, so the enclosing Tick8 sequence
			// counts it as a finished step.
			case BehaveResult.Failure: Reset2(agent, sender, data); return BehaveResult.Success;
			// The goto jumps to the inner switch's Success case, so a child Failure is treated
			// like a Success. While the decorator runs, a finished child is reset and starts over
			// with an init tick next time. For example, with RandomRotate succeeding on three
			// ticks in a row, it is restarted each time, and Tick2 reports Running until the
			// decorator stops returning Running.
			default: switch(Tick3(agent, sender, data)) { case BehaveResult.Success: Reset3(agent, sender, data); break; case BehaveResult.Failure: goto case BehaveResult.Success; } init2 = false; return BehaveResult.Running;
		}
	}

	/// <summary>
	/// Resets the decorator with its own parameters and then the child, so a reset arriving mid-run
	/// also stops RandomRotate.
	/// </summary>
	private void Reset2(Behave.Runtime.IAgent agent, Tree sender, object data)
	{
		if (!rst2) return;
		init2 = true;
		sender.ResetAgent(agent, 15, 
			sender, "", 1, data);
		Reset3(agent, sender, data);
		rst2 = false;
	}
	
	/// <summary>
	/// Leaf: action 5 with an empty string and float 0, ticked only from Tick2.
	/// </summary>
	private BehaveResult Tick3(Behave.Runtime.IAgent agent, Tree sender, object data)
	{
		rst3 = true;
		BehaveResult result = sender.TickAgent(agent, 5, init3, 
			sender, "", 0, data);
		sender.LastTickedAction = 5;
		init3 = (result != BehaveResult.Running);
		if (result == BehaveResult.Success) { Reset3(agent, sender, data); return BehaveResult.Success; }
		if (result == BehaveResult.Failure) { Reset3(agent, sender, data); return BehaveResult.Failure; }
		return BehaveResult.Running;
	}

	private void Reset3(Behave.Runtime.IAgent agent, Tree sender, object data)
	{
		if (!rst3) return;
		init3 = true;
		sender.ResetAgent(agent, 5, 
			sender, "", 0, data);
		rst3 = false;
	}
	
	/// <summary>
	/// Same action 1 call as Tick1, but with its own init4 and rst4 flags, so each branch tracks
	/// its own run.
	/// </summary>
	private BehaveResult Tick4(Behave.Runtime.IAgent agent, Tree sender, object data)
	{
		rst4 = true;
		BehaveResult result = sender.TickAgent(agent, 1, init4, 
			sender, "swim", 0, data);
		sender.LastTickedAction = 1;
		init4 = (result != BehaveResult.Running);
		if (result == BehaveResult.Success) { Reset4(agent, sender, data); return BehaveResult.Success; }
		if (result == BehaveResult.Failure) { Reset4(agent, sender, data); return BehaveResult.Failure; }
		return BehaveResult.Running;
	}

	private void Reset4(Behave.Runtime.IAgent agent, Tree sender, object data)
	{
		if (!rst4) return;
		init4 = true;
		sender.ResetAgent(agent, 1, 
			sender, "swim", 0, data);
		rst4 = false;
	}
	
	/// <summary>
	/// Decorator 15 with float 1.5 around the WalkRandomDir leaf Tick6. Its results are mapped the
	/// same way as in Tick2.
	/// </summary>
	private BehaveResult Tick5(Behave.Runtime.IAgent agent, Tree sender, object data)
	{
		rst5 = true;
		BehaveResult result = sender.TickAgent(agent, 15, init5, 
			sender, "", 1.5f, data);
		sender.LastTickedDecorator = 15;
		
		switch (result)
		{
			case BehaveResult.Success: switch (Tick6(agent, sender, data)){ case BehaveResult.Success: Reset5(agent, sender, data); return BehaveResult.Success; case BehaveResult.Failure: Reset5(agent, sender, data); return BehaveResult.Failure; default: init5 = false; return BehaveResult.Running; }
			// As in Tick2, a decorator Failure is reported as Success so the Tick9 sequence moves
			// on to Tick7.
			case BehaveResult.Failure: Reset5(agent, sender, data); return BehaveResult.Success;
			// The child restarts each time it finishes while the decorator keeps returning
			// Running.
			default: switch(Tick6(agent, sender, data)) { case BehaveResult.Success: Reset6(agent, sender, data); break; case BehaveResult.Failure: goto case BehaveResult.Success; } init5 = false; return BehaveResult.Running;
		}
	}

	/// <summary>
	/// Resets the decorator with float 1.5, then the WalkRandomDir leaf.
	/// </summary>
	private void Reset5(Behave.Runtime.IAgent agent, Tree sender, object data)
	{
		if (!rst5) return;
		init5 = true;
		sender.ResetAgent(agent, 15, 
			sender, "", 1.5f, data);
		Reset6(agent, sender, data);
		rst5 = false;
	}
	
	/// <summary>
	/// Leaf: action 2 with an empty string and float 1.
	/// </summary>
	private BehaveResult Tick6(Behave.Runtime.IAgent agent, Tree sender, object data)
	{
		rst6 = true;
		BehaveResult result = sender.TickAgent(agent, 2, init6, 
			sender, "", 1, data);
		sender.LastTickedAction = 2;
		init6 = (result != BehaveResult.Running);
		if (result == BehaveResult.Success) { Reset6(agent, sender, data); return BehaveResult.Success; }
		if (result == BehaveResult.Failure) { Reset6(agent, sender, data); return BehaveResult.Failure; }
		return BehaveResult.Running;
	}

	private void Reset6(Behave.Runtime.IAgent agent, Tree sender, object data)
	{
		if (!rst6) return;
		init6 = true;
		sender.ResetAgent(agent, 2, 
			sender, "", 1, data);
		rst6 = false;
	}
	
	/// <summary>
	/// Leaf: action 4 with an empty string and float 0, the last step of the Tick9 sequence.
	/// </summary>
	private BehaveResult Tick7(Behave.Runtime.IAgent agent, Tree sender, object data)
	{
		rst7 = true;
		BehaveResult result = sender.TickAgent(agent, 4, init7, 
			sender, "", 0, data);
		sender.LastTickedAction = 4;
		init7 = (result != BehaveResult.Running);
		if (result == BehaveResult.Success) { Reset7(agent, sender, data); return BehaveResult.Success; }
		if (result == BehaveResult.Failure) { Reset7(agent, sender, data); return BehaveResult.Failure; }
		return BehaveResult.Running;
	}

	private void Reset7(Behave.Runtime.IAgent agent, Tree sender, object data)
	{
		if (!rst7) return;
		init7 = true;
		sender.ResetAgent(agent, 4, 
			sender, "", 0, data);
		rst7 = false;
	}
	
	/// <summary>
	/// Sequence of Tick1 then Tick2. A child Success advances idx8 but returns Running, so the next
	/// child starts on the following tick. For example, Tick1 succeeding on one tick and Tick2 on
	/// the next gives Running, then Success. Any child Failure resets the sequence and fails it.
	/// </summary>
	private BehaveResult Tick8(Behave.Runtime.IAgent agent, Tree sender, object data)
	{
		rst8 = true;
		BehaveResult result;
		switch (idx8)
		{
			case 0: result = Tick1(agent, sender, data); break;
			case 1: result = Tick2(agent, sender, data); break;
			// An index past the last child resets the sequence and reports Success.
			default: Reset8(agent, sender, data); return BehaveResult.Success;
		}
		
		switch (result)
		{
			case BehaveResult.Success: idx8++; if (idx8 >= 2) { Reset8(agent, sender, data); return BehaveResult.Success; } return BehaveResult.Running;
			case BehaveResult.Failure: Reset8(agent, sender, data); return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	/// <summary>
	/// Rewinds to the first child and resets both children. Each child's rst guard skips it if it
	/// was not ticked since its last reset.
	/// </summary>
	private void Reset8(Behave.Runtime.IAgent agent, Tree sender, object data)
	{
		if (!rst8) return;
		idx8 = 0;
		Reset1(agent, sender, data);
		Reset2(agent, sender, data);
		rst8 = false;
	}
	
	/// <summary>
	/// Sequence of Tick4, Tick5 and Tick7, stepped like Tick8. If each child succeeds in one tick,
	/// the three ticks give Running, Running, then Success, since idx9 reaches 3 on the last.
	/// </summary>
	private BehaveResult Tick9(Behave.Runtime.IAgent agent, Tree sender, object data)
	{
		rst9 = true;
		BehaveResult result;
		switch (idx9)
		{
			case 0: result = Tick4(agent, sender, data); break;
			case 1: result = Tick5(agent, sender, data); break;
			case 2: result = Tick7(agent, sender, data); break;
			default: Reset9(agent, sender, data); return BehaveResult.Success;
		}
		
		switch (result)
		{
			case BehaveResult.Success: idx9++; if (idx9 >= 3) { Reset9(agent, sender, data); return BehaveResult.Success; } return BehaveResult.Running;
			case BehaveResult.Failure: Reset9(agent, sender, data); return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	/// <summary>
	/// Rewinds to the first child and resets all three children. Their rst guards skip any child
	/// that has not run.
	/// </summary>
	private void Reset9(Behave.Runtime.IAgent agent, Tree sender, object data)
	{
		if (!rst9) return;
		idx9 = 0;
		Reset4(agent, sender, data);
		Reset5(agent, sender, data);
		Reset7(agent, sender, data);
		rst9 = false;
	}
	
	/// <summary>
	/// idx0 holds the chosen branch (8 or 9, and 0 after a reset). idx8 and idx9 hold the current
	/// child index of each sequence. Each rst flag is set when its Tick routine runs and cleared
	/// when its Reset routine runs, so a repeated or cascaded reset is a no-op.
	/// </summary>
	private int idx0;
	private bool rst0 = false;
	private bool rst1 = false;
	private bool rst2 = false;
	private bool rst3 = false;
	private bool rst4 = false;
	private bool rst5 = false;
	private bool rst6 = false;
	private bool rst7 = false;
	private int idx8;
	private bool rst8 = false;
	private int idx9;
	private bool rst9 = false;
	#endregion
	#endregion
}
