using Behave.Runtime;
using System;

/// <summary>
/// Generated behaviour tree. The root sequence runs a stun branch gated by decorators and then
/// sub-tree ref14. The shown code keeps all node state in idxN and rstN fields, so one instance
/// must not be ticked for two agents at once.
/// </summary>
public class BTBehaviourLibraryWildAngryT17: Tree
{
	private float activeFloatParameter;
	private IAgent activeAgent;
	private object activeData;
	private Tree activeReferenceTree;
	private float lastTickTime;
	private int lastTicked;
	private bool tickActive;
	private bool resetRequest;
	private bool init;

	private TickForward AIFStop;
	private TickForward ATFStop;
	private ResetForward ARFStop;
	private TickForward AIFStartAnimation;
	private TickForward ATFStartAnimation;
	private ResetForward ARFStartAnimation;
	private TickForward AIFWait;
	private TickForward ATFWait;
	private ResetForward ARFWait;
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
	private int idx0;
	private bool rst0;
	private bool rst1;
	private int idx2;
	private bool rst2;
	private bool rst3;
	private int idx4;
	private bool rst4;
	private bool rst5;
	private bool rst6;
	private bool rst7;
	private int idx8;
	private bool rst8;
	private bool rst9;
	private bool rst10;
	private bool rst11;
	private bool rst12;
	private bool rst13;
	private bool rst14;

