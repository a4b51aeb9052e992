/*
 * Runs three agent actions in a fixed sequence: action 11 first, then action 10 with the string
 * parameter "idleSword", then action 6. Tick records the agent and data, then calls Tick0, which
 * picks the current child by idx0. When a child succeeds, the next child is ticked in the same
 * call. Running is returned as is, and a failure resets the whole sequence. Each child calls the
 * sender tree's TickAgent and ResetAgent, which dispatch by action id to forwards from
 * SetInitForward, SetTickForward, SetResetForward or ReflectForwards, and otherwise fall back to
 * the agent's own Tick or Reset.
 */
using Behave.Runtime;
using System;
public class BTBehaviourLibraryNPCT5 : Tree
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
	/// <summary>
	/// Init, tick and reset forwards for each of the three actions; a null tick or reset forward
	/// means the agent's own Tick or Reset is used.
	/// </summary>
	private TickForward AIFStop;
	private TickForward ATFStop;
	private ResetForward ARFStop;
	private TickForward AIFStartAnimation;
	private TickForward ATFStartAnimation;
	private ResetForward ARFStartAnimation;
	private TickForward AIFLookAtTarget;
	private TickForward ATFLookAtTarget;
	private ResetForward ARFLookAtTarget;
	private int idx0;
	private bool rst0;
	private bool rst1;
	private bool rst2;
	private bool rst3;
	/// <summary>
	/// Stays -1 until the first tick; SetActiveComponent then sets it to 0 for the sequence and 1
	/// to 3 for the children.
	/// </summary>
	private int activeComponent = -1;
	private int activeID = -1;
	private string activeStringParameter = string.Empty;
	private BLBehaviourLibraryNPC.ContextType activeContext = BLBehaviourLibraryNPC.ContextType.Unknown;
	private BLBehaviourLibraryNPC.ActionType lastTickedAction = BLBehaviourLibraryNPC.ActionType.Unknown;
	private BLBehaviourLibraryNPC.DecoratorType lastTickedDecorator = BLBehaviourLibraryNPC.DecoratorType.Unknown;
	/// <summary>
	/// These start true so that the first tick of each action runs its init forward.
	/// </summary>
	private bool init1 = true;
	private bool init2 = true;
	private bool init3 = true;
	/// <summary>
	/// When reflectAgent is true, forwards are bound by method name on the agent itself.
	/// </summary>
	internal BTBehaviourLibraryNPCT5(IAgent agent, bool reflectAgent)
	{
		Core.Init();
		base.Init(agent);
		if (reflectAgent)
		{
			ReflectForwards(agent);
		}
	}
	internal BTBehaviourLibraryNPCT5(IAgent agent) : this(agent, true)
	{
	}
	/// <summary>
	/// This constructor neither initialises the base with an agent nor reflects forwards, so the
	/// forwards stay null until set explicitly.
	/// </summary>
	internal BTBehaviourLibraryNPCT5()
	{
		Core.Init();
	}
	public override Type LibraryActions
	{
		get { return typeof(BLBehaviourLibraryNPC.ActionType); }
	}
	public override int ActiveContext
	{
		set { activeContext = (BLBehaviourLibraryNPC.ContextType)value; }
	}
	public override float Frequency
	{
		get { return 1f; }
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
	/// <summary>
	/// lastTicked is shared with LastTickedDecorator, so it holds whichever of the two was set
	/// last.
	/// </summary>
	public override int LastTickedAction
	{
		set
		{
			lastTickedAction = (BLBehaviourLibraryNPC.ActionType)value;
			lastTicked = (int)lastTickedAction;
		}
	}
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
		get { return "NPC/FWarriorFacePlayer"; }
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
	public override bool Plugged
	{
		get { return true; }
		set { }
	}
	private void SetActiveComponent(int id)
	{
		activeComponent = id;
		activeReferenceTree = null;
	}
	/// <summary>
	/// While tickActive is true, Reset only records a request. That deferred reset runs here after
	/// Tick0 returns and the agent and data are cleared, so the sequence state is never reset
	/// mid-tick.
	/// </summary>
	public override BehaveResult Tick(IAgent agent, Tree sender, object data)
	{
		tickActive = true;
		activeAgent = agent;
		activeData = data;
		lastTickTime = Resources.Time;
		BehaveResult result = Tick0(sender);
		activeData = null;
		activeAgent = null;
		tickActive = false;
		if (resetRequest)
		{
			Reset(agent, sender, data);
		}
		return result;
	}
	public override void Reset(IAgent agent, Tree sender, object data)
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
		lastTickedAction = BLBehaviourLibraryNPC.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibraryNPC.DecoratorType.Unknown;
		activeContext = BLBehaviourLibraryNPC.ContextType.Unknown;
	}
	/// <summary>
	/// The init forward runs only when init is true, and only a Failure from it stops the action;
	/// any other result moves on to the tick forward, or to the agent's Tick if there is none.
	/// </summary>
	private static BehaveResult Forward(bool init, TickForward initForward, TickForward tickForward, Tree sender)
	{
		if (init && initForward != null && initForward(sender) == BehaveResult.Failure)
		{
			return BehaveResult.Failure;
		}
		if (tickForward != null)
		{
			return tickForward(sender);
		}
		return sender.ActiveAgent.Tick(sender);
	}
	/// <summary>
	/// The id and parameters are held only for the length of the call, so forwards can read them
	/// through ActiveStringParameter and ActiveFloatParameter; an unknown id is logged and fails.
	/// </summary>
	public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter)
	{
		BehaveResult result;
		activeID = id;
		this.init = init;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		switch (id)
		{
			case 11:
				result = Forward(init, AIFStop, ATFStop, sender);
				break;
			case 10:
				result = Forward(init, AIFStartAnimation, ATFStartAnimation, sender);
				break;
			case 6:
				result = Forward(init, AIFLookAtTarget, ATFLookAtTarget, sender);
				break;
			default:
				Resources.LogError("Tree evaluation error: Invalid ID: " + id, new object[0]);
				result = BehaveResult.Failure;
				break;
		}
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0f;
		return result;
	}
	/// <summary>
	/// After a reset forward runs, only activeID is cleared; the string and float parameters are
	/// cleared only on the agent fallback path.
	/// </summary>
	public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter)
	{
		activeID = id;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		ResetForward forward = null;
		switch (id)
		{
			case 11:
				forward = ARFStop;
				break;
			case 10:
				forward = ARFStartAnimation;
				break;
			case 6:
				forward = ARFLookAtTarget;
				break;
		}
		if (forward != null)
		{
			forward(sender);
			activeID = -1;
			return;
		}
		sender.ActiveAgent.Reset(sender);
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0f;
	}
	public override bool SetInitForward(int id, TickForward init)
	{
		switch (id)
		{
			case 11:
				AIFStop = init;
				return true;
			case 10:
				AIFStartAnimation = init;
				return true;
			case 6:
				AIFLookAtTarget = init;
				return true;
			default:
				return false;
		}
	}
	public override bool SetTickForward(int id, TickForward tick)
	{
		switch (id)
		{
			case 11:
				ATFStop = tick;
				return true;
			case 10:
				ATFStartAnimation = tick;
				return true;
			case 6:
				ATFLookAtTarget = tick;
				return true;
			default:
				return false;
		}
	}
	public override bool SetResetForward(int id, ResetForward reset)
	{
		switch (id)
		{
			case 11:
				ARFStop = reset;
				return true;
			case 10:
				ARFStartAnimation = reset;
				return true;
			case 6:
				ARFLookAtTarget = reset;
				return true;
			default:
				return false;
		}
	}
	/// <summary>
	/// A null target binds nothing; each id is paired with a method name looked up on the target.
	/// </summary>
	public override void ReflectForwards(object target)
	{
		if (target == null)
		{
			return;
		}
		base.ReflectForwards(target, 11, "StopAction");
		base.ReflectForwards(target, 10, "StartAnimationAction");
		base.ReflectForwards(target, 6, "LookAtTargetAction");
	}
	/// <summary>
	/// Example: with idx0 at 0, if Tick1 succeeds then idx0 becomes 1 and Tick0 calls itself to run
	/// Tick2 at once. If Tick2 returns Running, the next Tick resumes at idx0 1. After the third
	/// success idx0 reaches 3, and the sequence resets and succeeds.
	/// </summary>
	private BehaveResult Tick0(Tree sender)
	{
		rst0 = true;
		SetActiveComponent(0);
		BehaveResult result;
		if (idx0 == 0)
		{
			result = Tick1(sender);
		}
		else if (idx0 == 1)
		{
			result = Tick2(sender);
		}
		else if (idx0 == 2)
		{
			result = Tick3(sender);
		}
		else
		{
			Reset0(sender);
			return BehaveResult.Success;
		}
		if (result == BehaveResult.Success)
		{
			idx0++;
			if (idx0 >= 3)
			{
				Reset0(sender);
				return BehaveResult.Success;
			}
			if (idx0 == 1 || idx0 == 2)
			{
				return Tick0(sender);
			}
			return BehaveResult.Running;
		}
		if (result == BehaveResult.Failure)
		{
			Reset0(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}
	/// <summary>
	/// rst0 is set only by Tick0, so resetting a sequence that has not been ticked since its last
	/// reset does nothing.
	/// </summary>
	private void Reset0(Tree sender)
	{
		if (!rst0)
		{
			return;
		}
		idx0 = 0;
		Reset1(sender);
		Reset2(sender);
		Reset3(sender);
		rst0 = false;
	}
	/// <summary>
	/// init1 becomes false while the action is Running and true again once it finishes, so the init
	/// forward runs once per run of the action.
	/// </summary>
	private BehaveResult Tick1(Tree sender)
	{
		rst1 = true;
		SetActiveComponent(1);
		BehaveResult result = sender.TickAgent(11, init1, sender, string.Empty, 0f);
		sender.LastTickedAction = 11;
		init1 = result != BehaveResult.Running;
		if (result != BehaveResult.Running)
		{
			Reset1(sender);
		}
		return result;
	}
	private void Reset1(Tree sender)
	{
		if (!rst1)
		{
			return;
		}
		init1 = true;
		sender.ResetAgent(11, sender, string.Empty, 0f);
		rst1 = false;
	}
	/// <summary>
	/// Same pattern as Tick1, passing "idleSword" both here and on reset.
	/// </summary>
	private BehaveResult Tick2(Tree sender)
	{
		rst2 = true;
		SetActiveComponent(2);
		BehaveResult result = sender.TickAgent(10, init2, sender, "idleSword", 0f);
		sender.LastTickedAction = 10;
		init2 = result != BehaveResult.Running;
		if (result != BehaveResult.Running)
		{
			Reset2(sender);
		}
		return result;
	}
	private void Reset2(Tree sender)
	{
		if (!rst2)
		{
			return;
		}
		init2 = true;
		sender.ResetAgent(10, sender, "idleSword", 0f);
		rst2 = false;
	}
	/// <summary>
	/// Same pattern as Tick1, for action 6, which is the last child, so its success completes the
	/// sequence.
	/// </summary>
	private BehaveResult Tick3(Tree sender)
	{
		rst3 = true;
		SetActiveComponent(3);
		BehaveResult result = sender.TickAgent(6, init3, sender, string.Empty, 0f);
		sender.LastTickedAction = 6;
		init3 = result != BehaveResult.Running;
		if (result != BehaveResult.Running)
		{
			Reset3(sender);
		}
		return result;
	}
	private void Reset3(Tree sender)
	{
		if (!rst3)
		{
			return;
		}
		init3 = true;
		sender.ResetAgent(6, sender, string.Empty, 0f);
		rst3 = false;
	}
}
