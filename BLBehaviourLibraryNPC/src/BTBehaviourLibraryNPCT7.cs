/*
 * Runs one fixed behaviour tree, named NPC/GoblinAgressive, each time Tick is called with an agent
 * and data. Tick0 and the numbered TickN and ResetN methods walk the tree node by node. Decorator
 * nodes call sender.TickAgent and sender.ResetAgent with a node id. Those calls use delegates
 * bound through SetInitForward, SetTickForward, SetResetForward or ReflectForwards, and fall back
 * to the agent's own Tick and Reset when none is bound. Reference nodes hand off to the nested
 * trees ref2, ref6 and ref8. Sequence indices and per-node rst and init flags persist between
 * ticks so Running nodes resume, while the agent and data are held only for the length of a Tick
 * or Reset call.
 */
using System;

public class BTBehaviourLibraryNPCT7 : Behave.Runtime.Tree
{
	/// <summary>
	/// Float parameter of the node that TickAgent or ResetAgent is dispatching right now. TickAgent
	/// sets it back to 0 when it finishes.
	/// </summary>
	private float activeFloatParameter;
	/// <summary>
	/// Agent and data passed to Tick or Reset, kept only while that call runs so node methods and
	/// subtrees can read them through ActiveAgent and ActiveData. Both are null between calls.
	/// </summary>
	private Behave.Runtime.IAgent activeAgent;
	private object activeData;
	/// <summary>
	/// Subtree of the current component, chosen by SetActiveComponent.
	/// </summary>
	private Behave.Runtime.Tree activeReferenceTree; // ref objects
	private float lastTickTime;
	private int lastTicked;
	/// <summary>
	/// tickActive is true only inside Tick. A Reset that arrives in that window sets resetRequest
	/// instead of resetting, and Tick performs the reset after traversal ends.
	/// </summary>
	private bool tickActive;
	private bool resetRequest;

	// init flags
	private bool init;

	// action and decorator forwards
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
	private Behave.Runtime.TickForward AIFSeekTarget;
	private Behave.Runtime.TickForward ATFSeekTarget;
	private Behave.Runtime.ResetForward ARFSeekTarget;
	private Behave.Runtime.TickForward AIFAttack;
	private Behave.Runtime.TickForward ATFAttack;
	private Behave.Runtime.ResetForward ARFAttack;
	private Behave.Runtime.TickForward AIFEvadeTarget;
	private Behave.Runtime.TickForward ATFEvadeTarget;
	private Behave.Runtime.ResetForward ARFEvadeTarget;
	private Behave.Runtime.TickForward DIFDuration;
	private Behave.Runtime.TickForward DTFDuration;
	private Behave.Runtime.ResetForward DRFDuration;
	private Behave.Runtime.TickForward DIFWhileTargetNotInRange;
	private Behave.Runtime.TickForward DTFWhileTargetNotInRange;
	private Behave.Runtime.ResetForward DRFWhileTargetNotInRange;
	private Behave.Runtime.TickForward DIFWhileTargetInRange;
	private Behave.Runtime.TickForward DTFWhileTargetInRange;
	private Behave.Runtime.ResetForward DRFWhileTargetInRange;
	private Behave.Runtime.TickForward DIFWhileHealth;
	private Behave.Runtime.TickForward DTFWhileHealth;
	private Behave.Runtime.ResetForward DRFWhileHealth;
	private Behave.Runtime.TickForward DIFWhileNotHealth;
	private Behave.Runtime.TickForward DTFWhileNotHealth;
	private Behave.Runtime.ResetForward DRFWhileNotHealth;
	
	/// <summary>
	/// Starts at -1 and is overwritten by SetActiveComponent in every node method. After a tick it
	/// therefore holds the last node entered, which need not be a running one.
	/// </summary>
	private int activeComponent = -1;
	/// <summary>
	/// Node id being dispatched, or -1 outside TickAgent and ResetAgent.
	/// </summary>
	private int activeID = -1; 
	private string activeStringParameter = string.Empty;

	/// <summary>
	/// Reset puts this back to Unknown.
	/// </summary>
	private BLBehaviourLibraryNPC.ContextType activeContext = BLBehaviourLibraryNPC.ContextType.Unknown;
	
	private BLBehaviourLibraryNPC.ActionType lastTickedAction = BLBehaviourLibraryNPC.ActionType.Unknown;
	private BLBehaviourLibraryNPC.DecoratorType lastTickedDecorator = BLBehaviourLibraryNPC.DecoratorType.Unknown;

	/// <summary>
	/// Field initializers have already created ref2, ref6 and ref8 before this body runs. With
	/// reflectAgent false no forwards are bound, so every node falls back to the agent's own Tick
	/// and Reset until a Set*Forward call binds one.
	/// </summary>
	internal BTBehaviourLibraryNPCT7(Behave.Runtime.IAgent agent, bool reflectAgent)
	{
		Behave.Runtime.Core.Init();
		base.Init(agent);
		if (reflectAgent)
		{
			ReflectForwards(agent);
		}
	}
	