	/// <summary>
	/// The sub-trees are built before base.Init so they exist before any tick. When reflectAgent is
	/// true, forwards are bound by name from the agent.
	/// </summary>
	internal BTBehaviourLibraryWildAngryT17(IAgent agent, bool reflectAgent)
	{
		activeComponent = -1;
		activeID = -1;
		activeStringParameter = string.Empty;
		activeContext = BLBehaviourLibraryWildAngry.ContextType.Unknown;
		lastTickedAction = BLBehaviourLibraryWildAngry.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibraryWildAngry.DecoratorType.Unknown;
		// Init 1
		init1 = true;
		// Init 3
		init3 = true;
		// Init 5
		init5 = true;
		// Create 6
		ref6 = new BTBehaviourLibraryWildAngryT21();
		// Init 7
		init7 = true;
		// Init 9
		init9 = true;
		// Create 10
		ref10 = new BTBehaviourLibraryWildAngryT18();
		// Init 11
		init11 = true;
		// Create 12
		ref12 = new BTBehaviourLibraryWildAngryT20();
		// Create 13
		ref13 = new BTBehaviourLibraryWildAngryT21();
		// Create 14
		ref14 = new BTBehaviourLibraryWildAngryT19();
		// Core.Init is called before base.Init registers the agent.
		Core.Init();
		base.Init(agent);
		if (reflectAgent)
		{
			ReflectForwards(agent);
		}
	}
	private int activeComponent;
	private int activeID;
	private string activeStringParameter;
	private BLBehaviourLibraryWildAngry.ContextType activeContext;
	private BLBehaviourLibraryWildAngry.ActionType lastTickedAction;
	private BLBehaviourLibraryWildAngry.DecoratorType lastTickedDecorator;
	private bool init1;
	private bool init3;
	private bool init5;
	private BTBehaviourLibraryWildAngryT21 ref6;
	private bool init7;
	private bool init9;
	private BTBehaviourLibraryWildAngryT18 ref10;
	private bool init11;
	private BTBehaviourLibraryWildAngryT20 ref12;
	private BTBehaviourLibraryWildAngryT21 ref13;
	private BTBehaviourLibraryWildAngryT19 ref14;
	/// <summary>
	/// By default, forwards are reflected from the agent itself.
	/// </summary>
	internal BTBehaviourLibraryWildAngryT17(IAgent agent) : this(agent, true)
	{
	}
	public override Type LibraryActions
	{
		get
		{
			return typeof(BLBehaviourLibraryWildAngry.ActionType);
		}
	}
	public override int ActiveContext
	{
		set
		{
			activeContext = (BLBehaviourLibraryWildAngry.ContextType)value;
		}
	}
	/// <summary>
	/// The tree is meant to be ticked 5 times per unit of time.
	/// </summary>
	public override float Frequency
	{
		get
		{
			return 5;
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
	public override IAgent ActiveAgent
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
			lastTickedAction = (BLBehaviourLibraryWildAngry.ActionType)value;
			// Actions and decorators share the single lastTicked field, so it holds whichever was
			// set most recently.
			lastTicked = (int)lastTickedAction;
		}
	}
	public override int LastTickedDecorator
	{
		set
		{
			lastTickedDecorator = (BLBehaviourLibraryWildAngry.DecoratorType)value;
			lastTicked = (int)lastTickedDecorator;
		}
	}
	public override string Name
	{
		get
		{
			return "WILD/TigerBehaviour";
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
	public override Tree ActiveReferenceTree
	{
		get
		{
			return activeReferenceTree;
		}
	}
	public override byte[] AssetData
	{
		get
		{
			return null;
		}
	}
	public override bool Plugged
	{
		get
		{
			return true;
		}
		set
		{

		}
	}

	/// <summary>
	/// Only ids that name a sub-tree node set ActiveReferenceTree; every other node clears it to
	/// null.
	/// </summary>
	private void SetActiveComponent(int id)
	{
		activeComponent = id;
		switch (id)
		{
			case 6:
				activeReferenceTree = ref6;
				return;
			case 10:
				activeReferenceTree = ref10;
				return;
			case 12:
				activeReferenceTree = ref12;
				return;
			case 13:
				activeReferenceTree = ref13;
				return;
			case 14:
				activeReferenceTree = ref14;
				return;
			default:
				activeReferenceTree = null;
				return;
		}
	}
	public override BehaveResult Tick(IAgent agent, Tree sender, object data)
	{
		tickActive = true;
		activeAgent = agent;
		activeData = data;
		// Stored before Tick0 runs so that nodes deeper in this tick read one timestamp, whatever
		// order they run in.
		lastTickTime = Resources.Time;
		BehaveResult result = Tick0(sender);
		// Agent and data are held only for the length of one tick; they are cleared so nothing
		// keeps the agent alive between ticks.
		activeData = null;
		activeAgent = null;
		tickActive = false;
		if (resetRequest)
		{
			// A Reset that came in mid-tick was only flagged, so it is carried out here once the
			// tick has fully unwound and tickActive is false again.
			Reset(agent, sender, data);
		}
		return result;
	}
	public override void Reset(IAgent agent, Tree sender, object data)
	{
		// Tree is currently ticking, cannot reset!
		if (tickActive)
		{
			// Resetting now would clear indices and ref trees that the Tick0 call further up the
			// stack is still using, so the request is deferred and Tick replays it when the tick
			// ends.
			resetRequest = true;
			return;
		}
		resetRequest = false;
		activeAgent = agent;
		activeData = data;
		Reset0(sender);
		activeData = null;
		activeAgent = null;
		lastTickedAction = BLBehaviourLibraryWildAngry.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibraryWildAngry.DecoratorType.Unknown;
		activeContext = BLBehaviourLibraryWildAngry.ContextType.Unknown;
	}
	/// <summary>
	/// Each action or decorator id runs its init forward once when init is true. A Failure there
	/// ends the call. Otherwise the tick forward runs if one is set, and if not, the agent's own
	/// Tick runs.
	/// </summary>
	public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter)
	{
		BehaveResult result = BehaveResult.Success;
		activeID = id;
		this.init = init;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		switch (id)
		{
			// BLBehaviourLibraryWildAngry.ActionType.Stop
			case 11:
				// Init Forward
				if (init && AIFStop != null && AIFStop(sender) == BehaveResult.Failure)
				{
					result = BehaveResult.Failure;
					break;
				}
				// Tick Forward
				if (ATFStop != null)
				{
					result = ATFStop(sender);
					break;
				}
				// With no tick forward set, the agent handles the id itself and reads activeID and
				// the parameters that were set above.
				result = sender.ActiveAgent.Tick(sender);
				break;
			// BLBehaviourLibraryWildAngry.ActionType.StartAnimation
			case 10:
				// Init Forward
				if (init && AIFStartAnimation != null && AIFStartAnimation(sender) == BehaveResult.Failure)
				{
					result = BehaveResult.Failure;
					break;
				}
				// Tick Forward
				if (ATFStartAnimation != null)
				{
					result = ATFStartAnimation(sender);
					break;
				}
				result = sender.ActiveAgent.Tick(sender);
				break;
			// BLBehaviourLibraryWildAngry.ActionType.Wait
			case 13:
				// Init Forward
				if (init && AIFWait != null && AIFWait(sender) == BehaveResult.Failure)
				{
					result = BehaveResult.Failure;
					break;
				}
				// Tick Forward
				if (ATFWait != null)
				{
					result = ATFWait(sender);
					break;
				}
				result = sender.ActiveAgent.Tick(sender);
				break;
			// BLBehaviourLibraryWildAngry.ActionType.WalkRandomDir
			case 14:
				// Init Forward
				if (init && AIFWalkRandomDir != null && AIFWalkRandomDir(sender) == BehaveResult.Failure)
				{
					result = BehaveResult.Failure;
					break;
				}
				// Tick Forward
				if (ATFWalkRandomDir != null)
				{
					result = ATFWalkRandomDir(sender);
					break;
				}
				result = sender.ActiveAgent.Tick(sender);
				break;
			// BLBehaviourLibraryWildAngry.ActionType.SeekTarget
			case 8:
				// Init Forward
				if (init && AIFSeekTarget != null && AIFSeekTarget(sender) == BehaveResult.Failure)
				{
					result = BehaveResult.Failure;
					break;
				}
				// Tick Forward
				if (ATFSeekTarget != null)
				{
					result = ATFSeekTarget(sender);
					break;
				}
				result = sender.ActiveAgent.Tick(sender);
				break;
			// BLBehaviourLibraryWildAngry.ActionType.Attack
			case 2:
				// Init Forward
				if (init && AIFAttack != null && AIFAttack(sender) == BehaveResult.Failure)
				{
					result = BehaveResult.Failure;
					break;
				}
				// Tick Forward
				if (ATFAttack != null)
				{
					result = ATFAttack(sender);
					break;
				}
				result = sender.ActiveAgent.Tick(sender);
				break;
			// BLBehaviourLibraryWildAngry.ActionType.EvadeTarget
			case 5:
				// Init Forward
				if (init && AIFEvadeTarget != null && AIFEvadeTarget(sender) == BehaveResult.Failure)
				{
					result = BehaveResult.Failure;
					break;
				}
				// Tick Forward
				if (ATFEvadeTarget != null)
				{
					result = ATFEvadeTarget(sender);
					break;
				}
				result = sender.ActiveAgent.Tick(sender);
				break;
			// BLBehaviourLibraryWildAngry.ActionType.DieEffect
			case 4:
				// Init Forward
				if (init && AIFDieEffect != null && AIFDieEffect(sender) == BehaveResult.Failure)
				{
					result = BehaveResult.Failure;
					break;
				}
				// Tick Forward
				if (ATFDieEffect != null)
				{
					result = ATFDieEffect(sender);
					break;
				}
				result = sender.ActiveAgent.Tick(sender);
				break;
			// BLBehaviourLibraryWildAngry.ActionType.NotifyDeath
			case 6:
				// Init Forward
				if (init && AIFNotifyDeath != null && AIFNotifyDeath(sender) == BehaveResult.Failure)
				{
					result = BehaveResult.Failure;
					break;
				}
				// Tick Forward
				if (ATFNotifyDeath != null)
				{
					result = ATFNotifyDeath(sender);
					break;
				}
				result = sender.ActiveAgent.Tick(sender);
				break;
			// BLBehaviourLibraryWildAngry.ActionType.AdjustExperience
			case 1:
				// Init Forward
				if (init && AIFAdjustExperience != null && AIFAdjustExperience(sender) == BehaveResult.Failure)
				{
					result = BehaveResult.Failure;
					break;
				}
				// Tick Forward
				if (ATFAdjustExperience != null)
				{
					result = ATFAdjustExperience(sender);
					break;
				}
				result = sender.ActiveAgent.Tick(sender);
				break;
			// BLBehaviourLibraryWildAngry.ActionType.Destroy
			case 3:
				// Init Forward
				if (init && AIFDestroy != null && AIFDestroy(sender) == BehaveResult.Failure)
				{
					result = BehaveResult.Failure;
					break;
				}
				// Tick Forward
				if (ATFDestroy != null)
				{
					result = ATFDestroy(sender);
					break;
				}
				result = sender.ActiveAgent.Tick(sender);
				break;
			// BLBehaviourLibraryWildAngry.DecoratorType.Duration
			case 16:
				// Init Forward
				if (init && DIFDuration != null && DIFDuration(sender) == BehaveResult.Failure)
				{
					result = BehaveResult.Failure;
					break;
				}
				// Tick Forward
				if (DTFDuration != null)
				{
					result = DTFDuration(sender);
					break;
				}
				result = sender.ActiveAgent.Tick(sender);
				break;
			// BLBehaviourLibraryWildAngry.DecoratorType.WhileAlive
			case 17:
				// Init Forward
				if (init && DIFWhileAlive != null && DIFWhileAlive(sender) == BehaveResult.Failure)
				{
					result = BehaveResult.Failure;
					break;
				}
				// Tick Forward
				if (DTFWhileAlive != null)
				{
					result = DTFWhileAlive(sender);
					break;
				}
				result = sender.ActiveAgent.Tick(sender);
				break;
			// BLBehaviourLibraryWildAngry.DecoratorType.WhileNotCreative
			case 20:
				// Init Forward
				if (init && DIFWhileNotCreative != null && DIFWhileNotCreative(sender) == BehaveResult.Failure)
				{
					result = BehaveResult.Failure;
					break;
				}
				// Tick Forward
				if (DTFWhileNotCreative != null)
				{
					result = DTFWhileNotCreative(sender);
					break;
				}
				result = sender.ActiveAgent.Tick(sender);
				break;
			// BLBehaviourLibraryWildAngry.DecoratorType.WhileTargetNotInRange
			case 25:
				// Init Forward
				if (init && DIFWhileTargetNotInRange != null && DIFWhileTargetNotInRange(sender) == BehaveResult.Failure)
				{
					result = BehaveResult.Failure;
					break;
				}
				// Tick Forward
				if (DTFWhileTargetNotInRange != null)
				{
					result = DTFWhileTargetNotInRange(sender);
					break;
				}
				result = sender.ActiveAgent.Tick(sender);
				break;
			// BLBehaviourLibraryWildAngry.DecoratorType.WhileTargetInRange
			case 22:
				// Init Forward
				if (init && DIFWhileTargetInRange != null && DIFWhileTargetInRange(sender) == BehaveResult.Failure)
				{
					result = BehaveResult.Failure;
					break;
				}
				// Tick Forward
				if (DTFWhileTargetInRange != null)
				{
					result = DTFWhileTargetInRange(sender);
					break;
				}
				result = sender.ActiveAgent.Tick(sender);
				break;
			// BLBehaviourLibraryWildAngry.DecoratorType.WhileHealth
			case 18:
				// Init Forward
				if (init && DIFWhileHealth != null && DIFWhileHealth(sender) == BehaveResult.Failure)
				{
					result = BehaveResult.Failure;
					break;
				}
				// Tick Forward
				if (DTFWhileHealth != null)
				{
					result = DTFWhileHealth(sender);
					break;
				}
				result = sender.ActiveAgent.Tick(sender);
				break;
			// BLBehaviourLibraryWildAngry.DecoratorType.WhileNotHealth
			case 21:
				// Init Forward
				if (init && DIFWhileNotHealth != null && DIFWhileNotHealth(sender) == BehaveResult.Failure)
				{
					result = BehaveResult.Failure;
					break;
				}
				// Tick Forward
				if (DTFWhileNotHealth != null)
				{
					result = DTFWhileNotHealth(sender);
					break;
				}
				result = sender.ActiveAgent.Tick(sender);
				break;
			// Invalid ID!!!
			default:
				// Debug Log Error the evaluation reached an invalid action/decorator.
				Resources.LogError("Tree evaluation error: Invalid ID: " + id);
				// Tree should never return RUNNING on evaluation errors. Action will Fail.
				result = BehaveResult.Failure;
				break;
		}
		// The per-call context is cleared so that later reads outside TickAgent do not see stale
		// values.
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0;
		return result;
	}
	/// <summary>
	/// A reset forward, when one is set, fully replaces the agent's Reset for that id. Note that
	/// its early return leaves the string and float parameters uncleared.
	/// </summary>
	public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter)
	{
		activeID = id;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		switch (id)
		{
			// BLBehaviourLibraryWildAngry.ActionType.Stop
			case 11:
				// Reset Forward
				if (ARFStop != null)
				{
					ARFStop(sender);
					activeID = -1;
					return;
				}
				break;
			// BLBehaviourLibraryWildAngry.ActionType.StartAnimation
			case 10:
				// Reset Forward
				if (ARFStartAnimation != null)
				{
					ARFStartAnimation(sender);
					activeID = -1;
					return;
				}
				break;
			// BLBehaviourLibraryWildAngry.ActionType.Wait
			case 13:
				// Reset Forward
				if (ARFWait != null)
				{
					ARFWait(sender);
					activeID = -1;
					return;
				}
				break;
			// BLBehaviourLibraryWildAngry.ActionType.WalkRandomDir
			case 14:
				// Reset Forward
				if (ARFWalkRandomDir != null)
				{
					ARFWalkRandomDir(sender);
					activeID = -1;
					return;
				}
				break;
			// BLBehaviourLibraryWildAngry.ActionType.SeekTarget
			case 8:
				// Reset Forward
				if (ARFSeekTarget != null)
				{
					ARFSeekTarget(sender);
					activeID = -1;
					return;
				}
				break;
			// BLBehaviourLibraryWildAngry.ActionType.Attack
			case 2:
				// Reset Forward
				if (ARFAttack != null)
				{
					ARFAttack(sender);
					activeID = -1;
					return;
				}
				break;
			// BLBehaviourLibraryWildAngry.ActionType.EvadeTarget
			case 5:
				// Reset Forward
				if (ARFEvadeTarget != null)
				{
					ARFEvadeTarget(sender);
					activeID = -1;
					return;
				}
				break;
			// BLBehaviourLibraryWildAngry.ActionType.DieEffect
			case 4:
				// Reset Forward
				if (ARFDieEffect != null)
				{
					ARFDieEffect(sender);
					activeID = -1;
					return;
				}
				break;
			// BLBehaviourLibraryWildAngry.ActionType.NotifyDeath
			case 6:
				// Reset Forward
				if (ARFNotifyDeath != null)
				{
					ARFNotifyDeath(sender);
					activeID = -1;
					return;
				}
				break;
			// BLBehaviourLibraryWildAngry.ActionType.AdjustExperience
			case 1:
				// Reset Forward
				if (ARFAdjustExperience != null)
				{
					ARFAdjustExperience(sender);
					activeID = -1;
					return;
				}
				break;
			// BLBehaviourLibraryWildAngry.ActionType.Destroy
			case 3:
				// Reset Forward
				if (ARFDestroy != null)
				{
					ARFDestroy(sender);
					activeID = -1;
					return;
				}
				break;
			// BLBehaviourLibraryWildAngry.DecoratorType.Duration
			case 16:
				// Reset Forward
				if (DRFDuration != null)
				{
					DRFDuration(sender);
					activeID = -1;
					return;
				}
				break;
			// BLBehaviourLibraryWildAngry.DecoratorType.WhileAlive
			case 17:
				// Reset Forward
				if (DRFWhileAlive != null)
				{
					DRFWhileAlive(sender);
					activeID = -1;
					return;
				}
				break;
			// BLBehaviourLibraryWildAngry.DecoratorType.WhileNotCreative
			case 20:
				// Reset Forward
				if (DRFWhileNotCreative != null)
				{
					DRFWhileNotCreative(sender);
					activeID = -1;
					return;
				}
				break;
			// BLBehaviourLibraryWildAngry.DecoratorType.WhileTargetNotInRange
			case 25:
				// Reset Forward
				if (DRFWhileTargetNotInRange != null)
				{
					DRFWhileTargetNotInRange(sender);
					activeID = -1;
					return;
				}
				break;
			// BLBehaviourLibraryWildAngry.DecoratorType.WhileTargetInRange
			case 22:
				// Reset Forward
				if (DRFWhileTargetInRange != null)
				{
					DRFWhileTargetInRange(sender);
					activeID = -1;
					return;
				}
				break;
			// BLBehaviourLibraryWildAngry.DecoratorType.WhileHealth
			case 18:
				// Reset Forward
				if (DRFWhileHealth != null)
				{
					DRFWhileHealth(sender);
					activeID = -1;
					return;
				}
				break;
			// BLBehaviourLibraryWildAngry.DecoratorType.WhileNotHealth
			case 21:
				// Reset Forward
				if (DRFWhileNotHealth != null)
				{
					DRFWhileNotHealth(sender);
					activeID = -1;
					return;
				}
				break;
		}
		sender.ActiveAgent.Reset(sender);
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0;
	}
	/// <summary>
	/// Returns false for any id this tree does not use, so the caller can tell that nothing was
	/// bound. Passing null removes the forward.
	/// </summary>
	public override bool SetInitForward(int id, TickForward init)
	{
		switch (id)
		{
		// BLBehaviourLibraryWildAngry.ActionType.Stop
		case 11:
			AIFStop = init;
			break;
		// BLBehaviourLibraryWildAngry.ActionType.StartAnimation
		case 10:
			AIFStartAnimation = init;
			break;
		// BLBehaviourLibraryWildAngry.ActionType.Wait
		case 13:
			AIFWait = init;
			break;
		// BLBehaviourLibraryWildAngry.ActionType.WalkRandomDir
		case 14:
			AIFWalkRandomDir = init;
			break;
		// BLBehaviourLibraryWildAngry.ActionType.SeekTarget
		case 8:
			AIFSeekTarget = init;
			break;
		// BLBehaviourLibraryWildAngry.ActionType.Attack
		case 2:
			AIFAttack = init;
			break;
		// BLBehaviourLibraryWildAngry.ActionType.EvadeTarget
		case 5:
			AIFEvadeTarget = init;
			break;
		// BLBehaviourLibraryWildAngry.ActionType.DieEffect
		case 4:
			AIFDieEffect = init;
			break;
		// BLBehaviourLibraryWildAngry.ActionType.NotifyDeath
		case 6:
			AIFNotifyDeath = init;
			break;
		// BLBehaviourLibraryWildAngry.ActionType.AdjustExperience
		case 1:
			AIFAdjustExperience = init;
			break;
		// BLBehaviourLibraryWildAngry.ActionType.Destroy
		case 3:
			AIFDestroy = init;
			break;
		// BLBehaviourLibraryWildAngry.DecoratorType.Duration
		case 16:
			DIFDuration = init;
			break;
		// BLBehaviourLibraryWildAngry.DecoratorType.WhileAlive
		case 17:
			DIFWhileAlive = init;
			break;
		// BLBehaviourLibraryWildAngry.DecoratorType.WhileNotCreative
		case 20:
			DIFWhileNotCreative = init;
			break;
		// BLBehaviourLibraryWildAngry.DecoratorType.WhileTargetNotInRange
		case 25:
			DIFWhileTargetNotInRange = init;
			break;
		// BLBehaviourLibraryWildAngry.DecoratorType.WhileTargetInRange
		case 22:
			DIFWhileTargetInRange = init;
			break;
		// BLBehaviourLibraryWildAngry.DecoratorType.WhileHealth
		case 18:
			DIFWhileHealth = init;
			break;
		// BLBehaviourLibraryWildAngry.DecoratorType.WhileNotHealth
		case 21:
			DIFWhileNotHealth = init;
			break;
		default:
			return false;
		}
		return true;
	}
	public override bool SetTickForward(int id, TickForward tick)
	{
		switch (id)
		{
		// BLBehaviourLibraryWildAngry.ActionType.Stop
		case 11:
			ATFStop = tick;
			break;
		// BLBehaviourLibraryWildAngry.ActionType.StartAnimation
		case 10:
			ATFStartAnimation = tick;
			break;
		// BLBehaviourLibraryWildAngry.ActionType.Wait
		case 13:
			ATFWait = tick;
			break;
		// BLBehaviourLibraryWildAngry.ActionType.WalkRandomDir
		case 14:
			ATFWalkRandomDir = tick;
			break;
		// BLBehaviourLibraryWildAngry.ActionType.SeekTarget
		case 8:
			ATFSeekTarget = tick;
			break;
		// BLBehaviourLibraryWildAngry.ActionType.Attack
		case 2:
			ATFAttack = tick;
			break;
		// BLBehaviourLibraryWildAngry.ActionType.EvadeTarget
		case 5:
			ATFEvadeTarget = tick;
			break;
		// BLBehaviourLibraryWildAngry.ActionType.DieEffect
		case 4:
			ATFDieEffect = tick;
			break;
		// BLBehaviourLibraryWildAngry.ActionType.NotifyDeath
		case 6:
			ATFNotifyDeath = tick;
			break;
		// BLBehaviourLibraryWildAngry.ActionType.AdjustExperience
		case 1:
			ATFAdjustExperience = tick;
			break;
		// BLBehaviourLibraryWildAngry.ActionType.Destroy
		case 3:
			ATFDestroy = tick;
			break;
		// BLBehaviourLibraryWildAngry.DecoratorType.Duration
		case 16:
			DTFDuration = tick;
			break;
		// BLBehaviourLibraryWildAngry.DecoratorType.WhileAlive
		case 17:
			DTFWhileAlive = tick;
			break;
		// BLBehaviourLibraryWildAngry.DecoratorType.WhileNotCreative
		case 20:
			DTFWhileNotCreative = tick;
			break;
		// BLBehaviourLibraryWildAngry.DecoratorType.WhileTargetNotInRange
		case 25:
			DTFWhileTargetNotInRange = tick;
			break;
		// BLBehaviourLibraryWildAngry.DecoratorType.WhileTargetInRange
		case 22:
			DTFWhileTargetInRange = tick;
			break;
		// BLBehaviourLibraryWildAngry.DecoratorType.WhileHealth
		case 18:
			DTFWhileHealth = tick;
			break;
		// BLBehaviourLibraryWildAngry.DecoratorType.WhileNotHealth
		case 21:
			DTFWhileNotHealth = tick;
			break;
		default:
			return false;
		}
		return true;
	}
	public override bool SetResetForward(int id, ResetForward reset)
	{
		switch (id)
		{
		// BLBehaviourLibraryWildAngry.ActionType.Stop
		case 11:
			ARFStop = reset;
			break;
		// BLBehaviourLibraryWildAngry.ActionType.StartAnimation
		case 10:
			ARFStartAnimation = reset;
			break;
		// BLBehaviourLibraryWildAngry.ActionType.Wait
		case 13:
			ARFWait = reset;
			break;
		// BLBehaviourLibraryWildAngry.ActionType.WalkRandomDir
		case 14:
			ARFWalkRandomDir = reset;
			break;
		// BLBehaviourLibraryWildAngry.ActionType.SeekTarget
		case 8:
			ARFSeekTarget = reset;
			break;
		// BLBehaviourLibraryWildAngry.ActionType.Attack
		case 2:
			ARFAttack = reset;
			break;
		// BLBehaviourLibraryWildAngry.ActionType.EvadeTarget
		case 5:
			ARFEvadeTarget = reset;
			break;
		// BLBehaviourLibraryWildAngry.ActionType.DieEffect
		case 4:
			ARFDieEffect = reset;
			break;
		// BLBehaviourLibraryWildAngry.ActionType.NotifyDeath
		case 6:
			ARFNotifyDeath = reset;
			break;
		// BLBehaviourLibraryWildAngry.ActionType.AdjustExperience
		case 1:
			ARFAdjustExperience = reset;
			break;
		// BLBehaviourLibraryWildAngry.ActionType.Destroy
		case 3:
			ARFDestroy = reset;
			break;
		// BLBehaviourLibraryWildAngry.DecoratorType.Duration
		case 16:
			DRFDuration = reset;
			break;
		// BLBehaviourLibraryWildAngry.DecoratorType.WhileAlive
		case 17:
			DRFWhileAlive = reset;
			break;
		// BLBehaviourLibraryWildAngry.DecoratorType.WhileNotCreative
		case 20:
			DRFWhileNotCreative = reset;
			break;
		// BLBehaviourLibraryWildAngry.DecoratorType.WhileTargetNotInRange
		case 25:
			DRFWhileTargetNotInRange = reset;
			break;
		// BLBehaviourLibraryWildAngry.DecoratorType.WhileTargetInRange
		case 22:
			DRFWhileTargetInRange = reset;
			break;
		// BLBehaviourLibraryWildAngry.DecoratorType.WhileHealth
		case 18:
			DRFWhileHealth = reset;
			break;
		// BLBehaviourLibraryWildAngry.DecoratorType.WhileNotHealth
		case 21:
			DRFWhileNotHealth = reset;
			break;
		default:
			return false;
		}
		return true;
	}
	public override void ReflectForwards(object target)
	{
		// With a null target, no forwards are bound, and every id falls back to the agent's Tick
		// and Reset.
		if (target == null)
		{
			return;
		}
		// Each forward is looked up by a method name made of the action or decorator name plus
		// "Action" or "Decorator". Renaming a handler on the agent stops it from binding.
		base.ReflectForwards(target, 11, "StopAction");
		base.ReflectForwards(target, 10, "StartAnimationAction");
		base.ReflectForwards(target, 13, "WaitAction");
		base.ReflectForwards(target, 14, "WalkRandomDirAction");
		base.ReflectForwards(target, 8, "SeekTargetAction");
		base.ReflectForwards(target, 2, "AttackAction");
		base.ReflectForwards(target, 5, "EvadeTargetAction");
		base.ReflectForwards(target, 4, "DieEffectAction");
		base.ReflectForwards(target, 6, "NotifyDeathAction");
		base.ReflectForwards(target, 1, "AdjustExperienceAction");
		base.ReflectForwards(target, 3, "DestroyAction");
		base.ReflectForwards(target, 16, "DurationDecorator");
		base.ReflectForwards(target, 17, "WhileAliveDecorator");
		base.ReflectForwards(target, 20, "WhileNotCreativeDecorator");
		base.ReflectForwards(target, 25, "WhileTargetNotInRangeDecorator");
		base.ReflectForwards(target, 22, "WhileTargetInRangeDecorator");
		base.ReflectForwards(target, 18, "WhileHealthDecorator");
		base.ReflectForwards(target, 21, "WhileNotHealthDecorator");
	}
	/// <summary>
	/// Root sequence: the stun branch (Tick1) and then the main behaviour sub-tree (Tick14), one
	/// child per tick.
	/// </summary>
	private BehaveResult Tick0(Tree sender)
	{
		// Sequence
		rst0 = true;
		SetActiveComponent(0);
		BehaveResult result;
		switch (idx0)
		{
			case 0:
				result = Tick1(sender);
				break;
			case 1:
				result = Tick14(sender);
				break;
			default:
				// Evaluation exceeds known children
				Reset0(sender);
				// Reached only if idx0 is left past the last child; the sequence counts as done
				// instead of failing.
				return BehaveResult.Success;
		}
		switch (result)
		{
			// Child Result Success
			case BehaveResult.Success:
				// Index this child as Success and evaluate next child on the next Tick
				idx0++;
				// Last child Success
				if (idx0 >= 2)
				{
					// Reset Evaluation Status
					Reset0(sender);
					// Sequence Success
					return BehaveResult.Success;
				}
				// Sequence Running
				return BehaveResult.Running;
			// Child Result Failure
			case BehaveResult.Failure:
				// Reset Evaluation Status
				Reset0(sender);
				// Sequence Failure
				return BehaveResult.Failure;
			// Child Result Running
			default:
				// Sequence Running
				return BehaveResult.Running;
		}
	}
	private void Reset0(Tree sender)
	{
		// rst0 is set only once Tick0 has run. When it is false there is nothing to undo, so
		// repeated resets stay cheap and do not call ResetAgent again on untouched decorators.
		if (!rst0)
		{
			return;
		}
		// Reset Indexer
		idx0 = 0;
		// Reset Children
		Reset1(sender);
		// Both children are reset, not just the active one, because the first child may still hold
		// Running state in its ref trees.
		Reset14(sender);
		rst0 = false;
	}
	/// <summary>
	/// Gate on decorator 17. Failure skips the stun branch with Success, and Running keeps the
	/// child ticking without using its result.
	/// </summary>
	private BehaveResult Tick1(Tree sender)
	{
		// Selector
		rst1 = true;
		SetActiveComponent(1);
		// Evaluate restraint decorator
		BehaveResult result = sender.TickAgent(17, init1, sender, string.Empty, 0);
		// Set last ticked for script interface.
		sender.LastTickedDecorator = 17;
		switch (result)
		{
			// Decorator Result Success
			case BehaveResult.Success:
				// Evaluate child
				switch (Tick2(sender))
				{
					// Child Result Success
					case BehaveResult.Success:
						// Reset Evaluation Status
						Reset1(sender);
						// Selector Success
						return BehaveResult.Success;
					// Child Result Failure
					case BehaveResult.Failure:
						// Reset Evaluation Status
						Reset1(sender);
						// Selector Failure
						return BehaveResult.Failure;
					// Child Result Running
					default:
						// Mark INIT as finished for subsequent evaluations
						init1 = false;
						// Selector Running
						return BehaveResult.Running;
				}
			// Decorator Result Failure
			case BehaveResult.Failure:
				// Reset Evaluation Status
				Reset1(sender);
				// Selector Restrained (Success to continue higher evaluation)
				return BehaveResult.Success;
			// Decorator Result Running
			default:
				// Check child result to choose the tree evaluation result regardless of decorator result to apply reset if necessary.
				switch (Tick2(sender))
				{
					// Child Result Success or Failure
					case BehaveResult.Success:
					case BehaveResult.Failure:
						// Reset child
						Reset2(sender);
						break;
				}
				// Mark INIT as finished for subsequent evaluations
				init1 = false;
				// Decorator Restraint Running
				return BehaveResult.Running;
		}
	}
	private void Reset1(Tree sender)
	{
		if (!rst1)
		{
			return;
		}
		// Reset INIT
		init1 = true;
		// Forward tree reset
		sender.ResetAgent(17, sender, string.Empty, 0f);
		// Reset children
		Reset2(sender);
		rst1 = false;
	}
	/// <summary>
	/// Sequence of the gated branch (Tick3), then sub-tree ref13.
	/// </summary>
	private BehaveResult Tick2(Tree sender)
	{
		// Sequence
		rst2 = true;
		SetActiveComponent(2);
		BehaveResult result;
		switch (idx2)
		{
			case 0:
				result = Tick3(sender);
				break;
			case 1:
				result = Tick13(sender);
				break;
			default:
				// Evaluation exceeds known children
				Reset2(sender);
				return BehaveResult.Success;
		}
		switch (result)
		{
			// Child Result Success
			case BehaveResult.Success:
				// Index this child as Success and evaluate next child on the next Tick
				idx2++;
				// Last child Success
				if (idx2 >= 2)
				{
					// Reset Evaluation Status
					Reset2(sender);
					// Sequence Success
					return BehaveResult.Success;
				}
				// Sequence Running
				return BehaveResult.Running;
			// Child Result Failure
			case BehaveResult.Failure:
				// Reset Evaluation Status
				Reset2(sender);
				// Sequence Failure
				return BehaveResult.Failure;
			// Child Result Running
			default:
				// Sequence Running
				return BehaveResult.Running;
		}
	}
	private void Reset2(Tree sender)
	{
		if (!rst2)
		{
			return;
		}
		// Reset Indexer
		idx2 = 0;
		// Reset Children
		Reset3(sender);
		Reset13(sender);
		rst2 = false;
	}
	private BehaveResult Tick3(Tree sender)
	{
		// Selector
		rst3 = true;
		SetActiveComponent(3);
		// Evaluate restraint decorator
		BehaveResult result = sender.TickAgent(20, init3, sender, string.Empty, 0);
		// Set last ticked for script interface.
		sender.LastTickedDecorator = 20;
		switch (result)
		{
			// Decorator Result Success
			case BehaveResult.Success:
				// Evaluate child
				switch (Tick4(sender))
				{
					// Child Result Success
					case BehaveResult.Success:
						// Reset Evaluation Status
						Reset3(sender);
						// Selector Success
						return BehaveResult.Success;
					// Child Result Failure
					case BehaveResult.Failure:
						// Reset Evaluation Status
						Reset3(sender);
						// Selector Failure
						return BehaveResult.Failure;
					// Child Result Running
					default:
						// Mark INIT as finished for subsequent evaluations
						init3 = false;
						// Selector Running
						return BehaveResult.Running;
				}
			// Decorator Result Failure
			case BehaveResult.Failure:
				// Reset Evaluation Status
				Reset3(sender);
				// Selector Restrained (Success to continue higher evaluation)
				return BehaveResult.Success;
			// Decorator Result Running
			default:
				// Check child result to choose the tree evaluation result regardless of decorator result to apply reset if necessary.
				switch (Tick4(sender))
				{
					// Child Result Success or Failure
					case BehaveResult.Success:
					case BehaveResult.Failure:
						// Reset child
						Reset4(sender);
						break;
				}
				// Mark INIT as finished for subsequent evaluations
				init3 = false;
				// Decorator Restraint Running
				return BehaveResult.Running;
		}
	}
	private void Reset3(Tree sender)
	{
		if (!rst3)
		{
			return;
		}
		// Reset INIT
		init3 = true;
		// Forward tree reset
		sender.ResetAgent(20, sender, string.Empty, 0f);
		// Reset children
		Reset4(sender);
		rst3 = false;
	}
	/// <summary>
	/// First the not-in-range branch (Tick5), then the in-range branch (Tick7).
	/// </summary>
	private BehaveResult Tick4(Tree sender)
	{
		// Sequence
		rst4 = true;
		SetActiveComponent(4);
		BehaveResult result;
		switch (idx4)
		{
			case 0:
				result = Tick5(sender);
				break;
			case 1:
				result = Tick7(sender);
				break;
			default:
				// Evaluation exceeds known children
				Reset4(sender);
				return BehaveResult.Success;
		}
		switch (result)
		{
			// Child Result Success
			case BehaveResult.Success:
				// Index this child as Success and evaluate next child on the next Tick
				idx4++;
				// Last child Success
				if (idx4 >= 2)
				{
					// Reset Evaluation Status
					Reset4(sender);
					// Sequence Success
					return BehaveResult.Success;
				}
				// Sequence Running
				return BehaveResult.Running;
			// Child Result Failure
			case BehaveResult.Failure:
				// Reset Evaluation Status
				Reset4(sender);
				// Sequence Failure
				return BehaveResult.Failure;
			// Child Result Running
			default:
				// Sequence Running
				return BehaveResult.Running;
		}
	}
	private void Reset4(Tree sender)
	{
		if (!rst4)
		{
			return;
		}
		// Reset Indexer
		idx4 = 0;
		// Reset Children
		Reset5(sender);
		Reset7(sender);
		rst4 = false;
	}
	private BehaveResult Tick5(Tree sender)
	{
		// Selector
		rst5 = true;
		SetActiveComponent(5);
		// Evaluate restraint decorator
		BehaveResult result = sender.TickAgent(25, init5, sender, string.Empty, 5);
		// Set last ticked for script interface.
		sender.LastTickedDecorator = 25;
		switch (result)
		{
			// Decorator Result Success
			case BehaveResult.Success:
				// Evaluate child
				switch (Tick6(sender))
				{
					// Child Result Success
					case BehaveResult.Success:
						// Reset Evaluation Status
						Reset5(sender);
						// Selector Success
						return BehaveResult.Success;
					// Child Result Failure
					case BehaveResult.Failure:
						// Reset Evaluation Status
						Reset5(sender);
						// Selector Failure
						return BehaveResult.Failure;
					// Child Result Running
					default:
						// Mark INIT as finished for subsequent evaluations
						init5 = false;
						// Selector Running
						return BehaveResult.Running;
				}
			// Decorator Result Failure
			case BehaveResult.Failure:
				// Reset Evaluation Status
				Reset5(sender);
				// Selector Restrained (Success to continue higher evaluation)
				return BehaveResult.Success;
			// Decorator Result Running
			default:
				// Check child result to choose the tree evaluation result regardless of decorator result to apply reset if necessary.
				switch (Tick6(sender))
				{
					// Child Result Success or Failure
					case BehaveResult.Success:
					case BehaveResult.Failure:
						// Reset child
						Reset6(sender);
						break;
				}
				// Mark INIT as finished for subsequent evaluations
				init5 = false;
				// Decorator Restraint Running
				return BehaveResult.Running;
		}
	}
	private void Reset5(Tree sender)
	{
		if (!rst5)
		{
			return;
		}
		// Reset INIT
		init5 = true;
		// Forward tree reset
		sender.ResetAgent(25, sender, string.Empty, 5f);
		// Reset children
		Reset6(sender);
		rst5 = false;
	}
	private BehaveResult Tick6(Tree sender)
	{
		rst6 = true;
		SetActiveComponent(6);
		// The sub-tree is ticked with this tree's sender, agent and data, so its actions are
		// forwarded to the same agent.
		BehaveResult result = ref6.Tick(sender.ActiveAgent, sender, sender.ActiveData);
		switch (result)
		{
			// Action Result Success
			case BehaveResult.Success:
				// Reset Evaluation Status
				Reset6(sender);
				// Action Success
				return BehaveResult.Success;
			// Action Result Failure
			case BehaveResult.Failure:
				// Reset Evaluation Status
				Reset6(sender);
				// Action Failure
				return BehaveResult.Failure;
			// Action Result Running
			default:
				// Action Running
				return BehaveResult.Running;
		}
	}
	private void Reset6(Tree sender)
	{
		if (!rst6)
		{
			return;
		}
		// ref6 and ref13 are separate instances of the same tree type, so resetting one does not
		// touch the other.
		ref6.Reset(sender.ActiveAgent, sender, sender.ActiveData);
		rst6 = false;
	}
	private BehaveResult Tick7(Tree sender)
	{
		// Selector
		rst7 = true;
		SetActiveComponent(7);
		// Evaluate restraint decorator
		BehaveResult result = sender.TickAgent(22, init7, sender, string.Empty, 5);
		// Set last ticked for script interface.
		sender.LastTickedDecorator = 22;
		switch (result)
		{
			// Decorator Result Success
			case BehaveResult.Success:
				// Evaluate child
				switch (Tick8(sender))
				{
					// Child Result Success
					case BehaveResult.Success:
						// Reset Evaluation Status
						Reset7(sender);
						// Selector Success
						return BehaveResult.Success;
					// Child Result Failure
					case BehaveResult.Failure:
						// Reset Evaluation Status
						Reset7(sender);
						// Selector Failure
						return BehaveResult.Failure;
					// Child Result Running
					default:
						// Mark INIT as finished for subsequent evaluations
						init7 = false;
						// Selector Running
						return BehaveResult.Running;
				}
			// Decorator Result Failure
			case BehaveResult.Failure:
				// Reset Evaluation Status
				Reset7(sender);
				// Selector Restrained (Success to continue higher evaluation)
				return BehaveResult.Success;
			// Decorator Result Running
			default:
				// Check child result to choose the tree evaluation result regardless of decorator result to apply reset if necessary.
				switch (Tick8(sender))
				{
					// Child Result Success or Failure
					case BehaveResult.Success:
					case BehaveResult.Failure:
						// Reset child
						Reset8(sender);
						break;
				}
				// Mark INIT as finished for subsequent evaluations
				init7 = false;
				// Decorator Restraint Running
				return BehaveResult.Running;
		}
	}
	private void Reset7(Tree sender)
	{
		if (!rst7)
		{
			return;
		}
		// Reset INIT
		init7 = true;
		// Forward tree reset
		sender.ResetAgent(22, sender, string.Empty, 5f);
		// Reset children
		Reset8(sender);
		rst7 = false;
	}
	/// <summary>
	/// First the branch gated by decorator 18 (ref10), then the branch gated by decorator 21
	/// (ref12).
	/// </summary>
	private BehaveResult Tick8(Tree sender)
	{
		// Sequence
		rst8 = true;
		SetActiveComponent(8);
		BehaveResult result;
		switch (idx8)
		{
			case 0:
				result = Tick9(sender);
				break;
			case 1:
				result = Tick11(sender);
				break;
			default:
				// Evaluation exceeds known children
				Reset8(sender);
				return BehaveResult.Success;
		}
		switch (result)
		{
			// Child Result Success
			case BehaveResult.Success:
				// Index this child as Success and evaluate next child on the next Tick
				idx8++;
				// Last child Success
				if (idx8 >= 2)
				{
					// Reset Evaluation Status
					Reset8(sender);
					// Sequence Success
					return BehaveResult.Success;
				}
				// Sequence Running
				return BehaveResult.Running;
			// Child Result Failure
			case BehaveResult.Failure:
				// Reset Evaluation Status
				Reset8(sender);
				// Sequence Failure
				return BehaveResult.Failure;
			// Child Result Running
			default:
				// Sequence Running
				return BehaveResult.Running;
		}
	}
	private void Reset8(Tree sender)
	{
		if (!rst8)
		{
			return;
		}
		// Reset Indexer
		idx8 = 0;
		// Reset Children
		Reset9(sender);
		Reset11(sender);
		rst8 = false;
	}
	private BehaveResult Tick9(Tree sender)
	{
		// Selector
		rst9 = true;
		SetActiveComponent(9);
		// Evaluate restraint decorator
		BehaveResult result = sender.TickAgent(18, init9, sender, string.Empty, 0.33f);
		// Set last ticked for script interface.
		sender.LastTickedDecorator = 18;
		switch (result)
		{
			// Decorator Result Success
			case BehaveResult.Success:
				// Evaluate child
				switch (Tick10(sender))
				{
					// Child Result Success
					case BehaveResult.Success:
						// Reset Evaluation Status
						Reset9(sender);
						// Selector Success
						return BehaveResult.Success;
					// Child Result Failure
					case BehaveResult.Failure:
						// Reset Evaluation Status
						Reset9(sender);
						// Selector Failure
						return BehaveResult.Failure;
					// Child Result Running
					default:
						// Mark INIT as finished for subsequent evaluations
						init9 = false;
						// Selector Running
						return BehaveResult.Running;
				}
			// Decorator Result Failure
			case BehaveResult.Failure:
				// Reset Evaluation Status
				Reset9(sender);
				// Selector Restrained (Success to continue higher evaluation)
				return BehaveResult.Success;
			// Decorator Result Running
			default:
				// Check child result to choose the tree evaluation result regardless of decorator result to apply reset if necessary.
				switch (Tick10(sender))
				{
					// Child Result Success or Failure
					case BehaveResult.Success:
					case BehaveResult.Failure:
						// Reset child
						Reset10(sender);
						break;
				}
				// Mark INIT as finished for subsequent evaluations
				init9 = false;
				// Decorator Restraint Running
				return BehaveResult.Running;
		}
	}
	private void Reset9(Tree sender)
	{
		if (!rst9)
		{
			return;
		}
		// Reset INIT
		init9 = true;
		// Forward tree reset
		sender.ResetAgent(18, sender, string.Empty, 0.33f);
		// Reset children
		Reset10(sender);
		rst9 = false;
	}
	private BehaveResult Tick10(Tree sender)
	{
		rst10 = true;
		SetActiveComponent(10);
		BehaveResult result = ref10.Tick(sender.ActiveAgent, sender, sender.ActiveData);
		switch (result)
		{
			// Action Result Success
			case BehaveResult.Success:
				// Reset Evaluation Status
				Reset10(sender);
				// Action Success
				return BehaveResult.Success;
			// Action Result Failure
			case BehaveResult.Failure:
				// Reset Evaluation Status
				Reset10(sender);
				// Action Failure
				return BehaveResult.Failure;
			// Action Result Running
			default:
				// Action Running
				return BehaveResult.Running;
		}
	}
	private void Reset10(Tree sender)
	{
		if (!rst10)
		{
			return;
		}
		ref10.Reset(sender.ActiveAgent, sender, sender.ActiveData);
		rst10 = false;
	}
	private BehaveResult Tick11(Tree sender)
	{
		// Selector
		rst11 = true;
		SetActiveComponent(11);
		// Evaluate restraint decorator
		BehaveResult result = sender.TickAgent(21, init11, sender, string.Empty, 0.33f);
		// Set last ticked for script interface.
		sender.LastTickedDecorator = 21;
		switch (result)
		{
			// Decorator Result Success
			case BehaveResult.Success:
				// Evaluate child
				switch (Tick12(sender))
				{
					// Child Result Success
					case BehaveResult.Success:
						// Reset Evaluation Status
						Reset11(sender);
						// Selector Success
						return BehaveResult.Success;
					// Child Result Failure
					case BehaveResult.Failure:
						// Reset Evaluation Status
						Reset11(sender);
						// Selector Failure
						return BehaveResult.Failure;
					// Child Result Running
					default:
						// Mark INIT as finished for subsequent evaluations
						init11 = false;
						// Selector Running
						return BehaveResult.Running;
				}
			// Decorator Result Failure
			case BehaveResult.Failure:
				// Reset Evaluation Status
				Reset11(sender);
				// Selector Restrained (Success to continue higher evaluation)
				return BehaveResult.Success;
			// Decorator Result Running
			default:
				// Check child result to choose the tree evaluation result regardless of decorator result to apply reset if necessary.
				switch (Tick12(sender))
				{
					// Child Result Success or Failure
					case BehaveResult.Success:
					case BehaveResult.Failure:
						// Reset child
						Reset12(sender);
						break;
				}
				// Mark INIT as finished for subsequent evaluations
				init11 = false;
				// Decorator Restraint Running
				return BehaveResult.Running;
		}
	}
	private void Reset11(Tree sender)
	{
		if (!rst11)
		{
			return;
		}
		// Reset INIT
		init11 = true;
		// Forward tree reset
		sender.ResetAgent(21, sender, string.Empty, 0.33f);
		// Reset children
		Reset12(sender);
		rst11 = false;
	}
	private BehaveResult Tick12(Tree sender)
	{
		rst12 = true;
		SetActiveComponent(12);
		BehaveResult result = ref12.Tick(sender.ActiveAgent, sender, sender.ActiveData);
		switch (result)
		{
			// Action Result Success
			case BehaveResult.Success:
				// Reset Evaluation Status
				Reset12(sender);
				// Action Success
				return BehaveResult.Success;
			// Action Result Failure
			case BehaveResult.Failure:
				// Reset Evaluation Status
				Reset12(sender);
				// Action Failure
				return BehaveResult.Failure;
			// Action Result Running
			default:
				// Action Running
				return BehaveResult.Running;
		}
	}
	private void Reset12(Tree sender)
	{
		if (!rst12)
		{
			return;
		}
		ref12.Reset(sender.ActiveAgent, sender, sender.ActiveData);
		rst12 = false;
	}
	private BehaveResult Tick13(Tree sender)
	{
		rst13 = true;
		SetActiveComponent(13);
		BehaveResult result = ref13.Tick(sender.ActiveAgent, sender, sender.ActiveData);
		switch (result)
		{
			// Action Result Success
			case BehaveResult.Success:
				// Reset Evaluation Status
				Reset13(sender);
				// Action Success
				return BehaveResult.Success;
			// Action Result Failure
			case BehaveResult.Failure:
				// Reset Evaluation Status
				Reset13(sender);
				// Action Failure
				return BehaveResult.Failure;
			// Action Result Running
			default:
				// Action Running
				return BehaveResult.Running;
		}
	}
	private void Reset13(Tree sender)
	{
		if (!rst13)
		{
			return;
		}
		ref13.Reset(sender.ActiveAgent, sender, sender.ActiveData);
		rst13 = false;
	}
	private BehaveResult Tick14(Tree sender)
	{
		rst14 = true;
		SetActiveComponent(14);
		// ref14 is the last child of the root sequence. It runs only after the stun branch (Tick1)
		// returns Success, and a Success from the decorator being restrained counts too.
		BehaveResult result = ref14.Tick(sender.ActiveAgent, sender, sender.ActiveData);
		switch (result)
		{
			// Action Result Success
			case BehaveResult.Success:
				// Reset Evaluation Status
				Reset14(sender);
				// Action Success
				return BehaveResult.Success;
			// Action Result Failure
			case BehaveResult.Failure:
				// Reset Evaluation Status
				Reset14(sender);
				// Action Failure
				return BehaveResult.Failure;
			// Action Result Running
			default:
				// Action Running
				return BehaveResult.Running;
		}
	}
	private void Reset14(Tree sender)
	{
		if (!rst14)
		{
			return;
		}
		// The sub-tree's own Reset defers itself while that tree is ticking, in the same way as
		// Reset in this class.
		ref14.Reset(sender.ActiveAgent, sender, sender.ActiveData);
		rst14 = false;
	}
}
