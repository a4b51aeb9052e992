/*
 * Runs one fixed behaviour tree, named "MOB/SpiderWander", for the Behave runtime, with one
 * TickN/ResetN method pair per node numbered 0 to 20. Tick enters at Tick0, which asks the agent
 * for a top priority and then runs one of three branches. One branch succeeds at once, one is a
 * nested priority choice among four two-step sequences, and one is a three-step walk sequence.
 * Leaf nodes call sender.TickAgent with an action or decorator id, and TickAgent sends the call to
 * a registered forward delegate, else to the typed BABehaviourLibrary_BehaviourImpl method, else
 * to the agent's generic Tick. Shared per-node fields keep a running node's progress between
 * ticks: initN flags, idxN child positions, and rstN "touched" marks that let ResetN skip subtrees
 * that were never entered.
 */
using System;
using Behave.Runtime;
using Behave.Debugger;
using UnityEngine;


/// <summary>
/// Node state lives in plain fields rather than node objects, so one instance can run the tree for
/// only one agent at a time.
/// </summary>
public class BTBehaviourLibraryT35 : Tree
{
	/// <summary>
	/// The three active* values below are filled in only for the length of a Tick, Reset or
	/// TickAgent call and cleared afterwards, so outside those calls the matching getters return 0,
	/// null or empty.
	/// </summary>
	private float activeFloatParameter; 
	private IAgent activeAgent; 
	private object activeData; 
	private Tree activeReferenceTree; 
	/// <summary>
	/// Set from Behave.Runtime.Resources.Time at the start of each Tick.
	/// </summary>
	private float lastTickTime; 
	/// <summary>
	/// Holds whichever of LastTickedAction or LastTickedDecorator was set most recently, as an int.
	/// </summary>
	private int lastTicked; 
	/// <summary>
	/// True while Tick is on the stack; Reset checks it so that a reset asked for mid-tick is held
	/// until the tick unwinds.
	/// </summary>
	private bool tickActive; 
	/// <summary>
	/// Set by Reset when it is called during a Tick; Tick then performs the reset after its own
	/// cleanup.
	/// </summary>
	private bool resetRequest; 
	/// <summary>
	/// Copy of the init argument of the current TickAgent call.
	/// </summary>
	private bool init; 
	/// <summary>
	/// initN is true when node N must start fresh on its next tick: a selector picks a new branch,
	/// and a leaf passes init=true so the agent's Init forward runs. It is set to false only while
	/// the node reports Running.
	/// </summary>
	private bool init0 = true; 
	private bool init1 = true; 
	private bool init3 = true; 
	private bool init4 = true; 
	private bool init6 = true; 
	private bool init7 = true; 
	private bool init9 = true; 
	private bool init10 = true; 
	private bool init12 = true; 
	private bool init13 = true; 
	private bool init14 = true; 
	private bool init17 = true; 
	private bool init18 = true; 
	private bool init19 = true; 
	private bool init20 = true; 

	/// <summary>
	/// -1 means no node or agent id is active; TickAgent and ResetAgent set activeID back to -1
	/// when they finish.
	/// </summary>
	private int activeComponent = -1; 
	private int activeID = -1; 
	/// <summary>
	/// The string and float that the current leaf passes to its action, for example "jump" or 0.3,
	/// readable through the ActiveStringParameter and ActiveFloatParameter getters during the call.
	/// </summary>
	private string activeStringParameter = string.Empty; 
	private BLBehaviourLibrary.ContextType activeContext = BLBehaviourLibrary.ContextType.Unknown; 
	private BLBehaviourLibrary.ActionType lastTickedAction = BLBehaviourLibrary.ActionType.Unknown; 
	private BLBehaviourLibrary.DecoratorType lastTickedDecorator = BLBehaviourLibrary.DecoratorType.Unknown; 
	/// <summary>
	/// True only when the instance was built with an agent and registered with Debugging;
	/// SetActiveComponent sends debugger updates only then.
	/// </summary>
	private bool m_DidRegisterDebug; 
	private bool m_Plugged = true; 

	/// <summary>
	/// Forward delegates per action or decorator, in triples of init, tick and reset. When one is
	/// null, TickAgent and ResetAgent fall back to the typed agent methods.
	/// </summary>
	private TickForward AIFStop; 
	private TickForward ATFStop; 
	private ResetForward ARFStop; 
	private TickForward AIFWait; 
	private TickForward ATFWait; 
	private ResetForward ARFWait; 
	private TickForward AIFStartAnimation; 
	private TickForward ATFStartAnimation; 
	private ResetForward ARFStartAnimation; 
	private TickForward AIFRandomRotate; 
	private TickForward ATFRandomRotate; 
	private ResetForward ARFRandomRotate; 
	private TickForward AIFWalkRandomDir; 
	private TickForward ATFWalkRandomDir; 
	private ResetForward ARFWalkRandomDir; 
	private TickForward DIFDuration; 
	private TickForward DTFDuration; 
	private ResetForward DRFDuration; 

	/// <summary>
	/// idxN is the current child of node N: for a selector, the chosen node number; for a sequence,
	/// the position 0, 1 or 2. rstN marks that node N has been ticked since its last reset.
	/// </summary>
	private int idx0; 
	private bool rst0; 
	private int idx1; 
	private bool rst1; 
	private int idx2; 
	private bool rst2; 
	private bool rst3; 
	private bool rst4; 
	private int idx5; 
	private bool rst5; 
	private bool rst6; 
	private bool rst7; 
	private int idx8; 
	private bool rst8; 
	private bool rst9; 
	private bool rst10; 
	private int idx11; 
	private bool rst11; 
	private bool rst12; 
	private bool rst13; 
	private bool rst14; 
	private bool rst15; 
	private int idx16; 
	private bool rst16; 
	private bool rst17; 
	private bool rst18; 
	private bool rst19; 
	private bool rst20; 

	
	/// <summary>
	/// This constructor only starts the runtime core; it neither registers with the debugger nor
	/// calls base.Init.
	/// </summary>
	internal BTBehaviourLibraryT35()
	{
		Behave.Runtime.Core.Init();
	}

	
	/// <summary>
	/// Registers with the debugger before base.Init, and may bind forward delegates by reflection
	/// on the agent.
	/// </summary>
	internal BTBehaviourLibraryT35(IAgent agent, bool reflectAgent)
	{
		Behave.Runtime.Core.Init();
		Debugging.Register(this, agent);
		this.m_DidRegisterDebug = true;
		base.Init(agent);
		if( reflectAgent )
		{
			// Looks up the action and decorator members on the agent through ReflectForwards
			// below.
			this.ReflectForwards(agent);
		}
	}
	
	internal BTBehaviourLibraryT35(IAgent agent) : this(agent, true)
	{
	}
	
