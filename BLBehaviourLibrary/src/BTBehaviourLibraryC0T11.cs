/*
 * Runs one behaviour tree for an agent. Tick enters the root priority selector Tick12, which asks
 * the agent to pick one of three branches and then drives small sequences of action and decorator
 * nodes. Each leaf node calls TickAgent or ResetAgent on the sender tree with a numeric ID plus a
 * string and a float parameter. TickAgent routes that ID to a delegate registered through the
 * Set...Forward methods, to a matching method on a BABehaviourLibrary_BehaviourImpl agent, or to
 * the agent's generic Tick. ReflectForwards fills those delegates from the agent's non-public
 * members, and the agent-taking constructors call it by default. Node progress lives in numbered
 * idxN, initN and rstN fields, so a node that returns Running resumes where it stopped on the next
 * Tick.
 */
using System;
using System.Reflection;
using Behave.Runtime;

/// <summary>
/// Behaviour tree whose node methods (TickN/ResetN) are wired into a fixed shape. Action IDs 1 to 5
/// and decorator ID 15 are the only IDs its dispatch switches and forward setters accept; any other
/// ID logs an error when registering a forward and falls back to the agent's own Tick when ticked.
/// </summary>
public class BTBehaviourLibraryC0T11 : Tree
{
	/// <summary>
	/// Written with Resources.Time at the start of each Tick call.
	/// </summary>
	private float lastTickTime;
	/// <summary>
	/// Holds whichever of LastTickedAction or LastTickedDecorator was assigned most recently, as a
	/// plain int.
	/// </summary>
	private int lastTicked;
	/// <summary>
	/// Copy of the init flag from the most recent TickAgent call, exposed through TickInit so a
	/// handler can tell whether it is being ticked for the first time.
	/// </summary>
	private bool m_Init;
	
	int activeComponent = -1;
	/// <summary>
	/// ID of the action or decorator currently being dispatched by TickAgent or ResetAgent. It is
	/// -1 whenever neither is running, because every exit path of both methods resets it.
	/// </summary>
	int activeID = -1;
	/// <summary>
	/// Copied from the sender's ActiveContext on every Tick and set back to Unknown by Reset.
	/// </summary>
	BLBehaviourLibrary.ContextType activeContext = BLBehaviourLibrary.ContextType.Unknown;
	
	/// <summary>
	/// Both fields start as Unknown and go back to Unknown in Reset. Leaf nodes set them through
	/// the LastTicked... setters on the sender tree.
	/// </summary>
	BLBehaviourLibrary.ActionType lastTickedAction = BLBehaviourLibrary.ActionType.Unknown;
	BLBehaviourLibrary.DecoratorType lastTickedDecorator = BLBehaviourLibrary.DecoratorType.Unknown;

	/// <summary>
	/// Initialises the runtime core before the base Init so the tree is set up against an
	/// initialised runtime. With reflectAgent true, it then binds the agent's own handlers as
	/// forwards.
	/// </summary>
	internal BTBehaviourLibraryC0T11(IAgent agent, bool reflectAgent)
	{
		Behave.Runtime.Core.Init();
		this.Init(agent);

		// Passing false leaves every forward null, so ticks go to the
		// BABehaviourLibrary_BehaviourImpl methods or the agent's generic Tick until forwards are
		// set by hand.
		if(reflectAgent)
			this.ReflectForwards(agent);
	}
	
	/// <summary>
	/// Convenience overload that always reflects the agent's handlers.
	/// </summary>
	internal BTBehaviourLibraryC0T11(IAgent agent) : this(agent, true) {}
	
	/// <summary>
	/// Creates the tree without an agent: only the runtime core is initialised, and neither Init
	/// nor ReflectForwards runs.
	/// </summary>
	internal BTBehaviourLibraryC0T11()
	{
		Behave.Runtime.Core.Init();
	}

	#region Public Properties

	/// <summary>
	/// Exposes the context copied from the sender in the last Tick, or Unknown (as an int) after a
	/// Reset.
	/// </summary>
	public override int ActiveContext
	{
		get
		{
			return (int)activeContext;
		}
	}

	/// <summary>
	/// Returns the constant 3.0 regardless of state.
	/// </summary>
	public override float Frequency
	{
		get
		{
			return 3.0f;
		}
	}
	
	/// <summary>
	/// Write-only. The value is cast to ActionType and also mirrored into lastTicked, so lastTicked
	/// tracks the latest action or decorator ID, whichever was set last.
	/// </summary>
	public override int LastTickedAction
	{
		set
		{
			lastTickedAction = (BLBehaviourLibrary.ActionType)value;
			this.lastTicked = (int)lastTickedAction;
		}
	}

	/// <summary>
	/// Same as LastTickedAction but for decorator IDs; it overwrites lastTicked too.
	/// </summary>
	public override int LastTickedDecorator
	{
		set
		{
			lastTickedDecorator = (BLBehaviourLibrary.DecoratorType)value;
			this.lastTicked = (int)lastTickedDecorator;
		}
	}

	/// <summary>
	/// Fixed identifier string for this tree, also returned by ToString.
	/// </summary>
	public override string Name
	{
		get 
		{
			return "MOB.HugoWander";
		}
	}
	
	public override string ToString()
	{
		return Name;
	}

	/// <summary>
	/// Reports the init flag passed to the most recent TickAgent call.
	/// </summary>
	public override bool TickInit
	{
		get
		{
			return m_Init;
		}
	}
	
	/// <summary>
	/// This tree carries no asset data and always returns null.
	/// </summary>
	public override object AssetData
	{
		get
		{
			return null;
		}
	}
	
	#endregion

	/// <summary>
	/// Entry point for one tick. It records the sender's context and the time, runs the root
	/// selector, and resets the whole tree when the run ends with this tree as the sender.
	/// </summary>
	public override BehaveResult Tick(IAgent agent, Tree sender, object data)
	{
		// The context comes from the sender rather than from this tree, so when another tree ticks
		// this one, the caller's context is reported.
		this.activeContext = (BLBehaviourLibrary.ContextType)sender.ActiveContext;
		this.lastTickTime = Resources.Time;
		
		// Tick12 is the root node. Everything below it is reached through its selected branch.
		BehaveResult result = Tick12(agent, sender, data);
		
		// Only the outermost tree resets itself here. When another tree is the sender, resetting
		// is left to that caller. Tick12 has already run Reset12 on Success or Failure, so the
		// Reset12 inside Reset finds rst12 cleared and only the bookkeeping fields change.
		if(result != BehaveResult.Running && sender == this)
		{
			Reset(agent, sender, data);
		}
		
		return result;
	}
	
	/// <summary>
	/// Clears the last-ticked and context bookkeeping, then cascades a reset through the root node.
	/// Each ResetN is guarded by its rst flag, so only nodes ticked since their last reset call
	/// ResetAgent.
	/// </summary>
	public override void Reset(IAgent agent, Tree sender, object data)
	{
		this.lastTickedAction = BLBehaviourLibrary.ActionType.Unknown;
		this.lastTickedDecorator = BLBehaviourLibrary.DecoratorType.Unknown;
		this.activeContext = BLBehaviourLibrary.ContextType.Unknown;
		
		Reset12(agent, sender, data);
	}
	
