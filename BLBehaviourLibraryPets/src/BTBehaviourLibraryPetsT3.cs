/*
 * Runs one fixed behaviour tree, a three-step sequence whose steps are: a priority choice between
 * two StartAnimation leaves (string parameters "run4leg" and "run2leg"), a SeekTarget leaf with
 * float parameter 2, and the nested tree held in ref5. Tick binds the agent and data, walks the
 * sequence through the numbered Tick0 to Tick5 methods, then clears them. Leaves call back into
 * sender.TickAgent and sender.ResetAgent, which dispatch by numeric id to delegates set through
 * the Set*Forward methods or ReflectForwards, or else fall back to the agent's own Tick and Reset.
 * Each rstN flag records that component N has run, so each ResetN does work only after its
 * component has run.
 */
using System;
using Behave.Runtime;

public class BTBehaviourLibraryPetsT3 : Behave.Runtime.Tree
{
	private float activeFloatParameter;
	private Behave.Runtime.IAgent activeAgent;
	private object activeData;
	private Behave.Runtime.Tree activeReferenceTree;
	private float lastTickTime;
	private int lastTicked;
	private bool tickActive;
	private bool resetRequest;
	private bool init;
	/// <summary>
	/// Each named action and decorator has three delegate slots: init, tick and reset, filled by
	/// SetInitForward, SetTickForward and SetResetForward. A null slot makes TickAgent or
	/// ResetAgent use the agent's own Tick or Reset instead.
	/// </summary>
	private Behave.Runtime.TickForward AIFStop;
	private Behave.Runtime.TickForward ATFStop;
	private Behave.Runtime.ResetForward ARFStop;
	private Behave.Runtime.TickForward AIFStartAnimation;
	private Behave.Runtime.TickForward ATFStartAnimation;
	private Behave.Runtime.ResetForward ARFStartAnimation;
	private Behave.Runtime.TickForward AIFAttack;
	private Behave.Runtime.TickForward ATFAttack;
	private Behave.Runtime.ResetForward ARFAttack;
	private Behave.Runtime.TickForward AIFEvadeTarget;
	private Behave.Runtime.TickForward ATFEvadeTarget;
	private Behave.Runtime.ResetForward ARFEvadeTarget;
	private Behave.Runtime.TickForward AIFSeekTarget;
	private Behave.Runtime.TickForward ATFSeekTarget;
	private Behave.Runtime.ResetForward ARFSeekTarget;
	private Behave.Runtime.TickForward DIFIfRandom;
	private Behave.Runtime.TickForward DTFIfRandom;
	private Behave.Runtime.ResetForward DRFIfRandom;
	private Behave.Runtime.TickForward DIFDuration;
	private Behave.Runtime.TickForward DTFDuration;
	private Behave.Runtime.ResetForward DRFDuration;
	/// <summary>
	/// idx0 is the root sequence's current child (0 to 2); any value of 3 or more makes Tick0 reset
	/// and report Success. idx1 is the child the priority selector chose: 2 for Tick2 or 3 for
	/// Tick3.
	/// </summary>
	private int idx0;
	/// <summary>
	/// rstN becomes true when TickN runs and false once ResetN has run. The ResetN methods return
	/// at once while it is false, so ResetAgent is never sent for a leaf that has not ticked since
	/// its last reset.
	/// </summary>
	private bool rst0;
	private int idx1;
	private bool rst1;
	private bool rst2;
	private bool rst3;
	private bool rst4;
	private bool rst5;

	/// <summary>
	/// With reflectAgent set, the agent object itself is searched for forward methods right after
	/// base initialization.
	/// </summary>
	internal BTBehaviourLibraryPetsT3(Behave.Runtime.IAgent agent, bool reflectAgent)
	{
		activeComponent = -1;
		activeID = -1;
		activeStringParameter = string.Empty;
		activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
		lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
		init1 = true;
		init2 = true;
		init3 = true;
		init4 = true;
		ref5 = new BTBehaviourLibraryPetsT2();
		// The runtime core is initialized before base.Init binds the agent.
		Behave.Runtime.Core.Init();
		base.Init(agent);
		if (reflectAgent)
		{
			ReflectForwards(agent);
		}
	}