	/// <summary>
	/// Defaults to reflecting forwards from the agent.
	/// </summary>
	internal BTBehaviourLibraryNPCT7(Behave.Runtime.IAgent agent)
	: this(agent, true)
	{ }

	/// <summary>
	/// Skips base.Init and ReflectForwards, so the tree starts with no bound agent and no forwards;
	/// Tick still receives an agent on each call.
	/// </summary>
	internal BTBehaviourLibraryNPCT7()
	{
		Behave.Runtime.Core.Init();
	}
	
	// library information
	
	public override System.Type LibraryActions
	{
		get { return typeof(BLBehaviourLibraryNPC.ActionType); }
	}
	
	public override Int32 ActiveContext
	{
		// The int is cast to ContextType without a range check, so any value is stored.
		set { activeContext = (BLBehaviourLibraryNPC.ContextType)value; }
	}
	
	// tree information
	
	public override float Frequency
	{
		get { return 5.000000F; }
	}
	
	public override String ActiveStringParameter
	{
		get { return activeStringParameter; }
	}
	
	public override float ActiveFloatParameter
	{
		get { return activeFloatParameter; }
	}
	
	public override Behave.Runtime.IAgent ActiveAgent
	{
		get { return activeAgent; }
	}
	
	public override object ActiveData
	{
		get { return activeData; }
	}
	
	public override Int32 LastTickedAction
	{
		// lastTicked takes the value of whichever of LastTickedAction or LastTickedDecorator was
		// set most recently.
		set { lastTickedAction = (BLBehaviourLibraryNPC.ActionType)value; lastTicked = (int)lastTickedAction; }
	}
	
	public override Int32 LastTickedDecorator
	{
		set
		{
			lastTickedDecorator = (BLBehaviourLibraryNPC.DecoratorType)value;
			lastTicked = (int)lastTickedDecorator;
		}
	}
	
	public override String Name
	{
		get { return "NPC/GoblinAgressive"; }
	}
	
	public override String ToString()
	{
		// Same string as Name.
		return Name;
	}
	
	public override Int32 ActiveComponent
	{
		get { return activeComponent; }
	}
	
	public override Behave.Runtime.Tree ActiveReferenceTree
	{
		get { return activeReferenceTree; }
	}
	
	public override Byte[] AssetData
	{
		// No asset bytes; the tree's structure is held entirely in the node methods below.
		get { return null; }
	}
	
	public override bool Plugged
	{
		// Always reports true, and assignments are ignored.
		get { return true; }
		set { }
	}
	
	/// <summary>
	/// Only reference nodes 2, 6 and 8 map to a subtree. Every other id clears activeReferenceTree,
	/// so ActiveReferenceTree is non-null only when the last component entered was a reference
	/// node.
	/// </summary>
	private void SetActiveComponent(int id)
	{
		activeComponent = id;
		switch (id)
		{
			case 6:
				activeReferenceTree = ref6;
				break;
			case 8:
				activeReferenceTree = ref8;
				break;
			case 2:
				activeReferenceTree = ref2;
				break;
			default: activeReferenceTree = null;
				break;
		}
	}
	
	// tick and reset

	public override Behave.Runtime.BehaveResult Tick(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		// Order matters. tickActive must be set before Tick0 so that a Reset triggered from inside
		// a forward is deferred. It must be cleared before the deferred Reset below, or that Reset
		// would only set the flag again and return.
		tickActive = true;
		
		activeAgent = agent;
		activeData = data;
		
		lastTickTime = Behave.Runtime.Resources.Time;
		Behave.Runtime.BehaveResult result = Tick0(sender);
		// Agent and data are cleared as soon as traversal ends, so ActiveAgent on this tree is
		// null again once Tick returns.
		activeData = null;

		activeAgent = null;
		tickActive = false;

		// Runs the reset requested during traversal, with the same agent, sender and data. This
		// tick's result is still returned unchanged.
		if (resetRequest)
		{
			Reset(agent, sender, data);
		}
		
		return result;
	}
	
	public override void Reset(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		// Deferred rather than performed, because resetting node state in the middle of Tick0
		// would corrupt the traversal in progress.
		if (tickActive)
		{
			resetRequest = true;
			return;
		}
		resetRequest = false;
		
		// Reset0 and the nested ResetN methods read sender.ActiveAgent and ActiveData, so these
		// are set around the call. Because of the rst guards, resetting a tree that has not been
		// ticked only clears the markers below.
		activeAgent = agent;
		activeData = data;
		
		Reset0(sender);
		
		activeData = null;
		activeAgent = null;

		lastTickedAction = BLBehaviourLibraryNPC.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibraryNPC.DecoratorType.Unknown;
		activeContext = BLBehaviourLibraryNPC.ContextType.Unknown;
	}

