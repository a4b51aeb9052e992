/*
 * Runs a fixed behaviour tree for an agent. A root selector asks the agent to pick one of two
 * sequences, and each tick walks down to the leaf actions and the decorator, sending them through
 * TickAgent and ResetAgent. The first sequence starts an animation with "idle" and then runs a
 * wait action. The second starts one with "walk", runs a random-direction walk under a duration
 * decorator, and then runs a stop action. Each node keeps its progress in fields on this instance,
 * so a node that returns Running resumes at the same child on the next Tick, and Reset unwinds
 * only the nodes ticked since their last reset.
 */
using Behave.Debugger;
using Behave.Runtime;

public class BTBehaviourLibraryT13 : Behave.Runtime.Tree
{
	/// <summary>
	/// Index of the node most recently entered by a TickN method, set through SetActiveComponent;
	/// it is -1 until the first tick.
	/// </summary>
	private int activeComponent = -1;

	/// <summary>
	/// Leaf node id of the TickAgent or ResetAgent call in progress, and -1 otherwise.
	/// </summary>
	private int activeID = -1;

	/// <summary>
	/// Parameter values for the leaf being ticked or reset; TickAgent and ResetAgent clear them
	/// back to empty and zero when they finish.
	/// </summary>
	private string activeStringParameter = string.Empty;

	private float activeFloatParameter;

	private Behave.Runtime.IAgent activeAgent;

	private object activeData;

	private BLBehaviourLibrary.ContextType activeContext = BLBehaviourLibrary.ContextType.Unknown;

	private Behave.Runtime.Tree activeReferenceTree;

	private float lastTickTime;

	/// <summary>
	/// Both the LastTickedAction and LastTickedDecorator setters write this field, so it holds the
	/// id from whichever setter ran most recently.
	/// </summary>
	private int lastTicked;

	private BLBehaviourLibrary.ActionType lastTickedAction = BLBehaviourLibrary.ActionType.Unknown;

	private BLBehaviourLibrary.DecoratorType lastTickedDecorator = BLBehaviourLibrary.DecoratorType.Unknown;

	/// <summary>
	/// Set for the duration of Tick. While it is set, Reset only raises resetRequest, and Tick runs
	/// the real reset after the tree returns.
	/// </summary>
	private bool tickActive;

	private bool resetRequest;

	private bool init;

	/// <summary>
	/// Only the agent-taking constructor sets this to true. The parameterless constructor leaves it
	/// false, so SetActiveComponent then skips debugger updates.
	/// </summary>
	private bool m_DidRegisterDebug;

	private bool m_Plugged = true;

	/// <summary>
	/// Per-leaf delegates. The AIF and DIF fields run when a leaf starts, the ATF and DTF fields
	/// run on every tick, and the ARF and DRF fields run on reset. A null field makes TickAgent and
	/// ResetAgent fall back to the agent's own methods.
	/// </summary>
	private Behave.Runtime.TickForward AIFStop;

	private Behave.Runtime.TickForward ATFStop;

	private Behave.Runtime.ResetForward ARFStop;

	private Behave.Runtime.TickForward AIFWait;

	private Behave.Runtime.TickForward ATFWait;

	private Behave.Runtime.ResetForward ARFWait;

	private Behave.Runtime.TickForward AIFStartAnimation;

	private Behave.Runtime.TickForward ATFStartAnimation;

	private Behave.Runtime.ResetForward ARFStartAnimation;

	private Behave.Runtime.TickForward AIFWalkRandomDir;

	private Behave.Runtime.TickForward ATFWalkRandomDir;

	private Behave.Runtime.ResetForward ARFWalkRandomDir;

	private Behave.Runtime.TickForward DIFDuration;

	private Behave.Runtime.TickForward DTFDuration;

	private Behave.Runtime.ResetForward DRFDuration;

	/// <summary>
	/// Per-node state, numbered like the TickN methods. initN is true when the next tick of node N
	/// is its first since reset, idxN is the current child of a selector or sequence, and rstN
	/// marks that node N has been ticked and must be unwound by ResetN.
	/// </summary>
	private bool init0 = true;

	private int idx0;

	private bool rst0;

	private int idx1;

	private bool rst1;

	private bool init2 = true;

	private bool rst2;

	private bool init3 = true;

	private bool rst3;

