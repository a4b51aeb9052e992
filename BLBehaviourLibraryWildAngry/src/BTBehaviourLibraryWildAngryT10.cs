/*
 * Runs a fixed set of action and decorator ids (10 through 14 and 16) for the generated node logic
 * in the Tick0 partial. Each id is routed to optional delegates, with the agent's own Tick or
 * Reset as the fallback. Tick stores the agent and data, runs the root node, then clears them. A
 * Reset requested during a tick is held in resetRequest and replayed once the tick has finished.
 * Delegates are installed one by one through the three Set*Forward methods, or looked up by name
 * on a target through ReflectForwards.
 */
using System;
using Behave.Runtime;

/// <summary>
/// Behaviour tree built on the wild angry behaviour library.
/// </summary>
public partial class BTBehaviourLibraryWildAngryT10 : Tree
{
	/// <summary>
	/// Float parameter of the TickAgent or ResetAgent call in progress; TickAgent sets it back to 0
	/// when it returns.
	/// </summary>
	private float activeFloatParameter;
	private IAgent activeAgent;
	private object activeData;
	private Tree activeReferenceTree;
	/// <summary>
	/// Stamped from Resources.Time at the start of every Tick.
	/// </summary>
	private float lastTickTime;
	/// <summary>
	/// One slot shared by both LastTicked setters, so it holds whichever action or decorator id was
	/// written most recently.
	/// </summary>
	private int lastTicked;
	/// <summary>
	/// While true, Reset only records resetRequest, so the tree is not torn down in the middle of
	/// Tick0.
	/// </summary>
	private bool tickActive;
	private bool resetRequest;
	private bool init;
	/// <summary>
	/// Three delegates per id: the first of each group is set by SetInitForward, the second by
	/// SetTickForward, the third by SetResetForward; any of them may be null, which selects the
	/// agent fallback.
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
	private TickForward AIFWalkRandomDir;
	private TickForward ATFWalkRandomDir;
	private ResetForward ARFWalkRandomDir;
	private TickForward AIFTaunt;
	private TickForward ATFTaunt;
	private ResetForward ARFTaunt;
	private TickForward DIFDuration;
	private TickForward DTFDuration;
	private ResetForward DRFDuration;

	/// <summary>
	/// Stays -1 until the first node calls SetActiveComponent.
	/// </summary>
	private int activeComponent = -1;
	private int activeID = -1;
	private string activeStringParameter = string.Empty;
	private BLBehaviourLibraryWildAngry.ContextType activeContext = BLBehaviourLibraryWildAngry.ContextType.Unknown;
	private BLBehaviourLibraryWildAngry.ActionType lastTickedAction = BLBehaviourLibraryWildAngry.ActionType.Unknown;
	private BLBehaviourLibraryWildAngry.DecoratorType lastTickedDecorator = BLBehaviourLibraryWildAngry.DecoratorType.Unknown;

	/// <summary>
	/// Core.Init runs before base.Init; when reflectAgent is true, forwards are looked up on the
	/// agent itself.
	/// </summary>
	internal BTBehaviourLibraryWildAngryT10(IAgent agent, bool reflectAgent)
	{
		Core.Init();

		base.Init(agent);

		if (reflectAgent)
		{
			ReflectForwards(agent);
		}
	}

	/// <summary>
	/// Same as the two-argument constructor with reflection turned on.
	/// </summary>
	internal BTBehaviourLibraryWildAngryT10(IAgent agent)
		: this(agent, true)
	{
	}

	/// <summary>
	/// Does not call base.Init and installs no forwards, so every id falls back to
	/// sender.ActiveAgent until a Set*Forward call is made.
	/// </summary>
	internal BTBehaviourLibraryWildAngryT10()
	{
		Core.Init();
	}

	override public Type LibraryActions
	{
		get
		{
			return (typeof(BLBehaviourLibraryWildAngry.ActionType));
		}
	}

	/// <summary>
	/// Write-only; any int is cast to ContextType without a range check, and Reset puts it back to
	/// Unknown.
	/// </summary>
	override public int ActiveContext
	{
		set
		{
			activeContext = (BLBehaviourLibraryWildAngry.ContextType)value;
		}
	}