	// tick's agent based nodes
	public override Behave.Runtime.BehaveResult TickAgent(int id, bool init, Behave.Runtime.Tree sender,
		string stringParameter, float floatParameter)
	{

		// Dispatch pattern, using id 24 with init true as an example. If DIFWhileTargetNotInRange
		// is bound and returns Failure, the node fails without ticking. Otherwise
		// DTFWhileTargetNotInRange runs in the same call if bound, else
		// sender.ActiveAgent.Tick(sender). With init false the init forward is skipped.
		Behave.Runtime.BehaveResult result = Behave.Runtime.BehaveResult.Success;
		
		activeID = id;
		// The parameter shadows the field, so this.init is needed to store it.
		this.init = init;
		// Forwards and the agent can read these through ActiveStringParameter and
		// ActiveFloatParameter while the node runs, for example 10 for node 24 or 0.1 for node 17.
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		
		switch (id)
		{
			case 11: // Stop 
				if (init && AIFStop != null && AIFStop(sender) == Behave.Runtime.BehaveResult.Failure)
				{
					result = Behave.Runtime.BehaveResult.Failure;
				}
				else if (ATFStop != null)
				{
					result = ATFStop(sender);
				}
				else
				{
					// With no tick forward bound, the agent stored on sender handles the node.
					// When sender is this tree, that is the agent passed to Tick.
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
				
			case 10: // StartAnimation 
				if (init && AIFStartAnimation != null && AIFStartAnimation(sender) == Behave.Runtime.BehaveResult.Failure)
				{
					result = Behave.Runtime.BehaveResult.Failure;
				}
				else if (ATFStartAnimation != null)
				{
					result = ATFStartAnimation(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
				
			case 12: // WaitAction 
				if (init && AIFWait != null && AIFWait(sender) == Behave.Runtime.BehaveResult.Failure)
				{
					result = Behave.Runtime.BehaveResult.Failure;
				}
				else if (ATFWait != null)
				{
					result = ATFWait(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
				
			case 13: // WalkRandomDir 
				if (init && AIFWalkRandomDir != null && AIFWalkRandomDir(sender) == Behave.Runtime.BehaveResult.Failure)
				{
					result = Behave.Runtime.BehaveResult.Failure;
				}
				else if (ATFWalkRandomDir != null)
				{
					result = ATFWalkRandomDir(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
				
			case 8: // SeekTarget 
				if (init && AIFSeekTarget != null && AIFSeekTarget(sender) == Behave.Runtime.BehaveResult.Failure)
				{
					result = Behave.Runtime.BehaveResult.Failure;
				}
				else if (ATFSeekTarget != null)
				{
					result = ATFSeekTarget(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
				
			case 2: // Attack 
				if (init && AIFAttack != null && AIFAttack(sender) == Behave.Runtime.BehaveResult.Failure)
				{
					result = Behave.Runtime.BehaveResult.Failure;
				}
				else if (ATFAttack != null)
				{
					result = ATFAttack(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
				
			case 5: // EvadeTarget 
				if (init && AIFEvadeTarget != null && AIFEvadeTarget(sender) == Behave.Runtime.BehaveResult.Failure)
				{
					result = Behave.Runtime.BehaveResult.Failure;
				}
				else if (ATFEvadeTarget != null)
				{
					result = ATFEvadeTarget(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
				
			case 15: // Duration 
				if (init && DIFDuration != null && DIFDuration(sender) == Behave.Runtime.BehaveResult.Failure)
				{
					result = Behave.Runtime.BehaveResult.Failure;
				}
				else if (DTFDuration != null)
				{
					result = DTFDuration(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
				
			case 24: // WhileTargetNotInRange 
				if (init && DIFWhileTargetNotInRange != null && DIFWhileTargetNotInRange(sender) == Behave.Runtime.BehaveResult.Failure)
				{
					result = Behave.Runtime.BehaveResult.Failure;
				}
				else if (DTFWhileTargetNotInRange != null)
				{
					result = DTFWhileTargetNotInRange(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
				
			case 21: // WhileTargetInRange 
				if (init && DIFWhileTargetInRange != null && DIFWhileTargetInRange(sender) == Behave.Runtime.BehaveResult.Failure)
				{
					result = Behave.Runtime.BehaveResult.Failure;
				}
				else if (DTFWhileTargetInRange != null)
				{
					result = DTFWhileTargetInRange(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
				
			case 17: // WhileHealth 
				if (init && DIFWhileHealth != null && DIFWhileHealth(sender) == Behave.Runtime.BehaveResult.Failure)
				{
					result = Behave.Runtime.BehaveResult.Failure;
				}
				else if (DTFWhileHealth != null)
				{
					result = DTFWhileHealth(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
				
			case 20: // WhileNotHealth 
				if (init && DIFWhileNotHealth != null && DIFWhileNotHealth(sender) == Behave.Runtime.BehaveResult.Failure)
				{
					result = Behave.Runtime.BehaveResult.Failure;
				}
				else if (DTFWhileNotHealth != null)
				{
					result = DTFWhileNotHealth(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
				
			// An id other than the twelve handled ones logs an error and fails the node instead of
			// throwing.
			default:
				Behave.Runtime.Resources.LogError("Tree evaluation error: Invalid ID: " + id);
				result = Behave.Runtime.BehaveResult.Failure;
				break;
		}
		
		// Cleared so the Active* getters do not report a finished node's values.
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0f;
		
		return result;
	}
	
	public override void ResetAgent(int id, Behave.Runtime.Tree sender, 
		string stringParameter, float floatParameter)
	{
		// Unlike TickAgent, an unknown id is not an error here. It falls through to the agent's
		// Reset, as does any known id that has no reset forward bound.
		activeID = id;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		switch (id)
		{
			case 11: // Stop 
				if (ARFStop != null)
				{
					// Returning here skips sender.ActiveAgent.Reset, so a bound reset forward
					// fully replaces the agent's reset for that node.
					ARFStop(sender);
					activeID = -1;
					return;
				}
				break;
				
			case 10: // StartAnimation 
				if (ARFStartAnimation != null)
				{
					ARFStartAnimation(sender);
					activeID = -1;
					return;
				}
				break;
				
			case 12: // WaitAction 
				if (ARFWait != null)
				{
					ARFWait(sender);
					activeID = -1;
					return;
				}
				break;
				
			case 13: // WalkRandomDir 
				if (ARFWalkRandomDir != null)
				{
					ARFWalkRandomDir(sender);
					activeID = -1;
					return;
				}
				break;
				
			case 8: // SeekTarget 
				if (ARFSeekTarget != null)
				{
					ARFSeekTarget(sender);
					activeID = -1;
					return;
				}
				break;
				
			case 2: // Attack 
				if (ARFAttack != null)
				{
					ARFAttack(sender);
					activeID = -1;
					return;
				}
				break;
				
			case 5: // EvadeTarget 
				if (ARFEvadeTarget != null)
				{
					ARFEvadeTarget(sender);
					activeID = -1;
					return;
				}
				break;
				
			case 15: // Duration 
				if (DRFDuration != null)
				{
					DRFDuration(sender);
					activeID = -1;
					return;
				}
				break;
				
			case 24: // WhileTargetNotInRange 
				if (DRFWhileTargetNotInRange != null)
				{
					DRFWhileTargetNotInRange(sender);
					activeID = -1;
					return;
				}
				break;
				
			case 21: // WhileTargetInRange 
				if (DRFWhileTargetInRange != null)
				{
					DRFWhileTargetInRange(sender);
					activeID = -1;
					return;
				}
				break;
				
			case 17: // WhileHealth 
				if (DRFWhileHealth != null)
				{
					DRFWhileHealth(sender);
					activeID = -1;
					return;
				}
				break;
				
			case 20: // WhileNotHealth 
				if (DRFWhileNotHealth != null)
				{
					DRFWhileNotHealth(sender);
					activeID = -1;
					return;
				}
				break;
				
			default:
				break;
		}
		// Fallback for ids with no reset forward, including unknown ids.
		sender.ActiveAgent.Reset(sender);

		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0f;
	}
	
	// bind forwards
	
	public override bool SetInitForward(int id, Behave.Runtime.TickForward init)
	{
		// Binds the delegate for one of the twelve node ids and returns true. An unknown id
		// changes nothing and returns false. Binding null removes the init step for that node.
		switch (id)
		{
			case 11:
				AIFStop = init; break;
				
			case 10:
				AIFStartAnimation = init; break;
				
			case 12:
				AIFWait = init; break;
				
			case 13:
				AIFWalkRandomDir = init; break;
				
			case 8:
				AIFSeekTarget = init; break;
				
			case 2:
				AIFAttack = init; break;
				
			case 5:
				AIFEvadeTarget = init; break;
				
			case 15:
				DIFDuration = init; break;
				
			case 24:
				DIFWhileTargetNotInRange = init; break;
				
			case 21:
				DIFWhileTargetInRange = init; break;
				
			case 17:
				DIFWhileHealth = init; break;
				
			case 20:
				DIFWhileNotHealth = init; break;
				
			default:
				return false;
		}
		return true;
	}
	
	public override bool SetTickForward(int id, Behave.Runtime.TickForward tick)
	{
		// Same id set as SetInitForward. Binding null makes TickAgent fall back to the agent's own
		// Tick for that node.
		switch (id)
		{
			case 11:
				ATFStop = tick; break;
				
			case 10:
				ATFStartAnimation = tick; break;
				
			case 12:
				ATFWait = tick; break;
				
			case 13:
				ATFWalkRandomDir = tick; break;
				
			case 8:
				ATFSeekTarget = tick; break;
				
			case 2:
				ATFAttack = tick; break;
				
			case 5:
				ATFEvadeTarget = tick; break;
				
			case 15:
				DTFDuration = tick; break;
				
			case 24:
				DTFWhileTargetNotInRange = tick; break;
				
			case 21:
				DTFWhileTargetInRange = tick; break;
				
			case 17:
				DTFWhileHealth = tick; break;
				
			case 20:
				DTFWhileNotHealth = tick; break;
				
			default:
				return false;
		}
		return true;
	}
	
	public override bool SetResetForward(int id, Behave.Runtime.ResetForward reset)
	{
		// Same id set again. Binding null makes ResetAgent fall back to the agent's own Reset for
		// that node.
		switch (id)
		{
			case 11: // ARFStop
				ARFStop = reset;
				break;
				
			case 10: // ARFStartAnimation
				ARFStartAnimation = reset;
				break;
				
			case 12: // ARFWait
				ARFWait = reset;
				break;
				
			case 13: // ARFWalkRandomDir
				ARFWalkRandomDir = reset;
				break;
				
			case 8: // ARFSeekTarget
				ARFSeekTarget = reset;
				break;
				
			case 2: // ARFAttack
				ARFAttack = reset;
				break;
				
			case 5: // ARFEvadeTarget
				ARFEvadeTarget = reset;
				break;
				
			case 15: // DRFDuration
				DRFDuration = reset;
				break;
				
			case 24: // DRFWhileTargetNotInRange
				DRFWhileTargetNotInRange = reset;
				break;
				
			case 21: // DRFWhileTargetInRange
				DRFWhileTargetInRange = reset;
				break;
				
			case 17: // DRFWhileHealth
				DRFWhileHealth = reset;
				break;
				
			case 20: // DRFWhileNotHealth
				DRFWhileNotHealth = reset;
				break;
				
			default:
				return false;
		}
		return true;
	}
	
	public override void ReflectForwards(object target)
	{
		// A null target binds nothing.
		if (target == null)
		{
			return;
		}
		
		// actions
		
		ReflectForwards(target, 11, "StopAction");
		// Actions and decorators are passed with the same ids that TickAgent and ResetAgent
		// dispatch on.
		ReflectForwards(target, 10, "StartAnimationAction");
		ReflectForwards(target, 12, "WaitAction");
		ReflectForwards(target, 13, "WalkRandomDirAction");
		ReflectForwards(target, 8, "SeekTargetAction");
		ReflectForwards(target, 2, "AttackAction");
		ReflectForwards(target, 5, "EvadeTargetAction");

		// decorators

		ReflectForwards(target, 15, "DurationDecorator");
		ReflectForwards(target, 24, "WhileTargetNotInRangeDecorator");
		ReflectForwards(target, 21, "WhileTargetInRangeDecorator");
		ReflectForwards(target, 17, "WhileHealthDecorator");
		ReflectForwards(target, 20, "WhileNotHealthDecorator");
	}

		
	// node delegates

	// Sequence
	int idx0 = 0;
	/// <summary>
	/// idx0 is the root sequence's current child index and persists across ticks, so a Running
	/// child is resumed rather than restarted. rst0 becomes true once Tick0 runs and tells Reset0
	/// there is state to clear.
	/// </summary>
	bool rst0;

	/// <summary>
	/// Root sequence over node 1 (Tick1) and node 3 (Tick3). Every path through the loop body
	/// returns, so each call ticks one child. Example: on the first tick Tick1 succeeds, idx0
	/// becomes 1 and Running is returned; on the next tick Tick3 succeeds, idx0 becomes 2, Reset0
	/// runs and the root returns Success.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick0(Behave.Runtime.Tree sender)
	{
		rst0 = true;
		SetActiveComponent(0);
		while (true)
		{
			Behave.Runtime.BehaveResult result;
			switch (idx0)
			{
				case 0:  result = Tick1(sender); break;
				case 1:  result = Tick3(sender); break;
				// Any index past the last child counts as a finished sequence.
				default:
					Reset0(sender);
					return Behave.Runtime.BehaveResult.Success;
			}
			switch (result)
			{
				case Behave.Runtime.BehaveResult.Success:
					++idx0;
					if (idx0 >= 2)
					{
						Reset0(sender);
						return Behave.Runtime.BehaveResult.Success;
					}
					return Behave.Runtime.BehaveResult.Running;
				// A failed child fails the whole sequence and resets it, so the next tick starts
				// again at node 1.
				case Behave.Runtime.BehaveResult.Failure:
					Reset0(sender);
					return Behave.Runtime.BehaveResult.Failure;
			}
			// A Running child leaves idx0 unchanged, so the same child is ticked next time.
			return Behave.Runtime.BehaveResult.Running;
		}
	}
	
	/// <summary>
	/// The rst0 guard makes the reset idempotent: once cleared, further calls do nothing until
	/// Tick0 runs again. Each child is then reset through its own guard.
	/// </summary>
	private void Reset0(Behave.Runtime.Tree sender)
	{
		if (!rst0)
		{
			return;
		}
		idx0 = 0;
		Reset1(sender);
		Reset3(sender);
		rst0 = false;
	}

	// WhileTargetNotInRange
	bool rst1;
	/// <summary>
	/// init1 stays true until node 1 has been ticked without finishing. TickAgent therefore runs
	/// the init forward only on the first tick after each reset.
	/// </summary>
	bool init1 = true;
	
	/// <summary>
	/// Decorator node 1 ticks forward id 24 with parameter 10, then wraps node 2. If the decorator
	/// succeeds, the child is ticked and its Success or Failure ends this node with the same
	/// result. If the decorator fails, the child is skipped and Success is returned. If the
	/// decorator is Running, the child is ticked, but a finished child is only restarted and the
	/// node stays Running.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick1(Behave.Runtime.Tree sender)
	{
		rst1 = true;
		SetActiveComponent(1);
		Behave.Runtime.BehaveResult dResult = sender.TickAgent(24, init1, sender, string.Empty, 10);
		// Set on sender, which updates lastTicked to 24 when sender is this tree.
		sender.LastTickedDecorator = 24;
		switch (dResult)
		{
			case Behave.Runtime.BehaveResult.Success:
				switch (Tick2(sender))
				{
					case Behave.Runtime.BehaveResult.Success:
						Reset1(sender);
						return Behave.Runtime.BehaveResult.Success;
					case Behave.Runtime.BehaveResult.Failure:
						Reset1(sender);
						return Behave.Runtime.BehaveResult.Failure;
				}
				// Cleared only once the node is left Running, so the following tick does not call
				// the init forward again.
				init1 = false;
				return Behave.Runtime.BehaveResult.Running;
			case Behave.Runtime.BehaveResult.Failure:
				Reset1(sender);
				// A failing decorator is reported upward as Success, which lets the root sequence
				// move on to node 3.
				return Behave.Runtime.BehaveResult.Success;
			default:
				switch (Tick2(sender))
				{
					case Behave.Runtime.BehaveResult.Success:
					case Behave.Runtime.BehaveResult.Failure:
						// Only the child is restarted; the decorator keeps its state.
						Reset2(sender);
						break;
				}
				init1 = false;
				return Behave.Runtime.BehaveResult.Running;
		}
	}
	
	/// <summary>
	/// Restores init1 so the next tick initialises the decorator again. It then resets forward id
	/// 24 with the same parameter 10 used when ticking, and finally resets the child.
	/// </summary>
	private void Reset1(Behave.Runtime.Tree sender)
	{
		if (!rst1)
		{
			return;
		}
		init1 = true;
		sender.ResetAgent(24, sender, string.Empty, 10);
		Reset2(sender);
		rst1 = false;
	}

	/// <summary>
	/// Subtree for node 2, created together with this tree. SetActiveComponent(2) exposes it as
	/// ActiveReferenceTree.
	/// </summary>
	BTBehaviourLibraryNPCT13 ref2 = new BTBehaviourLibraryNPCT13();
			
	bool rst2;
		
	/// <summary>
	/// ref2 receives whatever agent and data sender holds, which for this tree are set only during
	/// Tick and Reset. When ref2 finishes it is reset, so it starts fresh on its next use.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick2(Behave.Runtime.Tree sender)
	{
		rst2 = true;	
		SetActiveComponent(2);
		Behave.Runtime.BehaveResult result = ref2.Tick(sender.ActiveAgent,sender,sender.ActiveData);
		switch (result)
		{
			case Behave.Runtime.BehaveResult.Success:
				Reset2(sender);
				return Behave.Runtime.BehaveResult.Success;
			case Behave.Runtime.BehaveResult.Failure:
				Reset2(sender);
				return Behave.Runtime.BehaveResult.Failure;
		}
		return Behave.Runtime.BehaveResult.Running;
	}
	
	/// <summary>
	/// Guarded by rst2 so ref2 is reset only if it has been ticked since its last reset.
	/// </summary>
	private void Reset2(Behave.Runtime.Tree sender)
	{
		if (!rst2)
		{
			return;
		}
		ref2.Reset(sender.ActiveAgent, sender, sender.ActiveData);
		rst2 = false;
	}

	// WhileTargetInRange
	bool rst3;
	bool init3 = true;
	
	/// <summary>
	/// Same shape as node 1, for forward id 21 with parameter 10, wrapping sequence node 4. Because
	/// node 1 returns Success when its decorator fails, node 3 is reached after the id 24 forward
	/// reports Failure.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick3(Behave.Runtime.Tree sender)
	{
		rst3 = true;
		SetActiveComponent(3);
		Behave.Runtime.BehaveResult dResult = sender.TickAgent(21, init3, sender, string.Empty, 10);
		sender.LastTickedDecorator = 21;
		switch (dResult)
		{
			case Behave.Runtime.BehaveResult.Success:
				switch (Tick4(sender))
				{
					case Behave.Runtime.BehaveResult.Success:
						Reset3(sender);
						return Behave.Runtime.BehaveResult.Success;
					case Behave.Runtime.BehaveResult.Failure:
						Reset3(sender);
						return Behave.Runtime.BehaveResult.Failure;
				}
				init3 = false;
				return Behave.Runtime.BehaveResult.Running;
			case Behave.Runtime.BehaveResult.Failure:
				Reset3(sender);
				// As with node 1, a failing decorator counts as Success, so the root sequence
				// completes.
				return Behave.Runtime.BehaveResult.Success;
			default:
				switch (Tick4(sender))
				{
					case Behave.Runtime.BehaveResult.Success:
					case Behave.Runtime.BehaveResult.Failure:
						Reset4(sender);
						break;
				}
				init3 = false;
				return Behave.Runtime.BehaveResult.Running;
		}
	}
	
	/// <summary>
	/// Restores init3, resets forward id 21 with parameter 10, then resets the inner sequence.
	/// </summary>
	private void Reset3(Behave.Runtime.Tree sender)
	{
		if (!rst3)
		{
			return;
		}
		init3 = true;
		sender.ResetAgent(21, sender, string.Empty, 10);
		Reset4(sender);
		rst3 = false;
	}

	// Sequence
	int idx4 = 0;
	/// <summary>
	/// Child index and reset flag for the inner sequence, kept across ticks like idx0 and rst0.
	/// </summary>
	bool rst4;

	/// <summary>
	/// Inner sequence of node 5 then node 7, working like Tick0. Each call ticks one child, and a
	/// Success advances idx4 and returns Running until both children have succeeded.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick4(Behave.Runtime.Tree sender)
	{
		rst4 = true;
		SetActiveComponent(4);
		while (true)
		{
			Behave.Runtime.BehaveResult result;
			switch (idx4)
			{
				case 0:  result = Tick5(sender); break;
				case 1:  result = Tick7(sender); break;
				default:
					Reset4(sender);
					return Behave.Runtime.BehaveResult.Success;
			}
			switch (result)
			{
				case Behave.Runtime.BehaveResult.Success:
					++idx4;
					if (idx4 >= 2)
					{
						Reset4(sender);
						return Behave.Runtime.BehaveResult.Success;
					}
					return Behave.Runtime.BehaveResult.Running;
				case Behave.Runtime.BehaveResult.Failure:
					Reset4(sender);
					return Behave.Runtime.BehaveResult.Failure;
			}
			return Behave.Runtime.BehaveResult.Running;
		}
	}
	
	/// <summary>
	/// Resets only if Tick4 ran since the last reset, and clears idx4 so the sequence starts again
	/// at node 5.
	/// </summary>
	private void Reset4(Behave.Runtime.Tree sender)
	{
		if (!rst4)
		{
			return;
		}
		idx4 = 0;
		Reset5(sender);
		Reset7(sender);
		rst4 = false;
	}

	// WhileHealth
	bool rst5;
	bool init5 = true;
	
	/// <summary>
	/// Decorator node 5 uses forward id 17 with parameter 0.1 and wraps ref6 (node 6). Its handling
	/// of Success, Failure and Running matches Tick1.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick5(Behave.Runtime.Tree sender)
	{
		rst5 = true;
		SetActiveComponent(5);
		Behave.Runtime.BehaveResult dResult = sender.TickAgent(17, init5, sender, string.Empty, 0.1F);
		sender.LastTickedDecorator = 17;
		switch (dResult)
		{
			case Behave.Runtime.BehaveResult.Success:
				switch (Tick6(sender))
				{
					case Behave.Runtime.BehaveResult.Success:
						Reset5(sender);
						return Behave.Runtime.BehaveResult.Success;
					case Behave.Runtime.BehaveResult.Failure:
						Reset5(sender);
						return Behave.Runtime.BehaveResult.Failure;
				}
				init5 = false;
				return Behave.Runtime.BehaveResult.Running;
			case Behave.Runtime.BehaveResult.Failure:
				Reset5(sender);
				// A failing decorator here lets the inner sequence move on to node 7.
				return Behave.Runtime.BehaveResult.Success;
			default:
				switch (Tick6(sender))
				{
					case Behave.Runtime.BehaveResult.Success:
					case Behave.Runtime.BehaveResult.Failure:
						Reset6(sender);
						break;
				}
				init5 = false;
				return Behave.Runtime.BehaveResult.Running;
		}
	}
	
	/// <summary>
	/// Resets forward id 17 with the same 0.1 parameter used when ticking, then resets ref6.
	/// </summary>
	private void Reset5(Behave.Runtime.Tree sender)
	{
		if (!rst5)
		{
			return;
		}
		init5 = true;
		sender.ResetAgent(17, sender, string.Empty, 0.1F);
		Reset6(sender);
		rst5 = false;
	}

	/// <summary>
	/// Subtree for node 6, exposed as ActiveReferenceTree while node 6 is current.
	/// </summary>
	BTBehaviourLibraryNPCT9 ref6 = new BTBehaviourLibraryNPCT9();
			
	bool rst6;
		
	/// <summary>
	/// Passes sender's agent and data to ref6, and resets it when it finishes, like Tick2.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick6(Behave.Runtime.Tree sender)
	{
		rst6 = true;	
		SetActiveComponent(6);
		Behave.Runtime.BehaveResult result = ref6.Tick(sender.ActiveAgent,sender,sender.ActiveData);
		switch (result)
		{
			case Behave.Runtime.BehaveResult.Success:
				Reset6(sender);
				return Behave.Runtime.BehaveResult.Success;
			case Behave.Runtime.BehaveResult.Failure:
				Reset6(sender);
				return Behave.Runtime.BehaveResult.Failure;
		}
		return Behave.Runtime.BehaveResult.Running;
	}
	
	/// <summary>
	/// Guarded so ref6 is reset only if it has been ticked since its last reset.
	/// </summary>
	private void Reset6(Behave.Runtime.Tree sender)
	{
		if (!rst6)
		{
			return;
		}
		ref6.Reset(sender.ActiveAgent, sender, sender.ActiveData);
		rst6 = false;
	}

	// WhileNotHealth
	bool rst7;
	bool init7 = true;
	
	/// <summary>
	/// Decorator node 7 uses forward id 20 with parameter 0.1 and wraps ref8. It is reached after
	/// node 5 returns Success, which includes the case where its decorator fails.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick7(Behave.Runtime.Tree sender)
	{
		rst7 = true;
		SetActiveComponent(7);
		Behave.Runtime.BehaveResult dResult = sender.TickAgent(20, init7, sender, string.Empty, 0.1F);
		sender.LastTickedDecorator = 20;
		switch (dResult)
		{
			case Behave.Runtime.BehaveResult.Success:
				switch (Tick8(sender))
				{
					case Behave.Runtime.BehaveResult.Success:
						Reset7(sender);
						return Behave.Runtime.BehaveResult.Success;
					case Behave.Runtime.BehaveResult.Failure:
						Reset7(sender);
						return Behave.Runtime.BehaveResult.Failure;
				}
				init7 = false;
				return Behave.Runtime.BehaveResult.Running;
			case Behave.Runtime.BehaveResult.Failure:
				Reset7(sender);
				return Behave.Runtime.BehaveResult.Success;
			default:
				switch (Tick8(sender))
				{
					case Behave.Runtime.BehaveResult.Success:
					case Behave.Runtime.BehaveResult.Failure:
						Reset8(sender);
						break;
				}
				init7 = false;
				return Behave.Runtime.BehaveResult.Running;
		}
	}
	
	/// <summary>
	/// Restores init7, resets forward id 20 with parameter 0.1, then resets ref8.
	/// </summary>
	private void Reset7(Behave.Runtime.Tree sender)
	{
		if (!rst7)
		{
			return;
		}
		init7 = true;
		sender.ResetAgent(20, sender, string.Empty, 0.1F);
		Reset8(sender);
		rst7 = false;
	}

	/// <summary>
	/// Subtree for node 8, exposed as ActiveReferenceTree while node 8 is current.
	/// </summary>
	BTBehaviourLibraryNPCT11 ref8 = new BTBehaviourLibraryNPCT11();
			
	bool rst8;
		
	/// <summary>
	/// Passes sender's agent and data to ref8 and resets it on Success or Failure, like Tick2.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick8(Behave.Runtime.Tree sender)
	{
		rst8 = true;	
		SetActiveComponent(8);
		Behave.Runtime.BehaveResult result = ref8.Tick(sender.ActiveAgent,sender,sender.ActiveData);
		switch (result)
		{
			case Behave.Runtime.BehaveResult.Success:
				Reset8(sender);
				return Behave.Runtime.BehaveResult.Success;
			case Behave.Runtime.BehaveResult.Failure:
				Reset8(sender);
				return Behave.Runtime.BehaveResult.Failure;
		}
		return Behave.Runtime.BehaveResult.Running;
	}
	
	/// <summary>
	/// Guarded so ref8 is reset only if it has been ticked since its last reset.
	/// </summary>
	private void Reset8(Behave.Runtime.Tree sender)
	{
		if (!rst8)
		{
			return;
		}
		ref8.Reset(sender.ActiveAgent, sender, sender.ActiveData);
		rst8 = false;
	}	
}
