/*
 * Runs a fixed behaviour tree (its Name is "FANTASY/GoblinWander") against an agent. Each Tick
 * enters a priority selector at Tick0, which picks one of two sequences, and the sequences drive
 * leaf actions through TickAgent and ResetAgent by numeric id. TickAgent calls the init, tick and
 * reset delegates registered for that id through SetInitForward, SetTickForward, SetResetForward
 * or ReflectForwards, and falls back to the agent's own Tick or Reset when none is registered.
 * Per-node initN, idxN and rstN fields carry progress between ticks, so a Running node resumes
 * where it stopped. A reset requested during a tick is deferred until the tick finishes.
 */
using System;
using Behave.Runtime;

using BLBehaviourLibraryFantasy;

public class BTBehaviourLibraryFantasyT4 : Tree
{
	// Tree initial constructor, initializes core prior to init
	internal BTBehaviourLibraryFantasyT4(IAgent agent, bool reflectAgent)
	{
		// Puts every node in its start state: no active component or id, unknown context and
		// last-ticked types, and all initN flags true so each node runs its first-tick logic.
		activeComponent = -1;
		activeID = -1;
		activeStringParameter = string.Empty;
		activeContext = ContextType.Unknown;
		lastTickedAction = ActionType.Unknown;
		lastTickedDecorator = DecoratorType.Unknown;
		init0 = true;
		init2 = true;
		init3 = true;
		init4 = true;
		init5 = true;
		init6 = true;
		init7 = true;
		init8 = true;
		init9 = true;
		init10 = true;
		init11 = true;
		init12 = true;
		init14 = true;
		init15 = true;
		init16 = true;
		init17 = true;
		init18 = true;
		// Core must be initialised before the base Init(agent) runs on the next line.
		Core.Init();
		if(resetRequest)
		{
		}
		// Reflection is optional; without it, forwards must be registered by id through the
		// Set*Forward methods, or leaves fall back to the agent.
		Init(agent);
		if(reflectAgent)
			ReflectForwards(agent);
	}

	internal BTBehaviourLibraryFantasyT4(IAgent agent)
	: this(agent, true)
	{
	}

	internal BTBehaviourLibraryFantasyT4()
	{
		// Only initialises Core: it neither calls Init nor reflects forwards, so an instance made
		// here has no agent bound.
		Core.Init();
	}

	#region Inherited members

	public override System.Type LibraryActions { get { return typeof(ActionType); } }

	// context property
	public override int ActiveContext
	{
		set
		{
			activeContext = (ContextType)value;
		}
	}

	public override float Frequency { get { return 3.000000f; } }

	public override string ActiveStringParameter { get { return activeStringParameter; } }

	public override float ActiveFloatParameter { get { return activeFloatParameter; } }

	public override IAgent ActiveAgent { get { return activeAgent; } }

	public override object ActiveData { get { return activeData; } }

	/// <summary>
	/// Both setters write the shared lastTicked field, so it holds the id of whichever action or
	/// decorator was set most recently.
	/// </summary>
	public override int LastTickedAction
	{
		set
		{
			lastTickedAction = (ActionType)value;
			lastTicked = (int)lastTickedAction;
		}
	}

	public override int LastTickedDecorator
	{
		set
		{
			lastTickedDecorator = (DecoratorType)value;
			lastTicked = (int)lastTickedDecorator;
		}
	}

	public override string Name { get { return "FANTASY/GoblinWander"; } }

	public override string ToString() 
	{
		return Name;
	}

	public override int ActiveComponent { get { return activeComponent; } }

	public override Tree ActiveReferenceTree { get { return activeReferenceTree; } }

	public override byte[] AssetData { get { return null; } }

	public override bool Plugged
	{
		get { return true; }
		set
		{
		}
	}

	/// <summary>
	/// Records which node id is being ticked and clears the active reference tree, since no node in
	/// this tree references another tree.
	/// </summary>
	void SetActiveComponent(int id)
	{
		activeComponent = id;
		activeReferenceTree = null;
	}

