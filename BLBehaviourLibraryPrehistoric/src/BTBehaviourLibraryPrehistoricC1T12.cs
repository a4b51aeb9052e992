/*
 * Runs one compiled behaviour tree as a three-step root sequence. The first step is a loop over
 * StartAnimation "Fly" and SeekPlayer, governed by decorator 19. The second is a five-step attack
 * sequence containing a priority selector. The third is decorator 28 gating StopFlying. Tick
 * enters Tick0, and each numbered TickN/ResetN pair implements one node, keeping its progress
 * between calls in the matching idxN, initN and rstN fields. Leaves never act themselves: they
 * call sender.TickAgent and sender.ResetAgent with a library id and fixed string and float
 * parameters. Those methods route to forward delegates stored by the Set*Forward methods or by
 * ReflectForwards, and fall back to the agent's own Tick and Reset. Unfinished nodes return
 * Running, so the caller must keep calling Tick on later frames until Success or Failure comes
 * back.
 */
using Behave.Runtime;

//High-level graph summary:
/*
	Root
	Sequence
		Decorator WhilePlayerNotInRange 8.5
			Sequence
				Action StartAnimation Fly
				Action SeekPlayer 12
		Sequence
			Action Stop
			Priority selector
				Action StartAnimation Fly attack
				Sequence
					Action StartAnimation Fly breath fire
					Action Wait 0.1
					Action EnableBreath True
			Action Attack
			Action Wait 1
			Action EnableBreath False
		Decorator IfGrounded
			Action StopFlying
	*/


public class BTBehaviourLibraryPrehistoricC1T12 : Behave.Runtime.Tree
{
	
	#region TickForward & ResetForward variable declarations
	/// <summary>
	/// activeID holds the action or decorator id that TickAgent or ResetAgent is dispatching while
	/// a forward delegate runs. Every return path of those two methods puts it back to -1, so
	/// between dispatches it reads -1.
	/// </summary>
	private int activeComponent = -1, activeID = -1;
	
	/// <summary>
	/// These are written through the LastTickedAction and LastTickedDecorator setters, which the
	/// numbered Tick methods call on sender after each TickAgent call, and Reset puts both back to
	/// Unknown. When another tree is the sender, that tree's setters receive the values, not these
	/// fields.
	/// </summary>
	private BLBehaviourLibraryPrehistoric.ActionType lastTickedAction = BLBehaviourLibraryPrehistoric.ActionType.Unknown;
	private BLBehaviourLibraryPrehistoric.DecoratorType lastTickedDecorator = BLBehaviourLibraryPrehistoric.DecoratorType.Unknown;

	// Action StartAnimation 
	private TickForward AIFStartAnimation;
	/// <summary>
	/// Each action gets eight delegate slots: two init forwards (full and short signature), three
	/// tick forwards (full, short and property getter) and three reset forwards (full, short and
	/// property setter). The Set*Forward methods null the sibling slots whenever a non-null
	/// delegate is stored, so at most one init, one tick and one reset slot per id is filled.
	/// TickAgent and ResetAgent take the first non-null one.
	/// </summary>
	private TickForwardShort AIFSStartAnimation;
	private TickForward ATFStartAnimation;
	private TickForwardShort ATFSStartAnimation;
	private TickForwardProperty ATFPStartAnimation;
	private ResetForward ARFStartAnimation;
	private ResetForwardShort ARFSStartAnimation;
	private ResetForwardProperty ARFPStartAnimation;

	// Action Stop 
	private TickForward AIFStop;
	private TickForwardShort AIFSStop;
	private TickForward ATFStop;
	private TickForwardShort ATFSStop;
	private TickForwardProperty ATFPStop;
	private ResetForward ARFStop;
	private ResetForwardShort ARFSStop;
	private ResetForwardProperty ARFPStop;

	// Action Wait 
	private TickForward AIFWait;
	private TickForwardShort AIFSWait;
	private TickForward ATFWait;
	private TickForwardShort ATFSWait;
	private TickForwardProperty ATFPWait;
	private ResetForward ARFWait;
	private ResetForwardShort ARFSWait;
	private ResetForwardProperty ARFPWait;

	// Action SeekPlayer 
	private TickForward AIFSeekPlayer;
	private TickForwardShort AIFSSeekPlayer;
	private TickForward ATFSeekPlayer;
	private TickForwardShort ATFSSeekPlayer;
	private TickForwardProperty ATFPSeekPlayer;
	private ResetForward ARFSeekPlayer;
	private ResetForwardShort ARFSSeekPlayer;
	private ResetForwardProperty ARFPSeekPlayer;

	// Action Attack 
	private TickForward AIFAttack;
	private TickForwardShort AIFSAttack;
	private TickForward ATFAttack;
	private TickForwardShort ATFSAttack;
	private TickForwardProperty ATFPAttack;
	private ResetForward ARFAttack;
	private ResetForwardShort ARFSAttack;
	private ResetForwardProperty ARFPAttack;

	// Action EnableBreath 
	private TickForward AIFEnableBreath;
	private TickForwardShort AIFSEnableBreath;
	private TickForward ATFEnableBreath;
	private TickForwardShort ATFSEnableBreath;
	private TickForwardProperty ATFPEnableBreath;
	private ResetForward ARFEnableBreath;
	private ResetForwardShort ARFSEnableBreath;
	private ResetForwardProperty ARFPEnableBreath;

	// Action StopFlying 
	private TickForward AIFStopFlying;
	private TickForwardShort AIFSStopFlying;
	private TickForward ATFStopFlying;
	private TickForwardShort ATFSStopFlying;
	private TickForwardProperty ATFPStopFlying;
	private ResetForward ARFStopFlying;
	private ResetForwardShort ARFSStopFlying;
	private ResetForwardProperty ARFPStopFlying;

	// Decorator WhilePlayerNotInRange 
	private TickForward DIFWhilePlayerNotInRange;
	/// <summary>
	/// Decorator slots follow the same eight-slot layout and the same one-filled-slot rule as the
	/// action slots above, and TickAgent dispatches them under ids 19 and 28.
	/// </summary>
	private TickForwardShort DIFSWhilePlayerNotInRange;
	private TickForward DTFWhilePlayerNotInRange;
	private TickForwardShort DTFSWhilePlayerNotInRange;
	private TickForwardProperty DTFPWhilePlayerNotInRange;
	private ResetForward DRFWhilePlayerNotInRange;
	private ResetForwardShort DRFSWhilePlayerNotInRange;
	private ResetForwardProperty DRFPWhilePlayerNotInRange;

	// Decorator IfGrounded 
	private TickForward DIFIfGrounded;
	private TickForwardShort DIFSIfGrounded;
	private TickForward DTFIfGrounded;
	private TickForwardShort DTFSIfGrounded;
	private TickForwardProperty DTFPIfGrounded;
	private ResetForward DRFIfGrounded;
	private ResetForwardShort DRFSIfGrounded;
	private ResetForwardProperty DRFPIfGrounded;

	#endregion

	#region Variable declarations for decorators and actions

	// Decorator Sequence
	private int idx0;
	/// <summary>
	/// Every node has an rst flag that its Tick method sets on entry and its Reset method clears.
	/// Reset returns at once while the flag is false, so resetting a parent only reaches children
	/// that ran since their last reset, and ResetAgent is never called for leaves that stayed
	/// untouched. idx0 is the position of the running child in the root sequence, 0 to 2.
	/// </summary>
	private bool rst0;

	// Decorator While
	private bool init1 = true;
	/// <summary>
	/// Each initN flag is passed to TickAgent as its init argument. It is true until the node first
	/// reports Running, false while the node keeps running, and true again after a reset, so an
	/// init forward fires on the first tick of each run.
	/// </summary>
	private bool rst1;

	// Decorator Sequence
	private int idx2;
	/// <summary>
	/// idx2 is the step of the Fly/SeekPlayer sequence, 0 or 1.
	/// </summary>
	private bool rst2;

	// Action Fly
	private bool init3 = true;
	private bool rst3;

	// Action SeekPlayer
	private bool init4 = true;
	private bool rst4;

	// Decorator Sequence
	private int idx5;
	/// <summary>
	/// idx5 walks the five steps of the attack sequence in the order Tick5 lists them (Stop, the
	/// selector, Attack, Wait, EnableBreath "False"), which is not node-number order.
	/// </summary>
	private bool rst5;

	// Action Stop
	private bool init6 = true;
	private bool rst6;

	// Action Attack
	private bool init7 = true;
	private bool rst7;

	// Action Wait
	private bool init8 = true;
	private bool rst8;

	// Action Fly attack
	private bool init9 = true;
	private bool rst9;

	// Action Fly breath fire
	private bool init10 = true;
	private bool rst10;

	// Decorator Selector
	private bool init11 = true;
	/// <summary>
	/// idx11 stores the node number of the chosen branch, 9 or 14, rather than a position. Reset11
	/// sets it to 0, a value Tick11 never ticks, and init11 being true forces a fresh choice before
	/// it is read.
	/// </summary>
	private int idx11;
	private bool rst11;

	// Decorator IfGrounded
	private bool init12 = true;
	private bool rst12;

	// Action StopFlying
	private bool init13 = true;
	private bool rst13;

	// Decorator Sequence
	private int idx14;
	/// <summary>
	/// idx14 is the step of the breath-fire branch, 0 to 2.
	/// </summary>
	private bool rst14;

	// Action Wait
	private bool init15 = true;
	private bool rst15;

	// Action EnableBreath
	private bool init16 = true;
	private bool rst16;

	// Action EnableBreath
	private bool init17 = true;
	private bool rst17;

	#endregion
	
	#region Constructors 

	/// <summary>
	/// Core.Init runs first, then base.Init binds the agent. When reflectAgent is true, the agent
	/// object itself is scanned by ReflectForwards, so an agent class can supply Init/Tick/Reset
	/// handlers purely by member names and signatures.
	/// </summary>
	internal BTBehaviourLibraryPrehistoricC1T12(IAgent agent, bool reflectAgent)
	{
		Core.Init();

		base.Init(agent);
		
		if (reflectAgent)
			ReflectForwards(agent);
	}

	/// <summary>
	/// Convenience constructor that always reflects forwards from the agent.
	/// </summary>
	internal BTBehaviourLibraryPrehistoricC1T12(IAgent agent) : this(agent, true) { }
	#endregion

	#region Tree override methods 
	/// <summary>
	/// Only Core.Init runs here: no agent is bound and nothing is reflected. Until forwards are
	/// registered through the Set*Forward methods or ReflectForwards, every TickAgent and
	/// ResetAgent call ends in the agent's own Tick and Reset.
	/// </summary>
	internal BTBehaviourLibraryPrehistoricC1T12() { Core.Init(); }
	
	public override int ActiveContext
	{
	    // Reports the context that Tick copied from sender.ActiveContext on the latest call, or
	    // Unknown after Reset.
	    get { return (int)activeContext; }
	}

	public override float Frequency
	{
		// A fixed value of 3; nothing in this class reads it.
		get { return 3f; }
	}
	
	private BLBehaviourLibraryPrehistoric.ContextType activeContext;
	public override int LastTickedAction
	{
		// The int is cast into ActionType and stored, and lastTicked keeps the same number.
		// lastTicked therefore holds whichever of an action or a decorator id was set most
		// recently.
		set { lastTickedAction = (BLBehaviourLibraryPrehistoric.ActionType)value; lastTicked = (int)lastTickedAction; }
	}
	public override int LastTickedDecorator
	{
		set { lastTickedDecorator = (BLBehaviourLibraryPrehistoric.DecoratorType)value; lastTicked = (int)lastTickedDecorator; }
	}
	private float lastTickTime;
	private int lastTicked;

	public override string Name
	{
		// Fixed name string, which ToString also returns.
		get { return "FLYING.DragonChaseFly"; }
	}
	
	public override string ToString()
	{
		return Name;
	}
	
	private bool m_Init = false;
	/// <summary>
	/// Exposes the init flag of the most recent TickAgent call. The flag stays set after that call
	/// returns, so it can be read while a forward is running.
	/// </summary>
	public override bool TickInit { get { return m_Init; } }

	public override object AssetData
	{
		// No asset data is attached to this tree.
		get { return null; }
	}
	#endregion 

	#region Tick override methods 
	
	public override Behave.Runtime.BehaveResult Tick(IAgent agent, Tree sender, object data)
	{
		// The context is read from sender, not from this tree, so when a parent tree ticks this
		// one, the parent's context is taken over. lastTickTime records Resources.Time at entry.
		activeContext = (BLBehaviourLibraryPrehistoric.ContextType)sender.ActiveContext;
		lastTickTime = Resources.Time;
		
		BehaveResult result = Tick0(agent, sender, data);
		// Tick0 already resets its own nodes on Success or Failure, so this Reset mainly clears
		// the last-ticked fields and the context. It runs only when this tree is its own sender,
		// which leaves those fields alone while a parent tree drives it. Example: the root
		// sequence succeeds, Tick0 calls Reset0 and rst0 becomes false, then the Reset0 inside
		// Reset returns at once.
		if(result != BehaveResult.Running && ReferenceEquals(sender, this))
		{
			Reset(agent, sender, data);
		}
		
		return result;
	}
	