    /// <summary>
    /// A typed BABehaviourLibrary_BehaviourImpl skips reflection, because TickAgent and ResetAgent
    /// already call its typed methods when no delegate is set.
    /// </summary>
    internal BTBehaviourLibraryT35(BABehaviourLibrary_BehaviourImpl agent) : this(agent, false)
	{
	}

	
	public override Type LibraryActions
	{
		get
		{
			return typeof(BLBehaviourLibrary.ActionType);
		}
	}
	
	
	/// <summary>
	/// Write-only here; Reset sets the context back to Unknown.
	/// </summary>
	public override int ActiveContext
	{
		set
		{
			this.activeContext = (BLBehaviourLibrary.ContextType)value;
		}
	}
	
	
	/// <summary>
	/// A fixed value reported to the runtime; this class does not use it.
	/// </summary>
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
			return this.activeStringParameter;
		}
	}
	
	
	public override float ActiveFloatParameter
	{
		get
		{
			return this.activeFloatParameter;
		}
	}
	
	
	public override IAgent ActiveAgent
	{
		get
		{
			return this.activeAgent;
		}
	}
	
	
	public override object ActiveData
	{
		get
		{
			return this.activeData;
		}
	}

	
	/// <summary>
	/// Keeps both the typed action and its int form; lastTicked is shared with LastTickedDecorator,
	/// so the later setter wins.
	/// </summary>
	public override int LastTickedAction
	{
		set
		{
			this.lastTickedAction = (BLBehaviourLibrary.ActionType)value;
			this.lastTicked = (int)this.lastTickedAction;
		}
	}
	
	
	public override int LastTickedDecorator
	{
		set
		{
			this.lastTickedDecorator = (BLBehaviourLibrary.DecoratorType)value;
			this.lastTicked = (int)this.lastTickedDecorator;
		}
	}

	
	public override string Name
	{
		get
		{
			// The same string is returned by ToString.
			return "MOB/SpiderWander";
		}
	}

	
	public override string ToString()
	{
		return this.Name;
	}
	
	
	public override int ActiveComponent
	{
		get
		{
			return this.activeComponent;
		}
	}
	
	
	public override Tree ActiveReferenceTree
	{
		get
		{
			return this.activeReferenceTree;
		}
	}

	
	/// <summary>
	/// Unregisters from the debugger when the object is finalized, even if the constructor used
	/// never registered it.
	/// </summary>
	~ BTBehaviourLibraryT35()
	{
		Debugging.Unregister(this);
	}

	
	public override byte[] AssetData
	{
		get
		{
			// Asks the library for the asset data of tree 35 and passes this instance along.
			return BLBehaviourLibrary.TreeAssetData(35, this);
		}
	}

	
	public override bool Plugged
	{
		get
		{
			return this.m_Plugged;
		}
		set
		{
			this.m_Plugged = value;
		}
	}

	
	/// <summary>
	/// Records which node is running and clears any referenced tree. Every TickN calls this first,
	/// so the debugger, when registered, sees each step.
	/// </summary>
	private void SetActiveComponent(int id)
	{
		this.activeComponent = id;
		this.activeReferenceTree = null;
		if( this.m_DidRegisterDebug == true )
		{
			Debugging.Update(this);
		}
	}
	
	
	/// <summary>
	/// Entry point for a full evaluation: it publishes agent and data for the duration of Tick0,
	/// then clears them. Any Reset that arrives during evaluation runs here, after tickActive is
	/// false again.
	/// </summary>
	public override BehaveResult Tick(IAgent agent, Tree sender, object data)
	{
		this.tickActive = true;
		this.activeAgent = agent;
		this.activeData = data;
		this.lastTickTime = Behave.Runtime.Resources.Time;
		// Tick0 returns Success, Failure or Running, and that result is returned to the caller
		// unchanged.
		BehaveResult tick__42 = Tick0(sender);
		
		this.activeData = null;
		this.activeAgent = null;
		this.tickActive = false;
		// Reset needs tickActive to be false to do its work, which is why the flag is cleared
		// first.
		if( this.resetRequest )
		{
			this.Reset(agent, sender, data);
		}
		return tick__42;
	}


	/// <summary>
	/// Resets the whole tree through Reset0 and clears the last-ticked and context markers. A call
	/// made while a Tick is in progress only sets resetRequest and returns.
	/// </summary>
	public override void Reset(IAgent agent, Tree sender, object data)
	{
		if( this.tickActive )
		{
			this.resetRequest = true;
			return;
		}
		this.resetRequest = false;
		this.activeAgent = agent;
		this.activeData = data;
		// Reset0 and its children reset only nodes whose rst flag is set, so a tree that was never
		// ticked makes no agent reset calls.
		Reset0(sender);
		
		this.activeData = null;
		this.activeAgent = null;
		
		this.lastTickedAction = BLBehaviourLibrary.ActionType.Unknown;
		this.lastTickedDecorator = BLBehaviourLibrary.DecoratorType.Unknown;
		this.activeContext = BLBehaviourLibrary.ContextType.Unknown;
	}


	/// <summary>
	/// Runs one action or decorator, given its id, for a leaf node. For each known id it calls the
	/// Init forward first when init is true, then the Tick forward. A Failure from the Init step is
	/// returned without ticking.
	/// </summary>
	public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter)
	{
		BehaveResult res = BehaveResult.Success;
		this.activeID = id;
		this.init = init;
		this.activeStringParameter = stringParameter;
		this.activeFloatParameter = floatParameter;

		switch(id)
		{
		// Each case follows the same order: a non-null delegate is used first, then the typed
		// BABehaviourLibrary_BehaviourImpl method, and then, for the tick step only, the agent's
		// generic Tick. When neither an init delegate nor the typed agent exists, the init step is
		// skipped.
		case 23 :
			if( init == true )
			{
				if( this.AIFStop != null )
				{
					if( this.AIFStop(sender) == BehaveResult.Failure )
					{
						res = BehaveResult.Failure;
						break;
					}
				}
				else
				if( sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl )
				{
					if( ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitStopAction(sender) == BehaveResult.Failure )
					{
						res = BehaveResult.Failure;
						break;
					}
				}
			}
			if( this.ATFStop != null )
			{
				res = this.ATFStop(sender);
				break;
			}
			if( sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl )
			{
				res = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickStopAction(sender);
				break;
			}
			// Used when no tick delegate is set and the agent is not the typed implementation, so
			// any IAgent can run the tree.
			res = sender.ActiveAgent.Tick(sender);
			break;
		case 26 :
			if( init == true )
			{
				if( this.AIFWait != null )
				{
					if( this.AIFWait(sender) == BehaveResult.Failure )
					{
						res = BehaveResult.Failure;
						break;
					}
				}
				else
				if( sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl )
				{
					if( ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitWaitAction(sender) == BehaveResult.Failure )
					{
						res = BehaveResult.Failure;
						break;
					}
				}
			}
			if( this.ATFWait != null )
			{
				res = this.ATFWait(sender);
				break;
			}
			if( sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl )
			{
				res = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickWaitAction(sender);
				break;
			}
			res = sender.ActiveAgent.Tick(sender);
			break;
		// Id 21 is the animation action; the leaves pass the clip name as the string parameter,
		// such as "walk" or "idle".
		case 21 :
			if( init == true )
			{
				if( this.AIFStartAnimation != null )
				{
					if( this.AIFStartAnimation(sender) == BehaveResult.Failure )
					{
						res = BehaveResult.Failure;
						break;
					}
				}
				else
				if( sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl )
				{
					if( ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitStartAnimationAction(sender) == BehaveResult.Failure )
					{
						res = BehaveResult.Failure;
						break;
					}
				}
			}
			if( this.ATFStartAnimation != null )
			{
				res = this.ATFStartAnimation(sender);
				break;
			}
			if( sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl )
			{
				res = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickStartAnimationAction(sender);
				break;
			}
			res = sender.ActiveAgent.Tick(sender);
			break;
		case 16 :
			if( init == true )
			{
				if( this.AIFRandomRotate != null )
				{
					if( this.AIFRandomRotate(sender) == BehaveResult.Failure )
					{
						res = BehaveResult.Failure;
						break;
					}
				}
				else
				if( sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl )
				{
					if( ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitRandomRotateAction(sender) == BehaveResult.Failure )
					{
						res = BehaveResult.Failure;
						break;
					}
				}
			}
			if( this.ATFRandomRotate != null )
			{
				res = this.ATFRandomRotate(sender);
				break;
			}
			if( sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl )
			{
				res = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickRandomRotateAction(sender);
				break;
			}
			res = sender.ActiveAgent.Tick(sender);
			break;
		case 27 :
			if( init == true )
			{
				if( this.AIFWalkRandomDir != null )
				{
					if( this.AIFWalkRandomDir(sender) == BehaveResult.Failure )
					{
						res = BehaveResult.Failure;
						break;
					}
				}
				else
				if( sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl )
				{
					if( ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitWalkRandomDirAction(sender) == BehaveResult.Failure )
					{
						res = BehaveResult.Failure;
						break;
					}
				}
			}
			if( this.ATFWalkRandomDir != null )
			{
				res = this.ATFWalkRandomDir(sender);
				break;
			}
			if( sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl )
			{
				res = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickWalkRandomDirAction(sender);
				break;
			}
			res = sender.ActiveAgent.Tick(sender);
			break;
		// Id 29 is the one decorator in this tree; its tick result decides how Tick13 and Tick18
		// treat their child.
		case 29 :
			if( init == true )
			{
				if( this.DIFDuration != null )
				{
					if( this.DIFDuration(sender) == BehaveResult.Failure )
					{
						res = BehaveResult.Failure;
						break;
					}
				}
				else
				if( sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl )
				{
					if( ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).InitDurationDecorator(sender) == BehaveResult.Failure )
					{
						res = BehaveResult.Failure;
						break;
					}
				}
			}
			if( this.DTFDuration != null )
			{
				res = this.DTFDuration(sender);
				break;
			}
			if( sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl )
			{
				res = ((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).TickDurationDecorator(sender);
				break;
			}
			res = sender.ActiveAgent.Tick(sender);
			break;
		// An id this tree does not use is logged and fails, and no agent method is called.
		default :
			Behave.Runtime.Resources.LogError("Tree evaluation error: Invalid ID: " + id);
			res = BehaveResult.Failure;
			break;
		}
		// Clears the parameters after the call, so they can be read only while the agent's method
		// runs.
		this.activeID = -1;
		this.activeStringParameter = string.Empty;
		this.activeFloatParameter = 0f;
		string str;
		// For actions only, the debugger can replace the real result with a forced one, keyed by
		// the action's enum name; the agent's code has still run for this tick.
		if( BLBehaviourLibrary.IsAction(id) )
		{
			str = ((BLBehaviourLibrary.ActionType)id).ToString();
			if( Debugging.HasOverride(sender, str) )
			{
				res = Debugging.GetOverride(sender, str);
			}
		}
		return res;
	}


	/// <summary>
	/// Resets one action or decorator. When a reset delegate is set, it alone runs and the method
	/// returns early, leaving the string and float parameters as they were. Otherwise the typed
	/// reset (if any) runs, followed by the agent's generic Reset.
	/// </summary>
	public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter)
	{
		this.activeID = id;
		this.activeStringParameter = stringParameter;
		this.activeFloatParameter = floatParameter;
		switch(id)
		{
		case 23 :
			if( this.ARFStop != null )
			{
				this.ARFStop(sender);
				this.activeID = -1;
				return;
			}
			if( sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl )
			{
				((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetStopAction(sender);
			}
			break;
		case 26 :
			if( this.ARFWait != null )
			{
				this.ARFWait(sender);
				this.activeID = -1;
				return;
			}
			if( sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl )
			{
				((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetWaitAction(sender);
			}
			break;
		case 21 :
			if( this.ARFStartAnimation != null )
			{
				this.ARFStartAnimation(sender);
				this.activeID = -1;
				return;
			}
			if( sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl )
			{
				((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetStartAnimationAction(sender);
			}
			break;
		case 16 :
			if( this.ARFRandomRotate != null )
			{
				this.ARFRandomRotate(sender);
				this.activeID = -1;
				return;
			}
			if( sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl )
			{
				((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetRandomRotateAction(sender);
			}
			break;
		case 27 :
			if( this.ARFWalkRandomDir != null )
			{
				this.ARFWalkRandomDir(sender);
				this.activeID = -1;
				return;
			}
			if( sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl )
			{
				((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetWalkRandomDirAction(sender);
			}
			break;
		case 29 :
			if( this.DRFDuration != null )
			{
				this.DRFDuration(sender);
				this.activeID = -1;
				return;
			}
			if( sender.ActiveAgent is BABehaviourLibrary_BehaviourImpl )
			{
				((BABehaviourLibrary_BehaviourImpl)sender.ActiveAgent).ResetDurationDecorator(sender);
			}
			break;
		default :
			break;
		}
		// Runs for the typed-agent path, for the untyped path and for unknown ids, so an unknown
		// id still reaches the agent's generic Reset.
		sender.ActiveAgent.Reset(sender);
		this.activeID = -1;
		this.activeStringParameter = string.Empty;
		this.activeFloatParameter = 0f;
	}

	
	/// <summary>
	/// Stores the init delegate for a known id and returns true, replacing any earlier one. Passing
	/// null brings back the fallback, and an id this tree does not use returns false with nothing
	/// stored.
	/// </summary>
	public override bool SetInitForward(int id, TickForward init)
	{
		switch(id)
		{
		case 23 :
			this.AIFStop = init;
			break;
		case 26 :
			this.AIFWait = init;
			break;
		case 21 :
			this.AIFStartAnimation = init;
			break;
		case 16 :
			this.AIFRandomRotate = init;
			break;
		case 27 :
			this.AIFWalkRandomDir = init;
			break;
		case 29 :
			this.DIFDuration = init;
			break;
		default :
			return false;
		}
		return true;
	}
	
	
	/// <summary>
	/// Same rule as SetInitForward, for the tick delegates.
	/// </summary>
	public override bool SetTickForward(int id, TickForward tick)
	{
		switch(id)
		{
		case 23 :
			this.ATFStop = tick;
			break;
		case 26 :
			this.ATFWait = tick;
			break;
		case 21 :
			this.ATFStartAnimation = tick;
			break;
		case 16 :
			this.ATFRandomRotate = tick;
			break;
		case 27 :
			this.ATFWalkRandomDir = tick;
			break;
		case 29 :
			this.DTFDuration = tick;
			break;
		default :
			return false;
		}
		return true;
	}
	
	
	/// <summary>
	/// Same rule as SetInitForward, for the reset delegates.
	/// </summary>
	public override bool SetResetForward(int id, ResetForward reset)
	{
		switch(id)
		{
		case 23 :
			this.ARFStop = reset;
			break;
		case 26 :
			this.ARFWait = reset;
			break;
		case 21 :
			this.ARFStartAnimation = reset;
			break;
		case 16 :
			this.ARFRandomRotate = reset;
			break;
		case 27 :
			this.ARFWalkRandomDir = reset;
			break;
		case 29 :
			this.DRFDuration = reset;
			break;
		default :
			return false;
		}
		return true;
	}

	
	/// <summary>
	/// Passes each id with its member-name stem to the base class, which binds forwards on the
	/// target. A null target binds nothing.
	/// </summary>
	public override void ReflectForwards(object target)
	{
		if( target != null )
		{
			base.ReflectForwards(target, 23, "StopAction");
			base.ReflectForwards(target, 26, "WaitAction");
			base.ReflectForwards(target, 21, "StartAnimationAction");
			base.ReflectForwards(target, 16, "RandomRotateAction");
			base.ReflectForwards(target, 27, "WalkRandomDirAction");
			base.ReflectForwards(target, 29, "DurationDecorator");
		}
	}

	
	/// <summary>
	/// Root priority selector. On a fresh start it asks the agent's SelectTopPriority to choose a
	/// branch: output 1 leads to node 1, output 2 to node 15, output 3 to node 16. While the chosen
	/// branch is Running, later ticks go straight back to it without choosing again.
	/// </summary>
	private BehaveResult Tick0(Tree sender)
	{
		this.rst0 = true;
		this.SetActiveComponent(0);

		// Debugger breakpoint: when ShouldBreak holds, the sender is unplugged. If it was plugged,
		// this tick stops with Running; if it was already unplugged, evaluation goes on.
		if( Debugging.ShouldBreak(this, 0) )
		{
			bool runtmp__0 = sender.Plugged;
			sender.Plugged = false;
			if( runtmp__0 == true )
			{
				return BehaveResult.Running;
			}
		}

		if( this.init0 )
		{
			// Unknown, or any output this node does not map, fails at once. idx0 stays as it was
			// and init0 stays true, so the next tick asks again.
			switch((BLBehaviourLibrary.PriorityType)sender.ActiveAgent.SelectTopPriority(sender,new int[]{ 0, 1, 2, 12, 13, 14 }))
			{
			case BLBehaviourLibrary.PriorityType.PriorityOutput1  :
				this.idx0 = 1;
				break;
			case BLBehaviourLibrary.PriorityType.PriorityOutput2  :
				this.idx0 = 15;
				break;
			case BLBehaviourLibrary.PriorityType.PriorityOutput3  :
				this.idx0 = 16;
				break;
			case BLBehaviourLibrary.PriorityType.Unknown  :
				return BehaveResult.Failure;
			default : 
				return BehaveResult.Failure;
			}
		}

		// An idx0 outside 1, 15 and 16 leaves the response at Failure, which then resets the node.
		BehaveResult response__2 = BehaveResult.Failure;
		switch(this.idx0)
		{
		case 15 :
			response__2 = Tick15(sender);
			break;
		case 16 :
			response__2 = Tick16(sender);
			break;
		case 1 :
			response__2 = Tick1(sender);
			break;
		}
		// A finished branch (Success or Failure) resets the whole subtree so that the next tick
		// chooses again. Running clears init0 so the choice is kept.
		switch(response__2)
		{
		case BehaveResult.Success :
			this.Reset0(sender);
			return BehaveResult.Success;
		case BehaveResult.Failure :
			this.Reset0(sender);
			return BehaveResult.Failure;
		case BehaveResult.Running :
			this.init0 = false;
			return BehaveResult.Running;
		}
		return BehaveResult.Failure;
	}
	
	
	/// <summary>
	/// rst0 guards against resetting a subtree that was never entered. All three branches are
	/// reset, and each child's own rst flag limits the work to the one that ran.
	/// </summary>
	private void Reset0(Tree sender)
	{
		if( this.rst0 != true )
		{
			return;
		}
		this.init0 = true;
		this.idx0 = 0;
		this.Reset1(sender);
		this.Reset15(sender);
		this.Reset16(sender);
		this.rst0 = false;
	}
	
	
	/// <summary>
	/// Nested priority selector with four branches: output 1 leads to node 2, output 2 to node 5,
	/// output 3 to node 8, output 4 to node 11. Any other output fails before a child is ticked.
	/// </summary>
	private BehaveResult Tick1(Tree sender)
	{
		this.rst1 = true;
		this.SetActiveComponent(1);

		if( Debugging.ShouldBreak(this, 1) )
		{
			bool runtmp__6 = sender.Plugged;
			sender.Plugged = false;
			if( runtmp__6 == true )
			{
				return BehaveResult.Running;
			}
		}

		if( this.init1 )
		{
			// The same choice rule as Tick0: it runs only while init1 is true, which means on the
			// first tick and after each reset.
			switch((BLBehaviourLibrary.PriorityType)sender.ActiveAgent.SelectTopPriority(sender,new int[]{ 0, 1, 2, 3, 15, 16, 17, 18 }))
			{
			case BLBehaviourLibrary.PriorityType.PriorityOutput1  :
				this.idx1 = 2;
				break;
			case BLBehaviourLibrary.PriorityType.PriorityOutput2  :
				this.idx1 = 5;
				break;
			case BLBehaviourLibrary.PriorityType.PriorityOutput3  :
				this.idx1 = 8;
				break;
			case BLBehaviourLibrary.PriorityType.PriorityOutput4  :
				this.idx1 = 11;
				break;
			case BLBehaviourLibrary.PriorityType.Unknown  :
				return BehaveResult.Failure;
			default : 
				return BehaveResult.Failure;
			}
		}

		BehaveResult response__8 = BehaveResult.Failure;
		switch(this.idx1)
		{
		case 2 :
			response__8 = Tick2(sender);
			break;
		case 5 :
			response__8 = Tick5(sender);
			break;
		case 8 :
			response__8 = Tick8(sender);
			break;
		case 11 :
			response__8 = Tick11(sender);
			break;
		}
		switch(response__8)
		{
		case BehaveResult.Success :
			this.Reset1(sender);
			return BehaveResult.Success;
		case BehaveResult.Failure :
			this.Reset1(sender);
			return BehaveResult.Failure;
		case BehaveResult.Running :
			this.init1 = false;
			return BehaveResult.Running;
		}
		return BehaveResult.Failure;
	}
	
	
	private void Reset1(Tree sender)
	{
		if( this.rst1 != true )
		{
			return;
		}
		this.init1 = true;
		this.idx1 = 0;
		this.Reset2(sender);
		this.Reset5(sender);
		this.Reset8(sender);
		this.Reset11(sender);
		this.rst1 = false;
	}
	
	
	/// <summary>
	/// Sequence: node 3 plays "jump", then node 4 waits with parameter 0.3. A Failure from either
	/// child fails the sequence and resets it.
	/// </summary>
	private BehaveResult Tick2(Tree sender)
	{
		this.rst2 = true;
		this.SetActiveComponent(2);

		if( Debugging.ShouldBreak(this, 2) )
		{
			bool runtmp__19 = sender.Plugged;
			sender.Plugged = false;
			if( runtmp__19 == true )
			{
				return BehaveResult.Running;
			}
		}

		BehaveResult response__13 = BehaveResult.Failure;
		// A position past the last child counts as done: the sequence resets and succeeds.
		switch(this.idx2)
		{
		case 0 :
			response__13 = Tick3(sender);
			break;
		case 1 :
			response__13 = Tick4(sender);
			break;
		default : 
			this.Reset2(sender);
			return BehaveResult.Success;
		}
		switch(response__13)
		{
		case BehaveResult.Success :
			// When node 3 succeeds, idx2 goes from 0 to 1, and since 1 - 1 == 0 Tick2 calls itself
			// so node 4 starts in the same tick. When node 4 succeeds, idx2 reaches 2 and the
			// sequence resets and succeeds.
			this.idx2 += 1;
			if( this.idx2 >= 2 )
			{
				this.Reset2(sender);
				return BehaveResult.Success;
			}
			if( this.idx2 - 1 == 0 )
			{
				return Tick2(sender);
			}
			return BehaveResult.Running;
		case BehaveResult.Failure :
			this.Reset2(sender);
			return BehaveResult.Failure;
		}
		// A Running child keeps idx2 as it is, so the next tick continues with the same child.
		return BehaveResult.Running;
	}
	
	
	private void Reset2(Tree sender)
	{
		if( this.rst2 != true )
		{
			return;
		}
		this.idx2 = 0;
		this.Reset3(sender);
		this.Reset4(sender);
		this.rst2 = false;
	}
	
	
	/// <summary>
	/// Leaf: animation action 21 with the string parameter "jump".
	/// </summary>
	private BehaveResult Tick3(Tree sender)
	{
		this.rst3 = true;
		this.SetActiveComponent(3);

		if( Debugging.ShouldBreak(this, 3) )
		{
			bool runtmp__23 = sender.Plugged;
			sender.Plugged = false;
			if( runtmp__23 == true )
			{
				return BehaveResult.Running;
			}
		}

		// init3 is true on the first call and after every reset, so the agent's Init step runs
		// once per start of the animation.
		BehaveResult response__22 = sender.TickAgent(21, this.init3, sender, "jump", 0f);
		sender.LastTickedAction = 21;
		// The flag becomes false only while the action is Running. Any completed result makes the
		// next call start again with init.
		this.init3 = response__22 == BehaveResult.Running ? false : true;
		if( response__22 == BehaveResult.Success )
		{
			this.Reset3(sender);
			return BehaveResult.Success;
		}
		if( response__22 == BehaveResult.Failure )
		{
			this.Reset3(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	
	
	/// <summary>
	/// Resets the agent's action with the same id and parameters it was ticked with, so the agent
	/// sees matching values in its reset step.
	/// </summary>
	private void Reset3(Tree sender)
	{
		if( this.rst3 != true )
		{
			return;
		}
		this.init3 = true;
		sender.ResetAgent(21, sender, "jump", 0f);
		this.rst3 = false;
	}
	
	
	private BehaveResult Tick4(Tree sender)
	{
		this.rst4 = true;
		this.SetActiveComponent(4);

		if( Debugging.ShouldBreak(this, 4) )
		{
			bool runtmp__26 = sender.Plugged;
			sender.Plugged = false;
			if( runtmp__26 == true )
			{
				return BehaveResult.Running;
			}
		}

		// Leaf: wait action 26, given 0.3 as its float parameter through ActiveFloatParameter.
		BehaveResult response__29 = sender.TickAgent(26, this.init4, sender, string.Empty, 0.3f);
		sender.LastTickedAction = 26;
		this.init4 = response__29 == BehaveResult.Running ? false : true;
		if( response__29 == BehaveResult.Success )
		{
			this.Reset4(sender);
			return BehaveResult.Success;
		}
		if( response__29 == BehaveResult.Failure )
		{
			this.Reset4(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	
	
	private void Reset4(Tree sender)
	{
		if( this.rst4 != true )
		{
			return;
		}
		this.init4 = true;
		sender.ResetAgent(26, sender, string.Empty, 0.3f);
		this.rst4 = false;
	}
	
	
	/// <summary>
	/// Sequence of node 6 ("taunt") then node 7 (wait 0.3). Like Tick2, it starts the second child
	/// in the same tick that the first one succeeds.
	/// </summary>
	private BehaveResult Tick5(Tree sender)
	{
		this.rst5 = true;
		this.SetActiveComponent(5);

		if( Debugging.ShouldBreak(this, 5) )
		{
			bool runtmp__30 = sender.Plugged;
			sender.Plugged = false;
			if( runtmp__30 == true )
			{
				return BehaveResult.Running;
			}
		}

		BehaveResult response__35 = BehaveResult.Failure;
		switch(this.idx5)
		{
		case 0 :
			response__35 = Tick6(sender);
			break;
		case 1 :
			response__35 = Tick7(sender);
			break;
		default : 
			this.Reset5(sender);
			return BehaveResult.Success;
		}
		switch(response__35)
		{
		case BehaveResult.Success :
			this.idx5 += 1;
			if( this.idx5 >= 2 )
			{
				this.Reset5(sender);
				return BehaveResult.Success;
			}
			if( this.idx5 - 1 == 0 )
			{
				return Tick5(sender);
			}
			return BehaveResult.Running;
		case BehaveResult.Failure :
			this.Reset5(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	
	
	private void Reset5(Tree sender)
	{
		if( this.rst5 != true )
		{
			return;
		}
		this.idx5 = 0;
		this.Reset6(sender);
		this.Reset7(sender);
		this.rst5 = false;
	}
	
	
	private BehaveResult Tick6(Tree sender)
	{
		this.rst6 = true;
		this.SetActiveComponent(6);

		if( Debugging.ShouldBreak(this, 6) )
		{
			bool runtmp__39 = sender.Plugged;
			sender.Plugged = false;
			if( runtmp__39 == true )
			{
				return BehaveResult.Running;
			}
		}

		// Leaf: animation action 21 with "taunt".
		BehaveResult response__41 = sender.TickAgent(21, this.init6, sender, "taunt", 0f);
		sender.LastTickedAction = 21;
		this.init6 = response__41 == BehaveResult.Running ? false : true;
		if( response__41 == BehaveResult.Success )
		{
			this.Reset6(sender);
			return BehaveResult.Success;
		}
		if( response__41 == BehaveResult.Failure )
		{
			this.Reset6(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	
	
	private void Reset6(Tree sender)
	{
		if( this.rst6 != true )
		{
			return;
		}
		this.init6 = true;
		sender.ResetAgent(21, sender, "taunt", 0f);
		this.rst6 = false;
	}
	
	
	private BehaveResult Tick7(Tree sender)
	{
		this.rst7 = true;
		this.SetActiveComponent(7);

		if( Debugging.ShouldBreak(this, 7) )
		{
			bool runtmp__42 = sender.Plugged;
			sender.Plugged = false;
			if( runtmp__42 == true )
			{
				return BehaveResult.Running;
			}
		}

		// Leaf: wait action 26 with 0.3.
		BehaveResult response__47 = sender.TickAgent(26, this.init7, sender, string.Empty, 0.3f);
		sender.LastTickedAction = 26;
		this.init7 = response__47 == BehaveResult.Running ? false : true;
		if( response__47 == BehaveResult.Success )
		{
			this.Reset7(sender);
			return BehaveResult.Success;
		}
		if( response__47 == BehaveResult.Failure )
		{
			this.Reset7(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	
	
	private void Reset7(Tree sender)
	{
		if( this.rst7 != true )
		{
			return;
		}
		this.init7 = true;
		sender.ResetAgent(26, sender, string.Empty, 0.3f);
		this.rst7 = false;
	}
	
	
	/// <summary>
	/// Sequence of node 9 ("idle") then node 10 (wait 1). Unlike Tick2 and Tick5, it returns
	/// Running after the first child succeeds, so the wait starts on the following tick.
	/// </summary>
	private BehaveResult Tick8(Tree sender)
	{
		this.rst8 = true;
		this.SetActiveComponent(8);

		if( Debugging.ShouldBreak(this, 8) )
		{
			bool runtmp__48 = sender.Plugged;
			sender.Plugged = false;
			if( runtmp__48 == true )
			{
				return BehaveResult.Running;
			}
		}

		BehaveResult response__53 = BehaveResult.Failure;
		switch(this.idx8)
		{
		case 0 :
			response__53 = Tick9(sender);
			break;
		case 1 :
			response__53 = Tick10(sender);
			break;
		default : 
			this.Reset8(sender);
			return BehaveResult.Success;
		}
		switch(response__53)
		{
		case BehaveResult.Success :
			this.idx8 += 1;
			if( this.idx8 >= 2 )
			{
				this.Reset8(sender);
				return BehaveResult.Success;
			}
			// Example: "idle" succeeds, so idx8 becomes 1 and this tick returns Running; the next
			// tick runs node 10.
			return BehaveResult.Running;
		case BehaveResult.Failure :
			this.Reset8(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	
	
	private void Reset8(Tree sender)
	{
		if( this.rst8 != true )
		{
			return;
		}
		this.idx8 = 0;
		this.Reset9(sender);
		this.Reset10(sender);
		this.rst8 = false;
	}
	
	
	private BehaveResult Tick9(Tree sender)
	{
		this.rst9 = true;
		this.SetActiveComponent(9);

		if( Debugging.ShouldBreak(this, 9) )
		{
			bool runtmp__57 = sender.Plugged;
			sender.Plugged = false;
			if( runtmp__57 == true )
			{
				return BehaveResult.Running;
			}
		}

		// Leaf: animation action 21 with "idle".
		BehaveResult response__59 = sender.TickAgent(21, this.init9, sender, "idle", 0f);
		sender.LastTickedAction = 21;
		this.init9 = response__59 == BehaveResult.Running ? false : true;
		if( response__59 == BehaveResult.Success )
		{
			this.Reset9(sender);
			return BehaveResult.Success;
		}
		if( response__59 == BehaveResult.Failure )
		{
			this.Reset9(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	
	
	private void Reset9(Tree sender)
	{
		if( this.rst9 != true )
		{
			return;
		}
		this.init9 = true;
		sender.ResetAgent(21, sender, "idle", 0f);
		this.rst9 = false;
	}
	
	
	private BehaveResult Tick10(Tree sender)
	{
		this.rst10 = true;
		this.SetActiveComponent(10);

		if( Debugging.ShouldBreak(this, 10) )
		{
			bool runtmp__60 = sender.Plugged;
			sender.Plugged = false;
			if( runtmp__60 == true )
			{
				return BehaveResult.Running;
			}
		}

		// Leaf: wait action 26 with the float parameter 1.
		BehaveResult response__65 = sender.TickAgent(26, this.init10, sender, string.Empty, 1f);
		sender.LastTickedAction = 26;
		this.init10 = response__65 == BehaveResult.Running ? false : true;
		if( response__65 == BehaveResult.Success )
		{
			this.Reset10(sender);
			return BehaveResult.Success;
		}
		if( response__65 == BehaveResult.Failure )
		{
			this.Reset10(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	
	
	private void Reset10(Tree sender)
	{
		if( this.rst10 != true )
		{
			return;
		}
		this.init10 = true;
		sender.ResetAgent(26, sender, string.Empty, 1f);
		this.rst10 = false;
	}
	
	
	/// <summary>
	/// Sequence of node 12 ("jump") then node 13, the decorated rotation. It advances one child per
	/// tick, in the same way as Tick8.
	/// </summary>
	private BehaveResult Tick11(Tree sender)
	{
		this.rst11 = true;
		this.SetActiveComponent(11);

		if( Debugging.ShouldBreak(this, 11) )
		{
			bool runtmp__66 = sender.Plugged;
			sender.Plugged = false;
			if( runtmp__66 == true )
			{
				return BehaveResult.Running;
			}
		}

		BehaveResult response__71 = BehaveResult.Failure;
		switch(this.idx11)
		{
		case 0 :
			response__71 = Tick12(sender);
			break;
		case 1 :
			response__71 = Tick13(sender);
			break;
		default : 
			this.Reset11(sender);
			return BehaveResult.Success;
		}
		switch(response__71)
		{
		case BehaveResult.Success :
			this.idx11 += 1;
			if( this.idx11 >= 2 )
			{
				this.Reset11(sender);
				return BehaveResult.Success;
			}
			return BehaveResult.Running;
		case BehaveResult.Failure :
			this.Reset11(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	
	
	private void Reset11(Tree sender)
	{
		if( this.rst11 != true )
		{
			return;
		}
		this.idx11 = 0;
		this.Reset12(sender);
		this.Reset13(sender);
		this.rst11 = false;
	}
	
	
	private BehaveResult Tick12(Tree sender)
	{
		this.rst12 = true;
		this.SetActiveComponent(12);

		if( Debugging.ShouldBreak(this, 12) )
		{
			bool runtmp__75 = sender.Plugged;
			sender.Plugged = false;
			if( runtmp__75 == true )
			{
				return BehaveResult.Running;
			}
		}

		// Leaf: animation action 21 with "jump", a separate node with its own init12 and rst12
		// apart from node 3.
		BehaveResult response__77 = sender.TickAgent(21, this.init12, sender, "jump", 0f);
		sender.LastTickedAction = 21;
		this.init12 = response__77 == BehaveResult.Running ? false : true;
		if( response__77 == BehaveResult.Success )
		{
			this.Reset12(sender);
			return BehaveResult.Success;
		}
		if( response__77 == BehaveResult.Failure )
		{
			this.Reset12(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	
	
	private void Reset12(Tree sender)
	{
		if( this.rst12 != true )
		{
			return;
		}
		this.init12 = true;
		sender.ResetAgent(21, sender, "jump", 0f);
		this.rst12 = false;
	}
	
	
	/// <summary>
	/// Decorator node: duration decorator 29 with 0.5 wraps node 14, the rotation. The decorator's
	/// own tick result decides what happens to the child.
	/// </summary>
	private BehaveResult Tick13(Tree sender)
	{
		this.rst13 = true;
		this.SetActiveComponent(13);

		if( Debugging.ShouldBreak(this, 13) )
		{
			bool runtmp__80 = sender.Plugged;
			sender.Plugged = false;
			if( runtmp__80 == true )
			{
				return BehaveResult.Running;
			}
		}

		// init13 is not updated here; each case of the switch below sets it or calls Reset13,
		// which sets it to true.
		BehaveResult response__83 = sender.TickAgent(29, this.init13, sender, string.Empty, 0.5f);
		sender.LastTickedDecorator = 29;
		switch(response__83)
		{
		// When the decorator succeeds, the child's result becomes the node's result: Success or
		// Failure resets both decorator and child, and Running keeps the decorator going without
		// init.
		case BehaveResult.Success :
			BehaveResult response__85 = Tick14(sender);
			if( response__85 == BehaveResult.Success )
			{
				this.Reset13(sender);
				return BehaveResult.Success;
			}
			if( response__85 == BehaveResult.Failure )
			{
				this.Reset13(sender);
				return BehaveResult.Failure;
			}
			this.init13 = false;
			return BehaveResult.Running;
		// When the decorator fails, the node resets and reports Success, and the child is not
		// ticked.
		case BehaveResult.Failure :
			this.Reset13(sender);
			return BehaveResult.Success;
		// While the decorator is Running, the child is still ticked, and if it finishes only the
		// child is reset, so it starts again on the next tick. Example: a rotation that succeeds
		// within one tick is repeated on each tick while the decorator stays Running, and the node
		// reports Running the whole time.
		default : 
			BehaveResult response__84 = Tick14(sender);
			if( response__84 == BehaveResult.Success )
			{
				this.Reset14(sender);
			}
			else
			if( response__84 == BehaveResult.Failure )
			{
				this.Reset14(sender);
			}
			this.init13 = false;
			return BehaveResult.Running;
		}
	}
	
	
	/// <summary>
	/// Resets the decorator through the agent first, then the child, so both restart with init on
	/// the next entry.
	/// </summary>
	private void Reset13(Tree sender)
	{
		if( this.rst13 != true )
		{
			return;
		}
		this.init13 = true;
		sender.ResetAgent(29, sender, string.Empty, 0.5f);
		this.Reset14(sender);
		this.rst13 = false;
	}
	
	
	private BehaveResult Tick14(Tree sender)
	{
		this.rst14 = true;
		this.SetActiveComponent(14);

		if( Debugging.ShouldBreak(this, 14) )
		{
			bool runtmp__88 = sender.Plugged;
			sender.Plugged = false;
			if( runtmp__88 == true )
			{
				return BehaveResult.Running;
			}
		}

		// Leaf: action 16 (RandomRotate) with no string and a zero float.
		BehaveResult response__89 = sender.TickAgent(16, this.init14, sender, string.Empty, 0f);
		sender.LastTickedAction = 16;
		this.init14 = response__89 == BehaveResult.Running ? false : true;
		if( response__89 == BehaveResult.Success )
		{
			this.Reset14(sender);
			return BehaveResult.Success;
		}
		if( response__89 == BehaveResult.Failure )
		{
			this.Reset14(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	
	
	private void Reset14(Tree sender)
	{
		if( this.rst14 != true )
		{
			return;
		}
		this.init14 = true;
		sender.ResetAgent(16, sender, string.Empty, 0f);
		this.rst14 = false;
	}
	
	
	/// <summary>
	/// Leaf with no action: after the debugger check it succeeds at once, so output 2 at the root
	/// ends that root tick with Success.
	/// </summary>
	private BehaveResult Tick15(Tree sender)
	{
		this.rst15 = true;
		this.SetActiveComponent(15);

		if( Debugging.ShouldBreak(this, 15) )
		{
			bool runtmp__90 = sender.Plugged;
			sender.Plugged = false;
			if( runtmp__90 == true )
			{
				return BehaveResult.Running;
			}
		}

		return BehaveResult.Success;
	}
	
	
	/// <summary>
	/// Only clears the touched flag, since this node holds no other state.
	/// </summary>
	private void Reset15(Tree sender)
	{
		if( this.rst15 != true )
		{
			return;
		}
		this.rst15 = false;
	}
	
	
	/// <summary>
	/// Three-step sequence: node 17 plays "walk", node 18 runs the 1.5 duration decorator around
	/// the random-direction walk, and node 20 stops. Each success moves on by one child per tick,
	/// so at least three ticks are needed to finish.
	/// </summary>
	private BehaveResult Tick16(Tree sender)
	{
		this.rst16 = true;
		this.SetActiveComponent(16);

		if( Debugging.ShouldBreak(this, 16) )
		{
			bool runtmp__91 = sender.Plugged;
			sender.Plugged = false;
			if( runtmp__91 == true )
			{
				return BehaveResult.Running;
			}
		}

		BehaveResult response__94 = BehaveResult.Failure;
		switch(this.idx16)
		{
		case 0 :
			response__94 = Tick17(sender);
			break;
		case 1 :
			response__94 = Tick18(sender);
			break;
		case 2 :
			response__94 = Tick20(sender);
			break;
		default : 
			this.Reset16(sender);
			return BehaveResult.Success;
		}
		switch(response__94)
		{
		case BehaveResult.Success :
			this.idx16 += 1;
			// Example: idx16 goes 0→1→2→3 as each child succeeds. At 3 the sequence resets and
			// succeeds, and a Failure at any step resets it at once.
			if( this.idx16 >= 3 )
			{
				this.Reset16(sender);
				return BehaveResult.Success;
			}
			return BehaveResult.Running;
		case BehaveResult.Failure :
			this.Reset16(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	
	
	private void Reset16(Tree sender)
	{
		if( this.rst16 != true )
		{
			return;
		}
		this.idx16 = 0;
		this.Reset17(sender);
		this.Reset18(sender);
		this.Reset20(sender);
		this.rst16 = false;
	}
	
	
	private BehaveResult Tick17(Tree sender)
	{
		this.rst17 = true;
		this.SetActiveComponent(17);

		if( Debugging.ShouldBreak(this, 17) )
		{
			bool runtmp__95 = sender.Plugged;
			sender.Plugged = false;
			if( runtmp__95 == true )
			{
				return BehaveResult.Running;
			}
		}

		// Leaf: animation action 21 with "walk".
		BehaveResult response__97 = sender.TickAgent(21, this.init17, sender, "walk", 0f);
		sender.LastTickedAction = 21;
		this.init17 = response__97 == BehaveResult.Running ? false : true;
		if( response__97 == BehaveResult.Success )
		{
			this.Reset17(sender);
			return BehaveResult.Success;
		}
		if( response__97 == BehaveResult.Failure )
		{
			this.Reset17(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	
	
	private void Reset17(Tree sender)
	{
		if( this.rst17 != true )
		{
			return;
		}
		this.init17 = true;
		sender.ResetAgent(21, sender, "walk", 0f);
		this.rst17 = false;
	}
	
	
	private BehaveResult Tick18(Tree sender)
	{
		this.rst18 = true;
		this.SetActiveComponent(18);

		if( Debugging.ShouldBreak(this, 18) )
		{
			bool runtmp__98 = sender.Plugged;
			sender.Plugged = false;
			if( runtmp__98 == true )
			{
				return BehaveResult.Running;
			}
		}

		// Decorator 29 with 1.5 wraps node 19. Its cases match Tick13: Success passes the child's
		// result up, Failure turns into Success, and while it is Running the child restarts each
		// time it finishes.
		BehaveResult response__101 = sender.TickAgent(29, this.init18, sender, string.Empty, 1.5f);
		sender.LastTickedDecorator = 29;
		switch(response__101)
		{
		case BehaveResult.Success :
			BehaveResult response__103 = Tick19(sender);
			if( response__103 == BehaveResult.Success )
			{
				this.Reset18(sender);
				return BehaveResult.Success;
			}
			if( response__103 == BehaveResult.Failure )
			{
				this.Reset18(sender);
				return BehaveResult.Failure;
			}
			this.init18 = false;
			return BehaveResult.Running;
		case BehaveResult.Failure :
			this.Reset18(sender);
			return BehaveResult.Success;
		default : 
			BehaveResult response__102 = Tick19(sender);
			if( response__102 == BehaveResult.Success )
			{
				this.Reset19(sender);
			}
			else
			if( response__102 == BehaveResult.Failure )
			{
				this.Reset19(sender);
			}
			this.init18 = false;
			return BehaveResult.Running;
		}
	}
	
	
	/// <summary>
	/// Resets the decorator, then the walk child.
	/// </summary>
	private void Reset18(Tree sender)
	{
		if( this.rst18 != true )
		{
			return;
		}
		this.init18 = true;
		sender.ResetAgent(29, sender, string.Empty, 1.5f);
		this.Reset19(sender);
		this.rst18 = false;
	}
	
	
	private BehaveResult Tick19(Tree sender)
	{
		this.rst19 = true;
		this.SetActiveComponent(19);

		if( Debugging.ShouldBreak(this, 19) )
		{
			bool runtmp__104 = sender.Plugged;
			sender.Plugged = false;
			if( runtmp__104 == true )
			{
				return BehaveResult.Running;
			}
		}

		// Leaf: action 27 (WalkRandomDir) with the float parameter 1.
		BehaveResult response__107 = sender.TickAgent(27, this.init19, sender, string.Empty, 1f);
		sender.LastTickedAction = 27;
		this.init19 = response__107 == BehaveResult.Running ? false : true;
		if( response__107 == BehaveResult.Success )
		{
			this.Reset19(sender);
			return BehaveResult.Success;
		}
		if( response__107 == BehaveResult.Failure )
		{
			this.Reset19(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	
	
	private void Reset19(Tree sender)
	{
		if( this.rst19 != true )
		{
			return;
		}
		this.init19 = true;
		sender.ResetAgent(27, sender, string.Empty, 1f);
		this.rst19 = false;
	}
	
	
	private BehaveResult Tick20(Tree sender)
	{
		this.rst20 = true;
		this.SetActiveComponent(20);

		if( Debugging.ShouldBreak(this, 20) )
		{
			bool runtmp__108 = sender.Plugged;
			sender.Plugged = false;
			if( runtmp__108 == true )
			{
				return BehaveResult.Running;
			}
		}

		// Leaf: action 23 (Stop) with no parameters, the last step of the walk sequence.
		BehaveResult response__111 = sender.TickAgent(23, this.init20, sender, string.Empty, 0f);
		sender.LastTickedAction = 23;
		this.init20 = response__111 == BehaveResult.Running ? false : true;
		if( response__111 == BehaveResult.Success )
		{
			this.Reset20(sender);
			return BehaveResult.Success;
		}
		if( response__111 == BehaveResult.Failure )
		{
			this.Reset20(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	
	
	/// <summary>
	/// Resetting the Stop action goes through ResetAgent like every other leaf, so a reset
	/// delegate, if one is set, takes the place of the agent's Reset.
	/// </summary>
	private void Reset20(Tree sender)
	{
		if( this.rst20 != true )
		{
			return;
		}
		this.init20 = true;
		sender.ResetAgent(23, sender, string.Empty, 0f);
		this.rst20 = false;
	}

}