	public override BehaveResult Tick(IAgent agent, Tree sender, object data)
	{
		// The agent and data are exposed through ActiveAgent and ActiveData only for the length of
		// this call, and tickActive makes Reset defer itself meanwhile.
		tickActive = true;
		activeAgent = agent;
		activeData = data;
		lastTickTime = Resources.Time;
		BehaveResult result = Tick0(sender);
		activeData = null;
		activeAgent = null;
		tickActive = false;
		// A Reset called from inside the tick only set resetRequest, so it is carried out here,
		// once the tick state has been cleared.
		if(resetRequest )
		{
			Reset(agent, sender, data);
		}
		return result;
	}

	public override void Reset(IAgent agent, Tree sender, object data)
	{
		// Resetting in the middle of a tick would clear node state that the running TickN calls
		// still use, so the request is stored and Tick performs it afterwards.
		if( tickActive == true )
		{
			resetRequest = true;
			return;
		}
		resetRequest = false;
		activeAgent = agent;
		activeData = data;
		// Reset0 walks down only the branches whose rst flags show they were ticked, resetting
		// each leaf through ResetAgent.
		Reset0(sender);
		activeData = null;
		activeAgent = null;
		lastTickedAction = ActionType.Unknown;
		lastTickedDecorator = DecoratorType.Unknown;
		activeContext = ContextType.Unknown;
	}