	private int idx4;

	private bool rst4;

	private bool init5 = true;

	private bool rst5;

	private bool init6 = true;

	private bool rst6;

	private bool init7 = true;

	private bool rst7;

	private bool init8 = true;

	private bool rst8;

	internal BTBehaviourLibraryT13(Behave.Runtime.IAgent agent, bool reflectAgent) : base()
	{
		Behave.Runtime.Core.Init();
		
		Behave.Debugger.Debugging.Register(this, agent);
		m_DidRegisterDebug = true;
		base.Init(agent);
		if (reflectAgent)
		{
			ReflectForwards(agent);
		}
	}

	internal BTBehaviourLibraryT13(Behave.Runtime.IAgent agent) : this(agent, true)
	{
	}

	/// <summary>
	/// Skips reflection for this agent type. The delegates stay null, so TickAgent and ResetAgent
	/// call its typed Init, Tick and Reset methods directly.
	/// </summary>
	internal BTBehaviourLibraryT13(BABehaviourLibrary_BehaviourImpl agent) : this(agent, false)
	{
	}

	/// <summary>
	/// Builds a tree with no agent and no debugger registration; forwards can still be supplied
	/// through the Set*Forward methods.
	/// </summary>
	internal BTBehaviourLibraryT13() : base()
	{
		Behave.Runtime.Core.Init();
	}

	public override System.Type LibraryActions
	{
		get
		{
			return typeof(BLBehaviourLibrary.ActionType);
		}
	}

	public override int ActiveContext
	{
		set
		{
			activeContext = (BLBehaviourLibrary.ContextType) value;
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

	public override object ActiveData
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
			lastTickedAction = (BLBehaviourLibrary.ActionType) value;
			lastTicked = (int) lastTickedAction;
		}
	}

	public override int LastTickedDecorator
	{
		set
		{
			lastTickedDecorator = (BLBehaviourLibrary.DecoratorType) value;
			lastTicked = (int) lastTickedDecorator;
		}
	}

