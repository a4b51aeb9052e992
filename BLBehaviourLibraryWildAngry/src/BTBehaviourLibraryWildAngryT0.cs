/*
 * Runs one behaviour tree for an agent by sending its numbered actions and decorators to delegates
 * bound per id, or to the agent itself when no delegate is bound. It also owns the subtree
 * instances that the branch code ticks. Tick publishes the agent and data for the length of the
 * call, runs Tick0, then clears them again. A Reset called during that window is only flagged in
 * resetRequest, and Tick runs it once Tick0 has returned. TickAgent and ResetAgent are the
 * per-node entry points that the branch code calls through sender. The delegates they use come
 * from SetInitForward, SetTickForward and SetResetForward, or from ReflectForwards, which the
 * constructor runs against the agent unless reflectAgent is false.
 */
using System;
using Behave.Runtime;

public partial class BTBehaviourLibraryWildAngryT0 : Tree
{
	/// <summary>
	/// Float parameter of the node call in progress. It is set on entry to TickAgent and
	/// ResetAgent, set back to 0 when TickAgent finishes and on ResetAgent's fallback path, and
	/// read through ActiveFloatParameter.
	/// </summary>
	private float activeFloatParameter;
	/// <summary>
	/// Agent and data of the current Tick or Reset call, exposed through ActiveAgent and
	/// ActiveData. Both are null between calls.
	/// </summary>
	private IAgent activeAgent;
	private object activeData;
	/// <summary>
	/// Subtree of the component last entered, as chosen by SetActiveComponent; null when that
	/// component is not a subtree node.
	/// </summary>
	private Tree activeReferenceTree;

	/// <summary>
	/// Time read from Behave.Runtime.Resources at the start of each Tick.
	/// </summary>
	private float lastTickTime;
	/// <summary>
	/// Integer form of whichever action or decorator id was written last through LastTickedAction
	/// or LastTickedDecorator.
	/// </summary>
	private int lastTicked;
	/// <summary>
	/// True only while Tick0 runs. Reset checks it and defers itself instead of rewinding branch
	/// state in the middle of a traversal.
	/// </summary>
	private bool tickActive;
	/// <summary>
	/// Set when Reset arrives during a tick. Tick checks it after Tick0 returns and runs the reset
	/// then.
	/// </summary>
	private bool resetRequest;
	/// <summary>
	/// Copy of the init flag passed to the latest TickAgent call.
	/// </summary>
	private bool init;

	/// <summary>
	/// Each action has three delegates. AIF runs on a node's first tick and can fail it, ATF takes
	/// the place of the agent's own Tick, and ARF takes the place of the agent's Reset. All stay
	/// null until bound through the Set*Forward methods or ReflectForwards.
	/// </summary>
	private TickForward AIFStop;
	private TickForward ATFStop;
	private ResetForward ARFStop;
	private TickForward AIFStartAnimation;
	private TickForward ATFStartAnimation;
	private ResetForward ARFStartAnimation;
	private TickForward AIFWait;
	private TickForward ATFWait;
	private ResetForward ARFWait;
	private TickForward AIFRandomRotate;
	private TickForward ATFRandomRotate;
	private ResetForward ARFRandomRotate;
	private TickForward AIFWalkRandomDir;
	private TickForward ATFWalkRandomDir;
	private ResetForward ARFWalkRandomDir;
	private TickForward AIFSeekTarget;
	private TickForward ATFSeekTarget;
	private ResetForward ARFSeekTarget;
	private TickForward AIFAttack;
	private TickForward ATFAttack;
	private ResetForward ARFAttack;
	private TickForward AIFEvadeTarget;
	private TickForward ATFEvadeTarget;
	private ResetForward ARFEvadeTarget;
	private TickForward AIFDieEffect;
	private TickForward ATFDieEffect;
	private ResetForward ARFDieEffect;
	private TickForward AIFNotifyDeath;
	private TickForward ATFNotifyDeath;
	private ResetForward ARFNotifyDeath;
	private TickForward AIFAdjustExperience;
	private TickForward ATFAdjustExperience;
	private ResetForward ARFAdjustExperience;
	private TickForward AIFDestroy;
	private TickForward ATFDestroy;
	private ResetForward ARFDestroy;
	/// <summary>
	/// The same three-delegate scheme is used for the seven decorators, whose ids lie between 16
	/// and 25.
	/// </summary>
	private TickForward DIFDuration;
	private TickForward DTFDuration;
	private ResetForward DRFDuration;
	private TickForward DIFWhileAlive;
	private TickForward DTFWhileAlive;
	private ResetForward DRFWhileAlive;
	private TickForward DIFWhileNotCreative;
	private TickForward DTFWhileNotCreative;
	private ResetForward DRFWhileNotCreative;
	private TickForward DIFWhileTargetNotInRange;
	private TickForward DTFWhileTargetNotInRange;
	private ResetForward DRFWhileTargetNotInRange;
	private TickForward DIFWhileTargetInRange;
	private TickForward DTFWhileTargetInRange;
	private ResetForward DRFWhileTargetInRange;
	private TickForward DIFWhileHealth;
	private TickForward DTFWhileHealth;
	private ResetForward DRFWhileHealth;
	private TickForward DIFWhileNotHealth;
	private TickForward DTFWhileNotHealth;
	private ResetForward DRFWhileNotHealth;


