/*
 * Runs a fixed four-step sequence of agent actions: Stop, then DieEffect, then Wait with float
 * parameter 0.1, then TeleportToPlayer with float parameter 4. Tick stores the agent and data,
 * then enters Tick0, which picks the current child by idx0 and calls Tick1 to Tick4. Each of those
 * leaves calls sender.TickAgent with an action ID, and the ID decides whether a registered forward
 * delegate runs or the agent's own Tick runs. Resets cascade from Reset0 down to each leaf, and
 * the rst flags limit them to nodes ticked since their last reset. A Reset requested while a tick
 * is in progress is deferred until that tick returns.
 */
using System;
using Behave.Runtime;

public class BTBehaviourLibraryPetsT8 : Tree
{
	float activeFloatParameter;
	IAgent activeAgent;
	object activeData;
	Tree activeReferenceTree;
	float lastTickTime;
	/// <summary>
	/// Both LastTicked setters write this field, so it holds whichever action or decorator ID was
	/// set most recently.
	/// </summary>
	int lastTicked;
	bool tickActive;
	bool resetRequest;
	bool init;
	/// <summary>
	/// Per-action delegates. AIF delegates run only on a leaf's init tick, ATF delegates replace
	/// the agent's Tick and ARF delegates replace the agent's Reset. When a delegate is null, the
	/// agent handles that step.
	/// </summary>
	TickForward AIFStop;
	TickForward ATFStop;
	ResetForward ARFStop;
	TickForward AIFWait;
	TickForward ATFWait;
	ResetForward ARFWait;
	TickForward AIFDieEffect;
	TickForward ATFDieEffect;
	ResetForward ARFDieEffect;
	TickForward AIFTeleportToPlayer;
	TickForward ATFTeleportToPlayer;
	ResetForward ARFTeleportToPlayer;
	/// <summary>
	/// Stays -1 until a node has ticked. After that it holds the index (0 to 4) of the node that
	/// ran last.
	/// </summary>
	int activeComponent = -1;
	int activeID = -1;
	string activeStringParameter = string.Empty;
	BLBehaviourLibraryPets.ContextType activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
	BLBehaviourLibraryPets.ActionType lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
	BLBehaviourLibraryPets.DecoratorType lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
	/// <summary>
	/// A true value tells the next TickAgent call for that leaf that it is a first tick. It is
	/// cleared while the leaf returns Running.
	/// </summary>
	bool init1 = true;
	bool init2 = true;
	bool init3 = true;
	bool init4 = true;
	/// <summary>
	/// Index of the sequence child to tick next, from 0 to 3. Because it persists between Tick
	/// calls, a Running child resumes on the next Tick.
	/// </summary>
	int idx0;
	/// <summary>
	/// Each rst flag marks its node as ticked since its last reset, so the matching Reset method
	/// does nothing for nodes that never ran.
	/// </summary>
	bool rst0;
	bool rst1;
	bool rst2;
	bool rst3;
	bool rst4;

	internal BTBehaviourLibraryPetsT8(IAgent agent, bool reflectAgent)
	{
		Behave.Runtime.Core.Init();

		// Root node: BehaviourLibraryPets
		base.Init(agent);

		// With reflectAgent set, forwards are bound by ReflectForwards on the agent itself.
		if(reflectAgent)
			ReflectForwards(agent);
	}

	internal BTBehaviourLibraryPetsT8(IAgent agent) : this(agent, true)
	{
	}

	/// <summary>
	/// Unlike the other constructors, this one calls neither base.Init nor ReflectForwards.
	/// </summary>
	internal BTBehaviourLibraryPetsT8()
	{
		Behave.Runtime.Core.Init();
	}