	public override void Reset(IAgent agent, Tree sender, object data)
	{
		// Reset0 walks the node tree and calls ResetAgent only for nodes whose rst flag is still
		// set, so calling Reset twice in a row does no agent work the second time.
		lastTickedAction = BLBehaviourLibraryPrehistoric.ActionType.Unknown;
        lastTickedDecorator = BLBehaviourLibraryPrehistoric.DecoratorType.Unknown;
		activeContext = BLBehaviourLibraryPrehistoric.ContextType.Unknown;
		
		Reset0(agent, sender, data);
	}

	public override BehaveResult TickAgent(IAgent agent, int id, bool init, Tree sender, string stringParameter, float floatParameter, object data)
	{
		// The numbered Tick methods call this through sender with a node's library id and its
		// fixed string and float, for example id 6 with 12f from Tick4. It records the id and init
		// flag, then looks for a registered forward. Ids without a case, and cases with no tick
		// forward, end at agent.Tick.
		activeID = id;
		m_Init = init;
		switch (id)
		{
			// Action StartAnimation 
			case 1:
				// The init forward runs only on the first tick of a run. Only its Failure matters:
				// that ends the call before any tick forward runs, while a Success or Running
				// result is discarded and the tick forward is still called in the same TickAgent
				// call.
				if (init)
				{
					if (this.AIFStartAnimation != null)
					{
						if(AIFStartAnimation(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure)
						{
							activeID = -1;
							return BehaveResult.Failure;
						}
					}
					else
					if (this.AIFSStartAnimation != null)
					{
						if(AIFSStartAnimation(sender) == BehaveResult.Failure)
						{
							activeID = -1;
							return BehaveResult.Failure;
						}
					}
					
					
				}
				
				// The first non-null tick forward among full, short and property getter decides
				// the result. The short form receives only sender and the property form nothing,
				// so the string and float, such as "Fly" from node 3, reach only a full-signature
				// forward.
				if(ATFStartAnimation != null)
				{
					BehaveResult result= ATFStartAnimation(sender, stringParameter, floatParameter, agent, data);
					activeID = -1;
					return result;
				}
				if(ATFSStartAnimation != null)
				{
					BehaveResult result= ATFSStartAnimation(sender);
					activeID = -1;
					return result;
				}
				
				if(ATFPStartAnimation != null)
				{
					BehaveResult result= ATFPStartAnimation();
					activeID = -1;
					return result;
				}
				
				// Reaching break means no tick forward is registered for StartAnimation, even if
				// an init forward just ran. Control falls to agent.Tick below, which gets sender
				// and init but none of the string or float parameters.
				break;

			// Action Stop 
			case 3:
				if (init)
				{
					if (this.AIFStop != null)
					{
						if(AIFStop(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure)
						{
							activeID = -1;
							return BehaveResult.Failure;
						}
					}
					else
					if (this.AIFSStop != null)
					{
						if(AIFSStop(sender) == BehaveResult.Failure)
						{
							activeID = -1;
							return BehaveResult.Failure;
						}
					}
					
					
				}
				
				if(ATFStop != null)
				{
					BehaveResult result= ATFStop(sender, stringParameter, floatParameter, agent, data);
					activeID = -1;
					return result;
				}
				if(ATFSStop != null)
				{
					BehaveResult result= ATFSStop(sender);
					activeID = -1;
					return result;
				}
				
				if(ATFPStop != null)
				{
					BehaveResult result= ATFPStop();
					activeID = -1;
					return result;
				}
				
				break;

			// Action Wait 
			case 4:
				if (init)
				{
					if (this.AIFWait != null)
					{
						if(AIFWait(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure)
						{
							activeID = -1;
							return BehaveResult.Failure;
						}
					}
					else
					if (this.AIFSWait != null)
					{
						if(AIFSWait(sender) == BehaveResult.Failure)
						{
							activeID = -1;
							return BehaveResult.Failure;
						}
					}
					
					
				}
				
				if(ATFWait != null)
				{
					BehaveResult result= ATFWait(sender, stringParameter, floatParameter, agent, data);
					activeID = -1;
					return result;
				}
				if(ATFSWait != null)
				{
					BehaveResult result= ATFSWait(sender);
					activeID = -1;
					return result;
				}
				
				if(ATFPWait != null)
				{
					BehaveResult result= ATFPWait();
					activeID = -1;
					return result;
				}
				
				break;

			// Action SeekPlayer 
			case 6:
				if (init)
				{
					if (this.AIFSeekPlayer != null)
					{
						if(AIFSeekPlayer(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure)
						{
							activeID = -1;
							return BehaveResult.Failure;
						}
					}
					else
					if (this.AIFSSeekPlayer != null)
					{
						if(AIFSSeekPlayer(sender) == BehaveResult.Failure)
						{
							activeID = -1;
							return BehaveResult.Failure;
						}
					}
					
					
				}
				
				if(ATFSeekPlayer != null)
				{
					BehaveResult result= ATFSeekPlayer(sender, stringParameter, floatParameter, agent, data);
					activeID = -1;
					return result;
				}
				if(ATFSSeekPlayer != null)
				{
					BehaveResult result= ATFSSeekPlayer(sender);
					activeID = -1;
					return result;
				}
				
				if(ATFPSeekPlayer != null)
				{
					BehaveResult result= ATFPSeekPlayer();
					activeID = -1;
					return result;
				}
				
				break;

			// Action Attack 
			case 7:
				if (init)
				{
					if (this.AIFAttack != null)
					{
						if(AIFAttack(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure)
						{
							activeID = -1;
							return BehaveResult.Failure;
						}
					}
					else
					if (this.AIFSAttack != null)
					{
						if(AIFSAttack(sender) == BehaveResult.Failure)
						{
							activeID = -1;
							return BehaveResult.Failure;
						}
					}
					
					
				}
				
				if(ATFAttack != null)
				{
					BehaveResult result= ATFAttack(sender, stringParameter, floatParameter, agent, data);
					activeID = -1;
					return result;
				}
				if(ATFSAttack != null)
				{
					BehaveResult result= ATFSAttack(sender);
					activeID = -1;
					return result;
				}
				
				if(ATFPAttack != null)
				{
					BehaveResult result= ATFPAttack();
					activeID = -1;
					return result;
				}
				
				break;

			// Action EnableBreath 
			case 13:
				if (init)
				{
					if (this.AIFEnableBreath != null)
					{
						if(AIFEnableBreath(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure)
						{
							activeID = -1;
							return BehaveResult.Failure;
						}
					}
					else
					if (this.AIFSEnableBreath != null)
					{
						if(AIFSEnableBreath(sender) == BehaveResult.Failure)
						{
							activeID = -1;
							return BehaveResult.Failure;
						}
					}
					
					
				}
				
				if(ATFEnableBreath != null)
				{
					BehaveResult result= ATFEnableBreath(sender, stringParameter, floatParameter, agent, data);
					activeID = -1;
					return result;
				}
				if(ATFSEnableBreath != null)
				{
					BehaveResult result= ATFSEnableBreath(sender);
					activeID = -1;
					return result;
				}
				
				if(ATFPEnableBreath != null)
				{
					BehaveResult result= ATFPEnableBreath();
					activeID = -1;
					return result;
				}
				
				break;

			// Action StopFlying 
			case 16:
				if (init)
				{
					if (this.AIFStopFlying != null)
					{
						if(AIFStopFlying(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure)
						{
							activeID = -1;
							return BehaveResult.Failure;
						}
					}
					else
					if (this.AIFSStopFlying != null)
					{
						if(AIFSStopFlying(sender) == BehaveResult.Failure)
						{
							activeID = -1;
							return BehaveResult.Failure;
						}
					}
					
					
				}
				
				if(ATFStopFlying != null)
				{
					BehaveResult result= ATFStopFlying(sender, stringParameter, floatParameter, agent, data);
					activeID = -1;
					return result;
				}
				if(ATFSStopFlying != null)
				{
					BehaveResult result= ATFSStopFlying(sender);
					activeID = -1;
					return result;
				}
				
				if(ATFPStopFlying != null)
				{
					BehaveResult result= ATFPStopFlying();
					activeID = -1;
					return result;
				}
				
				break;

			// Decorator WhilePlayerNotInRange 
			case 19:
				// Decorator 19 is ticked from Tick1 with 8.5f. Its result steers Tick1: Success
				// lets the child's outcome end the loop, Failure ends Tick1 with Success, and
				// Running keeps restarting the child.
				if (init)
				{
					if (this.DIFWhilePlayerNotInRange != null)
					{
						if(DIFWhilePlayerNotInRange(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure)
						{
							activeID = -1;
							return BehaveResult.Failure;
						}
					}
					else
					if (this.DIFSWhilePlayerNotInRange != null)
					{
						if(DIFSWhilePlayerNotInRange(sender) == BehaveResult.Failure)
						{
							activeID = -1;
							return BehaveResult.Failure;
						}
					}
					
					
				}
				
				if(DTFWhilePlayerNotInRange != null)
				{
					BehaveResult result= DTFWhilePlayerNotInRange(sender, stringParameter, floatParameter, agent, data);
					activeID = -1;
					return result;
				}
				if(DTFSWhilePlayerNotInRange != null)
				{
					BehaveResult result= DTFSWhilePlayerNotInRange(sender);
					activeID = -1;
					return result;
				}
				
				if(DTFPWhilePlayerNotInRange != null)
				{
					BehaveResult result= DTFPWhilePlayerNotInRange();
					activeID = -1;
					return result;
				}
				
				break;

			// Decorator IfGrounded 
			case 28:
				// Decorator 28 is ticked from Tick12 without parameters. A Failure from it makes
				// Tick12 succeed without ticking StopFlying.
				if (init)
				{
					if (this.DIFIfGrounded != null)
					{
						if(DIFIfGrounded(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure)
						{
							activeID = -1;
							return BehaveResult.Failure;
						}
					}
					else
					if (this.DIFSIfGrounded != null)
					{
						if(DIFSIfGrounded(sender) == BehaveResult.Failure)
						{
							activeID = -1;
							return BehaveResult.Failure;
						}
					}
					
					
				}
				
				if(DTFIfGrounded != null)
				{
					BehaveResult result= DTFIfGrounded(sender, stringParameter, floatParameter, agent, data);
					activeID = -1;
					return result;
				}
				if(DTFSIfGrounded != null)
				{
					BehaveResult result= DTFSIfGrounded(sender);
					activeID = -1;
					return result;
				}
				
				if(DTFPIfGrounded != null)
				{
					BehaveResult result= DTFPIfGrounded();
					activeID = -1;
					return result;
				}
				
				break;


		}
		
		// No TickForward or TickForwardShort method was found for this action. Fall back to default Agent.Tick
		BehaveResult tick = agent.Tick(sender, init);
		// The fallback also runs for any id outside the nine cases, so a TickAgent call with an
		// unknown id goes straight to the agent instead of failing.
		activeID = -1;
		return tick;
	}


	public override void ResetAgent(IAgent agent, int id, Tree sender, string stringParameter, float floatParameter, object data)
	{
		// Mirrors TickAgent for resets. It dispatches on id to the first non-null reset forward
		// among full, short and property setter, and falls back to agent.Reset(sender) for ids
		// without a case or without a reset forward. The numbered Reset methods call it with the
		// same parameters their Tick methods used.
		activeID = id;
		switch (id)
		{
			// Action StartAnimation 
			case 1:
				if(ARFStartAnimation != null)
				{
					ARFStartAnimation(sender, stringParameter, floatParameter, agent, data);
					activeID = -1;
					return;
				}
				if(ARFSStartAnimation != null)
				{
					ARFSStartAnimation(sender);
					activeID = -1;
					return;
				}
				
				if(ARFPStartAnimation != null)
				{
					// A property forward is the setter of a BehaveResult property, so the reset
					// hands it the fixed value Success regardless of how the node ended.
					ARFPStartAnimation(BehaveResult.Success);
					activeID = -1;
					return;
				}
				
				break;

			// Action Stop 
			case 3:
				if(ARFStop != null)
				{
					ARFStop(sender, stringParameter, floatParameter, agent, data);
					activeID = -1;
					return;
				}
				if(ARFSStop != null)
				{
					ARFSStop(sender);
					activeID = -1;
					return;
				}
				
				if(ARFPStop != null)
				{
					ARFPStop(BehaveResult.Success);
					activeID = -1;
					return;
				}
				
				break;

			// Action Wait 
			case 4:
				if(ARFWait != null)
				{
					ARFWait(sender, stringParameter, floatParameter, agent, data);
					activeID = -1;
					return;
				}
				if(ARFSWait != null)
				{
					ARFSWait(sender);
					activeID = -1;
					return;
				}
				
				if(ARFPWait != null)
				{
					ARFPWait(BehaveResult.Success);
					activeID = -1;
					return;
				}
				
				break;

			// Action SeekPlayer 
			case 6:
				if(ARFSeekPlayer != null)
				{
					ARFSeekPlayer(sender, stringParameter, floatParameter, agent, data);
					activeID = -1;
					return;
				}
				if(ARFSSeekPlayer != null)
				{
					ARFSSeekPlayer(sender);
					activeID = -1;
					return;
				}
				
				if(ARFPSeekPlayer != null)
				{
					ARFPSeekPlayer(BehaveResult.Success);
					activeID = -1;
					return;
				}
				
				break;

			// Action Attack 
			case 7:
				if(ARFAttack != null)
				{
					ARFAttack(sender, stringParameter, floatParameter, agent, data);
					activeID = -1;
					return;
				}
				if(ARFSAttack != null)
				{
					ARFSAttack(sender);
					activeID = -1;
					return;
				}
				
				if(ARFPAttack != null)
				{
					ARFPAttack(BehaveResult.Success);
					activeID = -1;
					return;
				}
				
				break;

			// Action EnableBreath 
			case 13:
				if(ARFEnableBreath != null)
				{
					ARFEnableBreath(sender, stringParameter, floatParameter, agent, data);
					activeID = -1;
					return;
				}
				if(ARFSEnableBreath != null)
				{
					ARFSEnableBreath(sender);
					activeID = -1;
					return;
				}
				
				if(ARFPEnableBreath != null)
				{
					ARFPEnableBreath(BehaveResult.Success);
					activeID = -1;
					return;
				}
				
				break;

			// Action StopFlying 
			case 16:
				if(ARFStopFlying != null)
				{
					ARFStopFlying(sender, stringParameter, floatParameter, agent, data);
					activeID = -1;
					return;
				}
				if(ARFSStopFlying != null)
				{
					ARFSStopFlying(sender);
					activeID = -1;
					return;
				}
				
				if(ARFPStopFlying != null)
				{
					ARFPStopFlying(BehaveResult.Success);
					activeID = -1;
					return;
				}
				
				break;

			// Decorator WhilePlayerNotInRange 
			case 19:
				if(DRFWhilePlayerNotInRange != null)
				{
					DRFWhilePlayerNotInRange(sender, stringParameter, floatParameter, agent, data);
					activeID = -1;
					return;
				}
				if(DRFSWhilePlayerNotInRange != null)
				{
					DRFSWhilePlayerNotInRange(sender);
					activeID = -1;
					return;
				}
				
				if(DRFPWhilePlayerNotInRange != null)
				{
					DRFPWhilePlayerNotInRange(BehaveResult.Success);
					activeID = -1;
					return;
				}
				
				break;

			// Decorator IfGrounded 
			case 28:
				if(DRFIfGrounded != null)
				{
					DRFIfGrounded(sender, stringParameter, floatParameter, agent, data);
					activeID = -1;
					return;
				}
				if(DRFSIfGrounded != null)
				{
					DRFSIfGrounded(sender);
					activeID = -1;
					return;
				}
				
				if(DRFPIfGrounded != null)
				{
					DRFPIfGrounded(BehaveResult.Success);
					activeID = -1;
					return;
				}
				
				break;


		}
		
		// No TickForward or TickForwardShort method was found for this action. Fall back to default Agent.Reset
		agent.Reset(sender);
		// As in TickAgent, unknown ids reach agent.Reset rather than being rejected.
		activeID = -1;
	}

	#endregion

	#region Setter methods 
	
	/// <summary>
	/// Sets the TickForward method for the specified Action or Decorator ID
	/// </summary>
	/// <param name="id">The Action ID or Decorator ID from BehaviourLibrary</param>
	/// <param name="init">TickForward method</param>
	public override void SetInitForward(int id, TickForward init)
	{
		// Stores the full-signature init forward for one id. A non-null value clears the short
		// slot of the same id, so the newest registration wins. Passing null only clears this slot
		// and leaves any short init forward in place. Init forwards have no property variant.
		switch (id)
		{
			// Action StartAnimation
			case 1: 
				this.AIFStartAnimation = init;
				if (init != null) this.AIFSStartAnimation = null;
				break;

			// Action Stop
			case 3: 
				this.AIFStop = init;
				if (init != null) this.AIFSStop = null;
				break;

			// Action Wait
			case 4: 
				this.AIFWait = init;
				if (init != null) this.AIFSWait = null;
				break;

			// Action SeekPlayer
			case 6: 
				this.AIFSeekPlayer = init;
				if (init != null) this.AIFSSeekPlayer = null;
				break;

			// Action Attack
			case 7: 
				this.AIFAttack = init;
				if (init != null) this.AIFSAttack = null;
				break;

			// Action EnableBreath
			case 13: 
				this.AIFEnableBreath = init;
				if (init != null) this.AIFSEnableBreath = null;
				break;

			// Action StopFlying
			case 16: 
				this.AIFStopFlying = init;
				if (init != null) this.AIFSStopFlying = null;
				break;

			// Decorator WhilePlayerNotInRange
			case 19: 
				this.DIFWhilePlayerNotInRange = init;
				if (init != null) this.DIFSWhilePlayerNotInRange = null;
				break;

			// Decorator IfGrounded
			case 28: 
				this.DIFIfGrounded = init;
				if (init != null) this.DIFSIfGrounded = null;
				break;

			// An id outside the nine handled ones stores nothing. It is logged through
			// Resources.LogError together with the library's IsAction and IsDecorator answers for
			// that id.
			default:
				Resources.LogError("Unable to register init forward for ID " + id + " - IsAction: " + BLBehaviourLibraryPrehistoric.IsAction(id) + ", IsDecorator: " + BLBehaviourLibraryPrehistoric.IsDecorator(id) + ".");
				break;
		}
	}

	/// <summary>
	/// Sets the TickForward method for the specified Action or Decorator ID
	/// </summary>
	/// <param name="id">The Action ID or Decorator ID from BehaviourLibrary</param>
	/// <param name="tick">TickForwardt method</param>
	public override void SetTickForward(int id, TickForward tick)
	{
		switch (id)
		{
			// Action StartAnimation
			case 1: 
				// A full tick forward clears the short and property tick slots of its id. For
				// example, SetTickForward(1, f) after a property forward was reflected for
				// StartAnimation leaves only f, and TickAgent case 1 then calls f with the node's
				// string and float.
				this.ATFStartAnimation = tick;
				if (tick != null) this.ATFSStartAnimation = null;
				if (tick != null) this.ATFPStartAnimation = null;
				break;

			// Action Stop
			case 3: 
				this.ATFStop = tick;
				if (tick != null) this.ATFSStop = null;
				if (tick != null) this.ATFPStop = null;
				break;

			// Action Wait
			case 4: 
				this.ATFWait = tick;
				if (tick != null) this.ATFSWait = null;
				if (tick != null) this.ATFPWait = null;
				break;

			// Action SeekPlayer
			case 6: 
				this.ATFSeekPlayer = tick;
				if (tick != null) this.ATFSSeekPlayer = null;
				if (tick != null) this.ATFPSeekPlayer = null;
				break;

			// Action Attack
			case 7: 
				this.ATFAttack = tick;
				if (tick != null) this.ATFSAttack = null;
				if (tick != null) this.ATFPAttack = null;
				break;

			// Action EnableBreath
			case 13: 
				this.ATFEnableBreath = tick;
				if (tick != null) this.ATFSEnableBreath = null;
				if (tick != null) this.ATFPEnableBreath = null;
				break;

			// Action StopFlying
			case 16: 
				this.ATFStopFlying = tick;
				if (tick != null) this.ATFSStopFlying = null;
				if (tick != null) this.ATFPStopFlying = null;
				break;

			// Decorator WhilePlayerNotInRange
			case 19: 
				this.DTFWhilePlayerNotInRange = tick;
				if (tick != null) this.DTFSWhilePlayerNotInRange = null;
				if (tick != null) this.DTFPWhilePlayerNotInRange = null;
				break;

			// Decorator IfGrounded
			case 28: 
				this.DTFIfGrounded = tick;
				if (tick != null) this.DTFSIfGrounded = null;
				if (tick != null) this.DTFPIfGrounded = null;
				break;

			default:
				Resources.LogError("Unable to register tick forward for ID " + id + " - IsAction: " + BLBehaviourLibraryPrehistoric.IsAction(id) + ", IsDecorator: " + BLBehaviourLibraryPrehistoric.IsDecorator(id) + ".");
				break;
		}
	}

	/// <summary>
	/// Sets the TickForward method for the specified Action or Decorator ID
	/// </summary>
	/// <param name="id">The Action ID or Decorator ID from BehaviourLibrary</param>
	/// <param name="reset">ResetForwardt method</param>
	public override void SetResetForward(int id, ResetForward reset)
	{
		// Reset forwards follow the same last-registration-wins rule across the full, short and
		// property-setter slots.
		switch (id)
		{
			// Action StartAnimation
			case 1: 
				this.ARFStartAnimation = reset;
				if (reset != null) this.ARFSStartAnimation = null;
				if (reset != null) this.ARFPStartAnimation = null;
				break;

			// Action Stop
			case 3: 
				this.ARFStop = reset;
				if (reset != null) this.ARFSStop = null;
				if (reset != null) this.ARFPStop = null;
				break;

			// Action Wait
			case 4: 
				this.ARFWait = reset;
				if (reset != null) this.ARFSWait = null;
				if (reset != null) this.ARFPWait = null;
				break;

			// Action SeekPlayer
			case 6: 
				this.ARFSeekPlayer = reset;
				if (reset != null) this.ARFSSeekPlayer = null;
				if (reset != null) this.ARFPSeekPlayer = null;
				break;

			// Action Attack
			case 7: 
				this.ARFAttack = reset;
				if (reset != null) this.ARFSAttack = null;
				if (reset != null) this.ARFPAttack = null;
				break;

			// Action EnableBreath
			case 13: 
				this.ARFEnableBreath = reset;
				if (reset != null) this.ARFSEnableBreath = null;
				if (reset != null) this.ARFPEnableBreath = null;
				break;

			// Action StopFlying
			case 16: 
				this.ARFStopFlying = reset;
				if (reset != null) this.ARFSStopFlying = null;
				if (reset != null) this.ARFPStopFlying = null;
				break;

			// Decorator WhilePlayerNotInRange
			case 19: 
				this.DRFWhilePlayerNotInRange = reset;
				if (reset != null) this.DRFSWhilePlayerNotInRange = null;
				if (reset != null) this.DRFPWhilePlayerNotInRange = null;
				break;

			// Decorator IfGrounded
			case 28: 
				this.DRFIfGrounded = reset;
				if (reset != null) this.DRFSIfGrounded = null;
				if (reset != null) this.DRFPIfGrounded = null;
				break;

			default:
				Resources.LogError("Unable to register reset forward for ID " + id + " - IsAction: " + BLBehaviourLibraryPrehistoric.IsAction(id) + ", IsDecorator: " + BLBehaviourLibraryPrehistoric.IsDecorator(id) + ".");
				break;
		}
	}

	/// <summary>
	/// Sets the TickForwardShort method for the specified Action or Decorator ID
	/// </summary>
	/// <param name="id">The Action ID or Decorator ID from BehaviourLibrary</param>
	/// <param name="init">TickForwardShort method</param>
	public override void SetInitForward(int id, TickForwardShort init)
	{
		// Short init forwards take only the sending tree. Storing one clears the full init slot
		// for the id, the mirror of the TickForward overload above.
		switch (id)
		{
			// Action StartAnimation
			case 1: 
				this.AIFSStartAnimation = init;
				if (init != null) this.AIFStartAnimation = null;
				break;

			// Action Stop
			case 3: 
				this.AIFSStop = init;
				if (init != null) this.AIFStop = null;
				break;

			// Action Wait
			case 4: 
				this.AIFSWait = init;
				if (init != null) this.AIFWait = null;
				break;

			// Action SeekPlayer
			case 6: 
				this.AIFSSeekPlayer = init;
				if (init != null) this.AIFSeekPlayer = null;
				break;

			// Action Attack
			case 7: 
				this.AIFSAttack = init;
				if (init != null) this.AIFAttack = null;
				break;

			// Action EnableBreath
			case 13: 
				this.AIFSEnableBreath = init;
				if (init != null) this.AIFEnableBreath = null;
				break;

			// Action StopFlying
			case 16: 
				this.AIFSStopFlying = init;
				if (init != null) this.AIFStopFlying = null;
				break;

			// Decorator WhilePlayerNotInRange
			case 19: 
				this.DIFSWhilePlayerNotInRange = init;
				if (init != null) this.DIFWhilePlayerNotInRange = null;
				break;

			// Decorator IfGrounded
			case 28: 
				this.DIFSIfGrounded = init;
				if (init != null) this.DIFIfGrounded = null;
				break;

			default:
				Resources.LogError("Unable to register init forward for ID " + id + " - IsAction: " + BLBehaviourLibraryPrehistoric.IsAction(id) + ", IsDecorator: " + BLBehaviourLibraryPrehistoric.IsDecorator(id) + ".");
				break;
		}
	}

	/// <summary>
	/// Sets the TickForwardShort method for the specified Action or Decorator ID
	/// </summary>
	/// <param name="id">The Action ID or Decorator ID from BehaviourLibrary</param>
	/// <param name="tick">TickForwardShortt method</param>
	public override void SetTickForward(int id, TickForwardShort tick)
	{
		// A non-null short tick forward clears the full and property slots. After
		// SetTickForward(4, shortWait), TickAgent case 4 calls shortWait(sender), and neither the
		// 1f nor the 0.1f wait value reaches it.
		switch (id)
		{
			// Action StartAnimation
			case 1: 
				this.ATFSStartAnimation = tick;
				if (tick != null) this.ATFStartAnimation = null;
				if (tick != null) this.ATFPStartAnimation = null;
				break;

			// Action Stop
			case 3: 
				this.ATFSStop = tick;
				if (tick != null) this.ATFStop = null;
				if (tick != null) this.ATFPStop = null;
				break;

			// Action Wait
			case 4: 
				this.ATFSWait = tick;
				if (tick != null) this.ATFWait = null;
				if (tick != null) this.ATFPWait = null;
				break;

			// Action SeekPlayer
			case 6: 
				this.ATFSSeekPlayer = tick;
				if (tick != null) this.ATFSeekPlayer = null;
				if (tick != null) this.ATFPSeekPlayer = null;
				break;

			// Action Attack
			case 7: 
				this.ATFSAttack = tick;
				if (tick != null) this.ATFAttack = null;
				if (tick != null) this.ATFPAttack = null;
				break;

			// Action EnableBreath
			case 13: 
				this.ATFSEnableBreath = tick;
				if (tick != null) this.ATFEnableBreath = null;
				if (tick != null) this.ATFPEnableBreath = null;
				break;

			// Action StopFlying
			case 16: 
				this.ATFSStopFlying = tick;
				if (tick != null) this.ATFStopFlying = null;
				if (tick != null) this.ATFPStopFlying = null;
				break;

			// Decorator WhilePlayerNotInRange
			case 19: 
				this.DTFSWhilePlayerNotInRange = tick;
				if (tick != null) this.DTFWhilePlayerNotInRange = null;
				if (tick != null) this.DTFPWhilePlayerNotInRange = null;
				break;

			// Decorator IfGrounded
			case 28: 
				this.DTFSIfGrounded = tick;
				if (tick != null) this.DTFIfGrounded = null;
				if (tick != null) this.DTFPIfGrounded = null;
				break;

			default:
				Resources.LogError("Unable to register tick forward for ID " + id + " - IsAction: " + BLBehaviourLibraryPrehistoric.IsAction(id) + ", IsDecorator: " + BLBehaviourLibraryPrehistoric.IsDecorator(id) + ".");
				break;
		}
	}

	/// <summary>
	/// Sets the TickForward method for the specified Action or Decorator ID
	/// </summary>
	/// <param name="id">The Action ID or Decorator ID from BehaviourLibrary</param>
	/// <param name="reset">ResetForwardShortt method</param>
	public override void SetResetForward(int id, ResetForwardShort reset)
	{
		// Short reset forwards receive only sender. Registering one clears the full and property
		// reset slots of the same id.
		switch (id)
		{
			// Action StartAnimation
			case 1: 
				this.ARFSStartAnimation = reset;
				if (reset != null) this.ARFStartAnimation = null;
				if (reset != null) this.ARFPStartAnimation = null;
				break;

			// Action Stop
			case 3: 
				this.ARFSStop = reset;
				if (reset != null) this.ARFStop = null;
				if (reset != null) this.ARFPStop = null;
				break;

			// Action Wait
			case 4: 
				this.ARFSWait = reset;
				if (reset != null) this.ARFWait = null;
				if (reset != null) this.ARFPWait = null;
				break;

			// Action SeekPlayer
			case 6: 
				this.ARFSSeekPlayer = reset;
				if (reset != null) this.ARFSeekPlayer = null;
				if (reset != null) this.ARFPSeekPlayer = null;
				break;

			// Action Attack
			case 7: 
				this.ARFSAttack = reset;
				if (reset != null) this.ARFAttack = null;
				if (reset != null) this.ARFPAttack = null;
				break;

			// Action EnableBreath
			case 13: 
				this.ARFSEnableBreath = reset;
				if (reset != null) this.ARFEnableBreath = null;
				if (reset != null) this.ARFPEnableBreath = null;
				break;

			// Action StopFlying
			case 16: 
				this.ARFSStopFlying = reset;
				if (reset != null) this.ARFStopFlying = null;
				if (reset != null) this.ARFPStopFlying = null;
				break;

			// Decorator WhilePlayerNotInRange
			case 19: 
				this.DRFSWhilePlayerNotInRange = reset;
				if (reset != null) this.DRFWhilePlayerNotInRange = null;
				if (reset != null) this.DRFPWhilePlayerNotInRange = null;
				break;

			// Decorator IfGrounded
			case 28: 
				this.DRFSIfGrounded = reset;
				if (reset != null) this.DRFIfGrounded = null;
				if (reset != null) this.DRFPIfGrounded = null;
				break;

			default:
				Resources.LogError("Unable to register reset forward for ID " + id + " - IsAction: " + BLBehaviourLibraryPrehistoric.IsAction(id) + ", IsDecorator: " + BLBehaviourLibraryPrehistoric.IsDecorator(id) + ".");
				break;
		}
	}

	/// <summary>
	/// Sets the TickForwardProperty method for the specified Action or Decorator ID
	/// </summary>
	/// <param name="id">The Action ID or Decorator ID from BehaviourLibrary</param>
	/// <param name="tick">TickForwardPropertyt method</param>
	public override void SetTickForward(int id, TickForwardProperty tick)
	{
		// Property tick forwards are parameterless getters, so they receive no sender, no
		// parameters and no init flag. Because init slots are separate, an init forward of another
		// shape can still run before the getter on a first tick.
		switch (id)
		{
			// Action StartAnimation
			case 1: 
				this.ATFPStartAnimation = tick;
				if (tick != null) this.ATFStartAnimation = null;
				if (tick != null) this.ATFSStartAnimation = null;
				break;

			// Action Stop
			case 3: 
				this.ATFPStop = tick;
				if (tick != null) this.ATFStop = null;
				if (tick != null) this.ATFSStop = null;
				break;

			// Action Wait
			case 4: 
				this.ATFPWait = tick;
				if (tick != null) this.ATFWait = null;
				if (tick != null) this.ATFSWait = null;
				break;

			// Action SeekPlayer
			case 6: 
				this.ATFPSeekPlayer = tick;
				if (tick != null) this.ATFSeekPlayer = null;
				if (tick != null) this.ATFSSeekPlayer = null;
				break;

			// Action Attack
			case 7: 
				this.ATFPAttack = tick;
				if (tick != null) this.ATFAttack = null;
				if (tick != null) this.ATFSAttack = null;
				break;

			// Action EnableBreath
			case 13: 
				this.ATFPEnableBreath = tick;
				if (tick != null) this.ATFEnableBreath = null;
				if (tick != null) this.ATFSEnableBreath = null;
				break;

			// Action StopFlying
			case 16: 
				this.ATFPStopFlying = tick;
				if (tick != null) this.ATFStopFlying = null;
				if (tick != null) this.ATFSStopFlying = null;
				break;

			// Decorator WhilePlayerNotInRange
			case 19: 
				this.DTFPWhilePlayerNotInRange = tick;
				if (tick != null) this.DTFWhilePlayerNotInRange = null;
				if (tick != null) this.DTFSWhilePlayerNotInRange = null;
				break;

			// Decorator IfGrounded
			case 28: 
				this.DTFPIfGrounded = tick;
				if (tick != null) this.DTFIfGrounded = null;
				if (tick != null) this.DTFSIfGrounded = null;
				break;

			default:
				Resources.LogError("Unable to register tick forward for ID " + id + " - IsAction: " + BLBehaviourLibraryPrehistoric.IsAction(id) + ", IsDecorator: " + BLBehaviourLibraryPrehistoric.IsDecorator(id) + ".");
				break;
		}
	}

	/// <summary>
	/// Sets the TickForward method for the specified Action or Decorator ID
	/// </summary>
	/// <param name="id">The Action ID or Decorator ID from BehaviourLibrary</param>
	/// <param name="reset">ResetForwardPropertyt method</param>
	public override void SetResetForward(int id, ResetForwardProperty reset)
	{
		// Property reset forwards are setters, and ResetAgent always passes them
		// BehaveResult.Success.
		switch (id)
		{
			// Action StartAnimation
			case 1: 
				this.ARFPStartAnimation = reset;
				if (reset != null) this.ARFStartAnimation = null;
				if (reset != null) this.ARFSStartAnimation = null;
				break;

			// Action Stop
			case 3: 
				this.ARFPStop = reset;
				if (reset != null) this.ARFStop = null;
				if (reset != null) this.ARFSStop = null;
				break;

			// Action Wait
			case 4: 
				this.ARFPWait = reset;
				if (reset != null) this.ARFWait = null;
				if (reset != null) this.ARFSWait = null;
				break;

			// Action SeekPlayer
			case 6: 
				this.ARFPSeekPlayer = reset;
				if (reset != null) this.ARFSeekPlayer = null;
				if (reset != null) this.ARFSSeekPlayer = null;
				break;

			// Action Attack
			case 7: 
				this.ARFPAttack = reset;
				if (reset != null) this.ARFAttack = null;
				if (reset != null) this.ARFSAttack = null;
				break;

			// Action EnableBreath
			case 13: 
				this.ARFPEnableBreath = reset;
				if (reset != null) this.ARFEnableBreath = null;
				if (reset != null) this.ARFSEnableBreath = null;
				break;

			// Action StopFlying
			case 16: 
				this.ARFPStopFlying = reset;
				if (reset != null) this.ARFStopFlying = null;
				if (reset != null) this.ARFSStopFlying = null;
				break;

			// Decorator WhilePlayerNotInRange
			case 19: 
				this.DRFPWhilePlayerNotInRange = reset;
				if (reset != null) this.DRFWhilePlayerNotInRange = null;
				if (reset != null) this.DRFSWhilePlayerNotInRange = null;
				break;

			// Decorator IfGrounded
			case 28: 
				this.DRFPIfGrounded = reset;
				if (reset != null) this.DRFIfGrounded = null;
				if (reset != null) this.DRFSIfGrounded = null;
				break;

			default:
				Resources.LogError("Unable to register reset forward for ID " + id + " - IsAction: " + BLBehaviourLibraryPrehistoric.IsAction(id) + ", IsDecorator: " + BLBehaviourLibraryPrehistoric.IsDecorator(id) + ".");
				break;
		}
	}
	
	/// <summary>
	/// Link public methods in target with appropriate Behaviour Library Actions and Decorators based on method names.
	/// If target contains any methods following the Action TickForward signature and named after Action StartAnimation a forward is assigned for this particular action and is executed alongside the default methods.
	/// If target contains any methods following the Action TickForward signature and named after Action Stop a forward is assigned for this particular action and is executed alongside the default methods.
	/// If target contains any methods following the Action TickForward signature and named after Action Wait a forward is assigned for this particular action and is executed alongside the default methods.
	/// If target contains any methods following the Action TickForward signature and named after Action SeekPlayer a forward is assigned for this particular action and is executed alongside the default methods.
	/// If target contains any methods following the Action TickForward signature and named after Action Attack a forward is assigned for this particular action and is executed alongside the default methods.
	/// If target contains any methods following the Action TickForward signature and named after Action EnableBreath a forward is assigned for this particular action and is executed alongside the default methods.
	/// If target contains any methods following the Action TickForward signature and named after Action StopFlying a forward is assigned for this particular action and is executed alongside the default methods.
	/// If target contains any methods following the Action TickForward signature and named after Decorator WhilePlayerNotInRange a forward is assigned for this particular decorator and is executed alongside the default methods.
	/// If target contains any methods following the Action TickForward signature and named after Decorator IfGrounded a forward is assigned for this particular decorator and is executed alongside the default methods.
	/// </summary>
	/// <param name="target">Any class as long as it contains any methods following the Action TickForward delegate signature as they will be executed alongside the default methods</param>
	public override void ReflectForwards(object target)
	{
		// A null target registers nothing. For each of the nine ids a three-stage lookup runs:
		// first a public instance method with the full (Tree, string, float, IAgent, object)
		// signature, then one taking only a Tree, then a public BehaveResult property whose getter
		// or setter replaces a missing tick or reset method. Found members are bound to target as
		// delegates and passed to the matching Set*Forward overload. Ids with no matching member
		// keep whatever forwards they had.
		if (target != null)
		{
			System.Type type = target.GetType();
			System.Reflection.MethodInfo init = null, tick = null, reset = null;
			System.Reflection.PropertyInfo propertyGetSet;
			bool initShort = false, tickShort = false, resetShort = false;
			bool tickProperty = false, resetProperty = false;
			
#region Forwards for Action StartAnimation
			init = type.GetMethod("InitStartAnimationAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
			// A method with the right name and parameters but another return type is dropped here,
			// so it is never bound to a delegate type it does not fit. Init and Tick methods must
			// return BehaveResult, and Reset methods must return void.
			if (init == null || init.ReturnType != typeof(BehaveResult)) init = null;
			tick = type.GetMethod("TickStartAnimationAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
			if (tick == null || tick.ReturnType != typeof(BehaveResult)) tick = null;
			reset = type.GetMethod("ResetStartAnimationAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
			if (reset == null || reset.ReturnType != typeof(void)) reset = null;
			
			// The single-Tree signature is tried only when no full-signature method was accepted,
			// so a full method wins if a target declares both overloads. initShort records which
			// shape was found, for delegate creation below.
			if (init == null)
			{
				init = type.GetMethod("InitStartAnimationAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] { typeof(Tree) }, null);
				if (init == null || init.ReturnType != typeof(BehaveResult)) init = null;
				initShort = init != null;
			}
			if (tick == null)
			{
				tick = type.GetMethod("TickStartAnimationAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] { typeof(Tree) }, null);
				if (tick == null || tick.ReturnType != typeof(BehaveResult)) tick = null;
				tickShort = tick != null;
			}
			if (reset == null)
			{
				reset = type.GetMethod("ResetStartAnimationAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] { typeof(Tree) }, null);
				if (reset == null || reset.ReturnType != typeof(void)) reset = null;
				resetShort = reset != null;
			}
			// The lookup wants a public instance property of type BehaveResult with no index
			// parameters. Its getter is used only if no tick method was found, and its setter only
			// if no reset method was found. A property without a public setter makes GetSetMethod
			// return null, so no reset is registered from it.
			propertyGetSet = type.GetProperty("StartAnimationAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, typeof(BehaveResult), new System.Type[0], null);
			if (propertyGetSet != null)
			{
				if (tick == null)
				{
					tick = propertyGetSet.GetGetMethod();
					tickProperty = true;
				}
				if (reset == null)
				{
					reset = propertyGetSet.GetSetMethod();
					resetProperty = true;
				}
			}
			
			// The init delegate type follows initShort, so CreateDelegate always receives a
			// delegate type whose signature matches the method that was found.
			if(init != null)
			{
				if (initShort) SetInitForward(1, (TickForwardShort)System.Delegate.CreateDelegate(typeof(TickForwardShort), target, init));
				else SetInitForward(1, (TickForward)System.Delegate.CreateDelegate(typeof(TickForward), target, init));
			}
			// Delegate choice goes property, then short, then full, matching how the MethodInfo
			// was found. For example, a target with only TickStartAnimationAction(Tree) gives
			// tickShort true and registers a TickForwardShort for id 1.
			if(tick != null)
			{
				if (tickProperty) SetTickForward(1, (TickForwardProperty)System.Delegate.CreateDelegate(typeof(TickForwardProperty), target, tick));
				else if (tickShort) SetTickForward(1, (TickForwardShort)System.Delegate.CreateDelegate(typeof(TickForwardShort), target, tick));
				else SetTickForward(1, (TickForward)System.Delegate.CreateDelegate(typeof(TickForward), target, tick));
			}
			if(reset != null)
			{
				if (resetProperty) SetResetForward(1, (ResetForwardProperty)System.Delegate.CreateDelegate(typeof(ResetForwardProperty), target, reset));
				else if (resetShort) SetResetForward(1, (ResetForwardShort)System.Delegate.CreateDelegate(typeof(ResetForwardShort), target, reset));
				else SetResetForward(1, (ResetForward)System.Delegate.CreateDelegate(typeof(ResetForward), target, reset));
			}
			
			
			// The shape flags are cleared before the next id's lookup. Otherwise a short or
			// property match for StartAnimation would make the Stop block pick a wrong delegate
			// type for a full-signature method.
			initShort = tickShort = resetShort = false;
			tickProperty = resetProperty = false;
			
#endregion
			
#region Forwards for Action Stop
			// Stop repeats the StartAnimation pattern with InitStopAction, TickStopAction,
			// ResetStopAction and property StopAction, and registers under id 3.
			init = type.GetMethod("InitStopAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
			if (init == null || init.ReturnType != typeof(BehaveResult)) init = null;
			tick = type.GetMethod("TickStopAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
			if (tick == null || tick.ReturnType != typeof(BehaveResult)) tick = null;
			reset = type.GetMethod("ResetStopAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
			if (reset == null || reset.ReturnType != typeof(void)) reset = null;
			
			if (init == null)
			{
				init = type.GetMethod("InitStopAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] { typeof(Tree) }, null);
				if (init == null || init.ReturnType != typeof(BehaveResult)) init = null;
				initShort = init != null;
			}
			if (tick == null)
			{
				tick = type.GetMethod("TickStopAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] { typeof(Tree) }, null);
				if (tick == null || tick.ReturnType != typeof(BehaveResult)) tick = null;
				tickShort = tick != null;
			}
			if (reset == null)
			{
				reset = type.GetMethod("ResetStopAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] { typeof(Tree) }, null);
				if (reset == null || reset.ReturnType != typeof(void)) reset = null;
				resetShort = reset != null;
			}
			propertyGetSet = type.GetProperty("StopAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, typeof(BehaveResult), new System.Type[0], null);
			if (propertyGetSet != null)
			{
				if (tick == null)
				{
					tick = propertyGetSet.GetGetMethod();
					tickProperty = true;
				}
				if (reset == null)
				{
					reset = propertyGetSet.GetSetMethod();
					resetProperty = true;
				}
			}
			
			if(init != null)
			{
				if (initShort) SetInitForward(3, (TickForwardShort)System.Delegate.CreateDelegate(typeof(TickForwardShort), target, init));
				else SetInitForward(3, (TickForward)System.Delegate.CreateDelegate(typeof(TickForward), target, init));
			}
			if(tick != null)
			{
				if (tickProperty) SetTickForward(3, (TickForwardProperty)System.Delegate.CreateDelegate(typeof(TickForwardProperty), target, tick));
				else if (tickShort) SetTickForward(3, (TickForwardShort)System.Delegate.CreateDelegate(typeof(TickForwardShort), target, tick));
				else SetTickForward(3, (TickForward)System.Delegate.CreateDelegate(typeof(TickForward), target, tick));
			}
			if(reset != null)
			{
				if (resetProperty) SetResetForward(3, (ResetForwardProperty)System.Delegate.CreateDelegate(typeof(ResetForwardProperty), target, reset));
				else if (resetShort) SetResetForward(3, (ResetForwardShort)System.Delegate.CreateDelegate(typeof(ResetForwardShort), target, reset));
				else SetResetForward(3, (ResetForward)System.Delegate.CreateDelegate(typeof(ResetForward), target, reset));
			}
			
			
			initShort = tickShort = resetShort = false;
			tickProperty = resetProperty = false;
			
#endregion
			
#region Forwards for Action Wait
			// Wait forwards register under id 4, which both Wait nodes share. One handler serves
			// node 8 (1f) and node 15 (0.1f), and only a full-signature handler sees the float
			// that tells them apart.
			init = type.GetMethod("InitWaitAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
			if (init == null || init.ReturnType != typeof(BehaveResult)) init = null;
			tick = type.GetMethod("TickWaitAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
			if (tick == null || tick.ReturnType != typeof(BehaveResult)) tick = null;
			reset = type.GetMethod("ResetWaitAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
			if (reset == null || reset.ReturnType != typeof(void)) reset = null;
			
			if (init == null)
			{
				init = type.GetMethod("InitWaitAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] { typeof(Tree) }, null);
				if (init == null || init.ReturnType != typeof(BehaveResult)) init = null;
				initShort = init != null;
			}
			if (tick == null)
			{
				tick = type.GetMethod("TickWaitAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] { typeof(Tree) }, null);
				if (tick == null || tick.ReturnType != typeof(BehaveResult)) tick = null;
				tickShort = tick != null;
			}
			if (reset == null)
			{
				reset = type.GetMethod("ResetWaitAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] { typeof(Tree) }, null);
				if (reset == null || reset.ReturnType != typeof(void)) reset = null;
				resetShort = reset != null;
			}
			propertyGetSet = type.GetProperty("WaitAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, typeof(BehaveResult), new System.Type[0], null);
			if (propertyGetSet != null)
			{
				if (tick == null)
				{
					tick = propertyGetSet.GetGetMethod();
					tickProperty = true;
				}
				if (reset == null)
				{
					reset = propertyGetSet.GetSetMethod();
					resetProperty = true;
				}
			}
			
			if(init != null)
			{
				if (initShort) SetInitForward(4, (TickForwardShort)System.Delegate.CreateDelegate(typeof(TickForwardShort), target, init));
				else SetInitForward(4, (TickForward)System.Delegate.CreateDelegate(typeof(TickForward), target, init));
			}
			if(tick != null)
			{
				if (tickProperty) SetTickForward(4, (TickForwardProperty)System.Delegate.CreateDelegate(typeof(TickForwardProperty), target, tick));
				else if (tickShort) SetTickForward(4, (TickForwardShort)System.Delegate.CreateDelegate(typeof(TickForwardShort), target, tick));
				else SetTickForward(4, (TickForward)System.Delegate.CreateDelegate(typeof(TickForward), target, tick));
			}
			if(reset != null)
			{
				if (resetProperty) SetResetForward(4, (ResetForwardProperty)System.Delegate.CreateDelegate(typeof(ResetForwardProperty), target, reset));
				else if (resetShort) SetResetForward(4, (ResetForwardShort)System.Delegate.CreateDelegate(typeof(ResetForwardShort), target, reset));
				else SetResetForward(4, (ResetForward)System.Delegate.CreateDelegate(typeof(ResetForward), target, reset));
			}
			
			
			initShort = tickShort = resetShort = false;
			tickProperty = resetProperty = false;
			
#endregion
			
#region Forwards for Action SeekPlayer
			// SeekPlayer members register under id 6.
			init = type.GetMethod("InitSeekPlayerAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
			if (init == null || init.ReturnType != typeof(BehaveResult)) init = null;
			tick = type.GetMethod("TickSeekPlayerAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
			if (tick == null || tick.ReturnType != typeof(BehaveResult)) tick = null;
			reset = type.GetMethod("ResetSeekPlayerAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
			if (reset == null || reset.ReturnType != typeof(void)) reset = null;
			
			if (init == null)
			{
				init = type.GetMethod("InitSeekPlayerAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] { typeof(Tree) }, null);
				if (init == null || init.ReturnType != typeof(BehaveResult)) init = null;
				initShort = init != null;
			}
			if (tick == null)
			{
				tick = type.GetMethod("TickSeekPlayerAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] { typeof(Tree) }, null);
				if (tick == null || tick.ReturnType != typeof(BehaveResult)) tick = null;
				tickShort = tick != null;
			}
			if (reset == null)
			{
				reset = type.GetMethod("ResetSeekPlayerAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] { typeof(Tree) }, null);
				if (reset == null || reset.ReturnType != typeof(void)) reset = null;
				resetShort = reset != null;
			}
			propertyGetSet = type.GetProperty("SeekPlayerAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, typeof(BehaveResult), new System.Type[0], null);
			if (propertyGetSet != null)
			{
				if (tick == null)
				{
					tick = propertyGetSet.GetGetMethod();
					tickProperty = true;
				}
				if (reset == null)
				{
					reset = propertyGetSet.GetSetMethod();
					resetProperty = true;
				}
			}
			
			if(init != null)
			{
				if (initShort) SetInitForward(6, (TickForwardShort)System.Delegate.CreateDelegate(typeof(TickForwardShort), target, init));
				else SetInitForward(6, (TickForward)System.Delegate.CreateDelegate(typeof(TickForward), target, init));
			}
			if(tick != null)
			{
				if (tickProperty) SetTickForward(6, (TickForwardProperty)System.Delegate.CreateDelegate(typeof(TickForwardProperty), target, tick));
				else if (tickShort) SetTickForward(6, (TickForwardShort)System.Delegate.CreateDelegate(typeof(TickForwardShort), target, tick));
				else SetTickForward(6, (TickForward)System.Delegate.CreateDelegate(typeof(TickForward), target, tick));
			}
			if(reset != null)
			{
				if (resetProperty) SetResetForward(6, (ResetForwardProperty)System.Delegate.CreateDelegate(typeof(ResetForwardProperty), target, reset));
				else if (resetShort) SetResetForward(6, (ResetForwardShort)System.Delegate.CreateDelegate(typeof(ResetForwardShort), target, reset));
				else SetResetForward(6, (ResetForward)System.Delegate.CreateDelegate(typeof(ResetForward), target, reset));
			}
			
			
			initShort = tickShort = resetShort = false;
			tickProperty = resetProperty = false;
			
#endregion
			
#region Forwards for Action Attack
			// Attack members register under id 7.
			init = type.GetMethod("InitAttackAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
			if (init == null || init.ReturnType != typeof(BehaveResult)) init = null;
			tick = type.GetMethod("TickAttackAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
			if (tick == null || tick.ReturnType != typeof(BehaveResult)) tick = null;
			reset = type.GetMethod("ResetAttackAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
			if (reset == null || reset.ReturnType != typeof(void)) reset = null;
			
			if (init == null)
			{
				init = type.GetMethod("InitAttackAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] { typeof(Tree) }, null);
				if (init == null || init.ReturnType != typeof(BehaveResult)) init = null;
				initShort = init != null;
			}
			if (tick == null)
			{
				tick = type.GetMethod("TickAttackAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] { typeof(Tree) }, null);
				if (tick == null || tick.ReturnType != typeof(BehaveResult)) tick = null;
				tickShort = tick != null;
			}
			if (reset == null)
			{
				reset = type.GetMethod("ResetAttackAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] { typeof(Tree) }, null);
				if (reset == null || reset.ReturnType != typeof(void)) reset = null;
				resetShort = reset != null;
			}
			propertyGetSet = type.GetProperty("AttackAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, typeof(BehaveResult), new System.Type[0], null);
			if (propertyGetSet != null)
			{
				if (tick == null)
				{
					tick = propertyGetSet.GetGetMethod();
					tickProperty = true;
				}
				if (reset == null)
				{
					reset = propertyGetSet.GetSetMethod();
					resetProperty = true;
				}
			}
			
			if(init != null)
			{
				if (initShort) SetInitForward(7, (TickForwardShort)System.Delegate.CreateDelegate(typeof(TickForwardShort), target, init));
				else SetInitForward(7, (TickForward)System.Delegate.CreateDelegate(typeof(TickForward), target, init));
			}
			if(tick != null)
			{
				if (tickProperty) SetTickForward(7, (TickForwardProperty)System.Delegate.CreateDelegate(typeof(TickForwardProperty), target, tick));
				else if (tickShort) SetTickForward(7, (TickForwardShort)System.Delegate.CreateDelegate(typeof(TickForwardShort), target, tick));
				else SetTickForward(7, (TickForward)System.Delegate.CreateDelegate(typeof(TickForward), target, tick));
			}
			if(reset != null)
			{
				if (resetProperty) SetResetForward(7, (ResetForwardProperty)System.Delegate.CreateDelegate(typeof(ResetForwardProperty), target, reset));
				else if (resetShort) SetResetForward(7, (ResetForwardShort)System.Delegate.CreateDelegate(typeof(ResetForwardShort), target, reset));
				else SetResetForward(7, (ResetForward)System.Delegate.CreateDelegate(typeof(ResetForward), target, reset));
			}
			
			
			initShort = tickShort = resetShort = false;
			tickProperty = resetProperty = false;
			
#endregion
			
#region Forwards for Action EnableBreath
			// EnableBreath likewise serves two nodes, 16 with "True" and 17 with "False", from one
			// id 13 registration. A short or property forward cannot see which string was passed.
			init = type.GetMethod("InitEnableBreathAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
			if (init == null || init.ReturnType != typeof(BehaveResult)) init = null;
			tick = type.GetMethod("TickEnableBreathAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
			if (tick == null || tick.ReturnType != typeof(BehaveResult)) tick = null;
			reset = type.GetMethod("ResetEnableBreathAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
			if (reset == null || reset.ReturnType != typeof(void)) reset = null;
			
			if (init == null)
			{
				init = type.GetMethod("InitEnableBreathAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] { typeof(Tree) }, null);
				if (init == null || init.ReturnType != typeof(BehaveResult)) init = null;
				initShort = init != null;
			}
			if (tick == null)
			{
				tick = type.GetMethod("TickEnableBreathAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] { typeof(Tree) }, null);
				if (tick == null || tick.ReturnType != typeof(BehaveResult)) tick = null;
				tickShort = tick != null;
			}
			if (reset == null)
			{
				reset = type.GetMethod("ResetEnableBreathAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] { typeof(Tree) }, null);
				if (reset == null || reset.ReturnType != typeof(void)) reset = null;
				resetShort = reset != null;
			}
			propertyGetSet = type.GetProperty("EnableBreathAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, typeof(BehaveResult), new System.Type[0], null);
			if (propertyGetSet != null)
			{
				if (tick == null)
				{
					tick = propertyGetSet.GetGetMethod();
					tickProperty = true;
				}
				if (reset == null)
				{
					reset = propertyGetSet.GetSetMethod();
					resetProperty = true;
				}
			}
			
			if(init != null)
			{
				if (initShort) SetInitForward(13, (TickForwardShort)System.Delegate.CreateDelegate(typeof(TickForwardShort), target, init));
				else SetInitForward(13, (TickForward)System.Delegate.CreateDelegate(typeof(TickForward), target, init));
			}
			if(tick != null)
			{
				if (tickProperty) SetTickForward(13, (TickForwardProperty)System.Delegate.CreateDelegate(typeof(TickForwardProperty), target, tick));
				else if (tickShort) SetTickForward(13, (TickForwardShort)System.Delegate.CreateDelegate(typeof(TickForwardShort), target, tick));
				else SetTickForward(13, (TickForward)System.Delegate.CreateDelegate(typeof(TickForward), target, tick));
			}
			if(reset != null)
			{
				if (resetProperty) SetResetForward(13, (ResetForwardProperty)System.Delegate.CreateDelegate(typeof(ResetForwardProperty), target, reset));
				else if (resetShort) SetResetForward(13, (ResetForwardShort)System.Delegate.CreateDelegate(typeof(ResetForwardShort), target, reset));
				else SetResetForward(13, (ResetForward)System.Delegate.CreateDelegate(typeof(ResetForward), target, reset));
			}
			
			
			initShort = tickShort = resetShort = false;
			tickProperty = resetProperty = false;
			
#endregion
			
#region Forwards for Action StopFlying
			// StopFlying members register under id 16.
			init = type.GetMethod("InitStopFlyingAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
			if (init == null || init.ReturnType != typeof(BehaveResult)) init = null;
			tick = type.GetMethod("TickStopFlyingAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
			if (tick == null || tick.ReturnType != typeof(BehaveResult)) tick = null;
			reset = type.GetMethod("ResetStopFlyingAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
			if (reset == null || reset.ReturnType != typeof(void)) reset = null;
			
			if (init == null)
			{
				init = type.GetMethod("InitStopFlyingAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] { typeof(Tree) }, null);
				if (init == null || init.ReturnType != typeof(BehaveResult)) init = null;
				initShort = init != null;
			}
			if (tick == null)
			{
				tick = type.GetMethod("TickStopFlyingAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] { typeof(Tree) }, null);
				if (tick == null || tick.ReturnType != typeof(BehaveResult)) tick = null;
				tickShort = tick != null;
			}
			if (reset == null)
			{
				reset = type.GetMethod("ResetStopFlyingAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] { typeof(Tree) }, null);
				if (reset == null || reset.ReturnType != typeof(void)) reset = null;
				resetShort = reset != null;
			}
			propertyGetSet = type.GetProperty("StopFlyingAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, typeof(BehaveResult), new System.Type[0], null);
			if (propertyGetSet != null)
			{
				if (tick == null)
				{
					tick = propertyGetSet.GetGetMethod();
					tickProperty = true;
				}
				if (reset == null)
				{
					reset = propertyGetSet.GetSetMethod();
					resetProperty = true;
				}
			}
			
			if(init != null)
			{
				if (initShort) SetInitForward(16, (TickForwardShort)System.Delegate.CreateDelegate(typeof(TickForwardShort), target, init));
				else SetInitForward(16, (TickForward)System.Delegate.CreateDelegate(typeof(TickForward), target, init));
			}
			if(tick != null)
			{
				if (tickProperty) SetTickForward(16, (TickForwardProperty)System.Delegate.CreateDelegate(typeof(TickForwardProperty), target, tick));
				else if (tickShort) SetTickForward(16, (TickForwardShort)System.Delegate.CreateDelegate(typeof(TickForwardShort), target, tick));
				else SetTickForward(16, (TickForward)System.Delegate.CreateDelegate(typeof(TickForward), target, tick));
			}
			if(reset != null)
			{
				if (resetProperty) SetResetForward(16, (ResetForwardProperty)System.Delegate.CreateDelegate(typeof(ResetForwardProperty), target, reset));
				else if (resetShort) SetResetForward(16, (ResetForwardShort)System.Delegate.CreateDelegate(typeof(ResetForwardShort), target, reset));
				else SetResetForward(16, (ResetForward)System.Delegate.CreateDelegate(typeof(ResetForward), target, reset));
			}
			
			
			initShort = tickShort = resetShort = false;
			tickProperty = resetProperty = false;
			
#endregion
			
#region Forwards for Decorator WhilePlayerNotInRange
			// Decorator members end in Decorator instead of Action, for example
			// TickWhilePlayerNotInRangeDecorator or the property WhilePlayerNotInRangeDecorator,
			// and register under id 19.
			init = type.GetMethod("InitWhilePlayerNotInRangeDecorator", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
			if (init == null || init.ReturnType != typeof(BehaveResult)) init = null;
			tick = type.GetMethod("TickWhilePlayerNotInRangeDecorator", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
			if (tick == null || tick.ReturnType != typeof(BehaveResult)) tick = null;
			reset = type.GetMethod("ResetWhilePlayerNotInRangeDecorator", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
			if (reset == null || reset.ReturnType != typeof(void)) reset = null;
			
			if (init == null)
			{
				init = type.GetMethod("InitWhilePlayerNotInRangeDecorator", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] { typeof(Tree) }, null);
				if (init == null || init.ReturnType != typeof(BehaveResult)) init = null;
				initShort = init != null;
			}
			if (tick == null)
			{
				tick = type.GetMethod("TickWhilePlayerNotInRangeDecorator", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] { typeof(Tree) }, null);
				if (tick == null || tick.ReturnType != typeof(BehaveResult)) tick = null;
				tickShort = tick != null;
			}
			if (reset == null)
			{
				reset = type.GetMethod("ResetWhilePlayerNotInRangeDecorator", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] { typeof(Tree) }, null);
				if (reset == null || reset.ReturnType != typeof(void)) reset = null;
				resetShort = reset != null;
			}
			propertyGetSet = type.GetProperty("WhilePlayerNotInRangeDecorator", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, typeof(BehaveResult), new System.Type[0], null);
			if (propertyGetSet != null)
			{
				if (tick == null)
				{
					tick = propertyGetSet.GetGetMethod();
					tickProperty = true;
				}
				if (reset == null)
				{
					reset = propertyGetSet.GetSetMethod();
					resetProperty = true;
				}
			}
			
			if(init != null)
			{
				if (initShort) SetInitForward(19, (TickForwardShort)System.Delegate.CreateDelegate(typeof(TickForwardShort), target, init));
				else SetInitForward(19, (TickForward)System.Delegate.CreateDelegate(typeof(TickForward), target, init));
			}
			if(tick != null)
			{
				if (tickProperty) SetTickForward(19, (TickForwardProperty)System.Delegate.CreateDelegate(typeof(TickForwardProperty), target, tick));
				else if (tickShort) SetTickForward(19, (TickForwardShort)System.Delegate.CreateDelegate(typeof(TickForwardShort), target, tick));
				else SetTickForward(19, (TickForward)System.Delegate.CreateDelegate(typeof(TickForward), target, tick));
			}
			if(reset != null)
			{
				if (resetProperty) SetResetForward(19, (ResetForwardProperty)System.Delegate.CreateDelegate(typeof(ResetForwardProperty), target, reset));
				else if (resetShort) SetResetForward(19, (ResetForwardShort)System.Delegate.CreateDelegate(typeof(ResetForwardShort), target, reset));
				else SetResetForward(19, (ResetForward)System.Delegate.CreateDelegate(typeof(ResetForward), target, reset));
			}
			
			
			initShort = tickShort = resetShort = false;
			tickProperty = resetProperty = false;
			
#endregion
			
#region Forwards for Decorator IfGrounded
			// IfGrounded members register under id 28 with the same Decorator suffix. This is the
			// last id handled.
			init = type.GetMethod("InitIfGroundedDecorator", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
			if (init == null || init.ReturnType != typeof(BehaveResult)) init = null;
			tick = type.GetMethod("TickIfGroundedDecorator", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
			if (tick == null || tick.ReturnType != typeof(BehaveResult)) tick = null;
			reset = type.GetMethod("ResetIfGroundedDecorator", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
			if (reset == null || reset.ReturnType != typeof(void)) reset = null;
			
			if (init == null)
			{
				init = type.GetMethod("InitIfGroundedDecorator", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] { typeof(Tree) }, null);
				if (init == null || init.ReturnType != typeof(BehaveResult)) init = null;
				initShort = init != null;
			}
			if (tick == null)
			{
				tick = type.GetMethod("TickIfGroundedDecorator", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] { typeof(Tree) }, null);
				if (tick == null || tick.ReturnType != typeof(BehaveResult)) tick = null;
				tickShort = tick != null;
			}
			if (reset == null)
			{
				reset = type.GetMethod("ResetIfGroundedDecorator", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, new System.Type[] { typeof(Tree) }, null);
				if (reset == null || reset.ReturnType != typeof(void)) reset = null;
				resetShort = reset != null;
			}
			propertyGetSet = type.GetProperty("IfGroundedDecorator", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, typeof(BehaveResult), new System.Type[0], null);
			if (propertyGetSet != null)
			{
				if (tick == null)
				{
					tick = propertyGetSet.GetGetMethod();
					tickProperty = true;
				}
				if (reset == null)
				{
					reset = propertyGetSet.GetSetMethod();
					resetProperty = true;
				}
			}
			
			if(init != null)
			{
				if (initShort) SetInitForward(28, (TickForwardShort)System.Delegate.CreateDelegate(typeof(TickForwardShort), target, init));
				else SetInitForward(28, (TickForward)System.Delegate.CreateDelegate(typeof(TickForward), target, init));
			}
			if(tick != null)
			{
				if (tickProperty) SetTickForward(28, (TickForwardProperty)System.Delegate.CreateDelegate(typeof(TickForwardProperty), target, tick));
				else if (tickShort) SetTickForward(28, (TickForwardShort)System.Delegate.CreateDelegate(typeof(TickForwardShort), target, tick));
				else SetTickForward(28, (TickForward)System.Delegate.CreateDelegate(typeof(TickForward), target, tick));
			}
			if(reset != null)
			{
				if (resetProperty) SetResetForward(28, (ResetForwardProperty)System.Delegate.CreateDelegate(typeof(ResetForwardProperty), target, reset));
				else if (resetShort) SetResetForward(28, (ResetForwardShort)System.Delegate.CreateDelegate(typeof(ResetForwardShort), target, reset));
				else SetResetForward(28, (ResetForward)System.Delegate.CreateDelegate(typeof(ResetForward), target, reset));
			}
			
			
			initShort = tickShort = resetShort = false;
			tickProperty = resetProperty = false;
			
#endregion
			
		}
	}

	#endregion

	#region Tick methods 

	// Decorator Sequence
	private BehaveResult Tick0(IAgent agent, Tree sender, object data)
	{
		// Tick0 is the root sequence. rst0 is set first so that Reset0 will act, and idx0 picks
		// the child: 0 is the loop (Tick1), 1 the attack sequence (Tick5), 2 the grounded check
		// (Tick12).
		rst0 = true;
		BehaveResult repeaterResult0;
		switch (idx0)
		{
			case 0:
				repeaterResult0 = Tick1(agent, sender, data);
				break;
			case 1:
				repeaterResult0 = Tick5(agent, sender, data);
				break;
			case 2:
				repeaterResult0 = Tick12(agent, sender, data);
				break;
			// An idx0 outside 0 to 2 counts as a finished sequence: state is reset and Success
			// returned without ticking a child.
			default:
				Reset0(agent, sender, data);
				return BehaveResult.Success;
		}
		
		switch(repeaterResult0)
		{
			case BehaveResult.Success:
			{
				// A child's Success advances idx0 but returns Running instead of ticking the next
				// child now, so each of the three children starts on a later Tick call, and only
				// the third Success ends the sequence. Example: idx0 is 1 and Tick5 succeeds, so
				// idx0 becomes 2 and Running is returned; the next Tick runs Tick12.
				idx0++;
				if (idx0 >= 3)
				{
					Reset0(agent, sender, data);
					return BehaveResult.Success;
				}
				return BehaveResult.Running;
			}
			// Any child failure resets the whole sequence, so the next Tick starts again from the
			// loop at idx0 0.
			case BehaveResult.Failure:
			{
				Reset0(agent, sender, data);
				return BehaveResult.Failure;
			}
			default:
				// Running from a child leaves idx0 unchanged, so the same child resumes on the
				// next Tick.
				return BehaveResult.Running;
		}
	}
	
	// Decorator Sequence
	private void Reset0(IAgent agent, Tree sender, object data)
	{
		// Puts idx0 back to 0 and resets all three children. Each child's own rst guard skips the
		// ones that never ran.
		if (!rst0) return;
		idx0 = 0;
		Reset1(agent, sender, data);	Reset5(agent, sender, data);	Reset12(agent, sender, data);
		rst0 = false;
	}
	
	

	// Decorator While
	private BehaveResult Tick1(IAgent agent, Tree sender, object data)
	{
		// Tick1 wraps sequence 2 in a loop. Decorator 19 is ticked through sender on every call,
		// before the child, so its answer is fresh each time, and init1 is true only on the first
		// call of a run.
		rst1 = true;
		BehaveResult decoratorResult1 = sender.TickAgent(agent, 19, init1, sender, string.Empty, 8.5f, data);
		// LastTickedDecorator is set on sender after the call, so during TickAgent the previous
		// value is still in place.
		sender.LastTickedDecorator = 19;

		switch (decoratorResult1)
		{
			// On decorator Success the child is ticked and its own outcome ends the loop. Child
			// Success or Failure resets this node and is passed up, while child Running keeps it
			// going with init1 now false.
			case BehaveResult.Success:
				switch (Tick2(agent, sender, data))
				{
					case BehaveResult.Failure:
					{
						Reset1(agent, sender, data);
						return BehaveResult.Failure;
					}
					case BehaveResult.Success:
					{
						Reset1(agent, sender, data);
						return BehaveResult.Success;
					}
					default:
					{
						init1 = false;
						return BehaveResult.Running;
					}
				}
			
			// Decorator Failure ends the loop with Success, not Failure, so the root sequence
			// moves on. Example: the first call gets Failure, Reset1 runs, Success is returned,
			// and Tick0 sets idx0 to 1.
			case BehaveResult.Failure:
			{
				Reset1(agent, sender, data);
				return BehaveResult.Success;
			}

			// While the decorator reports Running, the child is ticked, and whenever it finishes
			// either way Reset2 rewinds it to its first step. The Fly/SeekPlayer sequence
			// therefore repeats for as long as the decorator keeps returning Running, and a child
			// Failure here does not end the loop.
			default:
				switch (Tick2(agent, sender, data))
				{
					case BehaveResult.Failure:
					case BehaveResult.Success:
						Reset2(agent, sender, data);
						break;
				}

				init1 = false;
				return BehaveResult.Running;
		}
	}
	
	// Decorator While
	private void Reset1(IAgent agent, Tree sender, object data)
	{
		// Calls ResetAgent for decorator 19 with the same 8.5f, then resets the child sequence.
		// init1 returns to true, so the next run passes init to the decorator again.
		if (!rst1) return;
		init1 = true;
		sender.ResetAgent(agent, 19, sender, string.Empty, 8.5f, data);
		Reset2(agent, sender, data);
		rst1 = false;
	}
	
	

	// Decorator Sequence
	private BehaveResult Tick2(IAgent agent, Tree sender, object data)
	{
		// Sequence 2 runs StartAnimation "Fly" (Tick3), then SeekPlayer (Tick4). A Success at step
		// 0 returns Running, so SeekPlayer starts on the next call, not in the same one.
		rst2 = true;
		BehaveResult sequenceResult2;
		switch (idx2)
		{
			case 0:
				sequenceResult2 = Tick3(agent, sender, data);
				break;
			case 1:
				sequenceResult2 = Tick4(agent, sender, data);
				break;
			default:
				Reset2(agent, sender, data);
				return BehaveResult.Success;
		}
		
		switch(sequenceResult2)
		{
			case BehaveResult.Success:
			{
				idx2++;
				if (idx2 >= 2)
				{
					Reset2(agent, sender, data);
					return BehaveResult.Success;
				}
				return BehaveResult.Running;
			}
			case BehaveResult.Failure:
			{
				Reset2(agent, sender, data);
				return BehaveResult.Failure;
			}
			default:
				return BehaveResult.Running;
		}
	}
	
	// Decorator Sequence
	private void Reset2(IAgent agent, Tree sender, object data)
	{
		// Rewinds to the first step and resets both leaves, which only reach ResetAgent if they
		// ran.
		if (!rst2) return;
		idx2 = 0;
		Reset3(agent, sender, data);	Reset4(agent, sender, data);
		rst2 = false;
	}
	
	

	// Action Fly
	private BehaveResult Tick3(IAgent agent, Tree sender, object data)
	{
		// Leaf StartAnimation node with the string "Fly". Action id 1 is shared with nodes 9 and
		// 10, which pass "Fly attack" and "Fly breath fire", so a forward can tell them apart only
		// through the string.
		rst3 = true;
		BehaveResult result = sender.TickAgent(agent, 1, init3, sender, "Fly", 0f, data);
		sender.LastTickedAction = 1;
		// init3 is false only after Running. Completion triggers Reset3, which calls ResetAgent
		// for id 1, so a registered reset forward runs after every finished StartAnimation,
		// whether it succeeded or failed.
		init3 = result != BehaveResult.Running;
		if (result == BehaveResult.Failure)
		{
			Reset3(agent, sender, data);
			return BehaveResult.Failure;
		}
		if (result == BehaveResult.Success)
		{
			Reset3(agent, sender, data);
			return BehaveResult.Success;
		}
		else
			return BehaveResult.Running;
	}
	
	// Action Fly
	private void Reset3(IAgent agent, Tree sender, object data)
	{
		// The guard makes ResetAgent for id 1 run once per run of this node: completion triggers
		// it, and a later reset from the parent finds rst3 false and returns.
		if (!rst3) return;
		init3 = true;
		sender.ResetAgent(agent, 1, sender, "Fly", 0f, data);
		rst3 = false;
	}
	
	

	// Action SeekPlayer
	private BehaveResult Tick4(IAgent agent, Tree sender, object data)
	{
		// SeekPlayer (id 6) gets 12f and no string. Its result is passed through unchanged, so a
		// Running answer holds the whole loop on this step until it succeeds or fails.
		rst4 = true;
		BehaveResult result = sender.TickAgent(agent, 6, init4, sender, string.Empty, 12f, data);
		sender.LastTickedAction = 6;
		init4 = result != BehaveResult.Running;
		if (result == BehaveResult.Failure)
		{
			Reset4(agent, sender, data);
			return BehaveResult.Failure;
		}
		if (result == BehaveResult.Success)
		{
			Reset4(agent, sender, data);
			return BehaveResult.Success;
		}
		else
			return BehaveResult.Running;
	}
	
	// Action SeekPlayer
	private void Reset4(IAgent agent, Tree sender, object data)
	{
		if (!rst4) return;
		init4 = true;
		sender.ResetAgent(agent, 6, sender, string.Empty, 12f, data);
		rst4 = false;
	}
	
	

	// Decorator Sequence
	private BehaveResult Tick5(IAgent agent, Tree sender, object data)
	{
		// Tick5 is a five-step sequence that, after some steps, calls itself to start the next
		// step in the same call. The steps are Stop (Tick6), the priority selector (Tick11),
		// Attack (Tick7), Wait 1f (Tick8) and EnableBreath "False" (Tick17).
		rst5 = true;
		BehaveResult sequenceResult5;
		switch (idx5)
		{
			case 0:
				sequenceResult5 = Tick6(agent, sender, data);
				break;
			case 1:
				sequenceResult5 = Tick11(agent, sender, data);
				break;
			case 2:
				sequenceResult5 = Tick7(agent, sender, data);
				break;
			case 3:
				sequenceResult5 = Tick8(agent, sender, data);
				break;
			case 4:
				sequenceResult5 = Tick17(agent, sender, data);
				break;
			default:
				Reset5(agent, sender, data);
				return BehaveResult.Success;
		}
		
		switch(sequenceResult5)
		{
			case BehaveResult.Success:
			{
				idx5++;
				// Once idx5 reaches 5 after the last step's Success, the sequence resets and
				// succeeds.
				if (idx5 >= 5)
				{
					Reset5(agent, sender, data);
					return BehaveResult.Success;
				}
				// The recursive calls start the next step at once after Stop (step 0), Attack
				// (step 2) and Wait (step 3). After the selector (step 1), Running is returned and
				// Attack starts on the next call, and because idx5 only grows, the recursion depth
				// is bounded. Example: Stop succeeds, idx5 becomes 1 and the selector ticks now.
				// It later succeeds, idx5 becomes 2 and Running is returned. On the next call
				// Attack succeeds, idx5 becomes 3 and Wait ticks at once.
				if (idx5 - 1 == 0) return Tick5(agent, sender, data);
				if (idx5 - 1 == 2) return Tick5(agent, sender, data);
				if (idx5 - 1 == 3) return Tick5(agent, sender, data);
				return BehaveResult.Running;
			}
			case BehaveResult.Failure:
			{
				// Any step failing resets all five steps and fails upward, which makes Tick0 reset
				// and the next Tick restart from the loop.
				Reset5(agent, sender, data);
				return BehaveResult.Failure;
			}
			default:
				return BehaveResult.Running;
		}
	}
	
	// Decorator Sequence
	private void Reset5(IAgent agent, Tree sender, object data)
	{
		// Rewinds to Stop and resets the five steps in sequence order. The leaves and the selector
		// each check their own rst flag.
		if (!rst5) return;
		idx5 = 0;
		Reset6(agent, sender, data);	Reset11(agent, sender, data);	Reset7(agent, sender, data);	Reset8(agent, sender, data);	Reset17(agent, sender, data);
		rst5 = false;
	}
	
	

	// Action Stop
	private BehaveResult Tick6(IAgent agent, Tree sender, object data)
	{
		// Stop is action id 3, with no string and 0f.
		rst6 = true;
		BehaveResult result = sender.TickAgent(agent, 3, init6, sender, string.Empty, 0f, data);
		sender.LastTickedAction = 3;
		init6 = result != BehaveResult.Running;
		if (result == BehaveResult.Failure)
		{
			Reset6(agent, sender, data);
			return BehaveResult.Failure;
		}
		if (result == BehaveResult.Success)
		{
			Reset6(agent, sender, data);
			return BehaveResult.Success;
		}
		else
			return BehaveResult.Running;
	}
	
	// Action Stop
	private void Reset6(IAgent agent, Tree sender, object data)
	{
		if (!rst6) return;
		init6 = true;
		sender.ResetAgent(agent, 3, sender, string.Empty, 0f, data);
		rst6 = false;
	}
	
	

	// Action Attack
	private BehaveResult Tick7(IAgent agent, Tree sender, object data)
	{
		// Attack is action id 7, without parameters. It starts on a call after the one in which
		// the selector finished.
		rst7 = true;
		BehaveResult result = sender.TickAgent(agent, 7, init7, sender, string.Empty, 0f, data);
		sender.LastTickedAction = 7;
		init7 = result != BehaveResult.Running;
		if (result == BehaveResult.Failure)
		{
			Reset7(agent, sender, data);
			return BehaveResult.Failure;
		}
		if (result == BehaveResult.Success)
		{
			Reset7(agent, sender, data);
			return BehaveResult.Success;
		}
		else
			return BehaveResult.Running;
	}
	
	// Action Attack
	private void Reset7(IAgent agent, Tree sender, object data)
	{
		if (!rst7) return;
		init7 = true;
		sender.ResetAgent(agent, 7, sender, string.Empty, 0f, data);
		rst7 = false;
	}
	
	

	// Action Wait
	private BehaveResult Tick8(IAgent agent, Tree sender, object data)
	{
		// Wait node 8 passes 1f as action id 4, the same id as node 15, which passes 0.1f.
		rst8 = true;
		BehaveResult result = sender.TickAgent(agent, 4, init8, sender, string.Empty, 1f, data);
		sender.LastTickedAction = 4;
		init8 = result != BehaveResult.Running;
		if (result == BehaveResult.Failure)
		{
			Reset8(agent, sender, data);
			return BehaveResult.Failure;
		}
		if (result == BehaveResult.Success)
		{
			Reset8(agent, sender, data);
			return BehaveResult.Success;
		}
		else
			return BehaveResult.Running;
	}
	
	// Action Wait
	private void Reset8(IAgent agent, Tree sender, object data)
	{
		if (!rst8) return;
		init8 = true;
		sender.ResetAgent(agent, 4, sender, string.Empty, 1f, data);
		rst8 = false;
	}
	
	

	// Action Fly attack
	private BehaveResult Tick9(IAgent agent, Tree sender, object data)
	{
		// Node 9 is the selector's first branch: StartAnimation (id 1) with "Fly attack".
		rst9 = true;
		BehaveResult result = sender.TickAgent(agent, 1, init9, sender, "Fly attack", 0f, data);
		sender.LastTickedAction = 1;
		init9 = result != BehaveResult.Running;
		if (result == BehaveResult.Failure)
		{
			Reset9(agent, sender, data);
			return BehaveResult.Failure;
		}
		if (result == BehaveResult.Success)
		{
			Reset9(agent, sender, data);
			return BehaveResult.Success;
		}
		else
			return BehaveResult.Running;
	}
	
	// Action Fly attack
	private void Reset9(IAgent agent, Tree sender, object data)
	{
		if (!rst9) return;
		init9 = true;
		sender.ResetAgent(agent, 1, sender, "Fly attack", 0f, data);
		rst9 = false;
	}
	
	

	// Action Fly breath fire
	private BehaveResult Tick10(IAgent agent, Tree sender, object data)
	{
		// Node 10 starts the selector's second branch: StartAnimation (id 1) with "Fly breath
		// fire".
		rst10 = true;
		BehaveResult result = sender.TickAgent(agent, 1, init10, sender, "Fly breath fire", 0f, data);
		sender.LastTickedAction = 1;
		init10 = result != BehaveResult.Running;
		if (result == BehaveResult.Failure)
		{
			Reset10(agent, sender, data);
			return BehaveResult.Failure;
		}
		if (result == BehaveResult.Success)
		{
			Reset10(agent, sender, data);
			return BehaveResult.Success;
		}
		else
			return BehaveResult.Running;
	}
	
	// Action Fly breath fire
	private void Reset10(IAgent agent, Tree sender, object data)
	{
		if (!rst10) return;
		init10 = true;
		sender.ResetAgent(agent, 1, sender, "Fly breath fire", 0f, data);
		rst10 = false;
	}
	
	

	// Decorator Selector
	private BehaveResult Tick11(IAgent agent, Tree sender, object data)
	{
		// Tick11 picks one branch and sticks with it for the whole run. It does not try the other
		// branch when the chosen one fails.
		rst11 = true;
		
		if (init11)
		{
			// On the first call of a run, the agent chooses through SelectTopPriority with the
			// candidate list {0, 1}. The int answer is cast to PriorityType: PriorityOutput1
			// selects node 9 and PriorityOutput2 selects node 14.
			switch ((BLBehaviourLibraryPrehistoric.PriorityType)agent.SelectTopPriority(sender, new int[] { 0, 1 }))
			{
				case BLBehaviourLibraryPrehistoric.PriorityType.PriorityOutput1:
					// Action Fly attack	
					idx11 = 9;
					break;
				case BLBehaviourLibraryPrehistoric.PriorityType.PriorityOutput2:
					// Decorator Sequence	
					idx11 = 14;
					break;
				// Unknown or any other answer fails right away, without ticking a branch and
				// without resetting, so init11 stays true. The failure makes Tick5 reset its
				// steps, which reaches Reset11 through the rst11 flag set above.
				case BLBehaviourLibraryPrehistoric.PriorityType.Unknown:
					return BehaveResult.Failure;
				default:
					return BehaveResult.Failure;
			}
		}
		
		// selectorResult11 starts as Failure, so an idx11 other than 9 or 14 leads to a reset and
		// Failure rather than a silent no-op.
		BehaveResult selectorResult11 = BehaveResult.Failure;

		switch (idx11)
		{
			case 9:
				selectorResult11 = Tick9(agent, sender, data);
				break;
			case 14:
				selectorResult11 = Tick14(agent, sender, data);
				break;
		}
		switch (selectorResult11)
		{
			case BehaveResult.Success:
			{
				Reset11(agent, sender, data);
				return BehaveResult.Success;
			}
			case BehaveResult.Failure:
				{
					Reset11(agent, sender, data);
					return BehaveResult.Failure;
				}
			case BehaveResult.Running:
				{
					// Running clears init11, so the next call skips the priority query and resumes
					// the same branch through the stored idx11.
					init11 = false;
					return BehaveResult.Running;
				}
		}

		// Only a result outside Success, Failure and Running reaches this line.
		return BehaveResult.Failure;
	}

	// Decorator Selector
	private void Reset11(IAgent agent, Tree sender, object data)
	{
		// Sets init11 so that the next run asks for a priority again, and resets both branches.
		// Only the branch that ran has its rst flag set and reaches ResetAgent.
		if (!rst11) return;
		init11 = true;
		idx11 = 0;

		Reset9(agent, sender, data);
		Reset14(agent, sender, data);

		rst11 = false;
	}
	
	

	// Decorator IfGrounded
	private BehaveResult Tick12(IAgent agent, Tree sender, object data)
	{
		// Tick12 gates StopFlying on decorator 28, which is asked on every call, with init12 true
		// on the first call.
		rst12 = true;
		BehaveResult decoratorResult12 = sender.TickAgent(agent, 28, init12, sender, string.Empty, 0f, data);
		sender.LastTickedDecorator = 28;

		switch (decoratorResult12)
		{
			case BehaveResult.Success:
				// On decorator Success, StopFlying is ticked and its final outcome is passed
				// upward.
				switch (Tick13(agent, sender, data))
				{
					case BehaveResult.Failure:
					{
						Reset12(agent, sender, data);
						return BehaveResult.Failure;
					}
					case BehaveResult.Success:
					{
						Reset12(agent, sender, data);
						return BehaveResult.Success;
					}
					default:
					{
						init12 = false;
						return BehaveResult.Running;
					}
				}
			
			// Decorator Failure skips StopFlying and still reports Success, so the root sequence
			// finishes successfully in that case.
			case BehaveResult.Failure:
			{
				Reset12(agent, sender, data);
				return BehaveResult.Success;
			}

			// While the decorator reports Running, StopFlying is ticked and restarted by Reset13
			// whenever it finishes, and Tick12 stays Running until the decorator returns Success
			// or Failure.
			default:
				switch (Tick13(agent, sender, data))
				{
					case BehaveResult.Failure:
					case BehaveResult.Success:
						Reset13(agent, sender, data);
						break;
				}

				init12 = false;
				return BehaveResult.Running;
		}
	}
	
	// Decorator IfGrounded
	private void Reset12(IAgent agent, Tree sender, object data)
	{
		if (!rst12) return;
		init12 = true;
		sender.ResetAgent(agent, 28, sender, string.Empty, 0f, data);
		// Reset12 resets the StopFlying leaf after the decorator's own ResetAgent call, and the
		// leaf's guard skips it if it never ran.
		Reset13(agent, sender, data);
		rst12 = false;
	}
	
	

	// Action StopFlying
	private BehaveResult Tick13(IAgent agent, Tree sender, object data)
	{
		// StopFlying is action id 16, without parameters.
		rst13 = true;
		BehaveResult result = sender.TickAgent(agent, 16, init13, sender, string.Empty, 0f, data);
		sender.LastTickedAction = 16;
		init13 = result != BehaveResult.Running;
		if (result == BehaveResult.Failure)
		{
			Reset13(agent, sender, data);
			return BehaveResult.Failure;
		}
		if (result == BehaveResult.Success)
		{
			Reset13(agent, sender, data);
			return BehaveResult.Success;
		}
		else
			return BehaveResult.Running;
	}
	
	// Action StopFlying
	private void Reset13(IAgent agent, Tree sender, object data)
	{
		if (!rst13) return;
		init13 = true;
		sender.ResetAgent(agent, 16, sender, string.Empty, 0f, data);
		rst13 = false;
	}
	
	

	// Decorator Sequence
	private BehaveResult Tick14(IAgent agent, Tree sender, object data)
	{
		// Sequence 14 is the selector's second branch: StartAnimation "Fly breath fire", then Wait
		// 0.1f, then EnableBreath "True".
		rst14 = true;
		BehaveResult sequenceResult14;
		switch (idx14)
		{
			case 0:
				sequenceResult14 = Tick10(agent, sender, data);
				break;
			case 1:
				sequenceResult14 = Tick15(agent, sender, data);
				break;
			case 2:
				sequenceResult14 = Tick16(agent, sender, data);
				break;
			default:
				Reset14(agent, sender, data);
				return BehaveResult.Success;
		}
		
		switch(sequenceResult14)
		{
			case BehaveResult.Success:
			{
				idx14++;
				if (idx14 >= 3)
				{
					Reset14(agent, sender, data);
					return BehaveResult.Success;
				}
				// Only the animation step chains straight into the next: Wait is ticked in the
				// same call. After Wait succeeds, Running is returned and EnableBreath "True"
				// starts on the next call.
				if (idx14 - 1 == 0) return Tick14(agent, sender, data);
				return BehaveResult.Running;
			}
			case BehaveResult.Failure:
			{
				Reset14(agent, sender, data);
				return BehaveResult.Failure;
			}
			default:
				return BehaveResult.Running;
		}
	}
	
	// Decorator Sequence
	private void Reset14(IAgent agent, Tree sender, object data)
	{
		if (!rst14) return;
		idx14 = 0;
		Reset10(agent, sender, data);	Reset15(agent, sender, data);	Reset16(agent, sender, data);
		rst14 = false;
	}
	
	

	// Action Wait
	private BehaveResult Tick15(IAgent agent, Tree sender, object data)
	{
		// Node 15 waits with 0.1f through action id 4, the id that node 8 also uses.
		rst15 = true;
		BehaveResult result = sender.TickAgent(agent, 4, init15, sender, string.Empty, 0.1f, data);
		sender.LastTickedAction = 4;
		init15 = result != BehaveResult.Running;
		if (result == BehaveResult.Failure)
		{
			Reset15(agent, sender, data);
			return BehaveResult.Failure;
		}
		if (result == BehaveResult.Success)
		{
			Reset15(agent, sender, data);
			return BehaveResult.Success;
		}
		else
			return BehaveResult.Running;
	}
	
	// Action Wait
	private void Reset15(IAgent agent, Tree sender, object data)
	{
		if (!rst15) return;
		init15 = true;
		sender.ResetAgent(agent, 4, sender, string.Empty, 0.1f, data);
		rst15 = false;
	}
	
	

	// Action EnableBreath
	private BehaveResult Tick16(IAgent agent, Tree sender, object data)
	{
		// Node 16 calls EnableBreath (id 13) with the string "True". Only a full-signature forward
		// receives that string.
		rst16 = true;
		BehaveResult result = sender.TickAgent(agent, 13, init16, sender, "True", 0f, data);
		sender.LastTickedAction = 13;
		init16 = result != BehaveResult.Running;
		if (result == BehaveResult.Failure)
		{
			Reset16(agent, sender, data);
			return BehaveResult.Failure;
		}
		if (result == BehaveResult.Success)
		{
			Reset16(agent, sender, data);
			return BehaveResult.Success;
		}
		else
			return BehaveResult.Running;
	}
	
	// Action EnableBreath
	private void Reset16(IAgent agent, Tree sender, object data)
	{
		if (!rst16) return;
		init16 = true;
		sender.ResetAgent(agent, 13, sender, "True", 0f, data);
		rst16 = false;
	}
	
	

	// Action EnableBreath
	private BehaveResult Tick17(IAgent agent, Tree sender, object data)
	{
		// Node 17 calls id 13 with "False" as the last step of Tick5. Tick5 reaches it in the same
		// call as Wait's Success.
		rst17 = true;
		BehaveResult result = sender.TickAgent(agent, 13, init17, sender, "False", 0f, data);
		sender.LastTickedAction = 13;
		init17 = result != BehaveResult.Running;
		if (result == BehaveResult.Failure)
		{
			Reset17(agent, sender, data);
			return BehaveResult.Failure;
		}
		if (result == BehaveResult.Success)
		{
			Reset17(agent, sender, data);
			return BehaveResult.Success;
		}
		else
			return BehaveResult.Running;
	}
	
	// Action EnableBreath
	private void Reset17(IAgent agent, Tree sender, object data)
	{
		// Like the other resets, this calls ResetAgent with the node's own parameters, here id 13
		// and "False".
		if (!rst17) return;
		init17 = true;
		sender.ResetAgent(agent, 13, sender, "False", 0f, data);
		rst17 = false;
	}
	
	

	#endregion
}
