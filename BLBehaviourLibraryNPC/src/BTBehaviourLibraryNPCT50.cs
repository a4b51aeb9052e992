/*
 * Runs one fixed behaviour tree of sequences, decorators, one action and six nested subtrees,
 * advancing one step per Tick call and keeping each node's progress in the idx, rst and init
 * fields between calls. Tick enters at Tick0, and each TickN/ResetN pair handles one node.
 * Decorator and action nodes call sender.TickAgent with their own id. TickAgent runs an installed
 * init or tick delegate for that id, or falls back to sender.ActiveAgent.Tick. Delegates come from
 * the SetInitForward, SetTickForward and SetResetForward setters or from ReflectForwards, and a
 * Reset that arrives while a tick is running is deferred until that tick returns.
 */
using System;
using Behave.Runtime;

/************************************************\
|* ==================================

|* ==================================
|* WARNING: THIS IS USED FOR LOOKUP AT RUNTIME!  *
|* ALTERING VALUES CAN CAUSE CRASHES.            *
|* ==================================

|* ==================================
\************************************************/

public class BTBehaviourLibraryNPCT50 : Tree
{
	//Node specific attributes:
	private float activeFloatParameter;
	/// <summary>
	/// Agent of the Tick or Reset call in progress, exposed through ActiveAgent; it is null outside
	/// such a call.
	/// </summary>
	private IAgent activeAgent;
	/// <summary>
	/// Data object of the call in progress, exposed through ActiveData; it is cleared together with
	/// activeAgent.
	/// </summary>
	private object activeData;
	/// <summary>
	/// Subtree chosen by SetActiveComponent for the node being ticked; it is null for every node
	/// that is not a reference node.
	/// </summary>
	private Tree activeReferenceTree;
	
	//Generic tree attributes:
	private float lastTickTime = 0.0f;
	/// <summary>
	/// Integer form of whichever of LastTickedAction or LastTickedDecorator was set most recently,
	/// so it mixes action and decorator ids.
	/// </summary>
	private int lastTicked = -1;
	/// <summary>
	/// True only while Tick is inside Tick0; Reset checks it to decide whether to defer.
	/// </summary>
	private bool tickActive = false;
	/// <summary>
	/// Set by a Reset that arrives during a tick; Tick acts on it after Tick0 returns.
	/// </summary>
	private bool resetRequest = false;
	
	//Init call used to indicate in priority nodes to reset forwarded trees even if the branch did not alter (always init):
	private bool init = true;
	
	//Priority forwards = Add custom action execution before ticking child nodes:
	private TickForward AIFStop = null;
	/// <summary>
	/// Init delegates for the action ids. TickAgent calls one only when its init argument is true,
	/// and a Failure from it fails the node without running the tick delegate or the agent.
	/// </summary>
	private TickForward AIFStartAnimation = null;
	private TickForward AIFWait = null;
	private TickForward AIFWalkRandomDir = null;
	private TickForward AIFLookAtTarget = null;
	private TickForward AIFDieEffect = null;
	private TickForward AIFNotifyDeath = null;
	private TickForward AIFAdjustExperience = null;
	private TickForward AIFDestroy = null;
	private TickForward AIFSeekTarget = null;
	private TickForward AIFAttack = null;
	private TickForward AIFEvadeTarget = null;
	private TickForward AIFSendMessage = null;
	
	//Decorator forwards = Exchange in-/output on resetting children via node:
	private TickForward DIFDuration = null;
	/// <summary>
	/// Init delegates for the decorator ids, applied the same way as the action ones: they are
	/// checked first and only on init ticks.
	/// </summary>
	private TickForward DIFWhileTargetNotInRange = null;
	private TickForward DIFWhileTargetInRange = null;
	private TickForward DIFWhileHealth = null;
	private TickForward DIFWhileNotHealth = null;
	private TickForward DIFWhileNotCreative = null;
	private TickForward DIFWhileTargetIsPlayer = null;
	private TickForward DIFWhileNotAngry = null;
	private TickForward DIFWhileTargetIsMob = null;
	private TickForward DIFWhileAlive = null;
	
	//Action forwards = Execute custom action instead of node:
	private TickForward ATFStop = null;
	/// <summary>
	/// Tick delegates for actions. When one is set it replaces sender.ActiveAgent.Tick for that id,
	/// and its result becomes the node result.
	/// </summary>
	private TickForward ATFStartAnimation = null;
	private TickForward ATFWait = null;
	private TickForward ATFWalkRandomDir = null;
	private TickForward ATFLookAtTarget = null;
	private TickForward ATFDieEffect = null;
	private TickForward ATFNotifyDeath = null;
	private TickForward ATFAdjustExperience = null;
	private TickForward ATFDestroy = null;
	private TickForward ATFSeekTarget = null;
	private TickForward ATFAttack = null;
	private TickForward ATFEvadeTarget = null;
	private TickForward ATFSendMessage = null;
	
	//Decorator tick forwards = Execute custom decorator code instead of node:
	private TickForward DTFDuration = null;
	/// <summary>
	/// Tick delegates for decorators. Their result decides whether the decorator node runs its
	/// child, skips it or keeps it running.
	/// </summary>
	private TickForward DTFWhileTargetNotInRange = null;
	private TickForward DTFWhileTargetInRange = null;
	private TickForward DTFWhileHealth = null;
	private TickForward DTFWhileNotHealth = null;
	private TickForward DTFWhileNotCreative = null;
	private TickForward DTFWhileTargetIsPlayer = null;
	private TickForward DTFWhileNotAngry = null;
	private TickForward DTFWhileTargetIsMob = null;
	private TickForward DTFWhileAlive = null;
	
	//Reset forwards = Execute custom action instead of node:
	private ResetForward ARFStop = null;
	/// <summary>
	/// Reset delegates for actions. ResetAgent calls one instead of sender.ActiveAgent.Reset when
	/// it is set.
	/// </summary>
	private ResetForward ARFStartAnimation = null;
	private ResetForward ARFWait = null;
	private ResetForward ARFWalkRandomDir = null;
	private ResetForward ARFLookAtTarget = null;
	private ResetForward ARFDieEffect = null;
	private ResetForward ARFNotifyDeath = null;
	private ResetForward ARFAdjustExperience = null;
	private ResetForward ARFDestroy = null;
	private ResetForward ARFSeekTarget = null;
	private ResetForward ARFAttack = null;
	private ResetForward ARFEvadeTarget = null;
	private ResetForward ARFSendMessage = null;
	
	//Decorator Reset forwards = Execute custom action instead of node:
	private ResetForward DRFDuration = null;
	/// <summary>
	/// Reset delegates for decorators, used by ResetAgent in the same way as the action ones.
	/// </summary>
	private ResetForward DRFWhileTargetNotInRange = null;
	private ResetForward DRFWhileTargetInRange = null;
	private ResetForward DRFWhileHealth = null;
	private ResetForward DRFWhileNotHealth = null;
	private ResetForward DRFWhileNotCreative = null;
	private ResetForward DRFWhileTargetIsPlayer = null;
	private ResetForward DRFWhileNotAngry = null;
	private ResetForward DRFWhileTargetIsMob = null;
	private ResetForward DRFWhileAlive = null;
	