	public override Type LibraryActions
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
			activeContext = (BLBehaviourLibraryPets.ContextType)value;
		}
	}

	public override float Frequency
	{
		get
		{
			return 10;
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
			lastTickedAction = (BLBehaviourLibraryPets.ActionType)value;
			lastTicked = (int)lastTickedAction;
		}
	}

	public override int LastTickedDecorator
	{
		set
		{
			lastTickedDecorator = (BLBehaviourLibraryPets.DecoratorType)value;
			lastTicked = (int)lastTickedDecorator;
		}
	}

	public override string Name
	{
		get
		{
			return "ALIENDOG/TeleportToPlayer";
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
	/// Always reports true, and the setter discards any assigned value.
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
	/// Every node records its component index here before doing its work, and activeReferenceTree
	/// is cleared each time.
	/// </summary>
	private void SetActiveComponent(int id)
	{
		this.activeComponent = id;

		activeReferenceTree = null;
	}

	public override BehaveResult Tick(IAgent agent, Tree sender, object data)
	{
		BehaveResult result;

		// tickActive makes any Reset call that arrives during Tick0 only set a flag. This stops
		// the sequence state from being cleared mid-evaluation.
		tickActive = true;
		activeAgent = agent;
		activeData = data;

		lastTickTime = Resources.Time;

		result = Tick0(sender);

		activeData = null;
		activeAgent = null;
		tickActive = false;

		// The deferred reset runs only after tickActive is cleared, so this call performs the
		// reset instead of deferring it again.
		if(resetRequest)
			Reset(agent, sender, data);

		return result;
	}

	public override void Reset(IAgent agent, Tree sender, object data)
	{
		if(tickActive)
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

		// A completed reset returns the last-ticked action, decorator and context to Unknown.
		lastTickedAction = BLBehaviourLibraryPets.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibraryPets.DecoratorType.Unknown;
		activeContext = BLBehaviourLibraryPets.ContextType.Unknown;
	}

	/// <summary>
	/// Dispatches an action ID to its forwards. Example: for ID 25 with init true, AIFWait runs
	/// first if it is set. If it returns Failure, ATFWait is skipped and Failure is returned.
	/// Otherwise the result comes from ATFWait, or from the agent's Tick when no tick forward is
	/// set.
	/// </summary>
	public override BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter)
	{
		BehaveResult result = BehaveResult.Success;

		activeID = id;
		this.init = init;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;

		int ID = id;
		switch(ID)
		{
			case 22: // Stop
				if(init && AIFStop != null)
				{
					if(AIFStop(sender) == BehaveResult.Failure)
					{
						result = BehaveResult.Failure;
						break;
					}
				}
				if(ATFStop != null)
					result = ATFStop(sender);
				else
					result = sender.ActiveAgent.Tick(sender);
				break;
			case 25: // Wait
				if(init && AIFWait != null)
				{
					if(AIFWait(sender) == BehaveResult.Failure)
					{
						result = BehaveResult.Failure;
						break;
					}
				}
				if(ATFWait != null)
					result = ATFWait(sender);
				else
					result = sender.ActiveAgent.Tick(sender);
				break;
			case 5: // DieEffect
				if(init && AIFDieEffect != null)
				{
					if(AIFDieEffect(sender) == BehaveResult.Failure)
					{
						result = BehaveResult.Failure;
						break;
					}
				}
				if(ATFDieEffect != null)
					result = ATFDieEffect(sender);
				else
					result = sender.ActiveAgent.Tick(sender);
				break;
			case 24: // TeleportToPlayer
				if(init && AIFTeleportToPlayer != null)
				{
					if(AIFTeleportToPlayer(sender) == BehaveResult.Failure)
					{
						result = BehaveResult.Failure;
						break;
					}
				}
				if(ATFTeleportToPlayer != null)
					result = ATFTeleportToPlayer(sender);
				else
					result = sender.ActiveAgent.Tick(sender);
				break;
			default:
				// An ID outside the four actions of this tree is logged and treated as Failure.
				Resources.LogError("Tree evaluation error: Invalid ID: " + id);
				result = BehaveResult.Failure;
				break;
		}

		// The parameters are cleared afterwards, so the Active getters report them only during an
		// action call.
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0;

		return result;
	}

	/// <summary>
	/// A registered reset forward handles the reset and returns early. An unknown ID, or a known ID
	/// without a forward, falls through to the agent's own Reset.
	/// </summary>
	public override void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter)
	{
		activeID = id;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;

		int ID = id;
		switch(ID)
		{
			case 22: // Stop
				if(ARFStop != null)
				{
					ARFStop(sender);
					activeID = -1;
					return;
				}
				break;
			case 25: // Wait
				if(ARFWait != null)
				{
					ARFWait(sender);
					activeID = -1;
					return;
				}
				break;
			case 5: // DieEffect
				if(ARFDieEffect != null)
				{
					ARFDieEffect(sender);
					activeID = -1;
					return;
				}
				break;
			case 24: // TeleportToPlayer
				if(ARFTeleportToPlayer != null)
				{
					ARFTeleportToPlayer(sender);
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
	/// Returns false for IDs that are not among this tree's actions. Passing null for a known ID
	/// removes that forward.
	/// </summary>
	public override bool SetInitForward(int id, TickForward init)
	{
		int ID = id;
		switch(ID)
		{
			case 22: // Stop
				AIFStop = init;
				break;
			case 25: // Wait
				AIFWait = init;
				break;
			case 5: // DieEffect
				AIFDieEffect = init;
				break;
			case 24: // TeleportToPlayer
				AIFTeleportToPlayer = init;
				break;
			default:
				return false;
		}

		return true;
	}

	public override bool SetTickForward(int id, TickForward tick)
	{
		int ID = id;
		switch(ID)
		{
			case 22: // Stop
				ATFStop = tick;
				break;
			case 25: // Wait
				ATFWait = tick;
				break;
			case 5: // DieEffect
				ATFDieEffect = tick;
				break;
			case 24: // TeleportToPlayer
				ATFTeleportToPlayer = tick;
				break;
			default:
				return false;
		}

		return true;
	}

	public override bool SetResetForward(int id, ResetForward reset)
	{
		int ID = id;
		switch(ID)
		{
			case 22: // Stop
				ARFStop = reset;
				break;
			case 25: // Wait
				ARFWait = reset;
				break;
			case 5: // DieEffect
				ARFDieEffect = reset;
				break;
			case 24: // TeleportToPlayer
				ARFTeleportToPlayer = reset;
				break;
			default:
				return false;
		}

		return true;
	}

	/// <summary>
	/// Binds all four actions by passing each action ID with a method name to the base
	/// ReflectForwards overload. A null target binds nothing.
	/// </summary>
	public override void ReflectForwards(object target)
	{
		if(target == null)
			return;

		ReflectForwards(target, 22, "StopAction");
		ReflectForwards(target, 25, "WaitAction");
		ReflectForwards(target, 5, "DieEffectAction");
		ReflectForwards(target, 24, "TeleportToPlayerAction");
	}

	/// <summary>
	/// Sequence logic. A child Success advances idx0 and, for the first three children, recurses so
	/// the next child runs in the same tick. Example: Tick1 succeeds, idx0 becomes 1, Tick0
	/// recurses into Tick2. When Tick4 succeeds, idx0 becomes 4, and the whole sequence resets and
	/// returns Success. Any child Failure resets the sequence and fails it. Running leaves idx0
	/// unchanged.
	/// </summary>
	BehaveResult Tick0(Tree sender)
	{
		rst0 = true;

		SetActiveComponent(0);
		BehaveResult result;
		switch(idx0)
		{
			case 0: result = Tick1(sender); break;
			case 1: result = Tick2(sender); break;
			case 2: result = Tick3(sender); break;
			case 3: result = Tick4(sender); break;
			// An idx0 outside 0 to 3 resets the sequence and reports Success without ticking any
			// child.
			default: Reset0(sender); return BehaveResult.Success;
		}
		switch(result)
		{
			case BehaveResult.Success:
				idx0++;
				if(idx0 >= 4)
				{
					Reset0(sender);
					return BehaveResult.Success;
				}
				switch(idx0-1)
				{
					case 0: return Tick0(sender);
					case 1: return Tick0(sender);
					case 2: return Tick0(sender);
					default: return BehaveResult.Running;
				}
			case BehaveResult.Failure:
				Reset0(sender);
				return BehaveResult.Failure;
			default:
				return BehaveResult.Running;
		}
	}

	/// <summary>
	/// Resets every child, but each child's own rst flag skips those that never ran. idx0 goes back
	/// to 0, so the next Tick starts again at Stop.
	/// </summary>
	void Reset0(Tree sender)
	{
		if(!rst0)
			return;

		idx0 = 0;

		Reset1(sender);
		Reset2(sender);
		Reset3(sender);
		Reset4(sender);

		rst0 = false;
	}

	/// <summary>
	/// init1 is passed as the init argument, so the first call sends true. After a Running result
	/// it sends false until the leaf finishes or is reset.
	/// </summary>
	BehaveResult Tick1(Tree sender)
	{
		rst1 = true;

		SetActiveComponent(1);
		// Even though this tree calls TickAgent and ResetAgent through sender rather than
		// directly, the leaf results drive the sequence logic of Tick0.
		BehaveResult result = sender.TickAgent(22,init1, sender, "", 0);
		sender.LastTickedAction = 22;
		init1 = result != BehaveResult.Running;
		if(result == BehaveResult.Success)
		{
			Reset1(sender);
			return BehaveResult.Success;
		}
		else if(result == BehaveResult.Failure)
		{
			Reset1(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	void Reset1(Tree sender)
	{
		if(!rst1)
			return;

		// Restoring init1 means the init forward runs again the next time this leaf starts.
		init1 = true;
		sender.ResetAgent(22 , sender, "", 0);

		rst1 = false;
	}

	BehaveResult Tick2(Tree sender)
	{
		rst2 = true;

		SetActiveComponent(2);
		BehaveResult result = sender.TickAgent(5,init2, sender, "", 0);
		sender.LastTickedAction = 5;
		init2 = result != BehaveResult.Running;
		if(result == BehaveResult.Success)
		{
			Reset2(sender);
			return BehaveResult.Success;
		}
		else if(result == BehaveResult.Failure)
		{
			Reset2(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	void Reset2(Tree sender)
	{
		if(!rst2)
			return;

		init2 = true;
		sender.ResetAgent(5 , sender, "", 0);

		rst2 = false;
	}

	BehaveResult Tick3(Tree sender)
	{
		rst3 = true;

		SetActiveComponent(3);
		// During this call, the 0.1 value is readable through the sender's ActiveFloatParameter.
		BehaveResult result = sender.TickAgent(25,init3, sender, "", 0.1f);
			sender.LastTickedAction = 25;
		init3 = result != BehaveResult.Running;
		if(result == BehaveResult.Success)
		{
			Reset3(sender);
			return BehaveResult.Success;
		}
		else if(result == BehaveResult.Failure)
		{
			Reset3(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	void Reset3(Tree sender)
	{
		if(!rst3)
			return;

		init3 = true;
		// The reset call repeats the same parameters as the tick call.
		sender.ResetAgent(25 , sender, "", 0.1f);

		rst3 = false;
	}

	BehaveResult Tick4(Tree sender)
	{
		rst4 = true;

		SetActiveComponent(4);
		// During this call, the value 4 is readable through the sender's ActiveFloatParameter.
		BehaveResult result = sender.TickAgent(24,init4, sender, "", 4f);
		sender.LastTickedAction = 24;
		init4 = result != BehaveResult.Running;
		if(result == BehaveResult.Success)
		{
			Reset4(sender);
			return BehaveResult.Success;
		}
		else if(result == BehaveResult.Failure)
		{
			Reset4(sender);
			return BehaveResult.Failure;
		}
		return BehaveResult.Running;
	}

	void Reset4(Tree sender)
	{
		if(!rst4)
			return;

		// Only reached when Tick4 ran since the last reset, so a sequence that failed earlier
		// never resets TeleportToPlayer.
		init4 = true;
		sender.ResetAgent(24 , sender, "", 4f);

		rst4 = false;
	}
}
