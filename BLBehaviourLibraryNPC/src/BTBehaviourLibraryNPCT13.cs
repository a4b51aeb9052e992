/*
 * Runs one behaviour tree: a top-level priority choice between an idle sequence and a walking
 * sequence, with every action or decorator sent to the agent through numbered handler slots. Tick
 * and Reset wrap each pass. They set the current agent and data, descend through the numbered
 * TickN/ResetN methods, and then clear that state again. Each TickN method keeps a progress index
 * or an init flag between calls, so a Running node picks up where it stopped on the next tick.
 * Each ResetN method restores that state only when its rstN flag shows the node ran since the last
 * reset.
 */
using Behave.Runtime;
using System;

public class BTBehaviourLibraryNPCT13: Tree
{
	private float activeFloatParameter;
	private IAgent activeAgent;
	private object activeData;
	private Tree activeReferenceTree;
	private float lastTickTime;
	private int lastTicked;
	private bool tickActive;
	private bool resetRequest;
	private bool init = false;
	/// <summary>
	/// Handler slots filled by SetInitForward, SetTickForward and SetResetForward. When a slot is
	/// null, TickAgent and ResetAgent fall back to sender.ActiveAgent.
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
	private TickForward DIFDuration;
	private TickForward DTFDuration;
	private ResetForward DRFDuration;
	/// <summary>
	/// Assigns the fields again before calling Init(agent), so the tree starts from a cleared state
	/// before the agent is bound. With reflectAgent set, handlers on the agent are looked up by
	/// name.
	/// </summary>
	internal BTBehaviourLibraryNPCT13(IAgent agent, bool reflectAgent)
	{
		activeComponent = -1;
		activeID = -1;
		activeStringParameter = string.Empty;
		activeContext = BLBehaviourLibraryNPC.ContextType.Unknown;
		lastTickedAction = BLBehaviourLibraryNPC.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibraryNPC.DecoratorType.Unknown;
		init0 = true;
		init2 = true;
		init3 = true;
		init4 = true;
		init6 = true;
		init7 = true;
		init8 = true;
		init9 = true;
		Core.Init();
		if (resetRequest)
		{
		}
		Init(agent);
		if (reflectAgent)
		{
			ReflectForwards(agent);
		}
	}
	internal BTBehaviourLibraryNPCT13(IAgent agent) : this(agent, true)
	{
	}
	/// <summary>
	/// idx0 holds the chosen branch of the priority node (1 or 5). idx1 and idx5 hold the index of
	/// the next child in the two sequences. Each rstN flag is set when node N ticks and cleared
	/// when it resets.
	/// </summary>
	private int idx0;
	private bool rst0;
	private int idx1;
	private bool rst1;
	private int activeComponent = -1;
	private int activeID = -1;
	private string activeStringParameter = string.Empty;
	private BLBehaviourLibraryNPC.ContextType activeContext = BLBehaviourLibraryNPC.ContextType.Unknown;
	private BLBehaviourLibraryNPC.ActionType lastTickedAction = BLBehaviourLibraryNPC.ActionType.Unknown;
	private BLBehaviourLibraryNPC.DecoratorType lastTickedDecorator = BLBehaviourLibraryNPC.DecoratorType.Unknown;
/// <summary>
/// When an initN flag is true, node N starts fresh on its next tick: the leaf's init handler runs,
/// or the priority node selects a branch again.
/// </summary>
private bool init0 = true;
	private bool rst2;
	private bool init2 = true;
	private bool rst3;
	private bool init3 = true;
	private bool rst4;
	private bool init4 = true;
	private int idx5;
	private bool rst5;
	private bool rst6;
	private bool init6 = true;
	private bool rst7;
	private bool init7 = true;
	private bool rst8;
	private bool init8 = true;
	private bool rst9;
	private bool init9 = true;
	internal BTBehaviourLibraryNPCT13()
	{
		Core.Init();
	}
	public override Type LibraryActions
	{
		get
		{
			return typeof(BLBehaviourLibraryNPC.ActionType);
		}
	}
	public override int ActiveContext
	{
		set
		{
			activeContext = (BLBehaviourLibraryNPC.ContextType)value;
		}
	}
	/// <summary>
	/// Constant rate reported to the runtime, here 3.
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
	/// <summary>
	/// Stores the action id both as the enum and as the plain int in lastTicked. The decorator
	/// setter below writes to the same lastTicked field.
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
		get
		{
			return "NPC/GoblinWander";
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
	/// <summary>
	/// Always reports true. Assignments are ignored.
	/// </summary>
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
	/// Marks which numbered node is executing and clears the reference tree.
	/// </summary>
	private void SetActiveComponent(int id)
	{
		activeComponent = id;
		activeReferenceTree = null;
	}
	/// <summary>
	/// tickActive makes any Reset called during this pass wait until the pass ends. The wait shows
	/// in resetRequest, which is handled after Tick0 returns, so nodes are never reset while they
	/// are being ticked.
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
	/// <summary>
	/// A reset requested during a tick only sets resetRequest and returns. Tick then performs the
	/// reset once the pass is over.
	/// </summary>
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
	/// Sends a leaf or decorator id to its handlers. On a first tick (init true), the init handler
	/// runs first, and if it returns Running, the tick handler is skipped for this call. Without a
	/// tick handler, the agent's own Tick is used. An unknown id logs an error and fails. Example:
	/// id 12 with init true and AIFWait returning Success then runs ATFWait, or the agent's Tick
	/// when that slot is null.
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
			case 11:
			{
				if (init && AIFStop != null)
				{
					if (AIFStop(sender) == BehaveResult.Running)
					{
						result = BehaveResult.Running;
						break;
					}
				}
				if (ATFStop != null)
				{
					result = ATFStop(sender);
					break;
				}
				result = sender.ActiveAgent.Tick(sender);
				break;
			}
			case 10:
			{
				if (init && AIFStartAnimation != null)
				{
					if (AIFStartAnimation(sender) == BehaveResult.Running)
					{
						result = BehaveResult.Running;
						break;
					}
				}
				if (ATFStartAnimation != null)
				{
					result = ATFStartAnimation(sender);
					break;
				}
				result = sender.ActiveAgent.Tick(sender);
				break;
			}
			case 12:
			{
				if (init && AIFWait != null)
				{
					if (AIFWait(sender) == BehaveResult.Running)
					{
						result = BehaveResult.Running;
						break;
					}
				}
				if (ATFWait != null)
				{
					result = ATFWait(sender);
					break;
				}
				result = sender.ActiveAgent.Tick(sender);
				break;
			}
			case 13:
			{
				if (init && AIFWalkRandomDir != null)
				{
					if (AIFWalkRandomDir(sender) == BehaveResult.Running)
					{
						result = BehaveResult.Running;
						break;
					}
				}
				if (ATFWalkRandomDir != null)
				{
					result = ATFWalkRandomDir(sender);
					break;
				}
				result = sender.ActiveAgent.Tick(sender);
				break;
			}
			case 15:
			{
				if (init && DIFDuration != null)
				{
					if (DIFDuration(sender) == BehaveResult.Running)
					{
						result = BehaveResult.Running;
						break;
					}
				}
				if (DTFDuration != null)
				{
					result = DTFDuration(sender);
					break;
				}
				result = sender.ActiveAgent.Tick(sender);
				break;
			}
			default:
			{
				Resources.LogError("Tree evaluation error: Invalid ID: " + id, new object[0]);
				result = BehaveResult.Failure;
				break;
			}
		}
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0f;
		return result;
	}
	/// <summary>
	/// If a reset handler exists for the id, it is called and the method returns early. Otherwise,
	/// and for unknown ids, the agent's own Reset is called.
	/// </summary>
	public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter)
	{
		activeID = id;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		switch (id)
		{
			case 11:
			{
				if (ARFStop != null)
				{
					ARFStop(sender);
					activeID = -1;
					return;
				}
				break;
			}
			case 10:
			{
				if (ARFStartAnimation != null)
				{
					ARFStartAnimation(sender);
					activeID = -1;
					return;
				}
				break;
			}
			case 12:
			{
				if (ARFWait != null)
				{
					ARFWait(sender);
					activeID = -1;
					return;
				}
				break;
			}
			case 13:
			{
				if (ARFWalkRandomDir != null)
				{
					ARFWalkRandomDir(sender);
					activeID = -1;
					return;
				}
				break;
			}
			case 15:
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
		sender.ActiveAgent.Reset(sender);
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0f;
	}
	/// <summary>
	/// Returns false for ids this tree does not use, leaving every slot unchanged.
	/// </summary>
	public override bool SetInitForward(int id, TickForward init)
	{
		switch (id)
		{
			case 11:
			{
				AIFStop = init;
				break;
			}
			case 10:
			{
				AIFStartAnimation = init;
				break;
			}
			case 12:
			{
				AIFWait = init;
				break;
			}
			case 13:
			{
				AIFWalkRandomDir = init;
				break;
			}
			case 15:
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
	public override bool SetTickForward(int id, TickForward tick)
	{
		switch (id)
		{
			case 11:
			{
				ATFStop = tick;
				break;
			}
			case 10:
			{
				ATFStartAnimation = tick;
				break;
			}
			case 12:
			{
				ATFWait = tick;
				break;
			}
			case 13:
			{
				ATFWalkRandomDir = tick;
				break;
			}
			case 15:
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
	public override bool SetResetForward(int id, ResetForward reset)
	{
		switch (id)
		{
			case 11:
			{
				ARFStop = reset;
				break;
			}
			case 10:
			{
				ARFStartAnimation = reset;
				break;
			}
			case 12:
			{
				ARFWait = reset;
				break;
			}
			case 13:
			{
				ARFWalkRandomDir = reset;
				break;
			}
			case 15:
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
	/// Binds each of the five handler ids by its action or decorator name through the base
	/// overload. A null target binds nothing.
	/// </summary>
	public override void ReflectForwards(object target)
	{
		if (target != null)
		{
			ReflectForwards(target, 11, "StopAction");
			ReflectForwards(target, 10, "StartAnimationAction");
			ReflectForwards(target, 12, "WaitAction");
			ReflectForwards(target, 13, "WalkRandomDirAction");
			ReflectForwards(target, 15, "DurationDecorator");
		}
	}
	/// <summary>
	/// Priority node. A branch is selected only when init0 is true. PriorityOutput1 leads to the
	/// idle sequence (Tick1) and PriorityOutput2 to the walk sequence (Tick5). Any other selection
	/// fails at once, without a reset. While the chosen branch is Running, init0 stays false, so
	/// the same branch continues on later ticks without a new selection.
	/// </summary>
	private BehaveResult Tick0(Tree sender)
	{
		rst0 = true;
		SetActiveComponent(0);
		if (init0 == true)
		{
			switch ((BLBehaviourLibraryNPC.PriorityType)sender.ActiveAgent.SelectTopPriority(sender, new int[] { 0, 1, 0, 2 }))
			{
				case BLBehaviourLibraryNPC.PriorityType.PriorityOutput1:
				{
					idx0 = 1;
					break;
				}
				case BLBehaviourLibraryNPC.PriorityType.PriorityOutput2:
				{
					idx0 = 5;
					break;
				}
				default:
				{
					return BehaveResult.Failure;
				}
			}
		}
		BehaveResult result = BehaveResult.Failure;
		switch (idx0)
		{
			case 1:
			{
				result = Tick1(sender);
				break;
			}
			case 5:
			{
				result = Tick5(sender);
				break;
			}
		}
		// A finished branch resets the whole subtree, so the next tick selects a branch again.
		switch (result)
		{
			case BehaveResult.Success:
			{
				Reset0(sender);
				return BehaveResult.Success;
			}
			case BehaveResult.Failure:
			{
				Reset0(sender);
				return BehaveResult.Failure;
			}
			case BehaveResult.Running:
			{
				init0 = false;
				return BehaveResult.Running;
			}
		}
		return BehaveResult.Failure;
	}
	/// <summary>
	/// The rst0 guard makes repeated resets cheap and keeps the agent from getting reset calls for
	/// nodes that never ran.
	/// </summary>
	private void Reset0(Tree sender)
	{
		if (!rst0)
		{
			return;
		}
		init0 = true;
		idx0 = 0;
		Reset1(sender);
		Reset5(sender);
		this.rst0 = false;
	}
	/// <summary>
	/// Idle sequence: Stop (id 11), then the "idle" animation (id 10), then Wait with parameter 1
	/// (id 12). An index past the last child counts as completed.
	/// </summary>
	private BehaveResult Tick1(Tree sender)
	{
		rst1 = true;
		SetActiveComponent(1);
		BehaveResult result;
		switch (idx1)
		{
			case 0:
			{
				result = Tick2(sender);
				break;
			}
			case 1:
			{
				result = Tick3(sender);
				break;
			}
			case 2:
			{
				result = Tick4(sender);
				break;
			}
			default:
			{
				Reset1(sender);
				return BehaveResult.Success;
			}
		}
		switch (result)
		{
			case BehaveResult.Success:
			{
				// Most successful children end the tick with Running. After the animation child
				// (new idx1 of 2), Tick1 calls itself so the wait starts in the same tick.
				// Example: Stop succeeds, idx1 becomes 1, Running. Next tick the animation
				// succeeds, idx1 becomes 2, and Tick4 runs at once. When Wait succeeds, idx1
				// becomes 3 and the sequence reports Success.
				idx1++;
				if (idx1 >= 3)
				{
					Reset1(sender);
					return BehaveResult.Success;
				}
				else
				{
					if (idx1 - 1 == 1)
					{
						return Tick1(sender);
					}
					return BehaveResult.Running;
				}
			}
			case BehaveResult.Failure:
			{
				Reset1(sender);
				return BehaveResult.Failure;
			}
			default:
			{
				return BehaveResult.Running;
			}
		}
	}
	private void Reset1(Tree sender)
	{
		if (!rst1)
		{
			return;
		}
		idx1 = 0;
		Reset2(sender);
		Reset3(sender);
		Reset4(sender);
		this.rst1 = false;
	}
	/// <summary>
	/// Leaf pattern shared by Tick2 to Tick9 (except the decorator): init2 stays false only while
	/// the action is Running, so a finished or failed action passes init=true again on its next
	/// run.
	/// </summary>
	private BehaveResult Tick2(Tree sender)
	{
		rst2 = true;
		SetActiveComponent(2);
		BehaveResult result = sender.TickAgent(11, init2, sender, string.Empty, 0f);
		sender.LastTickedAction = 11;
		this.init2 = result != BehaveResult.Running;
		switch (result)
		{
			case BehaveResult.Success:
			{
				Reset2(sender);
				return BehaveResult.Success;
			}
			case BehaveResult.Failure:
			{
				Reset2(sender);
				return BehaveResult.Failure;
			}
		}
		return BehaveResult.Running;
	}
	/// <summary>
	/// Resets through sender.ResetAgent with the same id and parameters used for ticking, so the
	/// handler receives matching values.
	/// </summary>
	private void Reset2(Tree sender)
	{
		if (!rst2)
		{
			return;
		}
		init2 = true;
		sender.ResetAgent(11, sender, string.Empty, 0f);
		this.rst2 = false;
	}
	private BehaveResult Tick3(Tree sender)
	{
		rst3 = true;
		SetActiveComponent(3);
		BehaveResult result = sender.TickAgent(10, init3, sender, "idle", 0f);
		sender.LastTickedAction = 10;
		this.init3 = result != BehaveResult.Running;
		switch (result)
		{
			case BehaveResult.Success:
			{
				Reset3(sender);
				return BehaveResult.Success;
			}
			case BehaveResult.Failure:
			{
				Reset3(sender);
				return BehaveResult.Failure;
			}
		}
		return BehaveResult.Running;
	}
	private void Reset3(Tree sender)
	{
		if (!rst3)
		{
			return;
		}
		init3 = true;
		sender.ResetAgent(10, sender, "idle", 0f);
		this.rst3 = false;
	}
	private BehaveResult Tick4(Tree sender)
	{
		rst4 = true;
		SetActiveComponent(4);
		BehaveResult result = sender.TickAgent(12, init4, sender, string.Empty, 1f);
		sender.LastTickedAction = 12;
		this.init4 = result != BehaveResult.Running;
		switch (result)
		{
			case BehaveResult.Success:
			{
				Reset4(sender);
				return BehaveResult.Success;
			}
			case BehaveResult.Failure:
			{
				Reset4(sender);
				return BehaveResult.Failure;
			}
		}
		return BehaveResult.Running;
	}
	private void Reset4(Tree sender)
	{
		if (!rst4)
		{
			return;
		}
		init4 = true;
		sender.ResetAgent(12, sender, string.Empty, 1f);
		this.rst4 = false;
	}
	/// <summary>
	/// Walk sequence: the "walk" animation (Tick6), the timed random walk (Tick7), then Stop
	/// (Tick9). Unlike Tick1, every successful child ends the tick with Running, so the three
	/// children finish on at least three separate ticks.
	/// </summary>
	private BehaveResult Tick5(Tree sender)
	{
		rst5 = true;
		SetActiveComponent(5);
		BehaveResult result;
		switch (idx5)
		{
			case 0:
			{
				result = Tick6(sender);
				break;
			}
			case 1:
			{
				result = Tick7(sender);
				break;
			}
			case 2:
			{
				result = Tick9(sender);
				break;
			}
			default:
			{
				Reset5(sender);
				return BehaveResult.Success;
			}
		}
		switch (result)
		{
			case BehaveResult.Success:
			{
				idx5++;
				if (idx5 >= 3)
				{
					Reset5(sender);
					return BehaveResult.Success;
				}
				return BehaveResult.Running;
			}
			case BehaveResult.Failure:
			{
				Reset5(sender);
				return BehaveResult.Failure;
			}
			default:
			{
				return BehaveResult.Running;
			}
		}
	}
	private void Reset5(Tree sender)
	{
		if (!rst5)
		{
			return;
		}
		idx5 = 0;
		Reset6(sender);
		Reset7(sender);
		Reset9(sender);
		this.rst5 = false;
	}
	private BehaveResult Tick6(Tree sender)
	{
		rst6 = true;
		SetActiveComponent(6);
		BehaveResult result = sender.TickAgent(10, init6, sender, "walk", 0f);
		sender.LastTickedAction = 10;
		this.init6 = result != BehaveResult.Running;
		switch (result)
		{
			case BehaveResult.Success:
			{
				Reset6(sender);
				return BehaveResult.Success;
			}
			case BehaveResult.Failure:
			{
				Reset6(sender);
				return BehaveResult.Failure;
			}
		}
		return BehaveResult.Running;
	}
	private void Reset6(Tree sender)
	{
		if (!rst6)
		{
			return;
		}
		init6 = true;
		sender.ResetAgent(10, sender, "walk", 0f);
		this.rst6 = false;
	}
	/// <summary>
	/// Duration decorator (id 15, parameter 1.5) wrapping the random-walk leaf (Tick8). The
	/// decorator's result decides what the child's outcome means.
	/// </summary>
	private BehaveResult Tick7(Tree sender)
	{
		rst7 = true;
		SetActiveComponent(7);
		BehaveResult rslt = sender.TickAgent(15, init7, sender, string.Empty, 1.5f);
		sender.LastTickedDecorator = 15;
		switch (rslt)
		{
			case BehaveResult.Success:
			{
				BehaveResult result = Tick8(sender);
				switch (result)
				{
					case BehaveResult.Success:
					{
						Reset7(sender);
						return BehaveResult.Success;
					}
					case BehaveResult.Failure:
					{
						Reset7(sender);
						return BehaveResult.Failure;
					}
				}
				this.init7 = false;
				return BehaveResult.Running;
			}
			// A failing decorator ends the node with Success, not Failure, so the walk sequence
			// moves on to Stop.
			case BehaveResult.Failure:
			{
				Reset7(sender);
				return BehaveResult.Success;
			}
			// While the decorator is Running, a finished child resets only itself. It then starts
			// again on the next tick, and the decorator keeps the node Running.
			default:
			{
				BehaveResult result = Tick8(sender);
				if (result == BehaveResult.Success || result == BehaveResult.Failure)
				{
					Reset8(sender);
				}
				this.init7 = false;
				return BehaveResult.Running;
			}
		}
	}
	/// <summary>
	/// Resets the decorator and then its child, so both start fresh together.
	/// </summary>
	private void Reset7(Tree sender)
	{
		if (!rst7)
		{
			return;
		}
		init7 = true;
		sender.ResetAgent(15, sender, string.Empty, 1.5f);
		Reset8(sender);
		this.rst7 = false;
	}
	/// <summary>
	/// Random-walk leaf, id 13 with parameter 0.33. It is ticked only from Tick7.
	/// </summary>
	private BehaveResult Tick8(Tree sender)
	{
		rst8 = true;
		SetActiveComponent(8);
		BehaveResult result = sender.TickAgent(13, init8, sender, string.Empty, 0.33f);
		sender.LastTickedAction = 13;
		this.init8 = result != BehaveResult.Running;
		switch (result)
		{
			case BehaveResult.Success:
			{
				Reset8(sender);
				return BehaveResult.Success;
			}
			case BehaveResult.Failure:
			{
				Reset8(sender);
				return BehaveResult.Failure;
			}
		}
		return BehaveResult.Running;
	}
	private void Reset8(Tree sender)
	{
		if (!rst8)
		{
			return;
		}
		init8 = true;
		sender.ResetAgent(13, sender, string.Empty, 0.33f);
		this.rst8 = false;
	}
	private BehaveResult Tick9(Tree sender)
	{
		rst9 = true;
		SetActiveComponent(9);
		BehaveResult result = sender.TickAgent(11, init9, sender, string.Empty, 0f);
		sender.LastTickedAction = 11;
		this.init9 = result != BehaveResult.Running;
		switch (result)
		{
			case BehaveResult.Success:
			{
				Reset9(sender);
				return BehaveResult.Success;
			}
			case BehaveResult.Failure:
			{
				Reset9(sender);
				return BehaveResult.Failure;
			}
		}
		return BehaveResult.Running;
	}
	private void Reset9(Tree sender)
	{
		if (!rst9)
		{
			return;
		}
		init9 = true;
		sender.ResetAgent(11, sender, string.Empty, 0f);
		this.rst9 = false;
	}
}