	public override string Name
	{
		get
		{
			return "MOB/GoblinWander";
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

	/// <summary>
	/// Removes this tree from the debugger when the garbage collector finalizes it.
	/// </summary>
	~BTBehaviourLibraryT13()
	{
		Behave.Debugger.Debugging.Unregister(this);
	}

	public override byte[] AssetData
	{
		get
		{
			// Asks the library for its asset bytes under index 13, passing this tree along.
			return BLBehaviourLibrary.TreeAssetData(13, this);
		}
	}

	public override bool Plugged
	{
		set
		{
			m_Plugged = value;
		}
		get
		{
			return m_Plugged;
		}
	}

	/// <summary>
	/// Records which node is being entered and clears the reference tree. When this tree is
	/// registered, it also tells the debugger to refresh.
	/// </summary>
	private void SetActiveComponent(int id)
	{
		activeComponent = id;
	
		activeReferenceTree = null;
	
		if (activeReferenceTree != null && activeReferenceTree.ID == 0)
		{
			Behave.Debugger.Debugging.RegisterReferenceTree(activeReferenceTree);
		}
	
		if(m_DidRegisterDebug)
		{
			Behave.Debugger.Debugging.Update(this);
		}
	}

	public override Behave.Runtime.BehaveResult Tick(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		// The agent and data are visible through ActiveAgent and ActiveData only while the tree
		// runs, and are cleared afterwards.
		tickActive = true;
		activeAgent = agent;
		activeData = data;
		lastTickTime = Behave.Runtime.Resources.Time;
	
		Behave.Runtime.BehaveResult result = Tick0(sender);
	
		activeData = null;
		activeAgent = null;
		tickActive = false;
		// A Reset requested during Tick0 was only flagged. It runs now, with tickActive already
		// cleared so it is not deferred again, and the result already computed is still returned.
		if (resetRequest)
		{
			Reset(agent, sender, data);
		}
		return result;
	}

	public override void Reset(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		// A reset in the middle of a tick would clear node state that Tick0 is still using, so it
		// is postponed until Tick ends.
		if (tickActive)
		{
			resetRequest = true;
			return;
		}
		resetRequest = false;
		activeAgent = agent;
		activeData = data;
	
		// Reset tree only components that were processed
		Reset0(sender);
	
		activeData = null;
		activeAgent = null;
		// Clears the last-ticked and context markers so that nothing from the finished run is
		// reported.
		lastTickedAction = BLBehaviourLibrary.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibrary.DecoratorType.Unknown;
		activeContext = BLBehaviourLibrary.ContextType.Unknown;
	}

	/// <summary>
	/// Runs one leaf by node id. On init, the start handler runs first; a Failure from it ends the
	/// call with Failure and the tick handler never runs. Otherwise the tick handler's result is
	/// returned. Each handler is the forward delegate if one is set, else the typed method on
	/// BABehaviourLibrary_BehaviourImpl. For any other agent, init does nothing and the tick goes
	/// to the agent's generic Tick.
	/// </summary>
	public override Behave.Runtime.BehaveResult TickAgent(int id, bool init, Behave.Runtime.Tree @sender, string stringParameter, float floatParameter)
	{
		Behave.Runtime.BehaveResult result = Behave.Runtime.BehaveResult.Success;
	
		activeID = id;
		this.init = init;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		// Ids map as follows: 23 Stop, 26 Wait, 21 StartAnimation, 27 WalkRandomDir and 29
		// Duration decorator. Any other id logs an error and fails.
		switch (id)
		{
			case 23:
				if (init)
				{
					if (AIFStop != null)
					{
						if (AIFStop(@sender) == Behave.Runtime.BehaveResult.Failure)
						{
							result = Behave.Runtime.BehaveResult.Failure;
							// This break leaves the switch, so the tick handler is skipped and the
							// result stays Failure.
							break;
						}
					}
					else if (@sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl && ((BABehaviourLibrary_BehaviourImpl) @sender.ActiveAgent).InitStopAction(@sender) == Behave.Runtime.BehaveResult.Failure)
					{
						result = Behave.Runtime.BehaveResult.Failure;
						break;
					}
				}
				if (ATFStop != null)
				{
					result = ATFStop(@sender);
				}
				else if (@sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
				{
					result = ((BABehaviourLibrary_BehaviourImpl) @sender.ActiveAgent).TickStopAction(@sender);
				}
				else
				{
					result = @sender.ActiveAgent.Tick(@sender);
				}
				break;
			case 26:
				if (init)
				{
					if (AIFWait != null)
					{
						if (AIFWait(@sender) == Behave.Runtime.BehaveResult.Failure)
						{
							result = Behave.Runtime.BehaveResult.Failure;
							break;
						}
					}
					else if (@sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl && ((BABehaviourLibrary_BehaviourImpl) @sender.ActiveAgent).InitWaitAction(@sender) == Behave.Runtime.BehaveResult.Failure)
					{
						result = Behave.Runtime.BehaveResult.Failure;
						break;
					}
				}
				if (ATFWait != null)
				{
					result = ATFWait(@sender);
				}
				else if (@sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
				{
					result = ((BABehaviourLibrary_BehaviourImpl) @sender.ActiveAgent).TickWaitAction(@sender);
				}
				else
				{
					result = @sender.ActiveAgent.Tick(@sender);
				}
				break;
			case 21:
				if (init)
				{
					if (AIFStartAnimation != null)
					{
						if (AIFStartAnimation(@sender) == Behave.Runtime.BehaveResult.Failure)
						{
							result = Behave.Runtime.BehaveResult.Failure;
							break;
						}
					}
					else if (@sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl && ((BABehaviourLibrary_BehaviourImpl) @sender.ActiveAgent).InitStartAnimationAction(@sender) == Behave.Runtime.BehaveResult.Failure)
					{
						result = Behave.Runtime.BehaveResult.Failure;
						break;
					}
				}
				if (ATFStartAnimation != null)
				{
					result = ATFStartAnimation(@sender);
				}
				else if (@sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
				{
					result = ((BABehaviourLibrary_BehaviourImpl) @sender.ActiveAgent).TickStartAnimationAction(@sender);
				}
				else
				{
					result = @sender.ActiveAgent.Tick(@sender);
				}
				break;
			case 27:
				if (init)
				{
					if (AIFWalkRandomDir != null)
					{
						if (AIFWalkRandomDir(@sender) == Behave.Runtime.BehaveResult.Failure)
						{
							result = Behave.Runtime.BehaveResult.Failure;
							break;
						}
					}
					else if (@sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl && ((BABehaviourLibrary_BehaviourImpl) @sender.ActiveAgent).InitWalkRandomDirAction(@sender) == Behave.Runtime.BehaveResult.Failure)
					{
						result = Behave.Runtime.BehaveResult.Failure;
						break;
					}
				}
				if (ATFWalkRandomDir != null)
				{
					result = ATFWalkRandomDir(@sender);
				}
				else if (@sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
				{
					result = ((BABehaviourLibrary_BehaviourImpl) @sender.ActiveAgent).TickWalkRandomDirAction(@sender);
				}
				else
				{
					result = @sender.ActiveAgent.Tick(@sender);
				}
				break;
			case 29:
				if (init)
				{
					if (DIFDuration != null)
					{
						if (DIFDuration(@sender) == Behave.Runtime.BehaveResult.Failure)
						{
							result = Behave.Runtime.BehaveResult.Failure;
							break;
						}
					}
					else if (@sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl && ((BABehaviourLibrary_BehaviourImpl) @sender.ActiveAgent).InitDurationDecorator(@sender) == Behave.Runtime.BehaveResult.Failure)
					{
						result = Behave.Runtime.BehaveResult.Failure;
						break;
					}
				}
				if (DTFDuration != null)
				{
					result = DTFDuration(@sender);
				}
				else if (@sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
				{
					result = ((BABehaviourLibrary_BehaviourImpl) @sender.ActiveAgent).TickDurationDecorator(@sender);
				}
				else
				{
					result = @sender.ActiveAgent.Tick(@sender);
				}
				break;
			default:
				Behave.Runtime.Resources.LogError("Tree evaluation error: Invalid ID: " + id);
				result = Behave.Runtime.BehaveResult.Failure;
				break;
		}
	
		// The parameters are meaningful only during the handler call, so they are cleared here.
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0.0f;
	
		// For action ids, a debugger override recorded for this sender and action name replaces
		// whatever the handler returned.
		if (BLBehaviourLibrary.IsAction(id))
		{
			var debugKey = ((BLBehaviourLibrary.ActionType) id).ToString();
			if(Behave.Debugger.Debugging.HasOverride(@sender, debugKey))
			{
				result = Behave.Debugger.Debugging.GetOverride(@sender, debugKey);
			}
		}
	
		return result;
	}

	/// <summary>
	/// Resets one leaf by id. A set reset delegate is called on its own and returns early, skipping
	/// the agent's generic Reset. Otherwise the typed reset runs when the agent is
	/// BABehaviourLibrary_BehaviourImpl, and the generic Reset follows in every case, including ids
	/// with no case.
	/// </summary>
	public override void ResetAgent(int id, Behave.Runtime.Tree @sender, string stringParameter, float floatParameter)
	{
		activeID = id;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
	
		switch (id)
		{
			case 23:
				if (ARFStop != null)
				{
					ARFStop(@sender);
					activeID = -1;
					return;
				}
				if (@sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
				{
					((BABehaviourLibrary_BehaviourImpl) @sender.ActiveAgent).ResetStopAction(@sender);
				}
				break;
			case 26:
				if (ARFWait != null)
				{
					ARFWait(@sender);
					activeID = -1;
					return;
				}
				if (@sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
				{
					((BABehaviourLibrary_BehaviourImpl) @sender.ActiveAgent).ResetWaitAction(@sender);
				}
				break;
			case 21:
				if (ARFStartAnimation != null)
				{
					ARFStartAnimation(@sender);
					activeID = -1;
					return;
				}
				if (@sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
				{
					((BABehaviourLibrary_BehaviourImpl) @sender.ActiveAgent).ResetStartAnimationAction(@sender);
				}
				break;
			case 27:
				if (ARFWalkRandomDir != null)
				{
					ARFWalkRandomDir(@sender);
					activeID = -1;
					return;
				}
				if (@sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
				{
					((BABehaviourLibrary_BehaviourImpl) @sender.ActiveAgent).ResetWalkRandomDirAction(@sender);
				}
				break;
			case 29:
				if (DRFDuration != null)
				{
					DRFDuration(@sender);
					activeID = -1;
					return;
				}
				if (@sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl)
				{
					((BABehaviourLibrary_BehaviourImpl) @sender.ActiveAgent).ResetDurationDecorator(@sender);
				}
				break;
		}
		
		@sender.ActiveAgent.Reset(@sender);
	
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0.0f;
	}

	/// <summary>
	/// Stores a start delegate for a leaf id and returns false for ids this tree does not contain.
	/// Passing null restores the fallback to the agent's methods.
	/// </summary>
	public override bool SetInitForward(int id, Behave.Runtime.TickForward init)
	{
		switch (id) {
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

	public override bool SetTickForward(int id, Behave.Runtime.TickForward tick)
	{
		switch (id) {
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

	public override bool SetResetForward(int id, Behave.Runtime.ResetForward reset)
	{
		switch (id) {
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

	/// <summary>
	/// Passes each leaf id with its base name to the base class, which does the binding. A null
	/// target is ignored.
	/// </summary>
	public override void ReflectForwards(object target)
	{
		if (target != null)
		{
			base.ReflectForwards(target, 23, "StopAction");
			base.ReflectForwards(target, 26, "WaitAction");
			base.ReflectForwards(target, 21, "StartAnimationAction");
			base.ReflectForwards(target, 27, "WalkRandomDirAction");
			base.ReflectForwards(target, 29, "DurationDecorator");
		}
	}

	private Behave.Runtime.BehaveResult Tick0(Behave.Runtime.Tree sender)
	{
		// The node is marked before anything else so that Reset0 unwinds it even when the tick
		// returns early.
		rst0 = true;
	
		SetActiveComponent(0);
	
		// This is a debugger breakpoint. When it is hit while the sender is plugged, the sender is
		// unplugged and Running is returned, pausing here; while the sender stays unplugged, later
		// hits pass through.
		if (Behave.Debugger.Debugging.ShouldBreak(this, 0))
		{
			var plugged = sender.Plugged;
			sender.Plugged = false;
			if (plugged)
			{
				return Behave.Runtime.BehaveResult.Running;
			}
		}
	
		// Selector
	
		if (init0)
		{
			// The priority choice is made only when the selector starts, and while a child returns
			// Running, idx0 keeps the earlier choice. PriorityOutput1 picks the idle sequence
			// (node 1), PriorityOutput2 picks the walk sequence (node 4), and anything else fails
			// at once.
			BLBehaviourLibrary.PriorityType priority = (BLBehaviourLibrary.PriorityType) sender.ActiveAgent.SelectTopPriority(
			sender
			, new int[]{
				0
				,
				1,
				0,
				2}
			);
	
			switch (priority)
			{
			case BLBehaviourLibrary.PriorityType.PriorityOutput1:
				idx0 = 1;
				break;
			case BLBehaviourLibrary.PriorityType.PriorityOutput2:
				idx0 = 4;
				break;
			case BLBehaviourLibrary.PriorityType.Unknown:
				return Behave.Runtime.BehaveResult.Failure;
			default:
				return Behave.Runtime.BehaveResult.Failure;
			}	
		}
	
		var selectorResult = Behave.Runtime.BehaveResult.Failure;
	
		switch (idx0)
		{
			case 1:
				selectorResult = Tick1(sender);
				break;			
			case 4:
				selectorResult = Tick4(sender);
				break;
		}
	
		// The chosen child's result becomes the selector's, and no other child is tried after a
		// Failure. Success and Failure both reset the selector, so the next Tick asks for a
		// priority again.
		switch (selectorResult)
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
		}
	
		return Behave.Runtime.BehaveResult.Failure;
	}

	/// <summary>
	/// The rstN guards make each ResetN do nothing for nodes not ticked since their last reset, so
	/// resetting the root calls ResetAgent only for leaves that actually ran.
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
		Reset4(sender);
		rst0 = false;
	}

	private Behave.Runtime.BehaveResult Tick1(Behave.Runtime.Tree sender)
	{
		rst1 = true;
	
		SetActiveComponent(1);
	
		if (Behave.Debugger.Debugging.ShouldBreak(this, 1))
		{
			var plugged = sender.Plugged;
			sender.Plugged = false;
			if (plugged)
			{
				return Behave.Runtime.BehaveResult.Running;
			}
		}
	
		// Sequence
	
		var sequenceResult = Behave.Runtime.BehaveResult.Failure;
	
		// idx1 selects the child to run: 0 is the "idle" animation and 1 is the wait.
		switch (idx1)
		{
			case 0:
				sequenceResult = Tick2(sender);
				break;			
			case 1:
				sequenceResult = Tick3(sender);
				break;
			default:
				Reset1(sender);
				return Behave.Runtime.BehaveResult.Success;
		}
	
		// A Running child matches no case here, so idx1 stays put and the next Tick resumes that
		// same child.
		switch (sequenceResult)
		{
			case Behave.Runtime.BehaveResult.Success:
				idx1++;
				if (idx1 >= 2)
				{
					Reset1(sender);
					return Behave.Runtime.BehaveResult.Success;
				}
				// After the first child succeeds, the wait starts in the same tick. For example,
				// on tick 1 the idle start succeeds, idx1 becomes 1 and Tick1 recurses to tick the
				// wait. If the wait also succeeds, idx1 reaches 2 and the sequence returns Success
				// within that one tick.
				if (idx1-1 == 0) return Tick1(sender);
				return Behave.Runtime.BehaveResult.Running;
			case Behave.Runtime.BehaveResult.Failure:
				Reset1(sender);
				return Behave.Runtime.BehaveResult.Failure;
		}
	
		return Behave.Runtime.BehaveResult.Running;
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
		rst1 = false;
	}

	private Behave.Runtime.BehaveResult Tick2(Behave.Runtime.Tree sender)
	{
		rst2 = true;
	
		SetActiveComponent(2);
	
		if (Behave.Debugger.Debugging.ShouldBreak(this, 2))
		{
			var plugged = sender.Plugged;
			sender.Plugged = false;
			if (plugged)
			{
				return Behave.Runtime.BehaveResult.Running;
			}
		}
	
		// Action
	
		var result = sender.TickAgent(
			/*node id*/21
			, init2
			, /*sender*/sender
			, /*string parameters*/"idle"
			, /*float parameters*/0.0f
			);
	
		// Cleared after the first call, so later ticks of this leaf skip its start handler until
		// Reset2 sets the flag again.
		init2 = false;
	
		sender.LastTickedAction = 21;
	
		if (result == Behave.Runtime.BehaveResult.Success)
		{
			Reset2(sender);
			return Behave.Runtime.BehaveResult.Success;
		}
		if (result == Behave.Runtime.BehaveResult.Failure)
		{
			Reset2(sender);
			return Behave.Runtime.BehaveResult.Failure;
		}
		return Behave.Runtime.BehaveResult.Running;
	}

	private void Reset2(Behave.Runtime.Tree sender)
	{
		if (!rst2)
		{
			return;
		}
	
		init2 = true;
		// The reset passes the same id and parameters as the tick, so the agent's reset handler
		// sees matching values.
		sender.ResetAgent(21, sender, "idle", 0.0f);
		rst2 = false;
	}

	private Behave.Runtime.BehaveResult Tick3(Behave.Runtime.Tree sender)
	{
		rst3 = true;
	
		SetActiveComponent(3);
	
		if (Behave.Debugger.Debugging.ShouldBreak(this, 3))
		{
			var plugged = sender.Plugged;
			sender.Plugged = false;
			if (plugged)
			{
				return Behave.Runtime.BehaveResult.Running;
			}
		}
	
		// Action
	
		var result = sender.TickAgent(
			/*node id*/26
			, init3
			, /*sender*/sender
			, /*string parameters*/string.Empty
			, /*float parameters*/1.0f
			);
	
		init3 = false;
	
		sender.LastTickedAction = 26;
	
		if (result == Behave.Runtime.BehaveResult.Success)
		{
			Reset3(sender);
			return Behave.Runtime.BehaveResult.Success;
		}
		if (result == Behave.Runtime.BehaveResult.Failure)
		{
			Reset3(sender);
			return Behave.Runtime.BehaveResult.Failure;
		}
		return Behave.Runtime.BehaveResult.Running;
	}

	private void Reset3(Behave.Runtime.Tree sender)
	{
		if (!rst3)
		{
			return;
		}
	
		init3 = true;
		sender.ResetAgent(26, sender, string.Empty, 1.0f);
		rst3 = false;
	}

	private Behave.Runtime.BehaveResult Tick4(Behave.Runtime.Tree sender)
	{
		rst4 = true;
	
		SetActiveComponent(4);
	
		if (Behave.Debugger.Debugging.ShouldBreak(this, 4))
		{
			var plugged = sender.Plugged;
			sender.Plugged = false;
			if (plugged)
			{
				return Behave.Runtime.BehaveResult.Running;
			}
		}
	
		// Sequence
	
		var sequenceResult = Behave.Runtime.BehaveResult.Failure;
	
		// There are three steps: the walk animation (node 5), the timed random walk (node 6) and
		// the stop (node 8).
		switch (idx4)
		{
			case 0:
				sequenceResult = Tick5(sender);
				break;			
			case 1:
				sequenceResult = Tick6(sender);
				break;			
			case 2:
				sequenceResult = Tick8(sender);
				break;
			default:
				Reset4(sender);
				return Behave.Runtime.BehaveResult.Success;
		}
	
		switch (sequenceResult)
		{
			case Behave.Runtime.BehaveResult.Success:
				idx4++;
				if (idx4 >= 3)
				{
					Reset4(sender);
					return Behave.Runtime.BehaveResult.Success;
				}
				// Each step that succeeds returns Running, so the next step starts only on the
				// next Tick. For example, if every step succeeds at once, ticks 1 and 2 return
				// Running with idx4 at 1 and then 2, and tick 3 runs the stop and returns Success.
				return Behave.Runtime.BehaveResult.Running;
			case Behave.Runtime.BehaveResult.Failure:
				Reset4(sender);
				return Behave.Runtime.BehaveResult.Failure;
		}
	
		return Behave.Runtime.BehaveResult.Running;
	}

	private void Reset4(Behave.Runtime.Tree sender)
	{
		if (!rst4)
		{
			return;
		}
	
		idx4 = 0;
		Reset5(sender);
		Reset6(sender);
		Reset8(sender);
		rst4 = false;
	}

	private Behave.Runtime.BehaveResult Tick5(Behave.Runtime.Tree sender)
	{
		rst5 = true;
	
		SetActiveComponent(5);
	
		if (Behave.Debugger.Debugging.ShouldBreak(this, 5))
		{
			var plugged = sender.Plugged;
			sender.Plugged = false;
			if (plugged)
			{
				return Behave.Runtime.BehaveResult.Running;
			}
		}
	
		// Action
	
		var result = sender.TickAgent(
			/*node id*/21
			, init5
			, /*sender*/sender
			, /*string parameters*/"walk"
			, /*float parameters*/0.0f
			);
	
		init5 = false;
	
		sender.LastTickedAction = 21;
	
		if (result == Behave.Runtime.BehaveResult.Success)
		{
			Reset5(sender);
			return Behave.Runtime.BehaveResult.Success;
		}
		if (result == Behave.Runtime.BehaveResult.Failure)
		{
			Reset5(sender);
			return Behave.Runtime.BehaveResult.Failure;
		}
		return Behave.Runtime.BehaveResult.Running;
	}

	private void Reset5(Behave.Runtime.Tree sender)
	{
		if (!rst5)
		{
			return;
		}
	
		init5 = true;
		sender.ResetAgent(21, sender, "walk", 0.0f);
		rst5 = false;
	}

	private Behave.Runtime.BehaveResult Tick6(Behave.Runtime.Tree sender)
	{
		rst6 = true;
	
		SetActiveComponent(6);
	
		if (Behave.Debugger.Debugging.ShouldBreak(this, 6))
		{
			var plugged = sender.Plugged;
			sender.Plugged = false;
			if (plugged)
			{
				return Behave.Runtime.BehaveResult.Running;
			}
		}
	
		// Decorator
	
		var result = sender.TickAgent(
			/*node id*/29
			, init6
			, /*sender*/sender
			, /*string parameters*/string.Empty
			, /*float parameters*/1.5f
			);
	
		// init6 is cleared only on the paths that return Running; the other paths set it back to
		// true through Reset6.
		sender.LastTickedDecorator = 29;
	
		switch (result)
		{
			// When the decorator succeeds, the walk is ticked once. The child's Success or Failure
			// then ends the node with that result and resets both the decorator and the child.
			case Behave.Runtime.BehaveResult.Success:
				var subResult = Tick7(sender);
				switch (subResult)
				{
					case Behave.Runtime.BehaveResult.Success:
						Reset6(sender);
						return Behave.Runtime.BehaveResult.Success;
					case Behave.Runtime.BehaveResult.Failure:
						Reset6(sender);
						return Behave.Runtime.BehaveResult.Failure;							
				}
				init6 = false;
				return Behave.Runtime.BehaveResult.Running;
			// A decorator Failure ends node 6 with Success, so the sequence moves on to the stop
			// step.
			case Behave.Runtime.BehaveResult.Failure:
				Reset6(sender);
				return Behave.Runtime.BehaveResult.Success;
			// While the decorator is Running, the walk is ticked anyway. If the walk finishes,
			// only the child is reset, so init7 is true again and the walk restarts on the next
			// tick while the node stays Running. For example, a walk that succeeds every tick is
			// restarted on every tick until the decorator returns Success or Failure.
			default:
				var subTicked2 = Tick7(sender);
				switch (subTicked2)
				{
					case Behave.Runtime.BehaveResult.Success:
					case Behave.Runtime.BehaveResult.Failure:
						Reset7(sender);
						break;
				}
				init6 = false;
				return Behave.Runtime.BehaveResult.Running;
		}
	}

	private void Reset6(Behave.Runtime.Tree sender)
	{
		if (!rst6)
		{
			return;
		}
	
		init6 = true;
		
		// Resets the decorator with its tick parameters and then the child; Reset7 does nothing if
		// the walk was already reset.
		sender.ResetAgent(29, sender, string.Empty, 1.5f);
		Reset7(sender);
		rst6 = false;
	}

	private Behave.Runtime.BehaveResult Tick7(Behave.Runtime.Tree sender)
	{
		rst7 = true;
	
		SetActiveComponent(7);
	
		if (Behave.Debugger.Debugging.ShouldBreak(this, 7))
		{
			var plugged = sender.Plugged;
			sender.Plugged = false;
			if (plugged)
			{
				return Behave.Runtime.BehaveResult.Running;
			}
		}
	
		// Action
	
		var result = sender.TickAgent(
			/*node id*/27
			, init7
			, /*sender*/sender
			, /*string parameters*/string.Empty
			, /*float parameters*/1.0f
			);
	
		init7 = false;
	
		sender.LastTickedAction = 27;
	
		if (result == Behave.Runtime.BehaveResult.Success)
		{
			Reset7(sender);
			return Behave.Runtime.BehaveResult.Success;
		}
		if (result == Behave.Runtime.BehaveResult.Failure)
		{
			Reset7(sender);
			return Behave.Runtime.BehaveResult.Failure;
		}
		return Behave.Runtime.BehaveResult.Running;
	}

	private void Reset7(Behave.Runtime.Tree sender)
	{
		if (!rst7)
		{
			return;
		}
	
		init7 = true;
		sender.ResetAgent(27, sender, string.Empty, 1.0f);
		rst7 = false;
	}

	private Behave.Runtime.BehaveResult Tick8(Behave.Runtime.Tree sender)
	{
		rst8 = true;
	
		SetActiveComponent(8);
	
		if (Behave.Debugger.Debugging.ShouldBreak(this, 8))
		{
			var plugged = sender.Plugged;
			sender.Plugged = false;
			if (plugged)
			{
				return Behave.Runtime.BehaveResult.Running;
			}
		}
	
		// Action
	
		var result = sender.TickAgent(
			/*node id*/23
			, init8
			, /*sender*/sender
			, /*string parameters*/string.Empty
			, /*float parameters*/0.0f
			);
	
		init8 = false;
	
		sender.LastTickedAction = 23;
	
		if (result == Behave.Runtime.BehaveResult.Success)
		{
			Reset8(sender);
			return Behave.Runtime.BehaveResult.Success;
		}
		if (result == Behave.Runtime.BehaveResult.Failure)
		{
			Reset8(sender);
			return Behave.Runtime.BehaveResult.Failure;
		}
		return Behave.Runtime.BehaveResult.Running;
	}

	private void Reset8(Behave.Runtime.Tree sender)
	{
		if (!rst8)
		{
			return;
		}
	
		init8 = true;
		// Uses the same id and zero parameter that Tick8 uses.
		sender.ResetAgent(23, sender, string.Empty, 0.0f);
		rst8 = false;
	}
}