	/// <summary>
	/// Initializes a new instance of the class behave tree.
	/// </summary>
	internal BTBehaviourLibraryWildAngryT0(IAgent agent, bool reflectAgent)
	{
		#region Set initial custom values

		// Idle state: no component, no node id, an empty string parameter, and Unknown for the
		// context, last action and last decorator.
		activeComponent = -1;
		activeID = -1;
		activeStringParameter = string.Empty;
		activeContext = BLBehaviourLibraryWildAngry.ContextType.Unknown;
		lastTickedAction = BLBehaviourLibraryWildAngry.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibraryWildAngry.DecoratorType.Unknown;
		#endregion


		// Every conditional decorator starts with its init flag set, so its first TickAgent call
		// passes init as true and runs the init delegate. The Reset methods of the decorator nodes
		// set the flags back to true.
		init1 = true;
		init3 = true;
		init5 = true;
		// Subtree instances owned by this tree, one per reference node. ref6 and ref13 are two
		// separate T4 instances, so each keeps its own running state.
		ref6 = new BTBehaviourLibraryWildAngryT4();
		init7 = true;
		init9 = true;
		ref10 = new BTBehaviourLibraryWildAngryT1();
		init11 = true;
		ref12 = new BTBehaviourLibraryWildAngryT3();
		ref13 = new BTBehaviourLibraryWildAngryT4();
		ref14 = new BTBehaviourLibraryWildAngryT2();
		// Runtime core setup runs first, then the base Init with the agent, then, if reflectAgent
		// is true, binding of delegates from the agent's methods by name.
		Behave.Runtime.Core.Init();

		Init(agent);
		if (reflectAgent) ReflectForwards(agent);
	}

	/// <summary>
	/// Component id last passed to SetActiveComponent, from 0 for the root sequence to 14 for the
	/// last subtree node; it is -1 before the first tick.
	/// </summary>
	private int activeComponent;

	/// <summary>
	/// Node id currently inside TickAgent or ResetAgent, and -1 at other times.
	/// </summary>
	private int activeID = -1;
	private string activeStringParameter = string.Empty;
	private BLBehaviourLibraryWildAngry.ContextType activeContext = BLBehaviourLibraryWildAngry.ContextType.Unknown;

	private BLBehaviourLibraryWildAngry.ActionType lastTickedAction = BLBehaviourLibraryWildAngry.ActionType.Unknown;
	private BLBehaviourLibraryWildAngry.DecoratorType lastTickedDecorator = BLBehaviourLibraryWildAngry.DecoratorType.Unknown;

	#region Unchanged code