	//Composite: Sequence[0]
	private int idx0 = 0;
	/// <summary>
	/// rstN means node N has been ticked since its last reset. ResetN does its work only while the
	/// flag is true and then clears it, so resetting an idle node again costs nothing.
	/// </summary>
	private bool rst0 = true;
	//Composite: Sequence[1]
	private int idx1 = 0;
	private bool rst1 = true;
	//Decorator: While Not Creative[19]
	private bool rst2 = true;
	/// <summary>
	/// initN is passed as the init argument to TickAgent for decorator N. It is true on the first
	/// tick after a reset and false once the decorated child has returned Running.
	/// </summary>
	private bool init2 = true;
	//Composite: Sequence[3]
	private int idx3 = 0;
	private bool rst3 = true;
	//Decorator: While Target Is Player[23]
	private bool rst4 = true;
	private bool init4 = true;
	//Composite: Sequence[5]
	private int idx5 = 0;
	private bool rst5 = true;
	//Decorator: While Not Angry[18]
	private bool rst6 = true;
	private bool init6 = true;
	//Composite: Sequence[7]
	private int idx7 = 0;
	private bool rst7 = true;
	//Decorator: While Target Not In Range[24]
	private bool rst8 = true;
	private bool init8 = true;
	//Reference tree
	private bool rst9 = true;
	//Decorator: While Target In Range[21]
	private bool rst10 = true;
	private bool init10 = true;
	//Reference tree
	private bool rst11 = true;
	//Action: Send Message[9]
	private bool rst12 = true;
	/// <summary>
	/// Action node 12 also keeps an init flag, but Tick12 recomputes it from every result instead
	/// of only clearing it on Running.
	/// </summary>
	private bool init12 = true;
	//Reference tree
	private bool rst13 = true;
	//Decorator: While Target Is Mob[22]
	private bool rst14 = true;
	private bool init14 = true;
	//Reference tree
	private bool rst15 = true;
	//Reference tree
	private bool rst16 = true;
	//Reference tree
	private bool rst17 = true;
	//Decorator: While Alive[16]
	private bool rst18 = true;
	private bool init18 = true;
	
	//Node ID management:
	private int activeComponent = -1;
	/// <summary>
	/// Id currently being dispatched by TickAgent or ResetAgent, or -1 between calls.
	/// </summary>
	private int activeID = -1;
	private string activeStringParameter = string.Empty;
	
	//Library definitions:
	private BLBehaviourLibraryNPC.ContextType activeContext = BLBehaviourLibraryNPC.ContextType.Unknown;
	
	//Debug node management:
	private BLBehaviourLibraryNPC.ActionType lastTickedAction = BLBehaviourLibraryNPC.ActionType.Unknown;
	/// <summary>
	/// Debug copies of the last action and decorator ids that nodes wrote after their TickAgent
	/// calls; Reset sets both back to Unknown.
	/// </summary>
	private BLBehaviourLibraryNPC.DecoratorType lastTickedDecorator = BLBehaviourLibraryNPC.DecoratorType.Unknown;
	
	//Externa trees:
	private BTBehaviourLibraryNPCT55 ref9 = null;
	/// <summary>
	/// Each reference node owns its own subtree instance. ref9 and ref16 share a type, as do ref13
	/// and ref15, but each instance keeps separate running state.
	/// </summary>
	private BTBehaviourLibraryNPCT54 ref11 = null;
	private BTBehaviourLibraryNPCT49 ref13 = null;
	private BTBehaviourLibraryNPCT49 ref15 = null;
	private BTBehaviourLibraryNPCT55 ref16 = null;
	private BTBehaviourLibraryNPCT52 ref17 = null;

	/// <summary>
	/// Creates the tree and reflects forwards from the agent, the same as passing true for
	/// reflectAgent.
	/// </summary>
	internal BTBehaviourLibraryNPCT50(IAgent agent) : this(agent, true) {}

	internal BTBehaviourLibraryNPCT50(IAgent agent, bool reflectAgent)
	{
		// All six subtrees are built before Core.Init and Init(agent) run, so every ref field is
		// set by then.
		ref9 = new BTBehaviourLibraryNPCT55();
		ref11 = new BTBehaviourLibraryNPCT54();
		ref13 = new BTBehaviourLibraryNPCT49();
		ref15 = new BTBehaviourLibraryNPCT49();
		ref16 = new BTBehaviourLibraryNPCT55();
		ref17 = new BTBehaviourLibraryNPCT52();
		
		Core.Init();
		Init(agent);
		
		// With reflectAgent false, no delegates are bound here. They stay null until a SetXForward
		// call or an explicit ReflectForwards, and until then every node falls back to the agent.
		if(reflectAgent)
		{
			ReflectForwards(agent);
		}
	}

	public override Type LibraryActions
	{
		get { return typeof(BLBehaviourLibraryNPC.ActionType); }
	}

	/// <summary>
	/// Write-only; the int is cast straight to ContextType, and Reset puts it back to Unknown.
	/// </summary>
	public override int ActiveContext
	{
		set { activeContext = (BLBehaviourLibraryNPC.ContextType)value; }
	}

	public override float Frequency
	{
		get { return 3.0f; }
	}

	public override string ActiveStringParameter
	{
		get { return activeStringParameter; }
	}

	public override float ActiveFloatParameter
	{
		get { return activeFloatParameter; }
	}

	/// <summary>
	/// Non-null only during Tick or Reset; see activeAgent.
	/// </summary>
	public override IAgent ActiveAgent
	{
		get { return activeAgent; }
	}

	public override object ActiveData
	{
		get { return activeData; }
	}

	/// <summary>
	/// Nodes assign this right after each action TickAgent call; the same value is also kept in
	/// lastTicked.
	/// </summary>
	public override int LastTickedAction
	{
		set
		{
			lastTickedAction = (BLBehaviourLibraryNPC.ActionType)value;
			lastTicked = (int)lastTickedAction;
		}
	}

	/// <summary>
	/// Decorator nodes assign this right after their TickAgent call, overwriting lastTicked as
	/// well.
	/// </summary>
	public override int LastTickedDecorator
	{
		set
		{
			lastTickedDecorator = (BLBehaviourLibraryNPC.DecoratorType)value;
			lastTicked = (int)lastTickedDecorator;
		}
	}