	/// <summary>
	/// Constant 3, whatever the agent or the state.
	/// </summary>
	override public float Frequency
	{
		get
		{
			return (3f);
		}
	}

	override public string ActiveStringParameter
	{
		get
		{
			return (activeStringParameter);
		}
	}

	override public float ActiveFloatParameter
	{
		get
		{
			return (activeFloatParameter);
		}
	}

	override public IAgent ActiveAgent
	{
		get
		{
			return (activeAgent);
		}
	}

	override public object ActiveData
	{
		get
		{
			return (activeData);
		}
	}

	/// <summary>
	/// Example: Tick9 writes decorator 16, then Tick10 writes action 14, which leaves lastTicked at
	/// 14.
	/// </summary>
	override public int LastTickedAction
	{
		set
		{
			lastTickedAction = (BLBehaviourLibraryWildAngry.ActionType)value;
			lastTicked = (int)lastTickedAction;
		}
	}

	override public int LastTickedDecorator
	{
		set
		{
			lastTickedDecorator = (BLBehaviourLibraryWildAngry.DecoratorType)value;
			lastTicked = (int)lastTickedDecorator;
		}
	}

	override public string Name
	{
		get
		{
			return "WILD/FeralPigWander";
		}
	}

	override public string ToString()
	{
		return Name;
	}

	override public int ActiveComponent
	{
		get
		{
			return activeComponent;
		}
	}

	override public Tree ActiveReferenceTree
	{
		get
		{
			return (activeReferenceTree);
		}
	}

	override public byte[] AssetData
	{
		get
		{
			return (null);
		}
	}

	/// <summary>
	/// Always reports true; assignments are ignored.
	/// </summary>
	override public bool Plugged
	{
		get
		{
			return (true);
		}
		set
		{
		}
	}

	/// <summary>
	/// Clears activeReferenceTree on every call, so it never outlives the node that set it.
	/// </summary>
	private void SetActiveComponent(int id)
	{
		activeComponent = id;

		activeReferenceTree = null;
	}

	/// <summary>
	/// Agent and data are readable through ActiveAgent and ActiveData only while Tick0 runs; both
	/// are nulled before any deferred reset.
	/// </summary>
	override public BehaveResult Tick(IAgent agent, Tree sender, object data)
	{
		tickActive = true;
		activeAgent = agent;
		activeData = data;
		lastTickTime = Resources.Time;

		BehaveResult result = Tick0(sender);

		activeData = null;
		activeAgent = null;
		tickActive = false;

		// Replays a Reset that arrived during Tick0, now that tickActive is false.
		if (this.resetRequest)
		{
			Reset(agent, sender, data);
		}

		return (result);
	}