	/// <summary>
	/// Dispatches one tick of action or decorator id. For a known ID, an init step runs first when
	/// init is true, and a Failure there ends the call with Failure. The tick step then uses, in
	/// order, the full-signature forward, the short forward, the property forward, or the agent's
	/// Tick... method when the agent is a BABehaviourLibrary_BehaviourImpl. If none applies, or the
	/// ID is unknown, agent.Tick(sender, init) gives the result.
	/// </summary>
	public override BehaveResult TickAgent(IAgent agent, int id, bool init, Tree sender, string stringParameter, float floatParameter, object data)
	{
		// Set before any handler runs so handlers can read the dispatched ID; every return path
		// below puts it back to -1.
		activeID = id;
		m_Init = init;
		
		switch(id)
		{
		// ID 1 dispatches the StartAnimation handlers. Cases 2 to 5 and 15 repeat this exact shape
		// with their own fields and agent methods.
		case 1:
			// Init handlers run only on a node's first tick, or on its next tick after it
			// finished. Only a Failure result stops the call; Success or Running from init falls
			// through to the tick step in the same call.
			if(init)
			{
				if(this.AIFStartAnimation != null) 
				{
					if(this.AIFStartAnimation(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure)
					{
						activeID = -1;
						return BehaveResult.Failure;
					}
				}
				else if(this.AIFSStartAnimation != null) 
				{
					if(this.AIFSStartAnimation(sender) == BehaveResult.Failure)
					{
						activeID = -1;
						return BehaveResult.Failure;
					}
				}
				else 
				{
					// Agent-method fallback for init. If the agent is not a
					// BABehaviourLibrary_BehaviourImpl, the && short-circuits and init is skipped
					// without failing.
					if(agent is BABehaviourLibrary_BehaviourImpl && ((BABehaviourLibrary_BehaviourImpl)agent).InitStartAnimationAction(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure)
					{
						activeID = -1;
						return BehaveResult.Failure;
					}
				}
			}

			// The setters clear the other two forms whenever a non-null delegate is stored, so
			// normally at most one of these three is set. The order here only matters if that rule
			// is bypassed.
			if(this.ATFStartAnimation != null)
			{
				BehaveResult attfStartAnimationResult = this.ATFStartAnimation(sender, stringParameter, floatParameter, agent, data);
				activeID = -1;
				
				return attfStartAnimationResult;
			}
			else if(this.ATFSStartAnimation != null)
			{
				BehaveResult attfsStartAnimationResult = this.ATFSStartAnimation(sender);
				activeID = -1;
				
				return attfsStartAnimationResult;
			}
			else if(this.ATFPStartAnimation != null)
			{
				// The property form takes no arguments, so the string and float parameters of the
				// node are not passed on.
				BehaveResult attfpStartAnimationResult = this.ATFPStartAnimation();
				activeID = -1;
				
				return attfpStartAnimationResult;
			}
			
			// Used only when no tick forward is registered for this ID.
			if(agent is BABehaviourLibrary_BehaviourImpl)
			{
				BehaveResult startAnimationResult = ((BABehaviourLibrary_BehaviourImpl)agent).TickStartAnimationAction(sender, stringParameter, floatParameter, agent, data);
				activeID = -1;
				
				return startAnimationResult;
			}
			// Reached only when the agent is not a BABehaviourLibrary_BehaviourImpl and no forward
			// exists; control falls through to agent.Tick below.
			break;
		
		// ID 2: WalkRandomDir handlers, same order as ID 1.
		case 2:
			if(init)
			{
				if(this.AIFWalkRandomDir != null) 
				{
					if(this.AIFWalkRandomDir(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure)
					{
						activeID = -1;
						return BehaveResult.Failure;
					}
				}
				else if(this.AIFSWalkRandomDir != null) 
				{
					if(this.AIFSWalkRandomDir(sender) == BehaveResult.Failure)
					{
						activeID = -1;
						return BehaveResult.Failure;
					}
				}
				else 
				{
					if(agent is BABehaviourLibrary_BehaviourImpl && ((BABehaviourLibrary_BehaviourImpl)agent).InitWalkRandomDirAction(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure)
					{
						activeID = -1;
						return BehaveResult.Failure;
					}
				}
			}

			if(this.ATFWalkRandomDir != null)
			{
				BehaveResult attfWalkRandomDirResult = this.ATFWalkRandomDir(sender, stringParameter, floatParameter, agent, data);
				activeID = -1;
				
				return attfWalkRandomDirResult;
			}
			else if(this.ATFSWalkRandomDir != null)
			{
				BehaveResult attfsWalkRandomDirResult = this.ATFSWalkRandomDir(sender);
				activeID = -1;
				
				return attfsWalkRandomDirResult;
			}
			else if(this.ATFPWalkRandomDir != null)
			{
				BehaveResult attfpWalkRandomDirResult = this.ATFPWalkRandomDir();
				activeID = -1;
				
				return attfpWalkRandomDirResult;
			}
			
			if(agent is BABehaviourLibrary_BehaviourImpl)
			{
				BehaveResult walkRandomDirResult = ((BABehaviourLibrary_BehaviourImpl)agent).TickWalkRandomDirAction(sender, stringParameter, floatParameter, agent, data);
				activeID = -1;
				
				return walkRandomDirResult;
			}
			break;
		
		// ID 3: Wait handlers, same order as ID 1.
		case 3:
			if(init)
			{
				if(this.AIFWait != null) 
				{
					if(this.AIFWait(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure)
					{
						activeID = -1;
						return BehaveResult.Failure;
					}
				}
				else if(this.AIFSWait != null) 
				{
					if(this.AIFSWait(sender) == BehaveResult.Failure)
					{
						activeID = -1;
						return BehaveResult.Failure;
					}
				}
				else 
				{
					if(agent is BABehaviourLibrary_BehaviourImpl && ((BABehaviourLibrary_BehaviourImpl)agent).InitWaitAction(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure)
					{
						activeID = -1;
						return BehaveResult.Failure;
					}
				}
			}

			if(this.ATFWait != null)
			{
				BehaveResult attfWaitResult = this.ATFWait(sender, stringParameter, floatParameter, agent, data);
				activeID = -1;
				
				return attfWaitResult;
			}
			else if(this.ATFSWait != null)
			{
				BehaveResult attfsWaitResult = this.ATFSWait(sender);
				activeID = -1;
				
				return attfsWaitResult;
			}
			else if(this.ATFPWait != null)
			{
				BehaveResult attfpWaitResult = this.ATFPWait();
				activeID = -1;
				
				return attfpWaitResult;
			}
			
			if(agent is BABehaviourLibrary_BehaviourImpl)
			{
				BehaveResult waitResult = ((BABehaviourLibrary_BehaviourImpl)agent).TickWaitAction(sender, stringParameter, floatParameter, agent, data);
				activeID = -1;
				
				return waitResult;
			}
			break;
		
		// ID 4: Stop handlers, same order as ID 1.
		case 4:
			if(init)
			{
				if(this.AIFStop != null) 
				{
					if(this.AIFStop(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure)
					{
						activeID = -1;
						return BehaveResult.Failure;
					}
				}
				else if(this.AIFSStop != null) 
				{
					if(this.AIFSStop(sender) == BehaveResult.Failure)
					{
						activeID = -1;
						return BehaveResult.Failure;
					}
				}
				else 
				{
					if(agent is BABehaviourLibrary_BehaviourImpl && ((BABehaviourLibrary_BehaviourImpl)agent).InitStopAction(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure)
					{
						activeID = -1;
						return BehaveResult.Failure;
					}
				}
			}

			if(this.ATFStop != null)
			{
				BehaveResult attfStopResult = this.ATFStop(sender, stringParameter, floatParameter, agent, data);
				activeID = -1;
				
				return attfStopResult;
			}
			else if(this.ATFSStop != null)
			{
				BehaveResult attfsStopResult = this.ATFSStop(sender);
				activeID = -1;
				
				return attfsStopResult;
			}
			else if(this.ATFPStop != null)
			{
				BehaveResult attfpStopResult = this.ATFPStop();
				activeID = -1;
				
				return attfpStopResult;
			}
			
			if(agent is BABehaviourLibrary_BehaviourImpl)
			{
				BehaveResult stopResult = ((BABehaviourLibrary_BehaviourImpl)agent).TickStopAction(sender, stringParameter, floatParameter, agent, data);
				activeID = -1;
				
				return stopResult;
			}
			break;
		
		// ID 5: RandomRotate handlers, same order as ID 1.
		case 5:
			if(init)
			{
				if(this.AIFRandomRotate != null) 
				{
					if(this.AIFRandomRotate(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure)
					{
						activeID = -1;
						return BehaveResult.Failure;
					}
				}
				else if(this.AIFSRandomRotate != null) 
				{
					if(this.AIFSRandomRotate(sender) == BehaveResult.Failure)
					{
						activeID = -1;
						return BehaveResult.Failure;
					}
				}
				else 
				{
					if(agent is BABehaviourLibrary_BehaviourImpl && ((BABehaviourLibrary_BehaviourImpl)agent).InitRandomRotateAction(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure)
					{
						activeID = -1;
						return BehaveResult.Failure;
					}
				}
			}

			if(this.ATFRandomRotate != null)
			{
				BehaveResult attfRandomRotateResult = this.ATFRandomRotate(sender, stringParameter, floatParameter, agent, data);
				activeID = -1;
				
				return attfRandomRotateResult;
			}
			else if(this.ATFSRandomRotate != null)
			{
				BehaveResult attfsRandomRotateResult = this.ATFSRandomRotate(sender);
				activeID = -1;
				
				return attfsRandomRotateResult;
			}
			else if(this.ATFPRandomRotate != null)
			{
				BehaveResult attfpRandomRotateResult = this.ATFPRandomRotate();
				activeID = -1;
				
				return attfpRandomRotateResult;
			}
			
			if(agent is BABehaviourLibrary_BehaviourImpl)
			{
				BehaveResult randomRotateResult = ((BABehaviourLibrary_BehaviourImpl)agent).TickRandomRotateAction(sender, stringParameter, floatParameter, agent, data);
				activeID = -1;
				
				return randomRotateResult;
			}
			break;
		
		// ID 15 is the Duration decorator. It uses the D...Duration fields and the agent's
		// ...DurationDecorator methods, but otherwise dispatches like the actions.
		case 15:
			if(init)
			{
				if(this.DIFDuration != null) 
				{
					if(this.DIFDuration(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure)
					{
						activeID = -1;
						return BehaveResult.Failure;
					}
				}
				else if(this.DIFSDuration != null) 
				{
					if(this.DIFSDuration(sender) == BehaveResult.Failure)
					{
						activeID = -1;
						return BehaveResult.Failure;
					}
				}
				else 
				{
					if(agent is BABehaviourLibrary_BehaviourImpl && ((BABehaviourLibrary_BehaviourImpl)agent).InitDurationDecorator(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure)
					{
						activeID = -1;
						return BehaveResult.Failure;
					}
				}
			}

			if(this.DTFDuration != null)
			{
				BehaveResult dtfDurationResult = this.DTFDuration(sender, stringParameter, floatParameter, agent, data);
				activeID = -1;
				
				return dtfDurationResult;
			}
			else if(this.DTFSDuration != null)
			{
				BehaveResult dtfsDurationResult = this.DTFSDuration(sender);
				activeID = -1;
				
				return dtfsDurationResult;
			}
			else if(this.DTFPDuration != null)
			{
				BehaveResult dtfpDurationResult = this.DTFPDuration();
				activeID = -1;
				
				return dtfpDurationResult;
			}
			
			if(agent is BABehaviourLibrary_BehaviourImpl)
			{
				BehaveResult durationResult = ((BABehaviourLibrary_BehaviourImpl)agent).TickDurationDecorator(sender, stringParameter, floatParameter, agent, data);
				activeID = -1;
				
				return durationResult;
			}
			break;
		}
		
		// Generic fallback, reached for IDs with no forward when the agent is not the impl type,
		// and for any ID outside the switch.
		BehaveResult agentResult = agent.Tick(sender, init);
		activeID = -1;
		
		return agentResult;
	}
	
	/// <summary>
	/// Dispatches a reset of action or decorator id. A registered reset forward, in full, short or
	/// property form, is called and ends the method. Without one, the impl agent's Reset... method
	/// runs if the agent has that type, and then agent.Reset(sender) runs in every such case.
	/// </summary>
	public override void ResetAgent(IAgent agent, int id, Tree sender, string stringParameter, float floatParameter, object data)
	{
		activeID = id;
		
		switch(id)
		{
		case 1:
			if(this.ARFStartAnimation != null)
			{
				this.ARFStartAnimation(sender, stringParameter, floatParameter, agent, data);
				activeID = -1;
				
				return;
			}
			else if(this.ARFSStartAnimation != null)
			{
				this.ARFSStartAnimation(sender);
				activeID = -1;
				
				return;
			}
			else if(this.ARFPStartAnimation != null)
			{
				// The property form is a setter, so resetting means assigning BehaveResult.Success
				// to the agent's property.
				this.ARFPStartAnimation(BehaveResult.Success);
				activeID = -1;
				
				return;
			}
			
			// The break below sits outside the if, so after the impl-specific reset, control still
			// reaches agent.Reset(sender). The tick path instead returns straight after the impl
			// method.
			if(agent is BABehaviourLibrary_BehaviourImpl)
				((BABehaviourLibrary_BehaviourImpl)agent).ResetStartAnimationAction(sender, stringParameter, floatParameter, agent, data);
				break;
		
		case 2:
			if(this.ARFWalkRandomDir != null)
			{
				this.ARFWalkRandomDir(sender, stringParameter, floatParameter, agent, data);
				activeID = -1;
				
				return;
			}
			else if(this.ARFSWalkRandomDir != null)
			{
				this.ARFSWalkRandomDir(sender);
				activeID = -1;
				
				return;
			}
			else if(this.ARFPWalkRandomDir != null)
			{
				this.ARFPWalkRandomDir(BehaveResult.Success);
				activeID = -1;
				
				return;
			}
			
			if(agent is BABehaviourLibrary_BehaviourImpl)
				((BABehaviourLibrary_BehaviourImpl)agent).ResetWalkRandomDirAction(sender, stringParameter, floatParameter, agent, data);
				break;
		
		case 3:
			if(this.ARFWait != null)
			{
				this.ARFWait(sender, stringParameter, floatParameter, agent, data);
				activeID = -1;
				
				return;
			}
			else if(this.ARFSWait != null)
			{
				this.ARFSWait(sender);
				activeID = -1;
				
				return;
			}
			else if(this.ARFPWait != null)
			{
				this.ARFPWait(BehaveResult.Success);
				activeID = -1;
				
				return;
			}
			
			if(agent is BABehaviourLibrary_BehaviourImpl)
				((BABehaviourLibrary_BehaviourImpl)agent).ResetWaitAction(sender, stringParameter, floatParameter, agent, data);
				break;
		
		case 4:
			if(this.ARFStop != null)
			{
				this.ARFStop(sender, stringParameter, floatParameter, agent, data);
				activeID = -1;
				
				return;
			}
			else if(this.ARFSStop != null)
			{
				this.ARFSStop(sender);
				activeID = -1;
				
				return;
			}
			else if(this.ARFPStop != null)
			{
				this.ARFPStop(BehaveResult.Success);
				activeID = -1;
				
				return;
			}
			
			if(agent is BABehaviourLibrary_BehaviourImpl)
				((BABehaviourLibrary_BehaviourImpl)agent).ResetStopAction(sender, stringParameter, floatParameter, agent, data);
				break;
		
		case 5:
			if(this.ARFRandomRotate != null)
			{
				this.ARFRandomRotate(sender, stringParameter, floatParameter, agent, data);
				activeID = -1;
				
				return;
			}
			else if(this.ARFSRandomRotate != null)
			{
				this.ARFSRandomRotate(sender);
				activeID = -1;
				
				return;
			}
			else if(this.ARFPRandomRotate != null)
			{
				this.ARFPRandomRotate(BehaveResult.Success);
				activeID = -1;
				
				return;
			}
			
			if(agent is BABehaviourLibrary_BehaviourImpl)
				((BABehaviourLibrary_BehaviourImpl)agent).ResetRandomRotateAction(sender, stringParameter, floatParameter, agent, data);
				break;
		
		case 15:
			if(this.DRFDuration != null)
			{
				this.DRFDuration(sender, stringParameter, floatParameter, agent, data);
				activeID = -1;
				
				return;
			}
			else if(this.DRFSDuration != null)
			{
				this.DRFSDuration(sender);
				activeID = -1;
				
				return;
			}
			else if(this.DRFPDuration != null)
			{
				this.DRFPDuration(BehaveResult.Success);
				activeID = -1;
				
				return;
			}
			
			if(agent is BABehaviourLibrary_BehaviourImpl)
				((BABehaviourLibrary_BehaviourImpl)agent).ResetDurationDecorator(sender, stringParameter, floatParameter, agent, data);
				break;
		}
		
		// Reached for unknown IDs and for any ID without a reset forward, whatever the agent's
		// type.
		agent.Reset(sender);
		activeID = -1;
		
		return;
	}
	
	/// <summary>
	/// Registers the full-signature init forward for an ID. Storing a non-null delegate clears the
	/// short form for the same ID, so TickAgent sees only the newest registration. Storing null
	/// clears only this slot and leaves any short form in place.
	/// </summary>
	public override void SetInitForward(int id, TickForward init) 
	{
		switch(id)
		{
		case 1:
			this.AIFStartAnimation = init;
			// Init forwards have no property form, so only the short slot needs clearing.
			if(init != null) this.AIFSStartAnimation = null;
			break;
		case 2:
			this.AIFWalkRandomDir = init;
			if(init != null) this.AIFSWalkRandomDir = null;
			break;
		case 3:
			this.AIFWait = init;
			if(init != null) this.AIFSWait = null;
			break;
		case 4:
			this.AIFStop = init;
			if(init != null) this.AIFSStop = null;
			break;
		case 5:
			this.AIFRandomRotate = init;
			if(init != null) this.AIFSRandomRotate = null;
			break;
		case 15:
			this.DIFDuration = init;
			if(init != null) this.DIFSDuration = null;
			break;
		// Unknown IDs are not stored. The logged IsAction/IsDecorator flags help show whether the
		// ID belongs to another tree.
		default:
			Resources.LogError("Unable to register init forward for ID " + id + " - IsAction: " + BLBehaviourLibrary.IsAction(id) + ", IsDecorator: " + BLBehaviourLibrary.IsDecorator(id) + ".");
			break;
		}
	}
	
	/// <summary>
	/// Registers the full-signature tick forward. A non-null value clears both the short and
	/// property slots for that ID, keeping at most one tick form active.
	/// </summary>
	public override void SetTickForward(int id, TickForward tick) 
	{
		switch(id)
		{
		case 1:
			this.ATFStartAnimation = tick;
			if(tick != null) this.ATFSStartAnimation = null;
			if(tick != null) this.ATFPStartAnimation = null;
			break;
		case 2:
			this.ATFWalkRandomDir = tick;
			if(tick != null) this.ATFSWalkRandomDir = null;
			if(tick != null) this.ATFPWalkRandomDir = null;
			break;
		case 3:
			this.ATFWait = tick;
			if(tick != null) this.ATFSWait = null;
			if(tick != null) this.ATFPWait = null;
			break;
		case 4:
			this.ATFStop = tick;
			if(tick != null) this.ATFSStop = null;
			if(tick != null) this.ATFPStop = null;
			break;
		case 5:
			this.ATFRandomRotate = tick;
			if(tick != null) this.ATFSRandomRotate = null;
			if(tick != null) this.ATFPRandomRotate = null;
			break;
		case 15:
			this.DTFDuration = tick;
			if(tick != null) this.DTFSDuration = null;
			if(tick != null) this.DTFPDuration = null;
			break;
		default:
			Resources.LogError("Unable to register tick forward for ID " + id + " - IsAction: " + BLBehaviourLibrary.IsAction(id) + ", IsDecorator: " + BLBehaviourLibrary.IsDecorator(id) + ".");
			break;
		}
	}
	
	/// <summary>
	/// Registers the full-signature reset forward, clearing the short and property reset slots when
	/// the value is non-null.
	/// </summary>
	public override void SetResetForward(int id, ResetForward reset) 
	{
		switch(id)
		{
		case 1:
			this.ARFStartAnimation = reset;
			if(reset != null) this.ARFSStartAnimation = null;
			if(reset != null) this.ARFPStartAnimation = null;
			break;
		case 2:
			this.ARFWalkRandomDir = reset;
			if(reset != null) this.ARFSWalkRandomDir = null;
			if(reset != null) this.ARFPWalkRandomDir = null;
			break;
		case 3:
			this.ARFWait = reset;
			if(reset != null) this.ARFSWait = null;
			if(reset != null) this.ARFPWait = null;
			break;
		case 4:
			this.ARFStop = reset;
			if(reset != null) this.ARFSStop = null;
			if(reset != null) this.ARFPStop = null;
			break;
		case 5:
			this.ARFRandomRotate = reset;
			if(reset != null) this.ARFSRandomRotate = null;
			if(reset != null) this.ARFPRandomRotate = null;
			break;
		case 15:
			this.DRFDuration = reset;
			if(reset != null) this.DRFSDuration = null;
			if(reset != null) this.DRFPDuration = null;
			break;
		default:
			Resources.LogError("Unable to register reset forward for ID " + id + " - IsAction: " + BLBehaviourLibrary.IsAction(id) + ", IsDecorator: " + BLBehaviourLibrary.IsDecorator(id) + ".");
			break;
		}
	}
	
	/// <summary>
	/// Short-form init registration (takes only the sender tree). A non-null value clears the
	/// full-signature slot.
	/// </summary>
	public override void SetInitForward(int id, TickForwardShort init) 
	{
		switch(id)
		{
		case 1:
			this.AIFSStartAnimation = init;
			if(init != null) this.AIFStartAnimation = null;
			break;
		case 2:
			this.AIFSWalkRandomDir = init;
			if(init != null) this.AIFWalkRandomDir = null;
			break;
		case 3:
			this.AIFSWait = init;
			if(init != null) this.AIFWait = null;
			break;
		case 4:
			this.AIFSStop = init;
			if(init != null) this.AIFStop = null;
			break;
		case 5:
			this.AIFSRandomRotate = init;
			if(init != null) this.AIFRandomRotate = null;
			break;
		case 15:
			this.DIFSDuration = init;
			if(init != null) this.DIFDuration = null;
			break;
		default:
			Resources.LogError("Unable to register init forward for ID " + id + " - IsAction: " + BLBehaviourLibrary.IsAction(id) + ", IsDecorator: " + BLBehaviourLibrary.IsDecorator(id) + ".");
			break;
		}
	}
	
	/// <summary>
	/// Short-form tick registration. A non-null value clears the full and property slots.
	/// </summary>
	public override void SetTickForward(int id, TickForwardShort tick) 
	{
		switch(id)
		{
		case 1:
			this.ATFSStartAnimation = tick;
			if(tick != null) this.ATFStartAnimation = null;
			if(tick != null) this.ATFPStartAnimation = null;
			break;
		case 2:
			this.ATFSWalkRandomDir = tick;
			if(tick != null) this.ATFWalkRandomDir = null;
			if(tick != null) this.ATFPWalkRandomDir = null;
			break;
		case 3:
			this.ATFSWait = tick;
			if(tick != null) this.ATFWait = null;
			if(tick != null) this.ATFPWait = null;
			break;
		case 4:
			this.ATFSStop = tick;
			if(tick != null) this.ATFStop = null;
			if(tick != null) this.ATFPStop = null;
			break;
		case 5:
			this.ATFSRandomRotate = tick;
			if(tick != null) this.ATFRandomRotate = null;
			if(tick != null) this.ATFPRandomRotate = null;
			break;
		case 15:
			this.DTFSDuration = tick;
			if(tick != null) this.DTFDuration = null;
			if(tick != null) this.DTFPDuration = null;
			break;
		default:
			Resources.LogError("Unable to register tick forward for ID " + id + " - IsAction: " + BLBehaviourLibrary.IsAction(id) + ", IsDecorator: " + BLBehaviourLibrary.IsDecorator(id) + ".");
			break;
		}
	}
	
	/// <summary>
	/// Short-form reset registration. A non-null value clears the full and property slots.
	/// </summary>
	public override void SetResetForward(int id, ResetForwardShort reset) 
	{
		switch(id)
		{
		case 1:
			this.ARFSStartAnimation = reset;
			if(reset != null) this.ARFStartAnimation = null;
			if(reset != null) this.ARFPStartAnimation = null;
			break;
		case 2:
			this.ARFSWalkRandomDir = reset;
			if(reset != null) this.ARFWalkRandomDir = null;
			if(reset != null) this.ARFPWalkRandomDir = null;
			break;
		case 3:
			this.ARFSWait = reset;
			if(reset != null) this.ARFWait = null;
			if(reset != null) this.ARFPWait = null;
			break;
		case 4:
			this.ARFSStop = reset;
			if(reset != null) this.ARFStop = null;
			if(reset != null) this.ARFPStop = null;
			break;
		case 5:
			this.ARFSRandomRotate = reset;
			if(reset != null) this.ARFRandomRotate = null;
			if(reset != null) this.ARFPRandomRotate = null;
			break;
		case 15:
			this.DRFSDuration = reset;
			if(reset != null) this.DRFDuration = null;
			if(reset != null) this.DRFPDuration = null;
			break;
		default:
			Resources.LogError("Unable to register reset forward for ID " + id + " - IsAction: " + BLBehaviourLibrary.IsAction(id) + ", IsDecorator: " + BLBehaviourLibrary.IsDecorator(id) + ".");
			break;
		}
	}
	
	/// <summary>
	/// Property-form tick registration, where the forward is a parameterless getter. A non-null
	/// value clears the full and short slots.
	/// </summary>
	public override void SetTickForward(int id, TickForwardProperty tick) 
	{
		switch(id)
		{
		case 1:
			this.ATFPStartAnimation = tick;
			if(tick != null) this.ATFStartAnimation = null;
			if(tick != null) this.ATFSStartAnimation = null;
			break;
		case 2:
			this.ATFPWalkRandomDir = tick;
			if(tick != null) this.ATFWalkRandomDir = null;
			if(tick != null) this.ATFSWalkRandomDir = null;
			break;
		case 3:
			this.ATFPWait = tick;
			if(tick != null) this.ATFWait = null;
			if(tick != null) this.ATFSWait = null;
			break;
		case 4:
			this.ATFPStop = tick;
			if(tick != null) this.ATFStop = null;
			if(tick != null) this.ATFSStop = null;
			break;
		case 5:
			this.ATFPRandomRotate = tick;
			if(tick != null) this.ATFRandomRotate = null;
			if(tick != null) this.ATFSRandomRotate = null;
			break;
		case 15:
			this.DTFPDuration = tick;
			if(tick != null) this.DTFDuration = null;
			if(tick != null) this.DTFSDuration = null;
			break;
		default:
			Resources.LogError("Unable to register tick forward for ID " + id + " - IsAction: " + BLBehaviourLibrary.IsAction(id) + ", IsDecorator: " + BLBehaviourLibrary.IsDecorator(id) + ".");
			break;
		}
	}
	
	/// <summary>
	/// Property-form reset registration, where the forward is a setter that takes a BehaveResult. A
	/// non-null value clears the full and short slots.
	/// </summary>
	public override void SetResetForward(int id, ResetForwardProperty reset) 
	{
		switch(id)
		{
		case 1:
			this.ARFPStartAnimation = reset;
			if(reset != null) this.ARFStartAnimation = null;
			if(reset != null) this.ARFSStartAnimation = null;
			break;
		case 2:
			this.ARFPWalkRandomDir = reset;
			if(reset != null) this.ARFWalkRandomDir = null;
			if(reset != null) this.ARFSWalkRandomDir = null;
			break;
		case 3:
			this.ARFPWait = reset;
			if(reset != null) this.ARFWait = null;
			if(reset != null) this.ARFSWait = null;
			break;
		case 4:
			this.ARFPStop = reset;
			if(reset != null) this.ARFStop = null;
			if(reset != null) this.ARFSStop = null;
			break;
		case 5:
			this.ARFPRandomRotate = reset;
			if(reset != null) this.ARFRandomRotate = null;
			if(reset != null) this.ARFSRandomRotate = null;
			break;
		case 15:
			this.DRFPDuration = reset;
			if(reset != null) this.DRFDuration = null;
			if(reset != null) this.DRFSDuration = null;
			break;
		default:
			Resources.LogError("Unable to register reset forward for ID " + id + " - IsAction: " + BLBehaviourLibrary.IsAction(id) + ", IsDecorator: " + BLBehaviourLibrary.IsDecorator(id) + ".");
			break;
		}
	}
	
	/// <summary>
	/// Binds the target's own handlers as forwards, one ID at a time, using only non-public
	/// instance members. For each ID it tries the five-parameter method, then the single-Tree
	/// method, and for tick and reset finally a BehaveResult property. Whatever is found is
	/// registered through the matching Set...Forward overload. Members that are missing or have the
	/// wrong return type are skipped, leaving that slot as it was.
	/// </summary>
	public override void ReflectForwards(object target)
	{
		// A null target registers nothing and leaves the existing forwards untouched.
		if(target != null)
		{
			Type t = target.GetType();

			MethodInfo AIFStartAnimation, ATFStartAnimation, ARFStartAnimation, ATFPStartAnimation, ARFPStartAnimation;
			bool AIFStartAnimationIsShort = false, ATFStartAnimationIsShort = false, ARFStartAnimationIsShort = false, ATFStartAnimationIsProperty = false, ARFStartAnimationIsProperty = false;

			// Full signature: (Tree, string, float, IAgent, object). Only an exact parameter-type
			// match is returned, since GetMethod is given the type array with no custom binder.
			AIFStartAnimation = t.GetMethod("InitStartAnimationAction", BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] {typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object)}, null);
			// A name and parameter match with the wrong return type is discarded. Init and tick
			// must return BehaveResult, and reset must return void.
			if(AIFStartAnimation == null || AIFStartAnimation.ReturnType != typeof(BehaveResult)) AIFStartAnimation = null;
			ATFStartAnimation = t.GetMethod("TickStartAnimationAction", BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] {typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object)}, null);
			if(ATFStartAnimation == null || ATFStartAnimation.ReturnType != typeof(BehaveResult)) ATFStartAnimation = null;
			ARFStartAnimation = t.GetMethod("ResetStartAnimationAction", BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] {typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object)}, null);
			if(ARFStartAnimation == null || ARFStartAnimation.ReturnType != typeof(void)) ARFStartAnimation = null;

			// Falls back to the short (Tree) overload only when the full form was not usable, and
			// records which form was found so the matching delegate type is created later.
			if(AIFStartAnimation == null)
			{
				AIFStartAnimation = t.GetMethod("InitStartAnimationAction", BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] {typeof(Tree)}, null);
				if(AIFStartAnimation == null || AIFStartAnimation.ReturnType != typeof(BehaveResult)) AIFStartAnimation = null;
				AIFStartAnimationIsShort = AIFStartAnimation != null;
			}

			if(ATFStartAnimation == null)
			{
				ATFStartAnimation = t.GetMethod("TickStartAnimationAction", BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] {typeof(Tree)}, null);
				if(ATFStartAnimation == null || ATFStartAnimation.ReturnType != typeof(BehaveResult)) ATFStartAnimation = null;
				ATFStartAnimationIsShort = ATFStartAnimation != null;
			}

			if(ARFStartAnimation == null)
			{
				ARFStartAnimation = t.GetMethod("ResetStartAnimationAction", BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] {typeof(Tree)}, null);
				if(ARFStartAnimation == null || ARFStartAnimation.ReturnType != typeof(void)) ARFStartAnimation = null;
				ARFStartAnimationIsShort = ARFStartAnimation != null;
			}

			// The property must be a non-public, non-indexed instance property of type
			// BehaveResult. It is consulted only for tick and reset slots that no method filled.
			var StartAnimationActionProperty = t.GetProperty("StartAnimationAction", BindingFlags.NonPublic | BindingFlags.Instance, null, typeof(BehaveResult), new Type[]{}, null);
			if(StartAnimationActionProperty != null)
			{
				if(ATFStartAnimation == null) 
				{
					// The getter serves as the tick handler. If the property has no getter, null
					// comes back and the registration below is skipped.
					ATFStartAnimation = StartAnimationActionProperty.GetGetMethod(true);
					ATFStartAnimationIsProperty = true;
				}

				if(ARFStartAnimation == null)
				{
					// The setter serves as the reset handler. A read-only property yields null
					// here, so only the tick side gets registered.
					ARFStartAnimation = StartAnimationActionProperty.GetSetMethod(true);
					ARFStartAnimationIsProperty = true;
				}
			}

			// Each delegate is bound to target as its instance. The IsShort and IsProperty flags
			// choose the delegate type that matches the member found.
			if(AIFStartAnimation != null)
			{
				if(AIFStartAnimationIsShort)
				{
					this.SetInitForward(1, (TickForwardShort)Delegate.CreateDelegate(typeof(TickForwardShort), target, AIFStartAnimation));
				}
				else
				{
					this.SetInitForward(1, (TickForward)Delegate.CreateDelegate(typeof(TickForward), target, AIFStartAnimation));
				}
			}
			if(ATFStartAnimation != null)
			{
				// The property check comes first because IsShort stays false whenever the property
				// path was used.
				if(ATFStartAnimationIsProperty)
				{
					this.SetTickForward(1, (TickForwardProperty)Delegate.CreateDelegate(typeof(TickForwardProperty), target, ATFStartAnimation));
				}
				else if(ATFStartAnimationIsShort)
				{
					this.SetTickForward(1, (TickForwardShort)Delegate.CreateDelegate(typeof(TickForwardShort), target, ATFStartAnimation));
				}
				else
				{
					this.SetTickForward(1, (TickForward)Delegate.CreateDelegate(typeof(TickForward), target, ATFStartAnimation));
				}
			}
			if(ARFStartAnimation != null)
			{
				if(ARFStartAnimationIsProperty)
				{
					this.SetResetForward(1, (ResetForwardProperty)Delegate.CreateDelegate(typeof(ResetForwardProperty), target, ARFStartAnimation));
				}
				else if(ARFStartAnimationIsShort)
				{
					this.SetResetForward(1, (ResetForwardShort)Delegate.CreateDelegate(typeof(ResetForwardShort), target, ARFStartAnimation));
				}
				else
				{
					this.SetResetForward(1, (ResetForward)Delegate.CreateDelegate(typeof(ResetForward), target, ARFStartAnimation));
				}
			}

			// Same lookup and registration for ID 2, using the WalkRandomDir member names.
			MethodInfo AIFWalkRandomDir, ATFWalkRandomDir, ARFWalkRandomDir, ATFPWalkRandomDir, ARFPWalkRandomDir;
			bool AIFWalkRandomDirIsShort = false, ATFWalkRandomDirIsShort = false, ARFWalkRandomDirIsShort = false, ATFWalkRandomDirIsProperty = false, ARFWalkRandomDirIsProperty = false;

			AIFWalkRandomDir = t.GetMethod("InitWalkRandomDirAction", BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] {typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object)}, null);
			if(AIFWalkRandomDir == null || AIFWalkRandomDir.ReturnType != typeof(BehaveResult)) AIFWalkRandomDir = null;
			ATFWalkRandomDir = t.GetMethod("TickWalkRandomDirAction", BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] {typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object)}, null);
			if(ATFWalkRandomDir == null || ATFWalkRandomDir.ReturnType != typeof(BehaveResult)) ATFWalkRandomDir = null;
			ARFWalkRandomDir = t.GetMethod("ResetWalkRandomDirAction", BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] {typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object)}, null);
			if(ARFWalkRandomDir == null || ARFWalkRandomDir.ReturnType != typeof(void)) ARFWalkRandomDir = null;

			if(AIFWalkRandomDir == null)
			{
				AIFWalkRandomDir = t.GetMethod("InitWalkRandomDirAction", BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] {typeof(Tree)}, null);
				if(AIFWalkRandomDir == null || AIFWalkRandomDir.ReturnType != typeof(BehaveResult)) AIFWalkRandomDir = null;
				AIFWalkRandomDirIsShort = AIFWalkRandomDir != null;
			}

			if(ATFWalkRandomDir == null)
			{
				ATFWalkRandomDir = t.GetMethod("TickWalkRandomDirAction", BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] {typeof(Tree)}, null);
				if(ATFWalkRandomDir == null || ATFWalkRandomDir.ReturnType != typeof(BehaveResult)) ATFWalkRandomDir = null;
				ATFWalkRandomDirIsShort = ATFWalkRandomDir != null;
			}

			if(ARFWalkRandomDir == null)
			{
				ARFWalkRandomDir = t.GetMethod("ResetWalkRandomDirAction", BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] {typeof(Tree)}, null);
				if(ARFWalkRandomDir == null || ARFWalkRandomDir.ReturnType != typeof(void)) ARFWalkRandomDir = null;
				ARFWalkRandomDirIsShort = ARFWalkRandomDir != null;
			}

			var WalkRandomDirActionProperty = t.GetProperty("WalkRandomDirAction", BindingFlags.NonPublic | BindingFlags.Instance, null, typeof(BehaveResult), new Type[]{}, null);
			if(WalkRandomDirActionProperty != null)
			{
				if(ATFWalkRandomDir == null) 
				{
					ATFWalkRandomDir = WalkRandomDirActionProperty.GetGetMethod(true);
					ATFWalkRandomDirIsProperty = true;
				}

				if(ARFWalkRandomDir == null)
				{
					ARFWalkRandomDir = WalkRandomDirActionProperty.GetSetMethod(true);
					ARFWalkRandomDirIsProperty = true;
				}
			}

			if(AIFWalkRandomDir != null)
			{
				if(AIFWalkRandomDirIsShort)
				{
					this.SetInitForward(2, (TickForwardShort)Delegate.CreateDelegate(typeof(TickForwardShort), target, AIFWalkRandomDir));
				}
				else
				{
					this.SetInitForward(2, (TickForward)Delegate.CreateDelegate(typeof(TickForward), target, AIFWalkRandomDir));
				}
			}
			if(ATFWalkRandomDir != null)
			{
				if(ATFWalkRandomDirIsProperty)
				{
					this.SetTickForward(2, (TickForwardProperty)Delegate.CreateDelegate(typeof(TickForwardProperty), target, ATFWalkRandomDir));
				}
				else if(ATFWalkRandomDirIsShort)
				{
					this.SetTickForward(2, (TickForwardShort)Delegate.CreateDelegate(typeof(TickForwardShort), target, ATFWalkRandomDir));
				}
				else
				{
					this.SetTickForward(2, (TickForward)Delegate.CreateDelegate(typeof(TickForward), target, ATFWalkRandomDir));
				}
			}
			if(ARFWalkRandomDir != null)
			{
				if(ARFWalkRandomDirIsProperty)
				{
					this.SetResetForward(2, (ResetForwardProperty)Delegate.CreateDelegate(typeof(ResetForwardProperty), target, ARFWalkRandomDir));
				}
				else if(ARFWalkRandomDirIsShort)
				{
					this.SetResetForward(2, (ResetForwardShort)Delegate.CreateDelegate(typeof(ResetForwardShort), target, ARFWalkRandomDir));
				}
				else
				{
					this.SetResetForward(2, (ResetForward)Delegate.CreateDelegate(typeof(ResetForward), target, ARFWalkRandomDir));
				}
			}

			// Same lookup and registration for ID 3, using the Wait member names.
			MethodInfo AIFWait, ATFWait, ARFWait, ATFPWait, ARFPWait;
			bool AIFWaitIsShort = false, ATFWaitIsShort = false, ARFWaitIsShort = false, ATFWaitIsProperty = false, ARFWaitIsProperty = false;

			AIFWait = t.GetMethod("InitWaitAction", BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] {typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object)}, null);
			if(AIFWait == null || AIFWait.ReturnType != typeof(BehaveResult)) AIFWait = null;
			ATFWait = t.GetMethod("TickWaitAction", BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] {typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object)}, null);
			if(ATFWait == null || ATFWait.ReturnType != typeof(BehaveResult)) ATFWait = null;
			ARFWait = t.GetMethod("ResetWaitAction", BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] {typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object)}, null);
			if(ARFWait == null || ARFWait.ReturnType != typeof(void)) ARFWait = null;

			if(AIFWait == null)
			{
				AIFWait = t.GetMethod("InitWaitAction", BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] {typeof(Tree)}, null);
				if(AIFWait == null || AIFWait.ReturnType != typeof(BehaveResult)) AIFWait = null;
				AIFWaitIsShort = AIFWait != null;
			}

			if(ATFWait == null)
			{
				ATFWait = t.GetMethod("TickWaitAction", BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] {typeof(Tree)}, null);
				if(ATFWait == null || ATFWait.ReturnType != typeof(BehaveResult)) ATFWait = null;
				ATFWaitIsShort = ATFWait != null;
			}

			if(ARFWait == null)
			{
				ARFWait = t.GetMethod("ResetWaitAction", BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] {typeof(Tree)}, null);
				if(ARFWait == null || ARFWait.ReturnType != typeof(void)) ARFWait = null;
				ARFWaitIsShort = ARFWait != null;
			}

			var WaitActionProperty = t.GetProperty("WaitAction", BindingFlags.NonPublic | BindingFlags.Instance, null, typeof(BehaveResult), new Type[]{}, null);
			if(WaitActionProperty != null)
			{
				if(ATFWait == null) 
				{
					ATFWait = WaitActionProperty.GetGetMethod(true);
					ATFWaitIsProperty = true;
				}

				if(ARFWait == null)
				{
					ARFWait = WaitActionProperty.GetSetMethod(true);
					ARFWaitIsProperty = true;
				}
			}

			if(AIFWait != null)
			{
				if(AIFWaitIsShort)
				{
					this.SetInitForward(3, (TickForwardShort)Delegate.CreateDelegate(typeof(TickForwardShort), target, AIFWait));
				}
				else
				{
					this.SetInitForward(3, (TickForward)Delegate.CreateDelegate(typeof(TickForward), target, AIFWait));
				}
			}
			if(ATFWait != null)
			{
				if(ATFWaitIsProperty)
				{
					this.SetTickForward(3, (TickForwardProperty)Delegate.CreateDelegate(typeof(TickForwardProperty), target, ATFWait));
				}
				else if(ATFWaitIsShort)
				{
					this.SetTickForward(3, (TickForwardShort)Delegate.CreateDelegate(typeof(TickForwardShort), target, ATFWait));
				}
				else
				{
					this.SetTickForward(3, (TickForward)Delegate.CreateDelegate(typeof(TickForward), target, ATFWait));
				}
			}
			if(ARFWait != null)
			{
				if(ARFWaitIsProperty)
				{
					this.SetResetForward(3, (ResetForwardProperty)Delegate.CreateDelegate(typeof(ResetForwardProperty), target, ARFWait));
				}
				else if(ARFWaitIsShort)
				{
					this.SetResetForward(3, (ResetForwardShort)Delegate.CreateDelegate(typeof(ResetForwardShort), target, ARFWait));
				}
				else
				{
					this.SetResetForward(3, (ResetForward)Delegate.CreateDelegate(typeof(ResetForward), target, ARFWait));
				}
			}

			// Same lookup and registration for ID 4, using the Stop member names.
			MethodInfo AIFStop, ATFStop, ARFStop, ATFPStop, ARFPStop;
			bool AIFStopIsShort = false, ATFStopIsShort = false, ARFStopIsShort = false, ATFStopIsProperty = false, ARFStopIsProperty = false;

			AIFStop = t.GetMethod("InitStopAction", BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] {typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object)}, null);
			if(AIFStop == null || AIFStop.ReturnType != typeof(BehaveResult)) AIFStop = null;
			ATFStop = t.GetMethod("TickStopAction", BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] {typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object)}, null);
			if(ATFStop == null || ATFStop.ReturnType != typeof(BehaveResult)) ATFStop = null;
			ARFStop = t.GetMethod("ResetStopAction", BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] {typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object)}, null);
			if(ARFStop == null || ARFStop.ReturnType != typeof(void)) ARFStop = null;

			if(AIFStop == null)
			{
				AIFStop = t.GetMethod("InitStopAction", BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] {typeof(Tree)}, null);
				if(AIFStop == null || AIFStop.ReturnType != typeof(BehaveResult)) AIFStop = null;
				AIFStopIsShort = AIFStop != null;
			}

			if(ATFStop == null)
			{
				ATFStop = t.GetMethod("TickStopAction", BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] {typeof(Tree)}, null);
				if(ATFStop == null || ATFStop.ReturnType != typeof(BehaveResult)) ATFStop = null;
				ATFStopIsShort = ATFStop != null;
			}

			if(ARFStop == null)
			{
				ARFStop = t.GetMethod("ResetStopAction", BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] {typeof(Tree)}, null);
				if(ARFStop == null || ARFStop.ReturnType != typeof(void)) ARFStop = null;
				ARFStopIsShort = ARFStop != null;
			}

			var StopActionProperty = t.GetProperty("StopAction", BindingFlags.NonPublic | BindingFlags.Instance, null, typeof(BehaveResult), new Type[]{}, null);
			if(StopActionProperty != null)
			{
				if(ATFStop == null) 
				{
					ATFStop = StopActionProperty.GetGetMethod(true);
					ATFStopIsProperty = true;
				}

				if(ARFStop == null)
				{
					ARFStop = StopActionProperty.GetSetMethod(true);
					ARFStopIsProperty = true;
				}
			}

			if(AIFStop != null)
			{
				if(AIFStopIsShort)
				{
					this.SetInitForward(4, (TickForwardShort)Delegate.CreateDelegate(typeof(TickForwardShort), target, AIFStop));
				}
				else
				{
					this.SetInitForward(4, (TickForward)Delegate.CreateDelegate(typeof(TickForward), target, AIFStop));
				}
			}
			if(ATFStop != null)
			{
				if(ATFStopIsProperty)
				{
					this.SetTickForward(4, (TickForwardProperty)Delegate.CreateDelegate(typeof(TickForwardProperty), target, ATFStop));
				}
				else if(ATFStopIsShort)
				{
					this.SetTickForward(4, (TickForwardShort)Delegate.CreateDelegate(typeof(TickForwardShort), target, ATFStop));
				}
				else
				{
					this.SetTickForward(4, (TickForward)Delegate.CreateDelegate(typeof(TickForward), target, ATFStop));
				}
			}
			if(ARFStop != null)
			{
				if(ARFStopIsProperty)
				{
					this.SetResetForward(4, (ResetForwardProperty)Delegate.CreateDelegate(typeof(ResetForwardProperty), target, ARFStop));
				}
				else if(ARFStopIsShort)
				{
					this.SetResetForward(4, (ResetForwardShort)Delegate.CreateDelegate(typeof(ResetForwardShort), target, ARFStop));
				}
				else
				{
					this.SetResetForward(4, (ResetForward)Delegate.CreateDelegate(typeof(ResetForward), target, ARFStop));
				}
			}

			// Same lookup and registration for ID 5, using the RandomRotate member names.
			MethodInfo AIFRandomRotate, ATFRandomRotate, ARFRandomRotate, ATFPRandomRotate, ARFPRandomRotate;
			bool AIFRandomRotateIsShort = false, ATFRandomRotateIsShort = false, ARFRandomRotateIsShort = false, ATFRandomRotateIsProperty = false, ARFRandomRotateIsProperty = false;

			AIFRandomRotate = t.GetMethod("InitRandomRotateAction", BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] {typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object)}, null);
			if(AIFRandomRotate == null || AIFRandomRotate.ReturnType != typeof(BehaveResult)) AIFRandomRotate = null;
			ATFRandomRotate = t.GetMethod("TickRandomRotateAction", BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] {typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object)}, null);
			if(ATFRandomRotate == null || ATFRandomRotate.ReturnType != typeof(BehaveResult)) ATFRandomRotate = null;
			ARFRandomRotate = t.GetMethod("ResetRandomRotateAction", BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] {typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object)}, null);
			if(ARFRandomRotate == null || ARFRandomRotate.ReturnType != typeof(void)) ARFRandomRotate = null;

			if(AIFRandomRotate == null)
			{
				AIFRandomRotate = t.GetMethod("InitRandomRotateAction", BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] {typeof(Tree)}, null);
				if(AIFRandomRotate == null || AIFRandomRotate.ReturnType != typeof(BehaveResult)) AIFRandomRotate = null;
				AIFRandomRotateIsShort = AIFRandomRotate != null;
			}

			if(ATFRandomRotate == null)
			{
				ATFRandomRotate = t.GetMethod("TickRandomRotateAction", BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] {typeof(Tree)}, null);
				if(ATFRandomRotate == null || ATFRandomRotate.ReturnType != typeof(BehaveResult)) ATFRandomRotate = null;
				ATFRandomRotateIsShort = ATFRandomRotate != null;
			}

			if(ARFRandomRotate == null)
			{
				ARFRandomRotate = t.GetMethod("ResetRandomRotateAction", BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] {typeof(Tree)}, null);
				if(ARFRandomRotate == null || ARFRandomRotate.ReturnType != typeof(void)) ARFRandomRotate = null;
				ARFRandomRotateIsShort = ARFRandomRotate != null;
			}

			var RandomRotateActionProperty = t.GetProperty("RandomRotateAction", BindingFlags.NonPublic | BindingFlags.Instance, null, typeof(BehaveResult), new Type[]{}, null);
			if(RandomRotateActionProperty != null)
			{
				if(ATFRandomRotate == null) 
				{
					ATFRandomRotate = RandomRotateActionProperty.GetGetMethod(true);
					ATFRandomRotateIsProperty = true;
				}

				if(ARFRandomRotate == null)
				{
					ARFRandomRotate = RandomRotateActionProperty.GetSetMethod(true);
					ARFRandomRotateIsProperty = true;
				}
			}

			if(AIFRandomRotate != null)
			{
				if(AIFRandomRotateIsShort)
				{
					this.SetInitForward(5, (TickForwardShort)Delegate.CreateDelegate(typeof(TickForwardShort), target, AIFRandomRotate));
				}
				else
				{
					this.SetInitForward(5, (TickForward)Delegate.CreateDelegate(typeof(TickForward), target, AIFRandomRotate));
				}
			}
			if(ATFRandomRotate != null)
			{
				if(ATFRandomRotateIsProperty)
				{
					this.SetTickForward(5, (TickForwardProperty)Delegate.CreateDelegate(typeof(TickForwardProperty), target, ATFRandomRotate));
				}
				else if(ATFRandomRotateIsShort)
				{
					this.SetTickForward(5, (TickForwardShort)Delegate.CreateDelegate(typeof(TickForwardShort), target, ATFRandomRotate));
				}
				else
				{
					this.SetTickForward(5, (TickForward)Delegate.CreateDelegate(typeof(TickForward), target, ATFRandomRotate));
				}
			}
			if(ARFRandomRotate != null)
			{
				if(ARFRandomRotateIsProperty)
				{
					this.SetResetForward(5, (ResetForwardProperty)Delegate.CreateDelegate(typeof(ResetForwardProperty), target, ARFRandomRotate));
				}
				else if(ARFRandomRotateIsShort)
				{
					this.SetResetForward(5, (ResetForwardShort)Delegate.CreateDelegate(typeof(ResetForwardShort), target, ARFRandomRotate));
				}
				else
				{
					this.SetResetForward(5, (ResetForward)Delegate.CreateDelegate(typeof(ResetForward), target, ARFRandomRotate));
				}
			}

			// Same lookup for decorator ID 15. Its methods end in Decorator rather than Action.
			MethodInfo DIFDuration, DTFDuration, DRFDuration, DTFPDuration, DRFPDuration;
			bool DIFDurationIsShort = false, DTFDurationIsShort = false, DRFDurationIsShort = false, DTFDurationIsProperty = false, DRFDurationIsProperty = false;

			DIFDuration = t.GetMethod("InitDurationDecorator", BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] {typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object)}, null);
			if(DIFDuration == null || DIFDuration.ReturnType != typeof(BehaveResult)) DIFDuration = null;
			DTFDuration = t.GetMethod("TickDurationDecorator", BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] {typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object)}, null);
			if(DTFDuration == null || DTFDuration.ReturnType != typeof(BehaveResult)) DTFDuration = null;
			DRFDuration = t.GetMethod("ResetDurationDecorator", BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] {typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object)}, null);
			if(DRFDuration == null || DRFDuration.ReturnType != typeof(void)) DRFDuration = null;

			if(DIFDuration == null)
			{
				DIFDuration = t.GetMethod("InitDurationDecorator", BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] {typeof(Tree)}, null);
				if(DIFDuration == null || DIFDuration.ReturnType != typeof(BehaveResult)) DIFDuration = null;
				DIFDurationIsShort = DIFDuration != null;
			}

			if(DTFDuration == null)
			{
				DTFDuration = t.GetMethod("TickDurationDecorator", BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] {typeof(Tree)}, null);
				if(DTFDuration == null || DTFDuration.ReturnType != typeof(BehaveResult)) DTFDuration = null;
				DTFDurationIsShort = DTFDuration != null;
			}

			if(DRFDuration == null)
			{
				DRFDuration = t.GetMethod("ResetDurationDecorator", BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] {typeof(Tree)}, null);
				if(DRFDuration == null || DRFDuration.ReturnType != typeof(void)) DRFDuration = null;
				DRFDurationIsShort = DRFDuration != null;
			}

			// The property name for the decorator is DurationDecorator, following the same suffix
			// rule as its methods.
			var DurationDecoratorProperty = t.GetProperty("DurationDecorator", BindingFlags.NonPublic | BindingFlags.Instance, null, typeof(BehaveResult), new Type[]{}, null);
			if(DurationDecoratorProperty != null)
			{
				if(DTFDuration == null) 
				{
					DTFDuration = DurationDecoratorProperty.GetGetMethod(true);
					DTFDurationIsProperty = true;
				}

				if(DRFDuration == null)
				{
					DRFDuration = DurationDecoratorProperty.GetSetMethod(true);
					DRFDurationIsProperty = true;
				}
			}

			if(DIFDuration != null)
			{
				if(DIFDurationIsShort)
				{
					this.SetInitForward(15, (TickForwardShort)Delegate.CreateDelegate(typeof(TickForwardShort), target, DIFDuration));
				}
				else
				{
					this.SetInitForward(15, (TickForward)Delegate.CreateDelegate(typeof(TickForward), target, DIFDuration));
				}
			}
			if(DTFDuration != null)
			{
				if(DTFDurationIsProperty)
				{
					this.SetTickForward(15, (TickForwardProperty)Delegate.CreateDelegate(typeof(TickForwardProperty), target, DTFDuration));
				}
				else if(DTFDurationIsShort)
				{
					this.SetTickForward(15, (TickForwardShort)Delegate.CreateDelegate(typeof(TickForwardShort), target, DTFDuration));
				}
				else
				{
					this.SetTickForward(15, (TickForward)Delegate.CreateDelegate(typeof(TickForward), target, DTFDuration));
				}
			}
			if(DRFDuration != null)
			{
				if(DRFDurationIsProperty)
				{
					this.SetResetForward(15, (ResetForwardProperty)Delegate.CreateDelegate(typeof(ResetForwardProperty), target, DRFDuration));
				}
				else if(DRFDurationIsShort)
				{
					this.SetResetForward(15, (ResetForwardShort)Delegate.CreateDelegate(typeof(ResetForwardShort), target, DRFDuration));
				}
				else
				{
					this.SetResetForward(15, (ResetForward)Delegate.CreateDelegate(typeof(ResetForward), target, DRFDuration));
				}
			}

		}
	}

	/// <summary>
	/// Position in the three-child sequence Tick0: 0 is Tick1, 1 is Tick2, 2 is Tick4. Values of 3
	/// or more mean the sequence is done.
	/// </summary>
	int idx0;
	/// <summary>
	/// Sequence node. It ticks the current child and moves to the next one only after a Success,
	/// returning Running in between, so each child takes at least one Tick call. Trace: Tick1
	/// succeeds, idx0 becomes 1 and Running is returned. The next call runs Tick2, and so on until
	/// Tick4 succeeds, idx0 reaches 3 and the sequence resets and reports Success. Any child
	/// Failure resets the sequence and fails it.
	/// </summary>
	BehaveResult Tick0(IAgent agent, Tree sender, object data)
	{
		// Marks this node as having state, so the next Reset0 does real work instead of returning
		// early.
		rst0 = true;
		BehaveResult result1;
		
		switch(this.idx0)
		{
		
		case 0:
			result1 = Tick1(agent, sender, data);
			break;
		
		case 1:
			result1 = Tick2(agent, sender, data);
			break;
		
		case 2:
			result1 = Tick4(agent, sender, data);
			break;
		
		// An out-of-range index is treated as a finished sequence.
		default:
			Reset0(agent, sender, data);
			return BehaveResult.Success;
		}
		
		switch(result1)
		{
		
		case BehaveResult.Success:
			this.idx0++;
			if(this.idx0 >= 3)
			{
				Reset0(agent, sender, data);
				return BehaveResult.Success;
			}
			else
			{
				// The next child starts on the next Tick, not in this one.
				return BehaveResult.Running;
			}
		
		case BehaveResult.Failure:
			Reset0(agent, sender, data);
			return BehaveResult.Failure;
		}
		
		// Reached when the current child returned Running; idx0 stays the same so that child is
		// ticked again.
		return BehaveResult.Running;
	}
	
	/// <summary>
	/// Restarts the sequence at its first child and resets all three children. The rst0 guard makes
	/// repeated calls in the same cascade no-ops.
	/// </summary>
	void Reset0(IAgent agent, Tree sender, object data)
	{
		if(!rst0) return;
		
		this.idx0 = 0;
		Reset1(agent, sender, data);
		Reset2(agent, sender, data);
		Reset4(agent, sender, data);
		rst0 = false;
	}

	/// <summary>
	/// True means the next TickAgent call for this leaf passes init, so the agent's init handler
	/// runs. The field starts true and goes back to true after each finish or reset.
	/// </summary>
	bool init1 = true;
	/// <summary>
	/// Leaf for action 1 with the string "walk" and float 0. It forwards one tick to the sender's
	/// TickAgent, records the action on the sender, and resets itself when the action finishes, so
	/// the next visit starts with init again.
	/// </summary>
	BehaveResult Tick1(IAgent agent, Tree sender, object data)
	{
		rst1 = true;
		BehaveResult result1 = sender.TickAgent(agent, 1, this.init1, sender, "walk", 0, data);
		// Recorded on the sender, which may be another tree that is ticking this one, not
		// necessarily this tree.
		sender.LastTickedAction = 1;
		// Stays false only while the action keeps running, so init fires once per run of the
		// action.
		this.init1 = result1 != BehaveResult.Running;
		
		if(result1 == BehaveResult.Success)
		{
			Reset1(agent, sender, data);
			return BehaveResult.Success;
		}
		else if(result1 == BehaveResult.Failure)
		{
			Reset1(agent, sender, data);
			return BehaveResult.Failure;
		}
		
		return BehaveResult.Running;
	}
	
	/// <summary>
	/// Clears the init flag and calls the sender's ResetAgent for action 1 with the same
	/// parameters, but only if Tick1 ran since the last reset.
	/// </summary>
	void Reset1(IAgent agent, Tree sender, object data)
	{
		if(!rst1) return;
		
		init1 = true;
		sender.ResetAgent(agent, 1, sender, "walk", 0, data);
		rst1 = false;
	}

	/// <summary>
	/// Init flag for decorator 15 in Tick2. It is cleared whenever the node returns Running and
	/// restored by Reset2.
	/// </summary>
	bool init2 = true;
	/// <summary>
	/// Decorator node: decorator 15 with float 1.5 wraps child Tick3. When the decorator returns
	/// Success, the child's result decides the node's result. When the decorator returns Failure,
	/// the node ends with Success. While the decorator runs, the child is ticked each time and
	/// restarted whenever it finishes, and the node stays Running.
	/// </summary>
	BehaveResult Tick2(IAgent agent, Tree sender, object data)
	{
		rst2 = true;
		// The decorator is ticked before its child on every call, so it sees each tick first.
		BehaveResult result1 = sender.TickAgent(agent, 15, this.init2, sender, "", 1.5f, data);
		sender.LastTickedDecorator = 15;
		
		switch(result1)
		{
		case BehaveResult.Success:
			BehaveResult result2 = Tick3(agent, sender, data);
			switch(result2)
			{
			case BehaveResult.Success:
				Reset2(agent, sender, data);
				return BehaveResult.Success;
			case BehaveResult.Failure:
				Reset2(agent, sender, data);
				return BehaveResult.Failure;
			// Child still running, so the node keeps the decorator past its init step.
			default:
				this.init2 = false;
				return BehaveResult.Running;
			}

		// The decorator's own Failure is reported upward as Success.
		case BehaveResult.Failure:
			Reset2(agent, sender, data);
			return BehaveResult.Success;

		// Decorator Running: the child is ticked anyway. A finished child is reset so it starts
		// again with init on the next call, which repeats the child for as long as the decorator
		// runs.
		default:
			BehaveResult result3 = Tick3(agent, sender, data);
			switch(result3)
			{
			case BehaveResult.Success:
			case BehaveResult.Failure:
				Reset3(agent, sender, data);
				break;
			}
			
			this.init2 = false;
			return BehaveResult.Running;
		}
	}
	
	/// <summary>
	/// Resets the decorator through the sender's ResetAgent and then its child. Like every ResetN,
	/// it does nothing unless the node was ticked since its last reset.
	/// </summary>
	void Reset2(IAgent agent, Tree sender, object data)
	{
		if(!rst2) return;
		
		this.init2 = true;
		sender.ResetAgent(agent, 15, sender, "", 1.5f, data);
		Reset3(agent, sender, data);
		rst2 = false;
	}

	/// <summary>
	/// Leaf for action 2 with float 1, the child of decorator node Tick2. It follows the same run,
	/// record and self-reset steps as Tick1.
	/// </summary>
	bool init3 = true;
	BehaveResult Tick3(IAgent agent, Tree sender, object data)
	{
		rst3 = true;
		BehaveResult result1 = sender.TickAgent(agent, 2, this.init3, sender, "", 1, data);
		sender.LastTickedAction = 2;
		this.init3 = result1 != BehaveResult.Running;
		
		if(result1 == BehaveResult.Success)
		{
			Reset3(agent, sender, data);
			return BehaveResult.Success;
		}
		else if(result1 == BehaveResult.Failure)
		{
			Reset3(agent, sender, data);
			return BehaveResult.Failure;
		}
		
		return BehaveResult.Running;
	}
	
	void Reset3(IAgent agent, Tree sender, object data)
	{
		if(!rst3) return;
		
		init3 = true;
		sender.ResetAgent(agent, 2, sender, "", 1, data);
		rst3 = false;
	}

	/// <summary>
	/// Leaf for action 4 with float 0, the last child of sequence Tick0.
	/// </summary>
	bool init4 = true;
	BehaveResult Tick4(IAgent agent, Tree sender, object data)
	{
		rst4 = true;
		BehaveResult result1 = sender.TickAgent(agent, 4, this.init4, sender, "", 0, data);
		sender.LastTickedAction = 4;
		this.init4 = result1 != BehaveResult.Running;
		
		if(result1 == BehaveResult.Success)
		{
			Reset4(agent, sender, data);
			return BehaveResult.Success;
		}
		else if(result1 == BehaveResult.Failure)
		{
			Reset4(agent, sender, data);
			return BehaveResult.Failure;
		}
		
		return BehaveResult.Running;
	}
	
	void Reset4(IAgent agent, Tree sender, object data)
	{
		if(!rst4) return;
		
		init4 = true;
		sender.ResetAgent(agent, 4, sender, "", 0, data);
		rst4 = false;
	}

	/// <summary>
	/// Position in the two-child sequence Tick5: 0 is Tick6, 1 is Tick7.
	/// </summary>
	int idx5;
	/// <summary>
	/// Sequence of Tick6 then Tick7. Unlike Tick0 and Tick8, a Success from the first child ticks
	/// the second child at once in the same call. So if both succeed immediately, the whole
	/// sequence finishes in one Tick.
	/// </summary>
	BehaveResult Tick5(IAgent agent, Tree sender, object data)
	{
		rst5 = true;
		BehaveResult result1;
		
		switch(this.idx5)
		{
		
		case 0:
			result1 = Tick6(agent, sender, data);
			break;
		
		case 1:
			result1 = Tick7(agent, sender, data);
			break;
		
		default:
			Reset5(agent, sender, data);
			return BehaveResult.Success;
		}
		
		switch(result1)
		{
		
		case BehaveResult.Success:
			this.idx5++;
			if(this.idx5 >= 2)
			{
				Reset5(agent, sender, data);
				return BehaveResult.Success;
			}
			else if(this.idx5 - 1 == 0)
			{
				// Runs only right after the first child succeeded (idx5 is now 1). The recursive
				// call ticks Tick7, and its result becomes this call's result. The recursion goes
				// at most one level deep, because the branch needs idx5 to have just become 1.
				return Tick5(agent, sender, data);
			}
			else
			{
				return BehaveResult.Running;
			}
		
		case BehaveResult.Failure:
			Reset5(agent, sender, data);
			return BehaveResult.Failure;
		}
		
		return BehaveResult.Running;
	}
	
	/// <summary>
	/// Returns the sequence to its first child and resets both children, guarded by rst5.
	/// </summary>
	void Reset5(IAgent agent, Tree sender, object data)
	{
		if(!rst5) return;
		
		this.idx5 = 0;
		Reset6(agent, sender, data);
		Reset7(agent, sender, data);
		rst5 = false;
	}

	/// <summary>
	/// Leaf for action 1 with the string "idle" and float 0, the first child of Tick5.
	/// </summary>
	bool init6 = true;
	BehaveResult Tick6(IAgent agent, Tree sender, object data)
	{
		rst6 = true;
		BehaveResult result1 = sender.TickAgent(agent, 1, this.init6, sender, "idle", 0, data);
		sender.LastTickedAction = 1;
		this.init6 = result1 != BehaveResult.Running;
		
		if(result1 == BehaveResult.Success)
		{
			Reset6(agent, sender, data);
			return BehaveResult.Success;
		}
		else if(result1 == BehaveResult.Failure)
		{
			Reset6(agent, sender, data);
			return BehaveResult.Failure;
		}
		
		return BehaveResult.Running;
	}
	
	void Reset6(IAgent agent, Tree sender, object data)
	{
		if(!rst6) return;
		
		init6 = true;
		sender.ResetAgent(agent, 1, sender, "idle", 0, data);
		rst6 = false;
	}

	/// <summary>
	/// Leaf for action 3 with float 1, the second child of Tick5.
	/// </summary>
	bool init7 = true;
	BehaveResult Tick7(IAgent agent, Tree sender, object data)
	{
		rst7 = true;
		BehaveResult result1 = sender.TickAgent(agent, 3, this.init7, sender, "", 1, data);
		sender.LastTickedAction = 3;
		this.init7 = result1 != BehaveResult.Running;
		
		if(result1 == BehaveResult.Success)
		{
			Reset7(agent, sender, data);
			return BehaveResult.Success;
		}
		else if(result1 == BehaveResult.Failure)
		{
			Reset7(agent, sender, data);
			return BehaveResult.Failure;
		}
		
		return BehaveResult.Running;
	}
	
	void Reset7(IAgent agent, Tree sender, object data)
	{
		if(!rst7) return;
		
		init7 = true;
		sender.ResetAgent(agent, 3, sender, "", 1, data);
		rst7 = false;
	}

	/// <summary>
	/// Two-child sequence of Tick9 then Tick10. It waits one Tick between children, like Tick0.
	/// </summary>
	int idx8;
	BehaveResult Tick8(IAgent agent, Tree sender, object data)
	{
		rst8 = true;
		BehaveResult result1;
		
		switch(this.idx8)
		{
		
		case 0:
			result1 = Tick9(agent, sender, data);
			break;
		
		case 1:
			result1 = Tick10(agent, sender, data);
			break;
		
		default:
			Reset8(agent, sender, data);
			return BehaveResult.Success;
		}
		
		switch(result1)
		{
		
		case BehaveResult.Success:
			this.idx8++;
			if(this.idx8 >= 2)
			{
				Reset8(agent, sender, data);
				return BehaveResult.Success;
			}
			else
			{
				// After Tick9 succeeds, Tick10 starts on the next Tick call.
				return BehaveResult.Running;
			}
		
		case BehaveResult.Failure:
			Reset8(agent, sender, data);
			return BehaveResult.Failure;
		}
		
		return BehaveResult.Running;
	}
	
	void Reset8(IAgent agent, Tree sender, object data)
	{
		if(!rst8) return;
		
		this.idx8 = 0;
		Reset9(agent, sender, data);
		Reset10(agent, sender, data);
		rst8 = false;
	}

	/// <summary>
	/// Leaf for action 1 with the string "idle" and float 0, the first child of Tick8. It keeps its
	/// own init9 and rst9, separate from Tick6, which sends the same action and parameters.
	/// </summary>
	bool init9 = true;
	BehaveResult Tick9(IAgent agent, Tree sender, object data)
	{
		rst9 = true;
		BehaveResult result1 = sender.TickAgent(agent, 1, this.init9, sender, "idle", 0, data);
		sender.LastTickedAction = 1;
		this.init9 = result1 != BehaveResult.Running;
		
		if(result1 == BehaveResult.Success)
		{
			Reset9(agent, sender, data);
			return BehaveResult.Success;
		}
		else if(result1 == BehaveResult.Failure)
		{
			Reset9(agent, sender, data);
			return BehaveResult.Failure;
		}
		
		return BehaveResult.Running;
	}
	
	void Reset9(IAgent agent, Tree sender, object data)
	{
		if(!rst9) return;
		
		init9 = true;
		sender.ResetAgent(agent, 1, sender, "idle", 0, data);
		rst9 = false;
	}

	/// <summary>
	/// Decorator node like Tick2, but it ticks decorator 15 with float 1 around child Tick11, which
	/// is action 5.
	/// </summary>
	bool init10 = true;
	BehaveResult Tick10(IAgent agent, Tree sender, object data)
	{
		rst10 = true;
		BehaveResult result1 = sender.TickAgent(agent, 15, this.init10, sender, "", 1, data);
		sender.LastTickedDecorator = 15;
		
		switch(result1)
		{
		case BehaveResult.Success:
			BehaveResult result2 = Tick11(agent, sender, data);
			switch(result2)
			{
			case BehaveResult.Success:
				Reset10(agent, sender, data);
				return BehaveResult.Success;
			case BehaveResult.Failure:
				Reset10(agent, sender, data);
				return BehaveResult.Failure;
			default:
				this.init10 = false;
				return BehaveResult.Running;
			}

		// As in Tick2, a Failure from the decorator ends this node with Success.
		case BehaveResult.Failure:
			Reset10(agent, sender, data);
			return BehaveResult.Success;

		default:
			BehaveResult result3 = Tick11(agent, sender, data);
			switch(result3)
			{
			case BehaveResult.Success:
			case BehaveResult.Failure:
				Reset11(agent, sender, data);
				break;
			}
			
			this.init10 = false;
			return BehaveResult.Running;
		}
	}
	
	void Reset10(IAgent agent, Tree sender, object data)
	{
		if(!rst10) return;
		
		this.init10 = true;
		sender.ResetAgent(agent, 15, sender, "", 1, data);
		Reset11(agent, sender, data);
		rst10 = false;
	}

	/// <summary>
	/// Leaf for action 5 with float 0, the child of decorator node Tick10.
	/// </summary>
	bool init11 = true;
	BehaveResult Tick11(IAgent agent, Tree sender, object data)
	{
		rst11 = true;
		BehaveResult result1 = sender.TickAgent(agent, 5, this.init11, sender, "", 0, data);
		sender.LastTickedAction = 5;
		this.init11 = result1 != BehaveResult.Running;
		
		if(result1 == BehaveResult.Success)
		{
			Reset11(agent, sender, data);
			return BehaveResult.Success;
		}
		else if(result1 == BehaveResult.Failure)
		{
			Reset11(agent, sender, data);
			return BehaveResult.Failure;
		}
		
		return BehaveResult.Running;
	}
	
	void Reset11(IAgent agent, Tree sender, object data)
	{
		if(!rst11) return;
		
		init11 = true;
		sender.ResetAgent(agent, 5, sender, "", 0, data);
		rst11 = false;
	}

	/// <summary>
	/// While true, the next Tick12 call asks the agent to choose a branch again. It is cleared only
	/// when the chosen branch returns Running.
	/// </summary>
	bool init12 = true;
	/// <summary>
	/// Holds the index of the chosen branch's first node: 5 is sequence Tick5, 8 is sequence Tick8,
	/// 0 is sequence Tick0.
	/// </summary>
	int idx12;
	/// <summary>
	/// Root priority selector. On a fresh run it asks the agent which of three outputs has top
	/// priority and maps it to a branch. While that branch returns Running, later calls skip the
	/// choice and keep ticking the same branch. Trace: PriorityOutput2 sets idx12 to 8. Tick8
	/// returns Running, so init12 becomes false and the next call goes straight to Tick8. When
	/// Tick8 returns Success, Reset12 sets init12 true so the following Tick chooses again.
	/// </summary>
	BehaveResult Tick12(IAgent agent, Tree sender, object data)
	{
		rst12 = true;
		
		if(init12)
		{
			// The agent gets the sender and a three-entry int array, and its return value is read
			// as a PriorityType.
			BLBehaviourLibrary.PriorityType priority = (BLBehaviourLibrary.PriorityType)agent.SelectTopPriority(sender, new int [] {0, 3, 2});

			switch(priority)
			{
			
			case BLBehaviourLibrary.PriorityType.PriorityOutput1:
				this.idx12 = 5;
				break;
			
			case BLBehaviourLibrary.PriorityType.PriorityOutput2:
				this.idx12 = 8;
				break;
			
			case BLBehaviourLibrary.PriorityType.PriorityOutput3:
				this.idx12 = 0;
				break;			
			
			// If the agent reports no usable priority, the selector fails without ticking or
			// marking any branch.
			case BLBehaviourLibrary.PriorityType.Unknown:
				return BehaveResult.Failure;

			default:
				return BehaveResult.Failure;
			}
		}
		
		// Defaults to Failure so an idx12 outside the three cases ends the run as a failure.
		BehaveResult result1 = BehaveResult.Failure;
		
		switch(this.idx12)
		{
		
		case 5:
			result1 = Tick5(agent, sender, data);
			break;
		
		case 8:
			result1 = Tick8(agent, sender, data);
			break;
		
		case 0:
			result1 = Tick0(agent, sender, data);
			break;
		}
		
		switch(result1)
		{
		
		case BehaveResult.Success:
			Reset12(agent, sender, data);
			return BehaveResult.Success;
		
		case BehaveResult.Failure:
			Reset12(agent, sender, data);
			return BehaveResult.Failure;
		
		// Locks the current branch in until it finishes or the tree is reset.
		case BehaveResult.Running:
			this.init12 = false;
			return BehaveResult.Running;
		}
		
		return BehaveResult.Failure;
	}
	
	/// <summary>
	/// Forces branch selection again and cascades resets into all three branches. Each branch's own
	/// rst guard means only the ones that actually ran call ResetAgent.
	/// </summary>
	void Reset12(IAgent agent, Tree sender, object data)
	{
		if(!rst12) return;
		
		init12 = true;
		// Index 0 is also the value for the Tick0 branch, but it is never read before the next
		// selection because init12 is true again.
		this.idx12 = 0;
		Reset5(agent, sender, data);
		Reset8(agent, sender, data);
		Reset0(agent, sender, data);
		rst12 = false;
	}
	
	TickForward AIFStartAnimation;
	TickForward ATFStartAnimation;
	ResetForward ARFStartAnimation;
	TickForwardShort AIFSStartAnimation;
	TickForwardShort ATFSStartAnimation;
	ResetForwardShort ARFSStartAnimation;
	TickForwardProperty ATFPStartAnimation;
	ResetForwardProperty ARFPStartAnimation;

	/// <summary>
	/// Forward slots for action 2, following the same scheme as action 1.
	/// </summary>
	TickForward AIFWalkRandomDir;
	TickForward ATFWalkRandomDir;
	ResetForward ARFWalkRandomDir;
	TickForwardShort AIFSWalkRandomDir;
	TickForwardShort ATFSWalkRandomDir;
	ResetForwardShort ARFSWalkRandomDir;
	TickForwardProperty ATFPWalkRandomDir;
	ResetForwardProperty ARFPWalkRandomDir;

	/// <summary>
	/// Forward slots for action 3.
	/// </summary>
	TickForward AIFWait;
	TickForward ATFWait;
	ResetForward ARFWait;
	TickForwardShort AIFSWait;
	TickForwardShort ATFSWait;
	ResetForwardShort ARFSWait;
	TickForwardProperty ATFPWait;
	ResetForwardProperty ARFPWait;

	/// <summary>
	/// Forward slots for action 4.
	/// </summary>
	TickForward AIFStop;
	TickForward ATFStop;
	ResetForward ARFStop;
	TickForwardShort AIFSStop;
	TickForwardShort ATFSStop;
	ResetForwardShort ARFSStop;
	TickForwardProperty ATFPStop;
	ResetForwardProperty ARFPStop;

	/// <summary>
	/// Forward slots for action 5.
	/// </summary>
	TickForward AIFRandomRotate;
	TickForward ATFRandomRotate;
	ResetForward ARFRandomRotate;
	TickForwardShort AIFSRandomRotate;
	TickForwardShort ATFSRandomRotate;
	ResetForwardShort ARFSRandomRotate;
	TickForwardProperty ATFPRandomRotate;
	ResetForwardProperty ARFPRandomRotate;

	/// <summary>
	/// Forward slots for decorator 15, named with a leading D instead of A but otherwise laid out
	/// like the action slots.
	/// </summary>
	TickForward DIFDuration;
	TickForward DTFDuration;
	ResetForward DRFDuration;
	TickForwardShort DIFSDuration;
	TickForwardShort DTFSDuration;
	ResetForwardShort DRFSDuration;
	TickForwardProperty DTFPDuration;
	ResetForwardProperty DRFPDuration;
	/// <summary>
	/// Reset guards, one per node. TickN sets its flag on entry and ResetN clears it after
	/// resetting. A ResetN reached again, for example from a parent cascade after the node already
	/// reset itself, therefore returns at once and does not call ResetAgent a second time.
	/// </summary>
	bool rst0 = false;
	bool rst1 = false;
	bool rst2 = false;
	bool rst3 = false;
	bool rst4 = false;
	bool rst5 = false;
	bool rst6 = false;
	bool rst7 = false;
	bool rst8 = false;
	bool rst9 = false;
	bool rst10 = false;
	bool rst11 = false;
	bool rst12 = false;
}