	public override string Name
	{
		get
		{
			return "NPC/VikingBehaviour";
		}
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
	
	/// <summary>
	/// Always reports true, and assignments are ignored.
	/// </summary>
	public override bool Plugged { get { return true; } set { } }
	
	/// <summary>
	/// Records which node is being ticked. These ids are node indices, not the ids TickAgent uses:
	/// component 12 is the Send Message node that dispatches action id 9, while component 9 is the
	/// subtree ref9. Only the six reference nodes 9, 11, 13, 15, 16 and 17 set a subtree; every
	/// other id clears it.
	/// </summary>
	private void SetActiveComponent(int id)
	{
		activeComponent = id;
		switch(activeComponent)
		{
			case 9:
				activeReferenceTree = ref9;
				break;
			case 11:
				activeReferenceTree = ref11;
				break;
			case 13:
				activeReferenceTree = ref13;
				break;
			case 15:
				activeReferenceTree = ref15;
				break;
			case 16:
				activeReferenceTree = ref16;
				break;
			case 17:
				activeReferenceTree = ref17;
				break;
			default:
				activeReferenceTree = null;
				break;
		}
	}

	/// <summary>
	/// Ticks the whole tree once from the root. The agent and data are stored only for the duration
	/// of Tick0, so nodes and delegates can read them, and they are cleared before any deferred
	/// reset runs.
	/// </summary>
	public override BehaveResult Tick(IAgent agent, Tree sender, object data)
	{
		tickActive = true;
		activeAgent = agent;
		activeData = data;
		// Resources.Time at the start of the latest tick.
		lastTickTime = Resources.Time;
		
		BehaveResult result = Tick0(sender);
		activeData = null;
		activeAgent = null;
		tickActive = false;
		
		//Execute potential reset request after tick has been finished:
		if(resetRequest)
		{
			// tickActive is already false here, so this call performs the reset instead of
			// deferring again, using the same agent, sender and data as the tick.
			Reset(agent, sender, data);
		}
		
		return result;
	}

	/// <summary>
	/// Returns every node to its starting state through Reset0, which only descends into nodes
	/// whose rst flag is set.
	/// </summary>
	public override void Reset(IAgent agent, Tree sender, object data)
	{
		//Instead of resetting now (can lead to race conditions), request a reset which will be handled when current tick finishes:
		if(tickActive)
		{
			// The call chain below Tick0 is still reading the idx, init and rst fields. The reset
			// is therefore only recorded here, and Tick runs it once Tick0 has returned.
			resetRequest = true;
			return;
		}
		
		//Reset tree since if was not being tick-executed at the moment:
		resetRequest = false;
		// Set for the duration of Reset0 so that ActiveAgent and ActiveData are available to reset
		// delegates and subtree resets.
		activeAgent = agent;
		activeData = data;
		
		//Reset all child nodes:
		Reset0(sender);
		
		//Reset runtime data:
		activeData = null;
		activeAgent = null;
		// Debug and context state is cleared last, so a reset tree reports Unknown until it is
		// ticked again.
		lastTickedAction = BLBehaviourLibraryNPC.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibraryNPC.DecoratorType.Unknown;
		activeContext = BLBehaviourLibraryNPC.ContextType.Unknown;
	}

	/// <summary>
	/// Dispatches one action or decorator id for a node. The order is: the init delegate when init
	/// is true (a Failure there ends the node as Failure), else the tick delegate, else
	/// sender.ActiveAgent.Tick(sender). The string and float arguments are held in
	/// ActiveStringParameter and ActiveFloatParameter during the call. Example: Tick12 calls this
	/// with id 9, init true and "ChangeNameColor"; with only ATFSendMessage bound, that delegate's
	/// result is returned.
	/// </summary>
	public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter)
	{
		BehaveResult result = BehaveResult.Success;
		
		activeID = id;
		// The parameter shadows the field, hence this.init. Storing it lets callers of the tree
		// see whether this dispatch is a node's first tick.
		this.init = init;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		
		// Action ids run 1 to 13 and decorator ids 15 to 24. Any other id, including 0 and 14,
		// logs an error and fails.
		switch(activeID)
		{
			case 11: //Action: Stop
				//Execute node init function:
				if(init && AIFStop != null && AIFStop(sender) == BehaveResult.Failure)
				{
					// An init delegate returning Success or Running does not end the node.
					// Execution moves on to the tick delegate or the agent within the same call.
					result = BehaveResult.Failure;
				}
				//Execute action code:
				else if(ATFStop != null)
				{
					result = ATFStop(sender);
				}
				else
				{
					// No tick delegate is bound for this id, so the agent's own Tick handles it.
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			case 10: //Action: Start Animation
				//Execute node init function:
				if(init && AIFStartAnimation != null && AIFStartAnimation(sender) == BehaveResult.Failure)
				{
					result = BehaveResult.Failure;
				}
				//Execute action code:
				else if(ATFStartAnimation != null)
				{
					result = ATFStartAnimation(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			case 12: //Action: Wait
				//Execute node init function:
				if(init && AIFWait != null && AIFWait(sender) == BehaveResult.Failure)
				{
					result = BehaveResult.Failure;
				}
				//Execute action code:
				else if(ATFWait != null)
				{
					result = ATFWait(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			case 13: //Action: Walk Random Dir
				//Execute node init function:
				if(init && AIFWalkRandomDir != null && AIFWalkRandomDir(sender) == BehaveResult.Failure)
				{
					result = BehaveResult.Failure;
				}
				//Execute action code:
				else if(ATFWalkRandomDir != null)
				{
					result = ATFWalkRandomDir(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			case 6: //Action: (NPC) Look At Target
				//Execute node init function:
				if(init && AIFLookAtTarget != null && AIFLookAtTarget(sender) == BehaveResult.Failure)
				{
					result = BehaveResult.Failure;
				}
				//Execute action code:
				else if(ATFLookAtTarget != null)
				{
					result = ATFLookAtTarget(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			case 4: //Action: Die Effect
				//Execute node init function:
				if(init && AIFDieEffect != null && AIFDieEffect(sender) == BehaveResult.Failure)
				{
					result = BehaveResult.Failure;
				}
				//Execute action code:
				else if(ATFDieEffect != null)
				{
					result = ATFDieEffect(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			case 7: //Action: Notify Death
				//Execute node init function:
				if(init && AIFNotifyDeath != null && AIFNotifyDeath(sender) == BehaveResult.Failure)
				{
					result = BehaveResult.Failure;
				}
				//Execute action code:
				else if(ATFNotifyDeath != null)
				{
					result = ATFNotifyDeath(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			case 1: //Action: Adjust Experience
				//Execute node init function:
				if(init && AIFAdjustExperience != null && AIFAdjustExperience(sender) == BehaveResult.Failure)
				{
					result = BehaveResult.Failure;
				}
				//Execute action code:
				else if(ATFAdjustExperience != null)
				{
					result = ATFAdjustExperience(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			case 3: //Action: Destroy
				//Execute node init function:
				if(init && AIFDestroy != null && AIFDestroy(sender) == BehaveResult.Failure)
				{
					result = BehaveResult.Failure;
				}
				//Execute action code:
				else if(ATFDestroy != null)
				{
					result = ATFDestroy(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			case 8: //Action: Seek Target
				//Execute node init function:
				if(init && AIFSeekTarget != null && AIFSeekTarget(sender) == BehaveResult.Failure)
				{
					result = BehaveResult.Failure;
				}
				//Execute action code:
				else if(ATFSeekTarget != null)
				{
					result = ATFSeekTarget(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			case 2: //Action: Attack
				//Execute node init function:
				if(init && AIFAttack != null && AIFAttack(sender) == BehaveResult.Failure)
				{
					result = BehaveResult.Failure;
				}
				//Execute action code:
				else if(ATFAttack != null)
				{
					result = ATFAttack(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			case 5: //Action: Evade Target
				//Execute node init function:
				if(init && AIFEvadeTarget != null && AIFEvadeTarget(sender) == BehaveResult.Failure)
				{
					result = BehaveResult.Failure;
				}
				//Execute action code:
				else if(ATFEvadeTarget != null)
				{
					result = ATFEvadeTarget(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			case 9: //Action: Send Message
				//Execute node init function:
				if(init && AIFSendMessage != null && AIFSendMessage(sender) == BehaveResult.Failure)
				{
					result = BehaveResult.Failure;
				}
				//Execute action code:
				else if(ATFSendMessage != null)
				{
					result = ATFSendMessage(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			// Decorators use the same three-step order. The calling node treats Success as run the
			// child, Failure as skip the child, and Running as keep the child going.
			case 15: //Decorator: Duration
				//Execute decorator init callback:
				if(init && DIFDuration != null && DIFDuration(sender) == BehaveResult.Failure)
				{
					result = BehaveResult.Failure;
				}
				//Actually execute decorator code:
				else if(DTFDuration != null)
				{
					result = DTFDuration(sender);
				}
				//Execute decorated child:
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			case 24: //Decorator: While Target Not In Range
				//Execute decorator init callback:
				if(init && DIFWhileTargetNotInRange != null && DIFWhileTargetNotInRange(sender) == BehaveResult.Failure)
				{
					result = BehaveResult.Failure;
				}
				//Actually execute decorator code:
				else if(DTFWhileTargetNotInRange != null)
				{
					result = DTFWhileTargetNotInRange(sender);
				}
				//Execute decorated child:
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			case 21: //Decorator: While Target In Range
				//Execute decorator init callback:
				if(init && DIFWhileTargetInRange != null && DIFWhileTargetInRange(sender) == BehaveResult.Failure)
				{
					result = BehaveResult.Failure;
				}
				//Actually execute decorator code:
				else if(DTFWhileTargetInRange != null)
				{
					result = DTFWhileTargetInRange(sender);
				}
				//Execute decorated child:
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			case 17: //Decorator: While Health
				//Execute decorator init callback:
				if(init && DIFWhileHealth != null && DIFWhileHealth(sender) == BehaveResult.Failure)
				{
					result = BehaveResult.Failure;
				}
				//Actually execute decorator code:
				else if(DTFWhileHealth != null)
				{
					result = DTFWhileHealth(sender);
				}
				//Execute decorated child:
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			case 20: //Decorator: While Not Health
				//Execute decorator init callback:
				if(init && DIFWhileNotHealth != null && DIFWhileNotHealth(sender) == BehaveResult.Failure)
				{
					result = BehaveResult.Failure;
				}
				//Actually execute decorator code:
				else if(DTFWhileNotHealth != null)
				{
					result = DTFWhileNotHealth(sender);
				}
				//Execute decorated child:
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			case 19: //Decorator: While Not Creative
				//Execute decorator init callback:
				if(init && DIFWhileNotCreative != null && DIFWhileNotCreative(sender) == BehaveResult.Failure)
				{
					result = BehaveResult.Failure;
				}
				//Actually execute decorator code:
				else if(DTFWhileNotCreative != null)
				{
					result = DTFWhileNotCreative(sender);
				}
				//Execute decorated child:
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			case 23: //Decorator: While Target Is Player
				//Execute decorator init callback:
				if(init && DIFWhileTargetIsPlayer != null && DIFWhileTargetIsPlayer(sender) == BehaveResult.Failure)
				{
					result = BehaveResult.Failure;
				}
				//Actually execute decorator code:
				else if(DTFWhileTargetIsPlayer != null)
				{
					result = DTFWhileTargetIsPlayer(sender);
				}
				//Execute decorated child:
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			case 18: //Decorator: While Not Angry
				//Execute decorator init callback:
				if(init && DIFWhileNotAngry != null && DIFWhileNotAngry(sender) == BehaveResult.Failure)
				{
					result = BehaveResult.Failure;
				}
				//Actually execute decorator code:
				else if(DTFWhileNotAngry != null)
				{
					result = DTFWhileNotAngry(sender);
				}
				//Execute decorated child:
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			case 22: //Decorator: While Target Is Mob
				//Execute decorator init callback:
				if(init && DIFWhileTargetIsMob != null && DIFWhileTargetIsMob(sender) == BehaveResult.Failure)
				{
					result = BehaveResult.Failure;
				}
				//Actually execute decorator code:
				else if(DTFWhileTargetIsMob != null)
				{
					result = DTFWhileTargetIsMob(sender);
				}
				//Execute decorated child:
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			case 16: //Decorator: While Alive
				//Execute decorator init callback:
				if(init && DIFWhileAlive != null && DIFWhileAlive(sender) == BehaveResult.Failure)
				{
					result = BehaveResult.Failure;
				}
				//Actually execute decorator code:
				else if(DTFWhileAlive != null)
				{
					result = DTFWhileAlive(sender);
				}
				//Execute decorated child:
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			default:
				// Result is Failure, so the calling node treats an unknown id like a failed action
				// or decorator.
				Resources.LogError("Tree evaluation error: Invalid ID: " + id);
				result = BehaveResult.Failure;
				break;
		}
		
		// Clearing these after every dispatch stops an id or parameter from carrying over into a
		// later call.
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0.0f;
		return result;
	}

	/// <summary>
	/// Resets one action or decorator id. A bound reset delegate replaces the default; otherwise
	/// sender.ActiveAgent.Reset(sender) runs, including for ids not listed. Unlike TickAgent, an
	/// unknown id is not logged. In this tree only decorator and action nodes call it, while
	/// composites and reference nodes reset their children directly.
	/// </summary>
	public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter)
	{
		activeID = id;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		
		switch(activeID)
		{
			case 11: //Action: Stop
				if(ARFStop != null)
				{
					ARFStop(sender);
					activeID = -1;
					// This early return skips the default agent reset below the switch.
					return;
				}
				break;
			case 10: //Action: Start Animation
				if(ARFStartAnimation != null)
				{
					ARFStartAnimation(sender);
					activeID = -1;
					return;
				}
				break;
			case 12: //Action: Wait
				if(ARFWait != null)
				{
					ARFWait(sender);
					activeID = -1;
					return;
				}
				break;
			case 13: //Action: Walk Random Dir
				if(ARFWalkRandomDir != null)
				{
					ARFWalkRandomDir(sender);
					activeID = -1;
					return;
				}
				break;
			case 6: //Action: (NPC) Look At Target
				if(ARFLookAtTarget != null)
				{
					ARFLookAtTarget(sender);
					activeID = -1;
					return;
				}
				break;
			case 4: //Action: Die Effect
				if(ARFDieEffect != null)
				{
					ARFDieEffect(sender);
					activeID = -1;
					return;
				}
				break;
			case 7: //Action: Notify Death
				if(ARFNotifyDeath != null)
				{
					ARFNotifyDeath(sender);
					activeID = -1;
					return;
				}
				break;
			case 1: //Action: Adjust Experience
				if(ARFAdjustExperience != null)
				{
					ARFAdjustExperience(sender);
					activeID = -1;
					return;
				}
				break;
			case 3: //Action: Destroy
				if(ARFDestroy != null)
				{
					ARFDestroy(sender);
					activeID = -1;
					return;
				}
				break;
			case 8: //Action: Seek Target
				if(ARFSeekTarget != null)
				{
					ARFSeekTarget(sender);
					activeID = -1;
					return;
				}
				break;
			case 2: //Action: Attack
				if(ARFAttack != null)
				{
					ARFAttack(sender);
					activeID = -1;
					return;
				}
				break;
			case 5: //Action: Evade Target
				if(ARFEvadeTarget != null)
				{
					ARFEvadeTarget(sender);
					activeID = -1;
					return;
				}
				break;
			case 9: //Action: Send Message
				if(ARFSendMessage != null)
				{
					ARFSendMessage(sender);
					activeID = -1;
					return;
				}
				break;
			case 15: //Decorator: Duration
				if(DRFDuration != null)
				{
					DRFDuration(sender);
					activeID = -1;
					return;
				}
				break;
			case 24: //Decorator: While Target Not In Range
				if(DRFWhileTargetNotInRange != null)
				{
					DRFWhileTargetNotInRange(sender);
					activeID = -1;
					return;
				}
				break;
			case 21: //Decorator: While Target In Range
				if(DRFWhileTargetInRange != null)
				{
					DRFWhileTargetInRange(sender);
					activeID = -1;
					return;
				}
				break;
			case 17: //Decorator: While Health
				if(DRFWhileHealth != null)
				{
					DRFWhileHealth(sender);
					activeID = -1;
					return;
				}
				break;
			case 20: //Decorator: While Not Health
				if(DRFWhileNotHealth != null)
				{
					DRFWhileNotHealth(sender);
					activeID = -1;
					return;
				}
				break;
			case 19: //Decorator: While Not Creative
				if(DRFWhileNotCreative != null)
				{
					DRFWhileNotCreative(sender);
					activeID = -1;
					return;
				}
				break;
			case 23: //Decorator: While Target Is Player
				if(DRFWhileTargetIsPlayer != null)
				{
					DRFWhileTargetIsPlayer(sender);
					activeID = -1;
					return;
				}
				break;
			case 18: //Decorator: While Not Angry
				if(DRFWhileNotAngry != null)
				{
					DRFWhileNotAngry(sender);
					activeID = -1;
					return;
				}
				break;
			case 22: //Decorator: While Target Is Mob
				if(DRFWhileTargetIsMob != null)
				{
					DRFWhileTargetIsMob(sender);
					activeID = -1;
					return;
				}
				break;
			case 16: //Decorator: While Alive
				if(DRFWhileAlive != null)
				{
					DRFWhileAlive(sender);
					activeID = -1;
					return;
				}
				break;
		}

		//Default reset behaviour (exlude composites):
		sender.ActiveAgent.Reset(sender);
		// Same clearing of id and parameters as at the end of TickAgent.
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0.0f;
	}
	
	/// <summary>
	/// Installs the init delegate for an action or decorator id, or clears it when given null. It
	/// returns false without storing anything for an id outside 1-13 and 15-24. The delegate takes
	/// effect on the next TickAgent call for that id with init true.
	/// </summary>
	public override bool SetInitForward(int id, TickForward init)
	{
		switch(id)
		{
			case 11:
				AIFStop = init;
				break;
			case 10:
				AIFStartAnimation = init;
				break;
			case 12:
				AIFWait = init;
				break;
			case 13:
				AIFWalkRandomDir = init;
				break;
			case 6:
				AIFLookAtTarget = init;
				break;
			case 4:
				AIFDieEffect = init;
				break;
			case 7:
				AIFNotifyDeath = init;
				break;
			case 1:
				AIFAdjustExperience = init;
				break;
			case 3:
				AIFDestroy = init;
				break;
			case 8:
				AIFSeekTarget = init;
				break;
			case 2:
				AIFAttack = init;
				break;
			case 5:
				AIFEvadeTarget = init;
				break;
			case 9:
				AIFSendMessage = init;
				break;
			case 15:
				DIFDuration = init;
				break;
			case 24:
				DIFWhileTargetNotInRange = init;
				break;
			case 21:
				DIFWhileTargetInRange = init;
				break;
			case 17:
				DIFWhileHealth = init;
				break;
			case 20:
				DIFWhileNotHealth = init;
				break;
			case 19:
				DIFWhileNotCreative = init;
				break;
			case 23:
				DIFWhileTargetIsPlayer = init;
				break;
			case 18:
				DIFWhileNotAngry = init;
				break;
			case 22:
				DIFWhileTargetIsMob = init;
				break;
			case 16:
				DIFWhileAlive = init;
				break;
			default:
				return false;
		}
		
		return true;
	}
	
	/// <summary>
	/// Installs or clears the tick delegate for an id, with the same id rules as SetInitForward. A
	/// bound delegate replaces sender.ActiveAgent.Tick for that id.
	/// </summary>
	public override bool SetTickForward(int id, TickForward tick)
	{
		switch(id)
		{
			case 11:
				ATFStop = tick;
				break;
			case 10:
				ATFStartAnimation = tick;
				break;
			case 12:
				ATFWait = tick;
				break;
			case 13:
				ATFWalkRandomDir = tick;
				break;
			case 6:
				ATFLookAtTarget = tick;
				break;
			case 4:
				ATFDieEffect = tick;
				break;
			case 7:
				ATFNotifyDeath = tick;
				break;
			case 1:
				ATFAdjustExperience = tick;
				break;
			case 3:
				ATFDestroy = tick;
				break;
			case 8:
				ATFSeekTarget = tick;
				break;
			case 2:
				ATFAttack = tick;
				break;
			case 5:
				ATFEvadeTarget = tick;
				break;
			case 9:
				ATFSendMessage = tick;
				break;
			case 15:
				DTFDuration = tick;
				break;
			case 24:
				DTFWhileTargetNotInRange = tick;
				break;
			case 21:
				DTFWhileTargetInRange = tick;
				break;
			case 17:
				DTFWhileHealth = tick;
				break;
			case 20:
				DTFWhileNotHealth = tick;
				break;
			case 19:
				DTFWhileNotCreative = tick;
				break;
			case 23:
				DTFWhileTargetIsPlayer = tick;
				break;
			case 18:
				DTFWhileNotAngry = tick;
				break;
			case 22:
				DTFWhileTargetIsMob = tick;
				break;
			case 16:
				DTFWhileAlive = tick;
				break;
			default:
				return false;
		}
		
		return true;
	}

	/// <summary>
	/// Installs or clears the reset delegate for an id; ResetAgent uses it in place of
	/// sender.ActiveAgent.Reset.
	/// </summary>
	public override bool SetResetForward(int id, ResetForward reset)
	{
		switch(id)
		{
			case 11:
				ARFStop = reset;
				break;
			case 10:
				ARFStartAnimation = reset;
				break;
			case 12:
				ARFWait = reset;
				break;
			case 13:
				ARFWalkRandomDir = reset;
				break;
			case 6:
				ARFLookAtTarget = reset;
				break;
			case 4:
				ARFDieEffect = reset;
				break;
			case 7:
				ARFNotifyDeath = reset;
				break;
			case 1:
				ARFAdjustExperience = reset;
				break;
			case 3:
				ARFDestroy = reset;
				break;
			case 8:
				ARFSeekTarget = reset;
				break;
			case 2:
				ARFAttack = reset;
				break;
			case 5:
				ARFEvadeTarget = reset;
				break;
			case 9:
				ARFSendMessage = reset;
				break;
			case 15:
				DRFDuration = reset;
				break;
			case 24:
				DRFWhileTargetNotInRange = reset;
				break;
			case 21:
				DRFWhileTargetInRange = reset;
				break;
			case 17:
				DRFWhileHealth = reset;
				break;
			case 20:
				DRFWhileNotHealth = reset;
				break;
			case 19:
				DRFWhileNotCreative = reset;
				break;
			case 23:
				DRFWhileTargetIsPlayer = reset;
				break;
			case 18:
				DRFWhileNotAngry = reset;
				break;
			case 22:
				DRFWhileTargetIsMob = reset;
				break;
			case 16:
				DRFWhileAlive = reset;
				break;
			default:
				return false;
		}
		
		return true;
	}

	/// <summary>
	/// Pairs each of the 23 action and decorator ids with a name string and hands them, one call
	/// per id, to the three-argument ReflectForwards overload. A null target binds nothing.
	/// </summary>
	public override void ReflectForwards(object target)
	{
		if(target != null)
		{
			ReflectForwards(target, 11, "StopAction");
			ReflectForwards(target, 10, "StartAnimationAction");
			ReflectForwards(target, 12, "WaitAction");
			ReflectForwards(target, 13, "WalkRandomDirAction");
			ReflectForwards(target, 6, "LookAtTargetAction");
			ReflectForwards(target, 4, "DieEffectAction");
			ReflectForwards(target, 7, "NotifyDeathAction");
			ReflectForwards(target, 1, "AdjustExperienceAction");
			ReflectForwards(target, 3, "DestroyAction");
			ReflectForwards(target, 8, "SeekTargetAction");
			ReflectForwards(target, 2, "AttackAction");
			ReflectForwards(target, 5, "EvadeTargetAction");
			ReflectForwards(target, 9, "SendMessageAction");
			ReflectForwards(target, 15, "DurationDecorator");
			ReflectForwards(target, 24, "WhileTargetNotInRangeDecorator");
			ReflectForwards(target, 21, "WhileTargetInRangeDecorator");
			ReflectForwards(target, 17, "WhileHealthDecorator");
			ReflectForwards(target, 20, "WhileNotHealthDecorator");
			ReflectForwards(target, 19, "WhileNotCreativeDecorator");
			ReflectForwards(target, 23, "WhileTargetIsPlayerDecorator");
			ReflectForwards(target, 18, "WhileNotAngryDecorator");
			ReflectForwards(target, 22, "WhileTargetIsMobDecorator");
			ReflectForwards(target, 16, "WhileAliveDecorator");
		}
	}

	/// <summary>
	/// Root Sequence[0]: child 0 is While Alive (Tick18) and child 1 is the subtree ref17 (Tick17).
	/// A child Success advances idx0 but returns Running, so the next child runs on the following
	/// tick. Example: on tick 1 Tick18 succeeds, idx0 becomes 1 and Running is returned; on tick 2
	/// Tick17 succeeds, idx0 becomes 2, Reset0 runs and Success is returned.
	/// </summary>
	private BehaveResult Tick0(Tree sender)
	{
		// Marks the node as ticked, so a later Reset0 knows there is state to clear.
		rst0 = true;
		SetActiveComponent(0);
		BehaveResult result;
		switch(idx0)
		{
			case 0:
				result = Tick18(sender);
				break;
			case 1:
				result = Tick17(sender);
				break;
			// Guard for idx0 outside 0..1: the sequence resets and fails instead of ticking
			// nothing.
			default:
				Reset0(sender);
				return BehaveResult.Failure;
		}
		
		switch(result)
		{
			case BehaveResult.Success: //Proceed with next child (...or succeed if none left)...
				idx0++;
				if(idx0 >= 2)
				{
					Reset0(sender);
					return BehaveResult.Success;
				}
				return BehaveResult.Running;
			// A single failing child fails the whole sequence and puts idx0 back to 0, so the next
			// tick starts again at While Alive.
			case BehaveResult.Failure: //Sequence fails after any child failed:
				Reset0(sender);
				return BehaveResult.Failure;
			default:
				return BehaveResult.Running;
		}
	}
	
	/// <summary>
	/// Returns idx0 to 0 and resets both children, each of which skips itself if already clean.
	/// Clearing rst0 last makes a second Reset0 do nothing.
	/// </summary>
	private void Reset0(Tree sender)
	{
		if(!rst0)
		{ return; }
		
		idx0 = 0;
		Reset18(sender);
		Reset17(sender);
		rst0 = false;
	}

	/// <summary>
	/// Sequence[1] under While Alive: While Not Creative (Tick2), then subtree ref16 (Tick16), one
	/// child per tick like Sequence[0].
	/// </summary>
	private BehaveResult Tick1(Tree sender)
	{
		rst1 = true;
		SetActiveComponent(1);
		BehaveResult result;
		switch(idx1)
		{
			case 0:
				result = Tick2(sender);
				break;
			case 1:
				result = Tick16(sender);
				break;
			default:
				Reset1(sender);
				return BehaveResult.Failure;
		}
		
		switch(result)
		{
			case BehaveResult.Success: //Proceed with next child (...or succeed if none left)...
				idx1++;
				if(idx1 >= 2)
				{
					Reset1(sender);
					return BehaveResult.Success;
				}
				return BehaveResult.Running;
			case BehaveResult.Failure: //Sequence fails after any child failed:
				Reset1(sender);
				return BehaveResult.Failure;
			default:
				return BehaveResult.Running;
		}
	}
	
	private void Reset1(Tree sender)
	{
		if(!rst1)
		{ return; }
		
		idx1 = 0;
		Reset2(sender);
		Reset16(sender);
		rst1 = false;
	}

	/// <summary>
	/// Decorator While Not Creative (id 19) around Sequence[3]. On Success from TickAgent it ticks
	/// the child and passes on a finished result after resetting itself. On Failure it skips the
	/// child and reports Success. On any other result it keeps ticking the child but stays Running
	/// itself, even when the child finishes.
	/// </summary>
	private BehaveResult Tick2(Tree sender)
	{
		rst2 = true;
		SetActiveComponent(2);
		// TickAgent is called on sender, the tree passed into Tick, which need not be this
		// instance. Subtrees here are ticked with that same sender, so the sender's delegates and
		// agent handle the ids.
		BehaveResult behaviour = sender.TickAgent(19, init2, sender, string.Empty, 0.0f);
		// Set after TickAgent returns, so delegates invoked during the call still see the previous
		// value.
		sender.LastTickedDecorator = 19;
		switch(behaviour)
		{
			case BehaveResult.Success: //Execute child:
				switch(Tick3(sender))
				{
					case BehaveResult.Success:
						Reset2(sender);
						return BehaveResult.Success;
					case BehaveResult.Failure:
						Reset2(sender);
						return BehaveResult.Failure;
					default:
						// With init2 false, the next TickAgent call for id 19 is not treated as a
						// first tick.
						init2 = false;
						return BehaveResult.Running;
				}
			case BehaveResult.Failure: //Skip child:
				Reset2(sender);
				// A failed condition counts as success for the parent sequence: the child is
				// skipped, not failed.
				return BehaveResult.Success;
			default:
				switch(Tick3(sender))
				{
					case BehaveResult.Success:
					case BehaveResult.Failure: //Reset terminated child to recalculate decorator next tick!
						// Only the child is reset here, not the decorator. init2 stays false and
						// the decorator stays Running while the child starts over on the next
						// tick.
						Reset3(sender);
						break;
				}
				init2 = false;
				return BehaveResult.Running;
		}
	}
	
	/// <summary>
	/// Resets the decorator by setting init2 back to true, resetting id 19 through ResetAgent, and
	/// then resetting the child.
	/// </summary>
	private void Reset2(Tree sender)
	{
		if(!rst2)
		{ return; }
		
		init2 = true;
		// Passes the same empty string and zero float as Tick2, so a reset delegate sees matching
		// parameters.
		sender.ResetAgent(19, sender, string.Empty, 0.0f);
		Reset3(sender);
		rst2 = false;
	}

	/// <summary>
	/// Sequence[3]: While Target Is Player (Tick4), then While Target Is Mob (Tick14). Unlike the
	/// other sequences, it starts the next child in the same tick.
	/// </summary>
	private BehaveResult Tick3(Tree sender)
	{
		rst3 = true;
		SetActiveComponent(3);
		BehaveResult result;
		switch(idx3)
		{
			case 0:
				result = Tick4(sender);
				break;
			case 1:
				result = Tick14(sender);
				break;
			default:
				Reset3(sender);
				return BehaveResult.Failure;
		}
		
		switch(result)
		{
			case BehaveResult.Success: //Proceed with next child right away (...or succeed if none left)...
				idx3++;
				if(idx3 >= 2)
				{
					Reset3(sender);
					return BehaveResult.Success;
				}
				// Recursing runs the next child immediately. Example: Tick4 succeeds, idx3 becomes
				// 1, and Tick3 re-enters and runs Tick14. If that also succeeds, idx3 reaches 2
				// and the sequence succeeds within one tick. Recursion depth is bounded by the two
				// children.
				return Tick3(sender);
			case BehaveResult.Failure: //Sequence fails after any child failed:
				Reset3(sender);
				return BehaveResult.Failure;
			default:
				return BehaveResult.Running;
		}
	}
	
	private void Reset3(Tree sender)
	{
		if(!rst3)
		{ return; }
		
		idx3 = 0;
		Reset4(sender);
		Reset14(sender);
		rst3 = false;
	}

	/// <summary>
	/// While Target Is Player (id 23) around Sequence[5], with the same decorator pattern as Tick2.
	/// If the check fails, Tick4 returns Success and Sequence[3] goes straight on to Tick14 in this
	/// tick.
	/// </summary>
	private BehaveResult Tick4(Tree sender)
	{
		rst4 = true;
		SetActiveComponent(4);
		BehaveResult behaviour = sender.TickAgent(23, init4, sender, string.Empty, 0.0f);
		sender.LastTickedDecorator = 23;
		switch(behaviour)
		{
			case BehaveResult.Success: //Execute child:
				switch(Tick5(sender))
				{
					case BehaveResult.Success:
						Reset4(sender);
						return BehaveResult.Success;
					case BehaveResult.Failure:
						Reset4(sender);
						return BehaveResult.Failure;
					default:
						init4 = false;
						return BehaveResult.Running;
				}
			case BehaveResult.Failure: //Skip child:
				Reset4(sender);
				return BehaveResult.Success;
			default:
				switch(Tick5(sender))
				{
					case BehaveResult.Success:
					case BehaveResult.Failure: //Reset terminated child to recalculate decorator next tick!
						Reset5(sender);
						break;
				}
				init4 = false;
				return BehaveResult.Running;
		}
	}
	
	private void Reset4(Tree sender)
	{
		if(!rst4)
		{ return; }
		
		init4 = true;
		sender.ResetAgent(23, sender, string.Empty, 0.0f);
		Reset5(sender);
		rst4 = false;
	}

	/// <summary>
	/// Sequence[5] with three children: While Not Angry (Tick6), the Send Message action (Tick12),
	/// then subtree ref13 (Tick13). Each Success returns Running, so it needs at least three ticks
	/// to succeed.
	/// </summary>
	private BehaveResult Tick5(Tree sender)
	{
		rst5 = true;
		SetActiveComponent(5);
		BehaveResult result;
		switch(idx5)
		{
			case 0:
				result = Tick6(sender);
				break;
			case 1:
				result = Tick12(sender);
				break;
			case 2:
				result = Tick13(sender);
				break;
			default:
				Reset5(sender);
				return BehaveResult.Failure;
		}
		
		switch(result)
		{
			case BehaveResult.Success: //Proceed with next child (...or succeed if none left)...
				idx5++;
				// Example: over three successful ticks idx5 goes 1, 2, 3; at 3 the sequence resets
				// and returns Success.
				if(idx5 >= 3)
				{
					Reset5(sender);
					return BehaveResult.Success;
				}
				return BehaveResult.Running;
			case BehaveResult.Failure: //Sequence fails after any child failed:
				Reset5(sender);
				return BehaveResult.Failure;
			default:
				return BehaveResult.Running;
		}
	}
	
	private void Reset5(Tree sender)
	{
		if(!rst5)
		{ return; }
		
		idx5 = 0;
		Reset6(sender);
		Reset12(sender);
		Reset13(sender);
		rst5 = false;
	}

	/// <summary>
	/// While Not Angry (id 18) around Sequence[7], with the same decorator pattern as Tick2.
	/// </summary>
	private BehaveResult Tick6(Tree sender)
	{
		rst6 = true;
		SetActiveComponent(6);
		BehaveResult behaviour = sender.TickAgent(18, init6, sender, string.Empty, 0.0f);
		sender.LastTickedDecorator = 18;
		switch(behaviour)
		{
			case BehaveResult.Success: //Execute child:
				switch(Tick7(sender))
				{
					case BehaveResult.Success:
						Reset6(sender);
						return BehaveResult.Success;
					case BehaveResult.Failure:
						Reset6(sender);
						return BehaveResult.Failure;
					default:
						init6 = false;
						return BehaveResult.Running;
				}
			case BehaveResult.Failure: //Skip child:
				Reset6(sender);
				return BehaveResult.Success;
			default:
				switch(Tick7(sender))
				{
					case BehaveResult.Success:
					case BehaveResult.Failure: //Reset terminated child to recalculate decorator next tick!
						Reset7(sender);
						break;
				}
				init6 = false;
				return BehaveResult.Running;
		}
	}
	
	private void Reset6(Tree sender)
	{
		if(!rst6)
		{ return; }
		
		init6 = true;
		sender.ResetAgent(18, sender, string.Empty, 0.0f);
		Reset7(sender);
		rst6 = false;
	}

	/// <summary>
	/// Sequence[7]: While Target Not In Range (Tick8), then While Target In Range (Tick10), one
	/// child per tick.
	/// </summary>
	private BehaveResult Tick7(Tree sender)
	{
		rst7 = true;
		SetActiveComponent(7);
		BehaveResult result;
		switch(idx7)
		{
			case 0:
				result = Tick8(sender);
				break;
			case 1:
				result = Tick10(sender);
				break;
			default:
				Reset7(sender);
				return BehaveResult.Failure;
		}
		
		switch(result)
		{
			case BehaveResult.Success: //Proceed with next child (...or succeed if none left)...
				idx7++;
				if(idx7 >= 2)
				{
					Reset7(sender);
					return BehaveResult.Success;
				}
				return BehaveResult.Running;
			case BehaveResult.Failure: //Sequence fails after any child failed:
				Reset7(sender);
				return BehaveResult.Failure;
			default:
				return BehaveResult.Running;
		}
	}
	
	private void Reset7(Tree sender)
	{
		if(!rst7)
		{ return; }
		
		idx7 = 0;
		Reset8(sender);
		Reset10(sender);
		rst7 = false;
	}

	/// <summary>
	/// While Target Not In Range (id 24) around subtree ref9; if the check fails, the subtree is
	/// skipped and the sequence advances.
	/// </summary>
	private BehaveResult Tick8(Tree sender)
	{
		rst8 = true;
		SetActiveComponent(8);
		// Passes 3.0 as the float parameter, and Reset8 passes the same value to ResetAgent.
		BehaveResult behaviour = sender.TickAgent(24, init8, sender, string.Empty, 3.0f);
		sender.LastTickedDecorator = 24;
		switch(behaviour)
		{
			case BehaveResult.Success: //Execute child:
				switch(Tick9(sender))
				{
					case BehaveResult.Success:
						Reset8(sender);
						return BehaveResult.Success;
					case BehaveResult.Failure:
						Reset8(sender);
						return BehaveResult.Failure;
					default:
						init8 = false;
						return BehaveResult.Running;
				}
			case BehaveResult.Failure: //Skip child:
				Reset8(sender);
				return BehaveResult.Success;
			default:
				switch(Tick9(sender))
				{
					case BehaveResult.Success:
					case BehaveResult.Failure: //Reset terminated child to recalculate decorator next tick!
						Reset9(sender);
						break;
				}
				init8 = false;
				return BehaveResult.Running;
		}
	}
	
	private void Reset8(Tree sender)
	{
		if(!rst8)
		{ return; }
		
		init8 = true;
		sender.ResetAgent(24, sender, string.Empty, 3.0f);
		Reset9(sender);
		rst8 = false;
	}

	/// <summary>
	/// Reference node: ticks subtree ref9 with the sender's agent and data and returns its result
	/// unchanged. A finished result resets the subtree so it starts fresh next time.
	/// </summary>
	private BehaveResult Tick9(Tree sender)
	{
		rst9 = true;
		SetActiveComponent(9);
		BehaveResult bhvr = ref9.Tick(sender.ActiveAgent, sender, sender.ActiveData);
		// Running passes through without a reset, so the subtree resumes from its own state on the
		// next tick.
		switch(bhvr)
		{
			case BehaveResult.Success:
			case BehaveResult.Failure:
				Reset9(sender);
				break;
		}
		
		return bhvr;
	}
	
	/// <summary>
	/// ref9.Reset is skipped when the subtree is already clean or has never been ticked.
	/// </summary>
	private void Reset9(Tree sender)
	{
		if(!rst9)
		{ return; }
		
		ref9.Reset(sender.ActiveAgent, sender, sender.ActiveData);
		rst9 = false;
	}

	/// <summary>
	/// While Target In Range (id 21) around subtree ref11, with the same 3.0 float parameter as
	/// Tick8.
	/// </summary>
	private BehaveResult Tick10(Tree sender)
	{
		rst10 = true;
		SetActiveComponent(10);
		BehaveResult behaviour = sender.TickAgent(21, init10, sender, string.Empty, 3.0f);
		sender.LastTickedDecorator = 21;
		switch(behaviour)
		{
			case BehaveResult.Success: //Execute child:
				switch(Tick11(sender))
				{
					case BehaveResult.Success:
						Reset10(sender);
						return BehaveResult.Success;
					case BehaveResult.Failure:
						Reset10(sender);
						return BehaveResult.Failure;
					default:
						init10 = false;
						return BehaveResult.Running;
				}
			case BehaveResult.Failure: //Skip child:
				Reset10(sender);
				return BehaveResult.Success;
			default:
				switch(Tick11(sender))
				{
					case BehaveResult.Success:
					case BehaveResult.Failure: //Reset terminated child to recalculate decorator next tick!
						Reset11(sender);
						break;
				}
				init10 = false;
				return BehaveResult.Running;
		}
	}
	
	private void Reset10(Tree sender)
	{
		if(!rst10)
		{ return; }
		
		init10 = true;
		sender.ResetAgent(21, sender, string.Empty, 3.0f);
		Reset11(sender);
		rst10 = false;
	}

	/// <summary>
	/// Subtree ref11, handled like Tick9.
	/// </summary>
	private BehaveResult Tick11(Tree sender)
	{
		rst11 = true;
		SetActiveComponent(11);
		BehaveResult bhvr = ref11.Tick(sender.ActiveAgent, sender, sender.ActiveData);
		switch(bhvr)
		{
			case BehaveResult.Success:
			case BehaveResult.Failure:
				Reset11(sender);
				break;
		}
		
		return bhvr;
	}
	
	private void Reset11(Tree sender)
	{
		if(!rst11)
		{ return; }
		
		ref11.Reset(sender.ActiveAgent, sender, sender.ActiveData);
		rst11 = false;
	}

	/// <summary>
	/// Action node for Send Message (id 9) with string parameter "ChangeNameColor";
	/// LastTickedAction records 9 after the call.
	/// </summary>
	private BehaveResult Tick12(Tree sender)
	{
		rst12 = true;
		SetActiveComponent(12);
		BehaveResult bhvr = sender.TickAgent(9, init12, sender, "ChangeNameColor", 0.000000f);
		sender.LastTickedAction = 9;
		// init12 is true after any finished result and false while Running. Example: Running
		// leaves it false for the next tick, Success sets it back to true, and Reset12 also sets
		// it to true.
		init12 = !(bhvr == BehaveResult.Running);
		
		switch(bhvr)
		{
			case BehaveResult.Success:
			case BehaveResult.Failure:
				Reset12(sender);
				break;
		}
		
		return bhvr;
	}
	
	/// <summary>
	/// Re-arms init12 and resets action id 9 with the same parameters used in Tick12.
	/// </summary>
	private void Reset12(Tree sender)
	{
		if(!rst12)
		{ return; }
		
		init12 = true;
		sender.ResetAgent(9, sender, "ChangeNameColor", 0.000000f);
		rst12 = false;
	}

	/// <summary>
	/// Subtree ref13, third child of Sequence[5].
	/// </summary>
	private BehaveResult Tick13(Tree sender)
	{
		rst13 = true;
		SetActiveComponent(13);
		BehaveResult bhvr = ref13.Tick(sender.ActiveAgent, sender, sender.ActiveData);
		switch(bhvr)
		{
			case BehaveResult.Success:
			case BehaveResult.Failure:
				Reset13(sender);
				break;
		}
		
		return bhvr;
	}
	
	private void Reset13(Tree sender)
	{
		if(!rst13)
		{ return; }
		
		ref13.Reset(sender.ActiveAgent, sender, sender.ActiveData);
		rst13 = false;
	}

	/// <summary>
	/// While Target Is Mob (id 22) around subtree ref15, second child of Sequence[3].
	/// </summary>
	private BehaveResult Tick14(Tree sender)
	{
		rst14 = true;
		SetActiveComponent(14);
		BehaveResult behaviour = sender.TickAgent(22, init14, sender, string.Empty, 0.0f);
		sender.LastTickedDecorator = 22;
		switch(behaviour)
		{
			case BehaveResult.Success: //Execute child:
				switch(Tick15(sender))
				{
					case BehaveResult.Success:
						Reset14(sender);
						return BehaveResult.Success;
					case BehaveResult.Failure:
						Reset14(sender);
						return BehaveResult.Failure;
					default:
						init14 = false;
						return BehaveResult.Running;
				}
			case BehaveResult.Failure: //Skip child:
				Reset14(sender);
				return BehaveResult.Success;
			default:
				switch(Tick15(sender))
				{
					case BehaveResult.Success:
					case BehaveResult.Failure: //Reset terminated child to recalculate decorator next tick!
						Reset15(sender);
						break;
				}
				init14 = false;
				return BehaveResult.Running;
		}
	}
	
	private void Reset14(Tree sender)
	{
		if(!rst14)
		{ return; }
		
		init14 = true;
		sender.ResetAgent(22, sender, string.Empty, 0.0f);
		Reset15(sender);
		rst14 = false;
	}

	/// <summary>
	/// Subtree ref15, a separate instance of the same tree type as ref13.
	/// </summary>
	private BehaveResult Tick15(Tree sender)
	{
		rst15 = true;
		SetActiveComponent(15);
		BehaveResult bhvr = ref15.Tick(sender.ActiveAgent, sender, sender.ActiveData);
		switch(bhvr)
		{
			case BehaveResult.Success:
			case BehaveResult.Failure:
				Reset15(sender);
				break;
		}
		
		return bhvr;
	}
	
	private void Reset15(Tree sender)
	{
		if(!rst15)
		{ return; }
		
		ref15.Reset(sender.ActiveAgent, sender, sender.ActiveData);
		rst15 = false;
	}

	/// <summary>
	/// Subtree ref16, second child of Sequence[1]; it runs only after While Not Creative has
	/// succeeded or been skipped on an earlier tick.
	/// </summary>
	private BehaveResult Tick16(Tree sender)
	{
		rst16 = true;
		SetActiveComponent(16);
		BehaveResult bhvr = ref16.Tick(sender.ActiveAgent, sender, sender.ActiveData);
		switch(bhvr)
		{
			case BehaveResult.Success:
			case BehaveResult.Failure:
				Reset16(sender);
				break;
		}
		
		return bhvr;
	}
	
	private void Reset16(Tree sender)
	{
		if(!rst16)
		{ return; }
		
		ref16.Reset(sender.ActiveAgent, sender, sender.ActiveData);
		rst16 = false;
	}

	/// <summary>
	/// Subtree ref17, second child of the root sequence; it runs only after the While Alive branch
	/// has succeeded on an earlier tick.
	/// </summary>
	private BehaveResult Tick17(Tree sender)
	{
		rst17 = true;
		SetActiveComponent(17);
		BehaveResult bhvr = ref17.Tick(sender.ActiveAgent, sender, sender.ActiveData);
		switch(bhvr)
		{
			case BehaveResult.Success:
			case BehaveResult.Failure:
				Reset17(sender);
				break;
		}
		
		return bhvr;
	}
	
	private void Reset17(Tree sender)
	{
		if(!rst17)
		{ return; }
		
		ref17.Reset(sender.ActiveAgent, sender, sender.ActiveData);
		rst17 = false;
	}

	/// <summary>
	/// While Alive (id 16) around Sequence[1], first child of the root. If the check fails, the
	/// branch is skipped and Sequence[0] advances to ref17 on its next tick.
	/// </summary>
	private BehaveResult Tick18(Tree sender)
	{
		rst18 = true;
		SetActiveComponent(18);
		BehaveResult behaviour = sender.TickAgent(16, init18, sender, string.Empty, 0.0f);
		sender.LastTickedDecorator = 16;
		switch(behaviour)
		{
			case BehaveResult.Success: //Execute child:
				switch(Tick1(sender))
				{
					case BehaveResult.Success:
						Reset18(sender);
						return BehaveResult.Success;
					case BehaveResult.Failure:
						Reset18(sender);
						return BehaveResult.Failure;
					default:
						init18 = false;
						return BehaveResult.Running;
				}
			case BehaveResult.Failure: //Skip child:
				Reset18(sender);
				return BehaveResult.Success;
			default:
				// While the decorator reports Running, a finished Sequence[1] is reset so it
				// restarts from While Not Creative on the next tick.
				switch(Tick1(sender))
				{
					case BehaveResult.Success:
					case BehaveResult.Failure: //Reset terminated child to recalculate decorator next tick!
						Reset1(sender);
						break;
				}
				init18 = false;
				return BehaveResult.Running;
		}
	}
	
	/// <summary>
	/// Resets decorator id 16 and then Sequence[1], with everything below it.
	/// </summary>
	private void Reset18(Tree sender)
	{
		if(!rst18)
		{ return; }
		
		init18 = true;
		sender.ResetAgent(16, sender, string.Empty, 0.0f);
		Reset1(sender);
		rst18 = false;
	}
}