	/// <summary>
	/// Outside a tick this resets the whole node tree through Reset0 and then clears the
	/// last-ticked ids and the context.
	/// </summary>
	override public void Reset(IAgent agent, Tree sender, object data)
	{
		if (tickActive)
		{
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
	/// Example: id 13 with init true, AIFWait null and ATFWait set returns ATFWait(sender). If an
	/// init forward returns anything but Failure, the tick forward or the agent still runs in the
	/// same call.
	/// </summary>
	override public BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter)
	{
		BehaveResult result = BehaveResult.Success;

		activeID = id;
		this.init = init;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;

		switch (id) {
			case (11):
				// The init forward is consulted only on the first tick of a fresh run, and a
				// Failure from it skips the tick step.
				if ((init) && (AIFStop != null) && (AIFStop(sender) == BehaveResult.Failure))
				{
					result = BehaveResult.Failure;
				}
				else if (ATFStop != null)
				{
					result = ATFStop(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			case (10):
				if ((init) && (AIFStartAnimation != null) && (AIFStartAnimation(sender) == BehaveResult.Failure))
				{
					result = BehaveResult.Failure;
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
			case (13):
				if ((init) && (AIFWait != null) && (AIFWait(sender) == BehaveResult.Failure))
				{
					result = BehaveResult.Failure;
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
			case (14):
				if ((init) && (AIFWalkRandomDir != null) && (AIFWalkRandomDir(sender) == BehaveResult.Failure))
				{
					result = BehaveResult.Failure;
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
			case (12):
				if ((init) && (AIFTaunt != null) && (AIFTaunt(sender) == BehaveResult.Failure))
				{
					result = BehaveResult.Failure;
				}
				else if (ATFTaunt != null)
				{
					result = ATFTaunt(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
				break;
			case (16):
				if ((init) && (DIFDuration != null) && (DIFDuration(sender) == BehaveResult.Failure))
				{
					result = BehaveResult.Failure;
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
			// An id not in the table is logged and counts as Failure.
			default:
				Resources.LogError("Tree evaluation error: " + "Invalid ID: " + id);
				result = BehaveResult.Failure;
				break;
		}

		// Parameters are cleared after dispatch, so forwards can read ActiveStringParameter and
		// ActiveFloatParameter only during the call.
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0;

		return (result);
	}

	/// <summary>
	/// The early return after a reset forward clears only activeID; the string and float parameters
	/// keep this call's values until the next TickAgent or ResetAgent.
	/// </summary>
	override public void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter)
	{
		activeID = id;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;

		// No default case: an unknown id goes straight to the agent's Reset.
		switch (id) {
			case (11):
				if (ARFStop != null)
				{
					ARFStop(sender);

					activeID = -1;
					return;
				}
				break;
			case (10):
				if (ARFStartAnimation != null)
				{
					ARFStartAnimation(sender);

					activeID = -1;
					return;
				}
				break;
			case (13):
				if (ARFWait != null)
				{
					ARFWait(sender);

					activeID = -1;
					return;
				}
				break;
			case (14):
				if (ARFWalkRandomDir != null)
				{
					ARFWalkRandomDir(sender);

					activeID = -1;
					return;
				}
				break;
			case (12):
				if (ARFTaunt != null)
				{
					ARFTaunt(sender);

					activeID = -1;
					return;
				}
				break;
			case (16):
				if (DRFDuration != null)
				{
					DRFDuration(sender);

					activeID = -1;
					return;
				}
				break;
		}

		// Reached when the id has no reset forward or is not in the table.
		sender.ActiveAgent.Reset(sender);

		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0;
	}

	/// <summary>
	/// Returns false and changes nothing for ids outside the table; passing null removes an
	/// installed forward.
	/// </summary>
	override public bool SetInitForward(int id, TickForward init)
	{
		switch (id) {
			case (11):
				AIFStop = init;
				break;
			case (10):
				AIFStartAnimation = init;
				break;
			case (13):
				AIFWait = init;
				break;
			case (14):
				AIFWalkRandomDir = init;
				break;
			case (12):
				AIFTaunt = init;
				break;
			case (16):
				DIFDuration = init;
				break;
			default:
				return (false);
		}

		return (true);
	}

	override public bool SetTickForward(int id, TickForward tick)
	{
		switch (id) {
			case (11):
				ATFStop = tick;
				break;
			case (10):
				ATFStartAnimation = tick;
				break;
			case (13):
				ATFWait = tick;
				break;
			case (14):
				ATFWalkRandomDir = tick;
				break;
			case (12):
				ATFTaunt = tick;
				break;
			case (16):
				DTFDuration = tick;
				break;
			default:
				return (false);
		}

		return (true);
	}

	override public bool SetResetForward(int id, ResetForward reset)
	{
		switch (id) {
			case (11):
				ARFStop = reset;
				break;
			case (10):
				ARFStartAnimation = reset;
				break;
			case (13):
				ARFWait = reset;
				break;
			case (14):
				ARFWalkRandomDir = reset;
				break;
			case (12):
				ARFTaunt = reset;
				break;
			case (16):
				DRFDuration = reset;
				break;
			default:
				return (false);
		}

		return (true);
	}

	/// <summary>
	/// A null target is skipped; each id is paired with a name stem passed to the three-argument
	/// overload.
	/// </summary>
	override public void ReflectForwards(object target)
	{
		if (target == null)
		{
			return;
		}

		ReflectForwards(target, 11, "StopAction");
		ReflectForwards(target, 10, "StartAnimationAction");
		ReflectForwards(target, 13, "WaitAction");
		ReflectForwards(target, 14, "WalkRandomDirAction");
		ReflectForwards(target, 12, "TauntAction");
		ReflectForwards(target, 16, "DurationDecorator");
	}
}
