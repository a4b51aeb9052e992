/*
 * Runs a two-step behaviour tree sequence for an agent: a StartAnimationAction ticked with the
 * string parameter "crawl", then an EvadeTargetAction. Tick exposes the agent and data, then walks
 * the sequence through Tick0, Tick1 and Tick2. Each action goes through TickAgent on the sender,
 * which uses a bound delegate first, then the BABehaviourLibrary_BehaviourImpl methods, then the
 * agent's own Tick. Progress is kept between ticks in idx0 and the init and rst flags, so the
 * sequence resumes where it stopped until a reset clears them. A Reset requested while a tick is
 * running is deferred until Tick finishes.
 */
using Behave.Debugger;
using Behave.Runtime;

public class BTBehaviourLibraryT40 : Tree
{
	private float activeFloatParameter;
	private IAgent activeAgent;
	private object activeData;
	private Tree activeReferenceTree;
	private float lastTickTime;
	/// <summary>
	/// Both the LastTickedAction and LastTickedDecorator setters write this as an int, so it holds
	/// whichever of the two was set last.
	/// </summary>
	private int lastTicked;
	/// <summary>
	/// True only while Tick runs; Reset checks it and, instead of clearing state mid-tick, sets
	/// resetRequest so Tick performs the reset afterwards.
	/// </summary>
	private bool tickActive;
	private bool resetRequest;
	private bool init;
	private bool m_DidRegisterDebug;
	/// <summary>
	/// Per-action delegates, null until bound through the Set...Forward methods or ReflectForwards;
	/// when set, TickAgent and ResetAgent call them instead of the agent's methods for ids 21 and
	/// 7.
	/// </summary>
	private TickForward AIFStartAnimation;
	private TickForward ATFStartAnimation;
	private ResetForward ARFStartAnimation;
	private TickForward AIFEvadeTarget;
	private TickForward ATFEvadeTarget;
	private ResetForward ARFEvadeTarget;

	#region Local Variables

	/// <summary>
	/// Index of the sequence child to tick next: 0 for StartAnimationAction, 1 for
	/// EvadeTargetAction; 2 or more means the sequence has finished.
	/// </summary>
	private int idx0;
	/// <summary>
	/// Each rstN turns true once component N has been ticked since its last reset, so ResetN,
	/// including its ResetAgent call, only does work when there is something to undo.
	/// </summary>
	private bool rst0;
	private bool rst1;
	private bool rst2;

	#endregion

	#region Initialization

	/// <summary>
	/// Registers with the debugger before base.Init. When reflectAgent is true, it also binds
	/// forward delegates from the agent's methods.
	/// </summary>
	internal BTBehaviourLibraryT40(IAgent agent, bool reflectAgent)
		: base()
	{
		this.activeComponent = -1;
		this.activeID = -1;
		this.activeStringParameter = string.Empty;
		this.activeContext = BLBehaviourLibrary.ContextType.Unknown;
		this.lastTickedAction = BLBehaviourLibrary.ActionType.Unknown;
		this.lastTickedDecorator = BLBehaviourLibrary.DecoratorType.Unknown;
		this.m_Plugged = true;
		this.init1 = true;
		this.init2 = true;
		// self-init routines
		Behave.Runtime.Core.Init();
		// end self-init routines
		if (this.resetRequest)
		{
		}
		Debugging.Register(this, agent);
		this.m_DidRegisterDebug = true;
		base.Init(agent);
		if (reflectAgent)
		{
			ReflectForwards(agent);
		}
	}


	internal BTBehaviourLibraryT40(IAgent agent)
		: this(agent, true)
	{
	}

	/// <summary>
	/// Passes reflectAgent false, because for this agent type TickAgent and ResetAgent already
	/// reach its Init, Tick and Reset methods through a cast.
	/// </summary>
	internal BTBehaviourLibraryT40(BABehaviourLibrary_BehaviourImpl agent)
		: this(agent, false)
	{
	}

	// utility variables
	private int activeComponent = -1;
	private int activeID = -1;
	private string activeStringParameter = string.Empty;
	private BLBehaviourLibrary.ContextType activeContext = BLBehaviourLibrary.ContextType.Unknown;
	private BLBehaviourLibrary.ActionType lastTickedAction = BLBehaviourLibrary.ActionType.Unknown;
	private BLBehaviourLibrary.DecoratorType lastTickedDecorator = BLBehaviourLibrary.DecoratorType.Unknown;
	private bool m_Plugged = true;
	/// <summary>
	/// init1 and init2 start true so the first tick of each action runs its init step.
	/// </summary>
	private bool init1 = true;
	private bool init2 = true;

	internal BTBehaviourLibraryT40() : base()
	{
		// self-init routines
		Behave.Runtime.Core.Init();
		// end self-init routines
	}