	/// <summary>
	/// Dispatches a leaf by id: 9, 11, 13 and 14 are the StartAnimation, Stop, Wait and
	/// WalkRandomDir actions, and 16 is the Duration decorator, as the SetInitForward mapping and
	/// ReflectForwards show. The string and float parameters stay readable through the
	/// Active*Parameter properties while the leaf runs.
	/// </summary>
	public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter)
	{
		BehaveResult result = BehaveResult.Success;
		activeID = id;
		this.init = init;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		switch( id )
		{
		case 9:
			// The init delegate runs only on the first tick of an activation; when it returns
			// Failure, the break leaves the switch, so the tick delegate is skipped and Failure is
			// returned.
			if( init == true )
			{
				if( AIFStartAnimation != null )
				{
					if( AIFStartAnimation(sender) == BehaveResult.Failure )
					{
						result = BehaveResult.Failure;
						break;
					}
				}
			}
			// With no tick delegate registered, the agent's own Tick handles the action, and it
			// can read the id and parameters set above.
			if( ATFStartAnimation != null )
			{
				result = ATFStartAnimation(sender);
			}
			else
			{
				result = sender.ActiveAgent.Tick(sender);
			}
			break;
		case 11:
			if( init == true )
			{
				if( AIFStop != null )
				{
					if( AIFStop(sender) == BehaveResult.Failure )
					{
						result = BehaveResult.Failure;
						break;
					}
				}
			}
			if( ATFStop != null )
			{
				result = ATFStop(sender);
			}
			else
			{
				result = sender.ActiveAgent.Tick(sender);
			}
			break;
		case 13:
			if( init == true )
			{
				if( AIFWait != null )
				{
					if( AIFWait(sender) == BehaveResult.Failure )
					{
						result = BehaveResult.Failure;
						break;
					}
				}
			}
			if( ATFWait != null )
			{
				result = ATFWait(sender);
			}
			else
			{
				result = sender.ActiveAgent.Tick(sender);
			}
			break;
		case 14:
			if( init == true )
			{
				if( AIFWalkRandomDir != null )
				{
					if( AIFWalkRandomDir(sender) == BehaveResult.Failure )
					{
						result = BehaveResult.Failure;
						break;
					}
				}
			}
			if( ATFWalkRandomDir != null )
			{
				result = ATFWalkRandomDir(sender);
			}
			else
			{
				result = sender.ActiveAgent.Tick(sender);
			}
			break;
		case 16:
			if( init == true )
			{
				if( DIFDuration != null )
				{
					if( DIFDuration(sender) == BehaveResult.Failure )
					{
						result = BehaveResult.Failure;
						break;
					}
				}
			}
			if( DTFDuration != null )
			{
				result = DTFDuration(sender);
			}
			else
			{
				result = sender.ActiveAgent.Tick(sender);
			}
			break;
		// An id outside 9, 11, 13, 14 and 16 is logged and treated as Failure.
		default:
			Resources.LogError("Tree evaluation error: Invalid ID: " + id);
			result = BehaveResult.Failure;
			break;
		}
		// Cleared after every dispatch, the Failure path included, so stale parameters are not
		// visible between leaf calls.
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0.000000f;
		return result;
	}

	/// <summary>
	/// When a reset delegate exists for the id, it replaces the agent's Reset completely, and the
	/// method returns early.
	/// </summary>
	public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter)
	{
		
		activeID = id;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		switch( id )
		{
		case 9:
			if( ARFStartAnimation != null )
			{
				ARFStartAnimation(sender);
				activeID = -1;
				return;
			}
			break;
		case 11:
			if( ARFStop != null )
			{
				ARFStop(sender);
				activeID = -1;
				return;
			}
			break;
		case 13:
			if( ARFWait != null )
			{
				ARFWait(sender);
				activeID = -1;
				return;
			}
			break;
		case 14:
			if( ARFWalkRandomDir != null )
			{
				ARFWalkRandomDir(sender);
				activeID = -1;
				return;
			}
			break;
		case 16:
			if( DRFDuration != null )
			{
				DRFDuration(sender);
				activeID = -1;
				return;
			}
			break;
		}
		// Reached for ids without a reset delegate, including ids this tree does not know.
		sender.ActiveAgent.Reset(sender);
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0.000000f;
	}

	/// <summary>
	/// Returns false for ids that are not actions or decorators of this tree, and stores nothing
	/// for them.
	/// </summary>
	public override bool SetInitForward(int id, TickForward init)
	{
		switch( id )
		{
		case 9:
			AIFStartAnimation = init;
			break;
		case 11:
			AIFStop = init;
			break;
		case 13:
			AIFWait = init;
			break;
		case 14:
			AIFWalkRandomDir = init;
			break;
		case 16:
			DIFDuration = init;
			break;
		default:
			return false;
		}
		return true;
	}

	public override bool SetTickForward(int id, TickForward tick)
	{
		switch( id )
		{
		case 9:
			ATFStartAnimation = tick;
			break;
		case 11:
			ATFStop = tick;
			break;
		case 13:
			ATFWait = tick;
			break;
		case 14:
			ATFWalkRandomDir = tick;
			break;
		case 16:
			DTFDuration = tick;
			break;
		default:
			return false;
		}
		return true;
	}

	public override bool SetResetForward(int id, ResetForward reset)
	{
		switch( id )
		{
		case 9:
			ARFStartAnimation = reset;
			break;
		case 11:
			ARFStop = reset;
			break;
		case 13:
			ARFWait = reset;
			break;
		case 14:
			ARFWalkRandomDir = reset;
			break;
		case 16:
			DRFDuration = reset;
			break;
		default:
			return false;
		}
		return true;
	}

	/// <summary>
	/// Does nothing for a null target; otherwise it passes each of the five action and decorator
	/// ids with its name to the base overload.
	/// </summary>
	public override void ReflectForwards(System.Object target)
	{
		if(target == null)
			return;
		ReflectForwards(target, (int)ActionType.StartAnimationAction, "StartAnimationAction");
		ReflectForwards(target, (int)ActionType.StopAction, "StopAction");
		ReflectForwards(target, (int)ActionType.WaitAction, "WaitAction");
		ReflectForwards(target, (int)ActionType.WalkRandomDirAction, "WalkRandomDirAction");
		ReflectForwards(target, (int)DecoratorType.DurationDecorator, "DurationDecorator");
	}
	#endregion Inherited members
	/// <summary>
	/// Fields holding the context of the current tick. They are set in Tick, TickAgent and
	/// SetActiveComponent, and read through the overridden properties.
	/// </summary>
	int activeComponent = -1;
	int activeID = -1;
	float activeFloatParameter;
	IAgent activeAgent;
	object activeData;
	string activeStringParameter = string.Empty;
	Tree activeReferenceTree;
	ContextType activeContext = ContextType.Unknown;
	ActionType lastTickedAction = ActionType.Unknown;
	DecoratorType lastTickedDecorator = DecoratorType.Unknown;
	float lastTickTime;
	int lastTicked;
	bool tickActive;
	/// <summary>
	/// Set by Reset while tickActive is true, and consumed at the end of Tick.
	/// </summary>
	bool resetRequest;
	bool init;
	/// <summary>
	/// initN is true while node N has not yet returned Running in its current activation. For
	/// leaves it is passed to TickAgent as init, and for selectors it allows a new priority
	/// selection.
	/// </summary>
	bool init0 = true;
	bool init2 = true;
	bool init3 = true;
	bool init4 = true;
	bool init5 = true;
	bool init6 = true;
	bool init7 = true;
	bool init8 = true;
	bool init9 = true;
	bool init10 = true;
	bool init11 = true;
	bool init12 = true;
	bool init14 = true;
	bool init15 = true;
	bool init16 = true;
	bool init17 = true;
	bool init18 = true;

	/// <summary>
	/// Delegates per leaf: the AIF/DIF fields run on the first tick, the ATF/DTF fields on every
	/// tick, and the ARF/DRF fields on reset. They are filled by the Set*Forward methods.
	/// </summary>
	TickForward AIFStartAnimation;
	TickForward ATFStartAnimation;
	ResetForward ARFStartAnimation;
	TickForward AIFStop;
	TickForward ATFStop;
	ResetForward ARFStop;
	TickForward AIFWait;
	TickForward ATFWait;
	ResetForward ARFWait;
	TickForward AIFWalkRandomDir;
	TickForward ATFWalkRandomDir;
	ResetForward ARFWalkRandomDir;
	TickForward DIFDuration;
	TickForward DTFDuration;
	ResetForward DRFDuration;

	BehaveResult Tick0(Tree sender)
	{
		// rstN marks node N as touched since its last reset, so ResetN can skip branches that
		// never ran.
		rst0 = true;
		SetActiveComponent(0);
		// The selection is made once per activation; while the chosen child is Running, init0
		// stays false and the same child is resumed without selecting again.
		if( init0 == true )
		{
			// The agent's priority result picks a child: PriorityOutput1 leads to sequence 1 and
			// PriorityOutput2 to sequence 13. Any other result fails the root without ticking a
			// child.
			PriorityType selectionResult = (PriorityType)sender.ActiveAgent.SelectTopPriority(sender, new int[] {0,1,0,2});
			switch( selectionResult )
			{
			case PriorityType.PriorityOutput1:
				idx0 = 1;
				break;
			case PriorityType.PriorityOutput2:
				idx0 = 13;
				break;
			case PriorityType.Unknown:
			default:
				return BehaveResult.Failure;
			}
		}
		BehaveResult result = BehaveResult.Failure;
		switch( idx0 )
		{
		case 1:
			result = Tick1(sender);
			break;
		case 13:
			result = Tick13(sender);
			break;
		}
		// A finished child resets the whole root, so the next tick selects again; Running only
		// clears init0 so that the choice is kept.
		switch( result )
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
		}
		return BehaveResult.Failure;
	}
	/// <summary>
	/// Resets both children, relying on their rst flags to make the call a no-op for the branch
	/// that was not chosen.
	/// </summary>
	void Reset0(Tree sender)
	{
		if(rst0 == false)
			return;
		init0 = true;
		idx0 = 0;
		Reset1(sender);
		Reset13(sender);
		rst0 = false;
	}
	int idx0;
	bool rst0;

	/// <summary>
	/// Sequence: Stop (Tick2), then the animation selector (Tick3), then Wait with 2.0 (Tick12).
	/// idx1 holds the child to resume.
	/// </summary>
	BehaveResult Tick1(Tree sender)
	{
		rst1 = true;
		SetActiveComponent(1);
		BehaveResult result;
		switch( idx1 )
		{
		case 0:
			result = Tick2(sender);
			break;
		case 1:
			result = Tick3(sender);
			break;
		case 2:
			result = Tick12(sender);
			break;
		default:
			Reset1(sender);
			return BehaveResult.Success;
		}
		switch( result )
		{
		case BehaveResult.Success:
			// Example: idx1=0 and Stop succeeds, so idx1 becomes 1. Since idx1-1 is 0, Tick1
			// recurses and the selector starts in the same tick. When the selector succeeds, idx1
			// becomes 2 and Running is returned, so Wait starts on the next tick. When Wait
			// succeeds, idx1 reaches 3, the sequence resets and returns Success.
			if(++idx1 >= 3)
			{
				Reset1(sender);
				return BehaveResult.Success;
			}
			switch(idx1-1)
			{
			case 0:
				return Tick1(sender);
			default:
				return BehaveResult.Running;
			}
		// Any child failure resets the sequence to its first child and fails it.
		case BehaveResult.Failure:
			Reset1(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	void Reset1(Tree sender)
	{
		if(rst1 == false)
			return;
		idx1 = 0;
		Reset2(sender);
		Reset3(sender);
		Reset12(sender);
		rst1 = false;
	}
	int idx1;
	bool rst1;

	BehaveResult Tick2(Tree sender)
	{
		rst2 = true;
		SetActiveComponent(2);
		// Leaf pattern shared by Tick2 and the later leaves: it passes its initN flag, records
		// itself as last ticked on the sender, and keeps initN false only while Running, so the
		// init delegate fires once per activation.
		BehaveResult result = sender.TickAgent(11, init2, sender, string.Empty, 0.000000f);
		sender.LastTickedAction = 11;
		init2 = result != BehaveResult.Running;
		switch( result )
		{
		case BehaveResult.Success:
			Reset2(sender);
			return BehaveResult.Success;
		case BehaveResult.Failure:
			Reset2(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	/// <summary>
	/// Leaf reset: it restores initN and lets the action clean up through ResetAgent with the same
	/// id and parameters it was ticked with.
	/// </summary>
	void Reset2(Tree sender)
	{
		if(rst2 == false)
			return;
		init2 = true;
		sender.ResetAgent(11, sender, string.Empty, 0.000000f);
		rst2 = false;
	}
	bool rst2;

	/// <summary>
	/// Priority selector over eight StartAnimation leaves (Tick4 to Tick11), each with a different
	/// animation name. As in Tick0, the choice is made once per activation and kept while the child
	/// runs.
	/// </summary>
	BehaveResult Tick3(Tree sender)
	{
		rst3 = true;
		SetActiveComponent(3);
		if( init3 == true )
		{
			// PriorityOutput1 to PriorityOutput8 map in order to idx3 values 4 to 11, which are
			// the child node ids. Any other result fails the selector.
			PriorityType selectionResult = (PriorityType)sender.ActiveAgent.SelectTopPriority(sender, new int[] {0,1,2,3,4,5,6,7,0,1,2,3,4,5,6,7});
			switch( selectionResult )
			{
			case PriorityType.PriorityOutput1:
				idx3 = 4;
				break;
			case PriorityType.PriorityOutput2:
				idx3 = 5;
				break;
			case PriorityType.PriorityOutput3:
				idx3 = 6;
				break;
			case PriorityType.PriorityOutput4:
				idx3 = 7;
				break;
			case PriorityType.PriorityOutput5:
				idx3 = 8;
				break;
			case PriorityType.PriorityOutput6:
				idx3 = 9;
				break;
			case PriorityType.PriorityOutput7:
				idx3 = 10;
				break;
			case PriorityType.PriorityOutput8:
				idx3 = 11;
				break;
			case PriorityType.Unknown:
			default:
				return BehaveResult.Failure;
			}
		}
		BehaveResult result = BehaveResult.Failure;
		switch( idx3 )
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
		case 7:
			result = Tick7(sender);
			break;
		case 8:
			result = Tick8(sender);
			break;
		case 9:
			result = Tick9(sender);
			break;
		case 10:
			result = Tick10(sender);
			break;
		case 11:
			result = Tick11(sender);
			break;
		}
		switch( result )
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
		}
		return BehaveResult.Failure;
	}
	/// <summary>
	/// Resets all eight animation leaves; only the one whose rst flag is set actually calls
	/// ResetAgent.
	/// </summary>
	void Reset3(Tree sender)
	{
		if(rst3 == false)
			return;
		init3 = true;
		idx3 = 0;
		Reset4(sender);
		Reset5(sender);
		Reset6(sender);
		Reset7(sender);
		Reset8(sender);
		Reset9(sender);
		Reset10(sender);
		Reset11(sender);
		rst3 = false;
	}
	int idx3;
	bool rst3;

	/// <summary>
	/// Tick4 to Tick11 differ only in the animation name they pass as the string parameter of
	/// action 9.
	/// </summary>
	BehaveResult Tick4(Tree sender)
	{
		rst4 = true;
		SetActiveComponent(4);
		BehaveResult result = sender.TickAgent(9, init4, sender, "idle", 0.000000f);
		sender.LastTickedAction = 9;
		init4 = result != BehaveResult.Running;
		switch( result )
		{
		case BehaveResult.Success:
			Reset4(sender);
			return BehaveResult.Success;
		case BehaveResult.Failure:
			Reset4(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	void Reset4(Tree sender)
	{
		if(rst4 == false)
			return;
		init4 = true;
		sender.ResetAgent(9, sender, "idle", 0.000000f);
		rst4 = false;
	}
	bool rst4;

	BehaveResult Tick5(Tree sender)
	{
		rst5 = true;
		SetActiveComponent(5);
		BehaveResult result = sender.TickAgent(9, init5, sender, "idle_armed", 0.000000f);
		sender.LastTickedAction = 9;
		init5 = result != BehaveResult.Running;
		switch( result )
		{
		case BehaveResult.Success:
			Reset5(sender);
			return BehaveResult.Success;
		case BehaveResult.Failure:
			Reset5(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	void Reset5(Tree sender)
	{
		if(rst5 == false)
			return;
		init5 = true;
		sender.ResetAgent(9, sender, "idle_armed", 0.000000f);
		rst5 = false;
	}
	bool rst5;

	BehaveResult Tick6(Tree sender)
	{
		rst6 = true;
		SetActiveComponent(6);
		BehaveResult result = sender.TickAgent(9, init6, sender, "anger", 0.000000f);
		sender.LastTickedAction = 9;
		init6 = result != BehaveResult.Running;
		switch( result )
		{
		case BehaveResult.Success:
			Reset6(sender);
			return BehaveResult.Success;
		case BehaveResult.Failure:
			Reset6(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	void Reset6(Tree sender)
	{
		if(rst6 == false)
			return;
		init6 = true;
		sender.ResetAgent(9, sender, "anger", 0.000000f);
		rst6 = false;
	}
	bool rst6;

	BehaveResult Tick7(Tree sender)
	{
		rst7 = true;
		SetActiveComponent(7);
		BehaveResult result = sender.TickAgent(9, init7, sender, "look_around", 0.000000f);
		sender.LastTickedAction = 9;
		init7 = result != BehaveResult.Running;
		switch( result )
		{
		case BehaveResult.Success:
			Reset7(sender);
			return BehaveResult.Success;
		case BehaveResult.Failure:
			Reset7(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	void Reset7(Tree sender)
	{
		if(rst7 == false)
			return;
		init7 = true;
		sender.ResetAgent(9, sender, "look_around", 0.000000f);
		rst7 = false;
	}
	bool rst7;

	BehaveResult Tick8(Tree sender)
	{
		rst8 = true;
		SetActiveComponent(8);
		BehaveResult result = sender.TickAgent(9, init8, sender, "talking", 0.000000f);
		sender.LastTickedAction = 9;
		init8 = result != BehaveResult.Running;
		switch( result )
		{
		case BehaveResult.Success:
			Reset8(sender);
			return BehaveResult.Success;
		case BehaveResult.Failure:
			Reset8(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	void Reset8(Tree sender)
	{
		if(rst8 == false)
			return;
		init8 = true;
		sender.ResetAgent(9, sender, "talking", 0.000000f);
		rst8 = false;
	}
	bool rst8;

	BehaveResult Tick9(Tree sender)
	{
		rst9 = true;
		SetActiveComponent(9);
		BehaveResult result = sender.TickAgent(9, init9, sender, "tracking", 0.000000f);
		sender.LastTickedAction = 9;
		init9 = result != BehaveResult.Running;
		switch( result )
		{
		case BehaveResult.Success:
			Reset9(sender);
			return BehaveResult.Success;
		case BehaveResult.Failure:
			Reset9(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	void Reset9(Tree sender)
	{
		if(rst9 == false)
			return;
		init9 = true;
		sender.ResetAgent(9, sender, "tracking", 0.000000f);
		rst9 = false;
	}
	bool rst9;

	BehaveResult Tick10(Tree sender)
	{
		rst10 = true;
		SetActiveComponent(10);
		BehaveResult result = sender.TickAgent(9, init10, sender, "streching", 0.000000f);
		sender.LastTickedAction = 9;
		init10 = result != BehaveResult.Running;
		switch( result )
		{
		case BehaveResult.Success:
			Reset10(sender);
			return BehaveResult.Success;
		case BehaveResult.Failure:
			Reset10(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	void Reset10(Tree sender)
	{
		if(rst10 == false)
			return;
		init10 = true;
		sender.ResetAgent(9, sender, "streching", 0.000000f);
		rst10 = false;
	}
	bool rst10;

	BehaveResult Tick11(Tree sender)
	{
		rst11 = true;
		SetActiveComponent(11);
		BehaveResult result = sender.TickAgent(9, init11, sender, "digging", 0.000000f);
		sender.LastTickedAction = 9;
		init11 = result != BehaveResult.Running;
		switch( result )
		{
		case BehaveResult.Success:
			Reset11(sender);
			return BehaveResult.Success;
		case BehaveResult.Failure:
			Reset11(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	void Reset11(Tree sender)
	{
		if(rst11 == false)
			return;
		init11 = true;
		sender.ResetAgent(9, sender, "digging", 0.000000f);
		rst11 = false;
	}
	bool rst11;

	BehaveResult Tick12(Tree sender)
	{
		rst12 = true;
		SetActiveComponent(12);
		// Action 13 (Wait) is ticked with float parameter 2.0 and an empty string.
		BehaveResult result = sender.TickAgent(13, init12, sender, string.Empty, 2.000000f);
		sender.LastTickedAction = 13;
		init12 = result != BehaveResult.Running;
		switch( result )
		{
		case BehaveResult.Success:
			Reset12(sender);
			return BehaveResult.Success;
		case BehaveResult.Failure:
			Reset12(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	void Reset12(Tree sender)
	{
		if(rst12 == false)
			return;
		init12 = true;
		sender.ResetAgent(13, sender, string.Empty, 2.000000f);
		rst12 = false;
	}
	bool rst12;

	/// <summary>
	/// Sequence: Stop (Tick14), StartAnimation "walk" (Tick15), the Duration decorator around
	/// WalkRandomDir (Tick16), then Stop (Tick18).
	/// </summary>
	BehaveResult Tick13(Tree sender)
	{
		rst13 = true;
		SetActiveComponent(13);
		BehaveResult result;
		switch( idx13 )
		{
		case 0:
			result = Tick14(sender);
			break;
		case 1:
			result = Tick15(sender);
			break;
		case 2:
			result = Tick16(sender);
			break;
		case 3:
			result = Tick18(sender);
			break;
		default:
			Reset13(sender);
			return BehaveResult.Success;
		}
		switch( result )
		{
		case BehaveResult.Success:
			// After the last child, index 3, succeeds, idx13 reaches 4, so the sequence resets and
			// returns Success before the inner switch is reached.
			if(++idx13 >= 4)
			{
				Reset13(sender);
				return BehaveResult.Success;
			}
			// Only the first Stop continues into the next child in the same tick. After "walk" or
			// the decorator succeeds, Running is returned, and the next child starts on the
			// following tick.
			switch(idx13-1)
			{
			case 0:
				return Tick13(sender);
			case 3:
				return Tick13(sender);
			default:
				return BehaveResult.Running;
			}
		case BehaveResult.Failure:
			Reset13(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	void Reset13(Tree sender)
	{
		if(rst13 == false)
			return;
		idx13 = 0;
		Reset14(sender);
		Reset15(sender);
		Reset16(sender);
		Reset18(sender);
		rst13 = false;
	}
	int idx13;
	bool rst13;

	BehaveResult Tick14(Tree sender)
	{
		rst14 = true;
		SetActiveComponent(14);
		BehaveResult result = sender.TickAgent(11, init14, sender, string.Empty, 0.000000f);
		sender.LastTickedAction = 11;
		init14 = result != BehaveResult.Running;
		switch( result )
		{
		case BehaveResult.Success:
			Reset14(sender);
			return BehaveResult.Success;
		case BehaveResult.Failure:
			Reset14(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	void Reset14(Tree sender)
	{
		if(rst14 == false)
			return;
		init14 = true;
		sender.ResetAgent(11, sender, string.Empty, 0.000000f);
		rst14 = false;
	}
	bool rst14;

	BehaveResult Tick15(Tree sender)
	{
		rst15 = true;
		SetActiveComponent(15);
		BehaveResult result = sender.TickAgent(9, init15, sender, "walk", 0.000000f);
		sender.LastTickedAction = 9;
		init15 = result != BehaveResult.Running;
		switch( result )
		{
		case BehaveResult.Success:
			Reset15(sender);
			return BehaveResult.Success;
		case BehaveResult.Failure:
			Reset15(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	void Reset15(Tree sender)
	{
		if(rst15 == false)
			return;
		init15 = true;
		sender.ResetAgent(9, sender, "walk", 0.000000f);
		rst15 = false;
	}
	bool rst15;

	/// <summary>
	/// Duration decorator (id 16, parameter 1.5) wrapping WalkRandomDir. Its own result decides how
	/// the child is handled.
	/// </summary>
	BehaveResult Tick16(Tree sender)
	{
		rst16 = true;
		SetActiveComponent(16);
		BehaveResult result = sender.TickAgent(16, init16, sender, string.Empty, 1.500000f);
		sender.LastTickedDecorator = 16;
		// When the decorator returns Success, the child's result passes through: Success or
		// Failure resets the decorator, and Running keeps it active.
		switch( result )
		{
		case BehaveResult.Success:
			switch(Tick17(sender))
			{
			case BehaveResult.Success:
				Reset16(sender);
				return BehaveResult.Success;
			case BehaveResult.Failure:
				Reset16(sender);
				return BehaveResult.Failure;
			}
			init16 = false;
			return BehaveResult.Running;
		// Decorator Failure is turned into Success, so the sequence in Tick13 advances to the
		// final Stop.
		case BehaveResult.Failure:
			Reset16(sender);
			return BehaveResult.Success;
		// While the decorator reports Running, a child that finishes is reset alone, so
		// WalkRandomDir starts again with init on the next tick and the decorator stays Running.
		// Example: the child succeeds, Reset17 runs, and Running is returned.
		default:
			switch(Tick17(sender))
			{
			case BehaveResult.Success:
			case BehaveResult.Failure:
				Reset17(sender);
				break;
			}
			init16 = false;
			return BehaveResult.Running;
		}
	}
	/// <summary>
	/// Resets the decorator through ResetAgent and then its child.
	/// </summary>
	void Reset16(Tree sender)
	{
		if(rst16 == false)
			return;
		init16 = true;
		sender.ResetAgent(16, sender, string.Empty, 1.500000f);
		Reset17(sender);
		rst16 = false;
	}
	bool rst16;

	BehaveResult Tick17(Tree sender)
	{
		rst17 = true;
		SetActiveComponent(17);
		// Action 14 (WalkRandomDir) is ticked with float parameter 1.0.
		BehaveResult result = sender.TickAgent(14, init17, sender, string.Empty, 1.000000f);
		sender.LastTickedAction = 14;
		init17 = result != BehaveResult.Running;
		switch( result )
		{
		case BehaveResult.Success:
			Reset17(sender);
			return BehaveResult.Success;
		case BehaveResult.Failure:
			Reset17(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	void Reset17(Tree sender)
	{
		if(rst17 == false)
			return;
		init17 = true;
		sender.ResetAgent(14, sender, string.Empty, 1.000000f);
		rst17 = false;
	}
	bool rst17;

	/// <summary>
	/// The final Stop of the wander sequence. Its Success completes Tick13 and, through Tick0,
	/// resets the root.
	/// </summary>
	BehaveResult Tick18(Tree sender)
	{
		rst18 = true;
		SetActiveComponent(18);
		BehaveResult result = sender.TickAgent(11, init18, sender, string.Empty, 0.000000f);
		sender.LastTickedAction = 11;
		init18 = result != BehaveResult.Running;
		switch( result )
		{
		case BehaveResult.Success:
			Reset18(sender);
			return BehaveResult.Success;
		case BehaveResult.Failure:
			Reset18(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	void Reset18(Tree sender)
	{
		if(rst18 == false)
			return;
		init18 = true;
		sender.ResetAgent(11, sender, string.Empty, 0.000000f);
		rst18 = false;
	}
	bool rst18;
}