	private int activeComponent = -1;
	private int activeID = -1;
	private string activeStringParameter = string.Empty;
	private BLBehaviourLibraryPets.ContextType activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
	private BLBehaviourLibraryPets.ActionType lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
	private BLBehaviourLibraryPets.DecoratorType lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
	/// <summary>
	/// initN true means the next tick of component N is a fresh start. For the leaves, this flag is
	/// passed to TickAgent so the init forward runs. For the selector, it makes Tick1 choose a
	/// branch again.
	/// </summary>
	private bool init1 = true;
	private bool init2 = true;
	private bool init3 = true;
	private bool init4 = true;
	private BTBehaviourLibraryPetsT2 ref5 = new BTBehaviourLibraryPetsT2();

	internal BTBehaviourLibraryPetsT3(Behave.Runtime.IAgent agent) : this(agent, true)
	{
	}

	/// <summary>
	/// This constructor only initializes the runtime core: no agent is bound and no forwards are
	/// reflected.
	/// </summary>
	internal BTBehaviourLibraryPetsT3()
	{
		Behave.Runtime.Core.Init();
	}

	public override System.Type LibraryActions
	{
		get
		{
			return typeof(BLBehaviourLibraryPets.ActionType);
		}
	}

	public override int ActiveContext
	{
		set
		{
			activeContext = ((BLBehaviourLibraryPets.ContextType)value);
		}
	}

	public override float Frequency
	{
		get
		{
			return 10f;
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

	public override Behave.Runtime.IAgent ActiveAgent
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
			lastTickedAction = ((BLBehaviourLibraryPets.ActionType)value);
			// Actions and decorators both write lastTicked, so it holds whichever id was set most
			// recently.
			lastTicked = ((int)lastTickedAction);
		}
	}

	public override int LastTickedDecorator
	{
		set
		{
			lastTickedDecorator = ((BLBehaviourLibraryPets.DecoratorType)value);
			lastTicked = ((int)lastTickedDecorator);
		}
	}