	/// <summary>
	/// The one-argument constructor always binds delegates by reflection on the agent.
	/// </summary>
	internal BTBehaviourLibraryWildAngryT0(IAgent agent) : this(agent, true)
	{ }


	public override Type LibraryActions { get { return typeof(BLBehaviourLibraryWildAngry.ActionType); } }

	public override int ActiveContext
	{
		// Write-only. The integer is cast straight to ContextType with no range check, and Reset
		// sets the context back to Unknown.
		set { activeContext = (BLBehaviourLibraryWildAngry.ContextType)value; }
	}

	public override float Frequency
	{
		get { return 5.0f; }
	}

	public override string ActiveStringParameter
	{
		get { return activeStringParameter; }
	}

	public override float ActiveFloatParameter
	{
		get { return activeFloatParameter; }
	}

	public override IAgent ActiveAgent
	{
		get { return activeAgent; }
	}

	public override object ActiveData
	{
		get { return activeData; }
	}

	public override int LastTickedAction
	{
		// The setter stores the id both as an ActionType and as the integer in lastTicked. For
		// example, setting decorator 17 after action 11 leaves lastTickedAction at 11 but changes
		// lastTicked to 17.
		set { lastTicked = (int)(lastTickedAction = (BLBehaviourLibraryWildAngry.ActionType) value); }
	}

	public override int LastTickedDecorator
	{
		set { lastTicked = (int)(lastTickedDecorator = (BLBehaviourLibraryWildAngry.DecoratorType) value); }
	}


	public override string Name { get { return "WILD/BearBehaviour"; } }

	public override string ToString() { return Name; }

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
	/// Always reports true; the setter discards any assignment.
	/// </summary>
	public override bool Plugged
	{
		get
		{
			return true;
		}
		set { }
	}

	#endregion

	/// <summary>
	/// Sets the active component id.
	/// </summary>
	/// <param name="id">Component identifier.</param>
	private void SetActiveComponent(int id)
	{
		// Records the node id and exposes the matching subtree through ActiveReferenceTree. Only
		// nodes 6, 10, 12, 13 and 14 wrap subtrees, so entering any other node, such as 7 right
		// after 6, sets ActiveReferenceTree back to null.
		this.activeComponent = id;

		switch (id)
		{
			case 6:
				activeReferenceTree = ref6;
			break;
			case 10:
				activeReferenceTree = ref10;
			break;
			case 12:
				activeReferenceTree = ref12;
			break;
			case 13:
				activeReferenceTree = ref13;
			break;
			case 14:
				activeReferenceTree = ref14;
			break;
		default:
				activeReferenceTree = null;
			break;
		}
	}


	/// <summary>
	/// Runs one traversal from the root. Tick0 resumes each sequence at the child it stopped on
	/// during the previous tick, so repeated calls carry on with running work rather than starting
	/// over.
	/// </summary>
	public override BehaveResult Tick(IAgent agent, Tree sender, object data)
	{
		// Marks the tree busy, so a Reset triggered from inside the traversal is deferred.
		tickActive = true;
		activeAgent = agent;
		activeData = data;

		lastTickTime = Behave.Runtime.Resources.Time;

		// Agent and data must be set before this call, because the branch code reads them back
		// through sender.ActiveAgent and sender.ActiveData.
		BehaveResult result = Tick0(sender);


		activeData = null;
		activeAgent = null;
		tickActive = false;

		// A reset requested during Tick0 runs here, after the traversal has finished, with the
		// same agent, sender and data that this Tick was given.
		if (this.resetRequest)
			Reset(agent, sender, data);

		return result;
	}

	/// <summary>
	/// Rewinds all branch state starting at the root. While a tick is running, it only sets
	/// resetRequest and returns, and Tick performs the reset afterwards.
	/// </summary>
	public override void Reset(IAgent agent, Tree sender, object data)
	{
		if (tickActive)
		{
			resetRequest = true;
			return;
		}
		resetRequest = false;

		// Agent and data are set while Reset0 runs because the subtree resets in the branch code
		// read ActiveAgent and ActiveData from sender.
		activeAgent = agent;
		activeData = data;

		Reset0(sender);


		activeAgent = null;
		activeData = null;
		// After the branch reset, the last action, last decorator and context return to Unknown;
		// the integer in lastTicked keeps its value.
		lastTickedAction = BLBehaviourLibraryWildAngry.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibraryWildAngry.DecoratorType.Unknown;
		activeContext = BLBehaviourLibraryWildAngry.ContextType.Unknown;
	}