	#endregion

	#region Properties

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
			this.activeContext = (BLBehaviourLibrary.ContextType) value;
		}
	}

	public override float Frequency
	{
		get
		{
			return 1.0f;
		}
	}
	public override string ActiveStringParameter { get { return activeStringParameter; } }
	public override float ActiveFloatParameter { get { return activeFloatParameter; } }
	public override IAgent ActiveAgent { get { return activeAgent; } }
	public override object ActiveData { get { return activeData; } }

	public override int LastTickedAction
	{
		set
		{
			this.lastTickedAction = (BLBehaviourLibrary.ActionType) value;
			lastTicked = (int) this.lastTickedAction;
		}
	}

	public override int LastTickedDecorator
	{
		set
		{
			this.lastTickedDecorator = (BLBehaviourLibrary.DecoratorType) value;
			lastTicked = (int) this.lastTickedDecorator;
		}
	}
	public override string Name { get { return "MOB/WormEvade"; } }
	public override string ToString() { return Name; }

	public override int ActiveComponent { get { return activeComponent; } }

	public override Tree ActiveReferenceTree { get { return activeReferenceTree; } }

	/// <summary>
	/// Undoes the Debugging.Register call from the main constructor when the garbage collector
	/// finalizes the tree.
	/// </summary>
	~BTBehaviourLibraryT40()
	{
		Debugging.Unregister(this);
	}


	public override byte[] AssetData
	{
		get
		{
			return BLBehaviourLibrary.TreeAssetData(40, this);
		}
	}
	public override bool Plugged { get { return m_Plugged; } set { m_Plugged = value; } }

	#endregion Properties

	#region Private

	/// <summary>
	/// Records which component is being ticked. Debugging.Update runs only if the main constructor
	/// registered this tree; the parameterless constructor never does.
	/// </summary>
	private void SetActiveComponent(int id)
	{
		activeComponent = id;

		// Convert the component id into a tree ID based on the mappings

		int treeid = id;

		// Reset active variables

		activeReferenceTree = null;

		// Register the reference tree with the debugger, for reference trees that are debug (assets with ID 0)

		if (activeReferenceTree != null && activeReferenceTree.ID == 0)
		{
			Debugging.RegisterReferenceTree(activeReferenceTree);
		}

		// Update the debugging structures

		if (m_DidRegisterDebug)
		{
			Debugging.Update(this);
		}
	}

	#endregion Private


	#region ExtendedTree

	public override BehaveResult Tick(Behave.Runtime.IAgent agent, Tree sender, object data)
	{
		// tickActive stays true for the whole of Tick0, so any Reset reached during it only sets
		// resetRequest.
		this.tickActive = true;
		this.activeAgent = agent;
		this.activeData = data;
		this.lastTickTime = Behave.Runtime.Resources.Time;
		BehaveResult returnValue = Tick0(sender);
		this.activeData = null;
		this.activeAgent = null;
		this.tickActive = false;

		// A reset requested during the tick runs here, using this call's agent and data, after the
		// active fields were cleared.
		if (this.resetRequest)
		{
			this.Reset(agent, sender, data);
		}

		return returnValue;
	}

	/// <summary>
	/// Clears the sequence and its actions through Reset0 while the agent and data are exposed,
	/// then forgets the last ticked action, decorator and context.
	/// </summary>
	public override void Reset(Behave.Runtime.IAgent agent, Tree sender, object data)
	{
		if (this.tickActive)
		{
			this.resetRequest = true;
			return;
		}

		this.resetRequest = false;
		this.activeAgent = agent;
		this.activeData = data;
		Reset0(sender);
		this.activeData = null;
		this.activeAgent = null;
		this.lastTickedAction = BLBehaviourLibrary.ActionType.Unknown;
		this.lastTickedDecorator = BLBehaviourLibrary.DecoratorType.Unknown;
		this.activeContext = BLBehaviourLibrary.ContextType.Unknown;
	}

	// External trees

	public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter)
	{
		// Init for every call

		BehaveResult state = BehaveResult.Success;

		activeID = id;
		this.init = init;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		string debugString;


		// Tick
		switch (id)
		{
			case 21: // StartAnimationAction
				#region StartAnimationAction
				// Init phase: a Failure from the init step ends this case with Failure and skips
				// the tick step. If there is neither a delegate nor a
				// BABehaviourLibrary_BehaviourImpl agent, no init step runs.
				if (init)
				{
					if (AIFStartAnimation != null)
					{
						if (AIFStartAnimation(sender) == BehaveResult.Failure)
						{
							state = BehaveResult.Failure;
							break;
						}
					}
					else if ((sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl) != null)
					{
						if ((sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl).InitStartAnimationAction(sender) == BehaveResult.Failure)
						{
							state = BehaveResult.Failure;
							break;
						}
					}
				}
				// Tick step fallback order: the bound delegate, then the
				// BABehaviourLibrary_BehaviourImpl method, then the agent's generic Tick.
				if (ATFStartAnimation != null)
				{
					state = ATFStartAnimation(sender);
				}
				else if ((sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl) != null)
				{
					state = (sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl).TickStartAnimationAction(sender);
				}
				else
				{
					state = sender.ActiveAgent.Tick(sender);
				}
				#endregion

				break;
			case 7: // EvadeTargetAction
				#region EvadeTargetAction
				if (init)
				{
					if (AIFEvadeTarget != null)
					{
						if (AIFEvadeTarget(sender) == BehaveResult.Failure)
						{
							state = BehaveResult.Failure;
							break;
						}
					}
					else if ((sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl) != null)
					{
						if ((sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl).InitEvadeTargetAction(sender) == BehaveResult.Failure)
						{
							state = BehaveResult.Failure;
							break;
						}
					}
				}
				if (ATFEvadeTarget != null)
				{
					state = ATFEvadeTarget(sender);
				}
				else if ((sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl) != null)
				{
					state = (sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl).TickEvadeTargetAction(sender);
				}
				else
				{
					state = sender.ActiveAgent.Tick(sender);
				}
				#endregion

				break;

			// An unknown id is logged and fails, and the override check below can still replace
			// that result if IsAction accepts the id.
			default:
				Behave.Runtime.Resources.LogError("Tree evaluation error: Invalid ID: " + id);
				state = BehaveResult.Failure;
				break;
		}

		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0f;

		// For tree reference mechanism, we need to check if the result of the tick was replaced due to an override

		if (BLBehaviourLibrary.IsAction(id))
		{
			// Action override semantics are bound to id and status

			debugString = ((BLBehaviourLibrary.ActionType) id).ToString();
			// A debugger override registered for this sender under the name of ActionType value id
			// replaces the computed result.
			if (Debugging.HasOverride(sender, debugString))
			{
				state = Debugging.GetOverride(sender, debugString);
			}
		}

		return state;
	}

	/// <summary>
	/// A bound reset delegate stands in for both the specific reset and the agent's generic Reset,
	/// and returns with only activeID cleared. Otherwise the BABehaviourLibrary_BehaviourImpl
	/// reset, if the agent has that type, runs before sender.ActiveAgent.Reset; ids other than 21
	/// and 7 go straight to the generic Reset.
	/// </summary>
	public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter)
	{
		activeID = id;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;

		switch (id)
		{
			// StartAnimationAction
			case 21:
				#region StartAnimationAction
				if (ARFStartAnimation != null)
				{
					ARFStartAnimation(sender);
					activeID = -1;
					return;
				}

				if ((sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl) != null)
				{
					(sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl).ResetStartAnimationAction(sender);
				}
				#endregion

				break;
			// EvadeTargetAction
			case 7:
				#region EvadeTargetAction
				if (ARFEvadeTarget != null)
				{
					ARFEvadeTarget(sender);
					activeID = -1;
					return;
				}

				if ((sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl) != null)
				{
					(sender.ActiveAgent as BABehaviourLibrary_BehaviourImpl).ResetEvadeTargetAction(sender);
				}
				#endregion

				break;

		}
		sender.ActiveAgent.Reset(sender);
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0f;
	}

	/// <summary>
	/// Like SetTickForward and SetResetForward, this accepts only the two action ids this tree
	/// ticks, 21 and 7; for any other id nothing is stored and it returns false.
	/// </summary>
	public override bool SetInitForward(int id, TickForward init)
	{
		switch (id)
		{
			case 21:
				this.AIFStartAnimation = init;
				return true;
			case 7:
				this.AIFEvadeTarget = init;
				return true;
		}

		return false;
	}

	public override bool SetTickForward(int id, TickForward tick)
	{
		switch (id)
		{
			case 21:
				this.ATFStartAnimation = tick;
				return true;
			case 7:
				this.ATFEvadeTarget = tick;
				return true;
		}

		return false;
	}

	public override bool SetResetForward(int id, ResetForward reset)
	{
		switch (id)
		{
			case 21:
				this.ARFStartAnimation = reset;
				return true;
			case 7:
				this.ARFEvadeTarget = reset;
				return true;
		}

		return false;
	}


	/// <summary>
	/// For a non-null target, passes each action id with its action name to the three-argument
	/// overload; a null target binds nothing.
	/// </summary>
	public override void ReflectForwards(object target)
	{
		if (target != null)
		{
			ReflectForwards(target, 21, "StartAnimationAction");
			ReflectForwards(target, 7, "EvadeTargetAction");
		}
	}




	#endregion


	#region Components

	#region Fork (Sequence) #0

	/// <summary>
	/// Ticks one child per call. A child's Success advances idx0 and returns Running, so the next
	/// child starts on the following tick. Example: on tick 1 StartAnimationAction succeeds, idx0
	/// becomes 1 and the result is Running; on tick 2 EvadeTargetAction succeeds, idx0 becomes 2,
	/// Reset0 runs and the result is Success. A Failure from either child resets the sequence and
	/// fails it.
	/// </summary>
	private BehaveResult Tick0(Tree sender)
	{
		this.rst0 = true;
		SetActiveComponent(0);

		// On a debugger break the sender is unplugged and this tick reports Running. If the sender
		// was already unplugged, ticking goes on, so a break pauses only once until it is plugged
		// again.
		if (Debugging.ShouldBreak(this, 0))
		{
			bool oldPlugValue = sender.Plugged;
			sender.Plugged = false;
			if (oldPlugValue)
			{
				return BehaveResult.Running;
			}
		}
		BehaveResult state;
		switch (this.idx0)
		{
			case 0:
				state = Tick1(sender);
				break;
			case 1:
				state = Tick2(sender);
				break;
			// An out-of-range idx0 is treated as a completed sequence.
			default:
				Reset0(sender);
				return BehaveResult.Success;
		}
		switch (state)
		{
			case BehaveResult.Success:
				this.idx0++;
				if (this.idx0 >= 2)
				{
					Reset0(sender);
					return BehaveResult.Success;
				}
				return BehaveResult.Running;
			case BehaveResult.Failure:
				Reset0(sender);
				return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	/// <summary>
	/// Resets the children in order only if the sequence ran since its last reset; each child's
	/// reset is further guarded by its own rst flag.
	/// </summary>
	private void Reset0(Tree sender)
	{
		if (!this.rst0)
		{
			return;
		}
		this.idx0 = 0;
		Reset1(sender);
		Reset2(sender);
		this.rst0 = false;
	}


	#endregion // Fork (Sequence)

	#region Action (StartAnimationAction) #1

	private BehaveResult Tick1(Tree sender)
	{
		this.rst1 = true;
		SetActiveComponent(1);

		if (Debugging.ShouldBreak(this, 1))
		{
			bool oldPlugValue = sender.Plugged;
			sender.Plugged = false;
			if (oldPlugValue)
			{
				return BehaveResult.Running;
			}
		}

		// The action's init runs when init1 is true. After a Running result init1 turns false, so
		// later ticks continue the action without initialising it again.
		BehaveResult state = sender.TickAgent(21, this.init1, sender, "crawl", 0f);
		sender.LastTickedAction = 21;
		this.init1 = state != BehaveResult.Running;
		if (state == BehaveResult.Failure)
		{
			// Both finished results reset the action, which sets init1 true again and calls
			// ResetAgent, so the next run starts fresh.
			Reset1(sender);
			return BehaveResult.Failure;
		}
		else if (state == BehaveResult.Success)
		{
			Reset1(sender);
			return BehaveResult.Success;
		}
		return BehaveResult.Running;
	}

	private void Reset1(Tree sender)
	{
		if (!this.rst1)
		{
			return;
		}
		this.init1 = true;
		sender.ResetAgent(21, sender, "crawl", 0f);
		this.rst1 = false;
	}


	#endregion // Action

	#region Action (EvadeTargetAction) #2

	private BehaveResult Tick2(Tree sender)
	{
		this.rst2 = true;
		SetActiveComponent(2);

		if (Debugging.ShouldBreak(this, 2))
		{
			bool oldPlugValue = sender.Plugged;
			sender.Plugged = false;
			if (oldPlugValue)
			{
				return BehaveResult.Running;
			}
		}

		// Same pattern as Tick1, but with id 7, init2 and an empty string parameter.
		BehaveResult state = sender.TickAgent(7, this.init2, sender, string.Empty, 0f);
		sender.LastTickedAction = 7;
		this.init2 = state != BehaveResult.Running;
		if (state == BehaveResult.Failure)
		{
			Reset2(sender);
			return BehaveResult.Failure;
		}
		else if (state == BehaveResult.Success)
		{
			Reset2(sender);
			return BehaveResult.Success;
		}
		return BehaveResult.Running;
	}

	/// <summary>
	/// Because rst2 is cleared here, ResetAgent for id 7 is reached only once after each tick,
	/// however often Reset0 runs.
	/// </summary>
	private void Reset2(Tree sender)
	{
		if (!this.rst2)
		{
			return;
		}
		this.init2 = true;
		sender.ResetAgent(7, sender, string.Empty, 0f);
		this.rst2 = false;
	}


	#endregion // Action

	#endregion // Components
}