	public override string Name
	{
		get
		{
			return "ALIENDOG/ChaseEnemy";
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

	public override Behave.Runtime.Tree ActiveReferenceTree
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
	/// ActiveReferenceTree is ref5 only while component 5 (the nested-tree step) is active. Every
	/// other component clears it to null.
	/// </summary>
	private void SetActiveComponent(int id)
	{
		activeComponent = id;
		switch (id)
		{
		case 5:
		{
			activeReferenceTree = ref5;
			break;
		}

		default:
		{
			activeReferenceTree = null;
			break;
		}
		}
	}

	/// <summary>
	/// The agent and data are exposed through ActiveAgent and ActiveData only for the length of
	/// this call, and both are null again before it returns.
	/// </summary>
	public override Behave.Runtime.BehaveResult Tick(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		tickActive = true;
		activeAgent = agent;
		activeData = data;
		lastTickTime = Behave.Runtime.Resources.Time;
		Behave.Runtime.BehaveResult result = Tick0(sender);
		activeData = null;
		activeAgent = null;
		tickActive = false;
		// A Reset that arrived while Tick0 was running was only recorded, so it is performed here,
		// after the tick has fully unwound.
		if (resetRequest)
		{
			Reset(agent, sender, data);
		}
		return result;
	}

	/// <summary>
	/// While a tick is in progress, the reset is deferred by setting resetRequest, which Tick
	/// checks on exit. Otherwise the whole tree is reset and the last-ticked and context values go
	/// back to Unknown.
	/// </summary>
	public override void Reset(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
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
		lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
		activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
	}

	/// <summary>
	/// The id selects the action or decorator: 19 SeekTarget, 20 StartAnimation, 22 Stop, 1 Attack,
	/// 9 EvadeTarget, 33 IfRandom, 28 Duration. The string and float parameters are readable
	/// through the Active*Parameter properties only during this call.
	/// </summary>
	public override Behave.Runtime.BehaveResult TickAgent(int id, bool init, Behave.Runtime.Tree sender, string stringParameter, float floatParameter)
	{
		Behave.Runtime.BehaveResult result = Behave.Runtime.BehaveResult.Success;
		activeID = id;
		this.init = init;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		switch (id)
		{
		case 19:
		{
			// On a fresh start, an init forward that returns Failure ends the leaf with Failure,
			// and the tick forward is not called. A null init forward or one returning anything
			// else lets the tick proceed.
			if (init && AIFSeekTarget != null && AIFSeekTarget(sender) == Behave.Runtime.BehaveResult.Failure)
			{
				result = Behave.Runtime.BehaveResult.Failure;
			}
			else
			{
				if (ATFSeekTarget != null)
				{
					result = ATFSeekTarget(sender);
				}
				else
				{
					// With no tick forward registered, the leaf is ticked by the sender's agent.
					result = sender.ActiveAgent.Tick(sender);
				}
			}
			break;
		}

		case 20:
		{
			if (init && AIFStartAnimation != null && AIFStartAnimation(sender) == Behave.Runtime.BehaveResult.Failure)
			{
				result = Behave.Runtime.BehaveResult.Failure;
			}
			else
			{
				if (ATFStartAnimation != null)
				{
					result = ATFStartAnimation(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
			}
			break;
		}

		case 22:
		{
			if (init && AIFStop != null && AIFStop(sender) == Behave.Runtime.BehaveResult.Failure)
			{
				result = Behave.Runtime.BehaveResult.Failure;
			}
			else
			{
				if (ATFStop != null)
				{
					result = ATFStop(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
			}
			break;
		}

		case 1:
		{
			if (init && AIFAttack != null && AIFAttack(sender) == Behave.Runtime.BehaveResult.Failure)
			{
				result = Behave.Runtime.BehaveResult.Failure;
			}
			else
			{
				if (ATFAttack != null)
				{
					result = ATFAttack(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
			}
			break;
		}

		case 9:
		{
			if (init && AIFEvadeTarget != null && AIFEvadeTarget(sender) == Behave.Runtime.BehaveResult.Failure)
			{
				result = Behave.Runtime.BehaveResult.Failure;
			}
			else
			{
				if (ATFEvadeTarget != null)
				{
					result = ATFEvadeTarget(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
			}
			break;
		}

		case 33:
		{
			if (init && DIFIfRandom != null && DIFIfRandom(sender) == Behave.Runtime.BehaveResult.Failure)
			{
				result = Behave.Runtime.BehaveResult.Failure;
			}
			else
			{
				if (DTFIfRandom != null)
				{
					result = DTFIfRandom(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
			}
			break;
		}

		case 28:
		{
			if (init && DIFDuration != null && DIFDuration(sender) == Behave.Runtime.BehaveResult.Failure)
			{
				result = Behave.Runtime.BehaveResult.Failure;
			}
			else
			{
				if (DTFDuration != null)
				{
					result = DTFDuration(sender);
				}
				else
				{
					result = sender.ActiveAgent.Tick(sender);
				}
			}
			break;
		}

		// Ids outside the seven handled ones are logged and reported as Failure.
		default:
		{
			Behave.Runtime.Resources.LogError("Tree evaluation error: Invalid ID: " + id);
			result = Behave.Runtime.BehaveResult.Failure;
			break;
		}
		}
		// The leaf's context is cleared so values from this call do not persist into later
		// property reads.
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0f;
		return result;
	}

	/// <summary>
	/// Uses the same id mapping as TickAgent. A registered reset forward handles the reset, and the
	/// agent is then not reset.
	/// </summary>
	public override void ResetAgent(int id, Behave.Runtime.Tree sender, string stringParameter, float floatParameter)
	{
		activeID = id;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		switch (id)
		{
		case 19:
		{
			if (ARFSeekTarget != null)
			{
				ARFSeekTarget(sender);
				// This early return clears only activeID. The string and float parameters keep the
				// values passed in until the next call.
				activeID = -1;
				return;
			}
			break;
		}

		case 20:
		{
			if (ARFStartAnimation != null)
			{
				ARFStartAnimation(sender);
				activeID = -1;
				return;
			}
			break;
		}

		case 22:
		{
			if (ARFStop != null)
			{
				ARFStop(sender);
				activeID = -1;
				return;
			}
			break;
		}

		case 1:
		{
			if (ARFAttack != null)
			{
				ARFAttack(sender);
				activeID = -1;
				return;
			}
			break;
		}

		case 9:
		{
			if (ARFEvadeTarget != null)
			{
				ARFEvadeTarget(sender);
				activeID = -1;
				return;
			}
			break;
		}

		case 33:
		{
			if (DRFIfRandom != null)
			{
				DRFIfRandom(sender);
				activeID = -1;
				return;
			}
			break;
		}

		case 28:
		{
			if (DRFDuration != null)
			{
				DRFDuration(sender);
				activeID = -1;
				return;
			}
			break;
		}
		}
		// This line is reached when there is no reset forward or the id is unknown. Unlike
		// TickAgent, an unknown id is not logged here.
		sender.ActiveAgent.Reset(sender);
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0f;
	}

	/// <summary>
	/// The return value is false for ids this tree does not contain and true otherwise. Passing
	/// null clears the slot, which restores the fallback to the agent.
	/// </summary>
	public override bool SetInitForward(int id, Behave.Runtime.TickForward init)
	{
		switch (id)
		{
		case 19:
		{
			AIFSeekTarget = init;
			break;
		}

		case 20:
		{
			AIFStartAnimation = init;
			break;
		}

		case 22:
		{
			AIFStop = init;
			break;
		}

		case 1:
		{
			AIFAttack = init;
			break;
		}

		case 9:
		{
			AIFEvadeTarget = init;
			break;
		}

		case 33:
		{
			DIFIfRandom = init;
			break;
		}

		case 28:
		{
			DIFDuration = init;
			break;
		}

		default:
		{
			return false;
		}
		}
		return true;
	}

	public override bool SetTickForward(int id, Behave.Runtime.TickForward tick)
	{
		switch (id)
		{
		case 19:
		{
			ATFSeekTarget = tick;
			break;
		}

		case 20:
		{
			ATFStartAnimation = tick;
			break;
		}

		case 22:
		{
			ATFStop = tick;
			break;
		}

		case 1:
		{
			ATFAttack = tick;
			break;
		}

		case 9:
		{
			ATFEvadeTarget = tick;
			break;
		}

		case 33:
		{
			DTFIfRandom = tick;
			break;
		}

		case 28:
		{
			DTFDuration = tick;
			break;
		}

		default:
		{
			return false;
		}
		}
		return true;
	}

	public override bool SetResetForward(int id, Behave.Runtime.ResetForward reset)
	{
		switch (id)
		{
		case 19:
		{
			ARFSeekTarget = reset;
			break;
		}

		case 20:
		{
			ARFStartAnimation = reset;
			break;
		}

		case 22:
		{
			ARFStop = reset;
			break;
		}

		case 1:
		{
			ARFAttack = reset;
			break;
		}

		case 9:
		{
			ARFEvadeTarget = reset;
			break;
		}

		case 33:
		{
			DRFIfRandom = reset;
			break;
		}

		case 28:
		{
			DRFDuration = reset;
			break;
		}

		default:
		{
			return false;
		}
		}
		return true;
	}

	/// <summary>
	/// Each call pairs an id used by the dispatch switches with a method name on the target,
	/// matching the id mapping in TickAgent. A null target is skipped entirely.
	/// </summary>
	public override void ReflectForwards(object target)
	{
		if (target != null)
		{
			base.ReflectForwards(target, 22, "StopAction");
			base.ReflectForwards(target, 20, "StartAnimationAction");
			base.ReflectForwards(target, 1, "AttackAction");
			base.ReflectForwards(target, 9, "EvadeTargetAction");
			base.ReflectForwards(target, 19, "SeekTargetAction");
			base.ReflectForwards(target, 33, "IfRandomDecorator");
			base.ReflectForwards(target, 28, "DurationDecorator");
		}
	}

	/// <summary>
	/// The root sequence advances at most one child per tick and reports Running between children.
	/// For example, if child 0 succeeds, idx0 becomes 1 and the result is Running. Later, once
	/// child 2 succeeds, idx0 reaches 3, everything resets and the result is Success. Any child
	/// Failure resets the whole sequence and returns Failure.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick0(Behave.Runtime.Tree sender)
	{
		rst0 = true;
		SetActiveComponent(0);
		Behave.Runtime.BehaveResult result1 = Behave.Runtime.BehaveResult.Success;
		switch (idx0)
		{
		case 0:
		{
			result1 = Tick1(sender);
			break;
		}

		case 1:
		{
			result1 = Tick4(sender);
			break;
		}

		case 2:
		{
			result1 = Tick5(sender);
			break;
		}

		// An out-of-range index is treated as a finished sequence: the tree is reset and Success
		// is returned.
		default:
		{
			Reset0(sender);
			return Behave.Runtime.BehaveResult.Success;
		}
		}
		switch (result1)
		{
		case Behave.Runtime.BehaveResult.Success:
		{
			idx0++;
			if (idx0 >= 3)
			{
				Reset0(sender);
				return Behave.Runtime.BehaveResult.Success;
			}
			break;
		}

		case Behave.Runtime.BehaveResult.Failure:
		{
			Reset0(sender);
			return Behave.Runtime.BehaveResult.Failure;
		}
		}
		return Behave.Runtime.BehaveResult.Running;
	}

	/// <summary>
	/// The children are reset in sequence order. Each child's own rst flag skips those that never
	/// ran.
	/// </summary>
	private void Reset0(Behave.Runtime.Tree sender)
	{
		if (!rst0)
		{
			return;
		}
		idx0 = 0;
		Reset1(sender);
		Reset4(sender);
		Reset5(sender);
		rst0 = false;
	}

	/// <summary>
	/// On a fresh start, the agent picks the branch from the priority list. PriorityOutput1 selects
	/// Tick2 and PriorityOutput2 selects Tick3. Any other answer fails at once without resetting.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick1(Behave.Runtime.Tree sender)
	{
		rst1 = true;
		SetActiveComponent(1);
		Behave.Runtime.BehaveResult result2 = Behave.Runtime.BehaveResult.Failure;
		if (init1)
		{
			// The array is passed to the agent unchanged, and its meaning lies with the agent's
			// SelectTopPriority.
			switch ((BLBehaviourLibraryPets.PriorityType)sender.ActiveAgent.SelectTopPriority(sender, new int[]{0, 1, 0, 1}))
			{
			case BLBehaviourLibraryPets.PriorityType.PriorityOutput1:
			{
				idx1 = 2;
				break;
			}

			case BLBehaviourLibraryPets.PriorityType.PriorityOutput2:
			{
				idx1 = 3;
				break;
			}

			case BLBehaviourLibraryPets.PriorityType.Unknown:
			default:
			{
				return Behave.Runtime.BehaveResult.Failure;
			}
			}
		}
		switch (idx1)
		{
		case 2:
		{
			result2 = Tick2(sender);
			break;
		}

		case 3:
		{
			result2 = Tick3(sender);
			break;
		}
		}
		switch (result2)
		{
		case Behave.Runtime.BehaveResult.Success:
		{
			Reset1(sender);
			return Behave.Runtime.BehaveResult.Success;
		}

		case Behave.Runtime.BehaveResult.Failure:
		{
			Reset1(sender);
			return Behave.Runtime.BehaveResult.Failure;
		}

		case Behave.Runtime.BehaveResult.Running:
		{
			// While the chosen branch is Running, init1 stays false, so the same branch is ticked
			// again without asking the agent until Reset1 runs.
			init1 = false;
			return Behave.Runtime.BehaveResult.Running;
		}

		default:
		{
			return Behave.Runtime.BehaveResult.Failure;
		}
		}
	}

	private void Reset1(Behave.Runtime.Tree sender)
	{
		if (!rst1)
		{
			return;
		}
		init1 = true;
		idx1 = 0;
		Reset2(sender);
		Reset3(sender);
		rst1 = false;
	}

	/// <summary>
	/// Ticks StartAnimation (id 20) with "run4leg". Success or Failure resets the leaf, so
	/// ResetAgent is called after every completed run.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick2(Behave.Runtime.Tree sender)
	{
		rst2 = true;
		SetActiveComponent(2);
		Behave.Runtime.BehaveResult result3 = sender.TickAgent(20, init2, sender, "run4leg", 0f);
		sender.LastTickedAction = 20;
		// init2 stays true after a finished run. It becomes false only while Running, so the init
		// forward fires once per run rather than on every tick.
		init2 = result3 != Behave.Runtime.BehaveResult.Running;
		if (result3 == Behave.Runtime.BehaveResult.Success)
		{
			Reset2(sender);
			return Behave.Runtime.BehaveResult.Success;
		}
		else
		{
			if (result3 == Behave.Runtime.BehaveResult.Failure)
			{
				Reset2(sender);
				return Behave.Runtime.BehaveResult.Failure;
			}
		}
		return Behave.Runtime.BehaveResult.Running;
	}

	/// <summary>
	/// The reset is sent with the same id and parameters as the tick, so a reset forward sees the
	/// same context.
	/// </summary>
	private void Reset2(Behave.Runtime.Tree sender)
	{
		if (!rst2)
		{
			return;
		}
		init2 = true;
		sender.ResetAgent(20, sender, "run4leg", 0f);
		rst2 = false;
	}

	/// <summary>
	/// This method is the same as Tick2 except for the string parameter "run2leg" and its own init3
	/// and rst3 state.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick3(Behave.Runtime.Tree sender)
	{
		rst3 = true;
		SetActiveComponent(3);
		Behave.Runtime.BehaveResult result4 = sender.TickAgent(20, init3, sender, "run2leg", 0f);
		sender.LastTickedAction = 20;
		init3 = result4 != Behave.Runtime.BehaveResult.Running;
		if (result4 == Behave.Runtime.BehaveResult.Success)
		{
			Reset3(sender);
			return Behave.Runtime.BehaveResult.Success;
		}
		else
		{
			if (result4 == Behave.Runtime.BehaveResult.Failure)
			{
				Reset3(sender);
				return Behave.Runtime.BehaveResult.Failure;
			}
		}
		return Behave.Runtime.BehaveResult.Running;
	}

	private void Reset3(Behave.Runtime.Tree sender)
	{
		if (!rst3)
		{
			return;
		}
		init3 = true;
		sender.ResetAgent(20, sender, "run2leg", 0f);
		rst3 = false;
	}

	/// <summary>
	/// Ticks SeekTarget (id 19) with an empty string and float parameter 2. Its init and reset
	/// handling follows Tick2.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick4(Behave.Runtime.Tree sender)
	{
		rst4 = true;
		SetActiveComponent(4);
		Behave.Runtime.BehaveResult result5 = sender.TickAgent(19, init4, sender, string.Empty, 2f);
		sender.LastTickedAction = 19;
		init4 = result5 != Behave.Runtime.BehaveResult.Running;
		if (result5 == Behave.Runtime.BehaveResult.Success)
		{
			Reset4(sender);
			return Behave.Runtime.BehaveResult.Success;
		}
		else
		{
			if (result5 == Behave.Runtime.BehaveResult.Failure)
			{
				Reset4(sender);
				return Behave.Runtime.BehaveResult.Failure;
			}
		}
		return Behave.Runtime.BehaveResult.Running;
	}

	private void Reset4(Behave.Runtime.Tree sender)
	{
		if (!rst4)
		{
			return;
		}
		init4 = true;
		sender.ResetAgent(19, sender, string.Empty, 2f);
		rst4 = false;
	}

	/// <summary>
	/// Ticks the nested tree with the sender's agent and data. Finishing with Success or Failure
	/// resets it so its next run starts fresh, while any other result is passed up as Running.
	/// </summary>
	private Behave.Runtime.BehaveResult Tick5(Behave.Runtime.Tree sender)
	{
		rst5 = true;
		SetActiveComponent(5);
		Behave.Runtime.BehaveResult result6 = ref5.Tick(sender.ActiveAgent, sender, sender.ActiveData);
		switch (result6)
		{
		case Behave.Runtime.BehaveResult.Success:
		{
			Reset5(sender);
			return Behave.Runtime.BehaveResult.Success;
		}

		case Behave.Runtime.BehaveResult.Failure:
		{
			Reset5(sender);
			return Behave.Runtime.BehaveResult.Failure;
		}
		}
		return Behave.Runtime.BehaveResult.Running;
	}

	/// <summary>
	/// The nested tree is reset only if it has ticked since its last reset, using the sender's
	/// current agent and data.
	/// </summary>
	private void Reset5(Behave.Runtime.Tree sender)
	{
		if (!rst5)
		{
			return;
		}
		ref5.Reset(sender.ActiveAgent, sender, sender.ActiveData);
		rst5 = false;
	}
}