	/// <summary>
	/// Tick the tree with the specified parameters. (This function is not to be called directly)
	/// </summary>
	/// <param name="id">action component id.</param>
	/// <param name="init">indicates that the function is called for the first time</param>
	/// <param name="sender">reference to tree or component using this function.</param>
	/// <param name="stringParameter">optional string parameter.</param>
	/// <param name="floatParameter">optional float parameter.</param>
	public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter)
	{
		// Runs one node by id. On a first tick the init delegate runs, and a Failure from it fails
		// the node. Otherwise the tick delegate decides the result, and with no tick delegate
		// bound the call goes to sender.ActiveAgent.Tick. An init delegate that returns Success or
		// Running does not end the call; the tick step still runs within the same call.
		BehaveResult result = BehaveResult.Success;

		// While the node runs, its parameters can be read through ActiveStringParameter and
		// ActiveFloatParameter. A delegate or the agent therefore sees the values the branch code
		// passed, such as 10 for decorator 25.
		activeID = id;
		this.init = init;
		activeStringParameter = stringParameter;
		this.activeFloatParameter = floatParameter;


		switch (id)
		{
			case 11:
				{
					// Every case follows this pattern with its own three delegates; only the id
					// and the delegate names change.
					if (init && AIFStop!=null && AIFStop(sender) == BehaveResult.Failure)
					{
							result = BehaveResult.Failure;
					}
					else if (ATFStop!=null)
					{
							result = ATFStop(sender);
					}
					else
					{
							// With no tick delegate bound, the agent handles the node itself.
							result = sender.ActiveAgent.Tick(sender);
					}
				}
			break;
			case 10:
				{
					if (init && AIFStartAnimation!=null && AIFStartAnimation(sender) == BehaveResult.Failure)
					{
							result = BehaveResult.Failure;
					}
					else if (ATFStartAnimation!=null)
					{
							result = ATFStartAnimation(sender);
					}
					else
					{
							result = sender.ActiveAgent.Tick(sender);
					}
				}
			break;
			case 13:
				{
					if (init && AIFWait!=null && AIFWait(sender) == BehaveResult.Failure)
					{
							result = BehaveResult.Failure;
					}
					else if (ATFWait!=null)
					{
							result = ATFWait(sender);
					}
					else
					{
							result = sender.ActiveAgent.Tick(sender);
					}
				}
			break;
			case 7:
				{
					if (init && AIFRandomRotate!=null && AIFRandomRotate(sender) == BehaveResult.Failure)
					{
							result = BehaveResult.Failure;
					}
					else if (ATFRandomRotate!=null)
					{
							result = ATFRandomRotate(sender);
					}
					else
					{
							result = sender.ActiveAgent.Tick(sender);
					}
				}
			break;
			case 14:
				{
					if (init && AIFWalkRandomDir!=null && AIFWalkRandomDir(sender) == BehaveResult.Failure)
					{
							result = BehaveResult.Failure;
					}
					else if (ATFWalkRandomDir!=null)
					{
							result = ATFWalkRandomDir(sender);
					}
					else
					{
							result = sender.ActiveAgent.Tick(sender);
					}
				}
			break;
			case 8:
				{
					if (init && AIFSeekTarget!=null && AIFSeekTarget(sender) == BehaveResult.Failure)
					{
							result = BehaveResult.Failure;
					}
					else if (ATFSeekTarget!=null)
					{
							result = ATFSeekTarget(sender);
					}
					else
					{
							result = sender.ActiveAgent.Tick(sender);
					}
				}
			break;
			case 2:
				{
					if (init && AIFAttack!=null && AIFAttack(sender) == BehaveResult.Failure)
					{
							result = BehaveResult.Failure;
					}
					else if (ATFAttack!=null)
					{
							result = ATFAttack(sender);
					}
					else
					{
							result = sender.ActiveAgent.Tick(sender);
					}
				}
			break;
			case 5:
				{
					if (init && AIFEvadeTarget!=null && AIFEvadeTarget(sender) == BehaveResult.Failure)
					{
							result = BehaveResult.Failure;
					}
					else if (ATFEvadeTarget!=null)
					{
							result = ATFEvadeTarget(sender);
					}
					else
					{
							result = sender.ActiveAgent.Tick(sender);
					}
				}
			break;
			case 4:
				{
					if (init && AIFDieEffect!=null && AIFDieEffect(sender) == BehaveResult.Failure)
					{
							result = BehaveResult.Failure;
					}
					else if (ATFDieEffect!=null)
					{
							result = ATFDieEffect(sender);
					}
					else
					{
							result = sender.ActiveAgent.Tick(sender);
					}
				}
			break;
			case 6:
				{
					if (init && AIFNotifyDeath!=null && AIFNotifyDeath(sender) == BehaveResult.Failure)
					{
							result = BehaveResult.Failure;
					}
					else if (ATFNotifyDeath!=null)
					{
							result = ATFNotifyDeath(sender);
					}
					else
					{
							result = sender.ActiveAgent.Tick(sender);
					}
				}
			break;
			case 1:
				{
					if (init && AIFAdjustExperience!=null && AIFAdjustExperience(sender) == BehaveResult.Failure)
					{
							result = BehaveResult.Failure;
					}
					else if (ATFAdjustExperience!=null)
					{
							result = ATFAdjustExperience(sender);
					}
					else
					{
							result = sender.ActiveAgent.Tick(sender);
					}
				}
			break;
			case 3:
				{
					if (init && AIFDestroy!=null && AIFDestroy(sender) == BehaveResult.Failure)
					{
							result = BehaveResult.Failure;
					}
					else if (ATFDestroy!=null)
					{
							result = ATFDestroy(sender);
					}
					else
					{
							result = sender.ActiveAgent.Tick(sender);
					}
				}
			break;
			// Decorator ids start here; they follow the same pattern as the actions.
			case 16:
				{
					if (init && DIFDuration!=null && DIFDuration(sender) == BehaveResult.Failure)
					{
							result = BehaveResult.Failure;
					}
					else if (DTFDuration!=null)
					{
							result = DTFDuration(sender);
					}
					else
					{
							result = sender.ActiveAgent.Tick(sender);
					}
				}
			break;
			case 17:
				{
					if (init && DIFWhileAlive!=null && DIFWhileAlive(sender) == BehaveResult.Failure)
					{
							result = BehaveResult.Failure;
					}
					else if (DTFWhileAlive!=null)
					{
							result = DTFWhileAlive(sender);
					}
					else
					{
							result = sender.ActiveAgent.Tick(sender);
					}
				}
			break;
			case 20:
				{
					if (init && DIFWhileNotCreative!=null && DIFWhileNotCreative(sender) == BehaveResult.Failure)
					{
							result = BehaveResult.Failure;
					}
					else if (DTFWhileNotCreative!=null)
					{
							result = DTFWhileNotCreative(sender);
					}
					else
					{
							result = sender.ActiveAgent.Tick(sender);
					}
				}
			break;
			case 25:
				{
					if (init && DIFWhileTargetNotInRange!=null && DIFWhileTargetNotInRange(sender) == BehaveResult.Failure)
					{
							result = BehaveResult.Failure;
					}
					else if (DTFWhileTargetNotInRange!=null)
					{
							result = DTFWhileTargetNotInRange(sender);
					}
					else
					{
							result = sender.ActiveAgent.Tick(sender);
					}
				}
			break;
			case 22:
				{
					if (init && DIFWhileTargetInRange!=null && DIFWhileTargetInRange(sender) == BehaveResult.Failure)
					{
							result = BehaveResult.Failure;
					}
					else if (DTFWhileTargetInRange!=null)
					{
							result = DTFWhileTargetInRange(sender);
					}
					else
					{
							result = sender.ActiveAgent.Tick(sender);
					}
				}
			break;
			case 18:
				{
					if (init && DIFWhileHealth!=null && DIFWhileHealth(sender) == BehaveResult.Failure)
					{
							result = BehaveResult.Failure;
					}
					else if (DTFWhileHealth!=null)
					{
							result = DTFWhileHealth(sender);
					}
					else
					{
							result = sender.ActiveAgent.Tick(sender);
					}
				}
			break;
			case 21:
				{
					if (init && DIFWhileNotHealth!=null && DIFWhileNotHealth(sender) == BehaveResult.Failure)
					{
							result = BehaveResult.Failure;
					}
					else if (DTFWhileNotHealth!=null)
					{
							result = DTFWhileNotHealth(sender);
					}
					else
					{
							result = sender.ActiveAgent.Tick(sender);
					}
				}
			break;

			// Any id outside the nineteen handled here (1 to 8, 10, 11, 13, 14, 16 to 18, 20 to 22
			// and 25) is logged and fails the node.
			default:
			Resources.LogError("Tree evaluation error: Invalid ID: " + id);
			result = BehaveResult.Failure;
			break;
		}

		// The id and parameters return to their idle values after every dispatch, whichever path
		// produced the result.
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0.0f;

		return result;
	}

	/// <summary>
	/// Resets the node with the given id. A bound reset delegate handles the node and the method
	/// returns at once, clearing only activeID on that path. Otherwise the agent's Reset runs and
	/// all the parameters are cleared.
	/// </summary>
	public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter)
	{
		activeID = id;
		this.activeStringParameter = stringParameter;
		this.activeFloatParameter = floatParameter;

		// Unlike TickAgent, an unknown id is not logged here; it falls through to the agent's
		// Reset.
		switch (id)
		{
			
			case 11:
				if (ARFStop!=null)
				{
					ARFStop(sender);
					activeID = -1;
					return;
				}
			break;
			case 10:
				if (ARFStartAnimation!=null)
				{
					ARFStartAnimation(sender);
					activeID = -1;
					return;
				}
			break;
			case 13:
				if (ARFWait!=null)
				{
					ARFWait(sender);
					activeID = -1;
					return;
				}
			break;
			case 7:
				if (ARFRandomRotate!=null)
				{
					ARFRandomRotate(sender);
					activeID = -1;
					return;
				}
			break;
			case 14:
				if (ARFWalkRandomDir!=null)
				{
					ARFWalkRandomDir(sender);
					activeID = -1;
					return;
				}
			break;
			case 8:
				if (ARFSeekTarget!=null)
				{
					ARFSeekTarget(sender);
					activeID = -1;
					return;
				}
			break;
			case 2:
				if (ARFAttack!=null)
				{
					ARFAttack(sender);
					activeID = -1;
					return;
				}
			break;
			case 5:
				if (ARFEvadeTarget!=null)
				{
					ARFEvadeTarget(sender);
					activeID = -1;
					return;
				}
			break;
			case 4:
				if (ARFDieEffect!=null)
				{
					ARFDieEffect(sender);
					activeID = -1;
					return;
				}
			break;
			case 6:
				if (ARFNotifyDeath!=null)
				{
					ARFNotifyDeath(sender);
					activeID = -1;
					return;
				}
			break;
			case 1:
				if (ARFAdjustExperience!=null)
				{
					ARFAdjustExperience(sender);
					activeID = -1;
					return;
				}
			break;
			case 3:
				if (ARFDestroy!=null)
				{
					ARFDestroy(sender);
					activeID = -1;
					return;
				}
			break;
			case 16:
				if (DRFDuration!=null)
				{
					DRFDuration(sender);
					activeID = -1;
					return;
				}
			break;
			case 17:
				if (DRFWhileAlive!=null)
				{
					DRFWhileAlive(sender);
					activeID = -1;
					return;
				}
			break;
			case 20:
				if (DRFWhileNotCreative!=null)
				{
					DRFWhileNotCreative(sender);
					activeID = -1;
					return;
				}
			break;
			case 25:
				if (DRFWhileTargetNotInRange!=null)
				{
					DRFWhileTargetNotInRange(sender);
					activeID = -1;
					return;
				}
			break;
			case 22:
				if (DRFWhileTargetInRange!=null)
				{
					DRFWhileTargetInRange(sender);
					activeID = -1;
					return;
				}
			break;
			case 18:
				if (DRFWhileHealth!=null)
				{
					DRFWhileHealth(sender);
					activeID = -1;
					return;
				}
			break;
			case 21:
				if (DRFWhileNotHealth!=null)
				{
					DRFWhileNotHealth(sender);
					activeID = -1;
					return;
				}
			break;
		}

		// Reached when no reset delegate is bound for the id, or when the id matches no case.
		sender.ActiveAgent.Reset(sender);

		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0.0f;
	}



	/// <summary>
	/// Binds the init delegate for an id and returns false, binding nothing, for an id outside the
	/// handled set. Binding null makes TickAgent skip the init step for that id.
	/// </summary>
	public override bool SetInitForward(int id, TickForward init)
	{
		switch (id)
		{
			case 11:
				AIFStop =  init;
			break;
			case 10:
				AIFStartAnimation =  init;
			break;
			case 13:
				AIFWait =  init;
			break;
			case 7:
				AIFRandomRotate =  init;
			break;
			case 14:
				AIFWalkRandomDir =  init;
			break;
			case 8:
				AIFSeekTarget =  init;
			break;
			case 2:
				AIFAttack =  init;
			break;
			case 5:
				AIFEvadeTarget =  init;
			break;
			case 4:
				AIFDieEffect =  init;
			break;
			case 6:
				AIFNotifyDeath =  init;
			break;
			case 1:
				AIFAdjustExperience =  init;
			break;
			case 3:
				AIFDestroy =  init;
			break;
			case 16:
				DIFDuration =  init;
			break;
			case 17:
				DIFWhileAlive =  init;
			break;
			case 20:
				DIFWhileNotCreative =  init;
			break;
			case 25:
				DIFWhileTargetNotInRange =  init;
			break;
			case 22:
				DIFWhileTargetInRange =  init;
			break;
			case 18:
				DIFWhileHealth =  init;
			break;
			case 21:
				DIFWhileNotHealth =  init;
			break;

			default:
			return false;
		}
		
		return true;
	}
	
	/// <summary>
	/// Binds the tick delegate for an id. With null bound, TickAgent falls back to the agent's Tick
	/// for that id. Unknown ids return false.
	/// </summary>
	public override bool SetTickForward(int id, TickForward tick)
	{
		switch (id)
		{
			case 11:
				ATFStop =  tick;
			break;
			case 10:
				ATFStartAnimation =  tick;
			break;
			case 13:
				ATFWait =  tick;
			break;
			case 7:
				ATFRandomRotate =  tick;
			break;
			case 14:
				ATFWalkRandomDir =  tick;
			break;
			case 8:
				ATFSeekTarget =  tick;
			break;
			case 2:
				ATFAttack =  tick;
			break;
			case 5:
				ATFEvadeTarget =  tick;
			break;
			case 4:
				ATFDieEffect =  tick;
			break;
			case 6:
				ATFNotifyDeath =  tick;
			break;
			case 1:
				ATFAdjustExperience =  tick;
			break;
			case 3:
				ATFDestroy =  tick;
			break;
			case 16:
				DTFDuration =  tick;
			break;
			case 17:
				DTFWhileAlive =  tick;
			break;
			case 20:
				DTFWhileNotCreative =  tick;
			break;
			case 25:
				DTFWhileTargetNotInRange =  tick;
			break;
			case 22:
				DTFWhileTargetInRange =  tick;
			break;
			case 18:
				DTFWhileHealth =  tick;
			break;
			case 21:
				DTFWhileNotHealth =  tick;
			break;

			default:
			return false;
		}
		
		return true;
	}
	
	/// <summary>
	/// Binds the reset delegate for an id. With null bound, ResetAgent falls back to the agent's
	/// Reset. Unknown ids return false.
	/// </summary>
	public override bool SetResetForward(int id, ResetForward reset)
	{
		switch (id)
		{
			case 11:
				ARFStop =  reset;
			break;
			case 10:
				ARFStartAnimation =  reset;
			break;
			case 13:
				ARFWait =  reset;
			break;
			case 7:
				ARFRandomRotate =  reset;
			break;
			case 14:
				ARFWalkRandomDir =  reset;
			break;
			case 8:
				ARFSeekTarget =  reset;
			break;
			case 2:
				ARFAttack =  reset;
			break;
			case 5:
				ARFEvadeTarget =  reset;
			break;
			case 4:
				ARFDieEffect =  reset;
			break;
			case 6:
				ARFNotifyDeath =  reset;
			break;
			case 1:
				ARFAdjustExperience =  reset;
			break;
			case 3:
				ARFDestroy =  reset;
			break;
			case 16:
				DRFDuration =  reset;
			break;
			case 17:
				DRFWhileAlive =  reset;
			break;
			case 20:
				DRFWhileNotCreative =  reset;
			break;
			case 25:
				DRFWhileTargetNotInRange =  reset;
			break;
			case 22:
				DRFWhileTargetInRange =  reset;
			break;
			case 18:
				DRFWhileHealth =  reset;
			break;
			case 21:
				DRFWhileNotHealth =  reset;
			break;

			default:
			return false;
		}
		
		return true;
	}


	/// <summary>
	/// Reflects functions with a predefined name onto the appropriate function references for this tree.
	/// This function is called automatically after all trees and behaviours are constructed with an
	/// IAgent that is of a specific type. The default behaviour is to look for methods with the
	/// predefined function names in the library specification, section
	/// 'Instance Method Reflection Reference'.
	/// this function will not affect forward references that has already been set if no corresponding method
	/// exists.
	/// </summary>
	/// <param name="target"></param>
	public override void ReflectForwards(object target)
	{
		// A null target binds nothing and leaves every delegate as it was.
		if (target != null)
		{
			// Each call pairs a node id with the method name looked up on the target. The ids
			// match the cases in TickAgent; for example, id 11 goes with StopAction, and its
			// delegates are AIFStop, ATFStop and ARFStop.
			base.ReflectForwards(target, 11, "StopAction");
			base.ReflectForwards(target, 10, "StartAnimationAction");
			base.ReflectForwards(target, 13, "WaitAction");
			base.ReflectForwards(target, 7, "RandomRotateAction");
			base.ReflectForwards(target, 14, "WalkRandomDirAction");
			base.ReflectForwards(target, 8, "SeekTargetAction");
			base.ReflectForwards(target, 2, "AttackAction");
			base.ReflectForwards(target, 5, "EvadeTargetAction");
			base.ReflectForwards(target, 4, "DieEffectAction");
			base.ReflectForwards(target, 6, "NotifyDeathAction");
			base.ReflectForwards(target, 1, "AdjustExperienceAction");
			base.ReflectForwards(target, 3, "DestroyAction");
			// Decorator methods are looked up by name in the same way, using their decorator ids.
			base.ReflectForwards(target, 16, "DurationDecorator");
			base.ReflectForwards(target, 17, "WhileAliveDecorator");
			base.ReflectForwards(target, 20, "WhileNotCreativeDecorator");
			base.ReflectForwards(target, 25, "WhileTargetNotInRangeDecorator");
			base.ReflectForwards(target, 22, "WhileTargetInRangeDecorator");
			base.ReflectForwards(target, 18, "WhileHealthDecorator");
			base.ReflectForwards(target, 21, "WhileNotHealthDecorator");

		}
	}
}
